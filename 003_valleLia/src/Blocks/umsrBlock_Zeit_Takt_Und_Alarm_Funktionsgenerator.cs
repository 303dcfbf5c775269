/*
 * Represents a function-generator block of a device-side block program. It has an enable bit,
 * three float inputs (period T, amplitude A and offset) and one float signal output. Each float is
 * kept in a field here and also in device memory, addressed as Id * 200 plus a fixed offset.
 * Property setters push changes to the device through umsr_BlockSetBlockConfig. InitBlockDetails
 * and BlockDataDetailsUpdate store values read back from the device without sending them again,
 * and GetBlockDetails writes the same 24-byte layout that InitBlockDetails reads. The companion
 * bit-field class keeps the waveform choice in the low three bits of the block's Param.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Threading;

using valleLia.Blocks;

namespace valleLia.Blocks
{
	public class umsrBlock_Zeit_Takt_Und_Alarm_Funktionsgenerator :  umsrBlock
	{
		public umsrBlockConnection Enable_Connection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = "Signalausgabe einschalten", BindingVar = "DigiStateIn_Bit0", BindingConnectionVar = "Enable_Connection", InIndex = 0, IsIn = true, Label = "enable" };
		public umsrBlockConnection T_Connection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.float_type, DefaultValue = "100", Desc = "Periodendauer in ms", BindingVar = "t_var", BindingConnectionVar = "T_Connection", InIndex = 1, IsIn = true, Label = "T" };
		public umsrBlockConnection A_Connection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.float_type, DefaultValue = "1", Desc = "Amplitude", BindingVar = "a_var", BindingConnectionVar = "A_Connection", InIndex = 2, IsIn = true, Label = "A" };
		public umsrBlockConnection Offset_Connection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.float_type, DefaultValue = "0", Desc = "Offset, Verschiebung des Signals", BindingVar = "offset_var", BindingConnectionVar = "Offset_Connection", InIndex = 3, IsIn = true, Label = "offset" };
		/// <summary>
		/// InIndex 35 is the valsel that GetConValue, GetOutLabel and GetOutConnectionDataTyp
		/// answer to for this output.
		/// </summary>
		public umsrBlockConnection Sig_OutConnection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.float_type, DefaultValue = "0", BindingConnectionVar = "Sig_OutConnection", Desc = "Signalausgang", BindingVar = "sig_var", InIndex = 35, IsIn = true, Label = "sig" };

		/// <summary>
		/// The backing fields hold the last known device values. Their defaults match the
		/// connections' DefaultValue strings: T 100 ms, A 1, offset 0.
		/// </summary>
		float _t_var = 100;
		/// <summary>
		/// These are device offsets inside the block: 68 is 60 plus the 8 state bytes, and each
		/// later float is 4 bytes on (72, 76, 80). The property setters repeat these numbers as
		/// literals, so the two places must change together.
		/// </summary>
		public int t_var_memaddr = 68;
		float _offset_var;
		float _a_var = 1;
		public int a_var_memaddr = 72;
		public int offset_var_memaddr = 76;
		public int sig_var_memaddr = 80;
		float _sig_var;

		public umsrBlock_Zeit_Takt_Und_Alarm_Funktionsgenerator(valleLia.umsrSystem.umsrDevice dev)  : base(dev)
		{
			SetDefaults();
		}

		/// <summary>
		/// InitByExtCode runs once inside SetDefaults and again here, after ExtCode has been
		/// stored.
		/// </summary>
		public umsrBlock_Zeit_Takt_Und_Alarm_Funktionsgenerator(valleLia.umsrSystem.umsrDevice dev, byte id, int ExtCode = 0)  : base(dev)
		{
			this.Id = id;
			this.SetDefaults();
			this.MetaInfo.ExtCode = ExtCode;
			this.InitByExtCode();
		}

		/// <summary>
		/// The base parses the received record after SetDefaults, so values from ba override the
		/// defaults.
		/// </summary>
		public umsrBlock_Zeit_Takt_Und_Alarm_Funktionsgenerator(valleLia.umsrSystem.umsrDevice dev, byte id, byte[] ba) : base(dev)
		{
			this.Id = id;
			this.SetDefaults();
			base.BlockInit(id, ba);
			this.InitByExtCode();
		}

		public void SetDefaults()
		{
			// DataLength is the live data from record offset 60: 8 state bytes and the four
			// floats (bytes 60..83). The connection bytes follow it.
			DataLength = 24;
			BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_ZEIT_TAKT_UND_ALARM;
			BlockName = ("Zeit-, Takt- und Alarmfunktionen");
			BlockLabel = ("t");
			BlockDesc = ("Funktionsgruppe von Zeit-, Takt- und Alarmfunktionen.");
			FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ZEIT_TAKT_UND_ALARM_FUNKTIONSGENERATOR;
			Name = ("Funktionsgenerator");
			Desc = ("Generiert unterschiedliche Signalformen. (Sinus, Rechteck, Dreieck, ...)");
			Label = ("Fg");
			SymbolFile = ("block_image2/zeit_generator.png");
			ValueVataTyp = 15;
			MetaInfo.Format = 3;
			MetaInfo.Name = ("");
			MetaInfo.PosX = 0;
			MetaInfo.PosY = 0;
			MetaInfo.ImgAlt = 0;
			MetaInfo.SizeY = 100;
			MetaInfo.Category = ("");
			MetaInfo.Unit = ("");
			MetaInfo.Setting = 0xffff;
			// The bit field reads and writes this block's Param, so Param = 0 on the next line
			// selects Funktion_Sinus.
			ParamBitField = new Param_Zeit_Takt_Und_Alarm_FunktionsgeneratorClass(this);
			Param = 0;
			DigiStateIn = 0;
			InitConnektionLists();
			InitByExtCode();
		}

		/// <summary>
		/// Reads the four floats in the order T, A, offset, sig. BitConverter uses host byte order.
		/// It then reads one BlockId/ValSel byte pair per input in the order enable, T, A, offset,
		/// leaving pos 24 bytes further on. Fields are set directly, so nothing is sent to the
		/// device and no change events fire.
		/// </summary>
		public override void InitBlockDetails(byte id, byte[] ba, ref int pos)
		{
			_t_var = BitConverter.ToSingle(ba, pos);
			pos = pos + 4;
			_a_var = BitConverter.ToSingle(ba, pos);
			pos = pos + 4;
			_offset_var = BitConverter.ToSingle(ba, pos);
			pos = pos + 4;
			_sig_var = BitConverter.ToSingle(ba, pos);
			pos = pos + 4;
			Enable_Connection.BlockId = ba[pos];
			pos++;
			Enable_Connection.ValSel = ba[pos];
			pos++;
			T_Connection.BlockId = ba[pos];
			pos++;
			T_Connection.ValSel = ba[pos];
			pos++;
			A_Connection.BlockId = ba[pos];
			pos++;
			A_Connection.ValSel = ba[pos];
			pos++;
			Offset_Connection.BlockId = ba[pos];
			pos++;
			Offset_Connection.ValSel = ba[pos];
			pos++;
		}

		/// <summary>
		/// Refreshes only the four floats, 16 bytes, in the same order as InitBlockDetails. One
		/// event fires per changed value: if only A went from 1 to 2.5, only "a_var" is raised.
		/// Writing the fields rather than the properties keeps a value just read from the device
		/// from being sent back to it.
		/// </summary>
		public override void BlockDataDetailsUpdate(byte[] ba, ref int pos)
		{
			float fval = 0;
			fval = BitConverter.ToSingle(ba, pos);
			pos = pos + 4;
			if( _t_var != fval )
			{
				_t_var = fval;
				OnPropertyChanged(new PropertyChangedEventArgs("t_var"));
			}
			fval = BitConverter.ToSingle(ba, pos);
			pos = pos + 4;
			if( _a_var != fval )
			{
				_a_var = fval;
				OnPropertyChanged(new PropertyChangedEventArgs("a_var"));
			}
			fval = BitConverter.ToSingle(ba, pos);
			pos = pos + 4;
			if( _offset_var != fval )
			{
				_offset_var = fval;
				OnPropertyChanged(new PropertyChangedEventArgs("offset_var"));
			}
			fval = BitConverter.ToSingle(ba, pos);
			pos = pos + 4;
			if( _sig_var != fval )
			{
				_sig_var = fval;
				OnPropertyChanged(new PropertyChangedEventArgs("sig_var"));
			}
		}

		/// <summary>
		/// Mirrors InitBlockDetails byte for byte, so ba needs room for pos + 24 bytes. The output
		/// connection has no BlockId/ValSel pair here either.
		/// </summary>
		public override  void GetBlockDetails(byte id, byte[] ba, ref int pos)
		{
			byte[] blockConfigBytes = BitConverter.GetBytes(t_var);

			System.Buffer.BlockCopy(blockConfigBytes, 0, ba, pos, blockConfigBytes.Length);
			pos = pos + 4;

			blockConfigBytes = BitConverter.GetBytes(a_var);
			System.Buffer.BlockCopy(blockConfigBytes, 0, ba, pos, blockConfigBytes.Length);
			pos = pos + 4;

			blockConfigBytes = BitConverter.GetBytes(offset_var);
			System.Buffer.BlockCopy(blockConfigBytes, 0, ba, pos, blockConfigBytes.Length);
			pos = pos + 4;

			blockConfigBytes = BitConverter.GetBytes(sig_var);
			System.Buffer.BlockCopy(blockConfigBytes, 0, ba, pos, blockConfigBytes.Length);
			pos = pos + 4;
			ba[pos] = Enable_Connection.BlockId;
			pos++;
			ba[pos] = Enable_Connection.ValSel;
			pos++;
			ba[pos] = T_Connection.BlockId;
			pos++;
			ba[pos] = T_Connection.ValSel;
			pos++;
			ba[pos] = A_Connection.BlockId;
			pos++;
			ba[pos] = A_Connection.ValSel;
			pos++;
			ba[pos] = Offset_Connection.BlockId;
			pos++;
			ba[pos] = Offset_Connection.ValSel;
			pos++;
		}

		/// <summary>
		/// A different value is written as 4 bytes to Id * 200 + 68 (Id 3 gives 668) when a device
		/// with commands is attached, then stored and announced. An equal value does nothing. With
		/// no device, only the local copy changes.
		/// </summary>
		public float t_var
		{
			get { return _t_var; }
			set
			{
				if( _t_var != value )
				{
					if((Device != null) && (Device.commands != null))
						Device.commands.umsr_BlockSetBlockConfig((uint)((Id * 200) + 68), 4, BitConverter.GetBytes(value));
					_t_var = value;
					OnPropertyChanged(new PropertyChangedEventArgs("t_var"));
				}
			}
		}

		/// <summary>
		/// Same pattern as t_var, at offset 72.
		/// </summary>
		public float a_var
		{
			get { return _a_var; }
			set
			{
				if( _a_var != value )
				{
					if((Device != null) && (Device.commands != null))
						Device.commands.umsr_BlockSetBlockConfig((uint)((Id * 200) + 72), 4, BitConverter.GetBytes(value));
					_a_var = value;
					OnPropertyChanged(new PropertyChangedEventArgs("a_var"));
				}
			}
		}

		/// <summary>
		/// Same pattern as t_var, at offset 76.
		/// </summary>
		public float offset_var
		{
			get { return _offset_var; }
			set
			{
				if( _offset_var != value )
				{
					if((Device != null) && (Device.commands != null))
						Device.commands.umsr_BlockSetBlockConfig((uint)((Id * 200) + 76), 4, BitConverter.GetBytes(value));
					_offset_var = value;
					OnPropertyChanged(new PropertyChangedEventArgs("offset_var"));
				}
			}
		}

		/// <summary>
		/// Same pattern as t_var, at offset 80.
		/// </summary>
		public float sig_var
		{
			get { return _sig_var; }
			set
			{
				if( _sig_var != value )
				{
					if((Device != null) && (Device.commands != null))
						Device.commands.umsr_BlockSetBlockConfig((uint)((Id * 200) + 80), 4, BitConverter.GetBytes(value));
					_sig_var = value;
					OnPropertyChanged(new PropertyChangedEventArgs("sig_var"));
				}
			}
		}

		public void InitConnektionLists()
		{
			// Init block connections

			List<umsrBlockConnection> inConections = new List<umsrBlockConnection>();
			List<umsrBlockConnection> outConections = new List<umsrBlockConnection>();

			List<umsrInternVarDesc> ivList = new List<umsrInternVarDesc>();

			inConections.Add(Enable_Connection);
			inConections.Add(T_Connection);
			inConections.Add(A_Connection);
			inConections.Add(Offset_Connection);
			outConections.Add(Sig_OutConnection);
			// With the connections above, the counts come out as 1 numeric out, 3 numeric in, 0
			// digital out and 1 digital in. Anything that is not dig_type counts as numeric.
			NumericOutConnectionCount = outConections.Where((umsrBlockConnection b) => { return (b.DataType != BlockConnectionDataTyp.dig_type); }).Count();
			NumericInConnectionCout = inConections.Where((umsrBlockConnection b) => { return (b.DataType != BlockConnectionDataTyp.dig_type); }).Count();
			DigitalOutConnectionCount = outConections.Where((umsrBlockConnection b) => { return (b.DataType == BlockConnectionDataTyp.dig_type); }).Count();
			DigitalInConnectionCount = inConections.Where((umsrBlockConnection b) => { return (b.DataType == BlockConnectionDataTyp.dig_type); }).Count();
			// Each connection gets this block as its parent before the arrays are published. No
			// internal variables are described, so InternVariableList ends up empty.
			foreach (umsrBlockConnection item in inConections)
			{
				item.parentblock = this;
			}
			foreach (umsrBlockConnection outBConnection in outConections)
			{
				outBConnection.parentblock = this;
			}

			this.InConnectionList = inConections.ToArray();
			this.OutConnectionList = outConections.ToArray();
			this.InternVariableList = ivList.ToArray();
		}

		/// <summary>
		/// Valsel 0 is bit 0 of DigiStateIn, and 1 to 3 are T, A and offset, with any nonzero float
		/// reading as true. Other valsels return false and leave val unchanged.
		/// </summary>
		public override bool GetInConValue(int valsel, ref bool val)
		{
			switch(valsel)
			{
				case 0:
					val = (DigiStateIn & (1 << 0)) != 0;
					return true;
				case 1:
					val = t_var != 0;
					return true;
				case 2:
					val = a_var != 0;
					return true;
				case 3:
					val = offset_var != 0;
					return true;
			}
			return false;
		}

		public override bool GetInConValue(int valsel, ref int val)
		{
			switch (valsel)
			{
				case 0:
					val = ((DigiStateIn & (1 << 0)) != 0) ? 1 : 0;
					return true;
				case 1:
					// The cast truncates toward zero: T 99.7 gives 99, and -0.5 gives 0.
					val = (int)t_var;
					return true;
				case 2:
					val = (int)a_var;
					return true;
				case 3:
					val = (int)offset_var;
					return true;
			}
			return false;
		}

		public override bool GetInConValue(int valsel, ref float val)
		{
			switch (valsel)
			{
				case 0:
					val = ((DigiStateIn & (1 << 0)) != 0) ? 1 : 0;
					return true;
				case 1:
					val = (float)t_var;
					return true;
				case 2:
					val = (float)a_var;
					return true;
				case 3:
					val = (float)offset_var;
					return true;
			}
			return false;
		}

		/// <summary>
		/// Unknown valsels return 0, the same as a real zero input.
		/// </summary>
		public override double GetInConValue(int valsel)
		{
			switch (valsel)
			{
				case 0:
					return ((DigiStateIn & (1 << 0)) != 0) ? 1 : 0;
				case 1:
					return (double)t_var;
				case 2:
					return (double)a_var;
				case 3:
					return (double)offset_var;
			}
			return 0;
		}

		public override string GetOutLabel(int valsel)
		{
			switch (valsel)
			{
				case 35:
					return ("sig");
			}
			return ("");
		}

		public override string GetInLabel(int valsel)
		{
			switch (valsel)
			{
				case 0:
					return ("enable");
				case 1:
					return ("T");
				case 2:
					return ("A");
				case 3:
					return ("offset");
			}
			return ("");
		}

		/// <summary>
		/// Cases 1 to 3 go through the property setters, so a change also reaches the device. true
		/// becomes 1.0 and false becomes 0.0.
		/// </summary>
		public override void SetInConValue(int valsel, bool val)
		{
			switch (valsel)
			{
				case 0:
					// Only bit 0 changes: 0x0006 with true becomes 0x0007, and 0x0007 with false
					// becomes 0x0006.
					if (val == true)
						DigiStateIn = (ushort)(DigiStateIn | (ushort)(1 << 0));
					else
						DigiStateIn = (ushort)(DigiStateIn & ~(ushort)(1 << 0));
					break;
				case 1:
					t_var = (float)(val == true ? 1 : 0);
					break;
				case 2:
					a_var = (float)(val == true ? 1 : 0);
					break;
				case 3:
					offset_var = (float)(val == true ? 1 : 0);
					break;
			}
		}

		public override void SetInConValue(int valsel, int val)
		{
			switch (valsel)
			{
				case 0:
					if (val != 0)
						DigiStateIn = (ushort)(DigiStateIn | (ushort)(1 << 0));
					else
						DigiStateIn = (ushort)(DigiStateIn & ~(ushort)(1 << 0));
					break;
				case 1:
					t_var = (float)val;
					break;
				case 2:
					a_var = (float)val;
					break;
				case 3:
					offset_var = (float)val;
					break;
			}
		}

		public override void SetInConValue(int valsel, float val)
		{
			switch (valsel)
			{
				case 0:
					if (val != 0)
						DigiStateIn = (ushort)(DigiStateIn | (ushort)(1 << 0));
					else
						DigiStateIn = (ushort)(DigiStateIn & ~(ushort)(1 << 0));
					break;
				case 1:
					t_var = (float)val;
					break;
				case 2:
					a_var = (float)val;
					break;
				case 3:
					offset_var = (float)val;
					break;
			}
		}

		/// <summary>
		/// Waits up to 1000 ms for the shared data lock. If the lock is not free by then, it
		/// returns without sending anything.
		/// </summary>
		public override void WriteInValaue(int valsel)
		{
			if (!Monitor.TryEnter(umsrBlock.DataUpdateLock, 1000))
				return;
			try
			{
				byte[] sendValue = null;
				int addrOffset = 0;

				// Unknown valsels leave sendValue null, so nothing is sent. Valsel 0 sends
				// DigiStateIn at the base's DigiStateInAddrOffset.
				switch (valsel)
				{
					case 0:
						sendValue = BitConverter.GetBytes(DigiStateIn);
						addrOffset = DigiStateInAddrOffset;
						break;
					case 1:
						sendValue = BitConverter.GetBytes(t_var);
						addrOffset = t_var_memaddr;
						break;
					case 2:
						sendValue = BitConverter.GetBytes(a_var);
						addrOffset = a_var_memaddr;
						break;
					case 3:
						sendValue = BitConverter.GetBytes(offset_var);
						addrOffset = offset_var_memaddr;
						break;
				}
				if(sendValue != null) 
					Device.commands.umsr_BlockSetBlockConfig((uint)((Id * 200) + addrOffset), (uint)sendValue.Length, sendValue);
			}
			finally
			{
				Monitor.Exit(umsrBlock.DataUpdateLock);
			}
		}

		/// <summary>
		/// Only valsel 35, the sig output, is answered. Any nonzero signal reads as true.
		/// </summary>
		public override bool GetConValue(int valsel, ref bool val)
		{
			switch(valsel)
			{
				case 35:
					val = sig_var != 0;
					return true;
			}
			return false;
		}

		public override bool GetConValue(int valsel, ref int val)
		{
			switch (valsel)
			{
				case 35:
					val = (int)sig_var;
					return true;
			}
			return false;
		}

		public override bool GetConValue(int valsel, ref float val)
		{
			switch (valsel)
			{
				case 35:
					val = (float)sig_var;
					return true;
			}
			return false;
		}

		public override BlockConnectionDataTyp GetOutConnectionDataTyp(int valsel)
		{
			switch (valsel)
			{
				case 35:
					return ( BlockConnectionDataTyp.float_type);
			}

			return BlockConnectionDataTyp.No;
		}

		/// <summary>
		/// Valsels 0 and 16 report digital, 1 to 3 report float, and all others report No.
		/// </summary>
		public override BlockConnectionDataTyp GetInConnectionDataTyp(int valsel)
		{
			switch(valsel)
			{
				case 0:
					return ( BlockConnectionDataTyp.dig_type);
				case 16:
					return ( BlockConnectionDataTyp.dig_type);
				case 1: case 2: case 3:
					return ( BlockConnectionDataTyp.float_type);
			}
			return BlockConnectionDataTyp.No;
		}
	}

	/// <summary>
	/// Exposes the block's Param as an editable property: the waveform selection sits in bits 0 to
	/// 2.
	/// </summary>
	public class Param_Zeit_Takt_Und_Alarm_FunktionsgeneratorClass : valleLia.Config.umsrBitField
	{
		public enum Funktion_value
		{
			Funktion_Sinus = 0,
			Funktion_Rechteck,
			Funktion_Dreieck,
			Funktion_Saegezahn,
			Funktion_Trapetz
		}

		umsrBlock parentblock;

		public Param_Zeit_Takt_Und_Alarm_FunktionsgeneratorClass(umsrBlock block)
		{
			parentblock = block;
		}

		[Description("Funktionsauswahl")]
		[DefaultValue(Funktion_value.Funktion_Sinus)]
		[Category("Parameter")]
		public Param_Zeit_Takt_Und_Alarm_FunktionsgeneratorClass.Funktion_value Funktion
		{
			// 0x0A & 7 gives 2, Funktion_Dreieck. Three bits can also hold 5 to 7, which have no
			// named member.
			get { return (Param_Zeit_Takt_Und_Alarm_FunktionsgeneratorClass.Funktion_value)((parentblock.Param >> 0) & 0x7); }
			set
			{
				// Masking the value to 3 bits and clearing the old ones with 0xf8 keeps bits 3 to
				// 7. For example, Param 0x0D set to Funktion_Dreieck (2) becomes 0x08 | 2 = 0x0A.
				byte val = (byte)((int)(value) & 0x7);
				parentblock.Param &= 0xf8;
				parentblock.Param |= (byte)(val);
				// There is no equality check, so every set raises the event and calls WriteParam,
				// even when the selection is unchanged.
				OnPropertyChanged("Funktion");
				parentblock.WriteParam();
			}
		}
	}
}
