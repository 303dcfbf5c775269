/*
 * Presents bit fields of the parent block's single Param byte as typed, attributed properties:
 * bits 0–2 hold the colour scheme, bit 3 Clear, bit 4 AdjBrightness and bit 5 DrawBg, while bits
 * 6–7 are never changed here. Every setter changes only its own bits, raises its change
 * notification and then calls parentblock.WriteParam, so each single edit triggers one write.
 */
using System.ComponentModel;
using valleLia.Config;
using valleLia.Converter;

namespace valleLia.Blocks
{
    public class Param_Analog_Ios_RGB_Progress_BarClass : umsrBitField
    {
        /// <summary>
        /// All four properties read and write this block's Param, so the class holds no copy of the
        /// values.
        /// </summary>
        private umsrBlock parentblock;

        /// <summary>
        /// The numeric values must stay within 0–7 to fit the three-bit field.
        /// </summary>
        [TypeConverter(typeof(EnumDescriptionTypeConverter))]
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
            Farbschema_yellow_green_blue_red = 7
        }

        public Param_Analog_Ios_RGB_Progress_BarClass(umsrBlock block)
        {
            parentblock = block;
        }

        [Description("Farbschema")]
        [DefaultValue(Farbschema_value.Farbschema_color)]
        [Category("Parameter")]
        public Farbschema_value Farbschema
        {
            // Masking with 0x07 drops bits 3–7, so the flag bits never leak into the scheme value.
            get { return (Farbschema_value)(parentblock.Param & 0x07); }
            // For example, choosing red blue (5) with Param 0x38 gives temp 5, 0x38 & 0xF8 = 0x38,
            // then 0x38 | 5 = 0x3D; the getter reads 0x3D & 0x07 = 5 again.
            set { byte temp = (byte)((int)value & 0x07); parentblock.Param &= 0xF8; parentblock.Param |= temp; OnPropertyChanged("Farbschema"); parentblock.WriteParam(); }
        }

        [Description("Schaltet beim Deaktivieren des Blocks die zugehörigen LEDs einmalig aus. Ist die Option deaktiviert, bleibt der zuletzt dargestellte LED-Zustand erhalten.")]
        [DefaultValue(true)]
        [Category("Parameter")]
        public bool Clear
        {
            get { return (parentblock.Param & 0x08) == 0x08; }
            // 0xF7 is the complement of 0x08, so clearing bit 3 leaves the scheme bits and the
            // other flags as they were.
            set { if (value) parentblock.Param |= 0x08; else parentblock.Param &= 0xF7; OnPropertyChanged("Clear"); parentblock.WriteParam(); }
        }

        [Description("Helligkeitsanpassung: Aktiviert die zusätzliche Anpassung aller Farbwerte über den brightness-Eingang. Deaktivieren spart Rechenzeit, wenn keine dynamische Helligkeitssteuerung benötigt wird.")]
        [DefaultValue(true)]
        [Category("Parameter")]
        public bool AdjBrightness
        {
            get { return (parentblock.Param & 0x10) == 0x10; }
            set { if (value) parentblock.Param |= 0x10; else parentblock.Param &= 0xEF; OnPropertyChanged("AdjBrightness"); parentblock.WriteParam(); }
        }

        [Description("Hintergrund zeichnen: Beschreibt ungenutzte LEDs mit der eingestellten Hintergrundfarbe. Für überlagerte RGB-Blöcke sollte nur der zuerst ausgeführte Block den Hintergrund zeichnen; nachfolgende Blöcke zeichnen nur ihre aktiven LEDs.")]
        [DefaultValue(true)]
        [Category("Parameter")]
        public bool DrawBg
        {
            get { return (parentblock.Param & 0x20) == 0x20; }
            set { if (value) parentblock.Param |= 0x20; else parentblock.Param &= 0xDF; OnPropertyChanged("DrawBg"); parentblock.WriteParam(); }
        }

        /// <summary>
        /// Raises notifications for all four properties without writing, so bound views pick up a
        /// Param byte that was changed by other means.
        /// </summary>
        public override void AllPropertychanged()
        {
            OnPropertyChanged("Farbschema");
            OnPropertyChanged("Clear");
            OnPropertyChanged("AdjBrightness");
            OnPropertyChanged("DrawBg");
        }
    }
}
