using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using valleLia.umsrSystem;
using System.ComponentModel;

namespace valleLia.Blocks
{
    /// <summary>
    /// Vorlage für das Blockobjekt
    /// </summary>
    public class umsrBlock_Regler_Schwellwertschalter : umsrBlock
    {
		/// <summary>
		/// Enable is a digital input held in bit 0 of DigiStateIn, not in a float field. Its
		/// default "1" matches the bit that SetDefaults sets.
		/// </summary>
		public umsrBlockConnection Enable_Connection { get; set; } = new umsrBlockConnection { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "1", Desc = "Schwellwertschalter an- und ausschalten", BindingVar = "DigiStateIn_Bit0", BindingConnectionVar = "Enable_Connection", InIndex = 0, IsIn = true, Label = "enable" };
		public umsrBlockConnection In_Connection { get; set; } = new umsrBlockConnection { DataType = BlockConnectionDataTyp.float_type, DefaultValue = "0", Desc = "Eingangswert", BindingVar = "in_var", BindingConnectionVar = "In_Connection", InIndex = 1, IsIn = true, Label = "in" };
		public umsrBlockConnection Line_Connection { get; set; } = new umsrBlockConnection { DataType = BlockConnectionDataTyp.float_type, DefaultValue = "10", Desc = "Vergleichswert", BindingVar = "line_var", BindingConnectionVar = "Line_Connection", InIndex = 2, IsIn = true, Label = "line" };
		/// <summary>
		/// Digital outputs: out is InIndex 0 and its negation !out is InIndex 16. Both read bit 0
		/// of DigiStateOut, which the device provides.
		/// </summary>
		public umsrBlockConnection Out_OutConnection { get; set; } = new umsrBlockConnection { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = "1 wenn der Eingangswert 'in' über dem Vergleichswert 'line' liegt.", BindingVar = "DigiStateIOut", BindingConnectionVar = "Out_OutConnection", InIndex = 0, IsIn = false, Label = "out" };
		/// <summary>
		/// The property name NotOut_Connection differs from its BindingConnectionVar
		/// "NotOut_OutConnection". Anything that resolves by that string will not find this
		/// property.
		/// </summary>
		public umsrBlockConnection NotOut_Connection { get; set; } = new umsrBlockConnection { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = "NICHT  1 wenn der Eingangswert 'in' über dem Vergleichswert 'line' liegt.", IsNot = true, BindingVar = "DigiStateIOut", BindingConnectionVar = "NotOut_OutConnection", CanInSet = true, InIndex = 16, IsIn = false, Label = "! out" };
		/// <summary>
		/// line appears both as input (InIndex 2) and as output (InIndex 33), and both are bound to
		/// the same line_var.
		/// </summary>
		public umsrBlockConnection Line_OutConnection { get; set; } = new umsrBlockConnection { DataType = BlockConnectionDataTyp.float_type, DefaultValue = "10", BindingConnectionVar = "Line_OutConnection", Desc = "Vergleichswert", BindingVar = "line_var", InIndex = 33, IsIn = false, Label = "line" };
		public umsrBlockConnection Diff_OutConnection { get; set; } = new umsrBlockConnection { DataType = BlockConnectionDataTyp.float_type, DefaultValue = "0", BindingConnectionVar = "Diff_OutConnection", Desc = "Abweichung vom Vergleichswert.", BindingVar = "diff_var", InIndex = 34, IsIn = false, Label = "diff" };
		private float _in_var;
		private float _diff_var;
		/// <summary>
		/// Offsets relative to Id*200: in 68, line 72, diff 76. The setters repeat these as
		/// literals.
		/// </summary>
		public  int in_var_memaddr = 68;
		/// <summary>
		/// Starts at 10 to match the default "10" of the line connections.
		/// </summary>
		private float _line_var = 10;
		public  int line_var_memaddr = 72;
		public  int diff_var_memaddr = 76;

        public umsrBlock_Regler_Schwellwertschalter(umsrDevice dev) : base(dev)
        {
            SetDefaults();
        }

