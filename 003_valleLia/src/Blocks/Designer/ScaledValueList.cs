/*
 * Maps small integer codes to scaled display values. A code from 0 to 20 stands for a base value
 * from -10 to 10, and that base value is multiplied by one of eight power-of-ten scales from 0.001
 * to 10000. Every input is clamped, not rejected, so any code or index gives a value. The helpers
 * also turn scales and values into text for display.
 */
namespace valleLia.Blocks.Designer
{
    public static class ScaledValueList
    {
        public const int MinBaseValue = -10;
        public const int MaxBaseValue = 10;
        public static int ScaleCount
        {
            get { return _scales.Length; }
        }

        /// <summary>
        /// Clamps to -10..10 and shifts by 10; for example, -10 becomes 0, 0 becomes 10 and 10
        /// becomes 20.
        /// </summary>
        public static byte EncodeBaseValue(int value)
        {
            if (value < MinBaseValue)
                value = MinBaseValue;
            else if (value > MaxBaseValue)
                value = MaxBaseValue;
            return (byte)(value + MaxBaseValue);
        }

        public static int DecodeBaseValue(int code)
        {
            // Codes are clamped to 0..20 before the shift, so any code decodes to a value from -10
            // to 10.
            if (code < 0) code = 0;
            else if (code >= MaxBaseValue + MaxBaseValue + 1) code = MaxBaseValue + MaxBaseValue + 1 - 1;
            return code - MaxBaseValue;
        }

        public static double GetScale(int scaleIndex)
        {
            // Indexes below 0 use the smallest scale and indexes past the end use the largest.
            if (scaleIndex < 0) scaleIndex = 0;
            else if (scaleIndex >= _scales.Length) scaleIndex = _scales.Length - 1;
            return _scales[scaleIndex];
        }

        public static double GetValue(int valueCode, int scaleIndex)
        {
            // For example, code 13 with scale index 2 gives 3 × 0.1 = 0.3.
            return DecodeBaseValue(valueCode) * GetScale(scaleIndex);
        }

        public static double GetValueFromBase(int baseValue, int scaleIndex)
        {
            if (baseValue < MinBaseValue) baseValue = MinBaseValue;
            else if (baseValue > MaxBaseValue) baseValue = MaxBaseValue;
            return baseValue * GetScale(scaleIndex);
        }

        public static string GetScaleText(int scaleIndex)
        {
            // Index 4 gives "×10" and index 0 gives "×0.001", with the decimal separator of the
            // current culture.
            return "×" + FormatValue(GetScale(scaleIndex));
        }

        public static string FormatValue(double value)
        {
            // Keeps at most three decimals and drops trailing zeros, so 0.0004 becomes "0" and 2.5
            // becomes "2.5" in a culture that uses a point.
            return value.ToString("0.###", System.Globalization.CultureInfo.CurrentCulture);
        }

        /// <summary>
        /// Index 3 is the unscaled factor 1; each step up or down changes the value by a factor of
        /// ten.
        /// </summary>
        private static readonly double[] _scales = { 0.001, 0.01, 0.1, 1.0, 10.0, 100.0, 1000.0, 10000.0 };
    }
}
