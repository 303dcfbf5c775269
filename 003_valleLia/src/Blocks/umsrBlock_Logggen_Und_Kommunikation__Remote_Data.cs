/*
 * Keeps a local copy of one device function block's memory record and exposes it to the block
 * diagram as connections and bindable properties. The record has a digital state area at offset
 * 60, fourteen 4-byte values at 68..120, and two wiring bytes per input at 124..149. Each device
 * address is Id * 200 plus such an offset. InitBlockDetails and GetBlockDetails read and write the
 * full value-and-wiring layout, BlockDataDetailsUpdate refreshes only the values and raises change
 * events, and the value setters push each change straight to the device. The GetInConValue,
 * SetInConValue and GetConValue families map a valsel number to a DigiStateIn or DigiStateOut bit
 * or to a numeric value, and WriteInValaue sends one input's bytes while holding a shared lock.
 * SetDefaults has to run before any record is loaded, because it rebuilds the connection lists and
 * unwires every input.
 */
using System;
using System.Buffers.Binary;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Transactions;


using valleLia.umsrSystem;

using valleLia.Resources;

namespace valleLia.Blocks
{
    /// <summary>
    /// Block with nine digital inputs (enable plus eight send states), four numeric send inputs,
    /// eight read-state outputs each paired with an inverted twin, and six numeric outputs. The
    /// numeric part lives in fourteen backing fields whose order is the record layout used by the
    /// byte-level methods. Adding or moving a value means changing these together: the fields, the
    /// memaddr constants, the literal offsets in the setters, and the three serializing methods.
    /// </summary>
    public class umsrBlock_Logggen_Und_Kommunikation__Remote_Data : umsrBlock
    {
        /// <summary>
        /// Backing fields for the four send values, two floats then two ints, at record offsets 68,
        /// 72, 76 and 80. InitBlockDetails and BlockDataDetailsUpdate write these fields directly
        /// rather than through the setters, so loading or refreshing from the device never echoes a
        /// value back.
        /// </summary>
        float _send_val_1_var;
        float _send_val_2_var;
        int _send_val_3_var;
        int _send_val_4_var;
        /// <summary>
        /// Backing fields for the four read values at offsets 84..96, with the same float, float,
        /// int, int pattern as the send values; they feed the output ConIDs 36..39.
        /// </summary>
        float _read_val_1_var;
        float _read_val_2_var;
        int _read_val_3_var;
        int _read_val_4_var;
        
        /// <summary>
        /// Counter and time code at offsets 100 and 104, answered as output valsel 40 and 41.
        /// </summary>
        int _cnt_var;
        int _timecode_var;
        /// <summary>
        /// Default values at offsets 108..120. They are exposed only through the non-editable
        /// Default_n_InternVarDesc descriptors, not as connections.
        /// </summary>
        float _default_1_var;
        float _default_2_var;
        int _default_3_var;
        int _default_4_var;
            
        

        /// <summary>
        /// Maps an initialisation status byte to a localized message. Only 0x10 is handled here,
        /// with its own resource text; every other code falls through to the base class. A further
        /// block-specific code therefore needs its own case placed above the fallback.
        /// </summary>
        protected override string GetInitStatusDescription(byte code)
        {
            switch (code)
            {
                case 0x10:
                    {
                        return API_Strings.ResourceManager.GetString("BF_logggen_und_kommunikation___REMOTE_DATA__Status_FUNCTION_UNAVAILABLE",API_Strings.Culture);
                    }
            }
            return base.GetInitStatusDescription(code);            
        }

        // Daten EIngänge

