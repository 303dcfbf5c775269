/*
 * Models one block whose inputs are three digital request bits, three float values (x, val, delta)
 * and three int values (blink time, default color, blink color), and whose outputs are two int
 * colors (rgb and grb). It keeps a local mirror of the block's record in device memory. Records
 * are spaced 200 bytes apart by Id, so a single value is sent to Id*200 plus its offset through
 * Device.commands, either from a property setter or from WriteInValaue. InitBlockDetails loads the
 * values and input links from a byte buffer, GetBlockDetails writes them back in the same order,
 * and BlockDataDetailsUpdate refreshes only the values. The GetInConValue and SetInConValue
 * overloads address inputs by index 0..8, while GetConValue addresses outputs by ConID 35, 36 and
 * 200.
 */
using System;
using System.Text;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading;
using System.Linq;
using valleLia.Blocks;
using valleLia.umsrSystem;
using valleLia.Resources;
using System.Reflection.Emit;


namespace valleLia.Blocks {
	// Analogwertverarbeitung
	//  x var, float
	//  val var, float
	//  delta var, float
	//  rgb_color var, int
	//  grb_color var, int
	//  blink_time var, int
	//  default_color var, int
	//  blink_color var, int

	// Eingänge
	//  REQUESTS
	//  enable
	//  set default
	//  blink
	//  
	//  x
	//  val
	//  delta
	//  blink time
	//  default color
	//  blink color
	//  
	// 9 connections
	//  
	//  3 INTs, 3 FLOATs, 3 DIGs


	// Ausgänge
	//  rgb color
	//  grb color
	//  

	// 2 connections 
	//  
	//  2 INTs, 0 FLOATs, 0 DIGs

	public class umsrBlock_Analogwertverarbeitung_RGB_Indicator:umsrBlock {
		public override bool HasEnableFunctionIn { get; set; } = true; // hat diese Block der Funktion ENABLE. bei FALSE macht das Einschalten des Bloks nichts und der Block initialisiert sich als auto start block

		/// <summary>
		/// Status code 16 gets this block's own localized text; every other code falls back to the
		/// base class's descriptions.
		/// </summary>
		protected override string GetInitStatusDescription(byte code) {
			switch(code) {
				case 16:
					return global::valleLia.Resources.API_Strings.BF_analogwertverarbeitung__RGB_INDICATOR__Status_FUNCTION_UNAVAILABLE;

				default:
					return base.GetInitStatusDescription(code);
			}
		}

		/// <summary>
		/// Input connections: InIndex 0..8 is the valsel that the GetInConValue, SetInConValue,
		/// WriteInValaue and GetInConnectionDataTyp switches use, so it must stay in step with
		/// them. The three digital inputs share var_mem_offset_addr 60 because they are bits 0..2
		/// of DigiStateIn. conection_mem_offset_addr steps by 2 from 100 because each link is one
		/// BlockId byte plus one ValSel byte.
		/// </summary>
		public umsrBlockConnection Enable_Connection { get; set; } = new umsrBlockConnection {DataType = BlockConnectionDataTyp.dig_type,DefaultValue = "0",Desc = API_Strings.BF_analogwertverarbeitung__RGB_INDICATOR__din__ENABLE_Desc,BindingVar = "DigiStateIn_Bit0",BindingConnectionVar = "Enable_Connection",InIndex = 0,IsIn = true,Label = "enable",conection_mem_offset_addr = 100,var_mem_offset_addr = 60,ConID = 0};
		public umsrBlockConnection Set_Default_Connection { get; set; } = new umsrBlockConnection {DataType = BlockConnectionDataTyp.dig_type,DefaultValue = "0",Desc = API_Strings.BF_analogwertverarbeitung__RGB_INDICATOR__din__SET_DEFAULT_Desc,BindingVar = "DigiStateIn_Bit1",BindingConnectionVar = "Set_Default_Connection",InIndex = 1,IsIn = true,Label = "set default",conection_mem_offset_addr = 102,var_mem_offset_addr = 60,ConID = 1};
		public umsrBlockConnection Blink_Connection { get; set; } = new umsrBlockConnection {DataType = BlockConnectionDataTyp.dig_type,DefaultValue = "0",Desc = API_Strings.BF_analogwertverarbeitung__RGB_INDICATOR__din__BLINK_Desc,BindingVar = "DigiStateIn_Bit2",BindingConnectionVar = "Blink_Connection",InIndex = 2,IsIn = true,Label = "blink",conection_mem_offset_addr = 104,var_mem_offset_addr = 60,ConID = 2};
		public umsrBlockConnection X_Connection { get; set; } = new umsrBlockConnection {DataType = BlockConnectionDataTyp.float_type,DefaultValue = "0",ShowDiagramLine = false, Desc = API_Strings.BF_analogwertverarbeitung__RGB_INDICATOR__nin__X__Desc,BindingVar = "x_var",BindingConnectionVar = "X_Connection",InIndex = 3,IsIn = true,Label = "x",conection_mem_offset_addr = 106,var_mem_offset_addr = 68,ConID = 32};
		public umsrBlockConnection Val_Connection { get; set; } = new umsrBlockConnection {DataType = BlockConnectionDataTyp.float_type,DefaultValue = "0",ShowDiagramLine = false, Desc = API_Strings.BF_analogwertverarbeitung__RGB_INDICATOR__nin__VAL__Desc,BindingVar = "val_var",BindingConnectionVar = "Val_Connection",InIndex = 4,IsIn = true,Label = "val",conection_mem_offset_addr = 108,var_mem_offset_addr = 72,ConID = 33};
		public umsrBlockConnection Delta_Connection { get; set; } = new umsrBlockConnection {DataType = BlockConnectionDataTyp.float_type,DefaultValue = "0",ShowDiagramLine = false, Desc = API_Strings.BF_analogwertverarbeitung__RGB_INDICATOR__nin__DELTA__Desc,BindingVar = "delta_var",BindingConnectionVar = "Delta_Connection",InIndex = 5,IsIn = true,Label = "delta",conection_mem_offset_addr = 110,var_mem_offset_addr = 76,ConID = 34};
		public umsrBlockConnection Blink_Time_Connection { get; set; } = new umsrBlockConnection {DataType = BlockConnectionDataTyp.int_type,DefaultValue = "0",ShowDiagramLine = false, Desc = API_Strings.BF_analogwertverarbeitung__RGB_INDICATOR__nin__BLINK_TIME__Desc,BindingVar = "blink_time_var",BindingConnectionVar = "Blink_Time_Connection",InIndex = 6,IsIn = true,Label = "blink time",conection_mem_offset_addr = 112,var_mem_offset_addr = 88,ConID = 37};
		public umsrBlockConnection Default_Color_Connection { get; set; } = new umsrBlockConnection {DataType = BlockConnectionDataTyp.int_type,DefaultValue = "0",ShowDiagramLine = false, Desc = API_Strings.BF_analogwertverarbeitung__RGB_INDICATOR__nin__DEFAULT_COLOR__Desc,BindingVar = "default_color_var",BindingConnectionVar = "Default_Color_Connection",InIndex = 7,IsIn = true,Label = "default color",conection_mem_offset_addr = 114,var_mem_offset_addr = 92,ConID = 38};
		public umsrBlockConnection Blink_Color_Connection { get; set; } = new umsrBlockConnection {DataType = BlockConnectionDataTyp.int_type,DefaultValue = "0",ShowDiagramLine = false, Desc = API_Strings.BF_analogwertverarbeitung__RGB_INDICATOR__nin__BLINK_COLOR__Desc,BindingVar = "blink_color_var",BindingConnectionVar = "Blink_Color_Connection",InIndex = 8,IsIn = true,Label = "blink color",conection_mem_offset_addr = 116,var_mem_offset_addr = 96,ConID = 39};

