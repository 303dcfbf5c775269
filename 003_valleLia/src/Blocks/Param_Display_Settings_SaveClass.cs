/*
 * Exposes the single Param value of a parent display block as six bit-field properties for a
 * property grid. Bits 0-2 hold the digit count, bit 3 the decimal separator, bit 4 the save button
 * flag and bits 5-7 the visibility of three value rows. Every setter edits only its own bits,
 * raises PropertyChanged and then calls the parent's WriteParam. AllPropertychanged lets callers
 * refresh every property after Param was replaced as a whole. Example: Param 0xE2 reads as
 * Digit_digits_3, Separator and UseSaveBtn false, and all three ShowValue flags true.
 */
using System;
using System.ComponentModel;
using valleLia.Config;

namespace valleLia.Blocks
{
    public class Param_Display_Settings_SaveClass : umsrBitField
    {
        #region Types

        /// <summary>
        /// Enum values 0 to 4 stand for 1 to 5 digits, one less than the shown count; the 3-bit
        /// field can also hold 5, 6 or 7, which the getter casts to enum values without a name.
        /// </summary>
        [TypeConverter(typeof(Converter.EnumDescriptionTypeConverter))]
        public enum Digit_value
        {

            [Description("digits 1")]
            Digit_digits_1 = 0x00,

            [Description("digits 2")]
            Digit_digits_2 = 0x01,

            [Description("digits 3")]
            Digit_digits_3 = 0x02,

            [Description("digits 4")]
            Digit_digits_4 = 0x03,

            [Description("digits 5")]
            Digit_digits_5 = 0x04,
        }

        #endregion

        /// <summary>
        /// All properties read and write through this block's Param; the instance keeps no bits of
        /// its own, so a new Param on the block shows up here at once.
        /// </summary>
        private valleLia.Blocks.umsrBlock parentblock;

        public Param_Display_Settings_SaveClass(umsrBlock block)
        {
            parentblock = block;
        }

        [Description("Gesamtzahl der angezeigten Ziffern, regulär 1 bis 5. Der zugelassene Zahlenbereich wird entsprechend begrenzt.")]
        [DefaultValue(Digit_value.Digit_digits_1)]
        [Category("Parameter")]
        public Digit_value Digit
        {
            get
            {
                // Only the low three bits are read, so the separator and flag bits never leak into
                // the digit count.
                return (Digit_value)(int)(parentblock.Param & 0x07);
            }
            set
            {
                
                // Masking to three bits keeps an out-of-range enum value from spilling into the
                // separator and flag bits.
                byte new_val = (byte)((int)value & 0x07);
                // Bits 0-2 are cleared with 0xF8 first because OR alone can only add bits.
                // Example: Param 0xE2 set to Digit_digits_5 becomes 0xE0, then 0xE4.
                parentblock.Param &= 0xF8;
                parentblock.Param |= new_val;
                OnPropertyChanged("Digit");
                // Listeners are notified before WriteParam runs.
                parentblock.WriteParam();
            }
        }

        [Description("1 zeigt eine Nachkommastelle; 0 zeigt ganze Zahlen. Gespeichert werden weiterhin int32-Werte; bei einer Nachkommastelle entspricht der Rohwert 10 dem angezeigten Wert 1,0.")]
        [DefaultValue(false)]
        [Category("Parameter")]
        public bool Separator
        {
            get
            {
                return (parentblock.Param & 0x08) != 0;
            }
            set
            {

                // Each clear mask is the complement of its set mask within one byte (0x08 and 0xF7
                // here, 0xEF, 0xDF, 0xBF and 0x7F below), so only the one bit changes and the
                // digit count and other flags stay intact.
                if (value)
                    parentblock.Param |= 0x08;
                else
                    parentblock.Param &= 0xF7;
                OnPropertyChanged("Separator");
                parentblock.WriteParam();
            }
        }

        [Description("1 zeigt den Speicherbutton für das ausdrückliche Schreiben der Blockdaten in den Flash; 0 blendet ihn aus.")]
        [DefaultValue(false)]
        [Category("Parameter")]
        public bool UseSaveBtn
        {
            get
            {
                return (parentblock.Param & 0x10) != 0;
            }
            set
            {

                if (value)
                    parentblock.Param |= 0x10;
                else
                    parentblock.Param &= 0xEF;
                OnPropertyChanged("UseSaveBtn");
                parentblock.WriteParam();
            }
        }

        [Description("1 zeigt die Eingabezeile für var1; 0 blendet die Zeile aus.")]
        [DefaultValue(true)]
        [Category("Parameter")]
        public bool ShowValue1
        {
            get
            {
                return (parentblock.Param & 0x20) != 0;
            }
            set
            {

                if (value)
                    parentblock.Param |= 0x20;
                else
                    parentblock.Param &= 0xDF;
                OnPropertyChanged("ShowValue1");
                parentblock.WriteParam();
            }
        }

        [Description("1 zeigt die Eingabezeile für var2; 0 blendet die Zeile aus.")]
        [DefaultValue(true)]
        [Category("Parameter")]
        public bool ShowValue2
        {
            get
            {
                return (parentblock.Param & 0x40) != 0;
            }
            set
            {

                if (value)
                    parentblock.Param |= 0x40;
                else
                    parentblock.Param &= 0xBF;
                OnPropertyChanged("ShowValue2");
                parentblock.WriteParam();
            }
        }

        [Description("1 zeigt die Eingabezeile für var3; 0 blendet die Zeile aus.")]
        [DefaultValue(true)]
        [Category("Parameter")]
        public bool ShowValue3
        {
            get
            {
                return (parentblock.Param & 0x80) != 0;
            }
            set
            {

                if (value)
                    parentblock.Param |= 0x80;
                else
                    parentblock.Param &= 0x7F;
                OnPropertyChanged("ShowValue3");
                parentblock.WriteParam();
            }
        }

        /// <summary>
        /// Raises a change for all six properties without touching Param; the display block's
        /// SetDefaults calls AllPropertychanged on its ParamBitField after setting Param to 0.
        /// </summary>
        public override void AllPropertychanged()
        {
            OnPropertyChanged("Digit");
            OnPropertyChanged("Separator");
            OnPropertyChanged("UseSaveBtn");
            OnPropertyChanged("ShowValue1");
            OnPropertyChanged("ShowValue2");
            OnPropertyChanged("ShowValue3");
        }
    }
}
