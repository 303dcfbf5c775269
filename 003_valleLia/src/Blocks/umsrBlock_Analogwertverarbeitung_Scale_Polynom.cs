using System;
using System.Linq;
using System.Threading;
using System.ComponentModel;
using System.Collections.Generic;
using valleLia.umsrSystem;

namespace valleLia.Blocks
{
    /// <summary>
    /// Function block "Scale Polynom" of the Analogwertverarbeitung group. It holds five float
    /// variables (signal, a0, a1, out, a2) that mirror the block's memory in the device, plus four
    /// input connections and one output connection. The order of the float fields in the block data
    /// is signal, a0, a1, out, a2, and it is not the order of the connection indices.
    /// </summary>
    public class umsrBlock_Analogwertverarbeitung_Scale_Polynom : umsrBlock
    {
        /// <summary>
        /// die lokale Variable signal_var..
        /// </summary>
		private float _signal_var;
		/// <summary>
        /// die lokale Variable a0_var..
        /// </summary>
		private float _a0_var;
		/// <summary>
        /// die lokale Variable a1_var..
        /// </summary>
		private float _a1_var;
		/// <summary>
        /// die lokale Variable out_var..
        /// </summary>
		private float _out_var;
		/// <summary>
        /// die lokale Variable a2_var..
        /// </summary>
		private float _a2_var;


		/// <summary>
        /// die Connectoion Signal_Connection ..
        /// </summary>
		public umsrBlockConnection Signal_Connection { get; set; } = new umsrBlockConnection(){ DataType = BlockConnectionDataTyp.float_type, DefaultValue = "0", Desc = "Eingangssignal", BindingVar = "signal_var", BindingConnectionVar = "Signal_Connection", InIndex = 0, IsIn = true, Label = "signal"};
        /// <summary>
        /// die Connectoion A0_Connection ..
        /// </summary>
		public umsrBlockConnection A0_Connection { get; set; } = new umsrBlockConnection(){ DataType = BlockConnectionDataTyp.float_type, DefaultValue = "0", Desc = "Offset", BindingVar = "a0_var", BindingConnectionVar = "A0_Connection", InIndex = 1, IsIn = true, Label = "a0"};
        /// <summary>
        /// die Connectoion A1_Connection ..
        /// </summary>
		public umsrBlockConnection A1_Connection { get; set; } = new umsrBlockConnection(){ DataType = BlockConnectionDataTyp.float_type, DefaultValue = "0", Desc = "Verstärkung", BindingVar = "a1_var", BindingConnectionVar = "A1_Connection", InIndex = 2, IsIn = true, Label = "a1"};
        /// <summary>
        /// die Connectoion A2_Connection ..
        /// </summary>
		public umsrBlockConnection A2_Connection { get; set; } = new umsrBlockConnection(){ DataType = BlockConnectionDataTyp.float_type, DefaultValue = "0", Desc = "quadratischer Anteil ", BindingVar = "a2_var", BindingConnectionVar = "A2_Connection", InIndex = 3, IsIn = true, Label = "a2"};
        /// <summary>
        /// die Connectoion Out_OutConnection ..
        /// </summary>
		public umsrBlockConnection Out_OutConnection { get; set; } = new umsrBlockConnection(){ DataType = BlockConnectionDataTyp.float_type, DefaultValue = "0", BindingConnectionVar = "Out_OutConnection", Desc = "Ausgangssignal", BindingVar = "out_var", InIndex = 35, IsIn = false, Label = "out"};

        /// <summary>
        /// Variablenadr signal_var im UMSR-Memory
        /// </summary>
		public int signal_var_memaddr = 68; //Adr=68
		/// <summary>
        /// Variablenadr a0_var im UMSR-Memory
        /// </summary>
		public int a0_var_memaddr = 72; //Adr=72
		/// <summary>
        /// Variablenadr a1_var im UMSR-Memory
        /// </summary>
		public int a1_var_memaddr = 76; //Adr=76
		/// <summary>
        /// Variablenadr out_var im UMSR-Memory
        /// </summary>
		public int out_var_memaddr = 80; //Adr=80
		/// <summary>
        /// Variablenadr a2_var im UMSR-Memory
        /// </summary>
		public int a2_var_memaddr = 84; //Adr=84

