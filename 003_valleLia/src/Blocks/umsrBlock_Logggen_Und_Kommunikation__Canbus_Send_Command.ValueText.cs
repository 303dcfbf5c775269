using valleLia.Resources;
using valleLia.umsrSystem;
using valleLia.Tools;

namespace valleLia.Blocks
{
    public partial class umsrBlock_Logggen_Und_Kommunikation__Canbus_Send_Command : umsrBlock
    {
        /// <summary>
        /// Shows counter_var followed by MetaInfo.Unit, which SetDefaults leaves empty, so 42 sends
        /// show as "42".
        /// </summary>
        public override string GetBlockValueText()
        {
            return counter_var.ToString() + MetaInfo.Unit;
        }
    }
}
