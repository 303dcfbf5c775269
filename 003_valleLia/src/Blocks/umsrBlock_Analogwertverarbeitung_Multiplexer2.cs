/*
 * Mirrors one two-way multiplexer block of a device's analog processing group. It holds local
 * copies of inputs in1 and in2, output out, and bit 0 of DigiStateIn, which carries the selection
 * input. InitBlockDetails reads a stored record of three floats and three connection pairs, and
 * GetBlockDetails writes the same layout back. BlockDataDetailsUpdate refreshes the floats from
 * live device data and raises change events. The property setters and WriteInValaue send single
 * values to the device at Id * 200 plus an offset. The valsel accessors map inputs 0 to 2 and
 * output 34 onto those fields; no selection between in1 and in2 happens in this class, so out is
 * only what the device or a setter last provided.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;
using valleLia.umsrSystem;

namespace valleLia.Blocks
{
    public class umsrBlock_Analogwertverarbeitung_Multiplexer2 : umsrBlock
    {
        /// <summary>
        /// Backing fields for the three floats. The record and update methods assign them directly,
        /// so data coming from the device is not written back through the setters.
        /// </summary>
        private float _in1_var;
        private float _in2_var;
        private float _out_var;

       	//--------------------------------------------------------------
		//-- Anschlüsse   ------------------------------------------------
		//--------------------------------------------------------------
        #region Anschluesse

		/// <summary>
		/// Wert auswählen
		/// </summary>
        public umsrBlockConnection Auswahl_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = "Wert auswählen",

            BindingVar = "DigiStateIn_Bit0",
            BindingConnectionVar = "Auswahl_Connection",
            InIndex = 0, IsIn = true,
            Label = "Auswahl",

        };

		/// <summary>
		/// Eingangswert 1, wenn Auswahl = 0 
		/// </summary>
        public umsrBlockConnection In1_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.float_type,
            DefaultValue = "0",
            Desc = "Eingangswert 1, wenn Auswahl = 0 ",

            BindingVar = "in1_var",
            BindingConnectionVar = "In1_Connection",
            InIndex = 1, IsIn = true,
            Label = "In1",

        };

		/// <summary>
		/// Eingangswert 2, wenn Auswahl = 1 
		/// </summary>
        public umsrBlockConnection In2_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.float_type,
            DefaultValue = "0",
            Desc = "Eingangswert 2, wenn Auswahl = 1 ",

            BindingVar = "in2_var",
            BindingConnectionVar = "In2_Connection",
            InIndex = 2, IsIn = true,
            Label = "In2",

        };

		/// <summary>
		/// Ausgangswert
		/// </summary>
        public umsrBlockConnection Out_OutConnection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.float_type,
            DefaultValue = "0",

			BindingConnectionVar = "Out_OutConnection",
            Desc = "Ausgangswert",

            BindingVar = "out_var",
            InIndex = 34, IsIn = false,
            Label = "Out",

        };


        #endregion

       	//--------------------------------------------------------------
		//-- Konstruktoren   ---------------------------------------------
		//--------------------------------------------------------------
        #region Konstruktoren

        public umsrBlock_Analogwertverarbeitung_Multiplexer2(umsrDevice dev) : base(dev)
        {
            // This constructor leaves Id as the base class set it.
            SetDefaults();
        }

        public umsrBlock_Analogwertverarbeitung_Multiplexer2(umsrDevice dev, byte id, int ExtCode = 0) : base(dev)
        {
            Id = id;
            SetDefaults();
            // SetDefaults already ran InitByExtCode before this ExtCode was stored, so it is
            // called again below with the new value.
            MetaInfo.ExtCode = ExtCode;
            InitByExtCode();
        }

        public umsrBlock_Analogwertverarbeitung_Multiplexer2(umsrDevice dev, byte id, byte[] ba) : base(dev)
        {
            Id = id;
            SetDefaults();
            // The base BlockInit receives the record after defaults are set, so parsed values
            // overwrite the defaults; InitByExtCode then runs on the loaded state.
            BlockInit(id, ba);
            InitByExtCode();
        }

        /// <summary>
        /// Offsets of the three floats in the block's device memory, 4 bytes apart. WriteInValaue
        /// uses only the two input offsets; the setters repeat 68, 72 and 76 as literals, so a
        /// changed offset has to be changed in both places.
        /// </summary>
        public int in1_var_memaddr = 68;
        public int in2_var_memaddr = 72;
        public int out_var_memaddr = 76;

        #endregion

       	//--------------------------------------------------------------
		//-- Inhalt setzen   ---------------------------------------------
		//--------------------------------------------------------------
        #region SetDefaults

        public void SetDefaults()
        {
            // DataLength is the live data from record offset 60: 8 state bytes and the three
            // floats (bytes 60..79). The connection bytes follow it.
            DataLength = 20; //Laenge der Nutzdaten im Funktionruf
            BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_ANALOGWERTVERARBEITUNG;
            BlockName = @"Analogwertverarbeitung";
            BlockLabel = @"av";
            BlockDesc = @"Funktionsgruppe zur Verarbeitung analoger Signale";
            FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ANALOGWERTVERARBEITUNG_MULTIPLEXER2;
			Name = @"Multiplexer2";
			Desc = @"Zwei Eingangswerte werden je nach dig. Zustand des Auswahl-Eingangs auf den Ausgang übertragen.";
			Label = @"mux2";
			SymbolFile = @"block_image2/an_mux2.png";
			ValueVataTyp = 7;

            // Format sets the decimal places shown by GetBlockValueText.
            MetaInfo.Format = 3;
            MetaInfo.Name = "";
            MetaInfo.PosX = 0;
            MetaInfo.PosY = 0;
            MetaInfo.ImgAlt = 0;
            MetaInfo.SizeY = 100;
            MetaInfo.Category = "";
            MetaInfo.Unit = "";
            MetaInfo.Setting = 0xFFFF;

            // DigiStateIn starts at zero, so Auswahl reads false and selects In1 according to the
            // connection description until bit 0 is set.
            Param = 0;
            DigiStateIn = 0;

            // Each call builds new connection arrays, so repeated SetDefaults calls replace the
            // lists instead of growing them.
            InitConnektionLists();
            InitByExtCode();
        }

        #endregion

       	//--------------------------------------------------------------
		//-- Initialisierung   -------------------------------------------
		//--------------------------------------------------------------
        #region BlockInit

        public override void InitBlockDetails(byte id, byte[] ba, ref int pos)
        {
            //Alle Parameter und Variablen-Definitionen verarbeiten
            _in1_var = BitConverter.ToSingle(ba, pos); pos += 4;
            // The layout is in1, in2 and out as consecutive floats from pos, then BlockId/ValSel
            // pairs for Auswahl, In1 and In2: 18 bytes in all. GetBlockDetails mirrors this order
            // exactly, so any change must be made in both methods.
            _in2_var = BitConverter.ToSingle(ba, pos); pos += 4;
            _out_var = BitConverter.ToSingle(ba, pos); pos += 4;

            // Only the three inputs have connection bytes; Out_OutConnection carries none in this
            // record.
            Auswahl_Connection.BlockId = ba[pos++]; Auswahl_Connection.ValSel = ba[pos++];
            In1_Connection.BlockId = ba[pos++]; In1_Connection.ValSel = ba[pos++];
            In2_Connection.BlockId = ba[pos++]; In2_Connection.ValSel = ba[pos++];
        }

        #endregion

       	//--------------------------------------------------------------
		//-- Gerät -> Lokal   --------------------------------------------
		//--------------------------------------------------------------
        #region BlockDataDetailsUpdate

        public override void BlockDataDetailsUpdate(byte[] ba, ref int pos)
        {
            //Alle Parameter verarbeiten
            float _new_in1_var = 0;
            float _new_in2_var = 0;
            float _new_out_var = 0;

            // Reads 12 bytes and leaves pos just after them for the caller. Each value raises its
            // event only when it differs; because NaN never equals itself, a NaN raises the event
            // on every update.
            _new_in1_var = BitConverter.ToSingle(ba, pos); pos += 4;
            if (_in1_var != _new_in1_var)
            {
                // Writing the field rather than the property keeps the received value from being
                // sent straight back to the device.
                _in1_var = _new_in1_var;
                OnPropertyChanged(new PropertyChangedEventArgs("in1_var"));
            }
            _new_in2_var = BitConverter.ToSingle(ba, pos); pos += 4;
            if (_in2_var != _new_in2_var)
            {
                _in2_var = _new_in2_var;
                OnPropertyChanged(new PropertyChangedEventArgs("in2_var"));
            }
            _new_out_var = BitConverter.ToSingle(ba, pos); pos += 4;
            if (_out_var != _new_out_var)
            {
                _out_var = _new_out_var;
                OnPropertyChanged(new PropertyChangedEventArgs("out_var"));
            }
        }

        #endregion

       	//--------------------------------------------------------------
		//--- Lokal -> Gerät   -----------------------------------------
		//--------------------------------------------------------------
        #region GetBlockDetails

        public override void GetBlockDetails(byte id, byte[] ba, ref int pos)
        {
            //Alle Parameter und Variablen-Definitionen verarbeiten
            byte[] ba1;
            // The getters return the cached fields. With pos at 0, in1 fills bytes 0..3, in2 4..7,
            // out 8..11, and the connection pairs 12..17; BitConverter uses the machine's byte
            // order.
            ba1 = BitConverter.GetBytes(in1_var);
            Buffer.BlockCopy(ba1, 0, ba, pos, ba1.Length); pos += 4;

            ba1 = BitConverter.GetBytes(in2_var);
            Buffer.BlockCopy(ba1, 0, ba, pos, ba1.Length); pos += 4;

            ba1 = BitConverter.GetBytes(out_var);
            Buffer.BlockCopy(ba1, 0, ba, pos, ba1.Length); pos += 4;

            // No bytes are written for the output connection, matching what InitBlockDetails
            // reads.
            ba[pos++] = Auswahl_Connection.BlockId;  ba[pos++] = Auswahl_Connection.ValSel;
            ba[pos++] = In1_Connection.BlockId;  ba[pos++] = In1_Connection.ValSel;
            ba[pos++] = In2_Connection.BlockId;  ba[pos++] = In2_Connection.ValSel;
        }

        #endregion

       	//--------------------------------------------------------------
		//-- Eigenschaften   ---------------------------------------------
		//--------------------------------------------------------------
        #region Eigenschaften

        public float in1_var
        {
            get { return _in1_var; }
            set
            {
                // An equal value returns with no device write and no event. A changed value is
                // sent before the field and event update, and the send is skipped when Device or
                // its command channel is null. For Id 2, the address is 2 * 200 + 68 = 468.
                if (_in1_var != value)
                {
                    if (Device != null && Device.commands != null)
                        Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 68u, 4, BitConverter.GetBytes(value));
                    _in1_var = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("in1_var"));
                }
            }
        }
		
        public float in2_var
        {
            get { return _in2_var; }
            set
            {
                // Same pattern at offset 72: for Id 2 the address is 472.
                if (_in2_var != value)
                {
                    if (Device != null && Device.commands != null)
                        Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 72u, 4, BitConverter.GetBytes(value));
                    _in2_var = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("in2_var"));
                }
            }
        }
		
        public float out_var
        {
            get { return _out_var; }
            set
            {
                // The output can also be set locally; this writes 4 bytes at offset 76, so for Id
                // 1 the address is 276.
                if (_out_var != value)
                {
                    if (Device != null && Device.commands != null)
                        Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 76u, 4, BitConverter.GetBytes(value));
                    _out_var = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("out_var"));
                }
            }
        }
		

        #endregion

       	//--------------------------------------------------------------
		//-- Anschlussliste   -------------------------------------------
		//--------------------------------------------------------------
        #region InitConnektionLists

        public void InitConnektionLists()
        {
            List<umsrBlockConnection> inCon = new List<umsrBlockConnection>();
            List<umsrBlockConnection> outCon = new List<umsrBlockConnection>();
            List<umsrInternVarDesc> internVarlist = new List<umsrInternVarDesc>();

			
            // The order here matches InIndex and the valsel cases: 0 Auswahl, 1 In1, 2 In2.
            inCon.Add(Auswahl_Connection);
            inCon.Add(In1_Connection);
            inCon.Add(In2_Connection);
			
            outCon.Add(Out_OutConnection);
			

            // Types other than dig_type count as numeric. That gives two numeric inputs, one
            // digital input, one numeric output and no digital output.
            NumericOutConnectionCount = outCon.Where(b => b.DataType != BlockConnectionDataTyp.dig_type).Count();
            NumericInConnectionCout = inCon.Where(b => b.DataType != BlockConnectionDataTyp.dig_type).Count();
            DigitalOutConnectionCount = outCon.Where(b => b.DataType == BlockConnectionDataTyp.dig_type).Count();
            DigitalInConnectionCount = inCon.Where(b => b.DataType == BlockConnectionDataTyp.dig_type).Count();

            foreach (umsrBlockConnection bc in inCon)
            {
                // Sets each connection's parentblock to this block, for inputs and outputs alike.
                bc.parentblock = this;
            }
            foreach (umsrBlockConnection bc in outCon)
            {
                bc.parentblock = this;
            }
            InConnectionList = inCon.ToArray();
            OutConnectionList = outCon.ToArray();
            // There are no internal variables; an empty array is stored, not null.
            InternVariableList = internVarlist.ToArray();
        }

        #endregion

       	//--------------------------------------------------------------
		//-- Lese Ein/Ausgänge   ----------------------
		//--------------------------------------------------------------
        #region Read/WriteValue

        public override bool GetInConValue(int valsel, ref bool val)
        {
            switch (valsel)
            {
			
            // Auswahl is bit 0 of DigiStateIn. The float inputs count as true when non-zero, so
            // -0.5 is true. An unknown valsel returns false and leaves val unchanged.
            case 0: val = (DigiStateIn & 0x01) != 0; return true;
			
			
			
			
            case 1: val = in1_var != 0; return true;
			
			
			
			
            case 2: val = in2_var != 0; return true;
			
			
			
			
            default: return false;
            }
        }

        public override bool GetInConValue(int valsel, ref int val)
        {
            switch (valsel)
            {
			
            case 0: val = (DigiStateIn & 0x01) != 0 ? 1 : 0; return true;
			
			
			
			
            // The casts truncate toward zero, so in1 = 3.7 reads as 3 and -3.7 as -3.
            case 1: val = (int)in1_var; return true;
			
			
			
			
            case 2: val = (int)in2_var; return true;
			
			
			
			
            default: return false;
            }
        }

        public override bool GetInConValue(int valsel, ref float val)
        {
            switch (valsel)
            {
			
            case 0: val = (DigiStateIn & 0x01) != 0 ? 1 : 0; return true;
			
			
			
			
            case 1: val = (float)in1_var; return true;
			
			
			
			
            case 2: val = (float)in2_var; return true;
			
			
			
			
            default: return false;
            }
        }

        public override double GetInConValue(int valsel)
        {
            switch (valsel)
            {
			
            // An unknown valsel returns 0 instead of a failure flag, so callers cannot tell it
            // from a real zero input.
            case 0: return (DigiStateIn & 0x01) != 0 ? 1 : 0;
			
			
			
			
            case 1: return in1_var;
			
			
			
			
            case 2: return in2_var;
			
			
			
			
            default: return 0;
			
            }
        }

        public override string GetOutLabel(int valsel)
        {
            // Output selector 34 is the InIndex of Out_OutConnection; outputs are numbered
            // separately from inputs.
            if (valsel == 34)
                return "Out";
			return "";
        }
        public override string GetInLabel(int valsel)
        {
            switch (valsel)
            {
			
			
            case 0 : return "Auswahl";
			
			
            case 1 : return "In1";
			
			
            case 2 : return "In2";
			
			
			
            default: return "";
			
            }
        }

        public override void SetInConValue(int valsel, bool val)
        {
            switch (valsel)
            {
			
            // Changes bit 0 locally without touching the device; WriteInValaue(0) sends it. The
            // unchecked cast turns the int ~0x01 (-2) into the UInt16 mask 0xFFFE, which would not
            // compile as a plain constant conversion.
            case 0: if (val) DigiStateIn |= 0x01; else DigiStateIn &= unchecked((UInt16)~0x01); break;
			
			
			
			
            // The float inputs go through their setters, which send the value to the device at
            // once when one is attached; true becomes 1 and false 0.
            case 1: in1_var = val ? 1 : 0; break;
			
			
			
			
            case 2: in2_var = val ? 1 : 0; break;
			
			
			
			
            }
        }

        public override void SetInConValue(int valsel, int val)
        {
            switch (valsel)
            {
			
            case 0: if (val != 0) DigiStateIn |= 0x01; else DigiStateIn &= unchecked((UInt16)~0x01); break;
			
			
			
			
            // The implicit int to float conversion can lose precision for magnitudes above 2^24.
            case 1: in1_var = val; break;
			
			
			
			
            case 2: in2_var = val; break;
			
			
			
			
            }
        }

        public override void SetInConValue(int valsel, float val)
        {
            switch (valsel)
            {
			
            case 0: if (val != 0) DigiStateIn |= 0x01; else DigiStateIn &= unchecked((UInt16)~0x01); break;
			
			
			
			
            case 1: in1_var = (float)val; break;
			
			
			
			
            case 2: in2_var = (float)val; break;
			
			
			
			
            }
        }

        /// <summary>
        /// Waits up to 1000 ms for the lock shared across all blocks and silently drops the write
        /// on timeout. The default case returns inside the try, and the finally still releases the
        /// lock; valsel 34 for the output has no case and does nothing.
        /// </summary>
        public override void WriteInValaue(int valsel)
        {
            //Monitor-Warteschlaufe, um zu verhindern dass in der selben Zeit von mehreren Threads Werte
            //geschrieben werden, oder auch dass aufgenommene Werte in der falschen Reihenfolge abgespeichert werden
            if (!Monitor.TryEnter(umsrBlock.DataUpdateLock, 1000)) return; 
            try
            {
                byte[] val = null;
                int memaddr = 0;
            switch (valsel)
            {
			
			// Input 0 sends the DigiStateIn bytes at the base class's DigiStateInAddrOffset;
			// inputs 1 and 2 send 4 float bytes at their offsets.
			case 0: val = BitConverter.GetBytes(DigiStateIn); memaddr = DigiStateInAddrOffset; break;
			
            case 1: val = BitConverter.GetBytes(in1_var); memaddr = in1_var_memaddr; break;       
			
            case 2: val = BitConverter.GetBytes(in2_var); memaddr = in2_var_memaddr; break;       
			
            default: return;
            }
            // The address is Id * 200 plus the offset: Id 3 with valsel 2 gives 672. The length
            // comes from the chosen byte array.
            if (val != null) Device.commands.umsr_BlockSetBlockConfig(Id * 200u + (uint)memaddr, (uint)(val.Length), val);
            } finally {Monitor.Exit(umsrBlock.DataUpdateLock);}
 
        }

        public override bool GetConValue(int valsel, ref bool val)
        {
            switch (valsel)
            {
			
			
			
			
			
			
            // Output 34 is the only readable output; it is true for any non-zero out.
            case 34: val = out_var != 0; return true;
      			
            default: return false;
            }
        }

        public override bool GetConValue(int valsel, ref int val)
        {
            switch (valsel)
            {
			
			
			
			
			
			
            case 34: val = (int)out_var; return true;
      			
            default: return false;
            }
        }

        public override bool GetConValue(int valsel, ref float val)
        {
            switch (valsel)
            {
			

			
			
			
			
			
			
            case 34: val = (float)out_var; return true;
			
            default: return false;
            }
        }


        public override BlockConnectionDataTyp GetOutConnectionDataTyp(int valsel)
        {
            switch (valsel)
            {
			
			
			
			
			
			
            // Must agree with DataType on Out_OutConnection.
            case 34: return BlockConnectionDataTyp.float_type;
			
            default: return BlockConnectionDataTyp.No;
            }
        }

        public override BlockConnectionDataTyp GetInConnectionDataTyp(int valsel)
        {
            switch (valsel)
            {
			
            case 0: return BlockConnectionDataTyp.dig_type;
			
			
			
			
            // Both data inputs are float, matching In1_Connection and In2_Connection; only Auswahl
            // is digital.
            case 1: return BlockConnectionDataTyp.float_type;
            case 2: return BlockConnectionDataTyp.float_type;
			
			
			
			
            default: return BlockConnectionDataTyp.No;
            }
        }

        #endregion

       	//--------------------------------------------------------------
		//-- Wert der Funktionseinheit für Anzeige   --------------------
		//--------------------------------------------------------------
        #region BlockValueText

        public override string GetBlockValueText()
        {
            // Format has to stay within 0..15 for Math.Round, or it throws
            // ArgumentOutOfRangeException. With 3, out = 12.34567 shows as "12.346" in the current
            // culture's number format.
            return Math.Round(out_var, MetaInfo.Format).ToString();
        }

        #endregion
    }
}
