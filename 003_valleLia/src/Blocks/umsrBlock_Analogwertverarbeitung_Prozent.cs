/*
 * Describes one percent-scaling analog block of a device, with three float inputs (x, up, down), a
 * float output y and four digital flags for over 100% and under 0%. The block keeps local copies
 * of four floats. InitBlockDetails and GetBlockDetails read and write these floats plus the three
 * input links in one fixed byte layout, while BlockDataDetailsUpdate refreshes only the floats.
 * Property setters and WriteInValaue send changed values to the device at Id * 200 plus the
 * field's offset. The GetInConValue, GetConValue, label and type methods map selector numbers to
 * these values, and output selectors 16 and 17 are the negations of 0 and 1.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using valleLia.Config;
using valleLia.umsrSystem;

namespace valleLia.Blocks
{
    public class umsrBlock_Analogwertverarbeitung_Prozent : umsrBlock
        {
        /// <summary>
        /// Local copies of the four block floats. The properties below raise change events on them,
        /// and the setters also push them to the device.
        /// </summary>
        private float _x_var;
        private float _y_var;
        private float _up_var;
        private float _down_var;
        /// <summary>
        /// The InIndex of an input is the selector used by GetInConValue, SetInConValue, GetInLabel
        /// and WriteInValaue: 0 for x, 1 for up, 2 for down.
        /// </summary>
        public umsrBlockConnection X_Connection { get; set; }
            = 				new umsrBlockConnection()
			{
				DataType = BlockConnectionDataTyp.float_type,
				DefaultValue = "0",
				Desc = "",
				BindingVar = "x_var",
                BindingConnectionVar = "X_Connection",
				InIndex = 0,
				IsIn = true,
				Label = "x"
			};
        public umsrBlockConnection Up_Connection { get; set; }
            = 				new umsrBlockConnection()
			{
				DataType = BlockConnectionDataTyp.float_type,
				DefaultValue = "0",
				Desc = "",
				BindingVar = "up_var",
                BindingConnectionVar = "Up_Connection",
				InIndex = 1,
				IsIn = true,
				Label = "up"
			};
        public umsrBlockConnection Down_Connection { get; set; }
            = 				new umsrBlockConnection()
			{
				DataType = BlockConnectionDataTyp.float_type,
				DefaultValue = "0",
				Desc = "",
				BindingVar = "down_var",
                BindingConnectionVar = "Down_Connection",
				InIndex = 2,
				IsIn = true,
				Label = "down"
			};
        /// <summary>
        /// Output InIndex values are the selectors of GetConValue and GetOutLabel. Selector 0 reads
        /// bit 0 of DigiStateOut and selector 1 reads bit 1.
        /// </summary>
        public umsrBlockConnection Isover100_OutConnection { get; set; }
            = 				new umsrBlockConnection()
			{
				DataType = BlockConnectionDataTyp.dig_type,
				DefaultValue = "0",
				Desc = "Der Wert ist über 100%.",
				BindingVar = "DigiStateIOut",
                BindingConnectionVar = "Isover100_OutConnection",
				InIndex = 0,
				IsIn = false,
				Label = "IsOver100"
			};
        /// <summary>
        /// IsNot with InIndex 16 marks the inverted form of selector 0, and GetConValue returns the
        /// opposite of bit 0 for it.
        /// </summary>
        public umsrBlockConnection NotIsover100_Connection { get; set; }
            = 				new umsrBlockConnection()
			{
				DataType = BlockConnectionDataTyp.dig_type,
				DefaultValue = "0",
				Desc = "NICHT  Der Wert ist über 100%.",
				IsNot = true,
				BindingVar = "DigiStateIOut",
                BindingConnectionVar = "NotIsover100_Connection",
				CanInSet = true,
				InIndex = 16,
				IsIn = false,
				Label = "! IsOver100"
			};
        public umsrBlockConnection Isunder0_OutConnection { get; set; }
            = 				new umsrBlockConnection()
			{
				DataType = BlockConnectionDataTyp.dig_type,
				DefaultValue = "0",
				Desc = "Der Wert ist unter 0%.",
				BindingVar = "DigiStateIOut",
                BindingConnectionVar = "Isunder0_OutConnection",
				InIndex = 1,
				IsIn = false,
				Label = "IsUnder0"
			};
        public umsrBlockConnection NotIsunder0_Connection { get; set; }
            = 				new umsrBlockConnection()
			{
				DataType = BlockConnectionDataTyp.dig_type,
				DefaultValue = "0",
				Desc = "NICHT  Der Wert ist unter 0%.",
				IsNot = true,
				BindingVar = "DigiStateIOut",
                BindingConnectionVar = "NotIsunder0_Connection",
				CanInSet = true,
				InIndex = 17,
				IsIn = false,
				Label = "! IsUnder0"
			};
        /// <summary>
        /// Selector 33 reaches the float y rather than a state bit.
        /// </summary>
        public umsrBlockConnection Y_OutConnection { get; set; }
            = 				new umsrBlockConnection()
			{
				DataType = BlockConnectionDataTyp.float_type,
				DefaultValue = "0",
				BindingConnectionVar = "Y_OutConnection",
				Desc = "",
				BindingVar = "y_var",
				InIndex = 33,
				IsIn = false,
				Label = "y"

			};
        /// <summary>
        /// Byte offsets of the floats inside a block's record. WriteInValaue adds them to Id * 200,
        /// so x of block 3 goes to 3 * 200 + 68 = 668. The property setters use the same offsets as
        /// literal numbers, so both must change together.
        /// </summary>
        public int x_var_memaddr = 68 ;
        public int y_var_memaddr = 72 ;
        public int up_var_memaddr = 76 ;
        public int down_var_memaddr = 80 ;
        /// <summary>
        /// Builds a block with default settings only, and Id keeps its base value.
        /// </summary>
        public umsrBlock_Analogwertverarbeitung_Prozent(umsrDevice dev)
            : base(dev)
        {
			SetDefaults();
        }

		/// <summary>
		/// SetDefaults already calls InitByExtCode, but with the previous ExtCode. The second call
		/// here runs after ExtCode has been set.
		/// </summary>
		public umsrBlock_Analogwertverarbeitung_Prozent(umsrDevice dev, Byte id, int ExtCode = 0)
            : base(dev)
        {
            Id = id;						// Block-ID
			SetDefaults();
			MetaInfo.ExtCode = ExtCode;
			InitByExtCode();

       }

		/// <summary>
		/// SetDefaults runs before BlockInit, so the connection objects and ParamBitField exist
		/// when the record ba is handed over. InitByExtCode runs last.
		/// </summary>
		public umsrBlock_Analogwertverarbeitung_Prozent(umsrDevice dev, Byte id, Byte[] ba)
            : base(dev)
        {
            Id = id;						// Block-ID

			SetDefaults();					// Block Vereinbahrungen vornehmen

            BlockInit(id, ba);
			InitByExtCode();
        }

		/// <summary>
		/// Sets fixed identity and display data, resets Param to 0 behind a new ParamBitField, and
		/// rebuilds the connection arrays. It is called from each of the three constructors.
		/// </summary>
		public void SetDefaults()
		{
			// DataLength is the live data from record offset 60: 8 state bytes and the four
			// floats (bytes 60..83). The connection bytes follow it.
			base.DataLength = 24;
			base.BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_ANALOGWERTVERARBEITUNG;
			base.BlockName = "Analogwertverarbeitung";
			base.BlockLabel = "av";
			base.BlockDesc = "Funktionsgruppe zur Verarbeitung analoger Signale";
			base.FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ANALOGWERTVERARBEITUNG_PROZENT;
			base.Name = "Prozent";
			base.Desc = "Rechnet den Eingangswert in Prozent, bezogen auf die angegebene untere und obere Grenze.\nAls Parameter kann angegeben werden, dass der Wert oberhalb und unterhalb der Genze auf 0 oder 100% begenzt wird.";
			base.Label = "%";
			base.SymbolFile = "block_image2/an_prozent.png";
			ValueVataTyp = 15;
			// Format is the number of decimals that GetBlockValueText rounds y to.
			MetaInfo.Format = 3;
			MetaInfo.Name = "%";
			MetaInfo.PosX = 0;
			MetaInfo.PosY = 0;
			MetaInfo.ImgAlt = 0;
			MetaInfo.SizeY = 100;
			MetaInfo.Category = "";
			MetaInfo.Unit = "";
			MetaInfo.Setting = 65535;
			// The bit-field wrapper reads and writes bit 0 of Param through this block.
			ParamBitField = new Param_Analogwertverarbeitung_ProzentClass(this);
			Param = 0;

			InitConnektionLists();
			InitByExtCode();
		}
		/// <summary>
		/// Reads 22 bytes from pos: the floats x, y, up and down (4 bytes each, in the machine byte
		/// order BitConverter uses), then the block id and value selector of each input. Fields are
		/// set directly, so no change events or device writes happen. pos ends 22 bytes further on,
		/// and the order must match GetBlockDetails.
		/// </summary>
		public override void InitBlockDetails(byte id, Byte[] ba, ref int pos)
		{
			_x_var = BitConverter.ToSingle(ba, pos);			pos = pos +4;
			_y_var = BitConverter.ToSingle(ba, pos);			pos = pos +4;
			_up_var = BitConverter.ToSingle(ba, pos);			pos = pos +4;
			_down_var = BitConverter.ToSingle(ba, pos);			pos = pos +4;
			// Eingangsverbindungen
			X_Connection.BlockId = ba[pos];			    pos = pos + 1;
			X_Connection.ValSel = ba[pos];				pos = pos + 1;
			Up_Connection.BlockId = ba[pos];			    pos = pos + 1;
			Up_Connection.ValSel = ba[pos];				pos = pos + 1;
			Down_Connection.BlockId = ba[pos];			    pos = pos + 1;
			Down_Connection.ValSel = ba[pos];				pos = pos + 1;

		}
		/// <summary>
		/// Refreshes only the 16 float bytes and advances pos by 16. It raises a change event for
		/// each value that differs from the stored one, and the input links are not read here.
		/// </summary>
		public override void BlockDataDetailsUpdate(Byte[] ba, ref int pos)
		{
			float f = 0;
			f = BitConverter.ToSingle(ba, pos); pos = pos + 4;
			if (_x_var != f)
			{
				_x_var = f;
				OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("x_var"));
			}
			f = BitConverter.ToSingle(ba, pos); pos = pos + 4;
			if (_y_var != f)
			{
				_y_var = f;
				OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("y_var"));
			}
			f = BitConverter.ToSingle(ba, pos); pos = pos + 4;
			if (_up_var != f)
			{
				_up_var = f;
				OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("up_var"));
			}
			f = BitConverter.ToSingle(ba, pos); pos = pos + 4;
			if (_down_var != f)
			{
				_down_var = f;
				OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("down_var"));
			}

		}	

		/// <summary>
		/// Writes the same 22-byte layout that InitBlockDetails reads, so ba must have room from
		/// pos to pos + 21.
		/// </summary>
		public override void GetBlockDetails(byte id, Byte[] ba, ref int pos)
		{
            // Block-Variablenwerte
            Byte[] ba1 = BitConverter.GetBytes(x_var);
            Buffer.BlockCopy(ba1, 0, ba, pos, ba1.Length); pos = pos + 4;
            ba1 = BitConverter.GetBytes(y_var);
            Buffer.BlockCopy(ba1, 0, ba, pos, ba1.Length); pos = pos + 4;
            ba1 = BitConverter.GetBytes(up_var);
            Buffer.BlockCopy(ba1, 0, ba, pos, ba1.Length); pos = pos + 4;
            ba1 = BitConverter.GetBytes(down_var);
            Buffer.BlockCopy(ba1, 0, ba, pos, ba1.Length); pos = pos + 4;
            // Eingangsverbindungen
           ba[pos] = X_Connection.BlockId; pos = pos + 1;
										ba[pos] = X_Connection.ValSel; pos = pos + 1;
										ba[pos] = Up_Connection.BlockId; pos = pos + 1;
										ba[pos] = Up_Connection.ValSel; pos = pos + 1;
										ba[pos] = Down_Connection.BlockId; pos = pos + 1;
										ba[pos] = Down_Connection.ValSel; pos = pos + 1;

		}
		/// <summary>
		/// An equal value returns early with no device write or event. Otherwise the new value is
		/// sent to offset 68 of the block when a device link exists. The local copy and the event
		/// follow whether or not it was sent.
		/// </summary>
		public float x_var
		{
			get
			{
				return _x_var;
			}
			set
			{
				if (_x_var == value)
				{
					return;
				}
				if ((Device != null) && (Device.commands != null))
				{
					Device.commands.umsr_BlockSetBlockConfig((uint)((uint)Id * 200 + 68), 4, BitConverter.GetBytes(value));
				}
				_x_var = value;
				OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("x_var"));
			}
		}
		/// <summary>
		/// Same write path as x_var, at offset 72.
		/// </summary>
		public float y_var
		{
			get
			{
				return _y_var;
			}
			set
			{
				if (_y_var == value)
				{
					return;
				}
				if ((Device != null) && (Device.commands != null))
				{
					Device.commands.umsr_BlockSetBlockConfig((uint)((uint)Id * 200 + 72), 4, BitConverter.GetBytes(value));
				}
				_y_var = value;
				OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("y_var"));
			}
		}
		/// <summary>
		/// Same write path as x_var at offset 76, so with Id 2 the write goes to 2 * 200 + 76 =
		/// 476.
		/// </summary>
		public float up_var
		{
			get
			{
				return _up_var;
			}
			set
			{
				if (_up_var == value)
				{
					return;
				}
				if ((Device != null) && (Device.commands != null))
				{
					Device.commands.umsr_BlockSetBlockConfig((uint)((uint)Id * 200 + 76), 4, BitConverter.GetBytes(value));
				}
				_up_var = value;
				OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("up_var"));
			}
		}
		/// <summary>
		/// Same write path as x_var, at offset 80.
		/// </summary>
		public float down_var
		{
			get
			{
				return _down_var;
			}
			set
			{
				if (_down_var == value)
				{
					return;
				}
				if ((Device != null) && (Device.commands != null))
				{
					Device.commands.umsr_BlockSetBlockConfig((uint)((uint)Id * 200 + 80), 4, BitConverter.GetBytes(value));
				}
				_down_var = value;
				OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("down_var"));
			}
		}
		/// <summary>
		/// Builds the in and out arrays from the connection properties and counts them by type:
		/// three numeric inputs, no digital inputs, four digital outputs and one numeric output
		/// (y). Each connection gets this block as its parent.
		/// </summary>
		public void InitConnektionLists()
		{
			List<umsrBlockConnection> inlist = new List<umsrBlockConnection>();
			List<umsrBlockConnection> outlist = new List<umsrBlockConnection>();
			List<umsrInternVarDesc> intList = new List<umsrInternVarDesc>();



				inlist.Add(X_Connection);
				inlist.Add(Up_Connection);
				inlist.Add(Down_Connection);




				outlist.Add(Isover100_OutConnection);
				outlist.Add(NotIsover100_Connection);
				outlist.Add(Isunder0_OutConnection);
				outlist.Add(NotIsunder0_Connection);
				outlist.Add(Y_OutConnection);

			NumericOutConnectionCount = outlist.Where(b => (b.DataType != BlockConnectionDataTyp.dig_type)).Count();
			NumericInConnectionCout = inlist.Where(b => (b.DataType != BlockConnectionDataTyp.dig_type)).Count();

			DigitalOutConnectionCount = outlist.Where(b => (b.DataType == BlockConnectionDataTyp.dig_type)).Count();
			DigitalInConnectionCount = inlist.Where(b => (b.DataType == BlockConnectionDataTyp.dig_type)).Count();


			foreach (var item in inlist)
			{
				item.parentblock = this;
			}
			foreach (var item in outlist)
			{
				item.parentblock = this;
			}
			InConnectionList = inlist.ToArray();
			OutConnectionList = outlist.ToArray();
			// This block has no internal variables, so the array is empty.
			InternVariableList = intList.ToArray();
		}


		/// <summary>
		/// Any nonzero input reads as true, so x = 0.5 gives true. Unknown selectors leave val
		/// unchanged and return false.
		/// </summary>
		public override bool GetInConValue(int valsel, ref bool val)
		{
			switch (valsel)
			{
				case 0:
					val = ((x_var == 0.0) ? false : true);
					return true;
				case 1:
					val = ((up_var == 0.0) ? false : true);
					return true;
				case 2:
					val = ((down_var == 0.0) ? false : true);
					return true;
				default:
					return false;
			}
		}

		/// <summary>
		/// The cast truncates toward zero: 2.9 gives 2 and -2.9 gives -2.
		/// </summary>
		public override bool GetInConValue(int valsel, ref int val)
		{
			switch (valsel)
			{
				case 0:
					val = (int)x_var;
					return true;
				case 1:
					val = (int)up_var;
					return true;
				case 2:
					val = (int)down_var;
					return true;
				default:
					return false;
			}
		}
		public override bool GetInConValue(int valsel, ref float val)
		{
			switch (valsel)
			{
				case 0:
					val = (float)x_var;
					return true;
				case 1:
					val = (float)up_var;
					return true;
				case 2:
					val = (float)down_var;
					return true;
				default:
					return false;
			}
		}

		/// <summary>
		/// Unknown selectors give 0, which cannot be told apart from a real zero input.
		/// </summary>
		public override double GetInConValue(int valsel)
		{
			switch (valsel)
			{
				case 0:
					return (double)x_var;
				case 1:
					return (double)up_var;
				case 2:
					return (double)down_var;
				default:
					return 0;
			}
		}
		/// <summary>
		/// These selectors match the InIndex of the output connections.
		/// </summary>
		public override string GetOutLabel(int valsel)
		{
			switch (valsel)
			{
				case 0:
					return "IsOver100";
				case 16:
					return "!IsOver100";
				case 1:
					return "IsUnder0";
				case 17:
					return "!IsUnder0";
				case 33:
					return "y";
				default:
					return "";
			}
		}

		public override string GetInLabel(int valsel)
		{
			switch (valsel)
			{
				case 0:
					return "x";
				case 1:
					return "up";
				case 2:
					return "down";
			}
			return "";
		}

		/// <summary>
		/// Each case goes through the property setter, so a changed value is also written to the
		/// device. True becomes 1.0 and false becomes 0.0.
		/// </summary>
		public override void SetInConValue(int valsel, bool val)
		{
			switch (valsel)
			{
				case 0:
					x_var = ((val) ? 1 : 0);
					break;
				case 1:
					up_var = ((val) ? 1 : 0);
					break;
				case 2:
					down_var = ((val) ? 1 : 0);
					break;
				default:
					break;
			}
		}
		public override void SetInConValue(int valsel, int val)
		{
			switch (valsel)
			{
				case 0:
					x_var = val;
					break;
				case 1:
					up_var = val;
					break;
				case 2:
					down_var = val;
					break;
				default:
					break;
			}
		}
		public override void SetInConValue(int valsel, float val)
		{
			switch (valsel)
			{
				case 0:
					x_var = (float)val;
					break;
				case 1:
					up_var = (float)val;
					break;
				case 2:
					down_var = (float)val;
					break;
				default:
					break;
			}
		}

		/// <summary>
		/// Sends the current value of one input to the device while holding DataUpdateLock. If the
		/// lock is not taken within 1000 ms, the call returns without writing. Unknown selectors
		/// leave ba null, so nothing is sent, and the finally block releases the lock once it is
		/// held.
		/// </summary>
		public override void WriteInValaue(int valsel)
		{
      		if (!System.Threading.Monitor.TryEnter(DataUpdateLock, 1000))
						return ;
			try
			{
						Byte[] ba = null;
						int memadr = 0;
						switch (valsel)
						{
							case 0:
								ba = BitConverter.GetBytes(x_var);
									memadr = x_var_memaddr;
								break;
							case 1:
								ba = BitConverter.GetBytes(up_var);
									memadr = up_var_memaddr;
								break;
							case 2:
								ba = BitConverter.GetBytes(down_var);
									memadr = down_var_memaddr;
								break;
							default:
								break;
						}
						if (ba != null)
						{
							// Length is 4 for a float, so one whole value is written at its
							// offset.
							Device.commands.umsr_BlockSetBlockConfig((uint)((uint)Id * 200 + memadr), (uint)ba.Length, ba);
						}
			}
			finally {
				System.Threading.Monitor.Exit(DataUpdateLock);
			}
		}


		/// <summary>
		/// Selector 0 is bit 0 of DigiStateOut and 16 is its inverse; 1 is bit 1 and 17 is its
		/// inverse. With DigiStateOut = 0x02, selector 0 gives false, 16 true, 1 true and 17 false.
		/// Selector 33 reads y as true when it is nonzero.
		/// </summary>
		public override bool GetConValue(int valsel, ref bool val)
		{
			switch (valsel)
			{
				case 0:
					val = (((DigiStateOut & 0x01) != 0) ? true : false);
					return true;
				case 16:
					val = (((DigiStateOut & 0x01) == 0) ? true : false);
					return true;
				case 1:
					val = (((DigiStateOut & 0x02) != 0) ? true : false);
					return true;
				case 17:
					val = (((DigiStateOut & 0x02) == 0) ? true : false);
					return true;
				case 33:
					val = ((y_var == 0.0) ? false : true);
					return true;
				default:
					return false;
			}
		}

		/// <summary>
		/// Same mapping as the bool form, returned as 0 or 1. y is truncated toward zero.
		/// </summary>
		public override bool GetConValue(int valsel, ref int val)
		{
			switch (valsel)
			{
				case 0:
					val = (((DigiStateOut & 0x01) == 0) ? 0 : 1);
					return true;
				case 16:
					val = (((DigiStateOut & 0x01) != 0) ? 0 : 1);
					return true;
				case 1:
					val = (((DigiStateOut & 0x02) == 0) ? 0 : 1);
					return true;
				case 17:
					val = (((DigiStateOut & 0x02) != 0) ? 0 : 1);
					return true;
				case 33:
					val = (int)y_var;
					return true;
				default:
					return false;
			}
		}
		public override bool GetConValue(int valsel, ref float val)
		{
			switch (valsel)
			{
				case 0:
					val = (((DigiStateOut & 0x01) != 0) ? 1.0f : 0.0f);
					return true;
				case 16:
					val = (((DigiStateOut & 0x01) != 0) ? 0.0f : 1.0f);
					return true;
				case 1:
					val = (((DigiStateOut & 0x02) != 0) ? 1.0f : 0.0f);
					return true;
				case 17:
					val = (((DigiStateOut & 0x02) != 0) ? 0.0f : 1.0f);
					return true;
				case 33:
					val = (float)y_var;
					return true;
				default:
					return false;
			}
		}

		/// <summary>
		/// Only selectors 0, 1, 16, 17 and 33 exist, and all others report No.
		/// </summary>
		public override BlockConnectionDataTyp GetOutConnectionDataTyp(int valsel)
		{
			switch (valsel)
			{
				case 0:
					return BlockConnectionDataTyp.dig_type;
				case 16:
					return BlockConnectionDataTyp.dig_type;
				case 1:
					return BlockConnectionDataTyp.dig_type;
				case 17:
					return BlockConnectionDataTyp.dig_type;
				case 33:
					return BlockConnectionDataTyp.float_type;
				default:
					return BlockConnectionDataTyp.No;
			}
		}

		public override BlockConnectionDataTyp GetInConnectionDataTyp(int valsel)
		{
			switch (valsel)
			{
				case 0:
				case 1:
				case 2:
					return BlockConnectionDataTyp.float_type;
				default:
					return BlockConnectionDataTyp.No;
			}
		}

		/// <summary>
		/// Rounds y to MetaInfo.Format decimals, which is 3 by default, so 42.12345 gives 42.123.
		/// </summary>
		public override  string GetBlockValueText()
		{
			return Math.Round(y_var, MetaInfo.Format).ToString();
		}


	}

}
