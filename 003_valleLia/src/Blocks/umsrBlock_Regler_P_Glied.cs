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
    public class umsrBlock_Regler_P_Glied : umsrBlock
    {
		/// <summary>
		/// Input x: default "0", InIndex 0 is the valsel used by the GetInConValue, SetInConValue
		/// and WriteInValaue switches.
		/// </summary>
		public umsrBlockConnection X_Connection { get; set; } = new umsrBlockConnection { DataType = BlockConnectionDataTyp.float_type, DefaultValue = "0", Desc = "Startwert", BindingVar = "x_var", BindingConnectionVar = "X_Connection", InIndex = 0, IsIn = true, Label = "x" };
		/// <summary>
		/// Input K: default "1" matches the initial _k_var of 1, so a fresh block passes x through
		/// unscaled. InIndex 1 is its valsel.
		/// </summary>
		public umsrBlockConnection K_Connection { get; set; } = new umsrBlockConnection { DataType = BlockConnectionDataTyp.float_type, DefaultValue = "1", Desc = "Proportionalitätsfaktor ", BindingVar = "k_var", BindingConnectionVar = "K_Connection", InIndex = 1, IsIn = true, Label = "K" };
		/// <summary>
		/// Output y uses InIndex 33, the valsel handled by GetConValue, GetOutLabel and
		/// GetOutConnectionDataTyp. Numbers 0 and 1 belong to inputs.
		/// </summary>
		public umsrBlockConnection Y_OutConnection { get; set; } = new umsrBlockConnection { DataType = BlockConnectionDataTyp.float_type, DefaultValue = "0", BindingConnectionVar = "Y_OutConnection", Desc = "Reglerausgangsgröße ", BindingVar = "y_var", InIndex = 33, IsIn = true, Label = "y" };
		private float _x_var;
		private float _y_var;
		/// <summary>
		/// Offsets inside the block's device memory: the device address is Id*200 plus the offset,
		/// so block 3's x_var lands at 3*200+68 = 668. The property setters use the literals 68, 72
		/// and 76 instead of these fields, so changing a field alters only WriteInValaue.
		/// </summary>
		public  int x_var_memaddr = 68;
		public  int y_var_memaddr = 72;

        public umsrBlock_Regler_P_Glied(umsrDevice dev) : base(dev)
        {
            SetDefaults();
        }

        public umsrBlock_Regler_P_Glied(umsrDevice dev, byte id, int ExtCode = 0) : base(dev)
        {
            Id = id;
            SetDefaults();
            MetaInfo.ExtCode = ExtCode;
            InitByExtCode();
        }

        /// <summary>
        /// Builds the block from a data array read from the device. SetDefaults must run first so
        /// that BlockInit overwrites the defaults rather than the reverse.
        /// </summary>
        public umsrBlock_Regler_P_Glied(umsrDevice dev, byte id, byte[] ba) : base(dev)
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
            FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_REGLER_P_GLIED;
            Name = "P Glied";
            Desc = "ProportionalRegler\nBei dem P Regler handelt es sich um einen stätigen Regler.\nG(s) = K";
            Label = "P";
            SymbolFile = "block_image2/p_glied.png";
            ValueVataTyp = 7;
            MetaInfo.Format = 3;
            MetaInfo.Name = "";
            MetaInfo.PosX = 0;
            MetaInfo.PosY = 0;
            MetaInfo.ImgAlt = 0;
            MetaInfo.SizeY = 100;
            MetaInfo.Category = "";
            MetaInfo.Unit = "";
            // 0xffff sets all 16 setting bits.
            MetaInfo.Setting = 0xffff;
            Param = 0;
			
            InitConnektionLists();

            // SetDefaults already calls InitByExtCode, and the constructors call it again after
            // setting ExtCode or loading data, so it must be safe to run more than once.
            InitByExtCode();
        }

        /// <summary>
        /// Byte layout, which must match GetBlockDetails: x, y, K as floats in the platform's byte
        /// order, then BlockId and ValSel of x and then of K. pos advances by 16 in total. No
        /// length check is made, so a short array throws.
        /// </summary>
        public override void InitBlockDetails(byte id, byte[] ba,ref int pos)
        {
            _x_var = BitConverter.ToSingle(ba, pos);

            pos += 4;
            _y_var = BitConverter.ToSingle(ba, pos);

            pos += 4;
            // Fields are assigned directly rather than through the properties, so loading raises
            // no change events and sends nothing back to the device.
            _k_var = BitConverter.ToSingle(ba, pos);
			
            pos += 4;
            X_Connection.BlockId = ba[pos];
            pos += 1;
            X_Connection.ValSel = ba[pos];
            pos += 1;
            K_Connection.BlockId = ba[pos];
            pos += 1;
            K_Connection.ValSel = ba[pos];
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

            float old_x_var = _x_var;
            _x_var = BitConverter.ToSingle(ba, pos);
            pos += 4;

            if (old_x_var != _x_var) OnPropertyChanged(new PropertyChangedEventArgs("x_var"));
            float old_y_var = _y_var;
            _y_var = BitConverter.ToSingle(ba, pos);
            pos += 4;

            if (old_y_var != _y_var) OnPropertyChanged(new PropertyChangedEventArgs("y_var"));
            float old_k_var = _k_var;
            _k_var = BitConverter.ToSingle(ba, pos);
            pos += 4;

            if (old_k_var != _k_var) OnPropertyChanged(new PropertyChangedEventArgs("k_var"));
        }

        /// <summary>
        /// Writes the same 16-byte layout that InitBlockDetails reads. The caller must supply an
        /// array with room from pos onward.
        /// </summary>
        public override void GetBlockDetails(byte id, byte[] ba,ref int pos)
        {
            byte[] val = BitConverter.GetBytes(x_var);
			Buffer.BlockCopy(val, 0, ba, pos, val.Length);
            pos += 4;
            val = BitConverter.GetBytes(y_var);
			Buffer.BlockCopy(val, 0, ba, pos, val.Length);
            pos += 4;
            val = BitConverter.GetBytes(k_var);
			Buffer.BlockCopy(val, 0, ba, pos, val.Length);
            pos += 4;
            ba[pos] = X_Connection.BlockId;
            pos += 1;
            ba[pos] = X_Connection.ValSel;
            pos += 1;
            ba[pos] = K_Connection.BlockId;
            pos += 1;
            ba[pos] = K_Connection.ValSel;
            pos += 1;
        }

        public float x_var
        {
            get
            {
                return _x_var;
            }
            set
            {
                // Equal values return early, so no device write and no event happen. NaN is never
                // equal, so setting NaN always writes.
                if (_x_var == value) return;
                // Without a device or command channel only the local value changes. The device
                // write comes before the local update and event.
                if (Device != null && Device.commands != null)
                {
                    // Id*200u is evaluated in unsigned arithmetic. With Id as a byte the highest
                    // block reaches 255*200+76 = 51076.
                    Device.commands.umsr_BlockSetBlockConfig(Id*200u+68, 4, BitConverter.GetBytes(value));
                }
                _x_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("x_var"));
            }
        }

        public float y_var
        {
            get
            {
                return _y_var;
            }
            set
            {
                if (_y_var == value) return;
                if (Device != null && Device.commands != null)
                {
                    Device.commands.umsr_BlockSetBlockConfig(Id*200u+72, 4, BitConverter.GetBytes(value));
                }
                _y_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("y_var"));
            }
        }
		/// <summary>
		/// K starts at 1 so that the proportional output equals x until a factor is set.
		/// </summary>
		private float _k_var = 1;
		public  int k_var_memaddr = 76;
        public float k_var
        {
            get
            {
                return _k_var;
            }
            set
            {
                if (_k_var == value) return;
                if (Device != null && Device.commands != null)
                {
                    // Offset 76 equals k_var_memaddr and follows x (68) and y (72) in 4-byte
                    // steps.
                    Device.commands.umsr_BlockSetBlockConfig(Id*200u+76, 4, BitConverter.GetBytes(value));
                }
                _k_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("k_var"));
            }
        }


        /// <summary>
        /// umsrBlockConnection Listen mit den Ein- und Ausgängen des Blocks initalisieren.
        /// </summary>
        public void InitConnektionLists()
        {
            // Lists are built locally and published as arrays only at the end, so the public lists
            // never show a half-filled state.
            List<umsrBlockConnection> _inConnectionList = new List<umsrBlockConnection>();
            List<umsrBlockConnection> _outConnectionList = new List<umsrBlockConnection>();
            List<umsrInternVarDesc> _internVariableList = new List<umsrInternVarDesc>();

            //alle Eingänge der InConnectionList hinzufügen
			_inConnectionList.Add(X_Connection);
			_inConnectionList.Add(K_Connection);

            //alle Ausgänge der OutConnectionList hinzufügen
			_outConnectionList.Add(Y_OutConnection);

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
		/// Bei Änderung der Parameter von x_ True : x_var > 0, false : x_var == 0
		/// set x_var to value != 0 !!
		/// </summary>
		/// <param name="valsel">valsel = 0 : x_var</param>
		/// <param name="val">val = schreibt "x_var", val==0 ? 0 : x_var</param>
		/// <returns>false bei fehlendes Mapping</returns>
        public override bool GetInConValue(int valsel, ref bool val)
        {
            // valsel matches the inputs' InIndex: 0 is x, 1 is K. Any nonzero value, including
            // negatives and NaN, reads as true.
            switch (valsel)
            {
				case 0:
					val = x_var != 0 ? true : false;
					return true;
				case 1:
					val = k_var != 0 ? true : false;
					return true;
                default:
                    return false;
            }
        }
		
		/// <summary>
		/// Bei Änderung der Parameter von x_ 0 : x_var == 0, val
		/// </summary>
		/// <param name="valsel">valsel = 0 : x_var</param>
		/// <param name="val">val = schreibt "(int) x_var"</param>
		/// <returns>false bei fehlendes Mapping</returns>
		public override bool GetInConValue(int valsel, ref int val)
		{
		    switch (valsel)
		    {
				case 0:
					// The cast truncates toward zero, so 2.9 gives 2 and -2.9 gives -2.
					val = (int)x_var;
					return true;
				case 1:
					val = (int)k_var;
					return true;
		        default:
		            return false;
		    }
		}
		
		/// <summary>
		/// Bei Änderung der Parameter von x_ 0.0 : x_var == 0, val
		/// </summary>
		/// <param name="valsel">valsel = 0 : x_var</param>
		/// <param name="val">val = schreibt "(float) x_var"</param>
		/// <returns>false bei fehlendes Mapping</returns>
		public override bool GetInConValue(int valsel, ref float val)
		{
		    switch (valsel)
		    {
				case 0:
					val = (float)x_var;
					return true;
				case 1:
					val = (float)k_var;
					return true;
		        default:
		            return false;
		    }
		}
		
		/// <summary>
		/// Liest Werte für blockübergreifende double-Wert Berechnungen,	0.0 : x_var == 0, val
		/// </summary>
		public override double GetInConValue(int valsel)
		{
		    switch (valsel)
		    {
				case 0:
					return x_var;
				case 1:
					return k_var;
		        default:
		            // An unknown valsel returns 0 instead of signalling, so callers cannot tell it
		            // apart from a real zero.
		            return 0;
		    }
		}
		/// <summary>
        /// Liest Labelwert für Anzeige am Block im Block diagramm
        /// </summary>
        public override string GetOutLabel(int valsel)
        {
            switch (valsel)
            {
				case 33:
					return "y";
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
					return "x";
				case 1:
					return "K";
                default:
                    return "";
            }
        }
        #endregion
        /// <summary>
		/// setze x_var != 0 : x_var = 1, false  : x_var = 0 !!
		/// </summary>
		/// <param name="valsel"> valsel = 0 : x_var</param>
		/// <param name="val"> val = "x_var == 0 ? 0 : 1"</param>
		public override void SetInConValue(int valsel, bool val)
		{
		    // An unknown valsel is ignored without notice. true becomes 1.0 and false becomes 0.0,
		    // and each write goes through the property setter to the device.
		    switch (valsel)
		    {
				case 0:
					x_var = val ? 1 : 0;
					break;
				case 1:
					k_var = val ? 1 : 0;
					break;
			}
		}
		
		/// <summary>
		/// setze x_var = int val != , Beispiel: setze val 0 --> x_var = 0 !!
		/// </summary>
		/// <param name="valsel"> valsel = 0 : x_var</param>
		/// <param name="val"> val = "(int)x_var"</param>
		public override void SetInConValue(int valsel, int val)
		{
		    switch (valsel)
		    {
				case 0:
					x_var = val;
					break;
				case 1:
					k_var = val;
					break;
			}
		}
		
		/// <summary>
		/// setze x_var = float val != , Beispiel: setze val 0 --> x_var = 0 !!
		/// </summary>
		/// <param name="valsel"> valsel = 0 : x_var</param>
		/// <param name="val"> val = "(float)x_var"</param>
		public override void SetInConValue(int valsel, float val)
		{
		    switch (valsel)
		    {
				case 0:
					x_var = (float)val;
					break;
				case 1:
					k_var = (float)val;
					break;
			}
		}


		/// <summary>
		/// schreibe Werte in den RAM Speicher des Geräts. 
		/// x_var > 0 == 1, x_var == 0 == 0
		/// </summary>
		/// <param name="valsel">valsel = 0 : x_var</param>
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
						val = BitConverter.GetBytes(x_var);
						val_addr = x_var_memaddr;
						break;
					case 1:
						val = BitConverter.GetBytes(k_var);
						val_addr = k_var_memaddr;
						break;
				}
                // Only x and K are writable. For any other valsel val stays null and nothing is
                // sent. Device and commands are not null-checked here, unlike in the setters.
                if (val != null) Device.commands.umsr_BlockSetBlockConfig((uint)(Id * 200 + val_addr), (uint)val.Length, val);


            }
            finally
            {
                System.Threading.Monitor.Exit(DataUpdateLock);
            }
        }

		/// <summary>
		/// liest Daten vom Block (vorne, Anschluss "y" (Y_OutConnection))
		/// true : y_var > 0, false : y_var == 0
		/// </summary>
		/// <param name="valsel"> valsel = 33 : y_var</param>
		/// <param name="val"> zum schreiben "val = y_var != 0 ? true : false"</param>
		/// <returns>false bei fehlendes Mapping</returns>
		public override bool GetConValue(int valsel, ref bool val)
		{
			switch (valsel)
			{
			// 33 is y's InIndex. The output is computed by the device and read here only from the
			// cached _y_var.
			case 33:
				val =  y_var != 0 ? true : false;
				return true;
			default:
				return false;
			}
		}
		
		/// <summary>
		/// (vorne, Anschluss "y" (Y_OutConnection))
		/// 0 : y_var == 0
		/// </summary>
		/// <param name="valsel">valsel = 33 : y_var</param>
		/// <param name="val">val = schreibt "(int) y_var"</param>
		/// <returns>false bei fehlendes Mapping</returns>
		public override bool GetConValue(int valsel, ref int val)
		{
			switch (valsel)
			{
			case 33:
				val =  (int)y_var;
				return true;
			default:
				return false;
			}
		}
		
		/// <summary>
		/// (vorne, Anschluss "y" (Y_OutConnection))
		/// 0.0 : y_var == 0, val
		/// </summary>
		/// <param name="valsel">valsel = 33 : y_var</param>
		/// <param name="val">val = schreibt "(float) y_var"</param>
		/// <returns>false bei fehlendes Mapping</returns>
		public override bool GetConValue(int valsel, ref float val)
		{
			switch (valsel)
			{
			case 33:
				val =  (float)y_var;
				return true;
			default:
				return false;
			}
		}

		/// <summary>
		/// Abfrage welchen Datentyp der Ausgang (y (Y_OutConnection)) hat.
		/// </summary>
		/// <param name="valsel">valsel = 33 : y_var</param>
		public override BlockConnectionDataTyp GetOutConnectionDataTyp(int valsel)
		{
            switch (valsel)
            {
				case 33:
					return BlockConnectionDataTyp.float_type;
				default:
					return BlockConnectionDataTyp.No;
            }
        }

		/// <summary>
		/// Abfrage welchen Datentyp der Eingang hat.
		/// x (0) und K (1): float
		/// </summary>
		public override BlockConnectionDataTyp GetInConnectionDataTyp(int valsel)
		{
            switch (valsel)
            {
                case 0:
                case 1:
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
			// Rounds to MetaInfo.Format decimal places (3 by default), so y = 1.23456 shows as
			// "1.235". ToString uses the current culture's decimal separator.
			return Math.Round(y_var, MetaInfo.Format).ToString();
		}


    }
}
