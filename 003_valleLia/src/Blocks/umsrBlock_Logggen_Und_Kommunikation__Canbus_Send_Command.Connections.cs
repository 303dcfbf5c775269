/*
 * Declares the block's pins and settings as objects created for each instance: eleven inputs,
 * three outputs and eight editable name settings. For inputs, conection_mem_offset_addr is 160 + 2
 * × InIndex, the place of the input's BlockId/ValSel pair in the record. var_mem_offset_addr is
 * where the fed value lives: 60 for every bit of the state word, and 68 and 72 for the numeric
 * inputs. InIndex for inputs and ConID for outputs are the valsel numbers that the GetInConValue,
 * SetInConValue and GetConValue switches answer to. InitConnektionLists later gathers these
 * objects into the block's arrays.
 */
using valleLia.Resources;
using valleLia.umsrSystem;
using valleLia.Tools;
using System.ComponentModel;

namespace valleLia.Blocks
{
    public partial class umsrBlock_Logggen_Und_Kommunikation__Canbus_Send_Command : umsrBlock
    {
        /// <summary>
        /// Bit 0 of DigiStateIn, with its wiring pair at record bytes 160 and 161.
        /// </summary>
        public umsrBlockConnection Enable_Connection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = API_Strings.BF_logggen_und_kommunikation___CANBUS_SEND_COMMAND__din__ENABLE_Desc,
            BindingVar = "DigiStateIn_Bit0",
            BindingConnectionVar = "Enable_Connection",
            InIndex = 0,
            IsIn = true,
            Label = "enable",
            conection_mem_offset_addr = 160,
            var_mem_offset_addr = 60,
            ConID = 0
        };
        /// <summary>
        /// Marks that the block takes an enable input; IsEnableInSet reads its bit.
        /// </summary>
        public override bool HasEnableFunctionIn { get; set; } = true;

