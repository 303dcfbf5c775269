/*
 * Exposes bit 0 of the parent block's Param byte as a boolean property; the setter changes only
 * that bit, notifies listeners, then calls WriteParam on the block.
 */
using System.ComponentModel;

namespace valleLia.Blocks
{
    public class Param_Merker_Und_Datenlisten_ConfigdbClass : valleLia.Config.umsrBitField
    {


        private umsrBlock parentblock;

        public
        Param_Merker_Und_Datenlisten_ConfigdbClass(umsrBlock block)
        {
            parentblock = block;
        }


        [Description("Änderungen werden automatich gespeichert, wenn sich der Ausgewählte DS ändert")]
        [DefaultValue(true)]
        [Category("Parameter")]
        public bool Autosave
        {
            get
            {
                return (parentblock.Param & 0x01) == 0 ? false : true;
            }
            set
            {
                if (value) parentblock.Param |= 0x01;
                else parentblock.Param &= (0xFE);
                OnPropertyChanged("Autosave");
                parentblock.WriteParam();
            }
        }
        public
        override void
        AllPropertychanged()
        {
            // Re-raises the notification so listeners reread the value from Param.
            OnPropertyChanged("Autosave");
        }

    }

}
