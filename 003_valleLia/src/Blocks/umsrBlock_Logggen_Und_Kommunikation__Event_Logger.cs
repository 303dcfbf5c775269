/*
 * Describes one event-logger function block to the rest of the program: its wiring points, the
 * device memory behind its variables, and how those variables move between the device and this
 * object. The block has a digital Save input on bit 0 of DigiStateIn, three float inputs, three
 * int inputs and two int outputs. Each variable has a fixed 4-byte slot at Id * 200 plus an offset
 * from 68 to 96. InitBlockDetails and GetBlockDetails read and write one shared byte layout, and
 * BlockDataDetailsUpdate refreshes only the eight values. The public setters send every changed
 * value to the device before storing it. SetDefaults rebuilds the connection lists and clears
 * every input link, so constructors run it before loading stored data.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;
using valleLia.Resources;
using valleLia.umsrSystem;

namespace valleLia.Blocks
{
		/// <summary>
		/// The value-selector switches below use the InIndex of an input (0 to 6) or the ConID of
		/// an output (32 and 39), and 200 reads Status. A new connection therefore needs a matching
		/// case in each Get, Set and type method.
		/// </summary>
		public class umsrBlock_Logggen_Und_Kommunikation__Event_Logger : umsrBlock
		{
				/// <summary>
				/// Enabling this makes the status output part of the block; its text comes from
				/// StatusOutputDescription and is copied into Status_OutConnection.Desc by
				/// InitConnektionLists.
				/// </summary>
				public override bool ShowStatusOutput => true;

				/// <summary>
				/// Init codes are listed at their raw value, while each runtime code is listed
				/// multiplied by 256. Runtime code 3, for example, appears as 768 (3 * 256), which
				/// places it in the upper byte of a 16-bit value, apart from the init codes 16 and
				/// 17 in the lower byte.
				/// </summary>
				protected override string StatusOutputDescription
				{
						get
						{
								return "0: OK"							+ "\n"
										+ "16: "  + this.GetInitStatusDescription(16)   + "\n"
										+ "17: "  + this.GetInitStatusDescription(17)   + "\n"
										+ "256: " + this.GetRuntimeStatusDescription(1) + "\n"
										+ "512: " + this.GetRuntimeStatusDescription(2) + "\n"
										+ "768: " + this.GetRuntimeStatusDescription(3) + "\n"
										+ "1024: "+ this.GetRuntimeStatusDescription(4) + "\n"
										+ "1280: "+ this.GetRuntimeStatusDescription(5);
								}
						}

						/// <summary>
						/// Maps the two init codes specific to this block to localized text; any
						/// other code falls through to the base class table.
						/// </summary>
						protected override string GetInitStatusDescription(byte code)
						{
								switch(code)
								{
										// ── Init‑Codes ──────────────────────────────
										case 16: return API_Strings.BF_logggen_und_kommunikation___EVENT_LOGGER__Status_FUNCTION_UNAVAILABLE;
										case 17: return API_Strings.BF_logggen_und_kommunikation___EVENT_LOGGER__Status_LOGGER_INIT_FAILED;
										default: return base.GetInitStatusDescription(code);
								}
						}

						/// <summary>
						/// Runtime codes 1 to 5 here are the ones shown multiplied by 256 in
						/// StatusOutputDescription; codes outside that range use the base class
						/// text.
						/// </summary>
						protected override string GetRuntimeStatusDescription(byte code)
						{
								switch(code)
								{
										// ── Laufzeit‑Codes ─────────────────────────
										case 1 : return API_Strings.BF_logggen_und_kommunikation___EVENT_LOGGER__Status_QUEUE_FULL;
										case 2 : return API_Strings.BF_logggen_und_kommunikation___EVENT_LOGGER__Status_STORAGE_ERROR;
										case 3 : return API_Strings.BF_logggen_und_kommunikation___EVENT_LOGGER__Status_RATE_LIMIT;
										case 4 : return API_Strings.BF_logggen_und_kommunikation___EVENT_LOGGER__Status_TEXT_TRUNCATED;
										case 5 : return API_Strings.BF_logggen_und_kommunikation___EVENT_LOGGER__Status_SERVICE_UNAVAILABLE;
										default: return base.GetRuntimeStatusDescription(code);
								}
						}

						/// <summary>
						/// Digital Save input, bound to bit 0 of DigiStateIn and flagged
						/// rising-edge; its InIndex 0 matches valsel 0 in the Get/SetInConValue
						/// overloads. Its BlockId and ValSel form the first link pair serialized
						/// after the eight 4-byte values.
						/// </summary>
						public umsrBlockConnection Save_Connection { get; set; } = new umsrBlockConnection
						{
								DataType = BlockConnectionDataTyp.dig_type,
								DefaultValue = "0",
								Desc = API_Strings.BF_logggen_und_kommunikation___EVENT_LOGGER__din__SAVE_Desc,
								RisingEdgeIn = true,
								BindingVar = "DigiStateIn_Bit0",
								BindingConnectionVar = nameof(Save_Connection),
								InIndex = 0,
								IsIn = true,
								Label = "save",
								conection_mem_offset_addr = 100,
								var_mem_offset_addr = 60,
								ConID = 0,
						};
						/// <summary>
						/// In1 to In3 are float inputs with InIndex 1 to 3. Each
						/// var_mem_offset_addr must equal the matching *_memaddr field and the
						/// literal offset in its property setter, or WriteInValaue and the setters
						/// would address different device bytes. conection_mem_offset_addr rises by
						/// 2 per input, from 100 for Save to 112 for In6.
						/// </summary>
						public umsrBlockConnection In1_Connection { get; set; } = new umsrBlockConnection
						{
								DataType = BlockConnectionDataTyp.float_type,
								DefaultValue = "0",
								ShowDiagramLine = false,
								Desc = API_Strings.BF_logggen_und_kommunikation___EVENT_LOGGER__nin__IN1__Desc,
								BindingVar = nameof(in1_var),
								BindingConnectionVar = nameof(In1_Connection),
								InIndex = 1,
								IsIn = true,
								Label = "In1",
								conection_mem_offset_addr = 102,
								var_mem_offset_addr = 72,
								ConID = 33,
						};
						public umsrBlockConnection In2_Connection { get; set; } = new umsrBlockConnection
						{
								DataType = BlockConnectionDataTyp.float_type,
								DefaultValue = "0",
								ShowDiagramLine = false,
								Desc = API_Strings.BF_logggen_und_kommunikation___EVENT_LOGGER__nin__IN2__Desc,
								BindingVar = nameof(in2_var),
								BindingConnectionVar = nameof(In2_Connection),
								InIndex = 2,
								IsIn = true,
								Label = "In2",
								conection_mem_offset_addr = 104,
								var_mem_offset_addr = 76,
								ConID = 34,
						};
						public umsrBlockConnection In3_Connection { get; set; } = new umsrBlockConnection
						{
								DataType = BlockConnectionDataTyp.float_type,
								DefaultValue = "0",
								ShowDiagramLine = false,
								Desc = API_Strings.BF_logggen_und_kommunikation___EVENT_LOGGER__nin__IN3__Desc,
								BindingVar = nameof(in3_var),
								BindingConnectionVar = nameof(In3_Connection),
								InIndex = 3,
								IsIn = true,
								Label = "In3",
								conection_mem_offset_addr = 106,
								var_mem_offset_addr = 80,
								ConID = 35,
						};
						/// <summary>
						/// In4 to In6 are int inputs, so a float written to them through
						/// SetInConValue is truncated toward zero.
						/// </summary>
						public umsrBlockConnection In4_Connection { get; set; } = new umsrBlockConnection
						{
								DataType = BlockConnectionDataTyp.int_type,
								DefaultValue = "0",
								ShowDiagramLine = false,
								Desc = API_Strings.BF_logggen_und_kommunikation___EVENT_LOGGER__nin__IN4__Desc,
								BindingVar = nameof(in4_var),
								BindingConnectionVar = nameof(In4_Connection),
								InIndex = 4,
								IsIn = true,
								Label = "In4",
								conection_mem_offset_addr = 108,
								var_mem_offset_addr = 84,
								ConID = 36,
						};
						public umsrBlockConnection In5_Connection { get; set; } = new umsrBlockConnection
						{
								DataType = BlockConnectionDataTyp.int_type,
								DefaultValue = "0",
								ShowDiagramLine = false,
								Desc = API_Strings.BF_logggen_und_kommunikation___EVENT_LOGGER__nin__IN5__Desc,
								BindingVar = nameof(in5_var),
								BindingConnectionVar = nameof(In5_Connection),
								InIndex = 5,
								IsIn = true,
								Label = "in5",
								conection_mem_offset_addr = 110,
								var_mem_offset_addr = 88,
								ConID = 37,
						};
						public umsrBlockConnection In6_Connection { get; set; } = new umsrBlockConnection
						{
								DataType = BlockConnectionDataTyp.int_type,
								DefaultValue = "0",
								ShowDiagramLine = false,
								Desc = API_Strings.BF_logggen_und_kommunikation___EVENT_LOGGER__nin__IN6__Desc,
								BindingVar = nameof(in6_var),
								BindingConnectionVar = nameof(In6_Connection),
								InIndex = 6,
								IsIn = true,
								Label = "in6",
								conection_mem_offset_addr = 112,
								var_mem_offset_addr = 92,
								ConID = 38,
						};
						/// <summary>
						/// Timecode output, selected by valsel 32 in GetConValue. Unlike the
						/// inputs, it sets no conection_mem_offset_addr and adds no link bytes to
						/// InitBlockDetails or GetBlockDetails.
						/// </summary>
						public umsrBlockConnection Timecode_OutConnection { get; set; } = new umsrBlockConnection
						{
								DataType = BlockConnectionDataTyp.int_type,
								DefaultValue = "0",
								BindingConnectionVar = nameof(Timecode_OutConnection),
								Desc = API_Strings.BF_logggen_und_kommunikation___EVENT_LOGGER__nout__TIMECODE__Desc,
								BindingVar = nameof(timecode_var),
								InIndex = 32,
								IsIn = true,
								Label = "TimeCode",
								var_mem_offset_addr = 68,
								ConID = 32,
						};
						/// <summary>
						/// Counter output, read by valsel 39; its value lives at offset 96, the
						/// last of the eight 4-byte slots.
						/// </summary>
						public umsrBlockConnection Cnt_OutConnection { get; set; } = new umsrBlockConnection
						{
								DataType = BlockConnectionDataTyp.int_type,
								DefaultValue = "0",
								BindingConnectionVar = nameof(Cnt_OutConnection),
								Desc = API_Strings.BF_logggen_und_kommunikation___EVENT_LOGGER__nout__CNT__Desc,
								ShowDiagramLine = false,
								BindingVar = nameof(cnt_var),
								InIndex = 39,
								IsIn = true,
								Label = "cnt",
								var_mem_offset_addr = 96,
								ConID = 39,
						};

						/// <summary>
						/// Offsets of each variable within the per-block device window that starts
						/// at Id * 200. WriteInValaue reads these fields, while the property
						/// setters use the same numbers as literals, so a change here must be
						/// mirrored there.
						/// </summary>
						public int timecode_var_memaddr = 68;
					public int in1_var_memaddr = 72;
					public int in2_var_memaddr = 76;
					public int in3_var_memaddr = 80;
					public int in4_var_memaddr = 84;
					public int in5_var_memaddr = 88;
					public int in6_var_memaddr = 92;
					public int cnt_var_memaddr = 96;
					/// <summary>
					/// Backing fields hold the last known values. InitBlockDetails and
					/// BlockDataDetailsUpdate write them directly, so loading from the device
					/// neither goes through the setters nor sends the value back.
					/// </summary>
					private int _timecode_var;
				private float _in1_var;
				private float _in2_var;
				private float _in3_var;
				private int _in4_var;
				private int _in5_var;
				private int _in6_var;
				private int _cnt_var;

				/// <summary>
				/// Builds a block with default values only; Id is not assigned here.
				/// </summary>
				public umsrBlock_Logggen_Und_Kommunikation__Event_Logger(umsrDevice dev) : base(dev)
				{
						this.SetDefaults();
				}

				/// <summary>
				/// Sets Id before SetDefaults. InitByExtCode runs twice: once inside SetDefaults
				/// before ExtCode is assigned, and once here after it.
				/// </summary>
				public umsrBlock_Logggen_Und_Kommunikation__Event_Logger(umsrDevice dev, byte id, int ExtCode = 0) : base(dev)
				{
						this.Id = id;
						this.SetDefaults();
						this.MetaInfo.ExtCode = ExtCode;
						this.InitByExtCode();
				}

				/// <summary>
				/// Builds a block from a stored byte image. SetDefaults comes first because it
				/// resets every input link to BlockId 0xff. Only after that can BlockInit apply the
				/// image without its links being reset again.
				/// </summary>
				public umsrBlock_Logggen_Und_Kommunikation__Event_Logger(umsrDevice dev, byte id, byte[] ba) : base(dev)
				{
						this.Id = id;
						this.SetDefaults();
						this.BlockInit(id, ba);
						this.InitByExtCode();
				}

				/// <summary>
				/// Restores identity, metadata and variable values, then rebuilds the connection
				/// lists. It can run again on an existing block: ParamBitField is reused if
				/// present, and the variable assignments below go through the property setters.
				/// </summary>
				public override void SetDefaults()
    {
        this.DataLength = 40;
        this.BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_LOGGGEN_UND_KOMMUNIKATION_;
        this.BlockName = valleLia.Resources.API_Strings.BFGroup__logggen_und_kommunikation___Name;
        this.BlockLabel = "dat";
        this.BlockDesc = valleLia.Resources.API_Strings.BFGroup__logggen_und_kommunikation___Desc;
        this.FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_LOGGGEN_UND_KOMMUNIKATION__EVENT_LOGGER;
        this.Name = valleLia.Resources.API_Strings.BF_logggen_und_kommunikation___EVENT_LOGGER__Name;
        this.Desc = valleLia.Resources.API_Strings.BF_logggen_und_kommunikation___EVENT_LOGGER__Desc;
        this.Label = "evLog";
        this.SymbolFile = "block_image2/flashlog.png";
        this.SymbolFileOrg = "block_image2/flashlog.png";
        this.ValueVataTyp = 14U;
        this.HasExtendedSettings = true;
        this.MetaInfo.Format = (ushort)3;
        this.MetaInfo.Name = valleLia.Resources.API_Strings.BF_logggen_und_kommunikation___EVENT_LOGGER__DefaultName;
        this.MetaInfo.PosX = (ushort)0;
        this.MetaInfo.PosY = (ushort)0;
        this.MetaInfo.ImgAlt = (ushort)0;
        this.MetaInfo.SizeY = (ushort)100;
        this.MetaInfo.Unit = "";
        this.MetaInfo.Setting = (ushort)65535;
        // Created only when missing, so a repeated SetDefaults keeps the same parameter object and
        // only resets Param to 0 and raises notifications for all its properties.
        if(this.ParamBitField == null)
        {
        this.ParamBitField = new Param_Logggen_Und_Kommunikation__Event_LoggerClass(this);
        }
        this.Param = (byte)0;
        this.ParamBitField?.AllPropertychanged();
        this.DigiStateIn = (ushort)0;
        this.DigiStateIn = (ushort)0;
    
        // These assignments go through the public setters. On a fresh block the backing fields are
        // already 0, so each setter returns early. On a block holding, say, in4_var = 5 with a
        // Device attached, the reset sends four zero bytes to Id * 200 + 84.
        timecode_var=0;
        in1_var=0f;
        in2_var=0f;
        in3_var=0f;
        in4_var=0;
        in5_var=0;
        in6_var=0;
        cnt_var=0;
        // Resets each input link and rebuilds the connection arrays, so link data loaded before
        // this call is lost.
        this.InitConnektionLists();

        // InitByExtCode runs after the lists exist, so it works on freshly built connections.
        this.InitByExtCode();
    }
		
					/// <summary>
					/// Reads the stored image from pos, decoded with BitConverter in the machine's
					/// byte order. First come eight 4-byte values (32 bytes) in slot order:
					/// timecode, in1 to in6, cnt. Then come a BlockId and a ValSel byte for each of
					/// the seven inputs (14 bytes), so pos ends 46 bytes further on. The order must
					/// match GetBlockDetails exactly.
					/// </summary>
					public override void InitBlockDetails(byte id, byte[] ba, ref int pos)
          {
          _timecode_var = BitConverter.ToInt32(ba, pos);
          pos+=4;
          _in1_var = BitConverter.ToSingle(ba, pos);
          pos+=4;
          _in2_var = BitConverter.ToSingle(ba, pos);
          pos+=4;
          _in3_var = BitConverter.ToSingle(ba, pos);
          pos+=4;
          _in4_var = BitConverter.ToInt32(ba, pos);
          pos+=4;
          _in5_var = BitConverter.ToInt32(ba, pos);
          pos+=4;
          _in6_var = BitConverter.ToInt32(ba, pos);
          pos+=4;
          _cnt_var = BitConverter.ToInt32(ba, pos);
          pos+=4;
          // Link pairs follow the input order Save, In1 to In6; outputs have no entries here.
          Save_Connection.BlockId = ba[pos];
          pos += 1;
          Save_Connection.ValSel = ba[pos];
          pos += 1;
          In1_Connection.BlockId = ba[pos];
          pos += 1;
          In1_Connection.ValSel = ba[pos];
          pos += 1;
          In2_Connection.BlockId = ba[pos];
          pos += 1;
          In2_Connection.ValSel = ba[pos];
          pos += 1;
          In3_Connection.BlockId = ba[pos];
          pos += 1;
          In3_Connection.ValSel = ba[pos];
          pos += 1;
          In4_Connection.BlockId = ba[pos];
          pos += 1;
          In4_Connection.ValSel = ba[pos];
          pos += 1;
          In5_Connection.BlockId = ba[pos];
          pos += 1;
          In5_Connection.ValSel = ba[pos];
          pos += 1;
          In6_Connection.BlockId = ba[pos];
          pos += 1;
          In6_Connection.ValSel = ba[pos];
          pos += 1;
          
          } 
			
					/// <summary>
					/// Refreshes only the eight 4-byte values from a live image, so pos advances by
					/// 32 and the link bytes stay untouched. Each value is compared with its
					/// backing field, and listeners are notified only on a change. The field is set
					/// directly, so the update is not echoed back to the device by a setter.
					/// </summary>
					public override void BlockDataDetailsUpdate(byte[] ba, ref int pos)
					{
					int temp_int=0;
					float temp_float=0f;
          temp_int = BitConverter.ToInt32(ba, pos);
          pos+=4;
          if(_timecode_var != temp_int)
          {
          _timecode_var = temp_int;
          OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs(nameof(timecode_var)));
          }

          
          temp_float = BitConverter.ToSingle(ba, pos);
          pos+=4;
          // A NaN read from the device never compares equal to anything, so a NaN value raises a
          // change notification on every update.
          if(_in1_var != temp_float)
          {
          _in1_var = temp_float;
          OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs(nameof(in1_var)));
          }

          
          temp_float = BitConverter.ToSingle(ba, pos);
          pos+=4;
          if(_in2_var != temp_float)
          {
          _in2_var = temp_float;
          OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs(nameof(in2_var)));
          }

          
          temp_float = BitConverter.ToSingle(ba, pos);
          pos+=4;
          if(_in3_var != temp_float)
          {
          _in3_var = temp_float;
          OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs(nameof(in3_var)));
          }

          
          temp_int = BitConverter.ToInt32(ba, pos);
          pos+=4;
          if(_in4_var != temp_int)
          {
          _in4_var = temp_int;
          OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs(nameof(in4_var)));
          }

          
          temp_int = BitConverter.ToInt32(ba, pos);
          pos+=4;
          if(_in5_var != temp_int)
          {
          _in5_var = temp_int;
          OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs(nameof(in5_var)));
          }

          
          temp_int = BitConverter.ToInt32(ba, pos);
          pos+=4;
          if(_in6_var != temp_int)
          {
          _in6_var = temp_int;
          OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs(nameof(in6_var)));
          }

          
          temp_int = BitConverter.ToInt32(ba, pos);
          pos+=4;
          if(_cnt_var != temp_int)
          {
          _cnt_var = temp_int;
          OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs(nameof(cnt_var)));
          }

          }

					/// <summary>
					/// Writes the same 46-byte layout that InitBlockDetails reads, in the same
					/// order, into ba at pos. ba must have room for 46 bytes from pos, or BlockCopy
					/// and the indexed writes throw.
					/// </summary>
					public override void GetBlockDetails(byte id, byte[] ba, ref int pos)
          {
          byte[] temp_data = BitConverter.GetBytes(timecode_var);
          System.Buffer.BlockCopy(temp_data, 0, ba, pos, temp_data.Length);
          pos+=4;
          temp_data = BitConverter.GetBytes(in1_var);
          System.Buffer.BlockCopy(temp_data, 0, ba, pos, temp_data.Length);
          pos+=4;
          temp_data = BitConverter.GetBytes(in2_var);
          System.Buffer.BlockCopy(temp_data, 0, ba, pos, temp_data.Length);
          pos+=4;
          temp_data = BitConverter.GetBytes(in3_var);
          System.Buffer.BlockCopy(temp_data, 0, ba, pos, temp_data.Length);
          pos+=4;
          temp_data = BitConverter.GetBytes(in4_var);
          System.Buffer.BlockCopy(temp_data, 0, ba, pos, temp_data.Length);
          pos+=4;
          temp_data = BitConverter.GetBytes(in5_var);
          System.Buffer.BlockCopy(temp_data, 0, ba, pos, temp_data.Length);
          pos+=4;
          temp_data = BitConverter.GetBytes(in6_var);
          System.Buffer.BlockCopy(temp_data, 0, ba, pos, temp_data.Length);
          pos+=4;
          temp_data = BitConverter.GetBytes(cnt_var);
          System.Buffer.BlockCopy(temp_data, 0, ba, pos, temp_data.Length);
          pos+=4;
          // Link bytes are written for the seven inputs only, Save first, matching the read order
          // in InitBlockDetails.
          ba[pos] = Save_Connection.BlockId;
          pos += 1;
          ba[pos] = Save_Connection.ValSel;
          pos += 1;
          ba[pos] = In1_Connection.BlockId;
          pos += 1;
          ba[pos] = In1_Connection.ValSel;
          pos += 1;
          ba[pos] = In2_Connection.BlockId;
          pos += 1;
          ba[pos] = In2_Connection.ValSel;
          pos += 1;
          ba[pos] = In3_Connection.BlockId;
          pos += 1;
          ba[pos] = In3_Connection.ValSel;
          pos += 1;
          ba[pos] = In4_Connection.BlockId;
          pos += 1;
          ba[pos] = In4_Connection.ValSel;
          pos += 1;
          ba[pos] = In5_Connection.BlockId;
          pos += 1;
          ba[pos] = In5_Connection.ValSel;
          pos += 1;
          ba[pos] = In6_Connection.BlockId;
          pos += 1;
          ba[pos] = In6_Connection.ValSel;
          pos += 1;
          
          }
			
				/// <summary>
				/// Exposes bit 0 of DigiStateIn, the Save input, as a bool. The setter changes only
				/// that bit and notifies only when it actually flips. Clearing uses ~1 cast to
				/// ushort, i.e. the mask 0xFFFE, which keeps the other 15 bits.
				/// </summary>
				public bool digin_Save
				{
						get { return (this.DigiStateIn & 1) != 0;}
						set
						{
								var oldvalue = (this.DigiStateIn & 1) != 0;
								if(value != oldvalue)
								{
										if(value) this.DigiStateIn |= 1;
										else this.DigiStateIn &= unchecked((ushort)~1);
										OnPropertyChanged(nameof(digin_Save));
								}
						}
				}
				
				/// <summary>
				/// Each variable property follows one pattern. An equal value returns early.
				/// Otherwise the 4 bytes are sent to the device at Id * 200 + offset, then the
				/// field is stored and listeners are notified. For Id 3 this slot is 3 * 200 + 68 =
				/// 668. Without a Device or commands object the value is only stored locally.
				/// </summary>
				public int timecode_var
				{
						get => _timecode_var;
						set
						{
                if(_timecode_var == value) return;
                            if(Device != null && Device.commands != null) { Device.commands.umsr_BlockSetBlockConfig((this.Id * 200u) + 68u, 4, BitConverter.GetBytes(value)); }
						    _timecode_var = value;
						    OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs(nameof(timecode_var)));
						}
				}
			
				/// <summary>
				/// For floats the early return uses ==, so NaN never matches and every NaN
				/// assignment is sent again. Offset 72 gives address 672 for Id 3.
				/// </summary>
				public float in1_var
				{
						get => _in1_var;
						set
						{
                if(_in1_var == value) return;
                            if(Device != null && Device.commands != null) { Device.commands.umsr_BlockSetBlockConfig((this.Id * 200u) + 72u, 4, BitConverter.GetBytes(value)); }
						    _in1_var = value;
						    OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs(nameof(in1_var)));
						}
				}
			
				public float in2_var
				{
						get => _in2_var;
						set
						{
                if(_in2_var == value) return;
                            if(Device != null && Device.commands != null) { Device.commands.umsr_BlockSetBlockConfig((this.Id * 200u) + 76u, 4, BitConverter.GetBytes(value)); }
						    _in2_var = value;
						    OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs(nameof(in2_var)));
						}
				}
			
				public float in3_var
				{
						get => _in3_var;
						set
						{
                if(_in3_var == value) return;
                            if(Device != null && Device.commands != null) { Device.commands.umsr_BlockSetBlockConfig((this.Id * 200u) + 80u, 4, BitConverter.GetBytes(value)); }
						    _in3_var = value;
						    OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs(nameof(in3_var)));
						}
				}
			
				public int in4_var
				{
						get => _in4_var;
						set
						{
                if(_in4_var == value) return;
                            if(Device != null && Device.commands != null) { Device.commands.umsr_BlockSetBlockConfig((this.Id * 200u) + 84u, 4, BitConverter.GetBytes(value)); }
						    _in4_var = value;
						    OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs(nameof(in4_var)));
						}
				}
			
				public int in5_var
				{
						get => _in5_var;
						set
						{
                if(_in5_var == value) return;
                            if(Device != null && Device.commands != null) { Device.commands.umsr_BlockSetBlockConfig((this.Id * 200u) + 88u, 4, BitConverter.GetBytes(value)); }
						    _in5_var = value;
						    OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs(nameof(in5_var)));
						}
				}
			
				public int in6_var
				{
						get => _in6_var;
						set
						{
                if(_in6_var == value) return;
                            if(Device != null && Device.commands != null) { Device.commands.umsr_BlockSetBlockConfig((this.Id * 200u) + 92u, 4, BitConverter.GetBytes(value)); }
						    _in6_var = value;
						    OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs(nameof(in6_var)));
						}
				}
			
				/// <summary>
				/// cnt_var backs an output connection, but it is writable here like the inputs and
				/// sends to offset 96.
				/// </summary>
				public int cnt_var
				{
						get => _cnt_var;
						set
						{
                if(_cnt_var == value) return;
                            if(Device != null && Device.commands != null) { Device.commands.umsr_BlockSetBlockConfig((this.Id * 200u) + 96u, 4, BitConverter.GetBytes(value)); }
						    _cnt_var = value;
						    OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs(nameof(cnt_var)));
						}
				}

			
	/// <summary>
	/// Collects the seven inputs and three outputs into the arrays the base class uses, counts
	/// numeric and digital connections in each direction, and points each connection's parentblock
	/// at this block. The inputs count as one digital (Save) and six numeric. Timecode and Cnt add
	/// two numeric outputs, and the status output adds to whichever count its DataType selects. No
	/// internal variables are declared, so InternVariableList ends up empty.
	/// </summary>
	public void InitConnektionLists()
	{

		var lst_in= new List<umsrBlockConnection>();
		var lst_out = new List<umsrBlockConnection>();
		var lst_var = new List<umsrInternVarDesc>();
		// BlockId 0xff with ValSel 0 is the value each input gets on reset; InitBlockDetails later
		// overwrites these from a stored image.
		this.Save_Connection.BlockId = 0xff;
		this.Save_Connection.ValSel = 0;
		lst_in.Add(this.Save_Connection);
		this.In1_Connection.BlockId = 0xff;
		this.In1_Connection.ValSel = 0;
		lst_in.Add(this.In1_Connection);
		this.In2_Connection.BlockId = 0xff;
		this.In2_Connection.ValSel = 0;
		lst_in.Add(this.In2_Connection);
		this.In3_Connection.BlockId = 0xff;
		this.In3_Connection.ValSel = 0;
		lst_in.Add(this.In3_Connection);
		this.In4_Connection.BlockId = 0xff;
		this.In4_Connection.ValSel = 0;
		lst_in.Add(this.In4_Connection);
		this.In5_Connection.BlockId = 0xff;
		this.In5_Connection.ValSel = 0;
		lst_in.Add(this.In5_Connection);
		this.In6_Connection.BlockId = 0xff;
		this.In6_Connection.ValSel = 0;
		lst_in.Add(this.In6_Connection);
		lst_out.Add(this.Timecode_OutConnection);
		lst_out.Add(this.Cnt_OutConnection);
		// The status output's description is refreshed from StatusOutputDescription each time the
		// lists are rebuilt.
		this.Status_OutConnection.Desc = this.StatusOutputDescription;
		lst_out.Add(this.Status_OutConnection);
		this.NumericOutConnectionCount = lst_out.Where(b => b.DataType != BlockConnectionDataTyp.dig_type).Count();
		this.NumericInConnectionCout = lst_in.Where(b => b.DataType != BlockConnectionDataTyp.dig_type).Count();
		this.DigitalOutConnectionCount = lst_out.Where(b => b.DataType == BlockConnectionDataTyp.dig_type).Count();
		this.DigitalInConnectionCount = lst_in.Where(b => b.DataType == BlockConnectionDataTyp.dig_type).Count();
		foreach(var c in lst_in)
		{
			c.parentblock = this;
		}
		foreach(var c in lst_out)
		{
			c.parentblock = this;
		}
		this.InConnectionList = lst_in.ToArray();
		this.OutConnectionList = lst_out.ToArray();
		this.InternVariableList = lst_var.ToArray();
	}

		/// <summary>
		/// Reads an input as a bool: valsel 0 tests bit 0 of DigiStateIn, and the others test for a
		/// non-zero value, so a float input holding 0.001 gives true. An unknown valsel returns
		/// false and leaves val unchanged.
		/// </summary>
		public override bool GetInConValue(int valsel, ref bool val)
		{
				switch(valsel)
				{
						case 0: val =   (this.DigiStateIn & 1) != 0; return true;
					case 1: val = this.in1_var != 0f; return true;
					case 2: val = this.in2_var != 0f; return true;
					case 3: val = this.in3_var != 0f; return true;
					case 4: val = this.in4_var != 0; return true;
					case 5: val = this.in5_var != 0; return true;
					case 6: val = this.in6_var != 0; return true;
						default: return false;
				}
		}

		/// <summary>
		/// Float inputs are truncated toward zero, so 2.7 gives 2 and -2.7 gives -2. Values outside
		/// the int range give an unspecified result in an unchecked context.
		/// </summary>
		public override bool GetInConValue(int valsel, ref int val)
		{
				switch(valsel)
				{
						case 0: val =  (this.DigiStateIn & 1) != 0 ? 1 : 0; return true;
					case 1: val = (int)this.in1_var; return true;
					case 2: val = (int)this.in2_var; return true;
					case 3: val = (int)this.in3_var; return true;
					case 4: val = (int)this.in4_var; return true;
					case 5: val = (int)this.in5_var; return true;
					case 6: val = (int)this.in6_var; return true;
						default: return false;
				}
		}

		/// <summary>
		/// Int inputs convert to float exactly only up to 16,777,216; 16,777,217, for example,
		/// becomes 16,777,216.
		/// </summary>
		public override bool GetInConValue(int valsel, ref float val)
		{
				switch(valsel)
				{
						case 0: val =  (this.DigiStateIn & 1) != 0 ? 1f : 0f; return true;
					case 1: val = (float)this.in1_var; return true;
					case 2: val = (float)this.in2_var; return true;
					case 3: val = (float)this.in3_var; return true;
					case 4: val = (float)this.in4_var; return true;
					case 5: val = (float)this.in5_var; return true;
					case 6: val = (float)this.in6_var; return true;
						default: return false;
				}
		}

		/// <summary>
		/// Unlike the ref overloads, this one cannot signal an unknown valsel. It returns 0
		/// instead, which looks the same as an input that holds 0.
		/// </summary>
		public override double GetInConValue(int valsel)
		{
				switch(valsel)
				{
						case 0: return (this.DigiStateIn & 1) != 0 ? 1f : 0f;
						case 1: return this.in1_var;
						case 2: return this.in2_var;
						case 3: return this.in3_var;
						case 4: return this.in4_var;
						case 5: return this.in5_var;
						case 6: return this.in6_var;
						default: return 0;
				}
		}

		/// <summary>
		/// Writes a bool into an input as 1 or 0. Numeric inputs go through their setters and so
		/// reach the device. Valsel 0 changes bit 0 of DigiStateIn directly rather than through
		/// digin_Save, so that property's notification is not raised. An unknown valsel does
		/// nothing.
		/// </summary>
		public override void SetInConValue(int valsel, bool val)
		{
				switch(valsel)
				{
						case 0: if(val) { this.DigiStateIn |= 1;  }
			else{this.DigiStateIn &= unchecked((ushort)~1);} break;
					case 1: this.in1_var = val ? 1 : 0; break;
					case 2: this.in2_var = val ? 1 : 0; break;
					case 3: this.in3_var = val ? 1 : 0; break;
					case 4: this.in4_var = val ? 1 : 0; break;
					case 5: this.in5_var = val ? 1 : 0; break;
					case 6: this.in6_var = val ? 1 : 0; break;
						default: break;
				}
		}

		/// <summary>
		/// Ints go into the float inputs In1 to In3 by implicit conversion, losing precision above
		/// 16,777,216. Any non-zero value sets the Save bit.
		/// </summary>
		public override void SetInConValue(int valsel, int val)
		{
				switch(valsel)
				{
						case 0: if(val != 0) { this.DigiStateIn |= 1;  }
			else{this.DigiStateIn &= unchecked((ushort)~1);} break;
					case 1: this.in1_var = val; break;
					case 2: this.in2_var = val; break;
					case 3: this.in3_var = val; break;
					case 4: this.in4_var = val; break;
					case 5: this.in5_var = val; break;
					case 6: this.in6_var = val; break;
						default: break;
				}
		}

		/// <summary>
		/// Floats for the int inputs In4 to In6 are truncated toward zero, so 3.9 becomes 3. For
		/// valsel 0, any non-zero float, NaN included, sets the Save bit.
		/// </summary>
		public override void SetInConValue(int valsel, float val)
		{
				switch(valsel)
				{
						case 0: if(val != 0f) { this.DigiStateIn |= 1;  }
			else{this.DigiStateIn &= unchecked((ushort)~1);} break;
					case 1: this.in1_var = (float)val; break;
					case 2: this.in2_var = (float)val; break;
					case 3: this.in3_var = (float)val; break;
					case 4: this.in4_var = (int)val; break;
					case 5: this.in5_var = (int)val; break;
					case 6: this.in6_var = (int)val; break;
						default: break;
				}
		}

		/// <summary>
		/// Sends one input's current value to the device. It waits up to 1000 ms for DataUpdateLock
		/// and returns without writing if the lock is not obtained. Offsets come from the public
		/// *_memaddr fields, and valsel 0 writes the whole DigiStateIn value at
		/// DigiStateInAddrOffset. An unknown valsel leaves temp_data null, so nothing is sent.
		/// </summary>
		public override void WriteInValaue(int valsel)
		{
				if(!Monitor.TryEnter(DataUpdateLock, 1000))
				return;
				try
				{
						byte[] temp_data = null;
						int var_offset = 0;
						switch (valsel)
						{
								
				case 0:
				temp_data = BitConverter.GetBytes(this.DigiStateIn);
				var_offset = DigiStateInAddrOffset;
				break;
			case    1:
				temp_data = BitConverter.GetBytes(this.in1_var);
				var_offset = this.in1_var_memaddr;
				break;
			case    2:
				temp_data = BitConverter.GetBytes(this.in2_var);
				var_offset = this.in2_var_memaddr;
				break;
			case    3:
				temp_data = BitConverter.GetBytes(this.in3_var);
				var_offset = this.in3_var_memaddr;
				break;
			case    4:
				temp_data = BitConverter.GetBytes(this.in4_var);
				var_offset = this.in4_var_memaddr;
				break;
			case    5:
				temp_data = BitConverter.GetBytes(this.in5_var);
				var_offset = this.in5_var_memaddr;
				break;
			case    6:
				temp_data = BitConverter.GetBytes(this.in6_var);
				var_offset = this.in6_var_memaddr;
				break;

						}
						// The address is the block window Id * 200 plus the variable offset; Id 2
						// with in3_var gives 400 + 80 = 480. The length is the byte size of the
						// value, 4 for each numeric input.
						if(temp_data!=null) Device.commands.umsr_BlockSetBlockConfig(this.Id * 200u + (uint)(var_offset), (uint)temp_data.Length, temp_data);
				}
				finally { Monitor.Exit(DataUpdateLock); }
		}

		/// <summary>
		/// Output selectors match the ConIDs of Timecode (32) and Cnt (39), and 200 reads the block
		/// Status. Any non-zero value is true. An unknown valsel returns false and leaves val
		/// unchanged.
		/// </summary>
		public override bool GetConValue(int valsel, ref bool val)
		{
				switch(valsel)
				{ 
			case 32: val = this.timecode_var !=0; return true;
			case 39: val = this.cnt_var !=0; return true;
			case 200: val = this.Status != 0; return true;
						default: return false;
				}
		}

		public override bool GetConValue(int valsel, ref int val)
		{
				switch(valsel)
				{   
			case 32: val = this.timecode_var; return true;
			case 39: val = this.cnt_var; return true;
			case 200: val = this.Status; return true;
						default: return false;
				}
		}

		/// <summary>
		/// Int outputs convert to float with the same loss above 16,777,216 as the input getters.
		/// </summary>
		public override bool GetConValue(int valsel, ref float val)
		{
				switch(valsel)
				{   
			case 32: val = this.timecode_var; return true;
			case 39: val = this.cnt_var; return true;
			case 200: val = this.Status; return true;
						default: return false;
				}
		}

		/// <summary>
		/// All three readable outputs report int_type; any other selector returns No.
		/// </summary>
		public override BlockConnectionDataTyp GetOutConnectionDataTyp(int valsel)
		{
				switch(valsel)
				{
						
			case 32: return BlockConnectionDataTyp.int_type;
			case 39: return BlockConnectionDataTyp.int_type;
			case 200: return BlockConnectionDataTyp.int_type;
						default: return BlockConnectionDataTyp.No;
				}
		}

		/// <summary>
		/// These types must agree with the DataType of the matching input connection and with the
		/// conversions in the Get/SetInConValue overloads.
		/// </summary>
		public override BlockConnectionDataTyp GetInConnectionDataTyp(int valsel)
		{
				switch(valsel)
				{

						case 0: return BlockConnectionDataTyp.dig_type;
						case 1: return BlockConnectionDataTyp.float_type;
						case 2: return BlockConnectionDataTyp.float_type;
						case 3: return BlockConnectionDataTyp.float_type;
						case 4: return BlockConnectionDataTyp.int_type;
						case 5: return BlockConnectionDataTyp.int_type;
						case 6: return BlockConnectionDataTyp.int_type;
						default: return BlockConnectionDataTyp.No;
				}
		}

	
	}
}
