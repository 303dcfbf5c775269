/*
 * Models one display function block of a device, with ten input connections, nine output
 * connections and eight internal settings. The inputs and settings are kept in local fields and
 * written into the device's block memory through Device.commands. A constructor runs SetDefaults,
 * which resets the values and rebuilds the connection lists, and can then load state from a byte
 * array. InitBlockDetails and GetBlockDetails read and write one fixed byte layout in the same
 * order, and BlockDataDetailsUpdate refreshes only the value part of it from later device data.
 * Property setters send each changed value to address Id * 200 + offset, and the Get/Set/Write
 * methods switch on a value selector.
 */
using System;
using norvavan;
using valleLia.umsrSystem;
using valleLia.Resources;
using System.Text;
using System.ComponentModel;
using System.Linq;
using System.Collections.Generic;
using System.Threading;

namespace valleLia.Blocks
{
    /// <summary>
    /// Device, Id, DigiStateIn, DigiStateOut and Status are not declared here and come from
    /// umsrBlock. Every device address in this class is Id * 200 plus a fixed offset.
    /// </summary>
    public class umsrBlock_Display_Default : umsrBlock
    {
        /// <summary>
        /// The float fields back the var1 to diagmax properties. InitBlockDetails and
        /// BlockDataDetailsUpdate write these fields directly, so values read from bytes are not
        /// sent back to the device.
        /// </summary>
        private float _var1_var;
        private float _var2_var;
        private float _diag_var;
        private float _diagmin_var;
        private float _diagmax_var;
        /// <summary>
        /// Backs bg_color_save_var at offset 92. The matching intern descriptor has CanEdit false.
        /// </summary>
        private int _bg_color_save_var;

        #region connections defined

