/*
 * Wires the block's inputs into arrays and moves input values between callers, the local state and
 * the device. InitConnektionLists must run before the arrays are used; SetDefaults calls it. The
 * GetInConValue and SetInConValue overloads share one valsel map that matches each input's
 * InIndex. Values 0 to 8 are bits 0 to 8 of DigiStateIn (Enable, Com1 to Com8), 9 is can_id_var
 * and 10 is interval_ms_var. Bit writes change only DigiStateIn locally, and WriteInValaue with
 * the same valsel then pushes the value to the device record at Id * 200 + offset.
 */
using System;
using System.Collections.Generic;
using valleLia.Resources;
using valleLia.umsrSystem;
using valleLia.Tools;
using System.Text;
using System.Linq;

namespace valleLia.Blocks
{
    public partial class umsrBlock_Logggen_Und_Kommunikation__Canbus_Send_Command : umsrBlock
    {
        /// <summary>
        /// Builds new lists on every call, so calling it again replaces all three arrays and resets
        /// every input's wiring.
        /// </summary>
        public void InitConnektionLists()
        {
            List<umsrBlockConnection> ConnectionInList = new List<umsrBlockConnection>();
            List<umsrBlockConnection> ConnectionOutList = new List<umsrBlockConnection>();
            List<umsrInternVarDesc> InternVariabeList = new List<umsrInternVarDesc>();
            // Every input gets BlockId 0xff and ValSel 0 here. InitBlockDetails later overwrites
            // both bytes from the stored record.
            Enable_Connection.BlockId = 0xff;
            Enable_Connection.ValSel = 0;
            ConnectionInList.Add(Enable_Connection);
            Com1_Connection.BlockId = 0xff;
            Com1_Connection.ValSel = 0;
            ConnectionInList.Add(Com1_Connection);
            Com2_Connection.BlockId = 0xff;
            Com2_Connection.ValSel = 0;
            ConnectionInList.Add(Com2_Connection);
            Com3_Connection.BlockId = 0xff;
            Com3_Connection.ValSel = 0;
            ConnectionInList.Add(Com3_Connection);
            Com4_Connection.BlockId = 0xff;
            Com4_Connection.ValSel = 0;
            ConnectionInList.Add(Com4_Connection);
            Com5_Connection.BlockId = 0xff;
            Com5_Connection.ValSel = 0;
            ConnectionInList.Add(Com5_Connection);
            Com6_Connection.BlockId = 0xff;
            Com6_Connection.ValSel = 0;
            ConnectionInList.Add(Com6_Connection);
            Com7_Connection.BlockId = 0xff;
            Com7_Connection.ValSel = 0;
            ConnectionInList.Add(Com7_Connection);
            Com8_Connection.BlockId = 0xff;
            Com8_Connection.ValSel = 0;
            ConnectionInList.Add(Com8_Connection);
            CAN_ID_Connection.BlockId = 0xff;
            CAN_ID_Connection.ValSel = 0;
            ConnectionInList.Add(CAN_ID_Connection);
            Interval_Ms_Connection.BlockId = 0xff;
            Interval_Ms_Connection.ValSel = 0;
            ConnectionInList.Add(Interval_Ms_Connection);

            // Outputs are only collected; their connection objects are not reset.
            ConnectionOutList.Add(Send_Error_OutConnection);
            ConnectionOutList.Add(NotSend_Error_Connection);
            ConnectionOutList.Add(Counter_OutConnection);

            InternVariabeList.Add(Com1_Name_InternVarDesc);
            InternVariabeList.Add(Com2_Name_InternVarDesc);
            InternVariabeList.Add(Com3_Name_InternVarDesc);
            InternVariabeList.Add(Com4_Name_InternVarDesc);
            InternVariabeList.Add(Com5_Name_InternVarDesc);
            InternVariabeList.Add(Com6_Name_InternVarDesc);
            InternVariabeList.Add(Com7_Name_InternVarDesc);
            InternVariabeList.Add(Com8_Name_InternVarDesc);

            // With the lists above, the counts are 1 numeric output (counter), 2 numeric inputs
            // (CAN ID, interval), 2 digital outputs (send error and its inverse) and 9 digital
            // inputs.
            NumericOutConnectionCount = ConnectionOutList.Where(b => b.DataType != BlockConnectionDataTyp.dig_type).Count();
            NumericInConnectionCout = ConnectionInList.Where(b => b.DataType != BlockConnectionDataTyp.dig_type).Count();
            DigitalOutConnectionCount = ConnectionOutList.Where(b => b.DataType == BlockConnectionDataTyp.dig_type).Count();
            DigitalInConnectionCount = ConnectionInList.Where(b => b.DataType == BlockConnectionDataTyp.dig_type).Count();

            // parentblock is set for connections only; the name descriptors get none.
            foreach (umsrBlockConnection bcon in ConnectionInList)
            {
                bcon.parentblock = this;
            }
            foreach (umsrBlockConnection bcon in ConnectionOutList)
            {
                bcon.parentblock = this;
            }
            // The arrays are snapshots of the lists, and later additions to the local lists would
            // not reach them.
            InConnectionList = ConnectionInList.ToArray();
            OutConnectionList = ConnectionOutList.ToArray();
            InternVariableList = InternVariabeList.ToArray();
        }

