/*
 * Defines one weekly-timer block of a device program. It has three digital inputs (enable, force
 * on and force off), which are bits 0 to 2 of DigiStateIn. It has four Int32 week-time inputs and
 * five digital outputs, and each output has an inverted twin. The four values are kept in private
 * fields that mirror the device record at Id*200 plus offsets 68, 72, 76 and 80. Their property
 * setters push changes to the device, while BlockDataDetailsUpdate takes device changes in without
 * writing them back. InitBlockDetails and GetBlockDetails read and write the same 30-byte layout:
 * four Int32 values, then a BlockId/ValSel byte pair for each input.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.Json.Serialization;
using System.Xml.Serialization;
using valleLia.umsrSystem;
using valleLia.Resources;
using norvavan;

namespace valleLia.Blocks
{
    /// <summary>
    /// The members used here without being declared (DigiStateIn, DigiStateOut, Device, Id, Status,
    /// MetaInfo and the connection list and count properties) are inherited from umsrBlock. This
    /// class fills them in for the weekly timer.
    /// </summary>
    public class umsrBlock_Zeit_Takt_Und_Alarm_Weekly_Timer : umsrBlock
    {
        #region copy from device memory
        /// <summary>
        /// These backing fields hold the four week-time inputs. InitBlockDetails writes them
        /// directly, with no device write and no PropertyChanged. BlockDataDetailsUpdate writes
        /// them with notification only. The public properties write them with both a device write
        /// and notification.
        /// </summary>
        int _on_t1_var;
        int _off_t1_var;
        int _on_t2_var;
        int _off_t2_var;
        #endregion
        protected override string GetInitStatusDescription(byte code)
        {
            // Status code 16 gets the weekly timer's own localized text, looked up in
            // API_Strings.Culture.
            if (code == 16) return API_Strings.ResourceManager.GetString("BF_zeit_takt_und_alarm__WEEKLY_TIMER__Status_FUNCTION_UNAVAILABLE", API_Strings.Culture);

            // Every other code falls through to the base class mapping.
            return base.GetInitStatusDescription(code);

        }
        #region Properties

        // uninit in connection 0
        public umsrBlockConnection Enable_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = API_Strings.BF_zeit_takt_und_alarm__WEEKLY_TIMER__din__ENABLE_Desc,
            BindingVar = nameof(DigiStateIn_Bit0),
            BindingConnectionVar = nameof(Enable_Connection),
            InIndex = 0,
            IsIn = true,
            Label = "enable",
            conection_mem_offset_addr = 84,
            var_mem_offset_addr = 60,
            ConID = 0x00,
        };

        /// <summary>
        /// Returns true because input 0 (Enable_Connection, bound to DigiStateIn bit 0) is this
        /// block's enable input. IsEnableInSet reads that same bit.
        /// </summary>
        public override bool HasEnableFunctionIn { get; set; } = true;
        // uninit in connection 1
        public umsrBlockConnection Force_On_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = API_Strings.BF_zeit_takt_und_alarm__WEEKLY_TIMER__din__FORCE_ON_Desc,
            BindingVar = nameof(DigiStateIn_Bit1),
            BindingConnectionVar = nameof(Force_On_Connection),
            InIndex = 1,
            IsIn = true,
            Label = "force on",
            conection_mem_offset_addr = 86,
            var_mem_offset_addr = 60,
            ConID = 0x01,
        };
        // uninit in connection 2
        public umsrBlockConnection Force_Off_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = API_Strings.BF_zeit_takt_und_alarm__WEEKLY_TIMER__din__FORCE_OFF_Desc,
            BindingVar = nameof(DigiStateIn_Bit2),
            BindingConnectionVar = nameof(Force_Off_Connection),
            InIndex = 2,
            IsIn = true,
            Label = "force off",
            conection_mem_offset_addr = 88,
            var_mem_offset_addr = 60,
            ConID = 0x02,
        };
        // uninit in connection 3
        public umsrBlockConnection On_T1_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.weektimetyp,
            DefaultValue = "0",
            ShowDiagramLine = false,
            Desc = API_Strings.BF_zeit_takt_und_alarm__WEEKLY_TIMER__nin__ON_T1__Desc,
            BindingVar = nameof(on_t1_var),
            BindingConnectionVar = nameof(On_T1_Connection),
            InIndex = 3,
            IsIn = true,
            Label = "On T1",
            conection_mem_offset_addr = 90,
            var_mem_offset_addr = 68,
            ConID = 0x20,
        };
        // uninit in connection 4
        public umsrBlockConnection Off_T1_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.weektimetyp,
            DefaultValue = "0",
            ShowDiagramLine = false,
            Desc = API_Strings.BF_zeit_takt_und_alarm__WEEKLY_TIMER__nin__OFF_T1__Desc,
            BindingVar = nameof(off_t1_var),
            BindingConnectionVar = nameof(Off_T1_Connection),
            InIndex = 4,
            IsIn = true,
            Label = "Off T1",
            conection_mem_offset_addr = 92,
            var_mem_offset_addr = 72,
            ConID = 0x21,
        };
        // uninit in connection 5
        public umsrBlockConnection On_T2_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.weektimetyp,
            DefaultValue = "0",
            ShowDiagramLine = false,
            Desc = API_Strings.BF_zeit_takt_und_alarm__WEEKLY_TIMER__nin__ON_T2__Desc,
            BindingVar = nameof(on_t2_var),
            BindingConnectionVar = nameof(On_T2_Connection),
            InIndex = 5,
            IsIn = true,
            Label = "On T2",
            conection_mem_offset_addr = 94,
            var_mem_offset_addr = 76,
            ConID = 0x22,
        };
        // uninit in connection 6
        public umsrBlockConnection Off_T2_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.weektimetyp,
            DefaultValue = "0",
            ShowDiagramLine = false,
            Desc = API_Strings.BF_zeit_takt_und_alarm__WEEKLY_TIMER__nin__OFF_T2__Desc,
            BindingVar = nameof(off_t2_var),
            BindingConnectionVar = nameof(Off_T2_Connection),
            InIndex = 6,
            IsIn = true,
            Label = "Off T2",
            conection_mem_offset_addr = 96,
            var_mem_offset_addr = 80,
            ConID = 0x23,
        };
        // uninit out connection 0
        public umsrBlockConnection Ison_OutConnection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = API_Strings.BF_zeit_takt_und_alarm__WEEKLY_TIMER__dout__ISON_Desc,
            BindingVar = nameof(DigiStateOut_Bit0),
            BindingConnectionVar = nameof(Ison_OutConnection),
            InIndex = 0,
            IsIn = false,
            Label = "IsOn",
            var_mem_offset_addr = 60,
            ConID = 0x00,
        };
        // uninit out connection 1
        public umsrBlockConnection Isont1_OutConnection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = API_Strings.BF_zeit_takt_und_alarm__WEEKLY_TIMER__dout__ISONT1_Desc,
            ShowDiagramLine = false,
            BindingVar = nameof(DigiStateOut_Bit1),
            BindingConnectionVar = nameof(Isont1_OutConnection),
            InIndex = 1,
            IsIn = false,
            Label = "IsOnT1",
            var_mem_offset_addr = 60,
            ConID = 0x01,
        };
        /// <summary>
        /// Inverted twin of Ison_OutConnection. Its output index 16 is index 0 plus 16. GetConValue
        /// answers 16 with bit 0 of DigiStateOut negated, so no extra state is kept for it.
        /// </summary>
        public umsrBlockConnection NotIson_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = "Inverted: " + API_Strings.BF_zeit_takt_und_alarm__WEEKLY_TIMER__dout__ISON_Desc,
            ShowDiagramLine = false,
            IsNot = true,
            BindingVar = "DigiStateOut_Bit16",
            BindingConnectionVar = "NotIson_OutConnection",
            CanInSet = true,
            InIndex = 16,
            IsIn = false,
            Label = "",
            var_mem_offset_addr = 60,
            ConID = 0x10,
        };
        /// <summary>
        /// Inverted twin of Isont1_OutConnection. Index 17 reads DigiStateOut bit 1 negated.
        /// </summary>
        public umsrBlockConnection NotIsont1_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = "Inverted: " + API_Strings.BF_zeit_takt_und_alarm__WEEKLY_TIMER__dout__ISONT1_Desc,
            ShowDiagramLine = false,
            IsNot = true,
            BindingVar = "DigiStateOut_Bit17",
            BindingConnectionVar = "NotIsont1_OutConnection",
            CanInSet = true,
            InIndex = 17,
            IsIn = false,
            Label = "",
            var_mem_offset_addr = 60,
            ConID = 0x11,
        };
        // uninit out connection 2
        public umsrBlockConnection Isont2_OutConnection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = API_Strings.BF_zeit_takt_und_alarm__WEEKLY_TIMER__dout__ISONT2_Desc,
            ShowDiagramLine = false,
            BindingVar = nameof(DigiStateOut_Bit2),
            BindingConnectionVar = nameof(Isont2_OutConnection),
            InIndex = 2,
            IsIn = false,
            Label = "IsOnT2",
            var_mem_offset_addr = 60,
            ConID = 0x02,
        };
        /// <summary>
        /// Inverted twin of Isont2_OutConnection. Index 18 reads DigiStateOut bit 2 negated.
        /// </summary>
        public umsrBlockConnection NotIsont2_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = "Inverted: " + API_Strings.BF_zeit_takt_und_alarm__WEEKLY_TIMER__dout__ISONT2_Desc,
            ShowDiagramLine = false,
            IsNot = true,
            BindingVar = "DigiStateOut_Bit18",
            BindingConnectionVar = "NotIsont2_OutConnection",
            CanInSet = true,
            InIndex = 18,
            IsIn = false,
            Label = "",
            var_mem_offset_addr = 60,
            ConID = 0x12,
        };
        // uninit out connection 3
        public umsrBlockConnection Isforce_OutConnection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = API_Strings.BF_zeit_takt_und_alarm__WEEKLY_TIMER__dout__ISFORCE_Desc,
            ShowDiagramLine = false,
            BindingVar = nameof(DigiStateOut_Bit3),
            BindingConnectionVar = nameof(Isforce_OutConnection),
            InIndex = 3,
            IsIn = false,
            Label="IsForce",
            var_mem_offset_addr = 60,
            ConID = 0x03,
        };
        /// <summary>
        /// Inverted twin of Isforce_OutConnection. Index 19 reads DigiStateOut bit 3 negated.
        /// </summary>
        public umsrBlockConnection NotIsforce_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = "Inverted: " + API_Strings.BF_zeit_takt_und_alarm__WEEKLY_TIMER__dout__ISFORCE_Desc,
            ShowDiagramLine = false,
            IsNot = true,
            BindingVar = "DigiStateOut_Bit19",
            BindingConnectionVar = "NotIsforce_OutConnection",
            CanInSet = true,
            InIndex = 19,
            IsIn = false,
            Label = "",
            var_mem_offset_addr = 60,
            ConID = 0x13,
        };
        // uninit out connection 4
        public umsrBlockConnection Isvalid_OutConnection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = API_Strings.BF_zeit_takt_und_alarm__WEEKLY_TIMER__dout__ISVALID_Desc,
            ShowDiagramLine = false,
            BindingVar = nameof(DigiStateOut_Bit4),
            BindingConnectionVar = nameof(Isvalid_OutConnection),
            InIndex = 4,
            IsIn = false,
            Label="IsValid",
            var_mem_offset_addr = 60,
            ConID = 0x04,
        };
        /// <summary>
        /// Inverted twin of Isvalid_OutConnection. Index 20 reads DigiStateOut bit 4 negated. It
        /// closes the +16 pattern that GetConValue and GetOutConnectionDataTyp both follow.
        /// </summary>
        public umsrBlockConnection NotIsvalid_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = "Inverted: " + API_Strings.BF_zeit_takt_und_alarm__WEEKLY_TIMER__dout__ISVALID_Desc,
            ShowDiagramLine = false,
            IsNot = true,
            BindingVar = "DigiStateOut_Bit20",
            BindingConnectionVar = "NotIsvalid_OutConnection",
            CanInSet = true,
            InIndex = 20,
            IsIn = false,
            Label = "",
            var_mem_offset_addr = 60,
            ConID = 0x14,
        };
        #endregion Properties
        /// <summary>
        /// Puts the block back to its default state and runs in every constructor. Id is assigned
        /// before this call and is not touched here. ExtCode and stored frame bytes are applied
        /// after it, so they are not reset by it.
        /// </summary>
        public override void SetDefaults()
        {

            // DataLength is the live data from record offset 60: 8 state bytes and the four
            // Int32 values (bytes 60..83). The connection bytes follow it.
            DataLength = 24;
            BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_ZEIT_TAKT_UND_ALARM;
            BlockName = API_Strings.BFGroup__zeit_takt_und_alarm__Name;
            BlockLabel = "t";
            BlockDesc = API_Strings.BFGroup__zeit_takt_und_alarm__Desc;
            FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ZEIT_TAKT_UND_ALARM_WEEKLY_TIMER;
            Name = API_Strings.BF_zeit_takt_und_alarm__WEEKLY_TIMER__Name; // Full Name
            Desc = API_Strings.BF_zeit_takt_und_alarm__WEEKLY_TIMER__Desc; // Full Description
            Label = "WeekT"; // Default short Label
            SymbolFile = "block_image/weeklytimer.png"; // The Icon/Symbol Path
            SymbolFileOrg = "block_image/weeklytimer.png"; // Row Path for Update in Desighmode, low resolution for faster transferr rates

            ValueVataTyp = (UInt32)BlockConnectionDataTyp.int_type;

            #region Meta Info Init
            MetaInfo.Format = 3;
            MetaInfo.Name = API_Strings.BF_zeit_takt_und_alarm__WEEKLY_TIMER__DefaultName;
            MetaInfo.PosX = 0;
            MetaInfo.PosY = 0;
            MetaInfo.ImgAlt = 0; // Alternativbild, abhängig von der Ausgangsbedingung vom gesamten Bild einkopiert werden kann.
            MetaInfo.SizeY = 100;
            MetaInfo.Unit = "";
            MetaInfo.Setting = UInt16.MaxValue; // Block erscheint im Block diagramm
            #endregion

            Param = 0x0000;// Parameter Block 16 bit 1...65535
            // ParamBitField may be null, hence the conditional call. When it is present, it is
            // told that all its properties changed after Param was reset.
            ParamBitField?.AllPropertychanged();
            DigiStateIn = 0x00; // Data In Block 8 bit  0b00000000 = "Off, Off, Off" 16 per block each function at different In index
            DigiStateIn = 0x00;

            // Daten vom Block aus User Speicherbereich 
            on_t1_var = 0;
            // The setters return early when the value is already 0. On a fresh instance these
            // lines therefore neither write to the device nor raise PropertyChanged. On a block
            // that holds other values, each one sends a 4-byte write when Device.commands is set.
            off_t1_var = 0;
            on_t2_var = 0;
            off_t2_var = 0;

            // Builds the connection arrays and resets every input's BlockId/ValSel. Because of
            // that reset, the byte constructor calls BlockInit only after SetDefaults.
            InitConnektionLists();
            // Runs here with whatever ExtCode MetaInfo holds at this point. The constructors that
            // change ExtCode or load bytes call it again afterwards, so it also sees the final
            // state.
            InitByExtCode();
        }
        #region constructor
        // Constuktor mit device fur Init per API
        public umsrBlock_Zeit_Takt_Und_Alarm_Weekly_Timer(umsrDevice dev) : base(dev)
        {
            // Id is not assigned by this constructor; only defaults are applied.
            SetDefaults();
        }
        // Constuktor mit device fur Serialize 
        public umsrBlock_Zeit_Takt_Und_Alarm_Weekly_Timer(umsrDevice dev, byte id, int ExtCode = 0) : base(dev)
        {
            // Id feeds every device address this block uses. For example, Id 3 puts on_t1_var at
            // 3*200+68 = 668.
            Id = id;

            SetDefaults();
            MetaInfo.ExtCode = ExtCode; // Sonderfunktions
            // Runs again because ExtCode was set after the InitByExtCode call inside SetDefaults.
            InitByExtCode();
        }
        // Constuktor mit Byteframe für init mit Daten
        public umsrBlock_Zeit_Takt_Und_Alarm_Weekly_Timer(umsrDevice dev, byte id, byte[] ba) : base(dev)
        {
            Id = id;

            SetDefaults();
            // The stored frame is applied after the defaults, so the loaded values and connection
            // sources are not reset by SetDefaults.
            BlockInit(id, ba);
            InitByExtCode();
        }
        #endregion constructor
        /// <summary>
        /// Reads this block's part of a frame starting at pos and leaves pos 30 bytes further on.
        /// The first 16 bytes are the four Int32 values in BitConverter's machine byte order. The
        /// backing fields are set directly, so loading causes no device write and no
        /// PropertyChanged. A frame shorter than pos+30 throws from BitConverter or the array
        /// indexer.
        /// </summary>
        public override void InitBlockDetails(byte id, byte[] ba, ref int pos)
        {
            // hier kommen Datenin
            _on_t1_var = BitConverter.ToInt32(ba, pos); pos += 4;
            _off_t1_var = BitConverter.ToInt32(ba, pos); pos += 4;
            _on_t2_var = BitConverter.ToInt32(ba, pos); pos += 4;
            _off_t2_var = BitConverter.ToInt32(ba, pos); pos += 4;

            // Each input then has a BlockId/ValSel byte pair, in the same order as
            // InConnectionList. The pairs line up with the inputs' conection_mem_offset_addr
            // values 84, 86, …, 96.
            Enable_Connection.BlockId = ba[pos]; pos += 1;
            Enable_Connection.ValSel = ba[pos]; pos += 1;

            Force_On_Connection.BlockId = ba[pos]; pos += 1;
            Force_On_Connection.ValSel = ba[pos]; pos += 1;

            Force_Off_Connection.BlockId = ba[pos]; pos += 1;
            Force_Off_Connection.ValSel = ba[pos]; pos += 1;

            On_T1_Connection.BlockId = ba[pos]; pos += 1;
            On_T1_Connection.ValSel = ba[pos]; pos += 1;

            Off_T1_Connection.BlockId = ba[pos]; pos += 1;
            Off_T1_Connection.ValSel = ba[pos]; pos += 1;

            On_T2_Connection.BlockId = ba[pos]; pos += 1;
            On_T2_Connection.ValSel = ba[pos]; pos += 1;

            Off_T2_Connection.BlockId = ba[pos]; pos += 1;
            Off_T2_Connection.ValSel = ba[pos]; pos += 1;
        }

        /// <summary>
        /// Takes the four Int32 values from a live data update. Unlike InitBlockDetails, it reads
        /// only 16 bytes and leaves the connection pairs alone, so pos advances by 16.
        /// </summary>
        public override void BlockDataDetailsUpdate(byte[] ba, ref int pos)
        {
            // hier kommt neue /geänderten  Dateun an

            int value = 0;

            // pos advances by 4 for every value, even an unchanged one, so the next read stays
            // aligned.
            value = BitConverter.ToInt32(ba, pos); pos += 4;
            // Assigning the field rather than the property keeps the value from being sent
            // straight back through umsr_BlockSetBlockConfig. PropertyChanged fires only on a real
            // change, so a frame with unchanged values raises nothing.
            if (_on_t1_var!=value)
            {
                _on_t1_var = value; OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs(nameof(on_t1_var)));
            }

            value = BitConverter.ToInt32(ba, pos); pos += 4;
            if (_off_t1_var!=value)
            {
                _off_t1_var = value; OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs(nameof(off_t1_var)));
            }

            value = BitConverter.ToInt32(ba, pos); pos += 4;
            if (_on_t2_var != value)
            {
                _on_t2_var = value; OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs(nameof(on_t2_var)));
            }

            value = BitConverter.ToInt32(ba, pos); pos += 4;
            if (_off_t2_var != value)
            {
                _off_t2_var = value; OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs(nameof(off_t2_var)));
            }
        }


        // Daten für das Senden und Speichen werden im Blok frame koiert
        public override void GetBlockDetails(byte id, byte[] ba, ref int pos)
        {
            // This is the exact mirror of InitBlockDetails: values first, then the seven
            // connection pairs, 30 bytes in total. The caller must supply room for pos+30 bytes.
            // BitConverter.GetBytes(int) always yields 4 bytes, so pos += 4 matches ba2.Length.
            byte[] ba2 = BitConverter.GetBytes(on_t1_var);
            Buffer.BlockCopy(ba2, 0, ba, pos, ba2.Length); pos += 4;

            ba2 = BitConverter.GetBytes(off_t1_var);
            Buffer.BlockCopy(ba2, 0, ba, pos, ba2.Length); pos += 4;

            ba2 = BitConverter.GetBytes(on_t2_var);
            Buffer.BlockCopy(ba2, 0, ba, pos, ba2.Length); pos += 4;

            ba2 = BitConverter.GetBytes(off_t2_var);
            Buffer.BlockCopy(ba2, 0, ba, pos, ba2.Length); pos += 4;

            // The pair order must match InitBlockDetails; if it doesn't, a save and reload moves
            // each input's source onto the next input.
            ba[pos] = Enable_Connection.BlockId; pos += 1;
            ba[pos] = Enable_Connection.ValSel; pos += 1;

            ba[pos] = Force_On_Connection.BlockId; pos += 1;
            ba[pos] = Force_On_Connection.ValSel; pos += 1;

            ba[pos] = Force_Off_Connection.BlockId; pos += 1;
            ba[pos] = Force_Off_Connection.ValSel; pos += 1;

            ba[pos] = On_T1_Connection.BlockId; pos += 1;
            ba[pos] = On_T1_Connection.ValSel; pos += 1;

            ba[pos] = Off_T1_Connection.BlockId; pos += 1;
            ba[pos] = Off_T1_Connection.ValSel; pos += 1;

            ba[pos] = On_T2_Connection.BlockId; pos += 1;
            ba[pos] = On_T2_Connection.ValSel; pos += 1;

            ba[pos] = Off_T2_Connection.BlockId; pos += 1;
            ba[pos] = Off_T2_Connection.ValSel; pos += 1;
        }

        #region dig in output
        /// <summary>
        /// Bit 0 of DigiStateIn. The setter writes and raises PropertyChanged only when the bit
        /// actually changes. Nothing in this setter sends to the device; WriteInValaue(0) is the
        /// method here that sends DigiStateIn.
        /// </summary>
        public bool digin_Enable
        {
            get
            {
                return ((this.DigiStateIn & 0x0001) != 0);
            }

            set
            {
                bool b2 = ((this.DigiStateIn & 0x0001) != 0);
                if (value != b2)
                {
                    // Within 16 bits, 0xfffe is the complement of 0x0001, so it clears bit 0
                    // alone. 0xfffd and 0xfffb below clear bits 1 and 2 the same way.
                    if (value) this.DigiStateIn |= 0x0001; else this.DigiStateIn &= 0xfffe;
                    OnPropertyChanged("digin_Enable");
                }
            }
        }

        /// <summary>
        /// Derived from DigiStateIn_Bit0, the variable Enable_Connection binds to. The empty setter
        /// discards assignments, and the attributes keep the property out of XML and JSON output.
        /// </summary>
        [XmlIgnore]
        [JsonIgnore]
        public override bool IsEnableInSet

        {
            get
            {
                return DigiStateIn_Bit0 != 0;
            }
            set
            {
            }
        }
        /// <summary>
        /// Bit 1 of DigiStateIn, the Force_On_Connection input. It follows the same change-only
        /// pattern as digin_Enable.
        /// </summary>
        public bool digin_Force_On
        {
            get
            {
                return ((this.DigiStateIn & 0x0002) != 0);
            }

            set
            {
                bool b2 = ((this.DigiStateIn & 0x0002) != 0);
                if (value != b2)
                {
                    if (value) this.DigiStateIn |= 0x0002; else this.DigiStateIn &= 0xfffd;

                    OnPropertyChanged("digin_Force_On");
                }
            }
        }
        /// <summary>
        /// Bit 2 of DigiStateIn, the Force_Off_Connection input. It follows the same change-only
        /// pattern as digin_Enable.
        /// </summary>
        public bool digin_Force_Off
        {
            get
            {
                return ((this.DigiStateIn & 0x0004) != 0);
            }

            set
            {
                bool b2 = ((this.DigiStateIn & 0x0004) != 0);
                if (value != b2)
                {
                    if (value) this.DigiStateIn |= 0x0004; else this.DigiStateIn &= 0xfffb;

                    OnPropertyChanged("digin_Force_Off");
                }
            }
        }
        /// <summary>
        /// These are read-only views of DigiStateOut bits 0 to 4 (masks 0x01, 0x02, 0x04, 0x08,
        /// 0x10). They are the same bits that GetConValue reports for outputs 0 to 4. Nothing in
        /// this class sets DigiStateOut.
        /// </summary>
        public bool digout_Ison
        {
            get
            {
                return ((this.DigiStateOut & 0x0001) != 0);
            }
        }
        public bool digout_Isont1
        {
            get
            {
                return ((this.DigiStateOut & 0x0002) != 0);
            }
        }
        public bool digout_Isont2
        {
            get
            {
                return ((this.DigiStateOut & 0x0004) != 0);
            }
        }
        public bool digout_Isforce
        {
            get
            {
                return ((this.DigiStateOut & 0x0008) != 0);
            }
        }
        public bool digout_Isvalid
        {
            get
            {
                return ((this.DigiStateOut & 0x0010) != 0);
            }
        }
        #endregion dig in output

        #region copy from device memory

        //AA - int
        public int on_t1_var
        {
            get
            {
                return _on_t1_var;
            }
            set
            {
                // An unchanged value returns at once, with no device write and no event.
                // Otherwise, when Device and its commands are present, the 4 bytes go to Id*200+68
                // first (for example, Id 2 gives 468). Then the field changes and PropertyChanged
                // fires. Without a device, the value changes only locally. The offset 68 must
                // match on_t1_var_memaddr and On_T1_Connection's var_mem_offset_addr.
                if (_on_t1_var == value) return;
                if (Device != null && Device.commands != null)
                {
                    // Id is a byte promoted to uint, so the largest address is 255*200+80 = 51080,
                    // and the arithmetic cannot overflow.
                    Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 68u, 4u, BitConverter.GetBytes(value));
                }
                _on_t1_var = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs(nameof(on_t1_var)));
            }
        }

        //AA - int
        public int off_t1_var
        {
            get
            {
                return _off_t1_var;
            }
            set
            {
                // Same pattern at offset 72, which must match off_t1_var_memaddr and
                // Off_T1_Connection's var_mem_offset_addr.
                if (_off_t1_var == value) return;
                if (Device != null && Device.commands != null)
                {
                    Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 72u, 4u, BitConverter.GetBytes(value));
                }
                _off_t1_var = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs(nameof(off_t1_var)));
            }
        }

        //AA - int
        public int on_t2_var
        {
            get
            {
                return _on_t2_var;
            }
            set
            {
                // Same pattern at offset 76, which must match on_t2_var_memaddr and
                // On_T2_Connection's var_mem_offset_addr.
                if (_on_t2_var == value) return;
                if (Device != null && Device.commands != null)
                {
                    Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 76u, 4u, BitConverter.GetBytes(value));
                }
                _on_t2_var = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs(nameof(on_t2_var)));
            }
        }

        //AA - int
        public int off_t2_var
        {
            get
            {
                return _off_t2_var;
            }
            set
            {
                // Same pattern at offset 80, the last Int32 before the connection bytes that start
                // at 84.
                if (_off_t2_var == value) return;
                if (Device != null && Device.commands != null)
                {
                    Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 80u, 4u, BitConverter.GetBytes(value));
                }
                _off_t2_var = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs(nameof(off_t2_var)));
            }
        }

        #endregion copy from device memory

        //IKN 1 nin Analog trige on t1
        //IKN 2 nin Analog trige  off t1 
        //IKN 3 nin Analog trige  on t2 
        //IKN 4 nin Analog trige  off t2 

        public void InitConnektionLists()
        {
            // Builds the input, output and internal-variable arrays from scratch on every call.
            // SetDefaults calls it, so every constructor ends up with fresh arrays holding the
            // same connection objects.
            List<umsrBlockConnection> lIn = new List<umsrBlockConnection>();
            List<umsrBlockConnection> lOut = new List<umsrBlockConnection>();
            List<umsrInternVarDesc> lInternVariables = new List<umsrInternVarDesc>();

            // Each of the seven inputs starts with BlockId 255 and ValSel 0. Pairs read later by
            // InitBlockDetails replace these values.
            Enable_Connection.BlockId = 255;
            Enable_Connection.ValSel = 0;
            lIn.Add(Enable_Connection);

            Force_On_Connection.BlockId = 255;
            Force_On_Connection.ValSel = 0;
            lIn.Add(Force_On_Connection);

            Force_Off_Connection.BlockId = 255;
            Force_Off_Connection.ValSel = 0;
            lIn.Add(Force_Off_Connection);

            On_T1_Connection.BlockId = 255;
            On_T1_Connection.ValSel = 0;
            lIn.Add(On_T1_Connection);

            Off_T1_Connection.BlockId = 255;
            Off_T1_Connection.ValSel = 0;
            lIn.Add(Off_T1_Connection);

            On_T2_Connection.BlockId = 255;
            On_T2_Connection.ValSel = 0;
            lIn.Add(On_T2_Connection);

            Off_T2_Connection.BlockId = 255;
            Off_T2_Connection.ValSel = 0;
            lIn.Add(Off_T2_Connection);

            // Outputs are listed as each plain signal followed by its inverse (indices 0, 16, 1,
            // 17, … 4, 20). OutConnectionList therefore holds 10 entries, while GetConValue reads
            // only DigiStateOut bits 0 to 4.
            lOut.Add(Ison_OutConnection);
            lOut.Add(NotIson_Connection);
            lOut.Add(Isont1_OutConnection);
            lOut.Add(NotIsont1_Connection);
            lOut.Add(Isont2_OutConnection);
            lOut.Add(NotIsont2_Connection);
            lOut.Add(Isforce_OutConnection);
            lOut.Add(NotIsforce_Connection);
            lOut.Add(Isvalid_OutConnection);
            lOut.Add(NotIsvalid_Connection);

            // With these lists the counts are 0 numeric outputs, 4 numeric inputs (the weektimetyp
            // values, which are not dig_type), 10 digital outputs and 3 digital inputs.
            NumericOutConnectionCount = lOut.Where(b => b.DataType != BlockConnectionDataTyp.dig_type).Count();
            NumericInConnectionCout = lIn.Where(b => b.DataType != BlockConnectionDataTyp.dig_type).Count();
            DigitalOutConnectionCount = lOut.Where(b => b.DataType == BlockConnectionDataTyp.dig_type).Count();
            DigitalInConnectionCount = lIn.Where(b => b.DataType == BlockConnectionDataTyp.dig_type).Count();

            // Every connection gets this block as its parent, including the inverted outputs.
            foreach (umsrBlockConnection b in lIn)
            {
                b.parentblock = this;
            }
            foreach (umsrBlockConnection b in lOut)
            {
                b.parentblock = this;
            }

            InConnectionList = lIn.ToArray();
            OutConnectionList = lOut.ToArray();
            // No internal variables are added, so InternVariableList is an empty array rather than
            // null.
            InternVariableList = lInternVariables.ToArray();
        }
        /// <summary>
        /// Maps the input index (InIndex 0 to 6) to a bool. Indices 0 to 2 are DigiStateIn bits 0
        /// to 2; indices 3 to 6 are true when the matching week-time value is nonzero. Any other
        /// index returns false and leaves val as the caller passed it.
        /// </summary>
        public override bool GetInConValue(int valsel, ref bool val)
        {
            switch (valsel)
            {
                // connection bool   = digi_in_type or oth_type
                case 0:    // IN KON 1 ""        
                    val = ((this.DigiStateIn & 0x0001) != 0);
                    return true;
                case 1:    // IN KON 2 ""        
                    val = ((this.DigiStateIn & 0x0002) != 0);
                    return true;
                case 2:    // IN KON 3 ""        
                    val = ((this.DigiStateIn & 0x0004) != 0);
                    return true;

                case 3:    // IN KON 1 ""        
                    val = (this.on_t1_var!=0);
                    return true;
                case 4:    // IN KON 2 ""        
                    val = (this.off_t1_var != 0);
                    return true;
                case 5:    // IN KON 3 ""        
                    val = (this.on_t2_var != 0);
                    return true;
                case 6:    // IN KON 4 ""        0007
                    val = (this.off_t2_var != 0);
                    return true;

            }
            return false;
        }
        /// <summary>
        /// Uses the same index map as the bool version. Digital inputs give 1 or 0, and week-time
        /// inputs give their raw Int32; for example, off_t1_var = 5 gives 5 for index 4.
        /// </summary>
        public override bool GetInConValue(int valsel, ref int val)
        {
            // Block muss mit allen Int und Uint Wert connections fallin will returm false
            switch (valsel)
            {
                case 0:    // IN KON 1 ""        
                    val = ((this.DigiStateIn & 0x0001) != 0) ? 1 : 0;
                    return true;
                case 1:    // IN KON 2 ""        
                    val = ((this.DigiStateIn & 0x0002) != 0) ? 1 : 0;
                    return true;
                case 2:    // IN KON 3 ""        
                    val = ((this.DigiStateIn & 0x0004) != 0) ? 1 : 0;
                    return true;

                case 3:    // IN KON 1 ""        
                    val = this.on_t1_var;
                    return true;
                case 4:    // IN KON 2 ""        
                    val = this.off_t1_var;
                    return true;
                case 5:    // IN KON 3 ""        
                    val = this.on_t2_var;
                    return true;
                case 6:    // IN KON 4 ""        0007
                    val = this.off_t2_var;
                    return true;
            }
            return false;
        }
        /// <summary>
        /// The int-to-float conversion is exact up to 2^24 in magnitude. Larger values are rounded
        /// to the nearest float, so 16777217 comes back as 16777216.
        /// </summary>
        public override bool GetInConValue(int valsel, ref float val)
        {
            // Block muss mit allen Int und Uint Wert connections fallin will returm false
            switch (valsel)
            {
                case 0:    // IN KON 1 ""        
                    val = ((this.DigiStateIn & 0x0001) != 0) ? 1:0;
                    return true;
                case 1:    // IN KON 2 ""        
                    val = ((this.DigiStateIn & 0x0002) != 0) ? 1 : 0;
                    return true;
                case 2:    // IN KON 3 ""        
                    val = ((this.DigiStateIn & 0x0004) != 0) ? 1 : 0;
                    return true;
                case 3:    // IN KON 1 ""        
                    val = this.on_t1_var;
                    return true;
                case 4:    // IN KON 2 ""        
                    val = this.off_t1_var;
                    return true;
                case 5:    // IN KON 3 ""        
                    val = this.on_t2_var;
                    return true;
                case 6:    // IN KON 4 ""        0007
                    val = this.off_t2_var;
                    return true;
            }
            return false;
        }
        /// <summary>
        /// This overload has no success flag, so an unknown index returns 0. That result cannot be
        /// told apart from an off digital input or a week-time value of 0.
        /// </summary>
        public override double GetInConValue(int valsel)
        {
            // Block muss mit allen Int und Uint Wert connections fallin will returm false
            switch (valsel)
            {
                case 0:    // IN KON 1 ""        
                    return ((this.DigiStateIn & 0x0001) != 0) ? 1.0 : 0.0;
                case 1:    // IN KON 2 ""        
                    return ((this.DigiStateIn & 0x0002) != 0) ? 1.0 : 0.0; 
                case 2:    // IN KON 3 ""        
                    return ((this.DigiStateIn & 0x0004) != 0) ? 1.0 : 0.0;
                case 3:    // IN KON 1 ""        
                    return this.on_t1_var;
                case 4:    // IN KON 2 ""        
                    return this.off_t1_var;
                case 5:    // IN KON 3 ""        
                    return this.on_t2_var;
                case 6:    // IN KON 4 ""        0007
                    return this.off_t2_var;
            }
            return 0;
        }
        /// <summary>
        /// Digital inputs change only their DigiStateIn bit. Week-time inputs go through the
        /// property, so true and false become 1 and 0. When the value changed and Device.commands
        /// exists, it is sent to the device at once. Unknown indices are ignored.
        /// </summary>
        public override void SetInConValue(int valsel, bool val)
        {
            // connection bool   = digi_in_type or oth_type
            switch (valsel)
            {
                case 0:    // IN KON 1 ""        
                    if (val)
                        this.DigiStateIn |= 0x0001;
                    else
                        this.DigiStateIn &= 0xfffe;
                    break;
                case 1:    // IN KON 2 ""        
                    if (val)
                        this.DigiStateIn |= 0x0002;
                    else
                        this.DigiStateIn &= 0xfffd;
                    break;
                case 2:    // IN KON 3 ""        
                    if (val)
                        this.DigiStateIn |= 0x0004;
                    else
                        this.DigiStateIn &= 0xfffb;
                    break;

                case 3:    // IN KON 1 ""        
                    this.on_t1_var = val == true ? 1 : 0;
                    break;
                case 4:    // IN KON 2 ""        
                    this.off_t1_var = val == true ? 1 : 0;
                    break;
                case 5:    // IN KON 3 ""        
                    this.on_t2_var = val == true ? 1 : 0;
                    break;
                case 6:    // IN KON 4 ""        0007
                    this.off_t2_var = val == true ? 1 : 0;
                    break;
            }
        }
        /// <summary>
        /// Any nonzero int sets the digital bit; for example, 2 and -1 both set it. Week-time
        /// inputs take the value as is, through the property setter.
        /// </summary>
        public override void SetInConValue(int valsel, int val)
        {
            // Block muss mit allen Int und Uint Wert connections fallin will returm false
            switch (valsel)
            {
                case 0:    // IN KON 1 ""        
                    if (val != 0)
                        this.DigiStateIn |= 0x0001;
                    else
                        this.DigiStateIn &= 0xfffe;
                    break;
                case 1:    // IN KON 2 ""        
                    if (val != 0)
                        this.DigiStateIn |= 0x0002;
                    else
                        this.DigiStateIn &= 0xfffd;
                    break;
                case 2:    // IN KON 3 ""        
                    if (val != 0)
                        this.DigiStateIn |= 0x0004;
                    else
                        this.DigiStateIn &= 0xfffb;
                    break;

                case 3:    // IN KON 1 ""        
                    this.on_t1_var = val;
                    break;
                case 4:    // IN KON 2 ""        
                    this.off_t1_var = val;
                    break;
                case 5:    // IN KON 3 ""        
                    this.on_t2_var = val;
                    break;
                case 6:    // IN KON 4 ""        0007
                    this.off_t2_var = val;
                    break;
            }
        }
        /// <summary>
        /// The (Int32) cast truncates toward zero: 7.9f becomes 7 and -0.5f becomes 0. Digital bits
        /// are set for any nonzero float, including 0.1f.
        /// </summary>
        public override void SetInConValue(int valsel, float val)
        {
            // Block muss mit allen Int und Uint Wert connections fallin will returm false
            switch (valsel)
            {
                case 0:    // IN KON 1 ""        
                    if (val != (float)0.0)
                        this.DigiStateIn |= 0x0001;
                    else
                        this.DigiStateIn &= 0xfffe;
                    break;
                case 1:    // IN KON 2 ""        
                    if (val != (float)0.0)
                        this.DigiStateIn |= 0x0002;
                    else
                        this.DigiStateIn &= 0xfffd;
                    break;
                case 2:    // IN KON 3 ""        
                    if (val != (float)0.0)
                        this.DigiStateIn |= 0x0004;
                    else
                        this.DigiStateIn &= 0xfffb;
                    break;

                case 3:    // IN KON 1 ""        
                    this.on_t1_var = (Int32)val;
                    break;
                case 4:    // IN KON 2 ""        
                    this.off_t1_var = (Int32)val;
                    break;
                case 5:    // IN KON 3 ""        
                    this.on_t2_var = (Int32)val;
                    break;
                case 6:    // IN KON 4 ""        0007
                    this.off_t2_var = (Int32)val;
                    break;
            }
        }
        public override void WriteInValaue(int valsel)
        {
            // Sends one input's current value to the device record at Id*200 plus its offset. It
            // waits up to 1000 ms for the shared static umsrBlock.DataUpdateLock and returns
            // silently, without writing, if it cannot get the lock. Once the lock is held, the
            // finally block releases it on every path, including an exception thrown by the send.
            if (!System.Threading.Monitor.TryEnter(umsrBlock.DataUpdateLock, 1000))
                return;
            try
            {
                byte[] bytes = null;
                int addr = 0;
                //  wenn Block definiert ist Muss hier gesagt werden 
                // wo Block im speicher steht.
                switch (valsel)
                {
                    // connection bool   = digi_in_type or oth_type
                    case 0:       // IN KON 1 ""        
                        // Indices 0 to 2 all send the whole DigiStateIn at DigiStateInAddrOffset.
                        // One write therefore also carries the other two digital input bits.
                        bytes = BitConverter.GetBytes(DigiStateIn);
                        addr = DigiStateInAddrOffset;
                        break;
                    case 1:       // IN KON 2 ""        
                        bytes = BitConverter.GetBytes(DigiStateIn);
                        addr = DigiStateInAddrOffset;
                        break;
                    case 2:       // IN KON 3 ""        
                        bytes = BitConverter.GetBytes(DigiStateIn);
                        addr = DigiStateInAddrOffset;
                        break;
                    // Indices 3 to 6 send the 4-byte value at the offset held in the matching
                    // memaddr field.
                    case 3:
                        bytes = BitConverter.GetBytes(this.on_t1_var);
                        addr = this.on_t1_var_memaddr;
                        break;
                    case 4:
                        bytes = BitConverter.GetBytes(this.off_t1_var);
                        addr = this.off_t1_var_memaddr;
                        break;
                    case 5:
                        bytes = BitConverter.GetBytes(this.on_t2_var);
                        addr = this.on_t2_var_memaddr;
                        break;
                    case 6:
                        bytes = BitConverter.GetBytes(this.off_t2_var);
                        addr = this.off_t2_var_memaddr;
                        break;
                }
                // An unknown index leaves bytes null, so nothing is sent, but the lock is still
                // taken and released.
                if (bytes != null)
                {
                    // The address is computed in int and then cast to uint. For example, Id 4 with
                    // index 5 gives 4*200+76 = 876, with a length of 4 bytes.
                    Device.commands.umsr_BlockSetBlockConfig((uint)(this.Id * 200 + addr), (uint)bytes.Length, bytes);
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(umsrBlock.DataUpdateLock);
            }

        }
        /// <summary>
        /// These offsets within the block record are used only by WriteInValaue. The property
        /// setters hard-code the same 68, 72, 76 and 80, and the connections' var_mem_offset_addr
        /// repeat them, so a layout change must update all three places.
        /// </summary>
        public int on_t1_var_memaddr = 68;
        public int off_t1_var_memaddr = 72;
        public int on_t2_var_memaddr = 76;
        public int off_t2_var_memaddr = 80;

        /// <summary>
        /// Output indices 0 to 4 are DigiStateOut bits 0 to 4, and 16 to 20 are the same bits
        /// negated (the index minus 16 gives the bit). Index 200 is true for any nonzero Status.
        /// For example, with DigiStateOut 0x05, indices 0 and 2 are true, 16 is false and 17 is
        /// true. Other indices return false with val untouched.
        /// </summary>
        public override bool GetConValue(int valsel, ref bool val)
        {
            switch (valsel)
            {
                case 0: // O Kon 1  digi
                    val = ((this.DigiStateOut & 0x0001) != 0);
                    return true;
                case 16:
                    val = ((this.DigiStateOut & 0x0001) == 0);
                    return true;
                case 1: // O Kon 2  digi
                    val = ((this.DigiStateOut & 0x00002) != 0);
                    return true;
                case 17:
                    val = ((this.DigiStateOut & 0x0002) == 0);
                    return true;
                case 2: // O Kon 2  digi
                    val = ((this.DigiStateOut & 0x00004) != 0);
                    return true;
                case 18:
                    val = ((this.DigiStateOut & 0x0004) == 0);
                    return true;
                case 3: // O Kon 2  digi
                    val = ((this.DigiStateOut & 0x00008) != 0);
                    return true;
                case 19:
                    val = ((this.DigiStateOut & 0x0008) == 0);
                    return true;
                case 4: // O Kon 2  digi
                    val = ((this.DigiStateOut & 0x00010) != 0);
                    return true;
                case 20:
                    val = ((this.DigiStateOut & 0x0010) == 0);
                    return true;
                case 200:
                    val = this.Status != 0;
                    return true;
            }
            return false;
        }
        /// <summary>
        /// Uses the same index map as the bool overload, giving 1 or 0 per bit. Index 200 passes
        /// Status through unchanged instead of reducing it to 1 or 0.
        /// </summary>
        public override bool GetConValue(int valsel, ref int val)
        {
            switch (valsel)
            {
                // connection int  = digi_out_type or oth_type
                case 0: // O Kon 1  digi
                    val = ((this.DigiStateOut & 0x0001) != 0) ? 1 : 0;
                    return true;
                case 16: // O Kon 1  digi invertiert
                    val = ((this.DigiStateOut & 0x0001) == 0) ? 1 : 0;
                    return true;
                case 1: // O Kon 2  digi
                    val = ((this.DigiStateOut & 0x00002) != 0) ? 1 : 0;
                    return true;
                case 17:
                    val = ((this.DigiStateOut & 0x0002) == 0) ? 1 : 0;
                    return true;
                case 2: // O Kon 2  digi
                    val = ((this.DigiStateOut & 0x00004) != 0) ? 1 : 0;
                    return true;
                case 18:
                    val = ((this.DigiStateOut & 0x0004) == 0) ? 1 : 0;
                    return true;
                case 3: // O Kon 2  digi
                    val = ((this.DigiStateOut & 0x00008) != 0) ? 1 : 0;
                    return true;
                case 19:
                    val = ((this.DigiStateOut & 0x0008) == 0) ? 1 : 0;
                    return true;
                case 4: // O Kon 2  digi
                    val = ((this.DigiStateOut & 0x00010) != 0) ? 1 : 0;
                    return true;
                case 20:     // O Kon 2  digi invertiert
                    val = ((this.DigiStateOut & 0x0010) == 0) ? 1 : 0;
                    return true;
                case 200: //Status
                    val = this.Status;
                    return true;
            }
            return false;
        }
        /// <summary>
        /// The inverted cases swap the ternary arms (0f : 1f) instead of testing == 0. The results
        /// match the bool and int overloads index for index.
        /// </summary>
        public override bool GetConValue(int valsel, ref float val)
        {
            switch (valsel)
            {
                // connection float  = analog_out_type or analog_in_type or oth_type
                case 0: // O Kon 1  digi
                    val = ((this.DigiStateOut & 0x0001) != 0) ? 1f : 0f;
                    return true;
                case 16: // O Kon 1 invertiert digi
                    val = ((this.DigiStateOut & 0x0001) != 0) ? 0f : 1f;
                    return true;
                case 1: // O Kon 2  digi
                    val = ((this.DigiStateOut & 0x00002) != 0) ? 1.0f : 0f;
                    return true;
                case 17:
                    val = ((this.DigiStateOut & 0x0002) != 0) ? 0f : 1f;
                    return true;
                case 2: // O Kon 2  digi
                    val = ((this.DigiStateOut & 0x00004) != 0) ? 1f : 0f;
                    return true;
                case 18:
                    val = ((this.DigiStateOut & 0x0004) != 0) ? 0f : 1f;
                    return true;
                case 3: // O Kon 2  digi
                    val = ((this.DigiStateOut & 0x00008) != 0) ? 1f : 0f;
                    return true;
                case 19:
                    val = ((this.DigiStateOut & 0x0008) != 0) ? 0f : 1f;
                    return true;
                case 4: // O Kon 2  digi
                    val = ((this.DigiStateOut & 0x00010) != 0) ? 1f : 0f;
                    return true;
                case 20:
                    val = ((this.DigiStateOut & 0x0010) != 0) ? 0f : 1f;
                    return true;

                case 200: //Status
                    val = this.Status;
                    return true;
            }
            return false;
        }
        /// <summary>
        /// All ten output indices are dig_type, 200 (Status) is int_type and anything else is No.
        /// The index set must stay in step with the cases of GetConValue.
        /// </summary>
        public override BlockConnectionDataTyp GetOutConnectionDataTyp(int valsel)
        {
            switch (valsel)
            {
                case 0: // Digi = 1 ""
                    return BlockConnectionDataTyp.dig_type;
                case 16: // Digi = 1 ""
                    return BlockConnectionDataTyp.dig_type;
                case 1: // t = 1 ""
                    return BlockConnectionDataTyp.dig_type;
                case 17: // t = 1 ""
                    return BlockConnectionDataTyp.dig_type;
                case 2: // t = 1 ""
                    return BlockConnectionDataTyp.dig_type;
                case 18: // t = 1 ""
                    return BlockConnectionDataTyp.dig_type;
                case 3: // t = 1 ""
                    return BlockConnectionDataTyp.dig_type;
                case 19: // t = 1 ""
                    return BlockConnectionDataTyp.dig_type;
                case 4: // t = 1 ""
                    return BlockConnectionDataTyp.dig_type;
                case 20: // t = 1 ""
                    return BlockConnectionDataTyp.dig_type;
                case 200:
                    return BlockConnectionDataTyp.int_type;
            }
            return BlockConnectionDataTyp.No;
        }

        /// <summary>
        /// Indices 0 to 2 are dig_type and 3 to 6 are weektimetyp. This matches the DataType of
        /// each input connection and the split that InitConnektionLists counts into digital and
        /// numeric inputs.
        /// </summary>
        public override BlockConnectionDataTyp GetInConnectionDataTyp(int valsel)
        {
            switch (valsel)
            {
                case 0: // Digi = 1 ""
                    return BlockConnectionDataTyp.dig_type;
                case 1: // Digi = 1 ""
                    return BlockConnectionDataTyp.dig_type;
                case 2: // Digi = 1 ""
                    return BlockConnectionDataTyp.dig_type;
                case 3: // t = 1 ""
                    return BlockConnectionDataTyp.weektimetyp;
                case 4: // t = 1 ""
                    return BlockConnectionDataTyp.weektimetyp;
                case 5: // t = 1 ""
                    return BlockConnectionDataTyp.weektimetyp;
                case 6: // t = 1 ""
                    return BlockConnectionDataTyp.weektimetyp;
            }
            return BlockConnectionDataTyp.No;
        }
    }

}