		/// <summary>
		/// Outputs carry no link offset. Their ConID 35 and 36 is the valsel that GetConValue and
		/// GetOutConnectionDataTyp answer to, and their values sit at record offsets 80 and 84.
		/// </summary>
		public umsrBlockConnection Rgb_Color_OutConnection { get; set; } = new umsrBlockConnection {DataType = BlockConnectionDataTyp.int_type,DefaultValue = "0",BindingConnectionVar = "Rgb_Color_OutConnection",Desc = API_Strings.BF_analogwertverarbeitung__RGB_INDICATOR__nout__RGB_COLOR__Desc,BindingVar = "rgb_color_var",InIndex = 35,IsIn = true,Label = "rgb color",var_mem_offset_addr = 80,ConID = 35};
		public umsrBlockConnection Grb_Color_OutConnection { get; set; } = new umsrBlockConnection {DataType = BlockConnectionDataTyp.int_type,DefaultValue = "0",BindingConnectionVar = "Grb_Color_OutConnection",Desc = API_Strings.BF_analogwertverarbeitung__RGB_INDICATOR__nout__GRB_COLOR__Desc,ShowDiagramLine = false,BindingVar = "grb_color_var",InIndex = 36,IsIn = true,Label = "grb color",var_mem_offset_addr = 84,ConID = 36};

		/// <summary>
		/// Builds a block with defaults only; Id is not assigned here.
		/// </summary>
		public umsrBlock_Analogwertverarbeitung_RGB_Indicator(umsrDevice dev) :base(dev) { SetDefaults(); }
		/// <summary>
		/// Id is set before SetDefaults and ExtCode after it, so InitByExtCode runs a second time
		/// to apply the code that the call inside SetDefaults did not yet see.
		/// </summary>
		public umsrBlock_Analogwertverarbeitung_RGB_Indicator(umsrDevice dev,byte id,int ExtCode = 0):base(dev) {
			Id = id;
			SetDefaults();
			MetaInfo.ExtCode = ExtCode;
			InitByExtCode();
		}

		/// <summary>
		/// SetDefaults must come before BlockInit. Through InitConnektionLists it resets every
		/// input link to BlockId 0xFF, so running it afterwards would reset the links again.
		/// </summary>
		public umsrBlock_Analogwertverarbeitung_RGB_Indicator(umsrDevice dev,byte id,byte[] ba):base(dev) {
			Id = id;
			SetDefaults();
			BlockInit(id,ba);
			InitByExtCode();
		}

