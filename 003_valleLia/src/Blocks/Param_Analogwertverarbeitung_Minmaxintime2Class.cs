/*
 * Exposes bits 0–1 of the parent block's Param byte as an enum property for a property grid; the
 * setter rewrites only those bits and then calls the block's WriteParam.
 */
using System.ComponentModel;
using valleLia.Config;
using valleLia.Converter;

namespace valleLia.Blocks
{
    public class Param_Analogwertverarbeitung_Minmaxintime2Class : umsrBitField
    {
        [TypeConverter(typeof(EnumDescriptionTypeConverter))]
        public enum UseValue_value
        {
            [Description("minimum")]
            UseValue_minimum = 0,
            [Description("maximum")]
            UseValue_maximum = 1,
            [Description("mean value")]
            UseValue_mean_value = 2,
        }

        private umsrBlock parentblock;

        public Param_Analogwertverarbeitung_Minmaxintime2Class(umsrBlock block)
        {
            this.parentblock = block;
        }

        [Description("Bestimmt welcher Wert zusätzlich überwacht werden soll")]
        [Category("Parameter")]
        [DefaultValue(UseValue_value.UseValue_mean_value)]
        public UseValue_value UseValue
        {
            get
            {
                // Masks the two low bits; e.g. Param 0x0E gives 2, which is mean value.
                return (UseValue_value)((parentblock.Param >> 0) & 0x3);
            }
            set
            {
                byte tmp = (byte)(((byte)value << 0) & 0x3);
                // Clears bits 0–1 so the other six bits are kept; e.g. 0x0E becomes 0x0C, and OR
                // with maximum (1) gives 0x0D.
                parentblock.Param = (byte)(parentblock.Param & (~(0x3 << 0)));
                parentblock.Param = (byte)(parentblock.Param | tmp);

                OnPropertyChanged("UseValue");
                parentblock.WriteParam();
            }
        }


        /// <summary>
        /// Re-raises the notification for this class's one property, so bindings read it again from
        /// Param.
        /// </summary>
        public override void AllPropertychanged()
        {
            OnPropertyChanged("UseValue");
        }

    }
}
