using System;
using System.Globalization;

namespace valleLia.Converter
{
    /// <summary>
    /// Datum und Uhrzeit eines DT-Werts (intDT_type), wie das Gerät sie in einem Int32 hält:
    /// Sekunden seit 01.01.2000 00:00:00.
    /// </summary>
    public class umsrDT
    {
        private static readonly DateTime Origin = new DateTime(2000, 1, 1);

        public int umsrDTValue_int32 { get; set; }

        public override string ToString()
        {
            return GetTimeText(umsrDTValue_int32);
        }

        /// <summary>
        /// Example: 86400 gives "02.01.2000 00:00:00".
        /// </summary>
        public static string GetTimeText(int value)
        {
            return Origin.AddSeconds((uint)value).ToString("dd.MM.yyyy HH:mm:ss", CultureInfo.InvariantCulture);
        }

        public static string GetTimeTextMultiLine(int value)
        {
            return Origin.AddSeconds((uint)value).ToString("dd.MM.yyyy\nHH:mm:ss", CultureInfo.InvariantCulture);
        }
    }
}
