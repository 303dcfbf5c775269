/*
 * Maps the block's one-byte Param onto a property-grid view in which the low two bits hold the
 * disabled mode. Changing the mode writes the byte back through the owning block.
 */
using System;
using valleLia.Config;
using valleLia.Converter;

namespace valleLia.Blocks
{
    public class Param_Fließkommazahl_Arithmetik_ZufallszahlClass : umsrBitField
    {

        umsrBlock parentblock;

        public Param_Fließkommazahl_Arithmetik_ZufallszahlClass(umsrBlock block)
        {
            this.parentblock = block;
        }

        [System.ComponentModel.Description("Werhalten, wenn der enable-Eingang nicht gesetzt ist.")]
        [System.ComponentModel.DefaultValue(Disabled_Mode_value.Disabled_Mode_Hold)]
        [System.ComponentModel.Category("Parameter")]
        public Disabled_Mode_value Disabled_Mode
        {
            // Only bits 0 and 1 are read, so a raw value of 3 gives an enum value with no named
            // member.
            get => (Disabled_Mode_value)(parentblock.Param & 0x03);
            set
            {
                // Masking keeps the new value in two bits, and clearing with 0xfc first leaves
                // bits 2 to 7 untouched. For example, Param 0xA5 set to Zero on Generate gives
                // 0xA4 | 0x02 = 0xA6.
                byte upd = (byte)((int)value & 0x03);

                parentblock.Param &= 0xfc;
                parentblock.Param |= upd;
                OnPropertyChanged(nameof(Disabled_Mode));

                // The property event is raised before WriteParam sends Param to the device.
                parentblock.WriteParam();

            }
        }

        public override void AllPropertychanged()
        {
            OnPropertyChanged(nameof(Disabled_Mode));
        }

        [System.ComponentModel.TypeConverter(typeof(valleLia.Converter.EnumDescriptionTypeConverter))]
        public enum Disabled_Mode_value : int
        {
            [System.ComponentModel.Description("Hold")]
            Disabled_Mode_Hold = 0,
            [System.ComponentModel.Description("Clear")]
            Disabled_Mode_Clear = 1,
            [System.ComponentModel.Description("Zero on Generate")]
            Disabled_Mode_Zero_on_Generate = 2,
        }

    }
}