        /// <summary>
        /// Erzeugt einen neuen unitialisierten Block. Das Blockobjekt muss zunächst mit BlockInit() mit Daten gefüllt werden
        /// </summary>
        /// <param name="dev">zugehöriges Device</param>
        public umsrBlock_Analogwertverarbeitung_Scale_Polynom(umsrDevice dev)
            : base(dev)
        {
            // SetDefaults builds the connection lists and sets their parent block, so the block is
            // usable before any data is loaded.
            SetDefaults();
        }
        /// <summary>
        /// Erzeugt einen neuen Block wit der ID id und mit dem Code ExtCode ID = 0: Funktion nicht vorhanden ID = 1: Spezialfunktion (Sie sind ein Cleverer :-))
        /// </summary>
        /// <param name="dev">zugehöriges Device</param>
        /// <param name="id">ID des Blöcks</param>
        /// <param name="ExtCode">Spezialcode für besondere Funktionen</param>
		public umsrBlock_Analogwertverarbeitung_Scale_Polynom(umsrDevice dev, byte id, int ExtCode = 0)
            : base(dev)
        {
			// Id is set before SetDefaults, because the property setters and WriteInValaue derive
			// device addresses from it.
			Id = id;
			SetDefaults();
            // ExtCode is assigned after SetDefaults. SetDefaults already ran InitByExtCode with
            // the previous code, so it is called again to apply the new one.
            MetaInfo.ExtCode = ExtCode;
            InitByExtCode();
        }

        /// <summary>
        /// erzeugt ein initialisiertes Blockobjekt aus einem Byte-Array. Das Byte-Array bitet die Daten des Blocks im umsrSBUS - Protokoll.
        /// </summary>
        /// <param name="dev">zugehöriges Device</param>
        /// <param name="id">id des Blocks id</param>
        /// <param name="ba">Daten</param>
        public umsrBlock_Analogwertverarbeitung_Scale_Polynom(umsrDevice dev, byte id, Byte[] ba)
            : base(dev)
        {
            Id = id;
			// SetDefaults must come before BlockInit, because the data is read into the connection
			// objects it creates.
			SetDefaults();
			BlockInit(id, ba);
			InitByExtCode();
        }

