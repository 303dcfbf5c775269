/*
 * Models a display block that shows a text overlay on a device: it mirrors the block's variables,
 * which live in device memory at Id * 200 plus a fixed offset. InitBlockDetails decodes the full
 * detail image, including the three input links. BlockDataDetailsUpdate refreshes only the
 * variables and raises change events. GetBlockDetails encodes the same layout back, and the
 * property setters send single changed variables to the device through Device.commands. The
 * diagram reads and drives the connections by valsel number. A companion class packs priority and
 * text size into the block's Param bits.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using valleLia.umsrSystem;
using valleLia.Config;
using valleLia.Converter;
using valleLia.Resources;
using System.Numerics;

namespace valleLia.Blocks
{
    /// <summary>
    /// Block object for the message display function: it keeps local copies of the device block's
    /// variables and answers the diagram's connection queries by valsel: 0, 1 and 2 for inputs, and
    /// 0, 16 and 200 for outputs.
    /// </summary>
    public class umsrBlock_Display_Message : umsrBlock 
    {
        /// <summary>
        /// Offset of fg_color_var in the block's device memory; WriteInValaue adds it to Id * 200
        /// to form the write address, so Id 2 gives 468.
        /// </summary>
        public int fg_color_var_memaddr = 68;
        private int _fg_color_var; /* foreground(background) color */
        /// <summary>
        /// Starts as 0xffffff, the same value as the "16777215" default of Bg_Color_Connection and
        /// the value SetDefaults assigns.
        /// </summary>
        private int _bg_color_var = 0xffffff;
        /// <summary>
        /// Four bytes after the foreground color, because each color is an i32.
        /// </summary>
        public int bg_color_var_memaddr = 72;
        private int _bg_color_save_var; /* save parameter for checking changes */
        public int bg_color_save_var_memaddr = 76;
        private int _fg_color_save_var; /* save parameter for checking changes */
        public int fg_color_save_var_memaddr = 80;
        /// <summary>
        /// Held without its NUL terminator; the device slot is 80 bytes at offset 84, so the text
        /// ends at offset 164, where overlay_var begins.
        /// </summary>
        private string _message_var = "Message"; /*Text to be displayed. !!!only 79 chars allowed*/
        public int message_var_memaddr = 84;
        /// <summary>
        /// Overlay and label are 4-byte values at offsets 164 and 168, decoded as uint; the input
        /// links follow at 172.
        /// </summary>
        private uint _overlay_var; /*variable to alloc overlay. Is created once at block init */
        public int overlay_var_memaddr = 164;
        private uint _label_var; /*variable to alloc label. Is created once at block init */
        public int label_var_memaddr = 168;

        #region block detail lokal variables
        /// <summary>
        /// Turns the block's init status code into a resource string; codes 1 to 5 and 16 have
        /// texts specific to this block, and any other code gets the base class text.
        /// </summary>
        protected override string GetInitStatusDescription(byte code)
        {
            switch (code)
            {
                case 1: return API_Strings.BF_display__MESSAGE__Status_DISPLAY_NOT_READY;
                case 2: return API_Strings.BF_display__MESSAGE__Status_GUI_LOCK_TIMEOUT;
                case 3: return API_Strings.BF_display__MESSAGE__Status_OVERLAY_CREATE_FAILED;
                case 4: return API_Strings.BF_display__MESSAGE__Status_LABEL_CREATE_FAILED;
                case 5: return API_Strings.BF_display__MESSAGE__Status_PLATFORM_NOT_SUPPORTED;
                case 16:return API_Strings.BF_display__MESSAGE__Status_FUNCTION_UNAVAILABLE;
                default: return base.GetInitStatusDescription(code);
            }
        }
        #endregion

        #region public member  
        #region connections
        /// <summary>
        /// Digital input valsel 0 drives bit 0 of DigiStateIn, the variable at offset 60; its
        /// source link (BlockId, then ValSel) is stored at offset 172.
        /// </summary>
        public umsrBlockConnection Visible_Connection 
        { 
            get; 
            set;
        } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = valleLia.Resources.API_Strings.BF_display__MESSAGE__din__VISIBLE_Desc,
            BindingVar = "DigiStateIn_Bit0",
            BindingConnectionVar = "Visible_Connection",
            InIndex = 0,
            IsIn = true,
            Label = "visible",
            conection_mem_offset_addr = 172,
            var_mem_offset_addr = 60,
            ConID = 0,
        };
        /// <summary>
        /// Numeric input valsel 1, ConID 32, bound to fg_color_var at offset 68; no diagram line is
        /// drawn for it, and its link is stored at 174.
        /// </summary>
        public umsrBlockConnection Fg_Color_Connection 
        { 
            get; 
            set;
        } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.int_type,
            DefaultValue = "0",
            ShowDiagramLine = false,
            Desc = valleLia.Resources.API_Strings.BF_display__MESSAGE__nin__FG_COLOR__Desc,
            BindingVar = "fg_color_var",
            BindingConnectionVar = "Fg_Color_Connection",
            InIndex = 1,
            IsIn = true,
            Label = "fg color",
            conection_mem_offset_addr = 174,
            var_mem_offset_addr = 68,
            ConID = 32,
        };
        /// <summary>
        /// Numeric input valsel 2, ConID 33, bound to bg_color_var at offset 72; its link is stored
        /// at 176.
        /// </summary>
        public umsrBlockConnection Bg_Color_Connection 
        { 
            get; 
            set;
        } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.int_type,
            DefaultValue = "16777215",
            ShowDiagramLine = false,
            Desc = valleLia.Resources.API_Strings.BF_display__MESSAGE__nin__BG_COLOR__Desc,
            BindingVar = "bg_color_var",
            BindingConnectionVar = "Bg_Color_Connection",
            InIndex = 2,
            IsIn = true,
            Label = "bg color",
            conection_mem_offset_addr = 176,
            var_mem_offset_addr = 72,
            ConID = 33,
        };
        /// <summary>
        /// Digital output valsel 0 reads bit 0 of DigiStateOut; it has no link offset, since the
        /// block image carries links only for the three inputs.
        /// </summary>
        public umsrBlockConnection Is_Visible_OutConnection 
        { 
            get; 
            set;
        } =  new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = valleLia.Resources.API_Strings.BF_display__MESSAGE__dout__IS_VISIBLE_Desc,
            BindingVar = "DigiStateOut_Bit0",
            BindingConnectionVar = "Is_Visible_OutConnection",
            InIndex = 0,
            IsIn = false,
            Label = "is visible",
            var_mem_offset_addr = 60,
            ConID = 0,
        };
        /// <summary>
        /// Output valsel 16 is not a separate bit: GetConValue returns the inverse of bit 0 for it,
        /// so it always reads the opposite of Is_Visible_OutConnection.
        /// </summary>
        public umsrBlockConnection NotIs_Visible_Connection 
        { 
            get; 
            set;
        } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = "Inverted: " +valleLia.Resources.API_Strings.BF_display__MESSAGE__dout__IS_VISIBLE_Desc,
            ShowDiagramLine = false,
            IsNot = true,
            BindingVar = "DigiStateOut_Bit16",
            BindingConnectionVar = "NotIs_Visible_OutConnection",
            CanInSet = true, //Just for interne debug
            InIndex = 16,
            IsIn = false,
            Label = "",
            var_mem_offset_addr = 60,
            ConID = 16,
        };
        #endregion
        #region interne variables for debug
        /// <summary>
        /// Debug view of bg_color_save_var, marked not editable; Fg_Color_Save_InternVarDesc below
        /// is the same view for the foreground save value.
        /// </summary>
        public umsrInternVarDesc Bg_Color_Save_InternVarDesc 
        { 
            get; 
            set;
        } = new umsrInternVarDesc
        {
            DataType = BlockConnectionDataTyp.int_type,
            DefaultValue = "0",
            BindingConnectionVar = "Bg_Color_Save_InternVarDesc",
            Desc = "Intern gespeicherter letzter Farbwert zur Erkennung von Änderungen; wird von der Displayfunktion verwaltet.",
            BindingVar = "bg_color_save_var",
            CanEdit = false,
            Label = "bg color save",
        };
        public umsrInternVarDesc Fg_Color_Save_InternVarDesc 
        { 
            get; 
            set;
        } = new umsrInternVarDesc
        {
            DataType = BlockConnectionDataTyp.int_type,
            DefaultValue = "0",
            BindingConnectionVar = "Fg_Color_Save_InternVarDesc",
            Desc = "Intern gespeicherter letzter Farbwert zur Erkennung von Änderungen; wird von der Displayfunktion verwaltet.",
            BindingVar = "fg_color_save_var",
            CanEdit = false,
            Label = "fg color save",
        };
        /// <summary>
        /// The only editable internal variable, typed as an 80-byte text to match the device slot
        /// that the message_var setter fills.
        /// </summary>
        public umsrInternVarDesc Message_InternVarDesc 
        { 
            get; 
            set;
        } = new umsrInternVarDesc
        {
            DataType = BlockConnectionDataTyp.text_type_80,
            DefaultValue = "0",
            BindingConnectionVar = "Message_InternVarDesc",
            Desc = valleLia.Resources.API_Strings.BF_display__MESSAGE__setting__MESSAGE__Desc,

            BindingVar = "message_var",
            CanEdit = true,
            Label = "Message",
        };
        /// <summary>
        /// Overlay and label are shown as pointer-typed values and marked not editable; their
        /// values are decoded from the block image like the other variables.
        /// </summary>
        public umsrInternVarDesc Overlay_InternVarDesc 
        { 
            get; 
            set;
        } = new umsrInternVarDesc
        {
            DataType = BlockConnectionDataTyp.void_ptr_typ,
            DefaultValue = "0",
            BindingConnectionVar = "Overlay_InternVarDesc",
            Desc = "Interner LVGL-Zeiger auf das Meldungs-Overlay; wird von Init/Free verwaltet.",
            BindingVar = "overlay_var",
            CanEdit = false,
            Label = "overlay",
        };
        public umsrInternVarDesc Label_InternVarDesc 
        { 
            get; 
            set;
        } = new umsrInternVarDesc
        {
            DataType = BlockConnectionDataTyp.void_ptr_typ,
            DefaultValue = "0",
            BindingConnectionVar = "Label_InternVarDesc",
            Desc = "Interner LVGL-Zeiger auf das Textlabel des Overlays; wird von Init/Free verwaltet.",
            BindingVar = "label_var",
            CanEdit = false,
            Label = "label",
        };
        #endregion
        #endregion


        #region  constructors
        /// <summary>
        /// Builds a block with defaults only; Id keeps whatever value the base class gives it.
        /// </summary>
        public umsrBlock_Display_Message(umsrDevice dev) : base(dev)
        {
            SetDefaults();
        }

        /// <summary>
        /// Id is set before SetDefaults, so any device writes made by the property setters inside
        /// SetDefaults go to Id * 200 + offset for this Id; the given ExtCode is applied
        /// afterwards.
        /// </summary>
        public umsrBlock_Display_Message(umsrDevice dev, byte id, int ExtCode = 0) : base(dev)
        {
            Id = id;
            SetDefaults();

            MetaInfo.ExtCode = ExtCode;
            InitByExtCode();
        }
        /// <summary>
        /// SetDefaults has to run before BlockInit: run afterwards, it would reset the variables to
        /// defaults and the input links to 0xff, discarding what BlockInit set from ba.
        /// </summary>
        public umsrBlock_Display_Message(umsrDevice dev, byte id, byte[] ba) : base(dev)
        {
            Id = id;
            SetDefaults();
            BlockInit(id, ba);
            InitByExtCode();
        }
        #endregion

        #region Methodes

        /// <summary>
        /// Resets every fixed attribute and variable to the block's starting state, then rebuilds
        /// the connection lists.
        /// </summary>
        public override void SetDefaults()
        {
            /*Fixed information */
            DataLength = 112;
            BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_DISPLAY;
            BlockName = API_Strings.BFGroup__display__Name;
            BlockLabel = "disp";
            BlockDesc = API_Strings.BFGroup__display__Desc;

            FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_DISPLAY_MESSAGE;
            Name = valleLia.Resources.API_Strings.BF_display__MESSAGE__Name;
            Desc = valleLia.Resources.API_Strings.BF_display__MESSAGE__Desc;
            Label = "msg";
            SymbolFile = "block_image/display_msg.png";
            SymbolFileOrg = "block_image/display_msg.png";
            ValueVataTyp = 0;

            MetaInfo.Format=0;
            MetaInfo.Name = valleLia.Resources.API_Strings.BF_display__MESSAGE__DefaultName;
            MetaInfo.PosX = 0;
            MetaInfo.PosY = 0;
            MetaInfo.ImgAlt = 0;
            MetaInfo.SizeY = 100;
            MetaInfo.Unit = "";
            MetaInfo.Setting = 65535;

            // ParamBitField is created once and reused; it must exist before Param is cleared, so
            // that AllPropertychanged can tell bound views that Priority and Text_Size are back to
            // 0.
            if (ParamBitField == null) { ParamBitField = new Param_Display_MessageClass(this); }
            Param = 0;
            ParamBitField?.AllPropertychanged();
            /*variable default set */
            DigiStateIn = 0;
            DigiStateIn = 0;
            // The variables are set through their properties, so each value that differs from the
            // current one is also written to the device when Device and its commands are set.
            fg_color_var = 0;
            bg_color_var = 0xffffff;
            bg_color_save_var = 0;
            fg_color_save_var = 0;
            message_var = "Message";
            overlay_var = 0;
            label_var = 0;


            // Rebuilding the lists also resets the three input links to BlockId 0xff and ValSel 0.
            InitConnektionLists();
            InitByExtCode();
        }
        /// <summary>
        /// Decodes the detail image from pos and leaves pos just past the last link, so an entry
        /// pos of 10 ends at 120. BitConverter uses host byte order, so the image has to be in the
        /// same order.
        /// </summary>
        public override void InitBlockDetails(byte id, byte[] ba, ref int pos)
        {
            // Field order and sizes must match the device block layout: four i32, an 80-byte text,
            // two u32, then three 2-byte links (110 bytes).
            _fg_color_var = BitConverter.ToInt32(ba, pos); /*i32 fg_color_var*/
            pos += 4;
            _bg_color_var = BitConverter.ToInt32(ba, pos); /*i32 bg_color_var*/
            pos += 4;
            _bg_color_save_var = BitConverter.ToInt32(ba, pos); /*i32 bg_color_save_var*/
            pos += 4;
            _fg_color_save_var = BitConverter.ToInt32(ba, pos); /*i32 fg_color_save_var*/
            pos += 4;
            _message_var =Encoding.UTF8.GetString(ba, pos, 80);/*s32 message_var[80] Text to be displayed. !!!only 79 chars allowed*/
            // The whole 80-byte slot is decoded and then cut at the first NUL, so bytes after the
            // terminator are dropped; a slot without any NUL keeps all of its decoded text.
            _message_var = _message_var.Split('\0')[0];
            pos += 80;
            _overlay_var = BitConverter.ToUInt32(ba, pos); /*size_t overlay_var*/
            pos += 4;
            _label_var = BitConverter.ToUInt32(ba, pos); /*size_t label_var*/
            pos += 4;
            /*connections*/

            Visible_Connection.BlockId = ba[pos+0];
            Visible_Connection.ValSel = ba[pos+1];
            pos += 2;

            Fg_Color_Connection.BlockId = ba[pos+0];
            Fg_Color_Connection.ValSel = ba[pos+1];
            pos += 2;

            Bg_Color_Connection.BlockId = ba[pos+0];
            Bg_Color_Connection.ValSel = ba[pos+1];
            pos += 2;

        }

        /// <summary>
        /// Reads the variables in the same layout as InitBlockDetails but stops before the links,
        /// so pos advances by 104 bytes. It writes the backing fields directly, so nothing goes
        /// back to the device, and it raises PropertyChanged only for fields whose value changed.
        /// </summary>
        public override void BlockDataDetailsUpdate(byte[] ba, ref int pos)
        {
            int ival = 0;
            uint uval = 0;

            String buffstr;
            int mpos = -1;

            ival = BitConverter.ToInt32(ba, pos); /*i32 fg_color_var*/
            pos += 4;
            if (_fg_color_var != ival)
            {
                _fg_color_var = ival;
                OnPropertyChanged(new PropertyChangedEventArgs("fg_color_var"));
            }

            ival = BitConverter.ToInt32(ba, pos); /*i32 bg_color_var*/
            pos += 4;
            if (_bg_color_var != ival)
            {
                _bg_color_var = ival;
                OnPropertyChanged(new PropertyChangedEventArgs("bg_color_var"));
            }

            ival = BitConverter.ToInt32(ba, pos); /*i32 bg_color_save_var*/
            pos += 4;
            if (_bg_color_save_var != ival)
            {
                _bg_color_save_var = ival;
                OnPropertyChanged(new PropertyChangedEventArgs("bg_color_save_var"));
            }

            ival = BitConverter.ToInt32(ba, pos); /*i32 fg_color_save_var*/
            pos += 4;
            if (_fg_color_save_var != ival)
            {
                _fg_color_save_var = ival;
                OnPropertyChanged(new PropertyChangedEventArgs("fg_color_save_var"));
            }

            buffstr = Encoding.UTF8.GetString(ba, pos, 80);/*s32 message_var[80] Text to be displayed. !!!only 79 chars allowed*/
            pos += 80;
            // The text is cut at the first NUL before the comparison, so a zero-padded slot
            // holding the same text compares equal and raises no event.
            mpos = buffstr.IndexOf('\0');
            if (mpos >= 0)
            {
                buffstr = buffstr.Substring(0, mpos);
            }
            if (_message_var != buffstr)
            {
                _message_var = buffstr.Replace("\0", "");
                OnPropertyChanged(new PropertyChangedEventArgs("message_var"));
            }

            // Overlay and label are compared as unsigned values, the same type InitBlockDetails
            // decodes them as.
            uval = BitConverter.ToUInt32(ba, pos); /*size_t overlay_var*/
            pos += 4;
            if (_overlay_var != uval)
            {
                _overlay_var = uval;
                OnPropertyChanged(new PropertyChangedEventArgs("overlay_var"));
            }

            uval = BitConverter.ToUInt32(ba, pos); /*size_t label_var*/
            pos += 4;
            if (_label_var != uval)
            {
                _label_var = uval;
                OnPropertyChanged(new PropertyChangedEventArgs("label_var"));
            }

            /* connection no changed*/
        }

        /// <summary>
        /// Encodes the block in the order InitBlockDetails reads it: four i32, the 80-byte text
        /// slot, two u32 and three links; pos ends 110 bytes further on.
        /// </summary>
        public override void GetBlockDetails(byte id, byte[] ba, ref int pos)
        {
            byte[] value;

            value = BitConverter.GetBytes(fg_color_var); /*i32 fg_color_var*/
            Buffer.BlockCopy(value, 0, ba, pos, value.Length);
            pos += 4;

            value = BitConverter.GetBytes(bg_color_var); /*i32 bg_color_var*/
            Buffer.BlockCopy(value, 0, ba, pos, value.Length);
            pos += 4;

            value = BitConverter.GetBytes(bg_color_save_var); /*i32 bg_color_save_var*/
            Buffer.BlockCopy(value, 0, ba, pos, value.Length);
            pos += 4;

            value = BitConverter.GetBytes(fg_color_save_var); /*i32 fg_color_save_var*/
            Buffer.BlockCopy(value, 0, ba, pos, value.Length);
            pos += 4;

            // Only the text's UTF-8 bytes are copied, capped at 80, and the slot bytes after the
            // text are not written here; pos still moves by the full 80.
            value = Encoding.UTF8.GetBytes(message_var); /*s32 message_var[80] Text to be displayed. !!!only 79 chars allowed*/
            int ml = value.Length;
            if (ml > (80)) { ml = (80); }
            Buffer.BlockCopy(value, 0, ba, pos, ml);
            pos += 80;

            value = BitConverter.GetBytes(overlay_var); /*size_t overlay_var*/
            Buffer.BlockCopy(value, 0, ba, pos, value.Length);
            pos += 4;

            value = BitConverter.GetBytes(label_var); /*size_t label_var*/
            Buffer.BlockCopy(value, 0, ba, pos, value.Length);
            pos += 4;

            /*connections*/
            ba[pos+0] = Visible_Connection.BlockId;
            ba[pos+1] = Visible_Connection.ValSel;
            pos += 2;

            ba[pos+0] = Fg_Color_Connection.BlockId;
            ba[pos+1] = Fg_Color_Connection.ValSel;
            pos += 2;

            ba[pos+0] = Bg_Color_Connection.BlockId;
            ba[pos+1] = Bg_Color_Connection.ValSel;
            pos += 2;

        }
        #endregion

        #region Properties for diagram
        /// <summary>
        /// Diagram view of bit 0 of DigiStateIn; the setter changes only that bit and raises the
        /// notification only when the bit actually flips.
        /// </summary>
        public bool digin_Visible
        {
            get
            {
                return (DigiStateIn & 0x0001) != 0;
            }
            set
            {
                bool cVisible = (this.DigiStateIn & 0x0001) != 0;
                if (value != cVisible)
                {
                    if (value)
                    {
                        this.DigiStateIn |= 0x0001;
                    }
                    else
                    {
                        this.DigiStateIn &= (0xfffe);
                    }
                    OnPropertyChanged("digin_Visible");
                }
            }
        }
        /// <summary>
        /// Read-only view of bit 0 of DigiStateOut; no setter exists for it here.
        /// </summary>
        public bool digout_Is_Visible
        {
            get
            {
                return (DigiStateOut & 0x0001) != 0;
            }
        }

        #endregion

        #region  Properties for Variables 
        /// <summary>
        /// All variable properties follow this pattern: return if the value is unchanged, send the
        /// new value to Id * 200 + offset when a device is attached, then update the local copy and
        /// notify. With no device, only the local copy changes.
        /// </summary>
        public int fg_color_var
        {
            get
            {
                return _fg_color_var;
            }
            set
            {
                if (_fg_color_var == value) { return; }
                if (Device != null && Device.commands != null)
                {
                    Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 68u, 4, BitConverter.GetBytes(value));/* (Id * 200) + offset of variable*/
                }
                _fg_color_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("fg_color_var"));
            }
        }
        public int bg_color_var
        {
            get
            {
                return _bg_color_var;
            }
            set
            {
                if (_bg_color_var == value) { return; }
                if (Device != null && Device.commands != null)
                {
                    Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 72u, 4, BitConverter.GetBytes(value));/* (Id * 200) + offset of variable*/
                }
                _bg_color_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("bg_color_var"));
            }
        }
        public int bg_color_save_var
        {
            get
            {
                return _bg_color_save_var;
            }
            set
            {
                if (_bg_color_save_var == value) { return; }
                if (Device != null && Device.commands != null)
                {
                    Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 76u, 4, BitConverter.GetBytes(value));/* (Id * 200) + offset of variable*/
                }
                _bg_color_save_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("bg_color_save_var"));
            }
        }
        public int fg_color_save_var
        {
            get
            {
                return _fg_color_save_var;
            }
            set
            {
                if (_fg_color_save_var == value) { return; }
                if (Device != null && Device.commands != null)
                {
                    Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 80u, 4, BitConverter.GetBytes(value));/* (Id * 200) + offset of variable*/
                }
                _fg_color_save_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("fg_color_save_var"));
            }
        }
        /// <summary>
        /// Strips NULs, sends a NUL-terminated payload of at most 80 bytes to offset 84 and stores
        /// the text without the terminator.
        /// </summary>
        public string message_var
        {
            get
            {
                return _message_var;
            }
            set
            {
                // The early return compares the raw value, so a value that differs from the stored
                // text only by NUL characters still goes through and is stored without them.
                if (_message_var == value) { return; }

                if (Device != null && Device.commands != null)
                {
                    value = value.Replace("\0", "");
                    int b = 80;
                    // Short text gets one NUL added and only its UTF-8 length+1 bytes are sent.
                    // Example: "Hello" becomes 6 bytes and b = 6.
                    if (b > Encoding.UTF8.GetByteCount(value))
                    {
                        value = value + "\0";//place a null
                        // b counts the UTF-8 bytes of the payload below.
                        b = Encoding.UTF8.GetByteCount(value);//and trim
                    }
                    else
                    {
                        // Text of 80 or more bytes is cut to at most 79 bytes so that the NUL fits
                        // within the 80 slots.
                        while (Encoding.UTF8.GetByteCount(value) > 79) value = value.Substring(0, value.Length - 1);
                        // The trim loop removes one character at a time from the end, so 85 ASCII
                        // characters shrink to 79, and the NUL then makes b = 80.
                        value = value + "\0";//Get possible text until null
                        b = Encoding.UTF8.GetByteCount(value);
                    }
                    Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 84u, (uint)b, Encoding.UTF8.GetBytes(value));/* (Id * 200) + offset of variable*/
                    // The NUL is removed again, so the stored text and the device slot differ only
                    // by the terminator; with no device attached, the text is stored as given,
                    // neither stripped nor shortened.
                    value = value.Replace("\0", "");
                }

                _message_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("message_var"));
            }
        }
        /// <summary>
        /// 4-byte handle at offset 164; label_var below uses offset 168.
        /// </summary>
        public uint overlay_var
        {
            get
            {
                return _overlay_var;
            }
            set
            {
                if (_overlay_var == value) { return; }
                if (Device != null && Device.commands != null)
                {
                    Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 164u, 4, BitConverter.GetBytes(value));/* (Id * 200) + offset of variable*/
                }
                _overlay_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("overlay_var"));
            }
        }
        public uint label_var
        {
            get
            {
                return _label_var;
            }
            set
            {
                if (_label_var == value) { return; }
                if (Device != null && Device.commands != null)
                {
                    Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 168u, 4, BitConverter.GetBytes(value));/* (Id * 200) + offset of variable*/
                }
                _label_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("label_var"));
            }
        }
        #endregion

        #region < get or set numeric value to/from diagram form >
        /// <summary>
        /// Gathers the connection and internal variable descriptors into the arrays the diagram
        /// uses and sets parentblock on every connection, but not on the internal variable
        /// descriptors. The shown descriptors give 2 numeric inputs, 1 digital input, 2 digital
        /// outputs and 0 numeric outputs.
        /// </summary>
        public void InitConnektionLists()
        {
            List<umsrBlockConnection> initcons = new List<umsrBlockConnection>();
            List<umsrBlockConnection> outcons = new List<umsrBlockConnection>();
            List<umsrInternVarDesc> intervals = new List<umsrInternVarDesc>();

            Visible_Connection.BlockId = 0xff;
            Visible_Connection.ValSel = 0;
            initcons.Add(Visible_Connection);
            Fg_Color_Connection.BlockId = 0xff;
            Fg_Color_Connection.ValSel = 0;
            initcons.Add(Fg_Color_Connection);
            Bg_Color_Connection.BlockId = 0xff;
            Bg_Color_Connection.ValSel = 0;
            initcons.Add(Bg_Color_Connection);

            outcons.Add(Is_Visible_OutConnection);
            outcons.Add(NotIs_Visible_Connection);

            intervals.Add(Bg_Color_Save_InternVarDesc);
            intervals.Add(Fg_Color_Save_InternVarDesc);
            intervals.Add(Message_InternVarDesc);
            intervals.Add(Overlay_InternVarDesc);
            intervals.Add(Label_InternVarDesc);

            //Counter
            NumericOutConnectionCount = outcons.Where(b => b.DataType != BlockConnectionDataTyp.dig_type).Count();
            NumericInConnectionCout = initcons.Where(b => b.DataType != BlockConnectionDataTyp.dig_type).Count();
            DigitalOutConnectionCount = outcons.Where(b => b.DataType == BlockConnectionDataTyp.dig_type).Count();
            DigitalInConnectionCount = initcons.Where(b => b.DataType == BlockConnectionDataTyp.dig_type).Count();

            foreach (umsrBlockConnection bc in initcons)
            {
                bc.parentblock = this;
            }
            foreach (umsrBlockConnection bc in outcons)
            {
                bc.parentblock = this;
            }
            //array
            InConnectionList = initcons.ToArray();
            OutConnectionList = outcons.ToArray();
            InternVariableList = intervals.ToArray();
        }
        /// <summary>
        /// valsel 0 reads bit 0 of DigiStateIn; 1 and 2 are true for any nonzero color, so the
        /// default bg color 0xffffff reads as true. Any other valsel returns false and leaves val
        /// untouched.
        /// </summary>
        public override bool GetInConValue(int valsel, ref bool val)
        {
            switch (valsel)
            {
                case 0: /*DigiStateIn_Bit0 */
                    val = (DigiStateIn & 0x0001) != 0;
                    return true;
                case 1: /*fg_color_var */
                    val = (fg_color_var != 0);
                    return true;
                case 2: /*bg_color_var */
                    val = (bg_color_var != 0);
                    return true;
            }
            return false;
        }
        /// <summary>
        /// The integer read returns the colors unchanged and the visible bit as 0 or 1.
        /// </summary>
        public override bool GetInConValue(int valsel, ref int val)
        {
            switch (valsel)
            {
                case 0: /*DigiStateIn_Bit0*/
                    val = ((DigiStateIn & 0x0001) != 0 ? 1 : 0);
                    return true;
                case 1: /*fg_color_var */
                    val = fg_color_var;
                    return true;
                case 2: /*bg_color_var */
                    val =bg_color_var ;
                    return true;
            }
            return false;
        }
        /// <summary>
        /// The colors are cast to float; a 24-bit color such as 0xffffff stays exact, since float
        /// holds every integer up to 2^24 exactly.
        /// </summary>
        public override bool GetInConValue(int valsel, ref float val)
        {
            switch (valsel)
            {
                case 0: /*DigiStateIn_Bit0*/
                    val = ((DigiStateIn & 0x0001) != 0 ? 1f : 0f);
                    return true;
                case 1: /*fg_color_var */
                    val = (float)fg_color_var;
                    return true;
                case 2: /*bg_color_var */
                    val = (float)bg_color_var;
                    return true;
            }
            return false;
        }
        /// <summary>
        /// Unlike the ref overloads, an unknown valsel gives 0.0 rather than a false result, so a
        /// caller cannot tell it apart from a real zero.
        /// </summary>
        public override double GetInConValue(int valsel)
        {
            switch (valsel)
            {
            case 0: /*DigiStateIn_Bit0*/
                if ((DigiStateIn & 1) == 0)
                {
                    return 0.0;
                }
                return 1.0;
            case 1: /*fg_color_var */
                return fg_color_var;
            case 2: /*bg_color_var */
                return bg_color_var;
            default:
                return 0.0;
            }
        }
        /// <summary>
        /// Colors get 1 or 0 through their properties and so reach the device when one is attached;
        /// valsel 0 only changes DigiStateIn, and this method sends nothing for it itself.
        /// </summary>
        public override void SetInConValue(int valsel, bool val)
        {
            switch (valsel)
            {
                case 0: /*DigiStateIn_Bit0 */
                    if (val)
                    {
                        this.DigiStateIn |= 0x0001;
                    }
                    else
                    {
                        this.DigiStateIn &= (0xfffe);
                    }
                    break;
                case 1: /*fg_color_var */
                    fg_color_var = (val? 1 : 0); /*set interne variable and write back to hardware*/
                    break;
                case 2: /*bg_color_var */
                    bg_color_var = (val ? 1 : 0); /*set interne variable and write back to hardware*/
                    break;
            }
        }
        /// <summary>
        /// Any nonzero int sets the visible bit, and zero clears it; the colors take the value as
        /// is.
        /// </summary>
        public override void SetInConValue(int valsel, int val)
        {
            switch (valsel)
            {
                case 0: /*DigiStateIn_Bit0 */
                    if (val != 0)
                    {
                        this.DigiStateIn |= 0x0001;
                    }
                    else
                    {
                        this.DigiStateIn &= (0xfffe);
                    }
                    break;
                case 1: /*fg_color_var */
                    fg_color_var = val; /*set interne variable and write back to hardware*/
                    break;
                case 2: /*bg_color_var */
                    bg_color_var = val; /*set interne variable and write back to hardware*/
                    break;
            }
        }
        /// <summary>
        /// Casting to int truncates toward zero, so 2.9f becomes 2 and -1.5f becomes -1; for valsel
        /// 0, any nonzero float, including 0.1f, sets the bit.
        /// </summary>
        public override void SetInConValue(int valsel, float val)
        {
            switch (valsel)
            {
                case 0: /*DigiStateIn_Bit0 */
                    if (val != 0.0f)
                    {
                        this.DigiStateIn |= 0x0001;
                    }
                    else
                    {
                        this.DigiStateIn &= (0xfffe);
                    }
                    break;
                case 1: /*fg_color_var */
                    fg_color_var = (int)val; /*set interne variable and write back to hardware*/
                    break;
                case 2: /*bg_color_var */
                    bg_color_var = (int)val; /*set interne variable and write back to hardware*/
                    break;
            }
        }
        /// <summary>
        /// Sends one input's current value to the device at Id * 200 + offset while holding the
        /// shared DataUpdateLock. If the lock is not free within 1000 ms, the write is dropped
        /// without notice, and an unknown valsel writes nothing.
        /// </summary>
        public override void WriteInValaue(int valsel)
        {
            if (!System.Threading.Monitor.TryEnter(umsrBlock.DataUpdateLock, 1000))
            {
                return;
            }
            try
            {
                byte[] buffer = null;
                int addr = 0;
                switch (valsel)
                {
                    case 0: /*DigiStateIn_Bit0 */
                        buffer = BitConverter.GetBytes(DigiStateIn);
                        addr = DigiStateInAddrOffset;
                        break;
                    case 1: /*fg_color_var */
                        buffer = BitConverter.GetBytes(fg_color_var);
                        addr = fg_color_var_memaddr;
                        break;
                    case 2: /*bg_color_var */
                        buffer = BitConverter.GetBytes(bg_color_var);
                        addr = bg_color_var_memaddr;
                        break;
                }
                if (buffer != null)
                {
                    // The length follows the value's type: 4 bytes for the int colors, and for
                    // DigiStateIn whatever size BitConverter produces for its type.
                    Device.commands.umsr_BlockSetBlockConfig(Id * 200u + (uint)addr, (uint)buffer.Length, buffer);
                }
            }
            finally
            {
                // Exit sits in finally, so the lock is released even when the device command
                // throws.
                System.Threading.Monitor.Exit(umsrBlock.DataUpdateLock);
            }
        }
        /// <summary>
        /// valsel 16 is the inverse of bit 0, not bit 16; valsel 200 reports the block Status as
        /// true when it is nonzero; any other valsel returns false.
        /// </summary>
        public override bool GetConValue(int valsel, ref bool val)
        {
            switch (valsel)
            {
                case 0: /*DigiStateOut_Bit0 */
                    val = (DigiStateOut & 0x0001) != 0;
                    return true;
                case 16: /*DigiStateOut_Bit*/
                    val = (DigiStateOut & 0x0001) == 0;
                    return true;
                case 200: /*interne, Blockstatus*/
                    val = (this.Status != 0);
                    return true;
            }
            return false;
        }
        /// <summary>
        /// Same mapping as the bool form, except that valsel 200 returns Status as is rather than a
        /// 0/1 flag.
        /// </summary>
        public override bool GetConValue(int valsel, ref int val)
        {
            switch (valsel)
            {
                case 0: /*DigiStateOut_Bit0 */
                    val = ((DigiStateOut & 0x0001) != 0 ? 1 : 0);
                    return true;
                case 16: /*DigiStateOut_Bit  */
                    val = ((DigiStateOut & 0x0001) == 0 ? 1 : 0);
                    return true;
                case 200: /*interne; Blockstatus*/
                    val = (this.Status);
                    return true;
            }
            return false;
        }
        /// <summary>
        /// Float form of the same mapping, with Status cast to float.
        /// </summary>
        public override bool GetConValue(int valsel, ref float val)
        {
            switch (valsel)
            {
                case 0: /*DigiStateOut_Bit0 */
                    val = ((DigiStateOut & 0x0001) != 0 ? 1f : 0f);
                    return true;
                case 16: /*DigiStateOut_Bit  */
                    val = ((DigiStateOut & 0x0001) == 0 ? 1f : 0f);
                    return true;
                case 200: /*interne, Blockstatus*/
                    val = (float)(this.Status);
                    return true;
            }
            return false;
        }
        /*returns the current BlockConnectionDataTyp for an connection by numeric valsel*/
        public override BlockConnectionDataTyp GetOutConnectionDataTyp(int valsel)
        {
            // The types match the valsel cases of GetConValue; any other valsel yields No.
            switch (valsel)
            {
                case 0: /*DigiStateOut_Bit0 */
                    return BlockConnectionDataTyp.dig_type;
                case 16: /*DigiStateOut_Bit  */
                    return BlockConnectionDataTyp.dig_type;
                case 200: /*interne; Blockstatus*/
                    return BlockConnectionDataTyp.int_type;
            }
            return BlockConnectionDataTyp.No;
        }
        /*returns the current BlockConnectionDataTyp for an connection by numeric valsel*/
        public override BlockConnectionDataTyp GetInConnectionDataTyp(int valsel)
        {
            // The types match the valsel cases of GetInConValue, with two int inputs for the
            // colors; any other valsel yields No.
            switch (valsel)
            {
                case 0: /*DigiStateIn_Bit0 */
                    return BlockConnectionDataTyp.dig_type;
                case 1: /*fg_color_var */
                    return BlockConnectionDataTyp.int_type;
                case 2: /*bg_color_var */
                    return BlockConnectionDataTyp.int_type;
            }
            return BlockConnectionDataTyp.No;
        }
        #endregion
    }
    #region Paramclass
    /// <summary>
    /// Bit-field view of the owning block's Param: bits 0–1 hold Priority and bits 2–3 hold
    /// Text_Size, and each setter writes through to Param and then calls WriteParam.
    /// </summary>
    public class Param_Display_MessageClass : umsrBitField
    {
        private umsrBlock parentblock;

        #region enums

        /// <summary>
        /// The enum values are the raw 2-bit codes stored in Param.
        /// </summary>
        [TypeConverter(typeof(EnumDescriptionTypeConverter))]
        public enum Priority_value
        {
            [Description("Status")]
            Priority_Status = 0,
            [Description("Message")]
            Priority_Message = 1,
            [Description("Error")]
            Priority_Error = 2

        }
        [TypeConverter(typeof(EnumDescriptionTypeConverter))]
        public enum Text_Size_value
        {
            [Description("smale")]
            Text_Size_smale = 0,
            [Description("normal")]
            Text_Size_normal = 1,
            [Description("big")]
            Text_Size_big = 2

        }
        #endregion
        /// <summary>
        /// Keeps only the owning block; all state lives in that block's Param.
        /// </summary>
        public Param_Display_MessageClass(umsrBlock block)
        {
            /*Bitmap = 0b0000_0011; Priority*/
            /*Bitmap = 0b0000_1100; Text_Size*/

            parentblock = block;
        }
        #region bit properties
        [Description("Legt die Position des Overlays fest: Status unten, Message oben, Error mittig.")]
        [DefaultValue(Param_Display_MessageClass.Priority_value.Priority_Status)]
        [Category("Parameter")]
        public Priority_value Priority
            /*Bitmap = 0b00000011;//Priority*/
        {
            get
            {
                // Param 0b0000_0110 gives Priority 2 (Error) here and Text_Size 1 (normal).
                return (Priority_value)((parentblock.Param) & 0x03);
            }
            set
            {
                // Clears bits 0–1 and ORs in the new code, leaving Text_Size alone: Param 0b0110
                // set to Message becomes 0b0101. The notification is raised before WriteParam is
                // called.
                byte v = (byte)(((byte)value) & 0x03);
                parentblock.Param &= (byte)(0b11111100);
                parentblock.Param = (byte)(parentblock.Param | v);
                OnPropertyChanged("Priority");
                parentblock.WriteParam();
            }
        }
        [Description("Wählt die Schriftgröße des Meldungstextes.")]
        [DefaultValue(Param_Display_MessageClass.Text_Size_value.Text_Size_smale)]
        [Category("Parameter")]
        public Text_Size_value Text_Size
            /*Bitmap = 0b00001100;//Text_Size*/
        {
            get
            {
                // Masks bits 2–3 and then shifts them down, so Param 0b1000 gives 2 (big).
                return (Text_Size_value)((parentblock.Param & 0b0000_1100) >> 2);
            }
            set
            {
                // Shifts the code into bits 2–3 and masks it, so a value above 3 cannot spill into
                // the Priority bits.
                byte v = (byte)((((byte)value) << 2) & 0b0000_1100);
                parentblock.Param &= (byte)(0b11110011);
                parentblock.Param = (byte)(parentblock.Param | v);
                OnPropertyChanged("Text_Size");
                parentblock.WriteParam();
            }
        }
        #endregion
        /// <summary>
        /// SetDefaults calls this after clearing Param, so bound views reread both fields.
        /// </summary>
        public override void AllPropertychanged()
        {
            OnPropertyChanged("Priority");
            OnPropertyChanged("Text_Size");
        }
    }
    #endregion
}
