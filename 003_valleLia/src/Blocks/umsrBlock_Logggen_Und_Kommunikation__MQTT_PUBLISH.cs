/*
 * Models one MQTT publish function block of a device. It holds a time value and five float values,
 * mirrors them to and from device memory and exposes them as block connections. InitBlockDetails
 * parses a byte record: six 4-byte values, then one BlockId/ValSel pair for each input.
 * GetBlockDetails writes the record back in the same order, and BlockDataDetailsUpdate refreshes
 * only the six values from live data. Public property setters send each changed value to the
 * device at Id*200 plus that value's offset, then store it and raise PropertyChanged. Connection
 * reads and writes are dispatched by valsel, which matches each connection's InIndex; input 0 uses
 * bit 0 of DigiStateIn, and outputs 0 and 16 use bit 0 of DigiStateOut.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using valleLia.Blocks;
using valleLia.umsrSystem;
using System.Threading;
using valleLia.Converter;

namespace valleLia.Blocks
{
    /// <summary>
    /// Loggen / Kommunikation 
    /// Funktionsgruppe zur Datenaufzeichnung, Kommunikation / Anbindung von Schnittstellen und Datenanbindungen
    /// </summary>
    public class umsrBlock_Logggen_Und_Kommunikation__MQTT_PUBLISH: umsrBlock
    {
		#region member variables
        // memory variables
	    private System.Int32 _time_var; // memory address: 68 
	    /// <summary>
	    /// _wert_1_var to _wert_5_var hold the five float values, 4 bytes each, placed directly
	    /// after _time_var; every read and write path in the class handles them in this order.
	    /// </summary>
	    private System.Single _wert_1_var; // memory address: 72 
	    private System.Single _wert_2_var; // memory address: 76 
	    private System.Single _wert_3_var; // memory address: 80 
	    private System.Single _wert_4_var; // memory address: 84 
	    private System.Single _wert_5_var; // memory address: 88 

		// - input connections - string access
		public umsrBlockConnection Read_Connection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = "Mit steigender Flanke werden die Daten vom Server neu abgerufen.", RisingEdgeIn = true, BindingVar = "DigiStateIn_Bit0", BindingConnectionVar = "Read_Connection", InIndex = 0, IsIn = true, Label = "read" };
		/// <summary>
		/// Time input with InIndex 1, which is the valsel the input switches use for it. Its type
		/// is intDT rather than dig_type, so InitConnektionLists counts it as numeric. Its bound
		/// text is time_var_text, not the raw integer.
		/// </summary>
		public umsrBlockConnection Time_Connection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.intDT_type, DefaultValue = "0", Desc = "Schaltzeitpunkt zum aktualisieren der Daten", BindingVar = "time_var_text", BindingConnectionVar = "Time_Connection", InIndex = 1, IsIn = true, Label = "time" };



		// - output connections - string access
		public umsrBlockConnection Isread_OutConnection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = "Impuls, wenn Daten aktualisiert wurden", BindingVar = "DigiStateIOut", ImpulsOut = true, BindingConnectionVar = "Isread_OutConnection", InIndex = 0, IsIn = false, Label = "IsRead" };
		/// <summary>
		/// Inverted view of the same DigiStateIOut binding as Isread_OutConnection; valsel 16 in
		/// GetConValue returns the complement of bit 0 of DigiStateOut.
		/// </summary>
		public umsrBlockConnection NotIsread_Connection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = "NICHT  Impuls, wenn Daten aktualisiert wurden", IsNot = true, BindingVar = "DigiStateIOut", BindingConnectionVar = "NotIsread_OutConnection", CanInSet = true, InIndex = 16, IsIn = false, Label = "! IsRead" };
		/// <summary>
		/// The five value connections use InIndex 33 to 37, the valsel keys that GetConValue,
		/// GetOutLabel and GetOutConnectionDataTyp switch on; InitConnektionLists adds them to
		/// OutConnectionList.
		/// </summary>
		public umsrBlockConnection Wert_1_OutConnection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.float_type, DefaultValue = "0", BindingConnectionVar = "Wert_1_OutConnection", Desc = "Eingangswerte 1 bis 5", BindingVar = "wert_1_var", InIndex = 33, IsIn = true, Label = "Wert 1" };
		public umsrBlockConnection Wert_2_OutConnection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.float_type, DefaultValue = "0", BindingConnectionVar = "Wert_2_OutConnection", Desc = "", BindingVar = "wert_2_var", InIndex = 34, IsIn = true, Label = "Wert 2" };
		public umsrBlockConnection Wert_3_OutConnection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.float_type, DefaultValue = "0", BindingConnectionVar = "Wert_3_OutConnection", Desc = "", BindingVar = "wert_3_var", InIndex = 35, IsIn = true, Label = "Wert 3" };
		public umsrBlockConnection Wert_4_OutConnection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.float_type, DefaultValue = "0", BindingConnectionVar = "Wert_4_OutConnection", Desc = "", BindingVar = "wert_4_var", InIndex = 36, IsIn = true, Label = "Wert 4" };
		public umsrBlockConnection Wert_5_OutConnection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.float_type, DefaultValue = "0", BindingConnectionVar = "Wert_5_OutConnection", Desc = "", BindingVar = "wert_5_var", InIndex = 37, IsIn = true, Label = "Wert 5" };

        // variable memory offsets
        public int time_var_memaddr = 68;
        /// <summary>
        /// Offsets into the block's address range, which is Id*200 on the device. WriteInValaue
        /// reads time_var_memaddr, but the property setters hard-code the same numbers, so a change
        /// here has to be made in the setters as well.
        /// </summary>
        public int wert_1_var_memaddr = 72;
        public int wert_2_var_memaddr = 76;
        public int wert_3_var_memaddr = 80;
        public int wert_4_var_memaddr = 84;
        public int wert_5_var_memaddr = 88;

        #endregion

        #region constructor

        /// <summary>
        /// Builds a block from defaults only; Id is not assigned here.
        /// </summary>
        public umsrBlock_Logggen_Und_Kommunikation__MQTT_PUBLISH(umsrDevice dev) : base(dev)
        {
			SetDefaults();
        }
        /// <summary>
        /// SetDefaults already ran InitByExtCode before ExtCode was stored, so it runs again once
        /// MetaInfo.ExtCode holds the passed code.
        /// </summary>
        public umsrBlock_Logggen_Und_Kommunikation__MQTT_PUBLISH(umsrDevice dev, byte id, int ExtCode=0) : base(dev)
        {
            Id = id;
            SetDefaults();
            MetaInfo.ExtCode = ExtCode;
            InitByExtCode();
        }
        /// <summary>
        /// Defaults are set first so that BlockInit can overwrite them from the record;
        /// InitByExtCode then runs again after the record has been applied.
        /// </summary>
        public umsrBlock_Logggen_Und_Kommunikation__MQTT_PUBLISH(umsrDevice dev, byte id, byte[] ba) : base(dev)
        {
            Id = id;
			SetDefaults();
            BlockInit(id, ba);
            InitByExtCode();
        }
        #endregion

        #region internals
        /// <summary>
        /// Resets identity, display metadata, Param and DigiStateIn to fixed values, then rebuilds
        /// the connection arrays and applies InitByExtCode. Every constructor calls it before any
        /// id, ExtCode or record is applied.
        /// </summary>
        public void SetDefaults()
        {
            // DataLength is the live data from record offset 60: 8 state bytes and the six
            // 4-byte values (bytes 60..91). The connection bytes follow it.
            DataLength = 32;
            BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_LOGGGEN_UND_KOMMUNIKATION_;
            BlockName = "Loggen / Kommunikation ";
            BlockLabel = "dat";
            BlockDesc = "Funktionsgruppe zur Datenaufzeichnung, Kommunikation / Anbindung von Schnittstellen und Datenanbindungen";
            FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_LOGGGEN_UND_KOMMUNIKATION__MQTT_PUBLISH;
            Name = "MQTT PUBLISH";
            Desc = "Veröffentlicht Daten auf einem MQTT-Broker. \n\n(In dieser Version nicht vorhanden!)";
            Label = "mqttP";
            SymbolFile = "block_image2/il_mqtt_rd.png";
            ValueVataTyp = 62;
            // Number of decimals GetBlockValueText rounds to.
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
            DigiStateIn = 0;
            InitConnektionLists();
            InitByExtCode();
        }

        /// <summary>
        /// Parses 28 bytes starting at pos: the time int and five floats (24 bytes), then two bytes
        /// for each input. For example, pos 100 ends at 128. Fields are assigned directly, so
        /// nothing is sent to the device and no change events fire. A record with fewer than 28
        /// bytes left from pos throws.
        /// </summary>
        public override void InitBlockDetails(byte id, byte[] ba, ref int pos)
        {
		    _time_var = BitConverter.ToInt32(ba, pos); pos += 4;
            
            
		    _wert_1_var = BitConverter.ToSingle(ba, pos); pos += 4;
            
            
		    _wert_2_var = BitConverter.ToSingle(ba, pos); pos += 4;
            
            
		    _wert_3_var = BitConverter.ToSingle(ba, pos); pos += 4;
            
            
		    _wert_4_var = BitConverter.ToSingle(ba, pos); pos += 4;
            
            
		    _wert_5_var = BitConverter.ToSingle(ba, pos); pos += 4;
            
            
            
            // - input connections -
            Read_Connection.BlockId = ba[pos]; pos += 1;
            Read_Connection.ValSel = ba[pos];  pos += 1;
            
            // Each input takes two bytes, BlockId then ValSel, which is the same order
            // GetBlockDetails writes them in.
            Time_Connection.BlockId = ba[pos]; pos += 1;
            Time_Connection.ValSel = ba[pos];  pos += 1;
            

        }

        /// <summary>
        /// Applies live data by reading only the six values (24 bytes), with no connection bytes.
        /// For each value that differs, it stores the value in the field and raises PropertyChanged
        /// under that value's name. Writing the field rather than the property keeps the update
        /// from being sent back to the device. Because NaN never equals itself, a NaN value raises
        /// its event on every update.
        /// </summary>
        public override void BlockDataDetailsUpdate(byte[] ba, ref int pos)
        {
            int val_int = 0;
            float val_float = 0;

            
            val_int = BitConverter.ToInt32(ba, pos); pos += 4;
            if (_time_var != val_int)
            {
		        _time_var = val_int;
                // Only time_var is announced on this path; time_var_text receives no event here.
                OnPropertyChanged(new PropertyChangedEventArgs("time_var"));
            }
            
    
            val_float = BitConverter.ToSingle(ba, pos); pos += 4;
            if (_wert_1_var != val_float)
            {
		        _wert_1_var = val_float;
                OnPropertyChanged(new PropertyChangedEventArgs("wert_1_var"));
            }
            
    
            val_float = BitConverter.ToSingle(ba, pos); pos += 4;
            if (_wert_2_var != val_float)
            {
		        _wert_2_var = val_float;
                OnPropertyChanged(new PropertyChangedEventArgs("wert_2_var"));
            }
            
    
            val_float = BitConverter.ToSingle(ba, pos); pos += 4;
            if (_wert_3_var != val_float)
            {
		        _wert_3_var = val_float;
                OnPropertyChanged(new PropertyChangedEventArgs("wert_3_var"));
            }
            
    
            val_float = BitConverter.ToSingle(ba, pos); pos += 4;
            if (_wert_4_var != val_float)
            {
		        _wert_4_var = val_float;
                OnPropertyChanged(new PropertyChangedEventArgs("wert_4_var"));
            }
            
    
            val_float = BitConverter.ToSingle(ba, pos); pos += 4;
            if (_wert_5_var != val_float)
            {
		        _wert_5_var = val_float;
                OnPropertyChanged(new PropertyChangedEventArgs("wert_5_var"));
            }
            
        }

        /// <summary>
        /// Serialises the block-specific part in the layout that InitBlockDetails reads: six 4-byte
        /// values, then two bytes per input, advancing pos by 28. Values come from the getters, so
        /// no device traffic results. ba must have 28 bytes of room from pos onward; otherwise
        /// Buffer.BlockCopy or the indexer throws.
        /// </summary>
        public override void GetBlockDetails(byte id, byte[] ba, ref int pos)
        {
            byte[] val = null;

		    // BitConverter.GetBytes yields 4 bytes for both an int and a float, which the fixed
		    // pos += 4 relies on.
		    val = BitConverter.GetBytes(time_var);
            Buffer.BlockCopy(val, 0, ba, pos, val.Length); pos += 4;
            
		    val = BitConverter.GetBytes(wert_1_var);
            Buffer.BlockCopy(val, 0, ba, pos, val.Length); pos += 4;
            
		    val = BitConverter.GetBytes(wert_2_var);
            Buffer.BlockCopy(val, 0, ba, pos, val.Length); pos += 4;
            
		    val = BitConverter.GetBytes(wert_3_var);
            Buffer.BlockCopy(val, 0, ba, pos, val.Length); pos += 4;
            
		    val = BitConverter.GetBytes(wert_4_var);
            Buffer.BlockCopy(val, 0, ba, pos, val.Length); pos += 4;
            
		    val = BitConverter.GetBytes(wert_5_var);
            Buffer.BlockCopy(val, 0, ba, pos, val.Length); pos += 4;
            
            // - input connections -
            ba[pos] = Read_Connection.BlockId; pos += 1;
            // Input order must match InitBlockDetails: read first, then time.
            ba[pos] = Read_Connection.ValSel;  pos += 1;
            
            ba[pos] = Time_Connection.BlockId; pos += 1;
            ba[pos] = Time_Connection.ValSel;  pos += 1;
            
        }


        #endregion
        #region variables
        // memory variables
        public System.Int32 time_var
	    {
            get { return _time_var; }
            // When the value changes, it is sent to device address Id*200+68, but only if a device
            // and its command channel exist. The value is then stored, and events fire for both
            // time_var and the derived time_var_text. For example, block Id 5 writes to 1068. An
            // equal value skips all of this.
            set { if (_time_var != value)
                {
			        if (Device != null && Device.commands != null)
			        {
                        Device.commands.umsr_BlockSetBlockConfig((uint)Id * 200 + 68, 4, BitConverter.GetBytes(value));
			        }
			        _time_var = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("time_var"));
                    OnPropertyChanged(new PropertyChangedEventArgs("time_var_text"));
		        }
            }
        }
        // additional get-only property
        public String time_var_text
        {
            // Formats time_var with umsrDT.GetTimeText. Assignments are discarded, so the text can
            // only change through time_var.
            get { return umsrDT.GetTimeText(time_var); }
            set {  }
        }

        public System.Single wert_1_var
	    {
            get { return _wert_1_var; }
            // Same pattern as time_var at offset 72; for example, Id 2 writes to 472. Because NaN
            // never compares equal, setting NaN sends a device write every time.
            set { if (_wert_1_var != value)
                {
			        if (Device != null && Device.commands != null)
			        {
                        Device.commands.umsr_BlockSetBlockConfig((uint)Id * 200 + 72, 4, BitConverter.GetBytes(value));
			        }
			        _wert_1_var = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("wert_1_var"));
		        }
            }
        }

        public System.Single wert_2_var
	    {
            get { return _wert_2_var; }
            // Offset 76; the device write and the event happen only when the value changes.
            set { if (_wert_2_var != value)
                {
			        if (Device != null && Device.commands != null)
			        {
                        Device.commands.umsr_BlockSetBlockConfig((uint)Id * 200 + 76, 4, BitConverter.GetBytes(value));
			        }
			        _wert_2_var = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("wert_2_var"));
		        }
            }
        }

        public System.Single wert_3_var
	    {
            get { return _wert_3_var; }
            // Offset 80, following the same write-then-store order as wert_1_var.
            set { if (_wert_3_var != value)
                {
			        if (Device != null && Device.commands != null)
			        {
                        Device.commands.umsr_BlockSetBlockConfig((uint)Id * 200 + 80, 4, BitConverter.GetBytes(value));
			        }
			        _wert_3_var = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("wert_3_var"));
		        }
            }
        }

        public System.Single wert_4_var
	    {
            get { return _wert_4_var; }
            // Offset 84; with no device or command channel, the value is still stored and
            // announced locally.
            set { if (_wert_4_var != value)
                {
			        if (Device != null && Device.commands != null)
			        {
                        Device.commands.umsr_BlockSetBlockConfig((uint)Id * 200 + 84, 4, BitConverter.GetBytes(value));
			        }
			        _wert_4_var = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("wert_4_var"));
		        }
            }
        }

        public System.Single wert_5_var
	    {
            get { return _wert_5_var; }
            // Offset 88, the last 4 bytes of the range described at SetDefaults.
            set { if (_wert_5_var != value)
                {
			        if (Device != null && Device.commands != null)
			        {
                        Device.commands.umsr_BlockSetBlockConfig((uint)Id * 200 + 88, 4, BitConverter.GetBytes(value));
			        }
			        _wert_5_var = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("wert_5_var"));
		        }
            }
        }
        #endregion
        /// <summary>
        /// Collects the two inputs and seven outputs into arrays, counts them by kind and points
        /// each connection's parentblock at this block. With the current types, that gives 1
        /// numeric and 1 digital input, and 5 numeric and 2 digital outputs. InternVariableList
        /// ends up as an empty array.
        /// </summary>
        public void InitConnektionLists()
		{
			var Temp_InConnectionList = new List<umsrBlockConnection>();
			var Temp_OutConnectionList = new List<umsrBlockConnection>();
			var Temp_InternVariableList = new List<umsrInternVarDesc>();

			Temp_InConnectionList.Add(Read_Connection);
			Temp_InConnectionList.Add(Time_Connection);

			Temp_OutConnectionList.Add(Isread_OutConnection);
			Temp_OutConnectionList.Add(NotIsread_Connection);
			Temp_OutConnectionList.Add(Wert_1_OutConnection);
			Temp_OutConnectionList.Add(Wert_2_OutConnection);
			Temp_OutConnectionList.Add(Wert_3_OutConnection);
			Temp_OutConnectionList.Add(Wert_4_OutConnection);
			Temp_OutConnectionList.Add(Wert_5_OutConnection);


            // Any type other than dig_type counts as numeric, so the intDT time input is counted
            // as numeric alongside the float outputs.
            NumericOutConnectionCount = (from b in Temp_OutConnectionList where (b.DataType != BlockConnectionDataTyp.dig_type) select b).Count(); ;
            NumericInConnectionCout = (from b in Temp_InConnectionList where (b.DataType != BlockConnectionDataTyp.dig_type) select b).Count();
            DigitalOutConnectionCount = (from b in Temp_OutConnectionList where (b.DataType == BlockConnectionDataTyp.dig_type) select b).Count();
            DigitalInConnectionCount = (from b in Temp_InConnectionList where (b.DataType == BlockConnectionDataTyp.dig_type) select b).Count();

            foreach (var c in Temp_InConnectionList)
            {
                c.parentblock = this;
            }
            foreach (var c in Temp_OutConnectionList)
            {
                c.parentblock = this;
            }
            InConnectionList = Temp_InConnectionList.ToArray();
            OutConnectionList = Temp_OutConnectionList.ToArray();
            InternVariableList = Temp_InternVariableList.ToArray();
		}

        #region connection access interface
        // - Lesen der Eingangswerte

        public override bool GetInConValue(int valsel, ref bool val)
        {
            // valsel 0 reports bit 0 of DigiStateIn, and valsel 1 is true for any nonzero
            // time_var. Any other valsel returns false and leaves val unchanged.
            switch (valsel)
            {
                case 0:
                    val = ((DigiStateIn&0x01) > 0);
                    return true;
                case 1:
                    val = (time_var != 0);
                    return true;
                default:
                    return false;
            }
        }

        public override bool GetInConValue(int valsel, ref int val)
        {
            // Same mapping, with bit 0 given as 0 or 1 and time_var passed through as is.
            switch (valsel)
            {
                case 0:
                    val = ((DigiStateIn&0x01) > 0 ? 1 : 0);
                    return true;
                case 1:
                    val = time_var;
                    return true;
                default:
                    return false;
            }
        }

        public override bool GetInConValue(int valsel, ref float val)
        {
            // time_var is converted to float, and ints above 2^24 can lose precision; for example,
            // 16777217 becomes 16777216.
            switch (valsel)
            {
                case 0:
                    val = ((DigiStateIn&0x01) > 0 ? 1 : 0);
                    return true;
                case 1:
                    val = time_var;
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Unlike the ref overloads, there is no failure signal: an unknown valsel returns 0, which
        /// cannot be told apart from a real zero.
        /// </summary>
        public override double GetInConValue(int valsel)
        {
            switch (valsel)
            {
                case 0:
                    return (DigiStateIn&0x01) > 0 ? 1 : 0;
                case 1:
                    return time_var;
                default:
                    return 0;
            }
        }

        public override string GetOutLabel(int valsel)
        {
            // Keys are the outputs' InIndex values 0, 16 and 33 to 37; any other key gives an
            // empty string.
            switch (valsel)
            {
                case 0:
                    return "IsRead";
                case 16:
                    return "!IsRead";
                case 33:
                    return "Wert 1";
                case 34:
                    return "Wert 2";
                case 35:
                    return "Wert 3";
                case 36:
                    return "Wert 4";
                case 37:
                    return "Wert 5";
                default:
                    return "";
            }
        }

        public override string GetInLabel(int valsel)
        {
            // Keys are the inputs' InIndex values 0 and 1.
            switch (valsel)
            {
                case 0:
                    return "read";
                case 1:
                    return "time";
                default:
                    return "";
            }
        }
        // - Schreiben der Eingangswerte
        public override void SetInConValue(int valsel, bool val)
        {
            // valsel 0 sets or clears only bit 0; the mask 0xFFFE keeps bits 1 to 15, so 0x0005
            // becomes 0x0004. valsel 1 goes through the time_var setter, so true sends 1 to the
            // device if time_var was not already 1. Other valsel values are ignored.
            switch (valsel)
            {
                case 0:
                    if (val)
                        DigiStateIn |= 1;
                    else
                        DigiStateIn &= 0xFFFE;
                    break;
                case 1:
                    time_var = val ? 1 : 0;
                    break;
            }
        }

        public override void SetInConValue(int valsel, int val)
        {
            // Any nonzero int sets bit 0; 2, for example, sets it just as 1 does.
            switch (valsel)
            {
                case 0:
                    if (val != 0)
                        DigiStateIn |= 1;
                    else
                        DigiStateIn &= 0xFFFE;
                    break;
                case 1:
                    time_var = val;
                    break;
            }
        }

        public override void SetInConValue(int valsel, float val)
        {
            // The cast truncates toward zero: 12.9 becomes 12 and -0.5 becomes 0. If the truncated
            // value equals the current time_var, nothing is sent.
            switch (valsel)
            {
                case 0:
                    if (val != 0)
                        DigiStateIn |= 1;
                    else
                        DigiStateIn &= 0xFFFE;
                    break;
                case 1:
                    time_var = (int)val;
                    break;
            }
        }

        /// <summary>
        /// Pushes one input's current value to the device. It waits up to 1000 ms for the shared
        /// DataUpdateLock and returns silently without writing if it cannot get the lock. valsel 0
        /// sends DigiStateIn at DigiStateInAddrOffset, and valsel 1 sends the 4 time bytes at
        /// time_var_memaddr. The lock is released in finally even if the send throws.
        /// </summary>
        public override void WriteInValaue(int valsel)
        {
            if (!Monitor.TryEnter(umsrBlock.DataUpdateLock, 1000))
                return;
            try {
                byte[] data = null;
                int addr = 0;

                // Any valsel other than 0 or 1 leaves data null, so nothing is sent.
                switch (valsel)
                {
                    case 0:
                        data = BitConverter.GetBytes(DigiStateIn);
                        addr = DigiStateInAddrOffset;
                        break; 
                    case 1:
                        data = BitConverter.GetBytes(time_var);
                        addr = time_var_memaddr;
                        break; 
                }

                // The address is Id*200 plus the offset; for example, Id 3 and valsel 1 give 668.
                // The length comes from the byte array, so it follows the size of DigiStateIn's
                // type. Device.commands is used without a null check here, so a device must be
                // attached.
                if (data != null)
                    Device.commands.umsr_BlockSetBlockConfig((uint)Id * 200 + (uint)addr, (uint)data.Length, data);
            }
            finally
            {
                Monitor.Exit(umsrBlock.DataUpdateLock);
            }
        }

        // - Lesen der Ausgangswerte
        public override bool GetConValue(int valsel, ref bool val)
        {
            // valsel 0 and 16 read bit 0 of DigiStateOut and its complement. valsel 33 to 37 are
            // true for any nonzero value, including NaN.
            switch (valsel)
            {
                case 0:
                    val = ((DigiStateOut&0x01) > 0);
                    return true;
                case 16:
                    val = ((DigiStateOut&0x01) == 0);
                    return true;
                case 33:
                    val = (0 != wert_1_var);
                    return true;
                case 34:
                    val = (0 != wert_2_var);
                    return true;
                case 35:
                    val = (0 != wert_3_var);
                    return true;
                case 36:
                    val = (0 != wert_4_var);
                    return true;
                case 37:
                    val = (0 != wert_5_var);
                    return true;
                default:
                    return false;
            }
        }

        public override bool GetConValue(int valsel, ref int val)
        {
            // Float values are cast to int, truncating toward zero: 2.7 gives 2 and -2.7 gives -2.
            switch (valsel)
            {
                case 0:
                    val = ((DigiStateOut&0x01) > 0 ? 1 : 0);
                    return true;
                case 16:
                    val = ((DigiStateOut&0x01) > 0 ? 0 : 1);
                    return true;
                case 33:
                    val = (int)wert_1_var;
                    return true;
                case 34:
                    val = (int)wert_2_var;
                    return true;
                case 35:
                    val = (int)wert_3_var;
                    return true;
                case 36:
                    val = (int)wert_4_var;
                    return true;
                case 37:
                    val = (int)wert_5_var;
                    return true;
                default:
                    return false;
            }
        }

        public override bool GetConValue(int valsel, ref float val)
        {
            // The five values are returned unconverted, while the two digital outputs become 1 or
            // 0.
            switch (valsel)
            {
                case 0:
                    val = ((DigiStateOut&0x01) > 0 ? 1 : 0);
                    return true;
                case 16:
                    val = ((DigiStateOut&0x01) > 0 ? 0 : 1);
                    return true;
                case 33:
                    val = wert_1_var;
                    return true;
                case 34:
                    val = wert_2_var;
                    return true;
                case 35:
                    val = wert_3_var;
                    return true;
                case 36:
                    val = wert_4_var;
                    return true;
                case 37:
                    val = wert_5_var;
                    return true;
                default:
                    return false;
            }

        }

        public override BlockConnectionDataTyp GetOutConnectionDataTyp(int valsel)
        {
            // Mirrors the outputs' DataType: 0 and 16 are digital, 33 to 37 are float, and
            // anything else is No.
            switch (valsel)
            {
                case 0:
                    return BlockConnectionDataTyp.dig_type;
                case 16:
                    return BlockConnectionDataTyp.dig_type;
                case 33:
                    return BlockConnectionDataTyp.float_type;
                case 34:
                    return BlockConnectionDataTyp.float_type;
                case 35:
                    return BlockConnectionDataTyp.float_type;
                case 36:
                    return BlockConnectionDataTyp.float_type;
                case 37:
                    return BlockConnectionDataTyp.float_type;
                default:
                    return BlockConnectionDataTyp.No;
            }
        }

        public override BlockConnectionDataTyp GetInConnectionDataTyp(int valsel)
        {
            switch (valsel)
            {
                // Only input 0 is declared digital here, time (1) is intDT. Any other valsel falls
                // through to No.
                case 0:
                    return BlockConnectionDataTyp.dig_type;
                case 16:
                    return BlockConnectionDataTyp.dig_type;
                case 1:
                    return BlockConnectionDataTyp.intDT_type;
                default:
                    return BlockConnectionDataTyp.No;
            }
        }
        #endregion

        /// <summary>
        /// Shows wert_1_var rounded to MetaInfo.Format decimals; for example, 1.23456 with Format 3
        /// gives 1.235. The float is widened to double first, and Math.Round rounds exact midpoints
        /// to even. A Format outside 0 to 15 throws. The string uses the current culture's decimal
        /// separator.
        /// </summary>
        public override string GetBlockValueText()
        {
            return (Math.Round(wert_1_var,MetaInfo.Format)).ToString();
        }
    }
}
