/*
 * Mirrors one push-button function block of a connected device: a set of digital and numeric
 * inputs, a bit-packed output word, a counter and an internal off-time value, all held in memory
 * on the device. The constructors call SetDefaults, which builds the connection lists; a block
 * loaded from bytes then overwrites those defaults from the buffer. InitBlockDetails and
 * GetBlockDetails read and write the same 38-byte layout: five 4-byte values, then nine
 * id/selector byte pairs. Property setters and WriteInValaue send changed values to the device at
 * Id * 200 plus a fixed offset. BlockDataDetailsUpdate takes values from the device without
 * sending them back.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using valleLia.umsrSystem;


namespace valleLia.Blocks
{
	/// <summary>
	/// Input selectors 0–5 are bits 0–5 of DigiStateIn and 6–8 are T1, T2 and prel. Output
	/// selectors 0–4 are bits 0–4 of DigiStateOut, 16–20 are the same bits inverted, 35 is the
	/// counter and 200 is Status.
	/// </summary>
	public class umsrBlock_Digitale_Grundfunktionen_Pushbtn : umsrBlock
	{
		/// <summary>Block id of an input with no source block (255, as in the other blocks' defaults).</summary>
		private enum BlockList : byte { UMSR_BLOCKLIST__DOWN = 255 }
		/// <summary>
		/// Backing field for t1_var at device offset 68. Its start value 3000 equals the T1
		/// connection's DefaultValue, so the assignment in SetDefaults does not count as a change.
		/// </summary>
		Int32 _t1_var = 3000;
		/// <summary>
		/// The four-byte values sit at offsets 68, 72, 76, 80 and 84, one every 4 bytes.
		/// WriteInValaue reads these fields, while the property setters use the same numbers as
		/// literals, so both places must change together.
		/// </summary>
		public int t1_var_memaddr = 68;
		Int32 _t2_var = 6000;
		public int t2_var_memaddr = 72;
		Int32 _prel_var = 20;
		public int prel_var_memaddr = 76;
		int _cnt_var = 0;
		public int cnt_var_memaddr = 80;
		/// <summary>
		/// Unsigned, unlike the other four values. No input selector reaches it; it is listed only
		/// as an internal variable.
		/// </summary>
		UInt32 _offtime_var = 0;
		public int offtime_var_memaddr = 84;

		/// <summary>
		/// Status code 16 has a description specific to this block. Every other code goes to the
		/// base class.
		/// </summary>
		protected override string GetInitStatusDescription(byte code)
		{
			switch (code)
			{
				case 16: return valleLia.Resources.API_Strings.BF_digitale_grundfunktionen__PUSHBTN__Status_FUNCTION_UNAVAILABLE;
			}
			return base.GetInitStatusDescription(code);
		}

		/// <summary>
		/// Creates a default block and leaves Id at whatever value the base class gives it.
		/// </summary>
		public umsrBlock_Digitale_Grundfunktionen_Pushbtn(umsrDevice dev) : base(dev)
		{
			SetDefaults();
		}

		/// <summary>
		/// Id is assigned before SetDefaults, so the property setters called there already compute
		/// device addresses from the real id.
		/// </summary>
		public umsrBlock_Digitale_Grundfunktionen_Pushbtn(umsrDevice dev, byte id, int ExtCode = 0) : base(dev)
		{
			Id = id;
			SetDefaults();
			MetaInfo.ExtCode = ExtCode;
			// SetDefaults already ran InitByExtCode, but before ExtCode was stored. This second
			// call lets the stored code take effect.
			InitByExtCode();
		}

		/// <summary>
		/// Defaults come first and the buffer second, so the values BlockInit sets are not
		/// overwritten by SetDefaults.
		/// </summary>
		public umsrBlock_Digitale_Grundfunktionen_Pushbtn(umsrDevice dev, byte id, byte[] ba) : base(dev)
		{
			Id = id;
			SetDefaults();
			BlockInit(id, ba);
			InitByExtCode();
		}

		/// <summary>
		/// Restores every descriptive, layout and variable default and rebuilds the connection
		/// lists. Any input wiring is reset to unconnected as part of this.
		/// </summary>
		public override void SetDefaults()
		{
			DataLength = 28;
			BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_DIGITALE_GRUNDFUNKTIONEN;
			BlockName = valleLia.Resources.API_Strings.BFGroup__digitale_grundfunktionen__Name;
			BlockLabel = "d";
			BlockDesc = valleLia.Resources.API_Strings.BFGroup__digitale_grundfunktionen__Desc;
			FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_DIGITALE_GRUNDFUNKTIONEN_PUSHBTN;
			Name = valleLia.Resources.API_Strings.BF_digitale_grundfunktionen__PUSHBTN__Name;
			Desc = valleLia.Resources.API_Strings.BF_digitale_grundfunktionen__PUSHBTN__Desc;
			Label = "PB";
			SymbolFile = "block_image2/pushbtnfunc.png";
			SymbolFileOrg = "block_image2/pushbtnfunc.png";
			ValueVataTyp = 0;

			MetaInfo.Format = 3;
			MetaInfo.Name = valleLia.Resources.API_Strings.BF_digitale_grundfunktionen__PUSHBTN__DefaultName;
			MetaInfo.PosX = 0;
			MetaInfo.PosY = 0;
			MetaInfo.ImgAlt = 0;
			MetaInfo.SizeY = 100;
			MetaInfo.Unit = "";
			MetaInfo.Setting = 65535;

			// After Param is cleared, the bit-field view, if present, announces all of its
			// properties as changed so that bound views refresh.
			Param = 0;
			ParamBitField?.AllPropertychanged();

			DigiStateIn = 0;
			DigiStateIn = 0;
			// These go through the property setters. A value that differs from the current one is
			// also sent to the device when a device and its command object exist.
			t1_var = 3000;
			t2_var = 6000;
			prel_var = 20;
			cnt_var = 0;
			offtime_var = 0;

			// InitConnektionLists sets every input's BlockId to 255 and ValSel to 0, which clears
			// any earlier wiring.
			InitConnektionLists();
			InitByExtCode();
		}

		/// <summary>
		/// Reads values in the same order GetBlockDetails writes them: t1, t2, prel, cnt and
		/// offtime as 4-byte values in host byte order, then BlockId and ValSel for each of the
		/// nine inputs. That is 20 + 18 = 38 bytes in total, and pos moves past all of them. The
		/// backing fields are written directly, so nothing is sent to the device and no change
		/// events fire.
		/// </summary>
		public override void InitBlockDetails(byte id, byte[] ba, ref int pos)
		{
			_t1_var = BitConverter.ToInt32(ba, pos); pos += 4;
			_t2_var = BitConverter.ToInt32(ba, pos); pos += 4;
			_prel_var = BitConverter.ToInt32(ba, pos); pos += 4;
			_cnt_var = BitConverter.ToInt32(ba, pos); pos += 4;
			_offtime_var = BitConverter.ToUInt32(ba, pos); pos += 4;
			// Each connection takes two bytes: the source block id, then the selector on that
			// block. Their order matches the order of the inputs in InConnectionList.
			Enabel_Connection.BlockId = ba[pos]; pos += 1;
			Enabel_Connection.ValSel = ba[pos]; pos += 1;
			In_Connection.BlockId = ba[pos]; pos += 1;
			In_Connection.ValSel = ba[pos]; pos += 1;
			In2_Connection.BlockId = ba[pos]; pos += 1;
			In2_Connection.ValSel = ba[pos]; pos += 1;
			Save_Connection.BlockId = ba[pos]; pos += 1;
			Save_Connection.ValSel = ba[pos]; pos += 1;
			Reset_Connection.BlockId = ba[pos]; pos += 1;
			Reset_Connection.ValSel = ba[pos]; pos += 1;
			Reset_Cnt_Connection.BlockId = ba[pos]; pos += 1;
			Reset_Cnt_Connection.ValSel = ba[pos]; pos += 1;
			T1_Connection.BlockId = ba[pos]; pos += 1;
			T1_Connection.ValSel = ba[pos]; pos += 1;
			T2_Connection.BlockId = ba[pos]; pos += 1;
			T2_Connection.ValSel = ba[pos]; pos += 1;
			Prel_Connection.BlockId = ba[pos]; pos += 1;
			Prel_Connection.ValSel = ba[pos]; pos += 1;
		}

		//for update received data from the device
		public override void BlockDataDetailsUpdate(byte[] ba, ref int pos)
		{
			Int32 v;
			UInt32 vu;

			v = BitConverter.ToInt32(ba, pos); pos += 4;
			// Example: if the device reports t1 = 3500 while the field holds 3000, the field
			// becomes 3500 and one t1_var change event fires. If it reports 3000 again, nothing
			// happens.
			if (_t1_var != v)
			{
				_t1_var = (Int32)v;
				OnPropertyChanged(new PropertyChangedEventArgs(nameof(t1_var)));
			}
			v = BitConverter.ToInt32(ba, pos); pos += 4;
			if (_t2_var != v)
			{
				_t2_var = (Int32)v;
				OnPropertyChanged(new PropertyChangedEventArgs(nameof(t2_var)));
			}
			v = BitConverter.ToInt32(ba, pos); pos += 4;
			if (_prel_var != v)
			{
				_prel_var = (Int32)v;
				OnPropertyChanged(new PropertyChangedEventArgs(nameof(prel_var)));
			}
			v = BitConverter.ToInt32(ba, pos); pos += 4;
			if (_cnt_var != v)
			{
				_cnt_var = (int)v;
				OnPropertyChanged(new PropertyChangedEventArgs(nameof(cnt_var)));
			}
			// offtime is stored as unsigned, so it is read with ToUInt32. Reading it as Int32
			// would turn values of 2^31 and above into negative numbers.
			vu = BitConverter.ToUInt32(ba, pos); pos += 4;
			if (_offtime_var != vu)
			{
				_offtime_var = (UInt32)vu;
				OnPropertyChanged(new PropertyChangedEventArgs(nameof(offtime_var)));
			}
		}

		//for convert all data to an array for sending
		public override void GetBlockDetails(byte id, byte[] ba, ref int pos)
		{
			// BitConverter uses host byte order, and each value is exactly 4 bytes, so the fixed
			// pos += 4 matches da.Length.
			byte[] da = BitConverter.GetBytes(t1_var);
			Buffer.BlockCopy(da, 0, ba, pos, da.Length);
			pos += 4;
			da = BitConverter.GetBytes(t2_var);
			Buffer.BlockCopy(da, 0, ba, pos, da.Length);
			pos += 4;
			da = BitConverter.GetBytes(prel_var);
			Buffer.BlockCopy(da, 0, ba, pos, da.Length);
			pos += 4;
			da = BitConverter.GetBytes(cnt_var);
			Buffer.BlockCopy(da, 0, ba, pos, da.Length);
			pos += 4;
			da = BitConverter.GetBytes(offtime_var);
			Buffer.BlockCopy(da, 0, ba, pos, da.Length);
			pos += 4;
			// Writes the current wiring of the nine inputs as id/selector byte pairs. An
			// unconnected input is written as 255, 0.
			ba[pos] = Enabel_Connection.BlockId; pos += 1;
			ba[pos] = Enabel_Connection.ValSel; pos += 1;
			ba[pos] = In_Connection.BlockId; pos += 1;
			ba[pos] = In_Connection.ValSel; pos += 1;
			ba[pos] = In2_Connection.BlockId; pos += 1;
			ba[pos] = In2_Connection.ValSel; pos += 1;
			ba[pos] = Save_Connection.BlockId; pos += 1;
			ba[pos] = Save_Connection.ValSel; pos += 1;
			ba[pos] = Reset_Connection.BlockId; pos += 1;
			ba[pos] = Reset_Connection.ValSel; pos += 1;
			ba[pos] = Reset_Cnt_Connection.BlockId; pos += 1;
			ba[pos] = Reset_Cnt_Connection.ValSel; pos += 1;
			ba[pos] = T1_Connection.BlockId; pos += 1;
			ba[pos] = T1_Connection.ValSel; pos += 1;
			ba[pos] = T2_Connection.BlockId; pos += 1;
			ba[pos] = T2_Connection.ValSel; pos += 1;
			ba[pos] = Prel_Connection.BlockId; pos += 1;
			ba[pos] = Prel_Connection.ValSel; pos += 1;
		}

		#region DigiStateIn
		/// <summary>
		/// Exposes bit 0 of DigiStateIn as a bool. The setter changes only that bit and raises a
		/// change event only when the bit actually flips. It does not write to the device;
		/// WriteInValaue does that.
		/// </summary>
		public bool digin_Enabel
		{
			get
			{
				return ((DigiStateIn & (1 << 0)) != 0);
			}
			set
			{
				bool val = ((DigiStateIn & (1 << 0)) != 0);
				if (value != val)
				{
					if (value)
						DigiStateIn |= (1 << 0);
					else
						DigiStateIn &= unchecked((ushort)~(1 << 0));
					OnPropertyChanged(nameof(digin_Enabel));
				}
			}
		}
		/// <summary>
		/// Same pattern as digin_Enabel, for bit 1. The remaining inputs use bits 2 through 5 in
		/// the order In2, Save, Reset, Reset_Cnt.
		/// </summary>
		public bool digin_In
		{
			get
			{
				return ((DigiStateIn & (1 << 1)) != 0);
			}
			set
			{
				bool val = ((DigiStateIn & (1 << 1)) != 0);
				if (value != val)
				{
					if (value)
						DigiStateIn |= (1 << 1);
					else
						DigiStateIn &= unchecked((ushort)~(1 << 1));
					OnPropertyChanged(nameof(digin_In));
				}
			}
		}
		public bool digin_In2
		{
			get
			{
				return ((DigiStateIn & (1 << 2)) != 0);
			}
			set
			{
				bool val = ((DigiStateIn & (1 << 2)) != 0);
				if (value != val)
				{
					if (value)
						DigiStateIn |= (1 << 2);
					else
						DigiStateIn &= unchecked((ushort)~(1 << 2));
					OnPropertyChanged(nameof(digin_In2));
				}
			}
		}
		public bool digin_Save
		{
			get
			{
				return ((DigiStateIn & (1 << 3)) != 0);
			}
			set
			{
				bool val = ((DigiStateIn & (1 << 3)) != 0);
				if (value != val)
				{
					if (value)
						DigiStateIn |= (1 << 3);
					else
						DigiStateIn &= unchecked((ushort)~(1 << 3));
					OnPropertyChanged(nameof(digin_Save));
				}
			}
		}
		public bool digin_Reset
		{
			get
			{
				return ((DigiStateIn & (1 << 4)) != 0);
			}
			set
			{
				bool val = ((DigiStateIn & (1 << 4)) != 0);
				if (value != val)
				{
					if (value)
						DigiStateIn |= (1 << 4);
					else
						DigiStateIn &= unchecked((ushort)~(1 << 4));
					OnPropertyChanged(nameof(digin_Reset));
				}
			}
		}
		public bool digin_Reset_Cnt
		{
			get
			{
				return ((DigiStateIn & (1 << 5)) != 0);
			}
			set
			{
				bool val = ((DigiStateIn & (1 << 5)) != 0);
				if (value != val)
				{
					if (value)
						DigiStateIn |= (1 << 5);
					else
						DigiStateIn &= unchecked((ushort)~(1 << 5));
					OnPropertyChanged(nameof(digin_Reset_Cnt));
				}
			}
		}
		#endregion DigiStateIn
		#region DigiStateOut
		/// <summary>
		/// The output bits are read-only here. DigiStateOut is set outside this class, and these
		/// getters only test bits 0–4.
		/// </summary>
		public bool digout_Out
		{
			get
			{
				return ((DigiStateOut & (1 << 0)) != 0);
			}
		}
		public bool digout_Out2
		{
			get
			{
				return ((DigiStateOut & (1 << 1)) != 0);
			}
		}
		public bool digout_Outt1
		{
			get
			{
				return ((DigiStateOut & (1 << 2)) != 0);
			}
		}
		public bool digout_Outt2
		{
			get
			{
				return ((DigiStateOut & (1 << 3)) != 0);
			}
		}
		public bool digout_DC
		{
			get
			{
				return ((DigiStateOut & (1 << 4)) != 0);
			}
		}
		#endregion DigiStateOut

		#region Var

		/// <summary>
		/// A changed value is sent first to the device at Id * 200 + 68, then stored locally, then
		/// announced. Example: with Id 3 the write goes to 668. Assigning the current value does
		/// nothing at all.
		/// </summary>
		public int t1_var
		{
			get
			{
				return _t1_var;
			}
			set
			{
				if (_t1_var != value)
				{
					// With no device or no command object, the value changes only locally.
					if ((Device != null) && (Device.commands != null))
						Device.commands.umsr_BlockSetBlockConfig(((UInt32)Id * 200) + 68, 4, BitConverter.GetBytes(value));
					_t1_var = value;
					OnPropertyChanged(new PropertyChangedEventArgs(nameof(t1_var)));
				}
			}
		}

		public int t2_var
		{
			get
			{
				return _t2_var;
			}
			set
			{
				if (_t2_var != value)
				{
					if ((Device != null) && (Device.commands != null))
						Device.commands.umsr_BlockSetBlockConfig(((UInt32)Id * 200) + 72, 4, BitConverter.GetBytes(value));
					_t2_var = value;
					OnPropertyChanged(new PropertyChangedEventArgs(nameof(t2_var)));
				}
			}
		}

		public int prel_var
		{
			get
			{
				return _prel_var;
			}
			set
			{
				if (_prel_var != value)
				{
					if ((Device != null) && (Device.commands != null))
						Device.commands.umsr_BlockSetBlockConfig(((UInt32)Id * 200) + 76, 4, BitConverter.GetBytes(value));
					_prel_var = value;
					OnPropertyChanged(new PropertyChangedEventArgs(nameof(prel_var)));
				}
			}
		}

		public int cnt_var
		{
			get
			{
				return _cnt_var;
			}
			set
			{
				if (_cnt_var != value)
				{
					if ((Device != null) && (Device.commands != null))
						Device.commands.umsr_BlockSetBlockConfig(((UInt32)Id * 200) + 80, 4, BitConverter.GetBytes(value));
					_cnt_var = value;
					OnPropertyChanged(new PropertyChangedEventArgs(nameof(cnt_var)));
				}
			}
		}

		/// <summary>
		/// Offset 84 is the last value slot. The 4 bytes it sends come from the unsigned value.
		/// </summary>
		public UInt32 offtime_var
		{
			get
			{
				return _offtime_var;
			}
			set
			{
				if (_offtime_var != value)
				{
					if ((Device != null) && (Device.commands != null))
						Device.commands.umsr_BlockSetBlockConfig(((UInt32)Id * 200) + 84, 4, BitConverter.GetBytes(value));
					_offtime_var = value;
					OnPropertyChanged(new PropertyChangedEventArgs(nameof(offtime_var)));
				}
			}
		}

		#endregion Var
		#region Connections

		/// <summary>
		/// Input bit 0. Every digital input points var_mem_offset_addr at 60, the shared input
		/// word, and its own two-byte wiring slot starts at 88 and moves up by 2 per input.
		/// </summary>
		public umsrBlockConnection Enabel_Connection { get; set; } = new umsrBlockConnection
		{
			DataType = BlockConnectionDataTyp.dig_type,
			DefaultValue = "0",
			Desc = valleLia.Resources.API_Strings.BF_digitale_grundfunktionen__PUSHBTN__din__ENABEL_Desc,
			BindingVar = "DigiStateIn_Bit0",
			BindingConnectionVar = nameof(Enabel_Connection),
			InIndex = 0,
			IsIn = true,
			Label = "enabel",
			conection_mem_offset_addr = 88,
			var_mem_offset_addr = 60,
			ConID = 0
		};
		public umsrBlockConnection In_Connection { get; set; } = new umsrBlockConnection
		{
			DataType = BlockConnectionDataTyp.dig_type,
			DefaultValue = "0",
			Desc = valleLia.Resources.API_Strings.BF_digitale_grundfunktionen__PUSHBTN__din__IN_Desc,
			BindingVar = "DigiStateIn_Bit1",
			BindingConnectionVar = nameof(In_Connection),
			InIndex = 1,
			IsIn = true,
			Label = "in",
			conection_mem_offset_addr = 90,
			var_mem_offset_addr = 60,
			ConID = 1
		};
		public umsrBlockConnection In2_Connection { get; set; } = new umsrBlockConnection
		{
			DataType = BlockConnectionDataTyp.dig_type,
			DefaultValue = "0",
			Desc = valleLia.Resources.API_Strings.BF_digitale_grundfunktionen__PUSHBTN__din__IN2_Desc,
			BindingVar = "DigiStateIn_Bit2",
			BindingConnectionVar = nameof(In2_Connection),
			InIndex = 2,
			IsIn = true,
			Label = "in2",
			conection_mem_offset_addr = 92,
			var_mem_offset_addr = 60,
			ConID = 2
		};
		public umsrBlockConnection Save_Connection { get; set; } = new umsrBlockConnection
		{
			DataType = BlockConnectionDataTyp.dig_type,
			DefaultValue = "0",
			Desc = valleLia.Resources.API_Strings.BF_digitale_grundfunktionen__PUSHBTN__din__SAVE_Desc,
			ShowDiagramLine = false,
			BindingVar = "DigiStateIn_Bit3",
			BindingConnectionVar = nameof(Save_Connection),
			InIndex = 3,
			IsIn = true,
			Label = "save",
			conection_mem_offset_addr = 94,
			var_mem_offset_addr = 60,
			ConID = 3
		};
		/// <summary>
		/// Reset and Reset_Cnt are flagged RisingEdgeIn, unlike the other inputs.
		/// </summary>
		public umsrBlockConnection Reset_Connection { get; set; } = new umsrBlockConnection
		{
			DataType = BlockConnectionDataTyp.dig_type,
			DefaultValue = "0",
			Desc = valleLia.Resources.API_Strings.BF_digitale_grundfunktionen__PUSHBTN__din__RESET_Desc,
			ShowDiagramLine = false,
			RisingEdgeIn = true,
			BindingVar = "DigiStateIn_Bit4",
			BindingConnectionVar = nameof(Reset_Connection),
			InIndex = 4,
			IsIn = true,
			Label = "reset",
			conection_mem_offset_addr = 96,
			var_mem_offset_addr = 60,
			ConID = 4
		};
		public umsrBlockConnection Reset_Cnt_Connection { get; set; } = new umsrBlockConnection
		{
			DataType = BlockConnectionDataTyp.dig_type,
			DefaultValue = "0",
			Desc = valleLia.Resources.API_Strings.BF_digitale_grundfunktionen__PUSHBTN__din__RESET_CNT_Desc,
			ShowDiagramLine = false,
			RisingEdgeIn = true,
			BindingVar = "DigiStateIn_Bit5",
			BindingConnectionVar = nameof(Reset_Cnt_Connection),
			InIndex = 5,
			IsIn = true,
			Label = "reset_cnt",
			conection_mem_offset_addr = 98,
			var_mem_offset_addr = 60,
			ConID = 5
		};
		/// <summary>
		/// For the numeric inputs, ConID (32–34) differs from InIndex (6–8). The selectors in
		/// GetInConValue and SetInConValue follow InIndex. var_mem_offset_addr points at the
		/// value's own slot, 68 here.
		/// </summary>
		public umsrBlockConnection T1_Connection { get; set; } = new umsrBlockConnection
		{
			DataType = BlockConnectionDataTyp.int_type,
			DefaultValue = "3000",
			ShowDiagramLine = false,
			Desc = valleLia.Resources.API_Strings.BF_digitale_grundfunktionen__PUSHBTN__nin__T1__Desc,
			BindingVar = nameof(t1_var),
			BindingConnectionVar = nameof(T1_Connection),
			InIndex = 6,
			IsIn = true,
			Label = "T1",
			conection_mem_offset_addr = 100,
			var_mem_offset_addr = 68,
			ConID = 32
		};
		public umsrBlockConnection T2_Connection { get; set; } = new umsrBlockConnection
		{
			DataType = BlockConnectionDataTyp.int_type,
			DefaultValue = "6000",
			ShowDiagramLine = false,
			Desc = valleLia.Resources.API_Strings.BF_digitale_grundfunktionen__PUSHBTN__nin__T2__Desc,
			BindingVar = nameof(t2_var),
			BindingConnectionVar = nameof(T2_Connection),
			InIndex = 7,
			IsIn = true,
			Label = "T2",
			conection_mem_offset_addr = 102,
			var_mem_offset_addr = 72,
			ConID = 33
		};
		public umsrBlockConnection Prel_Connection { get; set; } = new umsrBlockConnection
		{
			DataType = BlockConnectionDataTyp.int_type,
			DefaultValue = "20",
			ShowDiagramLine = false,
			Desc = valleLia.Resources.API_Strings.BF_digitale_grundfunktionen__PUSHBTN__nin__PREL__Desc,
			BindingVar = nameof(prel_var),
			BindingConnectionVar = nameof(Prel_Connection),
			InIndex = 8,
			IsIn = true,
			Label = "prel",
			conection_mem_offset_addr = 104,
			var_mem_offset_addr = 76,
			ConID = 34
		};
		/// <summary>
		/// Output bit 0. Its ConID matches selector 0 in GetConValue.
		/// </summary>
		public umsrBlockConnection Out_OutConnection { get; set; } = new umsrBlockConnection
		{
			DataType = BlockConnectionDataTyp.dig_type,
			DefaultValue = "0",
			Desc = valleLia.Resources.API_Strings.BF_digitale_grundfunktionen__PUSHBTN__dout__OUT_Desc,
			BindingVar = "DigiStateOut_Bit0",
			BindingConnectionVar = nameof(Out_OutConnection),
			InIndex = 0,
			IsIn = false,
			Label = "out",
			var_mem_offset_addr = 60,
			ConID = 0
		};
		/// <summary>
		/// Inverted view of output bit 0. ConID 16 is bit number + 16, and GetConValue answers it
		/// by testing the same bit 0 for zero.
		/// </summary>
		public umsrBlockConnection NotOut_Connection { get; set; } = new umsrBlockConnection
		{
			DataType = BlockConnectionDataTyp.dig_type,
			DefaultValue = "0",
			Desc = "Inverted: " + valleLia.Resources.API_Strings.BF_digitale_grundfunktionen__PUSHBTN__dout__OUT_Desc,
			ShowDiagramLine = false,
			IsNot = true,
			BindingVar = "DigiStateOut_Bit16",
			BindingConnectionVar = "NotOut_OutConnection",
			CanInSet = true,
			InIndex = 16,
			IsIn = false,
			Label = "",
			var_mem_offset_addr = 60,
			ConID = 16
		};
		public umsrBlockConnection Out2_OutConnection { get; set; } = new umsrBlockConnection
		{
			DataType = BlockConnectionDataTyp.dig_type,
			DefaultValue = "0",
			Desc = valleLia.Resources.API_Strings.BF_digitale_grundfunktionen__PUSHBTN__dout__OUT2_Desc,
			ShowDiagramLine = false,
			BindingVar = "DigiStateOut_Bit1",
			BindingConnectionVar = nameof(Out2_OutConnection),
			InIndex = 1,
			IsIn = false,
			Label = "out2",
			var_mem_offset_addr = 60,
			ConID = 1
		};
		public umsrBlockConnection NotOut2_Connection { get; set; } = new umsrBlockConnection
		{
			DataType = BlockConnectionDataTyp.dig_type,
			DefaultValue = "0",
			Desc = "Inverted: " + valleLia.Resources.API_Strings.BF_digitale_grundfunktionen__PUSHBTN__dout__OUT2_Desc,
			ShowDiagramLine = false,
			IsNot = true,
			BindingVar = "DigiStateOut_Bit17",
			BindingConnectionVar = "NotOut2_OutConnection",
			CanInSet = true,
			InIndex = 17,
			IsIn = false,
			Label = "",
			var_mem_offset_addr = 60,
			ConID = 17
		};
		public umsrBlockConnection Outt1_OutConnection { get; set; } = new umsrBlockConnection
		{
			DataType = BlockConnectionDataTyp.dig_type,
			DefaultValue = "0",
			Desc = valleLia.Resources.API_Strings.BF_digitale_grundfunktionen__PUSHBTN__dout__OUTT1_Desc,
			ShowDiagramLine = false,
			BindingVar = "DigiStateOut_Bit2",
			BindingConnectionVar = nameof(Outt1_OutConnection),
			InIndex = 2,
			IsIn = false,
			Label = "OutT1",
			var_mem_offset_addr = 60,
			ConID = 2
		};
		public umsrBlockConnection NotOutt1_Connection { get; set; } = new umsrBlockConnection
		{
			DataType = BlockConnectionDataTyp.dig_type,
			DefaultValue = "0",
			Desc = "Inverted: " + valleLia.Resources.API_Strings.BF_digitale_grundfunktionen__PUSHBTN__dout__OUTT1_Desc,
			ShowDiagramLine = false,
			IsNot = true,
			BindingVar = "DigiStateOut_Bit18",
			BindingConnectionVar = "NotOutt1_OutConnection",
			CanInSet = true,
			InIndex = 18,
			IsIn = false,
			Label = "",
			var_mem_offset_addr = 60,
			ConID = 18
		};
		public umsrBlockConnection Outt2_OutConnection { get; set; } = new umsrBlockConnection
		{
			DataType = BlockConnectionDataTyp.dig_type,
			DefaultValue = "0",
			Desc = valleLia.Resources.API_Strings.BF_digitale_grundfunktionen__PUSHBTN__dout__OUTT2_Desc,
			ShowDiagramLine = false,
			BindingVar = "DigiStateOut_Bit3",
			BindingConnectionVar = nameof(Outt2_OutConnection),
			InIndex = 3,
			IsIn = false,
			Label = "OutT2",
			var_mem_offset_addr = 60,
			ConID = 3
		};
		public umsrBlockConnection NotOutt2_Connection { get; set; } = new umsrBlockConnection
		{
			DataType = BlockConnectionDataTyp.dig_type,
			DefaultValue = "0",
			Desc = "Inverted: " + valleLia.Resources.API_Strings.BF_digitale_grundfunktionen__PUSHBTN__dout__OUTT2_Desc,
			ShowDiagramLine = false,
			IsNot = true,
			BindingVar = "DigiStateOut_Bit19",
			BindingConnectionVar = "NotOutt2_OutConnection",
			CanInSet = true,
			InIndex = 19,
			IsIn = false,
			Label = "",
			var_mem_offset_addr = 60,
			ConID = 19
		};
		public umsrBlockConnection DC_OutConnection { get; set; } = new umsrBlockConnection
		{
			DataType = BlockConnectionDataTyp.dig_type,
			DefaultValue = "0",
			Desc = valleLia.Resources.API_Strings.BF_digitale_grundfunktionen__PUSHBTN__dout__DC_Desc,
			ShowDiagramLine = false,
			BindingVar = "DigiStateOut_Bit4",
			BindingConnectionVar = nameof(DC_OutConnection),
			InIndex = 4,
			IsIn = false,
			Label = "DC",
			var_mem_offset_addr = 60,
			ConID = 4
		};
		public umsrBlockConnection NotDC_Connection { get; set; } = new umsrBlockConnection
		{
			DataType = BlockConnectionDataTyp.dig_type,
			DefaultValue = "0",
			Desc = "Inverted: " + valleLia.Resources.API_Strings.BF_digitale_grundfunktionen__PUSHBTN__dout__DC_Desc,
			ShowDiagramLine = false,
			IsNot = true,
			BindingVar = "DigiStateOut_Bit20",
			BindingConnectionVar = "NotDC_OutConnection",
			CanInSet = true,
			InIndex = 20,
			IsIn = false,
			Label = "",
			var_mem_offset_addr = 60,
			ConID = 20
		};
		/// <summary>
		/// The counter output. ConID 35 is the selector GetConValue answers with cnt_var, and its
		/// memory offset 80 is the cnt slot.
		/// </summary>
		public umsrBlockConnection Cnt_OutConnection { get; set; } = new umsrBlockConnection
		{
			DataType = BlockConnectionDataTyp.int_type,
			DefaultValue = "0",
			BindingConnectionVar = nameof(Cnt_OutConnection),
			Desc = valleLia.Resources.API_Strings.BF_digitale_grundfunktionen__PUSHBTN__nout__CNT__Desc,
			BindingVar = nameof(cnt_var),
			InIndex = 35,
			IsIn = true,
			Label = "cnt",
			var_mem_offset_addr = 80,
			ConID = 35
		};
		/// <summary>
		/// Describes offtime for display only. CanEdit is false, and no selector in the Get/Set
		/// methods reaches it.
		/// </summary>
		public umsrInternVarDesc Offtime_InternVarDesc { get; set; } = new umsrInternVarDesc
		{
			DataType = BlockConnectionDataTyp.uint32_type,
			DefaultValue = "0",
			BindingConnectionVar = nameof(Offtime_InternVarDesc),
			Desc = "",
			BindingVar = nameof(offtime_var),
			CanEdit = false,
			Label = "offtime"
		};
		#endregion Connections

		/// <summary>
		/// Rebuilds the input, output and internal-variable arrays from the connection properties.
		/// Inputs are listed in InIndex order 0–8, and each output is followed by its inverted
		/// form. The same connection objects are reused, so any wiring they held is reset here.
		/// </summary>
		public void InitConnektionLists()
		{
			var InTmpList = new List<umsrBlockConnection>();
			var OutTmpList = new List<umsrBlockConnection>();
			var VarTmpList = new List<umsrInternVarDesc>();
			#region InList & Virtual In-Connections

			// Block id 255 marks an input with no source block, and ValSel 0 clears its selector.
			Enabel_Connection.BlockId = (byte)BlockList.UMSR_BLOCKLIST__DOWN;
			Enabel_Connection.ValSel = (byte)0;
			InTmpList.Add(Enabel_Connection);
			In_Connection.BlockId = (byte)BlockList.UMSR_BLOCKLIST__DOWN;
			In_Connection.ValSel = (byte)0;
			InTmpList.Add(In_Connection);
			In2_Connection.BlockId = (byte)BlockList.UMSR_BLOCKLIST__DOWN;
			In2_Connection.ValSel = (byte)0;
			InTmpList.Add(In2_Connection);
			Save_Connection.BlockId = (byte)BlockList.UMSR_BLOCKLIST__DOWN;
			Save_Connection.ValSel = (byte)0;
			InTmpList.Add(Save_Connection);
			Reset_Connection.BlockId = (byte)BlockList.UMSR_BLOCKLIST__DOWN;
			Reset_Connection.ValSel = (byte)0;
			InTmpList.Add(Reset_Connection);
			Reset_Cnt_Connection.BlockId = (byte)BlockList.UMSR_BLOCKLIST__DOWN;
			Reset_Cnt_Connection.ValSel = (byte)0;
			InTmpList.Add(Reset_Cnt_Connection);
			T1_Connection.BlockId = (byte)BlockList.UMSR_BLOCKLIST__DOWN;
			T1_Connection.ValSel = (byte)0;
			InTmpList.Add(T1_Connection);
			T2_Connection.BlockId = (byte)BlockList.UMSR_BLOCKLIST__DOWN;
			T2_Connection.ValSel = (byte)0;
			InTmpList.Add(T2_Connection);
			Prel_Connection.BlockId = (byte)BlockList.UMSR_BLOCKLIST__DOWN;
			Prel_Connection.ValSel = (byte)0;
			InTmpList.Add(Prel_Connection);
			#endregion InList & Virtual In-Connections
			#region OutList & Virtual Out-Connections
			OutTmpList.Add(Out_OutConnection);
			OutTmpList.Add(NotOut_Connection);
			OutTmpList.Add(Out2_OutConnection);
			OutTmpList.Add(NotOut2_Connection);
			OutTmpList.Add(Outt1_OutConnection);
			OutTmpList.Add(NotOutt1_Connection);
			OutTmpList.Add(Outt2_OutConnection);
			OutTmpList.Add(NotOutt2_Connection);
			OutTmpList.Add(DC_OutConnection);
			OutTmpList.Add(NotDC_Connection);
			OutTmpList.Add(Cnt_OutConnection);
			#endregion OutList & Virtual Out-Connections
			#region InternVar
			VarTmpList.Add(Offtime_InternVarDesc);
			#endregion InternVar
			// Traced counts: 11 outputs of which only Cnt is numeric, giving 1 numeric and 10
			// digital. 9 inputs of which T1, T2 and prel are numeric, giving 3 numeric and 6
			// digital.
			NumericOutConnectionCount = OutTmpList.Where(b => b.DataType != BlockConnectionDataTyp.dig_type).Count();
			NumericInConnectionCout = InTmpList.Where(b => b.DataType != BlockConnectionDataTyp.dig_type).Count();
			DigitalOutConnectionCount = OutTmpList.Where(b => b.DataType == BlockConnectionDataTyp.dig_type).Count();
			DigitalInConnectionCount = InTmpList.Where(b => b.DataType == BlockConnectionDataTyp.dig_type).Count();
			// Only input and output connections get their parent block set. The internal variable
			// list is left out.
			foreach (var e in InTmpList)
				e.parentblock = this;
			foreach (var e in OutTmpList)
				e.parentblock = this;
			InConnectionList = InTmpList.ToArray();
			OutConnectionList = OutTmpList.ToArray();
			InternVariableList = VarTmpList.ToArray();
			return;
		}

		/// <summary>
		/// Reads an input by selector: 0–5 test bits of DigiStateIn, and 6–8 are true when the
		/// numeric value is non-zero. Returns false, leaving val unchanged, for any other selector.
		/// </summary>
		public override bool GetInConValue(int valsel, ref bool val)
		{
			switch (valsel)
			{
				case 0: val = ((DigiStateIn & (1 << 0)) != 0); return true;
				case 1: val = ((DigiStateIn & (1 << 1)) != 0); return true;
				case 2: val = ((DigiStateIn & (1 << 2)) != 0); return true;
				case 3: val = ((DigiStateIn & (1 << 3)) != 0); return true;
				case 4: val = ((DigiStateIn & (1 << 4)) != 0); return true;
				case 5: val = ((DigiStateIn & (1 << 5)) != 0); return true;
				// Example: with t1 = 3000 this gives true, and with t1 = 0 it gives false.
				case 6: val = t1_var != 0; return true;
				case 7: val = t2_var != 0; return true;
				case 8: val = prel_var != 0; return true;
			}
			return false;
		}

		/// <summary>
		/// Digital inputs give 1 or 0, numeric inputs give their value. Example: with DigiStateIn =
		/// 0b100010, selector 1 gives 1, selector 0 gives 0 and selector 5 gives 1.
		/// </summary>
		public override bool GetInConValue(int valsel, ref int val)
		{
			switch (valsel)
			{
				case 0: val = (((DigiStateIn & (1 << 0)) != 0) ? 1 : 0); return true;
				case 1: val = (((DigiStateIn & (1 << 1)) != 0) ? 1 : 0); return true;
				case 2: val = (((DigiStateIn & (1 << 2)) != 0) ? 1 : 0); return true;
				case 3: val = (((DigiStateIn & (1 << 3)) != 0) ? 1 : 0); return true;
				case 4: val = (((DigiStateIn & (1 << 4)) != 0) ? 1 : 0); return true;
				case 5: val = (((DigiStateIn & (1 << 5)) != 0) ? 1 : 0); return true;
				case 6: val = t1_var; return true;
				case 7: val = t2_var; return true;
				case 8: val = prel_var; return true;
			}
			return false;
		}

		/// <summary>
		/// Same mapping as the int overload, converted to float.
		/// </summary>
		public override bool GetInConValue(int valsel, ref float val)
		{
			switch (valsel)
			{
				case 0: val = (((DigiStateIn & (1 << 0)) != 0) ? 1 : 0); return true;
				case 1: val = (((DigiStateIn & (1 << 1)) != 0) ? 1 : 0); return true;
				case 2: val = (((DigiStateIn & (1 << 2)) != 0) ? 1 : 0); return true;
				case 3: val = (((DigiStateIn & (1 << 3)) != 0) ? 1 : 0); return true;
				case 4: val = (((DigiStateIn & (1 << 4)) != 0) ? 1 : 0); return true;
				case 5: val = (((DigiStateIn & (1 << 5)) != 0) ? 1 : 0); return true;
				case 6: val = t1_var; return true;
				case 7: val = t2_var; return true;
				case 8: val = prel_var; return true;
			}
			return false;
		}

		/// <summary>
		/// Unlike the other overloads, this one has no success flag. An unknown selector returns 0,
		/// which looks the same as a real zero.
		/// </summary>
		public override double GetInConValue(int valsel)
		{
			switch (valsel)
			{
				case 0: return (((DigiStateIn & (1 << 0)) != 0) ? 1 : 0);
				case 1: return (((DigiStateIn & (1 << 1)) != 0) ? 1 : 0);
				case 2: return (((DigiStateIn & (1 << 2)) != 0) ? 1 : 0);
				case 3: return (((DigiStateIn & (1 << 3)) != 0) ? 1 : 0);
				case 4: return (((DigiStateIn & (1 << 4)) != 0) ? 1 : 0);
				case 5: return (((DigiStateIn & (1 << 5)) != 0) ? 1 : 0);
				case 6: return t1_var;
				case 7: return t2_var;
				case 8: return prel_var;
			}
			return 0;
		}

		/// <summary>
		/// Selectors 0–5 set or clear one bit without raising change events. Selectors 6–8 go
		/// through the property setters, which may send to the device. Unknown selectors are
		/// ignored.
		/// </summary>
		public override void SetInConValue(int valsel, bool val)
		{
			switch (valsel)
			{
				case 0: if (val) DigiStateIn |= (1 << 0); else DigiStateIn &= unchecked((ushort)~(1 << 0)); return;
				case 1: if (val) DigiStateIn |= (1 << 1); else DigiStateIn &= unchecked((ushort)~(1 << 1)); return;
				case 2: if (val) DigiStateIn |= (1 << 2); else DigiStateIn &= unchecked((ushort)~(1 << 2)); return;
				case 3: if (val) DigiStateIn |= (1 << 3); else DigiStateIn &= unchecked((ushort)~(1 << 3)); return;
				case 4: if (val) DigiStateIn |= (1 << 4); else DigiStateIn &= unchecked((ushort)~(1 << 4)); return;
				case 5: if (val) DigiStateIn |= (1 << 5); else DigiStateIn &= unchecked((ushort)~(1 << 5)); return;
				// A bool written to a numeric input becomes 1 or 0, so true sets T1 to 1, not to
				// its default 3000.
				case 6: t1_var = (val ? 1 : 0); return;
				case 7: t2_var = (val ? 1 : 0); return;
				case 8: prel_var = (val ? 1 : 0); return;
			}
		}

		/// <summary>
		/// Any non-zero int sets a digital bit. Example: 5 or -1 on selector 2 sets bit 2, and 0
		/// clears it.
		/// </summary>
		public override void SetInConValue(int valsel, int val)
		{
			switch (valsel)
			{
				case 0: if (val != 0) DigiStateIn |= (1 << 0); else DigiStateIn &= unchecked((ushort)~(1 << 0)); return;
				case 1: if (val != 0) DigiStateIn |= (1 << 1); else DigiStateIn &= unchecked((ushort)~(1 << 1)); return;
				case 2: if (val != 0) DigiStateIn |= (1 << 2); else DigiStateIn &= unchecked((ushort)~(1 << 2)); return;
				case 3: if (val != 0) DigiStateIn |= (1 << 3); else DigiStateIn &= unchecked((ushort)~(1 << 3)); return;
				case 4: if (val != 0) DigiStateIn |= (1 << 4); else DigiStateIn &= unchecked((ushort)~(1 << 4)); return;
				case 5: if (val != 0) DigiStateIn |= (1 << 5); else DigiStateIn &= unchecked((ushort)~(1 << 5)); return;
				case 6: t1_var = val; return;
				case 7: t2_var = val; return;
				case 8: prel_var = val; return;
			}
		}

		/// <summary>
		/// A digital bit is set for any non-zero float, including fractions such as 0.1.
		/// </summary>
		public override void SetInConValue(int valsel, float val)
		{
			switch (valsel)
			{
				case 0: if (val != 0) DigiStateIn |= (1 << 0); else DigiStateIn &= unchecked((ushort)~(1 << 0)); return;
				case 1: if (val != 0) DigiStateIn |= (1 << 1); else DigiStateIn &= unchecked((ushort)~(1 << 1)); return;
				case 2: if (val != 0) DigiStateIn |= (1 << 2); else DigiStateIn &= unchecked((ushort)~(1 << 2)); return;
				case 3: if (val != 0) DigiStateIn |= (1 << 3); else DigiStateIn &= unchecked((ushort)~(1 << 3)); return;
				case 4: if (val != 0) DigiStateIn |= (1 << 4); else DigiStateIn &= unchecked((ushort)~(1 << 4)); return;
				case 5: if (val != 0) DigiStateIn |= (1 << 5); else DigiStateIn &= unchecked((ushort)~(1 << 5)); return;
				// The cast truncates toward zero, so 2.9 becomes 2 and -2.9 becomes -2.
				case 6: t1_var = (int)val; return;
				case 7: t2_var = (int)val; return;
				case 8: prel_var = (int)val; return;
			}
		}

		/// <summary>
		/// Sends one input's current local value to the device at Id * 200 plus that input's
		/// offset. For selectors 0–5 the whole DigiStateIn word is sent, so all input bits are
		/// written together.
		/// </summary>
		public override void WriteInValaue(int valsel)
		{
			// Waits up to one second for the shared data-update lock. If it cannot get the lock,
			// it returns without sending anything and without any error.
			if (!System.Threading.Monitor.TryEnter(umsrBlock.DataUpdateLock, 1000))
			{
				return;
			}
			try
			{
				byte[] da = null;
				int dirtMemOffset = 0;
				switch (valsel)
				{
					// The digital selectors all take the same data and address, DigiStateIn at
					// DigiStateInAddrOffset. The length sent is the size of that value.
					case 0: da = BitConverter.GetBytes(DigiStateIn); dirtMemOffset = DigiStateInAddrOffset; break;
					case 1: da = BitConverter.GetBytes(DigiStateIn); dirtMemOffset = DigiStateInAddrOffset; break;
					case 2: da = BitConverter.GetBytes(DigiStateIn); dirtMemOffset = DigiStateInAddrOffset; break;
					case 3: da = BitConverter.GetBytes(DigiStateIn); dirtMemOffset = DigiStateInAddrOffset; break;
					case 4: da = BitConverter.GetBytes(DigiStateIn); dirtMemOffset = DigiStateInAddrOffset; break;
					case 5: da = BitConverter.GetBytes(DigiStateIn); dirtMemOffset = DigiStateInAddrOffset; break;
					case 6: da = BitConverter.GetBytes(t1_var); dirtMemOffset = t1_var_memaddr; break;
					case 7: da = BitConverter.GetBytes(t2_var); dirtMemOffset = t2_var_memaddr; break;
					case 8: da = BitConverter.GetBytes(prel_var); dirtMemOffset = prel_var_memaddr; break;
				}
				// da stays null for an unknown selector, and then nothing is sent. The lock is
				// released in finally in every case.
				if (da != null)
					Device.commands.umsr_BlockSetBlockConfig(((UInt32)Id * 200) + (UInt32)dirtMemOffset, (UInt32)da.Length, da);
			}
			finally
			{
				System.Threading.Monitor.Exit(umsrBlock.DataUpdateLock);
			}
		}

		/// <summary>
		/// Reads an output by selector. 0–4 test bits of DigiStateOut, and 16–20 test the same bits
		/// (selector − 16) inverted. Example: with DigiStateOut = 5 (bits 0 and 2 set), selector 0
		/// is true, 16 false, 1 false, 17 true, 2 true. Unknown selectors return false and leave
		/// val unchanged.
		/// </summary>
		public override bool GetConValue(int valsel, ref bool val)
		{
			switch (valsel)
			{
				// Selector 200 is the block's Status, true for any non-zero value.
				case 200: val = Status != 0; return true;
				case 0: val = ((DigiStateOut & (1 << 0)) != 0); return true;
				case 16: val = ((DigiStateOut & (1 << 0)) == 0); return true;
				case 1: val = ((DigiStateOut & (1 << 1)) != 0); return true;
				case 17: val = ((DigiStateOut & (1 << 1)) == 0); return true;
				case 2: val = ((DigiStateOut & (1 << 2)) != 0); return true;
				case 18: val = ((DigiStateOut & (1 << 2)) == 0); return true;
				case 3: val = ((DigiStateOut & (1 << 3)) != 0); return true;
				case 19: val = ((DigiStateOut & (1 << 3)) == 0); return true;
				case 4: val = ((DigiStateOut & (1 << 4)) != 0); return true;
				case 20: val = ((DigiStateOut & (1 << 4)) == 0); return true;
				case 35: val = cnt_var != 0; return true;
			}
			return false;
		}

		/// <summary>
		/// Same selector mapping as the bool overload, but digital outputs give 1 or 0 and Status
		/// and the counter give their full values.
		/// </summary>
		public override bool GetConValue(int valsel, ref int val)
		{
			switch (valsel)
			{
				case 200: val = Status; return true;
				case 0: val = (((DigiStateOut & (1 << 0)) != 0) ? 1 : 0); return true;
				case 16: val = (((DigiStateOut & (1 << 0)) == 0) ? 1 : 0); return true;
				case 1: val = (((DigiStateOut & (1 << 1)) != 0) ? 1 : 0); return true;
				case 17: val = (((DigiStateOut & (1 << 1)) == 0) ? 1 : 0); return true;
				case 2: val = (((DigiStateOut & (1 << 2)) != 0) ? 1 : 0); return true;
				case 18: val = (((DigiStateOut & (1 << 2)) == 0) ? 1 : 0); return true;
				case 3: val = (((DigiStateOut & (1 << 3)) != 0) ? 1 : 0); return true;
				case 19: val = (((DigiStateOut & (1 << 3)) == 0) ? 1 : 0); return true;
				case 4: val = (((DigiStateOut & (1 << 4)) != 0) ? 1 : 0); return true;
				case 20: val = (((DigiStateOut & (1 << 4)) == 0) ? 1 : 0); return true;
				case 35: val = cnt_var; return true;
			}
			return false;
		}

		/// <summary>
		/// The inverted selectors are written as "set → 0, clear → 1". This gives the same result
		/// as the "== 0 ? 1 : 0" form in the int overload.
		/// </summary>
		public override bool GetConValue(int valsel, ref float val)
		{
			switch (valsel)
			{
				case 200: val = Status; return true;
				case 0: val = (((DigiStateOut & (1 << 0)) != 0) ? 1 : 0); return true;
				case 16: val = (((DigiStateOut & (1 << 0)) != 0) ? 0 : 1); return true;
				case 1: val = (((DigiStateOut & (1 << 1)) != 0) ? 1 : 0); return true;
				case 17: val = (((DigiStateOut & (1 << 1)) != 0) ? 0 : 1); return true;
				case 2: val = (((DigiStateOut & (1 << 2)) != 0) ? 1 : 0); return true;
				case 18: val = (((DigiStateOut & (1 << 2)) != 0) ? 0 : 1); return true;
				case 3: val = (((DigiStateOut & (1 << 3)) != 0) ? 1 : 0); return true;
				case 19: val = (((DigiStateOut & (1 << 3)) != 0) ? 0 : 1); return true;
				case 4: val = (((DigiStateOut & (1 << 4)) != 0) ? 1 : 0); return true;
				case 20: val = (((DigiStateOut & (1 << 4)) != 0) ? 0 : 1); return true;
				case 35: val = cnt_var; return true;
			}
			return false;
		}

		/// <summary>
		/// Type lookup for the output selectors GetConValue accepts: Status and the counter are
		/// int_type, the plain and inverted bits are dig_type.
		/// </summary>
		public override BlockConnectionDataTyp GetOutConnectionDataTyp(int valsel)
		{
			switch (valsel)
			{
				case 200: return BlockConnectionDataTyp.int_type;
				case 0: return BlockConnectionDataTyp.dig_type;
				case 16: return BlockConnectionDataTyp.dig_type;
				case 1: return BlockConnectionDataTyp.dig_type;
				case 17: return BlockConnectionDataTyp.dig_type;
				case 2: return BlockConnectionDataTyp.dig_type;
				case 18: return BlockConnectionDataTyp.dig_type;
				case 3: return BlockConnectionDataTyp.dig_type;
				case 19: return BlockConnectionDataTyp.dig_type;
				case 4: return BlockConnectionDataTyp.dig_type;
				case 20: return BlockConnectionDataTyp.dig_type;
				case 35: return BlockConnectionDataTyp.int_type;
			}
			// No marks a selector this block does not provide.
			return BlockConnectionDataTyp.No;
		}

		/// <summary>
		/// Type lookup for the input selectors: 0–5 are digital and 6–8 are int, matching the
		/// Get/SetInConValue switches.
		/// </summary>
		public override BlockConnectionDataTyp GetInConnectionDataTyp(int valsel)
		{
			switch (valsel)
			{
				case 0: return BlockConnectionDataTyp.dig_type;
				case 1: return BlockConnectionDataTyp.dig_type;
				case 2: return BlockConnectionDataTyp.dig_type;
				case 3: return BlockConnectionDataTyp.dig_type;
				case 4: return BlockConnectionDataTyp.dig_type;
				case 5: return BlockConnectionDataTyp.dig_type;
				case 6: return BlockConnectionDataTyp.int_type;
				case 7: return BlockConnectionDataTyp.int_type;
				case 8: return BlockConnectionDataTyp.int_type;
			}
			return BlockConnectionDataTyp.No;
		}

		/// <summary>
		/// The block's display text is the counter followed by the unit. With the default empty
		/// unit and cnt 7, it shows "7".
		/// </summary>
		public override string GetBlockValueText()
		{
			return cnt_var.ToString() + MetaInfo.Unit;
		}
	}
}
