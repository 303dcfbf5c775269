/*
 * Mirrors one device-side block with three float inputs (signal, a0, a1) and one float output
 * (out), and keeps the local copy and the device in step. InitBlockDetails and GetBlockDetails
 * read and write the same byte layout: four floats, then a BlockId/ValSel byte pair for each input
 * connection. BlockDataDetailsUpdate refreshes only the four floats from device data. The property
 * setters and WriteInValaue send edited inputs to the device at address Id*200 plus each value's
 * offset. Input values are selected by index 0 to 2, and the output by index 35.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using valleLia.umsrSystem;
namespace valleLia.Blocks {
	public class umsrBlock_Analogwertverarbeitung_Scale_Linear : umsrBlock {
		/// <summary>
		/// These backing fields are written directly by the byte-reading methods, so those paths
		/// never send data back to the device; the public properties do send it.
		/// </summary>
		private float _signal_var;
		private float _a0_var;
		private float _a1_var;
		private float _out_var;
		#region Connections
		/// <summary>
		/// InIndex 0, 1 and 2 are the valsel numbers that the GetInConValue, SetInConValue and
		/// WriteInValaue switches accept for these three inputs.
		/// </summary>
		public umsrBlockConnection Signal_Connection { get; set; } = new umsrBlockConnection { DataType = BlockConnectionDataTyp.float_type, DefaultValue="0", Desc="Eingangssignal", BindingVar="signal_var", BindingConnectionVar="Signal_Connection", InIndex=0, IsIn=true, Label="signal" };
		public umsrBlockConnection A0_Connection { get; set; } = new umsrBlockConnection { DataType = BlockConnectionDataTyp.float_type, DefaultValue="0", Desc="Offset", BindingVar="a0_var", BindingConnectionVar="A0_Connection", InIndex=1, IsIn=true, Label="a0" };
		public umsrBlockConnection A1_Connection { get; set; } = new umsrBlockConnection { DataType = BlockConnectionDataTyp.float_type, DefaultValue="0", Desc="Verstärkung", BindingVar="a1_var", BindingConnectionVar="A1_Connection", InIndex=2, IsIn=true, Label="a1" };
		/// <summary>
		/// Index 35 is the only valsel accepted by GetConValue, GetOutLabel and
		/// GetOutConnectionDataTyp.
		/// </summary>
		public umsrBlockConnection Out_OutConnection { get; set; } = new umsrBlockConnection { DataType = BlockConnectionDataTyp.float_type, DefaultValue="0", BindingConnectionVar="Out_OutConnection", Desc="Ausgangssignal", BindingVar="out_var", InIndex=35, IsIn=false, Label="out" };
		#endregion Connections
		#region Defaults

		#endregion Defaults

		#region Allocations
		/// <summary>
		/// Byte offsets inside the block's 200-byte address window, used by WriteInValaue; with Id
		/// 3, a0 is written at 3*200+72 = 672.
		/// </summary>
		public int signal_var_memaddr = 68;
		public int a0_var_memaddr = 72;
		public int a1_var_memaddr = 76;
		public int out_var_memaddr = 80;
		#endregion Allocations
		#region Constructors
		public umsrBlock_Analogwertverarbeitung_Scale_Linear(umsrDevice dev) : base(dev) { SetDefaults(); }

		/// <summary>
		/// SetDefaults already calls InitByExtCode once, so it runs again here after ExtCode has
		/// been stored in MetaInfo.
		/// </summary>
		public umsrBlock_Analogwertverarbeitung_Scale_Linear(umsrDevice dev, byte id, int ExtCode=0):base(dev) { Id = id; SetDefaults();
			MetaInfo.ExtCode = ExtCode; InitByExtCode(); }
		/// <summary>
		/// The raw bytes are handed to the inherited BlockInit only after SetDefaults, so the
		/// connection objects they are bound to already exist.
		/// </summary>
		public umsrBlock_Analogwertverarbeitung_Scale_Linear(umsrDevice dev, byte id, byte[] ba) : base(dev) { Id=id; SetDefaults();
			BlockInit(id, ba); InitByExtCode();
		}

		/// <summary>
		/// Sets the fixed identity and metadata, then builds the connection arrays; the
		/// constructors need this before any byte data is applied.
		/// </summary>
		public void SetDefaults()
		{
			DataLength = 24;
			BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_ANALOGWERTVERARBEITUNG;
			BlockName = "Analogwertverarbeitung";
			BlockLabel = "av";
			BlockDesc = "Funktionsgruppe zur Verarbeitung analoger Signale";
			FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ANALOGWERTVERARBEITUNG_SCALE_LINEAR;
			Name = "Scale Linear";
			Desc = "Das Eingangsignal wird mit einer Linie scaliert, d.h. es wird verstärkt und ein Offset zugegeben.";
			Label = "sl";
			SymbolFile = "block_image2/an_scalelin.png";
			ValueVataTyp = 15;
			MetaInfo.Format = 3;
			MetaInfo.Name="lin Scale";
			MetaInfo.PosX=0;
			MetaInfo.PosY=0;
			MetaInfo.ImgAlt=0;
			MetaInfo.SizeY=100;
			MetaInfo.Category = "";
			MetaInfo.Unit = "";
			MetaInfo.Setting=UInt16.MaxValue;
			Param=0;
			// Must run after the connection properties are initialised, because it copies those
			// same objects into the arrays and points each one back at this block.
			InitConnektionLists();
			InitByExtCode();
		}
		#endregion Constructors
		#region InnerCalls
		/// <summary>
		/// Consumes 22 bytes from pos: four little-endian-or-native floats (16 bytes) in the order
		/// signal, a0, a1, out, then BlockId and ValSel for signal, a0 and a1. GetBlockDetails
		/// writes this layout back, so both methods must change together.
		/// </summary>
		public override void InitBlockDetails(byte id, byte[] ba, ref int pos) {
			_signal_var = BitConverter.ToSingle(ba, pos);
			pos += 4;
			_a0_var = BitConverter.ToSingle(ba, pos);
			pos += 4;
			_a1_var = BitConverter.ToSingle(ba, pos);
			pos += 4;
			_out_var = BitConverter.ToSingle(ba, pos);
			pos += 4;
			Signal_Connection.BlockId = ba[pos]; pos++;
			Signal_Connection.ValSel = ba[pos]; pos++;
			A0_Connection.BlockId = ba[pos]; pos++;
			A0_Connection.ValSel = ba[pos]; pos++;
			A1_Connection.BlockId = ba[pos]; pos++;
			A1_Connection.ValSel = ba[pos]; pos++;
			}
		/// <summary>
		/// Reads only the four floats (16 bytes) and writes the fields directly, which avoids
		/// echoing device values back through the setters. PropertyChanged is raised for a value
		/// only when it differs from the stored one.
		/// </summary>
		public override void BlockDataDetailsUpdate(byte[] ba, ref int pos) {
			float f_oldVal = 0;
			f_oldVal = BitConverter.ToSingle(ba, pos);
			pos += 4;
			if(signal_var!=(float)f_oldVal) { _signal_var = f_oldVal; OnPropertyChanged(new PropertyChangedEventArgs("signal_var")); }
			f_oldVal = BitConverter.ToSingle(ba, pos);
			pos += 4;
			if(a0_var!=(float)f_oldVal) { _a0_var = f_oldVal; OnPropertyChanged(new PropertyChangedEventArgs("a0_var")); }
			f_oldVal = BitConverter.ToSingle(ba, pos);
			pos += 4;
			if(a1_var!=(float)f_oldVal) { _a1_var = f_oldVal; OnPropertyChanged(new PropertyChangedEventArgs("a1_var")); }
			f_oldVal = BitConverter.ToSingle(ba, pos);
			pos += 4;
			if(out_var!=(float)f_oldVal) { _out_var = f_oldVal; OnPropertyChanged(new PropertyChangedEventArgs("out_var")); }
			}

		/// <summary>
		/// Writes 22 bytes at pos; the caller must give ba enough room past pos.
		/// </summary>
		public override void GetBlockDetails(byte id, byte[] ba, ref int pos) {
			byte[] source = BitConverter.GetBytes(_signal_var);
			Buffer.BlockCopy(source, 0, ba, pos, source.Length); pos += 4;
			source = BitConverter.GetBytes(_a0_var);
			Buffer.BlockCopy(source, 0, ba, pos, source.Length); pos += 4;
			source = BitConverter.GetBytes(_a1_var);
			Buffer.BlockCopy(source, 0, ba, pos, source.Length); pos += 4;
			source = BitConverter.GetBytes(_out_var);
			Buffer.BlockCopy(source, 0, ba, pos, source.Length); pos += 4;
			ba[pos] = Signal_Connection.BlockId; pos++;
			ba[pos] = Signal_Connection.ValSel; pos++;
			ba[pos] = A0_Connection.BlockId; pos++;
			ba[pos] = A0_Connection.ValSel; pos++;
			ba[pos] = A1_Connection.BlockId; pos++;
			ba[pos] = A1_Connection.ValSel; pos++;
			}
		#endregion Inner Calls
		#region Properties
		/// <summary>
		/// Each setter returns early on an unchanged value. It sends the 4 bytes to the device when
		/// a device and its command object exist, and stores and notifies even when no device is
		/// attached.
		/// </summary>
		public float signal_var {
        get { return _signal_var; }
        set {
					if (_signal_var==value) return;
					if (this.Device != null && this.Device.commands != null)
						Device.commands.umsr_BlockSetBlockConfig((uint)(this.Id*200 + 68), 4, BitConverter.GetBytes(value));
					_signal_var = value;
					OnPropertyChanged(new PropertyChangedEventArgs("signal_var"));
				}
			}

		public float a0_var {
        get { return _a0_var; }
        set {
					if (_a0_var==value) return;
					if (this.Device != null && this.Device.commands != null)
						Device.commands.umsr_BlockSetBlockConfig((uint)(this.Id*200 + 72), 4, BitConverter.GetBytes(value));
					_a0_var = value;
					OnPropertyChanged(new PropertyChangedEventArgs("a0_var"));
				}
			}

		public float a1_var {
        get { return _a1_var; }
        set {
					if (_a1_var==value) return;
					if (this.Device != null && this.Device.commands != null)
						Device.commands.umsr_BlockSetBlockConfig((uint)(this.Id*200 + 76), 4, BitConverter.GetBytes(value));
					_a1_var = value;
					OnPropertyChanged(new PropertyChangedEventArgs("a1_var"));
				}
			}

		public float out_var {
        get { return _out_var; }
        set {
					if (_out_var==value) return;
					if (this.Device != null && this.Device.commands != null)
						Device.commands.umsr_BlockSetBlockConfig((uint)(this.Id*200 + 80), 4, BitConverter.GetBytes(value));
					_out_var = value;
					OnPropertyChanged(new PropertyChangedEventArgs("out_var"));
				}
			}
		#endregion Properties
		#region Data
		#endregion Data
		#region Internals
		/// <summary>
		/// Only the input and output connections are collected; this block has no internal
		/// variables, so InternVariableList ends up empty.
		/// </summary>
		public void InitConnektionLists()
			{
				System.Collections.Generic.List<umsrBlockConnection> inList = new System.Collections.Generic.List<umsrBlockConnection>();
				System.Collections.Generic.List<umsrBlockConnection> outList = new System.Collections.Generic.List<umsrBlockConnection>();
				System.Collections.Generic.List<umsrInternVarDesc> internList = new System.Collections.Generic.List<umsrInternVarDesc>();
			inList.Add(this.Signal_Connection);
			inList.Add(this.A0_Connection);
			inList.Add(this.A1_Connection);
			outList.Add(this.Out_OutConnection);
				// All four connections are float_type, so the counts come out as 1 numeric output,
				// 3 numeric inputs and no digital ones.
				NumericOutConnectionCount = outList.Where(b => b.DataType != BlockConnectionDataTyp.dig_type).Count();
				NumericInConnectionCout  = inList.Where(b => b.DataType != BlockConnectionDataTyp.dig_type).Count();
				DigitalOutConnectionCount  = outList.Where(b => b.DataType == BlockConnectionDataTyp.dig_type).Count();
				DigitalInConnectionCount  = inList.Where(b => b.DataType == BlockConnectionDataTyp.dig_type).Count();
			foreach (umsrBlockConnection c in inList) { c.parentblock=this; }
			foreach (umsrBlockConnection c in outList) { c.parentblock=this; }
			InConnectionList = inList.ToArray();
			OutConnectionList = outList.ToArray();
			InternVariableList = internList.ToArray();
			}


		/// <summary>
		/// A value counts as true when it is non-zero. An unknown valsel returns false and leaves
		/// val unchanged.
		/// </summary>
		public override bool GetInConValue(int valsel, ref bool val) {
			switch (valsel) {
				case 0: val = signal_var!=0; return true;
				case 1: val = a0_var!=0; return true;
				case 2: val = a1_var!=0; return true;
			}
			return false;
		}
		/// <summary>
		/// The cast truncates toward zero, so 2.7 gives 2 and -2.7 gives -2.
		/// </summary>
		public override bool GetInConValue(int valsel, ref int val) {
			switch (valsel) {
				case 0: val = (int)signal_var; return true;
				case 1: val = (int)a0_var; return true;
				case 2: val = (int)a1_var; return true;
			}
			return false;
		}
		public override bool GetInConValue(int valsel, ref float val) {
			switch (valsel) {
				case 0: val = (float)signal_var; return true;
				case 1: val = (float)a0_var; return true;
				case 2: val = (float)a1_var; return true;
			}
			return false;
		}
		/// <summary>
		/// An unknown valsel gives 0, which callers cannot tell apart from a real zero input.
		/// </summary>
		public override double GetInConValue(int valsel) {
			switch (valsel) {
				case 0: return signal_var;
				case 1: return a0_var;
				case 2: return a1_var;
			}
			return 0;
		}
		public override string GetOutLabel(int valsel) {
			if (valsel == 35) return "out";
			return "";
		}
		public override string GetInLabel(int valsel) {
			switch (valsel) {
				case 0: return "signal";
				case 1: return "a0";
				case 2: return "a1";
			}
			return "";
		}
		/// <summary>
		/// true is stored as 1.0 and false as 0.0. Each assignment goes through the property
		/// setter, so it reaches the device.
		/// </summary>
		public override void SetInConValue(int valsel, bool val) {
			switch (valsel) {
				case 0: signal_var = val ? 1: 0; break;
				case 1: a0_var = val ? 1: 0; break;
				case 2: a1_var = val ? 1: 0; break;
			}
		}
		public override void SetInConValue(int valsel, int val) {
			switch (valsel) {
				case 0: signal_var = val; break;
				case 1: a0_var = val; break;
				case 2: a1_var = val; break;
			}
		}
		public override void SetInConValue(int valsel, float val) {
			switch (valsel) {
				case 0: signal_var = (float)val; break;
				case 1: a0_var = (float)val; break;
				case 2: a1_var = (float)val; break;
			}
		}
		/// <summary>
		/// Sends the current input value to the device, using the address offsets from the
		/// Allocations fields. If DataUpdateLock cannot be taken within 1000 ms, it returns without
		/// writing.
		/// </summary>
		public override void WriteInValaue(int valsel) {
			if (!Monitor.TryEnter(DataUpdateLock, 1000)) return;
			try {
			byte[] data= null; int addr=0;
			switch (valsel) {
				case 0: { var val = signal_var;
					data = BitConverter.GetBytes(val); addr= signal_var_memaddr; }break;
				case 1: { var val = a0_var;
					data = BitConverter.GetBytes(val);  addr= a0_var_memaddr; }break;
				case 2: { var val = a1_var;
					data = BitConverter.GetBytes(val);  addr= a1_var_memaddr; }break;
			}
			// Stays null for any valsel other than 0 to 2, so unknown indexes send nothing.
			if (data!=null)
				Device.commands.umsr_BlockSetBlockConfig((uint)(this.Id*200 + addr), (uint)data.Length, data);
			} finally { Monitor.Exit(DataUpdateLock); }
		}
		/// <summary>
		/// The output is only read here and has no SetInConValue case; it is refreshed from device
		/// data through BlockDataDetailsUpdate.
		/// </summary>
		public override bool GetConValue(int valsel, ref bool val) {
			if (valsel == 35) { val = out_var != 0; return true; }
			return false;
		}
		public override bool GetConValue(int valsel, ref int val) {
			if (valsel == 35) { val = (int)out_var; return true; }
			return false;
		}
		public override bool GetConValue(int valsel, ref float val) {
			if (valsel == 35) { val = (float)out_var; return true; }
			return false;
		}

		public override BlockConnectionDataTyp GetOutConnectionDataTyp(int valsel) {
			if (valsel == 35) return BlockConnectionDataTyp.float_type;
			return BlockConnectionDataTyp.No;
		}

		/// <summary>
		/// Indexes 0 to 2 are the three float inputs; anything else reports No.
		/// </summary>
		public override BlockConnectionDataTyp GetInConnectionDataTyp(int valsel) {
			if (valsel >= 0 && valsel <= 2) return BlockConnectionDataTyp.float_type;
			return BlockConnectionDataTyp.No;
		}

		#endregion Internals
		#region HelperFunctions
		/// <summary>
		/// Rounds out to MetaInfo.Format decimal places, 3 by default, so 1.23456 becomes 1.235.
		/// ToString uses the current culture's decimal separator.
		/// </summary>
		public override string GetBlockValueText()
		{
			return Math.Round(this.out_var, this.MetaInfo.Format).ToString();
		}
		#endregion HelperFunctions
	}
}
