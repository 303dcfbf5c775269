/*
 * Exposes three flags packed into the low bits of the owning block's Param value as boolean
 * properties with display metadata. Each getter tests one bit. Each setter sets or clears that
 * bit, raises a change notification for it, and then calls the block's WriteParam.
 * AllPropertychanged raises the notification for all three names at once.
 */
using valleLia.Config;

namespace valleLia.Blocks
{
    public class Param_Analog_Ios_RGB_Flow_AnimationClass : umsrBitField
    {
        /// <summary>
        /// This object keeps no flag state of its own; every property reads and writes this block's
        /// Param directly.
        /// </summary>
        umsrBlock parentblock;
        public Param_Analog_Ios_RGB_Flow_AnimationClass(umsrBlock block)
        {
            parentblock = block;
        }

        [System.ComponentModel.Description("Schaltet beim Deaktivieren des Blocks die zugehörigen LEDs einmalig aus. Ist die Option deaktiviert, bleibt der zuletzt dargestellte LED-Zustand erhalten.")]
        [System.ComponentModel.DefaultValue(true)]
        [System.ComponentModel.Category("Parameter")]
        public bool Clear
        {
            // Bit 0 (0x01) holds Clear, bit 1 (0x02) AdjBrightness and bit 2 (0x04) DrawBg,
            // matching the shifts 1 << 0, 1 << 1 and 1 << 2 in the setters.
            get { return (parentblock.Param & 0x01) != 0; }
            set
            {
                // Clearing masks with 0xFF XOR the bit, which is 0xFE for bit 0, so Param 0x07
                // becomes 0x06 and the other two flags keep their values.
                if (value)
                    parentblock.Param |= (1 << 0);
                else
                    parentblock.Param &= 0xFF ^ (1 << 0);
                OnPropertyChanged("Clear");
                // The setter never checks whether the bit actually changed, so assigning the
                // current value still raises the notification and calls WriteParam.
                parentblock.WriteParam();
            }
        }

        [System.ComponentModel.Description("Helligkeitsanpassung: Aktiviert die zusätzliche Anpassung aller Farbwerte über den brightness-Eingang. Deaktivieren spart Rechenzeit, wenn keine dynamische Helligkeitssteuerung benötigt wird.")]
        [System.ComponentModel.DefaultValue(true)]
        [System.ComponentModel.Category("Parameter")]
        public bool AdjBrightness
        {
            get { return (parentblock.Param & 0x02) != 0; }
            set
            {
                if (value)
                    parentblock.Param |= (1 << 1);
                else
                    parentblock.Param &= 0xFF ^ (1 << 1);
                OnPropertyChanged("AdjBrightness");
                parentblock.WriteParam();
            }
        }

        [System.ComponentModel.Description("Hintergrund zeichnen: Beschreibt ungenutzte LEDs mit der eingestellten Hintergrundfarbe. Für überlagerte RGB-Blöcke sollte nur der zuerst ausgeführte Block den Hintergrund zeichnen; nachfolgende Blöcke zeichnen nur ihre aktiven LEDs.")]
        [System.ComponentModel.DefaultValue(true)]
        [System.ComponentModel.Category("Parameter")]
        public bool DrawBg
        {
            get { return (parentblock.Param & 0x04) != 0; }
            set
            {
                if (value)
                    parentblock.Param |= (1 << 2);
                else
                    parentblock.Param &= 0xFF ^ (1 << 2);
                OnPropertyChanged("DrawBg");
                parentblock.WriteParam();
            }
        }


        /// <summary>
        /// Raises change notifications for all three flag names without modifying Param or calling
        /// WriteParam.
        /// </summary>
        public override void AllPropertychanged()
        {
            OnPropertyChanged("Clear");
            OnPropertyChanged("AdjBrightness");
            OnPropertyChanged("DrawBg");
        }
    }
}