        public umsrBlock_Regler_Schwellwertschalter(umsrDevice dev, byte id, int ExtCode = 0) : base(dev)
        {
            Id = id;
            SetDefaults();
            MetaInfo.ExtCode = ExtCode;
            InitByExtCode();
        }

        public umsrBlock_Regler_Schwellwertschalter(umsrDevice dev, byte id, byte[] ba) : base(dev)
        {
            Id = id;
            SetDefaults();
            BlockInit(id, ba);
            InitByExtCode();
        }

        public void SetDefaults()
        {
            // DataLength is the live data from record offset 60: 8 state bytes and the three
            // floats (bytes 60..79). The connection bytes follow it.
            DataLength = 20;
            BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_REGLER;
            BlockName = "Regler";
            BlockLabel = "r";
            BlockDesc = "Funktionsgruppe der verfügbaren Regler.";
            FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_REGLER_SCHWELLWERTSCHALTER;
            Name = "Schwellwertschalter";
            Desc = "Schaltet den Ausgang entsprechend eines Grenzwerts (Schwellwert). 'in' ist dabei der Eingangswert und 'line' der Schwellwert.";
            Label = "SwS";
            SymbolFile = "block_image2/regler.png";
            ValueVataTyp = 7;
            MetaInfo.Format = 3;
            MetaInfo.Name = "";
            MetaInfo.PosX = 0;
            MetaInfo.PosY = 0;
            MetaInfo.ImgAlt = 0;
            MetaInfo.SizeY = 100;
            MetaInfo.Category = "";
            MetaInfo.Unit = "";
            MetaInfo.Setting = 0xffff;
            Param = 0;
			// Clears all digital input bits, then sets bit 0 so the switch starts enabled,
			// matching Enable's default "1".
			DigiStateIn = 0;
			
			DigiStateIn |= (1 << 0);
            InitConnektionLists();

            InitByExtCode();
        }

        /// <summary>
        /// Byte layout, which must match GetBlockDetails: in, line, diff as floats, then BlockId
        /// and ValSel of enable, in and line. pos advances by 18 in total. DigiStateIn is not part
        /// of this data.
        /// </summary>
        public override void InitBlockDetails(byte id, byte[] ba,ref int pos)
        {
            _in_var = BitConverter.ToSingle(ba, pos);

            pos += 4;
            _line_var = BitConverter.ToSingle(ba, pos);

            pos += 4;
            _diff_var = BitConverter.ToSingle(ba, pos);
			
            pos += 4;
            Enable_Connection.BlockId = ba[pos];
            pos += 1;
            Enable_Connection.ValSel = ba[pos];
            pos += 1;
            In_Connection.BlockId = ba[pos];
            pos += 1;
            In_Connection.ValSel = ba[pos];
            pos += 1;
            Line_Connection.BlockId = ba[pos];
            pos += 1;
            Line_Connection.ValSel = ba[pos];
            pos += 1;

        }

        /// <summary>
        /// Reads only the three floats (12 bytes), not the connection bytes. A change event is
        /// raised only for values that differ, so repeated polling with the same data stays silent.
        /// A NaN compares unequal to itself and raises an event on every update.
        /// </summary>
        public override void BlockDataDetailsUpdate(byte[] ba,ref int pos)
        {
            //data check update
            //float values

            float old_in_var = _in_var;
            _in_var = BitConverter.ToSingle(ba, pos);
            pos += 4;

            if (old_in_var != _in_var) OnPropertyChanged(new PropertyChangedEventArgs("in_var"));
            float old_line_var = _line_var;
            _line_var = BitConverter.ToSingle(ba, pos);
            pos += 4;

            if (old_line_var != _line_var) OnPropertyChanged(new PropertyChangedEventArgs("line_var"));
            float old_diff_var = _diff_var;
            _diff_var = BitConverter.ToSingle(ba, pos);
            pos += 4;

            if (old_diff_var != _diff_var) OnPropertyChanged(new PropertyChangedEventArgs("diff_var"));
        }

