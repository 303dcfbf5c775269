/*
 * Maps the low two bits of a parent block's Param byte to a two-valued output mode and exposes it
 * as an editable property. The setter rewrites only those bits and then calls WriteParam on the
 * parent.
 */
namespace valleLia.Blocks
{
    public class Param_I2C_Sensoren_DAC_10V_GP8403Class : Config.umsrBitField
    {
        private umsrBlock parentblock;

        public Param_I2C_Sensoren_DAC_10V_GP8403Class(umsrBlock block)
        {
            parentblock = block;
        }

        /// <summary>
        /// The getter returns Param bits 0..1, so both bits set reads back as 3, which has no named
        /// member. The setter keeps bits 2..7 and raises the change before it calls WriteParam.
        /// </summary>
        [System.ComponentModel.Description("Ausgabe 0 .. 25 mA oder 4 .. 20 mA")]
        [System.ComponentModel.DefaultValue(Modus_value.Modus_5V)]
        [System.ComponentModel.Category("Parameter")]
        public Modus_value Modus { get { return (Modus_value)((parentblock.Param >> 0) & 0b00000011); } set { byte val = (byte)(value & (Modus_value)0b00000011); parentblock.Param = (byte)(parentblock.Param & ~0b00000011); parentblock.Param = (byte)(parentblock.Param | val); OnPropertyChanged("Modus"); parentblock.WriteParam(); } }
        [System.ComponentModel.TypeConverter(typeof(Converter.EnumDescriptionTypeConverter))]
        public enum Modus_value
        { 
            [System.ComponentModel.Description("5V")]
            Modus_5V = 0,
            [System.ComponentModel.Description("10V")]
            Modus_10V = 1,
        }

        public override void AllPropertychanged()
        {
            OnPropertyChanged("Modus");
        }
    }
}