		/// <summary>
		/// Puts the block into its initial state: identity and display texts, meta info, zeroed
		/// values, then fresh connection lists, with InitByExtCode last.
		/// </summary>
		public override void SetDefaults() {
			// DataLength is the live data from record offset 60: 8 state bytes and the eight
			// 4-byte values (bytes 60..99). The connection bytes follow it.
			DataLength = 40;

			BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_ANALOGWERTVERARBEITUNG;
			BlockName =API_Strings.BFGroup__analogwertverarbeitung__Name;
			BlockLabel = "av";
			BlockDesc = API_Strings.BFGroup__analogwertverarbeitung__Desc;

			FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ANALOGWERTVERARBEITUNG_RGB_INDICATOR;
			Name = API_Strings.BF_analogwertverarbeitung__RGB_INDICATOR__Name;
			Desc = API_Strings.BF_analogwertverarbeitung__RGB_INDICATOR__Desc;
			Label = "rgb_ext";
			SymbolFile = "block_image2/an_rgb.png";
			SymbolFileOrg = "block_image2/an_rgb.png";

			ValueVataTyp = 7;

			MetaInfo.Format = 3;
			MetaInfo.Name = API_Strings.BF_analogwertverarbeitung__RGB_INDICATOR__DefaultName;
			MetaInfo.PosX = 0;
			MetaInfo.PosY = 0;
			MetaInfo.ImgAlt = 0;
			MetaInfo.SizeY = 100;
			MetaInfo.Unit = "";
			MetaInfo.Setting = 65535;


			#region  zugriff auf die Property INIT  aktiviert die eigentlich Init  der Propertys 
			// On a newly built block every backing field is already zero, so the value setters
			// return at their equality check and neither write to the device nor notify. If
			// SetDefaults is called on a live block holding nonzero values, each assignment sends
			// a zero to Id*200 plus that value's offset whenever Device.commands is present.
			Param = 0;
			ParamBitField?.AllPropertychanged();
			DigiStateIn = 0;
			DigiStateIn = 0;
			x_var = 0f;
			val_var = 0f;
			delta_var = 0f;
			rgb_color_var = 0;
			grb_color_var = 0;
			blink_time_var = 0;
			default_color_var = 0;
			blink_color_var = 0;
			#endregion

			// Built after the values, so the connection arrays and their counts reflect this
			// block's nine inputs and two outputs.
			InitConnektionLists();
			InitByExtCode(); // immer als letztes aufrufen
		}

		/// <summary>
		/// Local copies of the eight 4-byte values in record order, starting at offset 68; the
		/// public properties wrap them.
		/// </summary>
		float _x_var;
		float _val_var;
		float _delta_var;
		int _rgb_color_var;
		int _grb_color_var;
		int _blink_time_var;
		int _default_color_var;
		int _blink_color_var;

		/// <summary>
		/// Record offsets read only by WriteInValaue. The property setters add fixed literals
		/// instead, so changing a field here does not move where the setters write.
		/// </summary>
		public int x_var_memaddr = 68;
		public int val_var_memaddr = 72;
		public int delta_var_memaddr = 76;
		public int rgb_color_var_memaddr = 80;
		public int grb_color_var_memaddr = 84;
		public int blink_time_var_memaddr = 88;
		public int default_color_var_memaddr = 92;
		public int blink_color_var_memaddr = 96;

		/// <summary>
		/// Expects pos at the x value. It reads eight 4-byte values in the host byte order used by
		/// BitConverter, then nine two-byte input links, advancing pos by 32 + 18 = 50. It assigns
		/// backing fields directly, so nothing is sent to the device and no change events fire. The
		/// read order must match GetBlockDetails and the memaddr offsets.
		/// </summary>
		public override void InitBlockDetails(byte id,byte[] ba,ref int pos) {
			
			_x_var = BitConverter.ToSingle(ba,pos); pos = pos + 4;
			
			_val_var = BitConverter.ToSingle(ba,pos); pos = pos + 4;
			
			_delta_var = BitConverter.ToSingle(ba,pos); pos = pos + 4;
			
			_rgb_color_var = BitConverter.ToInt32(ba,pos); pos = pos + 4;
			
			_grb_color_var = BitConverter.ToInt32(ba,pos); pos = pos + 4;
			
			_blink_time_var = BitConverter.ToInt32(ba,pos); pos = pos + 4;
			
			_default_color_var = BitConverter.ToInt32(ba,pos); pos = pos + 4;
			
			_blink_color_var = BitConverter.ToInt32(ba,pos); pos = pos + 4;
			

			// Links are read in InIndex order 0..8, matching conection_mem_offset_addr 100, 102, …
			// 116.
			Enable_Connection.BlockId = ba[pos]; pos++; Enable_Connection.ValSel = ba[pos]; pos++;
			Set_Default_Connection.BlockId = ba[pos]; pos++; Set_Default_Connection.ValSel = ba[pos]; pos++;
			Blink_Connection.BlockId = ba[pos]; pos++; Blink_Connection.ValSel = ba[pos]; pos++;
			X_Connection.BlockId = ba[pos]; pos++; X_Connection.ValSel = ba[pos]; pos++;
			Val_Connection.BlockId = ba[pos]; pos++; Val_Connection.ValSel = ba[pos]; pos++;
			Delta_Connection.BlockId = ba[pos]; pos++; Delta_Connection.ValSel = ba[pos]; pos++;
			Blink_Time_Connection.BlockId = ba[pos]; pos++; Blink_Time_Connection.ValSel = ba[pos]; pos++;
			Default_Color_Connection.BlockId = ba[pos]; pos++; Default_Color_Connection.ValSel = ba[pos]; pos++;
			Blink_Color_Connection.BlockId = ba[pos]; pos++; Blink_Color_Connection.ValSel = ba[pos]; pos++;
		}

