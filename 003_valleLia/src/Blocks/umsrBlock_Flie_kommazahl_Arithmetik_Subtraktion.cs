/*
 * Models a device block that subtracts two 32-bit floats, giving y = x1 - x2, and keeps local
 * copies of x1, x2 and y. A configuration byte layout is parsed into those copies, and
 * GetBlockDetails writes them back in the same order. Periodic data updates refresh the copies and
 * raise PropertyChanged only for values that changed. Assigning a value through its property first
 * sends 4 bytes to the device at Id * 200 plus that value's offset, then updates the copy. The
 * three connection descriptors fill the base class connection arrays and match the valsel numbers
 * used by the getters and setters: 0 and 1 for the inputs, 34 for the output.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading;

namespace valleLia.Blocks
{
    public class umsrBlock_Fließkommazahl_Arithmetik_Subtraktion : umsrBlock
    {
        /// <summary>
        /// Backing values; code that writes these directly, as the parse and update methods do,
        /// sends nothing to the device.
        /// </summary>
        private float _x1_var;
        private float _x2_var;
        private float _y_var;
        public umsrBlockConnection X1_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.float_type,
            DefaultValue = "0",
            Desc = "Minuend ",
            BindingVar = "x1_var",
            BindingConnectionVar = "X1_Connection",
            InIndex = 0,
            IsIn = true,
            Label = "x1"
        };
        public umsrBlockConnection X2_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.float_type,
            DefaultValue = "0",
            Desc = "Subtrahend ",
            BindingVar = "x2_var",
            BindingConnectionVar = "X2_Connection",
            InIndex = 1,
            IsIn = true,
            Label = "x2"
        };
        /// <summary>
        /// Its InIndex 34 is the valsel under which every output getter and label lookup finds y.
        /// </summary>
        public umsrBlockConnection Y_OutConnection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.float_type,
            DefaultValue = "0",
            BindingConnectionVar = "Y_OutConnection",
            Desc = "Wert der Differenz",
            BindingVar = "y_var",
            InIndex = 34,
            IsIn = true,
            Label = "y"
        };

        /// <summary>
        /// Byte offsets of x1, x2 and y inside this block's 200-byte-per-Id device region, used by
        /// WriteInValaue; the property setters repeat the same numbers as literals, so both must be
        /// kept matching.
        /// </summary>
        public int x1_var_memaddr = 68;
        public int x2_var_memaddr = 72;
        public int y_var_memaddr = 76;

        public umsrBlock_Fließkommazahl_Arithmetik_Subtraktion(valleLia.umsrSystem.umsrDevice dev)
            : base(dev)
        {
            SetDefaults();
        }
        /// <summary>
        /// ExtCode is stored after SetDefaults, and InitByExtCode then runs again so it sees the
        /// given value.
        /// </summary>
        public umsrBlock_Fließkommazahl_Arithmetik_Subtraktion(valleLia.umsrSystem.umsrDevice dev, byte id, int ExtCode = 0)
            : base(dev)
        {
            Id = id;
            SetDefaults();
            MetaInfo.ExtCode = ExtCode;
            InitByExtCode();
        }
        /// <summary>
        /// Builds the block from a received configuration buffer; Id is set first so BlockInit
        /// receives the same id.
        /// </summary>
        public umsrBlock_Fließkommazahl_Arithmetik_Subtraktion(valleLia.umsrSystem.umsrDevice dev, byte id, byte[] ba)
            : base(dev)
        {
            Id = id;
            SetDefaults();
            BlockInit(id, ba);
            InitByExtCode();
        }

        public void SetDefaults()
        {
            DataLength = 20;
            BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_FLIESSKOMMAZAHL_ARITHMETIK;
            BlockName = "Fließkommazahl Arithmetik";
            BlockLabel = "R";
            BlockDesc = "Berechnungsfunktionen mit reelen Zahlen (float, 32 Bit).";
            FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_FLIESSKOMMAZAHL_ARITHMETIK_SUBTRAKTION;
            Name = "Subtraktion";
            Desc = "Subtraktion mit reelen Zahlen (float, 32 Bit) ";
            Label = "-";
            SymbolFile = "block_image2/function_float_sub.png";
            ValueVataTyp = 7;
            // Used as the number of decimal places in GetBlockValueText.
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

            // Builds the connection arrays from the descriptor properties, which field
            // initializers have already created.
            InitConnektionLists();
            InitByExtCode();
        }
        /// <summary>
        /// Reads 16 bytes starting at pos: x1, x2 and y as floats in BitConverter's byte order,
        /// then source block id and value selector for x1 and for x2; pos ends 16 bytes further on.
        /// </summary>
        public override void InitBlockDetails(byte id, byte[] ba, ref int pos)
        {
            _x1_var = BitConverter.ToSingle(ba, pos);
            pos += 4;
            _x2_var = BitConverter.ToSingle(ba, pos);
            pos += 4;
            _y_var = BitConverter.ToSingle(ba, pos);
            pos += 4;
            X1_Connection.BlockId = ba[pos]; pos += 1;
            X1_Connection.ValSel = ba[pos]; pos += 1;
            X2_Connection.BlockId = ba[pos]; pos += 1;
            X2_Connection.ValSel = ba[pos]; pos += 1;
        }
        /// <summary>
        /// The update payload holds only the three floats (12 bytes); since NaN never equals
        /// itself, a NaN reading raises a notification on every update.
        /// </summary>
        public override void BlockDataDetailsUpdate(byte[] ba, ref int pos)
        {
            float x = 0;
            x = BitConverter.ToSingle(ba, pos);
            pos += 4;
            if (_x1_var != x)
            {
                _x1_var = x;
                OnPropertyChanged(new PropertyChangedEventArgs("x1_var"));
            }
            x = BitConverter.ToSingle(ba, pos);
            pos += 4;
            if (_x2_var != x)
            {
                _x2_var = x;
                OnPropertyChanged(new PropertyChangedEventArgs("x2_var"));
            }
            x = BitConverter.ToSingle(ba, pos);
            pos += 4;
            if (_y_var != x)
            {
                _y_var = x;
                OnPropertyChanged(new PropertyChangedEventArgs("y_var"));
            }
        }
        /// <summary>
        /// Mirror of InitBlockDetails, so ba needs at least 16 bytes free from pos; reading the
        /// properties has no side effects.
        /// </summary>
        public override void GetBlockDetails(byte id, byte[] ba, ref int pos)
        {
            byte[] b = BitConverter.GetBytes(x1_var);
            Buffer.BlockCopy(b, 0, ba, pos, b.Length);
            pos += 4;
            b = BitConverter.GetBytes(x2_var);
            Buffer.BlockCopy(b, 0, ba, pos, b.Length);
            pos += 4;
            b = BitConverter.GetBytes(y_var);
            Buffer.BlockCopy(b, 0, ba, pos, b.Length);
            pos += 4;
            ba[pos] = X1_Connection.BlockId; pos += 1;
            ba[pos] = X1_Connection.ValSel; pos += 1;
            ba[pos] = X2_Connection.BlockId; pos += 1;
            ba[pos] = X2_Connection.ValSel; pos += 1;
        }
        public float x1_var
        {
            get
            {
                return _x1_var;
            }
            set
            {
                // Skips the device write and notification when nothing changes, so repeated
                // identical assignments cause no traffic.
                if (_x1_var == value) return;
                // Without a device or command channel only the local value changes. With Id 3 the
                // address is 3 * 200 + 68 = 668.
                if (Device != null && Device.commands != null)
                {
                    Device.commands.umsr_BlockSetBlockConfig((uint)(Id * 200 + 68), 4, BitConverter.GetBytes(value));
                }
                _x1_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("x1_var"));
            }
        }
        public float x2_var
        {
            get
            {
                return _x2_var;
            }
            set
            {
                if (_x2_var == value) return;
                if (Device != null && Device.commands != null)
                {
                    // Same scheme as x1 at offset 72, e.g. Id 3 gives 672.
                    Device.commands.umsr_BlockSetBlockConfig((uint)(Id * 200 + 72), 4, BitConverter.GetBytes(value));
                }
                _x2_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("x2_var"));
            }
        }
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
                {
                    // Offset 76, e.g. Id 3 gives 676.
                    Device.commands.umsr_BlockSetBlockConfig((uint)(Id * 200 + 76), 4, BitConverter.GetBytes(value));
                }
                _y_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("y_var"));
            }
        }

        public void InitConnektionLists()
        {
            List<umsrBlockConnection> invlist = new List<umsrBlockConnection>();
            List<umsrBlockConnection> outvlist = new List<umsrBlockConnection>();
            List<umsrInternVarDesc> variablenlist = new List<umsrInternVarDesc>();

            invlist.Add(X1_Connection);
            invlist.Add(X2_Connection);

            outvlist.Add(Y_OutConnection);


            // All three connections are float_type, so this yields 1 numeric output, 2 numeric
            // inputs and no digital ones.
            NumericOutConnectionCount = outvlist.Where(b => b.DataType != BlockConnectionDataTyp.dig_type).Count();
            NumericInConnectionCout = invlist.Where(b => b.DataType != BlockConnectionDataTyp.dig_type).Count();
            DigitalOutConnectionCount = outvlist.Where(b => b.DataType == BlockConnectionDataTyp.dig_type).Count();
            DigitalInConnectionCount = invlist.Where(b => b.DataType == BlockConnectionDataTyp.dig_type).Count();

            // Each connection gets a reference back to this block as its owner.
            foreach (var i in invlist)
            {
                i.parentblock = this;
            }
            foreach(var o in outvlist)
            {
                o.parentblock = this;
            }
            
            InConnectionList = invlist.ToArray();
            OutConnectionList = outvlist.ToArray();
            InternVariableList = variablenlist.ToArray();
        }

        public override bool GetInConValue(int valsel, ref bool val)
        {
            switch (valsel)
            {
                // Any nonzero value, including negative numbers and NaN, reads as true.
                case 0: val = x1_var != 0; return true;
                case 1: val = x2_var != 0; return true;
                default: return false;
            }
        }
        public override bool GetInConValue(int valsel, ref int val)
        {
            switch (valsel)
            {
                // The cast truncates toward zero, e.g. -2.7 becomes -2.
                case 0: val = (int)x1_var; return true;
                case 1: val = (int)x2_var; return true;
                default: return false;
            }
        }
        public override bool GetInConValue(int valsel, ref float val)
        {
            switch (valsel)
            {
                case 0: val = (float)x1_var; return true;
                case 1: val = (float)x2_var; return true;
                default: return false;
            }
        }
        /// <summary>
        /// Unknown selectors return 0, which cannot be told apart from an input that really holds
        /// 0.
        /// </summary>
        public override double GetInConValue(int valsel)
        {
            switch (valsel)
            {
                case 0: return x1_var;
                case 1: return x2_var;
                default: return 0;
            }
        }
        public override string GetOutLabel(int valsel)
        {
            switch (valsel)
            {
                // Only the output selector 34 has a label; any other value gives an empty string.
                case 34: return "y";
                default: return "";
            }
        }
        public override string GetInLabel(int valsel)
        {
            switch (valsel)
            {
                case 0: return "x1";
                case 1: return "x2";
                default: return "";
            }
        }
        public override void SetInConValue(int valsel, bool val)
        {
            switch (valsel)
            {
                // Goes through the property, so a changed value is also sent to the device; true
                // becomes 1.0 and false 0.0.
                case 0: x1_var = val ? 1 : 0; break;
                case 1: x2_var = val ? 1 : 0; break;
            }
        }
        public override void SetInConValue(int valsel, int val)
        {
            switch (valsel)
            {
                // The implicit int-to-float conversion can lose precision above 2^24, e.g.
                // 16777217 is stored as 16777216.
                case 0: x1_var = val; break;
                case 1: x2_var = val; break;
            }
        }
        public override void SetInConValue(int valsel, float val)
        {
            switch (valsel)
            {
                case 0: x1_var = val; break;
                case 1: x2_var = val; break;
            }
        }
        public override void WriteInValaue(int valsel)
        {
            // Waits up to one second for DataUpdateLock; if it cannot get the lock, the method
            // returns without writing anything.
            if (!Monitor.TryEnter(DataUpdateLock, 1000)) return;
            try
            {
                byte[] barr = null;
                int bi = 0;
                switch (valsel)
                {
                    // Sends the current local value again to its offset, whether or not it
                    // changed; selectors other than 0 and 1 leave barr null, so nothing is sent.
                    case 0: barr = BitConverter.GetBytes(x1_var); bi = x1_var_memaddr; break;
                    case 1: barr = BitConverter.GetBytes(x2_var); bi = x2_var_memaddr; break;
                }
                if (barr != null)
                {
                    Device.commands.umsr_BlockSetBlockConfig((uint)(Id * 200 + bi), (uint)barr.Length, barr);
                }
            }
            finally
            {
                Monitor.Exit(DataUpdateLock);
            }
        }
        public override bool GetConValue(int valsel, ref bool val)
        {
            switch (valsel)
            {
                // Nonzero y, including NaN, reads as true.
                case 34: val = y_var != 0; return true;
                default: return false;
            }
        }
        public override bool GetConValue(int valsel, ref int val)
        {
            switch (valsel)
            {
                case 34: val = (int)y_var; return true;
                default: return false;
            }
        }
        public override bool GetConValue(int valsel, ref float val)
        {
            switch (valsel)
            {
                // y is read for selector 34; any other selector returns false and leaves val
                // unchanged.
                case 34: val = (float)y_var; return true;
                default: return false;
            }
        }
        public override BlockConnectionDataTyp GetOutConnectionDataTyp(int valsel)
        {
            switch (valsel)
            {
                // The single output is float; unknown selectors report No.
                case 34: return BlockConnectionDataTyp.float_type;
                default: return BlockConnectionDataTyp.No;
            }
        }
        public override BlockConnectionDataTyp GetInConnectionDataTyp(int valsel)
        {
            switch (valsel)
            {
                // Both inputs are float; unknown selectors report No.
                case 0: case 1: return BlockConnectionDataTyp.float_type;
                default: return BlockConnectionDataTyp.No;
            }
        }
        public override string GetBlockValueText()
        {
            // With Format 3, y = 2.34567 shows as 2.346; Math.Round throws
            // ArgumentOutOfRangeException if Format is outside 0 to 15.
            return (Math.Round(y_var, MetaInfo.Format)).ToString();
        }
    }
}
