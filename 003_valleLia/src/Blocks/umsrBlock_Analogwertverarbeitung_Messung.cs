/*
 * Mirrors one Messung block of a device's analog processing group. It holds local copies of input
 * value x, output value y, and bit 0 of DigiStateIn, which carries the set input. InitBlockDetails
 * reads a stored record and GetBlockDetails writes it back, both using the same byte order.
 * BlockDataDetailsUpdate refreshes the two floats from live device data and raises change events.
 * The property setters and WriteInValaue send single values to the device at Id * 200 plus an
 * offset. The valsel accessors map inputs 0 and 1 and output 33 onto those values; nothing in this
 * class derives y from x, so y is only ever read back.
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
    public class umsrBlock_Analogwertverarbeitung_Messung : umsrBlock
    {
        /// <summary>
        /// Backing fields for the two floats. InitBlockDetails and BlockDataDetailsUpdate assign
        /// them directly, so loading or refreshing from the device never triggers a device write
        /// from the property setters.
        /// </summary>
        private float _x_var;
        private float _y_var;

       	//--------------------------------------------------------------
		//-- Anschlüsse   ------------------------------------------------
		//--------------------------------------------------------------
        #region Anschluesse

		/// <summary>
		/// Wert speichern Flanke
		/// </summary>
        public umsrBlockConnection Set_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = "Wert speichern Flanke",

           	RisingEdgeIn= true,

            BindingVar = "DigiStateIn_Bit0",
            BindingConnectionVar = "Set_Connection",
            InIndex = 0, IsIn = true,
            Label = "set",

        };

		/// <summary>
		/// Eingangswert
		/// </summary>
        public umsrBlockConnection X_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.float_type,
            DefaultValue = "0",
            Desc = "Eingangswert",

            BindingVar = "x_var",
            BindingConnectionVar = "X_Connection",
            InIndex = 1, IsIn = true,
            Label = "x",

        };

		/// <summary>
		/// Ausgangswert
		/// </summary>
        public umsrBlockConnection Y_OutConnection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.float_type,
            DefaultValue = "0",

			BindingConnectionVar = "Y_OutConnection",
            Desc = "Ausgangswert",

            BindingVar = "y_var",
            InIndex = 33, IsIn = false,
            Label = "y",

        };


        #endregion

       	//--------------------------------------------------------------
		//-- Konstruktoren   ---------------------------------------------
		//--------------------------------------------------------------
        #region Konstruktoren

        public umsrBlock_Analogwertverarbeitung_Messung(umsrDevice dev) : base(dev)
        {
            // This constructor assigns no Id, so Id keeps whatever value the base class gave it.
            SetDefaults();
        }

        public umsrBlock_Analogwertverarbeitung_Messung(umsrDevice dev, byte id, int ExtCode = 0) : base(dev)
        {
            Id = id;
            SetDefaults();
            // SetDefaults already ran InitByExtCode before this ExtCode was stored, so the call
            // below runs it again with the value passed in.
            MetaInfo.ExtCode = ExtCode;
            InitByExtCode();
        }

        public umsrBlock_Analogwertverarbeitung_Messung(umsrDevice dev, byte id, byte[] ba) : base(dev)
        {
            Id = id;
            SetDefaults();
            // Defaults are set first so that the record parsed by the base BlockInit overwrites
            // them rather than the reverse; InitByExtCode then runs again on the loaded state.
            BlockInit(id, ba);
            InitByExtCode();
        }

        /// <summary>
        /// Offsets of x and y inside the block's device memory, added to Id * 200 by WriteInValaue;
        /// for block 2, x goes to 468. The property setters use the literals 68 and 72, so a
        /// changed offset has to be changed there too.
        /// </summary>
        public int x_var_memaddr = 68;
        public int y_var_memaddr = 72;

        #endregion

       	//--------------------------------------------------------------
		//-- Inhalt setzen   ---------------------------------------------
		//--------------------------------------------------------------
        #region SetDefaults

        public void SetDefaults()
        {
            // DataLength is the live data from record offset 60: 8 state bytes and the two
            // floats x_var and y_var (bytes 60..75). The connection bytes follow it.
            DataLength = 16; //Laenge der Nutzdaten im Funktionruf
            BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_ANALOGWERTVERARBEITUNG;
            BlockName = @"Analogwertverarbeitung";
            BlockLabel = @"av";
            BlockDesc = @"Funktionsgruppe zur Verarbeitung analoger Signale";
            FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ANALOGWERTVERARBEITUNG_MESSUNG;
			Name = @"Messung";
			Desc = @"Der numeriche Eingangswert wird bei einer steigenden Flanke am Set-Eingang als Ausgangswert gesetzt.";
			Label = @"meas";
			SymbolFile = @"block_image2/an_einfrieren_intervall.png";
			ValueVataTyp = 3;

            // GetBlockValueText uses Format as the number of decimal places, so 3 shows y with
            // three decimals.
            MetaInfo.Format = 3;
            MetaInfo.Name = "";
            MetaInfo.PosX = 0;
            MetaInfo.PosY = 0;
            MetaInfo.ImgAlt = 0;
            MetaInfo.SizeY = 100;
            MetaInfo.Category = "";
            MetaInfo.Unit = "";
            MetaInfo.Setting = 0xFFFF;

            // DigiStateIn starts at zero, so the set input reads false until SetInConValue or a
            // record changes bit 0.
            Param = 0;
            DigiStateIn = 0;

            // InitConnektionLists builds fresh lists on every call and replaces the arrays, so
            // running SetDefaults again does not duplicate connections.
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
            _x_var = BitConverter.ToSingle(ba, pos); pos += 4;
            // The layout is x at pos, y at pos + 4, then a BlockId/ValSel byte pair for each
            // input: 12 bytes in all. GetBlockDetails writes the same bytes in the same order, so
            // both methods must change together. BitConverter uses the machine's byte order.
            _y_var = BitConverter.ToSingle(ba, pos); pos += 4;

            // Each input takes two bytes copied as they are; Y_OutConnection has no bytes in this
            // record.
            Set_Connection.BlockId = ba[pos++]; Set_Connection.ValSel = ba[pos++];
            X_Connection.BlockId = ba[pos++]; X_Connection.ValSel = ba[pos++];
        }

        #endregion

       	//--------------------------------------------------------------
		//-- Gerät -> Lokal   --------------------------------------------
		//--------------------------------------------------------------
        #region BlockDataDetailsUpdate

        public override void BlockDataDetailsUpdate(byte[] ba, ref int pos)
        {
            //Alle Parameter verarbeiten
            float _new_x_var = 0;
            float _new_y_var = 0;

            // Only the two floats are read, 8 bytes, and pos advances past them so the caller can
            // go on after this block. A NaN never equals itself, so a NaN value raises the change
            // event on every update.
            _new_x_var = BitConverter.ToSingle(ba, pos); pos += 4;
            if (_x_var != _new_x_var)
            {
                // Assigning the field instead of the property keeps the value just received from
                // being sent back to the device.
                _x_var = _new_x_var;
                OnPropertyChanged(new PropertyChangedEventArgs("x_var"));
            }
            _new_y_var = BitConverter.ToSingle(ba, pos); pos += 4;
            if (_y_var != _new_y_var)
            {
                _y_var = _new_y_var;
                OnPropertyChanged(new PropertyChangedEventArgs("y_var"));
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
            // The getters return the cached fields, so the record holds the last value read or set
            // locally. With pos at 0, the floats land in bytes 0..7 and the connection bytes in
            // 8..11.
            ba1 = BitConverter.GetBytes(x_var);
            Buffer.BlockCopy(ba1, 0, ba, pos, ba1.Length); pos += 4;

            ba1 = BitConverter.GetBytes(y_var);
            Buffer.BlockCopy(ba1, 0, ba, pos, ba1.Length); pos += 4;

            // Y_OutConnection is not written, which matches InitBlockDetails reading nothing for
            // it.
            ba[pos++] = Set_Connection.BlockId;  ba[pos++] = Set_Connection.ValSel;
            ba[pos++] = X_Connection.BlockId;  ba[pos++] = X_Connection.ValSel;
        }

        #endregion

       	//--------------------------------------------------------------
		//-- Eigenschaften   ---------------------------------------------
		//--------------------------------------------------------------
        #region Eigenschaften

        public float x_var
        {
            get { return _x_var; }
            set
            {
                // An equal value returns without a device write or event. Otherwise the device is
                // written before the local field and the event, and the write is skipped when no
                // device or command channel is attached. For Id 4, the 4 bytes go to 4 * 200 + 68
                // = 868.
                if (_x_var != value)
                {
                    if (Device != null && Device.commands != null)
                        Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 68u, 4, BitConverter.GetBytes(value));
                    _x_var = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("x_var"));
                }
            }
        }
		
        public float y_var
        {
            get { return _y_var; }
            set
            {
                // Same pattern as x_var, at offset 72: for Id 4 the address is 872.
                if (_y_var != value)
                {
                    if (Device != null && Device.commands != null)
                        Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 72u, 4, BitConverter.GetBytes(value));
                    _y_var = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("y_var"));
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

			
            // The list order matches InIndex and the valsel cases below: 0 is set, 1 is x.
            inCon.Add(Set_Connection);
            inCon.Add(X_Connection);
			
            outCon.Add(Y_OutConnection);
			

            // Anything that is not dig_type counts as numeric. Here that gives one numeric and one
            // digital input, one numeric output and no digital output.
            NumericOutConnectionCount = outCon.Where(b => b.DataType != BlockConnectionDataTyp.dig_type).Count();
            NumericInConnectionCout = inCon.Where(b => b.DataType != BlockConnectionDataTyp.dig_type).Count();
            DigitalOutConnectionCount = outCon.Where(b => b.DataType == BlockConnectionDataTyp.dig_type).Count();
            DigitalInConnectionCount = inCon.Where(b => b.DataType == BlockConnectionDataTyp.dig_type).Count();

            foreach (umsrBlockConnection bc in inCon)
            {
                bc.parentblock = this;
            }
            foreach (umsrBlockConnection bc in outCon)
            {
                bc.parentblock = this;
            }
            InConnectionList = inCon.ToArray();
            OutConnectionList = outCon.ToArray();
            // This block has no internal variables; the array is empty, not null.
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
			
            // For the bool overload, input 0 is bit 0 of DigiStateIn and input 1 is true for any
            // non-zero x, even 0.001. An unknown valsel returns false and leaves val as it was.
            case 0: val = (DigiStateIn & 0x01) != 0; return true;
			
			
			
			
            case 1: val = x_var != 0; return true;
			
			
			
			
            default: return false;
            }
        }

        public override bool GetInConValue(int valsel, ref int val)
        {
            switch (valsel)
            {
			
            case 0: val = (DigiStateIn & 0x01) != 0 ? 1 : 0; return true;
			
			
			
			
            // The cast truncates toward zero: 2.9 gives 2 and -2.9 gives -2.
            case 1: val = (int)x_var; return true;
			
			
			
			
            default: return false;
            }
        }

        public override bool GetInConValue(int valsel, ref float val)
        {
            switch (valsel)
            {
			
            case 0: val = (DigiStateIn & 0x01) != 0 ? 1 : 0; return true;
			
			
			
			
            case 1: val = (float)x_var; return true;
			
			
			
			
            default: return false;
            }
        }

        public override double GetInConValue(int valsel)
        {
            switch (valsel)
            {
			
            // Unlike the ref overloads, this one has no failure flag; an unknown valsel returns 0,
            // which a caller cannot tell from a real zero.
            case 0: return (DigiStateIn & 0x01) != 0 ? 1 : 0;
			
			
			
			
            case 1: return x_var;
			
			
			
			
            default: return 0;
			
            }
        }

        public override string GetOutLabel(int valsel)
        {
            // Outputs are numbered apart from inputs; 33 is the InIndex of Y_OutConnection.
            if (valsel == 33)
                return "y";
			return "";
        }
        public override string GetInLabel(int valsel)
        {
            switch (valsel)
            {
			
			
            case 0 : return "set";
			
			
            case 1 : return "x";
			
			
			
            default: return "";
			
            }
        }

        public override void SetInConValue(int valsel, bool val)
        {
            switch (valsel)
            {
			
            // Only bit 0 changes, and only locally; WriteInValaue(0) sends it to the device. The
            // unchecked is needed because ~0x01 is the int -2, and its constant cast to UInt16
            // (0xFFFE) would not compile otherwise.
            case 0: if (val) DigiStateIn |= 0x01; else DigiStateIn &= unchecked((UInt16)~0x01); break;
			
			
			
			
            // Going through the x_var setter sends the new value to the device at once when one is
            // attached; true becomes 1 and false 0.
            case 1: x_var = val ? 1 : 0; break;
			
			
			
			
            }
        }

        public override void SetInConValue(int valsel, int val)
        {
            switch (valsel)
            {
			
            case 0: if (val != 0) DigiStateIn |= 0x01; else DigiStateIn &= unchecked((UInt16)~0x01); break;
			
			
			
			
            // The implicit int to float conversion can lose precision above 2^24 in magnitude.
            case 1: x_var = val; break;
			
			
			
			
            }
        }

        public override void SetInConValue(int valsel, float val)
        {
            switch (valsel)
            {
			
            case 0: if (val != 0) DigiStateIn |= 0x01; else DigiStateIn &= unchecked((UInt16)~0x01); break;
			
			
			
			
            case 1: x_var = (float)val; break;
			
			
			
			
            }
        }

        /// <summary>
        /// Waits up to 1000 ms for the lock shared by all blocks and returns silently if it is not
        /// acquired, so a write can be dropped under contention. The default case returns inside
        /// the try, and the finally still releases the lock.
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
			
			// Input 0 sends DigiStateIn at the offset the base class supplies; input 1 sends the 4
			// float bytes at x_var_memaddr.
			case 0: val = BitConverter.GetBytes(DigiStateIn); memaddr = DigiStateInAddrOffset; break;
			
            case 1: val = BitConverter.GetBytes(x_var); memaddr = x_var_memaddr; break;       
			
            default: return;
            }
            // The address is Id * 200 plus the offset, so Id 3 with valsel 1 gives 668. The length
            // is the byte size of whichever value was picked.
            if (val != null) Device.commands.umsr_BlockSetBlockConfig(Id * 200u + (uint)memaddr, (uint)(val.Length), val);
            } finally {Monitor.Exit(umsrBlock.DataUpdateLock);}
 
        }

        public override bool GetConValue(int valsel, ref bool val)
        {
            switch (valsel)
            {
			
			
			
			
			
			
            // Output 33 is the only readable output; its value is y as last received from the
            // device or set locally.
            case 33: val = y_var != 0; return true;
      			
            default: return false;
            }
        }

        public override bool GetConValue(int valsel, ref int val)
        {
            switch (valsel)
            {
			
			
			
			
			
			
            case 33: val = (int)y_var; return true;
      			
            default: return false;
            }
        }

        public override bool GetConValue(int valsel, ref float val)
        {
            switch (valsel)
            {
			

			
			
			
			
			
			
            case 33: val = (float)y_var; return true;
			
            default: return false;
            }
        }


        public override BlockConnectionDataTyp GetOutConnectionDataTyp(int valsel)
        {
            switch (valsel)
            {
			
			
			
			
			
			
            // These data types must agree with DataType on the connection objects declared above.
            case 33: return BlockConnectionDataTyp.float_type;
			
            default: return BlockConnectionDataTyp.No;
            }
        }

        public override BlockConnectionDataTyp GetInConnectionDataTyp(int valsel)
        {
            switch (valsel)
            {
			
            case 0: return BlockConnectionDataTyp.dig_type;
			
			
			
			
            case 1: return BlockConnectionDataTyp.float_type;
			
			
			
			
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
            // MetaInfo.Format must stay within 0..15, or Math.Round throws
            // ArgumentOutOfRangeException. With 3, y = 1.23456 gives "1.235", and ToString uses
            // the current culture's decimal separator.
            return Math.Round(y_var, MetaInfo.Format).ToString();
        }

        #endregion
    }
}
