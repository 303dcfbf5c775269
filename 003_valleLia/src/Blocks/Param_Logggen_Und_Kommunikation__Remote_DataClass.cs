/*
 * Exposes bit 0 of the parent block's Param value as a bool property. Each set updates that bit,
 * raises a change notification, then has the block write the parameter.
 */
using System.ComponentModel;
using valleLia.Config;

namespace valleLia.Blocks
{
    public class Param_Logggen_Und_Kommunikation__Remote_DataClass : umsrBitField
    {
        private umsrBlock parentblock;
        public Param_Logggen_Und_Kommunikation__Remote_DataClass(umsrBlock block)
        {
            parentblock = block;
        }


        [Description(@"Startwert für die read states nach Programmstart")]
        [DefaultValue(false)]
        [Category("Parameter")]
        public bool DefaultDig
        {
            get { return (parentblock.Param & 0x1) != 0; }
            set
            {
                // 0x1 ^ 0xff is 0xFE, so the AND clears bit 0 and keeps bits 1 to 7.
                if (value == true) parentblock.Param |= 0x1; else parentblock.Param &= (0x1 ^ 0xff);
                this.OnPropertyChanged("DefaultDig");
                parentblock.WriteParam();
            }
        }

        /// <summary>
        /// Re-raises the notification so views re-read the value from Param.
        /// </summary>
        public override void AllPropertychanged()
        {
            this.OnPropertyChanged("DefaultDig");
        }
    }
}
