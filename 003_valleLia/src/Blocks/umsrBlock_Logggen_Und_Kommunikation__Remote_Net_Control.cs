/*
 * Represents one function block with sixteen inputs (an enable bit, eight send-state bits and
 * seven numbers) and twenty-seven outputs (ten status bits, each with an inverted twin, and seven
 * numbers), plus four start-up default values. InitBlockDetails parses the block's record and
 * GetBlockDetails rebuilds it in the same fixed order, while BlockDataDetailsUpdate refreshes only
 * the seventeen live values and raises change events for those that moved. The numeric properties
 * write each changed value to the device at Id * 200 plus the value's offset. The GetInConValue,
 * SetInConValue and GetConValue families read or write any connection by its selector number.
 * Every constructor runs SetDefaults first, because it builds the connection arrays and counts
 * that the rest of the class works on.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Resources;
using System.Text;
using valleLia;
using valleLia.umsrSystem;
using valleLia.Blocks;
using valleLia.Resources;

namespace valleLia.Blocks
{
    /// <summary>
    /// Each value is kept twice: in a private field used for display and change events, and in the
    /// device's block memory. Three places describe that memory layout and must stay in step: the
    /// var_mem_offset_addr of each connection, the *_memaddr fields and the literal offsets in the
    /// setters. The read and write order of the serializers must match them as well.
    /// </summary>
    public  class umsrBlock_Logggen_Und_Kommunikation__Remote_Net_Control: umsrBlock
    {
        #region Block Interne Variabeln
        /// <summary>
        /// The four send values follow a float, float, int, int pattern. That type decides whether
        /// every serializer below uses BitConverter.ToSingle or ToInt32 for the slot.
        /// </summary>
        float _send_val_1_var;
        float _send_val_2_var;
        int _send_val_3_var;
        int _send_val_4_var;
        /// <summary>
        /// The read values use the same float, float, int, int pattern as the send values.
        /// BlockDataDetailsUpdate fills them from the device, and outputs 36 to 39 expose them.
        /// </summary>
        float _read_val_1_var;
        float _read_val_2_var;
        int _read_val_3_var;
        int _read_val_4_var;
        /// <summary>
        /// Exposed as output selector 40. It is an int, read and written as four bytes at offset
        /// 100.
        /// </summary>
        int _read_cnt_var;
        /// <summary>
        /// A single field serves both the IP_Addr input (selector 13) and the IP_Addr output
        /// (selector 41), so writing the input changes what the output reports.
        /// </summary>
        int _ip_addr_var;
        /// <summary>
        /// Reported through output selector 43. GetConValue turns any non-zero code into true when
        /// it is asked for a bool.
        /// </summary>
        int _error_code_var;
        /// <summary>
        /// Numeric input selector 15, stored at offset 116 like the other four-byte values.
        /// </summary>
        int _block_nr_var;
        /// <summary>
        /// The four default fields sit at offsets 120 to 132, after every connected value, and have
        /// no connection of their own. They appear only through the InternVarDesc entries below.
        /// </summary>
        float _default_1_var;
        float _default_2_var;
        int _default_3_var;
        int _default_4_var;
        #endregion

        #region Block Connection Variabeln
        #region In Connections
        /// <summary>
        /// All digital inputs share var_mem_offset_addr 60, the DigiStateIn word, and differ only
        /// by bit; InIndex 0 here is bit 0 (mask 0x1). Their conection_mem_offset_addr values step
        /// by two bytes from 136, one BlockId byte and one ValSel byte per input, which matches the
        /// pairs InitBlockDetails reads.
        /// </summary>
        public umsrBlockConnection Enable_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = API_Strings.BF_logggen_und_kommunikation___REMOTE_NET_CONTROL__din__ENABLE_Desc,
            BindingVar = "DigiStateIn_Bit0",
            BindingConnectionVar = "Enable_Connection",
            InIndex = 0,
            IsIn = true,
            Label = "enable",
            conection_mem_offset_addr = 136,
            var_mem_offset_addr = 60,
            ConID = 0
        };
        /// <summary>
        /// Tells the base class that input 0 works as the block's enable. IsEnableInSet below
        /// reports its state.
        /// </summary>
        public override bool HasEnableFunctionIn { get; set; } = true;
        /// <summary>
        /// Send-state inputs 1 to 8 map to DigiStateIn bits 1 to 8. For example, Send_State1 uses
        /// mask 0x2 and connection bytes 138 and 139.
        /// </summary>
        public umsrBlockConnection Send_State1_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = API_Strings.BF_logggen_und_kommunikation___REMOTE_NET_CONTROL__din__SEND_STATE1_Desc,
            BindingVar = "DigiStateIn_Bit1",
            BindingConnectionVar = "Send_State1_Connection",
            InIndex = 1,
            IsIn = true,
            Label = "send state1",
            conection_mem_offset_addr = 138,
            var_mem_offset_addr = 60,
            ConID = 1
            };
        public umsrBlockConnection Send_State2_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = API_Strings.BF_logggen_und_kommunikation___REMOTE_NET_CONTROL__din__SEND_STATE2_Desc,
            BindingVar = "DigiStateIn_Bit2",
            BindingConnectionVar = "Send_State2_Connection",
            InIndex = 2,
            IsIn = true,
            Label = "send state2",
            conection_mem_offset_addr = 140,
            var_mem_offset_addr = 60,
            ConID = 2
            };
        /// <summary>
        /// From here on the inputs set ShowDiagramLine to false, unlike Enable and the first two
        /// send states.
        /// </summary>
        public umsrBlockConnection Send_State3_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = API_Strings.BF_logggen_und_kommunikation___REMOTE_NET_CONTROL__din__SEND_STATE3_Desc,
            ShowDiagramLine = false,
            BindingVar = "DigiStateIn_Bit3",
            BindingConnectionVar = "Send_State3_Connection",
            InIndex = 3,
            IsIn = true,
            Label = "send state3",
            conection_mem_offset_addr = 142,
            var_mem_offset_addr = 60,
            ConID = 3
            };
        public umsrBlockConnection Send_State4_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = API_Strings.BF_logggen_und_kommunikation___REMOTE_NET_CONTROL__din__SEND_STATE4_Desc,
            ShowDiagramLine = false,
            BindingVar = "DigiStateIn_Bit4",
            BindingConnectionVar = "Send_State4_Connection",
            InIndex = 4,
            IsIn = true,
            Label = "send state4",
            conection_mem_offset_addr = 144,
            var_mem_offset_addr = 60,
            ConID = 4
            };
        public umsrBlockConnection Send_State5_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = API_Strings.BF_logggen_und_kommunikation___REMOTE_NET_CONTROL__din__SEND_STATE5_Desc,
            ShowDiagramLine = false,
            BindingVar = "DigiStateIn_Bit5",
            BindingConnectionVar = "Send_State5_Connection",
            InIndex = 5,
            IsIn = true,
            Label = "send state5",
            conection_mem_offset_addr = 146,
            var_mem_offset_addr = 60,
            ConID = 5
            };
        public umsrBlockConnection Send_State6_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = API_Strings.BF_logggen_und_kommunikation___REMOTE_NET_CONTROL__din__SEND_STATE6_Desc,
            ShowDiagramLine = false,
            BindingVar = "DigiStateIn_Bit6",
            BindingConnectionVar = "Send_State6_Connection",
            InIndex = 6,
            IsIn = true,
            Label = "send state6",
            conection_mem_offset_addr = 148,
            var_mem_offset_addr = 60,
            ConID = 6
            };
        public umsrBlockConnection Send_State7_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = API_Strings.BF_logggen_und_kommunikation___REMOTE_NET_CONTROL__din__SEND_STATE7_Desc,
            ShowDiagramLine = false,
            BindingVar = "DigiStateIn_Bit7",
            BindingConnectionVar = "Send_State7_Connection",
            InIndex = 7,
            IsIn = true,
            Label = "send state7",
            conection_mem_offset_addr = 150,
            var_mem_offset_addr = 60,
            ConID = 7
            };
        public umsrBlockConnection Send_State8_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = API_Strings.BF_logggen_und_kommunikation___REMOTE_NET_CONTROL__din__SEND_STATE8_Desc,
            ShowDiagramLine = false,
            BindingVar = "DigiStateIn_Bit8",
            BindingConnectionVar = "Send_State8_Connection",
            InIndex = 8,
            IsIn = true,
            Label = "send state8",
            conection_mem_offset_addr = 152,
            var_mem_offset_addr = 60,
            ConID = 8
            };
        /// <summary>
        /// Numeric inputs use InIndex 9 to 15, and those are the valsel numbers that the
        /// GetInConValue and SetInConValue switches handle. Their ConID values (32 to 35, 41, 42
        /// and 44) follow a separate numbering. This input is a float stored at offset 68, the
        /// first byte after the state bytes that begin at 60.
        /// </summary>
        public umsrBlockConnection Send_Val_1_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.float_type,
            DefaultValue = "0",
            ShowDiagramLine = false,
            Desc = API_Strings.BF_logggen_und_kommunikation___REMOTE_NET_CONTROL__nin__SEND_VAL_1__Desc,
            BindingVar = "send_val_1_var",
            BindingConnectionVar = "Send_Val_1_Connection",
            InIndex = 9,
            IsIn = true,
            Label = "send val 1",
            conection_mem_offset_addr = 154,
            var_mem_offset_addr = 68,
            ConID = 32
            };
        public umsrBlockConnection Send_Val_2_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.float_type,
            DefaultValue = "0",
            ShowDiagramLine = false,
            Desc = API_Strings.BF_logggen_und_kommunikation___REMOTE_NET_CONTROL__nin__SEND_VAL_2__Desc,
            BindingVar = "send_val_2_var",
            BindingConnectionVar = "Send_Val_2_Connection",
            InIndex = 10,
            IsIn = true,
            Label = "send val 2",
            conection_mem_offset_addr = 156,
            var_mem_offset_addr = 72,
            ConID = 33
            };
        /// <summary>
        /// int_type inputs are read with BitConverter.ToInt32. A float arriving through the float
        /// SetInConValue overload is truncated toward zero before it is stored here.
        /// </summary>
        public umsrBlockConnection Send_Val_3_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.int_type,
            DefaultValue = "0",
            ShowDiagramLine = false,
            Desc = API_Strings.BF_logggen_und_kommunikation___REMOTE_NET_CONTROL__nin__SEND_VAL_3__Desc,
            BindingVar = "send_val_3_var",
            BindingConnectionVar = "Send_Val_3_Connection",
            InIndex = 11,
            IsIn = true,
            Label = "send val 3",
            conection_mem_offset_addr = 158,
            var_mem_offset_addr = 76,
            ConID = 34
            };
        public umsrBlockConnection Send_Val_4_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.int_type,
            DefaultValue = "0",
            ShowDiagramLine = false,
            Desc = API_Strings.BF_logggen_und_kommunikation___REMOTE_NET_CONTROL__nin__SEND_VAL_4__Desc,
            BindingVar = "send_val_4_var",
            BindingConnectionVar = "Send_Val_4_Connection",
            InIndex = 12,
            IsIn = true,
            Label = "send val 4",
            conection_mem_offset_addr = 160,
            var_mem_offset_addr = 80,
            ConID = 35
            };
        /// <summary>
        /// Shares BindingVar ip_addr_var and offset 104 with IP_Addr_OutConnection, so the input
        /// and the output read the same storage.
        /// </summary>
        public umsrBlockConnection IP_Addr_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.int_type,
            DefaultValue = "0",
            ShowDiagramLine = false,
            Desc = API_Strings.BF_logggen_und_kommunikation___REMOTE_NET_CONTROL__nin__IP_ADDR__Desc,
            BindingVar = "ip_addr_var",
            BindingConnectionVar = "IP_Addr_Connection",
            InIndex = 13,
            IsIn = true,
            Label = "IP Addr",
            conection_mem_offset_addr = 162,
            var_mem_offset_addr = 104,
            ConID = 41
            };
        /// <summary>
        /// The only input whose default is not zero. Its 1000 matches the initial _time_ms_var and
        /// the value SetDefaults restores.
        /// </summary>
        public umsrBlockConnection Time_Ms_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.int_type,
            DefaultValue = "1000",
            ShowDiagramLine = false,
            Desc = API_Strings.BF_logggen_und_kommunikation___REMOTE_NET_CONTROL__nin__TIME_MS__Desc,
            BindingVar = "time_ms_var",
            BindingConnectionVar = "Time_Ms_Connection",
            InIndex = 14,
            IsIn = true,
            Label = "time ms",
            conection_mem_offset_addr = 164,
            var_mem_offset_addr = 108,
            ConID = 42
            };
        /// <summary>
        /// The last input: InIndex 15, connection bytes 166 and 167, so the input link area ends
        /// just before byte 168.
        /// </summary>
        public umsrBlockConnection Block_Nr_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.int_type,
            DefaultValue = "0",
            ShowDiagramLine = false,
            Desc = API_Strings.BF_logggen_und_kommunikation___REMOTE_NET_CONTROL__nin__BLOCK_NR__Desc,
            BindingVar = "block_nr_var",
            BindingConnectionVar = "Block_Nr_Connection",
            InIndex = 15,
            IsIn = true,
            Label = "block nr",
            conection_mem_offset_addr = 166,
            var_mem_offset_addr = 116,
            ConID = 44
            };
        #endregion
        #region Out Connections
        /// <summary>
        /// Digital outputs read DigiStateOut: bit 0 here, bits 1 to 8 for the read states and bit 9
        /// for is read. They have no conection_mem_offset_addr, and InitBlockDetails stores links
        /// only for inputs.
        /// </summary>
        public umsrBlockConnection Read_Error_OutConnection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = API_Strings.BF_logggen_und_kommunikation___REMOTE_NET_CONTROL__dout__READ_ERROR_Desc,
            BindingVar = "DigiStateOut_Bit0",
            BindingConnectionVar = "Read_Error_OutConnection",
            InIndex = 0,
            IsIn = false,
            Label = "read error",
            var_mem_offset_addr = 60,
            ConID = 0
            };
        /// <summary>
        /// Each IsNot twin reports the inverse of the plain output whose InIndex is 16 lower.
        /// Selector 16 is the inverse of bit 0, so GetConValue answers it with (DigiStateOut &amp;
        /// 1) == 0.
        /// </summary>
        public umsrBlockConnection NotRead_Error_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = "Inverted: " + API_Strings.BF_logggen_und_kommunikation___REMOTE_NET_CONTROL__dout__READ_ERROR_Desc,
            ShowDiagramLine = false,
            IsNot = true,
            BindingVar = "DigiStateOut_Bit16",
            BindingConnectionVar = "NotRead_Error_OutConnection",
            CanInSet = true,
            InIndex = 16,
            IsIn = false,
            Label = "",
            var_mem_offset_addr = 60,
            ConID = 16
            };
        /// <summary>
        /// Read_State1 to Read_State8 use DigiStateOut bits 1 to 8 (masks 2 to 256). Each is
        /// followed in the output list by its inverted twin, at selectors 17 to 24.
        /// </summary>
        public umsrBlockConnection Read_State1_OutConnection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = API_Strings.BF_logggen_und_kommunikation___REMOTE_NET_CONTROL__dout__READ_STATE1_Desc,
            ShowDiagramLine = false,
            BindingVar = "DigiStateOut_Bit1",
            BindingConnectionVar = "Read_State1_OutConnection",
            InIndex = 1,
            IsIn = false,
            Label = "read state1",
            var_mem_offset_addr = 60,
            ConID = 1
            };
        public umsrBlockConnection NotRead_State1_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = "Inverted: " + API_Strings.BF_logggen_und_kommunikation___REMOTE_NET_CONTROL__dout__READ_STATE1_Desc,
            ShowDiagramLine = false,
            IsNot = true,
            BindingVar = "DigiStateOut_Bit17",
            BindingConnectionVar = "NotRead_State1_OutConnection",
            CanInSet = true,
            InIndex = 17,
            IsIn = false,
            Label = "",
            var_mem_offset_addr = 60,
            ConID = 17
            };
        public umsrBlockConnection Read_State2_OutConnection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = API_Strings.BF_logggen_und_kommunikation___REMOTE_NET_CONTROL__dout__READ_STATE2_Desc,
            ShowDiagramLine = false,
            BindingVar = "DigiStateOut_Bit2",
            BindingConnectionVar = "Read_State2_OutConnection",
            InIndex = 2,
            IsIn = false,
            Label = "read state2",
            var_mem_offset_addr = 60,
            ConID = 2
            };
        public umsrBlockConnection NotRead_State2_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = "Inverted: " + API_Strings.BF_logggen_und_kommunikation___REMOTE_NET_CONTROL__dout__READ_STATE2_Desc,
            ShowDiagramLine = false,
            IsNot = true,
            BindingVar = "DigiStateOut_Bit18",
            BindingConnectionVar = "NotRead_State2_OutConnection",
            CanInSet = true,
            InIndex = 18,
            IsIn = false,
            Label = "",
            var_mem_offset_addr = 60,
            ConID = 18
            };
        public umsrBlockConnection Read_State3_OutConnection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = API_Strings.BF_logggen_und_kommunikation___REMOTE_NET_CONTROL__dout__READ_STATE3_Desc,
            ShowDiagramLine = false,
            BindingVar = "DigiStateOut_Bit3",
            BindingConnectionVar = "Read_State3_OutConnection",
            InIndex = 3,
            IsIn = false,
            Label = "read state3",
            var_mem_offset_addr = 60,
            ConID = 3
            };
        public umsrBlockConnection NotRead_State3_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = "Inverted: " + API_Strings.BF_logggen_und_kommunikation___REMOTE_NET_CONTROL__dout__READ_STATE3_Desc,
            ShowDiagramLine = false,
            IsNot = true,
            BindingVar = "DigiStateOut_Bit19",
            BindingConnectionVar = "NotRead_State3_OutConnection",
            CanInSet = true,
            InIndex = 19,
            IsIn = false,
            Label = "",
            var_mem_offset_addr = 60,
            ConID = 19
            };
        public umsrBlockConnection Read_State4_OutConnection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = API_Strings.BF_logggen_und_kommunikation___REMOTE_NET_CONTROL__dout__READ_STATE4_Desc,
            ShowDiagramLine = false,
            BindingVar = "DigiStateOut_Bit4",
            BindingConnectionVar = "Read_State4_OutConnection",
            InIndex = 4,
            IsIn = false,
            Label = "read state4",
            var_mem_offset_addr = 60,
            ConID = 4
            };
        public umsrBlockConnection NotRead_State4_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = "Inverted: " + API_Strings.BF_logggen_und_kommunikation___REMOTE_NET_CONTROL__dout__READ_STATE4_Desc,
            ShowDiagramLine = false,
            IsNot = true,
            BindingVar = "DigiStateOut_Bit20",
            BindingConnectionVar = "NotRead_State4_OutConnection",
            CanInSet = true,
            InIndex = 20,
            IsIn = false,
            Label = "",
            var_mem_offset_addr = 60,
            ConID = 20
            };
        public umsrBlockConnection Read_State5_OutConnection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = API_Strings.BF_logggen_und_kommunikation___REMOTE_NET_CONTROL__dout__READ_STATE5_Desc,
            ShowDiagramLine = false,
            BindingVar = "DigiStateOut_Bit5",
            BindingConnectionVar = "Read_State5_OutConnection",
            InIndex = 5,
            IsIn = false,
            Label = "read state5",
            var_mem_offset_addr = 60,
            ConID = 5
            };
        public umsrBlockConnection NotRead_State5_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = "Inverted: " + API_Strings.BF_logggen_und_kommunikation___REMOTE_NET_CONTROL__dout__READ_STATE5_Desc,
            ShowDiagramLine = false,
            IsNot = true,
            BindingVar = "DigiStateOut_Bit21",
            BindingConnectionVar = "NotRead_State5_OutConnection",
            CanInSet = true,
            InIndex = 21,
            IsIn = false,
            Label = "",
            var_mem_offset_addr = 60,
            ConID = 21
            };
        public umsrBlockConnection Read_State6_OutConnection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = API_Strings.BF_logggen_und_kommunikation___REMOTE_NET_CONTROL__dout__READ_STATE6_Desc,
            ShowDiagramLine = false,
            BindingVar = "DigiStateOut_Bit6",
            BindingConnectionVar = "Read_State6_OutConnection",
            InIndex = 6,
            IsIn = false,
            Label = "read state6",
            var_mem_offset_addr = 60,
            ConID = 6
            };
        public umsrBlockConnection NotRead_State6_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = "Inverted: " + API_Strings.BF_logggen_und_kommunikation___REMOTE_NET_CONTROL__dout__READ_STATE6_Desc,
            ShowDiagramLine = false,
            IsNot = true,
            BindingVar = "DigiStateOut_Bit22",
            BindingConnectionVar = "NotRead_State6_OutConnection",
            CanInSet = true,
            InIndex = 22,
            IsIn = false,
            Label = "",
            var_mem_offset_addr = 60,
            ConID = 22
            };
        public umsrBlockConnection Read_State7_OutConnection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = API_Strings.BF_logggen_und_kommunikation___REMOTE_NET_CONTROL__dout__READ_STATE7_Desc,
            ShowDiagramLine = false,
            BindingVar = "DigiStateOut_Bit7",
            BindingConnectionVar = "Read_State7_OutConnection",
            InIndex = 7,
            IsIn = false,
            Label = "read state7",
            var_mem_offset_addr = 60,
            ConID = 7
            };
        public umsrBlockConnection NotRead_State7_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = "Inverted: " + API_Strings.BF_logggen_und_kommunikation___REMOTE_NET_CONTROL__dout__READ_STATE7_Desc,
            ShowDiagramLine = false,
            IsNot = true,
            BindingVar = "DigiStateOut_Bit23",
            BindingConnectionVar = "NotRead_State7_OutConnection",
            CanInSet = true,
            InIndex = 23,
            IsIn = false,
            Label = "",
            var_mem_offset_addr = 60,
            ConID = 23
            };
        public umsrBlockConnection Read_State8_OutConnection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = API_Strings.BF_logggen_und_kommunikation___REMOTE_NET_CONTROL__dout__READ_STATE8_Desc,
            ShowDiagramLine = false,
            BindingVar = "DigiStateOut_Bit8",
            BindingConnectionVar = "Read_State8_OutConnection",
            InIndex = 8,
            IsIn = false,
            Label = "read state8",
            var_mem_offset_addr = 60,
            ConID = 8
            };
        public umsrBlockConnection NotRead_State8_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = "Inverted: " + API_Strings.BF_logggen_und_kommunikation___REMOTE_NET_CONTROL__dout__READ_STATE8_Desc,
            ShowDiagramLine = false,
            IsNot = true,
            BindingVar = "DigiStateOut_Bit24",
            BindingConnectionVar = "NotRead_State8_OutConnection",
            CanInSet = true,
            InIndex = 24,
            IsIn = false,
            Label = "",
            var_mem_offset_addr = 60,
            ConID = 24
            };
        /// <summary>
        /// Bit 9 (mask 512) of DigiStateOut. Its inverted twin uses selector 25.
        /// </summary>
        public umsrBlockConnection Is_Read_OutConnection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = API_Strings.BF_logggen_und_kommunikation___REMOTE_NET_CONTROL__dout__IS_READ_Desc,
            ShowDiagramLine = false,
            BindingVar = "DigiStateOut_Bit9",
            BindingConnectionVar = "Is_Read_OutConnection",
            InIndex = 9,
            IsIn = false,
            Label = "is read",
            var_mem_offset_addr = 60,
            ConID = 9
            };
        public umsrBlockConnection NotIs_Read_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = "Inverted: " + API_Strings.BF_logggen_und_kommunikation___REMOTE_NET_CONTROL__dout__IS_READ_Desc,
            ShowDiagramLine = false,
            IsNot = true,
            BindingVar = "DigiStateOut_Bit25",
            BindingConnectionVar = "NotIs_Read_OutConnection",
            CanInSet = true,
            InIndex = 25,
            IsIn = false,
            Label = "",
            var_mem_offset_addr = 60,
            ConID = 25
            };
        /// <summary>
        /// Numeric outputs use an InIndex equal to their ConID (36 to 41 and 43), and those numbers
        /// are the valsel cases of GetConValue and GetOutConnectionDataTyp. No output uses 42,
        /// which is the ConID of the Time_Ms input.
        /// </summary>
        public umsrBlockConnection Read_Val_1_OutConnection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.float_type,
            DefaultValue = "0",
            BindingConnectionVar = "Read_Val_1_OutConnection",
            Desc = API_Strings.BF_logggen_und_kommunikation___REMOTE_NET_CONTROL__nout__READ_VAL_1__Desc,
            BindingVar = "read_val_1_var",
            InIndex = 36,
            IsIn = true,
            Label = "read val 1",
            var_mem_offset_addr = 84,
            ConID = 36
            };
        public umsrBlockConnection Read_Val_2_OutConnection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.float_type,
            DefaultValue = "0",
            BindingConnectionVar = "Read_Val_2_OutConnection",
            Desc = API_Strings.BF_logggen_und_kommunikation___REMOTE_NET_CONTROL__nout__READ_VAL_2__Desc,
            ShowDiagramLine = false,
            BindingVar = "read_val_2_var",
            InIndex = 37,
            IsIn = true,
            Label = "read val 2",
            var_mem_offset_addr = 88,
            ConID = 37
            };
        public umsrBlockConnection Read_Val_3_OutConnection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.int_type,
            DefaultValue = "0",
            BindingConnectionVar = "Read_Val_3_OutConnection",
            Desc = API_Strings.BF_logggen_und_kommunikation___REMOTE_NET_CONTROL__nout__READ_VAL_3__Desc,
            ShowDiagramLine = false,
            BindingVar = "read_val_3_var",
            InIndex = 38,
            IsIn = true,
            Label = "read val 3",
            var_mem_offset_addr = 92,
            ConID = 38
            };
        public umsrBlockConnection Read_Val_4_OutConnection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.int_type,
            DefaultValue = "0",
            BindingConnectionVar = "Read_Val_4_OutConnection",
            Desc = API_Strings.BF_logggen_und_kommunikation___REMOTE_NET_CONTROL__nout__READ_VAL_4__Desc,
            ShowDiagramLine = false,
            BindingVar = "read_val_4_var",
            InIndex = 39,
            IsIn = true,
            Label = "read val 4",
            var_mem_offset_addr = 96,
            ConID = 39
            };
        /// <summary>
        /// An int at offset 100. GetConValue returns it unchanged as an int or float, and as true
        /// when it is non-zero.
        /// </summary>
        public umsrBlockConnection Read_Cnt_OutConnection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.int_type,
            DefaultValue = "0",
            BindingConnectionVar = "Read_Cnt_OutConnection",
            Desc = API_Strings.BF_logggen_und_kommunikation___REMOTE_NET_CONTROL__nout__READ_CNT__Desc,
            ShowDiagramLine = false,
            BindingVar = "read_cnt_var",
            InIndex = 40,
            IsIn = true,
            Label = "read cnt",
            var_mem_offset_addr = 100,
            ConID = 40
            };
        /// <summary>
        /// Reads the same ip_addr_var, at the same offset 104, as the IP_Addr input, so it echoes
        /// whatever that input last stored.
        /// </summary>
        public umsrBlockConnection IP_Addr_OutConnection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.int_type,
            DefaultValue = "0",
            BindingConnectionVar = "IP_Addr_OutConnection",
            Desc = API_Strings.BF_logggen_und_kommunikation___REMOTE_NET_CONTROL__nout__IP_ADDR__Desc,
            ShowDiagramLine = false,
            BindingVar = "ip_addr_var",
            InIndex = 41,
            IsIn = true,
            Label = "IP Addr",
            var_mem_offset_addr = 104,
            ConID = 41
            };
        /// <summary>
        /// Selector 43, an int at offset 112. For a bool request GetConValue reports true whenever
        /// the code is non-zero.
        /// </summary>
        public umsrBlockConnection Error_Code_OutConnection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.int_type,
            DefaultValue = "0",
            BindingConnectionVar = "Error_Code_OutConnection",
            Desc = API_Strings.BF_logggen_und_kommunikation___REMOTE_NET_CONTROL__nout__ERROR_CODE__Desc,
            ShowDiagramLine = false,
            BindingVar = "error_code_var",
            InIndex = 43,
            IsIn = true,
            Label = "error code",
            var_mem_offset_addr = 112,
            ConID = 43
            };
        /// <summary>
        /// Internal variable descriptions carry no selector and no memory offset. The *_memaddr
        /// fields and the setters place defaults 1 to 4 at offsets 120, 124, 128 and 132, and
        /// CanEdit is false for all four.
        /// </summary>
        public umsrInternVarDesc Default_1_InternVarDesc { get; set; } = new umsrInternVarDesc()
        {
            DataType = BlockConnectionDataTyp.float_type,
            DefaultValue = "0",
            BindingConnectionVar = "Default_1_InternVarDesc",
            Desc = "Der Defaultwert für den read val 1, nach dem Systemstart.",
            BindingVar = "default_1_var",
            CanEdit = false,
            Label = "default 1",
        };
        public umsrInternVarDesc Default_2_InternVarDesc { get; set; } = new umsrInternVarDesc()
        {
            DataType = BlockConnectionDataTyp.float_type,
            DefaultValue = "0",
            BindingConnectionVar = "Default_2_InternVarDesc",
            Desc = "Der Defaultwert für den read val 2, nach dem Systemstart.",
            BindingVar = "default_2_var",
            CanEdit = false,
            Label = "default 2",
        };
        public umsrInternVarDesc Default_3_InternVarDesc { get; set; } = new umsrInternVarDesc()
        {
            DataType = BlockConnectionDataTyp.int_type,
            DefaultValue = "0",
            BindingConnectionVar = "Default_3_InternVarDesc",
            Desc = "Der Defaultwert für den read val 3, nach dem Systemstart.",
            BindingVar = "default_3_var",
            CanEdit = false,
            Label = "default 3",
        };
        public umsrInternVarDesc Default_4_InternVarDesc { get; set; } = new umsrInternVarDesc()
        {
            DataType = BlockConnectionDataTyp.int_type,
            DefaultValue = "0",
            BindingConnectionVar = "Default_4_InternVarDesc",
            Desc = "Der Defaultwert für den read val 4, nach dem Systemstart.",
            BindingVar = "default_4_var",
            CanEdit = false,
            Label = "default 4",
        };
        #endregion

        /// <summary>
        /// Offsets from the start of the block's 200-byte slot, the same numbers used as
        /// var_mem_offset_addr above. WriteInValaue uses the input entries. The property setters
        /// repeat all of them as literals, so any change must be made in both places.
        /// </summary>
        public int send_val_1_var_memaddr = 68;
        public int send_val_2_var_memaddr = 72;
        public int send_val_3_var_memaddr = 76;
        public int send_val_4_var_memaddr = 80;
        public int read_val_1_var_memaddr = 84;
        public int read_val_2_var_memaddr = 88;
        public int read_val_3_var_memaddr = 92;
        public int read_val_4_var_memaddr = 96;
        public int read_cnt_var_memaddr = 100;
        public int ip_addr_var_memaddr = 104;
        /// <summary>
        /// Starts at 1000. When SetDefaults assigns time_ms_var = 1000 during construction, the
        /// setter therefore finds no change and sends nothing to the device.
        /// </summary>
        int _time_ms_var = 1000;
        public int time_ms_var_memaddr = 108;
        public int error_code_var_memaddr = 112;
        public int block_nr_var_memaddr = 116;
        public int default_1_var_memaddr = 120;
        public int default_2_var_memaddr = 124;
        public int default_3_var_memaddr = 128;
        public int default_4_var_memaddr = 132;
        #endregion
        #region Constructors-Destructors

        /// <summary>
        /// Builds a block with default values only. Id is not assigned here and keeps whatever the
        /// base class gives it.
        /// </summary>
        public umsrBlock_Logggen_Und_Kommunikation__Remote_Net_Control(umsrSystem.umsrDevice dev) : base(dev)
        {
            SetDefaults();
        }
        /// <summary>
        /// SetDefaults already calls InitByExtCode once, with the ExtCode MetaInfo held at that
        /// moment. The second call runs after the requested code is stored, so that code is the one
        /// that takes effect. ExtCode defaults to 0.
        /// </summary>
        public umsrBlock_Logggen_Und_Kommunikation__Remote_Net_Control(umsrSystem.umsrDevice dev, byte id, int ExtCode=0) : base(dev)
        {
            // Id is set before SetDefaults, so any device write a setter makes during SetDefaults
            // already targets this block's slot at Id * 200.
            Id = id;
            SetDefaults();
            MetaInfo.ExtCode = ExtCode;
            InitByExtCode();
        }
        /// <summary>
        /// Builds a block from a stored record. Defaults come first and BlockInit second, so
        /// whatever BlockInit assigns is applied on top of the defaults instead of being reset by
        /// them. InitByExtCode runs last, with the ExtCode MetaInfo holds at that point.
        /// </summary>
        public umsrBlock_Logggen_Und_Kommunikation__Remote_Net_Control(umsrSystem.umsrDevice dev, byte id, byte[] ba) : base(dev)
        {
            Id = id;
            SetDefaults();
                BlockInit(id, ba);
            InitByExtCode();
        }
        #endregion
        #region Virtual Functions
        #region General
        /// <summary>
        /// Resets identity, metadata, the parameter object, the input bits, all seventeen values
        /// and the connection arrays. Values go through the public setters, so on a block that
        /// already has a Device with commands, each value that differs from its default is also
        /// written to the device. It finishes by rebuilding the connection lists, which relinks
        /// every input to BlockId 0xFF and ValSel 0.
        /// </summary>
        public override void SetDefaults()
        {
            HasDoc = true;
            DocFileName = "netcom";
            // DataLength is the live data from record offset 60: 8 state bytes and the seventeen
            // 4-byte values (bytes 60..135). The connection bytes follow it.
            DataLength = 76;
            BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_LOGGGEN_UND_KOMMUNIKATION_;
            BlockName = API_Strings.BFGroup__logggen_und_kommunikation___Name;
            BlockLabel = "dat";
            BlockDesc = API_Strings.BFGroup__logggen_und_kommunikation___Desc;
            FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_LOGGGEN_UND_KOMMUNIKATION__REMOTE_NET_CONTROL;
            Name = API_Strings.BF_logggen_und_kommunikation___REMOTE_NET_CONTROL__Name;
            Desc = API_Strings.BF_logggen_und_kommunikation___REMOTE_NET_CONTROL__Desc;
            Label = "rem net";
            SymbolFile = "block_image2/remotecontrol.png";
            SymbolFileOrg = "block_image2/remotecontrol.png";
            ValueVataTyp = 0x6033;
            MetaInfo.Format = 3;
            MetaInfo.Name = API_Strings.BF_logggen_und_kommunikation___REMOTE_NET_CONTROL__DefaultName;
            MetaInfo.PosX = 0;
            MetaInfo.PosY = 0;
            MetaInfo.ImgAlt = 0;
            MetaInfo.SizeY = 100;
            MetaInfo.Unit = "";
            // UInt16.MaxValue sets all sixteen bits of Setting, the value 65535.
            MetaInfo.Setting = UInt16.MaxValue;

            // The parameter object is created only once. Later SetDefaults calls reuse it and only
            // reset Param and raise its change notifications.
            if (ParamBitField == null) ParamBitField = new Param_Logggen_Und_Kommunikation__Remote_Net_ControlClass(this);
            Param = 0; ParamBitField?.AllPropertychanged();

            // Clearing DigiStateIn turns off the enable and all eight send-state bits in one step.
            DigiStateIn = 0;DigiStateIn = 0;
            // Each of the seventeen values is reset through its property. Every assignment is
            // independent, and each sends at most one four-byte write to the device.
            send_val_1_var = 0;
        send_val_2_var = 0;
        send_val_3_var = 0;
        send_val_4_var = 0;
        read_val_1_var = 0;
        read_val_2_var = 0;
        read_val_3_var = 0;
        read_val_4_var = 0;
        read_cnt_var = 0;
        ip_addr_var = 0;
        // Time is restored to 1000, matching Time_Ms_Connection.DefaultValue; every other value is
        // restored to 0.
        time_ms_var = 1000;
        error_code_var = 0;
        block_nr_var = 0;
        default_1_var = 0;
        default_2_var = 0;
        default_3_var = 0;
        default_4_var = 0;

            // Rebuilds InConnectionList, OutConnectionList, InternVariableList and the four
            // connection counts from the connection properties above.
            InitConnektionLists();
            InitByExtCode();
        }
        /// <summary>
        /// Parses the block-specific part of a stored record, starting at pos, and moves pos past
        /// it. First come 17 four-byte values in the order GetBlockDetails writes them (68 bytes),
        /// then a BlockId/ValSel pair for each of the 16 inputs (32 bytes), 100 bytes in all; pos
        /// 10 on entry leaves pos at 110. It writes the backing fields directly, so it raises no
        /// change events and sends nothing to the device. ba must hold at least 100 bytes from pos,
        /// or BitConverter or the array index throws.
        /// </summary>
        public override void InitBlockDetails(byte id, byte[] ba, ref int pos)
        {
            // BitConverter reads in the running machine's byte order
            // (BitConverter.IsLittleEndian), the same order GetBytes uses in GetBlockDetails.
            _send_val_1_var = BitConverter.ToSingle(ba, pos);
            pos += 4;
            _send_val_2_var = BitConverter.ToSingle(ba, pos);
            pos += 4;
            _send_val_3_var = BitConverter.ToInt32(ba, pos);
            pos += 4;
            _send_val_4_var = BitConverter.ToInt32(ba, pos);
            pos += 4;
            _read_val_1_var = BitConverter.ToSingle(ba, pos);
            pos += 4;
            _read_val_2_var = BitConverter.ToSingle(ba, pos);
            pos += 4;
            _read_val_3_var = BitConverter.ToInt32(ba, pos);
            pos += 4;
            _read_val_4_var = BitConverter.ToInt32(ba, pos);
            pos += 4;
            _read_cnt_var = BitConverter.ToInt32(ba, pos);
            pos += 4;
            _ip_addr_var = BitConverter.ToInt32(ba, pos);
            pos += 4;
            // Time is read from the record like every other value, so a stored 0 replaces the 1000
            // default.
            _time_ms_var = BitConverter.ToInt32(ba, pos);
            pos += 4;
            _error_code_var = BitConverter.ToInt32(ba, pos);
            pos += 4;
            _block_nr_var = BitConverter.ToInt32(ba, pos);
            pos += 4;
            _default_1_var = BitConverter.ToSingle(ba, pos);
            pos += 4;
            _default_2_var = BitConverter.ToSingle(ba, pos);
            pos += 4;
            _default_3_var = BitConverter.ToInt32(ba, pos);
            pos += 4;
            _default_4_var = BitConverter.ToInt32(ba, pos);
            pos += 4;


            // The input link pairs come in list order: Enable, Send_State1 to 8, the four send
            // values, IP_Addr, Time_Ms and Block_Nr. Output connections have no pairs in the
            // record.
            Enable_Connection.BlockId = ba[pos]; pos++;
            Enable_Connection.ValSel = ba[pos]; pos++;
            Send_State1_Connection.BlockId = ba[pos]; pos++;
            Send_State1_Connection.ValSel = ba[pos]; pos++;
            Send_State2_Connection.BlockId = ba[pos]; pos++;
            Send_State2_Connection.ValSel = ba[pos]; pos++;
            Send_State3_Connection.BlockId = ba[pos]; pos++;
            Send_State3_Connection.ValSel = ba[pos]; pos++;
            Send_State4_Connection.BlockId = ba[pos]; pos++;
            Send_State4_Connection.ValSel = ba[pos]; pos++;
            Send_State5_Connection.BlockId = ba[pos]; pos++;
            Send_State5_Connection.ValSel = ba[pos]; pos++;
            Send_State6_Connection.BlockId = ba[pos]; pos++;
            Send_State6_Connection.ValSel = ba[pos]; pos++;
            Send_State7_Connection.BlockId = ba[pos]; pos++;
            Send_State7_Connection.ValSel = ba[pos]; pos++;
            Send_State8_Connection.BlockId = ba[pos]; pos++;
            Send_State8_Connection.ValSel = ba[pos]; pos++;
            Send_Val_1_Connection.BlockId = ba[pos]; pos++;
            Send_Val_1_Connection.ValSel = ba[pos]; pos++;
            Send_Val_2_Connection.BlockId = ba[pos]; pos++;
            Send_Val_2_Connection.ValSel = ba[pos]; pos++;
            Send_Val_3_Connection.BlockId = ba[pos]; pos++;
            Send_Val_3_Connection.ValSel = ba[pos]; pos++;
            Send_Val_4_Connection.BlockId = ba[pos]; pos++;
            Send_Val_4_Connection.ValSel = ba[pos]; pos++;
            IP_Addr_Connection.BlockId = ba[pos]; pos++;
            IP_Addr_Connection.ValSel = ba[pos]; pos++;
            Time_Ms_Connection.BlockId = ba[pos]; pos++;
            Time_Ms_Connection.ValSel = ba[pos]; pos++;
            Block_Nr_Connection.BlockId = ba[pos]; pos++;
            Block_Nr_Connection.ValSel = ba[pos]; pos++;

        }
        /// <summary>
        /// Refreshes the seventeen live values from a data buffer, in the same order and widths as
        /// InitBlockDetails but without the input link pairs, so pos advances by exactly 68. A
        /// value is stored, and its change event raised, only when it differs from the field, so an
        /// unchanged buffer raises nothing. The setters are bypassed, so nothing is written back to
        /// the device.
        /// </summary>
        public override void BlockDataDetailsUpdate(byte[] ba, ref int pos)
        {
            // tmp_i and tmp_f hold each decoded value until it is compared with the current field.
            int tmp_i = 0;
            float tmp_f = 0;
            // Float values are compared exactly. NaN never equals itself, so a NaN in the buffer
            // raises the event on every refresh.
            tmp_f = BitConverter.ToSingle(ba, pos); pos += 4; if (this._send_val_1_var != tmp_f) { this._send_val_1_var = tmp_f; OnPropertyChanged(new PropertyChangedEventArgs("send_val_1_var")); }
            tmp_f = BitConverter.ToSingle(ba, pos); pos += 4; if (this._send_val_2_var != tmp_f) { this._send_val_2_var = tmp_f; OnPropertyChanged(new PropertyChangedEventArgs("send_val_2_var")); }
            tmp_i = BitConverter.ToInt32(ba, pos); pos += 4; if (this._send_val_3_var != tmp_i) { this._send_val_3_var = tmp_i; OnPropertyChanged(new PropertyChangedEventArgs("send_val_3_var")); }
            tmp_i = BitConverter.ToInt32(ba, pos); pos += 4; if (this._send_val_4_var != tmp_i) { this._send_val_4_var = tmp_i; OnPropertyChanged(new PropertyChangedEventArgs("send_val_4_var")); }
            tmp_f = BitConverter.ToSingle(ba, pos); pos += 4; if (this._read_val_1_var != tmp_f) { this._read_val_1_var = tmp_f; OnPropertyChanged(new PropertyChangedEventArgs("read_val_1_var")); }
            tmp_f = BitConverter.ToSingle(ba, pos); pos += 4; if (this._read_val_2_var != tmp_f) { this._read_val_2_var = tmp_f; OnPropertyChanged(new PropertyChangedEventArgs("read_val_2_var")); }
            tmp_i = BitConverter.ToInt32(ba, pos); pos += 4; if (this._read_val_3_var != tmp_i) { this._read_val_3_var = tmp_i; OnPropertyChanged(new PropertyChangedEventArgs("read_val_3_var")); }
            tmp_i = BitConverter.ToInt32(ba, pos); pos += 4; if (this._read_val_4_var != tmp_i) { this._read_val_4_var = tmp_i; OnPropertyChanged(new PropertyChangedEventArgs("read_val_4_var")); }
            tmp_i = BitConverter.ToInt32(ba, pos); pos += 4; if (this._read_cnt_var != tmp_i) { this._read_cnt_var = tmp_i; OnPropertyChanged(new PropertyChangedEventArgs("read_cnt_var")); }
            tmp_i = BitConverter.ToInt32(ba, pos); pos += 4; if (this._ip_addr_var != tmp_i) { this._ip_addr_var = tmp_i; OnPropertyChanged(new PropertyChangedEventArgs("ip_addr_var")); }
            // Time is refreshed like the others, so the device's value replaces the local 1000
            // default as soon as the two differ.
            tmp_i = BitConverter.ToInt32(ba, pos); pos += 4; if (this._time_ms_var != tmp_i) { this._time_ms_var = tmp_i; OnPropertyChanged(new PropertyChangedEventArgs("time_ms_var")); }
            tmp_i = BitConverter.ToInt32(ba, pos); pos += 4; if (this._error_code_var != tmp_i) { this._error_code_var = tmp_i; OnPropertyChanged(new PropertyChangedEventArgs("error_code_var")); }
            tmp_i = BitConverter.ToInt32(ba, pos); pos += 4; if (this._block_nr_var != tmp_i) { this._block_nr_var = tmp_i; OnPropertyChanged(new PropertyChangedEventArgs("block_nr_var")); }
            tmp_f = BitConverter.ToSingle(ba, pos); pos += 4; if (this._default_1_var != tmp_f) { this._default_1_var = tmp_f; OnPropertyChanged(new PropertyChangedEventArgs("default_1_var")); }
            tmp_f = BitConverter.ToSingle(ba, pos); pos += 4; if (this._default_2_var != tmp_f) { this._default_2_var = tmp_f; OnPropertyChanged(new PropertyChangedEventArgs("default_2_var")); }
            tmp_i = BitConverter.ToInt32(ba, pos); pos += 4; if (this._default_3_var != tmp_i) { this._default_3_var = tmp_i; OnPropertyChanged(new PropertyChangedEventArgs("default_3_var")); }
            tmp_i = BitConverter.ToInt32(ba, pos); pos += 4; if (this._default_4_var != tmp_i) { this._default_4_var = tmp_i; OnPropertyChanged(new PropertyChangedEventArgs("default_4_var")); }
        }
        /// <summary>
        /// Writes the block-specific part of a record into ba at pos, the exact inverse of
        /// InitBlockDetails: 17 four-byte values, then the 16 input BlockId/ValSel pairs, leaving
        /// pos 100 bytes further on. ba must already be large enough. Values are read through the
        /// public getters, which return the backing fields.
        /// </summary>
        public override void GetBlockDetails(byte id, byte[] ba, ref int pos)
        {
            // BitConverter.GetBytes gives four bytes for both float and int, so the fixed pos += 4
            // always equals tmparr.Length.
            var tmparr = BitConverter.GetBytes(send_val_1_var); Buffer.BlockCopy(tmparr, 0, ba, pos,  tmparr.Length); pos +=  4;
            tmparr = BitConverter.GetBytes(send_val_2_var); Buffer.BlockCopy(tmparr, 0, ba, pos,  tmparr.Length); pos +=  4;
            tmparr = BitConverter.GetBytes(send_val_3_var); Buffer.BlockCopy(tmparr, 0, ba, pos,  tmparr.Length); pos +=  4;
            tmparr = BitConverter.GetBytes(send_val_4_var); Buffer.BlockCopy(tmparr, 0, ba, pos,  tmparr.Length); pos +=  4;
            tmparr = BitConverter.GetBytes(read_val_1_var); Buffer.BlockCopy(tmparr, 0, ba, pos,  tmparr.Length); pos +=  4;
            tmparr = BitConverter.GetBytes(read_val_2_var); Buffer.BlockCopy(tmparr, 0, ba, pos,  tmparr.Length); pos +=  4;
            tmparr = BitConverter.GetBytes(read_val_3_var); Buffer.BlockCopy(tmparr, 0, ba, pos,  tmparr.Length); pos +=  4;
            tmparr = BitConverter.GetBytes(read_val_4_var); Buffer.BlockCopy(tmparr, 0, ba, pos,  tmparr.Length); pos +=  4;
            tmparr = BitConverter.GetBytes(read_cnt_var); Buffer.BlockCopy(tmparr, 0, ba, pos,  tmparr.Length); pos +=  4;
            tmparr = BitConverter.GetBytes(ip_addr_var); Buffer.BlockCopy(tmparr, 0, ba, pos,  tmparr.Length); pos +=  4;
            tmparr = BitConverter.GetBytes(time_ms_var); Buffer.BlockCopy(tmparr, 0, ba, pos,  tmparr.Length); pos +=  4;
            tmparr = BitConverter.GetBytes(error_code_var); Buffer.BlockCopy(tmparr, 0, ba, pos,  tmparr.Length); pos +=  4;
            tmparr = BitConverter.GetBytes(block_nr_var); Buffer.BlockCopy(tmparr, 0, ba, pos,  tmparr.Length); pos +=  4;
            tmparr = BitConverter.GetBytes(default_1_var); Buffer.BlockCopy(tmparr, 0, ba, pos,  tmparr.Length); pos +=  4;
            tmparr = BitConverter.GetBytes(default_2_var); Buffer.BlockCopy(tmparr, 0, ba, pos,  tmparr.Length); pos +=  4;
            tmparr = BitConverter.GetBytes(default_3_var); Buffer.BlockCopy(tmparr, 0, ba, pos,  tmparr.Length); pos +=  4;
            tmparr = BitConverter.GetBytes(default_4_var); Buffer.BlockCopy(tmparr, 0, ba, pos,  tmparr.Length); pos +=  4;

            // Pairs are written in the same input order InitBlockDetails reads them. Reordering
            // either side shifts every later link.
            ba[pos] = Enable_Connection.BlockId; pos++;
            ba[pos] = Enable_Connection.ValSel; pos++;
            ba[pos] = Send_State1_Connection.BlockId; pos++;
            ba[pos] = Send_State1_Connection.ValSel; pos++;
            ba[pos] = Send_State2_Connection.BlockId; pos++;
            ba[pos] = Send_State2_Connection.ValSel; pos++;
            ba[pos] = Send_State3_Connection.BlockId; pos++;
            ba[pos] = Send_State3_Connection.ValSel; pos++;
            ba[pos] = Send_State4_Connection.BlockId; pos++;
            ba[pos] = Send_State4_Connection.ValSel; pos++;
            ba[pos] = Send_State5_Connection.BlockId; pos++;
            ba[pos] = Send_State5_Connection.ValSel; pos++;
            ba[pos] = Send_State6_Connection.BlockId; pos++;
            ba[pos] = Send_State6_Connection.ValSel; pos++;
            ba[pos] = Send_State7_Connection.BlockId; pos++;
            ba[pos] = Send_State7_Connection.ValSel; pos++;
            ba[pos] = Send_State8_Connection.BlockId; pos++;
            ba[pos] = Send_State8_Connection.ValSel; pos++;
            ba[pos] = Send_Val_1_Connection.BlockId; pos++;
            ba[pos] = Send_Val_1_Connection.ValSel; pos++;
            ba[pos] = Send_Val_2_Connection.BlockId; pos++;
            ba[pos] = Send_Val_2_Connection.ValSel; pos++;
            ba[pos] = Send_Val_3_Connection.BlockId; pos++;
            ba[pos] = Send_Val_3_Connection.ValSel; pos++;
            ba[pos] = Send_Val_4_Connection.BlockId; pos++;
            ba[pos] = Send_Val_4_Connection.ValSel; pos++;
            ba[pos] = IP_Addr_Connection.BlockId; pos++;
            ba[pos] = IP_Addr_Connection.ValSel; pos++;
            ba[pos] = Time_Ms_Connection.BlockId; pos++;
            ba[pos] = Time_Ms_Connection.ValSel; pos++;
            ba[pos] = Block_Nr_Connection.BlockId; pos++;
            ba[pos] = Block_Nr_Connection.ValSel; pos++;

        }
        #endregion
        #region Properties
        /// <summary>
        /// Bit 0 of DigiStateIn as a bool. The setter changes only that bit and raises its event
        /// only on a real change. It does not write to the device; WriteInValaue does that.
        /// </summary>
        public bool digin_Enable
        {
            get
            {
                return ((DigiStateIn & 0x1) !=0);
            }
            set
            {
                // Comparing with the current bit first keeps repeated assignments of the same
                // value from raising events.
                if (value != ((DigiStateIn & 0x1) !=0))
                {
                    // When clearing, 0xFFFE is the complement of 0x1 within 16 bits, so bits 1 to
                    // 15 keep their state.
                    if (value) DigiStateIn |= (0x1);
                    else DigiStateIn &= (0xFFFE);
                    OnPropertyChanged("digin_Enable"); 
                }
            }
        }
        /// <summary>
        /// Reads bit 0 through the base class's DigiStateIn_Bit0 rather than DigiStateIn. The empty
        /// setter ignores assignments, so the enable changes only through DigiStateIn.
        /// </summary>
        public override bool IsEnableInSet
        {
            get
            {
                return DigiStateIn_Bit0 != 0;
            }
            set { }
        }

        /// <summary>
        /// Same pattern as digin_Enable, on bit 1: set with 0x2, cleared with 0xFFFD.
        /// </summary>
        public bool digin_Send_State1
        {
            get
            {
                return ((DigiStateIn & 0x2) !=0);
            }
            set
            {
                if (value != ((DigiStateIn & 0x2) !=0))
                {
                    if (value) DigiStateIn |= (0x2);
                    else DigiStateIn &= (0xFFFD);
                    OnPropertyChanged("digin_Send_State1"); 
                }
            }
        }

        public bool digin_Send_State2
        {
            get
            {
                return ((DigiStateIn & 0x4) !=0);
            }
            set
            {
                if (value != ((DigiStateIn & 0x4) !=0))
                {
                    if (value) DigiStateIn |= (0x4);
                    else DigiStateIn &= (0xFFFB);
                    OnPropertyChanged("digin_Send_State2"); 
                }
            }
        }

        public bool digin_Send_State3
        {
            get
            {
                return ((DigiStateIn & 0x8) !=0);
            }
            set
            {
                if (value != ((DigiStateIn & 0x8) !=0))
                {
                    if (value) DigiStateIn |= (0x8);
                    else DigiStateIn &= (0xFFF7);
                    OnPropertyChanged("digin_Send_State3"); 
                }
            }
        }

        public bool digin_Send_State4
        {
            get
            {
                return ((DigiStateIn & 0x10) !=0);
            }
            set
            {
                if (value != ((DigiStateIn & 0x10) !=0))
                {
                    if (value) DigiStateIn |= (0x10);
                    else DigiStateIn &= (0xFFEF);
                    OnPropertyChanged("digin_Send_State4"); 
                }
            }
        }

        public bool digin_Send_State5
        {
            get
            {
                return ((DigiStateIn & 0x20) !=0);
            }
            set
            {
                if (value != ((DigiStateIn & 0x20) !=0))
                {
                    if (value) DigiStateIn |= (0x20);
                    else DigiStateIn &= (0xFFDF);
                    OnPropertyChanged("digin_Send_State5"); 
                }
            }
        }

        public bool digin_Send_State6
        {
            get
            {
                return ((DigiStateIn & 0x40) !=0);
            }
            set
            {
                if (value != ((DigiStateIn & 0x40) !=0))
                {
                    if (value) DigiStateIn |= (0x40);
                    else DigiStateIn &= (0xFFBF);
                    OnPropertyChanged("digin_Send_State6"); 
                }
            }
        }

        public bool digin_Send_State7
        {
            get
            {
                return ((DigiStateIn & 0x80) !=0);
            }
            set
            {
                if (value != ((DigiStateIn & 0x80) !=0))
                {
                    if (value) DigiStateIn |= (0x80);
                    else DigiStateIn &= (0xFF7F);
                    OnPropertyChanged("digin_Send_State7"); 
                }
            }
        }

        /// <summary>
        /// Bit 8 needs a mask wider than one byte: 0x100 to set and 0xFEFF to clear. For example,
        /// clearing turns DigiStateIn 0x1FF into 0x0FF.
        /// </summary>
        public bool digin_Send_State8
        {
            get
            {
                return ((DigiStateIn & 0x100) !=0);
            }
            set
            {
                if (value != ((DigiStateIn & 0x100) !=0))
                {
                    if (value) DigiStateIn |= (0x100);
                    else DigiStateIn &= (0xFEFF);
                    OnPropertyChanged("digin_Send_State8"); 
                }
            }
        }

        /// <summary>
        /// The output bits have getters only. DigiStateOut is only read in this class, and these
        /// properties test its bits 0 to 9.
        /// </summary>
        public bool digout_Read_Error
        {
            get
            {
                return ((DigiStateOut & 1) != 0);
            }
        }
        /// <summary>
        /// Mask 2 is bit 1. DigiStateOut 0x3 makes both this and digout_Read_Error true.
        /// </summary>
        public bool digout_Read_State1
        {
            get
            {
                return ((DigiStateOut & 2) != 0);
            }
        }
        public bool digout_Read_State2
        {
            get
            {
                return ((DigiStateOut & 4) != 0);
            }
        }
        public bool digout_Read_State3
        {
            get
            {
                return ((DigiStateOut & 8) != 0);
            }
        }
        public bool digout_Read_State4
        {
            get
            {
                return ((DigiStateOut & 16) != 0);
            }
        }
        public bool digout_Read_State5
        {
            get
            {
                return ((DigiStateOut & 32) != 0);
            }
        }
        public bool digout_Read_State6
        {
            get
            {
                return ((DigiStateOut & 64) != 0);
            }
        }
        public bool digout_Read_State7
        {
            get
            {
                return ((DigiStateOut & 128) != 0);
            }
        }
        public bool digout_Read_State8
        {
            get
            {
                return ((DigiStateOut & 256) != 0);
            }
        }
        /// <summary>
        /// Mask 512 is bit 9, the highest output bit. With DigiStateOut 0x201 both this and
        /// digout_Read_Error are true.
        /// </summary>
        public bool digout_Is_Read
        {
            get
            {
                return ((DigiStateOut & 512) != 0);
            }
        }



        /// <summary>
        /// All numeric properties share one pattern. The getter returns the backing field. The
        /// setter does nothing for an equal value; otherwise it writes four bytes to the device at
        /// Id * 200 + offset when Device and its commands exist, then stores the value and raises
        /// the event.
        /// </summary>
        public float send_val_1_var
        {
            get
            {
                return _send_val_1_var;
            }
            set
            {
                // Exact float comparison, so setting the value already held sends nothing.
                if (_send_val_1_var != value)
                {
                    // With Id 3 this writes to 3 * 200 + 68 = 668. The device write comes before
                    // the field update, so if the call throws, the field keeps its old value and
                    // no event fires.
                    if (Device != null && Device.commands != null) Device.commands.umsr_BlockSetBlockConfig((uint)Id * 200 + 68, 4, BitConverter.GetBytes(value));
                    // With no device, the value is still stored and the event still fires, so the
                    // property can be changed and observed when no device is attached.
                    _send_val_1_var = value; OnPropertyChanged(new PropertyChangedEventArgs("send_val_1_var"));
                }
            }
        }
        public float send_val_2_var
        {
            get
            {
                return _send_val_2_var;
            }
            set
            {
                if (_send_val_2_var != value)
                {
                    if (Device != null && Device.commands != null) Device.commands.umsr_BlockSetBlockConfig((uint)Id * 200 + 72, 4, BitConverter.GetBytes(value));
                    _send_val_2_var = value; OnPropertyChanged(new PropertyChangedEventArgs("send_val_2_var"));
                }
            }
        }
        /// <summary>
        /// The int variant: BitConverter.GetBytes(int) also yields four bytes, written at offset
        /// 76.
        /// </summary>
        public int send_val_3_var
        {
            get
            {
                return _send_val_3_var;
            }
            set
            {
                if (_send_val_3_var != value)
                {
                    if (Device != null && Device.commands != null) Device.commands.umsr_BlockSetBlockConfig((uint)Id * 200 + 76, 4, BitConverter.GetBytes(value));
                    _send_val_3_var = value; OnPropertyChanged(new PropertyChangedEventArgs("send_val_3_var"));
                }
            }
        }
        public int send_val_4_var
        {
            get
            {
                return _send_val_4_var;
            }
            set
            {
                if (_send_val_4_var != value)
                {
                    if (Device != null && Device.commands != null) Device.commands.umsr_BlockSetBlockConfig((uint)Id * 200 + 80, 4, BitConverter.GetBytes(value));
                    _send_val_4_var = value; OnPropertyChanged(new PropertyChangedEventArgs("send_val_4_var"));
                }
            }
        }
        /// <summary>
        /// The read values can also be set, and the setter writes them to offsets 84 to 96 like any
        /// other value. BlockDataDetailsUpdate, by contrast, fills them without writing back.
        /// </summary>
        public float read_val_1_var
        {
            get
            {
                return _read_val_1_var;
            }
            set
            {
                if (_read_val_1_var != value)
                {
                    if (Device != null && Device.commands != null) Device.commands.umsr_BlockSetBlockConfig((uint)Id * 200 + 84, 4, BitConverter.GetBytes(value));
                    _read_val_1_var = value; OnPropertyChanged(new PropertyChangedEventArgs("read_val_1_var"));
                }
            }
        }
        public float read_val_2_var
        {
            get
            {
                return _read_val_2_var;
            }
            set
            {
                if (_read_val_2_var != value)
                {
                    if (Device != null && Device.commands != null) Device.commands.umsr_BlockSetBlockConfig((uint)Id * 200 + 88, 4, BitConverter.GetBytes(value));
                    _read_val_2_var = value; OnPropertyChanged(new PropertyChangedEventArgs("read_val_2_var"));
                }
            }
        }
        public int read_val_3_var
        {
            get
            {
                return _read_val_3_var;
            }
            set
            {
                if (_read_val_3_var != value)
                {
                    if (Device != null && Device.commands != null) Device.commands.umsr_BlockSetBlockConfig((uint)Id * 200 + 92, 4, BitConverter.GetBytes(value));
                    _read_val_3_var = value; OnPropertyChanged(new PropertyChangedEventArgs("read_val_3_var"));
                }
            }
        }
        public int read_val_4_var
        {
            get
            {
                return _read_val_4_var;
            }
            set
            {
                if (_read_val_4_var != value)
                {
                    if (Device != null && Device.commands != null) Device.commands.umsr_BlockSetBlockConfig((uint)Id * 200 + 96, 4, BitConverter.GetBytes(value));
                    _read_val_4_var = value; OnPropertyChanged(new PropertyChangedEventArgs("read_val_4_var"));
                }
            }
        }
        public int read_cnt_var
        {
            get
            {
                return _read_cnt_var;
            }
            set
            {
                if (_read_cnt_var != value)
                {
                    if (Device != null && Device.commands != null) Device.commands.umsr_BlockSetBlockConfig((uint)Id * 200 + 100, 4, BitConverter.GetBytes(value));
                    _read_cnt_var = value; OnPropertyChanged(new PropertyChangedEventArgs("read_cnt_var"));
                }
            }
        }
        /// <summary>
        /// Both the IP_Addr input and output resolve to this property, so a set from either side is
        /// written to offset 104.
        /// </summary>
        public int ip_addr_var
        {
            get
            {
                return _ip_addr_var;
            }
            set
            {
                if (_ip_addr_var != value)
                {
                    if (Device != null && Device.commands != null) Device.commands.umsr_BlockSetBlockConfig((uint)Id * 200 + 104, 4, BitConverter.GetBytes(value));
                    _ip_addr_var = value; OnPropertyChanged(new PropertyChangedEventArgs("ip_addr_var"));
                }
            }
        }
        /// <summary>
        /// Setting 0 or a negative number is accepted and written like any other value; no range is
        /// checked here.
        /// </summary>
        public int time_ms_var
        {
            get
            {
                return _time_ms_var;
            }
            set
            {
                if (_time_ms_var != value)
                {
                    if (Device != null && Device.commands != null) Device.commands.umsr_BlockSetBlockConfig((uint)Id * 200 + 108, 4, BitConverter.GetBytes(value));
                    _time_ms_var = value; OnPropertyChanged(new PropertyChangedEventArgs("time_ms_var"));
                }
            }
        }
        /// <summary>
        /// Settable and written to offset 112 like the rest, even though the connections only read
        /// it as output 43.
        /// </summary>
        public int error_code_var
        {
            get
            {
                return _error_code_var;
            }
            set
            {
                if (_error_code_var != value)
                {
                    if (Device != null && Device.commands != null) Device.commands.umsr_BlockSetBlockConfig((uint)Id * 200 + 112, 4, BitConverter.GetBytes(value));
                    _error_code_var = value; OnPropertyChanged(new PropertyChangedEventArgs("error_code_var"));
                }
            }
        }
        public int block_nr_var
        {
            get
            {
                return _block_nr_var;
            }
            set
            {
                if (_block_nr_var != value)
                {
                    if (Device != null && Device.commands != null) Device.commands.umsr_BlockSetBlockConfig((uint)Id * 200 + 116, 4, BitConverter.GetBytes(value));
                    _block_nr_var = value; OnPropertyChanged(new PropertyChangedEventArgs("block_nr_var"));
                }
            }
        }
        /// <summary>
        /// The defaults are written through the same path, at offsets 120 to 132. InternVarDesc
        /// marks them CanEdit = false, but this setter does not check that flag.
        /// </summary>
        public float default_1_var
        {
            get
            {
                return _default_1_var;
            }
            set
            {
                if (_default_1_var != value)
                {
                    if (Device != null && Device.commands != null) Device.commands.umsr_BlockSetBlockConfig((uint)Id * 200 + 120, 4, BitConverter.GetBytes(value));
                    _default_1_var = value; OnPropertyChanged(new PropertyChangedEventArgs("default_1_var"));
                }
            }
        }
        public float default_2_var
        {
            get
            {
                return _default_2_var;
            }
            set
            {
                if (_default_2_var != value)
                {
                    if (Device != null && Device.commands != null) Device.commands.umsr_BlockSetBlockConfig((uint)Id * 200 + 124, 4, BitConverter.GetBytes(value));
                    _default_2_var = value; OnPropertyChanged(new PropertyChangedEventArgs("default_2_var"));
                }
            }
        }
        public int default_3_var
        {
            get
            {
                return _default_3_var;
            }
            set
            {
                if (_default_3_var != value)
                {
                    if (Device != null && Device.commands != null) Device.commands.umsr_BlockSetBlockConfig((uint)Id * 200 + 128, 4, BitConverter.GetBytes(value));
                    _default_3_var = value; OnPropertyChanged(new PropertyChangedEventArgs("default_3_var"));
                }
            }
        }
        public int default_4_var
        {
            get
            {
                return _default_4_var;
            }
            set
            {
                if (_default_4_var != value)
                {
                    if (Device != null && Device.commands != null) Device.commands.umsr_BlockSetBlockConfig((uint)Id * 200 + 132, 4, BitConverter.GetBytes(value));
                    _default_4_var = value; OnPropertyChanged(new PropertyChangedEventArgs("default_4_var"));
                }
            }
        }
        #endregion
        #region Functions
        /// <summary>
        /// Builds the three connection arrays in a fixed order: 16 inputs, 27 outputs (each plain
        /// digital output directly followed by its inverted twin) and 4 internal variables. Every
        /// input is relinked to BlockId 0xFF and ValSel 0, so calling this discards any links
        /// InitBlockDetails loaded. The counts come from the lists: 9 digital and 7 numeric inputs,
        /// 20 digital and 7 numeric outputs.
        /// </summary>
        public  void InitConnektionLists()
        {
            var tmp_inconlist = new List<umsrBlockConnection>();
            var tmp_outconlist = new List<umsrBlockConnection>();
            var tmp_internvarlist = new List<umsrInternVarDesc>();

            // The link reset and the list insertion happen together, so the list order matches the
            // pair order of InitBlockDetails and GetBlockDetails.
            Enable_Connection.BlockId = 0xFF; Enable_Connection.ValSel = (0); tmp_inconlist.Add(Enable_Connection);
            Send_State1_Connection.BlockId = 0xFF; Send_State1_Connection.ValSel = (0); tmp_inconlist.Add(Send_State1_Connection);
            Send_State2_Connection.BlockId = 0xFF; Send_State2_Connection.ValSel = (0); tmp_inconlist.Add(Send_State2_Connection);
            Send_State3_Connection.BlockId = 0xFF; Send_State3_Connection.ValSel = (0); tmp_inconlist.Add(Send_State3_Connection);
            Send_State4_Connection.BlockId = 0xFF; Send_State4_Connection.ValSel = (0); tmp_inconlist.Add(Send_State4_Connection);
            Send_State5_Connection.BlockId = 0xFF; Send_State5_Connection.ValSel = (0); tmp_inconlist.Add(Send_State5_Connection);
            Send_State6_Connection.BlockId = 0xFF; Send_State6_Connection.ValSel = (0); tmp_inconlist.Add(Send_State6_Connection);
            Send_State7_Connection.BlockId = 0xFF; Send_State7_Connection.ValSel = (0); tmp_inconlist.Add(Send_State7_Connection);
            Send_State8_Connection.BlockId = 0xFF; Send_State8_Connection.ValSel = (0); tmp_inconlist.Add(Send_State8_Connection);
            Send_Val_1_Connection.BlockId = 0xFF; Send_Val_1_Connection.ValSel = (0); tmp_inconlist.Add(Send_Val_1_Connection);
            Send_Val_2_Connection.BlockId = 0xFF; Send_Val_2_Connection.ValSel = (0); tmp_inconlist.Add(Send_Val_2_Connection);
            Send_Val_3_Connection.BlockId = 0xFF; Send_Val_3_Connection.ValSel = (0); tmp_inconlist.Add(Send_Val_3_Connection);
            Send_Val_4_Connection.BlockId = 0xFF; Send_Val_4_Connection.ValSel = (0); tmp_inconlist.Add(Send_Val_4_Connection);
            IP_Addr_Connection.BlockId = 0xFF; IP_Addr_Connection.ValSel = (0); tmp_inconlist.Add(IP_Addr_Connection);
            Time_Ms_Connection.BlockId = 0xFF; Time_Ms_Connection.ValSel = (0); tmp_inconlist.Add(Time_Ms_Connection);
            Block_Nr_Connection.BlockId = 0xFF; Block_Nr_Connection.ValSel = (0); tmp_inconlist.Add(Block_Nr_Connection);
            // Outputs keep their link fields untouched; only the inputs are reset above.
            tmp_outconlist.Add(Read_Error_OutConnection);
            tmp_outconlist.Add(NotRead_Error_Connection);
            tmp_outconlist.Add(Read_State1_OutConnection);
            tmp_outconlist.Add(NotRead_State1_Connection);
            tmp_outconlist.Add(Read_State2_OutConnection);
            tmp_outconlist.Add(NotRead_State2_Connection);
            tmp_outconlist.Add(Read_State3_OutConnection);
            tmp_outconlist.Add(NotRead_State3_Connection);
            tmp_outconlist.Add(Read_State4_OutConnection);
            tmp_outconlist.Add(NotRead_State4_Connection);
            tmp_outconlist.Add(Read_State5_OutConnection);
            tmp_outconlist.Add(NotRead_State5_Connection);
            tmp_outconlist.Add(Read_State6_OutConnection);
            tmp_outconlist.Add(NotRead_State6_Connection);
            tmp_outconlist.Add(Read_State7_OutConnection);
            tmp_outconlist.Add(NotRead_State7_Connection);
            tmp_outconlist.Add(Read_State8_OutConnection);
            tmp_outconlist.Add(NotRead_State8_Connection);
            tmp_outconlist.Add(Is_Read_OutConnection);
            tmp_outconlist.Add(NotIs_Read_Connection);
            tmp_outconlist.Add(Read_Val_1_OutConnection);
            tmp_outconlist.Add(Read_Val_2_OutConnection);
            tmp_outconlist.Add(Read_Val_3_OutConnection);
            tmp_outconlist.Add(Read_Val_4_OutConnection);
            tmp_outconlist.Add(Read_Cnt_OutConnection);
            tmp_outconlist.Add(IP_Addr_OutConnection);
            tmp_outconlist.Add(Error_Code_OutConnection);
            // Internal variables get their own list. They take no part in the counts or in the
            // parentblock loops below.
            tmp_internvarlist.Add(Default_1_InternVarDesc);
            tmp_internvarlist.Add(Default_2_InternVarDesc);
            tmp_internvarlist.Add(Default_3_InternVarDesc);
            tmp_internvarlist.Add(Default_4_InternVarDesc);

            // Any connection that is not dig_type counts as numeric, so both float_type and
            // int_type fall into the numeric counts.
            NumericOutConnectionCount = (from b in tmp_outconlist where b.DataType != BlockConnectionDataTyp.dig_type select b).Count();
            NumericInConnectionCout = (from b in tmp_inconlist where b.DataType != BlockConnectionDataTyp.dig_type select b).Count();
            DigitalOutConnectionCount = (from b in tmp_outconlist where b.DataType == BlockConnectionDataTyp.dig_type select b).Count();
            DigitalInConnectionCount = (from b in tmp_inconlist where b.DataType == BlockConnectionDataTyp.dig_type select b).Count();
            // Each connection gets a back reference to this block. A later SetDefaults call sets
            // it again on the same objects.
            foreach (var item in tmp_inconlist)
            {
                item.parentblock = this;
            }
            foreach (var item in tmp_outconlist)
            {
                item.parentblock = this;
            }

            // The arrays replace the previous ones as a whole. The connection objects inside them
            // are the same property instances, not new copies.
            InConnectionList = tmp_inconlist.ToArray();
            OutConnectionList = tmp_outconlist.ToArray();
            InternVariableList = tmp_internvarlist.ToArray();
        }

        /// <summary>
        /// Reads an input by selector as a bool. Selectors 0 to 8 test DigiStateIn bits 0 to 8, and
        /// 9 to 15 give true for any non-zero value. Any other selector returns false and leaves
        /// val unchanged. For DigiStateIn 0x6, selectors 1 and 2 give true and 0 gives false.
        /// </summary>
        public override bool GetInConValue(int valsel, ref bool val)
        {
            switch (valsel)
            {
                case 0:  val = (DigiStateIn & 0x1) != 0; return true;
                case 1:  val = (DigiStateIn & 0x2) != 0; return true;
                case 2:  val = (DigiStateIn & 0x4) != 0; return true;
                case 3:  val = (DigiStateIn & 0x8) != 0; return true;
                case 4:  val = (DigiStateIn & 0x10) != 0; return true;
                case 5:  val = (DigiStateIn & 0x20) != 0; return true;
                case 6:  val = (DigiStateIn & 0x40) != 0; return true;
                case 7:  val = (DigiStateIn & 0x80) != 0; return true;
                case 8:  val = (DigiStateIn & 0x100) != 0; return true;
                // A float such as 0.001 counts as true here, while the int overload would turn it
                // into 0.
                case 9:  val = send_val_1_var != 0; return true;
                case 10:  val = send_val_2_var != 0; return true;
                case 11:  val = send_val_3_var != 0; return true;
                case 12:  val = send_val_4_var != 0; return true;
                case 13:  val = ip_addr_var != 0; return true;
                case 14:  val = time_ms_var != 0; return true;
                case 15:  val = block_nr_var != 0; return true;
            }
            return false;
        }
        /// <summary>
        /// The int view of the inputs: bits become 1 or 0 and numbers are returned as ints. Float
        /// send values are truncated toward zero, so 2.7 gives 2 and -2.7 gives -2.
        /// </summary>
        public override bool GetInConValue(int valsel, ref int val)
        {
            switch (valsel)
            {
                case 0:  val = (DigiStateIn & 0x1) != 0 ? 1:0; return true;
                case 1:  val = (DigiStateIn & 0x2) != 0 ? 1:0; return true;
                case 2:  val = (DigiStateIn & 0x4) != 0 ? 1:0; return true;
                case 3:  val = (DigiStateIn & 0x8) != 0 ? 1:0; return true;
                case 4:  val = (DigiStateIn & 0x10) != 0 ? 1:0; return true;
                case 5:  val = (DigiStateIn & 0x20) != 0 ? 1:0; return true;
                case 6:  val = (DigiStateIn & 0x40) != 0 ? 1:0; return true;
                case 7:  val = (DigiStateIn & 0x80) != 0 ? 1:0; return true;
                case 8:  val = (DigiStateIn & 0x100) != 0 ? 1:0; return true;
                case 9:  val = (int)send_val_1_var; return true;
                case 10:  val = (int)send_val_2_var; return true;
                // int values pass through unchanged.
                case 11:  val = send_val_3_var; return true;
                case 12:  val = send_val_4_var; return true;
                case 13:  val = ip_addr_var; return true;
                case 14:  val = time_ms_var; return true;
                case 15:  val = block_nr_var; return true;
            }
            return false;
        }
        /// <summary>
        /// The float view: bits become 1 or 0 and int values convert to float. That conversion is
        /// exact only up to 16777216, so 16777217 comes back as 16777216.
        /// </summary>
        public override bool GetInConValue(int valsel, ref float val)
        {
            switch (valsel)
            {
                case 0:  val = (DigiStateIn & 0x1) != 0 ? 1:0; return true;
                case 1:  val = (DigiStateIn & 0x2) != 0 ? 1:0; return true;
                case 2:  val = (DigiStateIn & 0x4) != 0 ? 1:0; return true;
                case 3:  val = (DigiStateIn & 0x8) != 0 ? 1:0; return true;
                case 4:  val = (DigiStateIn & 0x10) != 0 ? 1:0; return true;
                case 5:  val = (DigiStateIn & 0x20) != 0 ? 1:0; return true;
                case 6:  val = (DigiStateIn & 0x40) != 0 ? 1:0; return true;
                case 7:  val = (DigiStateIn & 0x80) != 0 ? 1:0; return true;
                case 8:  val = (DigiStateIn & 0x100) != 0 ? 1:0; return true;
                case 9:  val = (float)send_val_1_var; return true;
                case 10:  val = (float)send_val_2_var; return true;
                case 11:  val = send_val_3_var; return true;
                case 12:  val = send_val_4_var; return true;
                // ip_addr_var is an int, so the float precision limit above applies to large
                // values here.
                case 13:  val = ip_addr_var; return true;
                case 14:  val = time_ms_var; return true;
                case 15:  val = block_nr_var; return true;
            }
            return false;
        }
        /// <summary>
        /// The double view has no success flag. Unknown selectors return 0, which callers cannot
        /// tell apart from a real zero. Every float and int value converts to double exactly.
        /// </summary>
        public override double GetInConValue(int valsel)
        {
            switch (valsel)
            {
                case 0:  return (DigiStateIn & 0x1) == 0 ? 0d : 1d;
                case 1:  return (DigiStateIn & 0x2) == 0 ? 0d : 1d;
                case 2:  return (DigiStateIn & 0x4) == 0 ? 0d : 1d;
                case 3:  return (DigiStateIn & 0x8) == 0 ? 0d : 1d;
                case 4:  return (DigiStateIn & 0x10) == 0 ? 0d : 1d;
                case 5:  return (DigiStateIn & 0x20) == 0 ? 0d : 1d;
                case 6:  return (DigiStateIn & 0x40) == 0 ? 0d : 1d;
                case 7:  return (DigiStateIn & 0x80) == 0 ? 0d : 1d;
                case 8:  return (DigiStateIn & 0x100) == 0 ? 0d : 1d;
                case 9:  return send_val_1_var;
                case 10:  return send_val_2_var;
                case 11:  return send_val_3_var;
                case 12:  return send_val_4_var;
                case 13:  return ip_addr_var;
                case 14:  return time_ms_var;
                case 15:  return block_nr_var;
            }
            // For example, selector 16 or -1 reaches this line and yields 0.
            return 0;
        }

        /// <summary>
        /// Writes an input by selector from a bool. Selectors 0 to 8 set or clear one DigiStateIn
        /// bit; 9 to 15 store 1 or 0 through the numeric setters, which also write to the device.
        /// Unknown selectors are ignored.
        /// </summary>
        public override void SetInConValue(int valsel, bool val)
        {
            switch (valsel)
            {
                // This only changes the local bit. WriteInValaue with the same selector sends
                // DigiStateIn to the device.
                case 0:  if (val) { DigiStateIn |= 0x1; } else DigiStateIn &= (0xFFFE); break;
                case 1:  if (val) { DigiStateIn |= 0x2; } else DigiStateIn &= (0xFFFD); break;
                case 2:  if (val) { DigiStateIn |= 0x4; } else DigiStateIn &= (0xFFFB); break;
                case 3:  if (val) { DigiStateIn |= 0x8; } else DigiStateIn &= (0xFFF7); break;
                case 4:  if (val) { DigiStateIn |= 0x10; } else DigiStateIn &= (0xFFEF); break;
                case 5:  if (val) { DigiStateIn |= 0x20; } else DigiStateIn &= (0xFFDF); break;
                case 6:  if (val) { DigiStateIn |= 0x40; } else DigiStateIn &= (0xFFBF); break;
                case 7:  if (val) { DigiStateIn |= 0x80; } else DigiStateIn &= (0xFF7F); break;
                case 8:  if (val) { DigiStateIn |= 0x100; } else DigiStateIn &= (0xFEFF); break;
                case 9:  send_val_1_var = val ? 1 : 0; break;
                case 10:  send_val_2_var = val ? 1 : 0; break;
                case 11:  send_val_3_var = val ? 1 : 0; break;
                case 12:  send_val_4_var = val ? 1 : 0; break;
                case 13:  ip_addr_var = val ? 1 : 0; break;
                // True sets time_ms_var to 1 and false to 0; both replace the 1000 default.
                case 14:  time_ms_var = val ? 1 : 0; break;
                case 15:  block_nr_var = val ? 1 : 0; break;
            }
        }
        /// <summary>
        /// Int version: any non-zero int sets a bit. Numbers go through the setters, so the float
        /// send values receive the int converted to float.
        /// </summary>
        public override void SetInConValue(int valsel, int val)
        {
            switch (valsel)
            {
                case 0:  if (val != 0) { DigiStateIn |= 0x1; } else DigiStateIn &= (0xFFFE); break;
                case 1:  if (val != 0) { DigiStateIn |= 0x2; } else DigiStateIn &= (0xFFFD); break;
                case 2:  if (val != 0) { DigiStateIn |= 0x4; } else DigiStateIn &= (0xFFFB); break;
                case 3:  if (val != 0) { DigiStateIn |= 0x8; } else DigiStateIn &= (0xFFF7); break;
                case 4:  if (val != 0) { DigiStateIn |= 0x10; } else DigiStateIn &= (0xFFEF); break;
                case 5:  if (val != 0) { DigiStateIn |= 0x20; } else DigiStateIn &= (0xFFDF); break;
                case 6:  if (val != 0) { DigiStateIn |= 0x40; } else DigiStateIn &= (0xFFBF); break;
                case 7:  if (val != 0) { DigiStateIn |= 0x80; } else DigiStateIn &= (0xFF7F); break;
                case 8:  if (val != 0) { DigiStateIn |= 0x100; } else DigiStateIn &= (0xFEFF); break;
                // The int becomes a float implicitly; values above 16777216 may be rounded.
                case 9:  send_val_1_var = val; break;
                case 10:  send_val_2_var = val; break;
                case 11:  send_val_3_var = val; break;
                case 12:  send_val_4_var = val; break;
                case 13:  ip_addr_var = val; break;
                case 14:  time_ms_var = val; break;
                case 15:  block_nr_var = val; break;
            }
        }
        /// <summary>
        /// Float version: any non-zero float sets a bit, so 0.5 on selector 0 sets the enable bit,
        /// while -0.0 compares equal to 0 and clears it.
        /// </summary>
        public override void SetInConValue(int valsel, float val)
        {
            switch (valsel)
            {
                case 0:  if (val != 0) { DigiStateIn |= 0x1; } else DigiStateIn &= (0xFFFE); break;
                case 1:  if (val != 0) { DigiStateIn |= 0x2; } else DigiStateIn &= (0xFFFD); break;
                case 2:  if (val != 0) { DigiStateIn |= 0x4; } else DigiStateIn &= (0xFFFB); break;
                case 3:  if (val != 0) { DigiStateIn |= 0x8; } else DigiStateIn &= (0xFFF7); break;
                case 4:  if (val != 0) { DigiStateIn |= 0x10; } else DigiStateIn &= (0xFFEF); break;
                case 5:  if (val != 0) { DigiStateIn |= 0x20; } else DigiStateIn &= (0xFFDF); break;
                case 6:  if (val != 0) { DigiStateIn |= 0x40; } else DigiStateIn &= (0xFFBF); break;
                case 7:  if (val != 0) { DigiStateIn |= 0x80; } else DigiStateIn &= (0xFF7F); break;
                case 8:  if (val != 0) { DigiStateIn |= 0x100; } else DigiStateIn &= (0xFEFF); break;
                case 9:  send_val_1_var = (float)val; break;
                case 10:  send_val_2_var = (float)val; break;
                // The casts truncate toward zero, so 3.9 stores 3. For floats outside the int
                // range, or NaN, C# leaves the unchecked result unspecified.
                case 11:  send_val_3_var = (int)val; break;
                case 12:  send_val_4_var = (int)val; break;
                case 13:  ip_addr_var = (int)val; break;
                case 14:  time_ms_var = (int)val; break;
                case 15:  block_nr_var = (int)val; break;
            }
        }

        /// <summary>
        /// Sends the current value of one input to the device while holding DataUpdateLock.
        /// Selectors 0 to 8 all send the whole DigiStateIn word to DigiStateInAddrOffset, so
        /// writing one bit also rewrites the other eight. Selectors 9 to 15 send the four bytes of
        /// one value to its *_memaddr offset. The target address is Id * 200 plus that offset, as
        /// in the setters.
        /// </summary>
        public override void WriteInValaue(int valsel)
        {
            // Waits up to 1000 ms for the lock. If another thread holds it longer, the method
            // returns without writing and without reporting it.
            if (!System.Threading.Monitor.TryEnter(DataUpdateLock, 1000)) return;
            try
            {
                byte[] b = null;
                int addr = 0;

                switch (valsel)
                {
                    // The length sent is whatever BitConverter.GetBytes yields for DigiStateIn's
                    // type, not a fixed four bytes.
                    case 0: b = BitConverter.GetBytes(DigiStateIn); addr = DigiStateInAddrOffset; break;
                    case 1: b = BitConverter.GetBytes(DigiStateIn); addr = DigiStateInAddrOffset; break;
                    case 2: b = BitConverter.GetBytes(DigiStateIn); addr = DigiStateInAddrOffset; break;
                    case 3: b = BitConverter.GetBytes(DigiStateIn); addr = DigiStateInAddrOffset; break;
                    case 4: b = BitConverter.GetBytes(DigiStateIn); addr = DigiStateInAddrOffset; break;
                    case 5: b = BitConverter.GetBytes(DigiStateIn); addr = DigiStateInAddrOffset; break;
                    case 6: b = BitConverter.GetBytes(DigiStateIn); addr = DigiStateInAddrOffset; break;
                    case 7: b = BitConverter.GetBytes(DigiStateIn); addr = DigiStateInAddrOffset; break;
                    case 8: b = BitConverter.GetBytes(DigiStateIn); addr = DigiStateInAddrOffset; break;
                    // Values are taken through the getters, so a value that was stored while no
                    // device was attached is sent now.
                    case 9: b = BitConverter.GetBytes(send_val_1_var); addr = send_val_1_var_memaddr; break;
                    case 10: b = BitConverter.GetBytes(send_val_2_var); addr = send_val_2_var_memaddr; break;
                    case 11: b = BitConverter.GetBytes(send_val_3_var); addr = send_val_3_var_memaddr; break;
                    case 12: b = BitConverter.GetBytes(send_val_4_var); addr = send_val_4_var_memaddr; break;
                    case 13: b = BitConverter.GetBytes(ip_addr_var); addr = ip_addr_var_memaddr; break;
                    case 14: b = BitConverter.GetBytes(time_ms_var); addr = time_ms_var_memaddr; break;
                    case 15: b = BitConverter.GetBytes(block_nr_var); addr = block_nr_var_memaddr; break;
                }

                // An unknown selector leaves b null, so nothing is sent, but the finally block
                // still releases the lock.
                if (b != null)
                {
                    // For Id 2 and selector 14, the address is 2 * 200 + 108 = 508 and 4 bytes are
                    // sent.
                    Device.commands.umsr_BlockSetBlockConfig(((uint)Id) * 200 + (uint)addr, (uint)b.Length, b);
                }
            }
            finally
            {
                // Exit runs only after a successful TryEnter, because the early return sits
                // outside the try block.
                System.Threading.Monitor.Exit(DataUpdateLock);
            }
        }
        /// <summary>
        /// Reads an output by selector as a bool. Selectors 0 to 9 are DigiStateOut bits 0 to 9 and
        /// 16 to 25 their inverses. Selectors 36 to 41 and 43 are true when their value is
        /// non-zero, and 200 reports the block's Status. For DigiStateOut 0x201, selectors 0 and 9
        /// give true, 16 and 25 give false, and 17 gives true. Any other selector returns false and
        /// leaves val as passed.
        /// </summary>
        public override bool GetConValue(int valsel, ref bool val)
        {
            switch (valsel)
            {
               case 0:  val = (DigiStateOut & 1) != 0; return true;
                case 16:  val = (DigiStateOut & 1) == 0; return true;
                case 1:  val = (DigiStateOut & 2) != 0; return true;
                case 17:  val = (DigiStateOut & 2) == 0; return true;
                case 2:  val = (DigiStateOut & 4) != 0; return true;
                case 18:  val = (DigiStateOut & 4) == 0; return true;
                case 3:  val = (DigiStateOut & 8) != 0; return true;
                case 19:  val = (DigiStateOut & 8) == 0; return true;
                case 4:  val = (DigiStateOut & 16) != 0; return true;
                case 20:  val = (DigiStateOut & 16) == 0; return true;
                case 5:  val = (DigiStateOut & 32) != 0; return true;
                case 21:  val = (DigiStateOut & 32) == 0; return true;
                case 6:  val = (DigiStateOut & 64) != 0; return true;
                case 22:  val = (DigiStateOut & 64) == 0; return true;
                case 7:  val = (DigiStateOut & 128) != 0; return true;
                case 23:  val = (DigiStateOut & 128) == 0; return true;
                case 8:  val = (DigiStateOut & 256) != 0; return true;
                case 24:  val = (DigiStateOut & 256) == 0; return true;
                case 9:  val = (DigiStateOut & 512) != 0; return true;
                case 25:  val = (DigiStateOut & 512) == 0; return true;
                // A float read value of 0.001 counts as true here, while the int overload would
                // report it as 0.
                case 36:  val = read_val_1_var != 0; return true;
                case 37:  val = read_val_2_var != 0; return true;
                case 38:  val = read_val_3_var != 0; return true;
                case 39:  val = read_val_4_var != 0; return true;
                case 40:  val = read_cnt_var != 0; return true;
                case 41:  val = ip_addr_var != 0; return true;
                case 43:  val = error_code_var != 0; return true;
            }
            // Selector 200 is handled after the switch, the same way in all three overloads.
            // Status counts as true when it is non-zero.
            if (valsel == 200) { val = Status != 0; return true; }
            return false;
        }
         /// <summary>
         /// The int view of the outputs: bits as 1 or 0 (inverted for 16 to 25), float read values
         /// truncated toward zero, int values unchanged, and Status for selector 200.
         /// </summary>
         public override bool GetConValue(int valsel, ref int val)
        {
            switch (valsel)
            {
               case 0:  val = (DigiStateOut & 1) != 0 ? 1:0; return true;
                case 16:  val = (DigiStateOut & 1) == 0 ? 1:0; return true;
                case 1:  val = (DigiStateOut & 2) != 0 ? 1:0; return true;
                case 17:  val = (DigiStateOut & 2) == 0 ? 1:0; return true;
                case 2:  val = (DigiStateOut & 4) != 0 ? 1:0; return true;
                case 18:  val = (DigiStateOut & 4) == 0 ? 1:0; return true;
                case 3:  val = (DigiStateOut & 8) != 0 ? 1:0; return true;
                case 19:  val = (DigiStateOut & 8) == 0 ? 1:0; return true;
                case 4:  val = (DigiStateOut & 16) != 0 ? 1:0; return true;
                case 20:  val = (DigiStateOut & 16) == 0 ? 1:0; return true;
                case 5:  val = (DigiStateOut & 32) != 0 ? 1:0; return true;
                case 21:  val = (DigiStateOut & 32) == 0 ? 1:0; return true;
                case 6:  val = (DigiStateOut & 64) != 0 ? 1:0; return true;
                case 22:  val = (DigiStateOut & 64) == 0 ? 1:0; return true;
                case 7:  val = (DigiStateOut & 128) != 0 ? 1:0; return true;
                case 23:  val = (DigiStateOut & 128) == 0 ? 1:0; return true;
                case 8:  val = (DigiStateOut & 256) != 0 ? 1:0; return true;
                case 24:  val = (DigiStateOut & 256) == 0 ? 1:0; return true;
                case 9:  val = (DigiStateOut & 512) != 0 ? 1:0; return true;
                case 25:  val = (DigiStateOut & 512) == 0 ? 1:0; return true;
                // A read value of -0.9 becomes 0 here, while the bool overload reports it as true.
                case 36:  val = (int)read_val_1_var; return true;
                case 37:  val = (int)read_val_2_var; return true;
                case 38:  val = read_val_3_var; return true;
                case 39:  val = read_val_4_var; return true;
                case 40:  val = read_cnt_var; return true;
                case 41:  val = ip_addr_var; return true;
                case 43:  val = error_code_var; return true;
            }
            if (valsel == 200) { val = Status; return true; }
            return false;
        }
        /// <summary>
        /// The float view. The inverted selectors use != 0 ? 0:1, which gives the same result as
        /// the == 0 test of the other overloads. int values convert to float with the 16777216
        /// precision limit.
        /// </summary>
        public override bool GetConValue(int valsel, ref float val)
        {
            switch (valsel)
            {
               case 0:  val = (DigiStateOut & 1) != 0 ? 1:0; return true;
                case 16:  val = (DigiStateOut & 1) != 0 ? 0:1; return true;
                case 1:  val = (DigiStateOut & 2) != 0 ? 1:0; return true;
                case 17:  val = (DigiStateOut & 2) != 0 ? 0:1; return true;
                case 2:  val = (DigiStateOut & 4) != 0 ? 1:0; return true;
                case 18:  val = (DigiStateOut & 4) != 0 ? 0:1; return true;
                case 3:  val = (DigiStateOut & 8) != 0 ? 1:0; return true;
                case 19:  val = (DigiStateOut & 8) != 0 ? 0:1; return true;
                case 4:  val = (DigiStateOut & 16) != 0 ? 1:0; return true;
                case 20:  val = (DigiStateOut & 16) != 0 ? 0:1; return true;
                case 5:  val = (DigiStateOut & 32) != 0 ? 1:0; return true;
                case 21:  val = (DigiStateOut & 32) != 0 ? 0:1; return true;
                case 6:  val = (DigiStateOut & 64) != 0 ? 1:0; return true;
                case 22:  val = (DigiStateOut & 64) != 0 ? 0:1; return true;
                case 7:  val = (DigiStateOut & 128) != 0 ? 1:0; return true;
                case 23:  val = (DigiStateOut & 128) != 0 ? 0:1; return true;
                case 8:  val = (DigiStateOut & 256) != 0 ? 1:0; return true;
                case 24:  val = (DigiStateOut & 256) != 0 ? 0:1; return true;
                case 9:  val = (DigiStateOut & 512) != 0 ? 1:0; return true;
                case 25:  val = (DigiStateOut & 512) != 0 ? 0:1; return true;
                case 36:  val = (float)read_val_1_var; return true;
                case 37:  val = (float)read_val_2_var; return true;
                case 38:  val = read_val_3_var; return true;
                case 39:  val = read_val_4_var; return true;
                case 40:  val = read_cnt_var; return true;
                case 41:  val = ip_addr_var; return true;
                case 43:  val = error_code_var; return true;
            }
            if (valsel == 200) { val = Status; return true; }
            return false;
        }
        /// <summary>
        /// Gives the data type for each output selector. It lists the same selectors GetConValue
        /// handles, with 200 as int_type, and returns No for anything else, such as 42 or 26.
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
                case 36: return BlockConnectionDataTyp.float_type;
                case 37: return BlockConnectionDataTyp.float_type;
                case 38: return BlockConnectionDataTyp.int_type;
                case 39: return BlockConnectionDataTyp.int_type;
                case 40: return BlockConnectionDataTyp.int_type;
                case 41: return BlockConnectionDataTyp.int_type;
                case 43: return BlockConnectionDataTyp.int_type;
                case 200: return BlockConnectionDataTyp.int_type;
            }
            return BlockConnectionDataTyp.No;
        }

        /// <summary>
        /// Input types for selectors 0 to 15, matching the DataType of the input connection whose
        /// InIndex has that number. Any other selector returns No.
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
                case 9: return BlockConnectionDataTyp.float_type;
                case 10: return BlockConnectionDataTyp.float_type;
                case 11: return BlockConnectionDataTyp.int_type;
                case 12: return BlockConnectionDataTyp.int_type;
                case 13: return BlockConnectionDataTyp.int_type;
                case 14: return BlockConnectionDataTyp.int_type;
                case 15: return BlockConnectionDataTyp.int_type;
            }
            return BlockConnectionDataTyp.No;
        }
        #endregion
        #endregion

        /// <summary>
        /// Supplies the text for init status code 0x10 from the resource table, under a fixed key
        /// and in API_Strings.Culture. Every other code goes to the base class. If the key is
        /// missing, ResourceManager.GetString returns null.
        /// </summary>
        protected override string GetInitStatusDescription(byte code)
        {
            if (code == 0x10) return API_Strings.ResourceManager.GetString("BF_logggen_und_kommunikation___REMOTE_NET_CONTROL__Status_FUNCTION_UNAVAILABLE", API_Strings.Culture);
            else return base.GetInitStatusDescription(code);
        }
     }
}
