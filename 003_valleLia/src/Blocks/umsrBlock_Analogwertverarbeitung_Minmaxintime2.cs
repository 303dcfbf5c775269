/*
 * Mirrors one analog-value processing block of a device inside the host program. It holds six
 * input parameters, five result values and three internal values, and offers them to the editor as
 * typed connection descriptors. A byte image of the block is parsed by InitBlockDetails, refreshed
 * by BlockDataDetailsUpdate and rebuilt by GetBlockDetails, all in the same field order. Each
 * property setter sends its new value to the device at Id * 200 plus the field's offset, then
 * stores it and raises a change notification. The valsel-indexed Get/Set methods let wired blocks
 * read outputs and drive inputs, and WriteInValaue pushes one input to the device under
 * DataUpdateLock.
 */
using valleLia.umsrSystem;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.ComponentModel;
using System.Threading;

namespace valleLia.Blocks
{
	// Analogwertverarbeitung - Minmaxintime2
	public class umsrBlock_Analogwertverarbeitung_Minmaxintime2 : umsrBlock
	{
		
		
		/// <summary>
		/// Backing fields for the six inputs. The initial values equal the ones SetDefaults
		/// assigns, so on a fresh object every setter called from SetDefaults finds an equal value,
		/// returns early and sends nothing to the device.
		/// </summary>
		float _x_var;
		int _time_var=1000;
		int _impuls_len_var=10;
		float _max_delta_var=1.0f;
		float _threshold_var=100.0f;
		float _mean_filter_width_var=0.5f;
		
		/// <summary>
		/// Backing fields for the five outputs and the internal cmin, cmax and cmean. Together with
		/// the inputs they form fourteen 4-byte slots in block memory, at offsets 68 through 123.
		/// </summary>
		float _min_var;
		float _max_var;
		float _delta_var;
		float _mean_var;
		int _interval_time_var;
		float _cmin_var;
		float _cmax_var;
		float _cmean_var;
		
 
 
		/// <summary>
		/// Maps init status code 16 to a localized text from the resource strings. Any other code
		/// falls through to the base class lookup.
		/// </summary>
		protected override string GetInitStatusDescription(byte code)
		{
			if (code == 16)
			{
				return Resources.API_Strings.ResourceManager.GetString("BF_analogwertverarbeitung__MINMAXINTIME2__Status_FUNCTION_UNAVAILABLE", Resources.API_Strings.Culture);
			}
			return base.GetInitStatusDescription(code);
		}

		/// <summary>
		/// The enable input is bit 0 of DigiStateIn (var offset 60). Its source pair is stored at
		/// connection offset 124, the first of seven 2-byte BlockId/ValSel pairs that end at offset
		/// 137.
		/// </summary>
		public umsrBlockConnection Enable_Connection { get; set; } = new umsrBlockConnection() { DataType= BlockConnectionDataTyp.dig_type, DefaultValue = "0",Desc=Resources.API_Strings.BF_analogwertverarbeitung__MINMAXINTIME2__din__ENABLE_Desc, BindingVar = "DigiStateIn_Bit0", BindingConnectionVar="Enable_Connection", InIndex=0, IsIn=true, Label="enable",conection_mem_offset_addr=124, var_mem_offset_addr = 60,ConID = 0};
		