        /// <summary>
        /// Setze alle blocktypischen Paramter
        /// </summary>
        public void SetDefaults()
        {
            // DataLength is the live data from record offset 60: 8 state bytes and the five
            // floats (bytes 60..87). The connection bytes follow it.
            DataLength = 28;
            BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_ANALOGWERTVERARBEITUNG;
            BlockName = "Analogwertverarbeitung";
            BlockLabel = "av";
            BlockDesc = "Funktionsgruppe zur Verarbeitung analoger Signale";
            FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ANALOGWERTVERARBEITUNG_SCALE_POLYNOM;
			Name = "Scale Polynom";
			Desc = "Das Eingangsignal wird mit einem Polynom 2. Grades scaliert, d.h. es wird verstärkt, ein Offset zugegeben und eine Krümmung berücksichtigt.";
			Label = "sp";
			SymbolFile = "block_image2/an_scalepoly.png";
            ValueVataTyp = 31;
            // Also serves as the number of decimals in GetBlockValueText, so it must stay in the
            // range Math.Round accepts (0 to 15).
            MetaInfo.Format = 3;
            MetaInfo.Name = "poly Scale";
            MetaInfo.PosX = 0;
            MetaInfo.PosY = 0;
            MetaInfo.ImgAlt = 0;
            MetaInfo.SizeY = 100;
            MetaInfo.Category = "";
            MetaInfo.Unit = "";
            MetaInfo.Setting = 65535;
            Param = 0;
            // It must run after the connection properties are initialised, because it stores these
            // same instances in the arrays. Replacing a connection property later does not update
            // the arrays.
            InitConnektionLists();
            InitByExtCode();
        }
        /// <summary>
        /// Initialisiere den Block mit den Daten ba[]
        /// </summary>
        /// <param name="id">ID des Blocks</param>
        /// <param name="ba">Daten</param>
        /// <param name="pos">position im Byte-Array, ab der die Datenbytes gelesen werden  sollen</param>
		public override void InitBlockDetails(byte id, Byte[] ba, ref int pos)
        {
			// Block data layout, in this order: five 4-byte floats (signal, a0, a1, out, a2) and
			// then four pairs of BlockId/ValSel bytes for the inputs. That is 5*4 + 4*2 = 28
			// bytes. Any change here must be mirrored in GetBlockDetails and in DataLength.
			_signal_var = BitConverter.ToSingle(ba, pos); pos += 4;
			_a0_var = BitConverter.ToSingle(ba, pos); pos += 4;
			_a1_var = BitConverter.ToSingle(ba, pos); pos += 4;
			_out_var = BitConverter.ToSingle(ba, pos); pos += 4;
			_a2_var = BitConverter.ToSingle(ba, pos); pos += 4;

			// The output connection has no BlockId/ValSel pair in the data, so only the four
			// inputs are read. pos ends 28 bytes past its start value.
			Signal_Connection.BlockId = ba[pos]; pos += 1;
            Signal_Connection.ValSel = ba[pos]; pos += 1;
            A0_Connection.BlockId = ba[pos]; pos += 1;
            A0_Connection.ValSel = ba[pos]; pos += 1;
            A1_Connection.BlockId = ba[pos]; pos += 1;
            A1_Connection.ValSel = ba[pos]; pos += 1;
            A2_Connection.BlockId = ba[pos]; pos += 1;
            A2_Connection.ValSel = ba[pos]; pos += 1;
        }	
		/// <summary>
		/// Aktualisiere alle Blockdaten
		/// </summary>
		/// <param name="ba">Daten</param>
		/// <param name="pos">position im Byte-Array, ab der die Datenbytes gelesen werden  sollen</param>
		public override void BlockDataDetailsUpdate(Byte[] ba, ref int pos)
        {
			float val_r4;
			// Only the 20 float bytes are read here. The connection bytes are not part of an
			// update, so pos advances by 20, not 28.
			val_r4 = BitConverter.ToSingle(ba, pos); pos += 4;
			// A notification fires only when a value differs. A NaN from the device compares
			// unequal to itself, so it raises PropertyChanged on every update.
			if (_signal_var != val_r4)
            {
				_signal_var = val_r4;
                OnPropertyChanged(new PropertyChangedEventArgs("signal_var"));
            }
			val_r4 = BitConverter.ToSingle(ba, pos); pos += 4;
			if (_a0_var != val_r4)
            {
				_a0_var = val_r4;
                OnPropertyChanged(new PropertyChangedEventArgs("a0_var"));
            }
			val_r4 = BitConverter.ToSingle(ba, pos); pos += 4;
			if (_a1_var != val_r4)
            {
				_a1_var = val_r4;
                OnPropertyChanged(new PropertyChangedEventArgs("a1_var"));
            }
			val_r4 = BitConverter.ToSingle(ba, pos); pos += 4;
			if (_out_var != val_r4)
            {
				_out_var = val_r4;
                OnPropertyChanged(new PropertyChangedEventArgs("out_var"));
            }
			val_r4 = BitConverter.ToSingle(ba, pos); pos += 4;
			if (_a2_var != val_r4)
            {
				_a2_var = val_r4;
                OnPropertyChanged(new PropertyChangedEventArgs("a2_var"));
            }
        }	
        
