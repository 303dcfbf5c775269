/*
 * Represents a state-machine block with two integer inputs, a state number and a number to compare
 * it with, stored at offsets 68 and 72 of its device memory. It exposes a digital isState output
 * and its inverse, both read from bit 0 of DigiStateOut. The inputs move along three paths: a
 * 12-byte detail record that InitBlockDetails reads and GetBlockDetails writes, eight-byte
 * refreshes in BlockDataDetailsUpdate that notify only on real changes, and the property setters
 * and WriteInValaue, which push values through Device.commands. Every constructor runs SetDefaults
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
    public class umsrBlock_Zustandsautomat_Is_State : umsrBlock
    {
        //-----------------------------------------------------------------
        // Verbindungen des Blocks
        //-----------------------------------------------------------------

        public umsrBlockConnection Statenr_Connection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.int_type, DefaultValue = "0",
            Desc = "Hier muss eine Zustandsnummer einer Zustandsvariablen angeschlossen werde. ",
            BindingVar = nameof(statenr_var), BindingConnectionVar = nameof(Statenr_Connection),
            InIndex = 0, IsIn = true, Label = "stateNr" };

        /// <summary>
        /// Second input. It is bound by nameof to is_state_nr_var, it is selector 1 in the
        /// GetInConValue and SetInConValue switches, and its value is the one GetBlockParamText
        /// shows.
        /// </summary>
        public umsrBlockConnection Is_State_Nr_Connection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.int_type, DefaultValue = "0",
            Desc = "Die zu vergleichende Zustandsnummer.",
            BindingVar = nameof(is_state_nr_var), BindingConnectionVar = nameof(Is_State_Nr_Connection),
            InIndex = 1, IsIn = true, Label = "is state nr" };


        /// <summary>
        /// Output selector 0: GetConValue reports bit 0 of DigiStateOut here as true, 1 or 1.0f.
        /// </summary>
        public umsrBlockConnection Isstate_OutConnection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = "", BindingVar = nameof(DigiStateIOut), BindingConnectionVar = nameof(Isstate_OutConnection), InIndex = 0, IsIn = false, Label = "isState" };
        /// <summary>
        /// Inverted output on selector 16, which is the value every switch in this class uses for
        /// it, not 1. When bit 0 of DigiStateOut is set, this output reads false, 0 or 0.0f.
        /// </summary>
        public umsrBlockConnection NotIsstate_Connection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = "NICHT  ", IsNot = true, BindingVar = nameof(DigiStateIOut), BindingConnectionVar = "NotIsstate_OutConnection", CanInSet = true, InIndex = 16, IsIn = false, Label = "! isState" };

        //-----------------------------------------------------------------
        // Speicheradressen
        //-----------------------------------------------------------------

        public int statenr_var_memaddr = 68;
        /// <summary>
        /// The device address is Id * 200 + offset, so Id 3 gives 668 for statenr_var and 672 here.
        /// WriteInValaue reads these two fields, but the property setters use the literals 68 and
        /// 72, so changing a field alone does not move the setters' writes.
        /// </summary>
        public int is_state_nr_var_memaddr = 72;


        /// <summary>
        /// Creates a block with defaults only: no Id is assigned, no ExtCode is given and no stored
        /// data is read.
        /// </summary>
        public umsrBlock_Zustandsautomat_Is_State(umsrDevice dev) : base(dev)
        {
            SetDefaults();
        }
        /// <summary>
        /// Id is set before SetDefaults. MetaInfo.ExtCode is then assigned and InitByExtCode runs a
        /// second time, so the code passed in here replaces whatever code was in effect during
        /// SetDefaults.
        /// </summary>
        public umsrBlock_Zustandsautomat_Is_State(umsrDevice dev, byte id, int ExtCode = 0) : base(dev)
        {
            Id = id;

            SetDefaults();

            MetaInfo.ExtCode = ExtCode;
            InitByExtCode();
        }
        /// <summary>
        /// Loads a stored block. SetDefaults runs before BlockInit so that the defaults cannot
        /// later overwrite the loaded bytes, and InitByExtCode runs last, after the data is in
        /// place.
        /// </summary>
        public umsrBlock_Zustandsautomat_Is_State(umsrDevice dev, byte id, byte[] ba) : base(dev)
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
            // This identity (BlockCode, BlockName, BlockLabel, BlockDesc) is shared with the Is
            // States block below; FunctionCode is what distinguishes this block from that one.
            BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_ZUSTANDSAUTOMAT;
            BlockName = "Zustandsautomaten";
            BlockLabel = "St";
            BlockDesc = "Funktionsgruppe zum Aufbauen von Zustandsautomaten ( finite state machine, FSM, endlicher Automat )";


            // Picks the Is State function within that block code; Name, Desc and Label after it
            // are display texts only.
            FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ZUSTANDSAUTOMAT_IS_STATE;
            Name = "Is State";    /// Name des Blocks , None leer
            Desc = "Ist der Zustand gleich ..."; /// Langer Beschreibungstext
            Label = "IsS";     /// Kurzform. Max 5 Zeichen

            SymbolFile = "block_image2/isstate.png";

            //---------------------------------------------
            // Default Daten
            ValueVataTyp = 0;


            //-------------------------------------------------------------
            // MetaInfo
            MetaInfo.Format = 3;
            MetaInfo.Name = "Is State";
            MetaInfo.PosX = 00;
            MetaInfo.PosY = 00;
            MetaInfo.ImgAlt = 0;
            MetaInfo.SizeY = 100;
            MetaInfo.Category = "";
            MetaInfo.Unit = "";
            MetaInfo.Setting = 0xFFFF;

            Param = 0;          /// Bool- oder Zeitparameter der im Funkionsblock verwendde werden kann. Frei programmierbar

            // Each constructor path therefore ends with InConnectionList, OutConnectionList and
            // the connection counts rebuilt from the current connection properties.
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
            // The backing fields are written directly, so loading raises no PropertyChanged and
            // sends nothing to the device. Each int takes four bytes in BitConverter's native byte
            // order.
            pos += 4;
            _is_state_nr_var = BitConverter.ToInt32(ba, pos);
            pos += 4;

            //----------------------------------------------
            // In- Variablen Verbindungen
            Statenr_Connection.BlockId = ba[pos]; pos++;
            // Each input connection takes two bytes, the source BlockId and then its ValSel, in
            // the order GetBlockDetails writes them. After the two ints, pos ends 12 bytes past
            // its start.
            Statenr_Connection.ValSel = ba[pos]; pos++;
            Is_State_Nr_Connection.BlockId = ba[pos]; pos++;
            Is_State_Nr_Connection.ValSel = ba[pos]; pos++;

            //----------------------------------------------
        }


        //==================================================================================
        // BlockDataDetailsUpdate
        //==================================================================================
        public override void BlockDataDetailsUpdate(byte[] ba, ref int pos)
        {
            // Only the two ints, eight bytes, are refreshed; unlike InitBlockDetails this method
            // does not touch the connection bytes, so pos advances by eight.
            int else_int = 0;

            //----------------------------------------------
            // Feldvariblen auf den Startwert

            else_int = BitConverter.ToInt32(ba, pos);
            pos += 4;
            // Sets the backing field instead of the property, so an update is not sent back
            // through Device.commands the way the setter would send it. PropertyChanged fires only
            // on a difference: if 2 is stored and 2 arrives, nothing happens.
            if (_statenr_var != else_int)
            {
                _statenr_var = else_int;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(statenr_var)));
            }

            else_int = BitConverter.ToInt32(ba, pos);
            pos += 4;
            if (_is_state_nr_var != else_int)
            {
                _is_state_nr_var = else_int;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(is_state_nr_var)));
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
            // Written in the same order InitBlockDetails reads: statenr_var, is_state_nr_var, then
            // the connection bytes. From pos, ba needs room for 12 bytes or BlockCopy throws.
            System.Buffer.BlockCopy(bb, 0, ba, pos, bb.Length); pos += 4;

            // is_state_nr_var
            bb = BitConverter.GetBytes(is_state_nr_var);
            System.Buffer.BlockCopy(bb, 0, ba, pos, bb.Length); pos += 4;

            // Die Feldvariblen die an anderen Stellen auch bearbeitet werden müssen über
            // spezielle Zugriffsmethoden kopieren

            //=====================================================
            // Verbindungsvariablen In
            //=====================================================
            ba[pos] = Statenr_Connection.BlockId; pos++;
            ba[pos] = Statenr_Connection.ValSel; pos++;
            ba[pos] = Is_State_Nr_Connection.BlockId; pos++;
            ba[pos] = Is_State_Nr_Connection.ValSel; pos++;

            //=====================================================
        }

        /// <summary>
        /// The state-number value used by the connection binding and by the GetInConValue and
        /// SetInConValue switches.
        /// </summary>
        public int statenr_var
        {
            get
            {
                return _statenr_var;
            }
            set
            {
                // An unchanged value returns early, so nothing is sent and no PropertyChanged is
                // raised.
                if (_statenr_var == value) return;
                // Without a device or command object the value is still stored and announced
                // locally; only the device write is skipped.
                if (this.Device != null && Device.commands != null)
                {
                    // Sends the four bytes to Id * 200 + 68, the address WriteInValaue uses for
                    // selector 0; for Id 2 that is 468.
                    Device.commands.umsr_BlockSetBlockConfig(this.Id * 200u + 68, 4, BitConverter.GetBytes(value));
                }
                // The field changes only after the send attempt, so listeners are notified once
                // the command has been issued.
                _statenr_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(statenr_var)));
            }
        }
        public int is_state_nr_var
        {
            get
            {
                return _is_state_nr_var;
            }
            set
            {
                if (_is_state_nr_var == value) return;
                if (this.Device != null && Device.commands != null)
                {
                    // Same pattern at offset 72; for Id 2 the address is 472.
                    Device.commands.umsr_BlockSetBlockConfig(this.Id * 200u + 72, 4, BitConverter.GetBytes(value));
                }
                _is_state_nr_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(is_state_nr_var)));
            }
        }

        /// <summary>
        /// InitBlockDetails and BlockDataDetailsUpdate write these fields directly to bypass the
        /// device write done by the setters.
        /// </summary>
        private int _statenr_var = 0;
        private int _is_state_nr_var = 0;

        //****************************************************************************
        // InitConnektionList
        //****************************************************************************

        public void InitConnektionLists()
        {
            // Fresh lists are built on every call, so calling this again replaces the arrays
            // instead of adding to them.
            List<umsrBlockConnection> inList = new List<umsrBlockConnection>();
            List<umsrBlockConnection> outList = new List<umsrBlockConnection>();
            List<umsrInternVarDesc> InternVarableList = new List<umsrInternVarDesc>();


            //---------------------------------------------------------------------------------
            // Eingänge hinzufügen
            inList.Add(Statenr_Connection);
            // List order gives the inputs positions 0 and 1 in InConnectionList, matching their
            // InIndex values.
            inList.Add(Is_State_Nr_Connection);

            //---------------------------------------------------------------------------------
            // Ausänge hinzufügen
            outList.Add(Isstate_OutConnection);
            // The outputs take list positions 0 and 1 although their InIndex values are 0 and 16.
            // Since both outputs are dig_type and both inputs int_type, the counts below come out
            // as 0 numeric out, 2 numeric in, 2 digital out and 0 digital in.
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
                // Each connection keeps a back-reference to this block through parentblock.
                bl.parentblock = this;
            }
            foreach (umsrBlockConnection bl in outList)
            {
                bl.parentblock = this;
            }

            // Listen in die Array schreiben
            InConnectionList = inList.ToArray();
            OutConnectionList = outList.ToArray();
            // No internal variables are defined, so InternVariableList becomes an empty array, not
            // null.
            InternVariableList = InternVarableList.ToArray();
        }

        //******************************************************************************
        #region Connectionmethoden
        public override bool GetInConValue(int valsel, ref bool val)
        {
            // Any nonzero number reads as true: state 3 gives true, 0 gives false. Other selectors
            // leave val unchanged and return false.
            switch (valsel)
            {
                case 0: val = (statenr_var != 0); return true;
                case 1: val = (is_state_nr_var != 0); return true;
            }

            return false;
        }
        public override bool GetInConValue(int valsel, ref int val)
        {
            switch (valsel)
            {
                case 0: val = statenr_var; return true;
                case 1: val = is_state_nr_var; return true;
            }
            return false;
        }
        public override bool GetInConValue(int valsel, ref float val)
        {
            switch (valsel)
            {
                case 0: val = statenr_var; return true;
                case 1: val = is_state_nr_var; return true;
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
                case 1: return is_state_nr_var;
            }
            // Unknown selectors return 0, which a caller cannot tell apart from a real value of 0.
            return 0;
        }
        /// <summary>
        /// These texts match the connection Labels except for the inverted one, which has no space:
        /// '!isState' here, '! isState' on the connection.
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
                case 1: return "is state nr";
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
            // true stores 1 and false stores 0. The value goes through the setter, so a change is
            // also sent to the device.
            switch (valsel)
            {
                case 0: statenr_var = (val) ? 1 : 0; return;

                case 1: is_state_nr_var = (val) ? 1 : 0; return;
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
            // Because the setters are used, an equal value is ignored and a new one is sent to the
            // device; other selectors do nothing.
            switch (valsel)
            {
                case 0: statenr_var = val; return;

                case 1: is_state_nr_var = val; return;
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
                // The cast truncates toward zero: 2.9 becomes 2 and -1.7 becomes -1.
                case 0: statenr_var = (int)val; return;

                case 1: is_state_nr_var = (int)val; return;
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
            // Waits up to 1000 ms for DataUpdateLock. On timeout it returns silently and the value
            // is not written at all.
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

                // Selectors 0 and 1 pick a value and its offset field; any other selector leaves
                // ba null, so nothing is sent.
                switch (valsel)
                {
                    case 0: ba = BitConverter.GetBytes(statenr_var); memaddr = statenr_var_memaddr; break;
                    case 1: ba = BitConverter.GetBytes(is_state_nr_var); memaddr = is_state_nr_var_memaddr; break;
                }
                // The address is built as in the setters: Id 3 with selector 1 gives 3 * 200 + 72
                // = 672, and the length is the four bytes of the int.
                if (ba != null) Device.commands.umsr_BlockSetBlockConfig(Id * 200u + (uint)memaddr, (uint)ba.Length, ba);
            }
            finally
            {
                // Running in finally, the lock is released even when the send throws.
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
            // Only bit 0 of DigiStateOut counts. With 0x03, selector 0 gives true and selector 16
            // gives false; with 0x02 they give false and true.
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
            // Both outputs are digital; any other selector yields No.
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

            // Both inputs (0 and 1) are int; every other selector returns No.
            if (valsel == 0 || valsel == 1) return BlockConnectionDataTyp.int_type;
            return BlockConnectionDataTyp.No;
        }

        #endregion
        //*************************************************************************
        #region other

        //-------------------------------------------------------------------------
        /// <summary>
        /// Liefert einen Text der den Hardparameter angezeigt wenn es keine
        /// Eingangsverbindungen gibt
        /// </summary>
        /// <returns></returns>
        public override string GetBlockParamText()
        {
            // Shows the comparison number on two lines, the label first and the value below it,
            // for example 'is state nr' and then '5'.
            return "is state nr" + "\n" + is_state_nr_var.ToString();
        }

        //-------------------------------------------------------------------------
        /// <summary>
        /// wird bei einem neu gezeichnetem Block aufgerufen
        /// </summary>
        /// <returns>true wenn die Verbindung initialisiert ist</returns>
        public override bool InitNewBlock()
        {
            //.....................................................
            umsrBlock zelem = (from b in Device.BlockList where b.MetaInfo.BlattNummer == MetaInfo.BlattNummer && b is Blocks.umsrBlock_Zustandsautomat_Zustandsvariable select b).FirstOrDefault();
            // zelem is the first state-variable block in Device.BlockList with the same
            // MetaInfo.BlattNummer. If there is none, the stateNr input keeps its current wiring.
            if (zelem != null)
            {
                Statenr_Connection.BlockId = zelem.Id;
                // The as-cast cannot give null here because the query already filtered with is.
                // ValSel takes that block's Statenr_OutConnection.InIndex, so the input reads its
                // state-number output.
                Statenr_Connection.ValSel = (zelem as umsrBlock_Zustandsautomat_Zustandsvariable).Statenr_OutConnection.InIndex;
            }

            // The base handling runs in every case, and its result is returned.
            return base.InitNewBlock();
        }
        #endregion
    }
}
