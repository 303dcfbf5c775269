/*
 * Exposes the parameter byte of an owning umsrBlock as six typed properties for a property editor:
 * a three-bit colour-scheme field in bits 0–2 and five flags in bits 3–7. No copy of the byte is
 * kept here. Each getter decodes parentblock.Param directly. Each setter rewrites only its own
 * bits, raises a change notification, and then calls the block's WriteParam. Because the
 * properties own disjoint bits, they can be set in any order without disturbing one another.
 */
using System.ComponentModel;
using valleLia.Config;

namespace valleLia.Blocks
{
    public class Param_Analog_Ios_RGB_AnimationClass : umsrBitField
    {
        /// <summary>
        /// Owner of the Param byte; every property reads and writes through it, so a null block
        /// makes each property access throw.
        /// </summary>
        private umsrBlock parentblock;

        public Param_Analog_Ios_RGB_AnimationClass(umsrBlock block)
        {
            parentblock = block;
        }

        [Description("Farbschema")]
        [DefaultValue(Farbschema_value.Farbschema_color)]
        [Category("Parameter")]
        public Farbschema_value Farbschema
        {
            get
            {
                // Masking the low three bits means any Param value maps to one of the eight
                // defined members; e.g. Param 0xCE gives 0xCE & 7 = 6, green yellow red.
                return (Farbschema_value)(parentblock.Param & (0x7));
            }
            set
            {
                // The value is masked first, so a cast such as (Farbschema_value)9 stores 1
                // instead of spilling into the Clear bit.
                byte values = (byte)((int)value & (0x7));
                // The field must be cleared before OR-ing, since OR can only add bits: changing 5
                // to 2 without this step would leave 7.
                parentblock.Param = (byte)(parentblock.Param & ~(0x7));
                parentblock.Param = (byte)(parentblock.Param | values);
                // Listeners are notified before WriteParam runs, and the getter already returns
                // the new value at that point.
                OnPropertyChanged(nameof(Farbschema));
                parentblock.WriteParam();
            }

        }

        /// <summary>
        /// The members 0–7 cover every pattern of the three-bit field, so no stored value falls
        /// outside the enum.
        /// </summary>
        [System.ComponentModel.TypeConverter(typeof(valleLia.Converter.EnumDescriptionTypeConverter))]
        public enum Farbschema_value
        {
            [Description("color")]
            Farbschema_color = 0,
            [Description("blue green red")]
            Farbschema_blue_green_red = 1,
            [Description("red green")]
            Farbschema_red_green = 2,
            [Description("green red")]
            Farbschema_green_red = 3,
            [Description("blue red")]
            Farbschema_blue_red = 4,
            [Description("red blue")]
            Farbschema_red_blue = 5,
            [Description("green yellow red")]
            Farbschema_green_yellow_red = 6,
            [Description("yellow green blue red")]
            Farbschema_yellow_green_blue_red = 7,
        }

        [Description("Schaltet beim Deaktivieren des Blocks die zugehörigen LEDs einmalig aus. Ist die Option deaktiviert, bleibt der zuletzt dargestellte LED-Zustand erhalten.")]
        [DefaultValue(true)]
        [Category("Parameter")]
        public bool Clear
        {
            get
            {
                // Bit 3; testing for nonzero is needed because the masked result is 8, not 1.
                return (parentblock.Param & (0x8)) != 0;
            }
            set
            {
                if (value)
                {
                    parentblock.Param = (byte)(parentblock.Param | 0x8);
                }
                else
                {
                    // ~0x8 is an int; AND keeps every other bit, and the byte cast drops the upper
                    // bits of the promoted result.
                    parentblock.Param = (byte)(parentblock.Param & ~0x8);
                }
                OnPropertyChanged(nameof(Clear));
                parentblock.WriteParam();
            }
        }

        [Description("Die Animation begint wieder an der ersten Position, wenn das Ende erreicht ist, sonst pendelt sie hin und her mit der angegebenen Geschwindigkeit")]
        [DefaultValue(true)]
        [Category("Parameter")]
        public bool Rotate
        {
            get
            {
                // Bit 4.
                return (parentblock.Param & (0x10)) != 0;
            }
            set
            {
                if (value)
                {
                    parentblock.Param = (byte)(parentblock.Param | 0x10);
                }
                else
                {
                    parentblock.Param = (byte)(parentblock.Param & ~0x10);
                }
                OnPropertyChanged(nameof(Rotate));
                parentblock.WriteParam();
            }
        }

        [Description("im Pendelmodus sollen die LEDs über den Rand hinnaus Pendeln")]
        [DefaultValue(false)]
        [Category("Parameter")]
        public bool Wrap
        {
            get
            {
                // Bit 5 is stored independently of Rotate; the setter does not check which mode is
                // active.
                return (parentblock.Param & (0x20)) != 0;
            }
            set
            {
                if (value)
                {
                    parentblock.Param = (byte)(parentblock.Param | 0x20);
                }
                else
                {
                    parentblock.Param = (byte)(parentblock.Param & ~0x20);
                }
                OnPropertyChanged(nameof(Wrap));
                parentblock.WriteParam();
            }
        }


        [Description("Helligkeitsanpassung: Aktiviert die zusätzliche Anpassung aller Farbwerte über den brightness-Eingang. Deaktivieren spart Rechenzeit, wenn keine dynamische Helligkeitssteuerung benötigt wird.")]
        [DefaultValue(true)]
        [Category("Parameter")]
        public bool AdjBrightness
        {
            get
            {
                // Bit 6.
                return (parentblock.Param & (0x40)) != 0;
            }
            set
            {
                if (value)
                {
                    parentblock.Param = (byte)(parentblock.Param | 0x40);
                }
                else
                {
                    parentblock.Param = (byte)(parentblock.Param & ~0x40);
                }
                OnPropertyChanged(nameof(AdjBrightness));
                parentblock.WriteParam();
            }
        }

        [Description("Hintergrund zeichnen: Beschreibt ungenutzte LEDs mit der eingestellten Hintergrundfarbe. Für überlagerte RGB-Blöcke sollte nur der zuerst ausgeführte Block den Hintergrund zeichnen; nachfolgende Blöcke zeichnen nur ihre aktiven LEDs.")]
        [DefaultValue(true)]
        [Category("Parameter")]
        public bool DrawBg
        {
            get
            {
                // Bit 7, the top bit, so with DrawBg set Param is at least 0x80.
                return (parentblock.Param & (0x80)) != 0;
            }
            set
            {
                if (value)
                {
                    parentblock.Param = (byte)(parentblock.Param | 0x80);
                }
                else
                {
                    parentblock.Param = (byte)(parentblock.Param & ~0x80);
                }
                OnPropertyChanged(nameof(DrawBg));
                parentblock.WriteParam();
            }
        }


        /// <summary>
        /// Raises notifications for all six properties without touching Param or calling
        /// WriteParam. This helps after Param was changed outside these setters, because the
        /// getters then already return the new values and only the bindings need refreshing.
        /// </summary>
        public override void AllPropertychanged()
        {
            OnPropertyChanged(nameof(Farbschema));
            OnPropertyChanged(nameof(Clear));
            OnPropertyChanged(nameof(Rotate));
            OnPropertyChanged(nameof(Wrap));
            OnPropertyChanged(nameof(AdjBrightness));
            OnPropertyChanged(nameof(DrawBg));
        }
    }
}
