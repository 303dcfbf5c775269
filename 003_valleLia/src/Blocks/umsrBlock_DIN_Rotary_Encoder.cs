/*
 * Keeps a local copy of one rotary-encoder input block's record and converts it to and from raw
 * byte buffers. The record holds three cx values, x, scale, a selection, three defaults, two
 * scales, six interval bounds, two pin bytes and three counter settings. InitBlockDetails loads
 * the values and the input wiring from a buffer, BlockDataDetailsUpdate refreshes only the values
 * and raises change events, and GetBlockDetails writes the same layout back. Each of the *_var
 * property setters also sends its bytes to the device at Id * 200 plus the value's record offset
 * whenever Device and Device.commands are set. The GetInConValue, SetInConValue and GetConValue
 * overloads turn connection selectors into bits of DigiStateIn and DigiStateOut or into the
 * numeric fields. WriteInValaue pushes one input's current bytes to the device while holding
 * DataUpdateLock.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;
using System.ComponentModel;
using System.Text.Json;
using valleLia.umsrSystem;
using valleLia.Resources;

//-----------------------------------------------------------------------------
namespace valleLia.Blocks
{
    //-----------------------------------------------------------------------------
    //-----------------------------------------------------------------------------
    public class umsrBlock_DIN_Rotary_Encoder : umsrBlock
    {

        //-----------------------------------------------------------------------------    
        int _cx1_var;
        /// <summary>
        /// Backing fields for the values at record offsets 80 to 112. InitBlockDetails and
        /// BlockDataDetailsUpdate assign them directly, so loading from a buffer never goes through
        /// the public setters and never sends a device write; only the properties below do that.
        /// </summary>
        int _cx2_var;
        int _cx3_var;
        int _x_var;
        int _scale_var;
        int _selectet_cx_var;
        int _default_cx1_var;
        int _default_cx2_var;
        int _default_cx3_var;
        /// <summary>
        /// Held as a signed byte. The readers cast the raw byte with (sbyte), so 0xFF reads as -1,
        /// and GetBlockDetails casts back with (byte), so -1 is written as 0xFF again and the value
        /// round-trips unchanged.
        /// </summary>
        sbyte _pcnt_unit_var;
        /// <summary>
        /// Two-byte signed slots at offsets 151 and 153, converted with BitConverter's 16-bit
        /// routines, so they range from -32768 to 32767 and each takes exactly two bytes in the
        /// record.
        /// </summary>
        short _precount_var;
        short _rest_var;

        //-----------------------------------------------------------------------------
        protected override string GetInitStatusDescription(byte code)
        {
            // Maps the three init status codes specific to this block to the localized texts for
            // an unavailable function and for failed GPIO set-up of input A and of input B.
            switch (code) {
                case 16: return API_Strings.BF_din__ROTARY_ENCODER__Status_FUNCTION_UNAVAILABLE;
                case 240: return API_Strings.BF_din__ROTARY_ENCODER__Status_INPUT_A_GPIO_INIT_FAILED;
                case 241: return API_Strings.BF_din__ROTARY_ENCODER__Status_INPUT_B_GPIO_INIT_FAILED;
                // Every other code, 0 included, falls through to the base block's generic
                // description, so a new encoder-specific code needs its own case here to get its
                // own text.
                default: return base.GetInitStatusDescription(code);
            }
        }

        //-----------------------------------------------------------------------------    
        public umsrBlockConnection Enable_Connection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = API_Strings.BF_din__ROTARY_ENCODER__din__ENABLE_Desc,
            BindingVar = "DigiStateIn_Bit0",
            BindingConnectionVar = "Enable_Connection",
            InIndex = 0,
            IsIn = true,
            Label = "enable",
            conection_mem_offset_addr = 155,
                    var_mem_offset_addr = 60,
                    ConID = 0,
        };
        /// <summary>
        /// Reported as true. The enable input it refers to is Enable_Connection just above, which
        /// binds to bit 0 of DigiStateIn (mask 0x0001) and whose source BlockId and ValSel sit at
        /// record offsets 155 and 156.
        /// </summary>
        public override bool HasEnableFunctionIn { get; set; } = true;
        //-----------------------------------------------------------------------------    
        public umsrBlockConnection Sel_Value1_Connection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = API_Strings.BF_din__ROTARY_ENCODER__din__SEL_VALUE1_Desc,
            BindingVar = "DigiStateIn_Bit1",
            BindingConnectionVar = "Sel_Value1_Connection",
            InIndex = 1,
            IsIn = true,
            Label = "sel value1",
            conection_mem_offset_addr = 157,
                    var_mem_offset_addr = 60,
                    ConID = 1,
        };

        //-----------------------------------------------------------------------------    
        public umsrBlockConnection Sel_Value2_Connection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = API_Strings.BF_din__ROTARY_ENCODER__din__SEL_VALUE2_Desc,
            BindingVar = "DigiStateIn_Bit2",
            BindingConnectionVar = "Sel_Value2_Connection",
            InIndex = 2,
            IsIn = true,
            Label = "sel value2",
            conection_mem_offset_addr = 159,
                    var_mem_offset_addr = 60,
                    ConID = 2,
        };

        //-----------------------------------------------------------------------------    
        public umsrBlockConnection Sel_Value3_Connection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = API_Strings.BF_din__ROTARY_ENCODER__din__SEL_VALUE3_Desc,
            ShowDiagramLine = false,
            BindingVar = "DigiStateIn_Bit3",
            BindingConnectionVar = "Sel_Value3_Connection",
            InIndex = 3,
            IsIn = true,
            Label = "sel value3",
            conection_mem_offset_addr = 161,
                    var_mem_offset_addr = 60,
                    ConID = 3,
        };

        //-----------------------------------------------------------------------------    
        public umsrBlockConnection Scale_1_Connection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = API_Strings.BF_din__ROTARY_ENCODER__din__SCALE_1_Desc,
            ShowDiagramLine = false,
            BindingVar = "DigiStateIn_Bit4",
            BindingConnectionVar = "Scale_1_Connection",
            InIndex = 4,
            IsIn = true,
            Label = "scale 1",
            conection_mem_offset_addr = 163,
                    var_mem_offset_addr = 60,
                    ConID = 4,
        };

        //-----------------------------------------------------------------------------    
        public umsrBlockConnection Scale_2_Connection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = API_Strings.BF_din__ROTARY_ENCODER__din__SCALE_2_Desc,
            ShowDiagramLine = false,
            BindingVar = "DigiStateIn_Bit5",
            BindingConnectionVar = "Scale_2_Connection",
            InIndex = 5,
            IsIn = true,
            Label = "scale 2",
            conection_mem_offset_addr = 165,
                    var_mem_offset_addr = 60,
                    ConID = 5,
        };

        //-----------------------------------------------------------------------------    
        public umsrBlockConnection Reset_Connection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = API_Strings.BF_din__ROTARY_ENCODER__din__RESET_Desc,
            ShowDiagramLine = false,
            RisingEdgeIn = true,
            BindingVar = "DigiStateIn_Bit6",
            BindingConnectionVar = "Reset_Connection",
            InIndex = 6,
            IsIn = true,
            Label = "reset",
            conection_mem_offset_addr = 167,
                    var_mem_offset_addr = 60,
                    ConID = 6,
        };

        //-----------------------------------------------------------------------------    
        public umsrBlockConnection Default_Cx1_Connection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.int_type,
            DefaultValue = "0",
            ShowDiagramLine = false,
            Desc = API_Strings.BF_din__ROTARY_ENCODER__nin__DEFAULT_CX1__Desc,
            BindingVar = "default_cx1_var",
            BindingConnectionVar = "Default_Cx1_Connection",
            InIndex = 7,
            IsIn = true,
            Label = "default cx1",
            conection_mem_offset_addr = 169,
                    var_mem_offset_addr = 104,
                    ConID = 41,
        };

        //-----------------------------------------------------------------------------    
        public umsrBlockConnection Default_Cx2_Connection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.int_type,
            DefaultValue = "0",
            ShowDiagramLine = false,
            Desc = API_Strings.BF_din__ROTARY_ENCODER__nin__DEFAULT_CX2__Desc,
            BindingVar = "default_cx2_var",
            BindingConnectionVar = "Default_Cx2_Connection",
            InIndex = 8,
            IsIn = true,
            Label = "default cx2",
            conection_mem_offset_addr = 171,
                    var_mem_offset_addr = 108,
                    ConID = 42,
        };

        //-----------------------------------------------------------------------------    
        public umsrBlockConnection Default_Cx3_Connection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.int_type,
            DefaultValue = "0",
            ShowDiagramLine = false,
            Desc = API_Strings.BF_din__ROTARY_ENCODER__nin__DEFAULT_CX3__Desc,
            BindingVar = "default_cx3_var",
            BindingConnectionVar = "Default_Cx3_Connection",
            InIndex = 9,
            IsIn = true,
            Label = "default cx3",
            conection_mem_offset_addr = 173,
                    var_mem_offset_addr = 112,
                    ConID = 43,
        };

        //-----------------------------------------------------------------------------    
        public umsrBlockConnection Scale1_Connection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.int_type,
            DefaultValue = "10",
            ShowDiagramLine = false,
            Desc = API_Strings.BF_din__ROTARY_ENCODER__nin__SCALE1__Desc,
            BindingVar = "scale1_var",
            BindingConnectionVar = "Scale1_Connection",
            InIndex = 10,
            IsIn = true,
            Label = "scale1",
            conection_mem_offset_addr = 175,
                    var_mem_offset_addr = 116,
                    ConID = 44,
        };

        //-----------------------------------------------------------------------------    
        public umsrBlockConnection Scale2_Connection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.int_type,
            DefaultValue = "100",
            ShowDiagramLine = false,
            Desc = API_Strings.BF_din__ROTARY_ENCODER__nin__SCALE2__Desc,
            BindingVar = "scale2_var",
            BindingConnectionVar = "Scale2_Connection",
            InIndex = 11,
            IsIn = true,
            Label = "scale2",
            conection_mem_offset_addr = 177,
                    var_mem_offset_addr = 120,
                    ConID = 45,
        };

        //-----------------------------------------------------------------------------    
        public umsrBlockConnection Cx1_Min_Connection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.int_type,
            DefaultValue = "-1000000",
            ShowDiagramLine = false,
            Desc = API_Strings.BF_din__ROTARY_ENCODER__nin__CX1_MIN__Desc,
            BindingVar = "cx1_min_var",
            BindingConnectionVar = "Cx1_Min_Connection",
            InIndex = 12,
            IsIn = true,
            Label = "cx1 min",
            conection_mem_offset_addr = 179,
                    var_mem_offset_addr = 124,
                    ConID = 46,
        };

        //-----------------------------------------------------------------------------    
        public umsrBlockConnection Cx1_Max_Connection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.float_type,
            DefaultValue = "1000000",
            ShowDiagramLine = false,
            Desc = API_Strings.BF_din__ROTARY_ENCODER__nin__CX1_MAX__Desc,
            BindingVar = "cx1_max_var",
            BindingConnectionVar = "Cx1_Max_Connection",
            InIndex = 13,
            IsIn = true,
            Label = "cx1 max",
            conection_mem_offset_addr = 181,
                    var_mem_offset_addr = 128,
                    ConID = 47,
        };

        //-----------------------------------------------------------------------------    
        public umsrBlockConnection Cx2_Min_Connection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.float_type,
            DefaultValue = "-1000000",
            ShowDiagramLine = false,
            Desc = API_Strings.BF_din__ROTARY_ENCODER__nin__CX2_MIN__Desc,
            BindingVar = "cx2_min_var",
            BindingConnectionVar = "Cx2_Min_Connection",
            InIndex = 14,
            IsIn = true,
            Label = "cx2 min",
            conection_mem_offset_addr = 183,
                    var_mem_offset_addr = 132,
                    ConID = 48,
        };

        //-----------------------------------------------------------------------------    
        public umsrBlockConnection Cx2_Max_Connection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.float_type,
            DefaultValue = "1000000",
            ShowDiagramLine = false,
            Desc = API_Strings.BF_din__ROTARY_ENCODER__nin__CX2_MAX__Desc,
            BindingVar = "cx2_max_var",
            BindingConnectionVar = "Cx2_Max_Connection",
            InIndex = 15,
            IsIn = true,
            Label = "cx2 max",
            conection_mem_offset_addr = 185,
                    var_mem_offset_addr = 136,
                    ConID = 49,
        };

        //-----------------------------------------------------------------------------    
        public umsrBlockConnection Cx3_Min_Connection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.float_type,
            DefaultValue = "-1000000",
            ShowDiagramLine = false,
            Desc = API_Strings.BF_din__ROTARY_ENCODER__nin__CX3_MIN__Desc,
            BindingVar = "cx3_min_var",
            BindingConnectionVar = "Cx3_Min_Connection",
            InIndex = 16,
            IsIn = true,
            Label = "cx3 min",
            conection_mem_offset_addr = 187,
                    var_mem_offset_addr = 140,
                    ConID = 50,
        };

        //-----------------------------------------------------------------------------    
        public umsrBlockConnection Cx3_Max_Connection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.float_type,
            DefaultValue = "1000000",
            ShowDiagramLine = false,
            Desc = API_Strings.BF_din__ROTARY_ENCODER__nin__CX3_MAX__Desc,
            BindingVar = "cx3_max_var",
            BindingConnectionVar = "Cx3_Max_Connection",
            InIndex = 17,
            IsIn = true,
            Label = "cx3 max",
            conection_mem_offset_addr = 189,
                    var_mem_offset_addr = 144,
                    ConID = 51,
        };

        //-----------------------------------------------------------------------------    
        public umsrBlockConnection Dir_OutConnection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = API_Strings.BF_din__ROTARY_ENCODER__dout__DIR_Desc,
            BindingVar = "DigiStateOut_Bit0",
            BindingConnectionVar = "Dir_OutConnection",
                    InIndex = 0,
            IsIn = false,
            Label = "dir",
                    var_mem_offset_addr = 60,
                    ConID = 0,
        };

        //-----------------------------------------------------------------------------    
        public umsrBlockConnection NotDir_Connection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = "Inverted: " + API_Strings.BF_din__ROTARY_ENCODER__dout__DIR_Desc,
            ShowDiagramLine = false,
                IsNot = true,
            BindingVar = "DigiStateOut_Bit16",
            BindingConnectionVar = "NotDir_OutConnection",
            CanInSet = true,
                    InIndex = 16,
            IsIn = false,
            Label = "",
                    var_mem_offset_addr = 60,
                    ConID = 16,
        };

        //-----------------------------------------------------------------------------    
        public umsrBlockConnection Cx1_In_Interval_OutConnection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = API_Strings.BF_din__ROTARY_ENCODER__dout__CX1_IN_INTERVAL_Desc,
            ShowDiagramLine = false,
            BindingVar = "DigiStateOut_Bit1",
            BindingConnectionVar = "Cx1_In_Interval_OutConnection",
            InIndex = 1,
            IsIn = false,
            Label = "cx1 in Interval",
                    var_mem_offset_addr = 60,
                    ConID = 1,
        };

        //-----------------------------------------------------------------------------    
        public umsrBlockConnection NotCx1_In_Interval_Connection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = "Inverted: " + API_Strings.BF_din__ROTARY_ENCODER__dout__CX1_IN_INTERVAL_Desc,
            ShowDiagramLine = false,
                IsNot = true,
            BindingVar = "DigiStateOut_Bit17",
            BindingConnectionVar = "NotCx1_In_Interval_OutConnection",
            CanInSet = true,
                    InIndex = 17,
            IsIn = false,
            Label = "",
                    var_mem_offset_addr = 60,
                    ConID = 17,
        };

        //-----------------------------------------------------------------------------    
        public umsrBlockConnection Cx2_In_Interval_OutConnection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = API_Strings.BF_din__ROTARY_ENCODER__dout__CX2_IN_INTERVAL_Desc,
            ShowDiagramLine = false,
            BindingVar = "DigiStateOut_Bit2",
            BindingConnectionVar = "Cx2_In_Interval_OutConnection",
            InIndex = 2,
            IsIn = false,
            Label = "cx2 in Interval",
                    var_mem_offset_addr = 60,
                    ConID = 2,
        };

        //-----------------------------------------------------------------------------    
        public umsrBlockConnection NotCx2_In_Interval_Connection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = "Inverted: " + API_Strings.BF_din__ROTARY_ENCODER__dout__CX2_IN_INTERVAL_Desc,
            ShowDiagramLine = false,
                IsNot = true,
            BindingVar = "DigiStateOut_Bit18",
            BindingConnectionVar = "NotCx2_In_Interval_OutConnection",
            CanInSet = true,
                    InIndex = 18,
            IsIn = false,
            Label = "",
                    var_mem_offset_addr = 60,
                    ConID = 18,
        };

        //-----------------------------------------------------------------------------    
        public umsrBlockConnection Cx3_In_Interval_OutConnection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = API_Strings.BF_din__ROTARY_ENCODER__dout__CX3_IN_INTERVAL_Desc,
            ShowDiagramLine = false,
            BindingVar = "DigiStateOut_Bit3",
            BindingConnectionVar = "Cx3_In_Interval_OutConnection",
            InIndex = 3,
            IsIn = false,
            Label = "cx3 in Interval",
                    var_mem_offset_addr = 60,
                    ConID = 3,
        };

        //-----------------------------------------------------------------------------    
        public umsrBlockConnection NotCx3_In_Interval_Connection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = "Inverted: " + API_Strings.BF_din__ROTARY_ENCODER__dout__CX3_IN_INTERVAL_Desc,
            ShowDiagramLine = false,
                IsNot = true,
            BindingVar = "DigiStateOut_Bit19",
            BindingConnectionVar = "NotCx3_In_Interval_OutConnection",
            CanInSet = true,
                    InIndex = 19,
            IsIn = false,
            Label = "",
                    var_mem_offset_addr = 60,
                    ConID = 19,
        };

        //-----------------------------------------------------------------------------    
        public umsrBlockConnection Cx1_OutConnection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.int_type,
            DefaultValue = "0",
            BindingConnectionVar = "Cx1_OutConnection",
            Desc = API_Strings.BF_din__ROTARY_ENCODER__nout__CX1__Desc,
            BindingVar = "cx1_var",
                    InIndex = 35,
            IsIn = true,
            Label = "cx1",
                    var_mem_offset_addr = 80,
                    ConID = 35,
        };

        //-----------------------------------------------------------------------------    
        public umsrBlockConnection Cx2_OutConnection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.int_type,
            DefaultValue = "0",
            BindingConnectionVar = "Cx2_OutConnection",
            Desc = API_Strings.BF_din__ROTARY_ENCODER__nout__CX2__Desc,
            ShowDiagramLine = false,
            BindingVar = "cx2_var",
                    InIndex = 36,
            IsIn = true,
            Label = "cx2",
                    var_mem_offset_addr = 84,
                    ConID = 36,
        };

        //-----------------------------------------------------------------------------    
        public umsrBlockConnection Cx3_OutConnection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.int_type,
            DefaultValue = "0",
            BindingConnectionVar = "Cx3_OutConnection",
            Desc = API_Strings.BF_din__ROTARY_ENCODER__nout__CX3__Desc,
            ShowDiagramLine = false,
            BindingVar = "cx3_var",
                    InIndex = 37,
            IsIn = true,
            Label = "cx3",
                    var_mem_offset_addr = 88,
                    ConID = 37,
        };

        //-----------------------------------------------------------------------------    
        public umsrBlockConnection X_OutConnection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.int_type,
            DefaultValue = "0",
            BindingConnectionVar = "X_OutConnection",
            Desc = API_Strings.BF_din__ROTARY_ENCODER__nout__X__Desc,
            ShowDiagramLine = false,
            BindingVar = "x_var",
                    InIndex = 38,
            IsIn = true,
            Label = "x",
                    var_mem_offset_addr = 92,
                    ConID = 38,
        };

        //-----------------------------------------------------------------------------    
        public umsrBlockConnection Scale_OutConnection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.int_type,
            DefaultValue = "0",
            BindingConnectionVar = "Scale_OutConnection",
            Desc = API_Strings.BF_din__ROTARY_ENCODER__nout__SCALE__Desc,
            ShowDiagramLine = false,
            BindingVar = "scale_var",
                    InIndex = 39,
            IsIn = true,
            Label = "scale",
                    var_mem_offset_addr = 96,
                    ConID = 39,
        };

        //-----------------------------------------------------------------------------    
        public umsrBlockConnection Selectet_Cx_OutConnection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.int_type,
            DefaultValue = "0",
            BindingConnectionVar = "Selectet_Cx_OutConnection",
            Desc = API_Strings.BF_din__ROTARY_ENCODER__nout__SELECTET_CX__Desc,
            ShowDiagramLine = false,
            BindingVar = "selectet_cx_var",
                    InIndex = 40,
            IsIn = true,
            Label = "selectet cx",
                    var_mem_offset_addr = 100,
                    ConID = 40,
        };

        //-----------------------------------------------------------------------------    
    public umsrInternVarDesc Pina_InternVarDesc { get; set; } = 
        new umsrInternVarDesc {
                DataType = BlockConnectionDataTyp.uint8_type,
                DefaultValue = "255",
                BindingConnectionVar= "Pina_InternVarDesc",
                Desc =  API_Strings.BF_din__ROTARY_ENCODER__setting__PINA__Desc,
                BindingVar = "pina_var",
                CanEdit = true,
                Label = "PinA"
            };

        //-----------------------------------------------------------------------------    
    public umsrInternVarDesc Pinb_InternVarDesc { get; set; } = 
        new umsrInternVarDesc {
                DataType = BlockConnectionDataTyp.uint8_type,
                DefaultValue = "255",
                BindingConnectionVar= "Pinb_InternVarDesc",
                Desc =  API_Strings.BF_din__ROTARY_ENCODER__setting__PINB__Desc,
                BindingVar = "pinb_var",
                CanEdit = true,
                Label = "PinB"
            };

        //-----------------------------------------------------------------------------    
    public umsrInternVarDesc PCNT_UNIT_InternVarDesc { get; set; } = 
        new umsrInternVarDesc {
                DataType = BlockConnectionDataTyp.int8_type,
                DefaultValue = "0",
                BindingConnectionVar= "PCNT_UNIT_InternVarDesc",
                Desc =  API_Strings.BF_din__ROTARY_ENCODER__setting__PCNT_UNIT__Desc,
                BindingVar = "pcnt_unit_var",
                CanEdit = true,
                Label = "PCNT_UNIT"
            };

        //-----------------------------------------------------------------------------    
    public umsrInternVarDesc Precount_InternVarDesc { get; set; } = 
        new umsrInternVarDesc {
                DataType = BlockConnectionDataTyp.int16_type,
                DefaultValue = "0",
                BindingConnectionVar= "Precount_InternVarDesc",
                Desc = "",
                BindingVar = "precount_var",
                CanEdit = false,
                Label = "precount"
            };

        //-----------------------------------------------------------------------------    
    public umsrInternVarDesc Rest_InternVarDesc { get; set; } = 
        new umsrInternVarDesc {
                DataType = BlockConnectionDataTyp.int16_type,
                DefaultValue = "0",
                BindingConnectionVar= "Rest_InternVarDesc",
                Desc = "",
                BindingVar = "rest_var",
                CanEdit = false,
                Label = "rest"
            };

        
        //-----------------------------------------------------------------------------
        public int cx1_var_memaddr = 80;
        /// <summary>
        /// Record offsets of each value inside the block's slot. The device address used by the
        /// setters and WriteInValaue is Id * 200 plus this offset, so for Id 4 cx2 lives at 800 +
        /// 84 = 884. The four-byte values step by 4 from 80 to 144, and the order of these offsets
        /// is the order of the buffer readers and writers.
        /// </summary>
        public int cx2_var_memaddr = 84;
        public int cx3_var_memaddr = 88;
        public int x_var_memaddr = 92;
        public int scale_var_memaddr = 96;
        public int selectet_cx_var_memaddr = 100;
        /// <summary>
        /// The three default offsets 104, 108 and 112 are the targets WriteInValaue uses for
        /// selectors 7, 8 and 9, and they equal the var_mem_offset_addr of the Default_Cx
        /// connections.
        /// </summary>
        public int default_cx1_var_memaddr = 104;
        public int default_cx2_var_memaddr = 108;
        public int default_cx3_var_memaddr = 112;
        /// <summary>
        /// Starts at 10, the same value as Scale1_Connection's DefaultValue text and as
        /// SetDefaults, so the first SetDefaults call finds no change and its setter sends nothing.
        /// </summary>
        int _scale1_var = 10;
        public int scale1_var_memaddr = 116;
        /// <summary>
        /// Starts at 100, again equal to the connection default and to SetDefaults, so defaulting a
        /// fresh block produces no write for scale2.
        /// </summary>
        int _scale2_var = 100;
        public int scale2_var_memaddr = 120;
        /// <summary>
        /// cx1_min is the only int bound; the other five bounds are floats. This matches the
        /// connection DataTypes and GetInConnectionDataTyp, which reports selector 12 as int and
        /// selectors 13 to 17 as float.
        /// </summary>
        int _cx1_min_var = -1000000;
        public int cx1_min_var_memaddr = 124;
        /// <summary>
        /// The float bounds occupy 128 to 144 and are read with ToSingle and written with
        /// GetBytes(float), so changing any of these types means changing both buffer methods and
        /// the input-type switch together.
        /// </summary>
        float _cx1_max_var = 1000000f;
        public int cx1_max_var_memaddr = 128;
        float _cx2_min_var = -1000000f;
        public int cx2_min_var_memaddr = 132;
        float _cx2_max_var = 1000000f;
        public int cx2_max_var_memaddr = 136;
        float _cx3_min_var = -1000000f;
        public int cx3_min_var_memaddr = 140;
        float _cx3_max_var = 1000000f;
        public int cx3_max_var_memaddr = 144;
        /// <summary>
        /// Both pin slots start at 255, matching the DefaultValue of their variable descriptors,
        /// and each takes a single byte: pin A at 148 and pin B at 149.
        /// </summary>
        byte _pina_var = 255;
        public int pina_var_memaddr = 148;
        byte _pinb_var = 255;
        public int pinb_var_memaddr = 149;
        /// <summary>
        /// The unit setting takes one signed byte at 150, right after the two pin bytes.
        /// </summary>
        public int pcnt_unit_var_memaddr = 150;
        /// <summary>
        /// precount spans 151 and 152, so the slot is not four-byte aligned; the buffer methods
        /// advance pos by 2 for it.
        /// </summary>
        public int precount_var_memaddr = 151;
        /// <summary>
        /// rest spans 153 and 154, the last value bytes. The input connection pairs begin at 155,
        /// which is Enable_Connection's conection_mem_offset_addr.
        /// </summary>
        public int rest_var_memaddr = 153;
        //-----------------------------------------------------------------------------
        public umsrBlock_DIN_Rotary_Encoder(umsrDevice dev) : base(dev)
        {
            // Only the defaults are applied here. Id is not assigned in this constructor, and no
            // extension code or buffer is read.
            SetDefaults();
        }
        
        //-----------------------------------------------------------------------------
        public umsrBlock_DIN_Rotary_Encoder(umsrDevice dev, byte id, int ExtCode = 0) : base(dev)
        {
            // Id is set before SetDefaults so that any setter call in SetDefaults that does reach
            // the device already uses this block's address, Id * 200 plus the offset.
            Id = id;
            SetDefaults();
            // SetDefaults ends by calling InitByExtCode with whatever ExtCode was stored before.
            // The new code is stored afterwards, so InitByExtCode runs a second time to apply it.
            MetaInfo.ExtCode = ExtCode;
            InitByExtCode();
        }

        //-----------------------------------------------------------------------------
        public umsrBlock_DIN_Rotary_Encoder(umsrDevice dev, byte id, byte[] ba) : base(dev)
        {
            // Id again comes first, so the defaulting and loading steps both address this block's
            // own slot.
            Id = id;
            SetDefaults();
            // BlockInit runs after SetDefaults, so what it loads from the buffer overrides the
            // defaults rather than being reset by them.
            BlockInit(id, ba);
            // InitByExtCode runs again after BlockInit, so it sees the state loaded from the
            // buffer and not only the defaults.
            InitByExtCode();
        }

        //-----------------------------------------------------------------------------
        public override void SetDefaults()
        {
            // DataLength is the live data from record offset 60 up to the connection bytes at 155:
            // 8 state bytes, 12 GPIO bytes and the values (80..154).
            DataLength = 95;    //num bytes
            // These identity fields place the block in the digital-input group under the
            // rotary-encoder function code; names and descriptions come from the localized
            // resource strings.
            BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_DIN;
            BlockName = API_Strings.BFGroup__din__Name;
            BlockLabel = "dI";
            BlockDesc = API_Strings.BFGroup__din__Desc;
            FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_DIN_ROTARY_ENCODER;
            Name = API_Strings.BF_din__ROTARY_ENCODER__Name;
            Desc = API_Strings.BF_din__ROTARY_ENCODER__Desc;
            Label = "rot";
            // The current symbol path and the stored one point at the same encoder image.
            SymbolFile = "block_image/encoder.png";
            SymbolFileOrg = "block_image/encoder.png";
            ValueVataTyp = 1015808;
            IsRealIO = true;
            MetaInfo.Format = 3;
            MetaInfo.Name = API_Strings.BF_din__ROTARY_ENCODER__DefaultName;
            MetaInfo.PosX = 0;
            MetaInfo.PosY = 0;
            MetaInfo.ImgAlt = 0;
            MetaInfo.SizeY = 100;
            MetaInfo.Unit = "";
            MetaInfo.Setting = 0xffff;
            // The parameter bit-field helper is created only when none exists yet, so a second
            // SetDefaults call on an existing block reuses the same helper object instead of
            // replacing it.
            if (ParamBitField == null) {
                ParamBitField = new Param_DIN_Rotary_EncoderClass(this);
            }
            // Param is cleared first and the helper is then asked to signal all of its properties,
            // so its views reflect the zeroed parameter word.
            Param = 0;
            ParamBitField?.AllPropertychanged();
            // Clears the whole input word, which drops the enable, select, scale and reset bits 0
            // to 6 at once.
            DigiStateIn = 0;
            DigiStateIn = 0;
            // These assignments go through the public setters. Each value that differs from its
            // current field sends a device write when Device and Device.commands are set. On a
            // freshly built object the field initialisers already hold these very values, so
            // nothing is sent then; on a reused block every changed value is pushed.
            cx1_var = 0;
            cx2_var = 0;
            cx3_var = 0;
            x_var = 0;
            scale_var = 0;
            selectet_cx_var = 0;
            default_cx1_var = 0;
            default_cx2_var = 0;
            default_cx3_var = 0;
            // Default scales 10 and 100 match the DefaultValue texts of Scale1_Connection and
            // Scale2_Connection.
            scale1_var = 10;
            scale2_var = 100;
            // The cx bounds default to a window from -1000000 to 1000000. cx1_min takes the int
            // literal, while the five float bounds take float literals.
            cx1_min_var = -1000000;
            cx1_max_var = 1000000f;
            cx2_min_var = -1000000f;
            cx2_max_var = 1000000f;
            cx3_min_var = -1000000f;
            cx3_max_var = 1000000f;
            // Both pin values return to 255, the same default their descriptors show.
            pina_var = 255;
            pinb_var = 255;
            // precount and rest, whose descriptors have CanEdit false, also start at 0 here.
            pcnt_unit_var = 0;
            precount_var = 0;
            rest_var = 0;
            // Rebuilds the connection arrays and resets every input's source to BlockId 0xff and
            // ValSel 0, which discards any wiring loaded before this call.
            InitConnektionLists();
            // Applies the extension code currently stored in MetaInfo.ExtCode. The constructors
            // that take an ExtCode or a buffer call it again after their own steps.
            InitByExtCode();
        }

        //-----------------------------------------------------------------------------
        public override void InitBlockDetails(byte id, byte[] ba, ref int pos)    //read from deivece
        {
            // Reads the record in the order of the memaddr offsets, from cx1 at 80 up to rest at
            // 153, then the eighteen input source pairs starting at 155. pos must point at the cx1
            // slot and ends 111 bytes further: 75 value bytes plus 36 connection bytes. Fields are
            // set directly, so no device write and no change event happens here. BitConverter uses
            // the host byte order.
            _cx1_var = BitConverter.ToInt32(ba, pos);
            pos = pos + 4;
            _cx2_var = BitConverter.ToInt32(ba, pos);
            pos = pos + 4;
            _cx3_var = BitConverter.ToInt32(ba, pos);
            pos = pos + 4;
            _x_var = BitConverter.ToInt32(ba, pos);
            pos = pos + 4;
            _scale_var = BitConverter.ToInt32(ba, pos);
            pos = pos + 4;
            _selectet_cx_var = BitConverter.ToInt32(ba, pos);
            pos = pos + 4;
            _default_cx1_var = BitConverter.ToInt32(ba, pos);
            pos = pos + 4;
            _default_cx2_var = BitConverter.ToInt32(ba, pos);
            pos = pos + 4;
            _default_cx3_var = BitConverter.ToInt32(ba, pos);
            pos = pos + 4;
            // scale1 and scale2 follow the three defaults, at offsets 116 and 120.
            _scale1_var = BitConverter.ToInt32(ba, pos);
            pos = pos + 4;
            _scale2_var = BitConverter.ToInt32(ba, pos);
            pos = pos + 4;
            // cx1_min is decoded as an int and the next five bounds as floats. Using the wrong
            // converter would reinterpret the same four bytes without any exception.
            _cx1_min_var = BitConverter.ToInt32(ba, pos);
            pos = pos + 4;
            _cx1_max_var = BitConverter.ToSingle(ba, pos);
            pos = pos + 4;
            _cx2_min_var = BitConverter.ToSingle(ba, pos);
            pos = pos + 4;
            _cx2_max_var = BitConverter.ToSingle(ba, pos);
            pos = pos + 4;
            _cx3_min_var = BitConverter.ToSingle(ba, pos);
            pos = pos + 4;
            _cx3_max_var = BitConverter.ToSingle(ba, pos);
            pos = pos + 4;
            // The pin values are single raw bytes at 148 and 149.
            _pina_var = ba[pos];
            pos = pos + 1;
            _pinb_var = ba[pos];
            pos = pos + 1;
            // The unit byte is reinterpreted as signed, so 0x80 reads as -128 and 0xFF as -1.
            _pcnt_unit_var = (sbyte)ba[pos];
            pos = pos + 1;
            // precount and rest are 16-bit values at 151 and 153. After rest, pos sits at the
            // first connection byte.
            _precount_var = BitConverter.ToInt16(ba, pos);
            pos = pos + 2;
            _rest_var = BitConverter.ToInt16(ba, pos);
            pos = pos + 2;
            // Each input connection takes two bytes, the source BlockId and then the ValSel. They
            // come in the same order as InConnectionList and as the conection_mem_offset_addr
            // values 155, 157 and so on up to 189.
            Enable_Connection.BlockId = ba[pos];
            pos = pos + 1;
            Enable_Connection.ValSel = ba[pos];
            pos = pos + 1;
            Sel_Value1_Connection.BlockId = ba[pos];
            pos = pos + 1;
            Sel_Value1_Connection.ValSel = ba[pos];
            pos = pos + 1;
            Sel_Value2_Connection.BlockId = ba[pos];
            pos = pos + 1;
            Sel_Value2_Connection.ValSel = ba[pos];
            pos = pos + 1;
            Sel_Value3_Connection.BlockId = ba[pos];
            pos = pos + 1;
            Sel_Value3_Connection.ValSel = ba[pos];
            pos = pos + 1;
            Scale_1_Connection.BlockId = ba[pos];
            pos = pos + 1;
            Scale_1_Connection.ValSel = ba[pos];
            pos = pos + 1;
            Scale_2_Connection.BlockId = ba[pos];
            pos = pos + 1;
            Scale_2_Connection.ValSel = ba[pos];
            pos = pos + 1;
            Reset_Connection.BlockId = ba[pos];
            pos = pos + 1;
            Reset_Connection.ValSel = ba[pos];
            pos = pos + 1;
            // The numeric inputs' pairs follow the seven digital ones, starting at 169 for
            // Default_Cx1.
            Default_Cx1_Connection.BlockId = ba[pos];
            pos = pos + 1;
            Default_Cx1_Connection.ValSel = ba[pos];
            pos = pos + 1;
            Default_Cx2_Connection.BlockId = ba[pos];
            pos = pos + 1;
            Default_Cx2_Connection.ValSel = ba[pos];
            pos = pos + 1;
            Default_Cx3_Connection.BlockId = ba[pos];
            pos = pos + 1;
            Default_Cx3_Connection.ValSel = ba[pos];
            pos = pos + 1;
            Scale1_Connection.BlockId = ba[pos];
            pos = pos + 1;
            Scale1_Connection.ValSel = ba[pos];
            pos = pos + 1;
            Scale2_Connection.BlockId = ba[pos];
            pos = pos + 1;
            Scale2_Connection.ValSel = ba[pos];
            pos = pos + 1;
            Cx1_Min_Connection.BlockId = ba[pos];
            pos = pos + 1;
            Cx1_Min_Connection.ValSel = ba[pos];
            pos = pos + 1;
            Cx1_Max_Connection.BlockId = ba[pos];
            pos = pos + 1;
            Cx1_Max_Connection.ValSel = ba[pos];
            pos = pos + 1;
            Cx2_Min_Connection.BlockId = ba[pos];
            pos = pos + 1;
            Cx2_Min_Connection.ValSel = ba[pos];
            pos = pos + 1;
            Cx2_Max_Connection.BlockId = ba[pos];
            pos = pos + 1;
            Cx2_Max_Connection.ValSel = ba[pos];
            pos = pos + 1;
            Cx3_Min_Connection.BlockId = ba[pos];
            pos = pos + 1;
            Cx3_Min_Connection.ValSel = ba[pos];
            pos = pos + 1;
            Cx3_Max_Connection.BlockId = ba[pos];
            pos = pos + 1;
            // The last byte read is at offset 190. If ba is shorter, BitConverter or the array
            // index throws before the method finishes.
            Cx3_Max_Connection.ValSel = ba[pos];
            pos = pos + 1;
        }

        //-----------------------------------------------------------------------------
        public override void BlockDataDetailsUpdate(byte[] ba, ref int pos)
        {
            // Scratch variables hold each decoded value so it can be compared with the current
            // field before it is stored.
            int tmpint;
            float tmpfloat;
            sbyte tmpsbyte;
            short tmpshort;
            byte tmpbyte;
            
            // Refreshes the 75 value bytes in the same order as InitBlockDetails but stops before
            // the connection pairs, so the wiring is left as it is; pos advances by exactly 75.
            tmpint = BitConverter.ToInt32(ba, pos);
            pos = pos + 4;
            // A change event is raised only when the decoded value differs. The field is set
            // directly, so a refresh from the device is never sent back to it through the setters.
            if (_cx1_var != tmpint) {
                _cx1_var = tmpint;
                OnPropertyChanged(new PropertyChangedEventArgs("cx1_var"));
            }
            tmpint = BitConverter.ToInt32(ba, pos);
            pos = pos + 4;
            if (_cx2_var != tmpint) {
                _cx2_var = tmpint;
                OnPropertyChanged(new PropertyChangedEventArgs("cx2_var"));
            }
            tmpint = BitConverter.ToInt32(ba, pos);
            pos = pos + 4;
            if (_cx3_var != tmpint) {
                _cx3_var = tmpint;
                OnPropertyChanged(new PropertyChangedEventArgs("cx3_var"));
            }
            tmpint = BitConverter.ToInt32(ba, pos);
            pos = pos + 4;
            if (_x_var != tmpint) {
                _x_var = tmpint;
                OnPropertyChanged(new PropertyChangedEventArgs("x_var"));
            }
            tmpint = BitConverter.ToInt32(ba, pos);
            pos = pos + 4;
            if (_scale_var != tmpint) {
                _scale_var = tmpint;
                OnPropertyChanged(new PropertyChangedEventArgs("scale_var"));
            }
            tmpint = BitConverter.ToInt32(ba, pos);
            pos = pos + 4;
            if (_selectet_cx_var != tmpint) {
                _selectet_cx_var = tmpint;
                OnPropertyChanged(new PropertyChangedEventArgs("selectet_cx_var"));
            }
            tmpint = BitConverter.ToInt32(ba, pos);
            pos = pos + 4;
            if (_default_cx1_var != tmpint) {
                _default_cx1_var = tmpint;
                OnPropertyChanged(new PropertyChangedEventArgs("default_cx1_var"));
            }
            tmpint = BitConverter.ToInt32(ba, pos);
            pos = pos + 4;
            if (_default_cx2_var != tmpint) {
                _default_cx2_var = tmpint;
                OnPropertyChanged(new PropertyChangedEventArgs("default_cx2_var"));
            }
            tmpint = BitConverter.ToInt32(ba, pos);
            pos = pos + 4;
            if (_default_cx3_var != tmpint) {
                _default_cx3_var = tmpint;
                OnPropertyChanged(new PropertyChangedEventArgs("default_cx3_var"));
            }
            // The two scales come next, at 116 and 120, with the same compare-then-notify step.
            tmpint = BitConverter.ToInt32(ba, pos);
            pos = pos + 4;
            if (_scale1_var != tmpint) {
                _scale1_var = tmpint;
                OnPropertyChanged(new PropertyChangedEventArgs("scale1_var"));
            }
            tmpint = BitConverter.ToInt32(ba, pos);
            pos = pos + 4;
            if (_scale2_var != tmpint) {
                _scale2_var = tmpint;
                OnPropertyChanged(new PropertyChangedEventArgs("scale2_var"));
            }
            tmpint = BitConverter.ToInt32(ba, pos);
            pos = pos + 4;
            if (_cx1_min_var != tmpint) {
                _cx1_min_var = tmpint;
                OnPropertyChanged(new PropertyChangedEventArgs("cx1_min_var"));
            }
            // The float bounds are compared by value, so a refresh returning the same float raises
            // no event.
            tmpfloat = BitConverter.ToSingle(ba, pos);
            pos = pos + 4;
            if (_cx1_max_var != tmpfloat) {
                _cx1_max_var = tmpfloat;
                OnPropertyChanged(new PropertyChangedEventArgs("cx1_max_var"));
            }
            tmpfloat = BitConverter.ToSingle(ba, pos);
            pos = pos + 4;
            if (_cx2_min_var != tmpfloat) {
                _cx2_min_var = tmpfloat;
                OnPropertyChanged(new PropertyChangedEventArgs("cx2_min_var"));
            }
            tmpfloat = BitConverter.ToSingle(ba, pos);
            pos = pos + 4;
            if (_cx2_max_var != tmpfloat) {
                _cx2_max_var = tmpfloat;
                OnPropertyChanged(new PropertyChangedEventArgs("cx2_max_var"));
            }
            tmpfloat = BitConverter.ToSingle(ba, pos);
            pos = pos + 4;
            if (_cx3_min_var != tmpfloat) {
                _cx3_min_var = tmpfloat;
                OnPropertyChanged(new PropertyChangedEventArgs("cx3_min_var"));
            }
            tmpfloat = BitConverter.ToSingle(ba, pos);
            pos = pos + 4;
            if (_cx3_max_var != tmpfloat) {
                _cx3_max_var = tmpfloat;
                OnPropertyChanged(new PropertyChangedEventArgs("cx3_max_var"));
            }
            // The pin bytes are compared and stored without any conversion.
            tmpbyte = ba[pos];
            pos = pos + 1;
            if (_pina_var != tmpbyte) {
                _pina_var = tmpbyte;
                OnPropertyChanged(new PropertyChangedEventArgs("pina_var"));
            }
            tmpbyte = ba[pos];
            pos = pos + 1;
            if (_pinb_var != tmpbyte) {
                _pinb_var = tmpbyte;
                OnPropertyChanged(new PropertyChangedEventArgs("pinb_var"));
            }
            // Same signed reinterpretation as in InitBlockDetails: a raw 0xFE is stored as -2.
            tmpsbyte = (sbyte)ba[pos];
            pos = pos + 1;
            if (_pcnt_unit_var != tmpsbyte) {
                _pcnt_unit_var = tmpsbyte;
                OnPropertyChanged(new PropertyChangedEventArgs("pcnt_unit_var"));
            }
            // The two 16-bit values come last. After them pos points at the first connection byte,
            // which this method does not read.
            tmpshort = BitConverter.ToInt16(ba, pos);
            pos = pos + 2;
            if (_precount_var != tmpshort) {
                _precount_var = tmpshort;
                OnPropertyChanged(new PropertyChangedEventArgs("precount_var"));
            }
            tmpshort = BitConverter.ToInt16(ba, pos);
            pos = pos + 2;
            if (_rest_var != tmpshort) {
                _rest_var = tmpshort;
                OnPropertyChanged(new PropertyChangedEventArgs("rest_var"));
            }
        }

        //-----------------------------------------------------------------------------
        public override void GetBlockDetails(byte id, byte[] ba, ref int pos)    //update device
        {
            // Writes the mirror image of InitBlockDetails: 75 value bytes from cx1 to rest, then
            // 36 bytes of input BlockId and ValSel pairs, advancing pos by 111. ba must have room
            // from pos to pos + 110, or BlockCopy or the indexing throws.
            byte[] bytes;

            // Values are read through the public getters, which just return the backing fields, so
            // writing the buffer sends nothing to the device.
            bytes = BitConverter.GetBytes(cx1_var);
            // GetBytes of an int yields 4 bytes, matching the fixed step of 4 applied to pos.
            Buffer.BlockCopy(bytes, 0, ba, pos, bytes.Length);
            pos = pos + 4;
            bytes = BitConverter.GetBytes(cx2_var);
            Buffer.BlockCopy(bytes, 0, ba, pos, bytes.Length);
            pos = pos + 4;
            bytes = BitConverter.GetBytes(cx3_var);
            Buffer.BlockCopy(bytes, 0, ba, pos, bytes.Length);
            pos = pos + 4;
            bytes = BitConverter.GetBytes(x_var);
            Buffer.BlockCopy(bytes, 0, ba, pos, bytes.Length);
            pos = pos + 4;
            bytes = BitConverter.GetBytes(scale_var);
            Buffer.BlockCopy(bytes, 0, ba, pos, bytes.Length);
            pos = pos + 4;
            bytes = BitConverter.GetBytes(selectet_cx_var);
            Buffer.BlockCopy(bytes, 0, ba, pos, bytes.Length);
            pos = pos + 4;
            bytes = BitConverter.GetBytes(default_cx1_var);
            Buffer.BlockCopy(bytes, 0, ba, pos, bytes.Length);
            pos = pos + 4;
            bytes = BitConverter.GetBytes(default_cx2_var);
            Buffer.BlockCopy(bytes, 0, ba, pos, bytes.Length);
            pos = pos + 4;
            bytes = BitConverter.GetBytes(default_cx3_var);
            Buffer.BlockCopy(bytes, 0, ba, pos, bytes.Length);
            pos = pos + 4;
            bytes = BitConverter.GetBytes(scale1_var);
            Buffer.BlockCopy(bytes, 0, ba, pos, bytes.Length);
            pos = pos + 4;
            bytes = BitConverter.GetBytes(scale2_var);
            Buffer.BlockCopy(bytes, 0, ba, pos, bytes.Length);
            pos = pos + 4;
            bytes = BitConverter.GetBytes(cx1_min_var);
            Buffer.BlockCopy(bytes, 0, ba, pos, bytes.Length);
            pos = pos + 4;
            // From cx1_max on the bounds are floats, so GetBytes(float) emits the IEEE single
            // bytes that InitBlockDetails reads back with ToSingle.
            bytes = BitConverter.GetBytes(cx1_max_var);
            Buffer.BlockCopy(bytes, 0, ba, pos, bytes.Length);
            pos = pos + 4;
            bytes = BitConverter.GetBytes(cx2_min_var);
            Buffer.BlockCopy(bytes, 0, ba, pos, bytes.Length);
            pos = pos + 4;
            bytes = BitConverter.GetBytes(cx2_max_var);
            Buffer.BlockCopy(bytes, 0, ba, pos, bytes.Length);
            pos = pos + 4;
            bytes = BitConverter.GetBytes(cx3_min_var);
            Buffer.BlockCopy(bytes, 0, ba, pos, bytes.Length);
            pos = pos + 4;
            bytes = BitConverter.GetBytes(cx3_max_var);
            Buffer.BlockCopy(bytes, 0, ba, pos, bytes.Length);
            pos = pos + 4;
            // Each pin goes out as one raw byte.
            ba[pos] = pina_var;
            pos = pos + 1;
            ba[pos] = pinb_var;
            pos = pos + 1;
            // The cast keeps the bit pattern: -1 is written as 0xFF, which InitBlockDetails turns
            // back into -1.
            ba[pos] = (byte)pcnt_unit_var;
            pos = pos + 1;
            // GetBytes of a short yields 2 bytes, so pos steps by 2 here and again for rest.
            bytes = BitConverter.GetBytes(precount_var);
            Buffer.BlockCopy(bytes, 0, ba, pos, bytes.Length);
            pos = pos + 2;
            bytes = BitConverter.GetBytes(rest_var);
            Buffer.BlockCopy(bytes, 0, ba, pos, bytes.Length);
            pos = pos + 2;
            // The connection pairs follow in InConnectionList order. An input not rewired since
            // InitConnektionLists is written as 0xff and 0.
            ba[pos] = Enable_Connection.BlockId;
            pos = pos + 1;
            ba[pos] = Enable_Connection.ValSel;
            pos = pos + 1;
            ba[pos] = Sel_Value1_Connection.BlockId;
            pos = pos + 1;
            ba[pos] = Sel_Value1_Connection.ValSel;
            pos = pos + 1;
            ba[pos] = Sel_Value2_Connection.BlockId;
            pos = pos + 1;
            ba[pos] = Sel_Value2_Connection.ValSel;
            pos = pos + 1;
            ba[pos] = Sel_Value3_Connection.BlockId;
            pos = pos + 1;
            ba[pos] = Sel_Value3_Connection.ValSel;
            pos = pos + 1;
            ba[pos] = Scale_1_Connection.BlockId;
            pos = pos + 1;
            ba[pos] = Scale_1_Connection.ValSel;
            pos = pos + 1;
            ba[pos] = Scale_2_Connection.BlockId;
            pos = pos + 1;
            ba[pos] = Scale_2_Connection.ValSel;
            pos = pos + 1;
            ba[pos] = Reset_Connection.BlockId;
            pos = pos + 1;
            ba[pos] = Reset_Connection.ValSel;
            pos = pos + 1;
            ba[pos] = Default_Cx1_Connection.BlockId;
            pos = pos + 1;
            ba[pos] = Default_Cx1_Connection.ValSel;
            pos = pos + 1;
            ba[pos] = Default_Cx2_Connection.BlockId;
            pos = pos + 1;
            ba[pos] = Default_Cx2_Connection.ValSel;
            pos = pos + 1;
            ba[pos] = Default_Cx3_Connection.BlockId;
            pos = pos + 1;
            ba[pos] = Default_Cx3_Connection.ValSel;
            pos = pos + 1;
            ba[pos] = Scale1_Connection.BlockId;
            pos = pos + 1;
            ba[pos] = Scale1_Connection.ValSel;
            pos = pos + 1;
            ba[pos] = Scale2_Connection.BlockId;
            pos = pos + 1;
            ba[pos] = Scale2_Connection.ValSel;
            pos = pos + 1;
            ba[pos] = Cx1_Min_Connection.BlockId;
            pos = pos + 1;
            ba[pos] = Cx1_Min_Connection.ValSel;
            pos = pos + 1;
            ba[pos] = Cx1_Max_Connection.BlockId;
            pos = pos + 1;
            ba[pos] = Cx1_Max_Connection.ValSel;
            pos = pos + 1;
            ba[pos] = Cx2_Min_Connection.BlockId;
            pos = pos + 1;
            ba[pos] = Cx2_Min_Connection.ValSel;
            pos = pos + 1;
            ba[pos] = Cx2_Max_Connection.BlockId;
            pos = pos + 1;
            ba[pos] = Cx2_Max_Connection.ValSel;
            pos = pos + 1;
            ba[pos] = Cx3_Min_Connection.BlockId;
            pos = pos + 1;
            ba[pos] = Cx3_Min_Connection.ValSel;
            pos = pos + 1;
            ba[pos] = Cx3_Max_Connection.BlockId;
            pos = pos + 1;
            ba[pos] = Cx3_Max_Connection.ValSel;
            pos = pos + 1;
        }

        //-----------------------------------------------------------------------------
        public bool digin_Enable
        {
            // Reads bit 0 of DigiStateIn. The seven digin_ properties use bits 0 to 6 in InIndex
            // order, from 0x0001 for enable up to 0x0040 for reset.
            get
            {
                return (DigiStateIn & 0x0001) != 0;
            }
            set
            {
                // Comparing with the current bit first means the event fires only on a real
                // change, and assigning the same value twice leaves DigiStateIn untouched.
                var oldVal = this.digin_Enable; 
                if (value != oldVal) {
                    if (value) {
                        DigiStateIn |= 0x0001;
                    } else {
                        // 0xFFFE keeps every low bit except bit 0: DigiStateIn 0x0003 becomes
                        // 0x0002.
                        DigiStateIn &= 0xFFFE;
                    }
                    // This setter changes only DigiStateIn and calls no device command itself;
                    // WriteInValaue is the method here that sends DigiStateIn for selectors 0 to
                    // 6.
                    this.OnPropertyChanged("digin_Enable");
                }
                
            }
        }
        //-----------------------------------------------------------------------------
        public override bool IsEnableInSet
        {
            get
            {
                // Reports the enable input through the base class's DigiStateIn_Bit0 accessor
                // rather than through digin_Enable.
                return this.DigiStateIn_Bit0 != 0;
            }
            // The setter is empty, so assigning IsEnableInSet has no effect; the enable state
            // follows DigiStateIn only.
            set
            {
                
            }
        }
        //-----------------------------------------------------------------------------
        public bool digin_Sel_Value1
        {
            get
            {
                // Bit 1 (mask 0x0002), the same bit GetInConValue reads for selector 1.
                return (DigiStateIn & 0x0002) != 0;
            }
            set
            {
                var oldVal = this.digin_Sel_Value1; 
                if (value != oldVal) {
                    if (value) {
                        DigiStateIn |= 0x0002;
                    } else {
                        // 0xFFFD clears bit 1: 0x0007 becomes 0x0005.
                        DigiStateIn &= 0xFFFD;
                    }
                    this.OnPropertyChanged("digin_Sel_Value1");
                }
                
            }
        }
        //-----------------------------------------------------------------------------
        public bool digin_Sel_Value2
        {
            get
            {
                // Bit 2 (mask 0x0004), selector 2.
                return (DigiStateIn & 0x0004) != 0;
            }
            set
            {
                var oldVal = this.digin_Sel_Value2; 
                if (value != oldVal) {
                    if (value) {
                        DigiStateIn |= 0x0004;
                    } else {
                        // 0xFFFB clears bit 2: 0x0006 becomes 0x0002.
                        DigiStateIn &= 0xFFFB;
                    }
                    this.OnPropertyChanged("digin_Sel_Value2");
                }
                
            }
        }
        //-----------------------------------------------------------------------------
        public bool digin_Sel_Value3
        {
            get
            {
                // Bit 3 (mask 0x0008), selector 3.
                return (DigiStateIn & 0x0008) != 0;
            }
            set
            {
                var oldVal = this.digin_Sel_Value3; 
                if (value != oldVal) {
                    if (value) {
                        DigiStateIn |= 0x0008;
                    } else {
                        // 0xFFF7 clears bit 3: 0x000F becomes 0x0007.
                        DigiStateIn &= 0xFFF7;
                    }
                    this.OnPropertyChanged("digin_Sel_Value3");
                }
                
            }
        }
        //-----------------------------------------------------------------------------
        public bool digin_Scale_1
        {
            get
            {
                // Bit 4 (mask 0x0010), selector 4.
                return (DigiStateIn & 0x0010) != 0;
            }
            set
            {
                var oldVal = this.digin_Scale_1; 
                if (value != oldVal) {
                    if (value) {
                        DigiStateIn |= 0x0010;
                    } else {
                        // 0xFFEF clears bit 4: 0x0013 becomes 0x0003.
                        DigiStateIn &= 0xFFEF;
                    }
                    this.OnPropertyChanged("digin_Scale_1");
                }
                
            }
        }
        //-----------------------------------------------------------------------------
        public bool digin_Scale_2
        {
            get
            {
                // Bit 5 (mask 0x0020), selector 5.
                return (DigiStateIn & 0x0020) != 0;
            }
            set
            {
                var oldVal = this.digin_Scale_2; 
                if (value != oldVal) {
                    if (value) {
                        DigiStateIn |= 0x0020;
                    } else {
                        // 0xFFDF clears bit 5: 0x0021 becomes 0x0001.
                        DigiStateIn &= 0xFFDF;
                    }
                    this.OnPropertyChanged("digin_Scale_2");
                }
                
            }
        }
        //-----------------------------------------------------------------------------
        public bool digin_Reset
        {
            get
            {
                // Bit 6 (mask 0x0040), selector 6. Reset_Connection is flagged RisingEdgeIn, but
                // this property just holds the bit's level.
                return (DigiStateIn & 0x0040) != 0;
            }
            set
            {
                var oldVal = this.digin_Reset; 
                if (value != oldVal) {
                    if (value) {
                        DigiStateIn |= 0x0040;
                    } else {
                        // 0xFFBF clears bit 6: 0x0041 becomes 0x0001.
                        DigiStateIn &= 0xFFBF;
                    }
                    this.OnPropertyChanged("digin_Reset");
                }
                
            }
        }
        //-----------------------------------------------------------------------------
        public bool digout_Dir
        {
            get
            {
                // The outputs are read-only views of DigiStateOut. Bit 0 is dir, and GetConValue
                // derives the inverted NotDir output from this same bit rather than from bit 16.
                return (DigiStateOut & 0x0001) != 0;
            }
        }
        //-----------------------------------------------------------------------------
        public bool digout_Cx1_In_Interval
        {
            get
            {
                // Bits 1 to 3 carry the interval flags for cx1, cx2 and cx3; this one is bit 1
                // (mask 0x0002).
                return (DigiStateOut & 0x0002) != 0;
            }
        }
        //-----------------------------------------------------------------------------
        public bool digout_Cx2_In_Interval
        {
            get
            {
                // Bit 2 (mask 0x0004) for cx2.
                return (DigiStateOut & 0x0004) != 0;
            }
        }
        //-----------------------------------------------------------------------------
        public bool digout_Cx3_In_Interval
        {
            get
            {
                // Bit 3 (mask 0x0008) for cx3.
                return (DigiStateOut & 0x0008) != 0;
            }
        }
        //-----------------------------------------------------------------------------
        public int cx1_var
        {
            get
            {
                // The getter returns the local copy only and never queries the device.
                return _cx1_var; 
            }
            set
            {
                // An unchanged value returns early, so it produces neither a device write nor a
                // change event.
                if (_cx1_var == value) { return; }
                // With no Device or no command object, the value is still stored locally and the
                // event still fires, so the block can be changed without an attached device.
                if (Device != null && Device.commands != null)
                {
                    // The address is Id * 200 plus the record offset. For Id 2, cx1 is written as
                    // four bytes to 2 * 200 + 80 = 480; the cast to uint happens before the
                    // multiplication.
                    Device.commands.umsr_BlockSetBlockConfig(((uint)Id * 200 + 80), (uint)4, BitConverter.GetBytes(value));
                }
                // The local field is updated after the send call returns, so the copy holds the
                // new value from then on.
                _cx1_var = value;
                // The event carries the property's public name, so listeners bound to cx1_var
                // re-read it.
                OnPropertyChanged(new PropertyChangedEventArgs("cx1_var")); 
            }
        }
        //-----------------------------------------------------------------------------
        public int cx2_var
        {
            get
            {
                return _cx2_var; 
            }
            set
            {
                if (_cx2_var == value) { return; }
                if (Device != null && Device.commands != null)
                {
                    // Same pattern as cx1_var at offset 84: Id 1 writes to 284.
                    Device.commands.umsr_BlockSetBlockConfig(((uint)Id * 200 + 84), (uint)4, BitConverter.GetBytes(value));
                }
                _cx2_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("cx2_var")); 
            }
        }
        //-----------------------------------------------------------------------------
        public int cx3_var
        {
            get
            {
                return _cx3_var; 
            }
            set
            {
                if (_cx3_var == value) { return; }
                if (Device != null && Device.commands != null)
                {
                    // Offset 88: Id 1 writes to 288.
                    Device.commands.umsr_BlockSetBlockConfig(((uint)Id * 200 + 88), (uint)4, BitConverter.GetBytes(value));
                }
                _cx3_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("cx3_var")); 
            }
        }
        //-----------------------------------------------------------------------------
        public int x_var
        {
            get
            {
                return _x_var; 
            }
            set
            {
                if (_x_var == value) { return; }
                if (Device != null && Device.commands != null)
                {
                    // x_var takes four bytes at offset 92.
                    Device.commands.umsr_BlockSetBlockConfig(((uint)Id * 200 + 92), (uint)4, BitConverter.GetBytes(value));
                }
                _x_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("x_var")); 
            }
        }
        //-----------------------------------------------------------------------------
        public int scale_var
        {
            get
            {
                return _scale_var; 
            }
            set
            {
                if (_scale_var == value) { return; }
                if (Device != null && Device.commands != null)
                {
                    // scale_var takes four bytes at offset 96.
                    Device.commands.umsr_BlockSetBlockConfig(((uint)Id * 200 + 96), (uint)4, BitConverter.GetBytes(value));
                }
                _scale_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("scale_var")); 
            }
        }
        //-----------------------------------------------------------------------------
        public int selectet_cx_var
        {
            get
            {
                return _selectet_cx_var; 
            }
            set
            {
                if (_selectet_cx_var == value) { return; }
                if (Device != null && Device.commands != null)
                {
                    // selectet_cx_var at offset 100 is the last of the six numeric output values.
                    Device.commands.umsr_BlockSetBlockConfig(((uint)Id * 200 + 100), (uint)4, BitConverter.GetBytes(value));
                }
                _selectet_cx_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("selectet_cx_var")); 
            }
        }
        //-----------------------------------------------------------------------------
        public int default_cx1_var
        {
            get
            {
                return _default_cx1_var; 
            }
            set
            {
                if (_default_cx1_var == value) { return; }
                if (Device != null && Device.commands != null)
                {
                    // Default for cx1 at offset 104. SetInConValue selector 7 reaches the device
                    // through this setter.
                    Device.commands.umsr_BlockSetBlockConfig(((uint)Id * 200 + 104), (uint)4, BitConverter.GetBytes(value));
                }
                _default_cx1_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("default_cx1_var")); 
            }
        }
        //-----------------------------------------------------------------------------
        public int default_cx2_var
        {
            get
            {
                return _default_cx2_var; 
            }
            set
            {
                if (_default_cx2_var == value) { return; }
                if (Device != null && Device.commands != null)
                {
                    // Offset 108, reached by selector 8.
                    Device.commands.umsr_BlockSetBlockConfig(((uint)Id * 200 + 108), (uint)4, BitConverter.GetBytes(value));
                }
                _default_cx2_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("default_cx2_var")); 
            }
        }
        //-----------------------------------------------------------------------------
        public int default_cx3_var
        {
            get
            {
                return _default_cx3_var; 
            }
            set
            {
                if (_default_cx3_var == value) { return; }
                if (Device != null && Device.commands != null)
                {
                    // Offset 112, reached by selector 9.
                    Device.commands.umsr_BlockSetBlockConfig(((uint)Id * 200 + 112), (uint)4, BitConverter.GetBytes(value));
                }
                _default_cx3_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("default_cx3_var")); 
            }
        }
        //-----------------------------------------------------------------------------
        public int scale1_var
        {
            get
            {
                return _scale1_var; 
            }
            set
            {
                if (_scale1_var == value) { return; }
                if (Device != null && Device.commands != null)
                {
                    // scale1 at offset 116, selector 10: Id 5 writes to 1116.
                    Device.commands.umsr_BlockSetBlockConfig(((uint)Id * 200 + 116), (uint)4, BitConverter.GetBytes(value));
                }
                _scale1_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("scale1_var")); 
            }
        }
        //-----------------------------------------------------------------------------
        public int scale2_var
        {
            get
            {
                return _scale2_var; 
            }
            set
            {
                if (_scale2_var == value) { return; }
                if (Device != null && Device.commands != null)
                {
                    // scale2 at offset 120, selector 11.
                    Device.commands.umsr_BlockSetBlockConfig(((uint)Id * 200 + 120), (uint)4, BitConverter.GetBytes(value));
                }
                _scale2_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("scale2_var")); 
            }
        }
        //-----------------------------------------------------------------------------
        public int cx1_min_var
        {
            get
            {
                return _cx1_min_var; 
            }
            set
            {
                if (_cx1_min_var == value) { return; }
                if (Device != null && Device.commands != null)
                {
                    // cx1_min is an int at offset 124, selector 12.
                    Device.commands.umsr_BlockSetBlockConfig(((uint)Id * 200 + 124), (uint)4, BitConverter.GetBytes(value));
                }
                _cx1_min_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("cx1_min_var")); 
            }
        }
        //-----------------------------------------------------------------------------
        public float cx1_max_var
        {
            get
            {
                return _cx1_max_var; 
            }
            set
            {
                // The early-return test compares floats with ==, so only an exactly equal value
                // skips the write.
                if (_cx1_max_var == value) { return; }
                if (Device != null && Device.commands != null)
                {
                    // GetBytes(float) sends the four IEEE single bytes to offset 128.
                    Device.commands.umsr_BlockSetBlockConfig(((uint)Id * 200 + 128), (uint)4, BitConverter.GetBytes(value));
                }
                _cx1_max_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("cx1_max_var")); 
            }
        }
        //-----------------------------------------------------------------------------
        public float cx2_min_var
        {
            get
            {
                return _cx2_min_var; 
            }
            set
            {
                if (_cx2_min_var == value) { return; }
                if (Device != null && Device.commands != null)
                {
                    // Float bound at offset 132, selector 14.
                    Device.commands.umsr_BlockSetBlockConfig(((uint)Id * 200 + 132), (uint)4, BitConverter.GetBytes(value));
                }
                _cx2_min_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("cx2_min_var")); 
            }
        }
        //-----------------------------------------------------------------------------
        public float cx2_max_var
        {
            get
            {
                return _cx2_max_var; 
            }
            set
            {
                if (_cx2_max_var == value) { return; }
                if (Device != null && Device.commands != null)
                {
                    // Float bound at offset 136, selector 15.
                    Device.commands.umsr_BlockSetBlockConfig(((uint)Id * 200 + 136), (uint)4, BitConverter.GetBytes(value));
                }
                _cx2_max_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("cx2_max_var")); 
            }
        }
        //-----------------------------------------------------------------------------
        public float cx3_min_var
        {
            get
            {
                return _cx3_min_var; 
            }
            set
            {
                if (_cx3_min_var == value) { return; }
                if (Device != null && Device.commands != null)
                {
                    // Float bound at offset 140, selector 16.
                    Device.commands.umsr_BlockSetBlockConfig(((uint)Id * 200 + 140), (uint)4, BitConverter.GetBytes(value));
                }
                _cx3_min_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("cx3_min_var")); 
            }
        }
        //-----------------------------------------------------------------------------
        public float cx3_max_var
        {
            get
            {
                return _cx3_max_var; 
            }
            set
            {
                if (_cx3_max_var == value) { return; }
                if (Device != null && Device.commands != null)
                {
                    // Offset 144 is the last four-byte slot, selector 17.
                    Device.commands.umsr_BlockSetBlockConfig(((uint)Id * 200 + 144), (uint)4, BitConverter.GetBytes(value));
                }
                _cx3_max_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("cx3_max_var")); 
            }
        }
        //-----------------------------------------------------------------------------
        public byte pina_var
        {
            get
            {
                return _pina_var; 
            }
            set
            {
                if (_pina_var == value) { return; }
                if (Device != null && Device.commands != null)
                {
                    // The byte is widened to a 16-bit value before conversion, so GetBytes returns
                    // two bytes, and a length of 1 is passed for the one-byte slot at 148.
                    Device.commands.umsr_BlockSetBlockConfig(((uint)Id * 200 + 148), (uint)1, BitConverter.GetBytes((Int16)value));
                }
                _pina_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("pina_var")); 
            }
        }
        //-----------------------------------------------------------------------------
        public byte pinb_var
        {
            get
            {
                return _pinb_var; 
            }
            set
            {
                if (_pinb_var == value) { return; }
                if (Device != null && Device.commands != null)
                {
                    // Same handling for pin B at offset 149.
                    Device.commands.umsr_BlockSetBlockConfig(((uint)Id * 200 + 149), (uint)1, BitConverter.GetBytes((Int16)value));
                }
                _pinb_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("pinb_var")); 
            }
        }
        //-----------------------------------------------------------------------------
        public sbyte pcnt_unit_var
        {
            get
            {
                return _pcnt_unit_var; 
            }
            set
            {
                if (_pcnt_unit_var == value) { return; }
                if (Device != null && Device.commands != null)
                {
                    // The signed unit value is widened to 16 bits the same way, so -1 yields the
                    // array 0xFF 0xFF, and length 1 is passed for offset 150.
                    Device.commands.umsr_BlockSetBlockConfig(((uint)Id * 200 + 150), (uint)1, BitConverter.GetBytes((Int16)value));
                }
                _pcnt_unit_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("pcnt_unit_var")); 
            }
        }
        //-----------------------------------------------------------------------------
        public short precount_var
        {
            get
            {
                return _precount_var; 
            }
            set
            {
                if (_precount_var == value) { return; }
                if (Device != null && Device.commands != null)
                {
                    // precount is sent as its own two bytes, covering offsets 151 and 152.
                    Device.commands.umsr_BlockSetBlockConfig(((uint)Id * 200 + 151), (uint)2, BitConverter.GetBytes(value));
                }
                _precount_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("precount_var")); 
            }
        }
        //-----------------------------------------------------------------------------
        public short rest_var
        {
            get
            {
                return _rest_var; 
            }
            set
            {
                if (_rest_var == value) { return; }
                if (Device != null && Device.commands != null)
                {
                    // rest covers 153 and 154, ending just before Enable_Connection's pair at 155.
                    Device.commands.umsr_BlockSetBlockConfig(((uint)Id * 200 + 153), (uint)2, BitConverter.GetBytes(value));
                }
                _rest_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("rest_var")); 
            }
        }
        
        //-----------------------------------------------------------------------------
        public void InitConnektionLists()
        {
            // Fresh lists are built on each call, so the arrays assigned at the end replace any
            // earlier ones instead of growing.
            var inlist = new List<umsrBlockConnection>();
            var outlist = new List<umsrBlockConnection>();
            var varlist = new List<umsrInternVarDesc>();
            // Every input starts with BlockId 0xff and ValSel 0. GetBlockDetails writes exactly
            // these bytes for any input left this way.
            Enable_Connection.BlockId = 0xff;
            Enable_Connection.ValSel = 0;
            inlist.Add(Enable_Connection);
            Sel_Value1_Connection.BlockId = 0xff;
            Sel_Value1_Connection.ValSel = 0;
            inlist.Add(Sel_Value1_Connection);
            Sel_Value2_Connection.BlockId = 0xff;
            Sel_Value2_Connection.ValSel = 0;
            inlist.Add(Sel_Value2_Connection);
            Sel_Value3_Connection.BlockId = 0xff;
            Sel_Value3_Connection.ValSel = 0;
            inlist.Add(Sel_Value3_Connection);
            Scale_1_Connection.BlockId = 0xff;
            Scale_1_Connection.ValSel = 0;
            inlist.Add(Scale_1_Connection);
            Scale_2_Connection.BlockId = 0xff;
            Scale_2_Connection.ValSel = 0;
            inlist.Add(Scale_2_Connection);
            Reset_Connection.BlockId = 0xff;
            Reset_Connection.ValSel = 0;
            inlist.Add(Reset_Connection);
            // The numeric inputs are added after the digital ones, so their positions 7 to 17 in
            // the list equal their InIndex and the selectors that GetInConValue and SetInConValue
            // use.
            Default_Cx1_Connection.BlockId = 0xff;
            Default_Cx1_Connection.ValSel = 0;
            inlist.Add(Default_Cx1_Connection);
            Default_Cx2_Connection.BlockId = 0xff;
            Default_Cx2_Connection.ValSel = 0;
            inlist.Add(Default_Cx2_Connection);
            Default_Cx3_Connection.BlockId = 0xff;
            Default_Cx3_Connection.ValSel = 0;
            inlist.Add(Default_Cx3_Connection);
            Scale1_Connection.BlockId = 0xff;
            Scale1_Connection.ValSel = 0;
            inlist.Add(Scale1_Connection);
            Scale2_Connection.BlockId = 0xff;
            Scale2_Connection.ValSel = 0;
            inlist.Add(Scale2_Connection);
            Cx1_Min_Connection.BlockId = 0xff;
            Cx1_Min_Connection.ValSel = 0;
            inlist.Add(Cx1_Min_Connection);
            Cx1_Max_Connection.BlockId = 0xff;
            Cx1_Max_Connection.ValSel = 0;
            inlist.Add(Cx1_Max_Connection);
            Cx2_Min_Connection.BlockId = 0xff;
            Cx2_Min_Connection.ValSel = 0;
            inlist.Add(Cx2_Min_Connection);
            Cx2_Max_Connection.BlockId = 0xff;
            Cx2_Max_Connection.ValSel = 0;
            inlist.Add(Cx2_Max_Connection);
            Cx3_Min_Connection.BlockId = 0xff;
            Cx3_Min_Connection.ValSel = 0;
            inlist.Add(Cx3_Min_Connection);
            Cx3_Max_Connection.BlockId = 0xff;
            Cx3_Max_Connection.ValSel = 0;
            inlist.Add(Cx3_Max_Connection);
            // Outputs are not reset here. Each digital output with ConID 0 to 3 is followed by its
            // inverted twin at ConID + 16.
            outlist.Add(Dir_OutConnection);
            outlist.Add(NotDir_Connection);
            outlist.Add(Cx1_In_Interval_OutConnection);
            outlist.Add(NotCx1_In_Interval_Connection);
            outlist.Add(Cx2_In_Interval_OutConnection);
            outlist.Add(NotCx2_In_Interval_Connection);
            outlist.Add(Cx3_In_Interval_OutConnection);
            outlist.Add(NotCx3_In_Interval_Connection);
            // Numeric outputs use ConIDs 35 to 40, the selectors GetConValue accepts for them.
            outlist.Add(Cx1_OutConnection);
            outlist.Add(Cx2_OutConnection);
            outlist.Add(Cx3_OutConnection);
            outlist.Add(X_OutConnection);
            outlist.Add(Scale_OutConnection);
            outlist.Add(Selectet_Cx_OutConnection);
            // The five internal variable descriptors go into a separate list and, unlike the
            // connections, get no parentblock reference.
            varlist.Add(Pina_InternVarDesc);
            varlist.Add(Pinb_InternVarDesc);
            varlist.Add(PCNT_UNIT_InternVarDesc);
            varlist.Add(Precount_InternVarDesc);
            varlist.Add(Rest_InternVarDesc);
        // Counts follow from DataType: 6 numeric outputs, 11 numeric inputs (Default_Cx1 to
        // Cx3_Max), 8 digital outputs and 7 digital inputs. Changing a connection's DataType
        // changes these counts.
        NumericOutConnectionCount =     outlist.Where(b => b.DataType != BlockConnectionDataTyp.dig_type).Count();
                    NumericInConnectionCout = inlist.Where(b => b.DataType != BlockConnectionDataTyp.dig_type).Count();
        DigitalOutConnectionCount = outlist.Where(b => b.DataType == BlockConnectionDataTyp.dig_type).Count();
                    DigitalInConnectionCount = inlist.Where(b => b.DataType == BlockConnectionDataTyp.dig_type).Count();

            // Each connection gets a back-reference to this block before the arrays are published.
            foreach (var i in inlist) { i.parentblock = this; }
            foreach (var o in outlist) { o.parentblock = this; }
            // The input array keeps list order, the same pair order InitBlockDetails reads and
            // GetBlockDetails writes.
            InConnectionList = inlist.ToArray();
            OutConnectionList = outlist.ToArray();
            InternVariableList = varlist.ToArray();
        }
        //-----------------------------------------------------------------------------
        public override bool GetInConValue(int valsel, ref bool val)
        {
            // Selectors 0 to 17 equal the inputs' InIndex: 0 to 6 test bits of DigiStateIn, and 7
            // to 17 compare the numeric fields with zero.
            switch (valsel) {
                case 0:   // (el) din Enable
                    val = (DigiStateIn & 0x0001) != 0;
                    return true;
                case 1:   // (el) din Sel_Value1
                    val = (DigiStateIn & 0x0002) != 0;
                    return true;
                case 2:   // (el) din Sel_Value2
                    val = (DigiStateIn & 0x0004) != 0;
                    return true;
                case 3:   // (el) din Sel_Value3
                    val = (DigiStateIn & 0x0008) != 0;
                    return true;
                case 4:   // (el) din Scale_1
                    val = (DigiStateIn & 0x0010) != 0;
                    return true;
                case 5:   // (el) din Scale_2
                    val = (DigiStateIn & 0x0020) != 0;
                    return true;
                case 6:   // (el) din Reset
                    val = (DigiStateIn & 0x0040) != 0;
                    return true;
                case 7:   // (el) nin Default_Cx1
                    // A numeric input reads true when non-zero: the default scale1 of 10 gives
                    // true and a default cx of 0 gives false.
                    val = default_cx1_var != 0;
                    return true;
                case 8:   // (el) nin Default_Cx2
                    val = default_cx2_var != 0;
                    return true;
                case 9:   // (el) nin Default_Cx3
                    val = default_cx3_var != 0;
                    return true;
                case 10:   // (el) nin Scale1
                    val = scale1_var != 0;
                    return true;
                case 11:   // (el) nin Scale2
                    val = scale2_var != 0;
                    return true;
                case 12:   // (el) nin Cx1_min
                    val = cx1_min_var != 0;
                    return true;
                case 13:   // (el) nin Cx1_Max
                    // The float bounds use an exact comparison with 0.0f, so 0.0001f counts as
                    // true.
                    val = cx1_max_var != 0.0f;
                    return true;
                case 14:   // (el) nin Cx2_min
                    val = cx2_min_var != 0.0f;
                    return true;
                case 15:   // (el) nin Cx2_max
                    val = cx2_max_var != 0.0f;
                    return true;
                case 16:   // (el) nin Cx3_Min
                    val = cx3_min_var != 0.0f;
                    return true;
                case 17:   // (el) nin Cx3_Max
                    val = cx3_max_var != 0.0f;
                    return true;
            }
            // Unknown selectors return false and leave val unchanged, which lets a caller tell
            // them apart from a real false.
            return false;
        }
//-----------------------------------------------------------------------------
        public override bool GetInConValue(int valsel, ref int val)
        {
            // Digital inputs map to 1 or 0, and numeric inputs return their value.
            switch (valsel) {
                case 0:   // (el) din Enable
                    // For DigiStateIn 0x0041, selector 0 gives 1, selector 1 gives 0 and selector
                    // 6 gives 1.
                    val = ((DigiStateIn & 0x0001) != 0) ? 1 : 0;
                    return true;
                case 1:   // (el) din Sel_Value1
                    val = ((DigiStateIn & 0x0002) != 0) ? 1 : 0;
                    return true;
                case 2:   // (el) din Sel_Value2
                    val = ((DigiStateIn & 0x0004) != 0) ? 1 : 0;
                    return true;
                case 3:   // (el) din Sel_Value3
                    val = ((DigiStateIn & 0x0008) != 0) ? 1 : 0;
                    return true;
                case 4:   // (el) din Scale_1
                    val = ((DigiStateIn & 0x0010) != 0) ? 1 : 0;
                    return true;
                case 5:   // (el) din Scale_2
                    val = ((DigiStateIn & 0x0020) != 0) ? 1 : 0;
                    return true;
                case 6:   // (el) din Reset
                    val = ((DigiStateIn & 0x0040) != 0) ? 1 : 0;
                    return true;
                case 7:   // (el) nin Default_Cx1
                    val = default_cx1_var;
                    return true;
                case 8:   // (el) nin Default_Cx2
                    val = default_cx2_var;
                    return true;
                case 9:   // (el) nin Default_Cx3
                    val = default_cx3_var;
                    return true;
                case 10:   // (el) nin Scale1
                    val = scale1_var;
                    return true;
                case 11:   // (el) nin Scale2
                    val = scale2_var;
                    return true;
                case 12:   // (el) nin Cx1_min
                    val = cx1_min_var;
                    return true;
                case 13:   // (el) nin Cx1_Max
                    // The float bounds are cast to int, which truncates toward zero: 2.9f gives 2
                    // and -2.9f gives -2. For values outside the int range, C#'s unchecked
                    // conversion result is unspecified.
                    val = (int)cx1_max_var;
                    return true;
                case 14:   // (el) nin Cx2_min
                    val = (int)cx2_min_var;
                    return true;
                case 15:   // (el) nin Cx2_max
                    val = (int)cx2_max_var;
                    return true;
                case 16:   // (el) nin Cx3_Min
                    val = (int)cx3_min_var;
                    return true;
                case 17:   // (el) nin Cx3_Max
                    val = (int)cx3_max_var;
                    return true;
            }
            // Unknown selectors return false and leave val as it was.
            return false;
        }
        //-------------------------------------------------------------
        public override bool GetInConValue(int valsel, ref float val)
        {
            // Same selector map with float results: bits become 1.0f or 0.0f, and ints convert to
            // float.
            switch (valsel) {
                case 0:   // (el) din Enable
                    val = ((DigiStateIn & 0x0001) != 0) ? 1.0f : 0.0f;
                    return true;
                case 1:   // (el) din Sel_Value1
                    val = ((DigiStateIn & 0x0002) != 0) ? 1.0f : 0.0f;
                    return true;
                case 2:   // (el) din Sel_Value2
                    val = ((DigiStateIn & 0x0004) != 0) ? 1.0f : 0.0f;
                    return true;
                case 3:   // (el) din Sel_Value3
                    val = ((DigiStateIn & 0x0008) != 0) ? 1.0f : 0.0f;
                    return true;
                case 4:   // (el) din Scale_1
                    val = ((DigiStateIn & 0x0010) != 0) ? 1.0f : 0.0f;
                    return true;
                case 5:   // (el) din Scale_2
                    val = ((DigiStateIn & 0x0020) != 0) ? 1.0f : 0.0f;
                    return true;
                case 6:   // (el) din Reset
                    val = ((DigiStateIn & 0x0040) != 0) ? 1.0f : 0.0f;
                    return true;
                case 7:   // (el) nin Default_Cx1
                    // The conversion from int to float is exact up to 16777216 in magnitude, so
                    // the default bound -1000000 converts without loss.
                    val = default_cx1_var;
                    return true;
                case 8:   // (el) nin Default_Cx2
                    val = default_cx2_var;
                    return true;
                case 9:   // (el) nin Default_Cx3
                    val = default_cx3_var;
                    return true;
                case 10:   // (el) nin Scale1
                    val = scale1_var;
                    return true;
                case 11:   // (el) nin Scale2
                    val = scale2_var;
                    return true;
                case 12:   // (el) nin Cx1_min
                    val = cx1_min_var;
                    return true;
                case 13:   // (el) nin Cx1_Max
                    val = cx1_max_var;
                    return true;
                case 14:   // (el) nin Cx2_min
                    val = cx2_min_var;
                    return true;
                case 15:   // (el) nin Cx2_max
                    val = cx2_max_var;
                    return true;
                case 16:   // (el) nin Cx3_Min
                    val = cx3_min_var;
                    return true;
                case 17:   // (el) nin Cx3_Max
                    val = cx3_max_var;
                    return true;
            }
            // Unknown selectors return false without touching val.
            return false;
        }
        //-------------------------------------------------------------
        public override double GetInConValue(int valsel)
        {
            // The value is returned directly instead of through a ref parameter, so an unknown
            // selector cannot be signalled and yields 0.0, the same as a cleared bit or a zero
            // value.
            switch (valsel) {
                case 0:   // (el) din Enable
                    // Digital inputs give 0.0 or 1.0.
                    if ((DigiStateIn & 0x0001) == 0) { return 0.0; }
                    return 1.0;
                case 1:   // (el) din Sel_Value1
                    if ((DigiStateIn & 0x0002) == 0) { return 0.0; }
                    return 1.0;
                case 2:   // (el) din Sel_Value2
                    if ((DigiStateIn & 0x0004) == 0) { return 0.0; }
                    return 1.0;
                case 3:   // (el) din Sel_Value3
                    if ((DigiStateIn & 0x0008) == 0) { return 0.0; }
                    return 1.0;
                case 4:   // (el) din Scale_1
                    if ((DigiStateIn & 0x0010) == 0) { return 0.0; }
                    return 1.0;
                case 5:   // (el) din Scale_2
                    if ((DigiStateIn & 0x0020) == 0) { return 0.0; }
                    return 1.0;
                case 6:   // (el) din Reset
                    if ((DigiStateIn & 0x0040) == 0) { return 0.0; }
                    return 1.0;
                case 7:   // (el) nin Default_Cx1
                    return default_cx1_var;
                case 8:   // (el) nin Default_Cx2
                    return default_cx2_var;
                case 9:   // (el) nin Default_Cx3
                    return default_cx3_var;
                case 10:   // (el) nin Scale1
                    return scale1_var;
                case 11:   // (el) nin Scale2
                    return scale2_var;
                case 12:   // (el) nin Cx1_min
                    return cx1_min_var;
                case 13:   // (el) nin Cx1_Max
                    // The float bounds widen to double exactly, so 1000000f returns 1000000.0.
                    return cx1_max_var;
                case 14:   // (el) nin Cx2_min
                    return cx2_min_var;
                case 15:   // (el) nin Cx2_max
                    return cx2_max_var;
                case 16:   // (el) nin Cx3_Min
                    return cx3_min_var;
                case 17:   // (el) nin Cx3_Max
                    return cx3_max_var;
            }
            // The fallback for every selector outside 0 to 17.
            return 0.0;
        }
        //-------------------------------------------------------------
        public override void SetInConValue(int valsel, bool val)
        {
        // Sets one input by selector: 0 to 6 set or clear a DigiStateIn bit, and 7 to 17 set the
        // numeric field to 1 or 0. Unknown selectors do nothing.
        switch (valsel) {
                case 0:   // (el) din Enable
                    // Bits are changed directly on DigiStateIn, so this method itself raises no
                    // digin_ event and calls no device command; WriteInValaue is the method here
                    // that sends the input word.
                    if (val != false) {
                        DigiStateIn |= 0x0001;
                    } else {
                        DigiStateIn &= 0xFFFE;
                    }
                break;
                case 1:   // (el) din Sel_Value1
                    if (val != false) {
                        DigiStateIn |= 0x0002;
                    } else {
                        DigiStateIn &= 0xFFFD;
                    }
                break;
                case 2:   // (el) din Sel_Value2
                    if (val != false) {
                        DigiStateIn |= 0x0004;
                    } else {
                        DigiStateIn &= 0xFFFB;
                    }
                break;
                case 3:   // (el) din Sel_Value3
                    if (val != false) {
                        DigiStateIn |= 0x0008;
                    } else {
                        DigiStateIn &= 0xFFF7;
                    }
                break;
                case 4:   // (el) din Scale_1
                    if (val != false) {
                        DigiStateIn |= 0x0010;
                    } else {
                        DigiStateIn &= 0xFFEF;
                    }
                break;
                case 5:   // (el) din Scale_2
                    if (val != false) {
                        DigiStateIn |= 0x0020;
                    } else {
                        DigiStateIn &= 0xFFDF;
                    }
                break;
                case 6:   // (el) din Reset
                    if (val != false) {
                        DigiStateIn |= 0x0040;
                    } else {
                        DigiStateIn &= 0xFFBF;
                    }
                break;
                case 7:   // (el) nin Default_Cx1
                    // Numeric inputs go through their property setters, so true sends 1 to the
                    // device at once when a device is attached and the value differs.
                    default_cx1_var = (int)((val != false) ? 1 : 0);
                break;
                case 8:   // (el) nin Default_Cx2
                    default_cx2_var = (int)((val != false) ? 1 : 0);
                break;
                case 9:   // (el) nin Default_Cx3
                    default_cx3_var = (int)((val != false) ? 1 : 0);
                break;
                case 10:   // (el) nin Scale1
                    scale1_var = (int)((val != false) ? 1 : 0);
                break;
                case 11:   // (el) nin Scale2
                    scale2_var = (int)((val != false) ? 1 : 0);
                break;
                case 12:   // (el) nin Cx1_min
                    cx1_min_var = (int)((val != false) ? 1 : 0);
                break;
                case 13:   // (el) nin Cx1_Max
                    // For the float bounds, true becomes 1.0f and false becomes 0.0f.
                    cx1_max_var = (float)((val != false) ? 1 : 0);
                break;
                case 14:   // (el) nin Cx2_min
                    cx2_min_var = (float)((val != false) ? 1 : 0);
                break;
                case 15:   // (el) nin Cx2_max
                    cx2_max_var = (float)((val != false) ? 1 : 0);
                break;
                case 16:   // (el) nin Cx3_Min
                    cx3_min_var = (float)((val != false) ? 1 : 0);
                break;
                case 17:   // (el) nin Cx3_Max
                    cx3_max_var = (float)((val != false) ? 1 : 0);
                break;
            }
       }
//-------------------------------------------------------------
        public override void SetInConValue(int valsel, int val)
        {
        // Any non-zero int sets a digital bit, so 2 and -1 both set it, while the numeric inputs
        // take the value as it is.
        switch (valsel) {
                case 0:   // (el) din Enable
                    if (val != 0) {
                        DigiStateIn |= 0x0001;
                    } else {
                        DigiStateIn &= 0xFFFE;
                    }
                break;
                case 1:   // (el) din Sel_Value1
                    if (val != 0) {
                        DigiStateIn |= 0x0002;
                    } else {
                        DigiStateIn &= 0xFFFD;
                    }
                break;
                case 2:   // (el) din Sel_Value2
                    if (val != 0) {
                        DigiStateIn |= 0x0004;
                    } else {
                        DigiStateIn &= 0xFFFB;
                    }
                break;
                case 3:   // (el) din Sel_Value3
                    if (val != 0) {
                        DigiStateIn |= 0x0008;
                    } else {
                        DigiStateIn &= 0xFFF7;
                    }
                break;
                case 4:   // (el) din Scale_1
                    if (val != 0) {
                        DigiStateIn |= 0x0010;
                    } else {
                        DigiStateIn &= 0xFFEF;
                    }
                break;
                case 5:   // (el) din Scale_2
                    if (val != 0) {
                        DigiStateIn |= 0x0020;
                    } else {
                        DigiStateIn &= 0xFFDF;
                    }
                break;
                case 6:   // (el) din Reset
                    if (val != 0) {
                        DigiStateIn |= 0x0040;
                    } else {
                        DigiStateIn &= 0xFFBF;
                    }
                break;
                case 7:   // (el) nin Default_Cx1
                    // The value passes through the setter, which sends only when it differs from
                    // the current one.
                    default_cx1_var = (int)val;
                break;
                case 8:   // (el) nin Default_Cx2
                    default_cx2_var = (int)val;
                break;
                case 9:   // (el) nin Default_Cx3
                    default_cx3_var = (int)val;
                break;
                case 10:   // (el) nin Scale1
                    scale1_var = (int)val;
                break;
                case 11:   // (el) nin Scale2
                    scale2_var = (int)val;
                break;
                case 12:   // (el) nin Cx1_min
                    cx1_min_var = (int)val;
                break;
                case 13:   // (el) nin Cx1_Max
                    // An int converts to float exactly up to 16777216 in magnitude. Above that it
                    // rounds to the nearest float, so 16777217 is stored as 16777216f.
                    cx1_max_var = (float)val;
                break;
                case 14:   // (el) nin Cx2_min
                    cx2_min_var = (float)val;
                break;
                case 15:   // (el) nin Cx2_max
                    cx2_max_var = (float)val;
                break;
                case 16:   // (el) nin Cx3_Min
                    cx3_min_var = (float)val;
                break;
                case 17:   // (el) nin Cx3_Max
                    cx3_max_var = (float)val;
                break;
            }
       }
//-------------------------------------------------------------
        public override void SetInConValue(int valsel, float val)
        {
        // A digital bit is set for any float other than 0.0f, including -0.5f; -0.0f compares
        // equal to 0.0f and clears the bit.
        switch (valsel) {
                case 0:   // (el) din Enable
                    if (val != 0.0f) {
                        DigiStateIn |= 0x0001;
                    } else {
                        DigiStateIn &= 0xFFFE;
                    }
                break;
                case 1:   // (el) din Sel_Value1
                    if (val != 0.0f) {
                        DigiStateIn |= 0x0002;
                    } else {
                        DigiStateIn &= 0xFFFD;
                    }
                break;
                case 2:   // (el) din Sel_Value2
                    if (val != 0.0f) {
                        DigiStateIn |= 0x0004;
                    } else {
                        DigiStateIn &= 0xFFFB;
                    }
                break;
                case 3:   // (el) din Sel_Value3
                    if (val != 0.0f) {
                        DigiStateIn |= 0x0008;
                    } else {
                        DigiStateIn &= 0xFFF7;
                    }
                break;
                case 4:   // (el) din Scale_1
                    if (val != 0.0f) {
                        DigiStateIn |= 0x0010;
                    } else {
                        DigiStateIn &= 0xFFEF;
                    }
                break;
                case 5:   // (el) din Scale_2
                    if (val != 0.0f) {
                        DigiStateIn |= 0x0020;
                    } else {
                        DigiStateIn &= 0xFFDF;
                    }
                break;
                case 6:   // (el) din Reset
                    if (val != 0.0f) {
                        DigiStateIn |= 0x0040;
                    } else {
                        DigiStateIn &= 0xFFBF;
                    }
                break;
                case 7:   // (el) nin Default_Cx1
                    // The int inputs truncate toward zero: 9.9f stores 9 and -9.9f stores -9.
                    default_cx1_var = (int)val;
                break;
                case 8:   // (el) nin Default_Cx2
                    default_cx2_var = (int)val;
                break;
                case 9:   // (el) nin Default_Cx3
                    default_cx3_var = (int)val;
                break;
                case 10:   // (el) nin Scale1
                    scale1_var = (int)val;
                break;
                case 11:   // (el) nin Scale2
                    scale2_var = (int)val;
                break;
                case 12:   // (el) nin Cx1_min
                    cx1_min_var = (int)val;
                break;
                case 13:   // (el) nin Cx1_Max
                    // The float bounds take the value unchanged.
                    cx1_max_var = (float)val;
                break;
                case 14:   // (el) nin Cx2_min
                    cx2_min_var = (float)val;
                break;
                case 15:   // (el) nin Cx2_max
                    cx2_max_var = (float)val;
                break;
                case 16:   // (el) nin Cx3_Min
                    cx3_min_var = (float)val;
                break;
                case 17:   // (el) nin Cx3_Max
                    cx3_max_var = (float)val;
                break;
            }
       }
        //-------------------------------------------------------------
        public override void WriteInValaue(int valsel)
        {
            // Waits up to 1000 ms for DataUpdateLock and skips the write silently if it cannot get
            // it. The return sits before the try, so Monitor.Exit in the finally runs only after a
            // successful TryEnter.
            if (!Monitor.TryEnter(DataUpdateLock, 1000)) { return; }
            try
            {
                // bval stays null for unknown selectors, and in that case nothing is sent.
                byte[] bval = null;
                int memaddr = 0;
                switch (valsel) {
                    // All seven digital selectors send the whole DigiStateIn value to
                    // DigiStateInAddrOffset, so one write carries the current state of every input
                    // bit, not only the selected one.
                    case 0:
                        bval = BitConverter.GetBytes(DigiStateIn);
                        memaddr = DigiStateInAddrOffset;
                        break;
                    case 1:
                        bval = BitConverter.GetBytes(DigiStateIn);
                        memaddr = DigiStateInAddrOffset;
                        break;
                    case 2:
                        bval = BitConverter.GetBytes(DigiStateIn);
                        memaddr = DigiStateInAddrOffset;
                        break;
                    case 3:
                        bval = BitConverter.GetBytes(DigiStateIn);
                        memaddr = DigiStateInAddrOffset;
                        break;
                    case 4:
                        bval = BitConverter.GetBytes(DigiStateIn);
                        memaddr = DigiStateInAddrOffset;
                        break;
                    case 5:
                        bval = BitConverter.GetBytes(DigiStateIn);
                        memaddr = DigiStateInAddrOffset;
                        break;
                    case 6:
                        bval = BitConverter.GetBytes(DigiStateIn);
                        memaddr = DigiStateInAddrOffset;
                        break;
                    case 7:
                        // Numeric selectors send the current property value to that input's
                        // memaddr offset, from 104 for Default_Cx1 to 144 for Cx3_Max.
                        bval = BitConverter.GetBytes(default_cx1_var);
                        memaddr = default_cx1_var_memaddr;
                        break;
                    case 8:
                        bval = BitConverter.GetBytes(default_cx2_var);
                        memaddr = default_cx2_var_memaddr;
                        break;
                    case 9:
                        bval = BitConverter.GetBytes(default_cx3_var);
                        memaddr = default_cx3_var_memaddr;
                        break;
                    case 10:
                        bval = BitConverter.GetBytes(scale1_var);
                        memaddr = scale1_var_memaddr;
                        break;
                    case 11:
                        bval = BitConverter.GetBytes(scale2_var);
                        memaddr = scale2_var_memaddr;
                        break;
                    case 12:
                        bval = BitConverter.GetBytes(cx1_min_var);
                        memaddr = cx1_min_var_memaddr;
                        break;
                    case 13:
                        // cx1_max and the other float bounds go out as four IEEE single bytes.
                        bval = BitConverter.GetBytes(cx1_max_var);
                        memaddr = cx1_max_var_memaddr;
                        break;
                    case 14:
                        bval = BitConverter.GetBytes(cx2_min_var);
                        memaddr = cx2_min_var_memaddr;
                        break;
                    case 15:
                        bval = BitConverter.GetBytes(cx2_max_var);
                        memaddr = cx2_max_var_memaddr;
                        break;
                    case 16:
                        bval = BitConverter.GetBytes(cx3_min_var);
                        memaddr = cx3_min_var_memaddr;
                        break;
                    case 17:
                        bval = BitConverter.GetBytes(cx3_max_var);
                        memaddr = cx3_max_var_memaddr;
                        break;
                }
                if (bval != null) {
                    // The address follows the same Id * 200 + offset rule as the setters: Id 3
                    // with selector 10 writes 4 bytes to 600 + 116 = 716. The length comes from
                    // the byte array, so for selectors 0 to 6 it follows DigiStateIn's size.
                    Device.commands.umsr_BlockSetBlockConfig(((uint)Id * 200 + (uint)memaddr),
                                            (uint)bval.Length, bval);
                }
            }
            finally
            {
                // Releases the lock even if the send throws.
                Monitor.Exit(DataUpdateLock);
            }
        }
        
        //-------------------------------------------------------------
        public override bool GetConValue(int valsel, ref bool val)
        {
            // Selectors here are the outputs' ConIDs: 200 for block status, 0 to 3 for the digital
            // outputs, 16 to 19 for their inversions and 35 to 40 for the numeric outputs.
            switch (valsel) {
                case 200:   // (cl) block status
                    // Status counts as true whenever it is non-zero.
                    val = Status != 0;
                    return true;
                case 0:  // (el) dout dir
                    val = (DigiStateOut & 0x0001) != 0;
                    return true;
                // NotDir is computed from bit 0 instead of a bit of its own, so it is always the
                // opposite of dir: DigiStateOut 0x0001 gives dir true and NotDir false.
                case 16:  // (el) dout NotDir
                    val = (DigiStateOut & 0x0001) == 0;
                    return true;
                case 1:  // (el) dout Cx1_In_Interval
                    val = (DigiStateOut & 0x0002) != 0;
                    return true;
                case 17:  // (el) dout !Cx1_In_Interval
                    val = (DigiStateOut & 0x0002) == 0;
                    return true;
                case 2:  // (el) dout Cx2_In_Interval
                    val = (DigiStateOut & 0x0004) != 0;
                    return true;
                case 18:  // (el) dout !Cx2_In_Interval
                    val = (DigiStateOut & 0x0004) == 0;
                    return true;
                case 3:  // (el) dout Cx3_In_Interval
                    val = (DigiStateOut & 0x0008) != 0;
                    return true;
                case 19:  // (el) dout !Cx3_In_Interval
                    val = (DigiStateOut & 0x0008) == 0;
                    return true;
                case 35:  // (el) nout Cx1
                    // Numeric outputs read true when non-zero.
                    val = cx1_var != 0;
                    return true;
                case 36:  // (el) nout Cx2
                    val = cx2_var != 0;
                    return true;
                case 37:  // (el) nout Cx3
                    val = cx3_var != 0;
                    return true;
                case 38:  // (el) nout X
                    val = x_var != 0;
                    return true;
                case 39:  // (el) nout Scale
                    val = scale_var != 0;
                    return true;
                case 40:  // (el) nout Selectet_Cx
                    val = selectet_cx_var != 0;
                    return true;
            }
            // Unknown selectors return false without touching val.
            return false;
        }
//-------------------------------------------------------------
        public override bool GetConValue(int valsel, ref int val)
        {
            switch (valsel) {
                case 200:   // (cl) block status
                    // Status is returned as its integer value.
                    val = Status;
                    return true;
                case 0:  // (el) dout dir
                    val = ((DigiStateOut & 0x0001) != 0) ? 1 : 0;
                    return true;
                case 16:  // (el) dout NotDir
                    // Inverted outputs give 1 when the bit is clear: DigiStateOut 0x0004 gives
                    // selector 18 a 0 and selector 17 a 1.
                    val = ((DigiStateOut & 0x0001) == 0) ? 1 : 0;
                    return true;
                case 1:  // (el) dout Cx1_In_Interval
                    val = ((DigiStateOut & 0x0002) != 0) ? 1 : 0;
                    return true;
                case 17:  // (el) dout !Cx1_In_Interval
                    val = ((DigiStateOut & 0x0002) == 0) ? 1 : 0;
                    return true;
                case 2:  // (el) dout Cx2_In_Interval
                    val = ((DigiStateOut & 0x0004) != 0) ? 1 : 0;
                    return true;
                case 18:  // (el) dout !Cx2_In_Interval
                    val = ((DigiStateOut & 0x0004) == 0) ? 1 : 0;
                    return true;
                case 3:  // (el) dout Cx3_In_Interval
                    val = ((DigiStateOut & 0x0008) != 0) ? 1 : 0;
                    return true;
                case 19:  // (el) dout !Cx3_In_Interval
                    val = ((DigiStateOut & 0x0008) == 0) ? 1 : 0;
                    return true;
                case 35:  // (el) nout Cx1
                    // Numeric outputs return the local copy, which BlockDataDetailsUpdate
                    // refreshes from buffers read off the device.
                    val = cx1_var;
                    return true;
                case 36:  // (el) nout Cx2
                    val = cx2_var;
                    return true;
                case 37:  // (el) nout Cx3
                    val = cx3_var;
                    return true;
                case 38:  // (el) nout X
                    val = x_var;
                    return true;
                case 39:  // (el) nout Scale
                    val = scale_var;
                    return true;
                case 40:  // (el) nout Selectet_Cx
                    val = selectet_cx_var;
                    return true;
            }
            // Unknown selectors return false and leave val unchanged.
            return false;
        }
//-------------------------------------------------------------
        public override bool GetConValue(int valsel, ref float val)
        {
            // The float variant: digital outputs give 1.0f or 0.0f, and ints convert to float.
            switch (valsel) {
                case 200:   // (cl) block status
                    val = Status;
                    return true;
                case 0:  // (el) dout dir
                    val = ((DigiStateOut & 0x0001) != 0) ? 1.0f : 0.0f;
                    return true;
                case 16:  // (el) dout NotDir
                    // The ternary is reversed instead of testing for == 0, with the same result as
                    // in the other overloads.
                    val = ((DigiStateOut & 0x0001) != 0) ? 0.0f : 1.0f;
                    return true;
                case 1:  // (el) dout Cx1_In_Interval
                    val = ((DigiStateOut & 0x0002) != 0) ? 1.0f : 0.0f;
                    return true;
                case 17:  // (el) dout !Cx1_In_Interval
                    val = ((DigiStateOut & 0x0002) != 0) ? 0.0f : 1.0f;
                    return true;
                case 2:  // (el) dout Cx2_In_Interval
                    val = ((DigiStateOut & 0x0004) != 0) ? 1.0f : 0.0f;
                    return true;
                case 18:  // (el) dout !Cx2_In_Interval
                    val = ((DigiStateOut & 0x0004) != 0) ? 0.0f : 1.0f;
                    return true;
                case 3:  // (el) dout Cx3_In_Interval
                    val = ((DigiStateOut & 0x0008) != 0) ? 1.0f : 0.0f;
                    return true;
                case 19:  // (el) dout !Cx3_In_Interval
                    val = ((DigiStateOut & 0x0008) != 0) ? 0.0f : 1.0f;
                    return true;
                case 35:  // (el) nout Cx1
                    // cx values beyond 16777216 in magnitude lose precision in this conversion to
                    // float.
                    val = cx1_var;
                    return true;
                case 36:  // (el) nout Cx2
                    val = cx2_var;
                    return true;
                case 37:  // (el) nout Cx3
                    val = cx3_var;
                    return true;
                case 38:  // (el) nout X
                    val = x_var;
                    return true;
                case 39:  // (el) nout Scale
                    val = scale_var;
                    return true;
                case 40:  // (el) nout Selectet_Cx
                    val = selectet_cx_var;
                    return true;
            }
            return false;
        }
        //-------------------------------------------------------------
        public override BlockConnectionDataTyp GetOutConnectionDataTyp(int valsel)
        {

            // The data type for each output selector, matching the DataType of each output
            // connection and the selectors GetConValue accepts.
            switch (valsel) {
                case 200:   // (cl) block status
                    // Block status is reported as an int.
                    return BlockConnectionDataTyp.int_type;
                case 0:  // (el) dout dir
                    return BlockConnectionDataTyp.dig_type;
                case 16:  // (el) dout NotDir
                    return BlockConnectionDataTyp.dig_type;
                case 1:  // (el) dout Cx1_In_Interval
                    return BlockConnectionDataTyp.dig_type;
                case 17:  // (el) dout !Cx1_In_Interval
                    return BlockConnectionDataTyp.dig_type;
                case 2:  // (el) dout Cx2_In_Interval
                    return BlockConnectionDataTyp.dig_type;
                case 18:  // (el) dout !Cx2_In_Interval
                    return BlockConnectionDataTyp.dig_type;
                case 3:  // (el) dout Cx3_In_Interval
                    return BlockConnectionDataTyp.dig_type;
                case 19:  // (el) dout !Cx3_In_Interval
                    return BlockConnectionDataTyp.dig_type;
                case 35:  // (el) nout Cx1
                    return BlockConnectionDataTyp.int_type;
                case 36:  // (el) nout Cx2
                    return BlockConnectionDataTyp.int_type;
                case 37:  // (el) nout Cx3
                    return BlockConnectionDataTyp.int_type;
                case 38:  // (el) nout X
                    return BlockConnectionDataTyp.int_type;
                case 39:  // (el) nout Scale
                    return BlockConnectionDataTyp.int_type;
                case 40:  // (el) nout Selectet_Cx
                    return BlockConnectionDataTyp.int_type;
            }
            // Unlisted selectors return No.
            return BlockConnectionDataTyp.No;
        }
        //-------------------------------------------------------------
        public override BlockConnectionDataTyp GetInConnectionDataTyp(int valsel)
        {
            // The data type for input selectors 0 to 17, matching the DataType of the input
            // connections.
            switch (valsel) {
                case 0:   // (el) din Enable
                    return BlockConnectionDataTyp.dig_type;
                case 1:   // (el) din Sel_Value1
                    return BlockConnectionDataTyp.dig_type;
                case 2:   // (el) din Sel_Value2
                    return BlockConnectionDataTyp.dig_type;
                case 3:   // (el) din Sel_Value3
                    return BlockConnectionDataTyp.dig_type;
                case 4:   // (el) din Scale_1
                    return BlockConnectionDataTyp.dig_type;
                case 5:   // (el) din Scale_2
                    return BlockConnectionDataTyp.dig_type;
                case 6:   // (el) din Reset
                    return BlockConnectionDataTyp.dig_type;
                case 7:   // (el) nin Default_Cx1
                    // Selectors 7 to 12 are ints.
                    return BlockConnectionDataTyp.int_type;
                case 8:   // (el) nin Default_Cx2
                    return BlockConnectionDataTyp.int_type;
                case 9:   // (el) nin Default_Cx3
                    return BlockConnectionDataTyp.int_type;
                case 10:   // (el) nin Scale1
                    return BlockConnectionDataTyp.int_type;
                case 11:   // (el) nin Scale2
                    return BlockConnectionDataTyp.int_type;
                case 12:   // (el) nin Cx1_min
                    return BlockConnectionDataTyp.int_type;
                case 13:   // (el) nin Cx1_Max
                    // Selectors 13 to 17 are floats, matching the float fields behind them.
                    return BlockConnectionDataTyp.float_type;
                case 14:   // (el) nin Cx2_min
                    return BlockConnectionDataTyp.float_type;
                case 15:   // (el) nin Cx2_max
                    return BlockConnectionDataTyp.float_type;
                case 16:   // (el) nin Cx3_Min
                    return BlockConnectionDataTyp.float_type;
                case 17:   // (el) nin Cx3_Max
                    return BlockConnectionDataTyp.float_type;
            }
            // Any selector outside 0 to 17 gives No.
            return BlockConnectionDataTyp.No;
        }

        //-------------------------------------------------------------
        public override string GetBlockValueText()
        {
            // Builds three lines, x, scale and the selected cx, each followed by MetaInfo.Unit,
            // which SetDefaults leaves empty. With x 42, scale 10 and selection 1, the text is 42,
            // 10 and 1 on three lines.
            return x_var.ToString() + MetaInfo.Unit + "\n" + 
                scale_var.ToString() + MetaInfo.Unit + "\n" + 
                selectet_cx_var.ToString() + MetaInfo.Unit;
        }
        //-------------------------------------------------------------
        public override string ToolTipHardwareDesc { get { return String.Format("A Pin {0} / B Pin {1} ", pina_var, pinb_var); } }

        //-------------------------------------------------------------
    }
}  // end of namespace   
