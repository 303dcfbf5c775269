/*
 * Mirrors one sensor function block of a device's block memory on the host. Each status and config
 * value sits at a fixed offset, and its device address is Id * 200 + offset. The constructors load
 * defaults through SetDefaults and, when given a byte image, through BlockInit. InitBlockDetails
 * and GetBlockDetails read and write the full 118-byte image, while BlockDataDetailsUpdate
 * refreshes only the 102 value bytes from a read-back. Property setters send each changed value to
 * the device before storing it, and WriteInValaue resends one input under a lock shared by all
 * blocks. Inputs are addressed by InIndex 0 to 7 and outputs by ConID, through typed get and set
 * overloads.
 */
#pragma warning disable CA1305

using System;
using System.Linq;
using System.Xml.Serialization;
using System.Collections.Generic;
using System.Threading;
using System.ComponentModel;
using System.Text.Json;
using valleLia.umsrSystem;
using valleLia.Resources;

namespace valleLia.Blocks
{
    /// <summary>
    /// Each mirrored value appears in several places that must stay in step: its backing field, its
    /// *_memaddr field, the literal offset in its property setter, the var_mem_offset_addr of its
    /// connection profile, and its position in InitBlockDetails, GetBlockDetails and
    /// BlockDataDetailsUpdate. For example, emissivity is read after 18 four-byte values, so its
    /// offset is 80 + 18 * 4 = 152. That is the number used by emissivity_var_memaddr, the
    /// emissivity setter and Emissivity_Connection. Moving or resizing one value shifts every later
    /// offset and every later position in the byte sequences.
    /// </summary>
    public class umsrBlock_I2C_Sensoren_MLX90642 : umsrBlock
    {
        #region Memory Mirror Vars

        //MirrorMemVars: start generated code section


        //+++++++++++++++++++++++++++++
        // Status Attribute
        private int _frame_counter_var;
        //---------------------------------------

        //+++++++++++++++++++++++++++++
        // Status Attribute
        private float _area1_out_1_var;
        //---------------------------------------

        //+++++++++++++++++++++++++++++
        // Status Attribute
        private float _area1_out_2_var;
        //---------------------------------------

        //+++++++++++++++++++++++++++++
        // Status Attribute
        private float _area1_out_3_var;
        //---------------------------------------

        //+++++++++++++++++++++++++++++
        // Status Attribute
        private float _area1_out_4_var;
        //---------------------------------------

        //+++++++++++++++++++++++++++++
        // Status Attribute
        private float _area1_out_5_var;
        //---------------------------------------

        //+++++++++++++++++++++++++++++
        // Status Attribute
        private float _area1_out_6_var;
        //---------------------------------------

        //+++++++++++++++++++++++++++++
        // Status Attribute
        private float _area1_out_7_var;
        //---------------------------------------

        //+++++++++++++++++++++++++++++
        // Status Attribute
        private float _area1_out_8_var;
        //---------------------------------------

        //+++++++++++++++++++++++++++++
        // Status Attribute
        private float _area1_min_var;
        //---------------------------------------

        //+++++++++++++++++++++++++++++
        // Status Attribute
        private float _area1_max_var;
        //---------------------------------------

        //+++++++++++++++++++++++++++++
        // Status Attribute
        private float _area1_mean_var;
        //---------------------------------------

        //+++++++++++++++++++++++++++++
        // Status Attribute
        private float _area1_delta_var;
        //---------------------------------------

        //+++++++++++++++++++++++++++++
        // Status Attribute
        private float _area2_min_var;
        //---------------------------------------

        //+++++++++++++++++++++++++++++
        // Status Attribute
        private float _area2_max_var;
        //---------------------------------------

        //+++++++++++++++++++++++++++++
        // Status Attribute
        private float _area2_mean_var;
        //---------------------------------------

        //+++++++++++++++++++++++++++++
        // Status Attribute
        private float _area2_delta_var;
        //---------------------------------------

        //+++++++++++++++++++++++++++++
        // Status Attribute
        private float _area3_mean_var;
        //---------------------------------------


        //+++++++++++++++++++++++++++++
        // Config Attribute
        private float _emissivity_var = 0.95f;
        //---------------------------------------


        //+++++++++++++++++++++++++++++
        // Config Attribute
        private int _area_1_var = 0;
        //---------------------------------------


        //+++++++++++++++++++++++++++++
        // Config Attribute
        private int _area_2_var = 0;
        //---------------------------------------


        //+++++++++++++++++++++++++++++
        // Config Attribute
        private int _area_3_var = 0;
        //---------------------------------------

        //+++++++++++++++++++++++++++++
        // Status Attribute
        private float _ta_var;
        //---------------------------------------


        //+++++++++++++++++++++++++++++
        // Config Attribute
        UInt16 _rate_var = 4;
        //---------------------------------------


        //+++++++++++++++++++++++++++++
        // Config Attribute
        Byte _i2c_addr_use_var = 102;
        //---------------------------------------

        //+++++++++++++++++++++++++++++
        // Status Attribute
        private Byte _frame_ready_var = 0;
        //---------------------------------------

        //+++++++++++++++++++++++++++++
        // Status Attribute
        private SByte _state_var = 0;
        //---------------------------------------

        //+++++++++++++++++++++++++++++
        // Status Attribute
        private SByte _last_error_var = 0;
        //---------------------------------------

        //+++++++++++++++++++++++++++++
        // Status Attribute
        private UInt32 _frame_buffer_var = 0;
        //---------------------------------------

        //MirrorMemVars: end generated code section
        #endregion

        #region BlockVarOffsetAddr
        //BlockVarOffsetAddr: start generated code section

        //*******************************************
        /// Address offset in the block data RAM structure for status variable "frame_counter_var"
        public int frame_counter_var_memaddr = 80; //  int: 4 bytes
        //*******************************************

        //*******************************************
        /// Address offset in the block data RAM structure for status variable "area1_out_1_var"
        public int area1_out_1_var_memaddr = 84; //  float: 4 bytes
        //*******************************************

        //*******************************************
        /// Address offset in the block data RAM structure for status variable "area1_out_2_var"
        public int area1_out_2_var_memaddr = 88; //  float: 4 bytes
        //*******************************************

        //*******************************************
        /// Address offset in the block data RAM structure for status variable "area1_out_3_var"
        public int area1_out_3_var_memaddr = 92; //  float: 4 bytes
        //*******************************************

        //*******************************************
        /// Address offset in the block data RAM structure for status variable "area1_out_4_var"
        public int area1_out_4_var_memaddr = 96; //  float: 4 bytes
        //*******************************************

        //*******************************************
        /// Address offset in the block data RAM structure for status variable "area1_out_5_var"
        public int area1_out_5_var_memaddr = 100; //  float: 4 bytes
        //*******************************************

        //*******************************************
        /// Address offset in the block data RAM structure for status variable "area1_out_6_var"
        public int area1_out_6_var_memaddr = 104; //  float: 4 bytes
        //*******************************************

        //*******************************************
        /// Address offset in the block data RAM structure for status variable "area1_out_7_var"
        public int area1_out_7_var_memaddr = 108; //  float: 4 bytes
        //*******************************************

        //*******************************************
        /// Address offset in the block data RAM structure for status variable "area1_out_8_var"
        public int area1_out_8_var_memaddr = 112; //  float: 4 bytes
        //*******************************************

        //*******************************************
        /// Address offset in the block data RAM structure for status variable "area1_min_var"
        public int area1_min_var_memaddr = 116; //  float: 4 bytes
        //*******************************************

        //*******************************************
        /// Address offset in the block data RAM structure for status variable "area1_max_var"
        public int area1_max_var_memaddr = 120; //  float: 4 bytes
        //*******************************************

        //*******************************************
        /// Address offset in the block data RAM structure for status variable "area1_mean_var"
        public int area1_mean_var_memaddr = 124; //  float: 4 bytes
        //*******************************************

        //*******************************************
        /// Address offset in the block data RAM structure for status variable "area1_delta_var"
        public int area1_delta_var_memaddr = 128; //  float: 4 bytes
        //*******************************************

        //*******************************************
        /// Address offset in the block data RAM structure for status variable "area2_min_var"
        public int area2_min_var_memaddr = 132; //  float: 4 bytes
        //*******************************************

        //*******************************************
        /// Address offset in the block data RAM structure for status variable "area2_max_var"
        public int area2_max_var_memaddr = 136; //  float: 4 bytes
        //*******************************************

        //*******************************************
        /// Address offset in the block data RAM structure for status variable "area2_mean_var"
        public int area2_mean_var_memaddr = 140; //  float: 4 bytes
        //*******************************************

        //*******************************************
        /// Address offset in the block data RAM structure for status variable "area2_delta_var"
        public int area2_delta_var_memaddr = 144; //  float: 4 bytes
        //*******************************************

        //*******************************************
        /// Address offset in the block data RAM structure for status variable "area3_mean_var"
        public int area3_mean_var_memaddr = 148; //  float: 4 bytes
        //*******************************************

        //*******************************************
        /// Address offset in the block data RAM structure for config variable "emissivity_var"
        public int emissivity_var_memaddr = 152; // float: 4  bytes
        //*******************************************

        //*******************************************
        /// Address offset in the block data RAM structure for config variable "area_1_var"
        public int area_1_var_memaddr = 156; // int: 4  bytes
        //*******************************************

        //*******************************************
        /// Address offset in the block data RAM structure for config variable "area_2_var"
        public int area_2_var_memaddr = 160; // int: 4  bytes
        //*******************************************

        //*******************************************
        /// Address offset in the block data RAM structure for config variable "area_3_var"
        public int area_3_var_memaddr = 164; // int: 4  bytes
        //*******************************************

        //*******************************************
        /// Address offset in the block data RAM structure for status variable "ta_var"
        public int ta_var_memaddr = 168; //  float: 4 bytes
        //*******************************************

        //*******************************************
        /// Address offset in the block data RAM structure for config variable "rate_var"
        public  int rate_var_memaddr = 172; // UInt16: 2  bytes
        //*******************************************

        //*******************************************
        /// Address offset in the block data RAM structure for config variable "i2c_addr_use_var"
        public  int i2c_addr_use_var_memaddr = 174; // Byte: 1  bytes
        //*******************************************

        //*******************************************
        /// Address offset in the block data RAM structure for status variable "frame_ready_var"
        public int frame_ready_var_memaddr = 175; //  Byte: 1 bytes
        //*******************************************

        //*******************************************
        /// Address offset in the block data RAM structure for status variable "state_var"
        public int state_var_memaddr = 176; //  SByte: 1 bytes
        //*******************************************

        //*******************************************
        /// Address offset in the block data RAM structure for status variable "last_error_var"
        public int last_error_var_memaddr = 177; //  SByte: 1 bytes
        //*******************************************

        //*******************************************
        /// Address offset in the block data RAM structure for status variable "frame_buffer_var"
        public int frame_buffer_var_memaddr = 178; //  UInt32: 4 bytes
        //*******************************************


        //Data Structure: end generated code section
        #endregion

        protected override string GetInitStatusDescription(byte code)
        {
            // Turns an init status code into a resource text. This block adds its own texts for
            // codes 1, 2 and 16 only, and everything else is answered by the base class.
            switch (code)
            {
                case 1:
                    return API_Strings.BF_i2c_sensoren__MLX90642__Status_NO_MEMORY;
                    
                case 2:
                    return API_Strings.BF_i2c_sensoren__MLX90642__Status_PLATFORM_NOT_SUPPORTED;
                    
                // Code 16 does not follow on from 1 and 2, so codes 0 and 3 to 15 reach the
                // default case below.
                case 16:
                    return API_Strings.BF_i2c_sensoren__MLX90642__Status_FUNCTION_UNAVAILABLE;
                    
                // Any code without its own case gets the base class text. Codes shared by all
                // blocks therefore need no entry here, and a block-specific code must be added as
                // a case or it will show the generic text.
                default:
                    return base.GetInitStatusDescription(code);
                    
            }
             
        }




        #region Connections
        //Connections: start generated code section

        //Input Connections List
        //**************************************************
        /// Connection profile for digital input "enable"
        public umsrBlockConnection Enable_Connection { get; set; } = new umsrBlockConnection
        {
            Desc = API_Strings.BF_i2c_sensoren__MLX90642__din__ENABLE_Desc,

            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",

            BindingVar = "DigiStateIn_Bit0",
            BindingConnectionVar = "Enable_Connection",
            InIndex = 0,
            IsIn = true,
            Label = "enable",
            conection_mem_offset_addr = 182,
            var_mem_offset_addr = 60,
            ConID = 0,
        };
        //**************************************************

        public override bool HasEnableFunctionIn { get; set; } = true;


        //**************************************************
        /// Connection profile for digital input "use_area_1"
        public umsrBlockConnection Use_Area_1_Connection { get; set; } = new umsrBlockConnection
        {
            Desc = API_Strings.BF_i2c_sensoren__MLX90642__din__USE_AREA_1_Desc,

            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",

            BindingVar = "DigiStateIn_Bit1",
            BindingConnectionVar = "Use_Area_1_Connection",
            InIndex = 1,
            IsIn = true,
            Label = "use area 1",
            conection_mem_offset_addr = 184,
            var_mem_offset_addr = 60,
            ConID = 1,
        };
        //**************************************************


        //**************************************************
        /// Connection profile for digital input "use_area_2"
        public umsrBlockConnection Use_Area_2_Connection { get; set; } = new umsrBlockConnection
        {
            Desc = API_Strings.BF_i2c_sensoren__MLX90642__din__USE_AREA_2_Desc,

            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",

            BindingVar = "DigiStateIn_Bit2",
            BindingConnectionVar = "Use_Area_2_Connection",
            InIndex = 2,
            IsIn = true,
            Label = "use area 2",
            conection_mem_offset_addr = 186,
            var_mem_offset_addr = 60,
            ConID = 2,
        };
        //**************************************************


        //**************************************************
        /// Connection profile for digital input "use_area_3"
        public umsrBlockConnection Use_Area_3_Connection { get; set; } = new umsrBlockConnection
        {
            Desc = API_Strings.BF_i2c_sensoren__MLX90642__din__USE_AREA_3_Desc,

            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            ShowDiagramLine = false,

            BindingVar = "DigiStateIn_Bit3",
            BindingConnectionVar = "Use_Area_3_Connection",
            InIndex = 3,
            IsIn = true,
            Label = "use area 3",
            conection_mem_offset_addr = 188,
            var_mem_offset_addr = 60,
            ConID = 3,
        };
        //**************************************************


        //**************************************************
        /// Connection profile for numeric input "emissivity"
        public umsrBlockConnection Emissivity_Connection { get; set; } = new umsrBlockConnection
        {

            Desc = API_Strings.BF_i2c_sensoren__MLX90642__nin__EMISSIVITY__Desc,

            DataType = BlockConnectionDataTyp.float_type,
            DefaultValue = "0.95",
            ShowDiagramLine = false,

            BindingVar = "emissivity_var",
            BindingConnectionVar = "Emissivity_Connection",
            InIndex = 4,
            IsIn = true,
            Label = "Emissivity",
            conection_mem_offset_addr = 190,
            var_mem_offset_addr = 152,
            ConID = 53,
        };
        //**************************************************