		/// <summary>
		/// Refreshes the eight values from a device data buffer, advancing pos by 32, and leaves
		/// the input links as they are. It raises PropertyChanged only for values that differ, so a
		/// buffer equal to the current state causes no events. It writes the backing fields rather
		/// than the properties, so a refresh never echoes values back to the device.
		/// </summary>
		public override void BlockDataDetailsUpdate(byte[] ba, ref int pos) {
			int v;
			float f;

			f = BitConverter.ToSingle(ba,pos); pos += 4; if(_x_var != f) { _x_var = f; OnPropertyChanged(nameof(x_var)); }
			f = BitConverter.ToSingle(ba,pos); pos += 4; if(_val_var != f) { _val_var = f; OnPropertyChanged(nameof(val_var)); }
			f = BitConverter.ToSingle(ba,pos); pos += 4; if(_delta_var != f) { _delta_var = f; OnPropertyChanged(nameof(delta_var)); }

			v = BitConverter.ToInt32(ba,pos); pos += 4; if(_rgb_color_var != v) { _rgb_color_var = v; OnPropertyChanged(nameof(rgb_color_var)); }
			v = BitConverter.ToInt32(ba,pos); pos += 4; if(_grb_color_var != v) { _grb_color_var = v; OnPropertyChanged(nameof(grb_color_var)); }
			v = BitConverter.ToInt32(ba,pos); pos += 4; if(_blink_time_var != v) { _blink_time_var = v; OnPropertyChanged(nameof(blink_time_var)); }
			v = BitConverter.ToInt32(ba,pos); pos += 4; if(_default_color_var != v) { _default_color_var = v; OnPropertyChanged(nameof(default_color_var)); }
			v = BitConverter.ToInt32(ba,pos); pos += 4; if(_blink_color_var != v) { _blink_color_var = v; OnPropertyChanged(nameof(blink_color_var)); }
		}

		/// <summary>
		/// Serializes the block in the layout InitBlockDetails reads: eight 4-byte values, then
		/// nine BlockId/ValSel pairs. That is 50 bytes from pos, so ba must have that much room.
		/// The values come from the public getters, which return the backing fields.
		/// </summary>
		public override void GetBlockDetails(byte id,byte[] ba,ref int pos) {
			byte[] ret;
			ret = BitConverter.GetBytes(x_var); Buffer.BlockCopy(ret,0,ba,pos,ret.Length); pos += 4;
			ret = BitConverter.GetBytes(val_var); Buffer.BlockCopy(ret,0,ba,pos,ret.Length); pos += 4;
			ret = BitConverter.GetBytes(delta_var); Buffer.BlockCopy(ret,0,ba,pos,ret.Length); pos += 4;

			// --------------------------------------------------------------
			ret = BitConverter.GetBytes(rgb_color_var); Buffer.BlockCopy(ret,0,ba,pos,ret.Length); pos += 4;
			ret = BitConverter.GetBytes(grb_color_var); Buffer.BlockCopy(ret,0,ba,pos,ret.Length); pos += 4;
			ret = BitConverter.GetBytes(blink_time_var); Buffer.BlockCopy(ret,0,ba,pos,ret.Length); pos += 4;
			ret = BitConverter.GetBytes(default_color_var); Buffer.BlockCopy(ret,0,ba,pos,ret.Length); pos += 4;
			ret = BitConverter.GetBytes(blink_color_var); Buffer.BlockCopy(ret,0,ba,pos,ret.Length); pos += 4;
		
			ba[pos] = Enable_Connection.BlockId; pos++; ba[pos] = Enable_Connection.ValSel; pos++;
			ba[pos] = Set_Default_Connection.BlockId; pos++; ba[pos] = Set_Default_Connection.ValSel; pos++;
			ba[pos] = Blink_Connection.BlockId; pos++; ba[pos] = Blink_Connection.ValSel; pos++;
			ba[pos] = X_Connection.BlockId; pos++; ba[pos] = X_Connection.ValSel; pos++;
			ba[pos] = Val_Connection.BlockId; pos++; ba[pos] = Val_Connection.ValSel; pos++;
			ba[pos] = Delta_Connection.BlockId; pos++; ba[pos] = Delta_Connection.ValSel; pos++;
			ba[pos] = Blink_Time_Connection.BlockId; pos++; ba[pos] = Blink_Time_Connection.ValSel; pos++;
			ba[pos] = Default_Color_Connection.BlockId; pos++; ba[pos] = Default_Color_Connection.ValSel; pos++;
			ba[pos] = Blink_Color_Connection.BlockId; pos++; ba[pos] = Blink_Color_Connection.ValSel; pos++; 
		}

