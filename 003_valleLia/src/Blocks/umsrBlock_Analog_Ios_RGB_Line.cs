/*
 * Models a device function block with twenty inputs and one editable byte setting, kept in step
 * with a per-block record in device memory. InitBlockDetails reads a full record (values, then one
 * BlockId/ValSel byte pair per input), BlockDataDetailsUpdate refreshes only the values, and
 * GetBlockDetails writes the full record back in the same order. Edits go the other way through
 * the value property setters and WriteInValaue, which send bytes to address Id*200 plus a fixed
 * offset. Everywhere, an input is picked by a valsel equal to its InIndex: 0 and 1 for the digital
 * bits, 2 to 19 for the integers.
 */
using System;
using System.ComponentModel;
using valleLia.umsrSystem;
using System.Collections.Generic;
using System.Linq;

namespace valleLia.Blocks
{
    /// <summary>
    /// Sixteen numbered colour integers, a colour-all integer and a select integer are the numeric
    /// inputs; enable and set all are bits 0 and 1 of DigiStateIn. The block lists no output
    /// connections of its own, and its only readable output value is Status at valsel 200.
    /// </summary>
    public class umsrBlock_Analog_Ios_RGB_Line : umsrBlock
    {
            /// <summary>
            /// Backing fields. InitBlockDetails and BlockDataDetailsUpdate write these directly, so
            /// values that come from the device never pass through the setters and are never sent
            /// back to it.
            /// </summary>
            int _color_1_var;
            int _color_2_var;
            int _color_3_var;
            int _color_4_var;
            int _color_5_var;
            int _color_6_var;
            int _color_7_var;
            int _color_8_var;
            int _color_9_var;
            int _color_10_var;
            int _color_11_var;
            int _color_12_var;
            int _color_13_var;
            int _color_14_var;
            int _color_15_var;
            int _color_16_var;
            /// <summary>
            /// Backing field for the colour-all input, record offset 144.
            /// </summary>
            int _color_all_var;
            /// <summary>
            /// Backing field for the select input, record offset 148, the last four-byte value.
            /// </summary>
            int _select_var;
            /// <summary>
            /// Single byte at record offset 152, the only value in the record that is not four
            /// bytes wide; it has no input connection, only the Pos_InternVarDesc setting.
            /// </summary>
            byte _pos_var;

         /// <summary>
         /// Maps a status code to a text: code 0x10 gets this block's own message and every other
         /// code is handed to the base class, so a new block-specific code needs its own case
         /// placed before the fallback.
         /// </summary>
         protected override string GetInitStatusDescription(byte code)
        {
            switch (code)
            {
                case 0x10:
                    return Resources.API_Strings.BF_analog_ios__RGB_LINE__Status_FUNCTION_UNAVAILABLE;

            }

            return base.GetInitStatusDescription(code);
        }

         /// <summary>
         /// Enable input, bit 0 of DigiStateIn. Its default "1" agrees with SetDefaults, which sets
         /// bit 0. Enable and set all both give var_mem_offset_addr 60 because they share one state
         /// word; their connection bytes sit at 153 and 155, one two-byte BlockId/ValSel pair each.
         /// </summary>
         public umsrBlockConnection Enable_Connection { get; set; } = new umsrBlockConnection
         {
             DataType = BlockConnectionDataTyp.dig_type,
             DefaultValue = "1",
             Desc = Resources.API_Strings.BF_analog_ios__RGB_LINE__din__ENABLE_Desc,
             BindingVar = "DigiStateIn_Bit0",
             BindingConnectionVar = "Enable_Connection",
             InIndex = 0,
             IsIn = true,
             Label = "enable",
             conection_mem_offset_addr = 153,
             var_mem_offset_addr = 60,
             ConID = 0
         };

         /// <summary>
         /// Tells the base class this block has an enable input; IsEnableInSet below reports its
         /// state.
         /// </summary>
         public override bool HasEnableFunctionIn { get; set; } = true;

         /// <summary>
         /// Set all input, bit 1 of DigiStateIn, default off; SetDefaults clears it by assigning 0
         /// before setting bit 0.
         /// </summary>
         public umsrBlockConnection Set_All_Connection { get; set; } = new umsrBlockConnection
         {
             DataType = BlockConnectionDataTyp.dig_type,
             DefaultValue = "0",
             Desc = Resources.API_Strings.BF_analog_ios__RGB_LINE__din__SET_ALL_Desc,
             BindingVar = "DigiStateIn_Bit1",
             BindingConnectionVar = "Set_All_Connection",
             InIndex = 1,
             IsIn = true,
             Label = "set all",
             conection_mem_offset_addr = 155,
             var_mem_offset_addr = 60,
             ConID = 1
         };

         /// <summary>
         /// The numeric inputs share one layout, so adding or moving one means keeping all of these
         /// in step: for InIndex n the value lives at 80 + 4*(n-2), the connection pair at 153 +
         /// 2*n, and ConID is n + 33. Example, colour 5: InIndex 6, value at 96, pair at 165, ConID
         /// 39.
         /// </summary>
         public umsrBlockConnection Color_1_Connection { get; set; } = new umsrBlockConnection
         {
             DataType = BlockConnectionDataTyp.int_type,
             DefaultValue = "0",
             ShowDiagramLine = false,
             Desc = Resources.API_Strings.BF_analog_ios__RGB_LINE__nin__COLOR_1__Desc,
             BindingVar = nameof(color_1_var),
             BindingConnectionVar = "Color_1_Connection",
             InIndex = 2,
             IsIn = true,
             Label = "color 1",
             conection_mem_offset_addr = 157,
             var_mem_offset_addr = 80,
             ConID = 35
         };

         public umsrBlockConnection Color_2_Connection { get; set; } = new umsrBlockConnection
         {
             DataType = BlockConnectionDataTyp.int_type,
             DefaultValue = "0",
             ShowDiagramLine = false,
             Desc = Resources.API_Strings.BF_analog_ios__RGB_LINE__nin__COLOR_2__Desc,
             BindingVar = nameof(color_2_var),
             BindingConnectionVar = "Color_2_Connection",
             InIndex = 3,
             IsIn = true,
             Label = "color 2",
             conection_mem_offset_addr = 159,
             var_mem_offset_addr = 84,
             ConID = 36
         };

         public umsrBlockConnection Color_3_Connection { get; set; } = new umsrBlockConnection
         {
             DataType = BlockConnectionDataTyp.int_type,
             DefaultValue = "0",
             ShowDiagramLine = false,
             Desc = Resources.API_Strings.BF_analog_ios__RGB_LINE__nin__COLOR_3__Desc,
             BindingVar = nameof(color_3_var),
             BindingConnectionVar = "Color_3_Connection",
             InIndex = 4,
             IsIn = true,
             Label = "color 3",
             conection_mem_offset_addr = 161,
             var_mem_offset_addr = 88,
             ConID = 37
         };

         public umsrBlockConnection Color_4_Connection { get; set; } = new umsrBlockConnection
         {
             DataType = BlockConnectionDataTyp.int_type,
             DefaultValue = "0",
             ShowDiagramLine = false,
             Desc = Resources.API_Strings.BF_analog_ios__RGB_LINE__nin__COLOR_4__Desc,
             BindingVar = nameof(color_4_var),
             BindingConnectionVar = "Color_4_Connection",
             InIndex = 5,
             IsIn = true,
             Label = "color 4",
             conection_mem_offset_addr = 163,
             var_mem_offset_addr = 92,
             ConID = 38
         };

         public umsrBlockConnection Color_5_Connection { get; set; } = new umsrBlockConnection
         {
             DataType = BlockConnectionDataTyp.int_type,
             DefaultValue = "0",
             ShowDiagramLine = false,
             Desc = Resources.API_Strings.BF_analog_ios__RGB_LINE__nin__COLOR_5__Desc,
             BindingVar = nameof(color_5_var),
             BindingConnectionVar = "Color_5_Connection",
             InIndex = 6,
             IsIn = true,
             Label = "color 5",
             conection_mem_offset_addr = 165,
             var_mem_offset_addr = 96,
             ConID = 39
         };

         public umsrBlockConnection Color_6_Connection { get; set; } = new umsrBlockConnection
         {
             DataType = BlockConnectionDataTyp.int_type,
             DefaultValue = "0",
             ShowDiagramLine = false,
             Desc = Resources.API_Strings.BF_analog_ios__RGB_LINE__nin__COLOR_6__Desc,
             BindingVar = nameof(color_6_var),
             BindingConnectionVar = "Color_6_Connection",
             InIndex = 7,
             IsIn = true,
             Label = "color 6",
             conection_mem_offset_addr = 167,
             var_mem_offset_addr = 100,
             ConID = 40
         };

         public umsrBlockConnection Color_7_Connection { get; set; } = new umsrBlockConnection
         {
             DataType = BlockConnectionDataTyp.int_type,
             DefaultValue = "0",
             ShowDiagramLine = false,
             Desc = Resources.API_Strings.BF_analog_ios__RGB_LINE__nin__COLOR_7__Desc,
             BindingVar = nameof(color_7_var),
             BindingConnectionVar = "Color_7_Connection",
             InIndex = 8,
             IsIn = true,
             Label = "color 7",
             conection_mem_offset_addr = 169,
             var_mem_offset_addr = 104,
             ConID = 41
         };

