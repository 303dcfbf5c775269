/*
 * Exposes bit 0 of the parent block's Param value as an editable boolean property, raising a
 * change notification and writing the parameter back to the block each time it is set.
 */
using System.ComponentModel;
using valleLia.Config;

namespace valleLia.Blocks
{
    public class Param_I2C_Sensoren_MLX90614_XClass: umsrBitField
    {
        private umsrBlock parentblock;
        public Param_I2C_Sensoren_MLX90614_XClass(umsrBlock block)
        {
            parentblock = block;
        }

        [Description("Wenn diese Option eingeschaltet ist, dann wird im Fall, dass der Wert nicht gelesen werden kotte eine -300 ausgegeben. Sonst bleibt der vorhergehende Wert stehen.")]
        [DefaultValue(false)]
        [Category("Parameter")]
        public bool SetErrorVal
        {
            get { return ((parentblock.Param & 0x0001) != 0) ? true : false; }
            // Setting ORs in bit 0; clearing ANDs with 0xfe, so Param 0x03 becomes 0x02.
            set { if (value) { parentblock.Param |= 0x0001; } else { parentblock.Param &= 0xfe; };
                OnPropertyChanged("SetErrorVal");
                parentblock.WriteParam();
            }
        }
        

        /// <summary>
        /// Re-raises the notification for SetErrorVal, the only property here, so listeners re-read
        /// it.
        /// </summary>
        public override void AllPropertychanged()
        {
            OnPropertyChanged("SetErrorVal");
           
        }
    }
}
