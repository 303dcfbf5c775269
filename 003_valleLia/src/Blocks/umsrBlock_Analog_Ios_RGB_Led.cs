/*
 * Models an RGB LED function of the analog port block: one packed integer colour, three float
 * channel values and two digital flags (enable and use-rgb-in) kept in the low two bits of
 * DigiStateIn. Constructors run SetDefaults, which builds the connection lists; the byte-array
 * constructor then hands the stored bytes to the base BlockInit. InitBlockDetails and
 * GetBlockDetails read and write one layout: four 4-byte values, then six BlockId/ValSel byte
 * pairs. Property setters and WriteInValaue push values to the device at Id*200 plus a per-value
 * offset. The connection getters and setters map valsel 0–5 to the inputs and 35 to the single
 * output.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO.Ports;
using System.Linq;
using System.Text;
using valleLia.umsrSystem;

namespace valleLia.Blocks
{
	public class umsrBlock_Analog_Ios_RGB_Led : umsrBlock
	{
		/// <summary>
		/// Backing fields are written directly by InitBlockDetails and BlockDataDetailsUpdate, so
		/// values read from the device are not written back to it; only the public setters send
		/// writes.
		/// </summary>
		private int _rgb_var;
		private float _r_var;
		private float _g_var;
		private float _b_var;

		/// <summary>
		/// InIndex 0 matches valsel 0 in the GetInConValue/SetInConValue switches and maps to bit
		/// 0x01 of DigiStateIn.
		/// </summary>
		public umsrBlockConnection Enable_Connection { get; set; } = new umsrBlockConnection { InIndex = 0, Label = "enable", DataType = BlockConnectionDataTyp.dig_type, BindingVar = "DigiStateIn_Bit0", BindingConnectionVar = "Enable_Connection", DefaultValue = "0", Desc = "LED einschalten", IsIn = true };
		/// <summary>
		/// InIndex 1 maps to bit 0x02 of DigiStateIn.
		/// </summary>
		public umsrBlockConnection Use_Rgb_In_Connection { get; set; } = new umsrBlockConnection { InIndex = 1, Label = "use rgb in", DataType = BlockConnectionDataTyp.dig_type, BindingVar = "DigiStateIn_Bit1", BindingConnectionVar = "Use_Rgb_In_Connection", DefaultValue = "0", Desc = "verwende den RGB Eingang, sonst werden die einzelnen Farbwerte verwendet", IsIn = true };
		public umsrBlockConnection Rgb_Connection   { get; set; }   = new umsrBlockConnection { InIndex = 2, Label = "rgb" , DataType = BlockConnectionDataTyp.int_type, BindingVar = "rgb_var", BindingConnectionVar = "Rgb_Connection", DefaultValue = "0", Desc = "", IsIn = true };
		public umsrBlockConnection R_Connection   { get; set; }   = new umsrBlockConnection { InIndex = 3, Label = "r" , DataType = BlockConnectionDataTyp.float_type, BindingVar = "r_var", BindingConnectionVar = "R_Connection", DefaultValue = "0", Desc = "", IsIn = true };
		public umsrBlockConnection G_Connection   { get; set; }   = new umsrBlockConnection { InIndex = 4, Label = "g" , DataType = BlockConnectionDataTyp.float_type, BindingVar = "g_var", BindingConnectionVar = "G_Connection", DefaultValue = "0", Desc = "", IsIn = true };
		public umsrBlockConnection B_Connection   { get; set; }   = new umsrBlockConnection { InIndex = 5, Label = "b" , DataType = BlockConnectionDataTyp.float_type, BindingVar = "b_var", BindingConnectionVar = "B_Connection", DefaultValue = "0", Desc = "", IsIn = true };
		/// <summary>
		/// InIndex 35 is the valsel checked by GetConValue, GetOutLabel and
		/// GetOutConnectionDataTyp; it binds the same rgb_var as Rgb_Connection, so the output
		/// reports the stored input colour.
		/// </summary>
		public umsrBlockConnection Rgb_OutConnection { get; set; }   = new umsrBlockConnection { InIndex = 35, Label = "rgb" , DataType = BlockConnectionDataTyp.int_type, BindingVar = "rgb_var", BindingConnectionVar = "Rgb_OutConnection", DefaultValue = "0", Desc = "", IsIn = true };

		/// <summary>
		/// Byte offsets inside the block's 200-byte slot on the device, used only by WriteInValaue;
		/// the property setters use the literals 80/84/88/92, so editing these fields does not move
		/// the setter writes.
		/// </summary>
		public int rgb_var_memaddr = 80;
		public int r_var_memaddr = 84;
		public int g_var_memaddr = 88;
		public int b_var_memaddr = 92;

		public umsrBlock_Analog_Ios_RGB_Led(umsrDevice dev) : base(dev)
		{
			SetDefaults();
		}
		
		/// <summary>
		/// ExtCode is stored before the second InitByExtCode call (SetDefaults already ran one with
		/// the default), so the final initialisation sees the requested code.
		/// </summary>
		public umsrBlock_Analog_Ios_RGB_Led(umsrDevice dev, byte id, int ExtCode=0) : base(dev)
		{
			Id = id;
			SetDefaults();

			MetaInfo.ExtCode = ExtCode;
			InitByExtCode();
		}

		/// <summary>
		/// SetDefaults runs first so the base BlockInit overrides the defaults with the parsed
		/// bytes; InitByExtCode then runs on the loaded state.
		/// </summary>
		public umsrBlock_Analog_Ios_RGB_Led(umsrDevice dev, byte id, byte[] ba) : base(dev)
		{
			Id = id;
			SetDefaults();
			base.BlockInit(id, ba);
			InitByExtCode();
		}

		/// <summary>
		/// Resets all descriptive and meta fields, clears Param and both input flags, and rebuilds
		/// the connection arrays each time it is called.
		/// </summary>
		public void SetDefaults()
		{
			DataLength = 36;
			BlockCode =  UMSR_BLOCKCODE.UMSR_BLOCKCODE_ANALOG_IOS;
			BlockName = "analoge Hardwareanschlüsse";
			BlockLabel = "a";
			BlockDesc = "Funktionsgruppe der analogen Hardwareanschlüsse\nÜber die Blockfunktionen können analoge Anschlüsse (Eingänge und Ausgänge) konfiguriert werden.";
			FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ANALOG_IOS_RGB_LED;
			Name = "RGB Led";
			Desc = "RGB LED";
			Label = "rgb";
			SymbolFile = "block_image2/rgbled.png";
			ValueVataTyp = 112;
			IsRealIO = true;
			this.MetaInfo.Format = 3;
			this.MetaInfo.Name = "";
			this.MetaInfo.PosX = 0;
			this.MetaInfo.PosY = 0;
			this.MetaInfo.ImgAlt = 0;
			this.MetaInfo.SizeY = 100;
			this.MetaInfo.Category = "";
			this.MetaInfo.Unit = "";
			this.MetaInfo.Setting = 0xFFFF;
			Param = 0;
			DigiStateIn = 0;

			InitConnektionLists();
			InitByExtCode();
		}

		/// <summary>
		/// Consumes 28 bytes from pos: rgb (Int32), r, g, b (Single) in machine byte order, then a
		/// BlockId and ValSel byte for each of the six inputs in InIndex order. Fields are set
		/// directly, with no PropertyChanged and no device write. A buffer shorter than pos+28
		/// throws from BitConverter or the array indexer.
		/// </summary>
		public override void InitBlockDetails(byte id, byte[] ba, ref int pos)
		{
			_rgb_var = BitConverter.ToInt32(ba, pos);
			pos += 4;
			_r_var = BitConverter.ToSingle(ba, pos);
			pos += 4;
			_g_var = BitConverter.ToSingle(ba, pos);
			pos += 4;
			_b_var = BitConverter.ToSingle(ba, pos);
			pos += 4;
			Enable_Connection.BlockId = ba[pos];
			pos += 1;
			Enable_Connection.ValSel = ba[pos];
			pos += 1;
			Use_Rgb_In_Connection.BlockId = ba[pos];
			pos += 1;
			Use_Rgb_In_Connection.ValSel = ba[pos];
			pos += 1;
			Rgb_Connection.BlockId = ba[pos];
			pos += 1;
			Rgb_Connection.ValSel = ba[pos];
			pos += 1;
			R_Connection.BlockId = ba[pos];
			pos += 1;
			R_Connection.ValSel = ba[pos];
			pos += 1;
			G_Connection.BlockId = ba[pos];
			pos += 1;
			G_Connection.ValSel = ba[pos];
			pos += 1;
			B_Connection.BlockId = ba[pos];
			pos += 1;
			B_Connection.ValSel = ba[pos];
			pos += 1;
		}

		/// <summary>
		/// Reads only the 16 value bytes (pos advances by 16, connection bytes are not part of this
		/// update). Each value raises PropertyChanged only when it differs; a NaN float never
		/// equals itself, so it raises the event on every update.
		/// </summary>
		public override void BlockDataDetailsUpdate(byte[] ba, ref int pos)
		{
			int d = 0;
			float df = 0.0F;
			d = BitConverter.ToInt32(ba, pos);
			pos += 4;
			if (_rgb_var != d) { _rgb_var = d; OnPropertyChanged(new PropertyChangedEventArgs("rgb_var")); }
			df = BitConverter.ToSingle(ba, pos);
			pos += 4;
			if (_r_var != df) { _r_var = df; OnPropertyChanged(new PropertyChangedEventArgs("r_var")); }
			df = BitConverter.ToSingle(ba, pos);
			pos += 4;
			if (_g_var != df) { _g_var = df; OnPropertyChanged(new PropertyChangedEventArgs("g_var")); }
			df = BitConverter.ToSingle(ba, pos);
			pos += 4;
			if (_b_var != df) { _b_var = df; OnPropertyChanged(new PropertyChangedEventArgs("b_var")); }
		}		
		
		/// <summary>
		/// Mirror of InitBlockDetails: writes the same 28 bytes in the same order, so ba must have
		/// room from pos onward. Values are read through the getters, which send nothing to the
		/// device.
		/// </summary>
		public override void GetBlockDetails(byte id, byte[] ba, ref int pos)
		{
			byte[] inba = BitConverter.GetBytes(this.rgb_var);
			Buffer.BlockCopy(inba, 0, ba, pos, inba.Length);
			pos += 4;
			inba = BitConverter.GetBytes(this.r_var);
			Buffer.BlockCopy(inba, 0, ba, pos, inba.Length);
			pos += 4;
			inba = BitConverter.GetBytes(this.g_var);
			Buffer.BlockCopy(inba, 0, ba, pos, inba.Length);
			pos += 4;
			inba = BitConverter.GetBytes(this.b_var);
			Buffer.BlockCopy(inba, 0, ba, pos, inba.Length);
			pos += 4;
			ba[pos] = Enable_Connection.BlockId;
			pos += 1;
			ba[pos] = Enable_Connection.ValSel;
			pos += 1;
			ba[pos] = Use_Rgb_In_Connection.BlockId;
			pos += 1;
			ba[pos] = Use_Rgb_In_Connection.ValSel;
			pos += 1;
			ba[pos] = Rgb_Connection.BlockId;
			pos += 1;
			ba[pos] = Rgb_Connection.ValSel;
			pos += 1;
			ba[pos] = R_Connection.BlockId;
			pos += 1;
			ba[pos] = R_Connection.ValSel;
			pos += 1;
			ba[pos] = G_Connection.BlockId;
			pos += 1;
			ba[pos] = G_Connection.ValSel;
			pos += 1;
			ba[pos] = B_Connection.BlockId;
			pos += 1;
			ba[pos] = B_Connection.ValSel;
			pos += 1;
		}

//----------------------------------------------------------------------------
//--- Daten Block parameter
//---
		public int rgb_var {
			get { return _rgb_var; }
			// Equal values return early, avoiding a redundant device write and notification. The
			// device write happens before the field changes; with no Device or commands only the
			// local value and event change. Example: Id 2 writes to 2*200+80 = 480.
			set
			{
				if (_rgb_var == value) return;
				if (Device != null && Device.commands != null)
				{
					Device.commands.umsr_BlockSetBlockConfig(((uint)Id * 200) + 80, 4, BitConverter.GetBytes(value));
				}
				_rgb_var = value;
				OnPropertyChanged(new PropertyChangedEventArgs("rgb_var"));
			}
		}
		public float r_var {
			get { return _r_var; }
			// Sends the 4-byte IEEE single at offset 84; the float equality test means -0.0 and
			// 0.0 count as equal and are not re-sent.
			set
			{
				if (_r_var == value) return;
				if (Device != null && Device.commands != null)
				{
					Device.commands.umsr_BlockSetBlockConfig(((uint)Id * 200) + 84, 4, BitConverter.GetBytes(value));
				}
				_r_var = value;
				OnPropertyChanged(new PropertyChangedEventArgs("r_var"));
			}
		}
		public float g_var {
			get { return _g_var; }
			// Same pattern as r_var, offset 88.
			set
			{
				if (_g_var == value) return;
				if (Device != null && Device.commands != null)
				{
					Device.commands.umsr_BlockSetBlockConfig(((uint)Id * 200) + 88, 4, BitConverter.GetBytes(value));
				}
				_g_var = value;
				OnPropertyChanged(new PropertyChangedEventArgs("g_var"));
			}
		}
		public float b_var {
			get { return _b_var; }
			// Same pattern as r_var, offset 92.
			set
			{
				if (_b_var == value) return;
				if (Device != null && Device.commands != null)
				{
					Device.commands.umsr_BlockSetBlockConfig(((uint)Id * 200) + 92, 4, BitConverter.GetBytes(value));
				}
				_b_var = value;
				OnPropertyChanged(new PropertyChangedEventArgs("b_var"));
			}
		}


		/// <summary>
		/// Arrays are filled in InIndex order, which the BlockId/ValSel byte layout also follows.
		/// Counts here: numeric in 4 (rgb, r, g, b), digital in 2, numeric out 1, digital out 0.
		/// InternVariableList ends up as an empty array.
		/// </summary>
		public void InitConnektionLists()
		{
			List<umsrBlockConnection> inCons = new List<umsrBlockConnection>();
			List<umsrBlockConnection> outCons = new List<umsrBlockConnection>();
			List<umsrInternVarDesc> internVars = new List<umsrInternVarDesc>();

			// Inconnection  List
			inCons.Add(Enable_Connection);  // 0
			inCons.Add(Use_Rgb_In_Connection);  // 1
			inCons.Add(Rgb_Connection);  // 2
			inCons.Add(R_Connection);  // 3
			inCons.Add(G_Connection);  // 4
			inCons.Add(B_Connection);  // 5
			// OutConnection  List
			outCons.Add(Rgb_OutConnection);  // 35

			NumericOutConnectionCount = outCons.Where(b => b.DataType != BlockConnectionDataTyp.dig_type).Count();
			NumericInConnectionCout = inCons.Where(b => b.DataType != BlockConnectionDataTyp.dig_type).Count();
			DigitalOutConnectionCount = outCons.Where(b => b.DataType == BlockConnectionDataTyp.dig_type).Count();
			DigitalInConnectionCount = inCons.Where(b => b.DataType == BlockConnectionDataTyp.dig_type).Count();

			foreach (var v in inCons) { v.parentblock = this; }
			foreach (var v in outCons) { v.parentblock = this; }

			InConnectionList = inCons.ToArray();
			OutConnectionList = outCons.ToArray();
			InternVariableList = internVars.ToArray();
		}

		//---------------------------------------------------------
		// CONNECTIONS
		//---------------------------------------------------------
		public override bool GetInConValue(int valsel, ref bool val)
		{
			// Any non-zero value reads as true; for floats -0.0 compares equal to 0 and reads
			// false. An unknown valsel returns false and leaves val unchanged.
			switch (valsel)
			{
				case 0: val = (DigiStateIn & 0x01) != 0; return true;
				case 1: val = (DigiStateIn & 0x02) != 0; return true;
				case 2: val = (this.rgb_var != 0); return true;
				case 3: val = (this.r_var != 0); return true;
				case 4: val = (this.g_var != 0); return true;
				case 5: val = (this.b_var != 0); return true;
			}
			return false;
		}

		public override bool GetInConValue(int valsel, ref int val)
		{
			switch (valsel)
			{
				case 0: val = (DigiStateIn & 0x01)!= 0 ? 1 : 0; return true;
				case 1: val = (DigiStateIn & 0x02)!= 0 ? 1 : 0; return true;
				// The float-to-int casts truncate toward zero: r_var 2.7 gives 2, -2.7 gives -2.
				case 2: val = (int)this.rgb_var; return true;
				case 3: val = (int)this.r_var; return true;
				case 4: val = (int)this.g_var; return true;
				case 5: val = (int)this.b_var; return true;
			}
			return false;
		}

		public override bool GetInConValue(int valsel, ref float val)
		{
			switch (valsel)
			{
				case 0: val = (DigiStateIn & 0x01) != 0 ? 1 : 0; return true;
				case 1: val = (DigiStateIn & 0x02) != 0 ? 1 : 0; return true;
				// Converting rgb_var to float can lose precision above 2^24, e.g. 16777217 becomes
				// 16777216.
				case 2: val = (float)this.rgb_var; return true;
				case 3: val = (float)this.r_var; return true;
				case 4: val = (float)this.g_var; return true;
				case 5: val = (float)this.b_var; return true;
			}
			return false;
		}

		/// <summary>
		/// An unknown valsel returns 0, which cannot be told apart from a real zero value.
		/// </summary>
		public override double GetInConValue(int valsel)
		{
			switch (valsel)
			{
				case 0: return (DigiStateIn & 0x01) != 0 ? 1 : 0;
				case 1: return (DigiStateIn & 0x02) != 0 ? 1 : 0;
				case 2: return (double)this.rgb_var;
				case 3: return (double)this.r_var;
				case 4: return (double)this.g_var;
				case 5: return (double)this.b_var;
			}
			return 0;
		}

		public override string GetOutLabel(int valsel)
		{
			// Only valsel 35 has a label; anything else gives an empty string.
			if (valsel == 35) return "rgb";
			return "";
		}

		public override string GetInLabel(int valsel)
		{
			switch (valsel)
			{
				case 0: return "enable";
				case 1: return "use rgb in";
				case 2: return "rgb";
				case 3: return "r";
				case 4: return "g";
				case 5: return "b";
			}		
			return "";
		}
		//---------------------------------------------
		// ConSet
		//
		public override void SetInConValue(int valsel, bool val)
		{
			// Flag cases change bits without a device write; cases 2–5 go through the property
			// setters, so a changed value is sent to the device immediately.
			switch (valsel)
			{
				case 0:
					// 0xFFFE clears bit 0 and keeps bits 1–15, so clearing enable leaves
					// use-rgb-in untouched.
					if (val) DigiStateIn |= 0x01; else DigiStateIn &= 0xFFFE;
					break;
				case 1:
					if (val) DigiStateIn |= 0x02; else DigiStateIn &= 0xFFFD;
					break;
				case 2: this.rgb_var = (val) ? 1 : 0; break;
				case 3: this.r_var = (val) ? 1 : 0; break;
				case 4: this.g_var = (val) ? 1 : 0; break;
				case 5: this.b_var = ((val) ? 1 : 0); break;
			}
		}
		/// <summary>
		/// Any non-zero int sets the flag; ints assigned to r/g/b convert implicitly to float.
		/// </summary>
		public override void SetInConValue(int valsel, int val)
		{
			switch (valsel)
			{
				case 0:
					if (val != 0) DigiStateIn |= 0x01; else DigiStateIn &= 0xFFFE;
					break;
				case 1:
					if (val != 0) DigiStateIn |= 0x02; else DigiStateIn &= 0xFFFD;
					break;
				case 2: this.rgb_var = val; break;
				case 3: this.r_var = val; break;
				case 4: this.g_var = val; break;
				case 5: this.b_var = val; break;
			}
		}
		/// <summary>
		/// rgb_var takes (int)val, truncating 0.9 to 0, while the flag cases treat 0.9 as non-zero
		/// and set the bit.
		/// </summary>
		public override void SetInConValue(int valsel, float val)
		{
			switch (valsel)
			{
				case 0:
					if (val != 0) DigiStateIn |= 0x01; else DigiStateIn &= 0xFFFE;
					break;
				case 1:
					if (val != 0) DigiStateIn |= 0x02; else DigiStateIn &= 0xFFFD;
				break;
				case 2: this.rgb_var = (int)val; break;
				case 3: this.r_var = (float)val; break;
				case 4: this.g_var = (float)val; break;
				case 5: this.b_var = (float)val; break;
			}
		}

		/// <summary>
		/// Sends one input's current value to the device under the shared DataUpdateLock. Device
		/// and Device.commands must be set, since they are used without a check here.
		/// </summary>
		public override void WriteInValaue(int valsel)
		{
			// If the lock is not obtained within 1000 ms the value is silently not sent; returning
			// before try means Exit is only reached after a successful enter.
			if (!System.Threading.Monitor.TryEnter(umsrBlock.DataUpdateLock, 1000))
			{
				return;
			}
			try
			{
				byte[] ba = null;
				int memaddr = 0;

				switch (valsel)
				{
				// Both flag cases send the whole DigiStateIn to DigiStateInAddrOffset, so writing
				// either flag also rewrites the other.
				case 0: 
					ba = BitConverter.GetBytes(this.DigiStateIn);
					memaddr = DigiStateInAddrOffset;
					break;
				case 1:
					ba = BitConverter.GetBytes(this.DigiStateIn);
					memaddr = DigiStateInAddrOffset;
					break;
				case 2: 
					ba = BitConverter.GetBytes(this.rgb_var);
					memaddr = rgb_var_memaddr;
					break;
				case 3: 
					ba = BitConverter.GetBytes(this.r_var);
					memaddr = r_var_memaddr;
					break;
				case 4: 
					ba = BitConverter.GetBytes(this.g_var);
					memaddr = g_var_memaddr;
					break;
				case 5:
					ba = BitConverter.GetBytes(this.b_var);
					memaddr = b_var_memaddr;
					break;
				}
				// An unknown valsel leaves ba null and nothing is sent. Example: Id 1, valsel 3
				// writes 4 bytes at 200+84 = 284.
				if (ba != null)
				{
					Device.commands.umsr_BlockSetBlockConfig((uint)(this.Id * 200 + memaddr), (uint)ba.Length, ba);
				}
			}
			finally
			{
				System.Threading.Monitor.Exit(umsrBlock.DataUpdateLock);
			}
		}

		/// <summary>
		/// The only output is valsel 35; its bool view is true for any non-zero colour.
		/// </summary>
		public override bool GetConValue(int valsel, ref bool val)
		{
			if (valsel == 35)
			{
				val = (this.rgb_var != 0);
				return true;
			}
			return false;
		}


		public override bool GetConValue(int valsel, ref int val)
		{
			if (valsel == 35)
			{
				val = (int)this.rgb_var;
				return true;
			}
			return false;
		}


		public override bool GetConValue(int valsel, ref float val)
		{
			if (valsel == 35)
			{
				val = (float)this.rgb_var;
				return true;
			}
			return false;
		}

		/// <summary>
		/// Unknown valsel yields BlockConnectionDataTyp.No rather than an error.
		/// </summary>
		public override BlockConnectionDataTyp GetOutConnectionDataTyp(int valsel)
		{
			if (valsel == 35) return BlockConnectionDataTyp.int_type;
			return BlockConnectionDataTyp.No;
		}

		/// <summary>
		/// Besides 0 and 1, valsel 0x10 and 0x11 also report dig_type, though the value getters and
		/// setters do not handle them.
		/// </summary>
		public override BlockConnectionDataTyp GetInConnectionDataTyp(int valsel)
		{
			switch (valsel)
			{
				case 0: return BlockConnectionDataTyp.dig_type;
				case (0x10): return BlockConnectionDataTyp.dig_type;
				case 1: return BlockConnectionDataTyp.dig_type;
				case (0x11): return BlockConnectionDataTyp.dig_type;
				case 2: return BlockConnectionDataTyp.int_type;
				case 3: return BlockConnectionDataTyp.float_type;
				case 4: return BlockConnectionDataTyp.float_type;
				case 5: return BlockConnectionDataTyp.float_type;
			}
			return BlockConnectionDataTyp.No;
		}

		/// <summary>
		/// Displays the packed integer in decimal, e.g. 16711680 shows as "16711680", not as
		/// separate channels.
		/// </summary>
		public override string GetBlockValueText()
		{
			return rgb_var.ToString();
		}

	}
}
