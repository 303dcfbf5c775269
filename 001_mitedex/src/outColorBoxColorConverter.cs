/*
 * Maps a SwitchBlock to a fill brush. The brush is transparent when there is no block or its
 * OutSet flag is off. Otherwise it is one of sixteen fixed palette brushes, chosen by the low four
 * bits of SelectVal. The palette list is built once as a static and holds the static brush
 * instances, so every conversion returns one of these same objects.
 */
using Microsoft.Maui.Graphics;
using valleLia.Blocks.Designer;

namespace mitedex
{
    /// <summary>
    /// A list of sixteen brushes whose index n holds colorn; the order here decides which SelectVal
    /// picks which color.
    /// </summary>
    public class SolidColorBrushPalette : List<SolidColorBrush>
    {
        public static SolidColorBrush color0 = new SolidColorBrush(Colors.Aqua);
        public static SolidColorBrush color1 = new SolidColorBrush(Colors.Blue);
        public static SolidColorBrush color2 = new SolidColorBrush(Colors.Chartreuse);
        public static SolidColorBrush color3 = new SolidColorBrush(Colors.CornflowerBlue);
        public static SolidColorBrush color4 = new SolidColorBrush(Colors.DeepSkyBlue);
        public static SolidColorBrush color5 = new SolidColorBrush(Colors.Fuchsia);
        public static SolidColorBrush color6 = new SolidColorBrush(Colors.Red);
        public static SolidColorBrush color7 = new SolidColorBrush(Colors.Lime);
        public static SolidColorBrush color8 = new SolidColorBrush(Colors.Silver);
        public static SolidColorBrush color9 = new SolidColorBrush(Colors.Snow);
        public static SolidColorBrush color10 = new SolidColorBrush(Colors.Yellow);
        public static SolidColorBrush color11 = new SolidColorBrush(Colors.OrangeRed);
        public static SolidColorBrush color12 = new SolidColorBrush(Colors.DeepPink);
        public static SolidColorBrush color13 = new SolidColorBrush(Colors.LightGreen);
        public static SolidColorBrush color14 = new SolidColorBrush(Colors.LightCyan);
        public static SolidColorBrush color15 = new SolidColorBrush(Colors.Magenta);

        public SolidColorBrushPalette()
        {
            Add(color0);
            Add(color1);
            Add(color2);
            Add(color3);
            Add(color4);
            Add(color5);
            Add(color6);
            Add(color7);
            Add(color8);
            Add(color9);
            Add(color10);
            Add(color11);
            Add(color12);
            Add(color13);
            Add(color14);
            Add(color15);
        }
    }

    public class umsrOutColorBoxColorConverter : IValueConverter
    {
        /// <summary>
        /// One palette for all converter instances.
        /// </summary>
        static SolidColorBrushPalette pal = new SolidColorBrushPalette();

        public static SolidColorBrush color0 = new SolidColorBrush(Colors.Transparent);

        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (value == null) return color0;
            var item = (SwitchBlock)value;
            if (item == null) return color0;
            if (!item.OutSet) return color0;
            var cselval = item.SelectVal;
            // Masking to the low four bits keeps the index in 0..15, so the sixteen-entry palette
            // is never indexed out of range. Example: SelectVal 0x13 gives 3, CornflowerBlue.
            cselval &= 0x0f;
            return pal[cselval];
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return true;
        }
    }
}
