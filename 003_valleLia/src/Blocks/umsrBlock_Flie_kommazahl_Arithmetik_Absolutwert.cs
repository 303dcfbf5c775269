/*
 * Mirrors one float input x and one float output y of an absolute-value block. The value of y is
 * not computed here; it changes only through the detail readers or its setter. The x_var and y_var
 * setters push a changed value to the device at Id * 200 plus the field offset before storing it,
 * while the byte-array readers write the backing fields directly. InitBlockDetails and
 * GetBlockDetails share one layout: x, y, then the input's BlockId and ValSel. Selectors are 0 for
 * x and 33 for y, matching the InIndex values; other selectors get false, 0, "" or No, or are
 * ignored.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Text;
using valleLia.umsrSystem;
using System.Linq;

namespace valleLia.Blocks
{
    /// <summary>
    /// Berechnungsfunktionen mit reelen Zahlen (float  32 Bit).
    /// </summary>
    public class umsrBlock_Fließkommazahl_Arithmetik_Absolutwert : umsrBlock
    {
        #region blockConnectionProps

        /// <summary>
        /// Backing fields. Assigning them directly, as the byte-array readers do, skips the device
        /// write that the property setters perform.
        /// </summary>
        private float _x_var;
        private float _y_var;
        /// <summary>
        /// Input at selector 0, bound to x_var. Its BlockId and ValSel travel in the detail bytes
        /// right after the two floats.
        /// </summary>
        public umsrBlockConnection X_Connection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.float_type,
            DefaultValue = "0",
            Desc = "Eingangswert",
            BindingVar = nameof(x_var),
            BindingConnectionVar = nameof(X_Connection),
            InIndex = 0,
            IsIn = true,
            Label = "x"
        };

        /// <summary>
        /// Output at selector 33, bound to y_var. Unlike the input, it has no BlockId or ValSel in
        /// the detail bytes.
        /// </summary>
        public umsrBlockConnection Y_OutConnection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.float_type,
            DefaultValue = "0",
            BindingConnectionVar = nameof(Y_OutConnection),
            Desc = "Ausgangswert",
            BindingVar = nameof(y_var),
            InIndex = 33,
            IsIn = false,
            Label = "y"
        };

        #endregion
        #region blockSetProps

        // addreses parameters of memory
        public int x_var_memaddr = 68;
        /// <summary>
        /// Offsets for x (68) and y (72). WriteInValaue reads these fields, but the setters use the
        /// same numbers as literals, so both places must change together or the two write paths
        /// reach different addresses.
        /// </summary>
        public int y_var_memaddr = 72;

        #endregion
        #region  Konstruktoren

        public umsrBlock_Fließkommazahl_Arithmetik_Absolutwert(umsrDevice dev) : base(dev)
        {
            //Default Config
            SetDefaults();
        }

        /// <summary>
        /// ExtCode is stored after SetDefaults, whose own InitByExtCode call saw the earlier value.
        /// Calling it again here applies the passed code.
        /// </summary>
        public umsrBlock_Fließkommazahl_Arithmetik_Absolutwert(umsrDevice dev, byte id, int ExtCode = 0) : base(dev)
        {
            Id = id;
            SetDefaults();
            MetaInfo.ExtCode = ExtCode;
            InitByExtCode();
        }
        public umsrBlock_Fließkommazahl_Arithmetik_Absolutwert(umsrDevice dev,
                                byte id,
                                byte[] ba) : base(dev)
        {
            Id = id;
            //Default Config
            SetDefaults();
            // BlockInit follows SetDefaults, so values it loads from ba survive. InitByExtCode
            // then runs on the loaded state.
            BlockInit(id, ba);
            InitByExtCode();
        }
        /// <summary>
        /// Sets fixed descriptive values and MetaInfo, then rebuilds the connection arrays. The
        /// connection objects are reused, so their BlockId and ValSel are kept across repeated
        /// calls.
        /// </summary>
        public  void SetDefaults()
        {
            DataLength = 16;
            BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_FLIESSKOMMAZAHL_ARITHMETIK;
            BlockName = "Fließkommazahl Arithmetik";
            BlockLabel = "R";
            BlockDesc = "Berechnungsfunktionen mit reelen Zahlen (float, 32 Bit).";
            FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_FLIESSKOMMAZAHL_ARITHMETIK_ABSOLUTWERT;
            Name = "Absolutwert";
            Desc = "Absolutwertberechnung: \nAbsolutbetrag, Absolutwert oder auch schlicht Betrag ist immer eine nichtnegative reelle Zahl.";
            Label = "abs";
            SymbolFile = "block_image2/function_float_abs.png";
            ValueVataTyp = 3;


            // Format also serves as the digit count in GetBlockValueText.
            MetaInfo.Format = 3;
            MetaInfo.Name = "ABS"; ;
            MetaInfo.PosX = 0;
            MetaInfo.PosY = 0;
            MetaInfo.ImgAlt = 0;
            MetaInfo.SizeY = 100;
            MetaInfo.Category = "";
            MetaInfo.Unit = "";
            MetaInfo.Setting = 0xffff;
            Param = 0;
            InitConnektionLists();
            InitByExtCode();
        }
        #endregion
        #region blockConnectionOverrid
        /// <summary>
        /// Reads x and y as 4-byte floats, then two single bytes into X_Connection, advancing pos
        /// by 10 (pos 8 ends at 18). Because it fills the backing fields, nothing is sent to the
        /// device and no PropertyChanged is raised.
        /// </summary>
        public override void InitBlockDetails(byte id, byte[] ba, ref int pos)
        {
            _x_var = BitConverter.ToSingle(ba, pos);
            pos +=4;
            
            _y_var = BitConverter.ToSingle(ba, pos);
            pos += 4;
            

            X_Connection.BlockId = ba[pos];
            pos += 1;
            X_Connection.ValSel = ba[pos];
            pos += 1;

        }

        /// <summary>
        /// Refreshes the two floats only, advancing pos by 8. Fields are assigned directly so the
        /// values are not sent back to the device. PropertyChanged fires only for a value that
        /// differs, so receiving an unchanged 2.5 raises nothing.
        /// </summary>
        public override void BlockDataDetailsUpdate(byte[] ba, ref int pos)
        {
            float neval = 0;
            neval = BitConverter.ToSingle(ba, pos);
            pos += 4;
            if (_x_var != neval)
            {
                _x_var = neval;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(x_var)));
            }

            neval = BitConverter.ToSingle(ba, pos);
            pos += 4;
            if (_y_var != neval)
            {
                _y_var = neval;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(y_var)));
            }

        }

        /// <summary>
        /// Writes the same 10-byte layout that InitBlockDetails reads, in the same order, so ba
        /// needs room from pos through pos + 9. Both sides use BitConverter, so a round trip on one
        /// machine restores the same floats.
        /// </summary>
        public override void GetBlockDetails(byte id, byte[] ba, ref int pos)
        {
            // float x
            byte[] datx = BitConverter.GetBytes(x_var);
            Buffer.BlockCopy(datx, 0, ba, pos, datx.Length);
            pos += 4;
            // float y
            byte[] daty = BitConverter.GetBytes(y_var);
            Buffer.BlockCopy(daty, 0, ba, pos, daty.Length);
            pos += 4;

            ba[pos] = X_Connection.BlockId;
            pos += 1;
            ba[pos] = X_Connection.ValSel;
            pos += 1;

        }

        #endregion
        #region blockProps
        /// <summary>
        /// A changed value is first sent as 4 bytes to Id * 200 + 68 (Id 5 gives 1068), then stored
        /// and announced. Without Device or commands it is only stored locally. Assigning the
        /// current value again does nothing.
        /// </summary>
        public float x_var
        {
            get
            {
                return _x_var;
            }

            set
            {
                if (_x_var != value)
                {
                    if ((Device != null)
                        && (Device.commands != null))
                        Device.commands.umsr_BlockSetBlockConfig((uint)Id * 200 + 68, 4, BitConverter.GetBytes(value));
                    _x_var = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(x_var)));
                }
            }
        }
        /// <summary>
        /// Same pattern at offset 72 (Id 5 gives 1072), so assigning y from code also writes it to
        /// the device.
        /// </summary>
        public float y_var
        {
            get
            {
                return _y_var;
            }

            set
            {
                if (_y_var != value)
                {
                    if ((Device != null)
                        && (Device.commands != null))
                        Device.commands.umsr_BlockSetBlockConfig((uint)Id * 200 + 72, 4, BitConverter.GetBytes(value));
                    _y_var = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(y_var)));
                }
            }
        }

        #endregion
        #region us
        /// <summary>
        /// With one float input and one float output, both numeric counts become 1 and both digital
        /// counts 0. Any data type other than dig_type is counted as numeric.
        /// </summary>
        public void InitConnektionLists()
        {
            var InConList = new List<umsrBlockConnection>();
            var OutConList = new List<umsrBlockConnection>();
            var InternVarList = new List<umsrInternVarDesc>();

            InConList.Add(X_Connection);

            OutConList.Add(Y_OutConnection);

            // Connectionlist Statistik
            this.NumericOutConnectionCount = OutConList.Where(b => b.DataType != BlockConnectionDataTyp.dig_type).Count();
            this.NumericInConnectionCout = InConList.Where(b => b.DataType != BlockConnectionDataTyp.dig_type).Count();
            this.DigitalOutConnectionCount = OutConList.Where(b => b.DataType == BlockConnectionDataTyp.dig_type).Count();
            this.DigitalInConnectionCount = InConList.Where(b => b.DataType == BlockConnectionDataTyp.dig_type).Count();

            // Parent block für jede verbundung
            foreach (var bc in InConList)
            {
                bc.parentblock = this;
            }
            foreach (var bc in OutConList)
            {
                bc.parentblock = this;
            }
            InConnectionList = InConList.ToArray();
            OutConnectionList = OutConList.ToArray();
            InternVariableList = InternVarList.ToArray();
        }

        #endregion
        #region IOAccess
        /// <summary>
        /// Any non-zero x reads as true: 0.25 gives true, while 0.0 and -0.0 both give false.
        /// </summary>
        public override bool GetInConValue(int valsel, ref bool val)
        {
            switch (valsel)
            {
                case 0:
                    val = (this.x_var == 0.0) ? false : true;
                    return true;
                default:
                    break;
            }
            return false;
        }
        /// <summary>
        /// The cast truncates toward zero, so 2.9 becomes 2 and -2.9 becomes -2.
        /// </summary>
        public override bool GetInConValue(int valsel, ref int val)
        {
            switch (valsel)
            {
                case 0:
                    val = (int)(this.x_var);
                    return true;
                default:
                    break;
            }
            return false;
        }
        public override bool GetInConValue(int valsel, ref float val)
        {
            switch (valsel)
            {
                case 0:
                    val = (float)(this.x_var);
                    return true;
                default:
                    break;
            }
            return false;
        }
        /// <summary>
        /// Widening to double loses nothing. An unknown selector returns 0, which is
        /// indistinguishable from a real 0 input.
        /// </summary>
        public override double GetInConValue(int valsel)
        {
            switch (valsel)
            {
                case 0:
                    return (double)(this.x_var);
                default:
                    break;
            }

            return 0;
        }
        /// <summary>
        /// Only selector 33 has an output label; anything else gets an empty string.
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
                    return "x";
                default:
                    return "";
            }
        }


        /// <summary>
        /// true stores 1.0 and false 0.0 through the x_var setter, so a change also reaches the
        /// device.
        /// </summary>
        public override void SetInConValue(int valsel, bool val)
        {
            switch (valsel)
            {
                case 0:
                    this.x_var = val ? 1 : 0;
                    break;
                default:
                    break;
            }
        }


        /// <summary>
        /// Ints beyond 2^24 lose precision as float: 16777217 is stored as 16777216.
        /// </summary>
        public override void SetInConValue(int valsel, int val)
        {
            switch (valsel)
            {
                case 0:
                    this.x_var = val;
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
                    this.x_var = (float)val;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// For selector 0, sends the current x to Id * 200 + x_var_memaddr while holding
        /// DataUpdateLock. The output selector 33 has no case, so it sends nothing. Waiting for the
        /// lock is capped at 1000 ms, after which the call gives up without sending.
        /// </summary>
        public override void WriteInValaue(int valsel)
        {
            if (!System.Threading.Monitor.TryEnter(DataUpdateLock, 1000)) return;
            try
            {
                byte[] ba = null;
                int offs = 0;
                switch (valsel)
                {
                    case 0:
                        ba = BitConverter.GetBytes(x_var);
                        offs = x_var_memaddr;
                        break;
                    default:
                        break;
                }

                if (ba != null)
                {
                    Device.commands.umsr_BlockSetBlockConfig((uint)Id * 200 + (uint)offs, (uint)ba.Length, ba);
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(DataUpdateLock);
            }
        }
        
        /// <summary>
        /// Output y reads as true when non-zero. Other selectors, including the input's 0, return
        /// false.
        /// </summary>
        public override bool GetConValue(int valsel, ref bool val)
        {
            switch (valsel)
            {
                case 33:
                    val = (this.y_var == 0.0) ? false : true;
                    return true;
                default:
                    break;
            }
            return false;
        }
        /// <summary>
        /// Truncates y toward zero: 0.99 gives 0 and -1.5 gives -1.
        /// </summary>
        public override bool GetConValue(int valsel, ref int val)
        {
            switch (valsel)
            {
                case 33:
                    val = (int)(this.y_var);
                    return true;
                default:
                    break;
            }
            return false;
        }
        public override bool GetConValue(int valsel, ref float val)
        {
            switch (valsel)
            {
                case 33:
                    val = (float)(this.y_var);
                    return true;
                default:
                    break;
            }
            return false;
        }
        /// <summary>
        /// Only selector 33 is an output, and it is a float.
        /// </summary>
        public override BlockConnectionDataTyp GetOutConnectionDataTyp(int valsel)
        {
            switch (valsel)
            {
                case 33:
                    return BlockConnectionDataTyp.float_type;
                default:
                    break;
            }
            return BlockConnectionDataTyp.No;
        }
        public override BlockConnectionDataTyp GetInConnectionDataTyp(int valsel)
        {
            switch (valsel)
            {
                case 0:
                    return BlockConnectionDataTyp.float_type;
                default:
                    break;
            }


            return BlockConnectionDataTyp.No;
        }
        /// <summary>
        /// Rounds y to MetaInfo.Format digits and formats it with the current culture. For example,
        /// 3.14159 with Format 3 becomes "3.142" or "3,142", depending on the decimal separator.
        /// </summary>
        public override string GetBlockValueText()
        {
            return Math.Round(y_var, this.MetaInfo.Format).ToString();
        }

        #endregion

    }
}
