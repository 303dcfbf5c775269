/*
 * Holds the host-side state of an RGB status LED block: eleven inputs (an enable bit, three state
 * bits and seven integer settings), three outputs and five internal variables. Each value lives in
 * a backing field with a fixed device offset, starting at 80, and the connection BlockId/ValSel
 * pairs follow from offset 129. InitBlockDetails and GetBlockDetails read and write one byte
 * layout in the same order, and BlockDataDetailsUpdate refreshes only its variable part. Each
 * property setter sends a changed value to the device at Id * 200 plus its offset and then raises
 * PropertyChanged. The input switches select by InIndex (0 to 10), while the output switches
 * answer selectors 200, 0, 16 and 42.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using valleLia.Resources;
using valleLia.umsrSystem;

namespace valleLia.Blocks
{
    /// <summary>
    /// Block type whose FunctionCode is set in SetDefaults. Every constructor passes the device to
    /// the base and then calls SetDefaults, so each instance starts from the same defaults before
    /// any id, ext code or byte image is applied.
    /// </summary>
    public class umsrBlock_Analog_Ios_RGB_Status_LED : umsrBlock
    {
        /// <summary>
        /// Maps a block init status code to text. Code 16 gets this block's own message; any other
        /// code falls back to the base class mapping unchanged.
        /// </summary>
        protected override string GetInitStatusDescription(byte code)
        {
            switch (code)
            {

                case 16:
                    return valleLia.Resources.API_Strings.BF_analog_ios__RGB_STATUS_LED__Status_FUNCTION_UNAVAILABLE;

                default:
                    return base.GetInitStatusDescription(code);
            }
        }

        #region prop

        /// <summary>
        /// Its default "1" matches SetDefaults, which sets bit 0 of DigiStateIn, so a new block
        /// starts with enable on. The four digital inputs share var_mem_offset_addr 60 and differ
        /// only by the DigiStateIn bit they bind. conection_mem_offset_addr steps by 2 from 129 for
        /// the eleven inputs (129, 131, ... 149). That is the order in which InitBlockDetails and
        /// GetBlockDetails handle the BlockId/ValSel pairs.
        /// </summary>
        public umsrBlockConnection Enable_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "1",
            Desc = valleLia.Resources.API_Strings.BF_analog_ios__RGB_STATUS_LED__din__ENABLE_Desc,
            BindingVar = "DigiStateIn_Bit0",
            BindingConnectionVar = "Enable_Connection",
            InIndex = 0,
            IsIn = true,
            Label = "enable",
            conection_mem_offset_addr = 129,
            var_mem_offset_addr = 60,

            ConID = 0
        };
        /// <summary>
        /// Declares that this block has an enable input. IsEnableInSet reports its current state
        /// from bit 0.
        /// </summary>
        public override bool HasEnableFunctionIn { get; set; } = true;
        /// <summary>
        /// Bit 1 of DigiStateIn. Its InIndex 1 is the selector that the GetInConValue and
        /// SetInConValue switches use for it, and its ConID is also 1.
        /// </summary>
        public umsrBlockConnection State_1_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = valleLia.Resources.API_Strings.BF_analog_ios__RGB_STATUS_LED__din__STATE_1_Desc,
            BindingVar = "DigiStateIn_Bit1",
            BindingConnectionVar = "State_1_Connection",
            InIndex = 1,
            IsIn = true,
            Label = "state 1",
            conection_mem_offset_addr = 131,
            var_mem_offset_addr = 60,

            ConID = 1
        };
        /// <summary>
        /// Bit 2 of DigiStateIn, selected as 2 in the input switches. It keeps the default diagram
        /// line, like state 1.
        /// </summary>
        public umsrBlockConnection State_2_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = valleLia.Resources.API_Strings.BF_analog_ios__RGB_STATUS_LED__din__STATE_2_Desc,
            BindingVar = "DigiStateIn_Bit2",
            BindingConnectionVar = "State_2_Connection",
            InIndex = 2,
            IsIn = true,
            Label = "state 2",
            conection_mem_offset_addr = 133,
            var_mem_offset_addr = 60,

            ConID = 2
        };
        /// <summary>
        /// Bit 3 of DigiStateIn, selected as 3. Unlike states 1 and 2, it sets ShowDiagramLine to
        /// false, as all seven integer inputs below do.
        /// </summary>
        public umsrBlockConnection State_3_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = valleLia.Resources.API_Strings.BF_analog_ios__RGB_STATUS_LED__din__STATE_3_Desc,
            ShowDiagramLine = false,
            BindingVar = "DigiStateIn_Bit3",
            BindingConnectionVar = "State_3_Connection",
            InIndex = 3,
            IsIn = true,
            Label = "state 3",
            conection_mem_offset_addr = 135,
            var_mem_offset_addr = 60,

            ConID = 3
        };
        /// <summary>
        /// First integer input. Its ConID is 35 but its InIndex is 4, and the input switches in
        /// this class select it by 4, not 35. var_mem_offset_addr 80 equals
        /// ok_flash_time_var_memaddr and the literal offset in the ok_flash_time_var setter, so all
        /// three must change together.
        /// </summary>
        public umsrBlockConnection Ok_Flash_Time_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.int_type,
            DefaultValue = "2000",
            ShowDiagramLine = false,
            Desc = valleLia.Resources.API_Strings.BF_analog_ios__RGB_STATUS_LED__nin__OK_FLASH_TIME__Desc,
            BindingVar = "ok_flash_time_var",
            BindingConnectionVar = "Ok_Flash_Time_Connection",
            InIndex = 4,
            IsIn = true,
            Label = "ok flash time",
            conection_mem_offset_addr = 137,
            var_mem_offset_addr = 80,

            ConID = 35
        };
        /// <summary>
        /// Selector 5. Offset 84 is the one that ok_color_var_memaddr and the setter use. Its
        /// default "65280" matches the field initializer and SetDefaults.
        /// </summary>
        public umsrBlockConnection Ok_Color_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.int_type,
            DefaultValue = "65280",
            ShowDiagramLine = false,
            Desc = valleLia.Resources.API_Strings.BF_analog_ios__RGB_STATUS_LED__nin__OK_COLOR__Desc,
            BindingVar = "ok_color_var",
            BindingConnectionVar = "Ok_Color_Connection",
            InIndex = 5,
            IsIn = true,
            Label = "ok color",
            conection_mem_offset_addr = 139,
            var_mem_offset_addr = 84,

            ConID = 36
        };
        /// <summary>
        /// Selector 6, offset 88. Its default "16777215" matches _state_1_color_var and
        /// SetDefaults.
        /// </summary>
        public umsrBlockConnection State_1_Color_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.int_type,
            DefaultValue = "16777215",
            ShowDiagramLine = false,
            Desc = valleLia.Resources.API_Strings.BF_analog_ios__RGB_STATUS_LED__nin__STATE_1_COLOR__Desc,
            BindingVar = "state_1_color_var",
            BindingConnectionVar = "State_1_Color_Connection",
            InIndex = 6,
            IsIn = true,
            Label = "state 1 color",
            conection_mem_offset_addr = 141,
            var_mem_offset_addr = 88,

            ConID = 37
        };
        /// <summary>
        /// Selector 7, offset 92, default "255".
        /// </summary>
        public umsrBlockConnection State_2_Color_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.int_type,
            DefaultValue = "255",
            ShowDiagramLine = false,
            Desc = valleLia.Resources.API_Strings.BF_analog_ios__RGB_STATUS_LED__nin__STATE_2_COLOR__Desc,
            BindingVar = "state_2_color_var",
            BindingConnectionVar = "State_2_Color_Connection",
            InIndex = 7,
            IsIn = true,
            Label = "state 2 color",
            conection_mem_offset_addr = 143,
            var_mem_offset_addr = 92,

            ConID = 38
        };
        /// <summary>
        /// Selector 8, offset 96, default "16711680".
        /// </summary>
        public umsrBlockConnection State_3_Color_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.int_type,
            DefaultValue = "16711680",
            ShowDiagramLine = false,
            Desc = valleLia.Resources.API_Strings.BF_analog_ios__RGB_STATUS_LED__nin__STATE_3_COLOR__Desc,
            BindingVar = "state_3_color_var",
            BindingConnectionVar = "State_3_Color_Connection",
            InIndex = 8,
            IsIn = true,
            Label = "state 3 color",
            conection_mem_offset_addr = 145,
            var_mem_offset_addr = 96,
            
            ConID = 39
        };
        /// <summary>
        /// Selector 9, offset 100. Its default "500" matches the field initializer and SetDefaults.
        /// </summary>
        public umsrBlockConnection State_Flash_Time_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.int_type,
            DefaultValue = "500",
            ShowDiagramLine = false,
            Desc = valleLia.Resources.API_Strings.BF_analog_ios__RGB_STATUS_LED__nin__STATE_FLASH_TIME__Desc,
            BindingVar = "state_flash_time_var",
            BindingConnectionVar = "State_Flash_Time_Connection",
            InIndex = 9,
            IsIn = true,
            Label = "state flash time",
            conection_mem_offset_addr = 147,
            var_mem_offset_addr = 100,

            ConID = 40
        };
        /// <summary>
        /// Last input: selector 10, offset 104. Its connection pair sits at 149 and 150, the end of
        /// the eleven pairs that begin at 129.
        /// </summary>
        public umsrBlockConnection State_Change_Time_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.int_type,
            DefaultValue = "3000",
            ShowDiagramLine = false,
            Desc = valleLia.Resources.API_Strings.BF_analog_ios__RGB_STATUS_LED__nin__STATE_CHANGE_TIME__Desc,
            BindingVar = "state_change_time_var",
            BindingConnectionVar = "State_Change_Time_Connection",
            InIndex = 10,
            IsIn = true,
            Label = "state change time",
            conection_mem_offset_addr = 149,
            var_mem_offset_addr = 104,

            ConID = 41
        };
        /// <summary>
        /// Digital output read from bit 0 of DigiStateOut. ConID 0 is the selector that GetConValue
        /// answers for it. No conection_mem_offset_addr is set because outputs are not part of the
        /// BlockId/ValSel pairs that are read and written.
        /// </summary>
        public umsrBlockConnection Ok_OutConnection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = valleLia.Resources.API_Strings.BF_analog_ios__RGB_STATUS_LED__dout__OK_Desc,
            BindingVar = "DigiStateOut_Bit0",
            BindingConnectionVar = "Ok_OutConnection",
            InIndex = 0,
            IsIn = false,
            Label = "ok",
            var_mem_offset_addr = 60,

            ConID = 0
        };
        /// <summary>
        /// Output selector 16, marked IsNot. GetConValue computes it from bit 0 of DigiStateOut
        /// inverted, not from bit 16. For example, DigiStateOut = 1 gives false here and true for
        /// selector 0. Its Desc is the ok description with an "Inverted: " prefix.
        /// </summary>
        public umsrBlockConnection NotOk_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = "Inverted: " + valleLia.Resources.API_Strings.BF_analog_ios__RGB_STATUS_LED__dout__OK_Desc,
            ShowDiagramLine = false,
            IsNot = true,
            BindingVar = "DigiStateOut_Bit16",
            BindingConnectionVar = "NotOk_OutConnection",
            CanInSet = true,
            InIndex = 16,
            IsIn = false,
            Label = "",
            var_mem_offset_addr = 60,

            ConID = 16
        };
        /// <summary>
        /// Output with InIndex 42. Its ConID 42 is the selector that GetConValue answers.
        /// </summary>
        public umsrBlockConnection Out_Color_OutConnection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.int_type,
            DefaultValue = "0",
            BindingConnectionVar = "Out_Color_OutConnection",
            Desc = valleLia.Resources.API_Strings.BF_analog_ios__RGB_STATUS_LED__nout__OUT_COLOR__Desc,
            BindingVar = "out_color_var",
            InIndex = 42,
            IsIn = false,
            Label = "out color",
            var_mem_offset_addr = 108,

            ConID = 42
        };
        /// <summary>
        /// The only internal variable with CanEdit true. It is a uint8, one byte stored at offset
        /// 112, and its default "255" matches _pos_var and SetDefaults.
        /// </summary>
        public umsrInternVarDesc Pos_InternVarDesc { get; set; } = new umsrInternVarDesc()
        {
            DataType = BlockConnectionDataTyp.uint8_type,
            DefaultValue = "255",
            BindingConnectionVar = "Pos_InternVarDesc",
            Desc = valleLia.Resources.API_Strings.BF_analog_ios__RGB_STATUS_LED__setting__POS__Desc,
            BindingVar = "pos_var",
            CanEdit = true,
            Label = "pos"
        };
        /// <summary>
        /// uint32 stored at offset 113, right after the one-byte pos value. It is marked CanEdit
        /// false and has an empty Desc.
        /// </summary>
        public umsrInternVarDesc Change_Time_Code_InternVarDesc { get; set; } = new umsrInternVarDesc()
        {
            DataType = BlockConnectionDataTyp.uint32_type,
            DefaultValue = "0",
            BindingConnectionVar = "Change_Time_Code_InternVarDesc",
            Desc = "",
            BindingVar = "change_time_code_var",
            CanEdit = false,
            Label = "change time code"
        };
        /// <summary>
        /// int stored at offset 117, marked CanEdit false.
        /// </summary>
        public umsrInternVarDesc Current_State_InternVarDesc { get; set; } = new umsrInternVarDesc()
        {
            DataType = BlockConnectionDataTyp.int_type,
            DefaultValue = "0",
            BindingConnectionVar = "Current_State_InternVarDesc",
            Desc = "",
            BindingVar = "current_state_var",
            CanEdit = false,
            Label = "current_state"
        };
        /// <summary>
        /// uint32 stored at offset 121, marked CanEdit false.
        /// </summary>
        public umsrInternVarDesc Blink_Time_Code_InternVarDesc { get; set; } = new umsrInternVarDesc()
        {
            DataType = BlockConnectionDataTyp.uint32_type,
            DefaultValue = "0",
            BindingConnectionVar = "Blink_Time_Code_InternVarDesc",
            Desc = "",
            BindingVar = "blink_time_code_var",
            CanEdit = false,
            Label = "blink time code"
        };
        /// <summary>
        /// int stored at offset 125, the last variable. It ends at 128, so the connection pairs
        /// start at 129.
        /// </summary>
        public umsrInternVarDesc Current_Blinktime_InternVarDesc { get; set; } = new umsrInternVarDesc()
        {
            DataType = BlockConnectionDataTyp.int_type,
            DefaultValue = "0",
            BindingConnectionVar = "Current_Blinktime_InternVarDesc",
            Desc = "",
            BindingVar = "current_blinktime_var",
            CanEdit = false,
            Label = "current blinktime"
        };
        #endregion

        #region vars
        /// <summary>
        /// Each backing field is paired with a *_memaddr offset. The initial values equal those
        /// SetDefaults assigns, so on a new block SetDefaults' setter calls find no change and send
        /// nothing to the device.
        /// </summary>
        private int _ok_flash_time_var = 2000;
        /// <summary>
        /// Offsets are relative to the block base Id * 200. WriteInValaue reads them, while the
        /// setters and the connection descriptors repeat the same numbers as literals, so keep all
        /// of them in sync.
        /// </summary>
        public int ok_flash_time_var_memaddr = 80;
        /// <summary>
        /// Fields from 80 to 108 are 4-byte ints placed back to back, in the same order the byte
        /// layout uses.
        /// </summary>
        private int _ok_color_var = 65280;
        public int ok_color_var_memaddr = 84;
        private int _state_1_color_var = 16777215;
        public int state_1_color_var_memaddr = 88;
        private int _state_2_color_var = 255;
        public int state_2_color_var_memaddr = 92;
        private int _state_3_color_var = 16711680;
        public int state_3_color_var_memaddr = 96;
        private int _state_flash_time_var = 500;
        public int state_flash_time_var_memaddr = 100;
        /// <summary>
        /// Offset 104 is the last field that an input selector (10) writes through WriteInValaue.
        /// </summary>
        private int _state_change_time_var = 3000;
        public int state_change_time_var_memaddr = 104;
        // output color
        private int _out_color_var = 0;
        /// <summary>
        /// Offset 108. The input switches have no case for it; GetConValue exposes it as output
        /// selector 42.
        /// </summary>
        public int out_color_var_memaddr = 108;
        /// <summary>
        /// Single byte at 112, so the next field starts at 113 rather than 116. From here on, the
        /// offsets are no longer multiples of 4.
        /// </summary>
        private byte _pos_var = 255;
        public int pos_var_memaddr = 112;
        /// <summary>
        /// Unsigned, read and written with ToUInt32/GetBytes(uint) so that values above
        /// int.MaxValue keep their bits.
        /// </summary>
        private uint _change_time_code_var = 0;
        public int change_time_code_var_memaddr = 113;
        private int _current_state_var = 0;
        public int current_state_var_memaddr = 117;
        private uint _blink_time_code_var = 0;
        public int blink_time_code_var_memaddr = 121;
        private int _current_blinktime_var = 0;
        /// <summary>
        /// 125 + 4 = 129, the first connection pair offset.
        /// </summary>
        public int current_blinktime_var_memaddr = 125;
        #endregion



        #region init
        /// <summary>
        /// Sets only the defaults; Id stays as the base leaves it.
        /// </summary>
        public umsrBlock_Analog_Ios_RGB_Status_LED(umsrDevice dev) : base(dev)
        {
            SetDefaults();
        }
        /// <summary>
        /// ExtCode is assigned after SetDefaults, whose own InitByExtCode call saw the earlier
        /// value. InitByExtCode therefore runs again so that it works from the new code.
        /// </summary>
        public umsrBlock_Analog_Ios_RGB_Status_LED(umsrDevice dev, byte id, Int32 ExtCode = 0) : base(dev)
        {
            Id = id;
            SetDefaults();
            MetaInfo.ExtCode = ExtCode;
            InitByExtCode();
        }
        /// <summary>
        /// BlockInit runs after SetDefaults, so whatever it reads from ba overrides the defaults,
        /// including the input links that InitConnektionLists has just reset.
        /// </summary>
        public umsrBlock_Analog_Ios_RGB_Status_LED(umsrDevice dev, byte id, byte[] ba) : base(dev)
        {
            Id = id;
            SetDefaults();
            BlockInit(id, ba);
            InitByExtCode();
        }

        /// <summary>
        /// Resets identity, metadata, input bits and every variable, then rebuilds the connection
        /// lists. The variables go through their property setters, so on a connected block whose
        /// values have drifted this also writes each reset value to the device.
        /// </summary>
        public override void SetDefaults()
        {
            // Fixed DataLength for this block type, set before anything else on every reset.
            DataLength = 69;
            BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_ANALOG_IOS;
            BlockName = valleLia.Resources.API_Strings.BFGroup__analog_ios__Name;
            BlockLabel = "a";
            BlockDesc = valleLia.Resources.API_Strings.BFGroup__analog_ios__Desc;

            FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ANALOG_IOS_RGB_STATUS_LED;
            Name = valleLia.Resources.API_Strings.BF_analog_ios__RGB_STATUS_LED__Name;
            Desc = valleLia.Resources.API_Strings.BF_analog_ios__RGB_STATUS_LED__Desc;
            Label = "rgbSt";

            SymbolFile = "block_image2/rgbled_state.png";
            SymbolFileOrg = "block_image2/rgbled_state.png";

            ValueVataTyp = 0;

            IsRealIO = true;

            // Position and image metadata return to fixed starting values, so calling SetDefaults
            // on a placed block also moves it to 0,0.
            MetaInfo.Format = 3;
            MetaInfo.Name = valleLia.Resources.API_Strings.BF_analog_ios__RGB_STATUS_LED__DefaultName;
            MetaInfo.PosX = 0;
            MetaInfo.PosY = 0;
            MetaInfo.ImgAlt = 0;
            MetaInfo.SizeY = 100;
            MetaInfo.Unit = "";

            MetaInfo.Setting = 65535;
            Param = 0;

            // ParamBitField may not exist yet when this runs. It is guarded so that a reset only
            // notifies its properties when it is present.
            if (ParamBitField != null)
            {
                ParamBitField.AllPropertychanged();
            }


            // Clears all input bits and then sets bit 0 only: enable on, states 1 to 3 off, which
            // matches the connection defaults "1", "0", "0", "0". Only the local value changes;
            // WriteInValaue(0) sends it.
            DigiStateIn = 0;
            DigiStateIn = 0;
            DigiStateIn |= 1;
            // Each setter returns early when the value is unchanged. Otherwise, and only if Device
            // and Device.commands are set, it sends the value before storing it and raising
            // PropertyChanged.
            ok_flash_time_var = 2000;
            ok_color_var = 65280;
            state_1_color_var = 16777215;
            state_2_color_var = 255;
            state_3_color_var = 16711680;
            state_flash_time_var = 500;
            state_change_time_var = 3000;
            out_color_var = 0;
            pos_var = 255;
            change_time_code_var = 0;
            current_state_var = 0;
            blink_time_code_var = 0;
            current_blinktime_var = 0;

            // Rebuilds the input, output and internal variable arrays and resets every input link
            // to BlockId 255 and ValSel 0. Any links read earlier are discarded.
            InitConnektionLists();
            InitByExtCode();
        }
        /// <summary>
        /// Reads the block image: 49 bytes of variables (eight ints, the pos byte and four 4-byte
        /// values), then eleven BlockId/ValSel pairs, so pos advances by 71. It assigns backing
        /// fields directly, so it causes no device write and no PropertyChanged. BitConverter
        /// throws if fewer than 4 bytes remain at a read, so ba must hold 71 bytes from the
        /// starting pos.
        /// </summary>
        public override void InitBlockDetails(byte id, byte[] ba, ref int pos)
        {
            // Fields are read in ascending device-offset order (80, 84, ... 125). GetBlockDetails
            // must write them in exactly this order.
            _ok_flash_time_var = BitConverter.ToInt32(ba, pos);
            pos = pos + 4;

            _ok_color_var = BitConverter.ToInt32(ba, pos);
            pos = pos + 4;

            _state_1_color_var = BitConverter.ToInt32(ba, pos);
            pos = pos + 4;

            _state_2_color_var = BitConverter.ToInt32(ba, pos);
            pos = pos + 4;

            _state_3_color_var = BitConverter.ToInt32(ba, pos);
            pos = pos + 4;

            _state_flash_time_var = BitConverter.ToInt32(ba, pos);
            pos = pos + 4;

            _state_change_time_var = BitConverter.ToInt32(ba, pos);
            pos = pos + 4;

            _out_color_var = BitConverter.ToInt32(ba, pos);
            pos = pos + 4;

            // One byte only. The uint that follows starts at an odd position, which BitConverter
            // reads without any alignment need.
            _pos_var = ba[pos];
            pos++;

            // Read as unsigned so that it round-trips with GetBytes(uint) in GetBlockDetails.
            _change_time_code_var = BitConverter.ToUInt32(ba, pos);
            pos = pos + 4;

            _current_state_var = BitConverter.ToInt32(ba, pos);
            pos = pos + 4;

            _blink_time_code_var = BitConverter.ToUInt32(ba, pos);
            pos = pos + 4;

            _current_blinktime_var = BitConverter.ToInt32(ba, pos);
            pos = pos + 4;

            // Link pairs follow in InIndex order 0 to 10, BlockId first and then ValSel, matching
            // conection_mem_offset_addr 129 to 149.
            Enable_Connection.BlockId = ba[pos];
            pos++;
            Enable_Connection.ValSel = ba[pos];
            pos++;
            State_1_Connection.BlockId = ba[pos];
            pos++;
            State_1_Connection.ValSel = ba[pos];
            pos++;
            State_2_Connection.BlockId = ba[pos];
            pos++;
            State_2_Connection.ValSel = ba[pos];
            pos++;
            State_3_Connection.BlockId = ba[pos];
            pos++;
            State_3_Connection.ValSel = ba[pos];
            pos++;
            Ok_Flash_Time_Connection.BlockId = ba[pos];
            pos++;
            Ok_Flash_Time_Connection.ValSel = ba[pos];
            pos++;
            Ok_Color_Connection.BlockId = ba[pos];
            pos++;
            Ok_Color_Connection.ValSel = ba[pos];
            pos++;
            State_1_Color_Connection.BlockId = ba[pos];
            pos++;
            State_1_Color_Connection.ValSel = ba[pos];
            pos++;
            State_2_Color_Connection.BlockId = ba[pos];
            pos++;
            State_2_Color_Connection.ValSel = ba[pos];
            pos++;
            State_3_Color_Connection.BlockId = ba[pos];
            pos++;
            State_3_Color_Connection.ValSel = ba[pos];
            pos++;
            State_Flash_Time_Connection.BlockId = ba[pos];
            pos++;
            State_Flash_Time_Connection.ValSel = ba[pos];
            pos++;
            State_Change_Time_Connection.BlockId = ba[pos];
            pos++;
            State_Change_Time_Connection.ValSel = ba[pos];
            pos++;
        }

        #endregion init

        #region data transfer
        /// <summary>
        /// Refreshes only the 49-byte variable section of the layout; the link pairs are not read,
        /// so pos advances by 49. Fields are assigned directly rather than through the setters, so
        /// incoming values are not sent back to the device. PropertyChanged is raised only for a
        /// value that differs, so an unchanged update raises no events.
        /// </summary>
        public override void BlockDataDetailsUpdate(byte[] ba, ref int pos)
        {
            // Scratch values reused for each field, chosen by the field's wire type: int, byte or
            // uint.
            Int32 valint = 0;
            byte valbyte = 0;
            uint valuint = 0;

            // The field order here must stay identical to InitBlockDetails up to the end of
            // current_blinktime_var.
            valint = BitConverter.ToInt32(ba, pos);
            pos = pos + 4;
            if (_ok_flash_time_var != valint)
            {
                _ok_flash_time_var = valint;
                OnPropertyChanged(new PropertyChangedEventArgs("ok_flash_time_var"));
            }

            valint = BitConverter.ToInt32(ba, pos);
            pos = pos + 4;
            if (_ok_color_var != valint)
            {
                _ok_color_var = valint;
                OnPropertyChanged(new PropertyChangedEventArgs("ok_color_var"));
            }

            valint = BitConverter.ToInt32(ba, pos);
            pos = pos + 4;
            if (_state_1_color_var != valint)
            {
                _state_1_color_var = valint;
                OnPropertyChanged(new PropertyChangedEventArgs("state_1_color_var"));
            }

            valint = BitConverter.ToInt32(ba, pos);
            pos = pos + 4;
            if (_state_2_color_var != valint)
            {
                _state_2_color_var = valint;
                OnPropertyChanged(new PropertyChangedEventArgs("state_2_color_var"));
            }

            valint = BitConverter.ToInt32(ba, pos);
            pos = pos + 4;
            if (_state_3_color_var != valint)
            {
                _state_3_color_var = valint;
                OnPropertyChanged(new PropertyChangedEventArgs("state_3_color_var"));
            }

            valint = BitConverter.ToInt32(ba, pos);
            pos = pos + 4;
            if (_state_flash_time_var != valint)
            {
                _state_flash_time_var = valint;
                OnPropertyChanged(new PropertyChangedEventArgs("state_flash_time_var"));
            }

            valint = BitConverter.ToInt32(ba, pos);
            pos = pos + 4;
            if (_state_change_time_var != valint)
            {
                _state_change_time_var = valint;
                OnPropertyChanged(new PropertyChangedEventArgs("state_change_time_var"));
            }

            valint = BitConverter.ToInt32(ba, pos);
            pos = pos + 4;
            if (_out_color_var != valint)
            {
                _out_color_var = valint;
                OnPropertyChanged(new PropertyChangedEventArgs("out_color_var"));
            }

            // The single pos byte again shifts the following reads by one, as in InitBlockDetails.
            valbyte = ba[pos];
            pos++;
            if (_pos_var != valbyte)
            {
                _pos_var = valbyte;
                OnPropertyChanged(new PropertyChangedEventArgs("pos_var"));
            }

            // The two time-code fields are compared as uint, so their unsigned values are kept.
            valuint = BitConverter.ToUInt32(ba, pos);
            pos = pos + 4;
            if (_change_time_code_var != valuint)
            {
                _change_time_code_var = valuint;
                OnPropertyChanged(new PropertyChangedEventArgs("change_time_code_var"));
            }

            valint = BitConverter.ToInt32(ba, pos);
            pos = pos + 4;
            if (_current_state_var != valint)
            {
                _current_state_var = valint;
                OnPropertyChanged(new PropertyChangedEventArgs("current_state_var"));
            }

            valuint = BitConverter.ToUInt32(ba, pos);
            pos = pos + 4;
            if (_blink_time_code_var != valuint)
            {
                _blink_time_code_var = valuint;
                OnPropertyChanged(new PropertyChangedEventArgs("blink_time_code_var"));
            }

            valint = BitConverter.ToInt32(ba, pos);
            pos = pos + 4;
            if (_current_blinktime_var != valint)
            {
                _current_blinktime_var = valint;
                OnPropertyChanged(new PropertyChangedEventArgs("current_blinktime_var"));
            }

        }
        /// <summary>
        /// Writes the same 71-byte layout that InitBlockDetails reads, in the same order, reading
        /// each value through its public getter. The caller must size ba with at least 71 bytes
        /// from pos, or BlockCopy or the indexer throws.
        /// </summary>
        public override void GetBlockDetails(byte id, byte[] ba, ref int pos)
        {
            byte[] valba;
            
            // GetBytes on an int or uint returns 4 bytes, so valba.Length always equals the fixed
            // step of 4 that is added to pos.
            valba = BitConverter.GetBytes(ok_flash_time_var);
            Buffer.BlockCopy(valba, 0, ba, pos, valba.Length);
            pos = pos + 4;
            valba = BitConverter.GetBytes(ok_color_var);
            Buffer.BlockCopy(valba, 0, ba, pos, valba.Length);
            pos = pos + 4;
            valba = BitConverter.GetBytes(state_1_color_var);
            Buffer.BlockCopy(valba, 0, ba, pos, valba.Length);
            pos = pos + 4;
            valba = BitConverter.GetBytes(state_2_color_var);
            Buffer.BlockCopy(valba, 0, ba, pos, valba.Length);
            pos = pos + 4;
            valba = BitConverter.GetBytes(state_3_color_var);
            Buffer.BlockCopy(valba, 0, ba, pos, valba.Length);
            pos = pos + 4;
            valba = BitConverter.GetBytes(state_flash_time_var);
            Buffer.BlockCopy(valba, 0, ba, pos, valba.Length);
            pos = pos + 4;
            valba = BitConverter.GetBytes(state_change_time_var);
            Buffer.BlockCopy(valba, 0, ba, pos, valba.Length);
            pos = pos + 4;
            valba = BitConverter.GetBytes(out_color_var);
            Buffer.BlockCopy(valba, 0, ba, pos, valba.Length);
            pos = pos + 4;
            // The pos byte is stored directly, keeping the 1-byte slot that InitBlockDetails
            // expects.
            ba[pos] = pos_var;
            pos++;
            valba = BitConverter.GetBytes(change_time_code_var);
            Buffer.BlockCopy(valba, 0, ba, pos, valba.Length);
            pos = pos + 4;
            valba = BitConverter.GetBytes(current_state_var);
            Buffer.BlockCopy(valba, 0, ba, pos, valba.Length);
            pos = pos + 4;
            valba = BitConverter.GetBytes(blink_time_code_var);
            Buffer.BlockCopy(valba, 0, ba, pos, valba.Length);
            pos = pos + 4;
            valba = BitConverter.GetBytes(current_blinktime_var);
            Buffer.BlockCopy(valba, 0, ba, pos, valba.Length);
            pos = pos + 4;
            // Link pairs in InIndex order 0 to 10, BlockId then ValSel, mirroring the reads in
            // InitBlockDetails.
            ba[pos] = Enable_Connection.BlockId;
            pos++;
            ba[pos] = Enable_Connection.ValSel;
            pos++;
            ba[pos] = State_1_Connection.BlockId;
            pos++;
            ba[pos] = State_1_Connection.ValSel;
            pos++;
            ba[pos] = State_2_Connection.BlockId;
            pos++;
            ba[pos] = State_2_Connection.ValSel;
            pos++;
            ba[pos] = State_3_Connection.BlockId;
            pos++;
            ba[pos] = State_3_Connection.ValSel;
            pos++;
            ba[pos] = Ok_Flash_Time_Connection.BlockId;
            pos++;
            ba[pos] = Ok_Flash_Time_Connection.ValSel;
            pos++;
            ba[pos] = Ok_Color_Connection.BlockId;
            pos++;
            ba[pos] = Ok_Color_Connection.ValSel;
            pos++;
            ba[pos] = State_1_Color_Connection.BlockId;
            pos++;
            ba[pos] = State_1_Color_Connection.ValSel;
            pos++;
            ba[pos] = State_2_Color_Connection.BlockId;
            pos++;
            ba[pos] = State_2_Color_Connection.ValSel;
            pos++;
            ba[pos] = State_3_Color_Connection.BlockId;
            pos++;
            ba[pos] = State_3_Color_Connection.ValSel;
            pos++;
            ba[pos] = State_Flash_Time_Connection.BlockId;
            pos++;
            ba[pos] = State_Flash_Time_Connection.ValSel;
            pos++;
            ba[pos] = State_Change_Time_Connection.BlockId;
            pos++;
            ba[pos] = State_Change_Time_Connection.ValSel;
            pos++;
        }

        #endregion data transfer

        #region Functions

        /// <summary>
        /// Views bit 0 of DigiStateIn as a bool. The setter changes the bit and raises
        /// "digin_Enable" only when the value differs. It changes local state only;
        /// WriteInValaue(0) sends it to the device.
        /// </summary>
        public bool digin_Enable
        {
            get
            {
                return (DigiStateIn & (1 << 0)) != 0;
            }
            set
            {
                bool valbool = (DigiStateIn & (1 << 0)) != 0;
                if (value != valbool)
                {
                    if (value == true)
                    {
                        DigiStateIn |= (1 << 0);
                    }
                    else
                    {
                        // The mask 0xFFFE clears bit 0 and keeps bits 1 to 15. For example, 0b0111
                        // becomes 0b0110.
                        DigiStateIn &= 0xFFFE;
                    }
                    OnPropertyChanged("digin_Enable");
                }
            }
        }
        /// <summary>
        /// The getter reports the enable input from the base's DigiStateIn_Bit0. The setter is
        /// empty, so assigning this property has no effect; enable changes only through
        /// DigiStateIn.
        /// </summary>
        public override bool IsEnableInSet
        {
            get
            {
                return DigiStateIn_Bit0 != 0;
            }
            set
            {

            }
        }
        /// <summary>
        /// Same pattern as digin_Enable, for bit 1.
        /// </summary>
        public bool digin_State_1
        {
            get
            {
                return (DigiStateIn & (1 << 1)) != 0;
            }
            set
            {
                bool valbool = (DigiStateIn & (1 << 1)) != 0;
                if (value != valbool)
                {
                    if (value == true)
                    {
                        DigiStateIn |= (1 << 1);
                    }
                    else
                    {
                        // 0xFFFD clears bit 1 only; for example, 0b0111 becomes 0b0101.
                        DigiStateIn &= 0xFFFD;
                    }
                    OnPropertyChanged("digin_State_1");
                }
            }
        }
        /// <summary>
        /// Same pattern for bit 2.
        /// </summary>
        public bool digin_State_2
        {
            get
            {
                return (DigiStateIn & (1 << 2)) != 0;
            }
            set
            {
                bool valbool = (DigiStateIn & (1 << 2)) != 0;
                if (value != valbool)
                {
                    if (value == true)
                    {
                        DigiStateIn |= (1 << 2);
                    }
                    else
                    {
                        // 0xFFFB clears bit 2 only.
                        DigiStateIn &= 0xFFFB;
                    }
                    OnPropertyChanged("digin_State_2");
                }
            }
        }
        /// <summary>
        /// Same pattern for bit 3.
        /// </summary>
        public bool digin_State_3
        {
            get
            {
                return (DigiStateIn & (1 << 3)) != 0;
            }
            set
            {
                bool valbool = (DigiStateIn & (1 << 3)) != 0;
                if (value != valbool)
                {
                    if (value == true)
                    {
                        DigiStateIn |= (1 << 3);
                    }
                    else
                    {
                        // 0xFFF7 clears bit 3 only.
                        DigiStateIn &= 0xFFF7;
                    }
                    OnPropertyChanged("digin_State_3");
                }
            }
        }

        /// <summary>
        /// Read-only view of bit 0 of DigiStateOut, the same value GetConValue returns for selector
        /// 0.
        /// </summary>
        public bool digout_Ok
        {
            get
            {
                return (DigiStateOut & (1 << 0)) != 0;
            }
        }

        /// <summary>
        /// Setter pattern shared by every variable below. An equal value returns at once with no
        /// device traffic and no event. Otherwise the value is sent to Id * 200 + offset when
        /// Device and Device.commands exist, and the field and event are updated either way. For
        /// example, with Id 3 this writes 4 bytes at 600 + 80 = 680.
        /// </summary>
        public Int32 ok_flash_time_var
        {
            get
            {
                return _ok_flash_time_var;
            }
            set
            {
                if (_ok_flash_time_var == value)
                    return;

                if ((Device != null) && (Device.commands != null))
                {
                    Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 80, 4, BitConverter.GetBytes(value));
                }
                _ok_flash_time_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ok_flash_time_var"));
            }
        }
        /// <summary>
        /// Offset 84; with Id 3 the device address is 684.
        /// </summary>
        public Int32 ok_color_var
        {
            get
            {
                return _ok_color_var;
            }
            set
            {
                if (_ok_color_var == value)
                    return;

                if ((Device != null) && (Device.commands != null))
                {
                    Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 84, 4, BitConverter.GetBytes(value));
                }
                _ok_color_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ok_color_var"));
            }
        }
        /// <summary>
        /// Offset 88, 4 bytes.
        /// </summary>
        public Int32 state_1_color_var
        {
            get
            {
                return _state_1_color_var;
            }
            set
            {
                if (_state_1_color_var == value)
                    return;

                if ((Device != null) && (Device.commands != null))
                {
                    Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 88, 4, BitConverter.GetBytes(value));
                }
                _state_1_color_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("state_1_color_var"));
            }
        }
        /// <summary>
        /// Offset 92, 4 bytes.
        /// </summary>
        public Int32 state_2_color_var
        {
            get
            {
                return _state_2_color_var;
            }
            set
            {
                if (_state_2_color_var == value)
                    return;

                if ((Device != null) && (Device.commands != null))
                {
                    Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 92, 4, BitConverter.GetBytes(value));
                }
                _state_2_color_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("state_2_color_var"));
            }
        }
        /// <summary>
        /// Offset 96, 4 bytes.
        /// </summary>
        public Int32 state_3_color_var
        {
            get
            {
                return _state_3_color_var;
            }
            set
            {
                if (_state_3_color_var == value)
                    return;

                if ((Device != null) && (Device.commands != null))
                {
                    Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 96, 4, BitConverter.GetBytes(value));
                }
                _state_3_color_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("state_3_color_var"));
            }
        }
        /// <summary>
        /// Offset 100, 4 bytes.
        /// </summary>
        public Int32 state_flash_time_var
        {
            get
            {
                return _state_flash_time_var;
            }
            set
            {
                if (_state_flash_time_var == value)
                    return;

                if ((Device != null) && (Device.commands != null))
                {
                    Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 100, 4, BitConverter.GetBytes(value));
                }
                _state_flash_time_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("state_flash_time_var"));
            }
        }
        /// <summary>
        /// Offset 104, 4 bytes. It is the last value that an input selector (10) reaches.
        /// </summary>
        public Int32 state_change_time_var
        {
            get
            {
                return _state_change_time_var;
            }
            set
            {
                if (_state_change_time_var == value)
                    return;

                if ((Device != null) && (Device.commands != null))
                {
                    Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 104, 4, BitConverter.GetBytes(value));
                }
                _state_change_time_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("state_change_time_var"));
            }
        }
        /// <summary>
        /// Offset 108. SetInConValue has no case that reaches it, so it changes only through this
        /// setter or through the device reads.
        /// </summary>
        public Int32 out_color_var
        {
            get
            {
                return _out_color_var;
            }
            set
            {
                if (_out_color_var == value)
                    return;

                if ((Device != null) && (Device.commands != null))
                {
                    Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 108, 4, BitConverter.GetBytes(value));
                }
                _out_color_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("out_color_var"));
            }
        }
        /// <summary>
        /// Offset 112 with a length of 1, the one-byte slot before change_time_code_var at 113.
        /// </summary>
        public byte pos_var
        {
            get
            {
                return _pos_var;
            }
            set
            {
                if (_pos_var == value)
                    return;

                if ((Device != null) && (Device.commands != null))
                {
                    Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 112, 1, BitConverter.GetBytes((Int16)value));
                }
                _pos_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("pos_var"));
            }
        }
        /// <summary>
        /// Offset 113; GetBytes on a UInt32 gives 4 bytes, ending at 116.
        /// </summary>
        public UInt32 change_time_code_var
        {
            get
            {
                return _change_time_code_var;
            }
            set
            {
                if (_change_time_code_var == value)
                    return;

                if ((Device != null) && (Device.commands != null))
                {
                    Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 113, 4, BitConverter.GetBytes(value));
                }
                _change_time_code_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("change_time_code_var"));
            }
        }
        /// <summary>
        /// Offset 117, 4 bytes.
        /// </summary>
        public Int32 current_state_var
        {
            get
            {
                return _current_state_var;
            }
            set
            {
                if (_current_state_var == value)
                    return;

                if ((Device != null) && (Device.commands != null))
                {
                    Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 117, 4, BitConverter.GetBytes(value));
                }
                _current_state_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("current_state_var"));
            }
        }
        /// <summary>
        /// Offset 121, 4 bytes.
        /// </summary>
        public UInt32 blink_time_code_var
        {
            get
            {
                return _blink_time_code_var;
            }
            set
            {
                if (_blink_time_code_var == value)
                    return;

                if ((Device != null) && (Device.commands != null))
                {
                    Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 121, 4, BitConverter.GetBytes(value));
                }
                _blink_time_code_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("blink_time_code_var"));
            }
        }
        /// <summary>
        /// Offset 125, 4 bytes, the last variable in the block's window.
        /// </summary>
        public Int32 current_blinktime_var
        {
            get
            {
                return _current_blinktime_var;
            }
            set
            {
                if (_current_blinktime_var == value)
                    return;

                if ((Device != null) && (Device.commands != null))
                {
                    Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 125, 4, BitConverter.GetBytes(value));
                }
                _current_blinktime_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("current_blinktime_var"));
            }
        }
        /// <summary>
        /// Builds the connection arrays. The order in which inputs are added, 0 to 10, is the
        /// InIndex order that the selector switches assume. Only inputs get their links reset;
        /// outputs and internal variables are listed as they are.
        /// </summary>
        public void InitConnektionLists()
        {
            List<umsrBlockConnection> Ins = new List<umsrBlockConnection>();
            List<umsrBlockConnection> Outs = new List<umsrBlockConnection>();
            List<umsrInternVarDesc> InternDesk = new List<umsrInternVarDesc>();

            // Each input is reset to BlockId 255 and ValSel 0 before it is listed, so a rebuilt
            // block carries no links from earlier state.
            Enable_Connection.BlockId = 255;
            Enable_Connection.ValSel = 0;
            Ins.Add(Enable_Connection);
            State_1_Connection.BlockId = 255;
            State_1_Connection.ValSel = 0;
            Ins.Add(State_1_Connection);
            State_2_Connection.BlockId = 255;
            State_2_Connection.ValSel = 0;
            Ins.Add(State_2_Connection);
            State_3_Connection.BlockId = 255;
            State_3_Connection.ValSel = 0;
            Ins.Add(State_3_Connection);
            Ok_Flash_Time_Connection.BlockId = 255;
            Ok_Flash_Time_Connection.ValSel = 0;
            Ins.Add(Ok_Flash_Time_Connection);
            Ok_Color_Connection.BlockId = 255;
            Ok_Color_Connection.ValSel = 0;
            Ins.Add(Ok_Color_Connection);
            State_1_Color_Connection.BlockId = 255;
            State_1_Color_Connection.ValSel = 0;
            Ins.Add(State_1_Color_Connection);
            State_2_Color_Connection.BlockId = 255;
            State_2_Color_Connection.ValSel = 0;
            Ins.Add(State_2_Color_Connection);
            State_3_Color_Connection.BlockId = 255;
            State_3_Color_Connection.ValSel = 0;
            Ins.Add(State_3_Color_Connection);
            State_Flash_Time_Connection.BlockId = 255;
            State_Flash_Time_Connection.ValSel = 0;
            Ins.Add(State_Flash_Time_Connection);
            State_Change_Time_Connection.BlockId = 255;
            State_Change_Time_Connection.ValSel = 0;
            Ins.Add(State_Change_Time_Connection);


            // Output order: ok, inverted ok, out color.
            Outs.Add(Ok_OutConnection);
            Outs.Add(NotOk_Connection);
            Outs.Add(Out_Color_OutConnection);


            // Internal variables appear in the same order as their device offsets, 112 to 125.
            InternDesk.Add(Pos_InternVarDesc);
            InternDesk.Add(Change_Time_Code_InternVarDesc);
            InternDesk.Add(Current_State_InternVarDesc);
            InternDesk.Add(Blink_Time_Code_InternVarDesc);
            InternDesk.Add(Current_Blinktime_InternVarDesc);

            // Counts come from DataType, so adding or removing a connection keeps them right. Here
            // they give 1 numeric and 2 digital outputs, and 7 numeric and 4 digital inputs;
            // internal variables are not counted.
            NumericOutConnectionCount = Outs.Where(b => b.DataType != BlockConnectionDataTyp.dig_type).Count();
            NumericInConnectionCout = Ins.Where(b => b.DataType != BlockConnectionDataTyp.dig_type).Count();
            DigitalOutConnectionCount = Outs.Where(b => b.DataType == BlockConnectionDataTyp.dig_type).Count();
            DigitalInConnectionCount = Ins.Where(b => b.DataType == BlockConnectionDataTyp.dig_type).Count();

            // Inputs and outputs get this block as parentblock; internal variable descriptors are
            // not given one.
            foreach (umsrBlockConnection bc in Ins)
            {
                bc.parentblock = this;
            }

            foreach (umsrBlockConnection bc in Outs)
            {
                bc.parentblock = this;
            }

            InConnectionList = Ins.ToArray();
            OutConnectionList = Outs.ToArray();
            InternVariableList = InternDesk.ToArray();
        }

        #region get/set value

        /// <summary>
        /// Selectors 0 to 3 test a DigiStateIn bit; 4 to 10 test whether the integer is nonzero.
        /// For example, ok_color_var 65280 gives true and a state_flash_time_var of 0 gives false.
        /// An unknown selector returns false and leaves val untouched.
        /// </summary>
        public override bool GetInConValue(int valsel, ref bool val)
        {
            switch (valsel)
            {
                case 0:
                    val = ((DigiStateIn & (1 << 0)) != 0);
                    return true;
                case 1:
                    val = ((DigiStateIn & (1 << 1)) != 0);
                    return true;
                case 2:
                    val = ((DigiStateIn & (1 << 2)) != 0);
                    return true;
                case 3:
                    val = ((DigiStateIn & (1 << 3)) != 0);
                    return true;
                case 4:
                    val = ok_flash_time_var != 0;
                    return true;
                case 5:
                    val = ok_color_var != 0;
                    return true;
                case 6:
                    val = state_1_color_var != 0;
                    return true;
                case 7:
                    val = state_2_color_var != 0;
                    return true;
                case 8:
                    val = state_3_color_var != 0;
                    return true;
                case 9:
                    val = state_flash_time_var != 0;
                    return true;
                case 10:
                    val = state_change_time_var != 0;
                    return true;

                default:
                    return false;
            }
        }
        /// <summary>
        /// Bits come back as 1 or 0 and integers as stored. An unknown selector returns false and
        /// leaves val untouched.
        /// </summary>
        public override bool GetInConValue(int valsel, ref Int32 val)
        {
            switch (valsel)
            {
                case 0:
                    val = ((DigiStateIn & (1 << 0)) != 0) ? 1 : 0;
                    return true;
                case 1:
                    val = ((DigiStateIn & (1 << 1)) != 0) ? 1 : 0;
                    return true;
                case 2:
                    val = ((DigiStateIn & (1 << 2)) != 0) ? 1 : 0;
                    return true;
                case 3:
                    val = ((DigiStateIn & (1 << 3)) != 0) ? 1 : 0;
                    return true;
                case 4:
                    val = ok_flash_time_var;
                    return true;
                case 5:
                    val = ok_color_var;
                    return true;
                case 6:
                    val = state_1_color_var;
                    return true;
                case 7:
                    val = state_2_color_var;
                    return true;
                case 8:
                    val = state_3_color_var;
                    return true;
                case 9:
                    val = state_flash_time_var;
                    return true;
                case 10:
                    val = state_change_time_var;
                    return true;

                default:
                    return false;
            }
        }
        /// <summary>
        /// Same as the int overload, converted to float. Integers up to 16777216 convert exactly,
        /// so 16777215 keeps its value, while larger magnitudes may round.
        /// </summary>
        public override bool GetInConValue(int valsel, ref float val)
        {
            switch (valsel)
            {
                case 0:
                    val = ((DigiStateIn & (1 << 0)) != 0) ? 1 : 0;
                    return true;
                case 1:
                    val = ((DigiStateIn & (1 << 1)) != 0) ? 1 : 0;
                    return true;
                case 2:
                    val = ((DigiStateIn & (1 << 2)) != 0) ? 1 : 0;
                    return true;
                case 3:
                    val = ((DigiStateIn & (1 << 3)) != 0) ? 1 : 0;
                    return true;
                case 4:
                    val = ok_flash_time_var;
                    return true;
                case 5:
                    val = ok_color_var;
                    return true;
                case 6:
                    val = state_1_color_var;
                    return true;
                case 7:
                    val = state_2_color_var;
                    return true;
                case 8:
                    val = state_3_color_var;
                    return true;
                case 9:
                    val = state_flash_time_var;
                    return true;
                case 10:
                    val = state_change_time_var;
                    return true;

                default:
                    return false;
            }
        }
        /// <summary>
        /// Returns 0 for an unknown selector, the same as a real zero, so callers cannot tell the
        /// two apart here.
        /// </summary>
        public override double GetInConValue(int valsel)
        {
            switch (valsel)
            {
                case 0:
                    return ((DigiStateIn & (1 << 0)) != 0) ? 1 : 0;
                case 1:
                    return ((DigiStateIn & (1 << 1)) != 0) ? 1 : 0;
                case 2:
                    return ((DigiStateIn & (1 << 2)) != 0) ? 1 : 0;
                case 3:
                    return ((DigiStateIn & (1 << 3)) != 0) ? 1 : 0;
                case 4:
                    return ok_flash_time_var;
                case 5:
                    return ok_color_var;
                case 6:
                    return state_1_color_var;
                case 7:
                    return state_2_color_var;
                case 8:
                    return state_3_color_var;
                case 9:
                    return state_flash_time_var;
                case 10:
                    return state_change_time_var;

                default:
                    return 0;
            }
        }

        /// <summary>
        /// Selectors 0 to 3 change a DigiStateIn bit locally and send nothing. Selectors 4 to 10 go
        /// through the property setters, which send to the device when the value changes. A bool
        /// becomes 1 or 0, so true on selector 5 sets ok_color_var to 1.
        /// </summary>
        public override void SetInConValue(int valsel, bool val)
        {
            switch (valsel)
            {
                case 0:
                    if (val == true)
                    {
                        DigiStateIn |= (1 << 0);
                    }
                    else
                    {
                        DigiStateIn &= 0xFFFE;
                    }
                    break;
                case 1:
                    if (val == true)
                    {
                        DigiStateIn |= (1 << 1);
                    }
                    else
                    {
                        DigiStateIn &= 0xFFFD;
                    }
                    break;
                case 2:
                    if (val == true)
                    {
                        DigiStateIn |= (1 << 2);
                    }
                    else
                    {
                        DigiStateIn &= 0xFFFB;
                    }
                    break;
                case 3:
                    if (val == true)
                    {
                        DigiStateIn |= (1 << 3);
                    }
                    else
                    {
                        DigiStateIn &= 0xFFF7;
                    }
                    break;
                case 4:
                    ok_flash_time_var = val != false ? 1 : 0;
                    break;
                case 5:
                    ok_color_var = val != false ? 1 : 0;
                    break;
                case 6:
                    state_1_color_var = val != false ? 1 : 0;
                    break;
                case 7:
                    state_2_color_var = val != false ? 1 : 0;
                    break;
                case 8:
                    state_3_color_var = val != false ? 1 : 0;
                    break;
                case 9:
                    state_flash_time_var = val != false ? 1 : 0;
                    break;
                case 10:
                    state_change_time_var = val != false ? 1 : 0;
                    break;

                default:
                    break;
            }
        }
        /// <summary>
        /// Any nonzero value sets the bit for selectors 0 to 3, so 5 and -1 both turn the input on.
        /// Selectors 4 to 10 pass the value unchanged to the setters.
        /// </summary>
        public override void SetInConValue(int valsel, Int32 val)
        {
            switch (valsel)
            {
                case 0:
                    if (val != 0)
                    {
                        DigiStateIn |= (1 << 0);
                    }
                    else
                    {
                        DigiStateIn &= 0xFFFE;
                    }
                    break;
                case 1:
                    if (val != 0)
                    {
                        DigiStateIn |= (1 << 1);
                    }
                    else
                    {
                        DigiStateIn &= 0xFFFD;
                    }
                    break;
                case 2:
                    if (val != 0)
                    {
                        DigiStateIn |= (1 << 2);
                    }
                    else
                    {
                        DigiStateIn &= 0xFFFB;
                    }
                    break;
                case 3:
                    if (val != 0)
                    {
                        DigiStateIn |= (1 << 3);
                    }
                    else
                    {
                        DigiStateIn &= 0xFFF7;
                    }
                    break;
                case 4:
                    ok_flash_time_var = val;
                    break;
                case 5:
                    ok_color_var = val;
                    break;
                case 6:
                    state_1_color_var = val;
                    break;
                case 7:
                    state_2_color_var = val;
                    break;
                case 8:
                    state_3_color_var = val;
                    break;
                case 9:
                    state_flash_time_var = val;
                    break;
                case 10:
                    state_change_time_var = val;
                    break;

                default:
                    break;
            }
        }
        /// <summary>
        /// Any value other than 0 sets the bit, including 0.1f and NaN, because NaN never compares
        /// equal to 0. For selectors 4 to 10, the (Int32) cast truncates toward zero: 2.9f stores 2
        /// and -0.5f stores 0.
        /// </summary>
        public override void SetInConValue(int valsel, float val)
        {
            switch (valsel)
            {
                case 0:
                    if (val != 0)
                    {
                        DigiStateIn |= (1 << 0);
                    }
                    else
                    {
                        DigiStateIn &= 0xFFFE;
                    }
                    break;
                case 1:
                    if (val != 0)
                    {
                        DigiStateIn |= (1 << 1);
                    }
                    else
                    {
                        DigiStateIn &= 0xFFFD;
                    }
                    break;
                case 2:
                    if (val != 0)
                    {
                        DigiStateIn |= (1 << 2);
                    }
                    else
                    {
                        DigiStateIn &= 0xFFFB;
                    }
                    break;
                case 3:
                    if (val != 0)
                    {
                        DigiStateIn |= (1 << 3);
                    }
                    else
                    {
                        DigiStateIn &= 0xFFF7;
                    }
                    break;
                case 4:
                    // Truncation can make distinct float inputs land on the same int, and then the
                    // setter sees no change and sends nothing.
                    ok_flash_time_var = (Int32)val;
                    break;
                case 5:
                    ok_color_var = (Int32)val;
                    break;
                case 6:
                    state_1_color_var = (Int32)val;
                    break;
                case 7:
                    state_2_color_var = (Int32)val;
                    break;
                case 8:
                    state_3_color_var = (Int32)val;
                    break;
                case 9:
                    state_flash_time_var = (Int32)val;
                    break;
                case 10:
                    state_change_time_var = (Int32)val;
                    break;

                default:
                    break;
            }
        }
        /// <summary>
        /// Sends the current value for one input selector to the device at Id * 200 + offset while
        /// holding DataUpdateLock. Device.commands is dereferenced without a null check, so a
        /// device with commands must be attached. For example, with Id 2, selector 9 writes 4 bytes
        /// at 400 + 100 = 500.
        /// </summary>
        public override void WriteInValaue(int valsel)
        {
            // If the lock is not obtained within 1000 ms, the method returns before the try block,
            // sending nothing and never calling Exit on a lock it does not hold.
            if (!System.Threading.Monitor.TryEnter(DataUpdateLock, 1000))
                return;
            try
            {
                byte[] valba = null;
                int valpos = 0;
                switch (valsel)
                {
                    // Selectors 0 to 3 all send the whole DigiStateIn word, so writing one bit
                    // also sends the current state of the other three.
                    case 0:
                        valba = BitConverter.GetBytes(DigiStateIn);
                        valpos = DigiStateInAddrOffset;
                        break;
                    case 1:
                        valba = BitConverter.GetBytes(DigiStateIn);
                        valpos = DigiStateInAddrOffset;
                        break;
                    case 2:
                        valba = BitConverter.GetBytes(DigiStateIn);
                        valpos = DigiStateInAddrOffset;
                        break;
                    case 3:
                        valba = BitConverter.GetBytes(DigiStateIn);
                        valpos = DigiStateInAddrOffset;
                        break;
                    // Selectors 4 to 10 send the 4-byte value at the offset held in the matching
                    // *_memaddr field.
                    case 4:
                        valba = BitConverter.GetBytes(ok_flash_time_var);
                        valpos = ok_flash_time_var_memaddr;
                        break;
                    case 5:
                        valba = BitConverter.GetBytes(ok_color_var);
                        valpos = ok_color_var_memaddr;
                        break;
                    case 6:
                        valba = BitConverter.GetBytes(state_1_color_var);
                        valpos = state_1_color_var_memaddr;
                        break;
                    case 7:
                        valba = BitConverter.GetBytes(state_2_color_var);
                        valpos = state_2_color_var_memaddr;
                        break;
                    case 8:
                        valba = BitConverter.GetBytes(state_3_color_var);
                        valpos = state_3_color_var_memaddr;
                        break;
                    case 9:
                        valba = BitConverter.GetBytes(state_flash_time_var);
                        valpos = state_flash_time_var_memaddr;
                        break;
                    case 10:
                        valba = BitConverter.GetBytes(state_change_time_var);
                        valpos = state_change_time_var_memaddr;
                        break;

                    default:
                        break;
                }
                // valba stays null only for an unknown selector, which sends nothing.
                if (valba != null)
                {
                    Device.commands.umsr_BlockSetBlockConfig(Id * 200u + (uint)valpos, (uint)valba.Length, valba);
                }
            }
            finally
            {
                // The finally block releases the lock even when the device command throws.
                System.Threading.Monitor.Exit(DataUpdateLock);
            }
        }

        /// <summary>
        /// Output selectors: 200 reports whether Status is nonzero, 0 reads bit 0 of DigiStateOut,
        /// 16 reads the same bit inverted, and 42 reports whether out_color_var is nonzero. For
        /// example, DigiStateOut = 1 gives true for 0 and false for 16. Other selectors return
        /// false and leave val untouched.
        /// </summary>
        public override bool GetConValue(int valsel, ref bool val)
        {
            switch (valsel)
            {
                case 200:
                    val = (Status != 0);     //status
                    return true;
                case 0:
                    val = ((DigiStateOut & (1 << 0)) != 0);
                    return true;
                case 16:
                    val = ((DigiStateOut & (1 << 0)) == 0);
                    return true;
                case 42:
                    val = out_color_var != 0;
                    return true;

                default:
                    return false;
            }
        }
        /// <summary>
        /// Same selectors as integers: Status and out_color_var come back as stored, and the two
        /// digital outputs as 1 or 0.
        /// </summary>
        public override bool GetConValue(int valsel, ref Int32 val)
        {
            switch (valsel)
            {
                case 200:
                    val = Status;     //status
                    return true;
                case 0:
                    val = ((DigiStateOut & (1 << 0)) != 0) ? 1 : 0;
                    return true;
                case 16:
                    val = ((DigiStateOut & (1 << 0)) == 0) ? 1 : 0;
                    return true;
                case 42:
                    val = out_color_var;
                    return true;

                default:
                    return false;
            }
        }
        /// <summary>
        /// Selector 16 is written as the reversed ternary but gives the same result as the == 0
        /// test in the other overloads.
        /// </summary>
        public override bool GetConValue(int valsel, ref float val)
        {
            switch (valsel)
            {
                case 200:
                    val = Status;     //status
                    return true;
                case 0:
                    val = ((DigiStateOut & (1 << 0)) != 0) ? 1 : 0;
                    return true;
                case 16:
                    val = ((DigiStateOut & (1 << 0)) != 0) ? 0 : 1;
                    return true;
                case 42:
                    val = out_color_var;
                    return true;

                default:
                    return false;
            }
        }

        /// <summary>
        /// Types per output selector, matching the descriptors' DataType: Status and out color are
        /// int, and both ok outputs are digital. Anything else reports No.
        /// </summary>
        public override BlockConnectionDataTyp GetOutConnectionDataTyp(int valsel)
        {
            switch (valsel)
            {
                case 200:
                    return BlockConnectionDataTyp.int_type;     //status
                case 0:
                    return BlockConnectionDataTyp.dig_type;
                case 16:
                    return BlockConnectionDataTyp.dig_type;
                case 42:
                    return BlockConnectionDataTyp.int_type;

                default:
                    return BlockConnectionDataTyp.No;
            }
        }
        /// <summary>
        /// Types per input selector, matching the descriptors: 0 to 3 are digital, 4 to 10 are int,
        /// and anything else reports No.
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
                    return BlockConnectionDataTyp.int_type;
                case 5:
                    return BlockConnectionDataTyp.int_type;
                case 6:
                    return BlockConnectionDataTyp.int_type;
                case 7:
                    return BlockConnectionDataTyp.int_type;
                case 8:
                    return BlockConnectionDataTyp.int_type;
                case 9:
                    return BlockConnectionDataTyp.int_type;
                case 10:
                    return BlockConnectionDataTyp.int_type;

                default:
                    return BlockConnectionDataTyp.No;
            }
        }
        #endregion

        #endregion
    }
}
