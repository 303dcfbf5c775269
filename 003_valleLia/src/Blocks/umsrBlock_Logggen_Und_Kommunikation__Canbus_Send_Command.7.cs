using valleLia.Resources;
using valleLia.umsrSystem;
using valleLia.Tools;

namespace valleLia.Blocks
{
    public partial class umsrBlock_Logggen_Und_Kommunikation__Canbus_Send_Command : umsrBlock
    {

    }
}
