/*
 * Exposes a parent block's parameter value as four editable properties, each packed into its own
 * bit range: PGA in bits 0–2, Datarate in bits 3–5, COMP_MODE in bit 6 and COMP_QUE in bit 7.
 * Getters read directly from the parent's Param, so the parent holds all state and this object
 * stores none of its own. Each setter follows the same order: clear only its own bits, OR in the
 * new bits, raise a change notification, then call WriteParam on the parent.
 */
using System;
using System.ComponentModel;
using valleLia.Config;
using valleLia.Converter;

namespace valleLia.Blocks
{
    public class Param_I2C_Sensoren_ADS1115Class : umsrBitField
    {
        /// <summary>
        /// Block whose Param value stores every property of this class; set once by the
        /// constructor.
        /// </summary>
        private umsrBlock parentblock;

        public Param_I2C_Sensoren_ADS1115Class(umsrBlock block)
            : base()
        {
            this.parentblock = block;
        }

        [TypeConverter(typeof(EnumDescriptionTypeConverter))]
        public enum PGA_value
        {
            [Description("V6144")] PGA_V6144 = 0,
            [Description("V4096")] PGA_V4096 = 1,
            [Description("V2048")] PGA_V2048 = 2,
            [Description("V1024")] PGA_V1024 = 3,
            [Description("V0512")] PGA_V0512 = 4,
            [Description("V0256")] PGA_V0256 = 5,
        };
        [Description("Verstärkungsfaktor (Full-Scale Range)")]
        [DefaultValue(PGA_value.PGA_V2048)]
        [System.ComponentModel.Category("Parameter")]
        public PGA_value PGA
        {
            get
            {
                // Bits 0–2 can hold 0–7, but only 0–5 have named members, so 6 or 7 comes back as
                // an unnamed enum value.
                return (PGA_value)(parentblock.Param & 0x07);
            }
            set
            {
                // Masking with 0x07 keeps an out-of-range value from spilling into the Datarate
                // bits, and 0xF8 then clears only bits 0–2 so the other fields are kept.
                byte param = (byte)((int)value & 0x07);
                parentblock.Param &= 0xF8;
                parentblock.Param |= param;
                OnPropertyChanged("PGA");
                parentblock.WriteParam();
            }
        }

        [TypeConverter(typeof(EnumDescriptionTypeConverter))]
        public enum Datarate_value
        {
            [Description("s8")] Datarate_s8 = 0,
            [Description("s16")] Datarate_s16 = 1,
            [Description("s32")] Datarate_s32 = 2,
            [Description("s64")] Datarate_s64 = 3,
            [Description("s128")] Datarate_s128 = 4,
            [Description("s250")] Datarate_s250 = 5,
            [Description("s475")] Datarate_s475 = 6,
            [Description("s860")] Datarate_s860 = 7,
        };
        [Description("Datenrate")]
        [DefaultValue(Datarate_value.Datarate_s250)]
        [System.ComponentModel.Category("Parameter")]
        public Datarate_value Datarate
        {
            get
            {
                // Example: Param 0x2A gives (0x2A & 0x38) >> 3 = 0x28 >> 3 = 5, which is
                // Datarate_s250.
                return (Datarate_value)((parentblock.Param & 0x38) >> 3);
            }
            set
            {
                // Example: Datarate_s250 (5) shifts to 0x28; 0xC7 clears bits 3–5 before the OR so
                // no bits of the old rate stay set.
                byte param = (byte)(((int)value << 3) & 0x38);
                parentblock.Param &= 0xC7;
                parentblock.Param |= param;
                OnPropertyChanged("Datarate");
                parentblock.WriteParam();
            }
        }

        [Description("0 = Traditional (Hi/Lo mit Hysterese)\n1 = Window (aktiv, wenn Wert außerhalb [Lo, Hi])")]
        [DefaultValue(false)]
        [System.ComponentModel.Category("Parameter")]
        public bool COMP_MODE
        {
            get
            {
                return (parentblock.Param & 0x40) != 0;
            }
            set
            {
                // 0xBF is the complement of 0x40, so the else branch clears only bit 6.
                if (value == true) parentblock.Param |= 0x40;
                else parentblock.Param &= 0xBF;
                OnPropertyChanged("COMP_MODE");
                parentblock.WriteParam();
            }
        }

        [Description("0 = 1 Conversion überschreiten reicht, sonst 4 in Folge nötig")]
        [DefaultValue(false)]
        [System.ComponentModel.Category("Parameter")]
        public bool COMP_QUE
        {
            get
            {
                return (parentblock.Param & 0x80) != 0;
            }
            set
            {
                // Same pattern for bit 7, with 0x7F clearing only that bit.
                if (value == true) parentblock.Param |= 0x80;
                else parentblock.Param &= 0x7F;
                OnPropertyChanged("COMP_QUE");
                parentblock.WriteParam();
            }
        }

        /// <summary>
        /// Raises change notifications for all four properties but, unlike the setters, writes
        /// nothing back to the parent.
        /// </summary>
        public override void AllPropertychanged()
        {
            OnPropertyChanged(nameof(PGA));
            OnPropertyChanged(nameof(Datarate));
            OnPropertyChanged(nameof(COMP_MODE));
            OnPropertyChanged(nameof(COMP_QUE));
        }
    }
}