		/// <summary>
		/// Tells the base class that this block has an enable input, the one described by
		/// Enable_Connection.
		/// </summary>
		public override bool HasEnableFunctionIn { get; set; } = true;
		/// <summary>
		/// Numeric inputs use InIndex 1 to 6, the valsel that GetInConValue, SetInConValue and
		/// WriteInValaue switch on. Each var_mem_offset_addr equals the matching *_memaddr field
		/// below, so the descriptors and the write paths address the same bytes. Connection offsets
		/// step by 2 from 126, one BlockId/ValSel pair per input.
		/// </summary>
		public umsrBlockConnection X_Connection { get; set; } = new umsrBlockConnection() { DataType= BlockConnectionDataTyp.float_type, DefaultValue = "0",ShowDiagramLine=false,Desc=Resources.API_Strings.BF_analogwertverarbeitung__MINMAXINTIME2__nin__X__Desc, BindingVar = "x_var", BindingConnectionVar="X_Connection", InIndex=1, IsIn=true, Label="x",conection_mem_offset_addr=126, var_mem_offset_addr = 68,ConID = 32};
		public umsrBlockConnection Time_Connection { get; set; } = new umsrBlockConnection() { DataType= BlockConnectionDataTyp.int_type, DefaultValue = "1000",ShowDiagramLine=false,Desc=Resources.API_Strings.BF_analogwertverarbeitung__MINMAXINTIME2__nin__TIME__Desc, BindingVar = "time_var", BindingConnectionVar="Time_Connection", InIndex=2, IsIn=true, Label="time",conection_mem_offset_addr=128, var_mem_offset_addr = 72,ConID = 33};
		public umsrBlockConnection Impuls_Len_Connection { get; set; } = new umsrBlockConnection() { DataType= BlockConnectionDataTyp.int_type, DefaultValue = "10",ShowDiagramLine=false,Desc=Resources.API_Strings.BF_analogwertverarbeitung__MINMAXINTIME2__nin__IMPULS_LEN__Desc, BindingVar = "impuls_len_var", BindingConnectionVar="Impuls_Len_Connection", InIndex=3, IsIn=true, Label="impuls len",conection_mem_offset_addr=130, var_mem_offset_addr = 76,ConID = 34};
		public umsrBlockConnection Max_Delta_Connection { get; set; } = new umsrBlockConnection() { DataType= BlockConnectionDataTyp.float_type, DefaultValue = "1",ShowDiagramLine=false,Desc=Resources.API_Strings.BF_analogwertverarbeitung__MINMAXINTIME2__nin__MAX_DELTA__Desc, BindingVar = "max_delta_var", BindingConnectionVar="Max_Delta_Connection", InIndex=4, IsIn=true, Label="max delta",conection_mem_offset_addr=132, var_mem_offset_addr = 80,ConID = 35};
		public umsrBlockConnection Threshold_Connection { get; set; } = new umsrBlockConnection() { DataType= BlockConnectionDataTyp.float_type, DefaultValue = "100",ShowDiagramLine=false,Desc=Resources.API_Strings.BF_analogwertverarbeitung__MINMAXINTIME2__nin__THRESHOLD__Desc, BindingVar = "threshold_var", BindingConnectionVar="Threshold_Connection", InIndex=5, IsIn=true, Label="threshold",conection_mem_offset_addr=134, var_mem_offset_addr = 84,ConID = 36};
		public umsrBlockConnection Mean_Filter_Width_Connection { get; set; } = new umsrBlockConnection() { DataType= BlockConnectionDataTyp.float_type, DefaultValue = "0.5",ShowDiagramLine=false,Desc=Resources.API_Strings.BF_analogwertverarbeitung__MINMAXINTIME2__nin__MEAN_FILTER_WIDTH__Desc, BindingVar = "mean_filter_width_var", BindingConnectionVar="Mean_Filter_Width_Connection", InIndex=6, IsIn=true, Label="mean filter width",conection_mem_offset_addr=136, var_mem_offset_addr = 88,ConID = 37};
		/// <summary>
		/// Digital outputs 0 to 5 are bits 0 to 5 of DigiStateOut. Each one has an inverted twin at
		/// InIndex 16 to 21 that reads the same bit with IsNot set. For example, valsel 18 masks
		/// bit 2 (0x4) and reports true when that bit is clear.
		/// </summary>
		public umsrBlockConnection Over_Max_Delta_OutConnection { get; set; } = new umsrBlockConnection() { DataType= BlockConnectionDataTyp.dig_type, DefaultValue = "0",Desc=Resources.API_Strings.BF_analogwertverarbeitung__MINMAXINTIME2__dout__OVER_MAX_DELTA_Desc, BindingVar = "DigiStateOut_Bit0", BindingConnectionVar="Over_Max_Delta_OutConnection", InIndex=0, IsIn=false, Label="over max delta", var_mem_offset_addr = 60, ConID = 0};
		public umsrBlockConnection NotOver_Max_Delta_Connection { get; set; } = new umsrBlockConnection() { DataType= BlockConnectionDataTyp.dig_type, DefaultValue = "0",Desc="Inverted: "+Resources.API_Strings.BF_analogwertverarbeitung__MINMAXINTIME2__dout__OVER_MAX_DELTA_Desc, ShowDiagramLine=false, IsNot=true,BindingVar = "DigiStateOut_Bit16", BindingConnectionVar="NotOver_Max_Delta_OutConnection", CanInSet=true, InIndex=16, IsIn=false, Label="", var_mem_offset_addr = 60, ConID = 16};
		/// <summary>
		/// Outputs marked ImpulsOut are bits 1, 2, 4 and 5. Bits 0 and 3 are plain level outputs
		/// without that flag.
		/// </summary>
		public umsrBlockConnection Over_Impuls_OutConnection { get; set; } = new umsrBlockConnection() { DataType= BlockConnectionDataTyp.dig_type, DefaultValue = "0",Desc=Resources.API_Strings.BF_analogwertverarbeitung__MINMAXINTIME2__dout__OVER_IMPULS_Desc,ShowDiagramLine=false, BindingVar = "DigiStateOut_Bit1", ImpulsOut = true, BindingConnectionVar="Over_Impuls_OutConnection", InIndex=1, IsIn=false, Label="over impuls", var_mem_offset_addr = 60, ConID = 1};
		public umsrBlockConnection NotOver_Impuls_Connection { get; set; } = new umsrBlockConnection() { DataType= BlockConnectionDataTyp.dig_type, DefaultValue = "0",Desc="Inverted: "+ Resources.API_Strings.BF_analogwertverarbeitung__MINMAXINTIME2__dout__OVER_IMPULS_Desc, ShowDiagramLine=false, IsNot=true, BindingVar = "DigiStateOut_Bit17", BindingConnectionVar="NotOver_Impuls_OutConnection", CanInSet=true, InIndex=17, IsIn=false, Label="", var_mem_offset_addr = 60, ConID = 17};
		public umsrBlockConnection Under_Impuls_OutConnection { get; set; } = new umsrBlockConnection() { DataType= BlockConnectionDataTyp.dig_type, DefaultValue = "0",Desc=Resources.API_Strings.BF_analogwertverarbeitung__MINMAXINTIME2__dout__UNDER_IMPULS_Desc,ShowDiagramLine=false, BindingVar = "DigiStateOut_Bit2", ImpulsOut = true, BindingConnectionVar="Under_Impuls_OutConnection", InIndex=2, IsIn=false, Label="under impuls", var_mem_offset_addr = 60, ConID = 2};
		public umsrBlockConnection NotUnder_Impuls_Connection { get; set; } = new umsrBlockConnection() { DataType= BlockConnectionDataTyp.dig_type, DefaultValue = "0",Desc="Inverted: "+ Resources.API_Strings.BF_analogwertverarbeitung__MINMAXINTIME2__dout__UNDER_IMPULS_Desc, ShowDiagramLine=false, IsNot=true, BindingVar = "DigiStateOut_Bit18", BindingConnectionVar="NotUnder_Impuls_OutConnection", CanInSet=true, InIndex=18, IsIn=false, Label="", var_mem_offset_addr = 60, ConID = 18};
		public umsrBlockConnection Over_Threshold__OutConnection { get; set; } = new umsrBlockConnection() { DataType= BlockConnectionDataTyp.dig_type, DefaultValue = "0",Desc=Resources.API_Strings.BF_analogwertverarbeitung__MINMAXINTIME2__dout__OVER_THRESHOLD__Desc,ShowDiagramLine=false, BindingVar = "DigiStateOut_Bit3", BindingConnectionVar="Over_Threshold__OutConnection", InIndex=3, IsIn=false, Label="over threshold ", var_mem_offset_addr = 60, ConID = 3};
		public umsrBlockConnection NotOver_Threshold__Connection { get; set; } = new umsrBlockConnection() { DataType= BlockConnectionDataTyp.dig_type, DefaultValue = "0",Desc="Inverted: "+Resources.API_Strings.BF_analogwertverarbeitung__MINMAXINTIME2__dout__OVER_THRESHOLD__Desc, ShowDiagramLine=false, IsNot=true,BindingVar = "DigiStateOut_Bit19", BindingConnectionVar="NotOver_Threshold__OutConnection", CanInSet=true, InIndex=19, IsIn=false, Label="", var_mem_offset_addr = 60, ConID = 19};
		public umsrBlockConnection Over_THR_Impuls_OutConnection { get; set; } = new umsrBlockConnection() { DataType= BlockConnectionDataTyp.dig_type, DefaultValue = "0",Desc=Resources.API_Strings.BF_analogwertverarbeitung__MINMAXINTIME2__dout__OVER_THR_IMPULS_Desc,ShowDiagramLine=false, BindingVar = "DigiStateOut_Bit4", ImpulsOut = true, BindingConnectionVar="Over_THR_Impuls_OutConnection", InIndex=4, IsIn=false, Label="over THR impuls", var_mem_offset_addr = 60, ConID = 4};
		public umsrBlockConnection NotOver_THR_Impuls_Connection { get; set; } = new umsrBlockConnection() { DataType= BlockConnectionDataTyp.dig_type, DefaultValue = "0",Desc="Inverted: "+Resources.API_Strings.BF_analogwertverarbeitung__MINMAXINTIME2__dout__OVER_THR_IMPULS_Desc, ShowDiagramLine=false, IsNot=true, BindingVar = "DigiStateOut_Bit20", BindingConnectionVar="NotOver_THR_Impuls_OutConnection", CanInSet=true, InIndex=20, IsIn=false, Label="", var_mem_offset_addr = 60, ConID = 20};
		public umsrBlockConnection Under_THR_Impuls_OutConnection { get; set; } = new umsrBlockConnection() { DataType= BlockConnectionDataTyp.dig_type, DefaultValue = "0",Desc=Resources.API_Strings.BF_analogwertverarbeitung__MINMAXINTIME2__dout__UNDER_THR_IMPULS_Desc,ShowDiagramLine=false, BindingVar = "DigiStateOut_Bit5", ImpulsOut = true, BindingConnectionVar="Under_THR_Impuls_OutConnection", InIndex=5, IsIn=false, Label="under THR impuls", var_mem_offset_addr = 60, ConID = 5};
		public umsrBlockConnection NotUnder_THR_Impuls_Connection { get; set; } = new umsrBlockConnection() { DataType= BlockConnectionDataTyp.dig_type, DefaultValue = "0",Desc="Inverted: "+Resources.API_Strings.BF_analogwertverarbeitung__MINMAXINTIME2__dout__UNDER_THR_IMPULS_Desc, ShowDiagramLine=false, IsNot=true, BindingVar = "DigiStateOut_Bit21", BindingConnectionVar="NotUnder_THR_Impuls_OutConnection", CanInSet=true, InIndex=21, IsIn=false, Label="", var_mem_offset_addr = 60, ConID = 21};
		/// <summary>
		/// Numeric outputs use valsel 38 to 42, the same numbers that GetConValue and
		/// GetOutConnectionDataTyp switch on. They sit at offsets 92, 96, 100, 104 and 108.
		/// Interval time is the only int among them.
		/// </summary>
		public umsrBlockConnection Min_OutConnection { get; set; } = new umsrBlockConnection() { DataType= BlockConnectionDataTyp.float_type, DefaultValue = "0", BindingConnectionVar="Min_OutConnection",Desc=Resources.API_Strings.BF_analogwertverarbeitung__MINMAXINTIME2__nout__MIN__Desc, BindingVar = "min_var", InIndex=38, IsIn=true, Label="min", var_mem_offset_addr = 92, ConID = 38};
		public umsrBlockConnection Max_OutConnection { get; set; } = new umsrBlockConnection() { DataType= BlockConnectionDataTyp.float_type, DefaultValue = "0", BindingConnectionVar="Max_OutConnection",Desc=Resources.API_Strings.BF_analogwertverarbeitung__MINMAXINTIME2__nout__MAX__Desc,ShowDiagramLine=false, BindingVar = "max_var", InIndex=39, IsIn=true, Label="max", var_mem_offset_addr = 96, ConID = 39};
		public umsrBlockConnection Delta_OutConnection { get; set; } = new umsrBlockConnection() { DataType= BlockConnectionDataTyp.float_type, DefaultValue = "0",BindingConnectionVar="Delta_OutConnection",Desc=Resources.API_Strings.BF_analogwertverarbeitung__MINMAXINTIME2__nout__DELTA__Desc,ShowDiagramLine=false, BindingVar = "delta_var", InIndex=40, IsIn=true, Label="delta", var_mem_offset_addr = 100, ConID = 40};
		public umsrBlockConnection Mean_OutConnection { get; set; } = new umsrBlockConnection() { DataType= BlockConnectionDataTyp.float_type, DefaultValue = "0",BindingConnectionVar="Mean_OutConnection", Desc=Resources.API_Strings.BF_analogwertverarbeitung__MINMAXINTIME2__nout__MEAN__Desc,ShowDiagramLine=false, BindingVar = "mean_var", InIndex=41, IsIn=true, Label="mean", var_mem_offset_addr = 104, ConID = 41};
		public umsrBlockConnection Interval_Time_OutConnection { get; set; } = new umsrBlockConnection() { DataType= BlockConnectionDataTyp.int_type, DefaultValue = "0",BindingConnectionVar="Interval_Time_OutConnection", Desc=Resources.API_Strings.BF_analogwertverarbeitung__MINMAXINTIME2__nout__INTERVAL_TIME__Desc,ShowDiagramLine=false, BindingVar = "interval_time_var", InIndex=42, IsIn=true, Label="interval time", var_mem_offset_addr = 108, ConID = 42};
		