        public umsrBlockConnection Enable_Connection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = API_Strings.BF_logggen_und_kommunikation___REMOTE_DATA__din__ENABLE_Desc, BindingVar = "DigiStateIn_Bit0", BindingConnectionVar = "Enable_Connection", InIndex = 0, IsIn = true, Label = "enable", conection_mem_offset_addr = 124, var_mem_offset_addr = 60, ConID = 0  };
        /// <summary>
        /// The enable input is Enable_Connection, bound to bit 0 of DigiStateIn; IsEnableInSet
        /// below reads that same bit.
        /// </summary>
        public override bool HasEnableFunctionIn { get;set; } = true;
        /// <summary>
        /// Each digital input descriptor pairs a DigiStateIn bit with an InIndex and ConID equal to
        /// the bit number, and all of them share var_mem_offset_addr 60, the state area.
        /// conection_mem_offset_addr rises by two per input because each wired input stores a
        /// BlockId byte and a ValSel byte: 124 for enable, 126 for send state1, and so on up to 140
        /// for send state8. Example: send state2 is bit 2 with index 2, and its wiring bytes sit at
        /// 128 and 129.
        /// </summary>
        public umsrBlockConnection Send_State1_Connection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = API_Strings.BF_logggen_und_kommunikation___REMOTE_DATA__din__SEND_STATE1_Desc, BindingVar = "DigiStateIn_Bit1", BindingConnectionVar = "Send_State1_Connection", InIndex = 1, IsIn = true, Label = "send state1", conection_mem_offset_addr = 126, var_mem_offset_addr = 60, ConID = 1  };
        public umsrBlockConnection Send_State2_Connection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = API_Strings.BF_logggen_und_kommunikation___REMOTE_DATA__din__SEND_STATE2_Desc, BindingVar = "DigiStateIn_Bit2", BindingConnectionVar = "Send_State2_Connection", InIndex = 2, IsIn = true, Label = "send state2", conection_mem_offset_addr = 128, var_mem_offset_addr = 60, ConID = 2  };
        /// <summary>
        /// From send state3 through send state8 the descriptors set ShowDiagramLine to false,
        /// unlike enable, send state1 and send state2. Bindings and offsets otherwise follow the
        /// same pattern.
        /// </summary>
        public umsrBlockConnection Send_State3_Connection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = API_Strings.BF_logggen_und_kommunikation___REMOTE_DATA__din__SEND_STATE3_Desc, ShowDiagramLine = false, BindingVar = "DigiStateIn_Bit3", BindingConnectionVar = "Send_State3_Connection", InIndex = 3, IsIn = true, Label = "send state3", conection_mem_offset_addr = 130, var_mem_offset_addr = 60, ConID = 3  };
        public umsrBlockConnection Send_State4_Connection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = API_Strings.BF_logggen_und_kommunikation___REMOTE_DATA__din__SEND_STATE4_Desc, ShowDiagramLine = false, BindingVar = "DigiStateIn_Bit4", BindingConnectionVar = "Send_State4_Connection", InIndex = 4, IsIn = true, Label = "send state4", conection_mem_offset_addr = 132, var_mem_offset_addr = 60, ConID = 4  };
        public umsrBlockConnection Send_State5_Connection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = API_Strings.BF_logggen_und_kommunikation___REMOTE_DATA__din__SEND_STATE5_Desc, ShowDiagramLine = false, BindingVar = "DigiStateIn_Bit5", BindingConnectionVar = "Send_State5_Connection", InIndex = 5, IsIn = true, Label = "send state5", conection_mem_offset_addr = 134, var_mem_offset_addr = 60, ConID = 5  };
        public umsrBlockConnection Send_State6_Connection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = API_Strings.BF_logggen_und_kommunikation___REMOTE_DATA__din__SEND_STATE6_Desc, ShowDiagramLine = false, BindingVar = "DigiStateIn_Bit6", BindingConnectionVar = "Send_State6_Connection", InIndex = 6, IsIn = true, Label = "send state6", conection_mem_offset_addr = 136, var_mem_offset_addr = 60, ConID = 6  };
        public umsrBlockConnection Send_State7_Connection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = API_Strings.BF_logggen_und_kommunikation___REMOTE_DATA__din__SEND_STATE7_Desc, ShowDiagramLine = false, BindingVar = "DigiStateIn_Bit7", BindingConnectionVar = "Send_State7_Connection", InIndex = 7, IsIn = true, Label = "send state7", conection_mem_offset_addr = 138, var_mem_offset_addr = 60, ConID = 7  };
        public umsrBlockConnection Send_State8_Connection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = API_Strings.BF_logggen_und_kommunikation___REMOTE_DATA__din__SEND_STATE8_Desc, ShowDiagramLine = false, BindingVar = "DigiStateIn_Bit8", BindingConnectionVar = "Send_State8_Connection", InIndex = 8, IsIn = true, Label = "send state8", conection_mem_offset_addr = 140, var_mem_offset_addr = 60, ConID = 8  };
        /// <summary>
        /// Numeric inputs use InIndex 9..12, which are the valsel numbers handled by GetInConValue,
        /// SetInConValue and WriteInValaue, while their ConID is 32..35. var_mem_offset_addr points
        /// at the value's own 4-byte slot (68 here) and matches send_val_1_var_memaddr. The wiring
        /// bytes continue the sequence at 142.
        /// </summary>
        public umsrBlockConnection Send_Val_1_Connection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.float_type, DefaultValue = "0", ShowDiagramLine = false, Desc = API_Strings.BF_logggen_und_kommunikation___REMOTE_DATA__nin__SEND_VAL_1__Desc, BindingVar = "send_val_1_var", BindingConnectionVar = "Send_Val_1_Connection", InIndex = 9, IsIn = true, Label = "send val 1", conection_mem_offset_addr = 142, var_mem_offset_addr = 68, ConID = 32  };
        public umsrBlockConnection Send_Val_2_Connection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.float_type, DefaultValue = "0", ShowDiagramLine = false, Desc = API_Strings.BF_logggen_und_kommunikation___REMOTE_DATA__nin__SEND_VAL_2__Desc, BindingVar = "send_val_2_var", BindingConnectionVar = "Send_Val_2_Connection", InIndex = 10, IsIn = true, Label = "send val 2", conection_mem_offset_addr = 144, var_mem_offset_addr = 72, ConID = 33  };
        public umsrBlockConnection Send_Val_3_Connection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.int_type, DefaultValue = "0", ShowDiagramLine = false, Desc = API_Strings.BF_logggen_und_kommunikation___REMOTE_DATA__nin__SEND_VAL_3__Desc, BindingVar = "send_val_3_var", BindingConnectionVar = "Send_Val_3_Connection", InIndex = 11, IsIn = true, Label = "send val 3", conection_mem_offset_addr = 146, var_mem_offset_addr = 76, ConID = 34  };
        /// <summary>
        /// Last wired input: its wiring bytes are 148 and 149, so the record ends at byte 150,
        /// inside the 200-byte stride that Id * 200 gives each block.
        /// </summary>
        public umsrBlockConnection Send_Val_4_Connection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.int_type, DefaultValue = "0", ShowDiagramLine = false, Desc = API_Strings.BF_logggen_und_kommunikation___REMOTE_DATA__nin__SEND_VAL_4__Desc, BindingVar = "send_val_4_var", BindingConnectionVar = "Send_Val_4_Connection", InIndex = 12, IsIn = true, Label = "send val 4", conection_mem_offset_addr = 148, var_mem_offset_addr = 80, ConID = 35  };

        // Daten AUsgänge
        public umsrBlockConnection Read_State1_OutConnection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = API_Strings.BF_logggen_und_kommunikation___REMOTE_DATA__dout__READ_STATE1_Desc, BindingVar = "DigiStateOut_Bit0", BindingConnectionVar = "Read_State1_OutConnection", InIndex = 0, IsIn = false, Label = "read state1", var_mem_offset_addr = 60, ConID = 0  };
        /// <summary>
        /// Inverted twin of read state1: IsNot is set and its ConID and InIndex are 16. GetConValue
        /// answers valsel 16 by negating bit 0 of DigiStateOut, not by reading a bit 16. The same
        /// scheme pairs read state n (bit n-1, ConID n-1) with ConID n+15, so read state8 (ConID 7)
        /// pairs with 23.
        /// </summary>
        public umsrBlockConnection NotRead_State1_Connection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = "Inverted: " + API_Strings.BF_logggen_und_kommunikation___REMOTE_DATA__dout__READ_STATE1_Desc, ShowDiagramLine = false, IsNot = true, BindingVar = "DigiStateOut_Bit16", BindingConnectionVar = "NotRead_State1_OutConnection", CanInSet = true, InIndex = 16, IsIn = false, Label = "", var_mem_offset_addr = 60, ConID = 16  };
        /// <summary>
        /// Read-state outputs carry no conection_mem_offset_addr, because only inputs store wiring
        /// bytes in the record; they all share the state area at 60.
        /// </summary>
        public umsrBlockConnection Read_State2_OutConnection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = API_Strings.BF_logggen_und_kommunikation___REMOTE_DATA__dout__READ_STATE2_Desc, ShowDiagramLine = false, BindingVar = "DigiStateOut_Bit1", BindingConnectionVar = "Read_State2_OutConnection", InIndex = 1, IsIn = false, Label = "read state2", var_mem_offset_addr = 60, ConID = 1  };
        public umsrBlockConnection NotRead_State2_Connection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = "Inverted: " + API_Strings.BF_logggen_und_kommunikation___REMOTE_DATA__dout__READ_STATE2_Desc, ShowDiagramLine = false, IsNot = true, BindingVar = "DigiStateOut_Bit17", BindingConnectionVar = "NotRead_State2_OutConnection", CanInSet = true, InIndex = 17, IsIn = false, Label = "", var_mem_offset_addr = 60, ConID = 17  };
        public umsrBlockConnection Read_State3_OutConnection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = API_Strings.BF_logggen_und_kommunikation___REMOTE_DATA__dout__READ_STATE3_Desc, ShowDiagramLine = false, BindingVar = "DigiStateOut_Bit2", BindingConnectionVar = "Read_State3_OutConnection", InIndex = 2, IsIn = false, Label = "read state3", var_mem_offset_addr = 60, ConID = 2  };
        public umsrBlockConnection NotRead_State3_Connection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = "Inverted: " + API_Strings.BF_logggen_und_kommunikation___REMOTE_DATA__dout__READ_STATE3_Desc, ShowDiagramLine = false, IsNot = true, BindingVar = "DigiStateOut_Bit18", BindingConnectionVar = "NotRead_State3_OutConnection", CanInSet = true, InIndex = 18, IsIn = false, Label = "", var_mem_offset_addr = 60, ConID = 18  };
        public umsrBlockConnection Read_State4_OutConnection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = API_Strings.BF_logggen_und_kommunikation___REMOTE_DATA__dout__READ_STATE4_Desc, ShowDiagramLine = false, BindingVar = "DigiStateOut_Bit3", BindingConnectionVar = "Read_State4_OutConnection", InIndex = 3, IsIn = false, Label = "read state4", var_mem_offset_addr = 60, ConID = 3  };
        public umsrBlockConnection NotRead_State4_Connection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = "Inverted: " + API_Strings.BF_logggen_und_kommunikation___REMOTE_DATA__dout__READ_STATE4_Desc, ShowDiagramLine = false, IsNot = true, BindingVar = "DigiStateOut_Bit19", BindingConnectionVar = "NotRead_State4_OutConnection", CanInSet = true, InIndex = 19, IsIn = false, Label = "", var_mem_offset_addr = 60, ConID = 19  };
        public umsrBlockConnection Read_State5_OutConnection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = API_Strings.BF_logggen_und_kommunikation___REMOTE_DATA__dout__READ_STATE5_Desc, ShowDiagramLine = false, BindingVar = "DigiStateOut_Bit4", BindingConnectionVar = "Read_State5_OutConnection", InIndex = 4, IsIn = false, Label = "read state5", var_mem_offset_addr = 60, ConID = 4  };
        public umsrBlockConnection NotRead_State5_Connection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = "Inverted: " + API_Strings.BF_logggen_und_kommunikation___REMOTE_DATA__dout__READ_STATE5_Desc, ShowDiagramLine = false, IsNot = true, BindingVar = "DigiStateOut_Bit20", BindingConnectionVar = "NotRead_State5_OutConnection", CanInSet = true, InIndex = 20, IsIn = false, Label = "", var_mem_offset_addr = 60, ConID = 20  };
        public umsrBlockConnection Read_State6_OutConnection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = API_Strings.BF_logggen_und_kommunikation___REMOTE_DATA__dout__READ_STATE6_Desc, ShowDiagramLine = false, BindingVar = "DigiStateOut_Bit5", BindingConnectionVar = "Read_State6_OutConnection", InIndex = 5, IsIn = false, Label = "read state6", var_mem_offset_addr = 60, ConID = 5  };
        public umsrBlockConnection NotRead_State6_Connection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = "Inverted: " + API_Strings.BF_logggen_und_kommunikation___REMOTE_DATA__dout__READ_STATE6_Desc, ShowDiagramLine = false, IsNot = true, BindingVar = "DigiStateOut_Bit21", BindingConnectionVar = "NotRead_State6_OutConnection", CanInSet = true, InIndex = 21, IsIn = false, Label = "", var_mem_offset_addr = 60, ConID = 21  };
        public umsrBlockConnection Read_State7_OutConnection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = API_Strings.BF_logggen_und_kommunikation___REMOTE_DATA__dout__READ_STATE7_Desc, ShowDiagramLine = false, BindingVar = "DigiStateOut_Bit6", BindingConnectionVar = "Read_State7_OutConnection", InIndex = 6, IsIn = false, Label = "read state7", var_mem_offset_addr = 60, ConID = 6  };
        public umsrBlockConnection NotRead_State7_Connection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = "Inverted: " + API_Strings.BF_logggen_und_kommunikation___REMOTE_DATA__dout__READ_STATE7_Desc, ShowDiagramLine = false, IsNot = true, BindingVar = "DigiStateOut_Bit22", BindingConnectionVar = "NotRead_State7_OutConnection", CanInSet = true, InIndex = 22, IsIn = false, Label = "", var_mem_offset_addr = 60, ConID = 22  };
        public umsrBlockConnection Read_State8_OutConnection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = API_Strings.BF_logggen_und_kommunikation___REMOTE_DATA__dout__READ_STATE8_Desc, ShowDiagramLine = false, BindingVar = "DigiStateOut_Bit7", BindingConnectionVar = "Read_State8_OutConnection", InIndex = 7, IsIn = false, Label = "read state8", var_mem_offset_addr = 60, ConID = 7  };
        public umsrBlockConnection NotRead_State8_Connection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = "Inverted: " + API_Strings.BF_logggen_und_kommunikation___REMOTE_DATA__dout__READ_STATE8_Desc, ShowDiagramLine = false, IsNot = true, BindingVar = "DigiStateOut_Bit23", BindingConnectionVar = "NotRead_State8_OutConnection", CanInSet = true, InIndex = 23, IsIn = false, Label = "", var_mem_offset_addr = 60, ConID = 23  };
        /// <summary>
        /// Numeric outputs use ConID and InIndex 36..39 for the read values, 40 for cnt and 41 for
        /// the time code. These are the valsel cases in GetConValue and GetOutConnectionDataTyp.
        /// var_mem_offset_addr is each value's slot, 84 here, stepping by four up to 104.
        /// </summary>
        public umsrBlockConnection Read_Val_1_OutConnection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.float_type, DefaultValue = "0", BindingConnectionVar = "Read_Val_1_OutConnection", Desc = API_Strings.BF_logggen_und_kommunikation___REMOTE_DATA__nout__READ_VAL_1__Desc, BindingVar = "read_val_1_var", InIndex = 36, IsIn = true, Label = "read val 1", var_mem_offset_addr = 84, ConID = 36  };
        public umsrBlockConnection Read_Val_2_OutConnection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.float_type, DefaultValue = "0", BindingConnectionVar = "Read_Val_2_OutConnection", Desc = API_Strings.BF_logggen_und_kommunikation___REMOTE_DATA__nout__READ_VAL_2__Desc, ShowDiagramLine = false, BindingVar = "read_val_2_var", InIndex = 37, IsIn = true, Label = "read val 2", var_mem_offset_addr = 88, ConID = 37  };
        public umsrBlockConnection Read_Val_3_OutConnection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.int_type, DefaultValue = "0", BindingConnectionVar = "Read_Val_3_OutConnection", Desc = API_Strings.BF_logggen_und_kommunikation___REMOTE_DATA__nout__READ_VAL_3__Desc, ShowDiagramLine = false, BindingVar = "read_val_3_var", InIndex = 38, IsIn = true, Label = "read val 3", var_mem_offset_addr = 92, ConID = 38  };
        public umsrBlockConnection Read_Val_4_OutConnection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.int_type, DefaultValue = "0", BindingConnectionVar = "Read_Val_4_OutConnection", Desc = API_Strings.BF_logggen_und_kommunikation___REMOTE_DATA__nout__READ_VAL_4__Desc, ShowDiagramLine = false, BindingVar = "read_val_4_var", InIndex = 39, IsIn = true, Label = "read val 4", var_mem_offset_addr = 96, ConID = 39  };
        public umsrBlockConnection Cnt_OutConnection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.int_type, DefaultValue = "0", BindingConnectionVar = "Cnt_OutConnection", Desc = API_Strings.BF_logggen_und_kommunikation___REMOTE_DATA__nout__CNT__Desc, ShowDiagramLine = false, BindingVar = "cnt_var", InIndex = 40, IsIn = true, Label = "cnt", var_mem_offset_addr = 100, ConID = 40  };
        public umsrBlockConnection Timecode_OutConnection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.int_type, DefaultValue = "0", BindingConnectionVar = "Timecode_OutConnection", Desc = API_Strings.BF_logggen_und_kommunikation___REMOTE_DATA__nout__TIMECODE__Desc, ShowDiagramLine = false, BindingVar = "timecode_var", InIndex = 41, IsIn = true, Label = "TimeCode", var_mem_offset_addr = 104, ConID = 41  };

        // Interne Variablen
        public umsrInternVarDesc Default_1_InternVarDesc { get; set; } = new umsrInternVarDesc() { DataType = BlockConnectionDataTyp.float_type, DefaultValue = "0", BindingConnectionVar = "Default_1_InternVarDesc", Desc = "Der Defaultwert für den read val 1, nach dem Systemstart.", BindingVar = "default_1_var", CanEdit = false, Label = "default 1" };
        /// <summary>
        /// The default descriptors are internal variables, not connections: CanEdit is false, and
        /// InitConnektionLists puts them only into InternVariableList, where they receive no
        /// parentblock.
        /// </summary>
        public umsrInternVarDesc Default_2_InternVarDesc { get; set; } = new umsrInternVarDesc() { DataType = BlockConnectionDataTyp.float_type, DefaultValue = "0", BindingConnectionVar = "Default_2_InternVarDesc", Desc = "Der Defaultwert für den read val 2, nach dem Systemstart.", BindingVar = "default_2_var", CanEdit = false, Label = "default 2" };
        public umsrInternVarDesc Default_3_InternVarDesc { get; set; } = new umsrInternVarDesc() { DataType = BlockConnectionDataTyp.int_type, DefaultValue = "0", BindingConnectionVar = "Default_3_InternVarDesc", Desc = "Der Defaultwert für den read val 3, nach dem Systemstart.", BindingVar = "default_3_var", CanEdit = false, Label = "default 3" };
        public umsrInternVarDesc Default_4_InternVarDesc { get; set; } = new umsrInternVarDesc() { DataType = BlockConnectionDataTyp.int_type, DefaultValue = "0", BindingConnectionVar = "Default_4_InternVarDesc", Desc = "Der Defaultwert für den read val 4, nach dem Systemstart.", BindingVar = "default_4_var", CanEdit = false, Label = "default 4" };

            
            
        /// <summary>
        /// Record offsets of the send values, used by WriteInValaue to build device addresses. The
        /// setters hard-code the same numbers (68, 72, 76, 80), and InitBlockDetails reads the
        /// values in this order, so any change here must be mirrored in both places.
        /// </summary>
        public int send_val_1_var_memaddr = 68;
        public int send_val_2_var_memaddr = 72;
        public int send_val_3_var_memaddr = 76;
        public int send_val_4_var_memaddr = 80;
        
        /// <summary>
        /// Offsets of the read values. They match the literals in the read setters and the
        /// var_mem_offset_addr of the Read_Val_n_OutConnection descriptors.
        /// </summary>
        public int read_val_1_var_memaddr = 84;
        public int read_val_2_var_memaddr = 88;
        public int read_val_3_var_memaddr = 92;
        public int read_val_4_var_memaddr = 96;
        
        /// <summary>
        /// Counter, time code and the four defaults continue in 4-byte steps up to 120. The last
        /// value therefore occupies bytes 120..123, directly before the first wiring byte at 124.
        /// </summary>
        public int cnt_var_memaddr = 100;
        public int timecode_var_memaddr = 104;
        public int default_1_var_memaddr = 108;
        public int default_2_var_memaddr = 112;
        public int default_3_var_memaddr = 116;
        public int default_4_var_memaddr = 120;
        
        

        /// <summary>
        /// Builds a block from just a device. Id keeps whatever the base class gives it, and only
        /// the defaults are applied.
        /// </summary>
        public umsrBlock_Logggen_Und_Kommunikation__Remote_Data(valleLia.umsrSystem.umsrDevice dev) :base(dev)
        {
            SetDefaults();
        }
        /// <summary>
        /// Builds a fresh block with a known id. All backing fields start at zero, so the zero
        /// assignments in SetDefaults see no change and send nothing to the device. SetDefaults
        /// already calls InitByExtCode once, before ExtCode is stored here; the second call below
        /// runs after it.
        /// </summary>
        public umsrBlock_Logggen_Und_Kommunikation__Remote_Data(valleLia.umsrSystem.umsrDevice dev, byte id, int ExtCode = 0) : base(dev)
        {
            Id = id;
            SetDefaults();
            this.MetaInfo.ExtCode = ExtCode;
            InitByExtCode();
        }

        /// <summary>
        /// Builds a block from a device record. SetDefaults runs first and resets every input's
        /// wiring to BlockId 255 and ValSel 0. Running BlockInit afterwards means whatever it
        /// assigns is not overwritten by those defaults; InitByExtCode then runs once more on the
        /// loaded state.
        /// </summary>
        public umsrBlock_Logggen_Und_Kommunikation__Remote_Data(valleLia.umsrSystem.umsrDevice dev, byte id, byte[] ba) : base(dev)
        {
            Id = id;
            SetDefaults();
            this.BlockInit(id, ba);
            InitByExtCode();
        }

        /// <summary>
        /// Resets the block's description, parameters, state and values, then rebuilds the
        /// connection lists. Calling it on a live block also unwires every input, because
        /// InitConnektionLists resets each input's BlockId and ValSel.
        /// </summary>
        public override void SetDefaults()
        {
            HasDoc = true;
            DocFileName = "netcom";

            // DataLength is the live data from record offset 60: 8 state bytes and the fourteen
            // 4-byte values (bytes 60..123). The connection bytes follow it.
            DataLength = 64;
            // The block code and group texts describe the block group, while FunctionCode with
            // Name, Desc and Label describe this function within it.
            BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_LOGGGEN_UND_KOMMUNIKATION_;
            BlockName = API_Strings.BFGroup__logggen_und_kommunikation___Name;
            BlockLabel = "dat";
            BlockDesc = API_Strings.BFGroup__logggen_und_kommunikation___Desc;
            FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_LOGGGEN_UND_KOMMUNIKATION__REMOTE_DATA;
            Name = API_Strings.BF_logggen_und_kommunikation___REMOTE_DATA__Name;
            Desc = API_Strings.BF_logggen_und_kommunikation___REMOTE_DATA__Desc;
            Label = "rem data";
            SymbolFile = "block_image2/remotedata.png";
            SymbolFileOrg = "block_image2/remotedata.png";
            

            ValueVataTyp = 3123;
            MetaInfo.Format = 3;
            MetaInfo.Name = API_Strings.BF_logggen_und_kommunikation___REMOTE_DATA__DefaultName;
            MetaInfo.PosX = 0;
            MetaInfo.PosY = 0;
            MetaInfo.ImgAlt = 0;
            MetaInfo.SizeY = 100;
            MetaInfo.Unit = "";
            MetaInfo.Setting = 65535;
            

            // The parameter wrapper is created only once. A repeated SetDefaults keeps the
            // existing object, clears Param, and re-announces all its properties.
            if (ParamBitField == null)
            {
                ParamBitField = new Param_Logggen_Und_Kommunikation__Remote_DataClass(this);
            }
            Param = 0;
            ParamBitField?.AllPropertychanged();

            // Clearing DigiStateIn drops the enable bit and all eight send-state bits at once.
            DigiStateIn = 0;
            DigiStateIn = 0;
            // These zero assignments go through the public setters. On a block whose values are
            // already zero nothing happens. On a block holding non-zero values with a Device and
            // commands object, each one is written to the device at Id * 200 plus its offset.
            send_val_1_var = 0;
            send_val_2_var = 0;
            send_val_3_var = 0;
            send_val_4_var = 0;
            read_val_1_var = 0;
            read_val_2_var = 0;
            read_val_3_var = 0;
            read_val_4_var = 0;            
            cnt_var = 0;
            timecode_var = 0;
            default_1_var = 0;
            default_2_var = 0;
            default_3_var = 0;
            default_4_var = 0;

            // InitConnektionLists rebuilds InConnectionList, OutConnectionList and
            // InternVariableList from the descriptor properties, recounts the connection kinds,
            // and unwires the inputs.
            InitConnektionLists();
            InitByExtCode();
        }



        /// <summary>
        /// Loads the record starting at pos: fourteen 4-byte values in field order, then BlockId
        /// and ValSel for each of the thirteen inputs, 82 bytes in all. pos is left just past the
        /// last wiring byte. ba must hold at least 82 bytes from pos, otherwise BitConverter or the
        /// array indexer throws. GetBlockDetails writes exactly this layout.
        /// </summary>
        public override void InitBlockDetails(byte id, byte[] ba, ref int pos)
        {
            // Values are decoded in the host byte order BitConverter uses and stored in the
            // backing fields. Bypassing the setters means loading sends nothing to the device and
            // raises no change events.
            this._send_val_1_var = BitConverter.ToSingle(ba, pos);
            pos += 4;
            this._send_val_2_var = BitConverter.ToSingle(ba, pos);
            pos += 4;
            this._send_val_3_var = BitConverter.ToInt32(ba, pos);
            pos += 4;
            this._send_val_4_var = BitConverter.ToInt32(ba, pos);
            pos += 4;
            this._read_val_1_var = BitConverter.ToSingle(ba, pos);
            pos += 4;
            this._read_val_2_var = BitConverter.ToSingle(ba, pos);
            pos += 4;
            this._read_val_3_var = BitConverter.ToInt32(ba, pos);
            pos += 4;
            this._read_val_4_var = BitConverter.ToInt32(ba, pos);
            pos += 4;            
            this._cnt_var = BitConverter.ToInt32(ba, pos);
            pos += 4;
            this._timecode_var = BitConverter.ToInt32(ba, pos);
            pos += 4;
            // The defaults follow the time code; by this point pos is 40 bytes past where the
            // values began.
            this._default_1_var = BitConverter.ToSingle(ba, pos);
            pos += 4;
            this._default_2_var = BitConverter.ToSingle(ba, pos);
            pos += 4;
            this._default_3_var = BitConverter.ToInt32(ba, pos);
            pos += 4;
            this._default_4_var = BitConverter.ToInt32(ba, pos);
            pos += 4;            

            // Wiring bytes start 56 bytes after the first value, one BlockId and one ValSel per
            // input, in InConnectionList order: enable, send states 1..8, then send values 1..4.
            this.Enable_Connection.BlockId = ba[pos];
            pos++;
            this.Enable_Connection.ValSel = ba[pos];
            pos++;
            this.Send_State1_Connection.BlockId = ba[pos];
            pos++;
            this.Send_State1_Connection.ValSel = ba[pos];
            pos++;
            this.Send_State2_Connection.BlockId = ba[pos];
            pos++;
            this.Send_State2_Connection.ValSel = ba[pos];
            pos++;
            this.Send_State3_Connection.BlockId = ba[pos];
            pos++;
            this.Send_State3_Connection.ValSel = ba[pos];
            pos++;
            this.Send_State4_Connection.BlockId = ba[pos];
            pos++;
            this.Send_State4_Connection.ValSel = ba[pos];
            pos++;
            this.Send_State5_Connection.BlockId = ba[pos];
            pos++;
            this.Send_State5_Connection.ValSel = ba[pos];
            pos++;
            this.Send_State6_Connection.BlockId = ba[pos];
            pos++;
            this.Send_State6_Connection.ValSel = ba[pos];
            pos++;
            this.Send_State7_Connection.BlockId = ba[pos];
            pos++;
            this.Send_State7_Connection.ValSel = ba[pos];
            pos++;
            this.Send_State8_Connection.BlockId = ba[pos];
            pos++;
            this.Send_State8_Connection.ValSel = ba[pos];
            pos++;
            // The numeric inputs follow the eight send states; after send val 4, pos has advanced
            // by 26 wiring bytes in total.
            this.Send_Val_1_Connection.BlockId = ba[pos];
            pos++;
            this.Send_Val_1_Connection.ValSel = ba[pos];
            pos++;
            this.Send_Val_2_Connection.BlockId = ba[pos];
            pos++;
            this.Send_Val_2_Connection.ValSel = ba[pos];
            pos++;
            this.Send_Val_3_Connection.BlockId = ba[pos];
            pos++;
            this.Send_Val_3_Connection.ValSel = ba[pos];
            pos++;
            this.Send_Val_4_Connection.BlockId = ba[pos];
            pos++;
            this.Send_Val_4_Connection.ValSel = ba[pos];
            pos++;
        }

        /// <summary>
        /// Refreshes the fourteen values from a live data packet, reading 56 bytes from pos in the
        /// same order as InitBlockDetails. Each value is compared with its backing field; only when
        /// it differs is it stored and announced under the property's name. The backing field is
        /// written directly, so a refresh is not echoed to the device. Wiring bytes are not read
        /// here, so pos ends right after default 4.
        /// </summary>
        public override void BlockDataDetailsUpdate(byte[] ba, ref int pos)
        {
            // Two scratch variables, one per wire type; each decoded value goes into the one
            // matching its type before the comparison.
            int _tmpval = 0;
            float _tmpfval = 0;            
            _tmpfval = BitConverter.ToSingle(ba, pos);

            pos += 4;
            // The float comparison is exact. A repeated 1.5 raises nothing, while 1.5 followed by
            // 1.5000001 stores the new value and notifies.
            if (this._send_val_1_var != _tmpfval)
            {
                this._send_val_1_var = _tmpfval;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("send_val_1_var"));
            }
            _tmpfval = BitConverter.ToSingle(ba, pos);

            pos += 4;
            if (this._send_val_2_var != _tmpfval)
            {
                this._send_val_2_var = _tmpfval;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("send_val_2_var"));
            }
            _tmpval = BitConverter.ToInt32(ba, pos);

            pos += 4;
            if (this._send_val_3_var != _tmpval)
            {
                this._send_val_3_var = _tmpval;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("send_val_3_var"));
            }
            _tmpval = BitConverter.ToInt32(ba, pos);

            pos += 4;
            if (this._send_val_4_var != _tmpval)
            {
                this._send_val_4_var = _tmpval;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("send_val_4_var"));
            }
            // Read values start 16 bytes after the first send value and use the same
            // compare-then-notify step.
            _tmpfval = BitConverter.ToSingle(ba, pos);

            pos += 4;
            if (this._read_val_1_var != _tmpfval)
            {
                this._read_val_1_var = _tmpfval;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("read_val_1_var"));
            }
            _tmpfval = BitConverter.ToSingle(ba, pos);

            pos += 4;
            if (this._read_val_2_var != _tmpfval)
            {
                this._read_val_2_var = _tmpfval;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("read_val_2_var"));
            }
            _tmpval = BitConverter.ToInt32(ba, pos);

            pos += 4;
            if (this._read_val_3_var != _tmpval)
            {
                this._read_val_3_var = _tmpval;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("read_val_3_var"));
            }
            _tmpval = BitConverter.ToInt32(ba, pos);

            pos += 4;
            if (this._read_val_4_var != _tmpval)
            {
                this._read_val_4_var = _tmpval;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("read_val_4_var"));
            }
            // cnt and the time code come after the four read values and are compared as ints.
            _tmpval = BitConverter.ToInt32(ba, pos);            

            pos += 4;
            if (this._cnt_var != _tmpval)
            {
                this._cnt_var = _tmpval;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("cnt_var"));
            }
            _tmpval = BitConverter.ToInt32(ba, pos);

            pos += 4;
            if (this._timecode_var != _tmpval)
            {
                this._timecode_var = _tmpval;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("timecode_var"));
            }
            // Defaults are refreshed as well, so a change of a default on the device side shows up
            // here without a full reload.
            _tmpfval = BitConverter.ToSingle(ba, pos);

            pos += 4;
            if (this._default_1_var != _tmpfval)
            {
                this._default_1_var = _tmpfval;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("default_1_var"));
            }
            _tmpfval = BitConverter.ToSingle(ba, pos);

            pos += 4;
            if (this._default_2_var != _tmpfval)
            {
                this._default_2_var = _tmpfval;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("default_2_var"));
            }
            _tmpval = BitConverter.ToInt32(ba, pos);

            pos += 4;
            if (this._default_3_var != _tmpval)
            {
                this._default_3_var = _tmpval;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("default_3_var"));
            }
            _tmpval = BitConverter.ToInt32(ba, pos);

            pos += 4;
            if (this._default_4_var != _tmpval)
            {
                this._default_4_var = _tmpval;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("default_4_var"));
            }
        }

        /// <summary>
        /// Serializes the record in the layout InitBlockDetails reads: fourteen 4-byte values, then
        /// BlockId and ValSel of the thirteen inputs, 82 bytes from pos. ba needs room for all 82
        /// bytes after pos, and pos is left just past the last byte written.
        /// </summary>
        public override void GetBlockDetails(byte id, byte[] ba, ref int pos)
        {

            // Values come from the public getters, which return the backing fields, and are copied
            // in host byte order. BitConverter yields 4 bytes for both int and float, so the fixed
            // pos += 4 stays in step with tmp.Length.
            Byte[] tmp = BitConverter.GetBytes(this.send_val_1_var);
            Buffer.BlockCopy(tmp, 0, ba, pos, tmp.Length); pos += 4;
            tmp = BitConverter.GetBytes(this.send_val_2_var);
            Buffer.BlockCopy(tmp, 0, ba, pos, tmp.Length); pos += 4;
            tmp = BitConverter.GetBytes(this.send_val_3_var);
            Buffer.BlockCopy(tmp, 0, ba, pos, tmp.Length); pos += 4;
            tmp = BitConverter.GetBytes(this.send_val_4_var);
            Buffer.BlockCopy(tmp, 0, ba, pos, tmp.Length); pos += 4;
            tmp = BitConverter.GetBytes(this.read_val_1_var);
            Buffer.BlockCopy(tmp, 0, ba, pos, tmp.Length); pos += 4;
            tmp = BitConverter.GetBytes(this.read_val_2_var);
            Buffer.BlockCopy(tmp, 0, ba, pos, tmp.Length); pos += 4;
            tmp = BitConverter.GetBytes(this.read_val_3_var);
            Buffer.BlockCopy(tmp, 0, ba, pos, tmp.Length); pos += 4;
            tmp = BitConverter.GetBytes(this.read_val_4_var);
            Buffer.BlockCopy(tmp, 0, ba, pos, tmp.Length); pos += 4;            
            tmp = BitConverter.GetBytes(this.cnt_var);
            Buffer.BlockCopy(tmp, 0, ba, pos, tmp.Length); pos += 4;
            tmp = BitConverter.GetBytes(this.timecode_var);
            Buffer.BlockCopy(tmp, 0, ba, pos, tmp.Length); pos += 4;
            tmp = BitConverter.GetBytes(this.default_1_var);
            Buffer.BlockCopy(tmp, 0, ba, pos, tmp.Length); pos += 4;
            tmp = BitConverter.GetBytes(this.default_2_var);
            Buffer.BlockCopy(tmp, 0, ba, pos, tmp.Length); pos += 4;
            tmp = BitConverter.GetBytes(this.default_3_var);
            Buffer.BlockCopy(tmp, 0, ba, pos, tmp.Length); pos += 4;
            tmp = BitConverter.GetBytes(this.default_4_var);
            Buffer.BlockCopy(tmp, 0, ba, pos, tmp.Length); pos += 4;            

            // Wiring bytes follow the 56 value bytes in InConnectionList order. A record written
            // here and read back by InitBlockDetails therefore restores every input connection
            // unchanged.
            ba[pos] = this.Enable_Connection.BlockId;
            pos++;
            ba[pos] = this.Enable_Connection.ValSel;
            pos++;
            ba[pos] = this.Send_State1_Connection.BlockId;
            pos++;
            ba[pos] = this.Send_State1_Connection.ValSel;
            pos++;
            ba[pos] = this.Send_State2_Connection.BlockId;
            pos++;
            ba[pos] = this.Send_State2_Connection.ValSel;
            pos++;
            ba[pos] = this.Send_State3_Connection.BlockId;
            pos++;
            ba[pos] = this.Send_State3_Connection.ValSel;
            pos++;
            ba[pos] = this.Send_State4_Connection.BlockId;
            pos++;
            ba[pos] = this.Send_State4_Connection.ValSel;
            pos++;
            ba[pos] = this.Send_State5_Connection.BlockId;
            pos++;
            ba[pos] = this.Send_State5_Connection.ValSel;
            pos++;
            ba[pos] = this.Send_State6_Connection.BlockId;
            pos++;
            ba[pos] = this.Send_State6_Connection.ValSel;
            pos++;
            ba[pos] = this.Send_State7_Connection.BlockId;
            pos++;
            ba[pos] = this.Send_State7_Connection.ValSel;
            pos++;
            ba[pos] = this.Send_State8_Connection.BlockId;
            pos++;
            ba[pos] = this.Send_State8_Connection.ValSel;
            pos++;
            ba[pos] = this.Send_Val_1_Connection.BlockId;
            pos++;
            ba[pos] = this.Send_Val_1_Connection.ValSel;
            pos++;
            ba[pos] = this.Send_Val_2_Connection.BlockId;
            pos++;
            ba[pos] = this.Send_Val_2_Connection.ValSel;
            pos++;
            ba[pos] = this.Send_Val_3_Connection.BlockId;
            pos++;
            ba[pos] = this.Send_Val_3_Connection.ValSel;
            pos++;
            ba[pos] = this.Send_Val_4_Connection.BlockId;
            pos++;
            ba[pos] = this.Send_Val_4_Connection.ValSel;
            pos++;
        }



        // Digitale Eingänge

        // ENABLE --> DigiStateIn_Bit0
        public bool digin_Enable
        {
            get
            {
                return ((DigiStateIn & (1 << 0)) != 0 ? true : false);
            }
            // The setter changes DigiStateIn only when the requested state differs from the
            // current bit, and only then raises the event for this property. Nothing in it sends
            // the state to the device; WriteInValaue is the method in this class that transmits
            // DigiStateIn.
            set
            {
                bool val = ((DigiStateIn & (1 << 0)) != 0 ? true : false);
                if (value != val)
                {
                    // Setting uses |= and leaves other bits alone. Clearing ANDs with the
                    // complement masked to 0xFFFF, which also drops any bit above 15. Example:
                    // DigiStateIn 0x10003 with bit 0 cleared gives 0x0002, not 0x10002.
                    if (value)
                        DigiStateIn |= (1 << 0);
                    else
                        DigiStateIn &= ~(1 << 0) & 0xFFFF;
                    OnPropertyChanged("digin_Enable");
                }
            }
        }
        /// <summary>
        /// Reports whether the enable input is active from DigiStateIn_Bit0. The setter is empty,
        /// so assigning this property has no effect. To change the enable state, change bit 0 of
        /// DigiStateIn, for example through digin_Enable or SetInConValue with valsel 0.
        /// </summary>
        public override bool IsEnableInSet
        {
            get
            {
                return (this.DigiStateIn_Bit0 != 0);
            }
            set
            {

            }
        }

        // SEND_STATE1 --> DigiStateIn_Bit1
        public bool digin_Send_State1
        {
            get
            {
                return ((DigiStateIn & (1 << 1)) != 0 ? true : false);
            }
            // Send state1 is bit 1. All eight send-state setters follow digin_Enable's pattern
            // with only the bit number changed.
            set
            {
                bool val = ((DigiStateIn & (1 << 1)) != 0 ? true : false);
                if (value != val)
                {
                    if (value)
                        DigiStateIn |= (1 << 1);
                    else
                        DigiStateIn &= ~(1 << 1) & 0xFFFF;
                    OnPropertyChanged("digin_Send_State1");
                }
            }
        }

        // SEND_STATE2 --> DigiStateIn_Bit2
        public bool digin_Send_State2
        {
            get
            {
                return ((DigiStateIn & (1 << 2)) != 0 ? true : false);
            }
            set
            {
                bool val = ((DigiStateIn & (1 << 2)) != 0 ? true : false);
                if (value != val)
                {
                    if (value)
                        DigiStateIn |= (1 << 2);
                    else
                        DigiStateIn &= ~(1 << 2) & 0xFFFF;
                    OnPropertyChanged("digin_Send_State2");
                }
            }
        }

        // SEND_STATE3 --> DigiStateIn_Bit3
        public bool digin_Send_State3
        {
            get
            {
                return ((DigiStateIn & (1 << 3)) != 0 ? true : false);
            }
            set
            {
                bool val = ((DigiStateIn & (1 << 3)) != 0 ? true : false);
                if (value != val)
                {
                    if (value)
                        DigiStateIn |= (1 << 3);
                    else
                        DigiStateIn &= ~(1 << 3) & 0xFFFF;
                    OnPropertyChanged("digin_Send_State3");
                }
            }
        }

        // SEND_STATE4 --> DigiStateIn_Bit4
        public bool digin_Send_State4
        {
            get
            {
                return ((DigiStateIn & (1 << 4)) != 0 ? true : false);
            }
            set
            {
                bool val = ((DigiStateIn & (1 << 4)) != 0 ? true : false);
                if (value != val)
                {
                    if (value)
                        DigiStateIn |= (1 << 4);
                    else
                        DigiStateIn &= ~(1 << 4) & 0xFFFF;
                    OnPropertyChanged("digin_Send_State4");
                }
            }
        }

        // SEND_STATE5 --> DigiStateIn_Bit5
        public bool digin_Send_State5
        {
            get
            {
                return ((DigiStateIn & (1 << 5)) != 0 ? true : false);
            }
            set
            {
                bool val = ((DigiStateIn & (1 << 5)) != 0 ? true : false);
                if (value != val)
                {
                    if (value)
                        DigiStateIn |= (1 << 5);
                    else
                        DigiStateIn &= ~(1 << 5) & 0xFFFF;
                    OnPropertyChanged("digin_Send_State5");
                }
            }
        }

        // SEND_STATE6 --> DigiStateIn_Bit6
        public bool digin_Send_State6
        {
            get
            {
                return ((DigiStateIn & (1 << 6)) != 0 ? true : false);
            }
            set
            {
                bool val = ((DigiStateIn & (1 << 6)) != 0 ? true : false);
                if (value != val)
                {
                    if (value)
                        DigiStateIn |= (1 << 6);
                    else
                        DigiStateIn &= ~(1 << 6) & 0xFFFF;
                    OnPropertyChanged("digin_Send_State6");
                }
            }
        }

        // SEND_STATE7 --> DigiStateIn_Bit7
        public bool digin_Send_State7
        {
            get
            {
                return ((DigiStateIn & (1 << 7)) != 0 ? true : false);
            }
            set
            {
                bool val = ((DigiStateIn & (1 << 7)) != 0 ? true : false);
                if (value != val)
                {
                    if (value)
                        DigiStateIn |= (1 << 7);
                    else
                        DigiStateIn &= ~(1 << 7) & 0xFFFF;
                    OnPropertyChanged("digin_Send_State7");
                }
            }
        }

        // SEND_STATE8 --> DigiStateIn_Bit8
        public bool digin_Send_State8
        {
            // Send state8 uses bit 8, the first bit outside the low byte; the 0xFFFF mask used
            // when clearing still keeps it.
            get
            {
                return ((DigiStateIn & (1 << 8)) != 0 ? true : false);
            }
            set
            {
                bool val = ((DigiStateIn & (1 << 8)) != 0 ? true : false);
                if (value != val)
                {
                    if (value)
                        DigiStateIn |= (1 << 8);
                    else
                        DigiStateIn &= ~(1 << 8) & 0xFFFF;
                    OnPropertyChanged("digin_Send_State8");
                }
            }
        }






        // Digitale Ausgänge

        // READ_STATE1 --> DigiStateOut_Bit0

        public bool digout_Read_State1
        {
            // Read states are bits 0..7 of DigiStateOut and are get-only here; no member of this
            // class assigns DigiStateOut.
            get
            {
                return ((DigiStateOut & (1 << 0)) != 0 ? true : false);
            }
        }

        // READ_STATE2 --> DigiStateOut_Bit1

        public bool digout_Read_State2
        {
            get
            {
                return ((DigiStateOut & (1 << 1)) != 0 ? true : false);
            }
        }

        // READ_STATE3 --> DigiStateOut_Bit2

        public bool digout_Read_State3
        {
            get
            {
                return ((DigiStateOut & (1 << 2)) != 0 ? true : false);
            }
        }

        // READ_STATE4 --> DigiStateOut_Bit3

        public bool digout_Read_State4
        {
            get
            {
                return ((DigiStateOut & (1 << 3)) != 0 ? true : false);
            }
        }

        // READ_STATE5 --> DigiStateOut_Bit4

        public bool digout_Read_State5
        {
            get
            {
                return ((DigiStateOut & (1 << 4)) != 0 ? true : false);
            }
        }

        // READ_STATE6 --> DigiStateOut_Bit5

        public bool digout_Read_State6
        {
            get
            {
                return ((DigiStateOut & (1 << 5)) != 0 ? true : false);
            }
        }

        // READ_STATE7 --> DigiStateOut_Bit6

        public bool digout_Read_State7
        {
            get
            {
                return ((DigiStateOut & (1 << 6)) != 0 ? true : false);
            }
        }

        // READ_STATE8 --> DigiStateOut_Bit7

        public bool digout_Read_State8
        {
            // Bit 7 is the last read state; bits 8 and above of DigiStateOut are not exposed by
            // any property here.
            get
            {
                return ((DigiStateOut & (1 << 7)) != 0 ? true : false);
            }
        }

        // Eingänge
        public float send_val_1_var
        {
            get { return _send_val_1_var; }
            // On a real change the value is first written to the device as 4 bytes at Id * 200 +
            // 68, then stored and announced. With no Device or no commands object, only the local
            // copy changes. Example: Id 3 writes to address 668. Assigning an equal value returns
            // at once and sends nothing.
            set
            {
                if (_send_val_1_var != value)
                {
                    if (this.Device != null && this.Device.commands != null)
                    {
                        // Storing happens after this call, so if the device call throws, the
                        // backing field keeps its old value and no event is raised.
                        this.Device.commands.umsr_BlockSetBlockConfig((UInt32)((Id * 200) + 68), 4, BitConverter.GetBytes(value));
                    }
                    _send_val_1_var = value;
                    OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("send_val_1_var"));
                }
            }
        }
        /// <summary>
        /// Same pattern at offset 72; with Id 3 the address is 672.
        /// </summary>
        public float send_val_2_var
        {
            get { return _send_val_2_var; }
            set
            {
                if (_send_val_2_var != value)
                {
                    if (this.Device != null && this.Device.commands != null)
                    {
                        this.Device.commands.umsr_BlockSetBlockConfig((UInt32)((Id * 200) + 72), 4, BitConverter.GetBytes(value));
                    }
                    _send_val_2_var = value;
                    OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("send_val_2_var"));
                }
            }
        }
        /// <summary>
        /// Int value at offset 76. BitConverter.GetBytes(int) yields 4 bytes, the same as for the
        /// floats, so the fixed length 4 stays correct.
        /// </summary>
        public int send_val_3_var
        {
            get { return _send_val_3_var; }
            set
            {
                if (_send_val_3_var != value)
                {
                    if (this.Device != null && this.Device.commands != null)
                    {
                        this.Device.commands.umsr_BlockSetBlockConfig((UInt32)((Id * 200) + 76), 4, BitConverter.GetBytes(value));
                    }
                    _send_val_3_var = value;
                    OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("send_val_3_var"));
                }
            }
        }
        /// <summary>
        /// Offset 80, the last send value and the highest offset WriteInValaue uses for numeric
        /// inputs.
        /// </summary>
        public int send_val_4_var
        {
            get { return _send_val_4_var; }
            set
            {
                if (_send_val_4_var != value)
                {
                    if (this.Device != null && this.Device.commands != null)
                    {
                        this.Device.commands.umsr_BlockSetBlockConfig((UInt32)((Id * 200) + 80), 4, BitConverter.GetBytes(value));
                    }
                    _send_val_4_var = value;
                    OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("send_val_4_var"));
                }
            }
        }

        // Ausgänge
        public float read_val_1_var
        {
            get { return _read_val_1_var; }
            // Read values have setters that write to the device exactly like the send values, here
            // at Id * 200 + 84. BlockDataDetailsUpdate updates the backing field instead, so only
            // code that assigns the property sends anything.
            set
            {
                if (_read_val_1_var != value)
                {
                    if (this.Device != null && this.Device.commands != null)
                    {
                        this.Device.commands.umsr_BlockSetBlockConfig((UInt32)((Id * 200) + 84), 4, BitConverter.GetBytes(value));
                    }
                    _read_val_1_var = value;
                    OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("read_val_1_var"));
                }
            }
        }
        /// <summary>
        /// Float read value at offset 88; same write-then-store order as read val 1.
        /// </summary>
        public float read_val_2_var
        {
            get { return _read_val_2_var; }
            set
            {
                if (_read_val_2_var != value)
                {
                    if (this.Device != null && this.Device.commands != null)
                    {
                        this.Device.commands.umsr_BlockSetBlockConfig((UInt32)((Id * 200) + 88), 4, BitConverter.GetBytes(value));
                    }
                    _read_val_2_var = value;
                    OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("read_val_2_var"));
                }
            }
        }
        /// <summary>
        /// Int read value at offset 92.
        /// </summary>
        public int read_val_3_var
        {
            get { return _read_val_3_var; }
            set
            {
                if (_read_val_3_var != value)
                {
                    if (this.Device != null && this.Device.commands != null)
                    {
                        this.Device.commands.umsr_BlockSetBlockConfig((UInt32)((Id * 200) + 92), 4, BitConverter.GetBytes(value));
                    }
                    _read_val_3_var = value;
                    OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("read_val_3_var"));
                }
            }
        }
        /// <summary>
        /// Int read value at offset 96, the last of the read values.
        /// </summary>
        public int read_val_4_var
        {
            get { return _read_val_4_var; }
            set
            {
                if (_read_val_4_var != value)
                {
                    if (this.Device != null && this.Device.commands != null)
                    {
                        this.Device.commands.umsr_BlockSetBlockConfig((UInt32)((Id * 200) + 96), 4, BitConverter.GetBytes(value));
                    }
                    _read_val_4_var = value;
                    OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("read_val_4_var"));
                }
            }
        }
        
        /// <summary>
        /// Counter at offset 100. Assigning it writes the count to the device; a count received
        /// from the device is applied through the backing field in BlockDataDetailsUpdate, which
        /// avoids that write.
        /// </summary>
        public int cnt_var
        {
            get { return _cnt_var; }
            set
            {
                if (_cnt_var != value)
                {
                    if (this.Device != null && this.Device.commands != null)
                    {
                        this.Device.commands.umsr_BlockSetBlockConfig((UInt32)((Id * 200) + 100), 4, BitConverter.GetBytes(value));
                    }
                    _cnt_var = value;
                    OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("cnt_var"));
                }
            }
        }
        /// <summary>
        /// Time code at offset 104, handled like cnt.
        /// </summary>
        public int timecode_var
        {
            get { return _timecode_var; }
            set
            {
                if (_timecode_var != value)
                {
                    if (this.Device != null && this.Device.commands != null)
                    {
                        this.Device.commands.umsr_BlockSetBlockConfig((UInt32)((Id * 200) + 104), 4, BitConverter.GetBytes(value));
                    }
                    _timecode_var = value;
                    OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("timecode_var"));
                }
            }
        }



        /// <summary>
        /// Default for read val 1 at offset 108. The setter writes to the device at Id * 200 + 108
        /// without consulting CanEdit on Default_1_InternVarDesc.
        /// </summary>
        public float default_1_var
        {
            get { return _default_1_var; }
            set
            {
                if (_default_1_var != value)
                {
                    if (this.Device != null && this.Device.commands != null)
                    {
                        this.Device.commands.umsr_BlockSetBlockConfig((UInt32)((Id * 200) + 108), 4, BitConverter.GetBytes(value));
                    }
                    _default_1_var = value;
                    OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("default_1_var"));
                }
            }
        }
        public float default_2_var
        {
            get { return _default_2_var; }
            set
            {
                if (_default_2_var != value)
                {
                    if (this.Device != null && this.Device.commands != null)
                    {
                        this.Device.commands.umsr_BlockSetBlockConfig((UInt32)((Id * 200) + 112), 4, BitConverter.GetBytes(value));
                    }
                    _default_2_var = value;
                    OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("default_2_var"));
                }
            }
        }
        public int default_3_var
        {
            get { return _default_3_var; }
            set
            {
                if (_default_3_var != value)
                {
                    if (this.Device != null && this.Device.commands != null)
                    {
                        this.Device.commands.umsr_BlockSetBlockConfig((UInt32)((Id * 200) + 116), 4, BitConverter.GetBytes(value));
                    }
                    _default_3_var = value;
                    OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("default_3_var"));
                }
            }
        }
        public int default_4_var
        {
            get { return _default_4_var; }
            set
            {
                if (_default_4_var != value)
                {
                    if (this.Device != null && this.Device.commands != null)
                    {
                        // Offset 120 is the last value slot. With Id 255 the address is 51000 +
                        // 120 = 51120, well inside the UInt32 range.
                        this.Device.commands.umsr_BlockSetBlockConfig((UInt32)((Id * 200) + 120), 4, BitConverter.GetBytes(value));
                    }
                    _default_4_var = value;
                    OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("default_4_var"));
                }
            }
        }

        

        
        

        #region INITIALIZIING_CONNECTIONS_VARS

        /// <summary>
        /// Builds the connection arrays from the descriptor properties and derives the counts per
        /// kind. Each input is reset to BlockId 255 and ValSel 0 as it is added, so calling this
        /// discards any wiring already loaded; output descriptors are left untouched. The input
        /// list order matches the order of the wiring bytes in InitBlockDetails and
        /// GetBlockDetails.
        /// </summary>
        public void InitConnektionLists()
        {
            var _inconlist = new List<umsrBlockConnection>();
            var _outconlist = new List<umsrBlockConnection>();
            var _internvarlist = new List<umsrInternVarDesc>();

            this.Enable_Connection.BlockId = 255;
            this.Enable_Connection.ValSel = 0;
            _inconlist.Add(this.Enable_Connection);
            this.Send_State1_Connection.BlockId = 255;
            this.Send_State1_Connection.ValSel = 0;
            _inconlist.Add(this.Send_State1_Connection);
            this.Send_State2_Connection.BlockId = 255;
            this.Send_State2_Connection.ValSel = 0;
            _inconlist.Add(this.Send_State2_Connection);
            this.Send_State3_Connection.BlockId = 255;
            this.Send_State3_Connection.ValSel = 0;
            _inconlist.Add(this.Send_State3_Connection);
            this.Send_State4_Connection.BlockId = 255;
            this.Send_State4_Connection.ValSel = 0;
            _inconlist.Add(this.Send_State4_Connection);
            this.Send_State5_Connection.BlockId = 255;
            this.Send_State5_Connection.ValSel = 0;
            _inconlist.Add(this.Send_State5_Connection);
            this.Send_State6_Connection.BlockId = 255;
            this.Send_State6_Connection.ValSel = 0;
            _inconlist.Add(this.Send_State6_Connection);
            this.Send_State7_Connection.BlockId = 255;
            this.Send_State7_Connection.ValSel = 0;
            _inconlist.Add(this.Send_State7_Connection);
            this.Send_State8_Connection.BlockId = 255;
            this.Send_State8_Connection.ValSel = 0;
            _inconlist.Add(this.Send_State8_Connection);
            this.Send_Val_1_Connection.BlockId = 255;
            this.Send_Val_1_Connection.ValSel = 0;
            _inconlist.Add(this.Send_Val_1_Connection);
            this.Send_Val_2_Connection.BlockId = 255;
            this.Send_Val_2_Connection.ValSel = 0;
            _inconlist.Add(this.Send_Val_2_Connection);
            this.Send_Val_3_Connection.BlockId = 255;
            this.Send_Val_3_Connection.ValSel = 0;
            _inconlist.Add(this.Send_Val_3_Connection);
            this.Send_Val_4_Connection.BlockId = 255;
            this.Send_Val_4_Connection.ValSel = 0;
            _inconlist.Add(this.Send_Val_4_Connection);
            // Outputs are listed in pairs, each read state followed by its inverted twin, and then
            // the six numeric outputs.
            _outconlist.Add(this.Read_State1_OutConnection);
            _outconlist.Add(this.NotRead_State1_Connection);
            _outconlist.Add(this.Read_State2_OutConnection);
            _outconlist.Add(this.NotRead_State2_Connection);
            _outconlist.Add(this.Read_State3_OutConnection);
            _outconlist.Add(this.NotRead_State3_Connection);
            _outconlist.Add(this.Read_State4_OutConnection);
            _outconlist.Add(this.NotRead_State4_Connection);
            _outconlist.Add(this.Read_State5_OutConnection);
            _outconlist.Add(this.NotRead_State5_Connection);
            _outconlist.Add(this.Read_State6_OutConnection);
            _outconlist.Add(this.NotRead_State6_Connection);
            _outconlist.Add(this.Read_State7_OutConnection);
            _outconlist.Add(this.NotRead_State7_Connection);
            _outconlist.Add(this.Read_State8_OutConnection);
            _outconlist.Add(this.NotRead_State8_Connection);
            _outconlist.Add(this.Read_Val_1_OutConnection);
            _outconlist.Add(this.Read_Val_2_OutConnection);
            _outconlist.Add(this.Read_Val_3_OutConnection);
            _outconlist.Add(this.Read_Val_4_OutConnection);
            _outconlist.Add(this.Cnt_OutConnection);
            _outconlist.Add(this.Timecode_OutConnection);
            // Only the four defaults are internal variables; they are not given a parentblock
            // below.
            _internvarlist.Add(this.Default_1_InternVarDesc);
            _internvarlist.Add(this.Default_2_InternVarDesc);
            _internvarlist.Add(this.Default_3_InternVarDesc);
            _internvarlist.Add(this.Default_4_InternVarDesc);
            // The counts come from DataType. Outputs give 6 numeric (four read values, cnt, time
            // code) and 16 digital; inputs give 4 numeric and 9 digital. Adding a descriptor to a
            // list updates these counts automatically.
            this.NumericOutConnectionCount = _outconlist.Where(b => b.DataType != BlockConnectionDataTyp.dig_type).Count();
            this.NumericInConnectionCout = _inconlist.Where(b => b.DataType != BlockConnectionDataTyp.dig_type).Count();
            this.DigitalOutConnectionCount = _outconlist.Where(b => b.DataType == BlockConnectionDataTyp.dig_type).Count();
            this.DigitalInConnectionCount = _inconlist.Where(b => b.DataType == BlockConnectionDataTyp.dig_type).Count();

            // Each input and output descriptor gets a back-reference to this block.
            foreach (var _incon in _inconlist)
                _incon.parentblock = this;
            foreach (var _outcon in _outconlist)
                _outcon.parentblock = this;
            // ToArray copies the lists into new arrays that hold the same descriptor objects as
            // the properties, so a change to a descriptor is visible through both.
            this.InConnectionList = _inconlist.ToArray();
            this.OutConnectionList = _outconlist.ToArray();
            this.InternVariableList = _internvarlist.ToArray();
        }
        #endregion

        #region GET_SET_INPUT_CONNECTION_VALUE
        /// <summary>
        /// Reads an input as bool by valsel. 0..8 test the matching DigiStateIn bit, and 9..12
        /// report whether the send value is non-zero. For any other valsel it returns false without
        /// touching val, so callers have to check the result.
        /// </summary>
        public override bool GetInConValue(int valsel, ref bool val)
        {
            switch (valsel)
            {

                case 0:
                    val = ((DigiStateIn & (1 << 0)) != 0) ? true : false;
                    return true;

                case 1:
                    val = ((DigiStateIn & (1 << 1)) != 0) ? true : false;
                    return true;

                case 2:
                    val = ((DigiStateIn & (1 << 2)) != 0) ? true : false;
                    return true;

                case 3:
                    val = ((DigiStateIn & (1 << 3)) != 0) ? true : false;
                    return true;

                case 4:
                    val = ((DigiStateIn & (1 << 4)) != 0) ? true : false;
                    return true;

                case 5:
                    val = ((DigiStateIn & (1 << 5)) != 0) ? true : false;
                    return true;

                case 6:
                    val = ((DigiStateIn & (1 << 6)) != 0) ? true : false;
                    return true;

                case 7:
                    val = ((DigiStateIn & (1 << 7)) != 0) ? true : false;
                    return true;

                case 8:
                    val = ((DigiStateIn & (1 << 8)) != 0) ? true : false;
                    return true;

                // A float send value counts as true for any non-zero value, 0.0001 included.
                case 9:
                    val = send_val_1_var != 0;
                    return true;

                case 10:
                    val = send_val_2_var != 0;
                    return true;

                case 11:
                    val = send_val_3_var != 0;
                    return true;

                case 12:
                    val = send_val_4_var != 0;
                    return true;

            }
            return false;
        }
        /// <summary>
        /// Reads an input as int: bits give 1 or 0, float send values are truncated toward zero by
        /// the cast (2.9 gives 2, -2.9 gives -2), and int send values pass through unchanged.
        /// </summary>
        public override bool GetInConValue(int valsel, ref int val)
        {
            switch (valsel)
            {

                case 0:
                    val = ((DigiStateIn & (1 << 0)) != 0 ? 1 : 0);
                    return true;

                case 1:
                    val = ((DigiStateIn & (1 << 1)) != 0 ? 1 : 0);
                    return true;

                case 2:
                    val = ((DigiStateIn & (1 << 2)) != 0 ? 1 : 0);
                    return true;

                case 3:
                    val = ((DigiStateIn & (1 << 3)) != 0 ? 1 : 0);
                    return true;

                case 4:
                    val = ((DigiStateIn & (1 << 4)) != 0 ? 1 : 0);
                    return true;

                case 5:
                    val = ((DigiStateIn & (1 << 5)) != 0 ? 1 : 0);
                    return true;

                case 6:
                    val = ((DigiStateIn & (1 << 6)) != 0 ? 1 : 0);
                    return true;

                case 7:
                    val = ((DigiStateIn & (1 << 7)) != 0 ? 1 : 0);
                    return true;

                case 8:
                    val = ((DigiStateIn & (1 << 8)) != 0 ? 1 : 0);
                    return true;

                case 9:
                    val = (int)send_val_1_var;
                    return true;

                case 10:
                    val = (int)send_val_2_var;
                    return true;

                case 11:
                    val = send_val_3_var;
                    return true;

                case 12:
                    val = send_val_4_var;
                    return true;

            }
            return false;
        }
        /// <summary>
        /// Reads an input as float: bits give 1.0 or 0.0, and int values are converted. That
        /// conversion is exact only up to 16777216, so 16777217 comes back as 16777216.
        /// </summary>
        public override bool GetInConValue(int valsel, ref float val)
        {
            switch (valsel)
            {

                case 0:
                    val = ((DigiStateIn & (1 << 0)) != 0 ? 1.0F : 0.0F);
                    return true;

                case 1:
                    val = ((DigiStateIn & (1 << 1)) != 0 ? 1.0F : 0.0F);
                    return true;

                case 2:
                    val = ((DigiStateIn & (1 << 2)) != 0 ? 1.0F : 0.0F);
                    return true;

                case 3:
                    val = ((DigiStateIn & (1 << 3)) != 0 ? 1.0F : 0.0F);
                    return true;

                case 4:
                    val = ((DigiStateIn & (1 << 4)) != 0 ? 1.0F : 0.0F);
                    return true;

                case 5:
                    val = ((DigiStateIn & (1 << 5)) != 0 ? 1.0F : 0.0F);
                    return true;

                case 6:
                    val = ((DigiStateIn & (1 << 6)) != 0 ? 1.0F : 0.0F);
                    return true;

                case 7:
                    val = ((DigiStateIn & (1 << 7)) != 0 ? 1.0F : 0.0F);
                    return true;

                case 8:
                    val = ((DigiStateIn & (1 << 8)) != 0 ? 1.0F : 0.0F);
                    return true;

                case 9:
                    val = (float)send_val_1_var;
                    return true;

                case 10:
                    val = (float)send_val_2_var;
                    return true;

                case 11:
                    val = (float)send_val_3_var;
                    return true;

                case 12:
                    val = (float)send_val_4_var;
                    return true;

            }
            return false;
        }
        /// <summary>
        /// Same mapping, returning a double. An unknown valsel yields 0, which cannot be told apart
        /// from a cleared bit or a zero value, unlike the ref overloads that return false.
        /// </summary>
        public override double GetInConValue(int valsel)
        {
            switch (valsel)
            {

                case 0:
                    return ((DigiStateIn & (1 << 0)) != 0 ? 1 : 0);

                case 1:
                    return ((DigiStateIn & (1 << 1)) != 0 ? 1 : 0);

                case 2:
                    return ((DigiStateIn & (1 << 2)) != 0 ? 1 : 0);

                case 3:
                    return ((DigiStateIn & (1 << 3)) != 0 ? 1 : 0);

                case 4:
                    return ((DigiStateIn & (1 << 4)) != 0 ? 1 : 0);

                case 5:
                    return ((DigiStateIn & (1 << 5)) != 0 ? 1 : 0);

                case 6:
                    return ((DigiStateIn & (1 << 6)) != 0 ? 1 : 0);

                case 7:
                    return ((DigiStateIn & (1 << 7)) != 0 ? 1 : 0);

                case 8:
                    return ((DigiStateIn & (1 << 8)) != 0 ? 1 : 0);

                // Float and int send values both convert to double without loss.
                case 9:
                    return (double)send_val_1_var;


                case 10:
                    return (double)send_val_2_var;


                case 11:
                    return (double)send_val_3_var;


                case 12:
                    return (double)send_val_4_var;

            }
            return 0;
        }

        /// <summary>
        /// Writes an input from a bool. For 0..8 only the DigiStateIn bit changes and no event is
        /// raised. For 9..12 the value 1 or 0 goes through the send property setter, which writes
        /// to the device at once if the value changed. Unknown valsel values are ignored.
        /// </summary>
        public override void SetInConValue(int valsel, bool val)
        {
            switch (valsel)
            {

                // Same bit handling as digin_Enable: setting uses |=, and clearing also drops any
                // bit above 15.
                case 0:
                    if (val)
                        DigiStateIn |= (1 << 0);
                    else
                        DigiStateIn &= ~(1 << 0) & 0xFFFF;
                    break;

                case 1:
                    if (val)
                        DigiStateIn |= (1 << 1);
                    else
                        DigiStateIn &= ~(1 << 1) & 0xFFFF;
                    break;

                case 2:
                    if (val)
                        DigiStateIn |= (1 << 2);
                    else
                        DigiStateIn &= ~(1 << 2) & 0xFFFF;
                    break;

                case 3:
                    if (val)
                        DigiStateIn |= (1 << 3);
                    else
                        DigiStateIn &= ~(1 << 3) & 0xFFFF;
                    break;

                case 4:
                    if (val)
                        DigiStateIn |= (1 << 4);
                    else
                        DigiStateIn &= ~(1 << 4) & 0xFFFF;
                    break;

                case 5:
                    if (val)
                        DigiStateIn |= (1 << 5);
                    else
                        DigiStateIn &= ~(1 << 5) & 0xFFFF;
                    break;

                case 6:
                    if (val)
                        DigiStateIn |= (1 << 6);
                    else
                        DigiStateIn &= ~(1 << 6) & 0xFFFF;
                    break;

                case 7:
                    if (val)
                        DigiStateIn |= (1 << 7);
                    else
                        DigiStateIn &= ~(1 << 7) & 0xFFFF;
                    break;

                case 8:
                    if (val)
                        DigiStateIn |= (1 << 8);
                    else
                        DigiStateIn &= ~(1 << 8) & 0xFFFF;
                    break;

                // true maps to 1 and false to 0; for the float send values these become 1.0 and
                // 0.0.
                case 9:
                    this.send_val_1_var = (val == true) ? 1:0;
                    break;


                case 10:
                    this.send_val_2_var = (val == true) ? 1:0;
                    break;


                case 11:
                    this.send_val_3_var = (val == true) ? 1:0;
                    break;


                case 12:
                    this.send_val_4_var = (val == true) ? 1:0;
                    break;

            }
        }
        /// <summary>
        /// Writes an input from an int. For bits, any non-zero value sets the bit (5 sets it, 0
        /// clears it). For 9..12 the int is assigned to the send property and converted to float
        /// for send val 1 and 2.
        /// </summary>
        public override void SetInConValue(int valsel, int val)
        {
            switch (valsel)
            {

                case 0:
                    if (val != 0)
                        DigiStateIn |= (1 << 0);
                    else
                        DigiStateIn &= ~(1 << 0) & 0xFFFF;
                    break;

                case 1:
                    if (val != 0)
                        DigiStateIn |= (1 << 1);
                    else
                        DigiStateIn &= ~(1 << 1) & 0xFFFF;
                    break;

                case 2:
                    if (val != 0)
                        DigiStateIn |= (1 << 2);
                    else
                        DigiStateIn &= ~(1 << 2) & 0xFFFF;
                    break;

                case 3:
                    if (val != 0)
                        DigiStateIn |= (1 << 3);
                    else
                        DigiStateIn &= ~(1 << 3) & 0xFFFF;
                    break;

                case 4:
                    if (val != 0)
                        DigiStateIn |= (1 << 4);
                    else
                        DigiStateIn &= ~(1 << 4) & 0xFFFF;
                    break;

                case 5:
                    if (val != 0)
                        DigiStateIn |= (1 << 5);
                    else
                        DigiStateIn &= ~(1 << 5) & 0xFFFF;
                    break;

                case 6:
                    if (val != 0)
                        DigiStateIn |= (1 << 6);
                    else
                        DigiStateIn &= ~(1 << 6) & 0xFFFF;
                    break;

                case 7:
                    if (val != 0)
                        DigiStateIn |= (1 << 7);
                    else
                        DigiStateIn &= ~(1 << 7) & 0xFFFF;
                    break;

                case 8:
                    if (val != 0)
                        DigiStateIn |= (1 << 8);
                    else
                        DigiStateIn &= ~(1 << 8) & 0xFFFF;
                    break;

                // Assigning 0 to a send value that is already 0 sends nothing, because the setter
                // compares before writing.
                case 9:
                    this.send_val_1_var = val;
                    break;


                case 10:
                    this.send_val_2_var = val;
                    break;


                case 11:
                    this.send_val_3_var = val;
                    break;


                case 12:
                    this.send_val_4_var = val;
                    break;

            }
        }
        /// <summary>
        /// Writes an input from a float; any non-zero value sets a bit, so 0.3 sets it. Send val 3
        /// and 4 take the value truncated toward zero: 3.9 becomes 3, and a later 3.2 also becomes
        /// 3 and sends nothing, because the setter sees no change.
        /// </summary>
        public override void SetInConValue(int valsel, float val)
        {
            switch (valsel)
            {

                case 0:
                    if (val != 0)
                        DigiStateIn |= (1 << 0);
                    else
                        DigiStateIn &= ~(1 << 0) & 0xFFFF;
                    break;

                case 1:
                    if (val != 0)
                        DigiStateIn |= (1 << 1);
                    else
                        DigiStateIn &= ~(1 << 1) & 0xFFFF;
                    break;

                case 2:
                    if (val != 0)
                        DigiStateIn |= (1 << 2);
                    else
                        DigiStateIn &= ~(1 << 2) & 0xFFFF;
                    break;

                case 3:
                    if (val != 0)
                        DigiStateIn |= (1 << 3);
                    else
                        DigiStateIn &= ~(1 << 3) & 0xFFFF;
                    break;

                case 4:
                    if (val != 0)
                        DigiStateIn |= (1 << 4);
                    else
                        DigiStateIn &= ~(1 << 4) & 0xFFFF;
                    break;

                case 5:
                    if (val != 0)
                        DigiStateIn |= (1 << 5);
                    else
                        DigiStateIn &= ~(1 << 5) & 0xFFFF;
                    break;

                case 6:
                    if (val != 0)
                        DigiStateIn |= (1 << 6);
                    else
                        DigiStateIn &= ~(1 << 6) & 0xFFFF;
                    break;

                case 7:
                    if (val != 0)
                        DigiStateIn |= (1 << 7);
                    else
                        DigiStateIn &= ~(1 << 7) & 0xFFFF;
                    break;

                case 8:
                    if (val != 0)
                        DigiStateIn |= (1 << 8);
                    else
                        DigiStateIn &= ~(1 << 8) & 0xFFFF;
                    break;

                case 9:
                    this.send_val_1_var = (float)val;
                    break;


                case 10:
                    this.send_val_2_var = (float)val;
                    break;


                case 11:
                    this.send_val_3_var = (int)val;
                    break;


                case 12:
                    this.send_val_4_var = (int)val;
                    break;

            }
        }
        #endregion

        #region WRITE_INPUT_CONNECTIONS_VALUE
        /// <summary>
        /// Sends the current value behind one input valsel to the device while holding the shared
        /// DataUpdateLock. Valsel 0..8 all send the whole DigiStateIn word at
        /// DigiStateInAddrOffset, because the enable and send-state bits live in that one word;
        /// 9..12 send the 4-byte send value at its memaddr. Example: valsel 11 with Id 2 writes 4
        /// bytes at 476.
        /// </summary>
        public override void WriteInValaue(int valsel)
        {
            // Waits at most one second for the lock. If another holder keeps it longer, the method
            // returns without sending and without reporting it, so the device keeps its previous
            // value until a later call.
            if (!System.Threading.Monitor.TryEnter(umsrBlock.DataUpdateLock, 1000))
                return;

            try
            {
                // tmp stays null for a valsel outside 0..12, and the null check below turns that
                // case into a no-op.
                Byte[] tmp = null;
                int memaddr = 0;
                switch (valsel)
                {

                    // The length sent for the state word is whatever BitConverter produces for
                    // DigiStateIn's type, taken from tmp.Length rather than a fixed 4.
                    case 0:
                        tmp = BitConverter.GetBytes(this.DigiStateIn);
                        memaddr = this.DigiStateInAddrOffset;
                        break;

                    case 1:
                        tmp = BitConverter.GetBytes(this.DigiStateIn);
                        memaddr = this.DigiStateInAddrOffset;
                        break;

                    case 2:
                        tmp = BitConverter.GetBytes(this.DigiStateIn);
                        memaddr = this.DigiStateInAddrOffset;
                        break;

                    case 3:
                        tmp = BitConverter.GetBytes(this.DigiStateIn);
                        memaddr = this.DigiStateInAddrOffset;
                        break;

                    case 4:
                        tmp = BitConverter.GetBytes(this.DigiStateIn);
                        memaddr = this.DigiStateInAddrOffset;
                        break;

                    case 5:
                        tmp = BitConverter.GetBytes(this.DigiStateIn);
                        memaddr = this.DigiStateInAddrOffset;
                        break;

                    case 6:
                        tmp = BitConverter.GetBytes(this.DigiStateIn);
                        memaddr = this.DigiStateInAddrOffset;
                        break;

                    case 7:
                        tmp = BitConverter.GetBytes(this.DigiStateIn);
                        memaddr = this.DigiStateInAddrOffset;
                        break;

                    case 8:
                        tmp = BitConverter.GetBytes(this.DigiStateIn);
                        memaddr = this.DigiStateInAddrOffset;
                        break;

                    // Send values are re-sent from the current property, even when the setter
                    // already wrote the same value at assignment.
                    case 9:
                        tmp = BitConverter.GetBytes(this.send_val_1_var);
                        memaddr = this.send_val_1_var_memaddr;
                        break;

                    case 10:
                        tmp = BitConverter.GetBytes(this.send_val_2_var);
                        memaddr = this.send_val_2_var_memaddr;
                        break;

                    case 11:
                        tmp = BitConverter.GetBytes(this.send_val_3_var);
                        memaddr = this.send_val_3_var_memaddr;
                        break;

                    case 12:
                        tmp = BitConverter.GetBytes(this.send_val_4_var);
                        memaddr = this.send_val_4_var_memaddr;
                        break;

                }
                if (tmp != null)
                {
                    // The address is the block base Id * 200 plus the offset chosen above, and the
                    // length comes from tmp, so one call covers both the state word and the 4-byte
                    // values.
                    this.Device.commands.umsr_BlockSetBlockConfig((uint)((this.Id * 200) + memaddr), (uint)tmp.Length, tmp);
                }

            }
            finally
            {
                // Released in finally, so an exception from the device call still frees the lock.
                // The lock is a member of umsrBlock accessed through the type, so every block
                // instance shares it.
                System.Threading.Monitor.Exit(umsrBlock.DataUpdateLock);
            }
        }
        #endregion

        #region GET_OUTPUT_CONNECTION_VALUE
        /// <summary>
        /// Reads an output as bool by valsel. 0..7 test DigiStateOut bits 0..7, 16..23 return the
        /// negation of those same bits, 36..41 report non-zero numeric values, and 200 reports a
        /// non-zero Status. Example: DigiStateOut 0x05 gives true for 0 and 2, false for 16 and 18,
        /// and true for 17.
        /// </summary>
        public override bool GetConValue(int valsel, ref bool val)
        {
            switch (valsel)
            {

                case 0:
                    val = ((DigiStateOut & (1 << 0)) != 0 ? true : false);
                    return true;

                case 1:
                    val = ((DigiStateOut & (1 << 1)) != 0 ? true : false);
                    return true;

                case 2:
                    val = ((DigiStateOut & (1 << 2)) != 0 ? true : false);
                    return true;

                case 3:
                    val = ((DigiStateOut & (1 << 3)) != 0 ? true : false);
                    return true;

                case 4:
                    val = ((DigiStateOut & (1 << 4)) != 0 ? true : false);
                    return true;

                case 5:
                    val = ((DigiStateOut & (1 << 5)) != 0 ? true : false);
                    return true;

                case 6:
                    val = ((DigiStateOut & (1 << 6)) != 0 ? true : false);
                    return true;

                case 7:
                    val = ((DigiStateOut & (1 << 7)) != 0 ? true : false);
                    return true;

                // The inverted outputs are computed from bits 0..7; bits 16..23 of DigiStateOut
                // are not consulted, whatever the descriptors' BindingVar names say.
                case 16:
                    val = ((DigiStateOut & (1 << 0)) == 0 ? true : false);
                    return true;

                case 17:
                    val = ((DigiStateOut & (1 << 1)) == 0 ? true : false);
                    return true;

                case 18:
                    val = ((DigiStateOut & (1 << 2)) == 0 ? true : false);
                    return true;

                case 19:
                    val = ((DigiStateOut & (1 << 3)) == 0 ? true : false);
                    return true;

                case 20:
                    val = ((DigiStateOut & (1 << 4)) == 0 ? true : false);
                    return true;

                case 21:
                    val = ((DigiStateOut & (1 << 5)) == 0 ? true : false);
                    return true;

                case 22:
                    val = ((DigiStateOut & (1 << 6)) == 0 ? true : false);
                    return true;

                case 23:
                    val = ((DigiStateOut & (1 << 7)) == 0 ? true : false);
                    return true;

                // Read values count as true when non-zero, the same rule the input side uses for
                // send values.
                case 36:
                    val = read_val_1_var != 0;
                    return true;

                case 37:
                    val = read_val_2_var != 0;
                    return true;

                case 38:
                    val = read_val_3_var != 0;
                    return true;

                case 39:
                    val = read_val_4_var != 0;
                    return true;


                // Valsel 200 is the block's Status; it sits between the read values and cnt, and
                // the case order inside the switch does not affect the result.
                case 200:
                    val = Status != 0;
                    return true;

                case 40:
                    val = cnt_var != 0;
                    return true;

                case 41:
                    val = timecode_var != 0;
                    return true;

            }
            return false;
        }
        /// <summary>
        /// Int version: inverted states give 1 when the bit is clear, read val 1 and 2 are
        /// truncated toward zero, and Status is returned as is.
        /// </summary>
        public override bool GetConValue(int valsel, ref int val)
        {
            switch (valsel)
            {

                case 0:
                    val = ((DigiStateOut & (1 << 0)) != 0 ? 1 : 0);
                    return true;

                case 1:
                    val = ((DigiStateOut & (1 << 1)) != 0 ? 1 : 0);
                    return true;

                case 2:
                    val = ((DigiStateOut & (1 << 2)) != 0 ? 1 : 0);
                    return true;

                case 3:
                    val = ((DigiStateOut & (1 << 3)) != 0 ? 1 : 0);
                    return true;

                case 4:
                    val = ((DigiStateOut & (1 << 4)) != 0 ? 1 : 0);
                    return true;

                case 5:
                    val = ((DigiStateOut & (1 << 5)) != 0 ? 1 : 0);
                    return true;

                case 6:
                    val = ((DigiStateOut & (1 << 6)) != 0 ? 1 : 0);
                    return true;

                case 7:
                    val = ((DigiStateOut & (1 << 7)) != 0 ? 1 : 0);
                    return true;

                case 16:
                    val = ((DigiStateOut & (1 << 0)) == 0 ? 1 : 0);
                    return true;

                case 17:
                    val = ((DigiStateOut & (1 << 1)) == 0 ? 1 : 0);
                    return true;

                case 18:
                    val = ((DigiStateOut & (1 << 2)) == 0 ? 1 : 0);
                    return true;

                case 19:
                    val = ((DigiStateOut & (1 << 3)) == 0 ? 1 : 0);
                    return true;

                case 20:
                    val = ((DigiStateOut & (1 << 4)) == 0 ? 1 : 0);
                    return true;

                case 21:
                    val = ((DigiStateOut & (1 << 5)) == 0 ? 1 : 0);
                    return true;

                case 22:
                    val = ((DigiStateOut & (1 << 6)) == 0 ? 1 : 0);
                    return true;

                case 23:
                    val = ((DigiStateOut & (1 << 7)) == 0 ? 1 : 0);
                    return true;

                // Truncation example: a read val 1 of -0.7 gives 0, and 5.9 gives 5.
                case 36:
                    val = (int)read_val_1_var;
                    return true;

                case 37:
                    val = (int)read_val_2_var;
                    return true;

                case 38:
                    val = read_val_3_var;
                    return true;

                case 39:
                    val = read_val_4_var;
                    return true;


                case 200:
                    val = Status;
                    return true;

                case 40:
                    val = cnt_var;
                    return true;

                case 41:
                    val = timecode_var;
                    return true;

            }
            return false;
        }
        /// <summary>
        /// Float version. The inverted states are written as "bit set gives 0.0", which yields the
        /// same results as the other overloads. Int values are converted to float and lose
        /// precision above 16777216.
        /// </summary>
        public override bool GetConValue(int valsel, ref float val)
        {
            switch (valsel)
            {

                case 0:
                    val = ((DigiStateOut & (1 << 0)) != 0 ? 1.0F : 0.0F);
                    return true;

                case 1:
                    val = ((DigiStateOut & (1 << 1)) != 0 ? 1.0F : 0.0F);
                    return true;

                case 2:
                    val = ((DigiStateOut & (1 << 2)) != 0 ? 1.0F : 0.0F);
                    return true;

                case 3:
                    val = ((DigiStateOut & (1 << 3)) != 0 ? 1.0F : 0.0F);
                    return true;

                case 4:
                    val = ((DigiStateOut & (1 << 4)) != 0 ? 1.0F : 0.0F);
                    return true;

                case 5:
                    val = ((DigiStateOut & (1 << 5)) != 0 ? 1.0F : 0.0F);
                    return true;

                case 6:
                    val = ((DigiStateOut & (1 << 6)) != 0 ? 1.0F : 0.0F);
                    return true;

                case 7:
                    val = ((DigiStateOut & (1 << 7)) != 0 ? 1.0F : 0.0F);
                    return true;

                case 16:
                    val = ((DigiStateOut & (1 << 0)) != 0 ? 0.0F : 1.0F);
                    return true;

                case 17:
                    val = ((DigiStateOut & (1 << 1)) != 0 ? 0.0F : 1.0F);
                    return true;

                case 18:
                    val = ((DigiStateOut & (1 << 2)) != 0 ? 0.0F : 1.0F);
                    return true;

                case 19:
                    val = ((DigiStateOut & (1 << 3)) != 0 ? 0.0F : 1.0F);
                    return true;

                case 20:
                    val = ((DigiStateOut & (1 << 4)) != 0 ? 0.0F : 1.0F);
                    return true;

                case 21:
                    val = ((DigiStateOut & (1 << 5)) != 0 ? 0.0F : 1.0F);
                    return true;

                case 22:
                    val = ((DigiStateOut & (1 << 6)) != 0 ? 0.0F : 1.0F);
                    return true;

                case 23:
                    val = ((DigiStateOut & (1 << 7)) != 0 ? 0.0F : 1.0F);
                    return true;

                case 36:
                    val = (float)read_val_1_var;
                    return true;

                case 37:
                    val = (float)read_val_2_var;
                    return true;

                case 38:
                    val = (float)read_val_3_var;
                    return true;

                case 39:
                    val = (float)read_val_4_var;
                    return true;


                case 200:
                    val = Status;
                    return true;

                case 40:
                    val = (float)cnt_var;
                    return true;

                case 41:
                    val = (float)timecode_var;
                    return true;

            }
            return false;
        }
        #endregion

        #region GET_OUTPUT_CONNECTION_DATATYP
        /// <summary>
        /// Declares the wire type of each output valsel and has to list the same numbers
        /// GetConValue answers. Any other number, including 8..15 and 24..35, yields No.
        /// </summary>
        public override BlockConnectionDataTyp GetOutConnectionDataTyp(int valsel)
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
                    return BlockConnectionDataTyp.dig_type;
                case 16:
                    return BlockConnectionDataTyp.dig_type;
                case 17:
                    return BlockConnectionDataTyp.dig_type;
                case 18:
                    return BlockConnectionDataTyp.dig_type;
                case 19:
                    return BlockConnectionDataTyp.dig_type;
                case 20:
                    return BlockConnectionDataTyp.dig_type;
                case 21:
                    return BlockConnectionDataTyp.dig_type;
                case 22:
                    return BlockConnectionDataTyp.dig_type;
                case 23:
                    return BlockConnectionDataTyp.dig_type;
                // These types agree with the descriptors: read val 1 and 2 are float, read val 3
                // and 4 are int.
                case 36:
                    return BlockConnectionDataTyp.float_type;
                case 37:
                    return BlockConnectionDataTyp.float_type;
                case 38:
                    return BlockConnectionDataTyp.int_type;
                case 39:
                    return BlockConnectionDataTyp.int_type;
                // Status at 200 is typed int, like cnt and the time code.
                case 200:
                    return BlockConnectionDataTyp.int_type;
                case 40:
                    return BlockConnectionDataTyp.int_type;
                case 41:
                    return BlockConnectionDataTyp.int_type;

            }
            return BlockConnectionDataTyp.No;
        }
        #endregion

        #region GET_INPUT_CONNECTION_DATATYP
        /// <summary>
        /// Input types by valsel, matching the descriptors: digital for 0..8, float for 9 and 10,
        /// int for 11 and 12. Anything else yields No, including the ConIDs 32..35 of the numeric
        /// inputs.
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
                    return BlockConnectionDataTyp.dig_type;
                case 8:
                    return BlockConnectionDataTyp.dig_type;
                case 9:
                    return BlockConnectionDataTyp.float_type;
                case 10:
                    return BlockConnectionDataTyp.float_type;
                case 11:
                    return BlockConnectionDataTyp.int_type;
                case 12:
                    return BlockConnectionDataTyp.int_type;

            }
            return BlockConnectionDataTyp.No;
        }
        #endregion


    }
}
