/*
 * Presents the low three bits of the owning block's shared Param byte as a time-resolution
 * setting, with the description and category attributes used by property-grid style editors.
 * Reading masks those bits into the enum. Writing replaces only them, raises the change notice,
 * then calls the block's WriteParam.
 */
using System.ComponentModel;
using valleLia.Converter;
using valleLia.Config;

namespace valleLia.Blocks
{
    public class Param_Logggen_Und_Kommunikation__Event_LoggerClass : umsrBitField
    {
        private umsrBlock parentblock;

        [DescriptionAttribute("time resolution"),
        DefaultValueAttribute(Time_Resolution_value.Time_Resolution_s),
        CategoryAttribute("Parameter")]
        public Time_Resolution_value Time_Resolution
        {
            get
            {
                // Example: Param 41 (binary 101001) gives 41 & 7 = 1, which is ms.
                return (Time_Resolution_value)(parentblock.Param & 7); 
            }
            set
            {
                byte b = (byte)((byte)value & 7);
                // 248 clears bits 0–2 and keeps the upper five. For example, Param 41 set to us
                // (2) becomes 40 | 2 = 42.
                parentblock.Param &= 248;
                parentblock.Param |= b;
                OnPropertyChanged("Time_Resolution");
                parentblock.WriteParam();
            }
        }

        public override void AllPropertychanged()
        {
            OnPropertyChanged("Time_Resolution");
        }

        [TypeConverter(typeof(EnumDescriptionTypeConverter))]
        public enum Time_Resolution_value
        {
            [Description("s")]
            Time_Resolution_s,
            [Description("ms")]
            Time_Resolution_ms,
            [Description("us")]
            Time_Resolution_us
        }

        public Param_Logggen_Und_Kommunikation__Event_LoggerClass(umsrBlock block)
        {
            this.parentblock = block;
        }
    }
}
