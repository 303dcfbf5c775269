/*
 * Models a float rounding block: one float input, x, and two float outputs, the rounded value y
 * and the precision factor scale, all mirrored from the device's block memory. InitBlockDetails
 * parses a record, and GetBlockDetails writes it back in the same 14-byte order.
 * BlockDataDetailsUpdate refreshes the three floats during live updates. The chosen precision
 * lives in the low four bits of the block's Param and is edited through
 * Param_Fließkommazahl_Arithmetik_RundenClass, whose setter calls WriteParam on the block. Input
 * changes reach the device through the x_var setter or WriteInValaue, at Id * 200 plus an offset.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.ComponentModel;

namespace valleLia.Blocks
{
    /// <summary>
    /// Input selector 0 is x; the outputs use selectors 33 (y) and 34 (scale). The connection
    /// definitions and every switch below rely on these numbers.
    /// </summary>
    public class umsrBlock_Fließkommazahl_Arithmetik_Runden : umsrBlock
    {
        #region inputs vars and connections
        /// <summary>
        /// InitBlockDetails and BlockDataDetailsUpdate fill these backing fields directly,
        /// bypassing the setters, so device readings are not written back.
        /// </summary>
        private float _x_var = 0;  //init from block code
        private float _y_var = 0;   //init from block code
        private float _scale_var = 0;   //init from block code

        public umsrBlockConnection X_Connection { get; set; } = new umsrBlockConnection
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
        /// Output y uses selector 33, matching the case labels in GetConValue, GetOutLabel and
        /// GetOutConnectionDataTyp.
        /// </summary>
        public umsrBlockConnection Y_OutConnection { get; set; } = new umsrBlockConnection //init from block code
        {
            DataType = BlockConnectionDataTyp.float_type,
            DefaultValue = "0",
            BindingConnectionVar = "Y_OutConnection",
            Desc = "gerundeter Wert",
            BindingVar = "y_var",
            InIndex = 33,
            IsIn = false,
            Label = "y"
        };
        /// <summary>
        /// scale is also a float output (selector 34), so the factor the device reports can be
        /// linked to other blocks.
        /// </summary>
        public umsrBlockConnection Scale_OutConnection { get; set; } = new umsrBlockConnection //init from block code
        {
            DataType = BlockConnectionDataTyp.float_type,
            DefaultValue = "0",
            BindingConnectionVar = "Scale_OutConnection",
            Desc = "eingestellter Genauigkeitsfaktor",
            BindingVar = "scale_var",
            InIndex = 34,
            IsIn = false,
            Label = "scale"
        };

        #endregion

        #region inputs vars memaddr
        /// <summary>
        /// Offsets within the block's memory, spaced 200 bytes per Id: with Id 5, x is written at 5
        /// * 200 + 68 = 1068. The setters repeat these numbers as literals, so both places must
        /// change together.
        /// </summary>
        public int x_var_memaddr = 68;
        public int y_var_memaddr = 72;
        public int scale_var_memaddr = 76;
        #endregion

        #region constructor

        public umsrBlock_Fließkommazahl_Arithmetik_Runden(umsrSystem.umsrDevice dev) : base(dev)
        {
            SetDefaults();
        }
        /// <summary>
        /// SetDefaults already calls InitByExtCode; it runs again after ExtCode is stored so the
        /// new code takes effect.
        /// </summary>
        public umsrBlock_Fließkommazahl_Arithmetik_Runden(umsrSystem.umsrDevice dev, byte id, int ExtCode = 0) : base(dev)
        {
            Id = id;
            SetDefaults();
            MetaInfo.ExtCode = ExtCode;
            InitByExtCode();
        }
        /// <summary>
        /// Defaults are set first so that BlockInit can overwrite them from the record ba before
        /// InitByExtCode runs.
        /// </summary>
        public umsrBlock_Fließkommazahl_Arithmetik_Runden(umsrSystem.umsrDevice dev, byte id, byte[] ba) : base(dev)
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

            FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_FLIESSKOMMAZAHL_ARITHMETIK_RUNDEN; // init from block code
            Name = "Runden"; // init from block code //German name wich will be presented
            Desc = "Runden, die Genauigkeit kann zwischen 0.001 ... 1000 liegen."; // init from block code
            Label = "round"; // init from block code //max 4 character for represntation als button
            SymbolFile = "block_image2/function_float_round.png";
            ValueVataTyp = 7; // init from block code, 7 = float
            MetaInfo.Format = 3;
            MetaInfo.Name = "Round";
            MetaInfo.PosX = 0;
            MetaInfo.PosY = 0;
            MetaInfo.ImgAlt = 0;
            MetaInfo.SizeY = 100;
            MetaInfo.Category = "";
            MetaInfo.Unit = "";
            MetaInfo.Setting = 0xffff;
            // The bit-field object wraps this block, so editing Pos changes this block's Param
            // directly. A Param of 5 puts code 5, Pos_1, in the low nibble.
            ParamBitField = new Param_Fließkommazahl_Arithmetik_RundenClass(this);
            Param = 5;

            InitConnektionLists();
            InitByExtCode();
        }

        #endregion

        #region init and update by blokcode
        /// <summary>
        /// Reads x, y and scale as 4-byte floats, then BlockId and ValSel of the single input x, 14
        /// bytes in all; pos is advanced by ref for the caller. The outputs have no link bytes. The
        /// order must match GetBlockDetails.
        /// </summary>
        public override void InitBlockDetails(byte id, byte[] ba, ref int pos)
        {
            _x_var = BitConverter.ToSingle(ba, pos);       //create from block code - intern var
            pos += 4;
            _y_var = BitConverter.ToSingle(ba, pos);        //create from block code - intern var 
            pos += 4;
            _scale_var = BitConverter.ToSingle(ba, pos);    //create from block code - intern var 
            pos += 4;

            X_Connection.BlockId = ba[pos];                //create from block code - Connection
            pos += 1;
            X_Connection.ValSel = ba[pos];                 //create from block code - Connection
            pos += 1;
        }

        /// <summary>
        /// Reads only the three floats (12 bytes) and raises PropertyChanged for each value that
        /// changed; the link bytes are not part of the live update.
        /// </summary>
        public override void BlockDataDetailsUpdate(byte[] ba, ref int pos)
        {
            float tmp = 0;  //create from block code

            tmp = BitConverter.ToSingle(ba, pos);           //create from block code - intern var
            pos += 4;
            if (_x_var != tmp)                             //create from block code - intern var
            {
                _x_var = tmp;                              //create from block code - intern var
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(x_var))); //create from block code - intern var
            }
            tmp = BitConverter.ToSingle(ba, pos);           //create from block code - intern var
            pos += 4;
            if (_y_var != tmp)                              //create from block code - intern var
            {
                _y_var = tmp;                               //create from block code - intern var
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(y_var))); //create from block code - intern var
            }
            tmp = BitConverter.ToSingle(ba, pos);           //create from block code - intern var
            pos += 4;
            if (_scale_var != tmp)                          //create from block code - intern var
            {
                _scale_var = tmp;                           //create from block code - intern var
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(scale_var))); //create from block code - intern var
            }
        }
        /// <summary>
        /// Writes the same 14-byte layout that InitBlockDetails reads, using the current property
        /// values.
        /// </summary>
        public override void GetBlockDetails(byte id, byte[] ba, ref int pos)
        {
            byte[] b;

            b = BitConverter.GetBytes(x_var);               //create from block code - intern var
            Buffer.BlockCopy(b, 0, ba, pos, b.Length);      //create from block code - intern var
            pos += 4;
            b = BitConverter.GetBytes(y_var);               //create from block code - intern var
            Buffer.BlockCopy(b, 0, ba, pos, b.Length);      //create from block code - intern var
            pos += 4;
            b = BitConverter.GetBytes(scale_var);           //create from block code - intern var
            Buffer.BlockCopy(b, 0, ba, pos, b.Length);      //create from block code - intern var
            pos += 4;

            ba[pos] = X_Connection.BlockId;                //create from block code - Connection
            pos += 1;
            ba[pos] = X_Connection.ValSel;                 //create from block code - Connection
            pos += 1;
        }
        #endregion

        #region define block param variables and functions

        /// <summary>
        /// Setter order: compare, send to the device at Id * 200 + 68 when a device with commands
        /// exists, then store and notify. With no device, only the local value changes.
        /// </summary>
        public float x_var
        {
            get
            {
                return _x_var;
            }
            set
            {
                if (_x_var == value)
                    return;

                if (Device != null && Device.commands != null)
                    Device.commands.umsr_BlockSetBlockConfig((uint)(Id * 200 + 68), 4, BitConverter.GetBytes(value));

                _x_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("x_var"));
            }
        }
        /// <summary>
        /// Output y can also be assigned, which sends it to offset 72 just like an input.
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
                    Device.commands.umsr_BlockSetBlockConfig((uint)(Id * 200 + 72), 4, BitConverter.GetBytes(value));

                _y_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("y_var"));
            }
        }
        /// <summary>
        /// Assigning scale sends it to offset 76. This is a separate field from the Pos precision
        /// code kept in Param.
        /// </summary>
        public float scale_var
        {
            get
            {
                return _scale_var;
            }
            set
            {
                if (_scale_var == value)
                    return;

                if (Device != null && Device.commands != null)
                    Device.commands.umsr_BlockSetBlockConfig((uint)(Id * 200 + 76), 4, BitConverter.GetBytes(value));

                _scale_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("scale_var"));
            }
        }

        #endregion

        #region IO

        /// <summary>
        /// One float input and two float outputs give NumericIn 1 and NumericOut 2, with both
        /// digital counts 0. Each connection points back to this block, and the internal variable
        /// list stays empty.
        /// </summary>
        public void InitConnektionLists()
        {
            List<umsrBlockConnection> InConnection = new List<umsrBlockConnection>();
            List<umsrBlockConnection> OutConnection = new List<umsrBlockConnection>();
            List<umsrInternVarDesc> InternVarList = new List<umsrInternVarDesc>();

            InConnection.Add(X_Connection);
            OutConnection.Add(Y_OutConnection);
            OutConnection.Add(Scale_OutConnection);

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
        /// Non-zero x reads as true; selectors other than 0 return false without touching val.
        /// </summary>
        public override bool GetInConValue(int valsel, ref bool val)
        {
            switch (valsel)
            {
                case 0:
                    val = x_var == 0.0 ? false : true;

                    return true;
                default:
                    return false;
            }
        }
        /// <summary>
        /// Truncates toward zero: 3.9 gives 3 and -3.9 gives -3.
        /// </summary>
        public override bool GetInConValue(int valsel, ref int val)
        {
            switch (valsel)
            {
                case 0:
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
                    val = (float)x_var;

                    return true;
                default:
                    return false;
            }
        }
        /// <summary>
        /// Unknown selectors yield 0 rather than a failure flag.
        /// </summary>
        public override double GetInConValue(int valsel)
        {
            switch (valsel)
            {
                case 0:
                    return x_var;

                default:
                    return 0;
            }
        }
        /// <summary>
        /// Labels for the two outputs; any other selector gives an empty string.
        /// </summary>
        public override string GetOutLabel(int valsel)
        {
            switch (valsel)
            {
                case 33:
                    return "y";

                case 34:
                    return "scale";

                default:
                    return "";
            }
        }
        public override string GetInLabel(int valsel)
        {
            switch (valsel)
            {
                case 0:
                    return "x";

                default:
                    return "";
            }
        }
        /// <summary>
        /// Goes through the x_var setter, so true sends 1 and false sends 0 to the device when the
        /// value differs.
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
        /// <summary>
        /// The implicit int-to-float conversion loses precision above 2^24.
        /// </summary>
        public override void SetInConValue(int valsel, int val)
        {
            switch (valsel)
            {
                case 0:
                    x_var = val;

                    break;
            }
        }
        public override void SetInConValue(int valsel, float val)
        {
            switch (valsel)
            {
                case 0:
                    x_var = val;

                    break;
            }
        }
        /// <summary>
        /// Forces the current x to the device even if it is unchanged, after waiting up to 1000 ms
        /// for DataUpdateLock. If the wait times out, nothing is written. Only selector 0 produces
        /// data.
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
                        data = BitConverter.GetBytes(x_var);
                        memAddr = x_var_memaddr;

                        break;
                }

                if (data != null)
                    Device.commands.umsr_BlockSetBlockConfig((uint)Id * 200u + (uint)memAddr, (uint)data.Length, data);

            }
            finally
            {
                System.Threading.Monitor.Exit(DataUpdateLock);
            }
        }

        /// <summary>
        /// Each output reads as true when non-zero; the bool, int and float overloads agree on
        /// selectors 33 and 34.
        /// </summary>
        public override bool GetConValue(int valsel, ref bool val)
        {
            switch (valsel)
            {
                case 33:
                    val = y_var == 0.0 ? false : true;

                    return true;
                case 34:
                    val = scale_var == 0.0 ? false : true;

                    return true;
                default:
                    return false;
            }
        }
        /// <summary>
        /// The (int) cast truncates, so a scale of 0.001 reads as 0.
        /// </summary>
        public override bool GetConValue(int valsel, ref int val)
        {
            switch (valsel)
            {
                case 33:
                    val = (int)y_var;

                    return true;
                case 34:
                    val = (int)scale_var;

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
                    val = (float)y_var;

                    return true;
                case 34:
                    val = (float)scale_var;

                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Both outputs are float; any other selector reports No.
        /// </summary>
        public override BlockConnectionDataTyp GetOutConnectionDataTyp(int valsel)
        {
            switch (valsel)
            {
                case 33:
                    return BlockConnectionDataTyp.float_type;

                case 34:
                    return BlockConnectionDataTyp.float_type;

                default:

                    return BlockConnectionDataTyp.No;
            }
        }
        public override BlockConnectionDataTyp GetInConnectionDataTyp(int valsel)
        {
            switch (valsel)
            {
                case 0:
                    return BlockConnectionDataTyp.float_type;

                default:

                    return BlockConnectionDataTyp.No;
            }
        }


        #endregion

        /// <summary>
        /// The displayed value is y rounded to MetaInfo.Format places (3 by default), not to the
        /// Pos setting, so y = 12.34567 shows as 12.346. The culture decides the separator, and a
        /// Format outside 0..15 makes Math.Round throw.
        /// </summary>
        public override string GetBlockValueText()
        {
            return Math.Round(y_var, MetaInfo.Format).ToString();
        }

    }

    /// <summary>
    /// Exposes part of the block's Param as a property-grid entry. It keeps no copy of Param and
    /// reads and writes the parent's field each time.
    /// </summary>
    public class Param_Fließkommazahl_Arithmetik_RundenClass : valleLia.Config.umsrBitField
    {
        umsrBlock parentblock;
        public Param_Fließkommazahl_Arithmetik_RundenClass(umsrBlock block)
        {
            parentblock = block;
        }

        /// <summary>
        /// The enum values are the raw low-nibble codes stored in Param, from 2 for Pos_0_001 up to
        /// 8 for Pos_1000.
        /// </summary>
        public enum Pos_value
        {
            Pos_0_001 = 2,
            Pos_0_01 = 3,
            Pos_0_1 = 4,
            Pos_1 = 5,
            Pos_10 = 6,
            Pos_100 = 7,
            Pos_1000 = 8
        }

        /// <summary>
        /// DefaultValue Pos_1 matches the code 5 that SetDefaults places in Param.
        /// </summary>
        [DefaultValue(Pos_value.Pos_1)]
        [Category("Parameter")]
        [System.ComponentModel.Description("Darstellung")]

        public Pos_value Pos
        {
            get
            {
                // Only the low four bits are read, so the upper nibble does not affect Pos. A
                // nibble outside 2..8 yields an enum value with no name.
                return (Pos_value)(parentblock.Param & 0b0000_1111);
            }
            set
            {
                // Masks the new code to four bits, clears the low nibble of Param while keeping
                // the high nibble, then ORs the code in. For example, Param 0x25 with Pos_10 (6)
                // becomes 0x20 | 0x06 = 0x26.
                byte val = (byte)((byte)value & 0b0000_1111);

                parentblock.Param &= 0b1111_0000;
                parentblock.Param |= val;

                // There is no equality check, so setting the same value still raises the event and
                // calls WriteParam on the parent block.
                OnPropertyChanged("Pos");
                parentblock.WriteParam();
            }
        }
    }
}
