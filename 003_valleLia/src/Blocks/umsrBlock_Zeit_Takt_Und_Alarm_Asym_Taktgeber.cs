using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;
using norvavan; 

namespace valleLia.Blocks
{
    /// <summary>
    /// Clock-generator function block that keeps its on time, off time and remaining time in the
    /// device's block memory. Each 32-bit value sits at a fixed offset inside the block's 200-byte
    /// address window.
    /// </summary>
    public class umsrBlock_Zeit_Takt_Und_Alarm_Asym_Taktgeber : umsrBlock
    {
        #region Connection definitions
        /// <summary>
        /// Enable is bit 0 of DigiStateIn, selector 0.
        /// </summary>
        public umsrBlockConnection Enable_Connection { get; set; } = new umsrBlockConnection()
		{
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",  //0 for input
			Desc = "Taktgeber ein- oder ausschalten", //description
			BindingVar = "DigiStateIn_Bit0",          //the internal vabiable whej
			BindingConnectionVar = "Enable_Connection",  //internal connection binding var
			InIndex = 0,
            IsIn = true,
			Label = "enable",
        };

        /// <summary>
        /// Reset is bit 1 of DigiStateIn, selector 1.
        /// </summary>
        public umsrBlockConnection Reset_Connection { get; set; } = new umsrBlockConnection()
        {
			DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",  //0 for input
            Desc = "Zeit zurücksetzen", //description
            BindingVar = "DigiStateIn_Bit1",          //the internal vabiable whej
            BindingConnectionVar = "Reset_Connection",  //internal connection binding var
            InIndex = 1,
            IsIn = true,
            Label = "reset",
        };

        /// <summary>
        /// Default 100 ms matches the initial _on_time_var.
        /// </summary>
        public umsrBlockConnection On_Time_Connection { get; set; } = new umsrBlockConnection()
        {
			DataType = BlockConnectionDataTyp.int_type,
            DefaultValue = "100",
            Desc = "Einschaltzeit in ms ", //description
            BindingVar = "on_time_var",          //the internal vabiable 
            BindingConnectionVar = "On_Time_Connection",  //internal connection binding var
            InIndex = 2,
            IsIn = true,
            Label = "on_time",
        };

        /// <summary>
        /// Default 400 ms matches the initial _off_time_var. With the defaults, one period lasts
        /// 100 + 400 = 500 ms.
        /// </summary>
        public umsrBlockConnection Off_Time_Connection { get; set; } = new umsrBlockConnection()
        {
			DataType = BlockConnectionDataTyp.int_type,
            DefaultValue = "400",
            Desc = "Ausschaltzeit in ms", //description
            BindingVar = "off_time_var",          //the internal vabiable 
            BindingConnectionVar = "Off_Time_Connection",  //internal connection binding var
            InIndex = 3,
            IsIn = true,
            Label = "off_time",
        };


        #endregion Connection definitions


        #region Out connections

        /// <summary>
        /// Output is bit 0 of DigiStateOut, selector 0.
        /// </summary>
        public umsrBlockConnection Out_OutConnection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
			Desc = "Ausgangswert", //description
			BindingVar = "DigiStateIOut",          //the internal vabiable whej
			BindingConnectionVar = "Out_OutConnection",  //internal connection binding var
			InIndex = 0,
            IsIn = false,
			Label = "out",
        };
		public umsrBlockConnection NotOut_Connection { get; set; } = new umsrBlockConnection()
		{
			DataType = BlockConnectionDataTyp.dig_type,
			DefaultValue = "0",
			Desc = "NICHT  Ausgangswert", //description
			IsNot=true,
			BindingVar = "DigiStateIOut",          //the internal vabiable to which this con value is bound (BindingVariable name of this umsrBlockConnection)
			BindingConnectionVar = "NotOut_OutConnection",  //internal connection binding var               (Bindings name of this umsrBlockConnection)
			CanInSet = true, // true if the user can change the value of this connection in the runtime
			InIndex = 16,
			IsIn = false,
			Label = "! out",
		};
		/// <summary>
		/// Remaining time uses selector 33 and is backed by restzeit_var at offset 72.
		/// </summary>
		public umsrBlockConnection Restzeit_OutConnection { get; set; } = new umsrBlockConnection()
		{
			DataType = BlockConnectionDataTyp.int_type,
			DefaultValue = "0",
								//dürfte kaum benötigt werden
			BindingConnectionVar = "Restzeit_OutConnection",  //internal connection binding var
			Desc = "Restzeit bis zum nächsten Toggeln", //description
			BindingVar = "restzeit_var",          //the internal vabiable (the internal variablename to which this connection is bound to)
			InIndex = 33,
			IsIn = false,
			Label = "restzeit",
		};
		#endregion Out connections

