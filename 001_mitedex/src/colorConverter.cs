/*
 * Converts between packed 0xRRGGBB integers and MAUI colors and reads or replaces the hue of such
 * a color. ColorIntToHueConverter shows the hue of a packed color. On the way back it rebuilds the
 * packed value of the SwitchBlock given as converter parameter with the new hue, keeping that
 * block's saturation and lightness. colortools holds the shared unpack, pack and HSL steps; its
 * packing truncates each channel rather than rounding.
 */
using Microsoft.Maui.Graphics;
using System;
using valleLia.Blocks.Designer;

namespace mitedex
{
    public class ColorIntToHueConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            try
            {
                if (value is int intValue)
                {
                    var color = colortools.IntToColor(intValue);
                    colortools.ColorToHSL(color, out float h, out float s, out float l);
                    // The hue from ToHsl is a 0..1 fraction, not degrees.
                    return h;
                }
            }
            catch (Exception ex)
            {
                throw;
            }
            // Values that are not int give 0.0 as a double.
            return 0.0;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            try
            {
                // The parameter must be the SwitchBlock whose current IntValue supplies saturation
                // and lightness; otherwise 0 is returned.
                if (value is double newHue && parameter is SwitchBlock item)
                {
                    var color = colortools.IntToColor(item.IntValue);
                    colortools.ColorToHSL(color, out float h, out float s, out float l);
                    // Multiplying by 360 and then dividing by 360 in ColorFromHSL returns the same
                    // fraction: 0.5 becomes 180 and then 0.5 again.
                    var newColor = colortools.ColorFromHSL(newHue * 360.0, s, l);
                    return colortools.ColorToInt(newColor);
                }
            }
            catch (Exception ex)
            {
                throw;
            }
            return 0;
        }
    }

    public class IntToColorConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (value is int colorInt)
            {
                // Bits 16-23 are red, 8-15 green, 0-7 blue; any higher bits are ignored and the
                // color is opaque. Example: 0x3366CC gives r 0x33, g 0x66, b 0xCC.
                byte r = (byte)((colorInt >> 16) & 0xFF);
                byte g = (byte)((colorInt >> 8) & 0xFF);
                byte b = (byte)(colorInt & 0xFF);
                return Color.FromRgb(r, g, b);
            }

            return Colors.Transparent; // Default fallback
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (value is Color color)
            {
                // Truncates, so a channel of 0.999 becomes 254.
                int r = (int)(color.Red * 255);
                int g = (int)(color.Green * 255);
                int b = (int)(color.Blue * 255);
                return (r << 16) | (g << 8) | b;
            }

            throw new InvalidOperationException("ConvertBack not supported for this value.");
        }
    }

    public static class colortools
    {
        public static Color IntToColor(int colorInt)
        {
            byte r = (byte)((colorInt >> 16) & 0xFF);
            byte g = (byte)((colorInt >> 8) & 0xFF);
            byte b = (byte)(colorInt & 0xFF);
            return Color.FromRgb(r, g, b);
        }

        public static int ColorToInt(Color color)
        {
            // Same truncation as IntToColorConverter.ConvertBack: 0.5 gives 127.
            int r = (int)(color.Red * 255);
            int g = (int)(color.Green * 255);
            int b = (int)(color.Blue * 255);
            return (r << 16) | (g << 8) | b;
        }

        public static void ColorToHSL(Color color, out float h, out float s, out float l)
        {
            color.ToHsl(out h, out s, out l);
        }

        public static Color ColorFromHSL(double h, double s, double l)
        {
            // Takes hue in degrees and divides it into MAUI's 0..1 range; alpha is left at its
            // default.
            return Color.FromHsla(h / 360.0, s, l);
        }
    }
}