         public umsrBlockConnection Color_8_Connection { get; set; } = new umsrBlockConnection
         {
             DataType = BlockConnectionDataTyp.int_type,
             DefaultValue = "0",
             ShowDiagramLine = false,
             Desc = Resources.API_Strings.BF_analog_ios__RGB_LINE__nin__COLOR_8__Desc,
             BindingVar = nameof(color_8_var),
             BindingConnectionVar = "Color_8_Connection",
             InIndex = 9,
             IsIn = true,
             Label = "color 8",
             conection_mem_offset_addr = 171,
             var_mem_offset_addr = 108,
             ConID = 42
         };

         public umsrBlockConnection Color_9_Connection { get; set; } = new umsrBlockConnection
         {
             DataType = BlockConnectionDataTyp.int_type,
             DefaultValue = "0",
             ShowDiagramLine = false,
             Desc = Resources.API_Strings.BF_analog_ios__RGB_LINE__nin__COLOR_9__Desc,
             BindingVar = nameof(color_9_var),
             BindingConnectionVar = "Color_9_Connection",
             InIndex = 10,
             IsIn = true,
             Label = "color 9",
             conection_mem_offset_addr = 173,
             var_mem_offset_addr = 112,
             ConID = 43
         };

         public umsrBlockConnection Color_10_Connection { get; set; } = new umsrBlockConnection
         {
             DataType = BlockConnectionDataTyp.int_type,
             DefaultValue = "0",
             ShowDiagramLine = false,
             Desc = Resources.API_Strings.BF_analog_ios__RGB_LINE__nin__COLOR_10__Desc,
             BindingVar = nameof(color_10_var),
             BindingConnectionVar = "Color_10_Connection",
             InIndex = 11,
             IsIn = true,
             Label = "color 10",
             conection_mem_offset_addr = 175,
             var_mem_offset_addr = 116,
             ConID = 44
         };

         public umsrBlockConnection Color_11_Connection { get; set; } = new umsrBlockConnection
         {
             DataType = BlockConnectionDataTyp.int_type,
             DefaultValue = "0",
             ShowDiagramLine = false,
             Desc = Resources.API_Strings.BF_analog_ios__RGB_LINE__nin__COLOR_11__Desc,
             BindingVar = nameof(color_11_var),
             BindingConnectionVar = "Color_11_Connection",
             InIndex = 12,
             IsIn = true,
             Label = "color 11",
             conection_mem_offset_addr = 177,
             var_mem_offset_addr = 120,
             ConID = 45
         };

         public umsrBlockConnection Color_12_Connection { get; set; } = new umsrBlockConnection
         {
             DataType = BlockConnectionDataTyp.int_type,
             DefaultValue = "0",
             ShowDiagramLine = false,
             Desc = Resources.API_Strings.BF_analog_ios__RGB_LINE__nin__COLOR_12__Desc,
             BindingVar = nameof(color_12_var),
             BindingConnectionVar = "Color_12_Connection",
             InIndex = 13,
             IsIn = true,
             Label = "color 12",
             conection_mem_offset_addr = 179,
             var_mem_offset_addr = 124,
             ConID = 46
         };

         public umsrBlockConnection Color_13_Connection { get; set; } = new umsrBlockConnection
         {
             DataType = BlockConnectionDataTyp.int_type,
             DefaultValue = "0",
             ShowDiagramLine = false,
             Desc = Resources.API_Strings.BF_analog_ios__RGB_LINE__nin__COLOR_13__Desc,
             BindingVar = nameof(color_13_var),
             BindingConnectionVar = "Color_13_Connection",
             InIndex = 14,
             IsIn = true,
             Label = "color 13",
             conection_mem_offset_addr = 181,
             var_mem_offset_addr = 128,
             ConID = 47
         };

         public umsrBlockConnection Color_14_Connection { get; set; } = new umsrBlockConnection
         {
             DataType = BlockConnectionDataTyp.int_type,
             DefaultValue = "0",
             ShowDiagramLine = false,
             Desc = Resources.API_Strings.BF_analog_ios__RGB_LINE__nin__COLOR_14__Desc,
             BindingVar = nameof(color_14_var),
             BindingConnectionVar = "Color_14_Connection",
             InIndex = 15,
             IsIn = true,
             Label = "color 14",
             conection_mem_offset_addr = 183,
             var_mem_offset_addr = 132,
             ConID = 48
         };

         public umsrBlockConnection Color_15_Connection { get; set; } = new umsrBlockConnection
         {
             DataType = BlockConnectionDataTyp.int_type,
             DefaultValue = "0",
             ShowDiagramLine = false,
             Desc = Resources.API_Strings.BF_analog_ios__RGB_LINE__nin__COLOR_15__Desc,
             BindingVar = nameof(color_15_var),
             BindingConnectionVar = "Color_15_Connection",
             InIndex = 16,
             IsIn = true,
             Label = "color 15",
             conection_mem_offset_addr = 185,
             var_mem_offset_addr = 136,
             ConID = 49
         };

         public umsrBlockConnection Color_16_Connection { get; set; } = new umsrBlockConnection
         {
             DataType = BlockConnectionDataTyp.int_type,
             DefaultValue = "0",
             ShowDiagramLine = false,
             Desc = Resources.API_Strings.BF_analog_ios__RGB_LINE__nin__COLOR_16__Desc,
             BindingVar = nameof(color_16_var),
             BindingConnectionVar = "Color_16_Connection",
             InIndex = 17,
             IsIn = true,
             Label = "color 16",
             conection_mem_offset_addr = 187,
             var_mem_offset_addr = 140,
             ConID = 50
         };

         /// <summary>
         /// Colour all takes InIndex 18, the value slot right after colour 16 (144), and connection
         /// pair 189.
         /// </summary>
         public umsrBlockConnection Color_All_Connection { get; set; } = new umsrBlockConnection
         {
             DataType = BlockConnectionDataTyp.int_type,
             DefaultValue = "0",
             ShowDiagramLine = false,
             Desc = Resources.API_Strings.BF_analog_ios__RGB_LINE__nin__COLOR_ALL__Desc,
             BindingVar = nameof(color_all_var),
             BindingConnectionVar = "Color_All_Connection",
             InIndex = 18,
             IsIn = true,
             Label = "color all",
             conection_mem_offset_addr = 189,
             var_mem_offset_addr = 144,
             ConID = 51
         };

         /// <summary>
         /// Select is the last input, InIndex 19: value at 148, pair at 191, so the connection
         /// bytes end at 192.
         /// </summary>
         public umsrBlockConnection Select_Connection { get; set; } = new umsrBlockConnection
         {
             DataType = BlockConnectionDataTyp.int_type,
             DefaultValue = "0",
             ShowDiagramLine = false,
             Desc = Resources.API_Strings.BF_analog_ios__RGB_LINE__nin__SELECT__Desc,
             BindingVar = nameof(select_var),
             BindingConnectionVar = "Select_Connection",
             InIndex = 19,
             IsIn = true,
             Label = "select",
             conection_mem_offset_addr = 191,
             var_mem_offset_addr = 148,
             ConID = 52
         };

         /// <summary>
         /// Editable one-byte setting bound to pos_var. It is listed only in InternVariableList,
         /// has no connection offsets, and has no valsel in the GetInConValue and SetInConValue
         /// switches.
         /// </summary>
         public umsrInternVarDesc Pos_InternVarDesc { get; set; } = new umsrInternVarDesc
         {
             DataType = BlockConnectionDataTyp.uint8_type,
             DefaultValue = "0",
             BindingConnectionVar = "Pos_InternVarDesc",
             Desc = Resources.API_Strings.BF_analog_ios__RGB_LINE__setting__POS__Desc,
             BindingVar = nameof(pos_var),
             CanEdit = true,
             Label = "pos"
         };

          /// <summary>
          /// Record offsets read by WriteInValaue. They must equal the var_mem_offset_addr of the
          /// matching connection and the literal offsets in the property setters, which do not read
          /// these fields; since the fields are public and mutable, changing one moves only
          /// WriteInValaue's target.
          /// </summary>
          public int color_1_var_memaddr = 80;
public int color_2_var_memaddr = 84;
public int color_3_var_memaddr = 88;
public int color_4_var_memaddr = 92;
public int color_5_var_memaddr = 96;
public int color_6_var_memaddr = 100;
public int color_7_var_memaddr = 104;
public int color_8_var_memaddr = 108;
public int color_9_var_memaddr = 112;
public int color_10_var_memaddr = 116;
public int color_11_var_memaddr = 120;
public int color_12_var_memaddr = 124;
public int color_13_var_memaddr = 128;
public int color_14_var_memaddr = 132;
public int color_15_var_memaddr = 136;
public int color_16_var_memaddr = 140;
public int color_all_var_memaddr = 144;
public int select_var_memaddr = 148;
/// <summary>
/// 152 is the last value byte; the connection pairs start right after it at 153.
/// </summary>
public int pos_var_memaddr = 152;

        /// <summary>
        /// Defaults only; Id is not assigned here.
        /// </summary>
        public umsrBlock_Analog_Ios_RGB_Line(umsrDevice dev)
            : base(dev)
        {
            SetDefaults();
        }

