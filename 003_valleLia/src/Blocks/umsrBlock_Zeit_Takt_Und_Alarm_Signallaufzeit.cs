/*
 * Models a block that measures how long a signal runs. It keeps two 32-bit millisecond values, the
 * current and the previous runtime, and two digital inputs, signal and reset, packed into bits 0
 * and 1 of DigiStateIn. Constructors apply defaults and then either an extension code or a
 * received byte buffer. InitBlockDetails and GetBlockDetails read and write the same 12-byte
 * detail layout, while BlockDataDetailsUpdate refreshes only the two times. Assigning time_var or
 * pre_time_var from code also writes the value to the device, and the GetInConValue, SetInConValue
 * and GetConValue overloads map selectors 0 and 1 onto the input bits and 32 and 33 onto the
 * outputs.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Linq;
using valleLia.umsrSystem;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows;


namespace valleLia.Blocks
{
    public class umsrBlock_Zeit_Takt_Und_Alarm_Signallaufzeit:umsrBlock
    {
        /// <summary>
        /// Does not assign Id, so Id keeps whatever value the base constructor left.
        /// </summary>
        public umsrBlock_Zeit_Takt_Und_Alarm_Signallaufzeit(umsrDevice dev) : base(dev)
        {
            SetDefaults();
        }

        public umsrBlock_Zeit_Takt_Und_Alarm_Signallaufzeit(umsrDevice dev, byte id, int ExtCode = 0) : base(dev)
        {
            Id = id;
            SetDefaults();
            // SetDefaults has already run InitByExtCode once with the previous ExtCode, so the
            // call below applies it again with the value passed in.
            MetaInfo.ExtCode = ExtCode;
            InitByExtCode();
        }
        public umsrBlock_Zeit_Takt_Und_Alarm_Signallaufzeit(umsrDevice dev, byte id, byte[] ba) : base(dev)
        {
            Id = id;
            SetDefaults();
            // The received buffer is handed to BlockInit after the defaults, so device values
            // overwrite the defaults rather than the other way round.
            BlockInit(id, ba);
            InitByExtCode();
        }

        /// <summary>
        /// Resets texts, codes and metadata to the fixed values of this block type and rebuilds the
        /// connection arrays. It does not touch _time_var, _pre_time_var or the BlockId and ValSel
        /// bytes of the connections.
        /// </summary>
        public void SetDefaults()
        {
            DataLength = 16;

            BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_ZEIT_TAKT_UND_ALARM;
            BlockName = "Zeit-, Takt- und Alarmfunktionen";
            BlockLabel = "t";
            BlockDesc = "Funktionsgruppe von Zeit-, Takt- und Alarmfunktionen.";

            FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ZEIT_TAKT_UND_ALARM_SIGNALLAUFZEIT;

            Name = "Signallaufzeit";
            Desc = "Messen einer Signallaufzeit in ms. \nMax 2.147.483.648 ms = 2.147.483 s = 596 h = 24 d";
            Label = "t?";
            SymbolFile = "block_image2/laufzeit.png";

            ValueVataTyp = 0;

            MetaInfo.Format = 3;
            MetaInfo.Name = "";
            MetaInfo.PosX = 0;
            MetaInfo.PosY = 0;
            MetaInfo.ImgAlt = 0;
            MetaInfo.SizeY = 100;
            MetaInfo.Category = "";
            MetaInfo.Unit = "";
            MetaInfo.Setting = 0xffff;

            Param = 0;
            // Clearing DigiStateIn sets both inputs, signal and reset, to low.
            DigiStateIn = 0;

            InitConnektionLists();
            InitByExtCode();
        }

        /// <summary>
        /// Reads the detail part at pos in host byte order, as BitConverter does: 4 bytes time, 4
        /// bytes previous time, then BlockId and ValSel of the signal connection and of the reset
        /// connection. That is 12 bytes in total, so pos 20 ends at 32. The backing fields are set
        /// directly, so no change events are raised and nothing is written back to the device. The
        /// buffer must hold 12 bytes from pos, or BitConverter or the indexing throws.
        /// </summary>
        public override void InitBlockDetails(byte id, byte[] ba, ref int pos)
        {

            _time_var = BitConverter.ToInt32(ba, pos);
            pos += 4;
            _pre_time_var = BitConverter.ToInt32(ba, pos);
            pos += 4;

            Signal_Connection.BlockId = ba[pos];
            pos += 1;
            Signal_Connection.ValSel = ba[pos];
            pos += 1;
            Reset_Connection.BlockId = ba[pos];
            pos += 1;
            Reset_Connection.ValSel = ba[pos];
            pos += 1;
        }


        /// <summary>
        /// Reads only the two 4-byte times, advancing pos by 8, and raises PropertyChanged for each
        /// value that actually changed. Writing the fields instead of the properties keeps values
        /// that came from the device from being sent back to it.
        /// </summary>
        public override void BlockDataDetailsUpdate(byte[] ba, ref int pos)
        {
            int d = 0;

            d = BitConverter.ToInt32(ba, pos);
            pos += 4;
            if (_time_var != d)
            {
                _time_var = d;
                OnPropertyChanged(new PropertyChangedEventArgs("time_var"));
            }
            d = BitConverter.ToInt32(ba, pos);
            pos += 4;
            if (_pre_time_var != d)
            {
                _pre_time_var = d;
                OnPropertyChanged(new PropertyChangedEventArgs("pre_time_var"));
            }
        }

        /// <summary>
        /// Writes the same 12-byte layout that InitBlockDetails reads, in the same order, so a
        /// buffer produced here can be parsed back by it. ba must have room for 12 bytes from pos.
        /// </summary>
        public override void GetBlockDetails(byte id, byte[] ba, ref int pos)
        {
            byte[] bar = BitConverter.GetBytes((int)time_var);
            Buffer.BlockCopy(bar, 0, ba, pos, bar.Length);
            pos += 4;

            bar = BitConverter.GetBytes((int)pre_time_var);
            Buffer.BlockCopy(bar, 0, ba, pos, bar.Length);
            pos += 4;

            ba[pos] = Signal_Connection.BlockId;
            pos += 1;
            ba[pos] = Signal_Connection.ValSel;
            pos += 1;
            ba[pos] = Reset_Connection.BlockId;
            pos += 1;
            ba[pos] = Reset_Connection.ValSel;
            pos += 1;
        }

        private int _time_var;
        /// <summary>
        /// Only a differing value has any effect. It is first sent as 4 bytes to Id * 200 + 0x44
        /// (for Id 3: 600 + 68 = 668), then stored and announced. Without a device or command
        /// object the value is only kept locally.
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
                    if ((Device != null) && (Device.commands != null))
                        Device.commands.umsr_BlockSetBlockConfig((uint)((uint)Id * 200 + 0x44), 4, BitConverter.GetBytes(value));
                    _time_var = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("time_var"));
                }
            }
        }
        private int _pre_time_var;
        /// <summary>
        /// Same pattern as time_var, but at offset 0x48, four bytes after time_var, so Id 3 gives
        /// address 672.
        /// </summary>
        public int pre_time_var
        {
            get
            {
                return _pre_time_var;
            }
            set
            {
                if (_pre_time_var != value)
                {
                    if ((Device != null) && (Device.commands != null))
                        Device.commands.umsr_BlockSetBlockConfig((uint)((uint)Id * 200 + 0x48), 4, BitConverter.GetBytes(value));
                    _pre_time_var = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("pre_time_var"));
                }
            }
        }

        /// <summary>
        /// Digital input bound to bit 0 of DigiStateIn. Its InIndex 0 is the selector used by
        /// GetInConValue, SetInConValue and WriteInValaue.
        /// </summary>
        public umsrBlockConnection Signal_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = "Das auszuwertende digitale Signal.",
            BindingVar = "DigiStateIn_Bit0",
            BindingConnectionVar = "Signal_Connection",
            InIndex = 0,
            IsIn = true,
            Label = "signal",

        };
        
        /// <summary>
        /// Input Variable von Connection Reset_Connection 
        /// </summary>
        public umsrBlockConnection Reset_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = "Zeit auf 0 ms zurücksetzen. ",
            RisingEdgeIn = true,
            BindingVar = "DigiStateIn_Bit1",
            BindingConnectionVar = "Reset_Connection",
            InIndex = 1,
            IsIn = true,
            Label = "reset",
        };
        /// <summary>
        /// Output Variable von Connection Time_OutConnection 
        /// </summary>
        public umsrBlockConnection Time_OutConnection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.int_type,
            DefaultValue = "0",
            BindingConnectionVar = "Time_OutConnection",
            Desc = "Signallaufzeit in ms",
            BindingVar = "time_var",
            InIndex = 32,
            IsIn = true,
            Label = "time",
        };
        /// <summary>
        /// Output Variable von Connection Pre_Time_OutConnection 
        /// </summary>
        public umsrBlockConnection Pre_Time_OutConnection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.int_type,
            DefaultValue = "0",
            BindingConnectionVar = "Pre_Time_OutConnection",
            Desc = "vorhergehende Signallaufzeit in ms",
            BindingVar = "pre_time_var",
            InIndex = 33,
            IsIn = true,
            Label = "pre_time",

        };
        /// <summary>
        /// Hold the same values, 0x44 and 0x48, that the property setters add to Id * 200, although
        /// the setters use the literals and not these fields.
        /// </summary>
        public int time_var_memaddr = 0x44;

        public int pre_time_var_memaddr = 0x48;

        /// <summary>
        /// Collects the two inputs and two outputs and derives the port counts from their data
        /// types: 0 numeric and 2 digital inputs, 2 numeric and 0 digital outputs. It then points
        /// every connection back to this block and publishes new arrays, leaving the intern
        /// variable list empty. The same connection objects are reused on every call, so calling it
        /// again only repeats the same assignments.
        /// </summary>
        public void InitConnektionLists()
        {

            List<umsrBlockConnection> inCons = new List<umsrBlockConnection>();
            List<umsrBlockConnection> outCons = new List<umsrBlockConnection>();
            List<umsrInternVarDesc> internVars = new List<umsrInternVarDesc>();

            inCons.Add(Signal_Connection);
            inCons.Add(Reset_Connection);
            outCons.Add(Time_OutConnection);
            outCons.Add(Pre_Time_OutConnection);

            NumericOutConnectionCount = outCons.Where(b => b.DataType != BlockConnectionDataTyp.dig_type).Count();
            NumericInConnectionCout = inCons.Where(b => b.DataType != BlockConnectionDataTyp.dig_type).Count();

            DigitalOutConnectionCount = outCons.Where(b => b.DataType == BlockConnectionDataTyp.dig_type).Count();
            DigitalInConnectionCount = inCons.Where(b => b.DataType == BlockConnectionDataTyp.dig_type).Count();

            foreach (umsrBlockConnection bci in inCons)
                bci.parentblock = this;
            foreach (umsrBlockConnection bco in outCons)
                bco.parentblock = this;

          
            this.InConnectionList = inCons.ToArray();
            this.OutConnectionList = outCons.ToArray();
            this.InternVariableList = internVars.ToArray();
        }

        /// <summary>
        /// Selector 0 reads signal (bit 0) and selector 1 reads reset (bit 1). With DigiStateIn =
        /// 2, selector 0 yields false and selector 1 yields true. Any other selector returns false
        /// and leaves val unchanged.
        /// </summary>
        public override bool GetInConValue(int valsel, ref bool val)
        {
            switch (valsel)
            {
                case 0:
                    val = (DigiStateIn & (0x1 << 0)) != 0;
                    return true;
                case 1:
                    val = (DigiStateIn & (0x1 << 1)) != 0;
                    return true;
                default:
                    return false;
            }
        }
        /// <summary>
        /// Same bit test as the bool overload, reported as 1 or 0.
        /// </summary>
        public override bool GetInConValue(int valsel, ref int val)
        {
            switch (valsel)
            {
                case 0:
                    val = (DigiStateIn & (0x1 << 0)) != 0 ? 1 : 0;
                    return true;
                case 1:
                    val = (DigiStateIn & (0x1 << 1)) != 0 ? 1 : 0;
                    return true;
                default:
                    return false;
            }
        }
        public override bool GetInConValue(int valsel, ref float val)
        {
            switch (valsel)
            {
                case 0:
                    val = (DigiStateIn & (0x1 << 0)) != 0 ? 1 : 0;
                    return true;
                case 1:
                    val = (DigiStateIn & (0x1 << 1)) != 0 ? 1 : 0;
                    return true;
                default:
                    return false;
            }
        }
        /// <summary>
        /// Unlike the ref overloads, an unknown selector cannot be told apart from a low input
        /// here, since both return 0.
        /// </summary>
        public override double GetInConValue(int valsel)
        {
            switch (valsel)
            {
                case 0:
                    return (DigiStateIn & (0x1 << 0)) != 0 ? 1 : 0;
                case 1:
                    return (DigiStateIn & (0x1 << 1)) != 0 ? 1 : 0;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Output selectors 0x20 and 0x21 equal the decimal 32 and 33 used as InIndex of the output
        /// connections. Unknown selectors give an empty label.
        /// </summary>
        public override string GetOutLabel(int valsel)
        {
            switch (valsel)
            {
                case 0x20:
                    return "time";
                case 0x21:
                    return "pre_time";
                default: return "";
            }
        }
        public override string GetInLabel(int valsel)
        {
            switch (valsel)
            {
                case 0x00:
                    return "signal";
                case 0x01:
                    return "reset";
                default: return "";
            }
        }
        /// <summary>
        /// Sets or clears one input bit in the local DigiStateIn only; WriteInValaue is what sends
        /// it to the device. The clear mask for bit 1 is 0xffff - 2 = 0xfffd, so with DigiStateIn =
        /// 3, clearing reset leaves 1. Other selectors are ignored.
        /// </summary>
        public override void SetInConValue(int valsel, bool val)
        {
            switch (valsel)
            {
                case 0:
                    if (val) DigiStateIn |= (0x1 << 0); else DigiStateIn &= (0xffff - (0x1 << 0));
                    return;
                case 1:
                    if (val) DigiStateIn |= (0x1 << 1); else DigiStateIn &= (0xffff - (0x1 << 1));
                    return;

            }
        }
        /// <summary>
        /// Any nonzero int counts as high.
        /// </summary>
        public override void SetInConValue(int valsel, int val)
        {
            switch (valsel)
            {
                case 0:
                    if (val != 0) DigiStateIn |= (0x1 << 0); else DigiStateIn &= (0xffff - (0x1 << 0));
                    return;
                case 1:
                    if (val != 0) DigiStateIn |= (0x1 << 1); else DigiStateIn &= (0xffff - (0x1 << 1));
                    return;

            }
        }
        /// <summary>
        /// Any float other than 0 counts as high, including fractions such as 0.5.
        /// </summary>
        public override void SetInConValue(int valsel, float val)
        {
            switch (valsel)
            {
                case 0:
                    if (val != 0) DigiStateIn |= (0x1 << 0); else DigiStateIn &= (0xffff - (0x1 << 0));
                    return;
                case 1:
                    if (val != 0) DigiStateIn |= (0x1 << 1); else DigiStateIn &= (0xffff - (0x1 << 1));
                    return;

            }
        }
        /// <summary>
        /// Both selectors share one word, so either one sends the whole DigiStateIn as 4 bytes to
        /// Id * 200 + DigiStateInAddrOffset, carrying the current state of both inputs. If
        /// DataUpdateLock cannot be taken within 1000 ms, the write is dropped without notice.
        /// </summary>
        public override void WriteInValaue(int valsel)
        {
            // Returning before the try block matters, because Monitor.Exit in finally must only
            // run when the lock was actually acquired.
            if (!Monitor.TryEnter(DataUpdateLock, 1000))
                return;
            try
            {
                byte[] d = null;
                int addrOffset = 0;
                switch (valsel)
                {
                    case 0:
                        {
                            d = BitConverter.GetBytes((int)DigiStateIn);
                            addrOffset = DigiStateInAddrOffset;
                        }
                        break;
                    case 1:
                        {
                            d = BitConverter.GetBytes((int)DigiStateIn);
                            addrOffset = DigiStateInAddrOffset;
                        }
                        break;
                }

                // An unknown selector leaves d null, so nothing is sent.
                if (d != null)
                    Device.commands.umsr_BlockSetBlockConfig((uint)((uint)Id * 200 + (uint)addrOffset), (uint)d.Length, d);

            }
            finally
            {
                Monitor.Exit(DataUpdateLock);
            }
        }
        /// <summary>
        /// Returns the output values as bool: a time counts as true when it is not 0, so 0 ms reads
        /// as false.
        /// </summary>
        public override bool GetConValue(int valsel, ref bool val)
        {
            switch (valsel)
            {


                case 32: val = time_var != 0;
                    return true;
                case 33: val = pre_time_var != 0;
                    return true;
                default: return false;

            }
        }
        public override bool GetConValue(int valsel, ref int val)
        {
            switch (valsel)
            {


                case 32: val = this.time_var;
                    return true;
                case 33: val = this.pre_time_var;
                    return true;
                default: return false;

            }
        }
        /// <summary>
        /// The int is converted to float, so times above 2^24 ms (16,777,216) can lose their lowest
        /// digits.
        /// </summary>
        public override bool GetConValue(int valsel, ref float val)
        {
            switch (valsel)
            {


                case 32: val = this.time_var;
                    return true;
                case 33: val = this.pre_time_var;
                    return true;
                default: return false;

            }
        }

        /// <summary>
        /// Both outputs are int; any other selector reports No.
        /// </summary>
        public override BlockConnectionDataTyp GetOutConnectionDataTyp(int valsel)
        {
            switch (valsel)
            {


                case 32: return BlockConnectionDataTyp.int_type;
                case 33: return BlockConnectionDataTyp.int_type;
                default: return BlockConnectionDataTyp.No;

            }
        }

        /// <summary>
        /// Besides input selectors 0 and 1, selectors 16 and 17 are also reported as digital. Every
        /// other selector reports No.
        /// </summary>
        public override BlockConnectionDataTyp GetInConnectionDataTyp(int valsel)
        {
            switch (valsel)
            {


                case 0: return BlockConnectionDataTyp.dig_type;
                case 16: return BlockConnectionDataTyp.dig_type;
                case 1: return BlockConnectionDataTyp.dig_type;
                case 17: return BlockConnectionDataTyp.dig_type;
                default: return BlockConnectionDataTyp.No;
            }
        }
        /// <summary>
        /// Shows both times on two lines. For example, time 1500 and previous time 1200 give "1500
        /// ms", a line break, then "1200 ms".
        /// </summary>
        public override string GetBlockValueText()
        {
            return $"{time_var} ms\n{pre_time_var} ms";
        }
    }
}
