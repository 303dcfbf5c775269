/*
 * Mirrors one bubble-level display block of a device as an object with eight float variables, two
 * digital inputs and four outputs, each exposed as a umsrBlockConnection for a block diagram.
 * InitBlockDetails and GetBlockDetails read and write the same byte layout: eight 4-byte floats,
 * then one BlockId/ValSel byte pair per input connection, 48 bytes in all. BlockDataDetailsUpdate
 * refreshes the eight floats from later data without writing back. The float property setters and
 * WriteInValaue push single values to the device at Id * 200 plus a per-variable offset. The
 * valsel-switched getters and setters let other code read and drive inputs by number as bool, int,
 * float or double.
 */
using System;
using System.Linq;
using System.ComponentModel;
using System.Text.Json.Serialization;
using System.Collections.Generic;
using System.Threading;
using valleLia.umsrSystem;
using valleLia.Blocks;

namespace valleLia.Blocks
{
	/// <summary>
	/// Inputs use valsel 0 and 1 for the two digital bits of DigiStateIn and 2 to 7 for the six
	/// float inputs. Outputs use 0 and 16 for the plain and inverted bit 0 of DigiStateOut, 38 and
	/// 39 for the two filtered floats, and 200 for Status.
	/// </summary>
	public class umsrBlock_Display_Bubble_Level : umsrBlock
	{
		/// <summary>
		/// Backing fields for the float properties below. InitBlockDetails and
		/// BlockDataDetailsUpdate write these fields directly, so those paths never trigger a
		/// device write; the property setters do.
		/// </summary>
		private float _x_var;
		private float _y_var;
		private float _offset_x_var;
		private float _offset_y__var;
		private float _filter_var;
		private float _x_filter_var;
		private float _y_filter_var;

		/// <summary>
		/// Maps the block-specific init status codes 1, 2 and 16 to localized strings and hands
		/// every other code to the base class, so a new code needs a case here only if the base
		/// text does not fit.
		/// </summary>
		protected override string GetInitStatusDescription(byte code)
		{
			switch (code)
			{
			case 1:
				return Resources.API_Strings.BF_display__BUBBLE_LEVEL__Status_DISPLAY_NOT_READY;
			case 2:
				return Resources.API_Strings.BF_display__BUBBLE_LEVEL__Status_PLATFORM_NOT_SUPPORTED;
			case 16:
				return Resources.API_Strings.BF_display__BUBBLE_LEVEL__Status_FUNCTION_UNAVAILABLE;
			default:
				return base.GetInitStatusDescription(code);
			}
		}

		/// <summary>
		/// name=visible; type=dig; valsel=0; bindig var=DigiStateIn_Bit0;
		/// </summary>
		public umsrBlockConnection Visible_Connection { get; set; } = new umsrBlockConnection()
		{
			DataType = BlockConnectionDataTyp.dig_type,
			DefaultValue = "0",
			Desc = Resources.API_Strings.BF_display__BUBBLE_LEVEL__din__VISIBLE_Desc,
			BindingVar = "DigiStateIn_Bit0",
			BindingConnectionVar = "Visible_Connection",
			InIndex = 0,
			IsIn = true,
			Label = "visible",
			conection_mem_offset_addr = 100,
			var_mem_offset_addr=60,
			ConID =0
		};

		/// <summary>
		/// name=set null; type=dig; valsel=1; bindig var=DigiStateIn_Bit1;
		/// </summary>
		public umsrBlockConnection Set_Null_Connection { get; set; } = new umsrBlockConnection()
		{
			DataType = BlockConnectionDataTyp.dig_type,
			DefaultValue = "0",
			Desc = Resources.API_Strings.BF_display__BUBBLE_LEVEL__din__SET_NULL_Desc,
			RisingEdgeIn = true,
			BindingVar = "DigiStateIn_Bit1",
			BindingConnectionVar = "Set_Null_Connection",
			InIndex = 1,
			IsIn = true,
			Label = "set null",
			conection_mem_offset_addr = 102,
			var_mem_offset_addr=60,
			ConID =1
		};

		/// <summary>
		/// name=x; type=float; valsel=2; bindig var=x_var;
		/// </summary>
		public umsrBlockConnection X_Connection { get; set; } = new umsrBlockConnection()
		{
			DataType = BlockConnectionDataTyp.float_type,
			DefaultValue = "0",
			ShowDiagramLine = false,
			Desc = Resources.API_Strings.BF_display__BUBBLE_LEVEL__nin__X__Desc,
			BindingVar = "x_var",
			BindingConnectionVar = "X_Connection",
			InIndex = 2,
			IsIn = true,
			Label = "x",
			conection_mem_offset_addr = 104,
			var_mem_offset_addr=68,
			ConID =32
		};

		/// <summary>
		/// name=y; type=float; valsel=3; bindig var=y_var;
		/// </summary>
		public umsrBlockConnection Y_Connection { get; set; } = new umsrBlockConnection()
		{
			DataType = BlockConnectionDataTyp.float_type,
			DefaultValue = "0",
			ShowDiagramLine = false,
			Desc = Resources.API_Strings.BF_display__BUBBLE_LEVEL__nin__Y__Desc,
			BindingVar = "y_var",
			BindingConnectionVar = "Y_Connection",
			InIndex = 3,
			IsIn = true,
			Label = "y",
			conection_mem_offset_addr = 106,
			var_mem_offset_addr=72,
			ConID =33
		};

		/// <summary>
		/// name=axis scale; type=float; valsel=4; bindig var=axis_scale_var;
		/// </summary>
		public umsrBlockConnection Axis_Scale_Connection { get; set; } = new umsrBlockConnection()
		{
			DataType = BlockConnectionDataTyp.float_type,
			DefaultValue = "50",
			ShowDiagramLine = false,
			Desc = Resources.API_Strings.BF_display__BUBBLE_LEVEL__nin__AXIS_SCALE__Desc,
			BindingVar = "axis_scale_var",
			BindingConnectionVar = "Axis_Scale_Connection",
			InIndex = 4,
			IsIn = true,
			Label = "axis scale",
			conection_mem_offset_addr = 108,
			var_mem_offset_addr=76,
			ConID =34
		};

