/*
 * Converts a time-value block's stored second count to display text, and to and from separate
 * calendar fields. GetMode reads the block's type through reflection. Format, Decode and Encode
 * share one layout, where a day is 86400 seconds and the year mode walks the months of the leap
 * year 2024, so February has 29 days and the year has 366. Format shows the plain number when the
 * mode is unknown.
 */
using System;
using valleLia.Blocks.Designer;

namespace mitedex;

/// <summary>Liest den im CL-Designer gesetzten Zeittyp eines Zeitwert-Blocks aus und
/// formatiert den als ganze Sekunden gespeicherten Wert in eine lesbare Anzeige:
///   <list type="bullet">
///     <item><description>Tageszeit: <c>HH:MM:SS</c></description></item>
///     <item><description>Wochenzeit: <c>Mon 09:34:56</c></description></item>
///     <item><description>Monatszeit: <c>Day 07 09:34:56</c></description></item>
///     <item><description>Jahreszeit: <c>Mar 07 09:34:56</c></description></item>
///   </list>
/// Ohne eindeutigen Typ fällt die Anzeige auf die reine Sekundenzahl zurück.</summary>
public static class CLTimeValueHelper
{
    public static CLTimeMode GetMode(SwitchBlock block)
    {
        // Any exception, including one from a null block or a failing getter, ends as Unknown
        // instead of reaching the caller.
        try
        {
            // Reads the property by name whether public or not; a missing property or a null value
            // matches no case below and ends as Unknown.
            var raw = block.GetType()
                .GetProperty("firstconnectiondatatyp",
                    System.Reflection.BindingFlags.Public |
                    System.Reflection.BindingFlags.NonPublic |
                    System.Reflection.BindingFlags.Instance)
                ?.GetValue(block)?.ToString() ?? "";

            return raw switch
            {
                "daytime_typ" => CLTimeMode.Day,
                "weektimetyp" => CLTimeMode.Week,
                "monthtimetyp" => CLTimeMode.Month,
                "yeartimetyp" => CLTimeMode.Year,
                _ => CLTimeMode.Unknown,
            };
        }
        catch
        {
            return CLTimeMode.Unknown;
        }
    }

    public static string Format(int totalSeconds, SwitchBlock block)
    {
        var mode = GetMode(block);
        if (mode == CLTimeMode.Unknown)
        {
            // Without a known mode the raw value is shown unclamped, negative numbers included.
            return totalSeconds.ToString();
        }
        return Format(totalSeconds, mode);
    }

    public static string Format(int totalSeconds, CLTimeMode mode)
    {
        // Every known mode treats negative input as 0.
        var s = Math.Max(0, totalSeconds);
        switch (mode)
        {
            case CLTimeMode.Day:
            {
                var h = s / 3600;
                var m = (s % 3600) / 60;
                var sec = s % 60;
                return $"{h:00}:{m:00}:{sec:00}";
            }
            case CLTimeMode.Week:
            {
                // Days past the seventh are clamped to Sun while the time still comes from the
                // remainder, so 700000 s is day 8 and shows as Sun 02:26:40.
                int weekday = Math.Clamp(s / 86400, 0, 6);
                s %= 86400;
                var h = s / 3600;
                var m = (s % 3600) / 60;
                var sec = s % 60;
                string[] weekdays = ["Mon", "Tue", "Wed", "Thu", "Fri", "Sat", "Sun"];
                return $"{weekdays[weekday]} {h:00}:{m:00}:{sec:00}";
            }
            case CLTimeMode.Month:
            {
                // The day is 1-based and, unlike in Decode, not clamped, so 90061 s shows as Day
                // 02 01:01:01.
                var day = (s / 86400) + 1;
                s %= 86400;
                var h = s / 3600;
                var m = (s % 3600) / 60;
                var sec = s % 60;
                return $"Day {day:00} {h:00}:{m:00}:{sec:00}";
            }
            case CLTimeMode.Year:
            {
                var remaining = s;
                int month = 1;
                // Subtracts whole months until the rest fits. For 5184000 s (31+29 days), January
                // and February are taken off exactly and 0 remains in March, giving Mar 01
                // 00:00:00.
                for (; month <= 12; month++)
                {
                    int daysInMonth = DateTime.DaysInMonth(2024, month);
                    int seconds = daysInMonth * 86400;
                    if (remaining < seconds) break;
                    remaining -= seconds;
                }
                // A value past the end of the year leaves month at 13 after the loop, and the
                // clamp maps it back to Dec.
                month = Math.Clamp(month, 1, 12);
                var day = (remaining / 86400) + 1;
                remaining %= 86400;
                var h = remaining / 3600;
                var m = (remaining % 3600) / 60;
                var sec = remaining % 60;
                string[] months = ["Jan", "Feb", "Mar", "Apr", "May", "Jun",
                                   "Jul", "Aug", "Sep", "Oct", "Nov", "Dec"];
                return $"{months[month - 1]} {day:00} {h:00}:{m:00}:{sec:00}";
            }
            default:
                return totalSeconds.ToString();
        }
    }

