/*
 * Presents one parameter byte of the parent block as three typed, editable properties that split
 * it into bit fields: bits 0-2 for Outval, bits 3-5 for Valsel and bits 6-7 for Maskmode. Each
 * setter clears only its own bits, ORs in the new value, raises the change notice and then calls
 * WriteParam on the block. AllPropertychanged raises notices for all three fields without writing
 * anything.
 */
using System;
using System.ComponentModel;
using valleLia.Converter;

namespace valleLia.Blocks
{
    public class Param_Analogwertverarbeitung_Sensor_ArrayClass : Config.umsrBitField
    {
        /// <summary>
        /// Holds no copy of the byte; every getter and setter reads and writes parentblock.Param
        /// directly.
        /// </summary>
        private umsrBlock parentblock;

        [TypeConverter(typeof(EnumDescriptionTypeConverter))]
        public enum Outval_value
        {
            [Description("SenVal")]
            Outval_SenVal = 0,
            [Description("SenVal t1")]
            Outval_SenVal_t1 = 1,
            [Description("SenVal t2")]
            Outval_SenVal_t2 = 2,
            [Description("SenVal t3")]
            Outval_SenVal_t3 = 3,
            [Description("SenVal t4")]
            Outval_SenVal_t4 = 4,
            [Description("SenVal t5")]
            Outval_SenVal_t5 = 5,
            [Description("SenVal t6")]
            Outval_SenVal_t6 = 6,
            [Description("SenVal t7")]
            Outval_SenVal_t7 = 7,
        }
        [TypeConverter(typeof(EnumDescriptionTypeConverter))]
        public enum Maskmode_value
        {
            [Description("all value")]
            Maskmode_all_value = 0,
            [Description("mid value")]
            Maskmode_mid_value = 1,
            [Description("default value")]
            Maskmode_default_value = 2,
            [Description("unuse1")]
            Maskmode_unuse1 = 3,
        }

        public Param_Analogwertverarbeitung_Sensor_ArrayClass(umsrBlock block)
        {
            parentblock = block;
        }

        [Description("Bestimmt welche Werte an den Ausgängen liegen sollen")]
        [DefaultValue(Outval_value.Outval_SenVal)]
        [Category("Parameter")]
        public Outval_value Outval
        {
            get
            {
                // Takes the low three bits, so Param 0x2B (0010 1011) gives 3, Outval_SenVal_t3.
                return (Outval_value)(parentblock.Param & 0x07);
            }
            set
            {
                byte tmp = (byte)((byte)value & 0x07);
                // 0xF8 clears bits 0-2 only, so Valsel and Maskmode keep their bits.
                parentblock.Param &= 0xF8;
                parentblock.Param |= tmp;

                OnPropertyChanged("Outval");
                // Listeners are notified before the block is asked to write the byte.
                this.parentblock.WriteParam();
            }
        }

        [Description("Wieviel historische Werte sollen in die Statistik mit aufgenommen werden. 0: Es werden nur die aktuellen Werte verwendtet.")]
        [DefaultValue(typeof(UInt32), "0")]
        [Category("Parameter")]
        public UInt32 Valsel
        {
            get
            {
                // Bits 3-5 give a range of 0 to 7; for Param 0x2B, 0x2B & 0x38 is 0x28, shifted
                // right by 3 gives 5.
                return ((uint)(parentblock.Param & 0x38) >> 3);
            }
            set
            {
                // Values above 7 are cut to their low three bits: 9 << 3 is 0x48, masked to 0x08,
                // so 1 is stored.
                UInt32 tmp = ((value << 3) & 0x38);

                parentblock.Param &= 0xC7;
                parentblock.Param |= (byte)(tmp);
                
                OnPropertyChanged("Valsel");
                this.parentblock.WriteParam();
   
            }
        }

        [Description("Unterschiedliche Modi für die AutoMask-Funktion")]
        [DefaultValue(Maskmode_value.Maskmode_all_value)]
        [Category("Parameter")]
        public Maskmode_value Maskmode
        {
            get
            {
                // For Param 0x2B the top two bits are 0, giving Maskmode_all_value.
                byte x = (byte)((parentblock.Param & 0xC0) >> 6);
                return (Maskmode_value)(x);
            }
            set
            {
                // Shifts the two-bit mode into bits 6-7; the 0x3F mask then clears only those
                // bits.
                byte tmp = (byte)(((byte)value<<6) & 0xC0);
                parentblock.Param &= 0x3F;
                parentblock.Param |= tmp;

                OnPropertyChanged("Maskmode");
                this.parentblock.WriteParam();
            }
        }

        /// <summary>
        /// All three properties share one byte, so this raises every name at once and does not call
        /// WriteParam.
        /// </summary>
        public override void AllPropertychanged()
        {
            OnPropertyChanged("Outval");
            OnPropertyChanged("Valsel");
            OnPropertyChanged("Maskmode");
        }

    }
}
