/*
 * Gives the CCS811 block a parameter bit field that keeps a reference to its block but maps no
 * Param bits.
 */
using valleLia.Converter;

namespace valleLia.Blocks
{
    public class Param_I2C_Sensoren_CCS811Class : Config.umsrBitField
    {
        private umsrBlock parentblock;

        public Param_I2C_Sensoren_CCS811Class(umsrBlock block)
        {
            parentblock = block;
        }

        public override void AllPropertychanged()
        {
        }

    }
}
