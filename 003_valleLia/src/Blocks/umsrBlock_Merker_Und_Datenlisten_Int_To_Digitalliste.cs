/*
 * Models a block whose single integer input x and integer output y are mirrored from a device,
 * with sixteen bit outputs and sixteen inverted bit outputs alongside y. Each connection is
 * declared as a property. InitConnektionLists gathers them into the in and out arrays, and every
 * Get/Set method chooses one by its value selector (InIndex). Values come in from byte buffers:
 * InitBlockDetails loads the full details, and BlockDataDetailsUpdate applies live y and x values.
 * They go out through GetBlockDetails, or through the y_var and x_var setters, which send 4 bytes
 * to Id * 200 + offset. The bit outputs are read from the inherited DigiStateOut, not computed
 * from x or y. Every constructor runs SetDefaults first; two of them then apply an ext code or a
 * configuration buffer.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.ComponentModel;
using valleLia.umsrSystem;

namespace valleLia.Blocks
{
	/// <summary>
	///
	/// Integer nach Digitalliste
	///
	/// </summary>
    public class umsrBlock_Merker_Und_Datenlisten_Int_To_Digitalliste : umsrBlock
    {
        /// <summary>
        /// Backing store for y_var. InitBlockDetails and BlockDataDetailsUpdate write this field
        /// directly, so a value loaded from a buffer never passes through the setter and is never
        /// sent back to the device.
        /// </summary>
        private int _y_var;
        /// <summary>
        /// Backing store for x_var, the value behind the one input connection. It is loaded from
        /// buffers the same way as _y_var, bypassing the setter, which would send it to the device
        /// at offset 72.
        /// </summary>
        private int _x_var;

        // Value selectors are the connections' InIndex: the one input first, the bits at their bit number,
        // the inverted bits at bit number + 16 (as their ConID), y at 32, as the other Merker blocks count them.
        enum BlockConnectionInIndex { e_INT_TO_DIGITALLISTE_nin_X = 0 }
        /// <summary>
        /// All three GetConValue overloads and GetOutConnectionDataTyp switch on these numbers, and
        /// each output connection copies one of them into its InIndex, so renumbering one means
        /// changing it in those switches as well. Selector 200, used in the same switches for
        /// Status, lies outside this enum and cannot collide with 0 to 32.
        /// </summary>
        enum BlockConnectionOutIndex
        {
            e_INT_TO_DIGITALLISTE_dout_BIT_POS_0 = 0, e_INT_TO_DIGITALLISTE_dout_BIT_POS_1 = 1, e_INT_TO_DIGITALLISTE_dout_BIT_POS_2 = 2, e_INT_TO_DIGITALLISTE_dout_BIT_POS_3 = 3,
            e_INT_TO_DIGITALLISTE_dout_BIT_POS_4 = 4, e_INT_TO_DIGITALLISTE_dout_BIT_POS_5 = 5, e_INT_TO_DIGITALLISTE_dout_BIT_POS_6 = 6, e_INT_TO_DIGITALLISTE_dout_BIT_POS_7 = 7,
            e_INT_TO_DIGITALLISTE_dout_BIT_POS_8 = 8, e_INT_TO_DIGITALLISTE_dout_BIT_POS_9 = 9, e_INT_TO_DIGITALLISTE_dout_BIT_POS_10 = 10, e_INT_TO_DIGITALLISTE_dout_BIT_POS_11 = 11,
            e_INT_TO_DIGITALLISTE_dout_BIT_POS_12 = 12, e_INT_TO_DIGITALLISTE_dout_BIT_POS_13 = 13, e_INT_TO_DIGITALLISTE_dout_BIT_POS_14 = 14, e_INT_TO_DIGITALLISTE_dout_BIT_POS_15 = 15,
            e_INT_TO_DIGITALLISTE_not_dout_BIT_POS_0 = 16, e_INT_TO_DIGITALLISTE_not_dout_BIT_POS_1 = 17, e_INT_TO_DIGITALLISTE_not_dout_BIT_POS_2 = 18, e_INT_TO_DIGITALLISTE_not_dout_BIT_POS_3 = 19,
            e_INT_TO_DIGITALLISTE_not_dout_BIT_POS_4 = 20, e_INT_TO_DIGITALLISTE_not_dout_BIT_POS_5 = 21, e_INT_TO_DIGITALLISTE_not_dout_BIT_POS_6 = 22, e_INT_TO_DIGITALLISTE_not_dout_BIT_POS_7 = 23,
            e_INT_TO_DIGITALLISTE_not_dout_BIT_POS_8 = 24, e_INT_TO_DIGITALLISTE_not_dout_BIT_POS_9 = 25, e_INT_TO_DIGITALLISTE_not_dout_BIT_POS_10 = 26, e_INT_TO_DIGITALLISTE_not_dout_BIT_POS_11 = 27,
            e_INT_TO_DIGITALLISTE_not_dout_BIT_POS_12 = 28, e_INT_TO_DIGITALLISTE_not_dout_BIT_POS_13 = 29, e_INT_TO_DIGITALLISTE_not_dout_BIT_POS_14 = 30, e_INT_TO_DIGITALLISTE_not_dout_BIT_POS_15 = 31,
            e_INT_TO_DIGITALLISTE_nout_Y = 32
        }

        /// <summary>
        /// Turns an init status byte into text. Only code 16 has a string specific to this block;
        /// every other code is handed to the base class, which decides the text for it.
        /// </summary>
        protected override string GetInitStatusDescription(byte code)
        {
            switch(code)
            {
            /// <summary>
            /// Funktionseinheit nicht in dieser Version vorhanden
            /// </summary>
            case 16:
                // The text comes from the resource table, so its wording is changed there, not in
                // this switch.
                return Resources.API_Strings.BF_merker_und_datenlisten__INT_TO_DIGITALLISTE__Status_FUNCTION_UNAVAILABLE;

            }
            return base.GetInitStatusDescription(code);
        }

        /// <summary>
        /// The only input connection. Its int_type matches what GetInConnectionDataTyp returns for
        /// selector 0. Its var_mem_offset_addr 72 is the offset that the x_var setter and
        /// x_var_memaddr also use, and conection_mem_offset_addr 76 is set on no other connection
        /// here. BlockId and ValSel are left out of this initializer: InitConnektionLists resets
        /// them, and InitBlockDetails loads them from a buffer.
        /// </summary>
        public umsrBlockConnection X_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.int_type,
            DefaultValue="0",
            ShowDiagramLine = false,
            Desc = Resources.API_Strings.BF_merker_und_datenlisten__INT_TO_DIGITALLISTE__nin__X__Desc,
            BindingVar = "x_var",
            BindingConnectionVar = "X_Connection",
            InIndex = (int)BlockConnectionInIndex.e_INT_TO_DIGITALLISTE_nin_X,
            IsIn = true,
            Label = "x",
            conection_mem_offset_addr = 76,
            var_mem_offset_addr = 72,
            ConID = 33
        };
        /// <summary>
        /// First bit output; its value is bit 0 of DigiStateOut, read by GetConValue and
        /// digout_Bit_Pos_0. All thirty-two bit connections share var_mem_offset_addr 60, while y
        /// uses 68 and x uses 72. This is the only bit output that leaves ShowDiagramLine unset, so
        /// it keeps whatever default umsrBlockConnection gives.
        /// </summary>
        public umsrBlockConnection Bit_Pos_0_OutConnection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue="0",
            Desc = Resources.API_Strings.BF_merker_und_datenlisten__INT_TO_DIGITALLISTE__dout__BIT_POS_0_Desc,
            BindingVar = "DigiStateOut_Bit0",
            BindingConnectionVar = "Bit_Pos_0_OutConnection",
            InIndex = (int)BlockConnectionOutIndex.e_INT_TO_DIGITALLISTE_dout_BIT_POS_0,
            IsIn = false,
            Label = "bit pos 0",
			var_mem_offset_addr = 60,
            ConID = 0
        };
        /// <summary>
        /// Inverted partner of bit 0. IsNot marks it, and GetConValue answers selector 16 with the
        /// complement of bit 0; for example, DigiStateOut 0x0001 reads true on Bit_Pos_0 and false
        /// here. Its BindingVar names bit 16, following the pattern that pairs bit n with n + 16.
        /// It sets CanInSet, which none of the plain bit outputs set, and its Label is empty.
        /// </summary>
        public umsrBlockConnection NotBit_Pos_0_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = "Inverted: " + Resources.API_Strings.BF_merker_und_datenlisten__INT_TO_DIGITALLISTE__dout__BIT_POS_0_Desc,
            ShowDiagramLine = false,
            IsNot = true,
            BindingVar = "DigiStateOut_Bit16",
            BindingConnectionVar = "NotBit_Pos_0_OutConnection",
            CanInSet = true,
            InIndex = (int)BlockConnectionOutIndex.e_INT_TO_DIGITALLISTE_not_dout_BIT_POS_0,
            IsIn = false,
            Label = "",
			var_mem_offset_addr = 60,
            ConID = 16
        };
        /// <summary>
        /// Bits 1 to 15 repeat the pattern of bit 0: BindingVar DigiStateOut_BitN, InIndex and
        /// ConID both N, Label "bit pos N" and the shared offset 60. Only the number changes from
        /// one to the next.
        /// </summary>
        public umsrBlockConnection Bit_Pos_1_OutConnection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue="0",
            Desc = Resources.API_Strings.BF_merker_und_datenlisten__INT_TO_DIGITALLISTE__dout__BIT_POS_1_Desc,
            ShowDiagramLine = false,
            BindingVar = "DigiStateOut_Bit1",
            BindingConnectionVar = "Bit_Pos_1_OutConnection",
            InIndex = (int)BlockConnectionOutIndex.e_INT_TO_DIGITALLISTE_dout_BIT_POS_1,
            IsIn = false,
            Label = "bit pos 1",
			var_mem_offset_addr = 60,
            ConID = 1
        };
        /// <summary>
        /// Inverted bits 1 to 15 follow NotBit_Pos_0. InIndex and ConID are N + 16, BindingVar
        /// names bit N + 16, and Desc puts "Inverted: " in front of the plain bit's text, so bit 1
        /// pairs with 17 and bit 15 with 31.
        /// </summary>
        public umsrBlockConnection NotBit_Pos_1_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = "Inverted: " + Resources.API_Strings.BF_merker_und_datenlisten__INT_TO_DIGITALLISTE__dout__BIT_POS_1_Desc,
            ShowDiagramLine = false,
            IsNot = true,
            BindingVar = "DigiStateOut_Bit17",
            BindingConnectionVar = "NotBit_Pos_1_OutConnection",
            CanInSet = true,
            InIndex = (int)BlockConnectionOutIndex.e_INT_TO_DIGITALLISTE_not_dout_BIT_POS_1,
            IsIn = false,
            Label = "",
			var_mem_offset_addr = 60,
            ConID = 17
        };
        public umsrBlockConnection Bit_Pos_2_OutConnection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue="0",
            Desc = Resources.API_Strings.BF_merker_und_datenlisten__INT_TO_DIGITALLISTE__dout__BIT_POS_2_Desc,
            ShowDiagramLine = false,
            BindingVar = "DigiStateOut_Bit2",
            BindingConnectionVar = "Bit_Pos_2_OutConnection",
            InIndex = (int)BlockConnectionOutIndex.e_INT_TO_DIGITALLISTE_dout_BIT_POS_2,
            IsIn = false,
            Label = "bit pos 2",
			var_mem_offset_addr = 60,
            ConID = 2
        };
        public umsrBlockConnection NotBit_Pos_2_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = "Inverted: " + Resources.API_Strings.BF_merker_und_datenlisten__INT_TO_DIGITALLISTE__dout__BIT_POS_2_Desc,
            ShowDiagramLine = false,
            IsNot = true,
            BindingVar = "DigiStateOut_Bit18",
            BindingConnectionVar = "NotBit_Pos_2_OutConnection",
            CanInSet = true,
            InIndex = (int)BlockConnectionOutIndex.e_INT_TO_DIGITALLISTE_not_dout_BIT_POS_2,
            IsIn = false,
            Label = "",
			var_mem_offset_addr = 60,
            ConID = 18
        };
        public umsrBlockConnection Bit_Pos_3_OutConnection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue="0",
            Desc = Resources.API_Strings.BF_merker_und_datenlisten__INT_TO_DIGITALLISTE__dout__BIT_POS_3_Desc,
            ShowDiagramLine = false,
            BindingVar = "DigiStateOut_Bit3",
            BindingConnectionVar = "Bit_Pos_3_OutConnection",
            InIndex = (int)BlockConnectionOutIndex.e_INT_TO_DIGITALLISTE_dout_BIT_POS_3,
            IsIn = false,
            Label = "bit pos 3",
			var_mem_offset_addr = 60,
            ConID = 3
        };
        public umsrBlockConnection NotBit_Pos_3_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = "Inverted: " + Resources.API_Strings.BF_merker_und_datenlisten__INT_TO_DIGITALLISTE__dout__BIT_POS_3_Desc,
            ShowDiagramLine = false,
            IsNot = true,
            BindingVar = "DigiStateOut_Bit19",
            BindingConnectionVar = "NotBit_Pos_3_OutConnection",
            CanInSet = true,
            InIndex = (int)BlockConnectionOutIndex.e_INT_TO_DIGITALLISTE_not_dout_BIT_POS_3,
            IsIn = false,
            Label = "",
			var_mem_offset_addr = 60,
            ConID = 19
        };
        public umsrBlockConnection Bit_Pos_4_OutConnection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue="0",
            Desc = Resources.API_Strings.BF_merker_und_datenlisten__INT_TO_DIGITALLISTE__dout__BIT_POS_4_Desc,
            ShowDiagramLine = false,
            BindingVar = "DigiStateOut_Bit4",
            BindingConnectionVar = "Bit_Pos_4_OutConnection",
            InIndex = (int)BlockConnectionOutIndex.e_INT_TO_DIGITALLISTE_dout_BIT_POS_4,
            IsIn = false,
            Label = "bit pos 4",
			var_mem_offset_addr = 60,
            ConID = 4
        };
        public umsrBlockConnection NotBit_Pos_4_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = "Inverted: " + Resources.API_Strings.BF_merker_und_datenlisten__INT_TO_DIGITALLISTE__dout__BIT_POS_4_Desc,
            ShowDiagramLine = false,
            IsNot = true,
            BindingVar = "DigiStateOut_Bit20",
            BindingConnectionVar = "NotBit_Pos_4_OutConnection",
            CanInSet = true,
            InIndex = (int)BlockConnectionOutIndex.e_INT_TO_DIGITALLISTE_not_dout_BIT_POS_4,
            IsIn = false,
            Label = "",
			var_mem_offset_addr = 60,
            ConID = 20
        };
        public umsrBlockConnection Bit_Pos_5_OutConnection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue="0",
            Desc = Resources.API_Strings.BF_merker_und_datenlisten__INT_TO_DIGITALLISTE__dout__BIT_POS_5_Desc,
            ShowDiagramLine = false,
            BindingVar = "DigiStateOut_Bit5",
            BindingConnectionVar = "Bit_Pos_5_OutConnection",
            InIndex = (int)BlockConnectionOutIndex.e_INT_TO_DIGITALLISTE_dout_BIT_POS_5,
            IsIn = false,
            Label = "bit pos 5",
			var_mem_offset_addr = 60,
            ConID = 5
        };
        public umsrBlockConnection NotBit_Pos_5_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = "Inverted: " + Resources.API_Strings.BF_merker_und_datenlisten__INT_TO_DIGITALLISTE__dout__BIT_POS_5_Desc,
            ShowDiagramLine = false,
            IsNot = true,
            BindingVar = "DigiStateOut_Bit21",
            BindingConnectionVar = "NotBit_Pos_5_OutConnection",
            CanInSet = true,
            InIndex = (int)BlockConnectionOutIndex.e_INT_TO_DIGITALLISTE_not_dout_BIT_POS_5,
            IsIn = false,
            Label = "",
			var_mem_offset_addr = 60,
            ConID = 21
        };
        public umsrBlockConnection Bit_Pos_6_OutConnection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue="0",
            Desc = Resources.API_Strings.BF_merker_und_datenlisten__INT_TO_DIGITALLISTE__dout__BIT_POS_6_Desc,
            ShowDiagramLine = false,
            BindingVar = "DigiStateOut_Bit6",
            BindingConnectionVar = "Bit_Pos_6_OutConnection",
            InIndex = (int)BlockConnectionOutIndex.e_INT_TO_DIGITALLISTE_dout_BIT_POS_6,
            IsIn = false,
            Label = "bit pos 6",
			var_mem_offset_addr = 60,
            ConID = 6
        };
        public umsrBlockConnection NotBit_Pos_6_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = "Inverted: " + Resources.API_Strings.BF_merker_und_datenlisten__INT_TO_DIGITALLISTE__dout__BIT_POS_6_Desc,
            ShowDiagramLine = false,
            IsNot = true,
            BindingVar = "DigiStateOut_Bit22",
            BindingConnectionVar = "NotBit_Pos_6_OutConnection",
            CanInSet = true,
            InIndex = (int)BlockConnectionOutIndex.e_INT_TO_DIGITALLISTE_not_dout_BIT_POS_6,
            IsIn = false,
            Label = "",
			var_mem_offset_addr = 60,
            ConID = 22
        };
        public umsrBlockConnection Bit_Pos_7_OutConnection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue="0",
            Desc = Resources.API_Strings.BF_merker_und_datenlisten__INT_TO_DIGITALLISTE__dout__BIT_POS_7_Desc,
            ShowDiagramLine = false,
            BindingVar = "DigiStateOut_Bit7",
            BindingConnectionVar = "Bit_Pos_7_OutConnection",
            InIndex = (int)BlockConnectionOutIndex.e_INT_TO_DIGITALLISTE_dout_BIT_POS_7,
            IsIn = false,
            Label = "bit pos 7",
			var_mem_offset_addr = 60,
            ConID = 7
        };
        public umsrBlockConnection NotBit_Pos_7_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = "Inverted: " + Resources.API_Strings.BF_merker_und_datenlisten__INT_TO_DIGITALLISTE__dout__BIT_POS_7_Desc,
            ShowDiagramLine = false,
            IsNot = true,
            BindingVar = "DigiStateOut_Bit23",
            BindingConnectionVar = "NotBit_Pos_7_OutConnection",
            CanInSet = true,
            InIndex = (int)BlockConnectionOutIndex.e_INT_TO_DIGITALLISTE_not_dout_BIT_POS_7,
            IsIn = false,
            Label = "",
			var_mem_offset_addr = 60,
            ConID = 23
        };
        public umsrBlockConnection Bit_Pos_8_OutConnection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue="0",
            Desc = Resources.API_Strings.BF_merker_und_datenlisten__INT_TO_DIGITALLISTE__dout__BIT_POS_8_Desc,
            ShowDiagramLine = false,
            BindingVar = "DigiStateOut_Bit8",
            BindingConnectionVar = "Bit_Pos_8_OutConnection",
            InIndex = (int)BlockConnectionOutIndex.e_INT_TO_DIGITALLISTE_dout_BIT_POS_8,
            IsIn = false,
            Label = "bit pos 8",
			var_mem_offset_addr = 60,
            ConID = 8
        };
        public umsrBlockConnection NotBit_Pos_8_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = "Inverted: " + Resources.API_Strings.BF_merker_und_datenlisten__INT_TO_DIGITALLISTE__dout__BIT_POS_8_Desc,
            ShowDiagramLine = false,
            IsNot = true,
            BindingVar = "DigiStateOut_Bit24",
            BindingConnectionVar = "NotBit_Pos_8_OutConnection",
            CanInSet = true,
            InIndex = (int)BlockConnectionOutIndex.e_INT_TO_DIGITALLISTE_not_dout_BIT_POS_8,
            IsIn = false,
            Label = "",
			var_mem_offset_addr = 60,
            ConID = 24
        };
        public umsrBlockConnection Bit_Pos_9_OutConnection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue="0",
            Desc = Resources.API_Strings.BF_merker_und_datenlisten__INT_TO_DIGITALLISTE__dout__BIT_POS_9_Desc,
            ShowDiagramLine = false,
            BindingVar = "DigiStateOut_Bit9",
            BindingConnectionVar = "Bit_Pos_9_OutConnection",
            InIndex = (int)BlockConnectionOutIndex.e_INT_TO_DIGITALLISTE_dout_BIT_POS_9,
            IsIn = false,
            Label = "bit pos 9",
			var_mem_offset_addr = 60,
            ConID = 9
        };
        public umsrBlockConnection NotBit_Pos_9_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = "Inverted: " + Resources.API_Strings.BF_merker_und_datenlisten__INT_TO_DIGITALLISTE__dout__BIT_POS_9_Desc,
            ShowDiagramLine = false,
            IsNot = true,
            BindingVar = "DigiStateOut_Bit25",
            BindingConnectionVar = "NotBit_Pos_9_OutConnection",
            CanInSet = true,
            InIndex = (int)BlockConnectionOutIndex.e_INT_TO_DIGITALLISTE_not_dout_BIT_POS_9,
            IsIn = false,
            Label = "",
			var_mem_offset_addr = 60,
            ConID = 25
        };
        public umsrBlockConnection Bit_Pos_10_OutConnection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue="0",
            Desc = Resources.API_Strings.BF_merker_und_datenlisten__INT_TO_DIGITALLISTE__dout__BIT_POS_10_Desc,
            ShowDiagramLine = false,
            BindingVar = "DigiStateOut_Bit10",
            BindingConnectionVar = "Bit_Pos_10_OutConnection",
            InIndex = (int)BlockConnectionOutIndex.e_INT_TO_DIGITALLISTE_dout_BIT_POS_10,
            IsIn = false,
            Label = "bit pos 10",
			var_mem_offset_addr = 60,
            ConID = 10
        };
        public umsrBlockConnection NotBit_Pos_10_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = "Inverted: " + Resources.API_Strings.BF_merker_und_datenlisten__INT_TO_DIGITALLISTE__dout__BIT_POS_10_Desc,
            ShowDiagramLine = false,
            IsNot = true,
            BindingVar = "DigiStateOut_Bit26",
            BindingConnectionVar = "NotBit_Pos_10_OutConnection",
            CanInSet = true,
            InIndex = (int)BlockConnectionOutIndex.e_INT_TO_DIGITALLISTE_not_dout_BIT_POS_10,
            IsIn = false,
            Label = "",
			var_mem_offset_addr = 60,
            ConID = 26
        };
        public umsrBlockConnection Bit_Pos_11_OutConnection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue="0",
            Desc = Resources.API_Strings.BF_merker_und_datenlisten__INT_TO_DIGITALLISTE__dout__BIT_POS_11_Desc,
            ShowDiagramLine = false,
            BindingVar = "DigiStateOut_Bit11",
            BindingConnectionVar = "Bit_Pos_11_OutConnection",
            InIndex = (int)BlockConnectionOutIndex.e_INT_TO_DIGITALLISTE_dout_BIT_POS_11,
            IsIn = false,
            Label = "bit pos 11",
			var_mem_offset_addr = 60,
            ConID = 11
        };
        public umsrBlockConnection NotBit_Pos_11_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = "Inverted: " + Resources.API_Strings.BF_merker_und_datenlisten__INT_TO_DIGITALLISTE__dout__BIT_POS_11_Desc,
            ShowDiagramLine = false,
            IsNot = true,
            BindingVar = "DigiStateOut_Bit27",
            BindingConnectionVar = "NotBit_Pos_11_OutConnection",
            CanInSet = true,
            InIndex = (int)BlockConnectionOutIndex.e_INT_TO_DIGITALLISTE_not_dout_BIT_POS_11,
            IsIn = false,
            Label = "",
			var_mem_offset_addr = 60,
            ConID = 27
        };
        public umsrBlockConnection Bit_Pos_12_OutConnection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue="0",
            Desc = Resources.API_Strings.BF_merker_und_datenlisten__INT_TO_DIGITALLISTE__dout__BIT_POS_12_Desc,
            ShowDiagramLine = false,
            BindingVar = "DigiStateOut_Bit12",
            BindingConnectionVar = "Bit_Pos_12_OutConnection",
            InIndex = (int)BlockConnectionOutIndex.e_INT_TO_DIGITALLISTE_dout_BIT_POS_12,
            IsIn = false,
            Label = "bit pos 12",
			var_mem_offset_addr = 60,
            ConID = 12
        };
        public umsrBlockConnection NotBit_Pos_12_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = "Inverted: " + Resources.API_Strings.BF_merker_und_datenlisten__INT_TO_DIGITALLISTE__dout__BIT_POS_12_Desc,
            ShowDiagramLine = false,
            IsNot = true,
            BindingVar = "DigiStateOut_Bit28",
            BindingConnectionVar = "NotBit_Pos_12_OutConnection",
            CanInSet = true,
            InIndex = (int)BlockConnectionOutIndex.e_INT_TO_DIGITALLISTE_not_dout_BIT_POS_12,
            IsIn = false,
            Label = "",
			var_mem_offset_addr = 60,
            ConID = 28
        };
        public umsrBlockConnection Bit_Pos_13_OutConnection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue="0",
            Desc = Resources.API_Strings.BF_merker_und_datenlisten__INT_TO_DIGITALLISTE__dout__BIT_POS_13_Desc,
            ShowDiagramLine = false,
            BindingVar = "DigiStateOut_Bit13",
            BindingConnectionVar = "Bit_Pos_13_OutConnection",
            InIndex = (int)BlockConnectionOutIndex.e_INT_TO_DIGITALLISTE_dout_BIT_POS_13,
            IsIn = false,
            Label = "bit pos 13",
			var_mem_offset_addr = 60,
            ConID = 13
        };
        public umsrBlockConnection NotBit_Pos_13_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = "Inverted: " + Resources.API_Strings.BF_merker_und_datenlisten__INT_TO_DIGITALLISTE__dout__BIT_POS_13_Desc,
            ShowDiagramLine = false,
            IsNot = true,
            BindingVar = "DigiStateOut_Bit29",
            BindingConnectionVar = "NotBit_Pos_13_OutConnection",
            CanInSet = true,
            InIndex = (int)BlockConnectionOutIndex.e_INT_TO_DIGITALLISTE_not_dout_BIT_POS_13,
            IsIn = false,
            Label = "",
			var_mem_offset_addr = 60,
            ConID = 29
        };
        public umsrBlockConnection Bit_Pos_14_OutConnection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue="0",
            Desc = Resources.API_Strings.BF_merker_und_datenlisten__INT_TO_DIGITALLISTE__dout__BIT_POS_14_Desc,
            ShowDiagramLine = false,
            BindingVar = "DigiStateOut_Bit14",
            BindingConnectionVar = "Bit_Pos_14_OutConnection",
            InIndex = (int)BlockConnectionOutIndex.e_INT_TO_DIGITALLISTE_dout_BIT_POS_14,
            IsIn = false,
            Label = "bit pos 14",
			var_mem_offset_addr = 60,
            ConID = 14
        };
        public umsrBlockConnection NotBit_Pos_14_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = "Inverted: " + Resources.API_Strings.BF_merker_und_datenlisten__INT_TO_DIGITALLISTE__dout__BIT_POS_14_Desc,
            ShowDiagramLine = false,
            IsNot = true,
            BindingVar = "DigiStateOut_Bit30",
            BindingConnectionVar = "NotBit_Pos_14_OutConnection",
            CanInSet = true,
            InIndex = (int)BlockConnectionOutIndex.e_INT_TO_DIGITALLISTE_not_dout_BIT_POS_14,
            IsIn = false,
            Label = "",
			var_mem_offset_addr = 60,
            ConID = 30
        };
        /// <summary>
        /// Highest bit output, mask 1 &lt;&lt; 15 = 0x8000. With DigiStateOut 0x8000 this output is
        /// the only plain bit that reads true, and NotBit_Pos_15 is the only inverted one that
        /// reads false.
        /// </summary>
        public umsrBlockConnection Bit_Pos_15_OutConnection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue="0",
            Desc = Resources.API_Strings.BF_merker_und_datenlisten__INT_TO_DIGITALLISTE__dout__BIT_POS_15_Desc,
            ShowDiagramLine = false,
            BindingVar = "DigiStateOut_Bit15",
            BindingConnectionVar = "Bit_Pos_15_OutConnection",
            InIndex = (int)BlockConnectionOutIndex.e_INT_TO_DIGITALLISTE_dout_BIT_POS_15,
            IsIn = false,
            Label = "bit pos 15",
			var_mem_offset_addr = 60,
            ConID = 15
        };
        /// <summary>
        /// Last inverted output, selector 31, which closes the range 16 to 31 handled in
        /// GetConValue. The next selector, 32, belongs to y.
        /// </summary>
        public umsrBlockConnection NotBit_Pos_15_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = "Inverted: " + Resources.API_Strings.BF_merker_und_datenlisten__INT_TO_DIGITALLISTE__dout__BIT_POS_15_Desc,
            ShowDiagramLine = false,
            IsNot = true,
            BindingVar = "DigiStateOut_Bit31",
            BindingConnectionVar = "NotBit_Pos_15_OutConnection",
            CanInSet = true,
            InIndex = (int)BlockConnectionOutIndex.e_INT_TO_DIGITALLISTE_not_dout_BIT_POS_15,
            IsIn = false,
            Label = "",
			var_mem_offset_addr = 60,
            ConID = 31
        };
        /// <summary>
        /// The numeric output. Its intBin_type differs from the int_type of x, and
        /// GetOutConnectionDataTyp returns the same intBin_type for selector 32. Because it is not
        /// dig_type, InitConnektionLists counts it as the single numeric output. Its value is y_var
        /// at offset 68, which these methods never derive from the bits above; the bits come from
        /// DigiStateOut.
        /// </summary>
        public umsrBlockConnection Y_OutConnection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.intBin_type,
            DefaultValue="0",
            BindingConnectionVar = "Y_OutConnection",
            Desc = Resources.API_Strings.BF_merker_und_datenlisten__INT_TO_DIGITALLISTE__nout__Y__Desc,
            BindingVar = "y_var",
            InIndex = (int)BlockConnectionOutIndex.e_INT_TO_DIGITALLISTE_nout_Y,
            IsIn = false,
            Label = "y",
			var_mem_offset_addr = 68,
            ConID = 32
        };
        /// <summary>
        /// Device offsets of y and x, each added to Id * 200 to form a write address. WriteInValaue
        /// reads x_var_memaddr, but the y_var and x_var setters use the literals 68 and 72, so
        /// moving an offset means changing both the field and the setter.
        /// </summary>
        public int y_var_memaddr = 68;
        public int x_var_memaddr = 72;
        /// <summary>
        /// Creates the block with default settings only. Id is not assigned here, and InitByExtCode
        /// runs once, from inside SetDefaults.
        /// </summary>
        public umsrBlock_Merker_Und_Datenlisten_Int_To_Digitalliste(umsrDevice dev) : base(dev)
        {

            SetDefaults();
        }
    
        /// <summary>
        /// Id is set before SetDefaults because the y_var and x_var setters that SetDefaults calls
        /// build their device address from Id. MetaInfo.ExtCode is assigned only after SetDefaults,
        /// so InitByExtCode is called again here; the call inside SetDefaults ran before the ext
        /// code was in place.
        /// </summary>
        public umsrBlock_Merker_Und_Datenlisten_Int_To_Digitalliste(umsrDevice dev, byte id, int ExtCode = 0) : base(dev)
        {
            Id = id;
            SetDefaults();
            MetaInfo.ExtCode = ExtCode;
            InitByExtCode();
        }

        /// <summary>
        /// Builds the block from a configuration buffer: defaults first, then BlockInit with the
        /// same id and bytes, then InitByExtCode. Running SetDefaults first means its reset of
        /// X_Connection, done in InitConnektionLists, happens before BlockInit reads ba, not after.
        /// </summary>
        public umsrBlock_Merker_Und_Datenlisten_Int_To_Digitalliste(umsrDevice dev, byte id, byte[] ba) : base(dev)
        {
            Id = id;
            SetDefaults();
            BlockInit(id, ba);
            InitByExtCode();
        }
    
        /// <summary>
        /// Puts the block back in its starting state: group and function codes, names and symbol,
        /// MetaInfo fields, Param, both values and the connection arrays. Every constructor calls
        /// it. It ends with InitByExtCode using whatever MetaInfo.ExtCode holds at that moment.
        /// </summary>
        public override void SetDefaults()
        {
            DataLength = 16;
            BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_MERKER_UND_DATENLISTEN;
            BlockName = Resources.API_Strings.BFGroup__merker_und_datenlisten__Name;
            BlockLabel = "M";
            BlockDesc = Resources.API_Strings.BFGroup__merker_und_datenlisten__Desc;
            FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_MERKER_UND_DATENLISTEN_INT_TO_DIGITALLISTE;
            Name = Resources.API_Strings.BF_merker_und_datenlisten__INT_TO_DIGITALLISTE__Name;
            Desc = Resources.API_Strings.BF_merker_und_datenlisten__INT_TO_DIGITALLISTE__Desc;
            Label = "dL_Int";
            SymbolFile = "block_image2/inttodig.png";
            SymbolFileOrg = "block_image2/inttodig.png";
            ValueVataTyp = 0;
            MetaInfo.Format = 3;
            MetaInfo.Name = Resources.API_Strings.BF_merker_und_datenlisten__INT_TO_DIGITALLISTE__DefaultName;
            MetaInfo.PosX = 0;
            MetaInfo.PosY = 0;
            MetaInfo.ImgAlt = 0;
            MetaInfo.SizeY = 100;
            MetaInfo.Unit = "";
            MetaInfo.Setting = 0xFFFF;
            Param = 0;
            // The null-conditional call skips the notification when ParamBitField is null. When
            // the object is there, the call runs after Param has been reset to 0.
            ParamBitField?.AllPropertychanged();
            // These assignments go through the property setters. With an attached device and an
            // actual change, each sends 4 bytes to Id * 200 + 68 or + 72 before storing the value.
            // If the value is already 0, nothing is sent and no change event is raised. During
            // construction both fields start at 0, so no write happens then.
            y_var = 0;
            x_var = 0;
            // Rebuilds the connection arrays and sets X_Connection's BlockId to 0xFF and its
            // ValSel to 0, so calling SetDefaults later also discards any link loaded earlier.
            InitConnektionLists();
            // Here InitByExtCode sees the ExtCode that MetaInfo held before SetDefaults was
            // called.
            InitByExtCode();
        }


        /// <summary>
        /// Reads this block's details from a configuration buffer starting at pos and advances pos
        /// by 10. It takes y and x as 4-byte integers in the machine's byte order (BitConverter),
        /// then X_Connection's BlockId and ValSel as single bytes. Because it writes the backing
        /// fields directly, nothing goes to the device and no PropertyChanged is raised.
        /// GetBlockDetails writes the same layout in the same order.
        /// </summary>
        public override void InitBlockDetails(byte id, byte[] ba, ref int pos)
        {
            // If fewer than 4 bytes remain from pos, BitConverter.ToInt32 throws, and pos is left
            // where it was.
            _y_var = BitConverter.ToInt32(ba, pos);
            pos += 4;
            _x_var = BitConverter.ToInt32(ba, pos);
            pos += 4;
            // With pos starting at 0, y sits in bytes 0 to 3, x in 4 to 7, BlockId in byte 8 and
            // ValSel in byte 9, and pos ends at 10.
            X_Connection.BlockId = ba[pos];
            pos += 1;
            X_Connection.ValSel = ba[pos];
            pos += 1;
        }
        /// <summary>
        /// Applies a live update: it reads y and then x (8 bytes, pos advanced by 8). For each
        /// value that differs from the stored one, it stores the new value and raises
        /// PropertyChanged under the property name. Unlike InitBlockDetails it leaves the
        /// connection bytes alone, and unlike the setters it never writes to the device, so an
        /// incoming value is not sent straight back.
        /// </summary>
        public override void BlockDataDetailsUpdate(byte[] ba, ref int pos)
        {
            int i32;
            i32 = System.BitConverter.ToInt32(ba, pos);
            pos += 4;
            // Comparing first limits notifications to real changes: if y 5 arrives while _y_var is
            // already 5, no event is raised.
            if (_y_var != i32)
            {
                _y_var = i32;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(y_var)));
            }
            // x is read even when y did not change, so pos always moves by the full 8 bytes,
            // keeping the layout aligned for whatever the caller reads next.
            i32 = System.BitConverter.ToInt32(ba, pos);
            pos += 4;
            if (_x_var != i32)
            {
                _x_var = i32;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(x_var)));
            }
        }

        /// <summary>
        /// Writes the details in the layout InitBlockDetails reads: y (4 bytes), x (4 bytes),
        /// X_Connection.BlockId and X_Connection.ValSel, advancing pos by 10. ba must have room for
        /// 10 bytes from pos onward, or the copy or the byte stores throw.
        /// </summary>
        public override void GetBlockDetails(byte id, byte[] ba, ref int pos)
        {
            byte[] bar = null;
            bar = System.BitConverter.GetBytes(y_var);
            // BitConverter.GetBytes on an int always yields 4 bytes, so the fixed pos += 4 matches
            // bar.Length.
            System.Buffer.BlockCopy(bar, 0, ba, pos, bar.Length);
            pos += 4;
            bar = System.BitConverter.GetBytes(x_var);
            System.Buffer.BlockCopy(bar, 0, ba, pos, bar.Length);
            pos += 4;
            // The two link bytes go in right after x, in the same order InitBlockDetails expects,
            // so a round trip through both methods leaves the connection unchanged.
            ba[pos] = X_Connection.BlockId;
            pos += 1;
            ba[pos] = X_Connection.ValSel;
			pos += 1;
        }

        /// <summary>
        /// Read-only views of the low 16 bits of DigiStateOut, each true when its bit is set. For
        /// example, DigiStateOut 0x0005 makes bit pos 0 and bit pos 2 true and the rest false. They
        /// agree with GetConValue for selectors 0 to 15, and this class raises no change
        /// notification for them.
        /// </summary>
        public bool digout_Bit_Pos_0 => (DigiStateOut & (1 << 0)) != 0;
        public bool digout_Bit_Pos_1 => (DigiStateOut & (1 << 1)) != 0;
        public bool digout_Bit_Pos_2 => (DigiStateOut & (1 << 2)) != 0;
        public bool digout_Bit_Pos_3 => (DigiStateOut & (1 << 3)) != 0;
        public bool digout_Bit_Pos_4 => (DigiStateOut & (1 << 4)) != 0;
        public bool digout_Bit_Pos_5 => (DigiStateOut & (1 << 5)) != 0;
        public bool digout_Bit_Pos_6 => (DigiStateOut & (1 << 6)) != 0;
        public bool digout_Bit_Pos_7 => (DigiStateOut & (1 << 7)) != 0;
        public bool digout_Bit_Pos_8 => (DigiStateOut & (1 << 8)) != 0;
        public bool digout_Bit_Pos_9 => (DigiStateOut & (1 << 9)) != 0;
        public bool digout_Bit_Pos_10 => (DigiStateOut & (1 << 10)) != 0;
        public bool digout_Bit_Pos_11 => (DigiStateOut & (1 << 11)) != 0;
        public bool digout_Bit_Pos_12 => (DigiStateOut & (1 << 12)) != 0;
        public bool digout_Bit_Pos_13 => (DigiStateOut & (1 << 13)) != 0;
        public bool digout_Bit_Pos_14 => (DigiStateOut & (1 << 14)) != 0;
        public bool digout_Bit_Pos_15 => (DigiStateOut & (1 << 15)) != 0;

        /// <summary>
        /// The block's numeric output y. The setter forwards a changed value to the device at Id *
        /// 200 + 68 when Device and its commands exist, then stores the value and raises
        /// PropertyChanged; an unchanged value does nothing. For example, Id 3 and value 10 send
        /// the 4 bytes of 10 to address 668.
        /// </summary>
        public int y_var
        {
            get
            {
                return _y_var;
            }
            set
            {
                if (_y_var != value)
                {
                    if (Device != null && Device.commands != null)
                    {
                        // The device write happens before the field update. If the call throws,
                        // _y_var keeps its old value. If no device is attached, the value is still
                        // stored locally.
                        Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 68u, 4, BitConverter.GetBytes(value));
                    }
                    _y_var = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(y_var)));

                }
            }
        }
        /// <summary>
        /// The input value x, which every Get/SetInConValue overload uses for selector 0. It
        /// follows the same write-then-store pattern as y_var, but at offset 72: Id 3 with x 7
        /// sends the 4 bytes of 7 to address 672. Every SetInConValue overload goes through this
        /// setter, so setting the input also writes it to the device.
        /// </summary>
        public int x_var
        {
            get
            {
                return _x_var;
            }
            set
            {
                if (_x_var != value)
                {
                    if (Device != null && Device.commands != null)
                    {
                        // Id is a byte, so the largest address is 255 * 200 + 72 = 51072, which
                        // fits easily in the uint arithmetic.
                        Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 72u, 4, BitConverter.GetBytes(value));
                    }
                    _x_var = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(x_var)));

                }
            }
        }


        /// <summary>
        /// Builds the connection arrays from the properties above, counts connections by data type
        /// and links each one back to this block. Each call creates new arrays but reuses the same
        /// connection objects, and it resets X_Connection's BlockId and ValSel every time.
        /// </summary>
        public void InitConnektionLists()
        {
            List<umsrBlockConnection> inconlist = new List<umsrBlockConnection>();
            List<umsrBlockConnection> outconlist = new List<umsrBlockConnection>();
            List<umsrInternVarDesc> inr_vars = new List<umsrInternVarDesc>();
            // These are the starting link values. InitBlockDetails overwrites them when a buffer
            // is read afterwards.
            X_Connection.BlockId = 0xFF;
            X_Connection.ValSel = 0;
            inconlist.Add(X_Connection);
            // Outputs are listed in pairs, each plain bit followed by its inverted partner, then
            // y. So an output's position in OutConnectionList is not its selector: NotBit_Pos_0
            // sits at position 1 with InIndex 16, while Y_OutConnection happens to sit at position
            // 32 with InIndex 32.
            outconlist.Add(Bit_Pos_0_OutConnection);
            outconlist.Add(NotBit_Pos_0_Connection);
            outconlist.Add(Bit_Pos_1_OutConnection);
            outconlist.Add(NotBit_Pos_1_Connection);
            outconlist.Add(Bit_Pos_2_OutConnection);
            outconlist.Add(NotBit_Pos_2_Connection);
            outconlist.Add(Bit_Pos_3_OutConnection);
            outconlist.Add(NotBit_Pos_3_Connection);
            outconlist.Add(Bit_Pos_4_OutConnection);
            outconlist.Add(NotBit_Pos_4_Connection);
            outconlist.Add(Bit_Pos_5_OutConnection);
            outconlist.Add(NotBit_Pos_5_Connection);
            outconlist.Add(Bit_Pos_6_OutConnection);
            outconlist.Add(NotBit_Pos_6_Connection);
            outconlist.Add(Bit_Pos_7_OutConnection);
            outconlist.Add(NotBit_Pos_7_Connection);
            outconlist.Add(Bit_Pos_8_OutConnection);
            outconlist.Add(NotBit_Pos_8_Connection);
            outconlist.Add(Bit_Pos_9_OutConnection);
            outconlist.Add(NotBit_Pos_9_Connection);
            outconlist.Add(Bit_Pos_10_OutConnection);
            outconlist.Add(NotBit_Pos_10_Connection);
            outconlist.Add(Bit_Pos_11_OutConnection);
            outconlist.Add(NotBit_Pos_11_Connection);
            outconlist.Add(Bit_Pos_12_OutConnection);
            outconlist.Add(NotBit_Pos_12_Connection);
            outconlist.Add(Bit_Pos_13_OutConnection);
            outconlist.Add(NotBit_Pos_13_Connection);
            outconlist.Add(Bit_Pos_14_OutConnection);
            outconlist.Add(NotBit_Pos_14_Connection);
            outconlist.Add(Bit_Pos_15_OutConnection);
            outconlist.Add(NotBit_Pos_15_Connection);
            outconlist.Add(Y_OutConnection);
            // The counts come from DataType, not from the list sizes. One int input, 32 dig_type
            // outputs and y as intBin_type give 1 numeric output, 1 numeric input, 32 digital
            // outputs and 0 digital inputs. Changing a connection's DataType shifts these counts.
            NumericOutConnectionCount = outconlist.Where(b => b.DataType != BlockConnectionDataTyp.dig_type).Count();
            NumericInConnectionCout = inconlist.Where(b => b.DataType != BlockConnectionDataTyp.dig_type).Count();
            DigitalOutConnectionCount = outconlist.Where(b => b.DataType == BlockConnectionDataTyp.dig_type).Count();
            DigitalInConnectionCount = inconlist.Where(b => b.DataType == BlockConnectionDataTyp.dig_type).Count();
            // Inputs and outputs alike get parentblock pointing at this block before the arrays
            // are published.
            foreach(umsrBlockConnection con in inconlist)
            {
                con.parentblock = this;
            }
            foreach (umsrBlockConnection con in outconlist)
            {
                con.parentblock = this;
            }
            // The arrays are assigned only after every connection is set up. InternVariableList
            // ends up empty because nothing is added to inr_vars.
            InConnectionList = inconlist.ToArray();
            OutConnectionList = outconlist.ToArray();
            InternVariableList = inr_vars.ToArray();
        }
        /// <summary>
        /// Reads the input as a bool: selector 0 gives true for any nonzero x, so x = -3 reads
        /// true. Any other selector returns false and leaves val as the caller passed it.
        /// </summary>
        public override bool GetInConValue(int valsel, ref bool val)
        {
            switch (valsel)
            {
            case (int)BlockConnectionInIndex.e_INT_TO_DIGITALLISTE_nin_X:
                val = x_var != 0;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Integer read of the input. Selector 0 returns x_var unchanged; any other selector
        /// returns false without touching val.
        /// </summary>
        public override bool GetInConValue(int valsel, ref int val)
        {
            switch (valsel)
            {
            case (int)BlockConnectionInIndex.e_INT_TO_DIGITALLISTE_nin_X:
                val = x_var;
                return true;
            }
            return false;
        }
        /// <summary>
        /// Float read of the input. The int-to-float conversion is exact only up to 2^24 in
        /// magnitude, so x = 16777217 comes back as 16777216.
        /// </summary>
        public override bool GetInConValue(int valsel, ref float val)
        {
            switch (valsel)
            {
            case (int)BlockConnectionInIndex.e_INT_TO_DIGITALLISTE_nin_X:
                val = x_var;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Double read of the input. Unlike the ref overloads it has no success flag, so an unknown
        /// selector returns 0, which looks the same as x = 0. Every int converts to double exactly.
        /// </summary>
        public override double GetInConValue(int valsel)
        {
            switch (valsel)
            {
            case (int)BlockConnectionInIndex.e_INT_TO_DIGITALLISTE_nin_X:
                return x_var;
            }
            return 0;
        }

        /// <summary>
        /// Sets x from a bool, true as 1 and false as 0. The x_var setter then writes to the device
        /// if the value changed. Other selectors are ignored.
        /// </summary>
        public override void SetInConValue(int valsel, bool val)
        {
            switch (valsel)
            {
            case (int)BlockConnectionInIndex.e_INT_TO_DIGITALLISTE_nin_X:
                x_var = (val ? 1 : 0);
                break;
            }
        }

        /// <summary>
        /// Sets x directly. As in every overload here, only selector 0 has an effect, and the
        /// device write happens inside the x_var setter.
        /// </summary>
        public override void SetInConValue(int valsel, int val)
        {
            switch (valsel)
            {
            case (int)BlockConnectionInIndex.e_INT_TO_DIGITALLISTE_nin_X:
                x_var = (val);
                break;
            }
        }

        /// <summary>
        /// The cast truncates toward zero, so 2.9 becomes 2 and -2.9 becomes -2 before x_var is
        /// set.
        /// </summary>
        public override void SetInConValue(int valsel, float val)
        {
            switch (valsel)
            {
            case (int)BlockConnectionInIndex.e_INT_TO_DIGITALLISTE_nin_X:
                x_var = (int)(val);
                break;
            }
        }

        /// <summary>
        /// Sends the current value behind an input selector to the device while holding
        /// umsrBlock.DataUpdateLock. For selector 0 it writes the 4 bytes of x_var to Id * 200 +
        /// x_var_memaddr (72 by default). Any other selector leaves ba null, and nothing is sent.
        /// </summary>
        public override void WriteInValaue(int valsel)
        {
            // Waits at most 1000 ms for the shared lock. If another holder keeps it longer, the
            // method returns without writing and without reporting that it skipped the write.
            if(!System.Threading.Monitor.TryEnter(umsrBlock.DataUpdateLock, 1000))
            {
                return;
            }
			try
			{
				byte[] ba = null;
				int memaddr = 0;
				switch (valsel)
				{
				case (int)BlockConnectionInIndex.e_INT_TO_DIGITALLISTE_nin_X:
					// x_var is read here while the lock is held, so the 4 bytes reflect its value
					// at this moment, not at the time of the call.
					ba = BitConverter.GetBytes( x_var );
					memaddr = x_var_memaddr;
					break;
				}
				// The write needs a value for the selector and an attached device with commands.
				// If any of these is missing, the write is skipped, still inside the try, so the
				// lock is released.
				if (ba != null && Device != null && Device.commands != null)
				{
					Device.commands.umsr_BlockSetBlockConfig(Id * 200u + (uint)memaddr, (uint)ba.Length, ba);
				}
			}
			finally
			{
				// Releasing in finally keeps the shared lock from staying held if
				// umsr_BlockSetBlockConfig throws. Exit only runs after a successful TryEnter,
				// because the early return comes before the try.
				System.Threading.Monitor.Exit(umsrBlock.DataUpdateLock);
			}
		}
		/// <summary>
		/// Boolean read of an output. Selectors 0 to 15 test bit n of DigiStateOut, 16 to 31 give
		/// the complement of bit n - 16, 32 is true for any nonzero y, and 200 reports whether
		/// Status is nonzero. Any other selector returns false and leaves val alone. For example,
		/// DigiStateOut 0x0003 gives true for 0 and 1 and false for 16 and 17.
		/// </summary>
		public override bool GetConValue(int valsel, ref bool val)
        {
            switch (valsel)
            {
            // The bits come from DigiStateOut, not from x_var, so they show whatever DigiStateOut
            // last held, even right after x was changed locally.
            case (int)BlockConnectionOutIndex.e_INT_TO_DIGITALLISTE_dout_BIT_POS_0:
                val = (DigiStateOut & (1 << 0)) != 0;
                return true;
            // Each inverted case tests the same mask with == 0, so a plain bit and its partner
            // always read opposite values.
            case (int)BlockConnectionOutIndex.e_INT_TO_DIGITALLISTE_not_dout_BIT_POS_0:
                val = (DigiStateOut & (1 << 0)) == 0;
                return true;
            case (int)BlockConnectionOutIndex.e_INT_TO_DIGITALLISTE_dout_BIT_POS_1:
                val = (DigiStateOut & (1 << 1)) != 0;
                return true;
            case (int)BlockConnectionOutIndex.e_INT_TO_DIGITALLISTE_not_dout_BIT_POS_1:
                val = (DigiStateOut & (1 << 1)) == 0;
                return true;
            case (int)BlockConnectionOutIndex.e_INT_TO_DIGITALLISTE_dout_BIT_POS_2:
                val = (DigiStateOut & (1 << 2)) != 0;
                return true;
            case (int)BlockConnectionOutIndex.e_INT_TO_DIGITALLISTE_not_dout_BIT_POS_2:
                val = (DigiStateOut & (1 << 2)) == 0;
                return true;
            case (int)BlockConnectionOutIndex.e_INT_TO_DIGITALLISTE_dout_BIT_POS_3:
                val = (DigiStateOut & (1 << 3)) != 0;
                return true;
            case (int)BlockConnectionOutIndex.e_INT_TO_DIGITALLISTE_not_dout_BIT_POS_3:
                val = (DigiStateOut & (1 << 3)) == 0;
                return true;
            case (int)BlockConnectionOutIndex.e_INT_TO_DIGITALLISTE_dout_BIT_POS_4:
                val = (DigiStateOut & (1 << 4)) != 0;
                return true;
            case (int)BlockConnectionOutIndex.e_INT_TO_DIGITALLISTE_not_dout_BIT_POS_4:
                val = (DigiStateOut & (1 << 4)) == 0;
                return true;
            case (int)BlockConnectionOutIndex.e_INT_TO_DIGITALLISTE_dout_BIT_POS_5:
                val = (DigiStateOut & (1 << 5)) != 0;
                return true;
            case (int)BlockConnectionOutIndex.e_INT_TO_DIGITALLISTE_not_dout_BIT_POS_5:
                val = (DigiStateOut & (1 << 5)) == 0;
                return true;
            case (int)BlockConnectionOutIndex.e_INT_TO_DIGITALLISTE_dout_BIT_POS_6:
                val = (DigiStateOut & (1 << 6)) != 0;
                return true;
            case (int)BlockConnectionOutIndex.e_INT_TO_DIGITALLISTE_not_dout_BIT_POS_6:
                val = (DigiStateOut & (1 << 6)) == 0;
                return true;
            case (int)BlockConnectionOutIndex.e_INT_TO_DIGITALLISTE_dout_BIT_POS_7:
                val = (DigiStateOut & (1 << 7)) != 0;
                return true;
            case (int)BlockConnectionOutIndex.e_INT_TO_DIGITALLISTE_not_dout_BIT_POS_7:
                val = (DigiStateOut & (1 << 7)) == 0;
                return true;
            case (int)BlockConnectionOutIndex.e_INT_TO_DIGITALLISTE_dout_BIT_POS_8:
                val = (DigiStateOut & (1 << 8)) != 0;
                return true;
            case (int)BlockConnectionOutIndex.e_INT_TO_DIGITALLISTE_not_dout_BIT_POS_8:
                val = (DigiStateOut & (1 << 8)) == 0;
                return true;
            case (int)BlockConnectionOutIndex.e_INT_TO_DIGITALLISTE_dout_BIT_POS_9:
                val = (DigiStateOut & (1 << 9)) != 0;
                return true;
            case (int)BlockConnectionOutIndex.e_INT_TO_DIGITALLISTE_not_dout_BIT_POS_9:
                val = (DigiStateOut & (1 << 9)) == 0;
                return true;
            case (int)BlockConnectionOutIndex.e_INT_TO_DIGITALLISTE_dout_BIT_POS_10:
                val = (DigiStateOut & (1 << 10)) != 0;
                return true;
            case (int)BlockConnectionOutIndex.e_INT_TO_DIGITALLISTE_not_dout_BIT_POS_10:
                val = (DigiStateOut & (1 << 10)) == 0;
                return true;
            case (int)BlockConnectionOutIndex.e_INT_TO_DIGITALLISTE_dout_BIT_POS_11:
                val = (DigiStateOut & (1 << 11)) != 0;
                return true;
            case (int)BlockConnectionOutIndex.e_INT_TO_DIGITALLISTE_not_dout_BIT_POS_11:
                val = (DigiStateOut & (1 << 11)) == 0;
                return true;
            case (int)BlockConnectionOutIndex.e_INT_TO_DIGITALLISTE_dout_BIT_POS_12:
                val = (DigiStateOut & (1 << 12)) != 0;
                return true;
            case (int)BlockConnectionOutIndex.e_INT_TO_DIGITALLISTE_not_dout_BIT_POS_12:
                val = (DigiStateOut & (1 << 12)) == 0;
                return true;
            case (int)BlockConnectionOutIndex.e_INT_TO_DIGITALLISTE_dout_BIT_POS_13:
                val = (DigiStateOut & (1 << 13)) != 0;
                return true;
            case (int)BlockConnectionOutIndex.e_INT_TO_DIGITALLISTE_not_dout_BIT_POS_13:
                val = (DigiStateOut & (1 << 13)) == 0;
                return true;
            case (int)BlockConnectionOutIndex.e_INT_TO_DIGITALLISTE_dout_BIT_POS_14:
                val = (DigiStateOut & (1 << 14)) != 0;
                return true;
            case (int)BlockConnectionOutIndex.e_INT_TO_DIGITALLISTE_not_dout_BIT_POS_14:
                val = (DigiStateOut & (1 << 14)) == 0;
                return true;
            case (int)BlockConnectionOutIndex.e_INT_TO_DIGITALLISTE_dout_BIT_POS_15:
                val = (DigiStateOut & (1 << 15)) != 0;
                return true;
            case (int)BlockConnectionOutIndex.e_INT_TO_DIGITALLISTE_not_dout_BIT_POS_15:
                val = (DigiStateOut & (1 << 15)) == 0;
                return true;
            // y as a bool: any nonzero value is true, so both y = -1 and y = 256 read true.
            case (int)BlockConnectionOutIndex.e_INT_TO_DIGITALLISTE_nout_Y:
                val = y_var != 0;
                return true;
            // Selector 200 lies outside both enums and reports the block's Status.
            // GetOutConnectionDataTyp gives int_type for it.
            case 200:
                val = Status != 0;
                return true;
            }
            return false;
        }
        /// <summary>
        /// Integer read of an output. Bits give 1 or 0, and inverted bits give 1 when their bit is
        /// clear. Selector 32 gives y_var, 200 gives Status, and unknown selectors return false
        /// without touching val.
        /// </summary>
        public override bool GetConValue(int valsel, ref int val)
        {
            switch (valsel)
            {
            case (int)BlockConnectionOutIndex.e_INT_TO_DIGITALLISTE_dout_BIT_POS_0:
                val = (DigiStateOut & (1 << 0)) != 0 ? 1 : 0;
                return true;
            case (int)BlockConnectionOutIndex.e_INT_TO_DIGITALLISTE_not_dout_BIT_POS_0:
                val = (DigiStateOut & (1 << 0)) == 0 ? 1 : 0;
                return true;
            case (int)BlockConnectionOutIndex.e_INT_TO_DIGITALLISTE_dout_BIT_POS_1:
                val = (DigiStateOut & (1 << 1)) != 0 ? 1 : 0;
                return true;
            case (int)BlockConnectionOutIndex.e_INT_TO_DIGITALLISTE_not_dout_BIT_POS_1:
                val = (DigiStateOut & (1 << 1)) == 0 ? 1 : 0;
                return true;
            case (int)BlockConnectionOutIndex.e_INT_TO_DIGITALLISTE_dout_BIT_POS_2:
                val = (DigiStateOut & (1 << 2)) != 0 ? 1 : 0;
                return true;
            case (int)BlockConnectionOutIndex.e_INT_TO_DIGITALLISTE_not_dout_BIT_POS_2:
                val = (DigiStateOut & (1 << 2)) == 0 ? 1 : 0;
                return true;
            case (int)BlockConnectionOutIndex.e_INT_TO_DIGITALLISTE_dout_BIT_POS_3:
                val = (DigiStateOut & (1 << 3)) != 0 ? 1 : 0;
                return true;
            case (int)BlockConnectionOutIndex.e_INT_TO_DIGITALLISTE_not_dout_BIT_POS_3:
                val = (DigiStateOut & (1 << 3)) == 0 ? 1 : 0;
                return true;
            case (int)BlockConnectionOutIndex.e_INT_TO_DIGITALLISTE_dout_BIT_POS_4:
                val = (DigiStateOut & (1 << 4)) != 0 ? 1 : 0;
                return true;
            case (int)BlockConnectionOutIndex.e_INT_TO_DIGITALLISTE_not_dout_BIT_POS_4:
                val = (DigiStateOut & (1 << 4)) == 0 ? 1 : 0;
                return true;
            case (int)BlockConnectionOutIndex.e_INT_TO_DIGITALLISTE_dout_BIT_POS_5:
                val = (DigiStateOut & (1 << 5)) != 0 ? 1 : 0;
                return true;
            case (int)BlockConnectionOutIndex.e_INT_TO_DIGITALLISTE_not_dout_BIT_POS_5:
                val = (DigiStateOut & (1 << 5)) == 0 ? 1 : 0;
                return true;
            case (int)BlockConnectionOutIndex.e_INT_TO_DIGITALLISTE_dout_BIT_POS_6:
                val = (DigiStateOut & (1 << 6)) != 0 ? 1 : 0;
                return true;
            case (int)BlockConnectionOutIndex.e_INT_TO_DIGITALLISTE_not_dout_BIT_POS_6:
                val = (DigiStateOut & (1 << 6)) == 0 ? 1 : 0;
                return true;
            case (int)BlockConnectionOutIndex.e_INT_TO_DIGITALLISTE_dout_BIT_POS_7:
                val = (DigiStateOut & (1 << 7)) != 0 ? 1 : 0;
                return true;
            case (int)BlockConnectionOutIndex.e_INT_TO_DIGITALLISTE_not_dout_BIT_POS_7:
                val = (DigiStateOut & (1 << 7)) == 0 ? 1 : 0;
                return true;
            case (int)BlockConnectionOutIndex.e_INT_TO_DIGITALLISTE_dout_BIT_POS_8:
                val = (DigiStateOut & (1 << 8)) != 0 ? 1 : 0;
                return true;
            case (int)BlockConnectionOutIndex.e_INT_TO_DIGITALLISTE_not_dout_BIT_POS_8:
                val = (DigiStateOut & (1 << 8)) == 0 ? 1 : 0;
                return true;
            case (int)BlockConnectionOutIndex.e_INT_TO_DIGITALLISTE_dout_BIT_POS_9:
                val = (DigiStateOut & (1 << 9)) != 0 ? 1 : 0;
                return true;
            case (int)BlockConnectionOutIndex.e_INT_TO_DIGITALLISTE_not_dout_BIT_POS_9:
                val = (DigiStateOut & (1 << 9)) == 0 ? 1 : 0;
                return true;
            case (int)BlockConnectionOutIndex.e_INT_TO_DIGITALLISTE_dout_BIT_POS_10:
                val = (DigiStateOut & (1 << 10)) != 0 ? 1 : 0;
                return true;
            case (int)BlockConnectionOutIndex.e_INT_TO_DIGITALLISTE_not_dout_BIT_POS_10:
                val = (DigiStateOut & (1 << 10)) == 0 ? 1 : 0;
                return true;
            case (int)BlockConnectionOutIndex.e_INT_TO_DIGITALLISTE_dout_BIT_POS_11:
                val = (DigiStateOut & (1 << 11)) != 0 ? 1 : 0;
                return true;
            case (int)BlockConnectionOutIndex.e_INT_TO_DIGITALLISTE_not_dout_BIT_POS_11:
                val = (DigiStateOut & (1 << 11)) == 0 ? 1 : 0;
                return true;
            case (int)BlockConnectionOutIndex.e_INT_TO_DIGITALLISTE_dout_BIT_POS_12:
                val = (DigiStateOut & (1 << 12)) != 0 ? 1 : 0;
                return true;
            case (int)BlockConnectionOutIndex.e_INT_TO_DIGITALLISTE_not_dout_BIT_POS_12:
                val = (DigiStateOut & (1 << 12)) == 0 ? 1 : 0;
                return true;
            case (int)BlockConnectionOutIndex.e_INT_TO_DIGITALLISTE_dout_BIT_POS_13:
                val = (DigiStateOut & (1 << 13)) != 0 ? 1 : 0;
                return true;
            case (int)BlockConnectionOutIndex.e_INT_TO_DIGITALLISTE_not_dout_BIT_POS_13:
                val = (DigiStateOut & (1 << 13)) == 0 ? 1 : 0;
                return true;
            case (int)BlockConnectionOutIndex.e_INT_TO_DIGITALLISTE_dout_BIT_POS_14:
                val = (DigiStateOut & (1 << 14)) != 0 ? 1 : 0;
                return true;
            case (int)BlockConnectionOutIndex.e_INT_TO_DIGITALLISTE_not_dout_BIT_POS_14:
                val = (DigiStateOut & (1 << 14)) == 0 ? 1 : 0;
                return true;
            case (int)BlockConnectionOutIndex.e_INT_TO_DIGITALLISTE_dout_BIT_POS_15:
                val = (DigiStateOut & (1 << 15)) != 0 ? 1 : 0;
                return true;
            case (int)BlockConnectionOutIndex.e_INT_TO_DIGITALLISTE_not_dout_BIT_POS_15:
                val = (DigiStateOut & (1 << 15)) == 0 ? 1 : 0;
                return true;
            // y is passed through unchanged, including negative values, although its connection is
            // typed intBin_type.
            case (int)BlockConnectionOutIndex.e_INT_TO_DIGITALLISTE_nout_Y:
                val = y_var;
                return true;
            case 200:
                val = Status;
                return true;
            }
                return false;
        }
        /// <summary>
        /// Float read of an output, using the same selectors as the int overload. y values above
        /// 2^24 in magnitude may lose precision once stored in val.
        /// </summary>
        public override bool GetConValue(int valsel, ref float val)
        {
            switch (valsel)
            {
            case (int)BlockConnectionOutIndex.e_INT_TO_DIGITALLISTE_dout_BIT_POS_0:
                val = (DigiStateOut & (1 << 0)) != 0 ? 1 : 0;
                return true;
            // The inverted cases swap the arms of the conditional (!= 0 ? 0 : 1) instead of
            // testing == 0, which gives the same result as the other overloads.
            case (int)BlockConnectionOutIndex.e_INT_TO_DIGITALLISTE_not_dout_BIT_POS_0:
                val = (DigiStateOut & (1 << 0)) != 0 ? 0 : 1;
                return true;
            case (int)BlockConnectionOutIndex.e_INT_TO_DIGITALLISTE_dout_BIT_POS_1:
                val = (DigiStateOut & (1 << 1)) != 0 ? 1 : 0;
                return true;
            case (int)BlockConnectionOutIndex.e_INT_TO_DIGITALLISTE_not_dout_BIT_POS_1:
                val = (DigiStateOut & (1 << 1)) != 0 ? 0 : 1;
                return true;
            case (int)BlockConnectionOutIndex.e_INT_TO_DIGITALLISTE_dout_BIT_POS_2:
                val = (DigiStateOut & (1 << 2)) != 0 ? 1 : 0;
                return true;
            case (int)BlockConnectionOutIndex.e_INT_TO_DIGITALLISTE_not_dout_BIT_POS_2:
                val = (DigiStateOut & (1 << 2)) != 0 ? 0 : 1;
                return true;
            case (int)BlockConnectionOutIndex.e_INT_TO_DIGITALLISTE_dout_BIT_POS_3:
                val = (DigiStateOut & (1 << 3)) != 0 ? 1 : 0;
                return true;
            case (int)BlockConnectionOutIndex.e_INT_TO_DIGITALLISTE_not_dout_BIT_POS_3:
                val = (DigiStateOut & (1 << 3)) != 0 ? 0 : 1;
                return true;
            case (int)BlockConnectionOutIndex.e_INT_TO_DIGITALLISTE_dout_BIT_POS_4:
                val = (DigiStateOut & (1 << 4)) != 0 ? 1 : 0;
                return true;
            case (int)BlockConnectionOutIndex.e_INT_TO_DIGITALLISTE_not_dout_BIT_POS_4:
                val = (DigiStateOut & (1 << 4)) != 0 ? 0 : 1;
                return true;
            case (int)BlockConnectionOutIndex.e_INT_TO_DIGITALLISTE_dout_BIT_POS_5:
                val = (DigiStateOut & (1 << 5)) != 0 ? 1 : 0;
                return true;
            case (int)BlockConnectionOutIndex.e_INT_TO_DIGITALLISTE_not_dout_BIT_POS_5:
                val = (DigiStateOut & (1 << 5)) != 0 ? 0 : 1;
                return true;
            case (int)BlockConnectionOutIndex.e_INT_TO_DIGITALLISTE_dout_BIT_POS_6:
                val = (DigiStateOut & (1 << 6)) != 0 ? 1 : 0;
                return true;
            case (int)BlockConnectionOutIndex.e_INT_TO_DIGITALLISTE_not_dout_BIT_POS_6:
                val = (DigiStateOut & (1 << 6)) != 0 ? 0 : 1;
                return true;
            case (int)BlockConnectionOutIndex.e_INT_TO_DIGITALLISTE_dout_BIT_POS_7:
                val = (DigiStateOut & (1 << 7)) != 0 ? 1 : 0;
                return true;
            case (int)BlockConnectionOutIndex.e_INT_TO_DIGITALLISTE_not_dout_BIT_POS_7:
                val = (DigiStateOut & (1 << 7)) != 0 ? 0 : 1;
                return true;
            case (int)BlockConnectionOutIndex.e_INT_TO_DIGITALLISTE_dout_BIT_POS_8:
                val = (DigiStateOut & (1 << 8)) != 0 ? 1 : 0;
                return true;
            case (int)BlockConnectionOutIndex.e_INT_TO_DIGITALLISTE_not_dout_BIT_POS_8:
                val = (DigiStateOut & (1 << 8)) != 0 ? 0 : 1;
                return true;
            case (int)BlockConnectionOutIndex.e_INT_TO_DIGITALLISTE_dout_BIT_POS_9:
                val = (DigiStateOut & (1 << 9)) != 0 ? 1 : 0;
                return true;
            case (int)BlockConnectionOutIndex.e_INT_TO_DIGITALLISTE_not_dout_BIT_POS_9:
                val = (DigiStateOut & (1 << 9)) != 0 ? 0 : 1;
                return true;
            case (int)BlockConnectionOutIndex.e_INT_TO_DIGITALLISTE_dout_BIT_POS_10:
                val = (DigiStateOut & (1 << 10)) != 0 ? 1 : 0;
                return true;
            case (int)BlockConnectionOutIndex.e_INT_TO_DIGITALLISTE_not_dout_BIT_POS_10:
                val = (DigiStateOut & (1 << 10)) != 0 ? 0 : 1;
                return true;
            case (int)BlockConnectionOutIndex.e_INT_TO_DIGITALLISTE_dout_BIT_POS_11:
                val = (DigiStateOut & (1 << 11)) != 0 ? 1 : 0;
                return true;
            case (int)BlockConnectionOutIndex.e_INT_TO_DIGITALLISTE_not_dout_BIT_POS_11:
                val = (DigiStateOut & (1 << 11)) != 0 ? 0 : 1;
                return true;
            case (int)BlockConnectionOutIndex.e_INT_TO_DIGITALLISTE_dout_BIT_POS_12:
                val = (DigiStateOut & (1 << 12)) != 0 ? 1 : 0;
                return true;
            case (int)BlockConnectionOutIndex.e_INT_TO_DIGITALLISTE_not_dout_BIT_POS_12:
                val = (DigiStateOut & (1 << 12)) != 0 ? 0 : 1;
                return true;
            case (int)BlockConnectionOutIndex.e_INT_TO_DIGITALLISTE_dout_BIT_POS_13:
                val = (DigiStateOut & (1 << 13)) != 0 ? 1 : 0;
                return true;
            case (int)BlockConnectionOutIndex.e_INT_TO_DIGITALLISTE_not_dout_BIT_POS_13:
                val = (DigiStateOut & (1 << 13)) != 0 ? 0 : 1;
                return true;
            case (int)BlockConnectionOutIndex.e_INT_TO_DIGITALLISTE_dout_BIT_POS_14:
                val = (DigiStateOut & (1 << 14)) != 0 ? 1 : 0;
                return true;
            case (int)BlockConnectionOutIndex.e_INT_TO_DIGITALLISTE_not_dout_BIT_POS_14:
                val = (DigiStateOut & (1 << 14)) != 0 ? 0 : 1;
                return true;
            case (int)BlockConnectionOutIndex.e_INT_TO_DIGITALLISTE_dout_BIT_POS_15:
                val = (DigiStateOut & (1 << 15)) != 0 ? 1 : 0;
                return true;
            case (int)BlockConnectionOutIndex.e_INT_TO_DIGITALLISTE_not_dout_BIT_POS_15:
                val = (DigiStateOut & (1 << 15)) != 0 ? 0 : 1;
                return true;
            case (int)BlockConnectionOutIndex.e_INT_TO_DIGITALLISTE_nout_Y:
                val = y_var;
                return true;
            case 200:
                val = Status;
                return true;
            }
            return false;
        }
        /// <summary>
        /// Data type for each output selector: 0 to 31 give dig_type, 32 gives intBin_type as on
        /// Y_OutConnection, 200 gives int_type, and anything else gives No. Keep it in step with
        /// the DataType of the connection properties and with the selectors handled in GetConValue.
        /// </summary>
        public override BlockConnectionDataTyp GetOutConnectionDataTyp(int valsel)
        {
            switch (valsel)
            {
            case (int)BlockConnectionOutIndex.e_INT_TO_DIGITALLISTE_dout_BIT_POS_0:
                return BlockConnectionDataTyp.dig_type;
            case (int)BlockConnectionOutIndex.e_INT_TO_DIGITALLISTE_not_dout_BIT_POS_0:
                return BlockConnectionDataTyp.dig_type;
            case (int)BlockConnectionOutIndex.e_INT_TO_DIGITALLISTE_dout_BIT_POS_1:
                return BlockConnectionDataTyp.dig_type;
            case (int)BlockConnectionOutIndex.e_INT_TO_DIGITALLISTE_not_dout_BIT_POS_1:
                return BlockConnectionDataTyp.dig_type;
            case (int)BlockConnectionOutIndex.e_INT_TO_DIGITALLISTE_dout_BIT_POS_2:
                return BlockConnectionDataTyp.dig_type;
            case (int)BlockConnectionOutIndex.e_INT_TO_DIGITALLISTE_not_dout_BIT_POS_2:
                return BlockConnectionDataTyp.dig_type;
            case (int)BlockConnectionOutIndex.e_INT_TO_DIGITALLISTE_dout_BIT_POS_3:
                return BlockConnectionDataTyp.dig_type;
            case (int)BlockConnectionOutIndex.e_INT_TO_DIGITALLISTE_not_dout_BIT_POS_3:
                return BlockConnectionDataTyp.dig_type;
            case (int)BlockConnectionOutIndex.e_INT_TO_DIGITALLISTE_dout_BIT_POS_4:
                return BlockConnectionDataTyp.dig_type;
            case (int)BlockConnectionOutIndex.e_INT_TO_DIGITALLISTE_not_dout_BIT_POS_4:
                return BlockConnectionDataTyp.dig_type;
            case (int)BlockConnectionOutIndex.e_INT_TO_DIGITALLISTE_dout_BIT_POS_5:
                return BlockConnectionDataTyp.dig_type;
            case (int)BlockConnectionOutIndex.e_INT_TO_DIGITALLISTE_not_dout_BIT_POS_5:
                return BlockConnectionDataTyp.dig_type;
            case (int)BlockConnectionOutIndex.e_INT_TO_DIGITALLISTE_dout_BIT_POS_6:
                return BlockConnectionDataTyp.dig_type;
            case (int)BlockConnectionOutIndex.e_INT_TO_DIGITALLISTE_not_dout_BIT_POS_6:
                return BlockConnectionDataTyp.dig_type;
            case (int)BlockConnectionOutIndex.e_INT_TO_DIGITALLISTE_dout_BIT_POS_7:
                return BlockConnectionDataTyp.dig_type;
            case (int)BlockConnectionOutIndex.e_INT_TO_DIGITALLISTE_not_dout_BIT_POS_7:
                return BlockConnectionDataTyp.dig_type;
            case (int)BlockConnectionOutIndex.e_INT_TO_DIGITALLISTE_dout_BIT_POS_8:
                return BlockConnectionDataTyp.dig_type;
            case (int)BlockConnectionOutIndex.e_INT_TO_DIGITALLISTE_not_dout_BIT_POS_8:
                return BlockConnectionDataTyp.dig_type;
            case (int)BlockConnectionOutIndex.e_INT_TO_DIGITALLISTE_dout_BIT_POS_9:
                return BlockConnectionDataTyp.dig_type;
            case (int)BlockConnectionOutIndex.e_INT_TO_DIGITALLISTE_not_dout_BIT_POS_9:
                return BlockConnectionDataTyp.dig_type;
            case (int)BlockConnectionOutIndex.e_INT_TO_DIGITALLISTE_dout_BIT_POS_10:
                return BlockConnectionDataTyp.dig_type;
            case (int)BlockConnectionOutIndex.e_INT_TO_DIGITALLISTE_not_dout_BIT_POS_10:
                return BlockConnectionDataTyp.dig_type;
            case (int)BlockConnectionOutIndex.e_INT_TO_DIGITALLISTE_dout_BIT_POS_11:
                return BlockConnectionDataTyp.dig_type;
            case (int)BlockConnectionOutIndex.e_INT_TO_DIGITALLISTE_not_dout_BIT_POS_11:
                return BlockConnectionDataTyp.dig_type;
            case (int)BlockConnectionOutIndex.e_INT_TO_DIGITALLISTE_dout_BIT_POS_12:
                return BlockConnectionDataTyp.dig_type;
            case (int)BlockConnectionOutIndex.e_INT_TO_DIGITALLISTE_not_dout_BIT_POS_12:
                return BlockConnectionDataTyp.dig_type;
            case (int)BlockConnectionOutIndex.e_INT_TO_DIGITALLISTE_dout_BIT_POS_13:
                return BlockConnectionDataTyp.dig_type;
            case (int)BlockConnectionOutIndex.e_INT_TO_DIGITALLISTE_not_dout_BIT_POS_13:
                return BlockConnectionDataTyp.dig_type;
            case (int)BlockConnectionOutIndex.e_INT_TO_DIGITALLISTE_dout_BIT_POS_14:
                return BlockConnectionDataTyp.dig_type;
            case (int)BlockConnectionOutIndex.e_INT_TO_DIGITALLISTE_not_dout_BIT_POS_14:
                return BlockConnectionDataTyp.dig_type;
            case (int)BlockConnectionOutIndex.e_INT_TO_DIGITALLISTE_dout_BIT_POS_15:
                return BlockConnectionDataTyp.dig_type;
            case (int)BlockConnectionOutIndex.e_INT_TO_DIGITALLISTE_not_dout_BIT_POS_15:
                return BlockConnectionDataTyp.dig_type;
            case (int)BlockConnectionOutIndex.e_INT_TO_DIGITALLISTE_nout_Y:
                return BlockConnectionDataTyp.intBin_type;
            // Status is typed int_type here even though it has no connection property of its own.
            case 200:
                return BlockConnectionDataTyp.int_type;
            }
            return BlockConnectionDataTyp.No;
        }

		/// <summary>
		/// Only selector 0, the x input, has a type (int_type, as on X_Connection). Every other
		/// selector gives No.
		/// </summary>
		public override BlockConnectionDataTyp GetInConnectionDataTyp(int valsel)
		{
            switch (valsel)
            {
            case (int)BlockConnectionInIndex.e_INT_TO_DIGITALLISTE_nin_X:
                return BlockConnectionDataTyp.int_type;
            default:
                return BlockConnectionDataTyp.No;
            }
		}

		/// <summary>
		/// Shows y followed by MetaInfo.Unit; for example, y = 42 with a Unit of "mA" gives "42mA".
		/// </summary>
		public override string GetBlockValueText()
        {
            return y_var.ToString() + MetaInfo.Unit;
        }
        /// <summary>
        /// Shows the parameter as "x", a newline and then the value of x, so x = 5 gives "x\n5".
        /// The char '\n' becomes part of the string through concatenation with "x".
        /// </summary>
        public override string GetBlockParamText()
        {
            return "x" + '\n' + x_var.ToString();
        }
    }
}
