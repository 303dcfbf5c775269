/*
 * Models one display start function block whose record in device memory is addressed at Id * 200
 * plus an offset: a visible input bit, a background colour input, an internal saved colour, and a
 * visible output with an inverted twin. Construction runs SetDefaults, which builds the connection
 * tables, optionally followed by parsing a received record. Later polls refresh the two colours
 * through BlockDataDetailsUpdate. Input values change locally through SetInConValue or the
 * properties, and WriteInValaue pushes one of them to the device under DataUpdateLock. The two
 * colour property setters write straight to the device whenever a device and command set are
 * present.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using valleLia.umsrSystem;
using valleLia.Resources;
using System.ComponentModel;
using valleLia.Config;

namespace valleLia.Blocks
{
    public class umsrBlock_Display_Start : umsrBlock
    {
        #region INFORMATIONALS

        /// <summary>
        /// Codes 1, 2 and 16 get display-specific texts; any other code, including 0, falls back to
        /// the base class lookup.
        /// </summary>
        protected override string GetInitStatusDescription(byte code)
        {
            switch (code)
            {
                case 1:
                    return (string)API_Strings.BF_display__START__Status_DISPLAY_NOT_READY;
                case 2:
                    return (string)API_Strings.BF_display__START__Status_PLATFORM_NOT_SUPPORTED;
                case 16:
                    return (string)API_Strings.BF_display__START__Status_FUNCTION_UNAVAILABLE;
            }
            return base.GetInitStatusDescription(code);
        }

        #endregion

        #region CONNECTIONS

        /// <summary>
        /// Input index 0: its source (BlockId, ValSel) sits at record offsets 0x4C and 0x4D, and
        /// the value it feeds is bit 0 of the state at 0x3C, the same bit digin_Visible and valsel
        /// 0 use.
        /// </summary>
        public umsrBlockConnection Visible_Connection { get; set; } = new umsrBlockConnection()
        { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = API_Strings.BF_display__START__din__VISIBLE_Desc, BindingVar = "DigiStateIn_Bit0", BindingConnectionVar = "Visible_Connection", InIndex = 0, IsIn = true, Label = "visible", conection_mem_offset_addr = 0x4C, var_mem_offset_addr = 0x3C, ConID = 0x00000000 };
        /// <summary>
        /// Input index 1 feeds bg_color_var at offset 0x44; its source bytes follow the visible
        /// input at 0x4E and 0x4F, matching the byte order in InitBlockDetails and GetBlockDetails.
        /// Its DefaultValue equals the initial _bg_color_var.
        /// </summary>
        public umsrBlockConnection Bg_Color_Connection { get; set; } = new umsrBlockConnection()
        { DataType = BlockConnectionDataTyp.int_type, DefaultValue = "16777215", ShowDiagramLine = false, Desc = API_Strings.BF_display__START__nin__BG_COLOR__Desc, BindingVar = "bg_color_var", BindingConnectionVar = "Bg_Color_Connection", InIndex = 1, IsIn = true, Label = "bg color", conection_mem_offset_addr = 0x4E, var_mem_offset_addr = 0x44, ConID = 0x00000020 };

        /// <summary>
        /// Passes bit 0 of DigiStateOut through and answers valsel 0 in GetConValue.
        /// </summary>
        public umsrBlockConnection Is_Visible_OutConnection { get; set; } = new umsrBlockConnection()
        { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = API_Strings.BF_display__START__dout__IS_VISIBLE_Desc, BindingVar = "DigiStateOut_Bit0", BindingConnectionVar = "Is_Visible_OutConnection", InIndex = 0, IsIn = false, Label = "is visible", var_mem_offset_addr = 0x3C, ConID = 0x00000000 };
        /// <summary>
        /// Inverted twin at index 16: GetConValue for valsel 16 returns the negation of the same
        /// bit 0, so the two outputs are always opposite.
        /// </summary>
        public umsrBlockConnection NotIs_Visible_Connection { get; set; } = new umsrBlockConnection()
        { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = "Inverted: " + @API_Strings.BF_display__START__dout__IS_VISIBLE_Desc, ShowDiagramLine = false, IsNot = true, BindingVar = "DigiStateOut_Bit16", BindingConnectionVar = "NotIs_Visible_Connection", CanInSet = true, InIndex = 16, IsIn = false, Label = "", var_mem_offset_addr = 0x3C, ConID = 0x00000010 };


        #endregion

        #region INTERN_VARIABLES

        /// <summary>
        /// Listed only in InternVariableList, with no connection source and CanEdit false; its
        /// value is read from record offset 0x48 in InitBlockDetails and BlockDataDetailsUpdate.
        /// </summary>
        public umsrInternVarDesc Bg_Color_Save_InternVarDesc { get; set; } = new umsrInternVarDesc()
        { DataType = BlockConnectionDataTyp.int_type, DefaultValue = "0", BindingConnectionVar = "Bg_Color_Save_InternVarDesc", Desc = "Intern gespeicherter letzter Farbwert zur Erkennung von Änderungen; wird von der Displayfunktion verwaltet.", BindingVar = "bg_color_save_var", CanEdit = false, Label = "bg color save" };

        #endregion

        #region VARIABLES

        /// <summary>
        /// The backing fields are assigned directly when device records are parsed, so parsing
        /// never triggers a device write; only the public setters do.
        /// </summary>
        private int _bg_color_save_var = 0;

        private int _bg_color_var = 16777215;
        /// <summary>
        /// Offset of the colour inside the block record; WriteInValaue adds it to Id * 200, so for
        /// Id 3 the colour goes to address 668.
        /// </summary>
        public int bg_color_var_memaddr = 0x00000044;

        /// <summary>
        /// Equals the literal 72 that the bg_color_save_var setter adds to Id * 200.
        /// </summary>
        public int bg_color_save_var_memaddr = 0x00000048;

        #endregion


        // constructor
        public umsrBlock_Display_Start(umsrDevice dev) : base(dev)
        {
            SetDefaults();
        }

        // constructor
        public umsrBlock_Display_Start(umsrDevice dev, byte id, int ExtCode = 0) : base(dev)
        {
            Id = id;
            SetDefaults();
            this.MetaInfo.ExtCode = ExtCode;
            // SetDefaults already ran InitByExtCode before ExtCode was assigned, so it runs again
            // once ExtCode holds the requested value.
            InitByExtCode();
        }

        // constructor
        public umsrBlock_Display_Start(umsrDevice dev, byte id, byte[] ba) : base(dev)
        {
            Id = id;
            SetDefaults();
            // BlockInit receives the raw record after the defaults are in place, so anything it
            // does not overwrite keeps its default; InitByExtCode then runs against the parsed
            // state.
            BlockInit(id, ba);
            InitByExtCode();
        }


        /// <summary>
        /// The colour assignments below go through the property setters, but at construction the
        /// fields already hold 16777215 and 0, so the equality checks return early and no device
        /// write is sent; a later call with changed colours would write both to the device.
        /// </summary>
        public override void SetDefaults()
        {
            // DataLength is the live data from record offset 60: 8 state bytes and the two
            // Int32 colours (bytes 60..75). The connection bytes follow it.
            this.DataLength = 16;
            this.BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_DISPLAY;
            this.BlockName = (string)API_Strings.BFGroup__display__Name;
            this.BlockLabel = "disp";
            this.BlockDesc = (string)API_Strings.BFGroup__display__Desc;
            this.FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_DISPLAY_START;
            this.Name = (string)API_Strings.BF_display__START__Name;
            this.Desc = (string)API_Strings.BF_display__START__Desc;
            this.Label = "sta";
            this.SymbolFile = "block_image2/display_start.png";
            this.SymbolFileOrg = "block_image2/display_start.png";
            this.ValueVataTyp = 0;
            this.MetaInfo.Format = 0;
            this.MetaInfo.Name = (string)API_Strings.BF_display__START__DefaultName;
            this.MetaInfo.PosX = 0;
            this.MetaInfo.PosY = 0;
            this.MetaInfo.ImgAlt = 0;
            this.MetaInfo.SizeY = 100;
            this.MetaInfo.Unit = "";
            this.MetaInfo.Setting = 0xffff;
            // Clearing Param as a whole drops every bit field in it to 0; the null-conditional
            // skips the notification when no bit field object is attached.
            this.Param = 0x00;
            this.ParamBitField?.AllPropertychanged();
            DigiStateIn = 0x00;
            this.DigiStateIn = 0;
            this.bg_color_var = 16777215;
            this.bg_color_save_var = 0;
            // Must run after the defaults because it rebuilds the connection arrays and resets
            // both input sources.
            InitConnektionLists();
            InitByExtCode();
        }




        /// <summary>
        /// Reads 12 bytes from pos: the two Int32 colours in the host byte order BitConverter uses,
        /// then BlockId and ValSel for the visible and the colour inputs. pos is left after the
        /// last byte so the caller can continue. Fields are set without notification or device
        /// write.
        /// </summary>
        public override void InitBlockDetails(byte id, byte[] ba, ref int pos)
        {
            _bg_color_var = BitConverter.ToInt32(ba, pos);
            pos += 4;
            _bg_color_save_var = BitConverter.ToInt32(ba, pos);
            pos += 4;
            // Connection bytes follow the colours in the same order GetBlockDetails writes them;
            // changing one side requires changing the other.
            Visible_Connection.BlockId = ba[pos];
            pos++;
            Visible_Connection.ValSel = ba[pos];
            pos++;
            Bg_Color_Connection.BlockId = ba[pos];
            pos++;
            Bg_Color_Connection.ValSel = ba[pos];
            pos++;
        }



        /// <summary>
        /// Reads only the 8 colour bytes and raises PropertyChanged per colour only when the value
        /// differs, so unchanged polls stay silent and connection sources are not refreshed.
        /// Example: stored 16777215, incoming 255 gives field 255 and one notification.
        /// </summary>
        public override void BlockDataDetailsUpdate(byte[] ba, ref int pos)
        {
            int l_var = 0;
            l_var = BitConverter.ToInt32(ba, pos);
            pos += 4;
            if (_bg_color_var != l_var)
            {
                _bg_color_var = l_var;
                OnPropertyChanged(new PropertyChangedEventArgs("bg_color_var"));
            }
            l_var = BitConverter.ToInt32(ba, pos);
            pos += 4;
            if (_bg_color_save_var != l_var)
            {
                _bg_color_save_var = l_var;
                OnPropertyChanged(new PropertyChangedEventArgs("bg_color_save_var"));
            }

        }

        /// <summary>
        /// Writes the inverse of InitBlockDetails: 4 + 4 colour bytes then 4 connection bytes,
        /// advancing pos by 12. ba needs room for pos + 12 bytes or BlockCopy or the indexing
        /// throws.
        /// </summary>
        public override void GetBlockDetails(byte id, byte[] ba, ref int pos)
        {
            byte[] l_ba = BitConverter.GetBytes(bg_color_var);
            System.Buffer.BlockCopy(l_ba, 0, ba, pos, l_ba.Length);
            pos += 4;
            l_ba = BitConverter.GetBytes(bg_color_save_var);
            System.Buffer.BlockCopy(l_ba, 0, ba, pos, l_ba.Length);
            pos += 4;
            ba[pos] = Visible_Connection.BlockId;
            pos++;
            ba[pos] = Visible_Connection.ValSel;
            pos++;
            ba[pos] = Bg_Color_Connection.BlockId;
            pos++;
            ba[pos] = Bg_Color_Connection.ValSel;
            pos++;
        }


        #region PROPERTIES


        public bool digin_Visible
        {
            get => ((DigiStateIn & 0x0001) != 0);
            set
            {
                // Changes only the local DigiStateIn; nothing is sent to the device here,
                // WriteInValaue(0) does that. The notification fires only when the bit actually
                // flips.
                bool v = (DigiStateIn & 0x0001) != 0;
                if (value != v)
                {
                    // Clearing with 0xfffe leaves bits 1 to 15 untouched.
                    if (value) DigiStateIn |= 0x0001;
                    else DigiStateIn &= 0xfffe;
                    OnPropertyChanged("digin_Visible");
                }
            }
        }

        public bool digout_Is_Visible
        {
            get => ((DigiStateOut & 0x0001) != 0);
        }


        public int bg_color_var
        {
            get => (_bg_color_var);
            set
            {
                // The equality check suppresses both the device write and the notification for a
                // repeated value.
                if (_bg_color_var == value) return;
                if ((Device != null) && (Device.commands != null))
                {
                    // The 4 bytes go to Id * 200 + 68 (offset 0x44) before the local field
                    // changes, so Id 2 writes at 468; without a device only local state changes.
                    Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 68u, 4u, BitConverter.GetBytes(value));
                }
                _bg_color_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("bg_color_var"));
            }
        }

        public int bg_color_save_var
        {
            get => (_bg_color_save_var);
            set
            {
                if (_bg_color_save_var == value) return;
                if ((Device != null) && (Device.commands != null))
                {
                    // Offset 72 (0x48) sits four bytes after the colour, the same slot
                    // InitBlockDetails reads second.
                    Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 72u, 4u, BitConverter.GetBytes(value));
                }
                _bg_color_save_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("bg_color_save_var"));
            }
        }

        #endregion



        public void InitConnektionLists()
        {
            List<umsrBlockConnection> lInConList = new List<umsrBlockConnection>();
            List<umsrBlockConnection> lOutConList = new List<umsrBlockConnection>();
            List<umsrInternVarDesc> lInternVarList = new List<umsrInternVarDesc>();

            // Both inputs are reset to BlockId 0xff with ValSel 0, discarding any earlier source.
            Visible_Connection.BlockId = 0xff;
            Visible_Connection.ValSel = 0x00;
            lInConList.Add(Visible_Connection);
            Bg_Color_Connection.BlockId = 0xff;
            Bg_Color_Connection.ValSel = 0x00;
            lInConList.Add(Bg_Color_Connection);

            lOutConList.Add(Is_Visible_OutConnection);
            lOutConList.Add(NotIs_Visible_Connection);
       
            lInternVarList.Add(Bg_Color_Save_InternVarDesc);
       
           
            // Counts come from DataType: the inputs give 1 numeric (colour) and 1 digital
            // (visible), the outputs 0 numeric and 2 digital.
            NumericOutConnectionCount = lOutConList.Where(b => b.DataType != BlockConnectionDataTyp.dig_type).Count();
            NumericInConnectionCout = lInConList.Where(b => b.DataType != BlockConnectionDataTyp.dig_type).Count();
            DigitalOutConnectionCount = lOutConList.Where(b => b.DataType == BlockConnectionDataTyp.dig_type).Count();
            DigitalInConnectionCount = lInConList.Where(b => b.DataType == BlockConnectionDataTyp.dig_type).Count();

            // Only connections get a parentblock; the internal variable description is not linked.
            foreach (umsrBlockConnection bc in lInConList)
            {
                bc.parentblock = this;
            }

            foreach (umsrBlockConnection bc in lOutConList)
            {
                bc.parentblock = this;
            }

            InConnectionList = lInConList.ToArray();
            OutConnectionList = lOutConList.ToArray();
            InternVariableList = lInternVarList.ToArray();
        }


        // convert valsel to var value
        #region GETVALUOFVARSEL

        public override bool GetInConValue(int valsel, ref bool val)
        {
            // valsel matches InIndex: 0 is the visible bit, 1 the colour. Unknown selectors return
            // false and leave val unchanged.
            switch (valsel)
            {
                case 0: val = (DigiStateIn & 0x0001) != 0; return true;
                // As bool the colour reads true for any non-zero value, so 16777215 gives true and
                // 0 gives false.
                case 1: val = bg_color_var != 0; return true;
            }
            return false;
        }
        public override bool GetInConValue(int valsel, ref int val)
        {
            switch (valsel)
            {
                case 0: val = (DigiStateIn & 0x0001) != 0 ? 1 : 0; return true;
                case 1: val = bg_color_var; return true;
            }
            return false;
        }
        public override bool GetInConValue(int valsel, ref float val)
        {
            switch (valsel)
            {
                case 0: val = (DigiStateIn & 0x0001) != 0 ? 1.0f : 0.0f; return true;
                case 1: val = bg_color_var; return true;
            }
            return false;
        }
        public override double GetInConValue(int valsel)
        {
            // Unknown selectors return 0, which cannot be told apart from a cleared bit or a
            // colour of 0.
            switch (valsel)
            {
                case 0: return (((DigiStateIn & 0x0001) == 0) ? 0.0d : 1.0d);
                case 1: return bg_color_var;
            }
            return 0;
        }

        #endregion


        #region SETVALUOFVARSEL

        public override void SetInConValue(int valsel, bool val)
        {
            // valsel 0 touches only local DigiStateIn, while valsel 1 goes through the
            // bg_color_var setter and can write to the device at once.
            switch (valsel)
            {
                case 0:
                    if (val) DigiStateIn |= 0x0001; else DigiStateIn &= 0xfffe; return;
                // A bool becomes colour 1 or 0.
                case 1: bg_color_var = (val != false ? 1 : 0); return;
            }
        }
        public override void SetInConValue(int valsel, int val)
        {
            switch (valsel)
            {
                case 0:
                    if (val != 0) DigiStateIn |= 0x0001; else DigiStateIn &= 0xfffe;
                    return;
                case 1: bg_color_var = val; return;
            }
        }
        public override void SetInConValue(int valsel, float val)
        {
            switch (valsel)
            {
                case 0:
                    if (val != 0.0f) DigiStateIn |= 0x0001; else DigiStateIn &= 0xfffe;
                    return;
                // The cast truncates toward zero: 2.9f gives 2, -2.9f gives -2.
                case 1: bg_color_var = (int)val; return;
            }
        }



        #endregion


        #region WRITEVALUETODEVICE

        public override void WriteInValaue(int valsel)
        {
            // Waits up to 1000 ms for DataUpdateLock; on timeout the value is not written and the
            // caller gets no indication.
            if (!System.Threading.Monitor.TryEnter(DataUpdateLock, 1000))
            {
                // return if locktimeover
                return;
            }
            try
            {
                byte[] l_ba = null;
                int l_addr = 0;
                switch (valsel)
                {
                    // The byte count is whatever BitConverter produces for DigiStateIn's type,
                    // written at DigiStateInAddrOffset inside the block record.
                    case 0: l_ba = BitConverter.GetBytes(DigiStateIn); l_addr = DigiStateInAddrOffset; break;
                    // Same address the bg_color_var setter uses: Id * 200 + 0x44.
                    case 1: l_ba = BitConverter.GetBytes(bg_color_var); l_addr = bg_color_var_memaddr; break;
                }
                // Unknown selectors leave l_ba null, so nothing is sent.
                if (l_ba != null)
                {
                    Device.commands.umsr_BlockSetBlockConfig((Id * 200u) + (uint)l_addr, (uint)l_ba.Length, l_ba);
                }
            }
            finally
            {
                // Exit runs only after TryEnter succeeded, since the timeout path returns before
                // the try block.
                System.Threading.Monitor.Exit(DataUpdateLock);
            }
        }


        #endregion



        #region OUTCONNECTIONSETTING

        public override bool GetConValue(int valsel, ref bool val)
        {
            // valsel 16 is the inverted twin of 0 and 200 exposes Status; each overload returns
            // false for any other selector and leaves val unchanged.
            switch (valsel)
            {
                case 0: val = (DigiStateOut & 0x0001) != 0; return true;
                case 16: val = (DigiStateOut & 0x0001) == 0; return true;
                case 200: val = Status != 0; return true;
            }
            return false;
        }

        public override bool GetConValue(int valsel, ref int val)
        {
            switch (valsel)
            {
                case 0: val = (DigiStateOut & 0x0001) != 0 ? 1 : 0; return true;
                case 16: val = (DigiStateOut & 0x0001) == 0 ? 1 : 0; return true;
                case 200: val = Status; return true;
            }
            return false;
        }

        public override bool GetConValue(int valsel, ref float val)
        {
            switch (valsel)
            {
                case 0: val = (DigiStateOut & 0x0001) != 0 ? 1.0f : 0.0f; return true;
                case 16: val = (DigiStateOut & 0x0001) != 0 ? 0.0f : 1.0f; return true;
                case 200: val = Status; return true;
            }
            return false;
        }


        #endregion


        #region GETCONTYPOFVALSEL

        public override BlockConnectionDataTyp GetOutConnectionDataTyp(int valsel)
        {
            // Must stay in step with GetConValue: 0 and 16 are digital, 200 is integer, anything
            // else is No.
            switch (valsel)
            {
                case 0: return BlockConnectionDataTyp.dig_type;
                case 16: return BlockConnectionDataTyp.dig_type;
                case 200: return BlockConnectionDataTyp.int_type;
            }
            return BlockConnectionDataTyp.No;
        }

        public override BlockConnectionDataTyp GetInConnectionDataTyp(int valsel)
        {
            // Mirrors the two input selectors of GetInConValue and SetInConValue.
            switch (valsel)
            {
                case 0: return BlockConnectionDataTyp.dig_type;
                case 1: return BlockConnectionDataTyp.int_type;
            }
            return BlockConnectionDataTyp.No;
        }


        #endregion

    }
}