        /// <summary>
        /// Builds a fresh block for a known Id. SetDefaults already calls InitByExtCode once,
        /// before MetaInfo.ExtCode holds the caller's value; the second call here comes after that
        /// assignment, so it is the one that sees the given ExtCode.
        /// </summary>
        public umsrBlock_Analog_Ios_RGB_Line(umsrDevice dev, byte id, int ExtCode = 0)
            : base(dev)
        {
            Id = id;
            SetDefaults();
            MetaInfo.ExtCode = ExtCode;
            InitByExtCode();
        }

        /// <summary>
        /// Builds a block from a stored byte record. SetDefaults must come first: it zeroes the
        /// values and resets every connection to BlockId 0xFF and ValSel 0, so running it after
        /// BlockInit would overwrite whatever BlockInit had set in those fields.
        /// </summary>
        public umsrBlock_Analog_Ios_RGB_Line(umsrDevice dev, byte id, byte[] ba)
            : base(dev)
        {
            Id = id;
            SetDefaults();
            BlockInit(id, ba);
            // InitByExtCode runs once more here because the call inside SetDefaults came before
            // the record was read.
            InitByExtCode();
        }

        /// <summary>
        /// Restores the starting state: identity and texts, MetaInfo layout, the state bits, all
        /// nineteen values, then a fresh connection list and finally InitByExtCode.
        /// InitConnektionLists comes after the values, and InitByExtCode comes last.
        /// </summary>
        public override void SetDefaults()
        {
            // DataLength is the live data from record offset 60: 8 state bytes, 12 GPIO bytes,
            // 18 four-byte ints and the pos byte (60..152). The connection bytes follow it.
            DataLength = 93;
            // BlockCode and the group texts come from the analog ios group; FunctionCode is what
            // singles out this function inside that group.
            BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_ANALOG_IOS;
            BlockName = Resources.API_Strings.BFGroup__analog_ios__Name;
            BlockLabel = "a";
            BlockDesc = Resources.API_Strings.BFGroup__analog_ios__Desc;
            FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ANALOG_IOS_RGB_LINE;

            Name = Resources.API_Strings.BF_analog_ios__RGB_LINE__Name;
            Desc = Resources.API_Strings.BF_analog_ios__RGB_LINE__Desc;
            Label = "rgbL";
            SymbolFile = "block_image2/rgbled_state.png";
            SymbolFileOrg = "block_image2/rgbled_state.png";
            ValueVataTyp = 0; 
            IsRealIO = true; 

            MetaInfo.Format = 3;
            MetaInfo.Name = Resources.API_Strings.BF_analog_ios__RGB_LINE__DefaultName;
            MetaInfo.PosX = 0;
            MetaInfo.PosY = 0;
            MetaInfo.ImgAlt = 0;
            MetaInfo.SizeY = 100;
            MetaInfo.Unit = @"";
            MetaInfo.Setting = 0xFFFF;
            Param = 0;
            // When ParamBitField is null the ?. skips the change notification, and Param is still
            // set to 0.
            ParamBitField?.AllPropertychanged();
            // DigiStateIn is cleared and then only bit 0 is set, so afterwards enable reads true
            // and set all false, matching the connections' DefaultValue strings.
            DigiStateIn = 0x0;
           
            	 DigiStateIn = 0;
	 DigiStateIn  |= 0x1;
// These go through the property setters. Each setter returns early when the value is already 0, so
// a new object sends nothing; on a block that already holds a non-zero value and has a Device with
// commands, each such value is written to the device as 0 and raises PropertyChanged.
color_1_var = 0;
color_2_var = 0;
color_3_var = 0;
color_4_var = 0;
color_5_var = 0;
color_6_var = 0;
color_7_var = 0;
color_8_var = 0;
color_9_var = 0;
color_10_var = 0;
color_11_var = 0;
color_12_var = 0;
color_13_var = 0;
color_14_var = 0;
color_15_var = 0;
color_16_var = 0;
color_all_var = 0;
select_var = 0;
pos_var = 0;
            // Rebuilds the connection arrays and resets every input's BlockId and ValSel, so any
            // link made before this call is dropped.
            InitConnektionLists();
            InitByExtCode();
        }

        /// <summary>
        /// Reads the block-specific part of a record starting at pos and leaves pos 113 bytes
        /// further on. Values go into the backing fields, so no PropertyChanged is raised and
        /// nothing is sent to the device. A buffer shorter than pos + 113 makes
        /// BitConverter.ToInt32 or the array index throw part way, after some fields have already
        /// changed.
        /// </summary>
        public override void InitBlockDetails(byte id, byte[] ba, ref int pos)
        {
            // The read order must match GetBlockDetails and the offsets 80 to 148; swapping two
            // lines swaps those two values.
            _color_1_var = BitConverter.ToInt32(ba, pos);
            pos = pos + 4;
_color_2_var = BitConverter.ToInt32(ba, pos);
            pos = pos + 4;
_color_3_var = BitConverter.ToInt32(ba, pos);
            pos = pos + 4;
_color_4_var = BitConverter.ToInt32(ba, pos);
            pos = pos + 4;
_color_5_var = BitConverter.ToInt32(ba, pos);
            pos = pos + 4;
_color_6_var = BitConverter.ToInt32(ba, pos);
            pos = pos + 4;
_color_7_var = BitConverter.ToInt32(ba, pos);
            pos = pos + 4;
_color_8_var = BitConverter.ToInt32(ba, pos);
            pos = pos + 4;
_color_9_var = BitConverter.ToInt32(ba, pos);
            pos = pos + 4;
_color_10_var = BitConverter.ToInt32(ba, pos);
            pos = pos + 4;
_color_11_var = BitConverter.ToInt32(ba, pos);
            pos = pos + 4;
_color_12_var = BitConverter.ToInt32(ba, pos);
            pos = pos + 4;
_color_13_var = BitConverter.ToInt32(ba, pos);
            pos = pos + 4;
_color_14_var = BitConverter.ToInt32(ba, pos);
            pos = pos + 4;
_color_15_var = BitConverter.ToInt32(ba, pos);
            pos = pos + 4;
_color_16_var = BitConverter.ToInt32(ba, pos);
            pos = pos + 4;
_color_all_var = BitConverter.ToInt32(ba, pos);
            pos = pos + 4;
_select_var = BitConverter.ToInt32(ba, pos);
            pos = pos + 4;
// The pos setting is one byte, so pos moves by 1 here, not 4.
_pos_var = (byte)ba[pos];
            pos = pos + 1;
// Connection pairs follow in InIndex order, enable first and select last, the same order that
// InitConnektionLists builds and GetBlockDetails writes. Example: with pos at p on entry, the
// enable pair is read from p + 73 and p + 74.
Enable_Connection.BlockId = ba[pos];
            pos = pos + 1;
            Enable_Connection.ValSel = ba[pos];
            pos = pos + 1;
Set_All_Connection.BlockId = ba[pos];
            pos = pos + 1;
            Set_All_Connection.ValSel = ba[pos];
            pos = pos + 1;
Color_1_Connection.BlockId = ba[pos];
            pos = pos + 1;
            Color_1_Connection.ValSel = ba[pos];
            pos = pos + 1;
Color_2_Connection.BlockId = ba[pos];
            pos = pos + 1;
            Color_2_Connection.ValSel = ba[pos];
            pos = pos + 1;
Color_3_Connection.BlockId = ba[pos];
            pos = pos + 1;
            Color_3_Connection.ValSel = ba[pos];
            pos = pos + 1;
Color_4_Connection.BlockId = ba[pos];
            pos = pos + 1;
            Color_4_Connection.ValSel = ba[pos];
            pos = pos + 1;
Color_5_Connection.BlockId = ba[pos];
            pos = pos + 1;
            Color_5_Connection.ValSel = ba[pos];
            pos = pos + 1;
Color_6_Connection.BlockId = ba[pos];
            pos = pos + 1;
            Color_6_Connection.ValSel = ba[pos];
            pos = pos + 1;
Color_7_Connection.BlockId = ba[pos];
            pos = pos + 1;
            Color_7_Connection.ValSel = ba[pos];
            pos = pos + 1;
Color_8_Connection.BlockId = ba[pos];
            pos = pos + 1;
            Color_8_Connection.ValSel = ba[pos];
            pos = pos + 1;
Color_9_Connection.BlockId = ba[pos];
            pos = pos + 1;
            Color_9_Connection.ValSel = ba[pos];
            pos = pos + 1;
Color_10_Connection.BlockId = ba[pos];
            pos = pos + 1;
            Color_10_Connection.ValSel = ba[pos];
            pos = pos + 1;
Color_11_Connection.BlockId = ba[pos];
            pos = pos + 1;
            Color_11_Connection.ValSel = ba[pos];
            pos = pos + 1;
Color_12_Connection.BlockId = ba[pos];
            pos = pos + 1;
            Color_12_Connection.ValSel = ba[pos];
            pos = pos + 1;
Color_13_Connection.BlockId = ba[pos];
            pos = pos + 1;
            Color_13_Connection.ValSel = ba[pos];
            pos = pos + 1;
Color_14_Connection.BlockId = ba[pos];
            pos = pos + 1;
            Color_14_Connection.ValSel = ba[pos];
            pos = pos + 1;
Color_15_Connection.BlockId = ba[pos];
            pos = pos + 1;
            Color_15_Connection.ValSel = ba[pos];
            pos = pos + 1;
Color_16_Connection.BlockId = ba[pos];
            pos = pos + 1;
            Color_16_Connection.ValSel = ba[pos];
            pos = pos + 1;
Color_All_Connection.BlockId = ba[pos];
            pos = pos + 1;
            Color_All_Connection.ValSel = ba[pos];
            pos = pos + 1;
Select_Connection.BlockId = ba[pos];
            pos = pos + 1;
            Select_Connection.ValSel = ba[pos];
            pos = pos + 1;

        }

