/*
 * Models one closed-loop stepper output block of a device and keeps its values, links and pin
 * settings in step with the device's block memory. Each numeric value and pin setting has a fixed
 * offset in the block's address range. A property setter pushes a change to Id * 200 + offset. The
 * serialization methods read and write the same values as one contiguous blob, in offset order 80
 * to 173. Digital inputs and outputs are single bits of DigiStateIn and DigiStateOut, addressed by
 * one selector number shared by the connection descriptors, the Get/Set value methods and the
 * data-type lookups. SetDefaults runs first in every constructor, because it resets all input
 * links, so loaded data must come after it.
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
    /// Every input, output and parameter appears in several places: a backing field, a descriptor
    /// whose BindingVar names the property, cases in the selector switches, and a slot in the
    /// serialized layout. Adding or moving one means keeping all of these aligned.
    /// </summary>
    public class umsrBlock_Digital_Out_Steppercl : umsrBlock
    {

        /// <summary>
        /// Backing fields without an initializer start at zero, which matches the defaults
        /// SetDefaults assigns. The serialization methods write these fields directly, bypassing
        /// the setters and their device writes.
        /// </summary>
        float _ref_set_steps_var;
        int _stepperpos_var;
        int _pos_cur_var;
        float _current_speed_freq__var;
        float _current_speed_umin_var;
        float _stepangle__var;

        /// <summary>
        /// Builds a block with defaults only and does not assign Id. On a fresh instance, the
        /// setters called by SetDefaults see unchanged values and return before any device write.
        /// </summary>
        public umsrBlock_Digital_Out_Steppercl(umsrDevice dev) : base(dev)
        {
            SetDefaults();
        }

        /// <summary>
        /// Id is assigned before SetDefaults so that any address computed as Id * 200 + offset uses
        /// this block. InitByExtCode already runs inside SetDefaults, but ExtCode is only stored
        /// afterwards, so the second call is the one that sees the caller's code.
        /// </summary>
        public umsrBlock_Digital_Out_Steppercl(umsrDevice dev, byte id, int ExtCode=0) : base(dev)
        {
            this.Id = id;
            SetDefaults();
            MetaInfo.ExtCode = ExtCode;
            this.InitByExtCode();
        }

        /// <summary>
        /// SetDefaults resets every input link to BlockId 255, so BlockInit must come after it for
        /// the data taken from ba to survive. InitByExtCode is repeated last so that it works on
        /// the loaded state.
        /// </summary>
        public umsrBlock_Digital_Out_Steppercl(umsrDevice dev, byte id , byte[] ba)
            : base(dev)
        {
            this.Id = id;
            SetDefaults();
            this.BlockInit(id, ba);
            this.InitByExtCode();
        }


        #region Bausteindaten



        #region Eingänge
        /// <summary>
        /// The seven digital inputs share var_mem_offset_addr 60 and differ only by bit: BindingVar
        /// DigiStateIn_BitN, InIndex and ConID are all N, matching the digin_ masks and selector
        /// cases 0 to 6. Their conection_mem_offset_addr values rise by two from 140, one slot per
        /// input. That is the same width as the BlockId/ValSel pair serialized for each link.
        /// </summary>
        public umsrBlockConnection Enable_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = API_Strings.BF_digital_out__STEPPERCL__din__ENABLE_Desc,
            BindingVar = "DigiStateIn_Bit0",
            BindingConnectionVar = "Enable_Connection",
            InIndex = 0,
            IsIn = true,
            Label = "enable",
            conection_mem_offset_addr = 140,
            var_mem_offset_addr = 60+0,
            ConID = 0,
        };
        /// <summary>
        /// Declares that the block has an enable input. IsEnableInSet reads the same bit 0 that
        /// Enable_Connection binds to.
        /// </summary>
        public override bool HasEnableFunctionIn { get; set; } = true;
        /// <summary>
        /// RisingEdgeIn is set on reset, do ref and is ref. Enable, ref dir and the two
        /// end-position inputs leave that flag at its default.
        /// </summary>
        public umsrBlockConnection Reset_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = API_Strings.BF_digital_out__STEPPERCL__din__RESET_Desc,
            RisingEdgeIn = true,
            BindingVar = "DigiStateIn_Bit1",
            BindingConnectionVar = "Reset_Connection",
            InIndex = 1,
            IsIn = true,
            Label = "reset",
            conection_mem_offset_addr = 142,
            var_mem_offset_addr = 60+0,
            ConID = 1,
        };
        public umsrBlockConnection Ref_Dir_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = API_Strings.BF_digital_out__STEPPERCL__din__REF_DIR_Desc,
            BindingVar = "DigiStateIn_Bit2",
            BindingConnectionVar = "Ref_Dir_Connection",
            InIndex = 2,
            IsIn = true,
            Label = "ref dir",
            conection_mem_offset_addr = 144,
            var_mem_offset_addr = 60+0,
            ConID = 2,
        };
        /// <summary>
        /// ShowDiagramLine false turns off this input's diagram line. Every later input does the
        /// same; only enable, reset and ref dir keep the default.
        /// </summary>
        public umsrBlockConnection Do_Ref_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = API_Strings.BF_digital_out__STEPPERCL__din__DO_REF_Desc,
            ShowDiagramLine= false,
            RisingEdgeIn = true,
            BindingVar = "DigiStateIn_Bit3",
            BindingConnectionVar = "Do_Ref_Connection",
            InIndex = 3,
            IsIn = true,
            Label = "do ref",
            conection_mem_offset_addr = 146,
            var_mem_offset_addr = 60+0,
            ConID = 3,
        };
        public umsrBlockConnection Is_Ref_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = API_Strings.BF_digital_out__STEPPERCL__din__IS_REF_Desc,
            ShowDiagramLine= false,
            RisingEdgeIn = true,
            BindingVar = "DigiStateIn_Bit4",
            BindingConnectionVar = "Is_Ref_Connection",
            InIndex = 4,
            IsIn = true,
            Label = "is ref",
            conection_mem_offset_addr = 148,
            var_mem_offset_addr = 60+0,
            ConID = 4,
        };
        /// <summary>
        /// Bit 5 of DigiStateIn; digin_Is_End_Pos_Left and selector 5 read and write this same bit.
        /// </summary>
        public umsrBlockConnection Is_End_Pos_Left_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = API_Strings.BF_digital_out__STEPPERCL__din__IS_END_POS_LEFT_Desc,
            ShowDiagramLine= false,
            BindingVar = "DigiStateIn_Bit5",
            BindingConnectionVar = "Is_End_Pos_Left_Connection",
            InIndex = 5,
            IsIn = true,
            Label = "is end pos left",
            conection_mem_offset_addr = 150,
            var_mem_offset_addr = 60+0,
            ConID = 5,
        };
        public umsrBlockConnection Is_End_Pos_Right_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = API_Strings.BF_digital_out__STEPPERCL__din__IS_END_POS_RIGHT_Desc,
            ShowDiagramLine= false,
            BindingVar = "DigiStateIn_Bit6",
            BindingConnectionVar = "Is_End_Pos_Right_Connection",
            InIndex = 6,
            IsIn = true,
            Label = "is end pos right",
            conection_mem_offset_addr = 152,
            var_mem_offset_addr = 60+0,
            ConID = 6,
        };
        /// <summary>
        /// Each numeric input pairs a backing field, a public memaddr holding its device offset,
        /// and a descriptor. The memaddr equals the descriptor's 60 + 20 + i * 4; here i = 0 gives
        /// 80. The initializer must equal DefaultValue and the value SetDefaults assigns, or a
        /// fresh block and a reset block would disagree.
        /// </summary>
        float _ref_freq_var = 100f;
        public int ref_freq_var_memaddr = 80;
        /// <summary>
        /// InIndex 7 is the selector used by GetInConValue, SetInConValue and WriteInValaue. ConID
        /// is numbered separately: numeric inputs 7 to 16 carry ConID 35 to 44.
        /// </summary>
        public umsrBlockConnection Ref_Freq_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.float_type,
            DefaultValue = "100",
            ShowDiagramLine= false,
            Desc = API_Strings.BF_digital_out__STEPPERCL__nin__REF_FREQ__Desc,
            BindingVar = "ref_freq_var",
            BindingConnectionVar = "Ref_Freq_Connection",
            InIndex = 7,
            IsIn = true,
            Label = "Ref Freq",
            conection_mem_offset_addr = 154,
            var_mem_offset_addr = 60+20 + (0 * 4),
            ConID = 35,
        };
        /// <summary>
        /// Offset 84 = 60 + 20 + 1 * 4. The name is spelled the same way in BindingVar, the
        /// PropertyChanged strings and the property, so all must stay identical.
        /// </summary>
        float _ref_rerturn_steps_var = 100f;
        public int ref_rerturn_steps_var_memaddr = 84;
        public umsrBlockConnection Ref_Rerturn_Steps_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.float_type,
            DefaultValue = "100",
            ShowDiagramLine= false,
            Desc = API_Strings.BF_digital_out__STEPPERCL__nin__REF_RERTURN_STEPS__Desc,
            BindingVar = "ref_rerturn_steps_var",
            BindingConnectionVar = "Ref_Rerturn_Steps_Connection",
            InIndex = 8,
            IsIn = true,
            Label = "Ref Rerturn Steps",
            conection_mem_offset_addr = 156,
            var_mem_offset_addr = 60+20 + (1 * 4),
            ConID = 36,
        };
        /// <summary>
        /// The backing field is declared at the top of the class with a zero default, matching
        /// DefaultValue "0" and SetDefaults.
        /// </summary>
        public int ref_set_steps_var_memaddr = 88;
        public umsrBlockConnection Ref_Set_Steps_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.float_type,
            DefaultValue = "0",
            ShowDiagramLine= false,
            Desc = API_Strings.BF_digital_out__STEPPERCL__nin__REF_SET_STEPS__Desc,
            BindingVar = "ref_set_steps_var",
            BindingConnectionVar = "Ref_Set_Steps_Connection",
            InIndex = 9,
            IsIn = true,
            Label = "Ref Set Steps",
            conection_mem_offset_addr = 158,
            var_mem_offset_addr = 60+20 + (2 * 4),
            ConID = 37,
        };
        /// <summary>
        /// One of the two int-typed numeric inputs, with stepperpos. It is serialized with ToInt32
        /// and GetBytes(int), and the float SetInConValue truncates toward zero when storing it, so
        /// 1999.9 becomes 1999.
        /// </summary>
        int _steppsu_var = 1000;
        public int steppsu_var_memaddr = 92;
        public umsrBlockConnection Steppsu_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.int_type,
            DefaultValue = "1000",
            ShowDiagramLine= false,
            Desc = API_Strings.BF_digital_out__STEPPERCL__nin__STEPPSU__Desc,
            BindingVar = "steppsu_var",
            BindingConnectionVar = "Steppsu_Connection",
            InIndex = 10,
            IsIn = true,
            Label = "SteppsU",
            conection_mem_offset_addr = 160,
            var_mem_offset_addr = 60+20 + (3 * 4),
            ConID = 38,
        };
        float _acc_right_var = 100f;
        public int acc_right_var_memaddr = 96;
        public umsrBlockConnection Acc_Right_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.float_type,
            DefaultValue = "100",
            ShowDiagramLine= false,
            Desc = API_Strings.BF_digital_out__STEPPERCL__nin__ACC_RIGHT__Desc,
            BindingVar = "acc_right_var",
            BindingConnectionVar = "Acc_Right_Connection",
            InIndex = 11,
            IsIn = true,
            Label = "acc right",
            conection_mem_offset_addr = 162,
            var_mem_offset_addr = 60+20 + (4 * 4),
            ConID = 39,
        };
        float _acc_left_var = 100f;
        public int acc_left_var_memaddr = 100;
        public umsrBlockConnection Acc_Left_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.float_type,
            DefaultValue = "100",
            ShowDiagramLine= false,
            Desc = API_Strings.BF_digital_out__STEPPERCL__nin__ACC_LEFT__Desc,
            BindingVar = "acc_left_var",
            BindingConnectionVar = "Acc_Left_Connection",
            InIndex = 12,
            IsIn = true,
            Label = "acc left",
            conection_mem_offset_addr = 164,
            var_mem_offset_addr = 60+20 + (5 * 4),
            ConID = 40,
        };
        float _dec_right_var = 100f;
        public int dec_right_var_memaddr = 104;
        public umsrBlockConnection Dec_Right_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.float_type,
            DefaultValue = "100",
            ShowDiagramLine= false,
            Desc = API_Strings.BF_digital_out__STEPPERCL__nin__DEC_RIGHT__Desc,
            BindingVar = "dec_right_var",
            BindingConnectionVar = "Dec_Right_Connection",
            InIndex = 13,
            IsIn = true,
            Label = "dec right",
            conection_mem_offset_addr = 166,
            var_mem_offset_addr = 60+20 + (6 * 4),
            ConID = 41,
        };
        float _dec_left_var = 100f;
        public int dec_left_var_memaddr = 108;
        public umsrBlockConnection Dec_Left_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.float_type,
            DefaultValue = "100",
            ShowDiagramLine= false,
            Desc = API_Strings.BF_digital_out__STEPPERCL__nin__DEC_LEFT__Desc,
            BindingVar = "dec_left_var",
            BindingConnectionVar = "Dec_Left_Connection",
            InIndex = 14,
            IsIn = true,
            Label = "dec left",
            conection_mem_offset_addr = 168,
            var_mem_offset_addr = 60+20 + (7 * 4),
            ConID = 42,
        };
        /// <summary>
        /// Speed_Freq_OutConnection reuses this same field and offset 112, so that output shows the
        /// input value and not a separate measurement.
        /// </summary>
        float _speed_freq_var = 1000f;
        public int speed_freq_var_memaddr = 112;
        public umsrBlockConnection Speed_Freq_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.float_type,
            DefaultValue = "1000",
            ShowDiagramLine= false,
            Desc = API_Strings.BF_digital_out__STEPPERCL__nin__SPEED_FREQ__Desc,
            BindingVar = "speed_freq_var",
            BindingConnectionVar = "Speed_Freq_Connection",
            InIndex = 15,
            IsIn = true,
            Label = "speed Freq",
            conection_mem_offset_addr = 170,
            var_mem_offset_addr = 60+20 + (8 * 4),
            ConID = 43,
        };
        /// <summary>
        /// Offset 116 is the last numeric input, from i = 9: 60 + 20 + 36. Stepperpos_OutConnection
        /// exposes the same field as output selector 44.
        /// </summary>
        public int stepperpos_var_memaddr = 116;
        public umsrBlockConnection Stepperpos_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.int_type,
            DefaultValue = "0",
            ShowDiagramLine= false,
            Desc = API_Strings.BF_digital_out__STEPPERCL__nin__STEPPERPOS__Desc,
            BindingVar = "stepperpos_var",
            BindingConnectionVar = "Stepperpos_Connection",
            InIndex = 16,
            IsIn = true,
            Label = "StepperPos",
            conection_mem_offset_addr = 172,
            var_mem_offset_addr = 60+20 + (9 * 4),
            ConID = 44,
        };
        #endregion Eingänge

        #region Ausgänge
        /// <summary>
        /// Digital outputs 0 to 9 are bits of DigiStateOut. Each is followed by an inverted twin
        /// whose ConID, InIndex and bit number are 16 higher, e.g. DISABLED is bit 0 and its
        /// inverse is 16. GetConValue answers the twin's selector with the negated bit.
        /// </summary>
        public umsrBlockConnection DISABLED_OutConnection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = API_Strings.BF_digital_out__STEPPERCL__dout__DISABLED_Desc,
            BindingVar = "DigiStateOut_Bit0",
            BindingConnectionVar = "DISABLED_OutConnection",
            InIndex = 0,
            IsIn = false,
            Label = "DISABLED",
            var_mem_offset_addr = 60+0,
            ConID = 0,
        };

        /// <summary>
        /// IsNot marks this as the negation of bit 0 of DigiStateOut. The empty Label and CanInSet
        /// set it apart from the plain output above.
        /// </summary>
        public umsrBlockConnection NotDISABLED_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = "Inverted: " + API_Strings.BF_digital_out__STEPPERCL__dout__DISABLED_Desc,
            ShowDiagramLine= false,
            IsNot = true,
            BindingVar = "DigiStateOut_Bit16",
            BindingConnectionVar = "NotDISABLED_OutConnection",
            CanInSet = true,
            InIndex = 16,
            IsIn = false,
            Label = "",
            var_mem_offset_addr = 60+0,
            ConID = 16,
        };
        public umsrBlockConnection IDLE_OutConnection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = API_Strings.BF_digital_out__STEPPERCL__dout__IDLE_Desc,
            ShowDiagramLine= false,
            BindingVar = "DigiStateOut_Bit1",
            BindingConnectionVar = "IDLE_OutConnection",
            InIndex = 1,
            IsIn = false,
            Label = "IDLE",
            var_mem_offset_addr = 60+0,
            ConID = 1,
        };

        public umsrBlockConnection NotIDLE_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = "Inverted: " + API_Strings.BF_digital_out__STEPPERCL__dout__IDLE_Desc,
            ShowDiagramLine= false,
            IsNot = true,
            BindingVar = "DigiStateOut_Bit17",
            BindingConnectionVar = "NotIDLE_OutConnection",
            CanInSet = true,
            InIndex = 17,
            IsIn = false,
            Label = "",
            var_mem_offset_addr = 60+0,
            ConID = 17,
        };
        public umsrBlockConnection ACC_OutConnection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = API_Strings.BF_digital_out__STEPPERCL__dout__ACC_Desc,
            ShowDiagramLine= false,
            BindingVar = "DigiStateOut_Bit2",
            BindingConnectionVar = "ACC_OutConnection",
            InIndex = 2,
            IsIn = false,
            Label = "ACC",
            var_mem_offset_addr = 60+0,
            ConID = 2,
        };

        public umsrBlockConnection NotACC_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = "Inverted: " + API_Strings.BF_digital_out__STEPPERCL__dout__ACC_Desc,
            ShowDiagramLine= false,
            IsNot = true,
            BindingVar = "DigiStateOut_Bit18",
            BindingConnectionVar = "NotACC_OutConnection",
            CanInSet = true,
            InIndex = 18,
            IsIn = false,
            Label = "",
            var_mem_offset_addr = 60+0,
            ConID = 18,
        };
        public umsrBlockConnection RUN_OutConnection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = API_Strings.BF_digital_out__STEPPERCL__dout__RUN_Desc,
            ShowDiagramLine= false,
            BindingVar = "DigiStateOut_Bit3",
            BindingConnectionVar = "RUN_OutConnection",
            InIndex = 3,
            IsIn = false,
            Label = "RUN",
            var_mem_offset_addr = 60+0,
            ConID = 3,
        };

        public umsrBlockConnection NotRUN_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = "Inverted: " + API_Strings.BF_digital_out__STEPPERCL__dout__RUN_Desc,
            ShowDiagramLine= false,
            IsNot = true,
            BindingVar = "DigiStateOut_Bit19",
            BindingConnectionVar = "NotRUN_OutConnection",
            CanInSet = true,
            InIndex = 19,
            IsIn = false,
            Label = "",
            var_mem_offset_addr = 60+0,
            ConID = 19,
        };
        public umsrBlockConnection DEC_OutConnection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = API_Strings.BF_digital_out__STEPPERCL__dout__DEC_Desc,
            ShowDiagramLine= false,
            BindingVar = "DigiStateOut_Bit4",
            BindingConnectionVar = "DEC_OutConnection",
            InIndex = 4,
            IsIn = false,
            Label = "DEC",
            var_mem_offset_addr = 60+0,
            ConID = 4,
        };

        public umsrBlockConnection NotDEC_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = "Inverted: " + API_Strings.BF_digital_out__STEPPERCL__dout__DEC_Desc,
            ShowDiagramLine= false,
            IsNot = true,
            BindingVar = "DigiStateOut_Bit20",
            BindingConnectionVar = "NotDEC_OutConnection",
            CanInSet = true,
            InIndex = 20,
            IsIn = false,
            Label = "",
            var_mem_offset_addr = 60+0,
            ConID = 20,
        };
        public umsrBlockConnection REF_Mode_OutConnection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = API_Strings.BF_digital_out__STEPPERCL__dout__REF_MODE_Desc,
            ShowDiagramLine= false,
            BindingVar = "DigiStateOut_Bit5",
            BindingConnectionVar = "REF_Mode_OutConnection",
            InIndex = 5,
            IsIn = false,
            Label = "REF Mode",
            var_mem_offset_addr = 60+0,
            ConID = 5,
        };

        public umsrBlockConnection NotREF_Mode_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = "Inverted: " + API_Strings.BF_digital_out__STEPPERCL__dout__REF_MODE_Desc,
            ShowDiagramLine= false,
            IsNot = true,
            BindingVar = "DigiStateOut_Bit21",
            BindingConnectionVar = "NotREF_Mode_OutConnection",
            CanInSet = true,
            InIndex = 21,
            IsIn = false,
            Label = "",
            var_mem_offset_addr = 60+0,
            ConID = 21,
        };
        public umsrBlockConnection Is_REF_OutConnection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = API_Strings.BF_digital_out__STEPPERCL__dout__IS_REF_Desc,
            ShowDiagramLine= false,
            BindingVar = "DigiStateOut_Bit6",
            BindingConnectionVar = "Is_REF_OutConnection",
            InIndex = 6,
            IsIn = false,
            Label = "Is REF",
            var_mem_offset_addr = 60+0,
            ConID = 6,
        };

        public umsrBlockConnection NotIs_REF_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = "Inverted: " + API_Strings.BF_digital_out__STEPPERCL__dout__IS_REF_Desc,
            ShowDiagramLine= false,
            IsNot = true,
            BindingVar = "DigiStateOut_Bit22",
            BindingConnectionVar = "NotIs_REF_OutConnection",
            CanInSet = true,
            InIndex = 22,
            IsIn = false,
            Label = "",
            var_mem_offset_addr = 60+0,
            ConID = 22,
        };
        public umsrBlockConnection PED_OutConnection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = API_Strings.BF_digital_out__STEPPERCL__dout__PED_Desc,
            ShowDiagramLine= false,
            BindingVar = "DigiStateOut_Bit7",
            BindingConnectionVar = "PED_OutConnection",
            InIndex = 7,
            IsIn = false,
            Label = "PED",
            var_mem_offset_addr = 60+0,
            ConID = 7,
        };

        public umsrBlockConnection NotPED_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = "Inverted: " + API_Strings.BF_digital_out__STEPPERCL__dout__PED_Desc,
            ShowDiagramLine= false,
            IsNot = true,
            BindingVar = "DigiStateOut_Bit23",
            BindingConnectionVar = "NotPED_OutConnection",
            CanInSet = true,
            InIndex = 23,
            IsIn = false,
            Label = "",
            var_mem_offset_addr = 60+0,
            ConID = 23,
        };
        public umsrBlockConnection ALM_OutConnection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = API_Strings.BF_digital_out__STEPPERCL__dout__ALM_Desc,
            ShowDiagramLine= false,
            BindingVar = "DigiStateOut_Bit8",
            BindingConnectionVar = "ALM_OutConnection",
            InIndex = 8,
            IsIn = false,
            Label = "ALM",
            var_mem_offset_addr = 60+0,
            ConID = 8,
        };

        public umsrBlockConnection NotALM_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = "Inverted: " + API_Strings.BF_digital_out__STEPPERCL__dout__ALM_Desc,
            ShowDiagramLine= false,
            IsNot = true,
            BindingVar = "DigiStateOut_Bit24",
            BindingConnectionVar = "NotALM_OutConnection",
            CanInSet = true,
            InIndex = 24,
            IsIn = false,
            Label = "",
            var_mem_offset_addr = 60+0,
            ConID = 24,
        };
        public umsrBlockConnection Dir_OutConnection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = API_Strings.BF_digital_out__STEPPERCL__dout__DIR_Desc,
            ShowDiagramLine= false,
            BindingVar = "DigiStateOut_Bit9",
            BindingConnectionVar = "Dir_OutConnection",
            InIndex = 9,
            IsIn = false,
            Label = "Dir",
            var_mem_offset_addr = 60+0,
            ConID = 9,
        };

        public umsrBlockConnection NotDir_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = "Inverted: " + API_Strings.BF_digital_out__STEPPERCL__dout__DIR_Desc,
            ShowDiagramLine= false,
            IsNot = true,
            BindingVar = "DigiStateOut_Bit25",
            BindingConnectionVar = "NotDir_OutConnection",
            CanInSet = true,
            InIndex = 25,
            IsIn = false,
            Label = "",
            var_mem_offset_addr = 60+0,
            ConID = 25,
        };
        /// <summary>
        /// Numeric outputs use selectors 43 to 48, with InIndex equal to ConID, and
        /// var_mem_offset_addr holds the absolute offset. This one and Stepperpos_OutConnection
        /// point at input offsets 112 and 116; only 120 to 132 hold values unique to the output
        /// side.
        /// </summary>
        public umsrBlockConnection Speed_Freq_OutConnection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.float_type,
            DefaultValue = "1000",
            BindingConnectionVar = "Speed_Freq_OutConnection",
            Desc = API_Strings.BF_digital_out__STEPPERCL__nout__SPEED_FREQ__Desc,
            BindingVar = "speed_freq_var",
            InIndex = 43,
            IsIn = true,
            Label = "speed Freq",
            var_mem_offset_addr = 112,
            ConID = 43,

        };
        public umsrBlockConnection Stepperpos_OutConnection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.int_type,
            DefaultValue = "0",
            BindingConnectionVar = "Stepperpos_OutConnection",
            Desc = API_Strings.BF_digital_out__STEPPERCL__nout__STEPPERPOS__Desc,
            ShowDiagramLine= false,
            BindingVar = "stepperpos_var",
            InIndex = 44,
            IsIn = true,
            Label = "StepperPos",
            var_mem_offset_addr = 116,
            ConID = 44,

        };
        /// <summary>
        /// Offsets 120, 124, 128 and 132 hold four more 4-byte values. They follow the inputs
        /// directly, so the serialized values run from 80 without gaps.
        /// </summary>
        public int pos_cur_var_memaddr = 120;
        public umsrBlockConnection Pos_Cur_OutConnection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.int_type,
            DefaultValue = "0",
            BindingConnectionVar = "Pos_Cur_OutConnection",
            Desc = API_Strings.BF_digital_out__STEPPERCL__nout__POS_CUR__Desc,
            ShowDiagramLine= false,
            BindingVar = "pos_cur_var",
            InIndex = 45,
            IsIn = true,
            Label = "pos cur",
            var_mem_offset_addr = 120,
            ConID = 45,

        };
        public int current_speed_freq__var_memaddr = 124;
        public umsrBlockConnection Current_Speed_Freq__OutConnection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.float_type,
            DefaultValue = "0",
            BindingConnectionVar = "Current_Speed_Freq__OutConnection",
            Desc = API_Strings.BF_digital_out__STEPPERCL__nout__CURRENT_SPEED_FREQ___Desc,
            ShowDiagramLine= false,
            BindingVar = "current_speed_freq__var",
            InIndex = 46,
            IsIn = true,
            Label = "current speed Freq ",
            var_mem_offset_addr = 124,
            ConID = 46,

        };
        public int current_speed_umin_var_memaddr = 128;
        public umsrBlockConnection Current_Speed_Umin_OutConnection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.float_type,
            DefaultValue = "0",
            BindingConnectionVar = "Current_Speed_Umin_OutConnection",
            Desc = API_Strings.BF_digital_out__STEPPERCL__nout__CURRENT_SPEED_UMIN__Desc,
            ShowDiagramLine= false,
            BindingVar = "current_speed_umin_var",
            InIndex = 47,
            IsIn = true,
            Label = "current speed Umin",
            var_mem_offset_addr = 128,
            ConID = 47,

        };
        /// <summary>
        /// The last 4-byte value; the next offset, 136, starts the one-byte pin settings.
        /// </summary>
        public int stepangle__var_memaddr = 132;
        public umsrBlockConnection Stepangle__OutConnection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.float_type,
            DefaultValue = "0",
            BindingConnectionVar = "Stepangle__OutConnection",
            Desc = API_Strings.BF_digital_out__STEPPERCL__nout__STEPANGLE___Desc,
            ShowDiagramLine= false,
            BindingVar = "stepangle__var",
            InIndex = 48,
            IsIn = true,
            Label = "stepAngle ",
            var_mem_offset_addr = 132,
            ConID = 48,

        };
        #endregion Ausgänge

        #region Parameter
        /// <summary>
        /// Pin settings are sbyte, one byte each, at offsets 136 to 139. The defaults 36 to 39
        /// appear in the initializer, in DefaultValue and in SetDefaults, and those three places
        /// must agree.
        /// </summary>
        sbyte _en_out_pin_var = (sbyte)36;
        public int en_out_pin_var_memaddr = 136;
        /// <summary>
        /// Settings are umsrInternVarDesc, not connections, so they carry no InIndex, ConID or
        /// link. InitConnektionLists puts them only into InternVariableList, and CanEdit marks them
        /// as editable.
        /// </summary>
        public umsrInternVarDesc En_Out_Pin_InternVarDesc { get; set; } = new umsrInternVarDesc()
        {
            DataType = BlockConnectionDataTyp.int8_type,
            DefaultValue = "36",
            BindingConnectionVar = "En_Out_Pin_InternVarDesc",
            Desc = API_Strings.BF_digital_out__STEPPERCL__setting__EN_OUT_PIN__Desc,
            BindingVar = "en_out_pin_var",
            CanEdit = true,
            Label = "en_out_pin",
        };
        sbyte _dir_out_pin_var = (sbyte)37;
        public int dir_out_pin_var_memaddr = 137;
        public umsrInternVarDesc Dir_Out_Pin_InternVarDesc { get; set; } = new umsrInternVarDesc()
        {
            DataType = BlockConnectionDataTyp.int8_type,
            DefaultValue = "37",
            BindingConnectionVar = "Dir_Out_Pin_InternVarDesc",
            Desc = API_Strings.BF_digital_out__STEPPERCL__setting__DIR_OUT_PIN__Desc,
            BindingVar = "dir_out_pin_var",
            CanEdit = true,
            Label = "dir_out_pin",
        };
        sbyte _alm_in_pin_var = (sbyte)38;
        public int alm_in_pin_var_memaddr = 138;
        public umsrInternVarDesc Alm_In_Pin_InternVarDesc { get; set; } = new umsrInternVarDesc()
        {
            DataType = BlockConnectionDataTyp.int8_type,
            DefaultValue = "38",
            BindingConnectionVar = "Alm_In_Pin_InternVarDesc",
            Desc = API_Strings.BF_digital_out__STEPPERCL__setting__ALM_IN_PIN__Desc,
            BindingVar = "alm_in_pin_var",
            CanEdit = true,
            Label = "alm_in_pin",
        };
        sbyte _ped_in_pin_var = (sbyte)39;
        public int ped_in_pin_var_memaddr = 139;
        public umsrInternVarDesc Ped_In_Pin_InternVarDesc { get; set; } = new umsrInternVarDesc()
        {
            DataType = BlockConnectionDataTyp.int8_type,
            DefaultValue = "39",
            BindingConnectionVar = "Ped_In_Pin_InternVarDesc",
            Desc = API_Strings.BF_digital_out__STEPPERCL__setting__PED_IN_PIN__Desc,
            BindingVar = "ped_in_pin_var",
            CanEdit = true,
            Label = "ped_in_pin",
        };
        #endregion

        #endregion

        /// <summary>
        /// Maps block-specific init status codes 1 to 9 and 16 to their texts. Code 0, codes 10 to
        /// 15 and any code above 16 fall through to the base class, so shared codes keep their
        /// common wording.
        /// </summary>
        protected override string GetInitStatusDescription(byte code)
        {
            switch (code)
            {
                case 1: return API_Strings.BF_digital_out__STEPPERCL__Status_DRIVER_INIT_FAILED;
                case 2: return API_Strings.BF_digital_out__STEPPERCL__Status_MOTOR_GPIO_INIT_FAILED;
                case 3: return API_Strings.BF_digital_out__STEPPERCL__Status_ALARM_GPIO_INIT_FAILED;
                case 4: return API_Strings.BF_digital_out__STEPPERCL__Status_PED_GPIO_INIT_FAILED;
                case 5: return API_Strings.BF_digital_out__STEPPERCL__Status_TIMER_CREATE_FAILED;
                case 6: return API_Strings.BF_digital_out__STEPPERCL__Status_MOTOR_CALLBACK_FAILED;
                case 7: return API_Strings.BF_digital_out__STEPPERCL__Status_STEPPER_CALLBACK_FAILED;
                case 8: return API_Strings.BF_digital_out__STEPPERCL__Status_TIMER_ENABLE_FAILED;
                case 9: return API_Strings.BF_digital_out__STEPPERCL__Status_NO_MEMORY;
                case 16: return API_Strings.BF_digital_out__STEPPERCL__Status_FUNCTION_UNAVAILABLE;
                default:
                    return base.GetInitStatusDescription(code);
            }
        }


        /// <summary>
        /// Resets descriptions, metadata and all values to defaults, then rebuilds the connection
        /// arrays, which also clears every input link to BlockId 255. Values are assigned through
        /// the properties. So on a block whose values differ from the defaults and whose Device has
        /// commands, each changed value is also written to the device; on a fresh instance nothing
        /// changes and nothing is sent.
        /// </summary>
        public override void SetDefaults()
        {
            // The base GPIO pin described by GPIOPinDesc is the one ToolTipHardwareDesc lists as
            // PUL OUT, read from GPIO_Config.
            this.UseGPIOPin = true;
            this.GPIOPinDesc = "GPIO-Nr für den Pulse-Ausgang ";

            this.DataLength = 80;
            this.BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_DIGITAL_OUT;
            BlockName = API_Strings.BFGroup__digital_out__Name;
            BlockLabel = "dO";
            BlockDesc = API_Strings.BFGroup__digital_out__Desc;
            this.FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_DIGITAL_OUT_STEPPERCL;
            Name = API_Strings.BF_digital_out__STEPPERCL__Name;
            Desc = API_Strings.BF_digital_out__STEPPERCL__Desc;
            Label = "StCL";
            SymbolFile = "block_image/stepper.png";
            SymbolFileOrg = "block_image/stepper.png";

            ValueVataTyp = 118712u;
            this.IsRealIO = true;


            // Format is the number of decimals GetBlockValueText rounds to. Math.Round only
            // accepts 0 to 15 digits, so a value outside that range would throw there.
            MetaInfo.Format = 2;
            MetaInfo.Name = API_Strings.BF_digital_out__STEPPERCL__DefaultName;
            MetaInfo.PosX = 0;
            MetaInfo.PosY = 0;
            MetaInfo.ImgAlt = 0;
            MetaInfo.SizeY = 100;
            MetaInfo.Unit = "";
            MetaInfo.Setting = 65535;
            Param = 0;
            // The null-conditional call skips the notification when ParamBitField has not been
            // created yet.
            ParamBitField?.AllPropertychanged();


            {
                // Assigned through the properties, so the equality check, the device write and
                // PropertyChanged all apply. The values here must match the field initializers and
                // the DefaultValue strings.
                this.DigiStateIn = 0;
                this.DigiStateIn = 0;
                ref_freq_var = 100f;
                ref_rerturn_steps_var = 100f;
                ref_set_steps_var = 0f;
                steppsu_var = 1000;
                acc_right_var = 100f;
                acc_left_var = 100f;
                dec_right_var = 100f;
                dec_left_var = 100f;
                speed_freq_var = 1000f;
                stepperpos_var = 0;
                pos_cur_var = 0;
                current_speed_freq__var = 0f;
                current_speed_umin_var = 0f;
                stepangle__var = 0f;
                en_out_pin_var = (sbyte)36;
                dir_out_pin_var = (sbyte)37;
                alm_in_pin_var = (sbyte)38;
                ped_in_pin_var = (sbyte)39;


            }

            // InitConnektionLists runs before InitByExtCode, so the connection arrays and counts
            // already exist when the extension code is applied.
            InitConnektionLists();
            InitByExtCode();
        }

        #region Serialisierung

        /// <summary>
        /// Reads the detail blob in the exact order GetBlockDetails writes it, advancing pos by 94
        /// bytes. The blob holds fourteen 4-byte values (offsets 80 to 132), four pin bytes (136 to
        /// 139), then a BlockId/ValSel pair for each of the 17 inputs. Values go straight into
        /// backing fields, so there is no PropertyChanged and no device write. BitConverter uses
        /// host byte order, and ba must hold at least pos + 94 bytes or an exception is thrown.
        /// </summary>
        public override void InitBlockDetails(byte id, byte[] ba, ref int pos)
        {
            //ref_freq_var
            _ref_freq_var = BitConverter.ToSingle(ba, pos);
            pos += 4;
            //ref_rerturn_steps_var
            _ref_rerturn_steps_var = BitConverter.ToSingle(ba, pos);
            pos += 4;
            //ref_set_steps_var
            _ref_set_steps_var = BitConverter.ToSingle(ba, pos);
            pos += 4;
            //steppsu_var
            _steppsu_var = BitConverter.ToInt32(ba, pos);
            pos += 4;
            //acc_right_var
            _acc_right_var = BitConverter.ToSingle(ba, pos);
            pos += 4;
            //acc_left_var
            _acc_left_var = BitConverter.ToSingle(ba, pos);
            pos += 4;
            //dec_right_var
            _dec_right_var = BitConverter.ToSingle(ba, pos);
            pos += 4;
            //dec_left_var
            _dec_left_var = BitConverter.ToSingle(ba, pos);
            pos += 4;
            //speed_freq_var
            _speed_freq_var = BitConverter.ToSingle(ba, pos);
            pos += 4;
            //stepperpos_var
            _stepperpos_var = BitConverter.ToInt32(ba, pos);
            pos += 4;
            //pos_cur_var
            _pos_cur_var = BitConverter.ToInt32(ba, pos);
            pos += 4;
            //current_speed_freq__var
            _current_speed_freq__var = BitConverter.ToSingle(ba, pos);
            pos += 4;
            //current_speed_umin_var
            _current_speed_umin_var = BitConverter.ToSingle(ba, pos);
            pos += 4;
            //stepangle__var
            _stepangle__var = BitConverter.ToSingle(ba, pos);
            pos += 4;
            //en_out_pin_var
            _en_out_pin_var = (sbyte)ba[pos];
            pos++;
            //dir_out_pin_var
            _dir_out_pin_var = (sbyte)ba[pos];
            pos++;
            //alm_in_pin_var
            _alm_in_pin_var = (sbyte)ba[pos];
            pos++;
            //ped_in_pin_var
            _ped_in_pin_var = (sbyte)ba[pos];
            pos++;
            // Link pairs follow the input order of InitConnektionLists, which assigns BlockId 255
            // and ValSel 0 to every input when the lists are rebuilt.
            Enable_Connection.BlockId = ba[pos];
            pos++;
            Enable_Connection.ValSel = ba[pos];
            pos++;
            Reset_Connection.BlockId = ba[pos];
            pos++;
            Reset_Connection.ValSel = ba[pos];
            pos++;
            Ref_Dir_Connection.BlockId = ba[pos];
            pos++;
            Ref_Dir_Connection.ValSel = ba[pos];
            pos++;
            Do_Ref_Connection.BlockId = ba[pos];
            pos++;
            Do_Ref_Connection.ValSel = ba[pos];
            pos++;
            Is_Ref_Connection.BlockId = ba[pos];
            pos++;
            Is_Ref_Connection.ValSel = ba[pos];
            pos++;
            Is_End_Pos_Left_Connection.BlockId = ba[pos];
            pos++;
            Is_End_Pos_Left_Connection.ValSel = ba[pos];
            pos++;
            Is_End_Pos_Right_Connection.BlockId = ba[pos];
            pos++;
            Is_End_Pos_Right_Connection.ValSel = ba[pos];
            pos++;
            Ref_Freq_Connection.BlockId = ba[pos];
            pos++;
            Ref_Freq_Connection.ValSel = ba[pos];
            pos++;
            Ref_Rerturn_Steps_Connection.BlockId = ba[pos];
            pos++;
            Ref_Rerturn_Steps_Connection.ValSel = ba[pos];
            pos++;
            Ref_Set_Steps_Connection.BlockId = ba[pos];
            pos++;
            Ref_Set_Steps_Connection.ValSel = ba[pos];
            pos++;
            Steppsu_Connection.BlockId = ba[pos];
            pos++;
            Steppsu_Connection.ValSel = ba[pos];
            pos++;
            Acc_Right_Connection.BlockId = ba[pos];
            pos++;
            Acc_Right_Connection.ValSel = ba[pos];
            pos++;
            Acc_Left_Connection.BlockId = ba[pos];
            pos++;
            Acc_Left_Connection.ValSel = ba[pos];
            pos++;
            Dec_Right_Connection.BlockId = ba[pos];
            pos++;
            Dec_Right_Connection.ValSel = ba[pos];
            pos++;
            Dec_Left_Connection.BlockId = ba[pos];
            pos++;
            Dec_Left_Connection.ValSel = ba[pos];
            pos++;
            Speed_Freq_Connection.BlockId = ba[pos];
            pos++;
            Speed_Freq_Connection.ValSel = ba[pos];
            pos++;
            Stepperpos_Connection.BlockId = ba[pos];
            pos++;
            Stepperpos_Connection.ValSel = ba[pos];
            pos++;
        }


        /// <summary>
        /// Refreshes the stored values from the first 60 bytes of the same layout, offsets 80 to
        /// 139, stopping before the link pairs and leaving links untouched. Each value is compared
        /// with its backing field and stored only when it differs. So PropertyChanged fires only
        /// for changed values, and no device write is triggered as it would be through the setters.
        /// </summary>
        public override void BlockDataDetailsUpdate(byte[] ba, ref int pos)
        {
            int intval = 0;
            Single sval = 0;
            sbyte bval = 0;
            //ref_freq_var
            sval = BitConverter.ToSingle(ba, pos);
            pos += 4;
            // Float comparison is exact; a NaN from the device never equals the stored value, so
            // such a field raises PropertyChanged on every update.
            if (_ref_freq_var != sval)
            {
                _ref_freq_var = sval;
                OnPropertyChanged(new PropertyChangedEventArgs("ref_freq_var"));
            }
            //ref_rerturn_steps_var
            sval = BitConverter.ToSingle(ba, pos);
            pos += 4;
            if (_ref_rerturn_steps_var != sval)
            {
                _ref_rerturn_steps_var = sval;
                OnPropertyChanged(new PropertyChangedEventArgs("ref_rerturn_steps_var"));
            }
            //ref_set_steps_var
            sval = BitConverter.ToSingle(ba, pos);
            pos += 4;
            if (_ref_set_steps_var != sval)
            {
                _ref_set_steps_var = sval;
                OnPropertyChanged(new PropertyChangedEventArgs("ref_set_steps_var"));
            }
            //steppsu_var
            intval = BitConverter.ToInt32(ba, pos);
            pos += 4;
            if (_steppsu_var != intval)
            {
                _steppsu_var = intval;
                OnPropertyChanged(new PropertyChangedEventArgs("steppsu_var"));
            }
            //acc_right_var
            sval = BitConverter.ToSingle(ba, pos);
            pos += 4;
            if (_acc_right_var != sval)
            {
                _acc_right_var = sval;
                OnPropertyChanged(new PropertyChangedEventArgs("acc_right_var"));
            }
            //acc_left_var
            sval = BitConverter.ToSingle(ba, pos);
            pos += 4;
            if (_acc_left_var != sval)
            {
                _acc_left_var = sval;
                OnPropertyChanged(new PropertyChangedEventArgs("acc_left_var"));
            }
            //dec_right_var
            sval = BitConverter.ToSingle(ba, pos);
            pos += 4;
            if (_dec_right_var != sval)
            {
                _dec_right_var = sval;
                OnPropertyChanged(new PropertyChangedEventArgs("dec_right_var"));
            }
            //dec_left_var
            sval = BitConverter.ToSingle(ba, pos);
            pos += 4;
            if (_dec_left_var != sval)
            {
                _dec_left_var = sval;
                OnPropertyChanged(new PropertyChangedEventArgs("dec_left_var"));
            }
            //speed_freq_var
            sval = BitConverter.ToSingle(ba, pos);
            pos += 4;
            if (_speed_freq_var != sval)
            {
                _speed_freq_var = sval;
                OnPropertyChanged(new PropertyChangedEventArgs("speed_freq_var"));
            }
            //stepperpos_var
            intval = BitConverter.ToInt32(ba, pos);
            pos += 4;
            if (_stepperpos_var != intval)
            {
                _stepperpos_var = intval;
                OnPropertyChanged(new PropertyChangedEventArgs("stepperpos_var"));
            }
            //pos_cur_var
            intval = BitConverter.ToInt32(ba, pos);
            pos += 4;
            if (_pos_cur_var != intval)
            {
                _pos_cur_var = intval;
                OnPropertyChanged(new PropertyChangedEventArgs("pos_cur_var"));
            }
            //current_speed_freq__var
            sval = BitConverter.ToSingle(ba, pos);
            pos += 4;
            if (_current_speed_freq__var != sval)
            {
                _current_speed_freq__var = sval;
                OnPropertyChanged(new PropertyChangedEventArgs("current_speed_freq__var"));
            }
            //current_speed_umin_var
            sval = BitConverter.ToSingle(ba, pos);
            pos += 4;
            if (_current_speed_umin_var != sval)
            {
                _current_speed_umin_var = sval;
                OnPropertyChanged(new PropertyChangedEventArgs("current_speed_umin_var"));
            }
            //stepangle__var
            sval = BitConverter.ToSingle(ba, pos);
            pos += 4;
            if (_stepangle__var != sval)
            {
                _stepangle__var = sval;
                OnPropertyChanged(new PropertyChangedEventArgs("stepangle__var"));
            }
            //en_out_pin_var
            bval = (sbyte)ba[pos];
            pos++;
            if (_en_out_pin_var != bval)
            {
                _en_out_pin_var = bval;
                OnPropertyChanged(new PropertyChangedEventArgs("en_out_pin_var"));
            }
            //dir_out_pin_var
            bval = (sbyte)ba[pos];
            pos++;
            if (_dir_out_pin_var != bval)
            {
                _dir_out_pin_var = bval;
                OnPropertyChanged(new PropertyChangedEventArgs("dir_out_pin_var"));
            }
            //alm_in_pin_var
            bval = (sbyte)ba[pos];
            pos++;
            if (_alm_in_pin_var != bval)
            {
                _alm_in_pin_var = bval;
                OnPropertyChanged(new PropertyChangedEventArgs("alm_in_pin_var"));
            }
            //ped_in_pin_var
            bval = (sbyte)ba[pos];
            pos++;
            if (_ped_in_pin_var != bval)
            {
                _ped_in_pin_var = bval;
                OnPropertyChanged(new PropertyChangedEventArgs("ped_in_pin_var"));
            }
        }

        /// <summary>
        /// Writes the blob that InitBlockDetails reads, starting at pos and advancing it by 94. It
        /// writes values through the property getters, pins as single bytes, then each input's
        /// BlockId and ValSel. The order equals device offset order 80 to 173, so byte k of the
        /// blob belongs to offset 80 + k. ba must have room for 94 bytes from pos.
        /// </summary>
        public override void GetBlockDetails(byte id, byte[] ba, ref int pos)
        {
            byte[] bval;
            //ref_freq_var

            bval = BitConverter.GetBytes(ref_freq_var);
            // GetBytes yields four bytes for both float and int, so the copy length and the fixed
            // pos += 4 agree.
            Buffer.BlockCopy(bval, 0, ba, pos, bval.Length);
            pos += 4;
            //ref_rerturn_steps_var

            bval = BitConverter.GetBytes(ref_rerturn_steps_var);
            Buffer.BlockCopy(bval, 0, ba, pos, bval.Length);
            pos += 4;
            //ref_set_steps_var

            bval = BitConverter.GetBytes(ref_set_steps_var);
            Buffer.BlockCopy(bval, 0, ba, pos, bval.Length);
            pos += 4;
            //steppsu_var

            bval = BitConverter.GetBytes(steppsu_var);
            Buffer.BlockCopy(bval, 0, ba, pos, bval.Length);
            pos += 4;
            //acc_right_var

            bval = BitConverter.GetBytes(acc_right_var);
            Buffer.BlockCopy(bval, 0, ba, pos, bval.Length);
            pos += 4;
            //acc_left_var

            bval = BitConverter.GetBytes(acc_left_var);
            Buffer.BlockCopy(bval, 0, ba, pos, bval.Length);
            pos += 4;
            //dec_right_var

            bval = BitConverter.GetBytes(dec_right_var);
            Buffer.BlockCopy(bval, 0, ba, pos, bval.Length);
            pos += 4;
            //dec_left_var

            bval = BitConverter.GetBytes(dec_left_var);
            Buffer.BlockCopy(bval, 0, ba, pos, bval.Length);
            pos += 4;
            //speed_freq_var

            bval = BitConverter.GetBytes(speed_freq_var);
            Buffer.BlockCopy(bval, 0, ba, pos, bval.Length);
            pos += 4;
            //stepperpos_var

            bval = BitConverter.GetBytes(stepperpos_var);
            Buffer.BlockCopy(bval, 0, ba, pos, bval.Length);
            pos += 4;
            //pos_cur_var

            bval = BitConverter.GetBytes(pos_cur_var);
            Buffer.BlockCopy(bval, 0, ba, pos, bval.Length);
            pos += 4;
            //current_speed_freq__var

            bval = BitConverter.GetBytes(current_speed_freq__var);
            Buffer.BlockCopy(bval, 0, ba, pos, bval.Length);
            pos += 4;
            //current_speed_umin_var

            bval = BitConverter.GetBytes(current_speed_umin_var);
            Buffer.BlockCopy(bval, 0, ba, pos, bval.Length);
            pos += 4;
            //stepangle__var

            bval = BitConverter.GetBytes(stepangle__var);
            Buffer.BlockCopy(bval, 0, ba, pos, bval.Length);
            pos += 4;
            //en_out_pin_var

            ba[pos] = (byte)en_out_pin_var;
            pos++;
            //dir_out_pin_var

            ba[pos] = (byte)dir_out_pin_var;
            pos++;
            //alm_in_pin_var

            ba[pos] = (byte)alm_in_pin_var;
            pos++;
            //ped_in_pin_var

            ba[pos] = (byte)ped_in_pin_var;
            pos++;
            // Link pairs are written in the same input order that InitBlockDetails reads them back
            // in.
            ba[pos] = Enable_Connection.BlockId;
            pos++;
            ba[pos] = Enable_Connection.ValSel;
            pos++;
            ba[pos] = Reset_Connection.BlockId;
            pos++;
            ba[pos] = Reset_Connection.ValSel;
            pos++;
            ba[pos] = Ref_Dir_Connection.BlockId;
            pos++;
            ba[pos] = Ref_Dir_Connection.ValSel;
            pos++;
            ba[pos] = Do_Ref_Connection.BlockId;
            pos++;
            ba[pos] = Do_Ref_Connection.ValSel;
            pos++;
            ba[pos] = Is_Ref_Connection.BlockId;
            pos++;
            ba[pos] = Is_Ref_Connection.ValSel;
            pos++;
            ba[pos] = Is_End_Pos_Left_Connection.BlockId;
            pos++;
            ba[pos] = Is_End_Pos_Left_Connection.ValSel;
            pos++;
            ba[pos] = Is_End_Pos_Right_Connection.BlockId;
            pos++;
            ba[pos] = Is_End_Pos_Right_Connection.ValSel;
            pos++;
            ba[pos] = Ref_Freq_Connection.BlockId;
            pos++;
            ba[pos] = Ref_Freq_Connection.ValSel;
            pos++;
            ba[pos] = Ref_Rerturn_Steps_Connection.BlockId;
            pos++;
            ba[pos] = Ref_Rerturn_Steps_Connection.ValSel;
            pos++;
            ba[pos] = Ref_Set_Steps_Connection.BlockId;
            pos++;
            ba[pos] = Ref_Set_Steps_Connection.ValSel;
            pos++;
            ba[pos] = Steppsu_Connection.BlockId;
            pos++;
            ba[pos] = Steppsu_Connection.ValSel;
            pos++;
            ba[pos] = Acc_Right_Connection.BlockId;
            pos++;
            ba[pos] = Acc_Right_Connection.ValSel;
            pos++;
            ba[pos] = Acc_Left_Connection.BlockId;
            pos++;
            ba[pos] = Acc_Left_Connection.ValSel;
            pos++;
            ba[pos] = Dec_Right_Connection.BlockId;
            pos++;
            ba[pos] = Dec_Right_Connection.ValSel;
            pos++;
            ba[pos] = Dec_Left_Connection.BlockId;
            pos++;
            ba[pos] = Dec_Left_Connection.ValSel;
            pos++;
            ba[pos] = Speed_Freq_Connection.BlockId;
            pos++;
            ba[pos] = Speed_Freq_Connection.ValSel;
            pos++;
            ba[pos] = Stepperpos_Connection.BlockId;
            pos++;
            ba[pos] = Stepperpos_Connection.ValSel;
            pos++;
        }
        #endregion Serialisierung

        #region digin_ -----------------------------------------------

        /// <summary>
        /// Bit 0 of DigiStateIn. The setter changes only this bit and raises PropertyChanged only
        /// when it actually flips. The code here does not write to the device; WriteInValaue with
        /// selector 0 sends the whole DigiStateIn word.
        /// </summary>
        public bool digin_Enable
        {
            get
            {
                return ((DigiStateIn & 1) != 0);
            }
            set
            {
                var nv = (DigiStateIn & 1) != 0;
                if (value != nv)
                {
                    if (value)
                        DigiStateIn |= 1;
                    else
                        DigiStateIn &= 0xFFFE;
                    OnPropertyChanged("digin_Enable");
                }
            }
        }
        /// <summary>
        /// Reports the enable bit through the base's DigiStateIn_Bit0. Assignments are ignored, so
        /// enable can only change through DigiStateIn.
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
        /// Same pattern for bit 1; the clear mask 0xFFFD is the bit 2 inverted within 16 bits.
        /// </summary>
        public bool digin_Reset
        {
            get
            {
                return ((DigiStateIn & 2) != 0);
            }
            set
            {
                var nv = (DigiStateIn & 2) != 0;
                if (value != nv)
                {
                    if (value)
                        DigiStateIn |= 2;
                    else
                        DigiStateIn &= 0xFFFD;
                    OnPropertyChanged("digin_Reset");
                }
            }
        }
        /// <summary>
        /// Bit 2: set with |= 4, cleared with &amp;= 0xFFFB, i.e. 0xFFFF - 4.
        /// </summary>
        public bool digin_Ref_Dir
        {
            get
            {
                return ((DigiStateIn & 4) != 0);
            }
            set
            {
                var nv = (DigiStateIn & 4) != 0;
                if (value != nv)
                {
                    if (value)
                        DigiStateIn |= 4;
                    else
                        DigiStateIn &= 0xFFFB;
                    OnPropertyChanged("digin_Ref_Dir");
                }
            }
        }
        public bool digin_Do_Ref
        {
            get
            {
                return ((DigiStateIn & 8) != 0);
            }
            set
            {
                var nv = (DigiStateIn & 8) != 0;
                if (value != nv)
                {
                    if (value)
                        DigiStateIn |= 8;
                    else
                        DigiStateIn &= 0xFFF7;
                    OnPropertyChanged("digin_Do_Ref");
                }
            }
        }
        /// <summary>
        /// Bit 4, mask 16; the same bit that Is_Ref_Connection binds through DigiStateIn_Bit4.
        /// </summary>
        public bool digin_Is_Ref
        {
            get
            {
                return ((DigiStateIn & 16) != 0);
            }
            set
            {
                var nv = (DigiStateIn & 16) != 0;
                if (value != nv)
                {
                    if (value)
                        DigiStateIn |= 16;
                    else
                        DigiStateIn &= 0xFFEF;
                    OnPropertyChanged("digin_Is_Ref");
                }
            }
        }
        public bool digin_Is_End_Pos_Left
        {
            get
            {
                return ((DigiStateIn & 32) != 0);
            }
            set
            {
                var nv = (DigiStateIn & 32) != 0;
                if (value != nv)
                {
                    if (value)
                        DigiStateIn |= 32;
                    else
                        DigiStateIn &= 0xFFDF;
                    OnPropertyChanged("digin_Is_End_Pos_Left");
                }
            }
        }
        /// <summary>
        /// Bit 6, mask 64, is the highest digital input bit this block uses.
        /// </summary>
        public bool digin_Is_End_Pos_Right
        {
            get
            {
                return ((DigiStateIn & 64) != 0);
            }
            set
            {
                var nv = (DigiStateIn & 64) != 0;
                if (value != nv)
                {
                    if (value)
                        DigiStateIn |= 64;
                    else
                        DigiStateIn &= 0xFFBF;
                    OnPropertyChanged("digin_Is_End_Pos_Right");
                }
            }
        }

        #endregion digin_
        #region digout_ ---------------------------------------------
        /// <summary>
        /// Read-only views of bits 0 to 9 of DigiStateOut, in the order of output selectors 0 to 9.
        /// The inverted selectors 16 to 25 have no property here.
        /// </summary>
        public bool digout_DISABLED => ((DigiStateOut & 1) != 0);
        public bool digout_IDLE => ((DigiStateOut & 2) != 0);
        public bool digout_ACC => ((DigiStateOut & 4) != 0);
        public bool digout_RUN => ((DigiStateOut & 8) != 0);
        public bool digout_DEC => ((DigiStateOut & 16) != 0);
        public bool digout_REF_Mode => ((DigiStateOut & 32) != 0);
        public bool digout_Is_REF => ((DigiStateOut & 64) != 0);
        public bool digout_PED => ((DigiStateOut & 128) != 0);
        public bool digout_ALM => ((DigiStateOut & 256) != 0);
        public bool digout_Dir => ((DigiStateOut & 512) != 0);
        #endregion digout_



        #region Properties in------------------------
        /// <summary>
        /// Each input property follows one pattern: return on an equal value; otherwise push the
        /// four new bytes to Id * 200 + offset when a device with commands is attached, then store
        /// and notify. For Id 3 this writes to 3 * 200 + 80 = 680. Without a device the value is
        /// only stored locally.
        /// </summary>
        public float ref_freq_var
        {
            get { return _ref_freq_var; }
            set
            {
                // Float equality is exact, so 100f and 100.0001f count as a change and are sent.
                if (_ref_freq_var == value) return;
                if (Device != null && Device.commands != null)
                {
                    // The device receives the new value before the field changes; if this call
                    // throws, the field keeps its old value and no notification is raised.
                    Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 80, 4, BitConverter.GetBytes(value));
                }
                _ref_freq_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ref_freq_var"));
            }
        }

        public float ref_rerturn_steps_var
        {
            get { return _ref_rerturn_steps_var; }
            set
            {
                if (_ref_rerturn_steps_var == value) return;
                if (Device != null && Device.commands != null)
                {
                    Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 84, 4, BitConverter.GetBytes(value));
                }
                _ref_rerturn_steps_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ref_rerturn_steps_var"));
            }
        }

        public float ref_set_steps_var
        {
            get { return _ref_set_steps_var; }
            set
            {
                if (_ref_set_steps_var == value) return;
                if (Device != null && Device.commands != null)
                {
                    Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 88, 4, BitConverter.GetBytes(value));
                }
                _ref_set_steps_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ref_set_steps_var"));
            }
        }

        /// <summary>
        /// Int input: GetBytes(int) gives the four bytes written at offset 92.
        /// </summary>
        public int steppsu_var
        {
            get { return _steppsu_var; }
            set
            {
                if (_steppsu_var == value) return;
                if (Device != null && Device.commands != null)
                {
                    Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 92, 4, BitConverter.GetBytes(value));
                }
                _steppsu_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("steppsu_var"));
            }
        }

        public float acc_right_var
        {
            get { return _acc_right_var; }
            set
            {
                if (_acc_right_var == value) return;
                if (Device != null && Device.commands != null)
                {
                    Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 96, 4, BitConverter.GetBytes(value));
                }
                _acc_right_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("acc_right_var"));
            }
        }

        public float acc_left_var
        {
            get { return _acc_left_var; }
            set
            {
                if (_acc_left_var == value) return;
                if (Device != null && Device.commands != null)
                {
                    Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 100, 4, BitConverter.GetBytes(value));
                }
                _acc_left_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("acc_left_var"));
            }
        }

        public float dec_right_var
        {
            get { return _dec_right_var; }
            set
            {
                if (_dec_right_var == value) return;
                if (Device != null && Device.commands != null)
                {
                    Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 104, 4, BitConverter.GetBytes(value));
                }
                _dec_right_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("dec_right_var"));
            }
        }

        public float dec_left_var
        {
            get { return _dec_left_var; }
            set
            {
                if (_dec_left_var == value) return;
                if (Device != null && Device.commands != null)
                {
                    Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 108, 4, BitConverter.GetBytes(value));
                }
                _dec_left_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("dec_left_var"));
            }
        }

        public float speed_freq_var
        {
            get { return _speed_freq_var; }
            set
            {
                if (_speed_freq_var == value) return;
                if (Device != null && Device.commands != null)
                {
                    Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 112, 4, BitConverter.GetBytes(value));
                }
                _speed_freq_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("speed_freq_var"));
            }
        }

        /// <summary>
        /// Every SetInConValue overload writes here through this setter; the bool form gives 0 or 1
        /// and the float form truncates.
        /// </summary>
        public int stepperpos_var
        {
            get { return _stepperpos_var; }
            set
            {
                if (_stepperpos_var == value) return;
                if (Device != null && Device.commands != null)
                {
                    Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 116, 4, BitConverter.GetBytes(value));
                }
                _stepperpos_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("stepperpos_var"));
            }
        }

        #endregion in-------------------------------

        #region Properties out------------------------
        /// <summary>
        /// Values at 120 to 132 also have setters that write to the device, but
        /// BlockDataDetailsUpdate refreshes them through the backing fields without a device write.
        /// </summary>
        public int pos_cur_var
        {
            get { return _pos_cur_var; }
            set
            {
                if (_pos_cur_var == value) return;
                if (Device != null && Device.commands != null)
                {
                    Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 120, 4, BitConverter.GetBytes(value));
                }
                _pos_cur_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("pos_cur_var"));
            }
        }

        public float current_speed_freq__var
        {
            get { return _current_speed_freq__var; }
            set
            {
                if (_current_speed_freq__var == value) return;
                if (Device != null && Device.commands != null)
                {
                    Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 124, 4, BitConverter.GetBytes(value));
                }
                _current_speed_freq__var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("current_speed_freq__var"));
            }
        }

        public float current_speed_umin_var
        {
            get { return _current_speed_umin_var; }
            set
            {
                if (_current_speed_umin_var == value) return;
                if (Device != null && Device.commands != null)
                {
                    Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 128, 4, BitConverter.GetBytes(value));
                }
                _current_speed_umin_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("current_speed_umin_var"));
            }
        }

        public float stepangle__var
        {
            get { return _stepangle__var; }
            set
            {
                if (_stepangle__var == value) return;
                if (Device != null && Device.commands != null)
                {
                    Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 132, 4, BitConverter.GetBytes(value));
                }
                _stepangle__var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("stepangle__var"));
            }
        }

        #endregion out-------------------------------

        #region Properties Parameter----------------
        /// <summary>
        /// Pin settings are sent as one byte at 136 to 139. The value is widened to short and
        /// GetBytes returns two bytes, with length 1 given. On a little-endian host the first of
        /// those bytes is the sbyte's own bit pattern, so -1 is sent as 255.
        /// </summary>
        public sbyte en_out_pin_var
        {
            get { return _en_out_pin_var; }
            set
            {
                if (_en_out_pin_var == value) return;
                if (Device != null && Device.commands != null)
                {
                    Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 136, 1, BitConverter.GetBytes((short)value));
                }
                _en_out_pin_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("en_out_pin_var"));
            }
        }

        public sbyte dir_out_pin_var
        {
            get { return _dir_out_pin_var; }
            set
            {
                if (_dir_out_pin_var == value) return;
                if (Device != null && Device.commands != null)
                {
                    Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 137, 1, BitConverter.GetBytes((short)value));
                }
                _dir_out_pin_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("dir_out_pin_var"));
            }
        }

        public sbyte alm_in_pin_var
        {
            get { return _alm_in_pin_var; }
            set
            {
                if (_alm_in_pin_var == value) return;
                if (Device != null && Device.commands != null)
                {
                    Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 138, 1, BitConverter.GetBytes((short)value));
                }
                _alm_in_pin_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("alm_in_pin_var"));
            }
        }

        public sbyte ped_in_pin_var
        {
            get { return _ped_in_pin_var; }
            set
            {
                if (_ped_in_pin_var == value) return;
                if (Device != null && Device.commands != null)
                {
                    Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 139, 1, BitConverter.GetBytes((short)value));
                }
                _ped_in_pin_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ped_in_pin_var"));
            }
        }

        #endregion Parameter-------------------------

        /// <summary>
        /// Binding Value der Konenktionobjekte mit der blockklasse verbinden. 
        /// Die Bindings, verweisen auf die hier fest angelegten Variablen und Properties.
        /// Nach dieser Bindung sind die Verbindungsdaten als Ergänzung im Block zugänglich.
        /// </summary>
        public void InitConnektionLists()
        {
            // Rebuilds InConnectionList, OutConnectionList and InternVariableList from the
            // descriptor properties and recounts digital and numeric connections. Every input's
            // link is reset to BlockId 255 and ValSel 0, so calling this after links were loaded
            // discards them. That is why the constructors load data only after SetDefaults.
            List<umsrBlockConnection> inConnList = new List<umsrBlockConnection>();
            List<umsrBlockConnection> outConnList = new List<umsrBlockConnection>();
            List<umsrInternVarDesc> parList = new List<umsrInternVarDesc>();

            // Input order here matches selectors 0 to 16 and the link pairs in the serialized
            // blob; keep them aligned when adding inputs.
            Enable_Connection.BlockId = 255;
            Enable_Connection.ValSel = 0;
            inConnList.Add(Enable_Connection);
            Reset_Connection.BlockId = 255;
            Reset_Connection.ValSel = 0;
            inConnList.Add(Reset_Connection);
            Ref_Dir_Connection.BlockId = 255;
            Ref_Dir_Connection.ValSel = 0;
            inConnList.Add(Ref_Dir_Connection);
            Do_Ref_Connection.BlockId = 255;
            Do_Ref_Connection.ValSel = 0;
            inConnList.Add(Do_Ref_Connection);
            Is_Ref_Connection.BlockId = 255;
            Is_Ref_Connection.ValSel = 0;
            inConnList.Add(Is_Ref_Connection);
            Is_End_Pos_Left_Connection.BlockId = 255;
            Is_End_Pos_Left_Connection.ValSel = 0;
            inConnList.Add(Is_End_Pos_Left_Connection);
            Is_End_Pos_Right_Connection.BlockId = 255;
            Is_End_Pos_Right_Connection.ValSel = 0;
            inConnList.Add(Is_End_Pos_Right_Connection);
            Ref_Freq_Connection.BlockId = 255;
            Ref_Freq_Connection.ValSel = 0;
            inConnList.Add(Ref_Freq_Connection);
            Ref_Rerturn_Steps_Connection.BlockId = 255;
            Ref_Rerturn_Steps_Connection.ValSel = 0;
            inConnList.Add(Ref_Rerturn_Steps_Connection);
            Ref_Set_Steps_Connection.BlockId = 255;
            Ref_Set_Steps_Connection.ValSel = 0;
            inConnList.Add(Ref_Set_Steps_Connection);
            Steppsu_Connection.BlockId = 255;
            Steppsu_Connection.ValSel = 0;
            inConnList.Add(Steppsu_Connection);
            Acc_Right_Connection.BlockId = 255;
            Acc_Right_Connection.ValSel = 0;
            inConnList.Add(Acc_Right_Connection);
            Acc_Left_Connection.BlockId = 255;
            Acc_Left_Connection.ValSel = 0;
            inConnList.Add(Acc_Left_Connection);
            Dec_Right_Connection.BlockId = 255;
            Dec_Right_Connection.ValSel = 0;
            inConnList.Add(Dec_Right_Connection);
            Dec_Left_Connection.BlockId = 255;
            Dec_Left_Connection.ValSel = 0;
            inConnList.Add(Dec_Left_Connection);
            Speed_Freq_Connection.BlockId = 255;
            Speed_Freq_Connection.ValSel = 0;
            inConnList.Add(Speed_Freq_Connection);
            Stepperpos_Connection.BlockId = 255;
            Stepperpos_Connection.ValSel = 0;
            inConnList.Add(Stepperpos_Connection);

            // Outputs are listed as a plain and inverted pair for each bit, then the six numeric
            // outputs: 26 entries in all.
            outConnList.Add(DISABLED_OutConnection);
            outConnList.Add(NotDISABLED_Connection);
            outConnList.Add(IDLE_OutConnection);
            outConnList.Add(NotIDLE_Connection);
            outConnList.Add(ACC_OutConnection);
            outConnList.Add(NotACC_Connection);
            outConnList.Add(RUN_OutConnection);
            outConnList.Add(NotRUN_Connection);
            outConnList.Add(DEC_OutConnection);
            outConnList.Add(NotDEC_Connection);
            outConnList.Add(REF_Mode_OutConnection);
            outConnList.Add(NotREF_Mode_Connection);
            outConnList.Add(Is_REF_OutConnection);
            outConnList.Add(NotIs_REF_Connection);
            outConnList.Add(PED_OutConnection);
            outConnList.Add(NotPED_Connection);
            outConnList.Add(ALM_OutConnection);
            outConnList.Add(NotALM_Connection);
            outConnList.Add(Dir_OutConnection);
            outConnList.Add(NotDir_Connection);
            outConnList.Add(Speed_Freq_OutConnection);
            outConnList.Add(Stepperpos_OutConnection);
            outConnList.Add(Pos_Cur_OutConnection);
            outConnList.Add(Current_Speed_Freq__OutConnection);
            outConnList.Add(Current_Speed_Umin_OutConnection);
            outConnList.Add(Stepangle__OutConnection);

            parList.Add(En_Out_Pin_InternVarDesc);
            parList.Add(Dir_Out_Pin_InternVarDesc);
            parList.Add(Alm_In_Pin_InternVarDesc);
            parList.Add(Ped_In_Pin_InternVarDesc);

            // The counts split on dig_type: 10 numeric and 7 digital inputs, 6 numeric and 20
            // digital outputs, the inverted twins included.
            this.NumericInConnectionCout = inConnList.Where(b => b.DataType != BlockConnectionDataTyp.dig_type).Count();
            this.NumericOutConnectionCount = outConnList.Where(b => b.DataType != BlockConnectionDataTyp.dig_type).Count();
            this.DigitalInConnectionCount = inConnList.Where(b => b.DataType == BlockConnectionDataTyp.dig_type).Count();
            this.DigitalOutConnectionCount = outConnList.Where(b => b.DataType == BlockConnectionDataTyp.dig_type).Count();

            // parentblock lets each connection reach this block; the parameter descriptors are not
            // given one.
            foreach (var channel in inConnList)
                channel.parentblock = this;
            foreach (var channel in outConnList)
                channel.parentblock = this;
            // ToArray creates new arrays holding the current descriptor objects. If a descriptor
            // property is later replaced, these arrays keep the old object until this method runs
            // again.
            this.InConnectionList = inConnList.ToArray();
            this.OutConnectionList = outConnList.ToArray();
            this.InternVariableList = parList.ToArray();
        }

        /// <summary>
        /// Blockein- und ausgänge. Bindung an Eigenschaften in der Block-KLasse.
        /// </summary>
        #region Eingänge/Ausgänge

        public override bool GetInConValue(int valsel, ref bool val)
        {
            // Selectors 0 to 6 read bits of DigiStateIn and 7 to 16 the numeric inputs. The bool
            // form reports a numeric input as true when it is nonzero, so ref_freq_var 0.5 gives
            // true. Any other selector returns false and leaves val unchanged.
            switch (valsel)
            {
                case 0: val = ((DigiStateIn & 1) != 0); return true;
                case 1: val = ((DigiStateIn & 2) != 0); return true;
                case 2: val = ((DigiStateIn & 4) != 0); return true;
                case 3: val = ((DigiStateIn & 8) != 0); return true;
                case 4: val = ((DigiStateIn & 16) != 0); return true;
                case 5: val = ((DigiStateIn & 32) != 0); return true;
                case 6: val = ((DigiStateIn & 64) != 0); return true;
                case 7: val = ref_freq_var != 0; return true;
                case 8: val = ref_rerturn_steps_var != 0; return true;
                case 9: val = ref_set_steps_var != 0; return true;
                case 10: val = steppsu_var != 0; return true;
                case 11: val = acc_right_var != 0; return true;
                case 12: val = acc_left_var != 0; return true;
                case 13: val = dec_right_var != 0; return true;
                case 14: val = dec_left_var != 0; return true;
                case 15: val = speed_freq_var != 0; return true;
                case 16: val = stepperpos_var != 0; return true;
            }
            return false;
        }
        public override bool GetInConValue(int valsel, ref int val)
        {
            // The int form yields 1 or 0 for bits and truncates floats toward zero, so
            // acc_right_var 99.9 gives 99 and -0.5 gives 0.
            switch (valsel)
            {
                case 0: val = ((DigiStateIn & 1) != 0) ? 1 : 0; return true;
                case 1: val = ((DigiStateIn & 2) != 0) ? 1 : 0; return true;
                case 2: val = ((DigiStateIn & 4) != 0) ? 1 : 0; return true;
                case 3: val = ((DigiStateIn & 8) != 0) ? 1 : 0; return true;
                case 4: val = ((DigiStateIn & 16) != 0) ? 1 : 0; return true;
                case 5: val = ((DigiStateIn & 32) != 0) ? 1 : 0; return true;
                case 6: val = ((DigiStateIn & 64) != 0) ? 1 : 0; return true;
                case 7: val = (int)ref_freq_var; return true;
                case 8: val = (int)ref_rerturn_steps_var; return true;
                case 9: val = (int)ref_set_steps_var; return true;
                case 10: val = steppsu_var; return true;
                case 11: val = (int)acc_right_var; return true;
                case 12: val = (int)acc_left_var; return true;
                case 13: val = (int)dec_right_var; return true;
                case 14: val = (int)dec_left_var; return true;
                case 15: val = (int)speed_freq_var; return true;
                case 16: val = stepperpos_var; return true;
            }
            return false;
        }
        public override bool GetInConValue(int valsel, ref float val)
        {
            // The float form gives 1 or 0 for bits and widens the two int inputs, selectors 10 and
            // 16. Ints beyond 2^24 in size may not be exact as float.
            switch (valsel)
            {
                case 0: val = ((DigiStateIn & 1) != 0) ? 1 : 0; return true;
                case 1: val = ((DigiStateIn & 2) != 0) ? 1 : 0; return true;
                case 2: val = ((DigiStateIn & 4) != 0) ? 1 : 0; return true;
                case 3: val = ((DigiStateIn & 8) != 0) ? 1 : 0; return true;
                case 4: val = ((DigiStateIn & 16) != 0) ? 1 : 0; return true;
                case 5: val = ((DigiStateIn & 32) != 0) ? 1 : 0; return true;
                case 6: val = ((DigiStateIn & 64) != 0) ? 1 : 0; return true;
                case 7: val = (float)ref_freq_var; return true;
                case 8: val = (float)ref_rerturn_steps_var; return true;
                case 9: val = (float)ref_set_steps_var; return true;
                case 10: val = steppsu_var; return true;
                case 11: val = (float)acc_right_var; return true;
                case 12: val = (float)acc_left_var; return true;
                case 13: val = (float)dec_right_var; return true;
                case 14: val = (float)dec_left_var; return true;
                case 15: val = (float)speed_freq_var; return true;
                case 16: val = stepperpos_var; return true;
            }
            return false;
        }
        public override double GetInConValue(int valsel)
        {
            // Returns every input as a double, with 1 or 0 for bits. An unknown selector returns
            // 0, which cannot be told apart from a real zero.
            switch (valsel)
            {
                case 0: return ((DigiStateIn & 1) != 0) ? 1 : 0;
                case 1: return ((DigiStateIn & 2) != 0) ? 1 : 0;
                case 2: return ((DigiStateIn & 4) != 0) ? 1 : 0;
                case 3: return ((DigiStateIn & 8) != 0) ? 1 : 0;
                case 4: return ((DigiStateIn & 16) != 0) ? 1 : 0;
                case 5: return ((DigiStateIn & 32) != 0) ? 1 : 0;
                case 6: return ((DigiStateIn & 64) != 0) ? 1 : 0;
                case 7: return ref_freq_var;
                case 8: return ref_rerturn_steps_var;
                case 9: return ref_set_steps_var;
                case 10: return steppsu_var;
                case 11: return acc_right_var;
                case 12: return acc_left_var;
                case 13: return dec_right_var;
                case 14: return dec_left_var;
                case 15: return speed_freq_var;
                case 16: return stepperpos_var;
            }
            return 0;
        }
        public override void SetInConValue(int valsel, bool val)
        {
            // Bit selectors change only DigiStateIn and leave the device update to WriteInValaue.
            // Numeric selectors go through the property setters, which write to an attached device
            // themselves. A bool sets a numeric input to 1 or 0, so true on selector 15 makes
            // speed_freq_var 1. Unknown selectors are ignored.
            switch (valsel)
            {
                case 0:
                    if (val) DigiStateIn |= 1; else DigiStateIn &= 0xFFFE;
                    break;
                case 1:
                    if (val) DigiStateIn |= 2; else DigiStateIn &= 0xFFFD;
                    break;
                case 2:
                    if (val) DigiStateIn |= 4; else DigiStateIn &= 0xFFFB;
                    break;
                case 3:
                    if (val) DigiStateIn |= 8; else DigiStateIn &= 0xFFF7;
                    break;
                case 4:
                    if (val) DigiStateIn |= 16; else DigiStateIn &= 0xFFEF;
                    break;
                case 5:
                    if (val) DigiStateIn |= 32; else DigiStateIn &= 0xFFDF;
                    break;
                case 6:
                    if (val) DigiStateIn |= 64; else DigiStateIn &= 0xFFBF;
                    break;
                case 7:
                    ref_freq_var = (val) ? 1 : 0;
                    break;
                case 8:
                    ref_rerturn_steps_var = (val) ? 1 : 0;
                    break;
                case 9:
                    ref_set_steps_var = (val) ? 1 : 0;
                    break;
                case 10:
                    steppsu_var = (val) ? 1 : 0;
                    break;
                case 11:
                    acc_right_var = (val) ? 1 : 0;
                    break;
                case 12:
                    acc_left_var = (val) ? 1 : 0;
                    break;
                case 13:
                    dec_right_var = (val) ? 1 : 0;
                    break;
                case 14:
                    dec_left_var = (val) ? 1 : 0;
                    break;
                case 15:
                    speed_freq_var = (val) ? 1 : 0;
                    break;
                case 16:
                    stepperpos_var = (val) ? 1 : 0;
                    break;
            }
        }
        public override void SetInConValue(int valsel, int val)
        {
            // Any nonzero int sets a bit. Numeric selectors take the int as is, converted to float
            // for the float inputs, which is exact only for sizes up to 2^24.
            switch (valsel)
            {
                case 0:
                    if (val != 0) DigiStateIn |= 1; else DigiStateIn &= 0xFFFE;
                    break;
                case 1:
                    if (val != 0) DigiStateIn |= 2; else DigiStateIn &= 0xFFFD;
                    break;
                case 2:
                    if (val != 0) DigiStateIn |= 4; else DigiStateIn &= 0xFFFB;
                    break;
                case 3:
                    if (val != 0) DigiStateIn |= 8; else DigiStateIn &= 0xFFF7;
                    break;
                case 4:
                    if (val != 0) DigiStateIn |= 16; else DigiStateIn &= 0xFFEF;
                    break;
                case 5:
                    if (val != 0) DigiStateIn |= 32; else DigiStateIn &= 0xFFDF;
                    break;
                case 6:
                    if (val != 0) DigiStateIn |= 64; else DigiStateIn &= 0xFFBF;
                    break;
                case 7:
                    ref_freq_var = (int)val;
                    break;
                case 8:
                    ref_rerturn_steps_var = (int)val;
                    break;
                case 9:
                    ref_set_steps_var = (int)val;
                    break;
                case 10:
                    steppsu_var = (int)val;
                    break;
                case 11:
                    acc_right_var = (int)val;
                    break;
                case 12:
                    acc_left_var = (int)val;
                    break;
                case 13:
                    dec_right_var = (int)val;
                    break;
                case 14:
                    dec_left_var = (int)val;
                    break;
                case 15:
                    speed_freq_var = (int)val;
                    break;
                case 16:
                    stepperpos_var = (int)val;
                    break;
            }
        }
        public override void SetInConValue(int valsel, float val)
        {
            // A float sets a bit whenever it is nonzero, including NaN, since NaN != 0 is true.
            // The two int inputs, selectors 10 and 16, truncate toward zero, so 12.9 becomes 12.
            switch (valsel)
            {
                case 0:
                    if (val != 0) DigiStateIn |= 1; else DigiStateIn &= 0xFFFE;
                    break;
                case 1:
                    if (val != 0) DigiStateIn |= 2; else DigiStateIn &= 0xFFFD;
                    break;
                case 2:
                    if (val != 0) DigiStateIn |= 4; else DigiStateIn &= 0xFFFB;
                    break;
                case 3:
                    if (val != 0) DigiStateIn |= 8; else DigiStateIn &= 0xFFF7;
                    break;
                case 4:
                    if (val != 0) DigiStateIn |= 16; else DigiStateIn &= 0xFFEF;
                    break;
                case 5:
                    if (val != 0) DigiStateIn |= 32; else DigiStateIn &= 0xFFDF;
                    break;
                case 6:
                    if (val != 0) DigiStateIn |= 64; else DigiStateIn &= 0xFFBF;
                    break;
                case 7:
                    ref_freq_var = (float)val;
                    break;
                case 8:
                    ref_rerturn_steps_var = (float)val;
                    break;
                case 9:
                    ref_set_steps_var = (float)val;
                    break;
                case 10:
                    steppsu_var = (int)val;
                    break;
                case 11:
                    acc_right_var = (float)val;
                    break;
                case 12:
                    acc_left_var = (float)val;
                    break;
                case 13:
                    dec_right_var = (float)val;
                    break;
                case 14:
                    dec_left_var = (float)val;
                    break;
                case 15:
                    speed_freq_var = (float)val;
                    break;
                case 16:
                    stepperpos_var = (int)val;
                    break;
            }
        }
        public override void WriteInValaue(int valsel)
        {
            // Sends the current value of one input to the device while holding the shared
            // DataUpdateLock. If the lock is not obtained within 1000 ms, the call returns without
            // sending and without reporting it.
            if (!System.Threading.Monitor.TryEnter(umsrBlock.DataUpdateLock, 1000))
            {
                return;
            }
            // Device and Device.commands must be non-null here; this path does not test them the
            // way the setters do.
            try
            {
                byte[] bval = null;
                int addr = 0;
                switch (valsel)
                {
                    // Selectors 0 to 6 all send the whole DigiStateIn word at
                    // DigiStateInAddrOffset, so one call also carries the current state of the
                    // other six input bits.
                    case 0:
                        bval = BitConverter.GetBytes(DigiStateIn);
                        addr = this.DigiStateInAddrOffset;
                        break;
                    case 1:
                        bval = BitConverter.GetBytes(this.DigiStateIn);
                        addr = this.DigiStateInAddrOffset;
                        break;
                    case 2:
                        bval = BitConverter.GetBytes(this.DigiStateIn);
                        addr = this.DigiStateInAddrOffset;
                        break;
                    case 3:
                        bval = BitConverter.GetBytes(this.DigiStateIn);
                        addr = this.DigiStateInAddrOffset;
                        break;
                    case 4:
                        bval = BitConverter.GetBytes(this.DigiStateIn);
                        addr = this.DigiStateInAddrOffset;
                        break;
                    case 5:
                        bval = BitConverter.GetBytes(this.DigiStateIn);
                        addr = this.DigiStateInAddrOffset;
                        break;
                    case 6:
                        bval = BitConverter.GetBytes(this.DigiStateIn);
                        addr = this.DigiStateInAddrOffset;
                        break;
                    // Numeric selectors send the value at its memaddr, the same offset its setter
                    // uses, so the device sees the same bytes a setter write would send.
                    case 7:
                        bval = BitConverter.GetBytes(ref_freq_var);
                        addr = ref_freq_var_memaddr;
                        break;
                    case 8:
                        bval = BitConverter.GetBytes(ref_rerturn_steps_var);
                        addr = ref_rerturn_steps_var_memaddr;
                        break;
                    case 9:
                        bval = BitConverter.GetBytes(ref_set_steps_var);
                        addr = ref_set_steps_var_memaddr;
                        break;
                    case 10:
                        bval = BitConverter.GetBytes(steppsu_var);
                        addr = steppsu_var_memaddr;
                        break;
                    case 11:
                        bval = BitConverter.GetBytes(acc_right_var);
                        addr = acc_right_var_memaddr;
                        break;
                    case 12:
                        bval = BitConverter.GetBytes(acc_left_var);
                        addr = acc_left_var_memaddr;
                        break;
                    case 13:
                        bval = BitConverter.GetBytes(dec_right_var);
                        addr = dec_right_var_memaddr;
                        break;
                    case 14:
                        bval = BitConverter.GetBytes(dec_left_var);
                        addr = dec_left_var_memaddr;
                        break;
                    case 15:
                        bval = BitConverter.GetBytes(speed_freq_var);
                        addr = speed_freq_var_memaddr;
                        break;
                    case 16:
                        bval = BitConverter.GetBytes(stepperpos_var);
                        addr = stepperpos_var_memaddr;
                        break;
                }
                // An unknown selector leaves bval null and nothing is sent; the lock is still
                // released in finally.
                if (bval != null)
                {
                    // The address lies in this block's range, e.g. Id 2 and selector 10 give 2 *
                    // 200 + 92 = 492.
                    this.Device.commands.umsr_BlockSetBlockConfig((uint)(this.Id * 200 + addr), (uint)bval.Length, bval);
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(umsrBlock.DataUpdateLock);
            }
        }

        public override bool GetConValue(int valsel, ref bool val)
        {
            // Selectors 0 to 9 are DigiStateOut bits, 16 to 25 the same bits negated, 43 to 48 the
            // numeric outputs and 200 the block Status. With DigiStateOut 8, selector 3 (RUN) is
            // true and 19 is false. A numeric output counts as true when it is nonzero.
            switch (valsel)
            {
                case 0: val = ((DigiStateOut & 1) != 0); return true;
                case 16: val = (DigiStateOut & 1) == 0; return true;
                case 1: val = ((DigiStateOut & 2) != 0); return true;
                case 17: val = (DigiStateOut & 2) == 0; return true;
                case 2: val = ((DigiStateOut & 4) != 0); return true;
                case 18: val = (DigiStateOut & 4) == 0; return true;
                case 3: val = ((DigiStateOut & 8) != 0); return true;
                case 19: val = (DigiStateOut & 8) == 0; return true;
                case 4: val = ((DigiStateOut & 16) != 0); return true;
                case 20: val = (DigiStateOut & 16) == 0; return true;
                case 5: val = ((DigiStateOut & 32) != 0); return true;
                case 21: val = (DigiStateOut & 32) == 0; return true;
                case 6: val = ((DigiStateOut & 64) != 0); return true;
                case 22: val = (DigiStateOut & 64) == 0; return true;
                case 7: val = ((DigiStateOut & 128) != 0); return true;
                case 23: val = (DigiStateOut & 128) == 0; return true;
                case 8: val = ((DigiStateOut & 256) != 0); return true;
                case 24: val = (DigiStateOut & 256) == 0; return true;
                case 9: val = ((DigiStateOut & 512) != 0); return true;
                case 25: val = (DigiStateOut & 512) == 0; return true;
                case 43: val = speed_freq_var != 0; return true;
                case 44: val = stepperpos_var != 0; return true;
                case 45: val = pos_cur_var != 0; return true;
                case 46: val = current_speed_freq__var != 0; return true;
                case 47: val = current_speed_umin_var != 0; return true;
                case 48: val = stepangle__var != 0; return true;
            }
            // Selector 200 is handled after the switch; it reports whether Status is nonzero, and
            // GetOutConnectionDataTyp types it as int.
            if (valsel == 200)
            {
                val = (Status != 0); return true;
            }
            return false;
        }
        public override bool GetConValue(int valsel, ref int val)
        {
            // Same selectors as the bool form. Bits become 1 or 0, and float outputs are truncated
            // toward zero, so a current speed of 812.7 gives 812.
            switch (valsel)
            {
                case 0: val = ((DigiStateOut & 1) != 0) ? 1 : 0; return true;
                case 16: val = ((DigiStateOut & 1) == 0) ? 1 : 0; return true;
                case 1: val = ((DigiStateOut & 2) != 0) ? 1 : 0; return true;
                case 17: val = ((DigiStateOut & 2) == 0) ? 1 : 0; return true;
                case 2: val = ((DigiStateOut & 4) != 0) ? 1 : 0; return true;
                case 18: val = ((DigiStateOut & 4) == 0) ? 1 : 0; return true;
                case 3: val = ((DigiStateOut & 8) != 0) ? 1 : 0; return true;
                case 19: val = ((DigiStateOut & 8) == 0) ? 1 : 0; return true;
                case 4: val = ((DigiStateOut & 16) != 0) ? 1 : 0; return true;
                case 20: val = ((DigiStateOut & 16) == 0) ? 1 : 0; return true;
                case 5: val = ((DigiStateOut & 32) != 0) ? 1 : 0; return true;
                case 21: val = ((DigiStateOut & 32) == 0) ? 1 : 0; return true;
                case 6: val = ((DigiStateOut & 64) != 0) ? 1 : 0; return true;
                case 22: val = ((DigiStateOut & 64) == 0) ? 1 : 0; return true;
                case 7: val = ((DigiStateOut & 128) != 0) ? 1 : 0; return true;
                case 23: val = ((DigiStateOut & 128) == 0) ? 1 : 0; return true;
                case 8: val = ((DigiStateOut & 256) != 0) ? 1 : 0; return true;
                case 24: val = ((DigiStateOut & 256) == 0) ? 1 : 0; return true;
                case 9: val = ((DigiStateOut & 512) != 0) ? 1 : 0; return true;
                case 25: val = ((DigiStateOut & 512) == 0) ? 1 : 0; return true;
                case 43: val = (int)speed_freq_var; return true;
                case 44: val = stepperpos_var; return true;
                case 45: val = pos_cur_var; return true;
                case 46: val = (int)current_speed_freq__var; return true;
                case 47: val = (int)current_speed_umin_var; return true;
                case 48: val = (int)stepangle__var; return true;
            }
            if (valsel == 200)
            {
                // Status is cast to int, so its code is returned unchanged.
                val = (int)Status; return true;
            }
            return false;
        }
        public override bool GetConValue(int valsel, ref float val)
        {
            // Float form. The inverted cases are written as ? 0 : 1 but give the same result as
            // the == 0 tests in the other overloads.
            switch (valsel)
            {
                case 0: val = ((DigiStateOut & 1) != 0) ? 1 : 0; return true;
                case 16: val = ((DigiStateOut & 1) != 0) ? 0 : 1; return true;
                case 1: val = ((DigiStateOut & 2) != 0) ? 1 : 0; return true;
                case 17: val = ((DigiStateOut & 2) != 0) ? 0 : 1; return true;
                case 2: val = ((DigiStateOut & 4) != 0) ? 1 : 0; return true;
                case 18: val = ((DigiStateOut & 4) != 0) ? 0 : 1; return true;
                case 3: val = ((DigiStateOut & 8) != 0) ? 1 : 0; return true;
                case 19: val = ((DigiStateOut & 8) != 0) ? 0 : 1; return true;
                case 4: val = ((DigiStateOut & 16) != 0) ? 1 : 0; return true;
                case 20: val = ((DigiStateOut & 16) != 0) ? 0 : 1; return true;
                case 5: val = ((DigiStateOut & 32) != 0) ? 1 : 0; return true;
                case 21: val = ((DigiStateOut & 32) != 0) ? 0 : 1; return true;
                case 6: val = ((DigiStateOut & 64) != 0) ? 1 : 0; return true;
                case 22: val = ((DigiStateOut & 64) != 0) ? 0 : 1; return true;
                case 7: val = ((DigiStateOut & 128) != 0) ? 1 : 0; return true;
                case 23: val = ((DigiStateOut & 128) != 0) ? 0 : 1; return true;
                case 8: val = ((DigiStateOut & 256) != 0) ? 1 : 0; return true;
                case 24: val = ((DigiStateOut & 256) != 0) ? 0 : 1; return true;
                case 9: val = ((DigiStateOut & 512) != 0) ? 1 : 0; return true;
                case 25: val = ((DigiStateOut & 512) != 0) ? 0 : 1; return true;
                case 43: val = (float)speed_freq_var; return true;
                case 44: val = stepperpos_var; return true;
                case 45: val = pos_cur_var; return true;
                case 46: val = (float)current_speed_freq__var; return true;
                case 47: val = (float)current_speed_umin_var; return true;
                case 48: val = (float)stepangle__var; return true;
            }
            if (valsel == 200)
            {
                val = (float)Status; return true;
            }
            return false;
        }
        public override BlockConnectionDataTyp GetOutConnectionDataTyp(int valsel)
        {
            // Lists the same selectors GetConValue answers; 200 is int, and any selector not
            // listed returns No.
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
                case 43: return BlockConnectionDataTyp.float_type;
                case 44: return BlockConnectionDataTyp.int_type;
                case 45: return BlockConnectionDataTyp.int_type;
                case 46: return BlockConnectionDataTyp.float_type;
                case 47: return BlockConnectionDataTyp.float_type;
                case 48: return BlockConnectionDataTyp.float_type;
                case 200: return BlockConnectionDataTyp.int_type;
            }
            return BlockConnectionDataTyp.No;
        }
        public override BlockConnectionDataTyp GetInConnectionDataTyp(int valsel)
        {
            // Types follow the input descriptors: 0 to 6 digital, 10 and 16 int, the rest float,
            // and No for anything else.
            switch (valsel)
            {
                case 0: return BlockConnectionDataTyp.dig_type;
                case 1: return BlockConnectionDataTyp.dig_type;
                case 2: return BlockConnectionDataTyp.dig_type;
                case 3: return BlockConnectionDataTyp.dig_type;
                case 4: return BlockConnectionDataTyp.dig_type;
                case 5: return BlockConnectionDataTyp.dig_type;
                case 6: return BlockConnectionDataTyp.dig_type;
                case 7: return BlockConnectionDataTyp.float_type;
                case 8: return BlockConnectionDataTyp.float_type;
                case 9: return BlockConnectionDataTyp.float_type;
                case 10: return BlockConnectionDataTyp.int_type;
                case 11: return BlockConnectionDataTyp.float_type;
                case 12: return BlockConnectionDataTyp.float_type;
                case 13: return BlockConnectionDataTyp.float_type;
                case 14: return BlockConnectionDataTyp.float_type;
                case 15: return BlockConnectionDataTyp.float_type;
                case 16: return BlockConnectionDataTyp.int_type;
            }
            return BlockConnectionDataTyp.No;
        }
        #endregion Eingänge/Ausgänge


        /// <summary>
        /// Anzeige von aktuellen Wert der Outoutventile im Diagram
        /// </summary>
        /// <returns></returns>
        public override string GetBlockValueText()
        {
            // Shows three lines: pos_cur_var, then current_speed_freq__var and
            // current_speed_umin_var rounded to MetaInfo.Format decimals, each followed by
            // MetaInfo.Unit. With Format 2 and an empty unit, 1500, 833.333 and 50.0 give "1500",
            // "833.33" and "50", in the current culture's number format.
            return pos_cur_var.ToString() + MetaInfo.Unit + "\n"+ Math.Round(current_speed_freq__var, MetaInfo.Format).ToString() + MetaInfo.Unit
            + "\n" + Math.Round(current_speed_umin_var, MetaInfo.Format).ToString() + MetaInfo.Unit;
        }

        public override string ToolTipHardwareDesc
        {
            get{
                // The pulse pin comes from the base GPIO_Config, and the other four pins from the
                // backing fields, one tab-separated line each.
                return $"PUL OUT Pin: \t{this.GPIO_Config.Pinnr}"
                + $"\nDIR OUT Pin: \t{this._dir_out_pin_var}"
                + $"\nENA OUT Pin: \t{this._en_out_pin_var}"
                + $"\nALM IN Pin: \t{this._alm_in_pin_var}"
                + $"\nPED IN Pin: \t{this._ped_in_pin_var}";
            }            
        }
    }
}
