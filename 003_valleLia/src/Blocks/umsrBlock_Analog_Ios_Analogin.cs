/*
 * Models one analog input block of a device: it holds the raw converter value, three float
 * coefficients and the scaled result, and mirrors them to the device. The byte-array methods read
 * and write these values in a fixed layout of five floats followed by three pairs of connection
 * bytes. The periodic update reads only the five floats and raises a change notification for each
 * one that differs. Property setters and WriteInValaue push single values to the device at the
 * block base Id * 200 plus a per-value offset. Inputs are addressed by selector 0..2 and outputs
 * by 35 and 39 throughout, matching the connections' InIndex values.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace valleLia.Blocks
{
    public class umsrBlock_Analog_Ios_Analogin : umsrBlock
    {
        /// <summary>
        /// Does not set Id; only the defaults are applied.
        /// </summary>
        public umsrBlock_Analog_Ios_Analogin(umsrSystem.umsrDevice dev) : base(dev)
        {
            SetDefaults();
        }
        public umsrBlock_Analog_Ios_Analogin(umsrSystem.umsrDevice dev, byte id, Int32 ExtCode = 0) : base(dev)
        {
            Id = id;
            SetDefaults();
            MetaInfo.ExtCode = ExtCode;
            // ExtCode is stored after SetDefaults has already run InitByExtCode once, so
            // InitByExtCode is called again to act on the given code.
            InitByExtCode();
        }
        public umsrBlock_Analog_Ios_Analogin(umsrSystem.umsrDevice dev, byte id, Byte[] ba) : base(dev)
        {
            Id = id;
            SetDefaults();
            // The byte array is applied after SetDefaults so the defaults cannot overwrite what it
            // sets. InitByExtCode then runs again with whatever ExtCode is in place at that point.
            BlockInit(id, ba);
            InitByExtCode();
        }
        /// <summary>
        /// Sets the fixed descriptive data of this block type, resets the metadata, rebuilds the
        /// connection arrays and runs InitByExtCode. The constructors call it before applying their
        /// own Id, ExtCode or byte data.
        /// </summary>
        public void SetDefaults()
        {
            UseGPIOPin = true;
            GPIOPinDesc = "GPIO-Nr für den analogen Eingang (ADC)";
            DataLength = 40;
            BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_ANALOG_IOS;
            BlockName = "analoge Hardwareanschlüsse";
            BlockLabel = "a";
            BlockDesc = "Funktionsgruppe der analogen Hardwareanschlüsse\nÜber die Blockfunktionen können analoge Anschlüsse (Eingänge und Ausgänge) konfiguriert werden.";

            FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ANALOG_IOS_ANALOGIN;
            Name = "AnalogIn";
            Desc = "Analoger Eingang. \nDer Wert wird über ein Polynom 2. Grades angepasst.";

            Label = "ai";
            SymbolFile = "block_image/scope.png";
            ValueVataTyp = 248;
            IsRealIO = true;

            // Number of decimal places that GetBlockValueText rounds the scaled value to.
            MetaInfo.Format = 3;


            MetaInfo.Name = "";
            MetaInfo.PosX = 0;
            MetaInfo.PosY = 0;
            MetaInfo.ImgAlt = 0;
            MetaInfo.SizeY = 100;

            MetaInfo.Category = "";
            MetaInfo.Unit = "";
            MetaInfo.Setting = 0xFFFF;
            Param = 0;
            // The connection properties are auto-property initializers, so they already exist
            // before any constructor body calls this.
            InitConnektionLists();

            InitByExtCode();
        }

        /// <summary>
        /// Reads 26 bytes starting at pos and advances pos by the same amount. The layout is five
        /// 4-byte floats in the order wert, a0, a1, a2, scaled, then a block id byte and a value
        /// selector byte for each of a0, a1 and a2. Fields are set directly, so nothing is sent to
        /// the device and no change event is raised. GetBlockDetails writes the same layout, so
        /// both must change together. Example: pos = 10 ends at 36.
        /// </summary>
        public override void InitBlockDetails(byte id, byte[] ba, ref Int32 pos)
        {
            _wert_var = BitConverter.ToSingle(ba, pos);
            pos += 4;
            _a0_var = BitConverter.ToSingle(ba, pos);
            pos += 4;
            _a1_var = BitConverter.ToSingle(ba, pos);
            pos += 4;
            _a2_var = BitConverter.ToSingle(ba, pos);
            pos += 4;
            _scaled_var = BitConverter.ToSingle(ba, pos);
            pos += 4;
            A0_Connection.BlockId = ba[pos];
            pos++;
            A0_Connection.ValSel = ba[pos];
            pos++;
            A1_Connection.BlockId = ba[pos];
            pos++;
            A1_Connection.ValSel = ba[pos];
            pos++;
            A2_Connection.BlockId = ba[pos];
            pos++;
            A2_Connection.ValSel = ba[pos];
            pos++;
        }

        /// <summary>
        /// Reads only the five floats (20 bytes), not the connection bytes, and sets the fields
        /// directly so nothing is sent back to the device. A change event is raised only for a
        /// value that differs. NaN never compares equal, so a NaN value raises its event on every
        /// update.
        /// </summary>
        public override void BlockDataDetailsUpdate(byte[] ba, ref Int32 pos)
        {
            float b;
            b = (float)BitConverter.ToSingle(ba, pos);
            pos += 4;
            if (_wert_var != b)
            {
                _wert_var = b;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("wert_var"));
            }
            b = (float)BitConverter.ToSingle(ba, pos);
            pos += 4;
            if (_a0_var != b)
            {
                _a0_var = b;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("a0_var"));
            }
            b = (float)BitConverter.ToSingle(ba, pos);
            pos += 4;
            if (_a1_var != b)
            {
                _a1_var = b;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("a1_var"));
            }
            b = (float)BitConverter.ToSingle(ba, pos);
            pos += 4;
            if (_a2_var != b)
            {
                _a2_var = b;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("a2_var"));
            }
            b = (float)BitConverter.ToSingle(ba, pos);
            pos += 4;
            if (_scaled_var != b)
            {
                _scaled_var = b;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("scaled_var"));
            }
        }
        /// <summary>
        /// Writes the same layout InitBlockDetails reads, so ba needs 26 free bytes from pos. The
        /// public getters used here return the same fields as the private ones.
        /// </summary>
        public override void GetBlockDetails(byte id, byte[] ba, ref Int32 pos)
        {
            byte[] b;
            b = BitConverter.GetBytes(wert_var);
            Buffer.BlockCopy(b, 0, ba, pos, b.Length);
            pos += 4;
            b = BitConverter.GetBytes(a0_var);
            Buffer.BlockCopy(b, 0, ba, pos, b.Length);
            pos += 4;
            b = BitConverter.GetBytes(a1_var);
            Buffer.BlockCopy(b, 0, ba, pos, b.Length);
            pos += 4;
            b = BitConverter.GetBytes(a2_var);
            Buffer.BlockCopy(b, 0, ba, pos, b.Length);
            pos += 4;
            b = BitConverter.GetBytes(scaled_var);
            Buffer.BlockCopy(b, 0, ba, pos, b.Length);
            pos += 4;
            ba[pos] = A0_Connection.BlockId;
            pos++;
            ba[pos] = (byte)A0_Connection.ValSel;
            pos++;
            ba[pos] = A1_Connection.BlockId;
            pos++;
            ba[pos] = (byte)A1_Connection.ValSel;
            pos++;
            ba[pos] = A2_Connection.BlockId;
            pos++;
            ba[pos] = (byte)A2_Connection.ValSel;
            pos++;
        }
        /// <summary>
        /// InIndex 0..2 is the selector that the input accessor, label and write methods accept. a1
        /// defaults to 1 and matches the initial value of _a1_var.
        /// </summary>
        public umsrBlockConnection A0_Connection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.float_type, DefaultValue = "0", Desc = "Offset", BindingVar = "a0_var", BindingConnectionVar = "A0_Connection", InIndex = 0, IsIn = true, Label = "a0" };
        public umsrBlockConnection A1_Connection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.float_type, DefaultValue = "1", Desc = "Verstärkung", BindingVar = "a1_var", BindingConnectionVar = "A1_Connection", InIndex = 1, IsIn = true, Label = "a1" };
        public umsrBlockConnection A2_Connection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.float_type, DefaultValue = "0", Desc = "", BindingVar = "a2_var", BindingConnectionVar = "A2_Connection", InIndex = 2, IsIn = true, Label = "a2" };

        /// <summary>
        /// InIndex 35 and 39 are the selectors that GetConValue, GetOutLabel and
        /// GetOutConnectionDataTyp accept for these two outputs.
        /// </summary>
        public umsrBlockConnection Wert_OutConnection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.float_type, DefaultValue = "0", BindingConnectionVar = "Wert_OutConnection", Desc = "Wert vom AD-Wandler", BindingVar = "wert_var", InIndex = 35, IsIn = true, Label = "wert" };
        public umsrBlockConnection Scaled_OutConnection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.float_type, DefaultValue = "0", BindingConnectionVar = "Scaled_OutConnection", Desc = "skalierter Wert", BindingVar = "scaled_var", InIndex = 39, IsIn = true, Label = "scaled" };

        /// <summary>
        /// Device memory offsets inside the block's region that starts at Id * 200. They are 4
        /// bytes apart, in the same order as the serialized floats. The property setters repeat
        /// these numbers as literals, so a change here must be made there too. Example: Id = 3 puts
        /// a1 at 3 * 200 + 88 = 688.
        /// </summary>
        public int wert_var_memaddr = 80;
        public int a0_var_memaddr = 84;
        /// <summary>
        /// Starts at 1 to match the default of A1_Connection.
        /// </summary>
        private float _a1_var = 1;
        public int a1_var_memaddr = 88;
        public int a2_var_memaddr = 92;
        public int scaled_var_memaddr = 96;


        #region properties

        private float _wert_var;
        public float wert_var
        {
            get { return _wert_var; }
            set
            {
                // Each setter does nothing for an equal value. Otherwise it sends the new value to
                // the device if one is attached, then updates the field and raises a change event.
                // Without a device only the local value changes.
                if (_wert_var != value)
                {
                    // The address is the block base Id * 200 plus the offset also held in
                    // wert_var_memaddr. The four bytes come from BitConverter in machine byte
                    // order.
                    if (Device != null && Device.commands != null)
                        Device.commands.umsr_BlockSetBlockConfig((UInt32)((UInt32)Id* (UInt32)200 + (UInt32)80), (UInt32)sizeof(float), BitConverter.GetBytes(value));

                    _wert_var = (float) value;
                    OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("wert_var"));
                }
            }
        }
        private float _a0_var;
        public float a0_var
        {
            get { return _a0_var; }
            set
            {
                if (_a0_var != value)
                {
                    // Same pattern as wert_var, at offset 84.
                    if (Device != null && Device.commands != null)
                        Device.commands.umsr_BlockSetBlockConfig((UInt32)((UInt32)Id * (UInt32)200 + (UInt32)84), (UInt32)sizeof(float), BitConverter.GetBytes(value));

                    _a0_var = (float) value;
                    OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("a0_var"));
                }
            }
        }

        public float a1_var
        {
            get { return _a1_var; }
            set
            {
                if (_a1_var != value)
                {
                    // Offset 88, the same value as a1_var_memaddr.
                    if (Device != null && Device.commands != null)
                        Device.commands.umsr_BlockSetBlockConfig((UInt32)((UInt32)Id * (UInt32)200 + (UInt32)88), (UInt32)sizeof(float), BitConverter.GetBytes(value));

                    _a1_var = (float) value;
                    OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("a1_var"));
                }
            }
        }

        private float _a2_var;
        public float a2_var
        {
            get { return _a2_var; }
            set
            {
                if (_a2_var != value)
                {
                    if (Device != null && Device.commands != null)
                        Device.commands.umsr_BlockSetBlockConfig((UInt32)((UInt32)Id * (UInt32)200 + (UInt32)92), (UInt32)sizeof(float), BitConverter.GetBytes(value));

                    _a2_var = (float) value;
                    OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("a2_var"));
                }
            }
        }

        private float _scaled_var;
        public float scaled_var
        {
            get { return _scaled_var; }
            set
            {
                if (_scaled_var != value)
                {
                    // Offset 96 for the scaled value.
                    if (Device != null && Device.commands != null)
                        Device.commands.umsr_BlockSetBlockConfig((UInt32)((UInt32)Id * (UInt32)200 + (UInt32)96), (UInt32)sizeof(float), BitConverter.GetBytes(value));

                    _scaled_var = (float) value;
                    OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("scaled_var"));
                }
            }
        }
        #endregion
        /// <summary>
        /// Builds the in and out connection arrays from the five connection properties and counts
        /// them by type. All five are float, so the numeric counts are 3 in and 2 out and both
        /// digital counts are 0. Each connection gets this block as parentblock, and the intern
        /// variable list stays empty.
        /// </summary>
        public void InitConnektionLists()
        {
            List<umsrBlockConnection> InConList = new List<umsrBlockConnection>();
            List<umsrBlockConnection> OutConList = new List<umsrBlockConnection>();
            List<umsrInternVarDesc> IntVarList = new List<umsrInternVarDesc>();


            InConList.Add(A0_Connection);
            InConList.Add(A1_Connection);
            InConList.Add(A2_Connection);

            OutConList.Add(Wert_OutConnection);
            OutConList.Add(Scaled_OutConnection);

            this.NumericOutConnectionCount = (int)OutConList.Where(b => b.DataType != BlockConnectionDataTyp.dig_type).Count();
            this.NumericInConnectionCout = (int)InConList.Where(b => b.DataType != BlockConnectionDataTyp.dig_type).Count();
            this.DigitalOutConnectionCount = (int)OutConList.Where(b => b.DataType == BlockConnectionDataTyp.dig_type).Count();
            this.DigitalInConnectionCount = (int)InConList.Where(b => b.DataType == BlockConnectionDataTyp.dig_type).Count();

            foreach (var con in InConList)
                con.parentblock = this;
            foreach (var con in OutConList)
                con.parentblock = this;

            this.InConnectionList = InConList.ToArray();
            this.OutConnectionList = OutConList.ToArray();
            this.InternVariableList = IntVarList.ToArray();
        }
        /// <summary>
        /// Reports an input coefficient as bool, where any nonzero value, NaN included, gives true.
        /// For selectors other than 0..2 it returns false and leaves val unchanged.
        /// </summary>
        public override bool GetInConValue(int valsel, ref bool val)
        {
            switch (valsel)
            {
                case 0:
                    val = (0 != a0_var);
                    return true;
                case 1:
                    val = (0 != a1_var);
                    return true;
                case 2:
                    val = (0 != a2_var);
                    return true;
                default:
                    return false;
            }
        }
        /// <summary>
        /// The casts truncate toward zero, so 2.9 gives 2 and -2.9 gives -2.
        /// </summary>
        public override bool GetInConValue(int valsel, ref Int32 val)
        {
            switch (valsel)
            {
                case 0:
                    val = (Int32)((Int32)a0_var);
                    return true;
                case 1:
                    val = (Int32)((Int32)a1_var);
                    return true;
                case 2:
                    val = (Int32)((Int32)a2_var);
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
                    val = (float)a0_var;
                    return true;
                case 1:
                    val = (float)a1_var;
                    return true;
                case 2:
                    val = (float)a2_var;
                    return true;
                default:
                    return false;
            }
        }
        /// <summary>
        /// Unknown selectors return 0, which cannot be told apart from a coefficient that is 0.
        /// </summary>
        public override double GetInConValue(int valsel)
        {
            switch (valsel)
            {
                case 0:
                    return (double)a0_var;
                case 1:
                    return (double)a1_var;
                case 2:
                    return (double)a2_var;
                default:
                    return (double)0;
            }
        }

        /// <summary>
        /// Any selector other than 35 or 39 gives an empty label.
        /// </summary>
        public override string GetOutLabel(int valsel)
        {
            switch (valsel)
            {
                case 35: return "wert";
                case 39: return "scaled";
                default: return "";
            }
        }
        /// <summary>
        /// These labels use 0..2, the same indices as the value accessors for these inputs.
        /// </summary>
        public override string GetInLabel(int valsel)
        {
            switch (valsel)
            {
                case 0: return "a0";
                case 1: return "a1";
                case 2: return "a2";
                default: return "";
            }
        }

        /// <summary>
        /// Goes through the public setters, so each changed value is also written to the device.
        /// true becomes 1 and false becomes 0.
        /// </summary>
        public override void SetInConValue(int valsel, bool val)
        {
            switch (valsel)
            {
                case 0:
                    a0_var = (val ? 1 : 0);
                    break;
                case 1:
                    a1_var = (val ? 1 : 0);
                    break;
                case 2:
                    a2_var = (val ? 1 : 0);
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// The Int32 is converted to float, which loses precision above 2^24. For example, 16777217
        /// becomes 16777216.
        /// </summary>
        public override void SetInConValue(int valsel, Int32 val)
        {
            switch (valsel)
            {
                case 0:
                    a0_var = (val);
                    break;
                case 1:
                    a1_var = (val);
                    break;
                case 2:
                    a2_var = (val);
                    break;
                default:
                    break;
            }
        }
        public override void SetInConValue(int valsel, float val)
        {
            switch (valsel)
            {
                case 0:
                    a0_var = (float)val;
                    break;
                case 1:
                    a1_var = (float)val;
                    break;
                case 2:
                    a2_var = (float)val;
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// Waits up to 1000 ms for the shared DataUpdateLock and returns without writing if the
        /// lock is not obtained. It sends the current value of the selected coefficient to Id * 200
        /// plus its memaddr field.
        /// </summary>
        public override void WriteInValaue(int valsel)
        {
            if (!System.Threading.Monitor.TryEnter(umsrBlock.DataUpdateLock, 1000))
                return;
            try
            {
                byte[] ba = null;
                Int32 adr = 0;
                switch (valsel)
                {
                    case 0:
                        ba = BitConverter.GetBytes(a0_var);
                        adr = a0_var_memaddr;
                        break;
                    case 1:
                        ba = BitConverter.GetBytes(a1_var);
                        adr = a1_var_memaddr;
                        break;
                    case 2:
                        ba = BitConverter.GetBytes(a2_var);
                        adr = a2_var_memaddr;
                        break;
                    // Unknown selectors leave ba null, so the check below sends nothing.
                    default:
                        break;
                }
                if (ba != null && Device != null && Device.commands != null)
                    Device.commands.umsr_BlockSetBlockConfig(Id * (UInt32)200 + (UInt32)adr, (UInt32)ba.Length, ba);
            }
            finally
            {
                // Runs even if the send throws, so the shared lock is always released once taken.
                System.Threading.Monitor.Exit(umsrBlock.DataUpdateLock);
            }
        }
        /// <summary>
        /// Reports an output as bool, where a nonzero value gives true. Only 35 and 39 are
        /// accepted, and any other selector leaves val unchanged.
        /// </summary>
        public override bool GetConValue(int valsel, ref bool val)
        {
            switch (valsel)
            {
                case 35:
                    val = (0 != wert_var);
                    return true;
                case 39:
                    val = (0 != scaled_var);
                    return true;
                default:
                    return false;
            }
        }
        public override bool GetConValue(int valsel, ref Int32 val)
        {
            switch (valsel)
            {
                case 35:
                    // Truncates toward zero like the input accessor.
                    val = (Int32)((Int32)wert_var);
                    return true;
                case 39:
                    val = (Int32)((Int32)scaled_var);
                    return true;
                default:
                    return false;
            }
        }

        public override bool GetConValue(int valsel, ref float val)
        {
            switch (valsel)
            {
                case 35:
                    val = (float)wert_var;
                    return true;
                case 39:
                    val = (float)scaled_var;
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Both outputs are float, and any other selector reports No.
        /// </summary>
        public override BlockConnectionDataTyp GetOutConnectionDataTyp(int valsel)
        {
            switch (valsel)
            {
                case 35:
                    return BlockConnectionDataTyp.float_type;
                case 39:
                    return BlockConnectionDataTyp.float_type;
                default:
                    return BlockConnectionDataTyp.No;
            }
        }
        public override BlockConnectionDataTyp GetInConnectionDataTyp(int valsel)
        {
            switch (valsel)
            {
                // Selectors 0, 1 and 2 share the float type through fall-through.
                case 0:
                case 1:
                case 2:
                    return BlockConnectionDataTyp.float_type;
                default:
                    return BlockConnectionDataTyp.No;
            }
        }
        /// <summary>
        /// The block's display text is the scaled value rounded to MetaInfo.Format decimal places,
        /// 3 by default, so 2.71828 gives 2.718. ToString uses the current culture, so the decimal
        /// separator can be a comma.
        /// </summary>
        public override string GetBlockValueText()

        {
            return Math.Round(scaled_var,MetaInfo.Format).ToString();
        }

    }
}
