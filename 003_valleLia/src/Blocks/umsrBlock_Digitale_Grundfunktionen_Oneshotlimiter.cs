/*
 * Represents a one-shot-limiter block of a device on the host side. It mirrors the block's six
 * 32-bit values in private fields, declares five input and seven output connection descriptors,
 * and converts between those and the block's byte image. Every constructor runs SetDefaults, which
 * fills metadata, resets the values and builds the connection lists; the byte-array constructor
 * then passes the raw bytes to BlockInit. Update messages reach BlockDataDetailsUpdate, which
 * changes the fields directly and only raises PropertyChanged, while the value setters and
 * WriteInValaue send data to the device at Id * 200 plus the value's offset.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text.Json.Serialization;
using System.Threading;
using valleLia.Resources;
using valleLia.umsrSystem;

namespace valleLia.Blocks
{
    /// <summary>
    /// Input selectors in GetInConValue, SetInConValue and WriteInValaue are the InIndex values 0
    /// to 4, while output selectors in GetConValue are the ConID values 0, 1, 16, 17 and 34 to 36,
    /// plus 200 for Status.
    /// </summary>
    public class umsrBlock_Digitale_Grundfunktionen_Oneshotlimiter : umsrBlock
    {
        /// <summary>
        /// These fields back the public value properties. InitBlockDetails and
        /// BlockDataDetailsUpdate write them directly, so values reported by the device are stored
        /// without passing through the setters, which would send them back.
        /// </summary>
        private int _timer_var = 0;
        private int _timecode_var = 0;
        private int _count_var = 0;
        private int _interntimecode_var = 0;

        protected override string GetInitStatusDescription(byte code)
        {
            // Status code 0x10 gets this block's own "function unavailable" text, and every other
            // code falls through to the base class lookup.
            switch (code)
            {
                case 0x10:
                    return API_Strings.BF_digitale_grundfunktionen__ONESHOTLIMITER__Status_FUNCTION_UNAVAILABLE;
            }
            return base.GetInitStatusDescription(code);
        }

        #region  Connektions

        /// <summary>
        /// Enable is bit 0 of DigiStateIn. Its conection_mem_offset_addr of 92 equals 0x44 + 6 * 4,
        /// the first byte after the six ints. Each following input adds 2 for its BlockId and
        /// ValSel pair, in the same order InitBlockDetails reads them.
        /// </summary>
        public umsrBlockConnection Enable_Connection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = API_Strings.BF_digitale_grundfunktionen__ONESHOTLIMITER__din__ENABLE_Desc,
            BindingVar = "DigiStateIn_Bit0",
            BindingConnectionVar = "Enable_Connection",
            InIndex = 0,
            IsIn = true,
            Label = "enable",
            conection_mem_offset_addr = 92,
            var_mem_offset_addr = 0x3c, // #define UMSR_BLOCKTYPE_BF_SETTING_START_rel (0+0x3C)
            ConID = 0,
        };

        // wird auch für InSet zum akiveren benötigt

        [JsonIgnore]
        public override bool HasEnableFunctionIn { get; set; } = true;

        /// <summary>
        /// In is bit 1 of DigiStateIn and is marked as reacting to a rising edge. It shares the
        /// digital input word at 0x3C with Enable and Reset.
        /// </summary>
        public umsrBlockConnection In_Connection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = API_Strings.BF_digitale_grundfunktionen__ONESHOTLIMITER__din__IN_Desc,
            RisingEdgeIn = true,
            BindingVar = "DigiStateIn_Bit1",
            BindingConnectionVar = "In_Connection",
            InIndex = 1,
            IsIn = true,
            Label = "In",
            conection_mem_offset_addr = 94,
            var_mem_offset_addr = 0x3c, // #define UMSR_BLOCKTYPE_BF_SETTING_START_rel (0+0x3C)
            ConID = 1,
        };

        /// <summary>
        /// Reset is bit 2 of DigiStateIn and is also marked for rising-edge input.
        /// </summary>
        public umsrBlockConnection Reset_Connection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = API_Strings.BF_digitale_grundfunktionen__ONESHOTLIMITER__din__RESET_Desc,
            RisingEdgeIn = true,
            BindingVar = "DigiStateIn_Bit2",
            BindingConnectionVar = "Reset_Connection",
            InIndex = 2,
            IsIn = true,
            Label = "reset",
            conection_mem_offset_addr = 96,
            var_mem_offset_addr = 0x3c, // #define UMSR_BLOCKTYPE_BF_SETTING_START_rel (0+0x3C)
            ConID = 2,
        };

        /// <summary>
        /// Time is numeric. Its ConID is 32, but the In/Out selector methods address it by InIndex
        /// 3. Its var_mem_offset_addr of 0x44 matches time_var_memaddr and the address arithmetic
        /// in the time_var setter.
        /// </summary>
        public umsrBlockConnection Time_Connection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.int_type,
            DefaultValue = "1000",
            ShowDiagramLine = false,
            Desc = API_Strings.BF_digitale_grundfunktionen__ONESHOTLIMITER__nin__TIME__Desc,
            BindingVar = "time_var",
            BindingConnectionVar = "Time_Connection",
            InIndex = 3,
            IsIn = true,
            Label = "time",
            conection_mem_offset_addr = 98,
            var_mem_offset_addr = 0x44 + 4 * 0,  // (int32_t) time_var ==> aktuell  eingestellte Wartezeit Zeit [ms]
            ConID = 32,
        };

        /// <summary>
        /// The pulse-length input sits in the next 4-byte slot, at 0x44 + 4 = 0x48, with selector 4
        /// and ConID 33.
        /// </summary>
        public umsrBlockConnection Impuls_Len_Connection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.int_type,
            DefaultValue = "100",
            ShowDiagramLine = false,
            Desc = API_Strings.BF_digitale_grundfunktionen__ONESHOTLIMITER__nin__IMPULS_LEN__Desc,
            BindingVar = "impuls_len_var",
            BindingConnectionVar = "Impuls_Len_Connection",
            InIndex = 4,
            IsIn = true,
            Label = "impuls len",
            conection_mem_offset_addr = 100,
            var_mem_offset_addr = 0x44 + 4 * 1,     // (int32_t) impuls_len_var  ==> aktuell eingestellte Impulslänge [ms]
            ConID = 33,
        };

        /// <summary>
        /// Out is bit 0 of DigiStateOut. Its ConID 0 is the selector GetConValue uses to read it.
        /// </summary>
        public umsrBlockConnection Out_OutConnection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = API_Strings.BF_digitale_grundfunktionen__ONESHOTLIMITER__dout__OUT_Desc,
            BindingVar = "DigiStateOut_Bit0",
            BindingConnectionVar = "Out_OutConnection",
            InIndex = 0,
            IsIn = false,
            Label = "Out",
            var_mem_offset_addr = 0x3C, // #define UMSR_BLOCKTYPE_BF_STATE_START_rel (0+0x3C)
            ConID = 0,
        };

        /// <summary>
        /// This output is the inverse of Out. GetConValue answers selector 16 from the same bit 0,
        /// so when DigiStateOut is 1 this output reads false, and the two can never agree.
        /// </summary>
        public umsrBlockConnection NotOut_Connection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = "Inverted: " + API_Strings.BF_digitale_grundfunktionen__ONESHOTLIMITER__dout__OUT_Desc,
            ShowDiagramLine = false,
            IsNot = true,
            BindingVar = "DigiStateOut_Bit16",
            BindingConnectionVar = "NotOut_OutConnection",
            CanInSet = true,
            InIndex = 16,
            IsIn = false,
            Label = "",
            var_mem_offset_addr = 0x3C, // #define UMSR_BLOCKTYPE_BF_STATE_START_rel (0+0x3C)
            ConID = 16,
        };

        /// <summary>
        /// Busy is bit 1 of DigiStateOut and is read with selector 1.
        /// </summary>
        public umsrBlockConnection Busy_OutConnection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = API_Strings.BF_digitale_grundfunktionen__ONESHOTLIMITER__dout__BUSY_Desc,
            ShowDiagramLine = false,
            BindingVar = "DigiStateOut_Bit1",
            BindingConnectionVar = "Busy_OutConnection",
            InIndex = 1,
            IsIn = false,
            Label = "busy",
            var_mem_offset_addr = 0x3C, // #define UMSR_BLOCKTYPE_BF_STATE_START_rel (0+0x3C)
            ConID = 1,
        };

        /// <summary>
        /// This output is the inverse of busy, read through selector 17 from bit 1. When
        /// DigiStateOut is 2, busy is true and this output is false.
        /// </summary>
        public umsrBlockConnection NotBusy_Connection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = "Inverted: " + API_Strings.BF_digitale_grundfunktionen__ONESHOTLIMITER__dout__BUSY_Desc,
            ShowDiagramLine = false,
            IsNot = true,
            BindingVar = "DigiStateOut_Bit17",
            BindingConnectionVar = "NotBusy_OutConnection",
            CanInSet = true,
            InIndex = 17,
            IsIn = false,
            Label = "",
            var_mem_offset_addr = 0x3C, // #define UMSR_BLOCKTYPE_BF_STATE_START_rel (0+0x3C)
            ConID = 17,
        };

        /// <summary>
        /// The timer output's var_mem_offset_addr of 76 equals 0x44 + 4 * 2, the same as
        /// timer_var_memaddr. Selector 34 returns timer_var.
        /// </summary>
        public umsrBlockConnection Timer_OutConnection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.int_type,
            DefaultValue = "0",
            BindingConnectionVar = "Timer_OutConnection",
            Desc = API_Strings.BF_digitale_grundfunktionen__ONESHOTLIMITER__nout__TIMER__Desc,
            BindingVar = "timer_var",
            InIndex = 34,
            IsIn = true,
            Label = "timer",
            var_mem_offset_addr = 76,
            ConID = 34,
        };

        /// <summary>
        /// The TimeCode offset of 80 is 0x44 + 4 * 3, the same as timecode_var_memaddr, and
        /// selector 35 reads it.
        /// </summary>
        public umsrBlockConnection Timecode_OutConnection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.int_type,
            DefaultValue = "0",
            BindingConnectionVar = "Timecode_OutConnection",
            Desc = API_Strings.BF_digitale_grundfunktionen__ONESHOTLIMITER__nout__TIMECODE__Desc,
            ShowDiagramLine = false,
            BindingVar = "timecode_var",
            InIndex = 35,
            IsIn = true,
            Label = "TimeCode",
            var_mem_offset_addr = 80,
            ConID = 35,
        };

        /// <summary>
        /// The count offset of 84 is 0x44 + 4 * 4. count_var is also the text GetBlockValueText
        /// shows for the block.
        /// </summary>
        public umsrBlockConnection Count_OutConnection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.int_type,
            DefaultValue = "0",
            BindingConnectionVar = "Count_OutConnection",
            Desc = API_Strings.BF_digitale_grundfunktionen__ONESHOTLIMITER__nout__COUNT__Desc,
            ShowDiagramLine = false,
            BindingVar = "count_var",
            InIndex = 36,
            IsIn = true,
            Label = "count",
            var_mem_offset_addr = 84,
            ConID = 36,
        };

        /// <summary>
        /// This descriptor goes only into InternVariableList, not into either connection list, so
        /// no selector in the Get/Set methods reads or writes interntimecode_var.
        /// </summary>
        public umsrInternVarDesc Interntimecode_InternVarDesc { get; set; } = new umsrInternVarDesc
        {
            DataType = BlockConnectionDataTyp.int_type,
            DefaultValue = "0",
            BindingConnectionVar = "Interntimecode_InternVarDesc",
            Desc = "",
            BindingVar = "interntimecode_var",
            CanEdit = false,
            Label = "interntimecode",
        };

        /// <summary>
        /// These start values equal the DefaultValue strings of the Time and impuls len connections
        /// and the values SetDefaults assigns. As a result, the setter calls in SetDefaults find
        /// nothing changed during construction and send nothing.
        /// </summary>
        private int _time_var = 1000;  // aktuell  eingestellte Wartezeit Zeit [ms]
        /// <summary>
        /// time_var_memaddr is the offset WriteInValaue uses for selector 3.
        /// </summary>
        public int time_var_memaddr = 0x44 + 4 * 0;
        private int _impuls_len_var = 100;  // aktuell eingestellte Impulslänge [ms]
        public int impuls_len_var_memaddr = 0x44 + 4 * 1;

        /// <summary>
        /// The six ints occupy consecutive 4-byte slots from 0x44: 68, 72, 76, 80, 84 and 88. The
        /// value setters repeat the same arithmetic inline instead of reading these fields.
        /// </summary>
        public int timer_var_memaddr = 0x44 + 4 * 2;
        public int timecode_var_memaddr = 0x44 + 4 * 3;
        public int count_var_memaddr = 0x44 + 4 * 4;
        public int interntimecode_var_memaddr = 0x44 + 4 * 5;


        #endregion


        #region Construction

        public umsrBlock_Digitale_Grundfunktionen_Oneshotlimiter(umsrDevice dev) : base(dev)
        {
            // Id is not set here, so it keeps whatever the base constructor left.
            SetDefaults();
        }

        public umsrBlock_Digitale_Grundfunktionen_Oneshotlimiter(umsrDevice dev, byte id, int ExtCode = 0) : base(dev)
        {
            Id = id;
            SetDefaults();
            // ExtCode is assigned after SetDefaults, which already called InitByExtCode with the
            // previous code. The call below runs it again with the new one.
            MetaInfo.ExtCode = ExtCode;
            InitByExtCode();
        }

        public umsrBlock_Digitale_Grundfunktionen_Oneshotlimiter(umsrDevice dev, byte id, byte[] ba) : base(dev)
        {
            Id = id;
            // Defaults come first. Otherwise SetDefaults, which resets the values and the input
            // wiring, would overwrite what BlockInit takes from the byte array.
            SetDefaults();
            BlockInit(id, ba);
            InitByExtCode();
        }

        #endregion


        #region Init / Update / Getapi/docs - Funktionen
        // Alle die nachfolgenden Funktionen sind Programmiertechnisch von umsrBlock vorgegeben
        // die einheitliche (auch als programmertechnischen) Verarbeitung der Blöcke zu ermöglichen.
        public override void SetDefaults()
        {
            // DataLength stays fixed at 32 no matter what InitBlockDetails or GetBlockDetails read
            // or write.
            DataLength = 32;  // mit der aktuellen Firmware sind _hier 32 Byte definiert
            // Type code == UMSR_BLOCKTYPE_BF_DIGITALEGRUNDFUNKTIONEN
            BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_DIGITALE_GRUNDFUNKTIONEN;
            BlockName = API_Strings.BFGroup__digitale_grundfunktionen__Name;
            BlockLabel = "d"; // Labelhead
            BlockDesc = API_Strings.BFGroup__digitale_grundfunktionen__Desc;
            FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_DIGITALE_GRUNDFUNKTIONEN_ONESHOTLIMITER;
            Name = API_Strings.BF_digitale_grundfunktionen__ONESHOTLIMITER__Name;
            Desc = API_Strings.BF_digitale_grundfunktionen__ONESHOTLIMITER__Desc;
            Label = "OSL";
            SymbolFile = "block_image2/oneshotlimiter.png";
            SymbolFileOrg = "block_image2/oneshotlimiter.png";
            // byte(!)   aux_data_typ bit 0x80 bestimmt ob mit oder ohne Vorzeichen
            ValueVataTyp = 0x00;   // Vata datentyp konversion im Eth/CAN und USB/COM
            MetaInfo.Format = 3;  // STD
            MetaInfo.Name = API_Strings.BF_digitale_grundfunktionen__ONESHOTLIMITER__DefaultName;
            MetaInfo.PosX = 0;
            MetaInfo.PosY = 0;
            MetaInfo.ImgAlt = 0;
            MetaInfo.SizeY = 100;
            MetaInfo.Unit = "";
            MetaInfo.Setting = 0xffff;
            Param = 0;
            // The null-conditional call is skipped when ParamBitField is null.
            ParamBitField?.AllPropertychanged();  // für GUI

            DigiStateIn = 0;

            DigiStateIn = 0;
            // These assignments go through the property setters. If a value differs and Device and
            // commands exist, each one sends its own 4-byte write, so calling SetDefaults on a
            // live block resets the device values as well.
            time_var = 1000; // aktuell  eingestellte Wartezeit Zeit [ms]
            impuls_len_var = 100;  // aktuell eingestellte Impulslänge [ms]
            timer_var = 0;
            timecode_var = 0;
            count_var = 0;
            interntimecode_var = 0;

            // InitConnektionLists sets every input back to BlockId 0xff and ValSel 0, so wiring
            // loaded before this call is lost.
            InitConnektionLists();
            InitByExtCode();
        }

        public override void InitBlockDetails(byte id, byte[] ba, ref int pos)
        {
            // The byte order follows BitConverter on the host. If fewer than 4 bytes remain at
            // pos, BitConverter throws instead of returning a partial value.
            _time_var = BitConverter.ToInt32(ba, pos);        // aktuell  eingestellte Wartezeit Zeit [ms]
            pos += 4;
            _impuls_len_var = BitConverter.ToInt32(ba, pos);  // aktuell eingestellte Impulslänge [ms]
            pos += 4;
            _timer_var = BitConverter.ToInt32(ba, pos);
            pos += 4;
            _timecode_var = BitConverter.ToInt32(ba, pos);
            pos += 4;
            _count_var = BitConverter.ToInt32(ba, pos);
            pos += 4;
            _interntimecode_var = BitConverter.ToInt32(ba, pos);
            // After the six ints, pos has advanced by 24. The wiring bytes below add 10 more, 34
            // in total.
            pos += 4;

            // Five BlockId/ValSel byte pairs follow, in the order Enable, In, Reset, Time, Impuls
            // len. This order matches inList and GetBlockDetails. The outputs carry no wiring
            // bytes here.
            Enable_Connection.BlockId = (ba[pos]);
            pos += 1;
            Enable_Connection.ValSel = (ba[pos]);
            pos += 1;
            In_Connection.BlockId = (ba[pos]);
            pos += 1;
            In_Connection.ValSel = (ba[pos]);
            pos += 1;
            Reset_Connection.BlockId = (ba[pos]);
            pos += 1;
            Reset_Connection.ValSel = (ba[pos]);
            pos += 1;
            Time_Connection.BlockId = (ba[pos]);
            pos += 1;
            Time_Connection.ValSel = (ba[pos]);
            pos += 1;
            Impuls_Len_Connection.BlockId = (ba[pos]);
            pos += 1;
            Impuls_Len_Connection.ValSel = (ba[pos]);
            pos += 1;
        }

        // wird bei neuen MessageBlockUpdate Messages aufgerufen .
        public override void BlockDataDetailsUpdate(byte[] ba, ref int pos)
        {
            // Only the six ints are read here, and pos advances by 24. No wiring bytes are read,
            // so connection sources are left unchanged by update messages.
            int iv = 0;

            iv = BitConverter.ToInt32(ba, pos);        // aktuell  eingestellte Wartezeit Zeit [ms]
            pos += 4;
            // An event is raised only when a value actually changed. The field is written
            // directly, so a value from the device is not echoed back to it by the setter.
            if (_time_var != iv)
            {
                _time_var = iv;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(time_var)));
            }
            iv = BitConverter.ToInt32(ba, pos);  // aktuell eingestellte Impulslänge [ms]
            pos += 4;
            if (_impuls_len_var != iv)
            {
                _impuls_len_var = iv;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(impuls_len_var)));
            }
            iv = BitConverter.ToInt32(ba, pos);
            pos += 4;
            if (_timer_var != iv)
            {
                _timer_var = iv;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(timer_var)));
            }
            iv = BitConverter.ToInt32(ba, pos);
            pos += 4;
            if (_timecode_var != iv)
            {
                _timecode_var = iv;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(timecode_var)));
            }
            iv = BitConverter.ToInt32(ba, pos);
            pos += 4;
            if (_count_var != iv)
            {
                _count_var = iv;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(count_var)));
            }
            iv = BitConverter.ToInt32(ba, pos);
            pos += 4;
            if (_interntimecode_var != iv)
            {
                _interntimecode_var = iv;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(interntimecode_var)));
            }
        }

        public override void GetBlockDetails(byte id, byte[] ba, ref int pos)
        {
            // BitConverter.GetBytes on an int always returns 4 bytes, so arr.Length matches the
            // pos step of 4. The caller's array must have room for the full 34 bytes from pos.
            byte[] arr = BitConverter.GetBytes(time_var);
            Buffer.BlockCopy(arr, 0, ba, pos, arr.Length);
            pos += 4;
            arr = BitConverter.GetBytes(impuls_len_var);
            Buffer.BlockCopy(arr, 0, ba, pos, arr.Length);
            pos += 4;
            arr = BitConverter.GetBytes(timer_var);
            Buffer.BlockCopy(arr, 0, ba, pos, arr.Length);
            pos += 4;
            arr = BitConverter.GetBytes(timecode_var);
            Buffer.BlockCopy(arr, 0, ba, pos, arr.Length);
            pos += 4;
            arr = BitConverter.GetBytes(count_var);
            Buffer.BlockCopy(arr, 0, ba, pos, arr.Length);
            pos += 4;
            arr = BitConverter.GetBytes(interntimecode_var);
            Buffer.BlockCopy(arr, 0, ba, pos, arr.Length);
            pos += 4;

            // The wiring pairs are written in the same order InitBlockDetails reads them, so
            // reading back a written image gives the same connections.
            ba[pos] = (Enable_Connection.BlockId);
            pos += 1;
            ba[pos] = (Enable_Connection.ValSel);
            pos += 1;
            ba[pos] = (In_Connection.BlockId);
            pos += 1;
            ba[pos] = (In_Connection.ValSel);
            pos += 1;
            ba[pos] = (Reset_Connection.BlockId);
            pos += 1;
            ba[pos] = (Reset_Connection.ValSel);
            pos += 1;
            ba[pos] = (Time_Connection.BlockId);
            pos += 1;
            ba[pos] = (Time_Connection.ValSel);
            pos += 1;
            ba[pos] = (Impuls_Len_Connection.BlockId);
            pos += 1;
            ba[pos] = (Impuls_Len_Connection.ValSel);
            pos += 1;
        }

        #endregion

        #region Special

        // TEST für XAML x:Bind
        public bool digin_Enable
        {
            // The getter reports bit 0 of DigiStateIn, the same bit that selector 0 reads and
            // writes.
            get { return (DigiStateIn & 1) != 0; }
            set
            {
                bool v = (DigiStateIn & 1) != 0;
                if (value != v)
                {
                    // The mask 0xFFFE clears bit 0 and keeps the other low 16 bits. For example,
                    // 0x0007 becomes 0x0006.
                    if (value) DigiStateIn |= 1;
                    else DigiStateIn &= 0xFFFE;
                    // The event is raised only on a real change. This setter itself sends no
                    // device command; WriteInValaue does that.
                    OnPropertyChanged("digin_Enable");
                }
            }
        }

        public override bool IsEnableInSet
        {
            // The getter reads the enable bit through DigiStateIn_Bit0. The empty setter throws
            // away any assigned value.
            get { return DigiStateIn_Bit0 != 0; }
            set { }
        }

        // TEST für XAML x:Bind
        public bool digin_In
        {
            // The getter reports bit 1, the In input. The mask 0xFFFD clears only that bit among
            // the low 16.
            get { return (DigiStateIn & 2) != 0; }
            set
            {
                bool v = (DigiStateIn & 2) != 0;
                if (value != v)
                {
                    if (value) DigiStateIn |= 2;
                    else DigiStateIn &= 0xFFFD;
                    OnPropertyChanged("digin_In");
                }
            }
        }

        // TEST für XAML x:Bind
        public bool digin_Reset
        {
            // The getter reports bit 2, the reset input. The mask 0xFFFB clears only that bit
            // among the low 16.
            get { return (DigiStateIn & 4) != 0; }
            set
            {
                bool v = (DigiStateIn & 4) != 0;
                if (value != v)
                {
                    if (value) DigiStateIn |= 4;
                    else DigiStateIn &= 0xFFFB;
                    OnPropertyChanged("digin_Reset");
                }
            }
        }

        // TEST für XAML x:Bind
        public bool digout_Out { get { return (DigiStateOut & 1) != 0; } }

        /// <summary>
        /// The property is read-only. Busy is bit 1 of DigiStateOut, so a value of 3 gives both Out
        /// and busy true.
        /// </summary>
        public bool digout_Busy { get { return (DigiStateOut & 2) != 0; } }

        public int time_var
        {
            get { return _time_var; }
            set
            {
                // The early return means that assigning the current value sends nothing and raises
                // no event.
                if (_time_var == value)
                    return;
                // The write to the device happens only when Device and its commands exist.
                // Otherwise just the local field changes. For Id 3 the address is 3 * 200 + 0x44 =
                // 668.
                if (Device != null && Device.commands != null)
                    Device.commands.umsr_BlockSetBlockConfig((uint)(Id * 200 + 0x44 + 4 * 0), 4,
                                                         BitConverter.GetBytes(value));
                // The field is updated after the send, and the event is raised last.
                _time_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(time_var)));
            }
        }

        public int impuls_len_var
        {
            get { return _impuls_len_var; }
            set
            {
                if (_impuls_len_var == value)
                    return;
                // For Id 3, the pulse length goes to 3 * 200 + 0x48 = 672.
                if (Device != null && Device.commands != null)
                    Device.commands.umsr_BlockSetBlockConfig((uint)(Id * 200 + 0x44 + 4 * 1), 4,
                                                         BitConverter.GetBytes(value));
                _impuls_len_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(impuls_len_var)));
            }
        }

        public int timer_var
        {
            get { return _timer_var; }
            set
            {
                if (_timer_var == value)
                    return;
                // For Id 3, the timer goes to 3 * 200 + 0x4C = 676. Like every value setter, it
                // sends even though this is an output value.
                if (Device != null && Device.commands != null)
                    Device.commands.umsr_BlockSetBlockConfig((uint)(Id * 200 + 0x44 + 4 * 2), 4,
                                                         BitConverter.GetBytes(value));
                _timer_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(timer_var)));
            }
        }

        public int timecode_var
        {
            get { return _timecode_var; }
            set
            {
                if (_timecode_var == value)
                    return;
                // For Id 3, the timecode goes to 600 + 0x50 = 680.
                if (Device != null && Device.commands != null)
                    Device.commands.umsr_BlockSetBlockConfig((uint)(Id * 200 + 0x44 + 4 * 3), 4,
                                                         BitConverter.GetBytes(value));
                _timecode_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(timecode_var)));
            }
        }

        public int count_var
        {
            get { return _count_var; }
            set
            {
                if (_count_var == value)
                    return;
                // For Id 3, the count goes to 600 + 0x54 = 684.
                if (Device != null && Device.commands != null)
                    Device.commands.umsr_BlockSetBlockConfig((uint)(Id * 200 + 0x44 + 4 * 4), 4,
                                                         BitConverter.GetBytes(value));
                _count_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(count_var)));
            }
        }

        public int interntimecode_var
        {
            get { return _interntimecode_var; }
            set
            {
                if (_interntimecode_var == value)
                    return;
                // For Id 3, interntimecode goes to 600 + 0x58 = 688, the last of the six slots.
                if (Device != null && Device.commands != null)
                    Device.commands.umsr_BlockSetBlockConfig((uint)(Id * 200 + 0x44 + 4 * 5), 4,
                                                         BitConverter.GetBytes(value));
                _interntimecode_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(interntimecode_var)));
            }
        }

        #endregion


        #region Interface

        // Verdrahtung in beziehung setzen Verdrahtug laden, speichern etc.

        public void InitConnektionLists()
        {
            // New lists are built on each call, and the arrays assigned at the end replace the
            // previous ones completely.
            List<umsrBlockConnection> inList = new List<umsrBlockConnection>(), outList = new List<umsrBlockConnection>();
            List<umsrInternVarDesc> internVarList = new List<umsrInternVarDesc>();

            // Every input gets the same reset source, BlockId 0xff and ValSel 0, so wiring that
            // InitBlockDetails read earlier is overwritten.
            Enable_Connection.BlockId = 0xff;
            Enable_Connection.ValSel = 0;
            inList.Add(Enable_Connection);

            In_Connection.BlockId = 0xff;
            In_Connection.ValSel = 0;
            inList.Add(In_Connection);

            Reset_Connection.BlockId = 0xff;
            Reset_Connection.ValSel = 0;
            inList.Add(Reset_Connection);

            Time_Connection.BlockId = 0xff;
            Time_Connection.ValSel = 0;
            inList.Add(Time_Connection);

            Impuls_Len_Connection.BlockId = 0xff;
            Impuls_Len_Connection.ValSel = 0;
            inList.Add(Impuls_Len_Connection);

            // The output order is Out, /Out, busy, /busy, timer, TimeCode, count. The outputs' own
            // fields are not reset here.
            outList.Add(Out_OutConnection);
            outList.Add(NotOut_Connection);
            outList.Add(Busy_OutConnection);
            outList.Add(NotBusy_Connection);
            outList.Add(Timer_OutConnection);
            outList.Add(Timecode_OutConnection);
            outList.Add(Count_OutConnection);

            internVarList.Add(Interntimecode_InternVarDesc);

            // The counts come from DataType alone. With these lists that gives 3 numeric outputs,
            // 2 numeric inputs, 4 digital outputs and 3 digital inputs.
            NumericOutConnectionCount = outList.Where(b => b.DataType != BlockConnectionDataTyp.dig_type).Count();
            NumericInConnectionCout = inList.Where(b => b.DataType != BlockConnectionDataTyp.dig_type).Count();
            DigitalOutConnectionCount = outList.Where(b => b.DataType == BlockConnectionDataTyp.dig_type).Count();
            DigitalInConnectionCount = inList.Where(b => b.DataType == BlockConnectionDataTyp.dig_type).Count();

            // Both connection lists point back to this block. The intern variable descriptor gets
            // no parentblock.
            foreach (var b in inList)
                b.parentblock = this;
            foreach (var b in outList)
                b.parentblock = this;

            InConnectionList = inList.ToArray();
            OutConnectionList = outList.ToArray();

            InternVariableList = internVarList.ToArray();
        }

        public override bool GetInConValue(int valsel, ref bool val)
        {
            // Digital inputs give their bit. Numeric inputs give true when nonzero, so a time_var
            // of 1000 reads as true. An unknown selector returns false and leaves val unchanged.
            switch (valsel)
            {
                case 0: // Description: "enable"
                    val = (DigiStateIn & 1) != 0; // in sel 0
                    return true;

                case 1: // Description: "In"
                    val = (DigiStateIn & 2) != 0; // in sel 1
                    return true;

                case 2: // Description: "reset"
                    val = (DigiStateIn & 4) != 0; // in sel 2
                    return true;

                case 3: // Description: "time"
                    val = time_var != 0;
                    return true;

                case 4: // Description: "impuls len"
                    val = impuls_len_var != 0;
                    return true;
            }
            return false;
        }

        public override bool GetInConValue(int valsel, ref int val)
        {
            // Bits become 1 or 0, and the numeric inputs come back unchanged. Any other selector
            // returns false without touching val.
            switch (valsel)
            {
                case 0: // Description: "enable"
                    val = (DigiStateIn & 1) != 0 ? 1 : 0; // in sel 0
                    return true;

                case 1: // Description: "In"
                    val = (DigiStateIn & 2) != 0 ? 1 : 0; // in sel 1
                    return true;

                case 2: // Description: "reset"
                    val = (DigiStateIn & 4) != 0 ? 1 : 0; // in sel 2
                    return true;

                case 3: // Description: "time"
                    val = time_var;
                    return true;

                case 4: // Description: "impuls len"
                    val = impuls_len_var;
                    return true;
            }
            return false;
        }

        public override bool GetInConValue(int valsel, ref float val)
        {
            // The int values convert to float exactly only up to 16777216. Larger time or pulse
            // lengths may be rounded.
            switch (valsel)
            {
                case 0: // Description: "enable"
                    val = (DigiStateIn & 1) != 0 ? 1 : 0; // in sel 0
                    return true;
                case 1: // Description: "In"
                    val = (DigiStateIn & 2) != 0 ? 1 : 0; // in sel 1
                    return true;
                case 2: // Description: "reset"
                    val = (DigiStateIn & 4) != 0 ? 1 : 0; // in sel 2
                    return true;
                case 3: // Description: "time"
                    val = time_var;
                    return true;
                case 4: // Description: "impuls len"
                    val = impuls_len_var;
                    return true;
            }
            return false;
        }

        public override double GetInConValue(int valsel)
        {
            // Unknown selectors return 0, which looks the same as a cleared bit or a zero time.
            switch (valsel)
            {
                case 0: // Description: "enable"
                    return (DigiStateIn & 1) != 0 ? 1 : 0; // in sel 0
                case 1: // Description: "In"
                    return (DigiStateIn & 2) != 0 ? 1 : 0; // in sel 1
                case 2: // Description: "reset"
                    return (DigiStateIn & 4) != 0 ? 1 : 0; // in sel 2
                case 3: // Description: "time"
                    return time_var;
                case 4: // Description: "impuls len"
                    return impuls_len_var;
            }
            return 0;
        }

        // dyn byte[] Setzen mit Bool-Wert (Eingang)
        public override void SetInConValue(int valsel, bool val)
        {
            // For selectors 3 and 4, a bool becomes the time or pulse length 1 or 0. This goes
            // through the setter, which may send it to the device.
            switch (valsel)
            {
                case 0: // Description: "enable" // in sel 0
                    if (val)
                        DigiStateIn |= 1;
                    else
                        DigiStateIn &= 0xFFFE;
                    break;

                case 1: // Description: "In" // in sel 1
                    if (val)
                        DigiStateIn |= 2;
                    else
                        DigiStateIn &= 0xFFFD;
                    break;

                case 2: // Description: "reset" // in sel 2
                    if (val)
                        DigiStateIn |= 4;
                    else
                        DigiStateIn &= 0xFFFB;
                    break;

                case 3: // Description: "time" // in sel 3
                    time_var = val ? 1 : 0;
                    break;

                case 4: // Description: "impuls len" // in sel 4
                    impuls_len_var = val ? 1 : 0;
                    break;
            }
        }

        // dyn Setzen mit I32-Wert (Eingang)
        public override void SetInConValue(int valsel, int val)
        {
            // Any nonzero int sets the bit. For example, -5 for selector 1 sets bit 1, and 0
            // clears it.
            switch (valsel)
            {
                case 0: // Description: "enable" // in sel 0
                    if (val != 0)
                        DigiStateIn |= 1;
                    else
                        DigiStateIn &= 0xFFFE;
                    break;

                case 1: // Description: "In" // in sel 1
                    if (val != 0)
                        DigiStateIn |= 2;
                    else
                        DigiStateIn &= 0xFFFD;
                    break;

                case 2: // Description: "reset" // in sel 2
                    if (val != 0)
                        DigiStateIn |= 4;
                    else
                        DigiStateIn &= 0xFFFB;
                    break;

                case 3: // Description: "time" // in sel 3
                    time_var = val;
                    break;

                case 4: // Description: "impuls len" // in sel 4
                    impuls_len_var = val;
                    break;
            }
        }

        // dyn Setzen mit R-Wert (Eingang)
        public override void SetInConValue(int valsel, float val)
        {
            // The (int) casts truncate toward zero, so 2.9f becomes 2 and -0.5f becomes 0. For
            // bits, any value other than 0.0f sets the bit, including NaN.
            switch (valsel)
            {
                case 0: // Description: "enable" // in sel 0
                    if (val != 0.0f)
                        DigiStateIn |= 1;
                    else
                        DigiStateIn &= 0xFFFE;
                    break;

                case 1: // Description: "In" // in sel 1
                    if (val != 0.0f)
                        DigiStateIn |= 2;
                    else
                        DigiStateIn &= 0xFFFD;
                    break;

                case 2: // Description: "reset" // in sel 2
                    if (val != 0.0f)
                        DigiStateIn |= 4;
                    else
                        DigiStateIn &= 0xFFFB;
                    break;

                case 3: // Description: "time" // in sel 3
                    time_var = (int)val;
                    break;

                case 4: // Description: "impuls len" // in sel 4
                    impuls_len_var = (int)val;
                    break;
            }
        }

        // dyn Schreiben der Kommunikationsvarbiablen beim UmsrDevice dyc basis casts für valsel
        public override void WriteInValaue(int valsel)
        {
            // The lock is shared by all blocks. It waits up to 1000 ms, and on a timeout it
            // returns without sending and without telling the caller.
            if (!Monitor.TryEnter(umsrBlock.DataUpdateLock, 1000))
                return;
            try
            {
                byte[] arr = null;
                int offset = 0;
                // Selectors 0 to 2 all send the whole DigiStateIn word to DigiStateInAddrOffset,
                // so every input bit is written together. Selectors 3 and 4 send the current value
                // to its memaddr slot.
                switch (valsel)
                {
                    case 0: // Description: "enable"
                        arr = BitConverter.GetBytes(DigiStateIn);
                        offset = DigiStateInAddrOffset;
                        break;
                    case 1: // Description: "In"
                        arr = BitConverter.GetBytes(DigiStateIn);
                        offset = DigiStateInAddrOffset;
                        break;
                    case 2: // Description: "reset"
                        arr = BitConverter.GetBytes(DigiStateIn);
                        offset = DigiStateInAddrOffset;
                        break;
                    case 3: // Description: "time"
                        arr = BitConverter.GetBytes(time_var);
                        offset = time_var_memaddr;
                        break;
                    case 4: // Description: "impuls len"
                        arr = BitConverter.GetBytes(impuls_len_var);
                        offset = impuls_len_var_memaddr;
                        break;
                }

                // An unknown selector leaves arr null and nothing is sent. Otherwise the address
                // is Id * 200 + offset; for Id 2 and selector 3, that is 400 + 68 = 468.
                if (arr != null)
                    Device.commands.umsr_BlockSetBlockConfig((uint)(Id * 200 + offset), (uint)arr.Length, arr);
            }
            finally
            {
                // The finally block releases the lock even when the send throws.
                Monitor.Exit(umsrBlock.DataUpdateLock);
            }

        }

        public override bool GetConValue(int valsel, ref bool val)
        {
            // Selector 200 reports whether Status is nonzero. The other cases use the output
            // ConIDs, and numeric outputs read true when nonzero.
            switch (valsel)
            {
                case 200:
                    val = Status != 0;
                    return true;

                case 0: // Description: "Out"
                    val = (DigiStateOut & 1) != 0; // out sel 0
                    return true;

                case 16: // Description: "/Out"
                    val = (DigiStateOut & 1) == 0; // out sel 16
                    return true;

                case 1: // Description: "busy"
                    val = (DigiStateOut & 2) != 0; // out sel 1
                    return true;

                case 17: // Description: "/busy"
                    val = (DigiStateOut & 2) == 0; // out sel 17
                    return true;

                case 34: // Description: "timer"
                    val = timer_var != 0;
                    return true;

                case 35: // Description: "TimeCode"
                    val = timecode_var != 0;
                    return true;

                case 36: // Description: "count"
                    val = count_var != 0;
                    return true;
            }
            return false;
        }

        public override bool GetConValue(int valsel, ref int val)
        {
            switch (valsel)
            {
                // Selector 200 returns the raw Status value, and the inverted outputs return 1
                // when their bit is clear.
                case 200:
                    val = Status;
                    return true;
                case 0: // Description: "Out"
                    val = (DigiStateOut & 1) != 0 ? 1 : 0; // out sel 0
                    return true;
                case 16: // Description: "/Out"
                    val = (DigiStateOut & 1) == 0 ? 1 : 0; // out sel 16
                    return true;
                case 1: // Description: "busy"
                    val = (DigiStateOut & 2) != 0 ? 1 : 0; // out sel 1
                    return true;
                case 17: // Description: "/busy"
                    val = (DigiStateOut & 2) == 0 ? 1 : 0; // out sel 17
                    return true;
                case 34: // Description: "timer"
                    val = timer_var;
                    return true;
                case 35: // Description: "TimeCode"
                    val = timecode_var;
                    return true;
                case 36: // Description: "count"
                    val = count_var;
                    return true;
            }
            return false;
        }

        public override bool GetConValue(int valsel, ref float val)
        {
            // This returns the same values as the int variant, converted to float. The inverted
            // outputs are written as ?0:1 but give the same results.
            switch (valsel)
            {
                case 200:
                    val = Status;
                    return true;
                case 0: // Description: "Out"
                    val = (DigiStateOut & 1) != 0 ? 1 : 0; // out sel 0
                    return true;
                case 16: // Description: "/Out"
                    val = (DigiStateOut & 1) != 0 ? 0 : 1; // out sel 16
                    return true;
                case 1: // Description: "busy"
                    val = (DigiStateOut & 2) != 0 ? 1 : 0; // out sel 1
                    return true;
                case 17: // Description: "/busy"
                    val = (DigiStateOut & 2) != 0 ? 0 : 1; // out sel 17
                    return true;
                case 34: // Description: "timer"
                    val = timer_var;
                    return true;
                case 35: // Description: "TimeCode"
                    val = timecode_var;
                    return true;
                case 36: // Description: "count"
                    val = count_var;
                    return true;
            }
            return false;
        }

        public override BlockConnectionDataTyp GetOutConnectionDataTyp(int valsel)
        {
            // Selector 200 is reported as int_type, like the numeric outputs. Unknown selectors
            // give BlockConnectionDataTyp.No.
            switch (valsel)
            {
                case 200:
                    return BlockConnectionDataTyp.int_type;
                case 0: // Description: "Out"
                    return BlockConnectionDataTyp.dig_type;
                case 16: // Description: "/Out"
                    return BlockConnectionDataTyp.dig_type;
                case 1: // Description: "busy"
                    return BlockConnectionDataTyp.dig_type;
                case 17: // Description: "/busy"
                    return BlockConnectionDataTyp.dig_type;
                case 34: // Description: "timer"
                    return BlockConnectionDataTyp.int_type;
                case 35: // Description: "TimeCode"
                    return BlockConnectionDataTyp.int_type;
                case 36: // Description: "count"
                    return BlockConnectionDataTyp.int_type;
            }
            return BlockConnectionDataTyp.No;
        }

        public override BlockConnectionDataTyp GetInConnectionDataTyp(int valsel)
        {
            // Input types are looked up by InIndex, 0 to 4, not by ConID, so the Time input's
            // ConID 32 is not recognised here.
            switch (valsel)
            {
                case 0: // Description: "enable"
                    return BlockConnectionDataTyp.dig_type;
                case 1: // Description: "In"
                    return BlockConnectionDataTyp.dig_type;
                case 2: // Description: "reset"
                    return BlockConnectionDataTyp.dig_type;
                case 3: // Description: "time"
                    return BlockConnectionDataTyp.int_type;
                case 4: // Description: "impuls len"
                    return BlockConnectionDataTyp.int_type;
            }
            return BlockConnectionDataTyp.No;
        }
        public override string GetBlockValueText()
        {
            // The count is joined to the unit text. With the default empty Unit, a count of 7
            // shows as "7".
            return count_var + MetaInfo.Unit;
        }

        #endregion
    }
}