        /// <summary>
        /// Writes the same 18-byte layout that InitBlockDetails reads. The caller must supply an
        /// array with room from pos onward.
        /// </summary>
        public override void GetBlockDetails(byte id, byte[] ba,ref int pos)
        {
            byte[] val = BitConverter.GetBytes(in_var);
			Buffer.BlockCopy(val, 0, ba, pos, val.Length);
            pos += 4;
            val = BitConverter.GetBytes(line_var);
			Buffer.BlockCopy(val, 0, ba, pos, val.Length);
            pos += 4;
            val = BitConverter.GetBytes(diff_var);
			Buffer.BlockCopy(val, 0, ba, pos, val.Length);
            pos += 4;
            ba[pos] = Enable_Connection.BlockId;
            pos += 1;
            ba[pos] = Enable_Connection.ValSel;
            pos += 1;
            ba[pos] = In_Connection.BlockId;
            pos += 1;
            ba[pos] = In_Connection.ValSel;
            pos += 1;
            ba[pos] = Line_Connection.BlockId;
            pos += 1;
            ba[pos] = Line_Connection.ValSel;
            pos += 1;
        }

        public float in_var
        {
            get
            {
                return _in_var;
            }
            set
            {
                if (_in_var == value) return;
                if (Device != null && Device.commands != null)
                {
                    Device.commands.umsr_BlockSetBlockConfig(Id*200u+68, 4, BitConverter.GetBytes(value));
                }
                _in_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("in_var"));
            }
        }

