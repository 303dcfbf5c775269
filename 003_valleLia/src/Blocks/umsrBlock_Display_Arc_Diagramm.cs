/*
 * Mirrors one arc-diagram display block of a device's block program in memory: seven 4-byte values
 * (five floats and two ints) and the links of its seven inputs. InitBlockDetails and
 * BlockDataDetailsUpdate fill that copy from a byte image, and GetBlockDetails writes it back in
 * the same order. The property setters and WriteInValaue send single values to the device at
 * address Id * 200 plus a fixed offset. The GetInConValue, SetInConValue and GetConValue overloads
 * let other code read and write inputs and outputs by selector number, converting between bool,
 * int, float and double. The setters and BlockDataDetailsUpdate raise PropertyChanged only when a
 * value actually changes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO.Ports;
using norvavan;
using valleLia.Resources;
using valleLia.umsrSystem;
using System.ComponentModel;
using System.Threading;
//Arc-Diagramm
//Displaydarstellung

namespace valleLia.Blocks
{
    /// <summary>
    /// Block offsets used throughout this class: the five floats sit at 68, 72, 76, 80 and 84, and
    /// the two ints at 88 and 92, each 4 bytes wide. Two link bytes per input follow from 96 to
    /// 109. The digital input word is described at offset 60.
    /// </summary>
    public class umsrBlock_Display_Arc_Diagramm : umsrBlock
    {
        /// <summary>
        /// Backing fields wrapped by the public properties below. InitBlockDetails and
        /// BlockDataDetailsUpdate write these fields directly, so those paths skip the device write
        /// that a property setter makes.
        /// </summary>
        private float _var1_var=0f;
        private float _var2_var = 0f;
        private float _var3_var = 0f;
        private float _min_var = 0f;
        private float _max_var = 0f;
        /// <summary>
        /// Offsets read only by WriteInValaue. The property setters add the literal offsets 68 to
        /// 92 themselves, so changing a field here does not move the address the setters write to.
        /// </summary>
        public int var1_var_memaddr = 68;
        public int var2_var_memaddr = 72;
        public int var3_var_memaddr = 76;
        public int min_var_memaddr = 80;
        public int max_var_memaddr = 84;
        /// <summary>
        /// Starts at 0xffffff, which equals 16777215, the DefaultValue given for both bg color
        /// connections.
        /// </summary>
        private int _bg_color_var = 0xffffff;
        public int bg_color_var_memaddr = 88;
        /// <summary>
        /// Appears only as an internal variable (Bg_Color_Save_InternVarDesc) and never as an input
        /// or output connection. This class reads and writes it only as part of the block image and
        /// through its own setter.
        /// </summary>
        private int _bg_color_save_var = 0;
        public int bg_color_save_var_memaddr = 92;

        /// <summary>
        /// Maps the display-specific status codes 1, 2 and 0x10 to localized texts from
        /// API_Strings, using API_Strings.Culture. Any other code falls through to the base class
        /// description.
        /// </summary>
        protected override string GetInitStatusDescription(byte code)
        {
            switch (code)
            {

                case 1:
                    return (API_Strings.ResourceManager.GetString("BF_display__ARC_DIAGRAMM__Status_DISPLAY_NOT_READY", API_Strings.Culture));

                case 2:
                    return (API_Strings.ResourceManager.GetString("BF_display__ARC_DIAGRAMM__Status_PLATFORM_NOT_SUPPORTED", API_Strings.Culture));

                case 0x10:
                    return (API_Strings.ResourceManager.GetString("BF_display__ARC_DIAGRAMM__Status_FUNCTION_UNAVAILABLE", API_Strings.Culture));

                default:
                    return base.GetInitStatusDescription(code);
            }
        }

        /// <summary>
        /// Each input pairs a var_mem_offset_addr equal to its value's offset with a
        /// conection_mem_offset_addr that steps by 2 from 96, in the same order InitBlockDetails
        /// reads the link bytes. Visible is the only digital input; it is bound to bit 0 of
        /// DigiStateIn with var offset 60.
        /// </summary>
        public umsrBlockConnection Visible_Connection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = API_Strings.BF_display__ARC_DIAGRAMM__din__VISIBLE_Desc, BindingVar = "DigiStateIn_Bit0", BindingConnectionVar = "Visible_Connection", InIndex = 0, IsIn = true, Label = "visible", conection_mem_offset_addr = 96, var_mem_offset_addr = 60, ConID = 0 };
        /// <summary>
        /// The input switches below test selectors 0 to 6, which match each input's InIndex rather
        /// than its ConID of 32 to 37.
        /// </summary>
        public umsrBlockConnection Var1_Connection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.float_type, DefaultValue = "0", ShowDiagramLine = false, Desc = API_Strings.BF_display__ARC_DIAGRAMM__nin__VAR1__Desc, BindingVar = "var1_var", BindingConnectionVar = "Var1_Connection", InIndex = 1, IsIn = true, Label = "var1", conection_mem_offset_addr = 98, var_mem_offset_addr = 68, ConID = 32 };
        public umsrBlockConnection Var2_Connection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.float_type, DefaultValue = "0", ShowDiagramLine = false, Desc = API_Strings.BF_display__ARC_DIAGRAMM__nin__VAR2__Desc, BindingVar = "var2_var", BindingConnectionVar = "Var2_Connection", InIndex = 2, IsIn = true, Label = "var2", conection_mem_offset_addr = 100, var_mem_offset_addr = 72, ConID = 33 };
        public umsrBlockConnection Var3_Connection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.float_type, DefaultValue = "0", ShowDiagramLine = false, Desc = API_Strings.BF_display__ARC_DIAGRAMM__nin__VAR3__Desc, BindingVar = "var3_var", BindingConnectionVar = "Var3_Connection", InIndex = 3, IsIn = true, Label = "var3", conection_mem_offset_addr = 102, var_mem_offset_addr = 76, ConID = 34 };
        public umsrBlockConnection Min_Connection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.float_type, DefaultValue = "0", ShowDiagramLine = false, Desc = API_Strings.BF_display__ARC_DIAGRAMM__nin__MIN__Desc, BindingVar = "min_var", BindingConnectionVar = "Min_Connection", InIndex = 4, IsIn = true, Label = "min", conection_mem_offset_addr = 104, var_mem_offset_addr = 80, ConID = 35 };
        public umsrBlockConnection Max_Connection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.float_type, DefaultValue = "0", ShowDiagramLine = false, Desc = API_Strings.BF_display__ARC_DIAGRAMM__nin__MAX__Desc, BindingVar = "max_var", BindingConnectionVar = "Max_Connection", InIndex = 5, IsIn = true, Label = "max", conection_mem_offset_addr = 106, var_mem_offset_addr = 84, ConID = 36 };
        public umsrBlockConnection Bg_Color_Connection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.int_type, DefaultValue = "16777215", ShowDiagramLine = false, Desc = API_Strings.BF_display__ARC_DIAGRAMM__nin__BG_COLOR__Desc, BindingVar = "bg_color_var", BindingConnectionVar = "Bg_Color_Connection", InIndex = 6, IsIn = true, Label = "bg color", conection_mem_offset_addr = 108, var_mem_offset_addr = 88, ConID = 37 };
        /// <summary>
        /// Outputs have no link bytes of their own, so they set no conection_mem_offset_addr. Is
        /// visible reads bit 0 of DigiStateOut, and its inverted twin uses ConID 16 (0x10), which
        /// GetConValue answers with the negation of that same bit.
        /// </summary>
        public umsrBlockConnection Is_Visible_OutConnection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = API_Strings.BF_display__ARC_DIAGRAMM__dout__IS_VISIBLE_Desc, BindingVar = "DigiStateOut_Bit0", BindingConnectionVar = "Is_Visible_OutConnection", InIndex = 0, IsIn = false, Label = "is visible", var_mem_offset_addr = 60, ConID = 0 };
        public umsrBlockConnection NotIs_Visible_Connection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = "Inverted: " + API_Strings.BF_display__ARC_DIAGRAMM__dout__IS_VISIBLE_Desc, ShowDiagramLine = false, IsNot = true, BindingVar = "DigiStateOut_Bit16", BindingConnectionVar = "NotIs_Visible_Connection", InIndex = 16, IsIn = false, CanInSet = true, Label = "", var_mem_offset_addr = 60, ConID = 16 };
        /// <summary>
        /// Bound to the same bg_color_var at offset 88 as the bg color input, so this output
        /// carries whatever value the input holds. Its ConID 37 is the selector GetConValue uses.
        /// </summary>
        public umsrBlockConnection Bg_Color_OutConnection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.int_type, DefaultValue = "16777215", BindingConnectionVar = "Bg_Color_OutConnection", Desc = API_Strings.BF_display__ARC_DIAGRAMM__nout__BG_COLOR__Desc, BindingVar = "bg_color_var", InIndex = 37, IsIn = false, Label = "bg color", var_mem_offset_addr = 88, ConID = 37 };
        /// <summary>
        /// Listed only in InternVariableList, and unlike the connections it gets no parentblock
        /// assignment in InitConnektionLists.
        /// </summary>
        public umsrInternVarDesc Bg_Color_Save_InternVarDesc { get; set; } = new umsrInternVarDesc() { DataType = BlockConnectionDataTyp.int_type, DefaultValue = "0", BindingConnectionVar = "Bg_Color_Save_InternVarDesc", Desc = "Intern gespeicherter letzter Farbwert zur Erkennung von Änderungen; wird von der Displayfunktion verwaltet.", BindingVar = "bg_color_save_var", CanEdit = false, Label = "bg color save" };

        public umsrBlock_Display_Arc_Diagramm(umsrDevice dev) : base(dev)
        {
            SetDefaults();
        }
        /// <summary>
        /// SetDefaults already calls InitByExtCode, but that happens before MetaInfo.ExtCode holds
        /// the passed value. The second call here runs with the given ExtCode.
        /// </summary>
        public umsrBlock_Display_Arc_Diagramm(umsrDevice dev, byte id, int ExtCode = 0) : base(dev)
        {
            this.Id = id;
            SetDefaults();
            this.MetaInfo.ExtCode = ExtCode;
            InitByExtCode();
        }
        /// <summary>
        /// SetDefaults, including its reset of every input link, runs before base.BlockInit. If the
        /// order were reversed, anything base.BlockInit sets from ba would be reset to defaults.
        /// InitByExtCode runs once more afterwards.
        /// </summary>
        public umsrBlock_Display_Arc_Diagramm(umsrDevice dev, byte id, byte[] ba) : base(dev)
        {
            this.Id = id;
            SetDefaults();
            base.BlockInit(id, ba);
            InitByExtCode();
        }

        /// <summary>
        /// Resets identity, metadata, Param and all values, then rebuilds the connection lists. The
        /// value assignments go through the property setters. On a fresh object these return early,
        /// because the fields already hold these values. On a later call, any value that differs is
        /// also sent to the device when Device.commands is set.
        /// </summary>
        public override void SetDefaults()
        {
            this.DataLength = 36;
            this.BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_DISPLAY;
            this.BlockName = API_Strings.BFGroup__display__Name;
            this.BlockLabel = "disp";
            this.BlockDesc = API_Strings.BFGroup__display__Desc;
            this.FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_DISPLAY_ARC_DIAGRAMM;
            this.Name = API_Strings.BF_display__ARC_DIAGRAMM__Name;
            this.Desc = API_Strings.BF_display__ARC_DIAGRAMM__Desc;
            this.Label = "arc";
            this.SymbolFile = "block_image2/display_arcchart.png";
            this.SymbolFileOrg = "block_image2/display_arcchart.png";
            this.ValueVataTyp = 31;
            this.MetaInfo.Format = 0;
            this.MetaInfo.Name = API_Strings.BF_display__ARC_DIAGRAMM__DefaultName;
            this.MetaInfo.PosX = 0;
            this.MetaInfo.PosY = 0;
            this.MetaInfo.ImgAlt = 0;
            this.MetaInfo.SizeY = 100;
            this.MetaInfo.Unit = "";
            this.MetaInfo.Setting = 65535;
            Param = 0;
            // ParamBitField is notified that all properties changed only when it is non-null.
            if (ParamBitField != null) ParamBitField.AllPropertychanged();
            DigiStateIn = 0;
            DigiStateIn = 0;
            var1_var = 0f;
            var2_var = 0f;
            var3_var = 0f;
            min_var = 0f;
            max_var = 0f;
            bg_color_var = 0xffffff;
            bg_color_save_var = 0;
            // Runs after the values are reset and sets every input link back to its default.
            // InitByExtCode comes last.
            InitConnektionLists();
            InitByExtCode();
        }
        /// <summary>
        /// Reads the block image from ba at pos: seven 4-byte values in offset order (floats var1,
        /// var2, var3, min and max, then the ints bg color and bg color save). Next come a BlockId
        /// byte and a ValSel byte for each of the seven inputs, 42 bytes in all, leaving pos just
        /// past them. Fields are set directly, so nothing is sent to the device and no
        /// PropertyChanged is raised. BitConverter uses the host byte order and throws if fewer
        /// bytes remain than it reads.
        /// </summary>
        public override void InitBlockDetails(Byte id, Byte[] ba, ref int pos)
        {
            this._var1_var = BitConverter.ToSingle(ba, (int)pos);
            pos += 4;
            this._var2_var = BitConverter.ToSingle(ba, (int)pos);
            pos += 4;
            this._var3_var = BitConverter.ToSingle(ba, (int)pos);
            pos += 4;
            this._min_var = BitConverter.ToSingle(ba, (int)pos);
            pos += 4;
            this._max_var = BitConverter.ToSingle(ba, (int)pos);
            pos += 4;
            this._bg_color_var = BitConverter.ToInt32(ba, (int)pos);
            pos += 4;
            this._bg_color_save_var = BitConverter.ToInt32(ba, (int)pos);
            pos += 4;

            // Link bytes come in the order of conection_mem_offset_addr 96 to 108, two per input,
            // BlockId first.
            this.Visible_Connection.BlockId = ba[pos]; pos += 1;
            this.Visible_Connection.ValSel = ba[pos]; pos += 1;
            this.Var1_Connection.BlockId = ba[pos]; pos += 1;
            this.Var1_Connection.ValSel = ba[pos]; pos += 1;
            this.Var2_Connection.BlockId = ba[pos]; pos += 1;
            this.Var2_Connection.ValSel = ba[pos]; pos += 1;
            this.Var3_Connection.BlockId = ba[pos]; pos += 1;
            this.Var3_Connection.ValSel = ba[pos]; pos += 1;
            this.Min_Connection.BlockId = ba[pos]; pos += 1;
            this.Min_Connection.ValSel = ba[pos]; pos += 1;
            this.Max_Connection.BlockId = ba[pos]; pos += 1;
            this.Max_Connection.ValSel = ba[pos]; pos += 1;
            this.Bg_Color_Connection.BlockId = ba[pos]; pos += 1;
            this.Bg_Color_Connection.ValSel = ba[pos]; pos += 1;

        }

        /// <summary>
        /// Refreshes only the 28 value bytes, not the link bytes, and raises PropertyChanged for
        /// each value that differs. Writing the backing fields keeps these device-sourced updates
        /// from being echoed back through the setters. A NaN float compares unequal to itself, so a
        /// NaN read repeatedly raises the event on every update.
        /// </summary>
        public override void BlockDataDetailsUpdate(Byte[] ba, ref int pos)
        {
            int tmp = 0;
            float tmpf;
            tmpf = BitConverter.ToSingle(ba, (int)pos);
            pos += 4;
            if (this._var1_var != tmpf)
            {
                _var1_var = tmpf;
                this.OnPropertyChanged(new PropertyChangedEventArgs("var1_var"));
            }
            tmpf = BitConverter.ToSingle(ba, (int)pos);
            pos += 4;
            if (this._var2_var != tmpf)
            {
                _var2_var = tmpf;
                this.OnPropertyChanged(new PropertyChangedEventArgs("var2_var"));
            }
            tmpf = BitConverter.ToSingle(ba, (int)pos);
            pos += 4;
            if (this._var3_var != tmpf)
            {
                _var3_var = tmpf;
                this.OnPropertyChanged(new PropertyChangedEventArgs("var3_var"));
            }
            tmpf = BitConverter.ToSingle(ba, (int)pos);
            pos += 4;
            if (this._min_var != tmpf)
            {
                _min_var = tmpf;
                this.OnPropertyChanged(new PropertyChangedEventArgs("min_var"));
            }
            tmpf = BitConverter.ToSingle(ba, (int)pos);
            pos += 4;
            if (this._max_var != tmpf)
            {
                _max_var = tmpf;
                this.OnPropertyChanged(new PropertyChangedEventArgs("max_var"));
            }
            tmp = BitConverter.ToInt32(ba, (int)pos);
            pos += 4;
            // For int, Equals is plain value equality, the same test as the float comparisons
            // above apart from NaN.
            if (!this._bg_color_var.Equals(tmp))
            {
                _bg_color_var = tmp;
                this.OnPropertyChanged(new PropertyChangedEventArgs("bg_color_var"));
            }
            tmp = BitConverter.ToInt32(ba, (int)pos);
            pos += 4;
            if (!this._bg_color_save_var.Equals(tmp))
            {
                _bg_color_save_var = tmp;
                this.OnPropertyChanged(new PropertyChangedEventArgs("bg_color_save_var"));
            }
        }

        /// <summary>
        /// Writes the same 42-byte layout that InitBlockDetails reads, so feeding this output back
        /// to InitBlockDetails restores the same values and links. ba must have room for 42 bytes
        /// from pos, or Buffer.BlockCopy or the indexer throws.
        /// </summary>
        public override void GetBlockDetails(Byte id, Byte[] ba, ref int pos)
        {
            byte[] conv;
            conv = BitConverter.GetBytes(var1_var);
            Buffer.BlockCopy(conv, 0, ba, pos, conv.Length);
            pos += 4;
            conv = BitConverter.GetBytes(var2_var);
            Buffer.BlockCopy(conv, 0, ba, pos, conv.Length);
            pos += 4;
            conv = BitConverter.GetBytes(var3_var);
            Buffer.BlockCopy(conv, 0, ba, pos, conv.Length);
            pos += 4;
            conv = BitConverter.GetBytes(min_var);
            Buffer.BlockCopy(conv, 0, ba, pos, conv.Length);
            pos += 4;
            conv = BitConverter.GetBytes(max_var);
            Buffer.BlockCopy(conv, 0, ba, pos, conv.Length);
            pos += 4;
            // bg_color_var is an int, so GetBytes yields 4 bytes here too, matching the fixed step
            // of 4.
            conv = BitConverter.GetBytes(bg_color_var);
            Buffer.BlockCopy(conv, 0, ba, pos, conv.Length);
            pos += 4;
            conv = BitConverter.GetBytes(bg_color_save_var);
            Buffer.BlockCopy(conv, 0, ba, pos, conv.Length);
            pos += 4;

            // Link bytes follow the values in input order, mirroring InitBlockDetails.
            ba[pos] = this.Visible_Connection.BlockId; pos += 1;
            ba[pos] = this.Visible_Connection.ValSel; pos += 1;
            ba[pos] = this.Var1_Connection.BlockId; pos += 1;
            ba[pos] = this.Var1_Connection.ValSel; pos += 1;
            ba[pos] = this.Var2_Connection.BlockId; pos += 1;
            ba[pos] = this.Var2_Connection.ValSel; pos += 1;
            ba[pos] = this.Var3_Connection.BlockId; pos += 1;
            ba[pos] = this.Var3_Connection.ValSel; pos += 1;
            ba[pos] = this.Min_Connection.BlockId; pos += 1;
            ba[pos] = this.Min_Connection.ValSel; pos += 1;
            ba[pos] = this.Max_Connection.BlockId; pos += 1;
            ba[pos] = this.Max_Connection.ValSel; pos += 1;
            ba[pos] = this.Bg_Color_Connection.BlockId; pos += 1;
            ba[pos] = this.Bg_Color_Connection.ValSel; pos += 1;
        }

        /// <summary>
        /// Bit 0 of DigiStateIn. The setter only changes the local word and raises digin_Visible;
        /// it makes no device call itself. WriteInValaue(0) is what sends DigiStateIn to the
        /// device.
        /// </summary>
        public bool digin_Visible
        {
            get
            {
                return ((DigiStateIn & (uint)0x00000001) > 0);
            }
            set
            {
                bool tmp = ((DigiStateIn & (uint)0x00000001) > 0);
                if (value != tmp)
                {
                    if (value == true)
                        DigiStateIn |= 0x0001;
                    else
                        DigiStateIn &= 0xfffe;
                    this.OnPropertyChanged("digin_Visible");
                }
            }
        }
        /// <summary>
        /// Read-only view of bit 0 of DigiStateOut; this class gives it no setter.
        /// </summary>
        public bool digout_Is_Visible
        {
            get
            {
                return ((DigiStateOut & 0x00000001) > 0);
            }
        }

        /// <summary>
        /// Setter pattern shared by all seven value properties. An equal value returns at once.
        /// Otherwise the 4 bytes go to device address Id * 200 + 68 (Id 3 gives 668) when Device
        /// and its commands exist. The local field and PropertyChanged update whether or not a
        /// device was present.
        /// </summary>
        public float var1_var
        {
            get
            {
                return this._var1_var;
            }
            set
            {
                // Float == treats 0f and -0f as equal, so switching between them sends nothing.
                // NaN never equals itself, so setting NaN writes to the device on every call.
                if (this._var1_var == value)
                    return;
                // With no device or no command object, the value changes only locally, and this
                // setter does not push it later.
                if (Device != null && Device.commands != null)
                    Device.commands.umsr_BlockSetBlockConfig((uint)(this.Id * 200 + 68), (uint)4, BitConverter.GetBytes(value));
                this._var1_var = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("var1_var"));
                return;
            }
        }
        /// <summary>
        /// Same pattern at offset 72; for Id 3 the address is 672.
        /// </summary>
        public float var2_var
        {
            get
            {
                return this._var2_var;
            }
            set
            {
                if (this._var2_var == value)
                    return;
                if (Device != null && Device.commands != null)
                    Device.commands.umsr_BlockSetBlockConfig((uint)(this.Id * 200 + 72), (uint)4, BitConverter.GetBytes(value));
                this._var2_var = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("var2_var"));
                return;
            }
        }
        public float var3_var
        {
            get
            {
                return this._var3_var;
            }
            set
            {
                if (this._var3_var == value)
                    return;
                if (Device != null && Device.commands != null)
                    Device.commands.umsr_BlockSetBlockConfig((uint)(this.Id * 200 + 76), (uint)4, BitConverter.GetBytes(value));
                this._var3_var = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("var3_var"));
                return;
            }
        }
        /// <summary>
        /// Offset 80; nothing here checks the value against max_var or the var values.
        /// </summary>
        public float min_var
        {
            get
            {
                return this._min_var;
            }
            set
            {
                if (this._min_var == value)
                    return;
                if (Device != null && Device.commands != null)
                    Device.commands.umsr_BlockSetBlockConfig((uint)(this.Id * 200 + 80), (uint)4, BitConverter.GetBytes(value));
                this._min_var = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("min_var"));
                return;
            }
        }
        /// <summary>
        /// Offset 84, same pattern as the other float setters.
        /// </summary>
        public float max_var
        {
            get
            {
                return this._max_var;
            }
            set
            {
                if (this._max_var == value)
                    return;
                if (Device != null && Device.commands != null)
                    Device.commands.umsr_BlockSetBlockConfig((uint)(this.Id * 200 + 84), (uint)4, BitConverter.GetBytes(value));
                this._max_var = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("max_var"));
                return;
            }
        }
        /// <summary>
        /// Int property at offset 88. It follows the float setters' pattern, with no NaN case.
        /// </summary>
        public int bg_color_var
        {
            get
            {
                return this._bg_color_var;
            }
            set
            {
                if (this._bg_color_var.Equals(value))
                    return;
                if (Device != null && Device.commands != null)
                    Device.commands.umsr_BlockSetBlockConfig((uint)(this.Id * 200 + 88), (uint)4, BitConverter.GetBytes(value));
                this._bg_color_var = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("bg_color_var"));
                return;
            }
        }
        /// <summary>
        /// Offset 92. The value is writable through this setter even though its internal variable
        /// description is marked not editable.
        /// </summary>
        public int bg_color_save_var
        {
            get
            {
                return this._bg_color_save_var;
            }
            set
            {
                if (this._bg_color_save_var.Equals(value))
                    return;
                if (Device != null && Device.commands != null)
                    Device.commands.umsr_BlockSetBlockConfig((uint)(this.Id * 200 + 92), (uint)4, BitConverter.GetBytes(value));
                this._bg_color_save_var = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("bg_color_save_var"));
                return;
            }
        }


        /// <summary>
        /// Rebuilds the input, output and internal variable arrays from the connection properties.
        /// Every input link is first reset to BlockId 0xff and ValSel 0, so calling this after
        /// InitBlockDetails drops the loaded links. The counts come out as 6 numeric inputs, 1
        /// digital input, 1 numeric output and 2 digital outputs.
        /// </summary>
        public void InitConnektionLists()
        {
            var inConnectionList = new List<umsrBlockConnection>();
            var outConnectionList = new List<umsrBlockConnection>();
            var internVariableList = new List<umsrInternVarDesc>();

            Visible_Connection.BlockId = 0xff;
            Visible_Connection.ValSel = 0;
            inConnectionList.Add(Visible_Connection);

            Var1_Connection.BlockId = 0xff;
            Var1_Connection.ValSel = 0;
            inConnectionList.Add(Var1_Connection);

            Var2_Connection.BlockId = 0xff;
            Var2_Connection.ValSel = 0;
            inConnectionList.Add(Var2_Connection);

            Var3_Connection.BlockId = 0xff;
            Var3_Connection.ValSel = 0;
            inConnectionList.Add(Var3_Connection);

            Min_Connection.BlockId = 0xff;
            Min_Connection.ValSel = 0;
            inConnectionList.Add(Min_Connection);

            Max_Connection.BlockId = 0xff;
            Max_Connection.ValSel = 0;
            inConnectionList.Add(Max_Connection);

            Bg_Color_Connection.BlockId = 0xff;
            Bg_Color_Connection.ValSel = 0;
            inConnectionList.Add(Bg_Color_Connection);


            outConnectionList.Add(Is_Visible_OutConnection);
            outConnectionList.Add(NotIs_Visible_Connection);
            outConnectionList.Add(Bg_Color_OutConnection);


            internVariableList.Add(Bg_Color_Save_InternVarDesc);


            // A connection counts as numeric when its DataType is anything but dig_type, so int
            // and float both count.
            this.NumericOutConnectionCount = outConnectionList.Where(b => b.DataType != BlockConnectionDataTyp.dig_type).Count();
            this.NumericInConnectionCout = inConnectionList.Where(b => b.DataType != BlockConnectionDataTyp.dig_type).Count();
            this.DigitalOutConnectionCount = outConnectionList.Where(b => b.DataType == BlockConnectionDataTyp.dig_type).Count();
            this.DigitalInConnectionCount = inConnectionList.Where(b => b.DataType == BlockConnectionDataTyp.dig_type).Count();
            foreach (umsrBlockConnection bc in inConnectionList) bc.parentblock = this;
            foreach (umsrBlockConnection bc in outConnectionList) bc.parentblock = this;

            // Each call builds new arrays. Arrays held elsewhere keep their old contents but share
            // the same connection objects, whose links were just reset.
            this.InConnectionList = inConnectionList.ToArray();
            this.OutConnectionList = outConnectionList.ToArray();
            this.InternVariableList = internVariableList.ToArray();
        }

        /// <summary>
        /// Reads an input as bool by InIndex selector. Selector 0 gives bit 0 of DigiStateIn; the
        /// others give true for any nonzero value, so 0.3f gives true. Unknown selectors return
        /// false and leave val unchanged.
        /// </summary>
        public override bool GetInConValue(int valsel, ref bool val)
        {
            switch (valsel)
            {
                case (0x0000):
                    val = ((DigiStateIn & 0x00000001) > 0) ? true : false;

                    return true;

                case (0x0001):
                    val = this.var1_var != 0 ? true : false;

                    return true;

                case (0x0002):
                    val = this.var2_var != 0 ? true : false;

                    return true;

                case (0x0003):
                    val = this.var3_var != 0 ? true : false;

                    return true;

                case (0x0004):
                    val = this.min_var != 0 ? true : false;

                    return true;

                case (0x0005):
                    val = this.max_var != 0 ? true : false;

                    return true;

                case (0x0006):
                    val = this.bg_color_var != 0 ? true : false;

                    return true;


                default:
                    return false;
            }
        }
        /// <summary>
        /// Casting a float to int truncates toward zero: 2.9f gives 2 and -2.9f gives -2. bg color
        /// is returned as stored.
        /// </summary>
        public override bool GetInConValue(int valsel, ref int val)
        {
            switch (valsel)
            {
                case (0x0000):
                    val = ((DigiStateIn & 0x00000001) > 0) ? 1 : 0;

                    return true;

                case (0x0001):
                    val = (int)this.var1_var;

                    return true;

                case (0x0002):
                    val = (int)this.var2_var;

                    return true;

                case (0x0003):
                    val = (int)this.var3_var;

                    return true;

                case (0x0004):
                    val = (int)this.min_var;

                    return true;

                case (0x0005):
                    val = (int)this.max_var;

                    return true;

                case (0x0006):
                    val = this.bg_color_var;

                    return true;


                default:
                    return false;
            }
        }
        /// <summary>
        /// bg color converts to float; ints above 2^24 may round, but 16777215 converts exactly.
        /// </summary>
        public override bool GetInConValue(int valsel, ref float val)
        {
            switch (valsel)
            {
                case (0x0000):
                    val = ((DigiStateIn & 0x00000001) > 0) ? 1.0f : 0.0f;

                    return true;

                case (0x0001):
                    val = (float)this.var1_var;

                    return true;

                case (0x0002):
                    val = (float)this.var2_var;

                    return true;

                case (0x0003):
                    val = (float)this.var3_var;

                    return true;

                case (0x0004):
                    val = (float)this.min_var;

                    return true;

                case (0x0005):
                    val = (float)this.max_var;

                    return true;

                case (0x0006):
                    val = (float)this.bg_color_var;

                    return true;


                default:
                    return false;
            }
        }

        /// <summary>
        /// Unknown selectors return 0.0, which callers cannot tell apart from a real zero, unlike
        /// the bool-returning overloads.
        /// </summary>
        public override double GetInConValue(int valsel)
        {
            switch (valsel)
            {
                case (0x0000):
                    if (((DigiStateIn & 0x00000001) > 0) == false) return 0.0;
                    else return 1.0;


                case (0x0001):
                    return (double)this.var1_var;


                case (0x0002):
                    return (double)this.var2_var;


                case (0x0003):
                    return (double)this.var3_var;


                case (0x0004):
                    return (double)this.min_var;


                case (0x0005):
                    return (double)this.max_var;


                case (0x0006):
                    return (double)this.bg_color_var;


                default:
                    return 0.0;
            }
        }

        /// <summary>
        /// Writes an input from a bool. Selector 0 sets or clears bit 0 of DigiStateIn locally
        /// only. Selectors 1 to 6 store 0 or 1 through the property setters, which may also send
        /// the value to the device. A true bg color therefore becomes 1, not 16777215.
        /// </summary>
        public override void SetInConValue(int valsel, bool val)
        {
            switch (valsel)
            {

                case (0x0000):
                    if (val == true)
                        DigiStateIn |= 0x0001;
                    else
                        DigiStateIn &= 0xfffe;


                    return;


                case (0x0001):
                    if (val == false)
                        var1_var = 0;
                    else
                        var1_var = 1;

                    return;


                case (0x0002):
                    if (val == false)
                        var2_var = 0;
                    else
                        var2_var = 1;

                    return;


                case (0x0003):
                    if (val == false)
                        var3_var = 0;
                    else
                        var3_var = 1;

                    return;


                case (0x0004):
                    if (val == false)
                        min_var = 0;
                    else
                        min_var = 1;

                    return;


                case (0x0005):
                    if (val == false)
                        max_var = 0;
                    else
                        max_var = 1;

                    return;


                case (0x0006):
                    if (val == false)
                        bg_color_var = 0;
                    else
                        bg_color_var = 1;

                    return;



                default:
                    return;
            }
        }
        /// <summary>
        /// Any nonzero int sets the visible bit. Values go through the setters, and converting int
        /// to float is exact only up to 2^24, so 16777217 is stored as 16777216.
        /// </summary>
        public override void SetInConValue(int valsel, int val)
        {
            switch (valsel)
            {

                case (0x0000):
                    if (val != 0)
                        DigiStateIn |= 0x0001;
                    else
                        DigiStateIn &= 0xfffe;


                    return;

                case (0x0001):
                    var1_var = val;


                    return;


                case (0x0002):
                    var2_var = val;


                    return;


                case (0x0003):
                    var3_var = val;


                    return;


                case (0x0004):
                    min_var = val;


                    return;


                case (0x0005):
                    max_var = val;


                    return;


                case (0x0006):
                    bg_color_var = val;


                    return;

                default:
                    return;
            }
        }
        /// <summary>
        /// For bg color the float is truncated toward zero, so 12.9f stores 12; the float values
        /// pass through unchanged.
        /// </summary>
        public override void SetInConValue(int valsel, float val)
        {
            switch (valsel)
            {

                case (0x0000):
                    if (val != 0)
                        DigiStateIn |= 0x0001;
                    else
                        DigiStateIn &= 0xfffe;


                    return;

                case (0x0001):
                    var1_var = (float)val;


                    return;


                case (0x0002):
                    var2_var = (float)val;


                    return;


                case (0x0003):
                    var3_var = (float)val;


                    return;


                case (0x0004):
                    min_var = (float)val;


                    return;


                case (0x0005):
                    max_var = (float)val;


                    return;


                case (0x0006):
                    bg_color_var = (int)val;


                    return;


                default:
                    return;
            }
        }

        /// <summary>
        /// Sends one input's current value to the device at Id * 200 plus its offset, for selectors
        /// 0 to 6; other selectors send nothing. It waits at most 1000 ms for the static
        /// DataUpdateLock shared by all blocks and silently returns if it cannot get it.
        /// Device.commands must be non-null, as the call below is made without a check.
        /// </summary>
        public override void WriteInValaue(int valsel)
        {
            byte[] bs = null;
            int offset = 0;

            if (Monitor.TryEnter(umsrBlock.DataUpdateLock, 1000) == false) return;
            try
            {
                switch (valsel)
                {
                    case (0x0000):
                        // Selector 0 sends the whole DigiStateIn word at DigiStateInAddrOffset,
                        // not just the visible bit.
                        bs = BitConverter.GetBytes(DigiStateIn);
                        offset = DigiStateInAddrOffset;
                        break;

                    case (0x0001):
                        bs = BitConverter.GetBytes(var1_var);
                        offset = var1_var_memaddr;
                        break;

                    case (0x0002):
                        bs = BitConverter.GetBytes(var2_var);
                        offset = var2_var_memaddr;
                        break;

                    case (0x0003):
                        bs = BitConverter.GetBytes(var3_var);
                        offset = var3_var_memaddr;
                        break;

                    case (0x0004):
                        bs = BitConverter.GetBytes(min_var);
                        offset = min_var_memaddr;
                        break;

                    case (0x0005):
                        bs = BitConverter.GetBytes(max_var);
                        offset = max_var_memaddr;
                        break;

                    case (0x0006):
                        bs = BitConverter.GetBytes(bg_color_var);
                        offset = bg_color_var_memaddr;
                        break;
                    default:
                        break;
                }



                // bs stays null when no selector matched, so nothing is sent. For the floats and
                // bg color, bs.Length is 4.
                if (bs != null) Device.commands.umsr_BlockSetBlockConfig((uint)(Id * 200 + offset), (uint)bs.Length, bs);
            }
            finally
            {
                // The lock is released only on the path where TryEnter succeeded, since the
                // failure case returned before the try block.
                Monitor.Exit(umsrBlock.DataUpdateLock);
            }

        }
        /// <summary>
        /// Reads outputs by ConID selector: 200 is the block Status, 0 is the is-visible bit of
        /// DigiStateOut, 0x10 is its inverse and 37 is bg color. Unknown selectors return false
        /// without touching val.
        /// </summary>
        public override bool GetConValue(int valsel, ref bool val)
        {
            switch (valsel)
            {
                case (200):
                    val = this.Status != 0 ? true : false;

                    return true;


                case (0x0000):
                    val = ((DigiStateOut & 0x00000001) > 0) ? true : false;

                    return true;

                case (0x0010):
                    val = ((DigiStateOut & 0x00000001) == 0) ? true : false;

                    return true;

                case (37):
                    val = this.bg_color_var != 0 ? true : false;

                    return true;

                default:
                    return false;
            }
        }
        /// <summary>
        /// Status and bg color are returned unchanged; the two visibility selectors map the bit to
        /// 1 or 0.
        /// </summary>
        public override bool GetConValue(int valsel, ref int val)
        {
            switch (valsel)
            {
                case (200):
                    val = this.Status;

                    return true;


                case (0x0000):
                    val = ((DigiStateOut & 0x00000001) > 0) ? 1 : 0;

                    return true;

                case (0x0010):
                    val = ((DigiStateOut & 0x00000001) == 0) ? 1 : 0;

                    return true;

                case (37):
                    val = this.bg_color_var;

                    return true;

                default:
                    return false;
            }
        }
        /// <summary>
        /// Float forms of the same four outputs. An int Status or bg color above 2^24 may round in
        /// the conversion.
        /// </summary>
        public override bool GetConValue(int valsel, ref float val)
        {
            switch (valsel)
            {
                case (200):
                    val = (float)this.Status;

                    return true;


                case (0x0000):
                    val = ((DigiStateOut & 0x00000001) > 0) ? 1.0f : 0.0f;

                    return true;

                case (0x0010):
                    val = ((DigiStateOut & 0x00000001) == 0) ? 1.0f : 0.0f;

                    return true;

                case (37):
                    val = (float)this.bg_color_var;

                    return true;

                default:
                    return false;
            }
        }
        /// <summary>
        /// Output types agree with the output connections and GetConValue. Status and bg color are
        /// int, both visibility outputs are digital, and anything else is No.
        /// </summary>
        public override BlockConnectionDataTyp GetOutConnectionDataTyp(int valsel)
        {
            switch (valsel)
            {
                case (200):
                    return BlockConnectionDataTyp.int_type;

                case (0x0000):
                    return BlockConnectionDataTyp.dig_type;
                case (0x0010):
                    return BlockConnectionDataTyp.dig_type;
                case (37):
                    return BlockConnectionDataTyp.int_type;

                default:
                    return BlockConnectionDataTyp.No;
            }
        }
        /// <summary>
        /// Input types by InIndex, matching the DataType of each input connection; unknown
        /// selectors give No.
        /// </summary>
        public override BlockConnectionDataTyp GetInConnectionDataTyp(int valsel)
        {
            switch (valsel)
            {
                case (0x0000):
                    return BlockConnectionDataTyp.dig_type;

                case (0x0001):
                    return BlockConnectionDataTyp.float_type;

                case (0x0002):
                    return BlockConnectionDataTyp.float_type;

                case (0x0003):
                    return BlockConnectionDataTyp.float_type;

                case (0x0004):
                    return BlockConnectionDataTyp.float_type;

                case (0x0005):
                    return BlockConnectionDataTyp.float_type;

                case (0x0006):
                    return BlockConnectionDataTyp.int_type;

                default:
                    return BlockConnectionDataTyp.No;
            }
        }


    }
}
