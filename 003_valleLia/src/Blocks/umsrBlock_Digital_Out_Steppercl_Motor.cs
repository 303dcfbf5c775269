/*
 * Models one block of a stepper-motor style digital output: its input and output connectors,
 * numeric parameters, pin settings and status texts. Each value sits in a backing field. The value
 * is passed to Device.commands.umsr_BlockSetBlockConfig at address Id * 200 plus a fixed offset,
 * either one at a time through the property setters and WriteInValaue, or as a whole record
 * through GetBlockDetails. InitBlockDetails and BlockDataDetailsUpdate read that record back in
 * the same field order: the first silently, the second with change notifications. SetDefaults
 * builds the connector arrays through InitConnektionLists, and callers then read and write
 * connectors by valsel index.
 */
namespace valleLia.Blocks
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;
    using System.Runtime.CompilerServices;
    using System.Text.Json;
    using System.Text.Json.Serialization;
    using System.Threading;

    using valleLia;
    using valleLia.umsrSystem;
    using valleLia.Resources;

    /// <summary>
    /// The valsel scheme is shared by every Get/Set method below. Digital inputs 0-7 are bits 0-7
    /// of DigiStateIn, and numeric inputs 8-16 are the nine parameters. Digital outputs 0-9 are
    /// bits 0-9 of DigiStateOut, and 16-25 are those same bits inverted. Numeric outputs are 35-36
    /// and 44-47, and 200 is Status. Adding a connector means extending every switch consistently.
    /// </summary>
    public class umsrBlock_Digital_Out_Steppercl_Motor : umsrBlock
    {
		/// <summary>
		/// These backing fields have no initializer, so they start at 0, the same value SetDefaults
		/// assigns to them. On a fresh instance the setters' equality check therefore returns early
		/// and nothing is passed to umsr_BlockSetBlockConfig.
		/// </summary>
		private int _ref_offset_var;
		private float _current_speed_freq__var;
		private float _current_speed_umin_var;
		private float _stepangle__var;
		private int _step_counter_var;
		private uint _stepcnt_var;
        #region Init Status

        /// <summary>
        /// Maps init status codes 1-9 and 16 to localized texts through ResourceManager.GetString
        /// with API_Strings.Culture. Codes 0, 10-15 and anything above 16 fall through to the base
        /// implementation. GetString returns null for a missing key, so a missing resource entry
        /// yields null here instead of the base text.
        /// </summary>
        protected override string GetInitStatusDescription(byte code)
        {
            switch (code)
            {
                case 1:
                    return valleLia.Resources.API_Strings.ResourceManager.GetString("BF_digital_out__STEPPERCL_MOTOR__Status_DRIVER_INIT_FAILED", valleLia.Resources.API_Strings.Culture);
                case 2:
                    return valleLia.Resources.API_Strings.ResourceManager.GetString("BF_digital_out__STEPPERCL_MOTOR__Status_MOTOR_GPIO_INIT_FAILED", valleLia.Resources.API_Strings.Culture);
                case 3:
                    return valleLia.Resources.API_Strings.ResourceManager.GetString("BF_digital_out__STEPPERCL_MOTOR__Status_ALARM_GPIO_INIT_FAILED", valleLia.Resources.API_Strings.Culture);
                case 4:
                    return valleLia.Resources.API_Strings.ResourceManager.GetString("BF_digital_out__STEPPERCL_MOTOR__Status_PED_GPIO_INIT_FAILED", valleLia.Resources.API_Strings.Culture);
                case 5:
                    return valleLia.Resources.API_Strings.ResourceManager.GetString("BF_digital_out__STEPPERCL_MOTOR__Status_TIMER_CREATE_FAILED", valleLia.Resources.API_Strings.Culture);
                case 6:
                    return valleLia.Resources.API_Strings.ResourceManager.GetString("BF_digital_out__STEPPERCL_MOTOR__Status_MOTOR_CALLBACK_FAILED", valleLia.Resources.API_Strings.Culture);
                case 7:
                    return valleLia.Resources.API_Strings.ResourceManager.GetString("BF_digital_out__STEPPERCL_MOTOR__Status_STEPPER_CALLBACK_FAILED", valleLia.Resources.API_Strings.Culture);
                case 8:
                    return valleLia.Resources.API_Strings.ResourceManager.GetString("BF_digital_out__STEPPERCL_MOTOR__Status_TIMER_ENABLE_FAILED", valleLia.Resources.API_Strings.Culture);
                case 9:
                    return valleLia.Resources.API_Strings.ResourceManager.GetString("BF_digital_out__STEPPERCL_MOTOR__Status_NO_MEMORY", valleLia.Resources.API_Strings.Culture);
                case 16:
                    return valleLia.Resources.API_Strings.ResourceManager.GetString("BF_digital_out__STEPPERCL_MOTOR__Status_FUNCTION_UNAVAILABLE", valleLia.Resources.API_Strings.Culture);
                default:
                    return base.GetInitStatusDescription(code);
            }
        }

        #endregion

        #region parameter

        // Binding-Variablen

		[JsonIgnore]
		public umsrBlockConnection Enable_Connection { get; set; } = new umsrBlockConnection
		{
			DataType = BlockConnectionDataTyp.dig_type,
			DefaultValue = "0",
			Desc = valleLia.Resources.API_Strings.BF_digital_out__STEPPERCL_MOTOR__din__ENABLE_Desc,
			BindingVar = "DigiStateIn_Bit0",
			BindingConnectionVar = "Enable_Connection",
			InIndex = 0,
			IsIn = true,
			Label = "enable",
			conection_mem_offset_addr = 140,
			var_mem_offset_addr = 60,
			ConID = 0
		};
		
		/// <summary>
		/// Enable_Connection above belongs with this flag. The enable input is bit 0 of DigiStateIn
		/// (BindingVar DigiStateIn_Bit0), which IsEnableInSet reads. All eight digital inputs share
		/// var_mem_offset_addr 60, the DigiStateIn word, and differ only in their bit. Their
		/// conection_mem_offset_addr values step by two from 140, one BlockId/ValSel byte pair per
		/// input.
		/// </summary>
		public override bool HasEnableFunctionIn { get; set; } = true;
		/// <summary>
		/// InIndex 1 is the valsel used for this input by GetInConValue and SetInConValue, and it
		/// is also the bit number in DigiStateIn: 1 &lt;&lt; 1 gives mask 2, cleared with 0xFFFD.
		/// InIndex, ConID, the bit and the position in InitConnektionLists must stay aligned when
		/// editing.
		/// </summary>
		[JsonIgnore]
		public umsrBlockConnection Dir_Connection { get; set; } = new umsrBlockConnection
		{
			DataType = BlockConnectionDataTyp.dig_type,
			DefaultValue = "0",
			Desc = valleLia.Resources.API_Strings.BF_digital_out__STEPPERCL_MOTOR__din__DIR_Desc,
			BindingVar = "DigiStateIn_Bit1",
			BindingConnectionVar = "Dir_Connection",
			InIndex = 1,
			IsIn = true,
			Label = "dir",
			conection_mem_offset_addr = 142,
			var_mem_offset_addr = 60,
			ConID = 1
		};
		/// <summary>
		/// Bit 2 of DigiStateIn, mask 4, cleared with 0xFFFB. Its connection pair lies at 144, two
		/// bytes after the dir pair at 142.
		/// </summary>
		[JsonIgnore]
		public umsrBlockConnection Cont_Run_Connection { get; set; } = new umsrBlockConnection
		{
			DataType = BlockConnectionDataTyp.dig_type,
			DefaultValue = "0",
			Desc = valleLia.Resources.API_Strings.BF_digital_out__STEPPERCL_MOTOR__din__CONT_RUN_Desc,
			BindingVar = "DigiStateIn_Bit2",
			BindingConnectionVar = "Cont_Run_Connection",
			InIndex = 2,
			IsIn = true,
			Label = "cont run",
			conection_mem_offset_addr = 144,
			var_mem_offset_addr = 60,
			ConID = 2
		};
		/// <summary>
		/// RisingEdgeIn is set on this input and on Motion_Back, Do_Ref and Counter_Reset, but not
		/// on Enable, Dir, Cont_Run or Ref_Ini. ShowDiagramLine false is set on every input except
		/// the first three.
		/// </summary>
		[JsonIgnore]
		public umsrBlockConnection Motion_Connection { get; set; } = new umsrBlockConnection
		{
			DataType = BlockConnectionDataTyp.dig_type,
			DefaultValue = "0",
			Desc = valleLia.Resources.API_Strings.BF_digital_out__STEPPERCL_MOTOR__din__MOTION_Desc,
			ShowDiagramLine = false,
			RisingEdgeIn = true,
			BindingVar = "DigiStateIn_Bit3",
			BindingConnectionVar = "Motion_Connection",
			InIndex = 3,
			IsIn = true,
			Label = "motion",
			conection_mem_offset_addr = 146,
			var_mem_offset_addr = 60,
			ConID = 3
		};
		/// <summary>
		/// Bit 4 of DigiStateIn: mask 16 (0x10), cleared with 0xFFEF, valsel 4, connection pair at
		/// 148.
		/// </summary>
		[JsonIgnore]
		public umsrBlockConnection Motion_Back_Connection { get; set; } = new umsrBlockConnection
		{
			DataType = BlockConnectionDataTyp.dig_type,
			DefaultValue = "0",
			Desc = valleLia.Resources.API_Strings.BF_digital_out__STEPPERCL_MOTOR__din__MOTION_BACK_Desc,
			ShowDiagramLine = false,
			RisingEdgeIn = true,
			BindingVar = "DigiStateIn_Bit4",
			BindingConnectionVar = "Motion_Back_Connection",
			InIndex = 4,
			IsIn = true,
			Label = "motion back",
			conection_mem_offset_addr = 148,
			var_mem_offset_addr = 60,
			ConID = 4
		};
		/// <summary>
		/// Bit 5 of DigiStateIn: mask 32, cleared with 0xFFDF. Like Motion and Motion_Back it
		/// carries RisingEdgeIn.
		/// </summary>
		[JsonIgnore]
		public umsrBlockConnection Do_Ref_Connection { get; set; } = new umsrBlockConnection
		{
			DataType = BlockConnectionDataTyp.dig_type,
			DefaultValue = "0",
			Desc = valleLia.Resources.API_Strings.BF_digital_out__STEPPERCL_MOTOR__din__DO_REF_Desc,
			ShowDiagramLine = false,
			RisingEdgeIn = true,
			BindingVar = "DigiStateIn_Bit5",
			BindingConnectionVar = "Do_Ref_Connection",
			InIndex = 5,
			IsIn = true,
			Label = "do ref",
			conection_mem_offset_addr = 150,
			var_mem_offset_addr = 60,
			ConID = 5
		};
		/// <summary>
		/// Bit 6, mask 64. Unlike its neighbours on bits 3, 4, 5 and 7, this input sets no
		/// RisingEdgeIn, so it keeps the descriptor's default for that flag.
		/// </summary>
		[JsonIgnore]
		public umsrBlockConnection Ref_Ini_Connection { get; set; } = new umsrBlockConnection
		{
			DataType = BlockConnectionDataTyp.dig_type,
			DefaultValue = "0",
			Desc = valleLia.Resources.API_Strings.BF_digital_out__STEPPERCL_MOTOR__din__REF_INI_Desc,
			ShowDiagramLine = false,
			BindingVar = "DigiStateIn_Bit6",
			BindingConnectionVar = "Ref_Ini_Connection",
			InIndex = 6,
			IsIn = true,
			Label = "ref ini",
			conection_mem_offset_addr = 152,
			var_mem_offset_addr = 60,
			ConID = 6
		};
		/// <summary>
		/// Bit 7, mask 128, cleared with 0xFF7F. This is the last digital input, so every digital
		/// input fits in the low byte of DigiStateIn. Its connection pair is at 154.
		/// </summary>
		[JsonIgnore]
		public umsrBlockConnection Counter_Reset_Connection { get; set; } = new umsrBlockConnection
		{
			DataType = BlockConnectionDataTyp.dig_type,
			DefaultValue = "0",
			Desc = valleLia.Resources.API_Strings.BF_digital_out__STEPPERCL_MOTOR__din__COUNTER_RESET_Desc,
			ShowDiagramLine = false,
			RisingEdgeIn = true,
			BindingVar = "DigiStateIn_Bit7",
			BindingConnectionVar = "Counter_Reset_Connection",
			InIndex = 7,
			IsIn = true,
			Label = "counter reset",
			conection_mem_offset_addr = 154,
			var_mem_offset_addr = 60,
			ConID = 7
		};
		/// <summary>
		/// This is the first numeric input. InIndex 8 is the valsel for the Get/SetInConValue
		/// overloads, while ConID 35 coincides with the valsel of Ref_Freq_OutConnection in
		/// GetConValue. var_mem_offset_addr 80 equals ref_freq_var_memaddr and the offset written
		/// literally in ref_freq_var's setter. DefaultValue "100" matches the 100F initializer and
		/// SetDefaults.
		/// </summary>
		[JsonIgnore]
		public umsrBlockConnection Ref_Freq_Connection { get; set; } = new umsrBlockConnection
		{
			DataType = BlockConnectionDataTyp.float_type,
			DefaultValue = "100",
			ShowDiagramLine = false,
			Desc = valleLia.Resources.API_Strings.BF_digital_out__STEPPERCL_MOTOR__nin__REF_FREQ__Desc,
			BindingVar = "ref_freq_var",
			BindingConnectionVar = "Ref_Freq_Connection",
			InIndex = 8,
			IsIn = true,
			Label = "ref freq",
			conection_mem_offset_addr = 156,
			var_mem_offset_addr = 80,
			ConID = 35
		};
		/// <summary>
		/// Int input at offset 84, four bytes after ref freq. ConID 36 is shared with
		/// Ref_Offset_OutConnection, which reads the same ref_offset_var.
		/// </summary>
		[JsonIgnore]
		public umsrBlockConnection Ref_Offset_Connection { get; set; } = new umsrBlockConnection
		{
			DataType = BlockConnectionDataTyp.int_type,
			DefaultValue = "0",
			ShowDiagramLine = false,
			Desc = valleLia.Resources.API_Strings.BF_digital_out__STEPPERCL_MOTOR__nin__REF_OFFSET__Desc,
			BindingVar = "ref_offset_var",
			BindingConnectionVar = "Ref_Offset_Connection",
			InIndex = 9,
			IsIn = true,
			Label = "ref offset",
			conection_mem_offset_addr = 158,
			var_mem_offset_addr = 84,
			ConID = 36
		};
		/// <summary>
		/// Int input at offset 88 with default 1000, the same as _steppsu_var's initializer and
		/// SetDefaults. GetInConValue and SetInConValue use valsel 10 for it.
		/// </summary>
		[JsonIgnore]
		public umsrBlockConnection Steppsu_Connection { get; set; } = new umsrBlockConnection
		{
			DataType = BlockConnectionDataTyp.int_type,
			DefaultValue = "1000",
			ShowDiagramLine = false,
			Desc = valleLia.Resources.API_Strings.BF_digital_out__STEPPERCL_MOTOR__nin__STEPPSU__Desc,
			BindingVar = "steppsu_var",
			BindingConnectionVar = "Steppsu_Connection",
			InIndex = 10,
			IsIn = true,
			Label = "SteppsU",
			conection_mem_offset_addr = 160,
			var_mem_offset_addr = 88,
			ConID = 37
		};
		/// <summary>
		/// Acc right, acc left, dec right and dec left are four float inputs at offsets 92, 96, 100
		/// and 104, four bytes apart, each with default 100 and valsel 11 to 14 in that order.
		/// </summary>
		[JsonIgnore]
		public umsrBlockConnection Acc_Right_Connection { get; set; } = new umsrBlockConnection
		{
			DataType = BlockConnectionDataTyp.float_type,
			DefaultValue = "100",
			ShowDiagramLine = false,
			Desc = valleLia.Resources.API_Strings.BF_digital_out__STEPPERCL_MOTOR__nin__ACC_RIGHT__Desc,
			BindingVar = "acc_right_var",
			BindingConnectionVar = "Acc_Right_Connection",
			InIndex = 11,
			IsIn = true,
			Label = "acc right",
			conection_mem_offset_addr = 162,
			var_mem_offset_addr = 92,
			ConID = 38
		};
		/// <summary>
		/// Float at offset 96, valsel 12, connection pair at 164.
		/// </summary>
		[JsonIgnore]
		public umsrBlockConnection Acc_Left_Connection { get; set; } = new umsrBlockConnection
		{
			DataType = BlockConnectionDataTyp.float_type,
			DefaultValue = "100",
			ShowDiagramLine = false,
			Desc = valleLia.Resources.API_Strings.BF_digital_out__STEPPERCL_MOTOR__nin__ACC_LEFT__Desc,
			BindingVar = "acc_left_var",
			BindingConnectionVar = "Acc_Left_Connection",
			InIndex = 12,
			IsIn = true,
			Label = "acc left",
			conection_mem_offset_addr = 164,
			var_mem_offset_addr = 96,
			ConID = 39
		};
		/// <summary>
		/// Float at offset 100, valsel 13, connection pair at 166.
		/// </summary>
		[JsonIgnore]
		public umsrBlockConnection Dec_Right_Connection { get; set; } = new umsrBlockConnection
		{
			DataType = BlockConnectionDataTyp.float_type,
			DefaultValue = "100",
			ShowDiagramLine = false,
			Desc = valleLia.Resources.API_Strings.BF_digital_out__STEPPERCL_MOTOR__nin__DEC_RIGHT__Desc,
			BindingVar = "dec_right_var",
			BindingConnectionVar = "Dec_Right_Connection",
			InIndex = 13,
			IsIn = true,
			Label = "dec right",
			conection_mem_offset_addr = 166,
			var_mem_offset_addr = 100,
			ConID = 40
		};
		/// <summary>
		/// Float at offset 104, valsel 14, connection pair at 168.
		/// </summary>
		[JsonIgnore]
		public umsrBlockConnection Dec_Left_Connection { get; set; } = new umsrBlockConnection
		{
			DataType = BlockConnectionDataTyp.float_type,
			DefaultValue = "100",
			ShowDiagramLine = false,
			Desc = valleLia.Resources.API_Strings.BF_digital_out__STEPPERCL_MOTOR__nin__DEC_LEFT__Desc,
			BindingVar = "dec_left_var",
			BindingConnectionVar = "Dec_Left_Connection",
			InIndex = 14,
			IsIn = true,
			Label = "dec left",
			conection_mem_offset_addr = 168,
			var_mem_offset_addr = 104,
			ConID = 41
		};
		/// <summary>
		/// Float at offset 108 with default 1000, valsel 15. WriteInValaue uses
		/// speed_freq_var_memaddr, which holds the same 108.
		/// </summary>
		[JsonIgnore]
		public umsrBlockConnection Speed_Freq_Connection { get; set; } = new umsrBlockConnection
		{
			DataType = BlockConnectionDataTyp.float_type,
			DefaultValue = "1000",
			ShowDiagramLine = false,
			Desc = valleLia.Resources.API_Strings.BF_digital_out__STEPPERCL_MOTOR__nin__SPEED_FREQ__Desc,
			BindingVar = "speed_freq_var",
			BindingConnectionVar = "Speed_Freq_Connection",
			InIndex = 15,
			IsIn = true,
			Label = "speed Freq",
			conection_mem_offset_addr = 170,
			var_mem_offset_addr = 108,
			ConID = 42
		};
		/// <summary>
		/// This is the last numeric input: int at offset 112, valsel 16. Its
		/// conection_mem_offset_addr of 172 is 140 + 2 * 16, so the pair area for all 17 inputs
		/// runs from 140 to 173, 34 bytes, directly after the value area ending at 139.
		/// </summary>
		[JsonIgnore]
		public umsrBlockConnection Steps_Connection { get; set; } = new umsrBlockConnection
		{
			DataType = BlockConnectionDataTyp.int_type,
			DefaultValue = "1000",
			ShowDiagramLine = false,
			Desc = valleLia.Resources.API_Strings.BF_digital_out__STEPPERCL_MOTOR__nin__STEPS__Desc,
			BindingVar = "steps_var",
			BindingConnectionVar = "Steps_Connection",
			InIndex = 16,
			IsIn = true,
			Label = "steps",
			conection_mem_offset_addr = 172,
			var_mem_offset_addr = 112,
			ConID = 43
		};
		/// <summary>
		/// Output descriptors carry no conection_mem_offset_addr. InIndex and ConID equal the bit
		/// number in DigiStateOut and the valsel GetConValue answers for it, which is bit 0 here.
		/// </summary>
		[JsonIgnore]
		public umsrBlockConnection DISABLED_OutConnection { get; set; } = new umsrBlockConnection
		{
			DataType = BlockConnectionDataTyp.dig_type,
			DefaultValue = "0",
			Desc = valleLia.Resources.API_Strings.BF_digital_out__STEPPERCL_MOTOR__dout__DISABLED_Desc,
			BindingVar = "DigiStateOut_Bit0",
			BindingConnectionVar = "DISABLED_OutConnection",
			InIndex = 0,
			IsIn = false,
			Label = "DISABLED",
			var_mem_offset_addr = 60,
			ConID = 0
		};
		/// <summary>
		/// IsNot marks an inverted output. Each one uses its plain output's index plus 16 (0 + 16
		/// here), and GetConValue reads the same DigiStateOut bit with the result negated. The
		/// label is empty and CanInSet is true.
		/// </summary>
		[JsonIgnore]
		public umsrBlockConnection NotDISABLED_Connection { get; set; } = new umsrBlockConnection
		{
			DataType = BlockConnectionDataTyp.dig_type,
			DefaultValue = "0",
			Desc = "Inverted: " + valleLia.Resources.API_Strings.BF_digital_out__STEPPERCL_MOTOR__dout__DISABLED_Desc,
			ShowDiagramLine = false,
			IsNot = true,
			BindingVar = "DigiStateOut_Bit16",
			BindingConnectionVar = "NotDISABLED_OutConnection",
			CanInSet = true,
			InIndex = 16,
			IsIn = false,
			Label = "",
			var_mem_offset_addr = 60,
			ConID = 16
		};
		/// <summary>
		/// Bit 1 of DigiStateOut, mask 0x0002, valsel 1. Its inverted twin follows at 17.
		/// </summary>
		[JsonIgnore]
		public umsrBlockConnection IDLE_OutConnection { get; set; } = new umsrBlockConnection
		{
			DataType = BlockConnectionDataTyp.dig_type,
			DefaultValue = "0",
			Desc = valleLia.Resources.API_Strings.BF_digital_out__STEPPERCL_MOTOR__dout__IDLE_Desc,
			ShowDiagramLine = false,
			BindingVar = "DigiStateOut_Bit1",
			BindingConnectionVar = "IDLE_OutConnection",
			InIndex = 1,
			IsIn = false,
			Label = "IDLE",
			var_mem_offset_addr = 60,
			ConID = 1
		};
		/// <summary>
		/// Valsel 17, the inverse of bit 1. With DigiStateOut 0x0002 the plain output reads true
		/// and this one false.
		/// </summary>
		[JsonIgnore]
		public umsrBlockConnection NotIDLE_Connection { get; set; } = new umsrBlockConnection
		{
			DataType = BlockConnectionDataTyp.dig_type,
			DefaultValue = "0",
			Desc = "Inverted: " + valleLia.Resources.API_Strings.BF_digital_out__STEPPERCL_MOTOR__dout__IDLE_Desc,
			ShowDiagramLine = false,
			IsNot = true,
			BindingVar = "DigiStateOut_Bit17",
			BindingConnectionVar = "NotIDLE_OutConnection",
			CanInSet = true,
			InIndex = 17,
			IsIn = false,
			Label = "",
			var_mem_offset_addr = 60,
			ConID = 17
		};
		/// <summary>
		/// Bit 2 of DigiStateOut, mask 0x0004, valsel 2, inverted twin at 18.
		/// </summary>
		[JsonIgnore]
		public umsrBlockConnection ACC_OutConnection { get; set; } = new umsrBlockConnection
		{
			DataType = BlockConnectionDataTyp.dig_type,
			DefaultValue = "0",
			Desc = valleLia.Resources.API_Strings.BF_digital_out__STEPPERCL_MOTOR__dout__ACC_Desc,
			ShowDiagramLine = false,
			BindingVar = "DigiStateOut_Bit2",
			BindingConnectionVar = "ACC_OutConnection",
			InIndex = 2,
			IsIn = false,
			Label = "ACC",
			var_mem_offset_addr = 60,
			ConID = 2
		};
		/// <summary>
		/// Valsel 18, the inverse of bit 2.
		/// </summary>
		[JsonIgnore]
		public umsrBlockConnection NotACC_Connection { get; set; } = new umsrBlockConnection
		{
			DataType = BlockConnectionDataTyp.dig_type,
			DefaultValue = "0",
			Desc = "Inverted: " + valleLia.Resources.API_Strings.BF_digital_out__STEPPERCL_MOTOR__dout__ACC_Desc,
			ShowDiagramLine = false,
			IsNot = true,
			BindingVar = "DigiStateOut_Bit18",
			BindingConnectionVar = "NotACC_OutConnection",
			CanInSet = true,
			InIndex = 18,
			IsIn = false,
			Label = "",
			var_mem_offset_addr = 60,
			ConID = 18
		};
		/// <summary>
		/// Bit 3 of DigiStateOut, mask 0x0008, valsel 3, inverted twin at 19.
		/// </summary>
		[JsonIgnore]
		public umsrBlockConnection RUN_OutConnection { get; set; } = new umsrBlockConnection
		{
			DataType = BlockConnectionDataTyp.dig_type,
			DefaultValue = "0",
			Desc = valleLia.Resources.API_Strings.BF_digital_out__STEPPERCL_MOTOR__dout__RUN_Desc,
			ShowDiagramLine = false,
			BindingVar = "DigiStateOut_Bit3",
			BindingConnectionVar = "RUN_OutConnection",
			InIndex = 3,
			IsIn = false,
			Label = "RUN",
			var_mem_offset_addr = 60,
			ConID = 3
		};
		/// <summary>
		/// Valsel 19, the inverse of bit 3.
		/// </summary>
		[JsonIgnore]
		public umsrBlockConnection NotRUN_Connection { get; set; } = new umsrBlockConnection
		{
			DataType = BlockConnectionDataTyp.dig_type,
			DefaultValue = "0",
			Desc = "Inverted: " + valleLia.Resources.API_Strings.BF_digital_out__STEPPERCL_MOTOR__dout__RUN_Desc,
			ShowDiagramLine = false,
			IsNot = true,
			BindingVar = "DigiStateOut_Bit19",
			BindingConnectionVar = "NotRUN_OutConnection",
			CanInSet = true,
			InIndex = 19,
			IsIn = false,
			Label = "",
			var_mem_offset_addr = 60,
			ConID = 19
		};
		/// <summary>
		/// Bit 4 of DigiStateOut, mask 0x0010, valsel 4, inverted twin at 20.
		/// </summary>
		[JsonIgnore]
		public umsrBlockConnection DEC_OutConnection { get; set; } = new umsrBlockConnection
		{
			DataType = BlockConnectionDataTyp.dig_type,
			DefaultValue = "0",
			Desc = valleLia.Resources.API_Strings.BF_digital_out__STEPPERCL_MOTOR__dout__DEC_Desc,
			ShowDiagramLine = false,
			BindingVar = "DigiStateOut_Bit4",
			BindingConnectionVar = "DEC_OutConnection",
			InIndex = 4,
			IsIn = false,
			Label = "DEC",
			var_mem_offset_addr = 60,
			ConID = 4
		};
		/// <summary>
		/// Valsel 20, the inverse of bit 4.
		/// </summary>
		[JsonIgnore]
		public umsrBlockConnection NotDEC_Connection { get; set; } = new umsrBlockConnection
		{
			DataType = BlockConnectionDataTyp.dig_type,
			DefaultValue = "0",
			Desc = "Inverted: " + valleLia.Resources.API_Strings.BF_digital_out__STEPPERCL_MOTOR__dout__DEC_Desc,
			ShowDiagramLine = false,
			IsNot = true,
			BindingVar = "DigiStateOut_Bit20",
			BindingConnectionVar = "NotDEC_OutConnection",
			CanInSet = true,
			InIndex = 20,
			IsIn = false,
			Label = "",
			var_mem_offset_addr = 60,
			ConID = 20
		};
		/// <summary>
		/// Bit 5 of DigiStateOut, mask 0x0020, valsel 5, inverted twin at 21.
		/// </summary>
		[JsonIgnore]
		public umsrBlockConnection REF_OutConnection { get; set; } = new umsrBlockConnection
		{
			DataType = BlockConnectionDataTyp.dig_type,
			DefaultValue = "0",
			Desc = valleLia.Resources.API_Strings.BF_digital_out__STEPPERCL_MOTOR__dout__REF_Desc,
			ShowDiagramLine = false,
			BindingVar = "DigiStateOut_Bit5",
			BindingConnectionVar = "REF_OutConnection",
			InIndex = 5,
			IsIn = false,
			Label = "REF",
			var_mem_offset_addr = 60,
			ConID = 5
		};
		/// <summary>
		/// Valsel 21, the inverse of bit 5.
		/// </summary>
		[JsonIgnore]
		public umsrBlockConnection NotREF_Connection { get; set; } = new umsrBlockConnection
		{
			DataType = BlockConnectionDataTyp.dig_type,
			DefaultValue = "0",
			Desc = "Inverted: " + valleLia.Resources.API_Strings.BF_digital_out__STEPPERCL_MOTOR__dout__REF_Desc,
			ShowDiagramLine = false,
			IsNot = true,
			BindingVar = "DigiStateOut_Bit21",
			BindingConnectionVar = "NotREF_OutConnection",
			CanInSet = true,
			InIndex = 21,
			IsIn = false,
			Label = "",
			var_mem_offset_addr = 60,
			ConID = 21
		};
		/// <summary>
		/// Bit 6 of DigiStateOut, mask 0x0040, valsel 6, inverted twin at 22.
		/// </summary>
		[JsonIgnore]
		public umsrBlockConnection PED_OutConnection { get; set; } = new umsrBlockConnection
		{
			DataType = BlockConnectionDataTyp.dig_type,
			DefaultValue = "0",
			Desc = valleLia.Resources.API_Strings.BF_digital_out__STEPPERCL_MOTOR__dout__PED_Desc,
			ShowDiagramLine = false,
			BindingVar = "DigiStateOut_Bit6",
			BindingConnectionVar = "PED_OutConnection",
			InIndex = 6,
			IsIn = false,
			Label = "PED",
			var_mem_offset_addr = 60,
			ConID = 6
		};
		/// <summary>
		/// Valsel 22, the inverse of bit 6.
		/// </summary>
		[JsonIgnore]
		public umsrBlockConnection NotPED_Connection { get; set; } = new umsrBlockConnection
		{
			DataType = BlockConnectionDataTyp.dig_type,
			DefaultValue = "0",
			Desc = "Inverted: " + valleLia.Resources.API_Strings.BF_digital_out__STEPPERCL_MOTOR__dout__PED_Desc,
			ShowDiagramLine = false,
			IsNot = true,
			BindingVar = "DigiStateOut_Bit22",
			BindingConnectionVar = "NotPED_OutConnection",
			CanInSet = true,
			InIndex = 22,
			IsIn = false,
			Label = "",
			var_mem_offset_addr = 60,
			ConID = 22
		};
		/// <summary>
		/// Bit 7 of DigiStateOut, mask 0x0080, valsel 7, inverted twin at 23.
		/// </summary>
		[JsonIgnore]
		public umsrBlockConnection ALM_OutConnection { get; set; } = new umsrBlockConnection
		{
			DataType = BlockConnectionDataTyp.dig_type,
			DefaultValue = "0",
			Desc = valleLia.Resources.API_Strings.BF_digital_out__STEPPERCL_MOTOR__dout__ALM_Desc,
			ShowDiagramLine = false,
			BindingVar = "DigiStateOut_Bit7",
			BindingConnectionVar = "ALM_OutConnection",
			InIndex = 7,
			IsIn = false,
			Label = "ALM",
			var_mem_offset_addr = 60,
			ConID = 7
		};
		/// <summary>
		/// Valsel 23, the inverse of bit 7.
		/// </summary>
		[JsonIgnore]
		public umsrBlockConnection NotALM_Connection { get; set; } = new umsrBlockConnection
		{
			DataType = BlockConnectionDataTyp.dig_type,
			DefaultValue = "0",
			Desc = "Inverted: " + valleLia.Resources.API_Strings.BF_digital_out__STEPPERCL_MOTOR__dout__ALM_Desc,
			ShowDiagramLine = false,
			IsNot = true,
			BindingVar = "DigiStateOut_Bit23",
			BindingConnectionVar = "NotALM_OutConnection",
			CanInSet = true,
			InIndex = 23,
			IsIn = false,
			Label = "",
			var_mem_offset_addr = 60,
			ConID = 23
		};
		/// <summary>
		/// Bit 8 of DigiStateOut, mask 0x0100, is the first output above the low byte. Its valsel
		/// is 8 and its inverted twin is at 24.
		/// </summary>
		[JsonIgnore]
		public umsrBlockConnection Dir_OutConnection { get; set; } = new umsrBlockConnection
		{
			DataType = BlockConnectionDataTyp.dig_type,
			DefaultValue = "0",
			Desc = valleLia.Resources.API_Strings.BF_digital_out__STEPPERCL_MOTOR__dout__DIR_Desc,
			ShowDiagramLine = false,
			BindingVar = "DigiStateOut_Bit8",
			BindingConnectionVar = "Dir_OutConnection",
			InIndex = 8,
			IsIn = false,
			Label = "Dir",
			var_mem_offset_addr = 60,
			ConID = 8
		};
		/// <summary>
		/// Valsel 24, the inverse of bit 8.
		/// </summary>
		[JsonIgnore]
		public umsrBlockConnection NotDir_Connection { get; set; } = new umsrBlockConnection
		{
			DataType = BlockConnectionDataTyp.dig_type,
			DefaultValue = "0",
			Desc = "Inverted: " + valleLia.Resources.API_Strings.BF_digital_out__STEPPERCL_MOTOR__dout__DIR_Desc,
			ShowDiagramLine = false,
			IsNot = true,
			BindingVar = "DigiStateOut_Bit24",
			BindingConnectionVar = "NotDir_OutConnection",
			CanInSet = true,
			InIndex = 24,
			IsIn = false,
			Label = "",
			var_mem_offset_addr = 60,
			ConID = 24
		};
		/// <summary>
		/// Bit 9 of DigiStateOut, mask 0x0200, is the highest output bit the block exposes. Its
		/// valsel is 9 and its inverted twin is at 25.
		/// </summary>
		[JsonIgnore]
		public umsrBlockConnection Autoref_OutConnection { get; set; } = new umsrBlockConnection
		{
			DataType = BlockConnectionDataTyp.dig_type,
			DefaultValue = "0",
			Desc = valleLia.Resources.API_Strings.BF_digital_out__STEPPERCL_MOTOR__dout__AUTOREF_Desc,
			ShowDiagramLine = false,
			BindingVar = "DigiStateOut_Bit9",
			BindingConnectionVar = "Autoref_OutConnection",
			InIndex = 9,
			IsIn = false,
			Label = "AutoRef",
			var_mem_offset_addr = 60,
			ConID = 9
		};
		/// <summary>
		/// Valsel 25 is the last inverted output. GetConValue answers no valsel between 10 and 15
		/// or between 26 and 34, and returns false for them.
		/// </summary>
		[JsonIgnore]
		public umsrBlockConnection NotAutoref_Connection { get; set; } = new umsrBlockConnection
		{
			DataType = BlockConnectionDataTyp.dig_type,
			DefaultValue = "0",
			Desc = "Inverted: " + valleLia.Resources.API_Strings.BF_digital_out__STEPPERCL_MOTOR__dout__AUTOREF_Desc,
			ShowDiagramLine = false,
			IsNot = true,
			BindingVar = "DigiStateOut_Bit25",
			BindingConnectionVar = "NotAutoref_OutConnection",
			CanInSet = true,
			InIndex = 25,
			IsIn = false,
			Label = "",
			var_mem_offset_addr = 60,
			ConID = 25
		};
		/// <summary>
		/// Shares BindingVar ref_freq_var and offset 80 with the ref freq input. Reading output
		/// valsel 35 therefore returns the parameter value itself, as GetConValue does with
		/// ref_freq_var.
		/// </summary>
		[JsonIgnore]
		public umsrBlockConnection Ref_Freq_OutConnection { get; set; } = new umsrBlockConnection
		{
			DataType = BlockConnectionDataTyp.float_type,
			DefaultValue = "100",
			BindingConnectionVar = "Ref_Freq_OutConnection",
			Desc = valleLia.Resources.API_Strings.BF_digital_out__STEPPERCL_MOTOR__nout__REF_FREQ__Desc,
			BindingVar = "ref_freq_var",
			InIndex = 35,
			IsIn = true,
			Label = "ref freq",
			var_mem_offset_addr = 80,
			ConID = 35
		};
		/// <summary>
		/// Output valsel 36 reads the same ref_offset_var as the ref offset input, at offset 84.
		/// </summary>
		[JsonIgnore]
		public umsrBlockConnection Ref_Offset_OutConnection { get; set; } = new umsrBlockConnection
		{
			DataType = BlockConnectionDataTyp.int_type,
			DefaultValue = "0",
			BindingConnectionVar = "Ref_Offset_OutConnection",
			Desc = valleLia.Resources.API_Strings.BF_digital_out__STEPPERCL_MOTOR__nout__REF_OFFSET__Desc,
			ShowDiagramLine = false,
			BindingVar = "ref_offset_var",
			InIndex = 36,
			IsIn = true,
			Label = "ref offset",
			var_mem_offset_addr = 84,
			ConID = 36
		};
		/// <summary>
		/// Float at offset 116, valsel 44. It is also the first line of GetBlockValueText.
		/// </summary>
		[JsonIgnore]
		public umsrBlockConnection Current_Speed_Freq__OutConnection { get; set; } = new umsrBlockConnection
		{
			DataType = BlockConnectionDataTyp.float_type,
			DefaultValue = "0",
			BindingConnectionVar = "Current_Speed_Freq__OutConnection",
			Desc = valleLia.Resources.API_Strings.BF_digital_out__STEPPERCL_MOTOR__nout__CURRENT_SPEED_FREQ___Desc,
			ShowDiagramLine = false,
			BindingVar = "current_speed_freq__var",
			InIndex = 44,
			IsIn = true,
			Label = "current speed Freq ",
			var_mem_offset_addr = 116,
			ConID = 44
		};
		/// <summary>
		/// Float at offset 120, valsel 45.
		/// </summary>
		[JsonIgnore]
		public umsrBlockConnection Current_Speed_Umin_OutConnection { get; set; } = new umsrBlockConnection
		{
			DataType = BlockConnectionDataTyp.float_type,
			DefaultValue = "0",
			BindingConnectionVar = "Current_Speed_Umin_OutConnection",
			Desc = valleLia.Resources.API_Strings.BF_digital_out__STEPPERCL_MOTOR__nout__CURRENT_SPEED_UMIN__Desc,
			ShowDiagramLine = false,
			BindingVar = "current_speed_umin_var",
			InIndex = 45,
			IsIn = true,
			Label = "current speed Umin",
			var_mem_offset_addr = 120,
			ConID = 45
		};
		/// <summary>
		/// Float at offset 124, valsel 46.
		/// </summary>
		[JsonIgnore]
		public umsrBlockConnection Stepangle__OutConnection { get; set; } = new umsrBlockConnection
		{
			DataType = BlockConnectionDataTyp.float_type,
			DefaultValue = "0",
			BindingConnectionVar = "Stepangle__OutConnection",
			Desc = valleLia.Resources.API_Strings.BF_digital_out__STEPPERCL_MOTOR__nout__STEPANGLE___Desc,
			ShowDiagramLine = false,
			BindingVar = "stepangle__var",
			InIndex = 46,
			IsIn = true,
			Label = "stepAngle ",
			var_mem_offset_addr = 124,
			ConID = 46
		};
		/// <summary>
		/// Int at offset 128, valsel 47. It is also the second line of GetBlockValueText.
		/// </summary>
		[JsonIgnore]
		public umsrBlockConnection Step_Counter_OutConnection { get; set; } = new umsrBlockConnection
		{
			DataType = BlockConnectionDataTyp.int_type,
			DefaultValue = "0",
			BindingConnectionVar = "Step_Counter_OutConnection",
			Desc = valleLia.Resources.API_Strings.BF_digital_out__STEPPERCL_MOTOR__nout__STEP_COUNTER__Desc,
			ShowDiagramLine = false,
			BindingVar = "step_counter_var",
			InIndex = 47,
			IsIn = true,
			Label = "step counter",
			var_mem_offset_addr = 128,
			ConID = 47
		};
		/// <summary>
		/// The intern settings are one-byte int8 values at offsets 132 to 135 and are editable
		/// (CanEdit true). Each string DefaultValue ("36" to "39") matches the sbyte initializer
		/// and the value SetDefaults assigns. These descriptors go into InternVariableList, not the
		/// connector arrays.
		/// </summary>
		[JsonIgnore]
		public umsrInternVarDesc En_Out_Pin_InternVarDesc { get; set; } = new umsrInternVarDesc
		{
			DataType = BlockConnectionDataTyp.int8_type,
			DefaultValue = "36",
			BindingConnectionVar = "En_Out_Pin_InternVarDesc",
			Desc = valleLia.Resources.API_Strings.BF_digital_out__STEPPERCL_MOTOR__setting__EN_OUT_PIN__Desc,
			BindingVar = "en_out_pin_var",
			CanEdit = true,
			Label = "en_out_pin"
		};
		[JsonIgnore]
		public umsrInternVarDesc Dir_Out_Pin_InternVarDesc { get; set; } = new umsrInternVarDesc
		{
			DataType = BlockConnectionDataTyp.int8_type,
			DefaultValue = "37",
			BindingConnectionVar = "Dir_Out_Pin_InternVarDesc",
			Desc = valleLia.Resources.API_Strings.BF_digital_out__STEPPERCL_MOTOR__setting__DIR_OUT_PIN__Desc,
			BindingVar = "dir_out_pin_var",
			CanEdit = true,
			Label = "dir_out_pin"
		};
		[JsonIgnore]
		public umsrInternVarDesc Alm_In_Pin_InternVarDesc { get; set; } = new umsrInternVarDesc
		{
			DataType = BlockConnectionDataTyp.int8_type,
			DefaultValue = "38",
			BindingConnectionVar = "Alm_In_Pin_InternVarDesc",
			Desc = valleLia.Resources.API_Strings.BF_digital_out__STEPPERCL_MOTOR__setting__ALM_IN_PIN__Desc,
			BindingVar = "alm_in_pin_var",
			CanEdit = true,
			Label = "alm_in_pin"
		};
		[JsonIgnore]
		public umsrInternVarDesc Ped_In_Pin_InternVarDesc { get; set; } = new umsrInternVarDesc
		{
			DataType = BlockConnectionDataTyp.int8_type,
			DefaultValue = "39",
			BindingConnectionVar = "Ped_In_Pin_InternVarDesc",
			Desc = valleLia.Resources.API_Strings.BF_digital_out__STEPPERCL_MOTOR__setting__PED_IN_PIN__Desc,
			BindingVar = "ped_in_pin_var",
			CanEdit = true,
			Label = "ped_in_pin"
		};
		/// <summary>
		/// A uint32 at offset 136 that is not editable and has an empty Desc. Its value changes
		/// through InitBlockDetails, BlockDataDetailsUpdate or the stepcnt_var setter.
		/// </summary>
		[JsonIgnore]
		public umsrInternVarDesc Stepcnt_InternVarDesc { get; set; } = new umsrInternVarDesc
		{
			DataType = BlockConnectionDataTyp.uint32_type,
			DefaultValue = "0",
			BindingConnectionVar = "Stepcnt_InternVarDesc",
			Desc = "",
			BindingVar = "stepcnt_var",
			CanEdit = false,
			Label = "stepcnt"
		};
		/// <summary>
		/// Each value field is followed by a public memaddr field with its offset. WriteInValaue
		/// reads these memaddr fields, while the property setters and Category attributes repeat
		/// the same numbers as literals. Changing an offset therefore means editing the field, the
		/// setter, the attribute and the descriptor's var_mem_offset_addr together.
		/// </summary>
		private float _ref_freq_var = 100F;

		public int ref_freq_var_memaddr = 80;

		public int ref_offset_var_memaddr = 84;
		private int _steppsu_var = 1000;

		public int steppsu_var_memaddr = 88;
		private float _acc_right_var = 100F;

		public int acc_right_var_memaddr = 92;
		private float _acc_left_var = 100F;

		public int acc_left_var_memaddr = 96;
		private float _dec_right_var = 100F;

		public int dec_right_var_memaddr = 100;
		private float _dec_left_var = 100F;

		public int dec_left_var_memaddr = 104;
		private float _speed_freq_var = 1000F;

		public int speed_freq_var_memaddr = 108;
		private int _steps_var = 1000;

		public int steps_var_memaddr = 112;

		public int current_speed_freq__var_memaddr = 116;

		public int current_speed_umin_var_memaddr = 120;

		public int stepangle__var_memaddr = 124;

		public int step_counter_var_memaddr = 128;
		/// <summary>
		/// Pin fields are sbyte but travel as single bytes. GetBlockDetails casts them to byte and
		/// InitBlockDetails casts back, so -1 is stored as 0xFF and restored as -1.
		/// </summary>
		private sbyte _en_out_pin_var = 36;

		public int en_out_pin_var_memaddr = 132;
		private sbyte _dir_out_pin_var = 37;

		public int dir_out_pin_var_memaddr = 133;
		private sbyte _alm_in_pin_var = 38;

		public int alm_in_pin_var_memaddr = 134;
		private sbyte _ped_in_pin_var = 39;

		public int ped_in_pin_var_memaddr = 135;

		public int stepcnt_var_memaddr = 136;

        #endregion
		/// <summary>
		/// Sets no Id before SetDefaults, so any Id-based address computed during SetDefaults uses
		/// the Id the base constructor left.
		/// </summary>
		public umsrBlock_Digital_Out_Steppercl_Motor(umsrDevice dev) : base(dev)
        {
            SetDefaults(); 
        }

        /// <summary>
        /// Id is assigned before SetDefaults, so the Id * 200 addresses used by the setters and
        /// InitByExtCode refer to this block.
        /// </summary>
        public umsrBlock_Digital_Out_Steppercl_Motor(umsrDevice dev, byte id, int ExtCode = 0) : base(dev)
        {
            Id = id;
            SetDefaults();
			// SetDefaults has already called InitByExtCode with the previous ExtCode. The call
			// after this assignment is the one that applies the code passed in.
			MetaInfo.ExtCode = ExtCode;
            InitByExtCode();//init by ExtCode
        }

        /// <summary>
        /// Runs SetDefaults before BlockInit. The BlockId/ValSel reset done by InitConnektionLists
        /// therefore happens first, and anything BlockInit sets on the connectors is not wiped
        /// afterwards.
        /// </summary>
        public umsrBlock_Digital_Out_Steppercl_Motor(umsrDevice dev, byte id, byte[] ba) : base(dev)
        {
            Id = id;
            SetDefaults();
            BlockInit(id, ba);
            InitByExtCode();//init by ExtCode
        }

        /// <summary>
        /// initialize the values of the block
        /// </summary>
        public override void SetDefaults()
        {
            // May run again after construction. It assigns every parameter through its property
            // setter. Because setters skip equal values and otherwise pass the new value to
            // umsr_BlockSetBlockConfig, a fresh object sends nothing, but a live block with
            // Device.commands set writes each changed parameter back. It also rebuilds the
            // connector arrays, dropping existing BlockId/ValSel wiring.
            UseGPIOPin = true;
			GPIOPinDesc = "GPIO-Nr für den Pulse-Ausgang ";
			DataLength = 80;
            BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_DIGITAL_OUT;
			BlockName = API_Strings.BFGroup__digital_out__Name;
			BlockLabel = "dO";
			BlockDesc = API_Strings.BFGroup__digital_out__Desc;
			FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_DIGITAL_OUT_STEPPERCL_MOTOR;
			Name = API_Strings.BF_digital_out__STEPPERCL_MOTOR__Name;
			Desc = API_Strings.BF_digital_out__STEPPERCL_MOTOR__Desc;
			Label = "StCLM";
			SymbolFile = "block_image/stepper.png";
			SymbolFileOrg = "block_image/stepper.png";
			ValueVataTyp = 30664;
			IsRealIO = true;
			MetaInfo.Format = 2;
			MetaInfo.Name = valleLia.Resources.API_Strings.BF_digital_out__STEPPERCL_MOTOR__DefaultName;
			MetaInfo.PosX = 0;
			MetaInfo.PosY = 0;
			MetaInfo.ImgAlt = 0;
			MetaInfo.SizeY = 100;
			MetaInfo.Unit = "";
			MetaInfo.Setting = 0xFFFF;
            // ParamBitField is created only once and reused on later calls. Param is then zeroed
            // and AllPropertychanged is raised so anything bound to the bit field refreshes.
            if (ParamBitField == null)
			{
				ParamBitField = new Param_Digital_Out_Steppercl_MotorClass(this);
			}
			Param = 0;
			ParamBitField?.AllPropertychanged();
			DigiStateIn = 0;
			DigiStateIn = 0;
			// Defaults go through the properties rather than the backing fields, so change
			// notifications and any needed writes happen. Each literal here must equal the
			// corresponding field initializer and the descriptor DefaultValue.
			ref_freq_var = 100F;
			ref_offset_var = 0;
			steppsu_var = 1000;
			acc_right_var = 100F;
			acc_left_var = 100F;
			dec_right_var = 100F;
			dec_left_var = 100F;
			speed_freq_var = 1000F;
			steps_var = 1000;
			current_speed_freq__var = 0F;
			current_speed_umin_var = 0F;
			stepangle__var = 0F;
			step_counter_var = 0;
			en_out_pin_var = 36;
			dir_out_pin_var = 37;
			alm_in_pin_var = 38;
			ped_in_pin_var = 39;
			stepcnt_var = 0;
			// The connector arrays are rebuilt before InitByExtCode runs, so that step sees
			// complete descriptors and default values.
			InitConnektionLists();
            InitByExtCode();//init by ExtCode

        }

        /// <summary>
        /// Reads a block record starting at pos and leaves pos after it. The value area is 13
        /// four-byte fields, four pin bytes and the uint32 stepcnt: 60 bytes in the order of
        /// offsets 80 to 139. After that come 17 BlockId/ValSel pairs (34 bytes) in
        /// InConnectionList order, 94 bytes in total. Only backing fields are written, with no
        /// notifications and no calls to umsr_BlockSetBlockConfig. A buffer shorter than pos + 94
        /// throws.
        /// </summary>
        public override void InitBlockDetails(byte id, byte[] ba, ref int pos)
        {
			_ref_freq_var = BitConverter.ToSingle(ba, pos);
						pos += 4;
						
			_ref_offset_var = BitConverter.ToInt32(ba, pos);
						pos += 4;
						
			_steppsu_var = BitConverter.ToInt32(ba, pos);
						pos += 4;
						
			_acc_right_var = BitConverter.ToSingle(ba, pos);
						pos += 4;
						
			_acc_left_var = BitConverter.ToSingle(ba, pos);
						pos += 4;
						
			_dec_right_var = BitConverter.ToSingle(ba, pos);
						pos += 4;
						
			_dec_left_var = BitConverter.ToSingle(ba, pos);
						pos += 4;
						
			_speed_freq_var = BitConverter.ToSingle(ba, pos);
						pos += 4;
						
			_steps_var = BitConverter.ToInt32(ba, pos);
						pos += 4;
						
			_current_speed_freq__var = BitConverter.ToSingle(ba, pos);
						pos += 4;
						
			_current_speed_umin_var = BitConverter.ToSingle(ba, pos);
						pos += 4;
						
			_stepangle__var = BitConverter.ToSingle(ba, pos);
						pos += 4;
						
			_step_counter_var = BitConverter.ToInt32(ba, pos);
						pos += 4;
						
			// Each pin is one raw byte reinterpreted as sbyte: 0x24 gives 36, 0xFF gives -1.
			_en_out_pin_var = (sbyte)ba[pos];
						pos += 1;
						
			_dir_out_pin_var = (sbyte)ba[pos];
						pos += 1;
						
			_alm_in_pin_var = (sbyte)ba[pos];
						pos += 1;
						
			_ped_in_pin_var = (sbyte)ba[pos];
						pos += 1;
						
			_stepcnt_var = BitConverter.ToUInt32(ba, pos);
						pos += 4;
						
			// The pairs follow the same input order as InitConnektionLists and GetBlockDetails:
			// enable first, steps last. Reordering one of the three breaks the round trip.
			Enable_Connection.BlockId = ba[pos];
            pos += 1;
            Enable_Connection.ValSel = ba[pos];
            pos += 1;
			Dir_Connection.BlockId = ba[pos];
            pos += 1;
            Dir_Connection.ValSel = ba[pos];
            pos += 1;
			Cont_Run_Connection.BlockId = ba[pos];
            pos += 1;
            Cont_Run_Connection.ValSel = ba[pos];
            pos += 1;
			Motion_Connection.BlockId = ba[pos];
            pos += 1;
            Motion_Connection.ValSel = ba[pos];
            pos += 1;
			Motion_Back_Connection.BlockId = ba[pos];
            pos += 1;
            Motion_Back_Connection.ValSel = ba[pos];
            pos += 1;
			Do_Ref_Connection.BlockId = ba[pos];
            pos += 1;
            Do_Ref_Connection.ValSel = ba[pos];
            pos += 1;
			Ref_Ini_Connection.BlockId = ba[pos];
            pos += 1;
            Ref_Ini_Connection.ValSel = ba[pos];
            pos += 1;
			Counter_Reset_Connection.BlockId = ba[pos];
            pos += 1;
            Counter_Reset_Connection.ValSel = ba[pos];
            pos += 1;
			Ref_Freq_Connection.BlockId = ba[pos];
            pos += 1;
            Ref_Freq_Connection.ValSel = ba[pos];
            pos += 1;
			Ref_Offset_Connection.BlockId = ba[pos];
            pos += 1;
            Ref_Offset_Connection.ValSel = ba[pos];
            pos += 1;
			Steppsu_Connection.BlockId = ba[pos];
            pos += 1;
            Steppsu_Connection.ValSel = ba[pos];
            pos += 1;
			Acc_Right_Connection.BlockId = ba[pos];
            pos += 1;
            Acc_Right_Connection.ValSel = ba[pos];
            pos += 1;
			Acc_Left_Connection.BlockId = ba[pos];
            pos += 1;
            Acc_Left_Connection.ValSel = ba[pos];
            pos += 1;
			Dec_Right_Connection.BlockId = ba[pos];
            pos += 1;
            Dec_Right_Connection.ValSel = ba[pos];
            pos += 1;
			Dec_Left_Connection.BlockId = ba[pos];
            pos += 1;
            Dec_Left_Connection.ValSel = ba[pos];
            pos += 1;
			Speed_Freq_Connection.BlockId = ba[pos];
            pos += 1;
            Speed_Freq_Connection.ValSel = ba[pos];
            pos += 1;
			Steps_Connection.BlockId = ba[pos];
            pos += 1;
            Steps_Connection.ValSel = ba[pos];
            pos += 1;
		}

        // Update der internen Daten aus dem Telegramm für den UI-Daten-Refresh
        public override void BlockDataDetailsUpdate(byte[] ba, ref int pos)
        {
			// Reads only the 60-byte value area of the record, not the connection pairs, and
			// advances pos by 60. Each value is compared with its backing field and is assigned
			// and announced only when it differs. The setters are bypassed, so refreshed values
			// are never passed back to umsr_BlockSetBlockConfig. A NaN float never equals itself,
			// so it is reassigned and announced on every refresh.
			int int_val = 0;
			float float_val = 0f;
			sbyte int8_val = 0;
			UInt32 uint32_val = 0;
			// Abgefragte Variablen ...
			float_val = BitConverter.ToSingle(ba, pos);
							pos += 4;
			if (_ref_freq_var != float_val)
			{
				_ref_freq_var = float_val;
				OnPropertyChanged(new PropertyChangedEventArgs("ref_freq_var"));
			}
			int_val = BitConverter.ToInt32(ba, pos);
							pos += 4;
			if (_ref_offset_var != int_val)
			{
				_ref_offset_var = int_val;
				OnPropertyChanged(new PropertyChangedEventArgs("ref_offset_var"));
			}
			int_val = BitConverter.ToInt32(ba, pos);
							pos += 4;
			if (_steppsu_var != int_val)
			{
				_steppsu_var = int_val;
				OnPropertyChanged(new PropertyChangedEventArgs("steppsu_var"));
			}
			float_val = BitConverter.ToSingle(ba, pos);
							pos += 4;
			if (_acc_right_var != float_val)
			{
				_acc_right_var = float_val;
				OnPropertyChanged(new PropertyChangedEventArgs("acc_right_var"));
			}
			float_val = BitConverter.ToSingle(ba, pos);
							pos += 4;
			if (_acc_left_var != float_val)
			{
				_acc_left_var = float_val;
				OnPropertyChanged(new PropertyChangedEventArgs("acc_left_var"));
			}
			float_val = BitConverter.ToSingle(ba, pos);
							pos += 4;
			if (_dec_right_var != float_val)
			{
				_dec_right_var = float_val;
				OnPropertyChanged(new PropertyChangedEventArgs("dec_right_var"));
			}
			float_val = BitConverter.ToSingle(ba, pos);
							pos += 4;
			if (_dec_left_var != float_val)
			{
				_dec_left_var = float_val;
				OnPropertyChanged(new PropertyChangedEventArgs("dec_left_var"));
			}
			float_val = BitConverter.ToSingle(ba, pos);
							pos += 4;
			if (_speed_freq_var != float_val)
			{
				_speed_freq_var = float_val;
				OnPropertyChanged(new PropertyChangedEventArgs("speed_freq_var"));
			}
			int_val = BitConverter.ToInt32(ba, pos);
							pos += 4;
			if (_steps_var != int_val)
			{
				_steps_var = int_val;
				OnPropertyChanged(new PropertyChangedEventArgs("steps_var"));
			}
			float_val = BitConverter.ToSingle(ba, pos);
							pos += 4;
			if (_current_speed_freq__var != float_val)
			{
				_current_speed_freq__var = float_val;
				OnPropertyChanged(new PropertyChangedEventArgs("current_speed_freq__var"));
			}
			float_val = BitConverter.ToSingle(ba, pos);
							pos += 4;
			if (_current_speed_umin_var != float_val)
			{
				_current_speed_umin_var = float_val;
				OnPropertyChanged(new PropertyChangedEventArgs("current_speed_umin_var"));
			}
			float_val = BitConverter.ToSingle(ba, pos);
							pos += 4;
			if (_stepangle__var != float_val)
			{
				_stepangle__var = float_val;
				OnPropertyChanged(new PropertyChangedEventArgs("stepangle__var"));
			}
			int_val = BitConverter.ToInt32(ba, pos);
							pos += 4;
			if (_step_counter_var != int_val)
			{
				_step_counter_var = int_val;
				OnPropertyChanged(new PropertyChangedEventArgs("step_counter_var"));
			}
			// Pin bytes are reinterpreted as sbyte, as in InitBlockDetails, so a byte 0x80
			// compares as -128.
			int8_val = (sbyte)ba[pos];
							pos += 1;
			if (_en_out_pin_var != int8_val)
			{
				_en_out_pin_var = int8_val;
				OnPropertyChanged(new PropertyChangedEventArgs("en_out_pin_var"));
			}
			int8_val = (sbyte)ba[pos];
							pos += 1;
			if (_dir_out_pin_var != int8_val)
			{
				_dir_out_pin_var = int8_val;
				OnPropertyChanged(new PropertyChangedEventArgs("dir_out_pin_var"));
			}
			int8_val = (sbyte)ba[pos];
							pos += 1;
			if (_alm_in_pin_var != int8_val)
			{
				_alm_in_pin_var = int8_val;
				OnPropertyChanged(new PropertyChangedEventArgs("alm_in_pin_var"));
			}
			int8_val = (sbyte)ba[pos];
							pos += 1;
			if (_ped_in_pin_var != int8_val)
			{
				_ped_in_pin_var = int8_val;
				OnPropertyChanged(new PropertyChangedEventArgs("ped_in_pin_var"));
			}
			uint32_val = BitConverter.ToUInt32(ba, pos);
							pos += 4;
			if (_stepcnt_var != uint32_val)
			{
				_stepcnt_var = uint32_val;
				OnPropertyChanged(new PropertyChangedEventArgs("stepcnt_var"));
			}
			
        }

        // die internen Daten des Blocks in die Datenstruktur byteArray für den Download holen
        public override void GetBlockDetails(byte id, byte[] ba, ref int pos)
        {          
		
			// Writes the same 94-byte record that InitBlockDetails reads, in the same order, so a
			// record written here and read back restores every value and connection pair. The ba
			// buffer must have room for pos + 94 bytes, or Buffer.BlockCopy or the indexer throws.
			// Values come from the property getters, which return the backing fields unchanged.
			byte[] oneFieldBuff = BitConverter.GetBytes(ref_freq_var);
            Buffer.BlockCopy(oneFieldBuff, 0, ba, pos, oneFieldBuff.Length); pos += 4;
			oneFieldBuff = BitConverter.GetBytes(ref_offset_var);
            Buffer.BlockCopy(oneFieldBuff, 0, ba, pos, oneFieldBuff.Length); pos += 4;
			oneFieldBuff = BitConverter.GetBytes(steppsu_var);
            Buffer.BlockCopy(oneFieldBuff, 0, ba, pos, oneFieldBuff.Length); pos += 4;
			oneFieldBuff = BitConverter.GetBytes(acc_right_var);
            Buffer.BlockCopy(oneFieldBuff, 0, ba, pos, oneFieldBuff.Length); pos += 4;
			oneFieldBuff = BitConverter.GetBytes(acc_left_var);
            Buffer.BlockCopy(oneFieldBuff, 0, ba, pos, oneFieldBuff.Length); pos += 4;
			oneFieldBuff = BitConverter.GetBytes(dec_right_var);
            Buffer.BlockCopy(oneFieldBuff, 0, ba, pos, oneFieldBuff.Length); pos += 4;
			oneFieldBuff = BitConverter.GetBytes(dec_left_var);
            Buffer.BlockCopy(oneFieldBuff, 0, ba, pos, oneFieldBuff.Length); pos += 4;
			oneFieldBuff = BitConverter.GetBytes(speed_freq_var);
            Buffer.BlockCopy(oneFieldBuff, 0, ba, pos, oneFieldBuff.Length); pos += 4;
			oneFieldBuff = BitConverter.GetBytes(steps_var);
            Buffer.BlockCopy(oneFieldBuff, 0, ba, pos, oneFieldBuff.Length); pos += 4;
			oneFieldBuff = BitConverter.GetBytes(current_speed_freq__var);
            Buffer.BlockCopy(oneFieldBuff, 0, ba, pos, oneFieldBuff.Length); pos += 4;
			oneFieldBuff = BitConverter.GetBytes(current_speed_umin_var);
            Buffer.BlockCopy(oneFieldBuff, 0, ba, pos, oneFieldBuff.Length); pos += 4;
			oneFieldBuff = BitConverter.GetBytes(stepangle__var);
            Buffer.BlockCopy(oneFieldBuff, 0, ba, pos, oneFieldBuff.Length); pos += 4;
			oneFieldBuff = BitConverter.GetBytes(step_counter_var);
            Buffer.BlockCopy(oneFieldBuff, 0, ba, pos, oneFieldBuff.Length); pos += 4;
			// The sbyte pins are cast to byte, so -1 is written as 255, and InitBlockDetails'
			// (sbyte) cast restores -1.
			ba[pos] = (byte)en_out_pin_var;
            pos += 1;
			ba[pos] = (byte)dir_out_pin_var;
            pos += 1;
			ba[pos] = (byte)alm_in_pin_var;
            pos += 1;
			ba[pos] = (byte)ped_in_pin_var;
            pos += 1;
			oneFieldBuff = BitConverter.GetBytes(stepcnt_var);
            Buffer.BlockCopy(oneFieldBuff, 0, ba, pos, oneFieldBuff.Length); pos += 4;
			
			// Pair order must match InitBlockDetails exactly, since that method reads the bytes
			// positionally with no tags.
			ba[pos] = Enable_Connection.BlockId;
            pos += 1;
            ba[pos] = Enable_Connection.ValSel;
            pos += 1;
			ba[pos] = Dir_Connection.BlockId;
            pos += 1;
            ba[pos] = Dir_Connection.ValSel;
            pos += 1;
			ba[pos] = Cont_Run_Connection.BlockId;
            pos += 1;
            ba[pos] = Cont_Run_Connection.ValSel;
            pos += 1;
			ba[pos] = Motion_Connection.BlockId;
            pos += 1;
            ba[pos] = Motion_Connection.ValSel;
            pos += 1;
			ba[pos] = Motion_Back_Connection.BlockId;
            pos += 1;
            ba[pos] = Motion_Back_Connection.ValSel;
            pos += 1;
			ba[pos] = Do_Ref_Connection.BlockId;
            pos += 1;
            ba[pos] = Do_Ref_Connection.ValSel;
            pos += 1;
			ba[pos] = Ref_Ini_Connection.BlockId;
            pos += 1;
            ba[pos] = Ref_Ini_Connection.ValSel;
            pos += 1;
			ba[pos] = Counter_Reset_Connection.BlockId;
            pos += 1;
            ba[pos] = Counter_Reset_Connection.ValSel;
            pos += 1;
			ba[pos] = Ref_Freq_Connection.BlockId;
            pos += 1;
            ba[pos] = Ref_Freq_Connection.ValSel;
            pos += 1;
			ba[pos] = Ref_Offset_Connection.BlockId;
            pos += 1;
            ba[pos] = Ref_Offset_Connection.ValSel;
            pos += 1;
			ba[pos] = Steppsu_Connection.BlockId;
            pos += 1;
            ba[pos] = Steppsu_Connection.ValSel;
            pos += 1;
			ba[pos] = Acc_Right_Connection.BlockId;
            pos += 1;
            ba[pos] = Acc_Right_Connection.ValSel;
            pos += 1;
			ba[pos] = Acc_Left_Connection.BlockId;
            pos += 1;
            ba[pos] = Acc_Left_Connection.ValSel;
            pos += 1;
			ba[pos] = Dec_Right_Connection.BlockId;
            pos += 1;
            ba[pos] = Dec_Right_Connection.ValSel;
            pos += 1;
			ba[pos] = Dec_Left_Connection.BlockId;
            pos += 1;
            ba[pos] = Dec_Left_Connection.ValSel;
            pos += 1;
			ba[pos] = Speed_Freq_Connection.BlockId;
            pos += 1;
            ba[pos] = Speed_Freq_Connection.ValSel;
            pos += 1;
			ba[pos] = Steps_Connection.BlockId;
            pos += 1;
            ba[pos] = Steps_Connection.ValSel;
            pos += 1;

        }

		/// <summary>
		/// umsrBlock_Digital_Out_Steppercl_Motor digin_Enable
		/// </summary>
		[Category("Block-Eingang: enable (" + umsrBlock_InputDigatalNormal.DigiStateIn_Addr  + ")")]
        public bool digin_Enable
        {
            // Bit 0 of DigiStateIn. The setter changes the bit and raises digin_Enable only when
            // the requested state differs. Clearing uses the 16-bit mask 0xFFFE.
            get { return (DigiStateIn & 1) != 0; }
            set
            {
                if (value != ((DigiStateIn & 1) != 0))
                {
                    if (value == true)
                       DigiStateIn |= 1;
                    else
                       DigiStateIn &= 0xFFFE;
                    OnPropertyChanged("digin_Enable");
                }
            }
        }
        /// <summary>
        /// Reads the base DigiStateIn_Bit0 flag. The setter is empty, so assigning IsEnableInSet
        /// has no effect and the enable state follows bit 0 of DigiStateIn.
        /// </summary>
        [Browsable(false)]
        public override bool IsEnableInSet { get { return (DigiStateIn_Bit0 != 0); } set { } }//im Block, nur intern realisiert:

		/// <summary>
		/// umsrBlock_Digital_Out_Steppercl_Motor digin_Dir
		/// </summary>
		[Category("Block-Eingang: dir (" + umsrBlock_InputDigatalNormal.DigiStateIn_Addr  + ")")]
        public bool digin_Dir
        {
            get { return (DigiStateIn & 2) != 0; }
            set
            {
                // The digin_* setters are the only code in this class that raises digin_*
                // notifications. SetInConValue changes the same bits without raising them.
                if (value != ((DigiStateIn & 2) != 0))
                {
                    if (value == true)
                       DigiStateIn |= 2;
                    else
                       DigiStateIn &= 0xFFFD;
                    OnPropertyChanged("digin_Dir");
                }
            }
        }

		/// <summary>
		/// umsrBlock_Digital_Out_Steppercl_Motor digin_Cont_Run
		/// </summary>
		[Category("Block-Eingang: cont run (" + umsrBlock_InputDigatalNormal.DigiStateIn_Addr  + ")")]
        public bool digin_Cont_Run
        {
            get { return (DigiStateIn & 4) != 0; }
            set
            {
                if (value != ((DigiStateIn & 4) != 0))
                {
                    if (value == true)
                       DigiStateIn |= 4;
                    else
                       DigiStateIn &= 0xFFFB;
                    OnPropertyChanged("digin_Cont_Run");
                }
            }
        }

		/// <summary>
		/// umsrBlock_Digital_Out_Steppercl_Motor digin_Motion
		/// </summary>
		[Category("Block-Eingang: motion (" + umsrBlock_InputDigatalNormal.DigiStateIn_Addr  + ")")]
        public bool digin_Motion
        {
            get { return (DigiStateIn & 8) != 0; }
            set
            {
                if (value != ((DigiStateIn & 8) != 0))
                {
                    if (value == true)
                       DigiStateIn |= 8;
                    else
                       DigiStateIn &= 0xFFF7;
                    OnPropertyChanged("digin_Motion");
                }
            }
        }

		/// <summary>
		/// umsrBlock_Digital_Out_Steppercl_Motor digin_Motion_Back
		/// </summary>
		[Category("Block-Eingang: motion back (" + umsrBlock_InputDigatalNormal.DigiStateIn_Addr  + ")")]
        public bool digin_Motion_Back
        {
            get { return (DigiStateIn & 16) != 0; }
            set
            {
                if (value != ((DigiStateIn & 16) != 0))
                {
                    if (value == true)
                       DigiStateIn |= 16;
                    else
                       DigiStateIn &= 0xFFEF;
                    OnPropertyChanged("digin_Motion_Back");
                }
            }
        }

		/// <summary>
		/// umsrBlock_Digital_Out_Steppercl_Motor digin_Do_Ref
		/// </summary>
		[Category("Block-Eingang: do ref (" + umsrBlock_InputDigatalNormal.DigiStateIn_Addr  + ")")]
        public bool digin_Do_Ref
        {
            // Bit 5 (mask 32). As with every digin_* property, setting the current value again
            // changes nothing and raises no notification.
            get { return (DigiStateIn & 32) != 0; }
            set
            {
                if (value != ((DigiStateIn & 32) != 0))
                {
                    if (value == true)
                       DigiStateIn |= 32;
                    else
                       DigiStateIn &= 0xFFDF;
                    OnPropertyChanged("digin_Do_Ref");
                }
            }
        }

		/// <summary>
		/// umsrBlock_Digital_Out_Steppercl_Motor digin_Ref_Ini
		/// </summary>
		[Category("Block-Eingang: ref ini (" + umsrBlock_InputDigatalNormal.DigiStateIn_Addr  + ")")]
        public bool digin_Ref_Ini
        {
            get { return (DigiStateIn & 64) != 0; }
            set
            {
                if (value != ((DigiStateIn & 64) != 0))
                {
                    if (value == true)
                       DigiStateIn |= 64;
                    else
                       DigiStateIn &= 0xFFBF;
                    OnPropertyChanged("digin_Ref_Ini");
                }
            }
        }

		/// <summary>
		/// umsrBlock_Digital_Out_Steppercl_Motor digin_Counter_Reset
		/// </summary>
		[Category("Block-Eingang: counter reset (" + umsrBlock_InputDigatalNormal.DigiStateIn_Addr  + ")")]
        public bool digin_Counter_Reset
        {
            // Bit 7 (mask 128), cleared with 0xFF7F, is the highest input bit. The digout_*
            // getters below read DigiStateOut and have no setters.
            get { return (DigiStateIn & 128) != 0; }
            set
            {
                if (value != ((DigiStateIn & 128) != 0))
                {
                    if (value == true)
                       DigiStateIn |= 128;
                    else
                       DigiStateIn &= 0xFF7F;
                    OnPropertyChanged("digin_Counter_Reset");
                }
            }
        }
        /// <summary>
        /// umsrBlock_Digital_Out_Steppercl_Motor digout_DISABLED
        /// </summary>
		[Category("Block-Ausgang: DISABLED (" + umsrBlock_OutputDigatalNormal.DigiStateOut_Addr  + ")")]
        public bool digout_DISABLED => (DigiStateOut & 0x0001) != 0;

        /// <summary>
        /// umsrBlock_Digital_Out_Steppercl_Motor digout_IDLE
        /// </summary>
		[Category("Block-Ausgang: IDLE (" + umsrBlock_OutputDigatalNormal.DigiStateOut_Addr  + ")")]
        public bool digout_IDLE => (DigiStateOut & 0x0002) != 0;

        /// <summary>
        /// umsrBlock_Digital_Out_Steppercl_Motor digout_ACC
        /// </summary>
		[Category("Block-Ausgang: ACC (" + umsrBlock_OutputDigatalNormal.DigiStateOut_Addr  + ")")]
        public bool digout_ACC => (DigiStateOut & 0x0004) != 0;

        /// <summary>
        /// umsrBlock_Digital_Out_Steppercl_Motor digout_RUN
        /// </summary>
		[Category("Block-Ausgang: RUN (" + umsrBlock_OutputDigatalNormal.DigiStateOut_Addr  + ")")]
        public bool digout_RUN => (DigiStateOut & 0x0008) != 0;

        /// <summary>
        /// umsrBlock_Digital_Out_Steppercl_Motor digout_DEC
        /// </summary>
		[Category("Block-Ausgang: DEC (" + umsrBlock_OutputDigatalNormal.DigiStateOut_Addr  + ")")]
        public bool digout_DEC => (DigiStateOut & 0x0010) != 0;

        /// <summary>
        /// umsrBlock_Digital_Out_Steppercl_Motor digout_REF
        /// </summary>
		[Category("Block-Ausgang: REF (" + umsrBlock_OutputDigatalNormal.DigiStateOut_Addr  + ")")]
        public bool digout_REF => (DigiStateOut & 0x0020) != 0;

        /// <summary>
        /// umsrBlock_Digital_Out_Steppercl_Motor digout_PED
        /// </summary>
		[Category("Block-Ausgang: PED (" + umsrBlock_OutputDigatalNormal.DigiStateOut_Addr  + ")")]
        public bool digout_PED => (DigiStateOut & 0x0040) != 0;

        /// <summary>
        /// umsrBlock_Digital_Out_Steppercl_Motor digout_ALM
        /// </summary>
		[Category("Block-Ausgang: ALM (" + umsrBlock_OutputDigatalNormal.DigiStateOut_Addr  + ")")]
        public bool digout_ALM => (DigiStateOut & 0x0080) != 0;

        /// <summary>
        /// umsrBlock_Digital_Out_Steppercl_Motor digout_Dir
        /// </summary>
		[Category("Block-Ausgang: Dir (" + umsrBlock_OutputDigatalNormal.DigiStateOut_Addr  + ")")]
        public bool digout_Dir => (DigiStateOut & 0x0100) != 0;

        /// <summary>
        /// umsrBlock_Digital_Out_Steppercl_Motor digout_Autoref
        /// </summary>
		[Category("Block-Ausgang: AutoRef (" + umsrBlock_OutputDigatalNormal.DigiStateOut_Addr  + ")")]
        public bool digout_Autoref => (DigiStateOut & 0x0200) != 0;

		/// <summary>
		/// umsrBlock_Digital_Out_Steppercl_Motor Ref_Freq
		/// </summary>
		[Category("Block-Eingang:  (80)")]
        public float ref_freq_var
        { 
            // The getter returns the backing field. The setter returns early on an equal value.
            // Otherwise, when Device and its commands exist, it first passes the four bytes to
            // umsr_BlockSetBlockConfig at Id * 200 + 80 (Id 3 gives 680), then stores the value
            // and notifies. If that call throws, the field keeps its old value.
            get { return _ref_freq_var; }
            set
            {
                // Float equality is exact: 100F and 100.0001F differ, and a NaN never equals
                // itself, so assigning NaN always passes through.
                if (_ref_freq_var == value) return; 
                if(Device != null && Device.commands!=null)
				Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 80u, 4, BitConverter.GetBytes(value));
                _ref_freq_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ref_freq_var"));
            }
        }

		/// <summary>
		/// umsrBlock_Digital_Out_Steppercl_Motor Ref_Offset
		/// </summary>
		[Category("Block-Eingang:  (84)")]
        public int ref_offset_var
        { 
            // Same pattern at Id * 200 + 84. BitConverter.GetBytes(int) yields four bytes in the
            // platform byte order, so -5 is sent as the four bytes of its two's-complement value.
            get { return _ref_offset_var; }
            set
            {
                if (_ref_offset_var == value) return; 
                if(Device != null && Device.commands!=null)
				Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 84u, 4, BitConverter.GetBytes(value));
                _ref_offset_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ref_offset_var"));
            }
        }

		/// <summary>
		/// umsrBlock_Digital_Out_Steppercl_Motor SteppsU
		/// </summary>
		[Category("Block-Eingang:  (88)")]
        public int steppsu_var
        { 
            // Int at Id * 200 + 88. SetInConValue(float) reaches this setter through an (int)
            // cast, which truncates 2.9 to 2.
            get { return _steppsu_var; }
            set
            {
                if (_steppsu_var == value) return; 
                if(Device != null && Device.commands!=null)
				Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 88u, 4, BitConverter.GetBytes(value));
                _steppsu_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("steppsu_var"));
            }
        }

		/// <summary>
		/// umsrBlock_Digital_Out_Steppercl_Motor acc_Right
		/// </summary>
		[Category("Block-Eingang:  (92)")]
        public float acc_right_var
        { 
            // Float at Id * 200 + 92. SetInConValue(bool) can set it to exactly 1 or 0.
            get { return _acc_right_var; }
            set
            {
                if (_acc_right_var == value) return; 
                if(Device != null && Device.commands!=null)
				Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 92u, 4, BitConverter.GetBytes(value));
                _acc_right_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("acc_right_var"));
            }
        }

		/// <summary>
		/// umsrBlock_Digital_Out_Steppercl_Motor acc_Left
		/// </summary>
		[Category("Block-Eingang:  (96)")]
        public float acc_left_var
        { 
            get { return _acc_left_var; }
            set
            {
                if (_acc_left_var == value) return; 
                if(Device != null && Device.commands!=null)
				Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 96u, 4, BitConverter.GetBytes(value));
                _acc_left_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("acc_left_var"));
            }
        }

		/// <summary>
		/// umsrBlock_Digital_Out_Steppercl_Motor dec_Right
		/// </summary>
		[Category("Block-Eingang:  (100)")]
        public float dec_right_var
        { 
            get { return _dec_right_var; }
            set
            {
                if (_dec_right_var == value) return; 
                if(Device != null && Device.commands!=null)
				Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 100u, 4, BitConverter.GetBytes(value));
                _dec_right_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("dec_right_var"));
            }
        }

		/// <summary>
		/// umsrBlock_Digital_Out_Steppercl_Motor dec_Left
		/// </summary>
		[Category("Block-Eingang:  (104)")]
        public float dec_left_var
        { 
            get { return _dec_left_var; }
            set
            {
                if (_dec_left_var == value) return; 
                if(Device != null && Device.commands!=null)
				Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 104u, 4, BitConverter.GetBytes(value));
                _dec_left_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("dec_left_var"));
            }
        }

		/// <summary>
		/// umsrBlock_Digital_Out_Steppercl_Motor Speed_Freq
		/// </summary>
		[Category("Block-Eingang:  (108)")]
        public float speed_freq_var
        { 
            // Float at Id * 200 + 108. With Id 2 the address is 508, the same address
            // WriteInValaue uses for valsel 15.
            get { return _speed_freq_var; }
            set
            {
                if (_speed_freq_var == value) return; 
                if(Device != null && Device.commands!=null)
				Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 108u, 4, BitConverter.GetBytes(value));
                _speed_freq_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("speed_freq_var"));
            }
        }

		/// <summary>
		/// umsrBlock_Digital_Out_Steppercl_Motor Steps
		/// </summary>
		[Category("Block-Eingang:  (112)")]
        public int steps_var
        { 
            get { return _steps_var; }
            set
            {
                // Int at Id * 200 + 112, the last numeric input before the output values starting
                // at 116.
                if (_steps_var == value) return; 
                if(Device != null && Device.commands!=null)
				Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 112u, 4, BitConverter.GetBytes(value));
                _steps_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("steps_var"));
            }
        }

		/// <summary>
		/// umsrBlock_Digital_Out_Steppercl_Motor current_Speed_Freq_
		/// </summary>
		[Category("Block-Ausgang:  ()")]
        public float current_speed_freq__var
        { 
            get { return _current_speed_freq__var; }
            set
            {
               // This output value can still be set, and the setter writes it at Id * 200 + 116.
               // Its Category string shows empty parentheses instead of the offset.
               if (_current_speed_freq__var == value) return; 
                if(Device != null && Device.commands!=null)
				Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 116u, 4, BitConverter.GetBytes(value));
                _current_speed_freq__var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("current_speed_freq__var"));
            }
        }

		/// <summary>
		/// umsrBlock_Digital_Out_Steppercl_Motor current_Speed_Umin
		/// </summary>
		[Category("Block-Ausgang:  ()")]
        public float current_speed_umin_var
        { 
            get { return _current_speed_umin_var; }
            set
            {
               if (_current_speed_umin_var == value) return; 
                if(Device != null && Device.commands!=null)
				Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 120u, 4, BitConverter.GetBytes(value));
                _current_speed_umin_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("current_speed_umin_var"));
            }
        }

		/// <summary>
		/// umsrBlock_Digital_Out_Steppercl_Motor StepAngle_
		/// </summary>
		[Category("Block-Ausgang:  ()")]
        public float stepangle__var
        { 
            get { return _stepangle__var; }
            set
            {
               // Float at Id * 200 + 124. GetConValue(int) truncates it, so 1.8 reads as 1.
               if (_stepangle__var == value) return; 
                if(Device != null && Device.commands!=null)
				Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 124u, 4, BitConverter.GetBytes(value));
                _stepangle__var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("stepangle__var"));
            }
        }

		/// <summary>
		/// umsrBlock_Digital_Out_Steppercl_Motor Step_Counter
		/// </summary>
		[Category("Block-Ausgang:  (128)")]
        public int step_counter_var
        { 
            get { return _step_counter_var; }
            set
            {
                // Int at Id * 200 + 128, the last four-byte value before the four pin bytes.
                if (_step_counter_var == value) return; 
                if(Device != null && Device.commands!=null)
				Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 128u, 4, BitConverter.GetBytes(value));
                _step_counter_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("step_counter_var"));
            }
        }

		/// <summary>
		/// umsrBlock_Digital_Out_Steppercl_Motor EN_OUT_PIN
		/// </summary>
		[Category("Block-Einstellung: EN_OUT_PIN (132)")]
        public sbyte en_out_pin_var
        { 
            get { return _en_out_pin_var; }
            set
            {
                // The pin occupies a single byte slot at offset 132, between the step counter
                // ending at 131 and dir_out_pin at 133.
                if (_en_out_pin_var == value) return; 
                if(Device != null && Device.commands!=null)
				Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 132u, 1, BitConverter.GetBytes((short)value));
                _en_out_pin_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("en_out_pin_var"));
            }
        }

		/// <summary>
		/// umsrBlock_Digital_Out_Steppercl_Motor DIR_OUT_PIN
		/// </summary>
		[Category("Block-Einstellung: DIR_OUT_PIN (133)")]
        public sbyte dir_out_pin_var
        { 
            get { return _dir_out_pin_var; }
            set
            {
                if (_dir_out_pin_var == value) return; 
                if(Device != null && Device.commands!=null)
				Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 133u, 1, BitConverter.GetBytes((short)value));
                _dir_out_pin_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("dir_out_pin_var"));
            }
        }

		/// <summary>
		/// umsrBlock_Digital_Out_Steppercl_Motor ALM_IN_PIN
		/// </summary>
		[Category("Block-Einstellung: ALM_IN_PIN (134)")]
        public sbyte alm_in_pin_var
        { 
            get { return _alm_in_pin_var; }
            set
            {
                if (_alm_in_pin_var == value) return; 
                if(Device != null && Device.commands!=null)
				Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 134u, 1, BitConverter.GetBytes((short)value));
                _alm_in_pin_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("alm_in_pin_var"));
            }
        }

		/// <summary>
		/// umsrBlock_Digital_Out_Steppercl_Motor PED_IN_PIN
		/// </summary>
		[Category("Block-Einstellung: PED_IN_PIN (135)")]
        public sbyte ped_in_pin_var
        { 
            get { return _ped_in_pin_var; }
            set
            {
                if (_ped_in_pin_var == value) return; 
                if(Device != null && Device.commands!=null)
				Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 135u, 1, BitConverter.GetBytes((short)value));
                _ped_in_pin_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ped_in_pin_var"));
            }
        }

		/// <summary>
		/// umsrBlock_Digital_Out_Steppercl_Motor StepCnt
		/// </summary>
		[Category("Block-Einstellung:  (136)"), Description("")]
        public uint stepcnt_var
        { 
            // uint at offset 136 to 139, the last value before the connection pair area that
            // starts at 140.
            get { return _stepcnt_var; }
            set
            {
                if (_stepcnt_var == value) return; 
                if(Device != null && Device.commands!=null)
				Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 136u, 4, BitConverter.GetBytes(value));
                _stepcnt_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("stepcnt_var"));
            }
        }

        /// <summary>
        /// Builds the input, output and intern lists. Each input's BlockId is reset to 0xFF and its
        /// ValSel to 0, then the four connector counts are derived, parentblock is set, and the
        /// arrays are published. Input order here is the order of the byte pairs in
        /// InitBlockDetails and GetBlockDetails, so the three must change together.
        /// </summary>
        public void InitConnektionLists()
        {
            List<umsrBlockConnection> ConnectionList_IN = new List<umsrBlockConnection>();
			List<umsrBlockConnection> ConnectionList_OUT = new List<umsrBlockConnection>();
			List<umsrInternVarDesc> ConnectionList_INTERN = new List<umsrInternVarDesc>();
			Enable_Connection.BlockId = 0xFF;
			Enable_Connection.ValSel = 0;
			ConnectionList_IN.Add(Enable_Connection);
			Dir_Connection.BlockId = 0xFF;
			Dir_Connection.ValSel = 0;
			ConnectionList_IN.Add(Dir_Connection);
			Cont_Run_Connection.BlockId = 0xFF;
			Cont_Run_Connection.ValSel = 0;
			ConnectionList_IN.Add(Cont_Run_Connection);
			Motion_Connection.BlockId = 0xFF;
			Motion_Connection.ValSel = 0;
			ConnectionList_IN.Add(Motion_Connection);
			Motion_Back_Connection.BlockId = 0xFF;
			Motion_Back_Connection.ValSel = 0;
			ConnectionList_IN.Add(Motion_Back_Connection);
			Do_Ref_Connection.BlockId = 0xFF;
			Do_Ref_Connection.ValSel = 0;
			ConnectionList_IN.Add(Do_Ref_Connection);
			Ref_Ini_Connection.BlockId = 0xFF;
			Ref_Ini_Connection.ValSel = 0;
			ConnectionList_IN.Add(Ref_Ini_Connection);
			Counter_Reset_Connection.BlockId = 0xFF;
			Counter_Reset_Connection.ValSel = 0;
			ConnectionList_IN.Add(Counter_Reset_Connection);
			Ref_Freq_Connection.BlockId = 0xFF;
			Ref_Freq_Connection.ValSel = 0;
			ConnectionList_IN.Add(Ref_Freq_Connection);
			Ref_Offset_Connection.BlockId = 0xFF;
			Ref_Offset_Connection.ValSel = 0;
			ConnectionList_IN.Add(Ref_Offset_Connection);
			Steppsu_Connection.BlockId = 0xFF;
			Steppsu_Connection.ValSel = 0;
			ConnectionList_IN.Add(Steppsu_Connection);
			Acc_Right_Connection.BlockId = 0xFF;
			Acc_Right_Connection.ValSel = 0;
			ConnectionList_IN.Add(Acc_Right_Connection);
			Acc_Left_Connection.BlockId = 0xFF;
			Acc_Left_Connection.ValSel = 0;
			ConnectionList_IN.Add(Acc_Left_Connection);
			Dec_Right_Connection.BlockId = 0xFF;
			Dec_Right_Connection.ValSel = 0;
			ConnectionList_IN.Add(Dec_Right_Connection);
			Dec_Left_Connection.BlockId = 0xFF;
			Dec_Left_Connection.ValSel = 0;
			ConnectionList_IN.Add(Dec_Left_Connection);
			Speed_Freq_Connection.BlockId = 0xFF;
			Speed_Freq_Connection.ValSel = 0;
			ConnectionList_IN.Add(Speed_Freq_Connection);
			Steps_Connection.BlockId = 0xFF;
			Steps_Connection.ValSel = 0;
			ConnectionList_IN.Add(Steps_Connection);
			ConnectionList_OUT.Add(DISABLED_OutConnection);
			ConnectionList_OUT.Add(NotDISABLED_Connection);
			ConnectionList_OUT.Add(IDLE_OutConnection);
			ConnectionList_OUT.Add(NotIDLE_Connection);
			ConnectionList_OUT.Add(ACC_OutConnection);
			ConnectionList_OUT.Add(NotACC_Connection);
			ConnectionList_OUT.Add(RUN_OutConnection);
			ConnectionList_OUT.Add(NotRUN_Connection);
			ConnectionList_OUT.Add(DEC_OutConnection);
			ConnectionList_OUT.Add(NotDEC_Connection);
			ConnectionList_OUT.Add(REF_OutConnection);
			ConnectionList_OUT.Add(NotREF_Connection);
			ConnectionList_OUT.Add(PED_OutConnection);
			ConnectionList_OUT.Add(NotPED_Connection);
			ConnectionList_OUT.Add(ALM_OutConnection);
			ConnectionList_OUT.Add(NotALM_Connection);
			ConnectionList_OUT.Add(Dir_OutConnection);
			ConnectionList_OUT.Add(NotDir_Connection);
			ConnectionList_OUT.Add(Autoref_OutConnection);
			ConnectionList_OUT.Add(NotAutoref_Connection);
			ConnectionList_OUT.Add(Ref_Freq_OutConnection);
			ConnectionList_OUT.Add(Ref_Offset_OutConnection);
			ConnectionList_OUT.Add(Current_Speed_Freq__OutConnection);
			ConnectionList_OUT.Add(Current_Speed_Umin_OutConnection);
			ConnectionList_OUT.Add(Stepangle__OutConnection);
			ConnectionList_OUT.Add(Step_Counter_OutConnection);
			ConnectionList_INTERN.Add(En_Out_Pin_InternVarDesc);
			ConnectionList_INTERN.Add(Dir_Out_Pin_InternVarDesc);
			ConnectionList_INTERN.Add(Alm_In_Pin_InternVarDesc);
			ConnectionList_INTERN.Add(Ped_In_Pin_InternVarDesc);
			ConnectionList_INTERN.Add(Stepcnt_InternVarDesc);
			// The counts are computed from DataType rather than fixed. With these lists they come
			// to 6 numeric and 20 digital outputs, and 9 numeric and 8 digital inputs, and they
			// follow any descriptor added or removed.
			NumericOutConnectionCount = ConnectionList_OUT.Where(b => b.DataType != BlockConnectionDataTyp.dig_type).Count();
			NumericInConnectionCout = ConnectionList_IN.Where(b => b.DataType != BlockConnectionDataTyp.dig_type).Count();
			DigitalOutConnectionCount = ConnectionList_OUT.Where(b => b.DataType == BlockConnectionDataTyp.dig_type).Count();
			DigitalInConnectionCount = ConnectionList_IN.Where(b => b.DataType == BlockConnectionDataTyp.dig_type).Count();
			// Only the connector descriptors get parentblock. The intern descriptors in
			// ConnectionList_INTERN are of another type and are left as they are.
			foreach (var bc in ConnectionList_IN)
			{
				bc.parentblock = this;
			}
			foreach (var bc in ConnectionList_OUT)
			{
				bc.parentblock = this;
			}
			InConnectionList = ConnectionList_IN.ToArray();
			OutConnectionList = ConnectionList_OUT.ToArray();
			InternVariableList = ConnectionList_INTERN.ToArray();
		}
		#region Get/Set Con-Values 

        /// <summary>
        /// Valsel 0-7 test a DigiStateIn bit, and 8-16 test the parameter for nonzero. Float tests
        /// are exact, so 0.0001F gives true while 0F and -0F give false. An unknown valsel returns
        /// false and leaves val as the caller passed it.
        /// </summary>
        public override bool GetInConValue(int valsel, ref bool val)
        {
            switch (valsel)
            {
				case 0:
					val = (DigiStateIn & 0x00000001) != 0;
					return true;
				case 1:
					val = (DigiStateIn & 0x00000002) != 0;
					return true;
				case 2:
					val = (DigiStateIn & 0x00000004) != 0;
					return true;
				case 3:
					val = (DigiStateIn & 0x00000008) != 0;
					return true;
				case 4:
					val = (DigiStateIn & 0x00000010) != 0;
					return true;
				case 5:
					val = (DigiStateIn & 0x00000020) != 0;
					return true;
				case 6:
					val = (DigiStateIn & 0x00000040) != 0;
					return true;
				case 7:
					val = (DigiStateIn & 0x00000080) != 0;
					return true;
				case 8:
					val = !(ref_freq_var == 0F);
					return true;
				case 9:
					val = ref_offset_var != 0;
					return true;
				case 10:
					val = steppsu_var != 0;
					return true;
				case 11:
					val = !(acc_right_var == 0F);
					return true;
				case 12:
					val = !(acc_left_var == 0F);
					return true;
				case 13:
					val = !(dec_right_var == 0F);
					return true;
				case 14:
					val = !(dec_left_var == 0F);
					return true;
				case 15:
					val = !(speed_freq_var == 0F);
					return true;
				case 16:
					val = steps_var != 0;
					return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Floats are truncated toward zero by the (int) casts: 99.9F gives 99 and -2.5F gives -2.
        /// A float beyond the int range or NaN gives an unspecified result in this unchecked cast.
        /// </summary>
        public override bool GetInConValue(int valsel, ref int val)
        {
            switch (valsel)
            {
				case 0:
					val = (DigiStateIn & 0x00000001) != 0?1: 0;
					return true;
				case 1:
					val = (DigiStateIn & 0x00000002) != 0?1: 0;
					return true;
				case 2:
					val = (DigiStateIn & 0x00000004) != 0?1: 0;
					return true;
				case 3:
					val = (DigiStateIn & 0x00000008) != 0?1: 0;
					return true;
				case 4:
					val = (DigiStateIn & 0x00000010) != 0?1: 0;
					return true;
				case 5:
					val = (DigiStateIn & 0x00000020) != 0?1: 0;
					return true;
				case 6:
					val = (DigiStateIn & 0x00000040) != 0?1: 0;
					return true;
				case 7:
					val = (DigiStateIn & 0x00000080) != 0?1: 0;
					return true;
				case 8:
					val = (int)ref_freq_var;
					return true;
				case 9:
					val = ref_offset_var;
					return true;
				case 10:
					val = steppsu_var;
					return true;
				case 11:
					val = (int)acc_right_var;
					return true;
				case 12:
					val = (int)acc_left_var;
					return true;
				case 13:
					val = (int)dec_right_var;
					return true;
				case 14:
					val = (int)dec_left_var;
					return true;
				case 15:
					val = (int)speed_freq_var;
					return true;
				case 16:
					val = steps_var;
					return true;
            }
            return false;
        }

        /// <summary>
        /// Int parameters widen to float. Values above 2^24 can lose precision, for example
        /// 16777217 becomes 16777216.
        /// </summary>
        public override bool GetInConValue(int valsel, ref float val)
        {
            switch (valsel)
            {
				case 0:
					val = (DigiStateIn & 0x00000001) != 0? 1F: 0F;
					return true;
				case 1:
					val = (DigiStateIn & 0x00000002) != 0? 1F: 0F;
					return true;
				case 2:
					val = (DigiStateIn & 0x00000004) != 0? 1F: 0F;
					return true;
				case 3:
					val = (DigiStateIn & 0x00000008) != 0? 1F: 0F;
					return true;
				case 4:
					val = (DigiStateIn & 0x00000010) != 0? 1F: 0F;
					return true;
				case 5:
					val = (DigiStateIn & 0x00000020) != 0? 1F: 0F;
					return true;
				case 6:
					val = (DigiStateIn & 0x00000040) != 0? 1F: 0F;
					return true;
				case 7:
					val = (DigiStateIn & 0x00000080) != 0? 1F: 0F;
					return true;
				case 8:
					val = (float)ref_freq_var;
					return true;
				case 9:
					val = ref_offset_var;
					return true;
				case 10:
					val = steppsu_var;
					return true;
				case 11:
					val = (float)acc_right_var;
					return true;
				case 12:
					val = (float)acc_left_var;
					return true;
				case 13:
					val = (float)dec_right_var;
					return true;
				case 14:
					val = (float)dec_left_var;
					return true;
				case 15:
					val = (float)speed_freq_var;
					return true;
				case 16:
					val = steps_var;
					return true;
            }
            return false;
        }

        /// <summary>
        /// Digital inputs return 0 or 1, and numeric inputs return their value widened to double.
        /// An unknown valsel also returns 0, which cannot be told apart from an input that is
        /// really zero.
        /// </summary>
        public override double GetInConValue(int valsel)
        {
            switch (valsel)
            {
				case 0:
					return (DigiStateIn & 0x00000001) == 0? 0: 1;
				case 1:
					return (DigiStateIn & 0x00000002) == 0? 0: 1;
				case 2:
					return (DigiStateIn & 0x00000004) == 0? 0: 1;
				case 3:
					return (DigiStateIn & 0x00000008) == 0? 0: 1;
				case 4:
					return (DigiStateIn & 0x00000010) == 0? 0: 1;
				case 5:
					return (DigiStateIn & 0x00000020) == 0? 0: 1;
				case 6:
					return (DigiStateIn & 0x00000040) == 0? 0: 1;
				case 7:
					return (DigiStateIn & 0x00000080) == 0? 0: 1;
				case 8:
					return ref_freq_var;
				case 9:
					return ref_offset_var;
				case 10:
					return steppsu_var;
				case 11:
					return acc_right_var;
				case 12:
					return acc_left_var;
				case 13:
					return dec_right_var;
				case 14:
					return dec_left_var;
				case 15:
					return speed_freq_var;
				case 16:
					return steps_var;
            }
            return 0;
        }

        /// <summary>
        /// Valsel 0-7 only change DigiStateIn locally: nothing is passed to
        /// umsr_BlockSetBlockConfig and no digin_* event is raised, which is what WriteInValaue is
        /// for. Valsel 8-16 go through the setters, so true stores 1 and false stores 0, and each
        /// change is written at once when Device.commands exists.
        /// </summary>
        public override void SetInConValue(int valsel, bool val)
        {
            switch (valsel)
            {
				case 0:
					if (val)
						DigiStateIn |= 1 << 0;
					else
						DigiStateIn &= 0xFFFE;
                break;
				case 1:
					if (val)
						DigiStateIn |= 1 << 1;
					else
						DigiStateIn &= 0xFFFD;
                break;
				case 2:
					if (val)
						DigiStateIn |= 1 << 2;
					else
						DigiStateIn &= 0xFFFB;
                break;
				case 3:
					if (val)
						DigiStateIn |= 1 << 3;
					else
						DigiStateIn &= 0xFFF7;
                break;
				case 4:
					if (val)
						DigiStateIn |= 1 << 4;
					else
						DigiStateIn &= 0xFFEF;
                break;
				case 5:
					if (val)
						DigiStateIn |= 1 << 5;
					else
						DigiStateIn &= 0xFFDF;
                break;
				case 6:
					if (val)
						DigiStateIn |= 1 << 6;
					else
						DigiStateIn &= 0xFFBF;
                break;
				case 7:
					if (val)
						DigiStateIn |= 1 << 7;
					else
						DigiStateIn &= 0xFF7F;
                break;
				case 8:
					ref_freq_var = val?1:0;
                break;
				case 9:
					ref_offset_var = val?1:0;
                break;
				case 10:
					steppsu_var = val?1:0;
                break;
				case 11:
					acc_right_var = val?1:0;
                break;
				case 12:
					acc_left_var = val?1:0;
                break;
				case 13:
					dec_right_var = val?1:0;
                break;
				case 14:
					dec_left_var = val?1:0;
                break;
				case 15:
					speed_freq_var = val?1:0;
                break;
				case 16:
					steps_var = val?1:0;
                break;
            }
        }

        /// <summary>
        /// Any nonzero int sets a digital bit, so both 2 and -1 set it. Ints assigned to float
        /// parameters widen implicitly and can lose precision above 2^24.
        /// </summary>
        public override void SetInConValue(int valsel, int val)
        {
            switch (valsel)
            {
				case 0:
					if (val!= 0)
						DigiStateIn |= 1 << 0;
					else
						DigiStateIn &= 0xFFFE;
                break;
				case 1:
					if (val!= 0)
						DigiStateIn |= 1 << 1;
					else
						DigiStateIn &= 0xFFFD;
                break;
				case 2:
					if (val!= 0)
						DigiStateIn |= 1 << 2;
					else
						DigiStateIn &= 0xFFFB;
                break;
				case 3:
					if (val!= 0)
						DigiStateIn |= 1 << 3;
					else
						DigiStateIn &= 0xFFF7;
                break;
				case 4:
					if (val!= 0)
						DigiStateIn |= 1 << 4;
					else
						DigiStateIn &= 0xFFEF;
                break;
				case 5:
					if (val!= 0)
						DigiStateIn |= 1 << 5;
					else
						DigiStateIn &= 0xFFDF;
                break;
				case 6:
					if (val!= 0)
						DigiStateIn |= 1 << 6;
					else
						DigiStateIn &= 0xFFBF;
                break;
				case 7:
					if (val!= 0)
						DigiStateIn |= 1 << 7;
					else
						DigiStateIn &= 0xFF7F;
                break;
				case 8:
					ref_freq_var = val;
                break;
				case 9:
					ref_offset_var = val;
                break;
				case 10:
					steppsu_var = val;
                break;
				case 11:
					acc_right_var = val;
                break;
				case 12:
					acc_left_var = val;
                break;
				case 13:
					dec_right_var = val;
                break;
				case 14:
					dec_left_var = val;
                break;
				case 15:
					speed_freq_var = val;
                break;
				case 16:
					steps_var = val;
                break;
            }
        }

        /// <summary>
        /// Any nonzero float sets a digital bit, including NaN because NaN != 0F is true. Int
        /// parameters take (int) truncation, so 2.9F becomes 2 and -2.9F becomes -2. The (float)
        /// casts change nothing.
        /// </summary>
        public override void SetInConValue(int valsel, float val)
        {
            switch (valsel)
            {
				case 0:
					if (val!= 0F)
						DigiStateIn |= 1 << 0;
					else
						DigiStateIn &= 0xFFFE;
                break;
				case 1:
					if (val!= 0F)
						DigiStateIn |= 1 << 1;
					else
						DigiStateIn &= 0xFFFD;
                break;
				case 2:
					if (val!= 0F)
						DigiStateIn |= 1 << 2;
					else
						DigiStateIn &= 0xFFFB;
                break;
				case 3:
					if (val!= 0F)
						DigiStateIn |= 1 << 3;
					else
						DigiStateIn &= 0xFFF7;
                break;
				case 4:
					if (val!= 0F)
						DigiStateIn |= 1 << 4;
					else
						DigiStateIn &= 0xFFEF;
                break;
				case 5:
					if (val!= 0F)
						DigiStateIn |= 1 << 5;
					else
						DigiStateIn &= 0xFFDF;
                break;
				case 6:
					if (val!= 0F)
						DigiStateIn |= 1 << 6;
					else
						DigiStateIn &= 0xFFBF;
                break;
				case 7:
					if (val!= 0F)
						DigiStateIn |= 1 << 7;
					else
						DigiStateIn &= 0xFF7F;
                break;
				case 8:
					ref_freq_var = (float)val;
                break;
				case 9:
					ref_offset_var = (int)val;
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
					steps_var = (int)val;
                break;
            }
        }

        /// <summary>
        /// Waits up to 1000 ms for DataUpdateLock. On timeout it returns without writing and
        /// without error. For valsel 0-7 the whole DigiStateIn word is sent to
        /// DigiStateInAddrOffset, so writing one bit also sends the current state of the other
        /// input bits. Valsel 8-16 resend the parameter at Id * 200 + its memaddr (Id 2 and valsel
        /// 15 give 508).
        /// </summary>
        public override void WriteInValaue(int valsel)
        {
            if (!Monitor.TryEnter(DataUpdateLock, 1000)) return;
            try
            {
                byte[] ba = null;
                int memoffsetaddr = 0;
                switch (valsel)
                {
					case 0:
						ba = BitConverter.GetBytes(DigiStateIn);
						memoffsetaddr = DigiStateInAddrOffset;
						break;
					case 1:
						ba = BitConverter.GetBytes(DigiStateIn);
						memoffsetaddr = DigiStateInAddrOffset;
						break;
					case 2:
						ba = BitConverter.GetBytes(DigiStateIn);
						memoffsetaddr = DigiStateInAddrOffset;
						break;
					case 3:
						ba = BitConverter.GetBytes(DigiStateIn);
						memoffsetaddr = DigiStateInAddrOffset;
						break;
					case 4:
						ba = BitConverter.GetBytes(DigiStateIn);
						memoffsetaddr = DigiStateInAddrOffset;
						break;
					case 5:
						ba = BitConverter.GetBytes(DigiStateIn);
						memoffsetaddr = DigiStateInAddrOffset;
						break;
					case 6:
						ba = BitConverter.GetBytes(DigiStateIn);
						memoffsetaddr = DigiStateInAddrOffset;
						break;
					case 7:
						ba = BitConverter.GetBytes(DigiStateIn);
						memoffsetaddr = DigiStateInAddrOffset;
						break;
					case 8:
						ba = BitConverter.GetBytes(ref_freq_var);
						memoffsetaddr = ref_freq_var_memaddr;
						break;
					case 9:
						ba = BitConverter.GetBytes(ref_offset_var);
						memoffsetaddr = ref_offset_var_memaddr;
						break;
					case 10:
						ba = BitConverter.GetBytes(steppsu_var);
						memoffsetaddr = steppsu_var_memaddr;
						break;
					case 11:
						ba = BitConverter.GetBytes(acc_right_var);
						memoffsetaddr = acc_right_var_memaddr;
						break;
					case 12:
						ba = BitConverter.GetBytes(acc_left_var);
						memoffsetaddr = acc_left_var_memaddr;
						break;
					case 13:
						ba = BitConverter.GetBytes(dec_right_var);
						memoffsetaddr = dec_right_var_memaddr;
						break;
					case 14:
						ba = BitConverter.GetBytes(dec_left_var);
						memoffsetaddr = dec_left_var_memaddr;
						break;
					case 15:
						ba = BitConverter.GetBytes(speed_freq_var);
						memoffsetaddr = speed_freq_var_memaddr;
						break;
					case 16:
						ba = BitConverter.GetBytes(steps_var);
						memoffsetaddr = steps_var_memaddr;
						break;
                }
				// An unknown valsel leaves ba null, so nothing is sent, and the finally block
				// still releases the lock.
				if(ba!=null)
				Device.commands.umsr_BlockSetBlockConfig(Id * 200u + (uint)memoffsetaddr, (uint)ba.Length,ba);
            }
            finally
            {
                Monitor.Exit(DataUpdateLock);
            }
		}

        /// <summary>
        /// Valsel 0-9 read DigiStateOut bit n, and 16-25 read bit n - 16 inverted. With
        /// DigiStateOut 0x0005, valsel 0 and 2 give true, 16 and 18 false, 1 false and 17 true.
        /// Valsel 35-36 and 44-47 test numeric values for nonzero, and 200 tests Status.
        /// </summary>
        public override bool GetConValue(int valsel, ref bool val)
        {
            switch (valsel)
            {
				case 0:
					val = (DigiStateOut & 0x00000001) != 0;
					return true;
				case 16:
					val = (DigiStateOut & 0x00000001) == 0;
					return true;
				case 1:
					val = (DigiStateOut & 0x00000002) != 0;
					return true;
				case 17:
					val = (DigiStateOut & 0x00000002) == 0;
					return true;
				case 2:
					val = (DigiStateOut & 0x00000004) != 0;
					return true;
				case 18:
					val = (DigiStateOut & 0x00000004) == 0;
					return true;
				case 3:
					val = (DigiStateOut & 0x00000008) != 0;
					return true;
				case 19:
					val = (DigiStateOut & 0x00000008) == 0;
					return true;
				case 4:
					val = (DigiStateOut & 0x00000010) != 0;
					return true;
				case 20:
					val = (DigiStateOut & 0x00000010) == 0;
					return true;
				case 5:
					val = (DigiStateOut & 0x00000020) != 0;
					return true;
				case 21:
					val = (DigiStateOut & 0x00000020) == 0;
					return true;
				case 6:
					val = (DigiStateOut & 0x00000040) != 0;
					return true;
				case 22:
					val = (DigiStateOut & 0x00000040) == 0;
					return true;
				case 7:
					val = (DigiStateOut & 0x00000080) != 0;
					return true;
				case 23:
					val = (DigiStateOut & 0x00000080) == 0;
					return true;
				case 8:
					val = (DigiStateOut & 0x00000100) != 0;
					return true;
				case 24:
					val = (DigiStateOut & 0x00000100) == 0;
					return true;
				case 9:
					val = (DigiStateOut & 0x00000200) != 0;
					return true;
				case 25:
					val = (DigiStateOut & 0x00000200) == 0;
					return true;
				case 35:
					val = !(ref_freq_var == 0F);
					return true;
				case 36:
					val = ref_offset_var != 0;
					return true;
				case 44:
					val = !(current_speed_freq__var == 0F);
					return true;
				case 45:
					val = !(current_speed_umin_var == 0F);
					return true;
				case 46:
					val = !(stepangle__var == 0F);
					return true;
				case 47:
					val = step_counter_var != 0;
					return true;
				case 200:
					val = Status != 0;
					return true;
            }
            return false;
        }

        /// <summary>
        /// Same indices as the bool overload. Digital outputs give 1 or 0, float values are
        /// truncated (3.7 gives 3), and 200 returns Status converted to int.
        /// </summary>
        public override bool GetConValue(int valsel, ref int val)
        {
            switch (valsel)
            {
				case 0:
					val = (DigiStateOut & 0x00000001) != 0?1: 0;
					return true;
				case 16:
					val = (DigiStateOut & 0x00000001) == 0?1: 0;
					return true;
				case 1:
					val = (DigiStateOut & 0x00000002) != 0?1: 0;
					return true;
				case 17:
					val = (DigiStateOut & 0x00000002) == 0?1: 0;
					return true;
				case 2:
					val = (DigiStateOut & 0x00000004) != 0?1: 0;
					return true;
				case 18:
					val = (DigiStateOut & 0x00000004) == 0?1: 0;
					return true;
				case 3:
					val = (DigiStateOut & 0x00000008) != 0?1: 0;
					return true;
				case 19:
					val = (DigiStateOut & 0x00000008) == 0?1: 0;
					return true;
				case 4:
					val = (DigiStateOut & 0x00000010) != 0?1: 0;
					return true;
				case 20:
					val = (DigiStateOut & 0x00000010) == 0?1: 0;
					return true;
				case 5:
					val = (DigiStateOut & 0x00000020) != 0?1: 0;
					return true;
				case 21:
					val = (DigiStateOut & 0x00000020) == 0?1: 0;
					return true;
				case 6:
					val = (DigiStateOut & 0x00000040) != 0?1: 0;
					return true;
				case 22:
					val = (DigiStateOut & 0x00000040) == 0?1: 0;
					return true;
				case 7:
					val = (DigiStateOut & 0x00000080) != 0?1: 0;
					return true;
				case 23:
					val = (DigiStateOut & 0x00000080) == 0?1: 0;
					return true;
				case 8:
					val = (DigiStateOut & 0x00000100) != 0?1: 0;
					return true;
				case 24:
					val = (DigiStateOut & 0x00000100) == 0?1: 0;
					return true;
				case 9:
					val = (DigiStateOut & 0x00000200) != 0?1: 0;
					return true;
				case 25:
					val = (DigiStateOut & 0x00000200) == 0?1: 0;
					return true;
				case 35:
					val = (int)ref_freq_var;
					return true;
				case 36:
					val = ref_offset_var;
					return true;
				case 44:
					val = (int)current_speed_freq__var;
					return true;
				case 45:
					val = (int)current_speed_umin_var;
					return true;
				case 46:
					val = (int)stepangle__var;
					return true;
				case 47:
					val = step_counter_var;
					return true;
				case 200:
					val = Status;
					return true;
            }
            return false;
        }

        /// <summary>
        /// Inverted outputs are written as bit set gives 0F, else 1F, which is the same inversion
        /// as the == 0 tests in the other overloads. Int values and Status widen to float.
        /// </summary>
        public override bool GetConValue(int valsel, ref float val)
        {
            switch (valsel)
            {
				case 0:
					val = (DigiStateOut & 0x00000001) != 0? 1F: 0F;
					return true;
				case 16:
					val = (DigiStateOut & 0x00000001) != 0? 0F: 1F;
					return true;
				case 1:
					val = (DigiStateOut & 0x00000002) != 0? 1F: 0F;
					return true;
				case 17:
					val = (DigiStateOut & 0x00000002) != 0? 0F: 1F;
					return true;
				case 2:
					val = (DigiStateOut & 0x00000004) != 0? 1F: 0F;
					return true;
				case 18:
					val = (DigiStateOut & 0x00000004) != 0? 0F: 1F;
					return true;
				case 3:
					val = (DigiStateOut & 0x00000008) != 0? 1F: 0F;
					return true;
				case 19:
					val = (DigiStateOut & 0x00000008) != 0? 0F: 1F;
					return true;
				case 4:
					val = (DigiStateOut & 0x00000010) != 0? 1F: 0F;
					return true;
				case 20:
					val = (DigiStateOut & 0x00000010) != 0? 0F: 1F;
					return true;
				case 5:
					val = (DigiStateOut & 0x00000020) != 0? 1F: 0F;
					return true;
				case 21:
					val = (DigiStateOut & 0x00000020) != 0? 0F: 1F;
					return true;
				case 6:
					val = (DigiStateOut & 0x00000040) != 0? 1F: 0F;
					return true;
				case 22:
					val = (DigiStateOut & 0x00000040) != 0? 0F: 1F;
					return true;
				case 7:
					val = (DigiStateOut & 0x00000080) != 0? 1F: 0F;
					return true;
				case 23:
					val = (DigiStateOut & 0x00000080) != 0? 0F: 1F;
					return true;
				case 8:
					val = (DigiStateOut & 0x00000100) != 0? 1F: 0F;
					return true;
				case 24:
					val = (DigiStateOut & 0x00000100) != 0? 0F: 1F;
					return true;
				case 9:
					val = (DigiStateOut & 0x00000200) != 0? 1F: 0F;
					return true;
				case 25:
					val = (DigiStateOut & 0x00000200) != 0? 0F: 1F;
					return true;
				case 35:
					val = (float)ref_freq_var;
					return true;
				case 36:
					val = ref_offset_var;
					return true;
				case 44:
					val = (float)current_speed_freq__var;
					return true;
				case 45:
					val = (float)current_speed_umin_var;
					return true;
				case 46:
					val = (float)stepangle__var;
					return true;
				case 47:
					val = step_counter_var;
					return true;
				case 200:
					val = Status;
					return true;
            }
            return false;
        }

		/// <summary>
		/// Every valsel answered by GetConValue has a type here, and the two must stay in step.
		/// Unknown indices return No.
		/// </summary>
		public override BlockConnectionDataTyp GetOutConnectionDataTyp(int valsel)
        {
            switch (valsel)
            {
				case 0:
					return BlockConnectionDataTyp.dig_type;
				case 16:
					return BlockConnectionDataTyp.dig_type;
				case 1:
					return BlockConnectionDataTyp.dig_type;
				case 17:
					return BlockConnectionDataTyp.dig_type;
				case 2:
					return BlockConnectionDataTyp.dig_type;
				case 18:
					return BlockConnectionDataTyp.dig_type;
				case 3:
					return BlockConnectionDataTyp.dig_type;
				case 19:
					return BlockConnectionDataTyp.dig_type;
				case 4:
					return BlockConnectionDataTyp.dig_type;
				case 20:
					return BlockConnectionDataTyp.dig_type;
				case 5:
					return BlockConnectionDataTyp.dig_type;
				case 21:
					return BlockConnectionDataTyp.dig_type;
				case 6:
					return BlockConnectionDataTyp.dig_type;
				case 22:
					return BlockConnectionDataTyp.dig_type;
				case 7:
					return BlockConnectionDataTyp.dig_type;
				case 23:
					return BlockConnectionDataTyp.dig_type;
				case 8:
					return BlockConnectionDataTyp.dig_type;
				case 24:
					return BlockConnectionDataTyp.dig_type;
				case 9:
					return BlockConnectionDataTyp.dig_type;
				case 25:
					return BlockConnectionDataTyp.dig_type;
				case 35:
					return BlockConnectionDataTyp.float_type;
				case 36:
					return BlockConnectionDataTyp.int_type;
				case 44:
					return BlockConnectionDataTyp.float_type;
				case 45:
					return BlockConnectionDataTyp.float_type;
				case 46:
					return BlockConnectionDataTyp.float_type;
				case 47:
					return BlockConnectionDataTyp.int_type;
				case 200:
					return BlockConnectionDataTyp.int_type;
				}
            return BlockConnectionDataTyp.No;
        }

		/// <summary>
		/// Matches the DataType of each input descriptor: 0-7 digital, 8 and 11-15 float, 9, 10 and
		/// 16 int. Any other index returns No.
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
					return BlockConnectionDataTyp.float_type;
				case 9:
					return BlockConnectionDataTyp.int_type;
				case 10:
					return BlockConnectionDataTyp.int_type;
				case 11:
					return BlockConnectionDataTyp.float_type;
				case 12:
					return BlockConnectionDataTyp.float_type;
				case 13:
					return BlockConnectionDataTyp.float_type;
				case 14:
					return BlockConnectionDataTyp.float_type;
				case 15:
					return BlockConnectionDataTyp.float_type;
				case 16:
					return BlockConnectionDataTyp.int_type;
            }
            return BlockConnectionDataTyp.No;
        }

        public override string GetBlockValueText()
        {
			
			// Math.Round uses MetaInfo.Format as the digit count (2 after SetDefaults) with
			// banker's rounding, and the Unit follows both lines. A current speed of 1234.5678 and
			// a step counter of 500, with an empty Unit, give "1234.57\n500". A Format outside 0
			// to 15 makes Math.Round throw.
			return Math.Round(current_speed_freq__var,MetaInfo.Format)+MetaInfo.Unit+"\n"+step_counter_var+MetaInfo.Unit;
        }
		#endregion
    }

    /// <summary>Record offsets of DigiStateIn (60) and DigiStateOut (62), shown in the property-grid categories.</summary>
    internal static class umsrBlock_InputDigatalNormal { public const string DigiStateIn_Addr = "60"; }
    /// <summary>
    /// The addresses are const strings because attribute arguments such as the Category texts above
    /// must be compile-time constants.
    /// </summary>
    internal static class umsrBlock_OutputDigatalNormal { public const string DigiStateOut_Addr = "62"; }
}
