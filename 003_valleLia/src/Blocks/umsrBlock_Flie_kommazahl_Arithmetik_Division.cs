/*
 * Represents a float division block of a device program on the host side. It holds the dividend
 * x1, the divisor x2 and the quotient y as local copies of three 32-bit floats from the block's
 * device record, and shows them to the editor as input selectors 0 and 1 and output selector 34.
 * InitBlockDetails parses the record bytes, GetBlockDetails writes them back, and
 * BlockDataDetailsUpdate refreshes the live floats by assigning the fields directly and raising
 * change notifications. Setting x1_var, x2_var or y_var through the properties, directly or via
 * SetInConValue, also writes the new float to the device at Id*200 plus that variable's offset. No
 * code in this class computes the quotient; y changes only from device data or its own setter.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using valleLia.Config;

namespace valleLia.Blocks
{
    public class umsrBlock_Fließkommazahl_Arithmetik_Division : umsrBlock
    {
        /// <summary>
        /// Input 0. Its BlockId and ValSel are read from and written to the record after the three
        /// floats, so a link to another block's output is kept across a load and a save.
        /// </summary>
        public umsrBlockConnection X1_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.float_type,
            DefaultValue = "0",
            Desc = "Dividend ",
            BindingVar = "x1_var",
            BindingConnectionVar = "X1_Connection",
            InIndex = 0,
            IsIn = true,
            Label = "x1"
        };
        /// <summary>
        /// Input 1 defaults to 1, the same as the initial value of _x2_var, so a new block divides
        /// by one, not by zero.
        /// </summary>
        public umsrBlockConnection X2_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.float_type,
            DefaultValue = "1",
            Desc = "Divisor ",
            BindingVar = "x2_var",
            BindingConnectionVar = "X2_Connection",
            InIndex = 1,
            IsIn = true,
            Label = "x2"
        };
        /// <summary>
        /// Output addressed by selector 34 in GetConValue, GetOutLabel and GetOutConnectionDataTyp.
        /// Unlike the inputs, it has no BlockId or ValSel bytes in the record.
        /// </summary>
        public umsrBlockConnection Y_OutConnection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.float_type,
            DefaultValue = "0",
            BindingConnectionVar = "Y_OutConnection",
            Desc = "Quotient",
            BindingVar = "y_var",
            InIndex = 34,
            IsIn = true,
            Label = "y"
        };
        private float _x1_var;
        /// <summary>
        /// Byte offsets inside the block's 200-byte device slot. WriteInValaue adds these fields to
        /// Id*200, while the property setters use the same numbers as literals, so a change here
        /// must be made in both places.
        /// </summary>
        public int x1_var_memaddr = 68;
        private float _x2_var=1;
        public int x2_var_memaddr = 72;
        private float _y_var;
        public int y_var_memaddr = 76;

        /// <summary>
        /// Builds a block with defaults only, without setting an Id or applying record data.
        /// </summary>
        public umsrBlock_Fließkommazahl_Arithmetik_Division(umsrSystem.umsrDevice dev) : base(dev)
        {
            SetDefaults();
        }
        public umsrBlock_Fließkommazahl_Arithmetik_Division(umsrSystem.umsrDevice dev, byte id, int ExtCode=0) : base(dev)
        {
            Id = id;
            SetDefaults();
            // SetDefaults has already run InitByExtCode with the previous ExtCode. It runs again
            // after the new ExtCode is stored, so the given extension code takes effect.
            MetaInfo.ExtCode = ExtCode;
            InitByExtCode();
        }
        public umsrBlock_Fließkommazahl_Arithmetik_Division(umsrSystem.umsrDevice dev, byte id, byte[] ba) : base(dev)
        {
            Id = id;
            SetDefaults();
            // Defaults are set first, so the record passed in is applied over them; InitByExtCode
            // then runs once more after the record.
            BlockInit(id, ba);
            InitByExtCode();
        }
        /// <summary>
        /// Resets the descriptive metadata, Param and the connection lists; each constructor calls
        /// it before any record is applied.
        /// </summary>
        public  void SetDefaults()
        {
            // DataLength is the live data from record offset 60: 8 state bytes and the three
            // floats (bytes 60..79). The connection bytes follow it.
            DataLength = 8 + 2 * 6;

            BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_FLIESSKOMMAZAHL_ARITHMETIK;
            BlockName = "Fließkommazahl Arithmetik";
            BlockLabel = "R";
            BlockDesc = "Berechnungsfunktionen mit reelen Zahlen (float, 32 Bit).";
            FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_FLIESSKOMMAZAHL_ARITHMETIK_DIVISION;
            Name = "Division";
            Desc = "Division mit reelen Zahlen (float, 32 Bit)  \nHinweis: Wenn der Devisor 0 ist, wird kein Fehler ausgelöst, sondern der maximale Wert (2147483647) ausgegeben. ";
            Label = "/";
            SymbolFile = "block_image2/function_float_div.png";
            ValueVataTyp = 7u;
            
            // Format is the number of decimals GetBlockValueText rounds y to.
            MetaInfo.Format = 3;
            MetaInfo.Name = "";
            MetaInfo.PosX = 0;
            MetaInfo.PosY = 0;
            MetaInfo.ImgAlt = 0;
            MetaInfo.SizeY = 100;
            MetaInfo.Category = "";
            MetaInfo.Unit = "";
            MetaInfo.Setting = 65535;

            // This block has no parameter bit field, so Param stays 0.
            Param = 0;

            // Must run before anything reads InConnectionList or OutConnectionList; it also points
            // each connection object back at this block.
            InitConnektionLists();

            InitByExtCode();
        }
        /// <summary>
        /// Reads 16 bytes starting at pos: the floats x1, x2 and y, then BlockId and ValSel for x1
        /// and for x2. pos ends 16 bytes further on. The fields are set directly, so loading sends
        /// nothing to the device and raises no PropertyChanged. GetBlockDetails must write the same
        /// order.
        /// </summary>
        public override void InitBlockDetails(byte id, byte[] ba, ref int pos)
        {
            _x1_var = BitConverter.ToSingle(ba, pos);
            pos += 4;
            _x2_var = BitConverter.ToSingle(ba, pos);
            pos += 4;
            _y_var = BitConverter.ToSingle(ba, pos);
            pos += 4;

            X1_Connection.BlockId = ba[pos];
            pos += 1;
            X1_Connection.ValSel = ba[pos];
            pos += 1;
            X2_Connection.BlockId = ba[pos];
            pos += 1;
            X2_Connection.ValSel = ba[pos];
            pos += 1;
        }
        /// <summary>
        /// Reads only the three live floats (12 bytes), not the connection bytes. It assigns the
        /// fields directly so that a value coming from the device is not written back to it, and
        /// raises PropertyChanged only for values that differ. Because NaN != NaN is true, a NaN
        /// value raises the event on every update.
        /// </summary>
        public override void BlockDataDetailsUpdate(byte[] ba, ref int pos)
        {
            float val = 0f;

            val = BitConverter.ToSingle(ba, pos);
            pos += 4;
            if (this._x1_var != val)
            {
                this._x1_var = val;
                OnPropertyChanged(new PropertyChangedEventArgs("x1_var"));                
            }
            val = BitConverter.ToSingle(ba, pos);
            pos += 4;
            if (this._x2_var != val)
            {
                this._x2_var = val;
                OnPropertyChanged(new PropertyChangedEventArgs("x2_var"));
            }
            val = BitConverter.ToSingle(ba, pos);
            pos += 4;
            if (this._y_var != val)
            {
                this._y_var = val;
                OnPropertyChanged(new PropertyChangedEventArgs("y_var"));
            }
        }
        /// <summary>
        /// Writes the same 16-byte layout that InitBlockDetails reads, so ba needs room from pos
        /// onward. BitConverter uses the machine byte order on both sides.
        /// </summary>
        public override void GetBlockDetails(byte id, byte[] ba, ref int pos)
        {
            byte[] barr;
            barr = BitConverter.GetBytes(x1_var);
            Buffer.BlockCopy(barr, 0, ba, pos, barr.Length);
            pos += 4;
            barr = BitConverter.GetBytes(x2_var);
            Buffer.BlockCopy(barr, 0, ba, pos, barr.Length);
            pos += 4;
            barr = BitConverter.GetBytes(y_var);
            Buffer.BlockCopy(barr, 0, ba, pos, barr.Length);
            pos += 4;
            ba[pos] = X1_Connection.BlockId;
            pos += 1;
            ba[pos] = X1_Connection.ValSel;
            pos += 1;
            ba[pos] = X2_Connection.BlockId;
            pos += 1;
            ba[pos] = X2_Connection.ValSel;
            pos += 1;
        }

        public float x1_var
        {
            get { return _x1_var; }
            set 
            { 
                // An equal value returns early without a device write. Because NaN never compares
                // equal, setting NaN always writes.
                if (_x1_var == value) { return; }
                if (this.Device != null && this.Device.commands != null)
                {
                    byte[] barr;
                    barr = BitConverter.GetBytes(value);
                    // The four float bytes go to Id*200+68; for example, Id 3 gives address 668.
                    // The field is assigned only after this call, so if the call throws, _x1_var
                    // keeps its old value. With no Device or commands, only the local value
                    // changes.
                    Device.commands.umsr_BlockSetBlockConfig((uint)Id * 200 + 68u, (uint)barr.Length, barr);
                }
                _x1_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("x1_var")); 
            }
        }
        public float x2_var
        {
            get { return _x2_var; }
            set
            {
                if (_x2_var == value) { return; }
                if (this.Device != null && this.Device.commands != null)
                {
                    byte[] barr;
                    barr = BitConverter.GetBytes(value);
                    // Same pattern as x1_var at offset 72; for Id 3 this is address 672.
                    Device.commands.umsr_BlockSetBlockConfig((uint)Id * 200 + 72u, (uint)barr.Length, barr);
                }
                _x2_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("x2_var"));
            }
        }
        public float y_var
        {
            get { return _y_var; }
            set
            {
                if (_y_var == value) { return; }
                if (this.Device != null && this.Device.commands != null)
                {
                    byte[] barr;
                    barr = BitConverter.GetBytes(value);
                    // Same pattern at offset 76, the quotient slot that BlockDataDetailsUpdate
                    // reads back.
                    Device.commands.umsr_BlockSetBlockConfig((uint)Id * 200 + 76u, (uint)barr.Length, barr);
                }
                _y_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("y_var"));
            }
        }

        /// <summary>
        /// Every connection here is float_type, so the counts come to two numeric inputs, one
        /// numeric output and no digital ones. The internal variable list is empty.
        /// </summary>
        public void InitConnektionLists()
        {

            List<umsrBlockConnection> inConList = new List<umsrBlockConnection>();
            List<umsrBlockConnection> outConList = new List<umsrBlockConnection>();
            List<umsrInternVarDesc> intervarList = new List<umsrInternVarDesc>();

            inConList.Add(X1_Connection);
            inConList.Add(X2_Connection);

            outConList.Add(Y_OutConnection);

            NumericOutConnectionCount = outConList.Where(b => (b.DataType != BlockConnectionDataTyp.dig_type)).Count();
            NumericInConnectionCout = inConList.Where(b => (b.DataType != BlockConnectionDataTyp.dig_type)).Count();

            DigitalOutConnectionCount = outConList.Where(b => (b.DataType == BlockConnectionDataTyp.dig_type)).Count();
            DigitalInConnectionCount = inConList.Where(b => (b.DataType == BlockConnectionDataTyp.dig_type)).Count();

            foreach (var con in inConList) { con.parentblock = this; }
            foreach (var con in outConList) { con.parentblock = this; }

            this.InConnectionList = inConList.ToArray();
            this.OutConnectionList = outConList.ToArray();
            this.InternVariableList = intervarList.ToArray();

        }

        /// <summary>
        /// Selector 0 maps to x1 and 1 to x2. Any nonzero value, NaN included, reads as true. Other
        /// selectors return false and leave val unchanged.
        /// </summary>
        public override bool GetInConValue(int valsel, ref bool val)
        {
            switch (valsel)
            {
                case 0:
                    val = x1_var != 0 ? true : false;
                    return true;
                case 1:
                    val = x2_var != 0 ? true : false;
                    return true;
            }
            return false;
        }
        /// <summary>
        /// The cast truncates toward zero: 2.7 gives 2 and -2.7 gives -2.
        /// </summary>
        public override bool GetInConValue(int valsel, ref int val)
        {
            switch (valsel)
            {
                case 0:
                    val = (int)x1_var;
                    return true;
                case 1:
                    val = (int)x2_var;
                    return true;
            }
            return false;
        }
        public override bool GetInConValue(int valsel, ref float val)
        {
            switch (valsel)
            {
                case 0:
                    val = (float)x1_var;
                    return true;
                case 1:
                    val = (float)x2_var;
                    return true;
            }
            return false;
        }
        /// <summary>
        /// Returns 0 for an unknown selector, which cannot be told apart from an input that really
        /// holds 0.
        /// </summary>
        public override double GetInConValue(int valsel)
        {
            switch (valsel)
            {
                case 0:
                    return x1_var;
                case 1:
                    return x2_var;
            }
            return 0;
        }
        /// <summary>
        /// Only selector 34 has a label; input selectors get an empty string here.
        /// </summary>
        public override string GetOutLabel(int valsel)
        {
            if (valsel == 34) { return "y"; }
            return "";
        }
        public override string GetInLabel(int valsel)
        {
            switch (valsel)
            {
                case 0:
                    return "x1";
                case 1:
                    return "x2";
            }
            return "";
        }

        /// <summary>
        /// true becomes 1.0 and false 0.0. The assignment goes through the property setter, so a
        /// changed value is also sent to the device.
        /// </summary>
        public override void SetInConValue(int valsel, bool val)
        {
            switch (valsel)
            {
                case 0:
                    x1_var = val ? 1 : 0;
                    break;
                case 1:
                    x2_var = val ? 1 : 0;
                    break;
            }
        }
        /// <summary>
        /// The int is converted to float, and above 2^24 not every int is exact: 16777217 becomes
        /// 16777216.
        /// </summary>
        public override void SetInConValue(int valsel, int val)
        {
            switch (valsel)
            {
                case 0:
                    x1_var = (int)val;
                    break;
                case 1:
                    x2_var = (int)val;
                    break;
            }
        }
        public override void SetInConValue(int valsel, float val)
        {
            switch (valsel)
            {
                case 0:
                    x1_var = (float)val;
                    break;
                case 1:
                    x2_var = (float)val;
                    break;
            }
        }
        /// <summary>
        /// Sends the current value of input 0 or 1 to the device even when it has not changed,
        /// unlike the setters. It waits up to 1000 ms for DataUpdateLock and returns silently if
        /// the lock is not obtained. An unknown selector leaves barr null, so nothing is sent.
        /// </summary>
        public override void WriteInValaue(int valsel)
        {
            if (!System.Threading.Monitor.TryEnter(DataUpdateLock, 1000)) { return; }
            try
            {
                byte[] barr = null;
                int memaddr = 0;
                switch (valsel)
                {
                    case 0:
                        barr = BitConverter.GetBytes(x1_var);
                        memaddr = x1_var_memaddr;
                        break;
                    case 1:
                        barr = BitConverter.GetBytes(x2_var);
                        memaddr = x2_var_memaddr;
                        break;
                }
                if (barr != null)
                {
                    Device.commands.umsr_BlockSetBlockConfig((uint)Id * 200 + (uint)memaddr, (uint)barr.Length, barr);
                }
            }
            finally { System.Threading.Monitor.Exit(DataUpdateLock); }

        }
        /// <summary>
        /// Output values come from y_var, which is the last value received from the device or set
        /// locally; only selector 34 matches.
        /// </summary>
        public override bool GetConValue(int valsel, ref bool val)
        {
            if (valsel == 34)
            {
                val = y_var != 0 ? true : false;
                return true;
            }
            return false;
        }
        public override bool GetConValue(int valsel, ref int val)
        {
            if (valsel == 34)
            {
                val = (int)y_var;
                return true;
            }
            return false;
        }
        public override bool GetConValue(int valsel, ref float val)
        {
            if (valsel == 34)
            {
                val = (float)y_var;
                return true;
            }
            return false;
        }
        /// <summary>
        /// Output 34 is float; every other selector returns No.
        /// </summary>
        public override BlockConnectionDataTyp GetOutConnectionDataTyp(int valsel)
        {
            if (valsel == 34)
            {
                return BlockConnectionDataTyp.float_type;
            }
            return BlockConnectionDataTyp.No;
        }
        /// <summary>
        /// Both inputs (0 and 1) are float; every other selector returns No.
        /// </summary>
        public override BlockConnectionDataTyp GetInConnectionDataTyp(int valsel)
        {
            if (valsel == 0 || valsel == 1) return BlockConnectionDataTyp.float_type;
            return BlockConnectionDataTyp.No;
        }

        /// <summary>
        /// Rounds y to MetaInfo.Format decimals, 3 by default, so 1.23456 shows as 1.235. ToString
        /// uses the current culture, so the decimal separator can be a comma.
        /// </summary>
        public override string GetBlockValueText()
        {
            return (Math.Round(y_var, MetaInfo.Format)).ToString();
        }
    }
}
