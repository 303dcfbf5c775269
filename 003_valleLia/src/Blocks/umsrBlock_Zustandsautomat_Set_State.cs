/*
 * Models one "Set State" function block in a state-machine group on a connected device. It has two
 * digital inputs (set, and), a state-variable reference and the state number to set, and offers
 * isSet and its inverse as outputs. InitBlockDetails reads the block's record and GetBlockDetails
 * writes it in the same 16-byte order, while BlockDataDetailsUpdate refreshes only the two
 * integers from live data. Edits to the integers go through their property setters, which send
 * four bytes to the device at Id * 200 plus a fixed offset and then raise PropertyChanged; the
 * digital inputs are bits in DigiStateIn that WriteInValaue sends. The valsel numbers (inputs 0 to
 * 3, outputs 0 and 16) recur in every lookup method and must stay in step with the connections'
 * InIndex values.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.ComponentModel;
using System.IO.Ports;
using System.Threading;

namespace valleLia.Blocks
{
    /// <summary>
    /// DigiStateIn holds set in bit 0 and and in bit 1, and bit 0 of DigiStateOut holds the result;
    /// the two integer inputs live in their own backing fields.
    /// </summary>
    public class umsrBlock_Zustandsautomat_Set_State : umsrBlock
    {
        /// <summary>
        /// Backing store for setstatenr_var. It starts at 0, like the connection's DefaultValue.
        /// InitBlockDetails and BlockDataDetailsUpdate write it directly, so neither path sends the
        /// value back to the device.
        /// </summary>
        private int _setstatenr_var;

        /// <summary>
        /// set is bit 0 of DigiStateIn. Its InIndex 0 is the valsel that GetInConValue,
        /// SetInConValue and WriteInValaue use for it.
        /// </summary>
        public umsrBlockConnection Set_Connection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = "Setze den Zustand, solange eine 1 am Eingang anliegt", BindingVar = "DigiStateIn_Bit0", BindingConnectionVar = nameof(Set_Connection), InIndex = 0, IsIn = true, Label = "set" };
        /// <summary>
        /// The default is "1", and SetDefaults sets bit 1 of DigiStateIn to match, so an
        /// unconnected and input starts true.
        /// </summary>
        public umsrBlockConnection And_Connection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "1", Desc = "Zusätzliche Bedingung für das Setzten des Zustands.", BindingVar = "DigiStateIn_Bit1", BindingConnectionVar = nameof(And_Connection), InIndex = 1, IsIn = true, Label = "and" };
        /// <summary>
        /// BindingVar names the statevar_var property rather than a bit. The default 255 equals the
        /// initial value of _statevar_var.
        /// </summary>
        public umsrBlockConnection Statevar_Connection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.intBlockID_type, DefaultValue = "255", Desc = "Verbindung zu einer Zustandsvariablen", BindingVar = nameof(statevar_var), BindingConnectionVar = nameof(Statevar_Connection), InIndex = 2, IsIn = true, Label = "stateVar" };
        public umsrBlockConnection Setstatenr_Connection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.int_type, DefaultValue = "0", Desc = "Die zu setzende Zustandsnummer", BindingVar = nameof(setstatenr_var), BindingConnectionVar = nameof(Setstatenr_Connection), InIndex = 3, IsIn = true, Label = "setStateNr" };

        /// <summary>
        /// isSet reads bit 0 of DigiStateOut, which GetConValue returns at valsel 0.
        /// </summary>
        public umsrBlockConnection Isset_OutConnection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = "Der Zustandswechsel soll durchgeführt werden.", BindingVar = "DigiStateIOut", BindingConnectionVar = nameof(Isset_OutConnection), InIndex = 0, IsIn = false, Label = "isSet" };
        /// <summary>
        /// Inverted view of the same output bit, placed at index 16 rather than 1; GetConValue,
        /// GetOutLabel and GetOutConnectionDataTyp all recognise 16 for it.
        /// </summary>
        public umsrBlockConnection NotIsset_Connection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = "NICHT  Der Zustandswechsel soll durchgeführt werden.", IsNot = true, BindingVar = "DigiStateIOut", BindingConnectionVar = "NotIsset_OutConnection", CanInSet = true, InIndex = 16, IsIn = false, Label = "! isSet" };
        /// <summary>
        /// Starts at 255, like Statevar_Connection's DefaultValue, and the getter returns it until
        /// a record or a data update overwrites it.
        /// </summary>
        private int _statevar_var = 255;

        /// <summary>
        /// Byte offsets inside the block's device config area. WriteInValaue adds them to Id * 200,
        /// so Id 3 gives 3 * 200 + 68 = 668 for the state variable and 672 for the state number.
        /// </summary>
        public int statevar_var_memaddr = 68;
        public int setstatenr_var_memaddr = 72;

        /// <summary>
        /// Builds a block with defaults only; Id is not assigned here.
        /// </summary>
        public umsrBlock_Zustandsautomat_Set_State(umsrSystem.umsrDevice dev) : base(dev)
        {
            SetDefaults();
        }
        /// <summary>
        /// SetDefaults already calls InitByExtCode before MetaInfo.ExtCode holds the given value,
        /// so InitByExtCode runs a second time after the code is stored.
        /// </summary>
        public umsrBlock_Zustandsautomat_Set_State(umsrSystem.umsrDevice dev, byte id, int ExtCode = 0) : base(dev)
        {
            Id = id;
            SetDefaults();
            MetaInfo.ExtCode = ExtCode;
            InitByExtCode();
        }
        /// <summary>
        /// Order matters: defaults come first, then BlockInit with the record bytes, so the
        /// extension code is applied after the record is read.
        /// </summary>
        public umsrBlock_Zustandsautomat_Set_State(umsrSystem.umsrDevice dev, byte id, byte[] ba) : base(dev)
        {
            Id = id;
            SetDefaults();
            BlockInit(id, ba);
            InitByExtCode();
        }

        /// <summary>
        /// Resets identity, meta info and input bits, then rebuilds the connection arrays. Every
        /// constructor calls it first, so in the record-based constructor BlockInit runs after
        /// these defaults.
        /// </summary>
        public void SetDefaults()
        {
            // DataLength is the live data from record offset 60: 8 state bytes and the two Int32
            // values (bytes 60..75). The connection bytes follow it.
            DataLength = 16;
            // Block-Grundeinstellungen
            BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_ZUSTANDSAUTOMAT;
            BlockName = "Zustandsautomaten";
            BlockLabel = "St";
            BlockDesc = "Funktionsgruppe zum Aufbauen von Zustandsautomaten ( finite state machine, FSM, endlicher Automat )";

            // Grundeinstellungen dieser FunctionCode
            FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ZUSTANDSAUTOMAT_SET_STATE;
            Name = "Set State";
            Desc = "Setze den Zustand einer Zustandsvariablen.";
            Label = "SetS";
            SymbolFile = "block_image2/set_state.png";

            // Defaults setzen
            ValueVataTyp = 0;

            MetaInfo.Format = 3;                                                                                                // Format
            MetaInfo.Name = "Set State";                                                                                        // Name des Blockes
            MetaInfo.PosX = 0;                                                                                                  // XPos im AutoLayout
            MetaInfo.PosY = 0;                                                                                                  // YPos im AutoLayout
            MetaInfo.ImgAlt = 0;                                                                                                // Alternatives Bild wenn mehr als 1 Bild
            MetaInfo.SizeY = 100;                                                                                                // V-Size in Prozent
            MetaInfo.Category = "";                                                                                             // Zusatzinfo im Metablock
            MetaInfo.Unit = "";                                                                                                 // Zusatzinfo im Metablock
            MetaInfo.Setting = 65535;                                                                                           // Blockspezifische Konfiguration aus dem Meta-Block ( z.B. (7 Segment) Digit-Anzahl, (Digital Control) Default Digital Port etc.)
            Param = 0; // Parameter des Blocks

            // DigiStateIn ends as 2: bit 0 (set) is cleared and bit 1 (and) is set, matching the
            // "0" and "1" defaults of the two digital inputs.
            DigiStateIn = 0; //Anfangswert Zustand setzen
            DigiStateIn |= 2;

            // Must run before the block is used, so that InConnectionList and OutConnectionList
            // exist and every connection points back to this block.
            InitConnektionLists();

            InitByExtCode();
        }

        /// <summary>
        /// Block-Initalisierung (block spezifischer Anteil)
        /// </summary>
        /// <param name="id"></param>
        /// <param name="ba"></param>
        /// <param name="pos"></param>
        public override void InitBlockDetails(byte id, byte[] ba, ref int pos)
        {
            // The byte layout must match GetBlockDetails exactly: two little 4-byte ints, then
            // BlockId and ValSel for set, and, stateVar and setStateNr. That is 8 + 8 = 16 bytes.
            _statevar_var = BitConverter.ToInt32(ba, pos);
            pos += 4;
            // Both values go into the backing fields, not the properties, so reading a record
            // raises no PropertyChanged and sends nothing to the device.
            _setstatenr_var = BitConverter.ToInt32(ba, pos);
            pos += 4;

            // pos moves one byte at a time, so the caller's pos ends on the first byte after this
            // block's data.
            Set_Connection.BlockId = ba[pos];
            pos += 1;
            Set_Connection.ValSel = ba[pos];
            pos += 1;
            And_Connection.BlockId = ba[pos];
            pos += 1;
            And_Connection.ValSel = ba[pos];
            pos += 1;
            Statevar_Connection.BlockId = ba[pos];
            pos += 1;
            Statevar_Connection.ValSel = ba[pos];
            pos += 1;
            Setstatenr_Connection.BlockId = ba[pos];
            pos += 1;
            Setstatenr_Connection.ValSel = ba[pos];
            pos += 1;
        }

        // Datenupdate  Achtung nicht von Editierbaren Variablen Lesen!
        public override void BlockDataDetailsUpdate(byte[] ba, ref int pos)
        {
            // Reads only the two integers (8 bytes), not the connection bytes. It updates the
            // backing fields, so no value is written back to the device.
            int v = 0;
            v = BitConverter.ToInt32(ba, pos);
            pos += 4;
            // PropertyChanged fires only when the polled value differs, so repeated identical
            // updates stay silent.
            if (_statevar_var != v)
            {
                _statevar_var = v;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(statevar_var)));
            }
            v = BitConverter.ToInt32(ba, pos);
            pos += 4;
            if (_setstatenr_var != v)
            {
                _setstatenr_var = v;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(setstatenr_var)));
            }
        }

        public override void GetBlockDetails(byte id, byte[] ba, ref int pos)
        {
            // Mirrors InitBlockDetails field for field. BitConverter uses host byte order on both
            // sides, so a record written here reads back unchanged on the same host.
            byte[] tmp = BitConverter.GetBytes(statevar_var);
            Buffer.BlockCopy(tmp, 0, ba, pos, tmp.Length);
            pos += 4;
            tmp = BitConverter.GetBytes(setstatenr_var);
            Buffer.BlockCopy(tmp, 0, ba, pos, tmp.Length);
            pos += 4;
            // ba must have at least 16 bytes free from pos; otherwise BlockCopy or the indexed
            // writes throw.
            ba[pos] = Set_Connection.BlockId;
            pos += 1;
            ba[pos] = Set_Connection.ValSel;
            pos += 1;
            ba[pos] = And_Connection.BlockId;
            pos += 1;
            ba[pos] = And_Connection.ValSel;
            pos += 1;
            ba[pos] = Statevar_Connection.BlockId;
            pos += 1;
            ba[pos] = Statevar_Connection.ValSel;
            pos += 1;
            ba[pos] = Setstatenr_Connection.BlockId;
            pos += 1;
            ba[pos] = Setstatenr_Connection.ValSel;
            pos += 1;
        }

        public int statevar_var
        {
            get
            {
                return _statevar_var;
            }
            set
            {
                // Setting an equal value returns early: nothing goes to the device and no event is
                // raised.
                if (_statevar_var == value) return;
                // The device is written before the local field; with no Device or no commands, the
                // value changes only locally.
                if ((Device != null) && (Device.commands != null))
                {
                    // Example: for Id 2 this writes four bytes at 2 * 200 + 68 = 468.
                    Device.commands.umsr_BlockSetBlockConfig((uint)(Id * 200 + 68), 4, BitConverter.GetBytes(value));
                }
                _statevar_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(statevar_var)));
            }
        }

        public int setstatenr_var
        {
            get
            {
                return _setstatenr_var;
            }
            set
            {
                // Same pattern as statevar_var: equal values are ignored, and the device write
                // precedes the local update.
                if (_setstatenr_var == value) return;
                if ((Device != null) && (Device.commands != null))
                {
                    // Example: for Id 2 this writes four bytes at 2 * 200 + 72 = 472.
                    Device.commands.umsr_BlockSetBlockConfig((uint)(Id * 200 + 72), 4, BitConverter.GetBytes(value));
                }
                _setstatenr_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(setstatenr_var)));
            }
        }



        /// <summary>
        /// The order in which connections are added fixes their positions in InConnectionList and
        /// OutConnectionList. The block has no internal variables, so InternVariableList is empty.
        /// </summary>
        public void InitConnektionLists()
        {
            List<umsrBlockConnection> inconnlist = new List<umsrBlockConnection>();
            List<umsrBlockConnection> outconnlist = new List<umsrBlockConnection>();
            List<umsrInternVarDesc> varlist = new List<umsrInternVarDesc>();

            inconnlist.Add(Set_Connection);
            inconnlist.Add(And_Connection);
            inconnlist.Add(Statevar_Connection);
            inconnlist.Add(Setstatenr_Connection);

            outconnlist.Add(Isset_OutConnection);
            outconnlist.Add(NotIsset_Connection);

            // Any type other than dig_type counts as numeric, intBlockID_type included. That gives
            // 0 numeric outputs, 2 numeric inputs (stateVar, setStateNr), 2 digital outputs and 2
            // digital inputs.
            NumericOutConnectionCount = outconnlist.Where((b) => (b.DataType != BlockConnectionDataTyp.dig_type)).Count();
            NumericInConnectionCout = inconnlist.Where((b) => (b.DataType != BlockConnectionDataTyp.dig_type)).Count();
            DigitalOutConnectionCount = outconnlist.Where((b) => (b.DataType == BlockConnectionDataTyp.dig_type)).Count();
            DigitalInConnectionCount = inconnlist.Where((b) => (b.DataType == BlockConnectionDataTyp.dig_type)).Count();

            // parentblock links each connection back to this block.
            foreach (var tmp in inconnlist) tmp.parentblock = this;
            foreach (var tmp in outconnlist) tmp.parentblock = this;
            InConnectionList = inconnlist.ToArray();
            OutConnectionList = outconnlist.ToArray();
            InternVariableList = varlist.ToArray();
        }

        /// <summary>
        /// gibt false zurück wenn valsel im Block unbekannt, anosnsten true und einen Wert
        /// </summary>
        /// <param name="valsel"></param>
        /// <param name="val"></param>
        /// <returns></returns>
        public override bool GetInConValue(int valsel, ref bool val)
        {
            // Digital inputs come from their bits. The integer inputs read true when nonzero, so
            // the default stateVar of 255 reads true. An unknown valsel returns false and leaves
            // val unchanged.
            switch (valsel)
            {
                case 0: //set
                    val = (DigiStateIn & 1) != 0 ? true : false;
                    return true;
                case 1:  //and
                    val = (DigiStateIn & 2) != 0 ? true : false;
                    return true;
                case 2:  //state variable
                    val = statevar_var == 0 ? false : true;
                    return true;
                case 3: //setstatenr
                    val = setstatenr_var == 0 ? false : true;
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Bits become 1 or 0, and the integer inputs are returned raw.
        /// </summary>
        public override bool GetInConValue(int valsel, ref int val)
        {
            switch (valsel)
            {
                case 0: //set
                    val = (DigiStateIn & 1) != 0 ? 1 : 0;
                    return true;
                case 1:  //and
                    val = (DigiStateIn & 2) != 0 ? 1 : 0;
                    return true;
                case 2:  //state variable
                    val = statevar_var;
                    return true;
                case 3: //setstatenr
                    val = setstatenr_var;
                    return true;
            }

            return false;
        }

        /// <summary>
        /// The integers convert implicitly to float, so values above 2^24 can round; for example,
        /// 16777217 becomes 16777216f.
        /// </summary>
        public override bool GetInConValue(int valsel, ref float val)
        {
            switch (valsel)
            {
                case 0: //set
                    val = (DigiStateIn & 1) != 0 ? 1.0f : 0.0f;
                    return true;
                case 1:  //and
                    val = (DigiStateIn & 2) != 0 ? 1.0f : 0.0f;
                    return true;
                case 2:  //state variable
                    val = statevar_var;
                    return true;
                case 3: //setstatenr
                    val = setstatenr_var;
                    return true;
            }

            return false;
        }
        /// <summary>
        /// An unknown valsel returns 0, the same as a cleared bit or a zero input, so callers that
        /// need to tell these apart must use the bool-returning overloads.
        /// </summary>
        public override double GetInConValue(int valsel)
        {
            switch (valsel)
            {
                case 0: //set
                    return (DigiStateIn & 1) != 0 ? 1 : 0;
                case 1:  //and
                    return (DigiStateIn & 2) != 0 ? 1 : 0;
                case 2:  //state variable
                    return statevar_var;
                case 3: //setstatenr
                    return setstatenr_var;
            }
            return 0;
        }

        /// <summary>
        /// Only indices 0 and 16 have labels; anything else gets an empty string.
        /// </summary>
        public override String GetOutLabel(int valsel)
        {
            switch (valsel)
            {
                case 0:
                    return "isSet";
                case 16:
                    return "!isSet";

            }
            return "";
        }

        /// <summary>
        /// Labels for the four inputs 0 to 3; other indices get an empty string.
        /// </summary>
        public override String GetInLabel(int valsel)
        {
            switch (valsel)
            {
                case 0:
                    return "set";
                case 1:
                    return "and";
                case 2:
                    return "stateVar";
                case 3:
                    return "setStateNr";
            }
            return "";
        }

        /// <summary>
        /// Bits change by masking, so the other bit is kept. Valsel 2 and 3 go through the property
        /// setters, which means a device write and PropertyChanged when the value changes.
        /// </summary>
        public override void SetInConValue(int valsel, bool val)
        {
            switch (valsel)
            {
                case 0:
                    // Example: with DigiStateIn = 3, set false gives 3 & 0xFFFE = 2, so and stays
                    // set.
                    if (val) DigiStateIn |= 0x0001;
                    else DigiStateIn &= 0xFFFE; //0x0001
                    break;
                case 1:
                    if (val) DigiStateIn |= 0x0002;
                    else DigiStateIn &= 0xFFFD; //0x0002
                    break;
                case 2:
                    // true stores 1 and false stores 0 as the state variable, through the setter.
                    statevar_var = val ? 1 : 0;
                    break;
                case 3:
                    setstatenr_var = val ? 1 : 0;
                    break;
            }
        }

        /// <summary>
        /// Any nonzero value sets the bit; for example, 5 sets bit 0 just as 1 does.
        /// </summary>
        public override void SetInConValue(int valsel, int val)
        {
            switch (valsel)
            {
                case 0:
                    if (val != 0) DigiStateIn |= 0x0001;
                    else DigiStateIn &= 0xFFFE;
                    break;
                case 1:
                    if (val != 0) DigiStateIn |= 0x0002;
                    else DigiStateIn &= 0xFFFD;
                    break;
                case 2:
                    statevar_var = val;
                    break;
                case 3:
                    setstatenr_var = val;
                    break;
            }
        }

        /// <summary>
        /// Any nonzero float, 0.1f included, sets a bit. For the integer inputs, the cast truncates
        /// toward zero: 2.9f stores 2 and -1.5f stores -1.
        /// </summary>
        public override void SetInConValue(int valsel, float val)
        {
            switch (valsel)
            {
                case 0:
                    if (val != 0.0f) DigiStateIn |= 0x0001;
                    else DigiStateIn &= 0xFFFE;
                    break;
                case 1:
                    if (val != 0.0f) DigiStateIn |= 0x0002;
                    else DigiStateIn &= 0xFFFD;
                    break;
                case 2:
                    statevar_var = (int)val;
                    break;
                case 3:
                    setstatenr_var = (int)val;
                    break;
            }
        }

        /// <summary>
        /// Waits up to 1000 ms for DataUpdateLock; if the lock is not gained, it returns without
        /// sending and without retrying. Valsel 0 and 1 both send the whole DigiStateIn word at
        /// DigiStateInAddrOffset, so writing one bit also sends the current value of the other.
        /// </summary>
        public override void WriteInValaue(int valsel)
        {
            if (!Monitor.TryEnter(DataUpdateLock, 1000)) return;
            try
            {
                byte[] tmp = null;
                int adroffs = 0;
                switch (valsel)
                {
                    case 0:
                        tmp = BitConverter.GetBytes(DigiStateIn);
                        adroffs = DigiStateInAddrOffset;
                        break;
                    case 1:
                        tmp = BitConverter.GetBytes(DigiStateIn);
                        adroffs = DigiStateInAddrOffset;
                        break;
                    case 2:
                        tmp = BitConverter.GetBytes(statevar_var);
                        adroffs = statevar_var_memaddr;
                        break;
                    case 3:
                        tmp = BitConverter.GetBytes(setstatenr_var);
                        adroffs = setstatenr_var_memaddr;
                        break;
                }
                // An unknown valsel leaves tmp null and nothing is sent. Otherwise the address is
                // Id * 200 + adroffs; for example, Id 2 with valsel 3 gives 472, and the byte
                // count comes from tmp.Length.
                if (tmp != null) Device.commands.umsr_BlockSetBlockConfig((uint)(Id * 200 + adroffs), (uint)tmp.Length, tmp);
            }
            finally
            {
                // Runs even if the send throws. It is reached only after TryEnter succeeded,
                // because the failed case returns before the try.
                Monitor.Exit(DataUpdateLock);
            }
        }

        /// <summary>
        /// Only bit 0 of DigiStateOut counts, and 16 is its complement. With DigiStateOut = 1,
        /// isSet is true and !isSet false; with 2, isSet is false and !isSet true, because bit 1 is
        /// ignored.
        /// </summary>
        public override bool GetConValue(int valsel, ref bool val)
        {
            switch (valsel)
            {
                case 0: //Isset
                    val = (DigiStateOut & 1) != 0 ? true : false;
                    return true;
                case 16:  //notIsset
                    val = (DigiStateOut & 1) == 0 ? true : false;
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Same bit test as the bool overload, returned as 1 or 0.
        /// </summary>
        public override bool GetConValue(int valsel, ref int val)
        {
            switch (valsel)
            {
                case 0: //Isset
                    val = (DigiStateOut & 1) != 0 ? 1 : 0;
                    return true;
                case 16:  //notIsset
                    val = (DigiStateOut & 1) == 0 ? 1 : 0;
                    return true;
            }
            return false;
        }

        public override bool GetConValue(int valsel, ref float val)
        {
            switch (valsel)
            {
                case 0: //Isset
                    val = (DigiStateOut & 1) != 0 ? 1.0f : 0.0f;
                    return true;
                case 16:  //notIsset
                    // The ternary is written the other way round from the one above, but it still
                    // gives 1.0f exactly when bit 0 is clear.
                    val = (DigiStateOut & 1) != 0 ? 0.0f : 1.0f;
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Both outputs are digital; any other valsel reports No.
        /// </summary>
        public override BlockConnectionDataTyp GetOutConnectionDataTyp(int valsel)
        {
            switch (valsel)
            {
                case 0: //Isset
                    return BlockConnectionDataTyp.dig_type;
                case 16:  //notIsset
                    return BlockConnectionDataTyp.dig_type;
            }
            return BlockConnectionDataTyp.No;
        }

        /// <summary>
        /// Besides the inputs 0 to 3, this also answers for 16 and 17; unknown indices report No.
        /// </summary>
        public override BlockConnectionDataTyp GetInConnectionDataTyp(int valsel)
        {
            switch (valsel)
            {
                case 0: //Set
                    return BlockConnectionDataTyp.dig_type;
                // Indices 16 and 17 are the inverted views of "set" and "and". stateVar (2) is a
                // block id and setStateNr (3) an int.
                case 16:  //not Set
                    return BlockConnectionDataTyp.dig_type;
                case 1: //And
                    return BlockConnectionDataTyp.dig_type;
                case 17:  //not And
                    return BlockConnectionDataTyp.dig_type;
                case 2: //stateVar
                    return BlockConnectionDataTyp.intBlockID_type;
                case 3: //setStateNr
                    return BlockConnectionDataTyp.int_type;
            }
            return BlockConnectionDataTyp.No;
        }


        /// <summary>
        /// Gibt einen Blockspezidischen Parameter zurück der einen nützlichen Blockspezifischen Wert in einem kurzen aussagekräftigen Text enthält
        /// </summary>
        /// <returns></returns>
        public override string GetBlockParamText()
        {
            // The newline puts the number under its label; for example, a state number of 5 gives
            // "setStateNr\n5".
            return "setStateNr\n" + setstatenr_var.ToString();
        }
    }


}