        //**************************************************
        /// Connection profile for numeric input "area_1"
        public umsrBlockConnection Area_1_Connection { get; set; } = new umsrBlockConnection
        {

            Desc = API_Strings.BF_i2c_sensoren__MLX90642__nin__AREA_1__Desc,

            DataType = BlockConnectionDataTyp.int_type,
            DefaultValue = "0",
            ShowDiagramLine = false,

            BindingVar = "area_1_var",
            BindingConnectionVar = "Area_1_Connection",
            InIndex = 5,
            IsIn = true,
            Label = "area 1",
            conection_mem_offset_addr = 192,
            var_mem_offset_addr = 156,
            ConID = 54,
        };
        //**************************************************


        //**************************************************
        /// Connection profile for numeric input "area_2"
        public umsrBlockConnection Area_2_Connection { get; set; } = new umsrBlockConnection
        {

            Desc = API_Strings.BF_i2c_sensoren__MLX90642__nin__AREA_2__Desc,

            DataType = BlockConnectionDataTyp.int_type,
            DefaultValue = "0",
            ShowDiagramLine = false,

            BindingVar = "area_2_var",
            BindingConnectionVar = "Area_2_Connection",
            InIndex = 6,
            IsIn = true,
            Label = "area 2",
            conection_mem_offset_addr = 194,
            var_mem_offset_addr = 160,
            ConID = 55,
        };
        //**************************************************


        //**************************************************
        /// Connection profile for numeric input "area_3"
        public umsrBlockConnection Area_3_Connection { get; set; } = new umsrBlockConnection
        {

            Desc = API_Strings.BF_i2c_sensoren__MLX90642__nin__AREA_3__Desc,

            DataType = BlockConnectionDataTyp.int_type,
            DefaultValue = "0",
            ShowDiagramLine = false,

            BindingVar = "area_3_var",
            BindingConnectionVar = "Area_3_Connection",
            InIndex = 7,
            IsIn = true,
            Label = "area 3",
            conection_mem_offset_addr = 196,
            var_mem_offset_addr = 164,
            ConID = 56,
        };
        //**************************************************


        //Output Connections List
        //**************************************************
        /// Connection profile for physical digital output "is_valid"
        public umsrBlockConnection Is_Valid_OutConnection { get; set; } = new umsrBlockConnection
        {
            Desc = API_Strings.BF_i2c_sensoren__MLX90642__dout__IS_VALID_Desc,

            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",

            BindingVar = "DigiStateOut_Bit0",
            BindingConnectionVar = "Is_Valid_OutConnection",
            InIndex = 0,
            IsIn = false,
            Label = "is valid",
            var_mem_offset_addr = 60,
            ConID = 0,
        };
        //**************************************************

        //**************************************************
        /// Connection profile for physical digital output "is_valid"
        public umsrBlockConnection NotIs_Valid_Connection { get; set; } = new umsrBlockConnection
        {

            Desc = "Inverted: " + API_Strings.BF_i2c_sensoren__MLX90642__dout__IS_VALID_Desc,

            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            ShowDiagramLine = false,
            IsNot = true,

            BindingVar = "DigiStateOut_Bit16",
            BindingConnectionVar = "NotIs_Valid_OutConnection",
            CanInSet = true,
            InIndex = 16,
            IsIn = false,
            Label = "",
            var_mem_offset_addr = 60,
            ConID = 16,
        };
        //**************************************************


        //**************************************************
        /// Connection profile for numeric output "frame_counter"
        public umsrBlockConnection Frame_Counter_OutConnection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.int_type,
            DefaultValue = "0",
            BindingConnectionVar = "Frame_Counter_OutConnection",

            Desc = API_Strings.BF_i2c_sensoren__MLX90642__nout__FRAME_COUNTER__Desc,

            BindingVar = "frame_counter_var",
            InIndex = 35,
            IsIn = true,
            Label = "frame_counter",
            var_mem_offset_addr = 80,
            ConID = 35,
        };
        //**************************************************


        //**************************************************
        /// Connection profile for numeric output "area1_out_1"
        public umsrBlockConnection Area1_Out_1_OutConnection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.float_type,
            DefaultValue = "0",
            BindingConnectionVar = "Area1_Out_1_OutConnection",

            Desc = API_Strings.BF_i2c_sensoren__MLX90642__nout__AREA1_OUT_1__Desc,
            ShowDiagramLine = false,

