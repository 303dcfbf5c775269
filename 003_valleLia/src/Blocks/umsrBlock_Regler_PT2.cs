/*
 * Represents one PT2 controller block on a connected device and keeps a local copy of its
 * parameters, input, output and two internal state values in step with the device. Each of these
 * seven 4-byte values sits at device address Id*200 plus a fixed offset from 68 to 92. Property
 * setters push changes to the device, while BlockDataDetailsUpdate takes values read back from it
 * without writing anything back. InitBlockDetails and GetBlockDetails read and write the same byte
 * layout for the block's configuration. The valsel-indexed Get/Set methods let other blocks read
 * and drive the five inputs (0 to 4) and the single output (35).
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml.Serialization;
using System.ComponentModel;
using valleLia.umsrSystem;

namespace valleLia.Blocks
{
    /// <summary>
    /// Indices 0 to 4 for the inputs and 35 for the output are shared by the connection objects'
    /// InIndex, the GetInConValue/SetInConValue/WriteInValaue switches and the label and type
    /// lookups, so any change to one must be made in all of them.
    /// </summary>
    public class umsrBlock_Regler_PT2 : umsrBlock
    {
        /// <summary>
        /// Builds a block with default settings only; Id keeps whatever the base class assigns.
        /// </summary>
        public umsrBlock_Regler_PT2(umsrDevice dev) : base(dev)
        {
            SetDefaults();
        }
        /// <summary>
        /// Id is set before SetDefaults, so the connection lists are built for the right block.
        /// ExtCode is stored after SetDefaults has already called InitByExtCode once, so the second
        /// InitByExtCode call is the one that sees the requested code.
        /// </summary>
        public umsrBlock_Regler_PT2(umsrDevice dev,byte id, int ExtCode = 0) : base(dev)
        {
            Id = id;
            SetDefaults();
            MetaInfo.ExtCode = ExtCode;
            InitByExtCode();
        }
        /// <summary>
        /// Defaults are applied first, and then BlockInit from the base class loads the given bytes
        /// over them. Fields missing from the byte array therefore keep their default values.
        /// </summary>
        public umsrBlock_Regler_PT2(umsrDevice dev,byte id,byte[] ba) : base(dev)
        {
            Id = id;
            SetDefaults();
            BlockInit(id, ba);
            InitByExtCode();
        }
        /// <summary>
        /// Called from every constructor. It resets identity, display metadata, Param and the
        /// digital input bits, builds the connection lists and then applies InitByExtCode.
        /// </summary>
        public void SetDefaults()
        {
            DataLength = 36;
            BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_REGLER;
            BlockName = "Regler";
            BlockLabel = "r";
            BlockDesc = "Funktionsgruppe der verfügbaren Regler.";

            FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_REGLER_PT2;
            Name = "PT2" ;
            Desc = "Als PT2-Glied bezeichnet man ein LZI-Übertragungsglied in der Regelungstechnik, " +
                "welches ein proportionales Übertragungsverhalten mit einer Verzögerung 2. Ordnung aufweist. " +
                "Bedingt durch seine konjugiert komplexen Pole antwortet das PT2-Glied gegenüber einer Eingangssignal-Änderung mit einem oszillatorisch gedämpften Ausgangssignal. " +
                " \nAbtastzeit 1ms";

            Label = "PT2";
            SymbolFile = "block_image2/pt2.png";

            ValueVataTyp = 125;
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
            DigiStateIn = 0;
            //-------------------------------------
            InitConnektionLists();
            InitByExtCode();
        }
        /// <summary>
        /// Reads the layout that GetBlockDetails writes. First come seven 4-byte values in
        /// BitConverter's byte order: k (float), t (Int32), d, y, x, tempx and tempy (floats). Then
        /// come five byte pairs of source BlockId and ValSel for reset, K, T, D and x. pos advances
        /// by 28 + 10 = 38 bytes. The fields are set directly, so no device write and no
        /// PropertyChanged happens here. ba must hold at least 38 bytes from pos, or BitConverter
        /// or the indexer throws.
        /// </summary>
        public override void InitBlockDetails(byte id, byte[] ba, ref int pos)
        {
            _k_var = BitConverter.ToSingle(ba, pos);
            pos += 4;
            _t_var = BitConverter.ToInt32(ba, pos);
            pos += 4;
            _d_var = BitConverter.ToSingle(ba, pos);
            pos += 4;

            _y_var = BitConverter.ToSingle(ba, pos);
            pos += 4;
            _x_var = BitConverter.ToSingle(ba, pos);
            pos += 4;
            _tempx_var = BitConverter.ToSingle(ba, pos);
            pos += 4;
            _tempy_var = BitConverter.ToSingle(ba, pos);
            pos += 4;

            // Each input connection is stored as the id of the source block followed by the value
            // selector on that block.
            Reset_Connection.BlockId = ba[pos];
            pos += 1;
            Reset_Connection.ValSel = ba[pos];
            pos += 1;

            K_Connection.BlockId = ba[pos];
            pos += 1;
            K_Connection.ValSel = ba[pos];
            pos += 1;

            T_Connection.BlockId = ba[pos];
            pos += 1;
            T_Connection.ValSel = ba[pos];
            pos += 1;

            D_Connection.BlockId = ba[pos];
            pos += 1;
            D_Connection.ValSel = ba[pos];
            pos += 1;

            X_Connection.BlockId = ba[pos];
            pos += 1;
            X_Connection.ValSel = ba[pos];
            pos += 1;

        }
        /// <summary>
        /// Takes a block of live data read from the device. It holds only the seven 4-byte values
        /// (28 bytes, same order as InitBlockDetails), with no connection bytes. Fields are
        /// assigned directly rather than through the properties, so values that came from the
        /// device are not sent back to it. PropertyChanged is raised only for values that actually
        /// changed.
        /// </summary>
        public override void BlockDataDetailsUpdate(byte[] ba, ref int pos)
        {
            int val;
            //------------------------------------------------
            float t= BitConverter.ToSingle(ba, pos);
            pos += 4;
            // Exact float comparison: any bit-level change, however small, raises a notification,
            // and an unchanged value raises none.
            if (_k_var != t)
            {
                _k_var = t;
                OnPropertyChanged(new PropertyChangedEventArgs("k_var"));
            }
            //------------------------------------------------
            val = BitConverter.ToInt32(ba, pos);
            pos += 4;
            if (_t_var != val)
            {
                _t_var = val;
                OnPropertyChanged(new PropertyChangedEventArgs("t_var"));
            }
            //------------------------------------------------
            t = BitConverter.ToSingle(ba, pos);
            pos += 4;
            if (_d_var != t)
            {
                _d_var = t;
                OnPropertyChanged(new PropertyChangedEventArgs("d_var"));
            }
            //------------------------------------------------
            t = BitConverter.ToSingle(ba, pos);
            pos += 4;
            if (_y_var != t)
            {
                _y_var = t;
                OnPropertyChanged(new PropertyChangedEventArgs("y_var"));
            }
            //------------------------------------------------
            t = BitConverter.ToSingle(ba, pos);
            pos += 4;
            if (_x_var != t)
            {
                _x_var = t;
                OnPropertyChanged(new PropertyChangedEventArgs("x_var"));
            }
            //------------------------------------------------
            t = BitConverter.ToSingle(ba, pos);
            pos += 4;
            if (_tempx_var != t)
            {
                _tempx_var = t;
                OnPropertyChanged(new PropertyChangedEventArgs("tempx_var"));
            }
            //------------------------------------------------
            t = BitConverter.ToSingle(ba, pos);
            pos += 4;
            if (_tempy_var != t)
            {
                _tempy_var = t;
                OnPropertyChanged(new PropertyChangedEventArgs("tempy_var"));
            }
            //------------------------------------------------
        }
        /// <summary>
        /// Writes the same 38-byte layout that InitBlockDetails reads, through the property
        /// getters. The caller must give a buffer with room for 38 bytes from pos; pos ends just
        /// past the last connection byte.
        /// </summary>
        public override void GetBlockDetails(byte id, byte[] ba, ref int pos)
        {
            byte[] bci;

            //---------
            bci = BitConverter.GetBytes(k_var);
            Buffer.BlockCopy(bci, 0, ba, pos, bci.Length);
            pos += 4;
            //---------
            bci = BitConverter.GetBytes(t_var);
            Buffer.BlockCopy(bci, 0, ba, pos, bci.Length);
            pos += 4;
            //---------
            bci = BitConverter.GetBytes(d_var);
            Buffer.BlockCopy(bci, 0, ba, pos, bci.Length);
            pos += 4;
            //---------
            bci = BitConverter.GetBytes(y_var);
            Buffer.BlockCopy(bci, 0, ba, pos, bci.Length);
            pos += 4;
            //---------
            bci = BitConverter.GetBytes(x_var);
            Buffer.BlockCopy(bci, 0, ba, pos, bci.Length);
            pos += 4;
            //---------
            bci = BitConverter.GetBytes(tempx_var);
            Buffer.BlockCopy(bci, 0, ba, pos, bci.Length);
            pos += 4;
            //---------
            bci = BitConverter.GetBytes(tempy_var);
            Buffer.BlockCopy(bci, 0, ba, pos, bci.Length);
            pos += 4;

            // The connection bytes follow the values directly, in the order reset, K, T, D, x,
            // matching the read side.
            ba[pos] = Reset_Connection.BlockId;
            pos += 1;
            ba[pos] = Reset_Connection.ValSel;
            pos += 1;

            ba[pos] = K_Connection.BlockId;
            pos += 1;
            ba[pos] = K_Connection.ValSel;
            pos += 1;

            ba[pos] = T_Connection.BlockId;
            pos += 1;
            ba[pos] = T_Connection.ValSel;
            pos += 1;

            ba[pos] = D_Connection.BlockId;
            pos += 1;
            ba[pos] = D_Connection.ValSel;
            pos += 1;

            ba[pos] = X_Connection.BlockId;
            pos += 1;
            ba[pos] = X_Connection.ValSel;
            pos += 1;
        }
        /// <summary>
        /// Gain, with default 1.0. The *_memaddr fields hold the same offsets that the setters
        /// hard-code; WriteInValaue uses the fields, so both must be changed together.
        /// </summary>
        private float _k_var = 1.0f;
        /// <summary>
        /// Byte offset of k within the block's device memory. Block Id 3, for example, gives
        /// address 3*200 + 68 = 668.
        /// </summary>
        public int k_var_memaddr = 68;

        /// <summary>
        /// The setter returns early on an equal value, so assigning the same number sends no device
        /// command and raises no event.
        /// </summary>
        public float k_var
        {
            get { return _k_var; }
            set
            {
                if (_k_var == value) return;
                // With no device or command channel, only the local value changes and the
                // notification still fires. The write is issued before the local field is updated.
                if (Device != null && Device.commands != null)
                {
                    Device.commands.umsr_BlockSetBlockConfig((uint)((this.Id * 200) + 68), 4, BitConverter.GetBytes(value));
                }
                _k_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("k_var")); 
            }
        }
        /// <summary>
        /// Time constant in milliseconds as an Int32, with default 100. Per the connection
        /// description, the block itself treats 0 as 1.
        /// </summary>
        private int _t_var = 100;
        public int t_var_memaddr = 72;

        public int t_var
        {
            get { return _t_var; }
            set {
                if (_t_var == value) return;
                if (Device != null && Device.commands != null)
                {
                    Device.commands.umsr_BlockSetBlockConfig((uint)((this.Id * 200) + 72), 4, BitConverter.GetBytes(value));
                }
                _t_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("t_var")); }
        }
        /// <summary>
        /// Damping ratio, with default 1.0.
        /// </summary>
        private float _d_var = 1.0f;
        public int d_var_memaddr = 76;

        public float d_var
        {
            get { return _d_var; }
            set
            {
                if (_d_var == value) return;
                if (Device != null && Device.commands != null)
                {
                    Device.commands.umsr_BlockSetBlockConfig((uint)((this.Id * 200) + 76), 4, BitConverter.GetBytes(value));
                }
                _d_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("d_var")); 
            }
        }
        /// <summary>
        /// Block output. Bound to Y_OutConnection at index 35 and shown by GetBlockValueText.
        /// </summary>
        private float _y_var;
        public int y_var_memaddr = 80;

        public float y_var
        {
            get { return _y_var; }
            set {
                if (_y_var == value) return;
                if (Device != null && Device.commands != null)
                {
                    Device.commands.umsr_BlockSetBlockConfig((uint)((this.Id * 200) + 80), 4, BitConverter.GetBytes(value));
                }
                _y_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("y_var")); }
        }
        /// <summary>
        /// Block input value, selected by index 4.
        /// </summary>
        private float _x_var;
        public int x_var_memaddr = 84;

        public float x_var
        {
            get { return _x_var; }
            set {
                if (_x_var == value) return;
                if (Device != null && Device.commands != null)
                {
                    Device.commands.umsr_BlockSetBlockConfig((uint)((this.Id * 200) + 84), 4, BitConverter.GetBytes(value));
                }
                _x_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("x_var")); }
        }
        /// <summary>
        /// Internal state value. It has no connection and travels only through the data layouts and
        /// its own setter.
        /// </summary>
        private float _tempx_var;
        public int tempx_var_memaddr = 88;

        public float tempx_var
        {
            get { return _tempx_var; }
            set {
                if (_tempx_var == value) return;
                if (Device != null && Device.commands != null)
                {
                    Device.commands.umsr_BlockSetBlockConfig((uint)((this.Id * 200) + 88), 4, BitConverter.GetBytes(value));
                }
            _tempx_var = value; OnPropertyChanged(new PropertyChangedEventArgs("tempx_var")); }
        }
        /// <summary>
        /// Second internal state value. It is handled the same way as tempx, at offset 92.
        /// </summary>
        private float _tempy_var;
        public int tempy_var_memaddr = 92;

        public float tempy_var
        {
            get { return _tempy_var; }
            set { 
                    if (_tempy_var == value) return;
                    if (Device != null && Device.commands!=null)
                    {
                        Device.commands.umsr_BlockSetBlockConfig((uint)((this.Id * 200) + 92), 4, BitConverter.GetBytes(value));
                    }
                    _tempy_var = value; OnPropertyChanged(new PropertyChangedEventArgs("tempy_var")); 
                }
        }

   

        /// <summary>
        /// Digital input at index 0. It is bound to bit 0 of DigiStateIn and marked to react on a
        /// rising edge.
        /// </summary>
        public umsrBlockConnection Reset_Connection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = "Setzt bei steigender Flake die Vergangenheit zurück.",
            RisingEdgeIn = true,
            BindingVar = "DigiStateIn_Bit0",
            BindingConnectionVar = "Reset_Connection",
            InIndex = 0,
            IsIn = true,
            Label = "reset",
        };

        /// <summary>
        /// Float input at index 1, bound to k_var by property name. The BindingVar strings must
        /// match the property names exactly.
        /// </summary>
        public umsrBlockConnection K_Connection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.float_type,
            DefaultValue = "1",
            Desc = "K-Parameter \n(Übertragungskonstante bzw. Verstärkungsfaktor)",
            BindingVar = "k_var",
            BindingConnectionVar = "K_Connection",
            InIndex = 1,
            IsIn = true,
            Label = "K",
        };
        /// <summary>
        /// Integer input at index 2, bound to t_var. Float values set through SetInConValue are
        /// truncated to int for this input.
        /// </summary>
        public umsrBlockConnection T_Connection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.int_type,
            DefaultValue = "100",
            Desc = "T-Parameter in ms (Zeitkonstante) \n(Ist T == 0, dann wird der Wert intern auf 1 gesetzt!)",
            BindingVar = "t_var",
            BindingConnectionVar = "T_Connection",
            InIndex = 2,
            IsIn = true,
            Label = "T",
        };
        public umsrBlockConnection D_Connection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.float_type,
            DefaultValue = "1",
            Desc = "D die dimensionslose Dämpfung (der Dämpfungsgrad).",
            BindingVar = "d_var",
            BindingConnectionVar = "D_Connection",
            InIndex = 3,
            IsIn = true,
            Label = "D",
        };

        /// <summary>
        /// Float input at index 4, bound to x_var. The only output, Y_OutConnection, follows and is
        /// reached through index 35 instead of 0 to 4.
        /// </summary>
        public umsrBlockConnection X_Connection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.float_type,
            DefaultValue = "0",
            Desc = "Eingangswert",
            BindingVar = "x_var",
            BindingConnectionVar = "X_Connection",
            InIndex = 4,
            IsIn = true,
            Label = "x",
        };

        //------------------------------------------
        public umsrBlockConnection Y_OutConnection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.float_type,
            DefaultValue = "0",
            BindingConnectionVar = "Y_OutConnection",
            Desc="Ausgangswert",
            BindingVar = "y_var",
            InIndex = 35,
            IsIn = false,
            Label = "y",
            
        };
        /// <summary>
        /// Builds the in/out arrays and counts connections by type. For these lists that gives 4
        /// numeric inputs (K, T, D, x), 1 digital input (reset), 1 numeric output (y) and 0 digital
        /// outputs. Each connection gets this block as parentblock. A rebuilt connection object
        /// must run through here again to get one.
        /// </summary>
        public void InitConnektionLists()
        {
            //---------------------------------
            List<umsrBlockConnection> inConnectionList = new List<umsrBlockConnection>() {
            Reset_Connection,
            K_Connection,
            T_Connection,
            D_Connection,
            X_Connection
 };
            //---------------------------------------
            List<umsrBlockConnection> outConnectionList = new List<umsrBlockConnection>() {
             Y_OutConnection,
        };

            // Counts everything that is not dig_type as numeric, so int_type and float_type are
            // counted together.
            NumericOutConnectionCount = outConnectionList.Where(b => b.DataType != BlockConnectionDataTyp.dig_type).Count();
            NumericInConnectionCout = inConnectionList.Where(b => b.DataType != BlockConnectionDataTyp.dig_type).Count();
            DigitalOutConnectionCount = outConnectionList.Where(b => b.DataType == BlockConnectionDataTyp.dig_type).Count();
            DigitalInConnectionCount = inConnectionList.Where(b => b.DataType == BlockConnectionDataTyp.dig_type).Count();
            foreach (umsrBlockConnection c in inConnectionList)
            {
                c.parentblock = this;
            }
            foreach (umsrBlockConnection c in outConnectionList)
            {
                c.parentblock = this;
            }


            //-------------------------------------
            //-------------------------------------
            InConnectionList = inConnectionList.ToArray();
            OutConnectionList = outConnectionList.ToArray();
            //---------- interne variablen -------------
            List<umsrInternVarDesc> internVariableList = new List<umsrInternVarDesc>() { };
            InternVariableList = internVariableList.ToArray();
            //--------------------------
        }
        /// <summary>
        /// Reports whether the selected input is non-zero. Returns false and leaves val untouched
        /// for an unknown valsel.
        /// </summary>
        public override bool GetInConValue(int valsel, ref bool val)
        {
            switch (valsel)
            {
                case 0: val = ((DigiStateIn & 0x0001) != 0) ? true : false; break;
                case 1: val = (k_var != 0.0f) ? true : false; break;
                case 2: val = (t_var != 0) ? true : false; break;
                case 3: val = (d_var != 0.0f) ? true : false; break;
                case 4: val = (x_var != 0.0f) ? true : false; break;
                default: return false;
            }
            return true;
        }

        /// <summary>
        /// Float inputs are truncated toward zero by the int cast. For example, k_var 2.7 gives 2
        /// and -2.7 gives -2.
        /// </summary>
        public override bool GetInConValue(int valsel, ref int val)
        {
            switch (valsel)
            {
                case 0: val = ((DigiStateIn & 0x0001) != 0) ? 1 : 0; break;
                case 1: val = (int)k_var; break;
                case 2: val = (int)t_var; break;
                case 3: val = (int)d_var; break;
                case 4: val = (int)x_var; break;
                default: return false;
            }
            return true;
        }
        /// <summary>
        /// Same selection as the other overloads. Index 2 widens the int t_var to float, and the
        /// reset bit becomes 1.0 or 0.0.
        /// </summary>
        public override bool GetInConValue(int valsel, ref float val)
        {
            switch (valsel)
            {
                case 0: val = ((DigiStateIn & 0x0001) != 0) ? 1.0f : 0.0f; break;
                case 1: val = (float)k_var; break;
                case 2: val = (float)t_var; break;
                case 3: val = (float)d_var; break;
                case 4: val = (float)x_var; break;
                default: return false;
            }
            return true;
        }
        /// <summary>
        /// Unlike the ref overloads, this one does not report an unknown valsel and returns 0 for
        /// it.
        /// </summary>
        public override double GetInConValue(int valsel)
        {
            double val = 0;
            switch (valsel)
            {
                case 0: val = ((DigiStateIn & 0x0001) != 0) ? 1 : 0; break;
                case 1: val = k_var; break;
                case 2: val = t_var; break;
                case 3: val = d_var; break;
                case 4: val = x_var; break;
                default: break;
            }
            return val;
        }
        /// <summary>
        /// Only index 35 has a label. Any other index returns the empty string.
        /// </summary>
        public override string GetOutLabel(int valsel)
        {
            switch (valsel)
            {
                case 35: return "y";
                default: break;
            }
            return "";

        }
        /// <summary>
        /// The labels match the Label values of the input connections for indices 0 to 4.
        /// </summary>
        public override string GetInLabel(int valsel)
        {
            switch (valsel)
            {
                case 0: return "reset";
                case 1: return "K";
                case 2: return "T";
                case 3: return "D";
                case 4: return "x";
                default: break;
            }
            return "";

        }
        /// <summary>
        /// Index 0 sets or clears only bit 0 of DigiStateIn and writes nothing to the device
        /// itself. Indices 1 to 4 go through the property setters and therefore write to the device
        /// when its value changes. true maps to 1 and false to 0.
        /// </summary>
        public override void SetInConValue(int valsel, bool val)
        {
            switch (valsel)
            {
                case 0: if (val) DigiStateIn |= 0x0001; else DigiStateIn &= 0xFFFE; break;
                case 1: k_var = val ? 1:0; break;
                case 2: t_var = val ? 1 : 0; break;
                case 3: d_var = val ? 1 : 0; break;
                case 4: x_var = val ? 1 : 0; break;
                default: return;
            }
        }
        /// <summary>
        /// Any non-zero int sets the reset bit. Numeric inputs are assigned through the setters, so
        /// an unchanged value causes no device write.
        /// </summary>
        public override void SetInConValue(int valsel, int val)
        {
            switch (valsel)
            {
                case 0: if (val !=0) DigiStateIn |= 0x0001; else DigiStateIn &= 0xFFFE; break;
                case 1: k_var = val; break;      
                case 2: t_var = val; break;
                case 3: d_var = val; break;
                case 4: x_var = val; break;
                default: return;
            }
        }
        /// <summary>
        /// The float-to-int cast for t_var truncates, so 99.9 becomes 99 and 0.5 becomes 0. For the
        /// reset bit, any non-zero float, including tiny or negative values, counts as set.
        /// </summary>
        public override void SetInConValue(int valsel, float val)
        {
            switch (valsel)
            {
                case 0: if (val != 0) DigiStateIn |= 0x0001; else DigiStateIn &= 0xFFFE; break;
                case 1: k_var = (float)val; break;
                case 2: t_var = (int)val; break;
                case 3: d_var = (float)val; break;
                case 4: x_var = (float)val; break;
                default: return;
            }
        }
        /// <summary>
        /// Pushes the current local value of one input to the device, at address Id*200 plus its
        /// offset. This is the only path that sends the reset bit, using DigiStateInAddrOffset.
        /// </summary>
        public override void WriteInValaue(int valsel)
        {
            // Waits up to one second for DataUpdateLock. If the lock is not taken in that time,
            // the write is skipped without any signal to the caller.
            if (!System.Threading.Monitor.TryEnter(DataUpdateLock, 1000))
            {
                return;
            }
            try
            {
                //----------------------------------
                byte[] bb = null;
                int pos = 0;
                // An unknown valsel leaves bb null, so nothing is sent. The number of bytes sent
                // is whatever GetBytes returns for the selected value's type.
                switch (valsel)
                {
                    case 0: bb = BitConverter.GetBytes(this.DigiStateIn); pos = DigiStateInAddrOffset; break;
                    case 1: bb = BitConverter.GetBytes(k_var); pos = k_var_memaddr; break;
                    case 2: bb = BitConverter.GetBytes(t_var); pos = t_var_memaddr; break;
                    case 3: bb = BitConverter.GetBytes(d_var); pos = d_var_memaddr; break;
                    case 4: bb = BitConverter.GetBytes(x_var); pos = x_var_memaddr; break;
                }
                //-------------------------
                if (bb != null)
                {
                    // Called only while the lock is held. The finally block releases the lock even
                    // if this call throws.
                    Device.commands.umsr_BlockSetBlockConfig((uint)((Id * 200) + pos), (uint)bb.Length, bb);
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(DataUpdateLock);
            }
        }

        /// <summary>
        /// The output is readable only through index 35. Any other index returns false and leaves
        /// val unchanged.
        /// </summary>
        public override bool GetConValue(int valsel, ref bool val)
        {
            switch (valsel)
            {
                case 35: val = (y_var != 0f) ? true : false; break;
                default: return false;
            }
            return true;
        }

        public override bool GetConValue(int valsel, ref int val)
        {
            switch (valsel)
            {
                case 35: val = (int)y_var; break;
                default: return false;
            }
            return true;
        }

        public override bool GetConValue(int valsel, ref float val)
        {
            switch (valsel)
            {
                case 35: val = (float)y_var; break;
                default: return false;
            }
            return true;
        }
        /// <summary>
        /// Index 35 is the only output and is a float. Every other index yields No.
        /// </summary>
        public override BlockConnectionDataTyp GetOutConnectionDataTyp(int valsel)
        {
            switch (valsel)
            {
                case 35: return (BlockConnectionDataTyp.float_type);
                default: break;
            }
            return (BlockConnectionDataTyp.No);
        }
        /// <summary>
        /// Index 16 is also reported as digital, although no input connection in this block uses
        /// it.
        /// </summary>
        public override BlockConnectionDataTyp GetInConnectionDataTyp(int valsel)
        {
            switch (valsel)
            {
                case 0: return (BlockConnectionDataTyp.dig_type);
                case 1: return (BlockConnectionDataTyp.float_type);
                case 2: return (BlockConnectionDataTyp.int_type);
                case 3: return (BlockConnectionDataTyp.float_type);
                case 4: return (BlockConnectionDataTyp.float_type);
                case 16: return (BlockConnectionDataTyp.dig_type);
                default: break;
            }
            return (BlockConnectionDataTyp.No);
        }

        /// <summary>
        /// Rounds y to MetaInfo.Format decimal places (3 by default). For example, y 1.23456 gives
        /// "1.235". ToString uses the current culture, so the decimal separator can differ.
        /// </summary>
        public override string GetBlockValueText()
        {
            return (Math.Round(y_var, MetaInfo.Format)).ToString();
        }
        //--------------- end interface ---------
    }
}
