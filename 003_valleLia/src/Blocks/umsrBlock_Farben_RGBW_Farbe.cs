/*
 * Models an RGBW colour function block. It takes an enable bit, an integer RGB colour and a float
 * W value as inputs, and exposes one integer RGBW colour output. The three values sit in backing
 * fields that are loaded from a block record (InitBlockDetails), refreshed from live data
 * (BlockDataDetailsUpdate) and written back in the same byte order (GetBlockDetails). The public
 * property setters send each changed value to the device at Id * 200 plus the value's offset
 * before raising PropertyChanged. Other blocks read and write inputs and outputs by selector
 * number through GetInConValue, SetInConValue and GetConValue. Every constructor runs SetDefaults,
 * which builds the connection lists, before any extension code or record is applied.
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
    /// Status, DigiStateIn, Device, Id and the record handling come from umsrBlock. This class adds
    /// the colour values, their connections and the mapping from selector numbers to values.
    /// </summary>
    public class umsrBlock_Farben_RGBW_Farbe : umsrBlock
    {
        /// <summary>Init status code of the block (0x10, as in the other blocks' init status texts).</summary>
        private enum UMSR_BLOCKSTATUSCODE : byte { UMSR_BLOCKSTATUSCODE_FUNCTION_UNAVAILABLE_INIT = 0x10 }
        /// <summary>
        /// InitBlockDetails and BlockDataDetailsUpdate write these fields directly, so loading or
        /// refreshing data never sends anything to the device. The public properties do send.
        /// </summary>
        private Int32 _rgb_color_var;
        private Single _w_var;
        private Int32 _rgbw_color_var;
        /// <summary>
        /// Only code 0x10 gets a block-specific text. The resource key is looked up by name at
        /// runtime, and ResourceManager.GetString returns null for a key it does not find. Every
        /// other code falls back to the base text.
        /// </summary>
        protected override string GetInitStatusDescription(byte code)
        {
            if (code == (byte)UMSR_BLOCKSTATUSCODE.UMSR_BLOCKSTATUSCODE_FUNCTION_UNAVAILABLE_INIT)
            {
                return API_Strings.ResourceManager.GetString("BF_farben__RGBW_FARBE__Status_FUNCTION_UNAVAILABLE", API_Strings.Culture);
            }
            else
                return base.GetInitStatusDescription(code);
        }
        /// <summary>
        /// Enable input, selector 0. Its value is bit 0 of DigiStateIn, bound through
        /// DigiStateIn_Bit0, in the state bytes that start at offset 60. Its source BlockId/ValSel
        /// pair sits at record offsets 80..81.
        /// </summary>
        public umsrBlockConnection Enable_Connection { get; set; } = new umsrBlockConnection { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = API_Strings.BF_farben__RGBW_FARBE__din__ENABLE_Desc, BindingVar = "DigiStateIn_Bit0", BindingConnectionVar = "Enable_Connection", InIndex = 0, IsIn = true, Label = "enable", conection_mem_offset_addr = 80, var_mem_offset_addr = 60, ConID = 0, };
        public override bool HasEnableFunctionIn { get; set; } = true;
        /// <summary>
        /// RGB input, selector 1. The value is stored at offset 68, the same as
        /// rgb_color_var_memaddr, and its source pair at 82..83.
        /// </summary>
        public umsrBlockConnection Rgb_Color_Connection { get; set; } = new umsrBlockConnection { DataType = BlockConnectionDataTyp.int_type, DefaultValue = "0", ShowDiagramLine = false, Desc = API_Strings.BF_farben__RGBW_FARBE__nin__RGB_COLOR__Desc, BindingVar = "rgb_color_var", BindingConnectionVar = "Rgb_Color_Connection", InIndex = 1, IsIn = true, Label = "rgb color", conection_mem_offset_addr = 82, var_mem_offset_addr = 68, ConID = 32, };
        /// <summary>
        /// W input, selector 2. The value is a 4-byte float at offset 72, and its source pair is at
        /// 84..85.
        /// </summary>
        public umsrBlockConnection W_Connection { get; set; } = new umsrBlockConnection { DataType = BlockConnectionDataTyp.float_type, DefaultValue = "0", ShowDiagramLine = false, Desc = API_Strings.BF_farben__RGBW_FARBE__nin__W__Desc, BindingVar = "w_var", BindingConnectionVar = "W_Connection", InIndex = 2, IsIn = true, Label = "w", conection_mem_offset_addr = 84, var_mem_offset_addr = 72, ConID = 33, };
        /// <summary>
        /// Output. InIndex and ConID are both 34, which is the selector that GetConValue and
        /// GetOutConnectionDataTyp answer to. It has no conection_mem_offset_addr because
        /// GetBlockDetails stores no source pair for outputs.
        /// </summary>
        public umsrBlockConnection Rgbw_Color_OutConnection { get; set; } = new umsrBlockConnection { DataType = BlockConnectionDataTyp.int_type, DefaultValue = "0", BindingConnectionVar = "Rgbw_Color_OutConnection", Desc = API_Strings.BF_farben__RGBW_FARBE__nout__RGBW_COLOR__Desc, BindingVar = "rgbw_color_var", InIndex = 34, IsIn = false, Label = "rgbw color", var_mem_offset_addr = 76, ConID = 34, };

        /// <summary>
        /// WriteInValaue uses these offsets. The property setters repeat them as literals (68u,
        /// 72u, 76u), so any change has to be made in both places.
        /// </summary>
        public int rgb_color_var_memaddr = 68;
        public int w_var_memaddr = 72;
        public int rgbw_color_var_memaddr = 76;

        public umsrBlock_Farben_RGBW_Farbe(umsrDevice dev) : base(dev)
        {
            SetDefaults();
        }
        /// <summary>
        /// SetDefaults already ran InitByExtCode with the previous ExtCode. It runs again here so
        /// that the newly assigned ExtCode takes effect.
        /// </summary>
        public umsrBlock_Farben_RGBW_Farbe(umsrDevice dev, byte id, int ExtCode = 0) : base(dev)
        {
            this.Id = id;
            SetDefaults();
            MetaInfo.ExtCode = ExtCode;
            InitByExtCode();
        }
        /// <summary>
        /// Defaults are set before BlockInit reads the record, so the defaults do not overwrite
        /// values loaded from the bytes. InitByExtCode runs last.
        /// </summary>
        public umsrBlock_Farben_RGBW_Farbe(umsrDevice dev, byte id, byte[] ba) : base(dev)
        {
            this.Id = id;
            SetDefaults();
            BlockInit(id, ba);
            InitByExtCode();
        }

        public override void SetDefaults()
        {
            // DataLength is the live data from record offset 60: 8 state bytes and the three
            // 4-byte values (bytes 60..79). The connection bytes follow it.
            this.DataLength = 20;
            BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_FARBEN;
            BlockName = API_Strings.BFGroup__farben__Name;
            BlockLabel = "col";
            BlockDesc = API_Strings.BFGroup__farben__Desc;
            FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_FARBEN_RGBW_FARBE;
            Name = API_Strings.BF_farben__RGBW_FARBE__Name;
            Desc = API_Strings.BF_farben__RGBW_FARBE__Desc;
            Label = "rgbw";
            SymbolFile = "block_image/rgbw.png";
            SymbolFileOrg = "block_image/rgbw.png";
            ValueVataTyp = 2;
            this.MetaInfo.Format = 0;
            this.MetaInfo.Name = API_Strings.BF_farben__RGBW_FARBE__DefaultName;
            this.MetaInfo.PosX = 0;
            this.MetaInfo.PosY = 0;
            this.MetaInfo.ImgAlt = 0;
            this.MetaInfo.SizeY = 100;
            this.MetaInfo.Unit = "";
            this.MetaInfo.Setting = 0xFFFF;
            this.Param = 0;
            ParamBitField?.AllPropertychanged();
            this.DigiStateIn = 0;
            this.DigiStateIn = 0;
            // These assignments go through the setters. On a fresh block the fields are already 0,
            // so the setters return early and nothing is sent. If SetDefaults runs on a block
            // holding non-zero values, zeros are sent to an attached device.
            this.rgb_color_var = 0;
            this.w_var = 0;
            this.rgbw_color_var = 0;

            // Rebuilding the lists gives every input a fresh source pair. InitByExtCode then works
            // on the rebuilt lists.
            InitConnektionLists();
            InitByExtCode();
        }
        /// <summary>
        /// Reads 18 bytes from pos in host byte order: RGB (Int32), W (Single) and RGBW (Int32),
        /// then BlockId/ValSel for enable, RGB and W. pos advances by 18. A buffer shorter than pos
        /// + 18 throws. The order must stay identical to GetBlockDetails.
        /// </summary>
        public override void InitBlockDetails(byte id, byte[] ba, ref int pos)
        {
            this._rgb_color_var = BitConverter.ToInt32(ba, pos); pos += 4;
            this._w_var = BitConverter.ToSingle(ba, pos); pos += 4;
            this._rgbw_color_var = BitConverter.ToInt32(ba, pos); pos += 4;
            this.Enable_Connection.BlockId = ba[pos]; pos += 1;
            this.Enable_Connection.ValSel = ba[pos]; pos += 1;
            this.Rgb_Color_Connection.BlockId = ba[pos]; pos += 1;
            this.Rgb_Color_Connection.ValSel = ba[pos]; pos += 1;
            this.W_Connection.BlockId = ba[pos]; pos += 1;
            this.W_Connection.ValSel = ba[pos]; pos += 1;
        }
        /// <summary>
        /// Reads only the 12 value bytes and advances pos by 12; the connection bytes are left
        /// untouched. PropertyChanged is raised for each value only when it differs. A NaN W never
        /// equals the stored value, so w_var is raised on every update.
        /// </summary>
        public override void BlockDataDetailsUpdate(byte[] ba, ref int pos)
        {
            Int32 val_int = 0;
            Single val_single = 0;
            val_int = BitConverter.ToInt32(ba, pos); pos += 4;
            if (_rgb_color_var != val_int)
            {
                _rgb_color_var = val_int;
                OnPropertyChanged(new PropertyChangedEventArgs("rgb_color_var"));
            }
            val_single = BitConverter.ToSingle(ba, pos); pos += 4;
            if (_w_var != val_single)
            {
                _w_var = val_single;
                OnPropertyChanged(new PropertyChangedEventArgs("w_var"));
            }
            val_int = BitConverter.ToInt32(ba, pos); pos += 4;
            if (_rgbw_color_var != val_int)
            {
                _rgbw_color_var = val_int;
                OnPropertyChanged(new PropertyChangedEventArgs("rgbw_color_var"));
            }
        }
        /// <summary>
        /// Writes the same 18-byte layout that InitBlockDetails reads, so the caller must leave
        /// room from pos. Each value advances pos by a fixed 4, which matches help.Length for both
        /// Int32 and Single.
        /// </summary>
        public override void GetBlockDetails(byte id, byte[] ba, ref int pos)
        {
            byte[] help = null;
            help = BitConverter.GetBytes(this.rgb_color_var);
            System.Buffer.BlockCopy(help, 0, ba, pos, help.Length); pos += 4;
            help = BitConverter.GetBytes(this.w_var);
            System.Buffer.BlockCopy(help, 0, ba, pos, help.Length); pos += 4;
            help = BitConverter.GetBytes(this.rgbw_color_var);
            System.Buffer.BlockCopy(help, 0, ba, pos, help.Length); pos += 4;
            ba[pos] = this.Enable_Connection.BlockId; pos += 1;
            ba[pos] = this.Enable_Connection.ValSel; pos += 1;
            ba[pos] = this.Rgb_Color_Connection.BlockId; pos += 1;
            ba[pos] = this.Rgb_Color_Connection.ValSel; pos += 1;
            ba[pos] = this.W_Connection.BlockId; pos += 1;
            ba[pos] = this.W_Connection.ValSel; pos += 1;
        }
        /// <summary>
        /// Exposes bit 0 of DigiStateIn. The setter changes only that bit and raises
        /// PropertyChanged only on a real change. Example: DigiStateIn 0x0005 set to false gives
        /// 0x0005 &amp; 0xFFFE = 0x0004.
        /// </summary>
        public bool digin_Enable
        {
            get
            {
                return (DigiStateIn & 1 << 0) != 0;
            }
            set
            {
                bool o = (DigiStateIn & 1 << 0) != 0 ? true : false;
                if (value != o)
                {
                    if (value == true)
                        DigiStateIn |= (ushort)(1 << 0);
                    else
                        DigiStateIn &= unchecked((ushort)(65535 - (int)(1 << 0)));
                    OnPropertyChanged("digin_Enable");
                }
            }
        }


        /// <summary>
        /// The getter reads the base DigiStateIn_Bit0 and the setter ignores every assignment. The
        /// enable state changes only through DigiStateIn, for example via digin_Enable or
        /// SetInConValue with selector 0.
        /// </summary>
        public override bool IsEnableInSet
        {
            get
            {
                return (DigiStateIn_Bit0 != 0);
            }
            set
            {

            }
        }

        /// <summary>
        /// An equal value returns early, with no device write and no event. Otherwise the 4 bytes
        /// are sent to Id * 200 + 68 (Id 3 gives 668) when Device and its commands exist. The field
        /// and the event are updated even when no device is attached.
        /// </summary>
        public Int32 rgb_color_var
        {
            get
            {
                return _rgb_color_var;
            }
            set
            {
                if (_rgb_color_var == value)
                    return;
                if (Device != null && Device.commands != null)
                    Device.commands.umsr_BlockSetBlockConfig(Id * 200 + 68u, 4, BitConverter.GetBytes(value));
                _rgb_color_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("rgb_color_var"));
            }
        }

        /// <summary>
        /// Same pattern at offset 72. The comparison is exact float equality, so any differing bit
        /// pattern counts as a change and is sent.
        /// </summary>
        public Single w_var
        {
            get
            {
                return _w_var;
            }
            set
            {
                if (_w_var == value)
                    return;
                if (Device != null && Device.commands != null)
                    Device.commands.umsr_BlockSetBlockConfig(Id * 200 + 72u, 4, BitConverter.GetBytes(value));
                _w_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("w_var"));
            }
        }

        /// <summary>
        /// Same pattern at offset 76. This output value is also refreshed from live data without
        /// being sent.
        /// </summary>
        public Int32 rgbw_color_var
        {
            get
            {
                return _rgbw_color_var;
            }
            set
            {
                if (_rgbw_color_var == value)
                    return;
                if (Device != null && Device.commands != null)
                    Device.commands.umsr_BlockSetBlockConfig(Id * 200 + 76u, 4, BitConverter.GetBytes(value));
                _rgbw_color_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("rgbw_color_var"));
            }
        }
        /// <summary>
        /// For this block the counts are: numeric in 2 (RGB, W), digital in 1 (enable), numeric out
        /// 1, digital out 0. parentblock links each connection back to this block. The
        /// internal-variable list stays empty.
        /// </summary>
        public void InitConnektionLists()
        {
            var inlist = new List<umsrBlockConnection>();
            var outlist = new List<umsrBlockConnection>();
            var varlist = new List<umsrInternVarDesc>();
            this.Enable_Connection.BlockId = 0xff;
            this.Enable_Connection.ValSel = 0;
            inlist.Add(Enable_Connection);
            this.Rgb_Color_Connection.BlockId = 0xff;
            this.Rgb_Color_Connection.ValSel = 0;
            inlist.Add(Rgb_Color_Connection);
            this.W_Connection.BlockId = 0xff;
            this.W_Connection.ValSel = 0;
            inlist.Add(W_Connection);
            outlist.Add(Rgbw_Color_OutConnection);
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
        /// Selectors follow InIndex: 0 is the enable bit, 1 is RGB, 2 is W. Any non-zero value
        /// reads as true. An unknown selector returns false and leaves val unchanged.
        /// </summary>
        public override bool GetInConValue(int valsel, ref bool val)
        {
            switch (valsel)
            {
                case (0):
                    val = (DigiStateIn & 1 << 0) != 0 ? true : false;
                    return true;
                case (1):
                    val = rgb_color_var != 0 ? true : false;
                    return true;
                case (2):
                    val = w_var != 0 ? true : false;
                    return true;
                default:
                    return false;
            }
        }
        /// <summary>
        /// W is cast toward zero, so 2.9 gives 2 and -2.9 gives -2.
        /// </summary>
        public override bool GetInConValue(int valsel, ref Int32 val)
        {
            switch (valsel)
            {
                case (0):
                    val = (DigiStateIn & 1 << 0) != 0 ? 1 : 0;
                    return true;
                case (1):
                    val = rgb_color_var;
                    return true;
                case (2):
                    val = (Int32)w_var;
                    return true;
                default:
                    return false;
            }
        }
        /// <summary>
        /// RGB is converted to float, and integers above 2^24 can lose their lowest bits (16777217
        /// becomes 16777216).
        /// </summary>
        public override bool GetInConValue(int valsel, ref float val)
        {
            switch (valsel)
            {
                case 0:
                    val = ((DigiStateIn & 1 << 0) != 0 ? 1 : 0);
                    return true;
                case (1):
                    val = rgb_color_var;
                    return true;
                case (2):
                    val = (float)w_var;
                    return true;
                default:
                    return false;
            }
        }
        /// <summary>
        /// An unknown selector returns 0, which cannot be told apart from a real zero value.
        /// </summary>
        public override double GetInConValue(int valsel)
        {
            switch (valsel)
            {
                case 0:
                    return (DigiStateIn & 1 << 0) != 0 ? 1 : 0;
                case (1):
                    return rgb_color_var;
                case (2):
                    return w_var;
                default:
                    return 0;
            }
        }
        /// <summary>
        /// Selector 0 edits DigiStateIn directly, so unlike digin_Enable it raises no
        /// PropertyChanged and sends nothing; WriteInValaue can send it afterwards. Selectors 1 and
        /// 2 go through the property setters, which send the value and notify. Unknown selectors
        /// are ignored.
        /// </summary>
        public override void SetInConValue(int valsel, bool val)
        {
            switch (valsel)
            {
                case 0:
                    if (val == true)
                        DigiStateIn |= (ushort)(1 << 0);
                    else
                        DigiStateIn &= unchecked((ushort)(65535 - (int)(1 << 0)));
                    break;
                case (1):
                    rgb_color_var = val == true ? 1 : 0;
                    break;
                case (2):
                    w_var = val == true ? (Single)1 : (Single)0;
                    break;
            }
        }
        /// <summary>
        /// Any non-zero integer sets the enable bit; only 0 clears it.
        /// </summary>
        public override void SetInConValue(int valsel, Int32 val)
        {
            switch (valsel)
            {
                case 0:
                    if (val != 0)
                        DigiStateIn |= (ushort)(1 << 0);
                    else
                        DigiStateIn &= unchecked((ushort)(65535 - (int)(1 << 0)));
                    break;
                case (1):
                    rgb_color_var = val;
                    break;
                case (2):
                    w_var = (float)val;
                    break;
            }
        }
        /// <summary>
        /// RGB receives the float truncated toward zero, so 3.9 gives 3. W takes the value
        /// unchanged.
        /// </summary>
        public override void SetInConValue(int valsel, float val)
        {
            switch (valsel)
            {
                case 0:
                    if (val != 0)
                        DigiStateIn |= (ushort)(1 << 0);
                    else
                        DigiStateIn &= unchecked((ushort)(65535 - (int)(1 << 0)));
                    break;
                case (1):
                    rgb_color_var = (Int32)val;
                    break;
                case (2):
                    w_var = (float)val;
                    break;
            }
        }
        /// <summary>
        /// Waits up to 1000 ms for DataUpdateLock and returns without writing if it cannot get the
        /// lock. Selector 0 sends DigiStateIn at the base DigiStateInAddrOffset. Selectors 1 and 2
        /// send the current values at their memaddr offsets, with the length taken from the byte
        /// array. An unknown selector leaves help null, so nothing is sent and the lock is still
        /// released.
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
                    case 0:
                        help = BitConverter.GetBytes(DigiStateIn);
                        memaddr = DigiStateInAddrOffset;
                        break;
                    case (1):
                        help = BitConverter.GetBytes(this.rgb_color_var);
                        memaddr = rgb_color_var_memaddr;
                        break;
                    case (2):
                        help = BitConverter.GetBytes(this.w_var);
                        memaddr = w_var_memaddr;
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
        /// Selector 34 is the RGBW output (its ConID) and 200 is the block Status; non-zero reads
        /// as true. Unknown selectors return false.
        /// </summary>
        public override bool GetConValue(int valsel, ref bool val)
        {
            switch (valsel)
            {
                case (34):
                    val = rgbw_color_var != 0 ? true : false;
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
                case (34):
                    val = rgbw_color_var;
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
                case (34):
                    val = rgbw_color_var;
                    return true;
                case (200):
                    val = Status;
                    return true;
                default:
                    return false;
            }
        }
        /// <summary>
        /// Must agree with the GetConValue selectors: 34 and 200 are int, anything else is No.
        /// </summary>
        public override BlockConnectionDataTyp GetOutConnectionDataTyp(int valsel)
        {
            switch (valsel)
            {
                case (34):
                    return BlockConnectionDataTyp.int_type;
                case (200):
                    return BlockConnectionDataTyp.int_type;
                default:
                    return BlockConnectionDataTyp.No;
            }
        }
        /// <summary>
        /// Matches the DataType of the input connections for selectors 0–2.
        /// </summary>
        public override BlockConnectionDataTyp GetInConnectionDataTyp(int valsel)
        {
            switch (valsel)
            {
                case (0):
                    return BlockConnectionDataTyp.dig_type;
                case (1):
                    return BlockConnectionDataTyp.int_type;
                case (2):
                    return BlockConnectionDataTyp.float_type;
                default:
                    return BlockConnectionDataTyp.No;
            }
        }
    }
}
