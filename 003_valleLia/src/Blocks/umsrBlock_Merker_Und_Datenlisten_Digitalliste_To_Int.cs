/*
 * Models one function block of a connected device as sixteen digital inputs, thirty-two digital
 * outputs and one 32-bit integer, and keeps that state in step with the device. Input bits live in
 * DigiStateIn. They are read and changed through per-bit properties and the valsel-indexed
 * GetInConValue/SetInConValue overloads, and pushed out by WriteInValaue. Outputs come from
 * DigiStateOut: selectors 16 to 31 give the inverted twin of bits 0 to 15, and selector 32 gives
 * the integer. InitBlockDetails and GetBlockDetails share one byte layout, while
 * BlockDataDetailsUpdate refreshes only the integer. Device writes target Id*200 plus a field
 * offset.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
namespace valleLia.Blocks
{
	/// <summary>
	/// Each connection descriptor in this class pairs a ConID with the property that carries its
	/// value (BindingVar). The Get/Set methods use that ConID as their valsel. Input descriptors
	/// carry conection_mem_offset_addr 72+2*i, which matches the serialized layout. In that layout
	/// the integer occupies offsets 68 to 71, and input i's BlockId/ValSel pair sits at 72+2*i and
	/// 73+2*i, so input 15 uses 102 and 103. Output descriptors leave that offset unset and share
	/// var_mem_offset_addr 60, except the integer output at 68.
	/// </summary>
	public class umsrBlock_Merker_Und_Datenlisten_Digitalliste_To_Int : umsrBlock
	{
		/// <summary>
		/// Backing store for value_var. InitBlockDetails and BlockDataDetailsUpdate write this
		/// field directly, so values loaded from device bytes are neither sent back to the device
		/// nor, in the InitBlockDetails case, announced. Only the value_var setter sends a new
		/// value to the device.
		/// </summary>
		int _value_var = 0;

		
		/// <summary>
		/// Turns a status byte into display text. Only code 16 has a block-specific message; every
		/// other code, including 0, is resolved by the base class.
		/// </summary>
		protected override string GetInitStatusDescription(byte code)
		{
			// Code 16 is the one value this block handles itself; adding more block-specific codes
			// means adding more branches here before the base fallback.
			if (code == 16)
			{
				// The text comes from the resource table, so the returned string follows the
				// resource culture, not a literal in code.
				return valleLia.Resources.API_Strings.BF_merker_und_datenlisten__DIGITALLISTE_TO_INT__Status_FUNCTION_UNAVAILABLE;
			}
			// Falling through to the base keeps the shared code-to-text mapping in one place for
			// all block types.
			return base.GetInitStatusDescription(code);
		}
		
		/// <summary>
		/// 	InPos0
		/// </summary>
		public umsrBlockConnection In_Pos_0_Connection { get; set; } = new umsrBlockConnection()
		{
			DataType = BlockConnectionDataTyp.dig_type,

			DefaultValue = "0",			
			Desc = valleLia.Resources.API_Strings.BF_merker_und_datenlisten__DIGITALLISTE_TO_INT__din__IN_POS_0_Desc,

			BindingVar = nameof(DigiStateIn_Bit0),
			BindingConnectionVar = nameof(In_Pos_0_Connection),

			InIndex = 0, IsIn = true, Label = "in pos 0",

			conection_mem_offset_addr = 72+ 2*0,
			var_mem_offset_addr= 60,ConID =0
		};
		
		/// <summary>
		/// 	InPos1
		/// </summary>
		public umsrBlockConnection In_Pos_1_Connection { get; set; } = new umsrBlockConnection()
		{
			DataType = BlockConnectionDataTyp.dig_type,

			DefaultValue = "0",			
			Desc = valleLia.Resources.API_Strings.BF_merker_und_datenlisten__DIGITALLISTE_TO_INT__din__IN_POS_1_Desc,

			BindingVar = nameof(DigiStateIn_Bit1),
			BindingConnectionVar = nameof(In_Pos_1_Connection),

			InIndex = 1, IsIn = true, Label = "in pos 1",

			conection_mem_offset_addr = 72+ 2*1,
			var_mem_offset_addr= 60,ConID =1
		};
		
		/// <summary>
		/// 	InPos2
		/// </summary>
		public umsrBlockConnection In_Pos_2_Connection { get; set; } = new umsrBlockConnection()
		{
			DataType = BlockConnectionDataTyp.dig_type,

			DefaultValue = "0",			
			Desc = valleLia.Resources.API_Strings.BF_merker_und_datenlisten__DIGITALLISTE_TO_INT__din__IN_POS_2_Desc,

			BindingVar = nameof(DigiStateIn_Bit2),
			BindingConnectionVar = nameof(In_Pos_2_Connection),

			InIndex = 2, IsIn = true, Label = "in pos 2",

			conection_mem_offset_addr = 72+ 2*2,
			var_mem_offset_addr= 60,ConID =2
		};
		
		/// <summary>
		/// 	InPos3
		/// </summary>
		public umsrBlockConnection In_Pos_3_Connection { get; set; } = new umsrBlockConnection()
		{
			DataType = BlockConnectionDataTyp.dig_type,

			DefaultValue = "0",			
			Desc = valleLia.Resources.API_Strings.BF_merker_und_datenlisten__DIGITALLISTE_TO_INT__din__IN_POS_3_Desc,

			ShowDiagramLine = false,

			BindingVar = nameof(DigiStateIn_Bit3),
			BindingConnectionVar = nameof(In_Pos_3_Connection),

			InIndex = 3, IsIn = true, Label = "in pos 3",

			conection_mem_offset_addr = 72+ 2*3,
			var_mem_offset_addr= 60,ConID =3
		};
		
		/// <summary>
		/// 	InPos4
		/// </summary>
		public umsrBlockConnection In_Pos_4_Connection { get; set; } = new umsrBlockConnection()
		{
			DataType = BlockConnectionDataTyp.dig_type,

			DefaultValue = "0",			
			Desc = valleLia.Resources.API_Strings.BF_merker_und_datenlisten__DIGITALLISTE_TO_INT__din__IN_POS_4_Desc,

			ShowDiagramLine = false,

			BindingVar = nameof(DigiStateIn_Bit4),
			BindingConnectionVar = nameof(In_Pos_4_Connection),

			InIndex = 4, IsIn = true, Label = "in pos 4",

			conection_mem_offset_addr = 72+ 2*4,
			var_mem_offset_addr= 60,ConID =4
		};
		
		/// <summary>
		/// 	InPos5
		/// </summary>
		public umsrBlockConnection In_Pos_5_Connection { get; set; } = new umsrBlockConnection()
		{
			DataType = BlockConnectionDataTyp.dig_type,

			DefaultValue = "0",			
			Desc = valleLia.Resources.API_Strings.BF_merker_und_datenlisten__DIGITALLISTE_TO_INT__din__IN_POS_5_Desc,

			ShowDiagramLine = false,

			BindingVar = nameof(DigiStateIn_Bit5),
			BindingConnectionVar = nameof(In_Pos_5_Connection),

			InIndex = 5, IsIn = true, Label = "in pos 5",

			conection_mem_offset_addr = 72+ 2*5,
			var_mem_offset_addr= 60,ConID =5
		};
		
		/// <summary>
		/// 	InPos6
		/// </summary>
		public umsrBlockConnection In_Pos_6_Connection { get; set; } = new umsrBlockConnection()
		{
			DataType = BlockConnectionDataTyp.dig_type,

			DefaultValue = "0",			
			Desc = valleLia.Resources.API_Strings.BF_merker_und_datenlisten__DIGITALLISTE_TO_INT__din__IN_POS_6_Desc,

			ShowDiagramLine = false,

			BindingVar = nameof(DigiStateIn_Bit6),
			BindingConnectionVar = nameof(In_Pos_6_Connection),

			InIndex = 6, IsIn = true, Label = "in pos 6",

			conection_mem_offset_addr = 72+ 2*6,
			var_mem_offset_addr= 60,ConID =6
		};
		
		/// <summary>
		/// 	InPos7
		/// </summary>
		public umsrBlockConnection In_Pos_7_Connection { get; set; } = new umsrBlockConnection()
		{
			DataType = BlockConnectionDataTyp.dig_type,

			DefaultValue = "0",			
			Desc = valleLia.Resources.API_Strings.BF_merker_und_datenlisten__DIGITALLISTE_TO_INT__din__IN_POS_7_Desc,

			ShowDiagramLine = false,

			BindingVar = nameof(DigiStateIn_Bit7),
			BindingConnectionVar = nameof(In_Pos_7_Connection),

			InIndex = 7, IsIn = true, Label = "in pos 7",

			conection_mem_offset_addr = 72+ 2*7,
			var_mem_offset_addr= 60,ConID =7
		};
		
		/// <summary>
		/// 	InPos8
		/// </summary>
		public umsrBlockConnection In_Pos_8_Connection { get; set; } = new umsrBlockConnection()
		{
			DataType = BlockConnectionDataTyp.dig_type,

			DefaultValue = "0",			
			Desc = valleLia.Resources.API_Strings.BF_merker_und_datenlisten__DIGITALLISTE_TO_INT__din__IN_POS_8_Desc,

			ShowDiagramLine = false,

			BindingVar = nameof(DigiStateIn_Bit8),
			BindingConnectionVar = nameof(In_Pos_8_Connection),

			InIndex = 8, IsIn = true, Label = "in pos 8",

			conection_mem_offset_addr = 72+ 2*8,
			var_mem_offset_addr= 60,ConID =8
		};
		
		/// <summary>
		/// 	InPos9
		/// </summary>
		public umsrBlockConnection In_Pos_9_Connection { get; set; } = new umsrBlockConnection()
		{
			DataType = BlockConnectionDataTyp.dig_type,

			DefaultValue = "0",			
			Desc = valleLia.Resources.API_Strings.BF_merker_und_datenlisten__DIGITALLISTE_TO_INT__din__IN_POS_9_Desc,

			ShowDiagramLine = false,

			BindingVar = nameof(DigiStateIn_Bit9),
			BindingConnectionVar = nameof(In_Pos_9_Connection),

			InIndex = 9, IsIn = true, Label = "in pos 9",

			conection_mem_offset_addr = 72+ 2*9,
			var_mem_offset_addr= 60,ConID =9
		};
		
		/// <summary>
		/// 	InPos10
		/// </summary>
		public umsrBlockConnection In_Pos_10_Connection { get; set; } = new umsrBlockConnection()
		{
			DataType = BlockConnectionDataTyp.dig_type,

			DefaultValue = "0",			
			Desc = valleLia.Resources.API_Strings.BF_merker_und_datenlisten__DIGITALLISTE_TO_INT__din__IN_POS_10_Desc,

			ShowDiagramLine = false,

			BindingVar = nameof(DigiStateIn_Bit10),
			BindingConnectionVar = nameof(In_Pos_10_Connection),

			InIndex = 10, IsIn = true, Label = "in pos 10",

			conection_mem_offset_addr = 72+ 2*10,
			var_mem_offset_addr= 60,ConID =10
		};
		
		/// <summary>
		/// 	InPos11
		/// </summary>
		public umsrBlockConnection In_Pos_11_Connection { get; set; } = new umsrBlockConnection()
		{
			DataType = BlockConnectionDataTyp.dig_type,

			DefaultValue = "0",			
			Desc = valleLia.Resources.API_Strings.BF_merker_und_datenlisten__DIGITALLISTE_TO_INT__din__IN_POS_11_Desc,

			ShowDiagramLine = false,

			BindingVar = nameof(DigiStateIn_Bit11),
			BindingConnectionVar = nameof(In_Pos_11_Connection),

			InIndex = 11, IsIn = true, Label = "in pos 11",

			conection_mem_offset_addr = 72+ 2*11,
			var_mem_offset_addr= 60,ConID =11
		};
		
		/// <summary>
		/// 	InPos12
		/// </summary>
		public umsrBlockConnection In_Pos_12_Connection { get; set; } = new umsrBlockConnection()
		{
			DataType = BlockConnectionDataTyp.dig_type,

			DefaultValue = "0",			
			Desc = valleLia.Resources.API_Strings.BF_merker_und_datenlisten__DIGITALLISTE_TO_INT__din__IN_POS_12_Desc,

			ShowDiagramLine = false,

			BindingVar = nameof(DigiStateIn_Bit12),
			BindingConnectionVar = nameof(In_Pos_12_Connection),

			InIndex = 12, IsIn = true, Label = "in pos 12",

			conection_mem_offset_addr = 72+ 2*12,
			var_mem_offset_addr= 60,ConID =12
		};
		
		/// <summary>
		/// 	InPos13
		/// </summary>
		public umsrBlockConnection In_Pos_13_Connection { get; set; } = new umsrBlockConnection()
		{
			DataType = BlockConnectionDataTyp.dig_type,

			DefaultValue = "0",			
			Desc = valleLia.Resources.API_Strings.BF_merker_und_datenlisten__DIGITALLISTE_TO_INT__din__IN_POS_13_Desc,

			ShowDiagramLine = false,

			BindingVar = nameof(DigiStateIn_Bit13),
			BindingConnectionVar = nameof(In_Pos_13_Connection),

			InIndex = 13, IsIn = true, Label = "in pos 13",

			conection_mem_offset_addr = 72+ 2*13,
			var_mem_offset_addr= 60,ConID =13
		};
		
		/// <summary>
		/// 	InPos14
		/// </summary>
		public umsrBlockConnection In_Pos_14_Connection { get; set; } = new umsrBlockConnection()
		{
			DataType = BlockConnectionDataTyp.dig_type,

			DefaultValue = "0",			
			Desc = valleLia.Resources.API_Strings.BF_merker_und_datenlisten__DIGITALLISTE_TO_INT__din__IN_POS_14_Desc,

			ShowDiagramLine = false,

			BindingVar = nameof(DigiStateIn_Bit14),
			BindingConnectionVar = nameof(In_Pos_14_Connection),

			InIndex = 14, IsIn = true, Label = "in pos 14",

			conection_mem_offset_addr = 72+ 2*14,
			var_mem_offset_addr= 60,ConID =14
		};
		
		/// <summary>
		/// 	InPos15
		/// </summary>
		public umsrBlockConnection In_Pos_15_Connection { get; set; } = new umsrBlockConnection()
		{
			DataType = BlockConnectionDataTyp.dig_type,

			DefaultValue = "0",			
			Desc = valleLia.Resources.API_Strings.BF_merker_und_datenlisten__DIGITALLISTE_TO_INT__din__IN_POS_15_Desc,

			ShowDiagramLine = false,

			BindingVar = nameof(DigiStateIn_Bit15),
			BindingConnectionVar = nameof(In_Pos_15_Connection),

			InIndex = 15, IsIn = true, Label = "in pos 15",

			conection_mem_offset_addr = 72+ 2*15,
			var_mem_offset_addr= 60,ConID =15
		};
		
		/// <summary>
		/// 	BitPos0
		/// </summary>
		public umsrBlockConnection Bit_Pos_0_OutConnection { get; set; } = new umsrBlockConnection()
		{
			DataType = BlockConnectionDataTyp.dig_type,

			DefaultValue = "0",			
			Desc = valleLia.Resources.API_Strings.BF_merker_und_datenlisten__DIGITALLISTE_TO_INT__dout__BIT_POS_0_Desc,

			BindingVar = nameof(DigiStateOut_Bit0),
			BindingConnectionVar = nameof(Bit_Pos_0_OutConnection),

			InIndex = 0, IsIn = false, Label = "bit pos 0",

			var_mem_offset_addr= 60,ConID =0
		};
		/// <summary>
		/// Inverted: 
		/// </summary>
		public umsrBlockConnection NotBit_Pos_0_Connection { get; set; } = new umsrBlockConnection()
		{
			DataType = BlockConnectionDataTyp.dig_type,

			DefaultValue = "0",			
			Desc = "Inverted: "+ valleLia.Resources.API_Strings.BF_merker_und_datenlisten__DIGITALLISTE_TO_INT__dout__BIT_POS_0_Desc,

			ShowDiagramLine = false,
			IsNot = true,

			BindingVar = "DigiStateOut_Bit16",
			BindingConnectionVar = "NotBit_Pos_0_OutConnection",

			CanInSet = true,
			InIndex = 16, IsIn = false, Label = "",

			var_mem_offset_addr= 60,ConID =16
		};
		
		/// <summary>
		/// 	BitPos1
		/// </summary>
		public umsrBlockConnection Bit_Pos_1_OutConnection { get; set; } = new umsrBlockConnection()
		{
			DataType = BlockConnectionDataTyp.dig_type,

			DefaultValue = "0",			
			Desc = valleLia.Resources.API_Strings.BF_merker_und_datenlisten__DIGITALLISTE_TO_INT__dout__BIT_POS_1_Desc,

			ShowDiagramLine = false,

			BindingVar = nameof(DigiStateOut_Bit1),
			BindingConnectionVar = nameof(Bit_Pos_1_OutConnection),

			InIndex = 1, IsIn = false, Label = "bit pos 1",

			var_mem_offset_addr= 60,ConID =1
		};
		/// <summary>
		/// Inverted: 
		/// </summary>
		public umsrBlockConnection NotBit_Pos_1_Connection { get; set; } = new umsrBlockConnection()
		{
			DataType = BlockConnectionDataTyp.dig_type,

			DefaultValue = "0",			
			Desc = "Inverted: "+ valleLia.Resources.API_Strings.BF_merker_und_datenlisten__DIGITALLISTE_TO_INT__dout__BIT_POS_1_Desc,

			ShowDiagramLine = false,
			IsNot = true,

			BindingVar = "DigiStateOut_Bit17",
			BindingConnectionVar = "NotBit_Pos_1_OutConnection",

			CanInSet = true,
			InIndex = 17, IsIn = false, Label = "",

			var_mem_offset_addr= 60,ConID =17
		};
		
		/// <summary>
		/// 	BitPos2
		/// </summary>
		public umsrBlockConnection Bit_Pos_2_OutConnection { get; set; } = new umsrBlockConnection()
		{
			DataType = BlockConnectionDataTyp.dig_type,

			DefaultValue = "0",			
			Desc = valleLia.Resources.API_Strings.BF_merker_und_datenlisten__DIGITALLISTE_TO_INT__dout__BIT_POS_2_Desc,

			ShowDiagramLine = false,

			BindingVar = nameof(DigiStateOut_Bit2),
			BindingConnectionVar = nameof(Bit_Pos_2_OutConnection),

			InIndex = 2, IsIn = false, Label = "bit pos 2",

			var_mem_offset_addr= 60,ConID =2
		};
		/// <summary>
		/// Inverted: 
		/// </summary>
		public umsrBlockConnection NotBit_Pos_2_Connection { get; set; } = new umsrBlockConnection()
		{
			DataType = BlockConnectionDataTyp.dig_type,

			DefaultValue = "0",			
			Desc = "Inverted: "+ valleLia.Resources.API_Strings.BF_merker_und_datenlisten__DIGITALLISTE_TO_INT__dout__BIT_POS_2_Desc,

			ShowDiagramLine = false,
			IsNot = true,

			BindingVar = "DigiStateOut_Bit18",
			BindingConnectionVar = "NotBit_Pos_2_OutConnection",

			CanInSet = true,
			InIndex = 18, IsIn = false, Label = "",

			var_mem_offset_addr= 60,ConID =18
		};
		
		/// <summary>
		/// 	BitPos3
		/// </summary>
		public umsrBlockConnection Bit_Pos_3_OutConnection { get; set; } = new umsrBlockConnection()
		{
			DataType = BlockConnectionDataTyp.dig_type,

			DefaultValue = "0",			
			Desc = valleLia.Resources.API_Strings.BF_merker_und_datenlisten__DIGITALLISTE_TO_INT__dout__BIT_POS_3_Desc,

			ShowDiagramLine = false,

			BindingVar = nameof(DigiStateOut_Bit3),
			BindingConnectionVar = nameof(Bit_Pos_3_OutConnection),

			InIndex = 3, IsIn = false, Label = "bit pos 3",

			var_mem_offset_addr= 60,ConID =3
		};
		/// <summary>
		/// Inverted: 
		/// </summary>
		public umsrBlockConnection NotBit_Pos_3_Connection { get; set; } = new umsrBlockConnection()
		{
			DataType = BlockConnectionDataTyp.dig_type,

			DefaultValue = "0",			
			Desc = "Inverted: "+ valleLia.Resources.API_Strings.BF_merker_und_datenlisten__DIGITALLISTE_TO_INT__dout__BIT_POS_3_Desc,

			ShowDiagramLine = false,
			IsNot = true,

			BindingVar = "DigiStateOut_Bit19",
			BindingConnectionVar = "NotBit_Pos_3_OutConnection",

			CanInSet = true,
			InIndex = 19, IsIn = false, Label = "",

			var_mem_offset_addr= 60,ConID =19
		};
		
		/// <summary>
		/// 	BitPos4
		/// </summary>
		public umsrBlockConnection Bit_Pos_4_OutConnection { get; set; } = new umsrBlockConnection()
		{
			DataType = BlockConnectionDataTyp.dig_type,

			DefaultValue = "0",			
			Desc = valleLia.Resources.API_Strings.BF_merker_und_datenlisten__DIGITALLISTE_TO_INT__dout__BIT_POS_4_Desc,

			ShowDiagramLine = false,

			BindingVar = nameof(DigiStateOut_Bit4),
			BindingConnectionVar = nameof(Bit_Pos_4_OutConnection),

			InIndex = 4, IsIn = false, Label = "bit pos 4",

			var_mem_offset_addr= 60,ConID =4
		};
		/// <summary>
		/// Inverted: 
		/// </summary>
		public umsrBlockConnection NotBit_Pos_4_Connection { get; set; } = new umsrBlockConnection()
		{
			DataType = BlockConnectionDataTyp.dig_type,

			DefaultValue = "0",			
			Desc = "Inverted: "+ valleLia.Resources.API_Strings.BF_merker_und_datenlisten__DIGITALLISTE_TO_INT__dout__BIT_POS_4_Desc,

			ShowDiagramLine = false,
			IsNot = true,

			BindingVar = "DigiStateOut_Bit20",
			BindingConnectionVar = "NotBit_Pos_4_OutConnection",

			CanInSet = true,
			InIndex = 20, IsIn = false, Label = "",

			var_mem_offset_addr= 60,ConID =20
		};
		
		/// <summary>
		/// 	BitPos5
		/// </summary>
		public umsrBlockConnection Bit_Pos_5_OutConnection { get; set; } = new umsrBlockConnection()
		{
			DataType = BlockConnectionDataTyp.dig_type,

			DefaultValue = "0",			
			Desc = valleLia.Resources.API_Strings.BF_merker_und_datenlisten__DIGITALLISTE_TO_INT__dout__BIT_POS_5_Desc,

			ShowDiagramLine = false,

			BindingVar = nameof(DigiStateOut_Bit5),
			BindingConnectionVar = nameof(Bit_Pos_5_OutConnection),

			InIndex = 5, IsIn = false, Label = "bit pos 5",

			var_mem_offset_addr= 60,ConID =5
		};
		/// <summary>
		/// Inverted: 
		/// </summary>
		public umsrBlockConnection NotBit_Pos_5_Connection { get; set; } = new umsrBlockConnection()
		{
			DataType = BlockConnectionDataTyp.dig_type,

			DefaultValue = "0",			
			Desc = "Inverted: "+ valleLia.Resources.API_Strings.BF_merker_und_datenlisten__DIGITALLISTE_TO_INT__dout__BIT_POS_5_Desc,

			ShowDiagramLine = false,
			IsNot = true,

			BindingVar = "DigiStateOut_Bit21",
			BindingConnectionVar = "NotBit_Pos_5_OutConnection",

			CanInSet = true,
			InIndex = 21, IsIn = false, Label = "",

			var_mem_offset_addr= 60,ConID =21
		};
		
		/// <summary>
		/// 	BitPos6
		/// </summary>
		public umsrBlockConnection Bit_Pos_6_OutConnection { get; set; } = new umsrBlockConnection()
		{
			DataType = BlockConnectionDataTyp.dig_type,

			DefaultValue = "0",			
			Desc = valleLia.Resources.API_Strings.BF_merker_und_datenlisten__DIGITALLISTE_TO_INT__dout__BIT_POS_6_Desc,

			ShowDiagramLine = false,

			BindingVar = nameof(DigiStateOut_Bit6),
			BindingConnectionVar = nameof(Bit_Pos_6_OutConnection),

			InIndex = 6, IsIn = false, Label = "bit pos 6",

			var_mem_offset_addr= 60,ConID =6
		};
		/// <summary>
		/// Inverted: 
		/// </summary>
		public umsrBlockConnection NotBit_Pos_6_Connection { get; set; } = new umsrBlockConnection()
		{
			DataType = BlockConnectionDataTyp.dig_type,

			DefaultValue = "0",			
			Desc = "Inverted: "+ valleLia.Resources.API_Strings.BF_merker_und_datenlisten__DIGITALLISTE_TO_INT__dout__BIT_POS_6_Desc,

			ShowDiagramLine = false,
			IsNot = true,

			BindingVar = "DigiStateOut_Bit22",
			BindingConnectionVar = "NotBit_Pos_6_OutConnection",

			CanInSet = true,
			InIndex = 22, IsIn = false, Label = "",

			var_mem_offset_addr= 60,ConID =22
		};
		
		/// <summary>
		/// 	BitPos7
		/// </summary>
		public umsrBlockConnection Bit_Pos_7_OutConnection { get; set; } = new umsrBlockConnection()
		{
			DataType = BlockConnectionDataTyp.dig_type,

			DefaultValue = "0",			
			Desc = valleLia.Resources.API_Strings.BF_merker_und_datenlisten__DIGITALLISTE_TO_INT__dout__BIT_POS_7_Desc,

			ShowDiagramLine = false,

			BindingVar = nameof(DigiStateOut_Bit7),
			BindingConnectionVar = nameof(Bit_Pos_7_OutConnection),

			InIndex = 7, IsIn = false, Label = "bit pos 7",

			var_mem_offset_addr= 60,ConID =7
		};
		/// <summary>
		/// Inverted: 
		/// </summary>
		public umsrBlockConnection NotBit_Pos_7_Connection { get; set; } = new umsrBlockConnection()
		{
			DataType = BlockConnectionDataTyp.dig_type,

			DefaultValue = "0",			
			Desc = "Inverted: "+ valleLia.Resources.API_Strings.BF_merker_und_datenlisten__DIGITALLISTE_TO_INT__dout__BIT_POS_7_Desc,

			ShowDiagramLine = false,
			IsNot = true,

			BindingVar = "DigiStateOut_Bit23",
			BindingConnectionVar = "NotBit_Pos_7_OutConnection",

			CanInSet = true,
			InIndex = 23, IsIn = false, Label = "",

			var_mem_offset_addr= 60,ConID =23
		};
		
		/// <summary>
		/// 	BitPos8
		/// </summary>
		public umsrBlockConnection Bit_Pos_8_OutConnection { get; set; } = new umsrBlockConnection()
		{
			DataType = BlockConnectionDataTyp.dig_type,

			DefaultValue = "0",			
			Desc = valleLia.Resources.API_Strings.BF_merker_und_datenlisten__DIGITALLISTE_TO_INT__dout__BIT_POS_8_Desc,

			ShowDiagramLine = false,

			BindingVar = nameof(DigiStateOut_Bit8),
			BindingConnectionVar = nameof(Bit_Pos_8_OutConnection),

			InIndex = 8, IsIn = false, Label = "bit pos 8",

			var_mem_offset_addr= 60,ConID =8
		};
		/// <summary>
		/// Inverted: 
		/// </summary>
		public umsrBlockConnection NotBit_Pos_8_Connection { get; set; } = new umsrBlockConnection()
		{
			DataType = BlockConnectionDataTyp.dig_type,

			DefaultValue = "0",			
			Desc = "Inverted: "+ valleLia.Resources.API_Strings.BF_merker_und_datenlisten__DIGITALLISTE_TO_INT__dout__BIT_POS_8_Desc,

			ShowDiagramLine = false,
			IsNot = true,

			BindingVar = "DigiStateOut_Bit24",
			BindingConnectionVar = "NotBit_Pos_8_OutConnection",

			CanInSet = true,
			InIndex = 24, IsIn = false, Label = "",

			var_mem_offset_addr= 60,ConID =24
		};
		
		/// <summary>
		/// 	BitPos9
		/// </summary>
		public umsrBlockConnection Bit_Pos_9_OutConnection { get; set; } = new umsrBlockConnection()
		{
			DataType = BlockConnectionDataTyp.dig_type,

			DefaultValue = "0",			
			Desc = valleLia.Resources.API_Strings.BF_merker_und_datenlisten__DIGITALLISTE_TO_INT__dout__BIT_POS_9_Desc,

			ShowDiagramLine = false,

			BindingVar = nameof(DigiStateOut_Bit9),
			BindingConnectionVar = nameof(Bit_Pos_9_OutConnection),

			InIndex = 9, IsIn = false, Label = "bit pos 9",

			var_mem_offset_addr= 60,ConID =9
		};
		/// <summary>
		/// Inverted: 
		/// </summary>
		public umsrBlockConnection NotBit_Pos_9_Connection { get; set; } = new umsrBlockConnection()
		{
			DataType = BlockConnectionDataTyp.dig_type,

			DefaultValue = "0",			
			Desc = "Inverted: "+ valleLia.Resources.API_Strings.BF_merker_und_datenlisten__DIGITALLISTE_TO_INT__dout__BIT_POS_9_Desc,

			ShowDiagramLine = false,
			IsNot = true,

			BindingVar = "DigiStateOut_Bit25",
			BindingConnectionVar = "NotBit_Pos_9_OutConnection",

			CanInSet = true,
			InIndex = 25, IsIn = false, Label = "",

			var_mem_offset_addr= 60,ConID =25
		};
		
		/// <summary>
		/// 	BitPos10
		/// </summary>
		public umsrBlockConnection Bit_Pos_10_OutConnection { get; set; } = new umsrBlockConnection()
		{
			DataType = BlockConnectionDataTyp.dig_type,

			DefaultValue = "0",			
			Desc = valleLia.Resources.API_Strings.BF_merker_und_datenlisten__DIGITALLISTE_TO_INT__dout__BIT_POS_10_Desc,

			ShowDiagramLine = false,

			BindingVar = nameof(DigiStateOut_Bit10),
			BindingConnectionVar = nameof(Bit_Pos_10_OutConnection),

			InIndex = 10, IsIn = false, Label = "bit pos 10",

			var_mem_offset_addr= 60,ConID =10
		};
		/// <summary>
		/// Inverted: 
		/// </summary>
		public umsrBlockConnection NotBit_Pos_10_Connection { get; set; } = new umsrBlockConnection()
		{
			DataType = BlockConnectionDataTyp.dig_type,

			DefaultValue = "0",			
			Desc = "Inverted: "+ valleLia.Resources.API_Strings.BF_merker_und_datenlisten__DIGITALLISTE_TO_INT__dout__BIT_POS_10_Desc,

			ShowDiagramLine = false,
			IsNot = true,

			BindingVar = "DigiStateOut_Bit26",
			BindingConnectionVar = "NotBit_Pos_10_OutConnection",

			CanInSet = true,
			InIndex = 26, IsIn = false, Label = "",

			var_mem_offset_addr= 60,ConID =26
		};
		
		/// <summary>
		/// 	BitPos11
		/// </summary>
		public umsrBlockConnection Bit_Pos_11_OutConnection { get; set; } = new umsrBlockConnection()
		{
			DataType = BlockConnectionDataTyp.dig_type,

			DefaultValue = "0",			
			Desc = valleLia.Resources.API_Strings.BF_merker_und_datenlisten__DIGITALLISTE_TO_INT__dout__BIT_POS_11_Desc,

			ShowDiagramLine = false,

			BindingVar = nameof(DigiStateOut_Bit11),
			BindingConnectionVar = nameof(Bit_Pos_11_OutConnection),

			InIndex = 11, IsIn = false, Label = "bit pos 11",

			var_mem_offset_addr= 60,ConID =11
		};
		/// <summary>
		/// Inverted: 
		/// </summary>
		public umsrBlockConnection NotBit_Pos_11_Connection { get; set; } = new umsrBlockConnection()
		{
			DataType = BlockConnectionDataTyp.dig_type,

			DefaultValue = "0",			
			Desc = "Inverted: "+ valleLia.Resources.API_Strings.BF_merker_und_datenlisten__DIGITALLISTE_TO_INT__dout__BIT_POS_11_Desc,

			ShowDiagramLine = false,
			IsNot = true,

			BindingVar = "DigiStateOut_Bit27",
			BindingConnectionVar = "NotBit_Pos_11_OutConnection",

			CanInSet = true,
			InIndex = 27, IsIn = false, Label = "",

			var_mem_offset_addr= 60,ConID =27
		};
		
		/// <summary>
		/// 	BitPos12
		/// </summary>
		public umsrBlockConnection Bit_Pos_12_OutConnection { get; set; } = new umsrBlockConnection()
		{
			DataType = BlockConnectionDataTyp.dig_type,

			DefaultValue = "0",			
			Desc = valleLia.Resources.API_Strings.BF_merker_und_datenlisten__DIGITALLISTE_TO_INT__dout__BIT_POS_12_Desc,

			ShowDiagramLine = false,

			BindingVar = nameof(DigiStateOut_Bit12),
			BindingConnectionVar = nameof(Bit_Pos_12_OutConnection),

			InIndex = 12, IsIn = false, Label = "bit pos 12",

			var_mem_offset_addr= 60,ConID =12
		};
		/// <summary>
		/// Inverted: 
		/// </summary>
		public umsrBlockConnection NotBit_Pos_12_Connection { get; set; } = new umsrBlockConnection()
		{
			DataType = BlockConnectionDataTyp.dig_type,

			DefaultValue = "0",			
			Desc = "Inverted: "+ valleLia.Resources.API_Strings.BF_merker_und_datenlisten__DIGITALLISTE_TO_INT__dout__BIT_POS_12_Desc,

			ShowDiagramLine = false,
			IsNot = true,

			BindingVar = "DigiStateOut_Bit28",
			BindingConnectionVar = "NotBit_Pos_12_OutConnection",

			CanInSet = true,
			InIndex = 28, IsIn = false, Label = "",

			var_mem_offset_addr= 60,ConID =28
		};
		
		/// <summary>
		/// 	BitPos13
		/// </summary>
		public umsrBlockConnection Bit_Pos_13_OutConnection { get; set; } = new umsrBlockConnection()
		{
			DataType = BlockConnectionDataTyp.dig_type,

			DefaultValue = "0",			
			Desc = valleLia.Resources.API_Strings.BF_merker_und_datenlisten__DIGITALLISTE_TO_INT__dout__BIT_POS_13_Desc,

			ShowDiagramLine = false,

			BindingVar = nameof(DigiStateOut_Bit13),
			BindingConnectionVar = nameof(Bit_Pos_13_OutConnection),

			InIndex = 13, IsIn = false, Label = "bit pos 13",

			var_mem_offset_addr= 60,ConID =13
		};
		/// <summary>
		/// Inverted: 
		/// </summary>
		public umsrBlockConnection NotBit_Pos_13_Connection { get; set; } = new umsrBlockConnection()
		{
			DataType = BlockConnectionDataTyp.dig_type,

			DefaultValue = "0",			
			Desc = "Inverted: "+ valleLia.Resources.API_Strings.BF_merker_und_datenlisten__DIGITALLISTE_TO_INT__dout__BIT_POS_13_Desc,

			ShowDiagramLine = false,
			IsNot = true,

			BindingVar = "DigiStateOut_Bit29",
			BindingConnectionVar = "NotBit_Pos_13_OutConnection",

			CanInSet = true,
			InIndex = 29, IsIn = false, Label = "",

			var_mem_offset_addr= 60,ConID =29
		};
		
		/// <summary>
		/// 	BitPos14
		/// </summary>
		public umsrBlockConnection Bit_Pos_14_OutConnection { get; set; } = new umsrBlockConnection()
		{
			DataType = BlockConnectionDataTyp.dig_type,

			DefaultValue = "0",			
			Desc = valleLia.Resources.API_Strings.BF_merker_und_datenlisten__DIGITALLISTE_TO_INT__dout__BIT_POS_14_Desc,

			ShowDiagramLine = false,

			BindingVar = nameof(DigiStateOut_Bit14),
			BindingConnectionVar = nameof(Bit_Pos_14_OutConnection),

			InIndex = 14, IsIn = false, Label = "bit pos 14",

			var_mem_offset_addr= 60,ConID =14
		};
		/// <summary>
		/// Inverted: 
		/// </summary>
		public umsrBlockConnection NotBit_Pos_14_Connection { get; set; } = new umsrBlockConnection()
		{
			DataType = BlockConnectionDataTyp.dig_type,

			DefaultValue = "0",			
			Desc = "Inverted: "+ valleLia.Resources.API_Strings.BF_merker_und_datenlisten__DIGITALLISTE_TO_INT__dout__BIT_POS_14_Desc,

			ShowDiagramLine = false,
			IsNot = true,

			BindingVar = "DigiStateOut_Bit30",
			BindingConnectionVar = "NotBit_Pos_14_OutConnection",

			CanInSet = true,
			InIndex = 30, IsIn = false, Label = "",

			var_mem_offset_addr= 60,ConID =30
		};
		
		/// <summary>
		/// 	BitPos15
		/// </summary>
		public umsrBlockConnection Bit_Pos_15_OutConnection { get; set; } = new umsrBlockConnection()
		{
			DataType = BlockConnectionDataTyp.dig_type,

			DefaultValue = "0",			
			Desc = valleLia.Resources.API_Strings.BF_merker_und_datenlisten__DIGITALLISTE_TO_INT__dout__BIT_POS_15_Desc,

			ShowDiagramLine = false,

			BindingVar = nameof(DigiStateOut_Bit15),
			BindingConnectionVar = nameof(Bit_Pos_15_OutConnection),

			InIndex = 15, IsIn = false, Label = "bit pos 15",

			var_mem_offset_addr= 60,ConID =15
		};
		/// <summary>
		/// Inverted: 
		/// </summary>
		public umsrBlockConnection NotBit_Pos_15_Connection { get; set; } = new umsrBlockConnection()
		{
			DataType = BlockConnectionDataTyp.dig_type,

			DefaultValue = "0",			
			Desc = "Inverted: "+ valleLia.Resources.API_Strings.BF_merker_und_datenlisten__DIGITALLISTE_TO_INT__dout__BIT_POS_15_Desc,

			ShowDiagramLine = false,
			IsNot = true,

			BindingVar = "DigiStateOut_Bit31",
			BindingConnectionVar = "NotBit_Pos_15_OutConnection",

			CanInSet = true,
			InIndex = 31, IsIn = false, Label = "",

			var_mem_offset_addr= 60,ConID =31
		};
		
		/// <summary>
		/// 	NumberOut
		/// </summary>
		public umsrBlockConnection Value_OutConnection { get; set; } = new umsrBlockConnection()
		{
			DataType = BlockConnectionDataTyp.intBin_type,

			DefaultValue = "0",
			BindingConnectionVar = nameof(Value_OutConnection),
			Desc = valleLia.Resources.API_Strings.BF_merker_und_datenlisten__DIGITALLISTE_TO_INT__nout__VALUE__Desc,

			BindingVar = nameof(value_var),

			InIndex = 32, IsIn = true, Label = "Value",

			var_mem_offset_addr= 68,ConID =32
		};
		/// <summary>
		/// Holds the same offset 68 that the value_var setter hard-codes and that
		/// Value_OutConnection declares as its var_mem_offset_addr. Changing one of the three
		/// without the others makes them point at different device bytes.
		/// </summary>
		public int value_var_memaddr = 68;

	

	
		/// <summary>
		/// Builds a block with default settings only. Id is whatever the base constructor leaves,
		/// so any later device write computes its address from that Id until Id is assigned.
		/// </summary>
		public umsrBlock_Merker_Und_Datenlisten_Digitalliste_To_Int(umsrSystem.umsrDevice dev)
					: base(dev)
		{
			// Defaults must run in the constructor because the connection arrays and parent links
			// are only created by InitConnektionLists, which SetDefaults calls.
			SetDefaults();
		}

		/// <summary>
		/// Builds a block for a known Id and extension code without reading any configuration
		/// bytes.
		/// </summary>
		public umsrBlock_Merker_Und_Datenlisten_Digitalliste_To_Int(umsrSystem.umsrDevice dev, byte id, Int32 ExtCode = 0)
					: base(dev)
		{
			// Id is assigned before SetDefaults so that everything SetDefaults runs, including
			// InitByExtCode, already sees this block's Id.
			Id = id;
			// From a fresh object _value_var is already 0, so the value_var = 0 inside SetDefaults
			// returns early and sends nothing to the device here.
			SetDefaults();
			// The extension code is stored after SetDefaults, because SetDefaults has already run
			// InitByExtCode once with the code MetaInfo held before.
			MetaInfo.ExtCode = ExtCode;
			// This second InitByExtCode call applies the code just stored. It comes after the
			// first call inside SetDefaults, so this call's result stands.
			InitByExtCode();
		}
		/// <summary>
		/// Builds a block from a configuration byte array taken from the device or a saved file.
		/// </summary>
		public umsrBlock_Merker_Und_Datenlisten_Digitalliste_To_Int(umsrSystem.umsrDevice dev, byte id, byte[] ba)
					: base(dev)
		{
			// As in the other constructor, Id comes first so SetDefaults and the later steps see
			// the right block.
			Id = id;
			// Defaults run before the bytes are applied. InitConnektionLists inside SetDefaults
			// resets every input link to BlockId 255 and ValSel 0, which would overwrite links
			// that were loaded earlier.
			SetDefaults();
			// Runs the base loader on the array. The block-specific part of the layout is the one
			// InitBlockDetails reads.
			BlockInit(id, ba);
			// Re-applies the extension code once the loaded configuration is in place.
			InitByExtCode();

		}
		/// <summary>
		/// Resets this block to its factory state: identity strings, symbol, meta info, parameters,
		/// input bits, the integer and the connection lists. The steps run in that order, and
		/// InitByExtCode comes last so it sees the finished defaults.
		/// </summary>
		public override void SetDefaults()
		{
			// Fixed per block type; it is a set value, not computed from the layout below.
			DataLength = 12;
			// The group code and the function code together identify the block type on the device.
			BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_MERKER_UND_DATENLISTEN;			
			BlockName =  valleLia.Resources.API_Strings.BFGroup__merker_und_datenlisten__Name;
			BlockLabel = "M";
			BlockDesc =  valleLia.Resources.API_Strings.BFGroup__merker_und_datenlisten__Desc;

			// Selects this function within the group; it must match what the device reports for
			// blocks of this kind.
			FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_MERKER_UND_DATENLISTEN_DIGITALLISTE_TO_INT;			
			Name =  valleLia.Resources.API_Strings.BF_merker_und_datenlisten__DIGITALLISTE_TO_INT__Name;			
			Desc =  valleLia.Resources.API_Strings.BF_merker_und_datenlisten__DIGITALLISTE_TO_INT__Desc;
						
			// Short text shown on the block symbol.
			Label = "Int_dL";

			// Both the current and the original symbol paths start identical, so the original can
			// be restored if the current path is changed.
			SymbolFile = "block_image2/digtoint.png";
			SymbolFileOrg = "block_image2/digtoint.png";

			ValueVataTyp = 0;
			// MetaInfo fields are reset here so a reused block does not keep position, size or
			// unit from its previous configuration.
			MetaInfo.Format = 3;
			MetaInfo.Name = valleLia.Resources.API_Strings.BF_merker_und_datenlisten__DIGITALLISTE_TO_INT__DefaultName;
			MetaInfo.PosX = 0;
			MetaInfo.PosY = 0;
			MetaInfo.ImgAlt = 0;
			MetaInfo.SizeY = 100;
			// The empty unit means GetBlockValueText shows the bare number by default.
			MetaInfo.Unit = "";
			// Kept as the literal default value; nothing in this class reads it back.
			MetaInfo.Setting = 65535;

			// Param is cleared first; ParamBitField may be null, and the null-conditional call
			// then skips the change notification instead of throwing.
			Param = 0;
			ParamBitField?.AllPropertychanged();
			
			// Clears all sixteen input bits at once. The digin_ properties raise no per-bit
			// notification for this reset.
			DigiStateIn = 0;
			DigiStateIn = 0;
			
			// Goes through the setter. If the integer was nonzero and a device with commands is
			// attached, a 4-byte zero is written to Id*200+68 and a change is raised. If it was
			// already 0, nothing happens at all.
			value_var = 0;
			// Rebuilds the connection arrays and resets input links; any links set before this
			// call are lost.
			InitConnektionLists();
			
			// Runs last so extension-code handling operates on fully reset state.
			InitByExtCode();
		}


		/// <summary>
		/// Reads this block's 36 detail bytes, starting at pos, and advances pos past them. The
		/// layout is a 4-byte integer followed by sixteen pairs of BlockId and ValSel, one pair per
		/// input in index order. For example, with pos 10 the integer is at bytes 10 to 13, input
		/// 0's pair at 14 and 15, input 15's at 44 and 45, and pos ends at 46. ba must hold at
		/// least pos+36 bytes, or the read throws.
		/// </summary>
		public override void InitBlockDetails(byte id, byte[] ba, ref int pos)
		{

			// The integer is read in the machine's byte order, the same order GetBytes uses in
			// GetBlockDetails, so the two round-trip on one machine. It bypasses the setter, so
			// nothing is written back and no change event is raised.
			this._value_var = BitConverter.ToInt32(ba, pos);
			// Every read advances pos by exactly the bytes consumed; a caller continuing at pos
			// depends on this running total being right.
			pos = pos + 4;

			// BlockId comes first and ValSel second for each input. This order must match
			// GetBlockDetails exactly, or links load swapped.
			In_Pos_0_Connection.BlockId = ba[pos];
			pos = pos + 1;
			In_Pos_0_Connection.ValSel = ba[pos];
			pos = pos + 1;
			In_Pos_1_Connection.BlockId = ba[pos];
			pos = pos + 1;
			In_Pos_1_Connection.ValSel = ba[pos];
			pos = pos + 1;
			In_Pos_2_Connection.BlockId = ba[pos];
			pos = pos + 1;
			In_Pos_2_Connection.ValSel = ba[pos];
			pos = pos + 1;
			In_Pos_3_Connection.BlockId = ba[pos];
			pos = pos + 1;
			In_Pos_3_Connection.ValSel = ba[pos];
			pos = pos + 1;
			In_Pos_4_Connection.BlockId = ba[pos];
			pos = pos + 1;
			In_Pos_4_Connection.ValSel = ba[pos];
			pos = pos + 1;
			In_Pos_5_Connection.BlockId = ba[pos];
			pos = pos + 1;
			In_Pos_5_Connection.ValSel = ba[pos];
			pos = pos + 1;
			In_Pos_6_Connection.BlockId = ba[pos];
			pos = pos + 1;
			In_Pos_6_Connection.ValSel = ba[pos];
			pos = pos + 1;
			In_Pos_7_Connection.BlockId = ba[pos];
			pos = pos + 1;
			In_Pos_7_Connection.ValSel = ba[pos];
			pos = pos + 1;
			In_Pos_8_Connection.BlockId = ba[pos];
			pos = pos + 1;
			In_Pos_8_Connection.ValSel = ba[pos];
			pos = pos + 1;
			In_Pos_9_Connection.BlockId = ba[pos];
			pos = pos + 1;
			In_Pos_9_Connection.ValSel = ba[pos];
			pos = pos + 1;
			In_Pos_10_Connection.BlockId = ba[pos];
			pos = pos + 1;
			In_Pos_10_Connection.ValSel = ba[pos];
			pos = pos + 1;
			In_Pos_11_Connection.BlockId = ba[pos];
			pos = pos + 1;
			In_Pos_11_Connection.ValSel = ba[pos];
			pos = pos + 1;
			In_Pos_12_Connection.BlockId = ba[pos];
			pos = pos + 1;
			In_Pos_12_Connection.ValSel = ba[pos];
			pos = pos + 1;
			In_Pos_13_Connection.BlockId = ba[pos];
			pos = pos + 1;
			In_Pos_13_Connection.ValSel = ba[pos];
			pos = pos + 1;
			In_Pos_14_Connection.BlockId = ba[pos];
			pos = pos + 1;
			In_Pos_14_Connection.ValSel = ba[pos];
			pos = pos + 1;
			// Last pair. Any field added to the layout would have to be read after this in the
			// same position GetBlockDetails writes it.
			In_Pos_15_Connection.BlockId = ba[pos];
			pos = pos + 1;
			In_Pos_15_Connection.ValSel = ba[pos];
			// pos now sits 36 bytes past where this method began.
			pos = pos + 1;


		}

		/// <summary>
		/// Refreshes only the integer from a 4-byte run-time update at pos and advances pos by 4.
		/// Input links are not part of this update.
		/// </summary>
		public override void BlockDataDetailsUpdate( byte[] ba, ref int pos)
		{
			
			// Decoding into a local first allows comparison with the stored value before anything
			// changes.
			int _value_var_loc = 0;
			// Read in machine byte order; it throws if fewer than 4 bytes remain after pos.
			_value_var_loc = BitConverter.ToInt32(ba, pos);
			pos = pos + 4;
// An unchanged value skips the notification, so bound views are not refreshed on every update
// cycle.
if(this._value_var !=     _value_var_loc)
			{
				// The field is written directly rather than through value_var, so a value that
				// came from the device is not sent back to it.
				this._value_var =     _value_var_loc;				
				// The notification uses the property name, so bindings on value_var pick up the
				// new number.
				OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs(nameof(value_var)));
			}
		}
		/// <summary>
		/// Writes this block's 36 detail bytes at pos in the exact layout InitBlockDetails reads,
		/// and advances pos past them. The caller must supply an array with at least pos+36 bytes.
		/// </summary>
		public override void GetBlockDetails(byte id, byte[] ba, ref int pos)
		{
// GetBytes on an int always returns 4 bytes, which matches the fixed 4-byte step that follows.
var __ser_local_reference_variable_value_var = System.BitConverter.GetBytes(value_var);
// Copies those 4 bytes into ba at pos; it throws if ba is too short rather than writing a partial
// value.
System.Buffer.BlockCopy(__ser_local_reference_variable_value_var, 0,ba, pos, __ser_local_reference_variable_value_var.Length);
			pos = pos + 4;

			// Input links follow as BlockId then ValSel for inputs 0 to 15, mirroring the read
			// order.
			ba[pos] = In_Pos_0_Connection.BlockId;
			pos = pos + 1;
			ba[pos] = In_Pos_0_Connection.ValSel;
			pos = pos + 1;
			ba[pos] = In_Pos_1_Connection.BlockId;
			pos = pos + 1;
			ba[pos] = In_Pos_1_Connection.ValSel;
			pos = pos + 1;
			ba[pos] = In_Pos_2_Connection.BlockId;
			pos = pos + 1;
			ba[pos] = In_Pos_2_Connection.ValSel;
			pos = pos + 1;
			ba[pos] = In_Pos_3_Connection.BlockId;
			pos = pos + 1;
			ba[pos] = In_Pos_3_Connection.ValSel;
			pos = pos + 1;
			ba[pos] = In_Pos_4_Connection.BlockId;
			pos = pos + 1;
			ba[pos] = In_Pos_4_Connection.ValSel;
			pos = pos + 1;
			ba[pos] = In_Pos_5_Connection.BlockId;
			pos = pos + 1;
			ba[pos] = In_Pos_5_Connection.ValSel;
			pos = pos + 1;
			ba[pos] = In_Pos_6_Connection.BlockId;
			pos = pos + 1;
			ba[pos] = In_Pos_6_Connection.ValSel;
			pos = pos + 1;
			ba[pos] = In_Pos_7_Connection.BlockId;
			pos = pos + 1;
			ba[pos] = In_Pos_7_Connection.ValSel;
			pos = pos + 1;
			ba[pos] = In_Pos_8_Connection.BlockId;
			pos = pos + 1;
			ba[pos] = In_Pos_8_Connection.ValSel;
			pos = pos + 1;
			ba[pos] = In_Pos_9_Connection.BlockId;
			pos = pos + 1;
			ba[pos] = In_Pos_9_Connection.ValSel;
			pos = pos + 1;
			ba[pos] = In_Pos_10_Connection.BlockId;
			pos = pos + 1;
			ba[pos] = In_Pos_10_Connection.ValSel;
			pos = pos + 1;
			ba[pos] = In_Pos_11_Connection.BlockId;
			pos = pos + 1;
			ba[pos] = In_Pos_11_Connection.ValSel;
			pos = pos + 1;
			ba[pos] = In_Pos_12_Connection.BlockId;
			pos = pos + 1;
			ba[pos] = In_Pos_12_Connection.ValSel;
			pos = pos + 1;
			ba[pos] = In_Pos_13_Connection.BlockId;
			pos = pos + 1;
			ba[pos] = In_Pos_13_Connection.ValSel;
			pos = pos + 1;
			ba[pos] = In_Pos_14_Connection.BlockId;
			pos = pos + 1;
			ba[pos] = In_Pos_14_Connection.ValSel;
			pos = pos + 1;
			ba[pos] = In_Pos_15_Connection.BlockId;
			pos = pos + 1;
			ba[pos] = In_Pos_15_Connection.ValSel;
			// pos now sits 36 bytes past where writing began, the same advance InitBlockDetails
			// makes.
			pos = pos + 1;


		}

		// begin //Property Zugriffs auf Bit und BitFelder	
		/// <summary>
		/// InPos0
		/// </summary>     
		public bool digin_In_Pos_0 
		{
			// Reports input bit 0 of DigiStateIn. Each digin_In_Pos_N works the same way with mask
			// 1 shifted left by N, so input 4 tests 0x10 and input 15 tests 0x8000.
			get
			{
				return ((DigiStateIn & 0x1 )!= 0);
			}
			   
			// Changes only the local copy of the bit; WriteInValaue is what sends DigiStateIn to
			// the device.
			set
			{
				// The old bit is compared first so that setting a bit to its current value neither
				// changes DigiStateIn nor raises an event.
				bool oldValue = ((DigiStateIn & 0x1) != 0);
				if (value != oldValue)
				{
				     
					if (value)
					{
						// OR sets just this bit. For example, 0x0004 with bit 0 set becomes
						// 0x0005.
						DigiStateIn |= 0x1;
					}
					else
					{
						// AND with all ones except this bit clears it. For example, 0x0005 &
						// 0xFFFE gives 0x0004 and leaves bit 2 untouched.
						DigiStateIn &= 0xFFFE;
					}
					// The event name is built to match this property's name, so bindings on
					// digin_In_Pos_0 refresh.
					OnPropertyChanged("digin" + "_" + "In_Pos_0");
				}
				
			
			}            
		}

		/// <summary>
		/// InPos1
		/// </summary>     
		public bool digin_In_Pos_1 
		{
			get
			{
				return ((DigiStateIn & 0x2 )!= 0);
			}
			   
			set
			{
				// Same pattern as input 0 with mask 0x2; for example, clearing it turns 0x0007
				// into 0x0005.
				bool oldValue = ((DigiStateIn & 0x2) != 0);
				if (value != oldValue)
				{
				     
					if (value)
					{
						DigiStateIn |= 0x2;
					}
					else
					{
						// 0xFFFD is 0xFFFF without bit 1, so only this input's bit changes.
						DigiStateIn &= 0xFFFD;
					}
					OnPropertyChanged("digin" + "_" + "In_Pos_1");
				}
				
			
			}            
		}

		/// <summary>
		/// InPos2
		/// </summary>     
		public bool digin_In_Pos_2 
		{
			get
			{
				return ((DigiStateIn & 0x4 )!= 0);
			}
			   
			set
			{
				bool oldValue = ((DigiStateIn & 0x4) != 0);
				if (value != oldValue)
				{
				     
					if (value)
					{
						DigiStateIn |= 0x4;
					}
					else
					{
						DigiStateIn &= 0xFFFB;
					}
					OnPropertyChanged("digin" + "_" + "In_Pos_2");
				}
				
			
			}            
		}

		/// <summary>
		/// InPos3
		/// </summary>     
		public bool digin_In_Pos_3 
		{
			get
			{
				return ((DigiStateIn & 0x8 )!= 0);
			}
			   
			set
			{
				bool oldValue = ((DigiStateIn & 0x8) != 0);
				if (value != oldValue)
				{
				     
					if (value)
					{
						DigiStateIn |= 0x8;
					}
					else
					{
						DigiStateIn &= 0xFFF7;
					}
					OnPropertyChanged("digin" + "_" + "In_Pos_3");
				}
				
			
			}            
		}

		/// <summary>
		/// InPos4
		/// </summary>     
		public bool digin_In_Pos_4 
		{
			get
			{
				return ((DigiStateIn & 0x10 )!= 0);
			}
			   
			set
			{
				// Bit 4 uses mask 0x10, and its clear mask 0xFFEF is 0xFFFF with that one bit
				// removed.
				bool oldValue = ((DigiStateIn & 0x10) != 0);
				if (value != oldValue)
				{
				     
					if (value)
					{
						DigiStateIn |= 0x10;
					}
					else
					{
						DigiStateIn &= 0xFFEF;
					}
					OnPropertyChanged("digin" + "_" + "In_Pos_4");
				}
				
			
			}            
		}

		/// <summary>
		/// InPos5
		/// </summary>     
		public bool digin_In_Pos_5 
		{
			get
			{
				return ((DigiStateIn & 0x20 )!= 0);
			}
			   
			set
			{
				bool oldValue = ((DigiStateIn & 0x20) != 0);
				if (value != oldValue)
				{
				     
					if (value)
					{
						DigiStateIn |= 0x20;
					}
					else
					{
						DigiStateIn &= 0xFFDF;
					}
					OnPropertyChanged("digin" + "_" + "In_Pos_5");
				}
				
			
			}            
		}

		/// <summary>
		/// InPos6
		/// </summary>     
		public bool digin_In_Pos_6 
		{
			get
			{
				return ((DigiStateIn & 0x40 )!= 0);
			}
			   
			set
			{
				bool oldValue = ((DigiStateIn & 0x40) != 0);
				if (value != oldValue)
				{
				     
					if (value)
					{
						DigiStateIn |= 0x40;
					}
					else
					{
						DigiStateIn &= 0xFFBF;
					}
					OnPropertyChanged("digin" + "_" + "In_Pos_6");
				}
				
			
			}            
		}

		/// <summary>
		/// InPos7
		/// </summary>     
		public bool digin_In_Pos_7 
		{
			get
			{
				return ((DigiStateIn & 0x80 )!= 0);
			}
			   
			set
			{
				bool oldValue = ((DigiStateIn & 0x80) != 0);
				if (value != oldValue)
				{
				     
					if (value)
					{
						DigiStateIn |= 0x80;
					}
					else
					{
						DigiStateIn &= 0xFF7F;
					}
					OnPropertyChanged("digin" + "_" + "In_Pos_7");
				}
				
			
			}            
		}

		/// <summary>
		/// InPos8
		/// </summary>     
		public bool digin_In_Pos_8 
		{
			get
			{
				return ((DigiStateIn & 0x100 )!= 0);
			}
			   
			set
			{
				// From input 8 on the masks reach the upper byte; for example, setting bit 8 on
				// 0x00FF gives 0x01FF.
				bool oldValue = ((DigiStateIn & 0x100) != 0);
				if (value != oldValue)
				{
				     
					if (value)
					{
						DigiStateIn |= 0x100;
					}
					else
					{
						// Clearing bit 8 turns 0x01FF back into 0x00FF.
						DigiStateIn &= 0xFEFF;
					}
					OnPropertyChanged("digin" + "_" + "In_Pos_8");
				}
				
			
			}            
		}

		/// <summary>
		/// InPos9
		/// </summary>     
		public bool digin_In_Pos_9 
		{
			get
			{
				return ((DigiStateIn & 0x200 )!= 0);
			}
			   
			set
			{
				bool oldValue = ((DigiStateIn & 0x200) != 0);
				if (value != oldValue)
				{
				     
					if (value)
					{
						DigiStateIn |= 0x200;
					}
					else
					{
						DigiStateIn &= 0xFDFF;
					}
					OnPropertyChanged("digin" + "_" + "In_Pos_9");
				}
				
			
			}            
		}

		/// <summary>
		/// InPos10
		/// </summary>     
		public bool digin_In_Pos_10 
		{
			get
			{
				return ((DigiStateIn & 0x400 )!= 0);
			}
			   
			set
			{
				bool oldValue = ((DigiStateIn & 0x400) != 0);
				if (value != oldValue)
				{
				     
					if (value)
					{
						DigiStateIn |= 0x400;
					}
					else
					{
						DigiStateIn &= 0xFBFF;
					}
					OnPropertyChanged("digin" + "_" + "In_Pos_10");
				}
				
			
			}            
		}

		/// <summary>
		/// InPos11
		/// </summary>     
		public bool digin_In_Pos_11 
		{
			get
			{
				return ((DigiStateIn & 0x800 )!= 0);
			}
			   
			set
			{
				bool oldValue = ((DigiStateIn & 0x800) != 0);
				if (value != oldValue)
				{
				     
					if (value)
					{
						DigiStateIn |= 0x800;
					}
					else
					{
						DigiStateIn &= 0xF7FF;
					}
					OnPropertyChanged("digin" + "_" + "In_Pos_11");
				}
				
			
			}            
		}

		/// <summary>
		/// InPos12
		/// </summary>     
		public bool digin_In_Pos_12 
		{
			get
			{
				return ((DigiStateIn & 0x1000 )!= 0);
			}
			   
			set
			{
				bool oldValue = ((DigiStateIn & 0x1000) != 0);
				if (value != oldValue)
				{
				     
					if (value)
					{
						DigiStateIn |= 0x1000;
					}
					else
					{
						DigiStateIn &= 0xEFFF;
					}
					OnPropertyChanged("digin" + "_" + "In_Pos_12");
				}
				
			
			}            
		}

		/// <summary>
		/// InPos13
		/// </summary>     
		public bool digin_In_Pos_13 
		{
			get
			{
				return ((DigiStateIn & 0x2000 )!= 0);
			}
			   
			set
			{
				bool oldValue = ((DigiStateIn & 0x2000) != 0);
				if (value != oldValue)
				{
				     
					if (value)
					{
						DigiStateIn |= 0x2000;
					}
					else
					{
						DigiStateIn &= 0xDFFF;
					}
					OnPropertyChanged("digin" + "_" + "In_Pos_13");
				}
				
			
			}            
		}

		/// <summary>
		/// InPos14
		/// </summary>     
		public bool digin_In_Pos_14 
		{
			get
			{
				return ((DigiStateIn & 0x4000 )!= 0);
			}
			   
			set
			{
				bool oldValue = ((DigiStateIn & 0x4000) != 0);
				if (value != oldValue)
				{
				     
					if (value)
					{
						DigiStateIn |= 0x4000;
					}
					else
					{
						DigiStateIn &= 0xBFFF;
					}
					OnPropertyChanged("digin" + "_" + "In_Pos_14");
				}
				
			
			}            
		}

		/// <summary>
		/// InPos15
		/// </summary>     
		public bool digin_In_Pos_15 
		{
			get
			{
				// Input 15 is the highest bit handled; 0x8000 is the top bit of the 16-bit range
				// these masks cover.
				return ((DigiStateIn & 0x8000 )!= 0);
			}
			   
			set
			{
				bool oldValue = ((DigiStateIn & 0x8000) != 0);
				if (value != oldValue)
				{
				     
					if (value)
					{
						DigiStateIn |= 0x8000;
					}
					else
					{
						// 0x7FFF clears only bit 15; for example, 0x8001 becomes 0x0001.
						DigiStateIn &= 0x7FFF;
					}
					// Every setter raises its event only after DigiStateIn is updated, so a
					// handler reading the property sees the new value.
					OnPropertyChanged("digin" + "_" + "In_Pos_15");
				}
				
			
			}            
		}

		/// <summary>
		/// BitPos0
		/// </summary>
		public bool digout_Bit_Pos_0
		{
			// Output bits are read-only here. DigiStateOut is never assigned in this class, and
			// each digout_Bit_Pos_N tests bit N of it.
			get 
			{
				// For example, DigiStateOut 0x0006 makes digout_Bit_Pos_1 and digout_Bit_Pos_2
				// true and digout_Bit_Pos_0 false.
				return ((DigiStateOut & 0x1 )!= 0);
			}            
		}
		/// <summary>
		/// BitPos1
		/// </summary>
		public bool digout_Bit_Pos_1
		{
			get 
			{
				return ((DigiStateOut & 0x2 )!= 0);
			}            
		}
		/// <summary>
		/// BitPos2
		/// </summary>
		public bool digout_Bit_Pos_2
		{
			get 
			{
				return ((DigiStateOut & 0x4 )!= 0);
			}            
		}
		/// <summary>
		/// BitPos3
		/// </summary>
		public bool digout_Bit_Pos_3
		{
			get 
			{
				return ((DigiStateOut & 0x8 )!= 0);
			}            
		}
		/// <summary>
		/// BitPos4
		/// </summary>
		public bool digout_Bit_Pos_4
		{
			get 
			{
				return ((DigiStateOut & 0x10 )!= 0);
			}            
		}
		/// <summary>
		/// BitPos5
		/// </summary>
		public bool digout_Bit_Pos_5
		{
			get 
			{
				return ((DigiStateOut & 0x20 )!= 0);
			}            
		}
		/// <summary>
		/// BitPos6
		/// </summary>
		public bool digout_Bit_Pos_6
		{
			get 
			{
				return ((DigiStateOut & 0x40 )!= 0);
			}            
		}
		/// <summary>
		/// BitPos7
		/// </summary>
		public bool digout_Bit_Pos_7
		{
			get 
			{
				return ((DigiStateOut & 0x80 )!= 0);
			}            
		}
		/// <summary>
		/// BitPos8
		/// </summary>
		public bool digout_Bit_Pos_8
		{
			get 
			{
				return ((DigiStateOut & 0x100 )!= 0);
			}            
		}
		/// <summary>
		/// BitPos9
		/// </summary>
		public bool digout_Bit_Pos_9
		{
			get 
			{
				return ((DigiStateOut & 0x200 )!= 0);
			}            
		}
		/// <summary>
		/// BitPos10
		/// </summary>
		public bool digout_Bit_Pos_10
		{
			get 
			{
				return ((DigiStateOut & 0x400 )!= 0);
			}            
		}
		/// <summary>
		/// BitPos11
		/// </summary>
		public bool digout_Bit_Pos_11
		{
			get 
			{
				return ((DigiStateOut & 0x800 )!= 0);
			}            
		}
		/// <summary>
		/// BitPos12
		/// </summary>
		public bool digout_Bit_Pos_12
		{
			get 
			{
				return ((DigiStateOut & 0x1000 )!= 0);
			}            
		}
		/// <summary>
		/// BitPos13
		/// </summary>
		public bool digout_Bit_Pos_13
		{
			get 
			{
				return ((DigiStateOut & 0x2000 )!= 0);
			}            
		}
		/// <summary>
		/// BitPos14
		/// </summary>
		public bool digout_Bit_Pos_14
		{
			get 
			{
				return ((DigiStateOut & 0x4000 )!= 0);
			}            
		}
		/// <summary>
		/// BitPos15
		/// </summary>
		public bool digout_Bit_Pos_15
		{
			get 
			{
				// Bit 15 is the last output; the inverted views of all sixteen bits are served by
				// GetConValue under selectors 16 to 31, not by properties.
				return ((DigiStateOut & 0x8000 )!= 0);
			}            
		}
		// end Bit Feld



		public int value_var
		{
			// Returns the stored integer without contacting the device.
			get
			{
				return _value_var;
			}
			// Changing the integer sends it to the device first, then updates the local field and
			// raises a change event.
			set
			{
				// An equal value returns before any device write or notification, so repeated
				// assignments of the same number cost nothing.
				if (_value_var == value)
				{
					return;
				}
				// Without a device or command channel the value is only stored locally, which
				// allows editing offline.
				if (Device != null && Device .commands != null)
				{
					// The address is this block's Id times 200 plus 68, and 4 bytes are sent in
					// machine byte order. For example, Id 3 writes 42 to address 668.
					Device.commands.umsr_BlockSetBlockConfig(((uint)Id)*200 +  68, 4, BitConverter.GetBytes(value));
				}

				// The field changes even if no device was attached, so local state and device can
				// differ until the next write.
				_value_var = value;				
				OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs(nameof(value_var)));
			}
		}



		/// <summary>
		/// Resets every input link and rebuilds the connection arrays, the per-type counts and the
		/// parent references. InitConnektionLists is called from SetDefaults, so it runs again
		/// whenever defaults are restored.
		/// </summary>
		public void InitConnektionLists()
		{
			// Fresh lists each time, so earlier arrays are replaced rather than extended.
			List<umsrBlockConnection> inConnections = new();
			List<umsrBlockConnection> outConnections = new();
			List<umsrInternVarDesc> internVariables = new();

			// Every input link is reset to BlockId 255 and ValSel 0. Loaded links therefore have
			// to be applied after this method.
			In_Pos_0_Connection.BlockId = 255;
			In_Pos_0_Connection.ValSel = 0;
			inConnections.Add(In_Pos_0_Connection);
			In_Pos_1_Connection.BlockId = 255;
			In_Pos_1_Connection.ValSel = 0;
			inConnections.Add(In_Pos_1_Connection);
			In_Pos_2_Connection.BlockId = 255;
			In_Pos_2_Connection.ValSel = 0;
			inConnections.Add(In_Pos_2_Connection);
			In_Pos_3_Connection.BlockId = 255;
			In_Pos_3_Connection.ValSel = 0;
			inConnections.Add(In_Pos_3_Connection);
			In_Pos_4_Connection.BlockId = 255;
			In_Pos_4_Connection.ValSel = 0;
			inConnections.Add(In_Pos_4_Connection);
			In_Pos_5_Connection.BlockId = 255;
			In_Pos_5_Connection.ValSel = 0;
			inConnections.Add(In_Pos_5_Connection);
			In_Pos_6_Connection.BlockId = 255;
			In_Pos_6_Connection.ValSel = 0;
			inConnections.Add(In_Pos_6_Connection);
			In_Pos_7_Connection.BlockId = 255;
			In_Pos_7_Connection.ValSel = 0;
			inConnections.Add(In_Pos_7_Connection);
			In_Pos_8_Connection.BlockId = 255;
			In_Pos_8_Connection.ValSel = 0;
			inConnections.Add(In_Pos_8_Connection);
			In_Pos_9_Connection.BlockId = 255;
			In_Pos_9_Connection.ValSel = 0;
			inConnections.Add(In_Pos_9_Connection);
			In_Pos_10_Connection.BlockId = 255;
			In_Pos_10_Connection.ValSel = 0;
			inConnections.Add(In_Pos_10_Connection);
			In_Pos_11_Connection.BlockId = 255;
			In_Pos_11_Connection.ValSel = 0;
			inConnections.Add(In_Pos_11_Connection);
			In_Pos_12_Connection.BlockId = 255;
			In_Pos_12_Connection.ValSel = 0;
			inConnections.Add(In_Pos_12_Connection);
			In_Pos_13_Connection.BlockId = 255;
			In_Pos_13_Connection.ValSel = 0;
			inConnections.Add(In_Pos_13_Connection);
			In_Pos_14_Connection.BlockId = 255;
			In_Pos_14_Connection.ValSel = 0;
			inConnections.Add(In_Pos_14_Connection);
			In_Pos_15_Connection.BlockId = 255;
			In_Pos_15_Connection.ValSel = 0;
			inConnections.Add(In_Pos_15_Connection);
			// Outputs are listed as each bit followed by its inverted twin, so array position
			// differs from ConID. Index 1 holds ConID 16 and index 2 holds ConID 1. Look outputs
			// up by ConID, not by position.
			outConnections.Add(Bit_Pos_0_OutConnection);
			outConnections.Add(NotBit_Pos_0_Connection);
			outConnections.Add(Bit_Pos_1_OutConnection);
			outConnections.Add(NotBit_Pos_1_Connection);
			outConnections.Add(Bit_Pos_2_OutConnection);
			outConnections.Add(NotBit_Pos_2_Connection);
			outConnections.Add(Bit_Pos_3_OutConnection);
			outConnections.Add(NotBit_Pos_3_Connection);
			outConnections.Add(Bit_Pos_4_OutConnection);
			outConnections.Add(NotBit_Pos_4_Connection);
			outConnections.Add(Bit_Pos_5_OutConnection);
			outConnections.Add(NotBit_Pos_5_Connection);
			outConnections.Add(Bit_Pos_6_OutConnection);
			outConnections.Add(NotBit_Pos_6_Connection);
			outConnections.Add(Bit_Pos_7_OutConnection);
			outConnections.Add(NotBit_Pos_7_Connection);
			outConnections.Add(Bit_Pos_8_OutConnection);
			outConnections.Add(NotBit_Pos_8_Connection);
			outConnections.Add(Bit_Pos_9_OutConnection);
			outConnections.Add(NotBit_Pos_9_Connection);
			outConnections.Add(Bit_Pos_10_OutConnection);
			outConnections.Add(NotBit_Pos_10_Connection);
			outConnections.Add(Bit_Pos_11_OutConnection);
			outConnections.Add(NotBit_Pos_11_Connection);
			outConnections.Add(Bit_Pos_12_OutConnection);
			outConnections.Add(NotBit_Pos_12_Connection);
			outConnections.Add(Bit_Pos_13_OutConnection);
			outConnections.Add(NotBit_Pos_13_Connection);
			outConnections.Add(Bit_Pos_14_OutConnection);
			outConnections.Add(NotBit_Pos_14_Connection);
			outConnections.Add(Bit_Pos_15_OutConnection);
			outConnections.Add(NotBit_Pos_15_Connection);

			// The integer output comes last, giving 33 outputs in all.
			outConnections.Add(Value_OutConnection);			

			// With the lists above this yields one numeric output (the integer), no numeric
			// inputs, 32 digital outputs and 16 digital inputs.
			NumericOutConnectionCount = outConnections.Where(b => b.DataType != BlockConnectionDataTyp.dig_type).Count();
			NumericInConnectionCout = inConnections.Where(b => b.DataType != BlockConnectionDataTyp.dig_type).Count();

			DigitalOutConnectionCount = outConnections.Where(b => b.DataType == BlockConnectionDataTyp.dig_type).Count();
			DigitalInConnectionCount = inConnections.Where(b => b.DataType == BlockConnectionDataTyp.dig_type).Count();


			// Each descriptor is pointed back at this block so code that holds only a connection
			// can reach its owner.
			foreach (var con in inConnections)
			{
				con.parentblock = this;
			}
			foreach (var con in outConnections)
			{
				con.parentblock = this;
			}

			// The arrays are assigned only after all lists are filled; there are no internal
			// variables, so InternVariableList is empty.
			InConnectionList = inConnections.ToArray();
			OutConnectionList = outConnections.ToArray();
			InternVariableList = internVariables.ToArray();
		}

		/// <summary>
		/// Reads input bit valsel of DigiStateIn for valsel 0 to 15 and returns true. Any other
		/// selector leaves val untouched and returns false, so callers must check the result.
		/// </summary>
		public override bool GetInConValue(int valsel,ref bool val)
		{
			bool retval = false;
			switch (valsel)
			{
				
				 	// For example, DigiStateIn 0x0003 gives true for selectors 0 and 1 and false
				 	// for 2.
				 	case 0: val = (DigiStateIn & 0x1) !=0 ; return true;
				 	case 1: val = (DigiStateIn & 0x2) !=0 ; return true;
				 	case 2: val = (DigiStateIn & 0x4) !=0 ; return true;
				 	case 3: val = (DigiStateIn & 0x8) !=0 ; return true;
				 	case 4: val = (DigiStateIn & 0x10) !=0 ; return true;
				 	case 5: val = (DigiStateIn & 0x20) !=0 ; return true;
				 	case 6: val = (DigiStateIn & 0x40) !=0 ; return true;
				 	case 7: val = (DigiStateIn & 0x80) !=0 ; return true;
				 	case 8: val = (DigiStateIn & 0x100) !=0 ; return true;
				 	case 9: val = (DigiStateIn & 0x200) !=0 ; return true;
				 	case 10: val = (DigiStateIn & 0x400) !=0 ; return true;
				 	case 11: val = (DigiStateIn & 0x800) !=0 ; return true;
				 	case 12: val = (DigiStateIn & 0x1000) !=0 ; return true;
				 	case 13: val = (DigiStateIn & 0x2000) !=0 ; return true;
				 	case 14: val = (DigiStateIn & 0x4000) !=0 ; return true;
				 	case 15: val = (DigiStateIn & 0x8000) !=0 ; return true;
						
				// Unknown selectors fall through to the false result without changing val.
				default:
				break;
			}
			return retval;
		}
		/// <summary>
		/// Integer form of the same lookup: a set bit gives 1, a clear bit 0, and an unknown
		/// selector returns false with val unchanged.
		/// </summary>
		public override bool GetInConValue(int valsel,ref int val)
		{
			bool retval = false;
			switch (valsel)
			{
				
				 	case 0: val = (DigiStateIn & 0x1) !=0?1:0 ; return true;
				 	case 1: val = (DigiStateIn & 0x2) !=0?1:0 ; return true;
				 	case 2: val = (DigiStateIn & 0x4) !=0?1:0 ; return true;
				 	case 3: val = (DigiStateIn & 0x8) !=0?1:0 ; return true;
				 	case 4: val = (DigiStateIn & 0x10) !=0?1:0 ; return true;
				 	case 5: val = (DigiStateIn & 0x20) !=0?1:0 ; return true;
				 	case 6: val = (DigiStateIn & 0x40) !=0?1:0 ; return true;
				 	case 7: val = (DigiStateIn & 0x80) !=0?1:0 ; return true;
				 	case 8: val = (DigiStateIn & 0x100) !=0?1:0 ; return true;
				 	case 9: val = (DigiStateIn & 0x200) !=0?1:0 ; return true;
				 	case 10: val = (DigiStateIn & 0x400) !=0?1:0 ; return true;
				 	case 11: val = (DigiStateIn & 0x800) !=0?1:0 ; return true;
				 	case 12: val = (DigiStateIn & 0x1000) !=0?1:0 ; return true;
				 	case 13: val = (DigiStateIn & 0x2000) !=0?1:0 ; return true;
				 	case 14: val = (DigiStateIn & 0x4000) !=0?1:0 ; return true;
				 	case 15: val = (DigiStateIn & 0x8000) !=0?1:0 ; return true;
						
				default:
				break;
			}
			return retval;
		}
		/// <summary>
		/// Float form: a set bit gives 1.0 and a clear bit 0.0; other selectors return false and
		/// leave val as it was.
		/// </summary>
		public override bool GetInConValue(int valsel,ref float val)
		{
			bool retval = false;
			switch (valsel)
			{
				
				 	case 0: val = (DigiStateIn & 0x1) !=0?1:0 ; return true;
				 	case 1: val = (DigiStateIn & 0x2) !=0?1:0 ; return true;
				 	case 2: val = (DigiStateIn & 0x4) !=0?1:0 ; return true;
				 	case 3: val = (DigiStateIn & 0x8) !=0?1:0 ; return true;
				 	case 4: val = (DigiStateIn & 0x10) !=0?1:0 ; return true;
				 	case 5: val = (DigiStateIn & 0x20) !=0?1:0 ; return true;
				 	case 6: val = (DigiStateIn & 0x40) !=0?1:0 ; return true;
				 	case 7: val = (DigiStateIn & 0x80) !=0?1:0 ; return true;
				 	case 8: val = (DigiStateIn & 0x100) !=0?1:0 ; return true;
				 	case 9: val = (DigiStateIn & 0x200) !=0?1:0 ; return true;
				 	case 10: val = (DigiStateIn & 0x400) !=0?1:0 ; return true;
				 	case 11: val = (DigiStateIn & 0x800) !=0?1:0 ; return true;
				 	case 12: val = (DigiStateIn & 0x1000) !=0?1:0 ; return true;
				 	case 13: val = (DigiStateIn & 0x2000) !=0?1:0 ; return true;
				 	case 14: val = (DigiStateIn & 0x4000) !=0?1:0 ; return true;
				 	case 15: val = (DigiStateIn & 0x8000) !=0?1:0 ; return true;
			
				default:
				break;
			}
			return retval;
		}
		
		/// <summary>
		/// Returns the bit as 1 or 0 directly. An unknown selector also returns 0, so callers
		/// cannot tell it apart from a clear bit.
		/// </summary>
		public override double GetInConValue(int valsel)
		{
			double retval = 0;
			switch (valsel)
			{
				
				 	case 0: return (DigiStateIn & 0x1)==0? 0:1  ;
				 	case 1: return (DigiStateIn & 0x2)==0? 0:1  ;
				 	case 2: return (DigiStateIn & 0x4)==0? 0:1  ;
				 	case 3: return (DigiStateIn & 0x8)==0? 0:1  ;
				 	case 4: return (DigiStateIn & 0x10)==0? 0:1  ;
				 	case 5: return (DigiStateIn & 0x20)==0? 0:1  ;
				 	case 6: return (DigiStateIn & 0x40)==0? 0:1  ;
				 	case 7: return (DigiStateIn & 0x80)==0? 0:1  ;
				 	case 8: return (DigiStateIn & 0x100)==0? 0:1  ;
				 	case 9: return (DigiStateIn & 0x200)==0? 0:1  ;
				 	case 10: return (DigiStateIn & 0x400)==0? 0:1  ;
				 	case 11: return (DigiStateIn & 0x800)==0? 0:1  ;
				 	case 12: return (DigiStateIn & 0x1000)==0? 0:1  ;
				 	case 13: return (DigiStateIn & 0x2000)==0? 0:1  ;
				 	case 14: return (DigiStateIn & 0x4000)==0? 0:1  ;
				 	case 15: return (DigiStateIn & 0x8000)==0? 0:1  ;
			
				default:
				break;
			}
			// Reached only for selectors outside 0 to 15.
			return retval;
		}

		

		/// <summary>
		/// Sets or clears input bit valsel of DigiStateIn in memory only. Unlike the digin_
		/// setters, this raises no change event here, and nothing is sent until WriteInValaue runs.
		/// </summary>
		public override void SetInConValue(int valsel, bool val)
		{
				switch (valsel)
				{
					
					// For example, selector 0 with true on 0x0004 gives 0x0005, and with false on
					// 0x0005 gives 0x0004.
					case 0: if(  val) DigiStateIn |= 0x1 ; else DigiStateIn &= 0xFFFE ; return;
					case 1: if(  val) DigiStateIn |= 0x2 ; else DigiStateIn &= 0xFFFD ; return;
					case 2: if(  val) DigiStateIn |= 0x4 ; else DigiStateIn &= 0xFFFB ; return;
					case 3: if(  val) DigiStateIn |= 0x8 ; else DigiStateIn &= 0xFFF7 ; return;
					case 4: if(  val) DigiStateIn |= 0x10 ; else DigiStateIn &= 0xFFEF ; return;
					case 5: if(  val) DigiStateIn |= 0x20 ; else DigiStateIn &= 0xFFDF ; return;
					case 6: if(  val) DigiStateIn |= 0x40 ; else DigiStateIn &= 0xFFBF ; return;
					case 7: if(  val) DigiStateIn |= 0x80 ; else DigiStateIn &= 0xFF7F ; return;
					case 8: if(  val) DigiStateIn |= 0x100 ; else DigiStateIn &= 0xFEFF ; return;
					case 9: if(  val) DigiStateIn |= 0x200 ; else DigiStateIn &= 0xFDFF ; return;
					case 10: if(  val) DigiStateIn |= 0x400 ; else DigiStateIn &= 0xFBFF ; return;
					case 11: if(  val) DigiStateIn |= 0x800 ; else DigiStateIn &= 0xF7FF ; return;
					case 12: if(  val) DigiStateIn |= 0x1000 ; else DigiStateIn &= 0xEFFF ; return;
					case 13: if(  val) DigiStateIn |= 0x2000 ; else DigiStateIn &= 0xDFFF ; return;
					case 14: if(  val) DigiStateIn |= 0x4000 ; else DigiStateIn &= 0xBFFF ; return;
					case 15: if(  val) DigiStateIn |= 0x8000 ; else DigiStateIn &= 0x7FFF ; return;
					
					// Selectors outside 0 to 15 change nothing.
					default:
					break;
				}
		}
		/// <summary>
		/// Any nonzero integer sets the bit and only 0 clears it; for example, 5 or -1 both set it.
		/// </summary>
		public override void SetInConValue(int valsel, int val)
		{
				switch (valsel)
				{
					
					case 0: if( val!=0) DigiStateIn |= 0x1 ; else DigiStateIn &= 0xFFFE ; return;
					case 1: if( val!=0) DigiStateIn |= 0x2 ; else DigiStateIn &= 0xFFFD ; return;
					case 2: if( val!=0) DigiStateIn |= 0x4 ; else DigiStateIn &= 0xFFFB ; return;
					case 3: if( val!=0) DigiStateIn |= 0x8 ; else DigiStateIn &= 0xFFF7 ; return;
					case 4: if( val!=0) DigiStateIn |= 0x10 ; else DigiStateIn &= 0xFFEF ; return;
					case 5: if( val!=0) DigiStateIn |= 0x20 ; else DigiStateIn &= 0xFFDF ; return;
					case 6: if( val!=0) DigiStateIn |= 0x40 ; else DigiStateIn &= 0xFFBF ; return;
					case 7: if( val!=0) DigiStateIn |= 0x80 ; else DigiStateIn &= 0xFF7F ; return;
					case 8: if( val!=0) DigiStateIn |= 0x100 ; else DigiStateIn &= 0xFEFF ; return;
					case 9: if( val!=0) DigiStateIn |= 0x200 ; else DigiStateIn &= 0xFDFF ; return;
					case 10: if( val!=0) DigiStateIn |= 0x400 ; else DigiStateIn &= 0xFBFF ; return;
					case 11: if( val!=0) DigiStateIn |= 0x800 ; else DigiStateIn &= 0xF7FF ; return;
					case 12: if( val!=0) DigiStateIn |= 0x1000 ; else DigiStateIn &= 0xEFFF ; return;
					case 13: if( val!=0) DigiStateIn |= 0x2000 ; else DigiStateIn &= 0xDFFF ; return;
					case 14: if( val!=0) DigiStateIn |= 0x4000 ; else DigiStateIn &= 0xBFFF ; return;
					case 15: if( val!=0) DigiStateIn |= 0x8000 ; else DigiStateIn &= 0x7FFF ; return;
					
					default:
					break;
				}
		}
		/// <summary>
		/// Any value unequal to zero sets the bit. NaN compares unequal to 0 and therefore sets it,
		/// while -0.0 equals 0 and clears it.
		/// </summary>
		public override void SetInConValue(int valsel, float val)
		{
				switch (valsel)
				{
					
					case 0: if( val!=0) DigiStateIn |= 0x1 ; else DigiStateIn &= 0xFFFE ; return;
					case 1: if( val!=0) DigiStateIn |= 0x2 ; else DigiStateIn &= 0xFFFD ; return;
					case 2: if( val!=0) DigiStateIn |= 0x4 ; else DigiStateIn &= 0xFFFB ; return;
					case 3: if( val!=0) DigiStateIn |= 0x8 ; else DigiStateIn &= 0xFFF7 ; return;
					case 4: if( val!=0) DigiStateIn |= 0x10 ; else DigiStateIn &= 0xFFEF ; return;
					case 5: if( val!=0) DigiStateIn |= 0x20 ; else DigiStateIn &= 0xFFDF ; return;
					case 6: if( val!=0) DigiStateIn |= 0x40 ; else DigiStateIn &= 0xFFBF ; return;
					case 7: if( val!=0) DigiStateIn |= 0x80 ; else DigiStateIn &= 0xFF7F ; return;
					case 8: if( val!=0) DigiStateIn |= 0x100 ; else DigiStateIn &= 0xFEFF ; return;
					case 9: if( val!=0) DigiStateIn |= 0x200 ; else DigiStateIn &= 0xFDFF ; return;
					case 10: if( val!=0) DigiStateIn |= 0x400 ; else DigiStateIn &= 0xFBFF ; return;
					case 11: if( val!=0) DigiStateIn |= 0x800 ; else DigiStateIn &= 0xF7FF ; return;
					case 12: if( val!=0) DigiStateIn |= 0x1000 ; else DigiStateIn &= 0xEFFF ; return;
					case 13: if( val!=0) DigiStateIn |= 0x2000 ; else DigiStateIn &= 0xDFFF ; return;
					case 14: if( val!=0) DigiStateIn |= 0x4000 ; else DigiStateIn &= 0xBFFF ; return;
					case 15: if( val!=0) DigiStateIn |= 0x8000 ; else DigiStateIn &= 0x7FFF ; return;
					
					default:
					break;
				}
		}
		
		

		// Write Value ----------------------------------
		public override void WriteInValaue(int valsel)
		{
			// Sends DigiStateIn to the device for input selectors 0 to 15. It waits up to 1000 ms
			// for the shared DataUpdateLock and returns without writing if the lock stays busy.
			if (!Monitor.TryEnter(umsrBlock.DataUpdateLock, 1000))
			{
				// A timed-out attempt is dropped silently; the local bits stay changed and the
				// device keeps its old state until the next write.
				return;
			}
			try
			{
				// data stays null for unknown selectors, which is how the method decides whether
				// anything is sent.
				byte[] data = null;
				int data_varaddroffset= 0;
				switch (valsel)
				{
					
					 	// Every input selector sends the whole DigiStateIn word, so writing one
					 	// bit also pushes the current state of all sixteen. data.Length follows
					 	// the type of DigiStateIn.
					 	case 0: data = BitConverter.GetBytes(DigiStateIn); data_varaddroffset = DigiStateInAddrOffset; break; 
					 	case 1: data = BitConverter.GetBytes(DigiStateIn); data_varaddroffset = DigiStateInAddrOffset; break; 
					 	case 2: data = BitConverter.GetBytes(DigiStateIn); data_varaddroffset = DigiStateInAddrOffset; break; 
					 	case 3: data = BitConverter.GetBytes(DigiStateIn); data_varaddroffset = DigiStateInAddrOffset; break; 
					 	case 4: data = BitConverter.GetBytes(DigiStateIn); data_varaddroffset = DigiStateInAddrOffset; break; 
					 	case 5: data = BitConverter.GetBytes(DigiStateIn); data_varaddroffset = DigiStateInAddrOffset; break; 
					 	case 6: data = BitConverter.GetBytes(DigiStateIn); data_varaddroffset = DigiStateInAddrOffset; break; 
					 	case 7: data = BitConverter.GetBytes(DigiStateIn); data_varaddroffset = DigiStateInAddrOffset; break; 
					 	case 8: data = BitConverter.GetBytes(DigiStateIn); data_varaddroffset = DigiStateInAddrOffset; break; 
					 	case 9: data = BitConverter.GetBytes(DigiStateIn); data_varaddroffset = DigiStateInAddrOffset; break; 
					 	case 10: data = BitConverter.GetBytes(DigiStateIn); data_varaddroffset = DigiStateInAddrOffset; break; 
					 	case 11: data = BitConverter.GetBytes(DigiStateIn); data_varaddroffset = DigiStateInAddrOffset; break; 
					 	case 12: data = BitConverter.GetBytes(DigiStateIn); data_varaddroffset = DigiStateInAddrOffset; break; 
					 	case 13: data = BitConverter.GetBytes(DigiStateIn); data_varaddroffset = DigiStateInAddrOffset; break; 
					 	case 14: data = BitConverter.GetBytes(DigiStateIn); data_varaddroffset = DigiStateInAddrOffset; break; 
					 	case 15: data = BitConverter.GetBytes(DigiStateIn); data_varaddroffset = DigiStateInAddrOffset; break; 
					
					default:
					break;
				}
				// Only input selectors reach the send, so a call with, for example, selector 32
				// does nothing.
				if (data != null)
				{
					// The target address is Id*200 plus DigiStateInAddrOffset. This path requires
					// Device and Device.commands to be set.
					Device.commands.umsr_BlockSetBlockConfig((((uint)Id) * 200 +(uint)data_varaddroffset), (uint)data.Length, data);
				}
			}
			finally
			{
				// Releasing in finally frees the shared lock even if the send throws, so other
				// updates are not blocked.
				Monitor.Exit(umsrBlock.DataUpdateLock);
			}
			return;
		}


		/// <summary>
		/// Answers output selectors as booleans. Selectors 0 to 15 give output bit N of
		/// DigiStateOut, 16 to 31 give the inverse of bit N-16, 32 is true when the integer is
		/// nonzero, and 200 is true when Status is nonzero. Other selectors return false and leave
		/// val unchanged.
		/// </summary>
		public override bool GetConValue(int valsel,ref bool val)
		{
			bool retval = false;
			
			switch (valsel)
			{
				
				 	case 0: val = (DigiStateOut & 0x1) !=0 ; return true;
				 	// For example, with DigiStateOut 0x0001, selector 0 gives true and its twin 16
				 	// gives false.
				 	case 16: val = (DigiStateOut & 0x1) ==0 ; return true;
				 	case 1: val = (DigiStateOut & 0x2) !=0 ; return true;
				 	case 17: val = (DigiStateOut & 0x2) ==0 ; return true;
				 	case 2: val = (DigiStateOut & 0x4) !=0 ; return true;
				 	case 18: val = (DigiStateOut & 0x4) ==0 ; return true;
				 	case 3: val = (DigiStateOut & 0x8) !=0 ; return true;
				 	case 19: val = (DigiStateOut & 0x8) ==0 ; return true;
				 	case 4: val = (DigiStateOut & 0x10) !=0 ; return true;
				 	case 20: val = (DigiStateOut & 0x10) ==0 ; return true;
				 	case 5: val = (DigiStateOut & 0x20) !=0 ; return true;
				 	case 21: val = (DigiStateOut & 0x20) ==0 ; return true;
				 	case 6: val = (DigiStateOut & 0x40) !=0 ; return true;
				 	case 22: val = (DigiStateOut & 0x40) ==0 ; return true;
				 	case 7: val = (DigiStateOut & 0x80) !=0 ; return true;
				 	case 23: val = (DigiStateOut & 0x80) ==0 ; return true;
				 	case 8: val = (DigiStateOut & 0x100) !=0 ; return true;
				 	case 24: val = (DigiStateOut & 0x100) ==0 ; return true;
				 	case 9: val = (DigiStateOut & 0x200) !=0 ; return true;
				 	case 25: val = (DigiStateOut & 0x200) ==0 ; return true;
				 	case 10: val = (DigiStateOut & 0x400) !=0 ; return true;
				 	case 26: val = (DigiStateOut & 0x400) ==0 ; return true;
				 	case 11: val = (DigiStateOut & 0x800) !=0 ; return true;
				 	case 27: val = (DigiStateOut & 0x800) ==0 ; return true;
				 	case 12: val = (DigiStateOut & 0x1000) !=0 ; return true;
				 	case 28: val = (DigiStateOut & 0x1000) ==0 ; return true;
				 	case 13: val = (DigiStateOut & 0x2000) !=0 ; return true;
				 	case 29: val = (DigiStateOut & 0x2000) ==0 ; return true;
				 	case 14: val = (DigiStateOut & 0x4000) !=0 ; return true;
				 	case 30: val = (DigiStateOut & 0x4000) ==0 ; return true;
				 	case 15: val = (DigiStateOut & 0x8000) !=0 ; return true;
				 	case 31: val = (DigiStateOut & 0x8000) ==0 ; return true;
				 	// The integer is reduced to a flag here, so 0 gives false and both 7 and -3
				 	// give true.
				 	case 32: val = value_var !=0 ; return true;
					
				default:
					break;
			}
			// Status is handled outside the switch; selector 200 is the only status selector.
			if (valsel == 200)
			{
				val = !(Status == 0);
				return true;
			}
			// Reached for any selector not listed, with val as the caller passed it.
			return retval;
		}
		/// <summary>
		/// Integer form: bits give 1 or 0, inverted selectors give the opposite, 32 returns the
		/// integer itself and 200 returns Status.
		/// </summary>
		public override bool GetConValue(int valsel, ref int val)
		{
			bool retval = false;
			
			switch (valsel)
			{
				
				 	case 0: val = ((DigiStateOut & 0x1) != 0 ? 1 : 0); return true;
				 	// With DigiStateOut 0x0000 this inverted selector gives 1 while selector 0
				 	// gives 0.
				 	case 16: val = ((DigiStateOut & 0x1) == 0 ? 1 : 0); return true;
				 	case 1: val = ((DigiStateOut & 0x2) != 0 ? 1 : 0); return true;
				 	case 17: val = ((DigiStateOut & 0x2) == 0 ? 1 : 0); return true;
				 	case 2: val = ((DigiStateOut & 0x4) != 0 ? 1 : 0); return true;
				 	case 18: val = ((DigiStateOut & 0x4) == 0 ? 1 : 0); return true;
				 	case 3: val = ((DigiStateOut & 0x8) != 0 ? 1 : 0); return true;
				 	case 19: val = ((DigiStateOut & 0x8) == 0 ? 1 : 0); return true;
				 	case 4: val = ((DigiStateOut & 0x10) != 0 ? 1 : 0); return true;
				 	case 20: val = ((DigiStateOut & 0x10) == 0 ? 1 : 0); return true;
				 	case 5: val = ((DigiStateOut & 0x20) != 0 ? 1 : 0); return true;
				 	case 21: val = ((DigiStateOut & 0x20) == 0 ? 1 : 0); return true;
				 	case 6: val = ((DigiStateOut & 0x40) != 0 ? 1 : 0); return true;
				 	case 22: val = ((DigiStateOut & 0x40) == 0 ? 1 : 0); return true;
				 	case 7: val = ((DigiStateOut & 0x80) != 0 ? 1 : 0); return true;
				 	case 23: val = ((DigiStateOut & 0x80) == 0 ? 1 : 0); return true;
				 	case 8: val = ((DigiStateOut & 0x100) != 0 ? 1 : 0); return true;
				 	case 24: val = ((DigiStateOut & 0x100) == 0 ? 1 : 0); return true;
				 	case 9: val = ((DigiStateOut & 0x200) != 0 ? 1 : 0); return true;
				 	case 25: val = ((DigiStateOut & 0x200) == 0 ? 1 : 0); return true;
				 	case 10: val = ((DigiStateOut & 0x400) != 0 ? 1 : 0); return true;
				 	case 26: val = ((DigiStateOut & 0x400) == 0 ? 1 : 0); return true;
				 	case 11: val = ((DigiStateOut & 0x800) != 0 ? 1 : 0); return true;
				 	case 27: val = ((DigiStateOut & 0x800) == 0 ? 1 : 0); return true;
				 	case 12: val = ((DigiStateOut & 0x1000) != 0 ? 1 : 0); return true;
				 	case 28: val = ((DigiStateOut & 0x1000) == 0 ? 1 : 0); return true;
				 	case 13: val = ((DigiStateOut & 0x2000) != 0 ? 1 : 0); return true;
				 	case 29: val = ((DigiStateOut & 0x2000) == 0 ? 1 : 0); return true;
				 	case 14: val = ((DigiStateOut & 0x4000) != 0 ? 1 : 0); return true;
				 	case 30: val = ((DigiStateOut & 0x4000) == 0 ? 1 : 0); return true;
				 	case 15: val = ((DigiStateOut & 0x8000) != 0 ? 1 : 0); return true;
				 	case 31: val = ((DigiStateOut & 0x8000) == 0 ? 1 : 0); return true;
				 	// The full integer is passed through unchanged, for example -5 stays -5.
				 	case 32: val = value_var; return true;
					
				default:
					break;
			}
			if (valsel == 200)
			{
				// Status is returned as its number, not reduced to 0 or 1 as in the boolean form.
				val = Status;
				return true;
			}
			return retval;
		}
		/// <summary>
		/// Float form: bits give 1.0 or 0.0, inverted selectors the opposite, 32 the integer
		/// converted to float, and 200 the Status number.
		/// </summary>
		public override bool GetConValue(int valsel, ref float val)
		{
			bool retval = false;
			
			switch (valsel)
			{
				
				 	case 0: val = ((DigiStateOut & 0x1) != 0 ? 1.0f : 0.0f); return true;
				 	case 16: val = ((DigiStateOut & 0x1) != 0 ? 0.0f : 1.0f); return true;
				 	case 1: val = ((DigiStateOut & 0x2) != 0 ? 1.0f : 0.0f); return true;
				 	case 17: val = ((DigiStateOut & 0x2) != 0 ? 0.0f : 1.0f); return true;
				 	case 2: val = ((DigiStateOut & 0x4) != 0 ? 1.0f : 0.0f); return true;
				 	case 18: val = ((DigiStateOut & 0x4) != 0 ? 0.0f : 1.0f); return true;
				 	case 3: val = ((DigiStateOut & 0x8) != 0 ? 1.0f : 0.0f); return true;
				 	case 19: val = ((DigiStateOut & 0x8) != 0 ? 0.0f : 1.0f); return true;
				 	case 4: val = ((DigiStateOut & 0x10) != 0 ? 1.0f : 0.0f); return true;
				 	case 20: val = ((DigiStateOut & 0x10) != 0 ? 0.0f : 1.0f); return true;
				 	case 5: val = ((DigiStateOut & 0x20) != 0 ? 1.0f : 0.0f); return true;
				 	case 21: val = ((DigiStateOut & 0x20) != 0 ? 0.0f : 1.0f); return true;
				 	case 6: val = ((DigiStateOut & 0x40) != 0 ? 1.0f : 0.0f); return true;
				 	case 22: val = ((DigiStateOut & 0x40) != 0 ? 0.0f : 1.0f); return true;
				 	case 7: val = ((DigiStateOut & 0x80) != 0 ? 1.0f : 0.0f); return true;
				 	case 23: val = ((DigiStateOut & 0x80) != 0 ? 0.0f : 1.0f); return true;
				 	case 8: val = ((DigiStateOut & 0x100) != 0 ? 1.0f : 0.0f); return true;
				 	case 24: val = ((DigiStateOut & 0x100) != 0 ? 0.0f : 1.0f); return true;
				 	case 9: val = ((DigiStateOut & 0x200) != 0 ? 1.0f : 0.0f); return true;
				 	case 25: val = ((DigiStateOut & 0x200) != 0 ? 0.0f : 1.0f); return true;
				 	case 10: val = ((DigiStateOut & 0x400) != 0 ? 1.0f : 0.0f); return true;
				 	case 26: val = ((DigiStateOut & 0x400) != 0 ? 0.0f : 1.0f); return true;
				 	case 11: val = ((DigiStateOut & 0x800) != 0 ? 1.0f : 0.0f); return true;
				 	case 27: val = ((DigiStateOut & 0x800) != 0 ? 0.0f : 1.0f); return true;
				 	case 12: val = ((DigiStateOut & 0x1000) != 0 ? 1.0f : 0.0f); return true;
				 	case 28: val = ((DigiStateOut & 0x1000) != 0 ? 0.0f : 1.0f); return true;
				 	case 13: val = ((DigiStateOut & 0x2000) != 0 ? 1.0f : 0.0f); return true;
				 	case 29: val = ((DigiStateOut & 0x2000) != 0 ? 0.0f : 1.0f); return true;
				 	case 14: val = ((DigiStateOut & 0x4000) != 0 ? 1.0f : 0.0f); return true;
				 	case 30: val = ((DigiStateOut & 0x4000) != 0 ? 0.0f : 1.0f); return true;
				 	case 15: val = ((DigiStateOut & 0x8000) != 0 ? 1.0f : 0.0f); return true;
				 	case 31: val = ((DigiStateOut & 0x8000) != 0 ? 0.0f : 1.0f); return true;
				 	// Converting to float keeps integers up to 16777216 exactly; larger magnitudes
				 	// round, so 16777217 comes out as 16777216.
				 	case 32: val = value_var; return true;
					
				default:
					break;
			}
			if(valsel == 200)
			{
				// Selector 200 reports Status converted to float.
				val = Status;
				return true;
			}
			return retval;
		}



		/// <summary>
		/// Gives the data type behind each output selector: 0 to 31 are digital, 32 is the integer
		/// with intBin type, and 200 reports an int. Every other selector yields No.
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
				 	case 6: return BlockConnectionDataTyp.dig_type;
				 	case 22: return BlockConnectionDataTyp.dig_type;
				 	case 7: return BlockConnectionDataTyp.dig_type;
				 	case 23: return BlockConnectionDataTyp.dig_type;
				 	case 8: return BlockConnectionDataTyp.dig_type;
				 	case 24: return BlockConnectionDataTyp.dig_type;
				 	case 9: return BlockConnectionDataTyp.dig_type;
				 	case 25: return BlockConnectionDataTyp.dig_type;
				 	case 10: return BlockConnectionDataTyp.dig_type;
				 	case 26: return BlockConnectionDataTyp.dig_type;
				 	case 11: return BlockConnectionDataTyp.dig_type;
				 	case 27: return BlockConnectionDataTyp.dig_type;
				 	case 12: return BlockConnectionDataTyp.dig_type;
				 	case 28: return BlockConnectionDataTyp.dig_type;
				 	case 13: return BlockConnectionDataTyp.dig_type;
				 	case 29: return BlockConnectionDataTyp.dig_type;
				 	case 14: return BlockConnectionDataTyp.dig_type;
				 	case 30: return BlockConnectionDataTyp.dig_type;
				 	case 15: return BlockConnectionDataTyp.dig_type;
				 	case 31: return BlockConnectionDataTyp.dig_type;
				 	// This type matches the DataType on Value_OutConnection; the two must agree
				 	// for the integer output.
				 	case 32: return BlockConnectionDataTyp.intBin_type;
					
				default:
					break;
			}
			// The status selector is typed separately from the block's own outputs.
			if (valsel == 200)
			{
				return BlockConnectionDataTyp.int_type;
			}
			// Returned for any selector that has no output, so callers can detect invalid
			// selectors.
			return BlockConnectionDataTyp.No;
		}

		/// <summary>
		/// Input selectors 0 to 15 are digital; any other selector yields No, because the block has
		/// no numeric inputs.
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
				 	case 6: return BlockConnectionDataTyp.dig_type;
				 	case 7: return BlockConnectionDataTyp.dig_type;
				 	case 8: return BlockConnectionDataTyp.dig_type;
				 	case 9: return BlockConnectionDataTyp.dig_type;
				 	case 10: return BlockConnectionDataTyp.dig_type;
				 	case 11: return BlockConnectionDataTyp.dig_type;
				 	case 12: return BlockConnectionDataTyp.dig_type;
				 	case 13: return BlockConnectionDataTyp.dig_type;
				 	case 14: return BlockConnectionDataTyp.dig_type;
				 	case 15: return BlockConnectionDataTyp.dig_type;
					
				default:
					break;
			}
			// Matches NumericInConnectionCout being zero in InitConnektionLists.
			return BlockConnectionDataTyp.No;
		}

		/// <summary>
		/// Builds the short text shown for the block's value: the integer followed by the unit.
		/// </summary>
		public override string GetBlockValueText()
		{
			// ToString uses the current culture. With the empty default unit, 42 appears as "42",
			// and with unit "%" it would read "42%".
			return value_var.ToString() + MetaInfo.Unit;
		}

	}
}
