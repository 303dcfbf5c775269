/*
 * Turns a bound string into a BitmapImage loaded from a resource inside the valviBex assembly;
 * converting back always yields null.
 */
using System;
using System.Windows.Data;
using System.Windows.Media.Imaging;

namespace valviBex
{
    public class BlockTypeToSymbolConverter : IValueConverter 
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            String s=(String)value;
            if(s==null || s.Length<3) return null;  // happens during initial display/setup for debugging display issues

            BitmapImage b = new BitmapImage(new Uri(string.Format("pack://application:,,,/valviBex;component/{0}",s)));

            return b;
        }
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return null;
        }
    }
}
