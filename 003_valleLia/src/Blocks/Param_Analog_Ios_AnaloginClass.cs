/*
 * Exposes the parent block's Param value as two editable properties. Bit 0 is the Do_Cali flag and
 * bits 1 to 4 are the Filter selection. Both properties read and modify the same Param on the
 * shared umsrBlock, so each setter masks out only its own bits. It then raises its change
 * notification and calls WriteParam on the block.
 */
using System;
using System.ComponentModel;
using valleLia.Config;
using norvavan;
namespace valleLia.Blocks
{
    public class Param_Analog_Ios_AnaloginClass : umsrBitField
    {

        [TypeConverter(typeof(valleLia.Converter.EnumDescriptionTypeConverter))]
        public enum Filter_value
        {
            [Description("Off")]
            Filter_Off = 0x00,
            [Description("filter1")]
            Filter_filter1,
            [Description("filter2")]
            Filter_filter2,
            [Description("filter3")]
            Filter_filter3,
            [Description("filter4")]
            Filter_filter4,
            [Description("filter5")]
            Filter_filter5,
            [Description("filter6")]
            Filter_filter6,
        }
        private umsrBlock parentblock = null;
        public Param_Analog_Ios_AnaloginClass(umsrBlock block)
        {
            this.parentblock = block;
        }

        [Description("Die eingelesenen ADC-Werte werden so kalibriert, das die Ausgabe in mV umgerechnet wird.")]
        [DefaultValue(false)]
        [Category("Parameter")]
        public bool Do_Cali
        {
            get
            {
                return ((this.parentblock.Param & 0x01) != 0);
            }
            set
            {
                if (value == true)
                {
                    this.parentblock.Param |= (0x01);
                }
                else
                {
                    // Clearing with 0xfe resets only bit 0 of the low byte, so the Filter bits are
                    // left untouched.
                    this.parentblock.Param &= (0xfe);
                }
                OnPropertyChanged("Do_Cali");
                this.parentblock.WriteParam();
            }
        }

        /// <summary>
        /// Filter_value
        /// Filterweite.
        /// </summary>
        [Description("Filterweite")]
        [DefaultValue(Filter_value.Filter_Off)]
        [Category("Parameter")]
        public Filter_value Filter
        {
            get
            {
                // Example: Param 0x07 gives (0x07 & 0x1e) >> 1 = 3, which is Filter_filter3. Raw
                // values 7 to 15 have no named member and come back as unnamed enum values.
                return (Filter_value)((this.parentblock.Param & 0x1e) >> 1);
            }
            set
            {
                byte val = (byte)(((byte)value << 1) & 0x1e);
                // 0xe1 is the complement of 0x1e within a byte. It clears the old filter bits
                // while Do_Cali and bits 5 to 7 survive, and then the new value is ORed in.
                this.parentblock.Param &= 0xe1;
                this.parentblock.Param |= val;
                OnPropertyChanged("Filter");
                this.parentblock.WriteParam();
            }
        }

        public override void AllPropertychanged()
        {
            OnPropertyChanged("Do_Cali");
            OnPropertyChanged("Filter");
        }

    }

}