		/// <summary>
		/// name=offset x; type=float; valsel=5; bindig var=offset_x_var;
		/// </summary>
		public umsrBlockConnection Offset_X_Connection { get; set; } = new umsrBlockConnection()
		{
			DataType = BlockConnectionDataTyp.float_type,
			DefaultValue = "0",
			ShowDiagramLine = false,
			Desc = Resources.API_Strings.BF_display__BUBBLE_LEVEL__nin__OFFSET_X__Desc,
			BindingVar = "offset_x_var",
			BindingConnectionVar = "Offset_X_Connection",
			InIndex = 5,
			IsIn = true,
			Label = "offset x",
			conection_mem_offset_addr = 110,
			var_mem_offset_addr=80,
			ConID =35
		};

		/// <summary>
		/// name=offset y ; type=float; valsel=6; bindig var=offset_y__var;
		/// </summary>
		public umsrBlockConnection Offset_Y__Connection { get; set; } = new umsrBlockConnection()
		{
			DataType = BlockConnectionDataTyp.float_type,
			DefaultValue = "0",
			ShowDiagramLine = false,
			Desc = Resources.API_Strings.BF_display__BUBBLE_LEVEL__nin__OFFSET_Y___Desc,
			BindingVar = "offset_y__var",
			BindingConnectionVar = "Offset_Y__Connection",
			InIndex = 6,
			IsIn = true,
			Label = "offset y ",
			conection_mem_offset_addr = 112,
			var_mem_offset_addr=84,
			ConID =36
		};

		/// <summary>
		/// name=filter; type=float; valsel=7; bindig var=filter_var;
		/// </summary>
		public umsrBlockConnection Filter_Connection { get; set; } = new umsrBlockConnection()
		{
			DataType = BlockConnectionDataTyp.float_type,
			DefaultValue = "0",
			ShowDiagramLine = false,
			Desc = Resources.API_Strings.BF_display__BUBBLE_LEVEL__nin__FILTER__Desc,
			BindingVar = "filter_var",
			BindingConnectionVar = "Filter_Connection",
			InIndex = 7,
			IsIn = true,
			Label = "filter",
			conection_mem_offset_addr = 114,
			var_mem_offset_addr=88,
			ConID =37
		};

		/// <summary>
		/// name=is visible; type=dig; valsel=0; bindig var=DigiStateOut_Bit0;
		/// </summary>
		public umsrBlockConnection Is_Visible_OutConnection { get; set; } = new umsrBlockConnection()
		{
			DataType = BlockConnectionDataTyp.dig_type,
			DefaultValue = "0",
			Desc = Resources.API_Strings.BF_display__BUBBLE_LEVEL__dout__IS_VISIBLE_Desc,
			BindingVar = "DigiStateOut_Bit0",
			BindingConnectionVar = "Is_Visible_OutConnection",
			InIndex = 0,
			IsIn = false,
			Label = "is visible",
			var_mem_offset_addr=60,
			ConID =0
		};

		/// <summary>
		/// name=NotIs_Visible; type=dig; valsel=16; bindig var=DigiStateOut_Bit16;
		/// </summary>
		public umsrBlockConnection NotIs_Visible_Connection { get; set; } = new umsrBlockConnection()
		{
			DataType = BlockConnectionDataTyp.dig_type,
			DefaultValue = "0",
			Desc = "Inverted: " + Resources.API_Strings.BF_display__BUBBLE_LEVEL__dout__IS_VISIBLE_Desc,
			ShowDiagramLine = false,
			IsNot = true,
			BindingVar = "DigiStateOut_Bit16",
			BindingConnectionVar = "NotIs_Visible_OutConnection",
			CanInSet = true,
			InIndex = 16,
			IsIn = false,
			Label = "",
			var_mem_offset_addr=60,
			ConID =16
		};

		/// <summary>
		/// name=x filter; type=float; valsel=38; bindig var=x_filter_var;
		/// </summary>
		public umsrBlockConnection X_Filter_OutConnection { get; set; } = new umsrBlockConnection()
		{
			DataType = BlockConnectionDataTyp.float_type,
			DefaultValue = "0",
			BindingConnectionVar = "X_Filter_OutConnection",
			Desc = Resources.API_Strings.BF_display__BUBBLE_LEVEL__nout__X_FILTER__Desc,
			BindingVar = "x_filter_var",
			InIndex = 38,
			IsIn = true,
			Label = "x filter",
			var_mem_offset_addr=92,
			ConID =38
		};

		/// <summary>
		/// name=y filter; type=float; valsel=39; bindig var=y_filter_var;
		/// </summary>
		public umsrBlockConnection Y_Filter_OutConnection { get; set; } = new umsrBlockConnection()
		{
			DataType = BlockConnectionDataTyp.float_type,
			DefaultValue = "0",
			BindingConnectionVar = "Y_Filter_OutConnection",
			Desc = Resources.API_Strings.BF_display__BUBBLE_LEVEL__nout__Y_FILTER__Desc,
			ShowDiagramLine = false,
			BindingVar = "y_filter_var",
			InIndex = 39,
			IsIn = true,
			Label = "y filter",
			var_mem_offset_addr=96,
			ConID =39
		};


		/// <summary>
		/// Byte offsets of each float within the block's memory window, used by WriteInValaue. They
		/// equal the var_mem_offset_addr values of the connections and the literal offsets in the
		/// property setters, so all three must change together; each step is 4 bytes, one float.
		/// </summary>
		public int x_var_memaddr = 68;
		public int y_var_memaddr = 72;
		/// <summary>
		/// Starts at 50 to match the Axis_Scale_Connection default and the value SetDefaults
		/// assigns, so the assignment through the setter in SetDefaults finds no change and sends
		/// nothing.
		/// </summary>
		private float _axis_scale_var = 50.0f;
		public int axis_scale_var_memaddr = 76;
		public int offset_x_var_memaddr = 80;
		public int offset_y__var_memaddr = 84;
		public int filter_var_memaddr = 88;
		public int x_filter_var_memaddr = 92;
		public int y_filter_var_memaddr = 96;

