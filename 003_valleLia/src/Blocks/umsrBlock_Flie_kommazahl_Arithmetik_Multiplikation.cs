/*
 * Models a float multiplication block of a device program: two float inputs, x1 and x2, and one
 * float output, y, mirrored from the device's block memory. InitBlockDetails parses a block record
 * at construction, and GetBlockDetails writes it back in the same order. BlockDataDetailsUpdate
 * refreshes only the three floats during live updates. Changes from the editor or from linked
 * connections go through the property setters or WriteInValaue, which both send four bytes to
 * address Id * 200 plus the field's offset. The product is never computed in this class; y_var
 * only holds what the device reports.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.ComponentModel;

namespace valleLia.Blocks
{
    /// <summary>
    /// Inputs use selectors 0 and 1, and the single output uses selector 34. Every
    /// Get/Set/Label/Type switch below relies on these same numbers, so changing a selector means
    /// changing it in the connection definition and in each switch.
    /// </summary>
    public class umsrBlock_Fließkommazahl_Arithmetik_Multiplikation : umsrBlock
    {
        #region inputs vars and connections
        /// <summary>
        /// These backing fields are written directly by InitBlockDetails and
        /// BlockDataDetailsUpdate, bypassing the setters, so values read from the device are not
        /// sent back to it.
        /// </summary>
        private float _x1_var = 0;  //init from block code
        private float _x2_var = 0;  //init from block code
        private float _y_var = 0;   //init from block code

        /// <summary>
        /// InIndex 0 is the selector that GetInConValue, SetInConValue and WriteInValaue match for
        /// x1; BindingVar names the x1_var property.
        /// </summary>
        public umsrBlockConnection X1_Connection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.float_type,
            DefaultValue = "0",
            Desc = "Multiplikator ",
            BindingVar = "x1_var",
            BindingConnectionVar = "X1_Connection",
            InIndex = 0,
            IsIn = true,
            Label = "x1"
        };
        public umsrBlockConnection X2_Connection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.float_type,
            DefaultValue = "0",
            Desc = "Multiplikand ",
            BindingVar = "x2_var",
            BindingConnectionVar = "X2_Connection",
            InIndex = 1,
            IsIn = true,
            Label = "x2"
        };
        /// <summary>
        /// Output selector 34 matches the case label in GetConValue, GetOutLabel and
        /// GetOutConnectionDataTyp.
        /// </summary>
        public umsrBlockConnection Y_OutConnection { get; set; } = new umsrBlockConnection //init from block code
        {
            DataType = BlockConnectionDataTyp.float_type,
            DefaultValue = "0",
            BindingConnectionVar = "Y_OutConnection",
            Desc = "Produkt",
            BindingVar = "y_var",
            InIndex = 34,
            IsIn = false,
            Label = "y"
        };

        #endregion

        #region inputs vars memaddr
        /// <summary>
        /// Offsets of the three floats within the block's memory, which is spaced 200 bytes per Id.
        /// WriteInValaue adds them to Id * 200, so block Id 3 writes x2 to 3 * 200 + 72 = 672. The
        /// setters repeat these numbers as literals, so both places must change together.
        /// </summary>
        public int x1_var_memaddr = 68;
        public int x2_var_memaddr = 72;
        public int y_var_memaddr = 76;
        #endregion

        #region constructor

        /// <summary>
        /// Builds a block with default settings only; Id is not assigned here.
        /// </summary>
        public umsrBlock_Fließkommazahl_Arithmetik_Multiplikation(umsrSystem.umsrDevice dev) : base(dev)
        {
            SetDefaults();
        }
        /// <summary>
        /// SetDefaults already runs InitByExtCode, so it is called again after ExtCode is stored,
        /// letting the new code take effect.
        /// </summary>
        public umsrBlock_Fließkommazahl_Arithmetik_Multiplikation(umsrSystem.umsrDevice dev, byte id, int ExtCode = 0) : base(dev)
        {
            Id = id;
            SetDefaults();
            MetaInfo.ExtCode = ExtCode;
            InitByExtCode();
        }
        /// <summary>
        /// Defaults are set first so that BlockInit can overwrite them from the byte record ba;
        /// InitByExtCode then runs on the loaded state.
        /// </summary>
        public umsrBlock_Fließkommazahl_Arithmetik_Multiplikation(umsrSystem.umsrDevice dev, byte id, byte[] ba) : base(dev)
        {
            Id = id;
            SetDefaults();
            BlockInit(id, ba);
            InitByExtCode();
        }
        public void SetDefaults()
        {
            // DataLength is the live data from record offset 60: 8 state bytes and the three
            // floats (bytes 60..79). The connection bytes follow it.
            DataLength = 20; //init from block code
            BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_FLIESSKOMMAZAHL_ARITHMETIK; // init from block code
            BlockName = "Fließkommazahl Arithmetik"; // init from block code
            BlockLabel = "R"; // init from block code //max 4 character for represntation als button
            BlockDesc = "Berechnungsfunktionen mit reelen Zahlen (float, 32 Bit)."; // init from block code

            FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_FLIESSKOMMAZAHL_ARITHMETIK_MULTIPLIKATION; // init from block code
            Name = "Multiplikation"; // init from block code //German name wich will be presented
            Desc = "Multiplikation mit reelen Zahlen (float, 32 Bit) "; // init from block code
            Label = "*"; // init from block code //max 4 character for represntation als button
            SymbolFile = "block_image2/function_float_mul.png";
            ValueVataTyp = 7; // init from block code, 7 = float
            // Format is used as the number of decimal places in GetBlockValueText.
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

            // Registers the two inputs and one output and sets the connection counts.
            InitConnektionLists();
            InitByExtCode();
        }

        #endregion

        #region init and update by blokcode
        /// <summary>
        /// Reads the block-specific part of a record starting at pos: x1, x2 and y as 4-byte floats
        /// in BitConverter's platform byte order, then BlockId and ValSel for x1 and for x2, 16
        /// bytes in all. pos is advanced by ref so the caller can continue after this block. The
        /// order must match GetBlockDetails.
        /// </summary>
        public override void InitBlockDetails(byte id, byte[] ba, ref int pos)
        {
            _x1_var = BitConverter.ToSingle(ba, pos);       //create from block code - intern var
            pos += 4;
            _x2_var = BitConverter.ToSingle(ba, pos);       //create from block code - intern var
            pos += 4;
            _y_var = BitConverter.ToSingle(ba, pos);        //create from block code - intern var 
            pos += 4;

            // Each input keeps two link bytes, BlockId before ValSel.
            X1_Connection.BlockId = ba[pos];                //create from block code - Connection
            pos += 1;
            X1_Connection.ValSel = ba[pos];                 //create from block code - Connection
            pos += 1;

            X2_Connection.BlockId = ba[pos];                //create from block code - Connection
            pos += 1;
            X2_Connection.ValSel = ba[pos];                 //create from block code - Connection
            pos += 1;
        }

        /// <summary>
        /// Live update path: reads only the three floats (12 bytes), not the link bytes.
        /// PropertyChanged is raised only for values that actually changed, so an unchanged device
        /// value produces no UI event.
        /// </summary>
        public override void BlockDataDetailsUpdate(byte[] ba, ref int pos)
        {
            float tmp = 0;  //create from block code

            tmp = BitConverter.ToSingle(ba, pos);           //create from block code - intern var
            pos += 4;
            if (_x1_var != tmp)                             //create from block code - intern var
            {
                _x1_var = tmp;                              //create from block code - intern var
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(x1_var))); //create from block code - intern var
            }
            tmp = BitConverter.ToSingle(ba, pos);           //create from block code - intern var
            pos += 4;
            if (_x2_var != tmp)                             //create from block code - intern var
            {
                _x2_var = tmp;                              //create from block code - intern var
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(x2_var))); //create from block code - intern var
            }
            tmp = BitConverter.ToSingle(ba, pos);           //create from block code - intern var
            pos += 4;
            if (_y_var != tmp)                              //create from block code - intern var
            {
                _y_var = tmp;                               //create from block code - intern var
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(y_var))); //create from block code - intern var
            }
        }
        /// <summary>
        /// Serialises the same 16-byte layout InitBlockDetails reads, using the current property
        /// values. ba must have room for pos + 16 bytes, or BlockCopy or the indexing throws.
        /// </summary>
        public override void GetBlockDetails(byte id, byte[] ba, ref int pos)
        { 
            byte[] b;

            // BitConverter.GetBytes on a float yields 4 bytes, so b.Length and the pos += 4 agree.
            b = BitConverter.GetBytes(x1_var);              //create from block code - intern var
            Buffer.BlockCopy(b, 0, ba, pos, b.Length);      //create from block code - intern var
            pos += 4;
            b = BitConverter.GetBytes(x2_var);              //create from block code - intern var
            Buffer.BlockCopy(b, 0, ba, pos, b.Length);      //create from block code - intern var
            pos += 4;
            b = BitConverter.GetBytes(y_var);               //create from block code - intern var
            Buffer.BlockCopy(b, 0, ba, pos, b.Length);      //create from block code - intern var
            pos += 4;

            ba[pos] = X1_Connection.BlockId;                //create from block code - Connection
            pos += 1;
            ba[pos] = X1_Connection.ValSel;                 //create from block code - Connection
            pos += 1;

            ba[pos] = X2_Connection.BlockId;                //create from block code - Connection
            pos += 1;
            ba[pos] = X2_Connection.ValSel;                 //create from block code - Connection
            pos += 1;
        }
        #endregion

        #region define block param variables and functions

        /// <summary>
        /// Setter order: return if the value is equal, send the new value to the device at Id * 200
        /// + 68 when a device and its command object exist, then store it and notify. With no
        /// device, only the local value changes.
        /// </summary>
        public float x1_var
        {
            get  
            {
                return _x1_var; 
            }
            set
            {
                if (_x1_var == value)
                    return;
                
                if (Device != null && Device.commands != null)
                    Device.commands.umsr_BlockSetBlockConfig((uint)(Id * 200 + 68), 4, BitConverter.GetBytes(value));

                _x1_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("x1_var"));
            }
        }
        /// <summary>
        /// Same pattern as x1_var, at offset 72.
        /// </summary>
        public float x2_var
        {
            get
            {
                return _x2_var;
            }
            set
            {
                if (_x2_var == value)
                    return;

                if (Device != null && Device.commands != null)
                    Device.commands.umsr_BlockSetBlockConfig((uint)(Id * 200 + 72), 4, BitConverter.GetBytes(value));

                _x2_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("x2_var"));
            }
        }
        /// <summary>
        /// y is the result the device reports; assigning it here still sends it to offset 76, like
        /// the inputs.
        /// </summary>
        public float y_var
        {
            get
            {
                return _y_var;
            }
            set
            {
                if (_y_var == value)
                    return;

                if (Device != null && Device.commands != null)
                    Device.commands.umsr_BlockSetBlockConfig((uint)(Id * 200 + 76), 4, BitConverter.GetBytes(value));

                _y_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("y_var"));
            }
        }

        #endregion

        #region IO

        /// <summary>
        /// Builds the arrays the base class exposes. With two inputs and one output, all float, the
        /// numeric counts come out as 2 in and 1 out, and both digital counts as 0. Each connection
        /// gets this block as parentblock. No internal variables are listed, so InternVariableList
        /// is an empty array.
        /// </summary>
        public void InitConnektionLists()
        {
            List<umsrBlockConnection> InConnection = new List<umsrBlockConnection>();
            List<umsrBlockConnection> OutConnection = new List<umsrBlockConnection>();
            List<umsrInternVarDesc> InternVarList = new List<umsrInternVarDesc>();

            InConnection.Add(X1_Connection);
            InConnection.Add(X2_Connection);
            OutConnection.Add(Y_OutConnection);

            NumericOutConnectionCount = OutConnection.Where(b => b.DataType != BlockConnectionDataTyp.dig_type).Count();
            NumericInConnectionCout = InConnection.Where(b => b.DataType != BlockConnectionDataTyp.dig_type).Count();
            DigitalOutConnectionCount = OutConnection.Where(b => b.DataType == BlockConnectionDataTyp.dig_type).Count();
            DigitalInConnectionCount = InConnection.Where(b => b.DataType == BlockConnectionDataTyp.dig_type).Count();


            InConnection.ForEach(b => { b.parentblock = this; });
            OutConnection.ForEach(b => { b.parentblock = this; });

            InConnectionList = InConnection.ToArray();              //create from block code - connection
            OutConnectionList = OutConnection.ToArray();             //create from block code - connection
            InternVariableList = InternVarList.ToArray();           //create from block code - connection
        }

        /// <summary>
        /// Bool view of an input: any non-zero value, including negatives, reads as true. Unknown
        /// selectors return false and leave val unchanged.
        /// </summary>
        public override bool GetInConValue(int valsel, ref bool val)
        {
            switch (valsel)
            {
                case 0:
                    val = x1_var == 0.0 ? false : true;

                    return true;
                case 1:
                    val = x2_var == 0.0 ? false : true;

                    return true;
                default:
                    return false;
            }
        }
        /// <summary>
        /// The float-to-int cast truncates toward zero: 2.7 gives 2 and -2.7 gives -2.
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
                default:
                    return false;
            }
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
                default:
                    return false;
            }
        }
        /// <summary>
        /// Unlike the ref overloads, this one does not report an unknown selector; it simply yields
        /// 0, which looks the same as a real zero input.
        /// </summary>
        public override double GetInConValue(int valsel)
        {
            switch (valsel)
            {
                case 0:
                    return x1_var;

                case 1:
                    return x2_var;

                default:
                    return 0;
            }
        }
        /// <summary>
        /// Only selector 34 has a label; any other selector returns an empty string.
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
        /// Writes go through the property setters, so each assignment also sends the value to the
        /// device when it differs; true becomes 1 and false 0. Unknown selectors are ignored.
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
        /// The int is converted to float implicitly, and precision is lost above 2^24: for example,
        /// 16777217 is stored as 16777216.
        /// </summary>
        public override void SetInConValue(int valsel, int val)
        {
            switch (valsel)
            {
                case 0:
                    x1_var = val;

                    break;
                case 1:
                    x2_var = val;

                    break;
            }
        }
        public override void SetInConValue(int valsel, float val)
        {
            switch (valsel)
            {
                case 0:
                    x1_var = val;

                    break;
                case 1:
                    x2_var = val;

                    break;
            }
        }
        /// <summary>
        /// Resends the current value of an input to the device even if it did not change. It waits
        /// at most 1000 ms for DataUpdateLock and returns without writing if the lock stays busy;
        /// the finally block releases the lock only on the path that acquired it.
        /// </summary>
        public override void WriteInValaue(int valsel)
        {
            if (!System.Threading.Monitor.TryEnter(DataUpdateLock, 1000))
                return;

            try
            {
                byte[] data = null;
                int memAddr = 0;

                switch (valsel)
                {
                    case 0:
                        data = BitConverter.GetBytes(x1_var);
                        memAddr = x1_var_memaddr;

                        break;
                    case 1:
                        data = BitConverter.GetBytes(x2_var);
                        memAddr = x2_var_memaddr;

                        break;
                }

                // data stays null for selectors other than 0 and 1, so nothing is sent for them.
                if (data != null)
                    Device.commands.umsr_BlockSetBlockConfig((uint)Id * 200u + (uint)memAddr, (uint)data.Length, data);

            }
            finally
            {
                System.Threading.Monitor.Exit(DataUpdateLock);
            }
        }

        /// <summary>
        /// Output y read as a bool: non-zero is true. Only selector 34 is recognised.
        /// </summary>
        public override bool GetConValue(int valsel, ref bool val)
        {
            switch (valsel)
            {
                case 34:
                    val = y_var == 0.0 ? false : true;

                    return true;
                default:
                    return false;
            }
        }
        public override bool GetConValue(int valsel, ref int val)
        {
            switch (valsel)
            {
                case 34:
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
                case 34:
                    val = (float)y_var;

                    return true;

                default:
                    return false;
            }
        }

        /// <summary>
        /// Selector 34 is the only output and is float; any other selector reports No.
        /// </summary>
        public override BlockConnectionDataTyp GetOutConnectionDataTyp(int valsel)
        {
            switch (valsel)
            {
                case 34:
                    return BlockConnectionDataTyp.float_type;

                default:

                    return BlockConnectionDataTyp.No;
            }
        }
        /// <summary>
        /// Inputs x1 and x2 (selectors 0 and 1) report float; other selectors report No.
        /// </summary>
        public override BlockConnectionDataTyp GetInConnectionDataTyp(int valsel)
        {
            if (valsel == 0 || valsel == 1)
                return BlockConnectionDataTyp.float_type;
            return BlockConnectionDataTyp.No;
        }


        #endregion

        /// <summary>
        /// Shows y rounded to MetaInfo.Format decimal places (3 by default), so 2.34567 becomes
        /// 2.346. The float is widened to double for Math.Round, and ToString uses the current
        /// culture, so the decimal separator can differ. Math.Round throws if Format is outside
        /// 0..15.
        /// </summary>
        public override string GetBlockValueText()
        {
            return Math.Round(y_var, MetaInfo.Format).ToString();
        }

    }
}
