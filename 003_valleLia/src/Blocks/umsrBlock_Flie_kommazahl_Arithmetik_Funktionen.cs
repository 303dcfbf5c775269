/*
 * Represents a one-input float function block. It holds x and y as local copies of two 32-bit
 * floats from the block's device record, with input selector 0 and output selector 33, and the low
 * four bits of Param choose which function applies.
 * Param_Fließkommazahl_Arithmetik_FunktionenClass shows those bits as the Funktion enum, writes
 * them into the owning block's Param and calls WriteParam; GetBlockParamText turns them back into
 * a name. InitBlockDetails parses the record bytes, GetBlockDetails writes them, and
 * BlockDataDetailsUpdate refreshes them, while the x_var and y_var setters send changed values to
 * Id*200+68 and Id*200+72. The function itself is not evaluated here.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using valleLia.Config;
using System.Windows;

namespace valleLia.Blocks
{
    public class umsrBlock_Fließkommazahl_Arithmetik_Funktionen : umsrBlock
    {
        /// <summary>
        /// Input 0. Its BlockId and ValSel follow the two floats in the record, so a link to
        /// another block's output is stored with the block.
        /// </summary>
        public umsrBlockConnection X_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.float_type,
            DefaultValue = "0",
            Desc = "Eingangswert",
            BindingVar = "x_var",
            BindingConnectionVar = "X_Connection",
            InIndex = 0,
            IsIn = true,
            Label = "x"
        };
        /// <summary>
        /// Output used by selector 33 in GetConValue, GetOutLabel and GetOutConnectionDataTyp; it
        /// has no connection bytes in the record.
        /// </summary>
        public umsrBlockConnection Y_OutConnection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.float_type,
            DefaultValue = "0",
            BindingConnectionVar = "Y_OutConnection",
            Desc = "Ausgangswert",
            BindingVar = "y_var",
            InIndex = 33,
            IsIn = false,
            Label = "y"
        };
        private float _x_var;
        /// <summary>
        /// Offsets in the block's 200-byte slot. WriteInValaue uses these fields and the setters
        /// use 68 and 72 as literals, so both must change together.
        /// </summary>
        public int x_var_memaddr = 68;
        private float _y_var;
        public int y_var_memaddr = 72;

        /// <summary>
        /// Only selector 0 is an input. Nonzero values, NaN included, read as true; other selectors
        /// return false without touching val.
        /// </summary>
        public override bool GetInConValue(int valsel, ref bool val)
        {
            switch (valsel)
            {
                case 0:
                    val = x_var != 0 ? true : false;
                    return true;
            }
            return false;
        }
        /// <summary>
        /// The cast truncates toward zero, so 3.9 gives 3 and -3.9 gives -3.
        /// </summary>
        public override bool GetInConValue(int valsel, ref int val)
        {
            switch (valsel)
            {
                case 0:
                    val = (int)x_var;
                    return true;
            }
            return false;
        }
        public override bool GetInConValue(int valsel, ref float val)
        {
            switch (valsel)
            {
                case 0:
                    val = (float)x_var;
                    return true;
            }
            return false;
        }
        /// <summary>
        /// Unknown selectors return 0, the same result as an input that holds 0.
        /// </summary>
        public override double GetInConValue(int valsel)
        {
            switch (valsel)
            {
                case 0:
                    return  x_var;
            }
            return 0;
        }
        public override string GetOutLabel(int valsel)
        {
            if (valsel == 33) { return "y"; }
            return "";
        }
        public override string GetInLabel(int valsel)
        {
            if (valsel == 0) { return "x"; }
            return "";
        }

        /// <summary>
        /// The assignment goes through x_var, so a changed value is sent to the device; true gives
        /// 1.0 and false gives 0.0.
        /// </summary>
        public override void SetInConValue(int valsel, bool val)
        {
            switch (valsel)
            {
                case 0:
                    x_var = val ? 1 : 0;
                    break;
            }
        }
        public override void SetInConValue(int valsel, int val)
        {
            switch (valsel)
            {
                case 0:
                    x_var = (int)val;
                    break;
            }
        }
        public override void SetInConValue(int valsel, float val)
        {
            switch (valsel)
            {
                case 0:
                    x_var = (float)val;
                    break;
            }
        }
        /// <summary>
        /// Resends x to the device whether or not it changed. It gives up silently if
        /// DataUpdateLock is not free within 1000 ms, and sends nothing for a selector other than
        /// 0.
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
                        barr = BitConverter.GetBytes(x_var);
                        memaddr = x_var_memaddr;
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
        /// Reads y_var as last received from the device or set locally; only selector 33 matches.
        /// </summary>
        public override bool GetConValue(int valsel, ref bool val)
        {
            if (valsel == 33)
            {
                val = y_var != 0 ? true : false;
                return true;
            }
            return false;
        }
        public override bool GetConValue(int valsel, ref int val)
        {
            if (valsel == 33)
            {
                val = (int)y_var;
                return true;
            }
            return false;
        }
        public override bool GetConValue(int valsel, ref float val)
        {
            if (valsel == 33)
            {
                val = (float)y_var;
                return true;
            }
            return false;
        }
        public override BlockConnectionDataTyp GetOutConnectionDataTyp(int valsel)
        {
            if (valsel == 33)
            {
                return BlockConnectionDataTyp.float_type;
            }
            return BlockConnectionDataTyp.No;
        }
        public override BlockConnectionDataTyp GetInConnectionDataTyp(int valsel)
        {
            if (valsel == 0)
            {
                return BlockConnectionDataTyp.float_type;
            }
            return BlockConnectionDataTyp.No;
        }
        public override string GetBlockValueText()
        {
            return (Math.Round(y_var, MetaInfo.Format)).ToString();
        }
        /// <summary>
        /// Names the function from the low nibble of Param through the bit field. A missing bit
        /// field gives "##1", and so does any value without a case: Funktion_Exponential_2 (3) and
        /// nibble values 5 to 15.
        /// </summary>
        public override string GetBlockParamText()
        {
            Param_Fließkommazahl_Arithmetik_FunktionenClass BC = (ParamBitField as Param_Fließkommazahl_Arithmetik_FunktionenClass);
            if (BC == null) { return "##1"; }
            switch (BC.Funktion)
            {
                case Param_Fließkommazahl_Arithmetik_FunktionenClass.Funktion_value.Funktion_Cosinus:
                    return "Cosinus";
                case Param_Fließkommazahl_Arithmetik_FunktionenClass.Funktion_value.Funktion_Sinus:
                    return "Sinus";
                case Param_Fließkommazahl_Arithmetik_FunktionenClass.Funktion_value.Funktion_Exponential:
                    return "Exponential";
                case Param_Fließkommazahl_Arithmetik_FunktionenClass.Funktion_value.Funktion_Quadratwurzel:
                    return "Quadratwurzel";
            }
            return "##1";
        }

        public umsrBlock_Fließkommazahl_Arithmetik_Funktionen(umsrSystem.umsrDevice dev) : base(dev)
        {
            SetDefaults();
        }
        public umsrBlock_Fließkommazahl_Arithmetik_Funktionen(umsrSystem.umsrDevice dev, byte id, int ExtCode = 0) : base(dev)
        {
            // Stores the Id before SetDefaults; InitByExtCode runs again after the ExtCode is set,
            // so the given code is used.
            Id = id;
            SetDefaults();
            MetaInfo.ExtCode = ExtCode;
            InitByExtCode();
        }
        public umsrBlock_Fließkommazahl_Arithmetik_Funktionen(umsrSystem.umsrDevice dev, byte id, byte[] ba) : base(dev)
        {
            Id = id;
            // Defaults first, then the record is applied over them, then InitByExtCode once more.
            SetDefaults();
            BlockInit(id, ba);
            InitByExtCode();
        }
        public void SetDefaults()
        {
            // DataLength is the live data from record offset 60: 8 state bytes and the two
            // floats (bytes 60..75). The connection bytes follow it.
            DataLength = 4 + 2 * 6;


            BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_FLIESSKOMMAZAHL_ARITHMETIK;
            BlockName = "Fließkommazahl Arithmetik";
            BlockLabel = "R";
            BlockDesc = "Berechnungsfunktionen mit reelen Zahlen (float, 32 Bit).";
            FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_FLIESSKOMMAZAHL_ARITHMETIK_FUNKTIONEN;
            Name = "Funktionen";
            Desc = "Sinus, Cosinus, Exponentialfunktion, Wurzel .....";
            Label = "f";
            SymbolFile = "block_image2/function_float_func.png";
            ValueVataTyp = 3u;
            MetaInfo.Format = 3;
            MetaInfo.Name = "";
            MetaInfo.PosX = 0;
            MetaInfo.PosY = 0;
            MetaInfo.ImgAlt = 0;
            MetaInfo.SizeY = 100;
            MetaInfo.Category = "";
            MetaInfo.Unit = "";
            MetaInfo.Setting = 65535;
            // The bit field reads Param live from this block, so the following Param = 0 selects
            // Funktion_Sinus.
            ParamBitField = new Param_Fließkommazahl_Arithmetik_FunktionenClass(this);
            Param = 0;
            // Fills InConnectionList and OutConnectionList and sets each connection's parent to
            // this block.
            InitConnektionLists();

            InitByExtCode();
        }
        /// <summary>
        /// Reads 10 bytes: the floats x and y, then X_Connection's BlockId and ValSel. The fields
        /// are set directly, so nothing is sent to the device. GetBlockDetails writes the same
        /// order.
        /// </summary>
        public override void InitBlockDetails(byte id, byte[] ba, ref int pos)
        {
            _x_var = BitConverter.ToSingle(ba, pos);
            pos += 4;
            _y_var = BitConverter.ToSingle(ba, pos);
            pos += 4;

            X_Connection.BlockId = ba[pos];
            pos += 1;
            X_Connection.ValSel = ba[pos];
            pos += 1;
        }
        /// <summary>
        /// Reads only the two live floats (8 bytes), assigning the fields directly so that device
        /// data is not echoed back. PropertyChanged fires only on a difference, which NaN always
        /// produces.
        /// </summary>
        public override void BlockDataDetailsUpdate(byte[] ba, ref int pos)
        {
            float val = 0f;
            val = BitConverter.ToSingle(ba, pos);
            pos += 4;
            if (this._x_var != val)
            {
                this._x_var = val;
                OnPropertyChanged(new PropertyChangedEventArgs("x_var"));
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
        /// Writes the 10-byte layout that InitBlockDetails reads, in machine byte order, starting
        /// at pos.
        /// </summary>
        public override void GetBlockDetails(byte id, byte[] ba, ref int pos)
        {
            byte[] barr;
            barr = BitConverter.GetBytes(x_var);
            Buffer.BlockCopy(barr, 0, ba, pos, barr.Length);
            pos += 4;
            barr = BitConverter.GetBytes(y_var);
            Buffer.BlockCopy(barr, 0, ba, pos, barr.Length);
            pos += 4;

            ba[pos] = X_Connection.BlockId;
            pos += 1;
            ba[pos] = X_Connection.ValSel;
            pos += 1;
        }

        public float x_var
        {
            get { return _x_var; }
            set 
            { 
                // An equal value returns without a write; NaN never compares equal, so it always
                // writes.
                if (_x_var == value) { return; }
                if (this.Device != null && this.Device.commands != null)
                {
                    byte[] barr;
                    barr = BitConverter.GetBytes(value);
                    // For Id 5 the address is 1000+68 = 1068. The field is updated only after this
                    // call; with no Device or commands, only the local value changes.
                    Device.commands.umsr_BlockSetBlockConfig((uint)Id * 200 + 68u, (uint)barr.Length, barr);
                }
                _x_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("x_var"));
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
                    // Same pattern at offset 72, the slot that BlockDataDetailsUpdate reads y
                    // from.
                    Device.commands.umsr_BlockSetBlockConfig((uint)Id * 200 + 72u, (uint)barr.Length, barr);
                }
                _y_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("y_var"));
            }
        }

        /// <summary>
        /// Both connections are float_type, giving one numeric input, one numeric output and no
        /// digital ones; the internal variable list stays empty.
        /// </summary>
        public void InitConnektionLists()
        {

            List<umsrBlockConnection> inConList = new List<umsrBlockConnection>();
            List<umsrBlockConnection> outConList = new List<umsrBlockConnection>();
            List<umsrInternVarDesc> intervarList = new List<umsrInternVarDesc>();

            inConList.Add(X_Connection);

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

    }
    /// <summary>
    /// Shows the owning block's Param byte as typed properties. It stores no value of its own, so a
    /// read always reflects the block's current Param.
    /// </summary>
    public class Param_Fließkommazahl_Arithmetik_FunktionenClass : umsrBitField
    {
        /// <summary>
        /// Values must fit in four bits because the setter masks them with 0x0F.
        /// </summary>
        public enum Funktion_value : int
        {
            Funktion_Sinus = 0,
            Funktion_Cosinus = 1,
            Funktion_Exponential = 2,
            Funktion_Exponential_2 = 3,
            Funktion_Quadratwurzel = 4
        }

        private umsrBlock parentblock;
        public Param_Fließkommazahl_Arithmetik_FunktionenClass(umsrBlock block)
        {
            parentblock = block;
        }

        [Description("Funktionsauswahl")]
        [DefaultValue(Funktion_value.Funktion_Sinus)]
        [Category("Parameter")]
        public Funktion_value Funktion
        {
            // Any nibble from 0 to 15 is cast, so 5 to 15 come out as unnamed enum values.
            get { return (Funktion_value)(parentblock.Param & 0x0F); }
            set {
                // Bit 0 bis Bit 3
                byte mask = (byte)((byte)value & 0x0F);
                parentblock.Param = (byte)(parentblock.Param & (byte)0xF0);
                parentblock.Param = (byte)(parentblock.Param | mask);
                OnPropertyChanged("Funktion");
                // Runs on every set, even when the value did not change, after the change
                // notification.
                parentblock.WriteParam();
            }
        }
    }
}
