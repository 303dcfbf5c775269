/*
 * Host-side model of a digital block that its Desc calls an on-delay (Einschaltverzögerung). It
 * has a digital input, an integer time in ms, a direct and an inverted digital output, and an
 * integer remaining-time output. SetDefaults fills in the descriptive data and builds the
 * connection arrays, and the constructors then apply an ExtCode or a byte record. InitBlockDetails
 * and GetBlockDetails read and write the same 12-byte tail, and BlockDataDetailsUpdate refreshes
 * the two Int32 values from live data. The Get/Set methods map valsel numbers onto bits of
 * DigiStateIn and DigiStateOut, or onto time_var and t_out_var, which are sent to the device at Id
 * * 200 plus a fixed offset.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.ComponentModel;
using System.Windows;
using valleLia.umsrSystem;
using System.Threading;

namespace valleLia.Blocks

{
    public class umsrBlock_Digitale_Grundfunktionen_Everz : umsrBlock
    {
        


        /// <summary>
        /// Digital input at valsel 0, held in bit 0 of DigiStateIn as its BindingVar names;
        /// GetInConValue and SetInConValue use the same bit.
        /// </summary>
        public umsrBlockConnection In_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = "Eingangswert ",
            BindingVar = "DigiStateIn_Bit0",
            BindingConnectionVar = "In_Connection",
            InIndex = 0,
            IsIn = true,
            Label = "in"
        };
        /// <summary>
        /// Integer time input at valsel 1. It is not a bit but the Int32 time_var, so it is counted
        /// as numeric and sent to the device at Id * 200 + 0x44.
        /// </summary>
        public umsrBlockConnection Time_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.int_type,
            DefaultValue = "0",
            Desc = "Zeit in ms",
            BindingVar = "time_var",
            BindingConnectionVar = "Time_Connection",
            InIndex = 1,
            IsIn = true,
            Label = "time"
        };
        /// <summary>
        /// Direct output at valsel 0, reported from bit 0 of DigiStateOut by GetConValue.
        /// </summary>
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
        /// Shares BindingVar DigiStateIOut with Out_OutConnection; IsNot and InIndex 16 make
        /// GetConValue report the complement of bit 0 of DigiStateOut.
        /// </summary>
        public umsrBlockConnection NotOut_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = "NICHT  Ausgangswert",
            IsNot = true,
            BindingVar = "DigiStateIOut",
            BindingConnectionVar = "NotOut_Connection",
            CanInSet = true,
            InIndex = 16,
            IsIn = false,
            Label = "! out"
        };
        /// <summary>
        /// The remaining time is an output with valsel 33. The GetConValue and GetOutLabel
        /// switches must keep using 33 to match it.
        /// </summary>
        public umsrBlockConnection T_Out_OutConnection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.int_type,
            DefaultValue = "0",
            BindingConnectionVar = "T_Out_OutConnection",
            Desc = "Restzeit",
            BindingVar = "t_out_var",
            InIndex = 33,
            IsIn = false,
            Label = "t_out"
        };


        /// <summary>
        /// Backing value of time_var. InitBlockDetails and BlockDataDetailsUpdate assign it
        /// directly, so reading a record or live data never triggers a device write.
        /// </summary>
        private int _time_var;
        /// <summary>
        /// Offset of the time value within the block's address range; WriteInValaue adds it to Id *
        /// 200.
        /// </summary>
        public int time_var_memaddr = 0x44;

        /// <summary>
        /// Backing value of t_out_var, filled from the record and from live data without going
        /// through the setter.
        /// </summary>
        private int _t_out_var;
        /// <summary>
        /// Offset of the remaining time within the block's address range, the same offset the
        /// t_out_var setter adds to Id * 200.
        /// </summary>
        public int t_out_var_memaddr = 0x48;


        /// <summary>
        /// Only applies defaults; Id is not assigned here.
        /// </summary>
        public umsrBlock_Digitale_Grundfunktionen_Everz(umsrDevice dev): base(dev)
        {
            SetDefaults();
        }

        /// <summary>
        /// SetDefaults already ran InitByExtCode with the previous ExtCode, so InitByExtCode runs
        /// again once the new ExtCode is stored.
        /// </summary>
        public umsrBlock_Digitale_Grundfunktionen_Everz(umsrDevice dev, byte id, int ExtCode = 0):base(dev)
        {
            Id = id;
            SetDefaults();
            MetaInfo.ExtCode = ExtCode;
            InitByExtCode();
        }

        /// <summary>
        /// Defaults come first so that nothing BlockInit sets from ba is reset afterwards;
        /// InitByExtCode runs last to act on the ExtCode that is then set.
        /// </summary>
        public umsrBlock_Digitale_Grundfunktionen_Everz(umsrDevice dev, byte id, byte[] ba) : base(dev)
        {
            Id = id;
            SetDefaults();
            BlockInit(id, ba);
            InitByExtCode();

        }

        /// <summary>
        /// DataLength 0x10 is the live data from record offset 60: 8 state bytes and the two
        /// Int32 values (bytes 60..75). The connection bytes follow it.
        /// </summary>
        public void SetDefaults()
        {
            DataLength = 0x10;
            BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_DIGITALE_GRUNDFUNKTIONEN;
            BlockName = "Digitale Grundfunktionen";
            BlockLabel = "d";
            BlockDesc = "Funktionsgruppe digitaler Grundfunktionen\n Die Elemente der digitalen Grundfunktionen beruhen auf den Grundlagen der mathematischen Logik. Die Gruppe umfasst unteranderem die Logiken AND, OR, XOR, NAND, ...";
            FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_DIGITALE_GRUNDFUNKTIONEN_EVERZ;
            Name = "EVerz";
            Desc = "Einschaltverzögerung\nDie Einschaltverzögerung wird genutzt, wenn das Signal wechselt aber der Wechsel um eine bestimmte Zeit verzögert werden soll. Wenn der Block gestartet wird, beginnt die Zeit time zu laufen, ist die Zeit abgelaufen wechselt der Ausgang sein Signal auf 1.";
            Label = "EV";
            SymbolFile = "block_image/dgs_einschaltverzgerung.png";
            ValueVataTyp = 0x00;
            //Default Meta Data
            MetaInfo.Format = 0;
            MetaInfo.Name = "sEVerz";
            MetaInfo.PosX = 0;
            MetaInfo.PosY = 0;
            MetaInfo.ImgAlt = 0;
            MetaInfo.SizeY = 100;
            MetaInfo.Category = "";
            MetaInfo.Unit = "";
            MetaInfo.Setting = 0xffff;
            Param = 0;
            // All input bits start cleared, so the input reads 0, matching its DefaultValue.
            DigiStateIn = 0;
            // Rebuilds the connection arrays and counts. They hold the same connection objects as
            // the properties, so later BlockId or ValSel changes show up in the lists.
            InitConnektionLists();
            InitByExtCode();
        }

        /// <summary>
        /// Record layout read here: Int32 time, Int32 remaining time, then In and Time as
        /// BlockId/ValSel byte pairs, 12 bytes in all, leaving pos 12 further on. GetBlockDetails
        /// must write the same order.
        /// </summary>
        public override void InitBlockDetails(byte id, byte[] ba, ref int pos)
        {
            // BitConverter reads in host byte order and throws if fewer than 4 bytes remain from
            // pos.
            _time_var = BitConverter.ToInt32(ba, pos);
            pos += 4;
            _t_out_var = BitConverter.ToInt32(ba, pos);
            pos += 4;
            In_Connection.BlockId = ba[pos];
            pos++;
            In_Connection.ValSel = ba[pos];
            pos++;
            Time_Connection.BlockId = ba[pos];
            pos++;
            Time_Connection.ValSel = ba[pos];
            pos++;

        }
        /// <summary>
        /// Reads the same two Int32 values from live data (8 bytes). Each one raises
        /// PropertyChanged only when it differs, so an unchanged poll fires no event, and the
        /// setters' device write is bypassed.
        /// </summary>
        public override void BlockDataDetailsUpdate(byte[] ba, ref int pos)
        {
            int _tmp;
            _tmp = BitConverter.ToInt32(ba, pos);
            pos += 4;
            if (_time_var != _tmp)
            {
                _time_var = _tmp;
                OnPropertyChanged(new PropertyChangedEventArgs("time_var"));
            }
            _tmp = BitConverter.ToInt32(ba, pos);
            pos += 4;
            if (_t_out_var != _tmp)
            {
                _t_out_var = _tmp;
                OnPropertyChanged(new PropertyChangedEventArgs("t_out_var"));
            }
        }

        /// <summary>
        /// Mirror of InitBlockDetails; ba needs 12 free bytes from pos. For example, time 500 at
        /// pos 0 puts F4 01 00 00 into bytes 0 to 3 on a little-endian host.
        /// </summary>
        public override void GetBlockDetails(byte id, byte[] ba, ref int pos)
        {
            Byte[] _ba = BitConverter.GetBytes(time_var);
            Buffer.BlockCopy(_ba, 0, ba, pos, _ba.Length);
            pos += 4;
            _ba = BitConverter.GetBytes(t_out_var);
            Buffer.BlockCopy(_ba, 0, ba, pos, _ba.Length);
            pos += 4;
            ba[pos] = In_Connection.BlockId;
            pos++;
            ba[pos] = In_Connection.ValSel;
            pos++;
            ba[pos] = Time_Connection.BlockId;
            pos++;
            ba[pos] = Time_Connection.ValSel;
            pos++;
        }

        /// <summary>
        /// Setting a different value first sends its 4 bytes to Id * 200 + 0x44 (Id 3 gives 668),
        /// then stores it and raises PropertyChanged. An equal value does nothing, and without
        /// Device or commands only the local value changes.
        /// </summary>
        public int time_var
        {
            get
            {
                return _time_var;
            }
            set
            {
                if (_time_var != value)
                {
                    if (Device != null)
                    {
                        if (Device.commands != null)
                        {
                            Device.commands.umsr_BlockSetBlockConfig((uint)Id * 200 + 0x44, 4, BitConverter.GetBytes(value));
                        }
                    }
                    _time_var = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("time_var"));
                }

            }
        }


        /// <summary>
        /// Same pattern as time_var at offset 0x48; for example, Id 3 writes to 672.
        /// </summary>
        public int t_out_var
        {
            get
            {
                return _t_out_var;
            }
            set
            {
                if (_t_out_var != value)
                {
                    if (Device != null)
                    {
                        if (Device.commands != null)
                        {
                            Device.commands.umsr_BlockSetBlockConfig((uint)Id * 200 + 0x48, 4, BitConverter.GetBytes(value));
                        }
                    }
                    _t_out_var = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("t_out_var"));
                }

            }
        }


        /// <summary>
        /// Builds the input and output arrays in valsel order and counts them by type: one numeric
        /// and one digital input, one numeric and two digital outputs. The block has no internal
        /// variables, so InternVariableList is an empty array.
        /// </summary>
        public void InitConnektionLists()
        {
            List<umsrBlockConnection> tmpin = new List<umsrBlockConnection>();
            List<umsrBlockConnection> tmpout = new List<umsrBlockConnection>();
            List<umsrInternVarDesc> tmpvar = new List<umsrInternVarDesc>();

            tmpin.Add(In_Connection);
            tmpin.Add(Time_Connection);

            tmpout.Add(Out_OutConnection);
            tmpout.Add(NotOut_Connection);
            tmpout.Add(T_Out_OutConnection);


            // Anything that is not dig_type counts as numeric.
            NumericOutConnectionCount = tmpout.Where(b => b.DataType != BlockConnectionDataTyp.dig_type).Count();
            NumericInConnectionCout = tmpin.Where(b => b.DataType != BlockConnectionDataTyp.dig_type).Count();

            DigitalOutConnectionCount = tmpout.Where(b => b.DataType == BlockConnectionDataTyp.dig_type).Count();
            DigitalInConnectionCount = tmpin.Where(b => b.DataType == BlockConnectionDataTyp.dig_type).Count();

            // Each connection gets this block as its parent, so code holding only a connection can
            // reach the owning block.
            In_Connection.parentblock = this;
            Time_Connection.parentblock = this;
            Out_OutConnection.parentblock = this;
            NotOut_Connection.parentblock = this;
            T_Out_OutConnection.parentblock = this;


            InConnectionList = tmpin.ToArray();
            OutConnectionList = tmpout.ToArray();
            InternVariableList = tmpvar.ToArray();
        }

        /// <summary>
        /// Reads an input back: valsel 0 is bit 0 of DigiStateIn, and valsel 1 is true for any
        /// nonzero time. Other valsels return false and leave val unchanged.
        /// </summary>
        public override bool GetInConValue(int valsel, ref bool val)
        {
            switch (valsel)
            {
                case 0: val = ((DigiStateIn & 0x1) != 0); return true;
                case 1: val = (time_var != 0); return true;
                default: break;
            }
            return false;
        }
        /// <summary>
        /// Gives 0 or 1 for the bit and the raw time; time_var 250 yields 250.
        /// </summary>
        public override bool GetInConValue(int valsel, ref int val)
        {
            switch (valsel)
            {
                case 0: val = ((DigiStateIn & 0x1) == 0 ? 0 : 1); return true;
                case 1: val = (time_var); return true;
                default: break;
            }
            return false;
        }
        /// <summary>
        /// Float version; time_var 1500 yields 1500.0.
        /// </summary>
        public override bool GetInConValue(int valsel, ref float val)
        {
            switch (valsel)
            {
                case 0: val = ((DigiStateIn & 0x1) != 0 ? 1 : 0); return true;
                case 1: val = (float)(time_var); return true;
                default: break;
            }
            return false;
        }
		/// <summary>
		/// Has no success flag, so an unknown valsel returns 0, the same as an input that is 0.
		/// </summary>
		public override double GetInConValue(int valsel) 
			{
				switch (valsel)
				{
					case 0: return ((DigiStateIn & 0x1) == 0 ? 0 : 1);
					case 1: return (time_var);
						
				}
				return 0;
			}
        /// <summary>
        /// Unknown valsels give an empty string, here and in GetInLabel.
        /// </summary>
        public override string GetOutLabel(int valsel)
        {
            switch (valsel)
            {
                case 0: return "out";
                case 16: return "!out";
                case 33: return "t_out";
            }
            return "";
        }

        public override string GetInLabel(int valsel)
        {
            switch (valsel)
            {
                case 0: return "in";
                case 1: return "time";
            }
            return "";
        }

        /// <summary>
        /// Changes an input locally. Valsel 0 sets or clears bit 0 of DigiStateIn and keeps bits 1
        /// to 15; valsel 1 goes through the time_var setter, so it may write to the device at once.
        /// </summary>
        public override void SetInConValue(int valsel, bool val)
        {
            switch (valsel)
            {
                case 0:
                    if (val)
                        DigiStateIn |= 0x0001;
                    else
                        DigiStateIn &= 0xfffe;
                    break;
                // A bool time becomes 1 or 0 ms.
                case 1: time_var = (val ? 1 : 0); break;
                default: break;
            }
        }
        public override void SetInConValue(int valsel, int val)
        {
            switch (valsel)
            {
                case 0:
                    if (val != 0)
                        DigiStateIn |= 0x0001;
                    else
                        DigiStateIn &= 0xfffe;
                    break;
                case 1: time_var = val; break;
                default: break;
            }
        }
        public override void SetInConValue(int valsel, float val)
        {
            switch (valsel)
            {
                case 0:
                    if (val != 0)
                        DigiStateIn |= 0x0001;
                    else
                        DigiStateIn &= 0xfffe;
                    break;
                // The cast truncates toward zero: 2.9 gives 2 and -2.9 gives -2.
                case 1: time_var = (int)val; break;
                default: break;
            }

        }

        /// <summary>
        /// Sends one input's current value to the device while holding the shared static
        /// DataUpdateLock.
        /// </summary>
        public override void WriteInValaue(int valsel)
        {
            // Waits at most 1000 ms for the lock; on timeout it returns without sending and
            // without calling Exit.
            if (!Monitor.TryEnter(umsrBlock.DataUpdateLock, 1000))
                return;
            try
            {
                Byte[] data = null;
                int offset = 0;
                switch (valsel)
                {
                    // The digital input is sent as the whole DigiStateIn value at
                    // DigiStateInAddrOffset, so every bit of that word goes along.
                    case 0:

                        data = BitConverter.GetBytes(DigiStateIn);
                        offset = DigiStateInAddrOffset;
                        break;
                    case 1:
                        // Sends the 4 bytes of time_var to the same offset the time_var setter
                        // writes.
                        data = BitConverter.GetBytes(time_var);
                        offset = time_var_memaddr;
                        break;
                }

                // Unknown valsels leave data null, so nothing is sent.
                if (data != null)
                {
                    Device.commands.umsr_BlockSetBlockConfig((uint)Id * 200 + (uint)offset, (uint)data.Length, data);
                }
            }
            finally
            {
                // Reached only after a successful TryEnter, and releases the lock even if the send
                // throws.
                Monitor.Exit(umsrBlock.DataUpdateLock);
            }
        }
        /// <summary>
        /// Outputs come from DigiStateOut, not from the inputs: valsel 0 is bit 0 and valsel 16 its
        /// complement, so DigiStateOut 0x1 gives out true and !out false.
        /// </summary>
        public override bool GetConValue(int valsel, ref bool val)
        {
            switch (valsel)
            {
                case 0: val = ((DigiStateOut & 0x1) != 0); return true;
                case 16: val = ((DigiStateOut & 0x1) == 0); return true;
                // The remaining time reads true while it is nonzero.
                case 33: val = (t_out_var != 0); return true;
                default: break;
            }
            return false;
        }
        /// <summary>
        /// Valsel 33 returns the raw remaining time, and the two digital outputs return 0 or 1.
        /// </summary>
        public override bool GetConValue(int valsel, ref int val)
        {
            switch (valsel)
            {
                case 0: val = ((DigiStateOut & 0x1) == 0 ? 0 : 1); return true;
                case 16: val = ((DigiStateOut & 0x1) != 0 ? 0 : 1); return true;
                case 33: val = (t_out_var); return true;
                default: break;
            }
            return false;
        }
        public override bool GetConValue(int valsel, ref float val)
        {
            switch (valsel)
            {
                case 0: val = ((DigiStateOut & 0x1) != 0 ? 1 : 0); return true;
                case 16: val = ((DigiStateOut & 0x1) != 0 ? 0 : 1); return true;
                case 33: val = (float)(t_out_var); return true;

                default: break;
            }

            return false;
        }
        /// <summary>
        /// Unknown valsels report No, and valsel 33 is the only int_type output.
        /// </summary>
        public override BlockConnectionDataTyp GetOutConnectionDataTyp(int valsel)
        {
            switch (valsel)
            {
                case 0: return BlockConnectionDataTyp.dig_type;
                case 16: return BlockConnectionDataTyp.dig_type;
                case 33: return BlockConnectionDataTyp.int_type;

                default: break;
            }
            return BlockConnectionDataTyp.No;
        }

        /// <summary>
        /// Valsel 0 and 16 report dig_type. The time input (valsel 1) reports int_type.
        /// </summary>
        public override BlockConnectionDataTyp GetInConnectionDataTyp(int valsel)
        {
            switch (valsel)
            {
                case 0: return BlockConnectionDataTyp.dig_type;
                case 1: return BlockConnectionDataTyp.int_type;
                case 16: return BlockConnectionDataTyp.dig_type;
                default: break;
            }
            return BlockConnectionDataTyp.No;
        }




    }
}
