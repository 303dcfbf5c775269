/*
 * Holds the configuration and live state of one device block. Its inputs are an enable bit, a CAN
 * ID and a maximum time interval. Its outputs are a new-value bit, a bus-ready bit, eight command
 * bits with inverted twins, and a counter. InitBlockDetails parses the block's bytes,
 * BlockDataDetailsUpdate refreshes them, and GetBlockDetails writes the same 106-byte layout back.
 * Each property setter sends a changed value to the device at Id * 200 plus the field's offset,
 * then updates the cache and raises PropertyChanged. Non-blank command names become the labels of
 * the Com1 to Com8 outputs, through OnPropertyChanged and InitByExtCode.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Linq;
using System.IO.Ports;
using valleLia.umsrSystem;
using valleLia.Resources;
using System.Threading;

namespace valleLia.Blocks
{
    /// <summary>
    /// Each instance mirrors one block slot on a umsrDevice. Each device address it writes is Id *
    /// 200 plus a fixed offset inside that slot, so Id must be correct before any setter sends
    /// data. The class keeps two paths apart. Incoming device data goes straight into the backing
    /// fields, so it is never echoed back. Values changed through the public properties are sent to
    /// the device first and cached afterwards.
    /// </summary>
    public class umsrBlock_Logggen_Und_Kommunikation__Canbus_Recive_Command : umsrBlock
    {
        /// <summary>
        /// These backing fields hold the last known device values. InitBlockDetails and
        /// BlockDataDetailsUpdate write them directly, with no device traffic. The matching public
        /// properties are the only members here that also send a change to the device.
        /// </summary>
        private int _can_id_var;
        private int _counter_var;
        private int _max_time_intervall_var;
        private uint _last_read_time_var;
        private int _prev_counter_var;
        /// <summary>
        /// Status code 16 gets a description of its own from the resource table. Every other code
        /// falls through to the base class, so adding a case here only overrides that one code.
        /// </summary>
        protected override string GetInitStatusDescription(byte code)
        {
            if (code == 16)
            {
                return API_Strings.ResourceManager.GetString("BF_logggen_und_kommunikation___CANBUS_RECIVE_COMMAND__Status_FUNCTION_UNAVAILABLE", API_Strings.Culture);
            }
            return base.GetInitStatusDescription(code);
        }
        /// <summary>
        /// The enable input is bit 0 of the digital input word at block offset 60. Its source block
        /// and selector bytes sit at offset 168, the first pair after the eight 10-byte name slots
        /// (68 + 5 * 4 + 8 * 10 = 168).
        /// </summary>
        public umsrBlockConnection Enable_Connection { get; set; } = new umsrBlockConnection { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = API_Strings.BF_logggen_und_kommunikation___CANBUS_RECIVE_COMMAND__din__ENABLE_Desc, BindingVar = "DigiStateIn_Bit0", BindingConnectionVar = "Enable_Connection", InIndex = 0, IsIn = true, Label = "enable", conection_mem_offset_addr = 168, var_mem_offset_addr = 60, ConID = 0 };
        /// <summary>
        /// Marks the block as having an enable input. IsEnableInSet below reports its state from
        /// bit 0 of DigiStateIn.
        /// </summary>
        public override bool HasEnableFunctionIn { get; set; } = true;
        /// <summary>
        /// The CAN ID is a 32-bit integer at block offset 68, and its link bytes follow the enable
        /// pair at offset 170. ConID 32 differs from InIndex 1, but GetInConValue and SetInConValue
        /// use selector 1 for this input.
        /// </summary>
        public umsrBlockConnection CAN_ID_Connection { get; set; } = new umsrBlockConnection { DataType = BlockConnectionDataTyp.int_type, DefaultValue = "0", ShowDiagramLine = false, Desc = API_Strings.BF_logggen_und_kommunikation___CANBUS_RECIVE_COMMAND__nin__CAN_ID__Desc, BindingVar = "can_id_var", BindingConnectionVar = "CAN_ID_Connection", InIndex = 1, IsIn = true, Label = "CAN ID", conection_mem_offset_addr = 170, var_mem_offset_addr = 68, ConID = 32 };
        /// <summary>
        /// The maximum time interval is a 32-bit integer at offset 76, with its link bytes at 172.
        /// GetInConValue, SetInConValue and WriteInValaue use selector 2 for it.
        /// </summary>
        public umsrBlockConnection Max_Time_Intervall_Connection { get; set; } = new umsrBlockConnection { DataType = BlockConnectionDataTyp.int_type, DefaultValue = "0", ShowDiagramLine = false, Desc = API_Strings.BF_logggen_und_kommunikation___CANBUS_RECIVE_COMMAND__nin__MAX_TIME_INTERVALL__Desc, BindingVar = "max_time_intervall_var", BindingConnectionVar = "Max_Time_Intervall_Connection", InIndex = 2, IsIn = true, Label = "max time intervall", conection_mem_offset_addr = 172, var_mem_offset_addr = 76, ConID = 34 };
        /// <summary>
        /// All digital outputs share memory offset 60 and differ only by bit. InIndex and ConID
        /// give the bit number, so the new-value output is bit 0, bus ready is bit 1, and Com1 to
        /// Com8 are bits 2 to 9. GetConValue answers for the same ConID values.
        /// </summary>
        public umsrBlockConnection New_Value_OutConnection { get; set; } = new umsrBlockConnection { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = API_Strings.BF_logggen_und_kommunikation___CANBUS_RECIVE_COMMAND__dout__NEW_VALUE_Desc, BindingVar = "DigiStateOut_Bit0", BindingConnectionVar = "New_Value_OutConnection", InIndex = 0, IsIn = false, Label = "new value", var_mem_offset_addr = 60, ConID = 0 };
        /// <summary>
        /// Each inverted output uses the ConID of its plain twin plus 16, so 0 pairs with 16 and 9
        /// pairs with 25. GetConValue computes the inverted value on the fly as the negated bit,
        /// rather than reading a stored bit 16 to 25.
        /// </summary>
        public umsrBlockConnection NotNew_Value_Connection { get; set; } = new umsrBlockConnection { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = "Inverted: " + API_Strings.BF_logggen_und_kommunikation___CANBUS_RECIVE_COMMAND__dout__NEW_VALUE_Desc, ShowDiagramLine = false, IsNot = true, BindingVar = "DigiStateOut_Bit16", BindingConnectionVar = "NotNew_Value_OutConnection", CanInSet = true, InIndex = 16, IsIn = false, Label = "", var_mem_offset_addr = 60, ConID = 16 };
        public umsrBlockConnection Bus_Ready_OutConnection { get; set; } = new umsrBlockConnection { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = API_Strings.BF_logggen_und_kommunikation___CANBUS_RECIVE_COMMAND__dout__BUS_READY_Desc, ShowDiagramLine = false, BindingVar = "DigiStateOut_Bit1", BindingConnectionVar = "Bus_Ready_OutConnection", InIndex = 1, IsIn = false, Label = "bus ready", var_mem_offset_addr = 60, ConID = 1 };
        public umsrBlockConnection NotBus_Ready_Connection { get; set; } = new umsrBlockConnection { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = "Inverted: " + API_Strings.BF_logggen_und_kommunikation___CANBUS_RECIVE_COMMAND__dout__BUS_READY_Desc, ShowDiagramLine = false, IsNot = true, BindingVar = "DigiStateOut_Bit17", BindingConnectionVar = "NotBus_Ready_OutConnection", CanInSet = true, InIndex = 17, IsIn = false, Label = "", var_mem_offset_addr = 60, ConID = 17 };
        public umsrBlockConnection Com1_OutConnection { get; set; } = new umsrBlockConnection { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = API_Strings.BF_logggen_und_kommunikation___CANBUS_RECIVE_COMMAND__dout__COM1_Desc, ShowDiagramLine = false, BindingVar = "DigiStateOut_Bit2", BindingConnectionVar = "Com1_OutConnection", InIndex = 2, IsIn = false, Label = "Com1", var_mem_offset_addr = 60, ConID = 2 };
        public umsrBlockConnection NotCom1_Connection { get; set; } = new umsrBlockConnection { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = "Inverted: " + API_Strings.BF_logggen_und_kommunikation___CANBUS_RECIVE_COMMAND__dout__COM1_Desc, ShowDiagramLine = false, IsNot = true, BindingVar = "DigiStateOut_Bit18", BindingConnectionVar = "NotCom1_OutConnection", CanInSet = true, InIndex = 18, IsIn = false, Label = "", var_mem_offset_addr = 60, ConID = 18 };
        public umsrBlockConnection Com2_OutConnection { get; set; } = new umsrBlockConnection { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = API_Strings.BF_logggen_und_kommunikation___CANBUS_RECIVE_COMMAND__dout__COM2_Desc, ShowDiagramLine = false, BindingVar = "DigiStateOut_Bit3", BindingConnectionVar = "Com2_OutConnection", InIndex = 3, IsIn = false, Label = "Com2", var_mem_offset_addr = 60, ConID = 3 };
        public umsrBlockConnection NotCom2_Connection { get; set; } = new umsrBlockConnection { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = "Inverted: " + API_Strings.BF_logggen_und_kommunikation___CANBUS_RECIVE_COMMAND__dout__COM2_Desc, ShowDiagramLine = false, IsNot = true, BindingVar = "DigiStateOut_Bit19", BindingConnectionVar = "NotCom2_OutConnection", CanInSet = true, InIndex = 19, IsIn = false, Label = "", var_mem_offset_addr = 60, ConID = 19 };
        public umsrBlockConnection Com3_OutConnection { get; set; } = new umsrBlockConnection { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = API_Strings.BF_logggen_und_kommunikation___CANBUS_RECIVE_COMMAND__dout__COM3_Desc, ShowDiagramLine = false, BindingVar = "DigiStateOut_Bit4", BindingConnectionVar = "Com3_OutConnection", InIndex = 4, IsIn = false, Label = "Com3", var_mem_offset_addr = 60, ConID = 4 };
        public umsrBlockConnection NotCom3_Connection { get; set; } = new umsrBlockConnection { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = "Inverted: " + API_Strings.BF_logggen_und_kommunikation___CANBUS_RECIVE_COMMAND__dout__COM3_Desc, ShowDiagramLine = false, IsNot = true, BindingVar = "DigiStateOut_Bit20", BindingConnectionVar = "NotCom3_OutConnection", CanInSet = true, InIndex = 20, IsIn = false, Label = "", var_mem_offset_addr = 60, ConID = 20 };
        public umsrBlockConnection Com4_OutConnection { get; set; } = new umsrBlockConnection { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = API_Strings.BF_logggen_und_kommunikation___CANBUS_RECIVE_COMMAND__dout__COM4_Desc, ShowDiagramLine = false, BindingVar = "DigiStateOut_Bit5", BindingConnectionVar = "Com4_OutConnection", InIndex = 5, IsIn = false, Label = "Com4", var_mem_offset_addr = 60, ConID = 5 };
        public umsrBlockConnection NotCom4_Connection { get; set; } = new umsrBlockConnection { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = "Inverted: " + API_Strings.BF_logggen_und_kommunikation___CANBUS_RECIVE_COMMAND__dout__COM4_Desc, ShowDiagramLine = false, IsNot = true, BindingVar = "DigiStateOut_Bit21", BindingConnectionVar = "NotCom4_OutConnection", CanInSet = true, InIndex = 21, IsIn = false, Label = "", var_mem_offset_addr = 60, ConID = 21 };
        public umsrBlockConnection Com5_OutConnection { get; set; } = new umsrBlockConnection { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = API_Strings.BF_logggen_und_kommunikation___CANBUS_RECIVE_COMMAND__dout__COM5_Desc, ShowDiagramLine = false, BindingVar = "DigiStateOut_Bit6", BindingConnectionVar = "Com5_OutConnection", InIndex = 6, IsIn = false, Label = "Com5", var_mem_offset_addr = 60, ConID = 6 };
        public umsrBlockConnection NotCom5_Connection { get; set; } = new umsrBlockConnection { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = "Inverted: " + API_Strings.BF_logggen_und_kommunikation___CANBUS_RECIVE_COMMAND__dout__COM5_Desc, ShowDiagramLine = false, IsNot = true, BindingVar = "DigiStateOut_Bit22", BindingConnectionVar = "NotCom5_OutConnection", CanInSet = true, InIndex = 22, IsIn = false, Label = "", var_mem_offset_addr = 60, ConID = 22 };
        public umsrBlockConnection Com6_OutConnection { get; set; } = new umsrBlockConnection { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = API_Strings.BF_logggen_und_kommunikation___CANBUS_RECIVE_COMMAND__dout__COM6_Desc, ShowDiagramLine = false, BindingVar = "DigiStateOut_Bit7", BindingConnectionVar = "Com6_OutConnection", InIndex = 7, IsIn = false, Label = "Com6", var_mem_offset_addr = 60, ConID = 7 };
        public umsrBlockConnection NotCom6_Connection { get; set; } = new umsrBlockConnection { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = "Inverted: " + API_Strings.BF_logggen_und_kommunikation___CANBUS_RECIVE_COMMAND__dout__COM6_Desc, ShowDiagramLine = false, IsNot = true, BindingVar = "DigiStateOut_Bit23", BindingConnectionVar = "NotCom6_OutConnection", CanInSet = true, InIndex = 23, IsIn = false, Label = "", var_mem_offset_addr = 60, ConID = 23 };
        public umsrBlockConnection Com7_OutConnection { get; set; } = new umsrBlockConnection { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = API_Strings.BF_logggen_und_kommunikation___CANBUS_RECIVE_COMMAND__dout__COM7_Desc, ShowDiagramLine = false, BindingVar = "DigiStateOut_Bit8", BindingConnectionVar = "Com7_OutConnection", InIndex = 8, IsIn = false, Label = "Com7", var_mem_offset_addr = 60, ConID = 8 };
        public umsrBlockConnection NotCom7_Connection { get; set; } = new umsrBlockConnection { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = "Inverted: " + API_Strings.BF_logggen_und_kommunikation___CANBUS_RECIVE_COMMAND__dout__COM7_Desc, ShowDiagramLine = false, IsNot = true, BindingVar = "DigiStateOut_Bit24", BindingConnectionVar = "NotCom7_OutConnection", CanInSet = true, InIndex = 24, IsIn = false, Label = "", var_mem_offset_addr = 60, ConID = 24 };
        public umsrBlockConnection Com8_OutConnection { get; set; } = new umsrBlockConnection { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = API_Strings.BF_logggen_und_kommunikation___CANBUS_RECIVE_COMMAND__dout__COM8_Desc, ShowDiagramLine = false, BindingVar = "DigiStateOut_Bit9", BindingConnectionVar = "Com8_OutConnection", InIndex = 9, IsIn = false, Label = "Com8", var_mem_offset_addr = 60, ConID = 9 };
        public umsrBlockConnection NotCom8_Connection { get; set; } = new umsrBlockConnection { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = "Inverted: " + API_Strings.BF_logggen_und_kommunikation___CANBUS_RECIVE_COMMAND__dout__COM8_Desc, ShowDiagramLine = false, IsNot = true, BindingVar = "DigiStateOut_Bit25", BindingConnectionVar = "NotCom8_OutConnection", CanInSet = true, InIndex = 25, IsIn = false, Label = "", var_mem_offset_addr = 60, ConID = 25 };
        /// <summary>
        /// The counter is the block's only numeric output, a 32-bit integer at offset 72 read by
        /// selector 33. GetBlockValueText also uses it as the value shown for the block.
        /// </summary>
        public umsrBlockConnection Counter_OutConnection { get; set; } = new umsrBlockConnection { DataType = BlockConnectionDataTyp.int_type, DefaultValue = "0", BindingConnectionVar = "Counter_OutConnection", Desc = API_Strings.BF_logggen_und_kommunikation___CANBUS_RECIVE_COMMAND__nout__COUNTER__Desc, BindingVar = "counter_var", InIndex = 33, IsIn = true, Label = "counter", var_mem_offset_addr = 72, ConID = 33 };
        /// <summary>
        /// The two internal values have CanEdit set to false, unlike the eight command names. Last
        /// read time is the only unsigned 32-bit value of the block, at offset 80. Prev counter is
        /// stored at offset 84.
        /// </summary>
        public umsrInternVarDesc Last_Read_Time_InternVarDesc { get; set; } = new umsrInternVarDesc { DataType = BlockConnectionDataTyp.uint32_type, DefaultValue = "0", BindingConnectionVar = "Last_Read_Time_InternVarDesc", Desc = "", BindingVar = "last_read_time_var", CanEdit = false, Label = "last read time" };
        public umsrInternVarDesc Prev_Counter_InternVarDesc { get; set; } = new umsrInternVarDesc { DataType = BlockConnectionDataTyp.int_type, DefaultValue = "0", BindingConnectionVar = "Prev_Counter_InternVarDesc", Desc = "", BindingVar = "prev_counter_var", CanEdit = false, Label = "prev counter" };
        /// <summary>
        /// Each command name is a 10-byte text slot. On the device it holds at most 9 UTF-8 bytes
        /// plus a terminating NUL, as enforced by the setters. A non-blank name also becomes the
        /// label of the matching Com output.
        /// </summary>
        public umsrInternVarDesc Com1_Name_InternVarDesc { get; set; } = new umsrInternVarDesc { DataType = BlockConnectionDataTyp.text_type_10, DefaultValue = "0", BindingConnectionVar = "Com1_Name_InternVarDesc", Desc = API_Strings.BF_logggen_und_kommunikation___CANBUS_RECIVE_COMMAND__setting__COM1_NAME__Desc, BindingVar = "com1_name_var", CanEdit = true, Label = "Com1 Name" };
        public umsrInternVarDesc Com2_Name_InternVarDesc { get; set; } = new umsrInternVarDesc { DataType = BlockConnectionDataTyp.text_type_10, DefaultValue = "0", BindingConnectionVar = "Com2_Name_InternVarDesc", Desc = API_Strings.BF_logggen_und_kommunikation___CANBUS_RECIVE_COMMAND__setting__COM2_NAME__Desc, BindingVar = "com2_name_var", CanEdit = true, Label = "Com2 Name" };
        public umsrInternVarDesc Com3_Name_InternVarDesc { get; set; } = new umsrInternVarDesc { DataType = BlockConnectionDataTyp.text_type_10, DefaultValue = "0", BindingConnectionVar = "Com3_Name_InternVarDesc", Desc = API_Strings.BF_logggen_und_kommunikation___CANBUS_RECIVE_COMMAND__setting__COM3_NAME__Desc, BindingVar = "com3_name_var", CanEdit = true, Label = "Com3 Name" };
        public umsrInternVarDesc Com4_Name_InternVarDesc { get; set; } = new umsrInternVarDesc { DataType = BlockConnectionDataTyp.text_type_10, DefaultValue = "0", BindingConnectionVar = "Com4_Name_InternVarDesc", Desc = API_Strings.BF_logggen_und_kommunikation___CANBUS_RECIVE_COMMAND__setting__COM4_NAME__Desc, BindingVar = "com4_name_var", CanEdit = true, Label = "Com4 Name" };
        public umsrInternVarDesc Com5_Name_InternVarDesc { get; set; } = new umsrInternVarDesc { DataType = BlockConnectionDataTyp.text_type_10, DefaultValue = "0", BindingConnectionVar = "Com5_Name_InternVarDesc", Desc = API_Strings.BF_logggen_und_kommunikation___CANBUS_RECIVE_COMMAND__setting__COM5_NAME__Desc, BindingVar = "com5_name_var", CanEdit = true, Label = "Com5 Name" };
        public umsrInternVarDesc Com6_Name_InternVarDesc { get; set; } = new umsrInternVarDesc { DataType = BlockConnectionDataTyp.text_type_10, DefaultValue = "0", BindingConnectionVar = "Com6_Name_InternVarDesc", Desc = API_Strings.BF_logggen_und_kommunikation___CANBUS_RECIVE_COMMAND__setting__COM6_NAME__Desc, BindingVar = "com6_name_var", CanEdit = true, Label = "Com6 Name" };
        public umsrInternVarDesc Com7_Name_InternVarDesc { get; set; } = new umsrInternVarDesc { DataType = BlockConnectionDataTyp.text_type_10, DefaultValue = "0", BindingConnectionVar = "Com7_Name_InternVarDesc", Desc = API_Strings.BF_logggen_und_kommunikation___CANBUS_RECIVE_COMMAND__setting__COM7_NAME__Desc, BindingVar = "com7_name_var", CanEdit = true, Label = "Com7 Name" };
        public umsrInternVarDesc Com8_Name_InternVarDesc { get; set; } = new umsrInternVarDesc { DataType = BlockConnectionDataTyp.text_type_10, DefaultValue = "0", BindingConnectionVar = "Com8_Name_InternVarDesc", Desc = API_Strings.BF_logggen_und_kommunikation___CANBUS_RECIVE_COMMAND__setting__COM8_NAME__Desc, BindingVar = "com8_name_var", CanEdit = true, Label = "Com8 Name" };
        /// <summary>
        /// These are byte offsets inside the block's slot. Device writes use Id * 200 plus the
        /// offset; for example, block Id 2 puts max_time_intervall_var at 400 + 76 = 476. The five
        /// integers take 4 bytes each (68 to 87), then the names take 10 bytes each from 88 on.
        /// </summary>
        public int can_id_var_memaddr = 68;
        public int counter_var_memaddr = 72;
        public int max_time_intervall_var_memaddr = 76;
        public int last_read_time_var_memaddr = 80;
        public int prev_counter_var_memaddr = 84;
        /// <summary>
        /// Each name field starts out holding the same text that SetDefaults assigns. When
        /// SetDefaults runs in a constructor, the name setters therefore see no change and send
        /// nothing to the device.
        /// </summary>
        private string _com1_name_var = "Com1 Name";
        public int com1_name_var_memaddr = 88;
        private string _com2_name_var = "Com2 Name";
        public int com2_name_var_memaddr = 98;
        private string _com3_name_var = "Com3 Name";
        public int com3_name_var_memaddr = 108;
        private string _com4_name_var = "Com4 Name";
        public int com4_name_var_memaddr = 118;
        private string _com5_name_var = "Com5 Name";
        public int com5_name_var_memaddr = 128;
        private string _com6_name_var = "Com6 Name";
        public int com6_name_var_memaddr = 138;
        private string _com7_name_var = "Com7 Name";
        public int com7_name_var_memaddr = 148;
        private string _com8_name_var = "Com8 Name";
        /// <summary>
        /// The last slot runs from 158 to 167. That is why the connection bytes written by
        /// GetBlockDetails start at 168, matching conection_mem_offset_addr of the enable input.
        /// </summary>
        public int com8_name_var_memaddr = 158;

        /// <summary>
        /// This constructor leaves Id at its default and loads only the built-in defaults. There is
        /// no ExtCode or byte data to apply.
        /// </summary>
        public umsrBlock_Logggen_Und_Kommunikation__Canbus_Recive_Command(umsrDevice dev)
           : base(dev)
        {
            SetDefaults();
        }
        /// <summary>
        /// Id is assigned before SetDefaults so that any setter write lands at this block's
        /// address. InitByExtCode runs again after ExtCode is stored, so the output labels are
        /// recomputed after all defaults are in place.
        /// </summary>
        public umsrBlock_Logggen_Und_Kommunikation__Canbus_Recive_Command(umsrDevice dev, byte id, int ExtCode = 0)
           : base(dev)
        {
            Id = id;
            SetDefaults();
            MetaInfo.ExtCode = ExtCode;
            InitByExtCode();
        }
        /// <summary>
        /// Id is set and defaults are loaded before BlockInit receives the raw block bytes.
        /// InitByExtCode then runs last, so the Com output labels reflect whatever names the byte
        /// data held.
        /// </summary>
        public umsrBlock_Logggen_Und_Kommunikation__Canbus_Recive_Command(umsrDevice dev, byte id, byte[] ba)
          : base(dev)
        {
            Id = id;
            SetDefaults();
            BlockInit(id, ba);
            InitByExtCode();
        }
        /// <summary>
        /// This method restores every setting and state value to its initial form, then rebuilds
        /// the connection lists and reapplies the name labels. The values go through the public
        /// setters. If a device is attached and a value differs from the cache, calling this later
        /// also sends that value to the device.
        /// </summary>
        public override void SetDefaults()
        {
            DataLength = 108;
            BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_LOGGGEN_UND_KOMMUNIKATION_;
            BlockName = API_Strings.BFGroup__logggen_und_kommunikation___Name;
            BlockLabel = "dat";
            BlockDesc = API_Strings.BFGroup__logggen_und_kommunikation___Desc;
            FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_LOGGGEN_UND_KOMMUNIKATION__CANBUS_RECIVE_COMMAND;
            Name = API_Strings.BF_logggen_und_kommunikation___CANBUS_RECIVE_COMMAND__Name;
            Desc = API_Strings.BF_logggen_und_kommunikation___CANBUS_RECIVE_COMMAND__Desc;
            Label = "CAN RC";
            SymbolFile = "block_image/can_recive_command.png";
            SymbolFileOrg = "block_image/can_recive_command.png";
            ValueVataTyp = 0;
            MetaInfo.Format = 3;
            MetaInfo.Name = API_Strings.BF_logggen_und_kommunikation___CANBUS_RECIVE_COMMAND__DefaultName;
            MetaInfo.PosX = 0;
            MetaInfo.PosY = 0;
            MetaInfo.ImgAlt = 0;
            MetaInfo.SizeY = 100;
            MetaInfo.Unit = "";
            MetaInfo.Setting = 65535;
            Param = 0;
            // The null-conditional call skips the refresh when no ParamBitField is present, and
            // then no exception occurs.
            ParamBitField?.AllPropertychanged();
            DigiStateIn = 0;
            DigiStateIn = 0;
            // These setter calls send nothing when the cached value already equals the default.
            // That is the case right after construction, because the backing fields start at 0 and
            // at the default names.
            can_id_var = 0;
            counter_var = 0;
            max_time_intervall_var = 0;
            last_read_time_var = 0;
            prev_counter_var = 0;
            com1_name_var = "Com1 Name";
            com2_name_var = "Com2 Name";
            com3_name_var = "Com3 Name";
            com4_name_var = "Com4 Name";
            com5_name_var = "Com5 Name";
            com6_name_var = "Com6 Name";
            com7_name_var = "Com7 Name";
            com8_name_var = "Com8 Name";
            // The connection lists must exist before InitByExtCode, because that method writes
            // labels into the Com output connection objects the lists hold.
            InitConnektionLists();
            InitByExtCode();
        }
        /// <summary>
        /// The parser reads the block layout in a fixed order and advances pos past it. Five 4-byte
        /// integers come first (CAN ID, counter, max interval, unsigned last read time, prev
        /// counter), then eight 10-byte names, then three BlockId/ValSel byte pairs, 106 bytes in
        /// all. It assigns backing fields only, so no PropertyChanged is raised and nothing is sent
        /// to the device. GetBlockDetails must keep this same order.
        /// </summary>
        public override void InitBlockDetails(byte id, byte[] ba, ref int pos)
        {
            _can_id_var = BitConverter.ToInt32(ba, pos); pos += 4;
            _counter_var = BitConverter.ToInt32(ba, pos); pos += 4;
            _max_time_intervall_var = BitConverter.ToInt32(ba, pos); pos += 4;
            _last_read_time_var = BitConverter.ToUInt32(ba, pos); pos += 4;
            _prev_counter_var = BitConverter.ToInt32(ba, pos); pos += 4;
            // Each name slot is 10 bytes wide and pos always advances by 10, whatever length the
            // helper returns. Names of any length therefore keep the following fields aligned.
            _com1_name_var = Tools.StringTools.GetNullTerminatedString(ba, pos, 10); pos += 10;
            _com2_name_var = Tools.StringTools.GetNullTerminatedString(ba, pos, 10); pos += 10;
            _com3_name_var = Tools.StringTools.GetNullTerminatedString(ba, pos, 10); pos += 10;
            _com4_name_var = Tools.StringTools.GetNullTerminatedString(ba, pos, 10); pos += 10;
            _com5_name_var = Tools.StringTools.GetNullTerminatedString(ba, pos, 10); pos += 10;
            _com6_name_var = Tools.StringTools.GetNullTerminatedString(ba, pos, 10); pos += 10;
            _com7_name_var = Tools.StringTools.GetNullTerminatedString(ba, pos, 10); pos += 10;
            _com8_name_var = Tools.StringTools.GetNullTerminatedString(ba, pos, 10); pos += 10;
            // Only the three inputs store a source: one byte for the linked block and one for its
            // output selector. Outputs have no stored link in this layout.
            Enable_Connection.BlockId = ba[pos]; pos += 1;
            Enable_Connection.ValSel = ba[pos]; pos += 1;
            CAN_ID_Connection.BlockId = ba[pos]; pos += 1;
            CAN_ID_Connection.ValSel = ba[pos]; pos += 1;
            Max_Time_Intervall_Connection.BlockId = ba[pos]; pos += 1;
            Max_Time_Intervall_Connection.ValSel = ba[pos]; pos += 1;
        }
        /// <summary>
        /// This method refreshes the block's values from a device data frame laid out like the
        /// first 100 bytes of InitBlockDetails, stopping before the connection bytes. It writes
        /// backing fields directly so no value is echoed back to the device. It raises
        /// PropertyChanged only for fields whose value actually changed, and pos advances by the
        /// full 100 bytes either way.
        /// </summary>
        public override void BlockDataDetailsUpdate(byte[] ba, ref int pos)
        {
            int valI32;
            uint valU32;
            string valStr;
            int newlineIndex;
            // Every numeric field follows one pattern. Read 4 bytes and advance pos, then compare
            // with the cache, and store and notify only on a difference. A repeated frame with
            // equal values causes no events.
            valI32 = BitConverter.ToInt32(ba, pos); pos += 4;
            if (_can_id_var != valI32)
            {
                _can_id_var = valI32;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("can_id_var"));
            }
            valI32 = BitConverter.ToInt32(ba, pos); pos += 4;
            if (_counter_var != valI32)
            {
                _counter_var = valI32;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("counter_var"));
            }
            valI32 = BitConverter.ToInt32(ba, pos); pos += 4;
            if (_max_time_intervall_var != valI32)
            {
                _max_time_intervall_var = valI32;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("max_time_intervall_var"));
            }
            // Last read time is decoded as unsigned, so a raw value above int.MaxValue, such as
            // 0xFFFFFFFF, is kept as 4294967295 rather than -1.
            valU32 = BitConverter.ToUInt32(ba, pos); pos += 4;
            if (_last_read_time_var != valU32)
            {
                _last_read_time_var = valU32;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("last_read_time_var"));
            }
            valI32 = BitConverter.ToInt32(ba, pos); pos += 4;
            if (_prev_counter_var != valI32)
            {
                _prev_counter_var = valI32;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("prev_counter_var"));
            }
            // Any text from the first NUL onward is dropped before comparing. So a 10-byte slot
            // holding "Pump", a NUL and leftover bytes compares and stores as "Pump".
            valStr = Tools.StringTools.GetNullTerminatedString(ba, pos, 10); pos += 10;
            newlineIndex = valStr.IndexOf('\0');
            if (newlineIndex >= 0)
            {
                valStr = valStr.Substring(0, newlineIndex);
            }
            // The comparison runs against the cache before storing, so an unchanged name raises no
            // event. The overridden OnPropertyChanged then leaves the Com1 label alone. A changed
            // name updates that label through the event.
            if (_com1_name_var != valStr)
            {
                _com1_name_var = valStr.Replace("\0", "");
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("com1_name_var"));
            }
            valStr = Tools.StringTools.GetNullTerminatedString(ba, pos, 10); pos += 10;
            newlineIndex = valStr.IndexOf('\0');
            if (newlineIndex >= 0)
            {
                valStr = valStr.Substring(0, newlineIndex);
            }
            if (_com2_name_var != valStr)
            {
                _com2_name_var = valStr.Replace("\0", "");
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("com2_name_var"));
            }
            valStr = Tools.StringTools.GetNullTerminatedString(ba, pos, 10); pos += 10;
            newlineIndex = valStr.IndexOf('\0');
            if (newlineIndex >= 0)
            {
                valStr = valStr.Substring(0, newlineIndex);
            }
            if (_com3_name_var != valStr)
            {
                _com3_name_var = valStr.Replace("\0", "");
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("com3_name_var"));
            }
            valStr = Tools.StringTools.GetNullTerminatedString(ba, pos, 10); pos += 10;
            newlineIndex = valStr.IndexOf('\0');
            if (newlineIndex >= 0)
            {
                valStr = valStr.Substring(0, newlineIndex);
            }
            if (_com4_name_var != valStr)
            {
                _com4_name_var = valStr.Replace("\0", "");
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("com4_name_var"));
            }
            valStr = Tools.StringTools.GetNullTerminatedString(ba, pos, 10); pos += 10;
            newlineIndex = valStr.IndexOf('\0');
            if (newlineIndex >= 0)
            {
                valStr = valStr.Substring(0, newlineIndex);
            }
            if (_com5_name_var != valStr)
            {
                _com5_name_var = valStr.Replace("\0", "");
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("com5_name_var"));
            }
            valStr = Tools.StringTools.GetNullTerminatedString(ba, pos, 10); pos += 10;
            newlineIndex = valStr.IndexOf('\0');
            if (newlineIndex >= 0)
            {
                valStr = valStr.Substring(0, newlineIndex);
            }
            if (_com6_name_var != valStr)
            {
                _com6_name_var = valStr.Replace("\0", "");
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("com6_name_var"));
            }
            valStr = Tools.StringTools.GetNullTerminatedString(ba, pos, 10); pos += 10;
            newlineIndex = valStr.IndexOf('\0');
            if (newlineIndex >= 0)
            {
                valStr = valStr.Substring(0, newlineIndex);
            }
            if (_com7_name_var != valStr)
            {
                _com7_name_var = valStr.Replace("\0", "");
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("com7_name_var"));
            }
            valStr = Tools.StringTools.GetNullTerminatedString(ba, pos, 10); pos += 10;
            newlineIndex = valStr.IndexOf('\0');
            if (newlineIndex >= 0)
            {
                valStr = valStr.Substring(0, newlineIndex);
            }
            if (_com8_name_var != valStr)
            {
                _com8_name_var = valStr.Replace("\0", "");
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("com8_name_var"));
            }
        }
        /// <summary>
        /// This method writes the block back in the exact order InitBlockDetails reads it,
        /// advancing pos by 106 bytes. The caller must supply a buffer with at least that many
        /// bytes free from pos. Values come from the public getters, so they reflect the cache, not
        /// a fresh device read.
        /// </summary>
        public override void GetBlockDetails(byte id, byte[] ba, ref int pos)
        {
            byte[] aLength;
            // BitConverter produces 4 bytes for each of these int and uint values, which matches
            // the fixed 4-byte step of pos.
            aLength = BitConverter.GetBytes(can_id_var); Buffer.BlockCopy(aLength, 0, ba, pos, aLength.Length); pos += 4;
            aLength = BitConverter.GetBytes(counter_var); Buffer.BlockCopy(aLength, 0, ba, pos, aLength.Length); pos += 4;
            aLength = BitConverter.GetBytes(max_time_intervall_var); Buffer.BlockCopy(aLength, 0, ba, pos, aLength.Length); pos += 4;
            aLength = BitConverter.GetBytes(last_read_time_var); Buffer.BlockCopy(aLength, 0, ba, pos, aLength.Length); pos += 4;
            aLength = BitConverter.GetBytes(prev_counter_var); Buffer.BlockCopy(aLength, 0, ba, pos, aLength.Length); pos += 4;
            // A name's UTF-8 bytes are copied up to a limit of 10, and pos still moves a full 10.
            // "Pump" writes 4 bytes, and the other 6 bytes of its slot keep whatever ba already
            // held there. A 12-byte name contributes only its first 10 bytes.
            aLength = System.Text.Encoding.UTF8.GetBytes(com1_name_var); var aLen = aLength.Length; if (aLen > 10) aLen = 10; Buffer.BlockCopy(aLength, 0, ba, pos, aLen); pos += 10;
            aLength = System.Text.Encoding.UTF8.GetBytes(com2_name_var); var bLen = aLength.Length; if (bLen > 10) bLen = 10; Buffer.BlockCopy(aLength, 0, ba, pos, bLen); pos += 10;
            aLength = System.Text.Encoding.UTF8.GetBytes(com3_name_var); var cLen = aLength.Length; if (cLen > 10) cLen = 10; Buffer.BlockCopy(aLength, 0, ba, pos, cLen); pos += 10;
            aLength = System.Text.Encoding.UTF8.GetBytes(com4_name_var); var dLen = aLength.Length; if (dLen > 10) dLen = 10; Buffer.BlockCopy(aLength, 0, ba, pos, dLen); pos += 10;
            aLength = System.Text.Encoding.UTF8.GetBytes(com5_name_var); var eLen = aLength.Length; if (eLen > 10) eLen = 10; Buffer.BlockCopy(aLength, 0, ba, pos, eLen); pos += 10;
            aLength = System.Text.Encoding.UTF8.GetBytes(com6_name_var); var fLen = aLength.Length; if (fLen > 10) fLen = 10; Buffer.BlockCopy(aLength, 0, ba, pos, fLen); pos += 10;
            aLength = System.Text.Encoding.UTF8.GetBytes(com7_name_var); var gLen = aLength.Length; if (gLen > 10) gLen = 10; Buffer.BlockCopy(aLength, 0, ba, pos, gLen); pos += 10;
            aLength = System.Text.Encoding.UTF8.GetBytes(com8_name_var); var hLen = aLength.Length; if (hLen > 10) hLen = 10; Buffer.BlockCopy(aLength, 0, ba, pos, hLen); pos += 10;
            // The three link pairs go last, at block offsets 168 to 173, in the order enable, CAN
            // ID, max interval.
            ba[pos] = Enable_Connection.BlockId; pos += 1;
            ba[pos] = Enable_Connection.ValSel; pos += 1;
            ba[pos] = CAN_ID_Connection.BlockId; pos += 1;
            ba[pos] = CAN_ID_Connection.ValSel; pos += 1;
            ba[pos] = Max_Time_Intervall_Connection.BlockId; pos += 1;
            ba[pos] = Max_Time_Intervall_Connection.ValSel; pos += 1;
        }
        // digital input - Enable
        public bool digin_Enable
        {
            // The getter reports bit 0 of DigiStateIn. The setter below changes only that bit's
            // state and raises digin_Enable only when the requested state differs from the current
            // one.
            get { return ((DigiStateIn & 0x01) != 0); }
            set
            {
                if (value != ((DigiStateIn & 0x01) != 0))
                {
                    // Setting ORs in 0x01. Clearing ANDs with 0xfffe, which zeroes bit 0 and keeps
                    // bits 1 to 15.
                    if (value) DigiStateIn |= 0x01; else DigiStateIn &= 0xfffe; OnPropertyChanged("digin_Enable");
                }
            }
        }
        public override bool IsEnableInSet
        {
            // This reads bit 0 through the base member DigiStateIn_Bit0, the same bit that
            // digin_Enable exposes.
            get { return (DigiStateIn_Bit0) != 0; }
            // Writes are ignored on purpose by this empty setter; the enable state can change only
            // through DigiStateIn.
            set { }
        }
        // digital output - New_Value
        public bool digout_New_Value { get { return ((DigiStateOut & 0x01) != 0); } }
        // digital output - Bus_Ready
        public bool digout_Bus_Ready { get { return ((DigiStateOut & 0x02) != 0); } }
        // digital output - Com1
        public bool digout_Com1 { get { return ((DigiStateOut & 0x04) != 0); } }
        // digital output - Com2
        public bool digout_Com2 { get { return ((DigiStateOut & 0x08) != 0); } }
        // digital output - Com3
        public bool digout_Com3 { get { return ((DigiStateOut & 0x10) != 0); } }
        // digital output - Com4
        public bool digout_Com4 { get { return ((DigiStateOut & 0x20) != 0); } }
        // digital output - Com5
        public bool digout_Com5 { get { return ((DigiStateOut & 0x40) != 0); } }
        // digital output - Com6
        public bool digout_Com6 { get { return ((DigiStateOut & 0x80) != 0); } }
        // digital output - Com7
        public bool digout_Com7 { get { return ((DigiStateOut & 0x100) != 0); } }
        // digital output - Com8
        public bool digout_Com8 { get { return ((DigiStateOut & 0x200) != 0); } }
        // numeric input - CAN_ID
        public int can_id_var
        { // UMSR_PARAMETER_TYP_INT32
            get { return _can_id_var; }
            set
            {
                // The device is written only on a real change, so assigning the current value
                // costs no traffic.
                if (_can_id_var != value)
                {
                    // Without an attached device, or without its commands object, only the cache
                    // and the event are updated. A write to the device has to happen later, for
                    // example through WriteInValaue.
                    if ((Device != null) && (Device.commands != null))
                    {
                        // The device write uses 4 bytes at Id * 200 + 68; for block Id 3 that is
                        // 668. The send comes before the cache update, so if the call throws, the
                        // cache and the event are both skipped.
                        Device.commands.umsr_BlockSetBlockConfig((uint)((Id * 200) + 68), 4, BitConverter.GetBytes(value));
                    }
                    _can_id_var = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(can_id_var)));
                }
            }
        }
        // numeric output - COUNTER
        public int counter_var
        { // UMSR_PARAMETER_TYP_INT32
            get { return _counter_var; }
            set
            {
                if (_counter_var != value)
                {
                    if ((Device != null) && (Device.commands != null))
                    {
                        // The counter is an output, but this setter still writes it to offset 72
                        // the same way the inputs are written.
                        Device.commands.umsr_BlockSetBlockConfig((uint)((Id * 200) + 72), 4, BitConverter.GetBytes(value));
                    }
                    _counter_var = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(counter_var)));
                }
            }
        }
        // numeric input - MAX_TIME_INTERVALL
        public int max_time_intervall_var
        { // UMSR_PARAMETER_TYP_INT32
            get { return _max_time_intervall_var; }
            set
            {
                if (_max_time_intervall_var != value)
                {
                    if ((Device != null) && (Device.commands != null))
                    {
                        Device.commands.umsr_BlockSetBlockConfig((uint)((Id * 200) + 76), 4, BitConverter.GetBytes(value));
                    }
                    _max_time_intervall_var = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(max_time_intervall_var)));
                }
            }
        }
        // internal variable - Last_Read_Time
        public uint last_read_time_var
        { // UMSR_PARAMETER_TYP_UINT32
            get { return _last_read_time_var; }
            set
            {
                if (_last_read_time_var != value)
                {
                    if ((Device != null) && (Device.commands != null))
                    {
                        // The uint value converts to 4 bytes, the same width as the signed fields,
                        // at offset 80.
                        Device.commands.umsr_BlockSetBlockConfig((uint)((Id * 200) + 80), 4, BitConverter.GetBytes(value));
                    }
                    _last_read_time_var = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(last_read_time_var)));
                }
            }
        }
        // internal variable - prev_counter
        public int prev_counter_var
        { // UMSR_PARAMETER_TYP_INT32
            get { return _prev_counter_var; }
            set
            {
                if (_prev_counter_var != value)
                {
                    if ((Device != null) && (Device.commands != null))
                    {
                        // Prev counter is written to offset 84, the last of the five 4-byte
                        // fields.
                        Device.commands.umsr_BlockSetBlockConfig((uint)((Id * 200) + 84), 4, BitConverter.GetBytes(value));
                    }
                    _prev_counter_var = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(prev_counter_var)));
                }
            }
        }
        // text setting - Com1_Name
        public string com1_name_var
        { // UMSR_PARAMETER_TYP_TEXT
            get { return _com1_name_var; }
            set
            {
                if (_com1_name_var != value)
                {
                    if ((Device != null) && (Device.commands != null))
                    {
                        value = value.Replace("\0", "");
                        // A shorter text gets a NUL appended, and its UTF-8 length plus one is sent.
                        // "Pump" becomes "Pump\0", 5 bytes. A text of 10 or more UTF-8 bytes is cut
                        // to at most 9 bytes plus NUL. "ABCDEFGHIJKL" becomes "ABCDEFGHI\0".
                        while (System.Text.Encoding.UTF8.GetByteCount(value) > 10 - 1) value = value.Substring(0, value.Length - 1); value += '\0'; int u_len = System.Text.Encoding.UTF8.GetByteCount(value);
                        Device.commands.umsr_BlockSetBlockConfig((uint)((Id * 200) + 88), (uint)u_len, System.Text.Encoding.UTF8.GetBytes(value));
                        // The terminator is stripped again, so the cache holds the same text the
                        // device sees: at most 9 bytes when a device is attached. Without a
                        // device the value is stored uncut.
                        value = value.Replace("\0", "");
                    }
                    _com1_name_var = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(com1_name_var)));
                }
            }
        }
        // text setting - Com2_Name
        public string com2_name_var
        { // UMSR_PARAMETER_TYP_TEXT
            get { return _com2_name_var; }
            set
            {
                if (_com2_name_var != value)
                {
                    if ((Device != null) && (Device.commands != null))
                    {
                        // Same trimming and NUL handling as com1_name_var. Only the target offset
                        // differs: 98, one 10-byte slot after 88.
                        value = value.Replace("\0", "");
                        while (System.Text.Encoding.UTF8.GetByteCount(value) > 10 - 1) value = value.Substring(0, value.Length - 1); value += '\0'; int u_len = System.Text.Encoding.UTF8.GetByteCount(value);
                        Device.commands.umsr_BlockSetBlockConfig((uint)((Id * 200) + 98), (uint)u_len, System.Text.Encoding.UTF8.GetBytes(value));
                        value = value.Replace("\0", "");
                    }
                    _com2_name_var = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(com2_name_var)));
                }
            }
        }
        // text setting - Com3_Name
        public string com3_name_var
        { // UMSR_PARAMETER_TYP_TEXT
            get { return _com3_name_var; }
            set
            {
                if (_com3_name_var != value)
                {
                    if ((Device != null) && (Device.commands != null))
                    {
                        // Offset 108 is the third name slot (88 + 2 * 10).
                        value = value.Replace("\0", "");
                        while (System.Text.Encoding.UTF8.GetByteCount(value) > 10 - 1) value = value.Substring(0, value.Length - 1); value += '\0'; int u_len = System.Text.Encoding.UTF8.GetByteCount(value);
                        Device.commands.umsr_BlockSetBlockConfig((uint)((Id * 200) + 108), (uint)u_len, System.Text.Encoding.UTF8.GetBytes(value));
                        value = value.Replace("\0", "");
                    }
                    _com3_name_var = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(com3_name_var)));
                }
            }
        }
        // text setting - Com4_Name
        public string com4_name_var
        { // UMSR_PARAMETER_TYP_TEXT
            get { return _com4_name_var; }
            set
            {
                if (_com4_name_var != value)
                {
                    if ((Device != null) && (Device.commands != null))
                    {
                        // Offset 118 is the fourth name slot (88 + 3 * 10).
                        value = value.Replace("\0", "");
                        while (System.Text.Encoding.UTF8.GetByteCount(value) > 10 - 1) value = value.Substring(0, value.Length - 1); value += '\0'; int u_len = System.Text.Encoding.UTF8.GetByteCount(value);
                        Device.commands.umsr_BlockSetBlockConfig((uint)((Id * 200) + 118), (uint)u_len, System.Text.Encoding.UTF8.GetBytes(value));
                        value = value.Replace("\0", "");
                    }
                    _com4_name_var = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(com4_name_var)));
                }
            }
        }
        // text setting - Com5_Name
        public string com5_name_var
        { // UMSR_PARAMETER_TYP_TEXT
            get { return _com5_name_var; }
            set
            {
                if (_com5_name_var != value)
                {
                    if ((Device != null) && (Device.commands != null))
                    {
                        // Offset 128 is the fifth name slot (88 + 4 * 10).
                        value = value.Replace("\0", "");
                        while (System.Text.Encoding.UTF8.GetByteCount(value) > 10 - 1) value = value.Substring(0, value.Length - 1); value += '\0'; int u_len = System.Text.Encoding.UTF8.GetByteCount(value);
                        Device.commands.umsr_BlockSetBlockConfig((uint)((Id * 200) + 128), (uint)u_len, System.Text.Encoding.UTF8.GetBytes(value));
                        value = value.Replace("\0", "");
                    }
                    _com5_name_var = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(com5_name_var)));
                }
            }
        }
        // text setting - Com6_Name
        public string com6_name_var
        { // UMSR_PARAMETER_TYP_TEXT
            get { return _com6_name_var; }
            set
            {
                if (_com6_name_var != value)
                {
                    if ((Device != null) && (Device.commands != null))
                    {
                        // Offset 138 is the sixth name slot (88 + 5 * 10).
                        value = value.Replace("\0", "");
                        while (System.Text.Encoding.UTF8.GetByteCount(value) > 10 - 1) value = value.Substring(0, value.Length - 1); value += '\0'; int u_len = System.Text.Encoding.UTF8.GetByteCount(value);
                        Device.commands.umsr_BlockSetBlockConfig((uint)((Id * 200) + 138), (uint)u_len, System.Text.Encoding.UTF8.GetBytes(value));
                        value = value.Replace("\0", "");
                    }
                    _com6_name_var = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(com6_name_var)));
                }
            }
        }
        // text setting - Com7_Name
        public string com7_name_var
        { // UMSR_PARAMETER_TYP_TEXT
            get { return _com7_name_var; }
            set
            {
                if (_com7_name_var != value)
                {
                    if ((Device != null) && (Device.commands != null))
                    {
                        // Offset 148 is the seventh name slot (88 + 6 * 10).
                        value = value.Replace("\0", "");
                        while (System.Text.Encoding.UTF8.GetByteCount(value) > 10 - 1) value = value.Substring(0, value.Length - 1); value += '\0'; int u_len = System.Text.Encoding.UTF8.GetByteCount(value);
                        Device.commands.umsr_BlockSetBlockConfig((uint)((Id * 200) + 148), (uint)u_len, System.Text.Encoding.UTF8.GetBytes(value));
                        value = value.Replace("\0", "");
                    }
                    _com7_name_var = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(com7_name_var)));
                }
            }
        }
        // text setting - Com8_Name
        public string com8_name_var
        { // UMSR_PARAMETER_TYP_TEXT
            get { return _com8_name_var; }
            set
            {
                if (_com8_name_var != value)
                {
                    if ((Device != null) && (Device.commands != null))
                    {
                        // Offset 158 is the last name slot. Its 10 bytes end at 167, right before
                        // the connection bytes.
                        value = value.Replace("\0", "");
                        while (System.Text.Encoding.UTF8.GetByteCount(value) > 10 - 1) value = value.Substring(0, value.Length - 1); value += '\0'; int u_len = System.Text.Encoding.UTF8.GetByteCount(value);
                        Device.commands.umsr_BlockSetBlockConfig((uint)((Id * 200) + 158), (uint)u_len, System.Text.Encoding.UTF8.GetBytes(value));
                        value = value.Replace("\0", "");
                    }
                    _com8_name_var = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(com8_name_var)));
                }
            }
        }
        /// <summary>
        /// This rebuilds the three connection and variable arrays from the property objects and
        /// counts digital and numeric connections. It also sets every connection's parentblock to
        /// this block. The arrays hold the same objects as the properties, so label changes made
        /// later by OnPropertyChanged show up through them.
        /// </summary>
        public void InitConnektionLists()
        {
            List<umsrBlockConnection> altInConnectionList = new List<umsrBlockConnection>();
            List<umsrBlockConnection> altOutConnectionList = new List<umsrBlockConnection>();
            List<umsrInternVarDesc> altInternVariableList= new List<umsrInternVarDesc>();
            umsrInternVarDesc iVD;

            // Every input is unlinked here with BlockId 255 and ValSel 0. Links loaded earlier by
            // InitBlockDetails would be overwritten if this ran afterwards, which is why
            // SetDefaults calls it before any byte data is applied.
            Enable_Connection.BlockId = 255;
            Enable_Connection.ValSel = 0;
            altInConnectionList.Add(Enable_Connection);

            CAN_ID_Connection.BlockId = 255;
            CAN_ID_Connection.ValSel = 0;
            altInConnectionList.Add(CAN_ID_Connection);

            Max_Time_Intervall_Connection.BlockId = 255;
            Max_Time_Intervall_Connection.ValSel = 0;
            altInConnectionList.Add(Max_Time_Intervall_Connection);

            // Each plain output is followed directly by its inverted twin, and the counter comes
            // last. Code that indexes OutConnectionList by position depends on this order.
            altOutConnectionList.Add(New_Value_OutConnection);

            altOutConnectionList.Add(NotNew_Value_Connection);

            altOutConnectionList.Add(Bus_Ready_OutConnection);

            altOutConnectionList.Add(NotBus_Ready_Connection);

            altOutConnectionList.Add(Com1_OutConnection);

            altOutConnectionList.Add(NotCom1_Connection);

            altOutConnectionList.Add(Com2_OutConnection);

            altOutConnectionList.Add(NotCom2_Connection);

            altOutConnectionList.Add(Com3_OutConnection);

            altOutConnectionList.Add(NotCom3_Connection);

            altOutConnectionList.Add(Com4_OutConnection);

            altOutConnectionList.Add(NotCom4_Connection);

            altOutConnectionList.Add(Com5_OutConnection);

            altOutConnectionList.Add(NotCom5_Connection);

            altOutConnectionList.Add(Com6_OutConnection);

            altOutConnectionList.Add(NotCom6_Connection);

            altOutConnectionList.Add(Com7_OutConnection);

            altOutConnectionList.Add(NotCom7_Connection);

            altOutConnectionList.Add(Com8_OutConnection);

            altOutConnectionList.Add(NotCom8_Connection);

            altOutConnectionList.Add(Counter_OutConnection);

            // The internal variables are listed as last read time, prev counter, then Com1 to Com8
            // names, in memory order from offset 80 to 158.
            iVD = Last_Read_Time_InternVarDesc;
            altInternVariableList.Add(iVD);

            iVD = Prev_Counter_InternVarDesc;
            altInternVariableList.Add(iVD);

            iVD = Com1_Name_InternVarDesc;
            altInternVariableList.Add(iVD);

            iVD = Com2_Name_InternVarDesc;
            altInternVariableList.Add(iVD);

            iVD = Com3_Name_InternVarDesc;
            altInternVariableList.Add(iVD);

            iVD = Com4_Name_InternVarDesc;
            altInternVariableList.Add(iVD);

            iVD = Com5_Name_InternVarDesc;
            altInternVariableList.Add(iVD);

            iVD = Com6_Name_InternVarDesc;
            altInternVariableList.Add(iVD);

            iVD = Com7_Name_InternVarDesc;
            altInternVariableList.Add(iVD);

            iVD = Com8_Name_InternVarDesc;
            altInternVariableList.Add(iVD);
            // The counts are derived from the lists, not hard-coded. With the lists above the
            // result is 1 numeric output (counter), 20 digital outputs, 2 numeric inputs (CAN ID,
            // max interval) and 1 digital input (enable).
            NumericOutConnectionCount = altOutConnectionList.Where<umsrBlockConnection>(b => b.DataType != BlockConnectionDataTyp.dig_type).Count();
            NumericInConnectionCout = altInConnectionList.Where<umsrBlockConnection>(b => b.DataType != BlockConnectionDataTyp.dig_type).Count();
            DigitalOutConnectionCount = altOutConnectionList.Where<umsrBlockConnection>(b => b.DataType == BlockConnectionDataTyp.dig_type).Count();
            DigitalInConnectionCount = altInConnectionList.Where<umsrBlockConnection>(b => b.DataType == BlockConnectionDataTyp.dig_type).Count();
            // Each connection is given a reference back to this block, both inputs and outputs.
            foreach (umsrBlockConnection b in altInConnectionList)
            {
                b.parentblock = this;
            }
            foreach (umsrBlockConnection b in altOutConnectionList)
            {
                b.parentblock = this;
            }
            // New arrays replace the old ones, so anyone holding a previous array keeps the old
            // snapshot.
            InConnectionList = altInConnectionList.ToArray();
            OutConnectionList = altOutConnectionList.ToArray();
            InternVariableList = altInternVariableList.ToArray();
        }
        /// <summary>
        /// Input selectors are 0 for enable, 1 for CAN ID and 2 for max interval. As a bool, a
        /// numeric input is true when nonzero; for example, CAN ID 0 gives false. Any other
        /// selector leaves val untouched and returns false.
        /// </summary>
        public override bool GetInConValue(int valsel, ref bool val)
        {
            switch (valsel)
            {

                case 0: val = (DigiStateIn & 0x01) != 0; return true;
                case 1: val = can_id_var != 0; return true;
                case 2: val = max_time_intervall_var != 0; return true;
                default: break;
            }
            return false;
        }
        /// <summary>
        /// Enable maps to 1 or 0, and the two numeric inputs are returned unchanged. The false
        /// return for unknown selectors lets callers tell a missing input from a value of 0.
        /// </summary>
        public override bool GetInConValue(int valsel, ref int val)
        {
            switch (valsel)
            {

                case 0: val = ((DigiStateIn & 0x01) != 0) ? 1 : 0; return true;
                case 1: val = can_id_var; return true;
                case 2: val = max_time_intervall_var; return true;
                default: break;
            }
            return false;
        }
        /// <summary>
        /// The float results are exact only for integers up to 2^24 in magnitude. Larger CAN IDs or
        /// intervals are rounded to the nearest representable float.
        /// </summary>
        public override bool GetInConValue(int valsel, ref float val)
        {
            switch (valsel)
            {

                case 0: val = ((DigiStateIn & 0x01) != 0) ? 1 : 0; return true;
                case 1: val = (float)can_id_var; return true;
                case 2: val = (float)max_time_intervall_var; return true;
                default: break;
            }
            return false;
        }

        /// <summary>
        /// Unlike the ref overloads, this one has no failure signal: an unknown selector returns 0,
        /// the same as an enable bit that is off.
        /// </summary>
        public override double GetInConValue(int valsel)
        {
            switch (valsel)
            {

                case 0: return ((DigiStateIn & 0x01) != 0) ? 1 : 0;
                case 1: return (double)can_id_var;
                case 2: return (double)max_time_intervall_var;
                default: break;
            }
            return 0;
        }
        /// <summary>
        /// Numeric inputs go through their setters, so a change is also sent to the device when one
        /// is attached. A bool true sets CAN ID or max interval to exactly 1.
        /// </summary>
        public override void SetInConValue(int valsel, bool val)
        {
            switch (valsel)
            {

                case 0: if (val == true) DigiStateIn |= 0x01; else DigiStateIn &= 0xFFFE; break;
                case 1: can_id_var = val == true ? 1 : 0; break;
                case 2: max_time_intervall_var = val == true ? 1 : 0; break;
                default: break;
            }
        }
        /// <summary>
        /// Any nonzero value turns enable on; for example, 5 sets bit 0 and 0 clears it. The enable
        /// case changes DigiStateIn only and sends nothing to the device itself.
        /// </summary>
        public override void SetInConValue(int valsel, int val)
        {
            switch (valsel)
            {

                case 0: if (val != 0) DigiStateIn |= 0x01; else DigiStateIn &= 0xFFFE; break;
                case 1: can_id_var = val; break;
                case 2: max_time_intervall_var = val; break;
                default: break;
            }
        }
        /// <summary>
        /// The float is cast to int, which truncates toward zero, so 2.9f becomes 2 and -2.9f
        /// becomes -2 before the setter runs.
        /// </summary>
        public override void SetInConValue(int valsel, float val)
        {
            switch (valsel)
            {

                case 0: if (val != 0) DigiStateIn |= 0x01; else DigiStateIn &= 0xFFFE; break;
                case 1: can_id_var = (int)val; break;
                case 2: max_time_intervall_var = (int)val; break;
                default: break;
            }
        }
        /// <summary>
        /// This method sends the current cached value of one input to the device. It is the way to
        /// push a value that was cached while no device was attached, or one the enable path never
        /// sent.
        /// </summary>
        public override void WriteInValaue(int valsel)
        {
            // The method waits at most 1000 ms for DataUpdateLock. If the lock stays busy it
            // returns silently and nothing is written, so the caller gets no sign that the write
            // was skipped.
            if (!System.Threading.Monitor.TryEnter(DataUpdateLock, 1000))
            {
                return;
            }
            try
            {
                byte[] btemp = null;
                int addr = 0;
                switch (valsel)
                {
                    // The enable bit is sent as the whole DigiStateIn word at
                    // DigiStateInAddrOffset, so all other input bits held in that word are written
                    // along with it.
                    case 0: btemp = BitConverter.GetBytes(DigiStateIn); addr = DigiStateInAddrOffset; break;
                    case 1: btemp = BitConverter.GetBytes(can_id_var); addr = can_id_var_memaddr; break;
                    case 2: btemp = BitConverter.GetBytes(max_time_intervall_var); addr = max_time_intervall_var_memaddr; break;
                    default: break;
                }
                // Nothing is sent for an unknown selector. The finally block still releases the
                // lock on every path, including an exception thrown by the send.
                if (btemp != null) Device.commands.umsr_BlockSetBlockConfig((uint)(Id * 200 + (uint)addr), (uint)btemp.Length, btemp);
            }
            finally
            {
                Monitor.Exit(DataUpdateLock);
            }
        }
        /// <summary>
        /// Output selectors are 0 to 9 for plain bits, bit + 16 for inverted ones, 33 for the
        /// counter and 200 for Status. For example, with DigiStateOut = 0x05, selector 0 (new
        /// value) is true, 1 (bus ready) is false, 2 (Com1) is true and 18 is false. Unknown
        /// selectors return false.
        /// </summary>
        public override bool GetConValue(int valsel, ref bool val)
        {
            switch (valsel)
            {
                case 0: val = (DigiStateOut & 0x01) != 0; return true;
                case 16: val = (DigiStateOut & 0x01) == 0; return true;
                case 1: val = (DigiStateOut & 0x02) != 0; return true;
                case 17: val = (DigiStateOut & 0x02) == 0; return true;
                case 2: val = (DigiStateOut & 0x04) != 0; return true;
                case 18: val = (DigiStateOut & 0x04) == 0; return true;
                case 3: val = (DigiStateOut & 0x08) != 0; return true;
                case 19: val = (DigiStateOut & 0x08) == 0; return true;
                case 4: val = (DigiStateOut & 0x10) != 0; return true;
                case 20: val = (DigiStateOut & 0x10) == 0; return true;
                case 5: val = (DigiStateOut & 0x20) != 0; return true;
                case 21: val = (DigiStateOut & 0x20) == 0; return true;
                case 6: val = (DigiStateOut & 0x40) != 0; return true;
                case 22: val = (DigiStateOut & 0x40) == 0; return true;
                case 7: val = (DigiStateOut & 0x80) != 0; return true;
                case 23: val = (DigiStateOut & 0x80) == 0; return true;
                case 8: val = (DigiStateOut & 0x100) != 0; return true;
                case 24: val = (DigiStateOut & 0x100) == 0; return true;
                case 9: val = (DigiStateOut & 0x200) != 0; return true;
                case 25: val = (DigiStateOut & 0x200) == 0; return true;
                // As a bool, the counter reads true for any nonzero count.
                case 33: val = counter_var != 0; return true;
                // Selector 200 is answered here and in the other GetConValue overloads, although
                // no output connection in OutConnectionList uses it.
                case 200: val = Status != 0; return true; // subfunction/block execution code

            }
            return false;
        }
        /// <summary>
        /// This overload maps the same selectors to 1 or 0 for bits and returns the counter and
        /// Status unchanged.
        /// </summary>
        public override bool GetConValue(int valsel, ref int val)
        {
            switch (valsel)
            {
                case 0: val = (DigiStateOut & 0x01) != 0 ? 1 : 0; return true;
                case 16: val = (DigiStateOut & 0x01) == 0 ? 1 : 0; return true;
                case 1: val = (DigiStateOut & 0x02) != 0 ? 1 : 0; return true;
                case 17: val = (DigiStateOut & 0x02) == 0 ? 1 : 0; return true;
                case 2: val = (DigiStateOut & 0x04) != 0 ? 1 : 0; return true;
                case 18: val = (DigiStateOut & 0x04) == 0 ? 1 : 0; return true;
                case 3: val = (DigiStateOut & 0x08) != 0 ? 1 : 0; return true;
                case 19: val = (DigiStateOut & 0x08) == 0 ? 1 : 0; return true;
                case 4: val = (DigiStateOut & 0x10) != 0 ? 1 : 0; return true;
                case 20: val = (DigiStateOut & 0x10) == 0 ? 1 : 0; return true;
                case 5: val = (DigiStateOut & 0x20) != 0 ? 1 : 0; return true;
                case 21: val = (DigiStateOut & 0x20) == 0 ? 1 : 0; return true;
                case 6: val = (DigiStateOut & 0x40) != 0 ? 1 : 0; return true;
                case 22: val = (DigiStateOut & 0x40) == 0 ? 1 : 0; return true;
                case 7: val = (DigiStateOut & 0x80) != 0 ? 1 : 0; return true;
                case 23: val = (DigiStateOut & 0x80) == 0 ? 1 : 0; return true;
                case 8: val = (DigiStateOut & 0x100) != 0 ? 1 : 0; return true;
                case 24: val = (DigiStateOut & 0x100) == 0 ? 1 : 0; return true;
                case 9: val = (DigiStateOut & 0x200) != 0 ? 1 : 0; return true;
                case 25: val = (DigiStateOut & 0x200) == 0 ? 1 : 0; return true;
                case 33: val = counter_var; return true;
                case 200: val = Status; return true; // subfunction/block execution code

            }
            return false;
        }
        /// <summary>
        /// The inverted cases are written as "bit set ? 0 : 1", which gives the same result as the
        /// "== 0" tests in the other overloads.
        /// </summary>
        public override bool GetConValue(int valsel, ref float val)
        {
            switch (valsel)
            {
                case 0: val = (DigiStateOut & 0x01) != 0 ? 1 : 0; return true;
                case 16: val = (DigiStateOut & 0x01) != 0 ? 0 : 1; return true;
                case 1: val = (DigiStateOut & 0x02) != 0 ? 1 : 0; return true;
                case 17: val = (DigiStateOut & 0x02) != 0 ? 0 : 1; return true;
                case 2: val = (DigiStateOut & 0x04) != 0 ? 1 : 0; return true;
                case 18: val = (DigiStateOut & 0x04) != 0 ? 0 : 1; return true;
                case 3: val = (DigiStateOut & 0x08) != 0 ? 1 : 0; return true;
                case 19: val = (DigiStateOut & 0x08) != 0 ? 0 : 1; return true;
                case 4: val = (DigiStateOut & 0x10) != 0 ? 1 : 0; return true;
                case 20: val = (DigiStateOut & 0x10) != 0 ? 0 : 1; return true;
                case 5: val = (DigiStateOut & 0x20) != 0 ? 1 : 0; return true;
                case 21: val = (DigiStateOut & 0x20) != 0 ? 0 : 1; return true;
                case 6: val = (DigiStateOut & 0x40) != 0 ? 1 : 0; return true;
                case 22: val = (DigiStateOut & 0x40) != 0 ? 0 : 1; return true;
                case 7: val = (DigiStateOut & 0x80) != 0 ? 1 : 0; return true;
                case 23: val = (DigiStateOut & 0x80) != 0 ? 0 : 1; return true;
                case 8: val = (DigiStateOut & 0x100) != 0 ? 1 : 0; return true;
                case 24: val = (DigiStateOut & 0x100) != 0 ? 0 : 1; return true;
                case 9: val = (DigiStateOut & 0x200) != 0 ? 1 : 0; return true;
                case 25: val = (DigiStateOut & 0x200) != 0 ? 0 : 1; return true;
                case 33: val = (float)counter_var; return true;
                case 200: val = Status; return true; // subfunction/block execution code

            }
            return false;
        }

        /// <summary>
        /// The type of each output matches the selectors GetConValue accepts: all bit selectors are
        /// digital, while 33 and 200 are integers. Any other selector yields No, which callers can
        /// use to spot an invalid output.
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
                case 33: return BlockConnectionDataTyp.int_type;
                case 200: return BlockConnectionDataTyp.int_type; // subfunction/block execution code

            }
            return BlockConnectionDataTyp.No;
        }
        /// <summary>
        /// Only selectors 0 to 2 are valid inputs. Selector 0 is digital and the other two are
        /// integers.
        /// </summary>
        public override BlockConnectionDataTyp GetInConnectionDataTyp(int valsel)
        {
            switch (valsel)
            {

                case 0: return BlockConnectionDataTyp.dig_type;
                case 1: return BlockConnectionDataTyp.int_type;
                case 2: return BlockConnectionDataTyp.int_type;
                default: break;
            }
            return BlockConnectionDataTyp.No;
        }
        /// <summary>
        /// The counter is followed by the unit. SetDefaults leaves the unit empty, so a count of 12
        /// shows as "12".
        /// </summary>
        public override string GetBlockValueText()
        {
            return counter_var.ToString() + MetaInfo.Unit;
        }
        /// <summary>
        /// Name changes update the matching Com output label before the event reaches the base
        /// class. Listeners reacting to the name event therefore already see the new label. All
        /// other property names just pass through.
        /// </summary>
        public override void OnPropertyChanged(System.ComponentModel.PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                case "com1_name_var":
                    {
                        // A name that is empty or only whitespace leaves the previous label in
                        // place rather than clearing it. A non-blank name is trimmed and stripped
                        // of characters invalid in XML; for example, "  Open " becomes the label
                        // "Open".
                        if (com1_name_var.Trim().Length > 0)
                        {
                            Com1_OutConnection.Label = valleLia.Tools.StringTools.RemoveInvalidXmlChars(com1_name_var.Trim());
                        }
                    }
                    break;

                case "com2_name_var":
                    {
                        if (com2_name_var.Trim().Length > 0)
                        {
                            Com2_OutConnection.Label = valleLia.Tools.StringTools.RemoveInvalidXmlChars(com2_name_var.Trim());
                        }
                    }
                    break;

                case "com3_name_var":
                    {
                        if (com3_name_var.Trim().Length > 0)
                        {
                            Com3_OutConnection.Label = valleLia.Tools.StringTools.RemoveInvalidXmlChars(com3_name_var.Trim());
                        }
                    }
                    break;

                case "com4_name_var":
                    {
                        if (com4_name_var.Trim().Length > 0)
                        {
                            Com4_OutConnection.Label = valleLia.Tools.StringTools.RemoveInvalidXmlChars(com4_name_var.Trim());
                        }
                    }
                    break;

                case "com5_name_var":
                    {
                        if (com5_name_var.Trim().Length > 0)
                        {
                            Com5_OutConnection.Label = valleLia.Tools.StringTools.RemoveInvalidXmlChars(com5_name_var.Trim());
                        }
                    }
                    break;

                case "com6_name_var":
                    {
                        if (com6_name_var.Trim().Length > 0)
                        {
                            Com6_OutConnection.Label = valleLia.Tools.StringTools.RemoveInvalidXmlChars(com6_name_var.Trim());
                        }
                    }
                    break;

                case "com7_name_var":
                    {
                        if (com7_name_var.Trim().Length > 0)
                        {
                            Com7_OutConnection.Label = valleLia.Tools.StringTools.RemoveInvalidXmlChars(com7_name_var.Trim());
                        }
                    }
                    break;

                case "com8_name_var":
                    {
                        if (com8_name_var.Trim().Length > 0)
                        {
                            Com8_OutConnection.Label = valleLia.Tools.StringTools.RemoveInvalidXmlChars(com8_name_var.Trim());
                        }
                    }
                    break;

            }
            // The base call runs for every property, including those matched above, so the event
            // is always forwarded.
            base.OnPropertyChanged(e);
        }
        /// <summary>
        /// This method applies the label rule of OnPropertyChanged to all eight names at once. It
        /// covers names that were set without an event, for example by InitBlockDetails, which
        /// writes the backing fields directly. It does not read MetaInfo.ExtCode itself.
        /// </summary>
        public override void InitByExtCode()
        {
            if (com1_name_var.Trim().Length > 0)
            {
                Com1_OutConnection.Label = valleLia.Tools.StringTools.RemoveInvalidXmlChars(com1_name_var.Trim());
            }
            if (com2_name_var.Trim().Length > 0)
            {
                Com2_OutConnection.Label = valleLia.Tools.StringTools.RemoveInvalidXmlChars(com2_name_var.Trim());
            }
            if (com3_name_var.Trim().Length > 0)
            {
                Com3_OutConnection.Label = valleLia.Tools.StringTools.RemoveInvalidXmlChars(com3_name_var.Trim());
            }
            if (com4_name_var.Trim().Length > 0)
            {
                Com4_OutConnection.Label = valleLia.Tools.StringTools.RemoveInvalidXmlChars(com4_name_var.Trim());
            }
            if (com5_name_var.Trim().Length > 0)
            {
                Com5_OutConnection.Label = valleLia.Tools.StringTools.RemoveInvalidXmlChars(com5_name_var.Trim());
            }
            if (com6_name_var.Trim().Length > 0)
            {
                Com6_OutConnection.Label = valleLia.Tools.StringTools.RemoveInvalidXmlChars(com6_name_var.Trim());
            }
            if (com7_name_var.Trim().Length > 0)
            {
                Com7_OutConnection.Label = valleLia.Tools.StringTools.RemoveInvalidXmlChars(com7_name_var.Trim());
            }
            if (com8_name_var.Trim().Length > 0)
            {
                Com8_OutConnection.Label = valleLia.Tools.StringTools.RemoveInvalidXmlChars(com8_name_var.Trim());
            }
        }
    }
}
