/*
 * Maps two settings onto bits of the parent block's Param byte. Bits 0–1 carry the rate as a
 * Rate_value, bit 2 carries the Min_Max_4 flag, and bits 3–7 are never touched. Getters decode the
 * live byte on each read. Setters change only their own bits, raise PropertyChanged for that
 * property and then call the parent's WriteParam.
 */
namespace valleLia.Blocks
{
    using System.ComponentModel;
    using valleLia.Config;
    using valleLia.Converter;

    public class Param_I2C_Sensoren_MLX90642Class : umsrBitField
    {
        private  umsrBlock parentblock;

        public Param_I2C_Sensoren_MLX90642Class(umsrBlock block)
        {
            this.parentblock = block;
        }

        [Description("Wenn diese Option eingeschaltet ist, dann wird im Fall, dass der Wert nicht gelesen werden kotte eine -300 ausgegeben. Sonst bleibt der vorhergehende Wert stehen.")]
        [DefaultValue(Rate_value.Rate_RATE_2Hz)]
        [Category("Parameter")]
        public Rate_value Rate
        {
            get
            {
                // Masking with 0x03 means any Param byte decodes to one of the four defined
                // members, e.g. 0x06 gives 2, which is Rate_RATE_8Hz.
                return (Rate_value)(this.parentblock.Param & 0x03);
            }

            set
            {
                // The mask keeps a cast out-of-range value from reaching bit 2 or higher, e.g.
                // (Rate_value)5 stores 0x01.
                var newval = ((byte)value) & 0x03;

                // Bits 0–1 are cleared first because OR alone can only add bits: changing from
                // 16Hz (3) to 4Hz (1) would otherwise leave 3.
                this.parentblock.Param &= 0xfc;
                this.parentblock.Param |= (byte)newval;

                this.OnPropertyChanged(nameof(this.Rate));
                this.parentblock.WriteParam();
            }
        }

        [Description("Wenn diese Option gesetzt ist, wird für die Berechnung der Min- und der Maxwerte der Mittelwert aus den 4 höchsten bzw. 4 niedrigsten Pixel gebildet. Sonst wird einfach nur der höchste und der niedrigste Wert verwendet.")]
        [DefaultValue(true)]
        [Category("Parameter")]
        public bool Min_Max_4
        {
            get
            {
                return (this.parentblock.Param & 0x04) != 0;
            }

            set
            {
                if (value)
                {
                    this.parentblock.Param |= 0x04;
                }
                else
                {
                    this.parentblock.Param &= 0xfb;
                }

                this.OnPropertyChanged(nameof(this.Min_Max_4));
                this.parentblock.WriteParam();
            }
        }

        public override void AllPropertychanged()
        {
            this.OnPropertyChanged(nameof(this.Rate));
            this.OnPropertyChanged(nameof(this.Min_Max_4));
        }

        [TypeConverter(typeof(EnumDescriptionTypeConverter))]
        public enum Rate_value
        {
            [Description("RATE_2Hz")]
            Rate_RATE_2Hz = 0,

            [Description("RATE_4Hz")]
            Rate_RATE_4Hz = 1,

            [Description("RATE_8Hz")]
            Rate_RATE_8Hz = 2,

            [Description("RATE_16Hz")]
            Rate_RATE_16Hz = 3,
        }
    }
}
