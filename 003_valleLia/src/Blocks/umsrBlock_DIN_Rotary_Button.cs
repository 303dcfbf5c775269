/*
 * Models a rotary-button input block that mirrors a slice of a device record, located at Id * 200.
 * Its digital connections bind to the state word at offset 60, thirteen four-byte values sit at
 * 80..131, pin and counter bytes at 132..139, and nine two-byte input links at 140..157.
 * Constructors call SetDefaults, which resets every value and rebuilds the connection lists; the
 * byte-array constructor then loads a stored record over those defaults. InitBlockDetails and
 * GetBlockDetails read and write the same field order, BlockDataDetailsUpdate refreshes only the
 * value region from polled data, and each typed property setter pushes its own bytes to the device
 * before raising PropertyChanged. Diagram links reach the data through numbered selectors: inputs
 * use InIndex 0..8, outputs use ConIDs 0, 16 and 35..44, plus 200 for Status.
 */
using valleLia.umsrSystem;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;
using valleLia.Resources;

namespace valleLia.Blocks
{
    /// <summary>
    /// Enable, next, prev, reset current and reset all are bits 0..4 of DigiStateIn. Select, scale,
    /// min and max are numeric inputs stored in the same fields as the exposed properties, so a
    /// value written to one of these inputs is also what GetBlockDetails serializes.
    /// </summary>
    public class umsrBlock_DIN_Rotary_Button : umsrBlock
    {

        /// <summary>
        /// Maps three block-specific init status codes to localized texts from API_Strings in the
        /// current API culture. Any other code, for example 0x00, falls through to the base class,
        /// so shared codes keep a single description.
        /// </summary>
        protected override string GetInitStatusDescription(byte code)
        {
            switch (code)
            {
                case 0x10: return API_Strings.ResourceManager.GetString("BF_din__ROTARY_BUTTON__Status_FUNCTION_UNAVAILABLE", API_Strings.Culture);
                case 0xF0: return API_Strings.ResourceManager.GetString("BF_din__ROTARY_BUTTON__Status_INPUT_A_GPIO_INIT_FAILED", API_Strings.Culture);
                case 0xF1: return API_Strings.ResourceManager.GetString("BF_din__ROTARY_BUTTON__Status_INPUT_B_GPIO_INIT_FAILED", API_Strings.Culture);
            }
            return base.GetInitStatusDescription(code);
        }

        /// <summary>
        /// Each input carries two addresses. conection_mem_offset_addr is where its two link bytes
        /// (source BlockId, then ValSel) sit, stepping by 2 from 140. var_mem_offset_addr is where
        /// the value lives. All five digital inputs share offset 60, the state word, and differ
        /// only by bit; this one is bit 0.
        /// </summary>
        public umsrBlockConnection Enable_Connection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = API_Strings.BF_din__ROTARY_BUTTON__din__ENABLE_Desc, BindingVar = "DigiStateIn_Bit0", BindingConnectionVar = "Enable_Connection", InIndex = 0, IsIn = true, Label = "enable", conection_mem_offset_addr = 140, var_mem_offset_addr = 60, ConID = 0 };

        /// <summary>
        /// Tells the base class that input 0 acts as enable; IsEnableInSet below reads that same
        /// bit.
        /// </summary>
        public override bool HasEnableFunctionIn { get; set; } = true;


