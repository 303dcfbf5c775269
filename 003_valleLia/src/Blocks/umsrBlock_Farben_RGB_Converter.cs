/*
 * Models an RGB conversion function block with one integer colour input, one integer colour output
 * and an editable one-byte rgbswap setting. The setting is held as an internal variable, not as a
 * connection. The three values sit in backing fields that are loaded from a block record,
 * refreshed from live data and written back in the same byte order. Property setters send changed
 * values to the device at Id * 200 plus the value's offset, then raise PropertyChanged. The input
 * is reached through selector 0, the output through 33 and Status through 200. Every constructor
 * runs SetDefaults before any extension code or record is applied.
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

    public class umsrBlock_Farben_RGB_Converter : umsrBlock
    {
        /// <summary>Init status code of the block (0x10, as in the other blocks' init status texts).</summary>
        private enum UMSR_BLOCKSTATUSCODE : byte { UMSR_BLOCKSTATUSCODE_FUNCTION_UNAVAILABLE_INIT = 0x10 }
        /// <summary>
        /// Loading and live updates assign these fields directly, so they never echo data back to
        /// the device.
        /// </summary>
        private Int32 _x_color_var;
        private Int32 _y_color_var;
        private Byte _rgbswap_var;
        /// <summary>
        /// Only code 0x10 gets this block's resource text, looked up by key at runtime. Other codes
        /// use the base description.
        /// </summary>
        protected override string GetInitStatusDescription(byte code)
        {
            if (code == (byte)UMSR_BLOCKSTATUSCODE.UMSR_BLOCKSTATUSCODE_FUNCTION_UNAVAILABLE_INIT)
            {
                return API_Strings.ResourceManager.GetString("BF_farben__RGB_CONVERTER__Status_FUNCTION_UNAVAILABLE", API_Strings.Culture);
            }
            else
                return base.GetInitStatusDescription(code);
        }
        /// <summary>
        /// Input selector 0 (InIndex). The value is at offset 68. The source BlockId/ValSel pair is
        /// at offsets 77..78, right after the one-byte rgbswap at 76.
        /// </summary>
        public umsrBlockConnection X_Color_Connection { get; set; } = new umsrBlockConnection { DataType = BlockConnectionDataTyp.int_type, DefaultValue = "0", ShowDiagramLine = false, Desc = API_Strings.BF_farben__RGB_CONVERTER__nin__X_COLOR__Desc, BindingVar = "x_color_var", BindingConnectionVar = "X_Color_Connection", InIndex = 0, IsIn = true, Label = "x color", conection_mem_offset_addr = 77, var_mem_offset_addr = 68, ConID = 32, };
        /// <summary>
        /// The output is answered under selector 33 by GetConValue. BindingVar holds the same name
        /// that the y_color_var setter raises in PropertyChanged.
        /// </summary>
        public umsrBlockConnection Y_Color_OutConnection { get; set; } = new umsrBlockConnection { DataType = BlockConnectionDataTyp.int_type, DefaultValue = "0", BindingConnectionVar = "Y_Color_OutConnection", Desc = API_Strings.BF_farben__RGB_CONVERTER__nout__Y_COLOR__Desc, BindingVar = "y_color_var", InIndex = 33, IsIn = false, Label = "y color", var_mem_offset_addr = 72, ConID = 33, };
        /// <summary>
        /// This internal variable goes into InternVariableList. It is counted in none of the
        /// connection counts and has no selector in the Get/Set methods.
        /// </summary>
        public umsrInternVarDesc Rgbswap_InternVarDesc { get; set; } = new umsrInternVarDesc { DataType = BlockConnectionDataTyp.rgbcode_type, DefaultValue = "0", BindingConnectionVar = "Rgbswap_InternVarDesc", Desc = API_Strings.BF_farben__RGB_CONVERTER__setting__RGBSWAP__Desc, BindingVar = "rgbswap_var", CanEdit = true, Label = "rgbswap", };

        /// <summary>
        /// The setters repeat these offsets as literals (68u, 72u, 76u), so keep both in step.
        /// </summary>
        public int x_color_var_memaddr = 68;
        public int y_color_var_memaddr = 72;
        public int rgbswap_var_memaddr = 76;

        public umsrBlock_Farben_RGB_Converter(umsrDevice dev) : base(dev)
        {
            SetDefaults();
        }
        /// <summary>
        /// InitByExtCode runs again after ExtCode is set, because SetDefaults ran it with the
        /// earlier value.
        /// </summary>
        public umsrBlock_Farben_RGB_Converter(umsrDevice dev, byte id, int ExtCode = 0) : base(dev)
        {
            this.Id = id;
            SetDefaults();
            MetaInfo.ExtCode = ExtCode;
            InitByExtCode();
        }
        /// <summary>
        /// Defaults first, then BlockInit with the record bytes, then the extension code.
        /// </summary>
        public umsrBlock_Farben_RGB_Converter(umsrDevice dev, byte id, byte[] ba) : base(dev)
        {
            this.Id = id;
            SetDefaults();
            BlockInit(id, ba);
            InitByExtCode();
        }

        public override void SetDefaults()
        {
            // DataLength is the live data from record offset 60: 8 state bytes, the two 4-byte
            // colours and the one-byte rgbswap (bytes 60..76). The connection bytes follow it.
            this.DataLength = 17;
            BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_FARBEN;
            BlockName = API_Strings.BFGroup__farben__Name;
            BlockLabel = "col";
            BlockDesc = API_Strings.BFGroup__farben__Desc;
            FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_FARBEN_RGB_CONVERTER;
            Name = API_Strings.BF_farben__RGB_CONVERTER__Name;
            Desc = API_Strings.BF_farben__RGB_CONVERTER__Desc;
            Label = "rgb conv";
            SymbolFile = "block_image/rgb_bgr.png";
            SymbolFileOrg = "block_image/rgb_bgr.png";
            ValueVataTyp = 0;
            this.MetaInfo.Format = 3;
            this.MetaInfo.Name = API_Strings.BF_farben__RGB_CONVERTER__DefaultName;
            this.MetaInfo.PosX = 0;
            this.MetaInfo.PosY = 0;
            this.MetaInfo.ImgAlt = 0;
            this.MetaInfo.SizeY = 100;
            this.MetaInfo.Unit = "";
            this.MetaInfo.Setting = 0xFFFF;
            this.Param = 0;
            ParamBitField?.AllPropertychanged();
            // These go through the setters. On a fresh block the values are already 0 and nothing
            // is sent; calling this on a populated block sends zeros to an attached device.
            this.x_color_var = 0;
            this.y_color_var = 0;
            this.rgbswap_var = 0;

            InitConnektionLists();
            InitByExtCode();
        }
        /// <summary>
        /// Reads 11 bytes in host byte order: X (4), Y (4), rgbswap (1), then X's BlockId and
        /// ValSel. pos advances by 11. The order must match GetBlockDetails.
        /// </summary>
        public override void InitBlockDetails(byte id, byte[] ba, ref int pos)
        {
            this._x_color_var = BitConverter.ToInt32(ba, pos); pos += 4;
            this._y_color_var = BitConverter.ToInt32(ba, pos); pos += 4;
            this._rgbswap_var = ba[pos]; pos += 1;
            this.X_Color_Connection.BlockId = ba[pos]; pos += 1;
            this.X_Color_Connection.ValSel = ba[pos]; pos += 1;
        }
        /// <summary>
        /// Reads only the 9 value bytes and advances pos by 9. An event is raised for each value
        /// only when it changed.
        /// </summary>
        public override void BlockDataDetailsUpdate(byte[] ba, ref int pos)
        {
            Int32 val_int = 0;
            Byte val_byte = 0;
            val_int = BitConverter.ToInt32(ba, pos); pos += 4;
            if (_x_color_var != val_int)
            {
                _x_color_var = val_int;
                OnPropertyChanged(new PropertyChangedEventArgs("x_color_var"));
            }
            val_int = BitConverter.ToInt32(ba, pos); pos += 4;
            if (_y_color_var != val_int)
            {
                _y_color_var = val_int;
                OnPropertyChanged(new PropertyChangedEventArgs("y_color_var"));
            }
            val_byte = ba[pos]; pos += 1;
            if (_rgbswap_var != val_byte)
            {
                _rgbswap_var = val_byte;
                OnPropertyChanged(new PropertyChangedEventArgs("rgbswap_var"));
            }
        }
        /// <summary>
        /// Writes the same 11-byte layout that InitBlockDetails reads, so the caller must leave
        /// room from pos.
        /// </summary>
        public override void GetBlockDetails(byte id, byte[] ba, ref int pos)
        {
            byte[] help = null;
            help = BitConverter.GetBytes(this.x_color_var);
            System.Buffer.BlockCopy(help, 0, ba, pos, help.Length); pos += 4;
            help = BitConverter.GetBytes(this.y_color_var);
            System.Buffer.BlockCopy(help, 0, ba, pos, help.Length); pos += 4;
            ba[pos] = this.rgbswap_var; pos += 1;
            ba[pos] = this.X_Color_Connection.BlockId; pos += 1;
            ba[pos] = this.X_Color_Connection.ValSel; pos += 1;
        }

        /// <summary>
        /// An equal value returns early. Otherwise 4 bytes go to Id * 200 + 68 (Id 2 gives 468)
        /// when a device is attached, and the field and event are updated either way.
        /// </summary>
        public Int32 x_color_var
        {
            get
            {
                return _x_color_var;
            }
            set
            {
                if (_x_color_var == value)
                    return;
                if (Device != null && Device.commands != null)
                    Device.commands.umsr_BlockSetBlockConfig(Id * 200 + 68u, 4, BitConverter.GetBytes(value));
                _x_color_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("x_color_var"));
            }
        }

        /// <summary>
        /// Same pattern at offset 72 for the output value.
        /// </summary>
        public Int32 y_color_var
        {
            get
            {
                return _y_color_var;
            }
            set
            {
                if (_y_color_var == value)
                    return;
                if (Device != null && Device.commands != null)
                    Device.commands.umsr_BlockSetBlockConfig(Id * 200 + 72u, 4, BitConverter.GetBytes(value));
                _y_color_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("y_color_var"));
            }
        }

        /// <summary>
        /// The value is widened to short and only the first of its two bytes is sent. On a
        /// little-endian host that byte is the value itself: 5 gives {05, 00}, and 05 is sent to
        /// offset 76.
        /// </summary>
        public Byte rgbswap_var
        {
            get
            {
                return _rgbswap_var;
            }
            set
            {
                if (_rgbswap_var == value)
                    return;
                if (Device != null && Device.commands != null)
                    Device.commands.umsr_BlockSetBlockConfig(Id * 200 + 76u, 1, BitConverter.GetBytes((short)value));
                _rgbswap_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("rgbswap_var"));
            }
        }
        /// <summary>
        /// Counts for this block: numeric in 1, numeric out 1, digital in and out 0. Only the input
        /// gets its source pair rebuilt; the output and rgbswap are added as they are.
        /// </summary>
        public void InitConnektionLists()
        {
            var inlist = new List<umsrBlockConnection>();
            var outlist = new List<umsrBlockConnection>();
            var varlist = new List<umsrInternVarDesc>();
            this.X_Color_Connection.BlockId = 0xff;
            this.X_Color_Connection.ValSel = 0;
            inlist.Add(X_Color_Connection);
            outlist.Add(Y_Color_OutConnection);
            varlist.Add(Rgbswap_InternVarDesc);
            this.NumericOutConnectionCount = outlist.Where(b => b.DataType != BlockConnectionDataTyp.dig_type).Count();
            this.NumericInConnectionCout = inlist.Where(b => b.DataType != BlockConnectionDataTyp.dig_type).Count();
            this.DigitalOutConnectionCount = outlist.Where(b => b.DataType == BlockConnectionDataTyp.dig_type).Count();
            this.DigitalInConnectionCount = inlist.Where(b => b.DataType == BlockConnectionDataTyp.dig_type).Count();
            foreach (umsrBlockConnection praeCon in inlist)
            {
                praeCon.parentblock = this;
            }
            foreach (umsrBlockConnection praeCon in outlist)
            {
                praeCon.parentblock = this;
            }
            InConnectionList = inlist.ToArray();
            OutConnectionList = outlist.ToArray();
            InternVariableList = varlist.ToArray();
        }
        /// <summary>
        /// Only selector 0 (X) exists. Non-zero reads as true. Any other selector returns false and
        /// leaves val unchanged.
        /// </summary>
        public override bool GetInConValue(int valsel, ref bool val)
        {
            switch (valsel)
            {
                case (0):
                    val = x_color_var != 0 ? true : false;
                    return true;
                default:
                    return false;
            }
        }
        public override bool GetInConValue(int valsel, ref Int32 val)
        {
            switch (valsel)
            {
                case (0):
                    val = x_color_var;
                    return true;
                default:
                    return false;
            }
        }
        /// <summary>
        /// X is converted to float, so integers above 2^24 can lose their lowest bits.
        /// </summary>
        public override bool GetInConValue(int valsel, ref float val)
        {
            switch (valsel)
            {
                case (0):
                    val = x_color_var;
                    return true;
                default:
                    return false;
            }
        }
        /// <summary>
        /// An unknown selector returns 0, the same as a real zero value.
        /// </summary>
        public override double GetInConValue(int valsel)
        {
            switch (valsel)
            {
                case (0):
                    return x_color_var;
                default:
                    return 0;
            }
        }
        /// <summary>
        /// true becomes 1 and false becomes 0. The setter sends the value and notifies. Other
        /// selectors are ignored.
        /// </summary>
        public override void SetInConValue(int valsel, bool val)
        {
            switch (valsel)
            {
                case (0):
                    x_color_var = val == true ? 1 : 0;
                    break;
            }
        }
        public override void SetInConValue(int valsel, Int32 val)
        {
            switch (valsel)
            {
                case (0):
                    x_color_var = val;
                    break;
            }
        }
        /// <summary>
        /// The float is truncated toward zero before it is stored, so 7.8 gives 7 and -7.8 gives
        /// -7.
        /// </summary>
        public override void SetInConValue(int valsel, float val)
        {
            switch (valsel)
            {
                case (0):
                    x_color_var = (Int32)val;
                    break;
            }
        }
        /// <summary>
        /// Waits up to 1000 ms for DataUpdateLock and gives up silently otherwise. Only selector 0
        /// sends X (4 bytes at offset 68); rgbswap and Y are never written here. Any other selector
        /// sends nothing, and the lock is always released.
        /// </summary>
        public override void WriteInValaue(int valsel)
        {
            if (!System.Threading.Monitor.TryEnter(DataUpdateLock, 1000)) return;
            try
            {
                byte[] help = null;
                var memaddr = 0;
                switch (valsel)
                {
                    case (0):
                        help = BitConverter.GetBytes(this.x_color_var);
                        memaddr = x_color_var_memaddr;
                        break;
                }
                if (help != null)
                    Device.commands.umsr_BlockSetBlockConfig(Id * 200 + (uint)memaddr, (uint)help.Length, help);
            }
            finally
            {
                System.Threading.Monitor.Exit(DataUpdateLock);
            }
        }
        /// <summary>
        /// Selector 33 is the Y output (its ConID) and 200 is Status. Unknown selectors return
        /// false.
        /// </summary>
        public override bool GetConValue(int valsel, ref bool val)
        {
            switch (valsel)
            {
                case (33):
                    val = y_color_var != 0 ? true : false;
                    return true;
                case (200):
                    val = Status != 0 ? true : false;
                    return true;
                default:
                    return false;
            }
        }
        public override bool GetConValue(int valsel, ref Int32 val)
        {
            switch (valsel)
            {
                case (33):
                    val = y_color_var;
                    return true;
                case (200):
                    val = Status;
                    return true;
                default:
                    return false;
            }
        }
        public override bool GetConValue(int valsel, ref float val)
        {
            switch (valsel)
            {
                case (33):
                    val = y_color_var;
                    return true;
                case (200):
                    val = Status;
                    return true;
                default:
                    return false;
            }
        }
        /// <summary>
        /// Must agree with the GetConValue selectors: 33 and 200 are int, anything else is No.
        /// </summary>
        public override BlockConnectionDataTyp GetOutConnectionDataTyp(int valsel)
        {
            switch (valsel)
            {
                case (33):
                    return BlockConnectionDataTyp.int_type;
                case (200):
                    return BlockConnectionDataTyp.int_type;
                default:
                    return BlockConnectionDataTyp.No;
            }
        }
        /// <summary>
        /// Only input selector 0 exists, and it is int like X_Color_Connection.
        /// </summary>
        public override BlockConnectionDataTyp GetInConnectionDataTyp(int valsel)
        {
            switch (valsel)
            {
                case (0):
                    return BlockConnectionDataTyp.int_type;
                default:
                    return BlockConnectionDataTyp.No;
            }
        }
    }
}