		/// <summary>
		/// Enable request as bit 0 of DigiStateIn. The setter changes only that bit, clearing it
		/// with 0xFFFE (every bit but bit 0 set), and notifies only when the bit actually flips.
		/// </summary>
		public bool digin_Enable {
			get {
				return (DigiStateIn & (0x0001)) != 0;
			}
			set {
				bool val = ((DigiStateIn & (0x0001)) != 0);
				if(value != val) {
					if(value == true) DigiStateIn |= 0x0001;
					else DigiStateIn &= 0xFFFE;
					OnPropertyChanged(nameof(digin_Enable));
				}
			}
		}

		/// <summary>
		/// Reads bit 0 through the base's DigiStateIn_Bit0. Assignments to this property are
		/// ignored, so enable changes only through the DigiStateIn bits.
		/// </summary>
		public override bool IsEnableInSet { get { return DigiStateIn_Bit0 != 0; } set { } }

		/// <summary>
		/// Set-default request as bit 1 (mask 0x0002, cleared with 0xFFFD), with the same
		/// change-only notification as digin_Enable.
		/// </summary>
		public bool digin_Set_Default {
			get {
				return (DigiStateIn & (0x0002)) != 0;
			}
			set {
				bool val = ((DigiStateIn & (0x0002)) != 0);
				if(value != val) {
					if(value == true) DigiStateIn |= 0x0002;
					else DigiStateIn &= 0xFFFD;
					OnPropertyChanged(nameof(digin_Set_Default));
				}
			}
		}
		/// <summary>
		/// Blink request as bit 2 (mask 0x0004, cleared with 0xFFFB).
		/// </summary>
		public bool digin_Blink {
			get {
				return (DigiStateIn & (0x0004)) != 0;
			}
			set {
				bool val = ((DigiStateIn & (0x0004)) != 0);
				if(value != val) {
					if(value == true) DigiStateIn |= 0x0004;
					else DigiStateIn &= 0xFFFB;
					OnPropertyChanged(nameof(digin_Blink));
				}
			}
		}
		/// <summary>
		/// Each value setter works in the same order: return if unchanged, send the 4 bytes to the
		/// device, then update the local copy and notify. The address is Id*200 plus the record
		/// offset; for example, Id 3 gives 3*200 + 68 = 668 for x. Without Device or
		/// Device.commands, only the local copy changes.
		/// </summary>
		public float x_var {
			get {
				return _x_var;
			}
			set {
				if(_x_var == value) return;
				if(Device != null && Device.commands != null) Device.commands.umsr_BlockSetBlockConfig((Id * 200u) + 68u,4,BitConverter.GetBytes(value));
				_x_var = value;
				OnPropertyChanged(nameof(x_var));
			}
		}
		public float val_var {
			get {
				return _val_var;
			}
			set {
				if(_val_var == value) return;
				if(Device != null && Device.commands != null) Device.commands.umsr_BlockSetBlockConfig((Id * 200u) + 72u,4,BitConverter.GetBytes(value));
				_val_var = value;
				OnPropertyChanged(nameof(val_var));
			}
		}
		public float delta_var {
			get {
				return _delta_var;
			}
			set {
				if(_delta_var == value) return;
				if(Device != null && Device.commands != null) Device.commands.umsr_BlockSetBlockConfig((Id * 200u) + 76u,4,BitConverter.GetBytes(value));
				_delta_var = value;
				OnPropertyChanged(nameof(delta_var));
			}
		}
		/// <summary>
		/// rgb and grb are outputs, yet their setters still send to offsets 80 and 84 like the
		/// inputs. BlockDataDetailsUpdate is the path that takes device values in without sending
		/// anything.
		/// </summary>
		public int rgb_color_var {
			get {
				return _rgb_color_var;
			}
			set {
				if(_rgb_color_var == value) return;
				if(Device != null && Device.commands != null) Device.commands.umsr_BlockSetBlockConfig((Id * 200u) + 80u,4,BitConverter.GetBytes(value));
				_rgb_color_var = value;
				OnPropertyChanged(nameof(rgb_color_var));
			}
		}
		public int grb_color_var {
			get {
				return _grb_color_var;
			}
			set {
				if(_grb_color_var == value) return;
				if(Device != null && Device.commands != null) Device.commands.umsr_BlockSetBlockConfig((Id * 200u) + 84u,4,BitConverter.GetBytes(value));
				_grb_color_var = value;
				OnPropertyChanged(nameof(grb_color_var));
			}
		}
		public int blink_time_var {
			get {
				return _blink_time_var;
			}
			set {
				if(_blink_time_var == value) return;
				if(Device != null && Device.commands != null) Device.commands.umsr_BlockSetBlockConfig((Id * 200u) + 88u,4,BitConverter.GetBytes(value));
				_blink_time_var = value;
				OnPropertyChanged(nameof(blink_time_var));
			}
		}
		public int default_color_var {
			get {
				return _default_color_var;
			}
			set {
				if(_default_color_var == value) return;
				if(Device != null && Device.commands != null) Device.commands.umsr_BlockSetBlockConfig((Id * 200u) + 92u,4,BitConverter.GetBytes(value));
				_default_color_var = value;
				OnPropertyChanged(nameof(default_color_var));
			}
		}
		public int blink_color_var {
			get {
				return _blink_color_var;
			}
			set {
				if(_blink_color_var == value) return;
				if(Device != null && Device.commands != null) Device.commands.umsr_BlockSetBlockConfig((Id * 200u) + 96u,4,BitConverter.GetBytes(value));
				_blink_color_var = value;
				OnPropertyChanged(nameof(blink_color_var));
			}
		}


