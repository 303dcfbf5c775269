/*
 * Keeps a local copy of one device block in step with the device's configuration memory, where
 * each block's record starts at Id * 200. The block has two digital inputs (enable and read), two
 * numeric inputs (ip_addr_var and time_ms_var), six result values with selectors and labels, a
 * read counter and four status bits. InitBlockDetails and GetBlockDetails read and write the same
 * 128-byte run of slots in the same order. BlockDataDetailsUpdate refreshes only the sixty bytes
 * of numeric values and raises change events. Property setters push each changed value to the
 * device before caching it, and the GetInConValue, SetInConValue, GetConValue and type lookups
 * turn connection selector numbers into those fields and the digital state words.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using valleLia.Resources;
using valleLia.umsrSystem;
using valleLia.Tools;


namespace valleLia.Blocks
{
    /// <summary>
    /// Each of the three constructors runs SetDefaults first. Every offset named in the connection
    /// descriptors, the memaddr fields and the setters is relative to the block's record start at
    /// Id * 200.
    /// </summary>
    public class umsrBlock_Logggen_Und_Kommunikation__CL_Client : umsrBlock
    {
		/// <summary>
		/// Backing fields for the device-side slots. InitBlockDetails and BlockDataDetailsUpdate
		/// assign them directly, which skips the setters, so a value just read from the device is
		/// never written back to it.
		/// </summary>
		private int _ip_addr_var;
		private float _value_1_var;
		private float _value_2_var;
		private float _value_3_var;
		private int _value_4_var;
		private int _value_5_var;
		private int _value_6_var;
		private int _read_cnt_var;
		/// <summary>
		/// The six selector words sit at offsets 104 to 124. They are exposed for editing through
		/// the Val1sel to Val6sel descriptors, not as connections.
		/// </summary>
		private uint _val1sel_var;
		private uint _val2sel_var;
		private uint _val3sel_var;
		private uint _val4sel_var;
		private uint _val5sel_var;
		private uint _val6sel_var;

		// block status OUTPUT descriptions  ---------------------------------
		protected override string GetInitStatusDescription(byte code)
		{
			
			// Only code 16 is answered here; any other init code falls back to the base block's
			// text.
			switch(code)
			{
				// INIT  Fehlermeldungen  ----------------------------------------
				case 16: return API_Strings.BF_logggen_und_kommunikation___CL_CLIENT__Status_FUNCTION_UNAVAILABLE;
				default: return base.GetInitStatusDescription(code);
			}
		}
		protected override string GetRuntimeStatusDescription(byte code)
		{
			// Runtime codes 1 to 9 are small numbers here, but StatusOutputDescription lists them
			// multiplied by 256, so code 6 appears there as 1536.
			switch (code)
			{
				
				// RUN Fehlermeldungen  ------------------------------------------
				case 1: return API_Strings.BF_logggen_und_kommunikation___CL_CLIENT__Status_INVALID_TARGET;
				case 2: return API_Strings.BF_logggen_und_kommunikation___CL_CLIENT__Status_NO_ROUTE;
				case 3: return API_Strings.BF_logggen_und_kommunikation___CL_CLIENT__Status_SOCKET_ERROR;
				case 4: return API_Strings.BF_logggen_und_kommunikation___CL_CLIENT__Status_SOCKET_CONFIG_ERROR;
				case 5: return API_Strings.BF_logggen_und_kommunikation___CL_CLIENT__Status_SEND_FAILED;
				case 6: return API_Strings.BF_logggen_und_kommunikation___CL_CLIENT__Status_RESPONSE_TIMEOUT;
				case 7: return API_Strings.BF_logggen_und_kommunikation___CL_CLIENT__Status_RECEIVE_FAILED;
				case 8: return API_Strings.BF_logggen_und_kommunikation___CL_CLIENT__Status_INVALID_RESPONSE;
				case 9: return API_Strings.BF_logggen_und_kommunikation___CL_CLIENT__Status_TASK_START_FAILED;
				// Codes outside 1 to 9 use the base class text.
				default: return base.GetRuntimeStatusDescription(code);
			}
		}

		// BLOCK LOCAL - INTERN INPUT VARIABLES (Anschlüsse)  -----------------------------------------------------
		public umsrBlockConnection Enable_Connection { get; set; } =
			new umsrBlockConnection()
			{ DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = API_Strings.BF_logggen_und_kommunikation___CL_CLIENT__din__ENABLE_Desc, BindingVar = "DigiStateIn_Bit0", BindingConnectionVar ="Enable_Connection", InIndex = 0, IsIn = true, Label = "enable", conection_mem_offset_addr = 128, var_mem_offset_addr = 60, ConID = 0, };
		/// <summary>
		/// Marks the block as having an enable input, which Enable_Connection supplies through bit
		/// 0 of DigiStateIn and IsEnableInSet reports.
		/// </summary>
		public override bool HasEnableFunctionIn { get; set; } =  true ;
		/// <summary>
		/// Shares var_mem_offset_addr 60 with Enable_Connection because both are bits of the same
		/// DigiStateIn word (bit 1 here). Its connection pair sits two bytes after Enable's, at
		/// 130, and RisingEdgeIn is set only on this input.
		/// </summary>
		public umsrBlockConnection Read_Connection { get; set; } =
			new umsrBlockConnection()
			{ DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = API_Strings.BF_logggen_und_kommunikation___CL_CLIENT__din__READ_Desc, RisingEdgeIn = true, BindingVar = "DigiStateIn_Bit1", BindingConnectionVar ="Read_Connection", InIndex = 1, IsIn = true, Label = "read", conection_mem_offset_addr = 130, var_mem_offset_addr = 60, ConID = 1, };
		/// <summary>
		/// Numeric input whose value lives at offset 68, the same slot as ip_addr_var_memaddr. Its
		/// ConID 32 equals that of IP_Addr_OutConnection, so one stored number serves as both input
		/// and output.
		/// </summary>
		public umsrBlockConnection IP_Addr_Connection { get; set; } =
			new umsrBlockConnection()
			{ DataType = BlockConnectionDataTyp.int_type, DefaultValue = "0", ShowDiagramLine = false, Desc = API_Strings.BF_logggen_und_kommunikation___CL_CLIENT__nin__IP_ADDR__Desc, BindingVar = "ip_addr_var", BindingConnectionVar ="IP_Addr_Connection", InIndex = 2, IsIn = true, Label = "IP Addr", conection_mem_offset_addr = 132, var_mem_offset_addr = 68, ConID = 32, };
		/// <summary>
		/// DefaultValue 500 matches the initial _time_ms_var and SetDefaults. ConID 39 fills the
		/// gap between the numeric outputs 38 and 40, and the value's slot is offset 96.
		/// </summary>
		public umsrBlockConnection Time_Ms_Connection { get; set; } =
			new umsrBlockConnection()
			{ DataType = BlockConnectionDataTyp.int_type, DefaultValue = "500", ShowDiagramLine = false, Desc = API_Strings.BF_logggen_und_kommunikation___CL_CLIENT__nin__TIME_MS__Desc, BindingVar = "time_ms_var", BindingConnectionVar ="Time_Ms_Connection", InIndex = 3, IsIn = true, Label = "time ms", conection_mem_offset_addr = 134, var_mem_offset_addr = 96, ConID = 39, };

		// BLOCK OUTPUT VARIABLES (Anschlüsse) -------------------------------
		public umsrBlockConnection Isread_OutConnection { get; set; } =
			new umsrBlockConnection()
			{ DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = API_Strings.BF_logggen_und_kommunikation___CL_CLIENT__dout__ISREAD_Desc, BindingVar = "DigiStateOut_Bit0", BindingConnectionVar ="Isread_OutConnection", InIndex = 0, IsIn = false, Label = "IsRead", var_mem_offset_addr = 60, ConID = 0, };
		/// <summary>
		/// Inverted twin of the IsRead output: its InIndex and ConID are the plain bit number plus
		/// 16. GetConValue answers 16 with the complement of DigiStateOut bit 0 rather than reading
		/// a separate stored bit.
		/// </summary>
		public umsrBlockConnection NotIsread_Connection { get; set; } =
			new umsrBlockConnection()
			{ DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc ="Inverted: " + API_Strings.BF_logggen_und_kommunikation___CL_CLIENT__dout__ISREAD_Desc, ShowDiagramLine = false, IsNot = true, BindingVar = "DigiStateOut_Bit16", BindingConnectionVar ="NotIsread_OutConnection", CanInSet = true, InIndex = 16, IsIn = false, Label = "", var_mem_offset_addr = 60, ConID = 16, };
		/// <summary>
		/// The four plain status outputs map to DigiStateOut bits 0 to 3 (masks 1, 2, 4, 8),
		/// matching the digout_ getters and GetConValue cases 0 to 3.
		/// </summary>
		public umsrBlockConnection Net_OK_OutConnection { get; set; } =
			new umsrBlockConnection()
			{ DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = API_Strings.BF_logggen_und_kommunikation___CL_CLIENT__dout__NET_OK_Desc, ShowDiagramLine = false, BindingVar = "DigiStateOut_Bit1", BindingConnectionVar ="Net_OK_OutConnection", InIndex = 1, IsIn = false, Label = "Net OK", var_mem_offset_addr = 60, ConID = 1, };
		public umsrBlockConnection NotNet_OK_Connection { get; set; } =
			new umsrBlockConnection()
			{ DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc ="Inverted: " + API_Strings.BF_logggen_und_kommunikation___CL_CLIENT__dout__NET_OK_Desc, ShowDiagramLine = false, IsNot = true, BindingVar = "DigiStateOut_Bit17", BindingConnectionVar ="NotNet_OK_OutConnection", CanInSet = true, InIndex = 17, IsIn = false, Label = "", var_mem_offset_addr = 60, ConID = 17, };
		public umsrBlockConnection Send_OK_OutConnection { get; set; } =
			new umsrBlockConnection()
			{ DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = API_Strings.BF_logggen_und_kommunikation___CL_CLIENT__dout__SEND_OK_Desc, ShowDiagramLine = false, BindingVar = "DigiStateOut_Bit2", BindingConnectionVar ="Send_OK_OutConnection", InIndex = 2, IsIn = false, Label = "Send OK", var_mem_offset_addr = 60, ConID = 2, };
		public umsrBlockConnection NotSend_OK_Connection { get; set; } =
			new umsrBlockConnection()
			{ DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc ="Inverted: " + API_Strings.BF_logggen_und_kommunikation___CL_CLIENT__dout__SEND_OK_Desc, ShowDiagramLine = false, IsNot = true, BindingVar = "DigiStateOut_Bit18", BindingConnectionVar ="NotSend_OK_OutConnection", CanInSet = true, InIndex = 18, IsIn = false, Label = "", var_mem_offset_addr = 60, ConID = 18, };
		public umsrBlockConnection Read_OK_OutConnection { get; set; } =
			new umsrBlockConnection()
			{ DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = API_Strings.BF_logggen_und_kommunikation___CL_CLIENT__dout__READ_OK_Desc, ShowDiagramLine = false, BindingVar = "DigiStateOut_Bit3", BindingConnectionVar ="Read_OK_OutConnection", InIndex = 3, IsIn = false, Label = "Read OK", var_mem_offset_addr = 60, ConID = 3, };
		public umsrBlockConnection NotRead_OK_Connection { get; set; } =
			new umsrBlockConnection()
			{ DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc ="Inverted: " + API_Strings.BF_logggen_und_kommunikation___CL_CLIENT__dout__READ_OK_Desc, ShowDiagramLine = false, IsNot = true, BindingVar = "DigiStateOut_Bit19", BindingConnectionVar ="NotRead_OK_OutConnection", CanInSet = true, InIndex = 19, IsIn = false, Label = "", var_mem_offset_addr = 60, ConID = 19, };
		/// <summary>
		/// Output view of ip_addr_var at offset 68. GetConValue case 32 reads the same field that
		/// SetInConValue case 2 writes.
		/// </summary>
		public umsrBlockConnection IP_Addr_OutConnection { get; set; } =
			new umsrBlockConnection()
			{ DataType = BlockConnectionDataTyp.int_type, DefaultValue = "0", BindingConnectionVar ="IP_Addr_OutConnection", Desc = API_Strings.BF_logggen_und_kommunikation___CL_CLIENT__nout__IP_ADDR__Desc, BindingVar = "ip_addr_var", InIndex = 32, IsIn = true, Label = "IP Addr", var_mem_offset_addr = 68, ConID = 32, };
		/// <summary>
		/// Value outputs follow at four-byte steps from 72. Values 1 to 3 are floats at 72, 76 and
		/// 80, values 4 to 6 are ints at 84, 88 and 92, and their ConIDs run 33 to 38 in the same
		/// order.
		/// </summary>
		public umsrBlockConnection Value_1_OutConnection { get; set; } =
			new umsrBlockConnection()
			{ DataType = BlockConnectionDataTyp.float_type, DefaultValue = "0", BindingConnectionVar ="Value_1_OutConnection", Desc = API_Strings.BF_logggen_und_kommunikation___CL_CLIENT__nout__VALUE_1__Desc, ShowDiagramLine = false, BindingVar = "value_1_var", InIndex = 33, IsIn = true, Label = "Value 1", var_mem_offset_addr = 72, ConID = 33, };
		public umsrBlockConnection Value_2_OutConnection { get; set; } =
			new umsrBlockConnection()
			{ DataType = BlockConnectionDataTyp.float_type, DefaultValue = "0", BindingConnectionVar ="Value_2_OutConnection", Desc = API_Strings.BF_logggen_und_kommunikation___CL_CLIENT__nout__VALUE_2__Desc, ShowDiagramLine = false, BindingVar = "value_2_var", InIndex = 34, IsIn = true, Label = "Value 2", var_mem_offset_addr = 76, ConID = 34, };
		public umsrBlockConnection Value_3_OutConnection { get; set; } =
			new umsrBlockConnection()
			{ DataType = BlockConnectionDataTyp.float_type, DefaultValue = "0", BindingConnectionVar ="Value_3_OutConnection", Desc = API_Strings.BF_logggen_und_kommunikation___CL_CLIENT__nout__VALUE_3__Desc, ShowDiagramLine = false, BindingVar = "value_3_var", InIndex = 35, IsIn = true, Label = "Value 3", var_mem_offset_addr = 80, ConID = 35, };
		public umsrBlockConnection Value_4_OutConnection { get; set; } =
			new umsrBlockConnection()
			{ DataType = BlockConnectionDataTyp.int_type, DefaultValue = "0", BindingConnectionVar ="Value_4_OutConnection", Desc = API_Strings.BF_logggen_und_kommunikation___CL_CLIENT__nout__VALUE_4__Desc, ShowDiagramLine = false, BindingVar = "value_4_var", InIndex = 36, IsIn = true, Label = "Value 4", var_mem_offset_addr = 84, ConID = 36, };
		public umsrBlockConnection Value_5_OutConnection { get; set; } =
			new umsrBlockConnection()
			{ DataType = BlockConnectionDataTyp.int_type, DefaultValue = "0", BindingConnectionVar ="Value_5_OutConnection", Desc = API_Strings.BF_logggen_und_kommunikation___CL_CLIENT__nout__VALUE_5__Desc, ShowDiagramLine = false, BindingVar = "value_5_var", InIndex = 37, IsIn = true, Label = "Value 5", var_mem_offset_addr = 88, ConID = 37, };
		public umsrBlockConnection Value_6_OutConnection { get; set; } =
			new umsrBlockConnection()
			{ DataType = BlockConnectionDataTyp.int_type, DefaultValue = "0", BindingConnectionVar ="Value_6_OutConnection", Desc = API_Strings.BF_logggen_und_kommunikation___CL_CLIENT__nout__VALUE_6__Desc, ShowDiagramLine = false, BindingVar = "value_6_var", InIndex = 38, IsIn = true, Label = "Value 6", var_mem_offset_addr = 92, ConID = 38, };
		/// <summary>
		/// Read count output at offset 100 with ConID 40, the last numeric slot before the selector
		/// words.
		/// </summary>
		public umsrBlockConnection Read_Cnt_OutConnection { get; set; } =
			new umsrBlockConnection()
			{ DataType = BlockConnectionDataTyp.int_type, DefaultValue = "0", BindingConnectionVar ="Read_Cnt_OutConnection", Desc = API_Strings.BF_logggen_und_kommunikation___CL_CLIENT__nout__READ_CNT__Desc, ShowDiagramLine = false, BindingVar = "read_cnt_var", InIndex = 40, IsIn = true, Label = "read cnt", var_mem_offset_addr = 100, ConID = 40, };

		// BLOCK VARIABLES
		// Programmvariablen   (Parameter)  -----------------------------------------------------------------------------	
		public int ip_addr_var_memaddr = 68;
		/// <summary>
		/// These offsets are repeated as literals in the property setters (for example 72u in
		/// value_1_var), while WriteInValaue uses the fields. Changing one without the other makes
		/// the two write paths target different bytes.
		/// </summary>
		public int value_1_var_memaddr = 72;
		public int value_2_var_memaddr = 76;
		public int value_3_var_memaddr = 80;
		public int value_4_var_memaddr = 84;
		public int value_5_var_memaddr = 88;
		public int value_6_var_memaddr = 92;
		/// <summary>
		/// Starts at 500, so the default connection value and the cached field agree before any
		/// device data arrives. It also means SetDefaults' time_ms_var = 500 finds no change and
		/// sends nothing.
		/// </summary>
		private int _time_ms_var = 500;
		public int time_ms_var_memaddr = 96;
		public int read_cnt_var_memaddr = 100;
		public int val1sel_var_memaddr = 104;
		/// <summary>
		/// Selector descriptors are editable uint32 settings. The values they bind to are written
		/// back by the val*sel_var setters at offsets 104 through 124.
		/// </summary>
		public umsrInternVarDesc Val1sel_InternVarDesc { get; set; } =
			new umsrInternVarDesc()
			{ DataType = BlockConnectionDataTyp.uint32_type, DefaultValue = "0", BindingConnectionVar = "Val1sel_InternVarDesc", Desc = API_Strings.BF_logggen_und_kommunikation___CL_CLIENT__setting__VAL1SEL__Desc, BindingVar = "val1sel_var", CanEdit = true, Label = "val1sel",};
		public int val2sel_var_memaddr = 108;
		public umsrInternVarDesc Val2sel_InternVarDesc { get; set; } =
			new umsrInternVarDesc()
			{ DataType = BlockConnectionDataTyp.uint32_type, DefaultValue = "0", BindingConnectionVar = "Val2sel_InternVarDesc", Desc = API_Strings.BF_logggen_und_kommunikation___CL_CLIENT__setting__VAL2SEL__Desc, BindingVar = "val2sel_var", CanEdit = true, Label = "val2sel",};
		public int val3sel_var_memaddr = 112;
		public umsrInternVarDesc Val3sel_InternVarDesc { get; set; } =
			new umsrInternVarDesc()
			{ DataType = BlockConnectionDataTyp.uint32_type, DefaultValue = "0", BindingConnectionVar = "Val3sel_InternVarDesc", Desc = API_Strings.BF_logggen_und_kommunikation___CL_CLIENT__setting__VAL3SEL__Desc, BindingVar = "val3sel_var", CanEdit = true, Label = "val3sel",};
		public int val4sel_var_memaddr = 116;
		public umsrInternVarDesc Val4sel_InternVarDesc { get; set; } =
			new umsrInternVarDesc()
			{ DataType = BlockConnectionDataTyp.uint32_type, DefaultValue = "0", BindingConnectionVar = "Val4sel_InternVarDesc", Desc = API_Strings.BF_logggen_und_kommunikation___CL_CLIENT__setting__VAL4SEL__Desc, BindingVar = "val4sel_var", CanEdit = true, Label = "val4sel",};
		public int val5sel_var_memaddr = 120;
		public umsrInternVarDesc Val5sel_InternVarDesc { get; set; } =
			new umsrInternVarDesc()
			{ DataType = BlockConnectionDataTyp.uint32_type, DefaultValue = "0", BindingConnectionVar = "Val5sel_InternVarDesc", Desc = API_Strings.BF_logggen_und_kommunikation___CL_CLIENT__setting__VAL5SEL__Desc, BindingVar = "val5sel_var", CanEdit = true, Label = "val5sel",};
		public int val6sel_var_memaddr = 124;
		public umsrInternVarDesc Val6sel_InternVarDesc { get; set; } =
			new umsrInternVarDesc()
			{ DataType = BlockConnectionDataTyp.uint32_type, DefaultValue = "0", BindingConnectionVar = "Val6sel_InternVarDesc", Desc = API_Strings.BF_logggen_und_kommunikation___CL_CLIENT__setting__VAL6SEL__Desc, BindingVar = "val6sel_var", CanEdit = true, Label = "val6sel",};
		/// <summary>
		/// Each label is a 10-byte text slot. The six slots run from 136 to 195, so the last one
		/// ends inside the 200-byte block stride.
		/// </summary>
		private string _label_1_var = "";
		public int label_1_var_memaddr = 136;
		/// <summary>
		/// Unlike the selector settings, the label descriptors have CanEdit false.
		/// </summary>
		public umsrInternVarDesc Label_1_InternVarDesc { get; set; } =
			new umsrInternVarDesc()
			{ DataType = BlockConnectionDataTyp.text_type_10, DefaultValue = "", BindingConnectionVar = "Label_1_InternVarDesc", Desc = "Beschriftung für Value 1", BindingVar = "label_1_var", CanEdit = false, Label = "Label 1",};
		private string _label_2_var = "";
		public int label_2_var_memaddr = 146;
		public umsrInternVarDesc Label_2_InternVarDesc { get; set; } =
			new umsrInternVarDesc()
			{ DataType = BlockConnectionDataTyp.text_type_10, DefaultValue = "", BindingConnectionVar = "Label_2_InternVarDesc", Desc = "Beschriftung für Value 2", BindingVar = "label_2_var", CanEdit = false, Label = "Label 2",};
		private string _label_3_var = "";
		public int label_3_var_memaddr = 156;
		public umsrInternVarDesc Label_3_InternVarDesc { get; set; } =
			new umsrInternVarDesc()
			{ DataType = BlockConnectionDataTyp.text_type_10, DefaultValue = "", BindingConnectionVar = "Label_3_InternVarDesc", Desc = "Beschriftung für Value 3", BindingVar = "label_3_var", CanEdit = false, Label = "Label 3",};
		private string _label_4_var = "";
		public int label_4_var_memaddr = 166;
		public umsrInternVarDesc Label_4_InternVarDesc { get; set; } =
			new umsrInternVarDesc()
			{ DataType = BlockConnectionDataTyp.text_type_10, DefaultValue = "", BindingConnectionVar = "Label_4_InternVarDesc", Desc = "Beschriftung für Value 4", BindingVar = "label_4_var", CanEdit = false, Label = "Label 4",};
		private string _label_5_var = "";
		public int label_5_var_memaddr = 176;
		public umsrInternVarDesc Label_5_InternVarDesc { get; set; } =
			new umsrInternVarDesc()
			{ DataType = BlockConnectionDataTyp.text_type_10, DefaultValue = "", BindingConnectionVar = "Label_5_InternVarDesc", Desc = "Beschriftung für Value 5", BindingVar = "label_5_var", CanEdit = false, Label = "Label 5",};
		private string _label_6_var = "";
		public int label_6_var_memaddr = 186;
		public umsrInternVarDesc Label_6_InternVarDesc { get; set; } =
			new umsrInternVarDesc()
			{ DataType = BlockConnectionDataTyp.text_type_10, DefaultValue = "", BindingConnectionVar = "Label_6_InternVarDesc", Desc = "Beschriftung für Value 6", BindingVar = "label_6_var", CanEdit = false, Label = "Label 6",};
		
		// -----------------------------------------------------------------------------------------------
		
		public umsrBlock_Logggen_Und_Kommunikation__CL_Client(valleLia.umsrSystem.umsrDevice dev) : base(dev)
		{
			// Runs the same default setup as the other constructors and leaves Id as the base
			// class set it.
			SetDefaults();
		}

		public umsrBlock_Logggen_Und_Kommunikation__CL_Client(valleLia.umsrSystem.umsrDevice dev, byte id, int ExtCode = 0) : base(dev)
		{
			// Id is set before SetDefaults because the setters SetDefaults calls compute device
			// addresses from Id * 200.
			Id = id;
			SetDefaults();
			//constructor with block id (creates a not initialised block)
			MetaInfo.ExtCode = ExtCode;
			// SetDefaults already ran InitByExtCode, but before ExtCode was stored. This second
			// call sees the value passed in.
			InitByExtCode();
		}
		
		public umsrBlock_Logggen_Und_Kommunikation__CL_Client(valleLia.umsrSystem.umsrDevice dev, byte id, byte[] ba) : base(dev)
		{
			Id = id;
			// Defaults come first so that whatever BlockInit takes from ba replaces them rather
			// than being overwritten by them.
			SetDefaults();
			//constructor with block id (creates a not initialised block)
			//call init to create block from array
			BlockInit(id, ba);
			// Runs after BlockInit, so it acts on whatever MetaInfo BlockInit left in place.
			InitByExtCode();
		}

		/// <summary>
		/// The status output is always shown. Its connection gets StatusOutputDescription as its
		/// text in InitConnektionLists.
		/// </summary>
		public override bool ShowStatusOutput { get {return true;} }
		protected override string StatusOutputDescription {get {
			// Lists code 16 unscaled and runtime codes 1 to 9 as multiples of 256. For example,
			// 1280 is 5 * 256, so its line shows GetRuntimeStatusDescription(5).
			return "0: OK\n" +
					"16: " + GetInitStatusDescription(16) + "\n" +
					"256: " + GetRuntimeStatusDescription(1) + "\n" +
					"512: " + GetRuntimeStatusDescription(2) + "\n" +
					"768: " + GetRuntimeStatusDescription(3) + "\n" +
					"1024: " + GetRuntimeStatusDescription(4) + "\n" +
					"1280: " + GetRuntimeStatusDescription(5) + "\n" +
					"1536: " + GetRuntimeStatusDescription(6) + "\n" +
					"1792: " + GetRuntimeStatusDescription(7) + "\n" +
					"2048: " + GetRuntimeStatusDescription(8) + "\n" +
					"2304: " + GetRuntimeStatusDescription(9)

				;} }
		
		/// <summary>
		/// Resets every field to its design-time default, then rebuilds the connection lists and
		/// reapplies the ext-code settings. The constructors call it before any record data is
		/// loaded, so loaded values win over these defaults.
		/// </summary>
		public override void SetDefaults()
		{
			// DataLength is the live data from record offset 60: 8 state bytes and the fifteen
			// 4-byte values (bytes 60..127). The connection bytes follow it; the six labels, at
			// offsets 136 to 195, are not counted in it.
			DataLength = 68;

			BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_LOGGGEN_UND_KOMMUNIKATION_;
			BlockName = API_Strings.BFGroup__logggen_und_kommunikation___Name;
			BlockLabel = "dat";
			BlockDesc = API_Strings.BFGroup__logggen_und_kommunikation___Desc;
			
			FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_LOGGGEN_UND_KOMMUNIKATION__CL_CLIENT;
			
			Name = API_Strings.BF_logggen_und_kommunikation___CL_CLIENT__Name;
			Desc = API_Strings.BF_logggen_und_kommunikation___CL_CLIENT__Desc;
			Label = "CL NetC";
			// Both symbol paths point at the same image file.
			SymbolFile = "block_image2/cl-client.png";
			SymbolFileOrg = "block_image2/cl-client.png";
			
			//--- init block meta infos ---
			ValueVataTyp = 14;
			// Meta info defaults for a new block: position 0,0, SizeY 100 and an empty unit. None
			// of them is read from the device here.
			MetaInfo.Format = 3;
			MetaInfo.Name = API_Strings.BF_logggen_und_kommunikation___CL_CLIENT__DefaultName;
			MetaInfo.PosX = 0;
			MetaInfo.PosY = 0;
			MetaInfo.ImgAlt = 0;
			MetaInfo.SizeY = 100;
			MetaInfo.Unit = "";
			MetaInfo.Setting = 65535;

			Param = 0;
			// The null-conditional call lets SetDefaults run while ParamBitField is still null.
			ParamBitField?.AllPropertychanged();
			
			DigiStateIn = 0;
			DigiStateIn = 0;
			
			// Defaults go through the property setters. Each value that differs from its backing
			// field is therefore also sent to the device when Device and Device.commands are
			// present, while a value that already matches sends nothing and raises no event.
			ip_addr_var = 0;
			value_1_var = 0;
			value_2_var = 0;
			value_3_var = 0;
			value_4_var = 0;
			value_5_var = 0;
			value_6_var = 0;
			time_ms_var = 500;
			read_cnt_var = 0;
			val1sel_var = 0;
			val2sel_var = 0;
			val3sel_var = 0;
			val4sel_var = 0;
			val5sel_var = 0;
			val6sel_var = 0;
			// On a freshly built block the label fields are empty, so these assignments count as
			// changes and raise label change events.
			label_1_var = "Label 1";
			label_2_var = "Label 2";
			label_3_var = "Label 3";
			label_4_var = "Label 4";
			label_5_var = "Label 5";
			label_6_var = "Label 6";
			
			// InitConnektionLists resets every input connection's BlockId and ValSel, so
			// connection pairs from a record must be loaded after SetDefaults.
			InitConnektionLists();
			InitByExtCode();
			
		}
		
		/// <summary>
		/// Loads the block's record in a fixed order: fifteen 4-byte values, four 2-byte connection
		/// pairs, then six 10-byte labels, 128 bytes in all, advancing pos past each one.
		/// GetBlockDetails writes the same order, so any change here must be mirrored there.
		/// </summary>
		public override void InitBlockDetails(byte id, byte[] ba, ref int pos)
		{	
			// init block data detail

			//--- ip_addr_var ---
			_ip_addr_var = BitConverter.ToInt32(ba, pos);
			// pos is passed by ref, so the caller continues after the last label. BitConverter
			// uses the host byte order both for this read and for the matching write in
			// GetBlockDetails.
			pos += 4;
			
			//--- value_1_var ---
			_value_1_var = BitConverter.ToSingle(ba, pos);
			pos += 4;
			
			//--- value_2_var ---
			_value_2_var = BitConverter.ToSingle(ba, pos);
			pos += 4;
			
			//--- value_3_var ---
			_value_3_var = BitConverter.ToSingle(ba, pos);
			pos += 4;
			
			//--- value_4_var ---
			_value_4_var = BitConverter.ToInt32(ba, pos);
			pos += 4;
			
			//--- value_5_var ---
			_value_5_var = BitConverter.ToInt32(ba, pos);
			pos += 4;
			
			//--- value_6_var ---
			_value_6_var = BitConverter.ToInt32(ba, pos);
			pos += 4;
			
			//--- time_ms_var ---
			_time_ms_var = BitConverter.ToInt32(ba, pos);
			// time_ms_var sits between value_6 and read_cnt, matching offset 96 between 92 and
			// 100.
			pos += 4;
			
			//--- read_cnt_var ---
			_read_cnt_var = BitConverter.ToInt32(ba, pos);
			pos += 4;
			
			//--- val1sel_var ---
			_val1sel_var = BitConverter.ToUInt32(ba, pos);
			pos += 4;
			
			//--- val2sel_var ---
			_val2sel_var = BitConverter.ToUInt32(ba, pos);
			pos += 4;
			
			//--- val3sel_var ---
			_val3sel_var = BitConverter.ToUInt32(ba, pos);
			pos += 4;
			
			//--- val4sel_var ---
			_val4sel_var = BitConverter.ToUInt32(ba, pos);
			pos += 4;
			
			//--- val5sel_var ---
			_val5sel_var = BitConverter.ToUInt32(ba, pos);
			pos += 4;
			
			//--- val6sel_var ---
			_val6sel_var = BitConverter.ToUInt32(ba, pos);
			// After the sixth selector, pos has moved 60 bytes past its start and reaches the
			// connection pairs that belong at offset 128.
			pos += 4;
			
			//--- Enable_Connection ---
			Enable_Connection.BlockId = ba[pos];
			pos += 1;
			// Each connection takes two bytes, BlockId then ValSel, in the order Enable, Read,
			// IP_Addr, Time_Ms. This matches conection_mem_offset_addr 128, 130, 132 and 134.
			Enable_Connection.ValSel = ba[pos];
			pos += 1;
			
			//--- Read_Connection ---
			Read_Connection.BlockId = ba[pos];
			pos += 1;
			Read_Connection.ValSel = ba[pos];
			pos += 1;
			
			//--- IP_Addr_Connection ---
			IP_Addr_Connection.BlockId = ba[pos];
			pos += 1;
			IP_Addr_Connection.ValSel = ba[pos];
			pos += 1;
			
			//--- Time_Ms_Connection ---
			Time_Ms_Connection.BlockId = ba[pos];
			pos += 1;
			Time_Ms_Connection.ValSel = ba[pos];
			pos += 1;
			
			//--- label_1_var ---
			_label_1_var = StringTools.GetNullTerminatedString(ba, pos, 10);
			// Labels are read with the same 10-byte width the setters and GetBlockDetails use. pos
			// advances by the full 10 whatever the text length.
			pos += 10;
			
			//--- label_2_var ---
			_label_2_var = StringTools.GetNullTerminatedString(ba, pos, 10);
			pos += 10;
			
			//--- label_3_var ---
			_label_3_var = StringTools.GetNullTerminatedString(ba, pos, 10);
			pos += 10;
			
			//--- label_4_var ---
			_label_4_var = StringTools.GetNullTerminatedString(ba, pos, 10);
			pos += 10;
			
			//--- label_5_var ---
			_label_5_var = StringTools.GetNullTerminatedString(ba, pos, 10);
			pos += 10;
			
			//--- label_6_var ---
			_label_6_var = StringTools.GetNullTerminatedString(ba, pos, 10);
			pos += 10;
		}

		/// <summary>
		/// Refreshes only the fifteen numeric slots (60 bytes) and leaves connections and labels
		/// alone. Each value is compared with its cache and PropertyChanged fires only on a
		/// difference, so a steady device value raises no events.
		/// </summary>
		public override void BlockDataDetailsUpdate(byte[] ba, ref int pos)
		{
			int valpos;
			int ni;
			
			uint uvalb;
			
			float floatb;
			
			//--- ip_addr_var ---
			valpos = pos + 0;   // value position
			// Reads at valpos, which equals pos here, before pos moves on.
			ni = BitConverter.ToInt32(ba, valpos);
			pos += 4;
			// Writes the backing field rather than ip_addr_var, so an update coming from the
			// device is not sent back to it.
			if (_ip_addr_var != ni)
			{
				_ip_addr_var = ni;
				OnPropertyChanged(new PropertyChangedEventArgs("ip_addr_var"));
			}
			
			//--- value_1_var ---
			valpos = pos + 0;   // value position
			floatb = BitConverter.ToSingle(ba, valpos);
			pos += 4;
			// Floats are compared exactly, so even a change in the lowest bit raises an event.
			if (_value_1_var != floatb)
			{
				_value_1_var = floatb;
				OnPropertyChanged(new PropertyChangedEventArgs("value_1_var"));
			}
			
			//--- value_2_var ---
			valpos = pos + 0;   // value position
			floatb = BitConverter.ToSingle(ba, valpos);
			pos += 4;
			if (_value_2_var != floatb)
			{
				_value_2_var = floatb;
				OnPropertyChanged(new PropertyChangedEventArgs("value_2_var"));
			}
			
			//--- value_3_var ---
			valpos = pos + 0;   // value position
			floatb = BitConverter.ToSingle(ba, valpos);
			pos += 4;
			if (_value_3_var != floatb)
			{
				_value_3_var = floatb;
				OnPropertyChanged(new PropertyChangedEventArgs("value_3_var"));
			}
			
			//--- value_4_var ---
			valpos = pos + 0;   // value position
			ni = BitConverter.ToInt32(ba, valpos);
			pos += 4;
			if (_value_4_var != ni)
			{
				_value_4_var = ni;
				OnPropertyChanged(new PropertyChangedEventArgs("value_4_var"));
			}
			
			//--- value_5_var ---
			valpos = pos + 0;   // value position
			ni = BitConverter.ToInt32(ba, valpos);
			pos += 4;
			if (_value_5_var != ni)
			{
				_value_5_var = ni;
				OnPropertyChanged(new PropertyChangedEventArgs("value_5_var"));
			}
			
			//--- value_6_var ---
			valpos = pos + 0;   // value position
			ni = BitConverter.ToInt32(ba, valpos);
			pos += 4;
			if (_value_6_var != ni)
			{
				_value_6_var = ni;
				OnPropertyChanged(new PropertyChangedEventArgs("value_6_var"));
			}
			
			//--- time_ms_var ---
			valpos = pos + 0;   // value position
			// time_ms_var is refreshed like the results, so a value changed on the device replaces
			// the local one.
			ni = BitConverter.ToInt32(ba, valpos);
			pos += 4;
			if (_time_ms_var != ni)
			{
				_time_ms_var = ni;
				OnPropertyChanged(new PropertyChangedEventArgs("time_ms_var"));
			}
			
			//--- read_cnt_var ---
			valpos = pos + 0;   // value position
			ni = BitConverter.ToInt32(ba, valpos);
			pos += 4;
			if (_read_cnt_var != ni)
			{
				_read_cnt_var = ni;
				OnPropertyChanged(new PropertyChangedEventArgs("read_cnt_var"));
			}
			
			//--- val1sel_var ---
			valpos = pos + 0;   // value position
			// Selectors are read as unsigned, matching their uint32 descriptors.
			uvalb = BitConverter.ToUInt32(ba, valpos);
			pos += 4;
			if (_val1sel_var != uvalb)
			{
				_val1sel_var = uvalb;
				OnPropertyChanged(new PropertyChangedEventArgs("val1sel_var"));
			}
			
			//--- val2sel_var ---
			valpos = pos + 0;   // value position
			uvalb = BitConverter.ToUInt32(ba, valpos);
			pos += 4;
			if (_val2sel_var != uvalb)
			{
				_val2sel_var = uvalb;
				OnPropertyChanged(new PropertyChangedEventArgs("val2sel_var"));
			}
			
			//--- val3sel_var ---
			valpos = pos + 0;   // value position
			uvalb = BitConverter.ToUInt32(ba, valpos);
			pos += 4;
			if (_val3sel_var != uvalb)
			{
				_val3sel_var = uvalb;
				OnPropertyChanged(new PropertyChangedEventArgs("val3sel_var"));
			}
			
			//--- val4sel_var ---
			valpos = pos + 0;   // value position
			uvalb = BitConverter.ToUInt32(ba, valpos);
			pos += 4;
			if (_val4sel_var != uvalb)
			{
				_val4sel_var = uvalb;
				OnPropertyChanged(new PropertyChangedEventArgs("val4sel_var"));
			}
			
			//--- val5sel_var ---
			valpos = pos + 0;   // value position
			uvalb = BitConverter.ToUInt32(ba, valpos);
			pos += 4;
			if (_val5sel_var != uvalb)
			{
				_val5sel_var = uvalb;
				OnPropertyChanged(new PropertyChangedEventArgs("val5sel_var"));
			}
			
			//--- val6sel_var ---
			valpos = pos + 0;   // value position
			uvalb = BitConverter.ToUInt32(ba, valpos);
			pos += 4;
			if (_val6sel_var != uvalb)
			{
				_val6sel_var = uvalb;
				OnPropertyChanged(new PropertyChangedEventArgs("val6sel_var"));
			}
		}

		//used by block config send function to get actual number values from block
		public override void GetBlockDetails(byte id, byte[] ba, ref int pos)
		{
			// set block data detail

			int valpos;

			// data holds each encoded value before it is copied into ba at valpos. Slot order and
			// widths must match InitBlockDetails exactly: 128 bytes from the starting pos.
			byte[] data;
			
			//--- ip_addr_var ---
			valpos = pos + 0;   // value position
			// Values are taken through the getters, which return the cached fields without
			// touching the device.
			data = BitConverter.GetBytes(ip_addr_var);
			Buffer.BlockCopy(data, 0, ba, valpos, data.Length);
			// A 4-byte step fits every value here, since int, uint and float each encode to four
			// bytes.
			pos += 4;
			
			//--- value_1_var ---
			valpos = pos + 0;   // value position
			data = BitConverter.GetBytes(value_1_var);
			Buffer.BlockCopy(data, 0, ba, valpos, data.Length);
			pos += 4;
			
			//--- value_2_var ---
			valpos = pos + 0;   // value position
			data = BitConverter.GetBytes(value_2_var);
			Buffer.BlockCopy(data, 0, ba, valpos, data.Length);
			pos += 4;
			
			//--- value_3_var ---
			valpos = pos + 0;   // value position
			data = BitConverter.GetBytes(value_3_var);
			Buffer.BlockCopy(data, 0, ba, valpos, data.Length);
			pos += 4;
			
			//--- value_4_var ---
			valpos = pos + 0;   // value position
			data = BitConverter.GetBytes(value_4_var);
			Buffer.BlockCopy(data, 0, ba, valpos, data.Length);
			pos += 4;
			
			//--- value_5_var ---
			valpos = pos + 0;   // value position
			data = BitConverter.GetBytes(value_5_var);
			Buffer.BlockCopy(data, 0, ba, valpos, data.Length);
			pos += 4;
			
			//--- value_6_var ---
			valpos = pos + 0;   // value position
			data = BitConverter.GetBytes(value_6_var);
			Buffer.BlockCopy(data, 0, ba, valpos, data.Length);
			pos += 4;
			
			//--- time_ms_var ---
			valpos = pos + 0;   // value position
			data = BitConverter.GetBytes(time_ms_var);
			Buffer.BlockCopy(data, 0, ba, valpos, data.Length);
			pos += 4;
			
			//--- read_cnt_var ---
			valpos = pos + 0;   // value position
			data = BitConverter.GetBytes(read_cnt_var);
			Buffer.BlockCopy(data, 0, ba, valpos, data.Length);
			pos += 4;
			
			//--- val1sel_var ---
			valpos = pos + 0;   // value position
			data = BitConverter.GetBytes(val1sel_var);
			Buffer.BlockCopy(data, 0, ba, valpos, data.Length);
			pos += 4;
			
			//--- val2sel_var ---
			valpos = pos + 0;   // value position
			data = BitConverter.GetBytes(val2sel_var);
			Buffer.BlockCopy(data, 0, ba, valpos, data.Length);
			pos += 4;
			
			//--- val3sel_var ---
			valpos = pos + 0;   // value position
			data = BitConverter.GetBytes(val3sel_var);
			Buffer.BlockCopy(data, 0, ba, valpos, data.Length);
			pos += 4;
			
			//--- val4sel_var ---
			valpos = pos + 0;   // value position
			data = BitConverter.GetBytes(val4sel_var);
			Buffer.BlockCopy(data, 0, ba, valpos, data.Length);
			pos += 4;
			
			//--- val5sel_var ---
			valpos = pos + 0;   // value position
			data = BitConverter.GetBytes(val5sel_var);
			Buffer.BlockCopy(data, 0, ba, valpos, data.Length);
			pos += 4;
			
			//--- val6sel_var ---
			valpos = pos + 0;   // value position
			data = BitConverter.GetBytes(val6sel_var);
			Buffer.BlockCopy(data, 0, ba, valpos, data.Length);
			pos += 4;
			
			//--- Enable_Connection ---
			ba[pos] = Enable_Connection.BlockId;
			// Connection pairs are written BlockId then ValSel, the order InitBlockDetails reads
			// them.
			pos += 1;
			ba[pos] = Enable_Connection.ValSel;
			pos += 1;
			
			//--- Read_Connection ---
			ba[pos] = Read_Connection.BlockId;
			pos += 1;
			ba[pos] = Read_Connection.ValSel;
			pos += 1;
			
			//--- IP_Addr_Connection ---
			ba[pos] = IP_Addr_Connection.BlockId;
			pos += 1;
			ba[pos] = IP_Addr_Connection.ValSel;
			pos += 1;
			
			//--- Time_Ms_Connection ---
			ba[pos] = Time_Ms_Connection.BlockId;
			pos += 1;
			ba[pos] = Time_Ms_Connection.ValSel;
			pos += 1;
			
			//--- label_1_var ---
			valpos = pos + 0;   // value position
			// Labels are encoded to fixed 10-byte arrays, so each copy fills its whole slot and
			// pos can advance by a constant 10.
			data = StringTools.GetFixedLengthUtf8Bytes(label_1_var, 10);
			Buffer.BlockCopy(data, 0, ba, valpos, data.Length);
			pos += 10;
			
			//--- label_2_var ---
			valpos = pos + 0;   // value position
			data = StringTools.GetFixedLengthUtf8Bytes(label_2_var, 10);
			Buffer.BlockCopy(data, 0, ba, valpos, data.Length);
			pos += 10;
			
			//--- label_3_var ---
			valpos = pos + 0;   // value position
			data = StringTools.GetFixedLengthUtf8Bytes(label_3_var, 10);
			Buffer.BlockCopy(data, 0, ba, valpos, data.Length);
			pos += 10;
			
			//--- label_4_var ---
			valpos = pos + 0;   // value position
			data = StringTools.GetFixedLengthUtf8Bytes(label_4_var, 10);
			Buffer.BlockCopy(data, 0, ba, valpos, data.Length);
			pos += 10;
			
			//--- label_5_var ---
			valpos = pos + 0;   // value position
			data = StringTools.GetFixedLengthUtf8Bytes(label_5_var, 10);
			Buffer.BlockCopy(data, 0, ba, valpos, data.Length);
			pos += 10;
			
			//--- label_6_var ---
			valpos = pos + 0;   // value position
			data = StringTools.GetFixedLengthUtf8Bytes(label_6_var, 10);
			Buffer.BlockCopy(data, 0, ba, valpos, data.Length);
			pos += 10;
		}
		
		// relationship diagram connection for digial input in design diagram 0 not set, 1 is set
		// BIT VARIABLE
		public bool digin_Enable
		{ 
			// Enable is bit 0 of DigiStateIn, the same bit that valsel 0 addresses in the
			// GetInConValue and SetInConValue overloads.
			get{ return (DigiStateIn & 1) != 0; }
			set
			{
				// Only a real change alters the word and raises the event.
				bool bb = (DigiStateIn & 1) != 0; 
				if(value != bb)
				{
					// 65534 is 0xFFFE, so clearing keeps bits 1 to 15 and the Read bit survives.
					// The setter changes only the local word and sends nothing to the device.
					if(value) DigiStateIn |= 1;
					else DigiStateIn &= 65534;
					OnPropertyChanged("digin_Enable");
				}	
			}
		}
		/// <summary>
		/// Reads the base class's bit-0 view of the same word. The empty setter ignores writes, so
		/// the enable state changes only through DigiStateIn.
		/// </summary>
		public override bool IsEnableInSet { get => DigiStateIn_Bit0 != 0; set { } }
		// relationship diagram connection for digial input in design diagram 0 not set, 1 is set
		// BIT VARIABLE
		public bool digin_Read
		{ 
			// Read is bit 1 (valsel 1). 65533 is 0xFFFD, which clears bit 1 and keeps bit 0.
			get{ return (DigiStateIn & 2) != 0; }
			set
			{
				bool bb = (DigiStateIn & 2) != 0; 
				if(value != bb)
				{
					if(value) DigiStateIn |= 2;
					else DigiStateIn &= 65533;
					OnPropertyChanged("digin_Read");
				}	
			}
		}
		// digital output in design diagram connect 1 is set, 0 not set
		public bool digout_Isread { get => (DigiStateOut & 1) != 0; }
		// digital output in design diagram connect 1 is set, 0 not set
		public bool digout_Net_OK { get => (DigiStateOut & 2) != 0; }
		// digital output in design diagram connect 1 is set, 0 not set
		public bool digout_Send_OK { get => (DigiStateOut & 4) != 0; }
		// digital output in design diagram connect 1 is set, 0 not set
		public bool digout_Read_OK { get => (DigiStateOut & 8) != 0; }

		// relationship diagram input connection (dett description for usage see descpription)
		// integer number variable
		public int ip_addr_var
		{ 
			// Returns the cached value; reading it never queries the device.
			get { return _ip_addr_var; }
			set
			{
				// Setting an equal value does nothing: no device write and no event.
				if(_ip_addr_var != value)
				{
					// The device write happens before the cache update and is skipped when Device
					// or Device.commands is null, leaving the change purely local. For a block
					// with Id 3 the address is 3 * 200 + 68 = 668.
					if (Device != null)
					{
						if (Device.commands != null)
							Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 68u, 4u, BitConverter.GetBytes(value));
					}
					
					// Cached after the send attempt; this setter does not look at any result from
					// umsr_BlockSetBlockConfig.
					_ip_addr_var = value;
					OnPropertyChanged(new PropertyChangedEventArgs("ip_addr_var"));
				}
			}
		}
		// float number variable
		public float value_1_var
		{ 
			// The float is sent as its 4 BitConverter bytes at Id * 200 + 72.
			get { return _value_1_var; }
			set
			{
				if(_value_1_var != value)
				{
					if (Device != null)
					{
						if (Device.commands != null)
							Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 72u, 4u, BitConverter.GetBytes(value));
					}
					
					_value_1_var = value;
					OnPropertyChanged(new PropertyChangedEventArgs("value_1_var"));
				}
			}
		}
		// float number variable
		public float value_2_var
		{ 
			get { return _value_2_var; }
			set
			{
				if(_value_2_var != value)
				{
					if (Device != null)
					{
						if (Device.commands != null)
							Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 76u, 4u, BitConverter.GetBytes(value));
					}
					
					_value_2_var = value;
					OnPropertyChanged(new PropertyChangedEventArgs("value_2_var"));
				}
			}
		}
		// float number variable
		public float value_3_var
		{ 
			get { return _value_3_var; }
			set
			{
				if(_value_3_var != value)
				{
					if (Device != null)
					{
						if (Device.commands != null)
							Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 80u, 4u, BitConverter.GetBytes(value));
					}
					
					_value_3_var = value;
					OnPropertyChanged(new PropertyChangedEventArgs("value_3_var"));
				}
			}
		}
		// integer number variable
		public int value_4_var
		{ 
			get { return _value_4_var; }
			set
			{
				if(_value_4_var != value)
				{
					if (Device != null)
					{
						if (Device.commands != null)
							Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 84u, 4u, BitConverter.GetBytes(value));
					}
					
					_value_4_var = value;
					OnPropertyChanged(new PropertyChangedEventArgs("value_4_var"));
				}
			}
		}
		// integer number variable
		public int value_5_var
		{ 
			get { return _value_5_var; }
			set
			{
				if(_value_5_var != value)
				{
					if (Device != null)
					{
						if (Device.commands != null)
							Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 88u, 4u, BitConverter.GetBytes(value));
					}
					
					_value_5_var = value;
					OnPropertyChanged(new PropertyChangedEventArgs("value_5_var"));
				}
			}
		}
		// integer number variable
		public int value_6_var
		{ 
			get { return _value_6_var; }
			set
			{
				if(_value_6_var != value)
				{
					if (Device != null)
					{
						if (Device.commands != null)
							Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 92u, 4u, BitConverter.GetBytes(value));
					}
					
					_value_6_var = value;
					OnPropertyChanged(new PropertyChangedEventArgs("value_6_var"));
				}
			}
		}
		// relationship diagram input connection (dett description for usage see descpription)
		// integer number variable
		public int time_ms_var
		{ 
			// A poll-time change is sent at Id * 200 + 96; for Id 2 that is 496.
			get { return _time_ms_var; }
			set
			{
				if(_time_ms_var != value)
				{
					if (Device != null)
					{
						if (Device.commands != null)
							Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 96u, 4u, BitConverter.GetBytes(value));
					}
					
					_time_ms_var = value;
					OnPropertyChanged(new PropertyChangedEventArgs("time_ms_var"));
				}
			}
		}
		// diagnostic output description read count [integer number]
		// integer number variable
		public int read_cnt_var
		{ 
			// Setting read_cnt_var writes the counter slot at offset 100 like any other value,
			// even though it is shown as an output.
			get { return _read_cnt_var; }
			set
			{
				if(_read_cnt_var != value)
				{
					if (Device != null)
					{
						if (Device.commands != null)
							Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 100u, 4u, BitConverter.GetBytes(value));
					}
					
					_read_cnt_var = value;
					OnPropertyChanged(new PropertyChangedEventArgs("read_cnt_var"));
				}
			}
		}
		// min max description of intern value see IN/OUT/Internal Setting at diagram connection
		// integer number variable
		public uint val1sel_var
		{ 
			// Selector settings are unsigned. This setter sends 4 bytes at offset 104, and val2sel
			// to val6sel follow at 4-byte steps up to 124.
			get { return _val1sel_var; }
			set
			{
				if(_val1sel_var != value)
				{
					if (Device != null)
					{
						if (Device.commands != null)
							Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 104u, 4u, BitConverter.GetBytes(value));
					}
					
					_val1sel_var = value;
					OnPropertyChanged(new PropertyChangedEventArgs("val1sel_var"));
				}
			}
		}
		// min max description of intern value see IN/OUT/Internal Setting at diagram connection
		// integer number variable
		public uint val2sel_var
		{ 
			get { return _val2sel_var; }
			set
			{
				if(_val2sel_var != value)
				{
					if (Device != null)
					{
						if (Device.commands != null)
							Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 108u, 4u, BitConverter.GetBytes(value));
					}
					
					_val2sel_var = value;
					OnPropertyChanged(new PropertyChangedEventArgs("val2sel_var"));
				}
			}
		}
		// min max description of intern value see IN/OUT/Internal Setting at diagram connection
		// integer number variable
		public uint val3sel_var
		{ 
			get { return _val3sel_var; }
			set
			{
				if(_val3sel_var != value)
				{
					if (Device != null)
					{
						if (Device.commands != null)
							Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 112u, 4u, BitConverter.GetBytes(value));
					}
					
					_val3sel_var = value;
					OnPropertyChanged(new PropertyChangedEventArgs("val3sel_var"));
				}
			}
		}
		// min max description of intern value see IN/OUT/Internal Setting at diagram connection
		// integer number variable
		public uint val4sel_var
		{ 
			get { return _val4sel_var; }
			set
			{
				if(_val4sel_var != value)
				{
					if (Device != null)
					{
						if (Device.commands != null)
							Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 116u, 4u, BitConverter.GetBytes(value));
					}
					
					_val4sel_var = value;
					OnPropertyChanged(new PropertyChangedEventArgs("val4sel_var"));
				}
			}
		}
		// min max description of intern value see IN/OUT/Internal Setting at diagram connection
		// integer number variable
		public uint val5sel_var
		{ 
			get { return _val5sel_var; }
			set
			{
				if(_val5sel_var != value)
				{
					if (Device != null)
					{
						if (Device.commands != null)
							Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 120u, 4u, BitConverter.GetBytes(value));
					}
					
					_val5sel_var = value;
					OnPropertyChanged(new PropertyChangedEventArgs("val5sel_var"));
				}
			}
		}
		// min max description of intern value see IN/OUT/Internal Setting at diagram connection
		// integer number variable
		public uint val6sel_var
		{ 
			get { return _val6sel_var; }
			set
			{
				if(_val6sel_var != value)
				{
					if (Device != null)
					{
						if (Device.commands != null)
							Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 124u, 4u, BitConverter.GetBytes(value));
					}
					
					_val6sel_var = value;
					OnPropertyChanged(new PropertyChangedEventArgs("val6sel_var"));
				}
			}
		}
		// Beschriftung für Value 1  [Max length 10 char]
		// text string variable
		public string label_1_var
		{ 
			// Labels differ from the numeric setters by encoding the text before comparing it.
			get { return _label_1_var; }
			set
			{
				// The 10-byte array is encoded once and reused as the payload, so the device
				// receives exactly the bytes that GetBlockDetails would also write for this text.
				byte[] b_string = StringTools.GetFixedLengthUtf8Bytes(value, 10);
				// Reading the array back the way InitBlockDetails does makes value the text those
				// same bytes would yield on a later load.
				value = StringTools.GetNullTerminatedString(b_string, 0, 10);
				// The comparison uses the round-tripped text, so assigning a string that encodes
				// to the stored one changes nothing.
				if (_label_1_var != value)
				{
					if (Device != null)
					{
						if (Device.commands != null)
							Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 136u, 10u, b_string);
					}
					
					_label_1_var = value;
					OnPropertyChanged(new PropertyChangedEventArgs("label_1_var"));
				}
			}
		}
		// Beschriftung für Value 2  [Max length 10 char]
		// text string variable
		public string label_2_var
		{ 
			// Same steps as label_1_var, with the slot at offset 146, ten bytes after label 1.
			get { return _label_2_var; }
			set
			{
				byte[] b_string = StringTools.GetFixedLengthUtf8Bytes(value, 10);
				value = StringTools.GetNullTerminatedString(b_string, 0, 10);
				if (_label_2_var != value)
				{
					if (Device != null)
					{
						if (Device.commands != null)
							Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 146u, 10u, b_string);
					}
					
					_label_2_var = value;
					OnPropertyChanged(new PropertyChangedEventArgs("label_2_var"));
				}
			}
		}
		// Beschriftung für Value 3  [Max length 10 char]
		// text string variable
		public string label_3_var
		{ 
			get { return _label_3_var; }
			set
			{
				byte[] b_string = StringTools.GetFixedLengthUtf8Bytes(value, 10);
				value = StringTools.GetNullTerminatedString(b_string, 0, 10);
				if (_label_3_var != value)
				{
					if (Device != null)
					{
						if (Device.commands != null)
							Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 156u, 10u, b_string);
					}
					
					_label_3_var = value;
					OnPropertyChanged(new PropertyChangedEventArgs("label_3_var"));
				}
			}
		}
		// Beschriftung für Value 4  [Max length 10 char]
		// text string variable
		public string label_4_var
		{ 
			get { return _label_4_var; }
			set
			{
				byte[] b_string = StringTools.GetFixedLengthUtf8Bytes(value, 10);
				value = StringTools.GetNullTerminatedString(b_string, 0, 10);
				if (_label_4_var != value)
				{
					if (Device != null)
					{
						if (Device.commands != null)
							Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 166u, 10u, b_string);
					}
					
					_label_4_var = value;
					OnPropertyChanged(new PropertyChangedEventArgs("label_4_var"));
				}
			}
		}
		// Beschriftung für Value 5  [Max length 10 char]
		// text string variable
		public string label_5_var
		{ 
			get { return _label_5_var; }
			set
			{
				byte[] b_string = StringTools.GetFixedLengthUtf8Bytes(value, 10);
				value = StringTools.GetNullTerminatedString(b_string, 0, 10);
				if (_label_5_var != value)
				{
					if (Device != null)
					{
						if (Device.commands != null)
							Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 176u, 10u, b_string);
					}
					
					_label_5_var = value;
					OnPropertyChanged(new PropertyChangedEventArgs("label_5_var"));
				}
			}
		}
		// Beschriftung für Value 6  [Max length 10 char]
		// text string variable
		public string label_6_var
		{ 
			get { return _label_6_var; }
			set
			{
				byte[] b_string = StringTools.GetFixedLengthUtf8Bytes(value, 10);
				value = StringTools.GetNullTerminatedString(b_string, 0, 10);
				if (_label_6_var != value)
				{
					if (Device != null)
					{
						if (Device.commands != null)
							Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 186u, 10u, b_string);
					}
					
					_label_6_var = value;
					OnPropertyChanged(new PropertyChangedEventArgs("label_6_var"));
				}
			}
		}

		//Internal function  -------------------------------------------------
		
		public void InitConnektionLists()
		{
			// Builds the input, output and setting arrays the base class holds. Inputs are added
			// in InIndex order 0 to 3.
			List<umsrBlockConnection> InConnectionList = new List<umsrBlockConnection>();
			List<umsrBlockConnection> OutConnectionList = new List<umsrBlockConnection>();
			List<umsrInternVarDesc> InternVariableList = new List<umsrInternVarDesc>();
			
			// define input connections
			Enable_Connection.BlockId = 255;
			// Every input starts with BlockId 255 and ValSel 0. GetBlockDetails sends these pairs
			// unchanged unless InitBlockDetails has loaded others.
			Enable_Connection.ValSel = 0;
			InConnectionList.Add(Enable_Connection);
			Read_Connection.BlockId = 255;
			Read_Connection.ValSel = 0;
			InConnectionList.Add(Read_Connection);
			IP_Addr_Connection.BlockId = 255;
			IP_Addr_Connection.ValSel = 0;
			InConnectionList.Add(IP_Addr_Connection);
			Time_Ms_Connection.BlockId = 255;
			Time_Ms_Connection.ValSel = 0;
			InConnectionList.Add(Time_Ms_Connection);
			
			// define output connections
			OutConnectionList.Add(Isread_OutConnection);
			// Outputs are listed plain then inverted for each status bit, then the numeric outputs
			// in ConID order.
			OutConnectionList.Add(NotIsread_Connection);
			OutConnectionList.Add(Net_OK_OutConnection);
			OutConnectionList.Add(NotNet_OK_Connection);
			OutConnectionList.Add(Send_OK_OutConnection);
			OutConnectionList.Add(NotSend_OK_Connection);
			OutConnectionList.Add(Read_OK_OutConnection);
			OutConnectionList.Add(NotRead_OK_Connection);
			OutConnectionList.Add(IP_Addr_OutConnection);
			OutConnectionList.Add(Value_1_OutConnection);
			OutConnectionList.Add(Value_2_OutConnection);
			OutConnectionList.Add(Value_3_OutConnection);
			OutConnectionList.Add(Value_4_OutConnection);
			OutConnectionList.Add(Value_5_OutConnection);
			OutConnectionList.Add(Value_6_OutConnection);
			OutConnectionList.Add(Read_Cnt_OutConnection);
			
			// define setting variables
			InternVariableList.Add(Val1sel_InternVarDesc);
			// The settings list holds the six selectors, then the six labels.
			InternVariableList.Add(Val2sel_InternVarDesc);
			InternVariableList.Add(Val3sel_InternVarDesc);
			InternVariableList.Add(Val4sel_InternVarDesc);
			InternVariableList.Add(Val5sel_InternVarDesc);
			InternVariableList.Add(Val6sel_InternVarDesc);
			InternVariableList.Add(Label_1_InternVarDesc);
			InternVariableList.Add(Label_2_InternVarDesc);
			InternVariableList.Add(Label_3_InternVarDesc);
			InternVariableList.Add(Label_4_InternVarDesc);
			InternVariableList.Add(Label_5_InternVarDesc);
			InternVariableList.Add(Label_6_InternVarDesc);
			
			// status connetion add on, alway necessary
			Status_OutConnection.Desc = StatusOutputDescription; //add status description
			// The status connection gets its text and is appended last, after all block-specific
			// outputs.
			OutConnectionList.Add(Status_OutConnection);
			
			
			// Counts split only on dig_type, so Status_OutConnection lands in the numeric or
			// digital total according to its own DataType. The inputs give 2 digital and 2
			// numeric.
			NumericOutConnectionCount = OutConnectionList.Where(b => b.DataType != BlockConnectionDataTyp.dig_type).Count();
			NumericInConnectionCout = InConnectionList.Where(b => b.DataType != BlockConnectionDataTyp.dig_type).Count();
			DigitalOutConnectionCount = OutConnectionList.Where(b => b.DataType == BlockConnectionDataTyp.dig_type).Count();
			DigitalInConnectionCount = InConnectionList.Where(b => b.DataType == BlockConnectionDataTyp.dig_type).Count();
			
			// Sets parentblock on every input and output connection; the settings descriptors get
			// no parent here.
			foreach (umsrBlockConnection bc in InConnectionList) bc.parentblock = this;
			foreach (umsrBlockConnection bc in OutConnectionList) bc.parentblock = this;
			
			// The local lists shadow the member names, so this. assigns the finished arrays to the
			// block's own members.
			this.InConnectionList = InConnectionList.ToArray();
			this.OutConnectionList = OutConnectionList.ToArray();
			this.InternVariableList = InternVariableList.ToArray();
		}
		
		/// <summary>
		/// Valsel 0 and 1 read the two DigiStateIn bits; 2 and 3 report whether ip_addr_var or
		/// time_ms_var is nonzero. Any other valsel returns false and leaves val unchanged.
		/// </summary>
		public override bool GetInConValue(int valsel, ref bool val)
		{
			switch (valsel) {
				case 0:  val = ((DigiStateIn & 1) != 0);  return true;
				case 1:  val = ((DigiStateIn & 2) != 0);  return true;
				case 2:  val = (ip_addr_var != 0);  return true;
				case 3:  val = (time_ms_var != 0);  return true;
				
				default: return false;
			}
		}
		/// <summary>
		/// Digital inputs become 1 or 0; numeric inputs return the cached value.
		/// </summary>
		public override bool GetInConValue(int valsel, ref int val)
		{
			switch (valsel) {
				case 0:  val = ((DigiStateIn & 1) != 0)?1:0;  return true;
				case 1:  val = ((DigiStateIn & 2) != 0)?1:0;  return true;
				case 2:  val = ip_addr_var;  return true;
				case 3:  val = time_ms_var;  return true;
				
				default: return false;
			}
		}
		/// <summary>
		/// Same mapping as the int overload, with the ints converted to float.
		/// </summary>
		public override bool GetInConValue(int valsel, ref float val)
		{
			switch (valsel) {
				case 0:  val = ((DigiStateIn & 1) != 0)?1:0;  return true;
				case 1:  val = ((DigiStateIn & 2) != 0)?1:0;  return true;
				case 2:  val = ip_addr_var;  return true;
				case 3:  val = time_ms_var;  return true;
				
				default: return false;
			}
		}
		/// <summary>
		/// Unlike the ref overloads, an unknown valsel cannot be told apart from a zero value,
		/// because both return 0.
		/// </summary>
		public override double GetInConValue(int valsel)
		{ 
			switch (valsel) {
				case 0:  if ((DigiStateIn & 1) == 0) return 0;  else return 1;
				case 1:  if ((DigiStateIn & 2) == 0) return 0;  else return 1;
				case 2:  return ip_addr_var;
				case 3:  return time_ms_var;
				
				default: return 0;
			}
		}
		/// <summary>
		/// Digital cases change only the local DigiStateIn word, and WriteInValaue sends it.
		/// Numeric cases go through the setters and are sent at once; a bool on a numeric input
		/// stores 1 or 0, so true on valsel 3 makes time_ms_var 1.
		/// </summary>
		public override void SetInConValue(int valsel, bool val)
		{
			switch (valsel) {
				// write access for din.Enable and din.Read
				case 0:  if (val) DigiStateIn |= 1; else DigiStateIn &= 0xFFFE;  break;
				// 0xFFFD clears bit 1 only.
				case 1:  if (val) DigiStateIn |= 2; else DigiStateIn &= 0xFFFD;  break;
				// write access for nin.IP_ADDR
				case 2:  ip_addr_var = val?1:0;  break;
				// write access for nin.TIME_MS
				case 3:  time_ms_var = val?1:0;  break;
				default:  break;
			}
		}
		public override void SetInConValue(int valsel, int val)
		{
			switch (valsel) {
				// write access for din.Enable and din.Read
				case 0:  if (val != 0) DigiStateIn |= 1; else DigiStateIn &= 0xFFFE;  break;
				// Any nonzero int sets the bit, so 5 and -1 both turn Read on.
				case 1:  if (val != 0) DigiStateIn |= 2; else DigiStateIn &= 0xFFFD;  break;
				// write access for nin.IP_ADDR
				case 2:  ip_addr_var = val;  break;
				// write access for nin.TIME_MS
				case 3:  time_ms_var = val;  break;
				default:  break;
			}
		}
		public override void SetInConValue(int valsel, float val)
		{
			switch (valsel) {
				// write access for din.Enable and din.Read
				case 0:  if (val != 0) DigiStateIn |= 1; else DigiStateIn &= 0xFFFE;  break;
				// Float-to-int casts truncate toward zero: 2.9 gives 2 and -2.9 gives -2.
				case 1:  if (val != 0) DigiStateIn |= 2; else DigiStateIn &= 0xFFFD;  break;
				// write access for nin.IP_ADDR
				case 2:  ip_addr_var = (int)val;  break;
				// write access for nin.TIME_MS
				case 3:  time_ms_var = (int)val;  break;
				default:  break;
			}
		}
		
		/// <summary>
		/// Sends one input's current value to the device. For valsel 0 or 1 that is the whole
		/// DigiStateIn word; for 2 or 3 it is the 4-byte numeric value at its memaddr offset.
		/// </summary>
		public override void WriteInValaue(int valsel)
		{
			//check for lock ok after and return if not ok
			if (!Monitor.TryEnter(DataUpdateLock, 1000))
				return;
			// DataUpdateLock is held only inside this try, and finally releases it even if the
			// send throws. If the lock is not taken within 1000 ms, the method returns without
			// sending.
			try{
			
			// ab stays null for an unknown valsel, which skips the send.
			byte[] ab = null;
			int physparamaddr = 0;
			switch (valsel) {
				case 0:
				//digiipput Enable
				ab = BitConverter.GetBytes(DigiStateIn);
				// Enable and Read share one word, so writing either one sends both bits.
				physparamaddr = DigiStateInAddrOffset;
				break;
				
				case 1:
				//digiipput Read
				ab = BitConverter.GetBytes(DigiStateIn);
				physparamaddr = DigiStateInAddrOffset;
				break;
				
				case 2:
				//numricipput IP_Addr
				// write access for in nin.IP_ADDR
				ab = BitConverter.GetBytes(ip_addr_var);
				// Uses ip_addr_var_memaddr (68), the same slot the ip_addr_var setter writes.
				physparamaddr = ip_addr_var_memaddr;
				break;
				
				case 3:
				//numricipput Time_Ms
				// write access for in nin.TIME_MS
				ab = BitConverter.GetBytes(time_ms_var);
				physparamaddr = time_ms_var_memaddr;
				break;
				

				default:
				break;
			}
			
			//if any data to send
			if (ab != null)
				Device.commands.umsr_BlockSetBlockConfig(Id * 200u + (uint)physparamaddr,
					(uint)ab.Length, ab);
			
			//release thread lock
			} finally {Monitor.Exit(DataUpdateLock); }
		}
		/// <summary>
		/// Maps output valsel numbers to bools. 200 is the status (true when nonzero), 0 to 3 are
		/// the DigiStateOut bits, 16 to 19 their complements, and 32 to 40 report whether a numeric
		/// value is nonzero. Any other valsel returns false.
		/// </summary>
		public override bool GetConValue(int valsel, ref bool val)
		{
			switch (valsel) {
				// status description with 1/0 if available
				case 200:  val = (Status != 0); return true;
				// digital output, read access
				case 0:  val = ((DigiStateOut & 1) != 0);  return true;
				// digital output inverted, read access
				case 16:  val = ((DigiStateOut & 1) == 0);  return true;
				// digital output, read access
				case 1:  val = ((DigiStateOut & 2) != 0);  return true;
				// digital output inverted, read access
				case 17:  val = ((DigiStateOut & 2) == 0);  return true;
				// digital output, read access
				case 2:  val = ((DigiStateOut & 4) != 0);  return true;
				// digital output inverted, read access
				case 18:  val = ((DigiStateOut & 4) == 0);  return true;
				// digital output, read access
				case 3:  val = ((DigiStateOut & 8) != 0);  return true;
				// digital output inverted, read access
				case 19:  val = ((DigiStateOut & 8) == 0);  return true;
				// numeric output, read access
				case 32:  val = (ip_addr_var != 0);  return true;
				// numeric output, read access
				case 33:  val = (value_1_var != 0);  return true;
				// numeric output, read access
				case 34:  val = (value_2_var != 0);  return true;
				// numeric output, read access
				case 35:  val = (value_3_var != 0);  return true;
				// numeric output, read access
				case 36:  val = (value_4_var != 0);  return true;
				// numeric output, read access
				case 37:  val = (value_5_var != 0);  return true;
				// numeric output, read access
				case 38:  val = (value_6_var != 0);  return true;
				// numeric output, read access
				case 40:  val = (read_cnt_var != 0);  return true;
				
				default: return false;
			}
		}
		/// <summary>
		/// Floats 1 to 3 are cast to int, which truncates: a value_1_var of 3.7 gives 3.
		/// </summary>
		public override bool GetConValue(int valsel, ref int val)
		{
			switch (valsel) {
				// status description with 1/0 if available
				case 200:  val = (Status); return true;
				// digital output, read access
				case 0:  val = ((DigiStateOut & 1) != 0)?1:0;  return true;
				// digital output inverted, read access
				case 16:  val = ((DigiStateOut & 1) == 0)?1:0;  return true;
				// digital output, read access
				case 1:  val = ((DigiStateOut & 2) != 0)?1:0;  return true;
				// digital output inverted, read access
				case 17:  val = ((DigiStateOut & 2) == 0)?1:0;  return true;
				// digital output, read access
				case 2:  val = ((DigiStateOut & 4) != 0)?1:0;  return true;
				// digital output inverted, read access
				case 18:  val = ((DigiStateOut & 4) == 0)?1:0;  return true;
				// digital output, read access
				case 3:  val = ((DigiStateOut & 8) != 0)?1:0;  return true;
				// digital output inverted, read access
				case 19:  val = ((DigiStateOut & 8) == 0)?1:0;  return true;
				// numeric output, read access
				case 32:  val = ip_addr_var;  return true;
				// numeric output, read access
				case 33:  val = (int)value_1_var;  return true;
				// numeric output, read access
				case 34:  val = (int)value_2_var;  return true;
				// numeric output, read access
				case 35:  val = (int)value_3_var;  return true;
				// numeric output, read access
				case 36:  val = value_4_var;  return true;
				// numeric output, read access
				case 37:  val = value_5_var;  return true;
				// numeric output, read access
				case 38:  val = value_6_var;  return true;
				// numeric output, read access
				case 40:  val = read_cnt_var;  return true;
				
				default: return false;
			}
		}
		/// <summary>
		/// The inverted cases test the bit the other way round (?0:1) but give the same result as
		/// the int overload.
		/// </summary>
		public override bool GetConValue(int valsel, ref float val)
		{
			switch (valsel) {
				// status description with 1/0 if available
				case 200:  val = Status; return true;
				// digital output, read access
				case 0:  val = ((DigiStateOut & 1) != 0)?1:0;  return true;
				// digital output inverted, read access
				case 16:  val = ((DigiStateOut & 1) != 0)?0:1;  return true;
				// digital output, read access
				case 1:  val = ((DigiStateOut & 2) != 0)?1:0;  return true;
				// digital output inverted, read access
				case 17:  val = ((DigiStateOut & 2) != 0)?0:1;  return true;
				// digital output, read access
				case 2:  val = ((DigiStateOut & 4) != 0)?1:0;  return true;
				// digital output inverted, read access
				case 18:  val = ((DigiStateOut & 4) != 0)?0:1;  return true;
				// digital output, read access
				case 3:  val = ((DigiStateOut & 8) != 0)?1:0;  return true;
				// digital output inverted, read access
				case 19:  val = ((DigiStateOut & 8) != 0)?0:1;  return true;
				// numeric output, read access
				case 32:  val = ip_addr_var;  return true;
				// numeric output, read access
				case 33:  val = value_1_var;  return true;
				// numeric output, read access
				case 34:  val = value_2_var;  return true;
				// numeric output, read access
				case 35:  val = value_3_var;  return true;
				// numeric output, read access
				case 36:  val = value_4_var;  return true;
				// numeric output, read access
				case 37:  val = value_5_var;  return true;
				// numeric output, read access
				case 38:  val = value_6_var;  return true;
				// numeric output, read access
				case 40:  val = read_cnt_var;  return true;
				
				default: return false;
			}
		}
		/// <summary>
		/// Returns the same type as each output's descriptor. Valsel 200 reports the status as
		/// int_type, and unknown selectors give No.
		/// </summary>
		public override BlockConnectionDataTyp GetOutConnectionDataTyp(int valsel)
		{
			switch (valsel) {
				// status description with 1/0 if available
				case 200:  return BlockConnectionDataTyp.int_type;
				// digital output, read access
				case 0:  return BlockConnectionDataTyp.dig_type;
				// digital output inverted, read access
				case 16:  return BlockConnectionDataTyp.dig_type;
				// digital output, read access
				case 1:  return BlockConnectionDataTyp.dig_type;
				// digital output inverted, read access
				case 17:  return BlockConnectionDataTyp.dig_type;
				// digital output, read access
				case 2:  return BlockConnectionDataTyp.dig_type;
				// digital output inverted, read access
				case 18:  return BlockConnectionDataTyp.dig_type;
				// digital output, read access
				case 3:  return BlockConnectionDataTyp.dig_type;
				// digital output inverted, read access
				case 19:  return BlockConnectionDataTyp.dig_type;
				// numeric output, read access
				case 32:  return BlockConnectionDataTyp.int_type;
				// numeric output, read access
				case 33:  return BlockConnectionDataTyp.float_type;
				// numeric output, read access
				case 34:  return BlockConnectionDataTyp.float_type;
				// numeric output, read access
				case 35:  return BlockConnectionDataTyp.float_type;
				// numeric output, read access
				case 36:  return BlockConnectionDataTyp.int_type;
				// numeric output, read access
				case 37:  return BlockConnectionDataTyp.int_type;
				// numeric output, read access
				case 38:  return BlockConnectionDataTyp.int_type;
				// numeric output, read access
				case 40:  return BlockConnectionDataTyp.int_type;
				
				default: return BlockConnectionDataTyp.No;
			}
		}
		/// <summary>
		/// Input types match the four input descriptors; any other valsel gives No.
		/// </summary>
		public override BlockConnectionDataTyp GetInConnectionDataTyp(int valsel)
		{
			switch (valsel) {
				// din.Enable
				case 0:  return BlockConnectionDataTyp.dig_type;
				// din.Read
				case 1:  return BlockConnectionDataTyp.dig_type;
				// nin.IP_ADDR
				case 2:  return BlockConnectionDataTyp.int_type;
				// nin.TIME_MS
				case 3:  return BlockConnectionDataTyp.int_type;
				
				default: return BlockConnectionDataTyp.No;
			}
		}
	}
}