		/// <summary>
		/// The internal values are shown read-only (CanEdit false). They go only into
		/// InternVariableList, never into the in or out connection lists, so the connection counts
		/// leave them out.
		/// </summary>
		public umsrInternVarDesc Cmin_InternVarDesc { get; set; } = new umsrInternVarDesc() { DataType = BlockConnectionDataTyp.float_type, DefaultValue = "0",BindingConnectionVar = "Cmin_InternVarDesc", Desc = "",BindingVar = "cmin_var", CanEdit=false, Label="cmin" };
		public umsrInternVarDesc Cmax_InternVarDesc { get; set; } = new umsrInternVarDesc() { DataType = BlockConnectionDataTyp.float_type, DefaultValue = "0",BindingConnectionVar = "Cmax_InternVarDesc", Desc = "",BindingVar = "cmax_var", CanEdit=false, Label="cmax" };
		public umsrInternVarDesc Cmean_InternVarDesc { get; set; } = new umsrInternVarDesc() { DataType = BlockConnectionDataTyp.float_type, DefaultValue = "0",BindingConnectionVar = "Cmean_InternVarDesc", Desc = "",BindingVar = "cmean_var", CanEdit=false, Label="cmean" };
		
		/// <summary>
		/// Byte offsets of each input inside the block's 200-byte-stride window. WriteInValaue adds
		/// them to Id * 200, while the property setters use the same numbers as literals. Both
		/// places must change together, or the two write paths would target different bytes.
		/// </summary>
		public int x_var_memaddr = 68;
		public int time_var_memaddr = 72;
		public int impuls_len_var_memaddr = 76;
		public int max_delta_var_memaddr = 80;
		public int threshold_var_memaddr = 84;
		public int mean_filter_width_var_memaddr = 88;

		/// <summary>
		/// Output and internal offsets. Offset 120 for cmean ends at byte 123, directly before the
		/// first connection pair at 124.
		/// </summary>
		public int min_var_memaddr = 92;
		public int max_var_memaddr = 96;
		public int delta_var_memaddr = 100;
		public int mean_var_memaddr = 104;
		public int interval_time_var_memaddr = 108;
		public int cmin_var_memaddr = 112;
		public int cmax_var_memaddr = 116;
		public int cmean_var_memaddr = 120;
 

		/// <summary>
		/// Builds a block with defaults only. Id and ExtCode are not set here.
		/// </summary>
		public umsrBlock_Analogwertverarbeitung_Minmaxintime2(umsrDevice dev) :base(dev)
		{
			SetDefaults();
		}

		/// <summary>
		/// Id is assigned before SetDefaults, so any setter that does send during SetDefaults
		/// targets this block's window. ExtCode is stored after SetDefaults, and InitByExtCode runs
		/// again so it sees the stored code.
		/// </summary>
		public umsrBlock_Analogwertverarbeitung_Minmaxintime2(umsrDevice dev, byte id, int ExtCode = 0) : base(dev)
		{
			Id = id;
			SetDefaults();
			MetaInfo.ExtCode = ExtCode;
			InitByExtCode();
		}

		/// <summary>
		/// Restores a block from a byte image. Defaults come first, then BlockInit with the image,
		/// then InitByExtCode, so the image overrides the defaults.
		/// </summary>
		public umsrBlock_Analogwertverarbeitung_Minmaxintime2(umsrDevice dev, byte id, byte[] ba) : base(dev)
		{
			Id = id;
			SetDefaults();
			BlockInit(id, ba);
			InitByExtCode();
		}

		/// <summary>
		/// Resets identity, metadata, parameter word and all fourteen values, then rebuilds the
		/// connection lists. Values go through the property setters. On a block whose values
		/// already differ from the defaults, each changed value is therefore also written to the
		/// device whenever Device and its commands exist.
		/// </summary>
		public override void SetDefaults()
		{
			DataLength = 64;
			BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_ANALOGWERTVERARBEITUNG;
			BlockName = Resources.API_Strings.BFGroup__analogwertverarbeitung__Name;
			BlockLabel = "av";
			BlockDesc = Resources.API_Strings.BFGroup__analogwertverarbeitung__Desc;
			FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ANALOGWERTVERARBEITUNG_MINMAXINTIME2;
			Name = Resources.API_Strings.BF_analogwertverarbeitung__MINMAXINTIME2__Name;
			Desc = Resources.API_Strings.BF_analogwertverarbeitung__MINMAXINTIME2__Desc;
			Label = "dt_ext";
			SymbolFile = "block_image2/an_minmaxintime.png";
			SymbolFileOrg = "block_image2/an_minmaxintime.png";
			ValueVataTyp = 0x3BF9;
			
			MetaInfo.Format = 3;
			
			MetaInfo.Name = Resources.API_Strings.BF_analogwertverarbeitung__MINMAXINTIME2__DefaultName;
			MetaInfo.PosX = 0;
			MetaInfo.PosY = 0;
			MetaInfo.ImgAlt = 0;
			MetaInfo.SizeY = 100;
			MetaInfo.Unit = "";
			MetaInfo.Setting = 0xFFFF;
			
			// ParamBitField is created only once. Later SetDefaults calls reuse the existing
			// object and just refresh its bindings after Param is reset to 0x0002.
			if(ParamBitField == null)
			{
				ParamBitField = new Param_Analogwertverarbeitung_Minmaxintime2Class(this);
			}

			Param =  0x0002 ;
			ParamBitField?.AllPropertychanged();
			DigiStateIn = 0x0000;
		
			DigiStateIn = 0x0000;
 
			// Inputs return to the same defaults as the field initializers: x 0, time 1000, impuls
			// len 10, max delta 1, threshold 100, mean filter width 0.5.
			x_var = 0.0f;
			time_var = 1000;
			impuls_len_var = 10;
			max_delta_var = 1.0f;
			threshold_var = 100.0f;
			mean_filter_width_var = 0.5f;
			
			// Outputs and internal values all return to zero.
			min_var = 0.0f;
			max_var = 0.0f;
			delta_var = 0.0f;
			mean_var = 0.0f;
			interval_time_var = 0;
			cmin_var = 0.0f;
			cmax_var = 0.0f;
			cmean_var = 0.0f;

			// InitConnektionLists also resets each input source to BlockId 0xff / ValSel 0, so
			// SetDefaults clears the wiring as well as the values.
			InitConnektionLists();
			InitByExtCode();
		}

