namespace valleLia.Blocks
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Text;
    using System.Runtime.InteropServices;
    using System.ComponentModel;
    using System.Windows;
    using valleLia;
    using System.Threading;


    /// <summary>
    /// Logggen / Kommunikation 
    /// Funktionsgruppe zur Datenaufzeichnung, Kommunikation /
    /// Anbindung von Schnittstellen und Datenanbindungen
    /// </summary>
    public class umsrBlock_Logggen_Und_Kommunikation__SD_Logger : umsrBlock
    {
        static class ValTypeSize { public const int SizeInt32 = 4, SizeSingle = 4; }
        /// <summary>
        /// Konstruktor.
        /// </summary>
        public umsrBlock_Logggen_Und_Kommunikation__SD_Logger(umsrSystem.umsrDevice dev) : base(dev)
        {
            // SetDefaults fills names, data length and the connection lists that the other
            // constructors rely on.
            SetDefaults();
        }

        /// <summary>
        /// Konstruktor, welcher für die Erstellung des umsrBlockDummy-Funktionsbaustein genutzt werden kann(um beim einlesen der Konfiguration 
        /// der Geräte eine Fehltermeldung zu verhindern). 
        /// </summary>
        public umsrBlock_Logggen_Und_Kommunikation__SD_Logger(umsrSystem.umsrDevice dev, byte id, int ExtCode = 0) : base(dev)
        {
            // Id is set before the defaults, because the setters build device addresses from it.
            this.Id = id;

            this.SetDefaults();

            // ExtCode is assigned after SetDefaults, so InitByExtCode must run again to apply it.
            this.MetaInfo.ExtCode = ExtCode;

            this.InitByExtCode();
        }

        /// <summary>
        /// Konstruktor, welcher für die Erstellung des Funktionsbausteins genutzt werden kann im Normalfall..
        /// </summary>
        public umsrBlock_Logggen_Und_Kommunikation__SD_Logger(umsrSystem.umsrDevice dev, byte id, byte[] ba) : base(dev)
        {
            this.Id = id;

            // The defaults are set first so that BlockInit overwrites them with the received frame
            // data, not the other way round.
            this.SetDefaults();

            // Daten empfangen / einlesen
            this.BlockInit(id, ba);

            // This runs again after the frame has been read, so the coding matches the loaded
            // data.
            this.InitByExtCode();
        }

        /// <summary>
        /// Funktion zum setzen aller Namen, Labels, Info, Datenlänge, BlockCode, FunctionCode, Image Symbolic..
        /// </summary>
        public void SetDefaults()
        {
			// Blockdetails der dazugehörenden umsr-Hardware beschreiben
            this.DataLength = 32; // Konfigurationsdatenbytes für das umsrBlock_Logggen_Und_Kommunikation__SD_Logger angeben.
			this.BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_LOGGGEN_UND_KOMMUNIKATION_; // Hardware-Block Code
			this.BlockName = "Loggen / Kommunikation "; // Hardware-Block Funktionsgruppe
			this.BlockLabel = "dat"; // Hardware-Block Funktionsgruppe Abkürzung
			this.BlockDesc = "Funktionsgruppe zur Datenaufzeichnung, Kommunikation / Anbindung von Schnittstellen und Datenanbindungen"; // Hardware-Block Funktionsgruppe Beschreibung 
			this.FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_LOGGGEN_UND_KOMMUNIKATION__SD_LOGGER; // Klassen /Funktions-Code
			this.Name = "SD Logger"; // Name des Funktionsbausteines
			this.Desc = "Daten werden in einer Datei auf der SD-Karte gespeichert.\nNur verbundene Eingänge werden gespeichert.  \n(In dieser Version nicht vorhanden!)"; // Beschreibung des Bausteins
			this.Label = "sdLog"; // Abkürzung des Funktionsbausteins

			this.SymbolFile = "block_image2/il_sd.png"; // Bilddatei im Ressourcen-Ordner welche vor dem Baustein angezeigt werden soll
			this.ValueVataTyp = 0x3E; // Vorlage/Muster für den Datentyp des ersten Ausgangs
			// The meta format and sizes are fixed defaults. The loaded configuration may replace
			// them.
			this.MetaInfo.Format = 3;
			this.MetaInfo.Name = "";
			this.MetaInfo.PosX = 0;
			this.MetaInfo.PosY = 0;
			this.MetaInfo.ImgAlt = 0;
			this.MetaInfo.SizeY = 100;
			this.MetaInfo.Category = "";
			this.MetaInfo.Unit = "";
			// Setting starts with all bits set.
			this.MetaInfo.Setting = 0xFFFF;

			this.Param = 0; // Parameterwert Initialisieren
			// The digital input word starts at 0, so save reads false until it is set.
			this.DigiStateIn = 0; // Marker ob die Eingänge des Funktionsbausteins Digitale- oder Analoge Datenanbindungen sind	

			// Listen initialisieren
			this.InitConnektionLists();


			// This is called here as well as in the constructors, so it must tolerate being called
			// more than once.
			this.InitByExtCode(); // setze Codierung falls vorhanden..
        }

        /// <summary>
        /// The backing fields are filled directly by frame reads, bypassing the setters so that no
        /// device write is triggered while loading.
        /// </summary>
        private int _time_var;
        private float _in1_var;
        private float _in2_var;
        private float _in3_var;
        private float _in4_var;
        private float _in5_var;

        /// <summary>
        /// Mit dem Unterblock werden die Block-Detail-Konfigurationsdaten aus dem Datenframe gelesen. 
        /// Die Reihnfolge muss übereinstimmen!
        /// </summary>
        public override void InitBlockDetails(byte id, byte[] ba, ref int pos)
        {
            // Configuration layout, read in this exact order: time as Int32, then In1 to In5 as
            // Single (4 + 5 × 4 = 24 bytes), then seven BlockId/ValSel byte pairs (14 bytes), 38
            // bytes in total. GetBlockDetails writes the same order, so both methods must change
            // together.
            this._time_var = BitConverter.ToInt32(ba, pos); pos += ValTypeSize.SizeInt32;
            this._in1_var  = BitConverter.ToSingle(ba, pos); pos += ValTypeSize.SizeSingle;
            this._in2_var  = BitConverter.ToSingle(ba, pos); pos += ValTypeSize.SizeSingle;
            this._in3_var  = BitConverter.ToSingle(ba, pos); pos += ValTypeSize.SizeSingle;
            this._in4_var  = BitConverter.ToSingle(ba, pos); pos += ValTypeSize.SizeSingle;
            this._in5_var  = BitConverter.ToSingle(ba, pos); pos += ValTypeSize.SizeSingle;

            // The connection pairs follow the InIndex order save, time, In1 to In5. Reordering
            // them here binds each input to another input's source block.
            this.Save_Connection.BlockId  = ba[pos++];
            this.Save_Connection.ValSel   = ba[pos++];
            this.Time_Connection.BlockId  = ba[pos++];
            this.Time_Connection.ValSel   = ba[pos++];
            this.In1_Connection.BlockId   = ba[pos++];
            this.In1_Connection.ValSel    = ba[pos++];
            this.In2_Connection.BlockId   = ba[pos++];
            this.In2_Connection.ValSel    = ba[pos++];
            this.In3_Connection.BlockId   = ba[pos++];
            this.In3_Connection.ValSel    = ba[pos++];
            this.In4_Connection.BlockId   = ba[pos++];
            this.In4_Connection.ValSel    = ba[pos++];
            this.In5_Connection.BlockId   = ba[pos++];
            this.In5_Connection.ValSel    = ba[pos++];
        }

        /// <summary>
        /// Mit dem Unterblock werden die Aktuellen Datenwerte aus dem Datenframe gelesen.
        /// </summary>
        public override void BlockDataDetailsUpdate(byte[] ba, ref int pos)
        {
            Int32  _time_var_t = 0;
            Single _vSingle_t = 0;
            // Live values are read in the same order as the first 24 bytes of the configuration
            // layout, and pos advances by the same sizes. Each value raises PropertyChanged only
            // when it differs from the stored value, which keeps bound views quiet when nothing
            // has changed.
            _time_var_t = BitConverter.ToInt32(ba, pos); pos += ValTypeSize.SizeInt32;
            if (this._time_var != _time_var_t) { this._time_var = _time_var_t; OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("time_var")); };
            _vSingle_t  = BitConverter.ToSingle(ba, pos); pos += ValTypeSize.SizeSingle;
            if (this._in1_var != _vSingle_t)  { this._in1_var = _vSingle_t; OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("in1_var")); };
            _vSingle_t  = BitConverter.ToSingle(ba, pos); pos += ValTypeSize.SizeSingle;
            if (this._in2_var != _vSingle_t)  { this._in2_var = _vSingle_t; OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("in2_var")); };
            _vSingle_t  = BitConverter.ToSingle(ba, pos); pos += ValTypeSize.SizeSingle;
            if (this._in3_var != _vSingle_t)  { this._in3_var = _vSingle_t; OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("in3_var")); };
            _vSingle_t  = BitConverter.ToSingle(ba, pos); pos += ValTypeSize.SizeSingle;
            if (this._in4_var != _vSingle_t)  { this._in4_var = _vSingle_t; OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("in4_var")); };
            _vSingle_t  = BitConverter.ToSingle(ba, pos); pos += ValTypeSize.SizeSingle;
            if (this._in5_var != _vSingle_t)  { this._in5_var = _vSingle_t; OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("in5_var")); };
        }

        /// <summary>
        /// Mit dem Unterblock werden die aktuellen Blockkonfigurationsdaten in den Datenframe eingefügt..
        /// </summary>
        public override void GetBlockDetails(byte id, byte[] ba, ref int pos)
        {
			// Laden der internen Variable
            Byte[] tmp = BitConverter.GetBytes(this.time_var);
            // pos advances by the fixed type size rather than tmp.Length. The two are equal only
            // while GetBytes returns 4 bytes for int and float.
            System.Buffer.BlockCopy(tmp, 0, ba, pos, tmp.Length); pos += ValTypeSize.SizeInt32; 
			
			tmp = BitConverter.GetBytes(in1_var);
            System.Buffer.BlockCopy(tmp, 0, ba, pos, tmp.Length); pos += ValTypeSize.SizeSingle;
			tmp = BitConverter.GetBytes(in2_var);
            System.Buffer.BlockCopy(tmp, 0, ba, pos, tmp.Length); pos += ValTypeSize.SizeSingle;
			tmp = BitConverter.GetBytes(in3_var);
            System.Buffer.BlockCopy(tmp, 0, ba, pos, tmp.Length); pos += ValTypeSize.SizeSingle;
			tmp = BitConverter.GetBytes(in4_var);
            System.Buffer.BlockCopy(tmp, 0, ba, pos, tmp.Length); pos += ValTypeSize.SizeSingle;
			tmp = BitConverter.GetBytes(in5_var);
            System.Buffer.BlockCopy(tmp, 0, ba, pos, tmp.Length); pos += ValTypeSize.SizeSingle;
			
            // The byte order must match InitBlockDetails, or reading back a written frame swaps
            // the input bindings.
            ba[pos++] = this.Save_Connection.BlockId;
            ba[pos++] = this.Save_Connection.ValSel;
            ba[pos++] = this.Time_Connection.BlockId;
            ba[pos++] = this.Time_Connection.ValSel;
            ba[pos++] = this.In1_Connection.BlockId;
            ba[pos++] = this.In1_Connection.ValSel;
            ba[pos++] = this.In2_Connection.BlockId;
            ba[pos++] = this.In2_Connection.ValSel;
            ba[pos++] = this.In3_Connection.BlockId;
            ba[pos++] = this.In3_Connection.ValSel;
            ba[pos++] = this.In4_Connection.BlockId;
            ba[pos++] = this.In4_Connection.ValSel;
            ba[pos++] = this.In5_Connection.BlockId;
            ba[pos++] = this.In5_Connection.ValSel;
        }


        /// <summary>
        /// Wert für die Zeitüberwachung
        /// </summary>
        public int time_var
        {
            get
            {
                return this._time_var;
            }

            set
            {
                // An unchanged value returns early, so no device write and no change notification
                // is sent.
                if (this._time_var == value) return;

                // Without a device or command channel, only the local value changes. This lets the
                // block be edited before it is connected.
                if ((this.Device != null) && (this.Device.commands != null))
                    this.Device.commands.umsr_BlockSetBlockConfig((uint)(this.Id * 200 + 68), sizeof(int), BitConverter.GetBytes(value));
                
				// The local field is updated after the device write is issued, and the
				// notification comes last, so bound views see the new value.
				this._time_var = value;

                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("time_var"));
            }
        }

        /// <summary>
        /// Wert1
        /// </summary>
        public float in1_var
        {
            get
            {
                return this._in1_var;
            }

            set
            {
                if (this._in1_var == value) return;

                if ((this.Device != null) && (this.Device.commands != null))
                    this.Device.commands.umsr_BlockSetBlockConfig((uint)(this.Id * 200 + 72), sizeof(float), BitConverter.GetBytes(value));
                
				this._in1_var = value;

                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("in1_var"));
            }
        }

        /// <summary>
        /// Wert2
        /// </summary>
        public float in2_var
        {
            get
            {
                return this._in2_var;
            }

            set
            {
                if (this._in2_var == value) return;

                if ((this.Device != null) && (this.Device.commands != null))
                    this.Device.commands.umsr_BlockSetBlockConfig((uint)(this.Id * 200 + 76), sizeof(float), BitConverter.GetBytes(value));
                
				this._in2_var = value;

                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("in2_var"));
            }
        }

        /// <summary>
        /// Wert3
        /// </summary>
        public float in3_var
        {
            get
            {
                return this._in3_var;
            }

            set
            {
                if (this._in3_var == value) return;

                if ((this.Device != null) && (this.Device.commands != null))
                    this.Device.commands.umsr_BlockSetBlockConfig((uint)(this.Id * 200 + 80), sizeof(float), BitConverter.GetBytes(value));
                
				this._in3_var = value;

                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("in3_var"));
            }
        }

        /// <summary>
        /// Wert4
        /// </summary>
        public float in4_var
        {
            get
            {
                return this._in4_var;
            }

            set
            {
                if (this._in4_var == value) return;

                if ((this.Device != null) && (this.Device.commands != null))
                    this.Device.commands.umsr_BlockSetBlockConfig((uint)(this.Id * 200 + 84), sizeof(float), BitConverter.GetBytes(value));
                
				this._in4_var = value;

                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("in4_var"));
            }
        }

        /// <summary>
        /// Wert5
        /// </summary>
        public float in5_var
        {
            get
            {
                return this._in5_var;
            }

            set
            {
                if (this._in5_var == value) return;

                if ((this.Device != null) && (this.Device.commands != null))
                    this.Device.commands.umsr_BlockSetBlockConfig((uint)(this.Id * 200 + 88), sizeof(float), BitConverter.GetBytes(value));
                
				this._in5_var = value;

                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("in5_var"));
            }
        }


        /// <summary>
        /// Marker: Daten werden bei einer steigenden Flanke gespeichert
        /// </summary>
        public umsrBlockConnection Save_Connection { get; set; } = new umsrBlockConnection { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", 
			Desc = "Daten werden bei einer steigenden Flanke gespeichert", RisingEdgeIn = true, 
			BindingVar = "DigiStateIn_Bit0", BindingConnectionVar = "Save_Connection", InIndex = 0, IsIn = true, Label = "save" };
        /// <summary>
        /// Eine Schaltzeit nach der gespeichert werden soll
        /// </summary>
        public umsrBlockConnection Time_Connection { get; set; } = new umsrBlockConnection { DataType = BlockConnectionDataTyp.int_type, DefaultValue = "0", 
			Desc = "Eine Schaltzeit nach der gespeichert werden soll. ", 
			BindingVar = "time_var", BindingConnectionVar = "Time_Connection", InIndex = 1, IsIn = true, Label = "time" };
        /// <summary>
        /// Wert1 (nur verbundene Eingänge werden gespeichert)
        /// </summary>
        public umsrBlockConnection In1_Connection { get; set; } = new umsrBlockConnection { DataType = BlockConnectionDataTyp.float_type, DefaultValue = "0", 
			Desc = "Wert1 (nur verbundene Eingänge werden gespeichert)", 
			BindingVar = "in1_var", BindingConnectionVar = "In1_Connection", InIndex = 2, IsIn = true, Label = "In1" };
        /// <summary>
        /// Wert2 (nur verbundene Eingänge werden gespeichert)
        /// </summary>
        public umsrBlockConnection In2_Connection { get; set; } = new umsrBlockConnection { DataType = BlockConnectionDataTyp.float_type, DefaultValue = "0", 
			Desc = "Wert2 (nur verbundene Eingänge werden gespeichert)", 
			BindingVar = "in2_var", BindingConnectionVar = "In2_Connection", InIndex = 3, IsIn = true, Label = "In2" };
        /// <summary>
        /// Wert3 (nur verbundene Eingänge werden gespeichert)
        /// </summary>
        public umsrBlockConnection In3_Connection { get; set; } = new umsrBlockConnection { DataType = BlockConnectionDataTyp.float_type, DefaultValue = "0", 
			Desc = "Wert3 (nur verbundene Eingänge werden gespeichert)", 
			BindingVar = "in3_var", BindingConnectionVar = "In3_Connection", InIndex = 4, IsIn = true, Label = "In3" };
        /// <summary>
        /// Wert4 (nur verbundene Eingänge werden gespeichert)
        /// </summary>
        public umsrBlockConnection In4_Connection { get; set; } = new umsrBlockConnection { DataType = BlockConnectionDataTyp.float_type, DefaultValue = "0", 
			Desc = "Wert4 (nur verbundene Eingänge werden gespeichert)", 
			BindingVar = "in4_var", BindingConnectionVar = "In4_Connection", InIndex = 5, IsIn = true, Label = "In4" };
        /// <summary>
        /// Wert5 (nur verbundene Eingänge werden gespeichert)
        /// </summary>
        public umsrBlockConnection In5_Connection { get; set; } = new umsrBlockConnection { DataType = BlockConnectionDataTyp.float_type, DefaultValue = "0", 
			Desc = "Wert5 (nur verbundene Eingänge werden gespeichert)", 
			BindingVar = "in5_var", BindingConnectionVar = "In5_Connection", InIndex = 6, IsIn = true, Label = "In5" };

        /// <summary>
        /// Adresse im umsr-Board an der die Daten für die Variables: time gespeichert werden sollen
        /// </summary>
        public int time_var_memaddr = 68;
        /// <summary>
        /// Adresse im umsr-Board an der die Daten für die Variables: in1 gespeichert werden sollen
        /// </summary>
        public int in1_var_memaddr = 72;
        /// <summary>
        /// Adresse im umsr-Board an der die Daten für die Variables: in2 gespeichert werden sollen
        /// </summary>
        public int in2_var_memaddr = 76;
        /// <summary>
        /// Adresse im umsr-Board an der die Daten für die Variables: in3 gespeichert werden sollen
        /// </summary>
        public int in3_var_memaddr = 80;
        /// <summary>
        /// Adresse im umsr-Board an der die Daten für die Variables: in4 gespeichert werden sollen
        /// </summary>
        public int in4_var_memaddr = 84;
        /// <summary>
        /// Adresse im umsr-Board an der die Daten für die Variables: in5 gespeichert werden sollen
        /// </summary>
        public int in5_var_memaddr = 88;


        /// <summary>
        /// This builds the connection arrays used by the base block. The list order defines the
        /// InIndex used by valsel: 0 is save, 1 is time, 2 to 6 are In1 to In5.
        /// </summary>
        public void InitConnektionLists()
        {
            List<umsrBlockConnection> _in_list = new List<umsrBlockConnection>(); // liste für die Eingänge der umsrBasicBlocks, 
            List<umsrBlockConnection> _out_list = new List<umsrBlockConnection>(); // liste für die Ausgänge der umsrBasicBlockss, 
            List<umsrInternVarDesc> _intervar_list = new List<umsrInternVarDesc>(); // liste für ggF. gesetzte Zuweseungen zu internen Parametern umsrBasicBlockss, 

            _in_list.Add(this.Save_Connection);
            _in_list.Add(this.Time_Connection);
            _in_list.Add(this.In1_Connection);
            _in_list.Add(this.In2_Connection);
            _in_list.Add(this.In3_Connection);
            _in_list.Add(this.In4_Connection);
            _in_list.Add(this.In5_Connection); // Elemet in die Liste aufnehmen


            // The block has no outputs, so both output counts are 0. The inputs give 1 digital
            // (save) and 6 numeric.
            this.NumericOutConnectionCount = _out_list.Where(b => b.DataType != BlockConnectionDataTyp.dig_type).Count(); // Anzahl der Analogen, Zahlen, ... Ausgabeanschlüsse
            this.NumericInConnectionCout = _in_list.Where(b => b.DataType != BlockConnectionDataTyp.dig_type).Count(); // Anzahl der Analogen, Zahlen, ... Eingabeanschlüsse

            this.DigitalOutConnectionCount = _out_list.Where(b => b.DataType == BlockConnectionDataTyp.dig_type).Count(); // Anzähl der Digitalen Ausgabe Anschlüsse
            this.DigitalInConnectionCount = _in_list.Where(b => b.DataType == BlockConnectionDataTyp.dig_type).Count(); // Anzähl der Digitalen Eingabe Anschlüsse

            // Each connection gets a back reference to this block, so it can reach its owner's
            // values.
            foreach (umsrBlockConnection connection in _in_list)
            {
                connection.parentblock = this;
            }

            foreach (umsrBlockConnection connection in _out_list)
            {
                connection.parentblock = this;
            }

            // The arrays are snapshots. Adding a connection later requires calling this method
            // again.
            this.InConnectionList = _in_list.ToArray(); // alle Eingänge des umsrBasicBlockss, auf die Projektstelle kopieren
            this.OutConnectionList = _out_list.ToArray(); // alle Ausgänge des umsrBasicBlockss, auf die Projektstelle kopieren
            this.InternVariableList = _intervar_list.ToArray(); // alle Internen Parameter des umsrBasicBlockss, auf die Projektstelle kopieren
        }

        public override bool GetInConValue(int valsel, ref bool val)
        {

            switch (valsel)
            {
                // The save input is bit 0 of DigiStateIn. The other inputs count as true for any
                // non-zero value, so 0.001 reads as true.
                case 0: val = ((this.DigiStateIn & (int)(1 << 0)) != 0);
                    return true; // Marker: Daten werden bei einer steigenden Flanke gespeichert

                case 1: val = (this.time_var != 0);
                    return true; // Eine Schaltzeit nach der gespeichert werden soll

                case 2: val = (this.in1_var != 0);
                    return true; // Wert1 (nur verbundene Eingänge werden gespeichert)

                case 3: val = (this.in2_var != 0);
                    return true; // Wert2 (nur verbundene Eingänge werden gespeichert)

                case 4: val = (this.in3_var != 0);
                    return true; // Wert3 (nur verbundene Eingänge werden gespeichert)

                case 5: val = (this.in4_var != 0);
                    return true; // Wert4 (nur verbundene Eingänge werden gespeichert)

                case 6: val = (this.in5_var != 0);
                    return true; // Wert5 (nur verbundene Eingänge werden gespeichert)

                default: return false;
            }
        }

		public override bool GetInConValue(int valsel, ref int val)
            {

            switch (valsel)
            {
                case 0: val = ((this.DigiStateIn & (int)(1 << 0)) == 0) ? 0 : 1;
                    return true; // Marker: Daten werden bei einer steigenden Flanke gespeichert

                case 1: val = this.time_var;
                    return true; // Eine Schaltzeit nach der gespeichert werden soll

                // The float inputs are cast to int, which truncates toward zero. For example, 3.7
                // gives 3 and -3.7 gives -3.
                case 2: val = (int)this.in1_var;
                    return true; // Wert1 (nur verbundene Eingänge werden gespeichert)

                case 3: val = (int)this.in2_var;
                    return true; // Wert2 (nur verbundene Eingänge werden gespeichert)

                case 4: val = (int)this.in3_var;
                    return true; // Wert3 (nur verbundene Eingänge werden gespeichert)

                case 5: val = (int)this.in4_var;
                    return true; // Wert4 (nur verbundene Eingänge werden gespeichert)

                case 6: val = (int)this.in5_var;
                    return true; // Wert5 (nur verbundene Eingänge werden gespeichert)

                default: return false;
            }
        }


		public override bool GetInConValue(int valsel, ref float val)
        {

            switch (valsel)
            {
                case 0: val = ((this.DigiStateIn & (int)(1 << 0)) == 0) ? 0 : 1;
                    return true;// Marker: Daten werden bei einer steigenden Flanke gespeichert

                case 1: val = this.time_var;
                    return true; // Eine Schaltzeit nach der gespeichert werden soll

                case 2: val = (float)this.in1_var;
                    return true; // Wert1 (nur verbundene Eingänge werden gespeichert)

                case 3: val = (float)this.in2_var;
                    return true; // Wert2 (nur verbundene Eingänge werden gespeichert)

                case 4: val = (float)this.in3_var;
                    return true; // Wert3 (nur verbundene Eingänge werden gespeichert)

                case 5: val = (float)this.in4_var;
                    return true; // Wert4 (nur verbundene Eingänge werden gespeichert)

                case 6: val = (float)this.in5_var;
                    return true; // Wert5 (nur verbundene Eingänge werden gespeichert)

                default: return false;
            }

        }

        ///<summary>
        /// Eingangswerte lesen / schreiben
        ///</summary>
        public override double GetInConValue(int valsel)
        {
            switch (valsel)
            {
				// An unknown valsel returns 0, which cannot be told apart from a real zero. The
				// typed overloads return false instead.
				case 0: return ((this.DigiStateIn & (int)(1 << 0)) == 0) ? ((double)0) : ((double)1); // Marker: Daten werden bei einer steigenden Flanke gespeichert

                case 1: return (double)this.time_var; // Eine Schaltzeit nach der gespeichert werden soll

                case 2: return (double)this.in1_var; // Wert1 (nur verbundene Eingänge werden gespeichert)

                case 3: return (double)this.in2_var; // Wert2 (nur verbundene Eingänge werden gespeichert)

                case 4: return (double)this.in3_var; // Wert3 (nur verbundene Eingänge werden gespeichert)

                case 5: return (double)this.in4_var; // Wert4 (nur verbundene Eingänge werden gespeichert)

                case 6: return (double)this.in5_var; // Wert5 (nur verbundene Eingänge werden gespeichert)

                default: return ((double)0);
            }
        }

        public override string GetOutLabel(int valsel)
        {
            switch (valsel)
            {
                // The block has no outputs, so every output label is empty.
                default: return ("");
            }
        }

        public override string GetInLabel(int valsel)
        {
            switch (valsel)
            {
                // These labels must match the Label values of the connections at the same InIndex.
                case 0: return ("save");
                case 1: return ("time");
                case 2: return ("In1");
                case 3: return ("In2");
                case 4: return ("In3");
                case 5: return ("In4");
                case 6: return ("In5");
                default: return ("");
            };
        }

        public override void SetInConValue(int valsel, bool val)
        {
            switch (valsel)
            {
                default: return;
                // Setting bit 0 uses OR. Clearing it masks with 0xFFFE, which resets bit 0.
                case 0: if (val) this.DigiStateIn |= (int)(1 << 0); else this.DigiStateIn &= 0xFFFE; return; // Marker: Daten werden bei einer steigenden Flanke gespeichert
                // A bool input is stored as 1 or 0. For example, true on In2 sets in2_var to 1.0.
                // Each assignment goes through the property setter, so it also writes to the
                // device.
                case 1: this.time_var = (val) ? 1 : 0; return;
                case 2: this.in1_var = (val) ? 1 : 0; return;
                case 3: this.in2_var = (val) ? 1 : 0; return;
                case 4: this.in3_var = (val) ? 1 : 0; return;
                case 5: this.in4_var = (val) ? 1 : 0; return;
                case 6: this.in5_var = (val) ? 1 : 0; return;
            }
        }

		public override void SetInConValue(int valsel, int val)
		{
            switch (valsel)
            {
                default: return;
                // Any non-zero int sets the save bit, not only 1.
                case 0: if (val != 0) this.DigiStateIn |= (int)(1 << 0); else this.DigiStateIn &= 0xFFFE; return; // Marker: Daten werden bei einer steigenden Flanke gespeichert
                case 1: this.time_var = (int)val; return;
                case 2: this.in1_var = (int)val; return;
                case 3: this.in2_var = (int)val; return;
                case 4: this.in3_var = (int)val; return;
                case 5: this.in4_var = (int)val; return;
                case 6: this.in5_var = (int)val; return;
            }
        }

        public override void SetInConValue(int valsel, float val)
        {
            switch (valsel)
            {
                default: return;
                case 0: if (val != 0) this.DigiStateIn |= (int)(1 << 0); else this.DigiStateIn &= 0xFFFE; return; // Marker: Daten werden bei einer steigenden Flanke gespeichert
                // The time input is an int, so the float is truncated. For example, 2.9 becomes 2.
                case 1: this.time_var = (int)val; return;
                case 2: this.in1_var = (float)val; return;
                case 3: this.in2_var = (float)val; return;
                case 4: this.in3_var = (float)val; return;
                case 5: this.in4_var = (float)val; return;
                case 6: this.in5_var = (float)val; return;
            }
        }
        public override void WriteInValaue(int valsel)
        {
            // Zugriff auf Board-Frame steuern
            if (!System.Threading.Monitor.TryEnter(umsrBlock.DataUpdateLock, 1000)) return; // Monitor lock Blockzugriff steuern
            // Exit is only reached after TryEnter succeeded, because a failed attempt returns
            // before the try block.
            try
            {
                Byte[] tmp = null;
				int tmp_memaddr = 0;

				switch (valsel) // setze den Eingang im Datenframe
				{
					// Input 0 sends the whole DigiStateIn word, not only bit 0.
					case 0: tmp = BitConverter.GetBytes(this.DigiStateIn);
							tmp_memaddr = this.DigiStateInAddrOffset;
							break; // Marker: Daten werden bei einer steigenden Flanke gespeichert
					case 1: tmp = BitConverter.GetBytes(this.time_var);
							tmp_memaddr = this.time_var_memaddr;
							break; // Eine Schaltzeit nach der gespeichert werden soll
					case 2: tmp = BitConverter.GetBytes(this.in1_var);
							tmp_memaddr = this.in1_var_memaddr;
							break; // Wert1 (nur verbundene Eingänge werden gespeichert)
					case 3: tmp = BitConverter.GetBytes(this.in2_var); 
							tmp_memaddr = this.in2_var_memaddr;
							break; // Wert2 (nur verbundene Eingänge werden gespeichert)
					case 4: tmp = BitConverter.GetBytes(this.in3_var); 
							tmp_memaddr = this.in3_var_memaddr;
							break; // Wert3 (nur verbundene Eingänge werden gespeichert)
					case 5: tmp = BitConverter.GetBytes(this.in4_var); 
							tmp_memaddr = this.in4_var_memaddr;
							break; // Wert4 (nur verbundene Eingänge werden gespeichert)
					case 6: tmp = BitConverter.GetBytes(this.in5_var); 
							tmp_memaddr = this.in5_var_memaddr;
							break; // Wert5 (nur verbundene Eingänge werden gespeichert)
				}
				// An unknown valsel leaves tmp null, so nothing is sent for it.
				if(tmp != null)
						this.Device.commands.umsr_BlockSetBlockConfig((uint)(this.Id * 200 + tmp_memaddr), (uint)tmp.Length, tmp);
            }
            finally
            {
                System.Threading.Monitor.Exit(umsrBlock.DataUpdateLock);
            }
        }


        /// <summary>
        ///  Methoden müssen übernommen werden falls es einzelne Zu und Ausgänge für einen Funktionsbaustein gibt, die Spezielle Datentypen beschreiben..!
        /// </summary>
        public override bool GetConValue(int valsel, ref bool val)
        {
            // Specially typed connections do not exist here, so every query reports not handled.
            return false;
        }
        /// <summary>
        ///  Methoden müssen übernommen werden falls es einzelne Zu und Ausgänge für einen Funktionsbaustein gibt, die Spezielle Datentypen beschreiben..!
        /// </summary>
        public override bool GetConValue(int valsel, ref int val)
        {
            return false;
        }
        /// <summary>
        ///  Methoden müssen übernommen werden falls es einzelne Zu und Ausgänge für einen Funktionsbaustein gibt, die Spezielle Datentypen beschreiben..!
        /// </summary>
        public override bool GetConValue(int valsel, ref float val)
        {
            return false;
        }
		public override BlockConnectionDataTyp GetOutConnectionDataTyp(int valsel)
		{
			switch (valsel)
			{
				// With no outputs, every output type is No.
				default: return BlockConnectionDataTyp.No;
			}
		}
		public override BlockConnectionDataTyp GetInConnectionDataTyp(int valsel)
		{
			switch (valsel)
			{
				// Only valsel 0 is reported as digital here; time (1) is int, the inputs 2 to 6 float.
				case 0: return BlockConnectionDataTyp.dig_type; // Marker: Daten werden bei einer steigenden Flanke gespeichert
				case 16: return BlockConnectionDataTyp.dig_type;
				case 1: return BlockConnectionDataTyp.int_type;
				case 2: case 3: case 4: case 5: case 6: return BlockConnectionDataTyp.float_type;
				default: return BlockConnectionDataTyp.No;
			}
		}

        public override string GetBlockParamText()
        {
            // Only In1 is shown as parameter text, on a second line under its label.
            return "In1" + "\n" + this.in1_var.ToString();
        }
    }
}
