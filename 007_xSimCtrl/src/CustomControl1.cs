using System.Windows;
using System.Windows.Controls;

// Der Standardstil von CustomControl1 steht in Themes/Generic.xaml dieser Assembly.
[assembly: ThemeInfo(ResourceDictionaryLocation.None, ResourceDictionaryLocation.SourceAssembly)]

namespace xSimCtrl
{
    /// <summary>
    /// Folgen Sie diesen Schritten, um die XAML-Datei in XSimCtrl;assembly=XSimCtrl verwenden zu können.
    ///
    /// Fügen Sie diesen XmlNamespace-Attribut in das Stammelement der Datei ein, in der Sie es verwenden möchten:
    ///
    ///     xmlns:MyNamespace="clr-namespace:XSimCtrl"
    ///
    ///
    /// Fügen Sie diesen XmlNamespace-Attribut in das Stammelement der Datei ein, in der Sie es verwenden möchten:
    ///
    ///     xmlns:MyNamespace="clr-namespace:XSimCtrl;assembly=XSimCtrl"
    ///
    /// Sie müssen außerdem die Projektverweise vom XAML-Projekt zum Projekt hinzufügen, in dem sich die XAML-Datei befindet,
    /// und den Wiederaufbau durchführen, um eine Kompilierungsfehler zu vermeiden:
    ///
    ///     Klicken Sie mit der rechten Maustaste auf das Zielprojekt in Projektmappen-Explorer und
    ///     "Verweis hinzufügen"->"Projekte"->[Zu durchsuchende Projektmappe auswählen]->[Projekt auswählen]->"OK".
    ///
    ///
    /// Schritt 2
    /// Verwenden Sie das Steuerelement nun in der XAML-Datei.
    ///
    ///     <MyNamespace:CustomControl1/>
    ///
    /// </summary>
    public class CustomControl1 : Control
    {
        /// <summary>
        /// Runs once, before the first instance is created, so the override below applies to every
        /// instance.
        /// </summary>
        static CustomControl1()
        {
            // Makes WPF look up the default style keyed by CustomControl1 in Themes/Generic.xaml.
            // Without it the style of Control would be used, and that gives no template.
            DefaultStyleKeyProperty.OverrideMetadata(typeof(CustomControl1), new FrameworkPropertyMetadata(typeof(CustomControl1)));
        }
    }
}
