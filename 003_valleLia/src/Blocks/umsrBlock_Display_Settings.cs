/*
 * Mirrors one display-settings block of a device in memory: four numeric values, a background
 * colour, four default values, a saved colour, eight 10-byte text labels, and the digital input
 * and output state words. InitBlockDetails fills this state from a device byte image.
 * BlockDataDetailsUpdate refreshes it and raises PropertyChanged for each field that changed.
 * GetBlockDetails writes it back in the same order and sizes. The numeric and label property
 * setters send each change to the device at Id*200 plus the field's offset. The connection
 * descriptors and the GetInConValue, SetInConValue, WriteInValaue and GetConValue switches map the
 * same valsel numbers onto these fields.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using valleLia.Resources;
using valleLia.Tools;
using valleLia.umsrSystem;

namespace valleLia.Blocks
{

    /// <summary>
    /// Each instance stands for one block. Id selects its 200-byte window in the device
    /// configuration space, and every setter and WriteInValaue address that window as Id*200 plus a
    /// field offset.
    /// </summary>
    public class umsrBlock_Display_Settings : umsrBlock
    {
        // init status codes of the display blocks (Display_Arc_Diagramm: 1, 2, 0x10)
        private enum INIT_STATUS_CODES : byte { INIT_STATUS_DISPLAY_NOT_READY = 1, INIT_STATUS_PLATFORM_NOT_SUPPORTED = 2, INIT_STATUS_FUNCTION_UNAVAILABLE = 0x10 }
        /// <summary>
        /// Turns the three block-specific init status codes into localized text, looked up by
        /// resource key under API_Strings.Culture. Every other code, 0 included, is handed to the
        /// base class.
        /// </summary>
        protected override string GetInitStatusDescription(byte code)
        {
            switch (code)
            {
                case (byte)INIT_STATUS_CODES.INIT_STATUS_DISPLAY_NOT_READY:
                    return API_Strings.ResourceManager.GetString("BF_display__SETTINGS__Status_DISPLAY_NOT_READY", API_Strings.Culture);
                case (byte)INIT_STATUS_CODES.INIT_STATUS_PLATFORM_NOT_SUPPORTED:
                    return API_Strings.ResourceManager.GetString("BF_display__SETTINGS__Status_PLATFORM_NOT_SUPPORTED", API_Strings.Culture);
                case (byte)INIT_STATUS_CODES.INIT_STATUS_FUNCTION_UNAVAILABLE:
                    return API_Strings.ResourceManager.GetString("BF_display__SETTINGS__Status_FUNCTION_UNAVAILABLE", API_Strings.Culture);
                default:
                    return base.GetInitStatusDescription(code);
            }
        }
        /// <summary>
        /// Backing fields for the numeric values. InitBlockDetails and BlockDataDetailsUpdate write
        /// them directly, so loading device data does not go through the public setters and is not
        /// sent back to the device.
        /// </summary>
        private int _var1_var=0;
        private int _var2_var=0;
        private int _var3_var=0;
        private int _var4_var=0;
        private int _default_val_1_var=0;
        private int _default_val_2_var=0;
        private int _default_val_3_var=0;
        private int _default_val_4_var=0;
        /// <summary>
        /// The saved colour has a sending setter like the other fields. In the diagram it is listed
        /// only as a non-editable internal variable (Bg_Color_Save_InternVarDesc, CanEdit = false).
        /// </summary>
        private int _bg_color_save_var=0;
/// <summary>
/// The single digital input reads and writes bit 0 of DigiStateIn, whose word sits at offset 60.
/// The conection_mem_offset_addr values of the six inputs (188, 190, ... 198) step by 2 because
/// each input stores a BlockId byte followed by a ValSel byte. InitBlockDetails and GetBlockDetails
/// handle these pairs in the same order.
/// </summary>
public umsrBlockConnection Visible_Connection { get; set; } = new umsrBlockConnection
 {DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = API_Strings.BF_display__SETTINGS__din__VISIBLE_Desc, BindingVar = @"DigiStateIn_Bit0", BindingConnectionVar = @"Visible_Connection", InIndex = 0, IsIn = true, Label = @"visible", conection_mem_offset_addr = 188, var_mem_offset_addr = 60, ConID = 0};

/// <summary>
/// Shares ConID 36 and bg_color_var with Bg_Color_OutConnection, so a value fed into this input is
/// what output 36 reports. Its default of 16777215 (0xFFFFFF) matches the field's start value and
/// SetDefaults.
/// </summary>
public umsrBlockConnection Bg_Color_Connection { get; set; } = new umsrBlockConnection
 {DataType = BlockConnectionDataTyp.int_type, DefaultValue = "16777215", ShowDiagramLine = false, Desc = API_Strings.BF_display__SETTINGS__nin__BG_COLOR__Desc, BindingVar = @"bg_color_var", BindingConnectionVar = @"Bg_Color_Connection", InIndex = 1, IsIn = true, Label = @"bg color", conection_mem_offset_addr = 190, var_mem_offset_addr = 84, ConID = 36};

/// <summary>
/// The four default-value inputs have InIndex 2 to 5, which are the valsel numbers used by
/// GetInConValue, SetInConValue and WriteInValaue. Their ConIDs run from 37 to 40, and each binds
/// one 4-byte field at offset 88, 92, 96 or 100.
/// </summary>
public umsrBlockConnection Default_Val_1_Connection { get; set; } = new umsrBlockConnection
 {DataType = BlockConnectionDataTyp.int_type, DefaultValue = "0", ShowDiagramLine = false, Desc = API_Strings.BF_display__SETTINGS__nin__DEFAULT_VAL_1__Desc, BindingVar = @"default_val_1_var", BindingConnectionVar = @"Default_Val_1_Connection", InIndex = 2, IsIn = true, Label = @"default val 1", conection_mem_offset_addr = 192, var_mem_offset_addr = 88, ConID = 37};

public umsrBlockConnection Default_Val_2_Connection { get; set; } = new umsrBlockConnection
 {DataType = BlockConnectionDataTyp.int_type, DefaultValue = "0", ShowDiagramLine = false, Desc = API_Strings.BF_display__SETTINGS__nin__DEFAULT_VAL_2__Desc, BindingVar = @"default_val_2_var", BindingConnectionVar = @"Default_Val_2_Connection", InIndex = 3, IsIn = true, Label = @"default val 2", conection_mem_offset_addr = 194, var_mem_offset_addr = 92, ConID = 38};

public umsrBlockConnection Default_Val_3_Connection { get; set; } = new umsrBlockConnection
 {DataType = BlockConnectionDataTyp.int_type, DefaultValue = "0", ShowDiagramLine = false, Desc = API_Strings.BF_display__SETTINGS__nin__DEFAULT_VAL_3__Desc, BindingVar = @"default_val_3_var", BindingConnectionVar = @"Default_Val_3_Connection", InIndex = 4, IsIn = true, Label = @"default val 3", conection_mem_offset_addr = 196, var_mem_offset_addr = 96, ConID = 39};

public umsrBlockConnection Default_Val_4_Connection { get; set; } = new umsrBlockConnection
 {DataType = BlockConnectionDataTyp.int_type, DefaultValue = "0", ShowDiagramLine = false, Desc = API_Strings.BF_display__SETTINGS__nin__DEFAULT_VAL_4__Desc, BindingVar = @"default_val_4_var", BindingConnectionVar = @"Default_Val_4_Connection", InIndex = 5, IsIn = true, Label = @"default val 4", conection_mem_offset_addr = 198, var_mem_offset_addr = 100, ConID = 40};

/// <summary>
/// Digital outputs come in pairs. The plain output reads bit n of DigiStateOut with ConID n (0 to
/// 4). Its IsNot partner, with ConID n+16, reports the same bit inverted, as GetConValue's cases 16
/// to 20 do. All of them share the state word at offset 60.
/// </summary>
public umsrBlockConnection Is_Visible_OutConnection { get; set; } = new umsrBlockConnection
 {DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = API_Strings.BF_display__SETTINGS__dout__IS_VISIBLE_Desc, BindingVar = @"DigiStateOut_Bit0", BindingConnectionVar = @"Is_Visible_OutConnection", InIndex = 0, IsIn = false, Label = @"is visible", var_mem_offset_addr = 60, ConID = 0};

/// <summary>
/// Inverted partner of Is_Visible_OutConnection: ConID 16 is true while bit 0 of DigiStateOut is
/// clear. Among the outputs, only the inverted ones set CanInSet.
/// </summary>
public umsrBlockConnection NotIs_Visible_Connection { get; set; } = new umsrBlockConnection
 {DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = "Inverted: "+API_Strings.BF_display__SETTINGS__dout__IS_VISIBLE_Desc, ShowDiagramLine = false, IsNot = true, BindingVar = @"DigiStateOut_Bit16", BindingConnectionVar = @"NotIs_Visible_OutConnection", CanInSet = true, InIndex = 16, IsIn = false, Label = @"", var_mem_offset_addr = 60, ConID = 16};

/// <summary>
/// Dig1 to Dig4 map to bits 1 to 4 (masks 0x02, 0x04, 0x08, 0x10) of DigiStateOut. The
/// digout_Dig1_Out to digout_Dig4_Out getters use the same masks.
/// </summary>
public umsrBlockConnection Dig1_Out_OutConnection { get; set; } = new umsrBlockConnection
 {DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = API_Strings.BF_display__SETTINGS__dout__DIG1_OUT_Desc, ShowDiagramLine = false, BindingVar = @"DigiStateOut_Bit1", BindingConnectionVar = @"Dig1_Out_OutConnection", InIndex = 1, IsIn = false, Label = @"dig1_out", var_mem_offset_addr = 60, ConID = 1};

public umsrBlockConnection NotDig1_Out_Connection { get; set; } = new umsrBlockConnection
 {DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = "Inverted: "+API_Strings.BF_display__SETTINGS__dout__DIG1_OUT_Desc, ShowDiagramLine = false, IsNot = true, BindingVar = @"DigiStateOut_Bit17", BindingConnectionVar = @"NotDig1_Out_OutConnection", CanInSet = true, InIndex = 17, IsIn = false, Label = @"", var_mem_offset_addr = 60, ConID = 17};

public umsrBlockConnection Dig2_Out_OutConnection { get; set; } = new umsrBlockConnection
 {DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = API_Strings.BF_display__SETTINGS__dout__DIG2_OUT_Desc, ShowDiagramLine = false, BindingVar = @"DigiStateOut_Bit2", BindingConnectionVar = @"Dig2_Out_OutConnection", InIndex = 2, IsIn = false, Label = @"dig2_out", var_mem_offset_addr = 60, ConID = 2};

public umsrBlockConnection NotDig2_Out_Connection { get; set; } = new umsrBlockConnection
 {DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = "Inverted: "+API_Strings.BF_display__SETTINGS__dout__DIG2_OUT_Desc, ShowDiagramLine = false, IsNot = true, BindingVar = @"DigiStateOut_Bit18", BindingConnectionVar = @"NotDig2_Out_OutConnection", CanInSet = true, InIndex = 18, IsIn = false, Label = @"", var_mem_offset_addr = 60, ConID = 18};

public umsrBlockConnection Dig3_Out_OutConnection { get; set; } = new umsrBlockConnection
 {DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = API_Strings.BF_display__SETTINGS__dout__DIG3_OUT_Desc, ShowDiagramLine = false, BindingVar = @"DigiStateOut_Bit3", BindingConnectionVar = @"Dig3_Out_OutConnection", InIndex = 3, IsIn = false, Label = @"dig3_out", var_mem_offset_addr = 60, ConID = 3};

public umsrBlockConnection NotDig3_Out_Connection { get; set; } = new umsrBlockConnection
 {DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = "Inverted: "+API_Strings.BF_display__SETTINGS__dout__DIG3_OUT_Desc, ShowDiagramLine = false, IsNot = true, BindingVar = @"DigiStateOut_Bit19", BindingConnectionVar = @"NotDig3_Out_OutConnection", CanInSet = true, InIndex = 19, IsIn = false, Label = @"", var_mem_offset_addr = 60, ConID = 19};

public umsrBlockConnection Dig4_Out_OutConnection { get; set; } = new umsrBlockConnection
 {DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = API_Strings.BF_display__SETTINGS__dout__DIG4_OUT_Desc, ShowDiagramLine = false, BindingVar = @"DigiStateOut_Bit4", BindingConnectionVar = @"Dig4_Out_OutConnection", InIndex = 4, IsIn = false, Label = @"dig4_out", var_mem_offset_addr = 60, ConID = 4};

public umsrBlockConnection NotDig4_Out_Connection { get; set; } = new umsrBlockConnection
 {DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = "Inverted: "+API_Strings.BF_display__SETTINGS__dout__DIG4_OUT_Desc, ShowDiagramLine = false, IsNot = true, BindingVar = @"DigiStateOut_Bit20", BindingConnectionVar = @"NotDig4_Out_OutConnection", CanInSet = true, InIndex = 20, IsIn = false, Label = @"", var_mem_offset_addr = 60, ConID = 20};

/// <summary>
/// Numeric outputs 32 to 35 expose var1_var to var4_var. Their var_mem_offset_addr values (68, 72,
/// 76, 80) equal the var*_var_memaddr fields and the literals in the setters, so a layout change
/// has to touch all three places.
/// </summary>
public umsrBlockConnection Var1_OutConnection { get; set; } = new umsrBlockConnection
 {DataType = BlockConnectionDataTyp.int_type, DefaultValue = "0", BindingConnectionVar = @"Var1_OutConnection", Desc = API_Strings.BF_display__SETTINGS__nout__VAR1__Desc, BindingVar = @"var1_var", InIndex = 32, IsIn = true, Label = @"var1", var_mem_offset_addr = 68, ConID = 32};

public umsrBlockConnection Var2_OutConnection { get; set; } = new umsrBlockConnection
 {DataType = BlockConnectionDataTyp.int_type, DefaultValue = "0", BindingConnectionVar = @"Var2_OutConnection", Desc = API_Strings.BF_display__SETTINGS__nout__VAR2__Desc, ShowDiagramLine = false, BindingVar = @"var2_var", InIndex = 33, IsIn = true, Label = @"var2", var_mem_offset_addr = 72, ConID = 33};

public umsrBlockConnection Var3_OutConnection { get; set; } = new umsrBlockConnection
 {DataType = BlockConnectionDataTyp.int_type, DefaultValue = "0", BindingConnectionVar = @"Var3_OutConnection", Desc = API_Strings.BF_display__SETTINGS__nout__VAR3__Desc, ShowDiagramLine = false, BindingVar = @"var3_var", InIndex = 34, IsIn = true, Label = @"var3", var_mem_offset_addr = 76, ConID = 34};

public umsrBlockConnection Var4_OutConnection { get; set; } = new umsrBlockConnection
 {DataType = BlockConnectionDataTyp.int_type, DefaultValue = "0", BindingConnectionVar = @"Var4_OutConnection", Desc = API_Strings.BF_display__SETTINGS__nout__VAR4__Desc, ShowDiagramLine = false, BindingVar = @"var4_var", InIndex = 35, IsIn = true, Label = @"var4", var_mem_offset_addr = 80, ConID = 35};

/// <summary>
/// Output 36 reads bg_color_var, the same field that input 1 (Bg_Color_Connection) writes.
/// </summary>
public umsrBlockConnection Bg_Color_OutConnection { get; set; } = new umsrBlockConnection
 {DataType = BlockConnectionDataTyp.int_type, DefaultValue = "16777215", BindingConnectionVar = @"Bg_Color_OutConnection", Desc = API_Strings.BF_display__SETTINGS__nout__BG_COLOR__Desc, ShowDiagramLine = false, BindingVar = @"bg_color_var", InIndex = 36, IsIn = true, Label = @"bg color", var_mem_offset_addr = 84, ConID = 36};

/// <summary>
/// Internal variables go into InternVariableList for display and editing, but they get no
/// parentblock and no valsel in the value switches.
/// </summary>
public umsrInternVarDesc Bg_Color_Save_InternVarDesc { get; set; } = new umsrInternVarDesc
 {DataType = BlockConnectionDataTyp.int_type, DefaultValue = "0", BindingConnectionVar = @"Bg_Color_Save_InternVarDesc", Desc = "Intern gespeicherter letzter Farbwert zur Erkennung von Änderungen; wird von der Displayfunktion verwaltet.", BindingVar = @"bg_color_save_var", CanEdit = false, Label = @"bg color save"};

/// <summary>
/// Eight editable label settings of type text_type_10. Each is backed by a 10-byte slot at offsets
/// 108, 118, ... 178.
/// </summary>
public umsrInternVarDesc Label_1_InternVarDesc { get; set; } = new umsrInternVarDesc
 {DataType = BlockConnectionDataTyp.text_type_10, DefaultValue = "0", BindingConnectionVar = @"Label_1_InternVarDesc", Desc = API_Strings.BF_display__SETTINGS__setting__LABEL_1__Desc, BindingVar = @"label_1_var", CanEdit = true, Label = @"Label 1"};

public umsrInternVarDesc Label_2_InternVarDesc { get; set; } = new umsrInternVarDesc
 {DataType = BlockConnectionDataTyp.text_type_10, DefaultValue = "0", BindingConnectionVar = @"Label_2_InternVarDesc", Desc = API_Strings.BF_display__SETTINGS__setting__LABEL_2__Desc, BindingVar = @"label_2_var", CanEdit = true, Label = @"Label 2"};

public umsrInternVarDesc Label_3_InternVarDesc { get; set; } = new umsrInternVarDesc
 {DataType = BlockConnectionDataTyp.text_type_10, DefaultValue = "0", BindingConnectionVar = @"Label_3_InternVarDesc", Desc = API_Strings.BF_display__SETTINGS__setting__LABEL_3__Desc, BindingVar = @"label_3_var", CanEdit = true, Label = @"Label 3"};

public umsrInternVarDesc Label_4_InternVarDesc { get; set; } = new umsrInternVarDesc
 {DataType = BlockConnectionDataTyp.text_type_10, DefaultValue = "0", BindingConnectionVar = @"Label_4_InternVarDesc", Desc = API_Strings.BF_display__SETTINGS__setting__LABEL_4__Desc, BindingVar = @"label_4_var", CanEdit = true, Label = @"Label 4"};

public umsrInternVarDesc Label_5_InternVarDesc { get; set; } = new umsrInternVarDesc
 {DataType = BlockConnectionDataTyp.text_type_10, DefaultValue = "0", BindingConnectionVar = @"Label_5_InternVarDesc", Desc = API_Strings.BF_display__SETTINGS__setting__LABEL_5__Desc, BindingVar = @"label_5_var", CanEdit = true, Label = @"Label 5"};

public umsrInternVarDesc Label_6_InternVarDesc { get; set; } = new umsrInternVarDesc
 {DataType = BlockConnectionDataTyp.text_type_10, DefaultValue = "0", BindingConnectionVar = @"Label_6_InternVarDesc", Desc = API_Strings.BF_display__SETTINGS__setting__LABEL_6__Desc, BindingVar = @"label_6_var", CanEdit = true, Label = @"Label 6"};

public umsrInternVarDesc Label_7_InternVarDesc { get; set; } = new umsrInternVarDesc
 {DataType = BlockConnectionDataTyp.text_type_10, DefaultValue = "0", BindingConnectionVar = @"Label_7_InternVarDesc", Desc = API_Strings.BF_display__SETTINGS__setting__LABEL_7__Desc, BindingVar = @"label_7_var", CanEdit = true, Label = @"Label 7"};

public umsrInternVarDesc Label_8_InternVarDesc { get; set; } = new umsrInternVarDesc
 {DataType = BlockConnectionDataTyp.text_type_10, DefaultValue = "0", BindingConnectionVar = @"Label_8_InternVarDesc", Desc = API_Strings.BF_display__SETTINGS__setting__LABEL_8__Desc, BindingVar = @"label_8_var", CanEdit = true, Label = @"Label 8"};

        /// <summary>
        /// Device offsets of each field inside the block's 200-byte window. Ten 4-byte ints run
        /// from 68 to 104, then eight 10-byte labels run from 108 to 178, ending at 188 where the
        /// connection bytes begin. WriteInValaue reads these fields, while the property setters use
        /// the same numbers as literals.
        /// </summary>
        public int var1_var_memaddr = 68;
        public int var2_var_memaddr = 72;
        public int var3_var_memaddr = 76;
        public int var4_var_memaddr = 80;
        /// <summary>
        /// Start value 16777215 (0xFFFFFF), the same default as both colour connections and
        /// SetDefaults.
        /// </summary>
        private int _bg_color_var=16777215;
        public int bg_color_var_memaddr = 84;
        public int default_val_1_var_memaddr = 88;
        public int default_val_2_var_memaddr = 92;
        public int default_val_3_var_memaddr = 96;
        public int default_val_4_var_memaddr = 100;
        public int bg_color_save_var_memaddr = 104;
        /// <summary>
        /// Labels start as "Label 1" to "Label 8". Each is 7 UTF-8 bytes, within the 9-byte limit
        /// the setters enforce before appending the NUL.
        /// </summary>
        private string _label_1_var="Label 1";
        public int label_1_var_memaddr = 108;
        private string _label_2_var="Label 2";
        public int label_2_var_memaddr = 118;
        private string _label_3_var="Label 3";
        public int label_3_var_memaddr = 128;
        private string _label_4_var="Label 4";
        public int label_4_var_memaddr = 138;
        private string _label_5_var="Label 5";
        public int label_5_var_memaddr = 148;
        private string _label_6_var="Label 6";
        public int label_6_var_memaddr = 158;
        private string _label_7_var="Label 7";
        public int label_7_var_memaddr = 168;
        private string _label_8_var="Label 8";
        public int label_8_var_memaddr = 178;



        /// <summary>
        /// Builds a block for the given device with default values only and does not assign Id.
        /// </summary>
        public umsrBlock_Display_Settings(umsrDevice dev)  : base(dev)
        {
            SetDefaults();
        }

        /// <summary>
        /// Sets Id before SetDefaults, so any device write from the setters targets this block's
        /// window. SetDefaults already calls InitByExtCode, but at that point MetaInfo.ExtCode does
        /// not yet hold the passed value. The second call is the one that sees it.
        /// </summary>
        public umsrBlock_Display_Settings(umsrDevice dev, byte id, int ExtCode=0) : base(dev)
        {
            Id = id;
            SetDefaults();
            MetaInfo.ExtCode = ExtCode;
            InitByExtCode();
        }

        /// <summary>
        /// Restores a block from a byte image. Defaults are set first, then BlockInit applies the
        /// image over them. InitByExtCode then runs again after the image is loaded.
        /// </summary>
        public umsrBlock_Display_Settings(umsrDevice dev, byte id, byte[] ba) : base(dev)
        {
            Id = id;
            SetDefaults();
            BlockInit(id,ba);
            InitByExtCode();
        }

        /// <summary>
        /// Resets the block to its default state and rebuilds the connection lists. Values are
        /// assigned through the public properties. On an instance whose values differ, each change
        /// is therefore also sent to the device when one is attached. On a fresh instance the
        /// backing fields already hold these values, so the setters compare equal and nothing is
        /// sent.
        /// </summary>
        public override void SetDefaults()
        {
            DataLength = 128;
            BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_DISPLAY;
            BlockName = API_Strings.BFGroup__display__Name;
            BlockLabel = "disp";
            BlockDesc = API_Strings.BFGroup__display__Desc;
            FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_DISPLAY_SETTINGS;
            Name = API_Strings.BF_display__SETTINGS__Name;
            Desc = API_Strings.BF_display__SETTINGS__Desc;
            Label = "set";
            SymbolFile = "block_image2/display_setup.png";
            SymbolFileOrg = "block_image2/display_setup.png";
            ValueVataTyp = 0U;   
            MetaInfo.Format = 0;
            MetaInfo.Name = API_Strings.BF_display__SETTINGS__DefaultName;
            MetaInfo.PosX = 0;
            MetaInfo.PosY = 0;
            MetaInfo.ImgAlt = 0;   
            MetaInfo.SizeY = 100;
            MetaInfo.Unit = "";
            MetaInfo.Setting = 0xffff;
            // The parameter bit field is created only once, so repeated SetDefaults calls keep the
            // same instance. Param is then zeroed and all of its properties are announced as
            // changed.
            if (ParamBitField == null) ParamBitField = new Param_Display_SettingsClass(this);
            Param = 0;
            ParamBitField?.AllPropertychanged();
            DigiStateIn = 0;
            DigiStateIn = 0;
            var1_var = 0;
            var2_var = 0;
            var3_var = 0;
            var4_var = 0;
            bg_color_var = 16777215;
            default_val_1_var = 0;
            default_val_2_var = 0;
            default_val_3_var = 0;
            default_val_4_var = 0;
            bg_color_save_var = 0;
            // These match the field initializers. The label setters compare before sending, so
            // they only send when a label had been changed.
            label_1_var = "Label 1";
            label_2_var = "Label 2";
            label_3_var = "Label 3";
            label_4_var = "Label 4";
            label_5_var = "Label 5";
            label_6_var = "Label 6";
            label_7_var = "Label 7";
            label_8_var = "Label 8";
            
// InitConnektionLists resets every input link to BlockId 255 and ValSel 0. Links loaded earlier
// into these descriptors are therefore overwritten whenever SetDefaults runs.
InitConnektionLists();
InitByExtCode();
        }
/// <summary>
/// Reads this block's part of a device byte image starting at pos and leaves pos just past it. The
/// layout is ten 4-byte ints (40 bytes), eight 10-byte labels (80 bytes) and six BlockId/ValSel
/// pairs (12 bytes), 132 bytes in all. Fields are written directly, with no PropertyChanged and no
/// device write. Ints use BitConverter's machine byte order, and BitConverter throws if fewer than
/// 4 bytes remain at pos.
/// </summary>
public override void InitBlockDetails(byte id, byte[] ba, ref int pos)
{
            var pv = ba;
   
 // int var1_var 
_var1_var = BitConverter.ToInt32( pv, pos );
pos = pos + 4;
 // int var2_var 
_var2_var = BitConverter.ToInt32( pv, pos );
pos = pos + 4;
 // int var3_var 
_var3_var = BitConverter.ToInt32( pv, pos );
pos = pos + 4;
 // int var4_var 
_var4_var = BitConverter.ToInt32( pv, pos );
pos = pos + 4;
 // int bg_color_var 
_bg_color_var = BitConverter.ToInt32( pv, pos );
pos = pos + 4;
 // int default_val_1_var 
_default_val_1_var = BitConverter.ToInt32( pv, pos );
pos = pos + 4;
 // int default_val_2_var 
_default_val_2_var = BitConverter.ToInt32( pv, pos );
pos = pos + 4;
 // int default_val_3_var 
_default_val_3_var = BitConverter.ToInt32( pv, pos );
pos = pos + 4;
 // int default_val_4_var 
_default_val_4_var = BitConverter.ToInt32( pv, pos );
pos = pos + 4;
 // int bg_color_save_var 
_bg_color_save_var = BitConverter.ToInt32( pv, pos );
pos = pos + 4;
// string  label_1_var 
_label_1_var = StringTools.GetNullTerminatedString(pv, pos, 10);
pos = pos + 10;
// string  label_2_var 
_label_2_var = StringTools.GetNullTerminatedString(pv, pos, 10);
pos = pos + 10;
// string  label_3_var 
_label_3_var = StringTools.GetNullTerminatedString(pv, pos, 10);
pos = pos + 10;
// string  label_4_var 
_label_4_var = StringTools.GetNullTerminatedString(pv, pos, 10);
pos = pos + 10;
// string  label_5_var 
_label_5_var = StringTools.GetNullTerminatedString(pv, pos, 10);
pos = pos + 10;
// string  label_6_var 
_label_6_var = StringTools.GetNullTerminatedString(pv, pos, 10);
pos = pos + 10;
// string  label_7_var 
_label_7_var = StringTools.GetNullTerminatedString(pv, pos, 10);
pos = pos + 10;
// string  label_8_var 
_label_8_var = StringTools.GetNullTerminatedString(pv, pos, 10);
pos = pos + 10;
// The connection links follow the labels as BlockId then ValSel for each of the six inputs, in
// InIndex order 0 to 5. This order must match GetBlockDetails and the connection offsets 188 to
// 198.
Visible_Connection.BlockId = pv[pos]; pos = pos + 1;
Visible_Connection.ValSel = pv[pos]; pos = pos + 1;
Bg_Color_Connection.BlockId = pv[pos]; pos = pos + 1;
Bg_Color_Connection.ValSel = pv[pos]; pos = pos + 1;
Default_Val_1_Connection.BlockId = pv[pos]; pos = pos + 1;
Default_Val_1_Connection.ValSel = pv[pos]; pos = pos + 1;
Default_Val_2_Connection.BlockId = pv[pos]; pos = pos + 1;
Default_Val_2_Connection.ValSel = pv[pos]; pos = pos + 1;
Default_Val_3_Connection.BlockId = pv[pos]; pos = pos + 1;
Default_Val_3_Connection.ValSel = pv[pos]; pos = pos + 1;
Default_Val_4_Connection.BlockId = pv[pos]; pos = pos + 1;
Default_Val_4_Connection.ValSel = pv[pos]; pos = pos + 1;
}
        /// <summary>
        /// Refreshes the same ten ints and eight labels as InitBlockDetails (120 bytes, with pos
        /// advanced by that amount) but not the connection bytes. Each value is compared with its
        /// backing field and is stored and announced only when it differs. The backing field is
        /// written instead of the property, so a refresh from the device is not sent back to it.
        /// </summary>
        public override void BlockDataDetailsUpdate(byte[] ba, ref int pos)
        {
 {
// Example: if the 4 bytes at pos decode to 5 and _var1_var is already 5, nothing is raised. If
// they decode to 7, _var1_var becomes 7 and var1_var is announced.
var a=BitConverter.ToInt32( ba, pos );
pos = pos+4; if ( _var1_var != a ) { 
_var1_var = a; OnPropertyChanged(nameof(var1_var)); 
} }
 {
var a=BitConverter.ToInt32( ba, pos );
pos = pos+4; if ( _var2_var != a ) { 
_var2_var = a; OnPropertyChanged(nameof(var2_var)); 
} }
 {
var a=BitConverter.ToInt32( ba, pos );
pos = pos+4; if ( _var3_var != a ) { 
_var3_var = a; OnPropertyChanged(nameof(var3_var)); 
} }
 {
var a=BitConverter.ToInt32( ba, pos );
pos = pos+4; if ( _var4_var != a ) { 
_var4_var = a; OnPropertyChanged(nameof(var4_var)); 
} }
 {
var a=BitConverter.ToInt32( ba, pos );
pos = pos+4; if ( _bg_color_var != a ) { 
_bg_color_var = a; OnPropertyChanged(nameof(bg_color_var)); 
} }
 {
var a=BitConverter.ToInt32( ba, pos );
pos = pos+4; if ( _default_val_1_var != a ) { 
_default_val_1_var = a; OnPropertyChanged(nameof(default_val_1_var)); 
} }
 {
var a=BitConverter.ToInt32( ba, pos );
pos = pos+4; if ( _default_val_2_var != a ) { 
_default_val_2_var = a; OnPropertyChanged(nameof(default_val_2_var)); 
} }
 {
var a=BitConverter.ToInt32( ba, pos );
pos = pos+4; if ( _default_val_3_var != a ) { 
_default_val_3_var = a; OnPropertyChanged(nameof(default_val_3_var)); 
} }
 {
var a=BitConverter.ToInt32( ba, pos );
pos = pos+4; if ( _default_val_4_var != a ) { 
_default_val_4_var = a; OnPropertyChanged(nameof(default_val_4_var)); 
} }
 {
var a=BitConverter.ToInt32( ba, pos );
pos = pos+4; if ( _bg_color_save_var != a ) { 
_bg_color_save_var = a; OnPropertyChanged(nameof(bg_color_save_var)); 
} }
 {
var a = StringTools.GetNullTerminatedString(ba, pos, 10);
pos = pos + 10;
// If a NUL is still inside what GetNullTerminatedString returned, only the text before it is kept,
// so the comparison uses the visible label alone.
var b=a.IndexOf('\0'); if (b >= 0) a = a.Substring(0, b);
// The stored copy has NULs stripped again, matching how the label setters store their values.
if ( _label_1_var != a ) 
{ _label_1_var = a.Replace("\0",""); 
OnPropertyChanged(nameof(label_1_var)); }
 }
 {
var a = StringTools.GetNullTerminatedString(ba, pos, 10);
pos = pos + 10;
var b=a.IndexOf('\0'); if (b >= 0) a = a.Substring(0, b);
if ( _label_2_var != a ) 
{ _label_2_var = a.Replace("\0",""); 
OnPropertyChanged(nameof(label_2_var)); }
 }
 {
var a = StringTools.GetNullTerminatedString(ba, pos, 10);
pos = pos + 10;
var b=a.IndexOf('\0'); if (b >= 0) a = a.Substring(0, b);
if ( _label_3_var != a ) 
{ _label_3_var = a.Replace("\0",""); 
OnPropertyChanged(nameof(label_3_var)); }
 }
 {
var a = StringTools.GetNullTerminatedString(ba, pos, 10);
pos = pos + 10;
var b=a.IndexOf('\0'); if (b >= 0) a = a.Substring(0, b);
if ( _label_4_var != a ) 
{ _label_4_var = a.Replace("\0",""); 
OnPropertyChanged(nameof(label_4_var)); }
 }
 {
var a = StringTools.GetNullTerminatedString(ba, pos, 10);
pos = pos + 10;
var b=a.IndexOf('\0'); if (b >= 0) a = a.Substring(0, b);
if ( _label_5_var != a ) 
{ _label_5_var = a.Replace("\0",""); 
OnPropertyChanged(nameof(label_5_var)); }
 }
 {
var a = StringTools.GetNullTerminatedString(ba, pos, 10);
pos = pos + 10;
var b=a.IndexOf('\0'); if (b >= 0) a = a.Substring(0, b);
if ( _label_6_var != a ) 
{ _label_6_var = a.Replace("\0",""); 
OnPropertyChanged(nameof(label_6_var)); }
 }
 {
var a = StringTools.GetNullTerminatedString(ba, pos, 10);
pos = pos + 10;
var b=a.IndexOf('\0'); if (b >= 0) a = a.Substring(0, b);
if ( _label_7_var != a ) 
{ _label_7_var = a.Replace("\0",""); 
OnPropertyChanged(nameof(label_7_var)); }
 }
 {
var a = StringTools.GetNullTerminatedString(ba, pos, 10);
pos = pos + 10;
var b=a.IndexOf('\0'); if (b >= 0) a = a.Substring(0, b);
if ( _label_8_var != a ) 
{ _label_8_var = a.Replace("\0",""); 
OnPropertyChanged(nameof(label_8_var)); }
 }
        }
        /// <summary>
        /// Writes the block into ba from pos in exactly the order and sizes InitBlockDetails reads
        /// (132 bytes) and leaves pos after them. Ints use BitConverter's machine byte order. Each
        /// label is written as UTF-8 cut at 10 bytes. Slot bytes after a shorter label are not
        /// touched and keep whatever ba held, while pos still advances by 10. ba needs room for
        /// pos+132 bytes.
        /// </summary>
        public override void GetBlockDetails(byte id, byte[] ba, ref int pos)
        {
 // int var1_var
 { var a2=BitConverter.GetBytes(var1_var); Buffer.BlockCopy(a2, 0, ba, pos, a2.Length); pos = pos+4; }
 // int var2_var
 { var a2=BitConverter.GetBytes(var2_var); Buffer.BlockCopy(a2, 0, ba, pos, a2.Length); pos = pos+4; }
 // int var3_var
 { var a2=BitConverter.GetBytes(var3_var); Buffer.BlockCopy(a2, 0, ba, pos, a2.Length); pos = pos+4; }
 // int var4_var
 { var a2=BitConverter.GetBytes(var4_var); Buffer.BlockCopy(a2, 0, ba, pos, a2.Length); pos = pos+4; }
 // int bg_color_var
 { var a2=BitConverter.GetBytes(bg_color_var); Buffer.BlockCopy(a2, 0, ba, pos, a2.Length); pos = pos+4; }
 // int default_val_1_var
 { var a2=BitConverter.GetBytes(default_val_1_var); Buffer.BlockCopy(a2, 0, ba, pos, a2.Length); pos = pos+4; }
 // int default_val_2_var
 { var a2=BitConverter.GetBytes(default_val_2_var); Buffer.BlockCopy(a2, 0, ba, pos, a2.Length); pos = pos+4; }
 // int default_val_3_var
 { var a2=BitConverter.GetBytes(default_val_3_var); Buffer.BlockCopy(a2, 0, ba, pos, a2.Length); pos = pos+4; }
 // int default_val_4_var
 { var a2=BitConverter.GetBytes(default_val_4_var); Buffer.BlockCopy(a2, 0, ba, pos, a2.Length); pos = pos+4; }
 // int bg_color_save_var
 { var a2=BitConverter.GetBytes(bg_color_save_var); Buffer.BlockCopy(a2, 0, ba, pos, a2.Length); pos = pos+4; }
 // string label_1_var
 
 { var a2 = System.Text.Encoding.UTF8.GetBytes(label_1_var); var blockLen = a2.Length; if (blockLen > 10) blockLen = 10; Buffer.BlockCopy(a2, 0, ba, pos, blockLen); pos = pos + 10; }
 // string label_2_var
 
 { var a2 = System.Text.Encoding.UTF8.GetBytes(label_2_var); var blockLen = a2.Length; if (blockLen > 10) blockLen = 10; Buffer.BlockCopy(a2, 0, ba, pos, blockLen); pos = pos + 10; }
 // string label_3_var
 
 { var a2 = System.Text.Encoding.UTF8.GetBytes(label_3_var); var blockLen = a2.Length; if (blockLen > 10) blockLen = 10; Buffer.BlockCopy(a2, 0, ba, pos, blockLen); pos = pos + 10; }
 // string label_4_var
 
 { var a2 = System.Text.Encoding.UTF8.GetBytes(label_4_var); var blockLen = a2.Length; if (blockLen > 10) blockLen = 10; Buffer.BlockCopy(a2, 0, ba, pos, blockLen); pos = pos + 10; }
 // string label_5_var
 
 { var a2 = System.Text.Encoding.UTF8.GetBytes(label_5_var); var blockLen = a2.Length; if (blockLen > 10) blockLen = 10; Buffer.BlockCopy(a2, 0, ba, pos, blockLen); pos = pos + 10; }
 // string label_6_var
 
 { var a2 = System.Text.Encoding.UTF8.GetBytes(label_6_var); var blockLen = a2.Length; if (blockLen > 10) blockLen = 10; Buffer.BlockCopy(a2, 0, ba, pos, blockLen); pos = pos + 10; }
 // string label_7_var
 
 { var a2 = System.Text.Encoding.UTF8.GetBytes(label_7_var); var blockLen = a2.Length; if (blockLen > 10) blockLen = 10; Buffer.BlockCopy(a2, 0, ba, pos, blockLen); pos = pos + 10; }
 // string label_8_var
 
 { var a2 = System.Text.Encoding.UTF8.GetBytes(label_8_var); var blockLen = a2.Length; if (blockLen > 10) blockLen = 10; Buffer.BlockCopy(a2, 0, ba, pos, blockLen); pos = pos + 10; }
// Each input link takes 2 bytes, so the six links fill the 12 bytes that correspond to window
// offsets 188 to 199.
ba[pos]=Visible_Connection.BlockId; pos=pos+1;
ba[pos]=Visible_Connection.ValSel; pos=pos+1;
ba[pos]=Bg_Color_Connection.BlockId; pos=pos+1;
ba[pos]=Bg_Color_Connection.ValSel; pos=pos+1;
ba[pos]=Default_Val_1_Connection.BlockId; pos=pos+1;
ba[pos]=Default_Val_1_Connection.ValSel; pos=pos+1;
ba[pos]=Default_Val_2_Connection.BlockId; pos=pos+1;
ba[pos]=Default_Val_2_Connection.ValSel; pos=pos+1;
ba[pos]=Default_Val_3_Connection.BlockId; pos=pos+1;
ba[pos]=Default_Val_3_Connection.ValSel; pos=pos+1;
ba[pos]=Default_Val_4_Connection.BlockId; pos=pos+1;
ba[pos]=Default_Val_4_Connection.ValSel; pos=pos+1;
        }
   	/// <summary>
   	/// Bit 0 of DigiStateIn as a bool. The setter only changes the local word and raises
   	/// PropertyChanged. Unlike the numeric setters it sends nothing to the device; WriteInValaue(0)
   	/// is what sends DigiStateIn. Clearing with the mask 0xFFFE leaves bits 1 to 15 as they were.
   	/// </summary>
   	public bool digin_Visible
	{ 
		get {
			return (DigiStateIn & 0x01) != 0;
		}
		set {
			var bit =(DigiStateIn & 0x01 ) != 0;
			// Returning early when the bit already has the requested value avoids a needless
			// PropertyChanged.
			if (value == bit ) return;
			if (value) {
				DigiStateIn |= 1  ; 
			} else {
				DigiStateIn &= 0xFFFE ;
			}
			OnPropertyChanged(nameof(digin_Visible));
		}
	}


	/// <summary>
	/// Read-only views of the low five bits of DigiStateOut. Nothing in this class writes
	/// DigiStateOut, and these getters raise no PropertyChanged of their own.
	/// </summary>
	public bool digout_Is_Visible
	{ 
		get {
			return (DigiStateOut & 0x01) != 0;
		}
	}


	public bool digout_Dig1_Out
	{ 
		get {
			return (DigiStateOut & 0x02) != 0;
		}
	}


	public bool digout_Dig2_Out
	{ 
		get {
			return (DigiStateOut & 0x04) != 0;
		}
	}


	public bool digout_Dig3_Out
	{ 
		get {
			return (DigiStateOut & 0x08) != 0;
		}
	}


	public bool digout_Dig4_Out
	{ 
		get {
			return (DigiStateOut & 0x10) != 0;
		}
	}


        /// <summary>
        /// The setter sends a changed value to the device before storing it: 4 bytes at Id*200+68,
        /// so Id 3 gives address 668. Without a device or command channel the value is still stored
        /// and announced locally. Assigning an equal value does nothing at all.
        /// </summary>
        public int var1_var
        {
            get { return _var1_var; }
            set
            {
                if (_var1_var != value)
                {
if (Device != null)
{if (Device.commands != null)
{		Device.commands.umsr_BlockSetBlockConfig((uint)Id*200 +68, 4, BitConverter.GetBytes(value));
};
}
                    _var1_var = value;
                    OnPropertyChanged(nameof(var1_var));
                }
            }
        }


        /// <summary>
        /// Same as var1_var but at offset 72, so Id 3 writes to address 672.
        /// </summary>
        public int var2_var
        {
            get { return _var2_var; }
            set
            {
                if (_var2_var != value)
                {
if (Device != null)
{if (Device.commands != null)
{		Device.commands.umsr_BlockSetBlockConfig((uint)Id*200 +72, 4, BitConverter.GetBytes(value));
};
}
                    _var2_var = value;
                    OnPropertyChanged(nameof(var2_var));
                }
            }
        }


        /// <summary>
        /// Same pattern at offset 76. For Id 0 the write goes to address 76 itself.
        /// </summary>
        public int var3_var
        {
            get { return _var3_var; }
            set
            {
                if (_var3_var != value)
                {
if (Device != null)
{if (Device.commands != null)
{		Device.commands.umsr_BlockSetBlockConfig((uint)Id*200 +76, 4, BitConverter.GetBytes(value));
};
}
                    _var3_var = value;
                    OnPropertyChanged(nameof(var3_var));
                }
            }
        }


        /// <summary>
        /// Same pattern at offset 80, the last of the four numeric output values.
        /// </summary>
        public int var4_var
        {
            get { return _var4_var; }
            set
            {
                if (_var4_var != value)
                {
if (Device != null)
{if (Device.commands != null)
{		Device.commands.umsr_BlockSetBlockConfig((uint)Id*200 +80, 4, BitConverter.GetBytes(value));
};
}
                    _var4_var = value;
                    OnPropertyChanged(nameof(var4_var));
                }
            }
        }


        /// <summary>
        /// Same pattern at offset 84. Input 1 reaches the device through this setter when
        /// SetInConValue is called with valsel 1.
        /// </summary>
        public int bg_color_var
        {
            get { return _bg_color_var; }
            set
            {
                if (_bg_color_var != value)
                {
if (Device != null)
{if (Device.commands != null)
{		Device.commands.umsr_BlockSetBlockConfig((uint)Id*200 +84, 4, BitConverter.GetBytes(value));
};
}
                    _bg_color_var = value;
                    OnPropertyChanged(nameof(bg_color_var));
                }
            }
        }

        /// <summary>
        /// Same pattern at offset 88. SetInConValue with valsel 2 ends up here, so a linked input
        /// value is also sent.
        /// </summary>
        public int default_val_1_var
        {
            get { return _default_val_1_var; }
            set
            {
                if (_default_val_1_var != value)
                {
if (Device != null)
{if (Device.commands != null)
{		Device.commands.umsr_BlockSetBlockConfig((uint)Id*200 +88, 4, BitConverter.GetBytes(value));
};
}
                    _default_val_1_var = value;
                    OnPropertyChanged(nameof(default_val_1_var));
                }
            }
        }


        /// <summary>
        /// Same pattern at offset 92, reached by SetInConValue with valsel 3.
        /// </summary>
        public int default_val_2_var
        {
            get { return _default_val_2_var; }
            set
            {
                if (_default_val_2_var != value)
                {
if (Device != null)
{if (Device.commands != null)
{		Device.commands.umsr_BlockSetBlockConfig((uint)Id*200 +92, 4, BitConverter.GetBytes(value));
};
}
                    _default_val_2_var = value;
                    OnPropertyChanged(nameof(default_val_2_var));
                }
            }
        }


        /// <summary>
        /// Same pattern at offset 96, reached by SetInConValue with valsel 4.
        /// </summary>
        public int default_val_3_var
        {
            get { return _default_val_3_var; }
            set
            {
                if (_default_val_3_var != value)
                {
if (Device != null)
{if (Device.commands != null)
{		Device.commands.umsr_BlockSetBlockConfig((uint)Id*200 +96, 4, BitConverter.GetBytes(value));
};
}
                    _default_val_3_var = value;
                    OnPropertyChanged(nameof(default_val_3_var));
                }
            }
        }


        /// <summary>
        /// Same pattern at offset 100, reached by SetInConValue with valsel 5.
        /// </summary>
        public int default_val_4_var
        {
            get { return _default_val_4_var; }
            set
            {
                if (_default_val_4_var != value)
                {
if (Device != null)
{if (Device.commands != null)
{		Device.commands.umsr_BlockSetBlockConfig((uint)Id*200 +100, 4, BitConverter.GetBytes(value));
};
}
                    _default_val_4_var = value;
                    OnPropertyChanged(nameof(default_val_4_var));
                }
            }
        }


        /// <summary>
        /// Same pattern at offset 104, the last 4-byte field before the label slots begin at 108.
        /// </summary>
        public int bg_color_save_var
        {
            get { return _bg_color_save_var; }
            set
            {
                if (_bg_color_save_var != value)
                {
if (Device != null)
{if (Device.commands != null)
{		Device.commands.umsr_BlockSetBlockConfig((uint)Id*200 +104, 4, BitConverter.GetBytes(value));
};
}
                    _bg_color_save_var = value;
                    OnPropertyChanged(nameof(bg_color_save_var));
                }
            }
        }


        /// <summary>
        /// When a device is attached, the setter removes NULs and trims characters from the end
        /// until the UTF-8 form is at most 9 bytes. It sends the text with a trailing NUL to
        /// Id*200+108, then stores the trimmed text so the local copy matches what was sent.
        /// Without a device the value is stored exactly as given. A null value throws at Replace
        /// when a device is attached.
        /// </summary>
        public string label_1_var
        {
            get { return _label_1_var; }
            set
            {
                if (_label_1_var != value)
                {
if (Device != null)
{if (Device.commands != null)
{	var a= value.Replace("\0", "" );
	// The initial 10 is always replaced by the real byte count computed after trimming.
	int strLen = 10;
	// Up to 9 UTF-8 bytes: a NUL is appended and the byte count+1 is sent, so "Temp" sends "Temp\0", 5
	// bytes. Otherwise it is cut to at most 9 UTF-8 bytes plus NUL, so "LongLabelText" sends "LongLabel\0", 10
	// bytes.
	while (System.Text.Encoding.UTF8.GetByteCount(a) > 9) a = a.Substring(0, a.Length - 1); a += "\0"; strLen = System.Text.Encoding.UTF8.GetByteCount(a);
// Trimming removes whole chars and recounts bytes. "ÄÄÄÄÄ" is 10 UTF-8 bytes, so it loses one Ä
// and is sent as 8 bytes plus NUL, 9 in all.
Device.commands.umsr_BlockSetBlockConfig((uint)Id*200+108, (uint)strLen, System.Text.Encoding.UTF8.GetBytes( a));
// The stored value drops the NUL appended for the device, so reading label_1_var afterwards gives
// the trimmed text without a terminator.
value = a.Replace("\0","");
};
}
                    _label_1_var = value;
                    OnPropertyChanged(nameof(label_1_var));
                }
            }
        }


        /// <summary>
        /// Same trimming and NUL handling as label_1_var, sent to offset 118. For Id 1 the address
        /// is 318.
        /// </summary>
        public string label_2_var
        {
            get { return _label_2_var; }
            set
            {
                if (_label_2_var != value)
                {
if (Device != null)
{if (Device.commands != null)
{	var a= value.Replace("\0", "" );
	int strLen = 10;
	while (System.Text.Encoding.UTF8.GetByteCount(a) > 9) a = a.Substring(0, a.Length - 1); a += "\0"; strLen = System.Text.Encoding.UTF8.GetByteCount(a);
Device.commands.umsr_BlockSetBlockConfig((uint)Id*200+118, (uint)strLen, System.Text.Encoding.UTF8.GetBytes( a));
value = a.Replace("\0","");
};
}
                    _label_2_var = value;
                    OnPropertyChanged(nameof(label_2_var));
                }
            }
        }


        /// <summary>
        /// Same trimming and NUL handling, sent to offset 128. For Id 2 the address is 528.
        /// </summary>
        public string label_3_var
        {
            get { return _label_3_var; }
            set
            {
                if (_label_3_var != value)
                {
if (Device != null)
{if (Device.commands != null)
{	var a= value.Replace("\0", "" );
	int strLen = 10;
	while (System.Text.Encoding.UTF8.GetByteCount(a) > 9) a = a.Substring(0, a.Length - 1); a += "\0"; strLen = System.Text.Encoding.UTF8.GetByteCount(a);
Device.commands.umsr_BlockSetBlockConfig((uint)Id*200+128, (uint)strLen, System.Text.Encoding.UTF8.GetBytes( a));
value = a.Replace("\0","");
};
}
                    _label_3_var = value;
                    OnPropertyChanged(nameof(label_3_var));
                }
            }
        }


        /// <summary>
        /// Same trimming and NUL handling, sent to offset 138.
        /// </summary>
        public string label_4_var
        {
            get { return _label_4_var; }
            set
            {
                if (_label_4_var != value)
                {
if (Device != null)
{if (Device.commands != null)
{	var a= value.Replace("\0", "" );
	int strLen = 10;
	while (System.Text.Encoding.UTF8.GetByteCount(a) > 9) a = a.Substring(0, a.Length - 1); a += "\0"; strLen = System.Text.Encoding.UTF8.GetByteCount(a);
Device.commands.umsr_BlockSetBlockConfig((uint)Id*200+138, (uint)strLen, System.Text.Encoding.UTF8.GetBytes( a));
value = a.Replace("\0","");
};
}
                    _label_4_var = value;
                    OnPropertyChanged(nameof(label_4_var));
                }
            }
        }


        /// <summary>
        /// Same trimming and NUL handling, sent to offset 148.
        /// </summary>
        public string label_5_var
        {
            get { return _label_5_var; }
            set
            {
                if (_label_5_var != value)
                {
if (Device != null)
{if (Device.commands != null)
{	var a= value.Replace("\0", "" );
	int strLen = 10;
	while (System.Text.Encoding.UTF8.GetByteCount(a) > 9) a = a.Substring(0, a.Length - 1); a += "\0"; strLen = System.Text.Encoding.UTF8.GetByteCount(a);
Device.commands.umsr_BlockSetBlockConfig((uint)Id*200+148, (uint)strLen, System.Text.Encoding.UTF8.GetBytes( a));
value = a.Replace("\0","");
};
}
                    _label_5_var = value;
                    OnPropertyChanged(nameof(label_5_var));
                }
            }
        }


        /// <summary>
        /// Same trimming and NUL handling, sent to offset 158.
        /// </summary>
        public string label_6_var
        {
            get { return _label_6_var; }
            set
            {
                if (_label_6_var != value)
                {
if (Device != null)
{if (Device.commands != null)
{	var a= value.Replace("\0", "" );
	int strLen = 10;
	while (System.Text.Encoding.UTF8.GetByteCount(a) > 9) a = a.Substring(0, a.Length - 1); a += "\0"; strLen = System.Text.Encoding.UTF8.GetByteCount(a);
Device.commands.umsr_BlockSetBlockConfig((uint)Id*200+158, (uint)strLen, System.Text.Encoding.UTF8.GetBytes( a));
value = a.Replace("\0","");
};
}
                    _label_6_var = value;
                    OnPropertyChanged(nameof(label_6_var));
                }
            }
        }


        /// <summary>
        /// Same trimming and NUL handling, sent to offset 168.
        /// </summary>
        public string label_7_var
        {
            get { return _label_7_var; }
            set
            {
                if (_label_7_var != value)
                {
if (Device != null)
{if (Device.commands != null)
{	var a= value.Replace("\0", "" );
	int strLen = 10;
	while (System.Text.Encoding.UTF8.GetByteCount(a) > 9) a = a.Substring(0, a.Length - 1); a += "\0"; strLen = System.Text.Encoding.UTF8.GetByteCount(a);
Device.commands.umsr_BlockSetBlockConfig((uint)Id*200+168, (uint)strLen, System.Text.Encoding.UTF8.GetBytes( a));
value = a.Replace("\0","");
};
}
                    _label_7_var = value;
                    OnPropertyChanged(nameof(label_7_var));
                }
            }
        }


        /// <summary>
        /// Same trimming and NUL handling, sent to offset 178. Its 10-byte slot ends at 188, where
        /// the connection bytes start.
        /// </summary>
        public string label_8_var
        {
            get { return _label_8_var; }
            set
            {
                if (_label_8_var != value)
                {
if (Device != null)
{if (Device.commands != null)
{	var a= value.Replace("\0", "" );
	int strLen = 10;
	while (System.Text.Encoding.UTF8.GetByteCount(a) > 9) a = a.Substring(0, a.Length - 1); a += "\0"; strLen = System.Text.Encoding.UTF8.GetByteCount(a);
Device.commands.umsr_BlockSetBlockConfig((uint)Id*200+178, (uint)strLen, System.Text.Encoding.UTF8.GetBytes( a));
value = a.Replace("\0","");
};
}
                    _label_8_var = value;
                    OnPropertyChanged(nameof(label_8_var));
                }
            }
        }

     	       /// <summary>
     	       /// Builds the block's connection arrays from the descriptor properties. It creates
     	       /// six inputs in InIndex order, fifteen outputs (ten digital in plain and inverted
     	       /// pairs, then five numeric) and nine internal variables. Only inputs and outputs
     	       /// get parentblock set to this block.
     	       /// </summary>
     	       public void InitConnektionLists()
		{
			var InConnectionList = new List<umsrBlockConnection>();
			var OutConnectionList = new List<umsrBlockConnection>();
			List<umsrInternVarDesc> InternVariableList = new List<umsrInternVarDesc>();
			
// The same descriptor objects are reused on every call, so this reset replaces any link that
// InitBlockDetails loaded into them before.
Visible_Connection.BlockId = 255;
Visible_Connection.ValSel = 0;
			
			InConnectionList.Add(Visible_Connection);
Bg_Color_Connection.BlockId = 255;
Bg_Color_Connection.ValSel = 0;
			
			InConnectionList.Add(Bg_Color_Connection);
Default_Val_1_Connection.BlockId = 255;
Default_Val_1_Connection.ValSel = 0;
			
			InConnectionList.Add(Default_Val_1_Connection);
Default_Val_2_Connection.BlockId = 255;
Default_Val_2_Connection.ValSel = 0;
			
			InConnectionList.Add(Default_Val_2_Connection);
Default_Val_3_Connection.BlockId = 255;
Default_Val_3_Connection.ValSel = 0;
			
			InConnectionList.Add(Default_Val_3_Connection);
Default_Val_4_Connection.BlockId = 255;
Default_Val_4_Connection.ValSel = 0;
			
			InConnectionList.Add(Default_Val_4_Connection);
		
			
			OutConnectionList.Add(Is_Visible_OutConnection);
			
			OutConnectionList.Add(NotIs_Visible_Connection);
			
			OutConnectionList.Add(Dig1_Out_OutConnection);
			
			OutConnectionList.Add(NotDig1_Out_Connection);
			
			OutConnectionList.Add(Dig2_Out_OutConnection);
			
			OutConnectionList.Add(NotDig2_Out_Connection);
			
			OutConnectionList.Add(Dig3_Out_OutConnection);
			
			OutConnectionList.Add(NotDig3_Out_Connection);
			
			OutConnectionList.Add(Dig4_Out_OutConnection);
			
			OutConnectionList.Add(NotDig4_Out_Connection);
			
			OutConnectionList.Add(Var1_OutConnection);
			
			OutConnectionList.Add(Var2_OutConnection);
			
			OutConnectionList.Add(Var3_OutConnection);
			
			OutConnectionList.Add(Var4_OutConnection);
			
			OutConnectionList.Add(Bg_Color_OutConnection);
		
			



            InternVariableList.Add(Bg_Color_Save_InternVarDesc);
InternVariableList.Add(Label_1_InternVarDesc);
InternVariableList.Add(Label_2_InternVarDesc);
InternVariableList.Add(Label_3_InternVarDesc);
InternVariableList.Add(Label_4_InternVarDesc);
InternVariableList.Add(Label_5_InternVarDesc);
InternVariableList.Add(Label_6_InternVarDesc);
InternVariableList.Add(Label_7_InternVarDesc);
InternVariableList.Add(Label_8_InternVarDesc);
			
			// The counts split on DataType alone, and every non-digital type counts as numeric.
			// Here that gives 5 numeric and 10 digital outputs, and 5 numeric and 1 digital input.
			NumericOutConnectionCount =  OutConnectionList.Where(b => b.DataType != BlockConnectionDataTyp.dig_type).Count();
			NumericInConnectionCout = InConnectionList.Where(b => b.DataType != BlockConnectionDataTyp.dig_type).Count();
			DigitalOutConnectionCount =  OutConnectionList.Where(b => b.DataType == BlockConnectionDataTyp.dig_type).Count();
			DigitalInConnectionCount = InConnectionList.Where(b => b.DataType == BlockConnectionDataTyp.dig_type).Count();
			foreach (var a in InConnectionList) a.parentblock = this;
			foreach (var a in OutConnectionList) a.parentblock = this;

			// this. is needed because the locals have the same names as the members. The arrays
			// are copies of the lists taken at this point.
			this.InConnectionList = InConnectionList.ToArray();
			this.OutConnectionList = OutConnectionList.ToArray();
			this.InternVariableList = InternVariableList.ToArray();
		}

		/// <summary>
		/// Reads an input's current value by valsel 0 to 5, which is the inputs' InIndex. 0 is bit
		/// 0 of DigiStateIn, and 1 to 5 are the colour and default fields, read as true when
		/// nonzero. An unknown valsel returns false and leaves val unchanged.
		/// </summary>
		public override bool GetInConValue(int valsel, ref bool val)
		{
			switch(valsel)
			{
				case 0: val = ((DigiStateIn & 0x01 ) != 0); break;
				case 1: val = (bg_color_var != 0); break;
				case 2: val = (default_val_1_var != 0); break;
				case 3: val = (default_val_2_var != 0); break;
				case 4: val = (default_val_3_var != 0); break;
				case 5: val = (default_val_4_var != 0); break;
				default: return false;
			}
			return true;
		}

		/// <summary>
		/// Same mapping as the bool overload, with the digital input given as 1 or 0. Any other
		/// valsel returns false and leaves val untouched.
		/// </summary>
		public override bool GetInConValue(int valsel, ref int val)
		{
			switch(valsel)
			{
				case 0: val = (DigiStateIn & 0x01 ) != 0 ? 1:0; break;
				case 1: val = bg_color_var; break;
				case 2: val = default_val_1_var; break;
				case 3: val = default_val_2_var; break;
				case 4: val = default_val_3_var; break;
				case 5: val = default_val_4_var; break;
				default: return false;
			}
			return true;
		}


        /// <summary>
        /// The int fields are converted to float. Values up to 16777216 in magnitude convert
        /// exactly, so the colour default 16777215 comes through unchanged.
        /// </summary>
        public override bool GetInConValue(int valsel, ref float val)
        {
            switch (valsel)
            {
                case 0: val = (DigiStateIn & 0x01) != 0 ? 1 : 0; break;
                case 1: val = bg_color_var; break;
                case 2: val = default_val_1_var; break;
                case 3: val = default_val_2_var; break;
                case 4: val = default_val_3_var; break;
                case 5: val = default_val_4_var; break;
                default: return false;
            }
            return true;
        }

        /// <summary>
        /// An unknown valsel returns 0.0, the default of double. That is the same as a real zero
        /// value, so this overload gives no separate signal for a bad selector.
        /// </summary>
        public override double GetInConValue(int valsel)
        {
            switch (valsel)
            {
                case 0: return (DigiStateIn & 0x01) != 0 ? 1 : 0; 
                case 1: return bg_color_var; 
                case 2: return default_val_1_var; 
                case 3: return default_val_2_var; 
                case 4: return default_val_3_var; 
                case 5: return default_val_4_var; 
                default: return default;
            }
        }

        /// <summary>
        /// Writes an input by valsel. Case 0 changes DigiStateIn directly, with no PropertyChanged
        /// and no device write. Cases 1 to 5 go through the property setters, storing 1 or 0 and
        /// sending it when a device is attached. An unknown valsel is ignored.
        /// </summary>
        public override void SetInConValue(int valsel, bool val)
		{
			switch(valsel)
			{
				case 0:	if (val) DigiStateIn |= 1 ; else DigiStateIn &= 0xFFFE ; break;
				case 1:	bg_color_var = val ? 1 : 0; break;
				case 2:	default_val_1_var = val ? 1 : 0; break;
				case 3:	default_val_2_var = val ? 1 : 0; break;
				case 4:	default_val_3_var = val ? 1 : 0; break;
				case 5:	default_val_4_var = val ? 1 : 0; break;
				default: break;
			}
		}

		/// <summary>
		/// Case 0 sets bit 0 for any nonzero value, so 5 and -1 both set it. Cases 1 to 5 pass the
		/// int unchanged to the setters.
		/// </summary>
		public override void SetInConValue(int valsel, int val)
		{
			switch(valsel)
			{
				case 0:	if (val != 0) DigiStateIn |= 1 ; else DigiStateIn &= 0xFFFE ; break;
				case 1:	bg_color_var = val; break;
				case 2:	default_val_1_var = val; break;
				case 3:	default_val_2_var = val; break;
				case 4:	default_val_3_var = val; break;
				case 5:	default_val_4_var = val; break;
				default: break;
			}
		}


        /// <summary>
        /// Case 0 sets the bit for any nonzero float, even 0.1. The (int) cast truncates toward
        /// zero, so 3.9 stores 3 and -2.7 stores -2.
        /// </summary>
        public override void SetInConValue(int valsel, float val)
        {
            switch (valsel)
            {
                case 0: if (val != 0) DigiStateIn |= 1; else DigiStateIn &= 0xFFFE; break;
                case 1: bg_color_var = (int)val; break;
                case 2: default_val_1_var = (int)val; break;
                case 3: default_val_2_var = (int)val; break;
                case 4: default_val_3_var = (int)val; break;
                case 5: default_val_4_var = (int)val; break;
                default: break;
            }
        }



        /// <summary>
        /// Sends one input's current value to the device at Id*200 plus an offset. Valsel 0 sends
        /// the bytes of DigiStateIn at DigiStateInAddrOffset, and valsels 1 to 5 send the 4 bytes
        /// of the chosen field at its *_memaddr. It waits up to 1000 ms for DataUpdateLock and
        /// returns without writing if it cannot get the lock. An unknown valsel writes nothing.
        /// </summary>
        public override void WriteInValaue(int valsel)
		{
			if (!Monitor.TryEnter(DataUpdateLock, 1000)) return;
	
			 try
			{
				byte[] b = null;
				int adr = 0;
				switch(valsel)
				{

				// The byte count follows DigiStateIn's own type through BitConverter, so b.Length
				// is sent rather than a fixed 4.
				case 0: b=BitConverter.GetBytes(DigiStateIn); adr = DigiStateInAddrOffset; break;
				case 1: b=BitConverter.GetBytes((int) bg_color_var); adr = bg_color_var_memaddr; break;
				case 2: b=BitConverter.GetBytes((int) default_val_1_var); adr = default_val_1_var_memaddr; break;
				case 3: b=BitConverter.GetBytes((int) default_val_2_var); adr = default_val_2_var_memaddr; break;
				case 4: b=BitConverter.GetBytes((int) default_val_3_var); adr = default_val_3_var_memaddr; break;
				case 5: b=BitConverter.GetBytes((int) default_val_4_var); adr = default_val_4_var_memaddr; break;

					default: break;
				}
                // Example: Id 2 with valsel 3 sends the 4 bytes of default_val_2_var to 2*200+92 =
                // 492.
                if (b != null)
                    Device.commands.umsr_BlockSetBlockConfig((uint)this.Id * 200 + (uint)adr, (uint)(b.Length), b);
            }
            finally
            {
                // The lock is released in finally, so an exception from the command call does not
                // leave it held. This point is reached only after TryEnter succeeded.
                Monitor.Exit(DataUpdateLock);
            }
		}

		/// <summary>
		/// Reads an output by valsel. 200 is Status, 0 to 4 are bits 0x01 to 0x10 of DigiStateOut,
		/// 16 to 20 are the same bits inverted, and 32 to 36 are the numeric fields tested for
		/// nonzero. Example: with DigiStateOut = 0x05, valsels 0, 2 and 17 are true, while 16 and
		/// 18 are false.
		/// </summary>
		public override bool GetConValue(int valsel, ref bool val)
		{
			switch(valsel)
			{
				case 200: val = (Status != 0); break;
				case 0: val = ((DigiStateOut & 0x01 ) != 0); break;
				case 16: val = ((DigiStateOut & 0x01 ) == 0);break;
				case 1: val = ((DigiStateOut & 0x02 ) != 0); break;
				case 17: val = ((DigiStateOut & 0x02 ) == 0);break;
				case 2: val = ((DigiStateOut & 0x04 ) != 0); break;
				case 18: val = ((DigiStateOut & 0x04 ) == 0);break;
				case 3: val = ((DigiStateOut & 0x08 ) != 0); break;
				case 19: val = ((DigiStateOut & 0x08 ) == 0);break;
				case 4: val = ((DigiStateOut & 0x10 ) != 0); break;
				case 20: val = ((DigiStateOut & 0x10 ) == 0);break;
				case 32: val = (var1_var != 0); break;
				case 33: val = (var2_var != 0); break;
				case 34: val = (var3_var != 0); break;
				case 35: val = (var4_var != 0); break;
				case 36: val = (bg_color_var != 0); break;
				default: return false;
			}
			return true;
		}

		/// <summary>
		/// Digital outputs come back as 1 or 0, and Status and the numeric fields come back as
		/// their values. An unknown valsel returns false with val unchanged.
		/// </summary>
		public override bool GetConValue(int valsel, ref int val)
		{
			switch(valsel)
			{
				case 200: val = Status; break;
				case 0: val = (DigiStateOut & 0x01 ) != 0 ? 1:0; break;
				case 16: val = (DigiStateOut & 0x01 ) == 0 ? 1:0;break;
				case 1: val = (DigiStateOut & 0x02 ) != 0 ? 1:0; break;
				case 17: val = (DigiStateOut & 0x02 ) == 0 ? 1:0;break;
				case 2: val = (DigiStateOut & 0x04 ) != 0 ? 1:0; break;
				case 18: val = (DigiStateOut & 0x04 ) == 0 ? 1:0;break;
				case 3: val = (DigiStateOut & 0x08 ) != 0 ? 1:0; break;
				case 19: val = (DigiStateOut & 0x08 ) == 0 ? 1:0;break;
				case 4: val = (DigiStateOut & 0x10 ) != 0 ? 1:0; break;
				case 20: val = (DigiStateOut & 0x10 ) == 0 ? 1:0;break;
				case 32: val = var1_var; break;
				case 33: val = var2_var; break;
				case 34: val = var3_var; break;
				case 35: val = var4_var; break;
				case 36: val = bg_color_var; break;
				default: return false;
			}
			return true;
		}

		/// <summary>
		/// The inverted cases test the bit with != 0 ? 0 : 1, which gives the same result as the ==
		/// 0 form in the other overloads.
		/// </summary>
		public override bool GetConValue(int valsel, ref float val)
		{
			switch(valsel)
			{
				case 200: val = Status; break;
				case 0: val = (DigiStateOut & 0x01 ) != 0 ? 1:0; break;
				case 16: val = (DigiStateOut & 0x01 ) != 0 ? 0:1;break;
				case 1: val = (DigiStateOut & 0x02 ) != 0 ? 1:0; break;
				case 17: val = (DigiStateOut & 0x02 ) != 0 ? 0:1;break;
				case 2: val = (DigiStateOut & 0x04 ) != 0 ? 1:0; break;
				case 18: val = (DigiStateOut & 0x04 ) != 0 ? 0:1;break;
				case 3: val = (DigiStateOut & 0x08 ) != 0 ? 1:0; break;
				case 19: val = (DigiStateOut & 0x08 ) != 0 ? 0:1;break;
				case 4: val = (DigiStateOut & 0x10 ) != 0 ? 1:0; break;
				case 20: val = (DigiStateOut & 0x10 ) != 0 ? 0:1;break;
				case 32: val = var1_var; break;
				case 33: val = var2_var; break;
				case 34: val = var3_var; break;
				case 35: val = var4_var; break;
				case 36: val = bg_color_var; break;
				default: return false;
			}
			return true;
		}
	/// <summary>
	/// Output types match the output descriptors, plus int for the status selector 200, which has
	/// no descriptor in the list. Any other valsel yields BlockConnectionDataTyp.No.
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
			case 32: return BlockConnectionDataTyp.int_type;
			case 33: return BlockConnectionDataTyp.int_type;
			case 34: return BlockConnectionDataTyp.int_type;
			case 35: return BlockConnectionDataTyp.int_type;
			case 36: return BlockConnectionDataTyp.int_type;
			default: return BlockConnectionDataTyp.No;
		}
	}

	/// <summary>
	/// Input 0 is digital and inputs 1 to 5 are int, matching the six input descriptors and the
	/// InIndex values of GetInConValue. Any other value gives BlockConnectionDataTyp.No.
	/// </summary>
	public override BlockConnectionDataTyp GetInConnectionDataTyp(int valsel)
	{
	    switch (valsel)
	    {
			case 0: return BlockConnectionDataTyp.dig_type;
			case 1: return BlockConnectionDataTyp.int_type;
			case 2: return BlockConnectionDataTyp.int_type;
			case 3: return BlockConnectionDataTyp.int_type;
			case 4: return BlockConnectionDataTyp.int_type;
			case 5: return BlockConnectionDataTyp.int_type;
		default:
			return BlockConnectionDataTyp.No;
	    }
	}
    }
}
