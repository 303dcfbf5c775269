/*
 * Models a display designer page block. It maps device status codes to texts and declares one
 * digital input ("visible") and two digital outputs (is-visible and its inverse). It also reads
 * and writes the input's link bytes and offers value accessors chosen by a selector number. The
 * input state lives in bit 0 of DigiStateIn, and both outputs derive from bit 0 of DigiStateOut,
 * with selector 200 giving Status instead. Setting an input only changes DigiStateIn locally;
 * WriteInValaue pushes it to the device under DataUpdateLock. The companion bit-field class stores
 * the chosen designer sheet in Param and writes it back whenever it is set.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Threading;
using valleLia.Config;
using valleLia.Converter;
using valleLia.Resources;
using valleLia.umsrSystem;


namespace valleLia.Blocks
{
    public class umsrBlock_Display_Designer_Page : umsrBlock
    {
        /// <summary>
        /// Only these six codes get page-specific texts; any other code falls through to the base
        /// class description.
        /// </summary>
        protected override string GetInitStatusDescription(byte code)
        {
            switch (code)
            {
                case 16:
                    return API_Strings.BF_display__DESIGNER_PAGE__Status_FUNCTION_UNAVAILABLE;
                case 240:
                    return API_Strings.BF_display__DESIGNER_PAGE__Status_NO_MEMORY;
                case 241:
                    return API_Strings.BF_display__DESIGNER_PAGE__Status_DISPLAY_NOT_READY;
                case 242:
                    return API_Strings.BF_display__DESIGNER_PAGE__Status_INVALID_DATA;
                case 243:
                    return API_Strings.BF_display__DESIGNER_PAGE__Status_GUI_LOCK_TIMEOUT;
                case 246:
                    return API_Strings.BF_display__DESIGNER_PAGE__Status_PLATFORM_NOT_SUPPORTED;
                default: break;
            }
            return base.GetInitStatusDescription(code);
        }



        /// <summary>
        /// Input bound to bit 0 of DigiStateIn. Its BlockId and ValSel are the link bytes that
        /// InitBlockDetails and GetBlockDetails read and write, and InitConnektionLists resets them
        /// to 0xFF and 0.
        /// </summary>
        public umsrBlockConnection Visible_Connection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = API_Strings.BF_display__DESIGNER_PAGE__din__VISIBLE_Desc,
            BindingVar = "DigiStateIn_Bit0",
            BindingConnectionVar = "Visible_Connection",
            InIndex = 0,
            IsIn = true,
            Label = "visible",
            conection_mem_offset_addr = 0x44,
            var_mem_offset_addr = 0x3C,
            ConID = 0,
        };
        /// <summary>
        /// Output bound to bit 0 of DigiStateOut, which the getters return for selector 0.
        /// </summary>
        public umsrBlockConnection Is_Visible_OutConnection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = API_Strings.BF_display__DESIGNER_PAGE__dout__IS_VISIBLE_Desc,
            BindingVar = "DigiStateOut_Bit0",
            BindingConnectionVar = "Is_Visible_OutConnection",
            InIndex = 0,
            IsIn = false,
            Label = "is visible",
            var_mem_offset_addr = 0x3C,
            ConID = 0,
        };
        /// <summary>
        /// Inverted output: selector 16 in GetConValue returns the negation of DigiStateOut bit 0
        /// rather than reading a separate bit 16. It has no diagram line and an empty label.
        /// </summary>
        public umsrBlockConnection NotIs_Visible_Connection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = "Inverted: " + API_Strings.BF_display__DESIGNER_PAGE__dout__IS_VISIBLE_Desc,
            ShowDiagramLine = false,
            IsNot = true,
            BindingVar = "DigiStateOut_Bit16",
            BindingConnectionVar = "NotIs_Visible_OutConnection",
            CanInSet = true,
            InIndex = 16,
            IsIn = false,
            Label = "",
            var_mem_offset_addr = 0x3C,
            ConID = 16,
        };

        public umsrBlock_Display_Designer_Page(umsrDevice dev) : base(dev)
        {
            SetDefaults();
        }
        /// <summary>
        /// ExtCode is stored in MetaInfo before InitByExtCode runs, so that call sees the caller's
        /// value rather than the default.
        /// </summary>
        public umsrBlock_Display_Designer_Page(umsrDevice dev, byte id, int ExtCode = 0) : base(dev)
        {
            Id = id;
            SetDefaults();
            MetaInfo.ExtCode = ExtCode;
            InitByExtCode();
        }
        /// <summary>
        /// BlockInit runs after SetDefaults, so values parsed from the byte array overwrite the
        /// defaults instead of being overwritten by them.
        /// </summary>
        public umsrBlock_Display_Designer_Page(umsrDevice dev, byte id, byte[] ba) : base(dev)
        {
            Id = id;
            SetDefaults();
            BlockInit(id, ba);
            InitByExtCode();
        }

        public override void SetDefaults()
        {
            // Eight bytes of basic data; InitBlockDetails and GetBlockDetails each handle two
            // further bytes.
            DataLength = 8;                                                             // Datenlänge der Grunddaten (in Bytes)
            BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_DISPLAY;                          // Blockcode

            BlockName = API_Strings.BFGroup__display__Name;
            BlockLabel = "disp";
            BlockDesc = API_Strings.BFGroup__display__Desc;
            FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_DISPLAY_DESIGNER_PAGE;       // BlockFunction-Code für diese Schnittstelle
            Name = API_Strings.BF_display__DESIGNER_PAGE__Name;                       // Name des Blocks
            Desc = API_Strings.BF_display__DESIGNER_PAGE__Desc;                       // Beschreibung des Blocks
            Label = "design";                                                               // Label des Blocks
            SymbolFile = "block_image/display_design.png";             // Standardbild
            SymbolFileOrg = "block_image/display_design.png";          // Standardbild

            ValueVataTyp = 0;

            MetaInfo.Format = 3;                                                            // Format Meta_x_y_Block
            MetaInfo.Name = API_Strings.BF_display__DESIGNER_PAGE__DefaultName;
            MetaInfo.PosX = 0;
            MetaInfo.PosY = 0;
            MetaInfo.ImgAlt = 0;
            MetaInfo.SizeY = 100;
            MetaInfo.Unit = "";
            MetaInfo.Setting = 0xFFFF;

            // The parameter object is created only on the first call, so later calls reuse it.
            // Resetting Param to 0 selects sheet 0, and AllPropertychanged then refreshes anything
            // bound to it.
            if (ParamBitField == null) ParamBitField = new Param_Display_Designer_PageClass(this);
            Param = 0;
            if (ParamBitField != null) ParamBitField.AllPropertychanged();

            DigiStateIn = 0;
            DigiStateIn = 0;


            // Rebuilds the connection arrays, which also resets the visible input's link to
            // 0xFF/0.
            InitConnektionLists();
            InitByExtCode();
        }

        /// <summary>
        /// Reads exactly two bytes at pos, first the source block id and then its value selector,
        /// and advances pos by 2. For example, with pos 10, ba[10]=5 and ba[11]=0, the result is
        /// BlockId 5, ValSel 0 and pos 12. GetBlockDetails writes the same two bytes in the same
        /// order, so both must stay aligned.
        /// </summary>
        public override void InitBlockDetails(byte id, byte[] ba, ref int pos)
        {
            Visible_Connection.BlockId = ba[pos]; pos++;
            Visible_Connection.ValSel = ba[pos]; pos++;

        }

        /// <summary>
        /// This block has no extra detail data, so pos is left unchanged.
        /// </summary>
        public override void BlockDataDetailsUpdate(byte[] ba, ref int pos)
        {
        }

        public override void GetBlockDetails(byte id, byte[] ba, ref int pos)
        {
            ba[pos] = Visible_Connection.BlockId; pos++;
            ba[pos] = Visible_Connection.ValSel; pos++;
        }



        /// <summary>
        /// The setter touches only bit 0 and keeps the other bits by masking with 0xFFFE. It raises
        /// PropertyChanged only when the bit actually changes, and it sends nothing to the device.
        /// </summary>
        public bool digin_Visible
        {
            get
            {
                return (DigiStateIn & 0x0001) != 0;
            }
            set
            {
                bool currentValue = (DigiStateIn & 0x0001) != 0;
                if (value != currentValue)
                {
                    if (value) DigiStateIn |= 0x0001;
                    else DigiStateIn &= 0xFFFE;
                    OnPropertyChanged("digin_Visible");
                }
            }
        }

        /// <summary>
        /// Read-only; DigiStateOut is filled by the base class, not here.
        /// </summary>
        public bool digout_Is_Visible
        {
            get
            {
                return (DigiStateOut & 0x0001) != 0;
            }
        }

        /// <summary>
        /// With one digital input and two digital outputs, the counts come out as 0 numeric out, 0
        /// numeric in, 2 digital out and 1 digital in. The parentblock back-reference lets each
        /// connection find this block.
        /// </summary>
        public void InitConnektionLists()
        {
            List<umsrBlockConnection> icl = new List<umsrBlockConnection>();
            List<umsrBlockConnection> ocl = new List<umsrBlockConnection>();
            List<umsrInternVarDesc> ivl = new List<umsrInternVarDesc>();

            Visible_Connection.BlockId = 0xFF;
            Visible_Connection.ValSel = 0;
            icl.Add(Visible_Connection);
            ocl.Add(Is_Visible_OutConnection);
            ocl.Add(NotIs_Visible_Connection);

            NumericOutConnectionCount = ocl.Where(b => (b.DataType != BlockConnectionDataTyp.dig_type)).Count();
            NumericInConnectionCout = icl.Where(b => (b.DataType != BlockConnectionDataTyp.dig_type)).Count();
            DigitalOutConnectionCount = ocl.Where(b => (b.DataType == BlockConnectionDataTyp.dig_type)).Count();
            DigitalInConnectionCount = icl.Where(b => (b.DataType == BlockConnectionDataTyp.dig_type)).Count();

            foreach (var x in icl) x.parentblock = this;
            foreach (var x in ocl) x.parentblock = this;

            InConnectionList = icl.ToArray();
            OutConnectionList = ocl.ToArray();
            InternVariableList = ivl.ToArray();
        }

        /// <summary>
        /// Only selector 0 is valid. Any other selector returns false and leaves val unchanged.
        /// </summary>
        public override bool GetInConValue(int valsel, ref bool val)
        {
            if (valsel == 0)
            {
                val = (DigiStateIn & 0x01) != 0;
                return true;
            }
            return false;
        }

        public override bool GetInConValue(int valsel, ref int val)
        {
            if (valsel == 0)
            {
                val = (DigiStateIn & 0x01) != 0 ? 1 : 0;
                return true;
            }
            return false;
        }

        public override bool GetInConValue(int valsel, ref float val)
        {
            if (valsel == 0)
            {
                val = (DigiStateIn & 0x01) != 0 ? 1.0f : 0.0f;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Unknown selectors return 0.0, which looks the same as a cleared input bit.
        /// </summary>
        public override double GetInConValue(int valsel)
        {
            if (valsel == 0)
            {
                return (DigiStateIn & 0x01) != 0 ? 1.0 : 0.0;
            }
            return 0.0;
        }

        /// <summary>
        /// Changes only the local DigiStateIn; WriteInValaue must be called to send it to the
        /// device.
        /// </summary>
        public override void SetInConValue(int valsel, bool val)
        {
            if (valsel == 0)
            {
                if (val) DigiStateIn |= 0x01; else DigiStateIn &= 0xFFFE;
            }
        }

        public override void SetInConValue(int valsel, int val)
        {
            if (valsel == 0)
            {
                // Any non-zero value sets the bit. For example, 5 or -1 gives 1.
                if (val != 0) DigiStateIn |= 0x01; else DigiStateIn &= 0xFFFE;
            }
        }

        public override void SetInConValue(int valsel, float val)
        {
            if (valsel == 0)
            {
                if (val != 0) DigiStateIn |= 0x01; else DigiStateIn &= 0xFFFE;
            }
        }

        public override void WriteInValaue(int valsel)
        {
            // Waits up to 1000 ms for the lock. On timeout it returns silently without writing
            // anything.
            if (!System.Threading.Monitor.TryEnter(DataUpdateLock, 1000)) return;
            try
            {
                byte[] buffer = null;
                int addr = 0;
                // Only selector 0 produces a buffer. Any other selector leaves buffer null, so
                // nothing is sent.
                if (valsel == 0)
                {
                    buffer = BitConverter.GetBytes(DigiStateIn);
                    addr = DigiStateInAddrOffset;
                }

                if (buffer != null)
                {
                    // The device address is Id*200 plus the offset of DigiStateIn; for example, Id
                    // 3 with an offset of 60 gives 660. The length sent is the byte size of
                    // DigiStateIn's type as returned by BitConverter.GetBytes.
                    this.Device.commands.umsr_BlockSetBlockConfig(this.Id * 200u + (uint)addr, (uint)buffer.Length, buffer);
                }
            }
            finally
            {
                // Released in finally, so an exception in the write cannot leave the lock held.
                System.Threading.Monitor.Exit(DataUpdateLock);
            }
        }

        /// <summary>
        /// Selector 0 gives output bit 0, selector 16 gives its inverse, and selector 200 is true
        /// whenever Status is non-zero. Any other selector returns false.
        /// </summary>
        public override bool GetConValue(int valsel, ref bool val)
        {
            switch (valsel)
            {
                case 0: val = (DigiStateOut & 0x01) != 0; return true;
                case 16: val = (DigiStateOut & 0x01) == 0; return true;
            }
            if (valsel == 200)
            {
                val = (Status != 0); return true;
            }
            return false;
        }

        public override bool GetConValue(int valsel, ref int val)
        {
            switch (valsel)
            {
                case 0: val = (DigiStateOut & 0x01) != 0 ? 1 : 0; return true;
                case 16: val = (DigiStateOut & 0x01) == 0 ? 1 : 0; return true;
            }
            if (valsel == 200)
            {
                // Unlike the bool overload, this returns the raw Status value instead of reducing
                // it to 0 or 1.
                val = Status; return true;
            }
            return false;
        }

        public override bool GetConValue(int valsel, ref float val)
        {
            switch (valsel)
            {
                case 0: val = (DigiStateOut & 0x01) != 0 ? 1.0f : 0.0f; return true;
                case 16: val = (DigiStateOut & 0x01) != 0 ? 0.0f : 1.0f; return true;
            }
            if (valsel == 200)
            {
                val = Status; return true;
            }
            return false;
        }


        /// <summary>
        /// Matches the GetConValue selectors: 0 and 16 are digital and 200 (Status) is an integer.
        /// Everything else reports No.
        /// </summary>
        public override BlockConnectionDataTyp GetOutConnectionDataTyp(int valsel)
        {
            switch (valsel)
            {
                case 0: return BlockConnectionDataTyp.dig_type;
                case 16: return BlockConnectionDataTyp.dig_type;
            }
            if (valsel == 200)
            {
                return BlockConnectionDataTyp.int_type;
            }
            return BlockConnectionDataTyp.No;
        }

        /// <summary>
        /// Only selector 0 is an input, matching the single input connection.
        /// </summary>
        public override BlockConnectionDataTyp GetInConnectionDataTyp(int valsel)
        {
            if (valsel == 0)
            {
                return BlockConnectionDataTyp.dig_type;
            }
            return BlockConnectionDataTyp.No;
        }
    }

    /// <summary>
    /// Property-grid view of the block's Param, holding the designer sheet shown on this page.
    /// </summary>
    public class Param_Display_Designer_PageClass : umsrBitField
    {
        umsrBlock parentblock;

        public Param_Display_Designer_PageClass(umsrBlock block)
        {
            parentblock = block;
        }

        [Description("Designer-Blatt dieser Displayseite.")]
        [DefaultValue(Blatt_value.Blatt_Blatt_0)]
        [Category("Parameter")]
        public Blatt_value Blatt               // Designer-Blatt dieser Displayseite.
        {
            get
            {
                // The sheet number is the low byte of Param.
                return (Blatt_value)(parentblock.Param & 0xFF);
            }
            set
            {
                Byte tempValue = (byte)((int)value & 0xFF);

                // Clears all of Param, not just the low byte, and then ORs in the sheet byte. For
                // example, selecting Blatt_Blatt_3 leaves Param exactly 3. It then notifies
                // listeners and sends the new Param to the device with WriteParam.
                parentblock.Param &= 0;
                parentblock.Param |= (byte)tempValue;
                OnPropertyChanged("Blatt");
                parentblock.WriteParam();
            }
        }
        /// <summary>
        /// Blatt is the only property, so it is the only notification raised.
        /// </summary>
        public override void AllPropertychanged()
        {

            OnPropertyChanged("Blatt");
        }


        /// <summary>
        /// The converter displays the Description texts, such as "Blatt 2", instead of the enum
        /// member names.
        /// </summary>
        [TypeConverter(typeof(EnumDescriptionTypeConverter))]
        public enum Blatt_value : int
        {
            [Description("Blatt 0")] Blatt_Blatt_0 = 0,
            [Description("Blatt 1")] Blatt_Blatt_1 = 1,
            [Description("Blatt 2")] Blatt_Blatt_2 = 2,
            [Description("Blatt 3")] Blatt_Blatt_3 = 3,
            [Description("Blatt 4")] Blatt_Blatt_4 = 4,
        }



    }

}