		/// <summary>
		/// Creates a block with factory defaults only; Id keeps whatever the base constructor
		/// leaves, and no extension code or stored data is applied.
		/// </summary>
		public umsrBlock_Display_Bubble_Level(umsrDevice dev)
			: base(dev)
		{
			SetDefaults();
		}
		/// <summary>
		/// Sets Id before SetDefaults so any device write from the setters inside SetDefaults
		/// already targets this block's address. InitByExtCode runs again after ExtCode is stored,
		/// because the call inside SetDefaults still saw the earlier value.
		/// </summary>
		public umsrBlock_Display_Bubble_Level(umsrDevice dev, byte id, Int32 ExtCode = 0)
			: base(dev)
		{
			Id = id;
			SetDefaults();
			MetaInfo.ExtCode = ExtCode;
			InitByExtCode();
		}

		/// <summary>
		/// Builds the block from a stored byte array: defaults first, then BlockInit with the
		/// array, then InitByExtCode once more so it sees the state BlockInit left.
		/// </summary>
		public umsrBlock_Display_Bubble_Level(umsrDevice dev, byte id, byte[] ba)
			: base(dev)
		{
			Id = id;
			SetDefaults();
			BlockInit(id, ba);
			InitByExtCode();
		}

		/// <summary>
		/// Setzt die fabrikseitigen Einstellungen nach einem Hardware-Reset oder einer Umbenennung
		/// </summary>
		public override void SetDefaults()
		{
			//Fest
			DataLength = 40;
			// Fixed identity of the block: group code, function code, names, labels and symbol
			// image. None of these depend on device data.
			BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_DISPLAY;
			BlockName = Resources.API_Strings.BFGroup__display__Name;
			BlockLabel = "disp";
			BlockDesc = Resources.API_Strings.BFGroup__display__Desc;
			FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_DISPLAY_BUBBLE_LEVEL;
			Name = Resources.API_Strings.BF_display__BUBBLE_LEVEL__Name;
			Desc = Resources.API_Strings.BF_display__BUBBLE_LEVEL__Desc;
			Label = "bl";
			SymbolFile = "block_image2/bubble_level.png";
			SymbolFileOrg = "block_image2/bubble_level.png";
			ValueVataTyp = Convert.ToUInt32(255);
			this.MetaInfo.Format = 1;
			this.MetaInfo.Name = Resources.API_Strings.BF_display__BUBBLE_LEVEL__DefaultName;
			this.MetaInfo.PosX = 0;
			this.MetaInfo.PosY = 0;
			this.MetaInfo.ImgAlt = 0;
			// Display metadata defaults: origin position, height 100 and a degree unit.
			this.MetaInfo.SizeY = (UInt16)100;
			this.MetaInfo.Unit = "°";
			MetaInfo.Setting = Convert.ToUInt16( 65535);

			// Clears the parameter word and lets a bound ParamBitField refresh its views; the
			// null-conditional call skips that when no bit field exists.
			Param = 0;
			this.ParamBitField?.AllPropertychanged();
			DigiStateIn = 0;
			DigiStateIn = 0;
			// Variables go through the property setters. When a device with commands is attached
			// and a value differs from the current one, the value is also written to the device;
			// equal values return early and send nothing.
			x_var = Convert.ToSingle(0);
			y_var = Convert.ToSingle(0);
			axis_scale_var = Convert.ToSingle(50);
			offset_x_var = Convert.ToSingle(0);
			offset_y__var = Convert.ToSingle(0);
			filter_var = Convert.ToSingle(0);
			x_filter_var = Convert.ToSingle(0);
			y_filter_var = Convert.ToSingle(0);
			// Rebuilds the connection arrays and unlinks every input, so restoring defaults also
			// drops all wiring to other blocks.
			InitConnektionLists();
			InitByExtCode();
		}



		/// <summary>
		/// liest die Blockvariablen und die Eingangsverbindungen aus dem eingelesenen Array
		/// </summary>
		// ReSharper disable once FlagArgument
		public override void InitBlockDetails(byte id, byte[] ba, ref int pos)
		{
			// Reads in the order GetBlockDetails writes: eight 4-byte floats, then a BlockId and a
			// ValSel byte for each input in InConnectionList order. pos ends 48 bytes further on
			// so the caller can continue with the next section.
			_x_var = BitConverter.ToSingle(ba, pos);
			pos += 4;
			_y_var = BitConverter.ToSingle(ba, pos);
			pos += 4;
			_axis_scale_var = BitConverter.ToSingle(ba, pos);
			pos += 4;
			_offset_x_var = BitConverter.ToSingle(ba, pos);
			pos += 4;
			_offset_y__var = BitConverter.ToSingle(ba, pos);
			pos += 4;
			_filter_var = BitConverter.ToSingle(ba, pos);
			pos += 4;
			_x_filter_var = BitConverter.ToSingle(ba, pos);
			pos += 4;
			_y_filter_var = BitConverter.ToSingle(ba, pos);
			pos += 4;
			// Only the eight inputs carry link bytes; outputs store no BlockId/ValSel in this
			// layout.
			Visible_Connection.BlockId = ba[pos];
			pos += 1;
			Visible_Connection.ValSel = ba[pos];
			pos += 1;
			Set_Null_Connection.BlockId = ba[pos];
			pos += 1;
			Set_Null_Connection.ValSel = ba[pos];
			pos += 1;
			X_Connection.BlockId = ba[pos];
			pos += 1;
			X_Connection.ValSel = ba[pos];
			pos += 1;
			Y_Connection.BlockId = ba[pos];
			pos += 1;
			Y_Connection.ValSel = ba[pos];
			pos += 1;
			Axis_Scale_Connection.BlockId = ba[pos];
			pos += 1;
			Axis_Scale_Connection.ValSel = ba[pos];
			pos += 1;
			Offset_X_Connection.BlockId = ba[pos];
			pos += 1;
			Offset_X_Connection.ValSel = ba[pos];
			pos += 1;
			Offset_Y__Connection.BlockId = ba[pos];
			pos += 1;
			Offset_Y__Connection.ValSel = ba[pos];
			pos += 1;
			Filter_Connection.BlockId = ba[pos];
			pos += 1;
			Filter_Connection.ValSel = ba[pos];
			pos += 1;

		}