		/// <summary>
		/// Resets every input link to BlockId 0xFF with ValSel 0, sets parentblock on all
		/// connections to this block, and publishes them as arrays in InIndex order. Only dig_type
		/// counts as digital, so the counts come out as 6 numeric and 3 digital inputs, and 2
		/// numeric and 0 digital outputs. The intern variable list stays empty.
		/// </summary>
		public void InitConnektionLists() {
			List<umsrBlockConnection> inconList = new List<umsrBlockConnection>();
			List<umsrBlockConnection> outconList = new List<umsrBlockConnection>();
			List<umsrInternVarDesc> internvarList = new List<umsrInternVarDesc>();
			Enable_Connection.BlockId = 0xFF;
			Enable_Connection.ValSel = 0;
			inconList.Add(Enable_Connection);
			Set_Default_Connection.BlockId = 0xFF;
			Set_Default_Connection.ValSel = 0;
			inconList.Add(Set_Default_Connection);
			Blink_Connection.BlockId = 0xFF;
			Blink_Connection.ValSel = 0;
			inconList.Add(Blink_Connection);
			X_Connection.BlockId = 0xFF;
			X_Connection.ValSel = 0;
			inconList.Add(X_Connection);
			Val_Connection.BlockId = 0xFF;
			Val_Connection.ValSel = 0;
			inconList.Add(Val_Connection);
			Delta_Connection.BlockId = 0xFF;
			Delta_Connection.ValSel = 0;
			inconList.Add(Delta_Connection);
			Blink_Time_Connection.BlockId = 0xFF;
			Blink_Time_Connection.ValSel = 0;
			inconList.Add(Blink_Time_Connection);
			Default_Color_Connection.BlockId = 0xFF;
			Default_Color_Connection.ValSel = 0;
			inconList.Add(Default_Color_Connection);
			Blink_Color_Connection.BlockId = 0xFF;
			Blink_Color_Connection.ValSel = 0;
			inconList.Add(Blink_Color_Connection);
			outconList.Add(Rgb_Color_OutConnection);
			outconList.Add(Grb_Color_OutConnection);
			NumericOutConnectionCount = outconList.Where(b=>b.DataType != BlockConnectionDataTyp.dig_type).Count();
			NumericInConnectionCout = inconList.Where(b=>b.DataType != BlockConnectionDataTyp.dig_type).Count();
			DigitalOutConnectionCount = outconList.Where(b=>b.DataType == BlockConnectionDataTyp.dig_type).Count();
			DigitalInConnectionCount = inconList.Where(b=>b.DataType == BlockConnectionDataTyp.dig_type).Count();
			foreach(umsrBlockConnection con in inconList) con.parentblock = this;
			foreach(umsrBlockConnection con in outconList) con.parentblock = this;
			InConnectionList = inconList.ToArray();
			OutConnectionList = outconList.ToArray();
			InternVariableList = internvarList.ToArray();
		}

		/// <summary>
		/// Bool view of an input: digital inputs test their bit, and numeric ones are true when
		/// nonzero, e.g. x = 0.3 gives true. An unknown valsel returns false and leaves val as it
		/// was passed in.
		/// </summary>
		public override bool GetInConValue(int valsel,ref bool val) {
			switch(valsel) {
				case 0 :
					val = ((DigiStateIn & (0x0001)) != 0);
					return true;
				case 1 :
					val = ((DigiStateIn & (0x0002)) != 0);
					return true;
				case 2 :
					val = ((DigiStateIn & (0x0004)) != 0);
					return true;
				case 3 :
					val = (x_var != 0);
					return true;
				case 4 :
					val = (val_var != 0);
					return true;
				case 5 :
					val = (delta_var != 0);
					return true;
				case 6 :
					val = (blink_time_var != 0);
					return true;
				case 7 :
					val = (default_color_var != 0);
					return true;
				case 8 :
					val = (blink_color_var != 0);
					return true;
			}
				return false;
		}

		/// <summary>
		/// Int view: digital bits give 0 or 1, and floats are cast with truncation toward zero,
		/// e.g. 2.7 gives 2 and -2.7 gives -2.
		/// </summary>
		public override bool GetInConValue(int valsel,ref int val) {
			switch(valsel) {
				case 0 :
					val = ((DigiStateIn & (0x0001)) != 0) ? 1 : 0;
					return true;
				case 1 :
					val = ((DigiStateIn & (0x0002)) != 0) ? 1 : 0;
					return true;
				case 2 :
					val = ((DigiStateIn & (0x0004)) != 0) ? 1 : 0;
					return true;
				case 3 :
					val = (int)(x_var);
					return true;
				case 4 :
					val = (int)(val_var);
					return true;
				case 5 :
					val = (int)(delta_var);
					return true;
				case 6 :
					val = blink_time_var;
					return true;
				case 7 :
					val = default_color_var;
					return true;
				case 8 :
					val = blink_color_var;
					return true;
			}
				return false;
		}

