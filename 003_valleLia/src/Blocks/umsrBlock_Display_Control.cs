/*
 * Models one display-control block of a umsrDevice: six digital inputs, three numeric inputs, nine
 * digital outputs each with an inverted twin, one numeric page output and two internal words.
 * SetDefaults fills in the defaults and builds the connection lists. InitBlockDetails and
 * GetBlockDetails read and write the block's 42-byte detail record in the same order, while
 * BlockDataDetailsUpdate refreshes only the six 4-byte values from live data. The config property
 * setters send a changed value to the device at Id * 200 plus its offset before storing it.
 * Digital input bits change only DigiStateIn locally until WriteInValaue sends the whole word.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.ComponentModel;

namespace valleLia.Blocks
{
    /// <summary>
    /// Block class for the display-control function. Its state is the inherited DigiStateIn and
    /// DigiStateOut words plus six 4-byte values that mirror block memory offsets 80 to 100. Every
    /// valsel-based lookup below depends on the numbering in the enums that follow, so an enum
    /// value cannot be changed without checking every switch that uses it.
    /// </summary>
    public class umsrBlock_Display_Control : umsrBlock
    {
        // Connection tables in the order of the connections below: InIndex (inputs in list order; outputs by their
        // DigiStateOut bit, inverted ones at bit+16), ConID (a numeric value's is 15 + its offset / 4, as in the other
        // blocks; also the number output's InIndex), the link bytes behind the last value at 100, the DigiState bit
        // masks; valsel is the InIndex, 200 the status output.
        private enum BlockVal_IN { BF_display__CONTROL__din__INVERT = 0, BF_display__CONTROL__din__BACKLIGHT = 1, BF_display__CONTROL__din__ONOFF = 2, BF_display__CONTROL__din__AUTOMATIC = 3, BF_display__CONTROL__din__NEXT_PAGE = 4, BF_display__CONTROL__din__PREV_PAGE = 5, BF_display__CONTROL__nin__AUTO_TIME = 6, BF_display__CONTROL__nin__DEF_TIME = 7, BF_display__CONTROL__nin__PAGE_CNT = 8 }
        /// <summary>
        /// The gaps in these values mean that an output valsel of 9 to 15 or 25 to 34 matches no
        /// case in any output lookup and falls through to the default branch.
        /// </summary>
        private enum BlockVal_OUT { BF_display__CONTROL__dout__IS_INVERT = 0, BF_display__CONTROL__dout__IS_BACKLIGHT = 1, BF_display__CONTROL__dout__IS_ON = 2, BF_display__CONTROL__dout__PAGE1 = 3, BF_display__CONTROL__dout__PAGE2 = 4, BF_display__CONTROL__dout__PAGE3 = 5, BF_display__CONTROL__dout__PAGE4 = 6, BF_display__CONTROL__dout__PAGE5 = 7, BF_display__CONTROL__dout__PAGE6 = 8, BF_display__CONTROL__inot_dout__IS_INVERT = 16, BF_display__CONTROL__inot_dout__IS_BACKLIGHT = 17, BF_display__CONTROL__inot_dout__IS_ON = 18, BF_display__CONTROL__inot_dout__PAGE1 = 19, BF_display__CONTROL__inot_dout__PAGE2 = 20, BF_display__CONTROL__inot_dout__PAGE3 = 21, BF_display__CONTROL__inot_dout__PAGE4 = 22, BF_display__CONTROL__inot_dout__PAGE5 = 23, BF_display__CONTROL__inot_dout__PAGE6 = 24, BF_display__CONTROL__nout__PAGE_NR = 35 }
        /// <summary>
        /// The input and output names share the values 0 to 8, so a ConID alone does not show a
        /// connection's direction. As a worked value, DEF_TIME is 15 + 88 / 4 = 37.
        /// </summary>
        private enum BlockVal { BF_display__CONTROL__din__INVERT = 0, BF_display__CONTROL__din__BACKLIGHT = 1, BF_display__CONTROL__din__ONOFF = 2, BF_display__CONTROL__din__AUTOMATIC = 3, BF_display__CONTROL__din__NEXT_PAGE = 4, BF_display__CONTROL__din__PREV_PAGE = 5, BF_display__CONTROL__nin__AUTO_TIME = 36, BF_display__CONTROL__nin__DEF_TIME = 37, BF_display__CONTROL__nin__PAGE_CNT = 38, BF_display__CONTROL__dout__IS_INVERT = 0, BF_display__CONTROL__dout__IS_BACKLIGHT = 1, BF_display__CONTROL__dout__IS_ON = 2, BF_display__CONTROL__dout__PAGE1 = 3, BF_display__CONTROL__dout__PAGE2 = 4, BF_display__CONTROL__dout__PAGE3 = 5, BF_display__CONTROL__dout__PAGE4 = 6, BF_display__CONTROL__dout__PAGE5 = 7, BF_display__CONTROL__dout__PAGE6 = 8, BF_display__CONTROL__inot_dout__IS_INVERT = 16, BF_display__CONTROL__inot_dout__IS_BACKLIGHT = 17, BF_display__CONTROL__inot_dout__IS_ON = 18, BF_display__CONTROL__inot_dout__PAGE1 = 19, BF_display__CONTROL__inot_dout__PAGE2 = 20, BF_display__CONTROL__inot_dout__PAGE3 = 21, BF_display__CONTROL__inot_dout__PAGE4 = 22, BF_display__CONTROL__inot_dout__PAGE5 = 23, BF_display__CONTROL__inot_dout__PAGE6 = 24, BF_display__CONTROL__nout__PAGE_NR = 35 }
        /// <summary>
        /// These are the case labels of the lookup methods. An input valsel and an output valsel
        /// with the same number name different connections, so they must go to the In lookups and
        /// the plain lookups respectively, never crossed. The value 200 is tested after each output
        /// switch rather than inside it.
        /// </summary>
        private enum BlockConVal { BF_display__CONTROL__din__INVERT = 0, BF_display__CONTROL__din__BACKLIGHT = 1, BF_display__CONTROL__din__ONOFF = 2, BF_display__CONTROL__din__AUTOMATIC = 3, BF_display__CONTROL__din__NEXT_PAGE = 4, BF_display__CONTROL__din__PREV_PAGE = 5, BF_display__CONTROL__nin__AUTO_TIME = 6, BF_display__CONTROL__nin__DEF_TIME = 7, BF_display__CONTROL__nin__PAGE_CNT = 8, BF_display__CONTROL__dout__IS_INVERT = 0, BF_display__CONTROL__dout__IS_BACKLIGHT = 1, BF_display__CONTROL__dout__IS_ON = 2, BF_display__CONTROL__dout__PAGE1 = 3, BF_display__CONTROL__dout__PAGE2 = 4, BF_display__CONTROL__dout__PAGE3 = 5, BF_display__CONTROL__dout__PAGE4 = 6, BF_display__CONTROL__dout__PAGE5 = 7, BF_display__CONTROL__dout__PAGE6 = 8, BF_display__CONTROL__inot_dout__IS_INVERT = 16, BF_display__CONTROL__inot_dout__IS_BACKLIGHT = 17, BF_display__CONTROL__inot_dout__IS_ON = 18, BF_display__CONTROL__inot_dout__PAGE1 = 19, BF_display__CONTROL__inot_dout__PAGE2 = 20, BF_display__CONTROL__inot_dout__PAGE3 = 21, BF_display__CONTROL__inot_dout__PAGE4 = 22, BF_display__CONTROL__inot_dout__PAGE5 = 23, BF_display__CONTROL__inot_dout__PAGE6 = 24, BF_display__CONTROL__nout__PAGE_NR = 35, BF_DEF_CON__SYSSTATUS = 200 }
        /// <summary>
        /// Each input owns two link bytes, BlockId and then ValSel, so the offsets step by 2 from
        /// 104 to 120 and the last pair ends at byte 121. These values feed
        /// conection_mem_offset_addr on the input connections.
        /// </summary>
        private enum BlockDataOffset_CON { BF_display__CONTROL__din__INVERT = 104, BF_display__CONTROL__din__BACKLIGHT = 106, BF_display__CONTROL__din__ONOFF = 108, BF_display__CONTROL__din__AUTOMATIC = 110, BF_display__CONTROL__din__NEXT_PAGE = 112, BF_display__CONTROL__din__PREV_PAGE = 114, BF_display__CONTROL__nin__AUTO_TIME = 116, BF_display__CONTROL__nin__DEF_TIME = 118, BF_display__CONTROL__nin__PAGE_CNT = 120 }
        /// <summary>
        /// These are masks, not bit numbers. The input and output names reuse 0x1, 0x2 and 0x4, and
        /// the outputs reach one bit further: digout_Page6 = 0x100 is bit 8. A bit is tested with
        /// (word &amp; mask) != 0.
        /// </summary>
        private enum BlockDigiVal { digin_Invert = 0x1, digin_Backlight = 0x2, digin_Onoff = 0x4, digin_Automatic = 0x8, digin_Next_Page = 0x10, digin_Prev_Page = 0x20, digout_Is_Invert = 0x1, digout_Is_Backlight = 0x2, digout_Is_On = 0x4, digout_Page1 = 0x8, digout_Page2 = 0x10, digout_Page3 = 0x20, digout_Page4 = 0x40, digout_Page5 = 0x80, digout_Page6 = 0x100 }
        /// <summary>
        /// Backing field for the unsigned word at block offset 96. It is filled directly by
        /// InitBlockDetails and BlockDataDetailsUpdate, and it is sent to the device only through
        /// the lastupdowntime_var setter.
        /// </summary>
        private uint _lastupdowntime_var;
        /// <summary>
        /// Backing field for the unsigned word at block offset 100, the last value before the link
        /// bytes. It is loaded and refreshed in the same way as the field above.
        /// </summary>
        private uint _internsettings_var;
        /// <summary>
        /// Maps an init status code to display text. Codes 1, 2 and 16 get this block's own
        /// resource strings; every other code, including 0, is passed to the base class.
        /// </summary>
        protected override string GetInitStatusDescription(byte code)
        {
            switch (code)
            {
                case 1: return Resources.API_Strings.BF_display__CONTROL__Status_LOGIN_CONTROL_CONFLICT; // LOGIN_CONTROL_CONFLICT 
                case 2: return Resources.API_Strings.BF_display__CONTROL__Status_DISPLAY_NOT_READY; // DISPLAY_NOT_READY
                case 16: return Resources.API_Strings.BF_display__CONTROL__Status_FUNCTION_UNAVAILABLE; // FUNCTION_UNAVAILABLE 
                default:return base.GetInitStatusDescription(code);
            }
        }

        /// <summary>
        /// The six digital inputs all have var_mem_offset_addr 60 and differ only by their
        /// DigiStateIn bit. BindingVar names that bit; here it is bit 0, which matches digin_Invert
        /// = 0x1.
        /// </summary>
        public umsrBlockConnection Invert_Connection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = Resources.API_Strings.BF_display__CONTROL__din__INVERT_Desc, BindingVar = "DigiStateIn_Bit0", BindingConnectionVar = "Invert_Connection", InIndex = (int)BlockVal_IN.BF_display__CONTROL__din__INVERT, IsIn = true, Label = "Invert", conection_mem_offset_addr = (int)BlockDataOffset_CON.BF_display__CONTROL__din__INVERT, var_mem_offset_addr = 60, ConID = (int)BlockVal.BF_display__CONTROL__din__INVERT };
        /// <summary>
        /// DefaultValue 1 agrees with SetDefaults, which leaves only this bit set. A fresh block
        /// therefore starts with DigiStateIn = 0x2.
        /// </summary>
        public umsrBlockConnection Backlight_Connection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "1", Desc = Resources.API_Strings.BF_display__CONTROL__din__BACKLIGHT_Desc, BindingVar = "DigiStateIn_Bit1", BindingConnectionVar = "Backlight_Connection", InIndex = (int)BlockVal_IN.BF_display__CONTROL__din__BACKLIGHT, IsIn = true, Label = "backlight", conection_mem_offset_addr = (int)BlockDataOffset_CON.BF_display__CONTROL__din__BACKLIGHT, var_mem_offset_addr = 60, ConID = (int)BlockVal.BF_display__CONTROL__din__BACKLIGHT };
        public umsrBlockConnection Onoff_Connection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = Resources.API_Strings.BF_display__CONTROL__din__ONOFF_Desc, BindingVar = "DigiStateIn_Bit2", BindingConnectionVar = "Onoff_Connection", InIndex = (int)BlockVal_IN.BF_display__CONTROL__din__ONOFF, IsIn = true, Label = "OnOff", conection_mem_offset_addr = (int)BlockDataOffset_CON.BF_display__CONTROL__din__ONOFF, var_mem_offset_addr = 60, ConID = (int)BlockVal.BF_display__CONTROL__din__ONOFF };
        public umsrBlockConnection Automatic_Connection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = Resources.API_Strings.BF_display__CONTROL__din__AUTOMATIC_Desc, ShowDiagramLine = false, BindingVar = "DigiStateIn_Bit3", BindingConnectionVar = "Automatic_Connection", InIndex = (int)BlockVal_IN.BF_display__CONTROL__din__AUTOMATIC, IsIn = true, Label = "automatic", conection_mem_offset_addr = (int)BlockDataOffset_CON.BF_display__CONTROL__din__AUTOMATIC, var_mem_offset_addr = 60, ConID = (int)BlockVal.BF_display__CONTROL__din__AUTOMATIC };
        /// <summary>
        /// RisingEdgeIn is set only on the two page-step inputs: this one (bit 4, mask 0x10) and
        /// Prev_Page (bit 5, mask 0x20).
        /// </summary>
        public umsrBlockConnection Next_Page_Connection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = Resources.API_Strings.BF_display__CONTROL__din__NEXT_PAGE_Desc, ShowDiagramLine = false, RisingEdgeIn = true, BindingVar = "DigiStateIn_Bit4", BindingConnectionVar = "Next_Page_Connection", InIndex = (int)BlockVal_IN.BF_display__CONTROL__din__NEXT_PAGE, IsIn = true, Label = "next page", conection_mem_offset_addr = (int)BlockDataOffset_CON.BF_display__CONTROL__din__NEXT_PAGE, var_mem_offset_addr = 60, ConID = (int)BlockVal.BF_display__CONTROL__din__NEXT_PAGE };
        public umsrBlockConnection Prev_Page_Connection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = Resources.API_Strings.BF_display__CONTROL__din__PREV_PAGE_Desc, ShowDiagramLine = false, RisingEdgeIn = true, BindingVar = "DigiStateIn_Bit5", BindingConnectionVar = "Prev_Page_Connection", InIndex = (int)BlockVal_IN.BF_display__CONTROL__din__PREV_PAGE, IsIn = true, Label = "prev page", conection_mem_offset_addr = (int)BlockDataOffset_CON.BF_display__CONTROL__din__PREV_PAGE, var_mem_offset_addr = 60, ConID = (int)BlockVal.BF_display__CONTROL__din__PREV_PAGE };
        /// <summary>
        /// Numeric inputs have no DigiStateIn bit; each points at its own 4-byte slot. This slot is
        /// 84, the same value as auto_time_var_memaddr and the literal used by the auto_time_var
        /// setter. DefaultValue 5000 matches the field initializer and SetDefaults.
        /// </summary>
        public umsrBlockConnection Auto_Time_Connection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.int_type, DefaultValue = "5000", ShowDiagramLine = false, Desc = Resources.API_Strings.BF_display__CONTROL__nin__AUTO_TIME__Desc, BindingVar = "auto_time_var", BindingConnectionVar = "Auto_Time_Connection", InIndex = (int)BlockVal_IN.BF_display__CONTROL__nin__AUTO_TIME, IsIn = true, Label = "auto time", conection_mem_offset_addr = (int)BlockDataOffset_CON.BF_display__CONTROL__nin__AUTO_TIME, var_mem_offset_addr = 84, ConID = (int)BlockVal.BF_display__CONTROL__nin__AUTO_TIME };
        /// <summary>
        /// Slot 88, default 15000, matching _def_time_var and SetDefaults.
        /// </summary>
        public umsrBlockConnection Def_Time_Connection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.int_type, DefaultValue = "15000", ShowDiagramLine = false, Desc = Resources.API_Strings.BF_display__CONTROL__nin__DEF_TIME__Desc, BindingVar = "def_time_var", BindingConnectionVar = "Def_Time_Connection", InIndex = (int)BlockVal_IN.BF_display__CONTROL__nin__DEF_TIME, IsIn = true, Label = "def time", conection_mem_offset_addr = (int)BlockDataOffset_CON.BF_display__CONTROL__nin__DEF_TIME, var_mem_offset_addr = 88, ConID = (int)BlockVal.BF_display__CONTROL__nin__DEF_TIME };
        /// <summary>
        /// Slot 92, default 1, matching _page_cnt_var and SetDefaults.
        /// </summary>
        public umsrBlockConnection Page_Cnt_Connection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.int_type, DefaultValue = "1", ShowDiagramLine = false, Desc = Resources.API_Strings.BF_display__CONTROL__nin__PAGE_CNT__Desc, BindingVar = "page_cnt_var", BindingConnectionVar = "Page_Cnt_Connection", InIndex = (int)BlockVal_IN.BF_display__CONTROL__nin__PAGE_CNT, IsIn = true, Label = "page cnt", conection_mem_offset_addr = (int)BlockDataOffset_CON.BF_display__CONTROL__nin__PAGE_CNT, var_mem_offset_addr = 92, ConID = (int)BlockVal.BF_display__CONTROL__nin__PAGE_CNT };
        /// <summary>
        /// Outputs set no conection_mem_offset_addr because they have no link bytes. Only the nine
        /// inputs are saved as BlockId/ValSel pairs.
        /// </summary>
        public umsrBlockConnection Is_Invert_OutConnection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = Resources.API_Strings.BF_display__CONTROL__dout__IS_INVERT_Desc, BindingVar = "DigiStateOut_Bit0", BindingConnectionVar = "Is_Invert_OutConnection", InIndex = (int)BlockVal_OUT.BF_display__CONTROL__dout__IS_INVERT, IsIn = false, Label = "is Invert", var_mem_offset_addr = 60, ConID = (int)BlockVal.BF_display__CONTROL__dout__IS_INVERT };
        /// <summary>
        /// Inverted twin of Is_Invert: IsNot is set and its InIndex is the plain bit plus 16, here
        /// 0 + 16 = 16. For this valsel the GetConValue overloads report the complement of
        /// DigiStateOut bit 0.
        /// </summary>
        public umsrBlockConnection NotIs_Invert_Connection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = "Inverted: " + Resources.API_Strings.BF_display__CONTROL__dout__IS_INVERT_Desc, ShowDiagramLine = false, IsNot = true, BindingVar = "DigiStateOut_Bit16", BindingConnectionVar = "NotIs_Invert_OutConnection", CanInSet = true, InIndex = (int)BlockVal_OUT.BF_display__CONTROL__inot_dout__IS_INVERT, IsIn = false, Label = "", var_mem_offset_addr = 60, ConID = (int)BlockVal.BF_display__CONTROL__inot_dout__IS_INVERT };
        public umsrBlockConnection Is_Backlight_OutConnection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = Resources.API_Strings.BF_display__CONTROL__dout__IS_BACKLIGHT_Desc, ShowDiagramLine = false, BindingVar = "DigiStateOut_Bit1", BindingConnectionVar = "Is_Backlight_OutConnection", InIndex = (int)BlockVal_OUT.BF_display__CONTROL__dout__IS_BACKLIGHT, IsIn = false, Label = "is backlight", var_mem_offset_addr = 60, ConID = (int)BlockVal.BF_display__CONTROL__dout__IS_BACKLIGHT };
        public umsrBlockConnection NotIs_Backlight_Connection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = "Inverted: " + Resources.API_Strings.BF_display__CONTROL__dout__IS_BACKLIGHT_Desc, ShowDiagramLine = false, IsNot = true, BindingVar = "DigiStateOut_Bit17", BindingConnectionVar = "NotIs_Backlight_OutConnection", CanInSet = true, InIndex = (int)BlockVal_OUT.BF_display__CONTROL__inot_dout__IS_BACKLIGHT, IsIn = false, Label = "", var_mem_offset_addr = 60, ConID = (int)BlockVal.BF_display__CONTROL__inot_dout__IS_BACKLIGHT };
        public umsrBlockConnection Is_On_OutConnection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = Resources.API_Strings.BF_display__CONTROL__dout__IS_ON_Desc, ShowDiagramLine = false, BindingVar = "DigiStateOut_Bit2", BindingConnectionVar = "Is_On_OutConnection", InIndex = (int)BlockVal_OUT.BF_display__CONTROL__dout__IS_ON, IsIn = false, Label = "is on", var_mem_offset_addr = 60, ConID = (int)BlockVal.BF_display__CONTROL__dout__IS_ON };
        public umsrBlockConnection NotIs_On_Connection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = "Inverted: " + Resources.API_Strings.BF_display__CONTROL__dout__IS_ON_Desc, ShowDiagramLine = false, IsNot = true, BindingVar = "DigiStateOut_Bit18", BindingConnectionVar = "NotIs_On_OutConnection", CanInSet = true, InIndex = (int)BlockVal_OUT.BF_display__CONTROL__inot_dout__IS_ON, IsIn = false, Label = "", var_mem_offset_addr = 60, ConID = (int)BlockVal.BF_display__CONTROL__inot_dout__IS_ON };
        /// <summary>
        /// The page outputs 1 to 6 use DigiStateOut bits 3 to 8. Page1 is bit 3 with mask 0x8, and
        /// its twin below is 3 + 16 = 19.
        /// </summary>
        public umsrBlockConnection Page1_OutConnection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = Resources.API_Strings.BF_display__CONTROL__dout__PAGE1_Desc, ShowDiagramLine = false, BindingVar = "DigiStateOut_Bit3", BindingConnectionVar = "Page1_OutConnection", InIndex = (int)BlockVal_OUT.BF_display__CONTROL__dout__PAGE1, IsIn = false, Label = "page1", var_mem_offset_addr = 60, ConID = (int)BlockVal.BF_display__CONTROL__dout__PAGE1 };
        public umsrBlockConnection NotPage1_Connection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = "Inverted: " + Resources.API_Strings.BF_display__CONTROL__dout__PAGE1_Desc, ShowDiagramLine = false, IsNot = true, BindingVar = "DigiStateOut_Bit19", BindingConnectionVar = "NotPage1_OutConnection", CanInSet = true, InIndex = (int)BlockVal_OUT.BF_display__CONTROL__inot_dout__PAGE1, IsIn = false, Label = "", var_mem_offset_addr = 60, ConID = (int)BlockVal.BF_display__CONTROL__inot_dout__PAGE1 };
        public umsrBlockConnection Page2_OutConnection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = Resources.API_Strings.BF_display__CONTROL__dout__PAGE2_Desc, ShowDiagramLine = false, BindingVar = "DigiStateOut_Bit4", BindingConnectionVar = "Page2_OutConnection", InIndex = (int)BlockVal_OUT.BF_display__CONTROL__dout__PAGE2, IsIn = false, Label = "page2", var_mem_offset_addr = 60, ConID = (int)BlockVal.BF_display__CONTROL__dout__PAGE2 };
        public umsrBlockConnection NotPage2_Connection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = "Inverted: " + Resources.API_Strings.BF_display__CONTROL__dout__PAGE2_Desc, ShowDiagramLine = false, IsNot = true, BindingVar = "DigiStateOut_Bit20", BindingConnectionVar = "NotPage2_OutConnection", CanInSet = true, InIndex = (int)BlockVal_OUT.BF_display__CONTROL__inot_dout__PAGE2, IsIn = false, Label = "", var_mem_offset_addr = 60, ConID = (int)BlockVal.BF_display__CONTROL__inot_dout__PAGE2 };
        public umsrBlockConnection Page3_OutConnection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = Resources.API_Strings.BF_display__CONTROL__dout__PAGE3_Desc, ShowDiagramLine = false, BindingVar = "DigiStateOut_Bit5", BindingConnectionVar = "Page3_OutConnection", InIndex = (int)BlockVal_OUT.BF_display__CONTROL__dout__PAGE3, IsIn = false, Label = "page3", var_mem_offset_addr = 60, ConID = (int)BlockVal.BF_display__CONTROL__dout__PAGE3 };
        public umsrBlockConnection NotPage3_Connection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = "Inverted: " + Resources.API_Strings.BF_display__CONTROL__dout__PAGE3_Desc, ShowDiagramLine = false, IsNot = true, BindingVar = "DigiStateOut_Bit21", BindingConnectionVar = "NotPage3_OutConnection", CanInSet = true, InIndex = (int)BlockVal_OUT.BF_display__CONTROL__inot_dout__PAGE3, IsIn = false, Label = "", var_mem_offset_addr = 60, ConID = (int)BlockVal.BF_display__CONTROL__inot_dout__PAGE3 };
        public umsrBlockConnection Page4_OutConnection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = Resources.API_Strings.BF_display__CONTROL__dout__PAGE4_Desc, ShowDiagramLine = false, BindingVar = "DigiStateOut_Bit6", BindingConnectionVar = "Page4_OutConnection", InIndex = (int)BlockVal_OUT.BF_display__CONTROL__dout__PAGE4, IsIn = false, Label = "page4", var_mem_offset_addr = 60, ConID = (int)BlockVal.BF_display__CONTROL__dout__PAGE4 };
        public umsrBlockConnection NotPage4_Connection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = "Inverted: " + Resources.API_Strings.BF_display__CONTROL__dout__PAGE4_Desc, ShowDiagramLine = false, IsNot = true, BindingVar = "DigiStateOut_Bit22", BindingConnectionVar = "NotPage4_OutConnection", CanInSet = true, InIndex = (int)BlockVal_OUT.BF_display__CONTROL__inot_dout__PAGE4, IsIn = false, Label = "", var_mem_offset_addr = 60, ConID = (int)BlockVal.BF_display__CONTROL__inot_dout__PAGE4 };
        public umsrBlockConnection Page5_OutConnection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = Resources.API_Strings.BF_display__CONTROL__dout__PAGE5_Desc, ShowDiagramLine = false, BindingVar = "DigiStateOut_Bit7", BindingConnectionVar = "Page5_OutConnection", InIndex = (int)BlockVal_OUT.BF_display__CONTROL__dout__PAGE5, IsIn = false, Label = "page5", var_mem_offset_addr = 60, ConID = (int)BlockVal.BF_display__CONTROL__dout__PAGE5 };
        public umsrBlockConnection NotPage5_Connection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = "Inverted: " + Resources.API_Strings.BF_display__CONTROL__dout__PAGE5_Desc, ShowDiagramLine = false, IsNot = true, BindingVar = "DigiStateOut_Bit23", BindingConnectionVar = "NotPage5_OutConnection", CanInSet = true, InIndex = (int)BlockVal_OUT.BF_display__CONTROL__inot_dout__PAGE5, IsIn = false, Label = "", var_mem_offset_addr = 60, ConID = (int)BlockVal.BF_display__CONTROL__inot_dout__PAGE5 };
        public umsrBlockConnection Page6_OutConnection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = Resources.API_Strings.BF_display__CONTROL__dout__PAGE6_Desc, ShowDiagramLine = false, BindingVar = "DigiStateOut_Bit8", BindingConnectionVar = "Page6_OutConnection", InIndex = (int)BlockVal_OUT.BF_display__CONTROL__dout__PAGE6, IsIn = false, Label = "page6", var_mem_offset_addr = 60, ConID = (int)BlockVal.BF_display__CONTROL__dout__PAGE6 };
        /// <summary>
        /// Last twin: bit 8 + 16 = 24, the highest output index below the page number.
        /// </summary>
        public umsrBlockConnection NotPage6_Connection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = "Inverted: " + Resources.API_Strings.BF_display__CONTROL__dout__PAGE6_Desc, ShowDiagramLine = false, IsNot = true, BindingVar = "DigiStateOut_Bit24", BindingConnectionVar = "NotPage6_OutConnection", CanInSet = true, InIndex = (int)BlockVal_OUT.BF_display__CONTROL__inot_dout__PAGE6, IsIn = false, Label = "", var_mem_offset_addr = 60, ConID = (int)BlockVal.BF_display__CONTROL__inot_dout__PAGE6 };
        /// <summary>
        /// The only numeric output. Its value is page_nr_var from offset 80, and both its InIndex
        /// and its ConID are 35. GetConValue and GetOutConnectionDataTyp match that number as
        /// PAGE_NR.
        /// </summary>
        public umsrBlockConnection Page_Nr_OutConnection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.int_type, DefaultValue = "1", BindingConnectionVar = "Page_Nr_OutConnection", Desc = Resources.API_Strings.BF_display__CONTROL__nout__PAGE_NR__Desc, BindingVar = "page_nr_var", InIndex = (int)BlockVal_OUT.BF_display__CONTROL__nout__PAGE_NR, IsIn = true, Label = "page nr", var_mem_offset_addr = 80, ConID = (int)BlockVal.BF_display__CONTROL__nout__PAGE_NR };

        /// <summary>
        /// Internal variable descriptors go into InternVariableList, not into the connection lists.
        /// With CanEdit false they only bind to the uint properties lastupdowntime_var and
        /// internsettings_var.
        /// </summary>
        public umsrInternVarDesc Lastupdowntime_InternVarDesc { get; set; } = new umsrInternVarDesc() { DataType = BlockConnectionDataTyp.uint32_type, DefaultValue = "0", BindingConnectionVar = "Lastupdowntime_InternVarDesc", Desc = "Interner Zeitstempel für den nächsten Seitenwechsel in Mikrosekunden; wird vom Controller verwaltet.", BindingVar = "lastupdowntime_var", CanEdit = false, Label = "lastupdowntime" };
        /// <summary>
        /// Same shape as the descriptor above, bound to the word at offset 100.
        /// </summary>
        public umsrInternVarDesc Internsettings_InternVarDesc { get; set; } = new umsrInternVarDesc() { DataType = BlockConnectionDataTyp.uint32_type, DefaultValue = "0", BindingConnectionVar = "Internsettings_InternVarDesc", Desc = "Interner Zustandsbereich des Displaycontrollers; nicht als Benutzerparameter vorgesehen.", BindingVar = "internsettings_var", CanEdit = false, Label = "internsettings" };

        #region config memeber
        /// <summary>
        /// These initial values equal the ones SetDefaults assigns. On a new object the setters
        /// called there therefore see no change and send nothing.
        /// </summary>
        private int _page_nr_var = 1;
        public int page_nr_var_memaddr = 80;
        private int _auto_time_var = 5000;
        /// <summary>
        /// WriteInValaue reads this field, as it does def_time_var_memaddr and
        /// page_cnt_var_memaddr. The property setters use the literals 84, 88 and 92 instead, so
        /// each field must be kept equal to its literal or the two paths write to different
        /// addresses.
        /// </summary>
        public int auto_time_var_memaddr = 84;
        private int _def_time_var = 15000;
        public int def_time_var_memaddr = 88;
        private int _page_cnt_var = 1;
        public int page_cnt_var_memaddr = 92;
        /// <summary>
        /// Offsets 96 and 100 hold the two uint words after the four int values. 100 + 4 = 104 is
        /// where the link bytes of BlockDataOffset_CON begin.
        /// </summary>
        public int lastupdowntime_var_memaddr = 96;
        public int internsettings_var_memaddr = 100;
        #endregion
        /// <summary>
        /// Builds a block with default settings only. Id is not assigned here, so any device write
        /// from SetDefaults would use whatever Id the base constructor left.
        /// </summary>
        public umsrBlock_Display_Control(umsrSystem.umsrDevice dev) : base(dev)
        {
            //Init
            SetDefaults();
        }

        /// <summary>
        /// Builds a new block with the given id and extension code, starting from the defaults.
        /// </summary>
        public umsrBlock_Display_Control(umsrSystem.umsrDevice dev, byte id, int ExtCode = 0) : base(dev)
        {
            // Id is assigned before SetDefaults because every device address used by the setters
            // is Id * 200 + offset.
            Id = id;
            //Init
            SetDefaults();
            // ExtCode is stored after SetDefaults so that the second InitByExtCode call sees it.
            // The call inside SetDefaults ran with the previous value.
            MetaInfo.ExtCode = ExtCode; // extension code
            InitByExtCode();
        }

        /// <summary>
        /// Builds a block from the byte array ba, with the defaults applied first.
        /// </summary>
        public umsrBlock_Display_Control(umsrSystem.umsrDevice dev, byte id, Byte[] ba) : base(dev)
        {
            Id = id;
            //Init
            SetDefaults();
            //read data
            BlockInit(id, ba);
            // Runs after BlockInit so that it works on the state loaded from ba rather than on the
            // defaults.
            InitByExtCode();
        }

        /// <summary>
        /// Resets the block to a fresh state: names and symbol, meta info, DigiStateIn = 0x2, the
        /// six values, and then the connection lists, which also clears every input link. The
        /// values are set through the properties, so on a block whose values differ from the
        /// defaults each changed value is also sent to the device.
        /// </summary>
        public override void SetDefaults()
        {
            // DataLength is the live data from record offset 60 up to the connection bytes at 104:
            // 8 state bytes, 12 GPIO bytes and the six 4-byte values (80..103).
            DataLength = 44;
            BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_DISPLAY;
            BlockName = Resources.API_Strings.BFGroup__display__Name;
            BlockLabel = "disp";
            BlockDesc = Resources.API_Strings.BFGroup__display__Desc;
            FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_DISPLAY_CONTROL;
            Name = Resources.API_Strings.BF_display__CONTROL__Name;
            Desc = Resources.API_Strings.BF_display__CONTROL__Desc;
            Label = "cont";
            SymbolFile = "block_image2/display_control.png"; // original symbolfile
            SymbolFileOrg = "block_image2/display_control.png";
            ValueVataTyp = 0; // bool_type: no float value, as in the other display blocks
            IsRealIO = true;
            MetaInfo.Format = 3;
            MetaInfo.Name = Resources.API_Strings.BF_display__CONTROL__DefaultName;
            MetaInfo.PosX = 0;
            MetaInfo.PosY = 0;
            MetaInfo.ImgAlt = 0;
            MetaInfo.SizeY = 100;
            MetaInfo.Unit = "";
            MetaInfo.Setting = 0xFFFF;
            Param = 0;
            // The null-conditional call skips this when ParamBitField is null. Otherwise it is
            // told that all its properties changed after Param was reset to 0.
            ParamBitField?.AllPropertychanged();
            // DigiStateIn is cleared and then given only the backlight bit: 0 | 0x2 = 0x2. This
            // agrees with the DefaultValue 1 on Backlight_Connection and 0 on the other digital
            // inputs.
            DigiStateIn = 0;
            DigiStateIn = 0;
            DigiStateIn |= ((int)BlockDigiVal.digin_Backlight);
            // These go through the setters, so a value is sent only where it differs. For example,
            // a page_cnt_var of 4 becomes 1 and sends 1 to Id * 200 + 92.
            page_nr_var = 1;
            auto_time_var = 5000;
            def_time_var = 15000;
            page_cnt_var = 1;
            lastupdowntime_var = 0;
            internsettings_var = 0;
            // Rebuilds the three connection arrays, resets every input link to BlockId 255 and
            // ValSel 0, and recounts the connection kinds.
            InitConnektionLists();
            InitByExtCode();
        }

        /// <summary>
        /// Reads the detail record from ba starting at pos and leaves pos just past it. The record
        /// is six 4-byte words and then nine BlockId/ValSel pairs, 24 + 18 = 42 bytes, so a start
        /// at 10 ends at 52. Fields are written directly, so nothing is sent to the device and no
        /// change events are raised. If fewer than 42 bytes remain from pos, BitConverter or the
        /// indexing throws.
        /// </summary>
        public override void InitBlockDetails(byte id, byte[] ba, ref int pos)
        {
            // The read order follows block offsets 80, 84, 88, 92, 96 and 100, and it matches the
            // write order in GetBlockDetails. BitConverter uses the machine's byte order.
            _page_nr_var = BitConverter.ToInt32(ba, pos);
            pos += 4;//_page_nr_var
            _auto_time_var = BitConverter.ToInt32(ba, pos);
            pos += 4;//_auto_time_var
            _def_time_var = BitConverter.ToInt32(ba, pos);
            pos += 4;//_def_time_var
            _page_cnt_var = BitConverter.ToInt32(ba, pos);
            pos += 4;//_page_cnt_var
            // The last two words are read as unsigned to match their uint fields.
            _lastupdowntime_var = BitConverter.ToUInt32(ba, pos);
            pos += 4;//_lastupdowntime_var
            _internsettings_var = BitConverter.ToUInt32(ba, pos);
            pos += 4;//_internsettings_var
            
            // The link pairs follow in BlockDataOffset_CON order, 104 to 121, BlockId before
            // ValSel. Only the inputs have such pairs.
            this.Invert_Connection.BlockId = ba[pos]; pos += 1; // Invert_Connection
            this.Invert_Connection.ValSel = ba[pos]; pos += 1; // Invert_Connection
            this.Backlight_Connection.BlockId = ba[pos]; pos += 1; // Backlight_Connection
            this.Backlight_Connection.ValSel = ba[pos]; pos += 1; // Backlight_Connection
            this.Onoff_Connection.BlockId = ba[pos]; pos += 1; // Onoff_Connection
            this.Onoff_Connection.ValSel = ba[pos]; pos += 1; // Onoff_Connection
            this.Automatic_Connection.BlockId = ba[pos]; pos += 1; // Automatic_Connection
            this.Automatic_Connection.ValSel = ba[pos]; pos += 1; // Automatic_Connection
            this.Next_Page_Connection.BlockId = ba[pos]; pos += 1; // Next_Page_Connection
            this.Next_Page_Connection.ValSel = ba[pos]; pos += 1; // Next_Page_Connection
            this.Prev_Page_Connection.BlockId = ba[pos]; pos += 1; // Prev_Page_Connection
            this.Prev_Page_Connection.ValSel = ba[pos]; pos += 1; // Prev_Page_Connection
            this.Auto_Time_Connection.BlockId = ba[pos]; pos += 1; // Auto_Time_Connection
            this.Auto_Time_Connection.ValSel = ba[pos]; pos += 1; // Auto_Time_Connection
            this.Def_Time_Connection.BlockId = ba[pos]; pos += 1; // Def_Time_Connection
            this.Def_Time_Connection.ValSel = ba[pos]; pos += 1; // Def_Time_Connection
            this.Page_Cnt_Connection.BlockId = ba[pos]; pos += 1; // Page_Cnt_Connection
            this.Page_Cnt_Connection.ValSel = ba[pos]; pos += 1; // Page_Cnt_Connection
        }
        
        /// <summary>
        /// Refreshes the six values from a live data buffer and advances pos by exactly 24. Unlike
        /// InitBlockDetails it reads no link bytes. Each value is stored in its field directly,
        /// bypassing the setters so that a value coming from the device is not sent back to it, and
        /// PropertyChanged is raised only for values that actually differ.
        /// </summary>
        public override void BlockDataDetailsUpdate(Byte[] ba, ref int pos)
        {
            int ivar = 0;
            uint uiVar;
            ivar = BitConverter.ToInt32(ba, pos);
            pos += 4; //_page_nr_var
            // Example: with a stored page of 1 and a buffer holding 3, the field becomes 3 and
            // page_nr_var is announced. A second update with 3 raises nothing.
            if (_page_nr_var != ivar)
            {
                _page_nr_var = ivar;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(page_nr_var)));
            }
            ivar = BitConverter.ToInt32(ba, pos);
            pos += 4; //_auto_time_var
            if (_auto_time_var != ivar)
            {
                _auto_time_var = ivar;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(auto_time_var)));
            }
            ivar = BitConverter.ToInt32(ba, pos);
            pos += 4; //_def_time_var
            if (_def_time_var != ivar)
            {
                _def_time_var = ivar;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(def_time_var)));
            }
            ivar = BitConverter.ToInt32(ba, pos);
            pos += 4; //_page_cnt_var
            if (_page_cnt_var != ivar)
            {
                _page_cnt_var = ivar;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(page_cnt_var)));
            }
            // The two internal words are read as unsigned, with the same compare-then-notify rule.
            uiVar = BitConverter.ToUInt32(ba, pos);
            pos += 4; //_lastupdowntime_var
            if (_lastupdowntime_var != uiVar)
            {
                _lastupdowntime_var = uiVar;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(lastupdowntime_var)));
            }
            uiVar = BitConverter.ToUInt32(ba, pos);
            pos += 4; //_internsettings_var
            if (_internsettings_var != uiVar)
            {
                _internsettings_var = uiVar;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(internsettings_var)));
            }
        }
        
        /// <summary>
        /// Writes the detail record into ba at pos in exactly the order InitBlockDetails reads it,
        /// 42 bytes in all. A record written here and read back therefore gives the same values and
        /// links. ba must have room for 42 bytes from pos.
        /// </summary>
        public override void GetBlockDetails(byte id, byte[] ba, ref int pos)
        {
            // Values come from the property getters. BitConverter.GetBytes of an int or a uint
            // always returns 4 bytes, so ibf.Length and the pos += 4 steps agree.
            byte[] ibf = BitConverter.GetBytes(page_nr_var);
            Buffer.BlockCopy(ibf, 0, ba, pos, ibf.Length);
            pos += 4;//_page_nr_var
            ibf = BitConverter.GetBytes(auto_time_var);
            Buffer.BlockCopy(ibf, 0, ba, pos, ibf.Length);
            pos += 4;//_auto_time_var
            ibf = BitConverter.GetBytes(def_time_var);
            Buffer.BlockCopy(ibf, 0, ba, pos, ibf.Length);
            pos += 4;//_def_time_var
            ibf = BitConverter.GetBytes(page_cnt_var);
            Buffer.BlockCopy(ibf, 0, ba, pos, ibf.Length);
            pos += 4;//_page_cnt_var
            ibf = BitConverter.GetBytes(lastupdowntime_var);
            Buffer.BlockCopy(ibf, 0, ba, pos, ibf.Length);
            pos += 4;//_lastupdowntime_var
            ibf = BitConverter.GetBytes(internsettings_var);
            Buffer.BlockCopy(ibf, 0, ba, pos, ibf.Length);
            pos += 4;//_internsettings_var
            
            // The link pairs follow, BlockId first and ValSel second, as laid out in
            // BlockDataOffset_CON.
            ba[pos] = Invert_Connection.BlockId; pos += 1;// Invert_Connection
            ba[pos] = Invert_Connection.ValSel; pos += 1;// Invert_Connection
            ba[pos] = Backlight_Connection.BlockId; pos += 1;// Backlight_Connection
            ba[pos] = Backlight_Connection.ValSel; pos += 1;// Backlight_Connection
            ba[pos] = Onoff_Connection.BlockId; pos += 1;// Onoff_Connection
            ba[pos] = Onoff_Connection.ValSel; pos += 1;// Onoff_Connection
            ba[pos] = Automatic_Connection.BlockId; pos += 1;// Automatic_Connection
            ba[pos] = Automatic_Connection.ValSel; pos += 1;// Automatic_Connection
            ba[pos] = Next_Page_Connection.BlockId; pos += 1;// Next_Page_Connection
            ba[pos] = Next_Page_Connection.ValSel; pos += 1;// Next_Page_Connection
            ba[pos] = Prev_Page_Connection.BlockId; pos += 1;// Prev_Page_Connection
            ba[pos] = Prev_Page_Connection.ValSel; pos += 1;// Prev_Page_Connection
            ba[pos] = Auto_Time_Connection.BlockId; pos += 1;// Auto_Time_Connection
            ba[pos] = Auto_Time_Connection.ValSel; pos += 1;// Auto_Time_Connection
            ba[pos] = Def_Time_Connection.BlockId; pos += 1;// Def_Time_Connection
            ba[pos] = Def_Time_Connection.ValSel; pos += 1;// Def_Time_Connection
            ba[pos] = Page_Cnt_Connection.BlockId; pos += 1;// Page_Cnt_Connection
            ba[pos] = Page_Cnt_Connection.ValSel; pos += 1;// Page_Cnt_Connection
        }
        
        #region BitState Properties
        /// <summary>
        /// Bit 0 of DigiStateIn as a bool. The setter changes only the local word and raises an
        /// event only when the bit actually flips. Nothing here sends the word to the device;
        /// WriteInValaue does that.
        /// </summary>
        public bool digin_Invert
        {
            get
            {
                return ((DigiStateIn & (int)BlockDigiVal.digin_Invert) != 0);
            }
            set
            {
                bool bval = ((DigiStateIn & (int)BlockDigiVal.digin_Invert) != 0);
                if (value != bval)
                {
                    // Setting ORs the mask in. Clearing ANDs with the complement limited to
                    // 0xFFFF: for 0x3 and mask 0x1 that is 0x3 & 0xFFFE = 0x2, and any bits above
                    // 15 are dropped as well.
                    if (value)
                        DigiStateIn |= (int)BlockDigiVal.digin_Invert;
                    else
                        DigiStateIn &= (~(int)BlockDigiVal.digin_Invert & 0xFFFF);
                    OnPropertyChanged(nameof(digin_Invert));
                }
            }
        }

        /// <summary>
        /// Bit 1 (mask 0x2), the only input bit that SetDefaults leaves set.
        /// </summary>
        public bool digin_Backlight
        {
            get
            {
                return ((DigiStateIn & (int)BlockDigiVal.digin_Backlight) != 0);
            }
            set
            {
                bool bval = ((DigiStateIn & (int)BlockDigiVal.digin_Backlight) != 0);
                if (value != bval)
                {
                    if (value)
                        DigiStateIn |= (int)BlockDigiVal.digin_Backlight;
                    else
                        DigiStateIn &= (~(int)BlockDigiVal.digin_Backlight & 0xFFFF);
                    OnPropertyChanged(nameof(digin_Backlight));
                }
            }
        }

        /// <summary>
        /// Bit 2 (mask 0x4), with the same set and clear pattern as digin_Invert.
        /// </summary>
        public bool digin_Onoff
        {
            get
            {
                return ((DigiStateIn & (int)BlockDigiVal.digin_Onoff) != 0);
            }
            set
            {
                bool bval = ((DigiStateIn & (int)BlockDigiVal.digin_Onoff) != 0);
                if (value != bval)
                {
                    if (value)
                        DigiStateIn |= (int)BlockDigiVal.digin_Onoff;
                    else
                        DigiStateIn &= (~(int)BlockDigiVal.digin_Onoff & 0xFFFF);
                    OnPropertyChanged(nameof(digin_Onoff));
                }
            }
        }

        /// <summary>
        /// Bit 3 (mask 0x8). Its connection is one of those with ShowDiagramLine false.
        /// </summary>
        public bool digin_Automatic
        {
            get
            {
                return ((DigiStateIn & (int)BlockDigiVal.digin_Automatic) != 0);
            }
            set
            {
                bool bval = ((DigiStateIn & (int)BlockDigiVal.digin_Automatic) != 0);
                if (value != bval)
                {
                    if (value)
                        DigiStateIn |= (int)BlockDigiVal.digin_Automatic;
                    else
                        DigiStateIn &= (~(int)BlockDigiVal.digin_Automatic & 0xFFFF);
                    OnPropertyChanged(nameof(digin_Automatic));
                }
            }
        }

        /// <summary>
        /// Bits 4 and 5 (masks 0x10 and 0x20) belong to the two page-step inputs whose connections
        /// carry RisingEdgeIn. This property only stores the level of the bit.
        /// </summary>
        public bool digin_Next_Page
        {
            get
            {
                return ((DigiStateIn & (int)BlockDigiVal.digin_Next_Page) != 0);
            }
            set
            {
                bool bval = ((DigiStateIn & (int)BlockDigiVal.digin_Next_Page) != 0);
                if (value != bval)
                {
                    if (value)
                        DigiStateIn |= (int)BlockDigiVal.digin_Next_Page;
                    else
                        DigiStateIn &= (~(int)BlockDigiVal.digin_Next_Page & 0xFFFF);
                    OnPropertyChanged(nameof(digin_Next_Page));
                }
            }
        }

        public bool digin_Prev_Page
        {
            get
            {
                return ((DigiStateIn & (int)BlockDigiVal.digin_Prev_Page) != 0);
            }
            set
            {
                bool bval = ((DigiStateIn & (int)BlockDigiVal.digin_Prev_Page) != 0);
                if (value != bval)
                {
                    if (value)
                        DigiStateIn |= (int)BlockDigiVal.digin_Prev_Page;
                    else
                        DigiStateIn &= (~(int)BlockDigiVal.digin_Prev_Page & 0xFFFF);
                    OnPropertyChanged(nameof(digin_Prev_Page));
                }
            }
        }

        /// <summary>
        /// Output bits are read-only here. DigiStateOut is not assigned anywhere in this class, and
        /// these getters raise no change events of their own.
        /// </summary>
        public bool digout_Is_Invert{ get {return ((DigiStateOut & (int)BlockDigiVal.digout_Is_Invert) != 0);}}
        public bool digout_Is_Backlight{ get {return ((DigiStateOut & (int)BlockDigiVal.digout_Is_Backlight) != 0);}}
        public bool digout_Is_On{ get {return ((DigiStateOut & (int)BlockDigiVal.digout_Is_On) != 0);}}
        /// <summary>
        /// Page outputs run from Page1 at 0x8 (bit 3) to Page6 at 0x100 (bit 8).
        /// </summary>
        public bool digout_Page1{ get {return ((DigiStateOut & (int)BlockDigiVal.digout_Page1) != 0);}}
        public bool digout_Page2{ get {return ((DigiStateOut & (int)BlockDigiVal.digout_Page2) != 0);}}
        public bool digout_Page3{ get {return ((DigiStateOut & (int)BlockDigiVal.digout_Page3) != 0);}}
        public bool digout_Page4{ get {return ((DigiStateOut & (int)BlockDigiVal.digout_Page4) != 0);}}
        public bool digout_Page5{ get {return ((DigiStateOut & (int)BlockDigiVal.digout_Page5) != 0);}}
        public bool digout_Page6{ get {return ((DigiStateOut & (int)BlockDigiVal.digout_Page6) != 0);}}
        #endregion
        #region Config Properties
        /// <summary>
        /// Current page number at block offset 80. On a change the setter first sends the 4 bytes
        /// to Id * 200 + 80 when Device and its commands exist, and then stores and announces the
        /// value. Without a device it only updates locally, and setting the same value does
        /// nothing.
        /// </summary>
        public int page_nr_var
        {
            get
            {
                return _page_nr_var;
            }
            set
            {
                if (_page_nr_var == value)
                    return;

                //write value to device
                if (Device != null && Device.commands != null)
                {
                    // Example: with Id 2 and value 3, four bytes are written to address 480.
                    Device.commands.umsr_BlockSetBlockConfig((uint)(Id * 200 + 80), 4, BitConverter.GetBytes(value));
                }
                _page_nr_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(page_nr_var)));                
            }
        }

        /// <summary>
        /// Offset 84, with the same send-then-store order as page_nr_var. SetInConValue reaches it
        /// for valsel 6, so a value wired in this way is sent to the device at once when it
        /// changes.
        /// </summary>
        public int auto_time_var
        {
            get
            {
                return _auto_time_var;
            }
            set
            {
                if (_auto_time_var == value)
                    return;

                //write value to device
                if (Device != null && Device.commands != null)
                {
                    // With Id 2 the address is 2 * 200 + 84 = 484.
                    Device.commands.umsr_BlockSetBlockConfig((uint)(Id * 200 + 84), 4, BitConverter.GetBytes(value));
                }
                _auto_time_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(auto_time_var)));
            }
        }

        /// <summary>
        /// Offset 88, valsel 7 in the In lookups, default 15000. It follows the same pattern as
        /// auto_time_var.
        /// </summary>
        public int def_time_var
        {
            get
            {
                return _def_time_var;
            }
            set
            {
                if (_def_time_var == value)
                    return;

                //write value to device
                if (Device != null && Device.commands != null)
                {
                    Device.commands.umsr_BlockSetBlockConfig((uint)(Id * 200 + 88), 4, BitConverter.GetBytes(value));
                }
                _def_time_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(def_time_var)));
            }
        }

        /// <summary>
        /// Offset 92, valsel 8. No range is enforced, so 0 or a negative count is stored and sent
        /// exactly as given.
        /// </summary>
        public int page_cnt_var
        {
            get
            {
                return _page_cnt_var;
            }
            set
            {
                if (_page_cnt_var == value)
                    return;

                //write value to device
                if (Device != null && Device.commands != null)
                {
                    Device.commands.umsr_BlockSetBlockConfig((uint)(Id * 200 + 92), 4, BitConverter.GetBytes(value));
                }
                _page_cnt_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(page_cnt_var)));
            }
        }

        /// <summary>
        /// Internal word at offset 96; it is not a connection. BitConverter.GetBytes of a uint also
        /// gives 4 bytes, so the write size stays 4.
        /// </summary>
        public uint lastupdowntime_var
        {
            get
            {
                return _lastupdowntime_var;
            }
            set
            {
                if (_lastupdowntime_var == value)
                    return;

                //write value to device
                if (Device != null && Device.commands != null)
                {
                    Device.commands.umsr_BlockSetBlockConfig((uint)(Id * 200 + 96), 4, BitConverter.GetBytes(value));
                }
                //Uint32 var
                _lastupdowntime_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(lastupdowntime_var)));
            }
        }

        /// <summary>
        /// Internal word at offset 100, the last value before the link bytes, with the same
        /// send-then-store order.
        /// </summary>
        public uint internsettings_var
        {
            get
            {
                return _internsettings_var;
            }
            set
            {
                if (_internsettings_var == value)
                    return;

                //write value to device
                if (Device != null && Device.commands != null)
                {
                    Device.commands.umsr_BlockSetBlockConfig((uint)(Id * 200 + 100), 4, BitConverter.GetBytes(value));
                }
                //Uint32 var
                _internsettings_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(internsettings_var)));
            }
        }

        #endregion

        /// <summary>
        /// Rebuilds InConnectionList, OutConnectionList and InternVariableList from the connection
        /// properties. Each connection's position in its list follows the enum order. Every input
        /// link is reset to BlockId 255 and ValSel 0, so this must not run after links have been
        /// loaded.
        /// </summary>
        public void InitConnektionLists()
        {
            List<umsrBlockConnection> incl = new List<umsrBlockConnection>();
            List<umsrBlockConnection> outcl = new List<umsrBlockConnection>();

            List<umsrInternVarDesc> internl = new List<umsrInternVarDesc>();

            // Inputs come first, in InIndex order 0 to 8, and each is cleared of its link.
            Invert_Connection.BlockId = 255;
            Invert_Connection.ValSel = 0;
            incl.Add(Invert_Connection);
            Backlight_Connection.BlockId = 255;
            Backlight_Connection.ValSel = 0;
            incl.Add(Backlight_Connection);
            Onoff_Connection.BlockId = 255;
            Onoff_Connection.ValSel = 0;
            incl.Add(Onoff_Connection);
            Automatic_Connection.BlockId = 255;
            Automatic_Connection.ValSel = 0;
            incl.Add(Automatic_Connection);
            Next_Page_Connection.BlockId = 255;
            Next_Page_Connection.ValSel = 0;
            incl.Add(Next_Page_Connection);
            Prev_Page_Connection.BlockId = 255;
            Prev_Page_Connection.ValSel = 0;
            incl.Add(Prev_Page_Connection);
            Auto_Time_Connection.BlockId = 255;
            Auto_Time_Connection.ValSel = 0;
            incl.Add(Auto_Time_Connection);
            Def_Time_Connection.BlockId = 255;
            Def_Time_Connection.ValSel = 0;
            incl.Add(Def_Time_Connection);
            Page_Cnt_Connection.BlockId = 255;
            Page_Cnt_Connection.ValSel = 0;
            incl.Add(Page_Cnt_Connection);

            // Outputs alternate plain and inverted twin and end with the page number. They have no
            // link bytes, so nothing is reset for them.
            outcl.Add(Is_Invert_OutConnection);
            outcl.Add(NotIs_Invert_Connection);
            outcl.Add(Is_Backlight_OutConnection);
            outcl.Add(NotIs_Backlight_Connection);
            outcl.Add(Is_On_OutConnection);
            outcl.Add(NotIs_On_Connection);
            outcl.Add(Page1_OutConnection);
            outcl.Add(NotPage1_Connection);
            outcl.Add(Page2_OutConnection);
            outcl.Add(NotPage2_Connection);
            outcl.Add(Page3_OutConnection);
            outcl.Add(NotPage3_Connection);
            outcl.Add(Page4_OutConnection);
            outcl.Add(NotPage4_Connection);
            outcl.Add(Page5_OutConnection);
            outcl.Add(NotPage5_Connection);
            outcl.Add(Page6_OutConnection);
            outcl.Add(NotPage6_Connection);
            outcl.Add(Page_Nr_OutConnection);
            
            // Only the two internal descriptors go here; they receive no parentblock.
            internl.Add(Lastupdowntime_InternVarDesc);
            internl.Add(Internsettings_InternVarDesc);
            
            //count com mem consumer
            this.NumericOutConnectionCount = outcl.Where(b => b.DataType != BlockConnectionDataTyp.dig_type).Count();
            this.NumericInConnectionCout = incl.Where(b => b.DataType != BlockConnectionDataTyp.dig_type).Count();
            this.DigitalOutConnectionCount = outcl.Where(b => b.DataType == BlockConnectionDataTyp.dig_type).Count();
            this.DigitalInConnectionCount = incl.Where(b => b.DataType == BlockConnectionDataTyp.dig_type).Count();
            
            // Transfer 
            foreach (umsrBlockConnection incon in incl)
            {
                // Every input and output connection gets this block as its parentblock.
                incon.parentblock = this;
            }
            
            foreach (umsrBlockConnection outcon in outcl)
            {
                outcon.parentblock = this;
            }
            
            // The arrays hold the same connection objects as the properties, so a link set on
            // Invert_Connection also appears in InConnectionList[0].
            this.InConnectionList = incl.ToArray();
            this.OutConnectionList = outcl.ToArray();
            this.InternVariableList = internl.ToArray();
        }

        /// <summary>
        /// Reads an input as a bool by valsel, the InIndex 0 to 8. Digital inputs test their
        /// DigiStateIn bit, and numeric inputs give true for any non-zero value, so an
        /// auto_time_var of 5000 reads true. Any other valsel leaves val unchanged and returns
        /// false.
        /// </summary>
        public override bool GetInConValue(int valsel, ref bool val)
        {
            switch (valsel)
            {
                // valsel 0 to 5 map to DigiStateIn bits 0 to 5. With DigiStateIn 0x2, valsel 1
                // reads true and valsel 0 reads false.
                case (int)BlockConVal.BF_display__CONTROL__din__INVERT: { val = ((DigiStateIn & ((int)BlockDigiVal.digin_Invert)) != 0); return true; }//din_Invert
                case (int)BlockConVal.BF_display__CONTROL__din__BACKLIGHT: { val = ((DigiStateIn & ((int)BlockDigiVal.digin_Backlight)) != 0); return true; }//din_Backlight
                case (int)BlockConVal.BF_display__CONTROL__din__ONOFF: { val = ((DigiStateIn & ((int)BlockDigiVal.digin_Onoff)) != 0); return true; }//din_Onoff
                case (int)BlockConVal.BF_display__CONTROL__din__AUTOMATIC: { val = ((DigiStateIn & ((int)BlockDigiVal.digin_Automatic)) != 0); return true; }//din_Automatic
                case (int)BlockConVal.BF_display__CONTROL__din__NEXT_PAGE: { val = ((DigiStateIn & ((int)BlockDigiVal.digin_Next_Page)) != 0); return true; }//din_Next_Page
                case (int)BlockConVal.BF_display__CONTROL__din__PREV_PAGE: { val = ((DigiStateIn & ((int)BlockDigiVal.digin_Prev_Page)) != 0); return true; }//din_Prev_Page
                // Numeric inputs collapse to value != 0, so -1 and 5000 both read true and only 0
                // reads false.
                case (int)BlockConVal.BF_display__CONTROL__nin__AUTO_TIME: { val = (auto_time_var != 0); return true; }//auto_time_var
                case (int)BlockConVal.BF_display__CONTROL__nin__DEF_TIME: { val = (def_time_var != 0); return true; }//def_time_var
                case (int)BlockConVal.BF_display__CONTROL__nin__PAGE_CNT: { val = (page_cnt_var != 0); return true; }//page_cnt_var
            }
            return false;
        }

        /// <summary>
        /// The same lookup as an int: digital bits give 1 or 0, and numeric inputs give their
        /// stored value, so valsel 8 returns page_cnt_var. An unknown valsel returns false and
        /// leaves val unchanged.
        /// </summary>
        public override bool GetInConValue(int valsel, ref int val)
        {
            switch (valsel)
            {
                // Digital inputs read 1 or 0, never the raw mask, so the backlight bit reads 1
                // rather than 2.
                case (int)BlockConVal.BF_display__CONTROL__din__INVERT: { val = (((DigiStateIn & ((int)BlockDigiVal.digin_Invert)) != 0) ? 1 : 0); return true; }//din_Invert
                case (int)BlockConVal.BF_display__CONTROL__din__BACKLIGHT: { val = (((DigiStateIn & ((int)BlockDigiVal.digin_Backlight)) != 0) ? 1 : 0); return true; }//din_Backlight
                case (int)BlockConVal.BF_display__CONTROL__din__ONOFF: { val = (((DigiStateIn & ((int)BlockDigiVal.digin_Onoff)) != 0) ? 1 : 0); return true; }//din_Onoff
                case (int)BlockConVal.BF_display__CONTROL__din__AUTOMATIC: { val = (((DigiStateIn & ((int)BlockDigiVal.digin_Automatic)) != 0) ? 1 : 0); return true; }//din_Automatic
                case (int)BlockConVal.BF_display__CONTROL__din__NEXT_PAGE: { val = (((DigiStateIn & ((int)BlockDigiVal.digin_Next_Page)) != 0) ? 1 : 0); return true; }//din_Next_Page
                case (int)BlockConVal.BF_display__CONTROL__din__PREV_PAGE: { val = (((DigiStateIn & ((int)BlockDigiVal.digin_Prev_Page)) != 0) ? 1 : 0); return true; }//din_Prev_Page
                case (int)BlockConVal.BF_display__CONTROL__nin__AUTO_TIME: { val = auto_time_var; return true; }//auto_time_var
                case (int)BlockConVal.BF_display__CONTROL__nin__DEF_TIME: { val = def_time_var; return true; }//def_time_var
                case (int)BlockConVal.BF_display__CONTROL__nin__PAGE_CNT: { val = page_cnt_var; return true; }//page_cnt_var
            }
            return false;
        }

        /// <summary>
        /// Float variant of the same lookup. An int converts to float exactly up to 2^24, so times
        /// such as 15000 come through unchanged.
        /// </summary>
        public override bool GetInConValue(int valsel, ref float val)
        {
            switch (valsel)
            {
                case (int)BlockConVal.BF_display__CONTROL__din__INVERT: { val = (((DigiStateIn & ((int)BlockDigiVal.digin_Invert)) != 0) ? 1 : 0); return true; }//din_Invert
                case (int)BlockConVal.BF_display__CONTROL__din__BACKLIGHT: { val = (((DigiStateIn & ((int)BlockDigiVal.digin_Backlight)) != 0) ? 1 : 0); return true; }//din_Backlight
                case (int)BlockConVal.BF_display__CONTROL__din__ONOFF: { val = (((DigiStateIn & ((int)BlockDigiVal.digin_Onoff)) != 0) ? 1 : 0); return true; }//din_Onoff
                case (int)BlockConVal.BF_display__CONTROL__din__AUTOMATIC: { val = (((DigiStateIn & ((int)BlockDigiVal.digin_Automatic)) != 0) ? 1 : 0); return true; }//din_Automatic
                case (int)BlockConVal.BF_display__CONTROL__din__NEXT_PAGE: { val = (((DigiStateIn & ((int)BlockDigiVal.digin_Next_Page)) != 0) ? 1 : 0); return true; }//din_Next_Page
                case (int)BlockConVal.BF_display__CONTROL__din__PREV_PAGE: { val = (((DigiStateIn & ((int)BlockDigiVal.digin_Prev_Page)) != 0) ? 1 : 0); return true; }//din_Prev_Page
                case (int)BlockConVal.BF_display__CONTROL__nin__AUTO_TIME: { val = auto_time_var; return true; }//auto_time_var
                case (int)BlockConVal.BF_display__CONTROL__nin__DEF_TIME: { val = def_time_var; return true; }//def_time_var
                case (int)BlockConVal.BF_display__CONTROL__nin__PAGE_CNT: { val = page_cnt_var; return true; }//page_cnt_var
            }
            return false;
        }

        /// <summary>
        /// Returns the value directly instead of a success flag. An unknown valsel and a stored 0
        /// both give 0 and cannot be told apart.
        /// </summary>
        public override double GetInConValue(int valsel)
        {
            switch (valsel)
            {
                // Digital inputs read 1.0 or 0.0; numeric inputs are widened from int to double
                // without loss.
                case (int)BlockConVal.BF_display__CONTROL__din__INVERT: { return ((DigiStateIn & ((int)BlockDigiVal.digin_Invert)) != 0) ? 1.0 : 0.0 ;}//din_Invert
                case (int)BlockConVal.BF_display__CONTROL__din__BACKLIGHT: { return ((DigiStateIn & ((int)BlockDigiVal.digin_Backlight)) != 0) ? 1.0 : 0.0 ;}//din_Backlight
                case (int)BlockConVal.BF_display__CONTROL__din__ONOFF: { return ((DigiStateIn & ((int)BlockDigiVal.digin_Onoff)) != 0) ? 1.0 : 0.0 ;}//din_Onoff
                case (int)BlockConVal.BF_display__CONTROL__din__AUTOMATIC: { return ((DigiStateIn & ((int)BlockDigiVal.digin_Automatic)) != 0) ? 1.0 : 0.0 ;}//din_Automatic
                case (int)BlockConVal.BF_display__CONTROL__din__NEXT_PAGE: { return ((DigiStateIn & ((int)BlockDigiVal.digin_Next_Page)) != 0) ? 1.0 : 0.0 ;}//din_Next_Page
                case (int)BlockConVal.BF_display__CONTROL__din__PREV_PAGE: { return ((DigiStateIn & ((int)BlockDigiVal.digin_Prev_Page)) != 0) ? 1.0 : 0.0 ;}//din_Prev_Page
                case (int)BlockConVal.BF_display__CONTROL__nin__AUTO_TIME: { return auto_time_var; }//auto_time_var
                case (int)BlockConVal.BF_display__CONTROL__nin__DEF_TIME: { return def_time_var; }//def_time_var
                case (int)BlockConVal.BF_display__CONTROL__nin__PAGE_CNT: { return page_cnt_var; }//page_cnt_var
            }
            return 0;
        }

        /// <summary>
        /// Writes an input from a bool. Digital inputs set or clear their bit in DigiStateIn only.
        /// Numeric inputs become 1 or 0 through the property setters, so a change is sent to the
        /// device at once. An unknown valsel is ignored.
        /// </summary>
        public override void SetInConValue(int valsel, bool val)
        {
            switch (valsel)
            {
                case (int)BlockConVal.BF_display__CONTROL__din__INVERT://din_Invert
                    if (val) DigiStateIn |= ((int)BlockDigiVal.digin_Invert); else DigiStateIn &= (~((int)BlockDigiVal.digin_Invert) & 0xFFFF);
                    break;
                case (int)BlockConVal.BF_display__CONTROL__din__BACKLIGHT://din_Backlight
                    if (val) DigiStateIn |= ((int)BlockDigiVal.digin_Backlight); else DigiStateIn &= (~((int)BlockDigiVal.digin_Backlight) & 0xFFFF);
                    break;
                case (int)BlockConVal.BF_display__CONTROL__din__ONOFF://din_Onoff
                    if (val) DigiStateIn |= ((int)BlockDigiVal.digin_Onoff); else DigiStateIn &= (~((int)BlockDigiVal.digin_Onoff) & 0xFFFF);
                    break;
                case (int)BlockConVal.BF_display__CONTROL__din__AUTOMATIC://din_Automatic
                    if (val) DigiStateIn |= ((int)BlockDigiVal.digin_Automatic); else DigiStateIn &= (~((int)BlockDigiVal.digin_Automatic) & 0xFFFF);
                    break;
                case (int)BlockConVal.BF_display__CONTROL__din__NEXT_PAGE://din_Next_Page
                    if (val) DigiStateIn |= ((int)BlockDigiVal.digin_Next_Page); else DigiStateIn &= (~((int)BlockDigiVal.digin_Next_Page) & 0xFFFF);
                    break;
                case (int)BlockConVal.BF_display__CONTROL__din__PREV_PAGE://din_Prev_Page
                    if (val) DigiStateIn |= ((int)BlockDigiVal.digin_Prev_Page); else DigiStateIn &= (~((int)BlockDigiVal.digin_Prev_Page) & 0xFFFF);
                    break;
                // true gives 1 and false gives 0. For example, true here sets auto_time_var to 1
                // and, with a device attached, sends 1 to Id * 200 + 84.
                case (int)BlockConVal.BF_display__CONTROL__nin__AUTO_TIME:
                    auto_time_var = val?1:0;
                    break;
                case (int)BlockConVal.BF_display__CONTROL__nin__DEF_TIME:
                    def_time_var = val?1:0;
                    break;
                case (int)BlockConVal.BF_display__CONTROL__nin__PAGE_CNT:
                    page_cnt_var = val?1:0;
                    break;
            }
        }

        /// <summary>
        /// Int variant. Any non-zero value sets a digital bit, so 7 or -1 set it and 0 clears it.
        /// Numeric inputs take the int unchanged through their setters.
        /// </summary>
        public override void SetInConValue(int valsel, int val)
        {
            switch (valsel)
            {
                // The bit is cleared with the same 0xFFFF-limited complement as in the digin
                // properties.
                case (int)BlockConVal.BF_display__CONTROL__din__INVERT://din_Invert
                    if (val != 0) DigiStateIn |= ((int)BlockDigiVal.digin_Invert); else DigiStateIn &= (~((int)BlockDigiVal.digin_Invert) & 0xFFFF);
                    break;
                case (int)BlockConVal.BF_display__CONTROL__din__BACKLIGHT://din_Backlight
                    if (val != 0) DigiStateIn |= ((int)BlockDigiVal.digin_Backlight); else DigiStateIn &= (~((int)BlockDigiVal.digin_Backlight) & 0xFFFF);
                    break;
                case (int)BlockConVal.BF_display__CONTROL__din__ONOFF://din_Onoff
                    if (val != 0) DigiStateIn |= ((int)BlockDigiVal.digin_Onoff); else DigiStateIn &= (~((int)BlockDigiVal.digin_Onoff) & 0xFFFF);
                    break;
                case (int)BlockConVal.BF_display__CONTROL__din__AUTOMATIC://din_Automatic
                    if (val != 0) DigiStateIn |= ((int)BlockDigiVal.digin_Automatic); else DigiStateIn &= (~((int)BlockDigiVal.digin_Automatic) & 0xFFFF);
                    break;
                case (int)BlockConVal.BF_display__CONTROL__din__NEXT_PAGE://din_Next_Page
                    if (val != 0) DigiStateIn |= ((int)BlockDigiVal.digin_Next_Page); else DigiStateIn &= (~((int)BlockDigiVal.digin_Next_Page) & 0xFFFF);
                    break;
                case (int)BlockConVal.BF_display__CONTROL__din__PREV_PAGE://din_Prev_Page
                    if (val != 0) DigiStateIn |= ((int)BlockDigiVal.digin_Prev_Page); else DigiStateIn &= (~((int)BlockDigiVal.digin_Prev_Page) & 0xFFFF);
                    break;
                case (int)BlockConVal.BF_display__CONTROL__nin__AUTO_TIME:
                    auto_time_var = val;
                    break;
                case (int)BlockConVal.BF_display__CONTROL__nin__DEF_TIME:
                    def_time_var = val;
                    break;
                case (int)BlockConVal.BF_display__CONTROL__nin__PAGE_CNT:
                    page_cnt_var = val;
                    break;
            }
        }

        /// <summary>
        /// Float variant. Any non-zero float sets a digital bit, so 0.1f sets it. Numeric inputs
        /// are cast to int, which truncates toward zero: 2.9f gives 2 and -0.5f gives 0.
        /// </summary>
        public override void SetInConValue(int valsel, float val)
        {
            switch (valsel)
            {
                case (int)BlockConVal.BF_display__CONTROL__din__INVERT://din_Invert
                    if (val != 0) DigiStateIn |= ((int)BlockDigiVal.digin_Invert); else DigiStateIn &= (~((int)BlockDigiVal.digin_Invert) & 0xFFFF);
                    break;
                case (int)BlockConVal.BF_display__CONTROL__din__BACKLIGHT://din_Backlight
                    if (val != 0) DigiStateIn |= ((int)BlockDigiVal.digin_Backlight); else DigiStateIn &= (~((int)BlockDigiVal.digin_Backlight) & 0xFFFF);
                    break;
                case (int)BlockConVal.BF_display__CONTROL__din__ONOFF://din_Onoff
                    if (val != 0) DigiStateIn |= ((int)BlockDigiVal.digin_Onoff); else DigiStateIn &= (~((int)BlockDigiVal.digin_Onoff) & 0xFFFF);
                    break;
                case (int)BlockConVal.BF_display__CONTROL__din__AUTOMATIC://din_Automatic
                    if (val != 0) DigiStateIn |= ((int)BlockDigiVal.digin_Automatic); else DigiStateIn &= (~((int)BlockDigiVal.digin_Automatic) & 0xFFFF);
                    break;
                case (int)BlockConVal.BF_display__CONTROL__din__NEXT_PAGE://din_Next_Page
                    if (val != 0) DigiStateIn |= ((int)BlockDigiVal.digin_Next_Page); else DigiStateIn &= (~((int)BlockDigiVal.digin_Next_Page) & 0xFFFF);
                    break;
                case (int)BlockConVal.BF_display__CONTROL__din__PREV_PAGE://din_Prev_Page
                    if (val != 0) DigiStateIn |= ((int)BlockDigiVal.digin_Prev_Page); else DigiStateIn &= (~((int)BlockDigiVal.digin_Prev_Page) & 0xFFFF);
                    break;
                case (int)BlockConVal.BF_display__CONTROL__nin__AUTO_TIME:
                    auto_time_var = (int)val;
                    break;
                case (int)BlockConVal.BF_display__CONTROL__nin__DEF_TIME:
                    def_time_var = (int)val;
                    break;
                case (int)BlockConVal.BF_display__CONTROL__nin__PAGE_CNT:
                    page_cnt_var = (int)val;
                    break;
            }
        }

        /// <summary>
        /// Sends one input's current value to the device. The digital inputs share one word, so any
        /// valsel from 0 to 5 sends the whole DigiStateIn, including the other five bits, to Id *
        /// 200 + DigiStateInAddrOffset. Numeric inputs send their 4 bytes to their memaddr field.
        /// Changes made with the digital SetInConValue cases stay local until this runs.
        /// </summary>
        public override void WriteInValaue(int valsel)
        {
            // Waits up to 1000 ms for DataUpdateLock. If the lock is not obtained, the method
            // returns without sending anything and without reporting it.
            if (Monitor.TryEnter(DataUpdateLock, 1000))
            {
                try
                {
                    // ba stays null for any valsel not listed, including the output number 35, and
                    // then nothing is sent.
                    byte[] ba = null;
                    int targetaddr = 0;
                    switch (valsel)
                    {
                        // All six digital cases are identical. Which bit changed does not matter,
                        // because the full word is sent.
                        case (int)BlockConVal.BF_display__CONTROL__din__INVERT:
                            ba = BitConverter.GetBytes(DigiStateIn);
                            targetaddr = DigiStateInAddrOffset;
                            break;
                        case (int)BlockConVal.BF_display__CONTROL__din__BACKLIGHT:
                            ba = BitConverter.GetBytes(DigiStateIn);
                            targetaddr = DigiStateInAddrOffset;
                            break;
                        case (int)BlockConVal.BF_display__CONTROL__din__ONOFF:
                            ba = BitConverter.GetBytes(DigiStateIn);
                            targetaddr = DigiStateInAddrOffset;
                            break;
                        case (int)BlockConVal.BF_display__CONTROL__din__AUTOMATIC:
                            ba = BitConverter.GetBytes(DigiStateIn);
                            targetaddr = DigiStateInAddrOffset;
                            break;
                        case (int)BlockConVal.BF_display__CONTROL__din__NEXT_PAGE:
                            ba = BitConverter.GetBytes(DigiStateIn);
                            targetaddr = DigiStateInAddrOffset;
                            break;
                        case (int)BlockConVal.BF_display__CONTROL__din__PREV_PAGE:
                            ba = BitConverter.GetBytes(DigiStateIn);
                            targetaddr = DigiStateInAddrOffset;
                            break;
                        // Numeric example: with Id 1 and an auto_time_var of 5000, four bytes go
                        // to 1 * 200 + 84 = 284. The property setter already sent a changed value,
                        // so this sends the current value again.
                        case (int)BlockConVal.BF_display__CONTROL__nin__AUTO_TIME:
                            ba = BitConverter.GetBytes(auto_time_var);
                            targetaddr = auto_time_var_memaddr;
                            break;
                        case (int)BlockConVal.BF_display__CONTROL__nin__DEF_TIME:
                            ba = BitConverter.GetBytes(def_time_var);
                            targetaddr = def_time_var_memaddr;
                            break;
                        case (int)BlockConVal.BF_display__CONTROL__nin__PAGE_CNT:
                            ba = BitConverter.GetBytes(page_cnt_var);
                            targetaddr = page_cnt_var_memaddr;
                            break;
                    }
                    if (ba != null)
                    {
                        // ba.Length supplies the byte count, so the size follows the type returned
                        // by BitConverter.GetBytes rather than a fixed 4.
                        Device.commands.umsr_BlockSetBlockConfig((uint)(Id * 200 + targetaddr), (uint)ba.Length, ba);
                    }
                }
                finally
                {
                    // The lock is released in finally, so an exception from the command call does
                    // not leave it held.
                    Monitor.Exit(DataUpdateLock);
                }
            }
        }

        /// <summary>
        /// Reads an output as a bool by valsel. Plain outputs test their DigiStateOut bit, twins at
        /// bit + 16 give the complement, the page number gives != 0, and 200 gives Status != 0. Any
        /// other value, including 9 to 15 and 25 to 34, returns false.
        /// </summary>
        public override bool GetConValue(int valsel, ref bool val)
        {
            switch (valsel)
            {
                // Here valsel 0 to 8 are outputs, not the inputs with the same numbers in
                // GetInConValue.
                case (int)BlockConVal.BF_display__CONTROL__dout__IS_INVERT:
                    {
                        val = ((DigiStateOut & ((int)BlockDigiVal.digout_Is_Invert)) != 0);
                        return true;
                    }
                // Twin of the case above: with DigiStateOut 0x1 the plain output reads true and
                // this one reads false.
                case (int)BlockConVal.BF_display__CONTROL__inot_dout__IS_INVERT:
                    {
                        val = ((DigiStateOut & ((int)BlockDigiVal.digout_Is_Invert)) == 0);
                        return true;
                    }
                case (int)BlockConVal.BF_display__CONTROL__dout__IS_BACKLIGHT:
                    {
                        val = ((DigiStateOut & ((int)BlockDigiVal.digout_Is_Backlight)) != 0);
                        return true;
                    }
                case (int)BlockConVal.BF_display__CONTROL__inot_dout__IS_BACKLIGHT:
                    {
                        val = ((DigiStateOut & ((int)BlockDigiVal.digout_Is_Backlight)) == 0);
                        return true;
                    }
                case (int)BlockConVal.BF_display__CONTROL__dout__IS_ON:
                    {
                        val = ((DigiStateOut & ((int)BlockDigiVal.digout_Is_On)) != 0);
                        return true;
                    }
                case (int)BlockConVal.BF_display__CONTROL__inot_dout__IS_ON:
                    {
                        val = ((DigiStateOut & ((int)BlockDigiVal.digout_Is_On)) == 0);
                        return true;
                    }
                case (int)BlockConVal.BF_display__CONTROL__dout__PAGE1:
                    {
                        val = ((DigiStateOut & ((int)BlockDigiVal.digout_Page1)) != 0);
                        return true;
                    }
                case (int)BlockConVal.BF_display__CONTROL__inot_dout__PAGE1:
                    {
                        val = ((DigiStateOut & ((int)BlockDigiVal.digout_Page1)) == 0);
                        return true;
                    }
                case (int)BlockConVal.BF_display__CONTROL__dout__PAGE2:
                    {
                        val = ((DigiStateOut & ((int)BlockDigiVal.digout_Page2)) != 0);
                        return true;
                    }
                case (int)BlockConVal.BF_display__CONTROL__inot_dout__PAGE2:
                    {
                        val = ((DigiStateOut & ((int)BlockDigiVal.digout_Page2)) == 0);
                        return true;
                    }
                case (int)BlockConVal.BF_display__CONTROL__dout__PAGE3:
                    {
                        val = ((DigiStateOut & ((int)BlockDigiVal.digout_Page3)) != 0);
                        return true;
                    }
                case (int)BlockConVal.BF_display__CONTROL__inot_dout__PAGE3:
                    {
                        val = ((DigiStateOut & ((int)BlockDigiVal.digout_Page3)) == 0);
                        return true;
                    }
                case (int)BlockConVal.BF_display__CONTROL__dout__PAGE4:
                    {
                        val = ((DigiStateOut & ((int)BlockDigiVal.digout_Page4)) != 0);
                        return true;
                    }
                case (int)BlockConVal.BF_display__CONTROL__inot_dout__PAGE4:
                    {
                        val = ((DigiStateOut & ((int)BlockDigiVal.digout_Page4)) == 0);
                        return true;
                    }
                case (int)BlockConVal.BF_display__CONTROL__dout__PAGE5:
                    {
                        val = ((DigiStateOut & ((int)BlockDigiVal.digout_Page5)) != 0);
                        return true;
                    }
                case (int)BlockConVal.BF_display__CONTROL__inot_dout__PAGE5:
                    {
                        val = ((DigiStateOut & ((int)BlockDigiVal.digout_Page5)) == 0);
                        return true;
                    }
                case (int)BlockConVal.BF_display__CONTROL__dout__PAGE6:
                    {
                        val = ((DigiStateOut & ((int)BlockDigiVal.digout_Page6)) != 0);
                        return true;
                    }
                case (int)BlockConVal.BF_display__CONTROL__inot_dout__PAGE6:
                    {
                        val = ((DigiStateOut & ((int)BlockDigiVal.digout_Page6)) == 0);
                        return true;
                    }
                case (int)BlockConVal.BF_display__CONTROL__nout__PAGE_NR:
                    {
                        // Page 0 reads false and every other page, including negative ones, reads
                        // true.
                        val = (page_nr_var != 0);
                        return true;
                    }
                default:
                    break;
            }
            // Status is checked outside the switch. 200 is not a case label, so it reaches this
            // test through the default branch.
            if (valsel == (int)BlockConVal.BF_DEF_CON__SYSSTATUS)
            {
                val = (Status != 0);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Int variant: bits become 1 or 0, with the twins inverted, and the page number and Status
        /// come through unchanged.
        /// </summary>
        public override bool GetConValue(int valsel, ref int val)
        {
            switch (valsel)
            {
                case (int)BlockConVal.BF_display__CONTROL__dout__IS_INVERT:
                    {
                        val = (((DigiStateOut & ((int)BlockDigiVal.digout_Is_Invert)) != 0) ? 1 : 0);
                        return true;
                    }
                case (int)BlockConVal.BF_display__CONTROL__inot_dout__IS_INVERT:
                    {
                        // Example: DigiStateOut 0x8 (only Page1 set) has bit 0 clear, so valsel 16
                        // gives 1 while valsel 0 gives 0.
                        val = (((DigiStateOut & ((int)BlockDigiVal.digout_Is_Invert)) == 0) ? 1 : 0);
                        return true;
                    }
                case (int)BlockConVal.BF_display__CONTROL__dout__IS_BACKLIGHT:
                    {
                        val = (((DigiStateOut & ((int)BlockDigiVal.digout_Is_Backlight)) != 0) ? 1 : 0);
                        return true;
                    }
                case (int)BlockConVal.BF_display__CONTROL__inot_dout__IS_BACKLIGHT:
                    {
                        val = (((DigiStateOut & ((int)BlockDigiVal.digout_Is_Backlight)) == 0) ? 1 : 0);
                        return true;
                    }
                case (int)BlockConVal.BF_display__CONTROL__dout__IS_ON:
                    {
                        val = (((DigiStateOut & ((int)BlockDigiVal.digout_Is_On)) != 0) ? 1 : 0);
                        return true;
                    }
                case (int)BlockConVal.BF_display__CONTROL__inot_dout__IS_ON:
                    {
                        val = (((DigiStateOut & ((int)BlockDigiVal.digout_Is_On)) == 0) ? 1 : 0);
                        return true;
                    }
                case (int)BlockConVal.BF_display__CONTROL__dout__PAGE1:
                    {
                        val = (((DigiStateOut & ((int)BlockDigiVal.digout_Page1)) != 0) ? 1 : 0);
                        return true;
                    }
                case (int)BlockConVal.BF_display__CONTROL__inot_dout__PAGE1:
                    {
                        val = (((DigiStateOut & ((int)BlockDigiVal.digout_Page1)) == 0) ? 1 : 0);
                        return true;
                    }
                case (int)BlockConVal.BF_display__CONTROL__dout__PAGE2:
                    {
                        val = (((DigiStateOut & ((int)BlockDigiVal.digout_Page2)) != 0) ? 1 : 0);
                        return true;
                    }
                case (int)BlockConVal.BF_display__CONTROL__inot_dout__PAGE2:
                    {
                        val = (((DigiStateOut & ((int)BlockDigiVal.digout_Page2)) == 0) ? 1 : 0);
                        return true;
                    }
                case (int)BlockConVal.BF_display__CONTROL__dout__PAGE3:
                    {
                        val = (((DigiStateOut & ((int)BlockDigiVal.digout_Page3)) != 0) ? 1 : 0);
                        return true;
                    }
                case (int)BlockConVal.BF_display__CONTROL__inot_dout__PAGE3:
                    {
                        val = (((DigiStateOut & ((int)BlockDigiVal.digout_Page3)) == 0) ? 1 : 0);
                        return true;
                    }
                case (int)BlockConVal.BF_display__CONTROL__dout__PAGE4:
                    {
                        val = (((DigiStateOut & ((int)BlockDigiVal.digout_Page4)) != 0) ? 1 : 0);
                        return true;
                    }
                case (int)BlockConVal.BF_display__CONTROL__inot_dout__PAGE4:
                    {
                        val = (((DigiStateOut & ((int)BlockDigiVal.digout_Page4)) == 0) ? 1 : 0);
                        return true;
                    }
                case (int)BlockConVal.BF_display__CONTROL__dout__PAGE5:
                    {
                        val = (((DigiStateOut & ((int)BlockDigiVal.digout_Page5)) != 0) ? 1 : 0);
                        return true;
                    }
                case (int)BlockConVal.BF_display__CONTROL__inot_dout__PAGE5:
                    {
                        val = (((DigiStateOut & ((int)BlockDigiVal.digout_Page5)) == 0) ? 1 : 0);
                        return true;
                    }
                case (int)BlockConVal.BF_display__CONTROL__dout__PAGE6:
                    {
                        val = (((DigiStateOut & ((int)BlockDigiVal.digout_Page6)) != 0) ? 1 : 0);
                        return true;
                    }
                case (int)BlockConVal.BF_display__CONTROL__inot_dout__PAGE6:
                    {
                        val = (((DigiStateOut & ((int)BlockDigiVal.digout_Page6)) == 0) ? 1 : 0);
                        return true;
                    }
                case (int)BlockConVal.BF_display__CONTROL__nout__PAGE_NR:
                    {
                        // The page number passes through as stored and is not limited to the six
                        // page outputs.
                        val = page_nr_var;
                        return true;
                    }
                default:
                    break;
            }
            if (valsel == (int)BlockConVal.BF_DEF_CON__SYSSTATUS)
            {
                val = Status;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Float variant. The twins get their complement by swapping the branches, so a set bit
        /// gives 0.0f, instead of testing == 0. Status converts to float.
        /// </summary>
        public override bool GetConValue(int valsel, ref float val)
        {
            switch (valsel)
            {
                case (int)BlockConVal.BF_display__CONTROL__dout__IS_INVERT:
                    {
                        val = (((DigiStateOut & ((int)BlockDigiVal.digout_Is_Invert)) != 0) ? 1.0f : 0.0f);
                        return true;
                    }
                case (int)BlockConVal.BF_display__CONTROL__inot_dout__IS_INVERT:
                    {
                        val = (((DigiStateOut & ((int)BlockDigiVal.digout_Is_Invert)) != 0) ? 0.0f : 1.0f);
                        return true;
                    }
                case (int)BlockConVal.BF_display__CONTROL__dout__IS_BACKLIGHT:
                    {
                        val = (((DigiStateOut & ((int)BlockDigiVal.digout_Is_Backlight)) != 0) ? 1.0f : 0.0f);
                        return true;
                    }
                case (int)BlockConVal.BF_display__CONTROL__inot_dout__IS_BACKLIGHT:
                    {
                        val = (((DigiStateOut & ((int)BlockDigiVal.digout_Is_Backlight)) != 0) ? 0.0f : 1.0f);
                        return true;
                    }
                case (int)BlockConVal.BF_display__CONTROL__dout__IS_ON:
                    {
                        val = (((DigiStateOut & ((int)BlockDigiVal.digout_Is_On)) != 0) ? 1.0f : 0.0f);
                        return true;
                    }
                case (int)BlockConVal.BF_display__CONTROL__inot_dout__IS_ON:
                    {
                        val = (((DigiStateOut & ((int)BlockDigiVal.digout_Is_On)) != 0) ? 0.0f : 1.0f);
                        return true;
                    }
                case (int)BlockConVal.BF_display__CONTROL__dout__PAGE1:
                    {
                        val = (((DigiStateOut & ((int)BlockDigiVal.digout_Page1)) != 0) ? 1.0f : 0.0f);
                        return true;
                    }
                case (int)BlockConVal.BF_display__CONTROL__inot_dout__PAGE1:
                    {
                        val = (((DigiStateOut & ((int)BlockDigiVal.digout_Page1)) != 0) ? 0.0f : 1.0f);
                        return true;
                    }
                case (int)BlockConVal.BF_display__CONTROL__dout__PAGE2:
                    {
                        val = (((DigiStateOut & ((int)BlockDigiVal.digout_Page2)) != 0) ? 1.0f : 0.0f);
                        return true;
                    }
                case (int)BlockConVal.BF_display__CONTROL__inot_dout__PAGE2:
                    {
                        val = (((DigiStateOut & ((int)BlockDigiVal.digout_Page2)) != 0) ? 0.0f : 1.0f);
                        return true;
                    }
                case (int)BlockConVal.BF_display__CONTROL__dout__PAGE3:
                    {
                        val = (((DigiStateOut & ((int)BlockDigiVal.digout_Page3)) != 0) ? 1.0f : 0.0f);
                        return true;
                    }
                case (int)BlockConVal.BF_display__CONTROL__inot_dout__PAGE3:
                    {
                        val = (((DigiStateOut & ((int)BlockDigiVal.digout_Page3)) != 0) ? 0.0f : 1.0f);
                        return true;
                    }
                case (int)BlockConVal.BF_display__CONTROL__dout__PAGE4:
                    {
                        val = (((DigiStateOut & ((int)BlockDigiVal.digout_Page4)) != 0) ? 1.0f : 0.0f);
                        return true;
                    }
                case (int)BlockConVal.BF_display__CONTROL__inot_dout__PAGE4:
                    {
                        val = (((DigiStateOut & ((int)BlockDigiVal.digout_Page4)) != 0) ? 0.0f : 1.0f);
                        return true;
                    }
                case (int)BlockConVal.BF_display__CONTROL__dout__PAGE5:
                    {
                        val = (((DigiStateOut & ((int)BlockDigiVal.digout_Page5)) != 0) ? 1.0f : 0.0f);
                        return true;
                    }
                case (int)BlockConVal.BF_display__CONTROL__inot_dout__PAGE5:
                    {
                        val = (((DigiStateOut & ((int)BlockDigiVal.digout_Page5)) != 0) ? 0.0f : 1.0f);
                        return true;
                    }
                case (int)BlockConVal.BF_display__CONTROL__dout__PAGE6:
                    {
                        val = (((DigiStateOut & ((int)BlockDigiVal.digout_Page6)) != 0) ? 1.0f : 0.0f);
                        return true;
                    }
                case (int)BlockConVal.BF_display__CONTROL__inot_dout__PAGE6:
                    {
                        val = (((DigiStateOut & ((int)BlockDigiVal.digout_Page6)) != 0) ? 0.0f : 1.0f);
                        return true;
                    }
                case (int)BlockConVal.BF_display__CONTROL__nout__PAGE_NR:
                    {
                        val = page_nr_var;
                        return true;
                    }
                default:
                    break;
            }
            if (valsel == (int)BlockConVal.BF_DEF_CON__SYSSTATUS)
            {
                val = Status;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Returns an output's type by valsel: dig_type for the 18 bit outputs, int_type for the
        /// page number (35) and the status (200), and No for anything else.
        /// </summary>
        public override BlockConnectionDataTyp GetOutConnectionDataTyp(int valsel)
        {
            switch (valsel)
            {
                // Plain and twin outputs give the same type, because a twin is only the complement
                // of its bit.
                case (int)BlockConVal.BF_display__CONTROL__dout__IS_INVERT:
                    {
                        return BlockConnectionDataTyp.dig_type;
                    }
                case (int)BlockConVal.BF_display__CONTROL__inot_dout__IS_INVERT:
                    {
                        return BlockConnectionDataTyp.dig_type;
                    }
                case (int)BlockConVal.BF_display__CONTROL__dout__IS_BACKLIGHT:
                    {
                        return BlockConnectionDataTyp.dig_type;
                    }
                case (int)BlockConVal.BF_display__CONTROL__inot_dout__IS_BACKLIGHT:
                    {
                        return BlockConnectionDataTyp.dig_type;
                    }
                case (int)BlockConVal.BF_display__CONTROL__dout__IS_ON:
                    {
                        return BlockConnectionDataTyp.dig_type;
                    }
                case (int)BlockConVal.BF_display__CONTROL__inot_dout__IS_ON:
                    {
                        return BlockConnectionDataTyp.dig_type;
                    }
                case (int)BlockConVal.BF_display__CONTROL__dout__PAGE1:
                    {
                        return BlockConnectionDataTyp.dig_type;
                    }
                case (int)BlockConVal.BF_display__CONTROL__inot_dout__PAGE1:
                    {
                        return BlockConnectionDataTyp.dig_type;
                    }
                case (int)BlockConVal.BF_display__CONTROL__dout__PAGE2:
                    {
                        return BlockConnectionDataTyp.dig_type;
                    }
                case (int)BlockConVal.BF_display__CONTROL__inot_dout__PAGE2:
                    {
                        return BlockConnectionDataTyp.dig_type;
                    }
                case (int)BlockConVal.BF_display__CONTROL__dout__PAGE3:
                    {
                        return BlockConnectionDataTyp.dig_type;
                    }
                case (int)BlockConVal.BF_display__CONTROL__inot_dout__PAGE3:
                    {
                        return BlockConnectionDataTyp.dig_type;
                    }
                case (int)BlockConVal.BF_display__CONTROL__dout__PAGE4:
                    {
                        return BlockConnectionDataTyp.dig_type;
                    }
                case (int)BlockConVal.BF_display__CONTROL__inot_dout__PAGE4:
                    {
                        return BlockConnectionDataTyp.dig_type;
                    }
                case (int)BlockConVal.BF_display__CONTROL__dout__PAGE5:
                    {
                        return BlockConnectionDataTyp.dig_type;
                    }
                case (int)BlockConVal.BF_display__CONTROL__inot_dout__PAGE5:
                    {
                        return BlockConnectionDataTyp.dig_type;
                    }
                case (int)BlockConVal.BF_display__CONTROL__dout__PAGE6:
                    {
                        return BlockConnectionDataTyp.dig_type;
                    }
                case (int)BlockConVal.BF_display__CONTROL__inot_dout__PAGE6:
                    {
                        return BlockConnectionDataTyp.dig_type;
                    }
                case (int)BlockConVal.BF_display__CONTROL__nout__PAGE_NR:
                    {
                        return BlockConnectionDataTyp.int_type;
                    }
                default:
                    break;
            }
            if (valsel == (int)BlockConVal.BF_DEF_CON__SYSSTATUS)
            {
                return BlockConnectionDataTyp.int_type;
            }
            return BlockConnectionDataTyp.No;
        }

        /// <summary>
        /// Returns an input's type by valsel: 0 to 5 are digital, 6 to 8 are int, and anything else
        /// is No. The input side has no status case.
        /// </summary>
        public override BlockConnectionDataTyp GetInConnectionDataTyp(int valsel)
        {
            switch (valsel)
            {
                // These numbers are the InIndex values in BlockVal_IN, not the ConIDs of BlockVal,
                // in which the numeric inputs are 36 to 38.
                case (int)BlockConVal.BF_display__CONTROL__din__INVERT: return BlockConnectionDataTyp.dig_type;//din_Invert
                case (int)BlockConVal.BF_display__CONTROL__din__BACKLIGHT: return BlockConnectionDataTyp.dig_type;//din_Backlight
                case (int)BlockConVal.BF_display__CONTROL__din__ONOFF: return BlockConnectionDataTyp.dig_type;//din_Onoff
                case (int)BlockConVal.BF_display__CONTROL__din__AUTOMATIC: return BlockConnectionDataTyp.dig_type;//din_Automatic
                case (int)BlockConVal.BF_display__CONTROL__din__NEXT_PAGE: return BlockConnectionDataTyp.dig_type;//din_Next_Page
                case (int)BlockConVal.BF_display__CONTROL__din__PREV_PAGE: return BlockConnectionDataTyp.dig_type;//din_Prev_Page
                case (int)BlockConVal.BF_display__CONTROL__nin__AUTO_TIME: return BlockConnectionDataTyp.int_type;//auto_time_var
                case (int)BlockConVal.BF_display__CONTROL__nin__DEF_TIME: return BlockConnectionDataTyp.int_type;//def_time_var
                case (int)BlockConVal.BF_display__CONTROL__nin__PAGE_CNT: return BlockConnectionDataTyp.int_type;//page_cnt_var
            }
            return BlockConnectionDataTyp.No;
        }

        /// <summary>
        /// Builds the block's value text from the page number followed by MetaInfo.Unit.
        /// SetDefaults sets the unit to empty, so page 3 gives "3".
        /// </summary>
        public override string GetBlockValueText()
        {
            return page_nr_var.ToString() + MetaInfo.Unit;
        }
    }
}
