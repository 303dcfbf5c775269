/*
 * Converters that take a byte interval id and return the lower bound (von) or the upper bound
 * (bis) of the matching IOIntervalList entry, such as a slider's limits.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using Microsoft.Maui.Controls;

namespace mitedex;

public class SliderMinConverter : IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
        // The value must be a boxed byte; an int or null makes the cast throw.
        return IOIntervalList.GetById((byte)value).von;
    }

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    {
        return 0;
    }
}

public class SliderMaxConverter : IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
        return IOIntervalList.GetById((byte)value).bis;
    }

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    {
        return 0;
    }
}
