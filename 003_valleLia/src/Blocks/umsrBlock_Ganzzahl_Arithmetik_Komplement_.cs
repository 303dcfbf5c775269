/*
 * Represents one 32-bit integer complement ("Komplement") block of a block-based device on the
 * host side. It keeps a local copy of the block's three Int32 values x, y and mask, and of how its
 * two inputs are wired. InitBlockDetails parses a stored record and GetBlockDetails rebuilds it in
 * the same byte order, while BlockDataDetailsUpdate refreshes the cached values from periodic data
 * without writing anything back. The x_var, y_var and mask_var setters push each change to the
 * device at offsets 68, 72 and 76 of the block's 200-byte slot, then update the cache and raise
 * PropertyChanged. The valsel-based getters and setters expose x as 0, mask as 1 and y as 33 to
 * the connection graph.
 */
using System;
using System.ComponentModel;
using System.Threading;
using System.Collections.Generic;
using System.Linq;
using valleLia.umsrSystem;


namespace valleLia.Blocks
{

    // --Komplement-- Block / Modul: UMSR_BLOCKCODE_GANZZAHL_ARITHMETIK / Funktion: UMSR_BLOCKFUNCTION_CODE_GANZZAHL_ARITHMETIK_KOMPLEMENT_
    /// <summary>
    /// Berechnungsfunktionen mit natürlichen Zahlen (int32, 32 Bit).
    /// </summary>
    public class umsrBlock_Ganzzahl_Arithmetik_Komplement_ : umsrBlock
    {

        #region --properties--

        /// <summary>
        /// Eingangswert
        /// </summary>
        public umsrBlockConnection X_Connection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.intBin_type,
            DefaultValue = "0",
            Desc = "Eingangswert",
            BindingVar = "x_var",
            BindingConnectionVar = "X_Connection",
            InIndex = 0,
            IsIn = true,
            Label = "x"
        };

