/*
 * Models a controller block that, going by its connection texts, adds a set value to input signal
 * x for a set time once exe sees a rising edge, so that a controlled system gets a defined
 * disturbance. No arithmetic on x happens in this class: it keeps local copies of time, Wert, x
 * and y and reads back the fault state. It also converts the 24-byte detail record in both
 * directions and pushes edited inputs to the device at block base Id * 200 plus a fixed offset,
 * raising PropertyChanged. Each connection's InIndex is the valsel that the switch-based accessors
 * further down use, so both sides must be changed together.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using valleLia.umsrSystem;

using System.Threading;

namespace valleLia.Blocks
{
    /// <summary>
    /// Holds four inputs (exe, time, Wert, x) and three outputs (Is Fault, ! Is Fault, y). The
    /// float inputs live at device offsets 68, 72 and 76, and y lives at 80.
    /// </summary>
    public class umsrBlock_Regler_Stoerung : umsrBlock
    {
        /// <summary>
        /// InIndex 0 is the valsel under which GetInConValue, SetInConValue and WriteInValaue treat
        /// exe as bit 0 of DigiStateIn, which matches the BindingVar name here.
        /// </summary>
        public umsrBlockConnection Exe_Connection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue= "0",

            Desc = "Bei steigender Flanke wird der Wert auf das Signal addiert.",
            RisingEdgeIn = true,
            BindingVar = "DigiStateIn_Bit0",
            BindingConnectionVar = "Exe_Connection",
            InIndex = 0,
            IsIn = true,
            Label = "exe"
        };


        /// <summary>
        /// DefaultValue "10" matches the initial value of _time_var, and "1" on Wert_Connection
        /// matches _wert_var.
        /// </summary>
        public umsrBlockConnection Time_Connection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.float_type,
            DefaultValue= "10",

            Desc = "Zeit der Störung in ms",
            BindingVar = "time_var",
            BindingConnectionVar = "Time_Connection",
            InIndex = 1,
            IsIn = true,
            Label = "time"
        };


        public umsrBlockConnection Wert_Connection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.float_type,
            DefaultValue= "1",

            Desc = "Der Wert, der auf das Signal x aufaddiert werden soll",
            BindingVar = "wert_var",
            BindingConnectionVar = "Wert_Connection",
            InIndex = 2,
            IsIn = true,
            Label = "Wert"
        };


        public umsrBlockConnection X_Connection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.float_type,
            DefaultValue= "0",

            Desc = "Eingangssignal",
            BindingVar = "x_var",
            BindingConnectionVar = "X_Connection",
            InIndex = 3,
            IsIn = true,
            Label = "x"
        };


        /// <summary>
        /// Output valsels form their own numbering (0, 16, 35), separate from the input valsels.
        /// GetConValue, GetOutLabel and GetOutConnectionDataTyp switch on these same numbers.
        /// </summary>
        public umsrBlockConnection Is_Fault_OutConnection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue= "0",

            Desc = "Ist 1 wenn die Störung gerade angewendet wird.",
            BindingVar = "DigiStateIOut",
            BindingConnectionVar = "Is_Fault_OutConnection",
            InIndex = 0,
            IsIn = false,
            Label = "Is Fault"
        };


        /// <summary>
        /// Shares DigiStateIOut with Is Fault and is marked IsNot. GetConValue for valsel 16
        /// returns bit 0 of DigiStateOut inverted, so the two outputs are always opposite.
        /// </summary>
        public umsrBlockConnection NotIs_Fault_Connection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue= "0",

            Desc = "NICHT  Ist 1 wenn die Störung gerade angewendet wird.",

            IsNot = true,
            BindingVar = "DigiStateIOut",
            BindingConnectionVar = "NotIs_Fault_OutConnection",
            CanInSet = true,
            InIndex = 16,
            IsIn = false,
            Label = "! Is Fault"
        };


        /// <summary>
        /// InIndex 35 is the valsel for y in GetConValue, GetOutLabel and GetOutConnectionDataTyp.
        /// </summary>
        public umsrBlockConnection Y_OutConnection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.float_type,
            DefaultValue= "0",
            BindingConnectionVar = "Y_OutConnection",
            Desc = "Ausgangssignal",
            BindingVar = "y_var",
            InIndex = 35,
            IsIn = false,
            Label = "y"
        };



        /// <summary>
        /// The last x and y values read from the device. Both start at 0, the same as their
        /// connections' DefaultValue.
        /// </summary>
        float _x_var;

        float _y_var;


        /// <summary>
        /// Local copy of the fault duration, filled by InitBlockDetails or BlockDataDetailsUpdate,
        /// or written through the time_var setter.
        /// </summary>
        private float _time_var = 10;
        /// <summary>
        /// Offsets inside the block's 200-byte slot, used only by WriteInValaue: 68 for time, 72
        /// for wert, 76 for x and 80 for y. The property setters hard-code the same numbers, so
        /// changing one set of offsets means changing the other too.
        /// </summary>
        public int time_var_memaddr = 0 + 12 + 56;
        private float _wert_var = 1;
        public int wert_var_memaddr = 0 + 12 + 60;
        public int x_var_memaddr = 0 + 12 + 64;
        public int y_var_memaddr = 0 + 12 + 68;
        /// <summary>
        /// Gives a block with default settings and no id, for example for a block palette.
        /// </summary>
        public umsrBlock_Regler_Stoerung(umsrDevice dev) : base(dev)
        {
            SetDefaults();
        }
        /// <summary>
        /// SetDefaults already runs InitByExtCode once. It runs again here after ExtCode is stored,
        /// so that it sees the requested code and not the earlier one.
        /// </summary>
        public umsrBlock_Regler_Stoerung(umsrDevice dev, byte id, int ExtCode = 0) : base(dev)
        {
            Id = id;
            SetDefaults();
            MetaInfo.ExtCode = ExtCode;
            InitByExtCode();
        }
        /// <summary>
        /// Loads a block from a byte record. SetDefaults runs first so that the connection lists
        /// exist before BlockInit processes ba, and InitByExtCode runs last so that it sees
        /// whatever ExtCode the record brought.
        /// </summary>
        public umsrBlock_Regler_Stoerung(umsrDevice dev, byte id, byte[] ba) : base(dev)
        {
            Id = id;
            SetDefaults();
            BlockInit(id, ba);
            InitByExtCode();
        }

        /// <summary>
        /// Resets identity, metadata and the exe bit, then rebuilds the connection arrays. It
        /// leaves the four float fields and the connections' BlockId and ValSel untouched.
        /// </summary>
        public void SetDefaults()
        {
            
            // DataLength is the live data from record offset 60: 8 state bytes and the four
            // floats (bytes 60..83). The connection bytes follow it.
            DataLength = 24;
            BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_REGLER;
            BlockName = "Regler";
            BlockLabel = "r";
            BlockDesc = "Funktionsgruppe der verfügbaren Regler.";
            FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_REGLER_STOERUNG;
            Name = "Stoerung";
            Desc = "Addiert für eine angegebene Zeit, einen festgelegten Wert auf ein Signel.\nGedacht um eine definierte Störung auf eine Regelstrecke wirken zu lassen.  ";
            Label= "St";
            SymbolFile = "block_image2/stoerung.png";
            ValueVataTyp = 15;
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
            // Clears every input bit, including exe on bit 0, before InitConnektionLists runs.
            DigiStateIn = 0x00;

            // This must run before anything reads InConnectionList or OutConnectionList. The
            // connection objects it collects already exist, because property initializers run
            // before the constructor body.
            InitConnektionLists();

            InitByExtCode();
        }

        /// <summary>
        /// Reads 24 bytes: four 4-byte floats (time, wert, x, y), then a BlockId/ValSel byte pair
        /// for each input in the order exe, time, Wert, x. The order must
        /// match GetBlockDetails exactly. The caller must provide at least 24 bytes from pos, and
        /// pos ends 24 further on.
        /// </summary>
        public override void InitBlockDetails(byte id, byte[] ba, ref int pos)
        {
            _time_var = BitConverter.ToSingle(ba, (int)pos); pos += 4;
            _wert_var = BitConverter.ToSingle(ba, (int)pos); pos += 4;
            _x_var = BitConverter.ToSingle(ba, (int)pos); pos += 4;
            _y_var = BitConverter.ToSingle(ba, (int)pos); pos += 4;

            // Each input gets a BlockId byte and a ValSel byte, which presumably name the source
            // block and its output. The outputs get no such pair in this record.
            Exe_Connection.BlockId = ba[pos]; pos++;
            Exe_Connection.ValSel = ba[pos]; pos++;
            Time_Connection.BlockId = ba[pos]; pos++;
            Time_Connection.ValSel = ba[pos]; pos++;
            Wert_Connection.BlockId = ba[pos]; pos++;
            Wert_Connection.ValSel = ba[pos]; pos++;
            X_Connection.BlockId = ba[pos]; pos++;
            X_Connection.ValSel = ba[pos]; pos++;

        }

        /// <summary>
        /// Reads only the four live floats (16 bytes), without the connection bytes. It writes the
        /// fields directly, bypassing the setters, so values coming from the device are never sent
        /// back to it. PropertyChanged fires only for values that differ. For example, if only y
        /// moves from 0.5 to 1.5, only "y_var" is raised.
        /// </summary>
        public override void BlockDataDetailsUpdate(byte[] ba, ref int pos)
        {
            float v = 0;

            v = BitConverter.ToSingle(ba, pos); pos += 4;
            if (_time_var != v)
            {
                _time_var = v;
                OnPropertyChanged(new PropertyChangedEventArgs("time_var"));
            }
            v = BitConverter.ToSingle(ba, pos); pos += 4;
            if (_wert_var != v)
            {
                _wert_var = v;
                OnPropertyChanged(new PropertyChangedEventArgs("wert_var"));
            }
            v = BitConverter.ToSingle(ba, pos); pos += 4;
            if (_x_var != v)
            {
                _x_var = v;
                OnPropertyChanged(new PropertyChangedEventArgs("x_var"));
            }
            v = BitConverter.ToSingle(ba, pos); pos += 4;
            if (_y_var != v)
            {
                _y_var = v;
                OnPropertyChanged(new PropertyChangedEventArgs("y_var"));
            }
        }

        /// <summary>
        /// Mirror of InitBlockDetails. It writes 16 bytes of floats and then 8 connection bytes,
        /// and advances pos by 24. ba must have room for 24 bytes from pos, or BlockCopy or the
        /// indexer throws.
        /// </summary>
        public override void GetBlockDetails(byte id, byte[] ba, ref int pos)
        {
            byte[] b = null;

            // BitConverter.GetBytes of a float always yields 4 bytes, so pos += 4 matches
            // b.Length.
            b = BitConverter.GetBytes(time_var);
            Buffer.BlockCopy(b, 0, ba, (int)pos, b.Length);
            pos += 4;
            b = BitConverter.GetBytes(wert_var);
            Buffer.BlockCopy(b, 0, ba, (int)pos, b.Length);
            pos += 4;
            b = BitConverter.GetBytes(x_var);
            Buffer.BlockCopy(b, 0, ba, (int)pos, b.Length);
            pos += 4;
            b = BitConverter.GetBytes(y_var);
            Buffer.BlockCopy(b, 0, ba, (int)pos, b.Length);
            pos += 4;

            ba[pos] = Exe_Connection.BlockId; pos++;
            ba[pos] = Exe_Connection.ValSel; pos++;

            ba[pos] = Time_Connection.BlockId; pos++;
            ba[pos] = Time_Connection.ValSel; pos++;

            ba[pos] = Wert_Connection.BlockId; pos++;
            ba[pos] = Wert_Connection.ValSel; pos++;

            ba[pos] = X_Connection.BlockId; pos++;
            ba[pos] = X_Connection.ValSel; pos++;

        }
        // Start properties
        public float time_var
        {
            get
            {
                return _time_var;
            }

            // The order is: compare, send to the device, then update the field and raise the
            // event. A NaN never compares equal, so assigning NaN always sends and always raises.
            set
            {
                if (_time_var == value)
                    return;
                // The device address is Id * 200 + 68. For example, block Id 3 writes 4 bytes at
                // 668. With no device or no commands, only the local value changes.
                if (Device != null && Device.commands != null)
                    Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 68u, 4u, BitConverter.GetBytes(value));
                _time_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("time_var"));
            }
        }
        public float wert_var
        {
            get
            {
                return _wert_var;
            }

            // Same pattern as time_var, at offset 72. Block Id 3 writes at 672.
            set
            {
                if (_wert_var == value)
                    return;
                if (Device != null && Device.commands != null)
                    Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 72u, 4u, BitConverter.GetBytes(value));
                _wert_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("wert_var"));
            }
        }
        public float x_var
        {
            get
            {
                return _x_var;
            }

            // Offset 76. Writing x here sends the input value to the device at once.
            set
            {
                if (_x_var == value)
                    return;
                if (Device != null && Device.commands != null)
                    Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 76u, 4u, BitConverter.GetBytes(value));
                _x_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("x_var"));
            }
        }
        public float y_var
        {
            get
            {
                return _y_var;
            }

            // Offset 80, the output slot. Setting y locally also sends it to the device.
            set
            {
                if (_y_var == value)
                    return;
                if (Device != null && Device.commands != null)
                    Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 80u, 4u, BitConverter.GetBytes(value));
                _y_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("y_var"));
            }
        }
        // End Properties


        public void InitConnektionLists()
        {
            // The list order sets the order of InConnectionList and OutConnectionList. The
            // variable list stays empty, so InternVariableList has no entries.
            List<umsrBlockConnection> inlist = new List<umsrBlockConnection>();
            List<umsrBlockConnection> outlist = new List<umsrBlockConnection>();
            List<umsrInternVarDesc> varlist = new List<umsrInternVarDesc>();

            inlist.Add(Exe_Connection);
            inlist.Add(Time_Connection);
            inlist.Add(Wert_Connection);
            inlist.Add(X_Connection);
            outlist.Add(Is_Fault_OutConnection);
            outlist.Add(NotIs_Fault_Connection);
            outlist.Add(Y_OutConnection);


            // These counts come out as one numeric output (y), three numeric inputs, two digital
            // outputs and one digital input (exe).
            NumericOutConnectionCount = outlist.Where(b => !(b.DataType == BlockConnectionDataTyp.dig_type)).Count();
            NumericInConnectionCout = inlist.Where(b => !(b.DataType == BlockConnectionDataTyp.dig_type)).Count();
            DigitalOutConnectionCount = outlist.Where(b => b.DataType == BlockConnectionDataTyp.dig_type).Count();
            DigitalInConnectionCount = inlist.Where(b => b.DataType == BlockConnectionDataTyp.dig_type).Count();
            // Each connection gets a back reference to this block. Without it, a connection would
            // not know which block it belongs to.
            foreach (umsrBlockConnection c in inlist)
                c.parentblock = this;
            foreach (umsrBlockConnection c in outlist)
                c.parentblock = this;
            InConnectionList = inlist.ToArray();
            OutConnectionList = outlist.ToArray();
            InternVariableList = varlist.ToArray();
        }


        /// <summary>
        /// Any float input counts as true when it is not exactly 0, so 0.0001 gives true. An
        /// unknown valsel returns false and leaves val unchanged.
        /// </summary>
        public override bool GetInConValue(int valsel, ref bool val)
        {
            switch (valsel)
            {
                    case 0:
                    val = (DigiStateIn & 0b1) != 0;
                    return true;
                case 1:
                    val = time_var != 0;
                    return true;
                case 2:
                    val = wert_var != 0;
                    return true;
                case 3:
                    val = x_var != 0;
                    return true;
                default:
                    return false;
            }
        }
        /// <summary>
        /// The casts to int truncate toward zero, so a time of 2.7 gives 2 and -2.7 gives -2.
        /// </summary>
        public override bool GetInConValue(int valsel, ref int val)
        {
            switch (valsel)
            {
                    case 0:
                    val = (DigiStateIn & 0b1) != 0 ? 1 : 0;
                    return true;
                case 1:
                    val = (int)time_var;
                    return true;
                case 2:
                    val = (int)wert_var;
                    return true;
                case 3:
                    val = (int)x_var;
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
                    val = (DigiStateIn & 0b1) != 0 ? 1f : 0f;
                    return true;
                case 1:
                    val = (float)time_var;
                    return true;
                case 2:
                    val = (float)wert_var;
                    return true;
                case 3:
                    val = (float)x_var;
                    return true;
                default:
                    return false;
            }
        }
        /// <summary>
        /// An unknown valsel returns 0, which cannot be told apart from a real zero input.
        /// </summary>
        public override double GetInConValue(int valsel)
        {
            switch (valsel)
            {
                case 0:
                    return (DigiStateIn & 0b1) != 0 ? 1 : 0;
                case 1:
                    return time_var;
                case 2:
                    return wert_var;
                case 3:
                    return x_var;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Returns "" for any valsel other than 0, 16 or 35.
        /// </summary>
        public override string GetOutLabel(int valsel)
        {
            switch (valsel)
            {
                    case 0:
                    return "Is Fault";
                    case 16:
                    return "!Is Fault";
                    case 35:
                    return "y";
                default:
                    return "";
            }
        }
        /// <summary>
        /// Input labels match the Label of each input connection, keyed by InIndex.
        /// </summary>
        public override string GetInLabel(int valsel)
        {
            switch (valsel)
            {
                    case 0:
                    return "exe";
                    case 1:
                    return "time";
                    case 2:
                    return "Wert";
                    case 3:
                    return "x";
                default:
                    return "";
            }
        }

        /// <summary>
        /// Only changes local state. The exe bit reaches the device through WriteInValaue(0), while
        /// the float cases go through the property setters, which send at once. Unknown valsels do
        /// nothing.
        /// </summary>
        public override void SetInConValue(int valsel, bool val)
        {
            switch (valsel)
            {
                    // Sets bit 0 for true. For false, the mask 0xfffe clears bit 0 and keeps bits
                    // 1 to 15.
                    case 0:
                    if(val)
                        DigiStateIn |= 0b1;
                    else
                        DigiStateIn &= 0xfffe;
                    return;
                    case 1:
                    time_var = val ? 1 : 0;
                    return;
                    case 2:
                    wert_var = val ? 1 : 0;
                    return;
                    case 3:
                    x_var = val ? 1 : 0;
                    return;
            }
        }
        /// <summary>
        /// The float inputs take val converted to float, so 7 becomes 7.0 and is sent through the
        /// setter.
        /// </summary>
        public override void SetInConValue(int valsel, int val)
        {
            switch (valsel)
            {
                    case 0:
                    if(val != 0)
                        DigiStateIn |= 0b1;
                    else
                        DigiStateIn &= 0xfffe;
                    return;
                    case 1:
                    time_var = (int)val;
                    return;
                    case 2:
                    wert_var = (int)val;
                    return;
                    case 3:
                    x_var = (int)val;
                    return;
            }

        }
        /// <summary>
        /// For exe, any nonzero float sets the bit, so 0.5 counts as on.
        /// </summary>
        public override void SetInConValue(int valsel, float val)
        {
            switch (valsel)
            {
                    case 0:
                    if(val != 0)
                        DigiStateIn |= 0b1;
                    else
                        DigiStateIn &= 0xfffe;
                    return;
                    case 1:
                    time_var = (float)val;
                    return;
                    case 2:
                    wert_var = (float)val;
                    return;
                    case 3:
                    x_var = (float)val;
                    return;
            }

        }

        /// <summary>
        /// Sends the current value of one input to the device under DataUpdateLock. If the lock
        /// cannot be taken within 1000 ms, it returns without sending and without any error.
        /// </summary>
        public override void WriteInValaue(int valsel)
        {
            if (!Monitor.TryEnter(DataUpdateLock, 1000))
                return;
            try
            {

                byte[] b = null;
                int memaddr = 0;
                // exe is sent as the whole DigiStateIn word at DigiStateInAddrOffset, not as a
                // single bit. An unknown valsel leaves b null, so nothing is sent.
                switch (valsel)
                {
                        case 0:
                        b = BitConverter.GetBytes(DigiStateIn);
                        memaddr = DigiStateInAddrOffset;
                        break;
                    case 1:
                        b = BitConverter.GetBytes(time_var);
                        memaddr = time_var_memaddr;
                        break;
                    case 2:
                        b = BitConverter.GetBytes(wert_var);
                        memaddr = wert_var_memaddr;
                        break;
                    case 3:
                        b = BitConverter.GetBytes(x_var);
                        memaddr = x_var_memaddr;
                        break;
                }
                // The address is Id * 200 + memaddr. For example, Id 2 with valsel 2 writes 4
                // bytes at 472.
                if (b != null)
                    Device.commands.umsr_BlockSetBlockConfig(Id * 200u + (uint)memaddr, (uint)b.Length, b);
            }
            finally { Monitor.Exit(DataUpdateLock); }

        }


        /// <summary>
        /// The output bits come from DigiStateOut, not from DigiStateIn. The y output is true only
        /// when it is not exactly 0.
        /// </summary>
        public override bool GetConValue(int valsel, ref bool val)
        {
            switch (valsel)
            {
                case 0:
                    val = (DigiStateOut & 0b1) != 0;
                    return true;
                case 16:
                    val = (DigiStateOut & 0b1) == 0;
                    return true;
                case 35:
                    val = y_var != 0;
                    return true;
                default:
                    return false;
            }
        }
        public override bool GetConValue(int valsel, ref int val)
        {
            switch (valsel)
            {
                case 0:
                    val = (DigiStateOut & 0b1) != 0 ? 1 : 0;
                    return true;
                case 16:
                    // Valsel 16 is the negation of valsel 0. When bit 0 is 1, this returns 0.
                    val = (DigiStateOut & 0b1) != 0 ? 0 : 1;
                    return true;
                case 35:
                    val = (int)y_var;
                    return true;
                default:
                    return false;
            }
        }
        public override bool GetConValue(int valsel, ref float val)
        {
            switch (valsel)
            {
                case 0:
                    val = (DigiStateOut & 0b1) != 0 ? 1f : 0f;
                    return true;
                case 16:
                    val = (DigiStateOut & 0b1) != 0 ? 0f : 1f;
                    return true;
                case 35:
                    val = (float)y_var;
                    return true;
                default:
                    return false;
            }
        }
        /// <summary>
        /// Any valsel other than 0, 16 or 35 returns No.
        /// </summary>
        public override BlockConnectionDataTyp GetOutConnectionDataTyp(int valsel)
        {
            switch (valsel)
            {
                case 0:
                    return BlockConnectionDataTyp.dig_type;
                case 16:
                    return BlockConnectionDataTyp.dig_type;
                case 35:
                    return BlockConnectionDataTyp.float_type;
            }


            return BlockConnectionDataTyp.No;
        }

        /// <summary>
        /// Maps 0 and 16 to digital and 1 to 3 to float. Any other valsel returns No.
        /// </summary>
        public override BlockConnectionDataTyp GetInConnectionDataTyp(int valsel)
        {
            switch (valsel)
            {
                case 0:
                    return BlockConnectionDataTyp.dig_type;
                case 16:
                    return BlockConnectionDataTyp.dig_type;
                case 1:
                case 2:
                case 3:
                    return BlockConnectionDataTyp.float_type;
            }


            return BlockConnectionDataTyp.No;
        }

        /// <summary>
        /// Rounds y to MetaInfo.Format decimals, which SetDefaults sets to 3, so 1.23456 becomes
        /// "1.235". The decimal separator follows the current culture, and Math.Round throws if
        /// Format is outside 0 to 15.
        /// </summary>
        public override string GetBlockValueText()
        {
            return (Math.Round(y_var, MetaInfo.Format).ToString());
        }

    }
}