		/// <summary>
		/// Float view: bits give 1.0 or 0.0, and the int inputs are converted to float, which is
		/// exact only up to 2^24; for example, 16777217 reads as 16777216.
		/// </summary>
		public override bool GetInConValue(int valsel,ref float val) {
			switch(valsel) {
				case 0 :
					val = ((DigiStateIn & (0x0001)) != 0) ? 1.0f : 0.0f;
					return true;
				case 1 :
					val = ((DigiStateIn & (0x0002)) != 0) ? 1.0f : 0.0f;
					return true;
				case 2 :
					val = ((DigiStateIn & (0x0004)) != 0) ? 1.0f : 0.0f;
					return true;
				case 3 :
					val = (float)(x_var);
					return true;
				case 4 :
					val = (float)(val_var);
					return true;
				case 5 :
					val = (float)(delta_var);
					return true;
				case 6 :
					val = blink_time_var;
					return true;
				case 7 :
					val = default_color_var;
					return true;
				case 8 :
					val = blink_color_var;
					return true;
			}
				return false;
		}

		/// <summary>
		/// Double view with no success flag; an unknown valsel yields 0.0, which cannot be told
		/// apart from a real zero.
		/// </summary>
		public override double GetInConValue(int valsel) {
			switch(valsel) {
				case 0 :
					return ((DigiStateIn & (0x0001)) != 0) ? 1.0 : 0.0;
				case 1 :
					return ((DigiStateIn & (0x0002)) != 0) ? 1.0 : 0.0;
				case 2 :
					return ((DigiStateIn & (0x0004)) != 0) ? 1.0 : 0.0;
				case 3 :
					return (x_var);
				case 4 :
					return (val_var);
				case 5 :
					return (delta_var);
				case 6 :
					return blink_time_var;
				case 7 :
					return default_color_var;
				case 8 :
					return blink_color_var;
			}
			return 0.0;
		}

		/// <summary>
		/// Sets an input from a bool: digital inputs set or clear their bit, and numeric ones get 1
		/// or 0. Numeric cases go through the value setters, so they reach the device at once when
		/// Device.commands is present. An unknown valsel is ignored.
		/// </summary>
		public override void SetInConValue(int valsel,bool val) {
			switch(valsel) {
				case 0 :
					if(val == true) DigiStateIn |= 0x0001;
					else DigiStateIn &= 0xFFFE;
					break;
				case 1 :
					if(val == true) DigiStateIn |= 0x0002;
					else DigiStateIn &= 0xFFFD;
					break;
				case 2 :
					if(val == true) DigiStateIn |= 0x0004;
					else DigiStateIn &= 0xFFFB;
					break;
				case 3 :
					x_var = val == true ? 1 : 0;
					break;
				case 4 :
					val_var = val == true ? 1 : 0;
					break;
				case 5 :
					delta_var = val == true ? 1 : 0;
					break;
				case 6 :
					blink_time_var = val == true ? 1 : 0;
					break;
				case 7 :
					default_color_var = val == true ? 1 : 0;
					break;
				case 8 :
					blink_color_var = val == true ? 1 : 0;
					break;
			}
		}

		/// <summary>
		/// Int source: any nonzero value sets a digital bit (5 sets it, 0 clears it), and float
		/// inputs receive the int converted to float.
		/// </summary>
		public override void SetInConValue(int valsel,int val) {
			switch(valsel) {
				case 0 :
					if(val != 0) DigiStateIn |= 0x0001;
					else DigiStateIn &= 0xFFFE;
					break;
				case 1 :
					if(val != 0) DigiStateIn |= 0x0002;
					else DigiStateIn &= 0xFFFD;
					break;
				case 2 :
					if(val != 0) DigiStateIn |= 0x0004;
					else DigiStateIn &= 0xFFFB;
					break;
				case 3 :
					x_var = val;
					break;
				case 4 :
					val_var = val;
					break;
				case 5 :
					delta_var = val;
					break;
				case 6 :
					blink_time_var = val;
					break;
				case 7 :
					default_color_var = val;
					break;
				case 8 :
					blink_color_var = val;
					break;
			}
		}

		/// <summary>
		/// Float source: a digital bit is set for any value other than 0.0, so 0.001 counts as on.
		/// Int inputs are cast with truncation toward zero, e.g. 1500.9 becomes 1500.
		/// </summary>
		public override void SetInConValue(int valsel,float val) {
			switch(valsel) {
				case 0 :
					if(val != 0.0f) DigiStateIn |= 0x0001;
					else DigiStateIn &= 0xFFFE;
					break;
				case 1 :
					if(val != 0.0f) DigiStateIn |= 0x0002;
					else DigiStateIn &= 0xFFFD;
					break;
				case 2 :
					if(val != 0.0f) DigiStateIn |= 0x0004;
					else DigiStateIn &= 0xFFFB;
					break;
				case 3 :
					x_var = val;
					break;
				case 4 :
					val_var = val;
					break;
				case 5 :
					delta_var = val;
					break;
				case 6 :
					blink_time_var = (int)val;
					break;
				case 7 :
					default_color_var = (int)val;
					break;
				case 8 :
					blink_color_var = (int)val;
					break;
			}
		}

