/*
 * Models a device block with seven inputs (a rising-edge save trigger, an int time value and five
 * floats) and no outputs, and keeps that block's configuration in step with the device.
 * Construction sets defaults and builds the input list, and binary data from the device is parsed
 * into private fields. Changes in the other direction go through the public properties, which
 * write the new bytes to the device at Id * 200 plus a fixed offset and raise PropertyChanged. The
 * valsel-based get and set methods let generic code read and write any input by index.
 * WriteInValaue pushes one input's current value to the device under DataUpdateLock.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using valleLia.umsrSystem;


namespace valleLia.Blocks
{
    public class umsrBlock_Logggen_Und_Kommunikation__Influxdb_Logger : umsrBlock
    {
        #region Connektion-List
        /// <summary>
        /// Digital save input at InIndex 0, which is also valsel 0 in the switches below; its state
        /// lives in bit 0 of DigiStateIn, as named by BindingVar. RisingEdgeIn marks it as reacting
        /// to a 0-to-1 change rather than to a level.
        /// </summary>
        public umsrBlockConnection Save_Connection { get; set; } = new umsrBlockConnection()
            {
                DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0",
                Desc = "Daten werden bei einer steigenden Flanke gespeichert", RisingEdgeIn = true,
                BindingVar = "DigiStateIn_Bit0", BindingConnectionVar="Save_Connection",InIndex =0, IsIn = true, Label="save"};
        /// <summary>
        /// Int input at valsel 1, backed by _time_var. Every InIndex in this list equals the valsel
        /// that the Get/Set switches use for the same input, so a reorder must change both places.
        /// </summary>
        public umsrBlockConnection Time_Connection { get; set; } = new umsrBlockConnection()
            {
                DataType = BlockConnectionDataTyp.int_type, DefaultValue = "0",
                Desc = "Eine Schaltzeit nach der gespeichert werden soll. ", BindingVar = "time_var", BindingConnectionVar="Time_Connection",InIndex =1, IsIn = true, Label="time"};
        /// <summary>
        /// First of five float inputs at valsel 2 to 6; each In*_Connection is backed by the
        /// matching _in*_var field and offset.
        /// </summary>
        public umsrBlockConnection In1_Connection { get; set; } = new umsrBlockConnection()
            {
                DataType = BlockConnectionDataTyp.float_type, DefaultValue = "0",
                Desc = "Wert1 (nur verbundene Eingänge werden gespeichert)", BindingVar = "in1_var", BindingConnectionVar="In1_Connection",InIndex =2, IsIn = true, Label="In1"};
        public umsrBlockConnection In2_Connection { get; set; } = new umsrBlockConnection()
            {
                DataType = BlockConnectionDataTyp.float_type, DefaultValue = "0",
                Desc = "Wert2 (nur verbundene Eingänge werden gespeichert)", BindingVar = "in2_var", BindingConnectionVar="In2_Connection",InIndex =3, IsIn = true, Label="In2"};
        public umsrBlockConnection In3_Connection { get; set; } = new umsrBlockConnection()
            {
                DataType = BlockConnectionDataTyp.float_type, DefaultValue = "0",
                Desc = "Wert3 (nur verbundene Eingänge werden gespeichert)", BindingVar = "in3_var", BindingConnectionVar="In3_Connection",InIndex =4, IsIn = true, Label="In3"};
        public umsrBlockConnection In4_Connection { get; set; } = new umsrBlockConnection()
            {
                DataType = BlockConnectionDataTyp.float_type, DefaultValue = "0",
                Desc = "Wert4 (nur verbundene Eingänge werden gespeichert)", BindingVar = "in4_var", BindingConnectionVar="In4_Connection",InIndex =5, IsIn = true, Label="In4"};
        public umsrBlockConnection In5_Connection { get; set; } = new umsrBlockConnection()
            {
                DataType = BlockConnectionDataTyp.float_type, DefaultValue = "0",
                Desc = "Wert5 (nur verbundene Eingänge werden gespeichert)", BindingVar = "in5_var", BindingConnectionVar="In5_Connection",InIndex =6, IsIn = true, Label="In5"};
        #endregion
        #region Variablen (der Parameter) definition
        /// <summary>
        /// Backing fields are filled straight from device bytes by InitBlockDetails and
        /// BlockDataDetailsUpdate, which bypass the setters so nothing is echoed back to the
        /// device.
        /// </summary>
        private int _time_var;
        private float _in1_var;
        private float _in2_var;
        private float _in3_var;
        private float _in4_var;
        private float _in5_var;
        #endregion
        #region Memory Adress List
        /// <summary>
        /// Byte offsets inside this block's device memory region, each 4 bytes apart because every
        /// value is a 4-byte int or float. WriteInValaue reads these fields, while the property
        /// setters use equal literal offsets, so changing a field here alters only WriteInValaue.
        /// </summary>
        public int time_var_memaddr = 68;
        public int in1_var_memaddr = 72;
        public int in2_var_memaddr = 76;
        public int in3_var_memaddr = 80;
        public int in4_var_memaddr = 84;
        public int in5_var_memaddr = 88;
        #endregion
        #region Constructors
        /// <summary>
        /// Builds a block with defaults only; Id and ExtCode keep whatever the base class gives
        /// them.
        /// </summary>
        public umsrBlock_Logggen_Und_Kommunikation__Influxdb_Logger(umsrDevice dev) : base(dev)
        {
            SetDefaults();
        }

        /// <summary>
        /// SetDefaults already ran InitByExtCode once, so it runs again after MetaInfo.ExtCode is
        /// assigned; this lets the passed code take effect over the default one.
        /// </summary>
        public umsrBlock_Logggen_Und_Kommunikation__Influxdb_Logger(umsrDevice dev, byte id, Int32 ExtCode = 0) : base(dev)
        {
            Id = id;
            SetDefaults();
            
            MetaInfo.ExtCode = ExtCode;
            InitByExtCode();
        }

        /// <summary>
        /// BlockInit runs after SetDefaults, so anything it loads from ba replaces the defaults
        /// before InitByExtCode applies the extension code.
        /// </summary>
        public umsrBlock_Logggen_Und_Kommunikation__Influxdb_Logger(umsrDevice dev, byte id, byte[] ba) : base(dev)
        {
            Id = id;
            SetDefaults();
            BlockInit(id, ba);
            InitByExtCode();
        }
        #endregion //Constructors
        #region Init Functions (mit denen der Block neu initialisiert wird)
        /// <summary>
        /// Resets identity, description, metadata and the digital input state, then rebuilds the
        /// connection arrays. Param and DigiStateIn are zeroed, so the save input starts low. The
        /// numeric config fields are not touched here and keep their current values.
        /// </summary>
        public void SetDefaults()
        {
            DataLength = 32;
            BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_LOGGGEN_UND_KOMMUNIKATION_;
            BlockName = @"Loggen / Kommunikation ";
            BlockLabel = @"dat";
            BlockDesc = @"Funktionsgruppe zur Datenaufzeichnung, Kommunikation / Anbindung von Schnittstellen und Datenanbindungen";
            FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_LOGGGEN_UND_KOMMUNIKATION__INFLUXDB_LOGGER;
            Name = @"InfluxDB Logger";
            Desc = "Daten werden in einer InfluxDB gespeichert.\nNur verbundene Eingänge werden gespeichert.  \n(In dieser Version nicht vorhanden!)";
            Label = @"iLog";
            SymbolFile = @"block_image2/il_influxdb.png";
            ValueVataTyp = 62;

            MetaInfo.Format = 3;
            MetaInfo.Name = "";
            MetaInfo.PosX = 0;
            MetaInfo.PosY = 0;
            MetaInfo.ImgAlt = 0;
            MetaInfo.SizeY = 100;
            MetaInfo.Category = "";
            MetaInfo.Unit = "";
            MetaInfo.Setting = 0xFFFF;
            Param = 0x00000000;
            DigiStateIn = 0;
            // Rebuilding the lists here makes each constructor end with InConnectionList holding
            // the seven inputs whose parentblock is this block.
            InitConnektionLists();
            InitByExtCode();
        }

        /// <summary>
        /// Reads the block layout from ba starting at pos: six 4-byte values (time as Int32, then
        /// In1 to In5 as Single) and then a BlockId/ValSel byte pair for each of the seven inputs
        /// in valsel order. pos advances by 24 + 14 = 38 bytes, e.g. from 10 to 48, so the caller
        /// can go on reading. The fields are set directly, so no PropertyChanged fires and nothing
        /// is sent to the device.
        /// </summary>
        public override void InitBlockDetails(byte id, byte[] ba, ref int pos)
        {
            _time_var = BitConverter.ToInt32(ba, pos);
            pos = pos + 4;
            _in1_var = BitConverter.ToSingle(ba, pos);
            pos = pos + 4;
            _in2_var = BitConverter.ToSingle(ba, pos);
            pos = pos + 4;
            _in3_var = BitConverter.ToSingle(ba, pos);
            pos = pos + 4;
            _in4_var = BitConverter.ToSingle(ba, pos);
            pos = pos + 4;
            _in5_var = BitConverter.ToSingle(ba, pos);
            pos = pos + 4;
			// Each input stores which block feeds it (BlockId) and which output of that block it
			// reads (ValSel), one byte each.
			Save_Connection.BlockId = ba[pos]; pos += 1; 
			Save_Connection.ValSel = ba[pos]; pos += 1; 
			Time_Connection.BlockId = ba[pos]; pos += 1; 
			Time_Connection.ValSel = ba[pos]; pos += 1; 
			In1_Connection.BlockId = ba[pos]; pos += 1; 
			In1_Connection.ValSel = ba[pos]; pos += 1; 
			In2_Connection.BlockId = ba[pos]; pos += 1; 
			In2_Connection.ValSel = ba[pos]; pos += 1; 
			In3_Connection.BlockId = ba[pos]; pos += 1; 
			In3_Connection.ValSel = ba[pos]; pos += 1; 
			In4_Connection.BlockId = ba[pos]; pos += 1; 
			In4_Connection.ValSel = ba[pos]; pos += 1; 
			In5_Connection.BlockId = ba[pos]; pos += 1; 
			In5_Connection.ValSel = ba[pos]; pos += 1; 
        }

        /// <summary>
        /// Refreshes only the six values, 24 bytes from pos, and not the connection bytes. A field
        /// is replaced and PropertyChanged raised only when the new value differs, so unchanged
        /// data causes no UI churn. Because fields rather than properties are written, device
        /// updates are not sent back to the device.
        /// </summary>
        public override void BlockDataDetailsUpdate(byte[] ba, ref int pos)
        {
            var val_time_var = BitConverter.ToInt32(ba, pos);
            pos = pos + 4;
            // For floats the != test treats NaN as always different, so a NaN value raises
            // PropertyChanged on every update.
            if (_time_var != val_time_var)
            {
                _time_var = val_time_var;
                OnPropertyChanged(new PropertyChangedEventArgs("time_var"));
            }
            var val_in1_var = BitConverter.ToSingle(ba, pos);
            pos = pos + 4;
            if (_in1_var != val_in1_var)
            {
                _in1_var = val_in1_var;
                OnPropertyChanged(new PropertyChangedEventArgs("in1_var"));
            }
            var val_in2_var = BitConverter.ToSingle(ba, pos);
            pos = pos + 4;
            if (_in2_var != val_in2_var)
            {
                _in2_var = val_in2_var;
                OnPropertyChanged(new PropertyChangedEventArgs("in2_var"));
            }
            var val_in3_var = BitConverter.ToSingle(ba, pos);
            pos = pos + 4;
            if (_in3_var != val_in3_var)
            {
                _in3_var = val_in3_var;
                OnPropertyChanged(new PropertyChangedEventArgs("in3_var"));
            }
            var val_in4_var = BitConverter.ToSingle(ba, pos);
            pos = pos + 4;
            if (_in4_var != val_in4_var)
            {
                _in4_var = val_in4_var;
                OnPropertyChanged(new PropertyChangedEventArgs("in4_var"));
            }
            var val_in5_var = BitConverter.ToSingle(ba, pos);
            pos = pos + 4;
            if (_in5_var != val_in5_var)
            {
                _in5_var = val_in5_var;
                OnPropertyChanged(new PropertyChangedEventArgs("in5_var"));
            }
        }

        /// <summary>
        /// Serialises the block in exactly the order InitBlockDetails reads it, 24 value bytes then
        /// 14 connection bytes, so the two methods round-trip. ba must have 38 free bytes from pos;
        /// pos ends 38 bytes further on.
        /// </summary>
        public override void GetBlockDetails(byte id, byte[] ba, ref int pos)
        {
            // BitConverter uses the machine's byte order, the same as the ToInt32/ToSingle calls
            // on the read side.
            var ba_time_var = BitConverter.GetBytes(time_var);
            Buffer.BlockCopy(ba_time_var, 0, ba, pos, ba_time_var.Length);
            pos = pos + 4;
            var ba_in1_var = BitConverter.GetBytes(in1_var);
            Buffer.BlockCopy(ba_in1_var, 0, ba, pos, ba_in1_var.Length);
            pos = pos + 4;
            var ba_in2_var = BitConverter.GetBytes(in2_var);
            Buffer.BlockCopy(ba_in2_var, 0, ba, pos, ba_in2_var.Length);
            pos = pos + 4;
            var ba_in3_var = BitConverter.GetBytes(in3_var);
            Buffer.BlockCopy(ba_in3_var, 0, ba, pos, ba_in3_var.Length);
            pos = pos + 4;
            var ba_in4_var = BitConverter.GetBytes(in4_var);
            Buffer.BlockCopy(ba_in4_var, 0, ba, pos, ba_in4_var.Length);
            pos = pos + 4;
            var ba_in5_var = BitConverter.GetBytes(in5_var);
            Buffer.BlockCopy(ba_in5_var, 0, ba, pos, ba_in5_var.Length);
            pos = pos + 4;
			ba[pos] = Save_Connection.BlockId; pos += 1; 
			ba[pos] = Save_Connection.ValSel; pos += 1; 
			ba[pos] = Time_Connection.BlockId; pos += 1; 
			ba[pos] = Time_Connection.ValSel; pos += 1; 
			ba[pos] = In1_Connection.BlockId; pos += 1; 
			ba[pos] = In1_Connection.ValSel; pos += 1; 
			ba[pos] = In2_Connection.BlockId; pos += 1; 
			ba[pos] = In2_Connection.ValSel; pos += 1; 
			ba[pos] = In3_Connection.BlockId; pos += 1; 
			ba[pos] = In3_Connection.ValSel; pos += 1; 
			ba[pos] = In4_Connection.BlockId; pos += 1; 
			ba[pos] = In4_Connection.ValSel; pos += 1; 
			ba[pos] = In5_Connection.BlockId; pos += 1; 
			ba[pos] = In5_Connection.ValSel; pos += 1; 
        }
        #endregion //Init Functions (mit denen der Block neu initialisiert wird)
        #region Access for Config-Parameter functions
        /// <summary>
        /// Setting a new value first sends its 4 bytes to the device at Id * 200 + 68, e.g. Id 3
        /// gives 668, and then stores it and raises PropertyChanged. Equal values return early, so
        /// repeated sets cause no device traffic. With no Device or no commands, the change stays
        /// local.
        /// </summary>
        public int time_var
        {
            get => _time_var;
            set
            {
                if (_time_var == value) return;
                if(Device?.commands != null) Device.commands.umsr_BlockSetBlockConfig(Id * 200 + (UInt32)68, 4,
                    BitConverter.GetBytes(value));
                _time_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("time_var"));
            }
        }

        /// <summary>
        /// Same pattern as time_var at offset 72; In2 to In5 follow at 76, 80, 84 and 88, so Id 3
        /// maps In1 to 672 and In5 to 688.
        /// </summary>
        public float in1_var
        {
            get => _in1_var;
            set
            {
                if (_in1_var == value) return;
                if(Device?.commands != null) Device.commands.umsr_BlockSetBlockConfig(Id * 200 + (UInt32)72, 4,
                    BitConverter.GetBytes(value));
                _in1_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("in1_var"));
            }
        }

        public float in2_var
        {
            get => _in2_var;
            set
            {
                if (_in2_var == value) return;
                if(Device?.commands != null) Device.commands.umsr_BlockSetBlockConfig(Id * 200 + (UInt32)76, 4,
                    BitConverter.GetBytes(value));
                _in2_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("in2_var"));
            }
        }

        public float in3_var
        {
            get => _in3_var;
            set
            {
                if (_in3_var == value) return;
                if(Device?.commands != null) Device.commands.umsr_BlockSetBlockConfig(Id * 200 + (UInt32)80, 4,
                    BitConverter.GetBytes(value));
                _in3_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("in3_var"));
            }
        }

        public float in4_var
        {
            get => _in4_var;
            set
            {
                if (_in4_var == value) return;
                if(Device?.commands != null) Device.commands.umsr_BlockSetBlockConfig(Id * 200 + (UInt32)84, 4,
                    BitConverter.GetBytes(value));
                _in4_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("in4_var"));
            }
        }

        public float in5_var
        {
            get => _in5_var;
            set
            {
                if (_in5_var == value) return;
                if(Device?.commands != null) Device.commands.umsr_BlockSetBlockConfig(Id * 200 + (UInt32)88, 4,
                    BitConverter.GetBytes(value));
                _in5_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("in5_var"));
            }
        }
        #endregion //Access for Config-Parameter functions

        #region Connection functions
        /// <summary>
        /// Builds fresh lists and replaces InConnectionList, OutConnectionList and
        /// InternVariableList with arrays. Since no outputs or internal variables are added, both
        /// output counts are 0. The input counts come out as 6 numeric (time plus five floats) and
        /// 1 digital (save).
        /// </summary>
        public void InitConnektionLists()
        {

            var ConInList = new List<umsrBlockConnection>();
            var ConOutList = new List<umsrBlockConnection>();
            var InternVarList = new List<umsrInternVarDesc>();

            ConInList.Add(Save_Connection);
            ConInList.Add(Time_Connection);
            ConInList.Add(In1_Connection);
            ConInList.Add(In2_Connection);
            ConInList.Add(In3_Connection);
            ConInList.Add(In4_Connection);
            ConInList.Add(In5_Connection);
            NumericOutConnectionCount = ConOutList.Where(b => b.DataType != BlockConnectionDataTyp.dig_type).Count();
            NumericInConnectionCout = ConInList.Where(b => b.DataType != BlockConnectionDataTyp.dig_type).Count();
            DigitalOutConnectionCount = ConOutList.Where(b => b.DataType == BlockConnectionDataTyp.dig_type).Count();
            DigitalInConnectionCount = ConInList.Where(b => b.DataType == BlockConnectionDataTyp.dig_type).Count();
            // parentblock links each connection back to this block.
            foreach (var c in ConInList) c.parentblock = this;
            foreach (var c in ConOutList) c.parentblock = this;

            InConnectionList = ConInList.ToArray();
            OutConnectionList = ConOutList.ToArray();
            InternVariableList = InternVarList.ToArray();
        }
        
        /// <summary>
        /// Converts any input to bool by testing for nonzero, so a float of 0.3 gives true. Valsel
        /// 0 reads bit 0 of DigiStateIn. It returns false only for a valsel outside 0 to 6, and val
        /// is then left as passed.
        /// </summary>
        public override bool GetInConValue(int valsel, ref bool val)
        {
            switch (valsel)
            {
                case 0: val = (this.DigiStateIn & 1) != 0; return true;
                case 1: val = this.time_var != 0; return true;
                case 2: val = this.in1_var != 0; return true;
                case 3: val = this.in2_var != 0; return true;
                case 4: val = this.in3_var != 0; return true;
                case 5: val = this.in4_var != 0; return true;
                case 6: val = this.in5_var != 0; return true;
                default: return false;
            }
        }
        
        /// <summary>
        /// Floats are cast to int, which truncates toward zero: 2.7 gives 2 and -2.7 gives -2. The
        /// save bit maps to 1 or 0.
        /// </summary>
        public override bool GetInConValue(int valsel, ref int val)
        {
            switch (valsel)
            {
                case 0: val = (this.DigiStateIn & 1) != 0 ? 1 : 0; return true;
                case 1: val = this.time_var; return true;
                case 2: val = (int)this.in1_var; return true;
                case 3: val = (int)this.in2_var; return true;
                case 4: val = (int)this.in3_var; return true;
                case 5: val = (int)this.in4_var; return true;
                case 6: val = (int)this.in5_var; return true;
                default: return false;
            }
        }
        
        /// <summary>
        /// time_var widens to float implicitly; ints above 2^24 in magnitude may lose precision in
        /// that step.
        /// </summary>
        public override bool GetInConValue(int valsel, ref float val)
        {
            switch (valsel)
            {
                case 0: val = (this.DigiStateIn & 1) != 0 ? 1f : 0f; return true;
                case 1: val = this.time_var; return true;
                case 2: val = (float)this.in1_var; return true;
                case 3: val = (float)this.in2_var; return true;
                case 4: val = (float)this.in3_var; return true;
                case 5: val = (float)this.in4_var; return true;
                case 6: val = (float)this.in5_var; return true;
                default: return false;
            }
        }
        
        /// <summary>
        /// Unlike the ref overloads, an unknown valsel gives 0 rather than a failure flag, so
        /// callers cannot tell it apart from a real zero input.
        /// </summary>
        public override double GetInConValue(int valsel)
        {
            switch (valsel)
            {
                case 0: return (this.DigiStateIn & 1) != 0 ? 1 : 0;
                case 1: return this.time_var;
                case 2: return (double)this.in1_var;
                case 3: return (double)this.in2_var;
                case 4: return (double)this.in3_var;
                case 5: return (double)this.in4_var;
                case 6: return (double)this.in5_var;
                default: return 0;
            }
        }
        
        /// <summary>
        /// There are no outputs, so every valsel has an empty label.
        /// </summary>
        public override string GetOutLabel(int valsel)
        {
            return @"";
        }
        
        /// <summary>
        /// Labels match the Label values of the connection fields for the same valsel.
        /// </summary>
        public override string GetInLabel(int valsel)
        {
            switch (valsel)
            {
                case 0: return "save";
                case 1: return "time";
                case 2: return "In1";
                case 3: return "In2";
                case 4: return "In3";
                case 5: return "In4";
                case 6: return "In5";
                default: return @"";
            }
        }
        
        /// <summary>
        /// Valsel 0 sets or clears bit 0 of DigiStateIn; the 0xFFFE mask clears bit 0 and keeps the
        /// other low 15 bits. The other inputs receive 1 or 0 through their property setters, so
        /// each real change is also sent to the device.
        /// </summary>
        public override void SetInConValue(int valsel, bool val)
        {
            switch (valsel)
            {
                case 0:
                    if (val) this.DigiStateIn |= 1; else this.DigiStateIn &= 0xFFFE;
                    break;
                case 1:
                    this.time_var = val ? 1 : 0;
                    break;
                case 2:
                    this.in1_var = val ? 1 : 0;
                    break;
                case 3:
                    this.in2_var = val ? 1 : 0;
                    break;
                case 4:
                    this.in3_var = val ? 1 : 0;
                    break;
                case 5:
                    this.in4_var = val ? 1 : 0;
                    break;
                case 6:
                    this.in5_var = val ? 1 : 0;
                    break;
            }
        }
        
        /// <summary>
        /// Any nonzero int sets the save bit. Values for time and In1 to In5 go through the
        /// setters; for a float input the int converts implicitly to float.
        /// </summary>
        public override void SetInConValue(int valsel, int val)
        {
            switch (valsel)
            {
                case 0:
                    if (val != 0) this.DigiStateIn |= 1; else this.DigiStateIn &= 0xFFFE;
                    break;
                case 1:
                    this.time_var = val;
                    break;
                case 2:
                    this.in1_var = val;
                    break;
                case 3:
                    this.in2_var = val;
                    break;
                case 4:
                    this.in3_var = val;
                    break;
                case 5:
                    this.in4_var = val;
                    break;
                case 6:
                    this.in5_var = val;
                    break;
            }
        }
        
        /// <summary>
        /// time_var takes the truncated float, e.g. 2.9 becomes 2. A float such as 0.001 counts as
        /// nonzero and sets the save bit.
        /// </summary>
        public override void SetInConValue(int valsel, float val)
        {
            switch (valsel)
            {
                case 0:
                    if (val != 0f) this.DigiStateIn |= 1; else this.DigiStateIn &= 0xFFFE;
                    break;
                case 1:
                    this.time_var = (int)val;
                    break;
                case 2:
                    this.in1_var = (float)val;
                    break;
                case 3:
                    this.in2_var = (float)val;
                    break;
                case 4:
                    this.in3_var = (float)val;
                    break;
                case 5:
                    this.in4_var = (float)val;
                    break;
                case 6:
                    this.in5_var = (float)val;
                    break;
            }
        }
        
        /// <summary>
        /// Waits up to 1000 ms for DataUpdateLock; if the lock is not obtained, the method returns
        /// without writing anything. A valsel outside 0 to 6 leaves ba null, so no device write
        /// happens.
        /// </summary>
        public override void WriteInValaue(int valsel)
        {
            if (System.Threading.Monitor.TryEnter(DataUpdateLock, 1000))
            {
                try
                {
                    byte[] ba = null;
                    int memaddr = 0;
                    switch (valsel)
                    {
                        case 0:
                            // The save input writes the whole DigiStateIn word at the base class
                            // offset DigiStateInAddrOffset, not a single bit, so other bits of
                            // that word are written too.
                            ba = BitConverter.GetBytes(DigiStateIn);
                            memaddr = DigiStateInAddrOffset;
                            break;
                        case 1:
                            ba = BitConverter.GetBytes(this.time_var);
                            memaddr = this.time_var_memaddr;
                            break;
                        case 2:
                            ba = BitConverter.GetBytes(this.in1_var);
                            memaddr = this.in1_var_memaddr;
                            break;
                        case 3:
                            ba = BitConverter.GetBytes(this.in2_var);
                            memaddr = this.in2_var_memaddr;
                            break;
                        case 4:
                            ba = BitConverter.GetBytes(this.in3_var);
                            memaddr = this.in3_var_memaddr;
                            break;
                        case 5:
                            ba = BitConverter.GetBytes(this.in4_var);
                            memaddr = this.in4_var_memaddr;
                            break;
                        case 6:
                            ba = BitConverter.GetBytes(this.in5_var);
                            memaddr = this.in5_var_memaddr;
                            break;
                    }

                    // The length sent is that of the serialised value, 4 bytes for the int and
                    // float inputs, and it lands at Id * 200 + the field offset, e.g. Id 3 and
                    // valsel 2 give 672.
                    if (ba != null) Device.commands.umsr_BlockSetBlockConfig(Id * 200 + (UInt32)memaddr, (UInt32)ba.Length,
                        ba);
                }
                finally { System.Threading.Monitor.Exit(DataUpdateLock); }
            }
        }
        
        /// <summary>
        /// The block has no outputs, so every output query reports failure and leaves val
        /// unchanged.
        /// </summary>
        public override bool GetConValue(int valsel, ref bool val)
        {
            return false;
        }
        
        public override bool GetConValue(int valsel, ref int val)
        {
            return false;
        }
        
        public override bool GetConValue(int valsel, ref float val)
        {
            return false;
        }
        
        /// <summary>
        /// Every valsel reports No, matching the empty output list.
        /// </summary>
        public override BlockConnectionDataTyp GetOutConnectionDataTyp(int valsel)
        {
            switch (valsel)
            {
                default: return BlockConnectionDataTyp.No;
            }
        }
        
        /// <summary>
        /// Valsel 0 and 16 report a digital type, time (1) int and the inputs 2..6 float. All other
        /// valsel values report No.
        /// </summary>
        public override BlockConnectionDataTyp GetInConnectionDataTyp(int valsel)
        {
            switch (valsel)
            {
                case 0: return BlockConnectionDataTyp.dig_type;
                case 16: return BlockConnectionDataTyp.dig_type;
                case 1: return BlockConnectionDataTyp.int_type;
                case 2: case 3: case 4: case 5: case 6: return BlockConnectionDataTyp.float_type;
                default: return BlockConnectionDataTyp.No;
            }
        }

        #endregion //Connection functions

        /// <summary>
        /// Shows In1 as a label line followed by its value, e.g. 2.5 gives "In1\n2.5"; the float is
        /// formatted with the current culture, so the decimal separator may be a comma.
        /// </summary>
        public override string GetBlockParamText() { 
			return "In1\n" + in1_var;
        }

    }
}