        /// <summary>
        /// update all variables defined in the block. e
        /// Example: digital inputs, memory, ...
        /// </summary>
        /// <param name="ba"></param>
        /// <param name="pos"></param>
        public override void BlockDataDetailsUpdate(byte[] ba, ref int pos)
        {
            // Refreshes only the values part of a record, 73 bytes from pos: the same ints and
            // byte as InitBlockDetails, without the connection pairs, which stay as they are. Each
            // value is compared with its backing field and is stored and announced through
            // PropertyChanged only when it differs, so listeners get one event per value that
            // really changed and nothing is written back to the device.
            int itmp;
            byte btmp;

            // Example: if only colour 3 goes from 0 to 255, only the color_3_var event fires; the
            // other seventeen ints and pos_var are read and skipped. pos still moves 4 bytes per
            // int whether or not the value changed, which keeps the later fields aligned.
            itmp = BitConverter.ToInt32(ba, pos);         pos = pos + 4; if (_color_1_var != itmp) { _color_1_var = itmp; OnPropertyChanged(new PropertyChangedEventArgs(nameof(color_1_var))); }
itmp = BitConverter.ToInt32(ba, pos);         pos = pos + 4; if (_color_2_var != itmp) { _color_2_var = itmp; OnPropertyChanged(new PropertyChangedEventArgs(nameof(color_2_var))); }
itmp = BitConverter.ToInt32(ba, pos);         pos = pos + 4; if (_color_3_var != itmp) { _color_3_var = itmp; OnPropertyChanged(new PropertyChangedEventArgs(nameof(color_3_var))); }
itmp = BitConverter.ToInt32(ba, pos);         pos = pos + 4; if (_color_4_var != itmp) { _color_4_var = itmp; OnPropertyChanged(new PropertyChangedEventArgs(nameof(color_4_var))); }
itmp = BitConverter.ToInt32(ba, pos);         pos = pos + 4; if (_color_5_var != itmp) { _color_5_var = itmp; OnPropertyChanged(new PropertyChangedEventArgs(nameof(color_5_var))); }
itmp = BitConverter.ToInt32(ba, pos);         pos = pos + 4; if (_color_6_var != itmp) { _color_6_var = itmp; OnPropertyChanged(new PropertyChangedEventArgs(nameof(color_6_var))); }
itmp = BitConverter.ToInt32(ba, pos);         pos = pos + 4; if (_color_7_var != itmp) { _color_7_var = itmp; OnPropertyChanged(new PropertyChangedEventArgs(nameof(color_7_var))); }
itmp = BitConverter.ToInt32(ba, pos);         pos = pos + 4; if (_color_8_var != itmp) { _color_8_var = itmp; OnPropertyChanged(new PropertyChangedEventArgs(nameof(color_8_var))); }
itmp = BitConverter.ToInt32(ba, pos);         pos = pos + 4; if (_color_9_var != itmp) { _color_9_var = itmp; OnPropertyChanged(new PropertyChangedEventArgs(nameof(color_9_var))); }
itmp = BitConverter.ToInt32(ba, pos);         pos = pos + 4; if (_color_10_var != itmp) { _color_10_var = itmp; OnPropertyChanged(new PropertyChangedEventArgs(nameof(color_10_var))); }
itmp = BitConverter.ToInt32(ba, pos);         pos = pos + 4; if (_color_11_var != itmp) { _color_11_var = itmp; OnPropertyChanged(new PropertyChangedEventArgs(nameof(color_11_var))); }
itmp = BitConverter.ToInt32(ba, pos);         pos = pos + 4; if (_color_12_var != itmp) { _color_12_var = itmp; OnPropertyChanged(new PropertyChangedEventArgs(nameof(color_12_var))); }
itmp = BitConverter.ToInt32(ba, pos);         pos = pos + 4; if (_color_13_var != itmp) { _color_13_var = itmp; OnPropertyChanged(new PropertyChangedEventArgs(nameof(color_13_var))); }
itmp = BitConverter.ToInt32(ba, pos);         pos = pos + 4; if (_color_14_var != itmp) { _color_14_var = itmp; OnPropertyChanged(new PropertyChangedEventArgs(nameof(color_14_var))); }
itmp = BitConverter.ToInt32(ba, pos);         pos = pos + 4; if (_color_15_var != itmp) { _color_15_var = itmp; OnPropertyChanged(new PropertyChangedEventArgs(nameof(color_15_var))); }
itmp = BitConverter.ToInt32(ba, pos);         pos = pos + 4; if (_color_16_var != itmp) { _color_16_var = itmp; OnPropertyChanged(new PropertyChangedEventArgs(nameof(color_16_var))); }
itmp = BitConverter.ToInt32(ba, pos);         pos = pos + 4; if (_color_all_var != itmp) { _color_all_var = itmp; OnPropertyChanged(new PropertyChangedEventArgs(nameof(color_all_var))); }
itmp = BitConverter.ToInt32(ba, pos);         pos = pos + 4; if (_select_var != itmp) { _select_var = itmp; OnPropertyChanged(new PropertyChangedEventArgs(nameof(select_var))); }
// Last step: pos ends 73 bytes after where it started.
btmp = (byte)ba[pos];                         pos = pos + 1; if (_pos_var != btmp) { _pos_var = btmp; OnPropertyChanged(new PropertyChangedEventArgs(nameof(pos_var))); }
        }

