/*
 * Exposes the low three bits of a parent block's Param byte as a selectable operating mode.
 * Reading masks out those bits, and writing replaces only them, raises a change notification, then
 * calls the block's WriteParam.
 */
using System.ComponentModel;
using valleLia.Config;
using valleLia.Converter;

namespace valleLia.Blocks
{
    public class Param_Digital_Out_Steppercl_MotorClass: umsrBitField
    {
        [TypeConverter(typeof(EnumDescriptionTypeConverter))]
        public enum Mode_value
        {
            [Description("Standard")]
            Mode_Standard =0,
            [Description("AutoRef")]
            Mode_AutoRef = 1,
            [Description("Motion")]
            Mode_Motion = 2
        }

        private umsrBlock parentblock;

        public Param_Digital_Out_Steppercl_MotorClass(umsrBlock block)
        {
            parentblock = block;
        }

        [Description("Bitet verschiedene Betriebsmodis an")]
        [DefaultValue(Mode_value.Mode_Standard)]
        [Category("Parameter")]
        public Mode_value Mode
        {
            get
            {                
                return (Mode_value)(parentblock.Param & 0b00000111);                
            }
            set
            {
                byte v=(byte)(((byte)value) & 0x07);
                // Clears bits 0–2 and keeps the upper bits, so only the mode changes. For example,
                // Param 0b10101101 set to Motion (2) becomes 0b10101010.
                parentblock.Param &= 0xf8;
                parentblock.Param|=v;
                OnPropertyChanged("Mode");  
                parentblock.WriteParam();
            }
        }

        public override void  AllPropertychanged()
        {
            OnPropertyChanged("Mode");
        }
    }
}