		#region Bloc local variablen mit hardware memaddr
		private Int32 _on_time_var = 100;
		public Int32 on_time_var_memaddr = 68; // 0x44
		public Int32 on_time_var
		{
			get { return _on_time_var; }
			set
			{
				// Equal values return early, so re-assigning the same time causes no device write
				// and no PropertyChanged event.
				if (_on_time_var == value)
					return;
				// Without a device or command channel, only the local value changes, so the block
				// can be edited while offline.
				if (Device != null && Device.commands != null)
					Device.commands.umsr_BlockSetBlockConfig((uint)(Id * 200 + 68), 4, BitConverter.GetBytes(value));
				_on_time_var = value;
				OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("on_time_var"));
			}
		}

        private Int32 _restzeit_var = 0;
        public Int32 restzeit_var_memaddr = 72; // 0x48
        public Int32 restzeit_var
        {
            get { return _restzeit_var; }
            set
            {
                if (_restzeit_var == value)
                    return;
                if (Device != null && Device.commands != null)
                    Device.commands.umsr_BlockSetBlockConfig((uint)(Id * 200 + 72), 4, BitConverter.GetBytes(value));
                _restzeit_var = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("restzeit_var"));
            }
        }

        private Int32 _off_time_var = 400;
        public Int32 off_time_var_memaddr = 76; //0x4C
        public Int32 off_time_var
        {
            get { return _off_time_var; }
             set
            {
                if (_off_time_var == value)
                    return;
                if (Device != null && Device.commands != null)
                    Device.commands.umsr_BlockSetBlockConfig((uint)(Id * 200 + 76), 4, BitConverter.GetBytes(value));
                _off_time_var = value;
               OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("off_time_var"));
            }
        }
        #endregion


        public umsrBlock_Zeit_Takt_Und_Alarm_Asym_Taktgeber(valleLia.umsrSystem.umsrDevice dev) : base(dev)
        {
            SetDefaults();
        }

        //constructor is called, when (re)start or reset
        public umsrBlock_Zeit_Takt_Und_Alarm_Asym_Taktgeber(valleLia.umsrSystem.umsrDevice dev, byte id, int ExtCode = 0) : base(dev)
        {
            // Id must be set before any property write, because device addresses are computed from
            // it.
            Id = id;
            SetDefaults();
            //code extension to the blocksetup
            this.MetaInfo.ExtCode = ExtCode;
            InitByExtCode();
        }

        /// <summary>
        /// This constructor is called by the createBlock function. The block ID must be in the second byte of the ba byte array. 
        /// The block init byte data must stored from the third byte.
        /// </summary>
        /// <param name="id"></param>
        /// <param name="ba"></param>
        /// 
        public umsrBlock_Zeit_Takt_Und_Alarm_Asym_Taktgeber(valleLia.umsrSystem.umsrDevice dev, byte id, byte[] ba) : base(dev)
        {
            Id = id;
            SetDefaults();
            // BlockInit is expected to call InitBlockDetails, so the values from ba replace the
            // defaults set just before.
            BlockInit(id, ba);
            InitByExtCode();
        }

        // call this function when the block is instantiated to initialize all internal block infos
        public void SetDefaults()
        {
            // DataLength is the live data from record offset 60: 8 state bytes and the three
            // Int32 values (bytes 60..79). The connection bytes follow it.
            this.DataLength = 20;
            //umsrBlockDefBase
            this.BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_ZEIT_TAKT_UND_ALARM;
            this.BlockName = "Zeit-, Takt- und Alarmfunktionen";
            this.BlockLabel = "t";
            this.BlockDesc = "Funktionsgruppe von Zeit-, Takt- und Alarmfunktionen.";
			//function code
			this.FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ZEIT_TAKT_UND_ALARM_ASYM_TAKTGEBER;
            this.Name = "asym Taktgeber";
            this.Desc = "Erzeugt einen asymetrischen Takt mit ms. Taktrate wird per 'timeset' eingestellt.";
            this.Label = "asymTact";
            this.SymbolFile = "block_image2/asymtakt.png";
            this.ValueVataTyp = 0;
            // Both low format bits are set.
            this.MetaInfo.Format = 0b00000011;
            this.MetaInfo.Name = "";
            this.MetaInfo.PosX = 0;
            this.MetaInfo.PosY = 0;
            this.MetaInfo.ImgAlt = 0; //the block symbol shall not be suppressed
            this.MetaInfo.SizeY = 100;
            this.MetaInfo.Category = "";
            this.MetaInfo.Unit = "";
            // All 16 setting bits are set.
            this.MetaInfo.Setting = 0xffff;
            //set block value
			this.Param = 0;
            this.DigiStateIn = 0;

            //call function to init the in and out connection lists
            InitConnektionLists();
            //init extended code data for user specific initialisations
            InitByExtCode();
        }
		/// <summary>
		/// blockspecific initialisations
		/// is automatically called by the BlockInit, but also must be called by a separated constructor, that is not using the BlockInit
		/// </summary>
		/// 
		public override void InitBlockDetails(byte id, byte[] ba, ref int pos)
		{
			// Backing fields are set directly, so loading from a byte array never writes back to
			// the device and raises no PropertyChanged. The order on_time, restzeit, off_time must
			// match GetBlockDetails and the memory offsets 68/72/76.
			this._on_time_var = BitConverter.ToInt32(ba, pos);
			pos = pos + 4;
            this._restzeit_var = BitConverter.ToInt32(ba, pos);
            pos = pos + 4;
            this._off_time_var = BitConverter.ToInt32(ba, pos);
			pos = pos + 4;

			//init connection parameters
			Enable_Connection.BlockId = ba[pos];
			pos = pos + 1;
			Enable_Connection.ValSel = ba[pos];
			pos = pos + 1;
			Reset_Connection.BlockId = ba[pos];
			pos = pos + 1;
			Reset_Connection.ValSel = ba[pos];
			pos = pos + 1;
			On_Time_Connection.BlockId = ba[pos];
			pos = pos + 1;
			On_Time_Connection.ValSel = ba[pos];
			pos = pos + 1;
			Off_Time_Connection.BlockId = ba[pos];
			pos = pos + 1;
			Off_Time_Connection.ValSel = ba[pos];
			pos = pos + 1;
        }
        /// <summary>
        /// block dependent internal data wich are refreshed while reading all block data.
        /// </summary>
        /// 
        public override void BlockDataDetailsUpdate(byte[] ba, ref int pos) 
        {
            Int32 v = 0;

			// Only the three Int32 values are refreshed here; the connection bytes are not part of
			// the update data. PropertyChanged is raised only for values that actually differ.
			v = BitConverter.ToInt32(ba, pos);
			pos = pos + 4;
			if (_on_time_var != v)
			{
				_on_time_var = v;
				OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("on_time_var"));
			}

			v = BitConverter.ToInt32(ba, pos);
			pos = pos + 4;
            if (_restzeit_var != v)
            {
                _restzeit_var = v;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("restzeit_var"));
            }

            v = BitConverter.ToInt32(ba, pos);
            pos = pos + 4;
            if (_off_time_var != v)
            {
                _off_time_var = v;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("off_time_var"));
            }
        }
        /// <summary>
        /// get block dependent init data. makes normally probably no sense, as this function normally create the block init data
        /// </summary>
        /// <param name="id"></param>
        /// <param name="ba"></param>
        /// <param name="pos"> position of the block data in the byte array</param>
        public override void GetBlockDetails(byte id, byte[] ba, ref int pos)
		{
            // Writes the same 20-byte layout that InitBlockDetails reads: three Int32 values, then
            // the BlockId/ValSel pairs for enable, reset, on_time and off_time. The caller's array
            // must hold pos + 20 bytes.
            Byte[] b = BitConverter.GetBytes(on_time_var);
            System.Buffer.BlockCopy(b, 0, ba, pos, b.Length);
            pos = pos + 4;
            b = BitConverter.GetBytes(restzeit_var);
            System.Buffer.BlockCopy(b, 0, ba, pos, b.Length);
            pos = pos + 4;
            b = BitConverter.GetBytes(off_time_var);
            System.Buffer.BlockCopy(b, 0, ba, pos, b.Length);
            pos = pos + 4;

            ba[pos] = this.Enable_Connection.BlockId;
            pos = pos + 1;
            ba[pos] = this.Enable_Connection.ValSel;
            pos = pos + 1;

            ba[pos] = this.Reset_Connection.BlockId;
            pos = pos + 1;
            ba[pos] = this.Reset_Connection.ValSel;
            pos = pos + 1;

            ba[pos] = this.On_Time_Connection.BlockId;
            pos = pos + 1;
            ba[pos] = this.On_Time_Connection.ValSel;
            pos = pos + 1;

            ba[pos] = this.Off_Time_Connection.BlockId;
            pos = pos + 1;
            ba[pos] = this.Off_Time_Connection.ValSel;
            pos = pos + 1;
        }

		#region block connection functions
		/// <summary>
		/// Init Connection list with connections of this block. The Connections can be accessed using <see cref="macro nImIn(x)"/> macro. 
		/// </summary>
		public void InitConnektionLists()
		{
			// The add order fixes the order of the connection arrays. The In list gets 2 digital
			// inputs (enable, reset) and 2 numeric ones (times). The Out list gets 2 digital
			// outputs and 1 numeric one.
			List<umsrBlockConnection> outper = new List<umsrBlockConnection>();
			List<umsrBlockConnection> inper = new List<umsrBlockConnection>();
			List<umsrInternVarDesc> internvar = new List<umsrInternVarDesc>();
			//fill the Input connectionsParams
			inper.Add(Enable_Connection);
			inper.Add(Reset_Connection);
			inper.Add(On_Time_Connection);
			inper.Add(Off_Time_Connection);

			//fill the Output connectionsParams
			outper.Add(Out_OutConnection);
			outper.Add(NotOut_Connection);
			outper.Add(Restzeit_OutConnection);

			//count numeric and digital connections
			NumericOutConnectionCount = outper.Count(b => b.DataType != BlockConnectionDataTyp.dig_type);
			NumericInConnectionCout = inper.Count(b => b.DataType != BlockConnectionDataTyp.dig_type);
			DigitalOutConnectionCount = outper.Count(b => b.DataType == BlockConnectionDataTyp.dig_type);
			DigitalInConnectionCount = inper.Count(b => b.DataType == BlockConnectionDataTyp.dig_type);

			//set the parent block of the connections = this block
			foreach (umsrBlockConnection p in inper)
				p.parentblock = this;
			foreach (umsrBlockConnection p in outper)
				p.parentblock = this;

			InConnectionList = inper.ToArray();
			OutConnectionList = outper.ToArray();
			InternVariableList = internvar.ToArray();
		}

		/// <summary>
		/// returns input connection values
		/// </summary>
		/// <param name="valsel"></param>
		/// <returns>true,if the value is returned</returns>
		override public bool GetInConValue(int valsel, ref bool val)
		{
			switch (valsel)
			{
                case 0:  val = ((this.DigiStateIn & 0x00000001) != 0); return true;
                case 1:  val = ((this.DigiStateIn & 0x00000002) != 0); return true;
				// A time read as a boolean is true for any non-zero number of milliseconds.
				case 2:  val = this.on_time_var!=0; return true;
				case 3:  val = this.off_time_var!=0; return true;
				default:
					return false;
			}
		}

		override public bool GetInConValue(int valsel, ref int val)
		{
			switch (valsel)
			{
				// Digital inputs are read as 0 or 1, never as the raw mask value.
				case 0: val = ((this.DigiStateIn & 0x00000001) == 0 ? 0 : 1); return true;
				case 1: val = ((this.DigiStateIn & 0x00000002) == 0 ? 0 : 1); return true;
				case 2: val = this.on_time_var; return true;
				case 3: val = this.off_time_var; return true;
				default:
					return false;
			}
		}
		override public bool GetInConValue(int valsel, ref float val)
		{
			switch (valsel)
			{
				case 0: val = ((this.DigiStateIn & (1 << 0)) != 0 ? 1.0f : 0.0f); return true;
				case 1: val = ((this.DigiStateIn & (1 << 1)) != 0 ? 1.0f : 0.0f); return true;
				case 2: val = this.on_time_var;return true;
				case 3: val = this.off_time_var; return true;
				default:
					return false;
			}
		}
		//function to get the connectionvalue as double by using the valsel.
		override public double GetInConValue(int valsel)
		{
			switch (valsel)
			{
                case 0: return (((this.DigiStateIn & (1 << 0)) != 0 ? 1.0d : 0.0d));
                case 1: return (((this.DigiStateIn & (1 << 1)) != 0 ? 1.0d : 0.0d));
				case 2: return this.on_time_var;
				case 3: return this.off_time_var;
				default:
					// Unknown selectors give 0.0, which cannot be told apart from a real zero
					// input.
					return 0.0d;
			}
		}
		//return the label of output connections
		override public string GetOutLabel(int valsel)
		{
			switch (valsel)
			{
				// Selectors 0, 16 and 33 are the same ones used in GetConValue and
				// GetOutConnectionDataTyp.
				case 0: return "out";
                case 16: return "!out";
                case 33: return "restzeit";
				default:
					return "";
			}
		}
		//return the label of input connections
		override public string GetInLabel(int valsel)
		{
			switch (valsel)
			{
                case 0: return "enable";
                case 1: return "reset";
                case 2: return "on_time";
                case 3: return "off_time";
				default:
					return "";
			}
		}
		/// <summary>
		/// set the In ConnectionValue as boolean. 
		/// for list with in connections values, see <see cref="enum UMSR_BLOCKCONNECTION_IN"/>
		/// </summary>
		/// <param name="valsel"></param>
		override public void SetInConValue(int valsel, bool val)
		{
			switch (valsel)
			{
				// Setting ORs in bit 0. Clearing ANDs with 0xFFFE, which clears bit 0 and also
				// every bit above 15.
				case 0: if (val) { this.DigiStateIn |= (int)(1 << 0); } else { this.DigiStateIn &= 0xFFFE; } break;
				// Same scheme for bit 1, the reset input, using mask 0xFFFD.
				case 1: if (val) { this.DigiStateIn |= (int)(1 << 1); } else { this.DigiStateIn &= 0xFFFD; } break;
				// A boolean source turns a time into 1 ms or 0 ms.
				case 2: on_time_var = (val ? 1 : 0); break;
				case 3: off_time_var = (val?1:0); break;
			}
		}
		/// <summary>
		/// set the In ConnectionValue as int. 
		/// for list with in connections values, see <see cref="enum UMSR_BLOCKCONNECTION_IN"/>
		/// </summary>
		/// <param name="valsel"></param>
		override public void SetInConValue(int valsel, int val)
		{
			switch (valsel)
			{
				case 0: if (val!=0) { this.DigiStateIn |= (int)(1 << 0); } else { this.DigiStateIn &= 0xFFFE; } break;
				case 1: if (val != 0) { this.DigiStateIn |= (int)(1 << 1); } else { this.DigiStateIn &= 0xFFFD; } break;
				case 2: on_time_var = val; break;
				case 3: off_time_var = val; break;
            }
		}
		/// <summary>
		/// set the In ConnectionValue as float. 
		/// for list with in connections values, see <see cref="enum UMSR_BLOCKCONNECTION_IN"/>
		/// </summary>
		/// <param name="valsel"></param>
		override public void SetInConValue(int valsel, float val)
		{
			switch (valsel)
			{
				case 0: if (val != 0.0) { this.DigiStateIn |= (1 << 0); } else { this.DigiStateIn &= 0xFFFE; } break;
				case 1: if (val != 0.0) { this.DigiStateIn |= (1 << 1); } else { this.DigiStateIn &= 0xFFFD; } break;
				// The cast truncates toward zero; for example 99.9 becomes 99 ms.
				case 2: on_time_var = (int)val; break;
				case 3: off_time_var = (int)val; break;
			}
		}

		/// <summary>
		/// write single Connection value to hw
		/// </summary>
		/// <param name="valsel">write a certain inconnection value. Used in case of changes in the setup dialog</param>
		public override void WriteInValaue(int valsel)
		{
			// If the lock is not free within 1000 ms, the method returns without writing anything.
			if (!Monitor.TryEnter(DataUpdateLock, 1000))
				return;
			try
			{
				byte[] b = null;
				Int32 memadr = 0;
				switch (valsel)
				{
                    // Enable and reset share one word, so either selector sends the whole
                    // DigiStateIn, both bits together.
                    case 0: b = BitConverter.GetBytes(DigiStateIn); memadr = DigiStateInAddrOffset; break; //ON1_EINGANG = 0,
                    case 1: b = BitConverter.GetBytes(DigiStateIn); memadr = DigiStateInAddrOffset; break; //ON2_EINGANG = 0,
					// Going through the property has already written this value once if it
					// changed; this writes it again to the same offset.
					case 2: b = BitConverter.GetBytes(on_time_var); memadr = on_time_var_memaddr; break; //
					case 3: b = BitConverter.GetBytes(off_time_var); memadr = off_time_var_memaddr; break; //
				}
				// Unknown selectors leave b null, and nothing is sent.
				if (b != null)
					Device.commands.umsr_BlockSetBlockConfig((uint)(Id * 200 + memadr), (uint)b.Length, b);
			}
			finally
			{
				// Released in finally, so an exception from the device command cannot leave the
				// lock held.
				Monitor.Exit(DataUpdateLock);
			}
		}

		override public bool GetConValue(int valsel, ref bool val)
		{
			switch (valsel)
			{
                case 0: val = ((this.DigiStateOut & 0x00000001) != 0); return true;
                // Selector 16 is the inverse of output bit 0, matching NotOut_Connection with
                // IsNot and InIndex 16.
                case 16: val = ((this.DigiStateOut & 0x00000001) == 0); return true;
                // Remaining time read as a boolean is true while any time is left.
                case 33: val = (this.restzeit_var != 0); return true;

                default:
					return false;
			}
		}

		override public bool GetConValue(int valsel, ref int val)
		{
			switch (valsel)
			{
				case 0: val = ((this.DigiStateOut & 0x00000001) == 0 ? 0 : 1); return true;
				// Inverted output as an integer: 1 when bit 0 is clear.
				case 16: val = ((this.DigiStateOut & (1 << 0)) == 0)?1:0; return true;
				case 33: val = this.restzeit_var; return true;
				default:
					return false;
			}
		}
		override public bool GetConValue(int valsel, ref float val)
		{
			switch (valsel)
			{
				case 0: val = ((this.DigiStateOut & (1 << 0)) != 0 ? 1.0f : 0.0f); return true;
				case 16: val = ((this.DigiStateOut & (1 << 0)) == 0 ? 1.0f : 0.0f); return true;
				case 33: val = this.restzeit_var; return true;
				default:
					return false;
			}
		}
		public override BlockConnectionDataTyp GetOutConnectionDataTyp(int valsel)
		{
			switch (valsel)
			{
				case 0: return BlockConnectionDataTyp.dig_type;
				case 16: return BlockConnectionDataTyp.dig_type;
                case 33: return BlockConnectionDataTyp.int_type;
				default:
					return BlockConnectionDataTyp.No;
			}
		}
		public override BlockConnectionDataTyp GetInConnectionDataTyp(int valsel)
		{
			switch (valsel)
			{
				case 0: return BlockConnectionDataTyp.dig_type;
				case 16: return BlockConnectionDataTyp.dig_type;
				case 1: return BlockConnectionDataTyp.dig_type;
				case 17: return BlockConnectionDataTyp.dig_type;
				case 2: return BlockConnectionDataTyp.int_type;
				case 3: return BlockConnectionDataTyp.int_type;

				default:
					return BlockConnectionDataTyp.No;
			}
		}
		#endregion

		public override string GetBlockValueText()
		{
			// The value text shown for the block is the remaining time in ms.
			return this.restzeit_var.ToString();
		}
		//eom
	}
}