        /// <summary>
        /// RisingEdgeIn is set on next, prev and both reset inputs but not on enable. This input's
        /// link bytes are at 142 and its value is bit 1 of offset 60.
        /// </summary>
        public umsrBlockConnection Next_Value_Connection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = API_Strings.BF_din__ROTARY_BUTTON__din__NEXT_VALUE_Desc, RisingEdgeIn = true, BindingVar = "DigiStateIn_Bit1", BindingConnectionVar = "Next_Value_Connection", InIndex = 1, IsIn = true, Label = "next value", conection_mem_offset_addr = 142, var_mem_offset_addr = 60, ConID = 1 };
        public umsrBlockConnection Prev_Value_Connection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = API_Strings.BF_din__ROTARY_BUTTON__din__PREV_VALUE_Desc, RisingEdgeIn = true, BindingVar = "DigiStateIn_Bit2", BindingConnectionVar = "Prev_Value_Connection", InIndex = 2, IsIn = true, Label = "prev value", conection_mem_offset_addr = 144, var_mem_offset_addr = 60, ConID = 2 };
        public umsrBlockConnection Reset_Current_Connection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = API_Strings.BF_din__ROTARY_BUTTON__din__RESET_CURRENT_Desc, ShowDiagramLine = false, RisingEdgeIn = true, BindingVar = "DigiStateIn_Bit3", BindingConnectionVar = "Reset_Current_Connection", InIndex = 3, IsIn = true, Label = "reset current", conection_mem_offset_addr = 146, var_mem_offset_addr = 60, ConID = 3 };
        public umsrBlockConnection Reset_All_Connection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = API_Strings.BF_din__ROTARY_BUTTON__din__RESET_ALL_Desc, ShowDiagramLine = false, RisingEdgeIn = true, BindingVar = "DigiStateIn_Bit4", BindingConnectionVar = "Reset_All_Connection", InIndex = 4, IsIn = true, Label = "reset all", conection_mem_offset_addr = 148, var_mem_offset_addr = 60, ConID = 4 };
        /// <summary>
        /// Select is the only int input. It has ConID 43, and its value lives at offset 112 in
        /// select_var, the same field Select_OutConnection reports. Scale, min and max follow with
        /// ConIDs 45..47 at offsets 120, 124 and 128.
        /// </summary>
        public umsrBlockConnection Select_Connection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.int_type, DefaultValue = "1", ShowDiagramLine = false, Desc = API_Strings.BF_din__ROTARY_BUTTON__nin__SELECT__Desc, BindingVar = "select_var", BindingConnectionVar = "Select_Connection", InIndex = 5, IsIn = true, Label = "select", conection_mem_offset_addr = 150, var_mem_offset_addr = 112, ConID = 43 };
        public umsrBlockConnection Scale_Connection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.float_type, DefaultValue = "1", ShowDiagramLine = false, Desc = API_Strings.BF_din__ROTARY_BUTTON__nin__SCALE__Desc, BindingVar = "scale_var", BindingConnectionVar = "Scale_Connection", InIndex = 6, IsIn = true, Label = "scale", conection_mem_offset_addr = 152, var_mem_offset_addr = 120, ConID = 45 };
        public umsrBlockConnection Min_Connection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.float_type, DefaultValue = "0", ShowDiagramLine = false, Desc = API_Strings.BF_din__ROTARY_BUTTON__nin__MIN__Desc, BindingVar = "min_var", BindingConnectionVar = "Min_Connection", InIndex = 7, IsIn = true, Label = "min", conection_mem_offset_addr = 154, var_mem_offset_addr = 124, ConID = 46 };
        public umsrBlockConnection Max_Connection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.float_type, DefaultValue = "100", ShowDiagramLine = false, Desc = API_Strings.BF_din__ROTARY_BUTTON__nin__MAX__Desc, BindingVar = "max_var", BindingConnectionVar = "Max_Connection", InIndex = 8, IsIn = true, Label = "max", conection_mem_offset_addr = 156, var_mem_offset_addr = 128, ConID = 47 };

        /// <summary>
        /// Output ConIDs double as GetConValue selectors: 0 is the dir bit, 16 its inverse, and
        /// 35..44 the numeric values. Outputs have no link bytes, only a value offset.
        /// </summary>
        public umsrBlockConnection Dir_OutConnection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = API_Strings.BF_din__ROTARY_BUTTON__dout__DIR_Desc, BindingVar = "DigiStateOut_Bit0", BindingConnectionVar = "Dir_OutConnection", InIndex = 0, IsIn = false, Label = "dir", var_mem_offset_addr = 60, ConID = 0 };
        /// <summary>
        /// IsNot marks this as the inverted dir. GetConValue selector 16 computes it from bit 0 of
        /// DigiStateOut instead of reading a separate stored bit, so it is always the complement of
        /// selector 0.
        /// </summary>
        public umsrBlockConnection NotDir_Connection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = "Inverted: " + API_Strings.BF_din__ROTARY_BUTTON__dout__DIR_Desc, ShowDiagramLine = false, IsNot = true, BindingVar = "DigiStateOut_Bit16", BindingConnectionVar = "NotDir_OutConnection", CanInSet = true, InIndex = 16, IsIn = false, Label = "", var_mem_offset_addr = 60, ConID = 16 };
        /// <summary>
        /// out1..out8 occupy consecutive four-byte floats at 80..108, with ConIDs 35..42 rising by
        /// one each. These offsets must match both the literals in the property setters and the
        /// *_memaddr fields below; changing one without the others would make reads and writes
        /// address different bytes.
        /// </summary>
        public umsrBlockConnection Out1_OutConnection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.float_type, DefaultValue = "0", BindingConnectionVar = "Out1_OutConnection", Desc = API_Strings.BF_din__ROTARY_BUTTON__nout__OUT1__Desc, BindingVar = "out1_var", InIndex = 35, IsIn = true, Label = "out1", var_mem_offset_addr = 80, ConID = 35 };
        public umsrBlockConnection Out2_OutConnection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.float_type, DefaultValue = "0", BindingConnectionVar = "Out2_OutConnection", Desc = API_Strings.BF_din__ROTARY_BUTTON__nout__OUT2__Desc, ShowDiagramLine = false, BindingVar = "out2_var", InIndex = 36, IsIn = true, Label = "out2", var_mem_offset_addr = 84, ConID = 36 };
        public umsrBlockConnection Out3_OutConnection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.float_type, DefaultValue = "0", BindingConnectionVar = "Out3_OutConnection", Desc = API_Strings.BF_din__ROTARY_BUTTON__nout__OUT3__Desc, ShowDiagramLine = false, BindingVar = "out3_var", InIndex = 37, IsIn = true, Label = "out3", var_mem_offset_addr = 88, ConID = 37 };
        public umsrBlockConnection Out4_OutConnection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.float_type, DefaultValue = "0", BindingConnectionVar = "Out4_OutConnection", Desc = API_Strings.BF_din__ROTARY_BUTTON__nout__OUT4__Desc, ShowDiagramLine = false, BindingVar = "out4_var", InIndex = 38, IsIn = true, Label = "out4", var_mem_offset_addr = 92, ConID = 38 };
        public umsrBlockConnection Out5_OutConnection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.float_type, DefaultValue = "0", BindingConnectionVar = "Out5_OutConnection", Desc = API_Strings.BF_din__ROTARY_BUTTON__nout__OUT5__Desc, ShowDiagramLine = false, BindingVar = "out5_var", InIndex = 39, IsIn = true, Label = "out5", var_mem_offset_addr = 96, ConID = 39 };
        public umsrBlockConnection Out6_OutConnection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.float_type, DefaultValue = "0", BindingConnectionVar = "Out6_OutConnection", Desc = API_Strings.BF_din__ROTARY_BUTTON__nout__OUT6__Desc, ShowDiagramLine = false, BindingVar = "out6_var", InIndex = 40, IsIn = true, Label = "out6", var_mem_offset_addr = 100, ConID = 40 };
        public umsrBlockConnection Out7_OutConnection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.float_type, DefaultValue = "0", BindingConnectionVar = "Out7_OutConnection", Desc = API_Strings.BF_din__ROTARY_BUTTON__nout__OUT7__Desc, ShowDiagramLine = false, BindingVar = "out7_var", InIndex = 41, IsIn = true, Label = "out7", var_mem_offset_addr = 104, ConID = 41 };
        public umsrBlockConnection Out8_OutConnection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.float_type, DefaultValue = "0", BindingConnectionVar = "Out8_OutConnection", Desc = API_Strings.BF_din__ROTARY_BUTTON__nout__OUT8__Desc, ShowDiagramLine = false, BindingVar = "out8_var", InIndex = 42, IsIn = true, Label = "out8", var_mem_offset_addr = 108, ConID = 42 };
        /// <summary>
        /// The select output reads the same select_var at 112 as the select input. It therefore
        /// reports whatever the input, a property write or the last device poll put there.
        /// </summary>
        public umsrBlockConnection Select_OutConnection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.int_type, DefaultValue = "1", BindingConnectionVar = "Select_OutConnection", Desc = API_Strings.BF_din__ROTARY_BUTTON__nout__SELECT__Desc, ShowDiagramLine = false, BindingVar = "select_var", InIndex = 43, IsIn = true, Label = "select", var_mem_offset_addr = 112, ConID = 43 };
        /// <summary>
        /// ConID 44 sits between select (43) and the scale, min and max inputs (45..47). This keeps
        /// output and input numbers distinct except for the shared 43.
        /// </summary>
        public umsrBlockConnection Out_OutConnection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.float_type, DefaultValue = "0", BindingConnectionVar = "Out_OutConnection", Desc = API_Strings.BF_din__ROTARY_BUTTON__nout__OUT__Desc, ShowDiagramLine = false, BindingVar = "out_var", InIndex = 44, IsIn = true, Label = "out", var_mem_offset_addr = 116, ConID = 44 };

        /// <summary>
        /// Internal variables are listed in InternVariableList but have no ConID and are given no
        /// parentblock. Pin A, pin B and PCNT unit are marked editable, with defaults 255, 255 and
        /// 0; precount, rest and temp are marked non-editable.
        /// </summary>
        public umsrInternVarDesc Pina_InternVarDesc { get; set; } = new umsrInternVarDesc() { DataType = BlockConnectionDataTyp.uint8_type, DefaultValue = "255", BindingConnectionVar = "Pina_InternVarDesc", Desc = API_Strings.BF_din__ROTARY_BUTTON__setting__PINA__Desc, BindingVar = "pina_var", CanEdit = true, Label = "PinA" };
        public umsrInternVarDesc Pinb_InternVarDesc { get; set; } = new umsrInternVarDesc() { DataType = BlockConnectionDataTyp.uint8_type, DefaultValue = "255", BindingConnectionVar = "Pinb_InternVarDesc", Desc = API_Strings.BF_din__ROTARY_BUTTON__setting__PINB__Desc, BindingVar = "pinb_var", CanEdit = true, Label = "PinB" };
        /// <summary>
        /// Declared as a signed byte type; the code stores and reads it through sbyte casts.
        /// </summary>
        public umsrInternVarDesc PCNT_UNIT_InternVarDesc { get; set; } = new umsrInternVarDesc() { DataType = BlockConnectionDataTyp.int8_type, DefaultValue = "0", BindingConnectionVar = "PCNT_UNIT_InternVarDesc", Desc = API_Strings.BF_din__ROTARY_BUTTON__setting__PCNT_UNIT__Desc, BindingVar = "pcnt_unit_var", CanEdit = true, Label = "PCNT_UNIT" };
        public umsrInternVarDesc Precount_InternVarDesc { get; set; } = new umsrInternVarDesc() { DataType = BlockConnectionDataTyp.int16_type, DefaultValue = "0", BindingConnectionVar = "Precount_InternVarDesc", Desc = "", BindingVar = "precount_var", CanEdit = false, Label = "precount" };
        public umsrInternVarDesc Rest_InternVarDesc { get; set; } = new umsrInternVarDesc() { DataType = BlockConnectionDataTyp.int16_type, DefaultValue = "0", BindingConnectionVar = "Rest_InternVarDesc", Desc = "", BindingVar = "rest_var", CanEdit = false, Label = "rest" };
        public umsrInternVarDesc Temp_InternVarDesc { get; set; } = new umsrInternVarDesc() { DataType = BlockConnectionDataTyp.uint8_type, DefaultValue = "0", BindingConnectionVar = "Temp_InternVarDesc", Desc = "", BindingVar = "temp_var", CanEdit = false, Label = "temp" };
        /// <summary>
        /// The backing fields hold the last known values, and each *_memaddr records that value's
        /// offset inside the block's record at Id * 200. The layout is packed with no padding:
        /// thirteen four-byte values end at 131, then three single bytes at 132..134, two shorts at
        /// 135..136 and 137..138, and temp at 139.
        /// </summary>
        float _out1_var = 0;
        public int out1_var_memaddr = 80;
        float _out2_var = 0;
        public int out2_var_memaddr = 84;
        float _out3_var = 0;
        public int out3_var_memaddr = 88;
        float _out4_var = 0;
        public int out4_var_memaddr = 92;
        float _out5_var = 0;
        public int out5_var_memaddr = 96;
        float _out6_var = 0;
        public int out6_var_memaddr = 100;
        float _out7_var = 0;
        public int out7_var_memaddr = 104;
        float _out8_var = 0;
        public int out8_var_memaddr = 108;
        /// <summary>
        /// Select starts at 1. This matches DefaultValue "1" on both select connections and the
        /// value SetDefaults assigns.
        /// </summary>
        int _select_var = 1;
        public int select_var_memaddr = 112;
        float _out_var = 0;
        public int out_var_memaddr = 116;
        float _scale_var = 1;
        public int scale_var_memaddr = 120;
        float _min_var = 0;
        public int min_var_memaddr = 124;
        float _max_var = 100;
        public int max_var_memaddr = 128;
        /// <summary>
        /// Both pin fields start at 255, as do their descriptors' DefaultValue and the SetDefaults
        /// assignments; keep all three in step when changing a default.
        /// </summary>
        byte _pina_var = 255;
        public int pina_var_memaddr = 132;
        byte _pinb_var = 255;
        public int pinb_var_memaddr = 133;
        sbyte _pcnt_unit_var = 0;
        public int pcnt_unit_var_memaddr = 134;
        /// <summary>
        /// precount and rest are two-byte values at the odd offsets 135 and 137. Any size change in
        /// the single bytes before them shifts both.
        /// </summary>
        short _precount_var = 0;
        public int precount_var_memaddr = 135;
        short _rest_var = 0;
        public int rest_var_memaddr = 137;
        byte _temp_var = 0;
        public int temp_var_memaddr = 139;

        /// <summary>
        /// Creates a block from defaults only, with no explicit Id or stored record.
        /// </summary>
        public umsrBlock_DIN_Rotary_Button(umsrDevice dev) : base(dev)
        {
            SetDefaults();
        }

        /// <summary>
        /// SetDefaults already calls InitByExtCode, but ExtCode is assigned only after it. The
        /// second InitByExtCode call is therefore the one that sees the ExtCode passed here.
        /// </summary>
        public umsrBlock_DIN_Rotary_Button(umsrDevice dev, byte id, int ExtCode = 0) : base(dev)
        {
            Id = id;
            SetDefaults();
            MetaInfo.ExtCode = ExtCode;
            InitByExtCode();
        }

        /// <summary>
        /// Defaults run first so that BlockInit, which receives the stored bytes, overwrites them.
        /// Swapping the two calls would let SetDefaults, including its reset of every input link,
        /// erase the loaded record. InitByExtCode runs last, after the record has been applied.
        /// </summary>
        public umsrBlock_DIN_Rotary_Button(umsrDevice dev, byte id, byte[] ba) : base(dev)
        {
            Id = id;
            SetDefaults();
            BlockInit(id, ba);
            InitByExtCode();
        }

        /// <summary>
        /// Resets identity, metadata and every value to the block's defaults, then rebuilds the
        /// connection lists. Values are assigned through the property setters. On a block whose
        /// Device and commands exist, any value that differs from its default is therefore also
        /// written to the device. In a constructor the fields already hold those defaults, so each
        /// setter returns early and sends nothing.
        /// </summary>
        public override void SetDefaults()
        {
            // DataLength is the live data from record offset 60 up to the connection bytes at 140:
            // 8 state bytes, 12 GPIO bytes and the values (80..139).
            DataLength = 80;
            // BlockCode and FunctionCode together identify the block type: the first selects the
            // DIN group, the second the rotary-button function within it.
            BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_DIN;
            BlockName = API_Strings.BFGroup__din__Name;
            BlockLabel = "dI";
            BlockDesc = API_Strings.BFGroup__din__Desc;
            FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_DIN_ROTARY_BUTTON;
            Name = API_Strings.BF_din__ROTARY_BUTTON__Name;
            Desc = API_Strings.BF_din__ROTARY_BUTTON__Desc;
            Label = "rot btn";
            SymbolFile = "block_image2/rotaryencoderbutton.png";
            SymbolFileOrg = "block_image2/rotaryencoderbutton.png";
            ValueVataTyp = 0xF808;
            IsRealIO = true;
            MetaInfo.Format = 1;
            MetaInfo.Name = API_Strings.BF_din__ROTARY_BUTTON__DefaultName;
            MetaInfo.PosX = 0;
            MetaInfo.PosY = 0;
            MetaInfo.ImgAlt = 0;
            MetaInfo.SizeY = 100;
            MetaInfo.Unit = "";
            MetaInfo.Setting = 0xffff;
            // ParamBitField is created only once, so repeated SetDefaults calls keep the same
            // instance. Param is cleared to 0 before AllPropertychanged is called on that kept
            // instance.
            if (ParamBitField == null)
            {
                ParamBitField = new Param_DIN_Rotary_ButtonClass(this);
            }

            Param = 0;
            ParamBitField?.AllPropertychanged();

            DigiStateIn = 0;
            DigiStateIn = 0;
            out1_var = 0.0f;
            out2_var = 0.0f;
            out3_var = 0.0f;
            out4_var = 0.0f;
            out5_var = 0.0f;
            out6_var = 0.0f;
            out7_var = 0.0f;
            out8_var = 0.0f;
            // select_var and scale_var reset to 1 rather than 0, and max_var to 100, matching the
            // connection defaults.
            select_var = 1;
            out_var = 0.0f;
            scale_var = 1.0f;
            min_var = 0.0f;
            max_var = 100.0f;
            pina_var = 255;
            pinb_var = 255;
            pcnt_unit_var = 0;
            precount_var = 0;
            rest_var = 0;
            temp_var = 0;
            // Rebuilding the lists also resets every input link. Links survive only if a record is
            // loaded after this call, as the byte-array constructor does.
            InitConnektionLists();
            InitByExtCode();
        }

        /// <summary>
        /// Reads the value region and the nine input links from a stored record, starting at pos
        /// and advancing it by 78 bytes: 52 for the thirteen four-byte values, 3 single bytes, 4
        /// for the two shorts, 1 for temp and 18 for the links. It writes the backing fields
        /// directly, so this load causes no device writes and no PropertyChanged events. The caller
        /// gets the advanced pos for whatever follows.
        /// </summary>
        public override void InitBlockDetails(byte id, byte[] ba, ref int pos)
        {
            // Each float takes four bytes from pos in host byte order. The thirteen four-byte
            // reads cover offsets 80..131.
            _out1_var = BitConverter.ToSingle(ba, pos); pos += 4;
            _out2_var = BitConverter.ToSingle(ba, pos); pos += 4;
            _out3_var = BitConverter.ToSingle(ba, pos); pos += 4;
            _out4_var = BitConverter.ToSingle(ba, pos); pos += 4;
            _out5_var = BitConverter.ToSingle(ba, pos); pos += 4;
            _out6_var = BitConverter.ToSingle(ba, pos); pos += 4;
            _out7_var = BitConverter.ToSingle(ba, pos); pos += 4;
            _out8_var = BitConverter.ToSingle(ba, pos); pos += 4;
            // select is read as a signed 32-bit integer between the floats. Its four bytes are an
            // int encoding, not a float one.
            _select_var = BitConverter.ToInt32(ba, pos); pos += 4;
            _out_var = BitConverter.ToSingle(ba, pos); pos += 4;
            _scale_var = BitConverter.ToSingle(ba, pos); pos += 4;
            _min_var = BitConverter.ToSingle(ba, pos); pos += 4;
            _max_var = BitConverter.ToSingle(ba, pos); pos += 4;
            // Pin bytes are copied as they are; no range check is made.
            _pina_var = ba[pos]; pos += 1;
            _pinb_var = ba[pos]; pos += 1;
            // Casting to sbyte keeps the unit's sign: a stored byte 0xFF becomes -1.
            _pcnt_unit_var = (sbyte)ba[pos]; pos += 1;
            _precount_var = BitConverter.ToInt16(ba, pos); pos += 2;
            _rest_var = BitConverter.ToInt16(ba, pos); pos += 2;
            // temp at 139 ends the value region, so pos now points at the link bytes.
            _temp_var = ba[pos]; pos += 1;
            // Link entries follow in input order, enable first and max last. Each entry is a
            // source BlockId followed by its ValSel, matching conection_mem_offset_addr 140..156.
            Enable_Connection.BlockId = ba[pos]; pos += 1; Enable_Connection.ValSel = ba[pos]; pos += 1;
            Next_Value_Connection.BlockId = ba[pos]; pos += 1; Next_Value_Connection.ValSel = ba[pos]; pos += 1;
            Prev_Value_Connection.BlockId = ba[pos]; pos += 1; Prev_Value_Connection.ValSel = ba[pos]; pos += 1;
            Reset_Current_Connection.BlockId = ba[pos]; pos += 1; Reset_Current_Connection.ValSel = ba[pos]; pos += 1;
            Reset_All_Connection.BlockId = ba[pos]; pos += 1; Reset_All_Connection.ValSel = ba[pos]; pos += 1;
            Select_Connection.BlockId = ba[pos]; pos += 1; Select_Connection.ValSel = ba[pos]; pos += 1;
            Scale_Connection.BlockId = ba[pos]; pos += 1; Scale_Connection.ValSel = ba[pos]; pos += 1;
            Min_Connection.BlockId = ba[pos]; pos += 1; Min_Connection.ValSel = ba[pos]; pos += 1;
            Max_Connection.BlockId = ba[pos]; pos += 1; Max_Connection.ValSel = ba[pos]; pos += 1;
        }

        /// <summary>
        /// Applies a polled snapshot to the value region only: 60 bytes in the same order as
        /// InitBlockDetails, stopping before the link bytes. It compares against and writes the
        /// backing fields rather than the properties. Refreshing from the device therefore raises
        /// PropertyChanged for changed values but never sends them back, and unchanged values raise
        /// nothing.
        /// </summary>
        public override void BlockDataDetailsUpdate(byte[] ba, ref int pos)
        {
            int val_i;
            float val_f;
            sbyte val_s8;
            short val_s16;
            byte val_b;
            // Float comparison is exact. A NaN read from the device never equals the stored NaN,
            // so such a value raises PropertyChanged on every update.
            val_f = BitConverter.ToSingle(ba, pos); pos += 4;
            if (_out1_var != val_f) { _out1_var = val_f; OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("out1_var")); }
            val_f = BitConverter.ToSingle(ba, pos); pos += 4;
            if (_out2_var != val_f) { _out2_var = val_f; OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("out2_var")); }
            val_f = BitConverter.ToSingle(ba, pos); pos += 4;
            if (_out3_var != val_f) { _out3_var = val_f; OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("out3_var")); }
            val_f = BitConverter.ToSingle(ba, pos); pos += 4;
            if (_out4_var != val_f) { _out4_var = val_f; OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("out4_var")); }
            val_f = BitConverter.ToSingle(ba, pos); pos += 4;
            if (_out5_var != val_f) { _out5_var = val_f; OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("out5_var")); }
            val_f = BitConverter.ToSingle(ba, pos); pos += 4;
            if (_out6_var != val_f) { _out6_var = val_f; OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("out6_var")); }
            val_f = BitConverter.ToSingle(ba, pos); pos += 4;
            if (_out7_var != val_f) { _out7_var = val_f; OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("out7_var")); }
            val_f = BitConverter.ToSingle(ba, pos); pos += 4;
            if (_out8_var != val_f) { _out8_var = val_f; OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("out8_var")); }
            // The int local keeps select apart from the floats around it; pos still advances by 4.
            val_i = BitConverter.ToInt32(ba, pos); pos += 4;
            if (_select_var != val_i) { _select_var = val_i; OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("select_var")); }
            val_f = BitConverter.ToSingle(ba, pos); pos += 4;
            if (_out_var != val_f) { _out_var = val_f; OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("out_var")); }
            val_f = BitConverter.ToSingle(ba, pos); pos += 4;
            if (_scale_var != val_f) { _scale_var = val_f; OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("scale_var")); }
            val_f = BitConverter.ToSingle(ba, pos); pos += 4;
            if (_min_var != val_f) { _min_var = val_f; OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("min_var")); }
            val_f = BitConverter.ToSingle(ba, pos); pos += 4;
            if (_max_var != val_f) { _max_var = val_f; OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("max_var")); }
            val_b = ba[pos]; pos += 1;
            if (_pina_var != val_b) { _pina_var = val_b; OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("pina_var")); }
            val_b = ba[pos]; pos += 1;
            if (_pinb_var != val_b) { _pinb_var = val_b; OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("pinb_var")); }
            // The same sbyte cast as in InitBlockDetails keeps the unit number signed.
            val_s8 = (sbyte)ba[pos]; pos += 1;
            if (_pcnt_unit_var != val_s8) { _pcnt_unit_var = val_s8; OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("pcnt_unit_var")); }
            val_s16 = BitConverter.ToInt16(ba, pos); pos += 2;
            if (_precount_var != val_s16) { _precount_var = val_s16; OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("precount_var")); }
            val_s16 = BitConverter.ToInt16(ba, pos); pos += 2;
            if (_rest_var != val_s16) { _rest_var = val_s16; OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("rest_var")); }
            val_b = ba[pos]; pos += 1;
            // This is the last value read. Within this class, links change only through
            // InitBlockDetails or InitConnektionLists, never through this refresh.
            if (_temp_var != val_b) { _temp_var = val_b; OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("temp_var")); }
        }

        /// <summary>
        /// Serializes the block into ba in exactly the order InitBlockDetails reads it, advancing
        /// pos by 78, so a record written here loads back unchanged. ba needs at least 78 free
        /// bytes from pos; otherwise BlockCopy or the indexer throws. BitConverter uses the host
        /// byte order.
        /// </summary>
        public override void GetBlockDetails(byte id, byte[] ba, ref int pos)
        {
            byte[] mem;
            // Values are read through the properties, whose getters just return the backing
            // fields.
            mem = BitConverter.GetBytes(out1_var);
            Buffer.BlockCopy(mem, 0, ba, pos, mem.Length);
            pos += 4;
            mem = BitConverter.GetBytes(out2_var);
            Buffer.BlockCopy(mem, 0, ba, pos, mem.Length);
            pos += 4;
            mem = BitConverter.GetBytes(out3_var);
            Buffer.BlockCopy(mem, 0, ba, pos, mem.Length);
            pos += 4;
            mem = BitConverter.GetBytes(out4_var);
            Buffer.BlockCopy(mem, 0, ba, pos, mem.Length);
            pos += 4;
            mem = BitConverter.GetBytes(out5_var);
            Buffer.BlockCopy(mem, 0, ba, pos, mem.Length);
            pos += 4;
            mem = BitConverter.GetBytes(out6_var);
            Buffer.BlockCopy(mem, 0, ba, pos, mem.Length);
            pos += 4;
            mem = BitConverter.GetBytes(out7_var);
            Buffer.BlockCopy(mem, 0, ba, pos, mem.Length);
            pos += 4;
            mem = BitConverter.GetBytes(out8_var);
            Buffer.BlockCopy(mem, 0, ba, pos, mem.Length);
            pos += 4;
            // select is written as four int bytes. Changing select_var's type would change this
            // length and shift every later offset.
            mem = BitConverter.GetBytes(select_var);
            Buffer.BlockCopy(mem, 0, ba, pos, mem.Length);
            pos += 4;
            mem = BitConverter.GetBytes(out_var);
            Buffer.BlockCopy(mem, 0, ba, pos, mem.Length);
            pos += 4;
            mem = BitConverter.GetBytes(scale_var);
            Buffer.BlockCopy(mem, 0, ba, pos, mem.Length);
            pos += 4;
            mem = BitConverter.GetBytes(min_var);
            Buffer.BlockCopy(mem, 0, ba, pos, mem.Length);
            pos += 4;
            mem = BitConverter.GetBytes(max_var);
            Buffer.BlockCopy(mem, 0, ba, pos, mem.Length);
            pos += 4;
            // pina and pinb take one byte each, at 132 and 133.
            ba[pos] = pina_var; pos += 1;
            ba[pos] = pinb_var; pos += 1;
            // pcnt_unit_var is cast back to byte, so -1 is stored as 0xFF and restored by the
            // sbyte cast on load.
            ba[pos] = (byte)pcnt_unit_var; pos += 1;
            // precount and rest are shorts, so pos advances by 2 to match GetBytes(short).
            mem = BitConverter.GetBytes(precount_var);
            Buffer.BlockCopy(mem, 0, ba, pos, mem.Length);
            pos += 2;
            mem = BitConverter.GetBytes(rest_var);
            Buffer.BlockCopy(mem, 0, ba, pos, mem.Length);
            pos += 2;
            ba[pos] = temp_var; pos += 1;
            // Links are cast to byte, so only the low 8 bits of each BlockId and ValSel are kept.
            ba[pos] = (byte)(Enable_Connection.BlockId); pos += 1; ba[pos] = (byte)(Enable_Connection.ValSel); pos += 1;
            ba[pos] = (byte)(Next_Value_Connection.BlockId); pos += 1; ba[pos] = (byte)(Next_Value_Connection.ValSel); pos += 1;
            ba[pos] = (byte)(Prev_Value_Connection.BlockId); pos += 1; ba[pos] = (byte)(Prev_Value_Connection.ValSel); pos += 1;
            ba[pos] = (byte)(Reset_Current_Connection.BlockId); pos += 1; ba[pos] = (byte)(Reset_Current_Connection.ValSel); pos += 1;
            ba[pos] = (byte)(Reset_All_Connection.BlockId); pos += 1; ba[pos] = (byte)(Reset_All_Connection.ValSel); pos += 1;
            ba[pos] = (byte)(Select_Connection.BlockId); pos += 1; ba[pos] = (byte)(Select_Connection.ValSel); pos += 1;
            ba[pos] = (byte)(Scale_Connection.BlockId); pos += 1; ba[pos] = (byte)(Scale_Connection.ValSel); pos += 1;
            ba[pos] = (byte)(Min_Connection.BlockId); pos += 1; ba[pos] = (byte)(Min_Connection.ValSel); pos += 1;
            ba[pos] = (byte)(Max_Connection.BlockId); pos += 1; ba[pos] = (byte)(Max_Connection.ValSel); pos += 1;
        }

        /// <summary>
        /// Bit 0 of DigiStateIn. Clearing uses the mask 0x1 ^ 0xffff = 0xFFFE, which leaves bits
        /// 1..15 as they are. The setter does nothing when the bit already has the requested value,
        /// and raises PropertyChanged only on a real change.
        /// </summary>
        public bool digin_Enable { get => (DigiStateIn & 0x1) != 0; set { var x = (DigiStateIn & 0x1) != 0; if (value != x) { if (value) { DigiStateIn |= 0x1; } else { DigiStateIn &= 0x1 ^ 0xffff; } OnPropertyChanged("digin_Enable"); } } }
        /// <summary>
        /// Reads the enable bit through the base DigiStateIn_Bit0 property. Its setter ignores
        /// assignments, so the bit changes only through DigiStateIn, digin_Enable or SetInConValue.
        /// </summary>
        public override bool IsEnableInSet { get => DigiStateIn_Bit0 != 0; set { } }
        /// <summary>
        /// Bits 1..4 follow the same pattern with masks 0x2, 0x4, 0x8 and 0x10; for example,
        /// clearing prev uses 0x4 ^ 0xffff = 0xFFFB.
        /// </summary>
        public bool digin_Next_Value { get => (DigiStateIn & 0x2) != 0; set { var x = (DigiStateIn & 0x2) != 0; if (value != x) { if (value) { DigiStateIn |= 0x2; } else { DigiStateIn &= 0x2 ^ 0xffff; } OnPropertyChanged("digin_Next_Value"); } } }
        public bool digin_Prev_Value { get => (DigiStateIn & 0x4) != 0; set { var x = (DigiStateIn & 0x4) != 0; if (value != x) { if (value) { DigiStateIn |= 0x4; } else { DigiStateIn &= 0x4 ^ 0xffff; } OnPropertyChanged("digin_Prev_Value"); } } }
        public bool digin_Reset_Current { get => (DigiStateIn & 0x8) != 0; set { var x = (DigiStateIn & 0x8) != 0; if (value != x) { if (value) { DigiStateIn |= 0x8; } else { DigiStateIn &= 0x8 ^ 0xffff; } OnPropertyChanged("digin_Reset_Current"); } } }
        public bool digin_Reset_All { get => (DigiStateIn & 0x10) != 0; set { var x = (DigiStateIn & 0x10) != 0; if (value != x) { if (value) { DigiStateIn |= 0x10; } else { DigiStateIn &= 0x10 ^ 0xffff; } OnPropertyChanged("digin_Reset_All"); } } }
        /// <summary>
        /// Read-only view of bit 0 of DigiStateOut, the same bit GetConValue returns for selector
        /// 0.
        /// </summary>
        public bool digout_Dir { get => (DigiStateOut & 0x1) != 0; }

        /// <summary>
        /// Every value property follows this pattern. An unchanged value returns early; otherwise
        /// the new bytes go to the device, then the field is stored and listeners are notified.
        /// Without a Device or commands, the value is only stored locally. Because the device write
        /// comes first, an exception thrown by that call leaves the local value as it was.
        /// </summary>
        public float out1_var
        {
            get => _out1_var;
            set
            {
                // Returning early avoids both a device write and a redundant event. Because -0.0f
                // == 0.0f, setting -0 over 0 also returns early.
                if (_out1_var == value) { return; }
                // The address is Id * 200 + 80 computed as uint; for example, a block with Id 3
                // writes out1 at 680.
                if (Device != null && Device.commands != null) { Device.commands.umsr_BlockSetBlockConfig((uint)Id * 200 + 80, 4, BitConverter.GetBytes(value)); }
                _out1_var = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("out1_var"));
            }
        }
        public float out2_var
        {
            get => _out2_var;
            set
            {
                if (_out2_var == value) { return; }
                if (Device != null && Device.commands != null) { Device.commands.umsr_BlockSetBlockConfig((uint)Id * 200 + 84, 4, BitConverter.GetBytes(value)); }
                _out2_var = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("out2_var"));
            }
        }
        public float out3_var
        {
            get => _out3_var;
            set
            {
                if (_out3_var == value) { return; }
                if (Device != null && Device.commands != null) { Device.commands.umsr_BlockSetBlockConfig((uint)Id * 200 + 88, 4, BitConverter.GetBytes(value)); }
                _out3_var = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("out3_var"));
            }
        }
        public float out4_var
        {
            get => _out4_var;
            set
            {
                if (_out4_var == value) { return; }
                if (Device != null && Device.commands != null) { Device.commands.umsr_BlockSetBlockConfig((uint)Id * 200 + 92, 4, BitConverter.GetBytes(value)); }
                _out4_var = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("out4_var"));
            }
        }
        public float out5_var
        {
            get => _out5_var;
            set
            {
                if (_out5_var == value) { return; }
                if (Device != null && Device.commands != null) { Device.commands.umsr_BlockSetBlockConfig((uint)Id * 200 + 96, 4, BitConverter.GetBytes(value)); }
                _out5_var = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("out5_var"));
            }
        }
        public float out6_var
        {
            get => _out6_var;
            set
            {
                if (_out6_var == value) { return; }
                if (Device != null && Device.commands != null) { Device.commands.umsr_BlockSetBlockConfig((uint)Id * 200 + 100, 4, BitConverter.GetBytes(value)); }
                _out6_var = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("out6_var"));
            }
        }
        public float out7_var
        {
            get => _out7_var;
            set
            {
                if (_out7_var == value) { return; }
                if (Device != null && Device.commands != null) { Device.commands.umsr_BlockSetBlockConfig((uint)Id * 200 + 104, 4, BitConverter.GetBytes(value)); }
                _out7_var = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("out7_var"));
            }
        }
        public float out8_var
        {
            get => _out8_var;
            set
            {
                if (_out8_var == value) { return; }
                if (Device != null && Device.commands != null) { Device.commands.umsr_BlockSetBlockConfig((uint)Id * 200 + 108, 4, BitConverter.GetBytes(value)); }
                _out8_var = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("out8_var"));
            }
        }
        /// <summary>
        /// Written as four int bytes at offset 112. Both the select input and the select output
        /// read and write this property.
        /// </summary>
        public int select_var
        {
            get => _select_var;
            set
            {
                if (_select_var == value) { return; }
                if (Device != null && Device.commands != null) { Device.commands.umsr_BlockSetBlockConfig((uint)Id * 200 + 112, 4, BitConverter.GetBytes(value)); }
                _select_var = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("select_var"));
            }
        }
        public float out_var
        {
            get => _out_var;
            set
            {
                if (_out_var == value) { return; }
                if (Device != null && Device.commands != null) { Device.commands.umsr_BlockSetBlockConfig((uint)Id * 200 + 116, 4, BitConverter.GetBytes(value)); }
                _out_var = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("out_var"));
            }
        }
        public float scale_var
        {
            get => _scale_var;
            set
            {
                if (_scale_var == value) { return; }
                if (Device != null && Device.commands != null) { Device.commands.umsr_BlockSetBlockConfig((uint)Id * 200 + 120, 4, BitConverter.GetBytes(value)); }
                _scale_var = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("scale_var"));
            }
        }
        public float min_var
        {
            get => _min_var;
            set
            {
                if (_min_var == value) { return; }
                if (Device != null && Device.commands != null) { Device.commands.umsr_BlockSetBlockConfig((uint)Id * 200 + 124, 4, BitConverter.GetBytes(value)); }
                _min_var = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("min_var"));
            }
        }
        public float max_var
        {
            get => _max_var;
            set
            {
                if (_max_var == value) { return; }
                if (Device != null && Device.commands != null) { Device.commands.umsr_BlockSetBlockConfig((uint)Id * 200 + 128, 4, BitConverter.GetBytes(value)); }
                _max_var = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("max_var"));
            }
        }
        /// <summary>
        /// The single-byte setters build the payload from a short, which gives two bytes, and pass
        /// length 1 for the one-byte slot at 132. pinb, pcnt_unit and temp do the same at 133, 134
        /// and 139.
        /// </summary>
        public byte pina_var
        {
            get => _pina_var;
            set
            {
                if (_pina_var == value) { return; }
                if (Device != null && Device.commands != null) { Device.commands.umsr_BlockSetBlockConfig((uint)Id * 200 + 132, 1, BitConverter.GetBytes((short)value)); }
                _pina_var = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("pina_var"));
            }
        }
        public byte pinb_var
        {
            get => _pinb_var;
            set
            {
                if (_pinb_var == value) { return; }
                if (Device != null && Device.commands != null) { Device.commands.umsr_BlockSetBlockConfig((uint)Id * 200 + 133, 1, BitConverter.GetBytes((short)value)); }
                _pinb_var = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("pinb_var"));
            }
        }
        public sbyte pcnt_unit_var
        {
            get => _pcnt_unit_var;
            set
            {
                if (_pcnt_unit_var == value) { return; }
                if (Device != null && Device.commands != null) { Device.commands.umsr_BlockSetBlockConfig((uint)Id * 200 + 134, 1, BitConverter.GetBytes((short)value)); }
                _pcnt_unit_var = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("pcnt_unit_var"));
            }
        }
        /// <summary>
        /// The two-byte slots at 135 and 137 are written with length 2 straight from the short.
        /// </summary>
        public short precount_var
        {
            get => _precount_var;
            set
            {
                if (_precount_var == value) { return; }
                if (Device != null && Device.commands != null) { Device.commands.umsr_BlockSetBlockConfig((uint)Id * 200 + 135, 2, BitConverter.GetBytes(value)); }
                _precount_var = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("precount_var"));
            }
        }
        public short rest_var
        {
            get => _rest_var;
            set
            {
                if (_rest_var == value) { return; }
                if (Device != null && Device.commands != null) { Device.commands.umsr_BlockSetBlockConfig((uint)Id * 200 + 137, 2, BitConverter.GetBytes(value)); }
                _rest_var = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("rest_var"));
            }
        }
        public byte temp_var
        {
            get => _temp_var;
            set
            {
                if (_temp_var == value) { return; }
                if (Device != null && Device.commands != null) { Device.commands.umsr_BlockSetBlockConfig((uint)Id * 200 + 139, 1, BitConverter.GetBytes((short)value)); }
                _temp_var = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("temp_var"));
            }
        }

        /// <summary>
        /// Builds the arrays the base class uses to enumerate connections: nine inputs in InIndex
        /// order, twelve outputs and six internal variables. Every input link is reset as it is
        /// added, so calling this after a record load would drop the loaded links. The resulting
        /// counts are 5 digital and 4 numeric inputs, and 2 digital and 10 numeric outputs.
        /// </summary>
        public void InitConnektionLists()
        {
            List<umsrBlockConnection> LI = new List<umsrBlockConnection>();
            List<umsrBlockConnection> LO = new List<umsrBlockConnection>();
            List<umsrInternVarDesc> IV = new List<umsrInternVarDesc>();
            // Inputs are added enable to max, so list position matches both InIndex 0..8 and the
            // link order in the record.
            Enable_Connection.BlockId = 255; Enable_Connection.ValSel = 0; LI.Add(Enable_Connection);
            Next_Value_Connection.BlockId = 255; Next_Value_Connection.ValSel = 0; LI.Add(Next_Value_Connection);
            Prev_Value_Connection.BlockId = 255; Prev_Value_Connection.ValSel = 0; LI.Add(Prev_Value_Connection);
            Reset_Current_Connection.BlockId = 255; Reset_Current_Connection.ValSel = 0; LI.Add(Reset_Current_Connection);
            Reset_All_Connection.BlockId = 255; Reset_All_Connection.ValSel = 0; LI.Add(Reset_All_Connection);
            Select_Connection.BlockId = 255; Select_Connection.ValSel = 0; LI.Add(Select_Connection);
            Scale_Connection.BlockId = 255; Scale_Connection.ValSel = 0; LI.Add(Scale_Connection);
            Min_Connection.BlockId = 255; Min_Connection.ValSel = 0; LI.Add(Min_Connection);
            Max_Connection.BlockId = 255; Max_Connection.ValSel = 0; LI.Add(Max_Connection);

            // Outputs are listed as dir, inverted dir, out1..out8, select, out. GetConValue works
            // from ConIDs, not list positions.
            LO.Add(Dir_OutConnection);
            LO.Add(NotDir_Connection);
            LO.Add(Out1_OutConnection);
            LO.Add(Out2_OutConnection);
            LO.Add(Out3_OutConnection);
            LO.Add(Out4_OutConnection);
            LO.Add(Out5_OutConnection);
            LO.Add(Out6_OutConnection);
            LO.Add(Out7_OutConnection);
            LO.Add(Out8_OutConnection);
            LO.Add(Select_OutConnection);
            LO.Add(Out_OutConnection);

            // Internal variables are listed but never linked, and the counts below ignore them.
            IV.Add(Pina_InternVarDesc);
            IV.Add(Pinb_InternVarDesc);
            IV.Add(PCNT_UNIT_InternVarDesc);
            IV.Add(Precount_InternVarDesc);
            IV.Add(Rest_InternVarDesc);
            IV.Add(Temp_InternVarDesc);

            // Every non-digital type counts as numeric, so the int select is counted with the
            // floats. Adding a connection to a list updates these counts without further edits.
            NumericOutConnectionCount = LO.Where(b => b.DataType != BlockConnectionDataTyp.dig_type).Count();
            NumericInConnectionCout = LI.Where(b => b.DataType != BlockConnectionDataTyp.dig_type).Count();
            DigitalOutConnectionCount = LO.Where(b => b.DataType == BlockConnectionDataTyp.dig_type).Count();
            DigitalInConnectionCount = LI.Where(b => b.DataType == BlockConnectionDataTyp.dig_type).Count();
            // parentblock is set on inputs and outputs so each connection can reach this block;
            // internal variables are not given one.
            foreach (umsrBlockConnection BC in LI)
            {
                BC.parentblock = this;
            }
            foreach (umsrBlockConnection BC in LO)
            {
                BC.parentblock = this;
            }
            // The arrays are replaced rather than edited: code holding the previous arrays keeps
            // them, though they reference the same connection objects.
            InConnectionList = LI.ToArray();
            OutConnectionList = LO.ToArray();
            InternVariableList = IV.ToArray();
        }

        /// <summary>
        /// Reads an input by its InIndex 0..8. Selectors 0..4 test bits of DigiStateIn; 5..8 report
        /// whether the numeric value is non-zero, so scale 0.5 reads true. Any other selector
        /// returns false and leaves val untouched.
        /// </summary>
        public override bool GetInConValue(int valsel, ref bool val)
        {
            switch (valsel)
            {
                // Masks 1, 2, 4, 8 and 16 are the same bits the digin_ properties use.
                case 0: val = ((DigiStateIn & 1) != 0); return true;
                case 1: val = ((DigiStateIn & 2) != 0); return true;
                case 2: val = ((DigiStateIn & 4) != 0); return true;
                case 3: val = ((DigiStateIn & 8) != 0); return true;
                case 4: val = ((DigiStateIn & 16) != 0); return true;
                case 5: val = (select_var != 0); return true;
                case 6: val = (scale_var != 0f); return true;
                case 7: val = (min_var != 0f); return true;
                case 8: val = (max_var != 0f); return true;
            }
            return false;
        }

        /// <summary>
        /// The casts truncate floats toward zero: scale 2.7 gives 2, and min -0.5 gives 0.
        /// </summary>
        public override bool GetInConValue(int valsel, ref int val)
        {
            switch (valsel)
            {
                case 0: val = (DigiStateIn & 1) != 0 ? 1 : 0; return true;
                case 1: val = (DigiStateIn & 2) != 0 ? 1 : 0; return true;
                case 2: val = (DigiStateIn & 4) != 0 ? 1 : 0; return true;
                case 3: val = (DigiStateIn & 8) != 0 ? 1 : 0; return true;
                case 4: val = (DigiStateIn & 16) != 0 ? 1 : 0; return true;
                case 5: val = select_var; return true;
                case 6: val = (int)scale_var; return true;
                case 7: val = (int)min_var; return true;
                case 8: val = (int)max_var; return true;
            }
            return false;
        }

        /// <summary>
        /// Digital bits come back as exactly 1.0 or 0.0. select_var converts exactly for magnitudes
        /// up to 2^24.
        /// </summary>
        public override bool GetInConValue(int valsel, ref float val)
        {
            switch (valsel)
            {
                case 0: val = (DigiStateIn & 1) != 0 ? 1.0f : 0.0f; return true;
                case 1: val = (DigiStateIn & 2) != 0 ? 1.0f : 0.0f; return true;
                case 2: val = (DigiStateIn & 4) != 0 ? 1.0f : 0.0f; return true;
                case 3: val = (DigiStateIn & 8) != 0 ? 1.0f : 0.0f; return true;
                case 4: val = (DigiStateIn & 16) != 0 ? 1.0f : 0.0f; return true;
                case 5: val = select_var; return true;
                case 6: val = (float)scale_var; return true;
                case 7: val = (float)min_var; return true;
                case 8: val = (float)max_var; return true;
            }
            return false;
        }

        /// <summary>
        /// Unlike the ref overloads, this one has no success flag. An unknown selector returns 0,
        /// which cannot be told apart from a cleared bit or a zero value.
        /// </summary>
        public override double GetInConValue(int valsel)
        {
            switch (valsel)
            {
                case 0: if ((DigiStateIn & 1) != 0) return 1; else return 0;
                case 1: if ((DigiStateIn & 2) != 0) return 1; else return 0;
                case 2: if ((DigiStateIn & 4) != 0) return 1; else return 0;
                case 3: if ((DigiStateIn & 8) != 0) return 1; else return 0;
                case 4: if ((DigiStateIn & 16) != 0) return 1; else return 0;
                case 5: return select_var;
                case 6: return scale_var;
                case 7: return min_var;
                case 8: return max_var;
            }
            return 0;
        }

        /// <summary>
        /// Writes an input by InIndex. Digital inputs set or clear their DigiStateIn bit; numeric
        /// ones receive 1 or 0 through their property setters, which send the new value to the
        /// device when it changes. WriteInValaue is what sends DigiStateIn for selectors 0..4.
        /// </summary>
        public override void SetInConValue(int valsel, bool val)
        {
            switch (valsel)
            {
                // Clearing with 1 ^ 0xffff = 0xFFFE keeps bits 1..15.
                case 0: if (val) { DigiStateIn |= 1; } else { DigiStateIn &= 1 ^ 0xffff; } break;
                case 1: if (val) { DigiStateIn |= 2; } else { DigiStateIn &= 2 ^ 0xffff; } break;
                case 2: if (val) { DigiStateIn |= 4; } else { DigiStateIn &= 4 ^ 0xffff; } break;
                case 3: if (val) { DigiStateIn |= 8; } else { DigiStateIn &= 8 ^ 0xffff; } break;
                case 4: if (val) { DigiStateIn |= 16; } else { DigiStateIn &= 16 ^ 0xffff; } break;
                // A bool on a numeric input becomes 1 or 0; false on scale therefore stores 0 like
                // any other value.
                case 5: select_var = val ? 1 : 0; break;
                case 6: scale_var = val ? 1 : 0; break;
                case 7: min_var = val ? 1 : 0; break;
                case 8: max_var = val ? 1 : 0; break;
            }
        }

        /// <summary>
        /// Any non-zero int sets a digital bit, so 5 sets it and 0 clears it. Numeric targets
        /// convert int to float exactly for magnitudes up to 2^24.
        /// </summary>
        public override void SetInConValue(int valsel, int val)
        {
            switch (valsel)
            {
                case 0: if ((val != 0)) { DigiStateIn |= 1; } else { DigiStateIn &= 1 ^ 0xffff; } break;
                case 1: if ((val != 0)) { DigiStateIn |= 2; } else { DigiStateIn &= 2 ^ 0xffff; } break;
                case 2: if ((val != 0)) { DigiStateIn |= 4; } else { DigiStateIn &= 4 ^ 0xffff; } break;
                case 3: if ((val != 0)) { DigiStateIn |= 8; } else { DigiStateIn &= 8 ^ 0xffff; } break;
                case 4: if ((val != 0)) { DigiStateIn |= 16; } else { DigiStateIn &= 16 ^ 0xffff; } break;
                case 5: select_var = val; break;
                case 6: scale_var = val; break;
                case 7: min_var = val; break;
                case 8: max_var = val; break;
            }
        }

        /// <summary>
        /// select_var takes (int)val, which truncates 2.9 to 2. The (float) casts on scale, min and
        /// max change nothing.
        /// </summary>
        public override void SetInConValue(int valsel, float val)
        {
            switch (valsel)
            {
                case 0: if ((val != 0f)) { DigiStateIn |= 1; } else { DigiStateIn &= 1 ^ 0xffff; } break;
                case 1: if ((val != 0f)) { DigiStateIn |= 2; } else { DigiStateIn &= 2 ^ 0xffff; } break;
                case 2: if ((val != 0f)) { DigiStateIn |= 4; } else { DigiStateIn &= 4 ^ 0xffff; } break;
                case 3: if ((val != 0f)) { DigiStateIn |= 8; } else { DigiStateIn &= 8 ^ 0xffff; } break;
                case 4: if ((val != 0f)) { DigiStateIn |= 16; } else { DigiStateIn &= 16 ^ 0xffff; } break;
                case 5: select_var = (int)val; break;
                case 6: scale_var = (float)val; break;
                case 7: min_var = (float)val; break;
                case 8: max_var = (float)val; break;
            }
        }

        /// <summary>
        /// Sends one input's current value to the device while holding DataUpdateLock, waiting at
        /// most 1000 ms. If the lock is not obtained in that time, the write is skipped without
        /// notice. Selectors 0..4 all send the whole DigiStateIn word to DigiStateInAddrOffset, so
        /// one call also carries the other four bits. Selectors 5..8 send the numeric value at its
        /// *_memaddr; for example, Id 2 with selector 6 writes scale at 520.
        /// </summary>
        public override void WriteInValaue(int valsel)
        {
            if (Monitor.TryEnter(DataUpdateLock, 1000) == false) { return; }
            try
            {
                byte[] buf = null;
                int addr = 0;
                switch (valsel)
                {
                    case 0: buf = BitConverter.GetBytes(DigiStateIn); addr = DigiStateInAddrOffset; break;
                    case 1: buf = BitConverter.GetBytes(DigiStateIn); addr = DigiStateInAddrOffset; break;
                    case 2: buf = BitConverter.GetBytes(DigiStateIn); addr = DigiStateInAddrOffset; break;
                    case 3: buf = BitConverter.GetBytes(DigiStateIn); addr = DigiStateInAddrOffset; break;
                    case 4: buf = BitConverter.GetBytes(DigiStateIn); addr = DigiStateInAddrOffset; break;
                    case 5: buf = BitConverter.GetBytes(select_var); addr = select_var_memaddr; break;
                    case 6: buf = BitConverter.GetBytes(scale_var); addr = scale_var_memaddr; break;
                    case 7: buf = BitConverter.GetBytes(min_var); addr = min_var_memaddr; break;
                    case 8: buf = BitConverter.GetBytes(max_var); addr = max_var_memaddr; break;
                }
                // An unknown selector leaves buf null and sends nothing. The byte count is
                // buf.Length, which is 4 for the numeric inputs; the finally releases the lock on
                // every path.
                if (buf != null) { Device.commands.umsr_BlockSetBlockConfig(((uint)Id) * 200 + (uint)addr, (uint)buf.Length, buf); }
            }
            finally { Monitor.Exit(DataUpdateLock); }
        }
        /// <summary>
        /// Reads an output by ConID: 0 is dir, 16 its complement, 35..44 the numeric values tested
        /// against zero. Unlisted selectors return false with val unchanged, so callers must check
        /// the result.
        /// </summary>
        public override bool GetConValue(int valsel, ref bool val)
        {
            switch (valsel)
            {
                // Selector 200 is not in OutConnectionList. It exposes Status, true for any
                // non-zero code.
                case 200: val = Status != 0; return true;
                case 0: val = ((DigiStateOut & 1) != 0); return true;
                // Selector 16 is computed, not stored: it is true when bit 0 of DigiStateOut is
                // clear.
                case 16: val = ((DigiStateOut & 1) == 0); return true;
                case 35: val = (out1_var != 0f); return true;
                case 36: val = (out2_var != 0f); return true;
                case 37: val = (out3_var != 0f); return true;
                case 38: val = (out4_var != 0f); return true;
                case 39: val = (out5_var != 0f); return true;
                case 40: val = (out6_var != 0f); return true;
                case 41: val = (out7_var != 0f); return true;
                case 42: val = (out8_var != 0f); return true;
                case 43: val = (select_var != 0); return true;
                case 44: val = (out_var != 0f); return true;
            }
            return false;
        }
        /// <summary>
        /// The casts truncate floats, so an out value of 99.9 reads as 99.
        /// </summary>
        public override bool GetConValue(int valsel, ref int val)
        {
            switch (valsel)
            {
                case 200: val = Status; return true;
                case 0: val = (DigiStateOut & 1) != 0 ? 1 : 0; return true;
                case 16: val = (DigiStateOut & 1) == 0 ? 1 : 0; return true;
                case 35: val = (int)out1_var; return true;
                case 36: val = (int)out2_var; return true;
                case 37: val = (int)out3_var; return true;
                case 38: val = (int)out4_var; return true;
                case 39: val = (int)out5_var; return true;
                case 40: val = (int)out6_var; return true;
                case 41: val = (int)out7_var; return true;
                case 42: val = (int)out8_var; return true;
                case 43: val = select_var; return true;
                case 44: val = (int)out_var; return true;
            }
            return false;
        }
        /// <summary>
        /// Selector 16 swaps the branch order but yields the same complement as the other
        /// overloads: a set bit gives 0.0.
        /// </summary>
        public override bool GetConValue(int valsel, ref float val)
        {
            switch (valsel)
            {
                case 200: val = Status; return true;
                case 0: val = (DigiStateOut & 1) != 0 ? 1.0f : 0.0f; return true;
                case 16: val = (DigiStateOut & 1) != 0 ? 0.0f : 1.0f; return true;
                case 35: val = (float)out1_var; return true;
                case 36: val = (float)out2_var; return true;
                case 37: val = (float)out3_var; return true;
                case 38: val = (float)out4_var; return true;
                case 39: val = (float)out5_var; return true;
                case 40: val = (float)out6_var; return true;
                case 41: val = (float)out7_var; return true;
                case 42: val = (float)out8_var; return true;
                case 43: val = select_var; return true;
                case 44: val = (float)out_var; return true;
            }
            return false;
        }

        /// <summary>
        /// Reports the data type of each output selector, matching the DataType on the connection
        /// properties, with int for Status selector 200 and No for unknown selectors. A new output
        /// needs entries here, in the three GetConValue overloads and in InitConnektionLists.
        /// </summary>
        public override BlockConnectionDataTyp GetOutConnectionDataTyp(int valsel)
        {
            switch (valsel)
            {
                // 200 is reported as int to match the integer Status value.
                case 200: return BlockConnectionDataTyp.int_type;
                case 0: return BlockConnectionDataTyp.dig_type;
                case 16: return BlockConnectionDataTyp.dig_type;
                case 35: return BlockConnectionDataTyp.float_type;
                case 36: return BlockConnectionDataTyp.float_type;
                case 37: return BlockConnectionDataTyp.float_type;
                case 38: return BlockConnectionDataTyp.float_type;
                case 39: return BlockConnectionDataTyp.float_type;
                case 40: return BlockConnectionDataTyp.float_type;
                case 41: return BlockConnectionDataTyp.float_type;
                case 42: return BlockConnectionDataTyp.float_type;
                case 43: return BlockConnectionDataTyp.int_type;
                case 44: return BlockConnectionDataTyp.float_type;
            }
            return BlockConnectionDataTyp.No;
        }
        /// <summary>
        /// Gives the input types by InIndex: 0..4 digital, 5 int and 6..8 float, matching the
        /// GetInConValue and SetInConValue switches.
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
                // Select is the only int input.
                case 5: return BlockConnectionDataTyp.int_type;
                case 6: return BlockConnectionDataTyp.float_type;
                case 7: return BlockConnectionDataTyp.float_type;
                case 8: return BlockConnectionDataTyp.float_type;
            }
            return BlockConnectionDataTyp.No;
        }
    }
}