		/// <summary>
		/// Refreshes the eight floats from a data update, in the same order and width as
		/// InitBlockDetails but without connection bytes, so pos moves on by 32.
		/// </summary>
		public override void BlockDataDetailsUpdate(byte[] ba, ref int pos)
		{
			{
				float i = 0.0f;
				i = BitConverter.ToSingle(ba, pos);
				pos += 4;
				// Raises PropertyChanged only when the value differs. NaN never compares equal, so
				// a NaN value raises the event on every update.
				if (_x_var != i)
				{
					// Writes the field, not the property, so a value coming from the device is not
					// echoed back to it.
					_x_var = i;
					OnPropertyChanged(new PropertyChangedEventArgs("x_var"));

				}
			}
			{
				float i = 0.0f;
				i = BitConverter.ToSingle(ba, pos);
				pos += 4;
				if (_y_var != i)
				{
					_y_var = i;
					OnPropertyChanged(new PropertyChangedEventArgs("y_var"));

				}
			}
			{
				float i = 0.0f;
				i = BitConverter.ToSingle(ba, pos);
				pos += 4;
				if (_axis_scale_var != i)
				{
					_axis_scale_var = i;
					OnPropertyChanged(new PropertyChangedEventArgs("axis_scale_var"));

				}
			}
			{
				float i = 0.0f;
				i = BitConverter.ToSingle(ba, pos);
				pos += 4;
				if (_offset_x_var != i)
				{
					_offset_x_var = i;
					OnPropertyChanged(new PropertyChangedEventArgs("offset_x_var"));

				}
			}
			{
				float i = 0.0f;
				i = BitConverter.ToSingle(ba, pos);
				pos += 4;
				if (_offset_y__var != i)
				{
					_offset_y__var = i;
					OnPropertyChanged(new PropertyChangedEventArgs("offset_y__var"));

				}
			}
			{
				float i = 0.0f;
				i = BitConverter.ToSingle(ba, pos);
				pos += 4;
				if (_filter_var != i)
				{
					_filter_var = i;
					OnPropertyChanged(new PropertyChangedEventArgs("filter_var"));

				}
			}
			{
				float i = 0.0f;
				i = BitConverter.ToSingle(ba, pos);
				pos += 4;
				if (_x_filter_var != i)
				{
					_x_filter_var = i;
					OnPropertyChanged(new PropertyChangedEventArgs("x_filter_var"));

				}
			}
			{
				float i = 0.0f;
				i = BitConverter.ToSingle(ba, pos);
				pos += 4;
				if (_y_filter_var != i)
				{
					_y_filter_var = i;
					OnPropertyChanged(new PropertyChangedEventArgs("y_filter_var"));

				}
			}
		}

		/// <summary>
		/// Serialises into a caller-owned array in exactly the layout InitBlockDetails reads; ba
		/// must have 48 bytes free from pos or the writes throw. Both sides use BitConverter's host
		/// byte order, so a round trip through these two methods reproduces the values.
		/// </summary>
		public override void GetBlockDetails(byte id, byte[] ba, ref int pos)
		{
			byte[] bat;
			bat = BitConverter.GetBytes(x_var);
			Buffer.BlockCopy(bat, 0, ba, pos, bat.Length);
			pos += 4;
			bat = BitConverter.GetBytes(y_var);
			Buffer.BlockCopy(bat, 0, ba, pos, bat.Length);
			pos += 4;
			bat = BitConverter.GetBytes(axis_scale_var);
			Buffer.BlockCopy(bat, 0, ba, pos, bat.Length);
			pos += 4;
			bat = BitConverter.GetBytes(offset_x_var);
			Buffer.BlockCopy(bat, 0, ba, pos, bat.Length);
			pos += 4;
			bat = BitConverter.GetBytes(offset_y__var);
			Buffer.BlockCopy(bat, 0, ba, pos, bat.Length);
			pos += 4;
			bat = BitConverter.GetBytes(filter_var);
			Buffer.BlockCopy(bat, 0, ba, pos, bat.Length);
			pos += 4;
			bat = BitConverter.GetBytes(x_filter_var);
			Buffer.BlockCopy(bat, 0, ba, pos, bat.Length);
			pos += 4;
			bat = BitConverter.GetBytes(y_filter_var);
			Buffer.BlockCopy(bat, 0, ba, pos, bat.Length);
			pos += 4;
			// Each input's link is written as BlockId then ValSel. An input left unlinked since
			// InitConnektionLists writes 255 and 0.
			ba[pos] = Visible_Connection.BlockId;
			pos += 1;
			ba[pos] = Visible_Connection.ValSel;
			pos += 1;
			ba[pos] = Set_Null_Connection.BlockId;
			pos += 1;
			ba[pos] = Set_Null_Connection.ValSel;
			pos += 1;
			ba[pos] = X_Connection.BlockId;
			pos += 1;
			ba[pos] = X_Connection.ValSel;
			pos += 1;
			ba[pos] = Y_Connection.BlockId;
			pos += 1;
			ba[pos] = Y_Connection.ValSel;
			pos += 1;
			ba[pos] = Axis_Scale_Connection.BlockId;
			pos += 1;
			ba[pos] = Axis_Scale_Connection.ValSel;
			pos += 1;
			ba[pos] = Offset_X_Connection.BlockId;
			pos += 1;
			ba[pos] = Offset_X_Connection.ValSel;
			pos += 1;
			ba[pos] = Offset_Y__Connection.BlockId;
			pos += 1;
			ba[pos] = Offset_Y__Connection.ValSel;
			pos += 1;
			ba[pos] = Filter_Connection.BlockId;
			pos += 1;
			ba[pos] = Filter_Connection.ValSel;
			pos += 1;


		}

