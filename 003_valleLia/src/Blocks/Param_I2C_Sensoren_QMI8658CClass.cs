/*
 * Exposes bit 0 of the parent block's Param byte as the OnlyAngle flag. The setter sets or clears
 * only that bit, raises PropertyChanged and then calls the parent block's WriteParam.
 */
namespace valleLia.Blocks
{
    using System.ComponentModel;
    using valleLia.Config;

    public class Param_I2C_Sensoren_QMI8658CClass : umsrBitField
    {
        private  umsrBlock parentblock;

        public Param_I2C_Sensoren_QMI8658CClass(umsrBlock block)
        {
            this.parentblock = block;
        }

        [Description("Es wird nur der Winkel aktualisiert. In diesem Modus wird zusätzlich noch ein Filter auf die Winkelangaben angewendet. ")]
        [DefaultValue(false)]
        [Category("Parameter")]
        public bool OnlyAngle
        {
            get
            {
                return (this.parentblock.Param & 0x01) != 0;
            }

            set
            {
                if (value)
                {
                    this.parentblock.Param |= 0x01;
                }
                else
                {
                    // 0xfe clears bit 0 alone, so the other seven bits of Param keep their values.
                    this.parentblock.Param &= 0xfe;
                }

                this.OnPropertyChanged(nameof(this.OnlyAngle));
                this.parentblock.WriteParam();
            }
        }

        /// <summary>
        /// The block calls this after assigning Param directly, as its SetDefaults does, so
        /// bindings re-read the flag.
        /// </summary>
        public override void AllPropertychanged()
        {
            this.OnPropertyChanged(nameof(this.OnlyAngle));
        }
    }
}
