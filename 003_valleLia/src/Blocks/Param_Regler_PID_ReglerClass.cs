/*
 * Exposes bit 0 of the owning block's Param byte as a boolean property, and on every set raises a
 * change notification and then writes the parameter back through that block.
 */
using valleLia.Config;

namespace valleLia.Blocks
{
    public class Param_Regler_PID_ReglerClass : umsrBitField
    {
        private umsrBlock parentblock;

        public Param_Regler_PID_ReglerClass(umsrBlock block)
        {
            parentblock = block;
        }
        [System.ComponentModel.Description("I-Anteil begrenzen (auf das 10 fache des proportionalen Anteils)")]
        [System.ComponentModel.DefaultValue(true)]
        [System.ComponentModel.Category("Parameter")]
        public bool ILimit
        {
            get
            {
                return (parentblock.Param & 0x01) != 0;
            }
            set
            {
                if (value)
                {
                    parentblock.Param = (byte)(parentblock.Param | (byte)0x01);
                }
                else
                {
                    // Clears only bit 0 and keeps the other bits, so 0x05 becomes 0x04.
                    parentblock.Param = (byte)(parentblock.Param & ~0x01);
                }
                this.OnPropertyChanged("ILimit");
                // Runs on every set, even when the bit already held the new value.
                parentblock.WriteParam();
            }
        }
    }
}
