/*
 * Mirrors one plausibility function block of a device: a use-default bit, five float variables (x,
 * max, min, default, y) and two digital outputs that report the state of bit 0 of DigiStateOut.
 * The constructors call SetDefaults, which fixes the block identity and builds the connection
 * arrays; the byte-array constructor then fills the variables and input links through the base
 * BlockInit. InitBlockDetails and GetBlockDetails read and write one fixed byte layout, and
 * BlockDataDetailsUpdate refreshes the floats from later device data. Edits made through the
 * properties or SetInConValue are sent to device memory at Id*200 plus a per-variable offset. The
 * interval test is not evaluated here; y and the digital outputs are only read back.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using System.ComponentModel;

namespace valleLia.Blocks
{
    public class umsrBlock_Analogwertverarbeitung_Plausibilität : umsrBlock
    {
        /// <summary>
        /// The InIndex values 0 to 4 of the five inputs are the valsel numbers used by
        /// GetInConValue, SetInConValue, GetInLabel and WriteInValaue. Renumbering an input means
        /// changing every one of those switches.
        /// </summary>
        public umsrBlockConnection Use_Default_Connection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = "Wenn '1', wird der Defaultwert ausgegeben, wenn sich der Eingangswert nicht im Intervall befindet. Sonst wird in diesem Fall der vorhergehende Wert verwendet. ", BindingVar = "DigiStateIn_Bit0", BindingConnectionVar = "Use_Default_Connection", InIndex = 0, IsIn = true, Label = "use default" };
        public umsrBlockConnection X_Connection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.float_type, DefaultValue = "0", Desc = "Eingangswert", BindingVar = "x_var", BindingConnectionVar = "X_Connection", InIndex = 1, IsIn = true, Label = "x" };
        public umsrBlockConnection Max_Connection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.float_type, DefaultValue = "0", Desc = "Obere Grenze", BindingVar = "max_var", BindingConnectionVar = "Max_Connection", InIndex = 2, IsIn = true, Label = "max" };
        public umsrBlockConnection Min_Connection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.float_type, DefaultValue = "0", Desc = "Untere Grenze", BindingVar = "min_var", BindingConnectionVar = "Min_Connection", InIndex = 3, IsIn = true, Label = "min" };
        public umsrBlockConnection Default_Connection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.float_type, DefaultValue = "0", Desc = "Default-Wert, wird ausgegeben, wenn sich der Eingangswert nicht im Intervall befindet.", BindingVar = "default_var", BindingConnectionVar = "Default_Connection", InIndex = 4, IsIn = true, Label = "default" };

        /// <summary>
        /// The output InIndex values 0, 16 and 36 are the valsels handled by GetConValue,
        /// GetOutLabel and GetOutConnectionDataTyp. Both digital outputs bind to the same
        /// DigiStateIOut, and the second one (IsNot) reports the inverse of bit 0.
        /// </summary>
        public umsrBlockConnection Im_Intervall_OutConnection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = "", BindingVar = "DigiStateIOut", BindingConnectionVar = "Im_Intervall_OutConnection", InIndex = 0, IsIn = false, Label = "im Intervall" };
        public umsrBlockConnection NotIm_Intervall_Connection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = "NICHT  ", IsNot = true, BindingVar = "DigiStateIOut", BindingConnectionVar = "NotIm_Intervall_Connection", CanInSet = true, InIndex = 16, IsIn = false, Label = "! im Intervall" };
        public umsrBlockConnection Y_OutConnection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.float_type, DefaultValue = "0", BindingConnectionVar = "Y_OutConnection", Desc = "Ausgangswert", BindingVar = "y_var", InIndex = 36, IsIn = false, Label = "y" };

        /// <summary>
        /// Each private float is paired with a byte offset inside the block's device memory. The
        /// offsets step by 4, one float each: 68, 72, 76, 80, 84. The property setters hard-code
        /// the same numbers, while WriteInValaue reads these public fields, so changing one place
        /// without the other sends writes to different addresses.
        /// </summary>
        private float _x_var;
        public int x_var_memaddr = 68;
        private float _max_var;
        public int max_var_memaddr = 72;
        private float _min_var;
        public int min_var_memaddr = 76;
        private float _default_var;
        public int default_var_memaddr = 80;
        private float _y_var;
        public int y_var_memaddr = 84;

        /// <summary>
        /// Builds a block with default settings only; Id keeps the value from the base constructor.
        /// </summary>
        public umsrBlock_Analogwertverarbeitung_Plausibilität(valleLia.umsrSystem.umsrDevice dev) : base(dev) { SetDefaults(); }

        /// <summary>
        /// SetDefaults already calls InitByExtCode once, before ExtCode is assigned. Only the
        /// second call here sees the ExtCode passed in.
        /// </summary>
        public umsrBlock_Analogwertverarbeitung_Plausibilität(valleLia.umsrSystem.umsrDevice dev, byte id, int ExtCode = 0) : base(dev)
        {
            Id = id;
            SetDefaults();
            MetaInfo.ExtCode = (int)ExtCode;
            InitByExtCode();
        }

        /// <summary>
        /// Defaults come first so that BlockInit overwrites them with the block data in ba.
        /// InitByExtCode runs again afterwards so it sees whatever state BlockInit has set.
        /// </summary>
        public umsrBlock_Analogwertverarbeitung_Plausibilität(valleLia.umsrSystem.umsrDevice dev, byte id, byte[] ba) : base(dev)
        {
            Id = id;
            SetDefaults();
            BlockInit(id, ba);
            InitByExtCode();
        }

        /// <summary>
        /// Sets the constants that identify the block type and function, plus the display metadata.
        /// MetaInfo.Format = 3 is the number of decimals GetBlockValueText uses for y.
        /// </summary>
        public void SetDefaults()
        {
            DataLength = 28;
            BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_ANALOGWERTVERARBEITUNG;
            BlockName = "Analogwertverarbeitung";
            BlockLabel = "av";
            BlockDesc = "Funktionsgruppe zur Verarbeitung analoger Signale";
            FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ANALOGWERTVERARBEITUNG_PLAUSIBILITAET;

            Name = "Plausibilität";
            Desc = "Es wird ein Eingangswert daraufhin geprüft," +
                " ob er innerhalb  vorgegebener Grenzen liegt." +
                " Wenn nicht, wird  der vorhergehende Wert oder optional der Default-Wert ausgegeben.";
            Label = "pla";
            SymbolFile = "block_image2/an_plausibility.png";
            ValueVataTyp = 0x1F;

            MetaInfo.Format = 3;
            MetaInfo.Name = "";
            MetaInfo.PosX = 0;
            MetaInfo.PosY = 0;
            MetaInfo.ImgAlt = 0;
            MetaInfo.SizeY = 100;
            MetaInfo.Category = "";
            MetaInfo.Unit = "";
            MetaInfo.Setting = 0xFFFF;

            // Clears the parameter and the digital input word before the connection arrays are
            // rebuilt. Each call of SetDefaults therefore replaces InConnectionList and
            // OutConnectionList with new arrays.
            Param = 0;
            DigiStateIn = 0;
            InitConnektionLists();
            InitByExtCode();
        }

        /// <summary>
        /// Reads 30 bytes starting at pos: five floats (x, max, min, default, y) in bytes 0–19,
        /// then a BlockId/ValSel byte pair for each input. Example: pos = 10 reads the floats from
        /// 10–29 and the pairs from 30–39, and leaves pos at 40. BitConverter uses the machine's
        /// byte order, so the data has to come in that order.
        /// </summary>
        public override void InitBlockDetails(byte id, byte[] ba, ref int pos)
        {
            _x_var = BitConverter.ToSingle(ba, pos); pos += 4;
            _max_var = BitConverter.ToSingle(ba, pos); pos += 4;
            _min_var = BitConverter.ToSingle(ba, pos); pos += 4;
            _default_var = BitConverter.ToSingle(ba, pos); pos += 4;
            _y_var = BitConverter.ToSingle(ba, pos); pos += 4;
            // The pairs come in the same order as in_list in InitConnektionLists, use default
            // first and default last. They tell which block and which valsel feed each input.
            Use_Default_Connection.BlockId = ba[pos]; pos += 1;
            Use_Default_Connection.ValSel = ba[pos]; pos += 1;
            X_Connection.BlockId = ba[pos]; pos += 1;
            X_Connection.ValSel = ba[pos]; pos += 1;
            Max_Connection.BlockId = ba[pos]; pos += 1;
            Max_Connection.ValSel = ba[pos]; pos += 1;
            Min_Connection.BlockId = ba[pos]; pos += 1;
            Min_Connection.ValSel = ba[pos]; pos += 1;
            Default_Connection.BlockId = ba[pos]; pos += 1;
            Default_Connection.ValSel = ba[pos]; pos += 1;
        }

        /// <summary>
        /// Refreshes the five floats from device data in the same order as InitBlockDetails, but
        /// reads no link bytes, so pos advances by 20. It writes the fields directly instead of
        /// using the setters, so incoming values are not sent back to the device. PropertyChanged
        /// fires only for values that differ.
        /// </summary>
        public override void BlockDataDetailsUpdate(byte[] ba, ref int pos)
        {
            float val = 0;

            val = BitConverter.ToSingle(ba, pos); pos += 4;
            if (_x_var != val)
            {
                _x_var = val;
                OnPropertyChanged(new PropertyChangedEventArgs("x_var"));
            }
            val = BitConverter.ToSingle(ba, pos); pos += 4;
            if (_max_var != val)
            {
                _max_var = val;
                OnPropertyChanged(new PropertyChangedEventArgs("max_var"));
            }
            val = BitConverter.ToSingle(ba, pos); pos += 4;
            if (_min_var != val)
            {
                _min_var = val;
                OnPropertyChanged(new PropertyChangedEventArgs("min_var"));
            }
            val = BitConverter.ToSingle(ba, pos); pos += 4;
            if (_default_var != val)
            {
                _default_var = val;
                OnPropertyChanged(new PropertyChangedEventArgs("default_var"));
            }
            val = BitConverter.ToSingle(ba, pos); pos += 4;
            if (_y_var != val)
            {
                _y_var = val;
                OnPropertyChanged(new PropertyChangedEventArgs("y_var"));
            }
        }

        /// <summary>
        /// The inverse of InitBlockDetails, with the same order and the same 30 bytes. The caller's
        /// array needs room for 30 bytes from pos, or BlockCopy or the index writes throw.
        /// </summary>
        public override void GetBlockDetails(byte id, byte[] ba, ref int pos)
        {
            byte[] blk = BitConverter.GetBytes(x_var);
            System.Buffer.BlockCopy(blk, 0, ba, pos, blk.Length); pos += 4;
            blk = BitConverter.GetBytes(max_var);
            System.Buffer.BlockCopy(blk, 0, ba, pos, blk.Length); pos += 4;
            blk = BitConverter.GetBytes(min_var);
            System.Buffer.BlockCopy(blk, 0, ba, pos, blk.Length); pos += 4;
            blk = BitConverter.GetBytes(default_var);
            System.Buffer.BlockCopy(blk, 0, ba, pos, blk.Length); pos += 4;
            blk = BitConverter.GetBytes(y_var);
            System.Buffer.BlockCopy(blk, 0, ba, pos, blk.Length); pos += 4;
            ba[pos] = Use_Default_Connection.BlockId; pos += 1;
            ba[pos] = Use_Default_Connection.ValSel; pos += 1;
            ba[pos] = X_Connection.BlockId; pos += 1;
            ba[pos] = X_Connection.ValSel; pos += 1;
            ba[pos] = Max_Connection.BlockId; pos += 1;
            ba[pos] = Max_Connection.ValSel; pos += 1;
            ba[pos] = Min_Connection.BlockId; pos += 1;
            ba[pos] = Min_Connection.ValSel; pos += 1;
            ba[pos] = Default_Connection.BlockId; pos += 1;
            ba[pos] = Default_Connection.ValSel; pos += 1;
        }

        /// <summary>
        /// The setter sends the new value to address Id*200 + 68 before it updates the field.
        /// Example: Id 2 gives 468. Without a Device or commands object only the local value and
        /// the notification change. An equal value is skipped, but NaN never equals itself, so
        /// assigning NaN always sends again.
        /// </summary>
        public float x_var
        {
            get { return _x_var; }
            set
            {
                if (_x_var != value)
                {
                    if ((Device != null) && (Device.commands != null))
                    {
                        Device.commands.umsr_BlockSetBlockConfig((uint)(Id * 200 + 68), 4, BitConverter.GetBytes(value));
                    }
                    _x_var = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("x_var"));
                }
            }
        }

        /// <summary>
        /// The upper limit, written to Id*200 + 72 under the same rules as x_var.
        /// </summary>
        public float max_var
        {
            get { return _max_var; }
            set
            {
                if (_max_var != value)
                {
                    if ((Device != null) && (Device.commands != null))
                    {
                        Device.commands.umsr_BlockSetBlockConfig((uint)(Id * 200 + 72), 4, BitConverter.GetBytes(value));
                    }
                    _max_var = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("max_var"));
                }
            }
        }

        /// <summary>
        /// The lower limit, written to Id*200 + 76.
        /// </summary>
        public float min_var
        {
            get { return _min_var; }
            set
            {
                if (_min_var != value)
                {
                    if ((Device != null) && (Device.commands != null))
                    {
                        Device.commands.umsr_BlockSetBlockConfig((uint)(Id * 200 + 76), 4, BitConverter.GetBytes(value));
                    }
                    _min_var = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("min_var"));
                }
            }
        }

        /// <summary>
        /// The replacement value, written to Id*200 + 80.
        /// </summary>
        public float default_var
        {
            get { return _default_var; }
            set
            {
                if (_default_var != value)
                {
                    if ((Device != null) && (Device.commands != null))
                    {
                        Device.commands.umsr_BlockSetBlockConfig((uint)(Id * 200 + 80), 4, BitConverter.GetBytes(value));
                    }
                    _default_var = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("default_var"));
                }
            }
        }

        /// <summary>
        /// The output value. Assigning it also writes to the device at Id*200 + 84, while
        /// BlockDataDetailsUpdate only mirrors it.
        /// </summary>
        public float y_var
        {
            get { return _y_var; }
            set
            {
                if (_y_var != value)
                {
                    if ((Device != null) && (Device.commands != null))
                    {
                        Device.commands.umsr_BlockSetBlockConfig((uint)(Id * 200 + 84), 4, BitConverter.GetBytes(value));
                    }
                    _y_var = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("y_var"));
                }
            }
        }

        /// <summary>
        /// The order in which connections are added sets their positions in InConnectionList and
        /// OutConnectionList. Counting by data type gives 4 numeric inputs, 1 digital input, 1
        /// numeric output and 2 digital outputs. The block has no internal variables, so
        /// InternVariableList becomes an empty array.
        /// </summary>
        public void InitConnektionLists()
        {
            List<umsrBlockConnection> in_list = new List<umsrBlockConnection>();
            List<umsrBlockConnection> out_list = new List<umsrBlockConnection>();
            List<umsrInternVarDesc> innerVarList = new List<umsrInternVarDesc>();

            in_list.Add(Use_Default_Connection);
            in_list.Add(X_Connection);
            in_list.Add(Max_Connection);
            in_list.Add(Min_Connection);
            in_list.Add(Default_Connection);

            out_list.Add(Im_Intervall_OutConnection);
            out_list.Add(NotIm_Intervall_Connection);
            out_list.Add(Y_OutConnection);

            NumericOutConnectionCount = out_list.Where(b => b.DataType != BlockConnectionDataTyp.dig_type).Count();
            NumericInConnectionCout = in_list.Where(b => b.DataType != BlockConnectionDataTyp.dig_type).Count();
            DigitalOutConnectionCount = out_list.Where(b => b.DataType == BlockConnectionDataTyp.dig_type).Count();
            DigitalInConnectionCount = in_list.Where(b => b.DataType == BlockConnectionDataTyp.dig_type).Count();
            // Links every connection back to this block so that a connection knows which block it
            // belongs to.
            foreach (umsrBlockConnection con in in_list)
            {
                con.parentblock = this;
            }
            foreach (umsrBlockConnection con in out_list)
            {
                con.parentblock = this;
            }
            InConnectionList = in_list.ToArray();
            OutConnectionList = out_list.ToArray();
            InternVariableList = innerVarList.ToArray();
        }

        /// <summary>
        /// Valsel 0 tests bit 0 of DigiStateIn. A float counts as true when it is nonzero, so even
        /// 0.001 gives true. An unknown valsel returns false and leaves val unchanged.
        /// </summary>
        public override bool GetInConValue(int valsel, ref bool val)
        {
            switch (valsel)
            {
                case 0: val = (DigiStateIn & (0x1)) != 0; break;
                case 1: val = x_var != 0; break;
                case 2: val = max_var != 0; break;
                case 3: val = min_var != 0; break;
                case 4: val = default_var != 0; break;
                default: return false;
            }
            return true;
        }

        /// <summary>
        /// The float-to-int cast truncates toward zero: 2.9 gives 2 and -2.9 gives -2.
        /// </summary>
        public override bool GetInConValue(int valsel, ref int val)
        {
            switch (valsel)
            {
                case 0: val = (DigiStateIn & (0x1)) != 0 ? 1 : 0; break;
                case 1: val = (int)x_var; break;
                case 2: val = (int)max_var; break;
                case 3: val = (int)min_var; break;
                case 4: val = (int)default_var; break;
                default: return false;
            }
            return true;
        }

        /// <summary>
        /// The digital input comes back as 1 or 0; the floats are returned as stored.
        /// </summary>
        public override bool GetInConValue(int valsel, ref float val)
        {
            switch (valsel)
            {
                case 0: val = (DigiStateIn & (0x1)) != 0 ? 1 : 0; break;
                case 1: val = (float)x_var; break;
                case 2: val = (float)max_var; break;
                case 3: val = (float)min_var; break;
                case 4: val = (float)default_var; break;
                default: return false;
            }
            return true;
        }

        /// <summary>
        /// An unknown valsel returns 0, which looks the same as a real zero value. Use the ref
        /// overloads when the two have to be told apart.
        /// </summary>
        public override double GetInConValue(int valsel)
        {
            switch (valsel)
            {
                case 0: return ((DigiStateIn & 0x1) != 0 ? 1 : 0);
                case 1: return x_var;
                case 2: return max_var;
                case 3: return min_var;
                case 4: return default_var;
                default: return 0;
            }
        }

        /// <summary>
        /// Output names keyed by the valsels 0, 16 and 36; any other valsel gets an empty string.
        /// </summary>
        public override String GetOutLabel(int valsel)
        {
            switch (valsel)
            {
                case 0: return "im Intervall"; ;
                case 16: return "!im Intervall"; ;
                case 36: return "y";
                default: return "";
            }
        }

        /// <summary>
        /// Input names keyed by the valsels 0 to 4, matching the Label of each input connection.
        /// </summary>
        public override String GetInLabel(int valsel)
        {
            switch (valsel)
            {
                case 0: return "use default"; ;
                case 1: return "x";
                case 2: return "max";
                case 3: return "min";
                case 4: return "default";
                default: return "";
            }
        }

        /// <summary>
        /// Valsel 0 sets or clears bit 0 with the mask 0xFFFE and keeps bits 1 to 15. It changes
        /// only the local word; WriteInValaue(0) sends it to the device. Valsels 1 to 4 go through
        /// the property setters, so true becomes 1 and false 0 and both are written to the device
        /// at once.
        /// </summary>
        public override void SetInConValue(int valsel, bool val)
        {
            switch (valsel)
            {
                case 0: if (val) DigiStateIn |= 0x1; else DigiStateIn &= 0xFFFE; break;
                case 1: x_var = val ? 1 : 0; break;
                case 2: max_var = val ? 1 : 0; break;
                case 3: min_var = val ? 1 : 0; break;
                case 4: default_var = val ? 1 : 0; break;
                default: break;
            }
        }

        /// <summary>
        /// Converting int to float loses precision above 2^24: 16777217 is stored as 16777216.
        /// </summary>
        public override void SetInConValue(int valsel, int val)
        {
            switch (valsel)
            {
                case 0: if (val != 0) DigiStateIn |= 0x1; else DigiStateIn &= 0xFFFE; break;
                case 1: x_var = val; break;
                case 2: max_var = val; break;
                case 3: min_var = val; break;
                case 4: default_var = val; break;
                default: break;
            }
        }

        /// <summary>
        /// Same mapping as the other overloads: any nonzero value sets the bit, and the floats go
        /// through their setters.
        /// </summary>
        public override void SetInConValue(int valsel, float val)
        {
            switch (valsel)
            {
                case 0: if (val != 0) DigiStateIn |= 0x1; else DigiStateIn &= 0xFFFE; break;
                case 1: x_var = (float)val; break;
                case 2: max_var = (float)val; break;
                case 3: min_var = (float)val; break;
                case 4: default_var = (float)val; break;
                default: break;
            }
        }

        /// <summary>
        /// Sends the current value of one input to the device under the shared DataUpdateLock.
        /// </summary>
        public override void WriteInValaue(int valsel)
        {
            // Waits at most 1000 ms for the lock. If it is still held, the method returns without
            // writing anything and without an error.
            if (System.Threading.Monitor.TryEnter(umsrBlock.DataUpdateLock, 1000))
            {
                try
                {
                    byte[] buf = null;
                    int adr = 0;

                    switch (valsel)
                    {
                        // The digital word uses DigiStateInAddrOffset instead of a *_memaddr
                        // field. The buffer length, and so the number of bytes sent, follows the
                        // type of DigiStateIn.
                        case 0: buf = System.BitConverter.GetBytes(DigiStateIn); adr = DigiStateInAddrOffset; break;
                        case 1: buf = System.BitConverter.GetBytes(x_var); adr = x_var_memaddr; break;
                        case 2: buf = System.BitConverter.GetBytes(max_var); adr = max_var_memaddr; break;
                        case 3: buf = System.BitConverter.GetBytes(min_var); adr = min_var_memaddr; break;
                        case 4: buf = System.BitConverter.GetBytes(default_var); adr = default_var_memaddr; break;
                    }
                    // An unknown valsel leaves buf null, and then nothing is sent.
                    if (buf != null)
                    {
                        Device.commands.umsr_BlockSetBlockConfig((uint)(Id * 200 + adr), (uint)buf.Length, buf);
                    }
                }
                finally
                {
                    // Releases the lock even when the device call throws, so later updates are not
                    // blocked.
                    System.Threading.Monitor.Exit(umsrBlock.DataUpdateLock);
                }
            }
        }

        /// <summary>
        /// Valsel 0 gives bit 0 of DigiStateOut, 16 gives its inverse and 36 gives y. Each call
        /// reads one snapshot value, so 0 and 16 are always opposite.
        /// </summary>
        public override bool GetConValue(int valsel, ref bool val)
        {
            switch (valsel)
            {
                case 0: val = (DigiStateOut & (0x1)) != 0; break;
                case 16: val = (DigiStateOut & (0x1)) == 0; break;
                case 36: val = y_var != 0; break;
                default: return false;
            }
            return true;
        }

        /// <summary>
        /// The same mapping as integers. The digital outputs give 1 or 0, and y is truncated toward
        /// zero.
        /// </summary>
        public override bool GetConValue(int valsel, ref int val)
        {
            switch (valsel)
            {
                case 0: val = (DigiStateOut & (0x1)) != 0 ? 1 : 0; break;
                case 16: val = (DigiStateOut & (0x1)) != 0 ? 0 : 1; break;
                case 36: val = (int)y_var; break;
                default: return false;
            }
            return true;
        }

        public override bool GetConValue(int valsel, ref float val)
        {
            switch (valsel)
            {
                case 0: val = (DigiStateOut & (0x1)) != 0 ? 1 : 0; break;
                case 16: val = (DigiStateOut & (0x1)) != 0 ? 0 : 1; break;
                case 36: val = (float)y_var; break;
                default: return false;
            }
            return true;
        }

        /// <summary>
        /// Output types for valsels 0, 16 and 36; any other valsel gives No.
        /// </summary>
        public override BlockConnectionDataTyp GetOutConnectionDataTyp(int valsel)
        {
            switch (valsel)
            {
                case 0: return BlockConnectionDataTyp.dig_type;
                case 16: return BlockConnectionDataTyp.dig_type;
                case 36: return BlockConnectionDataTyp.float_type;
                default: return BlockConnectionDataTyp.No;
            }
        }

        /// <summary>
        /// Input types for valsels 0 to 4; valsel 16 is reported as digital too, and anything else
        /// gives No.
        /// </summary>
        public override BlockConnectionDataTyp GetInConnectionDataTyp(int valsel)
        {
            switch (valsel)
            {
                case 0: return BlockConnectionDataTyp.dig_type;
                case 1: return BlockConnectionDataTyp.float_type;
                case 2: return BlockConnectionDataTyp.float_type;
                case 3: return BlockConnectionDataTyp.float_type;
                case 4: return BlockConnectionDataTyp.float_type;
                case 16: return BlockConnectionDataTyp.dig_type;
                default: return BlockConnectionDataTyp.No;
            }
        }

        /// <summary>
        /// Rounds y to MetaInfo.Format decimals, which is 3 after SetDefaults. Math.Round rounds
        /// midpoints to even, and ToString uses the current culture: 1.23456 becomes "1.235" with a
        /// period decimal separator. Math.Round throws if Format is outside 0 to 15.
        /// </summary>
        public override string GetBlockValueText()
        {
            return Math.Round(y_var, MetaInfo.Format).ToString();
        }
    }
}