            BindingVar = "area1_out_1_var",
            InIndex = 36,
            IsIn = true,
            Label = "area1_out_1",
            var_mem_offset_addr = 84,
            ConID = 36,
        };
        //**************************************************


        //**************************************************
        /// Connection profile for numeric output "area1_out_2"
        public umsrBlockConnection Area1_Out_2_OutConnection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.float_type,
            DefaultValue = "0",
            BindingConnectionVar = "Area1_Out_2_OutConnection",

            Desc = API_Strings.BF_i2c_sensoren__MLX90642__nout__AREA1_OUT_2__Desc,
            ShowDiagramLine = false,

            BindingVar = "area1_out_2_var",
            InIndex = 37,
            IsIn = true,
            Label = "area1_out_2",
            var_mem_offset_addr = 88,
            ConID = 37,
        };
        //**************************************************


        //**************************************************
        /// Connection profile for numeric output "area1_out_3"
        public umsrBlockConnection Area1_Out_3_OutConnection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.float_type,
            DefaultValue = "0",
            BindingConnectionVar = "Area1_Out_3_OutConnection",

            Desc = API_Strings.BF_i2c_sensoren__MLX90642__nout__AREA1_OUT_3__Desc,
            ShowDiagramLine = false,

            BindingVar = "area1_out_3_var",
            InIndex = 38,
            IsIn = true,
            Label = "area1_out_3",
            var_mem_offset_addr = 92,
            ConID = 38,
        };
        //**************************************************


        //**************************************************
        /// Connection profile for numeric output "area1_out_4"
        public umsrBlockConnection Area1_Out_4_OutConnection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.float_type,
            DefaultValue = "0",
            BindingConnectionVar = "Area1_Out_4_OutConnection",

            Desc = API_Strings.BF_i2c_sensoren__MLX90642__nout__AREA1_OUT_4__Desc,
            ShowDiagramLine = false,

            BindingVar = "area1_out_4_var",
            InIndex = 39,
            IsIn = true,
            Label = "area1_out_4",
            var_mem_offset_addr = 96,
            ConID = 39,
        };
        //**************************************************


        //**************************************************
        /// Connection profile for numeric output "area1_out_5"
        public umsrBlockConnection Area1_Out_5_OutConnection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.float_type,
            DefaultValue = "0",
            BindingConnectionVar = "Area1_Out_5_OutConnection",

            Desc = API_Strings.BF_i2c_sensoren__MLX90642__nout__AREA1_OUT_5__Desc,
            ShowDiagramLine = false,

            BindingVar = "area1_out_5_var",
            InIndex = 40,
            IsIn = true,
            Label = "area1_out_5",
            var_mem_offset_addr = 100,
            ConID = 40,
        };
        //**************************************************


        //**************************************************
        /// Connection profile for numeric output "area1_out_6"
        public umsrBlockConnection Area1_Out_6_OutConnection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.float_type,
            DefaultValue = "0",
            BindingConnectionVar = "Area1_Out_6_OutConnection",

            Desc = API_Strings.BF_i2c_sensoren__MLX90642__nout__AREA1_OUT_6__Desc,
            ShowDiagramLine = false,

            BindingVar = "area1_out_6_var",
            InIndex = 41,
            IsIn = true,
            Label = "area1_out_6",
            var_mem_offset_addr = 104,
            ConID = 41,
        };
        //**************************************************


        //**************************************************
        /// Connection profile for numeric output "area1_out_7"
        public umsrBlockConnection Area1_Out_7_OutConnection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.float_type,
            DefaultValue = "0",
            BindingConnectionVar = "Area1_Out_7_OutConnection",

            Desc = API_Strings.BF_i2c_sensoren__MLX90642__nout__AREA1_OUT_7__Desc,
            ShowDiagramLine = false,

            BindingVar = "area1_out_7_var",
            InIndex = 42,
            IsIn = true,
            Label = "area1_out_7",
            var_mem_offset_addr = 108,
            ConID = 42,
        };
        //**************************************************


        //**************************************************
        /// Connection profile for numeric output "area1_out_8"
        public umsrBlockConnection Area1_Out_8_OutConnection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.float_type,
            DefaultValue = "0",
            BindingConnectionVar = "Area1_Out_8_OutConnection",

            Desc = API_Strings.BF_i2c_sensoren__MLX90642__nout__AREA1_OUT_8__Desc,
            ShowDiagramLine = false,

            BindingVar = "area1_out_8_var",
            InIndex = 43,
            IsIn = true,
            Label = "area1_out_8",
            var_mem_offset_addr = 112,
            ConID = 43,
        };
        //**************************************************


        //**************************************************
        /// Connection profile for numeric output "area1_min"
        public umsrBlockConnection Area1_Min_OutConnection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.float_type,
            DefaultValue = "0",
            BindingConnectionVar = "Area1_Min_OutConnection",

            Desc = API_Strings.BF_i2c_sensoren__MLX90642__nout__AREA1_MIN__Desc,
            ShowDiagramLine = false,

            BindingVar = "area1_min_var",
            InIndex = 44,
            IsIn = true,
            Label = "area1 min",
            var_mem_offset_addr = 116,
            ConID = 44,
        };
        //**************************************************


        //**************************************************
        /// Connection profile for numeric output "area1_max"
        public umsrBlockConnection Area1_Max_OutConnection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.float_type,
            DefaultValue = "0",
            BindingConnectionVar = "Area1_Max_OutConnection",

            Desc = API_Strings.BF_i2c_sensoren__MLX90642__nout__AREA1_MAX__Desc,
            ShowDiagramLine = false,

            BindingVar = "area1_max_var",
            InIndex = 45,
            IsIn = true,
            Label = "area1 max",
            var_mem_offset_addr = 120,
            ConID = 45,
        };
        //**************************************************


        //**************************************************
        /// Connection profile for numeric output "area1_mean"
        public umsrBlockConnection Area1_Mean_OutConnection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.float_type,
            DefaultValue = "0",
            BindingConnectionVar = "Area1_Mean_OutConnection",

            Desc = API_Strings.BF_i2c_sensoren__MLX90642__nout__AREA1_MEAN__Desc,
            ShowDiagramLine = false,

            BindingVar = "area1_mean_var",
            InIndex = 46,
            IsIn = true,
            Label = "area1 mean",
            var_mem_offset_addr = 124,
            ConID = 46,
        };
        //**************************************************


        //**************************************************
        /// Connection profile for numeric output "area1_delta"
        public umsrBlockConnection Area1_Delta_OutConnection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.float_type,
            DefaultValue = "0",
            BindingConnectionVar = "Area1_Delta_OutConnection",

            Desc = API_Strings.BF_i2c_sensoren__MLX90642__nout__AREA1_DELTA__Desc,
            ShowDiagramLine = false,

            BindingVar = "area1_delta_var",
            InIndex = 47,
            IsIn = true,
            Label = "area1 delta",
            var_mem_offset_addr = 128,
            ConID = 47,
        };
        //**************************************************


        //**************************************************
        /// Connection profile for numeric output "area2_min"
        public umsrBlockConnection Area2_Min_OutConnection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.float_type,
            DefaultValue = "0",
            BindingConnectionVar = "Area2_Min_OutConnection",

            Desc = API_Strings.BF_i2c_sensoren__MLX90642__nout__AREA2_MIN__Desc,
            ShowDiagramLine = false,

            BindingVar = "area2_min_var",
            InIndex = 48,
            IsIn = true,
            Label = "area2 min",
            var_mem_offset_addr = 132,
            ConID = 48,
        };
        //**************************************************


        //**************************************************
        /// Connection profile for numeric output "area2_max"
        public umsrBlockConnection Area2_Max_OutConnection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.float_type,
            DefaultValue = "0",
            BindingConnectionVar = "Area2_Max_OutConnection",

            Desc = API_Strings.BF_i2c_sensoren__MLX90642__nout__AREA2_MAX__Desc,
            ShowDiagramLine = false,

            BindingVar = "area2_max_var",
            InIndex = 49,
            IsIn = true,
            Label = "area2 max",
            var_mem_offset_addr = 136,
            ConID = 49,
        };
        //**************************************************


        //**************************************************
        /// Connection profile for numeric output "area2_mean"
        public umsrBlockConnection Area2_Mean_OutConnection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.float_type,
            DefaultValue = "0",
            BindingConnectionVar = "Area2_Mean_OutConnection",

            Desc = API_Strings.BF_i2c_sensoren__MLX90642__nout__AREA2_MEAN__Desc,
            ShowDiagramLine = false,

            BindingVar = "area2_mean_var",
            InIndex = 50,
            IsIn = true,
            Label = "area2 mean",
            var_mem_offset_addr = 140,
            ConID = 50,
        };
        //**************************************************


        //**************************************************
        /// Connection profile for numeric output "area2_delta"
        public umsrBlockConnection Area2_Delta_OutConnection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.float_type,
            DefaultValue = "0",
            BindingConnectionVar = "Area2_Delta_OutConnection",

            Desc = API_Strings.BF_i2c_sensoren__MLX90642__nout__AREA2_DELTA__Desc,
            ShowDiagramLine = false,

            BindingVar = "area2_delta_var",
            InIndex = 51,
            IsIn = true,
            Label = "area2 delta",
            var_mem_offset_addr = 144,
            ConID = 51,
        };
        //**************************************************


        //**************************************************
        /// Connection profile for numeric output "area3_mean"
        public umsrBlockConnection Area3_Mean_OutConnection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.float_type,
            DefaultValue = "0",
            BindingConnectionVar = "Area3_Mean_OutConnection",

            Desc = API_Strings.BF_i2c_sensoren__MLX90642__nout__AREA3_MEAN__Desc,
            ShowDiagramLine = false,

            BindingVar = "area3_mean_var",
            InIndex = 52,
            IsIn = true,
            Label = "area3 mean",
            var_mem_offset_addr = 148,
            ConID = 52,
        };
        //**************************************************


        //**************************************************
        /// Connection profile for numeric output "ta"
        public umsrBlockConnection Ta_OutConnection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.float_type,
            DefaultValue = "0",
            BindingConnectionVar = "Ta_OutConnection",

            Desc = API_Strings.BF_i2c_sensoren__MLX90642__nout__TA__Desc,
            ShowDiagramLine = false,

            BindingVar = "ta_var",
            InIndex = 57,
            IsIn = true,
            Label = "Ta",
            var_mem_offset_addr = 168,
            ConID = 57,
        };
        //**************************************************


        //Internal Variables List
        //**************************************************
        /// Profile for block internal variable "rate"
        public umsrInternVarDesc Rate_InternVarDesc { get; set; } = new umsrInternVarDesc
        {
            Desc = "",
            CanEdit = false,

            DataType = BlockConnectionDataTyp.uint16_type,
            DefaultValue = "4",
            BindingConnectionVar = "Rate_InternVarDesc",

            BindingVar = "rate_var",
            Label = "rate",
        };
        //**************************************************


        //**************************************************
        /// Profile for block internal variable "i2c_addr_use"
        public umsrInternVarDesc I2c_Addr_Use_InternVarDesc { get; set; } = new umsrInternVarDesc
        {
            Desc = API_Strings.BF_i2c_sensoren__MLX90642__setting__I2C_ADDR_USE__Desc,
            CanEdit = true,

            DataType = BlockConnectionDataTyp.uint8_type,
            DefaultValue = "102",
            BindingConnectionVar = "I2c_Addr_Use_InternVarDesc",

            BindingVar = "i2c_addr_use_var",
            Label = "i2c addr use",
        };
        //**************************************************


        //**************************************************
        /// Profile for block internal variable "frame_ready"
        public umsrInternVarDesc Frame_Ready_InternVarDesc { get; set; } = new umsrInternVarDesc
        {
            Desc = "",
            CanEdit = false,

            DataType = BlockConnectionDataTyp.uint8_type,
            DefaultValue = "0",
            BindingConnectionVar = "Frame_Ready_InternVarDesc",

            BindingVar = "frame_ready_var",
            Label = "frame_ready",
        };
        //**************************************************


        //**************************************************
        /// Profile for block internal variable "state"
        public umsrInternVarDesc State_InternVarDesc { get; set; } = new umsrInternVarDesc
        {
            Desc = "",
            CanEdit = false,

            DataType = BlockConnectionDataTyp.int8_type,
            DefaultValue = "0",
            BindingConnectionVar = "State_InternVarDesc",

            BindingVar = "state_var",
            Label = "state",
        };
        //**************************************************


        //**************************************************
        /// Profile for block internal variable "last_error"
        public umsrInternVarDesc Last_Error_InternVarDesc { get; set; } = new umsrInternVarDesc
        {
            Desc = "",
            CanEdit = false,

            DataType = BlockConnectionDataTyp.int8_type,
            DefaultValue = "0",
            BindingConnectionVar = "Last_Error_InternVarDesc",

            BindingVar = "last_error_var",
            Label = "last_error",
        };
        //**************************************************


        //**************************************************
        /// Profile for block internal variable "frame_buffer"
        public umsrInternVarDesc Frame_Buffer_InternVarDesc { get; set; } = new umsrInternVarDesc
        {
            Desc = "",
            CanEdit = false,

            DataType = BlockConnectionDataTyp.void_ptr_typ,
            DefaultValue = "0",
            BindingConnectionVar = "Frame_Buffer_InternVarDesc",

            BindingVar = "frame_buffer_var",
            Label = "frame_buffer",
        };
        //**************************************************

        //Connections: end generated code section
        #endregion

        // MetDeskrEventHandler
        public umsrBlock_I2C_Sensoren_MLX90642(umsrDevice dev) : base(dev)
        {
            // Builds a block from the defaults alone. Id is not assigned here and keeps whatever
            // the base constructor leaves in it. Every input link starts at BlockId 255 and ValSel
            // 0 through InitConnektionLists, which SetDefaults calls.
            SetDefaults();
        }

        // ErstellHandler-Block
        public umsrBlock_I2C_Sensoren_MLX90642(umsrDevice dev, byte id, int ExtCode = 0) : base(dev)
        {
            // Id is set before SetDefaults so that any device write a setter issues there goes to
            // Id * 200 + offset of this block, not of an earlier Id.
            Id = id;
            // SetDefaults runs with the new Id but still with the previous ExtCode, because
            // ExtCode is only stored on the next line.
            SetDefaults();
            // ExtCode is stored after SetDefaults, and SetDefaults already ends with its own
            // InitByExtCode call. The call on the next line is the one that sees the code just
            // assigned, so InitByExtCode runs twice on this path.
            MetaInfo.ExtCode = ExtCode;
            InitByExtCode();
        }


        //Blockinterperter_Hjson
        public umsrBlock_I2C_Sensoren_MLX90642(umsrDevice dev, byte id, byte[] ba) : base(dev)
        {
            // Same ordering as the other constructors: Id comes first, so addresses computed
            // during SetDefaults and BlockInit use this block's range.
            Id = id;
            // SetDefaults first resets every value and input link, so the image is applied to a
            // known starting state.
            SetDefaults();
            // BlockInit gets the raw image after the defaults are in place, so any value it sets
            // replaces what SetDefaults wrote.
            BlockInit(id, ba);
            // Repeats the InitByExtCode call from the end of SetDefaults, now on the state that
            // BlockInit produced.
            InitByExtCode();
        }




        /// <summary>
        /// Restores the default state in a fixed order: identity and texts, metadata, parameters,
        /// digital inputs, mirrored values, then connection lists and InitByExtCode. Mirrored
        /// values are assigned through their properties. If the block has drifted from its defaults
        /// and Device and commands are set, every differing value is therefore written to the
        /// device and raises PropertyChanged. On a new object the field initializers already equal
        /// these defaults, so the equality guard in each setter suppresses both the write and the
        /// event.
        /// </summary>
        public override void SetDefaults()
        {
            HasDoc = true;
            DocFileName = "MLX90642";


            DataLength = 122;

            BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_I2C_SENSOREN;
            // Group-level name and description come from resource strings, while BlockLabel is a
            // fixed short text that does not change with language.
            BlockName = API_Strings.BFGroup__i2c_sensoren__Name;
            BlockLabel = "I2C";
            BlockDesc = API_Strings.BFGroup__i2c_sensoren__Desc;

            FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_I2C_SENSOREN_MLX90642;

            // Function-level name and description also come from resources. Label is a fixed
            // string shown for this function.
            Name = API_Strings.BF_i2c_sensoren__MLX90642__Name;
            Desc = API_Strings.BF_i2c_sensoren__MLX90642__Desc;
            Label = "IR 32x24";


            SymbolFile = "block_image/mlx90642.png";
            SymbolFileOrg = "block_image/mlx90642.png";


            ValueVataTyp = 37748720u;

            IsRealIO = true;
            HasExtendedSettings = true;

            //----------------
            //MetaGroup

            MetaInfo.Format = 2; //Text Displzy
            // The default display name is a resource string, while the unit is fixed to degrees
            // Celsius whatever the language.
            MetaInfo.Name = API_Strings.BF_i2c_sensoren__MLX90642__DefaultName;

            // Position and image choice are reset to zero and the display height to 100, so a
            // reset block returns to position 0,0.
            MetaInfo.PosX = 0;
            MetaInfo.PosY = 0;
            MetaInfo.ImgAlt = 0;
            MetaInfo.SizeY = 100;
            MetaInfo.Unit = "°C";
            MetaInfo.Setting = 65535;
            // ParamBitField is only created when it is missing, with this block as its owner. A
            // later SetDefaults reuses that same instance, and only Param and the change
            // notification are applied again.
            if (ParamBitField == null) ParamBitField = new Param_I2C_Sensoren_MLX90642Class(this);

            Param = 4;
            ParamBitField.AllPropertychanged();

            // Clearing DigiStateIn switches off enable and all three area selections (bits 0 to 3)
            // in the local copy. The same assignment is repeated a few lines further down.
            DigiStateIn = 0;


            //----------------
            DigiStateIn = 0;


            //Init DyVar
            frame_counter_var = 0;

            // Status values are reset through their setters. A value that is already 0 hits the
            // equality guard, so it causes neither a device write nor an event.
            area1_out_1_var = 0.0F;

            area1_out_2_var = 0.0F;

            area1_out_3_var = 0.0F;

            area1_out_4_var = 0.0F;

            area1_out_5_var = 0.0F;

            area1_out_6_var = 0.0F;

            area1_out_7_var = 0.0F;

            area1_out_8_var = 0.0F;

            area1_min_var = 0.0F;

            area1_max_var = 0.0F;

            // The area 1 statistics reset like the outputs; each of the 17 float status values
            // starts at 0.0 after SetDefaults.
            area1_mean_var = 0.0F;

            area1_delta_var = 0.0F;

            area2_min_var = 0.0F;

            area2_max_var = 0.0F;

            area2_mean_var = 0.0F;

            area2_delta_var = 0.0F;

            area3_mean_var = 0.0F;

            // The value 0.95 also appears in the field initializer and in
            // Emissivity_Connection.DefaultValue. If these drifted apart, the first SetDefaults on
            // a block with a device would send this value to the device.
            emissivity_var = 0.95F;

            // All three area numbers reset to 0, which the bool input view reports as false.
            area_1_var = 0;

            area_2_var = 0;

            area_3_var = 0;

            // ta is a status value placed among the config values in memory, and it resets to 0.0
            // like the other status values.
            ta_var = 0.0F;

            // rate and i2c_addr_use match their field initializers and the DefaultValue strings
            // "4" and "102" of their internal variable profiles.
            rate_var = 4;

            i2c_addr_use_var = 102;

            // frame_ready, state and last_error are zeroed through the same guarded setters as the
            // float values.
            frame_ready_var = 0;

            state_var = 0;

            last_error_var = 0;

            // frame_buffer is only held as a 32-bit number on the host; nothing here dereferences
            // it.
            frame_buffer_var = 0;

            // Also resets every input link to BlockId 255 and ValSel 0, so calling SetDefaults on
            // a block whose inputs are linked drops those links.
            InitConnektionLists();
            // Runs last, on the complete default state including the new connection arrays.
            InitByExtCode();
        }



        /// <summary>
        /// Reads this block's image from ba at pos and leaves pos just after it. The image holds
        /// 102 bytes of values, then 8 two-byte input links, 118 bytes in all. Values go straight
        /// into the backing fields, so nothing is sent to the device and no PropertyChanged is
        /// raised. Multi-byte values are read with BitConverter and so use the host's byte order.
        /// If ba is too short, BitConverter or the array indexer throws, and pos is left at the
        /// start of the value that failed.
        /// </summary>
        public override void InitBlockDetails(byte id, byte[] ba, ref int pos)
        {
            //Data Structure: start generated code section


            _frame_counter_var = BitConverter.ToInt32(ba, pos);
            // Each step advances pos by the size of the type just read. A wrong step would shift
            // every following value and link by the same amount.
            pos += 4;

            // Positions relative to pos on entry: frame_counter is bytes 0 to 3, area1_out_1 bytes
            // 4 to 7, and area3_mean bytes 68 to 71. Adding 80 to a relative position gives its
            // *_memaddr offset.
            _area1_out_1_var = BitConverter.ToSingle(ba, pos);
            pos += 4;

            _area1_out_2_var = BitConverter.ToSingle(ba, pos);
            pos += 4;

            _area1_out_3_var = BitConverter.ToSingle(ba, pos);
            pos += 4;

            _area1_out_4_var = BitConverter.ToSingle(ba, pos);
            pos += 4;

            _area1_out_5_var = BitConverter.ToSingle(ba, pos);
            pos += 4;

            _area1_out_6_var = BitConverter.ToSingle(ba, pos);
            pos += 4;

            _area1_out_7_var = BitConverter.ToSingle(ba, pos);
            pos += 4;

            _area1_out_8_var = BitConverter.ToSingle(ba, pos);
            pos += 4;

            // The minimum, maximum, mean and delta of area 1 follow the eight area-1 outputs, at
            // relative 36 to 51 (offsets 116 to 131).
            _area1_min_var = BitConverter.ToSingle(ba, pos);
            pos += 4;

            _area1_max_var = BitConverter.ToSingle(ba, pos);
            pos += 4;

            _area1_mean_var = BitConverter.ToSingle(ba, pos);
            pos += 4;

            _area1_delta_var = BitConverter.ToSingle(ba, pos);
            pos += 4;

            // The area 2 statistics follow at relative 52 to 67, then area3_mean. Area 2 has no
            // numbered outputs like area1_out_1 to 8 in this layout.
            _area2_min_var = BitConverter.ToSingle(ba, pos);
            pos += 4;

            _area2_max_var = BitConverter.ToSingle(ba, pos);
            pos += 4;

            _area2_mean_var = BitConverter.ToSingle(ba, pos);
            pos += 4;

            _area2_delta_var = BitConverter.ToSingle(ba, pos);
            pos += 4;

            _area3_mean_var = BitConverter.ToSingle(ba, pos);
            pos += 4;

            // Config values begin at relative 72, offset 152; every value read before this point
            // is a status value.
            _emissivity_var = BitConverter.ToSingle(ba, pos);
            pos += 4;

            // The three area numbers are signed 32-bit ints, four bytes each, at relative 76, 80
            // and 84.
            _area_1_var = BitConverter.ToInt32(ba, pos);
            pos += 4;

            _area_2_var = BitConverter.ToInt32(ba, pos);
            pos += 4;

            _area_3_var = BitConverter.ToInt32(ba, pos);
            pos += 4;

            // ta is a status value placed between the config values area_3 and rate, at relative
            // 88 (offset 168).
            _ta_var = BitConverter.ToSingle(ba, pos);
            pos += 4;

            // rate is the only two-byte value, so pos moves by 2 and the single bytes after it
            // start at relative 94, offset 174.
            _rate_var = BitConverter.ToUInt16(ba, pos);
            pos += 2;

            // Single bytes are taken with the indexer, without BitConverter, so byte order does
            // not matter from here until frame_buffer.
            _i2c_addr_use_var = ba[pos];
            pos += 1;

            _frame_ready_var = ba[pos];
            pos += 1;

            // The cast reinterprets the byte as signed: 0xFF becomes -1, 0x80 becomes -128, and
            // 0x7F stays 127.
            _state_var = (sbyte)ba[pos];
            pos += 1;

            _last_error_var = (sbyte)ba[pos];
            pos += 1;

            // frame_buffer ends the value part at relative 102, offset 182, which is the offset
            // Enable_Connection's conection_mem_offset_addr holds.
            _frame_buffer_var = BitConverter.ToUInt32(ba, pos);
            pos += 4;


            // Each input link is two bytes, BlockId then ValSel, in InIndex order 0 to 7. The
            // profiles place these pairs at offsets 182, 184 and so on up to 196.
            Enable_Connection.BlockId = ba[pos];
            pos += 1;
            Enable_Connection.ValSel = ba[pos];
            pos += 1;


            Use_Area_1_Connection.BlockId = ba[pos];
            pos += 1;
            Use_Area_1_Connection.ValSel = ba[pos];
            pos += 1;


            Use_Area_2_Connection.BlockId = ba[pos];
            pos += 1;
            Use_Area_2_Connection.ValSel = ba[pos];
            pos += 1;


            Use_Area_3_Connection.BlockId = ba[pos];
            pos += 1;
            Use_Area_3_Connection.ValSel = ba[pos];
            pos += 1;


            // The first numeric input link, emissivity, is at relative 110, offset 190.
            Emissivity_Connection.BlockId = ba[pos];
            pos += 1;
            Emissivity_Connection.ValSel = ba[pos];
            pos += 1;


            Area_1_Connection.BlockId = ba[pos];
            pos += 1;
            Area_1_Connection.ValSel = ba[pos];
            pos += 1;


            Area_2_Connection.BlockId = ba[pos];
            pos += 1;
            Area_2_Connection.ValSel = ba[pos];
            pos += 1;


            // After this last pair, pos has advanced 118 bytes from its value on entry.
            Area_3_Connection.BlockId = ba[pos];
            pos += 1;
            Area_3_Connection.ValSel = ba[pos];
            pos += 1;

            //Data Structure: end generated code section
        }


        /// <summary>
        /// Refreshes the mirror from a read-back laid out like the first 102 bytes of
        /// InitBlockDetails, with no link bytes. Each value replaces its field only when it
        /// differs, and only then raises PropertyChanged. The setters are bypassed, so fresh device
        /// data is never sent back to the device. pos ends 102 bytes further on, and input links
        /// keep whatever they held before.
        /// </summary>
        public override void BlockDataDetailsUpdate(byte[] ba, ref int pos)
        {
            // One scratch variable per wire type, reused for every value of that type.
            int _intval = 0;
            Single _singleval = 0;
            SByte _sbyteval = 0;
            Byte _byteval = 0;
            UInt16 _uint16val = 0;
            UInt32 _uintval = 0;


            // Reading and advancing happen before the comparison, so pos moves on even when the
            // value is unchanged.
            _intval = BitConverter.ToInt32(ba, pos);
            pos += 4;
            // An unchanged int raises no notification, so repeated identical read-backs stay
            // silent.
            if (_frame_counter_var != _intval)
            {
                // The field is assigned before the event, so handlers that read the property see
                // the new value.
                _frame_counter_var = _intval;
                this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("frame_counter_var"));
            }

            _singleval = BitConverter.ToSingle(ba, pos);
            pos += 4;
            // Floats are compared exactly as well, so any change, however small, raises an event.
            // A NaN never equals the stored NaN, so a NaN read-back raises one on every update.
            if (_area1_out_1_var != _singleval)
            {
                _area1_out_1_var = _singleval;
                this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("area1_out_1_var"));
            }

            _singleval = BitConverter.ToSingle(ba, pos);
            pos += 4;
            if (_area1_out_2_var != _singleval)
            {
                _area1_out_2_var = _singleval;
                this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("area1_out_2_var"));
            }

            _singleval = BitConverter.ToSingle(ba, pos);
            pos += 4;
            if (_area1_out_3_var != _singleval)
            {
                _area1_out_3_var = _singleval;
                this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("area1_out_3_var"));
            }

            _singleval = BitConverter.ToSingle(ba, pos);
            pos += 4;
            if (_area1_out_4_var != _singleval)
            {
                _area1_out_4_var = _singleval;
                this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("area1_out_4_var"));
            }

            _singleval = BitConverter.ToSingle(ba, pos);
            pos += 4;
            if (_area1_out_5_var != _singleval)
            {
                _area1_out_5_var = _singleval;
                this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("area1_out_5_var"));
            }

            _singleval = BitConverter.ToSingle(ba, pos);
            pos += 4;
            if (_area1_out_6_var != _singleval)
            {
                _area1_out_6_var = _singleval;
                this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("area1_out_6_var"));
            }

            _singleval = BitConverter.ToSingle(ba, pos);
            pos += 4;
            if (_area1_out_7_var != _singleval)
            {
                _area1_out_7_var = _singleval;
                this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("area1_out_7_var"));
            }

            _singleval = BitConverter.ToSingle(ba, pos);
            pos += 4;
            if (_area1_out_8_var != _singleval)
            {
                _area1_out_8_var = _singleval;
                this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("area1_out_8_var"));
            }

            _singleval = BitConverter.ToSingle(ba, pos);
            pos += 4;
            if (_area1_min_var != _singleval)
            {
                _area1_min_var = _singleval;
                this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("area1_min_var"));
            }

            _singleval = BitConverter.ToSingle(ba, pos);
            pos += 4;
            if (_area1_max_var != _singleval)
            {
                _area1_max_var = _singleval;
                this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("area1_max_var"));
            }

            _singleval = BitConverter.ToSingle(ba, pos);
            pos += 4;
            if (_area1_mean_var != _singleval)
            {
                _area1_mean_var = _singleval;
                this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("area1_mean_var"));
            }

            _singleval = BitConverter.ToSingle(ba, pos);
            pos += 4;
            if (_area1_delta_var != _singleval)
            {
                _area1_delta_var = _singleval;
                this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("area1_delta_var"));
            }

            _singleval = BitConverter.ToSingle(ba, pos);
            pos += 4;
            if (_area2_min_var != _singleval)
            {
                _area2_min_var = _singleval;
                this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("area2_min_var"));
            }

            _singleval = BitConverter.ToSingle(ba, pos);
            pos += 4;
            if (_area2_max_var != _singleval)
            {
                _area2_max_var = _singleval;
                this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("area2_max_var"));
            }

            _singleval = BitConverter.ToSingle(ba, pos);
            pos += 4;
            if (_area2_mean_var != _singleval)
            {
                _area2_mean_var = _singleval;
                this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("area2_mean_var"));
            }

            _singleval = BitConverter.ToSingle(ba, pos);
            pos += 4;
            if (_area2_delta_var != _singleval)
            {
                _area2_delta_var = _singleval;
                this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("area2_delta_var"));
            }

            _singleval = BitConverter.ToSingle(ba, pos);
            pos += 4;
            if (_area3_mean_var != _singleval)
            {
                _area3_mean_var = _singleval;
                this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("area3_mean_var"));
            }

            // Config values are also taken from the read-back, so a value changed on the device
            // appears here without any write from the host.
            _singleval = BitConverter.ToSingle(ba, pos);
            pos += 4;
            if (_emissivity_var != _singleval)
            {
                _emissivity_var = _singleval;
                this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("emissivity_var"));
            }

            // The area numbers are compared as whole ints; a device-side change from 0 to 2, for
            // example, raises one event for area_1_var.
            _intval = BitConverter.ToInt32(ba, pos);
            pos += 4;
            if (_area_1_var != _intval)
            {
                _area_1_var = _intval;
                this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("area_1_var"));
            }

            _intval = BitConverter.ToInt32(ba, pos);
            pos += 4;
            if (_area_2_var != _intval)
            {
                _area_2_var = _intval;
                this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("area_2_var"));
            }

            _intval = BitConverter.ToInt32(ba, pos);
            pos += 4;
            if (_area_3_var != _intval)
            {
                _area_3_var = _intval;
                this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("area_3_var"));
            }

            _singleval = BitConverter.ToSingle(ba, pos);
            pos += 4;
            if (_ta_var != _singleval)
            {
                _ta_var = _singleval;
                this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("ta_var"));
            }

            // rate still takes 2 bytes here, as in InitBlockDetails, so the following single bytes
            // keep their positions.
            _uint16val = BitConverter.ToUInt16(ba, pos);
            pos += 2;
            if (_rate_var != _uint16val)
            {
                _rate_var = _uint16val;
                this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("rate_var"));
            }

            _byteval = ba[pos];
            pos += 1;
            if (_i2c_addr_use_var != _byteval)
            {
                _i2c_addr_use_var = _byteval;
                this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("i2c_addr_use_var"));
            }

            _byteval = ba[pos];
            pos += 1;
            if (_frame_ready_var != _byteval)
            {
                _frame_ready_var = _byteval;
                this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("frame_ready_var"));
            }

            // Signed reinterpretation as in InitBlockDetails: 0xFE is stored as -2.
            _sbyteval = (sbyte)ba[pos];
            pos += 1;
            if (_state_var != _sbyteval)
            {
                _state_var = _sbyteval;
                this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("state_var"));
            }

            _sbyteval = (sbyte)ba[pos];
            pos += 1;
            if (_last_error_var != _sbyteval)
            {
                _last_error_var = _sbyteval;
                this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("last_error_var"));
            }

            // frame_buffer is the last value, and no link bytes follow in this layout.
            _uintval = BitConverter.ToUInt32(ba, pos);
            pos += 4;
            if (_frame_buffer_var != _uintval)
            {
                _frame_buffer_var = _uintval;
                this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("frame_buffer_var"));
            }
        }

        /// <summary>
        /// Writes the image in exactly the order InitBlockDetails reads it, 118 bytes from pos.
        /// Values come from the property getters, and each input contributes its current BlockId
        /// and ValSel. ba needs room for 118 bytes after pos; otherwise Buffer.BlockCopy or the
        /// indexer throws partway, with the earlier bytes already written. Reading the result back
        /// with InitBlockDetails at the same pos gives the same values.
        /// </summary>
        public override void GetBlockDetails(byte id, byte[] ba, ref int pos)
        {
            //Data Structure: start generated code section


            Byte[] b;

            // GetBytes returns 4 bytes for int and float. The literal step must equal b.Length, or
            // the next value would overlap this one or leave a gap.
            b = System.BitConverter.GetBytes(frame_counter_var);
            System.Buffer.BlockCopy(b, 0, ba, pos, b.Length);
            pos += 4;

            b = System.BitConverter.GetBytes(area1_out_1_var);
            System.Buffer.BlockCopy(b, 0, ba, pos, b.Length);
            pos += 4;

            b = System.BitConverter.GetBytes(area1_out_2_var);
            System.Buffer.BlockCopy(b, 0, ba, pos, b.Length);
            pos += 4;

            b = System.BitConverter.GetBytes(area1_out_3_var);
            System.Buffer.BlockCopy(b, 0, ba, pos, b.Length);
            pos += 4;

            b = System.BitConverter.GetBytes(area1_out_4_var);
            System.Buffer.BlockCopy(b, 0, ba, pos, b.Length);
            pos += 4;

            b = System.BitConverter.GetBytes(area1_out_5_var);
            System.Buffer.BlockCopy(b, 0, ba, pos, b.Length);
            pos += 4;

            b = System.BitConverter.GetBytes(area1_out_6_var);
            System.Buffer.BlockCopy(b, 0, ba, pos, b.Length);
            pos += 4;

            b = System.BitConverter.GetBytes(area1_out_7_var);
            System.Buffer.BlockCopy(b, 0, ba, pos, b.Length);
            pos += 4;

            b = System.BitConverter.GetBytes(area1_out_8_var);
            System.Buffer.BlockCopy(b, 0, ba, pos, b.Length);
            pos += 4;

            b = System.BitConverter.GetBytes(area1_min_var);
            System.Buffer.BlockCopy(b, 0, ba, pos, b.Length);
            pos += 4;

            b = System.BitConverter.GetBytes(area1_max_var);
            System.Buffer.BlockCopy(b, 0, ba, pos, b.Length);
            pos += 4;

            b = System.BitConverter.GetBytes(area1_mean_var);
            System.Buffer.BlockCopy(b, 0, ba, pos, b.Length);
            pos += 4;

            b = System.BitConverter.GetBytes(area1_delta_var);
            System.Buffer.BlockCopy(b, 0, ba, pos, b.Length);
            pos += 4;

            b = System.BitConverter.GetBytes(area2_min_var);
            System.Buffer.BlockCopy(b, 0, ba, pos, b.Length);
            pos += 4;

            b = System.BitConverter.GetBytes(area2_max_var);
            System.Buffer.BlockCopy(b, 0, ba, pos, b.Length);
            pos += 4;

            b = System.BitConverter.GetBytes(area2_mean_var);
            System.Buffer.BlockCopy(b, 0, ba, pos, b.Length);
            pos += 4;

            b = System.BitConverter.GetBytes(area2_delta_var);
            System.Buffer.BlockCopy(b, 0, ba, pos, b.Length);
            pos += 4;

            b = System.BitConverter.GetBytes(area3_mean_var);
            System.Buffer.BlockCopy(b, 0, ba, pos, b.Length);
            pos += 4;

            // Config values come from the same properties the setters update, so the image carries
            // values assigned locally even while no device was attached.
            b = System.BitConverter.GetBytes(emissivity_var);
            System.Buffer.BlockCopy(b, 0, ba, pos, b.Length);
            pos += 4;

            b = System.BitConverter.GetBytes(area_1_var);
            System.Buffer.BlockCopy(b, 0, ba, pos, b.Length);
            pos += 4;

            b = System.BitConverter.GetBytes(area_2_var);
            System.Buffer.BlockCopy(b, 0, ba, pos, b.Length);
            pos += 4;

            b = System.BitConverter.GetBytes(area_3_var);
            System.Buffer.BlockCopy(b, 0, ba, pos, b.Length);
            pos += 4;

            b = System.BitConverter.GetBytes(ta_var);
            System.Buffer.BlockCopy(b, 0, ba, pos, b.Length);
            pos += 4;

            // A UInt16 gives 2 bytes: 300 becomes 0x2C, 0x01 on a little-endian host.
            b = System.BitConverter.GetBytes(rate_var);
            System.Buffer.BlockCopy(b, 0, ba, pos, b.Length);
            pos += 2;

            // Byte values are stored directly without conversion.
            ba[pos] = (byte)i2c_addr_use_var;
            pos += 1;

            ba[pos] = (byte)frame_ready_var;
            pos += 1;

            // The cast keeps the bit pattern, so a state of -1 is written as 0xFF, which
            // InitBlockDetails reads back as -1.
            ba[pos] = (byte)state_var;
            pos += 1;

            ba[pos] = (byte)last_error_var;
            pos += 1;

            // frame_buffer is written as the stored 32-bit number, ending the value part at
            // relative 102.
            b = System.BitConverter.GetBytes(frame_buffer_var);
            System.Buffer.BlockCopy(b, 0, ba, pos, b.Length);
            pos += 4;

            // Link pairs follow in InIndex order, matching the reads in InitBlockDetails.
            ba[pos] = Enable_Connection.BlockId;
            pos += 1;
            ba[pos] = Enable_Connection.ValSel;
            pos += 1;

            ba[pos] = Use_Area_1_Connection.BlockId;
            pos += 1;
            ba[pos] = Use_Area_1_Connection.ValSel;
            pos += 1;

            ba[pos] = Use_Area_2_Connection.BlockId;
            pos += 1;
            ba[pos] = Use_Area_2_Connection.ValSel;
            pos += 1;

            ba[pos] = Use_Area_3_Connection.BlockId;
            pos += 1;
            ba[pos] = Use_Area_3_Connection.ValSel;
            pos += 1;

            ba[pos] = Emissivity_Connection.BlockId;
            pos += 1;
            ba[pos] = Emissivity_Connection.ValSel;
            pos += 1;

            ba[pos] = Area_1_Connection.BlockId;
            pos += 1;
            ba[pos] = Area_1_Connection.ValSel;
            pos += 1;

            ba[pos] = Area_2_Connection.BlockId;
            pos += 1;
            ba[pos] = Area_2_Connection.ValSel;
            pos += 1;

            // After this pair, pos has moved 118 bytes from its value on entry.
            ba[pos] = Area_3_Connection.BlockId;
            pos += 1;
            ba[pos] = Area_3_Connection.ValSel;
            pos += 1;

            //Data Structure: end generated code section
        }


        #region DigiInoutVars


        //** Digi-InVars *************************************

        public bool digin_Enable
        {
            // Bit 0 of DigiStateIn holds the enable input.
            get
            {
                return ((DigiStateIn & 1) == 1);
            }
            // Only changes the local bit and raises PropertyChanged. The device receives the bit
            // when WriteInValaue(0) sends DigiStateIn.
            set
            {
                bool _val = ((DigiStateIn & 1) == 1);
                // The equality check keeps PropertyChanged from firing when the bit is already in
                // the requested state.
                if (value != _val)
                {
                    // Setting ORs in 1, while clearing ANDs with 0xFFFE, which removes bit 0 and
                    // keeps bits 1 to 15; for example, 0x000B becomes 0x000A.
                    if (value)
                        DigiStateIn |= 1; //Set
                    else
                        DigiStateIn &= 0xFFFE;  //Clear
                    this.OnPropertyChanged("digin_Enable");

                }
            }
        }

        /// <summary>
        /// Reports the enable bit through the base member DigiStateIn_Bit0 instead of masking
        /// DigiStateIn here.
        /// </summary>
        public override bool IsEnableInSet //Für Setting Büttons
        {
            get { return DigiStateIn_Bit0 != 0; }
            // Assigning this property has no effect. The enable bit changes through digin_Enable,
            // the SetInConValue overloads and SetDefaults instead.
            set
            {
            }
        }


        //**************************************************
        /// Digital input bit "use_area_1"
        /// Use area 1 for calculation of min, max, delta and temperature
        public bool digin_Use_Area_1
        {
            // Bit 1 (mask 2) holds the area 1 selection.
            get
            {
                return ((DigiStateIn & 2) == 2);
            }
            // Like digin_Enable, this changes only the local bit; WriteInValaue(1) sends the whole
            // DigiStateIn word.
            set
            {
                bool _val = ((DigiStateIn & 2) == 2);
                if (value != _val)
                {
                    // Clearing uses 0xFFFD, which removes only bit 1, so 0x0003 becomes 0x0001.
                    if (value)
                        DigiStateIn |= 2; //Set
                    else
                        DigiStateIn &= 0xFFFD;  //Clear
                    this.OnPropertyChanged("digin_Use_Area_1");

                }
            }
        }
        //**************************************************


        //**************************************************
        /// Digital input bit "use_area_2"
        /// Use area 2 for calculation of min, max, delta and temperature
        public bool digin_Use_Area_2
        {
            // Bit 2 (mask 4) holds the area 2 selection.
            get
            {
                return ((DigiStateIn & 4) == 4);
            }
            set
            {
                bool _val = ((DigiStateIn & 4) == 4);
                if (value != _val)
                {
                    // Clearing uses 0xFFFB, so 0x000F becomes 0x000B.
                    if (value)
                        DigiStateIn |= 4; //Set
                    else
                        DigiStateIn &= 0xFFFB;  //Clear
                    this.OnPropertyChanged("digin_Use_Area_2");

                }
            }
        }
        //**************************************************


        //**************************************************
        /// Digital input bit "use_area_3"
        /// Use area 3 for calculation of temperature
        public bool digin_Use_Area_3
        {
            // Bit 3 (mask 8) holds the area 3 selection.
            get
            {
                return ((DigiStateIn & 8) == 8);
            }
            set
            {
                bool _val = ((DigiStateIn & 8) == 8);
                if (value != _val)
                {
                    // Clearing uses 0xFFF7, so 0x0009 becomes 0x0001.
                    if (value)
                        DigiStateIn |= 8; //Set
                    else
                        DigiStateIn &= 0xFFF7;  //Clear
                    this.OnPropertyChanged("digin_Use_Area_3");

                }
            }
        }
        //**************************************************

        //** Digi-OutVars *************************************

        //**************************************************
        /// Digital output bit "is_valid" 
        /// Is valid
        public bool digout_Is_Valid
        {
            // Read-only view of bit 0 of DigiStateOut. The inverted output with ConID 16 is
            // derived from this same bit in GetConValue and is not stored separately.
            get
            {
                return ((DigiStateOut & 1) == 1);
            }
        }
        //**************************************************

        //MirrorMemVarProps: start generated code section


        //+++++++++++++++++++++++++++++
        // Status Value Property
        //*******************************************************************
        //- block memory mirror value block int32 (Status Attribute)
        public int frame_counter_var
        {
            get
            {
                return _frame_counter_var;
            }
            // Every mirrored value uses this setter pattern. An equal value returns at once.
            // Otherwise the new bytes go to the device at Id * 200 + offset when a device
            // connection exists, and then the field is stored and PropertyChanged is raised. For
            // example, Id 3 writes frame_counter to 3 * 200 + 80 = 680, 4 bytes.
            set
            {

                // The guard avoids both a device write and an event. For the float properties, NaN
                // never equals anything, so assigning NaN always writes and notifies.
                if (_frame_counter_var == value) return;
                // Without Device or commands, the value is still stored locally and the event
                // still fires; the write is not kept for later.
                if (this.Device != null && this.Device.commands != null)
                {
                    // The device is written before the field. If this call throws, the field keeps
                    // its old value and no event is raised.
                    this.Device.commands.umsr_BlockSetBlockConfig(this.Id * 200u + 80, 4, BitConverter.GetBytes(value));
                }
                _frame_counter_var = value;
                this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("frame_counter_var"));
            }
        }
        //*******************************************************************


        //+++++++++++++++++++++++++++++
        // Status Value Property
        //*******************************************************************
        //- block memory mirror value block single (Status Attribute)
        public float area1_out_1_var
        {
            get
            {
                return _area1_out_1_var;
            }
            set
            {

                if (_area1_out_1_var == value) return;
                if (this.Device != null && this.Device.commands != null)
                {
                    // Offset 84 must match area1_out_1_var_memaddr and
                    // Area1_Out_1_OutConnection.var_mem_offset_addr.
                    this.Device.commands.umsr_BlockSetBlockConfig(this.Id * 200u + 84, 4, BitConverter.GetBytes(value));
                }
                _area1_out_1_var = value;
                this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("area1_out_1_var"));
            }
        }
        //*******************************************************************


        //+++++++++++++++++++++++++++++
        // Status Value Property
        //*******************************************************************
        //- block memory mirror value block single (Status Attribute)
        public float area1_out_2_var
        {
            get
            {
                return _area1_out_2_var;
            }
            set
            {

                if (_area1_out_2_var == value) return;
                if (this.Device != null && this.Device.commands != null)
                {
                    // Id 0 writes this value at address 88, and Id 255 writes it at 51088, well
                    // inside the uint range.
                    this.Device.commands.umsr_BlockSetBlockConfig(this.Id * 200u + 88, 4, BitConverter.GetBytes(value));
                }
                _area1_out_2_var = value;
                this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("area1_out_2_var"));
            }
        }
        //*******************************************************************


        //+++++++++++++++++++++++++++++
        // Status Value Property
        //*******************************************************************
        //- block memory mirror value block single (Status Attribute)
        public float area1_out_3_var
        {
            get
            {
                return _area1_out_3_var;
            }
            set
            {

                if (_area1_out_3_var == value) return;
                if (this.Device != null && this.Device.commands != null)
                {
                    // Id 4 writes area1_out_3 at 800 + 92 = 892.
                    this.Device.commands.umsr_BlockSetBlockConfig(this.Id * 200u + 92, 4, BitConverter.GetBytes(value));
                }
                _area1_out_3_var = value;
                this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("area1_out_3_var"));
            }
        }
        //*******************************************************************


        //+++++++++++++++++++++++++++++
        // Status Value Property
        //*******************************************************************
        //- block memory mirror value block single (Status Attribute)
        public float area1_out_4_var
        {
            get
            {
                return _area1_out_4_var;
            }
            set
            {

                if (_area1_out_4_var == value) return;
                if (this.Device != null && this.Device.commands != null)
                {
                    // The eight area-1 outputs take consecutive four-byte slots from 84 to 115.
                    this.Device.commands.umsr_BlockSetBlockConfig(this.Id * 200u + 96, 4, BitConverter.GetBytes(value));
                }
                _area1_out_4_var = value;
                this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("area1_out_4_var"));
            }
        }
        //*******************************************************************


        //+++++++++++++++++++++++++++++
        // Status Value Property
        //*******************************************************************
        //- block memory mirror value block single (Status Attribute)
        public float area1_out_5_var
        {
            get
            {
                return _area1_out_5_var;
            }
            set
            {

                if (_area1_out_5_var == value) return;
                if (this.Device != null && this.Device.commands != null)
                {
                    // Offset 100 follows 96 by the 4 bytes of area1_out_4.
                    this.Device.commands.umsr_BlockSetBlockConfig(this.Id * 200u + 100, 4, BitConverter.GetBytes(value));
                }
                _area1_out_5_var = value;
                this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("area1_out_5_var"));
            }
        }
        //*******************************************************************


        //+++++++++++++++++++++++++++++
        // Status Value Property
        //*******************************************************************
        //- block memory mirror value block single (Status Attribute)
        public float area1_out_6_var
        {
            get
            {
                return _area1_out_6_var;
            }
            set
            {

                if (_area1_out_6_var == value) return;
                if (this.Device != null && this.Device.commands != null)
                {
                    this.Device.commands.umsr_BlockSetBlockConfig(this.Id * 200u + 104, 4, BitConverter.GetBytes(value));
                }
                _area1_out_6_var = value;
                this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("area1_out_6_var"));
            }
        }
        //*******************************************************************


        //+++++++++++++++++++++++++++++
        // Status Value Property
        //*******************************************************************
        //- block memory mirror value block single (Status Attribute)
        public float area1_out_7_var
        {
            get
            {
                return _area1_out_7_var;
            }
            set
            {

                if (_area1_out_7_var == value) return;
                if (this.Device != null && this.Device.commands != null)
                {
                    this.Device.commands.umsr_BlockSetBlockConfig(this.Id * 200u + 108, 4, BitConverter.GetBytes(value));
                }
                _area1_out_7_var = value;
                this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("area1_out_7_var"));
            }
        }
        //*******************************************************************


        //+++++++++++++++++++++++++++++
        // Status Value Property
        //*******************************************************************
        //- block memory mirror value block single (Status Attribute)
        public float area1_out_8_var
        {
            get
            {
                return _area1_out_8_var;
            }
            set
            {

                if (_area1_out_8_var == value) return;
                if (this.Device != null && this.Device.commands != null)
                {
                    // Last of the eight outputs; its bytes end at 115, directly before area1_min
                    // at 116.
                    this.Device.commands.umsr_BlockSetBlockConfig(this.Id * 200u + 112, 4, BitConverter.GetBytes(value));
                }
                _area1_out_8_var = value;
                this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("area1_out_8_var"));
            }
        }
        //*******************************************************************


        //+++++++++++++++++++++++++++++
        // Status Value Property
        //*******************************************************************
        //- block memory mirror value block single (Status Attribute)
        public float area1_min_var
        {
            get
            {
                return _area1_min_var;
            }
            set
            {

                if (_area1_min_var == value) return;
                if (this.Device != null && this.Device.commands != null)
                {
                    // BlockDataDetailsUpdate fills this value without writing. Assigning it
                    // through this property instead sends it to the device.
                    this.Device.commands.umsr_BlockSetBlockConfig(this.Id * 200u + 116, 4, BitConverter.GetBytes(value));
                }
                _area1_min_var = value;
                this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("area1_min_var"));
            }
        }
        //*******************************************************************


        //+++++++++++++++++++++++++++++
        // Status Value Property
        //*******************************************************************
        //- block memory mirror value block single (Status Attribute)
        public float area1_max_var
        {
            get
            {
                return _area1_max_var;
            }
            set
            {

                if (_area1_max_var == value) return;
                if (this.Device != null && this.Device.commands != null)
                {
                    this.Device.commands.umsr_BlockSetBlockConfig(this.Id * 200u + 120, 4, BitConverter.GetBytes(value));
                }
                _area1_max_var = value;
                this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("area1_max_var"));
            }
        }
        //*******************************************************************


        //+++++++++++++++++++++++++++++
        // Status Value Property
        //*******************************************************************
        //- block memory mirror value block single (Status Attribute)
        public float area1_mean_var
        {
            get
            {
                return _area1_mean_var;
            }
            set
            {

                if (_area1_mean_var == value) return;
                if (this.Device != null && this.Device.commands != null)
                {
                    // area1_mean at 124 sits between the maximum at 120 and delta at 128.
                    this.Device.commands.umsr_BlockSetBlockConfig(this.Id * 200u + 124, 4, BitConverter.GetBytes(value));
                }
                _area1_mean_var = value;
                this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("area1_mean_var"));
            }
        }
        //*******************************************************************


        //+++++++++++++++++++++++++++++
        // Status Value Property
        //*******************************************************************
        //- block memory mirror value block single (Status Attribute)
        public float area1_delta_var
        {
            get
            {
                return _area1_delta_var;
            }
            set
            {

                if (_area1_delta_var == value) return;
                if (this.Device != null && this.Device.commands != null)
                {
                    // Id 10 writes area1_delta to 2000 + 128 = 2128.
                    this.Device.commands.umsr_BlockSetBlockConfig(this.Id * 200u + 128, 4, BitConverter.GetBytes(value));
                }
                _area1_delta_var = value;
                this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("area1_delta_var"));
            }
        }
        //*******************************************************************


        //+++++++++++++++++++++++++++++
        // Status Value Property
        //*******************************************************************
        //- block memory mirror value block single (Status Attribute)
        public float area2_min_var
        {
            get
            {
                return _area2_min_var;
            }
            set
            {

                if (_area2_min_var == value) return;
                if (this.Device != null && this.Device.commands != null)
                {
                    // The area 2 statistics use offsets 132 to 147, four bytes each.
                    this.Device.commands.umsr_BlockSetBlockConfig(this.Id * 200u + 132, 4, BitConverter.GetBytes(value));
                }
                _area2_min_var = value;
                this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("area2_min_var"));
            }
        }
        //*******************************************************************


        //+++++++++++++++++++++++++++++
        // Status Value Property
        //*******************************************************************
        //- block memory mirror value block single (Status Attribute)
        public float area2_max_var
        {
            get
            {
                return _area2_max_var;
            }
            set
            {

                if (_area2_max_var == value) return;
                if (this.Device != null && this.Device.commands != null)
                {
                    this.Device.commands.umsr_BlockSetBlockConfig(this.Id * 200u + 136, 4, BitConverter.GetBytes(value));
                }
                _area2_max_var = value;
                this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("area2_max_var"));
            }
        }
        //*******************************************************************


        //+++++++++++++++++++++++++++++
        // Status Value Property
        //*******************************************************************
        //- block memory mirror value block single (Status Attribute)
        public float area2_mean_var
        {
            get
            {
                return _area2_mean_var;
            }
            set
            {

                if (_area2_mean_var == value) return;
                if (this.Device != null && this.Device.commands != null)
                {
                    this.Device.commands.umsr_BlockSetBlockConfig(this.Id * 200u + 140, 4, BitConverter.GetBytes(value));
                }
                _area2_mean_var = value;
                this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("area2_mean_var"));
            }
        }
        //*******************************************************************


        //+++++++++++++++++++++++++++++
        // Status Value Property
        //*******************************************************************
        //- block memory mirror value block single (Status Attribute)
        public float area2_delta_var
        {
            get
            {
                return _area2_delta_var;
            }
            set
            {

                if (_area2_delta_var == value) return;
                if (this.Device != null && this.Device.commands != null)
                {
                    // area2_delta ends at 147, before area3_mean at 148.
                    this.Device.commands.umsr_BlockSetBlockConfig(this.Id * 200u + 144, 4, BitConverter.GetBytes(value));
                }
                _area2_delta_var = value;
                this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("area2_delta_var"));
            }
        }
        //*******************************************************************


        //+++++++++++++++++++++++++++++
        // Status Value Property
        //*******************************************************************
        //- block memory mirror value block single (Status Attribute)
        public float area3_mean_var
        {
            get
            {
                return _area3_mean_var;
            }
            set
            {

                if (_area3_mean_var == value) return;
                if (this.Device != null && this.Device.commands != null)
                {
                    // Offset 148 is the last status slot before the config values start at 152.
                    this.Device.commands.umsr_BlockSetBlockConfig(this.Id * 200u + 148, 4, BitConverter.GetBytes(value));
                }
                _area3_mean_var = value;
                this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("area3_mean_var"));
            }
        }
        //*******************************************************************


        //+++++++++++++++++++++++++++++
        // Config Value Property
        //*******************************************************************
        //- block memory config value block float (Config Attribute)
        public float emissivity_var
        {
            get
            {
                return _emissivity_var;
            }
            set
            {

                if (_emissivity_var == value) return;
                if (this.Device != null && this.Device.commands != null)
                {
                    // Assigning 0.9 sends the four bytes of 0.9f to Id * 200 + 152.
                    // WriteInValaue(4) later resends the same bytes using emissivity_var_memaddr.
                    this.Device.commands.umsr_BlockSetBlockConfig(this.Id * 200u + 152, 4, BitConverter.GetBytes(value));
                }
                _emissivity_var = value;
                this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("emissivity_var"));
            }
        }
        //*******************************************************************


        //+++++++++++++++++++++++++++++
        // Config Value Property
        //*******************************************************************
        //- block memory config value block int32 (Config Attribute)
        public int area_1_var
        {
            get
            {
                return _area_1_var;
            }
            set
            {

                if (_area_1_var == value) return;
                if (this.Device != null && this.Device.commands != null)
                {
                    // Id 1 with value 5 sends 05 00 00 00 to address 356 on a little-endian host.
                    this.Device.commands.umsr_BlockSetBlockConfig(this.Id * 200u + 156, 4, BitConverter.GetBytes(value));
                }
                _area_1_var = value;
                this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("area_1_var"));
            }
        }
        //*******************************************************************


        //+++++++++++++++++++++++++++++
        // Config Value Property
        //*******************************************************************
        //- block memory config value block int32 (Config Attribute)
        public int area_2_var
        {
            get
            {
                return _area_2_var;
            }
            set
            {

                if (_area_2_var == value) return;
                if (this.Device != null && this.Device.commands != null)
                {
                    // Same rule at 160, so for Id 2 the address is 560.
                    this.Device.commands.umsr_BlockSetBlockConfig(this.Id * 200u + 160, 4, BitConverter.GetBytes(value));
                }
                _area_2_var = value;
                this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("area_2_var"));
            }
        }
        //*******************************************************************


        //+++++++++++++++++++++++++++++
        // Config Value Property
        //*******************************************************************
        //- block memory config value block int32 (Config Attribute)
        public int area_3_var
        {
            get
            {
                return _area_3_var;
            }
            set
            {

                if (_area_3_var == value) return;
                if (this.Device != null && this.Device.commands != null)
                {
                    // Same rule at 164, so for Id 2 the address is 564.
                    this.Device.commands.umsr_BlockSetBlockConfig(this.Id * 200u + 164, 4, BitConverter.GetBytes(value));
                }
                _area_3_var = value;
                this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("area_3_var"));
            }
        }
        //*******************************************************************


        //+++++++++++++++++++++++++++++
        // Status Value Property
        //*******************************************************************
        //- block memory mirror value block single (Status Attribute)
        public float ta_var
        {
            get
            {
                return _ta_var;
            }
            set
            {

                if (_ta_var == value) return;
                if (this.Device != null && this.Device.commands != null)
                {
                    // ta is a status slot at 168, inside the run of config offsets.
                    this.Device.commands.umsr_BlockSetBlockConfig(this.Id * 200u + 168, 4, BitConverter.GetBytes(value));
                }
                _ta_var = value;
                this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("ta_var"));
            }
        }
        //*******************************************************************


        //+++++++++++++++++++++++++++++
        // Config Value Property
        //*******************************************************************
        //- block memory config value block uint16 (Config Attribute)
        public UInt16 rate_var
        {
            get
            {
                return _rate_var;
            }
            set
            {

                if (_rate_var == value) return;
                if (this.Device != null && this.Device.commands != null)
                {
                    // Length 2 matches the UInt16 slot at 172, and GetBytes(UInt16) returns
                    // exactly 2 bytes.
                    this.Device.commands.umsr_BlockSetBlockConfig(this.Id * 200u + 172, 2, BitConverter.GetBytes(value));
                }
                _rate_var = value;
                this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("rate_var"));
            }
        }
        //*******************************************************************


        //+++++++++++++++++++++++++++++
        // Config Value Property
        //*******************************************************************
        //- block memory config value block uint8 (Config Attribute)
        public Byte i2c_addr_use_var
        {
            get
            {
                return _i2c_addr_use_var;
            }
            set
            {

                if (_i2c_addr_use_var == value) return;
                if (this.Device != null && this.Device.commands != null)
                {
                    // The byte is widened to short, so GetBytes returns 2 bytes while the length
                    // argument is 1. On a little-endian host the first byte is the value itself;
                    // for example, 20 gives 0x14, 0x00.
                    this.Device.commands.umsr_BlockSetBlockConfig(this.Id * 200u + 174, 1, BitConverter.GetBytes((short)value));
                }
                _i2c_addr_use_var = value;
                this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("i2c_addr_use_var"));
            }
        }
        //*******************************************************************


        //+++++++++++++++++++++++++++++
        // Status Value Property
        //*******************************************************************
        //- block memory mirror value block uint8 (Status Attribute)
        public Byte frame_ready_var
        {
            get
            {
                return _frame_ready_var;
            }
            set
            {

                if (_frame_ready_var == value) return;
                if (this.Device != null && this.Device.commands != null)
                {
                    // Same widening as for i2c_addr_use, with length 1 for the slot at 175.
                    this.Device.commands.umsr_BlockSetBlockConfig(this.Id * 200u + 175, 1, BitConverter.GetBytes((short)value));
                }
                _frame_ready_var = value;
                this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("frame_ready_var"));
            }
        }
        //*******************************************************************


        //+++++++++++++++++++++++++++++
        // Status Value Property
        //*******************************************************************
        //- block memory mirror value block int8 (Status Attribute)
        public SByte state_var
        {
            get
            {
                return _state_var;
            }
            set
            {

                if (_state_var == value) return;
                if (this.Device != null && this.Device.commands != null)
                {
                    // The short cast sign-extends, so -2 gives 0xFE, 0xFF, and the first byte 0xFE
                    // is the value's own one-byte pattern.
                    this.Device.commands.umsr_BlockSetBlockConfig(this.Id * 200u + 176, 1, BitConverter.GetBytes((short)value));
                }
                _state_var = value;
                this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("state_var"));
            }
        }
        //*******************************************************************


        //+++++++++++++++++++++++++++++
        // Status Value Property
        //*******************************************************************
        //- block memory mirror value block int8 (Status Attribute)
        public SByte last_error_var
        {
            get
            {
                return _last_error_var;
            }
            set
            {

                if (_last_error_var == value) return;
                if (this.Device != null && this.Device.commands != null)
                {
                    // last_error follows state at 177 and uses the same conversion.
                    this.Device.commands.umsr_BlockSetBlockConfig(this.Id * 200u + 177, 1, BitConverter.GetBytes((short)value));
                }
                _last_error_var = value;
                this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("last_error_var"));
            }
        }
        //*******************************************************************


        //+++++++++++++++++++++++++++++
        // Status Value Property
        //*******************************************************************
        //- block memory mirror value block uint32 (Status Attribute)
        public UInt32 frame_buffer_var
        {
            get
            {
                return _frame_buffer_var;
            }
            set
            {

                if (_frame_buffer_var == value) return;
                if (this.Device != null && this.Device.commands != null)
                {
                    // Length 4 covers offsets 178 to 181, directly before the first link slot at
                    // 182.
                    this.Device.commands.umsr_BlockSetBlockConfig(this.Id * 200u + 178, 4, BitConverter.GetBytes(value));
                }
                _frame_buffer_var = value;
                this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("frame_buffer_var"));
            }
        }
        //*******************************************************************
        //MirrorMemVarProps: end generated code section

        #endregion


        #region ConnectionsMethods


        //Connections: start generated code section


        public void InitConnektionLists()
        {
            // Rebuilds the three arrays the base class exposes: 8 inputs in InIndex order, 21
            // outputs and 6 internal variables. The lists are filled locally and assigned only at
            // the end, after the counts and owner links are set.
            List<umsrBlockConnection> NewInConnectioList = new List<umsrBlockConnection>();
            List<umsrBlockConnection> NewOutConnectioList = new List<umsrBlockConnection>();
            List<umsrInternVarDesc> NewInternVariableList = new List<umsrInternVarDesc>();




            // Every input link is reset to BlockId 255 and ValSel 0; InitBlockDetails later
            // overwrites these pairs from an image.
            Enable_Connection.BlockId = 255;
            Enable_Connection.ValSel = 0;
            NewInConnectioList.Add(Enable_Connection);



            Use_Area_1_Connection.BlockId = 255;
            Use_Area_1_Connection.ValSel = 0;
            NewInConnectioList.Add(Use_Area_1_Connection);



            Use_Area_2_Connection.BlockId = 255;
            Use_Area_2_Connection.ValSel = 0;
            NewInConnectioList.Add(Use_Area_2_Connection);



            Use_Area_3_Connection.BlockId = 255;
            Use_Area_3_Connection.ValSel = 0;
            NewInConnectioList.Add(Use_Area_3_Connection);



            // The numeric inputs follow the four digital ones, so InIndex 4 to 7 match list
            // positions 4 to 7.
            Emissivity_Connection.BlockId = 255;
            Emissivity_Connection.ValSel = 0;
            NewInConnectioList.Add(Emissivity_Connection);



            Area_1_Connection.BlockId = 255;
            Area_1_Connection.ValSel = 0;
            NewInConnectioList.Add(Area_1_Connection);



            Area_2_Connection.BlockId = 255;
            Area_2_Connection.ValSel = 0;
            NewInConnectioList.Add(Area_2_Connection);



            Area_3_Connection.BlockId = 255;
            Area_3_Connection.ValSel = 0;
            NewInConnectioList.Add(Area_3_Connection);



            // Outputs keep their link fields untouched. List order decides their index in
            // OutConnectionList, so NotIs_Valid with ConID 16 is at index 1 and Ta with ConID 57
            // is at index 20.
            NewOutConnectioList.Add(Is_Valid_OutConnection);



            NewOutConnectioList.Add(NotIs_Valid_Connection);



            NewOutConnectioList.Add(Frame_Counter_OutConnection);



            NewOutConnectioList.Add(Area1_Out_1_OutConnection);



            NewOutConnectioList.Add(Area1_Out_2_OutConnection);



            NewOutConnectioList.Add(Area1_Out_3_OutConnection);



            NewOutConnectioList.Add(Area1_Out_4_OutConnection);



            NewOutConnectioList.Add(Area1_Out_5_OutConnection);



            NewOutConnectioList.Add(Area1_Out_6_OutConnection);



            NewOutConnectioList.Add(Area1_Out_7_OutConnection);



            NewOutConnectioList.Add(Area1_Out_8_OutConnection);



            NewOutConnectioList.Add(Area1_Min_OutConnection);



            NewOutConnectioList.Add(Area1_Max_OutConnection);



            NewOutConnectioList.Add(Area1_Mean_OutConnection);



            NewOutConnectioList.Add(Area1_Delta_OutConnection);



            NewOutConnectioList.Add(Area2_Min_OutConnection);



            NewOutConnectioList.Add(Area2_Max_OutConnection);



            NewOutConnectioList.Add(Area2_Mean_OutConnection);



            NewOutConnectioList.Add(Area2_Delta_OutConnection);



            NewOutConnectioList.Add(Area3_Mean_OutConnection);



            NewOutConnectioList.Add(Ta_OutConnection);



            // Internal variables are only listed; unlike connections, they get no parentblock.
            NewInternVariableList.Add(Rate_InternVarDesc);



            // Only this profile has CanEdit true; the other five internal variables are read-only
            // in their profiles.
            NewInternVariableList.Add(I2c_Addr_Use_InternVarDesc);



            NewInternVariableList.Add(Frame_Ready_InternVarDesc);



            NewInternVariableList.Add(State_InternVarDesc);



            NewInternVariableList.Add(Last_Error_InternVarDesc);



            NewInternVariableList.Add(Frame_Buffer_InternVarDesc);



            // The counts are split by type: inputs give 4 digital and 4 numeric, and outputs give
            // 2 digital (is_valid and its inverse) and 19 numeric. They update on their own when a
            // connection is added to a list.
            NumericOutConnectionCount = NewOutConnectioList.Where(b => b.DataType != BlockConnectionDataTyp.dig_type).Count();
            NumericInConnectionCout = NewInConnectioList.Where(b => b.DataType != BlockConnectionDataTyp.dig_type).Count();

            DigitalOutConnectionCount = NewOutConnectioList.Where(b => b.DataType == BlockConnectionDataTyp.dig_type).Count();
            DigitalInConnectionCount = NewInConnectioList.Where(b => b.DataType == BlockConnectionDataTyp.dig_type).Count();

            // Every connection gets this block as its owner. These are the same objects the
            // properties hold, so each call reassigns the same owner.
            foreach (var con in NewInConnectioList)
                con.parentblock = this;

            foreach (var con in NewOutConnectioList)
                con.parentblock = this;

            // ToArray copies references, so a change made on one of these connection objects shows
            // up through the array. Assigning a new object to a property afterwards does not.
            InConnectionList = NewInConnectioList.ToArray();
            OutConnectionList = NewOutConnectioList.ToArray();
            InternVariableList = NewInternVariableList.ToArray();


        }

        //****************************************

        public override bool GetInConValue(int valsel, ref bool val)
        {

            // valsel is the input's InIndex, 0 to 7. Digital inputs test their bit, and numeric
            // inputs report whether the value is non-zero, so the default emissivity 0.95 reads as
            // true and an area number of 0 as false. An index outside 0 to 7 leaves val as it was
            // and returns false.
            switch (valsel)
            {

                //Connection: Start generated code section, no changes below →→→→→→→

                //bool (16|8|4|2|1) or array
                //int8 | int32 | float

                //int-16 (15..18) is disabled

                case 0: //von Enable_Connection
                    val = (DigiStateIn & 1) != 0;
                    break;

                case 1: //von Use_Area_1_Connection
                    val = (DigiStateIn & 2) != 0;
                    break;

                case 2: //von Use_Area_2_Connection
                    val = (DigiStateIn & 4) != 0;
                    break;

                case 3: //von Use_Area_3_Connection
                    val = (DigiStateIn & 8) != 0;
                    break;

                case 4: //von Emissivity_Connection
                    // A NaN emissivity also reads as true, since NaN != 0 holds.
                    val = emissivity_var != 0;
                    break;

                case 5: //von Area_1_Connection
                    val = area_1_var != 0;
                    break;

                case 6: //von Area_2_Connection
                    val = area_2_var != 0;
                    break;

                case 7: //von Area_3_Connection
                    val = area_3_var != 0;
                    break;

                //Connection: end generated code section, <←←←←←←← no changes above

                default:
                    return false;
            }

            return true;
        }


        /// <summary>
        /// Uses the same indices as the bool overload, with the same false return and untouched val
        /// for any other index.
        /// </summary>
        public override bool GetInConValue(int valsel, ref int val)
        {

            switch (valsel)
            {

                //bool (16|8|4|2|1) or array

                //Connection: Start generated code section, no changes below →→→→→→→

                //int8 | int32 | float
                //int-16 (15..18) is disabled
                case 0: //von Enable_Connection
                    val = ((DigiStateIn & 1) != 0) ? 1 : 0;
                    break;

                case 1: //von Use_Area_1_Connection
                    val = ((DigiStateIn & 2) != 0) ? 1 : 0;
                    break;

                case 2: //von Use_Area_2_Connection
                    val = ((DigiStateIn & 4) != 0) ? 1 : 0;
                    break;

                case 3: //von Use_Area_3_Connection
                    val = ((DigiStateIn & 8) != 0) ? 1 : 0;
                    break;

                case 4: //von Emissivity_Connection
                    // The cast truncates toward zero, so the default 0.95 reads as 0 and 1.7 reads
                    // as 1.
                    val = (int)emissivity_var;
                    break;

                case 5: //von Area_1_Connection
                    val = area_1_var;
                    break;

                case 6: //von Area_2_Connection
                    val = area_2_var;
                    break;

                case 7: //von Area_3_Connection
                    val = area_3_var;
                    break;

                //Connection: end generated code section, <←←←←←←← no changes above

                default:
                    return false;
            }

            return true;
        }

        //int8 | int32 | float

        public override bool GetInConValue(int valsel, ref float val)
        {

            // Float view of the inputs: bits give 1 or 0, and emissivity passes through unchanged.
            // Area numbers convert exactly up to 16777216 in magnitude; above that, neighbouring
            // integers can map to the same float.
            switch (valsel)
            {

                //bool (16|8|4|2|1) or array

                //int8 | int32 | float

                //Connection: Start generated code section, no changes below →→→→→→→


                case 0: //von Enable_Connection
                    val = ((DigiStateIn & 1) != 0) ? 1 : 0;
                    break;

                case 1: //von Use_Area_1_Connection
                    val = ((DigiStateIn & 2) != 0) ? 1 : 0;
                    break;

                case 2: //von Use_Area_2_Connection
                    val = ((DigiStateIn & 4) != 0) ? 1 : 0;
                    break;

                case 3: //von Use_Area_3_Connection
                    val = ((DigiStateIn & 8) != 0) ? 1 : 0;
                    break;

                case 4: //von Emissivity_Connection
                    val = (float)emissivity_var;
                    break;

                case 5: //von Area_1_Connection
                    val = (float)area_1_var;
                    break;

                case 6: //von Area_2_Connection
                    val = (float)area_2_var;
                    break;

                case 7: //von Area_3_Connection
                    val = (float)area_3_var;
                    break;

                //Connection: end generated code section, <←←←←←←← no changes above

                default:
                    return false;
            }

            return true;
        }


        /// <summary>
        /// Unlike the ref overloads, this one cannot signal an unknown index: it returns 0, the
        /// same as an unset digital input or an area number of 0.
        /// </summary>
        public override double GetInConValue(int valsel)
        {

            switch (valsel)
            {

                //bool (16|8|4|2|1) or array
                //int16 | int8 | int32 | float

                //Connection: Start generated code section, no changes below →→→→→→→


                case 0: //von Enable_Connection
                    // Digital inputs return exactly 1 or 0.
                    return ((DigiStateIn & 1) != 0) ? 1 : 0;

                case 1: //von Use_Area_1_Connection
                    return ((DigiStateIn & 2) != 0) ? 1 : 0;

                case 2: //von Use_Area_2_Connection
                    return ((DigiStateIn & 4) != 0) ? 1 : 0;

                case 3: //von Use_Area_3_Connection
                    return ((DigiStateIn & 8) != 0) ? 1 : 0;

                case 4: //von Emissivity_Connection
                    // The float widens to double without changing its value, so 0.95f comes back
                    // as about 0.949999988 rather than 0.95.
                    return emissivity_var;

                case 5: //von Area_1_Connection
                    // The area numbers are already ints, so the cast changes nothing and the
                    // result widens to double exactly.
                    return (int)area_1_var;

                case 6: //von Area_2_Connection
                    return (int)area_2_var;

                case 7: //von Area_3_Connection
                    return (int)area_3_var;

                //Connection: end generated code section, <←←←←←←← no changes above

                default:
                    return 0;
            }
        }


        /// <summary>
        /// Digital inputs change DigiStateIn directly rather than through the digin_ properties.
        /// Numeric inputs go through their properties, so true stores 1 and false stores 0, and
        /// with a device present the value is written at once. An index outside 0 to 7 matches no
        /// case and changes nothing.
        /// </summary>
        public override void SetInConValue(int valsel, bool val)
        {
            switch (valsel)
            {

                //bool (16|8|4|2|1) or array

                //int8 | int32 | float

                //int-16 (15..18) is disabled

                //Connection: Start generated code section, no changes below →→→→→→→


                case 0: //→ Enable_Connection
                    if (val)
                        DigiStateIn |= 1; //Set
                    else
                        DigiStateIn &= 0xFFFE;  //Clear
                    break;

                case 1: //→ Use_Area_1_Connection
                    if (val)
                        DigiStateIn |= 2; //Set
                    else
                        DigiStateIn &= 0xFFFD;  //Clear
                    break;

                case 2: //→ Use_Area_2_Connection
                    if (val)
                        DigiStateIn |= 4; //Set
                    else
                        DigiStateIn &= 0xFFFB;  //Clear
                    break;

                case 3: //→ Use_Area_3_Connection
                    if (val)
                        DigiStateIn |= 8; //Set
                    else
                        DigiStateIn &= 0xFFF7;  //Clear
                    break;

                case 4: //→ Emissivity_Connection
                    // A true input sets emissivity to 1.0 and a false one to 0.0.
                    emissivity_var = val == true ? (Single)1 : (Single)0;
                    break;

                case 5: //→ Area_1_Connection
                    area_1_var = val == true ? 1 : 0;
                    break;

                case 6: //→ Area_2_Connection
                    area_2_var = val == true ? 1 : 0;
                    break;

                case 7: //→ Area_3_Connection
                    area_3_var = val == true ? 1 : 0;
                    break;

                    //Connection: end generated code section, <←←←←←←← no changes above
            }
        }


        /// <summary>
        /// Any non-zero int sets a digital bit, so 2 and -1 both switch the input on. Numeric
        /// inputs again use the properties that write to the device.
        /// </summary>
        public override void SetInConValue(int valsel, int val)
        {

            switch (valsel)
            {

                //bool (16|8|4|2|1) or array

                //int8 | int32 | float

                // int-16 (15..18) is disabled

                //Connection: Start generated code section, no changes below →→→→→→→


                case 0: //→ Enable_Connection
                    if (val != 0)
                        DigiStateIn |= 1; //Set
                    else
                        DigiStateIn &= 0xFFFE;  //Clear
                    break;

                case 1: //→ Use_Area_1_Connection
                    if (val != 0)
                        DigiStateIn |= 2; //Set
                    else
                        DigiStateIn &= 0xFFFD;  //Clear
                    break;

                case 2: //→ Use_Area_2_Connection
                    if (val != 0)
                        DigiStateIn |= 4; //Set
                    else
                        DigiStateIn &= 0xFFFB;  //Clear
                    break;

                case 3: //→ Use_Area_3_Connection
                    if (val != 0)
                        DigiStateIn |= 8; //Set
                    else
                        DigiStateIn &= 0xFFF7;  //Clear
                    break;

                case 4: //→ Emissivity_Connection
                    // Conversion to float can round large ints; for example, 16777217 becomes
                    // 16777216.
                    emissivity_var = (float)val;
                    break;

                case 5: //→ Area_1_Connection
                    // Area numbers are stored as given, with no range check.
                    area_1_var = val;
                    break;

                case 6: //→ Area_2_Connection
                    area_2_var = val;
                    break;

                case 7: //→ Area_3_Connection
                    area_3_var = val;
                    break;

                //Connection: end generated code section, <←←←←←← no changes above

                default:
                    // Any other index is ignored.
                    return;
            }
        }

        /// <summary>
        /// Digital bits follow val != 0.0f, so 0.001 switches an input on while -0.0 switches it
        /// off, since -0.0 equals 0.0. A NaN also switches it on, because NaN != 0.0f holds.
        /// </summary>
        public override void SetInConValue(int valsel, float val)
        {

            switch (valsel)
            {

                //bool (16|8|4|2|1) or array


                //Connection: Start generated code section, no changes below →→→→→→→


                case 0: //→ Enable_Connection
                    if (val != 0.0f)
                        DigiStateIn |= 1; //Set
                    else
                        DigiStateIn &= 0xFFFE;  //Clear
                    break;

                case 1: //→ Use_Area_1_Connection
                    if (val != 0.0f)
                        DigiStateIn |= 2; //Set
                    else
                        DigiStateIn &= 0xFFFD;  //Clear
                    break;

                case 2: //→ Use_Area_2_Connection
                    if (val != 0.0f)
                        DigiStateIn |= 4; //Set
                    else
                        DigiStateIn &= 0xFFFB;  //Clear
                    break;

                case 3: //→ Use_Area_3_Connection
                    if (val != 0.0f)
                        DigiStateIn |= 8; //Set
                    else
                        DigiStateIn &= 0xFFF7;  //Clear
                    break;

                case 4: //→ Emissivity_Connection
                    emissivity_var = (float)val;
                    break;

                case 5: //→ Area_1_Connection
                    // The cast truncates toward zero, so 2.9 gives 2 and -2.9 gives -2. A float
                    // outside the int range gives an unspecified value in unchecked code.
                    area_1_var = (int)val;
                    break;

                case 6: //→ Area_2_Connection
                    area_2_var = (int)val;
                    break;

                case 7: //→ Area_3_Connection
                    area_3_var = (int)val;
                    break;

                //Connection: end generated code section, <←←←←←← no changes above

                default:
                    return;
            }
        }

        /// <summary>
        /// Set the block memory by the given block input connection index
        /// </summary>
        /// <param name="valsel">Index of this.Connections.InConnectionList</param>
        /// <remarks></remarks>
        public override void WriteInValaue(int valsel)
        {
            // Waits up to 1000 ms for umsrBlock.DataUpdateLock, a single lock object reached
            // through the base class name and so shared by every block. If the lock cannot be
            // taken, the call returns without writing and without telling the caller.
            bool TryEnter = Monitor.TryEnter(umsrBlock.DataUpdateLock, 1000);
            if (!TryEnter)
                return;

            // The try block starts only after a successful TryEnter, so the Monitor.Exit in
            // finally never runs without the lock being held.
            try
            {

                byte[] val = null;
                int offset = 0;
                // valsel is the InIndex. Inputs 0 to 3 all send the whole DigiStateIn word, so
                // writing one bit also sends the current state of the other three.
                switch (valsel)
                {

                    //Connection: Start generated code section, no changes below →→→→→→→


                    //→ Enable_Connection
                    case 0:
                        val = BitConverter.GetBytes(DigiStateIn);
                        offset = DigiStateInAddrOffset; //Achtung, diese bitweisen Eingange müssen als "block_value_const_dig_in_dig_out_addr" im Block Struct angelegt und den hier angezeigten Offset besitzern.
                        break;

                    //→ Use_Area_1_Connection
                    case 1:
                        val = BitConverter.GetBytes(DigiStateIn);
                        offset = DigiStateInAddrOffset; //Achtung, diese bitweisen Eingange müssen als "block_value_const_dig_in_dig_out_addr" im Block Struct angelegt und den hier angezeigten Offset besitzern.
                        break;

                    //→ Use_Area_2_Connection
                    case 2:
                        val = BitConverter.GetBytes(DigiStateIn);
                        offset = DigiStateInAddrOffset; //Achtung, diese bitweisen Eingange müssen als "block_value_const_dig_in_dig_out_addr" im Block Struct angelegt und den hier angezeigten Offset besitzern.
                        break;

                    //→ Use_Area_3_Connection
                    case 3:
                        val = BitConverter.GetBytes(DigiStateIn);
                        offset = DigiStateInAddrOffset; //Achtung, diese bitweisen Eingange müssen als "block_value_const_dig_in_dig_out_addr" im Block Struct angelegt und den hier angezeigten Offset besitzern.
                        break;

                    //→ Emissivity_Connection
                    case 4:
                        // Numeric inputs resend the current mirror value at their *_memaddr
                        // offset, even when the property setter has already written it.
                        val = BitConverter.GetBytes(emissivity_var);
                        offset = emissivity_var_memaddr;
                        break;

                    //→ Area_1_Connection
                    case 5:
                        val = BitConverter.GetBytes(area_1_var);
                        offset = area_1_var_memaddr;
                        break;

                    //→ Area_2_Connection
                    case 6:
                        val = BitConverter.GetBytes(area_2_var);
                        offset = area_2_var_memaddr;
                        break;

                    //→ Area_3_Connection
                    case 7:
                        val = BitConverter.GetBytes(area_3_var);
                        offset = area_3_var_memaddr;
                        break;
                        //Connection: end generated code section, <←←←←←← no changes above

                }
                // An index outside 0 to 7 leaves val null, so nothing is sent.
                if (val != null)
                {
                    // Unlike the property setters, this call does not check Device or commands, so
                    // both must be set. The address follows the same rule; for example, Id 2 and
                    // area_3 give 400 + 164 = 564, with 4 bytes.
                    Device.commands.umsr_BlockSetBlockConfig(Id * 200u + (uint)offset, (uint)val.Length, val);

                }
            }
            finally
            {
                // The lock is released even when the device call throws.
                Monitor.Exit(umsrBlock.DataUpdateLock);
            }
        }





        public override bool GetConValue(int valsel, ref bool val)
        {

            // valsel here is the output's ConID, not its list position. ConIDs 0 and 16 are the
            // valid flag and its inverse, 35 to 52 and 57 are the numeric outputs, and 200 is the
            // block Status from the base class. Numeric outputs read as true when non-zero, so a
            // Ta of 0.0 or -0.0 reads as false.
            switch (valsel)
            {
                //bool (0x10|8|4|2|1) or array

                //int8 | int32 | float

                //Connection: Start generated code section, no changes below →→→→→→→

                case 200:  //int16_Num_OutConnection → Status
                    val = Status != 0;
                    break;

                case 0:  //von Is_Valid_OutConnection
                    val = (DigiStateOut & 1) != 0;
                    break;

                case 16:  //von NotIs_Valid_OutConnection
                    // The inverse is computed from bit 0 of DigiStateOut; bit 16 is not read for
                    // this output.
                    val = (DigiStateOut & 1) == 0;
                    break;

                case 35:  //von Frame_Counter_OutConnection
                    // frame_counter reads as true for any non-zero count, negative values
                    // included.
                    val = frame_counter_var != 0;
                    break;

                case 36:  //von Area1_Out_1_OutConnection
                    val = area1_out_1_var != 0;
                    break;

                case 37:  //von Area1_Out_2_OutConnection
                    val = area1_out_2_var != 0;
                    break;

                case 38:  //von Area1_Out_3_OutConnection
                    val = area1_out_3_var != 0;
                    break;

                case 39:  //von Area1_Out_4_OutConnection
                    val = area1_out_4_var != 0;
                    break;

                case 40:  //von Area1_Out_5_OutConnection
                    val = area1_out_5_var != 0;
                    break;

                case 41:  //von Area1_Out_6_OutConnection
                    val = area1_out_6_var != 0;
                    break;

                case 42:  //von Area1_Out_7_OutConnection
                    val = area1_out_7_var != 0;
                    break;

                case 43:  //von Area1_Out_8_OutConnection
                    val = area1_out_8_var != 0;
                    break;

                case 44:  //von Area1_Min_OutConnection
                    val = area1_min_var != 0;
                    break;

                case 45:  //von Area1_Max_OutConnection
                    val = area1_max_var != 0;
                    break;

                case 46:  //von Area1_Mean_OutConnection
                    val = area1_mean_var != 0;
                    break;

                case 47:  //von Area1_Delta_OutConnection
                    val = area1_delta_var != 0;
                    break;

                case 48:  //von Area2_Min_OutConnection
                    val = area2_min_var != 0;
                    break;

                case 49:  //von Area2_Max_OutConnection
                    val = area2_max_var != 0;
                    break;

                case 50:  //von Area2_Mean_OutConnection
                    val = area2_mean_var != 0;
                    break;

                case 51:  //von Area2_Delta_OutConnection
                    val = area2_delta_var != 0;
                    break;

                case 52:  //von Area3_Mean_OutConnection
                    val = area3_mean_var != 0;
                    break;

                case 57:  //von Ta_OutConnection
                    val = ta_var != 0;
                    break;

                //Connection: end generated code section, <←←←←←←← no changes above


                default:
                    // Any other ConID leaves val as it was and returns false.
                    return false;
            }

            return true;

        }

        /// <summary>
        /// Float outputs are truncated toward zero, so a Ta of 23.8 gives 23 and -0.5 gives 0. A
        /// NaN or out-of-range float gives an unspecified int.
        /// </summary>
        public override bool GetConValue(int valsel, ref int val)
        {

            switch (valsel)
            {
                //bool (0x10|8|4|2|1) or array

                //Connection: Start generated code section, no changes below →→→→→→→

                //int8 | int32 | float
                case 200:  //int16_Num_OutConnection → Status
                    // Status is handed over unchanged.
                    val = Status;
                    break;

                case 0:  //von Is_Valid_OutConnection
                    val = ((DigiStateOut & 1) != 0)? 1 : 0;
                    break;

                case 16:  //von NotIs_Valid_OutConnection
                    val = ((DigiStateOut & 1) == 0)? 1:0;
                    break;

                case 35:  //von Frame_Counter_OutConnection
                    val = (int)frame_counter_var;
                    break;

                case 36:  //von Area1_Out_1_OutConnection
                    val = (int)area1_out_1_var;
                    break;

                case 37:  //von Area1_Out_2_OutConnection
                    val = (int)area1_out_2_var;
                    break;

                case 38:  //von Area1_Out_3_OutConnection
                    val = (int)area1_out_3_var;
                    break;

                case 39:  //von Area1_Out_4_OutConnection
                    val = (int)area1_out_4_var;
                    break;

                case 40:  //von Area1_Out_5_OutConnection
                    val = (int)area1_out_5_var;
                    break;

                case 41:  //von Area1_Out_6_OutConnection
                    val = (int)area1_out_6_var;
                    break;

                case 42:  //von Area1_Out_7_OutConnection
                    val = (int)area1_out_7_var;
                    break;

                case 43:  //von Area1_Out_8_OutConnection
                    val = (int)area1_out_8_var;
                    break;

                case 44:  //von Area1_Min_OutConnection
                    // Truncation toward zero means an area1_min of -3.7 gives -3, which is larger
                    // than the float itself.
                    val = (int)area1_min_var;
                    break;

                case 45:  //von Area1_Max_OutConnection
                    val = (int)area1_max_var;
                    break;

                case 46:  //von Area1_Mean_OutConnection
                    val = (int)area1_mean_var;
                    break;

                case 47:  //von Area1_Delta_OutConnection
                    val = (int)area1_delta_var;
                    break;

                case 48:  //von Area2_Min_OutConnection
                    val = (int)area2_min_var;
                    break;

                case 49:  //von Area2_Max_OutConnection
                    val = (int)area2_max_var;
                    break;

                case 50:  //von Area2_Mean_OutConnection
                    val = (int)area2_mean_var;
                    break;

                case 51:  //von Area2_Delta_OutConnection
                    val = (int)area2_delta_var;
                    break;

                case 52:  //von Area3_Mean_OutConnection
                    val = (int)area3_mean_var;
                    break;

                case 57:  //von Ta_OutConnection
                    val = (int)ta_var;
                    break;

                //Connection: end generated code section, <←←←←←←← no changes above


                default:
                    return false;
            }

            return true;

        }

        /// <summary>
        /// Float view of the outputs: Status and the int frame counter convert to float, and counts
        /// above 16777216 lose their lowest bits, so 16777217 reads as 16777216.
        /// </summary>
        public override bool GetConValue(int valsel, ref float val)
        {

            switch (valsel)
            {
                //bool (16|8|4|2|1) or array

                //int8 | int32 | float

                //Connection: Start generated code section, no changes below →→→→→→→

                case 200:  //int16_Num_OutConnection → Status
                    val = Status;
                    break;

                case 0:  //von Is_Valid_OutConnection
                    val = ((DigiStateOut & 1) != 0)? 1:0;
                    break;

                case 16:  //von NotIs_Valid_OutConnection
                    // Written as the reverse ternary of case 0; it gives 1 exactly when the valid
                    // bit is clear, like the other overloads.
                    val = ((DigiStateOut & 1) != 0)? 0:1;
                    break;

                case 35:  //von Frame_Counter_OutConnection
                    val = (float)frame_counter_var;
                    break;

                case 36:  //von Area1_Out_1_OutConnection
                    val = (float)area1_out_1_var;
                    break;

                case 37:  //von Area1_Out_2_OutConnection
                    val = (float)area1_out_2_var;
                    break;

                case 38:  //von Area1_Out_3_OutConnection
                    val = (float)area1_out_3_var;
                    break;

                case 39:  //von Area1_Out_4_OutConnection
                    val = (float)area1_out_4_var;
                    break;

                case 40:  //von Area1_Out_5_OutConnection
                    val = (float)area1_out_5_var;
                    break;

                case 41:  //von Area1_Out_6_OutConnection
                    val = (float)area1_out_6_var;
                    break;

                case 42:  //von Area1_Out_7_OutConnection
                    val = (float)area1_out_7_var;
                    break;

                case 43:  //von Area1_Out_8_OutConnection
                    val = (float)area1_out_8_var;
                    break;

                case 44:  //von Area1_Min_OutConnection
                    val = (float)area1_min_var;
                    break;

                case 45:  //von Area1_Max_OutConnection
                    val = (float)area1_max_var;
                    break;

                case 46:  //von Area1_Mean_OutConnection
                    val = (float)area1_mean_var;
                    break;

                case 47:  //von Area1_Delta_OutConnection
                    val = (float)area1_delta_var;
                    break;

                case 48:  //von Area2_Min_OutConnection
                    val = (float)area2_min_var;
                    break;

                case 49:  //von Area2_Max_OutConnection
                    val = (float)area2_max_var;
                    break;

                case 50:  //von Area2_Mean_OutConnection
                    val = (float)area2_mean_var;
                    break;

                case 51:  //von Area2_Delta_OutConnection
                    val = (float)area2_delta_var;
                    break;

                case 52:  //von Area3_Mean_OutConnection
                    val = (float)area3_mean_var;
                    break;

                case 57:  //von Ta_OutConnection
                    val = (float)ta_var;
                    break;

                //Connection: end generated code section, <←←←←←← no changes above


                default:
                    return false;
            }

            return true;

        }




        /// <summary>
        /// Reports each output's type by ConID so a caller can pick the matching GetConValue
        /// overload; an unknown ConID gives No. These types must agree with the DataType in the
        /// connection profiles; for example, ConID 35 is int_type in both places and ConID 57 is
        /// float_type.
        /// </summary>
        public override BlockConnectionDataTyp GetOutConnectionDataTyp(int valsel)
        {
            switch (valsel)
            {

                // Enum-BlockConnectionDataTyp
                // bool 
                // int16
                // int8
                // int32
                // float
                // void_ptr

                //Connection: Start generated code section, no changes below →→→→→→→


                case 200:  //int16_Num_OutConnection → Status
                    return BlockConnectionDataTyp.int_type;

                case 0:  //von Is_Valid_OutConnection
                    return BlockConnectionDataTyp.dig_type;

                case 16:  //von NotIs_Valid_OutConnection
                    return BlockConnectionDataTyp.dig_type;

                case 35:  //von Frame_Counter_OutConnection
                    // Apart from Status, the frame counter is the only int-typed output.
                    return BlockConnectionDataTyp.int_type;

                case 36:  //von Area1_Out_1_OutConnection
                    return BlockConnectionDataTyp.float_type;

                case 37:  //von Area1_Out_2_OutConnection
                    return BlockConnectionDataTyp.float_type;

                case 38:  //von Area1_Out_3_OutConnection
                    return BlockConnectionDataTyp.float_type;

                case 39:  //von Area1_Out_4_OutConnection
                    return BlockConnectionDataTyp.float_type;

                case 40:  //von Area1_Out_5_OutConnection
                    return BlockConnectionDataTyp.float_type;

                case 41:  //von Area1_Out_6_OutConnection
                    return BlockConnectionDataTyp.float_type;

                case 42:  //von Area1_Out_7_OutConnection
                    return BlockConnectionDataTyp.float_type;

                case 43:  //von Area1_Out_8_OutConnection
                    return BlockConnectionDataTyp.float_type;

                case 44:  //von Area1_Min_OutConnection
                    return BlockConnectionDataTyp.float_type;

                case 45:  //von Area1_Max_OutConnection
                    return BlockConnectionDataTyp.float_type;

                case 46:  //von Area1_Mean_OutConnection
                    return BlockConnectionDataTyp.float_type;

                case 47:  //von Area1_Delta_OutConnection
                    return BlockConnectionDataTyp.float_type;

                case 48:  //von Area2_Min_OutConnection
                    return BlockConnectionDataTyp.float_type;

                case 49:  //von Area2_Max_OutConnection
                    return BlockConnectionDataTyp.float_type;

                case 50:  //von Area2_Mean_OutConnection
                    return BlockConnectionDataTyp.float_type;

                case 51:  //von Area2_Delta_OutConnection
                    return BlockConnectionDataTyp.float_type;

                case 52:  //von Area3_Mean_OutConnection
                    return BlockConnectionDataTyp.float_type;

                case 57:  //von Ta_OutConnection
                    return BlockConnectionDataTyp.float_type;

                //Connection: end generated code section, <←←←←←← no changes above

                default:
                    return BlockConnectionDataTyp.No;
            }
        }



        /// <summary>
        /// Gives the input types by InIndex: 0 to 3 are digital, 4 is float, 5 to 7 are int, and
        /// anything else is No. These must agree with GetInConValue and SetInConValue, which switch
        /// on the same indices.
        /// </summary>
        public override BlockConnectionDataTyp GetInConnectionDataTyp(int valsel)
        {
            switch (valsel)
            {

                // Enum-BlockConnectionDataTyp
                //undef
                //bool
                //int16
                //int8
                //int32
                //float
                //void_ptr


                //Connection: Start generated code section, no changes below →→→→→→→


                case 0:
                    return BlockConnectionDataTyp.dig_type;

                case 1:
                    return BlockConnectionDataTyp.dig_type;

                case 2:
                    return BlockConnectionDataTyp.dig_type;

                case 3:
                    return BlockConnectionDataTyp.dig_type;

                case 4:
                    return BlockConnectionDataTyp.float_type;

                case 5:
                    return BlockConnectionDataTyp.int_type;

                case 6:
                    return BlockConnectionDataTyp.int_type;

                case 7:
                    return BlockConnectionDataTyp.int_type;

                //Connection: end generated code section, <←←←←←← no changes above

                default:
                    return BlockConnectionDataTyp.No;
            }
        }


        #endregion



    }

}