        /// <summary>
        /// Serializes the block-specific part of a record so that InitBlockDetails can read it back
        /// unchanged. Values are taken through the property getters, which return the backing
        /// fields, so writing raises no event and sends nothing to the device.
        /// </summary>
        public override void GetBlockDetails(byte id, byte[] ba, ref int pos)
        {
            // This writes the mirror image of InitBlockDetails. The buffer must have room for
            // 113 bytes from pos onward (73 value bytes, 40 connection bytes), or the copy throws.
            byte[] ba1 = BitConverter.GetBytes(color_1_var);
            // BitConverter.GetBytes of an int always yields four bytes, so ba1.Length and the
            // fixed step of 4 agree.
            Buffer.BlockCopy(ba1, 0, ba, pos, ba1.Length); pos = pos + 4;
ba1 = BitConverter.GetBytes(color_2_var);
            Buffer.BlockCopy(ba1, 0, ba, pos, ba1.Length); pos = pos + 4;
ba1 = BitConverter.GetBytes(color_3_var);
            Buffer.BlockCopy(ba1, 0, ba, pos, ba1.Length); pos = pos + 4;
ba1 = BitConverter.GetBytes(color_4_var);
            Buffer.BlockCopy(ba1, 0, ba, pos, ba1.Length); pos = pos + 4;
ba1 = BitConverter.GetBytes(color_5_var);
            Buffer.BlockCopy(ba1, 0, ba, pos, ba1.Length); pos = pos + 4;
ba1 = BitConverter.GetBytes(color_6_var);
            Buffer.BlockCopy(ba1, 0, ba, pos, ba1.Length); pos = pos + 4;
ba1 = BitConverter.GetBytes(color_7_var);
            Buffer.BlockCopy(ba1, 0, ba, pos, ba1.Length); pos = pos + 4;
ba1 = BitConverter.GetBytes(color_8_var);
            Buffer.BlockCopy(ba1, 0, ba, pos, ba1.Length); pos = pos + 4;
ba1 = BitConverter.GetBytes(color_9_var);
            Buffer.BlockCopy(ba1, 0, ba, pos, ba1.Length); pos = pos + 4;
ba1 = BitConverter.GetBytes(color_10_var);
            Buffer.BlockCopy(ba1, 0, ba, pos, ba1.Length); pos = pos + 4;
ba1 = BitConverter.GetBytes(color_11_var);
            Buffer.BlockCopy(ba1, 0, ba, pos, ba1.Length); pos = pos + 4;
ba1 = BitConverter.GetBytes(color_12_var);
            Buffer.BlockCopy(ba1, 0, ba, pos, ba1.Length); pos = pos + 4;
ba1 = BitConverter.GetBytes(color_13_var);
            Buffer.BlockCopy(ba1, 0, ba, pos, ba1.Length); pos = pos + 4;
ba1 = BitConverter.GetBytes(color_14_var);
            Buffer.BlockCopy(ba1, 0, ba, pos, ba1.Length); pos = pos + 4;
ba1 = BitConverter.GetBytes(color_15_var);
            Buffer.BlockCopy(ba1, 0, ba, pos, ba1.Length); pos = pos + 4;
ba1 = BitConverter.GetBytes(color_16_var);
            Buffer.BlockCopy(ba1, 0, ba, pos, ba1.Length); pos = pos + 4;
ba1 = BitConverter.GetBytes(color_all_var);
            Buffer.BlockCopy(ba1, 0, ba, pos, ba1.Length); pos = pos + 4;
ba1 = BitConverter.GetBytes(select_var);
            Buffer.BlockCopy(ba1, 0, ba, pos, ba1.Length); pos = pos + 4;
// pos_var is stored as a single byte at the spot that matches record offset 152, ahead of the
// twenty connection pairs.
ba[pos] = pos_var; pos = pos + 1;
// Connection pairs go out in InIndex order, BlockId then ValSel, mirroring the read side; the last
// byte written is Select_Connection.ValSel.
ba[pos] = Enable_Connection.BlockId;
            pos = pos + 1;
            ba[pos] = Enable_Connection.ValSel;
            pos = pos + 1;
ba[pos] = Set_All_Connection.BlockId;
            pos = pos + 1;
            ba[pos] = Set_All_Connection.ValSel;
            pos = pos + 1;
ba[pos] = Color_1_Connection.BlockId;
            pos = pos + 1;
            ba[pos] = Color_1_Connection.ValSel;
            pos = pos + 1;
ba[pos] = Color_2_Connection.BlockId;
            pos = pos + 1;
            ba[pos] = Color_2_Connection.ValSel;
            pos = pos + 1;
ba[pos] = Color_3_Connection.BlockId;
            pos = pos + 1;
            ba[pos] = Color_3_Connection.ValSel;
            pos = pos + 1;
ba[pos] = Color_4_Connection.BlockId;
            pos = pos + 1;
            ba[pos] = Color_4_Connection.ValSel;
            pos = pos + 1;
ba[pos] = Color_5_Connection.BlockId;
            pos = pos + 1;
            ba[pos] = Color_5_Connection.ValSel;
            pos = pos + 1;
ba[pos] = Color_6_Connection.BlockId;
            pos = pos + 1;
            ba[pos] = Color_6_Connection.ValSel;
            pos = pos + 1;
ba[pos] = Color_7_Connection.BlockId;
            pos = pos + 1;
            ba[pos] = Color_7_Connection.ValSel;
            pos = pos + 1;
ba[pos] = Color_8_Connection.BlockId;
            pos = pos + 1;
            ba[pos] = Color_8_Connection.ValSel;
            pos = pos + 1;
ba[pos] = Color_9_Connection.BlockId;
            pos = pos + 1;
            ba[pos] = Color_9_Connection.ValSel;
            pos = pos + 1;
ba[pos] = Color_10_Connection.BlockId;
            pos = pos + 1;
            ba[pos] = Color_10_Connection.ValSel;
            pos = pos + 1;
ba[pos] = Color_11_Connection.BlockId;
            pos = pos + 1;
            ba[pos] = Color_11_Connection.ValSel;
            pos = pos + 1;
ba[pos] = Color_12_Connection.BlockId;
            pos = pos + 1;
            ba[pos] = Color_12_Connection.ValSel;
            pos = pos + 1;
ba[pos] = Color_13_Connection.BlockId;
            pos = pos + 1;
            ba[pos] = Color_13_Connection.ValSel;
            pos = pos + 1;
ba[pos] = Color_14_Connection.BlockId;
            pos = pos + 1;
            ba[pos] = Color_14_Connection.ValSel;
            pos = pos + 1;
ba[pos] = Color_15_Connection.BlockId;
            pos = pos + 1;
            ba[pos] = Color_15_Connection.ValSel;
            pos = pos + 1;
ba[pos] = Color_16_Connection.BlockId;
            pos = pos + 1;
            ba[pos] = Color_16_Connection.ValSel;
            pos = pos + 1;
ba[pos] = Color_All_Connection.BlockId;
            pos = pos + 1;
            ba[pos] = Color_All_Connection.ValSel;
            pos = pos + 1;
ba[pos] = Select_Connection.BlockId;
            pos = pos + 1;
            ba[pos] = Select_Connection.ValSel;
            pos = pos + 1;

        }

#region editorvar

/// <summary>
/// Editor view of bit 0 of DigiStateIn. The setter changes only the local state word and notifies
/// only when the bit really flips. Unlike the value setters below, it sends nothing to the device;
/// WriteInValaue(0) sends the state word.
/// </summary>
public bool digin_Enable
{
	get { return  (DigiStateIn & 0x1) != 0;}
	// Clearing ANDs with 0xFFFE, which keeps bits 1 to 15. Example: 0x3 becomes 0x2, so bit 1
	// stays set.
	set { bool btmp = (DigiStateIn & 0x1) != 0; if (value != btmp) { if (value) DigiStateIn |= 0x1; else DigiStateIn &= 0xFFFE; OnPropertyChanged(nameof(digin_Enable)); } }
}


       

