/*
 * Maps the low three bits of the owning block's Param byte to a selectable bit operation for a
 * property grid. Setting the value rewrites only those bits, notifies listeners, and then calls
 * the parent's WriteParam.
 */
using System.ComponentModel;
using valleLia.Config;

namespace valleLia.Blocks
{
    public class Param_Ganzzahl_Arithmetik_Bitoperationen_Class : umsrBitField
    {

        public enum Funktion_value : int
        {
            Funktion_bitweise_UND = 0x1,
            Funktion_bitweise_ODER = 0x2,
            Funktion_bitweise_XOR = 0x3,
            Funktion_bitweise_Shift_Left = 0x4,
            Funktion_bitweise_Shift_Right = 0x5,
        }

        private umsrBlock parentblock;
        public Param_Ganzzahl_Arithmetik_Bitoperationen_Class(umsrBlock block)
        {

            this.parentblock = block;
        }



        [Description("Auswahl der Bitoperationen")]
        [DefaultValue(Funktion_value.Funktion_bitweise_UND)]
        [Category("Parameter")]
        public Funktion_value Funktion
        {
            get
            {
                // Only bits 0..2 select the function; raw 0, 6 or 7 come back as unnamed enum
                // values.
                return (Funktion_value)(parentblock.Param & (byte)0x07);
            }
            set
            {
                // Keeps bits 0..2 of the new value and merges them in after clearing them: Param
                // 0xA9 set to Shift_Right (5) becomes 0xA8 | 5 = 0xAD, with the upper five bits
                // untouched.
                byte b = (byte)((int)value & 0x07);
                parentblock.Param &= 0xF8;
                parentblock.Param |= b;
                OnPropertyChanged("Funktion");
                parentblock.WriteParam();
            }
        }


    }
}