		/// <summary>
		/// Einqangsvariablen
		/// </summary>
		public Boolean digin_Visible
		{
			// Bit 0 of DigiStateIn holds the visible input.
			get 
			{ 
				return (this.DigiStateIn & (1 << 0)) != 0;
			}
			// Only a real change sets or clears the bit and raises the event, so assigning the
			// same value twice stays silent.
			set 
			{ 
				var bv = ((this.DigiStateIn & (1 << 0)) != 0);
				if (value != bv)
				{
					if (value)
					{
						this.DigiStateIn = (UInt16)(this.DigiStateIn | (1 << 0));
					}
					else {
						this.DigiStateIn = (UInt16)(this.DigiStateIn & ~((1) << 0));
					}
					OnPropertyChanged("digin_Visible");
				}
			}
		}

		/// <summary>
		/// Bit 1 of DigiStateIn holds the set null input, whose connection is flagged RisingEdgeIn.
		/// </summary>
		public Boolean digin_Set_Null
		{
			get 
			{ 
				return (this.DigiStateIn & (1 << 1)) != 0;
			}
			set 
			{ 
				var bv = ((this.DigiStateIn & (1 << 1)) != 0);
				if (value != bv)
				{
					if (value)
					{
						this.DigiStateIn = (UInt16)(this.DigiStateIn | (1 << 1));
					}
					else {
						this.DigiStateIn = (UInt16)(this.DigiStateIn & ~((1) << 1));
					}
					OnPropertyChanged("digin_Set_Null");
				}
			}
		}

		/// <summary>
		/// Ausgangsvariablen
		/// </summary>
		public Boolean digout_Is_Visible
		{
			// Read-only: this bit lives in DigiStateOut and is not set from this class.
			get 
			{ 
				return (this.DigiStateOut & (1 << 0)) != 0;
			}
		}


		/// <summary>
		/// Setter order: skip equal values, send the 4 float bytes to address Id * 200 + 68 when
		/// Device and its commands exist, then store and notify. For Id 3 that address is 668.
		/// Without a device the value is still stored locally.
		/// </summary>
		public float x_var
		{
			get { return _x_var; }
			set
			{
				if (_x_var == value) return;
				if (Device != null)
					if (Device.commands != null)
					{ Device.commands.umsr_BlockSetBlockConfig((uint)(this.Id * 200 + 68), 4, BitConverter.GetBytes(value)); }
				_x_var = value;
				OnPropertyChanged(new PropertyChangedEventArgs("x_var"));
			}
		}

		/// <summary>
		/// Same pattern at offset 72; Id 3 gives 672.
		/// </summary>
		public float y_var
		{
			get { return _y_var; }
			set
			{
				if (_y_var == value) return;
				if (Device != null)
					if (Device.commands != null)
					{ Device.commands.umsr_BlockSetBlockConfig((uint)(this.Id * 200 + 72), 4, BitConverter.GetBytes(value)); }
				_y_var = value;
				OnPropertyChanged(new PropertyChangedEventArgs("y_var"));
			}
		}

		/// <summary>
		/// Same pattern at offset 76.
		/// </summary>
		public float axis_scale_var
		{
			get { return _axis_scale_var; }
			set
			{
				if (_axis_scale_var == value) return;
				if (Device != null)
					if (Device.commands != null)
					{ Device.commands.umsr_BlockSetBlockConfig((uint)(this.Id * 200 + 76), 4, BitConverter.GetBytes(value)); }
				_axis_scale_var = value;
				OnPropertyChanged(new PropertyChangedEventArgs("axis_scale_var"));
			}
		}

		/// <summary>
		/// Same pattern at offset 80.
		/// </summary>
		public float offset_x_var
		{
			get { return _offset_x_var; }
			set
			{
				if (_offset_x_var == value) return;
				if (Device != null)
					if (Device.commands != null)
					{ Device.commands.umsr_BlockSetBlockConfig((uint)(this.Id * 200 + 80), 4, BitConverter.GetBytes(value)); }
				_offset_x_var = value;
				OnPropertyChanged(new PropertyChangedEventArgs("offset_x_var"));
			}
		}

		/// <summary>
		/// Same pattern at offset 84.
		/// </summary>
		public float offset_y__var
		{
			get { return _offset_y__var; }
			set
			{
				if (_offset_y__var == value) return;
				if (Device != null)
					if (Device.commands != null)
					{ Device.commands.umsr_BlockSetBlockConfig((uint)(this.Id * 200 + 84), 4, BitConverter.GetBytes(value)); }
				_offset_y__var = value;
				OnPropertyChanged(new PropertyChangedEventArgs("offset_y__var"));
			}
		}

		/// <summary>
		/// Same pattern at offset 88.
		/// </summary>
		public float filter_var
		{
			get { return _filter_var; }
			set
			{
				if (_filter_var == value) return;
				if (Device != null)
					if (Device.commands != null)
					{ Device.commands.umsr_BlockSetBlockConfig((uint)(this.Id * 200 + 88), 4, BitConverter.GetBytes(value)); }
				_filter_var = value;
				OnPropertyChanged(new PropertyChangedEventArgs("filter_var"));
			}
		}

		/// <summary>
		/// Same pattern at offset 92. Unlike digout_Is_Visible, this output variable can also be
		/// assigned through its setter.
		/// </summary>
		public float x_filter_var
		{
			get { return _x_filter_var; }
			set
			{
				if (_x_filter_var == value) return;
				if (Device != null)
					if (Device.commands != null)
					{ Device.commands.umsr_BlockSetBlockConfig((uint)(this.Id * 200 + 92), 4, BitConverter.GetBytes(value)); }
				_x_filter_var = value;
				OnPropertyChanged(new PropertyChangedEventArgs("x_filter_var"));
			}
		}

