/*
 * Packs two settings into the block's Param: Rate in bits 0 to 2 and Mode in bits 3 to 5. Each
 * setter clears only its own bits and ORs in the new ones, so the other setting keeps its value.
 * It then raises PropertyChanged and calls WriteParam on the block, in that order.
 * AllPropertychanged refreshes both properties at once, for example after Param has been changed
 * somewhere else.
 */
using System.ComponentModel;
using valleLia.Converter;

namespace valleLia.Blocks
{
    public class Param_I2C_Sensoren_Aout_XTR200Class : Config.umsrBitField
    {
        private umsrBlock parentblock;

        public Param_I2C_Sensoren_Aout_XTR200Class(umsrBlock block)
        {
            parentblock = block;
        }

        [Description("Wenn diese Option eingeschaltet ist, dann wird im Fall, dass der Wert nicht gelesen werden kotte eine -300 ausgegeben. Sonst bleibt der vorhergehende Wert stehen.")]
        [DefaultValue(Rate_value.Rate_RATE_1kHz)]
        [Category("Parameter")]
        public Rate_value Rate
        {
            // The 3-bit field can hold 0 to 7, but Rate_value names only 0 to 4.
            get => (Rate_value)(parentblock.Param & 7U);
            set
            {
                // The mask keeps only the low 3 bits, so an out-of-range value such as 9 is stored
                // as 1.
                byte x = (byte)(((uint)value) & 7U);
                parentblock.Param &= 0xF8;
                parentblock.Param |= x;
                OnPropertyChanged(nameof(this.Rate));
                parentblock.WriteParam();
            }
        }

        [Description("Wenn diese Option gesetzt ist, wird für die Berechnung der Min- und der Maxwerte der Mittelwert aus den 4 höchsten bzw. 4 niedrigsten Pixel gebildet. Sonst wird einfach nur der höchste und der niedrigste Wert verwendet.")]
        [DefaultValue(Mode_value.Mode_Mode_0_10V)]
        [Category("Parameter")]
        public Mode_value Mode
        {
            // 56 is 0x38, which selects bits 3 to 5. For example, Param 0x13 gives 0x10 >> 3 = 2,
            // which is Mode_4_20mA.
            get => (Mode_value)((parentblock.Param & 56) >> 3);
            set
            {
                byte x = (byte)(((uint)value << 3) & 56U);
                // 0xC7 clears bits 3 to 5 and keeps the rest. With Param 0x0B and Mode_4_20mA,
                // 0x0B & 0xC7 = 0x03, then | 0x10 = 0x13, so Rate 3 survives.
                parentblock.Param &= 0xC7;
                parentblock.Param |= x;
                OnPropertyChanged(nameof(this.Mode));
                parentblock.WriteParam();
            }
        }

        [TypeConverter(typeof(EnumDescriptionTypeConverter))]
        public enum Mode_value
        {
            [Description("Mode_0_20mA")]
            Mode_Mode_0_20mA = 0,
            [Description("Mode_0_10V")]
            Mode_Mode_0_10V = 1,
            [Description("Mode_4_20mA")]
            Mode_Mode_4_20mA = 2,
            [Description("Mode_2_10V")]
            Mode_Mode_2_10V = 3,
            [Description("Mode_0_5V")]
            Mode_Mode_0_5V = 4,
        }

        [TypeConverter(typeof(EnumDescriptionTypeConverter))]
        public enum Rate_value
        {
            [Description("RATE_1kHz")]
            Rate_RATE_1kHz = 0,
            [Description("RATE_500Hz")]
            Rate_RATE_500Hz = 1,
            [Description("RATE_100Hz")]
            Rate_RATE_100Hz = 2,
            [Description("RATE_10Hz")]
            Rate_RATE_10Hz = 3,
            [Description("RATE_1Hz")]
            Rate_RATE_1Hz = 4,
        }


        public override void AllPropertychanged()
        {
            OnPropertyChanged(nameof(this.Rate));
            OnPropertyChanged(nameof(this.Mode));
        }

    }
}
