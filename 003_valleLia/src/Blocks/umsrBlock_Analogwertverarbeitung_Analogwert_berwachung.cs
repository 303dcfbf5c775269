/*
 * Mirrors one analog-value monitoring block of a umsrDevice. It holds the three floats x, y and
 * Intervall and the digital in/out state words, and the inputs and outputs are addressed by a
 * valsel number. InitBlockDetails and GetBlockDetails read and write the block's byte record in
 * one fixed order. BlockDataDetailsUpdate refreshes the floats from live data. The property
 * setters and WriteInValaue push single values to the device at address Id * 200 + offset. The
 * range comparison is not computed in this class: the isOver, isUnder and Intervall outputs only
 * report bits of DigiStateOut.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

using valleLia;
using valleLia.umsrSystem;

namespace valleLia.Blocks
{
    // Analogwertüberwachung
    // Wenn der Zustand am Eingangs Set von 0 nach 1 wechselt, wird der Analogwert des Signals am Analogeingang [x] gespeichert. Dieser gespeicherte Aktualwert +/- Eingang [Intervall] stellt den zulässigen Bereich dar. 
    //Liegt der anliegende Wert außerhalb dieses Intervalls wird der Ausgang  auf 1 gesetzt.
    public class umsrBlock_Analogwertverarbeitung_Analogwertüberwachung : umsrBlock
    {
		/// <summary>
		/// Mask for bit 0 of DigiStateIn, which holds the set input; SetInConValue uses it to set
		/// or clear that bit.
		/// </summary>
		const int Bit0 = 0x0001;
		//Eingänge
		public umsrBlockConnection Set_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = "Neuen Wert bei einer steigenden Flanke übernehmen.",
            RisingEdgeIn = true,
            BindingVar = "DigiStateIn_Bit0",
            BindingConnectionVar = "Set_Connection",
            InIndex = 0,
            IsIn = true,
            Label = "set"
      
        };
        /// <summary>
        /// InIndex 1 and 2 here are the valsels that the GetInConValue, SetInConValue and
        /// WriteInValaue switches use for x and Intervall.
        /// </summary>
        public umsrBlockConnection X_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.float_type,
            DefaultValue = "0",
            Desc = "Eingangswert",
            BindingVar = "x_var",
            BindingConnectionVar = "X_Connection",
            InIndex = 1,
            IsIn = true,
            Label = "x"
      
        };
        public umsrBlockConnection Intervall_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.float_type,
            DefaultValue = "0",
            Desc = "+/- Intervall",
            BindingVar = "intervall_var",
            BindingConnectionVar = "Intervall_Connection",
            InIndex = 2,
            IsIn = true,
            Label = "Intervall"
      
        };

		//Ausgänge
		public umsrBlockConnection Isover_OutConnection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = "Wert liegt über dem Intervall.",
            BindingVar = "DigiStateIOut",
            BindingConnectionVar = "Isover_OutConnection",
            InIndex = 0,
            IsIn = false,
            Label = "isOver"
      
        };
        /// <summary>
        /// Inverted outputs share the DigiStateIOut binding with their plain output, and InIndex is
        /// the base bit plus 16. GetConValue answers valsel 16 with the negation of bit 0.
        /// </summary>
        public umsrBlockConnection NotIsover_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = "NICHT  Wert liegt über dem Intervall.",
            IsNot = true,
            BindingVar = "DigiStateIOut",
            BindingConnectionVar = "NotIsover_Connection",
            CanInSet = true,
            InIndex = 0 + 16,
            IsIn = false,
            Label = "! isOver"
      
        };
        /// <summary>
        /// isUnder is bit 1 of DigiStateOut; its inverted partner below uses valsel 17.
        /// </summary>
        public umsrBlockConnection Isunder_OutConnection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = "Wert liegt unter dem Intervall.",
            BindingVar = "DigiStateIOut",
            BindingConnectionVar = "Isunder_OutConnection",
            InIndex = 1,
            IsIn = false,
            Label = "isUnder"
      
        };
        public umsrBlockConnection NotIsunder_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = "NICHT  Wert liegt unter dem Intervall.",
            IsNot = true,
            BindingVar = "DigiStateIOut",
            BindingConnectionVar = "NotIsunder_Connection",
            CanInSet = true,
            InIndex = 1 + 16,
            IsIn = false,
            Label = "! isUnder"
      
        };
        /// <summary>
        /// The in-range output is bit 2 of DigiStateOut; its inverted partner uses valsel 18.
        /// </summary>
        public umsrBlockConnection Intervall_OutConnection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = "Wert liegt im Intervall",
            BindingVar = "DigiStateIOut",
            BindingConnectionVar = "Intervall_OutConnection",
            InIndex = 2,
            IsIn = false,
            Label = "Intervall"
      
        };
        public umsrBlockConnection NotIntervall_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = "NICHT  Wert liegt im Intervall",
            IsNot = true,
            BindingVar = "DigiStateIOut",
            BindingConnectionVar = "NotIntervall_Connection",
            CanInSet = true,
            InIndex = 2 + 16,
            IsIn = false,
            Label = "! Intervall"
      
        };
        /// <summary>
        /// Valsel 33 is the only float output; its value comes from y_var, not from DigiStateOut.
        /// </summary>
        public umsrBlockConnection Y_OutConnection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.float_type,
            DefaultValue = "0",
            BindingConnectionVar = "Y_OutConnection",
            Desc = "aktueller Überwachungswert",
            BindingVar = "y_var",
            InIndex = 33,
            IsIn = false,
            Label = "y"
      
        };


        #region defines
        /// <summary>
        /// Byte offsets of the floats within a block's device address range. The address is Id *
        /// 200 + offset, so x of block 3 lands at 600 + 68 = 668. The property setters use the same
        /// numbers as literals, so a changed offset must be changed there too.
        /// </summary>
        public int x_var_memaddr = 68;
        public int y_var_memaddr = 72;
        public int intervall_var_memaddr = 76;
        #endregion Memory_AnsichtsVar

        #region public Operations

        /// <summary>
        /// Applies defaults only; Id keeps whatever value the base constructor leaves.
        /// </summary>
        public umsrBlock_Analogwertverarbeitung_Analogwertüberwachung(umsrDevice dev) : base(dev)
        {
            SetDefaults();
        }
        /// <summary>
        /// SetDefaults already calls InitByExtCode before ExtCode is assigned, so this second call
        /// is the one that sees the passed ExtCode.
        /// </summary>
        public umsrBlock_Analogwertverarbeitung_Analogwertüberwachung(umsrDevice dev, byte id, int ExtCode = 0) : base(dev)
        {
            Id = id;
            SetDefaults();
            MetaInfo.ExtCode = ExtCode;
            InitByExtCode();
        }

        /// <summary>
        /// Builds the block from a stored record ba via BlockInit after the defaults are set, then
        /// reruns InitByExtCode.
        /// </summary>
        public umsrBlock_Analogwertverarbeitung_Analogwertüberwachung(umsrDevice dev, byte id, byte[] ba) : base(dev)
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
            BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_ANALOGWERTVERARBEITUNG;
            BlockName = "Analogwertverarbeitung";
            BlockLabel = "av";
			BlockDesc = "Funktionsgruppe zur Verarbeitung analoger Signale";
			
            FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ANALOGWERTVERARBEITUNG_ANALOGWERTUEBERWACHUNG;
			Name = "Analogwertüberwachung";
            Desc = "Wenn der Zustand am Eingangs Set von 0 nach 1 wechselt, wird der Analogwert des Signals am Analogeingang [x] gespeichert. Dieser gespeicherte Aktualwert +/- Eingang [Intervall] stellt den zulässigen Bereich dar. \nLiegt der anliegende Wert außerhalb dieses Intervalls wird der Ausgang  auf 1 gesetzt.";
            Label = "aUe";
            SymbolFile = "block_image2/an_ueberwachungr.png";
            ValueVataTyp = 7;

            MetaInfo.Format = 3;
            MetaInfo.Name = "";
            MetaInfo.PosX = 0;
            MetaInfo.PosY = 0;
            MetaInfo.ImgAlt = 0;
            MetaInfo.SizeY = 100;
            MetaInfo.Category = "";
            MetaInfo.Unit = "";
            MetaInfo.Setting = 65535;
            Param = 0x0000;
            // The set input starts low until a device value or SetInConValue changes bit 0.
            DigiStateIn = 0;

            // Builds the connection arrays before InitByExtCode runs, so both see fully
            // initialised connection properties.
            InitConnektionLists();
            InitByExtCode();
        }

        /// <summary>
        /// Reads 18 bytes from pos: three 4-byte floats in the order x, y, Intervall, then one
        /// BlockId/ValSel byte pair for each input. The order must match GetBlockDetails exactly,
        /// or the fields of a saved record shift into the wrong values.
        /// </summary>
        public override void InitBlockDetails(byte id, byte[] ba, ref int pos)
        {
            // Assigns the backing fields directly so that loading a record does not send writes to
            // the device through the setters.
            _x_var = BitConverter.ToSingle(ba, pos); pos += 4;
            _y_var = BitConverter.ToSingle(ba, pos); pos += 4;
            _intervall_var = BitConverter.ToSingle(ba, pos); pos += 4;


			// Each input stores the source block's id followed by the ValSel of the output it is
			// wired to, in input order set, x, Intervall.
			Set_Connection.BlockId = ba[pos]; pos += 1;
			Set_Connection.ValSel = ba[pos]; pos += 1;
			X_Connection.BlockId = ba[pos]; pos += 1;
			X_Connection.ValSel = ba[pos]; pos += 1;
			Intervall_Connection.BlockId = ba[pos]; pos += 1;
			Intervall_Connection.ValSel = ba[pos]; pos += 1;
			 
		}

		/// <summary>
		/// Reads only the 12 float bytes, with no connection bytes, and advances pos by 12. Backing
		/// fields are set directly, so live data never echoes back to the device. A change event
		/// fires only for a float that actually differs.
		/// </summary>
		public override void BlockDataDetailsUpdate(byte[] ba, ref int pos)
        {
            float tmp = 0;
			tmp = BitConverter.ToSingle(ba, pos); pos += 4;
			if (_x_var != tmp)
			{
				_x_var = tmp;
				OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("x_var"));
			}
			tmp = BitConverter.ToSingle(ba, pos); pos += 4;
			if (_y_var != tmp)
			{
				_y_var = tmp;
				OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("y_var"));
			}
			tmp = BitConverter.ToSingle(ba, pos); pos += 4;
			if (_intervall_var != tmp)
			{
				_intervall_var = tmp;
				OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("intervall_var"));
			}
        }
        /// <summary>
        /// Inverse of InitBlockDetails. It writes 18 bytes at pos, so ba needs at least pos + 18
        /// bytes, and it reads the public getters, which return the backing fields.
        /// </summary>
        public override void GetBlockDetails(byte id, byte[] ba, ref int pos)
        {
            byte[] tmp = BitConverter.GetBytes(x_var);
			Buffer.BlockCopy(tmp, 0, ba, pos, tmp.Length);pos += 4;
		
			tmp = BitConverter.GetBytes(y_var);
			Buffer.BlockCopy(tmp, 0, ba, pos, tmp.Length);pos += 4;
		
			tmp = BitConverter.GetBytes(intervall_var);
			Buffer.BlockCopy(tmp, 0, ba, pos, tmp.Length);pos += 4;
				
			ba[pos] = Set_Connection.BlockId; pos += 1;
			ba[pos] = Set_Connection.ValSel; pos += 1;
			ba[pos] = X_Connection.BlockId; pos += 1;
			ba[pos] = X_Connection.ValSel; pos += 1;
			ba[pos] = Intervall_Connection.BlockId; pos += 1;
			ba[pos] = Intervall_Connection.ValSel; pos += 1;
				
			
		}


		#endregion public Operations
		#region public changeable Propertys
		
		/// <summary>
		/// Eingangswert
		/// </summary>
        public float x_var
        {
            get
            {
                return _x_var;
            }
            // Equal values return early with no device write and no event. NaN never compares
            // equal, so assigning NaN always goes through. The device write happens before the
            // field changes, and only when Device and its commands are present; otherwise only the
            // local value and the event change.
            set
            {
                if (_x_var == value) return;
			    if(Device != null && Device.commands != null)
			     { Device.commands.umsr_BlockSetBlockConfig((uint)(Id * 200 + 68), 4, BitConverter.GetBytes(value)); }
                _x_var = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("x_var"));
            }
            
        }
        
		/// <summary>
		/// aktueller Überwachungswert
		/// </summary>
        public float y_var
        {
            get
            {
                return _y_var;
            }
            // Same pattern as x_var at offset 72.
            set
            {
                if (_y_var == value) return;
			    if(Device != null && Device.commands != null)
			     { Device.commands.umsr_BlockSetBlockConfig((uint)(Id * 200 + 72), 4, BitConverter.GetBytes(value)); }
                _y_var = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("y_var"));
            }
            
        }
        
		/// <summary>
		/// +/- Intervall
		/// </summary>
        public float intervall_var
        {
            get
            {
                return _intervall_var;
            }
            // Same pattern as x_var at offset 76.
            set
            {
                if (_intervall_var == value) return;
			    if(Device != null && Device.commands != null)
			     { Device.commands.umsr_BlockSetBlockConfig((uint)(Id * 200 + 76), 4, BitConverter.GetBytes(value)); }
                _intervall_var = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("intervall_var"));
            }
            
        }
        
		//private
		float _x_var = 0;
		float _y_var = 0;
		float _intervall_var = 0;

		#endregion public changeable Propertys
		
		#region virtual overides
		

		/// <summary>
		/// The list order fixes the order of InConnectionList and OutConnectionList. No internal
		/// variables are declared, so InternVariableList ends up empty.
		/// </summary>
		public void InitConnektionLists()
		{
			//initListen
			List<umsrBlockConnection> inconlist = new List<umsrBlockConnection>();
			List<umsrBlockConnection> outconlist = new List<umsrBlockConnection>();
            List<umsrInternVarDesc> internvarlist = new List<umsrInternVarDesc>();
		
			//Add Inputs
            inconlist.Add(Set_Connection);
            inconlist.Add(X_Connection);
            inconlist.Add(Intervall_Connection);
			//Add Outputs
            outconlist.Add(Isover_OutConnection);
            outconlist.Add(NotIsover_Connection);
            outconlist.Add(Isunder_OutConnection);
            outconlist.Add(NotIsunder_Connection);
            outconlist.Add(Intervall_OutConnection);
            outconlist.Add(NotIntervall_Connection);
            outconlist.Add(Y_OutConnection);

			// With the connections above this gives 2 numeric inputs, 1 digital input, 6 digital
			// outputs and 1 numeric output.
			NumericOutConnectionCount = outconlist.Where(b => b.DataType != BlockConnectionDataTyp.dig_type).Count();
			NumericInConnectionCout = inconlist.Where(b => b.DataType != BlockConnectionDataTyp.dig_type).Count();
			DigitalOutConnectionCount = outconlist.Where(b => b.DataType == BlockConnectionDataTyp.dig_type).Count();
			DigitalInConnectionCount = inconlist.Where(b => b.DataType == BlockConnectionDataTyp.dig_type).Count();
            
			// Each connection gets a back-reference to this block.
			foreach (umsrBlockConnection item in inconlist)
			{
				item.parentblock = this;
			}
			foreach (umsrBlockConnection item in outconlist)
			{
				item.parentblock = this;
			}
			
			this.InConnectionList = inconlist.ToArray();
			this.OutConnectionList = outconlist.ToArray();
			this.InternVariableList = internvarlist.ToArray();
		}

		/// <summary>
		/// Bool view: valsel 0 is bit 0 of DigiStateIn, and the floats map any nonzero value to
		/// true, so x_var 0.5 gives true. An unknown valsel returns false and leaves val untouched.
		/// </summary>
		public override bool GetInConValue(int valsel, ref bool val)
		{
			switch (valsel)
			{
			case 0:; val = (DigiStateIn & 1 << 0) != 0; break;
			case 1:; val =  0 != x_var; break;
			case 2:; val =  0 != intervall_var; break;
			default: return false;
			}
			return true;
		}
		/// <summary>
		/// The int cast truncates toward zero: 2.7 becomes 2 and -2.7 becomes -2.
		/// </summary>
		public override bool GetInConValue(int valsel, ref int val)
		{
			switch (valsel)
			{
			case 0:; val =  (DigiStateIn & 1 << 0) == 0 ? 0: 1 ;break;
			case 1:; val =  (int)x_var; break;
			case 2:; val =  (int)intervall_var; break;
			default: return false;
			}
			return true;
		}
		public override bool GetInConValue(int valsel, ref float val)
		{
			switch (valsel)
			{
			case 0:; val =  (DigiStateIn & 1 << 0) != 0 ? 1.0f : 0; break;
			case 1:; val =  (float)x_var; break;
			case 2:; val =  (float)intervall_var; break;
			default: return false;
			}
			return true;
		}
		/// <summary>
		/// Unlike the ref overloads, an unknown valsel yields 0 rather than a failure flag, so it
		/// cannot be told apart from a real zero.
		/// </summary>
		public override double GetInConValue(int valsel)
		{
			switch (valsel)
			{
			case 0:; return  (DigiStateIn & 1 << 0) != 0 ? 1 : 0;
			case 1:; return  x_var; 
			case 2:; return  intervall_var; 
			}
			return 0;
		}

		/// <summary>
		/// Unknown valsels give an empty string.
		/// </summary>
		public override string GetOutLabel(int valsel)
		{
			switch (valsel)
			{
			case 0:; return "isOver";
			case 0 + 16:; return "!isOver";
			case 1:; return "isUnder";
			case 1 + 16:; return "!isUnder";
			case 2:; return "Intervall";
			case 2 + 16:; return "!Intervall";
			case 33:; return "y";
			}
			return "";
		}
		public override string GetInLabel(int valsel)
		{
			switch (valsel)
			{
			case 0:; return "set";
			case 1:; return "x";
			case 2:; return "Intervall";
			}
			return "";
		}

		/// <summary>
		/// Clearing uses ~1 cast to ushort, 0xFFFE, which drops only bit 0. Bool values reach x and
		/// Intervall as 1 or 0 through the setters, which may write to the device. Unknown valsels
		/// are ignored.
		/// </summary>
		public override void SetInConValue(int valsel, bool val)
		{ 
			switch (valsel)
			{
			case 0:; if(val) { DigiStateIn |= (int)Bit0;} else { DigiStateIn &= unchecked((ushort)~(int)Bit0); }; break;
			case 1:; x_var = val ? 1 : 0; break;
			case 2:; intervall_var = val ? 1 : 0; break;
			}
		} 
		public override void SetInConValue(int valsel, int val)
		{ 
			switch (valsel)
			{
			case 0:; if(val != 0) { DigiStateIn |= (int)Bit0;} else { DigiStateIn &= unchecked((ushort)~(int)Bit0); }; break;
			// An int becomes a float here; magnitudes above 2^24 can lose precision.
			case 1:; x_var = val; break;
			case 2:; intervall_var = val; break;
			}
		} 
		public override void SetInConValue(int valsel, float val)
		{ 
			switch (valsel)
			{
			case 0:; if(val != 0) { DigiStateIn |= (int)Bit0;} else { DigiStateIn &= unchecked((ushort)~(int)Bit0); }; break;
			case 1:; x_var = (float)val; break;
			case 2:; intervall_var = (float)val; break;
			}
		} 

		/// <summary>
		/// Waits up to 1000 ms for the shared DataUpdateLock. On timeout it returns silently
		/// without writing, so the value is sent only on a later call.
		/// </summary>
		public override void WriteInValaue(int valsel)
		{
			if (!System.Threading.Monitor.TryEnter(umsrBlock.DataUpdateLock, 1000))
				return; //reject --next try
			try
			{ 
				byte[] data = null;
				int addr = 0;
				switch (valsel)
				{
					// The set input is sent as the whole DigiStateIn word at
					// DigiStateInAddrOffset, not as a single bit.
					case 0:; data = BitConverter.GetBytes(DigiStateIn); addr = DigiStateInAddrOffset; break;
					case 1:; data = BitConverter.GetBytes(x_var); addr = x_var_memaddr; break;
					case 2:; data = BitConverter.GetBytes(intervall_var); addr = intervall_var_memaddr; break;
				}
				// An unknown valsel leaves data null, so nothing is sent.
				if (data != null) 
				{
					Device.commands.umsr_BlockSetBlockConfig((uint)(Id * 200 + addr), (uint)data.Length, data); 
				}
			}
			finally
			{
				System.Threading.Monitor.Exit(umsrBlock.DataUpdateLock);
			}
		}
		
		
		/// <summary>
		/// Reads output bits from DigiStateOut. With DigiStateOut = 4 (only bit 2 set), valsel 2
		/// gives true, 18 false, 0 false and 16 true.
		/// </summary>
		public override  bool GetConValue(int valsel, ref bool val)
		{
			switch (valsel)
			{
			case 0:; val = (DigiStateOut & 1 << 0) != 0; break;
			case 0 + 16:; val = (DigiStateOut & 1 << 0) == 0; break;
			case 1:; val = (DigiStateOut & 1 << 1) != 0; break;
			case 1 + 16:; val = (DigiStateOut & 1 << 1) == 0; break;
			case 2:; val = (DigiStateOut & 1 << 2) != 0; break;
			case 2 + 16:; val = (DigiStateOut & 1 << 2) == 0; break;
			case 33:; val =  0 != y_var; break;
			default: return false;
			}
			return true;
		}
		public override  bool GetConValue(int valsel, ref int val)
		{
			switch (valsel)
			{
			case 0:; val =  (DigiStateOut & 1 << 0) == 0 ? 0: 1 ;break;
			case 0 + 16:; val =  (DigiStateOut & 1 << 0) != 0 ? 0: 1 ;break;
			case 1:; val =  (DigiStateOut & 1 << 1) == 0 ? 0: 1 ;break;
			case 1 + 16:; val =  (DigiStateOut & 1 << 1) != 0 ? 0: 1 ;break;
			case 2:; val =  (DigiStateOut & 1 << 2) == 0 ? 0: 1 ;break;
			case 2 + 16:; val =  (DigiStateOut & 1 << 2) != 0 ? 0: 1 ;break;
			case 33:; val =  (int)y_var; break;
			default: return false;
			}
			return true;
		}
		public override  bool GetConValue(int valsel, ref float val)
		{
			switch (valsel)
			{
			case 0:; val =  (DigiStateOut & 1 << 0) != 0 ? 1.0f : 0; break;
			case 0 + 16:; val =  (DigiStateOut & 1 << 0) != 0 ? 0 : 1.0f; break;
			case 1:; val =  (DigiStateOut & 1 << 1) != 0 ? 1.0f : 0; break;
			case 1 + 16:; val =  (DigiStateOut & 1 << 1) != 0 ? 0 : 1.0f; break;
			case 2:; val =  (DigiStateOut & 1 << 2) != 0 ? 1.0f : 0; break;
			case 2 + 16:; val =  (DigiStateOut & 1 << 2) != 0 ? 0 : 1.0f; break;
			case 33:; val =  (float)y_var; break;
			default: return false;
			}
			return true;
		}
		/// <summary>
		/// Any valsel not listed reports No.
		/// </summary>
		public override BlockConnectionDataTyp GetOutConnectionDataTyp(int valsel)
		{
			switch (valsel)
			{
			case 0:; return BlockConnectionDataTyp.dig_type;
			case 0 + 16:; return BlockConnectionDataTyp.dig_type;
			case 1:; return BlockConnectionDataTyp.dig_type;
			case 1 + 16:; return BlockConnectionDataTyp.dig_type;
			case 2:; return BlockConnectionDataTyp.dig_type;
			case 2 + 16:; return BlockConnectionDataTyp.dig_type;
			case 33:; return BlockConnectionDataTyp.float_type;
			}
			return BlockConnectionDataTyp.No;
		}
		/// <summary>
		/// Valsels 0 and 16 report the digital type; valsels 1 and 2 report float, as X and Intervall
		/// are float inputs.
		/// </summary>
		public override BlockConnectionDataTyp GetInConnectionDataTyp(int valsel)
		{
			switch (valsel)
			{
			case 0:; return BlockConnectionDataTyp.dig_type;
			case 0 + 16:; return BlockConnectionDataTyp.dig_type;
			case 1:; return BlockConnectionDataTyp.float_type;
			case 2:; return BlockConnectionDataTyp.float_type;
			}
			return BlockConnectionDataTyp.No;
		}
		#endregion virtual overides
	}
}
