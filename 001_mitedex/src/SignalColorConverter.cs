/*
 * Value converters that turn a boolean signal into a brush. The first two return light gray for
 * false, and orange or yellow for true. The multi-value converter takes the flag from its first
 * value and picks the "on" colour from a SwitchBlock in the second value, choosing among sixteen
 * brushes.
 */
using System;
using System.Collections.Generic;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;
using valleLia.Blocks.Designer;

namespace mitedex;

public class SignalColorConverter : IValueConverter
{
    SolidColorBrush oncolor = new SolidColorBrush(Color.FromRgb(255, 149, 81));
    SolidColorBrush offcolor = new SolidColorBrush(Colors.LightGray);


    public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
    {
        // The cast needs a boxed bool; any other value, null included, throws.
        if ((bool)value == false)
            return offcolor;
        return oncolor;
    }

    public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
    {
        return true;
    }
}



public class SignalColorConverterColorBox : IValueConverter
{
    SolidColorBrush oncolor = new SolidColorBrush(Colors.Yellow);
    SolidColorBrush offcolor = new SolidColorBrush(Colors.LightGray);

    public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
    {
        if ((bool)value == false)
            return offcolor;
        return oncolor;
    }

    public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
    {
        return true;
    }
}


public class SignalColorMultiConverter : IMultiValueConverter
{
    SolidColorBrush oncolor = new SolidColorBrush(Colors.Yellow);
    SolidColorBrush offcolor = new SolidColorBrush(Colors.LightGray);


    /// <summary>
    /// Sixteen brushes indexed directly by SwitchBlock.SelectVal, so valid indices run from 0 to
    /// 15.
    /// </summary>
    private List<SolidColorBrush> _colors = new List<SolidColorBrush>()
    {
        new SolidColorBrush(Colors.Aqua),
        new SolidColorBrush(Colors.Blue),
        new SolidColorBrush(Colors.Chartreuse),
        new SolidColorBrush(Colors.CornflowerBlue),
        new SolidColorBrush(Colors.DeepSkyBlue),
        new SolidColorBrush(Colors.Fuchsia),
        new SolidColorBrush(Colors.Red),
        new SolidColorBrush(Colors.Lime),
        new SolidColorBrush(Colors.Silver),
        new SolidColorBrush(Colors.Snow),
        new SolidColorBrush(Colors.Yellow),
        new SolidColorBrush(Colors.OrangeRed),
        new SolidColorBrush(Colors.DeepPink),
        new SolidColorBrush(Colors.LightGreen),
        new SolidColorBrush(Colors.LightCyan),
        new SolidColorBrush(Colors.Magenta)
};

    public object Convert(object[] values, Type targetType, object parameter, System.Globalization.CultureInfo culture)
    {
        // With fewer than two bound values, the off brush is returned.
        if (values.Length < 2)
            return offcolor;

        bool flag = false;

        // If the first value is not a bool, the flag stays false and the result is the off brush.
        if (values[0] is bool b1)
            flag = b1;

        // A SelectVal below 16 replaces the stored oncolor; for example, 6 selects red. Because
        // the choice is kept in the field, later calls whose second value is not a SwitchBlock
        // return the last picked colour.
        if (values[1] is SwitchBlock sw)
            if (sw.SelectVal < 16)
                oncolor = _colors[sw.SelectVal];


        if (!flag)
            return offcolor;
        return oncolor;
    }

    public object[] ConvertBack(object value, Type[] targetTypes, object parameter, System.Globalization.CultureInfo culture)
    {
        throw new NotSupportedException();
    }
}
