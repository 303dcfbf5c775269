/*
 * Represents a state-machine block with a state-number input and a second input of type intBin,
 * stored at offsets 68 and 72 of its device memory. It exposes a digital isState output and its
 * inverse, both taken from bit 0 of DigiStateOut. The two integers move along three paths: a
 * 12-byte detail record that InitBlockDetails reads and GetBlockDetails writes, eight-byte
 * refreshes in BlockDataDetailsUpdate that notify only on change, and the setters and
 * WriteInValaue, which send values through Device.commands. Every constructor runs SetDefaults
 * before it loads data or applies an ExtCode.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using valleLia.umsrSystem;



namespace valleLia.Blocks
{
    //**************************************************************************************************
    /// <summary>
    /// Der Zustandautomat
    /// </summary>
    public class umsrBlock_Zustandsautomat_Is_States : umsrBlock
    {
        //-----------------------------------------------------------------
        // Verbindungen des Blocks
        //-----------------------------------------------------------------

        public umsrBlockConnection Statenr_Connection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.int_type, DefaultValue = "0", Desc = "", BindingVar = nameof(statenr_var), BindingConnectionVar = nameof(Statenr_Connection), InIndex = 0, IsIn = true, Label = "stateNr" };
        /// <summary>
        /// Second input, selector 1, bound by nameof to statesbin_var. Its type is intBin_type,
        /// unlike the plain int_type of the stateNr input.
        /// </summary>
        public umsrBlockConnection Statesbin_Connection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.intBin_type, DefaultValue = "0", Desc = "", BindingVar = nameof(statesbin_var), BindingConnectionVar = nameof(Statesbin_Connection), InIndex = 1, IsIn = true, Label = "statesBin" };


        /// <summary>
        /// Output selector 0, reported by GetConValue from bit 0 of DigiStateOut.
        /// </summary>
        public umsrBlockConnection Isstate_OutConnection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = "", BindingVar = nameof(DigiStateIOut), BindingConnectionVar = nameof(Isstate_OutConnection), InIndex = 0, IsIn = false, Label = "isState" };
        /// <summary>
        /// Inverted output on selector 16, the value the switches below use for it. It reads false,
        /// 0 or 0.0f whenever bit 0 is set.
        /// </summary>
        public umsrBlockConnection NotIsstate_Connection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = "NICHT  ", IsNot = true, BindingVar = nameof(DigiStateIOut), BindingConnectionVar = "NotIsstate_OutConnection", CanInSet = true, InIndex = 16, IsIn = false, Label = "! isState" };

        //-----------------------------------------------------------------
        // Speicheradressen
        //-----------------------------------------------------------------

        public int statenr_var_memaddr = 68;
        /// <summary>
        /// The address is Id * 200 + offset, so Id 4 gives 868 for statenr_var and 872 here. Only
        /// WriteInValaue reads these fields; the setters use the literals 68 and 72.
        /// </summary>
        public int statesbin_var_memaddr = 72;


        /// <summary>
        /// Creates a block with defaults only, without an Id, an ExtCode or stored data.
        /// </summary>
        public umsrBlock_Zustandsautomat_Is_States(umsrDevice dev) : base(dev)
        {
            SetDefaults();
        }
        /// <summary>
        /// Id is set before SetDefaults. ExtCode is then stored in MetaInfo and InitByExtCode runs
        /// again, so the passed code is the one applied last.
        /// </summary>
        public umsrBlock_Zustandsautomat_Is_States(umsrDevice dev, byte id, int ExtCode = 0) : base(dev)
        {
            Id = id;

            SetDefaults();

            MetaInfo.ExtCode = ExtCode;
            InitByExtCode();
        }
        /// <summary>
        /// SetDefaults comes first so that defaults cannot overwrite what BlockInit loads from ba,
        /// and InitByExtCode runs after the data is in place.
        /// </summary>
        public umsrBlock_Zustandsautomat_Is_States(umsrDevice dev, byte id, byte[] ba) : base(dev)
        {
            Id = id;

            SetDefaults();
            BlockInit(id, ba);
            InitByExtCode();
        }

        //---------------------------------------------------------------------------
        // SetDefault
        //---------------------------------------------------------------------------
        public void SetDefaults()
        {
            //---------------------------------------------
            // Blockinformationen. Default 0
            DataLength = 16;
            BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_ZUSTANDSAUTOMAT;
            BlockName = "Zustandsautomaten";
            BlockLabel = "St";
            BlockDesc = "Funktionsgruppe zum Aufbauen von Zustandsautomaten ( finite state machine, FSM, endlicher Automat )";


            // The function code for Is States, under the same block code the Is State block uses.
            FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ZUSTANDSAUTOMAT_IS_STATES;
            Name = "Is States";    /// Name des Blocks , None leer
            Desc = "Ist der Zustand einer von ..."; /// Langer Beschreibungstext
            Label = "IsSs";     /// Kurzform. Max 5 Zeichen

            SymbolFile = "block_image2/issataes.png";

            //---------------------------------------------
            // Default Daten
            ValueVataTyp = 0;


            //-------------------------------------------------------------
            // MetaInfo
            MetaInfo.Format = 3;
            MetaInfo.Name = "Is States";
            MetaInfo.PosX = 00;
            MetaInfo.PosY = 00;
            MetaInfo.ImgAlt = 0;
            MetaInfo.SizeY = 100;
            MetaInfo.Category = "";
            MetaInfo.Unit = "";
            MetaInfo.Setting = 0xFFFF;

            Param = 0;          /// Bool- oder Zeitparameter der im Funkionsblock verwendde werden kann. Frei programmierbar

            // Rebuilds the connection arrays and counts from the current connection properties.
            InitConnektionLists();
            InitByExtCode();
        }

        //---------------------------------------------------------------------------
        /// <summary>
        /// Die Blockspezifische Initialisierung  
        /// </summary>
        /// <param name="id">Block-id</param>
        /// <param name="ba">Bytearray mit den Daten</param>
        /// <param name="pos">Adresse ab der die Daten im Bytearray starten</param>
        //---------------------------------------------------------------------------
        public override void InitBlockDetails(byte id, byte[] ba, ref int pos)
        {

            //----------------------------------------------
            // Feldvariblen auf den Startwert
            _statenr_var = BitConverter.ToInt32(ba, pos);
            // The backing fields are set directly: loading neither raises PropertyChanged nor
            // writes to the device. Each int takes four bytes.
            pos += 4;
            _statesbin_var = BitConverter.ToInt32(ba, pos);
            pos += 4;

            //----------------------------------------------
            // In- Variablen Verbindungen
            Statenr_Connection.BlockId = ba[pos]; pos++;
            // Each input takes two bytes, BlockId then ValSel, in the order GetBlockDetails writes
            // them; the record is 12 bytes in all.
            Statenr_Connection.ValSel = ba[pos]; pos++;
            Statesbin_Connection.BlockId = ba[pos]; pos++;
            Statesbin_Connection.ValSel = ba[pos]; pos++;

            //----------------------------------------------
        }


        //==================================================================================
        // BlockDataDetailsUpdate
        //==================================================================================
        public override void BlockDataDetailsUpdate(byte[] ba, ref int pos)
        {
            // Only the two ints are refreshed, so pos advances by eight, not twelve.
            int else_int = 0;

            //----------------------------------------------
            // Feldvariblen auf den Startwert

            else_int = BitConverter.ToInt32(ba, pos);
            pos += 4;
            // Writing the field instead of the property keeps the update from being sent back
            // through Device.commands. Notification happens only on a difference, so receiving the
            // stored value again raises nothing.
            if (_statenr_var != else_int)
            {
                _statenr_var = else_int;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(statenr_var)));
            }

            else_int = BitConverter.ToInt32(ba, pos);
            pos += 4;
            // Same check for statesbin_var: if 5 is stored and 6 arrives, the field becomes 6 and
            // one PropertyChanged is raised.
            if (_statesbin_var != else_int)
            {
                _statesbin_var = else_int;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(statesbin_var)));
            }
        }
        //**************************************************************************************************
        /// <summary>
        ///  Holt die Blockdaten die nicht über die Verbindungen getauscht werden
        /// </summary>
        /// <param name="id">ID des Blocks</param>
        /// <param name="ba">Bytefeld</param>
        /// <param name="pos">Startadreese im Bytearray</param>
        //---------------------------------------------------------------------------
        public override void GetBlockDetails(byte id, byte[] ba, ref int pos)
        {
            // Statische Blockvariable auf das Platepor kopieren
            //=====================================================
            byte[] bb;

            // statenr_var
            bb = BitConverter.GetBytes(statenr_var);
            // Mirrors the read order of InitBlockDetails. From pos, ba must hold 12 more bytes or
            // BlockCopy throws.
            System.Buffer.BlockCopy(bb, 0, ba, pos, bb.Length); pos += 4;

            // statesbin_var
            bb = BitConverter.GetBytes(statesbin_var);
            System.Buffer.BlockCopy(bb, 0, ba, pos, bb.Length); pos += 4;

            // Die Feldvariblen die an anderen Stellen auch bearbeitet werden müssen über
            // spezielle Zugriffsmethoden kopieren

            //=====================================================
            // Verbindungsvariablen In
            //=====================================================
            ba[pos] = Statenr_Connection.BlockId; pos++;
            ba[pos] = Statenr_Connection.ValSel; pos++;
            ba[pos] = Statesbin_Connection.BlockId; pos++;
            ba[pos] = Statesbin_Connection.ValSel; pos++;

            //=====================================================
        }

        public int statenr_var
        {
            get
            {
                return _statenr_var;
            }
            set
            {
                // An equal value returns at once, with no device write and no notification.
                if (_statenr_var == value) return;
                // Without a device or command object only the local value and the notification are
                // updated.
                if (this.Device != null && Device.commands != null)
                {
                    // Writes four bytes to Id * 200 + 68, the address WriteInValaue uses for
                    // selector 0.
                    Device.commands.umsr_BlockSetBlockConfig(this.Id * 200u + 68, 4, BitConverter.GetBytes(value));
                }
                _statenr_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(statenr_var)));
            }
        }
        public int statesbin_var
        {
            get
            {
                return _statesbin_var;
            }
            set
            {
                // Same guard as statenr_var: an unchanged value is ignored.
                if (_statesbin_var == value) return;
                if (this.Device != null && Device.commands != null)
                {
                    // Offset 72; for Id 1 that is 272.
                    Device.commands.umsr_BlockSetBlockConfig(this.Id * 200u + 72, 4, BitConverter.GetBytes(value));
                }
                _statesbin_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(statesbin_var)));
            }
        }

        /// <summary>
        /// InitBlockDetails and BlockDataDetailsUpdate set these fields directly so that no device
        /// write happens.
        /// </summary>
        private int _statenr_var = 0;
        private int _statesbin_var = 0;

        //****************************************************************************
        // InitConnektionList
        //****************************************************************************

        public void InitConnektionLists()
        {
            // Fresh lists on each call; a repeated call replaces the arrays.
            List<umsrBlockConnection> inList = new List<umsrBlockConnection>();
            List<umsrBlockConnection> outList = new List<umsrBlockConnection>();
            List<umsrInternVarDesc> InternVarableList = new List<umsrInternVarDesc>();


            //---------------------------------------------------------------------------------
            // Eingänge hinzufügen
            inList.Add(Statenr_Connection);
            // Positions 0 and 1 in InConnectionList match the InIndex values of the two inputs.
            inList.Add(Statesbin_Connection);

            //---------------------------------------------------------------------------------
            // Ausänge hinzufügen
            outList.Add(Isstate_OutConnection);
            // intBin_type is not dig_type, so both inputs count as numeric. The counts below come
            // out as 0 numeric out, 2 numeric in, 2 digital out and 0 digital in.
            outList.Add(NotIsstate_Connection);

            //---------------------------------------------------------------------------------
            // Anzahl der Verbindungen ermitteln

            // Numerische Ausgänge
            NumericOutConnectionCount = (
                from b in outList
                where b.DataType != BlockConnectionDataTyp.dig_type
                select b).Count();

            // Numerische Eingänge
            NumericInConnectionCout = (
                from b in inList
                where b.DataType != BlockConnectionDataTyp.dig_type
                select b).Count();

            // Digitale Ausgänge
            DigitalOutConnectionCount = (
                from b in outList
                where b.DataType == BlockConnectionDataTyp.dig_type
                select b).Count();

            // Digitale Eingänge
            DigitalInConnectionCount = (
                from b in inList
                where b.DataType == BlockConnectionDataTyp.dig_type
                select b).Count();

            //-----------------------------------------------------------------------------------
            // Listen initialisieren .  // Parent Block ist der Block in dem sich die Verbindung befindet
            foreach (umsrBlockConnection bl in inList)
            {
                // Every connection gets this block as its parentblock.
                bl.parentblock = this;
            }
            foreach (umsrBlockConnection bl in outList)
            {
                bl.parentblock = this;
            }

            // Listen in die Array schreiben
            InConnectionList = inList.ToArray();
            OutConnectionList = outList.ToArray();
            // With no internal variables this is an empty array, not null.
            InternVariableList = InternVarableList.ToArray();
        }

        //******************************************************************************
        #region Connectionmethoden
        public override bool GetInConValue(int valsel, ref bool val)
        {
            // Nonzero means true: a statesbin_var of 0x04 reads as true, 0 as false. Unknown
            // selectors return false and leave val unchanged.
            switch (valsel)
            {
                case 0: val = (statenr_var != 0); return true;
                case 1: val = (statesbin_var != 0); return true;
            }

            return false;
        }
        public override bool GetInConValue(int valsel, ref int val)
        {
            switch (valsel)
            {
                case 0: val = statenr_var; return true;
                case 1: val = statesbin_var; return true;
            }
            return false;
        }
        public override bool GetInConValue(int valsel, ref float val)
        {
            switch (valsel)
            {
                case 0: val = statenr_var; return true;
                case 1: val = statesbin_var; return true;
            }
            return false;
        }
        /// <summary>
        /// Selectors 0 and 1 return their int widened to double.
        /// </summary>
        public override double GetInConValue(int valsel)
        {
            switch (valsel)
            {
                case 0: return statenr_var;
                case 1: return statesbin_var;
            }
            // Unknown selectors return 0, indistinguishable from a stored 0.
            return 0;
        }
        /// <summary>
        /// The inverted label here has no space, unlike the connection's '! isState'.
        /// </summary>
        public override string GetOutLabel(int valsel)
        {
            switch (valsel)
            {
                case 0: return "isState";
                case 16: return "!isState";
            }
            return "";
        }
        public override string GetInLabel(int valsel)
        {
            switch (valsel)
            {
                case 0: return "stateNr";
                case 1: return "statesBin";
            }
            return "";
        }

        //------------------------------------------------------------------------
        /// <summary>
        /// Setzt einen Wert der zum Blockinitialisieren im Block verwendet wird
        /// für Objetauswahl
        /// </summary>
        /// <param name="valsel">Eingabenr</param>
        /// <param name="val">der darzustellende Wert</param>
        public override void SetInConValue(int valsel, bool val)
        {
            // Maps true to 1 and false to 0 through the setters, so a change reaches the device.
            switch (valsel)
            {
                case 0: statenr_var = (val) ? 1 : 0; return;

                case 1: statesbin_var = (val) ? 1 : 0; return;
            }
        }

        //------------------------------------------------------------------------
        /// <summary>
        /// Setzt einen Wert der zum Blockinitialisieren im Block verwendet wird
        /// für Objetauswahl
        /// </summary>
        /// <param name="valsel">Eingabenr</param>
        /// <param name="val">der darzustellende Wert</param>
        public override void SetInConValue(int valsel, int val)
        {
            // Goes through the setters: equal values are skipped, new values are sent, and unknown
            // selectors are ignored.
            switch (valsel)
            {
                case 0: statenr_var = val; return;

                case 1: statesbin_var = val; return;
            }
        }
        //------------------------------------------------------------------------
        /// <summary>
        /// Setzt einen Wert der zum Blockinitialisieren im Block verwendet wird
        /// für Objetauswahl
        /// </summary>
        /// <param name="valsel">Eingabenr</param>
        /// <param name="val">der darzustellende Wert</param>
        public override void SetInConValue(int valsel, float val)
        {
            switch (valsel)
            {
                // The cast truncates toward zero: 3.8 becomes 3.
                case 0: statenr_var = (int)val; return;

                case 1: statesbin_var = (int)val; return;
            }
        }


        //---------------------------------------------------------------------------
        /// <summary>
        /// Schreibe den Wert einer Schnittstelle
        /// </summary>
        /// <param name="valsel">Eingangsanschluss</param>
        //---------------------------------------------------------------------------
        public override void WriteInValaue(int valsel)
        {
            // Gives up silently after 1000 ms without DataUpdateLock; the value is then not
            // written.
            if (!System.Threading.Monitor.TryEnter(DataUpdateLock, 1000))
            {
                // Lock Timeout
                return;
            }
            try
            {
                //...........................................................................
                byte[] ba = null;

                int memaddr = 0;

                // Any selector other than 0 or 1 leaves ba null, and nothing is sent.
                switch (valsel)
                {
                    case 0: ba = BitConverter.GetBytes(statenr_var); memaddr = statenr_var_memaddr; break;
                    case 1: ba = BitConverter.GetBytes(statesbin_var); memaddr = statesbin_var_memaddr; break;
                }
                // The address is built as in the setters: Id 4 with selector 1 gives 4 * 200 + 72
                // = 872; four bytes are sent.
                if (ba != null) Device.commands.umsr_BlockSetBlockConfig(Id * 200u + (uint)memaddr, (uint)ba.Length, ba);
            }
            finally
            {
                // Releasing in finally frees the lock even when the send throws.
                System.Threading.Monitor.Exit(DataUpdateLock);
            }
        }


        /// <summary>
        /// Ausgang verwenden
        /// </summary>
        /// <param name="valsel"></param>
        /// <param name="val"></param>
        /// <returns></returns>
        public override bool GetConValue(int valsel, ref bool val)
        {
            // Only bit 0 of DigiStateOut counts: 0x01 gives true on selector 0 and false on 16,
            // 0x00 the reverse.
            switch (valsel)
            {
                case 0:
                    val = (this.DigiStateOut & 0x01) != 0; return true;
                case 16:
                    val = !((DigiStateOut & 0x01) != 0); return true;
            }
            return false;
        }
        /// <summary>
        /// Ausgang verwenden
        /// </summary>
        /// <param name="valsel"></param>
        /// <param name="val"></param>
        /// <returns></returns>
        public override bool GetConValue(int valsel, ref int val)
        {
            // The same bit as 1 or 0, swapped for selector 16.
            switch (valsel)
            {
                case 0:
                    val = ((DigiStateOut & 0x01) != 0) ? 1 : 0; return true;
                case 16:
                    val = ((DigiStateOut & 0x01) != 0) ? 0 : 1; return true;
            }
            return false;
        }
        /// <summary>
        /// Ausgang verwenden
        /// </summary>
        /// <param name="valsel"></param>
        /// <param name="val"></param>
        /// <returns></returns>
        public override bool GetConValue(int valsel, ref float val)
        {
            // The same mapping as 1.0f or 0.
            switch (valsel)
            {
                case 0:
                    val = ((DigiStateOut & 0x01) != 0) ? 1.0f : 0; return true;
                case 16:
                    val = ((DigiStateOut & 0x01) != 0) ? 0 : 1.0f; return true;
            }
            return false;
        }

        /// <summary>
        /// ermittelt den Datentyp der Verbindung
        /// </summary>
        /// <param name="valsel"></param>
        /// <returns></returns>
        public override BlockConnectionDataTyp GetOutConnectionDataTyp(int valsel)
        {
            // Both outputs are digital; other selectors yield No.
            switch (valsel)
            {
                case 0:
                    return BlockConnectionDataTyp.dig_type;
                case 16:
                    return BlockConnectionDataTyp.dig_type;
            }

            return BlockConnectionDataTyp.No;
        }

        public override BlockConnectionDataTyp GetInConnectionDataTyp(int valsel)
        {

            // stateNr (0) is int and statesBin (1) intBin; every other selector returns No.
            if (valsel == 0) return BlockConnectionDataTyp.int_type;
            if (valsel == 1) return BlockConnectionDataTyp.intBin_type;
            return BlockConnectionDataTyp.No;
        }

        #endregion

    }
}
