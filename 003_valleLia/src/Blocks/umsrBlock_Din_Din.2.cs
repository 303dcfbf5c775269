/*
 * Declares an empty class whose only member is a parameterless constructor.
 */
using valleLia.umsrSystem;

namespace valleLia.Blocks
{
    public class umsrBlock_Din_Din
    {
        public umsrBlock_Din_Din()
        {
        }
    }
}
