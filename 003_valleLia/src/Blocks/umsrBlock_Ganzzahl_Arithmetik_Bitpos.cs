/*
 * Models a 32-bit integer block with one input, a bit position, and one Int32 output.
 * InitBlockDetails loads both values and the input wiring from a byte record,
 * BlockDataDetailsUpdate refreshes the values from device data, and GetBlockDetails serializes
 * them back in the same order. Setting a value through its property sends the bytes to device
 * address Id * 200 + offset, then caches it and notifies. Selector 0 addresses the input and 33
 * the output, and y is not computed in this class. Constructors run SetDefaults first, then
 * BlockInit when given bytes, then InitByExtCode.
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
    public class umsrBlock_Ganzzahl_Arithmetik_Bitpos : umsrBlock
    {

        /// <summary>
        /// The input is int_type rather than intBin; its InIndex 0 is the only selector the input
        /// switches accept.
        /// </summary>
        public umsrBlockConnection X1_Connection { get; set; } = new umsrBlockConnection()
        {
            IsIn = true,
            DataType = BlockConnectionDataTyp.int_type,
            BindingVar = "x1_var",
            BindingConnectionVar = "X1_Connection",
            Label = "x1",
            Desc = "Bitposition 0 .. 31",
            InIndex = 0,
            DefaultValue = "0"
        };
        /// <summary>
        /// Output connector; InIndex 33 is the selector that GetConValue, GetOutLabel and
        /// GetOutConnectionDataTyp recognise.
        /// </summary>
        public umsrBlockConnection Y_OutConnection { get; set; } = new umsrBlockConnection()
        {
            IsIn = true,
            DataType = BlockConnectionDataTyp.intBin_type,
            BindingVar = "y_var",
            BindingConnectionVar = "Y_OutConnection",
            Label = "y",
            Desc = "Wert",
            InIndex = 33,
            DefaultValue = "0"
        };

        private Int32 _x1_var;
        private Int32 _y_var;

        /// <summary>
        /// Offsets for WriteInValaue, equal to the setters' literals: Id 2 puts x1 at 468 and y at
        /// 472.
        /// </summary>
        public Int32 x1_var_memaddr = 68;
        public Int32 y_var_memaddr = 72;

        public umsrBlock_Ganzzahl_Arithmetik_Bitpos(umsrDevice dev) : base(dev)
        {
            SetDefaults();
        }
        /// <summary>
        /// InitByExtCode runs again once MetaInfo.ExtCode is assigned, since SetDefaults ran it
        /// earlier.
        /// </summary>
        public umsrBlock_Ganzzahl_Arithmetik_Bitpos(umsrDevice dev, byte id, Int32 ExtCode=0) : base(dev)
        {
            Id = id;
            SetDefaults();
            MetaInfo.ExtCode = ExtCode;
            InitByExtCode();
        }
        /// <summary>
        /// Loads from a byte record after the defaults, so the record's values replace them.
        /// </summary>
        public umsrBlock_Ganzzahl_Arithmetik_Bitpos(umsrDevice dev, byte id, byte[] ba) : base(dev)
        {
            Id = id;
            SetDefaults();
            BlockInit(id, ba);
            InitByExtCode();
        }


        public void SetDefaults()
        {
            // DataLength is the live data from record offset 60: 8 state bytes and the two Int32
            // values (bytes 60..75). The connection bytes follow it.
            DataLength = 16;
            BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_GANZZAHL_ARITHMETIK;
            BlockName = "Ganzzahl Arithmetik";
            BlockLabel = "N";
            BlockDesc = "Berechnungsfunktionen mit natürlichen Zahlen (int32, 32 Bit).";

            FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_GANZZAHL_ARITHMETIK_BITPOS;
            Name = "BitPos";
            Desc = "Setze das Bit entsprechend dem Eingangswert. \nNur sinnvoll für Zahlenwerte 0 .. 31.\n0 entspricht dem ersten Bit von rechts.";
            Label = "Bp";
            SymbolFile = "block_image2/pitpos.png";

            // Unlike the bit operation block, SetDefaults assigns no ParamBitField here, and Param
            // starts at 0.
            ValueVataTyp = 0;

            MetaInfo.Format = 3;
            MetaInfo.Name = "";
            MetaInfo.PosX = 0;
            MetaInfo.PosY = 0;
            MetaInfo.ImgAlt = 0;
            MetaInfo.SizeY = 100;
            MetaInfo.Category = "";
            MetaInfo.Unit = "";
            MetaInfo.Setting = 65535;

            Param = 0;

            InitConnektionLists();
            InitByExtCode();
        }


        /// <summary>
        /// Reads x1 and y as Int32, then the input's source block id and selector: 10 bytes, in the
        /// order GetBlockDetails writes them.
        /// </summary>
        public override void InitBlockDetails(byte id, byte[] ba, ref int pos)
        {
            this._x1_var = BitConverter.ToInt32(ba, pos); pos += 4;
            this._y_var = BitConverter.ToInt32(ba, pos); pos += 4;
            this.X1_Connection.BlockId = ba[pos++];
            this.X1_Connection.ValSel = ba[pos++];
        }

        /// <summary>
        /// Updates only the two values, bypassing the setters so nothing is echoed to the device;
        /// PropertyChanged fires only for changed values.
        /// </summary>
        public override void BlockDataDetailsUpdate(byte[] ba, ref int pos)
        {

            Int32 _intval = 0;

            _intval = BitConverter.ToInt32(ba, pos); pos += 4;
            if (this._x1_var != _intval)
            {
                this._x1_var = _intval;
                OnPropertyChanged(new PropertyChangedEventArgs("x1_var"));
            }
            _intval = BitConverter.ToInt32(ba, pos); pos += 4;
            if (this._y_var != _intval)
            {
                this._y_var = _intval;
                OnPropertyChanged(new PropertyChangedEventArgs("y_var"));
            }

        }

        /// <summary>
        /// Writes the same 10-byte layout that InitBlockDetails reads, advancing pos by 10.
        /// </summary>
        public override void GetBlockDetails(byte id, byte[] ba, ref int pos)
        {
            byte[] b;

            b = BitConverter.GetBytes(this.x1_var);
            System.Buffer.BlockCopy(b, 0, ba, pos, b.Length); pos += 4;
            b = BitConverter.GetBytes(this.y_var);
            System.Buffer.BlockCopy(b, 0, ba, pos, b.Length); pos += 4;

            ba[pos++] = this.X1_Connection.BlockId;
            ba[pos++] = this.X1_Connection.ValSel;
        }


        /// <summary>
        /// Setter order: ignore unchanged values, send the 4 bytes to Id * 200 + 68 when a device
        /// and command channel exist, then cache and notify.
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
        /// The output has a setter too, which writes to offset 72.
        /// </summary>
        public Int32 y_var
        {
            get
            {
                return _y_var;
            }
            set
            {
                if (_y_var == value) return;
                if (Device != null && Device.commands != null)
                    Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 72u, 4, BitConverter.GetBytes(value));
                _y_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("y_var"));
            }
        }

        /// <summary>
        /// One int_type input and one intBin output, both non-digital, give 1 numeric input, 1
        /// numeric output and no digital connectors.
        /// </summary>
        public void InitConnektionLists()
        {

            List<umsrBlockConnection> _inconlist = new List<umsrBlockConnection>();
            List<umsrBlockConnection> _outconlist = new List<umsrBlockConnection>();
            List<umsrInternVarDesc> _intervarlist = new List<umsrInternVarDesc>();

            _inconlist.Add(this.X1_Connection);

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
        /// A nonzero bit position reads as true; selectors other than 0 return false and leave val
        /// unchanged.
        /// </summary>
        public override bool GetInConValue(int valsel, ref bool val)
        {
            switch (valsel)
            {
                case 0:
                    val = this.x1_var == 0 ? false : true;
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
                default:
                    return false;
            }
        }
        public override bool GetInConValue(int valsel, ref float val)
        {

            switch (valsel)
            {
                case 0:
                    val = (float)this.x1_var;
                    return true;
                default:
                     return false;
            }
        }
        /// <summary>
        /// Unknown selectors return 0, the same as a real bit position of 0.
        /// </summary>
        public override double GetInConValue(int valsel)
        {

            switch (valsel)
            {
                case 0:
                    return (double)this.x1_var;
                default:
                    return (double)0;
            }
        }

        /// <summary>
        /// Only selector 33 has a label; any other selector gets an empty string.
        /// </summary>
        public override string GetOutLabel(int valsel)
        {
            switch (valsel)
            {
                case 33:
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
                default:
                    return "";
            }
        }

        /// <summary>
        /// A bool input sets position 0 or 1 through the setter, which also sends it to the device.
        /// </summary>
        public override void SetInConValue(int valsel, bool val)
        {

            switch (valsel)
            {
                case 0:
                    this.x1_var = (val == false ? 0 : 1);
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
            }

        }
        /// <summary>
        /// The cast truncates toward zero: 31.9 becomes 31.
        /// </summary>
        public override void SetInConValue(int valsel, float val)
        {

            switch (valsel)
            {
                case 0:
                    this.x1_var = (Int32)val;
                    break;
            }
        }
        /// <summary>
        /// Sends x1 to Id * 200 + x1_var_memaddr after taking DataUpdateLock within 1000 ms. On
        /// timeout it returns without writing, and any other selector sends nothing.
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
                case 33:
                    val = this.y_var == 0 ? false : true;
                    return true;
                    default:
                    return false;
            }
        }
        /// <summary>
        /// The output is already Int32, so the int view returns it unchanged; the float view rounds
        /// values above 16777216.
        /// </summary>
        public override bool GetConValue(int valsel, ref int val)
        {

            switch (valsel)
            {
                case 33:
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
                case 33:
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
                case 33:
                    return BlockConnectionDataTyp.intBin_type;
                default:
                    return BlockConnectionDataTyp.No;
            }
        }

        public override BlockConnectionDataTyp GetInConnectionDataTyp(int valsel)
        {
            if (valsel == 0) return BlockConnectionDataTyp.int_type;
            return BlockConnectionDataTyp.No;
        }

        /// <summary>
        /// Shows y as a plain integer; MetaInfo.Format is not applied here.
        /// </summary>
        public override string GetBlockValueText() { return y_var.ToString(); }

    }
}