    /// <summary>Zerlegt die Sekundenzahl in ihre Komponenten (Wochentag, Monat, Tag, Stunden,
    /// Minuten, Sekunden) ohne je einen "NaN"-Wert zu erzeugen. Wochenzeit nutzt allein
    /// den Wochentag und die Tageszeit; einen Monat/Tag gibt es nur in Monats-/Jahreszeit.</summary>
    public static void Decode(int totalSeconds, CLTimeMode mode,
        out int weekday, out int month, out int day, out int hours, out int minutes, out int seconds)
    {
        var s = Math.Max(0, totalSeconds);
        weekday = 0;
        month = 1;
        day = 1;
        // Fields that a mode does not use keep their defaults: weekday 0, month 1 and day 1.
        switch (mode)
        {
            case CLTimeMode.Week:
                weekday = Math.Clamp(s / 86400, 0, 6);
                s %= 86400;
                break;
            case CLTimeMode.Month:
                // Clamping keeps the day a valid field even for values longer than 31 days.
                day = Math.Clamp((s / 86400) + 1, 1, 31);
                s %= 86400;
                break;
            case CLTimeMode.Year:
                var remaining = s;
                month = 1;
                for (; month <= 12; month++)
                {
                    int daysInMonth = DateTime.DaysInMonth(2024, month);
                    int monthSeconds = daysInMonth * 86400;
                    if (remaining < monthSeconds) break;
                    remaining -= monthSeconds;
                }
                month = Math.Clamp(month, 1, 12);
                // The day is clamped to the length of the found month, so a value past the end of
                // the year decodes as Dec 31 plus its time of day.
                day = Math.Clamp((remaining / 86400) + 1, 1, DateTime.DaysInMonth(2024, month));
                s = remaining % 86400;
                break;
        }
        // In Day and Unknown modes s is not reduced to one day, so 90061 s decodes as 23:01:01;
        // the clamp caps the hours at 23 while minutes and seconds come from the full value.
        hours = Math.Clamp(s / 3600, 0, 23);
        minutes = Math.Clamp((s % 3600) / 60, 0, 59);
        seconds = Math.Clamp(s % 60, 0, 59);
    }

    /// <summary>Setzt Stunden/Minuten/Sekunden und – je nach Modus – Wochentag/Monat bzw. Monat
    /// und Tag wieder zu normierten Sekunden zusammen.</summary>
    public static int Encode(CLTimeMode mode, int weekday, int month, int day,
        int hours, int minutes, int seconds)
    {
        // Each field is clamped first, so out-of-range input never spills into the next unit: 75
        // minutes becomes 59, not 1:15.
        hours = Math.Clamp(hours, 0, 23);
        minutes = Math.Clamp(minutes, 0, 59);
        seconds = Math.Clamp(seconds, 0, 59);
        var time = hours * 3600 + minutes * 60 + seconds;
        // Reverses Decode; for example, Week with weekday 2 at 01:00:00 gives 2·86400 + 3600 =
        // 176400.
        return mode switch
        {
            CLTimeMode.Day => time,
            CLTimeMode.Week => Math.Clamp(weekday, 0, 6) * 86400 + time,
            CLTimeMode.Month => (Math.Clamp(day, 1, 31) - 1) * 86400 + time,
            CLTimeMode.Year => EncodeYear(month, day, time),
            _ => time,
        };
    }

    private static int EncodeYear(int month, int day, int time)
    {
        month = Math.Clamp(month, 1, 12);
        // The day is clamped to the month's length in 2024, so February 30 is encoded as February
        // 29.
        day = Math.Clamp(day, 1, DateTime.DaysInMonth(2024, month));
        var offset = 0;
        // Adds the full lengths of all earlier months; for March this is (31+29)·86400 = 5184000.
        for (var candidateMonth = 1; candidateMonth < month; candidateMonth++)
            offset += DateTime.DaysInMonth(2024, candidateMonth) * 86400;
        return offset + (day - 1) * 86400 + time;
    }

    public static string ModeText(CLTimeMode mode) => mode switch
    {
        CLTimeMode.Day => "Tageszeit",
        CLTimeMode.Week => "Wochenzeit",
        CLTimeMode.Month => "Monatszeit",
        CLTimeMode.Year => "Jahreszeit",
        _ => "Zeitwert",
    };
}
