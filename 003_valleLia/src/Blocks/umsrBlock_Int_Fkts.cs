/*
 * Two function blocks for 32-bit integer arithmetic, absolute value and addition, hold a copy of a
 * device-side block record. Each class keeps its Int32 values in private fields and parses them
 * from a byte record. It writes them back in the same layout, together with the source BlockId and
 * ValSel of every input. Changed inputs go to the device at Id * 200 plus a fixed offset, either
 * from a property setter or from WriteInValaue. Live values come back through
 * BlockDataDetailsUpdate, which notifies only for fields that changed, and other blocks read
 * inputs and the result through the valsel-keyed GetInConValue and GetConValue overloads. Neither
 * class computes y itself; y changes only through the record, a data update or its setter.
 */
using System;
using System.Linq;
using System.Threading;
using System.ComponentModel;
using System.Collections.Generic;
using valleLia.umsrSystem;

namespace valleLia.Blocks
{
    /*

    Strukturdefintion für Absolutwert
    
    x      int  (byte 0 bis 3)

    y      int  (byte 4 bis 7)

                        Block Substruktur

    x_argblockid           (8 Bit)   BlockId des Blockes vom dem das Argument "x" gelesen wird (Blockid von Connectionlist der X_Connection.BlockId)
    x_argvalsel           (8 Bit)   FunktionsId vom dem das Eingangsargument x gelesen wird (Connectionlist der X_Connection.ValSel)


    */
    // int
    //   Absolutwert   Y = abs(x)
    public class umsrBlock_Ganzzahl_Arithmetik_Absolutwert : umsrBlock
    {
        /// <summary>
        /// Last known device values; parsing and update code write these fields directly, so they
        /// skip the device write done by the public setters.
        /// </summary>
        private int _x_var;
        private int _y_var;

        /// <summary>
        /// Input x: BlockId and ValSel name the source block and its output selector, and they are
        /// the two bytes stored after the Int32 values in the record. InIndex 0 is the selector
        /// that the valsel switches below answer for this input.
        /// </summary>
        public umsrBlockConnection X_Connection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.int_type,
            DefaultValue = "0",
            Desc = "Eingangswert",
            BindingVar = "x_var",
            BindingConnectionVar = "X_Connection",
            InIndex = 0,
            IsIn = true,
            Label = "x",
        };

