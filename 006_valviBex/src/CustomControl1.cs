using System.Windows;
using System.Windows.Controls;

// The default style of CustomControl1 is in Themes/Generic.xaml of this assembly.
[assembly: ThemeInfo(ResourceDictionaryLocation.None, ResourceDictionaryLocation.SourceAssembly)]

namespace valviBex
{
    public class CustomControl1 : Control
    {
        static CustomControl1()
        {
            // Without this override, the control would pick up Control's style and not the default
            // style keyed by its own type.
            DefaultStyleKeyProperty.OverrideMetadata(typeof(CustomControl1), new FrameworkPropertyMetadata(typeof(CustomControl1)));
        }
    }
}
