/*
 * Mirrors one device-side function block with nine digital inputs (eight "set" bits and a reset
 * bit), nine float inputs (a consumption value and eight setpoints), five outputs and two internal
 * values, and keeps that mirror in step with the device in both directions. The constructors run
 * SetDefaults, which rebuilds the connection arrays through InitConnektionLists. A stored block
 * image is parsed by InitBlockDetails and produced by GetBlockDetails, and periodic device data is
 * merged by BlockDataDetailsUpdate. Each value's device address is the block Id times 200 plus a
 * fixed per-value offset, and every property setter sends its new value to that address at once.
 * The graph engine reads and writes the connections by a numeric valsel index through the
 * GetInConValue, SetInConValue, GetConValue and WriteInValaue overloads, and WriteInValaue pushes
 * one input to the device under a lock shared by all blocks.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using valleLia.Resources;
using valleLia.umsrSystem;

namespace valleLia.Blocks
{
    /// <summary>
    /// The block's own logic is not computed here. The class holds the last known values, sends
    /// changed inputs and settings to the device, and describes the connections to the graph so
    /// other blocks can be wired to this one.
    /// </summary>
    public class umsrBlock_Automatisierung_Verbrauchs_Schwellen : umsrBlock
    {
        #region Block Status

        /// <summary>
        /// Backing fields for the fourteen 4-byte values. InitBlockDetails and
        /// BlockDataDetailsUpdate assign these fields directly, so values arriving from the device
        /// do not pass through the setters and are not sent back to the device.
        /// </summary>
        float _consumption_var;
        /// <summary>
        /// time_in_ms and current_nr are the only int-typed values. They are read with ToInt32 and
        /// written with the int overload of GetBytes, and both take 4 bytes, so they fit the same
        /// fixed 4-byte slots as the floats.
        /// </summary>
        int _time_in_ms_var;
        int _current_nr_var;
        float _current_consum_var;
        /// <summary>
        /// The target and start values appear only through the internal-variable descriptors.
        /// GetConValue and GetInConValue have no valsel case for them, so graph connections cannot
        /// read them.
        /// </summary>
        float _target_concum_var;
        float _start_consum_var;


        /// <summary>
        /// Maps block-specific init status codes to text. Only code 16 has its own message here,
        /// and every other code is passed on to the base class unchanged.
        /// </summary>
        protected override string GetInitStatusDescription(byte code)
        {
            if (code == 16)
            {
                return API_Strings.BF_automatisierung__VERBRAUCHS_SCHWELLEN__Status_FUNCTION_UNAVAILABLE;
            }

            return base.GetInitStatusDescription(code);
        }


        #endregion

        /// <summary>
        /// All nine digital inputs share var_mem_offset_addr 60 because each one is a bit of the
        /// single DigiStateIn word. The bit number in BindingVar equals InIndex and the bit tested
        /// by the matching digin property. conection_mem_offset_addr advances by 2 per input (124,
        /// 126, …) because each input stores a BlockId byte and a ValSel byte, in the same order
        /// InitBlockDetails reads them.
        /// </summary>
        public umsrBlockConnection Set_1_Connection { get; set; } = new umsrBlockConnection
        { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = API_Strings.BF_automatisierung__VERBRAUCHS_SCHWELLEN__din__SET_1_Desc, RisingEdgeIn=true, BindingVar = "DigiStateIn_Bit0", BindingConnectionVar = nameof(Set_1_Connection), InIndex = 0, IsIn = true, Label = "set 1",conection_mem_offset_addr = 124, var_mem_offset_addr = 60, ConID = 0 };
        public umsrBlockConnection Set_2_Connection { get; set; } = new umsrBlockConnection
        { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = API_Strings.BF_automatisierung__VERBRAUCHS_SCHWELLEN__din__SET_2_Desc, RisingEdgeIn = true, BindingVar = "DigiStateIn_Bit1", BindingConnectionVar = nameof(Set_2_Connection), InIndex = 1, IsIn = true, Label = "set 2",conection_mem_offset_addr = 126, var_mem_offset_addr = 60, ConID = 1 };
        public umsrBlockConnection Set_3_Connection { get; set; } = new umsrBlockConnection
        { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = API_Strings.BF_automatisierung__VERBRAUCHS_SCHWELLEN__din__SET_3_Desc, RisingEdgeIn = true, BindingVar = "DigiStateIn_Bit2", BindingConnectionVar = nameof(Set_3_Connection), InIndex = 2, IsIn = true, Label = "set 3",conection_mem_offset_addr = 128, var_mem_offset_addr = 60, ConID = 2 };
        /// <summary>
        /// From Set_4 onward, ShowDiagramLine is set to false explicitly. Set_1 to Set_3 and the
        /// Out output leave it at the class default.
        /// </summary>
        public umsrBlockConnection Set_4_Connection { get; set; } = new umsrBlockConnection
        { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = API_Strings.BF_automatisierung__VERBRAUCHS_SCHWELLEN__din__SET_4_Desc, ShowDiagramLine = false, RisingEdgeIn = true, BindingVar = "DigiStateIn_Bit3", BindingConnectionVar = nameof(Set_4_Connection), InIndex = 3, IsIn = true, Label = "set 4",conection_mem_offset_addr = 130, var_mem_offset_addr = 60, ConID = 3 };
        public umsrBlockConnection Set_5_Connection { get; set; } = new umsrBlockConnection
        { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = API_Strings.BF_automatisierung__VERBRAUCHS_SCHWELLEN__din__SET_5_Desc, ShowDiagramLine = false, RisingEdgeIn = true, BindingVar = "DigiStateIn_Bit4", BindingConnectionVar = nameof(Set_5_Connection), InIndex = 4, IsIn = true, Label = "set 5",conection_mem_offset_addr = 132, var_mem_offset_addr = 60, ConID = 4 };
        public umsrBlockConnection Set_6_Connection { get; set; } = new umsrBlockConnection
        { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = API_Strings.BF_automatisierung__VERBRAUCHS_SCHWELLEN__din__SET_6_Desc, ShowDiagramLine = false, RisingEdgeIn = true, BindingVar = "DigiStateIn_Bit5", BindingConnectionVar = nameof(Set_6_Connection), InIndex = 5, IsIn = true, Label = "set 6",conection_mem_offset_addr = 134, var_mem_offset_addr = 60, ConID = 5 };
        public umsrBlockConnection Set_7_Connection { get; set; } = new umsrBlockConnection
        { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = API_Strings.BF_automatisierung__VERBRAUCHS_SCHWELLEN__din__SET_7_Desc, ShowDiagramLine = false, RisingEdgeIn = true, BindingVar = "DigiStateIn_Bit6", BindingConnectionVar = nameof(Set_7_Connection), InIndex = 6, IsIn = true, Label = "set 7",conection_mem_offset_addr = 136, var_mem_offset_addr = 60, ConID = 6 };
        public umsrBlockConnection Set_8_Connection { get; set; } = new umsrBlockConnection
        { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = API_Strings.BF_automatisierung__VERBRAUCHS_SCHWELLEN__din__SET_8_Desc, ShowDiagramLine = false, RisingEdgeIn = true, BindingVar = "DigiStateIn_Bit7", BindingConnectionVar = nameof(Set_8_Connection), InIndex = 7, IsIn = true, Label = "set 8",conection_mem_offset_addr = 138, var_mem_offset_addr = 60, ConID = 7 };
        /// <summary>
        /// Reset is the ninth digital input, bit 8 (mask 0x0100) of DigiStateIn. It is valsel 8 in
        /// every switch below.
        /// </summary>
        public umsrBlockConnection Reset_Connection { get; set; } = new umsrBlockConnection
        { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = API_Strings.BF_automatisierung__VERBRAUCHS_SCHWELLEN__din__RESET_Desc, ShowDiagramLine = false, RisingEdgeIn = true, BindingVar = "DigiStateIn_Bit8", BindingConnectionVar = nameof(Reset_Connection), InIndex = 8, IsIn = true, Label = "reset",conection_mem_offset_addr = 140, var_mem_offset_addr = 60, ConID = 8 };
        /// <summary>
        /// The numeric inputs use ConID 32 to 40, but their InIndex continues from the digital ones
        /// as 9 to 17. The valsel cases 9 to 17 in GetInConValue, SetInConValue and WriteInValaue
        /// line up with these InIndex values. var_mem_offset_addr 68 is the same offset used by
        /// consumption_var_memaddr and by the consumption_var setter.
        /// </summary>
        public umsrBlockConnection Consumption_Connection { get; set; } = new umsrBlockConnection
        { DataType = BlockConnectionDataTyp.float_type, DefaultValue = "0", Desc = API_Strings.BF_automatisierung__VERBRAUCHS_SCHWELLEN__nin__CONSUMPTION__Desc, ShowDiagramLine = false, BindingVar = "consumption_var", BindingConnectionVar = nameof(Consumption_Connection), InIndex = 9, IsIn = true, Label = "consumption",conection_mem_offset_addr = 142, var_mem_offset_addr = 68, ConID = 32 };
        /// <summary>
        /// Each setpoint's DefaultValue string equals its field initializer and the value
        /// SetDefaults assigns (1, 10, 50, 100, 500, 1000, 5000, 10000). A changed default must be
        /// changed in all three places to stay consistent.
        /// </summary>
        public umsrBlockConnection Setpoint_1_Connection { get; set; } = new umsrBlockConnection
        { DataType = BlockConnectionDataTyp.float_type, DefaultValue = "1", Desc = API_Strings.BF_automatisierung__VERBRAUCHS_SCHWELLEN__nin__SETPOINT_1__Desc, ShowDiagramLine = false, BindingVar = "setpoint_1_var", BindingConnectionVar = nameof(Setpoint_1_Connection), InIndex = 10, IsIn = true, Label = "setpoint 1",conection_mem_offset_addr = 144, var_mem_offset_addr = 72, ConID = 33 };
        public umsrBlockConnection Setpoint_2_Connection { get; set; } = new umsrBlockConnection
        { DataType = BlockConnectionDataTyp.float_type, DefaultValue = "10", Desc = API_Strings.BF_automatisierung__VERBRAUCHS_SCHWELLEN__nin__SETPOINT_2__Desc, ShowDiagramLine = false, BindingVar = "setpoint_2_var", BindingConnectionVar = nameof(Setpoint_2_Connection), InIndex = 11, IsIn = true, Label = "setpoint 2",conection_mem_offset_addr = 146, var_mem_offset_addr = 76 ,ConID = 34};
        public umsrBlockConnection Setpoint_3_Connection { get; set; } = new umsrBlockConnection
        { DataType = BlockConnectionDataTyp.float_type, DefaultValue = "50", Desc = API_Strings.BF_automatisierung__VERBRAUCHS_SCHWELLEN__nin__SETPOINT_3__Desc, ShowDiagramLine = false, BindingVar = "setpoint_3_var", BindingConnectionVar = nameof(Setpoint_3_Connection), InIndex = 12, IsIn = true, Label = "setpoint 3",conection_mem_offset_addr = 148, var_mem_offset_addr = 80,ConID = 35 };
        public umsrBlockConnection Setpoint_4_Connection { get; set; } = new umsrBlockConnection
        { DataType = BlockConnectionDataTyp.float_type, DefaultValue = "100", Desc = API_Strings.BF_automatisierung__VERBRAUCHS_SCHWELLEN__nin__SETPOINT_4__Desc, ShowDiagramLine = false, BindingVar = "setpoint_4_var", BindingConnectionVar = nameof(Setpoint_4_Connection), InIndex = 13, IsIn = true, Label = "setpoint 4",conection_mem_offset_addr = 150, var_mem_offset_addr = 84,ConID = 36 };
        public umsrBlockConnection Setpoint_5_Connection { get; set; } = new umsrBlockConnection
        { DataType = BlockConnectionDataTyp.float_type, DefaultValue = "500", Desc = API_Strings.BF_automatisierung__VERBRAUCHS_SCHWELLEN__nin__SETPOINT_5__Desc, ShowDiagramLine = false, BindingVar = "setpoint_5_var", BindingConnectionVar = nameof(Setpoint_5_Connection), InIndex = 14, IsIn = true, Label = "setpoint 5",conection_mem_offset_addr = 152, var_mem_offset_addr = 88 ,ConID = 37};
        public umsrBlockConnection Setpoint_6_Connection { get; set; } = new umsrBlockConnection
        { DataType = BlockConnectionDataTyp.float_type, DefaultValue = "1000", Desc = API_Strings.BF_automatisierung__VERBRAUCHS_SCHWELLEN__nin__SETPOINT_6__Desc, ShowDiagramLine = false, BindingVar = "setpoint_6_var", BindingConnectionVar = nameof(Setpoint_6_Connection), InIndex = 15, IsIn = true, Label = "setpoint 6",conection_mem_offset_addr = 154, var_mem_offset_addr = 92,ConID = 38 };
        public umsrBlockConnection Setpoint_7_Connection { get; set; } = new umsrBlockConnection
        { DataType = BlockConnectionDataTyp.float_type, DefaultValue = "5000", Desc = API_Strings.BF_automatisierung__VERBRAUCHS_SCHWELLEN__nin__SETPOINT_7__Desc, ShowDiagramLine = false, BindingVar = "setpoint_7_var", BindingConnectionVar = nameof(Setpoint_7_Connection), InIndex = 16, IsIn = true, Label = "setpoint 7",conection_mem_offset_addr = 156, var_mem_offset_addr = 96,ConID = 39 };
        /// <summary>
        /// Setpoint_8 is the last input. Its connection bytes sit at offset 158 and 159, so the
        /// stored input sources cover offsets 124 to 159: eighteen inputs of two bytes each.
        /// </summary>
        public umsrBlockConnection Setpoint_8_Connection { get; set; } = new umsrBlockConnection
        { DataType = BlockConnectionDataTyp.float_type, DefaultValue = "10000", Desc = API_Strings.BF_automatisierung__VERBRAUCHS_SCHWELLEN__nin__SETPOINT_8__Desc, ShowDiagramLine = false, BindingVar = "setpoint_8_var", BindingConnectionVar = nameof(Setpoint_8_Connection), InIndex = 17, IsIn = true, Label = "setpoint 8",conection_mem_offset_addr = 158, var_mem_offset_addr = 100 ,ConID = 40};
        /// <summary>
        /// The main output is bit 0 of DigiStateOut. GetConValue answers for it under valsel 0,
        /// which matches its ConID.
        /// </summary>
        public umsrBlockConnection Out_OutConnection { get; set; } = new umsrBlockConnection
        { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = API_Strings.BF_automatisierung__VERBRAUCHS_SCHWELLEN__dout__OUT_Desc, BindingVar = "DigiStateOut_Bit0", BindingConnectionVar = nameof(Out_OutConnection), InIndex = 0, IsIn = false, Label = "out",var_mem_offset_addr = 60, ConID = 0 };
        /// <summary>
        /// The inverted output has no bit of its own. GetConValue case 16 derives it by inverting
        /// bit 0 of DigiStateOut. BindingConnectionVar is a literal string, not nameof, so renaming
        /// this property does not update it.
        /// </summary>
        public umsrBlockConnection NotOut_Connection { get; set; } = new umsrBlockConnection
        { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = "Inverted: " + API_Strings.BF_automatisierung__VERBRAUCHS_SCHWELLEN__dout__OUT_Desc, ShowDiagramLine = false, IsNot = true, BindingVar = "DigiStateOut_Bit16", BindingConnectionVar = "NotOut_OutConnection", CanInSet = true , InIndex = 16, IsIn = false, Label = "",var_mem_offset_addr = 60, ConID = 16};
        /// <summary>
        /// The three numeric outputs use ConID and InIndex 41, 42 and 43, which are the valsel
        /// cases of GetConValue and GetOutConnectionDataTyp. Their offsets 104, 108 and 112 match
        /// the memaddr fields and the setters.
        /// </summary>
        public umsrBlockConnection Time_In_Ms_OutConnection { get; set; } = new umsrBlockConnection
        { DataType = BlockConnectionDataTyp.int_type, DefaultValue = "0", BindingConnectionVar = nameof(Time_In_Ms_OutConnection), Desc = API_Strings.BF_automatisierung__VERBRAUCHS_SCHWELLEN__nout__TIME_IN_MS__Desc, BindingVar = "time_in_ms_var", InIndex = 41, IsIn = true, Label = "time in ms",var_mem_offset_addr = 104, ConID = 41};
        public umsrBlockConnection Current_Nr_OutConnection { get; set; } = new umsrBlockConnection
        { DataType = BlockConnectionDataTyp.int_type, DefaultValue = "0", BindingConnectionVar = nameof(Current_Nr_OutConnection), Desc = API_Strings.BF_automatisierung__VERBRAUCHS_SCHWELLEN__nout__CURRENT_NR__Desc, ShowDiagramLine = false, BindingVar = "current_nr_var", InIndex = 42, IsIn = true, Label = "current nr",var_mem_offset_addr = 108 , ConID = 42};
        public umsrBlockConnection Current_Consum_OutConnection { get; set; } = new umsrBlockConnection
        { DataType = BlockConnectionDataTyp.float_type, DefaultValue = "0", BindingConnectionVar = nameof(Current_Consum_OutConnection), Desc = API_Strings.BF_automatisierung__VERBRAUCHS_SCHWELLEN__nout__CURRENT_CONSUM__Desc, ShowDiagramLine = false, BindingVar = "current_consum_var", InIndex = 43, IsIn = true, Label = "current consum",var_mem_offset_addr = 112,ConID = 43 };
        /// <summary>
        /// Internal values go into InternVariableList rather than the connection arrays, and
        /// CanEdit is false for both. Target_Concum_InternVarDesc binds to target_concum_var, which
        /// the device stores at offset 116.
        /// </summary>
        public umsrInternVarDesc Target_Concum_InternVarDesc { get; set; } = new umsrInternVarDesc
        {
            DataType = BlockConnectionDataTyp.float_type,
            DefaultValue = "0",
            BindingConnectionVar = nameof(Target_Concum_InternVarDesc),
            Desc = "",
            BindingVar = "target_concum_var",
            CanEdit = false,
            Label = "target concum"
        };
        /// <summary>
        /// Binds to start_consum_var at offset 120, the last of the fourteen 4-byte values.
        /// </summary>
        public umsrInternVarDesc Start_Consum_InternVarDesc { get; set; } = new umsrInternVarDesc
        {
            DataType = BlockConnectionDataTyp.float_type,
            DefaultValue = "0",
            BindingConnectionVar = nameof(Start_Consum_InternVarDesc),
            Desc = "",
            BindingVar = "start_consum_var",
            CanEdit = false,
            Label = "start consum"
        };

        
        



        /// <summary>
        /// Offsets of each value inside the block's device memory. The absolute device address is
        /// Id * 200 plus the offset, as WriteInValaue computes. The setters hard-code the same
        /// numbers, so changing an offset here means changing it there as well. The values run from
        /// 68 to 120 in steps of 4: fourteen values, 56 bytes, ending at 124, where the input
        /// connection bytes begin.
        /// </summary>
        public int consumption_var_memaddr = 68;
        /// <summary>
        /// These initializers equal the values SetDefaults assigns. On the first SetDefaults call
        /// each setter therefore finds the value unchanged and returns early, so construction sends
        /// no setpoint writes to the device.
        /// </summary>
        float _setpoint_1_var = 1;
        public int setpoint_1_var_memaddr = 72;
        float _setpoint_2_var = 10;
        public int setpoint_2_var_memaddr = 76;
        float _setpoint_3_var = 50;
        public int setpoint_3_var_memaddr = 80;
        float _setpoint_4_var = 100;
        public int setpoint_4_var_memaddr = 84;
        float _setpoint_5_var = 500;
        public int setpoint_5_var_memaddr = 88;
        float _setpoint_6_var = 1000;
        public int setpoint_6_var_memaddr = 92;
        float _setpoint_7_var = 5000;
        public int setpoint_7_var_memaddr = 96;
        float _setpoint_8_var = 10000;
        public int setpoint_8_var_memaddr = 100;
        /// <summary>
        /// The three numeric outputs and the two internal values follow the setpoints directly, at
        /// 104 to 120. Their order here is the order of the serialized block image.
        /// </summary>
        public int time_in_ms_var_memaddr = 104;
        public int current_nr_var_memaddr = 108;
        public int current_consum_var_memaddr = 112;
        public int target_concum_var_memaddr = 116;
        public int start_consum_var_memaddr = 120;

        /// <summary>
        /// Builds a block with default values and no Id assignment. Any setter used later addresses
        /// the device with whatever Id holds.
        /// </summary>
        public umsrBlock_Automatisierung_Verbrauchs_Schwellen(umsrDevice dev) : base(dev)
        {

            SetDefaults();
        }

        /// <summary>
        /// Id is assigned before SetDefaults because every setter SetDefaults may call computes its
        /// device address from Id. SetDefaults runs InitByExtCode with the previous ExtCode, so the
        /// code is stored afterwards and InitByExtCode runs again to apply the given value.
        /// </summary>
        public umsrBlock_Automatisierung_Verbrauchs_Schwellen(umsrDevice dev, byte id, Int32 ExtCode = 0) : base(dev)
        {
            Id = id;
            SetDefaults();
            MetaInfo.ExtCode = ExtCode;
            InitByExtCode();

        }

        /// <summary>
        /// BlockInit runs after SetDefaults, so the defaults and the connection reset in
        /// InitConnektionLists (every BlockId set to 0xff) do not overwrite what is loaded from ba.
        /// Reversing the two calls would discard the loaded data.
        /// </summary>
        public umsrBlock_Automatisierung_Verbrauchs_Schwellen(umsrDevice dev, byte id, byte[] ba) : base(dev)
        {
            Id = id;
            SetDefaults();
            BlockInit(id, ba);
            InitByExtCode();
        }

        #region Methods

        /// <summary>
        /// Resets identity, metadata, parameters, input bits and all fourteen values, then rebuilds
        /// the connection arrays. The value assignments go through the property setters. On a block
        /// whose values already differ from the defaults, each changed value is therefore sent to
        /// the device as well, provided Device and its commands are present.
        /// </summary>
        public override void SetDefaults()
        {
            // Sets the block's identity constants. BlockCode, FunctionCode and the resource
            // strings come from shared enums and resources, and BlockLabel and Label are short
            // fixed tags.
            DataLength = 64;
            BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_AUTOMATISIERUNG;
            BlockName = API_Strings.BFGroup__automatisierung__Name;
            BlockLabel = "auto";
            BlockDesc = API_Strings.BFGroup__automatisierung__Desc;
            FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_AUTOMATISIERUNG_VERBRAUCHS_SCHWELLEN;
            Name = API_Strings.BF_automatisierung__VERBRAUCHS_SCHWELLEN__Name;
            Desc = API_Strings.BF_automatisierung__VERBRAUCHS_SCHWELLEN__Desc;
            Label = "contr";
            SymbolFile = "block_image/verbrauchtrigger.png";
            SymbolFileOrg = "block_image/verbrauchtrigger.png"; 
            
            ValueVataTyp = 0x39FF;

            // MetaInfo gets a layout format, a default display name, the origin position, a height
            // of 100 and an empty unit. Any earlier placement is lost when SetDefaults runs.
            MetaInfo.Format = 3;
            MetaInfo.Name = API_Strings.BF_automatisierung__VERBRAUCHS_SCHWELLEN__DefaultName;
            MetaInfo.PosX = 0;
            MetaInfo.PosY = 0;
            MetaInfo.ImgAlt = 0;
            MetaInfo.SizeY = 100;
            MetaInfo.Unit = "";
            MetaInfo.Setting = 0xffff;

            // The parameter word is cleared. Because of the null-conditional call, no change
            // notification is raised when ParamBitField has not been created.
            Param = 0x00000000;
            ParamBitField?.AllPropertychanged();
            
            // Clears all nine digital input bits, so every set input and the reset input start
            // low.
            DigiStateIn = 0x0000;
            DigiStateIn = 0x0000;

            // Assigned through the setters, not the backing fields, so a running block is reset on
            // the device too. Assigning a value equal to the current one sends nothing.
            consumption_var = 0;

            setpoint_1_var = 1;

            setpoint_2_var = 10;

            setpoint_3_var = 50;

            setpoint_4_var = 100;

            setpoint_5_var = 500;

            setpoint_6_var = 1000;

            setpoint_7_var = 5000;

            setpoint_8_var = 10000;

            // Output values are reset here too. Their setters also write to the device, so
            // resetting a live block overwrites the device's current time, number and consumption
            // outputs.
            time_in_ms_var = 0;

            current_nr_var = 0;

            current_consum_var = 0;

            target_concum_var = 0;

            start_consum_var = 0;

            // Rebuilds InConnectionList, OutConnectionList and InternVariableList and unbinds
            // every input. It must run before any code that indexes those arrays.
            InitConnektionLists();


            // Runs last, so whatever it applies from MetaInfo.ExtCode is not undone by the
            // defaults above.
            InitByExtCode();

        }

        /// <summary>
        /// Parses a stored block image starting at pos and advances pos past it. The image holds
        /// fourteen 4-byte values (56 bytes), then a BlockId and ValSel byte for each of the
        /// eighteen inputs (36 bytes), 92 bytes in total. For example, pos 10 ends at 102. The
        /// order must mirror GetBlockDetails exactly. ba needs at least pos + 92 bytes, or
        /// BitConverter or the indexer throws partway through.
        /// </summary>
        public override void InitBlockDetails(byte id, byte[] ba, ref int pos)
        {
                           
            // BitConverter reads in the host's byte order, so the image is only portable between
            // machines with the same endianness as the producer.
            _consumption_var = BitConverter.ToSingle(ba, pos); pos += 4;
                           
            _setpoint_1_var = BitConverter.ToSingle(ba, pos); pos += 4;
                           
            _setpoint_2_var = BitConverter.ToSingle(ba, pos); pos += 4;
                           
            _setpoint_3_var = BitConverter.ToSingle(ba, pos); pos += 4;
                           
            _setpoint_4_var = BitConverter.ToSingle(ba, pos); pos += 4;
                           
            _setpoint_5_var = BitConverter.ToSingle(ba, pos); pos += 4;
                           
            _setpoint_6_var = BitConverter.ToSingle(ba, pos); pos += 4;
                           
            _setpoint_7_var = BitConverter.ToSingle(ba, pos); pos += 4;
                           
            _setpoint_8_var = BitConverter.ToSingle(ba, pos); pos += 4;
                           
            // The two int fields are read as Int32 at their fixed positions. Reading them as
            // floats would keep the byte count but reinterpret the bits.
            _time_in_ms_var = BitConverter.ToInt32(ba, pos); pos += 4;
                           
            _current_nr_var = BitConverter.ToInt32(ba, pos); pos += 4;
                           
            _current_consum_var = BitConverter.ToSingle(ba, pos); pos += 4;
                           
            _target_concum_var = BitConverter.ToSingle(ba, pos); pos += 4;
                           
            _start_consum_var = BitConverter.ToSingle(ba, pos); pos += 4;
                           
            // Only inputs store a source here. The BlockId/ValSel pair records which block and
            // which of its outputs feed this input. Outputs have no entry in this layout.
            Set_1_Connection.BlockId = ba[pos]; pos += 1;
            Set_1_Connection.ValSel = ba[pos]; pos += 1;
            Set_2_Connection.BlockId = ba[pos]; pos += 1;
            Set_2_Connection.ValSel = ba[pos]; pos += 1;
            Set_3_Connection.BlockId = ba[pos]; pos += 1;
            Set_3_Connection.ValSel = ba[pos]; pos += 1;
            Set_4_Connection.BlockId = ba[pos]; pos += 1;
            Set_4_Connection.ValSel = ba[pos]; pos += 1;
            Set_5_Connection.BlockId = ba[pos]; pos += 1;
            Set_5_Connection.ValSel = ba[pos]; pos += 1;
            Set_6_Connection.BlockId = ba[pos]; pos += 1;
            Set_6_Connection.ValSel = ba[pos]; pos += 1;
            Set_7_Connection.BlockId = ba[pos]; pos += 1;
            Set_7_Connection.ValSel = ba[pos]; pos += 1;
            Set_8_Connection.BlockId = ba[pos]; pos += 1;
            Set_8_Connection.ValSel = ba[pos]; pos += 1;
            Reset_Connection.BlockId = ba[pos]; pos += 1;
            Reset_Connection.ValSel = ba[pos]; pos += 1;
            Consumption_Connection.BlockId = ba[pos]; pos += 1;
            Consumption_Connection.ValSel = ba[pos]; pos += 1;
            Setpoint_1_Connection.BlockId = ba[pos]; pos += 1;
            Setpoint_1_Connection.ValSel = ba[pos]; pos += 1;
            Setpoint_2_Connection.BlockId = ba[pos]; pos += 1;
            Setpoint_2_Connection.ValSel = ba[pos]; pos += 1;
            Setpoint_3_Connection.BlockId = ba[pos]; pos += 1;
            Setpoint_3_Connection.ValSel = ba[pos]; pos += 1;
            Setpoint_4_Connection.BlockId = ba[pos]; pos += 1;
            Setpoint_4_Connection.ValSel = ba[pos]; pos += 1;
            Setpoint_5_Connection.BlockId = ba[pos]; pos += 1;
            Setpoint_5_Connection.ValSel = ba[pos]; pos += 1;
            Setpoint_6_Connection.BlockId = ba[pos]; pos += 1;
            Setpoint_6_Connection.ValSel = ba[pos]; pos += 1;
            Setpoint_7_Connection.BlockId = ba[pos]; pos += 1;
            Setpoint_7_Connection.ValSel = ba[pos]; pos += 1;
            Setpoint_8_Connection.BlockId = ba[pos]; pos += 1;
            Setpoint_8_Connection.ValSel = ba[pos]; pos += 1;

        }
            

        /// <summary>
        /// Merges one polling frame from the device. It reads the same fourteen values as
        /// InitBlockDetails (56 bytes, no connection bytes) and raises PropertyChanged only for
        /// values that differ. For example, with setpoint_3 at 50, an incoming 50 raises nothing
        /// and an incoming 75 stores 75 and notifies. The fields are written directly, so nothing
        /// is echoed back to the device. A NaN value never compares equal to itself, so it notifies
        /// on every frame.
        /// </summary>
        public override void BlockDataDetailsUpdate(byte[] ba, ref int pos)
        {

            // Scratch variables reused for each 4-byte read. i holds the int values and f the
            // float values.
            var i = 0;
            var f = 0f;

                // pos advances by 4 on every read whether or not the value changed, so the offsets
                // stay aligned even when nothing is updated.
                f = BitConverter.ToSingle(ba, pos); pos += 4;
                if (_consumption_var != f)
                {
                _consumption_var = f;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(consumption_var)));
                }

                f = BitConverter.ToSingle(ba, pos); pos += 4;
                if (_setpoint_1_var != f)
                {
                _setpoint_1_var = f;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(setpoint_1_var)));
                }

                f = BitConverter.ToSingle(ba, pos); pos += 4;
                if (_setpoint_2_var != f)
                {
                _setpoint_2_var = f;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(setpoint_2_var)));
                }

                f = BitConverter.ToSingle(ba, pos); pos += 4;
                if (_setpoint_3_var != f)
                {
                _setpoint_3_var = f;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(setpoint_3_var)));
                }

                                f = BitConverter.ToSingle(ba, pos); pos += 4;
                                if (_setpoint_4_var != f)
                                {
                                _setpoint_4_var = f;
                                OnPropertyChanged(new PropertyChangedEventArgs(nameof(setpoint_4_var)));
                                }

                                f = BitConverter.ToSingle(ba, pos); pos += 4;
                                if (_setpoint_5_var != f)
                                {
                                _setpoint_5_var = f;
                                OnPropertyChanged(new PropertyChangedEventArgs(nameof(setpoint_5_var)));
                                }

                                f = BitConverter.ToSingle(ba, pos); pos += 4;
                                if (_setpoint_6_var != f)
                                {
                                _setpoint_6_var = f;
                                OnPropertyChanged(new PropertyChangedEventArgs(nameof(setpoint_6_var)));
                                }

                                f = BitConverter.ToSingle(ba, pos); pos += 4;
                                if (_setpoint_7_var != f)
                                {
                                _setpoint_7_var = f;
                                OnPropertyChanged(new PropertyChangedEventArgs(nameof(setpoint_7_var)));
                                }

                                f = BitConverter.ToSingle(ba, pos); pos += 4;
                                if (_setpoint_8_var != f)
                                {
                                _setpoint_8_var = f;
                                OnPropertyChanged(new PropertyChangedEventArgs(nameof(setpoint_8_var)));
                                }


                // time_in_ms is read as Int32 at the same position where GetBlockDetails writes it
                // as an int, keeping the frame layout aligned with the serializer.
                i = BitConverter.ToInt32(ba, pos); pos += 4;
                if (_time_in_ms_var != i)
                {
                    _time_in_ms_var = i;
                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(time_in_ms_var)));
                }

                i = BitConverter.ToInt32(ba, pos); pos += 4;
                if (_current_nr_var != i)
                {
                    _current_nr_var = i;
                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(current_nr_var)));
                }

                f = BitConverter.ToSingle(ba, pos); pos += 4;
                if (_current_consum_var != f)
                {
                    _current_consum_var = f;
                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(current_consum_var)));
                }

                f = BitConverter.ToSingle(ba, pos); pos += 4;
                if (_target_concum_var != f)
                {
                    _target_concum_var = f;
                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(target_concum_var)));
                }

                // start_consum is the last value in the frame. pos ends 56 bytes after where it
                // started.
                f = BitConverter.ToSingle(ba, pos); pos += 4;
                if (_start_consum_var != f)
                {
                    _start_consum_var = f;
                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(start_consum_var)));
                }
        }
            
        /// <summary>
        /// Serializes the block into ba at pos in the exact layout InitBlockDetails parses:
        /// fourteen 4-byte values, then eighteen BlockId/ValSel pairs, 92 bytes in all, with pos
        /// advanced past them. ba must have room from pos onward, or Buffer.BlockCopy or the
        /// indexer throws. The values are read through the property getters, which return the
        /// backing fields unchanged.
        /// </summary>
        public override void GetBlockDetails(byte id, byte[] ba, ref int pos)
        {


            // prop receives a fresh 4-byte array for each value, and only its contents are copied
            // into ba.
            byte[] prop;

            // GetBytes on a float or int yields 4 bytes in host byte order, so the fixed pos += 4
            // matches prop.Length for every value here.
            prop = BitConverter.GetBytes(consumption_var);
            Buffer.BlockCopy(prop, 0, ba, pos, prop.Length);
            pos += 4;

            prop = BitConverter.GetBytes(setpoint_1_var);
            Buffer.BlockCopy(prop, 0, ba, pos, prop.Length);
            pos += 4;

            prop = BitConverter.GetBytes(setpoint_2_var);
            Buffer.BlockCopy(prop, 0, ba, pos, prop.Length);
            pos += 4;

            prop = BitConverter.GetBytes(setpoint_3_var);
            Buffer.BlockCopy(prop, 0, ba, pos, prop.Length);
            pos += 4;

                        prop = BitConverter.GetBytes(setpoint_4_var);
                        Buffer.BlockCopy(prop, 0, ba, pos, prop.Length);
                        pos += 4;

                        prop = BitConverter.GetBytes(setpoint_5_var);
                        Buffer.BlockCopy(prop, 0, ba, pos, prop.Length);
                        pos += 4;

                        prop = BitConverter.GetBytes(setpoint_6_var);
                        Buffer.BlockCopy(prop, 0, ba, pos, prop.Length);
                        pos += 4;

                        prop = BitConverter.GetBytes(setpoint_7_var);
                        Buffer.BlockCopy(prop, 0, ba, pos, prop.Length);
                        pos += 4;

                        prop = BitConverter.GetBytes(setpoint_8_var);
                        Buffer.BlockCopy(prop, 0, ba, pos, prop.Length);
                        pos += 4;


            // The int values use the Int32 overload, so their bytes are the integer's own encoding
            // and not a float encoding of it.
            prop = BitConverter.GetBytes(time_in_ms_var);
            Buffer.BlockCopy(prop, 0, ba, pos, prop.Length);
            pos += 4;

            prop = BitConverter.GetBytes(current_nr_var);
            Buffer.BlockCopy(prop, 0, ba, pos, prop.Length);
            pos += 4;

            prop = BitConverter.GetBytes(current_consum_var);
            Buffer.BlockCopy(prop, 0, ba, pos, prop.Length);
            pos += 4;

            prop = BitConverter.GetBytes(target_concum_var);
            Buffer.BlockCopy(prop, 0, ba, pos, prop.Length);
            pos += 4;

            prop = BitConverter.GetBytes(start_consum_var);
            Buffer.BlockCopy(prop, 0, ba, pos, prop.Length);
            pos += 4;

            // Writes each input's source pair in InIndex order. An input that was never wired
            // still holds BlockId 0xff and ValSel 0 from InitConnektionLists.
            ba[pos] = Set_1_Connection.BlockId; pos += 1;
            ba[pos] = Set_1_Connection.ValSel; pos += 1;
            ba[pos] = Set_2_Connection.BlockId; pos += 1;
            ba[pos] = Set_2_Connection.ValSel; pos += 1;
            ba[pos] = Set_3_Connection.BlockId; pos += 1;
            ba[pos] = Set_3_Connection.ValSel; pos += 1;
            ba[pos] = Set_4_Connection.BlockId; pos += 1;
            ba[pos] = Set_4_Connection.ValSel; pos += 1;
            ba[pos] = Set_5_Connection.BlockId; pos += 1;
            ba[pos] = Set_5_Connection.ValSel; pos += 1;
            ba[pos] = Set_6_Connection.BlockId; pos += 1;
            ba[pos] = Set_6_Connection.ValSel; pos += 1;
            ba[pos] = Set_7_Connection.BlockId; pos += 1;
            ba[pos] = Set_7_Connection.ValSel; pos += 1;
            ba[pos] = Set_8_Connection.BlockId; pos += 1;
            ba[pos] = Set_8_Connection.ValSel; pos += 1;
            ba[pos] = Reset_Connection.BlockId; pos += 1;
            ba[pos] = Reset_Connection.ValSel; pos += 1;
            ba[pos] = Consumption_Connection.BlockId; pos += 1;
            ba[pos] = Consumption_Connection.ValSel; pos += 1;
            ba[pos] = Setpoint_1_Connection.BlockId; pos += 1;
            ba[pos] = Setpoint_1_Connection.ValSel; pos += 1;
            ba[pos] = Setpoint_2_Connection.BlockId; pos += 1;
            ba[pos] = Setpoint_2_Connection.ValSel; pos += 1;
            ba[pos] = Setpoint_3_Connection.BlockId; pos += 1;
            ba[pos] = Setpoint_3_Connection.ValSel; pos += 1;
            ba[pos] = Setpoint_4_Connection.BlockId; pos += 1;
            ba[pos] = Setpoint_4_Connection.ValSel; pos += 1;
            ba[pos] = Setpoint_5_Connection.BlockId; pos += 1;
            ba[pos] = Setpoint_5_Connection.ValSel; pos += 1;
            ba[pos] = Setpoint_6_Connection.BlockId; pos += 1;
            ba[pos] = Setpoint_6_Connection.ValSel; pos += 1;
            ba[pos] = Setpoint_7_Connection.BlockId; pos += 1;
            ba[pos] = Setpoint_7_Connection.ValSel; pos += 1;
            ba[pos] = Setpoint_8_Connection.BlockId; pos += 1;
            ba[pos] = Setpoint_8_Connection.ValSel; pos += 1;
        }

        #region Properties

        /// <summary>
        /// Exposes bit 0 of DigiStateIn as a bool. The setter changes only the local word and
        /// raises a change for this property alone. Pushing the bit to the device is
        /// WriteInValaue's job. For example, with DigiStateIn 0x0005, setting false gives 0x0005
        /// &amp; 0xfffe = 0x0004.
        /// </summary>
        public bool digin_Set_1
        {
            get
            {
                return ((DigiStateIn & 0x0001) != 0);
            }
            set 
            {
                // The current bit is compared first, so assigning the value the bit already has
                // leaves DigiStateIn alone and raises no notification.
                var b = (((DigiStateIn & 0x0001) != 0));
                if (value != b)
                {
                    if (value)
                    {
                        DigiStateIn |= 0x0001;
                    }
                    else
                    {
                        DigiStateIn &= 0xfffe;
                    }
                    OnPropertyChanged(nameof(digin_Set_1));
                }
            }
        }

        /// <summary>
        /// Bit 1 (mask 0x0002). Clearing uses the complement 0xfffd, which leaves the other eight
        /// input bits unchanged.
        /// </summary>
        public bool digin_Set_2
        {
            get
            {
                return ((DigiStateIn & 0x0002) != 0);
            }
            set 
            {
                var b = (((DigiStateIn & 0x0002) != 0));
                if (value != b)
                {
                    if (value)
                    {
                        DigiStateIn |= 0x0002;
                    }
                    else
                    {
                        DigiStateIn &= 0xfffd;
                    }
                    OnPropertyChanged(nameof(digin_Set_2));
                }
            }
        }

        /// <summary>
        /// Bit 2 (mask 0x0004), with the clearing mask 0xfffb.
        /// </summary>
        public bool digin_Set_3
        {
            get
            {
                return ((DigiStateIn & 0x0004) != 0);
            }
            set 
            {
                var b = (((DigiStateIn & 0x0004) != 0));
                if (value != b)
                {
                    if (value)
                    {
                        DigiStateIn |= 0x0004;
                    }
                    else
                    {
                        DigiStateIn &= 0xfffb;
                    }
                    OnPropertyChanged(nameof(digin_Set_3));
                }
            }
        }

        /// <summary>
        /// Bit 3 (mask 0x0008), with the clearing mask 0xfff7.
        /// </summary>
        public bool digin_Set_4
        {
            get
            {
                return ((DigiStateIn & 0x0008) != 0);
            }
            set 
            {
                var b = (((DigiStateIn & 0x0008) != 0));
                if (value != b)
                {
                    if (value)
                    {
                        DigiStateIn |= 0x0008;
                    }
                    else
                    {
                        DigiStateIn &= 0xfff7;
                    }
                    OnPropertyChanged(nameof(digin_Set_4));
                }
            }
        }

        /// <summary>
        /// Bit 4 (mask 0x0010), with the clearing mask 0xffef.
        /// </summary>
        public bool digin_Set_5
        {
            get
            {
                return ((DigiStateIn & 0x0010) != 0);
            }
            set 
            {
                var b = (((DigiStateIn & 0x0010) != 0));
                if (value != b)
                {
                    if (value)
                    {
                        DigiStateIn |= 0x0010;
                    }
                    else
                    {
                        DigiStateIn &= 0xffef;
                    }
                    OnPropertyChanged(nameof(digin_Set_5));
                }
            }
        }

        /// <summary>
        /// Bit 5 (mask 0x0020), with the clearing mask 0xffdf.
        /// </summary>
        public bool digin_Set_6
        {
            get
            {
                return ((DigiStateIn & 0x0020) != 0);
            }
            set 
            {
                var b = (((DigiStateIn & 0x0020) != 0));
                if (value != b)
                {
                    if (value)
                    {
                        DigiStateIn |= 0x0020;
                    }
                    else
                    {
                        DigiStateIn &= 0xffdf;
                    }
                    OnPropertyChanged(nameof(digin_Set_6));
                }
            }
        }

        /// <summary>
        /// Bit 6 (mask 0x0040), with the clearing mask 0xffbf.
        /// </summary>
        public bool digin_Set_7
        {
            get
            {
                return ((DigiStateIn & 0x0040) != 0);
            }
            set 
            {
                var b = (((DigiStateIn & 0x0040) != 0));
                if (value != b)
                {
                    if (value)
                    {
                        DigiStateIn |= 0x0040;
                    }
                    else
                    {
                        DigiStateIn &= 0xffbf;
                    }
                    OnPropertyChanged(nameof(digin_Set_7));
                }
            }
        }

        /// <summary>
        /// Bit 7 (mask 0x0080), the last set input, with the clearing mask 0xff7f.
        /// </summary>
        public bool digin_Set_8
        {
            get
            {
                return ((DigiStateIn & 0x0080) != 0);
            }
            set 
            {
                var b = (((DigiStateIn & 0x0080) != 0));
                if (value != b)
                {
                    if (value)
                    {
                        DigiStateIn |= 0x0080;
                    }
                    else
                    {
                        DigiStateIn &= 0xff7f;
                    }
                    OnPropertyChanged(nameof(digin_Set_8));
                }
            }
        }

        /// <summary>
        /// Bit 8 (mask 0x0100), which lies in the upper byte of the word. Clearing uses 0xfeff.
        /// </summary>
        public bool digin_Reset
        {
            get
            {
                return ((DigiStateIn & 0x0100) != 0);
            }
            set 
            {
                var b = (((DigiStateIn & 0x0100) != 0));
                if (value != b)
                {
                    if (value)
                    {
                        DigiStateIn |= 0x0100;
                    }
                    else
                    {
                        DigiStateIn &= 0xfeff;
                    }
                    OnPropertyChanged(nameof(digin_Reset));
                }
            }
        }

        /// <summary>
        /// Read-only view of bit 0 of DigiStateOut. It has no setter because the output bits come
        /// from the device state.
        /// </summary>
        public bool digout_Out
        {
            get
            {
                return ((DigiStateOut & 0x0001) != 0);
            }
        }



        /// <summary>
        /// Every value property follows the same order: return if the value is unchanged, send 4
        /// bytes to the device at Id * 200 plus the value's offset, store the value, then notify.
        /// For example, on block Id 5 this one writes to 1068. With no Device or no commands, the
        /// value still changes locally and notifies, but nothing is sent. If the send throws, the
        /// field keeps its old value.
        /// </summary>
        public float consumption_var
        {
            get
            {
                return _consumption_var;
            }
            set
            {
                // Plain float equality. NaN is never equal to itself, so assigning NaN sends a
                // write every time.
                if (_consumption_var == value) return;
                if(Device != null && Device.commands != null)
                {
                    Device.commands.umsr_BlockSetBlockConfig((uint)Id * 200 + 68, 4, BitConverter.GetBytes(value));
                }
                _consumption_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(consumption_var)));
            }
        }

        /// <summary>
        /// Setpoint 1 is offset 72. For example, on block Id 0 the write goes to address 72, and on
        /// Id 2 to 472.
        /// </summary>
        public float setpoint_1_var
        {
            get
            {
                return _setpoint_1_var;
            }
            set
            {
                if (_setpoint_1_var == value) return;
                if(Device != null && Device.commands != null)
                {
                    Device.commands.umsr_BlockSetBlockConfig((uint)Id * 200 + 72, 4, BitConverter.GetBytes(value));
                }
                _setpoint_1_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(setpoint_1_var)));
            }
        }

        /// <summary>
        /// Setpoint 2 is offset 76. For example, on block Id 3 the write goes to 3 * 200 + 76 =
        /// 676.
        /// </summary>
        public float setpoint_2_var
        {
            get
            {
                return _setpoint_2_var;
            }
            set
            {
                if (_setpoint_2_var == value) return;
                if(Device != null && Device.commands != null)
                {
                    Device.commands.umsr_BlockSetBlockConfig((uint)Id * 200 + 76, 4, BitConverter.GetBytes(value));
                }
                _setpoint_2_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(setpoint_2_var)));
            }
        }

        /// <summary>
        /// Setpoint 3 is offset 80, the same as Setpoint_3_Connection's var_mem_offset_addr.
        /// </summary>
        public float setpoint_3_var
        {
            get
            {
                return _setpoint_3_var;
            }
            set
            {
                if (_setpoint_3_var == value) return;
                if(Device != null && Device.commands != null)
                {
                    Device.commands.umsr_BlockSetBlockConfig((uint)Id * 200 + 80, 4, BitConverter.GetBytes(value));
                }
                _setpoint_3_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(setpoint_3_var)));
            }
        }

                /// <summary>
                /// Setpoint 4 is offset 84. The offsets continue in 4-byte steps, one float each.
                /// </summary>
                public float setpoint_4_var
                {
                    get
                    {
                        return _setpoint_4_var;
                    }
                    set
                    {
                        if (_setpoint_4_var == value) return;
                        if (Device != null && Device.commands != null)
                        {
                            Device.commands.umsr_BlockSetBlockConfig((uint)Id * 200 + 84, 4, BitConverter.GetBytes(value));
                        }
                        _setpoint_4_var = value;
                        OnPropertyChanged(new PropertyChangedEventArgs(nameof(setpoint_4_var)));
                    }
                }

                /// <summary>
                /// Setpoint 5 is offset 88.
                /// </summary>
                public float setpoint_5_var
                {
                    get
                    {
                        return _setpoint_5_var;
                    }
                    set
                    {
                        if (_setpoint_5_var == value) return;
                        if (Device != null && Device.commands != null)
                        {
                            Device.commands.umsr_BlockSetBlockConfig((uint)Id * 200 + 88, 4, BitConverter.GetBytes(value));
                        }
                        _setpoint_5_var = value;
                        OnPropertyChanged(new PropertyChangedEventArgs(nameof(setpoint_5_var)));
                    }
                }

                /// <summary>
                /// Setpoint 6 is offset 92.
                /// </summary>
                public float setpoint_6_var
                {
                    get
                    {
                        return _setpoint_6_var;
                    }
                    set
                    {
                        if (_setpoint_6_var == value) return;
                        if (Device != null && Device.commands != null)
                        {
                            Device.commands.umsr_BlockSetBlockConfig((uint)Id * 200 + 92, 4, BitConverter.GetBytes(value));
                        }
                        _setpoint_6_var = value;
                        OnPropertyChanged(new PropertyChangedEventArgs(nameof(setpoint_6_var)));
                    }
                }

                /// <summary>
                /// Setpoint 7 is offset 96.
                /// </summary>
                public float setpoint_7_var
                {
                    get
                    {
                        return _setpoint_7_var;
                    }
                    set
                    {
                        if (_setpoint_7_var == value) return;
                        if (Device != null && Device.commands != null)
                        {
                            Device.commands.umsr_BlockSetBlockConfig((uint)Id * 200 + 96, 4, BitConverter.GetBytes(value));
                        }
                        _setpoint_7_var = value;
                        OnPropertyChanged(new PropertyChangedEventArgs(nameof(setpoint_7_var)));
                    }
                }

                /// <summary>
                /// Setpoint 8 is offset 100, the last of the nine float inputs, which cover offsets
                /// 68 to 103.
                /// </summary>
                public float setpoint_8_var
                {
                    get
                    {
                        return _setpoint_8_var;
                    }
                    set
                    {
                        if (_setpoint_8_var == value) return;
                        if (Device != null && Device.commands != null)
                        {
                            Device.commands.umsr_BlockSetBlockConfig((uint)Id * 200 + 100, 4, BitConverter.GetBytes(value));
                        }
                        _setpoint_8_var = value;
                        OnPropertyChanged(new PropertyChangedEventArgs(nameof(setpoint_8_var)));
                    }
                }


        /// <summary>
        /// Although this value is a numeric output, its setter still writes to the device at offset
        /// 104. The value is sent as a 4-byte integer, not a float.
        /// </summary>
        public int time_in_ms_var
        {
            get
            {
                return _time_in_ms_var;
            }
            set
            {
                if (_time_in_ms_var == value) return;
                if(Device != null && Device.commands != null)
                {
                    Device.commands.umsr_BlockSetBlockConfig((uint)Id * 200 + 104, 4, BitConverter.GetBytes(value));
                }
                _time_in_ms_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(time_in_ms_var)));
            }
        }

        /// <summary>
        /// Offset 108, also sent as a 4-byte integer. Assigning it locally overwrites the device's
        /// value, not just the mirror.
        /// </summary>
        public int current_nr_var
        {
            get
            {
                return _current_nr_var;
            }
            set
            {
                if (_current_nr_var == value) return;
                if(Device != null && Device.commands != null)
                {
                    Device.commands.umsr_BlockSetBlockConfig((uint)Id * 200 + 108, 4, BitConverter.GetBytes(value));
                }
                _current_nr_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(current_nr_var)));
            }
        }

        /// <summary>
        /// Offset 112, sent as a 4-byte float.
        /// </summary>
        public float current_consum_var
        {
            get
            {
                return _current_consum_var;
            }
            set
            {
                if (_current_consum_var == value) return;
                if(Device != null && Device.commands != null)
                {
                    Device.commands.umsr_BlockSetBlockConfig((uint)Id * 200 + 112, 4, BitConverter.GetBytes(value));
                }
                _current_consum_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(current_consum_var)));
            }
        }

        /// <summary>
        /// Offset 116. It is reachable from the UI only through Target_Concum_InternVarDesc, which
        /// is marked not editable.
        /// </summary>
        public float target_concum_var
        {
            get
            {
                return _target_concum_var;
            }
            set
            {
                if (_target_concum_var == value) return;
                if(Device != null && Device.commands != null)
                {
                    Device.commands.umsr_BlockSetBlockConfig((uint)Id * 200 + 116, 4, BitConverter.GetBytes(value));
                }
                _target_concum_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(target_concum_var)));
            }
        }

        /// <summary>
        /// Offset 120. Its 4 bytes end at 124, where the input connection bytes begin.
        /// </summary>
        public float start_consum_var
        {
            get
            {
                return _start_consum_var;
            }
            set
            {
                if (_start_consum_var == value) return;
                if(Device != null && Device.commands != null)
                {
                    Device.commands.umsr_BlockSetBlockConfig((uint)Id * 200 + 120, 4, BitConverter.GetBytes(value));
                }
                _start_consum_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(start_consum_var)));
            }
        }


        #endregion        

        /// <summary>
        /// Rebuilds the connection arrays from the existing descriptor objects and unbinds every
        /// input. The same instances are reused, so any reference held elsewhere stays valid, but
        /// their BlockId and ValSel are reset. The input list must be in InIndex order 0 to 17,
        /// because the arrays stand beside the valsel switches below.
        /// </summary>
        public void InitConnektionLists()
        {

            List<umsrBlockConnection> inlist = new List<umsrBlockConnection>();
            List<umsrBlockConnection> outlist = new List<umsrBlockConnection>();
            List<umsrInternVarDesc> internvarlist = new List<umsrInternVarDesc>();

            // BlockId 0xff marks an input with no source block. ValSel 0 clears the selected
            // output of that source.
            Set_1_Connection.BlockId = 0xff; Set_1_Connection.ValSel = 0;
            inlist.Add(Set_1_Connection);
            Set_2_Connection.BlockId = 0xff; Set_2_Connection.ValSel = 0;
            inlist.Add(Set_2_Connection);
            Set_3_Connection.BlockId = 0xff; Set_3_Connection.ValSel = 0;
            inlist.Add(Set_3_Connection);
            Set_4_Connection.BlockId = 0xff; Set_4_Connection.ValSel = 0;
            inlist.Add(Set_4_Connection);
            Set_5_Connection.BlockId = 0xff; Set_5_Connection.ValSel = 0;
            inlist.Add(Set_5_Connection);
            Set_6_Connection.BlockId = 0xff; Set_6_Connection.ValSel = 0;
            inlist.Add(Set_6_Connection);
            Set_7_Connection.BlockId = 0xff; Set_7_Connection.ValSel = 0;
            inlist.Add(Set_7_Connection);
            Set_8_Connection.BlockId = 0xff; Set_8_Connection.ValSel = 0;
            inlist.Add(Set_8_Connection);
            Reset_Connection.BlockId = 0xff; Reset_Connection.ValSel = 0;
            inlist.Add(Reset_Connection);
            Consumption_Connection.BlockId = 0xff; Consumption_Connection.ValSel = 0;
            inlist.Add(Consumption_Connection);
            Setpoint_1_Connection.BlockId = 0xff; Setpoint_1_Connection.ValSel = 0;
            inlist.Add(Setpoint_1_Connection);
            Setpoint_2_Connection.BlockId = 0xff; Setpoint_2_Connection.ValSel = 0;
            inlist.Add(Setpoint_2_Connection);
            Setpoint_3_Connection.BlockId = 0xff; Setpoint_3_Connection.ValSel = 0;
            inlist.Add(Setpoint_3_Connection);
            Setpoint_4_Connection.BlockId = 0xff; Setpoint_4_Connection.ValSel = 0;
            inlist.Add(Setpoint_4_Connection);
            Setpoint_5_Connection.BlockId = 0xff; Setpoint_5_Connection.ValSel = 0;
            inlist.Add(Setpoint_5_Connection);
            Setpoint_6_Connection.BlockId = 0xff; Setpoint_6_Connection.ValSel = 0;
            inlist.Add(Setpoint_6_Connection);
            Setpoint_7_Connection.BlockId = 0xff; Setpoint_7_Connection.ValSel = 0;
            inlist.Add(Setpoint_7_Connection);
            Setpoint_8_Connection.BlockId = 0xff; Setpoint_8_Connection.ValSel = 0;
            inlist.Add(Setpoint_8_Connection);

            // Outputs are listed as Out, inverted Out, then the three numeric outputs. Their
            // positions in the array do not equal their ConIDs (0, 16, 41, 42, 43).
            outlist.Add(Out_OutConnection);
            outlist.Add(NotOut_Connection);
            outlist.Add(Time_In_Ms_OutConnection);
            outlist.Add(Current_Nr_OutConnection);
            outlist.Add(Current_Consum_OutConnection);

            internvarlist.Add(Target_Concum_InternVarDesc);
            internvarlist.Add(Start_Consum_InternVarDesc);


            // Counts come from DataType alone. With this list they are 3 numeric outputs, 9
            // numeric inputs, 2 digital outputs and 9 digital inputs. Adding a connection to
            // either list updates the counts automatically.
            NumericOutConnectionCount = outlist.Where(b => b.DataType != BlockConnectionDataTyp.dig_type).Count();
            NumericInConnectionCout = inlist.Where(b => b.DataType != BlockConnectionDataTyp.dig_type).Count();
            DigitalOutConnectionCount = outlist.Where(b => b.DataType == BlockConnectionDataTyp.dig_type).Count();
            DigitalInConnectionCount = inlist.Where(b => b.DataType == BlockConnectionDataTyp.dig_type).Count();

            // Only the connection descriptors get a back-reference to this block. The
            // internal-variable descriptors are left as they are.
            foreach (var item in inlist)
                item.parentblock = this;

            foreach (var item in outlist)
                item.parentblock = this;

            // New arrays replace the previous ones on each call. A caller holding an old array
            // keeps the old contents.
            InConnectionList = inlist.ToArray();
            OutConnectionList = outlist.ToArray();
            InternVariableList = internvarlist.ToArray();
        }
        #region Connections Get / Set Values

        /// <summary>
        /// Reads input valsel as a bool. Digital inputs test their bit, and numeric inputs count as
        /// true when nonzero, so a setpoint of 0.5 reads true. An unknown valsel returns false and
        /// leaves val unchanged, so the caller must check the result.
        /// </summary>
        public override bool GetInConValue(int valsel, ref bool val)
        {
            switch (valsel)
            {
                // Cases 0 to 8 test bits 0 to 8 of DigiStateIn, the same masks as the digin
                // properties.
                case 0: val = ((DigiStateIn & 0x0001) != 0); break;
                case 1: val = ((DigiStateIn & 0x0002) != 0); break;
                case 2: val = ((DigiStateIn & 0x0004) != 0); break;
                case 3: val = ((DigiStateIn & 0x0008) != 0); break;
                case 4: val = ((DigiStateIn & 0x0010) != 0); break;
                case 5: val = ((DigiStateIn & 0x0020) != 0); break;
                case 6: val = ((DigiStateIn & 0x0040) != 0); break;
                case 7: val = ((DigiStateIn & 0x0080) != 0); break;
                case 8: val = ((DigiStateIn & 0x0100) != 0); break;
                // Cases 9 to 17 read the numeric inputs through their getters. An exact 0 is
                // false, and anything else, including a negative value or NaN, is true.
                case 9: val = (consumption_var != 0); break;
                case 10: val = (setpoint_1_var != 0); break;
                case 11: val = (setpoint_2_var != 0); break;
                case 12: val = (setpoint_3_var != 0); break;
                case 13: val = (setpoint_4_var != 0); break;
                case 14: val = (setpoint_5_var != 0); break;
                case 15: val = (setpoint_6_var != 0); break;
                case 16: val = (setpoint_7_var != 0); break;
                case 17: val = (setpoint_8_var != 0); break;
                default: return false;
            }
            return true;
        }
        
        /// <summary>
        /// Digital inputs yield 1 or 0. Numeric inputs are cast to int, which truncates toward
        /// zero: 2.7 gives 2 and -0.9 gives 0. An unknown valsel returns false with val untouched.
        /// </summary>
        public override bool GetInConValue(int valsel, ref int val)
        {
            switch (valsel)
            {
                case 0: val = ((DigiStateIn & 0x0001) != 0 ? 1 : 0); break;
                case 1: val = ((DigiStateIn & 0x0002) != 0 ? 1 : 0); break;
                case 2: val = ((DigiStateIn & 0x0004) != 0 ? 1 : 0); break;
                case 3: val = ((DigiStateIn & 0x0008) != 0 ? 1 : 0); break;
                case 4: val = ((DigiStateIn & 0x0010) != 0 ? 1 : 0); break;
                case 5: val = ((DigiStateIn & 0x0020) != 0 ? 1 : 0); break;
                case 6: val = ((DigiStateIn & 0x0040) != 0 ? 1 : 0); break;
                case 7: val = ((DigiStateIn & 0x0080) != 0 ? 1 : 0); break;
                case 8: val = ((DigiStateIn & 0x0100) != 0 ? 1 : 0); break;
                case 9: val = (int)consumption_var; break;
                case 10: val = (int)setpoint_1_var; break;
                case 11: val = (int)setpoint_2_var; break;
                case 12: val = (int)setpoint_3_var; break;
                case 13: val = (int)setpoint_4_var; break;
                case 14: val = (int)setpoint_5_var; break;
                case 15: val = (int)setpoint_6_var; break;
                case 16: val = (int)setpoint_7_var; break;
                case 17: val = (int)setpoint_8_var; break;
                default: return false;
            }
            return true;
        }

        /// <summary>
        /// Digital inputs yield 1 or 0 as float, and numeric inputs are returned as stored. The
        /// explicit float casts do not change the values.
        /// </summary>
        public override bool GetInConValue(int valsel, ref float val)
        {
            switch (valsel)
            {
                case 0: val = ((DigiStateIn & 0x0001) != 0 ? 1 : 0); break;
                case 1: val = ((DigiStateIn & 0x0002) != 0 ? 1 : 0); break;
                case 2: val = ((DigiStateIn & 0x0004) != 0 ? 1 : 0); break;
                case 3: val = ((DigiStateIn & 0x0008) != 0 ? 1 : 0); break;
                case 4: val = ((DigiStateIn & 0x0010) != 0 ? 1 : 0); break;
                case 5: val = ((DigiStateIn & 0x0020) != 0 ? 1 : 0); break;
                case 6: val = ((DigiStateIn & 0x0040) != 0 ? 1 : 0); break;
                case 7: val = ((DigiStateIn & 0x0080) != 0 ? 1 : 0); break;
                case 8: val = ((DigiStateIn & 0x0100) != 0 ? 1 : 0); break;
                case 9: val = (float)consumption_var; break;
                case 10: val = (float)setpoint_1_var; break;
                case 11: val = (float)setpoint_2_var; break;
                case 12: val = (float)setpoint_3_var; break;
                case 13: val = (float)setpoint_4_var; break;
                case 14: val = (float)setpoint_5_var; break;
                case 15: val = (float)setpoint_6_var; break;
                case 16: val = (float)setpoint_7_var; break;
                case 17: val = (float)setpoint_8_var; break;
                default: return false;
            }
            return true;
        }

        /// <summary>
        /// Returns the input as a double. An unknown valsel returns 0, which cannot be told apart
        /// from a clear bit or a zero setpoint.
        /// </summary>
        public override double GetInConValue(int valsel)
        {
            switch (valsel)
            {
                case 0: return ((DigiStateIn & 0x0001) != 0 ? 1 : 0);
                case 1: return ((DigiStateIn & 0x0002) != 0 ? 1 : 0);
                case 2: return ((DigiStateIn & 0x0004) != 0 ? 1 : 0);
                case 3: return ((DigiStateIn & 0x0008) != 0 ? 1 : 0);
                case 4: return ((DigiStateIn & 0x0010) != 0 ? 1 : 0);
                case 5: return ((DigiStateIn & 0x0020) != 0 ? 1 : 0);
                case 6: return ((DigiStateIn & 0x0040) != 0 ? 1 : 0);
                case 7: return ((DigiStateIn & 0x0080) != 0 ? 1 : 0);
                case 8: return ((DigiStateIn & 0x0100) != 0 ? 1 : 0);
                case 9: return consumption_var;
                case 10: return setpoint_1_var;
                case 11: return setpoint_2_var;
                case 12: return setpoint_3_var;
                case 13: return setpoint_4_var;
                case 14: return setpoint_5_var;
                case 15: return setpoint_6_var;
                case 16: return setpoint_7_var;
                case 17: return setpoint_8_var;
                default: return 0;
            }
        }

        /// <summary>
        /// Writes input valsel from a bool. Cases 0 to 8 change only the local DigiStateIn word and
        /// send nothing, while cases 9 to 17 go through the setters and are sent to the device
        /// immediately (true becomes 1, false 0). An unknown valsel is ignored.
        /// </summary>
        public override void SetInConValue(int valsel, bool val)
        {
            switch (valsel)
            {
                                // Each set uses OR with the bit's mask, and each clear uses AND
                                // with its complement, so the other input bits keep their state.
                                case 0: if (val) DigiStateIn |= 0x0001; else DigiStateIn &= 0xfffe; break;
                                case 1: if (val) DigiStateIn |= 0x0002; else DigiStateIn &= 0xfffd; break;
                                case 2: if (val) DigiStateIn |= 0x0004; else DigiStateIn &= 0xfffb; break;
                                case 3: if (val) DigiStateIn |= 0x0008; else DigiStateIn &= 0xfff7; break;
                                case 4: if (val) DigiStateIn |= 0x0010; else DigiStateIn &= 0xffef; break;
                                case 5: if (val) DigiStateIn |= 0x0020; else DigiStateIn &= 0xffdf; break;
                                case 6: if (val) DigiStateIn |= 0x0040; else DigiStateIn &= 0xffbf; break;
                                case 7: if (val) DigiStateIn |= 0x0080; else DigiStateIn &= 0xff7f; break;
                                case 8: if (val) DigiStateIn |= 0x0100; else DigiStateIn &= 0xfeff; break;
                                // Assigning 1 or 0 to a numeric input replaces its value. A true
                                // input turns setpoint 3's default of 50 into 1.
                                case 9: consumption_var = val ? 1 : 0; break;
                                case 10: setpoint_1_var = val ? 1 : 0; break;
                                case 11: setpoint_2_var = val ? 1 : 0; break;
                                case 12: setpoint_3_var = val ? 1 : 0; break;
                                case 13: setpoint_4_var = val ? 1 : 0; break;
                                case 14: setpoint_5_var = val ? 1 : 0; break;
                                case 15: setpoint_6_var = val ? 1 : 0; break;
                                case 16: setpoint_7_var = val ? 1 : 0; break;
                                case 17: setpoint_8_var = val ? 1 : 0; break;
            }
      
        }
        
        /// <summary>
        /// Writes input valsel from an int. For cases 0 to 8 any nonzero value sets the bit, so 7
        /// or -1 both set it. Cases 9 to 17 convert to float through the setters. Integers larger
        /// than 16777216 lose precision, for example 16777217 becomes 16777216.
        /// </summary>
        public override void SetInConValue(int valsel, int val)
        {
            switch (valsel)
            {
                                case 0: if (val != 0) DigiStateIn |= 0x0001; else DigiStateIn &= 0xfffe; break;
                                case 1: if (val != 0) DigiStateIn |= 0x0002; else DigiStateIn &= 0xfffd; break;
                                case 2: if (val != 0) DigiStateIn |= 0x0004; else DigiStateIn &= 0xfffb; break;
                                case 3: if (val != 0) DigiStateIn |= 0x0008; else DigiStateIn &= 0xfff7; break;
                                case 4: if (val != 0) DigiStateIn |= 0x0010; else DigiStateIn &= 0xffef; break;
                                case 5: if (val != 0) DigiStateIn |= 0x0020; else DigiStateIn &= 0xffdf; break;
                                case 6: if (val != 0) DigiStateIn |= 0x0040; else DigiStateIn &= 0xffbf; break;
                                case 7: if (val != 0) DigiStateIn |= 0x0080; else DigiStateIn &= 0xff7f; break;
                                case 8: if (val != 0) DigiStateIn |= 0x0100; else DigiStateIn &= 0xfeff; break;
                                case 9: consumption_var = val; break;
                                case 10: setpoint_1_var = val; break;
                                case 11: setpoint_2_var = val; break;
                                case 12: setpoint_3_var = val; break;
                                case 13: setpoint_4_var = val; break;
                                case 14: setpoint_5_var = val; break;
                                case 15: setpoint_6_var = val; break;
                                case 16: setpoint_7_var = val; break;
                                case 17: setpoint_8_var = val; break;
            }

        }
      
        /// <summary>
        /// Writes input valsel from a float. For cases 0 to 8 any nonzero value sets the bit, so
        /// 0.0001 sets it, while -0.0 compares equal to 0 and clears it. Cases 9 to 17 store the
        /// value through the setters, which send it to the device.
        /// </summary>
        public override void SetInConValue(int valsel, float val)
        {
            switch (valsel)
            {
                                case 0: if (val != 0) DigiStateIn |= 0x0001; else DigiStateIn &= 0xfffe; break;
                                case 1: if (val != 0) DigiStateIn |= 0x0002; else DigiStateIn &= 0xfffd; break;
                                case 2: if (val != 0) DigiStateIn |= 0x0004; else DigiStateIn &= 0xfffb; break;
                                case 3: if (val != 0) DigiStateIn |= 0x0008; else DigiStateIn &= 0xfff7; break;
                                case 4: if (val != 0) DigiStateIn |= 0x0010; else DigiStateIn &= 0xffef; break;
                                case 5: if (val != 0) DigiStateIn |= 0x0020; else DigiStateIn &= 0xffdf; break;
                                case 6: if (val != 0) DigiStateIn |= 0x0040; else DigiStateIn &= 0xffbf; break;
                                case 7: if (val != 0) DigiStateIn |= 0x0080; else DigiStateIn &= 0xff7f; break;
                                case 8: if (val != 0) DigiStateIn |= 0x0100; else DigiStateIn &= 0xfeff; break;
                                case 9: consumption_var = (float)val; break;
                                case 10: setpoint_1_var = (float)val; break;
                                case 11: setpoint_2_var = (float)val; break;
                                case 12: setpoint_3_var = (float)val; break;
                                case 13: setpoint_4_var = (float)val; break;
                                case 14: setpoint_5_var = (float)val; break;
                                case 15: setpoint_6_var = (float)val; break;
                                case 16: setpoint_7_var = (float)val; break;
                                case 17: setpoint_8_var = (float)val; break;
            }

        }

        /// <summary>
        /// Pushes one input's current value to the device. It waits up to 1000 ms for the lock
        /// shared by all blocks and returns without sending anything if the lock cannot be taken.
        /// For example, on block Id 4 valsel 12 sends setpoint_3 to 4 * 200 + 80 = 880.
        /// </summary>
        public override void WriteInValaue(int valsel)
        {

            if (!System.Threading.Monitor.TryEnter(umsrBlock.DataUpdateLock, 1000))
                return;
            try
            {
                byte[] ba = null;
                int adr = 0;
                switch (valsel)
                {
                                    // Any of the nine digital inputs sends the whole DigiStateIn
                                    // word to DigiStateInAddrOffset, so the current state of every
                                    // other input bit is written with it. The byte count follows
                                    // the size of DigiStateIn.
                                    case 0: ba = BitConverter.GetBytes(DigiStateIn); adr = DigiStateInAddrOffset; break;
                                    case 1: ba = BitConverter.GetBytes(DigiStateIn); adr = DigiStateInAddrOffset; break;
                                    case 2: ba = BitConverter.GetBytes(DigiStateIn); adr = DigiStateInAddrOffset; break;
                                    case 3: ba = BitConverter.GetBytes(DigiStateIn); adr = DigiStateInAddrOffset; break;
                                    case 4: ba = BitConverter.GetBytes(DigiStateIn); adr = DigiStateInAddrOffset; break;
                                    case 5: ba = BitConverter.GetBytes(DigiStateIn); adr = DigiStateInAddrOffset; break;
                                    case 6: ba = BitConverter.GetBytes(DigiStateIn); adr = DigiStateInAddrOffset; break;
                                    case 7: ba = BitConverter.GetBytes(DigiStateIn); adr = DigiStateInAddrOffset; break;
                                    case 8: ba = BitConverter.GetBytes(DigiStateIn); adr = DigiStateInAddrOffset; break;
                                    // Numeric inputs send 4 bytes to their memaddr field. These
                                    // cases read the public memaddr fields, while the setters use
                                    // literal offsets.
                                    case 9: ba = BitConverter.GetBytes(consumption_var); adr = consumption_var_memaddr; break;
                                    case 10: ba = BitConverter.GetBytes(setpoint_1_var); adr = setpoint_1_var_memaddr; break;
                                    case 11: ba = BitConverter.GetBytes(setpoint_2_var); adr = setpoint_2_var_memaddr; break;
                                    case 12: ba = BitConverter.GetBytes(setpoint_3_var); adr = setpoint_3_var_memaddr; break;
                                    case 13: ba = BitConverter.GetBytes(setpoint_4_var); adr = setpoint_4_var_memaddr; break;
                                    case 14: ba = BitConverter.GetBytes(setpoint_5_var); adr = setpoint_5_var_memaddr; break;
                                    case 15: ba = BitConverter.GetBytes(setpoint_6_var); adr = setpoint_6_var_memaddr; break;
                                    case 16: ba = BitConverter.GetBytes(setpoint_7_var); adr = setpoint_7_var_memaddr; break;
                                    case 17: ba = BitConverter.GetBytes(setpoint_8_var); adr = setpoint_8_var_memaddr; break;
                }

                // An unknown valsel leaves ba null, so nothing is sent.
                if (ba != null)
                    Device.commands.umsr_BlockSetBlockConfig((uint)Id * 200 + (uint)adr, (uint)ba.Length, ba);
            }
            finally
            {
                // Released in finally, so a throwing send cannot leave the shared lock held for
                // every other block.
                System.Threading.Monitor.Exit(umsrBlock.DataUpdateLock);
            }
        }

        /// <summary>
        /// Reads output valsel as a bool. Case 200 reports whether the block's Status is nonzero.
        /// Case 16 is the inverse of bit 0, so it is true whenever Out is low. Numeric outputs
        /// count as true when nonzero. An unknown valsel returns false with val untouched.
        /// </summary>
        public override bool GetConValue(int valsel, ref bool val)
        {
            switch (valsel)
            {
                case 200: val = this.Status != 0; break;
                case 0: val = ((DigiStateOut & 0x0001) != 0); break;
                case 16: val = ((DigiStateOut & 0x0001) == 0); break;
                case 41: val = (time_in_ms_var != 0); break;
                case 42: val = (current_nr_var != 0); break;
                case 43: val = (current_consum_var != 0); break;
                default: return false;
            }
            return true;
        }

        /// <summary>
        /// Integer view of the outputs. Status, Out, inverted Out and the two int outputs pass
        /// through as they are, and current_consum is truncated toward zero, so 12.9 gives 12.
        /// </summary>
        public override bool GetConValue(int valsel, ref int val)
        {
            switch (valsel)
            {
                case 200: val = this.Status; break;
                case 0: val = ((DigiStateOut & 0x0001) != 0 ? 1 : 0); break;
                case 16: val = ((DigiStateOut & 0x0001) == 0 ? 1 : 0); break;
                case 41: val = time_in_ms_var; break;
                case 42: val = current_nr_var; break;
                case 43: val = (int)current_consum_var; break;
                default: return false;
            }
            return true;
        }

        /// <summary>
        /// Float view of the outputs. The int values widen to float, and current_consum is returned
        /// as stored.
        /// </summary>
        public override bool GetConValue(int valsel, ref float val)
        {
            switch (valsel)
            {
                case 200: val = this.Status; break;
                case 0: val = ((DigiStateOut & 0x0001) != 0 ? 1 : 0); break;
                case 16: val = ((DigiStateOut & 0x0001) == 0 ? 1 : 0); break;
                case 41: val = time_in_ms_var; break;
                case 42: val = current_nr_var; break;
                case 43: val = (float)current_consum_var; break;
                default: return false;
            }
            return true;
        }

        /// <summary>
        /// Output data types by valsel. They agree with the DataType of each output descriptor, and
        /// case 200 is the Status value. Any other valsel gives No, which tells the caller there is
        /// no such output.
        /// </summary>
        public override BlockConnectionDataTyp GetOutConnectionDataTyp(int valsel)
                        {
            switch (valsel)
                            {
                case 200: return BlockConnectionDataTyp.int_type;
                case 0: return BlockConnectionDataTyp.dig_type;
                case 16: return BlockConnectionDataTyp.dig_type;
                case 41: return BlockConnectionDataTyp.int_type;
                case 42: return BlockConnectionDataTyp.int_type;
                case 43: return BlockConnectionDataTyp.float_type;
                default: return BlockConnectionDataTyp.No;
            }
        }
            
        /// <summary>
        /// Input data types by valsel. Cases 0 to 8 are the digital bits and 9 to 17 the float
        /// inputs, matching InIndex and DataType of the input descriptors. Any other valsel gives
        /// No.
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
                case 11: return BlockConnectionDataTyp.float_type;
                case 12: return BlockConnectionDataTyp.float_type;
                case 13: return BlockConnectionDataTyp.float_type;
                case 14: return BlockConnectionDataTyp.float_type;
                case 15: return BlockConnectionDataTyp.float_type;
                case 16: return BlockConnectionDataTyp.float_type;
                case 17: return BlockConnectionDataTyp.float_type;
                default: return BlockConnectionDataTyp.No;
            }
            
        }
    }
    #endregion    
}    
#endregion