        public float line_var
        {
            get
            {
                return _line_var;
            }
            set
            {
                // Equal values return early, so no device write and no event happen. NaN is never
                // equal, so setting NaN always writes. The device write comes before the local
                // update.
                if (_line_var == value) return;
                if (Device != null && Device.commands != null)
                {
                    Device.commands.umsr_BlockSetBlockConfig(Id*200u+72, 4, BitConverter.GetBytes(value));
                }
                _line_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("line_var"));
            }
        }
        public float diff_var
        {
            get
            {
                return _diff_var;
            }
            set
            {
                // diff_var has a public setter that writes to the device, yet nothing in this
                // class calls it. Loads and updates assign _diff_var directly.
                if (_diff_var == value) return;
                if (Device != null && Device.commands != null)
                {
                    Device.commands.umsr_BlockSetBlockConfig(Id*200u+76, 4, BitConverter.GetBytes(value));
                }
                _diff_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("diff_var"));
            }
        }


        /// <summary>
        /// umsrBlockConnection Listen mit den Ein- und Ausgängen des Blocks initalisieren.
        /// </summary>
        public void InitConnektionLists()
        {
            List<umsrBlockConnection> _inConnectionList = new List<umsrBlockConnection>();
            List<umsrBlockConnection> _outConnectionList = new List<umsrBlockConnection>();
            List<umsrInternVarDesc> _internVariableList = new List<umsrInternVarDesc>();

            //alle Eingänge der InConnectionList hinzufügen
			_inConnectionList.Add(Enable_Connection);
			_inConnectionList.Add(In_Connection);
			_inConnectionList.Add(Line_Connection);

            //alle Ausgänge der OutConnectionList hinzufügen
			_outConnectionList.Add(Out_OutConnection);
			_outConnectionList.Add(NotOut_Connection);
			_outConnectionList.Add(Line_OutConnection);
			_outConnectionList.Add(Diff_OutConnection);

            //deklariere die Anzahl der Ein und Ausgänge
            NumericOutConnectionCount = _outConnectionList.Where(b => b.DataType != BlockConnectionDataTyp.dig_type).Count();
            NumericInConnectionCout = _inConnectionList.Where(b => b.DataType != BlockConnectionDataTyp.dig_type).Count();
            DigitalOutConnectionCount = _outConnectionList.Where(b => b.DataType == BlockConnectionDataTyp.dig_type).Count();
            DigitalInConnectionCount = _inConnectionList.Where(b => b.DataType == BlockConnectionDataTyp.dig_type).Count();

            //allen Blockverbindungen in den List sich selbst als parentblock zuweisen
            foreach (var cc in _inConnectionList) cc.parentblock = this;
            foreach (var cc in _outConnectionList) cc.parentblock = this;

            //die lokalen Listen als offizielle Listen übergeben
            InConnectionList = _inConnectionList.ToArray();
            OutConnectionList = _outConnectionList.ToArray();
            InternVariableList = _internVariableList.ToArray();

        }


        #region Block label overrides

        /// <summary>
		/// Bei Änderung der Parameter von DigiStateIn_Bit0 True : DigiStateIn & (1 << 0) > 0, false : DigiStateIn & (1 << 0) == 0
		/// setze DigiStateIn auf value > 0!!
		/// Bei Änderung der Parameter von in_ True : in_var > 0, false : in_var == 0
		/// set in_var to value != 0 !!
		/// </summary>
		/// <param name="valsel">valsel = 0 : DigiStateIn & (1 &lt; 0), valsel = 1 : in_var</param>
		/// <param name="val">val = "DigiStateIn & (1 &gt; 0), in_var == 0 ? false : true"</param>
		/// <returns>false bei fehlendes Mapping</returns>
        public override bool GetInConValue(int valsel, ref bool val)
        {
            // valsel 0 is the enable bit, 1 is in and 2 is line. For the floats, any nonzero value
            // reads as true.
            switch (valsel)
            {
				case 0:
				val = (DigiStateIn & (1 << 0)) != 0;
				return true;
			case 1:
					val = in_var != 0 ? true : false;
					return true;
				case 2:
					val = line_var != 0 ? true : false;
					return true;
                default:
                    return false;
            }
        }
		
		/// <summary>
		/// Bei Änderung der Parameter von DigiStateIn_Bit0 0 : DigiStateIn & (1 == 0, value erhalten
		/// Bei Änderung der Parameter von in_ 0 : in_var == 0, val
		/// </summary>
		/// <param name="valsel">valsel = 0 : DigiStateIn & (1 &gt; 0), valsel = 1 : in_var</param>
		/// <param name="val">val = schreibt "DigiStateIn & (1 &gt; 0 ? 1 : 0"), schreibt "(int) in_var"</param>
		/// <returns>false bei fehlendes Mapping</returns>
		public override bool GetInConValue(int valsel, ref int val)
		{
		    switch (valsel)
		    {
				case 0:
					// Only bit 0 is considered, so other bits in DigiStateIn never affect the
					// enable value.
					val = (DigiStateIn & (1 << 0)) == 0 ? 0 : 1;
					return true;
				case 1:
					val = (int)in_var;
					return true;
				case 2:
					val = (int)line_var;
					return true;
		        default:
		            return false;
		    }
		}
		
		/// <summary>
		/// Bei Änderung der Parameter von DigiStateIn_Bit0 0.0 : DigiStateIn & (1 == 0, value erhalten
		/// Bei Änderung der Parameter von in_ 0.0 : in_var == 0, val
		/// </summary>
		/// <param name="valsel">valsel = 0 : DigiStateIn & (1 &gt; 0), valsel = 1 : in_var</param>
		/// <param name="val">val = schreibt "DigiStateIn & (1 &gt; 0 ? 1.0f : 0.0f"), schreibt "(float) in_var"</param>
		/// <returns>false bei fehlendes Mapping</returns>
		public override bool GetInConValue(int valsel, ref float val)
		{
		    switch (valsel)
		    {
				case 0:
					val = (DigiStateIn & (1 << 0)) != 0 ? 1.0f : 0.0f;
					return true;
				case 1:
					val = (float)in_var;
					return true;
				case 2:
					val = (float)line_var;
					return true;
		        default:
		            return false;
		    }
		}
		
		/// <summary>
		/// Liest Werte für blockübergreifende double-Wert Berechnungen,	0.0 : DigiStateIn & (1 == 0, in_var == 0, val
		/// </summary>
		public override double GetInConValue(int valsel)
		{
		    switch (valsel)
		    {
				case 0:
					// Returns float literals widened to double, giving exactly 0.0 or 1.0.
					return (DigiStateIn & (1 << 0)) == 0 ? 0.0f : 1.0f;
				case 1:
					return in_var;
				case 2:
					return line_var;
		        default:
		            return 0;
		    }
		}
		/// <summary>
        /// Liest Labelwert für Anzeige am Block im Block diagramm
        /// </summary>
        public override string GetOutLabel(int valsel)
        {
            // Output valsels follow the connections' InIndex: 0, 16, 33, 34. The "!out" label here
            // differs from the connection's Label "! out".
            switch (valsel)
            {
				case 0:
					return "out";
				case 16:
					return "!out";
				case 33:
					return "line";
				case 34:
					return "diff";
                default:
                    return "";
            }
        }

        /// <summary>
        /// Liest Labelwert für Anzeige am Block im Block diagramm
        /// </summary>
        public override string GetInLabel(int valsel)
        {
            switch (valsel)
            {
				case 0:
					return "enable";
				case 1:
					return "in";
				case 2:
					return "line";
                default:
                    return "";
            }
        }
        #endregion
        /// <summary>
		/// setze DigiStateIn_Bit0 value > 0!!
		/// setze in_var != 0 : in_var = 1, false  : in_var = 0 !!
		/// </summary>
		/// <param name="valsel"> valsel = 0 : DigiStateIn & (1 &lt; 0), valsel = 1 : in_var</param>
		/// <param name="val"> val = "DigiStateIn |= (1 &lt; 0, DigiStateIn &amp;= ~(1 &lt; 0)", val = "="in_var == 0 ? 0 : 1"</param>
		public override void SetInConValue(int valsel, bool val)
		{
		    // Bit 0 is cleared with the mask 0xFFFE, which also clears every bit above 15.
		    // Changing DigiStateIn only updates the local value and writes nothing to the device.
		    // WriteInValaue(0) has to be called to send it.
		    switch (valsel)
		    {
				case 0:
					if (val) DigiStateIn |= (1 << 0);
					else DigiStateIn &= 0xFFFE;
					break;
				case 1:
					in_var = val ? 1 : 0;
					break;
				case 2:
					line_var = val ? 1 : 0;
					break;
			}
		}
		
		/// <summary>
		/// setze DigiStateIn_Bit0 value != 0 !!
		/// setze DigiStateIn_Bit0 = int val != , Beispiel: setze val 0 --> DigiStateIn_Bit0 = false !!
		/// setze in_var = int val != , Beispiel: setze val 0 --> in_var = 0 !!
		/// </summary>
		/// <param name="valsel"> valsel = 0 : DigiStateIn & (1 &lt; 0), valsel = 1 : in_var</param>
		/// <param name="val"> val = "DigiStateIn |= (1 &lt; 0, DigiStateIn &amp;= ~(1 &lt; 0)", val = "(int)in_var"</param>
		public override void SetInConValue(int valsel, int val)
		{
		    switch (valsel)
		    {
				case 0:
				// Any nonzero integer, including negatives, enables the switch.
				if (val != 0) DigiStateIn |= (1 << 0);
				else DigiStateIn &= 0xFFFE;
				break;
				case 1:
					in_var = val;
					break;
				case 2:
					line_var = val;
					break;
			}
		}
		
		/// <summary>
		/// setze DigiStateIn_Bit0 value != 0 !!
		/// setze DigiStateIn_Bit0 = int val != , Beispiel: setze val 0 --> DigiStateIn_Bit0 = false !!
		/// setze in_var = float val != , Beispiel: setze val 0 --> in_var = 0 !!
		/// </summary>
		/// <param name="valsel"> valsel = 0 : DigiStateIn & (1 &lt; 0), valsel = 1 : in_var</param>
		/// <param name="val"> val = "DigiStateIn |= (1 &lt; 0, DigiStateIn &amp;= ~(1 &lt; 0)", val = "(float)in_var"</param>
		public override void SetInConValue(int valsel, float val)
		{
		    switch (valsel)
		    {
				case 0:
				// NaN compares unequal to 0, so a NaN input enables the switch.
				if (val != 0) DigiStateIn |= (1 << 0);
				else DigiStateIn &= 0xFFFE;
				break;
				case 1:
					in_var = (float)val;
					break;
				case 2:
					line_var = (float)val;
					break;
			}
		}


		/// <summary>
		/// schreibe Werte in den RAM Speicher des Geräts. 
		/// DigiStateIn & (1 &lt; 0) == 1, DigiStateIn & (1 &lt; 0) == 0
		/// in_var > 0 == 1, in_var == 0 == 0
		/// </summary>
		/// <param name="valsel">valsel = 0 : DigiStateIn & (1 &lt; 0), valsel = 1 : in_var</param>
		public override void WriteInValaue(int valsel)
		{
            // If the lock is not taken within 1000 ms the write is dropped without notice. The
            // lock is shared with other data updates to this block.
            if (!System.Threading.Monitor.TryEnter(DataUpdateLock, 1000)) return;
            try
            {
                byte[] val = null;
                int val_addr = 0;
                switch (valsel)
                {
					case 0:
						// The byte count sent depends on DigiStateIn's declared type, because
						// GetBytes returns that type's size. The target is DigiStateInAddrOffset
						// instead of a field offset from this class.
						val = BitConverter.GetBytes(DigiStateIn);
						val_addr = DigiStateInAddrOffset;
						break;
					case 1:
						val = BitConverter.GetBytes(in_var);
						val_addr = in_var_memaddr;
						break;
					case 2:
						val = BitConverter.GetBytes(line_var);
						val_addr = line_var_memaddr;
						break;
				}
                // Any valsel other than 0, 1 or 2 leaves val null and sends nothing. diff is never
                // written here.
                if (val != null) Device.commands.umsr_BlockSetBlockConfig((uint)(Id * 200 + val_addr), (uint)val.Length, val);


            }
            finally
            {
                System.Threading.Monitor.Exit(DataUpdateLock);
            }
        }

		/// <summary>
		/// liest Daten vom Block (vorne, Anschluss "out" (Out_OutConnection))
		/// liest Daten vom Block (vorne, Anschluss "!out" (NotOut_Connection))
		/// true : (DigiStateOut & 1) > 0, false : (DigiStateOut & 1) == 0
		/// NICHT  true : (DigiStateOut & 1) == 0, false : (DigiStateOut & 1) > 0
		/// liest Daten vom Block (vorne, Anschluss "line" (Line_OutConnection))
		/// liest Daten vom Block (vorne, Anschluss "diff" (Diff_OutConnection))
		/// true : line_var > 0, false : line_var == 0
		/// </summary>
		/// <param name="valsel"> valsel = 0 : (DigiStateOut & 1), valsel = 16 : (DigiStateOut & 1), valsel = 33 : line_var, valsel = 34 : diff_var</param>
		/// <param name="val"> zum schreiben "val = (DigiStateOut & 1) > 0", zum schreiben "val = (DigiStateOut & 1) == 0", zum schreiben "val = line_var != 0 ? true : false", zum schreiben "val = diff_var != 0 ? true : false"</param>
		/// <returns>false bei fehlendes Mapping</returns>
		public override bool GetConValue(int valsel, ref bool val)
		{
			// 0 and 16 read the same bit with opposite sense, so out and !out always disagree. 33
			// and 34 read the cached floats.
			switch (valsel)
			{
			case 0:
				val =  (DigiStateOut & (1 << 0)) != 0;
				return true;
			case 16:
				val =  (DigiStateOut & (1 << 0)) == 0;
				return true;
			case 33:
				val =  line_var != 0 ? true : false;
				return true;
			case 34:
				val =  diff_var != 0 ? true : false;
				return true;
			default:
				return false;
			}
		}
		
		/// <summary>
		/// (vorne, Anschluss "out" (Out_OutConnection))
		/// (vorne, Anschluss "!out" (NotOut_Connection))
		/// 0 : (DigiStateOut & 1) > 0,value erhalten
		/// NICHT  0 : (DigiStateOut & 1) == 0,value erhalten
		/// (vorne, Anschluss "line" (Line_OutConnection))
		/// (vorne, Anschluss "diff" (Diff_OutConnection))
		/// 0 : line_var == 0, val
		/// </summary>
		/// <param name="valsel">valsel = 0 : (DigiStateOut & 1), valsel = 16 : (DigiStateOut & 1), valsel = 33 : line_var, valsel = 34 : diff_var</param>
		/// <param name="val">val = schreibt "(DigiStateOut & 1) > 0 ? 1 : 0", schreibt "(DigiStateOut & 1) == 0 ? 1 : 0", schreibt "(int) line_var", schreibt "(int) diff_var"</param>
		/// <returns>false bei fehlendes Mapping</returns>
		public override bool GetConValue(int valsel, ref int val)
		{
			switch (valsel)
			{
			case 0:
				val =  (DigiStateOut & (1 << 0)) == 0 ? 0 : 1;
				return true;
			case 16:
				val =  (DigiStateOut & (1 << 0)) == 0 ? 1 : 0;
				return true;
			case 33:
				val =  (int)line_var;
				return true;
			case 34:
				val =  (int)diff_var;
				return true;
			default:
				return false;
			}
		}
		
		/// <summary>
		/// (vorne, Anschluss "out" (Out_OutConnection))
		/// (vorne, Anschluss "!out" (NotOut_Connection))
		/// 0.0 : (DigiStateOut & 1) > 0,value erhalten
		/// NICHT  0.0 : (DigiStateOut & 1) > 0, value erhalten
		/// (vorne, Anschluss "line" (Line_OutConnection))
		/// (vorne, Anschluss "diff" (Diff_OutConnection))
		/// 0.0 : line_var == 0, val
		/// </summary>
		/// <param name="valsel">valsel = 0 : (DigiStateOut & 1), valsel = 16 : (DigiStateOut & 1), valsel = 33 : line_var, valsel = 34 : diff_var</param>
		/// <param name="val">val = schreibt "(DigiStateOut & 1) > 0 ? 1.0f : 0.0f", schreibt "(DigiStateOut & 1) > 0 ? 0.0f : 1.0f", schreibt "(float) line_var", schreibt "(float) diff_var"</param>
		/// <returns>false bei fehlendes Mapping</returns>
		public override bool GetConValue(int valsel, ref float val)
		{
			switch (valsel)
			{
			case 0:
				val =  (DigiStateOut & (1 << 0)) != 0 ? 1.0f : 0.0f;
				return true;
			case 16:
				val =  (DigiStateOut & (1 << 0)) != 0 ? 0.0f : 1.0f;
				return true;
			case 33:
				val =  (float)line_var;
				return true;
			case 34:
				val =  (float)diff_var;
				return true;
			default:
				return false;
			}
		}

		/// <summary>
		/// Abfrage welchen Datentyp der Ausgang (line (Line_OutConnection)) hat.
		/// Abfrage welchen Datentyp der Ausgang (diff (Diff_OutConnection)) hat.
		/// </summary>
		/// <param name="valsel">valsel = 0 : (DigiStateOut & 1), valsel = 16 : (DigiStateOut & 1), valsel = 33 : line_var, valsel = 34 : diff_var</param>
		public override BlockConnectionDataTyp GetOutConnectionDataTyp(int valsel)
		{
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
				default:
					return BlockConnectionDataTyp.No;
            }
        }

		/// <summary>
		/// Abfrage welchen Datentyp der Eingang (line (Line_OutConnection)) hat.
		/// </summary>
		public override BlockConnectionDataTyp GetInConnectionDataTyp(int valsel)
		{
            // Reports dig_type for 0 and for 16, although 16 is an output index. Input 1 (in)
            // reports float_type.
            switch (valsel)
            {
				case 0:
					return BlockConnectionDataTyp.dig_type;
				case 16:
					return BlockConnectionDataTyp.dig_type;
				case 1:
					return BlockConnectionDataTyp.float_type;
				case 2:
					return BlockConnectionDataTyp.float_type;
                default:
                    return BlockConnectionDataTyp.No;
            }
        }
		
		/// <summary>
		/// blockinterne Speicherwerte in Textfeld
		/// </summary>
		public override string GetBlockValueText()
		{
			// The value shown on the block is diff rounded to MetaInfo.Format places, so a diff of
			// 0.12349 shows as "0.123".
			return Math.Round(diff_var, MetaInfo.Format).ToString();
		}
    }
}
