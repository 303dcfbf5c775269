/*
 * Exposes two bit fields packed into the parent block's Param byte as enum properties with
 * designer attributes: bits 0–2 hold PGA and bits 3–5 hold Datarate. Each setter clears only its
 * own bits, ORs in the new value, raises a change notification and then calls the parent's
 * WriteParam, so the other field survives every write.
 */
using System;
using System.ComponentModel;
using valleLia.Config;
using valleLia.Converter;

namespace valleLia.Blocks
{
    public class Param_I2C_Sensoren_ADS1115_BasicClass : umsrBitField
    {
        /// <summary>
        /// Holds both fields. Every get and set reads or writes its Param directly, and nothing is
        /// cached here.
        /// </summary>
        private readonly umsrBlock parentblock;

        public Param_I2C_Sensoren_ADS1115_BasicClass(umsrBlock block)
        {
            parentblock = block;
        }


        [TypeConverter(typeof(EnumDescriptionTypeConverter))]
        public enum PGA_value
        {
            [Description("V6144")]
            PGA_V6144 = 0x00,
            [Description("V4096")]
            PGA_V4096 = 0x01,
            [Description("V2048")]
            PGA_V2048 = 0x02,
            [Description("V1024")]
            PGA_V1024 = 0x03,
            [Description("V0512")]
            PGA_V0512 = 0x04,
            [Description("V0256")]
            PGA_V0256 = 0x05,
        }

        [Description("Verstärkungsfaktor (Full-Scale Range)"), DefaultValue(PGA_value.PGA_V2048), Category("Parameter")]
        public PGA_value PGA
        {
            get
            {
                return (PGA_value)(parentblock.Param & 0x07);
            }
            set
            {
                // Values above 7 are cut to their low three bits. For example, a cast 9 becomes 1
                // (PGA_V4096).
                byte v = (byte)((int)value & 0x07);

                // 0xF8 clears bits 0–2 only, keeping Datarate and bits 6–7 intact.
                parentblock.Param &= 0xF8;
                parentblock.Param |= v;

                OnPropertyChanged("PGA");
                parentblock.WriteParam();
            }
        }


        [TypeConverter(typeof(EnumDescriptionTypeConverter))]
        public enum Datarate_value
        {
            [Description("s8")]
            Datarate_s8 = 0,
            [Description("s16")]
            Datarate_s16 = 1,
            [Description("s32")]
            Datarate_s32 = 2,
            [Description("s64")]
            Datarate_s64 = 3,
            [Description("s128")]
            Datarate_s128 = 4,
            [Description("s250")]
            Datarate_s250 = 5,
            [Description("s475")]
            Datarate_s475 = 6,
            [Description("s860")]
            Datarate_s860 = 7,
        }

        [Description("Datenrate"), DefaultValue(Datarate_value.Datarate_s250), Category("Parameter")]
        public Datarate_value Datarate
        {
            get
            {
                // Example: Param 0x2A masks to 0x28, which shifted right by 3 gives 5
                // (Datarate_s250). Its low bits 0b010 read as PGA_V2048.
                return (Datarate_value)((parentblock.Param & 0x38) >> 3);
            }
            set
            {
                byte v = (byte)(((int)value << 3) & 0x38);

                // 0xC7 clears bits 3–5 only, preserving PGA and bits 6–7.
                parentblock.Param &= 0xC7;
                parentblock.Param |= v;

                OnPropertyChanged("Datarate");
                parentblock.WriteParam();
            }
        }


        /// <summary>
        /// Notifies both properties at once without writing Param back.
        /// </summary>
        public override void AllPropertychanged()
        {
            OnPropertyChanged("PGA");
            OnPropertyChanged("Datarate");
        }
    }
}
