/*
 * Keeps a host-side copy of one device block's state and moves it between the host and the device.
 * The state is seven inputs (one enable bit and six floats), two float outputs, three internal
 * counters and five digital output bits, each with an inverted view. Construction runs
 * SetDefaults, which fills values and builds the connection lists. InitBlockDetails then loads a
 * full byte image. BlockDataDetailsUpdate refreshes the variables from later images and raises
 * change events, and GetBlockDetails writes the same layout back. Property setters and the
 * valsel-based accessors push single values to the device at address Id * 200 plus the variable's
 * offset.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace valleLia.Blocks
{
    /// <summary>
    /// Each serialized variable lives in three places that must stay in step: a private backing
    /// field, a public *_memaddr offset, and a hard-coded offset in its property setter. The
    /// connections' var_mem_offset_addr values use the same numbers.
    /// </summary>
    public class umsrBlock_Analogwertverarbeitung_Change_Detection : umsrBlock
    {
        /// <summary>
        /// Turns a device init status byte into readable text. Only codes 1 and 16 get text
        /// specific to this block.
        /// </summary>
        protected override string GetInitStatusDescription(byte code)
        {
            switch (code)
            {
                case 1: return Resources.API_Strings.BF_analogwertverarbeitung__CHANGE_DETECTION__Status_NO_MEMORY;
                case 16: return Resources.API_Strings.BF_analogwertverarbeitung__CHANGE_DETECTION__Status_FUNCTION_UNAVAILABLE;
            }
            // Any other code, including 0, falls through to the shared descriptions of the base
            // class.
            return base.GetInitStatusDescription(code);
        }

        #region Connections In

        /// <summary>
        /// The single digital input. It is bit 0 of DigiStateIn, so its var offset of 60 is shared
        /// with every digital output below. conection_mem_offset_addr steps by 2 per input (112,
        /// 114 … 124), matching the two bytes (BlockId, ValSel) that each input takes in the
        /// serialized image.
        /// </summary>
        public umsrBlockConnection Enable_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = Resources.API_Strings.BF_analogwertverarbeitung__CHANGE_DETECTION__din__ENABLE_Desc,
            BindingVar = "DigiStateIn_Bit0",
            BindingConnectionVar = "Enable_Connection",
            InIndex = 0,
            IsIn = true,
            Label = "enable",
            conection_mem_offset_addr = 112,
            var_mem_offset_addr = 60,
            ConID = 0,
        };
        /// <summary>
        /// Marks this block as having an enable input. IsEnableInSet reads bit 0 of DigiStateIn,
        /// the same bit Enable_Connection binds to.
        /// </summary>
        public override bool HasEnableFunctionIn { get; set; } = true;

        /// <summary>
        /// First float input. InIndex 1 is the valsel used for it in GetInConValue, SetInConValue
        /// and WriteInValaue, and var offset 68 equals x_var_memaddr and the constant in the x_var
        /// setter.
        /// </summary>
        public umsrBlockConnection X_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.float_type,
            DefaultValue = "0",
            ShowDiagramLine = false,
            Desc = Resources.API_Strings.BF_analogwertverarbeitung__CHANGE_DETECTION__nin__X__Desc,
            BindingVar = "x_var",
            BindingConnectionVar = "X_Connection",
            InIndex = 1,
            IsIn = true,
            Label = "x",
            conection_mem_offset_addr = 114,
            var_mem_offset_addr = 68,
            ConID = 32,
        };
        /// <summary>
        /// Its DefaultValue "1" matches the initializer of _change_max_var and the value set in
        /// SetDefaults. A new default has to be changed in all three places.
        /// </summary>
        public umsrBlockConnection Change_Max_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.float_type,
            DefaultValue = "1",
            ShowDiagramLine = false,
            Desc = Resources.API_Strings.BF_analogwertverarbeitung__CHANGE_DETECTION__nin__CHANGE_MAX__Desc,
            BindingVar = "change_max_var",
            BindingConnectionVar = "Change_Max_Connection",
            InIndex = 2,
            IsIn = true,
            Label = "change max",
            conection_mem_offset_addr = 116,
            var_mem_offset_addr = 72,
            ConID = 33,
        };
        /// <summary>
        /// Defaults to -1, the only negative default here. Through GetInConValue(bool) it therefore
        /// reads as true, because any nonzero value counts as set.
        /// </summary>
        public umsrBlockConnection Change_Min_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.float_type,
            DefaultValue = "-1",
            ShowDiagramLine = false,
            Desc = Resources.API_Strings.BF_analogwertverarbeitung__CHANGE_DETECTION__nin__CHANGE_MIN__Desc,
            BindingVar = "change_min_var",
            BindingConnectionVar = "Change_Min_Connection",
            InIndex = 3,
            IsIn = true,
            Label = "change min",
            conection_mem_offset_addr = 118,
            var_mem_offset_addr = 76,
            ConID = 34,
        };
        /// <summary>
        /// InIndex 4, var offset 80. Its default of 1 is repeated in _time_range_var and in
        /// SetDefaults.
        /// </summary>
        public umsrBlockConnection Time_Range_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.float_type,
            DefaultValue = "1",
            ShowDiagramLine = false,
            Desc = Resources.API_Strings.BF_analogwertverarbeitung__CHANGE_DETECTION__nin__TIME_RANGE__Desc,
            BindingVar = "time_range_var",
            BindingConnectionVar = "Time_Range_Connection",
            InIndex = 4,
            IsIn = true,
            Label = "time range",
            conection_mem_offset_addr = 120,
            var_mem_offset_addr = 80,
            ConID = 35,
        };
        /// <summary>
        /// InIndex 5 and offset 84. The default 0 here and the default 1 of Max_Connection give a
        /// starting range of 0 to 1.
        /// </summary>
        public umsrBlockConnection Min_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.float_type,
            DefaultValue = "0",
            ShowDiagramLine = false,
            Desc = Resources.API_Strings.BF_analogwertverarbeitung__CHANGE_DETECTION__nin__MIN__Desc,
            BindingVar = "min_var",
            BindingConnectionVar = "Min_Connection",
            InIndex = 5,
            IsIn = true,
            Label = "min",
            conection_mem_offset_addr = 122,
            var_mem_offset_addr = 84,
            ConID = 36,
        };
        /// <summary>
        /// The last input, InIndex 6. Its two bytes are the last pair that InitBlockDetails reads
        /// and GetBlockDetails writes.
        /// </summary>
        public umsrBlockConnection Max_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.float_type,
            DefaultValue = "1",
            ShowDiagramLine = false,
            Desc = Resources.API_Strings.BF_analogwertverarbeitung__CHANGE_DETECTION__nin__MAX__Desc,
            BindingVar = "max_var",
            BindingConnectionVar = "Max_Connection",
            InIndex = 6,
            IsIn = true,
            Label = "max",
            conection_mem_offset_addr = 124,
            var_mem_offset_addr = 88,
            ConID = 37,
        };

        #endregion

        #region Connections Out

        /// <summary>
        /// Digital output bit 0 of DigiStateOut. InIndex and ConID 0 are the valsel answered by
        /// GetConValue.
        /// </summary>
        public umsrBlockConnection Is_Rising_Signal_OutConnection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = Resources.API_Strings.BF_analogwertverarbeitung__CHANGE_DETECTION__dout__IS_RISING_SIGNAL_Desc,
            BindingVar = "DigiStateOut_Bit0",
            BindingConnectionVar = "Is_Rising_Signal_OutConnection",
            InIndex = 0,
            IsIn = false,
            Label = "is rising signal",
            var_mem_offset_addr = 60,
            ConID = 0,
        };
        /// <summary>
        /// Inverted view of bit 0. GetConValue serves valsel 16 by negating bit 0 of DigiStateOut
        /// rather than reading bit 16, so the BindingVar bit number and the computed value come
        /// from different bits. For example, DigiStateOut = 1 gives valsel 0 true and valsel 16
        /// false.
        /// </summary>
        public umsrBlockConnection NotIs_Rising_Signal_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = "Inverted: " + Resources.API_Strings.BF_analogwertverarbeitung__CHANGE_DETECTION__dout__IS_RISING_SIGNAL_Desc,
            ShowDiagramLine = false,
            IsNot = true,
            BindingVar = "DigiStateOut_Bit16",
            BindingConnectionVar = "NotIs_Rising_Signal_OutConnection",
            CanInSet = true,
            InIndex = 16,
            IsIn = false,
            Label = "",
            var_mem_offset_addr = 60,
            ConID = 16,
        };
        /// <summary>
        /// Bit 1 of DigiStateOut. Its inverted partner uses valsel 17, so every inverted valsel is
        /// the plain valsel plus 16.
        /// </summary>
        public umsrBlockConnection Is_Falling_Signal_OutConnection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = Resources.API_Strings.BF_analogwertverarbeitung__CHANGE_DETECTION__dout__IS_FALLING_SIGNAL_Desc,
            ShowDiagramLine = false,
            BindingVar = "DigiStateOut_Bit1",
            BindingConnectionVar = "Is_Falling_Signal_OutConnection",
            InIndex = 1,
            IsIn = false,
            Label = "is falling signal",
            var_mem_offset_addr = 60,
            ConID = 1,
        };
        public umsrBlockConnection NotIs_Falling_Signal_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = "Inverted: " + Resources.API_Strings.BF_analogwertverarbeitung__CHANGE_DETECTION__dout__IS_FALLING_SIGNAL_Desc,
            ShowDiagramLine = false,
            IsNot = true,
            BindingVar = "DigiStateOut_Bit17",
            BindingConnectionVar = "NotIs_Falling_Signal_OutConnection",
            CanInSet = true,
            InIndex = 17,
            IsIn = false,
            Label = "",
            var_mem_offset_addr = 60,
            ConID = 17,
        };
        /// <summary>
        /// Bit 2 of DigiStateOut, with its inverted form at valsel 18.
        /// </summary>
        public umsrBlockConnection In_Interval_OutConnection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = Resources.API_Strings.BF_analogwertverarbeitung__CHANGE_DETECTION__dout__IN_INTERVAL_Desc,
            ShowDiagramLine = false,
            BindingVar = "DigiStateOut_Bit2",
            BindingConnectionVar = "In_Interval_OutConnection",
            InIndex = 2,
            IsIn = false,
            Label = "in interval",
            var_mem_offset_addr = 60,
            ConID = 2,
        };
        public umsrBlockConnection NotIn_Interval_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = "Inverted: " + Resources.API_Strings.BF_analogwertverarbeitung__CHANGE_DETECTION__dout__IN_INTERVAL_Desc,
            ShowDiagramLine = false,
            IsNot = true,
            BindingVar = "DigiStateOut_Bit18",
            BindingConnectionVar = "NotIn_Interval_OutConnection",
            CanInSet = true,
            InIndex = 18,
            IsIn = false,
            Label = "",
            var_mem_offset_addr = 60,
            ConID = 18,
        };
        /// <summary>
        /// Bit 3 of DigiStateOut, with its inverted form at valsel 19.
        /// </summary>
        public umsrBlockConnection Change_Up_OutConnection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = Resources.API_Strings.BF_analogwertverarbeitung__CHANGE_DETECTION__dout__CHANGE_UP_Desc,
            ShowDiagramLine = false,
            BindingVar = "DigiStateOut_Bit3",
            BindingConnectionVar = "Change_Up_OutConnection",
            InIndex = 3,
            IsIn = false,
            Label = "change up",
            var_mem_offset_addr = 60,
            ConID = 3,
        };
        public umsrBlockConnection NotChange_Up_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = "Inverted: " + Resources.API_Strings.BF_analogwertverarbeitung__CHANGE_DETECTION__dout__CHANGE_UP_Desc,
            ShowDiagramLine = false,
            IsNot = true,
            BindingVar = "DigiStateOut_Bit19",
            BindingConnectionVar = "NotChange_Up_OutConnection",
            CanInSet = true,
            InIndex = 19,
            IsIn = false,
            Label = "",
            var_mem_offset_addr = 60,
            ConID = 19,
        };
        /// <summary>
        /// Bit 4 of DigiStateOut, the highest output bit this block reads. Its inverted form is
        /// valsel 20.
        /// </summary>
        public umsrBlockConnection Change_Down_OutConnection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = Resources.API_Strings.BF_analogwertverarbeitung__CHANGE_DETECTION__dout__CHANGE_DOWN_Desc,
            ShowDiagramLine = false,
            BindingVar = "DigiStateOut_Bit4",
            BindingConnectionVar = "Change_Down_OutConnection",
            InIndex = 4,
            IsIn = false,
            Label = "change down",
            var_mem_offset_addr = 60,
            ConID = 4,
        };
        public umsrBlockConnection NotChange_Down_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = "Inverted: " + Resources.API_Strings.BF_analogwertverarbeitung__CHANGE_DETECTION__dout__CHANGE_DOWN_Desc,
            ShowDiagramLine = false,
            IsNot = true,
            BindingVar = "DigiStateOut_Bit20",
            BindingConnectionVar = "NotChange_Down_OutConnection",
            CanInSet = true,
            InIndex = 20,
            IsIn = false,
            Label = "",
            var_mem_offset_addr = 60,
            ConID = 20,
        };
        /// <summary>
        /// First float output. ConID 38 is the valsel GetConValue and GetOutConnectionDataTyp use
        /// for it, and var offset 92 equals ramp_var_memaddr.
        /// </summary>
        public umsrBlockConnection Ramp_OutConnection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.float_type,
            DefaultValue = "0",
            BindingConnectionVar = "Ramp_OutConnection",
            Desc = Resources.API_Strings.BF_analogwertverarbeitung__CHANGE_DETECTION__nout__RAMP__Desc,
            BindingVar = "ramp_var",
            InIndex = 38,
            IsIn = true,
            Label = "ramp",
            var_mem_offset_addr = 92,
            ConID = 38,
        };
        /// <summary>
        /// Second float output, valsel 39, offset 96. Together with Ramp_OutConnection it makes up
        /// the two numeric outputs that InitConnektionLists counts.
        /// </summary>
        public umsrBlockConnection Xmean_OutConnection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.float_type,
            DefaultValue = "0",
            BindingConnectionVar = "Xmean_OutConnection",
            Desc = Resources.API_Strings.BF_analogwertverarbeitung__CHANGE_DETECTION__nout__XMEAN__Desc,
            ShowDiagramLine = false,
            BindingVar = "xmean_var",
            InIndex = 39,
            IsIn = true,
            Label = "xmean",
            var_mem_offset_addr = 96,
            ConID = 39,
        };
        #endregion



        #region Intern Vars

        /// <summary>
        /// Internal variables are listed but marked non-editable. Their values come from the device
        /// image (offsets 100, 104 and 108) and are not connection endpoints.
        /// </summary>
        public umsrInternVarDesc Ptrpos_InternVarDesc { get; set; } = new umsrInternVarDesc()
        {
            DataType = BlockConnectionDataTyp.int_type,
            DefaultValue = "0",
            BindingConnectionVar = "Ptrpos_InternVarDesc",
            Desc = "",
            BindingVar = "ptrpos_var",
            CanEdit = false,
            Label = "ptrpos",
        };
        /// <summary>
        /// Unsigned 32-bit, so the value read by ToUInt32 is never negative.
        /// </summary>
        public umsrInternVarDesc Time_Intervall_InternVarDesc { get; set; } = new umsrInternVarDesc()
        {
            DataType = BlockConnectionDataTyp.uint32_type,
            DefaultValue = "0",
            BindingConnectionVar = "Time_Intervall_InternVarDesc",
            Desc = "",
            BindingVar = "time_intervall_var",
            CanEdit = false,
            Label = "time intervall",
        };
        public umsrInternVarDesc Temptime_InternVarDesc { get; set; } = new umsrInternVarDesc()
        {
            DataType = BlockConnectionDataTyp.uint32_type,
            DefaultValue = "0",
            BindingConnectionVar = "Temptime_InternVarDesc",
            Desc = "",
            BindingVar = "temptime_var",
            CanEdit = false,
            Label = "temptime",
        };

        #endregion

        #region Var data
        /// <summary>
        /// Byte offsets inside this block's device memory. The device address of a variable is Id *
        /// 200 plus its offset, for example Id 3 and x_var give 600 + 68 = 668. The offsets run in
        /// 4-byte steps from 68 to 108, in the same order as the serialized image.
        /// </summary>
        public int x_var_memaddr = 68;
        float _x_var;
        public int change_max_var_memaddr = 72;
        /// <summary>
        /// Initial values mirror the connection DefaultValue strings. This is why the setter calls
        /// in SetDefaults change nothing on a freshly built block.
        /// </summary>
        float _change_max_var = 1;
        public int change_min_var_memaddr = 76;
        float _change_min_var = -1;
        public int time_range_var_memaddr = 80;
        float _time_range_var = 1;
        public int min_var_memaddr = 84;
        float _min_var;
        public int max_var_memaddr = 88;
        float _max_var = 1;
        public int ramp_var_memaddr = 92;
        float _ramp_var;
        public int xmean_var_memaddr = 96;
        float _xmean_var;
        public int ptrpos_var_memaddr = 100;
        int _ptrpos_var;
        public int time_intervall_var_memaddr = 104;
        uint _time_intervall_var;
        public int temptime_var_memaddr = 108;
        uint _temptime_var;
        #endregion

        #region Constructors
        /// <summary>
        /// Builds a block with default values only. Id keeps whatever the base constructor gives
        /// it.
        /// </summary>
        public umsrBlock_Analogwertverarbeitung_Change_Detection(valleLia.umsrSystem.umsrDevice dev) : base(dev)
        {
            SetDefaults();
        }

        /// <summary>
        /// SetDefaults already calls InitByExtCode, but with the ExtCode present before assignment.
        /// The second call after setting MetaInfo.ExtCode lets the passed code take effect.
        /// </summary>
        public umsrBlock_Analogwertverarbeitung_Change_Detection(valleLia.umsrSystem.umsrDevice dev, byte id, int ExtCode = 0) : base(dev)
        {
            this.Id = id;
            SetDefaults();
            // ExtCode is set after SetDefaults, so SetDefaults cannot reset it.
            this.MetaInfo.ExtCode = ExtCode;
            InitByExtCode();
        }

        /// <summary>
        /// Builds a block from a stored byte image. The defaults come first so that data BlockInit
        /// takes from ba is not replaced afterwards, in particular the input BlockIds, which
        /// InitConnektionLists resets to 0xFF.
        /// </summary>
        public umsrBlock_Analogwertverarbeitung_Change_Detection(valleLia.umsrSystem.umsrDevice dev, byte id, byte[] ba) : base(dev)
        {
            Id = id;
            SetDefaults();
            // Runs with the same id, which was already stored in Id, so address arithmetic like Id
            // * 200 uses the right block.
            BlockInit(id, ba);
            InitByExtCode();
        }

        #endregion
        /// <summary>
        /// Resets metadata, variables and connection lists to their initial state. The variable
        /// assignments go through the property setters. A block whose values have drifted from the
        /// defaults therefore sends each reset value to the device, if a Device with commands is
        /// attached.
        /// </summary>
        public override void SetDefaults()//fill with default values
        {
            DataLength = 52;
            BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_ANALOGWERTVERARBEITUNG;
            BlockName = Resources.API_Strings.BFGroup__analogwertverarbeitung__Name;
            BlockLabel = "av";
            BlockDesc = Resources.API_Strings.BFGroup__analogwertverarbeitung__Desc;
            FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ANALOGWERTVERARBEITUNG_CHANGE_DETECTION;
            Name = valleLia.Resources.API_Strings.BF_analogwertverarbeitung__CHANGE_DETECTION__Name;
            Desc = valleLia.Resources.API_Strings.BF_analogwertverarbeitung__CHANGE_DETECTION__Desc;
            Label = "cd";
            SymbolFile = "block_image2/an_anstieg.png";
            SymbolFileOrg = "block_image2/an_anstieg.png";
            ValueVataTyp = 0x000000ff;
            MetaInfo.Format = 3;
            MetaInfo.Name = Resources.API_Strings.BF_analogwertverarbeitung__CHANGE_DETECTION__DefaultName;
            MetaInfo.PosX = 0;
            MetaInfo.PosY = 0;
            MetaInfo.ImgAlt = 0;
            MetaInfo.SizeY = 100;
            MetaInfo.Unit = "";
            MetaInfo.Setting = 0xffff;
            Param = 0;
            // Null-conditional, so a block without a ParamBitField skips the notification instead
            // of throwing.
            ParamBitField?.AllPropertychanged();
            DigiStateIn = 0;
            DigiStateIn = 0;
            // Each setter returns early when the value is unchanged. Only values that differ from
            // their defaults cause a device write and a PropertyChanged event.
            x_var = 0;
            change_max_var = 1;
            change_min_var = -1;
            time_range_var = 1;
            min_var = 0;
            max_var = 1;
            ramp_var = 0;
            xmean_var = 0;
            ptrpos_var = 0;
            time_intervall_var = 0;
            temptime_var = 0;
            // Rebuilds the connection arrays and sets every input to unconnected. It has to come
            // after the metadata so the lists describe the finished block.
            InitConnektionLists();
            InitByExtCode();
        }
        /// <summary>
        /// Reads the full block image from ba at pos and advances pos past it. The layout is eleven
        /// 4-byte values (eight floats, one int, two uints), 44 bytes, followed by seven
        /// BlockId/ValSel byte pairs, 14 bytes, so pos moves by 58. Values go straight into the
        /// backing fields, so no device write and no PropertyChanged event happens here. ba must
        /// hold at least 58 bytes from pos, or BitConverter or the indexer throws.
        /// </summary>
        public override void InitBlockDetails(byte id, byte[] ba, ref int pos)
        {
            //fill with data from blockdata array
            _x_var = BitConverter.ToSingle(ba, pos);
            // The 4-byte step matches sizeof(float). Every value in this image is 4 bytes wide.
            pos += 4;
            _change_max_var = BitConverter.ToSingle(ba, pos);
            pos += 4;
            _change_min_var = BitConverter.ToSingle(ba, pos);
            pos += 4;
            _time_range_var = BitConverter.ToSingle(ba, pos);
            pos += 4;
            _min_var = BitConverter.ToSingle(ba, pos);
            pos += 4;
            _max_var = BitConverter.ToSingle(ba, pos);
            pos += 4;
            _ramp_var = BitConverter.ToSingle(ba, pos);
            pos += 4;
            _xmean_var = BitConverter.ToSingle(ba, pos);
            pos += 4;
            // The same 4-byte step applies to the int and the two uint fields, so the offsets keep
            // a fixed 4-byte spacing: 100, 104, 108.
            _ptrpos_var = BitConverter.ToInt32(ba, pos);
            pos += 4;
            _time_intervall_var = BitConverter.ToUInt32(ba, pos);
            pos += 4;
            _temptime_var = BitConverter.ToUInt32(ba, pos);
            pos += 4;
            // The connection pairs follow in InIndex order, enable first and max last. Each pair
            // is the source block id and the source valsel.
            Enable_Connection.BlockId = (byte)ba[pos];
            pos += 1;
            Enable_Connection.ValSel = (byte)ba[pos];
            pos += 1;
            X_Connection.BlockId = (byte)ba[pos];
            pos += 1;
            X_Connection.ValSel = (byte)ba[pos];
            pos += 1;
            Change_Max_Connection.BlockId = (byte)ba[pos];
            pos += 1;
            Change_Max_Connection.ValSel = (byte)ba[pos];
            pos += 1;
            Change_Min_Connection.BlockId = (byte)ba[pos];
            pos += 1;
            Change_Min_Connection.ValSel = (byte)ba[pos];
            pos += 1;
            Time_Range_Connection.BlockId = (byte)ba[pos];
            pos += 1;
            Time_Range_Connection.ValSel = (byte)ba[pos];
            pos += 1;
            Min_Connection.BlockId = (byte)ba[pos];
            pos += 1;
            Min_Connection.ValSel = (byte)ba[pos];
            pos += 1;
            Max_Connection.BlockId = (byte)ba[pos];
            pos += 1;
            Max_Connection.ValSel = (byte)ba[pos];
            pos += 1;
        }

        /// <summary>
        /// Refreshes only the 44 bytes of variable values from a newer image. The connection bytes
        /// are not read here, so pos advances by 44. Each field is replaced and PropertyChanged is
        /// raised only when the new value differs. A data-bound view therefore updates just the
        /// values that moved, and nothing is written back to the device.
        /// </summary>
        public override void BlockDataDetailsUpdate(byte[] ba, ref int pos)
        {
            // Scratch values reused for each read, one per wire type: float, int and uint.
            int i = 0;
            float fval = 0;
            uint uival = 0;
            //fill with data from blockdata array
            fval = BitConverter.ToSingle(ba, pos);
            pos += 4;
            // Float inequality is exact, so a change in the last bit raises the event. A NaN from
            // the device always compares unequal, so it raises the event on every update.
            if (_x_var != fval)
            {
                _x_var = fval;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("x_var"));
            }
            fval = BitConverter.ToSingle(ba, pos);
            pos += 4;
            if (_change_max_var != fval)
            {
                _change_max_var = fval;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("change_max_var"));
            }
            fval = BitConverter.ToSingle(ba, pos);
            pos += 4;
            if (_change_min_var != fval)
            {
                _change_min_var = fval;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("change_min_var"));
            }
            fval = BitConverter.ToSingle(ba, pos);
            pos += 4;
            if (_time_range_var != fval)
            {
                _time_range_var = fval;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("time_range_var"));
            }
            fval = BitConverter.ToSingle(ba, pos);
            pos += 4;
            if (_min_var != fval)
            {
                _min_var = fval;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("min_var"));
            }
            fval = BitConverter.ToSingle(ba, pos);
            pos += 4;
            if (_max_var != fval)
            {
                _max_var = fval;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("max_var"));
            }
            fval = BitConverter.ToSingle(ba, pos);
            pos += 4;
            if (_ramp_var != fval)
            {
                _ramp_var = fval;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("ramp_var"));
            }
            fval = BitConverter.ToSingle(ba, pos);
            pos += 4;
            if (_xmean_var != fval)
            {
                _xmean_var = fval;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("xmean_var"));
            }
            // The int and uint fields use matching converters, so the bit pattern is read with the
            // same signedness it is declared with.
            i = BitConverter.ToInt32(ba, pos);
            pos += 4;
            if (_ptrpos_var != i)
            {
                _ptrpos_var = i;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("ptrpos_var"));
            }
            uival = BitConverter.ToUInt32(ba, pos);
            pos += 4;
            if (_time_intervall_var != uival)
            {
                _time_intervall_var = uival;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("time_intervall_var"));
            }
            uival = BitConverter.ToUInt32(ba, pos);
            pos += 4;
            if (_temptime_var != uival)
            {
                _temptime_var = uival;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("temptime_var"));
            }
        }
        /// <summary>
        /// Writes the block image in the same order and widths that InitBlockDetails reads, 58
        /// bytes from pos. The caller must provide that much room in ba. Values are read through
        /// the public getters, and BitConverter uses the host byte order, so a write followed by a
        /// read on the same host gives the same values back.
        /// </summary>
        public override void GetBlockDetails(byte id, byte[] ba, ref int pos)
        {
            byte[] val;
            //fill data to send to blockdata array
            val = BitConverter.GetBytes(x_var);
            // Each BitConverter result here is 4 bytes long, so the fixed pos += 4 agrees with
            // val.Length.
            System.Buffer.BlockCopy(val, 0, ba, pos, val.Length); pos += 4;
            val = BitConverter.GetBytes(change_max_var);
            System.Buffer.BlockCopy(val, 0, ba, pos, val.Length); pos += 4;
            val = BitConverter.GetBytes(change_min_var);
            System.Buffer.BlockCopy(val, 0, ba, pos, val.Length); pos += 4;
            val = BitConverter.GetBytes(time_range_var);
            System.Buffer.BlockCopy(val, 0, ba, pos, val.Length); pos += 4;
            val = BitConverter.GetBytes(min_var);
            System.Buffer.BlockCopy(val, 0, ba, pos, val.Length); pos += 4;
            val = BitConverter.GetBytes(max_var);
            System.Buffer.BlockCopy(val, 0, ba, pos, val.Length); pos += 4;
            val = BitConverter.GetBytes(ramp_var);
            System.Buffer.BlockCopy(val, 0, ba, pos, val.Length); pos += 4;
            val = BitConverter.GetBytes(xmean_var);
            System.Buffer.BlockCopy(val, 0, ba, pos, val.Length); pos += 4;
            val = BitConverter.GetBytes(ptrpos_var);
            System.Buffer.BlockCopy(val, 0, ba, pos, val.Length); pos += 4;
            val = BitConverter.GetBytes(time_intervall_var);
            System.Buffer.BlockCopy(val, 0, ba, pos, val.Length); pos += 4;
            val = BitConverter.GetBytes(temptime_var);
            System.Buffer.BlockCopy(val, 0, ba, pos, val.Length); pos += 4;
            // Inputs not wired since the last InitConnektionLists are written with BlockId 0xFF
            // and ValSel 0.
            ba[pos] = Enable_Connection.BlockId;
            pos += 1;
            ba[pos] = Enable_Connection.ValSel;
            pos += 1;
            ba[pos] = X_Connection.BlockId;
            pos += 1;
            ba[pos] = X_Connection.ValSel;
            pos += 1;
            ba[pos] = Change_Max_Connection.BlockId;
            pos += 1;
            ba[pos] = Change_Max_Connection.ValSel;
            pos += 1;
            ba[pos] = Change_Min_Connection.BlockId;
            pos += 1;
            ba[pos] = Change_Min_Connection.ValSel;
            pos += 1;
            ba[pos] = Time_Range_Connection.BlockId;
            pos += 1;
            ba[pos] = Time_Range_Connection.ValSel;
            pos += 1;
            ba[pos] = Min_Connection.BlockId;
            pos += 1;
            ba[pos] = Min_Connection.ValSel;
            pos += 1;
            ba[pos] = Max_Connection.BlockId;
            pos += 1;
            ba[pos] = Max_Connection.ValSel;
            pos += 1;
        }


        /// <summary>
        /// Bit 0 of DigiStateIn as a bool property. The setter changes only that bit and raises a
        /// change event only on an actual change.
        /// </summary>
        public bool digin_Enable
        {
            get => ((DigiStateIn & 1u) != 0) ? true : false;
            set
            {
                bool current = (DigiStateIn & 1u) != 0;
                if (value != current)
                {
                    // ~(1 << 0) is -2 as an int, and unchecked turns it into the ushort mask
                    // 0xFFFE. For example, DigiStateIn 0x0005 & 0xFFFE = 0x0004, so every other
                    // bit is kept.
                    if (value) { DigiStateIn |= (1 << 0); } else { DigiStateIn &= unchecked((ushort)~(1 << 0)); }
                    OnPropertyChanged("digin_Enable");
                }
            }
        }
        /// <summary>
        /// The setter discards its value, so the enable state can be changed only through
        /// DigiStateIn, for example via digin_Enable or SetInConValue(0, …).
        /// </summary>
        public override bool IsEnableInSet { get => DigiStateIn_Bit0 != 0; set { } }
        /// <summary>
        /// Read-only views of output bits 0 to 4 of DigiStateOut, matching valsel 0 to 4 in
        /// GetConValue.
        /// </summary>
        public bool digout_Is_Rising_Signal { get => ((DigiStateOut & (1u << 0)) != 0) ? true : false; }
        public bool digout_Is_Falling_Signal { get => ((DigiStateOut & (1u << 1)) != 0) ? true : false; }
        public bool digout_In_Interval { get => ((DigiStateOut & (1u << 2)) != 0) ? true : false; }
        public bool digout_Change_Up { get => ((DigiStateOut & (1u << 3)) != 0) ? true : false; }
        public bool digout_Change_Down { get => ((DigiStateOut & (1u << 4)) != 0) ? true : false; }

        #region var properties
        /// <summary>
        /// Backing value for input valsel 1.
        /// </summary>
        public float x_var
        {
            get
            {
                return _x_var;
            }

            set
            {
                // Skipping equal values avoids a device write and an event for no change. Because
                // comparison is exact, 0.1f and 0.1000001f still count as different.
                if (_x_var == value) return;
                // With no device or no command channel, only the local value changes. The block
                // can be edited offline this way.
                if (Device != null && Device.commands != null)
                    Device.commands.umsr_BlockSetBlockConfig((uint)(Id * 200 + 68), 4, BitConverter.GetBytes(value));
                // The device is told before the local copy changes, so it receives the new value
                // even though the field still holds the old one at call time.
                _x_var = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("x_var"));
            }
        }
        public float change_max_var
        {
            get
            {
                return _change_max_var;
            }

            set
            {
                if (_change_max_var == value) return;
                if (Device != null && Device.commands != null)
                    Device.commands.umsr_BlockSetBlockConfig((uint)(Id * 200 + 72), 4, BitConverter.GetBytes(value));
                _change_max_var = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("change_max_var"));
            }
        }
        public float change_min_var
        {
            get
            {
                return _change_min_var;
            }

            set
            {
                if (_change_min_var == value) return;
                if (Device != null && Device.commands != null)
                    Device.commands.umsr_BlockSetBlockConfig((uint)(Id * 200 + 76), 4, BitConverter.GetBytes(value));
                _change_min_var = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("change_min_var"));
            }
        }
        public float time_range_var
        {
            get
            {
                return _time_range_var;
            }

            set
            {
                if (_time_range_var == value) return;
                if (Device != null && Device.commands != null)
                    Device.commands.umsr_BlockSetBlockConfig((uint)(Id * 200 + 80), 4, BitConverter.GetBytes(value));
                _time_range_var = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("time_range_var"));
            }
        }
        public float min_var
        {
            get
            {
                return _min_var;
            }

            set
            {
                if (_min_var == value) return;
                if (Device != null && Device.commands != null)
                    Device.commands.umsr_BlockSetBlockConfig((uint)(Id * 200 + 84), 4, BitConverter.GetBytes(value));
                _min_var = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("min_var"));
            }
        }
        public float max_var
        {
            get
            {
                return _max_var;
            }

            set
            {
                if (_max_var == value) return;
                if (Device != null && Device.commands != null)
                    Device.commands.umsr_BlockSetBlockConfig((uint)(Id * 200 + 88), 4, BitConverter.GetBytes(value));
                _max_var = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("max_var"));
            }
        }
        /// <summary>
        /// Outputs have setters of the same form, so assigning ramp_var locally also writes offset
        /// 92 on the device.
        /// </summary>
        public float ramp_var
        {
            get
            {
                return _ramp_var;
            }

            set
            {
                if (_ramp_var == value) return;
                if (Device != null && Device.commands != null)
                    Device.commands.umsr_BlockSetBlockConfig((uint)(Id * 200 + 92), 4, BitConverter.GetBytes(value));
                _ramp_var = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("ramp_var"));
            }
        }
        public float xmean_var
        {
            get
            {
                return _xmean_var;
            }

            set
            {
                if (_xmean_var == value) return;
                if (Device != null && Device.commands != null)
                    Device.commands.umsr_BlockSetBlockConfig((uint)(Id * 200 + 96), 4, BitConverter.GetBytes(value));
                _xmean_var = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("xmean_var"));
            }
        }
        /// <summary>
        /// Int variable at offset 100. BitConverter.GetBytes(int) gives 4 bytes, matching the
        /// length passed to the device.
        /// </summary>
        public int ptrpos_var
        {
            get
            {
                return _ptrpos_var;
            }

            set
            {
                if (_ptrpos_var == value) return;
                if (Device != null && Device.commands != null)
                    Device.commands.umsr_BlockSetBlockConfig((uint)(Id * 200 + 100), 4, BitConverter.GetBytes(value));
                _ptrpos_var = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("ptrpos_var"));
            }
        }
        /// <summary>
        /// Uint setters write offsets 104 and 108 and follow the same compare, send, then store
        /// order as the float properties.
        /// </summary>
        public uint time_intervall_var
        {
            get
            {
                return _time_intervall_var;
            }

            set
            {
                if (_time_intervall_var == value) return;
                if (Device != null && Device.commands != null)
                    Device.commands.umsr_BlockSetBlockConfig((uint)(Id * 200 + 104), 4, BitConverter.GetBytes(value));
                _time_intervall_var = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("time_intervall_var"));
            }
        }
        public uint temptime_var
        {
            get
            {
                return _temptime_var;
            }

            set
            {
                if (_temptime_var == value) return;
                if (Device != null && Device.commands != null)
                    Device.commands.umsr_BlockSetBlockConfig((uint)(Id * 200 + 108), 4, BitConverter.GetBytes(value));
                _temptime_var = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("temptime_var"));
            }
        }
        #endregion
        #region connection and variable collections
        /// <summary>
        /// Builds InConnectionList, OutConnectionList and InternVariableList from the connection
        /// properties. It also recomputes the per-type connection counts and links each connection
        /// back to this block.
        /// </summary>
        public void InitConnektionLists()
        {
            List<umsrBlockConnection> inCons = new List<umsrBlockConnection>();
            List<umsrBlockConnection> outCons = new List<umsrBlockConnection>();
            List<umsrInternVarDesc> internVars = new List<umsrInternVarDesc>();

            // BlockId 0xFF with ValSel 0 is the unconnected state that GetBlockDetails serializes.
            // Each call therefore clears any wiring loaded earlier.
            Enable_Connection.BlockId = 0xFF;
            Enable_Connection.ValSel = 0;
            inCons.Add(Enable_Connection);
            X_Connection.BlockId = 0xFF;
            X_Connection.ValSel = 0;
            inCons.Add(X_Connection);
            Change_Max_Connection.BlockId = 0xFF;
            Change_Max_Connection.ValSel = 0;
            inCons.Add(Change_Max_Connection);
            Change_Min_Connection.BlockId = 0xFF;
            Change_Min_Connection.ValSel = 0;
            inCons.Add(Change_Min_Connection);
            Time_Range_Connection.BlockId = 0xFF;
            Time_Range_Connection.ValSel = 0;
            inCons.Add(Time_Range_Connection);
            Min_Connection.BlockId = 0xFF;
            Min_Connection.ValSel = 0;
            inCons.Add(Min_Connection);
            Max_Connection.BlockId = 0xFF;
            Max_Connection.ValSel = 0;
            inCons.Add(Max_Connection);

            // Outputs are added in plain and inverted pairs. Unlike the inputs, their BlockId and
            // ValSel are not reset.
            outCons.Add(Is_Rising_Signal_OutConnection);
            outCons.Add(NotIs_Rising_Signal_Connection);
            outCons.Add(Is_Falling_Signal_OutConnection);
            outCons.Add(NotIs_Falling_Signal_Connection);
            outCons.Add(In_Interval_OutConnection);
            outCons.Add(NotIn_Interval_Connection);
            outCons.Add(Change_Up_OutConnection);
            outCons.Add(NotChange_Up_Connection);
            outCons.Add(Change_Down_OutConnection);
            outCons.Add(NotChange_Down_Connection);
            outCons.Add(Ramp_OutConnection);
            outCons.Add(Xmean_OutConnection);

            // Internal variables get no parentblock assignment, unlike the connections below.
            internVars.Add(Ptrpos_InternVarDesc);
            internVars.Add(Time_Intervall_InternVarDesc);
            internVars.Add(Temptime_InternVarDesc);
            // These counts follow from the lists above: 2 numeric outputs (ramp, xmean), 6 numeric
            // inputs, 10 digital outputs (five plain and five inverted) and 1 digital input
            // (enable).
            NumericOutConnectionCount = outCons.Where(b => b.DataType != BlockConnectionDataTyp.dig_type).Count();
            NumericInConnectionCout = inCons.Where(b => b.DataType != BlockConnectionDataTyp.dig_type).Count();
            DigitalOutConnectionCount = outCons.Where(b => b.DataType == BlockConnectionDataTyp.dig_type).Count();
            DigitalInConnectionCount = inCons.Where(b => b.DataType == BlockConnectionDataTyp.dig_type).Count();
            // Connections need their owner so that code holding only a connection can reach this
            // block.
            foreach (var c in inCons)
                c.parentblock = this;
            foreach (var c in outCons)
                c.parentblock = this;
            // ToArray copies the lists, so later changes to the local lists would not show up in
            // the published arrays.
            InConnectionList = inCons.ToArray();
            OutConnectionList = outCons.ToArray();
            InternVariableList = internVars.ToArray();
        }
        #endregion
        #region value access

        /// <summary>
        /// Reads an input as a bool by valsel, which equals the connection's InIndex. Float inputs
        /// count as true when nonzero, so change_min_var at its default of -1 reads true.
        /// </summary>
        public override bool GetInConValue(int valsel, ref bool val)
        {
            switch (valsel)
            {
                case 0: val = (DigiStateIn & (1 << 0)) != 0; return true;
                // Exact test against 0, so 0.0001 reads true and -0.0 reads false.
                case 1: val = (x_var != 0) ? true : false; return true;
                case 2: val = (change_max_var != 0) ? true : false; return true;
                case 3: val = (change_min_var != 0) ? true : false; return true;
                case 4: val = (time_range_var != 0) ? true : false; return true;
                case 5: val = (min_var != 0) ? true : false; return true;
                case 6: val = (max_var != 0) ? true : false; return true;
            }
            // An unknown valsel leaves val untouched and returns false so the caller can tell a
            // miss from a false value.
            return false;
        }

        /// <summary>
        /// Reads an input as an int. Float inputs are cast, which truncates toward zero, so 1.9
        /// gives 1 and -1.5 gives -1.
        /// </summary>
        public override bool GetInConValue(int valsel, ref int val)
        {
            switch (valsel)
            {
                case 0: val = ((DigiStateIn & (1 << 0)) != 0) ? 1 : 0; return true;
                // Out-of-range floats such as 3e9 have an unspecified int result, and NaN has one
                // as well.
                case 1: val = (int)x_var; return true;
                case 2: val = (int)change_max_var; return true;
                case 3: val = (int)change_min_var; return true;
                case 4: val = (int)time_range_var; return true;
                case 5: val = (int)min_var; return true;
                case 6: val = (int)max_var; return true;
            }
            return false;
        }

        /// <summary>
        /// Reads an input as a float. The enable bit becomes 1.0 or 0.
        /// </summary>
        public override bool GetInConValue(int valsel, ref float val)
        {
            switch (valsel)
            {
                case 0: val = ((DigiStateIn & (1 << 0)) != 0) ? 1.0f : 0; return true;
                case 1: val = (float)x_var; return true;
                case 2: val = (float)change_max_var; return true;
                case 3: val = (float)change_min_var; return true;
                case 4: val = (float)time_range_var; return true;
                case 5: val = (float)min_var; return true;
                case 6: val = (float)max_var; return true;
            }
            return false;
        }

        /// <summary>
        /// Double overload with no success flag.
        /// </summary>
        public override double GetInConValue(int valsel)
        {
            switch (valsel)
            {
                case 0: return ((DigiStateIn & (1 << 0)) != 0) ? 1 : 0;
                case 1: return x_var;
                case 2: return change_max_var;
                case 3: return change_min_var;
                case 4: return time_range_var;
                case 5: return min_var;
                case 6: return max_var;
            }
            // An unknown valsel returns 0, which cannot be told apart from an input that really
            // holds 0.
            return 0;
        }

        /// <summary>
        /// Writes an input by valsel from a bool. Float inputs become exactly 1 or 0.
        /// </summary>
        public override void SetInConValue(int valsel, bool val)
        {
            switch (valsel)
            {
                // valsel 0 changes only bit 0 of DigiStateIn. Whether this reaches the device
                // depends on DigiStateIn. WriteInValaue(0) sends the whole word explicitly.
                case 0: if (val) { DigiStateIn |= (1 << 0); } else { DigiStateIn &= unchecked((ushort)~(1 << 0)); }; break;
                // Goes through the x_var setter, so a changed value is sent to the device at once
                // when one is attached.
                case 1: x_var = (val != false ? (float)1 : (float)0); break;
                case 2: change_max_var = (val != false ? (float)1 : (float)0); break;
                case 3: change_min_var = (val != false ? (float)1 : (float)0); break;
                case 4: time_range_var = (val != false ? (float)1 : (float)0); break;
                case 5: min_var = (val != false ? (float)1 : (float)0); break;
                case 6: max_var = (val != false ? (float)1 : (float)0); break;
            }
        }

        /// <summary>
        /// Int values convert implicitly to float. Beyond 2^24 (16777216) not every int is
        /// representable, so 16777217 is stored as 16777216.
        /// </summary>
        public override void SetInConValue(int valsel, int val)
        {
            switch (valsel)
            {
                // Any nonzero int sets the enable bit, so 2 and -1 both turn it on.
                case 0: if (val != 0) { DigiStateIn |= (1 << 0); } else { DigiStateIn &= unchecked((ushort)~(1 << 0)); }; break;
                case 1: x_var = val; break;
                case 2: change_max_var = val; break;
                case 3: change_min_var = val; break;
                case 4: time_range_var = val; break;
                case 5: min_var = val; break;
                case 6: max_var = val; break;
            }
        }

        /// <summary>
        /// valsel 0 follows the same nonzero rule, so 0.5 sets the enable bit.
        /// </summary>
        public override void SetInConValue(int valsel, float val)
        {
            switch (valsel)
            {
                case 0: if (val != 0) { DigiStateIn |= (1 << 0); } else { DigiStateIn &= unchecked((ushort)~(1 << 0)); }; break;
                case 1: x_var = (float)val; break;
                case 2: change_max_var = (float)val; break;
                case 3: change_min_var = (float)val; break;
                case 4: time_range_var = (float)val; break;
                case 5: min_var = (float)val; break;
                case 6: max_var = (float)val; break;
            }
        }


        /// <summary>
        /// Sends the current local value of one input to the device, without changing it. The
        /// shared DataUpdateLock keeps this from interleaving with other data updates of any block.
        /// If the lock is not free within 1000 ms, nothing is sent and no error is reported.
        /// </summary>
        public override void WriteInValaue(int valsel)
        {
            // The lock is static on umsrBlock, so one slow writer delays every block's write, not
            // just this one's.
            if (System.Threading.Monitor.TryEnter(umsrBlock.DataUpdateLock, 1000))
            {
                try
                {
                    byte[] val = null;
                    int offs = 0;
                    switch (valsel)
                    {
                        case 0:
                            // The whole DigiStateIn word is sent, so the other input bits go along
                            // with bit 0.
                            val = System.BitConverter.GetBytes(DigiStateIn);
                            offs = DigiStateInAddrOffset;
                            break;
                        case 1:
                            val = System.BitConverter.GetBytes(x_var);
                            offs = x_var_memaddr;
                            break;
                        case 2:
                            val = System.BitConverter.GetBytes(change_max_var);
                            offs = change_max_var_memaddr;
                            break;
                        case 3:
                            val = System.BitConverter.GetBytes(change_min_var);
                            offs = change_min_var_memaddr;
                            break;
                        case 4:
                            val = System.BitConverter.GetBytes(time_range_var);
                            offs = time_range_var_memaddr;
                            break;
                        case 5:
                            val = System.BitConverter.GetBytes(min_var);
                            offs = min_var_memaddr;
                            break;
                        case 6:
                            val = System.BitConverter.GetBytes(max_var);
                            offs = max_var_memaddr;
                            break;
                    }
                    // An unknown valsel leaves val null and nothing is sent. Known ones send 4
                    // bytes for the floats and the word's own size for DigiStateIn.
                    if (val != null)
                    {
                        Device.commands.umsr_BlockSetBlockConfig((uint)(Id * 200 + offs), (uint)(val.Length), val);
                    }
                }
                finally
                {
                    // Releasing in finally keeps the shared lock from staying held if the device
                    // command throws.
                    System.Threading.Monitor.Exit(umsrBlock.DataUpdateLock);
                }
            }
        }

        /// <summary>
        /// Reads an output by valsel as a bool. 200 is the block Status, 0 to 4 are output bits, 16
        /// to 20 are their inverses and 38/39 are the float outputs. For example, DigiStateOut =
        /// 0b01010 gives valsel 1 true, 17 false, 3 true and 20 true.
        /// </summary>
        public override bool GetConValue(int valsel, ref bool val)
        {
            switch (valsel)
            {
                // Any nonzero Status reads as true.
                case 200: val = (Status != 0) ? true : false; return true;
                case 0: val = ((DigiStateOut & (1 << 0)) != 0) ? true : false; return true;
                // Inverted views are computed from the plain bit here, not from a stored bit 16.
                // The plain and inverted values are therefore always opposite.
                case 16: val = ((DigiStateOut & (1 << 0)) == 0) ? true : false; return true;
                case 1: val = ((DigiStateOut & (1 << 1)) != 0) ? true : false; return true;
                case 17: val = ((DigiStateOut & (1 << 1)) == 0) ? true : false; return true;
                case 2: val = ((DigiStateOut & (1 << 2)) != 0) ? true : false; return true;
                case 18: val = ((DigiStateOut & (1 << 2)) == 0) ? true : false; return true;
                case 3: val = ((DigiStateOut & (1 << 3)) != 0) ? true : false; return true;
                case 19: val = ((DigiStateOut & (1 << 3)) == 0) ? true : false; return true;
                case 4: val = ((DigiStateOut & (1 << 4)) != 0) ? true : false; return true;
                case 20: val = ((DigiStateOut & (1 << 4)) == 0) ? true : false; return true;
                // Float outputs read true when nonzero, by the same rule as the inputs.
                case 38: val = (ramp_var != 0) ? true : false; return true;
                case 39: val = (xmean_var != 0) ? true : false; return true;
            }
            return false;
        }

        /// <summary>
        /// Int overload. Status is cast and the float outputs are truncated toward zero, so a
        /// ramp_var of -0.7 gives 0.
        /// </summary>
        public override bool GetConValue(int valsel, ref int val)
        {
            switch (valsel)
            {
                case 200: val = (int)Status; return true;
                case 0: val = ((DigiStateOut & (1 << 0)) != 0) ? 1 : 0; return true;
                case 16: val = ((DigiStateOut & (1 << 0)) == 0) ? 1 : 0; return true;
                case 1: val = ((DigiStateOut & (1 << 1)) != 0) ? 1 : 0; return true;
                case 17: val = ((DigiStateOut & (1 << 1)) == 0) ? 1 : 0; return true;
                case 2: val = ((DigiStateOut & (1 << 2)) != 0) ? 1 : 0; return true;
                case 18: val = ((DigiStateOut & (1 << 2)) == 0) ? 1 : 0; return true;
                case 3: val = ((DigiStateOut & (1 << 3)) != 0) ? 1 : 0; return true;
                case 19: val = ((DigiStateOut & (1 << 3)) == 0) ? 1 : 0; return true;
                case 4: val = ((DigiStateOut & (1 << 4)) != 0) ? 1 : 0; return true;
                case 20: val = ((DigiStateOut & (1 << 4)) == 0) ? 1 : 0; return true;
                case 38: val = (int)ramp_var; return true;
                case 39: val = (int)xmean_var; return true;
            }
            return false;
        }

        /// <summary>
        /// Float overload. The inverted cases use a swapped ternary and give 0 when the bit is set
        /// and 1 when it is clear.
        /// </summary>
        public override bool GetConValue(int valsel, ref float val)
        {
            switch (valsel)
            {
                case 200: val = (float)Status; return true;
                case 0: val = ((DigiStateOut & (1 << 0)) != 0) ? 1.0f : 0; return true;
                // For valsel 16 with DigiStateOut bit 0 clear, the result is 1.0.
                case 16: val = ((DigiStateOut & (1 << 0)) != 0) ? 0.0f : 1; return true;
                case 1: val = ((DigiStateOut & (1 << 1)) != 0) ? 1.0f : 0; return true;
                case 17: val = ((DigiStateOut & (1 << 1)) != 0) ? 0.0f : 1; return true;
                case 2: val = ((DigiStateOut & (1 << 2)) != 0) ? 1.0f : 0; return true;
                case 18: val = ((DigiStateOut & (1 << 2)) != 0) ? 0.0f : 1; return true;
                case 3: val = ((DigiStateOut & (1 << 3)) != 0) ? 1.0f : 0; return true;
                case 19: val = ((DigiStateOut & (1 << 3)) != 0) ? 0.0f : 1; return true;
                case 4: val = ((DigiStateOut & (1 << 4)) != 0) ? 1.0f : 0; return true;
                case 20: val = ((DigiStateOut & (1 << 4)) != 0) ? 0.0f : 1; return true;
                case 38: val = (float)ramp_var; return true;
                case 39: val = (float)xmean_var; return true;
            }
            return false;
        }

        /// <summary>
        /// Tells the caller which type an output delivers, by the same valsel numbers GetConValue
        /// answers.
        /// </summary>
        public override BlockConnectionDataTyp GetOutConnectionDataTyp(int valsel)
        {
            switch (valsel)
            {
                // Status is reported as an int even though GetConValue also serves it as bool and
                // float.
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
                case 38: return BlockConnectionDataTyp.float_type;
                case 39: return BlockConnectionDataTyp.float_type;
            }
            return BlockConnectionDataTyp.No;
        }

        /// <summary>
        /// Input types by InIndex: the enable bit is digital and all other inputs are float. An
        /// unknown valsel gives BlockConnectionDataTyp.No.
        /// </summary>
        public override BlockConnectionDataTyp GetInConnectionDataTyp(int valsel)
        {
            switch (valsel)
            {
                case 0: return BlockConnectionDataTyp.dig_type;
                case 1: return BlockConnectionDataTyp.float_type;
                case 2: return BlockConnectionDataTyp.float_type;
                case 3: return BlockConnectionDataTyp.float_type;
                case 4: return BlockConnectionDataTyp.float_type;
                case 5: return BlockConnectionDataTyp.float_type;
                case 6: return BlockConnectionDataTyp.float_type;
            }
            return BlockConnectionDataTyp.No;
        }
        #endregion
    }
}
