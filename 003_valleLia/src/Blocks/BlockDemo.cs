/*
 * Device-bound block with no members of its own beyond the base constructor.
 */
namespace valleLia.Blocks
{
    public class BlockDemo : umsrBlock
    {
        public BlockDemo(umsrSystem.umsrDevice dev) : base(dev)
        {
        }
    }


}
