/*
 * Three XAML value converters turn a percentage into something to display: a pixel width scaled to
 * a shared maximum, a 0..1 progress fraction, and a semi-transparent color running from red to
 * green. The width and progress converters accept double, int or float and give zero for anything
 * else. The color converter needs a boxed float. None of them supports a useful conversion back.
 */
using Microsoft.Maui.Graphics;
using System;

namespace mitedex
{
    /// <summary>
    /// Converter von Prozent Werten auf Pixelwerten
    /// </summary>
    public class ProzentToPixelConverter : IValueConverter
    {
        /// <summary>
        /// Static, so it is shared by every instance; the pixel width for 100 percent. Example: 50
        /// percent at 300 gives 150.
        /// </summary>
        public static double MaxBreite = 300;
        
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            double result = 0;

            if (value is double dval)
            {
                result = (dval / 100) * MaxBreite;
            }
            if (value is int ival)
            {
                result = (ival / 100d) * MaxBreite;
            }
            if (value is float fval)
            {
                result = (fval / 100d) * MaxBreite;
            }
            // Clamping keeps the width inside 0..MaxBreite: 120 percent gives 300 and -5 gives 0.
            if (result < 0) result = 0;
            if (result > MaxBreite) result = MaxBreite;
            return result;
        }
            

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return null;
        }
    }



    /// <summary>
    /// Prozentwert auf Progress Bar konvertieren
    /// </summary>
    public class ProzentToProgressConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (value is double dval)
            {
                // Not clamped, so 150 gives 1.5.
                return dval / 100;
            }
            if (value is int ival)
            {
                return ival / 100d;
            }
            if (value is float fval)
            {
                return fval / 100d;
            }

            return 0d;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return null;
        }
    }



    /// <summary>
    /// Converter von Prozentwerten auf Maui Farben
    /// </summary>
    public class PercentToColorConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // An unboxing cast, so the value must be a boxed float; a boxed double or int throws
            // InvalidCastException.
            float val = (float)value;
            if (val > 100) val = 100;
            if (val < 0) val = 0;
            return GetColorByValue(val);
        }


        /// <summary>
        /// Berechnet eine Farben aus einem Wert 0..100
        /// </summary>
        /// <param name="percent"></param>
        /// <returns></returns>
        /// <exception cref="ArgumentException"></exception>
        private Color GetColorByValue(double percent)
        {
            double red;
            double green;
            if (percent > 100)
                throw new ArgumentException("percent cannot be larger than 100.0");
            // Inverting makes 100 percent green and 0 red. Example: 25 becomes 75, which takes the
            // first branch: green (100-75)*5.1 = 127.5 truncates to 127, and red is 255. The
            // factor 5.1 is 255/50 and stretches each half of the range to 0..255. At 50 both
            // channels are 255.
            percent = 100.0d - percent;
            if (percent > 50)
            {
                green = (100 - percent) * 5.1;
                red = 255;
            }
            else
            {
                green = 255;
                red = percent * 5.1;
            }
            // Blue stays fixed at 50 and alpha at 170, which makes the color partly transparent;
            // casting to byte drops the fractional part.
            return Microsoft.Maui.Graphics.Color.FromRgba((byte)red, (byte)green, (byte)50, (byte)170);
        }


        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException("Cannot convert back");
        }
    }
}
