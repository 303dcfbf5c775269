/*
 * Exposes the lowest three bits of the owning block's Param byte as a time-base choice for
 * property editors. Setting it rewrites only those bits, raises a change notice and pushes the
 * byte back through the block's WriteParam.
 */
using System;
using System.ComponentModel;


namespace valleLia.Blocks
{
    public class Param_DIN_S0_ImpulseClass : Config.umsrBitField
    {
        umsrBlock parentblock;

        public Param_DIN_S0_ImpulseClass(umsrBlock block)
        {
            parentblock = block;
        }

        [Description("Die Geschwingigkeitsangaben beziehen sich auf die ausgewählte Zeitbasis. ")]
        [DefaultValue(Timebase_value.Timebase_s)]
        [Category("Parameter")]
        public Timebase_value Timebase
        {
            get {
                return (Timebase_value)(parentblock.Param & 7); }
            set {
                byte b = (byte)((int) value & 7);

                // Masking with 0xF8 keeps the upper five bits. For example, Param 0x2D set to min
                // (1) becomes 0x28 and then 0x29.
                parentblock.Param &= 0xF8;
                parentblock.Param |= b;
                OnPropertyChanged("Timebase");
                parentblock.WriteParam();
                }
        }


        public override void AllPropertychanged()
        {
            OnPropertyChanged("Timebase");
        }

        [System.ComponentModel.TypeConverter(typeof(valleLia.Converter.EnumDescriptionTypeConverter))]
        public enum Timebase_value
        {
            [Description("s")]
            Timebase_s = 0,

            [Description("min")]
            Timebase_min = 1,

            [Description("h")]
            Timebase_h = 2,
        }
    }
}
