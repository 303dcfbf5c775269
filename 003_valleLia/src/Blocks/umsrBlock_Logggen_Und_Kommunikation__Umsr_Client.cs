/*
 * Models one device block that holds a time value and five float values, read from and written to
 * a remote device as a packed byte record. InitBlockDetails parses the whole record, and
 * GetBlockDetails writes it back in the same order. BlockDataDetailsUpdate refreshes only the
 * values and raises change events for those that differ. The public setters first write the new
 * value to device memory at Id * 200 plus a fixed offset, then update the field.
 * InitConnektionLists, run from SetDefaults, builds the connection arrays whose InIndex numbers
 * are the selectors handled by the Get/Set/Label/DataTyp switches.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.ComponentModel;

using valleLia.Converter;

namespace valleLia.Blocks
{
    /// <summary>
    /// Holt Daten von einem anderen µMSR-Gerät.
    /// 
    /// (In dieser Version nicht vorhanden!)
    /// </summary>
	public class umsrBlock_Logggen_Und_Kommunikation__Umsr_Client : umsrBlock
    {
        /// <summary>
        /// The backing fields change in two ways: the public setters also write to the device,
        /// while BlockDataDetailsUpdate and InitBlockDetails assign them directly and do not.
        /// </summary>
        private int     _time_var; // Zeitpunkt in Timetick, zu dem die Daten des Remotegeräts ausgelesen werden.
        private float   _wert_1_var; // Eingangswerte 1 bis 5
        private float   _wert_2_var; // Eingangswerte 1 bis 5
        private float   _wert_3_var; // Eingangswerte 1 bis 5
        private float   _wert_4_var; // Eingangswerte 1 bis 5
        private float   _wert_5_var; // Eingangswerte 1 bis 5

        /// <summary>
        /// Each connection's InIndex is the selector that the switch methods below expect; here
        /// selector 0 of GetInConValue reads bit 0 of DigiStateIn.
        /// </summary>
        public umsrBlockConnection Read_Connection { get; set; }    = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.dig_type, DefaultValue="0", Desc="Mit steigender Flanke werden die Daten vom Server neu abgerufen.", RisingEdgeIn= true, BindingVar= "DigiStateIn_Bit0", BindingConnectionVar = "Read_Connection", InIndex = 0, IsIn = true, Label = "read" };
        /// <summary>
        /// InIndex 1 is the time input; GetInConValue and SetInConValue map selector 1 to time_var,
        /// and the displayed binding is the derived time_var_text.
        /// </summary>
        public umsrBlockConnection Time_Connection { get; set; }     = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.intDT_type, DefaultValue="0", Desc="Schaltzeitpunkt zum aktualisieren der Daten", BindingVar= "time_var_text", BindingConnectionVar = "Time_Connection", InIndex = 1, IsIn = true, Label = "time" };
        public umsrBlockConnection Isread_OutConnection { get; set; }     = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.dig_type, DefaultValue="0", Desc="Impuls, wenn Daten aktualisiert wurden", BindingVar= "DigiStateIOut", ImpulsOut= true, BindingConnectionVar = "Isread_OutConnection", InIndex = 0, IsIn = false, Label = "IsRead" };
        /// <summary>
        /// InIndex 16 is the selector that GetConValue answers with the inverse of bit 0 of
        /// DigiStateOut.
        /// </summary>
        public umsrBlockConnection NotIsread_Connection { get; set; }     = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.dig_type, DefaultValue="0", Desc="NICHT  Impuls, wenn Daten aktualisiert wurden", IsNot= true, BindingVar= "DigiStateIOut", BindingConnectionVar = "NotIsread_OutConnection", CanInSet= true, InIndex = 16, IsIn = false, Label = "! IsRead" };
        /// <summary>
        /// InIndex 33 to 37 are the selectors that GetConValue and GetOutLabel map to wert_1_var
        /// through wert_5_var.
        /// </summary>
        public umsrBlockConnection Wert_1_OutConnection { get; set; }     = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.float_type, DefaultValue="0", BindingConnectionVar = "Wert_1_OutConnection",Desc="Eingangswerte 1 bis 5", BindingVar= "wert_1_var", InIndex = 33, IsIn = true, Label = "Wert 1" };
        public umsrBlockConnection Wert_2_OutConnection { get; set; }     = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.float_type, DefaultValue="0", BindingConnectionVar = "Wert_2_OutConnection",Desc="", BindingVar= "wert_2_var", InIndex = 34, IsIn = true, Label = "Wert 2" };
        public umsrBlockConnection Wert_3_OutConnection { get; set; }     = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.float_type, DefaultValue="0", BindingConnectionVar = "Wert_3_OutConnection",Desc="", BindingVar= "wert_3_var", InIndex = 35, IsIn = true, Label = "Wert 3" };
        public umsrBlockConnection Wert_4_OutConnection { get; set; }     = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.float_type, DefaultValue="0", BindingConnectionVar = "Wert_4_OutConnection",Desc="", BindingVar= "wert_4_var", InIndex = 36, IsIn = true, Label = "Wert 4" };
        public umsrBlockConnection Wert_5_OutConnection { get; set; }     = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.float_type, DefaultValue="0", BindingConnectionVar = "Wert_5_OutConnection",Desc="", BindingVar= "wert_5_var", InIndex = 37, IsIn = true, Label = "Wert 5" };

        /// <summary>
        /// Offsets are relative to the block base Id * 200, 4 bytes apart. Only WriteInValaue reads
        /// time_var_memaddr; the setters repeat the same numbers as literals, so a change here must
        /// be made there too. Example: Id 2, wert_3 gives 400 + 0x50 = 480.
        /// </summary>
        public int time_var_memaddr = 0x44;   // Zeitpunkt in Timetick, zu dem die Daten des Remotegeräts ausgelesen werden.
        public int wert_1_var_memaddr = 0x48;   // Eingangswerte 1 bis 5
        public int wert_2_var_memaddr = 0x4c;   // Eingangswerte 1 bis 5
        public int wert_3_var_memaddr = 0x50;   // Eingangswerte 1 bis 5
        public int wert_4_var_memaddr = 0x54;   // Eingangswerte 1 bis 5
        public int wert_5_var_memaddr = 0x58;   // Eingangswerte 1 bis 5


        /// <summary>
        /// Builds the block with defaults only; Id keeps whatever the base class sets.
        /// </summary>
        public umsrBlock_Logggen_Und_Kommunikation__Umsr_Client(valleLia.umsrSystem.umsrDevice dev) : base(dev)
        {
            SetDefaults();
        }

        /// <summary>
        /// ExtCode is stored after SetDefaults, and SetDefaults already calls InitByExtCode with
        /// the earlier value. The second call here is the one that sees the passed code.
        /// </summary>
        public umsrBlock_Logggen_Und_Kommunikation__Umsr_Client(valleLia.umsrSystem.umsrDevice dev, byte id, int ExtCode = 0) : base(dev)
        {
            Id = id;
            SetDefaults();
            MetaInfo.ExtCode = ExtCode;
            InitByExtCode();
        }

        /// <summary>
        /// Parsing runs after SetDefaults, so the values in the byte record overwrite the defaults.
        /// </summary>
        public umsrBlock_Logggen_Und_Kommunikation__Umsr_Client(valleLia.umsrSystem.umsrDevice dev, byte id, byte[] ba) : base(dev)
        {
            Id = id;
            SetDefaults();
            BlockInit(id, ba);
            InitByExtCode();
        }

        public void SetDefaults()
        {
            // DataLength is the live data from record offset 60: 8 state bytes and the six
            // 4-byte values (bytes 60..91). The connection bytes follow it.
            DataLength = 32;
            BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_LOGGGEN_UND_KOMMUNIKATION_;
            BlockName = "Loggen / Kommunikation ";
            BlockLabel = "dat";
            BlockDesc = "Funktionsgruppe zur Datenaufzeichnung, Kommunikation / Anbindung von Schnittstellen und Datenanbindungen";
            FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_LOGGGEN_UND_KOMMUNIKATION__UMSR_CLIENT;
            Name = "uMSR Client";
            Desc = "Holt Daten von einem anderen µMSR-Gerät. \n\n(In dieser Version nicht vorhanden!)";
            Label = "umsrC";
            SymbolFile = "block_image2/il_umsr1.png";
            ValueVataTyp = 62;
            // GetBlockValueText uses Format as the number of decimal places.
            MetaInfo.Format = 3;
            MetaInfo.Name = "";
            MetaInfo.PosX =  0;
            MetaInfo.PosY =  0;
            MetaInfo.ImgAlt =  0;
            MetaInfo.SizeY = 100;
            MetaInfo.Category = "";
            MetaInfo.Unit = "";
            MetaInfo.Setting = 0xffff;
            Param = 0;
            DigiStateIn = 0;
            // The connection objects already exist from the property initializers, so the lists
            // can be built here; this fills InConnectionList and OutConnectionList.
            InitConnektionLists();
            InitByExtCode();
        }

        /// <summary>
        /// Reads 28 bytes from pos: the int time, then five floats, then the source BlockId and
        /// ValSel bytes for the read and time inputs. pos ends 28 bytes further on, so a start at p
        /// leaves it at p + 28. BitConverter uses the machine byte order, and GetBlockDetails must
        /// keep exactly this order.
        /// </summary>
        public override void InitBlockDetails(byte id, byte[] ba, ref int pos)
        {
            _time_var = BitConverter.ToInt32(ba, pos);
            pos += 4;
            _wert_1_var = BitConverter.ToSingle(ba, pos);
            pos += 4;
            _wert_2_var = BitConverter.ToSingle(ba, pos);
            pos += 4;
            _wert_3_var = BitConverter.ToSingle(ba, pos);
            pos += 4;
            _wert_4_var = BitConverter.ToSingle(ba, pos);
            pos += 4;
            _wert_5_var = BitConverter.ToSingle(ba, pos);
            pos += 4;
            // These four bytes record which block and which output selector feed each of the two
            // inputs.
            Read_Connection.BlockId = ba[pos];
            pos++;
            Read_Connection.ValSel = ba[pos];
            pos++;
            Time_Connection.BlockId = ba[pos];
            pos++;
            Time_Connection.ValSel = ba[pos];
            pos++;
        }

        /// <summary>
        /// Reads only the 24 value bytes, not the four connection bytes that InitBlockDetails
        /// parses. It assigns the fields directly, so nothing is written back to the device. An
        /// event fires only when a value differs; a NaN never equals itself, so it raises the event
        /// on every update.
        /// </summary>
        public override void BlockDataDetailsUpdate(byte[] ba, ref int pos)
        {
            Int32   ival = 0;
            float   fval = 0;
            ival = BitConverter.ToInt32(ba, pos);
            pos += 4;
            // time_var_text is derived from time_var, so its change is announced too, keeping the
            // bound time display current.
            if (_time_var != ival) { _time_var = ival; OnPropertyChanged(new PropertyChangedEventArgs("time_var")); OnPropertyChanged(new PropertyChangedEventArgs("time_var_text")); } 
            fval = BitConverter.ToSingle(ba, pos);
            pos += 4;
            if (_wert_1_var != fval) { _wert_1_var = fval; OnPropertyChanged(new PropertyChangedEventArgs("wert_1_var")); } 
            fval = BitConverter.ToSingle(ba, pos);
            pos += 4;
            if (_wert_2_var != fval) { _wert_2_var = fval; OnPropertyChanged(new PropertyChangedEventArgs("wert_2_var")); } 
            fval = BitConverter.ToSingle(ba, pos);
            pos += 4;
            if (_wert_3_var != fval) { _wert_3_var = fval; OnPropertyChanged(new PropertyChangedEventArgs("wert_3_var")); } 
            fval = BitConverter.ToSingle(ba, pos);
            pos += 4;
            if (_wert_4_var != fval) { _wert_4_var = fval; OnPropertyChanged(new PropertyChangedEventArgs("wert_4_var")); } 
            fval = BitConverter.ToSingle(ba, pos);
            pos += 4;
            if (_wert_5_var != fval) { _wert_5_var = fval; OnPropertyChanged(new PropertyChangedEventArgs("wert_5_var")); } 
        }

        /// <summary>
        /// Mirror of InitBlockDetails: it writes the same 28 bytes in the same order and advances
        /// pos by 28. ba needs 28 free bytes from pos, or BlockCopy or the indexer throws. The
        /// values come from the public getters.
        /// </summary>
        public override void GetBlockDetails(byte id, byte[] ba, ref int pos)
        {
            byte[] bytes = BitConverter.GetBytes(time_var);
            Buffer.BlockCopy(bytes, 0, ba, pos, bytes.Length);
            pos += 4;
            bytes = BitConverter.GetBytes(wert_1_var);
            Buffer.BlockCopy(bytes, 0, ba, pos, bytes.Length);
            pos += 4;
            bytes = BitConverter.GetBytes(wert_2_var);
            Buffer.BlockCopy(bytes, 0, ba, pos, bytes.Length);
            pos += 4;
            bytes = BitConverter.GetBytes(wert_3_var);
            Buffer.BlockCopy(bytes, 0, ba, pos, bytes.Length);
            pos += 4;
            bytes = BitConverter.GetBytes(wert_4_var);
            Buffer.BlockCopy(bytes, 0, ba, pos, bytes.Length);
            pos += 4;
            bytes = BitConverter.GetBytes(wert_5_var);
            Buffer.BlockCopy(bytes, 0, ba, pos, bytes.Length);
            pos += 4;
            // The connection bytes are written in the order InitBlockDetails reads them back.
            ba[pos] = Read_Connection.BlockId;
            pos++;
            ba[pos] = Read_Connection.ValSel;
            pos++;
            ba[pos] = Time_Connection.BlockId;
            pos++;
            ba[pos] = Time_Connection.ValSel;
            pos++;
        }

        /// <summary>
        /// The setter writes to the device before updating the field and raising events. Equal
        /// values are skipped, so no device traffic happens. With no Device or commands, only the
        /// local value changes. Example: Id 5 goes to 1000 + 0x44 = 1068.
        /// </summary>
        public Int32 time_var
	    {
		    get {return _time_var;}
		    set 
		    {
			    if (_time_var != value)
			    {
                    if (Device != null && Device.commands != null) Device.commands.umsr_BlockSetBlockConfig((uint)(Id * 200 + 0x44), sizeof(Int32), BitConverter.GetBytes(value));
                    _time_var = value;
				    OnPropertyChanged(new PropertyChangedEventArgs("time_var"));
                    // The text form depends on time_var, so it is notified together with it.
                    OnPropertyChanged(new PropertyChangedEventArgs("time_var_text"));
			    }
		    }
	    }
        // Zeitpunkt in Timetick, zu dem die Daten des Remotegeräts ausgelesen werden.
        public string time_var_text
	    {
		    // The empty setter discards writes from bindings; the text changes only through
		    // time_var.
		    get { return umsrDT.GetTimeText(time_var); }
		    set {}
	    }

        /// <summary>
        /// Same write-first pattern as time_var, sending the 4 float bytes to offset 0x48; for Id 1
        /// that is address 272.
        /// </summary>
        public float wert_1_var
	    {
		    get {return _wert_1_var;}
		    set 
		    {
			    if (_wert_1_var != value)
			    {
                    if (Device != null && Device.commands != null) Device.commands.umsr_BlockSetBlockConfig((uint)(Id * 200 + 0x48), sizeof(float), BitConverter.GetBytes(value));
                    _wert_1_var = value;
				    OnPropertyChanged(new PropertyChangedEventArgs("wert_1_var"));
			    }
		    }
	    }

        /// <summary>
        /// Offset 0x4c; for Id 1 the device address is 276.
        /// </summary>
        public float wert_2_var
	    {
		    get {return _wert_2_var;}
		    set 
		    {
			    if (_wert_2_var != value)
			    {
                    if (Device != null && Device.commands != null) Device.commands.umsr_BlockSetBlockConfig((uint)(Id * 200 + 0x4c), sizeof(float), BitConverter.GetBytes(value));
                    _wert_2_var = value;
				    OnPropertyChanged(new PropertyChangedEventArgs("wert_2_var"));
			    }
		    }
	    }

        /// <summary>
        /// Offset 0x50; for Id 1 the device address is 280.
        /// </summary>
        public float wert_3_var
	    {
		    get {return _wert_3_var;}
		    set 
		    {
			    if (_wert_3_var != value)
			    {
                    if (Device != null && Device.commands != null) Device.commands.umsr_BlockSetBlockConfig((uint)(Id * 200 + 0x50), sizeof(float), BitConverter.GetBytes(value));
                    _wert_3_var = value;
				    OnPropertyChanged(new PropertyChangedEventArgs("wert_3_var"));
			    }
		    }
	    }

        /// <summary>
        /// Offset 0x54; for Id 1 the device address is 284.
        /// </summary>
        public float wert_4_var
	    {
		    get {return _wert_4_var;}
		    set 
		    {
			    if (_wert_4_var != value)
			    {
                    if (Device != null && Device.commands != null) Device.commands.umsr_BlockSetBlockConfig((uint)(Id * 200 + 0x54), sizeof(float), BitConverter.GetBytes(value));
                    _wert_4_var = value;
				    OnPropertyChanged(new PropertyChangedEventArgs("wert_4_var"));
			    }
		    }
	    }

        /// <summary>
        /// Offset 0x58, the last of the five values; for Id 1 the device address is 288.
        /// </summary>
        public float wert_5_var
	    {
		    get {return _wert_5_var;}
		    set 
		    {
			    if (_wert_5_var != value)
			    {
                    if (Device != null && Device.commands != null) Device.commands.umsr_BlockSetBlockConfig((uint)(Id * 200 + 0x58), sizeof(float), BitConverter.GetBytes(value));
                    _wert_5_var = value;
				    OnPropertyChanged(new PropertyChangedEventArgs("wert_5_var"));
			    }
		    }
	    }

        /// <summary>
        /// Builds the connection arrays and counts. With the connections as defined, there is one
        /// numeric input (time, intDT) and one digital input (read). There are five numeric outputs
        /// and two digital outputs. The internal variable array is empty.
        /// </summary>
        public void InitConnektionLists()
        {
            List<umsrBlockConnection> inSocket = new List<umsrBlockConnection>();
            List<umsrBlockConnection> outSocket = new List<umsrBlockConnection>();
            List<umsrInternVarDesc> internVar = new List<umsrInternVarDesc>();
            inSocket.Add(Read_Connection);
            inSocket.Add(Time_Connection);
            outSocket.Add(Isread_OutConnection);
            outSocket.Add(NotIsread_Connection);
            outSocket.Add(Wert_1_OutConnection);
            outSocket.Add(Wert_2_OutConnection);
            outSocket.Add(Wert_3_OutConnection);
            outSocket.Add(Wert_4_OutConnection);
            outSocket.Add(Wert_5_OutConnection);
            // Anything that is not dig_type counts as numeric, so the intDT time input counts
            // toward NumericInConnectionCout.
            NumericOutConnectionCount = outSocket.Where(b => { return b.DataType != BlockConnectionDataTyp.dig_type; }).Count();
            NumericInConnectionCout = inSocket.Where(b => { return b.DataType != BlockConnectionDataTyp.dig_type; }).Count();
            DigitalOutConnectionCount = outSocket.Where(b => { return b.DataType == BlockConnectionDataTyp.dig_type; }).Count();
            DigitalInConnectionCount = inSocket.Where(b => { return b.DataType == BlockConnectionDataTyp.dig_type; }).Count();
            // The back-link lets each connection reach its owning block.
            foreach (var con in inSocket)
            {
                con.parentblock = this;
            }
            foreach (var con in outSocket)
            {
                con.parentblock = this;
            }
            InConnectionList = inSocket.ToArray();
            OutConnectionList = outSocket.ToArray();
            InternVariableList = internVar.ToArray();
        }

        /// <summary>
        /// Reads the connection values
        /// </summary>
        /// <param name="valsel"></param>
        /// <param name="val"></param>
        /// <returns></returns>
		public override bool GetInConValue(int valsel, ref bool val)
        {
            // Selector 1 yields true for any nonzero time_var; other selectors return false and
            // leave val untouched.
            switch (valsel)
            {
                case 0: val = (DigiStateIn & 0x1) != 0; break;
                case 1: val = time_var != 0; break;
                default: return false;
            }
            return true;
        }
		public override bool GetInConValue(int valsel, ref int val)
        {
            // Selector 0 turns bit 0 into 1 or 0, and selector 1 returns the raw time value.
            switch (valsel)
            {
                case 0: val = (DigiStateIn & 0x1) != 0 ? 1 : 0; break;
                case 1: val = time_var; break;
                default: return false;
            }
            return true;
        }
		public override bool GetInConValue(int valsel, ref float val)
        {
            // Converting time_var to float loses precision above 16777216; for example, 16777217
            // becomes 16777216.
            switch (valsel)
            {
                case 0: val = (DigiStateIn & 0x1) != 0 ? 1 : 0; break;
                case 1: val = time_var; break;
                default: return false;
            }
            return true;
        }

        /// <summary>
        /// Should not be used, required for Scripting only.
        /// </summary>
        /// <param name="valsel"></param>
        /// <returns></returns>
		public override double GetInConValue(int valsel)
        {
            // Unknown selectors return 0, which looks the same as a real zero value.
            switch (valsel)
            {
                case 0: return (DigiStateIn & 0x1) != 0 ? 1 : 0;
                case 1: return time_var;
                default: return 0;
            }
        }

        public override string GetOutLabel(int valsel)
        {
            // The selector numbers match the output InIndex values 0, 16 and 33 to 37.
            switch (valsel)
            {
                case 0: return "IsRead";
                case 16: return "!IsRead";
                case 33: return "Wert 1";
                case 34: return "Wert 2";
                case 35: return "Wert 3";
                case 36: return "Wert 4";
                case 37: return "Wert 5";
                default: return "";
            }
        }

        public override string GetInLabel(int valsel)
        {
            // The selector numbers match the input InIndex values 0 and 1.
            switch (valsel)
            {
                case 0: return "read";
                case 1: return "time";
                default: return "";
            }
        }

		public override void SetInConValue(int valsel, bool val)
        {
            // Selector 1 goes through the time_var setter, so it also writes to the device.
            // Unknown selectors are ignored without error.
            switch (valsel)
            {
                case 0:
                    {
                        // OR with 0x1 sets bit 0; AND with 0xfffe clears it and keeps bits 1 to
                        // 15.
                        if (val)
                            DigiStateIn |= 0x1;
                        else
                            DigiStateIn &= 0xfffe;
                        break;
                    }
                case 1: time_var = val ? 1 : 0; break;
            }
        }
		public override void SetInConValue(int valsel, int val)
        {
            // Any nonzero int sets the read bit; selector 1 stores the int unchanged through the
            // setter.
            switch (valsel)
            {
                case 0:
                    {
                        if (val != 0)
                            DigiStateIn |= 0x1;
                        else
                            DigiStateIn &= 0xfffe;
                        break;
                    }
                case 1: time_var = val; break;
            }
        }
		public override void SetInConValue(int valsel, float val)
        {
            // The float-to-int cast truncates toward zero: 2.9 becomes 2 and -2.9 becomes -2.
            switch (valsel)
            {
                case 0:
                    {
                        if (val != 0)
                            DigiStateIn |= 0x1;
                        else
                            DigiStateIn &= 0xfffe;
                        break;
                    }
                case 1: time_var = (int)val; break;
            }
        }

        /// <summary>
        /// Pushes the current input value for one selector to the device. Selector 0 sends
        /// DigiStateIn to DigiStateInAddrOffset, and selector 1 sends time_var to time_var_memaddr,
        /// both relative to Id * 200.
        /// </summary>
        public override void WriteInValaue(int valsel)
        {
            // Waits at most 1000 ms for DataUpdateLock; if the lock is not taken, it returns
            // without writing.
            if (!System.Threading.Monitor.TryEnter(DataUpdateLock, 1000)) return;
            try
            {
                Byte[] ba = null;
                int memaddr = 0;
                switch (valsel)
                {
                    case 0:
                        ba = BitConverter.GetBytes(DigiStateIn);
                        memaddr = DigiStateInAddrOffset;
                        break;
                    case 1:
                        ba = BitConverter.GetBytes(time_var);
                        memaddr = time_var_memaddr;
                        break;
                }
                // Unknown selectors leave ba null, so nothing is sent.
                if (ba != null) { Device.commands.umsr_BlockSetBlockConfig((uint)(Id * 200 + memaddr), (uint)ba.Length, ba); };
            }
            finally
            {
                // The return before try means the lock is released only after it was actually
                // taken.
                System.Threading.Monitor.Exit(DataUpdateLock);
            }
        }

		public override bool GetConValue(int valsel, ref bool val)
        {
            // Selector 16 is the inverse of selector 0. Float outputs count as true when nonzero,
            // so 0.001 gives true.
            switch (valsel)
            {
                case 0: val = (DigiStateOut & 0x1) != 0; break;
                case 16: val = (DigiStateOut & 0x1) == 0; break;
                case 33: val = wert_1_var != 0 ? true : false; break;
                case 34: val = wert_2_var != 0 ? true : false; break;
                case 35: val = wert_3_var != 0 ? true : false; break;
                case 36: val = wert_4_var != 0 ? true : false; break;
                case 37: val = wert_5_var != 0 ? true : false; break;
                default: return false;
            }
            return true;
        }
		public override bool GetConValue(int valsel, ref int val)
        {
            // Float outputs are truncated toward zero: 3.9 gives 3 and -1.5 gives -1.
            switch (valsel)
            {
                case 0: val = (DigiStateOut & 0x1) != 0 ? 1 : 0; break;
                case 16: val = (DigiStateOut & 0x1) != 0 ? 0 : 1; break;
                case 33: val = (int)wert_1_var; break;
                case 34: val = (int)wert_2_var; break;
                case 35: val = (int)wert_3_var; break;
                case 36: val = (int)wert_4_var; break;
                case 37: val = (int)wert_5_var; break;
                default: return false;
            }
            return true;
        }
		public override bool GetConValue(int valsel, ref float val)
        {
            // Floats are returned as stored; the two digital outputs become 1 or 0.
            switch (valsel)
            {
                case 0: val = (DigiStateOut & 0x1) != 0 ? 1 : 0; break;
                case 16: val = (DigiStateOut & 0x1) != 0 ? 0 : 1; break;
                case 33: val = wert_1_var; break;
                case 34: val = wert_2_var; break;
                case 35: val = wert_3_var; break;
                case 36: val = wert_4_var; break;
                case 37: val = wert_5_var; break;
                default: return false;
            }
            return true;
        }

        public override BlockConnectionDataTyp GetOutConnectionDataTyp(int valsel)
        {
            // Any selector outside 0, 16 and 33 to 37 reports No, for example 1.
            switch (valsel)
            {
                case 0: return BlockConnectionDataTyp.dig_type;
                case 16: return BlockConnectionDataTyp.dig_type;
                case 33: return BlockConnectionDataTyp.float_type;
                case 34: return BlockConnectionDataTyp.float_type;
                case 35: return BlockConnectionDataTyp.float_type;
                case 36: return BlockConnectionDataTyp.float_type;
                case 37: return BlockConnectionDataTyp.float_type;
                default: return BlockConnectionDataTyp.No;
            }
        }
        /// <summary>
        /// Select 1 is the int-based time input (intDT). Select 16 is reported as digital here even
        /// though it is an output number.
        /// </summary>
        public override BlockConnectionDataTyp GetInConnectionDataTyp(int valsel)
        {
            // Unknown selectors, such as 2, report No.
            switch (valsel)
            {
                case 0: return BlockConnectionDataTyp.dig_type;
                case 16: return BlockConnectionDataTyp.dig_type;
                case 1: return BlockConnectionDataTyp.intDT_type;
                default: return BlockConnectionDataTyp.No;
            }
        }
        /// <summary>
        /// Rounds wert_1_var to MetaInfo.Format decimals, 3 by default. For example, 1.23456f first
        /// widens to double as 1.2345600128..., then rounds to 1.235.
        /// </summary>
        public override string GetBlockValueText() { return Math.Round(wert_1_var, MetaInfo.Format).ToString(); }

	}

}
