/*
 * Shows the low three bits of the parent block's Param byte as a selectable diagnostic value. The
 * getter masks Param with 7 and casts the result to the enum. The setter replaces only those bits,
 * raises the change notification and then asks the parent block to write its parameters.
 */
using System.ComponentModel;
using System.Windows;
using valleLia.Config;

namespace valleLia.Blocks
{
    public class Param_I2C_Sensoren_VL53L4CDClass : umsrBitField
    {
        private umsrBlock parentblock;
        public Param_I2C_Sensoren_VL53L4CDClass(umsrBlock block)
        {
            
            parentblock = block;
        }
        [Description("Wählt den Wert aus, welcher am Diagnoseausgang ausgegeben werden soll. ")]
        [DefaultValue(Diagnosewert_value.Diagnosewert_Status)]
        [Category("Parameter")]
        public Diagnosewert_value Diagnosewert
        {
            get
            {
                return (Diagnosewert_value)(parentblock.Param & 7);
            }
            set
            {
                byte newval = (byte)((int)value & 7);
                // Clearing with 248 keeps bits 3 to 7. For example, Param 173 set to Sigma (4)
                // becomes 173 & 248 = 168, then 168 | 4 = 172.
                parentblock.Param &= 248;    // ~7;
                parentblock.Param |= newval;

                OnPropertyChanged("Diagnosewert");
                parentblock.WriteParam();
            }
        }


        /// <summary>
        /// Every value from 0 to 6 fits in the three bits that the property masks.
        /// </summary>
        public enum Diagnosewert_value
        {
            Diagnosewert_Status = 0,
            Diagnosewert_Ambient_rate = 1,
            Diagnosewert_Signal = 2,
            Diagnosewert_Number_of_SPADs = 3,
            Diagnosewert_Sigma = 4,
            Diagnosewert_Measure_Count_ = 5,
            Diagnosewert_Error_Count = 6
        }
    };


}
