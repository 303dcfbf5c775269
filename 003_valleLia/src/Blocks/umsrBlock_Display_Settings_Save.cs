/*
 * Models a display function block that stores ten integer settings (three values, a background
 * color and three min/max pairs), three 20-byte text labels and two device-managed integers, with
 * two digital inputs and one digital output. InitBlockDetails parses a block image and
 * GetBlockDetails rebuilds one, both walking the same field order. BlockDataDetailsUpdate
 * refreshes values from later reads, changing and announcing only those that differ. A single
 * changed value goes to the device at Id*200 plus a fixed offset, either from its property setter
 * or on request through WriteInValaue. InitConnektionLists builds the connection arrays whose
 * indices are the valsel numbers used by the GetInConValue, SetInConValue and GetConValue
 * switches.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using valleLia.Resources;
using valleLia.umsrSystem;

namespace valleLia.Blocks
{
    /// <summary>
    /// Device addresses for this block are Id*200 plus an offset. The offsets used here run from 60
    /// for the digital states to 198 for the last connection pair, so none reaches 200.
    /// </summary>
    public class umsrBlock_Display_Settings_Save : umsrBlock
    {
        /// <summary>
        /// Backing fields for the settings. InitBlockDetails and BlockDataDetailsUpdate assign them
        /// directly, bypassing the property setters, so values read from the device are not sent
        /// back to it. Fields with a non-zero default are declared further down next to their
        /// initializers.
        /// </summary>
        private int _var1_var;
        private int _var2_var;
        private int _var3_var;
        private int _val1_min_var;
        private int _val2_min_var;
        private int _val3_min_var;
        private int _bg_color_save_var;
        /// <summary>
        /// Like _bg_color_save_var, this value has no input or output connection. It is reached
        /// only through its property, the block image and the Timecode_Save_InternVarDesc entry.
        /// </summary>
        private int _timecode_save_var;

        /// <summary>
        /// Gibt eine Beschreibung für die Initialisierungsstatuscodes des Blocks "Einstellungen speichern" zurück.
        /// </summary>
        /// <param name="code">Initialisierungsstatuscode.</param>
        protected override string GetInitStatusDescription(byte code)
        {
            // Codes 0x01, 0x02 and 0x10 get texts specific to this block. Any other code is handed
            // to the base implementation unchanged.
            switch (code)
            {
                case 0x01:
                    return API_Strings.BF_display__SETTINGS_SAVE__Status_DISPLAY_NOT_READY;
                case 0x02:
                    return API_Strings.BF_display__SETTINGS_SAVE__Status_PLATFORM_NOT_SUPPORTED;
                case 0x10:
                    return API_Strings.BF_display__SETTINGS_SAVE__Status_FUNCTION_UNAVAILABLE;
                default:
                    return base.GetInitStatusDescription(code);
            }
        }

        /// <summary>
        /// Digital input at InIndex 0, bound to bit 0 of DigiStateIn. Case 0 of GetInConValue and
        /// SetInConValue reads and writes the same bit. Its wiring pair (BlockId, ValSel) is the
        /// first pair in the block image, at offset 176.
        /// </summary>
        public umsrBlockConnection Visible_Connection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = API_Strings.BF_display__SETTINGS_SAVE__din__VISIBLE_Desc,
            BindingVar = "DigiStateIn_Bit0",
            BindingConnectionVar = nameof(Visible_Connection),
            InIndex = 0,
            IsIn = true,
            Label = "visible",
            conection_mem_offset_addr = 176,
            var_mem_offset_addr = 60,
            ConID = 0,

        };
        /// <summary>
        /// Second digital input, bit 1 of DigiStateIn, handled as case 1 in the in-value switches.
        /// Its wiring pair follows Visible's at offset 178.
        /// </summary>
        public umsrBlockConnection Locked_Connection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = API_Strings.BF_display__SETTINGS_SAVE__din__LOCKED_Desc,
            BindingVar = "DigiStateIn_Bit1",
            BindingConnectionVar = nameof(Locked_Connection),
            InIndex = 1,
            IsIn = true,
            Label = "locked",
            conection_mem_offset_addr = 178,
            var_mem_offset_addr = 60,
            ConID = 1,

        };
        /// <summary>
        /// The numeric inputs share one pattern. InIndex equals the valsel used by GetInConValue
        /// and SetInConValue. ConID equals the ConID and valsel of the matching output.
        /// var_mem_offset_addr equals the offset the property setter writes to.
        /// conection_mem_offset_addr is 176 + 2*InIndex. For this input: InIndex 2 gives 176 + 4 =
        /// 180, the setter offset is 68 and the output ConID is 32.
        /// </summary>
        public umsrBlockConnection Var1_Connection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.int_type,
            DefaultValue = "0",
            ShowDiagramLine = false,
            Desc = API_Strings.BF_display__SETTINGS_SAVE__nin__VAR1__Desc,
            BindingVar = nameof(var1_var),
            BindingConnectionVar = nameof(Var1_Connection),
            InIndex = 2,
            IsIn = true,
            Label = "var1",
            conection_mem_offset_addr = 180,
            var_mem_offset_addr = 68,
            ConID = 32,

        };
        /// <summary>
        /// InIndex 3 gives a wiring offset of 176 + 6 = 182. The value offset of 72 is the one
        /// var2_var's setter and var2_var_memaddr (64+8) use.
        /// </summary>
        public umsrBlockConnection Var2_Connection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.int_type,
            DefaultValue = "0",
            ShowDiagramLine = false,
            Desc = API_Strings.BF_display__SETTINGS_SAVE__nin__VAR2__Desc,
            BindingVar = nameof(var2_var),
            BindingConnectionVar = nameof(Var2_Connection),
            InIndex = 3,
            IsIn = true,
            Label = "var2",
            conection_mem_offset_addr = 182,
            var_mem_offset_addr = 72,
            ConID = 33,

        };
        /// <summary>
        /// InIndex 4 gives 176 + 8 = 184. The value offset 76 matches var3_var_memaddr (68+8) and
        /// the literal offset in var3_var's setter.
        /// </summary>
        public umsrBlockConnection Var3_Connection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.int_type,
            DefaultValue = "0",
            ShowDiagramLine = false,
            Desc = API_Strings.BF_display__SETTINGS_SAVE__nin__VAR3__Desc,
            BindingVar = nameof(var3_var),
            BindingConnectionVar = nameof(Var3_Connection),
            InIndex = 4,
            IsIn = true,
            Label = "var3",
            conection_mem_offset_addr = 184,
            var_mem_offset_addr = 76,
            ConID = 34,

        };
        /// <summary>
        /// DefaultValue 16777215 (0xFFFFFF, all 24 low bits set) matches the _bg_color_var
        /// initializer and the value SetDefaults assigns. Change all three together, or a new block
        /// will not agree with the default its connection states.
        /// </summary>
        public umsrBlockConnection Bg_Color_Connection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.int_type,
            DefaultValue = "16777215",
            ShowDiagramLine = false,
            Desc = API_Strings.BF_display__SETTINGS_SAVE__nin__BG_COLOR__Desc,
            BindingVar = nameof(bg_color_var),
            BindingConnectionVar = nameof(Bg_Color_Connection),
            InIndex = 5,
            IsIn = true,
            Label = "bg color",
            conection_mem_offset_addr = 186,
            var_mem_offset_addr = 80,
            ConID = 35,

        };
        /// <summary>
        /// The min/max inputs alternate. Min inputs take the even InIndex values 6, 8 and 10, max
        /// inputs the odd values 7, 9 and 11. Their value offsets step by 4 from 84 to 104.
        /// </summary>
        public umsrBlockConnection Val1_Min_Connection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.int_type,
            DefaultValue = "0",
            ShowDiagramLine = false,
            Desc = API_Strings.BF_display__SETTINGS_SAVE__nin__VAL1_MIN__Desc,
            BindingVar = nameof(val1_min_var),
            BindingConnectionVar = nameof(Val1_Min_Connection),
            InIndex = 6,
            IsIn = true,
            Label = "val1 min",
            conection_mem_offset_addr = 188,
            var_mem_offset_addr = 84,
            ConID = 36,

        };
        /// <summary>
        /// The "1000" default matches the _val1_max_var initializer and SetDefaults. With the min
        /// default of "0", a new block starts with the pair 0 and 1000.
        /// </summary>
        public umsrBlockConnection Val1_Max_Connection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.int_type,
            DefaultValue = "1000",
            ShowDiagramLine = false,
            Desc = API_Strings.BF_display__SETTINGS_SAVE__nin__VAL1_MAX__Desc,
            BindingVar = nameof(val1_max_var),
            BindingConnectionVar = nameof(Val1_Max_Connection),
            InIndex = 7,
            IsIn = true,
            Label = "val1 max",
            conection_mem_offset_addr = 190,
            var_mem_offset_addr = 88,
            ConID = 37,

        };
        /// <summary>
        /// InIndex 8 gives a wiring offset of 176 + 16 = 192, and the value slot sits at 92.
        /// </summary>
        public umsrBlockConnection Val2_Min_Connection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.int_type,
            DefaultValue = "0",
            ShowDiagramLine = false,
            Desc = API_Strings.BF_display__SETTINGS_SAVE__nin__VAL2_MIN__Desc,
            BindingVar = nameof(val2_min_var),
            BindingConnectionVar = nameof(Val2_Min_Connection),
            InIndex = 8,
            IsIn = true,
            Label = "val2 min",
            conection_mem_offset_addr = 192,
            var_mem_offset_addr = 92,
            ConID = 38,

        };
        /// <summary>
        /// InIndex 9 gives 176 + 18 = 194. Its value slot at 96 is the one val2_max_var's setter
        /// writes to.
        /// </summary>
        public umsrBlockConnection Val2_Max_Connection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.int_type,
            DefaultValue = "1000",
            ShowDiagramLine = false,
            Desc = API_Strings.BF_display__SETTINGS_SAVE__nin__VAL2_MAX__Desc,
            BindingVar = nameof(val2_max_var),
            BindingConnectionVar = nameof(Val2_Max_Connection),
            InIndex = 9,
            IsIn = true,
            Label = "val2 max",
            conection_mem_offset_addr = 194,
            var_mem_offset_addr = 96,
            ConID = 39,

        };
        /// <summary>
        /// InIndex 10 gives 176 + 20 = 196, with the value at offset 100.
        /// </summary>
        public umsrBlockConnection Val3_Min_Connection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.int_type,
            DefaultValue = "0",
            ShowDiagramLine = false,
            Desc = API_Strings.BF_display__SETTINGS_SAVE__nin__VAL3_MIN__Desc,
            BindingVar = nameof(val3_min_var),
            BindingConnectionVar = nameof(Val3_Min_Connection),
            InIndex = 10,
            IsIn = true,
            Label = "val3 min",
            conection_mem_offset_addr = 196,
            var_mem_offset_addr = 100,
            ConID = 40,

        };
        /// <summary>
        /// Last input. InIndex 11 puts its wiring pair at 176 + 22 = 198, the final two bytes
        /// written by GetBlockDetails and read by InitBlockDetails.
        /// </summary>
        public umsrBlockConnection Val3_Max_Connection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.int_type,
            DefaultValue = "1000",
            ShowDiagramLine = false,
            Desc = API_Strings.BF_display__SETTINGS_SAVE__nin__VAL3_MAX__Desc,
            BindingVar = nameof(val3_max_var),
            BindingConnectionVar = nameof(Val3_Max_Connection),
            InIndex = 11,
            IsIn = true,
            Label = "val3 max",
            conection_mem_offset_addr = 198,
            var_mem_offset_addr = 104,
            ConID = 41,

        };
        /// <summary>
        /// Der Ausgang Display Settings Speichern ist sichtbar.
        /// </summary>
        public umsrBlockConnection Is_Visible_OutConnection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = API_Strings.BF_display__SETTINGS_SAVE__dout__IS_VISIBLE_Desc,
            BindingVar = "DigiStateOut_Bit0",
            BindingConnectionVar = nameof(Is_Visible_OutConnection),
            InIndex = 0,
            IsIn = false,
            Label = "is visible",
            var_mem_offset_addr = 60,
            ConID = 0,

        };
        /// <summary>
        /// Der Ausgang Display Settings Speichern ist nicht sichtbar.
        /// </summary>
        public umsrBlockConnection NotIs_Visible_Connection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = "Inverted: " + API_Strings.BF_display__SETTINGS_SAVE__dout__IS_VISIBLE_Desc,
            ShowDiagramLine = false,
            IsNot = true,
            BindingVar = "DigiStateOut_Bit16",
            BindingConnectionVar = "NotIs_Visible_OutConnection",
            CanInSet = true,
            InIndex = 16,
            IsIn = false,
            Label = "",
            var_mem_offset_addr = 60,
            ConID = 16,

        };
        /// <summary>
        /// Each numeric output reuses its input's BindingVar and var_mem_offset_addr, so it reports
        /// the same stored value that the input sets. InIndex and ConID (32 to 41) are the valsel
        /// numbers handled by GetConValue and GetOutConnectionDataTyp.
        /// </summary>
        public umsrBlockConnection Var1_OutConnection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.int_type,
            DefaultValue = "0",
            BindingConnectionVar = nameof(Var1_OutConnection),
            Desc = API_Strings.BF_display__SETTINGS_SAVE__nout__VAR1__Desc,
            BindingVar = nameof(var1_var),
            InIndex = 32,
            IsIn = true,
            Label = "var1",
            var_mem_offset_addr = 68,
            ConID = 32,

        };
        /// <summary>
        /// Output for var2_var. Valsel 33 in the GetConValue overloads returns this value.
        /// </summary>
        public umsrBlockConnection Var2_OutConnection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.int_type,
            DefaultValue = "0",
            BindingConnectionVar = nameof(Var2_OutConnection),
            Desc = API_Strings.BF_display__SETTINGS_SAVE__nout__VAR2__Desc,
            ShowDiagramLine = false,
            BindingVar = nameof(var2_var),
            InIndex = 33,
            IsIn = true,
            Label = "var2",
            var_mem_offset_addr = 72,
            ConID = 33,

        };
        /// <summary>
        /// Output for var3_var, valsel 34.
        /// </summary>
        public umsrBlockConnection Var3_OutConnection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.int_type,
            DefaultValue = "0",
            BindingConnectionVar = nameof(Var3_OutConnection),
            Desc = API_Strings.BF_display__SETTINGS_SAVE__nout__VAR3__Desc,
            ShowDiagramLine = false,
            BindingVar = nameof(var3_var),
            InIndex = 34,
            IsIn = true,
            Label = "var3",
            var_mem_offset_addr = 76,
            ConID = 34,

        };
        /// <summary>
        /// Background color output. Valsel 35 in GetConValue returns bg_color_var, and its
        /// DefaultValue repeats the input's 16777215.
        /// </summary>
        public umsrBlockConnection Bg_Color_OutConnection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.int_type,
            DefaultValue = "16777215",
            BindingConnectionVar = nameof(Bg_Color_OutConnection),
            Desc = API_Strings.BF_display__SETTINGS_SAVE__nout__BG_COLOR__Desc,
            ShowDiagramLine = false,
            BindingVar = nameof(bg_color_var),
            InIndex = 35,
            IsIn = true,
            Label = "bg color",
            var_mem_offset_addr = 80,
            ConID = 35,

        };
        /// <summary>
        /// Min/max outputs run from valsel 36 to 41 in the same min, max order as the inputs 6 to
        /// 11. An output valsel is always its input valsel plus 30.
        /// </summary>
        public umsrBlockConnection Val1_Min_OutConnection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.int_type,
            DefaultValue = "0",
            BindingConnectionVar = nameof(Val1_Min_OutConnection),
            Desc = API_Strings.BF_display__SETTINGS_SAVE__nout__VAL1_MIN__Desc,
            ShowDiagramLine = false,
            BindingVar = nameof(val1_min_var),
            InIndex = 36,
            IsIn = true,
            Label = "val1 min",
            var_mem_offset_addr = 84,
            ConID = 36,

        };
        public umsrBlockConnection Val1_Max_OutConnection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.int_type,
            DefaultValue = "1000",
            BindingConnectionVar = nameof(Val1_Max_OutConnection),
            Desc = API_Strings.BF_display__SETTINGS_SAVE__nout__VAL1_MAX__Desc,
            ShowDiagramLine = false,
            BindingVar = nameof(val1_max_var),
            InIndex = 37,
            IsIn = true,
            Label = "val1 max",
            var_mem_offset_addr = 88,
            ConID = 37,

        };
        public umsrBlockConnection Val2_Min_OutConnection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.int_type,
            DefaultValue = "0",
            BindingConnectionVar = nameof(Val2_Min_OutConnection),
            Desc = API_Strings.BF_display__SETTINGS_SAVE__nout__VAL2_MIN__Desc,
            ShowDiagramLine = false,
            BindingVar = nameof(val2_min_var),
            InIndex = 38,
            IsIn = true,
            Label = "val2 min",
            var_mem_offset_addr = 92,
            ConID = 38,

        };
        public umsrBlockConnection Val2_Max_OutConnection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.int_type,
            DefaultValue = "1000",
            BindingConnectionVar = nameof(Val2_Max_OutConnection),
            Desc = API_Strings.BF_display__SETTINGS_SAVE__nout__VAL2_MAX__Desc,
            ShowDiagramLine = false,
            BindingVar = nameof(val2_max_var),
            InIndex = 39,
            IsIn = true,
            Label = "val2 max",
            var_mem_offset_addr = 96,
            ConID = 39,

        };
        public umsrBlockConnection Val3_Min_OutConnection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.int_type,
            DefaultValue = "0",
            BindingConnectionVar = nameof(Val3_Min_OutConnection),
            Desc = API_Strings.BF_display__SETTINGS_SAVE__nout__VAL3_MIN__Desc,
            ShowDiagramLine = false,
            BindingVar = nameof(val3_min_var),
            InIndex = 40,
            IsIn = true,
            Label = "val3 min",
            var_mem_offset_addr = 100,
            ConID = 40,

        };
        public umsrBlockConnection Val3_Max_OutConnection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.int_type,
            DefaultValue = "1000",
            BindingConnectionVar = nameof(Val3_Max_OutConnection),
            Desc = API_Strings.BF_display__SETTINGS_SAVE__nout__VAL3_MAX__Desc,
            ShowDiagramLine = false,
            BindingVar = nameof(val3_max_var),
            InIndex = 41,
            IsIn = true,
            Label = "val3 max",
            var_mem_offset_addr = 104,
            ConID = 41,

        };
        /// <summary>
        /// Internal variables go into InternVariableList only. They get no parentblock and are left
        /// out of the connection counts. CanEdit is false here and for Timecode_Save, and true for
        /// the three labels.
        /// </summary>
        public umsrInternVarDesc Bg_Color_Save_InternVarDesc { get; set; } = new umsrInternVarDesc
        {
            DataType = BlockConnectionDataTyp.int_type,
            DefaultValue = "0",
            BindingConnectionVar = nameof(Bg_Color_Save_InternVarDesc),
            Desc = "Intern gespeicherter letzter Farbwert zur Erkennung von Änderungen; wird von der Displayfunktion verwaltet.",
            BindingVar = nameof(bg_color_save_var),
            CanEdit = false,
            Label = "bg color save",
        };
        /// <summary>
        /// text_type_20 matches the 20-byte label slot in the block image. Longer text is cut when
        /// the setter sends it to the device and when GetBlockDetails copies it.
        /// </summary>
        public umsrInternVarDesc Label_1_InternVarDesc { get; set; } = new umsrInternVarDesc
        {
            DataType = BlockConnectionDataTyp.text_type_20,
            DefaultValue = "0",
            BindingConnectionVar = nameof(Label_1_InternVarDesc),
            Desc = API_Strings.BF_display__SETTINGS_SAVE__setting__LABEL_1__Desc,
            BindingVar = nameof(label_1_var),
            CanEdit = true,
            Label = "Label 1",
        };
        public umsrInternVarDesc Label_2_InternVarDesc { get; set; } = new umsrInternVarDesc
        {
            DataType = BlockConnectionDataTyp.text_type_20,
            DefaultValue = "0",
            BindingConnectionVar = nameof(Label_2_InternVarDesc),
            Desc = API_Strings.BF_display__SETTINGS_SAVE__setting__LABEL_2__Desc,
            BindingVar = nameof(label_2_var),
            CanEdit = true,
            Label = "Label 2",
        };
        public umsrInternVarDesc Label_3_InternVarDesc { get; set; } = new umsrInternVarDesc
        {
            DataType = BlockConnectionDataTyp.text_type_20,
            DefaultValue = "0",
            BindingConnectionVar = nameof(Label_3_InternVarDesc),
            Desc = API_Strings.BF_display__SETTINGS_SAVE__setting__LABEL_3__Desc,
            BindingVar = nameof(label_3_var),
            CanEdit = true,
            Label = "Label 3",
        };
        /// <summary>
        /// Backed by timecode_save_var. Its setter writes to offset 172, the last value slot before
        /// the wiring pairs at 176.
        /// </summary>
        public umsrInternVarDesc Timecode_Save_InternVarDesc { get; set; } = new umsrInternVarDesc
        {
            DataType = BlockConnectionDataTyp.int_type,
            DefaultValue = "0",
            BindingConnectionVar = nameof(Timecode_Save_InternVarDesc),
            Desc = "Interner Zeitstempel der letzten Speicherung in Mikrosekunden; steuert die vorübergehende Speicherbestätigung.",
            BindingVar = nameof(timecode_save_var),
            CanEdit = false,
            Label = "timecode_save",
        };


        /// <summary>
        /// Speicheradresse des Werts var1_var.
        /// </summary>
        public int var1_var_memaddr = 60+8;
        /// <summary>
        /// Speicheradresse des Werts var2_var.
        /// </summary>
        public int var2_var_memaddr = 64+8; //72
        /// <summary>
        /// Speicheradresse des Werts var3_var.
        /// </summary>
        public int var3_var_memaddr = 68+8;
        /// <summary>
        /// Starts at 16777215, so when SetDefaults assigns the same value on a new instance, the
        /// setter finds no change and sends nothing.
        /// </summary>
        private int _bg_color_var = 16777215;
        /// <summary>
        /// Speicheradresse des Werts bg_color_var.
        /// </summary>
        public int bg_color_var_memaddr = 72+8;
        /// <summary>
        /// Speicheradresse des Werts val1_min_var.
        /// </summary>
        public int val1_min_var_memaddr = 76+8;
        /// <summary>
        /// The three max backing fields start at 1000. SetDefaults assigning 1000 on a new instance
        /// therefore neither writes to the device nor raises PropertyChanged.
        /// </summary>
        private int _val1_max_var = 1000;
        /// <summary>
        /// Speicheradresse des Werts val1_max_var.
        /// </summary>
        public int val1_max_var_memaddr = 80+8;
        /// <summary>
        /// Speicheradresse des Werts val2_min_var.
        /// </summary>
        public int val2_min_var_memaddr = 84+8;
        private int _val2_max_var = 1000;
        /// <summary>
        /// Speicheradresse des Werts val2_max_var.
        /// </summary>
        public int val2_max_var_memaddr = 88+8;
        /// <summary>
        /// Speicheradresse des Werts val3_min_var.
        /// </summary>
        public int val3_min_var_memaddr = 92+8;
        private int _val3_max_var = 1000;
        /// <summary>
        /// Speicheradresse des Werts val3_max_var.
        /// </summary>
        public int val3_max_var_memaddr = 96+8;
        /// <summary>
        /// Speicheradresse des Werts bg_color_save_var.
        /// </summary>
        public int bg_color_save_var_memaddr = 100+8;
        /// <summary>
        /// The label backing fields start with the same text SetDefaults assigns. Text stored
        /// through the properties holds no '\0'.
        /// </summary>
        private string _label_1_var = "Label 1";
        /// <summary>
        /// Speicheradresse des Werts label_1_var.
        /// </summary>
        public int label_1_var_memaddr = 104+8;
        private string _label_2_var = "Label 2";
        /// <summary>
        /// Speicheradresse des Werts label_2_var.
        /// </summary>
        public int label_2_var_memaddr = 124+8;
        private string _label_3_var = "Label 3";
        /// <summary>
        /// Speicheradresse des Werts label_3_var.
        /// </summary>
        public int label_3_var_memaddr = 144+8;
        /// <summary>
        /// Speicheradresse des Werts timecode_save_var.
        /// </summary>
        public int timecode_save_var_memaddr = 164+8;

        /// <summary>
        /// Initialisiert eine neue Instanz von Block.
        /// </summary>
        /// <param name="dev">Das umsr-Gerät.</param>
        public umsrBlock_Display_Settings_Save(umsrDevice dev)
            : base(dev)
        {
            // SetDefaults runs here before any Id is assigned. On a new instance each default
            // equals its field initializer, so no setter reaches its device write.
            SetDefaults();
        }

        /// <summary>
        /// Initialisiert eine neue Instanz von Block.
        /// </summary>
        /// <param name="dev">Das umsr-Gerät.</param>
        /// <param name="id">Die Blockkennung.</param>
        /// <param name="ExtCode">Die Blocksubfunktion.</param>
        public umsrBlock_Display_Settings_Save(umsrDevice dev, byte id, int ExtCode = 0)
            : base(dev)
        {
            // Id is set first, so any Id*200 address computed by a setter during SetDefaults
            // points at this block.
            Id = id;
            SetDefaults();
            // ExtCode is stored after SetDefaults, whose own InitByExtCode call still saw the
            // previous code. The explicit call on the next line applies the given one.
            MetaInfo.ExtCode = ExtCode;
            InitByExtCode();
        }

        /// <summary>
        /// Initialisiert eine neue Instanz von Block.
        /// </summary>
        /// <param name="dev">Das umsr-Gerät.</param>
        /// <param name="id">Die Blockkennung.</param>
        /// <param name="ba">byte[]-Array mit einer Beschreibung des Blocks.</param>
        public umsrBlock_Display_Settings_Save(umsrDevice dev, byte id, byte[] ba)
            : base(dev)
        {
            Id = id;
            SetDefaults();
            // BlockInit runs after SetDefaults, so values it takes from ba are not overwritten by
            // defaults afterwards. It also runs after InitConnektionLists has set every input to
            // BlockId 255, so any wiring read from ba is what remains.
            BlockInit(id, ba);
            // Called again so InitByExtCode sees MetaInfo as BlockInit left it.
            InitByExtCode();
        }
        /// <summary>
        /// Sets the default values into the instance of Block.
        /// </summary>
        public override void SetDefaults()
        {
            DataLength = 116;
            BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_DISPLAY; // BlockID für den Block
            BlockName = API_Strings.BFGroup__display__Name;
            BlockLabel = "disp"; // für DataNodes
            BlockDesc = API_Strings.BFGroup__display__Desc;
            FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_DISPLAY_SETTINGS_SAVE;

            Name = API_Strings.BF_display__SETTINGS_SAVE__Name;
            Desc = API_Strings.BF_display__SETTINGS_SAVE__Desc;
            Label = "set save"; // für DataNodes
            SymbolFile = "block_image2/display_setup.png";
            SymbolFileOrg = "block_image2/display_setup.png";
            ValueVataTyp = 0;

            MetaInfo.Format = 0;

            MetaInfo.Name = API_Strings.BF_display__SETTINGS_SAVE__DefaultName; // Platzhaltername für Rack-Anzeige
            MetaInfo.PosX = 0;
            MetaInfo.PosY =0;
            MetaInfo.ImgAlt = 0;
            MetaInfo.SizeY = 100;
            MetaInfo.Unit = "";
            MetaInfo.Setting = 0xffff;

            // ParamBitField is created only once. Later SetDefaults calls keep the existing object
            // and only notify it again after Param is reset below.
            if (ParamBitField == null) {
                ParamBitField = new Param_Display_Settings_SaveClass(this);
            }
            Param = 0xe0; // Inkl. Controll und Save Bit; keine Blockpin steuerung
            if (ParamBitField != null)
            {
                ParamBitField.AllPropertychanged();
            }

            // Clears bit 0 (visible) and bit 1 (locked) together by writing DigiStateIn directly
            // instead of through the digin_ properties.
            this.DigiStateIn = 0; //digin_Visible, digin_Locked
            this.DigiStateIn = 0; //digin_Visible, digin_Locked

            // These assignments go through the properties. On a block that already holds other
            // values, with a device attached, each changed value is written to Id*200 plus its
            // offset and raises PropertyChanged. Values that already match do nothing.
            var1_var = 0;
            var2_var = 0;
            var3_var = 0;

            bg_color_var = 16777215;

            val1_min_var = 0;
            val1_max_var = 1000;
            val2_min_var = 0;
            val2_max_var = 1000;
            val3_min_var = 0;
            val3_max_var = 1000;

            bg_color_save_var = 0;

            // When a device is present and the text differs, the label setters send the text with
            // a trailing '\0' to offsets 112, 132 and 152.
            label_1_var = "Label 1";
            label_2_var = "Label 2";
            label_3_var = "Label 3";

            timecode_save_var = 0;

            // Sets every input's wiring to BlockId 255 and ValSel 0, then rebuilds the connection
            // arrays and their counts. Calling SetDefaults therefore replaces any wiring that was
            // loaded earlier.
            InitConnektionLists();

            // Two of the constructors call InitByExtCode once more after this returns.
            InitByExtCode();
        }


        /// <summary>
        /// Initialisiert den Block.
        /// </summary>
        /// <param name="id">Die Blockkennung.</param>
        /// <param name="ba">byte[]-Array mit einer Beschreibung des Blocks.</param>
        /// <param name="pos">Stelle beim Lesen des byte[]-Arrays.</param>
        public override void InitBlockDetails(byte id, byte[] ba,
            ref int pos)
        {
            //outs
            _var1_var = BitConverter.ToInt32(ba, pos);
            // Each integer takes 4 bytes in BitConverter's host byte order. The order is var1,
            // var2, var3, bg color, then the three min/max pairs, matching device offsets 68 to
            // 104 and the order GetBlockDetails writes.
            pos += 4;
            _var2_var = BitConverter.ToInt32(ba, pos);
            pos += 4;
            _var3_var = BitConverter.ToInt32(ba, pos);
            pos += 4;
            _bg_color_var = BitConverter.ToInt32(ba, pos);
            pos += 4;
            _val1_min_var = BitConverter.ToInt32(ba, pos);
            pos += 4;
            _val1_max_var = BitConverter.ToInt32(ba, pos);
            pos += 4;
            _val2_min_var = BitConverter.ToInt32(ba, pos);
            pos += 4;
            _val2_max_var = BitConverter.ToInt32(ba, pos);
            pos += 4;
            _val3_min_var = BitConverter.ToInt32(ba, pos);
            pos += 4;
            _val3_max_var = BitConverter.ToInt32(ba, pos);
            pos += 4;
            //intern
            _bg_color_save_var = BitConverter.ToInt32(ba, pos);
            pos += 4;
            // Each label takes exactly 20 bytes. Unlike BlockDataDetailsUpdate, this method
            // decodes all 20 bytes, so '\0' padding stays in the string. A later update that
            // brings the same visible text then sees a difference, stores the trimmed form and
            // raises PropertyChanged.
            _label_1_var = Encoding.UTF8.GetString(ba, pos, 20);
            pos += 20;
            _label_2_var = Encoding.UTF8.GetString(ba, pos, 20);
            pos += 20;
            _label_3_var = Encoding.UTF8.GetString(ba, pos, 20);
            pos += 20;
            // The timecode is the last value. pos is now 40 + 4 + 60 + 4 = 108 bytes past where
            // this method started.
            _timecode_save_var = BitConverter.ToInt32(ba, pos);
            pos += 4;

            // Twelve two-byte wiring pairs follow, one per input in InIndex order. That adds 24
            // bytes, so the method advances pos by 132 in all. These reads overwrite the BlockId
            // 255 and ValSel 0 set by InitConnektionLists.
            Visible_Connection.BlockId = ba[pos];
            pos += 1;
            Visible_Connection.ValSel = ba[pos];
            pos += 1;

            Locked_Connection.BlockId = ba[pos];
            pos += 1;
            Locked_Connection.ValSel = ba[pos];
            pos += 1;

            Var1_Connection.BlockId = ba[pos];
            pos += 1;
            Var1_Connection.ValSel = ba[pos];
            pos += 1;

            Var2_Connection.BlockId = ba[pos];
            pos += 1;
            Var2_Connection.ValSel = ba[pos];
            pos += 1;

            Var3_Connection.BlockId = ba[pos];
            pos += 1;
            Var3_Connection.ValSel = ba[pos];
            pos += 1;

            Bg_Color_Connection.BlockId = ba[pos];
            pos += 1;
            Bg_Color_Connection.ValSel = ba[pos];
            pos += 1;

            Val1_Min_Connection.BlockId = ba[pos];
            pos += 1;
            Val1_Min_Connection.ValSel = ba[pos];
            pos += 1;

            Val1_Max_Connection.BlockId = ba[pos];
            pos += 1;
            Val1_Max_Connection.ValSel = ba[pos];
            pos += 1;

            Val2_Min_Connection.BlockId = ba[pos];
            pos += 1;
            Val2_Min_Connection.ValSel = ba[pos];
            pos += 1;

            Val2_Max_Connection.BlockId = ba[pos];
            pos += 1;
            Val2_Max_Connection.ValSel = ba[pos];
            pos += 1;

            Val3_Min_Connection.BlockId = ba[pos];
            pos += 1;
            Val3_Min_Connection.ValSel = ba[pos];
            pos += 1;

            Val3_Max_Connection.BlockId = ba[pos];
            pos += 1;
            Val3_Max_Connection.ValSel = ba[pos];
            pos += 1;
        }

        /// <summary>
        /// Aktualisiert die Blockdaten.
        /// </summary>
        /// <param name="ba">byte[]-Array mit einer Beschreibung der zu aktualisierenden Blockdaten.</param>
        /// <param name="pos">Stelle beim Lesen des byte[]-Arrays.</param>
        public override void BlockDataDetailsUpdate(byte[] ba,
            ref int pos)
        {
            // Reads the same 108 value bytes as InitBlockDetails but stops before the wiring
            // pairs, so an update does not change connections.
            int val = 0;
            string str_val = "";
            int pos_of_char0 = -1;

            //outs
            val = BitConverter.ToInt32(ba, pos); pos += 4;
            // Each value is compared with its backing field, and only a differing one is stored
            // and announced. The field is written directly, so the setter does not send the value
            // back to the device. Example: var1 arriving as 5 while _var1_var is already 5 changes
            // nothing and raises no event.
            if (_var1_var != val)
            {
                _var1_var = val;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(var1_var)));
            }
            val = BitConverter.ToInt32(ba, pos); pos += 4;
            if (_var2_var != val)
            {
                _var2_var = val;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(var2_var)));
            }
            val = BitConverter.ToInt32(ba, pos); pos += 4;
            if (_var3_var != val)
            {
                _var3_var = val;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(var3_var)));
            }
            val = BitConverter.ToInt32(ba, pos); pos += 4;
            if (_bg_color_var != val)
            {
                _bg_color_var = val;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(bg_color_var)));
            }
            val = BitConverter.ToInt32(ba, pos); pos += 4;
            if (_val1_min_var != val)
            {
                _val1_min_var = val;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(val1_min_var)));
            }
            val = BitConverter.ToInt32(ba, pos); pos += 4;
            if (_val1_max_var != val)
            {
                _val1_max_var = val;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(val1_max_var)));
            }
            val = BitConverter.ToInt32(ba, pos); pos += 4;
            if (_val2_min_var != val)
            {
                _val2_min_var = val;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(val2_min_var)));
            }
            val = BitConverter.ToInt32(ba, pos); pos += 4;
            if (_val2_max_var != val)
            {
                _val2_max_var = val;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(val2_max_var)));
            }
            val = BitConverter.ToInt32(ba, pos); pos += 4;
            if (_val3_min_var != val)
            {
                _val3_min_var = val;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(val3_min_var)));
            }
            val = BitConverter.ToInt32(ba, pos); pos += 4;
            if (_val3_max_var != val)
            {
                _val3_max_var = val;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(val3_max_var)));
            }
            // bg_color_save_var and timecode_save_var are refreshed in the same pass, so their
            // PropertyChanged fires whenever the device image holds a new value for them.
            val = BitConverter.ToInt32(ba, pos); pos += 4;
            if (_bg_color_save_var != val)
            {
                _bg_color_save_var = val;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(bg_color_save_var)));
            }
            str_val = Encoding.UTF8.GetString(ba, pos, 20); pos += 20;
            // The label is cut at its first '\0'. Example: the bytes of "Temp" followed by 16 zero
            // bytes decode to a 20-character string; IndexOf returns 4 and the result is "Temp". A
            // slot with no '\0' keeps the text of all 20 bytes.
            pos_of_char0 = str_val.IndexOf('\0');
            if (pos_of_char0 >= 0) str_val = str_val.Substring(0, pos_of_char0);
            if (_label_1_var != str_val)
            {
                // After the Substring the text holds no '\0', so Replace returns it as is. The
                // comparison above uses the same cut text.
                _label_1_var = str_val.Replace("\0", "");
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(label_1_var)));
            }
            str_val = Encoding.UTF8.GetString(ba, pos, 20); pos += 20;
            pos_of_char0 = str_val.IndexOf('\0');
            if (pos_of_char0 >= 0) str_val = str_val.Substring(0, pos_of_char0);
            if (_label_2_var != str_val)
            {
                _label_2_var = str_val.Replace("\0", "");
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(label_2_var)));
            }
            str_val = Encoding.UTF8.GetString(ba, pos, 20); pos += 20;
            pos_of_char0 = str_val.IndexOf('\0');
            if (pos_of_char0 >= 0) str_val = str_val.Substring(0, pos_of_char0);
            if (_label_3_var != str_val)
            {
                _label_3_var = str_val.Replace("\0", "");
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(label_3_var)));
            }
            // pos is left 108 bytes further on for the caller.
            val = BitConverter.ToInt32(ba, pos); pos += 4;
            if (_timecode_save_var != val)
            {
                _timecode_save_var = val;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(timecode_save_var)));
            }
        }

        /// <summary>
        /// Ruft eine Beschreibung des Blocks ab.
        /// </summary>
        /// <param name="id">Die Blockkennung.</param>
        /// <param name="ba">byte[]-Array mit einer Beschreibung des Blocks.</param>
        /// <param name="pos">Stelle beim lesen des byte[]-Arrays.</param>
        public override void GetBlockDetails(byte id, byte[] ba,
            ref int pos)
        {
            // Mirrors InitBlockDetails with the same order and sizes, writing 132 bytes from pos.
            // ba must have room for them, or BlockCopy or the index writes throw.
            byte[] ba2;
            //outs
            ba2 = BitConverter.GetBytes(var1_var);
            // Values are taken through the property getters, which return the backing fields
            // unchanged.
            Buffer.BlockCopy(ba2, 0, ba, pos, ba2.Length); pos += 4;
            ba2 = BitConverter.GetBytes(var2_var);
            Buffer.BlockCopy(ba2, 0, ba, pos, ba2.Length); pos += 4;
            ba2 = BitConverter.GetBytes(var3_var);
            Buffer.BlockCopy(ba2, 0, ba, pos, ba2.Length); pos += 4;
            ba2 = BitConverter.GetBytes(bg_color_var);
            Buffer.BlockCopy(ba2, 0, ba, pos, ba2.Length); pos += 4;
            ba2 = BitConverter.GetBytes(val1_min_var);
            Buffer.BlockCopy(ba2, 0, ba, pos, ba2.Length); pos += 4;
            ba2 = BitConverter.GetBytes(val1_max_var);
            Buffer.BlockCopy(ba2, 0, ba, pos, ba2.Length); pos += 4;
            ba2 = BitConverter.GetBytes(val2_min_var);
            Buffer.BlockCopy(ba2, 0, ba, pos, ba2.Length); pos += 4;
            ba2 = BitConverter.GetBytes(val2_max_var);
            Buffer.BlockCopy(ba2, 0, ba, pos, ba2.Length); pos += 4;
            ba2 = BitConverter.GetBytes(val3_min_var);
            Buffer.BlockCopy(ba2, 0, ba, pos, ba2.Length); pos += 4;
            ba2 = BitConverter.GetBytes(val3_max_var);
            Buffer.BlockCopy(ba2, 0, ba, pos, ba2.Length); pos += 4;
            //intern
            ba2 = BitConverter.GetBytes(bg_color_save_var);
            Buffer.BlockCopy(ba2, 0, ba, pos, ba2.Length); pos += 4;
            // At most 20 encoded bytes are copied, but pos moves 20 in every case. A shorter label
            // leaves the rest of its slot as ba already held it. Example: "Label 1" copies 7
            // bytes, and bytes 7 to 19 of the slot are not written.
            ba2 = Encoding.UTF8.GetBytes(label_1_var);
            int len = ba2.Length;
            if (len > 20) len = 20;
            Buffer.BlockCopy(ba2, 0, ba, pos, len); pos += 20;
            ba2 = Encoding.UTF8.GetBytes(label_2_var);
            int len2 = ba2.Length;
            if (len2 > 20) len2 = 20;
            Buffer.BlockCopy(ba2, 0, ba, pos, len2); pos += 20;
            ba2 = Encoding.UTF8.GetBytes(label_3_var);
            int len3 = ba2.Length;
            if (len3 > 20) len3 = 20;
            Buffer.BlockCopy(ba2, 0, ba, pos, len3); pos += 20;
            ba2 = BitConverter.GetBytes(timecode_save_var);
            Buffer.BlockCopy(ba2, 0, ba, pos, ba2.Length); pos += 4;

            // Wiring pairs are written in InIndex order, the same order InitBlockDetails reads
            // them, two bytes per input.
            ba[pos] = Visible_Connection.BlockId;
            pos += 1;
            ba[pos] = Visible_Connection.ValSel;
            pos += 1;

            ba[pos] = Locked_Connection.BlockId;
            pos += 1;
            ba[pos] = Locked_Connection.ValSel;
            pos += 1;

            ba[pos] = Var1_Connection.BlockId;
            pos += 1;
            ba[pos] = Var1_Connection.ValSel;
            pos += 1;

            ba[pos] = Var2_Connection.BlockId;
            pos += 1;
            ba[pos] = Var2_Connection.ValSel;
            pos += 1;

            ba[pos] = Var3_Connection.BlockId;
            pos += 1;
            ba[pos] = Var3_Connection.ValSel;
            pos += 1;

            ba[pos] = Bg_Color_Connection.BlockId;
            pos += 1;
            ba[pos] = Bg_Color_Connection.ValSel;
            pos += 1;

            ba[pos] = Val1_Min_Connection.BlockId;
            pos += 1;
            ba[pos] = Val1_Min_Connection.ValSel;
            pos += 1;

            ba[pos] = Val1_Max_Connection.BlockId;
            pos += 1;
            ba[pos] = Val1_Max_Connection.ValSel;
            pos += 1;

            ba[pos] = Val2_Min_Connection.BlockId;
            pos += 1;
            ba[pos] = Val2_Min_Connection.ValSel;
            pos += 1;

            ba[pos] = Val2_Max_Connection.BlockId;
            pos += 1;
            ba[pos] = Val2_Max_Connection.ValSel;
            pos += 1;

            ba[pos] = Val3_Min_Connection.BlockId;
            pos += 1;
            ba[pos] = Val3_Min_Connection.ValSel;
            pos += 1;

            ba[pos] = Val3_Max_Connection.BlockId;
            pos += 1;
            ba[pos] = Val3_Max_Connection.ValSel;
            pos += 1;
        }

        /// <summary>
        /// Zustand am Digitaleingang.
        /// </summary>
		public bool digin_Visible
        {
            get
            {
                return (((DigiStateIn & (byte)(0x01 << 0)) != 0) ? true : false);
            }
            set
            {
                bool cur_val = (((DigiStateIn & (byte)(0x01 << 0)) != 0) ? true : false);
                // Only a real change touches DigiStateIn and raises "digin_Visible". The OR and
                // AND-NOT masks keep the other bits. Example: DigiStateIn 0b10 with value true
                // becomes 0b11.
                if (value != cur_val)
                {
                    if (value == true) DigiStateIn = (ushort)(DigiStateIn | (0x01 << 0));
                    else DigiStateIn = (ushort)(DigiStateIn & ~(0x01 << 0));
                    OnPropertyChanged("digin_Visible");
                }
            }
        }

        /// <summary>
        /// Zustand am Digitaleingang.
        /// </summary>
		public bool digin_Locked
        {
            get
            {
                return (((DigiStateIn & (byte)(0x01 << 1)) != 0) ? true : false);
            }
            set
            {
                bool cur_val = (((DigiStateIn & (byte)(0x01 << 1)) != 0) ? true : false);
                // Same pattern on bit 1. Example: DigiStateIn 0b11 with value false becomes 0b01,
                // and bit 0 stays set.
                if (value != cur_val)
                {
                    if (value == true) DigiStateIn = (ushort)(DigiStateIn | (0x01 << 1));
                    else DigiStateIn = (ushort)(DigiStateIn & ~(0x01 << 1));
                    OnPropertyChanged("digin_Locked");
                }
            }
        }

        /// <summary>
        /// Zustand am Digitalausgang.
        /// </summary>
		public bool digout_Is_Visible
        {
            get
            {
                // Read-only. It reports bit 0 of DigiStateOut, which this class reads but never
                // assigns.
                return (((DigiStateOut & (byte)(0x01 << 0)) != 0) ? true : false);
            }
        }

        /// <summary>
        /// Variable für Konstante 1 (für Speicherung am µSR-Gerät).
        /// </summary>
		public int var1_var
        {
            get
            {
                return _var1_var;
            }
            set
            {
                // The device write comes before the field update and the event. Without Device or
                // Device.commands, only the local value changes and the event still fires. Address
                // example: Id 2 gives 2*200 + 68 = 468.
                if (_var1_var != value)
                {
                    // set memory value
                    if (Device != null)
                    {
                        //write to device
                        if (Device.commands != null)
                        {
                            // Offset 68 must equal var1_var_memaddr, which WriteInValaue uses to
                            // send the same value.
                            Device.commands.umsr_BlockSetBlockConfig(((uint)(Id*200 + 68)), 4,
                                BitConverter.GetBytes(value));
                        }
                    }

                    _var1_var = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(var1_var)));
                }
            }
        }
        /// <summary>
        /// Variable für Konstante 2 (für Speicherung am µSR-Gerät).
        /// </summary>
		public int var2_var
        {
            get
            {
                return _var2_var;
            }
            set
            {
                if (_var2_var != value)
                {
                    // set memory value
                    if (Device != null)
                    {
                        //write to device
                        if (Device.commands != null)
                        {
                            // Same pattern at offset 72. With Id 2 the write goes to 472.
                            Device.commands.umsr_BlockSetBlockConfig(((uint)(Id*200 + 72)), 4,
                                BitConverter.GetBytes(value));
                        }
                    }

                    _var2_var = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(var2_var)));
                }
            }
        }
        /// <summary>
        /// Variable für Konstante 3 (für Speicherung am µSR-Gerät).
        /// </summary>
		public int var3_var
        {
            get
            {
                return _var3_var;
            }
            set
            {
                if (_var3_var != value)
                {
                    // set memory value
                    if (Device != null)
                    {
                        //write to device
                        if (Device.commands != null)
                        {
                            // Offset 76 matches var3_var_memaddr (68+8).
                            Device.commands.umsr_BlockSetBlockConfig(((uint)(Id*200 + 76)), 4,
                                BitConverter.GetBytes(value));
                        }
                    }

                    _var3_var = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(var3_var)));
                }
            }
        }
        /// <summary>
        /// Variable für Konstante BG (für Speicherung am µSR-Gerät).
        /// </summary>
		public int bg_color_var
        {
            get
            {
                return _bg_color_var;
            }
            set
            {
                if (_bg_color_var != value)
                {
                    // set memory value
                    if (Device != null)
                    {
                        //write to device
                        if (Device.commands != null)
                        {
                            // Sends the full 32-bit value. Nothing in this setter limits it to the
                            // 24 bits of the default 16777215.
                            Device.commands.umsr_BlockSetBlockConfig(((uint)(Id*200 + 80)), 4,
                                BitConverter.GetBytes(value));
                        }
                    }

                    _bg_color_var = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(bg_color_var)));
                }
            }
        }
        /// <summary>
        /// Variable für Konstante Wert 1 Min (für Speicherung am µSR-Gerät).
        /// </summary>
		public int val1_min_var
        {
            get
            {
                return _val1_min_var;
            }
            set
            {
                if (_val1_min_var != value)
                {
                    // set memory value
                    if (Device != null)
                    {
                        //write to device
                        if (Device.commands != null)
                        {
                            // Offset 84 matches val1_min_var_memaddr. Nothing here compares the
                            // min with val1_max_var, so a min above the max is stored and sent as
                            // given.
                            Device.commands.umsr_BlockSetBlockConfig(((uint)(Id*200 + 84)), 4,
                                BitConverter.GetBytes(value));
                        }
                    }

                    _val1_min_var = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(val1_min_var)));
                }
            }
        }
        /// <summary>
        /// Variable für Konstante Wert 1 Max (für Speicherung am µSR-Gerät).
        /// </summary>
		public int val1_max_var
        {
            get
            {
                return _val1_max_var;
            }
            set
            {
                if (_val1_max_var != value)
                {
                    // set memory value
                    if (Device != null)
                    {
                        //write to device
                        if (Device.commands != null)
                        {
                            // Offset 88, the slot right after val1 min. With Id 1 it becomes 288.
                            Device.commands.umsr_BlockSetBlockConfig(((uint)(Id*200 + 88)), 4,
                                BitConverter.GetBytes(value));
                        }
                    }

                    _val1_max_var = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(val1_max_var)));
                }
            }
        }
        /// <summary>
        /// Variable für Konstante Wert 2 Min (für Speicherung am µSR-Gerät).
        /// </summary>
		public int val2_min_var
        {
            get
            {
                return _val2_min_var;
            }
            set
            {
                if (_val2_min_var != value)
                {
                    // set memory value
                    if (Device != null)
                    {
                        //write to device
                        if (Device.commands != null)
                        {
                            // Offset 92 matches val2_min_var_memaddr (84+8).
                            Device.commands.umsr_BlockSetBlockConfig(((uint)(Id*200 + 92)), 4,
                                BitConverter.GetBytes(value));
                        }
                    }

                    _val2_min_var = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(val2_min_var)));
                }
            }
        }
        /// <summary>
        /// Variable für Konstante Wert 2 Max (für Speicherung am µSR-Gerät).
        /// </summary>
		public int val2_max_var
        {
            get
            {
                return _val2_max_var;
            }
            set
            {
                if (_val2_max_var != value)
                {
                    // set memory value
                    if (Device != null)
                    {
                        //write to device
                        if (Device.commands != null)
                        {
                            // Offset 96 matches val2_max_var_memaddr (88+8).
                            Device.commands.umsr_BlockSetBlockConfig(((uint)(Id*200 + 96)), 4,
                                BitConverter.GetBytes(value));
                        }
                    }

                    _val2_max_var = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(val2_max_var)));
                }
            }
        }
        /// <summary>
        /// Variable für Konstante Wert 3 Min (für Speicherung am µSR-Gerät).
        /// </summary>
		public int val3_min_var
        {
            get
            {
                return _val3_min_var;
            }
            set
            {
                if (_val3_min_var != value)
                {
                    // set memory value
                    if (Device != null)
                    {
                        //write to device
                        if (Device.commands != null)
                        {
                            // Offset 100 matches val3_min_var_memaddr (92+8).
                            Device.commands.umsr_BlockSetBlockConfig(((uint)(Id*200 + 100)), 4,
                                BitConverter.GetBytes(value));
                        }
                    }

                    _val3_min_var = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(val3_min_var)));
                }
            }
        }
        /// <summary>
        /// Variable für Konstante Wert 3 Max (für Speicherung am µSR-Gerät).
        /// </summary>
		public int val3_max_var
        {
            get
            {
                return _val3_max_var;
            }
            set
            {
                if (_val3_max_var != value)
                {
                    // set memory value
                    if (Device != null)
                    {
                        //write to device
                        if (Device.commands != null)
                        {
                            // Offset 104 is the last of the ten connected values. Slot 108 after
                            // it belongs to bg_color_save_var.
                            Device.commands.umsr_BlockSetBlockConfig(((uint)(Id*200 + 104)), 4,
                                BitConverter.GetBytes(value));
                        }
                    }

                    _val3_max_var = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(val3_max_var)));
                }
            }
        }
        /// <summary>
        /// Variable für Farbwert für bg_color_var_memaddr in der Farbschicht (für Speicherung am µSR-Gerät).
        /// </summary>
		public int bg_color_save_var
        {
            get
            {
                return _bg_color_save_var;
            }
            set
            {
                if (_bg_color_save_var != value)
                {
                    // set memory value
                    if (Device != null)
                    {
                        //write to device
                        if (Device.commands != null)
                        {
                            // Offset 108 equals bg_color_save_var_memaddr (100+8). No connection
                            // writes this value, so only this setter, the block image and the
                            // update path change it.
                            Device.commands.umsr_BlockSetBlockConfig(((uint)(Id*200 + 108)), 4,
                                BitConverter.GetBytes(value));
                        }
                    }

                    _bg_color_save_var = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(bg_color_save_var)));
                }
            }
        }
        /// <summary>
        /// Variable für Label 1 (für Speicherung am µSR-Gerät).
        /// </summary>
		public string label_1_var
        {
            get
            {
                return _label_1_var;
            }
            set
            {
                // The change test uses the text as passed in, before '\0' removal. "A\0" therefore
                // differs from a stored "A", is sent again as 2 bytes and raises PropertyChanged.
                if (_label_1_var != value)
                {
                    // set memory value
                    if (Device != null)
                    {
                        //write to device
                        if (Device.commands != null)
                        {
                            // copy to var
                            value = value.Replace("\0", ""); //store without \0
                            int len = 20;
                            if (len > Encoding.UTF8.GetByteCount(value))
                            {
                                // Shorter labels get one terminator appended and send only their
                                // own encoded length plus one. Example: "Label 1" has 7 bytes and is
                                // sent as 8, leaving the rest of the 20-byte field as it was.
                                value = value + '\0';
                                len = Encoding.UTF8.GetByteCount(value);
                            }
                            else
                            {
                                // Labels of 20 or more encoded bytes are cut to at most 19 bytes and
                                // closed with a terminator, so at most 20 go out. Example: a
                                // 25-character ASCII label is sent as its first 19 characters plus '\0', with len 20.
                                while (Encoding.UTF8.GetByteCount(value) > 19) value = value.Substring(0, value.Length - 1);
                                value = value + '\0';
                                len = Encoding.UTF8.GetByteCount(value);
                            }

                            Device.commands.umsr_BlockSetBlockConfig(((uint)(Id*200 + 112)), (uint)len,
                                Encoding.UTF8.GetBytes(value));

                            // The terminator added for sending is removed again, so the stored
                            // text is what was sent without '\0', already cut to at most 19 bytes.
                            // Without a device the text is stored as given, uncut.
                            value = value.Replace("\0", ""); //get without \0
                        }
                    }

                    _label_1_var = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(label_1_var)));
                }
            }
        }
        /// <summary>
        /// Variable für Label 2 (für Speicherung am µSR-Gerät).
        /// </summary>
		public string label_2_var
        {
            get
            {
                return _label_2_var;
            }
            set
            {
                if (_label_2_var != value)
                {
                    // set memory value
                    if (Device != null)
                    {
                        //write to device
                        if (Device.commands != null)
                        {
                            // copy to var
                            value = value.Replace("\0", ""); //store without \0
                            int len = 20;
                            // Same rule as label_1_var, at offset 132. Multi-byte example: ten 'ä'
                            // encode to 20 bytes, so the else branch drops one character to reach
                            // 18 bytes, appends '\0' and sends 19 bytes.
                            if (len > Encoding.UTF8.GetByteCount(value))
                            {
                                value = value + '\0';
                                len = Encoding.UTF8.GetByteCount(value);
                            }
                            else
                            {
                                while (Encoding.UTF8.GetByteCount(value) > 19) value = value.Substring(0, value.Length - 1);
                                value = value + '\0';
                                len = Encoding.UTF8.GetByteCount(value);
                            }

                            Device.commands.umsr_BlockSetBlockConfig(((uint)(Id*200 + 132)), (uint)len,
                                Encoding.UTF8.GetBytes(value));

                            value = value.Replace("\0", ""); //get without \0
                        }
                    }

                    _label_2_var = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(label_2_var)));
                }
            }
        }
        /// <summary>
        /// Variable für Label 3 (für Speicherung am µSR-Gerät).
        /// </summary>
		public string label_3_var
        {
            get
            {
                return _label_3_var;
            }
            set
            {
                if (_label_3_var != value)
                {
                    // set memory value
                    if (Device != null)
                    {
                        //write to device
                        if (Device.commands != null)
                        {
                            // copy to var
                            value = value.Replace("\0", ""); //store without \0
                            int len = 20;
                            // Offset 152 leaves exactly 20 bytes before 172, where
                            // timecode_save_var starts, so the at most 20 bytes sent stay inside
                            // the label slot.
                            if (len > Encoding.UTF8.GetByteCount(value))
                            {
                                value = value + '\0';
                                len = Encoding.UTF8.GetByteCount(value);
                            }
                            else
                            {
                                while (Encoding.UTF8.GetByteCount(value) > 19) value = value.Substring(0, value.Length - 1);
                                value = value + '\0';
                                len = Encoding.UTF8.GetByteCount(value);
                            }

                            Device.commands.umsr_BlockSetBlockConfig(((uint)(Id*200 + 152)), (uint)len,
                                Encoding.UTF8.GetBytes(value));

                            value = value.Replace("\0", ""); //get without \0
                        }
                    }

                    _label_3_var = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(label_3_var)));
                }
            }
        }
        /// <summary>
        /// Variable für Timecode für letzte Speicherung Inkrementell für kurzzeitige Anzeige der Speicherbestätigung (für Speicherung am µSR-Gerät).
        /// </summary>
		public int timecode_save_var
        {
            get
            {
                return _timecode_save_var;
            }
            set
            {
                if (_timecode_save_var != value)
                {
                    // set memory value
                    if (Device != null)
                    {
                        //write to device
                        if (Device.commands != null)
                        {
                            // Offset 172 is the last 4-byte value slot. From 176 on, the block
                            // holds the wiring pairs.
                            Device.commands.umsr_BlockSetBlockConfig(((uint)(Id*200 + 172)), 4,
                                BitConverter.GetBytes(value));
                        }
                    }

                    _timecode_save_var = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(timecode_save_var)));
                }
            }
        }

        /// <summary>
        /// Initialisiert die Listen der Blockanschlüsse im Block.
        /// </summary>
        public void InitConnektionLists()
        {

             // init in list
             List<umsrBlockConnection> in_connection_list = new List<umsrBlockConnection>();
             // init out list
             List<umsrBlockConnection> out_connection_list = new List<umsrBlockConnection>();
             // init variables list
             List<umsrInternVarDesc> variable_list = new List<umsrInternVarDesc>();

             //inits
             Visible_Connection.BlockId = 255;
             // Each input's wiring is reset before it is added. Calling SetDefaults on a loaded
             // block therefore replaces the BlockId and ValSel read from the device image with 255
             // and 0.
             Visible_Connection.ValSel = 0;
             // List order sets each input's position in InConnectionList, and that position equals
             // its InIndex, 0 to 11.
             in_connection_list.Add(Visible_Connection);

             Locked_Connection.BlockId = 255;
             Locked_Connection.ValSel = 0;
             in_connection_list.Add(Locked_Connection);

             Var1_Connection.BlockId = 255;
             Var1_Connection.ValSel = 0;
             in_connection_list.Add(Var1_Connection);

             Var2_Connection.BlockId = 255;
             Var2_Connection.ValSel = 0;
             in_connection_list.Add(Var2_Connection);

             Var3_Connection.BlockId = 255;
             Var3_Connection.ValSel = 0;
             in_connection_list.Add(Var3_Connection);

             Bg_Color_Connection.BlockId = 255;
             Bg_Color_Connection.ValSel = 0;
             in_connection_list.Add(Bg_Color_Connection);

             Val1_Min_Connection.BlockId = 255;
             Val1_Min_Connection.ValSel = 0;
             in_connection_list.Add(Val1_Min_Connection);

             Val1_Max_Connection.BlockId = 255;
             Val1_Max_Connection.ValSel = 0;
             in_connection_list.Add(Val1_Max_Connection);

             Val2_Min_Connection.BlockId = 255;
             Val2_Min_Connection.ValSel = 0;
             in_connection_list.Add(Val2_Min_Connection);

             Val2_Max_Connection.BlockId = 255;
             Val2_Max_Connection.ValSel = 0;
             in_connection_list.Add(Val2_Max_Connection);

             Val3_Min_Connection.BlockId = 255;
             Val3_Min_Connection.ValSel = 0;
             in_connection_list.Add(Val3_Min_Connection);

             Val3_Max_Connection.BlockId = 255;
             Val3_Max_Connection.ValSel = 0;
             in_connection_list.Add(Val3_Max_Connection);
             //outs
			out_connection_list.Add(Is_Visible_OutConnection);
			// The inverted output comes right after its plain one. Only case 16 of the GetConValue
			// overloads computes its value, as the opposite of bit 0 of DigiStateOut.
			out_connection_list.Add(NotIs_Visible_Connection);
			out_connection_list.Add(Var1_OutConnection);
			out_connection_list.Add(Var2_OutConnection);
			out_connection_list.Add(Var3_OutConnection);
			out_connection_list.Add(Bg_Color_OutConnection);
			out_connection_list.Add(Val1_Min_OutConnection);
			out_connection_list.Add(Val1_Max_OutConnection);
			out_connection_list.Add(Val2_Min_OutConnection);
			out_connection_list.Add(Val2_Max_OutConnection);
			out_connection_list.Add(Val3_Min_OutConnection);
			out_connection_list.Add(Val3_Max_OutConnection);            //intern variables
			// Internal variables are collected separately and are not given parentblock by the
			// loops below.
			variable_list.Add(Bg_Color_Save_InternVarDesc);
			variable_list.Add(Label_1_InternVarDesc);
			variable_list.Add(Label_2_InternVarDesc);
			variable_list.Add(Label_3_InternVarDesc);
			variable_list.Add(Timecode_Save_InternVarDesc);

	         // The counts split on dig_type only: 10 numeric and 2 digital outputs, and 10 numeric
	         // and 2 digital inputs.
	         NumericOutConnectionCount = (from b in out_connection_list where (b.DataType != BlockConnectionDataTyp.dig_type) select b).Count();
            NumericInConnectionCout = (from b in in_connection_list where (b.DataType != BlockConnectionDataTyp.dig_type) select b).Count();
            DigitalOutConnectionCount = (from b in out_connection_list where (b.DataType == BlockConnectionDataTyp.dig_type) select b).Count();
            DigitalInConnectionCount = (from b in in_connection_list where (b.DataType == BlockConnectionDataTyp.dig_type) select b).Count();
            // Both loops point each connection object back at this block before the arrays are
            // published.
            foreach (umsrBlockConnection con in in_connection_list)
            {
                con.parentblock = this;
            }
            foreach (umsrBlockConnection con in out_connection_list)
            {
                con.parentblock = this;
            }
            // New arrays are built on every call, but they hold the same connection property
            // instances each time.
            InConnectionList = in_connection_list.ToArray();
            OutConnectionList = out_connection_list.ToArray();
            InternVariableList = variable_list.ToArray();
        }

        /// <summary>
        /// Ruft einen In-Wert (bool) ab.
        /// </summary>
        /// <param name="valsel">Der Wert für die Kommunikation.</param>
        /// <param name="val">Der Wert.</param>
        /// <returns>Rückgabe von TRUE bei Erfolg oder von FALSE bei Fehler.</returns>
        public override bool GetInConValue(int valsel, ref bool val)
        {
            // valsel is the input's InIndex. Cases 0 and 1 test DigiStateIn bits; cases 2 to 11
            // report whether the numeric value is nonzero. Any other valsel returns false and
            // leaves val untouched. Example: bg_color_var 16777215 gives true.
            switch (valsel)
            {
                case 0: val = ((DigiStateIn & (byte)(0x01 << 0)) != 0) ? true : false; return true;
                case 1: val = ((DigiStateIn & (byte)(0x01 << 1)) != 0) ? true : false; return true;
                case 2: val = (this.var1_var == 0) ? false : true; return true;
                case 3: val = (this.var2_var == 0) ? false : true; return true;
                case 4: val = (this.var3_var == 0) ? false : true; return true;
                case 5: val = (this.bg_color_var == 0) ? false : true; return true;
                case 6: val = (this.val1_min_var == 0) ? false : true; return true;
                case 7: val = (this.val1_max_var == 0) ? false : true; return true;
                case 8: val = (this.val2_min_var == 0) ? false : true; return true;
                case 9: val = (this.val2_max_var == 0) ? false : true; return true;
                case 10: val = (this.val3_min_var == 0) ? false : true; return true;
                case 11: val = (this.val3_max_var == 0) ? false : true; return true;
            }
            return false;
        }

        /// <summary>
        /// Ruft einen In-Wert (int) ab.
        /// </summary>
        /// <param name="valsel">Der Wert für die Kommunikation.</param>
        /// <param name="val">Der Wert.</param>
        /// <returns>Rückgabe von TRUE bei Erfolg oder von FALSE bei Fehler.</returns>
        public override bool GetInConValue(int valsel, ref int val)
        {
            // Digital inputs are returned as 1 or 0, numeric inputs as stored.
            switch (valsel)
            {
                case 0: val = ((DigiStateIn & (byte)(0x01 << 0)) != 0) ? 1 : 0; return true;
                case 1: val = ((DigiStateIn & (byte)(0x01 << 1)) != 0) ? 1 : 0; return true;
                case 2: val = this.var1_var; return true;
                case 3: val = this.var2_var; return true;
                case 4: val = this.var3_var; return true;
                case 5: val = this.bg_color_var; return true;
                case 6: val = this.val1_min_var; return true;
                case 7: val = this.val1_max_var; return true;
                case 8: val = this.val2_min_var; return true;
                case 9: val = this.val2_max_var; return true;
                case 10: val = this.val3_min_var; return true;
                case 11: val = this.val3_max_var; return true;
            }
            return false;
        }

        /// <summary>
        /// Ruft einen In-Wert (float) ab.
        /// </summary>
        /// <param name="valsel">Der Wert für die Kommunikation.</param>
        /// <param name="val">Der Wert.</param>
        /// <returns>Rückgabe von TRUE bei Erfolg oder von FALSE bei Fehler.</returns>
		public override bool GetInConValue(int valsel, ref float val)
		{
			// Converting int to float loses precision above 2^24. Example: 16777217 comes back as
			// 16777216.
			switch(valsel)
			{
                case 0: val = ((DigiStateIn & (byte)(0x01 << 0)) != 0) ? 1 : 0; return true;
                case 1: val = ((DigiStateIn & (byte)(0x01 << 1)) != 0) ? 1 : 0; return true;
                case 2: val = this.var1_var; return true;
                case 3: val = this.var2_var; return true;
                case 4: val = this.var3_var; return true;
                case 5: val = this.bg_color_var; return true;
                case 6: val = this.val1_min_var; return true;
                case 7: val = this.val1_max_var; return true;
                case 8: val = this.val2_min_var; return true;
                case 9: val = this.val2_max_var; return true;
                case 10: val = this.val3_min_var; return true;
                case 11: val = this.val3_max_var; return true;
            }
            return false;
        }

        /// <summary>
        /// Ruft einen In-Wert (double) ab.
        /// </summary>
        /// <param name="valsel">Der Wert für die Kommunikation.</param>
        /// <returns>Der Wert.</returns>
		public override double GetInConValue(int valsel)
		{
			// There is no failure flag here. An unknown valsel returns 0, the same as a digital
			// input that is off. Converting int to double is exact for every int.
			switch(valsel)
			{
                case 0: return (((DigiStateIn & (byte)(0x01 << 0)) == 0) ? 0 : 1);
                case 1: return (((DigiStateIn & (byte)(0x01 << 1)) == 0) ? 0 : 1);
                case 2: return this.var1_var;
                case 3: return this.var2_var;
                case 4: return this.var3_var;
                case 5: return this.bg_color_var;
                case 6: return this.val1_min_var;
                case 7: return this.val1_max_var;
                case 8: return this.val2_min_var;
                case 9: return this.val2_max_var;
                case 10: return this.val3_min_var;
                case 11: return this.val3_max_var;
            }
            return 0;
        }

        /// <summary>
        /// Aktualisiert einen In-Wert (bool).
        /// </summary>
        /// <param name="valsel">Der Wert für die Kommunikation.</param>
        /// <param name="val">Der Wert.</param>
		public override void SetInConValue(int valsel, bool val)
		{
			// Numeric inputs get 0 or 1 through their properties, which write to the device when
			// the value changes. Example: true on valsel 5 sets bg_color_var to 1.
			switch(valsel)
			{
				// Bits are set and cleared directly on DigiStateIn, leaving the other bits
				// unchanged.
				case  0: if (val == true) DigiStateIn = (ushort)(DigiStateIn | (0x01 << 0)); else DigiStateIn = (ushort)(DigiStateIn & ~(0x01 << 0)); break;
                case  1: if (val == true) DigiStateIn = (ushort)(DigiStateIn | (0x01 << 1)); else DigiStateIn = (ushort)(DigiStateIn & ~(0x01 << 1)); break;
                case 2: this.var1_var = (val == false) ? 0 : 1; break;
                case 3: this.var2_var = (val == false) ? 0 : 1; break;
                case 4: this.var3_var = (val == false) ? 0 : 1; break;
                case 5: this.bg_color_var = (val == false) ? 0 : 1; break;
                case 6: this.val1_min_var = (val == false) ? 0 : 1; break;
                case 7: this.val1_max_var = (val == false) ? 0 : 1; break;
                case 8: this.val2_min_var = (val == false) ? 0 : 1; break;
                case 9: this.val2_max_var = (val == false) ? 0 : 1; break;
                case 10: this.val3_min_var = (val == false) ? 0 : 1; break;
                case 11: this.val3_max_var = (val == false) ? 0 : 1; break;
            }
		}

        /// <summary>
        /// Aktualisiert einen In-Wert (int).
        /// </summary>
        /// <param name="valsel">Der Wert für die Kommunikation.</param>
        /// <param name="val">Der Wert.</param>
		public override void SetInConValue(int valsel, int val)
		{
			// Digital inputs treat any nonzero int as on, so 5 and -1 both set the bit.
			switch(valsel)
			{
                case 0: if (val != 0) DigiStateIn = (ushort)(DigiStateIn | (0x01 << 0)); else DigiStateIn = (ushort)(DigiStateIn & ~(0x01 << 0)); break;
                case 1: if (val != 0) DigiStateIn = (ushort)(DigiStateIn | (0x01 << 1)); else DigiStateIn = (ushort)(DigiStateIn & ~(0x01 << 1)); break;
                case 2: this.var1_var = val; break;
                case 3: this.var2_var = val; break;
                case 4: this.var3_var = val; break;
                case 5: this.bg_color_var = val; break;
                case 6: this.val1_min_var = val; break;
                case 7: this.val1_max_var = val; break;
                case 8: this.val2_min_var = val; break;
                case 9: this.val2_max_var = val; break;
                case 10: this.val3_min_var = val; break;
                case 11: this.val3_max_var = val; break;
            }
		}

        /// <summary>
        /// Aktualisiert einen In-Wert (float).
        /// </summary>
        /// <param name="valsel">Der Wert für die Kommunikation.</param>
        /// <param name="val">Der Wert.</param>
		public override void SetInConValue(int valsel, float val		)
		{
			// The (int) cast truncates toward zero, so 2.9 stores 2 and -2.9 stores -2. For
			// digital inputs any nonzero float, such as 0.5, sets the bit.
			switch(valsel)
			{
                case 0: if (val != 0) DigiStateIn = (ushort)(DigiStateIn | (0x01 << 0)); else DigiStateIn = (ushort)(DigiStateIn & ~(0x01 << 0)); break;
                case 1: if (val != 0) DigiStateIn = (ushort)(DigiStateIn | (0x01 << 1)); else DigiStateIn = (ushort)(DigiStateIn & ~(0x01 << 1)); break;
                case 2: this.var1_var = (int)val; break;
                case 3: this.var2_var = (int)val; break;
                case 4: this.var3_var = (int)val; break;
                case 5: this.bg_color_var = (int)val; break;
                case 6: this.val1_min_var = (int)val; break;
                case 7: this.val1_max_var = (int)val; break;
                case 8: this.val2_min_var = (int)val; break;
                case 9: this.val2_max_var = (int)val; break;
                case 10: this.val3_min_var = (int)val; break;
                case 11: this.val3_max_var = (int)val; break;
            }
		}

        /// <summary>
        /// Startet einen Kommunikation für den In-Wert.
        /// </summary>
        /// <param name="valsel">Der vom Block gesendete Wert für die Kommunikation.</param>
        public override void WriteInValaue(int valsel)
        {
            // Waits up to 1000 ms for DataUpdateLock. On timeout it returns without sending
            // anything, and the caller gets no sign of it.
            if (!System.Threading.Monitor.TryEnter(DataUpdateLock, 1000))
            {
                return; // get not exusife lock
            }
            try
            {
                byte[] bArray = null;
                int addr = 0;
                switch (valsel)
			    {
                    // Both digital inputs send the whole DigiStateIn, so writing one bit also
                    // rewrites the other bit's current state on the device.
                    case 0: bArray = BitConverter.GetBytes(DigiStateIn); addr = DigiStateInAddrOffset; break;
                    case 1: bArray = BitConverter.GetBytes(DigiStateIn); addr = DigiStateInAddrOffset; break;
                    // Numeric inputs use the public *_memaddr fields, which must equal the offsets
                    // hard-coded in the property setters. Example: valsel 6 on Id 1 sends the 4
                    // bytes of val1_min_var to 200 + 84 = 284.
                    case 2:bArray = BitConverter.GetBytes(this.var1_var); addr = this.var1_var_memaddr; break;
                    case 3:bArray = BitConverter.GetBytes(this.var2_var); addr = this.var2_var_memaddr; break;
                    case 4:bArray = BitConverter.GetBytes(this.var3_var); addr = this.var3_var_memaddr; break;
                    case 5:bArray = BitConverter.GetBytes(this.bg_color_var); addr = this.bg_color_var_memaddr; break;
                    case 6:bArray = BitConverter.GetBytes(this.val1_min_var); addr = this.val1_min_var_memaddr; break;
                    case 7:bArray = BitConverter.GetBytes(this.val1_max_var); addr = this.val1_max_var_memaddr; break;
                    case 8:bArray = BitConverter.GetBytes(this.val2_min_var); addr = this.val2_min_var_memaddr; break;
                    case 9:bArray = BitConverter.GetBytes(this.val2_max_var); addr = this.val2_max_var_memaddr; break;
                    case 10:bArray = BitConverter.GetBytes(this.val3_min_var); addr = this.val3_min_var_memaddr; break;
                    case 11:bArray = BitConverter.GetBytes(this.val3_max_var); addr = this.val3_max_var_memaddr; break;
                }
                // A valsel outside 0 to 11 leaves bArray null, so nothing is sent. The finally
                // block releases the lock either way, including when the send throws.
                if (bArray != null)  Device.commands.umsr_BlockSetBlockConfig((uint)(Id * 200 + addr), (uint)bArray.Length, bArray);
            }
            finally
            {
                System.Threading.Monitor.Exit(DataUpdateLock);
            }
        }

        /// <summary>
        /// Ruft einen Out-Wert (bool) ab.
        /// </summary>
        /// <param name="valsel">Der Wert für die Kommunikation.</param>
        /// <param name="val">Der Wert.</param>
        /// <returns>Rückgabe von TRUE bei Erfolg oder von FALSE bei Fehler.</returns>
        public override bool GetConValue(int valsel, ref bool val)
        {
            switch (valsel)
            {
                // Valsel 200 reports Status, with nonzero as true. Valsel 0 is bit 0 of
                // DigiStateOut, 16 its inverse for NotIs_Visible_Connection, and 32 to 41 the
                // numeric outputs by ConID. An unknown valsel returns false with val unchanged.
                case 200: val = this.Status == 0 ? false : true; return true; // state integer output
                case 0: val = ((DigiStateOut & (byte)(0x01 << 0)) != 0) ? true : false; return true;
                case 16: val = ((DigiStateOut & (byte)(0x01 << 0)) == 0) ? true : false; return true;
                case 32: val = (this.var1_var == 0) ? false : true; return true;
                case 33: val = (this.var2_var == 0) ? false : true; return true;
                case 34: val = (this.var3_var == 0) ? false : true; return true;
                case 35: val = (this.bg_color_var == 0) ? false : true; return true;
                case 36: val = (this.val1_min_var == 0) ? false : true; return true;
                case 37: val = (this.val1_max_var == 0) ? false : true; return true;
                case 38: val = (this.val2_min_var == 0) ? false : true; return true;
                case 39: val = (this.val2_max_var == 0) ? false : true; return true;
                case 40: val = (this.val3_min_var == 0) ? false : true; return true;
                case 41: val = (this.val3_max_var == 0) ? false : true; return true;
            }
            return false;
        }

        /// <summary>
        /// Ruft einen Out-Wert (int) ab.
        /// </summary>
        /// <param name="valsel">Der Wert für die Kommunikation.</param>
        /// <param name="val">Der Wert.</param>
        /// <returns>Rückgabe von TRUE bei Erfolg oder von FALSE bei Fehler.</returns>
		public override bool GetConValue(int valsel, ref int val)
		{
			switch(valsel)
			{
                case 200: val = this.Status; return true; // state integer output
                case 0: val = ((DigiStateOut & (byte)(0x01 << 0)) != 0) ? 1 : 0; return true;
                // Example: with bit 0 of DigiStateOut set, valsel 0 gives 1 and valsel 16 gives 0.
                case 16: val = ((DigiStateOut & (byte)(0x01 << 0)) == 0) ? 1 : 0; return true;
                case 32: val = this.var1_var; return true;
                case 33: val = this.var2_var; return true;
                case 34: val = this.var3_var; return true;
                case 35: val = this.bg_color_var; return true;
                case 36: val = this.val1_min_var; return true;
                case 37: val = this.val1_max_var; return true;
                case 38: val = this.val2_min_var; return true;
                case 39: val = this.val2_max_var; return true;
                case 40: val = this.val3_min_var; return true;
                case 41: val = this.val3_max_var; return true;
            }
            return false;
        }

        /// <summary>
        /// Ruft einen Out-Wert (float) ab.
        /// </summary>
        /// <param name="valsel">Der Wert für die Kommunikation.</param>
        /// <param name="val">Der Wert.</param>
        /// <returns>Rückgabe von TRUE bei Erfolg oder von FALSE bei Fehler.</returns>
		public override bool GetConValue(int valsel, ref float val)
		{
			switch(valsel)
			{
                // Same mapping as the int overload; Status and the integers are widened to float,
                // with the same precision loss above 2^24.
                case 200: val = this.Status; return true; // state integer output
                case 0: val = ((DigiStateOut & (byte)(0x01 << 0)) != 0) ? 1 : 0; return true;
                case 16: val = ((DigiStateOut & (byte)(0x01 << 0)) != 0) ? 0 : 1; return true;
                case 32: val = this.var1_var; return true;
                case 33: val = this.var2_var; return true;
                case 34: val = this.var3_var; return true;
                case 35: val = this.bg_color_var; return true;
                case 36: val = this.val1_min_var; return true;
                case 37: val = this.val1_max_var; return true;
                case 38: val = this.val2_min_var; return true;
                case 39: val = this.val2_max_var; return true;
                case 40: val = this.val3_min_var; return true;
                case 41: val = this.val3_max_var; return true;
            }
            return false;
        }

        /// <summary>
        /// Ruft den Datentyp des Out-Werts ab.
        /// </summary>
        /// <param name="valsel">Der Wert für die Kommunikation.</param>
        /// <returns>Datentyp des Out-Werts</returns>
		public override BlockConnectionDataTyp GetOutConnectionDataTyp(int valsel)
		{
			// Must stay in step with the GetConValue cases. Every valsel handled there has a type
			// here, and anything else returns No.
			switch(valsel)
			{
                case 200: return BlockConnectionDataTyp.int_type; // state integer output
                case 0: return BlockConnectionDataTyp.dig_type;
                case 16: return BlockConnectionDataTyp.dig_type;
                case 32: return BlockConnectionDataTyp.int_type;
                case 33: return BlockConnectionDataTyp.int_type;
                case 34: return BlockConnectionDataTyp.int_type;
                case 35: return BlockConnectionDataTyp.int_type;
                case 36: return BlockConnectionDataTyp.int_type;
                case 37: return BlockConnectionDataTyp.int_type;
                case 38: return BlockConnectionDataTyp.int_type;
                case 39: return BlockConnectionDataTyp.int_type;
                case 40: return BlockConnectionDataTyp.int_type;
                case 41: return BlockConnectionDataTyp.int_type;
            }
            return BlockConnectionDataTyp.No;
        }

        /// <summary>
        /// Ruft den Datentyp des In-Werts ab.
        /// </summary>
        /// <param name="valsel">Der Wert für die Kommunikation.</param>
        /// <returns>Datentyp des In-Werts</returns>
		public override BlockConnectionDataTyp GetInConnectionDataTyp(int valsel)
		{
			// Inputs 0 and 1 are dig_type and 2 to 11 are int_type, matching the DataType of the
			// input connection objects and the SetInConValue cases.
			switch(valsel)
			{
                case 0: return BlockConnectionDataTyp.dig_type;
                case 1: return BlockConnectionDataTyp.dig_type;
                case 2: return BlockConnectionDataTyp.int_type;
                case 3: return BlockConnectionDataTyp.int_type;
                case 4: return BlockConnectionDataTyp.int_type;
                case 5: return BlockConnectionDataTyp.int_type;
                case 6: return BlockConnectionDataTyp.int_type;
                case 7: return BlockConnectionDataTyp.int_type;
                case 8: return BlockConnectionDataTyp.int_type;
                case 9: return BlockConnectionDataTyp.int_type;
                case 10: return BlockConnectionDataTyp.int_type;
                case 11: return BlockConnectionDataTyp.int_type;
            }
            return BlockConnectionDataTyp.No;
        }
    }
}