		/// <summary>
		/// Same pattern at offset 96, the last float of the window.
		/// </summary>
		public float y_filter_var
		{
			get { return _y_filter_var; }
			set
			{
				if (_y_filter_var == value) return;
				if (Device != null)
					if (Device.commands != null)
					{ Device.commands.umsr_BlockSetBlockConfig((uint)(this.Id * 200 + 96), 4, BitConverter.GetBytes(value)); }
				_y_filter_var = value;
				OnPropertyChanged(new PropertyChangedEventArgs("y_filter_var"));
			}
		}


		/// <summary>
		/// Builds the arrays the diagram uses. Every input is reset to BlockId 255 with ValSel 0
		/// and listed in valsel order, the four outputs are listed as declared, and each connection
		/// gets this block as parent. The counts come out as 6 numeric and 2 digital inputs, and 2
		/// numeric and 2 digital outputs. The internal variable list stays empty.
		/// </summary>
		public void InitConnektionLists()
		{
			List<umsrBlockConnection> inconlist = new List<umsrBlockConnection>();
			List<umsrBlockConnection> outconlist = new List<umsrBlockConnection> ();
			List<umsrInternVarDesc> internvarlist = new List<umsrInternVarDesc>();
			//Eingangsverbindungen
			{
				Visible_Connection.BlockId = 255;
				Visible_Connection.ValSel = 0;
				inconlist.Add(Visible_Connection);
			}
			{
				Set_Null_Connection.BlockId = 255;
				Set_Null_Connection.ValSel = 0;
				inconlist.Add(Set_Null_Connection);
			}
			{
				X_Connection.BlockId = 255;
				X_Connection.ValSel = 0;
				inconlist.Add(X_Connection);
			}
			{
				Y_Connection.BlockId = 255;
				Y_Connection.ValSel = 0;
				inconlist.Add(Y_Connection);
			}
			{
				Axis_Scale_Connection.BlockId = 255;
				Axis_Scale_Connection.ValSel = 0;
				inconlist.Add(Axis_Scale_Connection);
			}
			{
				Offset_X_Connection.BlockId = 255;
				Offset_X_Connection.ValSel = 0;
				inconlist.Add(Offset_X_Connection);
			}
			{
				Offset_Y__Connection.BlockId = 255;
				Offset_Y__Connection.ValSel = 0;
				inconlist.Add(Offset_Y__Connection);
			}
			{
				Filter_Connection.BlockId = 255;
				Filter_Connection.ValSel = 0;
				inconlist.Add(Filter_Connection);
			}



			{
				outconlist.Add(Is_Visible_OutConnection);
			}
			{
				outconlist.Add(NotIs_Visible_Connection);
			}
			{
				outconlist.Add(X_Filter_OutConnection);
			}
			{
				outconlist.Add(Y_Filter_OutConnection);
			}

			// Anything not dig_type counts as numeric, so an added connection of another type is
			// counted here without further changes.
			NumericOutConnectionCount = outconlist.Where(b => b.DataType != BlockConnectionDataTyp.dig_type).Count();
			NumericInConnectionCout = inconlist.Where(b => b.DataType != BlockConnectionDataTyp.dig_type).Count();
			DigitalOutConnectionCount = outconlist.Where(b => b.DataType == BlockConnectionDataTyp.dig_type).Count();
			DigitalInConnectionCount = inconlist.Where(b => b.DataType == BlockConnectionDataTyp.dig_type).Count();

			// Parent links are set on every rebuild, since the same connection objects are reused
			// each time.
			foreach (umsrBlockConnection c in inconlist)
			{
				c.parentblock = this;
			}
			foreach (umsrBlockConnection c in outconlist)
			{
				c.parentblock = this;
			}

			InConnectionList = inconlist.ToArray();
			OutConnectionList = outconlist.ToArray();
			InternVariableList = internvarlist.ToArray();
		}
		/// <summary>
		/// Reads an input as bool: valsel 0 and 1 test bits 0 and 1 of DigiStateIn, and 2 to 7 are
		/// true for any non-zero float. Any other valsel leaves val untouched and returns false.
		/// </summary>
		public override Boolean GetInConValue(Int32 valsel, ref Boolean val)
		{
			switch (valsel)
			{
			case 0:
				val = ((this.DigiStateIn & 1 << 0) != 0);
				return true;
			case 1:
				val = ((this.DigiStateIn & 1 << 1) != 0);
				return true;
			case 2:
				val = (this.x_var != 0);
				return true;
			case 3:
				val = (this.y_var != 0);
				return true;
			case 4:
				val = (this.axis_scale_var != 0);
				return true;
			case 5:
				val = (this.offset_x_var != 0);
				return true;
			case 6:
				val = (this.offset_y__var != 0);
				return true;
			case 7:
				val = (this.filter_var != 0);
				return true;

			}
			return false;
		}
		/// <summary>
		/// Int view: digital inputs give 1 or 0, and floats are cast, which truncates toward zero,
		/// e.g. 2.7 becomes 2 and -2.7 becomes -2.
		/// </summary>
		public override Boolean GetInConValue(Int32 valsel, ref Int32 val)
		{
			switch (valsel)
			{
			case 0:
				val = (((this.DigiStateIn & 1 << 0) != 0)) ? 1 : 0;
				return true;
			case 1:
				val = (((this.DigiStateIn & 1 << 1) != 0)) ? 1 : 0;
				return true;
			case 2:
				val = (Int32)this.x_var;
				return true;
			case 3:
				val = (Int32)this.y_var;
				return true;
			case 4:
				val = (Int32)this.axis_scale_var;
				return true;
			case 5:
				val = (Int32)this.offset_x_var;
				return true;
			case 6:
				val = (Int32)this.offset_y__var;
				return true;
			case 7:
				val = (Int32)this.filter_var;
				return true;

			}
			return false;
		}
		/// <summary>
		/// Float view: digital inputs give 1.0 or 0.0, and float inputs are returned as stored.
		/// </summary>
		public override Boolean GetInConValue(Int32 valsel, ref Single val)
		{
			switch (valsel)
			{
			case 0:
				val = (((this.DigiStateIn & 1 << 0) != 0)) ? 1.0f : 0.0f;
				return true;
			case 1:
				val = (((this.DigiStateIn & 1 << 1) != 0)) ? 1.0f : 0.0f;
				return true;
			case 2:
				val = Convert.ToSingle(this.x_var);
				return true;
			case 3:
				val = Convert.ToSingle(this.y_var);
				return true;
			case 4:
				val = Convert.ToSingle(this.axis_scale_var);
				return true;
			case 5:
				val = Convert.ToSingle(this.offset_x_var);
				return true;
			case 6:
				val = Convert.ToSingle(this.offset_y__var);
				return true;
			case 7:
				val = Convert.ToSingle(this.filter_var);
				return true;

			}
			return false;
		}
		/// <summary>
		/// Double view without a success flag. An unknown valsel returns 0.0, which cannot be told
		/// apart from a real zero.
		/// </summary>
		public override double GetInConValue(Int32 valsel)
		{
			switch (valsel)
			{
			case 0:
				return ((((this.DigiStateIn & 1 << 0) != 0)) ? 1.0 : 0.0);
			case 1:
				return ((((this.DigiStateIn & 1 << 1) != 0)) ? 1.0 : 0.0);
			case 2:
				return Convert.ToDouble(this.x_var);
			case 3:
				return Convert.ToDouble(this.y_var);
			case 4:
				return Convert.ToDouble(this.axis_scale_var);
			case 5:
				return Convert.ToDouble(this.offset_x_var);
			case 6:
				return Convert.ToDouble(this.offset_y__var);
			case 7:
				return Convert.ToDouble(this.filter_var);

			}
			return 0.0;
		}
		/// <summary>
		/// Drives an input from a bool. Digital bits are set or cleared in DigiStateIn; float
		/// inputs become 1 or 0 through their setters, so those also reach the device when one is
		/// attached. An unknown valsel is ignored.
		/// </summary>
		public override void SetInConValue(Int32 valsel, Boolean val)
		{
			switch (valsel)
			{
			case 0:
				if (val)
				{
					this.DigiStateIn = (UInt16)(this.DigiStateIn | (1 << 0));
				}
				else
				{
					this.DigiStateIn = (UInt16)(this.DigiStateIn & ~((1) << 0));
				}
				return;
			case 1:
				if (val)
				{
					this.DigiStateIn = (UInt16)(this.DigiStateIn | (1 << 1));
				}
				else
				{
					this.DigiStateIn = (UInt16)(this.DigiStateIn & ~((1) << 1));
				}
				return;
			case 2:
				this.x_var = val ? 1 : 0;
				return;
			case 3:
				this.y_var = val ? 1 : 0;
				return;
			case 4:
				this.axis_scale_var = val ? 1 : 0;
				return;
			case 5:
				this.offset_x_var = val ? 1 : 0;
				return;
			case 6:
				this.offset_y__var = val ? 1 : 0;
				return;
			case 7:
				this.filter_var = val ? 1 : 0;
				return;

			}
			return;
		}
		/// <summary>
		/// Int input: any non-zero value sets a digital bit. Float inputs take the value converted
		/// to float, which rounds above 2^24, e.g. 16777217 becomes 16777216.
		/// </summary>
		public override void SetInConValue(Int32 valsel, Int32 val)
		{
			switch (valsel)
			{
			case 0:
				if (val != 0)
				{
					this.DigiStateIn = (UInt16)(this.DigiStateIn | (1 << 0));
				}
				else
				{
					this.DigiStateIn = (UInt16)(this.DigiStateIn & ~((1) << 0));
				}
				return;
			case 1:
				if (val != 0)
				{
					this.DigiStateIn = (UInt16)(this.DigiStateIn | (1 << 1));
				}
				else
				{
					this.DigiStateIn = (UInt16)(this.DigiStateIn & ~((1) << 1));
				}
				return;
			case 2:
				this.x_var = val;
				return;
			case 3:
				this.y_var = val;
				return;
			case 4:
				this.axis_scale_var = val;
				return;
			case 5:
				this.offset_x_var = val;
				return;
			case 6:
				this.offset_y__var = val;
				return;
			case 7:
				this.filter_var = val;
				return;

			}
			return;
		}
		/// <summary>
		/// Float input: any value that differs from 0.0 sets a digital bit, so NaN sets it while
		/// -0.0 clears it.
		/// </summary>
		public override void SetInConValue(Int32 valsel, Single val)
		{
			switch (valsel)
			{
			case 0:
				if (val != 0.0f)
				{
					this.DigiStateIn = (UInt16)(this.DigiStateIn | (1 << 0));
				}
				else
				{
					this.DigiStateIn = (UInt16)(this.DigiStateIn & ~((1) << 0));
				}
				return;
			case 1:
				if (val != 0.0f)
				{
					this.DigiStateIn = (UInt16)(this.DigiStateIn | (1 << 1));
				}
				else
				{
					this.DigiStateIn = (UInt16)(this.DigiStateIn & ~((1) << 1));
				}
				return;
			case 2:
				this.x_var = val;
				return;
			case 3:
				this.y_var = val;
				return;
			case 4:
				this.axis_scale_var = val;
				return;
			case 5:
				this.offset_x_var = val;
				return;
			case 6:
				this.offset_y__var = val;
				return;
			case 7:
				this.filter_var = val;
				return;

			}
			return;
		}
		/// <summary>
		/// Pushes the current value of one input to device memory at Id * 200 plus that variable's
		/// offset, guarded by DataUpdateLock. If the lock is not obtained within 1000 ms, the
		/// method returns without writing and without signalling it.
		/// </summary>
		public override void WriteInValaue(Int32 valsel)
		{
			if (!Monitor.TryEnter(DataUpdateLock, 1000))
				return;
			try
			{
				Byte[] ba = null;
				int memaddr = 0;

				switch (valsel)
				{
				// Both digital inputs share one word, so either valsel sends the full DigiStateIn
				// as 2 bytes, including the other bit's current state.
				case 0:
					ba = BitConverter.GetBytes(this.DigiStateIn);
					memaddr = this.DigiStateInAddrOffset;
					break;
				case 1:
					ba = BitConverter.GetBytes(this.DigiStateIn);
					memaddr = this.DigiStateInAddrOffset;
					break;
				case 2:
					ba = BitConverter.GetBytes(this.x_var);
					memaddr = this.x_var_memaddr;
					break;
				case 3:
					ba = BitConverter.GetBytes(this.y_var);
					memaddr = this.y_var_memaddr;
					break;
				case 4:
					ba = BitConverter.GetBytes(this.axis_scale_var);
					memaddr = this.axis_scale_var_memaddr;
					break;
				case 5:
					ba = BitConverter.GetBytes(this.offset_x_var);
					memaddr = this.offset_x_var_memaddr;
					break;
				case 6:
					ba = BitConverter.GetBytes(this.offset_y__var);
					memaddr = this.offset_y__var_memaddr;
					break;
				case 7:
					ba = BitConverter.GetBytes(this.filter_var);
					memaddr = this.filter_var_memaddr;
					break;

				}

				// An unknown valsel leaves ba null and nothing is sent; float cases send 4 bytes.
				if (ba != null)
					Device.commands.umsr_BlockSetBlockConfig((uint)(this.Id * 200 + memaddr), (uint)(ba.Length), ba);
			}
			finally
			{
				// Released in finally so an exception from the send does not leave the lock held.
				Monitor.Exit(DataUpdateLock);
			}

		}
		/// <summary>
		/// Reads an output as bool: 200 is true for any non-zero Status, 0 is bit 0 of
		/// DigiStateOut, 16 is its inverse, and 38 and 39 test the filtered floats for non-zero.
		/// Other valsels return false.
		/// </summary>
		public override Boolean GetConValue(Int32 valsel, ref Boolean val)
		{
			switch (valsel)
			{
			case 200:
				val = (this.Status != 0);
				return true;
			case 0:
				val = ((this.DigiStateOut & 1 << 0) != 0);
				return true;
			case 16:
				// Inverted output: true when bit 0 is clear, matching the IsNot flag on
				// NotIs_Visible_Connection.
				val = ((this.DigiStateOut & 1 << 0) == 0);
				return true;
			case 38:
				val = (this.x_filter_var != 0);
				return true;
			case 39:
				val = (this.y_filter_var != 0);
				return true;

			}
			return false;
		}
		/// <summary>
		/// Int view of outputs: Status is returned whole, and the filtered floats are truncated
		/// toward zero.
		/// </summary>
		public override Boolean GetConValue(Int32 valsel, ref Int32 val)
		{
			switch (valsel)
			{
			case 200:
				val = this.Status;
				return true;
			case 0:
				val = (((this.DigiStateOut & 1 << 0) != 0)) ? 1 : 0;
				return true;
			case 16:
				val = (((this.DigiStateOut & 1 << 0) == 0)) ? 1 : 0;
				return true;
			case 38:
				val = (Int32)this.x_filter_var;
				return true;
			case 39:
				val = (Int32)this.y_filter_var;
				return true;

			}
			return false;
		}
		/// <summary>
		/// Float view of outputs, with the same valsel meanings as the bool and int versions.
		/// </summary>
		public override Boolean GetConValue(Int32 valsel, ref Single val)
		{
			switch (valsel)
			{
			case 200:
				val = this.Status;
				return true;
			case 0:
				val = (((this.DigiStateOut & 1 << 0) != 0)) ? 1.0f : 0.0f;
				return true;
			case 16:
				// Gives 1.0 when bit 0 is clear, the same inversion as the other two overloads.
				val = (((this.DigiStateOut & 1 << 0) != 0)) ? 0.0f : 1.0f;
				return true;
			case 38:
				val = Convert.ToSingle(this.x_filter_var);
				return true;
			case 39:
				val = Convert.ToSingle(this.y_filter_var);
				return true;

			}
			return false;
		}
		/// <summary>
		/// Types of the output valsels, matching GetConValue. Status reports as int_type, and any
		/// valsel without a case gives No.
		/// </summary>
		public override BlockConnectionDataTyp GetOutConnectionDataTyp(Int32 valsel)
		{
			switch (valsel)
			{
			case 200:
				return BlockConnectionDataTyp.int_type;
			case 0:
				return BlockConnectionDataTyp.dig_type;
			case 16:
				return BlockConnectionDataTyp.dig_type;
			case 38:
				return BlockConnectionDataTyp.float_type;
			case 39:
				return BlockConnectionDataTyp.float_type;

			}
			return BlockConnectionDataTyp.No;
		}
		/// <summary>
		/// Types of input valsels 0 to 7, matching the DataType set on each input connection; other
		/// numbers give No.
		/// </summary>
		public override BlockConnectionDataTyp GetInConnectionDataTyp(Int32 valsel)
		{
			switch (valsel)
			{
			case 0:
				return BlockConnectionDataTyp.dig_type;
			case 1:
				return BlockConnectionDataTyp.dig_type;
			case 2:
				return BlockConnectionDataTyp.float_type;
			case 3:
				return BlockConnectionDataTyp.float_type;
			case 4:
				return BlockConnectionDataTyp.float_type;
			case 5:
				return BlockConnectionDataTyp.float_type;
			case 6:
				return BlockConnectionDataTyp.float_type;
			case 7:
				return BlockConnectionDataTyp.float_type;

			}
			return BlockConnectionDataTyp.No;
		}

	}
}
