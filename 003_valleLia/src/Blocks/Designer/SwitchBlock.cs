/*
 * Models one designer-view element, chosen by DesignerItemType, that is linked to one pin of
 * another device block through BlockId and ValSel. Its configuration is a 20-byte record:
 * DesignerBlockInit parses it, GetDesignerBlockBytes builds it, and ReadBlockData and
 * WriteBlockData move it at device offset Id*20. DesignerParam packs the type and sheet number,
 * and DesignerFlags packs the hide, label and selected-value bits. The value properties look up
 * the connected block on each access and read one of its pins; their setters write an input pin
 * under umsrBlock.DataUpdateLock. InitConnektionLists builds the pins from DesignerTyp, so it must
 * run after the type is set.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.ComponentModel;
using System.Threading;

using valleLia.umsrSystem;
using valleLia.Converter;
using valleLia.ConstData;
using valleLia.GlobalStateMachine;

namespace valleLia.Blocks.Designer
{
    public class SwitchBlock : umsrBlock
    {
        /// <summary>
        /// Last integer read through IntValue or written to it; the IntValue setter skips the write
        /// when the new value equals it.
        /// </summary>
        private int _intVal;
        /// <summary>
        /// Packed: bits 0-11 element type, bits 12-15 sheet number.
        /// </summary>
        public ushort _designerparam = 0;
        private ushort _designerflags = 0;
        private byte _valsel = 0;
        /// <summary>
        /// 255 means not connected: ConBlock then returns null, UpdateIOValue returns at once, and
        /// RemoveConnection sets it back to 255.
        /// </summary>
        private byte _blockid = 255;

        /// <summary>
        /// Device is assigned before SetDefaults because SetDefaults creates MetaInfo with it when
        /// none exists yet. The pin lists are not built here.
        /// </summary>
        public SwitchBlock(umsrDevice dev)
            : base(dev)
        {
            this.Device = dev;
            SetDefaults();
        }
        public SwitchBlock(umsrDevice dev, byte id)
        {
            this.Device = dev;
            // Id is set before SetDefaults, which leaves it alone; the pins are not built.
            this.Id = id;
            SetDefaults();
        }
        public SwitchBlock(umsrDevice dev, byte id, DesignerItemType type)
        {
            DesignerTyp = DesignerItemType.UnUsed;
            this.Device = dev;
            SetDefaults();
            this.Id = id;
            // SetDefaults has reset the type to UnUsed, so the requested type is applied only
            // after it, and the pins are then built for that type.
            this.DesignerTyp = type;
            this.InitConnektionLists();
        }
        public SwitchBlock(umsrDevice dev, byte id, byte[] ba)
        {
            this.Device = dev;
            this.Id = id;
            SetDefaults();
            // The record overwrites the defaults, and its param word supplies the type that
            // InitConnektionLists builds the pins for.
            this.DesignerBlockInit(id, ba);
            this.InitConnektionLists();
            this.UpdateIOValue();
        }
        public void UpdateIOValue()
        {
            if (this.BlockId == 255)
                return;

            switch (this.DesignerTyp)
            {
                case (DesignerItemType.OutIntValue):
                    if (Device.BlockList.GetBlockById((byte)this.BlockId) != null)
                    {
                    }
                    break;
                case (DesignerItemType.InIntValue):
                    if (Device.BlockList.GetBlockById((byte)this.BlockId) != null)
                    {
                    }
                    break;
                case (DesignerItemType.Signal):
                case (DesignerItemType.InNumValue):
                default:
                    break;
            }
        }


        /// <summary>
        /// True for every type except Signal and the five Out display types, so UnUsed and
        /// OutBitIntValue also count here. OutBitIntValue is therefore true both here and in
        /// IsGetType.
        /// </summary>
        public bool IsSetSwitchBlock
        {
            get
            {
                switch (this.DesignerTyp)
                {
                    case DesignerItemType.Signal:
                    case DesignerItemType.OutIntValue:
                    case DesignerItemType.OutNumValue:
                    case DesignerItemType.OutPercentValue:
                    case DesignerItemType.OutBarIndicator:
                    case DesignerItemType.OutDiagram:
                        return false;
                    default:
                        return true;

                }
            }
        }

        /// <summary>
        /// Resets the type to UnUsed, which clears bits 0-11 of DesignerParam. The other bits keep
        /// their values.
        /// </summary>
        public void SetDefaults()
        {
            // An existing MetaInfo is kept; only its fields are reset below.
            if(this.MetaInfo == null)
                this.MetaInfo = new umsrBlockMetaInfo(Device);
            this.DesignerTyp = DesignerItemType.UnUsed;
            this.BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_DESIGNERBLOCK;
            this.BlockName = "Designer";
            this.BlockLabel = "";
            this.BlockDesc = "";
            this.FunctionCode = (UMSR_BLOCKFUNCTION_CODE)UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_FREI_FREI;
            this.Name = "Switch";
            this.Desc = "";
            // Clears the type name that the DesignerTyp setter has just written into Label.
            this.Label = "";
            this.MetaInfo.Format = 3;
            this.MetaInfo.Name = "";
            this.MetaInfo.PosX = 0;
            this.MetaInfo.PosY = 0;
            this.MetaInfo.ImgAlt = 0;
            this.MetaInfo.SizeY = 100;
            this.MetaInfo.Category = "";
            this.MetaInfo.Unit = "";

        }
        /// <summary>
        /// Types whose value comes from the connected block's output pin. UpdateSelectedValue and
        /// firstconnectiondatatyp use it to choose output or input labels and data types.
        /// </summary>
        public Boolean IsGetType
        {
            get
            {
                return (this.DesignerTyp == DesignerItemType.OutIntValue ||
                    this.DesignerTyp == DesignerItemType.OutBitIntValue ||
                    this.DesignerTyp == DesignerItemType.Signal ||
                    this.DesignerTyp == DesignerItemType.OutNumValue ||
                    this.DesignerTyp == DesignerItemType.OutBarIndicator ||
                    this.DesignerTyp == DesignerItemType.OutDiagram ||
                    this.DesignerTyp == DesignerItemType.OutPercentValue);
            }
        }
        /// <summary>
        /// Left empty: designer records are parsed by DesignerBlockInit, not through these
        /// overrides.
        /// </summary>
        public override void InitBlockDetails(byte id, byte[] ba, ref int pos) { }
        public override void GetBlockDetails(byte id, byte[] ba, ref int pos) { }

        /// <summary>
        /// Record layout (20 bytes): param u16 at 0, UserData1 i32 at 2, UserData2 i32 at 6, flags
        /// u16 at 10, ViewSettings at 12, PosX u16 at 14, PosY u16 at 16, block id at 18, value
        /// index at 19. Numbers use host byte order through BitConverter. The name is not stored:
        /// UpdateSelectedValue takes it from the connected pin.
        /// </summary>
        public void DesignerBlockInit(byte id, byte[] ba)
        {
            // ba needs at least 20 bytes; BitConverter throws when a read runs past the end.
            int i = 0;
            this.Id = id;
            // The param word is read first because the next line takes the sheet number from its
            // top four bits.
            this.DesignerParam = BitConverter.ToUInt16(ba, i);
            i += sizeof(ushort);
            this.MetaInfo.BlattNummer = this.DesignerBlattNr;
            this.UserData1 = BitConverter.ToInt32(ba, i);
            this.UserData2 = BitConverter.ToInt32(ba, i + 4);
            this.DesignerFlags = BitConverter.ToUInt16(ba, i + 8);
            // ViewSettings is one byte at offset 12. The step of 12 below moves i from 2 to 14, so
            // offset 13 is not read.
            this.ViewSettings = ba[i + 10];
            i += 12;
            this.MetaInfo.PosX = BitConverter.ToUInt16(ba, i);
            i += sizeof(UInt16);
            this.MetaInfo.PosY = BitConverter.ToUInt16(ba, i);
            i += sizeof(UInt16);
            // Setting BlockId to a different block that exists copies that block's sheet number
            // into MetaInfo, replacing the one taken from the param word.
            this.BlockId = ba[i++];
            this.ValSel = ba[i++];
        }
        public byte[] GetDesignerBlockBytes()
        {
            // The result is always 20 bytes, the record size behind the device offset Id*20.
            byte[] ba = new byte[20];
            int tool = 0;

            // Folds the current sheet into the param word before it is copied, which can change
            // DesignerParam and set IsConfEdit. Only four bits fit: sheet 18 gives (18 << 12) &
            // 0xF000 = 0x2000, which reads back as sheet 2.
            this.DesignerBlattNr = (UInt16)this.MetaInfo.BlattNummer;
            byte[] tools = BitConverter.GetBytes(this.DesignerParam);
            Buffer.BlockCopy(tools, 0, ba, tool, tools.Length);
            tool += sizeof(UInt16);

            Buffer.BlockCopy(BitConverter.GetBytes(this.UserData1), 0, ba, tool, 4);
            Buffer.BlockCopy(BitConverter.GetBytes(this.UserData2), 0, ba, tool + 4, 4);
            Buffer.BlockCopy(BitConverter.GetBytes(this.DesignerFlags), 0, ba, tool + 8, 2);
            // Offset 13 stays zero, matching the byte that DesignerBlockInit skips.
            ba[tool + 10] = this.ViewSettings;
            tool += 12;

            tools = BitConverter.GetBytes(this.MetaInfo.PosX);
            Buffer.BlockCopy(tools, 0, ba, tool, tools.Length);
            tool += sizeof(UInt16);

            tools = BitConverter.GetBytes(this.MetaInfo.PosY);
            Buffer.BlockCopy(tools, 0, ba, tool, tools.Length);
            tool += sizeof(UInt16);

            ba[tool++] = this.BlockId;
            ba[tool++] = this.ValSel;
            return ba;
        }
        public void RemoveConnection()
        {
            // Writes the cleared link to the device at once. MetaInfo.Name is not reset, because
            // UpdateSelectedValue is not called here.
            BlockId = 255;
            this.ValSel = 0;
            WriteBlockDataAndReinit();
        }
        public void SetConnection(byte bl_id, byte val)
        {
            this.BlockId = bl_id;
            this.ValSel = val;
            // The record is written first. UpdateSelectedValue then pushes a selected constant
            // into the newly linked block and takes the pin name from it.
            WriteBlockDataAndReinit();
            UpdateSelectedValue();
        }

        public DesignerItemType DesignerTyp
        {
            // Type occupies the low 12 bits.
            get
            {
                return (DesignerItemType)(this.DesignerParam & 0x0FFF);
            }
            set
            {
                // Keeps the top four bits (the sheet) and replaces the low twelve: param 0x3005
                // with type value 0x012 becomes 0x3012. The pins are not rebuilt, so
                // InitConnektionLists must be called after a type change.
                this.DesignerParam = (UInt16)((this.DesignerParam & 0xF000) | ((int)value & 0x0FFF));
                this.Label = this.DesignerTyp.ToString();
                this.OnPropertyChanged(new PropertyChangedEventArgs("DesignerTyp"));
            }
        }
        public Boolean ShowConnectionAsLabel
        {
            get
            {
                return ((this.DesignerFlags & 0b_0_0001_0000) != 0);
            }
            set
            {
                // Bit 4 (0x10) of DesignerFlags; the other bits are kept.
                if (value)
                    this.DesignerFlags = (UInt16)(this.DesignerFlags | 0b_0_0001_0000);
                else
                    this.DesignerFlags = (UInt16)(this.DesignerFlags & ~0b_0_0001_0000);
            }
        }
        public UInt16 SelectVal
        {
            get
            {
                // 7-bit field; for example flags of 0x0123 give (0x0120 >> 5) = 9.
                return (ushort)((this.DesignerFlags & 0b_0000_1111_1110_0000) >> 5);
            }
            set
            {
                // The flags change only when the value differs, but the update and the three
                // events below run on every set, so views refresh even for an unchanged value.
                // Values above 127 lose their high bits: 130 is stored as (130 << 5) & 0x0FE0 =
                // 0x0040, which reads back as 2.
                if (this.SelectVal != value)
                {
                    UInt16 mask = 0b_0000_1111_1110_0000;
                    UInt16 jo = (UInt16)((value << 5) & mask);
                    this.DesignerFlags = (UInt16)(this.DesignerFlags & ~mask);
                    this.DesignerFlags = (UInt16)(this.DesignerFlags | jo);
                }
                this.UpdateSelectedValue();
                this.OnPropertyChanged(new PropertyChangedEventArgs("SelectValueFormat"));
                this.OnPropertyChanged(new PropertyChangedEventArgs("DesignerTyp"));
                this.OnPropertyChanged(new PropertyChangedEventArgs("SelectVal"));
            }
        }


        public ushort DesignerBlattNr
        {
            // Top four bits of DesignerParam: param 0x3012 gives sheet 3.
            get { return (ushort)((this.DesignerParam & 0b_1111_0000_0000_0000) >> 12); }
            set
            {
                if (this.DesignerBlattNr != value)
                {
                    UInt16 mask = 0b_1111_0000_0000_0000;
                    UInt16 jo = (UInt16)((value << 12) & mask);
                    this.DesignerParam = (UInt16)(this.DesignerParam & ~mask);
                    this.DesignerParam = (UInt16)(this.DesignerParam | jo);
                }
                // Raised on every set, even when the value was unchanged.
                this.OnPropertyChanged(new PropertyChangedEventArgs("DesignerBlattNr"));
            }
        }
        public void UpdateSelectedValue()
        {
            // For InConst, SelectVal indexes ConstDataList. A float or int constant is written
            // into input ValSel of the connected block; other data types write nothing. An index
            // past the end of the list skips this part.
            if (this.DesignerTyp == DesignerItemType.InConst)
                if (this.SelectVal < Device.ConstDataList.Count)
                {
                    umsrBlock mb = Device.BlockList.GetBlockById((byte)this.BlockId);
                    // This return also skips the state-machine and name steps below.
                    if (mb == null) return;
                    if (Device.ConstDataList[this.SelectVal].DataType == ConstDataTyp.float_type)
                    {
                        mb.SetInConValue(this.ValSel, Device.ConstDataList[this.SelectVal].FloatValue);
                    }
                    if (Device.ConstDataList[this.SelectVal].DataType == ConstDataTyp.int_type)
                    {
                        mb.SetInConValue(this.ValSel, Device.ConstDataList[this.SelectVal].IntValue);
                    }
                    this.OnPropertyChanged(new PropertyChangedEventArgs("SelectValueFormat"));
                    this.OnPropertyChanged(new PropertyChangedEventArgs("SelectVal"));
                }
            if (this.DesignerTyp == DesignerItemType.InGSMStateNr)
                Device.gStateMachine.SetState((byte)this.SelectVal);
            this.OnPropertyChanged(new PropertyChangedEventArgs("ConBlock"));
            // Names the element after the connected pin: output labels for get types, input labels
            // otherwise, and the element takes that block's sheet. With no connected block the
            // name becomes "?".
            if (this.ConBlock != null)
            {
                if (this.IsGetType)
                {
                    this.MetaInfo.Name = this.ConBlock.GetOutLabel(this.ValSel);
                }
                else
                {
                    this.MetaInfo.Name = this.ConBlock.GetInLabel(this.ValSel);
                }
                this.MetaInfo.BlattNummer = this.ConBlock.MetaInfo.BlattNummer;
            }
            else
                this.MetaInfo.Name = "?";
        }

        public string SelectValueFormat
        {
            get
            {
                // Shows the selected constant or state-machine state. Any other type, or an index
                // past the end of the list, gives "n.d.".
                if (this.DesignerTyp == DesignerItemType.InConst)
                    if (this.SelectVal < Device.ConstDataList.Count)
                        return Device.ConstDataList[this.SelectVal].ToString();
                if (this.DesignerTyp == DesignerItemType.InGSMStateNr)
                    if (this.SelectVal < Device.gStateMachine.States.Count)
                        return Device.gStateMachine.States[this.SelectVal].ToString();
                return "n.d.";
            }
        }

        public void DoImpuls()
        {
            // Pulses input bit ValSel of the connected block: set, notify, hold 100 ms, clear,
            // notify. The lock is held through the sleep, so the caller is blocked and other lock
            // users wait that long. If the lock is not obtained within 1000 ms, no pulse is sent.
            umsrBlock mb = Device.BlockList.GetBlockById((byte)this.BlockId);
            if (mb == null) return;
            if (System.Threading.Monitor.TryEnter(umsrBlock.DataUpdateLock, 1000))
            {
                try
                {
                    mb.DigiStateIn |= (ushort)(1 << this.ValSel);
                    mb.OnDataChanged();
                    System.Threading.Thread.Sleep(100);
                    // The clear step removes only bit ValSel; the other bits of DigiStateIn keep
                    // their state.
                    mb.DigiStateIn &= (ushort)(~(1 << this.ValSel));
                    mb.OnDataChanged();
                }
                finally { System.Threading.Monitor.Exit(umsrBlock.DataUpdateLock); }
            }
        }

        public Boolean OutSet
        {
            get
            {
                // Signal reads the connected block's output pin; other types read its input pin.
                // With no connected block the value reads as false.
                Boolean val = false;
                umsrBlock mb = Device.BlockList.GetBlockById((byte)this.BlockId);
                if (mb == null) return false;
                if (this.DesignerTyp == DesignerItemType.Signal)
                    mb.GetConValue(this.ValSel, ref val);
                else
                    mb.GetInConValue(this.ValSel, ref val);
                return val;
            }
            set
            {
                umsrBlock mb = Device.BlockList.GetBlockById((byte)this.BlockId);
                if (mb == null) return;
                // If the lock is not obtained within 1000 ms, the value is dropped and no change
                // event is raised; the IntValue and FloatValue setters behave the same way.
                if (System.Threading.Monitor.TryEnter(umsrBlock.DataUpdateLock, 1000))
                {
                    try
                    {
                        mb.SetInConValue(this.ValSel, value);
                        this.OnPropertyChanged(new PropertyChangedEventArgs("OutSet"));
                    }
                    finally { System.Threading.Monitor.Exit(umsrBlock.DataUpdateLock); }
                }

            }
        }

        public int IntValue
        {
            get
            {
                int val = 0;
                umsrBlock mb = Device.BlockList.GetBlockById((byte)this.BlockId);
                if (mb == null) return 0;
                // OutIntValue and OutBitIntValue read the output pin. All other types, including
                // InDTValue, read the input pin.
                if (this.DesignerTyp == DesignerItemType.OutIntValue
                    || this.DesignerTyp == DesignerItemType.OutBitIntValue)
                    mb.GetConValue(this.ValSel, ref val);
                else
                    mb.GetInConValue(this.ValSel, ref val);
                // Caches the value read, so a later set of the same value is skipped.
                _intVal = val;
                return val;
            }
            set
            {
                // Compares with the cached value, not with the pin: setting the value last read
                // does nothing even if the pin has changed since. The cache is updated even when
                // no block is connected or the lock is not obtained.
                if (_intVal == value) return;
                _intVal = value;
                umsrBlock mb = Device.BlockList.GetBlockById((byte)this.BlockId);
                if (mb == null) return;

                if (System.Threading.Monitor.TryEnter(umsrBlock.DataUpdateLock, 1000))
                {
                    try
                    {
                        mb.SetInConValue(this.ValSel, value);
                        this.OnPropertyChanged(new PropertyChangedEventArgs("IntValue"));
                        this.OnPropertyChanged(new PropertyChangedEventArgs("InDtValue"));
                        this.OnPropertyChanged(new PropertyChangedEventArgs("InIntValueFormat"));
                    }
                    finally { System.Threading.Monitor.Exit(umsrBlock.DataUpdateLock); }
                }
            }
        }

        public string InIntValueFormat
        {
            get
            {
                // A valid selected constant is shown as its own text, before any block lookup.
                if (this.DesignerTyp == DesignerItemType.InConst)
                    if (this.SelectVal < Device.ConstDataList.Count)
                        return Device.ConstDataList[this.SelectVal].ToString();

                int val = 0;
                umsrBlock mb = Device.BlockList.GetBlockById((byte)this.BlockId);
                // A missing connected block shows "???" instead of a number; InFloatValueFormat
                // does the same.
                if (mb == null) return "???";
                if (this.DesignerTyp == DesignerItemType.OutIntValue
                    || this.DesignerTyp == DesignerItemType.OutBitIntValue)
                {
                    mb.GetConValue(this.ValSel, ref val);
                    // Int32.MaxValue and Int32.MinValue read from the pin are shown as out of
                    // range instead of as a number.
                    if (val == Int32.MaxValue || val == Int32.MinValue)
                        return "Out of Int32-Range";
                    else
                        _intVal = val;
                }
                // For InDTValue, the integer from IntValue (the input pin for this type) is
                // formatted through umsrDT.
                if (this.DesignerTyp == DesignerItemType.InDTValue)
                {
                    umsrDT dt = new umsrDT();
                    dt.umsrDTValue_int32 = this.IntValue;
                    return dt.ToString();
                }
                // "F0" prints no decimals, so 42 with unit V gives "42 V".
                return string.Format("{0} {1}", val.ToString("F0"), mb.MetaInfo.Unit);
            }
        }

        public float FloatValue
        {
            get
            {
                float val = (float)0.0;
                umsrBlock mb = Device.BlockList.GetBlockById((byte)this.BlockId);
                if (mb == null) return (float)0.0;
                // The four Out float display types read the output pin; all other types read the
                // input pin.
                if (this.DesignerTyp == DesignerItemType.OutNumValue
                    || this.DesignerTyp == DesignerItemType.OutPercentValue
                    || this.DesignerTyp == DesignerItemType.OutBarIndicator
                    || this.DesignerTyp == DesignerItemType.OutDiagram)
                    mb.GetConValue(this.ValSel, ref val);
                else
                    mb.GetInConValue(this.ValSel, ref val);
                return val;
            }
            set
            {
                // There is no cache here as in IntValue, so every set reaches the pin whenever the
                // lock is obtained.
                umsrBlock mb = Device.BlockList.GetBlockById((byte)this.BlockId);
                if (mb == null) return;

                if (System.Threading.Monitor.TryEnter(umsrBlock.DataUpdateLock, 1000))
                {
                    try
                    {
                        mb.SetInConValue(this.ValSel, value);
                        this.OnPropertyChanged(new PropertyChangedEventArgs("FloatValue"));
                        this.OnPropertyChanged(new PropertyChangedEventArgs("InFloatValueFormat"));
                    }
                    finally { System.Threading.Monitor.Exit(umsrBlock.DataUpdateLock); }
                }

            }
        }

        public string InFloatValueFormat
        {
            get
            {
                float val = (float)0.0;
                umsrBlock mb = Device.BlockList.GetBlockById((byte)this.BlockId);
                if (mb == null) return "???";
                if (this.DesignerTyp == DesignerItemType.OutPercentValue
                    || this.DesignerTyp == DesignerItemType.OutNumValue
                    || this.DesignerTyp == DesignerItemType.OutBarIndicator
                    || this.DesignerTyp == DesignerItemType.OutDiagram)
                    mb.GetConValue(this.ValSel, ref val);
                // Decimals come from the connected block's MetaInfo.Format: Format 2 with 3.14159
                // and unit V gives "3.14 V". The decimal separator is that of the current culture.
                return string.Format("{0} {1}", val.ToString("F" + mb.MetaInfo.Format.ToString()), mb.MetaInfo.Unit);
            }
        }
        public List<ConstData.ConstData> ConstList
        {
            get
            {
                if (Device == null) return null;
                // Only constants whose DataType is not No. Each call returns a new list, and null
                // when there is no device.
                return Device.ConstDataList.Where(b => b.DataType != ConstDataTyp.No).ToList();
            }

        }
        /// <summary>
        /// Second param word: bit 0 hides the element in the app, bit 4 shows the connection as
        /// label, bits 5-11 hold the selected value.
        /// </summary>
        public UInt16 DesignerFlags
        {
            get { return _designerflags; }
            // Sets IsConfEdit only on a real change and raises no property event.
            set { if (_designerflags != value) { _designerflags = value; IsConfEdit = true; } }
        }
        public bool ShowInApp
        {
            // Inverted against the bit: ShowInApp is true when bit 0 is clear, and setting it to
            // true clears the bit.
            get { return (DesignerFlags & 1) == 0; }
            set { DesignerFlags = (UInt16)(value ? DesignerFlags & ~1 : DesignerFlags | 1); }
        }
        /// <summary>
        /// Settings of the element kept in its record (doc data reference, gauge range, font size).
        /// </summary>
        public int UserData1 { get; set; }
        public int UserData2 { get; set; }
        public byte ViewSettings { get; set; }

        public int GSMCurrentStateNr { get { return Device.gStateMachine.CurrentStateNr; } }
        public string GSMCurrentStateName { get { return Device.gStateMachine.CurrentState?.Name; } }
        public string GSMCurrentStateFormat
        {
            // A negative state number gives "n.d.". Otherwise state 3 gives "3: " followed by the
            // state name, which is empty when CurrentState is null.
            get { return GSMCurrentStateNr < 0 ? "n.d." : string.Format("{0}: {1}", GSMCurrentStateNr, GSMCurrentStateName); }
        }
        /// <summary>
        /// A new list on each call, so callers cannot add or remove states through it.
        /// </summary>
        public List<GSM_StateConfig> GSM_StateList { get { return Device.gStateMachine.States.ToList(); } }
        /// <summary>
        /// The value a trend view samples on each update.
        /// </summary>
        public float TrendSample { get { return FloatValue; } }
        /// <summary>
        /// The data type of the connection the element shows; the app's time editor takes its mode
        /// from it.
        /// </summary>
        public BlockConnectionDataTyp firstconnectiondatatyp
        {
            get
            {
                // With no connected block the result is No; otherwise IsGetType chooses the output
                // or input pin type.
                if (ConBlock == null) return BlockConnectionDataTyp.No;
                return IsGetType ? ConBlock.GetOutConnectionDataTyp(ValSel) : ConBlock.GetInConnectionDataTyp(ValSel);
            }
        }

        /// <summary>
        /// Called on each update of the values: tells the views to read them again.
        /// </summary>
        public virtual void PropertyChangedMonitoring()
        {
            // Raises events only; each getter then looks up the connected block and reads the pin
            // again.
            this.OnPropertyChanged(new PropertyChangedEventArgs("OutSet"));
            this.OnPropertyChanged(new PropertyChangedEventArgs("IntValue"));
            this.OnPropertyChanged(new PropertyChangedEventArgs("FloatValue"));
            this.OnPropertyChanged(new PropertyChangedEventArgs("InIntValueFormat"));
            this.OnPropertyChanged(new PropertyChangedEventArgs("InFloatValueFormat"));
        }

        /// <summary>
        /// Extra data some elements keep outside their record (DocSwitchBlock); none here.
        /// </summary>
        public virtual void LoadAdditionalDataFromConfigFile(byte[] configImage) { }
        public virtual void SaveAdditionalDataToConfigFile(byte[] configImage, ref int nextOffset) { }
        public virtual void LoadAdditionalDataFromDevice() { }
        public virtual void WriteAdditionalDataToDevice() { }

        public UInt16 DesignerParam
        {
            get { return _designerparam; }
            set
            {
                // Only a real change sets IsConfEdit and raises events. The SelectVal event is
                // raised as well, although SelectVal lives in DesignerFlags.
                if (_designerparam != value)
                {
                    _designerparam = value;
                    IsConfEdit = true;
                    this.OnPropertyChanged(new PropertyChangedEventArgs("DesignerParam"));
                    this.OnPropertyChanged(new PropertyChangedEventArgs("SelectVal"));
                }
            }
        }
        public byte BlockId
        {
            get { return _blockid; }
            set
            {
                if (_blockid != value)
                {
                    _blockid = value;
                    // Takes over the newly connected block's sheet number; setting 255 leaves the
                    // sheet as it was.
                    if (this.ConBlock != null)
                    {
                        this.MetaInfo.BlattNummer = this.ConBlock.MetaInfo.BlattNummer;
                    }
                    IsConfEdit = true;
                    this.OnPropertyChanged(new PropertyChangedEventArgs("BlockId"));
                }
            }
        }
        public byte ValSel
        {
            get { return _valsel; }
            set
            {
                // ValSel is the pin index on the connected block, used for both input and output
                // pins.
                if (_valsel != value)
                {
                    _valsel = value;
                    IsConfEdit = true;
                    this.OnPropertyChanged(new PropertyChangedEventArgs("ValSel"));
                }
            }
        }
        public umsrBlock ConBlock
        {
            get
            {
                // Looked up on every access, so the result follows changes to BlockList, and it
                // may be null for an id that is not in the list.
                if (this.BlockId == 255) return null;
                return Device.BlockList.GetBlockById((byte)this.BlockId);
            }
        }


        public void InitConnektionLists()
        {
            List<umsrBlockConnection> inbcl = new List<umsrBlockConnection>();
            List<umsrBlockConnection> outbcl = new List<umsrBlockConnection>();
            // Each handled type gets exactly one pin. Input elements (Pushbutton, Switch and the
            // In types) get an output pin that drives the linked block. Display types get an input
            // pin whose BindingVar names the property that supplies its value. Unlisted types such
            // as UnUsed or InGSMStateNr get no pins.
            switch (this.DesignerTyp)
            {
                case DesignerItemType.Pushbutton:
                case DesignerItemType.Switch:
                    outbcl.Add(
                         new umsrBlockConnection()
                         {
                             DataType = BlockConnectionDataTyp.dig_type,
                             DefaultValue = "0",
                             Desc = "",
                             IsNot = false,
                             InIndex = 1,
                             IsIn = false,
                             Label = "o"
                         });
                    break;
                case DesignerItemType.InIntValue:
                    outbcl.Add(
                         new umsrBlockConnection()
                         {
                             DataType = BlockConnectionDataTyp.int_type,
                             DefaultValue = "0",
                             Desc = "",
                             IsNot = false,
                             InIndex = 1,
                             IsIn = false,
                             Label = "I"
                         });
                    break;
                case DesignerItemType.InNumValue:

                    outbcl.Add(
                         new umsrBlockConnection()
                         {
                             DataType = BlockConnectionDataTyp.float_type,
                             DefaultValue = "0",
                             Desc = "",
                             IsNot = false,
                             InIndex = 1,
                             IsIn = false,
                             Label = "F"
                         });
                    break;
                case DesignerItemType.InDTValue:
                    outbcl.Add(
                         new umsrBlockConnection()
                         {
                             DataType = BlockConnectionDataTyp.intDT_type,
                             DefaultValue = "0",
                             Desc = "",
                             IsNot = false,
                             InIndex = 1,
                             IsIn = false,
                             Label = "F"
                         });
                    break;
                case DesignerItemType.InConst:
                    outbcl.Add(
                         new umsrBlockConnection()
                         {
                             DataType = BlockConnectionDataTyp.float_type,
                             DefaultValue = "0",
                             Desc = "",
                             IsNot = false,
                             InIndex = 1,
                             IsIn = false,
                             Label = "F"
                         });
                    break;
                case DesignerItemType.InNumSliderValue:
                    outbcl.Add(
                         new umsrBlockConnection()
                         {
                             DataType = BlockConnectionDataTyp.float_type,
                             DefaultValue = "0",
                             Desc = "",
                             IsNot = false,
                             InIndex = 1,
                             IsIn = false,
                             Label = "F"
                         });
                    break;

                case DesignerItemType.Signal:
                    // Display pins carry a BindingVar: OutSet for Signal, IntValue for the int
                    // types and FloatValue for the float displays.
                    inbcl.Add(
                        new umsrBlockConnection()
                        {
                            DataType = BlockConnectionDataTyp.dig_type,
                            DefaultValue = "0",
                            Desc = "",
                            IsNot = false,
                            InIndex = 1,
                            BindingVar = "OutSet",
                            IsIn = true,
                            Label = "i"
                        });
                    break;
                case DesignerItemType.OutIntValue:
                    inbcl.Add(
                        new umsrBlockConnection()
                        {
                            DataType = BlockConnectionDataTyp.int_type,
                            DefaultValue = "0",
                            Desc = "",
                            IsNot = false,
                            InIndex = 1,
                            IsIn = true,
                            BindingVar = "IntValue",
                            Label = "I"
                        });
                    break;
                case DesignerItemType.OutNumValue:
                    inbcl.Add(
                        new umsrBlockConnection()
                        {
                            DataType = BlockConnectionDataTyp.float_type,
                            DefaultValue = "0",
                            Desc = "",
                            IsNot = false,
                            InIndex = 1,
                            IsIn = true,
                            BindingVar = "FloatValue",
                            Label = "F"
                        });
                    break;
                case DesignerItemType.OutPercentValue:
                    inbcl.Add(
                        new umsrBlockConnection()
                        {
                            DataType = BlockConnectionDataTyp.float_type,
                            DefaultValue = "0",
                            Desc = "",
                            IsNot = false,
                            InIndex = 1,
                            IsIn = true,
                            BindingVar = "FloatValue",
                            Label = "F"
                        });
                    break;
                case DesignerItemType.OutBarIndicator:
                    inbcl.Add(
                       new umsrBlockConnection()
                       {
                           DataType = BlockConnectionDataTyp.float_type,
                           DefaultValue = "0",
                           Desc = "",
                           IsNot = false,
                           InIndex = 1,
                           IsIn = true,
                           BindingVar = "FloatValue",
                           Label = "F"
                       });
                    break;
                case DesignerItemType.OutDiagram:
                    inbcl.Add(
                        new umsrBlockConnection()
                        {
                            DataType = BlockConnectionDataTyp.float_type,
                            DefaultValue = "0",
                            Desc = "",
                            IsNot = false,
                            InIndex = 1,
                            IsIn = true,
                            BindingVar = "FloatValue",
                            Label = "F"
                        });
                    break;

                case DesignerItemType.InBitIntValue:
                    outbcl.Add(
                         new umsrBlockConnection()
                         {
                             DataType = BlockConnectionDataTyp.intBin_type,
                             DefaultValue = "0",
                             Desc = "",
                             IsNot = false,
                             InIndex = 1,
                             IsIn = false,
                             Label = "F"
                         });
                    break;
                case DesignerItemType.OutBitIntValue:
                    inbcl.Add(
                       new umsrBlockConnection()
                       {
                           DataType = BlockConnectionDataTyp.intBin_type,
                           DefaultValue = "0",
                           Desc = "",
                           IsNot = false,
                           InIndex = 1,
                           IsIn = true,
                           BindingVar = "IntValue",
                           Label = "I"
                       });
                    break;

            }

            // Both arrays are replaced, so any earlier pins are dropped.
            this.InConnectionList = inbcl.ToArray();
            this.OutConnectionList = outbcl.ToArray();
        }

        public string GetDefaultLabelFromSwitchBlockType()
        {
            // Short default caption per type; for example, OutIntValue and OutNumValue both give
            // "Indic.", and unlisted types such as UnUsed or InGSMStateNr give "?".
            switch (this.DesignerTyp)
            {
                case DesignerItemType.Pushbutton: return "Push";
                case DesignerItemType.Switch: return "Switch";
                case DesignerItemType.Signal: return "Signal";
                case DesignerItemType.InIntValue: return "Value";
                case DesignerItemType.InDTValue: return "DT";
                case DesignerItemType.InConst: return "C";
                case DesignerItemType.InNumValue: return "Value";
                case DesignerItemType.OutIntValue: return "Indic.";
                case DesignerItemType.OutPercentValue: return "Percent";
                case DesignerItemType.OutBarIndicator: return "Value";
                case DesignerItemType.OutDiagram: return "Value";
                case DesignerItemType.OutNumValue: return "Indic.";
                case DesignerItemType.OutBitIntValue: return "InBF";
                case DesignerItemType.InBitIntValue: return "OutBF";
                case DesignerItemType.InNumSliderValue: return "Val";
                default:
                    return "?";
            }
        }

        public override void ReadBlockData()
        {
            // Without a command channel nothing is read, and the element keeps its values.
            if (Device.commands == null) return;
            // Record Id lies at offset Id*20, so element 5 reads bytes 100 to 119.
            byte[] ba = Device.commands.umsr_BlockGetDesignerBlocksConfig((uint)this.Id * 20, (uint)20);
            this.DesignerBlockInit(this.Id, ba);
            // Cleared after parsing, because the setters that DesignerBlockInit uses set it.
            this.IsConfEdit = false;
        }
        public override void WriteBlockData()
        {
            if (Device.commands == null) return;
            byte[] ba = this.GetDesignerBlockBytes();
            // Same offset as ReadBlockData.
            Device.commands.umsr_BlockSetDesignerBlocksConfig((uint)this.Id * 20, (uint)ba.Length, ba);
            this.IsConfEdit = false;
        }
        public override void WriteBlockDataAndReinit()
        {
            if (Device.commands == null) return;
            byte[] ba = this.GetDesignerBlockBytes();
            // Sends the record the same way WriteBlockData does; RemoveConnection and
            // SetConnection call this one.
            Device.commands.umsr_BlockSetDesignerBlocksConfig((uint)this.Id * 20, (uint)ba.Length, ba);
            this.IsConfEdit = false;
        }
    }

}