		/// <summary>
		/// Parses the block image at pos and advances pos by 70 bytes: fourteen 4-byte values in
		/// offset order 68 to 120, then seven BlockId/ValSel byte pairs. Starting at pos 10, for
		/// example, pos ends at 80. The backing fields are assigned directly, bypassing the
		/// setters, so nothing is sent to the device and no change is announced here.
		/// </summary>
		public override void InitBlockDetails(byte id, byte[] ba,ref int pos)
		{ 
			// Values are read with BitConverter in the host's byte order. This sequence must match
			// GetBlockDetails exactly, or every later field shifts by 4 bytes.
			_x_var = (float)BitConverter.ToSingle(ba, pos); pos = pos + 4;
			_time_var = (int)BitConverter.ToInt32(ba, pos); pos = pos + 4;
			_impuls_len_var = (int)BitConverter.ToInt32(ba, pos); pos = pos + 4;
			_max_delta_var = (float)BitConverter.ToSingle(ba, pos); pos = pos + 4;
			_threshold_var = (float)BitConverter.ToSingle(ba, pos); pos = pos + 4;
			_mean_filter_width_var = (float)BitConverter.ToSingle(ba, pos); pos = pos + 4;
			
			// Output and internal slots follow the inputs without a gap, matching offsets 92 to
			// 120.
			_min_var = (float)BitConverter.ToSingle(ba, pos); pos = pos + 4;
			_max_var = (float)BitConverter.ToSingle(ba, pos); pos = pos + 4;
			_delta_var = (float)BitConverter.ToSingle(ba, pos); pos = pos + 4;
			_mean_var = (float)BitConverter.ToSingle(ba, pos); pos = pos + 4;
			_interval_time_var = (int)BitConverter.ToInt32(ba, pos); pos = pos + 4;
			_cmin_var = (float)BitConverter.ToSingle(ba, pos); pos = pos + 4;
			_cmax_var = (float)BitConverter.ToSingle(ba, pos); pos = pos + 4;
			_cmean_var = (float)BitConverter.ToSingle(ba, pos); pos = pos + 4;
			
			// Connection pairs come in InIndex order 0 to 6, matching conection_mem_offset_addr
			// 124 to 136.
			Enable_Connection.BlockId = ba[pos]; pos++;
			Enable_Connection.ValSel = ba[pos]; pos++;
			X_Connection.BlockId = ba[pos]; pos++;
			X_Connection.ValSel = ba[pos]; pos++;
			Time_Connection.BlockId = ba[pos]; pos++;
			Time_Connection.ValSel = ba[pos]; pos++;
			Impuls_Len_Connection.BlockId = ba[pos]; pos++;
			Impuls_Len_Connection.ValSel = ba[pos]; pos++;
			Max_Delta_Connection.BlockId = ba[pos]; pos++;
			Max_Delta_Connection.ValSel = ba[pos]; pos++;
			Threshold_Connection.BlockId = ba[pos]; pos++;
			Threshold_Connection.ValSel = ba[pos]; pos++;
			Mean_Filter_Width_Connection.BlockId = ba[pos]; pos++;
			Mean_Filter_Width_Connection.ValSel = ba[pos]; pos++;
			
		}

		/// <summary>
		/// Refreshes the fourteen values from a 56-byte live-data slice, in the same order as
		/// InitBlockDetails but without the connection pairs. Only values that differ raise
		/// OnPropertyChanged. The backing field is set directly, so incoming device data is never
		/// echoed back through umsr_BlockSetBlockConfig.
		/// </summary>
		public override void BlockDataDetailsUpdate(byte[] ba, ref int pos)
		{
			int ival;
			float fval;
 
			// Each read advances pos by 4 whether or not the value changed, keeping every later
			// slot aligned.
			fval = (float)BitConverter.ToSingle(ba, pos); pos = pos + 4;
			if(_x_var!=fval)
			{
				_x_var = fval; OnPropertyChanged("x_var");
			}
			ival = (int)BitConverter.ToInt32(ba, pos); pos = pos + 4;
			if(_time_var!=ival)
			{
				_time_var = ival; OnPropertyChanged("time_var");
			}
			ival = (int)BitConverter.ToInt32(ba, pos); pos = pos + 4;
			if(_impuls_len_var!=ival)
			{
				_impuls_len_var = ival; OnPropertyChanged("impuls_len_var");
			}
			fval = (float)BitConverter.ToSingle(ba, pos); pos = pos + 4;
			if(_max_delta_var!=fval)
			{
				_max_delta_var = fval; OnPropertyChanged("max_delta_var");
			}
			fval = (float)BitConverter.ToSingle(ba, pos); pos = pos + 4;
			if(_threshold_var!=fval)
			{
				_threshold_var = fval; OnPropertyChanged("threshold_var");
			}
			fval = (float)BitConverter.ToSingle(ba, pos); pos = pos + 4;
			if(_mean_filter_width_var!=fval)
			{
				_mean_filter_width_var = fval; OnPropertyChanged("mean_filter_width_var");
			}
			// From here on the slots hold the results and internal values the device reports.
			fval = (float)BitConverter.ToSingle(ba, pos); pos = pos + 4;
			if(_min_var!=fval)
			{
				_min_var = fval; OnPropertyChanged("min_var");
			}
			fval = (float)BitConverter.ToSingle(ba, pos); pos = pos + 4;
			if(_max_var!=fval)
			{
				_max_var = fval; OnPropertyChanged("max_var");
			}
			fval = (float)BitConverter.ToSingle(ba, pos); pos = pos + 4;
			if(_delta_var!=fval)
			{
				_delta_var = fval; OnPropertyChanged("delta_var");
			}
			fval = (float)BitConverter.ToSingle(ba, pos); pos = pos + 4;
			if(_mean_var!=fval)
			{
				_mean_var = fval; OnPropertyChanged("mean_var");
			}
			// Interval time is read with ToInt32 rather than ToSingle, matching its int type in
			// the layout.
			ival = (int)BitConverter.ToInt32(ba, pos); pos = pos + 4;
			if(_interval_time_var!=ival)
			{
				_interval_time_var = ival; OnPropertyChanged("interval_time_var");
			}
			fval = (float)BitConverter.ToSingle(ba, pos); pos = pos + 4;
			if(_cmin_var!=fval)
			{
				_cmin_var = fval; OnPropertyChanged("cmin_var");
			}
			fval = (float)BitConverter.ToSingle(ba, pos); pos = pos + 4;
			if(_cmax_var!=fval)
			{
				_cmax_var = fval; OnPropertyChanged("cmax_var");
			}
			fval = (float)BitConverter.ToSingle(ba, pos); pos = pos + 4;
			if(_cmean_var!=fval)
			{
				_cmean_var = fval; OnPropertyChanged("cmean_var");
			}
			
		}

