/*
 * Models one RGB flow-animation function block for the block editor and keeps its settings in step
 * with the block's memory on the device. Each numeric setting has a backing field, a public
 * property whose setter sends a changed value to the device at Id * 200 plus a fixed offset, and a
 * memaddr field that holds the same offset. The four digital inputs share the DigiStateIn word,
 * and the outputs are read from DigiStateOut, current_color_var and free_count__var. Every
 * constructor runs SetDefaults, which also rebuilds the connection lists, before any byte image is
 * loaded. InitBlockDetails and GetBlockDetails read and write one shared byte layout, and
 * BlockDataDetailsUpdate refreshes only the values from a live image. The GetInConValue,
 * SetInConValue and GetConValue families map selector numbers onto these values.
 */
using System;
using System.Linq;

namespace valleLia.Blocks
{
    /// <summary>
    /// Selector numbers tie the members together. Input selectors 0 to 10 equal the InIndex of the
    /// in-connections. Output selectors 0 to 4, 16 to 20, 37 and 43 equal the ConID of the
    /// out-connections, and 200 is kept for Status. A new selector must be added to every switch
    /// that handles its direction, or it is answered as unknown.
    /// </summary>
    public class umsrBlock_Analog_Ios_RGB_Flow_Animation : umsrBlock
    {
        #region Eigenschaften
        /// <summary>
        /// Backing fields without an initializer start at zero. The fields with non-zero defaults
        /// are declared further down, next to their memaddr offsets.
        /// </summary>
        private int _bg_color_var;
        private int _current_color_var;
        private int _led_first_pos_var;
        private int _free_count__var;
        /// <summary>
        /// The only unsigned 32-bit value. It is read with ToUInt32 and written as four bytes, the
        /// same width as the signed values.
        /// </summary>
        private uint _pre_led_cnt_var;
        private int _empty_cnt_var;
        /// <summary>
        /// A single byte, in contrast to the 4-byte values. It takes exactly one byte in the block
        /// image, directly after the eleven 4-byte values.
        /// </summary>
        private byte _rgbswap_var;
        #endregion Eigenschaften

        /// <summary>
        /// Turns a status code from the block's initialisation into a text. Codes 1 to 4 and 16
        /// have texts of their own. Every other code, including 0, is handed to the base class
        /// unchanged.
        /// </summary>
        protected override string GetInitStatusDescription(byte code)
        {
            switch (code)
            {
                case 1:
                    return valleLia.Resources.API_Strings.
                    BF_analog_ios__RGB_FLOW_ANIMATION__Status_LED_RANGE_INVALID;
                case 2:
                    return valleLia.Resources.API_Strings.
                    BF_analog_ios__RGB_FLOW_ANIMATION__Status_LED_MEMORY_MISSING;
                case 3:
                    return valleLia.Resources.API_Strings.
                    BF_analog_ios__RGB_FLOW_ANIMATION__Status_LED_REALLOC_FAILED;
                case 4:
                    return valleLia.Resources.API_Strings.
                    BF_analog_ios__RGB_FLOW_ANIMATION__Status_LED_BUFFER_NOT_READY;
                case 16:
                    return valleLia.Resources.API_Strings.
                    BF_analog_ios__RGB_FLOW_ANIMATION__Status_FUNCTION_UNAVAILABLE;
                default:
                    return base.GetInitStatusDescription(code);
            }
        }
        #region Konstanten