         /// <summary>
         /// Reports enable from DigiStateIn_Bit0, the name that Enable_Connection binds to.
         /// </summary>
         public override bool IsEnableInSet
        {
            get
            {
				return DigiStateIn_Bit0 != 0;
            }

            // The setter is empty, so assigning IsEnableInSet changes nothing; enable is changed
            // through digin_Enable or SetInConValue with valsel 0.
            set
            {
            }
        }
        
/// <summary>
/// Bit 1 counterpart of digin_Enable, cleared with 0xFFFD. Example: 0x3 becomes 0x1.
/// </summary>
public bool digin_Set_All
{
	get { return  (DigiStateIn & 0x2) != 0;}
	set { bool btmp = (DigiStateIn & 0x2) != 0; if (value != btmp) { if (value) DigiStateIn |= 0x2; else DigiStateIn &= 0xFFFD; OnPropertyChanged(nameof(digin_Set_All)); } }
}


       
/// <summary>
/// Every value property works the same way. An equal value returns at once, with no device write
/// and no event. Otherwise the four bytes of the new value are sent to address Id*200 + offset, and
/// then the value is stored and announced. Example: for Id 3, colour 1 goes to 3*200 + 80 = 680
/// with length 4.
/// </summary>
public int color_1_var
{
	get { return _color_1_var; }
	set {if (_color_1_var == value)return;
		// The device call comes before the field is stored. With no Device or no commands, only
		// the local value and the event change. If the call throws, the field keeps its old value
		// and no event is raised.
		if(Device != null && Device.commands!=null) Device.commands.umsr_BlockSetBlockConfig((uint)Id*200 + 80, (byte)4, BitConverter.GetBytes(value));
		_color_1_var = value; OnPropertyChanged(new PropertyChangedEventArgs(nameof(color_1_var)));}
}



public int color_2_var
{
	get { return _color_2_var; }
	set {if (_color_2_var == value)return;
		if(Device != null && Device.commands!=null) Device.commands.umsr_BlockSetBlockConfig((uint)Id*200 + 84, (byte)4, BitConverter.GetBytes(value));
		_color_2_var = value; OnPropertyChanged(new PropertyChangedEventArgs(nameof(color_2_var)));}
}



public int color_3_var
{
	get { return _color_3_var; }
	set {if (_color_3_var == value)return;
		if(Device != null && Device.commands!=null) Device.commands.umsr_BlockSetBlockConfig((uint)Id*200 + 88, (byte)4, BitConverter.GetBytes(value));
		_color_3_var = value; OnPropertyChanged(new PropertyChangedEventArgs(nameof(color_3_var)));}
}



public int color_4_var
{
	get { return _color_4_var; }
	set {if (_color_4_var == value)return;
		if(Device != null && Device.commands!=null) Device.commands.umsr_BlockSetBlockConfig((uint)Id*200 + 92, (byte)4, BitConverter.GetBytes(value));
		_color_4_var = value; OnPropertyChanged(new PropertyChangedEventArgs(nameof(color_4_var)));}
}



public int color_5_var
{
	get { return _color_5_var; }
	set {if (_color_5_var == value)return;
		if(Device != null && Device.commands!=null) Device.commands.umsr_BlockSetBlockConfig((uint)Id*200 + 96, (byte)4, BitConverter.GetBytes(value));
		_color_5_var = value; OnPropertyChanged(new PropertyChangedEventArgs(nameof(color_5_var)));}
}



public int color_6_var
{
	get { return _color_6_var; }
	set {if (_color_6_var == value)return;
		if(Device != null && Device.commands!=null) Device.commands.umsr_BlockSetBlockConfig((uint)Id*200 + 100, (byte)4, BitConverter.GetBytes(value));
		_color_6_var = value; OnPropertyChanged(new PropertyChangedEventArgs(nameof(color_6_var)));}
}



public int color_7_var
{
	get { return _color_7_var; }
	set {if (_color_7_var == value)return;
		if(Device != null && Device.commands!=null) Device.commands.umsr_BlockSetBlockConfig((uint)Id*200 + 104, (byte)4, BitConverter.GetBytes(value));
		_color_7_var = value; OnPropertyChanged(new PropertyChangedEventArgs(nameof(color_7_var)));}
}



public int color_8_var
{
	get { return _color_8_var; }
	set {if (_color_8_var == value)return;
		if(Device != null && Device.commands!=null) Device.commands.umsr_BlockSetBlockConfig((uint)Id*200 + 108, (byte)4, BitConverter.GetBytes(value));
		_color_8_var = value; OnPropertyChanged(new PropertyChangedEventArgs(nameof(color_8_var)));}
}



public int color_9_var
{
	get { return _color_9_var; }
	set {if (_color_9_var == value)return;
		if(Device != null && Device.commands!=null) Device.commands.umsr_BlockSetBlockConfig((uint)Id*200 + 112, (byte)4, BitConverter.GetBytes(value));
		_color_9_var = value; OnPropertyChanged(new PropertyChangedEventArgs(nameof(color_9_var)));}
}



public int color_10_var
{
	get { return _color_10_var; }
	set {if (_color_10_var == value)return;
		if(Device != null && Device.commands!=null) Device.commands.umsr_BlockSetBlockConfig((uint)Id*200 + 116, (byte)4, BitConverter.GetBytes(value));
		_color_10_var = value; OnPropertyChanged(new PropertyChangedEventArgs(nameof(color_10_var)));}
}



public int color_11_var
{
	get { return _color_11_var; }
	set {if (_color_11_var == value)return;
		if(Device != null && Device.commands!=null) Device.commands.umsr_BlockSetBlockConfig((uint)Id*200 + 120, (byte)4, BitConverter.GetBytes(value));
		_color_11_var = value; OnPropertyChanged(new PropertyChangedEventArgs(nameof(color_11_var)));}
}



public int color_12_var
{
	get { return _color_12_var; }
	set {if (_color_12_var == value)return;
		if(Device != null && Device.commands!=null) Device.commands.umsr_BlockSetBlockConfig((uint)Id*200 + 124, (byte)4, BitConverter.GetBytes(value));
		_color_12_var = value; OnPropertyChanged(new PropertyChangedEventArgs(nameof(color_12_var)));}
}



public int color_13_var
{
	get { return _color_13_var; }
	set {if (_color_13_var == value)return;
		if(Device != null && Device.commands!=null) Device.commands.umsr_BlockSetBlockConfig((uint)Id*200 + 128, (byte)4, BitConverter.GetBytes(value));
		_color_13_var = value; OnPropertyChanged(new PropertyChangedEventArgs(nameof(color_13_var)));}
}



public int color_14_var
{
	get { return _color_14_var; }
	set {if (_color_14_var == value)return;
		if(Device != null && Device.commands!=null) Device.commands.umsr_BlockSetBlockConfig((uint)Id*200 + 132, (byte)4, BitConverter.GetBytes(value));
		_color_14_var = value; OnPropertyChanged(new PropertyChangedEventArgs(nameof(color_14_var)));}
}



public int color_15_var
{
	get { return _color_15_var; }
	set {if (_color_15_var == value)return;
		if(Device != null && Device.commands!=null) Device.commands.umsr_BlockSetBlockConfig((uint)Id*200 + 136, (byte)4, BitConverter.GetBytes(value));
		_color_15_var = value; OnPropertyChanged(new PropertyChangedEventArgs(nameof(color_15_var)));}
}



public int color_16_var
{
	get { return _color_16_var; }
	set {if (_color_16_var == value)return;
		if(Device != null && Device.commands!=null) Device.commands.umsr_BlockSetBlockConfig((uint)Id*200 + 140, (byte)4, BitConverter.GetBytes(value));
		_color_16_var = value; OnPropertyChanged(new PropertyChangedEventArgs(nameof(color_16_var)));}
}



/// <summary>
/// Colour all goes to Id*200 + 144.
/// </summary>
public int color_all_var
{
	get { return _color_all_var; }
	set {if (_color_all_var == value)return;
		if(Device != null && Device.commands!=null) Device.commands.umsr_BlockSetBlockConfig((uint)Id*200 + 144, (byte)4, BitConverter.GetBytes(value));
		_color_all_var = value; OnPropertyChanged(new PropertyChangedEventArgs(nameof(color_all_var)));}
}



/// <summary>
/// Select goes to Id*200 + 148, the last four-byte slot.
/// </summary>
public int select_var
{
	get { return _select_var; }
	set {if (_select_var == value)return;
		if(Device != null && Device.commands!=null) Device.commands.umsr_BlockSetBlockConfig((uint)Id*200 + 148, (byte)4, BitConverter.GetBytes(value));
		_select_var = value; OnPropertyChanged(new PropertyChangedEventArgs(nameof(select_var)));}
}


/// <summary>
/// The pos setting is sent to Id*200 + 152 with a length of 1. This setter is the only path in this
/// class that writes pos_var to the device, because WriteInValaue has no case for it.
/// </summary>
public byte pos_var
{
	get { return _pos_var; }
	set {if (_pos_var == value)return;
		if(Device != null && Device.commands!=null) Device.commands.umsr_BlockSetBlockConfig((uint)Id*200 + 152, (byte)1, BitConverter.GetBytes((short)value));
		_pos_var = (byte)value; OnPropertyChanged(new PropertyChangedEventArgs(nameof(pos_var)));}
}




#endregion

#region Connection
        /// <summary>
        /// Definiert alle Eingänge und Ausänge
        /// Setzt
        /// .NumericOutConnectionCount
        /// .NumericInConnectionCout
        /// .DigitalOutConnectionCount
        /// .DigitalInConnectionCount
        /// .InConnectionList () {get;set;}
        /// .OutConnectionList () {get;set;}
        /// .InternVariableList () {get;set;}
        /// </summary>
        public void InitConnektionLists()
        {
            // Rebuilds InConnectionList, OutConnectionList, InternVariableList and the four
            // connection counts. Inputs are added in InIndex order, so InConnectionList[n] is the
            // input with valsel n; the record readers and writers assume that same order.
            List<umsrBlockConnection> listIN = new List<umsrBlockConnection>();
            List<umsrBlockConnection> listOut = new List<umsrBlockConnection>();
            List<umsrInternVarDesc> listVar = new List<umsrInternVarDesc>();

            // Each input is reset to BlockId 0xFF and ValSel 0 before it is listed. The same
            // connection objects are reused rather than recreated, so a second call wipes links
            // that InitBlockDetails read earlier.
            Enable_Connection.BlockId = 0xFF;
            Enable_Connection.ValSel = 0;
            listIN.Add(Enable_Connection);
Set_All_Connection.BlockId = 0xFF;
            Set_All_Connection.ValSel = 0;
            listIN.Add(Set_All_Connection);
Color_1_Connection.BlockId = 0xFF;
            Color_1_Connection.ValSel = 0;
            listIN.Add(Color_1_Connection);
Color_2_Connection.BlockId = 0xFF;
            Color_2_Connection.ValSel = 0;
            listIN.Add(Color_2_Connection);
Color_3_Connection.BlockId = 0xFF;
            Color_3_Connection.ValSel = 0;
            listIN.Add(Color_3_Connection);
Color_4_Connection.BlockId = 0xFF;
            Color_4_Connection.ValSel = 0;
            listIN.Add(Color_4_Connection);
Color_5_Connection.BlockId = 0xFF;
            Color_5_Connection.ValSel = 0;
            listIN.Add(Color_5_Connection);
Color_6_Connection.BlockId = 0xFF;
            Color_6_Connection.ValSel = 0;
            listIN.Add(Color_6_Connection);
Color_7_Connection.BlockId = 0xFF;
            Color_7_Connection.ValSel = 0;
            listIN.Add(Color_7_Connection);
Color_8_Connection.BlockId = 0xFF;
            Color_8_Connection.ValSel = 0;
            listIN.Add(Color_8_Connection);
Color_9_Connection.BlockId = 0xFF;
            Color_9_Connection.ValSel = 0;
            listIN.Add(Color_9_Connection);
Color_10_Connection.BlockId = 0xFF;
            Color_10_Connection.ValSel = 0;
            listIN.Add(Color_10_Connection);
Color_11_Connection.BlockId = 0xFF;
            Color_11_Connection.ValSel = 0;
            listIN.Add(Color_11_Connection);
Color_12_Connection.BlockId = 0xFF;
            Color_12_Connection.ValSel = 0;
            listIN.Add(Color_12_Connection);
Color_13_Connection.BlockId = 0xFF;
            Color_13_Connection.ValSel = 0;
            listIN.Add(Color_13_Connection);
Color_14_Connection.BlockId = 0xFF;
            Color_14_Connection.ValSel = 0;
            listIN.Add(Color_14_Connection);
Color_15_Connection.BlockId = 0xFF;
            Color_15_Connection.ValSel = 0;
            listIN.Add(Color_15_Connection);
Color_16_Connection.BlockId = 0xFF;
            Color_16_Connection.ValSel = 0;
            listIN.Add(Color_16_Connection);
Color_All_Connection.BlockId = 0xFF;
            Color_All_Connection.ValSel = 0;
            listIN.Add(Color_All_Connection);
Select_Connection.BlockId = 0xFF;
            Select_Connection.ValSel = 0;
            listIN.Add(Select_Connection);
// The pos setting is the only internal variable. It is added to listVar only, so it gets no
// parentblock from the loops below.
listVar.Add(Pos_InternVarDesc);

            // The counts follow DataType: no outputs, eighteen numeric inputs (colours 1 to 16,
            // colour all, select) and two digital inputs (enable, set all).
            NumericOutConnectionCount = listOut.Where(b => b.DataType != BlockConnectionDataTyp.dig_type).Count();
            NumericInConnectionCout = listIN.Where(b => b.DataType != BlockConnectionDataTyp.dig_type).Count();
            DigitalOutConnectionCount = listOut.Where(b => b.DataType == BlockConnectionDataTyp.dig_type).Count();
            DigitalInConnectionCount = listIN.Where(b => b.DataType == BlockConnectionDataTyp.dig_type).Count();
            // Each input gets a back link to this block; the output loop runs over an empty list.
            foreach (var item in listIN)
            {
                item.parentblock = this;
            }
            foreach (var item in listOut)
            {
                item.parentblock = this;
            }
            // The arrays are snapshots of the lists, so anything added to a list after this line
            // would not reach them.
            InConnectionList = listIN.ToArray();
            OutConnectionList = listOut.ToArray();
            InternVariableList = listVar.ToArray();
        }




