/*
 * Mirrors an integer subtraction block of a device. Local copies of minuend x1, subtrahend x2 and
 * difference y are parsed from a stored record by InitBlockDetails, written back in the same order
 * by GetBlockDetails and refreshed from live data by BlockDataDetailsUpdate. Setting any of the
 * three properties sends the value to the device at Id * 200 plus the field offset before the
 * local copy changes. No code here subtracts: y is only read in, from a record, live data or its
 * setter. Selectors 0 and 1 address the inputs, and 34 addresses the single output.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using valleLia.umsrSystem;
using System.ComponentModel;

namespace valleLia.Blocks
{
	public class umsrBlock_Ganzzahl_Arithmetik_Subtraktion : umsrBlock
	{
		private int _x1_var;
		private int _x2_var;
		private int _y_var;
		
		
		public umsrBlockConnection X1_Connection { get; set; } = new umsrBlockConnection()
		{
			// Eingang
			DataType = BlockConnectionDataTyp.int_type, DefaultValue = "0", Desc = "Minuend ",
			BindingVar = "x1_var", BindingConnectionVar = "X1_Connection", InIndex = 0, IsIn = true, Label = "x1"
		};

		/// <summary>
		/// Input selector 1, the value taken away from x1.
		/// </summary>
		public umsrBlockConnection X2_Connection { get; set; } = new umsrBlockConnection()
		{
			// Eingang
			DataType = BlockConnectionDataTyp.int_type, DefaultValue = "0", Desc = "Subtrahent",
			BindingVar = "x2_var", BindingConnectionVar = "X2_Connection", InIndex = 1, IsIn = true, Label = "x2"
		};

		/// <summary>
		/// The only output, at selector 34. GetConValue, GetOutLabel and GetOutConnectionDataTyp
		/// answer for no other selector.
		/// </summary>
		public umsrBlockConnection Y_OutConnection { get; set; } = new umsrBlockConnection()
		{
			// Ausgang
			DataType = BlockConnectionDataTyp.int_type, DefaultValue = "0",
			BindingConnectionVar = "Y_OutConnection", Desc = "Wert der Differenz",
			BindingVar = "y_var", InIndex = 34, IsIn = true, Label = "y"
		};

		/// <summary>
		/// Offsets of x1, x2 and y in the block's device area starting at Id * 200; for example, Id
		/// 5 puts x2 at 1000 + 72 = 1072. The setters repeat these numbers as literals, so both
		/// places must stay equal.
		/// </summary>
		public int x1_var_memaddr = 68;
        public int x2_var_memaddr = 72;
        public int y_var_memaddr = 76;

		public umsrBlock_Ganzzahl_Arithmetik_Subtraktion(umsrDevice dev) : base(dev)
        {
			SetDefaults();
		}

		/// <summary>
		/// SetDefaults already ran InitByExtCode with the default ExtCode, so it runs again after
		/// the given ExtCode is stored.
		/// </summary>
		public umsrBlock_Ganzzahl_Arithmetik_Subtraktion(umsrDevice dev, byte id, int ExtCode = 0) : base(dev)
		{
			Id = id;
			SetDefaults();
			MetaInfo.ExtCode = ExtCode;
			InitByExtCode();
		}

		/// <summary>
		/// Defaults come first, so anything BlockInit does not read from the record keeps its
		/// default value. InitByExtCode then runs again after BlockInit.
		/// </summary>
		public umsrBlock_Ganzzahl_Arithmetik_Subtraktion(umsrDevice dev, byte id, byte[] ba) : base(dev)
		{
			Id = id;
			SetDefaults();
			BlockInit(id, ba);
			InitByExtCode();
		}

		#region basis functions and properties >>

		public void SetDefaults()
		{
			// DataLength is the live data from record offset 60: 8 state bytes and the three
			// Int32 values (bytes 60..79). The connection bytes follow it.
			DataLength = 20;
			BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_GANZZAHL_ARITHMETIK;
			BlockName  = "Ganzzahl Arithmetik";
			BlockLabel =  "N";
			BlockDesc  = "Berechnungsfunktionen mit natürlichen Zahlen (int32, 32 Bit).";
			FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_GANZZAHL_ARITHMETIK_SUBTRAKTION;
			Name = "Subtraktion";
			Desc = "Subtraktion mit natürlichen Zahlen";
			Label = "-";
			SymbolFile = "block_image2/function_int_lim.png";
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
			// Record layout from pos: three Int32 values (x1, x2, y), then BlockId and ValSel
			// bytes for each input, 16 bytes in all. Fields are set directly, so nothing goes to
			// the device and no change events fire.
			_x1_var = BitConverter.ToInt32(ba, pos); pos += 4;
			_x2_var = BitConverter.ToInt32(ba, pos); pos += 4;
			_y_var = BitConverter.ToInt32(ba, pos); pos += 4;
			X1_Connection.BlockId = ba[pos]; pos ++; X1_Connection.ValSel = ba[pos];	pos ++;
			X2_Connection.BlockId = ba[pos]; pos ++; X2_Connection.ValSel = ba[pos];	pos ++;
		}

		public override void BlockDataDetailsUpdate(byte[] ba, ref int pos)
		{
			// Reads the same three values as InitBlockDetails but no connection bytes. It raises
			// PropertyChanged only for values that differ and never writes back to the device.
			int h = 0;
			h = BitConverter.ToInt32(ba, pos); pos += 4;             if (_x1_var != h) { _x1_var = h; OnPropertyChanged(new PropertyChangedEventArgs(nameof(x1_var))); }
			h = BitConverter.ToInt32(ba, pos); pos += 4;             if (_x2_var != h) { _x2_var = h; OnPropertyChanged(new PropertyChangedEventArgs(nameof(x2_var))); }
			h = BitConverter.ToInt32(ba, pos); pos += 4;             if (_y_var != h) { _y_var = h; OnPropertyChanged(new PropertyChangedEventArgs(nameof(y_var))); }
		}

		public override void GetBlockDetails(byte id, byte[] ba, ref int pos)
        {
			byte[] data; 
			// Must match InitBlockDetails in order and size: 12 value bytes plus 4 connection
			// bytes, advancing pos by 16.
			data = BitConverter.GetBytes(x1_var); Buffer.BlockCopy(data, 0, ba, pos, data.Length); pos += 4;
			data = BitConverter.GetBytes(x2_var); Buffer.BlockCopy(data, 0, ba, pos, data.Length); pos += 4;
			data = BitConverter.GetBytes(y_var); Buffer.BlockCopy(data, 0, ba, pos, data.Length); pos += 4;
			ba[pos]= X1_Connection.BlockId; pos++; ba[pos] = X1_Connection.ValSel; pos++;
			ba[pos]= X2_Connection.BlockId; pos++; ba[pos] = X2_Connection.ValSel; pos++;
		}
		#endregion basis functions and properties

		#region block properies >>
        public int x1_var
        {
            get { return _x1_var; }
            set
            { 
				// Each of the three setters works the same way. An equal value returns early, with
				// no write and no event. Otherwise the device is written first, and the local
				// field changes even when Device or its commands object is null.
				if (_x1_var == value) return; if (Device != null && Device.commands != null) { Device.commands.umsr_BlockSetBlockConfig((uint)(Id * 200 + 68), 4, BitConverter.GetBytes(value)); } _x1_var = value; OnPropertyChanged(new PropertyChangedEventArgs(nameof(x1_var))); 
            }
        }
        public int x2_var
        {
            get { return _x2_var; }
            set
            { 
				if (_x2_var == value) return; if (Device != null && Device.commands != null) { Device.commands.umsr_BlockSetBlockConfig((uint)(Id * 200 + 72), 4, BitConverter.GetBytes(value)); } _x2_var = value; OnPropertyChanged(new PropertyChangedEventArgs(nameof(x2_var))); 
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
		#endregion block properies
		#region block functions

		public void InitConnektionLists()
		{
			List<umsrBlockConnection> inConList = new List<umsrBlockConnection>();
			List<umsrBlockConnection> outConList = new List<umsrBlockConnection>();
			List<umsrInternVarDesc> internVarList = new List<umsrInternVarDesc>();

			inConList.Add(X1_Connection);
			inConList.Add(X2_Connection);

			outConList.Add(Y_OutConnection);

			// For this block the counts are one numeric output, two numeric inputs and no digital
			// connections.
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
				// Nonzero test, so x2 = -1 reads as true. An unknown selector leaves val unchanged
				// and returns false.
				case   0: val = x1_var != 0; return true;
				case   1: val = x2_var != 0; return true;
			}
			return false;
		}

		public override bool GetInConValue(int valsel, ref int val)
		{
			switch (valsel) {
				case   0: val = x1_var; return true;
				case   1: val = x2_var; return true;
			}
			return false;
		}

		public override bool GetInConValue(int valsel, ref float val)
		{
			switch (valsel) {
				case   0: val = (float)(x1_var); return true;
				case   1: val = (float)(x2_var); return true;
			}
			return false;
		}

		public override double GetInConValue(int valsel)
		{
			switch (valsel) {
				case   0: return x1_var;
				case   1: return x2_var;
			}
			// An unknown selector returns 0.0, the same result as a real zero input.
			return 0.0;
		}

		public override string GetOutLabel(int valsel)
		{
			switch (valsel) {
				case  34: return "y";
			}
			return "";
		}

		public override string GetInLabel(int valsel)
		{
			switch (valsel) {
				case  0: return "x1";
				case  1: return "x2";
			}
			return "";
		}

		public override void SetInConValue(int valsel, bool val)
		{
			switch (valsel) {
				// true stores 1 and false stores 0, and a change is written to the device through
				// the property.
				case   0: x1_var = val ? 1 : 0; break;
				case   1: x2_var = val ? 1 : 0; break;
			}
		}

		public override void SetInConValue(int valsel, int val)
		{
			switch (valsel) {
				case   0: x1_var = val; break;
				case   1: x2_var = val; break;
			}
		}

		public override void SetInConValue(int valsel, float val)
		{
			switch (valsel) {
				// Truncates toward zero: 7.8 becomes 7 and -7.8 becomes -7.
				case   0: x1_var = (int)val; break;
				case   1: x2_var = (int)val; break;
			}
		}

		public override void WriteInValaue(int valsel)
		{
			// Waits up to one second for DataUpdateLock. If the lock is still held, the write is
			// dropped without notice.
			if (!System.Threading.Monitor.TryEnter(DataUpdateLock, 1000)) return;
			try {
				byte[] data = null;
				int memAdd = 0;
				switch (valsel) {
					case   0: data = BitConverter.GetBytes(x1_var); memAdd = x1_var_memaddr; break;
					case   1: data = BitConverter.GetBytes(x2_var); memAdd = x2_var_memaddr; break;
				}
				// An unknown selector leaves data null, so nothing is sent, and the finally block
				// still releases the lock.
				if (data != null)
				{
					// Resends the current local value even when it is unchanged, unlike the
					// setters.
					Device.commands.umsr_BlockSetBlockConfig((uint)(Id * 200 + memAdd), (uint)data.Length, data);
				}
			}
			finally { System.Threading.Monitor.Exit(DataUpdateLock); }
		}

		public override bool GetConValue(int valsel, ref bool val)
        {
			switch (valsel) {
				// As a boolean, y is a nonzero test, so y = -3 reads as true.
				case  34: val = y_var != 0; return true;
				default: break;
			}
			return false;
		}

		public override bool GetConValue(int valsel, ref int val)
		{
			switch (valsel) {
				case  34: val = y_var; return true;
				default: break;
			}
			return false;
		}

		public override bool GetConValue(int valsel, ref float val)
		{
			switch (valsel) {
				// Integers above 2^24 lose precision as float; for example, 16777217 becomes
				// 16777216.
				case  34: val = (float)(y_var); return true;
				default: break;
			}
			return false;
		}

		public override BlockConnectionDataTyp GetOutConnectionDataTyp(int valsel)
		{
			switch (valsel) {
				case 34: return BlockConnectionDataTyp.int_type;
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
            // The block's display text is the difference y.
            return y_var.ToString();
        }

		#endregion block functions
	}
}
