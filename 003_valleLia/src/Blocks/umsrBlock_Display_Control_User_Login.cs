/*
 * Models one display-group block for user login and page control, mirroring its controller data:
 * eight 32-bit variables, the DigiStateIn and DigiStateOut bit words, and the wiring of eleven
 * inputs. Every constructor runs SetDefaults. SetDefaults fills the metadata, pushes the default
 * values through the property setters and rebuilds the connection arrays through
 * InitConnektionLists. InitBlockDetails and GetBlockDetails read and write one fixed byte layout,
 * and BlockDataDetailsUpdate refreshes only the variables from that same layout. Each variable
 * setter writes its 4 bytes to the controller at Id * 200 plus the variable's offset. The Get/Set
 * connection methods map a selector number to a DigiStateIn or DigiStateOut bit, or to one of the
 * numeric variables.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Threading;
using valleLia;
using valleLia.Blocks;
using valleLia.Resources;
using valleLia.umsrSystem;


namespace valleLia.Blocks
{
    /// <summary>
    /// Each instance is one block identified by its byte Id. The controller addresses of its data
    /// use a stride of 200 per block, so block 2's page number is written at 2 * 200 + 68 = 468.
    /// </summary>
    public class umsrBlock_Display_Control_User_Login : umsrBlock
    {
        /// <summary>
        /// Turns a status byte reported at block initialisation into localized text. Only 16, 240,
        /// 241, 243, 244, 245 and 246 get block-specific strings here. Every other value, including
        /// 0 and 242, is passed to the base implementation, so this switch adds to the shared table
        /// without touching its other codes.
        /// </summary>
        protected override string GetInitStatusDescription(byte code)
        {
            switch (code)
            {

                case 16:
                    return API_Strings.BF_display__CONTROL_USER_LOGIN__Status_FUNCTION_UNAVAILABLE;

                case 240:
                    return API_Strings.BF_display__CONTROL_USER_LOGIN__Status_NO_MEMORY;

                case 241:
                    return API_Strings.BF_display__CONTROL_USER_LOGIN__Status_DISPLAY_NOT_READY;

                case 243:
                    return API_Strings.BF_display__CONTROL_USER_LOGIN__Status_GUI_LOCK_TIMEOUT;

                case 244:
                    return API_Strings.BF_display__CONTROL_USER_LOGIN__Status_DISPLAY_CONTROL_CONFLICT;

                case 245:
                    return API_Strings.BF_display__CONTROL_USER_LOGIN__Status_ROW_MEMORY_MISSING;

                case 246:
                    return API_Strings.BF_display__CONTROL_USER_LOGIN__Status_PLATFORM_NOT_SUPPORTED;

                // Unlisted codes, for example 242 or 1, are resolved by the base class. A new
                // block-specific code needs its own case placed above this default.
                default:
                    return base.GetInitStatusDescription(code);
            }
        }

        #region Connektions

        #region  -------------------- Input Connections --------------------

        /// <summary>
        /// First digital input: selector 0, bit 0x0001 of DigiStateIn. Each input's wiring is a
        /// BlockId/ValSel byte pair, so connection offsets run 100 + 2 * InIndex; Invert sits at
        /// 100 and Enable Login (index 6) at 112. All seven digital inputs share
        /// var_mem_offset_addr 60, while each numeric input has its own 4-byte slot.
        /// </summary>
        public umsrBlockConnection Invert_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = API_Strings.BF_display__CONTROL_USER_LOGIN__din__INVERT_Desc,
            BindingVar = "DigiStateIn_Bit0",
            BindingConnectionVar = "Invert_Connection",
            InIndex = 0,
            IsIn = true,
            Label="Invert",
            conection_mem_offset_addr=100,
            var_mem_offset_addr = 60,
            ConID = 0
        };
        /// <summary>
        /// DefaultValue "1" agrees with SetDefaults, which ORs 2 into DigiStateIn. A fresh block
        /// therefore starts with bit 0x0002 set and all other digital inputs clear.
        /// </summary>
        public umsrBlockConnection Backlight_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "1",
            Desc = API_Strings.BF_display__CONTROL_USER_LOGIN__din__BACKLIGHT_Desc,
            BindingVar = "DigiStateIn_Bit1",
            BindingConnectionVar = "Backlight_Connection",
            InIndex = 1,
            IsIn = true,
            Label="backlight",
            conection_mem_offset_addr=102,
            var_mem_offset_addr = 60,
            ConID = 1
        };
        /// <summary>
        /// Selector 2, bit 0x0004 of DigiStateIn. Its wiring pair is at offset 104 = 100 + 2 * 2.
        /// </summary>
        public umsrBlockConnection Onoff_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = API_Strings.BF_display__CONTROL_USER_LOGIN__din__ONOFF_Desc,
            BindingVar = "DigiStateIn_Bit2",
            BindingConnectionVar = "Onoff_Connection",
            InIndex = 2,
            IsIn = true,
            Label="OnOff",
            conection_mem_offset_addr=104,
            var_mem_offset_addr = 60,
            ConID = 2
        };
        /// <summary>
        /// Selector 3, bit 0x0008. This is the first input with ShowDiagramLine set to false; all
        /// later inputs have it set the same way, while the first three keep the default.
        /// </summary>
        public umsrBlockConnection Automatic_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = API_Strings.BF_display__CONTROL_USER_LOGIN__din__AUTOMATIC_Desc,
            ShowDiagramLine = false,
            BindingVar = "DigiStateIn_Bit3",
            BindingConnectionVar = "Automatic_Connection",
            InIndex = 3,
            IsIn = true,
            Label="automatic",
            conection_mem_offset_addr=106,
            var_mem_offset_addr = 60,
            ConID = 3
        };
        /// <summary>
        /// Selector 4, bit 0x0010. Next_Page_Connection and Prev_Page_Connection are the only two
        /// inputs flagged RisingEdgeIn. This class stores and reads their bit exactly like the
        /// other digital inputs, so the flag only matters to code that inspects the connection.
        /// </summary>
        public umsrBlockConnection Next_Page_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = API_Strings.BF_display__CONTROL_USER_LOGIN__din__NEXT_PAGE_Desc,
            ShowDiagramLine = false,
            BindingVar = "DigiStateIn_Bit4",
            RisingEdgeIn = true,
            BindingConnectionVar = "Next_Page_Connection",
            InIndex = 4,
            IsIn = true,
            Label="next page",
            conection_mem_offset_addr=108,
            var_mem_offset_addr = 60,
            ConID = 4
        };
        /// <summary>
        /// Selector 5, bit 0x0020, wiring pair at offset 110. It is the other RisingEdgeIn input.
        /// </summary>
        public umsrBlockConnection Prev_Page_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = API_Strings.BF_display__CONTROL_USER_LOGIN__din__PREV_PAGE_Desc,
            ShowDiagramLine = false,
            BindingVar = "DigiStateIn_Bit5",
            RisingEdgeIn = true,
            BindingConnectionVar = "Prev_Page_Connection",
            InIndex = 5,
            IsIn = true,
            Label="prev page",
            conection_mem_offset_addr=110,
            var_mem_offset_addr = 60,
            ConID = 5
        };
        /// <summary>
        /// Selector 6, bit 0x0040. This is the last digital input; GetInConnectionDataTyp reports
        /// dig_type for selectors 0 to 6 and int_type beyond that.
        /// </summary>
        public umsrBlockConnection Enable_Login_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = API_Strings.BF_display__CONTROL_USER_LOGIN__din__ENABLE_LOGIN_Desc,
            ShowDiagramLine = false,
            BindingVar = "DigiStateIn_Bit6",
            BindingConnectionVar = "Enable_Login_Connection",
            InIndex = 6,
            IsIn = true,
            Label="Enable Login",
            conection_mem_offset_addr=112,
            var_mem_offset_addr = 60,
            ConID = 6
        };
        /// <summary>
        /// First numeric input. Its selector is InIndex 7 while its ConID is 33, and the
        /// Get/Set/Write input methods switch on 7, so the two numbers must not be swapped. Its
        /// value lives in auto_time_var at offset 72, the same offset that auto_time_var_memaddr
        /// and the auto_time_var setter use. Its wiring pair is at 114 = 100 + 2 * 7.
        /// </summary>
        public umsrBlockConnection Auto_Time_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.int_type,
            DefaultValue = "5000",
            ShowDiagramLine = false,
            Desc = API_Strings.BF_display__CONTROL_USER_LOGIN__nin__AUTO_TIME__Desc,
            BindingVar = "auto_time_var",
            BindingConnectionVar = "Auto_Time_Connection",
            InIndex = 7,
            IsIn = true,
            Label="auto time",
            conection_mem_offset_addr=114,
            var_mem_offset_addr = 72,
            ConID = 33
        };
        /// <summary>
        /// Selector 8, ConID 34, backed by def_time_var at offset 76. Default 15000 matches the
        /// field initializer and SetDefaults. ConID 34 has no output counterpart, so
        /// GetOutConnectionDataTyp returns No for it.
        /// </summary>
        public umsrBlockConnection Def_Time_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.int_type,
            DefaultValue = "15000",
            ShowDiagramLine = false,
            Desc = API_Strings.BF_display__CONTROL_USER_LOGIN__nin__DEF_TIME__Desc,
            BindingVar = "def_time_var",
            BindingConnectionVar = "Def_Time_Connection",
            InIndex = 8,
            IsIn = true,
            Label="def time",
            conection_mem_offset_addr=116,
            var_mem_offset_addr = 76,
            ConID = 34
        };
        /// <summary>
        /// Selector 9, backed by user_key_var at offset 80. It has ConID 35, the same as
        /// User_Key_OutConnection, which is bound to the same variable. A value set in through
        /// input selector 9 is therefore the value read out through output selector 35.
        /// </summary>
        public umsrBlockConnection User_Key_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.int_type,
            DefaultValue = "0",
            ShowDiagramLine = false,
            Desc = API_Strings.BF_display__CONTROL_USER_LOGIN__nin__USER_KEY__Desc,
            BindingVar = "user_key_var",
            BindingConnectionVar = "User_Key_Connection",
            InIndex = 9,
            IsIn = true,
            Label="user key",
            conection_mem_offset_addr=118,
            var_mem_offset_addr = 80,
            ConID = 35
        };
        /// <summary>
        /// Selector 10 and the last input, backed by admin_key_var at offset 84 and paired with
        /// output ConID 36. Its wiring pair is at 120 and 121, so the eleven pairs fill offsets 100
        /// to 121, 22 bytes in all.
        /// </summary>
        public umsrBlockConnection Admin_Key_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.int_type,
            DefaultValue = "0",
            ShowDiagramLine = false,
            Desc = API_Strings.BF_display__CONTROL_USER_LOGIN__nin__ADMIN_KEY__Desc,
            BindingVar = "admin_key_var",
            BindingConnectionVar = "Admin_Key_Connection",
            InIndex = 10,
            IsIn = true,
            Label="admin key",
            conection_mem_offset_addr=120,
            var_mem_offset_addr = 84,
            ConID = 36
        };
        #endregion

        #region   -------------------- Output Connections -------------------

        /// <summary>
        /// Output selector 0 reads bit 0x0001 of DigiStateOut. Outputs have no connection offset
        /// because this class stores wiring only for inputs. The plain digital outputs use
        /// selectors 0 to 13, each testing mask 1 &lt;&lt; selector.
        /// </summary>
        public umsrBlockConnection Is_Invert_OutConnection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = API_Strings.BF_display__CONTROL_USER_LOGIN__dout__IS_INVERT_Desc,
            BindingVar = "DigiStateOut_Bit0",
            BindingConnectionVar = "Is_Invert_OutConnection",
            InIndex = 0,
            IsIn = false,
            Label="is Invert",
            var_mem_offset_addr = 60,
            ConID = 0
        };
        /// <summary>
        /// Negated twin of output 0. IsNot is set, the selector is 16 = 0 + 16, and GetConValue
        /// returns true when bit 0x0001 is clear. Every Not output follows this rule of base
        /// selector plus 16. A new pair must keep the ConID, the InIndex, the DigiStateOut bit name
        /// and the cases in all three GetConValue overloads in step.
        /// </summary>
        public umsrBlockConnection NotIs_Invert_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = "Inverted: "+ API_Strings.BF_display__CONTROL_USER_LOGIN__dout__IS_INVERT_Desc,
            ShowDiagramLine = false,
            IsNot = true,
            BindingVar = "DigiStateOut_Bit16",
            CanInSet = true,
            BindingConnectionVar = "NotIs_Invert_OutConnection",
            InIndex = 16,
            IsIn = false,
            Label="",
            var_mem_offset_addr = 60,
            ConID = 16
        };
        /// <summary>
        /// Selector 1, bit 0x0002 of DigiStateOut; its negated twin below is selector 17.
        /// </summary>
        public umsrBlockConnection Is_Backlight_OutConnection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = API_Strings.BF_display__CONTROL_USER_LOGIN__dout__IS_BACKLIGHT_Desc,
            ShowDiagramLine = false,
            BindingVar = "DigiStateOut_Bit1",
            BindingConnectionVar = "Is_Backlight_OutConnection",
            InIndex = 1,
            IsIn = false,
            Label="is backlight",
            var_mem_offset_addr = 60,
            ConID = 1
        };
        /// <summary>
        /// Selector 17 = 1 + 16. It reports true while bit 0x0002 of DigiStateOut is clear.
        /// </summary>
        public umsrBlockConnection NotIs_Backlight_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = "Inverted: "+ API_Strings.BF_display__CONTROL_USER_LOGIN__dout__IS_BACKLIGHT_Desc,
            ShowDiagramLine = false,
            IsNot = true,
            BindingVar = "DigiStateOut_Bit17",
            CanInSet = true,
            BindingConnectionVar = "NotIs_Backlight_OutConnection",
            InIndex = 17,
            IsIn = false,
            Label="",
            var_mem_offset_addr = 60,
            ConID = 17
        };
        /// <summary>
        /// Selector 2, bit 0x0004 of DigiStateOut; its negated twin is selector 18.
        /// </summary>
        public umsrBlockConnection Is_On_OutConnection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = API_Strings.BF_display__CONTROL_USER_LOGIN__dout__IS_ON_Desc,
            ShowDiagramLine = false,
            BindingVar = "DigiStateOut_Bit2",
            BindingConnectionVar = "Is_On_OutConnection",
            InIndex = 2,
            IsIn = false,
            Label="is on",
            var_mem_offset_addr = 60,
            ConID = 2
        };
        public umsrBlockConnection NotIs_On_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = "Inverted: "+ API_Strings.BF_display__CONTROL_USER_LOGIN__dout__IS_ON_Desc,
            ShowDiagramLine = false,
            IsNot = true,
            BindingVar = "DigiStateOut_Bit18",
            CanInSet = true,
            BindingConnectionVar = "NotIs_On_OutConnection",
            InIndex = 18,
            IsIn = false,
            Label="",
            var_mem_offset_addr = 60,
            ConID = 18
        };
        /// <summary>
        /// Page outputs occupy bits 3 to 10. Page n uses selector n + 2 and mask 1 &lt;&lt; (n +
        /// 2), so page1 is selector 3 with 0x0008 and page8 is selector 10 with 0x0400.
        /// </summary>
        public umsrBlockConnection Page1_OutConnection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = API_Strings.BF_display__CONTROL_USER_LOGIN__dout__PAGE1_Desc,
            ShowDiagramLine = false,
            BindingVar = "DigiStateOut_Bit3",
            BindingConnectionVar = "Page1_OutConnection",
            InIndex = 3,
            IsIn = false,
            Label="page1",
            var_mem_offset_addr = 60,
            ConID = 3
        };
        /// <summary>
        /// The eight inverted page outputs are the only connections with HideWhenUnconnected set;
        /// the inverted status outputs such as NotIs_On_Connection do not have it.
        /// </summary>
        public umsrBlockConnection NotPage1_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = "Inverted: "+ API_Strings.BF_display__CONTROL_USER_LOGIN__dout__PAGE1_Desc,
            HideWhenUnconnected = true,
            ShowDiagramLine = false,
            IsNot = true,
            BindingVar = "DigiStateOut_Bit19",
            CanInSet = true,
            BindingConnectionVar = "NotPage1_OutConnection",
            InIndex = 19,
            IsIn = false,
            Label="",
            var_mem_offset_addr = 60,
            ConID = 19
        };
        /// <summary>
        /// Page2 uses selector 4 and mask 0x0010; its negated twin is 20.
        /// </summary>
        public umsrBlockConnection Page2_OutConnection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = API_Strings.BF_display__CONTROL_USER_LOGIN__dout__PAGE2_Desc,
            ShowDiagramLine = false,
            BindingVar = "DigiStateOut_Bit4",
            BindingConnectionVar = "Page2_OutConnection",
            InIndex = 4,
            IsIn = false,
            Label="page2",
            var_mem_offset_addr = 60,
            ConID = 4
        };
        public umsrBlockConnection NotPage2_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = "Inverted: "+ API_Strings.BF_display__CONTROL_USER_LOGIN__dout__PAGE2_Desc,
            HideWhenUnconnected = true,
            ShowDiagramLine = false,
            IsNot = true,
            BindingVar = "DigiStateOut_Bit20",
            CanInSet = true,
            BindingConnectionVar = "NotPage2_OutConnection",
            InIndex = 20,
            IsIn = false,
            Label="",
            var_mem_offset_addr = 60,
            ConID = 20
        };
        /// <summary>
        /// Page3 uses selector 5 and mask 0x0020; its negated twin is 21.
        /// </summary>
        public umsrBlockConnection Page3_OutConnection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = API_Strings.BF_display__CONTROL_USER_LOGIN__dout__PAGE3_Desc,
            ShowDiagramLine = false,
            BindingVar = "DigiStateOut_Bit5",
            BindingConnectionVar = "Page3_OutConnection",
            InIndex = 5,
            IsIn = false,
            Label="page3",
            var_mem_offset_addr = 60,
            ConID = 5
        };
        public umsrBlockConnection NotPage3_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = "Inverted: "+ API_Strings.BF_display__CONTROL_USER_LOGIN__dout__PAGE3_Desc,
            HideWhenUnconnected = true,
            ShowDiagramLine = false,
            IsNot = true,
            BindingVar = "DigiStateOut_Bit21",
            CanInSet = true,
            BindingConnectionVar = "NotPage3_OutConnection",
            InIndex = 21,
            IsIn = false,
            Label="",
            var_mem_offset_addr = 60,
            ConID = 21
        };
        /// <summary>
        /// Page4 uses selector 6 and mask 0x0040; its negated twin is 22.
        /// </summary>
        public umsrBlockConnection Page4_OutConnection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = API_Strings.BF_display__CONTROL_USER_LOGIN__dout__PAGE4_Desc,
            ShowDiagramLine = false,
            BindingVar = "DigiStateOut_Bit6",
            BindingConnectionVar = "Page4_OutConnection",
            InIndex = 6,
            IsIn = false,
            Label="page4",
            var_mem_offset_addr = 60,
            ConID = 6
        };
        public umsrBlockConnection NotPage4_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = "Inverted: "+ API_Strings.BF_display__CONTROL_USER_LOGIN__dout__PAGE4_Desc,
            HideWhenUnconnected = true,
            ShowDiagramLine = false,
            IsNot = true,
            BindingVar = "DigiStateOut_Bit22",
            CanInSet = true,
            BindingConnectionVar = "NotPage4_OutConnection",
            InIndex = 22,
            IsIn = false,
            Label="",
            var_mem_offset_addr = 60,
            ConID = 22
        };
        /// <summary>
        /// Page5 uses selector 7 and mask 0x0080; its negated twin is 23.
        /// </summary>
        public umsrBlockConnection Page5_OutConnection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = API_Strings.BF_display__CONTROL_USER_LOGIN__dout__PAGE5_Desc,
            ShowDiagramLine = false,
            BindingVar = "DigiStateOut_Bit7",
            BindingConnectionVar = "Page5_OutConnection",
            InIndex = 7,
            IsIn = false,
            Label="page5",
            var_mem_offset_addr = 60,
            ConID = 7
        };
        public umsrBlockConnection NotPage5_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = "Inverted: "+ API_Strings.BF_display__CONTROL_USER_LOGIN__dout__PAGE5_Desc,
            HideWhenUnconnected = true,
            ShowDiagramLine = false,
            IsNot = true,
            BindingVar = "DigiStateOut_Bit23",
            CanInSet = true,
            BindingConnectionVar = "NotPage5_OutConnection",
            InIndex = 23,
            IsIn = false,
            Label="",
            var_mem_offset_addr = 60,
            ConID = 23
        };
        /// <summary>
        /// Page6 uses selector 8 and mask 0x0100; its negated twin is 24.
        /// </summary>
        public umsrBlockConnection Page6_OutConnection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = API_Strings.BF_display__CONTROL_USER_LOGIN__dout__PAGE6_Desc,
            ShowDiagramLine = false,
            BindingVar = "DigiStateOut_Bit8",
            BindingConnectionVar = "Page6_OutConnection",
            InIndex = 8,
            IsIn = false,
            Label="page6",
            var_mem_offset_addr = 60,
            ConID = 8
        };
        public umsrBlockConnection NotPage6_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = "Inverted: "+ API_Strings.BF_display__CONTROL_USER_LOGIN__dout__PAGE6_Desc,
            HideWhenUnconnected = true,
            ShowDiagramLine = false,
            IsNot = true,
            BindingVar = "DigiStateOut_Bit24",
            CanInSet = true,
            BindingConnectionVar = "NotPage6_OutConnection",
            InIndex = 24,
            IsIn = false,
            Label="",
            var_mem_offset_addr = 60,
            ConID = 24
        };
        /// <summary>
        /// Page7 uses selector 9 and mask 0x0200; its negated twin is 25.
        /// </summary>
        public umsrBlockConnection Page7_OutConnection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = API_Strings.BF_display__CONTROL_USER_LOGIN__dout__PAGE7_Desc,
            ShowDiagramLine = false,
            BindingVar = "DigiStateOut_Bit9",
            BindingConnectionVar = "Page7_OutConnection",
            InIndex = 9,
            IsIn = false,
            Label="page7",
            var_mem_offset_addr = 60,
            ConID = 9
        };
        public umsrBlockConnection NotPage7_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = "Inverted: "+ API_Strings.BF_display__CONTROL_USER_LOGIN__dout__PAGE7_Desc,
            HideWhenUnconnected = true,
            ShowDiagramLine = false,
            IsNot = true,
            BindingVar = "DigiStateOut_Bit25",
            CanInSet = true,
            BindingConnectionVar = "NotPage7_OutConnection",
            InIndex = 25,
            IsIn = false,
            Label="",
            var_mem_offset_addr = 60,
            ConID = 25
        };
        /// <summary>
        /// Page8 uses selector 10 and mask 0x0400, the last page bit; its negated twin is 26.
        /// </summary>
        public umsrBlockConnection Page8_OutConnection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = API_Strings.BF_display__CONTROL_USER_LOGIN__dout__PAGE8_Desc,
            ShowDiagramLine = false,
            BindingVar = "DigiStateOut_Bit10",
            BindingConnectionVar = "Page8_OutConnection",
            InIndex = 10,
            IsIn = false,
            Label="page8",
            var_mem_offset_addr = 60,
            ConID = 10
        };
        public umsrBlockConnection NotPage8_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = "Inverted: "+ API_Strings.BF_display__CONTROL_USER_LOGIN__dout__PAGE8_Desc,
            HideWhenUnconnected = true,
            ShowDiagramLine = false,
            IsNot = true,
            BindingVar = "DigiStateOut_Bit26",
            CanInSet = true,
            BindingConnectionVar = "NotPage8_OutConnection",
            InIndex = 26,
            IsIn = false,
            Label="",
            var_mem_offset_addr = 60,
            ConID = 26
        };
        /// <summary>
        /// Selector 11, mask 0x0800, directly after the page bits; its negated twin is 27.
        /// </summary>
        public umsrBlockConnection Is_Enable_Login_OutConnection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = API_Strings.BF_display__CONTROL_USER_LOGIN__dout__IS_ENABLE_LOGIN_Desc,
            ShowDiagramLine = false,
            BindingVar = "DigiStateOut_Bit11",
            BindingConnectionVar = "Is_Enable_Login_OutConnection",
            InIndex = 11,
            IsIn = false,
            Label="Is Enable Login",
            var_mem_offset_addr = 60,
            ConID = 11
        };
        public umsrBlockConnection NotIs_Enable_Login_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = "Inverted: "+ API_Strings.BF_display__CONTROL_USER_LOGIN__dout__IS_ENABLE_LOGIN_Desc,
            ShowDiagramLine = false,
            IsNot = true,
            BindingVar = "DigiStateOut_Bit27",
            CanInSet = true,
            BindingConnectionVar = "NotIs_Enable_Login_OutConnection",
            InIndex = 27,
            IsIn = false,
            Label="",
            var_mem_offset_addr = 60,
            ConID = 27
        };
        /// <summary>
        /// Selector 12, mask 0x1000; its negated twin is 28.
        /// </summary>
        public umsrBlockConnection Is_User_OutConnection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = API_Strings.BF_display__CONTROL_USER_LOGIN__dout__IS_USER_Desc,
            ShowDiagramLine = false,
            BindingVar = "DigiStateOut_Bit12",
            BindingConnectionVar = "Is_User_OutConnection",
            InIndex = 12,
            IsIn = false,
            Label="Is User",
            var_mem_offset_addr = 60,
            ConID = 12
        };
        public umsrBlockConnection NotIs_User_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = "Inverted: "+ API_Strings.BF_display__CONTROL_USER_LOGIN__dout__IS_USER_Desc,
            ShowDiagramLine = false,
            IsNot = true,
            BindingVar = "DigiStateOut_Bit28",
            CanInSet = true,
            BindingConnectionVar = "NotIs_User_OutConnection",
            InIndex = 28,
            IsIn = false,
            Label="",
            var_mem_offset_addr = 60,
            ConID = 28
        };
        /// <summary>
        /// Selector 13, mask 0x2000. This is the highest DigiStateOut bit any output or digout_
        /// property of this block tests.
        /// </summary>
        public umsrBlockConnection Is_Admin_OutConnection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = API_Strings.BF_display__CONTROL_USER_LOGIN__dout__IS_ADMIN_Desc,
            ShowDiagramLine = false,
            BindingVar = "DigiStateOut_Bit13",
            BindingConnectionVar = "Is_Admin_OutConnection",
            InIndex = 13,
            IsIn = false,
            Label="Is Admin",
            var_mem_offset_addr = 60,
            ConID = 13
        };
        /// <summary>
        /// Selector 29 = 13 + 16, the last digital output. Selectors 30 and 31 have no case in any
        /// GetConValue overload.
        /// </summary>
        public umsrBlockConnection NotIs_Admin_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = "Inverted: "+ API_Strings.BF_display__CONTROL_USER_LOGIN__dout__IS_ADMIN_Desc,
            ShowDiagramLine = false,
            IsNot = true,
            BindingVar = "DigiStateOut_Bit29",
            CanInSet = true,
            BindingConnectionVar = "NotIs_Admin_OutConnection",
            InIndex = 29,
            IsIn = false,
            Label="",
            var_mem_offset_addr = 60,
            ConID = 29
        };
        /// <summary>
        /// Numeric output selector 32, reporting page_nr_var from offset 68. Default "1" matches
        /// the field initializer and SetDefaults. GetOutConnectionDataTyp reports int_type for 32,
        /// and the bool GetConValue overload yields true for any nonzero page number.
        /// </summary>
        public umsrBlockConnection Page_Nr_OutConnection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.int_type,
            DefaultValue = "1",
            BindingConnectionVar = "Page_Nr_OutConnection",
            Desc = API_Strings.BF_display__CONTROL_USER_LOGIN__nout__PAGE_NR__Desc,
            BindingVar = "page_nr_var",
            InIndex = 32,
            IsIn = true,
            Label="page nr",
            var_mem_offset_addr = 68,
            ConID = 32
        };
        /// <summary>
        /// Selector 35 reads user_key_var, the same field that input selector 9 sets, so the two
        /// connections always show one value.
        /// </summary>
        public umsrBlockConnection User_Key_OutConnection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.int_type,
            DefaultValue = "0",
            BindingConnectionVar = "User_Key_OutConnection",
            Desc = API_Strings.BF_display__CONTROL_USER_LOGIN__nout__USER_KEY__Desc,
            ShowDiagramLine = false,
            BindingVar = "user_key_var",
            InIndex = 35,
            IsIn = true,
            Label="user key",
            var_mem_offset_addr = 80,
            ConID = 35
        };
        /// <summary>
        /// Selector 36 reads admin_key_var, the field written by input selector 10.
        /// </summary>
        public umsrBlockConnection Admin_Key_OutConnection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.int_type,
            DefaultValue = "0",
            BindingConnectionVar = "Admin_Key_OutConnection",
            Desc = API_Strings.BF_display__CONTROL_USER_LOGIN__nout__ADMIN_KEY__Desc,
            ShowDiagramLine = false,
            BindingVar = "admin_key_var",
            InIndex = 36,
            IsIn = true,
            Label="admin key",
            var_mem_offset_addr = 84,
            ConID = 36
        };
        #endregion

        #region  -------------------- Intern Connections *-------------------
        
        /// <summary>
        /// Internal variables have no selector and appear in neither the input nor the output
        /// array. InitConnektionLists puts them in InternVariableList, and they are backed by uint
        /// fields at offsets 88, 92 and 96. CanEdit is false here.
        /// </summary>
        public umsrInternVarDesc Lastupdowntime_InternVarDesc { get; set; } = new umsrInternVarDesc()
        {
            DataType = BlockConnectionDataTyp.uint32_type,
            DefaultValue = "0",
            BindingConnectionVar = "Lastupdowntime_InternVarDesc",
            Desc = "Interner Zeitstempel für den nächsten Seitenwechsel in Mikrosekunden. Wird vom Controller verwaltet.",
            BindingVar = "lastupdowntime_var",
            CanEdit = false,
            Label="lastupdowntime",
        };
        /// <summary>
        /// Backed by internsettings_var at offset 92. It has CanEdit false, so it stays read-only
        /// in the variable list.
        /// </summary>
        public umsrInternVarDesc Internsettings_InternVarDesc { get; set; } = new umsrInternVarDesc()
        {
            DataType = BlockConnectionDataTyp.uint32_type,
            DefaultValue = "0",
            BindingConnectionVar = "Internsettings_InternVarDesc",
            Desc = "Interner Anmeldestatus: 0 = Benutzerverwaltung aus, 1 = nicht angemeldet, 2 = Benutzer, 3 = Admin. Wird vom Controller verwaltet.",
            BindingVar = "internsettings_var",
            CanEdit = false,
            Label="internsettings",
        };
        /// <summary>
        /// The only internal variable with CanEdit true. It is backed by page_settings_var at
        /// offset 96, the last 4-byte slot of the layout.
        /// </summary>
        public umsrInternVarDesc Page_Settings_InternVarDesc { get; set; } = new umsrInternVarDesc()
        {
            DataType = BlockConnectionDataTyp.uint32_type,
            DefaultValue = "0",
            BindingConnectionVar = "Page_Settings_InternVarDesc",
            Desc = API_Strings.BF_display__CONTROL_USER_LOGIN__setting__PAGE_SETTINGS__Desc,
            BindingVar = "page_settings_var",
            CanEdit = true,
            Label="page settings",
        };
        #endregion

        #endregion

        #region Variables

        #region  -------------------- normal Variables --------------------
        /// <summary>
        /// The backing fields mirror controller memory. Their initializers equal the values
        /// SetDefaults assigns, so on a new instance those setter calls return early and send
        /// nothing. Each *_memaddr value matches the literal offset in its property setter, from 68
        /// to 96 in 4-byte steps. The setters do not read these fields, so changing only a
        /// *_memaddr moves where WriteInValaue writes, not where the setter writes.
        /// </summary>
        int _page_nr_var = 1;
        public int page_nr_var_memaddr = 68;
        int _auto_time_var = 5000;
        public int auto_time_var_memaddr = 72;
        int _def_time_var = 15000;
        public int def_time_var_memaddr = 76;
        int _user_key_var = 0;
        public int user_key_var_memaddr = 80;
        int _admin_key_var = 0;
        public int admin_key_var_memaddr = 84;
        /// <summary>
        /// The three internal values are uint rather than int and are read with ToUInt32 in both
        /// detail methods.
        /// </summary>
        uint _lastupdowntime_var = 0;
        public int lastupdowntime_var_memaddr = 88;
        uint _internsettings_var = 0;
        public int internsettings_var_memaddr = 92;
        uint _page_settings_var = 0;
        public int page_settings_var_memaddr = 96;
        #endregion

        #endregion

        #region public methods

        /// <summary>
        /// Builds a block for the device with default data. Id is left as the base class sets it,
        /// so any setter write inside SetDefaults is addressed with that Id.
        /// </summary>
        public umsrBlock_Display_Control_User_Login(umsrSystem.umsrDevice dev) : base(dev)
        {
            SetDefaults();
        }

        /// <summary>
        /// SetDefaults already calls InitByExtCode with whatever ExtCode MetaInfo held before.
        /// Assigning the given ExtCode afterwards and calling InitByExtCode again makes that code
        /// take effect. Id is assigned first, so device writes made inside SetDefaults target this
        /// block's own addresses.
        /// </summary>
        public umsrBlock_Display_Control_User_Login(umsrSystem.umsrDevice dev, byte id, int ExtCode = 0) : base(dev)
        {
            Id = id;
            SetDefaults();
            MetaInfo.ExtCode = ExtCode;
            InitByExtCode();
        }

        /// <summary>
        /// The order matters. SetDefaults ends with InitConnektionLists, which sets every input's
        /// BlockId to 0xFF and ValSel to 0. Calling BlockInit afterwards keeps anything it sets on
        /// the connections from being reset by the defaults. InitByExtCode then runs once more with
        /// the ExtCode as it stands after BlockInit.
        /// </summary>
        public umsrBlock_Display_Control_User_Login(umsrDevice dev, byte id, byte[] ba) : base(dev)
        {
            Id = id;
            SetDefaults();
            BlockInit(id, ba);
            InitByExtCode();
        }

        /// <summary>
        /// Resets identity, metadata, parameters, inputs and variables to the values of a new login
        /// block, then rebuilds the connection arrays. It can run on a block already in use; in
        /// that case the variable setters send each changed value to the controller.
        /// </summary>
        public override void SetDefaults()
        {
            // DataLength is fixed at 40 for this block type, independent of the 54 bytes that the
            // detail methods read and write.
            DataLength = 40;
            BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_DISPLAY;
            BlockName = API_Strings.BFGroup__display__Name;
            BlockLabel = "disp";
            BlockDesc = API_Strings.BFGroup__display__Desc;
            FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_DISPLAY_CONTROL_USER_LOGIN;
            Name = API_Strings.BF_display__CONTROL_USER_LOGIN__Name;
            Desc = API_Strings.BF_display__CONTROL_USER_LOGIN__Desc;
            Label = "login";
            SymbolFile = "block_image/display_login.png";
            SymbolFileOrg = "block_image/display_login.png";
            ValueVataTyp = 0u;
            MetaInfo.Format = 3;
            MetaInfo.Name = API_Strings.BF_display__CONTROL_USER_LOGIN__DefaultName;
            MetaInfo.PosX = 0;
            MetaInfo.PosY = 0;
            MetaInfo.ImgAlt = 0;
            MetaInfo.SizeY = 100;
            MetaInfo.Unit = "";
            // Metadata fields are set to fixed values here; ImgAlt, position and unit start empty
            // or zero for every new login block.
            MetaInfo.Setting = 0xFFFF;
            
            
            // Param is cleared first, then the bit-field view, if one exists, is told that every
            // property changed. The null-conditional makes a missing ParamBitField a no-op.
            Param = 0;
            ParamBitField?.AllPropertychanged();
            // Clearing and then OR-ing 2 leaves DigiStateIn at 0x0002: only Backlight is on. This
            // matches the input DefaultValue strings, "1" for Backlight and "0" for the other six
            // digital inputs.
            DigiStateIn = 0;
            DigiStateIn = 0;
            DigiStateIn |= 2;
            // These assignments go through the property setters, not the fields. On a block whose
            // fields already hold these values nothing happens. On a reused block each changed
            // value is written to the controller and raises PropertyChanged; for example, if
            // page_nr_var was 3, SetDefaults sends 1 to Id * 200 + 68.
            page_nr_var = 1;
            auto_time_var = 5000;
            def_time_var = 15000;
            user_key_var = 0;
            admin_key_var = 0;
            lastupdowntime_var = 0;
            internsettings_var = 0;
            page_settings_var = 0;
            
            // Rebuilds the In, Out and intern arrays and clears all input wiring. Because this
            // happens inside SetDefaults, any wiring loaded before a SetDefaults call is lost.
            InitConnektionLists();
            // Runs with the ExtCode currently in MetaInfo. The constructors that take an ExtCode
            // or byte data call InitByExtCode again after changing it.
            InitByExtCode();
        }

        /// <summary>
        /// Reads the detail area from ba starting at pos and leaves pos just past it. The area is
        /// eight 4-byte values (32 bytes) in slot order 68 to 96, then eleven BlockId/ValSel pairs
        /// (22 bytes), 54 bytes in all; pos 10 in gives 64 out. Fields are assigned directly, so
        /// nothing is sent to the controller and no PropertyChanged is raised. ba needs at least
        /// pos + 54 bytes, or BitConverter or the indexer throws.
        /// </summary>
        public override void InitBlockDetails(byte id, byte[] ba, ref int pos)
        {
            // BitConverter decodes in the host's byte order, so the bytes must be in that order,
            // the same order GetBlockDetails produces.
            _page_nr_var = BitConverter.ToInt32(ba, pos);
            pos += 4;
            _auto_time_var = BitConverter.ToInt32(ba, pos);
            pos += 4;
            _def_time_var = BitConverter.ToInt32(ba, pos);
            pos += 4;
            _user_key_var = BitConverter.ToInt32(ba, pos);
            pos += 4;
            _admin_key_var = BitConverter.ToInt32(ba, pos);
            pos += 4;
            // The internal values are read unsigned, so a stored 0xFFFFFFFF comes back as
            // 4294967295 rather than -1.
            _lastupdowntime_var = BitConverter.ToUInt32(ba, pos);
            pos += 4;
            _internsettings_var = BitConverter.ToUInt32(ba, pos);
            pos += 4;
            _page_settings_var = BitConverter.ToUInt32(ba, pos);
            pos += 4;
            // Wiring pairs follow in input selector order 0 to 10, which is also the order of
            // connection offsets 100 to 120 and the order GetBlockDetails writes them. Reordering
            // one method without the others shifts every later pair.
            Invert_Connection.BlockId =  ba[pos];
            pos += 1;
            Invert_Connection.ValSel = ba[pos];
            pos += 1;
            Backlight_Connection.BlockId =  ba[pos];
            pos += 1;
            Backlight_Connection.ValSel = ba[pos];
            pos += 1;
            Onoff_Connection.BlockId =  ba[pos];
            pos += 1;
            Onoff_Connection.ValSel = ba[pos];
            pos += 1;
            Automatic_Connection.BlockId =  ba[pos];
            pos += 1;
            Automatic_Connection.ValSel = ba[pos];
            pos += 1;
            Next_Page_Connection.BlockId =  ba[pos];
            pos += 1;
            Next_Page_Connection.ValSel = ba[pos];
            pos += 1;
            Prev_Page_Connection.BlockId =  ba[pos];
            pos += 1;
            Prev_Page_Connection.ValSel = ba[pos];
            pos += 1;
            Enable_Login_Connection.BlockId =  ba[pos];
            pos += 1;
            Enable_Login_Connection.ValSel = ba[pos];
            pos += 1;
            Auto_Time_Connection.BlockId =  ba[pos];
            pos += 1;
            Auto_Time_Connection.ValSel = ba[pos];
            pos += 1;
            Def_Time_Connection.BlockId =  ba[pos];
            pos += 1;
            Def_Time_Connection.ValSel = ba[pos];
            pos += 1;
            User_Key_Connection.BlockId =  ba[pos];
            pos += 1;
            User_Key_Connection.ValSel = ba[pos];
            pos += 1;
            Admin_Key_Connection.BlockId =  ba[pos];
            pos += 1;
            Admin_Key_Connection.ValSel = ba[pos];
            pos += 1;
            
        }

        /// <summary>
        /// Daten updaten, wenn sie sich auf dem Controller geändert haben
        /// </summary>
        public override void BlockDataDetailsUpdate(byte[] ba, ref int pos)
        {
            
            // Consumes only the 32 bytes of variables, not the wiring pairs, so pos ends exactly
            // 32 bytes further on. Each value is compared with its field; when different, it is
            // stored directly and announced with OnPropertyChanged. Bypassing the setters keeps a
            // value that came from the controller from being written straight back to it.
            int val_page_nr_var = BitConverter.ToInt32(ba, pos);
            pos += 4;
            if (_page_nr_var != val_page_nr_var)
            {
                _page_nr_var = val_page_nr_var;
                OnPropertyChanged("page_nr_var");
            }
            
            int val_auto_time_var = BitConverter.ToInt32(ba, pos);
            pos += 4;
            if (_auto_time_var != val_auto_time_var)
            {
                _auto_time_var = val_auto_time_var;
                OnPropertyChanged("auto_time_var");
            }
            
            int val_def_time_var = BitConverter.ToInt32(ba, pos);
            pos += 4;
            if (_def_time_var != val_def_time_var)
            {
                _def_time_var = val_def_time_var;
                OnPropertyChanged("def_time_var");
            }
            
            int val_user_key_var = BitConverter.ToInt32(ba, pos);
            pos += 4;
            if (_user_key_var != val_user_key_var)
            {
                _user_key_var = val_user_key_var;
                OnPropertyChanged("user_key_var");
            }
            
            int val_admin_key_var = BitConverter.ToInt32(ba, pos);
            pos += 4;
            if (_admin_key_var != val_admin_key_var)
            {
                _admin_key_var = val_admin_key_var;
                OnPropertyChanged("admin_key_var");
            }
            
            // The three internal values use the same compare-then-notify pattern, compared as
            // uint.
            uint val_lastupdowntime_var = BitConverter.ToUInt32(ba, pos);
            pos += 4;
            if (_lastupdowntime_var != val_lastupdowntime_var)
            {
                _lastupdowntime_var = val_lastupdowntime_var;
                OnPropertyChanged("lastupdowntime_var");
            }
            
            uint val_internsettings_var = BitConverter.ToUInt32(ba, pos);
            pos += 4;
            if (_internsettings_var != val_internsettings_var)
            {
                _internsettings_var = val_internsettings_var;
                OnPropertyChanged("internsettings_var");
            }
            
            uint val_page_settings_var = BitConverter.ToUInt32(ba, pos);
            pos += 4;
            if (_page_settings_var != val_page_settings_var)
            {
                _page_settings_var = val_page_settings_var;
                OnPropertyChanged("page_settings_var");
            }
            
        }
        
        /// <summary>
        /// The inverse of InitBlockDetails: writes the same 54 bytes in the same order at pos and
        /// advances pos by 54. Values come from the property getters, and BitConverter encodes them
        /// in host byte order. ba must have room from pos onward, or BlockCopy or the indexer
        /// throws.
        /// </summary>
        public override void GetBlockDetails(byte id, byte[] ba, ref int pos)
        {
            // BitConverter.GetBytes on an int or uint always returns 4 bytes, which matches the
            // fixed pos += 4 that follows.
            var arr_page_nr_var = BitConverter.GetBytes(page_nr_var);
            Buffer.BlockCopy(arr_page_nr_var, 0, ba, pos, arr_page_nr_var.Length);
            pos += 4;
            
            var arr_auto_time_var = BitConverter.GetBytes(auto_time_var);
            Buffer.BlockCopy(arr_auto_time_var, 0, ba, pos, arr_auto_time_var.Length);
            pos += 4;
            
            var arr_def_time_var = BitConverter.GetBytes(def_time_var);
            Buffer.BlockCopy(arr_def_time_var, 0, ba, pos, arr_def_time_var.Length);
            pos += 4;
            
            var arr_user_key_var = BitConverter.GetBytes(user_key_var);
            Buffer.BlockCopy(arr_user_key_var, 0, ba, pos, arr_user_key_var.Length);
            pos += 4;
            
            var arr_admin_key_var = BitConverter.GetBytes(admin_key_var);
            Buffer.BlockCopy(arr_admin_key_var, 0, ba, pos, arr_admin_key_var.Length);
            pos += 4;
            
            // The internal uint values are written the same way; a uint and an int with the same
            // bits give the same 4 bytes.
            var arr_lastupdowntime_var = BitConverter.GetBytes(lastupdowntime_var);
            Buffer.BlockCopy(arr_lastupdowntime_var, 0, ba, pos, arr_lastupdowntime_var.Length);
            pos += 4;
            
            var arr_internsettings_var = BitConverter.GetBytes(internsettings_var);
            Buffer.BlockCopy(arr_internsettings_var, 0, ba, pos, arr_internsettings_var.Length);
            pos += 4;
            
            var arr_page_settings_var = BitConverter.GetBytes(page_settings_var);
            Buffer.BlockCopy(arr_page_settings_var, 0, ba, pos, arr_page_settings_var.Length);
            pos += 4;
            // Wiring is written as one byte each for BlockId and ValSel, in input selector order.
            // Values above 255 cannot occur because both are bytes.
            ba[pos] = Invert_Connection.BlockId;
            pos +=1;
            ba[pos] = Invert_Connection.ValSel;
            pos +=1;
            ba[pos] = Backlight_Connection.BlockId;
            pos +=1;
            ba[pos] = Backlight_Connection.ValSel;
            pos +=1;
            ba[pos] = Onoff_Connection.BlockId;
            pos +=1;
            ba[pos] = Onoff_Connection.ValSel;
            pos +=1;
            ba[pos] = Automatic_Connection.BlockId;
            pos +=1;
            ba[pos] = Automatic_Connection.ValSel;
            pos +=1;
            ba[pos] = Next_Page_Connection.BlockId;
            pos +=1;
            ba[pos] = Next_Page_Connection.ValSel;
            pos +=1;
            ba[pos] = Prev_Page_Connection.BlockId;
            pos +=1;
            ba[pos] = Prev_Page_Connection.ValSel;
            pos +=1;
            ba[pos] = Enable_Login_Connection.BlockId;
            pos +=1;
            ba[pos] = Enable_Login_Connection.ValSel;
            pos +=1;
            ba[pos] = Auto_Time_Connection.BlockId;
            pos +=1;
            ba[pos] = Auto_Time_Connection.ValSel;
            pos +=1;
            ba[pos] = Def_Time_Connection.BlockId;
            pos +=1;
            ba[pos] = Def_Time_Connection.ValSel;
            pos +=1;
            ba[pos] = User_Key_Connection.BlockId;
            pos +=1;
            ba[pos] = User_Key_Connection.ValSel;
            pos +=1;
            ba[pos] = Admin_Key_Connection.BlockId;
            pos +=1;
            ba[pos] = Admin_Key_Connection.ValSel;
            pos +=1;
        }

        #region  -------------------- Inputs/Outputs --------------------

        #region  ++++++++++++++++++++++ Inputs ++++++++++++++++++++++++++

        
        /// <summary>
        /// Bindable view of bit 0x0001 of DigiStateIn. The setter changes the bit and raises
        /// PropertyChanged only when the value differs. It does not contact the controller;
        /// WriteInValaue is what sends DigiStateIn.
        /// </summary>
        public bool digin_Invert
        {
            get
            {
                return (DigiStateIn & 0x0001) != 0;
            }
            set
            {
                bool val = ((DigiStateIn & 0x0001) != 0);

                if (value != val)
                {
                    // ~0x0001 is the int -2. The unchecked cast turns it into the ushort 0xFFFE,
                    // which clears bit 0 and keeps bits 1 to 15. Without unchecked, converting the
                    // negative constant is a compile-time error.
                    if (value) DigiStateIn |= 0x0001; else DigiStateIn &= unchecked((ushort)(~0x0001));
                    OnPropertyChanged("digin_Invert");
                }
            }
        }

        /// <summary>
        /// Same pattern for bit 0x0002 (selector 1). Its default is set, because SetDefaults ORs 2
        /// into DigiStateIn.
        /// </summary>
        public bool digin_Backlight
        {
            get
            {
                return (DigiStateIn & 0x0002) != 0;
            }
            set
            {
                bool val = ((DigiStateIn & 0x0002) != 0);

                if (value != val)
                {
                    if (value) DigiStateIn |= 0x0002; else DigiStateIn &= unchecked((ushort)(~0x0002));
                    OnPropertyChanged("digin_Backlight");
                }
            }
        }

        /// <summary>
        /// Same pattern for bit 0x0004 (selector 2).
        /// </summary>
        public bool digin_Onoff
        {
            get
            {
                return (DigiStateIn & 0x0004) != 0;
            }
            set
            {
                bool val = ((DigiStateIn & 0x0004) != 0);

                if (value != val)
                {
                    if (value) DigiStateIn |= 0x0004; else DigiStateIn &= unchecked((ushort)(~0x0004));
                    OnPropertyChanged("digin_Onoff");
                }
            }
        }

        /// <summary>
        /// Same pattern for bit 0x0008 (selector 3).
        /// </summary>
        public bool digin_Automatic
        {
            get
            {
                return (DigiStateIn & 0x0008) != 0;
            }
            set
            {
                bool val = ((DigiStateIn & 0x0008) != 0);

                if (value != val)
                {
                    if (value) DigiStateIn |= 0x0008; else DigiStateIn &= unchecked((ushort)(~0x0008));
                    OnPropertyChanged("digin_Automatic");
                }
            }
        }

        /// <summary>
        /// Bit 0x0010 (selector 4). Setting it here flips only the local bit and does not send it
        /// to the controller.
        /// </summary>
        public bool digin_Next_Page
        {
            get
            {
                return (DigiStateIn & 0x0010) != 0;
            }
            set
            {
                bool val = ((DigiStateIn & 0x0010) != 0);

                if (value != val)
                {
                    if (value) DigiStateIn |= 0x0010; else DigiStateIn &= unchecked((ushort)(~0x0010));
                    OnPropertyChanged("digin_Next_Page");
                }
            }
        }

        /// <summary>
        /// Bit 0x0020 (selector 5), with the same local-only behaviour.
        /// </summary>
        public bool digin_Prev_Page
        {
            get
            {
                return (DigiStateIn & 0x0020) != 0;
            }
            set
            {
                bool val = ((DigiStateIn & 0x0020) != 0);

                if (value != val)
                {
                    if (value) DigiStateIn |= 0x0020; else DigiStateIn &= unchecked((ushort)(~0x0020));
                    OnPropertyChanged("digin_Prev_Page");
                }
            }
        }

        /// <summary>
        /// Bit 0x0040 (selector 6), the highest DigiStateIn bit this block uses.
        /// </summary>
        public bool digin_Enable_Login
        {
            get
            {
                return (DigiStateIn & 0x0040) != 0;
            }
            set
            {
                bool val = ((DigiStateIn & 0x0040) != 0);

                if (value != val)
                {
                    if (value) DigiStateIn |= 0x0040; else DigiStateIn &= unchecked((ushort)(~0x0040));
                    OnPropertyChanged("digin_Enable_Login");
                }
            }
        }

        #endregion // Inputs

        #region  ++++++++++++++++++++++ Outputs ++++++++++++++++++++++++++

        /// <summary>
        /// Read-only view of DigiStateOut bit 0x0001. This class never assigns DigiStateOut, so the
        /// outputs only change where the base class updates that word.
        /// </summary>
        public bool digout_Is_Invert
        {
            get
            {
                return (DigiStateOut & 0x0001) != 0;
            }
        }
        /// <summary>
        /// Bit 0x0002, the same bit that output selector 1 reads.
        /// </summary>
        public bool digout_Is_Backlight
        {
            get
            {
                return (DigiStateOut & 0x0002) != 0;
            }
        }
        /// <summary>
        /// Bit 0x0004, the same bit that output selector 2 reads.
        /// </summary>
        public bool digout_Is_On
        {
            get
            {
                return (DigiStateOut & 0x0004) != 0;
            }
        }
        /// <summary>
        /// Page flags begin here: page1 is bit 0x0008, and each later page doubles the mask, up to
        /// page8 at 0x0400.
        /// </summary>
        public bool digout_Page1
        {
            get
            {
                return (DigiStateOut & 0x0008) != 0;
            }
        }
        public bool digout_Page2
        {
            get
            {
                return (DigiStateOut & 0x0010) != 0;
            }
        }
        public bool digout_Page3
        {
            get
            {
                return (DigiStateOut & 0x0020) != 0;
            }
        }
        public bool digout_Page4
        {
            get
            {
                return (DigiStateOut & 0x0040) != 0;
            }
        }
        /// <summary>
        /// Page5 is 0x0080 = 1 &lt;&lt; 7, matching output selector 7.
        /// </summary>
        public bool digout_Page5
        {
            get
            {
                return (DigiStateOut & 0x0080) != 0;
            }
        }
        public bool digout_Page6
        {
            get
            {
                return (DigiStateOut & 0x0100) != 0;
            }
        }
        public bool digout_Page7
        {
            get
            {
                return (DigiStateOut & 0x0200) != 0;
            }
        }
        /// <summary>
        /// Page8 is 0x0400 = 1 &lt;&lt; 10, matching output selector 10.
        /// </summary>
        public bool digout_Page8
        {
            get
            {
                return (DigiStateOut & 0x0400) != 0;
            }
        }
        /// <summary>
        /// Bit 0x0800, matching output selector 11 and negated selector 27.
        /// </summary>
        public bool digout_Is_Enable_Login
        {
            get
            {
                return (DigiStateOut & 0x0800) != 0;
            }
        }
        /// <summary>
        /// Bit 0x1000, matching output selector 12.
        /// </summary>
        public bool digout_Is_User
        {
            get
            {
                return (DigiStateOut & 0x1000) != 0;
            }
        }
        /// <summary>
        /// Bit 0x2000, matching output selector 13.
        /// </summary>
        public bool digout_Is_Admin
        {
            get
            {
                return (DigiStateOut & 0x2000) != 0;
            }
        }
        #endregion // Outputs

        #endregion // Inputs/Outputs

        #region   -------------------- normal Variables getters/setters --------------------

        /// <summary>
        /// An equal value returns before anything is sent. Otherwise the 4 bytes go to the
        /// controller at Id * 200 + 68 (Id 5 gives 1068), and only then are the field and
        /// PropertyChanged updated. If Device or its commands is null, the null-conditional skips
        /// the write and only the local value changes.
        /// </summary>
        public int page_nr_var
        {
            get => _page_nr_var;
            set
            {
                if (_page_nr_var == value) return;
                Device?.commands?.umsr_BlockSetBlockConfig(Id * 200u + 68u, 4u, BitConverter.GetBytes(value));
                _page_nr_var = value;
                OnPropertyChanged("page_nr_var");
            }
        }
        /// <summary>
        /// Offset 72. Any int is accepted, including zero and negative values; no range is checked
        /// here.
        /// </summary>
        public int auto_time_var
        {
            get => _auto_time_var;
            set
            {
                if (_auto_time_var == value) return;
                Device?.commands?.umsr_BlockSetBlockConfig(Id * 200u + 72u, 4u, BitConverter.GetBytes(value));
                _auto_time_var = value;
                OnPropertyChanged("auto_time_var");
            }
        }
        /// <summary>
        /// Offset 76, written on every real change, including changes made through SetInConValue
        /// with selector 8.
        /// </summary>
        public int def_time_var
        {
            get => _def_time_var;
            set
            {
                if (_def_time_var == value) return;
                Device?.commands?.umsr_BlockSetBlockConfig(Id * 200u + 76u, 4u, BitConverter.GetBytes(value));
                _def_time_var = value;
                OnPropertyChanged("def_time_var");
            }
        }
        /// <summary>
        /// Offset 80. This is the single backing value for both input selector 9 and output
        /// selector 35.
        /// </summary>
        public int user_key_var
        {
            get => _user_key_var;
            set
            {
                if (_user_key_var == value) return;
                Device?.commands?.umsr_BlockSetBlockConfig(Id * 200u + 80u, 4u, BitConverter.GetBytes(value));
                _user_key_var = value;
                OnPropertyChanged("user_key_var");
            }
        }
        /// <summary>
        /// Offset 84, shared by input selector 10 and output selector 36.
        /// </summary>
        public int admin_key_var
        {
            get => _admin_key_var;
            set
            {
                if (_admin_key_var == value) return;
                Device?.commands?.umsr_BlockSetBlockConfig(Id * 200u + 84u, 4u, BitConverter.GetBytes(value));
                _admin_key_var = value;
                OnPropertyChanged("admin_key_var");
            }
        }
        /// <summary>
        /// Offset 88. BitConverter.GetBytes on a uint also yields 4 bytes, matching the size
        /// argument 4u.
        /// </summary>
        public uint lastupdowntime_var
        {
            get => _lastupdowntime_var;
            set
            {
                if (_lastupdowntime_var == value) return;
                Device?.commands?.umsr_BlockSetBlockConfig(Id * 200u + 88u, 4u, BitConverter.GetBytes(value));
                _lastupdowntime_var = value;
                OnPropertyChanged("lastupdowntime_var");
            }
        }
        /// <summary>
        /// Offset 92, same write-then-notify order as the other setters.
        /// </summary>
        public uint internsettings_var
        {
            get => _internsettings_var;
            set
            {
                if (_internsettings_var == value) return;
                Device?.commands?.umsr_BlockSetBlockConfig(Id * 200u + 92u, 4u, BitConverter.GetBytes(value));
                _internsettings_var = value;
                OnPropertyChanged("internsettings_var");
            }
        }
        /// <summary>
        /// Offset 96, the last slot. Id * 200u + 96u stays well inside uint range, since the
        /// largest byte Id gives 255 * 200 + 96 = 51096.
        /// </summary>
        public uint page_settings_var
        {
            get => _page_settings_var;
            set
            {
                if (_page_settings_var == value) return;
                Device?.commands?.umsr_BlockSetBlockConfig(Id * 200u + 96u, 4u, BitConverter.GetBytes(value));
                _page_settings_var = value;
                OnPropertyChanged("page_settings_var");
            }
        }

        #endregion
        #region   -------------------- Connections --------------------

        /// <summary>
        /// Rebuilds the three connection arrays from the connection properties. Inputs are reset
        /// and added in selector order 0 to 10, so InConnectionList[i] has InIndex i. Outputs are
        /// added in pairs (plain, Not) followed by the three numeric outputs, so their positions do
        /// not equal their selectors; NotIs_Invert_Connection sits at position 1 but has selector
        /// 16.
        /// </summary>
        public void InitConnektionLists()
        {
            List<umsrBlockConnection> inbasic = new List<umsrBlockConnection>();
            List<umsrBlockConnection> outbasic = new List<umsrBlockConnection>();
            List<umsrInternVarDesc> intern = new List<umsrInternVarDesc>();
            // Each input gets BlockId 0xFF and ValSel 0 here, which replaces any wiring read
            // before. Output connections are not reset.
            Invert_Connection.BlockId = 0xFF;
            Invert_Connection.ValSel = 0;
            inbasic.Add(Invert_Connection);
            Backlight_Connection.BlockId = 0xFF;
            Backlight_Connection.ValSel = 0;
            inbasic.Add(Backlight_Connection);
            Onoff_Connection.BlockId = 0xFF;
            Onoff_Connection.ValSel = 0;
            inbasic.Add(Onoff_Connection);
            Automatic_Connection.BlockId = 0xFF;
            Automatic_Connection.ValSel = 0;
            inbasic.Add(Automatic_Connection);
            Next_Page_Connection.BlockId = 0xFF;
            Next_Page_Connection.ValSel = 0;
            inbasic.Add(Next_Page_Connection);
            Prev_Page_Connection.BlockId = 0xFF;
            Prev_Page_Connection.ValSel = 0;
            inbasic.Add(Prev_Page_Connection);
            Enable_Login_Connection.BlockId = 0xFF;
            Enable_Login_Connection.ValSel = 0;
            inbasic.Add(Enable_Login_Connection);
            Auto_Time_Connection.BlockId = 0xFF;
            Auto_Time_Connection.ValSel = 0;
            inbasic.Add(Auto_Time_Connection);
            Def_Time_Connection.BlockId = 0xFF;
            Def_Time_Connection.ValSel = 0;
            inbasic.Add(Def_Time_Connection);
            User_Key_Connection.BlockId = 0xFF;
            User_Key_Connection.ValSel = 0;
            inbasic.Add(User_Key_Connection);
            Admin_Key_Connection.BlockId = 0xFF;
            Admin_Key_Connection.ValSel = 0;
            inbasic.Add(Admin_Key_Connection);
            // Output order here decides display order only. Lookups by selector go through the
            // switch statements, not through this array.
            outbasic.Add(Is_Invert_OutConnection);
            outbasic.Add(NotIs_Invert_Connection);
            outbasic.Add(Is_Backlight_OutConnection);
            outbasic.Add(NotIs_Backlight_Connection);
            outbasic.Add(Is_On_OutConnection);
            outbasic.Add(NotIs_On_Connection);
            outbasic.Add(Page1_OutConnection);
            outbasic.Add(NotPage1_Connection);
            outbasic.Add(Page2_OutConnection);
            outbasic.Add(NotPage2_Connection);
            outbasic.Add(Page3_OutConnection);
            outbasic.Add(NotPage3_Connection);
            outbasic.Add(Page4_OutConnection);
            outbasic.Add(NotPage4_Connection);
            outbasic.Add(Page5_OutConnection);
            outbasic.Add(NotPage5_Connection);
            outbasic.Add(Page6_OutConnection);
            outbasic.Add(NotPage6_Connection);
            outbasic.Add(Page7_OutConnection);
            outbasic.Add(NotPage7_Connection);
            outbasic.Add(Page8_OutConnection);
            outbasic.Add(NotPage8_Connection);
            outbasic.Add(Is_Enable_Login_OutConnection);
            outbasic.Add(NotIs_Enable_Login_Connection);
            outbasic.Add(Is_User_OutConnection);
            outbasic.Add(NotIs_User_Connection);
            outbasic.Add(Is_Admin_OutConnection);
            outbasic.Add(NotIs_Admin_Connection);
            outbasic.Add(Page_Nr_OutConnection);
            outbasic.Add(User_Key_OutConnection);
            outbasic.Add(Admin_Key_OutConnection);
            intern.Add(Lastupdowntime_InternVarDesc);
            intern.Add(Internsettings_InternVarDesc);
            intern.Add(Page_Settings_InternVarDesc);
            // With the connections defined above, this gives 3 numeric outputs (32, 35, 36), 4
            // numeric inputs (7 to 10), 28 digital outputs and 7 digital inputs. The counts follow
            // each connection's DataType, so changing a type changes these totals.
            NumericOutConnectionCount = outbasic.Where(b => b.DataType != BlockConnectionDataTyp.dig_type).Count();
            NumericInConnectionCout = inbasic.Where(b => b.DataType != BlockConnectionDataTyp.dig_type).Count();
            DigitalOutConnectionCount = outbasic.Where(b => b.DataType == BlockConnectionDataTyp.dig_type).Count();
            DigitalInConnectionCount = inbasic.Where(b => b.DataType == BlockConnectionDataTyp.dig_type).Count();
            // Both loops point each input and output connection back at this block. The internal
            // variable descriptors are not given a parent.
            foreach (umsrBlockConnection item in inbasic)
            {
                item.parentblock = this;
            }
            foreach (umsrBlockConnection item in outbasic)
            {
                item.parentblock = this;
            }
            // Fresh arrays replace the previous ones on every call, so references held to the old
            // arrays keep the old set.
            InConnectionList = inbasic.ToArray();
            OutConnectionList = outbasic.ToArray();
            InternVariableList = intern.ToArray();
        }

        /// <summary>
        /// Selectors here are input InIndex values 0 to 10. Digital selectors test their
        /// DigiStateIn bit, and numeric ones report whether the variable is nonzero; auto_time_var
        /// 5000 gives true. An unknown selector returns false and leaves val untouched.
        /// </summary>
        public override bool GetInConValue(int valsel, ref Boolean val)
        {
            switch (valsel)
            {
                case 0: // -- Invert
                    val = (DigiStateIn & 0x0001) != 0;
                    return true;
                case 1: // -- Backlight
                    val = (DigiStateIn & 0x0002) != 0;
                    return true;
                case 2: // -- OnOff
                    val = (DigiStateIn & 0x0004) != 0;
                    return true;
                case 3: // -- Automatic
                    val = (DigiStateIn & 0x0008) != 0;
                    return true;
                case 4: // -- Next Page
                    val = (DigiStateIn & 0x0010) != 0;
                    return true;
                case 5: // -- Prev Page
                    val = (DigiStateIn & 0x0020) != 0;
                    return true;
                case 6: // -- Enable Login
                    val = (DigiStateIn & 0x0040) != 0;
                    return true;
                case 7: // -- auto time
                    // A numeric input converted to bool is true for any nonzero value, negatives
                    // included.
                    val = auto_time_var != 0;
                    return true;
                case 8: // -- def time
                    val = def_time_var != 0;
                    return true;
                case 9: // -- user key
                    val = user_key_var != 0;
                    return true;
                case 10: // -- admin key
                    val = admin_key_var != 0;
                    return true;
                default:
                    return false;
            }

        }
        /// <summary>
        /// Digital selectors become 1 or 0; numeric selectors return the variable unchanged.
        /// </summary>
        public override bool GetInConValue(int valsel, ref Int32 val)
        {
            switch (valsel)
            {
                case 0: // -- Invert
                    val = (DigiStateIn & 0x0001) != 0 ? 1 : 0;
                    return true;
                case 1: // -- Backlight
                    val = (DigiStateIn & 0x0002) != 0 ? 1 : 0;
                    return true;
                case 2: // -- OnOff
                    val = (DigiStateIn & 0x0004) != 0 ? 1 : 0;
                    return true;
                case 3: // -- Automatic
                    val = (DigiStateIn & 0x0008) != 0 ? 1 : 0;
                    return true;
                case 4: // -- Next Page
                    val = (DigiStateIn & 0x0010) != 0 ? 1 : 0;
                    return true;
                case 5: // -- Prev Page
                    val = (DigiStateIn & 0x0020) != 0 ? 1 : 0;
                    return true;
                case 6: // -- Enable Login
                    val = (DigiStateIn & 0x0040) != 0 ? 1 : 0;
                    return true;
                case 7: // -- auto time
                    val = auto_time_var;
                    return true;
                case 8: // -- def time
                    val = def_time_var;
                    return true;
                case 9: // -- user key
                    val = user_key_var;
                    return true;
                case 10: // -- admin key
                    val = admin_key_var;
                    return true;
                default:
                    return false;
            }

        }
        /// <summary>
        /// Digital selectors become 1.0f or 0.0f. The int variables convert implicitly to float,
        /// which is exact only up to 16777216 in magnitude; for example, 16777217 reads as
        /// 16777216.
        /// </summary>
        public override bool GetInConValue(int valsel, ref Single val)
        {
            switch (valsel)
            {
                case 0: // -- Invert
                    val = (DigiStateIn & 0x0001) != 0 ? 1.0f : 0.0f;
                    return true;
                case 1: // -- Backlight
                    val = (DigiStateIn & 0x0002) != 0 ? 1.0f : 0.0f;
                    return true;
                case 2: // -- OnOff
                    val = (DigiStateIn & 0x0004) != 0 ? 1.0f : 0.0f;
                    return true;
                case 3: // -- Automatic
                    val = (DigiStateIn & 0x0008) != 0 ? 1.0f : 0.0f;
                    return true;
                case 4: // -- Next Page
                    val = (DigiStateIn & 0x0010) != 0 ? 1.0f : 0.0f;
                    return true;
                case 5: // -- Prev Page
                    val = (DigiStateIn & 0x0020) != 0 ? 1.0f : 0.0f;
                    return true;
                case 6: // -- Enable Login
                    val = (DigiStateIn & 0x0040) != 0 ? 1.0f : 0.0f;
                    return true;
                case 7: // -- auto time
                    val = auto_time_var;
                    return true;
                case 8: // -- def time
                    val = def_time_var;
                    return true;
                case 9: // -- user key
                    val = user_key_var;
                    return true;
                case 10: // -- admin key
                    val = admin_key_var;
                    return true;
                default:
                    return false;
            }

        }

        /// <summary>
        /// An unknown selector returns 0, the same as a clear bit or a zero variable, so callers
        /// cannot tell them apart. The ref overloads report that case through their bool result
        /// instead.
        /// </summary>
        public override double GetInConValue(int valsel)
        {
            switch (valsel)
            {
                case 0: // -- Invert
                    return (DigiStateIn & 0x0001) != 0 ? 1 : 0;
                case 1: // -- Backlight
                    return (DigiStateIn & 0x0002) != 0 ? 1 : 0;
                case 2: // -- OnOff
                    return (DigiStateIn & 0x0004) != 0 ? 1 : 0;
                case 3: // -- Automatic
                    return (DigiStateIn & 0x0008) != 0 ? 1 : 0;
                case 4: // -- Next Page
                    return (DigiStateIn & 0x0010) != 0 ? 1 : 0;
                case 5: // -- Prev Page
                    return (DigiStateIn & 0x0020) != 0 ? 1 : 0;
                case 6: // -- Enable Login
                    return (DigiStateIn & 0x0040) != 0 ? 1 : 0;
                case 7: // -- auto time
                    return auto_time_var;
                case 8: // -- def time
                    return def_time_var;
                case 9: // -- user key
                    return user_key_var;
                case 10: // -- admin key
                    return admin_key_var;
                default:
                    break;
            }
            return 0;
        }

        /// <summary>
        /// Digital selectors change only the local DigiStateIn bit, with no PropertyChanged and no
        /// device write; WriteInValaue sends it. Numeric selectors go through the setters, so true
        /// stores 1 and is written to the controller at once; selector 7 with true sets
        /// auto_time_var to 1. Unknown selectors are ignored.
        /// </summary>
        public override void SetInConValue(int valsel, Boolean val)
        {
            switch (valsel)
            {
                case 0: // -- Invert
                    if (val)
                        DigiStateIn |= 0x0001;
                    else
                        DigiStateIn &= unchecked((ushort)(~0x0001));
                    break;
                case 1: // -- Backlight
                    if (val)
                        DigiStateIn |= 0x0002;
                    else
                        DigiStateIn &= unchecked((ushort)(~0x0002));
                    break;
                case 2: // -- OnOff
                    if (val)
                        DigiStateIn |= 0x0004;
                    else
                        DigiStateIn &= unchecked((ushort)(~0x0004));
                    break;
                case 3: // -- Automatic
                    if (val)
                        DigiStateIn |= 0x0008;
                    else
                        DigiStateIn &= unchecked((ushort)(~0x0008));
                    break;
                case 4: // -- Next Page
                    if (val)
                        DigiStateIn |= 0x0010;
                    else
                        DigiStateIn &= unchecked((ushort)(~0x0010));
                    break;
                case 5: // -- Prev Page
                    if (val)
                        DigiStateIn |= 0x0020;
                    else
                        DigiStateIn &= unchecked((ushort)(~0x0020));
                    break;
                case 6: // -- Enable Login
                    if (val)
                        DigiStateIn |= 0x0040;
                    else
                        DigiStateIn &= unchecked((ushort)(~0x0040));
                    break;
                case 7: // -- auto time
                    // A bool written to a numeric input replaces the whole value, so a time of
                    // 5000 becomes 1 or 0.
                    auto_time_var = val ? 1 : 0;
                    break;
                case 8: // -- def time
                    def_time_var = val ? 1 : 0;
                    break;
                case 9: // -- user key
                    user_key_var = val ? 1 : 0;
                    break;
                case 10: // -- admin key
                    admin_key_var = val ? 1 : 0;
                    break;
            }

        }
        /// <summary>
        /// Any nonzero int sets a digital bit, for example 5 or -1, and only 0 clears it. Numeric
        /// selectors store val as is through the setter, which also writes it to the controller
        /// when it differs.
        /// </summary>
        public override void SetInConValue(int valsel, Int32 val)
        {
            switch (valsel)
            {
                case 0: // -- Invert
                    if (val != 0)
                        DigiStateIn |= 0x0001;
                    else
                        DigiStateIn &= unchecked((ushort)(~0x0001));
                    break;
                case 1: // -- Backlight
                    if (val != 0)
                        DigiStateIn |= 0x0002;
                    else
                        DigiStateIn &= unchecked((ushort)(~0x0002));
                    break;
                case 2: // -- OnOff
                    if (val != 0)
                        DigiStateIn |= 0x0004;
                    else
                        DigiStateIn &= unchecked((ushort)(~0x0004));
                    break;
                case 3: // -- Automatic
                    if (val != 0)
                        DigiStateIn |= 0x0008;
                    else
                        DigiStateIn &= unchecked((ushort)(~0x0008));
                    break;
                case 4: // -- Next Page
                    if (val != 0)
                        DigiStateIn |= 0x0010;
                    else
                        DigiStateIn &= unchecked((ushort)(~0x0010));
                    break;
                case 5: // -- Prev Page
                    if (val != 0)
                        DigiStateIn |= 0x0020;
                    else
                        DigiStateIn &= unchecked((ushort)(~0x0020));
                    break;
                case 6: // -- Enable Login
                    if (val != 0)
                        DigiStateIn |= 0x0040;
                    else
                        DigiStateIn &= unchecked((ushort)(~0x0040));
                    break;
                case 7: // -- auto time
                    auto_time_var = val;
                    break;
                case 8: // -- def time
                    def_time_var = val;
                    break;
                case 9: // -- user key
                    user_key_var = val;
                    break;
                case 10: // -- admin key
                    admin_key_var = val;
                    break;
            }

        }
        /// <summary>
        /// Digital bits are set for any value that compares unequal to 0.0f. -0.0f compares equal,
        /// so it clears the bit. Numeric selectors cast with (int), which truncates toward zero:
        /// 2.9f becomes 2 and -1.5f becomes -1.
        /// </summary>
        public override void SetInConValue(int valsel, Single val)
        {
            switch (valsel)
            {
                case 0: // -- Invert
                    if (val != 0.0f)
                        DigiStateIn |= 0x0001;
                    else
                        DigiStateIn &= unchecked((ushort)(~0x0001));
                    break;
                case 1: // -- Backlight
                    if (val != 0.0f)
                        DigiStateIn |= 0x0002;
                    else
                        DigiStateIn &= unchecked((ushort)(~0x0002));
                    break;
                case 2: // -- OnOff
                    if (val != 0.0f)
                        DigiStateIn |= 0x0004;
                    else
                        DigiStateIn &= unchecked((ushort)(~0x0004));
                    break;
                case 3: // -- Automatic
                    if (val != 0.0f)
                        DigiStateIn |= 0x0008;
                    else
                        DigiStateIn &= unchecked((ushort)(~0x0008));
                    break;
                case 4: // -- Next Page
                    if (val != 0.0f)
                        DigiStateIn |= 0x0010;
                    else
                        DigiStateIn &= unchecked((ushort)(~0x0010));
                    break;
                case 5: // -- Prev Page
                    if (val != 0.0f)
                        DigiStateIn |= 0x0020;
                    else
                        DigiStateIn &= unchecked((ushort)(~0x0020));
                    break;
                case 6: // -- Enable Login
                    if (val != 0.0f)
                        DigiStateIn |= 0x0040;
                    else
                        DigiStateIn &= unchecked((ushort)(~0x0040));
                    break;
                case 7: // -- auto time
                    auto_time_var = (int)val;
                    break;
                case 8: // -- def time
                    def_time_var = (int)val;
                    break;
                case 9: // -- user key
                    user_key_var = (int)val;
                    break;
                case 10: // -- admin key
                    admin_key_var = (int)val;
                    break;
            }

        }

        /// <summary>
        /// Sends the current value behind input selector valsel to the controller. It waits up to
        /// 1000 ms for the shared DataUpdateLock and returns without writing if it cannot get the
        /// lock. The finally block runs only after the lock was taken, so Exit always matches a
        /// successful TryEnter.
        /// </summary>
        public override void WriteInValaue(int valsel)
        {
            if (!Monitor.TryEnter(umsrBlock.DataUpdateLock, 1000)) return;
            try
            {
                byte[] arr_val = null;
                var addroffset = 0;
                switch (valsel)
                {
                    // All seven digital selectors send the whole DigiStateIn at
                    // DigiStateInAddrOffset. Writing one input therefore also pushes the current
                    // state of the other six bits, including bits changed locally by
                    // SetInConValue.
                    case 0 : //Invert
                        arr_val = BitConverter.GetBytes(DigiStateIn);
                        addroffset = DigiStateInAddrOffset;
                        break;
                    case 1 : //Backlight
                        arr_val = BitConverter.GetBytes(DigiStateIn);
                        addroffset = DigiStateInAddrOffset;
                        break;
                    case 2 : //Onoff
                        arr_val = BitConverter.GetBytes(DigiStateIn);
                        addroffset = DigiStateInAddrOffset;
                        break;
                    case 3 : //Automatic
                        arr_val = BitConverter.GetBytes(DigiStateIn);
                        addroffset = DigiStateInAddrOffset;
                        break;
                    case 4 : //Next_Page
                        arr_val = BitConverter.GetBytes(DigiStateIn);
                        addroffset = DigiStateInAddrOffset;
                        break;
                    case 5 : //Prev_Page
                        arr_val = BitConverter.GetBytes(DigiStateIn);
                        addroffset = DigiStateInAddrOffset;
                        break;
                    case 6 : //Enable_Login
                        arr_val = BitConverter.GetBytes(DigiStateIn);
                        addroffset = DigiStateInAddrOffset;
                        break;
                    // Numeric selectors send 4 bytes at the variable's *_memaddr field. For Id 2
                    // and selector 9, the target is 2 * 200 + 80 = 480, the same address the
                    // user_key_var setter uses.
                    case 7 : //Auto_Time
                        arr_val = BitConverter.GetBytes(auto_time_var);
                        addroffset = auto_time_var_memaddr;
                        break;
                    case 8 : //Def_Time
                        arr_val = BitConverter.GetBytes(def_time_var);
                        addroffset = def_time_var_memaddr;
                        break;
                    case 9 : //User_Key
                        arr_val = BitConverter.GetBytes(user_key_var);
                        addroffset = user_key_var_memaddr;
                        break;
                    case 10 : //Admin_Key
                        arr_val = BitConverter.GetBytes(admin_key_var);
                        addroffset = admin_key_var_memaddr;
                        break;
                }
                // Selectors outside 0 to 10 leave arr_val null, so nothing is sent. The address is
                // computed in int and then cast to uint.
                if (arr_val != null) Device.commands.umsr_BlockSetBlockConfig((uint)(Id * 200 + addroffset), (uint)arr_val.Length, arr_val);
            }
            finally
            {
                Monitor.Exit(umsrBlock.DataUpdateLock);
            }
        }


        /// <summary>
        /// Selectors here are output ConIDs. 0 to 13 read bit 1 &lt;&lt; selector of DigiStateOut,
        /// 16 to 29 read the same bit negated (selector - 16), 32, 35 and 36 read the numeric
        /// variables, and 200 reads Status. Selector 21 tests 0x0020 (page3) and is true when that
        /// bit is clear. Any other selector returns false and leaves val unchanged.
        /// </summary>
        public override bool GetConValue(int valsel, ref Boolean val)
        {
            switch (valsel)
            {
                case 0:
                    val = (DigiStateOut & 0x0001) != 0;
                    return true;
                case 16:
                    val = (DigiStateOut & 0x0001) == 0;
                    return true;
                case 1:
                    val = (DigiStateOut & 0x0002) != 0;
                    return true;
                case 17:
                    val = (DigiStateOut & 0x0002) == 0;
                    return true;
                case 2:
                    val = (DigiStateOut & 0x0004) != 0;
                    return true;
                case 18:
                    val = (DigiStateOut & 0x0004) == 0;
                    return true;
                case 3:
                    val = (DigiStateOut & 0x0008) != 0;
                    return true;
                case 19:
                    val = (DigiStateOut & 0x0008) == 0;
                    return true;
                case 4:
                    val = (DigiStateOut & 0x0010) != 0;
                    return true;
                case 20:
                    val = (DigiStateOut & 0x0010) == 0;
                    return true;
                case 5:
                    val = (DigiStateOut & 0x0020) != 0;
                    return true;
                case 21:
                    val = (DigiStateOut & 0x0020) == 0;
                    return true;
                case 6:
                    val = (DigiStateOut & 0x0040) != 0;
                    return true;
                case 22:
                    val = (DigiStateOut & 0x0040) == 0;
                    return true;
                case 7:
                    val = (DigiStateOut & 0x0080) != 0;
                    return true;
                case 23:
                    val = (DigiStateOut & 0x0080) == 0;
                    return true;
                case 8:
                    val = (DigiStateOut & 0x0100) != 0;
                    return true;
                case 24:
                    val = (DigiStateOut & 0x0100) == 0;
                    return true;
                case 9:
                    val = (DigiStateOut & 0x0200) != 0;
                    return true;
                case 25:
                    val = (DigiStateOut & 0x0200) == 0;
                    return true;
                case 10:
                    val = (DigiStateOut & 0x0400) != 0;
                    return true;
                case 26:
                    val = (DigiStateOut & 0x0400) == 0;
                    return true;
                case 11:
                    val = (DigiStateOut & 0x0800) != 0;
                    return true;
                case 27:
                    val = (DigiStateOut & 0x0800) == 0;
                    return true;
                case 12:
                    val = (DigiStateOut & 0x1000) != 0;
                    return true;
                case 28:
                    val = (DigiStateOut & 0x1000) == 0;
                    return true;
                case 13:
                    val = (DigiStateOut & 0x2000) != 0;
                    return true;
                case 29:
                    val = (DigiStateOut & 0x2000) == 0;
                    return true;
                // Numeric outputs become true when nonzero, so any page number other than 0
                // reports true.
                case 32: // -- page nr
                    val = page_nr_var!=0;
                    return true;
                case 35: // -- user key
                    val = user_key_var!=0;
                    return true;
                case 36: // -- admin key
                    val = admin_key_var!=0;
                    return true;
                // Status is a base-class value. Selector 200 is accepted by all three overloads,
                // and GetOutConnectionDataTyp types it as int, even though no entry in
                // OutConnectionList has that ConID.
                case 200: // -- status
                    val = Status != 0;
                    return true;
                default:
                    break;
            }
            return false;
        }
        /// <summary>
        /// Digital outputs become 1 or 0, and negated selectors give 1 when the bit is clear.
        /// Numeric selectors return the variables directly.
        /// </summary>
        public override bool GetConValue(int valsel, ref Int32 val)
        {
            switch (valsel)
            {
                case 0:
                    val = (DigiStateOut & 0x0001) != 0 ? 1 : 0;
                    return true;
                case 16:
                    val = (DigiStateOut & 0x0001) == 0 ? 1 : 0;
                    return true;
                case 1:
                    val = (DigiStateOut & 0x0002) != 0 ? 1 : 0;
                    return true;
                case 17:
                    val = (DigiStateOut & 0x0002) == 0 ? 1 : 0;
                    return true;
                case 2:
                    val = (DigiStateOut & 0x0004) != 0 ? 1 : 0;
                    return true;
                case 18:
                    val = (DigiStateOut & 0x0004) == 0 ? 1 : 0;
                    return true;
                case 3:
                    val = (DigiStateOut & 0x0008) != 0 ? 1 : 0;
                    return true;
                case 19:
                    val = (DigiStateOut & 0x0008) == 0 ? 1 : 0;
                    return true;
                case 4:
                    val = (DigiStateOut & 0x0010) != 0 ? 1 : 0;
                    return true;
                case 20:
                    val = (DigiStateOut & 0x0010) == 0 ? 1 : 0;
                    return true;
                case 5:
                    val = (DigiStateOut & 0x0020) != 0 ? 1 : 0;
                    return true;
                case 21:
                    val = (DigiStateOut & 0x0020) == 0 ? 1 : 0;
                    return true;
                case 6:
                    val = (DigiStateOut & 0x0040) != 0 ? 1 : 0;
                    return true;
                case 22:
                    val = (DigiStateOut & 0x0040) == 0 ? 1 : 0;
                    return true;
                case 7:
                    val = (DigiStateOut & 0x0080) != 0 ? 1 : 0;
                    return true;
                case 23:
                    val = (DigiStateOut & 0x0080) == 0 ? 1 : 0;
                    return true;
                case 8:
                    val = (DigiStateOut & 0x0100) != 0 ? 1 : 0;
                    return true;
                case 24:
                    val = (DigiStateOut & 0x0100) == 0 ? 1 : 0;
                    return true;
                case 9:
                    val = (DigiStateOut & 0x0200) != 0 ? 1 : 0;
                    return true;
                case 25:
                    val = (DigiStateOut & 0x0200) == 0 ? 1 : 0;
                    return true;
                case 10:
                    val = (DigiStateOut & 0x0400) != 0 ? 1 : 0;
                    return true;
                case 26:
                    val = (DigiStateOut & 0x0400) == 0 ? 1 : 0;
                    return true;
                case 11:
                    val = (DigiStateOut & 0x0800) != 0 ? 1 : 0;
                    return true;
                case 27:
                    val = (DigiStateOut & 0x0800) == 0 ? 1 : 0;
                    return true;
                case 12:
                    val = (DigiStateOut & 0x1000) != 0 ? 1 : 0;
                    return true;
                case 28:
                    val = (DigiStateOut & 0x1000) == 0 ? 1 : 0;
                    return true;
                case 13:
                    val = (DigiStateOut & 0x2000) != 0 ? 1 : 0;
                    return true;
                case 29:
                    val = (DigiStateOut & 0x2000) == 0 ? 1 : 0;
                    return true;
                case 32: // -- page nr
                    val = page_nr_var;
                    return true;
                case 35: // -- user key
                    val = user_key_var;
                    return true;
                case 36: // -- admin key
                    val = admin_key_var;
                    return true;
                case 200: // -- status
                    val = Status;
                    return true;
                default:
                    break;
            }
            return false;
        }
        /// <summary>
        /// The negated cases are written as != 0 ? 0.0f : 1.0f, which gives the same results as the
        /// == 0 ? 1 : 0 form in the other overloads. The int variables convert to float with the
        /// usual precision limit above 16777216.
        /// </summary>
        public override bool GetConValue(int valsel, ref Single val)
        {
            switch (valsel)
            {
                case 0:
                    val = (DigiStateOut & 0x0001) != 0 ? 1.0f : 0.0f;
                    return true;
                case 16:
                    val = (DigiStateOut & 0x0001) != 0 ? 0.0f : 1.0f;
                    return true;
                case 1:
                    val = (DigiStateOut & 0x0002) != 0 ? 1.0f : 0.0f;
                    return true;
                case 17:
                    val = (DigiStateOut & 0x0002) != 0 ? 0.0f : 1.0f;
                    return true;
                case 2:
                    val = (DigiStateOut & 0x0004) != 0 ? 1.0f : 0.0f;
                    return true;
                case 18:
                    val = (DigiStateOut & 0x0004) != 0 ? 0.0f : 1.0f;
                    return true;
                case 3:
                    val = (DigiStateOut & 0x0008) != 0 ? 1.0f : 0.0f;
                    return true;
                case 19:
                    val = (DigiStateOut & 0x0008) != 0 ? 0.0f : 1.0f;
                    return true;
                case 4:
                    val = (DigiStateOut & 0x0010) != 0 ? 1.0f : 0.0f;
                    return true;
                case 20:
                    val = (DigiStateOut & 0x0010) != 0 ? 0.0f : 1.0f;
                    return true;
                case 5:
                    val = (DigiStateOut & 0x0020) != 0 ? 1.0f : 0.0f;
                    return true;
                case 21:
                    val = (DigiStateOut & 0x0020) != 0 ? 0.0f : 1.0f;
                    return true;
                case 6:
                    val = (DigiStateOut & 0x0040) != 0 ? 1.0f : 0.0f;
                    return true;
                case 22:
                    val = (DigiStateOut & 0x0040) != 0 ? 0.0f : 1.0f;
                    return true;
                case 7:
                    val = (DigiStateOut & 0x0080) != 0 ? 1.0f : 0.0f;
                    return true;
                case 23:
                    val = (DigiStateOut & 0x0080) != 0 ? 0.0f : 1.0f;
                    return true;
                case 8:
                    val = (DigiStateOut & 0x0100) != 0 ? 1.0f : 0.0f;
                    return true;
                case 24:
                    val = (DigiStateOut & 0x0100) != 0 ? 0.0f : 1.0f;
                    return true;
                case 9:
                    val = (DigiStateOut & 0x0200) != 0 ? 1.0f : 0.0f;
                    return true;
                case 25:
                    val = (DigiStateOut & 0x0200) != 0 ? 0.0f : 1.0f;
                    return true;
                case 10:
                    val = (DigiStateOut & 0x0400) != 0 ? 1.0f : 0.0f;
                    return true;
                case 26:
                    val = (DigiStateOut & 0x0400) != 0 ? 0.0f : 1.0f;
                    return true;
                case 11:
                    val = (DigiStateOut & 0x0800) != 0 ? 1.0f : 0.0f;
                    return true;
                case 27:
                    val = (DigiStateOut & 0x0800) != 0 ? 0.0f : 1.0f;
                    return true;
                case 12:
                    val = (DigiStateOut & 0x1000) != 0 ? 1.0f : 0.0f;
                    return true;
                case 28:
                    val = (DigiStateOut & 0x1000) != 0 ? 0.0f : 1.0f;
                    return true;
                case 13:
                    val = (DigiStateOut & 0x2000) != 0 ? 1.0f : 0.0f;
                    return true;
                case 29:
                    val = (DigiStateOut & 0x2000) != 0 ? 0.0f : 1.0f;
                    return true;
                case 32: // -- page nr
                    val = page_nr_var;
                    return true;
                case 35: // -- user key
                    val = user_key_var;
                    return true;
                case 36: // -- admin key
                    val = admin_key_var;
                    return true;
                case 200: // -- status
                    val = Status;
                    return true;
                default:
                    break;
            }
            return false;
        }

        /// <summary>
        /// Must agree with each output connection's DataType and with the GetConValue cases. Every
        /// digital pair shares a case, so a plain output and its negated twin always report the
        /// same type.
        /// </summary>
        public override BlockConnectionDataTyp GetOutConnectionDataTyp(int valsel)
        {
            switch (valsel)
            {
                case 0:
                case 16:
                    return BlockConnectionDataTyp.dig_type;
                case 1:
                case 17:
                    return BlockConnectionDataTyp.dig_type;
                case 2:
                case 18:
                    return BlockConnectionDataTyp.dig_type;
                case 3:
                case 19:
                    return BlockConnectionDataTyp.dig_type;
                case 4:
                case 20:
                    return BlockConnectionDataTyp.dig_type;
                case 5:
                case 21:
                    return BlockConnectionDataTyp.dig_type;
                case 6:
                case 22:
                    return BlockConnectionDataTyp.dig_type;
                case 7:
                case 23:
                    return BlockConnectionDataTyp.dig_type;
                case 8:
                case 24:
                    return BlockConnectionDataTyp.dig_type;
                case 9:
                case 25:
                    return BlockConnectionDataTyp.dig_type;
                case 10:
                case 26:
                    return BlockConnectionDataTyp.dig_type;
                case 11:
                case 27:
                    return BlockConnectionDataTyp.dig_type;
                case 12:
                case 28:
                    return BlockConnectionDataTyp.dig_type;
                case 13:
                case 29:
                    return BlockConnectionDataTyp.dig_type;
                // 33 and 34 are used only by inputs (auto and def time), so they fall through to
                // No, like 14, 15, 30 and 31.
                case 32:
                    return BlockConnectionDataTyp.int_type;
                case 35:
                    return BlockConnectionDataTyp.int_type;
                case 36:
                    return BlockConnectionDataTyp.int_type;
                case 200:
                    return BlockConnectionDataTyp.int_type;
                default:
                    break;
            }
            // No is returned for any selector without an output here, including negative numbers.
            return BlockConnectionDataTyp.No;
        }

        /// <summary>
        /// Keyed by input InIndex, not ConID. Selectors 7 to 10 are numeric even though those
        /// connections carry ConIDs 33 to 36, and anything above 10 returns No.
        /// </summary>
        public override BlockConnectionDataTyp GetInConnectionDataTyp(int valsel)
        {
            switch (valsel)
            {
                case 0:
                    return BlockConnectionDataTyp.dig_type;
                case 1:
                    return BlockConnectionDataTyp.dig_type;
                case 2:
                    return BlockConnectionDataTyp.dig_type;
                case 3:
                    return BlockConnectionDataTyp.dig_type;
                case 4:
                    return BlockConnectionDataTyp.dig_type;
                case 5:
                    return BlockConnectionDataTyp.dig_type;
                case 6:
                    return BlockConnectionDataTyp.dig_type;
                case 7:
                    return BlockConnectionDataTyp.int_type;
                case 8:
                    return BlockConnectionDataTyp.int_type;
                case 9:
                    return BlockConnectionDataTyp.int_type;
                case 10:
                    return BlockConnectionDataTyp.int_type;
                default:
                    break;
            }
            return BlockConnectionDataTyp.No;
        }
        #endregion
        #endregion

    }
}