        /// <summary>
        /// Numeric inputs answer true when nonzero, so can_id_var 0x123 gives true and 0 gives
        /// false. An unknown valsel returns false and leaves val as it was.
        /// </summary>
        public override bool GetInConValue(int valsel, ref bool val)
        {
            switch (valsel)
            {
                case 0x0000:
                    val = (DigiStateIn & 0x0001) != 0;
                    return true;
                case 0x0001:
                    val = (DigiStateIn & 0x0002) != 0;
                    return true;
                case 0x0002:
                    val = (DigiStateIn & 0x0004) != 0;
                    return true;
                case 0x0003:
                    val = (DigiStateIn & 0x0008) != 0;
                    return true;
                case 0x0004:
                    val = (DigiStateIn & 0x0010) != 0;
                    return true;
                case 0x0005:
                    val = (DigiStateIn & 0x0020) != 0;
                    return true;
                case 0x0006:
                    val = (DigiStateIn & 0x0040) != 0;
                    return true;
                case 0x0007:
                    val = (DigiStateIn & 0x0080) != 0;
                    return true;
                case 0x0008:
                    val = (DigiStateIn & 0x0100) != 0;
                    return true;
                case 0x0009:
                    val = (can_id_var != 0);
                    return true;
                case 0x000a:
                    val = (interval_ms_var != 0);
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Bits give 1 or 0, and numeric inputs give their int unchanged.
        /// </summary>
        public override bool GetInConValue(int valsel, ref int val)
        {
            switch (valsel)
            {
                case 0x0000:
                    val = ((DigiStateIn & 0x0001) != 0) ? 1 : 0;
                    return true;
                case 0x0001:
                    val = ((DigiStateIn & 0x0002) != 0) ? 1 : 0;
                    return true;
                case 0x0002:
                    val = ((DigiStateIn & 0x0004) != 0) ? 1 : 0;
                    return true;
                case 0x0003:
                    val = ((DigiStateIn & 0x0008) != 0) ? 1 : 0;
                    return true;
                case 0x0004:
                    val = ((DigiStateIn & 0x0010) != 0) ? 1 : 0;
                    return true;
                case 0x0005:
                    val = ((DigiStateIn & 0x0020) != 0) ? 1 : 0;
                    return true;
                case 0x0006:
                    val = ((DigiStateIn & 0x0040) != 0) ? 1 : 0;
                    return true;
                case 0x0007:
                    val = ((DigiStateIn & 0x0080) != 0) ? 1 : 0;
                    return true;
                case 0x0008:
                    val = ((DigiStateIn & 0x0100) != 0) ? 1 : 0;
                    return true;
                case 0x0009:
                    val = (can_id_var);
                    return true;
                case 0x000a:
                    val = (interval_ms_var);
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Same map as the int overload; the ints are converted to float.
        /// </summary>
        public override bool GetInConValue(int valsel, ref float val)
        {
            switch (valsel)
            {
                case 0x0000:
                    val = ((DigiStateIn & 0x0001) != 0) ? 1 : 0;
                    return true;
                case 0x0001:
                    val = ((DigiStateIn & 0x0002) != 0) ? 1 : 0;
                    return true;
                case 0x0002:
                    val = ((DigiStateIn & 0x0004) != 0) ? 1 : 0;
                    return true;
                case 0x0003:
                    val = ((DigiStateIn & 0x0008) != 0) ? 1 : 0;
                    return true;
                case 0x0004:
                    val = ((DigiStateIn & 0x0010) != 0) ? 1 : 0;
                    return true;
                case 0x0005:
                    val = ((DigiStateIn & 0x0020) != 0) ? 1 : 0;
                    return true;
                case 0x0006:
                    val = ((DigiStateIn & 0x0040) != 0) ? 1 : 0;
                    return true;
                case 0x0007:
                    val = ((DigiStateIn & 0x0080) != 0) ? 1 : 0;
                    return true;
                case 0x0008:
                    val = ((DigiStateIn & 0x0100) != 0) ? 1 : 0;
                    return true;
                case 0x0009:
                    val = (can_id_var);
                    return true;
                case 0x000a:
                    val = (interval_ms_var);
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Unlike the ref overloads, this one has no success flag, so an unknown valsel returns 0,
        /// the same as a clear bit.
        /// </summary>
        public override double GetInConValue(int valsel)
        {

            switch (valsel)
            {
                case 0x0000:
                    return ((DigiStateIn & 0x0001) != 0) ? 1 : 0;
                case 0x0001:
                    return ((DigiStateIn & 0x0002) != 0) ? 1 : 0;
                case 0x0002:
                    return ((DigiStateIn & 0x0004) != 0) ? 1 : 0;
                case 0x0003:
                    return ((DigiStateIn & 0x0008) != 0) ? 1 : 0;
                case 0x0004:
                    return ((DigiStateIn & 0x0010) != 0) ? 1 : 0;
                case 0x0005:
                    return ((DigiStateIn & 0x0020) != 0) ? 1 : 0;
                case 0x0006:
                    return ((DigiStateIn & 0x0040) != 0) ? 1 : 0;
                case 0x0007:
                    return ((DigiStateIn & 0x0080) != 0) ? 1 : 0;
                case 0x0008:
                    return ((DigiStateIn & 0x0100) != 0) ? 1 : 0;
                case 0x0009:
                    return (can_id_var);
                case 0x000a:
                    return (interval_ms_var);
            }
            return 0;
        }


        /// <summary>
        /// A bit is set with OR or cleared with AND of the inverted mask, and only in DigiStateIn.
        /// A bool sent to a numeric input becomes 1 or 0 through the property setter, which also
        /// writes to the device when the value changes.
        /// </summary>
        public override void SetInConValue(int valsel, bool val)
        {
            switch (valsel)
            {
                case 0x0000:
                    if (val) DigiStateIn |= 0x0001;
                    else DigiStateIn &= 0xfffe;
                    break;
                case 0x0001:
                    if (val) DigiStateIn |= 0x0002;
                    else DigiStateIn &= 0xfffd;
                    break;
                case 0x0002:
                    if (val) DigiStateIn |= 0x0004;
                    else DigiStateIn &= 0xfffb;
                    break;
                case 0x0003:
                    if (val) DigiStateIn |= 0x0008;
                    else DigiStateIn &= 0xfff7;
                    break;
                case 0x0004:
                    if (val) DigiStateIn |= 0x0010;
                    else DigiStateIn &= 0xffef;
                    break;
                case 0x0005:
                    if (val) DigiStateIn |= 0x0020;
                    else DigiStateIn &= 0xffdf;
                    break;
                case 0x0006:
                    if (val) DigiStateIn |= 0x0040;
                    else DigiStateIn &= 0xffbf;
                    break;
                case 0x0007:
                    if (val) DigiStateIn |= 0x0080;
                    else DigiStateIn &= 0xff7f;
                    break;
                case 0x0008:
                    if (val) DigiStateIn |= 0x0100;
                    else DigiStateIn &= 0xfeff;
                    break;
                case 0x0009:
                    can_id_var = (val ? 1 : 0);
                    break;
                case 0x000a:
                    interval_ms_var = (val ? 1 : 0);
                    break;
            }
        }

        /// <summary>
        /// Any nonzero int sets the bit, so 5 for valsel 0 sets bit 0.
        /// </summary>
        public override void SetInConValue(int valsel, int val)
        {
            switch (valsel)
            {
                case 0x0000:
                    if (val != 0) DigiStateIn |= 0x0001;
                    else DigiStateIn &= 0xfffe;
                    break;
                case 0x0001:
                    if (val != 0) DigiStateIn |= 0x0002;
                    else DigiStateIn &= 0xfffd;
                    break;
                case 0x0002:
                    if (val != 0) DigiStateIn |= 0x0004;
                    else DigiStateIn &= 0xfffb;
                    break;
                case 0x0003:
                    if (val != 0) DigiStateIn |= 0x0008;
                    else DigiStateIn &= 0xfff7;
                    break;
                case 0x0004:
                    if (val != 0) DigiStateIn |= 0x0010;
                    else DigiStateIn &= 0xffef;
                    break;
                case 0x0005:
                    if (val != 0) DigiStateIn |= 0x0020;
                    else DigiStateIn &= 0xffdf;
                    break;
                case 0x0006:
                    if (val != 0) DigiStateIn |= 0x0040;
                    else DigiStateIn &= 0xffbf;
                    break;
                case 0x0007:
                    if (val != 0) DigiStateIn |= 0x0080;
                    else DigiStateIn &= 0xff7f;
                    break;
                case 0x0008:
                    if (val != 0) DigiStateIn |= 0x0100;
                    else DigiStateIn &= 0xfeff;
                    break;
                // Numeric inputs go through their property setters, so a changed value reaches the
                // device here already.
                case 0x0009:
                    can_id_var = (val);
                    break;
                case 0x000a:
                    interval_ms_var = (val);
                    break;
            }
        }

        /// <summary>
        /// The float is compared with 0, so 0.1 sets a bit. For numeric inputs, the (int) cast
        /// truncates toward zero, so 2.9 becomes 2 and -2.9 becomes -2.
        /// </summary>
        public override void SetInConValue(int valsel, float val)
        {
            switch (valsel)
            {
                case 0x0000:
                    if (val != 0) DigiStateIn |= 0x0001;
                    else DigiStateIn &= 0xfffe;
                    break;
                case 0x0001:
                    if (val != 0) DigiStateIn |= 0x0002;
                    else DigiStateIn &= 0xfffd;
                    break;
                case 0x0002:
                    if (val != 0) DigiStateIn |= 0x0004;
                    else DigiStateIn &= 0xfffb;
                    break;
                case 0x0003:
                    if (val != 0) DigiStateIn |= 0x0008;
                    else DigiStateIn &= 0xfff7;
                    break;
                case 0x0004:
                    if (val != 0) DigiStateIn |= 0x0010;
                    else DigiStateIn &= 0xffef;
                    break;
                case 0x0005:
                    if (val != 0) DigiStateIn |= 0x0020;
                    else DigiStateIn &= 0xffdf;
                    break;
                case 0x0006:
                    if (val != 0) DigiStateIn |= 0x0040;
                    else DigiStateIn &= 0xffbf;
                    break;
                case 0x0007:
                    if (val != 0) DigiStateIn |= 0x0080;
                    else DigiStateIn &= 0xff7f;
                    break;
                case 0x0008:
                    if (val != 0) DigiStateIn |= 0x0100;
                    else DigiStateIn &= 0xfeff;
                    break;
                case 0x0009:
                    can_id_var = ((int)val);
                    break;
                case 0x000a:
                    interval_ms_var = ((int)val);
                    break;
            }
        }

        /// <summary>
        /// Pushes the current value of one input to the device. It waits up to 1000 ms for
        /// DataUpdateLock and returns without writing if it cannot get the lock. The finally block
        /// is reached only after a successful TryEnter, so Exit always matches an acquired lock.
        /// </summary>
        public override void WriteInValaue(int valsel)
        {
            if (!System.Threading.Monitor.TryEnter(DataUpdateLock, 1000)) return;
            try
            {
                byte[] buffer = null;
                int iaddrOffset = 0;
                switch (valsel)
                {
                    // Each of the nine bit inputs sends the whole DigiStateIn word to
                    // DigiStateInAddrOffset, so one write carries every bit at once.
                    case 0x0000:
                        {
                            buffer = BitConverter.GetBytes(DigiStateIn);
                            iaddrOffset = DigiStateInAddrOffset;
                        };
                        break;
                    case 0x0001:
                        {
                            buffer = BitConverter.GetBytes(DigiStateIn);
                            iaddrOffset = DigiStateInAddrOffset;
                        };
                        break;
                    case 0x0002:
                        {
                            buffer = BitConverter.GetBytes(DigiStateIn);
                            iaddrOffset = DigiStateInAddrOffset;
                        };
                        break;
                    case 0x0003:
                        {
                            buffer = BitConverter.GetBytes(DigiStateIn);
                            iaddrOffset = DigiStateInAddrOffset;
                        };
                        break;
                    case 0x0004:
                        {
                            buffer = BitConverter.GetBytes(DigiStateIn);
                            iaddrOffset = DigiStateInAddrOffset;
                        };
                        break;
                    case 0x0005:
                        {
                            buffer = BitConverter.GetBytes(DigiStateIn);
                            iaddrOffset = DigiStateInAddrOffset;
                        };
                        break;
                    case 0x0006:
                        {
                            buffer = BitConverter.GetBytes(DigiStateIn);
                            iaddrOffset = DigiStateInAddrOffset;
                        };
                        break;
                    case 0x0007:
                        {
                            buffer = BitConverter.GetBytes(DigiStateIn);
                            iaddrOffset = DigiStateInAddrOffset;
                        };
                        break;
                    case 0x0008:
                        {
                            buffer = BitConverter.GetBytes(DigiStateIn);
                            iaddrOffset = DigiStateInAddrOffset;
                        };
                        break;
                    case 0x0009:
                        {
                            // The offsets come from the public memaddr fields, which are 68 and 72
                            // by default.
                            buffer = BitConverter.GetBytes((System.Int32)can_id_var);
                            iaddrOffset = can_id_var_memaddr;
                        };
                        break;
                    case 0x000a:
                        {
                            buffer = BitConverter.GetBytes((System.UInt32)interval_ms_var);
                            iaddrOffset = interval_ms_var_memaddr;
                        };
                        break;
                }
                // An unknown valsel leaves buffer null, and nothing is sent. For example, with Id
                // 2 and valsel 9, four bytes go to 2 * 200 + 68 = 468.
                if (buffer != null)
                    Device.commands.umsr_BlockSetBlockConfig((uint)(Id * 200 + (uint)iaddrOffset), (uint)buffer.Length, buffer);
            }
            finally
            {
                System.Threading.Monitor.Exit(DataUpdateLock);
            }

        }
    }
}
