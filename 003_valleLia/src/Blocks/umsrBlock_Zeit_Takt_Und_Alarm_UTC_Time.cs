/*
 * Models a device block for the UTC time function. It holds a timecode output, a timecode-set
 * input and a digital set-time input bit, keeps them in step with the device's block records and
 * writes changes back. InitBlockDetails and GetBlockDetails read and write the same record layout:
 * two 4-byte ints, then the BlockId/ValSel pairs of the two inputs. BlockDataDetailsUpdate reads
 * only the two ints. Device writes go to address Id * 200 plus a field offset. Value access maps
 * valsel 0 and 1 to the inputs, and 32 and 200 to the timecode output and Status.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using valleLia.umsrSystem;

namespace valleLia.Blocks
{
	public class umsrBlock_Zeit_Takt_Und_Alarm_UTC_Time : umsrBlock
	{

		/// <summary>
		/// Backing fields for timecode_var and timecode_set_var. Record parsing assigns them
		/// directly, which skips the device write done by the property setters.
		/// </summary>
		int _timecode_var;
		int _timecode_set_var;

		/// <summary>
		/// Status code 0x10 gets a block-specific "function unavailable" text; every other code
		/// goes to the base description.
		/// </summary>
		protected override string GetInitStatusDescription(byte code)
		{
			if (code == 0x10)
			{
				return Resources.API_Strings.BF_zeit_takt_und_alarm__UTC_TIME__Status_FUNCTION_UNAVAILABLE;
			}
			return base.GetInitStatusDescription(code);
		}

		/// <summary>
		/// Rising-edge digital input on bit 0 of DigiStateIn. Its connection bytes sit at 0x4C
		/// (76), right after the 16 data bytes that start at offset 60 (60 + 16 = 76).
		/// </summary>
		public umsrBlockConnection Set_Time_Connection { get; set; } = new umsrBlockConnection
		{
			DataType = BlockConnectionDataTyp.dig_type,
			DefaultValue = "0",
			Desc = Resources.API_Strings.BF_zeit_takt_und_alarm__UTC_TIME__din__SET_TIME_Desc,
			RisingEdgeIn = true,
			BindingVar = "DigiStateIn_Bit0",
			BindingConnectionVar = "Set_Time_Connection",
			InIndex = 0,
			IsIn = true,
			Label = "set time",
			conection_mem_offset_addr = 0x4c,
			var_mem_offset_addr = 60,
			ConID = 0,
		};
		/// <summary>
		/// Integer input whose value lives at 0x48 (72) and whose BlockId/ValSel pair follows the
		/// set-time pair at 0x4E.
		/// </summary>
		public umsrBlockConnection Timecode_Set_Connection { get; set; } = new umsrBlockConnection
		{
			DataType = BlockConnectionDataTyp.int_type,
			DefaultValue = "0",
			ShowDiagramLine = false,
			Desc = Resources.API_Strings.BF_zeit_takt_und_alarm__UTC_TIME__nin__TIMECODE_SET__Desc,
			BindingVar = "timecode_set_var",
			BindingConnectionVar = "Timecode_Set_Connection",
			InIndex = 1,
			IsIn = true,
			Label = "TimeCode set",
			conection_mem_offset_addr = 0x4E,
			var_mem_offset_addr =0x48,
			ConID = 33,
		};
		/// <summary>
		/// Single output with ConID 32; GetConValue and GetOutConnectionDataTyp answer for valsel
		/// 32.
		/// </summary>
		public umsrBlockConnection Timecode_OutConnection { get; set; } = new umsrBlockConnection
		{
			DataType = BlockConnectionDataTyp.int_type,
			DefaultValue = "0",
			BindingConnectionVar = "Timecode_OutConnection",
			Desc = Resources.API_Strings.BF_zeit_takt_und_alarm__UTC_TIME__nout__TIMECODE__Desc,
			BindingVar = "timecode_var",
			InIndex = 0x20,
			IsIn = true,
			Label = "TimeCode",
			var_mem_offset_addr = 0x44,
			ConID = 32,
		};

		/// <summary>
		/// Offsets added to Id * 200 to form device addresses; they match the var_mem_offset_addr
		/// values of the two int connections.
		/// </summary>
		public int timecode_var_memaddr = 0x44;
		public int timecode_set_var_memaddr = 0x48;

		public umsrBlock_Zeit_Takt_Und_Alarm_UTC_Time(umsrDevice dev) : base(dev)
		{
			SetDefaults();
		}

		/// <summary>
		/// Init a block object from a existing block on the device
		/// used byn the device class to detect blocks.
		/// </summary>
		public umsrBlock_Zeit_Takt_Und_Alarm_UTC_Time(umsrDevice dev, Byte id, int ExtCode = 0) : base(dev)
		{
			// SetDefaults runs InitByExtCode with whatever ExtCode MetaInfo already holds. ExtCode
			// is therefore assigned afterwards and InitByExtCode is run again so the passed code
			// takes effect.
			Id = id;
			SetDefaults();
			MetaInfo.ExtCode = ExtCode;

			InitByExtCode();
		}

		/// <summary>
		/// Init a block object from a existing block on the device
		/// used byn the device class to detect blocks.
		/// </summary>
		public umsrBlock_Zeit_Takt_Und_Alarm_UTC_Time(umsrDevice dev, byte id, byte[] ba) : base(dev)
		{
			Id = id;
			// SetDefaults runs before BlockInit so that what BlockInit takes from ba is not reset
			// to defaults afterwards.
			SetDefaults();
			BlockInit(id, ba);

			InitByExtCode();
		}
		/// <summary>
		/// Inits a new created block
		/// </summary>
		public override void SetDefaults()
		{

			// DataLength is the live data from record offset 60: 8 state bytes and the two 4-byte
			// timecode ints (bytes 60..75). The connection bytes follow it.
			DataLength = 16;
			BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_ZEIT_TAKT_UND_ALARM;
			BlockName = Resources.API_Strings.BFGroup__zeit_takt_und_alarm__Name;
			BlockLabel = "t";
			BlockDesc = Resources.API_Strings.BFGroup__zeit_takt_und_alarm__Desc;
			FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ZEIT_TAKT_UND_ALARM_UTC_TIME;
			Name = Resources.API_Strings.BF_zeit_takt_und_alarm__UTC_TIME__Name;
			Desc = Resources.API_Strings.BF_zeit_takt_und_alarm__UTC_TIME__Desc;
			Label = "utc";

			SymbolFile = "block_image2/uhr.png";
			SymbolFileOrg = "block_image2/uhr.png";

			ValueVataTyp = 0;
			MetaInfo.Format = 3;
			MetaInfo.Name = Resources.API_Strings.BF_zeit_takt_und_alarm__UTC_TIME__DefaultName;
			MetaInfo.PosX = 0;
			MetaInfo.PosY = 0;
			MetaInfo.ImgAlt = 0;
			MetaInfo.SizeY = 100;
			MetaInfo.Unit = "";
			MetaInfo.Setting = (0xffff);


			// Refreshes any bindings on the parameter bits after Param is cleared.
			Param = 0;
			ParamBitField?.AllPropertychanged();

			DigiStateIn = 0;
			DigiStateIn = 0;
			// These go through the property setters, so a device write happens only if a value
			// actually changes from what the field holds.
			timecode_var = 0;
			timecode_set_var = 0;
			// Rebuilds the connection arrays, which also resets both inputs' BlockId to 0xff and
			// ValSel to 0.
			InitConnektionLists();
			InitByExtCode();

		}



		/// <summary>
		/// Consumes 12 bytes: timecode at pos, set value at pos+4, then BlockId and ValSel of
		/// Set_Time and of Timecode_Set. The order must match GetBlockDetails.
		/// </summary>
		public override void InitBlockDetails(byte id,byte[] ba, ref int pos)
		{
			_timecode_var = BitConverter.ToInt32(ba, pos); pos += 4;
			_timecode_set_var = BitConverter.ToInt32(ba, pos); pos += 4;
			Set_Time_Connection.BlockId= ba[pos]; pos += 1;
			Set_Time_Connection.ValSel = ba[pos]; pos += 1;
			Timecode_Set_Connection.BlockId = ba[pos]; pos += 1;
			Timecode_Set_Connection.ValSel = ba[pos]; pos += 1;
		}

		/// <summary>
		/// Reads only the two 4-byte ints. PropertyChanged fires just for values that differ, so
		/// unchanged polls cause no UI updates.
		/// </summary>
		public override void BlockDataDetailsUpdate(byte[] ba, ref int pos)
		{
			int ival;

			ival = BitConverter.ToInt32(ba, pos); pos += 4;
			if(_timecode_var!=ival)
			{
				_timecode_var = ival;
				OnPropertyChanged(new PropertyChangedEventArgs("timecode_var"));
			}

			ival = BitConverter.ToInt32(ba, pos); pos += 4;
			if (_timecode_set_var != ival)
			{
				_timecode_set_var = ival;
				OnPropertyChanged(new PropertyChangedEventArgs("timecode_set_var"));
			}
		}

		/// <summary>
		/// Writes the same 12-byte layout InitBlockDetails reads, in host byte order via
		/// BitConverter. pos must leave 12 free bytes in ba.
		/// </summary>
		public override void GetBlockDetails(byte id, byte[] ba, ref int pos)
		{
			byte[] bbuf;
			bbuf = BitConverter.GetBytes(timecode_var);
			System.Buffer.BlockCopy(bbuf, 0, ba, pos, bbuf.Length);
			pos += 4;
			bbuf = BitConverter.GetBytes(timecode_set_var);
			System.Buffer.BlockCopy(bbuf, 0, ba, pos, bbuf.Length);
			pos += 4;
			ba[pos] = Set_Time_Connection.BlockId; pos += 1;
			ba[pos] = Set_Time_Connection.ValSel; pos += 1;
			ba[pos] = Timecode_Set_Connection.BlockId; pos += 1;
			ba[pos] = Timecode_Set_Connection.ValSel; pos += 1;
		}



		public bool digin_Set_Time
		{
			// Bit 0 of DigiStateIn. Setting this property only changes local state;
			// WriteInValaue(0) pushes DigiStateIn to the device.
			get { return ((DigiStateIn & (1 << 0)) != 0); }
			set
			{
				bool _digin_Set_Time = ((DigiStateIn & (1 << 0)) != 0);
				if (value != _digin_Set_Time)
				{
					if (value == true) DigiStateIn = (ushort)(DigiStateIn | (1 << 0));
					else DigiStateIn = (ushort)(DigiStateIn & ~(1 << 0));
					OnPropertyChanged("digin_Set_Time");
				}
			}
		}

		public int timecode_var
		{
			get { return _timecode_var; }
			set
			{
				if (_timecode_var != value)
				{
					// The device gets the new value before the field changes and listeners are
					// notified; without a device or commands only the local value changes.
					// Example: Id 3 writes to 3 * 200 + 0x44 = 668.
					if (Device != null && Device.commands != null)
						Device.commands.umsr_BlockSetBlockConfig((uint)(Id * 200 + 0x44), 4, BitConverter.GetBytes(value));
					_timecode_var = value;
					OnPropertyChanged(new PropertyChangedEventArgs("timecode_var"));
				}
			}
		}
		public int timecode_set_var
		{
			get { return _timecode_set_var; }
			set
			{
				if (_timecode_set_var != value)
				{
					// Same as timecode_var at offset 0x48. Example: Id 3 writes 4 bytes at 672.
					if (Device != null && Device.commands != null)
						Device.commands.umsr_BlockSetBlockConfig((uint)(Id * 200 + 0x48), 4, BitConverter.GetBytes(value));
					_timecode_set_var = value;
					OnPropertyChanged(new PropertyChangedEventArgs("timecode_set_var"));
				}
			}
		}


		public void InitConnektionLists()
		{
			List<umsrBlockConnection> il = new List<umsrBlockConnection>();
			List<umsrBlockConnection> ol = new List<umsrBlockConnection>();
			List<umsrInternVarDesc> vl = new List<umsrInternVarDesc>();

			// Input list order is Set_Time, then Timecode_Set. With these three connections the
			// counts come out as 1 numeric in, 1 numeric out, 1 digital in and 0 digital out.
			Set_Time_Connection.BlockId = 0xff;
			Set_Time_Connection.ValSel = 0;
			il.Add(Set_Time_Connection);

			Timecode_Set_Connection.BlockId = 0xff;
			Timecode_Set_Connection.ValSel = 0;
			il.Add(Timecode_Set_Connection);


			ol.Add(Timecode_OutConnection);


			NumericOutConnectionCount = ol.Where(b => b.DataType != BlockConnectionDataTyp.dig_type).Count();
			NumericInConnectionCout = il.Where(b => b.DataType != BlockConnectionDataTyp.dig_type).Count();
			DigitalOutConnectionCount = ol.Where(b => b.DataType == BlockConnectionDataTyp.dig_type).Count();
			DigitalInConnectionCount = il.Where(b => b.DataType == BlockConnectionDataTyp.dig_type).Count();

			// Each connection gets this block as parentblock so it can find its owner.
			foreach (umsrBlockConnection con in il)
			{
				con.parentblock = this;
			}
			foreach (umsrBlockConnection con in ol)
			{
				con.parentblock = this;
			}
			InConnectionList = il.ToArray();
			OutConnectionList = ol.ToArray();
			// This block has no internal variables, so the array is empty.
			InternVariableList = vl.ToArray();

		}







		#region Value Access

		public override bool GetInConValue(int valsel, ref bool val)
		{
			switch (valsel)
			{
				case (0):
					val = ((DigiStateIn & (1 << 0)) != 0);
					return true;
				case (1):
					// The integer input reads as true for any nonzero timecode, e.g. 5 gives true.
					val = (timecode_set_var != 0);
					return true;
				default:
					return false;
			}
		}

		/// <summary>
		/// Returns false for any valsel other than 0 and 1, leaving val untouched.
		/// </summary>
		public override bool GetInConValue(int valsel, ref Int32 val )
		{
			switch (valsel)
			{
				case (0):
					val = ((DigiStateIn & (1 << 0)) != 0) ? 1 : 0;
					return true;
				case (1):
					val =  timecode_set_var;
					return true;
				default:
					return false;
			}
		}

		public override bool GetInConValue(int valsel, ref Single val )
		{
			switch (valsel)
			{
				case (0):
					val =  ((DigiStateIn & (1 << 0)) != 0) ? 1 : 0;
					return true;
				case (1):
					val =  timecode_set_var;
					return true;
				default:
					return false;
			}
		}

		/// <summary>
		/// Unknown valsel returns 0, which looks the same as a real zero input.
		/// </summary>
		public override Double GetInConValue(int valsel)
		{
			switch (valsel)
			{
				case (0):
					return ((DigiStateIn & (1 << 0)) != 0) ? 1 : 0;
				case (1):
					return timecode_set_var;
				default:
					return 0;
			}
		}

		public override void SetInConValue(int valsel, bool val)
		{
			switch (valsel)
			{
				// Case 0 only edits DigiStateIn here. Case 1 goes through the timecode_set_var
				// setter, which writes to the device and notifies at once.
				case (0):
					if (val) DigiStateIn |= (1 << 0);
					else DigiStateIn = (ushort)(DigiStateIn & ~(1 << 0));
					break;
				case (1):
					timecode_set_var = (val) ? 1 : 0;
					break;
			}
		}

		public override void SetInConValue(int valsel, Int32 val )
		{
			switch (valsel)
			{
				case (0):
					if (val != 0) DigiStateIn |= (1 << 0);
					else DigiStateIn = (ushort)(DigiStateIn & ~(1 << 0));
					break;
				case (1):
					timecode_set_var = val;
					break;
			}
		}

		public override void SetInConValue(int valsel, Single val )
		{
			switch (valsel)
			{
				case (0):
					if (val != 0) DigiStateIn |= (1 << 0);
					else DigiStateIn = (ushort)(DigiStateIn & ~(1 << 0));
					break;
				case (1):
					// The cast truncates toward zero, e.g. 2.9 becomes 2 and -2.9 becomes -2.
					timecode_set_var = (int)val;
					break;
			}
		}


		public override void WriteInValaue(int valsel)
		{
			// If DataUpdateLock cannot be taken within 1000 ms the write is silently skipped. The
			// finally block releases the lock only after a successful TryEnter.
			if (!System.Threading.Monitor.TryEnter(DataUpdateLock, 1000)) return;
			try
			{
				byte[] val = null;
				int addr = 0;

				switch (valsel)
				{
					case 0:
						// Sends as many bytes as BitConverter produces for DigiStateIn's type, at
						// DigiStateInAddrOffset.
						val = BitConverter.GetBytes(DigiStateIn);
						addr = DigiStateInAddrOffset;
						break;

					case 1:
						val = BitConverter.GetBytes(timecode_set_var);
						addr = timecode_set_var_memaddr;
						break;
				}
				// A valsel other than 0 or 1 leaves val null, so nothing is sent.
				if (val != null)
				{
					Device.commands.umsr_BlockSetBlockConfig((uint)(Id * 200 + addr), (uint)val.Length, val);
				}
			}
			finally
			{
				System.Threading.Monitor.Exit(DataUpdateLock);
			}
		}

		public override bool GetConValue(int valsel, ref bool val)
		{
			switch (valsel)
			{
				// 32 is the timecode output's ConID. 200 exposes the block Status, and any nonzero
				// Status reads as true.
				case (32):
					val = (timecode_var != 0);
					return true;
				case (200):
					val = (Status != 0);
					return true;
				default:
					return false;
			}

		}
		public override bool GetConValue(int valsel, ref Int32 val)
		{
			switch (valsel)
			{
				case (32):
					val = timecode_var;
					return true;
				case (200):
					val = Status;
					return true;
				default:
					return false;
			}
		}

		public override bool GetConValue(int valsel, ref Single val)
		{
			switch (valsel)
			{
				case (32):
					val = timecode_var;
					return true;
				case (200):
					val = Status;
					return true;
				default:
					return false;
			}
		}
		#endregion



		/// <summary>
		/// Both readable outputs, the timecode (32) and Status (200), are integers; anything else
		/// is No.
		/// </summary>
		public override BlockConnectionDataTyp GetOutConnectionDataTyp(int valsel)
		{
			switch (valsel)
			{
				case 32:
					return BlockConnectionDataTyp.int_type;
				case 200:
					return BlockConnectionDataTyp.int_type;
				default:
					return BlockConnectionDataTyp.No;
			}

		}

		/// <summary>
		/// Input 0 is the digital set-time bit and input 1 the integer timecode; other selectors
		/// return No.
		/// </summary>
		public override BlockConnectionDataTyp GetInConnectionDataTyp(int valsel)
		{
			switch (valsel)
			{
				case 0:
					return BlockConnectionDataTyp.dig_type;
				case 1:
					return BlockConnectionDataTyp.int_type;
				default:
					return BlockConnectionDataTyp.No;
			}

		}

	}
}
