/*
 * Answers reads of the block's outputs and reports the data type for each valsel. The output
 * valsels are 0xc8 (200) for Status, 0 for the send-error bit (bit 0 of DigiStateOut), 0x10 for
 * its inverse and 0x22 (34) for counter_var. The last three match the ConIDs of the output
 * connections. An unknown valsel returns false, or BlockConnectionDataTyp.No for the type queries.
 */
using valleLia.Resources;
using valleLia.umsrSystem;
using valleLia.Tools;

namespace valleLia.Blocks
{
    public partial class umsrBlock_Logggen_Und_Kommunikation__Canbus_Send_Command : umsrBlock
    {
        public override bool GetConValue(int valsel, ref bool val)
        {
            switch (valsel)
            {
                case 0x00c8:
                    // Status is reachable by valsel 200 although no output connection carries that
                    // ConID.
                    val = (Status != 0);
                    return true;
                case 0x0000:
                    val = ((DigiStateOut & 0x0001) != 0);
                    return true;
                case 0x0010:
                    // The inverse is computed from bit 0 and has no bit of its own, so a clear bit
                    // 0 gives true.
                    val = ((DigiStateOut & 0x0001) == 0);
                    return true;
                case 0x0022:
                    val = (counter_var != 0);
                    return true;
            }
            return false;
        }

        public override bool GetConValue(int valsel, ref int val)
        {
            switch (valsel)
            {
                case 0x00c8:
                    val = (Status);
                    return true;
                case 0x0000:
                    val = ((DigiStateOut & 0x0001) != 0) ? 1 : 0;
                    return true;
                case 0x0010:
                    val = ((DigiStateOut & 0x0001) == 0) ? 1 : 0;
                    return true;
                case 0x0022:
                    val = (counter_var);
                    return true;
            }
            return false;
        }

        public override bool GetConValue(int valsel, ref float val)
        {
            switch (valsel)
            {
                case 0x00c8:
                    val = (Status);
                    return true;
                case 0x0000:
                    val = ((DigiStateOut & 0x0001) != 0) ? 1 : 0;
                    return true;
                case 0x0010:
                    // Written the other way round from the int overload but with the same result:
                    // a set bit 0 gives 0.
                    val = ((DigiStateOut & 0x0001) != 0) ? 0 : 1;
                    return true;
                case 0x0022:
                    val = (counter_var);
                    return true;
            }
            return false;
        }

        public override BlockConnectionDataTyp GetOutConnectionDataTyp(int valsel)
        {
            switch (valsel)
            {
                case 0x00c8:
                    return BlockConnectionDataTyp.int_type;
                case 0x0000:
                    return BlockConnectionDataTyp.dig_type;
                case 0x0010:
                    return BlockConnectionDataTyp.dig_type;
                case 0x0022:
                    return BlockConnectionDataTyp.int_type;
            }
            return BlockConnectionDataTyp.No;
        }



        /// <summary>
        /// Uses the same valsel map as GetInConValue: 0 to 8 are digital, and 9 and 10 are int.
        /// </summary>
        public override BlockConnectionDataTyp GetInConnectionDataTyp(int valsel)
        {
            switch (valsel)
            {
                case 0x0000:
                    return BlockConnectionDataTyp.dig_type;
                case 0x0001:
                    return BlockConnectionDataTyp.dig_type;
                case 0x0002:
                    return BlockConnectionDataTyp.dig_type;
                case 0x0003:
                    return BlockConnectionDataTyp.dig_type;
                case 0x0004:
                    return BlockConnectionDataTyp.dig_type;
                case 0x0005:
                    return BlockConnectionDataTyp.dig_type;
                case 0x0006:
                    return BlockConnectionDataTyp.dig_type;
                case 0x0007:
                    return BlockConnectionDataTyp.dig_type;
                case 0x0008:
                    return BlockConnectionDataTyp.dig_type;
                case 0x0009:
                    return BlockConnectionDataTyp.int_type;
                case 0x000a:
                    return BlockConnectionDataTyp.int_type;
            }
            return BlockConnectionDataTyp.No;
        }

    }
}
