/*
 * Maps the low three bits of the parent block's Param byte to a start-state enum. The setter masks
 * the value to those bits, replaces only them in Param, notifies listeners and then calls
 * WriteParam on the block.
 */
using System.ComponentModel;
using valleLia.Converter;

namespace valleLia.Blocks
{
    public class Param_Merker_Und_Datenlisten_DigitalClass : valleLia.Config.umsrBitField
    {


        private umsrBlock parentblock;

        public
        Param_Merker_Und_Datenlisten_DigitalClass(umsrBlock block)
        {
            parentblock = block;
        }
        [TypeConverter(typeof(EnumDescriptionTypeConverter))]
        public enum
        SystemStart_value
        {
            [Description("saved_value")]
            SystemStart_saved_value = 0x00,
            [Description("off")]
            SystemStart_off = 0x01,
            [Description("on")]
            SystemStart_on = 0x02,
            [Description("toggle")]
            SystemStart_toggle = 0x03,
            [Description("unused")]
            SystemStart_unused = 0x04,

        }

        [Description("Zustand nach einem Systemstart bzw. Reset. \n(Nur wenn der Eingang nicht verbunden ist!)")]
        [DefaultValue(SystemStart_value.SystemStart_saved_value)]
        [Category("Parameter")]
        public SystemStart_value SystemStart
        {
            get
            {
                // Any pattern in bits 0 to 2 is cast, so values 5 to 7 give enum values with no
                // named member.
                return (SystemStart_value)((int)parentblock.Param & 0x07);
            }
            set
            {
                byte tmp;

                tmp = (byte)((int)value & 0x07);
                // Clearing bits 0 to 2 with 0xF8 before the OR keeps bits 3 to 7; for example
                // Param 0x2B set to on becomes 0x28, then 0x2A.
                parentblock.Param &= (0xF8);
                parentblock.Param |= tmp;
                OnPropertyChanged("SystemStart");
                parentblock.WriteParam();
            }
        }
        public
        override void
        AllPropertychanged()
        {
            OnPropertyChanged("SystemStart");
        }

    }

}