        /// <summary>
        /// schreibe die Blocksd-Parametere in ein Byte-Array im Blockübertragungsformat,  siehe umsrSBUS-Protokoll
        /// </summary>
        /// <param name="id">ID des Blocks</param>
        /// <param name="ba">Byte-Array</param>
        /// <param name="pos">Position im Byte-Array, ab der Daten geschrieben werden</param>
		public override void GetBlockDetails(Byte id, Byte[] ba, ref int pos)
        {
			// The order and widths must stay exactly as in InitBlockDetails so that a block
			// written here reads back unchanged. The properties are used here, but they only
			// return the backing fields.
			Byte[] byte_array = BitConverter.GetBytes(signal_var);
			Buffer.BlockCopy(byte_array, 0, ba, pos, byte_array.Length); pos += 4;
			byte_array = BitConverter.GetBytes(a0_var);
			Buffer.BlockCopy(byte_array, 0, ba, pos, byte_array.Length); pos += 4;
			byte_array = BitConverter.GetBytes(a1_var);
			Buffer.BlockCopy(byte_array, 0, ba, pos, byte_array.Length); pos += 4;
			byte_array = BitConverter.GetBytes(out_var);
			Buffer.BlockCopy(byte_array, 0, ba, pos, byte_array.Length); pos += 4;
			byte_array = BitConverter.GetBytes(a2_var);
			Buffer.BlockCopy(byte_array, 0, ba, pos, byte_array.Length); pos += 4;

			// The same eight connection bytes in the same order as read in InitBlockDetails. ba
			// must have room for 28 bytes from pos.
			ba[pos] = Signal_Connection.BlockId; pos += 1;
            ba[pos] = Signal_Connection.ValSel; pos += 1;
            ba[pos] = A0_Connection.BlockId; pos += 1;
            ba[pos] = A0_Connection.ValSel; pos += 1;
            ba[pos] = A1_Connection.BlockId; pos += 1;
            ba[pos] = A1_Connection.ValSel; pos += 1;
            ba[pos] = A2_Connection.BlockId; pos += 1;
            ba[pos] = A2_Connection.ValSel; pos += 1;
        }