		/// <summary>
		/// Sends one input's current value to the device while holding DataUpdateLock. If the lock
		/// is not obtained within 1000 ms, the call returns without sending anything. The byte
		/// count comes from the value itself, so DigiStateIn is sent at its own width.
		/// </summary>
		public override void WriteInValaue(int valsel) {
			if(!Monitor.TryEnter(DataUpdateLock,1000)) return;
			try {
				byte[] val = null;
				int offs = 0;
				switch(valsel) {
					// Cases 0..2 all send the whole DigiStateIn value, so writing one digital
					// input also writes the current state of the other two bits.
					case 0 :
						val = BitConverter.GetBytes(DigiStateIn);
						offs = DigiStateInAddrOffset;
						break;
					case 1 :
						val = BitConverter.GetBytes(DigiStateIn);
						offs = DigiStateInAddrOffset;
						break;
					case 2 :
						val = BitConverter.GetBytes(DigiStateIn);
						offs = DigiStateInAddrOffset;
						break;
					case 3 :
						val = BitConverter.GetBytes(x_var);
						offs = x_var_memaddr;
						break;
					case 4 :
						val = BitConverter.GetBytes(val_var);
						offs = val_var_memaddr;
						break;
					case 5 :
						val = BitConverter.GetBytes(delta_var);
						offs = delta_var_memaddr;
						break;
					case 6 :
						val = BitConverter.GetBytes(blink_time_var);
						offs = blink_time_var_memaddr;
						break;
					case 7 :
						val = BitConverter.GetBytes(default_color_var);
						offs = default_color_var_memaddr;
						break;
					case 8 :
						val = BitConverter.GetBytes(blink_color_var);
						offs = blink_color_var_memaddr;
						break;
				}
				// An unknown valsel leaves val null and nothing is sent. Otherwise the address is
				// Id*200 plus the memaddr field, e.g. Id 2 and valsel 6 give 400 + 88 = 488.
				if(val != null) Device.commands.umsr_BlockSetBlockConfig((Id * 200u) + (uint)offs,(uint)val.Length,val);
			}
			finally { Monitor.Exit(DataUpdateLock); }
		}

		/// <summary>
		/// Output lookup by ConID: 35 is rgb, 36 is grb, and 200 exposes the base Status. Any other
		/// valsel returns false with val unchanged. The bool form is true for any nonzero value.
		/// </summary>
		public override bool GetConValue(int valsel,ref bool val) {
			switch(valsel) {

				case 35 :
					val = (rgb_color_var != 0);
					return true;
				case 36 :
					val = (grb_color_var != 0);
					return true;
				case 200 :
					val = (Status != 0);
					return true;
			}
			return false;
		}

		public override bool GetConValue(int valsel,ref int val) {
			switch(valsel) {

				case 35 :
					val = rgb_color_var;
					return true;
				case 36 :
					val = grb_color_var;
					return true;
				case 200 :
					val = Status;
					return true;
			}
			return false;
		}

		/// <summary>
		/// Float form converts the int colors and Status to float.
		/// </summary>
		public override bool GetConValue(int valsel,ref float val) {
			switch(valsel) {

				case 35 :
					val = rgb_color_var;
					return true;
				case 36 :
					val = grb_color_var;
					return true;
				case 200 :
					val = Status;
					return true;
			}
			return false;
		}
		/// <summary>
		/// Reports int for both color outputs and for Status at 200; any other valsel maps to No.
		/// </summary>
		public override BlockConnectionDataTyp GetOutConnectionDataTyp(int valsel) {
			switch(valsel) {
				case 35 :
					return BlockConnectionDataTyp.int_type;
				case 36 :
					return BlockConnectionDataTyp.int_type;
				case 200 :
					return BlockConnectionDataTyp.int_type;
			}
			return BlockConnectionDataTyp.No;
		}

		/// <summary>
		/// Input types by InIndex: 0..2 digital, 3..5 float, 6..8 int, matching the connection
		/// definitions; anything else is No.
		/// </summary>
		public override BlockConnectionDataTyp GetInConnectionDataTyp(int valsel) {
			switch(valsel) {
				case 0 :
					return BlockConnectionDataTyp.dig_type;
				case 1 :
					return BlockConnectionDataTyp.dig_type;
				case 2 :
					return BlockConnectionDataTyp.dig_type;
				case 3 :
					return BlockConnectionDataTyp.float_type;
				case 4 :
					return BlockConnectionDataTyp.float_type;
				case 5 :
					return BlockConnectionDataTyp.float_type;
				case 6 :
					return BlockConnectionDataTyp.int_type;
				case 7 :
					return BlockConnectionDataTyp.int_type;
				case 8 :
					return BlockConnectionDataTyp.int_type;
				
			}
			return BlockConnectionDataTyp.No;
		}
	}
}
