/*
 * Mirrors one device-side function block with sixteen wired inputs and thirteen outputs. Its five
 * digital input flags live in DigiStateIn, and thirteen four-byte values plus a one-byte setting
 * live in private fields. Stored configuration follows one fixed byte layout: InitBlockDetails
 * reads it into the fields and input wiring, GetBlockDetails writes the same order back, and
 * BlockDataDetailsUpdate refreshes only the value part while raising change notifications. Each
 * value property sends a change to the device at Id * 200 plus that value's memory offset before
 * storing it. The valsel-based accessors read and drive inputs and outputs by index, and
 * WriteInValaue pushes one input's current value under a shared lock.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using valleLia.Resources;


namespace valleLia.Blocks
{
    /// <summary>
    /// Each input connection, value field, memory offset and serialized slot below corresponds to
    /// the others by position. Adding or moving one means changing the connection property, the
    /// offset constant, the setter literal, both serializers and every valsel switch together.
    /// </summary>
    public class umsrBlock_Analog_Ios_RGB_Position : umsrBlock
    {
        /// <summary>
        /// Backing fields whose default is zero; the value fields with nonzero defaults are
        /// declared further down. InitBlockDetails and BlockDataDetailsUpdate assign these
        /// directly, bypassing the property setters, so loading from bytes never sends anything
        /// back to the device.
        /// </summary>
        int _pos1_var;
        int _pos2_var;
        int _pos3_var;
        int _bg_color_var;
        int _led_first_pos_var;
        int _last_pos_color_var;
        int _first_pos_color_var;
        /// <summary>
        /// Unlike the other values this is a single byte. It sits alone at offset 132 and is
        /// followed directly by the input wiring pairs, which start at 133.
        /// </summary>
        byte _rgbswap_var;

        /// <summary>
        /// Status code 16 gets this block's own localized text looked up with the current
        /// API_Strings culture. Every other code falls through unchanged to the shared base
        /// description.
        /// </summary>
        protected override string GetInitStatusDescription(byte code)
        {
            if (code == 16)
                return API_Strings.ResourceManager.GetString("BF_analog_ios__RGB_POSITION__Status_FUNCTION_UNAVAILABLE", API_Strings.Culture);
            else
                return base.GetInitStatusDescription(code);
        }

        /// <summary>
        /// Digital input on bit 0 of DigiStateIn. Its DefaultValue of 1 matches SetDefaults, which
        /// sets that bit. InIndex and ConID 0 are the valsel used for it by the GetInConValue and
        /// SetInConValue switches. conection_mem_offset_addr steps by two across the sixteen inputs
        /// (133, 135, ... 163) because each input's wiring is one BlockId byte followed by one
        /// ValSel byte, placed right after the rgbswap byte at 132.
        /// </summary>
        public umsrBlockConnection Enable_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "1",
            Desc = API_Strings.BF_analog_ios__RGB_POSITION__din__ENABLE_Desc,
            BindingVar = "DigiStateIn_Bit0",
            BindingConnectionVar = "Enable_Connection",
            InIndex = 0,
            IsIn = true,
            Label = "enable",
            conection_mem_offset_addr = 133,
            var_mem_offset_addr = 60,
            ConID = 0,
        };
        /// <summary>
        /// Declared true alongside the enable input above; IsEnableInSet further down reports the
        /// state of the same bit 0.
        /// </summary>
        public override bool HasEnableFunctionIn { get; set; } = true;

        /// <summary>
        /// Second digital input, bit 1 (mask 2). All five digital inputs name var_mem_offset_addr
        /// 60 and differ only by their bit number, so they share one word in device memory.
        /// </summary>
        public umsrBlockConnection Dir_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = API_Strings.BF_analog_ios__RGB_POSITION__din__DIR_Desc,
            BindingVar = "DigiStateIn_Bit1",
            BindingConnectionVar = "Dir_Connection",
            InIndex = 1,
            IsIn = true,
            Label = "dir",
            conection_mem_offset_addr = 135,
            var_mem_offset_addr = 60,
            ConID = 1,
        };

        /// <summary>
        /// Third digital input, bit 2 (mask 4), with InIndex 2 used as its valsel.
        /// </summary>
        public umsrBlockConnection Pos1_Use_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = API_Strings.BF_analog_ios__RGB_POSITION__din__POS1_USE_Desc,
            BindingVar = "DigiStateIn_Bit2",
            BindingConnectionVar = "Pos1_Use_Connection",
            InIndex = 2,
            IsIn = true,
            Label = "pos1 use",
            conection_mem_offset_addr = 137,
            var_mem_offset_addr = 60,
            ConID = 2,
        };

        /// <summary>
        /// Fourth digital input, bit 3 (mask 8). From here on the inputs set ShowDiagramLine to
        /// false, unlike the first three.
        /// </summary>
        public umsrBlockConnection Pos2_Use_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = API_Strings.BF_analog_ios__RGB_POSITION__din__POS2_USE_Desc,
            BindingVar = "DigiStateIn_Bit3",
            BindingConnectionVar = "Pos2_Use_Connection",
            InIndex = 3,
            IsIn = true,
            Label = "pos2 use",
            conection_mem_offset_addr = 139,
            var_mem_offset_addr = 60,
            ConID = 3,
            ShowDiagramLine = false
        };

        /// <summary>
        /// Last digital input, bit 4 (mask 16). The digital inputs end here at InIndex 4, and the
        /// numeric inputs begin at InIndex 5.
        /// </summary>
        public umsrBlockConnection Pos3_Use_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = API_Strings.BF_analog_ios__RGB_POSITION__din__POS3_USE_Desc,
            BindingVar = "DigiStateIn_Bit4",
            BindingConnectionVar = "Pos3_Use_Connection",
            InIndex = 4,
            IsIn = true,
            Label = "pos3 use",
            conection_mem_offset_addr = 141,
            var_mem_offset_addr = 60,
            ConID = 4,
            ShowDiagramLine = false
        };

        /// <summary>
        /// First numeric input. InIndex 5 is its valsel for the input accessors. ConID 35 is shared
        /// with Pos1_OutConnection, so the same stored pos1_var is both an input and an output.
        /// var_mem_offset_addr 80 equals pos1_var_memaddr and the literal offset in the pos1_var
        /// setter, and all three must change together.
        /// </summary>
        public umsrBlockConnection Pos1_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.int_type,
            DefaultValue = "0",
            ShowDiagramLine = false,
            Desc = API_Strings.BF_analog_ios__RGB_POSITION__nin__POS1__Desc,
            BindingVar = "pos1_var",
            BindingConnectionVar = "Pos1_Connection",
            InIndex = 5,
            IsIn = true,
            Label = "pos1",
            conection_mem_offset_addr = 143,
            var_mem_offset_addr = 80,
            ConID = 35,
        };


        /// <summary>
        /// Numeric offsets advance by four per value: 80, 84, 88 and on to 128. Each int or float
        /// takes four bytes in both the device region and the serialized layout.
        /// </summary>
        public umsrBlockConnection Pos2_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.int_type,
            DefaultValue = "0",
            ShowDiagramLine = false,
            Desc = API_Strings.BF_analog_ios__RGB_POSITION__nin__POS2__Desc,
            BindingVar = "pos2_var",
            BindingConnectionVar = "Pos2_Connection",
            InIndex = 6,
            IsIn = true,
            Label = "pos2",
            conection_mem_offset_addr = 145,
            var_mem_offset_addr = 84,
            ConID = 36,
        };

        /// <summary>
        /// Third position input, offset 88, ConID 37. The pos inputs default to 0, which matches
        /// the backing field's implicit zero.
        /// </summary>
        public umsrBlockConnection Pos3_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.int_type,
            DefaultValue = "0",
            ShowDiagramLine = false,
            Desc = API_Strings.BF_analog_ios__RGB_POSITION__nin__POS3__Desc,
            BindingVar = "pos3_var",
            BindingConnectionVar = "Pos3_Connection",
            InIndex = 7,
            IsIn = true,
            Label = "pos3",
            conection_mem_offset_addr = 147,
            var_mem_offset_addr = 88,
            ConID = 37,
        };


        /// <summary>
        /// Default 255 must equal the _color_1_var initializer and the value SetDefaults assigns.
        /// If they differed, SetDefaults on a freshly built block would find a change and send a
        /// write to a connected device.
        /// </summary>
        public umsrBlockConnection Color_1_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.int_type,
            DefaultValue = "255",
            ShowDiagramLine = false,
            Desc = API_Strings.BF_analog_ios__RGB_POSITION__nin__COLOR_1__Desc,
            BindingVar = "color_1_var",
            BindingConnectionVar = "Color_1_Connection",
            InIndex = 8,
            IsIn = true,
            Label = "color 1",
            conection_mem_offset_addr = 149,
            var_mem_offset_addr = 92,
            ConID = 38,
        };


        /// <summary>
        /// Same rule as color 1: the string default 16711680 matches the field initializer and
        /// SetDefaults, at offset 96 with ConID 39.
        /// </summary>
        public umsrBlockConnection Color_2_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.int_type,
            DefaultValue = "16711680",
            ShowDiagramLine = false,
            Desc = API_Strings.BF_analog_ios__RGB_POSITION__nin__COLOR_2__Desc,
            BindingVar = "color_2_var",
            BindingConnectionVar = "Color_2_Connection",
            InIndex = 9,
            IsIn = true,
            Label = "color 2",
            conection_mem_offset_addr = 151,
            var_mem_offset_addr = 96,
            ConID = 39,
        };


        /// <summary>
        /// Third colour input, offset 100, ConID 40. Its default again mirrors the initializer of
        /// _color_3_var.
        /// </summary>
        public umsrBlockConnection Color_3_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.int_type,
            DefaultValue = "65280",
            ShowDiagramLine = false,
            Desc = API_Strings.BF_analog_ios__RGB_POSITION__nin__COLOR_3__Desc,
            BindingVar = "color_3_var",
            BindingConnectionVar = "Color_3_Connection",
            InIndex = 10,
            IsIn = true,
            Label = "color 3",
            conection_mem_offset_addr = 153,
            var_mem_offset_addr = 100,
            ConID = 40,
        };


        /// <summary>
        /// Background colour input, offset 104, ConID 41. It is the last numeric input that also
        /// has an output counterpart.
        /// </summary>
        public umsrBlockConnection Bg_Color_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.int_type,
            DefaultValue = "0",
            ShowDiagramLine = false,
            Desc = API_Strings.BF_analog_ios__RGB_POSITION__nin__BG_COLOR__Desc,
            BindingVar = "bg_color_var",
            BindingConnectionVar = "Bg_Color_Connection",
            InIndex = 11,
            IsIn = true,
            Label = "bg color",
            conection_mem_offset_addr = 155,
            var_mem_offset_addr = 104,
            ConID = 41,
        };


        /// <summary>
        /// Input only: no output connection exposes fg_led_cnt_var, and GetConValue has no case for
        /// ConID 42.
        /// </summary>
        public umsrBlockConnection Fg_Led_Cnt_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.int_type,
            DefaultValue = "1",
            ShowDiagramLine = false,
            Desc = API_Strings.BF_analog_ios__RGB_POSITION__nin__FG_LED_CNT__Desc,
            BindingVar = "fg_led_cnt_var",
            BindingConnectionVar = "Fg_Led_Cnt_Connection",
            InIndex = 12,
            IsIn = true,
            Label = "fg led cnt",
            conection_mem_offset_addr = 157,
            var_mem_offset_addr = 108,
            ConID = 42,
        };


        /// <summary>
        /// The only float input. GetInConnectionDataTyp returns float_type for valsel 13, and the
        /// value is serialized with BitConverter's single-precision methods rather than as Int32.
        /// DefaultValue "50" matches the float initializer 50.
        /// </summary>
        public umsrBlockConnection Brightness_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.float_type,
            DefaultValue = "50",
            ShowDiagramLine = false,
            Desc = API_Strings.BF_analog_ios__RGB_POSITION__nin__BRIGHTNESS__Desc,
            BindingVar = "brightness_var",
            BindingConnectionVar = "Brightness_Connection",
            InIndex = 13,
            IsIn = true,
            Label = "brightness",
            conection_mem_offset_addr = 159,
            var_mem_offset_addr = 112,
            ConID = 43,
        };


        /// <summary>
        /// Input only, ConID 44 at offset 116; like fg led cnt it has no output and no GetConValue
        /// case.
        /// </summary>
        public umsrBlockConnection Led_First_Pos_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.int_type,
            DefaultValue = "0",
            ShowDiagramLine = false,
            Desc = API_Strings.BF_analog_ios__RGB_POSITION__nin__LED_FIRST_POS__Desc,
            BindingVar = "led_first_pos_var",
            BindingConnectionVar = "Led_First_Pos_Connection",
            InIndex = 14,
            IsIn = true,
            Label = "led first pos",
            conection_mem_offset_addr = 161,
            var_mem_offset_addr = 116,
            ConID = 44,
        };


        /// <summary>
        /// Last input, InIndex 15. Its wiring offset 163 is 133 + 15 * 2. Its default of 5 matches
        /// _led_cnt_var.
        /// </summary>
        public umsrBlockConnection Led_Cnt_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.int_type,
            DefaultValue = "5",
            ShowDiagramLine = false,
            Desc = API_Strings.BF_analog_ios__RGB_POSITION__nin__LED_CNT__Desc,
            BindingVar = "led_cnt_var",
            BindingConnectionVar = "Led_Cnt_Connection",
            InIndex = 15,
            IsIn = true,
            Label = "led cnt",
            conection_mem_offset_addr = 163,
            var_mem_offset_addr = 120,
            ConID = 45,
        };

        /// <summary>
        /// Digital output read from bit 0 of DigiStateOut. Output connections carry no
        /// conection_mem_offset_addr and get no wiring bytes in GetBlockDetails; only the sixteen
        /// inputs are wired.
        /// </summary>
        public umsrBlockConnection First_Pos_OutConnection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = API_Strings.BF_analog_ios__RGB_POSITION__dout__FIRST_POS_Desc,
            BindingVar = "DigiStateOut_Bit0",
            BindingConnectionVar = "First_Pos_OutConnection",
            InIndex = 0,
            IsIn = false,
            Label = "first pos",
            var_mem_offset_addr = 60,
            ConID = 0,
        };

        /// <summary>
        /// Inverted view of the first-position bit. ConID 16 makes GetConValue return true exactly
        /// when bit 0 of DigiStateOut is clear. The getters compute this from bit 0, whatever the
        /// binding text names.
        /// </summary>
        public umsrBlockConnection NotFirst_Pos_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = "Inverted: " + API_Strings.BF_analog_ios__RGB_POSITION__dout__FIRST_POS_Desc,
            BindingVar = "DigiStateOut_Bit16",
            BindingConnectionVar = "NotFirst_Pos_OutConnection",
            CanInSet = true,
            InIndex = 16,
            IsIn = false,
            IsNot = true,
            Label = "",
            var_mem_offset_addr = 60,
            ConID = 16,
            ShowDiagramLine = false
        };

        /// <summary>
        /// Digital output from bit 1 (mask 2) of DigiStateOut, ConID 1.
        /// </summary>
        public umsrBlockConnection Last_Pos_OutConnection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = API_Strings.BF_analog_ios__RGB_POSITION__dout__LAST_POS_Desc,
            BindingVar = "DigiStateOut_Bit1",
            BindingConnectionVar = "Last_Pos_OutConnection",
            InIndex = 1,
            IsIn = false,
            Label = "last pos",
            var_mem_offset_addr = 60,
            ConID = 1,
            ShowDiagramLine = false
        };

        /// <summary>
        /// Inverted view of bit 1: ConID 17 reads true when the last-position bit is clear.
        /// </summary>
        public umsrBlockConnection NotLast_Pos_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = "Inverted: " + API_Strings.BF_analog_ios__RGB_POSITION__dout__LAST_POS_Desc,
            BindingVar = "DigiStateOut_Bit17",
            BindingConnectionVar = "NotLast_Pos_OutConnection",
            CanInSet = true,
            InIndex = 17,
            IsIn = false,
            IsNot = true,
            Label = "",
            var_mem_offset_addr = 60,
            ConID = 17,
            ShowDiagramLine = false
        };

        /// <summary>
        /// Output side of pos1_var. It reuses ConID 35 and offset 80 from the input, so
        /// GetConValue(35) returns whatever the input last set or the device last reported through
        /// BlockDataDetailsUpdate.
        /// </summary>
        public umsrBlockConnection Pos1_OutConnection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.int_type,
            DefaultValue = "0",
            BindingConnectionVar = "Pos1_OutConnection",
            Desc = API_Strings.BF_analog_ios__RGB_POSITION__nout__POS1__Desc,
            BindingVar = "pos1_var",
            InIndex = 35,
            IsIn = true,
            Label = "pos1",
            var_mem_offset_addr = 80,
            ConID = 35,
        };

        /// <summary>
        /// Output twin of Pos2_Connection, sharing ConID 36 and offset 84.
        /// </summary>
        public umsrBlockConnection Pos2_OutConnection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.int_type,
            DefaultValue = "0",
            BindingConnectionVar = "Pos2_OutConnection",
            Desc = API_Strings.BF_analog_ios__RGB_POSITION__nout__POS2__Desc,
            BindingVar = "pos2_var",
            InIndex = 36,
            IsIn = true,
            Label = "pos2",
            var_mem_offset_addr = 84,
            ConID = 36,
            ShowDiagramLine = false
        };

        public umsrBlockConnection Pos3_OutConnection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.int_type,
            DefaultValue = "0",
            BindingConnectionVar = "Pos3_OutConnection",
            Desc = API_Strings.BF_analog_ios__RGB_POSITION__nout__POS3__Desc,
            BindingVar = "pos3_var",
            InIndex = 37,
            IsIn = true,
            Label = "pos3",
            var_mem_offset_addr = 88,
            ConID = 37,
            ShowDiagramLine = false
        };

        /// <summary>
        /// Output twin of Color_1_Connection at ConID 38. Its DefaultValue repeats the input's 255.
        /// </summary>
        public umsrBlockConnection Color_1_OutConnection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.int_type,
            DefaultValue = "255",
            BindingConnectionVar = "Color_1_OutConnection",
            Desc = API_Strings.BF_analog_ios__RGB_POSITION__nout__COLOR_1__Desc,
            BindingVar = "color_1_var",
            InIndex = 38,
            IsIn = true,
            Label = "color 1",
            var_mem_offset_addr = 92,
            ConID = 38,
            ShowDiagramLine = false
        };

        public umsrBlockConnection Color_2_OutConnection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.int_type,
            DefaultValue = "16711680",
            BindingConnectionVar = "Color_2_OutConnection",
            Desc = API_Strings.BF_analog_ios__RGB_POSITION__nout__COLOR_2__Desc,
            BindingVar = "color_2_var",
            InIndex = 39,
            IsIn = true,
            Label = "color 2",
            var_mem_offset_addr = 96,
            ConID = 39,
            ShowDiagramLine = false
        };

        public umsrBlockConnection Color_3_OutConnection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.int_type,
            DefaultValue = "65280",
            BindingConnectionVar = "Color_3_OutConnection",
            Desc = API_Strings.BF_analog_ios__RGB_POSITION__nout__COLOR_3__Desc,
            BindingVar = "color_3_var",
            InIndex = 40,
            IsIn = true,
            Label = "color 3",
            var_mem_offset_addr = 100,
            ConID = 40,
            ShowDiagramLine = false
        };

        /// <summary>
        /// Output twin of the background colour, ConID 41, offset 104.
        /// </summary>
        public umsrBlockConnection Bg_Color_OutConnection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.int_type,
            DefaultValue = "0",
            BindingConnectionVar = "Bg_Color_OutConnection",
            Desc = API_Strings.BF_analog_ios__RGB_POSITION__nout__BG_COLOR__Desc,
            BindingVar = "bg_color_var",
            InIndex = 41,
            IsIn = true,
            Label = "bg color",
            var_mem_offset_addr = 104,
            ConID = 41,
            ShowDiagramLine = false
        };

        /// <summary>
        /// Output only. last_pos_color_var has no input connection, so it changes only through its
        /// property or BlockDataDetailsUpdate. It uses ConID 46 and offset 124.
        /// </summary>
        public umsrBlockConnection Last_Pos_Color_OutConnection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.int_type,
            DefaultValue = "0",
            BindingConnectionVar = "Last_Pos_Color_OutConnection",
            Desc = API_Strings.BF_analog_ios__RGB_POSITION__nout__LAST_POS_COLOR__Desc,
            BindingVar = "last_pos_color_var",
            InIndex = 46,
            IsIn = true,
            Label = "last pos color",
            var_mem_offset_addr = 124,
            ConID = 46,
            ShowDiagramLine = false
        };

        /// <summary>
        /// Output only, ConID 47 at offset 128, the last four-byte value before the rgbswap byte.
        /// </summary>
        public umsrBlockConnection First_Pos_Color_OutConnection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.int_type,
            DefaultValue = "0",
            BindingConnectionVar = "First_Pos_Color_OutConnection",
            Desc = API_Strings.BF_analog_ios__RGB_POSITION__nout__FIRST_POS_COLOR__Desc,
            BindingVar = "first_pos_color_var",
            InIndex = 47,
            IsIn = true,
            Label = "first pos color",
            var_mem_offset_addr = 128,
            ConID = 47,
            ShowDiagramLine = false
        };

        /// <summary>
        /// Editable internal setting rather than a connection. It goes into InternVariableList,
        /// gets no parentblock and no wiring bytes, and is stored in the single byte at offset 132.
        /// </summary>
        public umsrInternVarDesc Rgbswap_InternVarDesc { get; set; } = new umsrInternVarDesc()
        {
            DataType = BlockConnectionDataTyp.rgbcode_type,
            DefaultValue = "0",
            BindingConnectionVar = "Rgbswap_InternVarDesc",
            Desc = API_Strings.BF_analog_ios__RGB_POSITION__setting__RGBSWAP__Desc,
            BindingVar = "rgbswap_var",
            CanEdit = true,
            Label = "rgbswap"
        };


        /// <summary>
        /// Nonzero defaults, kept identical to the connection DefaultValue strings and to
        /// SetDefaults. On a new instance the values SetDefaults assigns equal these, so its
        /// setters return early and send nothing.
        /// </summary>
        int _color_1_var = 255;
        int _color_2_var = 16711680;
        int _color_3_var = 65280;
        int _fg_led_cnt_var = 1;
        float _brightness_var = 50;
        int _led_cnt_var = 5;
        /// <summary>
        /// Public offsets read within this class only by WriteInValaue. The property setters
        /// hard-code the same numbers, so changing one of these redirects WriteInValaue alone.
        /// </summary>
        public int pos1_var_memaddr = 80;
        public int pos2_var_memaddr = 84;
        public int pos3_var_memaddr = 88;
        public int color_1_var_memaddr = 92;
        public int color_2_var_memaddr = 96;
        public int color_3_var_memaddr = 100;
        public int bg_color_var_memaddr = 104;
        public int fg_led_cnt_var_memaddr = 108;
        public int brightness_var_memaddr = 112;
        public int led_first_pos_var_memaddr = 116;
        public int led_cnt_var_memaddr = 120;
        public int last_pos_color_var_memaddr = 124;
        public int first_pos_color_var_memaddr = 128;
        /// <summary>
        /// No WriteInValaue case reads this one; rgbswap reaches the device only through its own
        /// setter, which uses the literal 132.
        /// </summary>
        public int rgbswap_var_memaddr = 132;



        /// <summary>
        /// Only SetDefaults runs; no id, extension code or stored bytes are applied.
        /// </summary>
        public umsrBlock_Analog_Ios_RGB_Position(umsrSystem.umsrDevice dev)
          : base(dev)
        {
            SetDefaults();
        }

        public umsrBlock_Analog_Ios_RGB_Position(umsrSystem.umsrDevice dev, byte id, int ExtCode = 0)
          : base(dev)
        {
            // Id is assigned before SetDefaults so that any device write from a setter during it
            // addresses this block's region, Id * 200 onwards.
            Id = id;
            SetDefaults();
            MetaInfo.ExtCode = ExtCode;
            // SetDefaults already called InitByExtCode once, before ExtCode was assigned. This
            // second call is the one that sees the given code.
            InitByExtCode();
        }

        public umsrBlock_Analog_Ios_RGB_Position(umsrSystem.umsrDevice dev, byte id, byte[] ba)
          : base(dev)
        {
            Id = id;
            // SetDefaults comes first because it resets every value and every input's wiring;
            // whatever BlockInit then applies from ba is not overwritten by defaults.
            SetDefaults();
            BlockInit(id, ba);
            // Runs again after the stored data is applied, so extension-code handling sees the
            // loaded state.
            InitByExtCode();
        }


        /// <summary>
        /// Resets identity, metadata, the digital input word and every value, then rebuilds the
        /// connection arrays. DigiStateIn is cleared and only bit 0 is set, so enable starts on and
        /// the other four digital inputs off, matching their DefaultValue strings. Values are
        /// assigned through the public setters, so on an instance whose values differ from the
        /// defaults and whose Device has commands, each differing value is also written to the
        /// device.
        /// </summary>
        public override void SetDefaults()
        {
            HasDoc = true;
            DocFileName = "rgb_led_ctrl";

            DataLength = 73;
            BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_ANALOG_IOS;
            BlockName = API_Strings.BFGroup__analog_ios__Name;
            BlockLabel = "a";
            BlockDesc = API_Strings.BFGroup__analog_ios__Desc;
            FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ANALOG_IOS_RGB_POSITION;
            Name = API_Strings.BF_analog_ios__RGB_POSITION__Name;
            Desc = API_Strings.BF_analog_ios__RGB_POSITION__Desc;
            Label = "rgbPos";
            SymbolFile = "block_image/rgbledpos.png";
            SymbolFileOrg = "block_image/rgbledpos.png";

            ValueVataTyp = 0x00000800;
            IsRealIO = true;

            MetaInfo.Format = 3;
            MetaInfo.Name = API_Strings.BF_analog_ios__RGB_POSITION__DefaultName;
            MetaInfo.PosX = 0;
            MetaInfo.PosY = 0;
            MetaInfo.ImgAlt = 0;
            MetaInfo.SizeY = 100;
            MetaInfo.Unit = "";
            MetaInfo.Setting = 0xFFFF;

            // ParamBitField is created only once. Later SetDefaults calls keep the existing object
            // and only refresh its notifications after Param is reset.
            if (ParamBitField == null)
                ParamBitField = new Param_Analog_Ios_RGB_PositionClass(this);

            Param = 0x000B;

            if (ParamBitField != null)
                ParamBitField.AllPropertychanged();

            //      DigiStateIn
            DigiStateIn = 0;
            //  DigiStateOut -- normaly initialized by device
            DigiStateIn = 0;
            //  DigiStateIn
            //       Bit 0 'enable' Initial-Value:.
    DigiStateIn = (UInt16)(DigiStateIn | 1);
            //  pos1
            pos1_var = 0;
            //  pos2
            pos2_var = 0;
            //  pos3
            pos3_var = 0;
            //  color 1
            color_1_var = 255;
            //  color 2
            color_2_var = 16711680;
            //  color 3
            color_3_var = 65280;
            //  bg color
            bg_color_var = 0;
            //  fg led cnt
            fg_led_cnt_var = 1;
            //  brightness
            brightness_var = 50;
            //  led first pos
            led_first_pos_var = 0;
            //  led cnt
            led_cnt_var = 5;
            //  last pos color
            last_pos_color_var = 0;
            //  first pos color
            first_pos_color_var = 0;
            //  rgbswap
            rgbswap_var = 0;

            // Rebuilding the lists also resets every input's BlockId to 0xFF and ValSel to 0,
            // which is why this must precede any loading of stored wiring.
            InitConnektionLists();
            // Runs with whatever MetaInfo.ExtCode holds at this point; the constructors that take
            // an id call it again afterwards.
            InitByExtCode();
        }

        /// <summary>
        /// Reads the stored configuration starting at pos and leaves pos just past it. Thirteen
        /// four-byte values fill offsets 0 to 51, with brightness as a float at 32. The rgbswap
        /// byte is at 52, then sixteen BlockId/ValSel pairs at 53 to 84, 85 bytes in all; starting
        /// at pos 10, pos ends at 95. Fields are assigned directly, so there is no notification or
        /// device write. BitConverter throws if fewer than four bytes remain.
        /// </summary>
        public override void InitBlockDetails(byte id, byte[] ba, ref int pos)
        {
            _pos1_var = BitConverter.ToInt32(ba, pos);
            pos += 4;
            _pos2_var = BitConverter.ToInt32(ba, pos);
            pos += 4;
            _pos3_var = BitConverter.ToInt32(ba, pos);
            pos += 4;
            _color_1_var = BitConverter.ToInt32(ba, pos);
            pos += 4;
            _color_2_var = BitConverter.ToInt32(ba, pos);
            pos += 4;
            _color_3_var = BitConverter.ToInt32(ba, pos);
            pos += 4;
            _bg_color_var = BitConverter.ToInt32(ba, pos);
            pos += 4;
            _fg_led_cnt_var = BitConverter.ToInt32(ba, pos);
            pos += 4;
            // Brightness is decoded as a single-precision float from the same four-byte slot width
            // the ints use, so the offsets after it stay four-aligned.
            _brightness_var = BitConverter.ToSingle(ba, pos);
            pos += 4;
            _led_first_pos_var = BitConverter.ToInt32(ba, pos);
            pos += 4;
            _led_cnt_var = BitConverter.ToInt32(ba, pos);
            pos += 4;
            _last_pos_color_var = BitConverter.ToInt32(ba, pos);
            pos += 4;
            _first_pos_color_var = BitConverter.ToInt32(ba, pos);
            pos += 4;
            // One byte only, advancing pos by 1; this is what shifts the wiring pairs to odd
            // offsets.
            _rgbswap_var = ba[pos];
            pos += 1;


            // Wiring pairs follow in the same order as the input list in InitConnektionLists and
            // the writes in GetBlockDetails. Reordering one side shifts every later input's wiring
            // onto the wrong connection.
            Enable_Connection.BlockId = ba[pos];
            pos += 1;
            Enable_Connection.ValSel = ba[pos];
            pos += 1;

            Dir_Connection.BlockId = ba[pos];
            pos += 1;
            Dir_Connection.ValSel = ba[pos];
            pos += 1;

            Pos1_Use_Connection.BlockId = ba[pos];
            pos += 1;
            Pos1_Use_Connection.ValSel = ba[pos];
            pos += 1;

            Pos2_Use_Connection.BlockId = ba[pos];
            pos += 1;
            Pos2_Use_Connection.ValSel = ba[pos];
            pos += 1;

            Pos3_Use_Connection.BlockId = ba[pos];
            pos += 1;
            Pos3_Use_Connection.ValSel = ba[pos];
            pos += 1;

            Pos1_Connection.BlockId = ba[pos];
            pos += 1;
            Pos1_Connection.ValSel = ba[pos];
            pos += 1;

            Pos2_Connection.BlockId = ba[pos];
            pos += 1;
            Pos2_Connection.ValSel = ba[pos];
            pos += 1;

            Pos3_Connection.BlockId = ba[pos];
            pos += 1;
            Pos3_Connection.ValSel = ba[pos];
            pos += 1;

            Color_1_Connection.BlockId = ba[pos];
            pos += 1;
            Color_1_Connection.ValSel = ba[pos];
            pos += 1;

            Color_2_Connection.BlockId = ba[pos];
            pos += 1;
            Color_2_Connection.ValSel = ba[pos];
            pos += 1;

            Color_3_Connection.BlockId = ba[pos];
            pos += 1;
            Color_3_Connection.ValSel = ba[pos];
            pos += 1;

            Bg_Color_Connection.BlockId = ba[pos];
            pos += 1;
            Bg_Color_Connection.ValSel = ba[pos];
            pos += 1;

            Fg_Led_Cnt_Connection.BlockId = ba[pos];
            pos += 1;
            Fg_Led_Cnt_Connection.ValSel = ba[pos];
            pos += 1;

            Brightness_Connection.BlockId = ba[pos];
            pos += 1;
            Brightness_Connection.ValSel = ba[pos];
            pos += 1;

            Led_First_Pos_Connection.BlockId = ba[pos];
            pos += 1;
            Led_First_Pos_Connection.ValSel = ba[pos];
            pos += 1;

            Led_Cnt_Connection.BlockId = ba[pos];
            pos += 1;
            Led_Cnt_Connection.ValSel = ba[pos];
            pos += 1;
        }

        /// <summary>
        /// Refreshes only the 53-byte value part, with no wiring pairs, and advances pos by 53. It
        /// raises PropertyChanged for each field whose new value differs. Fields are set directly,
        /// so nothing is written back to the device. Brightness uses exact float comparison: a NaN
        /// read from the buffer never equals the stored value, so it notifies on every update.
        /// </summary>
        public override void BlockDataDetailsUpdate(byte[] ba, ref int pos)
        {
            Int32 newval_Int32 = 0;
            float newval_float = 0;
            Byte newval_Byte = 0;
            newval_Int32 = BitConverter.ToInt32(ba, pos);
            pos += 4;
            if (_pos1_var != newval_Int32)
            {
                _pos1_var = newval_Int32;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("pos1_var"));
            }

            newval_Int32 = BitConverter.ToInt32(ba, pos);
            pos += 4;
            if (_pos2_var != newval_Int32)
            {
                _pos2_var = newval_Int32;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("pos2_var"));
            }

            newval_Int32 = BitConverter.ToInt32(ba, pos);
            pos += 4;
            if (_pos3_var != newval_Int32)
            {
                _pos3_var = newval_Int32;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("pos3_var"));
            }

            newval_Int32 = BitConverter.ToInt32(ba, pos);
            pos += 4;
            if (_color_1_var != newval_Int32)
            {
                _color_1_var = newval_Int32;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("color_1_var"));
            }

            newval_Int32 = BitConverter.ToInt32(ba, pos);
            pos += 4;
            if (_color_2_var != newval_Int32)
            {
                _color_2_var = newval_Int32;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("color_2_var"));
            }

            newval_Int32 = BitConverter.ToInt32(ba, pos);
            pos += 4;
            if (_color_3_var != newval_Int32)
            {
                _color_3_var = newval_Int32;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("color_3_var"));
            }

            newval_Int32 = BitConverter.ToInt32(ba, pos);
            pos += 4;
            if (_bg_color_var != newval_Int32)
            {
                _bg_color_var = newval_Int32;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("bg_color_var"));
            }

            newval_Int32 = BitConverter.ToInt32(ba, pos);
            pos += 4;
            if (_fg_led_cnt_var != newval_Int32)
            {
                _fg_led_cnt_var = newval_Int32;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("fg_led_cnt_var"));
            }

            // Brightness is read as float and compared as float; reading it as Int32 here would
            // misinterpret its bits and break the alignment of nothing else, but would corrupt the
            // value.
            newval_float = BitConverter.ToSingle(ba, pos);
            pos += 4;
            if (_brightness_var != newval_float)
            {
                _brightness_var = newval_float;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("brightness_var"));
            }

            newval_Int32 = BitConverter.ToInt32(ba, pos);
            pos += 4;
            if (_led_first_pos_var != newval_Int32)
            {
                _led_first_pos_var = newval_Int32;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("led_first_pos_var"));
            }

            newval_Int32 = BitConverter.ToInt32(ba, pos);
            pos += 4;
            if (_led_cnt_var != newval_Int32)
            {
                _led_cnt_var = newval_Int32;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("led_cnt_var"));
            }

            newval_Int32 = BitConverter.ToInt32(ba, pos);
            pos += 4;
            if (_last_pos_color_var != newval_Int32)
            {
                _last_pos_color_var = newval_Int32;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("last_pos_color_var"));
            }

            newval_Int32 = BitConverter.ToInt32(ba, pos);
            pos += 4;
            if (_first_pos_color_var != newval_Int32)
            {
                _first_pos_color_var = newval_Int32;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("first_pos_color_var"));
            }

            // The rgbswap byte closes the value part; the wiring pairs that follow in the full
            // layout are not read here.
            newval_Byte = ba[pos];
            pos += 1;
            if (_rgbswap_var != newval_Byte)
            {
                _rgbswap_var = newval_Byte;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("rgbswap_var"));
            }

        }

        /// <summary>
        /// Writes into ba, starting at pos, the same 85-byte layout InitBlockDetails reads and in
        /// the same order, using BitConverter's platform byte order. The caller must leave at least
        /// 85 bytes from pos; Buffer.BlockCopy throws if fewer remain. Values come through the
        /// property getters, which return the backing fields, so no device traffic results.
        /// </summary>
        public override void GetBlockDetails(byte id, byte[] ba, ref int pos)
        {
            byte[] v = null;
            v = BitConverter.GetBytes(pos1_var);
            Buffer.BlockCopy(v, 0, ba, pos, v.Length);
            pos += 4;
            v = BitConverter.GetBytes(pos2_var);
            Buffer.BlockCopy(v, 0, ba, pos, v.Length);
            pos += 4;
            v = BitConverter.GetBytes(pos3_var);
            Buffer.BlockCopy(v, 0, ba, pos, v.Length);
            pos += 4;
            v = BitConverter.GetBytes(color_1_var);
            Buffer.BlockCopy(v, 0, ba, pos, v.Length);
            pos += 4;
            v = BitConverter.GetBytes(color_2_var);
            Buffer.BlockCopy(v, 0, ba, pos, v.Length);
            pos += 4;
            v = BitConverter.GetBytes(color_3_var);
            Buffer.BlockCopy(v, 0, ba, pos, v.Length);
            pos += 4;
            v = BitConverter.GetBytes(bg_color_var);
            Buffer.BlockCopy(v, 0, ba, pos, v.Length);
            pos += 4;
            v = BitConverter.GetBytes(fg_led_cnt_var);
            Buffer.BlockCopy(v, 0, ba, pos, v.Length);
            pos += 4;
            // Brightness goes out as four float bytes, matching ToSingle on the reading side.
            v = BitConverter.GetBytes(brightness_var);
            Buffer.BlockCopy(v, 0, ba, pos, v.Length);
            pos += 4;
            v = BitConverter.GetBytes(led_first_pos_var);
            Buffer.BlockCopy(v, 0, ba, pos, v.Length);
            pos += 4;
            v = BitConverter.GetBytes(led_cnt_var);
            Buffer.BlockCopy(v, 0, ba, pos, v.Length);
            pos += 4;
            v = BitConverter.GetBytes(last_pos_color_var);
            Buffer.BlockCopy(v, 0, ba, pos, v.Length);
            pos += 4;
            v = BitConverter.GetBytes(first_pos_color_var);
            Buffer.BlockCopy(v, 0, ba, pos, v.Length);
            pos += 4;
            // Single byte, so pos advances by 1 and the first wiring pair lands at relative offset
            // 53.
            ba[pos] = rgbswap_var;
            pos += 1;


            // Wiring pairs in the fixed input order: enable, dir, the three pos-use flags, then
            // the eleven numeric inputs.
            ba[pos] = Enable_Connection.BlockId;
            pos += 1;
            ba[pos] = Enable_Connection.ValSel;
            pos += 1;

            ba[pos] = Dir_Connection.BlockId;
            pos += 1;
            ba[pos] = Dir_Connection.ValSel;
            pos += 1;

            ba[pos] = Pos1_Use_Connection.BlockId;
            pos += 1;
            ba[pos] = Pos1_Use_Connection.ValSel;
            pos += 1;

            ba[pos] = Pos2_Use_Connection.BlockId;
            pos += 1;
            ba[pos] = Pos2_Use_Connection.ValSel;
            pos += 1;

            ba[pos] = Pos3_Use_Connection.BlockId;
            pos += 1;
            ba[pos] = Pos3_Use_Connection.ValSel;
            pos += 1;

            ba[pos] = Pos1_Connection.BlockId;
            pos += 1;
            ba[pos] = Pos1_Connection.ValSel;
            pos += 1;

            ba[pos] = Pos2_Connection.BlockId;
            pos += 1;
            ba[pos] = Pos2_Connection.ValSel;
            pos += 1;

            ba[pos] = Pos3_Connection.BlockId;
            pos += 1;
            ba[pos] = Pos3_Connection.ValSel;
            pos += 1;

            ba[pos] = Color_1_Connection.BlockId;
            pos += 1;
            ba[pos] = Color_1_Connection.ValSel;
            pos += 1;

            ba[pos] = Color_2_Connection.BlockId;
            pos += 1;
            ba[pos] = Color_2_Connection.ValSel;
            pos += 1;

            ba[pos] = Color_3_Connection.BlockId;
            pos += 1;
            ba[pos] = Color_3_Connection.ValSel;
            pos += 1;

            ba[pos] = Bg_Color_Connection.BlockId;
            pos += 1;
            ba[pos] = Bg_Color_Connection.ValSel;
            pos += 1;

            ba[pos] = Fg_Led_Cnt_Connection.BlockId;
            pos += 1;
            ba[pos] = Fg_Led_Cnt_Connection.ValSel;
            pos += 1;

            ba[pos] = Brightness_Connection.BlockId;
            pos += 1;
            ba[pos] = Brightness_Connection.ValSel;
            pos += 1;

            ba[pos] = Led_First_Pos_Connection.BlockId;
            pos += 1;
            ba[pos] = Led_First_Pos_Connection.ValSel;
            pos += 1;

            ba[pos] = Led_Cnt_Connection.BlockId;
            pos += 1;
            ba[pos] = Led_Cnt_Connection.ValSel;
            pos += 1;

        }

        /// <summary>
        /// Flips bit 0 of DigiStateIn and notifies only when the bit actually changes. Unlike the
        /// value setters it sends nothing to the device; WriteInValaue does that. 65534 is 0xFFFE,
        /// the 16-bit mask with only bit 0 cleared.
        /// </summary>
        public bool digin_Enable
        {
            get => (DigiStateIn & 1) != 0;
            set
            {
                bool b = (DigiStateIn & 1) != 0;
                if (value != b)
                {
                    if (value == true)
    DigiStateIn |= 1;
                    else
    DigiStateIn &= 65534;
                    OnPropertyChanged("digin_Enable");
                }
            }
        }

        /// <summary>
        /// The setter discards its value, so this can change only through the bit its getter reads.
        /// </summary>
        public override bool IsEnableInSet { get => DigiStateIn_Bit0 != 0; set => _ = value; }

        /// <summary>
        /// Same pattern on bit 1: 65533 is 0xFFFD, which clears only that bit.
        /// </summary>
        public bool digin_Dir
        {
            get => (DigiStateIn & 2) != 0;
            set
            {
                bool b = (DigiStateIn & 2) != 0;
                if (value != b)
                {
                    if (value == true)
    DigiStateIn |= 2;
                    else
    DigiStateIn &= 65533;
                    OnPropertyChanged("digin_Dir");
                }
            }
        }

        /// <summary>
        /// Bit 2; 65531 is 0xFFFB.
        /// </summary>
        public bool digin_Pos1_Use
        {
            get => (DigiStateIn & 4) != 0;
            set
            {
                bool b = (DigiStateIn & 4) != 0;
                if (value != b)
                {
                    if (value == true)
    DigiStateIn |= 4;
                    else
    DigiStateIn &= 65531;
                    OnPropertyChanged("digin_Pos1_Use");
                }
            }
        }

        /// <summary>
        /// Bit 3; 65527 is 0xFFF7.
        /// </summary>
        public bool digin_Pos2_Use
        {
            get => (DigiStateIn & 8) != 0;
            set
            {
                bool b = (DigiStateIn & 8) != 0;
                if (value != b)
                {
                    if (value == true)
    DigiStateIn |= 8;
                    else
    DigiStateIn &= 65527;
                    OnPropertyChanged("digin_Pos2_Use");
                }
            }
        }

        /// <summary>
        /// Bit 4; 65519 is 0xFFEF. Bits above 4 of DigiStateIn are left as they are by all five
        /// digital setters.
        /// </summary>
        public bool digin_Pos3_Use
        {
            get => (DigiStateIn & 16) != 0;
            set
            {
                bool b = (DigiStateIn & 16) != 0;
                if (value != b)
                {
                    if (value == true)
    DigiStateIn |= 16;
                    else
    DigiStateIn &= 65519;
                    OnPropertyChanged("digin_Pos3_Use");
                }
            }
        }

        /// <summary>
        /// Read-only; DigiStateOut is never assigned in this class. The inverted outputs in
        /// GetConValue are computed from these same two bits.
        /// </summary>
        public bool digout_First_Pos => (DigiStateOut & 1) != 0;

        public bool digout_Last_Pos => (DigiStateOut & 2) != 0;

        /// <summary>
        /// Setting an equal value does nothing. Otherwise the new value goes to the device as four
        /// bytes at Id * 200 + 80 (Id 3 gives 680) when a device and its commands exist, then is
        /// stored and announced. With no device the change stays local.
        /// </summary>
        public int pos1_var
        {
            get => _pos1_var;
            set
            {
                if (_pos1_var == value)
                    return;
                if (Device != null && Device.commands != null)
                    Device.commands.umsr_BlockSetBlockConfig(Id * 200 + 80, 4, BitConverter.GetBytes((Int32)value));
                _pos1_var = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("pos1_var"));
                return;
            }
        }

        /// <summary>
        /// Same pattern at offset 84; with Id 3 the device address is 684.
        /// </summary>
        public int pos2_var
        {
            get => _pos2_var;
            set
            {
                if (_pos2_var == value)
                    return;
                if (Device != null && Device.commands != null)
                    Device.commands.umsr_BlockSetBlockConfig(Id * 200 + 84, 4, BitConverter.GetBytes((Int32)value));
                _pos2_var = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("pos2_var"));
                return;
            }
        }

        public int pos3_var
        {
            get => _pos3_var;
            set
            {
                if (_pos3_var == value)
                    return;
                if (Device != null && Device.commands != null)
                    Device.commands.umsr_BlockSetBlockConfig(Id * 200 + 88, 4, BitConverter.GetBytes((Int32)value));
                _pos3_var = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("pos3_var"));
                return;
            }
        }

        /// <summary>
        /// Same pattern at offset 92: with Id 2 the device address is 492.
        /// </summary>
        public int color_1_var
        {
            get => _color_1_var;
            set
            {
                if (_color_1_var == value)
                    return;
                if (Device != null && Device.commands != null)
                    Device.commands.umsr_BlockSetBlockConfig(Id * 200 + 92, 4, BitConverter.GetBytes((Int32)value));
                _color_1_var = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("color_1_var"));
                return;
            }
        }

        public int color_2_var
        {
            get => _color_2_var;
            set
            {
                if (_color_2_var == value)
                    return;
                if (Device != null && Device.commands != null)
                    Device.commands.umsr_BlockSetBlockConfig(Id * 200 + 96, 4, BitConverter.GetBytes((Int32)value));
                _color_2_var = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("color_2_var"));
                return;
            }
        }

        public int color_3_var
        {
            get => _color_3_var;
            set
            {
                if (_color_3_var == value)
                    return;
                if (Device != null && Device.commands != null)
                    Device.commands.umsr_BlockSetBlockConfig(Id * 200 + 100, 4, BitConverter.GetBytes((Int32)value));
                _color_3_var = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("color_3_var"));
                return;
            }
        }

        public int bg_color_var
        {
            get => _bg_color_var;
            set
            {
                if (_bg_color_var == value)
                    return;
                if (Device != null && Device.commands != null)
                    Device.commands.umsr_BlockSetBlockConfig(Id * 200 + 104, 4, BitConverter.GetBytes((Int32)value));
                _bg_color_var = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("bg_color_var"));
                return;
            }
        }

        /// <summary>
        /// Offset 108. SetInConValue with a bool stores 1 or 0 here, which also goes through this
        /// device write.
        /// </summary>
        public int fg_led_cnt_var
        {
            get => _fg_led_cnt_var;
            set
            {
                if (_fg_led_cnt_var == value)
                    return;
                if (Device != null && Device.commands != null)
                    Device.commands.umsr_BlockSetBlockConfig(Id * 200 + 108, 4, BitConverter.GetBytes((Int32)value));
                _fg_led_cnt_var = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("fg_led_cnt_var"));
                return;
            }
        }

        /// <summary>
        /// Sent as a four-byte float at offset 112. The exact float comparison means any change,
        /// even in the last bit, triggers a write.
        /// </summary>
        public float brightness_var
        {
            get => _brightness_var;
            set
            {
                if (_brightness_var == value)
                    return;
                if (Device != null && Device.commands != null)
                    Device.commands.umsr_BlockSetBlockConfig(Id * 200 + 112, 4, BitConverter.GetBytes((float)value));
                _brightness_var = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("brightness_var"));
                return;
            }
        }

        public int led_first_pos_var
        {
            get => _led_first_pos_var;
            set
            {
                if (_led_first_pos_var == value)
                    return;
                if (Device != null && Device.commands != null)
                    Device.commands.umsr_BlockSetBlockConfig(Id * 200 + 116, 4, BitConverter.GetBytes((Int32)value));
                _led_first_pos_var = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("led_first_pos_var"));
                return;
            }
        }

        /// <summary>
        /// Offset 120; the largest offset among the inputs, since the two offsets after it belong
        /// to output-only values.
        /// </summary>
        public int led_cnt_var
        {
            get => _led_cnt_var;
            set
            {
                if (_led_cnt_var == value)
                    return;
                if (Device != null && Device.commands != null)
                    Device.commands.umsr_BlockSetBlockConfig(Id * 200 + 120, 4, BitConverter.GetBytes((Int32)value));
                _led_cnt_var = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("led_cnt_var"));
                return;
            }
        }

        public int last_pos_color_var
        {
            get => _last_pos_color_var;
            set
            {
                if (_last_pos_color_var == value)
                    return;
                if (Device != null && Device.commands != null)
                    Device.commands.umsr_BlockSetBlockConfig(Id * 200 + 124, 4, BitConverter.GetBytes((Int32)value));
                _last_pos_color_var = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("last_pos_color_var"));
                return;
            }
        }

        /// <summary>
        /// Offset 128, the last four-byte value; the rgbswap byte follows at 132.
        /// </summary>
        public int first_pos_color_var
        {
            get => _first_pos_color_var;
            set
            {
                if (_first_pos_color_var == value)
                    return;
                if (Device != null && Device.commands != null)
                    Device.commands.umsr_BlockSetBlockConfig(Id * 200 + 128, 4, BitConverter.GetBytes((Int32)value));
                _first_pos_color_var = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("first_pos_color_var"));
                return;
            }
        }

        /// <summary>
        /// The value is converted through an Int16, so GetBytes produces two bytes, while the
        /// length argument passed for offset 132 is 1, the field's single byte.
        /// </summary>
        public byte rgbswap_var
        {
            get => _rgbswap_var;
            set
            {
                if (_rgbswap_var == value)
                    return;
                if (Device != null && Device.commands != null)
                    Device.commands.umsr_BlockSetBlockConfig(Id * 200 + 132, 1, BitConverter.GetBytes((Int16)value));
                _rgbswap_var = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("rgbswap_var"));
                return;
            }
        }

        /// <summary>
        /// Builds the arrays the rest of the program reads: sixteen inputs in the order of the
        /// wiring bytes, thirteen outputs and one internal variable. Every input's wiring is reset
        /// here, so calling this after loading stored data discards that wiring.
        /// </summary>
        public void InitConnektionLists()
        {
            List<umsrBlockConnection> _tmpInConnection = new List<umsrBlockConnection>();
            List<umsrBlockConnection> _tmpOutConnection = new List<umsrBlockConnection>();
            List<umsrInternVarDesc> _tmpIntVars = new List<umsrInternVarDesc>();

            Enable_Connection.BlockId = 0xFF;
            Enable_Connection.ValSel = 0;
            _tmpInConnection.Add(Enable_Connection);

            Dir_Connection.BlockId = 0xFF;
            Dir_Connection.ValSel = 0;
            _tmpInConnection.Add(Dir_Connection);

            Pos1_Use_Connection.BlockId = 0xFF;
            Pos1_Use_Connection.ValSel = 0;
            _tmpInConnection.Add(Pos1_Use_Connection);

            Pos2_Use_Connection.BlockId = 0xFF;
            Pos2_Use_Connection.ValSel = 0;
            _tmpInConnection.Add(Pos2_Use_Connection);

            Pos3_Use_Connection.BlockId = 0xFF;
            Pos3_Use_Connection.ValSel = 0;
            _tmpInConnection.Add(Pos3_Use_Connection);

            Pos1_Connection.BlockId = 0xFF;
            Pos1_Connection.ValSel = 0;
            _tmpInConnection.Add(Pos1_Connection);

            Pos2_Connection.BlockId = 0xFF;
            Pos2_Connection.ValSel = 0;
            _tmpInConnection.Add(Pos2_Connection);

            Pos3_Connection.BlockId = 0xFF;
            Pos3_Connection.ValSel = 0;
            _tmpInConnection.Add(Pos3_Connection);

            Color_1_Connection.BlockId = 0xFF;
            Color_1_Connection.ValSel = 0;
            _tmpInConnection.Add(Color_1_Connection);

            Color_2_Connection.BlockId = 0xFF;
            Color_2_Connection.ValSel = 0;
            _tmpInConnection.Add(Color_2_Connection);

            Color_3_Connection.BlockId = 0xFF;
            Color_3_Connection.ValSel = 0;
            _tmpInConnection.Add(Color_3_Connection);

            Bg_Color_Connection.BlockId = 0xFF;
            Bg_Color_Connection.ValSel = 0;
            _tmpInConnection.Add(Bg_Color_Connection);

            Fg_Led_Cnt_Connection.BlockId = 0xFF;
            Fg_Led_Cnt_Connection.ValSel = 0;
            _tmpInConnection.Add(Fg_Led_Cnt_Connection);

            Brightness_Connection.BlockId = 0xFF;
            Brightness_Connection.ValSel = 0;
            _tmpInConnection.Add(Brightness_Connection);

            Led_First_Pos_Connection.BlockId = 0xFF;
            Led_First_Pos_Connection.ValSel = 0;
            _tmpInConnection.Add(Led_First_Pos_Connection);

            Led_Cnt_Connection.BlockId = 0xFF;
            Led_Cnt_Connection.ValSel = 0;
            _tmpInConnection.Add(Led_Cnt_Connection);

            // The two inverted digital views sit right after their plain counterparts; this order
            // fixes positions in OutConnectionList.
            _tmpOutConnection.Add(First_Pos_OutConnection);
            _tmpOutConnection.Add(NotFirst_Pos_Connection);
            _tmpOutConnection.Add(Last_Pos_OutConnection);
            _tmpOutConnection.Add(NotLast_Pos_Connection);
            _tmpOutConnection.Add(Pos1_OutConnection);
            _tmpOutConnection.Add(Pos2_OutConnection);
            _tmpOutConnection.Add(Pos3_OutConnection);
            _tmpOutConnection.Add(Color_1_OutConnection);
            _tmpOutConnection.Add(Color_2_OutConnection);
            _tmpOutConnection.Add(Color_3_OutConnection);
            _tmpOutConnection.Add(Bg_Color_OutConnection);
            _tmpOutConnection.Add(Last_Pos_Color_OutConnection);
            _tmpOutConnection.Add(First_Pos_Color_OutConnection);

            _tmpIntVars.Add(Rgbswap_InternVarDesc);

            // Counted by data type from the lists above: 9 numeric and 4 digital outputs, and 11
            // numeric inputs (brightness counts as numeric) with 5 digital ones.
            NumericOutConnectionCount = _tmpOutConnection.Where(b => b.DataType != BlockConnectionDataTyp.dig_type).Count();
            NumericInConnectionCout = _tmpInConnection.Where(b => b.DataType != BlockConnectionDataTyp.dig_type).Count();
            DigitalOutConnectionCount = _tmpOutConnection.Where(b => b.DataType == BlockConnectionDataTyp.dig_type).Count();
            DigitalInConnectionCount = _tmpInConnection.Where(b => b.DataType == BlockConnectionDataTyp.dig_type).Count();

            // Only connections get parentblock; Rgbswap_InternVarDesc is left without one.
            foreach (umsrBlockConnection con in _tmpInConnection)
                con.parentblock = this;
            foreach (umsrBlockConnection con in _tmpOutConnection)
                con.parentblock = this;
            InConnectionList = _tmpInConnection.ToArray();
            OutConnectionList = _tmpOutConnection.ToArray();
            InternVariableList = _tmpIntVars.ToArray();
        }



        /// <summary>
        /// valsel is the input's InIndex, 0 to 15. Digital inputs read their DigiStateIn bit, and
        /// numeric inputs are true when nonzero, so a brightness of 0.3 reads true. Any other
        /// valsel returns false and leaves val untouched.
        /// </summary>
        public override bool GetInConValue(int valsel, ref bool val)
        {
            switch (valsel)
            {
                case 0:
                    {
                        val = (DigiStateIn & 1) != 0;
                        break;
                    }
                case 1:
                    {
                        val = (DigiStateIn & 2) != 0;
                        break;
                    }
                case 2:
                    {
                        val = (DigiStateIn & 4) != 0;
                        break;
                    }
                case 3:
                    {
                        val = (DigiStateIn & 8) != 0;
                        break;
                    }
                case 4:
                    {
                        val = (DigiStateIn & 16) != 0;
                        break;
                    }
                case 5:
                    {
                        val = pos1_var != 0;
                        break;
                    }
                case 6:
                    {
                        val = pos2_var != 0;
                        break;
                    }
                case 7:
                    {
                        val = pos3_var != 0;
                        break;
                    }
                case 8:
                    {
                        val = color_1_var != 0;
                        break;
                    }
                case 9:
                    {
                        val = color_2_var != 0;
                        break;
                    }
                case 10:
                    {
                        val = color_3_var != 0;
                        break;
                    }
                case 11:
                    {
                        val = bg_color_var != 0;
                        break;
                    }
                case 12:
                    {
                        val = fg_led_cnt_var != 0;
                        break;
                    }
                case 13:
                    {
                        val = brightness_var != 0;
                        break;
                    }
                case 14:
                    {
                        val = led_first_pos_var != 0;
                        break;
                    }
                case 15:
                    {
                        val = led_cnt_var != 0;
                        break;
                    }
                default:
                    return false;
            }
            return true;
        }
        /// <summary>
        /// Digital inputs yield 1 or 0. Brightness is cast, truncating toward zero: 50.9 gives 50
        /// and -0.7 gives 0.
        /// </summary>
        public override bool GetInConValue(int valsel, ref int val)
        {
            switch (valsel)
            {
                case 0:
                    {
                        val = ((DigiStateIn & 1) != 0) ? 1 : 0;
                        break;
                    }
                case 1:
                    {
                        val = ((DigiStateIn & 2) != 0) ? 1 : 0;
                        break;
                    }
                case 2:
                    {
                        val = ((DigiStateIn & 4) != 0) ? 1 : 0;
                        break;
                    }
                case 3:
                    {
                        val = ((DigiStateIn & 8) != 0) ? 1 : 0;
                        break;
                    }
                case 4:
                    {
                        val = ((DigiStateIn & 16) != 0) ? 1 : 0;
                        break;
                    }
                case 5:
                    {
                        val = pos1_var;
                        break;
                    }
                case 6:
                    {
                        val = pos2_var;
                        break;
                    }
                case 7:
                    {
                        val = pos3_var;
                        break;
                    }
                case 8:
                    {
                        val = color_1_var;
                        break;
                    }
                case 9:
                    {
                        val = color_2_var;
                        break;
                    }
                case 10:
                    {
                        val = color_3_var;
                        break;
                    }
                case 11:
                    {
                        val = bg_color_var;
                        break;
                    }
                case 12:
                    {
                        val = fg_led_cnt_var;
                        break;
                    }
                case 13:
                    {
                        // The only conversion in this overload that can lose information; all
                        // other cases are already Int32.
                        val = (Int32)brightness_var;
                        break;
                    }
                case 14:
                    {
                        val = led_first_pos_var;
                        break;
                    }
                case 15:
                    {
                        val = led_cnt_var;
                        break;
                    }
                default:
                    return false;
            }
            return true;
        }
        /// <summary>
        /// Ints convert to float, exact only up to 16777216 in magnitude; a stored 16777217 comes
        /// back as 16777216.
        /// </summary>
        public override bool GetInConValue(int valsel, ref float val)
        {
            switch (valsel)
            {
                case 0:
                    {
                        val = ((DigiStateIn & 1) != 0) ? 1f : 0f;
                        break;
                    }
                case 1:
                    {
                        val = ((DigiStateIn & 2) != 0) ? 1f : 0f;
                        break;
                    }
                case 2:
                    {
                        val = ((DigiStateIn & 4) != 0) ? 1f : 0f;
                        break;
                    }
                case 3:
                    {
                        val = ((DigiStateIn & 8) != 0) ? 1f : 0f;
                        break;
                    }
                case 4:
                    {
                        val = ((DigiStateIn & 16) != 0) ? 1f : 0f;
                        break;
                    }
                case 5:
                    {
                        val = pos1_var;
                        break;
                    }
                case 6:
                    {
                        val = pos2_var;
                        break;
                    }
                case 7:
                    {
                        val = pos3_var;
                        break;
                    }
                case 8:
                    {
                        val = color_1_var;
                        break;
                    }
                case 9:
                    {
                        val = color_2_var;
                        break;
                    }
                case 10:
                    {
                        val = color_3_var;
                        break;
                    }
                case 11:
                    {
                        val = bg_color_var;
                        break;
                    }
                case 12:
                    {
                        val = fg_led_cnt_var;
                        break;
                    }
                case 13:
                    {
                        val = (float)brightness_var;
                        break;
                    }
                case 14:
                    {
                        val = led_first_pos_var;
                        break;
                    }
                case 15:
                    {
                        val = led_cnt_var;
                        break;
                    }
                default:
                    return false;
            }
            return true;
        }
        /// <summary>
        /// Unlike the overloads above there is no success flag. An unknown valsel returns 0,
        /// indistinguishable from an input that is 0. Digital inputs give 1 or 0, widened to
        /// double.
        /// </summary>
        public override double GetInConValue(int valsel)
        {
            switch (valsel)
            {
                case 0:
                    {
                        return ((DigiStateIn & 1) != 0) ? 1f : 0f;
                    }
                case 1:
                    {
                        return ((DigiStateIn & 2) != 0) ? 1f : 0f;
                    }
                case 2:
                    {
                        return ((DigiStateIn & 4) != 0) ? 1f : 0f;
                    }
                case 3:
                    {
                        return ((DigiStateIn & 8) != 0) ? 1f : 0f;
                    }
                case 4:
                    {
                        return ((DigiStateIn & 16) != 0) ? 1f : 0f;
                    }
                case 5:
                    {
                        return pos1_var;
                    }
                case 6:
                    {
                        return pos2_var;
                    }
                case 7:
                    {
                        return pos3_var;
                    }
                case 8:
                    {
                        return color_1_var;
                    }
                case 9:
                    {
                        return color_2_var;
                    }
                case 10:
                    {
                        return color_3_var;
                    }
                case 11:
                    {
                        return bg_color_var;
                    }
                case 12:
                    {
                        return fg_led_cnt_var;
                    }
                case 13:
                    {
                        // Float to double is exact, so brightness comes back without rounding
                        // here, unlike the int overload.
                        return brightness_var;
                    }
                case 14:
                    {
                        return led_first_pos_var;
                    }
                case 15:
                    {
                        return led_cnt_var;
                    }
                default:
                    return 0;
            }
        }
        /// <summary>
        /// Inputs 0 to 4 only change bits in DigiStateIn, with no notification and no device write.
        /// Inputs 5 to 15 go through the property setters, which may write to the device; true
        /// stores 1 and false stores 0, so color_1_var becomes 1. Unknown valsel values are
        /// ignored.
        /// </summary>
        public override void SetInConValue(int valsel, bool val)
        {
            switch (valsel)
            {
                case 0:
                    if (val == true)
    DigiStateIn |= 1;
else
    DigiStateIn &= 65534;
                    break;
                case 1:
                    if (val == true)
    DigiStateIn |= 2;
else
    DigiStateIn &= 65533;
                    break;
                case 2:
                    if (val == true)
    DigiStateIn |= 4;
else
    DigiStateIn &= 65531;
                    break;
                case 3:
                    if (val == true)
    DigiStateIn |= 8;
else
    DigiStateIn &= 65527;
                    break;
                case 4:
                    if (val == true)
    DigiStateIn |= 16;
else
    DigiStateIn &= 65519;
                    break;
                case 5:
                    pos1_var = val == true ? 1 : 0;
                    break;
                case 6:
                    pos2_var = val == true ? 1 : 0;
                    break;
                case 7:
                    pos3_var = val == true ? 1 : 0;
                    break;
                case 8:
                    color_1_var = val == true ? 1 : 0;
                    break;
                case 9:
                    color_2_var = val == true ? 1 : 0;
                    break;
                case 10:
                    color_3_var = val == true ? 1 : 0;
                    break;
                case 11:
                    bg_color_var = val == true ? 1 : 0;
                    break;
                case 12:
                    fg_led_cnt_var = val == true ? 1 : 0;
                    break;
                case 13:
                    // Brightness becomes 1.0 or 0.0 as a float.
                    brightness_var = val ? 1 : 0;
                    break;
                case 14:
                    led_first_pos_var = val == true ? 1 : 0;
                    break;
                case 15:
                    led_cnt_var = val == true ? 1 : 0;
                    break;
            }
        }
        /// <summary>
        /// Any nonzero int sets a digital bit, so -5 counts as on. Numeric inputs store the int
        /// through their setters, and brightness receives it converted to float, 7 becoming 7.0.
        /// </summary>
        public override void SetInConValue(int valsel, int val)
        {
            switch (valsel)
            {
                case 0:
                    if (val != 0)
    DigiStateIn |= 1;
    else
    DigiStateIn &= 65534;
                    break;
                case 1:
                    if (val != 0)
    DigiStateIn |= 2;
    else
    DigiStateIn &= 65533;
                    break;
                case 2:
                    if (val != 0)
    DigiStateIn |= 4;
    else
    DigiStateIn &= 65531;
                    break;
                case 3:
                    if (val != 0)
    DigiStateIn |= 8;
    else
    DigiStateIn &= 65527;
                    break;
                case 4:
                    if (val != 0)
    DigiStateIn |= 16;
    else
    DigiStateIn &= 65519;
                    break;
                case 5:
                    pos1_var = (Int32)(val);
                    break;
                case 6:
                    pos2_var = (Int32)(val);
                    break;
                case 7:
                    pos3_var = (Int32)(val);
                    break;
                case 8:
                    color_1_var = (Int32)(val);
                    break;
                case 9:
                    color_2_var = (Int32)(val);
                    break;
                case 10:
                    color_3_var = (Int32)(val);
                    break;
                case 11:
                    bg_color_var = (Int32)(val);
                    break;
                case 12:
                    fg_led_cnt_var = (Int32)(val);
                    break;
                case 13:
                    brightness_var = (Int32)(val);
                    break;
                case 14:
                    led_first_pos_var = (Int32)(val);
                    break;
                case 15:
                    led_cnt_var = (Int32)(val);
                    break;
            }
        }
        /// <summary>
        /// Digital inputs treat any nonzero float as set, including 0.001 and NaN. Numeric ints are
        /// truncated toward zero, 3.9 becoming 3 and -2.5 becoming -2, while brightness keeps its
        /// fraction.
        /// </summary>
        public override void SetInConValue(int valsel, float val)
        {
            switch (valsel)
            {
                case 0:
                    if (val != 0)
    DigiStateIn |= 1;
    else
    DigiStateIn &= 65534;
                    break;
                case 1:
                    if (val != 0)
    DigiStateIn |= 2;
    else
    DigiStateIn &= 65533;
                    break;
                case 2:
                    if (val != 0)
    DigiStateIn |= 4;
    else
    DigiStateIn &= 65531;
                    break;
                case 3:
                    if (val != 0)
    DigiStateIn |= 8;
    else
    DigiStateIn &= 65527;
                    break;
                case 4:
                    if (val != 0)
    DigiStateIn |= 16;
    else
    DigiStateIn &= 65519;
                    break;
                case 5:
                    pos1_var = (Int32)(val);
                    break;
                case 6:
                    pos2_var = (Int32)(val);
                    break;
                case 7:
                    pos3_var = (Int32)(val);
                    break;
                case 8:
                    color_1_var = (Int32)(val);
                    break;
                case 9:
                    color_2_var = (Int32)(val);
                    break;
                case 10:
                    color_3_var = (Int32)(val);
                    break;
                case 11:
                    bg_color_var = (Int32)(val);
                    break;
                case 12:
                    fg_led_cnt_var = (Int32)(val);
                    break;
                case 13:
                    brightness_var = (float)(val);
                    break;
                case 14:
                    led_first_pos_var = (Int32)(val);
                    break;
                case 15:
                    led_cnt_var = (Int32)(val);
                    break;
            }
        }
        /// <summary>
        /// Sends one input's current value under umsrBlock.DataUpdateLock, and gives up silently if
        /// the lock is not obtained within 1000 ms. Inputs 0 to 4 send the whole DigiStateIn word
        /// to DigiStateInAddrOffset, so writing one digital input also writes the other four.
        /// Numeric inputs send four bytes at Id * 200 plus the matching memaddr field; valsel 8 on
        /// block Id 2 goes to 492. An unknown valsel sends nothing.
        /// </summary>
        public override void WriteInValaue(int valsel)
        {
            if (!System.Threading.Monitor.TryEnter(umsrBlock.DataUpdateLock, 1000))
                return;
            try
            {
                byte[] v = null;
                int addr = 0;
                switch (valsel)
                {
                    case 0:
                        v = BitConverter.GetBytes(DigiStateIn);
                        addr = DigiStateInAddrOffset;
                        break;
                    case 1:
                        v = BitConverter.GetBytes(DigiStateIn);
                        addr = DigiStateInAddrOffset;
                        break;
                    case 2:
                        v = BitConverter.GetBytes(DigiStateIn);
                        addr = DigiStateInAddrOffset;
                        break;
                    case 3:
                        v = BitConverter.GetBytes(DigiStateIn);
                        addr = DigiStateInAddrOffset;
                        break;
                    case 4:
                        v = BitConverter.GetBytes(DigiStateIn);
                        addr = DigiStateInAddrOffset;
                        break;
                    case 5:
                        v = BitConverter.GetBytes(pos1_var);
                        addr = pos1_var_memaddr;
                        break;
                    case 6:
                        v = BitConverter.GetBytes(pos2_var);
                        addr = pos2_var_memaddr;
                        break;
                    case 7:
                        v = BitConverter.GetBytes(pos3_var);
                        addr = pos3_var_memaddr;
                        break;
                    case 8:
                        v = BitConverter.GetBytes(color_1_var);
                        addr = color_1_var_memaddr;
                        break;
                    case 9:
                        v = BitConverter.GetBytes(color_2_var);
                        addr = color_2_var_memaddr;
                        break;
                    case 10:
                        v = BitConverter.GetBytes(color_3_var);
                        addr = color_3_var_memaddr;
                        break;
                    case 11:
                        v = BitConverter.GetBytes(bg_color_var);
                        addr = bg_color_var_memaddr;
                        break;
                    case 12:
                        v = BitConverter.GetBytes(fg_led_cnt_var);
                        addr = fg_led_cnt_var_memaddr;
                        break;
                    case 13:
                        v = BitConverter.GetBytes(brightness_var);
                        addr = brightness_var_memaddr;
                        break;
                    case 14:
                        v = BitConverter.GetBytes(led_first_pos_var);
                        addr = led_first_pos_var_memaddr;
                        break;
                    case 15:
                        v = BitConverter.GetBytes(led_cnt_var);
                        addr = led_cnt_var_memaddr;
                        break;
                }
                // v stays null only for a valsel outside 0 to 15, which is what skips the send.
                if (v != null)
                    Device.commands.umsr_BlockSetBlockConfig(Id * 200 + (UInt32)addr, (UInt32)v.Length, v);
            }
            finally
            {
                // Runs only after the lock was taken, since the early return above leaves before
                // the try; the lock is released even if the send throws.
                System.Threading.Monitor.Exit(umsrBlock.DataUpdateLock);
            }
        }



        /// <summary>
        /// valsel here is an output ConID, not an InIndex. 200 is Status, 0 and 1 are the
        /// DigiStateOut bits, 16 and 17 their inversions, and 35 to 41, 46 and 47 the stored
        /// values, true when nonzero. ConIDs 42 to 45 have no outputs and return false like any
        /// other unknown number.
        /// </summary>
        public override bool GetConValue(int valsel, ref bool val)
        {
            switch (valsel)
            {
                case 200:
                    {
                        val = Status != 0;
                        break;
                    }
                case 0:
                    {
                        val = (DigiStateOut & 1) != 0;
                        break;
                    }
                case 16:
                    {
                        // Inverted first-position output: true exactly when bit 0 is clear.
                        val = (DigiStateOut & 1) == 0;
                        break;
                    }
                case 1:
                    {
                        val = (DigiStateOut & 2) != 0;
                        break;
                    }
                case 17:
                    {
                        val = (DigiStateOut & 2) == 0;
                        break;
                    }
                case 35:
                    {
                        val = pos1_var != 0;
                        break;
                    }
                case 36:
                    {
                        val = pos2_var != 0;
                        break;
                    }
                case 37:
                    {
                        val = pos3_var != 0;
                        break;
                    }
                case 38:
                    {
                        val = color_1_var != 0;
                        break;
                    }
                case 39:
                    {
                        val = color_2_var != 0;
                        break;
                    }
                case 40:
                    {
                        val = color_3_var != 0;
                        break;
                    }
                case 41:
                    {
                        val = bg_color_var != 0;
                        break;
                    }
                case 46:
                    {
                        val = last_pos_color_var != 0;
                        break;
                    }
                case 47:
                    {
                        val = first_pos_color_var != 0;
                        break;
                    }
                default:
                    return false;
            }
            return true;
        }
        /// <summary>
        /// Status is returned as its int value; the digital outputs, including the inverted ones,
        /// yield 1 or 0.
        /// </summary>
        public override bool GetConValue(int valsel, ref int val)
        {
            switch (valsel)
            {
                case 200:
                    {
                        val = Status;
                        break;
                    }
                case 0:
                    {
                        val = ((DigiStateOut & 1) != 0) ? 1 : 0;
                        break;
                    }
                case 16:
                    {
                        val = ((DigiStateOut & 1) == 0) ? 1 : 0;
                        break;
                    }
                case 1:
                    {
                        val = ((DigiStateOut & 2) != 0) ? 1 : 0;
                        break;
                    }
                case 17:
                    {
                        val = ((DigiStateOut & 2) == 0) ? 1 : 0;
                        break;
                    }
                case 35:
                    {
                        val = pos1_var;
                        break;
                    }
                case 36:
                    {
                        val = pos2_var;
                        break;
                    }
                case 37:
                    {
                        val = pos3_var;
                        break;
                    }
                case 38:
                    {
                        val = color_1_var;
                        break;
                    }
                case 39:
                    {
                        val = color_2_var;
                        break;
                    }
                case 40:
                    {
                        val = color_3_var;
                        break;
                    }
                case 41:
                    {
                        val = bg_color_var;
                        break;
                    }
                case 46:
                    {
                        val = last_pos_color_var;
                        break;
                    }
                case 47:
                    {
                        val = first_pos_color_var;
                        break;
                    }
                default:
                    return false;
            }
            return true;
        }
        /// <summary>
        /// Here the inversion is a ternary with swapped results rather than an == 0 test; both give
        /// 1 when the bit is clear.
        /// </summary>
        public override bool GetConValue(int valsel, ref float val)
        {
            switch (valsel)
            {
                case 200:
                    {
                        val = Status;
                        break;
                    }
                case 0:
                    {
                        val = ((DigiStateOut & 1) != 0) ? 1f : 0f;
                        break;
                    }
                case 16:
                    {
                        val = ((DigiStateOut & 1) != 0) ? 0f : 1f;
                        break;
                    }
                case 1:
                    {
                        val = ((DigiStateOut & 2) != 0) ? 1f : 0f;
                        break;
                    }
                case 17:
                    {
                        val = ((DigiStateOut & 2) != 0) ? 0f : 1f;
                        break;
                    }
                case 35:
                    {
                        val = pos1_var;
                        break;
                    }
                case 36:
                    {
                        val = pos2_var;
                        break;
                    }
                case 37:
                    {
                        val = pos3_var;
                        break;
                    }
                case 38:
                    {
                        val = color_1_var;
                        break;
                    }
                case 39:
                    {
                        val = color_2_var;
                        break;
                    }
                case 40:
                    {
                        val = color_3_var;
                        break;
                    }
                case 41:
                    {
                        val = bg_color_var;
                        break;
                    }
                case 46:
                    {
                        val = last_pos_color_var;
                        break;
                    }
                case 47:
                    {
                        val = first_pos_color_var;
                        break;
                    }
                default:
                    return false;
            }
            return true;
        }
        /// <summary>
        /// Covers the same ConIDs GetConValue accepts, with Status at 200 as int_type; any other
        /// valsel reports No.
        /// </summary>
        public override BlockConnectionDataTyp GetOutConnectionDataTyp(int valsel)
        {
            switch (valsel)
            {
                case 200:
                    {
                        return BlockConnectionDataTyp.int_type;
                    }
                case 0:
                    {
                        return BlockConnectionDataTyp.dig_type;
                    }
                case 16:
                    {
                        return BlockConnectionDataTyp.dig_type;
                    }
                case 1:
                    {
                        return BlockConnectionDataTyp.dig_type;
                    }
                case 17:
                    {
                        return BlockConnectionDataTyp.dig_type;
                    }
                case 35:
                    {
                        return BlockConnectionDataTyp.int_type;
                    }
                case 36:
                    {
                        return BlockConnectionDataTyp.int_type;
                    }
                case 37:
                    {
                        return BlockConnectionDataTyp.int_type;
                    }
                case 38:
                    {
                        return BlockConnectionDataTyp.int_type;
                    }
                case 39:
                    {
                        return BlockConnectionDataTyp.int_type;
                    }
                case 40:
                    {
                        return BlockConnectionDataTyp.int_type;
                    }
                case 41:
                    {
                        return BlockConnectionDataTyp.int_type;
                    }
                case 46:
                    {
                        return BlockConnectionDataTyp.int_type;
                    }
                case 47:
                    {
                        return BlockConnectionDataTyp.int_type;
                    }
                default:
                    return BlockConnectionDataTyp.No;
            }
        }

        /// <summary>
        /// Matches each input connection's DataType by InIndex: digital for 0 to 4, float only for
        /// brightness at 13, and int for the rest. Out-of-range values report No.
        /// </summary>
        public override BlockConnectionDataTyp GetInConnectionDataTyp(int valsel)
        {
            switch (valsel)
            {
                case 0:
                    {
                        return BlockConnectionDataTyp.dig_type;
                    }
                case 1:
                    {
                        return BlockConnectionDataTyp.dig_type;
                    }
                case 2:
                    {
                        return BlockConnectionDataTyp.dig_type;
                    }
                case 3:
                    {
                        return BlockConnectionDataTyp.dig_type;
                    }
                case 4:
                    {
                        return BlockConnectionDataTyp.dig_type;
                    }
                case 5:
                    {
                        return BlockConnectionDataTyp.int_type;
                    }
                case 6:
                    {
                        return BlockConnectionDataTyp.int_type;
                    }
                case 7:
                    {
                        return BlockConnectionDataTyp.int_type;
                    }
                case 8:
                    {
                        return BlockConnectionDataTyp.int_type;
                    }
                case 9:
                    {
                        return BlockConnectionDataTyp.int_type;
                    }
                case 10:
                    {
                        return BlockConnectionDataTyp.int_type;
                    }
                case 11:
                    {
                        return BlockConnectionDataTyp.int_type;
                    }
                case 12:
                    {
                        return BlockConnectionDataTyp.int_type;
                    }
                case 13:
                    {
                        return BlockConnectionDataTyp.float_type;
                    }
                case 14:
                    {
                        return BlockConnectionDataTyp.int_type;
                    }
                case 15:
                    {
                        return BlockConnectionDataTyp.int_type;
                    }
                default:
                    return BlockConnectionDataTyp.No;
            }
        }

    } // Class
} // Namespace