        /// <summary>
        /// InIndex is the valsel that GetInConValue, SetInConValue and WriteInValaue use, so 0 here
        /// means bit 0 of DigiStateIn. conection_mem_offset_addr 161 is where io3's 5-byte text
        /// ends, and each later input adds 2, one BlockId byte and one ValSel byte.
        /// </summary>
        public umsrBlockConnection Visible_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = API_Strings.BF_display__DEFAULT__din__VISIBLE_Desc,
            BindingVar = "DigiStateIn_Bit0",
            BindingConnectionVar = "Visible_Connection",
            InIndex = 0,
            IsIn = true,
            Label = "visible",
            conection_mem_offset_addr = 161,
            var_mem_offset_addr = 60,
            ConID = 0
        };
        /// <summary>
        /// InIndex 1 selects bit 1 (mask 0x2) of DigiStateIn. All four digital inputs share
        /// var_mem_offset_addr 60, because they live in one state word rather than in fields of
        /// their own.
        /// </summary>
        public umsrBlockConnection Dig1_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = API_Strings.BF_display__DEFAULT__din__DIG1_Desc,
            BindingVar = "DigiStateIn_Bit1",
            BindingConnectionVar = "Dig1_Connection",
            InIndex = 1,
            IsIn = true,
            Label = "dig1",
            conection_mem_offset_addr = 163,
            var_mem_offset_addr = 60,
            ConID = 1
        };
        /// <summary>
        /// InIndex 2 selects mask 0x4. Its BlockId/ValSel pair sits at 165 and 166.
        /// </summary>
        public umsrBlockConnection Dig2_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = API_Strings.BF_display__DEFAULT__din__DIG2_Desc,
            BindingVar = "DigiStateIn_Bit2",
            BindingConnectionVar = "Dig2_Connection",
            InIndex = 2,
            IsIn = true,
            Label = "dig2",
            conection_mem_offset_addr = 165,
            var_mem_offset_addr = 60,
            ConID = 2
        };
        /// <summary>
        /// InIndex 3 selects mask 0x8. Of the four digital inputs, only this one sets
        /// ShowDiagramLine false.
        /// </summary>
        public umsrBlockConnection Dig3_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = API_Strings.BF_display__DEFAULT__din__DIG3_Desc,
            ShowDiagramLine = false,
            BindingVar = "DigiStateIn_Bit3",
            BindingConnectionVar = "Dig3_Connection",
            InIndex = 3,
            IsIn = true,
            Label = "dig3",
            conection_mem_offset_addr = 167,
            var_mem_offset_addr = 60,
            ConID = 3
        };
        /// <summary>
        /// The float inputs take ConID 32 upward while their InIndex carries on at 4.
        /// var_mem_offset_addr 68 equals var1_var_memaddr and the literal offset that the var1_var
        /// setter adds to Id * 200.
        /// </summary>
        public umsrBlockConnection Var1_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.float_type,
            DefaultValue = "0",
            ShowDiagramLine = false,
            Desc = API_Strings.BF_display__DEFAULT__nin__VAR1__Desc,
            BindingVar = "var1_var",
            BindingConnectionVar = "Var1_Connection",
            InIndex = 4,
            IsIn = true,
            Label = "var1",
            conection_mem_offset_addr = 169,
            var_mem_offset_addr = 68,
            ConID = 32
        };
        /// <summary>
        /// Offset 72 lies 4 bytes after var1, because each float takes 4 bytes in the block memory.
        /// </summary>
        public umsrBlockConnection Var2_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.float_type,
            DefaultValue = "0",
            ShowDiagramLine = false,
            Desc = API_Strings.BF_display__DEFAULT__nin__VAR2__Desc,
            BindingVar = "var2_var",
            BindingConnectionVar = "Var2_Connection",
            InIndex = 5,
            IsIn = true,
            Label = "var2",
            conection_mem_offset_addr = 171,
            var_mem_offset_addr = 72,
            ConID = 33
        };
        /// <summary>
        /// diag, diagmin and diagmax are consecutive floats at 76, 80 and 84. Every method in this
        /// class reads and writes them in that order.
        /// </summary>
        public umsrBlockConnection Diag_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.float_type,
            DefaultValue = "0",
            ShowDiagramLine = false,
            Desc = API_Strings.BF_display__DEFAULT__nin__DIAG__Desc,
            BindingVar = "diag_var",
            BindingConnectionVar = "Diag_Connection",
            InIndex = 6,
            IsIn = true,
            Label = "diag",
            conection_mem_offset_addr = 173,
            var_mem_offset_addr = 76,
            ConID = 34
        };
        /// <summary>
        /// InIndex 7 and offset 80. Its BlockId/ValSel pair is at 175 and 176.
        /// </summary>
        public umsrBlockConnection Diagmin_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.float_type,
            DefaultValue = "0",
            ShowDiagramLine = false,
            Desc = API_Strings.BF_display__DEFAULT__nin__DIAGMIN__Desc,
            BindingVar = "diagmin_var",
            BindingConnectionVar = "Diagmin_Connection",
            InIndex = 7,
            IsIn = true,
            Label = "diagmin",
            conection_mem_offset_addr = 175,
            var_mem_offset_addr = 80,
            ConID = 35
        };
        /// <summary>
        /// InIndex 8 and offset 84, the last float input before the int colour.
        /// </summary>
        public umsrBlockConnection Diagmax_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.float_type,
            DefaultValue = "0",
            ShowDiagramLine = false,
            Desc = API_Strings.BF_display__DEFAULT__nin__DIAGMAX__Desc,
            BindingVar = "diagmax_var",
            BindingConnectionVar = "Diagmax_Connection",
            InIndex = 8,
            IsIn = true,
            Label = "diagmax",
            conection_mem_offset_addr = 177,
            var_mem_offset_addr = 84,
            ConID = 36
        };
        /// <summary>
        /// This is the only int-typed input. Its DefaultValue 16777215 equals the 0x00ffffff start
        /// value of _bg_color_var and the value SetDefaults assigns, so a new block starts with the
        /// same number in all three places.
        /// </summary>
        public umsrBlockConnection Bg_Color_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.int_type,
            DefaultValue = "16777215",
            ShowDiagramLine = false,
            Desc = API_Strings.BF_display__DEFAULT__nin__BG_COLOR__Desc,
            BindingVar = "bg_color_var",
            BindingConnectionVar = "Bg_Color_Connection",
            InIndex = 9,
            IsIn = true,
            Label = "bg color",
            conection_mem_offset_addr = 179,
            var_mem_offset_addr = 88,
            ConID = 37
        };
        /// <summary>
        /// Outputs are read through GetConValue with ConID as the valsel, so ConID 0 reports bit 0
        /// of DigiStateOut. Outputs have no conection_mem_offset_addr, and the byte layout holds no
        /// BlockId/ValSel pair for them.
        /// </summary>
        public umsrBlockConnection Is_Visible_OutConnection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = API_Strings.BF_display__DEFAULT__dout__IS_VISIBLE_Desc,
            BindingVar = "DigiStateOut_Bit0",
            BindingConnectionVar = "Is_Visible_OutConnection",
            InIndex = 0,
            IsIn = false,
            Label = "is visible",
            var_mem_offset_addr = 60,
            ConID = 0
        };
        /// <summary>
        /// Inverted twin of output 0. ConID 16 makes GetConValue return the opposite of bit 0, so
        /// with DigiStateOut = 0 it reads true, or 1.
        /// </summary>
        public umsrBlockConnection NotIs_Visible_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = "Inverted: " + API_Strings.BF_display__DEFAULT__dout__IS_VISIBLE_Desc,
            ShowDiagramLine = false,
            IsNot = true,
            BindingVar = "DigiStateOut_Bit16",
            BindingConnectionVar = "NotIs_Visible_OutConnection",
            CanInSet = true,
            InIndex = 16,
            IsIn = false,
            Label = "",
            var_mem_offset_addr = 60,
            ConID = 16
        };
        /// <summary>
        /// ImpulsOut is set on the three dig outputs but not on the is-visible output. ConID 1
        /// reads bit 1 (0x2) of DigiStateOut.
        /// </summary>
        public umsrBlockConnection Dig1_Out_OutConnection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = API_Strings.BF_display__DEFAULT__dout__DIG1_OUT_Desc,
            ShowDiagramLine = false,
            BindingVar = "DigiStateOut_Bit1",
            ImpulsOut = true,
            BindingConnectionVar = "Dig1_Out_OutConnection",
            InIndex = 1,
            IsIn = false,
            Label = "dig1_out",
            var_mem_offset_addr = 60,
            ConID = 1
        };
        /// <summary>
        /// Each inverted output's ConID is its plain output's ConID plus 16. Here 1 + 16 = 17,
        /// which matches BindingVar bit 17.
        /// </summary>
        public umsrBlockConnection NotDig1_Out_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = "Inverted: " + API_Strings.BF_display__DEFAULT__dout__DIG1_OUT_Desc,
            ShowDiagramLine = false,
            IsNot = true,
            BindingVar = "DigiStateOut_Bit17",
            BindingConnectionVar = "NotDig1_Out_OutConnection",
            CanInSet = true,
            InIndex = 17,
            IsIn = false,
            Label = "",
            var_mem_offset_addr = 60,
            ConID = 17
        };
        /// <summary>
        /// ConID 2 reads bit 2 (0x4) of DigiStateOut and is marked ImpulsOut.
        /// </summary>
        public umsrBlockConnection Dig2_Out_OutConnection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = API_Strings.BF_display__DEFAULT__dout__DIG2_OUT_Desc,
            ShowDiagramLine = false,
            BindingVar = "DigiStateOut_Bit2",
            ImpulsOut = true,
            BindingConnectionVar = "Dig2_Out_OutConnection",
            InIndex = 2,
            IsIn = false,
            Label = "dig2_out",
            var_mem_offset_addr = 60,
            ConID = 2
        };
        /// <summary>
        /// ConID 18 is the inverse of output 2. With DigiStateOut = 0x4 it reads false.
        /// </summary>
        public umsrBlockConnection NotDig2_Out_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = "Inverted: " + API_Strings.BF_display__DEFAULT__dout__DIG2_OUT_Desc,
            ShowDiagramLine = false,
            IsNot = true,
            BindingVar = "DigiStateOut_Bit18",
            BindingConnectionVar = "NotDig2_Out_OutConnection",
            CanInSet = true,
            InIndex = 18,
            IsIn = false,
            Label = "",
            var_mem_offset_addr = 60,
            ConID = 18
        };
        /// <summary>
        /// ConID 3 reads bit 3 (0x8) of DigiStateOut.
        /// </summary>
        public umsrBlockConnection Dig3_Out_OutConnection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = API_Strings.BF_display__DEFAULT__dout__DIG3_OUT_Desc,
            ShowDiagramLine = false,
            BindingVar = "DigiStateOut_Bit3",
            ImpulsOut = true,
            BindingConnectionVar = "Dig3_Out_OutConnection",
            InIndex = 3,
            IsIn = false,
            Label = "dig3_out",
            var_mem_offset_addr = 60,
            ConID = 3
        };
        /// <summary>
        /// ConID 19 is the inverse of output 3 and the last digital output in the list.
        /// </summary>
        public umsrBlockConnection NotDig3_Out_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = "Inverted: " + API_Strings.BF_display__DEFAULT__dout__DIG3_OUT_Desc,
            ShowDiagramLine = false,
            IsNot = true,
            BindingVar = "DigiStateOut_Bit19",
            BindingConnectionVar = "NotDig3_Out_OutConnection",
            CanInSet = true,
            InIndex = 19,
            IsIn = false,
            Label = "",
            var_mem_offset_addr = 60,
            ConID = 19
        };
        /// <summary>
        /// Numeric output with ConID 37, which GetConValue serves from bg_color_var.
        /// </summary>
        public umsrBlockConnection Bg_Color_OutConnection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.int_type,
            DefaultValue = "16777215",
            BindingConnectionVar = "Bg_Color_OutConnection",
            Desc = API_Strings.BF_display__DEFAULT__nout__BG_COLOR__Desc,
            BindingVar = "bg_color_var",
            InIndex = 37,
            IsIn = false,
            Label = "bg color",
            var_mem_offset_addr = 88,
            ConID = 37
        };
        #endregion

        #region intern variables (to change intern states...)

        /// <summary>
        /// This setting is read-only in the editor. Its value is the int at offset 92, right after
        /// the colour, and it is loaded and saved with the other ints.
        /// </summary>
        public umsrInternVarDesc Bg_Color_Save_InternVarDesc { get; set; } = new umsrInternVarDesc()
        {
            DataType = BlockConnectionDataTyp.int_type,
            DefaultValue = "0",
            BindingConnectionVar = "Bg_Color_Save_InternVarDesc",
            Desc = "Intern gespeicherter letzter Farbwert zur Erkennung von Änderungen; wird von der Displayfunktion verwaltet.",
            BindingVar = "bg_color_save_var",
            CanEdit = false,
            Label = "bg color save"
        };
        /// <summary>
        /// text_type_20 matches the 20-byte field at offset 96. Through the titel_1_var setter the
        /// field holds at most 19 UTF-8 bytes of text plus a NUL.
        /// </summary>
        public umsrInternVarDesc Titel_1_InternVarDesc { get; set; } = new umsrInternVarDesc()
        {
            DataType = BlockConnectionDataTyp.text_type_20,
            DefaultValue = "0",
            BindingConnectionVar = "Titel_1_InternVarDesc",
            Desc = API_Strings.BF_display__DEFAULT__setting__TITEL_1__Desc,
            BindingVar = "titel_1_var",
            CanEdit = true,
            Label = "Titel 1"
        };
        /// <summary>
        /// text_type_5 fields take at most 4 UTF-8 bytes of text plus a NUL when written through
        /// their setter.
        /// </summary>
        public umsrInternVarDesc Einheit_1_InternVarDesc { get; set; } = new umsrInternVarDesc()
        {
            DataType = BlockConnectionDataTyp.text_type_5,
            DefaultValue = "0",
            BindingConnectionVar = "Einheit_1_InternVarDesc",
            Desc = API_Strings.BF_display__DEFAULT__setting__EINHEIT_1__Desc,
            BindingVar = "einheit_1_var",
            CanEdit = true,
            Label = "Einheit 1"
        };
        /// <summary>
        /// Second 20-byte title field, at offset 121.
        /// </summary>
        public umsrInternVarDesc Titel_2_InternVarDesc { get; set; } = new umsrInternVarDesc()
        {
            DataType = BlockConnectionDataTyp.text_type_20,
            DefaultValue = "0",
            BindingConnectionVar = "Titel_2_InternVarDesc",
            Desc = API_Strings.BF_display__DEFAULT__setting__TITEL_2__Desc,
            BindingVar = "titel_2_var",
            CanEdit = true,
            Label = "Titel 2"
        };
        /// <summary>
        /// Second 5-byte unit field, at offset 141.
        /// </summary>
        public umsrInternVarDesc Einheit_2_InternVarDesc { get; set; } = new umsrInternVarDesc()
        {
            DataType = BlockConnectionDataTyp.text_type_5,
            DefaultValue = "0",
            BindingConnectionVar = "Einheit_2_InternVarDesc",
            Desc = API_Strings.BF_display__DEFAULT__setting__EINHEIT_2__Desc,
            BindingVar = "einheit_2_var",
            CanEdit = true,
            Label = "Einheit 2"
        };
        /// <summary>
        /// The three IO labels are 5-byte fields laid end to end at 146, 151 and 156.
        /// </summary>
        public umsrInternVarDesc IO1_InternVarDesc { get; set; } = new umsrInternVarDesc()
        {
            DataType = BlockConnectionDataTyp.text_type_5,
            DefaultValue = "0",
            BindingConnectionVar = "IO1_InternVarDesc",
            Desc = API_Strings.BF_display__DEFAULT__setting__IO1__Desc,
            BindingVar = "io1_var",
            CanEdit = true,
            Label = "IO1"
        };
        public umsrInternVarDesc IO2_InternVarDesc { get; set; } = new umsrInternVarDesc()
        {
            DataType = BlockConnectionDataTyp.text_type_5,
            DefaultValue = "0",
            BindingConnectionVar = "IO2_InternVarDesc",
            Desc = API_Strings.BF_display__DEFAULT__setting__IO2__Desc,
            BindingVar = "io2_var",
            CanEdit = true,
            Label = "IO2"
        };
        public umsrInternVarDesc IO3_InternVarDesc { get; set; } = new umsrInternVarDesc()
        {
            DataType = BlockConnectionDataTyp.text_type_5,
            DefaultValue = "0",
            BindingConnectionVar = "IO3_InternVarDesc",
            Desc = API_Strings.BF_display__DEFAULT__setting__IO3__Desc,
            BindingVar = "io3_var",
            CanEdit = true,
            Label = "IO3"
        };
        /// <summary>
        /// These are byte offsets inside this block's memory. WriteInValaue adds them to Id * 200,
        /// but the property setters use the same numbers as literals, so changing a value here does
        /// not move the setters.
        /// </summary>
        public int var1_var_memaddr = 68;
        public int var2_var_memaddr = 72;
        public int diag_var_memaddr = 76;
        public int diagmin_var_memaddr = 80;
        public int diagmax_var_memaddr = 84;
        /// <summary>
        /// 0x00ffffff is 16777215, the same value SetDefaults assigns, so that assignment finds no
        /// change.
        /// </summary>
        private int _bg_color_var = 0x00ffffff;
        public int bg_color_var_memaddr = 88;
        public int bg_color_save_var_memaddr = 92;
        /// <summary>
        /// Every start value equals the value SetDefaults assigns. On a new block the setters
        /// called there find no change and send nothing.
        /// </summary>
        private string _titel_1_var = "Titel 1";
        /// <summary>
        /// The offsets follow the field widths 20, 5, 20, 5. For example 96 + 20 = 116 and 116 + 5
        /// = 121.
        /// </summary>
        public int titel_1_var_memaddr = 96;
        private string _einheit_1_var = "Einh";
        public int einheit_1_var_memaddr = 116;
        private string _titel_2_var = "Titel 2";
        public int titel_2_var_memaddr = 121;
        private string _einheit_2_var = "Einh";
        public int einheit_2_var_memaddr = 141;
        private string _io1_var = "IO1";
        public int io1_var_memaddr = 146;
        private string _io2_var = "IO2";
        public int io2_var_memaddr = 151;
        private string _io3_var = "IO3";
        public int io3_var_memaddr = 156;
        #endregion



        /// <summary>
        /// Leaves Id at its base value and applies only the defaults.
        /// </summary>
        public umsrBlock_Display_Default(umsrDevice dev)
                : base(dev)
        {
            this.SetDefaults();
        }
        /// <summary>
        /// SetDefaults already calls InitByExtCode once, with the ExtCode that was there before.
        /// The second call, made after ExtCode is stored, is the one that sees the caller's value.
        /// </summary>
        public umsrBlock_Display_Default(umsrDevice dev, byte id, int ExtCode = 0)
            : base(dev)
        {
            Id = id;
            this.SetDefaults();
            MetaInfo.ExtCode = ExtCode;
            InitByExtCode();
        }
        /// <summary>
        /// SetDefaults resets every input's BlockId to 0xff. It runs before BlockInit gets ba, so
        /// nothing BlockInit loads is overwritten afterwards.
        /// </summary>
        public umsrBlock_Display_Default(umsrDevice dev, byte id, byte[] ba)
             : base(dev)
        {
            Id = id;
            this.SetDefaults();
            BlockInit(id, ba);
            InitByExtCode();
        }
        /// <summary>
        /// Resets the identity texts, the meta info and every variable. The variable assignments go
        /// through the property setters, which skip equal values and otherwise write to the device
        /// when Device.commands is set. Calling this on a block that has been changed therefore
        /// pushes the defaults to hardware. It ends by rebuilding the connection lists.
        /// </summary>
        public override void SetDefaults()
        {
            this.DataLength = 101;
            BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_DISPLAY;
            BlockName = API_Strings.BFGroup__display__Name;
            BlockLabel = "disp";
            BlockDesc = API_Strings.BFGroup__display__Desc;
            FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_DISPLAY_DEFAULT;
            Name = API_Strings.BF_display__DEFAULT__Name;
            Desc = API_Strings.BF_display__DEFAULT__Desc;
            Label = "def";
            SymbolFile = "block_image2/display_default.png";
            SymbolFileOrg = "block_image2/display_default.png";
            ValueVataTyp = 31;
            // The meta info defaults describe the block symbol and a unit. This method fills them
            // in but does not read them.
            MetaInfo.Format = 0;
            MetaInfo.Name = API_Strings.BF_display__DEFAULT__DefaultName;
            MetaInfo.PosX = 0;
            MetaInfo.PosY = 0;
            MetaInfo.ImgAlt = 0;
            MetaInfo.SizeY = 100; // symbol size
            MetaInfo.Unit = ""; // dc value unit
            // The value is kept exactly as written.
            MetaInfo.Setting = 0xffff;
            Param = 0;
            // The null-conditional call does nothing when ParamBitField is null.
            ParamBitField?.AllPropertychanged();
            // This sets DigiStateIn directly rather than through the digin_ properties, so their
            // change events are not raised by this line.
            DigiStateIn = 0;
            DigiStateIn = 0; //vars
            // Each assignment below only has an effect when the current value differs. See the
            // setters for what a change sends.
            var1_var = 0;
            var2_var = 0;
            diag_var = 0;
            diagmin_var = 0;
            diagmax_var = 0;
            // 16777215 is 0x00FFFFFF, the same as the start value of _bg_color_var.
            bg_color_var = 16777215;
            bg_color_save_var = 0;
            // Text setters compare first. On a block whose title is still "Titel 1", nothing is
            // sent.
            titel_1_var = "Titel 1";
            einheit_1_var = "Einh";
            titel_2_var = "Titel 2";
            einheit_2_var = "Einh";
            io1_var = "IO1";
            io2_var = "IO2";
            io3_var = "IO3"; //connections
            // Rebuilding the lists also resets every input's BlockId to 0xff and its ValSel to 0.
            this.InitConnektionLists();
            // Runs with whatever ExtCode MetaInfo currently holds. The second and third
            // constructors call this again afterwards.
            InitByExtCode();
        }
        /// <summary>
        /// Reads the full block layout starting at pos and leaves pos just past it. The layout is
        /// five floats and two ints (28 bytes), seven fixed-width texts (65 bytes), then ten
        /// BlockId/ValSel byte pairs (20 bytes), 113 bytes in all. Fields are set directly, so no
        /// PropertyChanged is raised and nothing is written to the device. ba must hold at least
        /// pos + 113 bytes, or the BitConverter, GetString or index calls throw.
        /// </summary>
        public override void InitBlockDetails(byte id, byte[] ba, ref int pos)
        {
            // BitConverter reads the 4 bytes in the host's byte order.
            _var1_var = BitConverter.ToSingle(ba, pos);
            pos += 4;
            _var2_var = BitConverter.ToSingle(ba, pos);
            pos += 4;
            _diag_var = BitConverter.ToSingle(ba, pos);
            pos += 4;
            _diagmin_var = BitConverter.ToSingle(ba, pos);
            pos += 4;
            _diagmax_var = BitConverter.ToSingle(ba, pos);
            pos += 4;
            // The colour and the saved colour are 4-byte ints read in the same host byte order.
            _bg_color_var = BitConverter.ToInt32(ba, pos);
            pos += 4;
            _bg_color_save_var = BitConverter.ToInt32(ba, pos);
            pos += 4;
            // Decodes exactly 20 bytes. Invalid UTF-8 sequences become replacement characters, and
            // NUL padding stays in the string, unlike in BlockDataDetailsUpdate, which cuts at the
            // first NUL.
            _titel_1_var = Encoding.UTF8.GetString(ba, pos, 20);
            pos += 20;
            // Each 5-byte field is decoded the same way and keeps any NULs.
            _einheit_1_var = Encoding.UTF8.GetString(ba, pos, 5);
            pos += 5;
            _titel_2_var = Encoding.UTF8.GetString(ba, pos, 20);
            pos += 20;
            _einheit_2_var = Encoding.UTF8.GetString(ba, pos, 5);
            pos += 5;
            _io1_var = Encoding.UTF8.GetString(ba, pos, 5);
            pos += 5;
            _io2_var = Encoding.UTF8.GetString(ba, pos, 5);
            pos += 5;
            _io3_var = Encoding.UTF8.GetString(ba, pos, 5);
            // pos is now 93 bytes past its start, which is where the ten connection pairs begin.
            // Their order must match GetBlockDetails.
            pos += 5; //connections init
            // Each input stores BlockId and then ValSel, one byte each, in InIndex order 0 to 9.
            Visible_Connection.BlockId = ba[pos];
            pos += 1;
            Visible_Connection.ValSel = ba[pos];
            pos += 1;
            Dig1_Connection.BlockId = ba[pos];
            pos += 1;
            Dig1_Connection.ValSel = ba[pos];
            pos += 1;
            Dig2_Connection.BlockId = ba[pos];
            pos += 1;
            Dig2_Connection.ValSel = ba[pos];
            pos += 1;
            Dig3_Connection.BlockId = ba[pos];
            pos += 1;
            Dig3_Connection.ValSel = ba[pos];
            pos += 1;
            Var1_Connection.BlockId = ba[pos];
            pos += 1;
            Var1_Connection.ValSel = ba[pos];
            pos += 1;
            Var2_Connection.BlockId = ba[pos];
            pos += 1;
            Var2_Connection.ValSel = ba[pos];
            pos += 1;
            Diag_Connection.BlockId = ba[pos];
            pos += 1;
            Diag_Connection.ValSel = ba[pos];
            pos += 1;
            Diagmin_Connection.BlockId = ba[pos];
            pos += 1;
            Diagmin_Connection.ValSel = ba[pos];
            pos += 1;
            Diagmax_Connection.BlockId = ba[pos];
            pos += 1;
            Diagmax_Connection.ValSel = ba[pos];
            pos += 1;
            // The colour input's pair comes last, so pos ends 113 bytes after its start.
            Bg_Color_Connection.BlockId = ba[pos];
            pos += 1;
            Bg_Color_Connection.ValSel = ba[pos];
            pos += 1;
        }
        /// <summary>
        /// Refreshes only the 93-byte value part of the layout, not the connection pairs, and
        /// leaves pos at its end. Each value is compared with its field. Only when it differs is
        /// the field written directly and PropertyChanged raised. The setters are bypassed, so data
        /// read from the device is not written back to it.
        /// </summary>
        public override void BlockDataDetailsUpdate(byte[] ba, ref int pos)
        {
            int tint = 0;

            float tfl = 0;

            string tstr = "";

            // -1 stands for "no NUL found" until IndexOf sets it.
            int idx = -1;

            // Every value is read and pos advanced even when nothing changed, so the next field's
            // offset stays correct.
            tfl = BitConverter.ToSingle(ba, pos);
            pos += 4;
            // != on floats makes a NaN from the device unequal to the stored NaN, so NaN raises
            // PropertyChanged on every update. 0.0 and -0.0 compare equal and raise nothing.
            if (_var1_var != tfl)
            {
                _var1_var = tfl;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("var1_var"));
            }
            tfl = BitConverter.ToSingle(ba, pos);
            pos += 4;
            if (_var2_var != tfl)
            {
                _var2_var = tfl;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("var2_var"));
            }
            tfl = BitConverter.ToSingle(ba, pos);
            pos += 4;
            if (_diag_var != tfl)
            {
                _diag_var = tfl;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("diag_var"));
            }
            tfl = BitConverter.ToSingle(ba, pos);
            pos += 4;
            if (_diagmin_var != tfl)
            {
                _diagmin_var = tfl;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("diagmin_var"));
            }
            tfl = BitConverter.ToSingle(ba, pos);
            pos += 4;
            if (_diagmax_var != tfl)
            {
                _diagmax_var = tfl;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("diagmax_var"));
            }
            tint = BitConverter.ToInt32(ba, pos);
            pos += 4;
            // Ints compare exactly. A colour that stays the same across updates raises no event.
            if (_bg_color_var != tint)
            {
                _bg_color_var = tint;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("bg_color_var"));
            }
            tint = BitConverter.ToInt32(ba, pos);
            pos += 4;
            if (_bg_color_save_var != tint)
            {
                _bg_color_save_var = tint;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("bg_color_save_var"));
            }
            // Example: "Temp" followed by 16 NULs decodes to a 20-character string. IndexOf finds
            // the NUL at index 4, and Substring keeps "Temp", which is then compared with the
            // stored text.
            tstr = Encoding.UTF8.GetString(ba, pos, 20);
            pos += 20;
            idx = tstr.IndexOf((char)0);
            // A field with no NUL keeps all 20 decoded characters.
            if (idx >= 0) tstr = tstr.Substring(0, idx);
            if (_titel_1_var != tstr)
            {
                // tstr holds no NUL at this point, so the stored text equals the compared text and
                // the next update with the same bytes raises nothing.
                _titel_1_var = tstr.Replace("\0", "");
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("titel_1_var"));
            }
            // Example: the 5 bytes "bar" plus two NULs become "bar". A full 5-byte field with no
            // NUL keeps every decoded character.
            tstr = Encoding.UTF8.GetString(ba, pos, 5);
            pos += 5;
            idx = tstr.IndexOf((char)0);
            if (idx >= 0) tstr = tstr.Substring(0, idx);
            if (_einheit_1_var != tstr)
            {
                _einheit_1_var = tstr.Replace("\0", "");
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("einheit_1_var"));
            }
            tstr = Encoding.UTF8.GetString(ba, pos, 20);
            pos += 20;
            idx = tstr.IndexOf((char)0);
            if (idx >= 0) tstr = tstr.Substring(0, idx);
            if (_titel_2_var != tstr)
            {
                _titel_2_var = tstr.Replace("\0", "");
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("titel_2_var"));
            }
            tstr = Encoding.UTF8.GetString(ba, pos, 5);
            pos += 5;
            idx = tstr.IndexOf((char)0);
            if (idx >= 0) tstr = tstr.Substring(0, idx);
            if (_einheit_2_var != tstr)
            {
                _einheit_2_var = tstr.Replace("\0", "");
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("einheit_2_var"));
            }
            // The IO labels use the same cut-at-NUL rule as the unit fields.
            tstr = Encoding.UTF8.GetString(ba, pos, 5);
            pos += 5;
            idx = tstr.IndexOf((char)0);
            if (idx >= 0) tstr = tstr.Substring(0, idx);
            if (_io1_var != tstr)
            {
                _io1_var = tstr.Replace("\0", "");
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("io1_var"));
            }
            tstr = Encoding.UTF8.GetString(ba, pos, 5);
            pos += 5;
            idx = tstr.IndexOf((char)0);
            if (idx >= 0) tstr = tstr.Substring(0, idx);
            if (_io2_var != tstr)
            {
                _io2_var = tstr.Replace("\0", "");
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("io2_var"));
            }
            tstr = Encoding.UTF8.GetString(ba, pos, 5);
            pos += 5;
            idx = tstr.IndexOf((char)0);
            if (idx >= 0) tstr = tstr.Substring(0, idx);
            if (_io3_var != tstr)
            {
                _io3_var = tstr.Replace("\0", "");
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("io3_var"));
            }
        }
        /// <summary>
        /// Writes the same layout InitBlockDetails reads, in the same order, starting at pos, and
        /// advances pos by 113. ba must already be at least that long, since nothing here grows it.
        /// Values come from the properties, which return the cached fields.
        /// </summary>
        public override void GetBlockDetails(byte id, byte[] ba, ref int pos)
        {
            byte[] iba;

            iba = BitConverter.GetBytes(var1_var);
            // BlockCopy moves the 4 bytes from GetBytes, which are in host byte order.
            Buffer.BlockCopy(iba, 0, ba, pos, iba.Length);
            pos += 4;
            iba = BitConverter.GetBytes(var2_var);
            Buffer.BlockCopy(iba, 0, ba, pos, iba.Length);
            pos += 4;
            iba = BitConverter.GetBytes(diag_var);
            Buffer.BlockCopy(iba, 0, ba, pos, iba.Length);
            pos += 4;
            iba = BitConverter.GetBytes(diagmin_var);
            Buffer.BlockCopy(iba, 0, ba, pos, iba.Length);
            pos += 4;
            iba = BitConverter.GetBytes(diagmax_var);
            Buffer.BlockCopy(iba, 0, ba, pos, iba.Length);
            pos += 4;
            // The colour is an int, so GetBytes gives 4 bytes, the same size as the floats.
            iba = BitConverter.GetBytes(bg_color_var);
            Buffer.BlockCopy(iba, 0, ba, pos, iba.Length);
            pos += 4;
            iba = BitConverter.GetBytes(bg_color_save_var);
            Buffer.BlockCopy(iba, 0, ba, pos, iba.Length);
            pos += 4;
            // At most the field width of UTF-8 bytes is copied, but pos always moves by the full
            // width, so later fields keep fixed offsets. Bytes of the field past the text are not
            // written and keep whatever ba held. Example: "Titel 1" copies 7 bytes and leaves the
            // other 13 as they were.
            iba = Encoding.UTF8.GetBytes(titel_1_var);
            int len_titel_1 = iba.Length;
            if (len_titel_1 > 20) len_titel_1 = 20;
            Buffer.BlockCopy(iba, 0, ba, pos, len_titel_1);
            pos += 20;
            // The 5-byte fields use the same rule. "Einh" copies 4 bytes and leaves 1 untouched.
            iba = Encoding.UTF8.GetBytes(einheit_1_var);
            int len_einheit_1 = iba.Length;
            if (len_einheit_1 > 5) len_einheit_1 = 5;
            Buffer.BlockCopy(iba, 0, ba, pos, len_einheit_1);
            pos += 5;
            iba = Encoding.UTF8.GetBytes(titel_2_var);
            int len_titel_2 = iba.Length;
            if (len_titel_2 > 20) len_titel_2 = 20;
            Buffer.BlockCopy(iba, 0, ba, pos, len_titel_2);
            pos += 20;
            iba = Encoding.UTF8.GetBytes(einheit_2_var);
            int len_einheit_2 = iba.Length;
            if (len_einheit_2 > 5) len_einheit_2 = 5;
            Buffer.BlockCopy(iba, 0, ba, pos, len_einheit_2);
            pos += 5;
            iba = Encoding.UTF8.GetBytes(io1_var);
            int len_io1 = iba.Length;
            if (len_io1 > 5) len_io1 = 5;
            Buffer.BlockCopy(iba, 0, ba, pos, len_io1);
            pos += 5;
            iba = Encoding.UTF8.GetBytes(io2_var);
            int len_io2 = iba.Length;
            if (len_io2 > 5) len_io2 = 5;
            Buffer.BlockCopy(iba, 0, ba, pos, len_io2);
            pos += 5;
            iba = Encoding.UTF8.GetBytes(io3_var);
            int len_io3 = iba.Length;
            if (len_io3 > 5) len_io3 = 5;
            Buffer.BlockCopy(iba, 0, ba, pos, len_io3);
            // The connection pairs follow in InIndex order, as InitBlockDetails reads them.
            pos += 5; //connections to block
            ba[pos] = Visible_Connection.BlockId;
            pos += 1;
            ba[pos] = Visible_Connection.ValSel;
            pos += 1;
            ba[pos] = Dig1_Connection.BlockId;
            pos += 1;
            ba[pos] = Dig1_Connection.ValSel;
            pos += 1;
            ba[pos] = Dig2_Connection.BlockId;
            pos += 1;
            ba[pos] = Dig2_Connection.ValSel;
            pos += 1;
            ba[pos] = Dig3_Connection.BlockId;
            pos += 1;
            ba[pos] = Dig3_Connection.ValSel;
            pos += 1;
            ba[pos] = Var1_Connection.BlockId;
            pos += 1;
            ba[pos] = Var1_Connection.ValSel;
            pos += 1;
            ba[pos] = Var2_Connection.BlockId;
            pos += 1;
            ba[pos] = Var2_Connection.ValSel;
            pos += 1;
            ba[pos] = Diag_Connection.BlockId;
            pos += 1;
            ba[pos] = Diag_Connection.ValSel;
            pos += 1;
            ba[pos] = Diagmin_Connection.BlockId;
            pos += 1;
            ba[pos] = Diagmin_Connection.ValSel;
            pos += 1;
            ba[pos] = Diagmax_Connection.BlockId;
            pos += 1;
            ba[pos] = Diagmax_Connection.ValSel;
            pos += 1;
            ba[pos] = Bg_Color_Connection.BlockId;
            pos += 1;
            ba[pos] = Bg_Color_Connection.ValSel;
            pos += 1;
        }
        #region die block vars

        /// <summary>
        /// Reads and sets bit 0 of DigiStateIn. The setter changes only the local DigiStateIn and
        /// raises PropertyChanged only when the bit actually flips. Nothing is sent to the device
        /// here; WriteInValaue with valsel 0 does that.
        /// </summary>
        public bool digin_Visible
        {
            get
            {
                return (DigiStateIn & 0x1) != 0;
            }
            set
            {
                bool bVal = (DigiStateIn & 0x1) != 0;
                if (value != bVal)
                {
                    if (value)
                    {
                        DigiStateIn |= 0x1;
                    }
                    else
                    {
                        // 0xFFFE clears bit 0 and keeps bits 1 to 15. For example 0x000B becomes
                        // 0x000A.
                        DigiStateIn &= 0xFFFE;
                    }
                    OnPropertyChanged("digin_Visible");
                }
            }
        }
        /// <summary>
        /// Same pattern for bit 1, selector 1.
        /// </summary>
        public bool digin_Dig1
        {
            get
            {
                return (DigiStateIn & 0x2) != 0;
            }
            set
            {
                bool bVal = (DigiStateIn & 0x2) != 0;
                if (value != bVal)
                {
                    if (value)
                    {
                        DigiStateIn |= 0x2;
                    }
                    else
                    {
                        // 0xFFFD clears bit 1. For example 0x0007 becomes 0x0005.
                        DigiStateIn &= 0xFFFD;
                    }
                    OnPropertyChanged("digin_Dig1");
                }
            }
        }
        public bool digin_Dig2
        {
            get
            {
                return (DigiStateIn & 0x4) != 0;
            }
            set
            {
                bool bVal = (DigiStateIn & 0x4) != 0;
                if (value != bVal)
                {
                    if (value)
                    {
                        DigiStateIn |= 0x4;
                    }
                    else
                    {
                        // 0xFFFB clears bit 2. For example 0x000F becomes 0x000B.
                        DigiStateIn &= 0xFFFB;
                    }
                    OnPropertyChanged("digin_Dig2");
                }
            }
        }
        public bool digin_Dig3
        {
            get
            {
                return (DigiStateIn & 0x8) != 0;
            }
            set
            {
                bool bVal = (DigiStateIn & 0x8) != 0;
                if (value != bVal)
                {
                    if (value)
                    {
                        DigiStateIn |= 0x8;
                    }
                    else
                    {
                        // 0xFFF7 clears bit 3. For example 0x000F becomes 0x0007.
                        DigiStateIn &= 0xFFF7;
                    }
                    OnPropertyChanged("digin_Dig3");
                }
            }
        }
        /// <summary>
        /// Read-only views of the low four bits of DigiStateOut. Nothing in this class raises
        /// PropertyChanged for them.
        /// </summary>
        public bool digout_Is_Visible => (DigiStateOut & 0x1) != 0;
        public bool digout_Dig1_Out => (DigiStateOut & 0x2) != 0;
        public bool digout_Dig2_Out => (DigiStateOut & 0x4) != 0;
        public bool digout_Dig3_Out => (DigiStateOut & 0x8) != 0;
        /// <summary>
        /// The getter returns the cached field. The setter ignores an equal value, writes the 4
        /// float bytes to Id * 200 + 68 when Device and its commands object exist, then stores the
        /// value and announces it. Example: Id 3 writes to 668. Without a device the value is only
        /// cached.
        /// </summary>
        public float var1_var
        {
            get
            {
                return _var1_var;
            }
            set
            {
                // NaN never equals itself, so assigning NaN always sends.
                if (_var1_var == value) return; //only on change
                if (Device != null && Device.commands != null)
                {
                    Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 68, 4, BitConverter.GetBytes(value));
                }
                // The cache is updated whether or not a device is attached, so the local state
                // always holds the last value assigned.
                _var1_var = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("var1_var"));
            }
        }
        /// <summary>
        /// Same pattern at offset 72. Id 3 writes 4 bytes to 672.
        /// </summary>
        public float var2_var
        {
            get
            {
                return _var2_var;
            }
            set
            {
                if (_var2_var == value) return; //only on change
                if (Device != null && Device.commands != null)
                {
                    Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 72, 4, BitConverter.GetBytes(value));
                }
                _var2_var = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("var2_var"));
            }
        }
        /// <summary>
        /// Same pattern at offset 76. Id 0 writes to 76 itself.
        /// </summary>
        public float diag_var
        {
            get
            {
                return _diag_var;
            }
            set
            {
                if (_diag_var == value) return; //only on change
                if (Device != null && Device.commands != null)
                {
                    Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 76, 4, BitConverter.GetBytes(value));
                }
                _diag_var = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("diag_var"));
            }
        }
        /// <summary>
        /// Offset 80. GetInConValue and SetInConValue reach this through selector 7.
        /// </summary>
        public float diagmin_var
        {
            get
            {
                return _diagmin_var;
            }
            set
            {
                if (_diagmin_var == value) return; //only on change
                if (Device != null && Device.commands != null)
                {
                    Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 80, 4, BitConverter.GetBytes(value));
                }
                _diagmin_var = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("diagmin_var"));
            }
        }
        /// <summary>
        /// Offset 84. Selector 8 in the connection switches.
        /// </summary>
        public float diagmax_var
        {
            get
            {
                return _diagmax_var;
            }
            set
            {
                if (_diagmax_var == value) return; //only on change
                if (Device != null && Device.commands != null)
                {
                    Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 84, 4, BitConverter.GetBytes(value));
                }
                _diagmax_var = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("diagmax_var"));
            }
        }
        /// <summary>
        /// The int version of the pattern. GetBytes gives 4 bytes, written at Id * 200 + 88.
        /// SetInConValue routes selector 9 here from bool, int and float; the float is truncated
        /// first.
        /// </summary>
        public int bg_color_var
        {
            get
            {
                return _bg_color_var;
            }
            set
            {
                if (_bg_color_var == value) return; //only on change
                if (Device != null && Device.commands != null)
                {
                    Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 88, 4, BitConverter.GetBytes(value));
                }
                _bg_color_var = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("bg_color_var"));
            }
        }
        /// <summary>
        /// Offset 92. Only this property and the byte-layout methods change it in this class.
        /// </summary>
        public int bg_color_save_var
        {
            get
            {
                return _bg_color_save_var;
            }
            set
            {
                if (_bg_color_save_var == value) return; //only on change
                if (Device != null && Device.commands != null)
                {
                    Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 92, 4, BitConverter.GetBytes(value));
                }
                _bg_color_save_var = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("bg_color_save_var"));
            }
        }
        /// <summary>
        /// With a device attached, the stored text is the cut text, not the value passed in.
        /// Without a device the value is stored as given, with any NULs and at any length. With a
        /// device attached, a null value throws at Replace.
        /// </summary>
        public string titel_1_var
        {
            get
            {
                return _titel_1_var;
            }
            set
            {
                // The raw input is compared with the stored text. A too-long input never equals
                // its stored cut version, so assigning it again sends again.
                if (_titel_1_var == value) return; //only on change
                if (Device != null && Device.commands != null)
                {
                    // NULs inside the input are removed first, so the only NUL sent is the
                    // terminator appended below.
                    value = value.Replace("\0", "");
                    int len_str_1 = 20;
                    // A shorter text is sent with one NUL appended. For example, "Temp" (4 chars)
                    // is sent as 5 bytes at Id * 200 + 96. A text of 20 or more UTF-8 bytes is cut
                    // to at most 19 bytes, on a character boundary, plus NUL, so the 20-byte field
                    // always ends in a terminator.
                    if (len_str_1 > Encoding.UTF8.GetByteCount(value))
                    {
                        value += '\0';
                        len_str_1 = Encoding.UTF8.GetByteCount(value);
                    }
                    else
                    {
                        while (Encoding.UTF8.GetByteCount(value) > 19) value = value.Substring(0, value.Length - 1);
                        value += "\0";
                        len_str_1 = Encoding.UTF8.GetByteCount(value);
                    }
                    // The length passed is the UTF-8 byte count of the text in the buffer.
                    Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 96, (uint)len_str_1, Encoding.UTF8.GetBytes(value));
                    // The terminator is removed again before storing, so the getter never returns
                    // it.
                    value = value.Replace("\0", "");
                }
                _titel_1_var = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("titel_1_var"));
            }
        }
        public string einheit_1_var
        {
            get
            {
                return _einheit_1_var;
            }
            set
            {
                if (_einheit_1_var == value) return; //only on change
                if (Device != null && Device.commands != null)
                {
                    value = value.Replace("\0", "");
                    int len_str_1 = 5;
                    // The 5-byte field works like the title: 4 UTF-8 bytes or fewer gets a NUL
                    // appended, and anything longer is cut to at most 4 bytes plus NUL. For
                    // example, "Grad C" becomes "Grad" plus NUL, written at Id * 200 + 116.
                    if (len_str_1 > Encoding.UTF8.GetByteCount(value))
                    {
                        value += '\0';
                        len_str_1 = Encoding.UTF8.GetByteCount(value);
                    }
                    else
                    {
                        while (Encoding.UTF8.GetByteCount(value) > 4) value = value.Substring(0, value.Length - 1);
                        value += "\0";
                        // Example: "Größe" is 7 UTF-8 bytes. The loop drops characters until "Grö"
                        // (4 bytes) remains, so 5 bytes go to the device and "Grö" is stored.
                        len_str_1 = Encoding.UTF8.GetByteCount(value);
                    }
                    Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 116, (uint)len_str_1, Encoding.UTF8.GetBytes(value));
                    value = value.Replace("\0", "");
                }
                _einheit_1_var = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("einheit_1_var"));
            }
        }
        /// <summary>
        /// Same cutting rule as titel_1_var, for the 20-byte field at offset 121. Example:
        /// "Temperatur Vorlauf 1" is 20 bytes, not fewer than 20, so the last character is dropped
        /// and "Temperatur Vorlauf " plus a NUL, 20 bytes, is sent.
        /// </summary>
        public string titel_2_var
        {
            get
            {
                return _titel_2_var;
            }
            set
            {
                if (_titel_2_var == value) return; //only on change
                if (Device != null && Device.commands != null)
                {
                    value = value.Replace("\0", "");
                    int len_str_1 = 20;
                    // The test is strictly less than. A 19-byte text goes through this branch and
                    // becomes 20 bytes with its NUL.
                    if (len_str_1 > Encoding.UTF8.GetByteCount(value))
                    {
                        value += '\0';
                        len_str_1 = Encoding.UTF8.GetByteCount(value);
                    }
                    else
                    {
                        while (Encoding.UTF8.GetByteCount(value) > 19) value = value.Substring(0, value.Length - 1);
                        value += "\0";
                        len_str_1 = Encoding.UTF8.GetByteCount(value);
                    }
                    // Id 1 writes this field at 321.
                    Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 121, (uint)len_str_1, Encoding.UTF8.GetBytes(value));
                    value = value.Replace("\0", "");
                }
                _titel_2_var = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("titel_2_var"));
            }
        }
        /// <summary>
        /// 5-byte field at offset 141. An empty string has byte count 0, which is below 5, so a
        /// single NUL byte is sent and "" is stored.
        /// </summary>
        public string einheit_2_var
        {
            get
            {
                return _einheit_2_var;
            }
            set
            {
                if (_einheit_2_var == value) return; //only on change
                if (Device != null && Device.commands != null)
                {
                    value = value.Replace("\0", "");
                    int len_str_1 = 5;
                    if (len_str_1 > Encoding.UTF8.GetByteCount(value))
                    {
                        value += '\0';
                        len_str_1 = Encoding.UTF8.GetByteCount(value);
                    }
                    else
                    {
                        while (Encoding.UTF8.GetByteCount(value) > 4) value = value.Substring(0, value.Length - 1);
                        value += "\0";
                        len_str_1 = Encoding.UTF8.GetByteCount(value);
                    }
                    Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 141, (uint)len_str_1, Encoding.UTF8.GetBytes(value));
                    value = value.Replace("\0", "");
                }
                _einheit_2_var = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("einheit_2_var"));
            }
        }
        /// <summary>
        /// 5-byte field at offset 146. Example: "IO1" is 3 bytes, so 4 bytes, the text plus NUL,
        /// are sent.
        /// </summary>
        public string io1_var
        {
            get
            {
                return _io1_var;
            }
            set
            {
                if (_io1_var == value) return; //only on change
                if (Device != null && Device.commands != null)
                {
                    value = value.Replace("\0", "");
                    int len_str_1 = 5;
                    if (len_str_1 > Encoding.UTF8.GetByteCount(value))
                    {
                        value += '\0';
                        len_str_1 = Encoding.UTF8.GetByteCount(value);
                    }
                    else
                    {
                        while (Encoding.UTF8.GetByteCount(value) > 4) value = value.Substring(0, value.Length - 1);
                        value += "\0";
                        len_str_1 = Encoding.UTF8.GetByteCount(value);
                    }
                    Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 146, (uint)len_str_1, Encoding.UTF8.GetBytes(value));
                    value = value.Replace("\0", "");
                }
                _io1_var = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("io1_var"));
            }
        }
        /// <summary>
        /// The IO label offsets step by the field width of 5, so io2 starts at 151, where io1's
        /// field ends.
        /// </summary>
        public string io2_var
        {
            get
            {
                return _io2_var;
            }
            set
            {
                if (_io2_var == value) return; //only on change
                if (Device != null && Device.commands != null)
                {
                    value = value.Replace("\0", "");
                    int len_str_1 = 5;
                    if (len_str_1 > Encoding.UTF8.GetByteCount(value))
                    {
                        value += '\0';
                        len_str_1 = Encoding.UTF8.GetByteCount(value);
                    }
                    else
                    {
                        while (Encoding.UTF8.GetByteCount(value) > 4) value = value.Substring(0, value.Length - 1);
                        value += "\0";
                        len_str_1 = Encoding.UTF8.GetByteCount(value);
                    }
                    Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 151, (uint)len_str_1, Encoding.UTF8.GetBytes(value));
                    value = value.Replace("\0", "");
                }
                _io2_var = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("io2_var"));
            }
        }
        /// <summary>
        /// Its field ends at 161, the conection_mem_offset_addr of the first input.
        /// </summary>
        public string io3_var
        {
            get
            {
                return _io3_var;
            }
            set
            {
                if (_io3_var == value) return; //only on change
                if (Device != null && Device.commands != null)
                {
                    value = value.Replace("\0", "");
                    int len_str_1 = 5;
                    if (len_str_1 > Encoding.UTF8.GetByteCount(value))
                    {
                        value += '\0';
                        len_str_1 = Encoding.UTF8.GetByteCount(value);
                    }
                    else
                    {
                        while (Encoding.UTF8.GetByteCount(value) > 4) value = value.Substring(0, value.Length - 1);
                        value += "\0";
                        len_str_1 = Encoding.UTF8.GetByteCount(value);
                    }
                    Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 156, (uint)len_str_1, Encoding.UTF8.GetBytes(value));
                    value = value.Replace("\0", "");
                }
                _io3_var = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("io3_var"));
            }
        }
        #endregion

        /// <summary>
        /// Builds the three arrays the base class exposes, in a fixed order. Inputs come in InIndex
        /// order 0 to 9. Outputs list each plain output followed by its inverted twin, with the
        /// colour output last. The eight intern descriptors follow. Every input's BlockId is reset
        /// to 0xff and its ValSel to 0 along the way, so calling this after loading discards the
        /// loaded pairs.
        /// </summary>
        public void InitConnektionLists()
        {
            List<umsrBlockConnection> inCL = new List<umsrBlockConnection>();
            List<umsrBlockConnection> outCL = new List<umsrBlockConnection>();
            List<umsrInternVarDesc> internCL = new List<umsrInternVarDesc>();

            // The reset happens before the input is added, so the list holds the same objects the
            // properties return, already reset.
            this.Visible_Connection.BlockId = 0xff;
            this.Visible_Connection.ValSel = 0;
            inCL.Add(Visible_Connection);
            this.Dig1_Connection.BlockId = 0xff;
            this.Dig1_Connection.ValSel = 0;
            inCL.Add(Dig1_Connection);
            this.Dig2_Connection.BlockId = 0xff;
            this.Dig2_Connection.ValSel = 0;
            inCL.Add(Dig2_Connection);
            this.Dig3_Connection.BlockId = 0xff;
            this.Dig3_Connection.ValSel = 0;
            inCL.Add(Dig3_Connection);
            this.Var1_Connection.BlockId = 0xff;
            this.Var1_Connection.ValSel = 0;
            inCL.Add(Var1_Connection);
            this.Var2_Connection.BlockId = 0xff;
            this.Var2_Connection.ValSel = 0;
            inCL.Add(Var2_Connection);
            this.Diag_Connection.BlockId = 0xff;
            this.Diag_Connection.ValSel = 0;
            inCL.Add(Diag_Connection);
            this.Diagmin_Connection.BlockId = 0xff;
            this.Diagmin_Connection.ValSel = 0;
            inCL.Add(Diagmin_Connection);
            this.Diagmax_Connection.BlockId = 0xff;
            this.Diagmax_Connection.ValSel = 0;
            inCL.Add(Diagmax_Connection);
            this.Bg_Color_Connection.BlockId = 0xff;
            this.Bg_Color_Connection.ValSel = 0;
            inCL.Add(Bg_Color_Connection);
            // Outputs keep their BlockId and ValSel as they are. This method resets only the
            // inputs.
            outCL.Add(this.Is_Visible_OutConnection);
            outCL.Add(this.NotIs_Visible_Connection);
            outCL.Add(this.Dig1_Out_OutConnection);
            outCL.Add(this.NotDig1_Out_Connection);
            outCL.Add(this.Dig2_Out_OutConnection);
            outCL.Add(this.NotDig2_Out_Connection);
            outCL.Add(this.Dig3_Out_OutConnection);
            outCL.Add(this.NotDig3_Out_Connection);
            outCL.Add(this.Bg_Color_OutConnection);
            // The intern list is filled but gets no parentblock below.
            internCL.Add(Bg_Color_Save_InternVarDesc);
            internCL.Add(Titel_1_InternVarDesc);
            internCL.Add(Einheit_1_InternVarDesc);
            internCL.Add(Titel_2_InternVarDesc);
            internCL.Add(Einheit_2_InternVarDesc);
            internCL.Add(IO1_InternVarDesc);
            internCL.Add(IO2_InternVarDesc);
            internCL.Add(IO3_InternVarDesc);
            // Only dig_type counts as digital; the float and int connections count as numeric.
            // Here that gives 1 numeric output, 6 numeric inputs, 8 digital outputs and 4 digital
            // inputs.
            this.NumericOutConnectionCount = outCL.Where(b => b.DataType != BlockConnectionDataTyp.dig_type).Count();
            this.NumericInConnectionCout = inCL.Where(b => b.DataType != BlockConnectionDataTyp.dig_type).Count();
            this.DigitalOutConnectionCount = outCL.Where(b => b.DataType == BlockConnectionDataTyp.dig_type).Count();
            this.DigitalInConnectionCount = inCL.Where(b => b.DataType == BlockConnectionDataTyp.dig_type).Count();

            // Inputs and outputs point back to this block. The intern descriptors do not.
            foreach (var inCon in inCL) { inCon.parentblock = this; }
            foreach (var outCon in outCL) { outCon.parentblock = this; }
            // ToArray copies the list into new arrays, but the elements are the same connection
            // objects the properties hold.
            this.InConnectionList = inCL.ToArray();
            this.OutConnectionList = outCL.ToArray();
            this.InternVariableList = internCL.ToArray();
        }
        #region Block functions defines and in connections
        /// <summary>
        /// valsel matches InIndex. 0 to 3 test bits 0 to 3 of DigiStateIn. 4 to 8 are true for any
        /// nonzero float, NaN included, since NaN == 0 is false. 9 is true for any nonzero colour.
        /// Any other valsel returns false and leaves val untouched.
        /// </summary>
        public override bool GetInConValue(int valsel, ref bool val)
        {
            switch (valsel)
            {
                case 0:
                    val = (this.DigiStateIn & 0x1) != 0 ? true : false;
                    return true;
                case 1:
                    val = (this.DigiStateIn & 0x2) != 0 ? true : false;
                    return true;
                case 2:
                    val = (this.DigiStateIn & 0x4) != 0 ? true : false;
                    return true;
                case 3:
                    val = (this.DigiStateIn & 0x8) != 0 ? true : false;
                    return true;
                case 4:
                    if (this.var1_var == 0.0f) { val = false; } else { val = true; }
                    return true;
                case 5:
                    if (this.var2_var == 0.0f) { val = false; } else { val = true; }
                    return true;
                case 6:
                    if (this.diag_var == 0.0f) { val = false; } else { val = true; }
                    return true;
                case 7:
                    if (this.diagmin_var == 0.0f) { val = false; } else { val = true; }
                    return true;
                case 8:
                    if (this.diagmax_var == 0.0f) { val = false; } else { val = true; }
                    return true;
                case 9:
                    if (this.bg_color_var == 0) { val = false; } else { val = true; }
                    return true;
            }
            return false;
        }
        /// <summary>
        /// Floats are cast to int, which truncates toward zero: 2.7 gives 2 and -2.7 gives -2.
        /// Values outside the int range have no defined result in unchecked code.
        /// </summary>
        public override bool GetInConValue(int valsel, ref int val)
        {
            switch (valsel)
            {
                case 0:
                    val = (this.DigiStateIn & 0x1) != 0 ? 1 : 0;
                    return true;
                case 1:
                    val = (this.DigiStateIn & 0x2) != 0 ? 1 : 0;
                    return true;
                case 2:
                    val = (this.DigiStateIn & 0x4) != 0 ? 1 : 0;
                    return true;
                case 3:
                    val = (this.DigiStateIn & 0x8) != 0 ? 1 : 0;
                    return true;
                case 4:
                    val = (int)this.var1_var;
                    return true;
                case 5:
                    val = (int)this.var2_var;
                    return true;
                case 6:
                    val = (int)this.diag_var;
                    return true;
                case 7:
                    val = (int)this.diagmin_var;
                    return true;
                case 8:
                    val = (int)this.diagmax_var;
                    return true;
                case 9:
                    val = this.bg_color_var;
                    return true;
            }
            return false;
        }
        /// <summary>
        /// The floats pass through unchanged. The colour becomes a float, exact only up to
        /// 16777216, so 16777217 comes out as 16777216.
        /// </summary>
        public override bool GetInConValue(int valsel, ref float val)
        {
            switch (valsel)
            {
                case 0:
                    val = (this.DigiStateIn & 0x1) != 0 ? 1.0f : 0.0f;
                    return true;
                case 1:
                    val = (this.DigiStateIn & 0x2) != 0 ? 1.0f : 0.0f;
                    return true;
                case 2:
                    val = (this.DigiStateIn & 0x4) != 0 ? 1.0f : 0.0f;
                    return true;
                case 3:
                    val = (this.DigiStateIn & 0x8) != 0 ? 1.0f : 0.0f;
                    return true;
                case 4:
                    val = (float)this.var1_var;
                    return true;
                case 5:
                    val = (float)this.var2_var;
                    return true;
                case 6:
                    val = (float)this.diag_var;
                    return true;
                case 7:
                    val = (float)this.diagmin_var;
                    return true;
                case 8:
                    val = (float)this.diagmax_var;
                    return true;
                case 9:
                    val = (float)this.bg_color_var;
                    return true;
            }
            return false;
        }
        #endregion

        #region Block in connections get and set functions double
        /// <summary>
        /// Same selectors as the other overloads, returned as double. An unknown valsel returns 0,
        /// which a caller cannot tell apart from a real zero.
        /// </summary>
        public override double GetInConValue(int valsel)
        {
            switch (valsel)
            {
                case 0:
                    return (this.DigiStateIn & 0x1) != 0 ? 1 : 0;
                case 1:
                    return (this.DigiStateIn & 0x2) != 0 ? 1 : 0;
                case 2:
                    return (this.DigiStateIn & 0x4) != 0 ? 1 : 0;
                case 3:
                    return (this.DigiStateIn & 0x8) != 0 ? 1 : 0;
                case 4:
                    return this.var1_var;
                case 5:
                    return this.var2_var;
                case 6:
                    return this.diag_var;
                case 7:
                    return this.diagmin_var;
                case 8:
                    return this.diagmax_var;
                case 9:
                    return this.bg_color_var;
            }
            return 0;
        }
        /// <summary>
        /// Digital selectors change only the local DigiStateIn bit, with no PropertyChanged and no
        /// device write; WriteInValaue must follow to reach the device. Selectors 4 to 9 go through
        /// the property setters, so true becomes 1 and false becomes 0, written to the device at
        /// once when one is attached. Unknown selectors are ignored.
        /// </summary>
        public override void SetInConValue(int valsel, bool val)
        {
            switch (valsel)
            {
                case 0:
                    if (val)
                    {
                        this.DigiStateIn |= 0x1;
                    }
                    else
                    {
                        this.DigiStateIn &= 0xFFFE;
                    }
                    return;

                case 1:
                    if (val)
                    {
                        this.DigiStateIn |= 0x2;
                    }
                    else
                    {
                        this.DigiStateIn &= 0xFFFD;
                    }
                    return;

                case 2:
                    if (val)
                    {
                        this.DigiStateIn |= 0x4;
                    }
                    else
                    {
                        this.DigiStateIn &= 0xFFFB;
                    }
                    return;

                case 3:
                    if (val)
                    {
                        this.DigiStateIn |= 0x8;
                    }
                    else
                    {
                        this.DigiStateIn &= 0xFFF7;
                    }
                    return;

                case 4:
                    this.var1_var = (val ? 1 : 0);
                    return;

                case 5:
                    this.var2_var = (val ? 1 : 0);
                    return;

                case 6:
                    this.diag_var = (val ? 1 : 0);
                    return;

                case 7:
                    this.diagmin_var = (val ? 1 : 0);
                    return;

                case 8:
                    this.diagmax_var = (val ? 1 : 0);
                    return;

                case 9:
                    this.bg_color_var = (val ? 1 : 0);
                    return;
            }
        }
        /// <summary>
        /// Any nonzero int sets the bit; for example 5 sets bit 0 for valsel 0. Ints given to the
        /// float inputs convert to float, exact up to 16777216.
        /// </summary>
        public override void SetInConValue(int valsel, int val)
        {
            switch (valsel)
            {
                case 0:
                    if (val != 0)
                    {
                        this.DigiStateIn |= 0x1;
                    }
                    else
                    {
                        this.DigiStateIn &= 0xFFFE;
                    }
                    return;

                case 1:
                    if (val != 0)
                    {
                        this.DigiStateIn |= 0x2;
                    }
                    else
                    {
                        this.DigiStateIn &= 0xFFFD;
                    }
                    return;

                case 2:
                    if (val != 0)
                    {
                        this.DigiStateIn |= 0x4;
                    }
                    else
                    {
                        this.DigiStateIn &= 0xFFFB;
                    }
                    return;

                case 3:
                    if (val != 0)
                    {
                        this.DigiStateIn |= 0x8;
                    }
                    else
                    {
                        this.DigiStateIn &= 0xFFF7;
                    }
                    return;

                case 4:
                    this.var1_var = val;
                    return;

                case 5:
                    this.var2_var = val;
                    return;

                case 6:
                    this.diag_var = val;
                    return;

                case 7:
                    this.diagmin_var = val;
                    return;

                case 8:
                    this.diagmax_var = val;
                    return;

                case 9:
                    this.bg_color_var = val;
                    return;
            }
        }
        /// <summary>
        /// Any nonzero float sets a digital bit, including 0.5 and NaN. Selector 9 truncates toward
        /// zero, so 2.9 stores 2 and -2.9 stores -2.
        /// </summary>
        public override void SetInConValue(int valsel, float val)
        {
            switch (valsel)
            {
                case 0:
                    if (val != 0)
                    {
                        this.DigiStateIn |= 0x1;
                    }
                    else
                    {
                        this.DigiStateIn &= 0xFFFE;
                    }
                    return;

                case 1:
                    if (val != 0)
                    {
                        this.DigiStateIn |= 0x2;
                    }
                    else
                    {
                        this.DigiStateIn &= 0xFFFD;
                    }
                    return;

                case 2:
                    if (val != 0)
                    {
                        this.DigiStateIn |= 0x4;
                    }
                    else
                    {
                        this.DigiStateIn &= 0xFFFB;
                    }
                    return;

                case 3:
                    if (val != 0)
                    {
                        this.DigiStateIn |= 0x8;
                    }
                    else
                    {
                        this.DigiStateIn &= 0xFFF7;
                    }
                    return;

                case 4:
                    this.var1_var = val;
                    return;

                case 5:
                    this.var2_var = val;
                    return;

                case 6:
                    this.diag_var = val;
                    return;

                case 7:
                    this.diagmin_var = val;
                    return;

                case 8:
                    this.diagmax_var = val;
                    return;

                case 9:
                    this.bg_color_var = (int)val;
                    return;
            }
        }
        #endregion

        #region Write in-connection to hw
        /// <summary>
        /// Sends the current local value of one input to the device at Id * 200 + offset. It waits
        /// up to 1000 ms for the shared umsrBlock.DataUpdateLock; if that fails, it returns without
        /// sending anything. The finally block releases the lock only on the path that took it. An
        /// unknown selector leaves ba null and sends nothing.
        /// </summary>
        public override void WriteInValaue(int valsel)
        {
            if (!Monitor.TryEnter(umsrBlock.DataUpdateLock, 1000))
            {
                return;
            }
            try
            {
                byte[] ba = null;
                int amemoffset = 0;
                switch (valsel)
                {
                    case 0:
                        // All four digital selectors send the whole DigiStateIn, so writing one
                        // bit also writes the current state of the other bits.
                        ba = BitConverter.GetBytes(this.DigiStateIn);
                        amemoffset = DigiStateInAddrOffset;
                        break;
                    case 1:
                        ba = BitConverter.GetBytes(this.DigiStateIn);
                        amemoffset = DigiStateInAddrOffset;
                        break;
                    case 2:
                        ba = BitConverter.GetBytes(this.DigiStateIn);
                        amemoffset = DigiStateInAddrOffset;
                        break;
                    case 3:
                        ba = BitConverter.GetBytes(this.DigiStateIn);
                        amemoffset = DigiStateInAddrOffset;
                        break;
                    // Offsets come from the memaddr fields. For example, Id 2 with valsel 4 writes
                    // 4 bytes at 468.
                    case 4:
                        ba = BitConverter.GetBytes(this.var1_var);
                        amemoffset = this.var1_var_memaddr;
                        break;
                    case 5:
                        ba = BitConverter.GetBytes(this.var2_var);
                        amemoffset = this.var2_var_memaddr;
                        break;
                    case 6:
                        ba = BitConverter.GetBytes(this.diag_var);
                        amemoffset = this.diag_var_memaddr;
                        break;
                    case 7:
                        ba = BitConverter.GetBytes(this.diagmin_var);
                        amemoffset = this.diagmin_var_memaddr;
                        break;
                    case 8:
                        ba = BitConverter.GetBytes(this.diagmax_var);
                        amemoffset = this.diagmax_var_memaddr;
                        break;
                    case 9:
                        ba = BitConverter.GetBytes(this.bg_color_var);
                        amemoffset = this.bg_color_var_memaddr;
                        break;
                }
                if (ba != null)
                {
                    // The length sent is the size GetBytes produced for the value's type.
                    Device.commands.umsr_BlockSetBlockConfig(Id * 200u + (uint)amemoffset, (uint)ba.Length, ba);
                }
            }
            finally
            {
                Monitor.Exit(umsrBlock.DataUpdateLock);
            }
        }
        #endregion
        #region bloack get out functions
        /// <summary>
        /// Reads outputs by ConID: 0 to 3 are bits of DigiStateOut, 16 to 19 are the same bits
        /// inverted, 37 is a nonzero colour, and 200 is the block Status, true when nonzero.
        /// Anything else returns false. Example: DigiStateOut = 0x5 gives valsel 0 true, 1 false, 2
        /// true and 17 true.
        /// </summary>
        public override bool GetConValue(int valsel, ref bool val)
        {
            switch (valsel)
            {
                case 200: //get block status
                    if (this.Status == 0)
                    {
                        val = false;
                    }
                    else
                    {
                        val = true;
                    }
                    return true;
                case 0:
                    if ((this.DigiStateOut & 0x01) == 0x0) { val = false; } else { val = true; }
                    return true;
                case 16:
                    if ((this.DigiStateOut & 0x1) == 0x0) { val = true; } else { val = false; }
                    return true;
                case 1:
                    if ((this.DigiStateOut & 0x02) == 0x0) { val = false; } else { val = true; }
                    return true;
                case 17:
                    if ((this.DigiStateOut & 0x2) == 0x0) { val = true; } else { val = false; }
                    return true;
                case 2:
                    if ((this.DigiStateOut & 0x04) == 0x0) { val = false; } else { val = true; }
                    return true;
                case 18:
                    if ((this.DigiStateOut & 0x4) == 0x0) { val = true; } else { val = false; }
                    return true;
                case 3:
                    if ((this.DigiStateOut & 0x08) == 0x0) { val = false; } else { val = true; }
                    return true;
                case 19:
                    if ((this.DigiStateOut & 0x8) == 0x0) { val = true; } else { val = false; }
                    return true;
                case 37:
                    if (this.bg_color_var == 0x0) { val = false; } else { val = true; }
                    return true;
            }
            return false;
        }
        /// <summary>
        /// 200 returns Status unchanged. The inverted selectors give 1 when their bit is clear, so
        /// with DigiStateOut = 0x8, selector 19 gives 0 and selector 16 gives 1.
        /// </summary>
        public override bool GetConValue(int valsel, ref int val)
        {
            switch (valsel)
            {
                case 200: //get block status
                    val = this.Status;
                    return true;
                case 0:
                    val = (this.DigiStateOut & 0x01) != 0x0 ? 1 : 0;
                    return true;
                case 16:
                    val = (this.DigiStateOut & 0x1) != 0x0 ? 0 : 1;
                    return true;
                case 1:
                    val = (this.DigiStateOut & 0x02) != 0x0 ? 1 : 0;
                    return true;
                case 17:
                    val = (this.DigiStateOut & 0x2) != 0x0 ? 0 : 1;
                    return true;
                case 2:
                    val = (this.DigiStateOut & 0x04) != 0x0 ? 1 : 0;
                    return true;
                case 18:
                    val = (this.DigiStateOut & 0x4) != 0x0 ? 0 : 1;
                    return true;
                case 3:
                    val = (this.DigiStateOut & 0x08) != 0x0 ? 1 : 0;
                    return true;
                case 19:
                    val = (this.DigiStateOut & 0x8) != 0x0 ? 0 : 1;
                    return true;
                case 37:
                    val = this.bg_color_var;
                    return true;
            }
            return false;
        }
        /// <summary>
        /// Like the int version, 16 to 19 report 1.0 for a clear bit. Status and the colour are
        /// converted to float.
        /// </summary>
        public override bool GetConValue(int valsel, ref float val)
        {
            switch (valsel)
            {
                case 200: //get block status
                    val = this.Status;
                    return true;
                case 0:
                    val = (this.DigiStateOut & 0x01) != 0x0 ? 1.0f : 0.0f;
                    return true;
                case 16:
                    val = (this.DigiStateOut & 0x1) != 0x0 ? 0.0f : 1.0f;
                    return true;
                case 1:
                    val = (this.DigiStateOut & 0x02) != 0x0 ? 1.0f : 0.0f;
                    return true;
                case 17:
                    val = (this.DigiStateOut & 0x2) != 0x0 ? 0.0f : 1.0f;
                    return true;
                case 2:
                    val = (this.DigiStateOut & 0x04) != 0x0 ? 1.0f : 0.0f;
                    return true;
                case 18:
                    val = (this.DigiStateOut & 0x4) != 0x0 ? 0.0f : 1.0f;
                    return true;
                case 3:
                    val = (this.DigiStateOut & 0x08) != 0x0 ? 1.0f : 0.0f;
                    return true;
                case 19:
                    val = (this.DigiStateOut & 0x8) != 0x0 ? 0.0f : 1.0f;
                    return true;
                case 37:
                    val = (float)this.bg_color_var;
                    return true;
            }
            return false;
        }
        #endregion

        #region connection typ defines
        /// <summary>
        /// Each selector that GetConValue handles has a type here, and anything else is No, so the
        /// two must change together.
        /// </summary>
        public override BlockConnectionDataTyp GetOutConnectionDataTyp(int valsel)
        {
            switch (valsel)
            {
                case 200: //block status
                    return BlockConnectionDataTyp.int_type;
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
                case 37:
                    return BlockConnectionDataTyp.int_type;
            }
            return BlockConnectionDataTyp.No;
        }
        /// <summary>
        /// Matches the DataType of the input descriptors: 0 to 3 are digital, 4 to 8 float and 9
        /// int. Anything else is No.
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
                    return BlockConnectionDataTyp.float_type;
                case 5:
                    return BlockConnectionDataTyp.float_type;
                case 6:
                    return BlockConnectionDataTyp.float_type;
                case 7:
                    return BlockConnectionDataTyp.float_type;
                case 8:
                    return BlockConnectionDataTyp.float_type;
                case 9:
                    return BlockConnectionDataTyp.int_type;
            }
            return BlockConnectionDataTyp.No;
        }
        #endregion
        #region block status texts
        /// <summary>
        /// Maps the status codes 0x01, 0x02 and 0x10 to texts and hands every other code to the
        /// base class.
        /// </summary>
        protected override string GetInitStatusDescription(byte code)
        {
            switch (code)
            {
                case 0x01:
                    //default display not ready
                    return API_Strings.BF_display__DEFAULT__Status_DISPLAY_NOT_READY;
                case 0x02:
                    //platform is not supported
                    return API_Strings.BF_display__DEFAULT__Status_PLATFORM_NOT_SUPPORTED;
                case 0x10:
                    //display function unavailable
                    return API_Strings.BF_display__DEFAULT__Status_FUNCTION_UNAVAILABLE;
            }
            return base.GetInitStatusDescription(code);
        }
        #endregion
    }
}