		/// <summary>
		/// Serializes the block into ba at pos, in the same 70-byte layout InitBlockDetails reads.
		/// ba must have room for pos + 70 bytes, or Buffer.BlockCopy throws for the slot that no
		/// longer fits.
		/// </summary>
		public override void GetBlockDetails(byte id, byte[] ba, ref int pos)
		{ 
			// Values come from the property getters, which return the backing fields, so this
			// writes the host's current view, not a fresh device read.
			byte[] b = BitConverter.GetBytes(x_var);
			System.Buffer.BlockCopy(b, 0, ba, pos,b.Length); pos += 4;
			b = BitConverter.GetBytes(time_var);
			System.Buffer.BlockCopy(b, 0, ba, pos,b.Length); pos += 4;
			b = BitConverter.GetBytes(impuls_len_var);
			System.Buffer.BlockCopy(b, 0, ba, pos,b.Length); pos += 4;
			b = BitConverter.GetBytes(max_delta_var);
			System.Buffer.BlockCopy(b, 0, ba, pos,b.Length); pos += 4;
			b = BitConverter.GetBytes(threshold_var);
			System.Buffer.BlockCopy(b, 0, ba, pos,b.Length); pos += 4;
			b = BitConverter.GetBytes(mean_filter_width_var);
			System.Buffer.BlockCopy(b, 0, ba, pos,b.Length); pos += 4;
			b = BitConverter.GetBytes(min_var);
			System.Buffer.BlockCopy(b, 0, ba, pos,b.Length); pos += 4;
			b = BitConverter.GetBytes(max_var);
			System.Buffer.BlockCopy(b, 0, ba, pos,b.Length); pos += 4;
			b = BitConverter.GetBytes(delta_var);
			System.Buffer.BlockCopy(b, 0, ba, pos,b.Length); pos += 4;
			b = BitConverter.GetBytes(mean_var);
			System.Buffer.BlockCopy(b, 0, ba, pos,b.Length); pos += 4;
			b = BitConverter.GetBytes(interval_time_var);
			System.Buffer.BlockCopy(b, 0, ba, pos,b.Length); pos += 4;
			b = BitConverter.GetBytes(cmin_var);
			System.Buffer.BlockCopy(b, 0, ba, pos,b.Length); pos += 4;
			b = BitConverter.GetBytes(cmax_var);
			System.Buffer.BlockCopy(b, 0, ba, pos,b.Length); pos += 4;
			b = BitConverter.GetBytes(cmean_var);
			System.Buffer.BlockCopy(b, 0, ba, pos,b.Length); pos += 4;
			// The seven connection pairs come last, inputs in InIndex order 0 to 6.
			ba[pos] = Enable_Connection.BlockId; pos++;
			ba[pos] = Enable_Connection.ValSel; pos++;
			ba[pos] = X_Connection.BlockId; pos++;
			ba[pos] = X_Connection.ValSel; pos++;
			ba[pos] = Time_Connection.BlockId; pos++;
			ba[pos] = Time_Connection.ValSel; pos++;
			ba[pos] = Impuls_Len_Connection.BlockId; pos++;
			ba[pos] = Impuls_Len_Connection.ValSel; pos++;
			ba[pos] = Max_Delta_Connection.BlockId; pos++;
			ba[pos] = Max_Delta_Connection.ValSel; pos++;
			ba[pos] = Threshold_Connection.BlockId; pos++;
			ba[pos] = Threshold_Connection.ValSel; pos++;
			ba[pos] = Mean_Filter_Width_Connection.BlockId; pos++;
			ba[pos] = Mean_Filter_Width_Connection.ValSel; pos++;
			
		}

		/// <summary>
		/// Host view of the enable input, bit 0 of DigiStateIn. The setter only flips the bit and
		/// notifies when the value really changes. It sends nothing to the device; WriteInValaue(0)
		/// is what transmits DigiStateIn.
		/// </summary>
		public bool digin_Enable
		{
			get { return (DigiStateIn & 0x0000000000000001) != 0; }
			set
			{
				// Compares against the current bit first, so assigning the same state raises no
				// notification.
				bool v = (DigiStateIn & 0x0000000000000001) != 0;
				if (value != v)
				{
					if (value)
					{
						DigiStateIn |= 0x0000000000000001;
					}
					else
					{
						// Clears bit 0 by masking with 0xfffe; for example, 0x0003 becomes 0x0002.
						DigiStateIn &= 0xfffe;
					}

					OnPropertyChanged("digin_Enable");
				}
			}
		}
		
		/// <summary>
		/// Assignments to this property have no effect. The enable state is read from
		/// DigiStateIn_Bit0 and is changed through digin_Enable or SetInConValue with valsel 0.
		/// </summary>
		public override bool IsEnableInSet
		{
			set
			{
			}

			get { return DigiStateIn_Bit0 != 0; }
		}

		/// <summary>
		/// Read-only views of output bits 0 to 5 of DigiStateOut, the same bits GetConValue serves
		/// for valsel 0 to 5.
		/// </summary>
		public bool digout_Over_Max_Delta { get { return (DigiStateOut & 0x0000000000000001) != 0; } }
		public bool digout_Over_Impuls { get { return (DigiStateOut & 0x0000000000000002) != 0; } }
		public bool digout_Under_Impuls { get { return (DigiStateOut & 0x0000000000000004) != 0; } }
		public bool digout_Over_Threshold_ { get { return (DigiStateOut & 0x0000000000000008) != 0; } }
		public bool digout_Over_THR_Impuls { get { return (DigiStateOut & 0x0000000000000010) != 0; } }
		public bool digout_Under_THR_Impuls  { get { return (DigiStateOut  & 0x0000000000000020) != 0; } }
		
