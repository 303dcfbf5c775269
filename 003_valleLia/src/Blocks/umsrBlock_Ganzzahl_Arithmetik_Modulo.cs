/*
 * Describes one integer remainder block of a device program and keeps a host copy of its three
 * Int32 values: x1 (dividend), x2 (divisor) and y (remainder). InitBlockDetails loads the values
 * and the two input links from a stored record. BlockDataDetailsUpdate later refreshes only the
 * values and raises PropertyChanged for each change. The property setters and SetInConValue send
 * changed values to device address Id * 200 + 68, 72 or 76, WriteInValaue resends an input, and
 * GetBlockDetails writes the record back. Inputs use valsel 0 and 1, the output 33.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace valleLia.Blocks
{
    public class umsrBlock_Ganzzahl_Arithmetik_Modulo : umsrBlock
    {
        /// <summary>
        /// InitBlockDetails and BlockDataDetailsUpdate write these backing fields directly, so
        /// those paths never send anything back to the device.
        /// </summary>
        private int _x1_var;
        private int _y_var;

        #region Connections
        //Eingang --- x1 --- Ganzzaheliger Wert x1
        public umsrBlockConnection X1_Connection { get; set; } = new umsrBlockConnection { DataType = BlockConnectionDataTyp.int_type, DefaultValue = "0", Desc = "Dividend", BindingVar = "x1_var", BindingConnectionVar = "X1_Connection", InIndex = 0, IsIn = true, Label = "x1" };
        //Eingang --- x2 --- Ganzzaheliger Wert x2
        public umsrBlockConnection X2_Connection { get; set; } = new umsrBlockConnection { DataType = BlockConnectionDataTyp.int_type, DefaultValue = "1", Desc = "Divisor", BindingVar = "x2_var", BindingConnectionVar = "X2_Connection", InIndex = 1, IsIn = true, Label = "x2" };
        //Ausgang --- y --- Ganzzaheliger Wert y
        public umsrBlockConnection Y_OutConnection { get; set; } = new umsrBlockConnection { DataType = BlockConnectionDataTyp.int_type, DefaultValue = "0", BindingConnectionVar = "Y_OutConnection", Desc = "Rest der Division", BindingVar = "y_var", InIndex = 33, IsIn = true, Label = "y" };
        #endregion
        /// <summary>
        /// Offset of each value inside the block's address range, which starts at Id * 200; here y
        /// sits between x1 and x2. The property setters use the literal offsets, so changing these
        /// fields only moves the writes made by WriteInValaue.
        /// </summary>
        public int x1_var_memaddr = 68;

        public int y_var_memaddr = 72;
        /// <summary>
        /// Starts at 1, matching the divisor's DefaultValue "1", so a new block does not hold a
        /// divisor of zero.
        /// </summary>
        private int _x2_var = 1;

        public int x2_var_memaddr = 76;
        public umsrBlock_Ganzzahl_Arithmetik_Modulo(valleLia.umsrSystem.umsrDevice dev) : base(dev)
        {
            SetDefaults();
        }
        public umsrBlock_Ganzzahl_Arithmetik_Modulo(valleLia.umsrSystem.umsrDevice dev, byte id, int ExtCode = 0) : base(dev)
        {
            Id = id;
            SetDefaults();
            // ExtCode is set after SetDefaults, whose own InitByExtCode call ran with the previous
            // value; the call below applies the value passed in.
            MetaInfo.ExtCode = ExtCode;
            InitByExtCode();
        }
        public umsrBlock_Ganzzahl_Arithmetik_Modulo(valleLia.umsrSystem.umsrDevice dev, byte id, byte[] ba) : base(dev)
        {
            Id = id;
            // SetDefaults runs before BlockInit, so the values read from ba are applied on top of
            // the defaults instead of being reset by them.
            SetDefaults();
            BlockInit(id, ba);
            InitByExtCode();
        }
        /// <summary>
        /// Fixed identity and layout of the block. DataLength 20 is the live data from record
        /// offset 60: 8 state bytes and the three Int32 values (bytes 60..79).
        /// </summary>
        public void SetDefaults()
        {
            DataLength = 20;
            BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_GANZZAHL_ARITHMETIK;
            BlockName = "Ganzzahl Arithmetik";
            BlockLabel = "N";
            BlockDesc = "Berechnungsfunktionen mit natürlichen Zahlen (int32, 32 Bit).";
            FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_GANZZAHL_ARITHMETIK_MODULO;
            Name = "Modulo";
            Desc = "Modulo-Operator, liefert den Rest einer Division x1 / x2";
            Label = "%";
            SymbolFile = "block_image2/modulo.png";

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

        #region Data read and write funktions

        /// <summary>
        /// Reads 16 bytes in the order GetBlockDetails writes them: x1, y and x2 as Int32, then the
        /// source BlockId and ValSel for x1 and for x2. Starting at pos 10, x1 is bytes 10..13, y
        /// is 14..17, x2 is 18..21 and the link bytes are 22..25, so pos ends at 26. No
        /// PropertyChanged is raised here.
        /// </summary>
        public override void InitBlockDetails(byte id, byte[] ba, ref int pos)
        {
            _x1_var = BitConverter.ToInt32(ba, pos);
            pos += 4;
            _y_var = BitConverter.ToInt32(ba, pos);
            pos += 4;
            _x2_var = BitConverter.ToInt32(ba, pos);
            pos += 4;

            // Only the two inputs store where they are wired from; the output y has no link bytes.
            X1_Connection.BlockId = ba[pos];
            pos++;
            X1_Connection.ValSel = ba[pos];
            pos++;

            X2_Connection.BlockId = ba[pos];
            pos++;
            X2_Connection.ValSel = ba[pos];
            pos++;
        }

        /// <summary>
        /// Reads the same three Int32 values in the same order but not the link bytes, so pos
        /// advances by 12. PropertyChanged fires only for values that differ, so a poll with
        /// unchanged data stays silent.
        /// </summary>
        public override void BlockDataDetailsUpdate(byte[] ba, ref int pos)
        {
            int n = 0;
            n = BitConverter.ToInt32(ba, pos);
            pos += 4;
            if (_x1_var != n)
            {
                _x1_var = n;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs(("x1_var")));
            }

            n = BitConverter.ToInt32(ba, pos);
            pos += 4;
            if (_y_var != n)
            {
                _y_var = n;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs(("y_var")));
            }

            n = BitConverter.ToInt32(ba, pos);
            pos += 4;
            if (_x2_var != n)
            {
                _x2_var = n;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs(("x2_var")));
            }
        }


        /// <summary>
        /// Writes the 16-byte layout that InitBlockDetails reads, taking x1, y and x2 through the
        /// getters; at least 16 bytes must be free at pos.
        /// </summary>
        public override void GetBlockDetails(byte id, byte[] ba, ref int pos)
        {
            Buffer.BlockCopy(BitConverter.GetBytes(x1_var), 0, ba, pos, 4);
            pos += 4;
            Buffer.BlockCopy(BitConverter.GetBytes(y_var), 0, ba, pos, 4);
            pos += 4;
            Buffer.BlockCopy(BitConverter.GetBytes(x2_var), 0, ba, pos, 4);
            pos += 4;

            ba[pos] = X1_Connection.BlockId;
            pos++;
            ba[pos] = X1_Connection.ValSel;
            pos++;
            ba[pos] = X2_Connection.BlockId;
            pos++;
            ba[pos] = X2_Connection.ValSel;
            pos++;
        }

        #endregion

        #region data command functions


        /// <summary>
        /// An unchanged value does nothing. Otherwise the setter sends 4 bytes to Id * 200 + 68 (Id
        /// 3 gives 668), skipping the send if Device or its commands are null. It then stores the
        /// value and raises PropertyChanged, so the local value changes even with no device.
        /// </summary>
        public int x1_var { get { return _x1_var; } set { if (_x1_var != value) { if ((Device != null) && (Device.commands != null)) { Device.commands.umsr_BlockSetBlockConfig((uint)(Id * 200 + (uint)68), (uint)4, BitConverter.GetBytes(value)); } _x1_var = value; OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs(("x1_var"))); } } }

        /// <summary>
        /// Same pattern for y at offset 72, so assigning y from the host also writes it to the
        /// device.
        /// </summary>
        public int y_var { get { return _y_var; } set { if (_y_var != value) { if ((Device != null) && (Device.commands != null)) { Device.commands.umsr_BlockSetBlockConfig((uint)(Id * 200 + (uint)72), (uint)4, BitConverter.GetBytes(value)); } _y_var = value; OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs(("y_var"))); } } }

        public int x2_var { get { return _x2_var; } set { if (_x2_var != value) { if ((Device != null) && (Device.commands != null)) { Device.commands.umsr_BlockSetBlockConfig((uint)(Id * 200 + (uint)76), (uint)4, BitConverter.GetBytes(value)); } _x2_var = value; OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs(("x2_var"))); } } }




        #endregion

        #region Connection Helpers
        /// <summary>
        /// Puts the connection objects into the base class arrays and counts them by kind. Inputs
        /// are added in valsel order, x1 then x2. The internal variable list stays empty.
        /// </summary>
        public void InitConnektionLists()
        {
            List<umsrBlockConnection> in_list = new List<umsrBlockConnection>();
            List<umsrBlockConnection> out_list = new List<umsrBlockConnection>();
            List<umsrInternVarDesc> internvar_list = new List<umsrInternVarDesc>();

            //Input Connection
            in_list.Add(X1_Connection);
            in_list.Add(X2_Connection);
            //Output Connections
            out_list.Add(Y_OutConnection);

            // All three connections are int_type, so this yields 1 numeric output, 2 numeric
            // inputs and no digital ones.
            NumericOutConnectionCount = out_list.Where(b => b.DataType != BlockConnectionDataTyp.dig_type).Count();
            NumericInConnectionCout = in_list.Where(b => b.DataType != BlockConnectionDataTyp.dig_type).Count();
            DigitalOutConnectionCount = out_list.Where(b => b.DataType == BlockConnectionDataTyp.dig_type).Count();
            DigitalInConnectionCount = in_list.Where(b => b.DataType == BlockConnectionDataTyp.dig_type).Count();

            foreach (umsrBlockConnection con in in_list) { con.parentblock = this; }
            foreach (umsrBlockConnection con in out_list) { con.parentblock = this; }

            InConnectionList = in_list.ToArray();
            OutConnectionList = out_list.ToArray();
            InternVariableList = internvar_list.ToArray();

        }

        /// <summary>
        /// Any non-zero input reads as true, e.g. x2 = -5 gives true. An unknown valsel returns
        /// false and leaves val as it was.
        /// </summary>
        public override bool GetInConValue(int valsel, ref bool val)
        {
            switch (valsel)
            {
                case 0: val = x1_var != 0; return true;
                case 1: val = x2_var != 0; return true;
                default: return false;
            }
        }
        public override bool GetInConValue(int valsel, ref int val)
        {
            switch (valsel)
            {
                case 0: val = x1_var; return true;
                case 1: val = x2_var; return true;
                default: return false;
            }
        }
        /// <summary>
        /// The int converts to float implicitly; magnitudes above 2^24 can lose low digits, e.g.
        /// 16777217 reads as 16777216.
        /// </summary>
        public override bool GetInConValue(int valsel, ref float val)
        {
            switch (valsel)
            {
                case 0: val = x1_var; return true;
                case 1: val = x2_var; return true;
                default: return false;
            }
        }
        /// <summary>
        /// Returns 0 for an unknown valsel, which cannot be told apart from an input that holds 0.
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
        /// <summary>
        /// The output is addressed by valsel 33, the same number as Y_OutConnection's InIndex. Any
        /// other valsel gives an empty label.
        /// </summary>
        public override string GetOutLabel(int valsel)
        {
            switch (valsel)
            {
                case 33: return "y";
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
        /// <summary>
        /// true stores 1 and false stores 0. Every SetInConValue overload goes through the property
        /// setters, so a change also reaches the device. An unknown valsel is ignored.
        /// </summary>
        public override void SetInConValue(int valsel, bool val)
        {
            switch (valsel)
            {
                case 0: x1_var = val ? 1 : 0; break; 
                case 1: x2_var = val ? 1 : 0; break; 
            }
        }
        public override void SetInConValue(int valsel, int val)
        {
            switch (valsel)
            {
                case 0: x1_var = val; break; 
                case 1: x2_var = val; break; 
            }
        }
        /// <summary>
        /// The cast truncates toward zero: 2.9 stores 2, -2.9 stores -2.
        /// </summary>
        public override void SetInConValue(int valsel, float val)
        {
            switch (valsel)
            {
                case 0: x1_var = (int)val; break; 
                case 1: x2_var = (int)val; break; 
            }
        }
        /// <summary>
        /// Resends the current value of input 0 or 1 even when it has not changed, to Id * 200 plus
        /// the matching memaddr field.
        /// </summary>
        public override void WriteInValaue(int valsel)
        {
            // Waits up to 1000 ms for the shared static DataUpdateLock. On timeout it returns
            // without writing and without telling the caller.
            if (!System.Threading.Monitor.TryEnter(umsrBlock.DataUpdateLock, 1000)) return;
            try
            {
                byte[] data = null; int adr = 0;
                switch (valsel)
                {
                    case 0: data = BitConverter.GetBytes(x1_var); adr = x1_var_memaddr; break; 
                    case 1: data = BitConverter.GetBytes(x2_var); adr = x2_var_memaddr; break; 
                }
                // A valsel other than 0 or 1 leaves data null, so nothing is sent.
                if (data != null) Device.commands.umsr_BlockSetBlockConfig((uint)(Id * 200 + adr), (uint)data.Length, data);
            }
            finally { System.Threading.Monitor.Exit(DataUpdateLock); }
        }
        /// <summary>
        /// Only valsel 33 yields the output; as bool, y is true when non-zero.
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
                case 33: val = y_var; return true;
                default: return false;
            }
        }
        public override bool GetConValue(int valsel, ref float val)
        {
            switch (valsel)
            {
                case 33: val = y_var; return true;
                default: return false;
            }
        }
        public override BlockConnectionDataTyp GetOutConnectionDataTyp(int valsel)
        {
            switch (valsel)
            {
                case 33: return BlockConnectionDataTyp.int_type;
                default: return BlockConnectionDataTyp.No;
            }
        }
        /// <summary>
        /// Both inputs report int_type; every other valsel, 33 included, reports No.
        /// </summary>
        public override BlockConnectionDataTyp GetInConnectionDataTyp(int valsel)
        {
            switch (valsel)
            {
                case 0: case 1: return BlockConnectionDataTyp.int_type;
                default: return BlockConnectionDataTyp.No;
            }
        }

        #endregion

        /// <summary>
        /// Shows y as a plain decimal integer, e.g. -3 becomes "-3".
        /// </summary>
        public override string GetBlockValueText()
        {
            return y_var.ToString();
        }

    }
}
