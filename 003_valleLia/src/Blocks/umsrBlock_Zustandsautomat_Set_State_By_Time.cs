/*
 * Mirrors one device-side state-machine block that, by its own descriptions, sets a linked state
 * variable to a given state number after a time in ms. It keeps the block's five 32-bit values and
 * its input wiring in step with the device. The values live in private fields behind public
 * properties whose setters send each change to device address Id * 200 plus a fixed offset, then
 * raise PropertyChanged. InitBlockDetails and GetBlockDetails read and write one shared byte
 * layout: five ints, then a block id and value selector for each of the five inputs.
 * BlockDataDetailsUpdate refreshes only the ints, and the valsel-based getters and setters map
 * connector numbers onto these fields and onto the DigiStateIn and DigiStateOut bit words.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace valleLia.Blocks
{
    /// <summary>
    /// Five inputs and three outputs are declared as connection objects below. Their InIndex values
    /// are the valsel numbers used by the switch methods further down, so changing one means
    /// changing the matching case in every switch.
    /// </summary>
    public class umsrBlock_Zustandsautomat_Set_State_By_Time : umsrBlock
    {

        //Input Connections________________________

        public umsrBlockConnection And_Connection { get; set; } =
            new umsrBlockConnection()
            {

                DataType = BlockConnectionDataTyp.dig_type,
                DefaultValue = "1",
                Desc = "Zusätzliche Bedingung",
                BindingVar = "DigiStateIn_Bit0",
                BindingConnectionVar = "And_Connection",
                InIndex = 0,
                IsIn = true,
                Label = "and"
            };

        /// <summary>
        /// Input 1 carries a block id type (intBlockID_type) rather than a plain number; its
        /// default 255 matches the initial value of _statevar_var.
        /// </summary>
        public umsrBlockConnection Statevar_Connection { get; set; } =
            new umsrBlockConnection()
            {
                DataType = BlockConnectionDataTyp.intBlockID_type,
                DefaultValue = "255",
                Desc = "Verbindung zu einer Zustandsvariablen.",
                BindingVar = "statevar_var",
                BindingConnectionVar = "Statevar_Connection",
                InIndex = 1,
                IsIn = true,
                Label = "stateVar"
            };

        /// <summary>
        /// Input 2 holds the state number to write; its default 0 matches _setstatenr_var.
        /// </summary>
        public umsrBlockConnection Setstatenr_Connection { get; set; } =
            new umsrBlockConnection()
            {
                DataType = BlockConnectionDataTyp.int_type,
                DefaultValue = "0",
                Desc = "Die zu setzende Zustandsnummer.",
                BindingVar = "setstatenr_var",
                BindingConnectionVar = "Setstatenr_Connection",
                InIndex = 2,
                IsIn = true,
                Label = "setStateNr"
            };

        /// <summary>
        /// Input 3 is a bit-set type; its default -1 has all 32 bits set in two's complement and
        /// matches _isstate_var.
        /// </summary>
        public umsrBlockConnection Isstate_Connection { get; set; } =
            new umsrBlockConnection()
            {
                DataType = BlockConnectionDataTyp.intBin_type,
                DefaultValue = "-1",
                Desc = "Zustandwechsel nur, wenn die Zustandsvariable einen der ausgewählten Zustände entspricht.",
                BindingVar = "isstate_var",
                BindingConnectionVar = "Isstate_Connection",
                InIndex = 3,
                IsIn = true,
                Label = "isState"
            };

        /// <summary>
        /// Input 4 is the delay in ms; its default 1000 matches _time_var, so a fresh block starts
        /// with one second.
        /// </summary>
        public umsrBlockConnection Time_Connection { get; set; } =
            new umsrBlockConnection()
            {
                DataType = BlockConnectionDataTyp.int_type,
                DefaultValue = "1000",
                Desc = "Zeit in ms",
                BindingVar = "time_var",
                BindingConnectionVar = "Time_Connection",
                InIndex = 4,
                IsIn = true,
                Label = "time"
            };

        // Output OutConenctions___________________

        public umsrBlockConnection Isset_OutConnection { get; set; } =
            new umsrBlockConnection()
            {
                DataType = BlockConnectionDataTyp.dig_type,
                DefaultValue = "0",
                Desc = "Ist gesetzt, wenn die Zeit für einen Zustandswechsel läuft",
                BindingVar = "DigiStateIOut",
                BindingConnectionVar = "Isset_OutConnection",
                InIndex = 0,
                IsIn = false,
                Label = "isSet"

            };

        /// <summary>
        /// The negated output shares BindingVar DigiStateIOut with isSet and is flagged IsNot. It
        /// is addressed as valsel 16, and GetConValue returns the inverse of bit 0 of DigiStateOut
        /// for it.
        /// </summary>
        public umsrBlockConnection NotIsset_Connection { get; set; } =
            new umsrBlockConnection()
            {
                DataType = BlockConnectionDataTyp.dig_type,
                DefaultValue = "0",
                Desc = "NICHT  Ist gesetzt, wenn die Zeit für einen Zustandswechsel läuft",
                IsNot = true,
                BindingVar = "DigiStateIOut",
                BindingConnectionVar = "NotIsset_OutConnection",
                CanInSet = true,
                InIndex = 16,
                IsIn = false,
                Label = "! isSet"

            };

        /// <summary>
        /// The remaining-time output is addressed as valsel 35 and read from resttime_var. It is
        /// the only non-digital output, so NumericOutConnectionCount comes to 1.
        /// </summary>
        public umsrBlockConnection Resttime_OutConnection { get; set; } =
            new umsrBlockConnection()
            {
                DataType = BlockConnectionDataTyp.int_type,
                DefaultValue = "0",
                BindingConnectionVar = "Resttime_OutConnection",
                Desc = "0 wenn kein Zustandwechsel ansteht, sonst die Zeit rückwärts bis zum nächsten Zustandwechsel.",
                BindingVar = "resttime_var",
                InIndex = 35,
                IsIn = false,
                Label = "resttime"
            };

        /// <summary>
        /// Builds a block with defaults only; Id is not assigned here, so SetDefaults runs with
        /// whatever Id already holds.
        /// </summary>
        public umsrBlock_Zustandsautomat_Set_State_By_Time(valleLia.umsrSystem.umsrDevice dev) : base(dev)
        {
            SetDefaults();

        }

        /// <summary>
        /// Builds a block for a given id and ext code without reading any configuration bytes.
        /// </summary>
        public umsrBlock_Zustandsautomat_Set_State_By_Time(
            valleLia.umsrSystem.umsrDevice dev, byte id, int ExtCode = 0) : base(dev)
        {
            Id = id;
            SetDefaults(); //Id setzen     setdefaults benutzt die Blockid für Berechnung von Rückgabewerten...
            // The ext code is stored only after SetDefaults has already run InitByExtCode once, so
            // the second call below is the one that sees the caller's value.
            MetaInfo.ExtCode = ExtCode;
            InitByExtCode();

        }
        /// <summary>
        /// Builds a block for a given id from a configuration byte array.
        /// </summary>
        public umsrBlock_Zustandsautomat_Set_State_By_Time(
           valleLia.umsrSystem.umsrDevice dev, byte id, byte[] ba) : base(dev)
        {
            Id = id;
            SetDefaults(); //Id setzen     setdefaults benutzt die Blockid für Berechnung von Rückgabewerten...
            // BlockInit gets the raw bytes after the defaults are set, so anything it loads
            // replaces the defaults rather than being overwritten by them.
            BlockInit(id, ba);
            // InitByExtCode runs again afterwards so it works on the state BlockInit left behind.
            InitByExtCode();

        }
        /// <summary>
        /// Each private field backs a public property. The paired _memaddr value is the field's
        /// byte offset in the block's device memory: 68 to 84 in steps of 4 for five consecutive
        /// ints.
        /// </summary>
        private int _statevar_var = 255;
        /// <summary>
        /// The property setters hard-code the same offsets, while WriteInValaue reads these fields,
        /// so an offset change has to be made in both places.
        /// </summary>
        public int statevar_var_memaddr = 68;

        private int _setstatenr_var = 0;
        public int setstatenr_var_memaddr = 72;

        private int _isstate_var = -1;
        public int isstate_var_memaddr = 76;

        /// <summary>
        /// The device reports resttime. BlockDataDetailsUpdate refreshes it, and GetBlockValueText
        /// shows it.
        /// </summary>
        private int _resttime_var = 0;
        public int resttime_var_memaddr = 80;

        private int _time_var = 1000;
        public int time_var_memaddr = 84;



        /// <summary>
        /// Resets identity, descriptive texts, display metadata and input bits, then rebuilds the
        /// connection arrays and applies the ext code. Every constructor calls it; the id
        /// constructors assign Id first so that it is available here.
        /// </summary>
        public void SetDefaults()
        {
            DataLength = (byte)28;
            BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_ZUSTANDSAUTOMAT;
            BlockName = "Zustandsautomaten";
            BlockLabel = "St";
            BlockDesc = "Funktionsgruppe zum Aufbauen von Zustandsautomaten ( finite state machine, FSM, endlicher Automat )";

            FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ZUSTANDSAUTOMAT_SET_STATE_BY_TIME;

            Name = "Set State by Time";
            Desc = "Setze den vorgegebenen Zustand einer verbundenen Zustandsvariablen nach einem Zustandswechsel, nach der vorgegebenen Zeit in ms.";
            Label = "SetST";

            SymbolFile = @"block_image2/set_state_bytime.png";

            ValueVataTyp = 0;      // 0 -> keine numerische Anzeige, sonst Nummer in Symboldatei

            MetaInfo.Format = 3;                                    // Flags für Größe
            MetaInfo.Name = "Set State by t";   // Blockname in Arial
            MetaInfo.PosX = 0;                              // Platzierung auf dem Blockupload
            MetaInfo.PosY = 0;
            MetaInfo.ImgAlt = 0;                    // Bildnummer des Blockbildes
            MetaInfo.SizeY = 100;
            MetaInfo.Category = "";
            MetaInfo.Unit = "";               // Einheit von ParamUnit
            MetaInfo.Setting = 0xffff;                  // z.B. Übernahme Param bei "Reset"

            Param = 0;               // Anzeigewert des Blockes

            // Connections
            // Eingänge:
            DigiStateIn = 0x0000;

            // Bit 0 of DigiStateIn is the "and" input. Starting it at 1 matches that connection's
            // DefaultValue "1", so it reads as true until something sets it otherwise.
            DigiStateIn |= 0x0001 << 0;         // Bit 0 connected

            // valsel 0, Bits im nicht anliegenden Blockausgang auf Vorgabewert setzen

            InitConnektionLists();
            // InitByExtCode runs after InitConnektionLists, so the connection arrays already exist
            // when it runs.
            InitByExtCode();

        }


        /// <summary>
        /// Reads the configuration from ba starting at pos and leaves pos just past it. The layout
        /// is five ints in BitConverter's machine byte order (20 bytes), then a BlockId byte and a
        /// ValSel byte per input (10 bytes), 30 bytes in all; for example, pos 10 on entry ends at
        /// 40. The order must match GetBlockDetails exactly.
        /// </summary>
        public override void InitBlockDetails(byte id, byte[] ba, ref int pos)
        {
            // Fields are assigned directly, not through the properties, so loading raises no
            // change events and sends nothing back to the device.
            _statevar_var = BitConverter.ToInt32(ba, pos);
            pos += sizeof(int);
            _setstatenr_var = BitConverter.ToInt32(ba, pos);
            pos += sizeof(int);
            _isstate_var = BitConverter.ToInt32(ba, pos);
            pos += sizeof(int);
            _resttime_var = BitConverter.ToInt32(ba, pos);
            pos += sizeof(int);
            _time_var = BitConverter.ToInt32(ba, pos);
            pos += sizeof(int);
            // Eingänge

            And_Connection.BlockId = (byte)(ba[pos]);
            pos++;

            And_Connection.ValSel = (byte)(ba[pos]);
            pos++;

            // The BlockId/ValSel pairs follow the same input order as InConnectionList: and,
            // stateVar, setStateNr, isState, time.
            Statevar_Connection.BlockId = (byte)(ba[pos]);
            pos++;

            Statevar_Connection.ValSel = (byte)(ba[pos]);
            pos++;

            Setstatenr_Connection.BlockId = (byte)(ba[pos]);
            pos++;

            Setstatenr_Connection.ValSel = (byte)(ba[pos]);
            pos++;

            Isstate_Connection.BlockId = (byte)(ba[pos]);
            pos++;

            Isstate_Connection.ValSel = (byte)(ba[pos]);
            pos++;

            Time_Connection.BlockId = (byte)(ba[pos]);
            pos++;

            Time_Connection.ValSel = (byte)(ba[pos]);
            pos++;

        }

        /// <summary>
        /// Refreshes only the five ints, reading 20 bytes from pos; connection bytes are not part
        /// of this layout. Fields are written directly, so nothing goes to the device.
        /// PropertyChanged fires only for values that differ: resttime going from 500 to 480 raises
        /// one event, while an unchanged time of 1000 raises none.
        /// </summary>
        public override void BlockDataDetailsUpdate(byte[] ba, ref int pos)
        {
            int val = 0; ;

            val = BitConverter.ToInt32(ba, pos);
            pos += sizeof(int);
            // Comparing first keeps repeated identical updates from raising events.
            if (_statevar_var != val)
            {
                _statevar_var = val;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("statevar_var"));
            }

            val = BitConverter.ToInt32(ba, pos);
            pos += sizeof(int);
            if (_setstatenr_var != val)
            {
                _setstatenr_var = val;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("setstatenr_var"));
            }

            val = BitConverter.ToInt32(ba, pos);
            pos += sizeof(int);
            if (_isstate_var != val)
            {
                _isstate_var = val;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("isstate_var"));
            }

            val = BitConverter.ToInt32(ba, pos);
            pos += sizeof(int);
            if (_resttime_var != val)
            {
                _resttime_var = val;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("resttime_var"));
            }

            val = BitConverter.ToInt32(ba, pos);
            pos += sizeof(int);
            if (_time_var != val)
            {
                _time_var = val;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("time_var"));
            }
        }

        /// <summary>
        /// Writes the same 30-byte layout that InitBlockDetails reads, in the same order, so a
        /// buffer written here and read back there restores the same values. ba must have room from
        /// pos onward, otherwise BlockCopy or the indexer throws.
        /// </summary>
        public override void GetBlockDetails(byte id, byte[] ba, ref int pos)
        {
            // GetBytes of an int always yields 4 bytes, so advancing pos by sizeof(int) matches
            // b.Length.
            byte[] b = BitConverter.GetBytes(statevar_var);
            Buffer.BlockCopy(b, 0, ba, (int)pos, (int)b.Length);
            pos += sizeof(int);

            b = BitConverter.GetBytes(setstatenr_var);
            Buffer.BlockCopy(b, 0, ba, (int)pos, (int)b.Length);
            pos += sizeof(int);

            b = BitConverter.GetBytes(isstate_var);
            Buffer.BlockCopy(b, 0, ba, (int)pos, (int)b.Length);
            pos += sizeof(int);

            b = BitConverter.GetBytes(resttime_var);
            Buffer.BlockCopy(b, 0, ba, (int)pos, (int)b.Length);
            pos += sizeof(int);

            b = BitConverter.GetBytes(time_var);
            Buffer.BlockCopy(b, 0, ba, (int)pos, (int)b.Length);
            pos += sizeof(int);


            // Only BlockId and ValSel of each input are stored; the rest of each connection comes
            // from its initializer.
            ba[pos] = And_Connection.BlockId;
            pos++;

            ba[pos] = And_Connection.ValSel;
            pos++;

            ba[pos] = Statevar_Connection.BlockId;
            pos++;

            ba[pos] = Statevar_Connection.ValSel;
            pos++;

            ba[pos] = Setstatenr_Connection.BlockId;
            pos++;

            ba[pos] = Setstatenr_Connection.ValSel;
            pos++;

            ba[pos] = Isstate_Connection.BlockId;
            pos++;

            ba[pos] = Isstate_Connection.ValSel;
            pos++;

            ba[pos] = Time_Connection.BlockId;
            pos++;

            ba[pos] = Time_Connection.ValSel;
            pos++;

        }



        /// <summary>
        /// Each value property follows one pattern. An equal value returns early, with no device
        /// write and no event. Otherwise the value goes to device address Id * 200 + offset when
        /// both Device and its commands exist, and then the field and PropertyChanged are updated.
        /// Without a device, the change is kept only locally.
        /// </summary>
        public int statevar_var
        {
            get { return _statevar_var; }
            set
            {
                if (_statevar_var == value)
                    return;


                // Example: a block with Id 3 writes statevar as 4 bytes to address 3 * 200 + 68 =
                // 668, computed in uint arithmetic.
                if (Device != null && Device.commands != null)
                    Device.commands.umsr_BlockSetBlockConfig(
                    Id * 200u + 68u,
                    (uint)sizeof(int),
                   BitConverter.GetBytes(value)
                    );

                _statevar_var = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("statevar_var"));

            }
        }


        /// <summary>
        /// Same pattern at offset 72; for example, Id 3 gives address 672.
        /// </summary>
        public int setstatenr_var
        {
            get { return _setstatenr_var; }
            set
            {
                if (_setstatenr_var == value)
                    return;


                if (Device != null && Device.commands != null)
                    Device.commands.umsr_BlockSetBlockConfig(
                       Id * 200u + 72u,
                       (uint)sizeof(int),
                      BitConverter.GetBytes(value)
                       );

                _setstatenr_var = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("setstatenr_var"));

            }
        }

        /// <summary>
        /// Same pattern at offset 76 for the bit-set value.
        /// </summary>
        public int isstate_var
        {
            get { return _isstate_var; }
            set
            {
                if (_isstate_var == value)
                    return;


                if (Device != null && Device.commands != null)
                    Device.commands.umsr_BlockSetBlockConfig(
                      Id * 200u + 76u,
                      (uint)sizeof(int),
                     BitConverter.GetBytes(value)
                      );

                _isstate_var = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("isstate_var"));

            }
        }
         /// <summary>
         /// resttime is normally filled from the device by BlockDataDetailsUpdate, but setting it
         /// here still writes it to offset 80.
         /// </summary>
         public int resttime_var
        {
            get { return _resttime_var; }
            set
            {
                if (_resttime_var == value)
                    return;


                if (Device != null && Device.commands != null)
                    Device.commands.umsr_BlockSetBlockConfig(
                      Id * 200u + 80u,
                      (uint)sizeof(int),
                     BitConverter.GetBytes(value)
                      );

                _resttime_var = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("resttime_var"));

            }
        }
        /// <summary>
        /// Same pattern at offset 84 for the delay in ms.
        /// </summary>
        public int time_var
        {
            get { return _time_var; }
            set
            {
                if (_time_var == value)
                    return;


                if (Device != null && Device.commands != null)
                    Device.commands.umsr_BlockSetBlockConfig(
                      Id * 200u + 84u,
                      (uint)sizeof(int),
                     BitConverter.GetBytes(value)
                      );

                _time_var = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("time_var"));

            }
        }

        /// <summary>
        /// legt alle Eingänge und Ausgänge an
        /// </summary>
        public void InitConnektionLists()
        {
            // Inputs and outputs go into the arrays in the order listed here; InitBlockDetails and
            // GetBlockDetails use the same input order. No internal variables are added, so
            // InternVariableList ends up as an empty array.
            List<umsrBlockConnection> i_l = new List<umsrBlockConnection>();
            List<umsrBlockConnection> o_l = new List<umsrBlockConnection>();
            List<umsrInternVarDesc> v_l = new List<umsrInternVarDesc>();

            // Eingänge

            i_l.Add(And_Connection); i_l.Add(Statevar_Connection); i_l.Add(Setstatenr_Connection); i_l.Add(Isstate_Connection); i_l.Add(Time_Connection);

            // Ausgänge
       
            o_l.Add(Isset_OutConnection); o_l.Add(NotIsset_Connection); o_l.Add(Resttime_OutConnection);

            // Counts split on dig_type: the outputs give 1 numeric (resttime) and 2 digital, and
            // the inputs give 4 numeric and 1 digital (and).
            NumericOutConnectionCount = o_l.Where(b => b.DataType != BlockConnectionDataTyp.dig_type).Count();
            NumericInConnectionCout = i_l.Where(b => b.DataType != BlockConnectionDataTyp.dig_type).Count();

            DigitalOutConnectionCount = o_l.Where(b => b.DataType == BlockConnectionDataTyp.dig_type).Count();
            DigitalInConnectionCount = i_l.Where(b => b.DataType == BlockConnectionDataTyp.dig_type).Count();


            // It's reference...
            foreach (umsrBlockConnection c in i_l)
                c.parentblock = this;
            foreach (umsrBlockConnection c in o_l)
                c.parentblock = this;


            // ToArray copies the list, but the elements are the same connection objects the
            // properties hold, so edits to a connection show up in the arrays too.
            InConnectionList = i_l.ToArray();
            OutConnectionList = o_l.ToArray();
            InternVariableList = v_l.ToArray();


        }
        /// <summary>
        /// Bool reading of an input. valsel 0 tests bit 0 of DigiStateIn; valsel 1 to 4 are true
        /// when the value is non-zero, so isState -1 gives true and time 0 gives false. Any other
        /// valsel returns false and leaves val unchanged.
        /// </summary>
        public override bool GetInConValue(int valsel, ref bool val)
        {
            switch (valsel)
            {
                case 0:
                    val = ((DigiStateIn & (1 << 0)) != 0);           // valsel 0, Bit 0 im Eingang
                    return true;

                case 1:
                    val = (statevar_var != 0); return true;
                case 2:
                    val = (setstatenr_var != 0); return true;
                case 3:
                    val = (isstate_var != 0); return true;
                case 4:
                    val = (time_var != 0); return true;

                default: return false;

            }
        }

        /// <summary>
        /// Gibt den Wert am angeforderten Eingang zurück, true wenn der Blockeingang direkt abgelesen werden kann, 
        /// sonst  false
        /// </summary>
        /// <param name="valsel"></param>
        /// <param name="val"></param>
        /// <returns></returns>
        public override bool GetInConValue(int valsel, ref int val)
        {
            // Same mapping as the bool overload, but it returns the raw ints; valsel 0 yields 1 or
            // 0.
            switch (valsel)
            {
                case 0:
                    val = ((DigiStateIn & (1 << 0)) != 0) ? 1 : 0;           // valsel 0, Bit 0 im Eingang
                    return true;


                case 1:
                    val = (statevar_var); return true;
                case 2:
                    val = (setstatenr_var); return true;
                case 3:
                    val = (isstate_var); return true;
                case 4:
                    val = (time_var); return true;


                default: return false;

            }
        }
        /// <summary>
        /// Gibt den Wert am angeforderten Eingang zurück, true wenn der Blockeingang direkt abgelesen werden kann, 
        /// sonst  false
        /// </summary>
        /// <param name="valsel"></param>
        /// <param name="val"></param>
        /// <returns></returns>
        public override bool GetInConValue(int valsel, ref float val)
        {
            // Converting the ints to float can lose precision above 2^24; for example, 16777217
            // becomes 16777216.
            switch (valsel)
            {
                case 0:
                    val = ((DigiStateIn & (1 << 0)) != 0) ? 1f : 0f;           // valsel 0, Bit 0 im Eingang
                    return true;


                case 1:
                    val = statevar_var; return true;
                case 2:
                    val = setstatenr_var; return true;
                case 3:
                    val = isstate_var; return true;
                case 4:
                    val = time_var; return true;


                default: return false;

            }
        }
        
        /// <summary>
        /// Gibt den Wert am angegebenen Eingang zurück
        /// </summary>
        /// <param name="valsel"></param>
        /// <returns></returns>
        public override double GetInConValue(int valsel)
        {
            // Unlike the ref overloads, an unknown valsel gives 0, which cannot be told apart from
            // a real zero.
            switch (valsel)
            {
                case 0:
                    return ((DigiStateIn & (1 << 0)) != 0) ? 1.0 : 0.0;         // valsel 0, Bit 0 im Eingang

                case 1:
                    return statevar_var; 
                case 2:
                    return setstatenr_var;
                case 3:
                    return isstate_var;
                case 4:
                    return time_var;


                default: return 0;

            }
        }

/// <summary>
/// Gibt die Bezeichnung am OUT-Connector zurück, Sonderzeichen sollten beachtet werden, besonders "/n" für NewLine
/// </summary>
/// <param name="valsel"></param>
/// <returns>Label bzw. Name des Connectors, 1.Zeichen = u für Char, i für Int16, f für Float32, d für Boolean</returns>
        public override string GetOutLabel(int valsel)
        {
            // Keys are the output InIndex values 0, 16 and 35, not positions in OutConnectionList;
            // any other value gives an empty string.
            switch (valsel)
            {
                case 0: return "isSet";
                case 16: return "!isSet";    // Negierten Eingang möglich
                case 35: return "resttime";       // interner Wert wird in den Block geschrieben.


                default: return "";

            }

        }

        /// <summary>
        /// Gibt die Bezeichnung am IN-Connector zurück, Sonderzeichen sollten beachtet werden, besonders "/n" für NewLine
        /// </summary>
        /// <param name="valsel"></param>
        /// <returns>Label bzw. Name des Connectors, 1.Zeichen = u für Char, i für Int16, f für Float32, d für Boolean</returns>
        public override string GetInLabel(int valsel)
        {
            // Keys are the input InIndex values 0 to 4; any other value gives an empty string.
            switch(valsel)
            {
                case 0: return "and";

                case 1: return "stateVar";
                case 2: return "setStateNr";
                case 3: return "isState";


                case 4: return "time";


                default: return "";

            }

        }
        /// <summary>
        /// Schreibt in die Lokalen Eingänge des Blockes an die Blockzentrale.
        /// Die Blockzentrale schickt diesen Wert an das Geäteteil.
        /// </summary>
        /// <param name="valsel"></param>
        /// <param name="val"></param>
        public override void SetInConValue(int valsel, bool val)
        {
            // Case 0 changes only the local bit 0 of DigiStateIn and sends nothing; cases 1 to 4
            // go through the property setters, which send to the device themselves. A bool becomes
            // 1 or 0, so true on time sets a 1 ms delay.
            switch (valsel)
            {
                case 0:
                    if (val)  // valsel 0, Bit 0 im Eingang
                        DigiStateIn |= (1 << 0);

                    else
                        DigiStateIn &= 0xFFFE;

                    break;
                case 1:
                    statevar_var = (val) ? 1 : 0; break;
                case 2:
                    setstatenr_var = (val) ? 1 : 0; break;
                case 3:
                    isstate_var = (val) ? 1 : 0; break;
                case 4:
                    time_var = (val) ? 1 : 0; break;



                default:

                    break;

            }

        }

        /// <summary>
        /// Schreibt in die Lokalen Eingänge des Blockes an die Blockzentrale.
        /// Die Blockzentrale schickt diesen Wert an das Geäteteil.
        /// </summary>
        /// <param name="valsel"></param>
        /// <param name="val"></param>
        public override void SetInConValue(int valsel, int val)
        {
            // Any non-zero int sets bit 0 of DigiStateIn; zero clears it with mask 0xFFFE, which
            // leaves bits 1 to 15 as they were. For example, 5 sets the bit.
            switch (valsel)
            {
                case 0:
                    if (val != 0)  // valsel 0, Bit 0 im Eingang
                        DigiStateIn |= (1 << 0);

                    else
                        DigiStateIn &= 0xFFFE;

                    break;

                 case 1:
                    statevar_var = val; break;
                case 2:
                    setstatenr_var = val; break;
                case 3:
                   isstate_var = val; break;
                case 4:
                    time_var = val; break;



                default:

                    break;

            }

        }

        /// <summary>
        /// Schreibt in die Lokalen Eingänge des Blockes an die Blockzentrale.
        /// Die Blockzentrale schickt diesen Wert an das Geäteteil.
        /// </summary>
        /// <param name="valsel"></param>
        /// <param name="val"></param>
        public override void SetInConValue(int valsel, float val)
        {
            // The float is cast to int, which drops the fraction toward zero: 2.9 becomes 2 and
            // -1.5 becomes -1.
            switch (valsel)
            {
                case 0:
                    if (val != 0f)  // valsel 0, Bit 0 im Eingang
                        DigiStateIn |= (1 << 0);

                    else
                        DigiStateIn &= 0xFFFE;

                    break;
                 case 1:
                    statevar_var = (int)val; break;
                case 2:
                    setstatenr_var = (int)val; break;
                case 3:
                    isstate_var = (int)val; break;
                case 4:
                    time_var = (int)val; break;
                default:

                    break;

            }

        }

        /// <summary>
        /// Schreibt einen Eingang an den Block, valsel ist die Nr. des zu schreibenden Einganges
        /// </summary>
        /// <param name="valsel"></param>
        public override void WriteInValaue(int valsel)
        {
            // Waits at most 1000 ms for the shared static DataUpdateLock. If it cannot be taken,
            // the write is skipped and nothing reports it.
            if (System.Threading.Monitor.TryEnter(umsrBlock.DataUpdateLock, 1000))
            {


                try
                {
                    byte[] b = null;
                    int addr = 0;

                    switch (valsel)
                    {

                        // valsel 0 sends the whole DigiStateIn word to DigiStateInAddrOffset, so
                        // all input bits go out together. The byte count follows the field's type
                        // through b.Length.
                        case 0: b = BitConverter.GetBytes(DigiStateIn); addr = DigiStateInAddrOffset; break;
                        case 1:
                            b = BitConverter.GetBytes(statevar_var);
                            addr = statevar_var_memaddr;
                            break;
                        case 2:
                            b = BitConverter.GetBytes(setstatenr_var);
                            addr = setstatenr_var_memaddr;
                            break;
                        case 3:
                            b = BitConverter.GetBytes(isstate_var);
                            addr = isstate_var_memaddr;
                            break;
                        case 4:
                            b = BitConverter.GetBytes(time_var);
                            addr = time_var_memaddr;
                            break;

                        

                        default: break;

                    }
                    // An unknown valsel leaves b null, so nothing is sent. Otherwise the address
                    // is Id * 200 + offset; for example, Id 2 writing time gives 484.
                    if (b != null)
                        Device.commands.umsr_BlockSetBlockConfig(
                            Id * 200u + (uint)addr, (uint)b.Length, b);
                }

                finally
                {
                    // Exit runs in finally, so the lock is released even when the send throws.
                    System.Threading.Monitor.Exit(umsrBlock.DataUpdateLock);
                }

            }
        }

        /// <summary>
        /// Liest einen Ausgang des Blockes.
        /// </summary>
        /// <param name="valsel"></param>
        /// <param name="val"></param>
        public override bool GetConValue(int valsel, ref bool val)
        {
            // Outputs: valsel 0 is bit 0 of DigiStateOut, 16 is its inverse, and 35 is true when
            // resttime is non-zero. Any other value returns false and leaves val unchanged.
            switch (valsel)
            {

                case 0: val = ((DigiStateOut & (1 << 0))) != 0; return true;

                case 16: val = ((DigiStateOut & (1 << 0))) == 0; return true;            // negierter Ausgang
                case 35: val = (resttime_var != 0); return true;           // Wert vom Block geändert nach "StateChange" 


                default: return false;
            }

        }

        /// <summary>
        /// Liest einen Ausgang des Blockes.
        /// </summary>
        /// <param name="valsel"></param>
        /// <param name="val"></param>
        public override bool GetConValue(int valsel, ref int val)
        {
            // Integer form: valsel 0 and 16 give complementary 1/0 values, and 35 gives the
            // remaining time itself.
            switch (valsel)
            {

                case 0: val = ((DigiStateOut & (1 << 0))) != 0 ? 1 : 0; return true;

                case 16: val = ((DigiStateOut & (1 << 0))) != 0 ? 0 : 1; return true;



                case 35: val = resttime_var; return true;


                default: return false;
            }

        }
        /// <summary>
        /// Float form of the same output mapping, with 1.0f/0.0f for the digital outputs.
        /// </summary>
        public override bool GetConValue(int valsel, ref float val)
        {
            switch (valsel)
            {

                case 0: val = ((DigiStateOut & (1 << 0))) != 0 ? 1.0f : 0.0f; return true;

                case 16: val = ((DigiStateOut & (1 << 0))) != 0 ? 0.0f : 1.0f; return true;

                case 35: val = resttime_var; return true;


                default: return false;
            }

        }

        /// <summary>
        /// DataTyp am angelegten Ausgang
        /// </summary>
        /// <param name="valsel"></param>
        /// <returns></returns>
        public override BlockConnectionDataTyp GetOutConnectionDataTyp(int valsel)
        {
            // Keys follow the output InIndex values; anything else reports No.
            switch (valsel)
            {
                case 0: return BlockConnectionDataTyp.dig_type;
                case 16: return BlockConnectionDataTyp.dig_type;
                case 35: return BlockConnectionDataTyp.int_type;

                default: return BlockConnectionDataTyp.No;
            }

        }

        /// <summary>
        /// Besides inputs 0 to 4, valsel 16 also reports dig_type here.
        /// </summary>
        public override BlockConnectionDataTyp GetInConnectionDataTyp(int valsel)
        {
            switch (valsel)
            {
                case 0: return BlockConnectionDataTyp.dig_type;
                case 16: return BlockConnectionDataTyp.dig_type;
                case 1: return BlockConnectionDataTyp.intBlockID_type;
                case 2: return BlockConnectionDataTyp.int_type;
                case 3: return BlockConnectionDataTyp.intBin_type;
                case 4: return BlockConnectionDataTyp.int_type;
                default: return BlockConnectionDataTyp.No;

            }

        }

        /// <summary>
        /// The value text is the remaining time as a plain number, for example "250".
        /// </summary>
        public override string GetBlockValueText()
        {
            return  resttime_var.ToString();
        }
        /// <summary>
        /// The parameter text puts the target state on a second line; for example, state 5 gives
        /// "setStateNr\n5".
        /// </summary>
        public override string GetBlockParamText()
        {
            
            return "setStateNr\n"  + setstatenr_var.ToString();
        }

    }
}