        /// <summary>
        /// Bit 1 of DigiStateIn, pair at 162. The Label "Com1" is replaced by com1_name_var
        /// whenever that name is not blank.
        /// </summary>
        public umsrBlockConnection Com1_Connection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = API_Strings.BF_logggen_und_kommunikation___CANBUS_SEND_COMMAND__din__COM1_Desc,
            BindingVar = "DigiStateIn_Bit1",
            BindingConnectionVar = "Com1_Connection",
            InIndex = 1,
            IsIn = true,
            Label = "Com1",
            conection_mem_offset_addr = 162,
            var_mem_offset_addr = 60,
            ConID = 1
        };
        public umsrBlockConnection Com2_Connection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = API_Strings.BF_logggen_und_kommunikation___CANBUS_SEND_COMMAND__din__COM2_Desc,
            BindingVar = "DigiStateIn_Bit2",
            BindingConnectionVar = "Com2_Connection",
            InIndex = 2,
            IsIn = true,
            Label = "Com2",
            conection_mem_offset_addr = 164,
            var_mem_offset_addr = 60,
            ConID = 2
        };
        /// <summary>
        /// Com3 to Com8 start with ShowDiagramLine false, while Com1 and Com2 do not set it here.
        /// </summary>
        public umsrBlockConnection Com3_Connection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = API_Strings.BF_logggen_und_kommunikation___CANBUS_SEND_COMMAND__din__COM3_Desc,
            ShowDiagramLine = false, // initial not visible
            BindingVar = "DigiStateIn_Bit3",
            BindingConnectionVar = "Com3_Connection",
            InIndex = 3,
            IsIn = true,
            Label = "Com3",
            conection_mem_offset_addr = 166,
            var_mem_offset_addr = 60,
            ConID = 3
        };
        public umsrBlockConnection Com4_Connection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = API_Strings.BF_logggen_und_kommunikation___CANBUS_SEND_COMMAND__din__COM4_Desc,
            ShowDiagramLine = false, // initial not visible
            BindingVar = "DigiStateIn_Bit4",
            BindingConnectionVar = "Com4_Connection",
            InIndex = 4,
            IsIn = true,
            Label = "Com4",
            conection_mem_offset_addr = 168,
            var_mem_offset_addr = 60,
            ConID = 4
        };
        public umsrBlockConnection Com5_Connection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = API_Strings.BF_logggen_und_kommunikation___CANBUS_SEND_COMMAND__din__COM5_Desc,
            ShowDiagramLine = false, // initial not visible
            BindingVar = "DigiStateIn_Bit5",
            BindingConnectionVar = "Com5_Connection",
            InIndex = 5,
            IsIn = true,
            Label = "Com5",
            conection_mem_offset_addr = 170,
            var_mem_offset_addr = 60,
            ConID = 5
        };
        public umsrBlockConnection Com6_Connection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = API_Strings.BF_logggen_und_kommunikation___CANBUS_SEND_COMMAND__din__COM6_Desc,
            ShowDiagramLine = false, // initial not visible
            BindingVar = "DigiStateIn_Bit6",
            BindingConnectionVar = "Com6_Connection",
            InIndex = 6,
            IsIn = true,
            Label = "Com6",
            conection_mem_offset_addr = 172,
            var_mem_offset_addr = 60,
            ConID = 6
        };
        public umsrBlockConnection Com7_Connection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = API_Strings.BF_logggen_und_kommunikation___CANBUS_SEND_COMMAND__din__COM7_Desc,
            ShowDiagramLine = false, // initial not visible
            BindingVar = "DigiStateIn_Bit7",
            BindingConnectionVar = "Com7_Connection",
            InIndex = 7,
            IsIn = true,
            Label = "Com7",
            conection_mem_offset_addr = 174,
            var_mem_offset_addr = 60,
            ConID = 7
        };
        public umsrBlockConnection Com8_Connection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = API_Strings.BF_logggen_und_kommunikation___CANBUS_SEND_COMMAND__din__COM8_Desc,
            ShowDiagramLine = false, // initial not visible
            BindingVar = "DigiStateIn_Bit8",
            BindingConnectionVar = "Com8_Connection",
            InIndex = 8,
            IsIn = true,
            Label = "Com8",
            conection_mem_offset_addr = 176,
            var_mem_offset_addr = 60,
            ConID = 8
        };
        /// <summary>
        /// InIndex 9 is the valsel the input switches use, while ConID is 32. The value is the 4
        /// bytes of can_id_var at offset 68, and the pair sits at 178.
        /// </summary>
        public umsrBlockConnection CAN_ID_Connection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.int_type,
            DefaultValue = "0",
            ShowDiagramLine = false,
            Desc = API_Strings.BF_logggen_und_kommunikation___CANBUS_SEND_COMMAND__nin__CAN_ID__Desc,
            BindingVar = "can_id_var",
            BindingConnectionVar = "CAN_ID_Connection",
            InIndex = 9,
            IsIn = true,
            Label = "CAN ID",
            conection_mem_offset_addr = 178,
            var_mem_offset_addr = 68,
            ConID = 32
        };
        /// <summary>
        /// DefaultValue "500" matches the interval field's initial value. The valsel is 10, the
        /// value sits at offset 72 and the pair at 180.
        /// </summary>
        public umsrBlockConnection Interval_Ms_Connection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.int_type,
            DefaultValue = "500",
            ShowDiagramLine = false,
            Desc = API_Strings.BF_logggen_und_kommunikation___CANBUS_SEND_COMMAND__nin__INTERVAL_MS__Desc,
            BindingVar = "interval_ms_var",
            BindingConnectionVar = "Interval_Ms_Connection",
            InIndex = 10,
            IsIn = true,
            Label = "interval ms",
            conection_mem_offset_addr = 180,
            var_mem_offset_addr = 72,
            ConID = 33
        };
        /// <summary>
        /// Bit 0 of DigiStateOut, answered by GetConValue for valsel 0. Output connections set no
        /// conection_mem_offset_addr, and the record stores wiring pairs only for inputs.
        /// </summary>
        public umsrBlockConnection Send_Error_OutConnection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = API_Strings.BF_logggen_und_kommunikation___CANBUS_SEND_COMMAND__dout__SEND_ERROR_Desc,
            BindingVar = "DigiStateOut_Bit0",
            BindingConnectionVar = "Send_Error_OutConnection",
            InIndex = 0,
            IsIn = false,
            Label = "Send Error",
            var_mem_offset_addr = 60,
            ConID = 0,
        };

        /// <summary>
        /// Inverted view of the send-error state. GetConValue answers valsel 0x10 (16) with the
        /// opposite of DigiStateOut bit 0, so a clear bit 0 reads as true.
        /// </summary>
        public umsrBlockConnection NotSend_Error_Connection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = "Inverted: " + API_Strings.BF_logggen_und_kommunikation___CANBUS_SEND_COMMAND__dout__SEND_ERROR_Desc,
            ShowDiagramLine = false, // initial not visible
            IsNot = true,
            BindingVar = "DigiStateOut_Bit16",
            BindingConnectionVar = "NotSend_Error_OutConnection",
            CanInSet = true,
            InIndex = 16,
            IsIn = false,
            Label = "",
            var_mem_offset_addr = 60,
            ConID = 16,
        };

        /// <summary>
        /// Numeric output; ConID 34 is 0x22, the valsel GetConValue maps to counter_var, whose
        /// value sits at offset 76.
        /// </summary>
        public umsrBlockConnection Counter_OutConnection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.int_type,
            DefaultValue = "0",
            BindingConnectionVar = "Counter_OutConnection",
            Desc = API_Strings.BF_logggen_und_kommunikation___CANBUS_SEND_COMMAND__nout__COUNTER__Desc,
            BindingVar = "counter_var",
            InIndex = 34,
            IsIn = false,
            Label = "counter",
            var_mem_offset_addr = 76,
            ConID = 34,
        };

        /// <summary>
        /// Editable 10-byte text setting bound to com1_name_var, whose slot starts at record offset
        /// 80. The following names come every 10 bytes, up to Com8 at 150.
        /// </summary>
        public umsrInternVarDesc Com1_Name_InternVarDesc { get; set; } = new umsrInternVarDesc
        {
            DataType = BlockConnectionDataTyp.text_type_10,
            DefaultValue = "0",
            BindingConnectionVar = "Com1_Name_InternVarDesc",
            Desc = API_Strings.BF_logggen_und_kommunikation___CANBUS_SEND_COMMAND__setting__COM1_NAME__Desc,
            BindingVar = "com1_name_var",
            CanEdit = true,
            Label = "Com1 Name",
        };
        /// <summary>
        /// Same kind of setting for com2_name_var, whose slot is at offset 90.
        /// </summary>
        public umsrInternVarDesc Com2_Name_InternVarDesc { get; set; } = new umsrInternVarDesc
        {
            DataType = BlockConnectionDataTyp.text_type_10,
            DefaultValue = "0",
            BindingConnectionVar = "Com2_Name_InternVarDesc",
            Desc = API_Strings.BF_logggen_und_kommunikation___CANBUS_SEND_COMMAND__setting__COM2_NAME__Desc,
            BindingVar = "com2_name_var",
            CanEdit = true,
            Label = "Com2 Name",
        };
        public umsrInternVarDesc Com3_Name_InternVarDesc { get; set; } = new umsrInternVarDesc
        {
            DataType = BlockConnectionDataTyp.text_type_10,
            DefaultValue = "0",
            BindingConnectionVar = "Com3_Name_InternVarDesc",
            Desc = API_Strings.BF_logggen_und_kommunikation___CANBUS_SEND_COMMAND__setting__COM3_NAME__Desc,
            BindingVar = "com3_name_var",
            CanEdit = true,
            Label = "Com3 Name",
        };
        public umsrInternVarDesc Com4_Name_InternVarDesc { get; set; } = new umsrInternVarDesc
        {
            DataType = BlockConnectionDataTyp.text_type_10,
            DefaultValue = "0",
            BindingConnectionVar = "Com4_Name_InternVarDesc",
            Desc = API_Strings.BF_logggen_und_kommunikation___CANBUS_SEND_COMMAND__setting__COM4_NAME__Desc,
            BindingVar = "com4_name_var",
            CanEdit = true,
            Label = "Com4 Name",
        };
        public umsrInternVarDesc Com5_Name_InternVarDesc { get; set; } = new umsrInternVarDesc
        {
            DataType = BlockConnectionDataTyp.text_type_10,
            DefaultValue = "0",
            BindingConnectionVar = "Com5_Name_InternVarDesc",
            Desc = API_Strings.BF_logggen_und_kommunikation___CANBUS_SEND_COMMAND__setting__COM5_NAME__Desc,
            BindingVar = "com5_name_var",
            CanEdit = true,
            Label = "Com5 Name",
        };
        public umsrInternVarDesc Com6_Name_InternVarDesc { get; set; } = new umsrInternVarDesc
        {
            DataType = BlockConnectionDataTyp.text_type_10,
            DefaultValue = "0",
            BindingConnectionVar = "Com6_Name_InternVarDesc",
            Desc = API_Strings.BF_logggen_und_kommunikation___CANBUS_SEND_COMMAND__setting__COM6_NAME__Desc,
            BindingVar = "com6_name_var",
            CanEdit = true,
            Label = "Com6 Name",
        };
        public umsrInternVarDesc Com7_Name_InternVarDesc { get; set; } = new umsrInternVarDesc
        {
            DataType = BlockConnectionDataTyp.text_type_10,
            DefaultValue = "0",
            BindingConnectionVar = "Com7_Name_InternVarDesc",
            Desc = API_Strings.BF_logggen_und_kommunikation___CANBUS_SEND_COMMAND__setting__COM7_NAME__Desc,
            BindingVar = "com7_name_var",
            CanEdit = true,
            Label = "Com7 Name",
        };
        /// <summary>
        /// Last name slot, at offset 150, so the eight names end at byte 159 just before the wiring
        /// pairs at 160.
        /// </summary>
        public umsrInternVarDesc Com8_Name_InternVarDesc { get; set; } = new umsrInternVarDesc
        {
            DataType = BlockConnectionDataTyp.text_type_10,
            DefaultValue = "0",
            BindingConnectionVar = "Com8_Name_InternVarDesc",
            Desc = API_Strings.BF_logggen_und_kommunikation___CANBUS_SEND_COMMAND__setting__COM8_NAME__Desc,
            BindingVar = "com8_name_var",
            CanEdit = true,
            Label = "Com8 Name",
        };
    }
}
