/*
 * Models a block that combines two Int32 inputs bitwise and holds a float output mirrored from the
 * device. InitBlockDetails loads the values and input wiring from a byte record,
 * BlockDataDetailsUpdate refreshes the values from device data, and GetBlockDetails serializes
 * them back in the same order. Input setters send a changed value to device address Id * 200 +
 * offset, then cache it and raise PropertyChanged. Selectors 0 and 1 address the inputs and 34 the
 * output, and the operation is chosen through ParamBitField on Param's low bits. Constructors run
 * SetDefaults first, then BlockInit when given bytes, then InitByExtCode.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using valleLia.umsrSystem;
using valleLia.Config;

namespace valleLia.Blocks
{
    public class umsrBlock_Ganzzahl_Arithmetik_Bitoperationen_ : umsrBlock
    {

        /// <summary>
        /// Input connectors: InIndex is the selector (0 for x1, 1 for x2) that the GetInConValue,
        /// SetInConValue and GetInLabel switches accept, and BindingVar names the property holding
        /// the value.
        /// </summary>
        public umsrBlockConnection X1_Connection { get; set; } = new umsrBlockConnection()
        {
            IsIn = true,
            DataType = BlockConnectionDataTyp.intBin_type,
            BindingVar = "x1_var",
            BindingConnectionVar = "X1_Connection",
            Label = "x1",
            Desc = "Eingangswert 1",
            InIndex = 0,
            DefaultValue = "0"
        };
        public umsrBlockConnection X2_Connection { get; set; } = new umsrBlockConnection()
        {
            IsIn = true,
            DataType = BlockConnectionDataTyp.intBin_type,
            BindingVar = "x2_var",
            BindingConnectionVar = "X2_Connection",
            Label = "x2",
            Desc = "Eingangswert 2",
            InIndex = 1,
            DefaultValue = "0"
        };
        /// <summary>
        /// Output connector; its InIndex 34 is the selector that GetConValue, GetOutLabel and
        /// GetOutConnectionDataTyp recognise.
        /// </summary>
        public umsrBlockConnection Y_OutConnection { get; set; } = new umsrBlockConnection()
        {
            IsIn = true,
            DataType = BlockConnectionDataTyp.intBin_type,
            BindingVar = "y_var",
            BindingConnectionVar = "Y_OutConnection",
            Label = "y",
            Desc = "Ausgang",
            InIndex = 34,
            DefaultValue = "0"
        };

        /// <summary>
        /// Cached values. Loading from a byte record writes these fields directly, which bypasses
        /// the property setters and their device writes.
        /// </summary>
        private Int32 _x1_var;
        private Int32 _x2_var;
        private float _y_var;

        /// <summary>
        /// Offsets used by WriteInValaue; each equals the literal in the matching setter, so the
        /// address is Id * 200 plus this value, e.g. Id 3 gives 668 for x1.
        /// </summary>
        public Int32 x1_var_memaddr = 68;
        public Int32 x2_var_memaddr = 72;
        public Int32 y_var_memaddr = 76;

        public umsrBlock_Ganzzahl_Arithmetik_Bitoperationen_(umsrDevice dev) : base(dev)
        {
            SetDefaults();
        }
        /// <summary>
        /// InitByExtCode runs again after MetaInfo.ExtCode is set, because SetDefaults called it
        /// before the code was known.
        /// </summary>
        public umsrBlock_Ganzzahl_Arithmetik_Bitoperationen_(umsrDevice dev, byte id, Int32 ExtCode=0) : base(dev)
        {
            Id = id;
            SetDefaults();
            MetaInfo.ExtCode = ExtCode;
            InitByExtCode();
        }
        /// <summary>
        /// Defaults are applied first so that the values BlockInit reads from the record replace
        /// them; the extension code handling then runs once more.
        /// </summary>
        public umsrBlock_Ganzzahl_Arithmetik_Bitoperationen_(umsrDevice dev, byte id, byte[] ba) : base(dev)
        {
            Id = id;
            SetDefaults();
            BlockInit(id, ba);
            InitByExtCode();
        }


        /// <summary>
        /// Resets identity, metadata, Param and the connector lists; calling it after a load would
        /// put Param back to 1 and rebuild the lists.
        /// </summary>
        public void SetDefaults()
        {
            // DataLength is the live data from record offset 60: 8 state bytes and the three
            // 4-byte values (bytes 60..79). The connection bytes follow it.
            DataLength = 20;
            BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_GANZZAHL_ARITHMETIK;
            BlockName = "Ganzzahl Arithmetik";
            BlockLabel = "N";
            BlockDesc = "Berechnungsfunktionen mit natürlichen Zahlen (int32, 32 Bit).";

            FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_GANZZAHL_ARITHMETIK_BITOPERATIONEN_;
            Name = "Bitoperationen ";
            Desc = "Bitoperationen";
            Label = "&|^";
            SymbolFile = "block_image2/bitoperation.png";

            ValueVataTyp = 4;

            MetaInfo.Format = 3;
            MetaInfo.Name = "";
            MetaInfo.PosX = 0;
            MetaInfo.PosY = 0;
            MetaInfo.ImgAlt = 0;
            MetaInfo.SizeY = 100;
            MetaInfo.Category = "";
            MetaInfo.Unit = "";
            MetaInfo.Setting = 65535;

            // The parameter view is bound to this block and reads and writes its Param byte.
            ParamBitField = new Param_Ganzzahl_Arithmetik_Bitoperationen_Class(this);

            // Param 1 selects bitwise AND in the low three bits, matching the parameter class
            // default.
            Param = 1;

            InitConnektionLists();
            InitByExtCode();
        }


        public override void InitBlockDetails(byte id, byte[] ba, ref int pos)
        {
            // Reads x1 and x2 as Int32 and y as Single in machine byte order, then the source
            // block id and selector of each input, so pos ends 16 bytes further on; the order must
            // mirror GetBlockDetails.
            this._x1_var = BitConverter.ToInt32(ba, pos); pos += 4;
            this._x2_var = BitConverter.ToInt32(ba, pos); pos += 4;
            this._y_var = BitConverter.ToSingle(ba, pos); pos += 4;
            this.X1_Connection.BlockId = ba[pos++];
            this.X1_Connection.ValSel = ba[pos++];
            this.X2_Connection.BlockId = ba[pos++];
            this.X2_Connection.ValSel = ba[pos++];
        }

        /// <summary>
        /// Reads only the 12 value bytes, not the connector bytes, and writes the fields directly
        /// so nothing is sent back to the device. PropertyChanged fires only for changed values:
        /// with x1 still 5 and x2 going from 0 to 7, only x2_var is notified.
        /// </summary>
        public override void BlockDataDetailsUpdate(byte[] ba, ref int pos)
        {

            Int32 _intval = 0;
            float _floatval = 0f;

            _intval = BitConverter.ToInt32(ba, pos); pos += 4;
            if (this._x1_var != _intval)
            {
                this._x1_var = _intval;
                OnPropertyChanged(new PropertyChangedEventArgs("x1_var"));
            }
            _intval = BitConverter.ToInt32(ba, pos); pos += 4;
            if (this._x2_var != _intval)
            {
                this._x2_var = _intval;
                OnPropertyChanged(new PropertyChangedEventArgs("x2_var"));
            }
            _floatval = BitConverter.ToSingle(ba, pos); pos += 4;
            if (this._y_var != _floatval)
            {
                this._y_var = _floatval;
                OnPropertyChanged(new PropertyChangedEventArgs("y_var"));
            }

        }

        /// <summary>
        /// Writes the same 16-byte layout that InitBlockDetails reads, so ba needs room from pos
        /// onward; each BitConverter array here is 4 bytes, matching the pos += 4 steps.
        /// </summary>
        public override void GetBlockDetails(byte id, byte[] ba, ref int pos)
        {
            byte[] b;

            b = BitConverter.GetBytes(this.x1_var);
            System.Buffer.BlockCopy(b, 0, ba, pos, b.Length); pos += 4;
            b = BitConverter.GetBytes(this.x2_var);
            System.Buffer.BlockCopy(b, 0, ba, pos, b.Length); pos += 4;
            b = BitConverter.GetBytes(this.y_var);
            System.Buffer.BlockCopy(b, 0, ba, pos, b.Length); pos += 4;

            ba[pos++] = this.X1_Connection.BlockId;
            ba[pos++] = this.X1_Connection.ValSel;
            ba[pos++] = this.X2_Connection.BlockId;
            ba[pos++] = this.X2_Connection.ValSel;
        }


        /// <summary>
        /// Setter order: skip unchanged values, send the new bytes to Id * 200 + 68 when a device
        /// and command channel exist, then cache and notify; without a device only the local value
        /// changes.
        /// </summary>
        public Int32 x1_var
        {
            get
            {
                return _x1_var;
            }
            set
            {
                if (_x1_var == value) return;
                if (Device != null && Device.commands != null)
                    Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 68u, 4, BitConverter.GetBytes(value));
                _x1_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("x1_var"));
            }
        }
        /// <summary>
        /// Same pattern as x1_var at offset 72, e.g. Id 3 writes to 672.
        /// </summary>
        public Int32 x2_var
        {
            get
            {
                return _x2_var;
            }
            set
            {
                if (_x2_var == value) return;
                if (Device != null && Device.commands != null)
                    Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 72u, 4, BitConverter.GetBytes(value));
                _x2_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("x2_var"));
            }
        }
        /// <summary>
        /// The output is held as float; its setter writes the 4 Single bytes to offset 76.
        /// </summary>
        public float y_var
        {
            get
            {
                return _y_var;
            }
            set
            {
                if (_y_var == value) return;
                if (Device != null && Device.commands != null)
                    Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 76u, 4, BitConverter.GetBytes(value));
                _y_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("y_var"));
            }
        }

        /// <summary>
        /// All three connectors are intBin and none digital, so the counts come out as 2 numeric
        /// inputs, 1 numeric output and 0 digital. Each connector's parentblock points back here,
        /// and the internal variable list is empty.
        /// </summary>
        public void InitConnektionLists()
        {

            List<umsrBlockConnection> _inconlist = new List<umsrBlockConnection>();
            List<umsrBlockConnection> _outconlist = new List<umsrBlockConnection>();
            List<umsrInternVarDesc> _intervarlist = new List<umsrInternVarDesc>();

            _inconlist.Add(this.X1_Connection);
            _inconlist.Add(this.X2_Connection);

            _outconlist.Add(this.Y_OutConnection);

            NumericOutConnectionCount = _outconlist.Where(b => b.DataType != BlockConnectionDataTyp.dig_type).Count();
            NumericInConnectionCout = _inconlist.Where(b => b.DataType != BlockConnectionDataTyp.dig_type).Count();
            DigitalOutConnectionCount = _outconlist.Where(b => b.DataType == BlockConnectionDataTyp.dig_type).Count();
            DigitalInConnectionCount = _inconlist.Where(b => b.DataType == BlockConnectionDataTyp.dig_type).Count();

            foreach (umsrBlockConnection con in _inconlist)
                con.parentblock = this;
            foreach (umsrBlockConnection con in _outconlist)
                con.parentblock = this;

            InConnectionList = _inconlist.ToArray();
            OutConnectionList = _outconlist.ToArray();
            InternVariableList = _intervarlist.ToArray();
        }

        /// <summary>
        /// Any nonzero input reads as true, e.g. -5 gives true; unknown selectors return false and
        /// leave val as it was.
        /// </summary>
        public override bool GetInConValue(int valsel, ref bool val)
        {
            switch (valsel)
            {
                case 0:
                    val = this.x1_var == 0 ? false : true;
                    return true;
                case 1:
                    val = this.x2_var == 0 ? false : true;
                    return true;
                  default:
                    return false;
            }
        }
        public override bool GetInConValue(int valsel, ref int val)
        {

            switch (valsel)
            {
                case 0:
                    val = this.x1_var;
                    return true;
                case 1:
                    val = this.x2_var;
                    return true;
                default:
                    return false;
            }
        }
        /// <summary>
        /// Converting Int32 to float can round large values: 16777217 reads back as 16777216.
        /// </summary>
        public override bool GetInConValue(int valsel, ref float val)
        {

            switch (valsel)
            {
                case 0:
                    val = (float)this.x1_var;
                    return true;
                case 1:
                    val = (float)this.x2_var;
                    return true;
                default:
                     return false;
            }
        }
        /// <summary>
        /// Unknown selectors return 0, which callers cannot tell apart from a real input of 0.
        /// </summary>
        public override double GetInConValue(int valsel)
        {

            switch (valsel)
            {
                case 0:
                    return (double)this.x1_var;
                case 1:
                    return (double)this.x2_var;
                default:
                    return (double)0;
            }
        }

        /// <summary>
        /// Only selector 34 has a label; any other selector gets an empty string.
        /// </summary>
        public override string GetOutLabel(int valsel)
        {
            switch (valsel)
            {
                case 34:
                    return "y";
                default:
                    return "";
            }
        }
        public override string GetInLabel(int valsel)
        {
            switch (valsel)
            {
                case 0:
                    return "x1";
                case 1:
                    return "x2";
                default:
                    return "";
            }
        }

        /// <summary>
        /// Goes through the property setters, so each changed value is also sent to the device;
        /// true and false become 1 and 0.
        /// </summary>
        public override void SetInConValue(int valsel, bool val)
        {

            switch (valsel)
            {
                case 0:
                    this.x1_var = (val == false ? 0 : 1);
                    break;
                case 1:
                    this.x2_var = (val == false ? 0 : 1);
                    break;
            }

        }
        public override void SetInConValue(int valsel, int val)
        {

            switch (valsel)
            {
                case 0:
                    this.x1_var = val;
                    break;
                case 1:
                    this.x2_var = val;
                    break;
            }

        }
        /// <summary>
        /// The cast truncates toward zero: 2.9 becomes 2 and -2.9 becomes -2.
        /// </summary>
        public override void SetInConValue(int valsel, float val)
        {

            switch (valsel)
            {
                case 0:
                    this.x1_var = (Int32)val;
                    break;
                case 1:
                    this.x2_var = (Int32)val;
                    break;
            }
        }
        /// <summary>
        /// Sends the current input value to the device even when it has not changed. If
        /// DataUpdateLock is not obtained within 1000 ms it returns without writing; an unknown
        /// selector leaves b null, so nothing is sent, and finally releases the lock.
        /// </summary>
        public override void WriteInValaue(int valsel)
        {
            if (!System.Threading.Monitor.TryEnter(DataUpdateLock, 1000)) return;

            try
            {
                byte[] b = null;
                int mem_addr = 0;

                switch (valsel)
                {
                    case 0:
                        b = BitConverter.GetBytes(this.x1_var);
                        mem_addr = this.x1_var_memaddr;
                        break;
                    case 1:
                        b = BitConverter.GetBytes(this.x2_var);
                        mem_addr = this.x2_var_memaddr;
                        break;
                }
                if (b != null)
                {
                    Device.commands.umsr_BlockSetBlockConfig(Id * 200u + (UInt32)mem_addr, (UInt32)b.Length, b);
                }

            }
            finally
            {
                System.Threading.Monitor.Exit(DataUpdateLock);
            }

        }


        /// <summary>
        /// Any nonzero output reads as true.
        /// </summary>
        public override bool GetConValue(int valsel, ref bool val)
        {
            switch (valsel)
            {
                case 34:
                    val = this.y_var == 0 ? false : true;
                    return true;
                    default:
                    return false;
            }
        }
        /// <summary>
        /// The float output is truncated for the int view: 3.7 gives 3.
        /// </summary>
        public override bool GetConValue(int valsel, ref int val)
        {

            switch (valsel)
            {
                case 34:
                    val = (int)this.y_var;
                    return true;
                default:
                    return false;
            }
        }
        public override bool GetConValue(int valsel, ref float val)
        {

            switch (valsel)
            {
                case 34:
                    val = (float)this.y_var;
                    return true;
                default:
                    return false;
            }
        }

        public override BlockConnectionDataTyp GetOutConnectionDataTyp(int valsel)
        {
            switch (valsel)
            {
                case 34:
                    return BlockConnectionDataTyp.intBin_type;
                default:
                    return BlockConnectionDataTyp.No;
            }
        }

        /// <summary>
        /// Both inputs (0 and 1) are intBin; every other selector returns No.
        /// </summary>
        public override BlockConnectionDataTyp GetInConnectionDataTyp(int valsel)
        {
            if (valsel == 0 || valsel == 1) return BlockConnectionDataTyp.intBin_type;
            return BlockConnectionDataTyp.No;
        }

        /// <summary>
        /// Rounds y to MetaInfo.Format digits (3 from SetDefaults), so 2.34567 shows as 2.346;
        /// Math.Round rounds midpoints to even by default, and ToString follows the current
        /// culture.
        /// </summary>
        public override string GetBlockValueText()
        {
            return Math.Round((double)y_var, MetaInfo.Format).ToString();
        }


    }
}