        /// <summary>
        /// Each in-connection names the bit or variable it feeds (BindingVar), its selector
        /// (InIndex) and two offsets. The digital inputs all share var_mem_offset_addr 60, the word
        /// that holds the input bits. conection_mem_offset_addr steps by 2 from 125 because each
        /// connection stores a BlockId byte and a ValSel byte. 125 is the byte right after rgbswap
        /// at 124.
        /// </summary>
        public umsrBlockConnection Enable_Connection { get; set; } =
        new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "1",
            Desc = valleLia.Resources.API_Strings.
                BF_analog_ios__RGB_FLOW_ANIMATION__din__ENABLE_Desc,
            BindingVar = "DigiStateIn_Bit0",
            BindingConnectionVar="Enable_Connection",
            InIndex = 0,
            IsIn = true,
            Label = "enable",
            conection_mem_offset_addr = 125,
            var_mem_offset_addr = 60,
            ConID = 0
        };
        /// <summary>
        /// Together with IsEnableInSet, this marks bit 0 of DigiStateIn as the enable input. Its
        /// default "1" matches the bit that SetDefaults sets.
        /// </summary>
        public override bool HasEnableFunctionIn { get; set; } = true;
        /// <summary>
        /// Bit 1 (0x02) of DigiStateIn, with selector 1. Its connection bytes sit at 127 and 128.
        /// </summary>
        public umsrBlockConnection Dir_Connection { get; set; } =
        new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = valleLia.Resources.API_Strings.
                BF_analog_ios__RGB_FLOW_ANIMATION__din__DIR_Desc,
            BindingVar = "DigiStateIn_Bit1",
            BindingConnectionVar="Dir_Connection",
            InIndex = 1,
            IsIn = true,
            Label = "dir",
            conection_mem_offset_addr = 127,
            var_mem_offset_addr = 60,
            ConID = 1
        };
        /// <summary>
        /// The only input marked RisingEdgeIn. Selector 2 maps to bit 0x04 of DigiStateIn, and its
        /// connection bytes sit at 129 and 130.
        /// </summary>
        public umsrBlockConnection Add_Connection { get; set; } =
        new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = valleLia.Resources.API_Strings.
                BF_analog_ios__RGB_FLOW_ANIMATION__din__ADD_Desc,
            RisingEdgeIn = true,
            BindingVar = "DigiStateIn_Bit2",
            BindingConnectionVar="Add_Connection",
            InIndex = 2,
            IsIn = true,
            Label = "add",
            conection_mem_offset_addr = 129,
            var_mem_offset_addr = 60,
            ConID = 2
        };
        /// <summary>
        /// Bit 3 (0x08), the last digital input. The four digital inputs therefore take the
        /// connection slots from 125 to 132.
        /// </summary>
        public umsrBlockConnection Empty_Connection { get; set; } =
        new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = valleLia.Resources.API_Strings.
                BF_analog_ios__RGB_FLOW_ANIMATION__din__EMPTY_Desc,
            ShowDiagramLine = false,
            BindingVar = "DigiStateIn_Bit3",
            BindingConnectionVar="Empty_Connection",
            InIndex = 3,
            IsIn = true,
            Label = "empty",
            conection_mem_offset_addr = 131,
            var_mem_offset_addr = 60,
            ConID = 3
        };
        /// <summary>
        /// Numeric inputs start at InIndex 4. Each var_mem_offset_addr equals the offset that the
        /// matching property setter writes to, here 80 for color_var. Unlike the digital inputs,
        /// ConID (35 here) differs from InIndex.
        /// </summary>
        public umsrBlockConnection Color_Connection { get; set; } =
                new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.int_type,
            DefaultValue = "255",
            ShowDiagramLine = false,
            Desc = valleLia.Resources.API_Strings.
                BF_analog_ios__RGB_FLOW_ANIMATION__nin__COLOR__Desc,
            BindingVar = "color_var",
            BindingConnectionVar="Color_Connection",
            InIndex = 4,
            IsIn = true,
            Label = "color",
            conection_mem_offset_addr = 133,
            var_mem_offset_addr = 80,
            ConID = 35
        };
        /// <summary>
        /// Offset 84 follows color at 80. The next offset, 88, belongs to current_color_var, which
        /// is an output.
        /// </summary>
        public umsrBlockConnection Bg_Color_Connection { get; set; } =
                new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.int_type,
            DefaultValue = "0",
            ShowDiagramLine = false,
            Desc = valleLia.Resources.API_Strings.
                BF_analog_ios__RGB_FLOW_ANIMATION__nin__BG_COLOR__Desc,
            BindingVar = "bg_color_var",
            BindingConnectionVar="Bg_Color_Connection",
            InIndex = 5,
            IsIn = true,
            Label = "bg color",
            conection_mem_offset_addr = 135,
            var_mem_offset_addr = 84,
            ConID = 36
        };
        /// <summary>
        /// Offset 92 for time_ms_var. Its ConID 38 skips 37, which is used by the current color
        /// output.
        /// </summary>
        public umsrBlockConnection Time_Ms_Connection { get; set; } =
                new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.int_type,
            DefaultValue = "30",
            ShowDiagramLine = false,
            Desc = valleLia.Resources.API_Strings.
                BF_analog_ios__RGB_FLOW_ANIMATION__nin__TIME_MS__Desc,
            BindingVar = "time_ms_var",
            BindingConnectionVar="Time_Ms_Connection",
            InIndex = 6,
            IsIn = true,
            Label = "time ms",
            conection_mem_offset_addr = 137,
            var_mem_offset_addr = 92,
            ConID = 38
        };
        /// <summary>
        /// Offset 96, with connection bytes at 139 and 140.
        /// </summary>
        public umsrBlockConnection Fg_Led_Cnt_Connection { get; set; } =
                new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.int_type,
            DefaultValue = "1",
            ShowDiagramLine = false,
            Desc = valleLia.Resources.API_Strings.
                BF_analog_ios__RGB_FLOW_ANIMATION__nin__FG_LED_CNT__Desc,
            BindingVar = "fg_led_cnt_var",
            BindingConnectionVar="Fg_Led_Cnt_Connection",
            InIndex = 7,
            IsIn = true,
            Label = "fg led cnt",
            conection_mem_offset_addr = 139,
            var_mem_offset_addr = 96,
            ConID = 39
        };
        /// <summary>
        /// The only float input. It takes four bytes at offset 100 and is read with ToSingle, so
        /// the float overloads pass it through without conversion.
        /// </summary>
        public umsrBlockConnection Brightness_Connection { get; set; } =
                new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.float_type,
            DefaultValue = "50",
            ShowDiagramLine = false,
            Desc = valleLia.Resources.API_Strings.
                BF_analog_ios__RGB_FLOW_ANIMATION__nin__BRIGHTNESS__Desc,
            BindingVar = "brightness_var",
            BindingConnectionVar="Brightness_Connection",
            InIndex = 8,
            IsIn = true,
            Label = "brightness",
            conection_mem_offset_addr = 141,
            var_mem_offset_addr = 100,
            ConID = 40
        };
        /// <summary>
        /// Offset 104, with selector 9.
        /// </summary>
        public umsrBlockConnection Led_First_Pos_Connection { get; set; } =
                new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.int_type,
            DefaultValue = "0",
            ShowDiagramLine = false,
            Desc = valleLia.Resources.API_Strings.
                BF_analog_ios__RGB_FLOW_ANIMATION__nin__LED_FIRST_POS__Desc,
            BindingVar = "led_first_pos_var",
            BindingConnectionVar="Led_First_Pos_Connection",
            InIndex = 9,
            IsIn = true,
            Label = "led first pos",
            conection_mem_offset_addr = 143,
            var_mem_offset_addr = 104,
            ConID = 41
        };
        /// <summary>
        /// The last in-connection: selector 10, offset 108, and connection bytes at 145 and 146.
        /// Those are the last two bytes of the serialized image.
        /// </summary>
        public umsrBlockConnection Led_Cnt_Connection { get; set; } =
                new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.int_type,
            DefaultValue = "5",
            ShowDiagramLine = false,
            Desc = valleLia.Resources.API_Strings.
                BF_analog_ios__RGB_FLOW_ANIMATION__nin__LED_CNT__Desc,
            BindingVar = "led_cnt_var",
            BindingConnectionVar="Led_Cnt_Connection",
            InIndex = 10,
            IsIn = true,
            Label = "led cnt",
            conection_mem_offset_addr = 145,
            var_mem_offset_addr = 108,
            ConID = 42
        };
        /// <summary>
        /// The digital outputs are views of DigiStateOut bits 0 to 4, all at offset 60. They set no
        /// conection_mem_offset_addr.
        /// </summary>
        public umsrBlockConnection First_Pos_OutConnection { get; set; } =
        new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = valleLia.Resources.API_Strings.
                	BF_analog_ios__RGB_FLOW_ANIMATION__dout__FIRST_POS_Desc,
            BindingVar = "DigiStateOut_Bit0",
            BindingConnectionVar="First_Pos_OutConnection",
            InIndex = 0,
            IsIn = false,
            Label = "first pos",
            var_mem_offset_addr = 60,
            ConID = 0
        };
        /// <summary>
        /// Each inverted output has IsNot set and a ConID 16 higher than its plain output.
        /// GetConValue returns the complement of the same bit for it, so selector 16 reads the
        /// inverse of bit 0.
        /// </summary>
        public umsrBlockConnection NotFirst_Pos_Connection { get; set; } =
        new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = "Inverted: " + valleLia.Resources.API_Strings.
                                  BF_analog_ios__RGB_FLOW_ANIMATION__dout__FIRST_POS_Desc,
            ShowDiagramLine = false,
            IsNot = true,
            BindingVar = "DigiStateOut_Bit16",
            BindingConnectionVar="NotFirst_Pos_OutConnection",
            CanInSet = true,
            InIndex = 16,
            IsIn = false,
            Label = "",
            var_mem_offset_addr = 60,
            ConID = 16
        };
        /// <summary>
        /// Bit 1 (0x02) of DigiStateOut. Its inverted twin uses selector 17.
        /// </summary>
        public umsrBlockConnection Last_Pos_OutConnection { get; set; } =
        new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = valleLia.Resources.API_Strings.
                BF_analog_ios__RGB_FLOW_ANIMATION__dout__LAST_POS_Desc,
            ShowDiagramLine = false,
            BindingVar = "DigiStateOut_Bit1",
            BindingConnectionVar="Last_Pos_OutConnection",
            InIndex = 1,
            IsIn = false,
            Label = "last pos",
            var_mem_offset_addr = 60,
            ConID = 1
        };
        public umsrBlockConnection NotLast_Pos_Connection { get; set; } =
        new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = "Inverted: " + valleLia.Resources.API_Strings.
                                  BF_analog_ios__RGB_FLOW_ANIMATION__dout__LAST_POS_Desc,
            ShowDiagramLine = false,
            IsNot = true,
            BindingVar = "DigiStateOut_Bit17",
            BindingConnectionVar="NotLast_Pos_OutConnection",
            CanInSet = true,
            InIndex = 17,
            IsIn = false,
            Label = "",
            var_mem_offset_addr = 60,
            ConID = 17
        };
        /// <summary>
        /// Bit 2 (0x04). Its inverted twin uses selector 18.
        /// </summary>
        public umsrBlockConnection Is_Full_OutConnection { get; set; } =
        new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = valleLia.Resources.API_Strings.
                BF_analog_ios__RGB_FLOW_ANIMATION__dout__IS_FULL_Desc,
            ShowDiagramLine = false,
            BindingVar = "DigiStateOut_Bit2",
            BindingConnectionVar="Is_Full_OutConnection",
            InIndex = 2,
            IsIn = false,
            Label = "is full",
            var_mem_offset_addr = 60,
            ConID = 2
        };
        public umsrBlockConnection NotIs_Full_Connection { get; set; } =
        new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = "Inverted: " + valleLia.Resources.API_Strings.
                                  BF_analog_ios__RGB_FLOW_ANIMATION__dout__IS_FULL_Desc,
            ShowDiagramLine = false,
            IsNot = true,
            BindingVar = "DigiStateOut_Bit18",
            BindingConnectionVar="NotIs_Full_OutConnection",
            CanInSet = true,
            InIndex = 18,
            IsIn = false,
            Label = "",
            var_mem_offset_addr = 60,
            ConID = 18
        };
        /// <summary>
        /// Bit 3 (0x08). Its inverted twin uses selector 19.
        /// </summary>
        public umsrBlockConnection Is_Empty_OutConnection { get; set; } =
        new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = valleLia.Resources.API_Strings.
                BF_analog_ios__RGB_FLOW_ANIMATION__dout__IS_EMPTY_Desc,
            ShowDiagramLine = false,
            BindingVar = "DigiStateOut_Bit3",
            BindingConnectionVar="Is_Empty_OutConnection",
            InIndex = 3,
            IsIn = false,
            Label = "is empty",
            var_mem_offset_addr = 60,
            ConID = 3
        };
        public umsrBlockConnection NotIs_Empty_Connection { get; set; } =
        new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = "Inverted: " + valleLia.Resources.API_Strings.
                                  BF_analog_ios__RGB_FLOW_ANIMATION__dout__IS_EMPTY_Desc,
            ShowDiagramLine = false,
            IsNot = true,
            BindingVar = "DigiStateOut_Bit19",
            BindingConnectionVar="NotIs_Empty_OutConnection",
            CanInSet = true,
            InIndex = 19,
            IsIn = false,
            Label = "",
            var_mem_offset_addr = 60,
            ConID = 19
        };
        /// <summary>
        /// The only output marked ImpulsOut. It reads bit 4 (0x10), and its twin uses selector 20.
        /// </summary>
        public umsrBlockConnection Tact_OutConnection { get; set; } =
        new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = valleLia.Resources.API_Strings.
                BF_analog_ios__RGB_FLOW_ANIMATION__dout__TACT_Desc,
            ShowDiagramLine = false,
            BindingVar = "DigiStateOut_Bit4",
            ImpulsOut = true,
            BindingConnectionVar="Tact_OutConnection",
            InIndex = 4,
            IsIn = false,
            Label = "tact",
            var_mem_offset_addr = 60,
            ConID = 4
        };
        public umsrBlockConnection NotTact_Connection { get; set; } =
        new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = "Inverted: " + valleLia.Resources.API_Strings.
                                  BF_analog_ios__RGB_FLOW_ANIMATION__dout__TACT_Desc,
            ShowDiagramLine = false,
            IsNot = true,
            BindingVar = "DigiStateOut_Bit20",
            BindingConnectionVar="NotTact_OutConnection",
            CanInSet = true,
            InIndex = 20,
            IsIn = false,
            Label = "",
            var_mem_offset_addr = 60,
            ConID = 20
        };
        /// <summary>
        /// The numeric outputs use a ConID equal to their InIndex, 37 and 43. GetConValue answers
        /// these two selectors with current_color_var and free_count__var.
        /// </summary>
        public umsrBlockConnection Current_Color_OutConnection { get; set; } =
                new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.int_type,
            DefaultValue = "0",
            BindingConnectionVar = "Current_Color_OutConnection",
            Desc = valleLia.Resources.API_Strings.
                BF_analog_ios__RGB_FLOW_ANIMATION__nout__CURRENT_COLOR__Desc,
            BindingVar = "current_color_var",
            InIndex = 37,
            IsIn = true,
            Label = "current color",
            var_mem_offset_addr = 88,
            ConID = 37
        };
        /// <summary>
        /// Offset 112. The Label keeps the trailing space of the variable name.
        /// </summary>
        public umsrBlockConnection Free_Count__OutConnection { get; set; } =
                new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.int_type,
            DefaultValue = "0",
            BindingConnectionVar = "Free_Count__OutConnection",
            Desc = valleLia.Resources.API_Strings.
                BF_analog_ios__RGB_FLOW_ANIMATION__nout__FREE_COUNT___Desc,
            ShowDiagramLine = false,
            BindingVar = "free_count__var",
            InIndex = 43,
            IsIn = true,
            Label = "free count ",
            var_mem_offset_addr = 112,
            ConID = 43
        };
        /// <summary>
        /// Internal variables have no connection. They describe the fields at offsets 116, 120 and
        /// 124 for display, and only rgbswap is marked editable.
        /// </summary>
        public umsrInternVarDesc Pre_Led_Cnt_InternVarDesc { get; set; } = new umsrInternVarDesc()
        {
            DataType = BlockConnectionDataTyp.uint32_type,
            DefaultValue = "0",
            BindingConnectionVar = "Pre_Led_Cnt_InternVarDesc",
            Desc = "Interne Variable zur Verwaltung der Größe des Animationspuffers.",
            BindingVar = "pre_led_cnt_var",
            CanEdit = false,
            Label = "pre led cnt"
        };
        public umsrInternVarDesc Empty_Cnt_InternVarDesc { get; set; } = new umsrInternVarDesc()
        {
            DataType = BlockConnectionDataTyp.int_type,
            DefaultValue = "0",
            BindingConnectionVar = "Empty_Cnt_InternVarDesc",
            Desc = "Interne Hilfsvariable zur Verwaltung des Leerzustands.",
            BindingVar = "empty_cnt_var",
            CanEdit = false,
            Label = "empty cnt"
        };
        public umsrInternVarDesc Rgbswap_InternVarDesc { get; set; } = new umsrInternVarDesc()
        {
            DataType = BlockConnectionDataTyp.rgbcode_type,
            DefaultValue = "0",
            BindingConnectionVar = "Rgbswap_InternVarDesc",
            Desc = valleLia.Resources.API_Strings.
                BF_analog_ios__RGB_FLOW_ANIMATION__setting__RGBSWAP__Desc,
            BindingVar = "rgbswap_var",
            CanEdit = true,
            Label = "rgbswap"
        };

        #endregion Konstanten

        /// <summary>
        /// These initializers already hold the values that SetDefaults assigns. During
        /// construction, those assignments therefore compare equal, return early and send nothing
        /// to the device.
        /// </summary>
        private int _color_var = 255;
        /// <summary>
        /// Each memaddr field is the offset that WriteInValaue adds to the per-block base Id * 200.
        /// The property setters use the same numbers as literals, so a moved offset must be changed
        /// in both places.
        /// </summary>
        public int color_var_memaddr = 80;
        private int _time_ms_var = 30;
        public int time_ms_var_memaddr = 92;
        private int _fg_led_cnt_var = 1;
        public int fg_led_cnt_var_memaddr = 96;
        private float _brightness_var = 50.0f;
        public int brightness_var_memaddr = 100;
        public int bg_color_var_memaddr = 84;
        public int led_first_pos_var_memaddr = 104;
        private int _led_cnt_var = 5;
        public int led_cnt_var_memaddr = 108;
        public int free_count__var_memaddr = 112;
        /// <summary>
        /// Offsets 116 to 124 belong to the internal variables. They have no in-connection, so
        /// WriteInValaue never writes them; only their setters do.
        /// </summary>
        public int pre_led_cnt_var_memaddr = 116;
        public int empty_cnt_var_memaddr = 120;
        public int rgbswap_var_memaddr = 124;
        public int current_color_var_memaddr = 88;

        /// <summary>
        /// Builds a block with default settings. Id is not assigned.
        /// </summary>
        public umsrBlock_Analog_Ios_RGB_Flow_Animation(valleLia.umsrSystem.umsrDevice dev)
            : base(dev) 
        {
            SetDefaults();
        }
        /// <summary>
        /// Id is set before SetDefaults. ExtCode is stored after SetDefaults, so the extra
        /// InitByExtCode call sees the given code rather than the one SetDefaults worked with.
        /// </summary>
        public umsrBlock_Analog_Ios_RGB_Flow_Animation(valleLia.umsrSystem.umsrDevice dev, byte id, int ExtCode=0)
            : base(dev) 
        {
            Id = id;
            SetDefaults();
            MetaInfo.ExtCode = ExtCode;
            InitByExtCode();
        }

        /// <summary>
        /// SetDefaults runs before BlockInit, so the values and connection bytes loaded from ba are
        /// not overwritten by defaults afterwards. InitByExtCode then runs on the loaded state.
        /// </summary>
        public umsrBlock_Analog_Ios_RGB_Flow_Animation(valleLia.umsrSystem.umsrDevice dev, byte id, byte[] ba)
            : base(dev)
        {
            Id = id;
            SetDefaults();
            BlockInit(id, ba);
            InitByExtCode();
        } 
        /// <summary>
        /// Resets identity, display metadata, parameters, input bits and all settings to their
        /// defaults, then rebuilds the connection lists. If it is called on a block whose values
        /// differ from the defaults and whose Device has commands, each changed setting is also
        /// sent to the device through its setter.
        /// </summary>
        public override void SetDefaults()
        {
            HasDoc = true;
            DocFileName = "rgb_led_ctrl";
            DataLength = 65;
            BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_ANALOG_IOS;
            BlockName = valleLia.Resources.API_Strings.BFGroup__analog_ios__Name;
            BlockLabel = "a";
            BlockDesc = valleLia.Resources.API_Strings.BFGroup__analog_ios__Desc;
            FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ANALOG_IOS_RGB_FLOW_ANIMATION;
            Name = valleLia.Resources.API_Strings.BF_analog_ios__RGB_FLOW_ANIMATION__Name;
            Desc = valleLia.Resources.API_Strings.BF_analog_ios__RGB_FLOW_ANIMATION__Desc;
            Label = "rgbFlow";
            SymbolFile = "block_image/rgbflowanimation.png";
            SymbolFileOrg = "block_image/rgbflowanimation.png";
            ValueVataTyp = 256;
            IsRealIO = true;
            
            MetaInfo.Format = 3;
            MetaInfo.Name = valleLia.Resources.API_Strings.BF_analog_ios__RGB_FLOW_ANIMATION__DefaultName;
            MetaInfo.PosX = 0;
            MetaInfo.PosY = 0;
            MetaInfo.ImgAlt = 0;
            MetaInfo.SizeY = 100; 
            MetaInfo.Unit = ""; 
            MetaInfo.Setting = 0xFFFF;
            // ParamBitField is created only on the first call. Later calls keep the existing
            // object and only raise change notifications on it.
            if (ParamBitField == null)
            {
                ParamBitField = new Param_Analog_Ios_RGB_Flow_AnimationClass(this);
            }
            Param = 7;
            ParamBitField?.AllPropertychanged();

            // Clears all input bits, then sets bit 0, so the enable input defaults to on.
            DigiStateIn = 0;
            DigiStateIn = 0;
            DigiStateIn |= 0x01;
            // These assignments go through the property setters. Each one compares with the
            // current field first and only sends when the value differs.
            color_var = 255;
            bg_color_var = 0;
            current_color_var = 0;
            time_ms_var = 30;
            fg_led_cnt_var = 1;
            brightness_var = 50.0f;
            led_first_pos_var = 0;
            led_cnt_var = 5;
            free_count__var = 0;
            pre_led_cnt_var = 0;
            empty_cnt_var = 0;
            rgbswap_var = 0;
            // The lists are rebuilt after the values. This also resets every in-connection's
            // BlockId to 255 and its ValSel to 0.
            InitConnektionLists();
            InitByExtCode();
        }

        /// <summary>
        /// Reads the block image at pos in the order GetBlockDetails writes it: eleven 4-byte
        /// values (44 bytes), the rgbswap byte, then a BlockId byte and a ValSel byte for each of
        /// the eleven in-connections (22 bytes). That is 67 bytes, and pos ends just after them.
        /// Values go straight into the backing fields, so nothing is sent to the device and no
        /// change events fire. Example: with pos 10, color is read from bytes 10 to 13, rgbswap
        /// from byte 54 and Enable's BlockId from byte 55.
        /// </summary>
        public override void InitBlockDetails(byte id, byte[] ba, ref int pos)
        {
            _color_var = BitConverter.ToInt32(ba, pos);
            pos += 4;
            _bg_color_var = BitConverter.ToInt32(ba, pos);
            pos += 4;
            _current_color_var = BitConverter.ToInt32(ba, pos);
            pos += 4;
            _time_ms_var = BitConverter.ToInt32(ba, pos);
            pos += 4;
            _fg_led_cnt_var = BitConverter.ToInt32(ba, pos);
            pos += 4;
            // Brightness is read as a float from the same kind of 4-byte slot as the ints. Reading
            // it as an int would give the raw bit pattern instead of the value.
            _brightness_var = BitConverter.ToSingle(ba, pos);
            pos += 4;
            _led_first_pos_var = BitConverter.ToInt32(ba, pos);
            pos += 4;
            _led_cnt_var = BitConverter.ToInt32(ba, pos);
            pos += 4;
            _free_count__var = BitConverter.ToInt32(ba, pos);
            pos += 4;
            _pre_led_cnt_var = BitConverter.ToUInt32(ba, pos);
            pos += 4;
            _empty_cnt_var = BitConverter.ToInt32(ba, pos);
            pos += 4;
            // Relative offset 44. When the image starts at device offset 80, this corresponds to
            // offset 124.
            _rgbswap_var = ba[pos];
            pos += 1;
            // Connection pairs follow in InConnectionList order. An array too short for the full
            // layout throws partway through, after the earlier fields have already been
            // overwritten.
            Enable_Connection.BlockId = ba[pos];
            pos += 1;
            Enable_Connection.ValSel = ba[pos];
            pos += 1;
            Dir_Connection.BlockId = ba[pos];
            pos += 1;
            Dir_Connection.ValSel = ba[pos];
            pos += 1;
            Add_Connection.BlockId = ba[pos];
            pos += 1;
            Add_Connection.ValSel = ba[pos];
            pos += 1;
            Empty_Connection.BlockId = ba[pos];
            pos += 1;
            Empty_Connection.ValSel = ba[pos];
            pos += 1;
            Color_Connection.BlockId = ba[pos];
            pos += 1;
            Color_Connection.ValSel = ba[pos];
            pos += 1;
            Bg_Color_Connection.BlockId = ba[pos];
            pos += 1;
            Bg_Color_Connection.ValSel = ba[pos];
            pos += 1;
            Time_Ms_Connection.BlockId = ba[pos];
            pos += 1;
            Time_Ms_Connection.ValSel = ba[pos];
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
        /// Refreshes the 45 value bytes from a live image at pos, without the connection bytes, so
        /// pos advances by 45. Each value is compared with its backing field and stored and
        /// announced only when it differs. The backing field is set directly, so the update is not
        /// sent back to the device, as a setter call would do.
        /// </summary>
        public override void BlockDataDetailsUpdate(byte[] ba, ref int pos)
        {
            // These locals start at zero, but each one is overwritten by a read before it is used.
            int n_color_var = 0;
            int n_bg_color_var = 0;
            int n_current_color_var = 0;
            int n_time_ms_var = 0;
            int n_fg_led_cnt_var = 0;
            float n_brightness_var = 0.0f;
            int n_led_first_pos_var = 0;
            int n_led_cnt_var = 0;
            int n_free_count__var = 0;
            uint n_pre_led_cnt_var = 0;
            int n_empty_cnt_var = 0;
            byte n_rgbswap_var = 0;
            n_color_var = BitConverter.ToInt32(ba, pos);
            pos += 4;
            if (_color_var != n_color_var)
            {
                _color_var = n_color_var;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("color_var"));
            }
            n_bg_color_var = BitConverter.ToInt32(ba, pos);
            pos += 4;
            if (_bg_color_var != n_bg_color_var)
            {
                _bg_color_var = n_bg_color_var;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("bg_color_var"));
            }
            n_current_color_var = BitConverter.ToInt32(ba, pos);
            pos += 4;
            if (_current_color_var != n_current_color_var)
            {
                _current_color_var = n_current_color_var;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("current_color_var"));
            }
            n_time_ms_var = BitConverter.ToInt32(ba, pos);
            pos += 4;
            if (_time_ms_var != n_time_ms_var)
            {
                _time_ms_var = n_time_ms_var;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("time_ms_var"));
            }
            n_fg_led_cnt_var = BitConverter.ToInt32(ba, pos);
            pos += 4;
            if (_fg_led_cnt_var != n_fg_led_cnt_var)
            {
                _fg_led_cnt_var = n_fg_led_cnt_var;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("fg_led_cnt_var"));
            }
            // The float comparison is exact. A NaN in the image never equals the stored value, so
            // it raises a change event on every update.
            n_brightness_var = BitConverter.ToSingle(ba, pos);
            pos += 4;
            if (_brightness_var != n_brightness_var)
            {
                _brightness_var = n_brightness_var;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("brightness_var"));
            }
            n_led_first_pos_var = BitConverter.ToInt32(ba, pos);
            pos += 4;
            if (_led_first_pos_var != n_led_first_pos_var)
            {
                _led_first_pos_var = n_led_first_pos_var;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("led_first_pos_var"));
            }
            n_led_cnt_var = BitConverter.ToInt32(ba, pos);
            pos += 4;
            if (_led_cnt_var != n_led_cnt_var)
            {
                _led_cnt_var = n_led_cnt_var;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("led_cnt_var"));
            }
            n_free_count__var = BitConverter.ToInt32(ba, pos);
            pos += 4;
            if (_free_count__var != n_free_count__var)
            {
                _free_count__var = n_free_count__var;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("free_count__var"));
            }
            // Read as unsigned, so a high bit set in the image gives a large positive value rather
            // than a negative one.
            n_pre_led_cnt_var = BitConverter.ToUInt32(ba, pos);
            pos += 4;
            if (_pre_led_cnt_var != n_pre_led_cnt_var)
            {
                _pre_led_cnt_var = n_pre_led_cnt_var;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("pre_led_cnt_var"));
            }
            n_empty_cnt_var = BitConverter.ToInt32(ba, pos);
            pos += 4;
            if (_empty_cnt_var != n_empty_cnt_var)
            {
                _empty_cnt_var = n_empty_cnt_var;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("empty_cnt_var"));
            }
            // The last read. Any bytes after this one, such as the connection pairs, are not
            // consumed.
            n_rgbswap_var = ba[pos];
            pos += 1;
            if (_rgbswap_var != n_rgbswap_var)
            {
                _rgbswap_var = n_rgbswap_var;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("rgbswap_var"));
            }
        }
        /// <summary>
        /// Writes the block image at pos in the layout that InitBlockDetails reads. ba needs room
        /// for 67 bytes from pos. Values are taken through the properties, which return the backing
        /// fields.
        /// </summary>
        public override void GetBlockDetails(byte id, byte[] ba, ref int pos)
        {
            // GetBytes of an int or a float gives 4 bytes in host byte order. BlockCopy copies
            // them, and pos moves by a fixed 4.
            byte[] bytes = BitConverter.GetBytes(color_var);
            Buffer.BlockCopy(bytes, 0, ba, pos, bytes.Length);
            pos += 4;
            bytes = BitConverter.GetBytes(bg_color_var);
            Buffer.BlockCopy(bytes, 0, ba, pos, bytes.Length);
            pos += 4;
            bytes = BitConverter.GetBytes(current_color_var);
            Buffer.BlockCopy(bytes, 0, ba, pos, bytes.Length);
            pos += 4;
            bytes = BitConverter.GetBytes(time_ms_var);
            Buffer.BlockCopy(bytes, 0, ba, pos, bytes.Length);
            pos += 4;
            bytes = BitConverter.GetBytes(fg_led_cnt_var);
            Buffer.BlockCopy(bytes, 0, ba, pos, bytes.Length);
            pos += 4;
            // GetBytes(float) yields the four IEEE 754 bytes, which InitBlockDetails reads back
            // with ToSingle.
            bytes = BitConverter.GetBytes(brightness_var);
            Buffer.BlockCopy(bytes, 0, ba, pos, bytes.Length);
            pos += 4;
            bytes = BitConverter.GetBytes(led_first_pos_var);
            Buffer.BlockCopy(bytes, 0, ba, pos, bytes.Length);
            pos += 4;
            bytes = BitConverter.GetBytes(led_cnt_var);
            Buffer.BlockCopy(bytes, 0, ba, pos, bytes.Length);
            pos += 4;
            bytes = BitConverter.GetBytes(free_count__var);
            Buffer.BlockCopy(bytes, 0, ba, pos, bytes.Length);
            pos += 4;
            // pre_led_cnt_var is a uint, so GetBytes still gives exactly 4 bytes here.
            bytes = BitConverter.GetBytes(pre_led_cnt_var);
            Buffer.BlockCopy(bytes, 0, ba, pos, bytes.Length);
            pos += 4;
            bytes = BitConverter.GetBytes(empty_cnt_var);
            Buffer.BlockCopy(bytes, 0, ba, pos, bytes.Length);
            pos += 4;
            // rgbswap is one byte and is stored directly, without BitConverter.
            ba[pos] = rgbswap_var;
            pos += 1;
            // For each in-connection, the source BlockId comes before ValSel, in the same order as
            // InitConnektionLists adds the connections.
            ba[pos] = Enable_Connection.BlockId;
            pos += 1;
            ba[pos] = Enable_Connection.ValSel;
            pos += 1;
            ba[pos] = Dir_Connection.BlockId;
            pos += 1;
            ba[pos] = Dir_Connection.ValSel;
            pos += 1;
            ba[pos] = Add_Connection.BlockId;
            pos += 1;
            ba[pos] = Add_Connection.ValSel;
            pos += 1;
            ba[pos] = Empty_Connection.BlockId;
            pos += 1;
            ba[pos] = Empty_Connection.ValSel;
            pos += 1;
            ba[pos] = Color_Connection.BlockId;
            pos += 1;
            ba[pos] = Color_Connection.ValSel;
            pos += 1;
            ba[pos] = Bg_Color_Connection.BlockId;
            pos += 1;
            ba[pos] = Bg_Color_Connection.ValSel;
            pos += 1;
            ba[pos] = Time_Ms_Connection.BlockId;
            pos += 1;
            ba[pos] = Time_Ms_Connection.ValSel;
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
        #region Eigenschaft_digin
        //-----------------------
        public bool digin_Enable
        {
            // Bit 0 (0x01) of DigiStateIn, the same bit that selector 0 reads and writes.
            get { return (DigiStateIn & 0x01) != 0; }
            set
            {
                // Changes the bit and raises a change event only when the value differs. Nothing
                // is sent to the device here; WriteInValaue with selectors 0 to 3 sends the whole
                // word.
                bool b = (DigiStateIn & 0x01) != 0;
                if (value != b)
                {
                    // Clearing uses 0xFFFE, which keeps the other low 16 bits. For example,
                    // DigiStateIn 0x0F becomes 0x0E.
                    if (value) DigiStateIn |= 0x01;
                    else DigiStateIn &= 0xFFFE;
                    OnPropertyChanged("digin_Enable");
                }
            }
        }
        /// <summary>
        /// Reads bit 0 through the base member DigiStateIn_Bit0. The empty setter means assignments
        /// have no effect.
        /// </summary>
        public override bool IsEnableInSet { get => DigiStateIn_Bit0 != 0; set { } }
        public bool digin_Dir
        {
            // Bit 1 (0x02). It is cleared with 0xFFFD.
            get { return (DigiStateIn & 0x02) != 0; }
            set
            {
                bool b = (DigiStateIn & 0x02) != 0;
                if (value != b)
                {
                    if (value) DigiStateIn |= 0x02;
                    else DigiStateIn &= 0xFFFD;
                    OnPropertyChanged("digin_Dir");
                }
            }
        }
        public bool digin_Add
        {
            // Bit 2 (0x04). It is cleared with 0xFFFB.
            get { return (DigiStateIn & 0x04) != 0; }
            set
            {
                bool b = (DigiStateIn & 0x04) != 0;
                if (value != b)
                {
                    if (value) DigiStateIn |= 0x04;
                    else DigiStateIn &= 0xFFFB;
                    OnPropertyChanged("digin_Add");
                }
            }
        }
        public bool digin_Empty
        {
            // Bit 3 (0x08). It is cleared with 0xFFF7, which leaves bits 0 to 2 as they were.
            get { return (DigiStateIn & 0x08) != 0; }
            set
            {
                bool b = (DigiStateIn & 0x08) != 0;
                if (value != b)
                {
                    if (value) DigiStateIn |= 0x08;
                    else DigiStateIn &= 0xFFF7;
                    OnPropertyChanged("digin_Empty");
                }
            }
        }
        //-----------------------
        #endregion
        #region Eigenschaft_digout
        //-----------------------
        public bool digout_First_Pos
        {
            // Read-only views of DigiStateOut bits 0 to 4. They have no setter, and GetConValue
            // reads the same bits for selectors 0 to 4.
            get { return (DigiStateOut & 0x01) != 0; }
        }
        public bool digout_Last_Pos
        {
            get { return (DigiStateOut & 0x02) != 0; }
        }
        public bool digout_Is_Full
        {
            get { return (DigiStateOut & 0x04) != 0; }
        }
        public bool digout_Is_Empty
        {
            get { return (DigiStateOut & 0x08) != 0; }
        }
        public bool digout_Tact
        {
            // Bit 4 (0x10), the highest output bit used by this block.
            get { return (DigiStateOut & 0x10) != 0; }
        }
        //-----------------------
        #endregion
        #region Eigenschaft_color_var
        //-----------------------
        public int color_var
        {
            get { return _color_var; }
            // Returns early on an equal value, so repeated assignments send nothing. Otherwise the
            // four bytes go to device address Id * 200 + 80 (680 for Id 3) before the field
            // changes and the event fires. Without a Device or commands, only the local value
            // changes.
            set
            {
                if (_color_var == value) return;
                if ((Device != null) && (Device.commands != null))
                {
                    Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 80u,
                        4, BitConverter.GetBytes(value));
                }
                _color_var = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("color_var"));
            }
        }
        //-----------------------
        #endregion
        #region Eigenschaft_bg_color_var
        //-----------------------
        public int bg_color_var
        {
            get { return _bg_color_var; }
            set
            {
                // Same pattern, at address Id * 200 + 84 (684 for Id 3).
                if (_bg_color_var == value) return;
                if ((Device != null) && (Device.commands != null))
                {
                    Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 84u,
                        4, BitConverter.GetBytes(value));
                }
                _bg_color_var = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("bg_color_var"));
            }
        }
        //-----------------------
        #endregion
        #region Eigenschaft_current_color_var
        //-----------------------
        public int current_color_var
        {
            get { return _current_color_var; }
            set
            {
                // Writes to offset 88, like the input settings. SetDefaults is the only code here
                // that assigns this property through the setter; device updates go to the field in
                // BlockDataDetailsUpdate.
                if (_current_color_var == value) return;
                if ((Device != null) && (Device.commands != null))
                {
                    Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 88u,
                        4, BitConverter.GetBytes(value));
                }
                _current_color_var = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("current_color_var"));
            }
        }
        //-----------------------
        #endregion
        #region Eigenschaft_time_ms_var
        //-----------------------
        public int time_ms_var
        {
            get { return _time_ms_var; }
            set
            {
                // Address Id * 200 + 92. This is the same offset WriteInValaue uses for selector
                // 6.
                if (_time_ms_var == value) return;
                if ((Device != null) && (Device.commands != null))
                {
                    Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 92u,
                        4, BitConverter.GetBytes(value));
                }
                _time_ms_var = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("time_ms_var"));
            }
        }
        //-----------------------
        #endregion
        #region Eigenschaft_fg_led_cnt_var
        //-----------------------
        public int fg_led_cnt_var
        {
            get { return _fg_led_cnt_var; }
            set
            {
                // Address Id * 200 + 96.
                if (_fg_led_cnt_var == value) return;
                if ((Device != null) && (Device.commands != null))
                {
                    Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 96u,
                        4, BitConverter.GetBytes(value));
                }
                _fg_led_cnt_var = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("fg_led_cnt_var"));
            }
        }
        //-----------------------
        #endregion
        #region Eigenschaft_brightness_var
        //-----------------------
        public float brightness_var
        {
            get { return _brightness_var; }
            set
            {
                // The float is compared exactly. Its four IEEE 754 bytes are written at offset
                // 100, so the device receives the float encoding, not an integer.
                if (_brightness_var == value) return;
                if ((Device != null) && (Device.commands != null))
                {
                    Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 100u,
                        4, BitConverter.GetBytes(value));
                }
                _brightness_var = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("brightness_var"));
            }
        }
        //-----------------------
        #endregion
        #region Eigenschaft_led_first_pos_var
        //-----------------------
        public int led_first_pos_var
        {
            get { return _led_first_pos_var; }
            set
            {
                // Address Id * 200 + 104.
                if (_led_first_pos_var == value) return;
                if ((Device != null) && (Device.commands != null))
                {
                    Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 104u,
                        4, BitConverter.GetBytes(value));
                }
                _led_first_pos_var = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("led_first_pos_var"));
            }
        }
        //-----------------------
        #endregion
        #region Eigenschaft_led_cnt_var
        //-----------------------
        public int led_cnt_var
        {
            get { return _led_cnt_var; }
            set
            {
                // Address Id * 200 + 108, the last of the numeric input offsets.
                if (_led_cnt_var == value) return;
                if ((Device != null) && (Device.commands != null))
                {
                    Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 108u,
                        4, BitConverter.GetBytes(value));
                }
                _led_cnt_var = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("led_cnt_var"));
            }
        }
        //-----------------------
        #endregion
        #region Eigenschaft_free_count__var
        //-----------------------
        public int free_count__var
        {
            get { return _free_count__var; }
            set
            {
                // This setter is called only from SetDefaults. Updates from the device go through
                // BlockDataDetailsUpdate straight to the field.
                if (_free_count__var == value) return;
                if ((Device != null) && (Device.commands != null))
                {
                    Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 112u,
                        4, BitConverter.GetBytes(value));
                }
                _free_count__var = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("free_count__var"));
            }
        }
        //-----------------------
        #endregion
        #region Eigenschaft_pre_led_cnt_var

        public uint pre_led_cnt_var
        {
            get { return _pre_led_cnt_var; }
            set
            {
                // Unsigned comparison and four unsigned bytes, written at Id * 200 + 116.
                if (_pre_led_cnt_var == value) return;
                if ((Device != null) && (Device.commands != null))
                {
                    Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 116u,
                        4, BitConverter.GetBytes(value));
                }
                _pre_led_cnt_var = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("pre_led_cnt_var"));
            }
        }
        #endregion
        #region Eigenschaft_empty_cnt_var

        public int empty_cnt_var
        {
            get { return _empty_cnt_var; }
            set
            {
                // Address Id * 200 + 120.
                if (_empty_cnt_var == value) return;
                if ((Device != null) && (Device.commands != null))
                {
                    Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 120u,
                        4, BitConverter.GetBytes(value));
                }
                _empty_cnt_var = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("empty_cnt_var"));
            }
        }
        #endregion
        #region Eigenschaft_rgbswap_var
        //-----------------------
        public byte rgbswap_var
        {
            get { return _rgbswap_var; }
            set
            {
                // The byte is widened to short, which gives two bytes. A length of 1 is passed
                // with them for address Id * 200 + 124.
                if (_rgbswap_var == value) return;
                if ((Device != null) && (Device.commands != null))
                {
                    Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 124u,
                        1, BitConverter.GetBytes((short)value));
                }
                _rgbswap_var = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("rgbswap_var"));
            }
        }
        //-----------------------
        #endregion

        public void InitConnektionLists()
        {
            // Creates new in, out and internal lists on every call. Calling it again replaces the
            // arrays rather than appending to them.
            System.Collections.Generic.List<umsrBlockConnection> inconlist = new System.Collections.Generic.List<umsrBlockConnection>();
            System.Collections.Generic.List<umsrBlockConnection> outconlist = new System.Collections.Generic.List<umsrBlockConnection>(); 
            System.Collections.Generic.List<umsrInternVarDesc> ivarlist = new System.Collections.Generic.List<umsrInternVarDesc>();

            // In Connections
            Enable_Connection.BlockId = 255;
            // Every in-connection is reset to BlockId 255 and ValSel 0 before being added. Any
            // source loaded earlier is dropped unless InitBlockDetails runs afterwards.
            Enable_Connection.ValSel = 0;
            // The add order defines the order of InConnectionList. That order matches the order of
            // the connection byte pairs in the block image.
            inconlist.Add(Enable_Connection);
            Dir_Connection.BlockId = 255;
            Dir_Connection.ValSel = 0;
            inconlist.Add(Dir_Connection);
            Add_Connection.BlockId = 255;
            Add_Connection.ValSel = 0;
            inconlist.Add(Add_Connection);
            Empty_Connection.BlockId = 255;
            Empty_Connection.ValSel = 0;
            inconlist.Add(Empty_Connection);
            Color_Connection.BlockId = 255;
            Color_Connection.ValSel = 0;
            inconlist.Add(Color_Connection);
            Bg_Color_Connection.BlockId = 255;
            Bg_Color_Connection.ValSel = 0;
            inconlist.Add(Bg_Color_Connection);
            Time_Ms_Connection.BlockId = 255;
            Time_Ms_Connection.ValSel = 0;
            inconlist.Add(Time_Ms_Connection);
            Fg_Led_Cnt_Connection.BlockId = 255;
            Fg_Led_Cnt_Connection.ValSel = 0;
            inconlist.Add(Fg_Led_Cnt_Connection);
            Brightness_Connection.BlockId = 255;
            Brightness_Connection.ValSel = 0;
            inconlist.Add(Brightness_Connection);
            Led_First_Pos_Connection.BlockId = 255;
            Led_First_Pos_Connection.ValSel = 0;
            inconlist.Add(Led_First_Pos_Connection);
            Led_Cnt_Connection.BlockId = 255;
            Led_Cnt_Connection.ValSel = 0;
            inconlist.Add(Led_Cnt_Connection);

            // Out Connections
            outconlist.Add(First_Pos_OutConnection);
            // Each plain output is followed by its inverted twin, and the two numeric outputs come
            // last.
            outconlist.Add(NotFirst_Pos_Connection);
            outconlist.Add(Last_Pos_OutConnection);
            outconlist.Add(NotLast_Pos_Connection);
            outconlist.Add(Is_Full_OutConnection);
            outconlist.Add(NotIs_Full_Connection);
            outconlist.Add(Is_Empty_OutConnection);
            outconlist.Add(NotIs_Empty_Connection);
            outconlist.Add(Tact_OutConnection);
            outconlist.Add(NotTact_Connection);
            outconlist.Add(Current_Color_OutConnection);
            outconlist.Add(Free_Count__OutConnection);

            // internal variable descriptions
            ivarlist.Add(Pre_Led_Cnt_InternVarDesc);
            ivarlist.Add(Empty_Cnt_InternVarDesc);
            ivarlist.Add(Rgbswap_InternVarDesc);
            // The counts come from DataType. With these lists they give 4 digital and 7 numeric
            // inputs, and 10 digital and 2 numeric outputs.
            NumericOutConnectionCount = outconlist.Where(c => c.DataType != BlockConnectionDataTyp.dig_type).Count();
            NumericInConnectionCout = inconlist.Where(c => c.DataType != BlockConnectionDataTyp.dig_type).Count();
            DigitalOutConnectionCount = outconlist.Where(c => c.DataType == BlockConnectionDataTyp.dig_type).Count();
            DigitalInConnectionCount = inconlist.Where(c => c.DataType == BlockConnectionDataTyp.dig_type).Count();
            // parentblock links each connection back to this block. The internal variable
            // descriptors get no such link.
            foreach (var con in inconlist) { con.parentblock = this; }
            foreach (var con in outconlist) { con.parentblock = this; }
            // ToArray copies the lists, so the arrays hold exactly the entries added above.
            InConnectionList = inconlist.ToArray();
            OutConnectionList = outconlist.ToArray();
            InternVariableList = ivarlist.ToArray();
        }

        #region GetInConValue
        /// <summary>
        /// Selectors match InIndex. Selectors 0 to 3 read the DigiStateIn bits, and 4 to 10 read
        /// the numeric settings, which count as true when non-zero. Unknown selectors return false
        /// and leave val unchanged.
        /// </summary>
        public override bool GetInConValue(int valsel, ref bool val)
        {
            switch (valsel)
            {
                case 0: val = ((DigiStateIn & 0x01) != 0); break;
                case 1: val = ((DigiStateIn & 0x02) != 0); break;
                case 2: val = ((DigiStateIn & 0x04) != 0); break;
                case 3: val = ((DigiStateIn & 0x08) != 0); break;
                case 4: val = (color_var != 0); break;
                case 5: val = (bg_color_var != 0); break;
                case 6: val = (time_ms_var != 0); break;
                case 7: val = (fg_led_cnt_var != 0); break;
                // The float is compared with zero, so 0.4 reads as true, although the int overload
                // would give 0 for it.
                case 8: val = (brightness_var != 0); break;
                case 9: val = (led_first_pos_var != 0); break;
                case 10: val = (led_cnt_var != 0); break;
                default: return false;
            }
            return true;
        }
        /// <summary>
        /// Bits are returned as 1 or 0, and the numeric settings as stored. Unknown selectors
        /// return false and leave val unchanged.
        /// </summary>
        public override bool GetInConValue(int valsel, ref int val)
        {
            switch (valsel)
            {
                case 0: val = ((DigiStateIn & 0x01) != 0) ? 1 : 0; break;
                case 1: val = ((DigiStateIn & 0x02) != 0) ? 1 : 0; break;
                case 2: val = ((DigiStateIn & 0x04) != 0) ? 1 : 0; break;
                case 3: val = ((DigiStateIn & 0x08) != 0) ? 1 : 0; break;
                case 4: val = color_var; break;
                case 5: val = bg_color_var; break;
                case 6: val = time_ms_var; break;
                case 7: val = fg_led_cnt_var; break;
                // The cast truncates toward zero, so 50.9 gives 50 and -0.5 gives 0.
                case 8: val = (int)brightness_var; break;
                case 9: val = led_first_pos_var; break;
                case 10: val = led_cnt_var; break;
                default: return false;
            }
            return true;
        }
        /// <summary>
        /// Bits become 1.0 or 0.0. Ints convert to float, which is exact up to 16777216; a color of
        /// 0xFFFFFF (16777215) still converts exactly.
        /// </summary>
        public override bool GetInConValue(int valsel, ref float val)
        {
            switch (valsel)
            {
                case 0: val = ((DigiStateIn & 0x01) != 0) ? 1.0f : 0.0f; break;
                case 1: val = ((DigiStateIn & 0x02) != 0) ? 1.0f : 0.0f; break;
                case 2: val = ((DigiStateIn & 0x04) != 0) ? 1.0f : 0.0f; break;
                case 3: val = ((DigiStateIn & 0x08) != 0) ? 1.0f : 0.0f; break;
                case 4: val = color_var; break;
                case 5: val = bg_color_var; break;
                case 6: val = time_ms_var; break;
                case 7: val = fg_led_cnt_var; break;
                case 8: val = (float)brightness_var; break;
                case 9: val = led_first_pos_var; break;
                case 10: val = led_cnt_var; break;
                default: return false;
            }
            return true;
        }
        /// <summary>
        /// Unlike the other overloads, this one cannot report an unknown selector. It returns 0.0,
        /// the same as a cleared bit.
        /// </summary>
        public override double GetInConValue(int valsel)
        {
            switch (valsel)
            {
                case 0: return ((DigiStateIn & 0x01) != 0) ? 1.0 : 0.0;
                case 1: return ((DigiStateIn & 0x02) != 0) ? 1.0 : 0.0;
                case 2: return ((DigiStateIn & 0x04) != 0) ? 1.0 : 0.0;
                case 3: return ((DigiStateIn & 0x08) != 0) ? 1.0 : 0.0;
                case 4: return color_var;
                case 5: return bg_color_var;
                case 6: return time_ms_var;
                case 7: return fg_led_cnt_var;
                case 8: return brightness_var;
                case 9: return led_first_pos_var;
                case 10: return led_cnt_var;
                default: return 0.0;
            }
        }
        #endregion
        #region SetInConValue
        /// <summary>
        /// Selectors 0 to 3 change DigiStateIn only locally. Selectors 4 to 10 go through the
        /// setters, so they reach the device when one is attached. A bool sets a numeric setting to
        /// exactly 1 or 0, and unknown selectors are ignored.
        /// </summary>
        public override void SetInConValue(int valsel, bool val)
        {
            switch (valsel)
            {
                case 0: if (val) DigiStateIn |= 0x01; else DigiStateIn &= 0xFFFE; break;
                case 1: if (val) DigiStateIn |= 0x02; else DigiStateIn &= 0xFFFD; break;
                case 2: if (val) DigiStateIn |= 0x04; else DigiStateIn &= 0xFFFB; break;
                case 3: if (val) DigiStateIn |= 0x08; else DigiStateIn &= 0xFFF7; break;
                case 4: color_var = (val) ? 1 : 0; break;
                case 5: bg_color_var = (val) ? 1 : 0; break;
                case 6: time_ms_var = (val) ? 1 : 0; break;
                case 7: fg_led_cnt_var = (val) ? 1 : 0; break;
                case 8: brightness_var = (val) ? 1.0f : 0.0f; break;
                case 9: led_first_pos_var = (val) ? 1 : 0; break;
                case 10: led_cnt_var = (val) ? 1 : 0; break;
            }
        }
        /// <summary>
        /// Any non-zero int sets a bit, so 2 sets bit 0 for selector 0. For selector 8, the int is
        /// converted to float before the setter compares it.
        /// </summary>
        public override void SetInConValue(int valsel, int val)
        {
            switch (valsel)
            {
                case 0: if (val != 0) DigiStateIn |= 0x01; else DigiStateIn &= 0xFFFE; break;
                case 1: if (val != 0) DigiStateIn |= 0x02; else DigiStateIn &= 0xFFFD; break;
                case 2: if (val != 0) DigiStateIn |= 0x04; else DigiStateIn &= 0xFFFB; break;
                case 3: if (val != 0) DigiStateIn |= 0x08; else DigiStateIn &= 0xFFF7; break;
                case 4: color_var = val; break;
                case 5: bg_color_var = val; break;
                case 6: time_ms_var = val; break;
                case 7: fg_led_cnt_var = val; break;
                case 8: brightness_var = val; break;
                case 9: led_first_pos_var = val; break;
                case 10: led_cnt_var = val; break;
            }
        }
        /// <summary>
        /// Any non-zero float sets a bit, including NaN, which never equals 0.0f. Casts to int
        /// truncate, so 29.9 sets time_ms_var to 29. Floats outside the int range give an
        /// unspecified result in an unchecked cast.
        /// </summary>
        public override void SetInConValue(int valsel, float val)
        {
            switch (valsel)
            {
                case 0: if (val != 0.0f) DigiStateIn |= 0x01; else DigiStateIn &= 0xFFFE; break;
                case 1: if (val != 0.0f) DigiStateIn |= 0x02; else DigiStateIn &= 0xFFFD; break;
                case 2: if (val != 0.0f) DigiStateIn |= 0x04; else DigiStateIn &= 0xFFFB; break;
                case 3: if (val != 0.0f) DigiStateIn |= 0x08; else DigiStateIn &= 0xFFF7; break;
                case 4: color_var = (int)val; break;
                case 5: bg_color_var = (int)val; break;
                case 6: time_ms_var = (int)val; break;
                case 7: fg_led_cnt_var = (int)val; break;
                case 8: brightness_var = (float)val; break;
                case 9: led_first_pos_var = (int)val; break;
                case 10: led_cnt_var = (int)val; break;
            }
        }
        #endregion

        /// <summary>
        /// Sends one input value to the device under the shared DataUpdateLock, waiting at most
        /// 1000 ms. If the lock is not obtained, nothing is sent and no error is raised. Selectors
        /// 0 to 3 all send the whole DigiStateIn word, so one call carries all four bits. Example:
        /// Id 2 with selector 6 sends the four bytes of time_ms_var to 2 * 200 + 92 = 492.
        /// </summary>
        public override void WriteInValaue(int valsel)
        {
            if (System.Threading.Monitor.TryEnter(umsrBlock.DataUpdateLock, 1000))
            {
                try
                {
                    byte[] b = null;
                    int offset = 0;
                    switch (valsel)
                    {
                        // DigiStateInAddrOffset comes from the base class. The full word goes out,
                        // sized by the type of DigiStateIn.
                        case 0: b = BitConverter.GetBytes(DigiStateIn); offset = (int)DigiStateInAddrOffset; break;
                        case 1: b = BitConverter.GetBytes(DigiStateIn); offset = (int)DigiStateInAddrOffset; break;
                        case 2: b = BitConverter.GetBytes(DigiStateIn); offset = (int)DigiStateInAddrOffset; break;
                        case 3: b = BitConverter.GetBytes(DigiStateIn); offset = (int)DigiStateInAddrOffset; break;
                        case 4: b = BitConverter.GetBytes(color_var); offset = color_var_memaddr; break;
                        case 5: b = BitConverter.GetBytes(bg_color_var); offset = bg_color_var_memaddr; break;
                        case 6: b = BitConverter.GetBytes(time_ms_var); offset = time_ms_var_memaddr; break;
                        case 7: b = BitConverter.GetBytes(fg_led_cnt_var); offset = fg_led_cnt_var_memaddr; break;
                        // brightness_var goes out as four float bytes, matching the setter's
                        // encoding at offset 100.
                        case 8: b = BitConverter.GetBytes(brightness_var); offset = brightness_var_memaddr; break;
                        case 9: b = BitConverter.GetBytes(led_first_pos_var); offset = led_first_pos_var_memaddr; break;
                        case 10: b = BitConverter.GetBytes(led_cnt_var); offset = led_cnt_var_memaddr; break;
                    }
                    // b stays null for unknown selectors, so they send nothing. The finally block
                    // releases the lock even if the send throws.
                    if (b != null) Device.commands.umsr_BlockSetBlockConfig( Id * 200u + (uint)offset,
                           (uint)b.Length, b);
                }
                finally { System.Threading.Monitor.Exit(umsrBlock.DataUpdateLock); }
            }
        }

        #region GetConValue
        /// <summary>
        /// Selectors match the outputs' ConID. 200 reports Status as true when non-zero, and 16 to
        /// 20 are the complements of bits 0 to 4. For example, with DigiStateOut 0x05, selectors 0
        /// and 2 are true and 16 and 18 are false, while 1 is false and 17 is true.
        /// </summary>
        public override bool GetConValue(int valsel, ref bool val)
        {
            switch (valsel)
            {
                case 200: val = Status != 0; break;
                case 0: val = (DigiStateOut & 0x01) != 0; break;
                case 16: val = (DigiStateOut & 0x01) == 0; break;
                case 1: val = (DigiStateOut & 0x02) != 0; break;
                case 17: val = (DigiStateOut & 0x02) == 0; break;
                case 2: val = (DigiStateOut & 0x04) != 0; break;
                case 18: val = (DigiStateOut & 0x04) == 0; break;
                case 3: val = (DigiStateOut & 0x08) != 0; break;
                case 19: val = (DigiStateOut & 0x08) == 0; break;
                case 4: val = (DigiStateOut & 0x10) != 0; break;
                case 20: val = (DigiStateOut & 0x10) == 0; break;
                case 37: val = (current_color_var != 0); break;
                case 43: val = (free_count__var != 0); break;
                default: return false;
            }
            return true;
        }
        /// <summary>
        /// The same selectors as numbers. Status is returned as stored, bits as 1 or 0, and the
        /// numeric outputs unchanged.
        /// </summary>
        public override bool GetConValue(int valsel, ref int val)
        {
            switch (valsel)
            {
                case 200: val = Status; break;
                case 0: val = ((DigiStateOut & 0x01) != 0) ? 1 : 0; break;
                case 16: val = ((DigiStateOut & 0x01) == 0) ? 1 : 0; break;
                case 1: val = ((DigiStateOut & 0x02) != 0) ? 1 : 0; break;
                case 17: val = ((DigiStateOut & 0x02) == 0) ? 1 : 0; break;
                case 2: val = ((DigiStateOut & 0x04) != 0) ? 1 : 0; break;
                case 18: val = ((DigiStateOut & 0x04) == 0) ? 1 : 0; break;
                case 3: val = ((DigiStateOut & 0x08) != 0) ? 1 : 0; break;
                case 19: val = ((DigiStateOut & 0x08) == 0) ? 1 : 0; break;
                case 4: val = ((DigiStateOut & 0x10) != 0) ? 1 : 0; break;
                case 20: val = ((DigiStateOut & 0x10) == 0) ? 1 : 0; break;
                case 37: val = current_color_var; break;
                case 43: val = free_count__var; break;
                default: return false;
            }
            return true;
        }
        /// <summary>
        /// The inverted selectors reverse the ternary instead of testing == 0, which gives the same
        /// result: 1.0 for a cleared bit and 0.0 for a set one.
        /// </summary>
        public override bool GetConValue(int valsel, ref float val)
        {
            switch (valsel)
            {
                case 200: val = Status; break;
                case 0: val = ((DigiStateOut & 0x01) != 0) ? 1.0f : 0.0f; break;
                case 16: val = ((DigiStateOut & 0x01) != 0) ? 0.0f : 1.0f; break;
                case 1: val = ((DigiStateOut & 0x02) != 0) ? 1.0f : 0.0f; break;
                case 17: val = ((DigiStateOut & 0x02) != 0) ? 0.0f : 1.0f; break;
                case 2: val = ((DigiStateOut & 0x04) != 0) ? 1.0f : 0.0f; break;
                case 18: val = ((DigiStateOut & 0x04) != 0) ? 0.0f : 1.0f; break;
                case 3: val = ((DigiStateOut & 0x08) != 0) ? 1.0f : 0.0f; break;
                case 19: val = ((DigiStateOut & 0x08) != 0) ? 0.0f : 1.0f; break;
                case 4: val = ((DigiStateOut & 0x10) != 0) ? 1.0f : 0.0f; break;
                case 20: val = ((DigiStateOut & 0x10) != 0) ? 0.0f : 1.0f; break;
                case 37: val = current_color_var; break;
                case 43: val = free_count__var; break;
                default: return false;
            }
            return true;
        }
        /// <summary>
        /// Gives the data type for each selector that GetConValue answers. Status 200 and the
        /// numeric outputs are int, and any selector not listed gives No.
        /// </summary>
        public override BlockConnectionDataTyp GetOutConnectionDataTyp(int valsel)
        {
            switch (valsel)
            {
                case 200: return BlockConnectionDataTyp.int_type;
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
                case 37: return BlockConnectionDataTyp.int_type;
                case 43: return BlockConnectionDataTyp.int_type;
                default: return BlockConnectionDataTyp.No;
            }
        }
        #endregion
        #region GetInConnectionDataTyp
        /// <summary>
        /// Follows the DataType of the in-connections: four digital selectors, then ints, with
        /// float only for selector 8. Anything outside 0 to 10 gives No.
        /// </summary>
        public override BlockConnectionDataTyp GetInConnectionDataTyp(int valsel)
        {
            switch (valsel)
            {
                case 0: return BlockConnectionDataTyp.dig_type;
                case 1: return BlockConnectionDataTyp.dig_type;
                case 2: return BlockConnectionDataTyp.dig_type;
                case 3: return BlockConnectionDataTyp.dig_type;
                case 4: return BlockConnectionDataTyp.int_type;
                case 5: return BlockConnectionDataTyp.int_type;
                case 6: return BlockConnectionDataTyp.int_type;
                case 7: return BlockConnectionDataTyp.int_type;
                case 8: return BlockConnectionDataTyp.float_type;
                case 9: return BlockConnectionDataTyp.int_type;
                case 10: return BlockConnectionDataTyp.int_type;
                default: return BlockConnectionDataTyp.No;
            }
        }
        #endregion
    }
}