        /// <summary>
        /// Bool view of an input. Valsel 0 and 1 read the DigiStateIn bits; 2 to 19 read the
        /// integer values as true when non-zero, so colour 1 at -5 reads true. Any other valsel
        /// returns false and leaves val untouched, so callers must check the return value to tell a
        /// missing input from a false one.
        /// </summary>
        public override bool GetInConValue(int valsel, ref bool val)
        {
            switch (valsel)
            {
                case  0:
					val = (DigiStateIn & 0x1) != 0;
					return true;
                case  1:
					val = (DigiStateIn & 0x2) != 0;
					return true;
                case  2:
					val = (color_1_var != 0);
					return true;
                case  3:
					val = (color_2_var != 0);
					return true;
                case  4:
					val = (color_3_var != 0);
					return true;
                case  5:
					val = (color_4_var != 0);
					return true;
                case  6:
					val = (color_5_var != 0);
					return true;
                case  7:
					val = (color_6_var != 0);
					return true;
                case  8:
					val = (color_7_var != 0);
					return true;
                case  9:
					val = (color_8_var != 0);
					return true;
                case  10:
					val = (color_9_var != 0);
					return true;
                case  11:
					val = (color_10_var != 0);
					return true;
                case  12:
					val = (color_11_var != 0);
					return true;
                case  13:
					val = (color_12_var != 0);
					return true;
                case  14:
					val = (color_13_var != 0);
					return true;
                case  15:
					val = (color_14_var != 0);
					return true;
                case  16:
					val = (color_15_var != 0);
					return true;
                case  17:
					val = (color_16_var != 0);
					return true;
                case  18:
					val = (color_all_var != 0);
					return true;
                case  19:
					val = (select_var != 0);
					return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Int view: the digital bits come out as 0 or 1 and the numeric inputs as stored. An
        /// unknown valsel returns false with val unchanged.
        /// </summary>
        public override bool GetInConValue(int valsel, ref int val)
        {
            switch (valsel)
            {
                case  0:
					val = ((DigiStateIn & 0x1) != 0) ? 1 : 0;
					return true;
                case  1:
					val = ((DigiStateIn & 0x2) != 0) ? 1 : 0;
					return true;
                case  2:
					val = color_1_var;
					return true;
                case  3:
					val = color_2_var;
					return true;
                case  4:
					val = color_3_var;
					return true;
                case  5:
					val = color_4_var;
					return true;
                case  6:
					val = color_5_var;
					return true;
                case  7:
					val = color_6_var;
					return true;
                case  8:
					val = color_7_var;
					return true;
                case  9:
					val = color_8_var;
					return true;
                case  10:
					val = color_9_var;
					return true;
                case  11:
					val = color_10_var;
					return true;
                case  12:
					val = color_11_var;
					return true;
                case  13:
					val = color_12_var;
					return true;
                case  14:
					val = color_13_var;
					return true;
                case  15:
					val = color_14_var;
					return true;
                case  16:
					val = color_15_var;
					return true;
                case  17:
					val = color_16_var;
					return true;
                case  18:
					val = color_all_var;
					return true;
                case  19:
					val = select_var;
					return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Float view: the int values convert implicitly, which is exact only up to magnitude 2^24;
        /// for example 16777217 reads back as 16777216.
        /// </summary>
        public override bool GetInConValue(int valsel, ref float val)
        {
            switch (valsel)
            {
                case  0:
					val = ((DigiStateIn & 0x1) != 0) ? 1f : 0f;
					return true;
                case  1:
					val = ((DigiStateIn & 0x2) != 0) ? 1f : 0f;
					return true;
                case  2:
					val = color_1_var;
					return true;
                case  3:
					val = color_2_var;
					return true;
                case  4:
					val = color_3_var;
					return true;
                case  5:
					val = color_4_var;
					return true;
                case  6:
					val = color_5_var;
					return true;
                case  7:
					val = color_6_var;
					return true;
                case  8:
					val = color_7_var;
					return true;
                case  9:
					val = color_8_var;
					return true;
                case  10:
					val = color_9_var;
					return true;
                case  11:
					val = color_10_var;
					return true;
                case  12:
					val = color_11_var;
					return true;
                case  13:
					val = color_12_var;
					return true;
                case  14:
					val = color_13_var;
					return true;
                case  15:
					val = color_14_var;
					return true;
                case  16:
					val = color_15_var;
					return true;
                case  17:
					val = color_16_var;
					return true;
                case  18:
					val = color_all_var;
					return true;
                case  19:
					val = select_var;
					return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Double view with no success flag: the bits give 0 or 1, the numeric inputs give their
        /// value (every int fits a double exactly), and an unknown valsel gives 0, the same as a
        /// real zero.
        /// </summary>
        public override double GetInConValue(int valsel)
        {
            switch (valsel)
            {
                case  0:
					if ( (DigiStateIn & 0x1) == 0) return 0; else return 1;
                case  1:
					if ( (DigiStateIn & 0x2) == 0) return 0; else return 1;
                case  2:
					return color_1_var;
                case  3:
					return color_2_var;
                case  4:
					return color_3_var;
                case  5:
					return color_4_var;
                case  6:
					return color_5_var;
                case  7:
					return color_6_var;
                case  8:
					return color_7_var;
                case  9:
					return color_8_var;
                case  10:
					return color_9_var;
                case  11:
					return color_10_var;
                case  12:
					return color_11_var;
                case  13:
					return color_12_var;
                case  14:
					return color_13_var;
                case  15:
					return color_14_var;
                case  16:
					return color_15_var;
                case  17:
					return color_16_var;
                case  18:
					return color_all_var;
                case  19:
					return select_var;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Writes an input from a bool. The numeric cases go through the property setters, so true
        /// becomes 1 and false becomes 0, and each change is sent to the device at once. The two
        /// bit cases only change DigiStateIn locally, without the digin_ notifications and without
        /// a device write; WriteInValaue sends the state word. An unknown valsel does nothing.
        /// </summary>
        public override void SetInConValue(int valsel, bool val)
        {
            switch (valsel)
            {
                 case  0:
					if (val) DigiStateIn |= 0x1;	else DigiStateIn &= 0xFFFE;
					break;
                case  1:
					if (val) DigiStateIn |= 0x2;	else DigiStateIn &= 0xFFFD;
					break;
                case  2:
					color_1_var = val ? 1 : 0;
					break;
                case  3:
					color_2_var = val ? 1 : 0;
					break;
                case  4:
					color_3_var = val ? 1 : 0;
					break;
                case  5:
					color_4_var = val ? 1 : 0;
					break;
                case  6:
					color_5_var = val ? 1 : 0;
					break;
                case  7:
					color_6_var = val ? 1 : 0;
					break;
                case  8:
					color_7_var = val ? 1 : 0;
					break;
                case  9:
					color_8_var = val ? 1 : 0;
					break;
                case  10:
					color_9_var = val ? 1 : 0;
					break;
                case  11:
					color_10_var = val ? 1 : 0;
					break;
                case  12:
					color_11_var = val ? 1 : 0;
					break;
                case  13:
					color_12_var = val ? 1 : 0;
					break;
                case  14:
					color_13_var = val ? 1 : 0;
					break;
                case  15:
					color_14_var = val ? 1 : 0;
					break;
                case  16:
					color_15_var = val ? 1 : 0;
					break;
                case  17:
					color_16_var = val ? 1 : 0;
					break;
                case  18:
					color_all_var = val ? 1 : 0;
					break;
                case  19:
					select_var = val ? 1 : 0;
					break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Int version: any non-zero value sets a bit, so 2 and -1 both turn bit 0 on; the numeric
        /// inputs take val as it is, through their setters.
        /// </summary>
        public override void SetInConValue(int valsel, int val)
        {
            switch (valsel)
            {
                case  0:
					if (val != 0) DigiStateIn |= 0x1;	else DigiStateIn &= 0xFFFE;
					break;
                case  1:
					if (val != 0) DigiStateIn |= 0x2;	else DigiStateIn &= 0xFFFD;
					break;
                case  2:
					color_1_var = val;
					break;
                case  3:
					color_2_var = val;
					break;
                case  4:
					color_3_var = val;
					break;
                case  5:
					color_4_var = val;
					break;
                case  6:
					color_5_var = val;
					break;
                case  7:
					color_6_var = val;
					break;
                case  8:
					color_7_var = val;
					break;
                case  9:
					color_8_var = val;
					break;
                case  10:
					color_9_var = val;
					break;
                case  11:
					color_10_var = val;
					break;
                case  12:
					color_11_var = val;
					break;
                case  13:
					color_12_var = val;
					break;
                case  14:
					color_13_var = val;
					break;
                case  15:
					color_14_var = val;
					break;
                case  16:
					color_15_var = val;
					break;
                case  17:
					color_16_var = val;
					break;
                case  18:
					color_all_var = val;
					break;
                case  19:
					select_var = val;
					break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Float version: a bit is set for any value other than 0, but the numeric inputs take
        /// (int)val, which drops the fraction toward zero. Example: 0.4 sets the enable bit, yet
        /// colour 1 gets 0; 2.9 gives 2 and -2.9 gives -2.
        /// </summary>
        public override void SetInConValue(int valsel, float val)
        {
            switch (valsel)
            {
                case  0:
					if (val != 0) DigiStateIn |= 0x1;	else DigiStateIn &= 0xFFFE;
					break;
                case  1:
					if (val != 0) DigiStateIn |= 0x2;	else DigiStateIn &= 0xFFFD;
					break;
                case  2:
					color_1_var = (int)val;
					break;
                case  3:
					color_2_var = (int)val;
					break;
                case  4:
					color_3_var = (int)val;
					break;
                case  5:
					color_4_var = (int)val;
					break;
                case  6:
					color_5_var = (int)val;
					break;
                case  7:
					color_6_var = (int)val;
					break;
                case  8:
					color_7_var = (int)val;
					break;
                case  9:
					color_8_var = (int)val;
					break;
                case  10:
					color_9_var = (int)val;
					break;
                case  11:
					color_10_var = (int)val;
					break;
                case  12:
					color_11_var = (int)val;
					break;
                case  13:
					color_12_var = (int)val;
					break;
                case  14:
					color_13_var = (int)val;
					break;
                case  15:
					color_14_var = (int)val;
					break;
                case  16:
					color_15_var = (int)val;
					break;
                case  17:
					color_16_var = (int)val;
					break;
                case  18:
					color_all_var = (int)val;
					break;
                case  19:
					select_var = (int)val;
					break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Sends one input's current value to the device at Id*200 plus its record offset.
        /// DataUpdateLock is tried for at most 1000 ms; if the lock is not obtained, the method
        /// returns without an error and nothing is sent.
        /// </summary>
        public override void WriteInValaue(int valsel)
        {
            if (!System.Threading.Monitor.TryEnter(DataUpdateLock, 1000))
            {
                return;
            }
            try
            {
            byte[] val = null;
            int pos = 0;
            
            switch (valsel)
            {
                // Valsel 0 and 1 both send the whole DigiStateIn word at DigiStateInAddrOffset,
                // matching the shared var_mem_offset_addr of the two connections, so writing one
                // bit also writes the other bit's current state.
                case  0:
                        val = BitConverter.GetBytes(DigiStateIn);
                        pos = DigiStateInAddrOffset;
                    break;
                case  1:
                        val = BitConverter.GetBytes(DigiStateIn);
                        pos = DigiStateInAddrOffset;
                    break;
                // Numeric inputs send four bytes at the offset held in the matching memaddr field.
                // Example: colour 1 on Id 2 goes to 2*200 + 80 = 480.
                case  2:
                        val = BitConverter.GetBytes(color_1_var);
                        pos = color_1_var_memaddr;
                    break;
                case  3:
                        val = BitConverter.GetBytes(color_2_var);
                        pos = color_2_var_memaddr;
                    break;
                case  4:
                        val = BitConverter.GetBytes(color_3_var);
                        pos = color_3_var_memaddr;
                    break;
                case  5:
                        val = BitConverter.GetBytes(color_4_var);
                        pos = color_4_var_memaddr;
                    break;
                case  6:
                        val = BitConverter.GetBytes(color_5_var);
                        pos = color_5_var_memaddr;
                    break;
                case  7:
                        val = BitConverter.GetBytes(color_6_var);
                        pos = color_6_var_memaddr;
                    break;
                case  8:
                        val = BitConverter.GetBytes(color_7_var);
                        pos = color_7_var_memaddr;
                    break;
                case  9:
                        val = BitConverter.GetBytes(color_8_var);
                        pos = color_8_var_memaddr;
                    break;
                case  10:
                        val = BitConverter.GetBytes(color_9_var);
                        pos = color_9_var_memaddr;
                    break;
                case  11:
                        val = BitConverter.GetBytes(color_10_var);
                        pos = color_10_var_memaddr;
                    break;
                case  12:
                        val = BitConverter.GetBytes(color_11_var);
                        pos = color_11_var_memaddr;
                    break;
                case  13:
                        val = BitConverter.GetBytes(color_12_var);
                        pos = color_12_var_memaddr;
                    break;
                case  14:
                        val = BitConverter.GetBytes(color_13_var);
                        pos = color_13_var_memaddr;
                    break;
                case  15:
                        val = BitConverter.GetBytes(color_14_var);
                        pos = color_14_var_memaddr;
                    break;
                case  16:
                        val = BitConverter.GetBytes(color_15_var);
                        pos = color_15_var_memaddr;
                    break;
                case  17:
                        val = BitConverter.GetBytes(color_16_var);
                        pos = color_16_var_memaddr;
                    break;
                case  18:
                        val = BitConverter.GetBytes(color_all_var);
                        pos = color_all_var_memaddr;
                    break;
                case  19:
                        val = BitConverter.GetBytes(select_var);
                        pos = select_var_memaddr;
                    break;
                // An unknown valsel leaves val null, and the null check below then skips the send.
                default:
                    break;
            }
            if (val != null)
            {
            // The length comes from the byte array, so it follows the size of whatever value was
            // converted.
            Device.commands.umsr_BlockSetBlockConfig((uint)Id * 200 + (uint)pos, (uint)val.Length, val);
            }
            }
            finally
            {
                // Releases the lock even when the send throws, so a failed send does not leave
                // DataUpdateLock held.
                System.Threading.Monitor.Exit(DataUpdateLock);
            }
        }
        #region read block connectors

        /// <summary>
        /// Output reads: only valsel 200 exists and gives Status, and the bool form means Status is
        /// non-zero. Any other valsel returns false with val unchanged.
        /// </summary>
        public override bool GetConValue(int valsel, ref bool val)
        {
            switch (valsel)
            {
                case  200:
					val = Status != 0;
					return true;
				default:
                    return false;
            }
        }

        /// <summary>
        /// Int read of Status at valsel 200; other valsel values return false.
        /// </summary>
        public override bool GetConValue(int valsel, ref int val)
        {
            switch (valsel)
            {
                case  200:
					val = Status;
					return true;
				default:
                    return false;
            }
        }

        /// <summary>
        /// Float read of Status at valsel 200; other valsel values return false.
        /// </summary>
        public override bool GetConValue(int valsel, ref float val)
        {
            switch (valsel)
            {
                case  200:
					val = Status;
					return true;
				default:
                    return false;
            }
        }

        #endregion

        #region Blockconnection Infos
        /// <summary>
        /// The data type for output valsel 200 matches the Status reads above; every other output
        /// valsel is No.
        /// </summary>
        public override BlockConnectionDataTyp GetOutConnectionDataTyp(int valsel)
        {
            switch (valsel)
            {
                case  200:
					return BlockConnectionDataTyp.int_type;
				default:
                return BlockConnectionDataTyp.No;
            }
        }

        /// <summary>
        /// Returns the Datatype of the in connection selected by valsel
        /// </summary>
        /// <param name="valsel"></param>
        /// <returns></returns>
        public override BlockConnectionDataTyp GetInConnectionDataTyp(int valsel)
        {
            // Must stay in step with the DataType in each connection object and with the valsel
            // cases above: 0 and 1 are digital, 2 to 19 are integer, and anything else is No.
            switch (valsel)
            {
                case  0:
					return BlockConnectionDataTyp.dig_type;
                case  1:
					return BlockConnectionDataTyp.dig_type;
                case  2:
					return BlockConnectionDataTyp.int_type;
                case  3:
					return BlockConnectionDataTyp.int_type;
                case  4:
					return BlockConnectionDataTyp.int_type;
                case  5:
					return BlockConnectionDataTyp.int_type;
                case  6:
					return BlockConnectionDataTyp.int_type;
                case  7:
					return BlockConnectionDataTyp.int_type;
                case  8:
					return BlockConnectionDataTyp.int_type;
                case  9:
					return BlockConnectionDataTyp.int_type;
                case  10:
					return BlockConnectionDataTyp.int_type;
                case  11:
					return BlockConnectionDataTyp.int_type;
                case  12:
					return BlockConnectionDataTyp.int_type;
                case  13:
					return BlockConnectionDataTyp.int_type;
                case  14:
					return BlockConnectionDataTyp.int_type;
                case  15:
					return BlockConnectionDataTyp.int_type;
                case  16:
					return BlockConnectionDataTyp.int_type;
                case  17:
					return BlockConnectionDataTyp.int_type;
                case  18:
					return BlockConnectionDataTyp.int_type;
                case  19:
					return BlockConnectionDataTyp.int_type;
                default:
                    return BlockConnectionDataTyp.No;
            }

        }
        #endregion

        #endregion
    }

}
