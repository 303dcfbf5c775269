/*
 * Packs the settings of an analog gauge into one 32-bit integer and unpacks them again. The
 * settings are four range codes, a scale index and three colours. ToInt32 and FromInt32 share one
 * bit layout: four 5-bit value fields, then a 3-bit scale field and three 3-bit colour fields.
 * Together they fill all 32 bits. The Min, Limit1, Limit2 and Max properties pass the stored codes
 * and the scale index to ScaledValueList to turn them into real values.
 */
using System.Xml.Serialization;

namespace valleLia.Blocks.Designer
{
    public class AnalogGaugeSettings
    {
        public byte MinCode { get; set; }
        public byte Limit1Code { get; set; }
        public byte Limit2Code { get; set; }
        public byte MaxCode { get; set; }
        public byte ScaleIndex { get; set; }
        public GaugeColor Color1 { get; set; }
        public GaugeColor Color2 { get; set; }
        public GaugeColor Color3 { get; set; }

        /// <summary>
        /// Each range property decodes its code to a base value from -10 to 10 and multiplies it by
        /// the scale picked by ScaleIndex. For example, code 17 with scale index 4 gives 7 × 10 =
        /// 70.
        /// </summary>
        public double Min { get { return ScaledValueList.GetValue(MinCode, ScaleIndex); } }
        public double Limit1 { get { return ScaledValueList.GetValue(Limit1Code, ScaleIndex); } }
        public double Limit2 { get { return ScaledValueList.GetValue(Limit2Code, ScaleIndex); } }
        public double Max { get { return ScaledValueList.GetValue(MaxCode, ScaleIndex); } }

        public static AnalogGaugeSettings CreateDefault()
        {
            // Codes 10, 13, 17 and 20 stand for base values 0, 3, 7 and 10. Scale index 4 is the
            // factor 10, so the default range is 0, 30, 70 and 100.
            return new AnalogGaugeSettings
            {
                MinCode = EncodeBaseValue(0), Limit1Code = EncodeBaseValue(3),
                Limit2Code = EncodeBaseValue(7), MaxCode = EncodeBaseValue(10), ScaleIndex = 4,
                Color1 = GaugeColor.Green, Color2 = GaugeColor.Yellow, Color3 = GaugeColor.Red
            };
        }

        /// <summary>
        /// Builds a fresh default instance on every read and returns its packed form.
        /// </summary>
        public static int DefaultValue { get { return CreateDefault().ToInt32(); } }

        /// <summary>
        /// Bit positions of the packed layout. Each value code takes 5 bits (0–31), and the scale
        /// index and each colour take 3 bits (0–7). Color3 lands in bits 29–31, so the packed int
        /// can be negative.
        /// </summary>
        private const int MinShift = 0;
        private const int Limit1Shift = 5;
        private const int Limit2Shift = 10;
        private const int MaxShift = 15;
        private const int ScaleShift = 20;
        private const int Color1Shift = 23;
        private const int Color2Shift = 26;
        private const int Color3Shift = 29;
        private const uint ValueMask = 31u;
        private const uint SmallMask = 7u;

        public int ToInt32()
        {
            // Each part is masked before it is shifted, so a property larger than its field cannot
            // spill into the next field; only its low bits are kept.
            return (int)(0 | (this.MinCode & ValueMask) << MinShift |
                 (this.Limit1Code & ValueMask) << Limit1Shift |
                 (this.Limit2Code & ValueMask) << Limit2Shift |
                 (this.MaxCode & ValueMask) << MaxShift |
                 (this.ScaleIndex & SmallMask) << ScaleShift |
                 ((byte)this.Color1 & SmallMask) << Color1Shift |
                 ((byte)this.Color2 & SmallMask) << Color2Shift |
                 ((byte)this.Color3 & SmallMask) << Color3Shift);
        }

        public static AnalogGaugeSettings FromInt32(int value)
        {
            // Casting to uint first makes the right shifts logical. A packed value with the top
            // colour bit set (a negative int) therefore still yields the right Color3.
            uint unsignedValue = (uint)value;
            return new AnalogGaugeSettings
            {
                MinCode = (byte)((unsignedValue >> MinShift) & ValueMask),
                Limit1Code = (byte)((unsignedValue >> Limit1Shift) & ValueMask),
                Limit2Code = (byte)((unsignedValue >> Limit2Shift) & ValueMask),
                MaxCode = (byte)((unsignedValue >> MaxShift) & ValueMask),
                ScaleIndex = (byte)((unsignedValue >> ScaleShift) & SmallMask),
                Color1 = (GaugeColor)((unsignedValue >> Color1Shift) & SmallMask),
                Color2 = (GaugeColor)((unsignedValue >> Color2Shift) & SmallMask),
                Color3 = (GaugeColor)((unsignedValue >> Color3Shift) & SmallMask)
            };
        }

        /// <summary>
        /// Clamps to -10..10 and offsets by 10, giving a code from 0 to 20 that fits the 5-bit
        /// field; for example, -3 becomes 7.
        /// </summary>
        public static byte EncodeBaseValue(int value)
        {
            if (value < -10) value = -10;
            else if (value > 10) value = 10;
            return (byte)(value + 10);
        }

        public static int DecodeBaseValue(byte code)
        {
            // A 5-bit field can hold 21 to 31; those codes are clamped to 20, which decodes to 10.
            // The byte type keeps the code from ever being negative.
            if (code > 20) code = 20;
            return code - 10;
        }
    }
}
