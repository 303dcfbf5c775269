/*
 * Presents bit 0 of the parent block's Param as a bool property. Setting it changes that bit,
 * raises a change notification, then writes Param back through the block.
 */
using System.ComponentModel;
using valleLia.Config;

namespace valleLia.Blocks
{
    public class Param_SPI_Sensoren_BME680_AClass : umsrBitField
    {
        private umsrBlock parentblock;

        public Param_SPI_Sensoren_BME680_AClass(umsrBlock block)
        {
            parentblock = block;
        }

        [Description("?")]
        [DefaultValue(false)]
        [Category("Parameter")]
        public bool CalibRes
        {
            // Reads the block's Param on each access, so no value is cached here.
            get => ((parentblock.Param & (0x00000001ul << 0)) != 0);
            set
            {
                if (value == true)
                    parentblock.Param |= (0x01 << 0);
                else
                    parentblock.Param &= 0xFE;

                OnPropertyChanged("CalibRes");
                // Runs on every set, even when the bit was already set to that value.
                parentblock.WriteParam();
            }
        }

        public override void AllPropertychanged()
        {
            OnPropertyChanged("CalibRes");
        }
    }
}
