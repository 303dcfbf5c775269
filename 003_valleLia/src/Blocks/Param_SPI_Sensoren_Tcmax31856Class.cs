/*
 * Exposes two fields packed into the owning block's Param byte as typed properties that raise
 * change events: the TC type in bits 0–3 and the samples-averaged selection in bits 4–6. Each
 * setter masks its value, keeps the other bits, raises a change event and then asks the block to
 * write Param.
 */
using System;
using System.ComponentModel;
using System.Dynamic;
using valleLia.Config;
using valleLia.Blocks;
using valleLia.Resources;
using valleLia.umsrSystem;
using valleLia.Converter;

namespace valleLia.Blocks
{ 
    public class Param_SPI_Sensoren_Tcmax31856Class : umsrBitField
    {
        /// <summary>
        /// Param is read and written on this block, so nothing is cached here and the getters
        /// always reflect the block's current byte.
        /// </summary>
        private umsrBlock parentblock;
        public Param_SPI_Sensoren_Tcmax31856Class(umsrBlock block) { parentblock=block; }
        #region TC_Type
        [TypeConverterAttribute(typeof(EnumDescriptionTypeConverter))]
        public enum TC_Type_value : int
        {
            [Description("B")]
            TC_Type_B = 0,
            [Description("E")]
            TC_Type_E = 1,
            [Description("J")]
            TC_Type_J = 2,
            [Description("K")]
            TC_Type_K = 3,
            [Description("N")]
            TC_Type_N = 4,
            [Description("R")]
            TC_Type_R = 5,
            [Description("S")]
            TC_Type_S = 6,
            [Description("T")]
            TC_Type_T = 7,
            [Description("V8")]
            TC_Type_V8 = 8,
            /// <summary>
            /// 12 still fits the four-bit field; nibble values without a member, such as 9, read
            /// back as unnamed enum values.
            /// </summary>
            [Description("V32")]
            TC_Type_V32 = 12,
        }

        [Description("TC Type")]
        [DefaultValue(TC_Type_value.TC_Type_K)]
        [Category("Parameter")]
        public TC_Type_value TC_Type
        {
            get
            {
                // Example: Param 0x23 reads as 3, TC_Type_K.
                return (TC_Type_value)(parentblock.Param & (byte)0x0f);
            }
            set 
            {
                byte val = (byte)((int)value & (byte)0x0f);
                // Clearing with 0xf0 keeps the averaging bits; with Param 0x23, setting J gives
                // 0x20 | 0x02 = 0x22.
                parentblock.Param = (byte)(parentblock.Param & 0xf0); 
                parentblock.Param |= val;
                this.OnPropertyChanged("TC_Type");
                parentblock.WriteParam();
            }
        }
        #endregion TC_Type

        #region AVGAVGSEL
        [TypeConverterAttribute(typeof(EnumDescriptionTypeConverter))]
        public enum AVGSEL_value : int
        {
            [Description("sample1")]
            AVGSEL_sample1 = 0,
            [Description("sample2")]
            AVGSEL_sample2 = 1,
            [Description("sample4")]
            AVGSEL_sample4 = 2,
            [Description("sample8")]
            AVGSEL_sample8 = 3,
            [Description("sample16")]
            AVGSEL_sample16 = 4,
        }

        [Description("samples averaged")]
        [DefaultValue(AVGSEL_value.AVGSEL_sample1)]
        [Category("Parameter")]
        public AVGSEL_value AVGSEL
        {
            get
            {
                // Example: Param 0x23 gives 0x20 >> 4 = 2, AVGSEL_sample4.
                return (AVGSEL_value)((parentblock.Param & (byte)0x70) >> 4);
            }
            set 
            {
                byte val = (byte)(((int)value << 4) & (byte)0x70);
                // Mask 0x8f keeps bit 7 and the type nibble; values up to 7 fit the three-bit
                // field.
                parentblock.Param = (byte)(parentblock.Param & 0x8f); 
                parentblock.Param |= val;
                this.OnPropertyChanged("AVGSEL");
                parentblock.WriteParam();
            }
        }
        #endregion AVGAVGSEL
        // text for all-propertie-notify
        public override void AllPropertychanged() 
        {
            // Raises events for both packed fields, as SetDefaults needs after assigning Param
            // directly on the block instead of through these setters.
            OnPropertyChanged("TC_Type");
            OnPropertyChanged("AVGSEL");
        }
    }
}
