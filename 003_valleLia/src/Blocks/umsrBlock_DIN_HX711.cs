/*
 * Models one measuring block of a device configuration: its numeric parameters and values (kg by
 * default), its two digital inputs and two status outputs, and how all of these are mirrored to
 * the device's block memory. Data comes in through InitBlockDetails, which loads values plus input
 * wiring, or through BlockDataDetailsUpdate, which refreshes values only and raises
 * PropertyChanged. Data goes back out through GetBlockDetails in the same byte order, or one value
 * at a time through the property setters and WriteInValaue, which write to address Id * 200 +
 * offset. Other blocks read inputs by index 0–7 and outputs by ConID through the Get/Set*ConValue
 * overloads and the data-type lookups.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using valleLia.Resources;
using valleLia.umsrSystem;

namespace valleLia.Blocks
{
    public class umsrBlock_DIN_HX711 : umsrBlock
    {
        /// <summary>Init result codes of the driver (1-9 in the order of the cases below, 0x10 as in the other blocks).</summary>
        private enum UMSR_BD_DIN_UDRV_INIT_RESULT_CODE : byte
        {
            UMSR_BD_DIN_UDRV_INIT_RESULT_DRIVER_INIT_FAILED = 1, UMSR_BD_DIN_UDRV_INIT_RESULT_I2C_HANDLE_MISSING, UMSR_BD_DIN_UDRV_INIT_RESULT_I2C_LOCK_TIMEOUT,
            UMSR_BD_DIN_UDRV_INIT_RESULT_DRIVER_NO_MEMORY, UMSR_BD_DIN_UDRV_INIT_RESULT_DRIVER_INVALID_PARAMETER, UMSR_BD_DIN_UDRV_INIT_RESULT_DRIVER_INVALID_STATE,
            UMSR_BD_DIN_UDRV_INIT_RESULT_DRIVER_TIMEOUT, UMSR_BD_DIN_UDRV_INIT_RESULT_DRIVER_INVALID_RESPONSE, UMSR_BD_DIN_UDRV_INIT_RESULT_DRIVER_COMMUNICATION_FAILED,
            /// <summary>
            /// Codes 1–9 are numbered implicitly by the enum and this one is set explicitly, so
            /// codes 10–15 match no case in GetInitStatusDescription and fall through to the base
            /// class.
            /// </summary>
            UMSR_BD_DIN_UDRV_INIT_RESULT_FUNCTION_UNAVAILABLE = 0x10
        }

        /// <summary>
        /// These backing fields are written directly by InitBlockDetails and
        /// BlockDataDetailsUpdate, so those paths never send anything to the device. Their start
        /// values equal the ones SetDefaults assigns, so the property setters return early when
        /// SetDefaults runs from a constructor.
        /// </summary>
        private int _raw_var = 0;
        private float _val_var = 0;
        private float _a0_var = 0;
        private float _a2_var = 0;
        private float _mean_val_var = 0;
        private float _filter_param_var = 0.2f;
        private float _threshold_var = 10;
        private float _hysteresis_var = 1;
        /// <summary>
        /// The pin numbers are single bytes, stored at offsets 116 and 117 right after the nine
        /// four-byte values.
        /// </summary>
        private byte _dout_pin_var = 6;
        private byte _sck_pin_var = 7;

        /// <summary>
        /// Maps each driver init code to a localized text looked up by resource key in the current
        /// API_Strings culture. Any other code goes to the base implementation.
        /// </summary>
        protected override string GetInitStatusDescription(byte code)
        {
            switch (code)
            {
                case (byte)UMSR_BD_DIN_UDRV_INIT_RESULT_CODE.UMSR_BD_DIN_UDRV_INIT_RESULT_DRIVER_INIT_FAILED:
                    return API_Strings.ResourceManager.GetString("BF_din__HX711__Status_DRIVER_INIT_FAILED", API_Strings.Culture);
                case (byte)UMSR_BD_DIN_UDRV_INIT_RESULT_CODE.UMSR_BD_DIN_UDRV_INIT_RESULT_I2C_HANDLE_MISSING:
                    return API_Strings.ResourceManager.GetString("BF_din__HX711__Status_I2C_HANDLE_MISSING", API_Strings.Culture);
                case (byte)UMSR_BD_DIN_UDRV_INIT_RESULT_CODE.UMSR_BD_DIN_UDRV_INIT_RESULT_I2C_LOCK_TIMEOUT:
                    return API_Strings.ResourceManager.GetString("BF_din__HX711__Status_I2C_LOCK_TIMEOUT", API_Strings.Culture);
                case (byte)UMSR_BD_DIN_UDRV_INIT_RESULT_CODE.UMSR_BD_DIN_UDRV_INIT_RESULT_DRIVER_NO_MEMORY:
                    return API_Strings.ResourceManager.GetString("BF_din__HX711__Status_DRIVER_NO_MEMORY", API_Strings.Culture);
                case (byte)UMSR_BD_DIN_UDRV_INIT_RESULT_CODE.UMSR_BD_DIN_UDRV_INIT_RESULT_DRIVER_INVALID_PARAMETER:
                    return API_Strings.ResourceManager.GetString("BF_din__HX711__Status_DRIVER_INVALID_PARAMETER", API_Strings.Culture);
                case (byte)UMSR_BD_DIN_UDRV_INIT_RESULT_CODE.UMSR_BD_DIN_UDRV_INIT_RESULT_DRIVER_INVALID_STATE:
                    return API_Strings.ResourceManager.GetString("BF_din__HX711__Status_DRIVER_INVALID_STATE", API_Strings.Culture);
                case (byte)UMSR_BD_DIN_UDRV_INIT_RESULT_CODE.UMSR_BD_DIN_UDRV_INIT_RESULT_DRIVER_TIMEOUT:
                    return API_Strings.ResourceManager.GetString("BF_din__HX711__Status_DRIVER_TIMEOUT", API_Strings.Culture);
                case (byte)UMSR_BD_DIN_UDRV_INIT_RESULT_CODE.UMSR_BD_DIN_UDRV_INIT_RESULT_DRIVER_INVALID_RESPONSE:
                    return API_Strings.ResourceManager.GetString("BF_din__HX711__Status_DRIVER_INVALID_RESPONSE", API_Strings.Culture);
                case (byte)UMSR_BD_DIN_UDRV_INIT_RESULT_CODE.UMSR_BD_DIN_UDRV_INIT_RESULT_DRIVER_COMMUNICATION_FAILED:
                    return API_Strings.ResourceManager.GetString("BF_din__HX711__Status_DRIVER_COMMUNICATION_FAILED", API_Strings.Culture);
                case (byte)UMSR_BD_DIN_UDRV_INIT_RESULT_CODE.UMSR_BD_DIN_UDRV_INIT_RESULT_FUNCTION_UNAVAILABLE:
                    return API_Strings.ResourceManager.GetString("BF_din__HX711__Status_FUNCTION_UNAVAILABLE", API_Strings.Culture);
                default:
                    // Codes that are not in the enum, including 0 and 10–15, are handled by the
                    // shared base descriptions.
                    return base.GetInitStatusDescription(code);
            }
        }

        /// <summary>
        /// The input wiring pairs (BlockId, ValSel) take 2 bytes each, starting at 118 = 80 + 9 × 4
        /// + 2. That gives Enable 118, Set Null 120, a0 122, and so on up to hysteresis at 132. The
        /// two digital inputs share var_mem_offset_addr 60 and are told apart only by their bit.
        /// </summary>
        public umsrBlockConnection Enable_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = API_Strings.BF_din__HX711__din__ENABLE_Desc,
            BindingVar = "DigiStateIn_Bit0",
            BindingConnectionVar = "Enable_Connection",
            InIndex = 0,
            IsIn = true,
            Label = "enable",
            conection_mem_offset_addr = 118,
            var_mem_offset_addr = 60,
            ConID = 0
        };
        public override bool HasEnableFunctionIn { get; set; } = true;

        /// <summary>
        /// RisingEdgeIn marks this input as edge-triggered. Its state still lives in bit 1 of
        /// DigiStateIn, next to enable in bit 0.
        /// </summary>
        public umsrBlockConnection Set_Null_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = API_Strings.BF_din__HX711__din__SET_NULL_Desc,
            RisingEdgeIn = true,
            BindingVar = "DigiStateIn_Bit1",
            BindingConnectionVar = "Set_Null_Connection",
            InIndex = 1,
            IsIn = true,
            Label = "Set Null",
            conection_mem_offset_addr = 120,
            var_mem_offset_addr = 60,
            ConID = 1
        };

        /// <summary>
        /// Numeric inputs use ConIDs 37–39 and 41–43, which interleave with the output ConIDs 35,
        /// 36 and 40. This follows memory order: a0 at 88 sits after val at 84 and before a1 at 92,
        /// and mean_val at 100 comes between a2 at 96 and filter_param at 104.
        /// </summary>
        public umsrBlockConnection A0_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.float_type,
            DefaultValue = "0",
            ShowDiagramLine = false,
            Desc = API_Strings.BF_din__HX711__nin__A0__Desc,
            BindingVar = "a0_var",
            BindingConnectionVar = "A0_Connection",
            InIndex = 2,
            IsIn = true,
            Label = "a0",
            conection_mem_offset_addr = 122,
            var_mem_offset_addr = 88,
            ConID = 37
        };

        /// <summary>
        /// The default is 1, whereas a0 and a2 default to 0. SetDefaults and the _a1_var field use
        /// the same 1.
        /// </summary>
        public umsrBlockConnection A1_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.float_type,
            DefaultValue = "1",
            ShowDiagramLine = false,
            Desc = API_Strings.BF_din__HX711__nin__A1__Desc,
            BindingVar = "a1_var",
            BindingConnectionVar = "A1_Connection",
            InIndex = 3,
            IsIn = true,
            Label = "a1",
            conection_mem_offset_addr = 124,
            var_mem_offset_addr = 92,
            ConID = 38
        };

        public umsrBlockConnection A2_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.float_type,
            DefaultValue = "0",
            ShowDiagramLine = false,
            Desc = API_Strings.BF_din__HX711__nin__A2__Desc,
            BindingVar = "a2_var",
            BindingConnectionVar = "A2_Connection",
            InIndex = 4,
            IsIn = true,
            Label = "a2",
            conection_mem_offset_addr = 126,
            var_mem_offset_addr = 96,
            ConID = 39
        };

        public umsrBlockConnection Filter_Param_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.float_type,
            DefaultValue = "0.2",
            ShowDiagramLine = false,
            Desc = API_Strings.BF_din__HX711__nin__FILTER_PARAM__Desc,
            BindingVar = "filter_param_var",
            BindingConnectionVar = "Filter_Param_Connection",
            InIndex = 5,
            IsIn = true,
            Label = "filter param",
            conection_mem_offset_addr = 128,
            var_mem_offset_addr = 104,
            ConID = 41
        };

        public umsrBlockConnection Threshold_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.float_type,
            DefaultValue = "10",
            ShowDiagramLine = false,
            Desc = API_Strings.BF_din__HX711__nin__THRESHOLD__Desc,
            BindingVar = "threshold_var",
            BindingConnectionVar = "Threshold_Connection",
            InIndex = 6,
            IsIn = true,
            Label = "threshold",
            conection_mem_offset_addr = 130,
            var_mem_offset_addr = 108,
            ConID = 42
        };

        public umsrBlockConnection Hysteresis_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.float_type,
            DefaultValue = "1",
            ShowDiagramLine = false,
            Desc = API_Strings.BF_din__HX711__nin__HYSTERESIS__Desc,
            BindingVar = "hysteresis_var",
            BindingConnectionVar = "Hysteresis_Connection",
            InIndex = 7,
            IsIn = true,
            Label = "hysteresis",
            conection_mem_offset_addr = 132,
            var_mem_offset_addr = 112,
            ConID = 43
        };

        /// <summary>
        /// Outputs have no conection_mem_offset_addr and are not listed in the wiring bytes. Their
        /// ConID is the valsel that GetConValue and GetOutConnectionDataTyp handle.
        /// </summary>
        public umsrBlockConnection Error_OutConnection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = API_Strings.BF_din__HX711__dout__ERROR_Desc,
            BindingVar = "DigiStateOut_Bit0",
            BindingConnectionVar = "Error_OutConnection",
            InIndex = 0,
            IsIn = false,
            Label = "error",
            var_mem_offset_addr = 60,
            ConID = 0
        };

        /// <summary>
        /// Bit 16 is never stored in device data. GetConValue builds it on demand by inverting bit
        /// 0 of DigiStateOut, and CanInSet together with IsNot mark it as the inverted twin of the
        /// error output.
        /// </summary>
        public umsrBlockConnection NotError_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = "Inverted: " + API_Strings.BF_din__HX711__dout__ERROR_Desc,
            ShowDiagramLine = false,
            IsNot = true,
            BindingVar = "DigiStateOut_Bit16",
            BindingConnectionVar = "NotError_OutConnection",
            CanInSet = true,
            InIndex = 16,
            IsIn = false,
            Label = "",
            var_mem_offset_addr = 60,
            ConID = 16
        };

        /// <summary>
        /// Bit 1 of DigiStateOut, the same bit that digout_Is_Over reads.
        /// </summary>
        public umsrBlockConnection Is_Over_OutConnection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = API_Strings.BF_din__HX711__dout__IS_OVER_Desc,
            ShowDiagramLine = false,
            BindingVar = "DigiStateOut_Bit1",
            BindingConnectionVar = "Is_Over_OutConnection",
            InIndex = 1,
            IsIn = false,
            Label = "is over",
            var_mem_offset_addr = 60,
            ConID = 1
        };

        /// <summary>
        /// Inverted twin of bit 1; GetConValue answers ConID 17 by testing that bit for zero.
        /// </summary>
        public umsrBlockConnection NotIs_Over_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = "Inverted: " + API_Strings.BF_din__HX711__dout__IS_OVER_Desc,
            ShowDiagramLine = false,
            IsNot = true,
            BindingVar = "DigiStateOut_Bit17",
            BindingConnectionVar = "NotIs_Over_OutConnection",
            CanInSet = true,
            InIndex = 17,
            IsIn = false,
            Label = "",
            var_mem_offset_addr = 60,
            ConID = 17
        };

        /// <summary>
        /// The only int-typed value output. GetConValue returns it unconverted for ConID 35, and
        /// its data sits at offset 80, the first of the detail bytes.
        /// </summary>
        public umsrBlockConnection Raw_OutConnection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.int_type,
            DefaultValue = "0",
            BindingConnectionVar = "Raw_OutConnection",
            Desc = API_Strings.BF_din__HX711__nout__RAW__Desc,
            BindingVar = "raw_var",
            InIndex = 35,
            IsIn = true,
            Label = "raw",
            var_mem_offset_addr = 80,
            ConID = 35
        };

        /// <summary>
        /// Float value that GetBlockValueText rounds and shows with the unit.
        /// </summary>
        public umsrBlockConnection Val_OutConnection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.float_type,
            DefaultValue = "0",
            BindingConnectionVar = "Val_OutConnection",
            Desc = API_Strings.BF_din__HX711__nout__VAL__Desc,
            ShowDiagramLine = false,
            BindingVar = "val_var",
            InIndex = 36,
            IsIn = true,
            Label = "val",
            var_mem_offset_addr = 84,
            ConID = 36
        };

        /// <summary>
        /// Offset 100 places this value between a2 (96) and filter_param (104) in the byte layout.
        /// </summary>
        public umsrBlockConnection Mean_Val_OutConnection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.float_type,
            DefaultValue = "0",
            BindingConnectionVar = "Mean_Val_OutConnection",
            Desc = API_Strings.BF_din__HX711__nout__MEAN_VAL__Desc,
            ShowDiagramLine = false,
            BindingVar = "mean_val_var",
            InIndex = 40,
            IsIn = true,
            Label = "mean val",
            var_mem_offset_addr = 100,
            ConID = 40
        };

        /// <summary>
        /// Editable settings go into InternVariableList, not into the connection lists, so no
        /// parentblock is set on them and no ConID is assigned.
        /// </summary>
        public umsrInternVarDesc Dout_Pin_InternVarDesc { get; set; } = new umsrInternVarDesc()
        {
            DataType = BlockConnectionDataTyp.uint8_type,
            DefaultValue = "6",
            BindingConnectionVar = "Dout_Pin_InternVarDesc",
            Desc = API_Strings.BF_din__HX711__setting__DOUT_PIN__Desc,
            BindingVar = "dout_pin_var",
            CanEdit = true,
            Label = "dout_pin",
        };
        public umsrInternVarDesc Sck_Pin_InternVarDesc { get; set; } = new umsrInternVarDesc()
        {
            DataType = BlockConnectionDataTyp.uint8_type,
            DefaultValue = "7",
            BindingConnectionVar = "Sck_Pin_InternVarDesc",
            Desc = API_Strings.BF_din__HX711__setting__SCK_PIN__Desc,
            BindingVar = "sck_pin_var",
            CanEdit = true,
            Label = "sck_pin",
        };

        /// <summary>
        /// These offsets repeat the literals used in the property setters and the order used by the
        /// byte readers and writers. WriteInValaue uses these fields while the setters use
        /// literals, so any layout change must touch both.
        /// </summary>
        public int raw_var_memaddr = 80;
        public int val_var_memaddr = 84;
        public int a0_var_memaddr = 88;
        /// <summary>
        /// Declared among the address fields rather than with the other backing fields; it starts
        /// at 1, like the A1 default.
        /// </summary>
        private float _a1_var = 1;
        public int a1_var_memaddr = 92;
        public int a2_var_memaddr = 96;
        public int mean_val_var_memaddr = 100;
        public int filter_param_var_memaddr = 104;
        public int threshold_var_memaddr = 108;
        public int hysteresis_var_memaddr = 112;
        /// <summary>
        /// Byte-sized slots: dout at 116 and sck at 117, after which the wiring pairs begin at 118.
        /// </summary>
        public int dout_pin_var_memaddr = 116;
        public int sck_pin_var_memaddr = 117;

        /// <summary>
        /// Builds a block with default values and unwired inputs; Id keeps whatever the base
        /// constructor gave it.
        /// </summary>
        public umsrBlock_DIN_HX711(umsrDevice dev) : base(dev)
        {
            SetDefaults();
        }

        /// <summary>
        /// Builds a new block with a given Id and extension code.
        /// </summary>
        public umsrBlock_DIN_HX711(umsrDevice dev, byte id, int ExtCode = 0) : base(dev)
        {
            Id = id;
            SetDefaults();

            // ExtCode is set only after SetDefaults, which already ran InitByExtCode once with the
            // previous code. The call below therefore repeats that setup with the requested code.
            MetaInfo.ExtCode = ExtCode;

            InitByExtCode();

        }


        /// <summary>
        /// Builds a block from a stored byte image. SetDefaults must run first, because its
        /// InitConnektionLists resets all wiring to BlockId 255 / ValSel 0 and would otherwise wipe
        /// what BlockInit loads from ba.
        /// </summary>
        public umsrBlock_DIN_HX711(umsrDevice dev, byte id, byte[] ba) : base(dev)
        {
            Id = id;
            SetDefaults();


            BlockInit(id, ba);

            // Runs the ExtCode-dependent setup again after BlockInit has processed ba.
            InitByExtCode();

        }



        /// <summary>
        /// Resets block identity, display metadata, parameters and wiring to their defaults. It
        /// ends by rebuilding the connection arrays and running InitByExtCode, so any wiring loaded
        /// earlier is lost.
        /// </summary>
        public override void SetDefaults()
        {
            //Blockdaten

            DataLength = 58;
            // BlockCode selects the block group, and FunctionCode below selects this function
            // within it.
            BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_DIN;

            BlockName = API_Strings.BFGroup__din__Name;
            BlockLabel = "dI";
            BlockDesc = API_Strings.BFGroup__din__Desc;

            FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_DIN_HX711;
            Name = API_Strings.BF_din__HX711__Name;
            Desc = API_Strings.BF_din__HX711__Desc;
            Label = "hx711";
            SymbolFile = "block_image/wage.png";
            SymbolFileOrg = "block_image/wage.png";
            ValueVataTyp = 4080u;

            IsRealIO = true;


            HasExtendedSettings = true;

            // Format is the number of decimals GetBlockValueText rounds to, and Unit is the suffix
            // it appends.
            MetaInfo.Format = 3;
            MetaInfo.Name = API_Strings.BF_din__HX711__DefaultName;
            MetaInfo.PosX = 0;
            MetaInfo.PosY = 0;
            MetaInfo.ImgAlt = 0;
            MetaInfo.SizeY = 100;
            MetaInfo.Unit = "kg";
            MetaInfo.Setting = 0xFFFF;

            Param = 0;
            // The null-conditional call skips the notification when no ParamBitField exists yet.
            ParamBitField?.AllPropertychanged();

            // Clears both digital input bits (enable and set null).
            DigiStateIn = 0;
            DigiStateIn = 0;
            // These assignments go through the property setters. When a Device with commands is
            // attached and a value differs from its field, the setter also writes it to device
            // memory.
            raw_var = 0;
            val_var = 0;
            a0_var = 0;
            a1_var = 1;
            a2_var = 0;
            mean_val_var = 0;
            filter_param_var = 0.2f;
            threshold_var = 10;
            hysteresis_var = 1;
            dout_pin_var = 6;
            sck_pin_var = 7;




            // The wiring reset inside InitConnektionLists must come after the connection objects
            // exist. InitByExtCode runs last so it sees the final connection arrays.
            InitConnektionLists();
            InitByExtCode();

        }

        /// <summary>
        /// Reads the detail bytes in the order raw (int), eight floats, two pin bytes, then eight
        /// BlockId/ValSel pairs, 54 bytes in all, advancing pos past them. The fields are set
        /// directly, so nothing is written back to the device and no PropertyChanged is raised.
        /// </summary>
        public override void InitBlockDetails(byte id, byte[] ba, ref int pos)
        {
            // BitConverter uses the machine's byte order, so the device image must match it. The
            // same holds for GetBlockDetails.
            this._raw_var = BitConverter.ToInt32(ba, pos);
            pos += 4;
            this._val_var = BitConverter.ToSingle(ba, pos);
            pos += 4;
            this._a0_var = BitConverter.ToSingle(ba, pos);
            pos += 4;
            this._a1_var = BitConverter.ToSingle(ba, pos);
            pos += 4;
            this._a2_var = BitConverter.ToSingle(ba, pos);
            pos += 4;
            this._mean_val_var = BitConverter.ToSingle(ba, pos);
            pos += 4;
            this._filter_param_var = BitConverter.ToSingle(ba, pos);
            pos += 4;
            this._threshold_var = BitConverter.ToSingle(ba, pos);
            pos += 4;
            this._hysteresis_var = BitConverter.ToSingle(ba, pos);
            pos += 4;
            // Single bytes, matching the one-byte slots at offsets 116 and 117.
            this._dout_pin_var = ba[pos];
            pos += 1;
            this._sck_pin_var = ba[pos];
            pos += 1;
            // Wiring pairs follow in input index order 0–7, the same order GetBlockDetails writes
            // them and InitConnektionLists lists them.
            Enable_Connection.BlockId = ba[pos];
            pos += 1;
            Enable_Connection.ValSel = ba[pos];
            pos += 1;
            Set_Null_Connection.BlockId = ba[pos];
            pos += 1;
            Set_Null_Connection.ValSel = ba[pos];
            pos += 1;
            A0_Connection.BlockId = ba[pos];
            pos += 1;
            A0_Connection.ValSel = ba[pos];
            pos += 1;
            A1_Connection.BlockId = ba[pos];
            pos += 1;
            A1_Connection.ValSel = ba[pos];
            pos += 1;
            A2_Connection.BlockId = ba[pos];
            pos += 1;
            A2_Connection.ValSel = ba[pos];
            pos += 1;
            Filter_Param_Connection.BlockId = ba[pos];
            pos += 1;
            Filter_Param_Connection.ValSel = ba[pos];
            pos += 1;
            Threshold_Connection.BlockId = ba[pos];
            pos += 1;
            Threshold_Connection.ValSel = ba[pos];
            pos += 1;
            Hysteresis_Connection.BlockId = ba[pos];
            pos += 1;
            Hysteresis_Connection.ValSel = ba[pos];
            pos += 1;
        }




        /// <summary>
        /// Refreshes only the 38 value bytes (nine four-byte values plus two pin bytes) and leaves
        /// wiring untouched. It raises PropertyChanged only for fields whose value changed, so
        /// bound views redraw only what moved.
        /// </summary>
        public override void BlockDataDetailsUpdate(byte[] ba, ref int pos)
        {

            int raw_var;
            float val_var;
            float a0_var;
            float a1_var;
            float a2_var;
            float mean_val_var;
            float filter_param_var;
            float threshold_var;
            float hysteresis_var;
            byte dout_pin_var;
            byte sck_pin_var;

            raw_var = BitConverter.ToInt32(ba, pos);
            pos += 4;
            // The fields are compared and assigned directly rather than through the setters, so
            // values read from the device are not sent straight back to it.
            if (this._raw_var != raw_var)
            {
                this._raw_var = raw_var;
                OnPropertyChanged(new PropertyChangedEventArgs("raw_var"));
            }
            val_var = BitConverter.ToSingle(ba, pos);
            pos += 4;
            // A float NaN never compares equal, so a NaN value raises val_var PropertyChanged on
            // every update.
            if (this._val_var != val_var)
            {
                this._val_var = val_var;
                OnPropertyChanged(new PropertyChangedEventArgs("val_var"));
            }
            a0_var = BitConverter.ToSingle(ba, pos);
            pos += 4;
            if (this._a0_var != a0_var)
            {
                this._a0_var = a0_var;
                OnPropertyChanged(new PropertyChangedEventArgs("a0_var"));
            }
            a1_var = BitConverter.ToSingle(ba, pos);
            pos += 4;
            if (this._a1_var != a1_var)
            {
                this._a1_var = a1_var;
                OnPropertyChanged(new PropertyChangedEventArgs("a1_var"));
            }
            a2_var = BitConverter.ToSingle(ba, pos);
            pos += 4;
            if (this._a2_var != a2_var)
            {
                this._a2_var = a2_var;
                OnPropertyChanged(new PropertyChangedEventArgs("a2_var"));
            }
            mean_val_var = BitConverter.ToSingle(ba, pos);
            pos += 4;
            if (this._mean_val_var != mean_val_var)
            {
                this._mean_val_var = mean_val_var;
                OnPropertyChanged(new PropertyChangedEventArgs("mean_val_var"));
            }
            filter_param_var = BitConverter.ToSingle(ba, pos);
            pos += 4;
            if (this._filter_param_var != filter_param_var)
            {
                this._filter_param_var = filter_param_var;
                OnPropertyChanged(new PropertyChangedEventArgs("filter_param_var"));
            }
            threshold_var = BitConverter.ToSingle(ba, pos);
            pos += 4;
            if (this._threshold_var != threshold_var)
            {
                this._threshold_var = threshold_var;
                OnPropertyChanged(new PropertyChangedEventArgs("threshold_var"));
            }
            hysteresis_var = BitConverter.ToSingle(ba, pos);
            pos += 4;
            if (this._hysteresis_var != hysteresis_var)
            {
                this._hysteresis_var = hysteresis_var;
                OnPropertyChanged(new PropertyChangedEventArgs("hysteresis_var"));
            }
            dout_pin_var = ba[pos];
            pos += 1;
            if (this._dout_pin_var != dout_pin_var)
            {
                this._dout_pin_var = dout_pin_var;
                OnPropertyChanged(new PropertyChangedEventArgs("dout_pin_var"));
            }
            sck_pin_var = ba[pos];
            pos += 1;
            if (this._sck_pin_var != sck_pin_var)
            {
                this._sck_pin_var = sck_pin_var;
                OnPropertyChanged(new PropertyChangedEventArgs("sck_pin_var"));
            }
        }




        /// <summary>
        /// Writes the same 54-byte layout that InitBlockDetails reads, taking values through the
        /// property getters. The caller must supply ba with room for pos + 54.
        /// </summary>
        public override void GetBlockDetails(byte id, byte[] ba, ref int pos)
        {
            // GetBytes on an int and on each float returns four bytes, which matches the fixed pos
            // += 4 steps.
            var bytes = BitConverter.GetBytes(raw_var);
            Buffer.BlockCopy(bytes, 0, ba, pos, bytes.Length);
            pos += 4;
            var v = BitConverter.GetBytes(val_var);
            Buffer.BlockCopy(v, 0, ba, pos, v.Length);
            pos += 4;
            var lr_0 = BitConverter.GetBytes(a0_var);
            Buffer.BlockCopy(lr_0, 0, ba, pos, lr_0.Length);
            pos += 4;
            var lr_1 = BitConverter.GetBytes(a1_var);
            Buffer.BlockCopy(lr_1, 0, ba, pos, lr_1.Length);
            pos += 4;
            var lr_2 = BitConverter.GetBytes(a2_var);
            Buffer.BlockCopy(lr_2, 0, ba, pos, lr_2.Length);
            pos += 4;
            var lr_3 = BitConverter.GetBytes(mean_val_var);
            Buffer.BlockCopy(lr_3, 0, ba, pos, lr_3.Length);
            pos += 4;
            var lr_4 = BitConverter.GetBytes(filter_param_var);
            Buffer.BlockCopy(lr_4, 0, ba, pos, lr_4.Length);
            pos += 4;
            var lr_5 = BitConverter.GetBytes(threshold_var);
            Buffer.BlockCopy(lr_5, 0, ba, pos, lr_5.Length);
            pos += 4;
            var lr_6 = BitConverter.GetBytes(hysteresis_var);
            Buffer.BlockCopy(lr_6, 0, ba, pos, lr_6.Length);
            pos += 4;
            // Pins are written as raw bytes without conversion.
            ba[pos] = dout_pin_var;
            pos += 1;
            ba[pos] = sck_pin_var;
            pos += 1;

            // The wiring pairs close the layout. These are the bytes at offsets 118–133 that the
            // input connections' conection_mem_offset_addr values point to.
            ba[pos] = Enable_Connection.BlockId;
            pos += 1;
            ba[pos] = Enable_Connection.ValSel;
            pos += 1;
            ba[pos] = Set_Null_Connection.BlockId;
            pos += 1;
            ba[pos] = Set_Null_Connection.ValSel;
            pos += 1;
            ba[pos] = A0_Connection.BlockId;
            pos += 1;
            ba[pos] = A0_Connection.ValSel;
            pos += 1;
            ba[pos] = A1_Connection.BlockId;
            pos += 1;
            ba[pos] = A1_Connection.ValSel;
            pos += 1;
            ba[pos] = A2_Connection.BlockId;
            pos += 1;
            ba[pos] = A2_Connection.ValSel;
            pos += 1;
            ba[pos] = Filter_Param_Connection.BlockId;
            pos += 1;
            ba[pos] = Filter_Param_Connection.ValSel;
            pos += 1;
            ba[pos] = Threshold_Connection.BlockId;
            pos += 1;
            ba[pos] = Threshold_Connection.ValSel;
            pos += 1;
            ba[pos] = Hysteresis_Connection.BlockId;
            pos += 1;
            ba[pos] = Hysteresis_Connection.ValSel;
            pos += 1;



        }




        /// <summary>
        /// Bit 0 of DigiStateIn. The setter changes only that bit and raises a notification only
        /// when the bit actually flips.
        /// </summary>
        public bool digin_Enable
        {
            get
            {
                return ((DigiStateIn & 0b1) != 0);
            }
            set
            {
                // Despite its name, newval holds the current bit, which is compared with the
                // requested value.
                bool newval = ((DigiStateIn & 0b1) != 0);
                if (value != newval)
                {
                    if (value)
                        DigiStateIn = (ushort)(DigiStateIn | 0b1);
                    else
                        DigiStateIn = (ushort)(DigiStateIn & (~0b1));
                    // The notification covers this wrapper property. Whatever DigiStateIn itself
                    // does on assignment is up to the base class.
                    OnPropertyChanged(nameof(digin_Enable));
                }
            }
        }

        /// <summary>
        /// Reads the base-class DigiStateIn_Bit0 member instead of masking DigiStateIn, and the
        /// setter ignores assignments, so this value changes only through the input bit.
        /// </summary>
        public override bool IsEnableInSet
        {
            get
            {
                return (DigiStateIn_Bit0 != 0);
            }
            set
            {
            }
        }


        /// <summary>
        /// Bit 1 of DigiStateIn, the rising-edge input; it is handled just like digin_Enable with
        /// mask 0b10.
        /// </summary>
        public bool digin_Set_Null
        {
            get
            {
                return ((DigiStateIn & 0b10) != 0);
            }
            set
            {
                bool newval = ((DigiStateIn & 0b10) != 0);
                if (value != newval)
                {
                    if (value)
                        DigiStateIn = (ushort)(DigiStateIn | 0b10);
                    else
                        DigiStateIn = (ushort)(DigiStateIn & (~0b10));
                    OnPropertyChanged(nameof(digin_Set_Null));
                }
            }
        }



        /// <summary>
        /// Read-only views of output bits 0 and 1; DigiStateOut is filled from device data
        /// elsewhere.
        /// </summary>
        public bool digout_Error
        {
            get
            {
                return ((DigiStateOut & 0b1) != 0);
            }
        }



        public bool digout_Is_Over
        {
            get
            {
                return ((DigiStateOut & 0b10) != 0);
            }
        }



        /// <summary>
        /// Each setter returns early on an unchanged value. Otherwise it writes the new bytes to Id
        /// * 200 + offset when a Device with commands exists, then stores the field and notifies.
        /// For example, Id 2 puts raw_var at 2 × 200 + 80 = 480.
        /// </summary>
        public int raw_var
        {
            get
            {
                return _raw_var;
            }
            set
            {
                if (_raw_var == value)
                    return;

                if ((Device != null) && (Device.commands != null))
                {
                    Device.commands.umsr_BlockSetBlockConfig((uint)this.Id * 200 + 80, (uint)4, System.BitConverter.GetBytes(value));
                }

                // The field is updated and the change announced even when no device is attached,
                // so offline edits still reach the view.
                _raw_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("raw_var"));
            }
        }



        public float val_var
        {
            get
            {
                return _val_var;
            }
            set
            {
                if (_val_var == value)
                    return;

                if ((Device != null) && (Device.commands != null))
                {
                    Device.commands.umsr_BlockSetBlockConfig((uint)this.Id * 200 + 84, (uint)4, System.BitConverter.GetBytes(value));
                }

                _val_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("val_var"));
            }
        }



        /// <summary>
        /// a0 lives at offset 88; for Id 3 the write goes to 3 × 200 + 88 = 688.
        /// </summary>
        public float a0_var
        {
            get
            {
                return _a0_var;
            }
            set
            {
                if (_a0_var == value)
                    return;

                if ((Device != null) && (Device.commands != null))
                {
                    Device.commands.umsr_BlockSetBlockConfig((uint)this.Id * 200 + 88, (uint)4, System.BitConverter.GetBytes(value));
                }

                _a0_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("a0_var"));
            }
        }



        public float a1_var
        {
            get
            {
                return _a1_var;
            }
            set
            {
                if (_a1_var == value)
                    return;

                if ((Device != null) && (Device.commands != null))
                {
                    Device.commands.umsr_BlockSetBlockConfig((uint)this.Id * 200 + 92, (uint)4, System.BitConverter.GetBytes(value));
                }

                _a1_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("a1_var"));
            }
        }



        public float a2_var
        {
            get
            {
                return _a2_var;
            }
            set
            {
                if (_a2_var == value)
                    return;

                if ((Device != null) && (Device.commands != null))
                {
                    Device.commands.umsr_BlockSetBlockConfig((uint)this.Id * 200 + 96, (uint)4, System.BitConverter.GetBytes(value));
                }

                _a2_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("a2_var"));
            }
        }



        public float mean_val_var
        {
            get
            {
                return _mean_val_var;
            }
            set
            {
                if (_mean_val_var == value)
                    return;

                if ((Device != null) && (Device.commands != null))
                {
                    Device.commands.umsr_BlockSetBlockConfig((uint)this.Id * 200 + 100, (uint)4, System.BitConverter.GetBytes(value));
                }

                _mean_val_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("mean_val_var"));
            }
        }



        /// <summary>
        /// Besides this setter, SetInConValue can also change filter_param from another block's
        /// output, including a bool output, which gives 0 or 1.
        /// </summary>
        public float filter_param_var
        {
            get
            {
                return _filter_param_var;
            }
            set
            {
                if (_filter_param_var == value)
                    return;

                if ((Device != null) && (Device.commands != null))
                {
                    Device.commands.umsr_BlockSetBlockConfig((uint)this.Id * 200 + 104, (uint)4, System.BitConverter.GetBytes(value));
                }

                _filter_param_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("filter_param_var"));
            }
        }



        public float threshold_var
        {
            get
            {
                return _threshold_var;
            }
            set
            {
                if (_threshold_var == value)
                    return;

                if ((Device != null) && (Device.commands != null))
                {
                    Device.commands.umsr_BlockSetBlockConfig((uint)this.Id * 200 + 108, (uint)4, System.BitConverter.GetBytes(value));
                }

                _threshold_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("threshold_var"));
            }
        }



        public float hysteresis_var
        {
            get
            {
                return _hysteresis_var;
            }
            set
            {
                if (_hysteresis_var == value)
                    return;

                if ((Device != null) && (Device.commands != null))
                {
                    Device.commands.umsr_BlockSetBlockConfig((uint)this.Id * 200 + 112, (uint)4, System.BitConverter.GetBytes(value));
                }

                _hysteresis_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("hysteresis_var"));
            }
        }



        /// <summary>
        /// The byte is widened to short, so BitConverter returns two bytes, while the length
        /// argument is 1, the size of the slot at offset 116.
        /// </summary>
        public byte dout_pin_var
        {
            get
            {
                return _dout_pin_var;
            }
            set
            {
                if (_dout_pin_var == value)
                    return;

                if ((Device != null) && (Device.commands != null))
                {
                    Device.commands.umsr_BlockSetBlockConfig((uint)this.Id * 200 + 116, (uint)1, System.BitConverter.GetBytes((short)value));
                }

                _dout_pin_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("dout_pin_var"));
            }
        }



        public byte sck_pin_var
        {
            get
            {
                return _sck_pin_var;
            }
            set
            {
                if (_sck_pin_var == value)
                    return;

                if ((Device != null) && (Device.commands != null))
                {
                    Device.commands.umsr_BlockSetBlockConfig((uint)this.Id * 200 + 117, (uint)1, System.BitConverter.GetBytes((short)value));
                }

                _sck_pin_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("sck_pin_var"));
            }
        }






        /// <summary>
        /// Rebuilds the input, output and setting arrays from the connection properties. Every
        /// input is reset to BlockId 255 and ValSel 0, so calling this after loading wiring
        /// discards that wiring.
        /// </summary>
        public void InitConnektionLists()
        {
            var conlistin = new List<umsrBlockConnection>();
            var conlistout = new List<umsrBlockConnection>();
            var varlist = new List<umsrInternVarDesc>();

            // Inputs are added in index order 0–7, which matches InIndex, the GetInConValue cases
            // and the wiring byte order.
            Enable_Connection.BlockId = 255;
            Enable_Connection.ValSel = 0;
            conlistin.Add(Enable_Connection);
            Set_Null_Connection.BlockId = 255;
            Set_Null_Connection.ValSel = 0;
            conlistin.Add(Set_Null_Connection);
            A0_Connection.BlockId = 255;
            A0_Connection.ValSel = 0;
            conlistin.Add(A0_Connection);
            A1_Connection.BlockId = 255;
            A1_Connection.ValSel = 0;
            conlistin.Add(A1_Connection);
            A2_Connection.BlockId = 255;
            A2_Connection.ValSel = 0;
            conlistin.Add(A2_Connection);
            Filter_Param_Connection.BlockId = 255;
            Filter_Param_Connection.ValSel = 0;
            conlistin.Add(Filter_Param_Connection);
            Threshold_Connection.BlockId = 255;
            Threshold_Connection.ValSel = 0;
            conlistin.Add(Threshold_Connection);
            Hysteresis_Connection.BlockId = 255;
            Hysteresis_Connection.ValSel = 0;
            conlistin.Add(Hysteresis_Connection);

            // Outputs keep their state and are only collected: four digital (error, its inversion,
            // is over, its inversion) and three numeric (raw, val, mean val).
            conlistout.Add(Error_OutConnection);
            conlistout.Add(NotError_Connection);
            conlistout.Add(Is_Over_OutConnection);
            conlistout.Add(NotIs_Over_Connection);
            conlistout.Add(Raw_OutConnection);
            conlistout.Add(Val_OutConnection);
            conlistout.Add(Mean_Val_OutConnection);

            varlist.Add(Dout_Pin_InternVarDesc);
            varlist.Add(Sck_Pin_InternVarDesc);

            // With the lists above this gives 3 numeric outputs, 6 numeric inputs, 4 digital
            // outputs and 2 digital inputs.
            NumericOutConnectionCount = conlistout.Where(b => b.DataType != BlockConnectionDataTyp.dig_type).Count();
            NumericInConnectionCout = conlistin.Where(b => b.DataType != BlockConnectionDataTyp.dig_type).Count();
            DigitalOutConnectionCount = conlistout.Where(b => b.DataType == BlockConnectionDataTyp.dig_type).Count();
            DigitalInConnectionCount = conlistin.Where(b => b.DataType == BlockConnectionDataTyp.dig_type).Count();

            // Each connection is pointed back at this block so it can find its owner.
            foreach (var con in conlistin)
            {
                con.parentblock = this;
            }
            foreach (var con in conlistout)
            {
                con.parentblock = this;
            }


            // The arrays are fresh copies of the lists, so adding a connection later means
            // changing this method.
            InConnectionList = conlistin.ToArray();
            OutConnectionList = conlistout.ToArray();
            InternVariableList = varlist.ToArray();
        }



        /// <summary>
        /// Reads input valsel 0–7 as a bool: the digital bits directly, and floats as true when
        /// nonzero. For example, filter_param 0.2 gives true. Any other valsel returns false and
        /// leaves val unchanged.
        /// </summary>
        public override bool GetInConValue(int valsel, ref bool val)
        {
            switch (valsel)
            {
                case 0:
                    val = ((DigiStateIn & 0b1) != 0);
                    return true;
                case 1:
                    val = ((DigiStateIn & 0b10) != 0);
                    return true;
                case 2:
                    val = a0_var != 0;
                    return true;
                case 3:
                    val = a1_var != 0;
                    return true;
                case 4:
                    val = a2_var != 0;
                    return true;
                case 5:
                    val = filter_param_var != 0;
                    return true;
                case 6:
                    val = threshold_var != 0;
                    return true;
                case 7:
                    val = hysteresis_var != 0;
                    return true;
                default:
                    return false;
            }
        }



        /// <summary>
        /// The float-to-int casts truncate toward zero, so a0 = -2.7 yields -2 and filter_param 0.2
        /// yields 0.
        /// </summary>
        public override bool GetInConValue(int valsel, ref int val)
        {
            switch (valsel)
            {
                case 0:
                    val = ((DigiStateIn & 0b1) != 0) ? 1 : 0;
                    return true;
                case 1:
                    val = ((DigiStateIn & 0b10) != 0) ? 1 : 0;
                    return true;
                case 2:
                    val = (int)a0_var;
                    return true;
                case 3:
                    val = (int)a1_var;
                    return true;
                case 4:
                    val = (int)a2_var;
                    return true;
                case 5:
                    val = (int)filter_param_var;
                    return true;
                case 6:
                    val = (int)threshold_var;
                    return true;
                case 7:
                    val = (int)hysteresis_var;
                    return true;
                default:
                    return false;
            }
        }



        /// <summary>
        /// Digital bits become 1 or 0 and floats are returned unchanged; unknown valsel returns
        /// false without touching val.
        /// </summary>
        public override bool GetInConValue(int valsel, ref float val)
        {
            switch (valsel)
            {
                case 0:
                    val = ((DigiStateIn & 0b1) != 0) ? 1 : 0;
                    return true;
                case 1:
                    val = ((DigiStateIn & 0b10) != 0) ? 1 : 0;
                    return true;
                case 2:
                    val = (float)a0_var;
                    return true;
                case 3:
                    val = (float)a1_var;
                    return true;
                case 4:
                    val = (float)a2_var;
                    return true;
                case 5:
                    val = (float)filter_param_var;
                    return true;
                case 6:
                    val = (float)threshold_var;
                    return true;
                case 7:
                    val = (float)hysteresis_var;
                    return true;
                default:
                    return false;
            }
        }



        /// <summary>
        /// Unknown valsel returns 0, which the caller cannot tell apart from a real zero; the typed
        /// overloads report that case through their bool result.
        /// </summary>
        public override double GetInConValue(int valsel)
        {
            switch (valsel)
            {
                case 0:
                    return ((DigiStateIn & 0b1) == 0) ? 0 : 1;
                case 1:
                    return ((DigiStateIn & 0b10) == 0) ? 0 : 1;
                case 2:
                    return a0_var;
                case 3:
                    return a1_var;
                case 4:
                    return a2_var;
                case 5:
                    return filter_param_var;
                case 6:
                    return threshold_var;
                case 7:
                    return hysteresis_var;
                default:
                    return 0;
            }
        }


        /// <summary>
        /// Writes input valsel 0–7 from a bool. Bits 0 and 1 are set or cleared in DigiStateIn, and
        /// float inputs become 1 or 0 through their setters, which also write to the device when
        /// one is attached. Other valsel values are ignored.
        /// </summary>
        public override void SetInConValue(int valsel, bool val)
        {
            switch (valsel)
            {
                case 0:
                    if (val)
                        DigiStateIn = (ushort)(DigiStateIn | 0b1);
                    else
                        DigiStateIn = (ushort)(DigiStateIn & (~0b1));
                    break;
                case 1:
                    if (val)
                        DigiStateIn = (ushort)(DigiStateIn | 0b10);
                    else
                        DigiStateIn = (ushort)(DigiStateIn & (~0b10));
                    break;
                case 2:
                    a0_var = val ? 1 : 0;
                    break;
                case 3:
                    a1_var = val ? 1 : 0;
                    break;
                case 4:
                    a2_var = val ? 1 : 0;
                    break;
                case 5:
                    filter_param_var = val ? 1 : 0;
                    break;
                case 6:
                    threshold_var = val ? 1 : 0;
                    break;
                case 7:
                    hysteresis_var = val ? 1 : 0;
                    break;
                default:
                    break;
            }
        }



        /// <summary>
        /// The int is converted to float implicitly. Values beyond 2^24 can lose precision, for
        /// example 16777217 becomes 16777216.
        /// </summary>
        public override void SetInConValue(int valsel, int val)
        {
            switch (valsel)
            {
                // Any nonzero value sets the bit and zero clears it, with the same masks as the
                // bool overload.
                case 0:
                    if (val != 0)
                        DigiStateIn = (ushort)(DigiStateIn | 0b1);
                    else
                        DigiStateIn = (ushort)(DigiStateIn & (~0b1));
                    break;
                case 1:
                    if (val != 0)
                        DigiStateIn = (ushort)(DigiStateIn | 0b10);
                    else
                        DigiStateIn = (ushort)(DigiStateIn & (~0b10));
                    break;
                case 2:
                    a0_var = val;
                    break;
                case 3:
                    a1_var = val;
                    break;
                case 4:
                    a2_var = val;
                    break;
                case 5:
                    filter_param_var = val;
                    break;
                case 6:
                    threshold_var = val;
                    break;
                case 7:
                    hysteresis_var = val;
                    break;
                default:
                    break;
            }
        }



        /// <summary>
        /// Same mapping as the int overload; for the digital bits, any nonzero float (including
        /// 0.5) sets the bit.
        /// </summary>
        public override void SetInConValue(int valsel, float val)
        {
            switch (valsel)
            {
                case 0:
                    if (val != 0)
                        DigiStateIn = (ushort)(DigiStateIn | 0b1);
                    else
                        DigiStateIn = (ushort)(DigiStateIn & (~0b1));
                    break;
                case 1:
                    if (val != 0)
                        DigiStateIn = (ushort)(DigiStateIn | 0b10);
                    else
                        DigiStateIn = (ushort)(DigiStateIn & (~0b10));
                    break;
                case 2:
                    a0_var = (float)val;
                    break;
                case 3:
                    a1_var = (float)val;
                    break;
                case 4:
                    a2_var = (float)val;
                    break;
                case 5:
                    filter_param_var = (float)val;
                    break;
                case 6:
                    threshold_var = (float)val;
                    break;
                case 7:
                    hysteresis_var = (float)val;
                    break;
                default:
                    break;
            }
        }



        /// <summary>
        /// Sends one input value to device memory under DataUpdateLock. If the lock is not taken
        /// within 1000 ms, the method returns without writing and without any error.
        /// </summary>
        public override void WriteInValaue(int valsel)
        {
            // TryEnter with a timeout keeps a busy update loop from blocking the caller
            // indefinitely. The finally block releases the lock only after it was actually taken.
            if (!System.Threading.Monitor.TryEnter(DataUpdateLock, 1000))
                return;
            try
            {
                byte[] values = null;
                int addroffset = 0;

                switch (valsel)
                {
                    // Valsel 0 and 1 both send the whole two-byte DigiStateIn word, since the
                    // enable and set-null bits share one memory slot.
                    case 0:
                        values = BitConverter.GetBytes(DigiStateIn);
                        addroffset = DigiStateInAddrOffset;
                        break;
                    case 1:
                        values = BitConverter.GetBytes(DigiStateIn);
                        addroffset = DigiStateInAddrOffset;
                        break;
                    case 2:
                        values = BitConverter.GetBytes(a0_var);
                        addroffset = a0_var_memaddr;
                        break;
                    case 3:
                        values = BitConverter.GetBytes(a1_var);
                        addroffset = a1_var_memaddr;
                        break;
                    case 4:
                        values = BitConverter.GetBytes(a2_var);
                        addroffset = a2_var_memaddr;
                        break;
                    case 5:
                        values = BitConverter.GetBytes(filter_param_var);
                        addroffset = filter_param_var_memaddr;
                        break;
                    case 6:
                        values = BitConverter.GetBytes(threshold_var);
                        addroffset = threshold_var_memaddr;
                        break;
                    case 7:
                        values = BitConverter.GetBytes(hysteresis_var);
                        addroffset = hysteresis_var_memaddr;
                        break;
                    default:
                        break;
                }

                // values stays null for any valsel outside 0–7, so nothing is sent. Otherwise the
                // address is Id * 200 plus the chosen offset field.
                if (values != null)
                    Device.commands.umsr_BlockSetBlockConfig((uint)this.Id * 200 + (uint)addroffset, (uint)values.Length, values);
            }
            finally
            {
                System.Threading.Monitor.Exit(DataUpdateLock);
            }
        }






        /// <summary>
        /// Output lookup by ConID: 200 is block status, 0/1 are output bits, 16/17 are their
        /// inversions, and 35/36/40 are the numeric values. Any other ConID returns false.
        /// </summary>
        public override bool GetConValue(int valsel, ref bool val)
        {
            switch (valsel)
            {
                // ConID 200 is not an entry in the output list; it exposes the block's Status,
                // where any nonzero status reads as true.
                case 200:
                    val = (this.Status != 0);
                    return true;
                case 0:
                    val = ((DigiStateOut & 0b1) != 0);
                    return true;
                // Computed as the inverse of bit 0 rather than read from bit 16, so it always
                // mirrors the error output.
                case 16:
                    val = ((DigiStateOut & 0b1) == 0);
                    return true;
                case 1:
                    val = ((DigiStateOut & 0b10) != 0);
                    return true;
                case 17:
                    val = ((DigiStateOut & 0b10) == 0);
                    return true;
                case 35:
                    val = raw_var != 0;
                    return true;
                case 36:
                    val = val_var != 0;
                    return true;
                case 40:
                    val = mean_val_var != 0;
                    return true;
                default:
                    return false;
            }
        }



        /// <summary>
        /// val_var and mean_val_var are truncated toward zero, so 12.9 kg reads as 12; raw_var is
        /// returned unchanged.
        /// </summary>
        public override bool GetConValue(int valsel, ref int val)
        {
            switch (valsel)
            {
                case 200:
                    val = (int)(this.Status);
                    return true;
                case 0:
                    val = ((DigiStateOut & 0b1) != 0) ? 1 : 0;
                    return true;
                case 16:
                    val = ((DigiStateOut & 0b1) == 0) ? 1 : 0;
                    return true;
                case 1:
                    val = ((DigiStateOut & 0b10) != 0) ? 1 : 0;
                    return true;
                case 17:
                    val = ((DigiStateOut & 0b10) == 0) ? 1 : 0;
                    return true;
                case 35:
                    val = raw_var;
                    return true;
                case 36:
                    val = (int)val_var;
                    return true;
                case 40:
                    val = (int)mean_val_var;
                    return true;
                default:
                    return false;
            }
        }



        /// <summary>
        /// The inverted cases are written as "set gives 0, clear gives 1", which is the same result
        /// as the == 0 form in the other overloads.
        /// </summary>
        public override bool GetConValue(int valsel, ref float val)
        {
            switch (valsel)
            {
                case 200:
                    val = (float)(this.Status);
                    return true;
                case 0:
                    val = ((DigiStateOut & 0b1) != 0) ? 1 : 0;
                    return true;
                case 16:
                    val = ((DigiStateOut & 0b1) != 0) ? 0 : 1;
                    return true;
                case 1:
                    val = ((DigiStateOut & 0b10) != 0) ? 1 : 0;
                    return true;
                case 17:
                    val = ((DigiStateOut & 0b10) != 0) ? 0 : 1;
                    return true;
                case 35:
                    val = (float)raw_var;
                    return true;
                case 36:
                    val = (float)val_var;
                    return true;
                case 40:
                    val = (float)mean_val_var;
                    return true;
                default:
                    return false;
            }
        }



        /// <summary>
        /// Types per output ConID, matching the DataType of the connection objects. Status (200) is
        /// reported as int, and unknown ConIDs give No.
        /// </summary>
        public override BlockConnectionDataTyp GetOutConnectionDataTyp(int valsel)
        {
            switch (valsel)
            {
                case 200:
                    return BlockConnectionDataTyp.int_type;
                case 0:
                    return BlockConnectionDataTyp.dig_type;
                case 16:
                    return BlockConnectionDataTyp.dig_type;
                case 1:
                    return BlockConnectionDataTyp.dig_type;
                case 17:
                    return BlockConnectionDataTyp.dig_type;
                case 35:
                    return BlockConnectionDataTyp.int_type;
                case 36:
                    return BlockConnectionDataTyp.float_type;
                case 40:
                    return BlockConnectionDataTyp.float_type;
                default:
                    return BlockConnectionDataTyp.No;
            }
        }




        /// <summary>
        /// Index 0–1 is digital and 2–7 is float, matching the input connections' DataType. Other
        /// indexes give No.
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
                    return BlockConnectionDataTyp.float_type;
                case 3:
                    return BlockConnectionDataTyp.float_type;
                case 4:
                    return BlockConnectionDataTyp.float_type;
                case 5:
                    return BlockConnectionDataTyp.float_type;
                case 6:
                    return BlockConnectionDataTyp.float_type;
                case 7:
                    return BlockConnectionDataTyp.float_type;
                default:
                    return BlockConnectionDataTyp.No;
            }
        }







        public override string GetBlockValueText()
        {
            // Rounds val_var to Format decimals and appends Unit. For example, 12.34567 with
            // Format 3 and Unit "kg" gives "12.346kg", with the decimal separator taken from the
            // current culture. Math.Round accepts only 0–15 digits and throws outside that range.
            return Math.Round(this.val_var, (int)this.MetaInfo.Format).ToString() + this.MetaInfo.Unit;
        }
    }
}
