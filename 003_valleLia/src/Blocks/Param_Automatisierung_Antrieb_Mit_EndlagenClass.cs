/*
 * Exposes bits 0 and 1 of a parent block's Param value as the bool properties FirstLeft and
 * ErrorCheck, with display attributes. Getters read the bit straight from the block. Each setter
 * changes only its own bit, raises a change notification, then calls the block's WriteParam.
 */
using System.ComponentModel;
using System.Text.Json.Serialization;

using valleLia.Config;

namespace valleLia.Blocks
{
    #region Parameter
    public class Param_Automatisierung_Antrieb_Mit_EndlagenClass : umsrBitField
    {
        /// <summary>
        /// The block whose Param holds both flags; this class keeps no copy of them.
        /// </summary>
        private umsrBlock parentblock;

        public Param_Automatisierung_Antrieb_Mit_EndlagenClass(umsrBlock block)
        {
            this.parentblock = block;
        }

        [Description("Wenn die Option first left aktiv ist, wird er vor einem move noch in die linke Endlage fahren.")]
        [DefaultValue(true)]
        [Category("Parameter")]
        public bool FirstLeft
        {
            get
            {
                return ((parentblock.Param & 1) != 0 );
            }

            set
            {
                // Setting ORs in 1. Clearing masks with 0xFE, so for example Param 0x03 becomes
                // 0x02.
                if (value) { parentblock.Param |= (1 << 0); }
                else { parentblock.Param &= 0xFE; }
                // The notification is raised before WriteParam runs.
                this.OnPropertyChanged(nameof(FirstLeft));
                this.parentblock.WriteParam();
            }
        }

		[Description("Schaltet die Fehlerüberwachung ein")]
        [DefaultValue(true)]
        [Category("Parameter")]
        public bool ErrorCheck
        {
            get
            {
                return ((parentblock.Param & 2) != 0 );
            }

            set
            {
                // Setting ORs in 2. Clearing masks with 0xFD, so for example 0x03 becomes 0x01.
                if (value) { parentblock.Param |= (1 << 1); }
                else { parentblock.Param &= 0xFD; }
                this.OnPropertyChanged(nameof(ErrorCheck));
                this.parentblock.WriteParam();
            }
        }



        /// <summary>
        /// Raises notifications for both properties together, without changing Param or calling
        /// WriteParam.
        /// </summary>
        public override void AllPropertychanged()
        {
            this.OnPropertyChanged(nameof(FirstLeft));
            this.OnPropertyChanged(nameof(ErrorCheck));
        }
    }

    #endregion Parameter

}
