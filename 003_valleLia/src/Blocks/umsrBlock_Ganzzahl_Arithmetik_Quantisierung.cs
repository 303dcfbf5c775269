/*
 * Mirrors an integer quantization block of a device: it holds local copies of the two inputs, x1
 * and intervall, and of the two results, y and the interval number, and keeps them in step with
 * the device's block memory. InitBlockDetails parses a stored record, and GetBlockDetails writes
 * one back in the same field order. BlockDataDetailsUpdate refreshes the four values from live
 * data without writing to the device. Each property setter sends its new value to address Id * 200
 * plus the field offset before the local copy changes. Selectors 0 and 1 address the inputs, and
 * 0, 16, 34 and 35 address the outputs, matching the connections' InIndex values.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using valleLia.umsrSystem;
using System.ComponentModel;

namespace valleLia.Blocks
{
	public class umsrBlock_Ganzzahl_Arithmetik_Quantisierung : umsrBlock
	{
		private int _x1_var;
		/// <summary>
		/// Starts at 1, matching the intervall connection's DefaultValue. A block built without a
		/// record therefore reports an interval of 1 rather than 0 through GetInConValue.
		/// </summary>
		private int _intervall_var = 1;
		private int _y_var;
		private int _intervallnr_var;
		
		
		/// <summary>
		/// Input selector 0: GetInConValue, SetInConValue and WriteInValaue all use 0 for x1, which
		/// equals this InIndex.
		/// </summary>
		public umsrBlockConnection X1_Connection { get; set; } = new umsrBlockConnection()
		{
			// Eingang
			DataType = BlockConnectionDataTyp.int_type, DefaultValue = "0", Desc = "Eingangswert",
			BindingVar = "x1_var", BindingConnectionVar = "X1_Connection", InIndex = 0, IsIn = true, Label = "x1"
		};

		public umsrBlockConnection Intervall_Connection { get; set; } = new umsrBlockConnection()
		{
			// Eingang
			DataType = BlockConnectionDataTyp.int_type, DefaultValue = "1", Desc = "Intervall dem der Eingangswert zugeordnet wird. ",
			BindingVar = "intervall_var", BindingConnectionVar = "Intervall_Connection", InIndex = 1, IsIn = true, Label = "intervall"
		};

		/// <summary>
		/// Pulse output at selector 0. GetConValue reads it from bit 0 of DigiStateOut, not from
		/// any of the four Int32 fields.
		/// </summary>
		public umsrBlockConnection Intervallchange_OutConnection { get; set; } = new umsrBlockConnection()
		{
			// Ausgang
			DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = "Es wird ein Impuls ausgegeben, wenn sich der Ausgangswert verändert.",
			BindingVar = "DigiStateIOut",
			ImpulsOut = true, BindingConnectionVar = "Intervallchange_OutConnection",
			InIndex = 0, IsIn = false, Label = "intervallChange"
		};

		/// <summary>
		/// Inverted pulse at selector 16: GetConValue reports true whenever bit 0 of DigiStateOut
		/// is clear. For example, DigiStateOut = 2 gives intervallChange false and this output
		/// true.
		/// </summary>
		public umsrBlockConnection NotIntervallchange_Connection { get; set; } = new umsrBlockConnection()
		{
			// Ausgang
			DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = "NICHT  Es wird ein Impuls ausgegeben, wenn sich der Ausgangswert verändert.",
			IsNot = true, BindingVar = "DigiStateIOut", BindingConnectionVar = "NotIntervallchange_OutConnection",
			CanInSet = true, InIndex = 16, IsIn = false, Label = "! intervallChange"
		};

		/// <summary>
		/// Selector 34 returns y_var, which no code here computes. It only arrives through a
		/// record, BlockDataDetailsUpdate or the y_var setter.
		/// </summary>
		public umsrBlockConnection Y_OutConnection { get; set; } = new umsrBlockConnection()
		{
			// Ausgang
			DataType = BlockConnectionDataTyp.int_type, DefaultValue = "0",
			BindingConnectionVar = "Y_OutConnection", Desc = "Ausgabewert",
			BindingVar = "y_var", InIndex = 34, IsIn = false, Label = "y"
		};

		public umsrBlockConnection Intervallnr_OutConnection { get; set; } = new umsrBlockConnection()
		{
			// Ausgang
			DataType = BlockConnectionDataTyp.int_type, DefaultValue = "0",
			BindingConnectionVar = "Intervallnr_OutConnection", Desc = "Nummer des Intervalls = x1 / Intervall",
			BindingVar = "intervallnr_var", InIndex = 35, IsIn = false, Label = "intervallNr"
		};

		/// <summary>
		/// Byte offsets of the four values inside the block's device area, which starts at Id *
		/// 200; for Id 3 the interval sits at 600 + 72 = 672. WriteInValaue reads these fields, but
		/// the property setters repeat the same numbers as literals, so a change must be made in
		/// both places.
		/// </summary>
		public int x1_var_memaddr = 68;
        public int intervall_var_memaddr = 72;
        public int y_var_memaddr = 76;
        public int intervallnr_var_memaddr = 80;

		public umsrBlock_Ganzzahl_Arithmetik_Quantisierung(umsrDevice dev) : base(dev)
        {
			SetDefaults();
		}

		/// <summary>
		/// SetDefaults has already run InitByExtCode with the default ExtCode, so it runs again
		/// once the given ExtCode is stored in MetaInfo.
		/// </summary>
		public umsrBlock_Ganzzahl_Arithmetik_Quantisierung(umsrDevice dev, byte id, int ExtCode = 0) : base(dev)
		{
			Id = id;
			SetDefaults();
			MetaInfo.ExtCode = ExtCode;
			InitByExtCode();
		}

		/// <summary>
		/// Defaults are set first, so anything BlockInit does not read from the record keeps its
		/// default value. InitByExtCode then runs again after BlockInit.
		/// </summary>
		public umsrBlock_Ganzzahl_Arithmetik_Quantisierung(umsrDevice dev, byte id, byte[] ba) : base(dev)
		{
			Id = id;
			SetDefaults();
			BlockInit(id, ba);
			InitByExtCode();
		}

		#region basis functions and properties >>

		public void SetDefaults()
		{
			// DataLength is the live data from record offset 60: 8 state bytes and the four
			// Int32 values (bytes 60..83). The connection bytes follow it.
			DataLength = 24;
			BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_GANZZAHL_ARITHMETIK;
			BlockName  = "Ganzzahl Arithmetik";
			BlockLabel =  "N";
			BlockDesc  = "Berechnungsfunktionen mit natürlichen Zahlen (int32, 32 Bit).";
			FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_GANZZAHL_ARITHMETIK_QUANTISIERUNG;
			Name = "Quantisierung";
			// Following this description, x = 17 and intervall = 5 give 17 / 5 = 3.4, which is
			// truncated to 3. That makes y = 15, and the interval number output is 3.
			Desc = "Ordnet den Eingangswert einem Intervall zu.\n1.   y = x / Intervall \n2.   entferne Nachkommastellen\n3.   y = y * Intervall ";
			Label = "Q";
			SymbolFile = "block_image2/quant.png";
			ValueVataTyp = 0;

			MetaInfo.Format = 3;
			MetaInfo.Name = "";
			MetaInfo.PosX = 0;
			MetaInfo.PosY = 0;
			MetaInfo.ImgAlt = 0;
			MetaInfo.SizeY = 100;
			MetaInfo.Category = "";
			MetaInfo.Unit = "";
			MetaInfo.Setting = 65535;
			Param = 0;
			InitConnektionLists();
			InitByExtCode();
		}

		public override void InitBlockDetails(byte id, byte[] ba, ref int pos)
		{
			// Record layout from pos: four Int32 values in the machine's byte order (x1,
			// intervall, y, intervallnr), then two bytes per input, 20 bytes in all. Backing
			// fields are set directly, so nothing is sent to the device and no change events fire.
			_x1_var = BitConverter.ToInt32(ba, pos); pos += 4;
			_intervall_var = BitConverter.ToInt32(ba, pos); pos += 4;
			_y_var = BitConverter.ToInt32(ba, pos); pos += 4;
			_intervallnr_var = BitConverter.ToInt32(ba, pos); pos += 4;
			// Each input takes two bytes, BlockId then ValSel, in the same order as the inputs in
			// InConnectionList.
			X1_Connection.BlockId = ba[pos]; pos ++; X1_Connection.ValSel = ba[pos];	pos ++;
			Intervall_Connection.BlockId = ba[pos]; pos ++; Intervall_Connection.ValSel = ba[pos];	pos ++;
		}

		public override void BlockDataDetailsUpdate(byte[] ba, ref int pos)
		{
			// Live-data counterpart of InitBlockDetails: it reads the same four Int32 values but
			// no connection bytes. Fields are assigned directly, so nothing is echoed back to the
			// device, and PropertyChanged is raised only for a value that differs, so an unchanged
			// poll stays silent.
			int h = 0;
			h = BitConverter.ToInt32(ba, pos); pos += 4;             if (_x1_var != h) { _x1_var = h; OnPropertyChanged(new PropertyChangedEventArgs(nameof(x1_var))); }
			h = BitConverter.ToInt32(ba, pos); pos += 4;             if (_intervall_var != h) { _intervall_var = h; OnPropertyChanged(new PropertyChangedEventArgs(nameof(intervall_var))); }
			h = BitConverter.ToInt32(ba, pos); pos += 4;             if (_y_var != h) { _y_var = h; OnPropertyChanged(new PropertyChangedEventArgs(nameof(y_var))); }
			h = BitConverter.ToInt32(ba, pos); pos += 4;             if (_intervallnr_var != h) { _intervallnr_var = h; OnPropertyChanged(new PropertyChangedEventArgs(nameof(intervallnr_var))); }
		}

		public override void GetBlockDetails(byte id, byte[] ba, ref int pos)
        {
			byte[] data; 
			// Must mirror InitBlockDetails byte for byte: 16 value bytes and 4 connection bytes,
			// advancing pos by 20. ba needs room for all of them from pos onward.
			data = BitConverter.GetBytes(x1_var); Buffer.BlockCopy(data, 0, ba, pos, data.Length); pos += 4;
			data = BitConverter.GetBytes(intervall_var); Buffer.BlockCopy(data, 0, ba, pos, data.Length); pos += 4;
			data = BitConverter.GetBytes(y_var); Buffer.BlockCopy(data, 0, ba, pos, data.Length); pos += 4;
			data = BitConverter.GetBytes(intervallnr_var); Buffer.BlockCopy(data, 0, ba, pos, data.Length); pos += 4;
			ba[pos]= X1_Connection.BlockId; pos++; ba[pos] = X1_Connection.ValSel; pos++;
			ba[pos]= Intervall_Connection.BlockId; pos++; ba[pos] = Intervall_Connection.ValSel; pos++;
		}
		#endregion basis functions and properties

		#region block properies >>
        public int x1_var
        {
            get { return _x1_var; }
            set
            { 
				// Each of the four setters works the same way. Assigning the current value returns
				// early, with no device write and no event. Otherwise the device write goes out
				// before the field changes, and if Device or its commands object is null, the
				// value still changes locally.
				if (_x1_var == value) return; if (Device != null && Device.commands != null) { Device.commands.umsr_BlockSetBlockConfig((uint)(Id * 200 + 68), 4, BitConverter.GetBytes(value)); } _x1_var = value; OnPropertyChanged(new PropertyChangedEventArgs(nameof(x1_var))); 
            }
        }
        public int intervall_var
        {
            get { return _intervall_var; }
            set
            { 
				if (_intervall_var == value) return; if (Device != null && Device.commands != null) { Device.commands.umsr_BlockSetBlockConfig((uint)(Id * 200 + 72), 4, BitConverter.GetBytes(value)); } _intervall_var = value; OnPropertyChanged(new PropertyChangedEventArgs(nameof(intervall_var))); 
            }
        }
        public int y_var
        {
            get { return _y_var; }
            set
            { 
				if (_y_var == value) return; if (Device != null && Device.commands != null) { Device.commands.umsr_BlockSetBlockConfig((uint)(Id * 200 + 76), 4, BitConverter.GetBytes(value)); } _y_var = value; OnPropertyChanged(new PropertyChangedEventArgs(nameof(y_var))); 
            }
        }
        public int intervallnr_var
        {
            get { return _intervallnr_var; }
            set
            { 
				if (_intervallnr_var == value) return; if (Device != null && Device.commands != null) { Device.commands.umsr_BlockSetBlockConfig((uint)(Id * 200 + 80), 4, BitConverter.GetBytes(value)); } _intervallnr_var = value; OnPropertyChanged(new PropertyChangedEventArgs(nameof(intervallnr_var))); 
            }
        }
		#endregion block properies
		#region block functions

		public void InitConnektionLists()
		{
			List<umsrBlockConnection> inConList = new List<umsrBlockConnection>();
			List<umsrBlockConnection> outConList = new List<umsrBlockConnection>();
			List<umsrInternVarDesc> internVarList = new List<umsrInternVarDesc>();

			inConList.Add(X1_Connection);
			inConList.Add(Intervall_Connection);

			outConList.Add(Intervallchange_OutConnection);
			outConList.Add(NotIntervallchange_Connection);
			outConList.Add(Y_OutConnection);
			outConList.Add(Intervallnr_OutConnection);

			// For this block the counts come to two numeric and two digital outputs, and two
			// numeric and no digital inputs.
			this.NumericOutConnectionCount = outConList.Where(b => b.DataType != BlockConnectionDataTyp.dig_type).Count();
			this.NumericInConnectionCout = inConList.Where(b => b.DataType != BlockConnectionDataTyp.dig_type).Count();

			this.DigitalOutConnectionCount = outConList.Where(b => b.DataType == BlockConnectionDataTyp.dig_type).Count();
			this.DigitalInConnectionCount = inConList.Where(b => b.DataType == BlockConnectionDataTyp.dig_type).Count();

			foreach (var cn in inConList) { cn.parentblock = this; }
			foreach (var cn in outConList) { cn.parentblock = this; }

			this.InConnectionList = inConList.ToArray();
			this.OutConnectionList = outConList.ToArray();
			this.InternVariableList = internVarList.ToArray();
		}

		public override bool GetInConValue(int valsel, ref bool val)
		{
			switch (valsel) {
				// The boolean view of an input is a nonzero test, so x1 = -4 reads as true. Any
				// other selector leaves val unchanged and returns false.
				case   0: val = x1_var != 0; return true;
				case   1: val = intervall_var != 0; return true;
			}
			return false;
		}

		public override bool GetInConValue(int valsel, ref int val)
		{
			switch (valsel) {
				case   0: val = x1_var; return true;
				case   1: val = intervall_var; return true;
			}
			return false;
		}

		public override bool GetInConValue(int valsel, ref float val)
		{
			switch (valsel) {
				case   0: val = (float)(x1_var); return true;
				case   1: val = (float)(intervall_var); return true;
			}
			return false;
		}

		public override double GetInConValue(int valsel)
		{
			switch (valsel) {
				case   0: return x1_var;
				case   1: return intervall_var;
			}
			// An unknown selector yields 0.0, the same result as a real zero input.
			return 0.0;
		}

		public override string GetOutLabel(int valsel)
		{
			switch (valsel) {
				case  0: return "intervallChange";
				case 16: return "!intervallChange";
				case 34: return "y";
				case 35: return "intervallNr";
			}
			return "";
		}

		public override string GetInLabel(int valsel)
		{
			switch (valsel) {
				case  0: return "x1";
				case  1: return "intervall";
			}
			return "";
		}

		public override void SetInConValue(int valsel, bool val)
		{
			switch (valsel) {
				// true stores 1 and false stores 0. Because the value goes through the property, a
				// change is also written to the device.
				case   0: x1_var = val ? 1 : 0; break;
				case   1: intervall_var = val ? 1 : 0; break;
			}
		}

		public override void SetInConValue(int valsel, int val)
		{
			switch (valsel) {
				case   0: x1_var = val; break;
				case   1: intervall_var = val; break;
			}
		}

		public override void SetInConValue(int valsel, float val)
		{
			switch (valsel) {
				// The cast truncates toward zero, so 2.9 becomes 2 and -2.9 becomes -2.
				case   0: x1_var = (int)val; break;
				case   1: intervall_var = (int)val; break;
			}
		}

		public override void WriteInValaue(int valsel)
		{
			// Waits up to one second for DataUpdateLock. If the lock stays held, the write is
			// skipped and the caller is not told.
			if (!System.Threading.Monitor.TryEnter(DataUpdateLock, 1000)) return;
			try {
				byte[] data = null;
				int memAdd = 0;
				switch (valsel) {
					case   0: data = BitConverter.GetBytes(x1_var); memAdd = x1_var_memaddr; break;
					case   1: data = BitConverter.GetBytes(intervall_var); memAdd = intervall_var_memaddr; break;
				}
				// An unknown selector leaves data null, so nothing is sent, and the finally block
				// still releases the lock.
				if (data != null)
				{
					// Sends the current local value even if it has not changed, unlike the
					// setters, which skip equal values.
					Device.commands.umsr_BlockSetBlockConfig((uint)(Id * 200 + memAdd), (uint)data.Length, data);
				}
			}
			finally { System.Threading.Monitor.Exit(DataUpdateLock); }
		}

		public override bool GetConValue(int valsel, ref bool val)
        {
			switch (valsel) {
				// Only bit 0 of DigiStateOut feeds the pulse outputs. Selectors 34 and 35 reduce
				// the integers to nonzero tests.
				case  0: val = (DigiStateOut & 1) != 0; return true;
				case 16: val = (DigiStateOut & 1) == 0; return true;
				case 34: val = y_var != 0; return true;
				case 35: val = intervallnr_var != 0; return true;
				default: break;
			}
			return false;
		}

		public override bool GetConValue(int valsel, ref int val)
		{
			switch (valsel) {
				case   0: val = ((DigiStateOut & 1) != 0) ? 1 : 0; return true;
				case  16: val = ((DigiStateOut & 1) == 0) ? 1 : 0; return true;
				case  34: val = y_var; return true;
				case  35: val = intervallnr_var; return true;
				default: break;
			}
			return false;
		}

		public override bool GetConValue(int valsel, ref float val)
		{
			switch (valsel) {
				case   0: val = ((DigiStateOut & 1) != 0) ? 1.0f : 0.0f; return true;
				case  16: val = ((DigiStateOut & 1) != 0) ? 0.0f : 1.0f; return true;
				// Integers above 2^24 lose precision as float; for example, 16777217 becomes
				// 16777216.
				case  34: val = (float)(y_var); return true;
				case  35: val = (float)(intervallnr_var); return true;
				default: break;
			}
			return false;
		}

		public override BlockConnectionDataTyp GetOutConnectionDataTyp(int valsel)
		{
			switch (valsel) {
				case  0: return BlockConnectionDataTyp.dig_type;
				case 16: return BlockConnectionDataTyp.dig_type;
				case 34: return BlockConnectionDataTyp.int_type;
				case 35: return BlockConnectionDataTyp.int_type;
			}
			return BlockConnectionDataTyp.No;
		}

		public override BlockConnectionDataTyp GetInConnectionDataTyp(int valsel)
		{
			switch (valsel) {
				case   0: return BlockConnectionDataTyp.int_type;
				case   1: return BlockConnectionDataTyp.int_type;
			}
			return BlockConnectionDataTyp.No;
		}

		public override string GetBlockValueText()
        {
            // The text shown for the block is y alone, without the interval number.
            return y_var.ToString();
        }

		#endregion block functions
	}
}
