/*
 * Models a four-input logical AND block on a device, with inputs A to D held as bits 0 to 3 of
 * DigiStateIn, the result read from bit 0 of DigiStateOut, and an extra integer bin_var kept in
 * step with the device. Connection objects describe the inputs and the outputs out, !out and bin,
 * and a valsel number picks one of them in every getter and setter: 0 to 3 for inputs, 0x00, 0x10
 * and 0x20 for outputs. Each constructor sets defaults, builds the connection lists and then
 * applies the ext code. InitBlockDetails and GetBlockDetails read and write the same 12-byte
 * detail layout, BlockDataDetailsUpdate refreshes bin_var from device data, and input changes are
 * sent to the device under DataUpdateLock.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;

namespace valleLia.Blocks
{
    public class umsrBlock_Digitale_Grundfunktionen_AND : umsrBlock
    {
        public umsrBlock_Digitale_Grundfunktionen_AND(umsrSystem.umsrDevice dev) : base(dev)
        {
            SetDefaults();
        }
        /// <summary>
        /// Sets Id before SetDefaults, then stores the ext code in MetaInfo and runs InitByExtCode
        /// again, so the ext code replaces what the default pass set up.
        /// </summary>
        public umsrBlock_Digitale_Grundfunktionen_AND(umsrSystem.umsrDevice dev, byte id, int ExtCode = 0) : base(dev)
        {
            Id = id;
            SetDefaults();

            MetaInfo.ExtCode = ExtCode;
            InitByExtCode();


        }
        /// <summary>
        /// The raw bytes go to BlockInit only after SetDefaults, so whatever BlockInit sets
        /// replaces the defaults; InitByExtCode runs last so it sees the loaded state.
        /// </summary>
        public umsrBlock_Digitale_Grundfunktionen_AND(umsrSystem.umsrDevice dev, byte id, byte[] ba) : base(dev)
        {
            Id = id;
            SetDefaults();
            BlockInit(id, ba);
            InitByExtCode();
        }
        /// <summary>
        /// Backing field for bin_var; the byte-reading methods write it directly, which skips the
        /// device write done by the property setter.
        /// </summary>
        int _bin_var;


        /// <summary>
        /// InIndex matches the valsel and the DigiStateIn bit of this input; B, C and D follow with
        /// 1, 2 and 3.
        /// </summary>
        public umsrBlockConnection IN_A_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "1",
            Desc = "Eingangswerte",
            BindingVar = "DigiStateIn_Bit0",
            BindingConnectionVar = "IN_A_Connection",
            InIndex = 0,
            IsIn = true,
            Label = "IN_A"
        };
        public umsrBlockConnection IN_B_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "1",
            Desc = "Eingangswert",
            BindingVar = "DigiStateIn_Bit1",
            BindingConnectionVar = "IN_B_Connection",
            InIndex = 1,
            IsIn = true,
            Label = "IN_B"
        };
        public umsrBlockConnection IN_C_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "1",
            Desc = "Eingangswert",
            BindingVar = "DigiStateIn_Bit2",
            BindingConnectionVar = "IN_C_Connection",
            InIndex = 2,
            IsIn = true,
            Label = "IN_C"
        };
        public umsrBlockConnection IN_D_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "1",
            Desc = "Eingangswert",
            BindingVar = "DigiStateIn_Bit3",
            BindingConnectionVar = "IN_D_Connection",
            InIndex = 3,
            IsIn = true,
            Label = "IN_D"
        };
        public umsrBlockConnection Out_OutConnection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = "Ausgangswert",
            BindingVar = "DigiStateIOut",
            BindingConnectionVar = "Out_OutConnection",
            InIndex = 0,
            IsIn = false,
            Label = "out"
        };
        /// <summary>
        /// Shares DigiStateIOut with the plain output and is told apart by IsNot and valsel 0x10,
        /// which the getters answer with the inverted bit.
        /// </summary>
        public umsrBlockConnection NotOut_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = "NICHT  Ausgangswert",
            IsNot = true,
            BindingVar = "DigiStateIOut",
            BindingConnectionVar = "NotOut_OutConnection",
            CanInSet = true,
            InIndex = 0x10,
            IsIn=false,
            Label = "! out",
        };

        /// <summary>
        /// Integer output at valsel 0x20, backed by bin_var rather than by a DigiStateOut bit.
        /// </summary>
        public umsrBlockConnection Bin_OutConnection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.int_type,
            DefaultValue = "0",

            BindingConnectionVar = "Bin_OutConnection",
            Desc = "Ausgabewert als Binärzahl",
            BindingVar = "bin_var",
            InIndex = 0x20,
            IsIn = true,
            Label = "bin"
        };

        /// <summary>
        /// Restores all fixed data of the block, then rebuilds the connection lists and reapplies
        /// the ext code, so it can be called again to reset the block.
        /// </summary>
        public void SetDefaults()
        {
            // Twelve bytes, the size of the detail record that InitBlockDetails reads and
            // GetBlockDetails writes.
            DataLength = 12;
            BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_DIGITALE_GRUNDFUNKTIONEN;
            BlockName = "Digitale Grundfunktionen";
            BlockLabel = "d";
            BlockDesc = "Funktionsgruppe digitaler Grundfunktionen\n Die Elemente der digitalen Grundfunktionen beruhen auf den Grundlagen der mathematischen Logik. Die Gruppe umfasst unteranderem die Logiken AND, OR, XOR, NAND, ...";
            FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_DIGITALE_GRUNDFUNKTIONEN_AND;
            Name = "AND";
            Desc = "UND-Verknüpfung, Konjunktion \nDie Ausgangsvariable 'out' nimmt nur dann den Wert 1 an, wenn ALLE Eingangsvariablen 'IN' den Wert 1 haben.";
            Label = "AND";
            

            SymbolFile = "block_image/dg_and.png";
            ValueVataTyp = 0;

            MetaInfo.Format = 0x03;
            MetaInfo.Name = "";
            MetaInfo.PosX = 0;
            MetaInfo.PosY = 0;
            MetaInfo.ImgAlt = 0;
            MetaInfo.SizeY = 100;
            MetaInfo.Category = "";
            MetaInfo.Unit = "";
            MetaInfo.Setting = 0xffff;

            Param = 0;
            // Sets all four input bits, giving 0x000F, which matches the inputs' DefaultValue "1":
            // with nothing connected, AND sees only ones.
            DigiStateIn = 0;
            DigiStateIn |= (1 << 0);
            DigiStateIn |= (1 << 1);
            DigiStateIn |= (1 << 2);
            DigiStateIn |= (1 << 3);

            InitConnektionLists();
            InitByExtCode();
        }

        public override void InitBlockDetails(byte id, byte[] ba, ref int pos)
        {
            // Layout after pos: 4-byte bin_var, then a (BlockId, ValSel) byte pair for each input
            // A to D, 12 bytes in all. GetBlockDetails writes the same order; keep both in step.
            _bin_var = BitConverter.ToInt32(ba, pos);
            pos += 4;


            IN_A_Connection.BlockId = ba[pos++];
            IN_A_Connection.ValSel = ba[pos++];

            IN_B_Connection.BlockId = ba[pos++];
            IN_B_Connection.ValSel = ba[pos++];

            IN_C_Connection.BlockId = ba[pos++];
            IN_C_Connection.ValSel = ba[pos++];

            IN_D_Connection.BlockId = ba[pos++];
            IN_D_Connection.ValSel = ba[pos++];
        }
        /// <summary>
        /// Consumes the same four leading bytes as InitBlockDetails but only bin_var; it writes the
        /// field, not the property, so a value coming from the device is not sent back.
        /// PropertyChanged is raised only when the value differs.
        /// </summary>
        public override void BlockDataDetailsUpdate(byte[] ba, ref int pos)
        {
            int _bin = 0;
            _bin = BitConverter.ToInt32(ba, pos);
            pos += 4;
            if (_bin_var != _bin)
            {
                _bin_var = _bin;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("bin_var"));
            }
        }

        /// <summary>
        /// The caller's array must have room for 12 bytes from pos on; pos ends 12 further, just as
        /// after InitBlockDetails.
        /// </summary>
        public override void GetBlockDetails(byte id, byte[] ba, ref int pos)
        {
            byte[] val = BitConverter.GetBytes(bin_var);
            Buffer.BlockCopy(val, 0, ba, pos, val.Length);
            pos += 4;

            ba[pos++] = IN_A_Connection.BlockId;
            ba[pos++] = IN_A_Connection.ValSel;

            ba[pos++] = IN_B_Connection.BlockId;
            ba[pos++] = IN_B_Connection.ValSel;

            ba[pos++] = IN_C_Connection.BlockId;
            ba[pos++] = IN_C_Connection.ValSel;

            ba[pos++] = IN_D_Connection.BlockId;
            ba[pos++] = IN_D_Connection.ValSel;
        }




        /// <summary>
        /// Input pin data is not part of this value; it is a separate integer kept on the device as
        /// well.
        /// </summary>
        public int bin_var
        {
            get { return _bin_var; }
            set
            {
                // An equal value returns at once, so no device write and no change event follow.
                if (_bin_var == value) return;

                // Without a device or command object the value is still stored and announced, only
                // the device write is skipped.
                if (Device != null && Device.commands != null)
                {
                    // Four bytes go to Id * 200 + 68, e.g. Id 3 writes to address 668.
                    Device.commands.umsr_BlockSetBlockConfig((uint)(Id * 200 + 68), 4, BitConverter.GetBytes(value));
                }
                _bin_var = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("bin_var"));
            }
        }


        /// <summary>
        /// Builds fresh arrays on each call and sets each connection's parentblock to this block.
        /// </summary>
        public void InitConnektionLists()
        {
            List<umsrBlockConnection> inc = new List<umsrBlockConnection>();
            List<umsrBlockConnection> outc = new List<umsrBlockConnection>();
            List<umsrInternVarDesc> intv = new List<umsrInternVarDesc>();

            inc.Add(IN_A_Connection);
            inc.Add(IN_B_Connection);
            inc.Add(IN_C_Connection);
            inc.Add(IN_D_Connection);
            outc.Add(Out_OutConnection);
            outc.Add(NotOut_Connection);
            outc.Add(Bin_OutConnection);

            // With four digital inputs, two digital outputs and the integer bin output, the counts
            // come out as 1 numeric out, 0 numeric in, 2 digital out and 4 digital in.
            NumericOutConnectionCount = outc.Where(b => b.DataType != BlockConnectionDataTyp.dig_type).Count();
            NumericInConnectionCout = inc.Where(b => b.DataType != BlockConnectionDataTyp.dig_type).Count();
            DigitalOutConnectionCount = outc.Where(b => b.DataType == BlockConnectionDataTyp.dig_type).Count();
            DigitalInConnectionCount = inc.Where(b => b.DataType == BlockConnectionDataTyp.dig_type).Count();

            foreach (umsrBlockConnection con in inc)
                con.parentblock = this;
            foreach (umsrBlockConnection con in outc)
                con.parentblock = this;

            InConnectionList = inc.ToArray();
            OutConnectionList = outc.ToArray();
            // This block has no internal variables, so the list is an empty array rather than
            // null.
            InternVariableList = intv.ToArray();


        }
        /// <summary>
        /// valsel 0 to 3 reads input bit 0 to 3; any other valsel leaves val untouched and returns
        /// false.
        /// </summary>
        public override bool GetInConValue(int valsel, ref bool val)
        {
            switch (valsel)
            {
                case 0: val = ((DigiStateIn & (0x0001)) != 0); return true;
                case 1: val = ((DigiStateIn & (0x0002)) != 0); return true;
                case 2: val = ((DigiStateIn & (0x0004)) != 0); return true;
                case 3: val = ((DigiStateIn & (0x0008)) != 0); return true;
            }
            return false;
        }
        /// <summary>
        /// Reduces the input bit to 0 or 1, never the raw mask value, e.g. bit 2 set in 0x0004
        /// still gives 1.
        /// </summary>
        public override bool GetInConValue(int valsel, ref int val)
        {
            switch (valsel)
            {
                case 0: val = ((DigiStateIn & (0x0001)) == 0) ? 0 : 1; return true;
                case 1: val = ((DigiStateIn & (0x0002)) == 0) ? 0 : 1; return true;
                case 2: val = ((DigiStateIn & (0x0004)) == 0) ? 0 : 1; return true;
                case 3: val = ((DigiStateIn & (0x0008)) == 0) ? 0 : 1; return true;
            }
            return false;
        }
        public override bool GetInConValue(int valsel, ref float val)
        {
            switch (valsel)
            {
                case 0: val = ((DigiStateIn & (0x0001)) != 0) ? 1f : 0f; return true;
                case 1: val = ((DigiStateIn & (0x0002)) != 0) ? 1f : 0f; return true;
                case 2: val = ((DigiStateIn & (0x0004)) != 0) ? 1f : 0f; return true;
                case 3: val = ((DigiStateIn & (0x0008)) != 0) ? 1f : 0f; return true;
            }
            return false;
        }
        /// <summary>
        /// An unknown valsel also returns 0, so it cannot be told apart from a low input.
        /// </summary>
        public override double GetInConValue(int valsel)
        {
            switch (valsel)
            {
                case 0: return ((DigiStateIn & (0x0001)) == 0) ? (double)0 : (double)1;
                case 1: return ((DigiStateIn & (0x0002)) == 0) ? (double)0 : (double)1;
                case 2: return ((DigiStateIn & (0x0004)) == 0) ? (double)0 : (double)1;
                case 3: return ((DigiStateIn & (0x0008)) == 0) ? (double)0 : (double)1;
            }
            return 0;
        }
        /// <summary>
        /// Valsel numbers here are the output codes 0x00, 0x10 and 0x20, not the input indexes.
        /// </summary>
        public override string GetOutLabel(int valsel)
        {
            switch (valsel)
            {
                case 0x00: return "out";
                case 0x10: return "!out";
                case 0x20: return "bin";
            }
            return "";
        }
        public override string GetInLabel(int valsel)
        {
            switch (valsel)
            {
                case 0x00: return "IN_A";
                case 0x01: return "IN_B";
                case 0x02: return "IN_C";
                case 0x03: return "IN_D";
            }
            return "";
        }
        /// <summary>
        /// True sets the input's bit; false ANDs with 0xFFFF minus the bit, e.g. input 1 false
        /// turns 0x000F into 0x000D. Unknown valsel changes nothing.
        /// </summary>
        public override void SetInConValue(int valsel, bool val)
        {
            switch (valsel)
            {
                case 0: if (val == true) { DigiStateIn |= (0x0001); } else { DigiStateIn &= (0xFFFF - 0x0001); } break;
                case 1: if (val == true) { DigiStateIn |= (0x0002); } else { DigiStateIn &= (0xFFFF - 0x0002); } break;
                case 2: if (val == true) { DigiStateIn |= (0x0004); } else { DigiStateIn &= (0xFFFF - 0x0004); } break;
                case 3: if (val == true) { DigiStateIn |= (0x0008); } else { DigiStateIn &= (0xFFFF - 0x0008); } break;

            }
        }
        /// <summary>
        /// Any nonzero integer counts as high, e.g. 5 and -1 both set the bit.
        /// </summary>
        public override void SetInConValue(int valsel, int val)
        {
            switch (valsel)
            {
                case 0: if (val != 0) { DigiStateIn |= (0x0001); } else { DigiStateIn &= (0xFFFF - 0x0001); } break;
                case 1: if (val != 0) { DigiStateIn |= (0x0002); } else { DigiStateIn &= (0xFFFF - 0x0002); } break;
                case 2: if (val != 0) { DigiStateIn |= (0x0004); } else { DigiStateIn &= (0xFFFF - 0x0004); } break;
                case 3: if (val != 0) { DigiStateIn |= (0x0008); } else { DigiStateIn &= (0xFFFF - 0x0008); } break;

            }
        }
        /// <summary>
        /// Only exactly 0 clears the bit; 0.1f or -2f set it.
        /// </summary>
        public override void SetInConValue(int valsel, float val)
        {
            switch (valsel)
            {
                case 0: if (val != 0) { DigiStateIn |= (0x0001); } else { DigiStateIn &= (0xFFFF - 0x0001); } break;
                case 1: if (val != 0) { DigiStateIn |= (0x0002); } else { DigiStateIn &= (0xFFFF - 0x0002); } break;
                case 2: if (val != 0) { DigiStateIn |= (0x0004); } else { DigiStateIn &= (0xFFFF - 0x0004); } break;
                case 3: if (val != 0) { DigiStateIn |= (0x0008); } else { DigiStateIn &= (0xFFFF - 0x0008); } break;

            }
        }
        /// <summary>
        /// Waits up to one second for DataUpdateLock and returns without sending anything if it
        /// cannot get it.
        /// </summary>
        public override void WriteInValaue(int valsel)
        {
            if (Monitor.TryEnter(DataUpdateLock, 1000) == false) return;
            try
            {
                byte[] val = null;
                int addr = 0;
                switch (valsel)
                {
                    // Every valid input sends the whole DigiStateIn word to one address, so one
                    // call also sends the current state of the other three inputs.
                    case 0: val = BitConverter.GetBytes(DigiStateIn); addr = DigiStateInAddrOffset; break;
                    case 1: val = BitConverter.GetBytes(DigiStateIn); addr = DigiStateInAddrOffset; break;
                    case 2: val = BitConverter.GetBytes(DigiStateIn); addr = DigiStateInAddrOffset; break;
                    case 3: val = BitConverter.GetBytes(DigiStateIn); addr = DigiStateInAddrOffset; break;

                }
                // val stays null for any valsel outside 0 to 3, so nothing is sent, but the
                // finally block still releases the lock.
                if (val != null)
                    Device.commands.umsr_BlockSetBlockConfig((uint)(Id * 200 + addr), (uint)val.Length, val);
            }
            finally
            {
                Monitor.Exit(DataUpdateLock);
            }
        }

        /// <summary>
        /// Reads outputs: 0x00 is bit 0 of DigiStateOut, 0x10 its inverse and 0x20 true for any
        /// nonzero bin_var; other values return false and leave val untouched.
        /// </summary>
        public override bool GetConValue(int valsel, ref bool val)
        {
            switch (valsel)
            {
                case 0: val = ((DigiStateOut & (0x0001)) != 0); return true;
                case 0x10: val = ((DigiStateOut & (0x0001)) == 0); return true;//NOT
                case 0x20: val = (bin_var == 0) ? false : true; return true;//BINARY                    
            }
            return false;
        }
        public override bool GetConValue(int valsel, ref int val)
        {
            switch (valsel)
            {
                case 0: val = ((DigiStateOut & (0x0001)) == 0) ? 0 : 1; return true;
                case 0x10: val = ((DigiStateOut & (0x0001)) == 0) ? 1 : 0; return true;//NOT
                // Unlike the boolean overload, this returns bin_var unchanged, e.g. 6 stays 6.
                case 0x20: val = bin_var; return true; //BINARY
            }
            return false;

        }
        public override bool GetConValue(int valsel, ref float val)
        {
            switch (valsel)
            {
                case 0: val = ((DigiStateOut & (0x0001)) == 0) ? 0f : 1f; return true;
                case 0x10: val = ((DigiStateOut & (0x0001)) == 0) ? 1f : 0f; return true;//NOT
                case 0x20: val = bin_var; return true; //BINARY
            }
            return false;
        }
        /// <summary>
        /// Unknown valsel gives No rather than a default type.
        /// </summary>
        public override BlockConnectionDataTyp GetOutConnectionDataTyp(int valsel)
        {
            switch (valsel)
            {
                case 0: return BlockConnectionDataTyp.dig_type;
                case 0x10: return BlockConnectionDataTyp.dig_type;
                case 0x20: return BlockConnectionDataTyp.int_type;//BINARY
            }
            return BlockConnectionDataTyp.No;
        }
        /// <summary>
        /// Accepts both plain input indexes 0x00 to 0x03 and the same indexes plus 0x10; all are
        /// digital, and anything else gives No.
        /// </summary>
        public override BlockConnectionDataTyp GetInConnectionDataTyp(int valsel)
        {
            switch (valsel)
            {

                case 0x00: return BlockConnectionDataTyp.dig_type;
                case 0x10: return BlockConnectionDataTyp.dig_type;
                case 0x01: return BlockConnectionDataTyp.dig_type;
                case 0x11: return BlockConnectionDataTyp.dig_type;
                case 0x02: return BlockConnectionDataTyp.dig_type;
                case 0x12: return BlockConnectionDataTyp.dig_type;
                case 0x03: return BlockConnectionDataTyp.dig_type;
                case 0x13: return BlockConnectionDataTyp.dig_type;

            }
            return BlockConnectionDataTyp.No;
        }
    
       
        /// <summary>
        /// Holds 68, the same offset the bin_var setter adds to Id * 200.
        /// </summary>
        public int bin_var_memaddr = 68;
    }

}