        /// <summary>
        /// Result connection; 33 is the selector answered by GetConValue, GetOutLabel and
        /// GetOutConnectionDataTyp. GetBlockDetails stores only input sources, so nothing of this
        /// object goes into the record.
        /// </summary>
        public umsrBlockConnection Y_OutConnection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.int_type,
            DefaultValue = "0",
            BindingConnectionVar = "Y_OutConnection",
            Desc = "Komplement ",
            BindingVar = "y_var",
            InIndex = 33,
            IsIn = true,
            Label = "y",
        };

        /// <summary>
        /// Byte offsets of x and y inside the block's 200-byte device area. WriteInValaue adds
        /// x_var_memaddr to Id * 200, but the property setters use 68 and 72 as literals, so both
        /// places must change together.
        /// </summary>
        public int x_var_memaddr = 68;
        public int y_var_memaddr = 72;

        // Constructors
        //-------------
        public umsrBlock_Ganzzahl_Arithmetik_Absolutwert(umsrDevice dev) : base(dev)
        {
            // Without a record all values stay at 0 and both connection bytes keep their defaults.
            SetDefaults();
        }

        // Constructors
        //-------------
        public umsrBlock_Ganzzahl_Arithmetik_Absolutwert(umsrDevice dev, byte id, int ExtCode = 0) : base(dev)
        {
            Id = id;
            SetDefaults();
            // SetDefaults already called InitByExtCode with the earlier ExtCode, so it runs again
            // here to apply the caller's code.
            MetaInfo.ExtCode = ExtCode;
            InitByExtCode();
        }

        public umsrBlock_Ganzzahl_Arithmetik_Absolutwert(umsrDevice dev, byte id, byte[] ba) : base(dev)
        {
            Id = id;
            SetDefaults();
            // The record is applied after SetDefaults, so the defaults cannot overwrite what it
            // carries, and InitByExtCode then runs once more on the final state.
            BlockInit(id, ba);
            InitByExtCode();
        }

        // Block definition
        //-----------------
        public void SetDefaults()
        {
            // DataLength is the live data from record offset 60: 8 state bytes and the two
            // Int32 values (bytes 60..75). The connection bytes follow it.
            DataLength = 16; 
            BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_GANZZAHL_ARITHMETIK;
            BlockName = "Ganzzahl Arithmetik";
            BlockLabel = "N";
            BlockDesc = "Berechnungsfunktionen mit natürlichen Zahlen (int32, 32 Bit).";
            FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_GANZZAHL_ARITHMETIK_ABSOLUTWERT;
            Name = "Absolutwert";
            Desc = "Absolutwert";
            Label = "ABS";
            SymbolFile = "block_image2/function_int_abs.png";
            ValueVataTyp = 0;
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

            // Every constructor passes through SetDefaults, so this call is what gives each
            // instance its connection arrays and parent links.
            InitConnektionLists();
            InitByExtCode();
        }

        /// <summary>
        /// Parses the block-specific part of a record at pos: x and y as Int32 in BitConverter's
        /// host byte order, then input x's source BlockId and ValSel, leaving pos 10 bytes further
        /// on. For pos 68 it reads x from 68..71, y from 72..75 and the connection bytes at 76 and
        /// 77. No PropertyChanged is raised, and the order must match GetBlockDetails.
        /// </summary>
        public override void InitBlockDetails(byte id, byte[] ba, ref int pos)
        {
            _x_var = (int)BitConverter.ToInt32(ba, pos);
            pos += 4;
            _y_var = (int)BitConverter.ToInt32(ba, pos);
            pos += 4;
            X_Connection.BlockId = ba[pos]; pos = pos + 1;
            X_Connection.ValSel = ba[pos]; pos = pos + 1;
        }

        /// <summary>
        /// Applies a live data refresh: reads x then y from pos, advances pos by 8 and reads no
        /// connection bytes. A value that equals the cached one raises nothing, so a refresh
        /// repeating x = -3 stays silent. Writing the fields directly keeps these device values
        /// from being sent back through the setters.
        /// </summary>
        public override void BlockDataDetailsUpdate(byte[] ba, ref int pos)
        {
            Int32 ival = 0;

            ival = (Int32)BitConverter.ToInt32(ba, pos);
            pos += 4;
            if (_x_var != ival)
            {
                _x_var = ival;
                OnPropertyChanged(new PropertyChangedEventArgs("x_var"));
            }

            ival = (int)BitConverter.ToInt32(ba, pos);
            pos += 4;
            if (_y_var != ival)
            {
                _y_var = ival;
                OnPropertyChanged(new PropertyChangedEventArgs("y_var"));
            }
        }

        /// <summary>
        /// Writes the exact layout InitBlockDetails reads: 4 bytes x, 4 bytes y, then the BlockId
        /// and ValSel of input x, advancing pos by 10. ba needs room for pos + 10 bytes, otherwise
        /// BlockCopy or the index write throws.
        /// </summary>
        public override void GetBlockDetails(byte id, byte[] ba, ref int pos)
        {

            byte[] b = BitConverter.GetBytes(x_var);
            Buffer.BlockCopy(b, 0, ba, pos, b.Length);
            pos += 4;

            b = BitConverter.GetBytes(y_var);
            Buffer.BlockCopy(b, 0, ba, pos, b.Length);
            pos += 4;

            ba[pos] = X_Connection.BlockId; pos = pos + 1;
            ba[pos] = X_Connection.ValSel; pos = pos + 1;
        }

        // Specific proberties for block function
        //---------------------------------------
        public int x_var
        {
            get
            {
                return _x_var;
            }
            set
            {
                // An unchanged value returns before any device write or notification.
                if (_x_var == value) return;
                // The address is this Id's 200-byte area plus offset 68, so block Id 3 writes to
                // 668. Without a Device or commands object, only the local value and the
                // notification change.
                if (Device != null && Device.commands != null)
                    Device.commands.umsr_BlockSetBlockConfig((UInt32)Id * 200 + 68, 4, BitConverter.GetBytes(value));
                _x_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("x_var"));
            }
        }

        public int y_var
        {
            get
            {
                return _y_var;
            }
            set
            {
                // Unchanged values return early here as well, with no device write and no event.
                if (_y_var == value) return;
                // Offset 72 follows x's four bytes, so Id 3 writes y to 672.
                if (Device != null && Device.commands != null)
                    Device.commands.umsr_BlockSetBlockConfig((UInt32)Id * 200 + 72, 4, BitConverter.GetBytes(value));
                _y_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("y_var"));
            }
        }

        /*
        N. Bez.   Label   Typ         Beschreibung        
        0 D_x     x        int       Eingangswert      
        33 D_y1     y        int       Absolutwert        
        */

        public void InitConnektionLists()
        {
            // Fresh lists on each call mean that repeated SetDefaults calls replace the arrays
            // rather than adding entries. interlist stays empty because this block has no internal
            // variables.
            List<umsrBlockConnection> inlist = new List<umsrBlockConnection>();
            List<umsrBlockConnection> outlist = new List<umsrBlockConnection>();
            List<umsrInternVarDesc> interlist = new List<umsrInternVarDesc>();

            inlist.Add(X_Connection);
            outlist.Add(Y_OutConnection);

            // Any connection not of dig_type counts as numeric. One int input and one int output
            // give one numeric in, one numeric out and zero digital.
            NumericOutConnectionCount = outlist.Where(b => (b.DataType != BlockConnectionDataTyp.dig_type)).Count();
            NumericInConnectionCout = inlist.Where(b => (b.DataType != BlockConnectionDataTyp.dig_type)).Count();

            DigitalOutConnectionCount = outlist.Where(b => (b.DataType == BlockConnectionDataTyp.dig_type)).Count();
            DigitalInConnectionCount = inlist.Where(b => (b.DataType == BlockConnectionDataTyp.dig_type)).Count();

            // Links each connection back to this block as its owner.
            foreach (var vd in inlist)
            {
                vd.parentblock = this;
            }
            foreach (var vd in outlist)
            {
                vd.parentblock = this;
            }

            InConnectionList = inlist.ToArray();
            OutConnectionList = outlist.ToArray();
            InternVariableList = interlist.ToArray();
        }

        /// <summary>
        /// Bool view of input selector 0: any nonzero x, such as -5, reads as true. Any other
        /// selector returns false and leaves val untouched.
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
        /// Only selector 0 exists on the input side; the caller's val is untouched on a miss.
        /// </summary>
        public override bool GetInConValue(int valsel, ref int val)
        {
            switch (valsel)
            {

                case 0:
                    val = x_var;
                    return true;
            }
            return false;
        }

        /// <summary>
        /// The int widens to float implicitly, and magnitudes above 16777216 can round, for example
        /// 16777217 becomes 16777216.
        /// </summary>
        public override bool GetInConValue(int valsel, ref float val)
        {
            switch (valsel)
            {

                case 0:
                    val = x_var;
                    return true;

            }
            return false;
        }

        /// <summary>
        /// This overload returns 0 for an unknown selector, so a 0 result does not tell a real zero
        /// from a miss.
        /// </summary>
        public override double GetInConValue(int valsel)
        {
            switch (valsel)
            {

                case 0:
                    return x_var;
            }
            return 0;
        }

        /// <summary>
        /// Output labels are keyed by 33, the result selector, and input labels by 0; unknown
        /// selectors give an empty string.
        /// </summary>
        public override string GetOutLabel(int valsel)
        {
            switch (valsel)
            {

                case 33:
                    return "y";

            }
            return "";
        }
        public override string GetInLabel(int valsel)
        {
            switch (valsel)
            {

                case 0:
                    return "x";

            }
            return "";
        }

        /// <summary>
        /// Goes through the x_var setter, so a changed value is also written to the device; true
        /// maps to 1 and false to 0.
        /// </summary>
        public override void SetInConValue(int valsel, bool val)
        {
            switch (valsel)
            {

                case 0:
                    x_var = val == true ? 1 : 0;
                    break;
            }
        }

        public override void SetInConValue(int valsel, int val)
        {
            switch (valsel)
            {

                case 0:
                    x_var = val;
                    break;
            }
        }

        /// <summary>
        /// The cast truncates toward zero, so 2.9 becomes 2 and -2.9 becomes -2.
        /// </summary>
        public override void SetInConValue(int valsel, float val)
        {
            switch (valsel)
            {

                case 0:
                    x_var = (int)val;
                    break;
            }
        }

        /// <summary>
        /// Sends the current value of an input to the device again, even when it has not changed.
        /// </summary>
        public override void WriteInValaue(int valsel)
        {
            // Waits up to 1000 ms for DataUpdateLock and returns without writing if it cannot get
            // it. The return comes before try, so the finally releases only a lock that is
            // actually held.
            if (!Monitor.TryEnter(DataUpdateLock, 1000)) return;
            try
            {
                byte[] ba = null;
                int addr = 0;
                // Selector 0 is the only known one; any other leaves ba null and nothing is sent.
                if (valsel == 0) { ba = BitConverter.GetBytes(x_var); addr = x_var_memaddr; }

                // The address is Id * 200 + x_var_memaddr, so Id 2 gives 468, and the length is
                // the 4 bytes of the Int32.
                if (ba != null)
                    Device.commands.umsr_BlockSetBlockConfig((UInt32)Id * 200 + (UInt32)addr, (UInt32)ba.Length, ba);
            }
            finally
            {
                Monitor.Exit(DataUpdateLock);
            }
        }

        /// <summary>
        /// The output views answer only selector 33 and read y_var; any nonzero y is true.
        /// </summary>
        public override bool GetConValue(int valsel, ref bool val)
        {
            switch (valsel)
            {
                case 33:
                    val = y_var != 0 ? true : false;
                    return true;
            }
            return false;
        }

        public override bool GetConValue(int valsel, ref int val)
        {
            switch (valsel)
            {

                case 33:
                    val = y_var;
                    return true;
            }
            return false;
        }

        public override bool GetConValue(int valsel, ref float val)
        {
            switch (valsel)
            {

                case 33:
                    val = y_var;
                    return true;

            }
            return false;
        }

        /// <summary>
        /// Types are reported only for selector 33; anything else yields No.
        /// </summary>
        public override BlockConnectionDataTyp GetOutConnectionDataTyp(int valsel)
        {
            switch (valsel)
            {
                case 33:
                    return BlockConnectionDataTyp.int_type;

            }
            return BlockConnectionDataTyp.No;
        }

        public override BlockConnectionDataTyp GetInConnectionDataTyp(int valsel)
        {
            switch (valsel)
            {
                case 0:
                    return BlockConnectionDataTyp.int_type;
            }
            return BlockConnectionDataTyp.No;
        }
       /// <summary>
       /// Shows the result y as decimal text, so -7 gives "-7".
       /// </summary>
       public override string GetBlockValueText()
        {
            return y_var.ToString();
        }


    }


    // Addition y = x1 + x2
    public class umsrBlock_Ganzzahl_Arithmetik_Addition : umsrBlock
    {
        /// <summary>
        /// Cached device values for both summands and the sum, written directly by parsing and
        /// update code.
        /// </summary>
        private int _x1_var;
        private int _x2_var;
        private int _y_var;

        /// <summary>
        /// First summand: selector 0, with its source stored as the first connection byte pair
        /// after the values.
        /// </summary>
        public umsrBlockConnection X1_Connection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.int_type,
            DefaultValue = "0",
            Desc = "Summand",
            BindingVar = "x1_var",
            BindingConnectionVar = "X1_Connection",
            InIndex = 0,
            IsIn = true,
            Label = "x1",
        };

        /// <summary>
        /// Second summand: selector 1, with its source pair stored right after x1's pair.
        /// </summary>
        public umsrBlockConnection X2_Connection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.int_type,
            DefaultValue = "0",
            Desc = "Summand",
            BindingVar = "x2_var",
            BindingConnectionVar = "X2_Connection",
            InIndex = 1,
            IsIn = true,
            Label = "x2",
        };

        /// <summary>
        /// Sum output, answered under selector 34 by the output-side methods and not stored in the
        /// record.
        /// </summary>
        public umsrBlockConnection Y_OutConnection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.int_type,
            DefaultValue = "0",
            BindingConnectionVar = "Y_OutConnection",
            Desc = "Summe",
            BindingVar = "y_var",
            InIndex = 34,
            IsIn = true,
            Label = "y",
        };

        /// <summary>
        /// Offsets in the 200-byte block area: x1, x2 and y occupy consecutive 4-byte slots. The
        /// setters repeat these numbers as literals.
        /// </summary>
        public int x1_var_memaddr = 68;
        public int x2_var_memaddr = 72;
        public int y_var_memaddr = 76;

        // Constructors
        //-------------
        public umsrBlock_Ganzzahl_Arithmetik_Addition(umsrDevice dev) : base(dev)
        {
            SetDefaults();
        }

        // Constructors
        //-------------
        public umsrBlock_Ganzzahl_Arithmetik_Addition(umsrDevice dev, byte id, int ExtCode = 0) : base(dev)
        {
            Id = id;
            SetDefaults();
            // As in the absolute value block, InitByExtCode runs again so the caller's ExtCode
            // takes effect after SetDefaults.
            MetaInfo.ExtCode = ExtCode;
            InitByExtCode();
        }

        public umsrBlock_Ganzzahl_Arithmetik_Addition(umsrDevice dev, byte id, byte[] ba) : base(dev)
        {
            Id = id;
            SetDefaults();
            // The record is applied after the defaults so they cannot overwrite it.
            BlockInit(id, ba);
            InitByExtCode();
        }

        // Block definition
        //-----------------
        public void SetDefaults()
        {
            // DataLength is the live data from record offset 60: 8 state bytes and the three
            // Int32 values (bytes 60..79). The connection bytes follow it.
            DataLength = 20;
            BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_GANZZAHL_ARITHMETIK;
            BlockName = "Ganzzahl Arithmetik";
            BlockLabel = "N";
            BlockDesc = "Berechnungsfunktionen mit natürlichen Zahlen (int32, 32 Bit).";
            FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_GANZZAHL_ARITHMETIK_ADDITION;
            Name = "Addition";
            Desc = "Addition mit natürlichen Zahlen";
            Label = "+";
            SymbolFile = "block_image2/function_int_add.png";
            ValueVataTyp = 0;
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

            // Rebuilds the connection arrays on every constructor path.
            InitConnektionLists();
            InitByExtCode();
        }

        /// <summary>
        /// Reads 12 bytes of values and then 4 connection bytes, advancing pos by 16. For pos 68:
        /// x1 is 68..71, x2 72..75, y 76..79, x1's source is at 80 and 81, and x2's source at 82
        /// and 83.
        /// </summary>
        public override void InitBlockDetails(byte id, byte[] ba, ref int pos)
        {
            _x1_var = (int)BitConverter.ToInt32(ba, pos);
            pos += 4;
            _x2_var = (int)BitConverter.ToInt32(ba, pos);
            pos += 4;
            _y_var = (int)BitConverter.ToInt32(ba, pos);
            pos += 4;
            X1_Connection.BlockId = ba[pos]; pos = pos + 1;
            X1_Connection.ValSel = ba[pos]; pos = pos + 1;
            X2_Connection.BlockId = ba[pos]; pos = pos + 1;
            X2_Connection.ValSel = ba[pos]; pos = pos + 1;
        }

        /// <summary>
        /// Refreshes x1, x2 and y in order, advancing pos by 12, and notifies only for fields whose
        /// value changed.
        /// </summary>
        public override void BlockDataDetailsUpdate(byte[] ba, ref int pos)
        {
            Int32 ival = 0;

            ival = (Int32)BitConverter.ToInt32(ba, pos);
            pos += 4;
            if (_x1_var != ival)
            {
                _x1_var = ival;
                OnPropertyChanged(new PropertyChangedEventArgs("x1_var"));
            }

            ival = (Int32)BitConverter.ToInt32(ba, pos);
            pos += 4;
            if (_x2_var != ival)
            {
                _x2_var = ival;
                OnPropertyChanged(new PropertyChangedEventArgs("x2_var"));
            }

            ival = (int)BitConverter.ToInt32(ba, pos);
            pos += 4;
            if (_y_var != ival)
            {
                _y_var = ival;
                OnPropertyChanged(new PropertyChangedEventArgs("y_var"));
            }
        }

        /// <summary>
        /// Mirror of InitBlockDetails: the three values and then both source pairs, 16 bytes in
        /// all, so ba must hold pos + 16 bytes.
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

            ba[pos] = X1_Connection.BlockId; pos = pos + 1;
            ba[pos] = X1_Connection.ValSel; pos = pos + 1;
            ba[pos] = X2_Connection.BlockId; pos = pos + 1;
            ba[pos] = X2_Connection.ValSel; pos = pos + 1;
        }

        // Specific proberties for block function
        //---------------------------------------
        public int x1_var
        {
            get
            {
                return _x1_var;
            }
            set
            {
                // Equal values cause no device write and no event.
                if (_x1_var == value) return;
                // x1 lives at offset 68, so Id 2 writes to 468; it is skipped when no Device or
                // commands object exists.
                if (Device != null && Device.commands != null)
                    Device.commands.umsr_BlockSetBlockConfig((UInt32)Id * 200 + 68, 4, BitConverter.GetBytes(value));
                _x1_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("x1_var"));
            }
        }

        public int x2_var
        {
            get
            {
                return _x2_var;
            }
            set
            {
                if (_x2_var == value) return;
                // x2 sits at offset 72, so Id 2 writes to 472.
                if (Device != null && Device.commands != null)
                    Device.commands.umsr_BlockSetBlockConfig((UInt32)Id * 200 + 72, 4, BitConverter.GetBytes(value));
                _x2_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("x2_var"));
            }
        }

        public int y_var
        {
            get
            {
                return _y_var;
            }
            set
            {
                if (_y_var == value) return;
                // y sits at offset 76, so Id 2 writes to 476.
                if (Device != null && Device.commands != null)
                    Device.commands.umsr_BlockSetBlockConfig((UInt32)Id * 200 + 76, 4, BitConverter.GetBytes(value));
                _y_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("y_var"));
            }
        }

        /*
        N. Bez.   Label   Typ         Beschreibung        
        0 D_x     x1       int       Summand 1      
        1 D_x2     x2       int       Summand 2      
        34 D_y1     y        int       Summe        
        */

        public void InitConnektionLists()
        {
            // New lists on each call replace the old arrays. Two int inputs and one int output
            // give numeric counts of 2 and 1 and digital counts of 0.
            List<umsrBlockConnection> inlist = new List<umsrBlockConnection>();
            List<umsrBlockConnection> outlist = new List<umsrBlockConnection>();
            List<umsrInternVarDesc> interlist = new List<umsrInternVarDesc>();

            inlist.Add(X1_Connection);
            inlist.Add(X2_Connection);
            outlist.Add(Y_OutConnection);

            NumericOutConnectionCount = outlist.Where(b => (b.DataType != BlockConnectionDataTyp.dig_type)).Count();
            NumericInConnectionCout = inlist.Where(b => (b.DataType != BlockConnectionDataTyp.dig_type)).Count();

            DigitalOutConnectionCount = outlist.Where(b => (b.DataType == BlockConnectionDataTyp.dig_type)).Count();
            DigitalInConnectionCount = inlist.Where(b => (b.DataType == BlockConnectionDataTyp.dig_type)).Count();

            foreach (var vd in inlist)
            {
                vd.parentblock = this;
            }
            foreach (var vd in outlist)
            {
                vd.parentblock = this;
            }

            InConnectionList = inlist.ToArray();
            OutConnectionList = outlist.ToArray();
            InternVariableList = interlist.ToArray();
        }

        /// <summary>
        /// Bool view of either summand: nonzero is true. Selectors other than 0 and 1 return false
        /// and leave val unchanged.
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

        public override bool GetInConValue(int valsel, ref int val)
        {
            switch (valsel)
            {

                case 0:
                    val = x1_var;
                    return true;

                case 1:
                    val = x2_var;
                    return true;
            }
            return false;
        }

        /// <summary>
        /// The implicit int-to-float widening can round magnitudes above 16777216.
        /// </summary>
        public override bool GetInConValue(int valsel, ref float val)
        {
            switch (valsel)
            {

                case 0:
                    val = x1_var;
                    return true;

                case 1:
                    val = x2_var;
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Returns 0 for unknown selectors, which looks the same as a real zero summand.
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
        /// Only selector 34 has an output label; the input labels are x1 for 0 and x2 for 1.
        /// </summary>
        public override string GetOutLabel(int valsel)
        {
            switch (valsel)
            {

                case 34:
                    return "y";

            }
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
        /// Uses the setters, so a changed summand is also sent to the device; true becomes 1.
        /// </summary>
        public override void SetInConValue(int valsel, bool val)
        {
            switch (valsel)
            {

                case 0:
                    x1_var = val == true ? 1 : 0;
                    break;

                case 1:
                    x2_var = val == true ? 1 : 0;
                    break;
            }
        }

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

        /// <summary>
        /// The casts truncate toward zero, so 1.8 becomes 1.
        /// </summary>
        public override void SetInConValue(int valsel, float val)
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

        /// <summary>
        /// Same lock rule as the absolute value block: it waits up to 1000 ms, and if the lock is
        /// not taken it returns without sending.
        /// </summary>
        public override void WriteInValaue(int valsel)
        {
            if (!Monitor.TryEnter(DataUpdateLock, 1000)) return;
            try
            {
                byte[] ba = null;
                int addr = 0;

                // Selector 0 maps to offset 68 and 1 to 72; any other selector leaves ba null and
                // sends nothing.
                if (valsel == 0) { ba = BitConverter.GetBytes(x1_var); addr = x1_var_memaddr; }
                if (valsel == 1) { ba = BitConverter.GetBytes(x2_var); addr = x2_var_memaddr; }

                if (ba != null)
                    Device.commands.umsr_BlockSetBlockConfig((UInt32)Id * 200 + (UInt32)addr, (UInt32)ba.Length, ba);
            }
            finally
            {
                Monitor.Exit(DataUpdateLock);
            }
        }

        /// <summary>
        /// Result views answer only selector 34; a nonzero sum reads as true.
        /// </summary>
        public override bool GetConValue(int valsel, ref bool val)
        {
            switch (valsel)
            {
                case 34:
                    val = y_var != 0 ? true : false;
                    return true;
            }
            return false;
        }

        public override bool GetConValue(int valsel, ref int val)
        {
            switch (valsel)
            {

                case 34:
                    val = y_var;
                    return true;
            }
            return false;
        }

        public override bool GetConValue(int valsel, ref float val)
        {
            switch (valsel)
            {

                case 34:
                    val = y_var;
                    return true;

            }
            return false;
        }

        public override BlockConnectionDataTyp GetOutConnectionDataTyp(int valsel)
        {
            switch (valsel)
            {
                case 34:
                    return BlockConnectionDataTyp.int_type;

            }
            return BlockConnectionDataTyp.No;
        }

        public override BlockConnectionDataTyp GetInConnectionDataTyp(int valsel)
        {
            switch (valsel)
            {
                // Selectors 0 and 1 fall through to the same int_type result.
                case 0:
                case 1:
                    return BlockConnectionDataTyp.int_type;
            }
            return BlockConnectionDataTyp.No;
        }

        /// <summary>
        /// The displayed value is the sum y as text.
        /// </summary>
        public override string GetBlockValueText()
        {
            return y_var.ToString();
        }

    }
}