		/// <summary>
		/// Setze den Wert von signal_var
        /// das ursprüngliche OnPropertyChanged kann derzeit in den XAML-Masken nicht abgefangen werden 
        /// und es werden zum Teil 2 OnpropertyChanged ausgelöst.
        /// Nun ist es möglich direkt gegen die Datenvariable in umsrTextBox zu binden.
        /// </summary>
		public float signal_var
        {
			get 
            { 
                return _signal_var; 
            }
			set
			{ 
                // An unchanged value sends nothing to the device and raises no event. This also
                // stops a loop when a binding writes back the value it just received.
                if (_signal_var == value) return;
				// Device address = Id * 200 + the variable offset. For example, Id 3 gives 3*200 +
				// 68 = 668. The offset here is a literal equal to signal_var_memaddr, so changing
				// that field does not affect this setter. Without a device or a command channel,
				// only the local value changes.
				if ((Device != null) && (Device.commands != null) )Device.commands.umsr_BlockSetBlockConfig((uint)(Id * 200 + 68), (uint)4, BitConverter.GetBytes((float)value));	
				// The local value is updated after the device write is issued, and it is updated
				// even when there is no device.
				_signal_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("signal_var"));
			}
        }
		/// <summary>
		/// Setze den Wert von a0_var
        /// das ursprüngliche OnPropertyChanged kann derzeit in den XAML-Masken nicht abgefangen werden 
        /// und es werden zum Teil 2 OnpropertyChanged ausgelöst.
        /// Nun ist es möglich direkt gegen die Datenvariable in umsrTextBox zu binden.
        /// </summary>
		public float a0_var
        {
			get 
            { 
                return _a0_var; 
            }
			set
			{ 
                if (_a0_var == value) return;
				// Offset 72, the same as a0_var_memaddr. For example, Id 3 gives 672.
				if ((Device != null) && (Device.commands != null) )Device.commands.umsr_BlockSetBlockConfig((uint)(Id * 200 + 72), (uint)4, BitConverter.GetBytes((float)value));	
				_a0_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("a0_var"));
			}
        }
		/// <summary>
		/// Setze den Wert von a1_var
        /// das ursprüngliche OnPropertyChanged kann derzeit in den XAML-Masken nicht abgefangen werden 
        /// und es werden zum Teil 2 OnpropertyChanged ausgelöst.
        /// Nun ist es möglich direkt gegen die Datenvariable in umsrTextBox zu binden.
        /// </summary>
		public float a1_var
        {
			get 
            { 
                return _a1_var; 
            }
			set
			{ 
                if (_a1_var == value) return;
				// Offset 76, the same as a1_var_memaddr.
				if ((Device != null) && (Device.commands != null) )Device.commands.umsr_BlockSetBlockConfig((uint)(Id * 200 + 76), (uint)4, BitConverter.GetBytes((float)value));	
				_a1_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("a1_var"));
			}
        }
		/// <summary>
		/// Setze den Wert von out_var
        /// das ursprüngliche OnPropertyChanged kann derzeit in den XAML-Masken nicht abgefangen werden 
        /// und es werden zum Teil 2 OnpropertyChanged ausgelöst.
        /// Nun ist es möglich direkt gegen die Datenvariable in umsrTextBox zu binden.
        /// </summary>
		public float out_var
        {
			get 
            { 
                return _out_var; 
            }
			set
			{ 
                if (_out_var == value) return;
				// Offset 80, the same as out_var_memaddr. Writing out_var from the host sends the
				// value to the device like any input.
				if ((Device != null) && (Device.commands != null) )Device.commands.umsr_BlockSetBlockConfig((uint)(Id * 200 + 80), (uint)4, BitConverter.GetBytes((float)value));	
				_out_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("out_var"));
			}
        }
		/// <summary>
		/// Setze den Wert von a2_var
        /// das ursprüngliche OnPropertyChanged kann derzeit in den XAML-Masken nicht abgefangen werden 
        /// und es werden zum Teil 2 OnpropertyChanged ausgelöst.
        /// Nun ist es möglich direkt gegen die Datenvariable in umsrTextBox zu binden.
        /// </summary>
		public float a2_var
        {
			get 
            { 
                return _a2_var; 
            }
			set
			{ 
                if (_a2_var == value) return;
				// Offset 84, the same as a2_var_memaddr. a2 sits after out in memory, even though
				// its connection index is 3.
				if ((Device != null) && (Device.commands != null) )Device.commands.umsr_BlockSetBlockConfig((uint)(Id * 200 + 84), (uint)4, BitConverter.GetBytes((float)value));	
				_a2_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("a2_var"));
			}
        }

        /// <summary>
        /// baut die Listen der IN- und OUT-Connectoren auf und zählt die numerischen und digitalen Connectoren
        /// </summary>
        public void InitConnektionLists()
        {
            List<umsrBlockConnection> Inlist = new List<umsrBlockConnection>();
            List<umsrBlockConnection> Outlist = new List<umsrBlockConnection>();
            List<umsrInternVarDesc> InternVarlist = new List<umsrInternVarDesc>();
			Inlist.Add(Signal_Connection);
			Inlist.Add(A0_Connection);
			Inlist.Add(A1_Connection);
			Inlist.Add(A2_Connection);
			Outlist.Add(Out_OutConnection);

			// The counts depend only on DataType. Here every connector is float_type, so there are
			// 1 numeric output, 4 numeric inputs and 0 digital connectors.
			NumericOutConnectionCount = Outlist.Where(b => b.DataType != BlockConnectionDataTyp.dig_type).Count();
			NumericInConnectionCout = Inlist.Where(b => b.DataType != BlockConnectionDataTyp.dig_type).Count();
			DigitalOutConnectionCount = Outlist.Where(b => b.DataType == BlockConnectionDataTyp.dig_type).Count();
			DigitalInConnectionCount = Inlist.Where(b => b.DataType == BlockConnectionDataTyp.dig_type).Count();
			foreach (umsrBlockConnection ic in Inlist)
			{
				// Each connection is linked back to this block.
				ic.parentblock = this;
			}
			foreach (umsrBlockConnection oc in Outlist)
			{
				oc.parentblock = this;
			}
            InConnectionList = Inlist.ToArray();
            OutConnectionList = Outlist.ToArray();
            // The block has no internal variables, so this array is empty, not null.
            InternVariableList = InternVarlist.ToArray();
        }

        /// <summary>
        /// Wert im In-Connector mit der Kennung valsel lesen
        /// wird vom Paramterdialog für Logging-Ausgabe aus In-Connectoren verwendet
        /// </summary>
        /// <param name="valsel">ValSel des IN-COnnectors</param>
        /// <param name="val">Digitalwert Ergebniswert</param>
        /// <returns> Wert false wenn nicht erfolgreich, dann outhalt von val unverändert</returns>
		public override bool GetInConValue(int valsel, ref bool val)
        {
			// Cases 0 to 3 follow the InIndex of the four input connections. An unknown valsel
			// returns false and leaves val unchanged.
			switch (valsel)
			{
//			Signal_Connection.valsel
				case 0:
					// Any non-zero value gives true, including NaN.
					val = (signal_var != 0);
					return true;
//			A0_Connection.valsel
				case 1:
					val = (a0_var != 0);
					return true;
//			A1_Connection.valsel
				case 2:
					val = (a1_var != 0);
					return true;
//			A2_Connection.valsel
				case 3:
					val = (a2_var != 0);
					return true;
				default:
					break;
			}
            return false;
        }	
		/// <summary>
        /// Wert im In-Connector mit der Kennung valsel lesen
        /// wird vom Paramterdialog für Logging-Ausgabe aus In-Connectoren verwendet
        /// </summary>
        /// <param name="valsel">ValSel des IN-COnnectors</param>
        /// <param name="val">Integer Ergebniswert</param>
        /// <returns> Wert false wenn nicht erfolgreich, dann outhalt von val unverändert</returns>
		public override bool GetInConValue(int valsel, ref int val)
        {
			switch (valsel)
			{
//			Signal_Connection.valsel
				case 0:
					// The cast truncates toward zero: 2.7 gives 2 and -2.7 gives -2.
					val = (int)signal_var;
					return true;
//			A0_Connection.valsel
				case 1:
					val = (int)a0_var;
					return true;
//			A1_Connection.valsel
				case 2:
					val = (int)a1_var;
					return true;
//			A2_Connection.valsel
				case 3:
					val = (int)a2_var;
					return true;
				default:
					break;
			}
            return false;
        }	
		/// <summary>
        /// Wert im In-Connector mit der Kennung valsel lesen
        /// wird vom Paramterdialog für Logging-Ausgabe aus In-Connectoren verwendet
        /// </summary>
        /// <param name="valsel">ValSel des IN-COnnectors</param>
        /// <param name="val">Float Ergebniswert</param>
        /// <returns> Wert false wenn nicht erfolgreich, dann outhalt von val unverändert</returns>
		public override bool GetInConValue(int valsel, ref float val)
        {
			switch (valsel)
			{
//			Signal_Connection.valsel
				case 0:
					val = (float)signal_var;
					return true;
//			A0_Connection.valsel
				case 1:
					val = (float)a0_var;
					return true;
//			A1_Connection.valsel
				case 2:
					val = (float)a1_var;
					return true;
//			A2_Connection.valsel
				case 3:
					val = (float)a2_var;
					return true;
				default:
					break;
			}
            return false;
        }
		/// <summary>
		/// Wert im In-Connector mit der Kennung valsel lesen überladene Variante, 
		/// die für einen Parameter einen beliebigen Parameterkonverrter implementiert
		/// wird vom Paramterdialog für Logging-Ausgabe aus In-Connectoren verwendet
		/// geht der Connector nicht, dann wird 0 zurückgegeben
		/// </summary>
		/// <param name="valsel">valsel</param>
        /// <returns>Connectorausgabewert</returns>
		public override double GetInConValue(int valsel)
        {
			// An unknown valsel returns 0, which cannot be told apart from a real zero.
			switch (valsel)
			{
//			Signal_Connection.valsel
				case 0:
					return (double)signal_var;
//			A0_Connection.valsel
				case 1:
					return (double)a0_var;
//			A1_Connection.valsel
				case 2:
					return (double)a1_var;
//			A2_Connection.valsel
				case 3:
					return (double)a2_var;
				default:
					break;
			}
            return 0;
		}

        /// <summary>
        /// gibt das Label zum OUT-Connector zurück
        /// </summary>
        /// <param name="valsel">valsel des Out-Connectors</param>
        /// <returns>Label</returns>
        public override string GetOutLabel(int valsel)
        {
			// 35 is the InIndex of Out_OutConnection. Every other value returns an empty string.
			switch (valsel)
			{
//			Out_OutConnection.valsel
				case 35:
					return "out";
				default:
					break;
			}
            return "";
        }	
		/// <summary>
        /// gibt das Label zum IN-Connector zurück
        /// </summary>
        /// <param name="valsel">valsel des In-Connectors</param>
        /// <returns>Label</returns>
        public override string GetInLabel(int valsel)
        {
			switch (valsel)
			{
//			Signal_Connection.valsel
				case 0:
					return "signal";
//			A0_Connection.valsel
				case 1:
					return "a0";
//			A1_Connection.valsel
				case 2:
					return "a1";
//			A2_Connection.valsel
				case 3:
					return "a2";
				default:
					break;
			}
            return "";
        }	
		/// <summary>
		/// setzt einem lokalen Wert mit der valsel des IN_connectors auf Val
		/// so kann der plattformspezifische UI-Teil den Wert ändern
		/// </summary>
		/// <param name="valsel">valsel des IN_Connectors </param>
        /// <param name="val">neuer Wert</param>
        public override void SetInConValue(int valsel, bool val)
        {
			switch (valsel)
			{
//			Signal_Connection.valsel
				case 0:
					// true becomes 1 and false becomes 0. The change goes through the property
					// setter, so it is also sent to the device.
					signal_var = val ? (float)1 : (float)0;
					break;
//			A0_Connection.valsel
				case 1:
					a0_var = val ? (float)1 : (float)0;
					break;
//			A1_Connection.valsel
				case 2:
					a1_var = val ? (float)1 : (float)0;
					break;
//			A2_Connection.valsel
				case 3:
					a2_var = val ? (float)1 : (float)0;
					break;
				default:
					break;
			}
        }	
		/// <summary>
		/// setzt einem lokalen Wert mit der valsel des IN_connectors auf Val
		/// so kann der plattformspezifische UI-Teil den Wert ändern
		/// </summary>
		/// <param name="valsel">valsel des IN_Connectors </param>
        /// <param name="val">neuer Wert</param>
        public override void SetInConValue(int valsel, int val)
        {
			switch (valsel)
			{
//			Signal_Connection.valsel
				case 0:
					// Large ints lose precision as float. For example, 16777217 becomes 16777216.
					signal_var = (float)val;
					break;
//			A0_Connection.valsel
				case 1:
					a0_var = (float)val;
					break;
//			A1_Connection.valsel
				case 2:
					a1_var = (float)val;
					break;
//			A2_Connection.valsel
				case 3:
					a2_var = (float)val;
					break;
				default:
					break;
			}
        }	
		/// <summary>
		/// setzt einem lokalen Wert mit der valsel des IN_connectors auf Val
		/// so kann der plattformspezifische UI-Teil den Wert ändern
		/// </summary>
		/// <param name="valsel">valsel des IN_Connectors </param>
        /// <param name="val">neuer Wert</param>
        public override void SetInConValue(int valsel, float val)
        {
			switch (valsel)
			{
//			Signal_Connection.valsel
				case 0:
					signal_var = (float)val;
					break;
//			A0_Connection.valsel
				case 1:
					a0_var = (float)val;
					break;
//			A1_Connection.valsel
				case 2:
					a1_var = (float)val;
					break;
//			A2_Connection.valsel
				case 3:
					a2_var = (float)val;
					break;
				default:
					break;
			}
        }
		/// <summary>
		/// der Wert des IN-Connectors mit der valsel wird ins Device-Memory geschrieben
		/// </summary>
		/// <param name="valsel">valsel des IN_Connectors </param>
		public override void WriteInValaue(int valsel)
        {
			// Waits at most 1000 ms for the data lock. On timeout it returns without writing and
			// without any signal to the caller.
			if (!Monitor.TryEnter(DataUpdateLock, 1000)) return;
			try
			{
				Byte[] ba = null;
				int addr = 0;
				// Only valsel 0 to 3 map to a variable. Any other value leaves ba null, so nothing
				// is sent.
				switch (valsel)
				{
//			Signal_Connection.valsel
					case 0:
						ba = BitConverter.GetBytes((float)signal_var);
						addr = signal_var_memaddr;
						break;
//			A0_Connection.valsel
					case 1:
						ba = BitConverter.GetBytes((float)a0_var);
						addr = a0_var_memaddr;
						break;
//			A1_Connection.valsel
					case 2:
						ba = BitConverter.GetBytes((float)a1_var);
						addr = a1_var_memaddr;
						break;
//			A2_Connection.valsel
					case 3:
						ba = BitConverter.GetBytes((float)a2_var);
						addr = a2_var_memaddr;
						break;
				}
				// This uses the public *_memaddr fields, so changing them moves the target address
				// for this method only. For example, Id 2 with valsel 1 gives 400 + 72 = 472.
				// Device.commands is not null-checked here, unlike in the property setters.
				if (ba != null) Device.commands.umsr_BlockSetBlockConfig((uint)(Id * 200 + addr), (uint)ba.Length, ba);
			}
			finally
			{
				Monitor.Exit(DataUpdateLock);
			}
        }
		/// <summary>
        /// gibt den Wert des OUT-Connectors im Format bool zurück
        /// Aufruf im uc_logging-Dialog für Signalverlauf
        /// </summary>
        /// <param name="valsel">valsel des OUT_Connectors </param>
        /// <param name="val">Wert</param>
        /// <returns>true wenn erfolgreich; sonst fasl, val bleibt unverändert</returns>
        public override bool GetConValue(int valsel, ref bool val)
        {
			// Only valsel 35 (out) is answered.
			switch (valsel)
			{
//			Out_OutConnection.valsel
				case 35:
					val = (out_var != 0);
					return true;
				default:
					return false;
			}
        }
		/// <summary>
        /// gibt den Wert des OUT-Connectors im Format int zurück
        /// Aufruf im uc_logging-Dialog für Signalverlauf
        /// </summary>
        /// <param name="valsel">valsel des OUT_Connectors </param>
        /// <param name="val">Wert</param>
        /// <returns>true wenn erfolgreich; sonst fasl, val bleibt unverändert</returns>
        public override bool GetConValue(int valsel, ref int val)
        {
			switch (valsel)
			{
//			Out_OutConnection.valsel
				case 35:
					// Truncates toward zero, as in GetInConValue.
					val = (int)out_var;
					return true;
				default:
					return false;
			}
        }	
		/// <summary>
        /// gibt den Wert des OUT-Connectors im Format float zurück
        /// Aufruf im uc_logging-Dialog für Signalverlauf
        /// </summary>
        /// <param name="valsel">valsel des OUT_Connectors </param>
        /// <param name="val">Wert</param>
        /// <returns>true wenn erfolgreich; sonst fasl, val bleibt unverändert</returns>
        public override bool GetConValue(int valsel, ref float val)
        {
			switch (valsel)
			{
//			Out_OutConnection.valsel
				case 35:
					val = (float)out_var;
					return true;
				default:
					return false;
			}
        }

        /// <summary>
        /// gibt den Typ des OUT-Connectors im anhand der valsel zurück
        /// Aufruf im uc_logging-Dialog für Signalverlauf
        /// </summary>
        /// <param name="valsel">valsel des OUT_Connectors </param>
        /// <returns>Typ des Connectors</returns>
        public override BlockConnectionDataTyp GetOutConnectionDataTyp(int valsel)
        {
			switch (valsel)
			{
//			Out_OutConnection.valsel
				case 35:
					return BlockConnectionDataTyp.float_type;
				default:
					break;
			}
            return BlockConnectionDataTyp.No;
        }
		/// <summary>
        /// gibt den Typ des IN-Connectors im anhand der valsel zurück
        /// Aufruf im uc_logging-Dialog für Signalverlauf
        /// </summary>
        /// <param name="valsel">valsel des IN_Connectors </param>
        /// <returns>Typ des Connectors</returns>
        public override BlockConnectionDataTyp GetInConnectionDataTyp(int valsel)
        {
			// Cases 0 to 3 are the four float inputs. Every other valsel gives No.
			switch (valsel)
			{
				case 0:
				case 1:
				case 2:
				case 3:
					return BlockConnectionDataTyp.float_type;
				default:
					break;
			}
            return BlockConnectionDataTyp.No;
        }	
		/// <summary>
		/// gibt einen kompletten String für die Anzeige des Block-Gesamtwerts zurück
        /// überschriebt vom der Parent-Klasse für Blöcke, die nicht pme Wert sondern mit Standard-Beschriftung
        /// anzeigen sollen.
		/// </summary>
        public override string GetBlockValueText()
        {
            // Rounds to MetaInfo.Format decimals. With Format 3, 1.23456 is shown as 1.235.
            return Math.Round(out_var, MetaInfo.Format).ToString();
        }	
    }
}