        /// <summary>
        /// Maske, welche auf das Komplement angewendet wird 
        /// </summary>
        public umsrBlockConnection Mask_Connection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.intBin_type,
            DefaultValue = "-1",
            Desc = "Maske, welche auf das Komplement angewendet wird ",
            BindingVar = "mask_var",
            BindingConnectionVar = "Mask_Connection",
            InIndex = 1,
            IsIn = true,
            Label = "mask"
        };

        /// <summary>
        /// Komplement 
        /// </summary>
        public umsrBlockConnection Y_OutConnection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.intBin_type,
            DefaultValue = "0",
            BindingConnectionVar = "Y_OutConnection",
            Desc = "Komplement ",
            BindingVar = "y_var",
            InIndex = 33,
            IsIn = true,
            Label = "y"
        };

        #endregion properties


        #region --Member Variables--

        /// <summary>
        /// Backing fields hold the last known device values. Each *_memaddr field is the byte
        /// offset of its value inside the block record; only WriteInValaue reads them, while the
        /// property setters repeat the same offsets as literals.
        /// </summary>
        private int _x_var;
        public int x_var_memaddr = 68;
        private int _y_var;
        public int y_var_memaddr = 72;
        /// <summary>
        /// Starts at -1, which has all 32 bits set, matching the "-1" DefaultValue of
        /// Mask_Connection.
        /// </summary>
        private int _mask_var = -1;
        public int mask_var_memaddr = 76;

        #endregion member Variables

        #region --Constructors--

        /// <summary>
        /// Builds a block with default metadata only; this constructor does not assign Id.
        /// </summary>
        public umsrBlock_Ganzzahl_Arithmetik_Komplement_(umsrDevice dev) : base(dev)
        {
            SetDefaults();
        }

        /// <summary>
        /// Id is assigned before SetDefaults, and ExtCode is stored after it. SetDefaults has
        /// already run InitByExtCode once, so it runs a second time here with the requested ExtCode
        /// in place.
        /// </summary>
        public umsrBlock_Ganzzahl_Arithmetik_Komplement_(umsrDevice dev, byte id, int ExtCode = 0) : base(dev)
        {
            Id = id;
            SetDefaults();
            MetaInfo.ExtCode = ExtCode;
            InitByExtCode();
        }

        /// <summary>
        /// Builds the block from a stored record: defaults first, then BlockInit works on ba, and
        /// InitByExtCode runs last so it sees the state BlockInit left behind.
        /// </summary>
        public umsrBlock_Ganzzahl_Arithmetik_Komplement_(umsrDevice dev, byte id, byte[] ba) : base(dev)
        {
            Id = id;
            SetDefaults();
            BlockInit(id, ba);
            InitByExtCode();
        }

        #endregion constructurs

        public void SetDefaults()
        {
            // DataLength is the live data from record offset 60: 8 state bytes and the three
            // Int32 values (bytes 60..79). The connection bytes follow it.
            DataLength = 20;
            BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_GANZZAHL_ARITHMETIK;
            BlockName = "Ganzzahl Arithmetik"; // Blockname like Dashboard page header, ...
            BlockLabel = "N"; // short Label 1 ... 2 letters for small blocks
            BlockDesc = "Berechnungsfunktionen mit natürlichen Zahlen (int32, 32 Bit)."; // Block tooltip like a description
            FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_GANZZAHL_ARITHMETIK_KOMPLEMENT_;
            Name = "Komplement "; // function name like Dasboard Axis System, Heater Dialog, ...
            Desc = "Bitweise Negation";
            Label = "~"; // in Regelkreisdarstellung, ...
            SymbolFile = "komplement.png"; // image loacated in ./Icons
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

            // Both calls come after the metadata, so InitByExtCode runs once the connection arrays
            // already exist.
            InitConnektionLists();
            InitByExtCode();
        }



        /// <summary>
        /// Initalizes all property values from the given byte array.
        /// </summary>
        /// <param name="id"></param>
        /// <param name="ba"></param>
        /// <param name="pos">position within the bytearry</param>
        public override void InitBlockDetails(byte id, byte[] ba, ref int pos)
        {
            // Reads 16 bytes starting at pos: three Int32 values in host byte order (x, y, mask),
            // then two bytes per input. For example, pos 10 ends at 26. Backing fields are set
            // directly, so parsing neither writes to the device nor raises PropertyChanged. This
            // order must stay identical to GetBlockDetails.
            _x_var = BitConverter.ToInt32(ba, pos); pos += 4;

            _y_var = BitConverter.ToInt32(ba, pos); pos += 4;
            
            _mask_var = BitConverter.ToInt32(ba, pos); pos += 4;
           
            // Each input wiring takes two bytes: BlockId first, then ValSel, for x and then for
            // mask.
            X_Connection.BlockId = ba[pos]; pos += 1;
            X_Connection.ValSel = ba[pos]; pos += 1;
           
            Mask_Connection.BlockId = ba[pos]; pos += 1;
            Mask_Connection.ValSel = ba[pos]; pos += 1;
        }

        /// <summary>
        /// Called periodically after the umsr_BlockGetData command is executed.
        /// Updates all block type specific data values from the given byte array block at the given position and raises a notify event.
        /// </summary>
        /// <param name="ba"></param>
        /// <param name="pos">position within the byte array block containing the data of the block</param>
        public override void BlockDataDetailsUpdate(byte[] ba, ref int pos)
        {
            Int32 i = 0;

            // Only the three Int32 values arrive here, 12 bytes in the order x, y, mask, with no
            // connection bytes. The fields are written directly rather than through the setters,
            // because the setters would send each polled value straight back to the device.
            // PropertyChanged fires only for values that actually changed, so an unchanged poll
            // raises no events.
            i = BitConverter.ToInt32(ba, pos); pos += 4;
            if (_x_var != i)
            {
                _x_var = i;
                OnPropertyChanged(new PropertyChangedEventArgs("x_var"));
            }
            i = BitConverter.ToInt32(ba, pos); pos += 4;
            if (_y_var != i)
            {
                _y_var = i;
                OnPropertyChanged(new PropertyChangedEventArgs("y_var"));
            }
            i = BitConverter.ToInt32(ba, pos); pos += 4;
            if (_mask_var != i)
            {
                _mask_var = i;
                OnPropertyChanged(new PropertyChangedEventArgs("mask_var"));
            }
        }

        /// <summary>
        /// Writes the same 16-byte layout that InitBlockDetails reads and advances pos by 16. The
        /// values come from the property getters, which only return the cached fields.
        /// </summary>
        public override void GetBlockDetails(byte id, byte[] ba, ref int pos)
        {
            byte[] bb;

            bb = BitConverter.GetBytes(x_var); Buffer.BlockCopy(bb, 0, ba, pos, bb.Length); pos += 4;
            bb = BitConverter.GetBytes(y_var); Buffer.BlockCopy(bb, 0, ba, pos, bb.Length); pos += 4;
            bb = BitConverter.GetBytes(mask_var); Buffer.BlockCopy(bb, 0, ba, pos, bb.Length); pos += 4;
            ba[pos] = X_Connection.BlockId; pos += 1;
            ba[pos] = X_Connection.ValSel; pos += 1;
            ba[pos] = Mask_Connection.BlockId; pos += 1;
            ba[pos] = Mask_Connection.ValSel; pos += 1;
        }


        /// <summary>
        /// Eingangswert
        /// </summary>
        public Int32 x_var
        {
            get { return _x_var; }
            set
            {
                // An equal value is ignored, so assigning the same number again neither writes to
                // the device nor raises PropertyChanged.
                if (_x_var != value)
                {
                    // Without a device or command channel the value is only cached locally. The
                    // address is the block slot plus the field offset; for example, Id 3 gives
                    // 3*200+68 = 668. The device write is issued before the cache is updated.
                    if (Device != null && Device.commands != null)
                        Device.commands.umsr_BlockSetBlockConfig((uint)(Id * 200 + 68), 4, BitConverter.GetBytes(value));

                    _x_var = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("x_var")); // raise event
                }
            }
        }
        /// <summary>
        /// Komplement
        /// </summary>
        public Int32 y_var
        {
            get { return _y_var; }
            set
            {
                if (_y_var != value)
                {
                    // Same pattern for y at offset 72; for example, Id 3 gives 672.
                    if (Device != null && Device.commands != null)
                        Device.commands.umsr_BlockSetBlockConfig((uint)(Id * 200 + 72), 4, BitConverter.GetBytes(value));

                    _y_var = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("y_var")); // raise event
                }
            }
        } 
        /// <summary>
        /// Maske, welche auf das Komplement angewendet wird 
        /// </summary>
        public Int32 mask_var
        {
            get { return _mask_var; }
            set
            {
                if (_mask_var != value)
                {
                    // Same pattern for mask at offset 76; assigning -1 right after the defaults
                    // does nothing because the value is unchanged.
                    if (Device != null && Device.commands != null)
                        Device.commands.umsr_BlockSetBlockConfig((uint)(Id * 200 + 76), 4, BitConverter.GetBytes(value));

                    _mask_var = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("mask_var")); // raise event
                }
            }
        }



        #region Initalization

        /// <summary>
        /// Initialize the block connections.
        /// </summary>
        public void InitConnektionLists()
        {
            // Define the connection lists
            var InCon = new List<umsrBlockConnection>();
            var OutCon = new List<umsrBlockConnection>();
            var IntVarLst = new List<umsrInternVarDesc>();

            InCon.Add(X_Connection);
            InCon.Add(Mask_Connection);

            OutCon.Add(Y_OutConnection);

            // Count the numeirc/digital input and output connections 
            NumericOutConnectionCount = OutCon.Where(b => b.DataType != BlockConnectionDataTyp.dig_type).Count();
            // All three connections are intBin_type, so this yields 2 numeric inputs, 1 numeric
            // output and 0 digital connections.
            NumericInConnectionCout = InCon.Where(b => b.DataType != BlockConnectionDataTyp.dig_type).Count();
            DigitalOutConnectionCount = OutCon.Where(b => b.DataType == BlockConnectionDataTyp.dig_type).Count();
            DigitalInConnectionCount = InCon.Where(b => b.DataType == BlockConnectionDataTyp.dig_type).Count();

            // assign the block to all connections
            foreach (var c in InCon)
            {
                // parentblock links every connection back to this block instance.
                c.parentblock = this;
            }
            foreach (var c in OutCon)
            {
                c.parentblock = this;
            }

            // Convert to arrays 
            InConnectionList = InCon.ToArray();
            OutConnectionList = OutCon.ToArray();
            // No internal variables are declared, so InternVariableList ends up as an empty array.
            InternVariableList = IntVarLst.ToArray();
        }
        #endregion Initalization


        #region InConnections

        /// <summary>
        /// valsel 0 maps to x and 1 to mask, matching the InIndex of the two input connections. Any
        /// nonzero value reads as true, so a mask of -1 gives true. An unknown valsel returns false
        /// and leaves val unchanged.
        /// </summary>
        public override bool GetInConValue(int valsel, ref bool val)
        {
            switch (valsel)
            {
                case 0: val = x_var != 0; return true;
                case 1: val = mask_var != 0; return true;
                default: return false;
            }
        }

        public override bool GetInConValue(int valsel, ref int val)
        {
            switch (valsel)
            {
                case 0: val = (int)x_var; return true;
                case 1: val = (int)mask_var; return true;
                default: return false;
            }
        }

        /// <summary>
        /// Converting int to float is exact only up to 2^24 in magnitude; a larger value such as
        /// 16777217 becomes 16777216.
        /// </summary>
        public override bool GetInConValue(int valsel, ref float val)
        {
            switch (valsel)
            {
                case 0: val = (float)x_var; return true;
                case 1: val = (float)mask_var; return true;
                default: return false;
            }
        }

        public override double GetInConValue(int valsel)
        {
            switch (valsel)
            {
                case 0: return (double)x_var;
                case 1: return (double)mask_var;
                // An unknown valsel returns 0, which cannot be told apart from a genuine zero
                // input.
                default: return 0;
            }
        }

        /// <summary>
        /// returns the label of the connection with valsel of the block 
        /// </summary>
        /// <param name="valsel"></param>
        /// <returns></returns>
        public override string GetOutLabel(int valsel)
        {
            // Only output y uses valsel 33, the InIndex of Y_OutConnection; every other valsel
            // yields an empty label.
            switch (valsel)
            {
                case 33: return "y";
                default: return "";
            }
        }

        /// <summary>
        /// returns the label of the connection with valsel of the block 
        /// </summary>
        /// <param name="valsel"></param>
        /// <returns></returns>
        public override string GetInLabel(int valsel)
        {
            switch (valsel)
            {
                case 0: return "x";
                case 1: return "mask";
                default: return "";
            }
        }

        public override void SetInConValue(int valsel, bool val)
        {
            switch (valsel)
            {
                // Each assignment goes through the property setter, so a changed value is also
                // sent to the device. true becomes 1 and false 0, and an unknown valsel does
                // nothing.
                case 0: x_var = val ? 1 : 0; return;
                case 1: mask_var = val ? 1 : 0; return;
            }
        }

        public override void SetInConValue(int valsel, int val)
        {
            switch (valsel)
            {
                case 0: x_var = val; return;
                case 1: mask_var = val; return;
            }
        }

        public override void SetInConValue(int valsel, float val)
        {
            switch (valsel)
            {
                // The cast truncates toward zero; for example, 2.9 becomes 2 and -2.9 becomes -2.
                // The result then goes through the setter like any other value.
                case 0: x_var = (int)val; return;
                case 1: mask_var = (int)val; return;
            }
        }

        public override void WriteInValaue(int valsel)
        {
            // Waits up to 1000 ms for the lock that all blocks share; if the lock cannot be taken,
            // the write is silently skipped.
            if (!Monitor.TryEnter(umsrBlock.DataUpdateLock, 1000))
                return;

            try
            {
                byte[] bmem = null;
                int addr = 0;
                // Sends the current cached value whether or not it changed, at the offset held in
                // the matching *_memaddr field. An unknown valsel leaves bmem null, so nothing is
                // sent.
                switch (valsel)
                {
                    case (0):
                        bmem = BitConverter.GetBytes(x_var);
                        addr = x_var_memaddr;
                        break;
                    case (1):
                        bmem = BitConverter.GetBytes(mask_var);
                        addr = mask_var_memaddr;
                        break;

                }
                if (bmem != null)
                    Device.commands.umsr_BlockSetBlockConfig((uint)(Id * 200 + addr), (uint)bmem.Length, bmem);
            }
            finally
            {

                // Released in finally so that an exception from the device command cannot leave
                // the shared lock held.
                Monitor.Exit(umsrBlock.DataUpdateLock);
            }
        }


        #endregion InConnections


        #region OutConnections

        /// <summary>
        /// y is reachable only as output valsel 33, and any nonzero y reads as true.
        /// </summary>
        public override bool GetConValue(int valsel, ref bool val)
        {
            switch (valsel)
            {
                case 33: val = y_var != 0; return true;
                default: return false;
            }
        }

        public override bool GetConValue(int valsel, ref int val)
        {
            switch (valsel)
            {
                case 33: val = (int)y_var; return true;
                default: return false;
            }
        }

        /// <summary>
        /// y passes through int on its way to float, so the same 2^24 precision limit applies.
        /// </summary>
        public override bool GetConValue(int valsel, ref float val)
        {
            switch (valsel)
            {
                case 33: val = (int)y_var; return true;
                default: return false;
            }
        }


        /// <summary>
        /// Data types are reported per valsel: inputs 0 and 1 and output 33 are intBin_type, and
        /// anything else is No.
        /// </summary>
        public override BlockConnectionDataTyp GetOutConnectionDataTyp(int valsel)
        {
            switch (valsel)
            {
                case 33: return BlockConnectionDataTyp.intBin_type;
                default: return BlockConnectionDataTyp.No;
            }
        }

        public override BlockConnectionDataTyp GetInConnectionDataTyp(int valsel)
        {
            switch (valsel)
            {
                case 0: case 1: return BlockConnectionDataTyp.intBin_type;
                default: return BlockConnectionDataTyp.No;
            }
        }

        #endregion Out Cons

        /// <summary>
        /// Returns y as a decimal string formatted with the current culture; for example, y = -6
        /// gives "-6".
        /// </summary>
        public override string GetBlockValueText()
        {
            return y_var.ToString();
        }

      
        }
}
