/*
 * Mirrors two float inputs, x1 and x2, and a float output y of an addition block. The sum is not
 * formed here; y only changes through the detail readers or its setter. Each setter pushes a
 * changed value to the device at Id * 200 plus its field offset (68, 72, 76) before storing it,
 * whereas the byte-array readers fill the backing fields directly. InitBlockDetails and
 * GetBlockDetails share one layout: three floats, then BlockId and ValSel for x1 and then for x2.
 * Selectors are 0 and 1 for the inputs and 34 for y, matching each connection's InIndex.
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
    public class umsrBlock_Fließkommazahl_Arithmetik_Addition : umsrBlock
    {
        #region blockConnectionProps

        /// <summary>
        /// Backing fields. The detail readers write them directly, which avoids the device write
        /// done in the property setters.
        /// </summary>
        private float _x1_var;
        private float _x2_var;
        private float _y_var;
        /// <summary>
        /// First summand at selector 0, bound to x1_var. Its BlockId and ValSel are the first byte
        /// pair after the floats.
        /// </summary>
        public umsrBlockConnection X1_Connection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.float_type,
            DefaultValue = "0",
            Desc = "Summand ",
            BindingVar = nameof(x1_var),
            BindingConnectionVar = nameof(X1_Connection),
            InIndex = 0,
            IsIn = true,
            Label = "x1"
        };
        /// <summary>
        /// Second summand at selector 1, bound to x2_var. Its BlockId and ValSel form the second
        /// byte pair.
        /// </summary>
        public umsrBlockConnection X2_Connection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.float_type,
            DefaultValue = "0",
            Desc = "Summand ",
            BindingVar = nameof(x2_var),
            BindingConnectionVar = nameof(X2_Connection),
            InIndex = 1,
            IsIn = true,
            Label = "x2"
        };

        /// <summary>
        /// Result at selector 34, bound to y_var. It has no byte pair in the detail layout.
        /// </summary>
        public umsrBlockConnection Y_OutConnection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.float_type,
            DefaultValue = "0",
            BindingConnectionVar = nameof(Y_OutConnection),
            Desc = "Summe ",
            BindingVar = nameof(y_var),
            InIndex = 34,
            IsIn = true,
            Label = "y"
        };

        #endregion
        #region blockSetProps

        // addreses parameters of memory
        public int x1_var_memaddr = 68;
        public int x2_var_memaddr = 72;
        /// <summary>
        /// Offsets step by 4, one float each: x1 at 68, x2 at 72, y at 76. The setters repeat these
        /// numbers as literals, so a change must be made in both places to keep WriteInValaue and
        /// the setters on the same addresses.
        /// </summary>
        public int y_var_memaddr = 76;

        #endregion
        #region  Konstruktoren

        public umsrBlock_Fließkommazahl_Arithmetik_Addition(umsrDevice dev) : base(dev)
        {
            //Default Config
            SetDefaults();
        }

        public umsrBlock_Fließkommazahl_Arithmetik_Addition(umsrDevice dev, byte id, int ExtCode = 0) : base(dev)
        {
            Id = id;
            SetDefaults();
            MetaInfo.ExtCode = ExtCode;
            // SetDefaults already ran InitByExtCode with the earlier ExtCode, so the call is
            // repeated after storing the passed code.
            InitByExtCode();
        }
        public umsrBlock_Fließkommazahl_Arithmetik_Addition(umsrDevice dev,
                                byte id,
                                byte[] ba) : base(dev)
        {
            Id = id;
            //Default Config
            SetDefaults();
            // Defaults come first so that values BlockInit loads from ba are not replaced
            // afterwards.
            BlockInit(id, ba);
            InitByExtCode();
        }
        /// <summary>
        /// Fixes descriptive values and MetaInfo, then rebuilds the connection arrays from the same
        /// three connection objects. BlockId and ValSel already held by the inputs therefore stay
        /// in place.
        /// </summary>
        public  void SetDefaults()
        { 
            DataLength = 20;
            BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_FLIESSKOMMAZAHL_ARITHMETIK;
            BlockName = "Fließkommazahl Arithmetik";
            BlockLabel = "R";
            BlockDesc = "Berechnungsfunktionen mit reelen Zahlen (float, 32 Bit).";
            FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_FLIESSKOMMAZAHL_ARITHMETIK_ADDITION;
            Name = "Addition";
            Desc = "Addition mit reelen Zahlen (float, 32 Bit) ";
            Label = "+";
            SymbolFile = "block_image2/function_float_add.png";
            ValueVataTyp = 7;


            // Format sets the number of decimals in GetBlockValueText.
            MetaInfo.Format = 3;
            MetaInfo.Name = ""; ;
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
        /// Reads x1, x2 and y as 4-byte floats and then two byte pairs, advancing pos by 14 (pos 0
        /// ends at 14). Backing fields are written directly, so no device write and no
        /// PropertyChanged happen.
        /// </summary>
        public override void InitBlockDetails(byte id, byte[] ba, ref int pos)
        {
            _x1_var = BitConverter.ToSingle(ba, pos);
            pos +=4;
            
            _x2_var = BitConverter.ToSingle(ba, pos);
            pos +=4;
            
            _y_var = BitConverter.ToSingle(ba, pos);
            pos += 4;
            

            // The pair for x1 precedes the pair for x2. GetBlockDetails writes them in the same
            // order, and swapping either side would cross the two inputs' sources.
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
        /// Refreshes only the three floats, advancing pos by 12. Each field raises PropertyChanged
        /// only when its value differs, and direct assignment keeps the values from being echoed to
        /// the device.
        /// </summary>
        public override void BlockDataDetailsUpdate(byte[] ba, ref int pos)
        {
            float neval = 0;
            neval = BitConverter.ToSingle(ba, pos);
            pos += 4;
            if (_x1_var != neval)
            {
                _x1_var = neval;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(x1_var)));
            }

            neval = BitConverter.ToSingle(ba, pos);
            pos += 4;
            if (_x2_var != neval)
            {
                _x2_var = neval;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(x2_var)));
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
        /// Writes the 14-byte layout that InitBlockDetails reads, so ba must have room from pos
        /// through pos + 13. Any reordering here must be matched there.
        /// </summary>
        public override void GetBlockDetails(byte id, byte[] ba, ref int pos)
        {
            // float x1
            byte[] datx1 = BitConverter.GetBytes(x1_var);
            Buffer.BlockCopy(datx1, 0, ba, pos, datx1.Length);
            pos += 4;
            // float x2
            byte[] datx2 = BitConverter.GetBytes(x2_var);
            Buffer.BlockCopy(datx2, 0, ba, pos, datx2.Length);
            pos += 4;
            // float y
            byte[] daty = BitConverter.GetBytes(y_var);
            Buffer.BlockCopy(daty, 0, ba, pos, daty.Length);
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

        #endregion
        #region blockProps
        /// <summary>
        /// A changed x1 goes first to the device as 4 bytes at Id * 200 + 68 (Id 2 gives 468), then
        /// is stored and announced. It is only stored locally when Device or commands is null. An
        /// equal value causes no write.
        /// </summary>
        public float x1_var
        {
            get
            {
                return _x1_var;
            }

            set
            {
                if (_x1_var != value)
                {
                    if ((Device != null)
                        && (Device.commands != null))
                        Device.commands.umsr_BlockSetBlockConfig((uint)Id * 200 + 68, 4, BitConverter.GetBytes(value));
                    _x1_var = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(x1_var)));
                }
            }
        }
        /// <summary>
        /// Same as x1 at offset 72, so Id 2 writes to 472.
        /// </summary>
        public float x2_var
        {
            get
            {
                return _x2_var;
            }

            set
            {
                if (_x2_var != value)
                {
                    if ((Device != null)
                        && (Device.commands != null))
                        Device.commands.umsr_BlockSetBlockConfig((uint)Id * 200 + 72, 4, BitConverter.GetBytes(value));
                    _x2_var = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(x2_var)));
                }
            }
        }
        /// <summary>
        /// Same pattern at offset 76, so assigning y from code also writes it to the device.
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
                        Device.commands.umsr_BlockSetBlockConfig((uint)Id * 200 + 76, 4, BitConverter.GetBytes(value));
                    _y_var = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(y_var)));
                }
            }
        }

        #endregion
        #region us
        /// <summary>
        /// Two float inputs and one float output give numeric in 2, numeric out 1 and digital
        /// counts 0. The arrays keep the adding order: X1 at index 0, X2 at index 1, Y at index 0
        /// of the output array.
        /// </summary>
        public void InitConnektionLists()
        {
            var InConList = new List<umsrBlockConnection>();
            var OutConList = new List<umsrBlockConnection>();
            var InternVarList = new List<umsrInternVarDesc>();

            InConList.Add(X1_Connection);
            InConList.Add(X2_Connection);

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
        /// Each summand reads true when non-zero. Selector 1 with x2 = -3.0 gives true, while 0.0
        /// gives false.
        /// </summary>
        public override bool GetInConValue(int valsel, ref bool val)
        {
            switch (valsel)
            {
                case 0:
                    val = (this.x1_var == 0.0) ? false : true;
                    return true;
                case 1:
                    val = (this.x2_var == 0.0) ? false : true;
                    return true;
                default:
                    break;
            }
            return false;
        }
        /// <summary>
        /// Truncation toward zero: x1 = -0.5 gives 0 and x2 = 4.7 gives 4.
        /// </summary>
        public override bool GetInConValue(int valsel, ref int val)
        {
            switch (valsel)
            {
                case 0:
                    val = (int)(this.x1_var);
                    return true;
                case 1:
                    val = (int)(this.x2_var);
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
                    val = (float)(this.x1_var);
                    return true;
                case 1:
                    val = (float)(this.x2_var);
                    return true;
                default:
                    break;
            }
            return false;
        }
        /// <summary>
        /// Returns the chosen summand widened to double. An unknown selector gives 0, the same as a
        /// zero input.
        /// </summary>
        public override double GetInConValue(int valsel)
        {
            switch (valsel)
            {
                case 0:
                    return (double)(this.x1_var);
                case 1:
                    return (double)(this.x2_var);
                default:
                    break;
            }

            return 0;
        }
        /// <summary>
        /// Only the result selector 34 carries a label.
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
        /// <summary>
        /// Input labels match selectors 0 and 1; anything else gives "".
        /// </summary>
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
        /// A bool is stored as 1.0 or 0.0 through the setter, so a change is sent to the device as
        /// well.
        /// </summary>
        public override void SetInConValue(int valsel, bool val)
        {
            switch (valsel)
            {
                case 0:
                    this.x1_var = val ? 1 : 0;
                    break;
                case 1:
                    this.x2_var = val ? 1 : 0;
                    break;
                default:
                    break;
            }
        }


        /// <summary>
        /// The int converts implicitly to float, so values above 2^24 may round: 33554433 is stored
        /// as 33554432.
        /// </summary>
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
                default:
                    break;
            }
        }

        /// <summary>
        /// The float is passed straight to the setter, which sends it only if it differs from the
        /// stored value.
        /// </summary>
        public override void SetInConValue(int valsel, float val)
        {
            switch (valsel)
            {
                case 0:
                    this.x1_var = (float)val;
                    break;
                case 1:
                    this.x2_var = (float)val;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Sends the current value of the chosen summand to Id * 200 plus its offset under
        /// DataUpdateLock. For example, Id 4 with selector 1 writes 4 bytes at 872. Selector 34 has
        /// no case and sends nothing. After 1000 ms without the lock the call returns and nothing
        /// is sent.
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
                        ba = BitConverter.GetBytes(x1_var);
                        offs = x1_var_memaddr;
                        break;
                    case 1:
                        ba = BitConverter.GetBytes(x2_var);
                        offs = x2_var_memaddr;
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
        /// The sum reads true when non-zero; input selectors 0 and 1 return false here.
        /// </summary>
        public override bool GetConValue(int valsel, ref bool val)
        {
            switch (valsel)
            {
                case 34:
                    val = (this.y_var == 0.0) ? false : true;
                    return true;
                default:
                    break;
            }
            return false;
        }
        /// <summary>
        /// The int form truncates the sum: 7.99 gives 7.
        /// </summary>
        public override bool GetConValue(int valsel, ref int val)
        {
            switch (valsel)
            {
                case 34:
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
                case 34:
                    val = (float)(this.y_var);
                    return true;
                default:
                    break;
            }
            return false;
        }


        /// <summary>
        /// Only selector 34 is an output, typed float.
        /// </summary>
        public override BlockConnectionDataTyp GetOutConnectionDataTyp(int valsel)
        {
            switch (valsel)
            {
                case 34:
                    return BlockConnectionDataTyp.float_type;
                default:
                    break;
            }
            return BlockConnectionDataTyp.No;
        }
        /// <summary>
        /// Both summand selectors share the float type; all others report No.
        /// </summary>
        public override BlockConnectionDataTyp GetInConnectionDataTyp(int valsel)
        {
            switch (valsel)
            {
                case 0:
                case 1:
                    return BlockConnectionDataTyp.float_type;
                default:
                    break;
            }


            return BlockConnectionDataTyp.No;
        }
        /// <summary>
        /// Rounds y to MetaInfo.Format decimals before formatting with the current culture. For
        /// example, 12.34567 with Format 3 becomes "12.346".
        /// </summary>
        public override string GetBlockValueText()
        {
            return Math.Round(y_var, this.MetaInfo.Format).ToString();
        }


        #endregion

    }
}