		/// <summary>
		/// Setter pattern shared by all fourteen value properties. An equal value returns at once.
		/// Otherwise the 4-byte value is sent to Id * 200 + offset when Device and its commands
		/// exist; for Id 3 and x that is 3 * 200 + 68 = 668. Only then is the field stored and the
		/// change announced. Without a device the value is still stored locally.
		/// </summary>
		public float x_var
		{
			get { return _x_var; }
			set
			{
				// Exact comparison, so a value that differs only in its last bit still counts as a
				// change and is sent.
				if (_x_var == value) { return; }

				if (Device != null)
				{
					if (Device.commands != null)
					{
						// The length is always 4 here, because both float and int produce 4 bytes
						// from BitConverter.GetBytes.
						Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 68, 4,BitConverter.GetBytes(value));
					}
				}
				// The field is stored after the send, so if the send throws, the local value keeps
				// its old state.
				_x_var = value;
				OnPropertyChanged("x_var");
			}
		}

		
		/// <summary>
		/// Int input at offset 72. Values arriving from float sources have already been truncated
		/// by SetInConValue.
		/// </summary>
		public int time_var
		{
			get { return _time_var; }
			set
			{
				if (_time_var == value) { return; }

				if (Device != null)
				{
					if (Device.commands != null)
					{
						Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 72, 4,BitConverter.GetBytes(value));
					}
				}
				_time_var = value;
				OnPropertyChanged("time_var");
			}
		}

		
		/// <summary>
		/// Int input at offset 76, sent in the same way as time.
		/// </summary>
		public int impuls_len_var
		{
			get { return _impuls_len_var; }
			set
			{
				if (_impuls_len_var == value) { return; }

				if (Device != null)
				{
					if (Device.commands != null)
					{
						Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 76, 4,BitConverter.GetBytes(value));
					}
				}
				_impuls_len_var = value;
				OnPropertyChanged("impuls_len_var");
			}
		}

		
		/// <summary>
		/// Float input at offset 80.
		/// </summary>
		public float max_delta_var
		{
			get { return _max_delta_var; }
			set
			{
				if (_max_delta_var == value) { return; }

				if (Device != null)
				{
					if (Device.commands != null)
					{
						Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 80, 4,BitConverter.GetBytes(value));
					}
				}
				_max_delta_var = value;
				OnPropertyChanged("max_delta_var");
			}
		}

		
		/// <summary>
		/// Float input at offset 84.
		/// </summary>
		public float threshold_var
		{
			get { return _threshold_var; }
			set
			{
				if (_threshold_var == value) { return; }

				if (Device != null)
				{
					if (Device.commands != null)
					{
						Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 84, 4,BitConverter.GetBytes(value));
					}
				}
				_threshold_var = value;
				OnPropertyChanged("threshold_var");
			}
		}

		
		/// <summary>
		/// Float input at offset 88. Its default is 0.5, which the int view of GetInConValue
		/// truncates to 0.
		/// </summary>
		public float mean_filter_width_var
		{
			get { return _mean_filter_width_var; }
			set
			{
				if (_mean_filter_width_var == value) { return; }

				if (Device != null)
				{
					if (Device.commands != null)
					{
						Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 88, 4,BitConverter.GetBytes(value));
					}
				}
				_mean_filter_width_var = value;
				OnPropertyChanged("mean_filter_width_var");
			}
		}

		
		/// <summary>
		/// Output values have device-writing setters like the inputs. BlockDataDetailsUpdate
		/// bypasses these setters when the device reports new results.
		/// </summary>
		public float min_var
		{
			get { return _min_var; }
			set
			{
				if (_min_var == value) { return; }

				if (Device != null)
				{
					if (Device.commands != null)
					{
						Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 92, 4,BitConverter.GetBytes(value));
					}
				}
				_min_var = value;
				OnPropertyChanged("min_var");
			}
		}

		
		/// <summary>
		/// Output at offset 96.
		/// </summary>
		public float max_var
		{
			get { return _max_var; }
			set
			{
				if (_max_var == value) { return; }

				if (Device != null)
				{
					if (Device.commands != null)
					{
						Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 96, 4,BitConverter.GetBytes(value));
					}
				}
				_max_var = value;
				OnPropertyChanged("max_var");
			}
		}

		
		/// <summary>
		/// Output at offset 100.
		/// </summary>
		public float delta_var
		{
			get { return _delta_var; }
			set
			{
				if (_delta_var == value) { return; }

				if (Device != null)
				{
					if (Device.commands != null)
					{
						Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 100, 4,BitConverter.GetBytes(value));
					}
				}
				_delta_var = value;
				OnPropertyChanged("delta_var");
			}
		}

		
		/// <summary>
		/// Output at offset 104.
		/// </summary>
		public float mean_var
		{
			get { return _mean_var; }
			set
			{
				if (_mean_var == value) { return; }

				if (Device != null)
				{
					if (Device.commands != null)
					{
						Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 104, 4,BitConverter.GetBytes(value));
					}
				}
				_mean_var = value;
				OnPropertyChanged("mean_var");
			}
		}

		
		/// <summary>
		/// Int output at offset 108.
		/// </summary>
		public int interval_time_var
		{
			get { return _interval_time_var; }
			set
			{
				if (_interval_time_var == value) { return; }

				if (Device != null)
				{
					if (Device.commands != null)
					{
						Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 108, 4,BitConverter.GetBytes(value));
					}
				}
				_interval_time_var = value;
				OnPropertyChanged("interval_time_var");
			}
		}

		
		/// <summary>
		/// Internal values at offsets 112, 116 and 120, written back the same way if assigned from
		/// the host.
		/// </summary>
		public float cmin_var
		{
			get { return _cmin_var; }
			set
			{
				if (_cmin_var == value) { return; }

				if (Device != null)
				{
					if (Device.commands != null)
					{
						Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 112, 4,BitConverter.GetBytes(value));
					}
				}
				_cmin_var = value;
				OnPropertyChanged("cmin_var");
			}
		}

		
		public float cmax_var
		{
			get { return _cmax_var; }
			set
			{
				if (_cmax_var == value) { return; }

				if (Device != null)
				{
					if (Device.commands != null)
					{
						Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 116, 4,BitConverter.GetBytes(value));
					}
				}
				_cmax_var = value;
				OnPropertyChanged("cmax_var");
			}
		}

		
		public float cmean_var
		{
			get { return _cmean_var; }
			set
			{
				if (_cmean_var == value) { return; }

				if (Device != null)
				{
					if (Device.commands != null)
					{
						Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 120, 4,BitConverter.GetBytes(value));
					}
				}
				_cmean_var = value;
				OnPropertyChanged("cmean_var");
			}
		}

		/// <summary>
		/// Builds the input, output and internal-variable arrays the editor works with. Inputs are
		/// reset to source BlockId 0xff, ValSel 0 before being listed, while outputs keep their
		/// state. The counts come from data types; with the descriptors above they give 6 numeric
		/// and 1 digital inputs, and 5 numeric and 12 digital outputs.
		/// </summary>
		public void InitConnektionLists()
		{
			// in Connections
			List<umsrBlockConnection> lin = new List<umsrBlockConnection>();
			List<umsrBlockConnection> lout = new List<umsrBlockConnection>();
			List<umsrInternVarDesc> linvar = new List<umsrInternVarDesc>();

 
			// Resetting here means every call, including the one from SetDefaults, drops existing
			// wiring until InitBlockDetails or the editor sets it again.
			Enable_Connection.BlockId = 0xff; Enable_Connection.ValSel = 0;
			lin.Add(Enable_Connection);

			X_Connection.BlockId = 0xff; X_Connection.ValSel = 0;
			lin.Add(X_Connection);

			Time_Connection.BlockId = 0xff; Time_Connection.ValSel = 0;
			lin.Add(Time_Connection);

			Impuls_Len_Connection.BlockId = 0xff; Impuls_Len_Connection.ValSel = 0;
			lin.Add(Impuls_Len_Connection);

			Max_Delta_Connection.BlockId = 0xff; Max_Delta_Connection.ValSel = 0;
			lin.Add(Max_Delta_Connection);

			Threshold_Connection.BlockId = 0xff; Threshold_Connection.ValSel = 0;
			lin.Add(Threshold_Connection);

			Mean_Filter_Width_Connection.BlockId = 0xff; Mean_Filter_Width_Connection.ValSel = 0;
			lin.Add(Mean_Filter_Width_Connection);

			// Outputs are listed as each direct bit followed by its inverted twin, then the five
			// numeric results.
			lout.Add(Over_Max_Delta_OutConnection);
			lout.Add(NotOver_Max_Delta_Connection);
			lout.Add(Over_Impuls_OutConnection);
			lout.Add(NotOver_Impuls_Connection);
			lout.Add(Under_Impuls_OutConnection);
			lout.Add(NotUnder_Impuls_Connection);
			lout.Add(Over_Threshold__OutConnection);
			lout.Add(NotOver_Threshold__Connection);
			lout.Add(Over_THR_Impuls_OutConnection);
			lout.Add(NotOver_THR_Impuls_Connection);
			lout.Add(Under_THR_Impuls_OutConnection);
			lout.Add(NotUnder_THR_Impuls_Connection);
			lout.Add(Min_OutConnection);
			lout.Add(Max_OutConnection);
			lout.Add(Delta_OutConnection);
			lout.Add(Mean_OutConnection);
			lout.Add(Interval_Time_OutConnection);

			// Intern variables go only into this third list.
			linvar.Add(Cmin_InternVarDesc);
			linvar.Add(Cmax_InternVarDesc);
			linvar.Add(Cmean_InternVarDesc);

			// Anything not dig_type counts as numeric, so both int and float connections fall into
			// the numeric counts.
			NumericOutConnectionCount = (from b in lout where b.DataType != BlockConnectionDataTyp.dig_type select b).Count();
			NumericInConnectionCout = (from b in lin where b.DataType != BlockConnectionDataTyp.dig_type select b).Count();
			DigitalOutConnectionCount = (from b in lout where b.DataType == BlockConnectionDataTyp.dig_type select b).Count();
			DigitalInConnectionCount = (from b in lin where b.DataType == BlockConnectionDataTyp.dig_type select b).Count();
  
			// parentblock is set on input and output connections only; the internal-variable
			// descriptors are not touched here.
			foreach (umsrBlockConnection cin in lin)
			{
				cin.parentblock = this;
			}
 
			
			foreach (umsrBlockConnection cout in lout)
			{
				cout.parentblock = this;
			}

			
			// Each call allocates fresh arrays over the same descriptor objects.
			InConnectionList = lin.ToArray();
			OutConnectionList = lout.ToArray();
			InternVariableList = linvar.ToArray();
		}

		/// <summary>
		/// Reads input valsel 0 to 6 as a bool. The enable bit is read directly, and numeric inputs
		/// are true when non-zero, so time 1000 gives true and x 0.0 gives false. Any other valsel
		/// returns false and leaves val unchanged.
		/// </summary>
		public override bool GetInConValue(int valsel,  ref bool val)
		{
			switch (valsel)
			{
				case 0: val = (DigiStateIn & 0x0000000000000001)!=0; return true;
				// Float inputs are compared exactly against zero, so 0.0001 counts as true.
				case 1: val = (x_var != 0.0f); return true;
				case 2: val = (time_var != 0); return true;
				case 3: val = (impuls_len_var != 0); return true;
				case 4: val = (max_delta_var != 0.0f); return true;
				case 5: val = (threshold_var != 0.0f); return true;
				case 6: val = (mean_filter_width_var != 0.0f); return true;
			}

			return false;
		}

		/// <summary>
		/// The int view truncates floats toward zero: x 2.7 gives 2, x -2.7 gives -2, and mean
		/// filter width 0.5 gives 0.
		/// </summary>
		public override bool GetInConValue(int valsel, ref int val)
		{
			switch (valsel)
			{
				case 0: val = (int)((DigiStateIn & 0x0000000000000001)!=0 ?1:0); return true;
				case 1: val = (int)(x_var); return true;
				case 2: val = (int)(time_var); return true;
				case 3: val = (int)(impuls_len_var); return true;
				case 4: val = (int)(max_delta_var); return true;
				case 5: val = (int)(threshold_var); return true;
				case 6: val = (int)(mean_filter_width_var); return true;
			}

			return false;
		}

		/// <summary>
		/// The float view returns the enable bit as 1 or 0 and widens the int inputs. Unknown
		/// valsel returns false with val untouched.
		/// </summary>
		public override bool GetInConValue(int valsel, ref float val)
		{
			switch (valsel)
			{
				case 0: val = (DigiStateIn & 0x0000000000000001) != 0 ? 1f : 0.0f; return true;
				case 1: val = (float)x_var; return true;
				case 2: val = (float)time_var; return true;
				case 3: val = (float)impuls_len_var; return true;
				case 4: val = (float)max_delta_var; return true;
				case 5: val = (float)threshold_var; return true;
				case 6: val = (float)mean_filter_width_var; return true;
			}

			return false;
		}

		/// <summary>
		/// Same mapping returned as a double. An unknown valsel yields 0, which callers cannot tell
		/// apart from a real zero input.
		/// </summary>
		public override double GetInConValue(int valsel)
		{
			switch (valsel)
			{
				case 0: return (DigiStateIn & 0x0000000000000001) != 0 ? 1.0 : 0.0; 
				case 1: return x_var; 
				case 2: return time_var; 
				case 3: return impuls_len_var; 
				case 4: return max_delta_var; 
				case 5: return threshold_var; 
				case 6: return mean_filter_width_var; 
			}

			return 0;
		}

		/// <summary>
		/// Drives input valsel from a bool. Numeric inputs receive 1 or 0 through their setters,
		/// which send to the device when the value changes. The enable bit changes only in
		/// DigiStateIn, with no notification and no device write. An unknown valsel is ignored.
		/// </summary>
		public override void SetInConValue(int valsel, bool val)
		{
			switch (valsel)
			{
				case 0: if (val) DigiStateIn |= 0x0000000000000001; else DigiStateIn &= 0xfffe; break;
				// For example, true on x stores 1.0, and false on time stores 0.
				case 1: x_var = val == true ? 1 : 0; break;
				case 2: time_var = val == true ? 1 : 0; break;
				case 3: impuls_len_var = val == true ? 1 : 0; break;
				case 4: max_delta_var = val == true ? 1 : 0; break;
				case 5: threshold_var = val == true ? 1 : 0; break;
				case 6: mean_filter_width_var = val == true ? 1 : 0; break;
			}
		}

		/// <summary>
		/// Int source: any non-zero value sets the enable bit. Float inputs receive the int
		/// converted to float, so 3 becomes 3.0.
		/// </summary>
		public override void SetInConValue(int valsel, int val)
		{
			switch (valsel)
			{
				case 0: if (val != 0) DigiStateIn |= 0x0000000000000001; else DigiStateIn &= 0xfffe; break;
				case 1: x_var = val; break;
				case 2: time_var = val; break;
				case 3: impuls_len_var = val; break;
				case 4: max_delta_var = val; break;
				case 5: threshold_var = val; break;
				case 6: mean_filter_width_var = val; break;
			}

		}

		/// <summary>
		/// Float source: any non-zero float, even 0.001, sets the enable bit.
		/// </summary>
		public override void SetInConValue(int valsel, float val)
		{
			switch (valsel)
			{
				case 0: if (val != 0.0f) DigiStateIn |= 0x0000000000000001; else DigiStateIn &= 0xfffe; break;
				case 1: x_var = (float)val; break;
				// Time and impuls len are truncated toward zero, so 1500.9 becomes 1500 before the
				// setter compares and sends it.
				case 2: time_var = (int)val; break;
				case 3: impuls_len_var = (int)val; break;
				case 4: max_delta_var = (float)val; break;
				case 5: threshold_var = (float)val; break;
				case 6: mean_filter_width_var = (float)val; break;
			}
		}

		/// <summary>
		/// Sends the current value of one input to the device. The enable state goes as the whole
		/// DigiStateIn at DigiStateInAddrOffset, and numeric inputs go as 4 bytes at Id * 200 +
		/// offset. An unknown valsel builds no packet and sends nothing.
		/// </summary>
		public override void WriteInValaue(int valsel)
		{
			// Waits at most one second for DataUpdateLock. If the lock stays held longer, the
			// write is dropped silently without a retry.
			if (!Monitor.TryEnter(DataUpdateLock, 1000)) { return; }
			try
			{
				byte[] b = null;
				int c = 0;
				switch (valsel)
				{
					// The packet length comes from b.Length, so the size of DigiStateIn decides
					// how many bytes case 0 sends.
					case 0: b = BitConverter.GetBytes(DigiStateIn); c = (int)(DigiStateInAddrOffset); break;
					case 1: b = BitConverter.GetBytes((float)x_var); c = x_var_memaddr; break;
					case 2: b = BitConverter.GetBytes((int)time_var); c = time_var_memaddr; break;
					case 3: b = BitConverter.GetBytes((int)impuls_len_var); c = impuls_len_var_memaddr; break;
					case 4: b = BitConverter.GetBytes((float)max_delta_var); c = max_delta_var_memaddr; break;
					case 5: b = BitConverter.GetBytes((float)threshold_var); c = threshold_var_memaddr; break;
					case 6: b = BitConverter.GetBytes((float)mean_filter_width_var); c = mean_filter_width_var_memaddr; break;
				}

				/* Datenpaket an die Firmware versenden */
				if (b != null)
					Device.commands.umsr_BlockSetBlockConfig(Id * 200u + (uint)c, (uint)b.Length, b);
			}
			finally
			{
				// Released in finally, so an exception from the send does not leave the lock held.
				Monitor.Exit(DataUpdateLock);
			}
		}

		/// <summary>
		/// Reads an output by valsel as a bool. Valsel 0 to 5 are DigiStateOut bits 0 to 5, 16 to
		/// 21 are the same bits inverted, 38 to 42 are the numeric results tested for non-zero, and
		/// 200 is the block Status. Other valsels return false with val untouched.
		/// </summary>
		public override bool GetConValue(int valsel,  ref bool val)
		{
			switch (valsel)
			{
				case 0: val = (DigiStateOut & 0x0000000000000001) != 0; return true;
				// Inverted twin: valsel 16 is true when bit 0 is clear.
				case 16: val = (DigiStateOut & 0x0000000000000001) == 0; return true;
				case 1: val = (DigiStateOut & 0x0000000000000002) != 0; return true;
				case 17: val = (DigiStateOut & 0x0000000000000002) == 0; return true;
				case 2: val = (DigiStateOut & 0x0000000000000004) != 0; return true;
				case 18: val = (DigiStateOut & 0x0000000000000004) == 0; return true;
				case 3: val = (DigiStateOut & 0x0000000000000008) != 0; return true;
				case 19: val = (DigiStateOut & 0x0000000000000008) == 0; return true;
				case 4: val = (DigiStateOut & 0x0000000000000010) != 0; return true;
				case 20: val = (DigiStateOut & 0x0000000000000010) == 0; return true;
				case 5: val = (DigiStateOut & 0x0000000000000020) != 0; return true;
				case 21: val = (DigiStateOut & 0x0000000000000020) == 0; return true;
				// Exact zero test, so a min of 0.0001 reads as true.
				case 38: val = (min_var != 0.0f); return true;
				case 39: val = (max_var != 0.0f); return true;
				case 40: val = (delta_var != 0.0f); return true;
				case 41: val = (mean_var != 0.0f); return true;
				case 42: val = (interval_time_var != 0); return true;
				/*Status*/
				case 200: val = Status != 0; return true;
			}

			return false;
		}

		/// <summary>
		/// Bits become 1 or 0, and float results are truncated toward zero, so a min of -3.9 gives
		/// -3. Status is returned through a plain int cast.
		/// </summary>
		public override bool GetConValue(int valsel, ref int val)
		{
			switch (valsel)
			{
				case 0: val = (int)((DigiStateOut & 0x0000000000000001) != 0 ? 1 : 0); return true;
				// The inverted twin yields 1 when the bit is clear.
				case 16: val = (int)((DigiStateOut & 0x0000000000000001) == 0 ? 1 : 0); return true;
				case 1: val = (int)((DigiStateOut & 0x0000000000000002) != 0 ? 1 : 0); return true;
				case 17: val = (int)((DigiStateOut & 0x0000000000000002) == 0 ? 1 : 0); return true;
				case 2: val = (int)((DigiStateOut & 0x0000000000000004) != 0 ? 1 : 0); return true;
				case 18: val = (int)((DigiStateOut & 0x0000000000000004) == 0 ? 1 : 0); return true;
				case 3: val = (int)((DigiStateOut & 0x0000000000000008) != 0 ? 1 : 0); return true;
				case 19: val = (int)((DigiStateOut & 0x0000000000000008) == 0 ? 1 : 0); return true;
				case 4: val = (int)((DigiStateOut & 0x0000000000000010) != 0 ? 1 : 0); return true;
				case 20: val = (int)((DigiStateOut & 0x0000000000000010) == 0 ? 1 : 0); return true;
				case 5: val = (int)((DigiStateOut & 0x0000000000000020) != 0 ? 1 : 0); return true;
				case 21: val = (int)((DigiStateOut & 0x0000000000000020) == 0 ? 1 : 0); return true;
				// A mean of 0.99 reads as 0 here, and the float overload is needed to see its
				// fraction.
				case 38: val = (int)(min_var); return true;
				case 39: val = (int)(max_var); return true;
				case 40: val = (int)(delta_var); return true;
				case 41: val = (int)(mean_var); return true;
				case 42: val = (int)(interval_time_var); return true;
				/*Status*/
				case 200: val = (int)(Status); return true;
			}

			return false;
		}

		/// <summary>
		/// The float view gives 1 or 0 for direct bits, the reverse for the inverted twins, and the
		/// numeric results as they are, with interval time widened from int.
		/// </summary>
		public override bool GetConValue(int valsel, ref float val)
		{
			switch (valsel)
			{
				case 0: val = (DigiStateOut & 0x0000000000000001) != 0 ? 1f : 0.0f; return true;
				// Inverted twin: 0 when bit 0 is set, 1 when it is clear.
				case 16: val = (DigiStateOut & 0x0000000000000001) != 0 ? 0f : 1.0f; return true;
				case 1: val = (DigiStateOut & 0x0000000000000002) != 0 ? 1f : 0.0f; return true;
				case 17: val = (DigiStateOut & 0x0000000000000002) != 0 ? 0f : 1.0f; return true;
				case 2: val = (DigiStateOut & 0x0000000000000004) != 0 ? 1f : 0.0f; return true;
				case 18: val = (DigiStateOut & 0x0000000000000004) != 0 ? 0f : 1.0f; return true;
				case 3: val = (DigiStateOut & 0x0000000000000008) != 0 ? 1f : 0.0f; return true;
				case 19: val = (DigiStateOut & 0x0000000000000008) != 0 ? 0f : 1.0f; return true;
				case 4: val = (DigiStateOut & 0x0000000000000010) != 0 ? 1f : 0.0f; return true;
				case 20: val = (DigiStateOut & 0x0000000000000010) != 0 ? 0f : 1.0f; return true;
				case 5: val = (DigiStateOut & 0x0000000000000020) != 0 ? 1f : 0.0f; return true;
				case 21: val = (DigiStateOut & 0x0000000000000020) != 0 ? 0f : 1.0f; return true;
				case 38: val = (float)(min_var); return true;
				case 39: val = (float)(max_var); return true;
				case 40: val = (float)(delta_var); return true;
				case 41: val = (float)(mean_var); return true;
				case 42: val = (float)(interval_time_var); return true;
				/*Status*/
				case 200: val = (float)Status; return true;
			}

			return false;
		}

		/// <summary>
		/// Reports the data type for each output valsel, matching the DataType of its descriptor.
		/// Status at 200 is reported as int.
		/// </summary>
		public override BlockConnectionDataTyp GetOutConnectionDataTyp(int valsel)
		{
			switch (valsel)
			{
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
				case 5: return BlockConnectionDataTyp.dig_type; 
				case 21: return BlockConnectionDataTyp.dig_type; 
				// Valsel 38 to 41 are floats and 42 is int, the same split as the descriptors and
				// the GetConValue casts.
				case 38: return BlockConnectionDataTyp.float_type; 
				case 39: return BlockConnectionDataTyp.float_type; 
				case 40: return BlockConnectionDataTyp.float_type; 
				case 41: return BlockConnectionDataTyp.float_type; 
				case 42: return BlockConnectionDataTyp.int_type; 
				/*Status*/
				case 200: return BlockConnectionDataTyp.int_type;
			}

			// Any valsel not listed, for example 6 or 22, reports No.
			return BlockConnectionDataTyp.No;
		}

		/// <summary>
		/// Input data types for valsel 0 to 6, in the same order as InIndex. Time and impuls len
		/// are the int inputs.
		/// </summary>
		public override BlockConnectionDataTyp GetInConnectionDataTyp(int valsel)
		{
			switch (valsel)
			{
				case 0: return BlockConnectionDataTyp.dig_type; 
				case 1: return BlockConnectionDataTyp.float_type; 
				case 2: return BlockConnectionDataTyp.int_type; 
				case 3: return BlockConnectionDataTyp.int_type; 
				case 4: return BlockConnectionDataTyp.float_type; 
				case 5: return BlockConnectionDataTyp.float_type; 
				case 6: return BlockConnectionDataTyp.float_type; 
			}

			// Any other valsel, including 200, reports No, because inputs have no status entry.
			return BlockConnectionDataTyp.No;
		}
	}
}
