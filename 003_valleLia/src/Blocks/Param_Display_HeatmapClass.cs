/*
 * Maps bits of the parent block's Param byte to editable properties. Bit 0 is the SmoothMap flag,
 * and bits 1–3 hold the three-bit FiltertimeMs value (0–7). Each setter edits parentblock.Param in
 * place, raises its change notification and then calls parentblock.WriteParam. AllPropertychanged
 * re-announces both properties after Param has been replaced from outside.
 */
using valleLia.Config;
using System.ComponentModel;
using valleLia.Converter;

namespace valleLia.Blocks
{
    public class Param_Display_HeatmapClass : umsrBitField
    {
        private umsrBlock parentblock;
        public Param_Display_HeatmapClass(umsrBlock block) : base()
        {
            parentblock = block;
        }

        /// <summary>
        /// Values 0–7 fill exactly the three bits that FiltertimeMs packs into Param, and the
        /// converter shows the Description texts instead of the member names.
        /// </summary>
        [TypeConverter(typeof(EnumDescriptionTypeConverter))]
        public enum FiltertimeMs_value
        {
            [Description("Off")]
            FiltertimeMs_Off = 0,
            [Description("t_1s")]
            FiltertimeMs_t_1s = 1,
            [Description("t_5s")]
            FiltertimeMs_t_5s = 2,
            [Description("t_10s")]
            FiltertimeMs_t_10s = 3,
            [Description("t_30s")]
            FiltertimeMs_t_30s = 4,
            [Description("t_60s")]
            FiltertimeMs_t_60s = 5,
            [Description("t_5min")]
            FiltertimeMs_t_5min = 6,
            [Description("t_10min")]
            FiltertimeMs_t_10min = 7
        }

        [Description("1 interpoliert zwischen den Messwerten; 0 zeichnet die Messwertbereiche ohne Interpolation.")]
        [DefaultValue(false)]
        [Category("Parameter")]
        public bool SmoothMap
        {
            get
            {
                return (parentblock.Param & 1) != 0;
            }
            set
            {
                // Clearing with 254 removes only bit 0, so the filter time in bits 1–3 is kept.
                if (value) 
                    parentblock.Param |= 1;
                else
                    parentblock.Param &= 254;
                OnPropertyChanged("SmoothMap");
                parentblock.WriteParam();
            }
        }

        [Description("Wählt die Glättung des Mittelwerts aus acht Messwerten. Die Zeitstufen entsprechen in der Implementierung ungefähr der 99-%-Einschwingzeit bei 100-ms-Aktualisierung.")]
        [DefaultValue(FiltertimeMs_value.FiltertimeMs_Off)]
        [Category("Parameter")]
        public FiltertimeMs_value FiltertimeMs
        {
            get
            {
                // Masks bits 1–3 and shifts them down, e.g. Param 0x07 gives (7 & 14) >> 1 = 3,
                // which is FiltertimeMs_t_10s.
                return (FiltertimeMs_value)((parentblock.Param & 14) >> 1);
            }
            set
            {
                // Shifts the enum into bits 1–3, e.g. t_10s (3) becomes 6; the mask of 14 drops
                // anything above 7.
                byte a= (byte)(((byte)value << 1)& 14);
                // 241 clears only bits 1–3, so SmoothMap and the upper bits survive, e.g. Param
                // 0x01 becomes 0x01 and then 0x07 after OR with 6.
                parentblock.Param &= 241;
                parentblock.Param |= a;
                OnPropertyChanged("FiltertimeMs");
                parentblock.WriteParam();
            }
        }

        /// <summary>
        /// Raises change events for both properties without writing anything, for use after Param
        /// was set directly, as SetDefaults does.
        /// </summary>
        public override void AllPropertychanged()
        {
            OnPropertyChanged("SmoothMap");
            OnPropertyChanged("FiltertimeMs");
        }

    }
}
