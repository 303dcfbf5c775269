 /*
  * Models a system timer block of a device configuration and keeps the block's values in step
  * between a byte layout, the device and the editor. The block has five inputs: two digital reset
  * triggers and three integer intervals. Its outputs are four digital signals, each with an
  * inverted twin, plus three integer outputs, and it holds one internal unsigned value.
  * InitBlockDetails reads the block's binary section, GetBlockDetails writes it back in the same
  * order, and BlockDataDetailsUpdate refreshes the live values with change notifications. Property
  * setters and WriteInValaue send single values to the device at Id * 200 plus an offset. The
  * Get/Set methods map valsel numbers to bits of DigiStateIn and DigiStateOut and to the integer
  * fields, and every constructor runs SetDefaults before anything is loaded.
  */
 using System;
using System.Linq;
using System.Collections.Generic;
using norvavan;
using valleLia.umsrSystem;
using valleLia.Resources;

namespace valleLia.Blocks
{
    /// <summary>
    /// Relies on members inherited from umsrBlock: Id and Device locate the block for device
    /// writes, DigiStateIn and DigiStateOut carry the digital bits, and Status, MetaInfo and
    /// DataUpdateLock are used here but set up in the base type. Input valsel numbers 0 to 4 and
    /// output valsel numbers 0–3, 16–19, 35, 37, 38 and 200 form the contract between the get/set
    /// methods below and the InIndex and ConID values of the connection objects.
    /// </summary>
    public class umsrBlock_Zeit_Takt_Und_Alarm_System : umsrBlock
    {
        /// <summary>
        /// Backing fields for the device-reported values. InitBlockDetails and
        /// BlockDataDetailsUpdate write them directly, so loading does not go through the setters
        /// and does not send the value straight back to the device.
        /// </summary>
        private int _taskcount_var;
        /// <summary>
        /// The block's only unsigned value. It is read with ToUInt32 and written with
        /// GetBytes(uint) in a 4-byte slot, the same size as the others.
        /// </summary>
        private uint _firsttime_var;
        private int _runtime_var;
        private int _resetreason_var;

        /// <summary>
        /// Gives a block-specific text for status code 16 and hands every other code to the base
        /// implementation, so only that one code reads differently for this block.
        /// </summary>
        protected override string GetInitStatusDescription(byte code)
        {
            if (code == 16) // UMSR_BLOCKSTATUscODE_ERROR_FUNCTION_UNKNOWN 
            { return API_Strings.BF_zeit_takt_und_alarm__SYSTEM__Status_FUNCTION_UNAVAILABLE; }

            return base.GetInitStatusDescription(code);
        }



        /// <summary>
        /// First digital input, bound to bit 0 of DigiStateIn (mask 0x1 in digin_Time_Reset and
        /// valsel 0 below) and flagged to react to a rising edge. Its source pair (BlockId, ValSel)
        /// sits at offset 96 in the binary layout, the first of five 2-byte pairs that follow the
        /// numeric variables.
        /// </summary>
        public umsrBlockConnection Time_Reset_Connection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = API_Strings.BF_zeit_takt_und_alarm__SYSTEM__din__TIME_RESET_Desc,
            RisingEdgeIn = true,
            BindingVar = "DigiStateIn_Bit0",
            BindingConnectionVar = "Time_Reset_Connection",
            InIndex = 0,
            IsIn = true,
            Label = "Time Reset",
            conection_mem_offset_addr = 96, //  Connectionliste im BIN-File
            var_mem_offset_addr = 60,       //  Variable im BIN-File
           ConID = 0
       };


        /// <summary>
        /// Second digital input, on bit 1 (mask 0x2). It shares var_mem_offset_addr 60 with the
        /// other digital connections because they all live in the same state word, and its source
        /// pair follows at 98, two bytes after the first.
        /// </summary>
        public umsrBlockConnection HW_Reset_Connection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = API_Strings.BF_zeit_takt_und_alarm__SYSTEM__din__HW_RESET_Desc,
            RisingEdgeIn = true,
            BindingVar = "DigiStateIn_Bit1",
            BindingConnectionVar = "HW_Reset_Connection",
            InIndex = 1,
            IsIn = true,
            Label = "HW Reset",
            conection_mem_offset_addr = 98, //  Connectionliste im BIN-File
            var_mem_offset_addr = 60,       //  Variable im BIN-File
           ConID = 1
       };


        /// <summary>
        /// Integer input whose value is the stored interval time1_var at offset 68. The default of
        /// 100 matches the field initializer and SetDefaults. InIndex 2 is the valsel that
        /// GetInConValue, SetInConValue and WriteInValaue use for this value.
        /// </summary>
        public umsrBlockConnection Time1_Connection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.int_type,
            DefaultValue = "100",
            ShowDiagramLine = false,
            Desc = API_Strings.BF_zeit_takt_und_alarm__SYSTEM__nin__TIME1__Desc,
            BindingVar = "time1_var",
            BindingConnectionVar = "Time1_Connection",
            InIndex = 2,
            IsIn = true,
            Label = "Time1",
            conection_mem_offset_addr = 100, //  Connectionliste im BIN-File
            var_mem_offset_addr = 68,       //  Variable im BIN-File
           ConID = 32  // LineOffset=32 zur Sortierung auf der Blockgrafik
       };


        /// <summary>
        /// Same pattern as Time1 in the next 4-byte slot: variable at 72 (68 + 4), source pair at
        /// 102, default 1000, valsel 3.
        /// </summary>
        public umsrBlockConnection Time2_Connection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.int_type,
            DefaultValue = "1000",
            ShowDiagramLine = false,
            Desc = API_Strings.BF_zeit_takt_und_alarm__SYSTEM__nin__TIME2__Desc,
            BindingVar = "time2_var",
            BindingConnectionVar = "Time2_Connection",
            InIndex = 3,
            IsIn = true,
            Label = "Time2",
            conection_mem_offset_addr = 102, //  Connectionliste im BIN-File
            var_mem_offset_addr = 72,       //  Variable im BIN-File
           ConID = 33  // LineOffset=32 zur Sortierung auf der Blockgrafik
       };


        /// <summary>
        /// Last input: variable at 76, source pair at 104, default 10000, valsel 4. Its pair is the
        /// last two bytes that InitBlockDetails reads and GetBlockDetails writes.
        /// </summary>
        public umsrBlockConnection Time3_Connection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.int_type,
            DefaultValue = "10000",
            ShowDiagramLine = false,
            Desc = API_Strings.BF_zeit_takt_und_alarm__SYSTEM__nin__TIME3__Desc,
            BindingVar = "time3_var",
            BindingConnectionVar = "Time3_Connection",
            InIndex = 4,
            IsIn = true,
            Label = "Time3",
            conection_mem_offset_addr = 104, //  Connectionliste im BIN-File
            var_mem_offset_addr = 76,       //  Variable im BIN-File
           ConID = 34  // LineOffset=32 zur Sortierung auf der Blockgrafik
       };


        /// <summary>
        /// Digital output read from bit 0 of DigiStateOut; ConID 0 is the valsel for which
        /// GetConValue returns that bit. Output connections carry no conection_mem_offset_addr, and
        /// no source pair is read or written for them.
        /// </summary>
        public umsrBlockConnection System_Start_OutConnection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = API_Strings.BF_zeit_takt_und_alarm__SYSTEM__dout__SYSTEM_START_Desc,
            BindingVar = "DigiStateOut_Bit0",
            BindingConnectionVar = "System_Start_OutConnection",
            InIndex = 0,
            IsIn = false,
            Label = "System Start",
            var_mem_offset_addr = 60,       //  Variable im BIN-File
           ConID = 0
       };


        /// <summary>
        /// Inverted twin of System Start, bound to bit 16 by name. GetConValue does not read bit
        /// 16: it answers valsel 16 by testing bit 0 and negating it, so in every GetConValue
        /// overload this output is the opposite of the plain one. Its empty Label leaves the
        /// caption to the plain output.
        /// </summary>
        public umsrBlockConnection NotSystem_Start_Connection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = "Inverted: " + API_Strings.BF_zeit_takt_und_alarm__SYSTEM__dout__SYSTEM_START_Desc,
            ShowDiagramLine = false,
            IsNot = true,
            BindingVar = "DigiStateOut_Bit16",
            BindingConnectionVar = "NotSystem_Start_OutConnection",
            CanInSet = true,
            InIndex = 16,
            IsIn = false,
            Label = "",
            var_mem_offset_addr = 60,       //  Variable im BIN-File
           ConID = 16
       };


        /// <summary>
        /// Digital output T1 on bit 1 of DigiStateOut (mask 0x2), valsel 1. NotT1 below negates the
        /// same bit under valsel 17.
        /// </summary>
        public umsrBlockConnection T1_OutConnection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = API_Strings.BF_zeit_takt_und_alarm__SYSTEM__dout__T1_Desc,
            ShowDiagramLine = false,
            BindingVar = "DigiStateOut_Bit1",
            BindingConnectionVar = "T1_OutConnection",
            InIndex = 1,
            IsIn = false,
            Label = "T1",
            var_mem_offset_addr = 60,       //  Variable im BIN-File
           ConID = 1
       };


        /// <summary>
        /// Inverted T1: valsel 17 = 16 + 1, so it reads mask 0x2 and reports the opposite. For
        /// example, with DigiStateOut = 0x2, valsel 1 gives true and valsel 17 gives false.
        /// </summary>
        public umsrBlockConnection NotT1_Connection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = "Inverted: " + API_Strings.BF_zeit_takt_und_alarm__SYSTEM__dout__T1_Desc,
            ShowDiagramLine = false,
            IsNot = true,
            BindingVar = "DigiStateOut_Bit17",
            BindingConnectionVar = "NotT1_OutConnection",
            CanInSet = true,
            InIndex = 17,
            IsIn = false,
            Label = "",
            var_mem_offset_addr = 60,       //  Variable im BIN-File
           ConID = 17
       };


        /// <summary>
        /// T2 uses mask 0x4 (bit 2) and valsel 2.
        /// </summary>
        public umsrBlockConnection T2_OutConnection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = API_Strings.BF_zeit_takt_und_alarm__SYSTEM__dout__T2_Desc,
            ShowDiagramLine = false,
            BindingVar = "DigiStateOut_Bit2",
            BindingConnectionVar = "T2_OutConnection",
            InIndex = 2,
            IsIn = false,
            Label = "T2",
            var_mem_offset_addr = 60,       //  Variable im BIN-File
           ConID = 2
       };


        /// <summary>
        /// Inverted T2 under valsel 18; reads mask 0x4 and negates it.
        /// </summary>
        public umsrBlockConnection NotT2_Connection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = "Inverted: " + API_Strings.BF_zeit_takt_und_alarm__SYSTEM__dout__T2_Desc,
            ShowDiagramLine = false,
            IsNot = true,
            BindingVar = "DigiStateOut_Bit18",
            BindingConnectionVar = "NotT2_OutConnection",
            CanInSet = true,
            InIndex = 18,
            IsIn = false,
            Label = "",
            var_mem_offset_addr = 60,       //  Variable im BIN-File
           ConID = 18
       };


        /// <summary>
        /// T3 uses mask 0x8 (bit 3) and valsel 3, the highest plain digital output.
        /// </summary>
        public umsrBlockConnection T3_OutConnection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = API_Strings.BF_zeit_takt_und_alarm__SYSTEM__dout__T3_Desc,
            ShowDiagramLine = false,
            BindingVar = "DigiStateOut_Bit3",
            BindingConnectionVar = "T3_OutConnection",
            InIndex = 3,
            IsIn = false,
            Label = "T3",
            var_mem_offset_addr = 60,       //  Variable im BIN-File
           ConID = 3
       };


        /// <summary>
        /// Inverted T3 under valsel 19. With DigiStateOut = 0x8, valsel 3 is true and 19 is false;
        /// with 0 it is the other way round.
        /// </summary>
        public umsrBlockConnection NotT3_Connection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = "Inverted: " + API_Strings.BF_zeit_takt_und_alarm__SYSTEM__dout__T3_Desc,
            ShowDiagramLine = false,
            IsNot = true,
            BindingVar = "DigiStateOut_Bit19",
            BindingConnectionVar = "NotT3_OutConnection",
            CanInSet = true,
            InIndex = 19,
            IsIn = false,
            Label = "",
            var_mem_offset_addr = 60,       //  Variable im BIN-File
           ConID = 19
       };


        /// <summary>
        /// Numeric output for taskcount_var at offset 80; ConID 35 is the valsel that GetConValue
        /// and GetOutConnectionDataTyp answer for it. Its InIndex equals its ConID, unlike the
        /// inputs, whose InIndex runs 0 to 4.
        /// </summary>
        public umsrBlockConnection Taskcount_OutConnection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.int_type,
            DefaultValue = "0",
            BindingConnectionVar = "Taskcount_OutConnection",
            Desc = API_Strings.BF_zeit_takt_und_alarm__SYSTEM__nout__TASKCOUNT__Desc,
            BindingVar = "taskcount_var",
            InIndex = 35,
            IsIn = true,
            Label = "TaskCount",
            var_mem_offset_addr = 80,       //  Variable im BIN-File
           ConID = 35
       };


        /// <summary>
        /// Numeric output for runtime_var at 88, valsel 37. No valsel 36 exists. The slot between,
        /// offset 84, holds firsttime_var, which is exposed only as an internal variable.
        /// </summary>
        public umsrBlockConnection Runtime_OutConnection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.int_type,
            DefaultValue = "0",
            BindingConnectionVar = "Runtime_OutConnection",
            Desc = API_Strings.BF_zeit_takt_und_alarm__SYSTEM__nout__RUNTIME__Desc,
            ShowDiagramLine = false,
            BindingVar = "runtime_var",
            InIndex = 37,
            IsIn = true,
            Label = "RunTime",
            var_mem_offset_addr = 88,       //  Variable im BIN-File
           ConID = 37  // LineOffset=32 zur Sortierung auf der Blockgrafik
       };


        /// <summary>
        /// Numeric output for resetreason_var at 92, the last 4-byte slot before the source pairs
        /// start at 96; valsel 38.
        /// </summary>
        public umsrBlockConnection Resetreason_OutConnection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.int_type,
            DefaultValue = "0",
            BindingConnectionVar = "Resetreason_OutConnection",
            Desc = API_Strings.BF_zeit_takt_und_alarm__SYSTEM__nout__RESETREASON__Desc,
            ShowDiagramLine = false,
            BindingVar = "resetreason_var",
            InIndex = 38,
            IsIn = true,
            Label = "ResetReason",
            var_mem_offset_addr = 92,       //  Variable im BIN-File
           ConID = 38  // LineOffset=32 zur Sortierung auf der Blockgrafik
       };



        /// <summary>
        /// Describes firsttime_var as a non-editable uint32 internal variable. InitConnektionLists
        /// puts it only into InternVariableList, so no valsel in the get/set methods reaches it.
        /// </summary>
        public umsrInternVarDesc Firsttime_InternVarDesc { get; set; } = new umsrInternVarDesc
        {
            DataType = BlockConnectionDataTyp.uint32_type,
            DefaultValue = "0",
            BindingConnectionVar = "Firsttime_InternVarDesc",
            Desc = "",
            BindingVar = "firsttime_var",
            CanEdit = false,
            Label = "firsttime",
        };

        /// <summary>
        /// This default must equal the Time1 connection's DefaultValue and the value in
        /// SetDefaults. SetDefaults assigns 100 through the setter, which returns early when the
        /// value is unchanged, so a new block sends nothing to the device.
        /// </summary>
        private int _time1_var = 100;    //  Intervall1
        /// <summary>
        /// Offset within the block, used by WriteInValaue. The time1_var setter repeats 68 as a
        /// literal, so both must change together.
        /// </summary>
        public int time1_var_memaddr = 68;        //  Relative Adresse im BIN-File


        /// <summary>
        /// Same as time1: the default 1000 makes the SetDefaults assignment a no-op on a new
        /// object.
        /// </summary>
        private int _time2_var = 1000;    //  Intervall2
        /// <summary>
        /// Used by WriteInValaue; the time2_var setter has its own literal 72.
        /// </summary>
        public int time2_var_memaddr = 72;        //  Relative Adresse im BIN-File


        /// <summary>
        /// Default 10000, matching the connection and SetDefaults.
        /// </summary>
        private int _time3_var = 10000;    //  Intervall3
        /// <summary>
        /// Used by WriteInValaue and mirrored by the literal 76 in the setter.
        /// </summary>
        public int time3_var_memaddr = 76;        //  Relative Adresse im BIN-File


        /// <summary>
        /// The remaining offsets follow in 4-byte steps (80, 84, 88, 92) in the order
        /// InitBlockDetails reads the values. The setters below use their own literals with the
        /// same numbers.
        /// </summary>
        public int taskcount_var_memaddr = 80;    //  Relative Adresse im BIN-File

        /// <summary>
        /// firsttime_var is the only uint32 slot. It still takes 4 bytes, so the offsets after it
        /// keep the 4-byte step.
        /// </summary>
        public int firsttime_var_memaddr = 84;    //  Relative Adresse im BIN-File

        public int runtime_var_memaddr = 88;    //  Relative Adresse im BIN-File

        public int resetreason_var_memaddr = 92;    //  Relative Adresse im BIN-File


        /// <summary>
        /// Creates a block without setting Id, so Id keeps whatever the base constructor left. The
        /// setters and WriteInValaue compute device addresses from Id, so Id matters before values
        /// are changed on a connected device.
        /// </summary>
        public umsrBlock_Zeit_Takt_Und_Alarm_System(umsrDevice dev) : base(dev)
        {
            SetDefaults();
        }

        /// <summary>
        /// Creates a new block with the given id and extension code. Id is set before SetDefaults,
        /// so any address computed there already uses it. InitByExtCode runs again after ExtCode is
        /// stored because the call inside SetDefaults still saw the previous ExtCode.
        /// </summary>
        public umsrBlock_Zeit_Takt_Und_Alarm_System(umsrDevice dev, byte id, int ExtCode = 0) : base(dev)
        {
            Id = id;
            SetDefaults();
            MetaInfo.ExtCode = ExtCode;
            InitByExtCode();
        }

        /// <summary>
        /// Creates a block from stored bytes. SetDefaults must run before BlockInit because
        /// InitConnektionLists inside it resets every input's BlockId to 255 and ValSel to 0. In
        /// the other order, the loaded source pairs would be overwritten.
        /// </summary>
        public umsrBlock_Zeit_Takt_Und_Alarm_System(umsrDevice dev, byte id, byte[] ba) : base(dev)
        {
            Id = id;
            SetDefaults();
            BlockInit(id, ba);
            InitByExtCode();
        }



        /// <summary>
        /// Returns the block to its default state: identity strings and codes, metadata, cleared
        /// digital inputs, default intervals and fresh connection lists. Value assignments go
        /// through the property setters. If a value differs from its default and Device has
        /// commands, that value is also written to the device; on a freshly constructed block all
        /// values already match and nothing is sent.
        /// </summary>
        public override void SetDefaults()
        {
            DataLength = 36;
            BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_ZEIT_TAKT_UND_ALARM;
            BlockName = API_Strings.BFGroup__zeit_takt_und_alarm__Name;
            BlockLabel = "t";
            BlockDesc = API_Strings.BFGroup__zeit_takt_und_alarm__Desc;
            FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ZEIT_TAKT_UND_ALARM_SYSTEM;
            Name = API_Strings.BF_zeit_takt_und_alarm__SYSTEM__Name;
            Desc = API_Strings.BF_zeit_takt_und_alarm__SYSTEM__Desc;
            Label = "Sys";
            SymbolFile = "block_image2/systemtimer.png";
            SymbolFileOrg = "block_image2/systemtimer.png";
            ValueVataTyp = 0;
            MetaInfo.Format = 3;
            MetaInfo.Name = API_Strings.BF_zeit_takt_und_alarm__SYSTEM__DefaultName;
            MetaInfo.PosX = 0;
            MetaInfo.PosY = 0;
            MetaInfo.ImgAlt = 0;
            MetaInfo.SizeY = 100;
            MetaInfo.Unit = "";
            // 65535 sets all 16 low bits of Setting.
            MetaInfo.Setting = 65535;
            Param = 0;
            // ParamBitField may be null, in which case no change notification is raised for it.
            ParamBitField?.AllPropertychanged();
            DigiStateIn = 0;
            DigiStateIn = 0x0;
            // These are setter calls, not field writes; the method comment explains when they
            // reach the device.
            time1_var = 100;
            time2_var = 1000;
            time3_var = 10000;
            taskcount_var = 0;
            firsttime_var = 0;
            runtime_var = 0;
            resetreason_var = 0;

            // Runs on every SetDefaults call, so calling SetDefaults on a configured block
            // disconnects all inputs.
            InitConnektionLists();

            InitByExtCode();
        }


        /// <summary>
        /// Reads this block's section of a binary configuration, starting at pos and leaving pos
        /// just past it. The section holds seven 4-byte values in offset order 68 to 92 (time1,
        /// time2, time3, taskcount, firsttime, runtime, resetreason), then five one-byte
        /// BlockId/ValSel pairs for the inputs in InIndex order. Values go straight into the
        /// backing fields, so there is no device write and no change notification. Example:
        /// starting at pos 10, time1 comes from bytes 10–13 and pos ends at 48.
        /// </summary>
        public override void InitBlockDetails(byte id, byte[] ba, ref int pos)
        {
            // BitConverter reads in the running machine's byte order, and GetBlockDetails writes
            // with the matching call. If ba has fewer than four bytes left at pos, BitConverter
            // throws; a short array near the end throws IndexOutOfRangeException at the byte
            // reads.
            _time1_var = BitConverter.ToInt32(ba, pos);
            pos += sizeof(int);
            _time2_var = BitConverter.ToInt32(ba, pos);
            pos += sizeof(int);
            _time3_var = BitConverter.ToInt32(ba, pos);
            pos += sizeof(int);
            _taskcount_var = BitConverter.ToInt32(ba, pos);
            pos += sizeof(int);
            // Read as unsigned to match the uint backing field; read as Int32, the same four bytes
            // would give negative numbers for values at or above 2^31.
            _firsttime_var = BitConverter.ToUInt32(ba, pos);
            pos += sizeof(uint);
            _runtime_var = BitConverter.ToInt32(ba, pos);
            pos += sizeof(int);
            _resetreason_var = BitConverter.ToInt32(ba, pos);
            pos += sizeof(int);
            // Source pairs start here, right after the last 4-byte value. Their order must match
            // GetBlockDetails and the conection_mem_offset_addr values 96 to 104.
            Time_Reset_Connection.BlockId = ba[pos];
            pos += sizeof(byte);
            Time_Reset_Connection.ValSel = ba[pos];
            pos += sizeof(byte);
            HW_Reset_Connection.BlockId = ba[pos];
            pos += sizeof(byte);
            HW_Reset_Connection.ValSel = ba[pos];
            pos += sizeof(byte);
            Time1_Connection.BlockId = ba[pos];
            pos += sizeof(byte);
            Time1_Connection.ValSel = ba[pos];
            pos += sizeof(byte);
            Time2_Connection.BlockId = ba[pos];
            pos += sizeof(byte);
            Time2_Connection.ValSel = ba[pos];
            pos += sizeof(byte);
            Time3_Connection.BlockId = ba[pos];
            pos += sizeof(byte);
            Time3_Connection.ValSel = ba[pos];
            pos += sizeof(byte);
        }


        /// <summary>
        /// Refreshes the live values from an update that has the same seven 4-byte values as
        /// InitBlockDetails but no source pairs, so pos advances by 28 only. Each value is compared
        /// with its backing field, and PropertyChanged fires only on a change, so bound views stay
        /// quiet when the device reports the same numbers again. The setters are bypassed, so a
        /// reported value is not sent back to the device.
        /// </summary>
        public override void BlockDataDetailsUpdate(byte[] ba, ref int pos)
        {
            // Scratch values reused for each slot; firsttime needs the unsigned one.
            int _i;
            uint _u;

            _i = BitConverter.ToInt32(ba, pos);
            pos += sizeof(int);
            // Example: the stored value is 100 and the bytes decode to 250, so the field becomes
            // 250 and one notification for time1_var fires; decoding 100 again fires none.
            if (_time1_var != _i)
            {
                _time1_var = _i;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("time1_var"));
            }
            _i = BitConverter.ToInt32(ba, pos);
            pos += sizeof(int);
            if (_time2_var != _i)
            {
                _time2_var = _i;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("time2_var"));
            }
            _i = BitConverter.ToInt32(ba, pos);
            pos += sizeof(int);
            if (_time3_var != _i)
            {
                _time3_var = _i;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("time3_var"));
            }
            _i = BitConverter.ToInt32(ba, pos);
            pos += sizeof(int);
            if (_taskcount_var != _i)
            {
                _taskcount_var = _i;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("taskcount_var"));
            }
            _u = BitConverter.ToUInt32(ba, pos);
            pos += sizeof(uint);
            if (_firsttime_var != _u)
            {
                _firsttime_var = _u;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("firsttime_var"));
            }
            _i = BitConverter.ToInt32(ba, pos);
            pos += sizeof(int);
            if (_runtime_var != _i)
            {
                _runtime_var = _i;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("runtime_var"));
            }
            _i = BitConverter.ToInt32(ba, pos);
            pos += sizeof(int);
            if (_resetreason_var != _i)
            {
                _resetreason_var = _i;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("resetreason_var"));
            }
        }


        /// <summary>
        /// Writes the block's section back in the exact layout InitBlockDetails reads: seven 4-byte
        /// values, then the five input source pairs, advancing pos by 38. It reads through the
        /// property getters, which only return their fields. The caller must supply ba with at
        /// least 38 bytes free from pos, or BlockCopy or the indexer throws.
        /// </summary>
        public override void GetBlockDetails(byte id, byte[] ba, ref int pos)
        {
            byte[] bo;



            // GetBytes(int) always yields four bytes, so advancing by sizeof(int) matches
            // bo.Length.
            bo = BitConverter.GetBytes(time1_var);
            System.Buffer.BlockCopy(bo, 0, ba, pos, bo.Length);
            pos += sizeof(int);
            bo = BitConverter.GetBytes(time2_var);
            System.Buffer.BlockCopy(bo, 0, ba, pos, bo.Length);
            pos += sizeof(int);
            bo = BitConverter.GetBytes(time3_var);
            System.Buffer.BlockCopy(bo, 0, ba, pos, bo.Length);
            pos += sizeof(int);
            bo = BitConverter.GetBytes(taskcount_var);
            System.Buffer.BlockCopy(bo, 0, ba, pos, bo.Length);
            pos += sizeof(int);
            // firsttime_var is uint, and this GetBytes overload also yields four bytes.
            bo = BitConverter.GetBytes(firsttime_var);
            System.Buffer.BlockCopy(bo, 0, ba, pos, bo.Length);
            pos += sizeof(uint);
            bo = BitConverter.GetBytes(runtime_var);
            System.Buffer.BlockCopy(bo, 0, ba, pos, bo.Length);
            pos += sizeof(int);
            bo = BitConverter.GetBytes(resetreason_var);
            System.Buffer.BlockCopy(bo, 0, ba, pos, bo.Length);
            pos += sizeof(int);
            // Source pairs in InIndex order: Time Reset, HW Reset, Time1, Time2, Time3.
            ba[pos] = Time_Reset_Connection.BlockId;
            pos += sizeof(byte);
            ba[pos] = Time_Reset_Connection.ValSel;
            pos += sizeof(byte);
            ba[pos] = HW_Reset_Connection.BlockId;
            pos += sizeof(byte);
            ba[pos] = HW_Reset_Connection.ValSel;
            pos += sizeof(byte);
            ba[pos] = Time1_Connection.BlockId;
            pos += sizeof(byte);
            ba[pos] = Time1_Connection.ValSel;
            pos += sizeof(byte);
            ba[pos] = Time2_Connection.BlockId;
            pos += sizeof(byte);
            ba[pos] = Time2_Connection.ValSel;
            pos += sizeof(byte);
            ba[pos] = Time3_Connection.BlockId;
            pos += sizeof(byte);
            ba[pos] = Time3_Connection.ValSel;
            pos += sizeof(byte);
        }






        /// <summary>
        /// Bit 0 of DigiStateIn as a bindable flag. The setter clears or sets only that bit within
        /// the low 16 bits and notifies only on a real change. Example: DigiStateIn = 0x3; setting
        /// false gives 0x3 &amp; 0xFFFE = 0x2.
        /// </summary>
        public bool digin_Time_Reset
        {
            get
            {
                return ((DigiStateIn & 0x00000001) != 0);
            }
            set
            {
                // Comparing first means repeated writes of the same state raise no notification.
                bool old = ((DigiStateIn & 0x00000001) != 0);
                if (value != old)
                {
                    if (value)
                        DigiStateIn |= 0x00000001;
                    else
                        DigiStateIn &= 0xFFFE;
                    OnPropertyChanged("digin_Time_Reset");
                }
            }
        }

        /// <summary>
        /// Bit 1 counterpart. Clearing uses mask 0xFFFD, so 0x3 becomes 0x1.
        /// </summary>
        public bool digin_HW_Reset
        {
            get
            {
                return ((DigiStateIn & 0x00000002) != 0);
            }
            set
            {
                bool old = ((DigiStateIn & 0x00000002) != 0);
                if (value != old)
                {
                    if (value)
                        DigiStateIn |= 0x00000002;
                    else
                        DigiStateIn &= 0xFFFD;
                    OnPropertyChanged("digin_HW_Reset");
                }
            }
        }



        /// <summary>
        /// Read-only view of bit 0 of DigiStateOut. Nothing here raises a notification, so views
        /// learn of a change only if the code updating DigiStateOut notifies.
        /// </summary>
        public bool digout_System_Start
        {
            get
            {
                return ((DigiStateOut & 0x00000001) != 0);
            }
        }


        /// <summary>
        /// Bit 1 (mask 0x2), the same bit GetConValue reports for valsel 1.
        /// </summary>
        public bool digout_T1
        {
            get
            {
                return ((DigiStateOut & 0x00000002) != 0);
            }
        }


        /// <summary>
        /// Bit 2 (mask 0x4), valsel 2.
        /// </summary>
        public bool digout_T2
        {
            get
            {
                return ((DigiStateOut & 0x00000004) != 0);
            }
        }


        /// <summary>
        /// Bit 3 (mask 0x8), valsel 3.
        /// </summary>
        public bool digout_T3
        {
            get
            {
                return ((DigiStateOut & 0x00000008) != 0);
            }
        }

        /// <summary>
        /// A new value is first sent as four bytes to the device at address Id * 200 + 68, then
        /// stored and notified; for Id 3 the address is 668. Without a Device or its commands
        /// object, only the local value changes. Assigning the current value returns early, so
        /// nothing is sent and no notification fires.
        /// </summary>
        public int time1_var
        {
            get { return _time1_var; }
            set
            {

                if (_time1_var == value) return;

                // The device write comes before the field changes, so if it throws, the local
                // value keeps its old state and no notification is raised.
                if (Device != null && Device.commands != null)
                    Device.commands.umsr_BlockSetBlockConfig(
                        (uint)(Id * 200 + 68),
                        sizeof(int),
                        BitConverter.GetBytes(value));

                _time1_var = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("time1_var"));
            }
        }


        /// <summary>
        /// Same as time1_var with offset 72; Id 3 gives 672.
        /// </summary>
        public int time2_var
        {
            get { return _time2_var; }
            set
            {

                if (_time2_var == value) return;

                if (Device != null && Device.commands != null)
                    Device.commands.umsr_BlockSetBlockConfig(
                        (uint)(Id * 200 + 72),
                        sizeof(int),
                        BitConverter.GetBytes(value));

                _time2_var = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("time2_var"));
            }
        }


        /// <summary>
        /// Offset 76; Id 3 gives 676.
        /// </summary>
        public int time3_var
        {
            get { return _time3_var; }
            set
            {

                if (_time3_var == value) return;

                if (Device != null && Device.commands != null)
                    Device.commands.umsr_BlockSetBlockConfig(
                        (uint)(Id * 200 + 76),
                        sizeof(int),
                        BitConverter.GetBytes(value));

                _time3_var = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("time3_var"));
            }
        }


        /// <summary>
        /// Offset 80. This is also the value GetConValue returns for valsel 35, so setting it
        /// changes that output's reported value.
        /// </summary>
        public int taskcount_var
        {
            get { return _taskcount_var; }
            set
            {

                if (_taskcount_var == value) return;

                if (Device != null && Device.commands != null)
                    Device.commands.umsr_BlockSetBlockConfig(
                        (uint)(Id * 200 + 80),
                        sizeof(int),
                        BitConverter.GetBytes(value));

                _taskcount_var = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("taskcount_var"));
            }
        }


        /// <summary>
        /// The only unsigned value; the setter sends sizeof(uint) bytes to offset 84.
        /// </summary>
        public uint firsttime_var
        {
            get { return _firsttime_var; }
            set
            {

                if (_firsttime_var == value) return;

                if (Device != null && Device.commands != null)
                    Device.commands.umsr_BlockSetBlockConfig(
                        (uint)(Id * 200 + 84),
                        sizeof(uint),
                        BitConverter.GetBytes(value));

                _firsttime_var = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("firsttime_var"));
            }
        }


        /// <summary>
        /// Offset 88; the value behind valsel 37.
        /// </summary>
        public int runtime_var
        {
            get { return _runtime_var; }
            set
            {

                if (_runtime_var == value) return;

                if (Device != null && Device.commands != null)
                    Device.commands.umsr_BlockSetBlockConfig(
                        (uint)(Id * 200 + 88),
                        sizeof(int),
                        BitConverter.GetBytes(value));

                _runtime_var = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("runtime_var"));
            }
        }


        /// <summary>
        /// Offset 92, the last value slot; the value behind valsel 38.
        /// </summary>
        public int resetreason_var
        {
            get { return _resetreason_var; }
            set
            {

                if (_resetreason_var == value) return;

                if (Device != null && Device.commands != null)
                    Device.commands.umsr_BlockSetBlockConfig(
                        (uint)(Id * 200 + 92),
                        sizeof(int),
                        BitConverter.GetBytes(value));

                _resetreason_var = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("resetreason_var"));
            }
        }


        /// <summary>
        /// Builds the arrays the base block exposes. There are five inputs in InIndex order and
        /// eleven outputs, with each plain digital output followed by its inverted twin and then
        /// the three numeric ones, plus one internal variable. Every input's source is reset to
        /// BlockId 255 with ValSel 0, and every connection gets this block as parentblock. The
        /// counts come out as 3 numeric out, 3 numeric in, 8 digital out and 2 digital in.
        /// </summary>
        public void InitConnektionLists()
        {
            List<umsrBlockConnection> _inconlist = new List<umsrBlockConnection>();
            List<umsrBlockConnection> _outconlist = new List<umsrBlockConnection>();
            List<umsrInternVarDesc> _varlist = new List<umsrInternVarDesc>();

            // Clearing here drops any source pair loaded earlier, which is why loading must follow
            // this call.
            Time_Reset_Connection.BlockId = 255;
            Time_Reset_Connection.ValSel = 0;
            _inconlist.Add(Time_Reset_Connection);

            HW_Reset_Connection.BlockId = 255;
            HW_Reset_Connection.ValSel = 0;
            _inconlist.Add(HW_Reset_Connection);

            Time1_Connection.BlockId = 255;
            Time1_Connection.ValSel = 0;
            _inconlist.Add(Time1_Connection);

            Time2_Connection.BlockId = 255;
            Time2_Connection.ValSel = 0;
            _inconlist.Add(Time2_Connection);

            Time3_Connection.BlockId = 255;
            Time3_Connection.ValSel = 0;
            _inconlist.Add(Time3_Connection);

            // Outputs are added as they are; only the inputs have their source pairs cleared.
            _outconlist.Add(System_Start_OutConnection);
            _outconlist.Add(NotSystem_Start_Connection);
            _outconlist.Add(T1_OutConnection);
            _outconlist.Add(NotT1_Connection);
            _outconlist.Add(T2_OutConnection);
            _outconlist.Add(NotT2_Connection);
            _outconlist.Add(T3_OutConnection);
            _outconlist.Add(NotT3_Connection);
            _outconlist.Add(Taskcount_OutConnection);
            _outconlist.Add(Runtime_OutConnection);
            _outconlist.Add(Resetreason_OutConnection);
            _varlist.Add(Firsttime_InternVarDesc);

            // Counts are by data type. Anything not dig_type counts as numeric, so a uint32 or
            // float connection added to these lists would count as numeric too.
            NumericOutConnectionCount = _outconlist.Where(b => b.DataType != BlockConnectionDataTyp.dig_type).Count();
            NumericInConnectionCout = _inconlist.Where(b => b.DataType != BlockConnectionDataTyp.dig_type).Count();
            DigitalOutConnectionCount = _outconlist.Where(b => b.DataType == BlockConnectionDataTyp.dig_type).Count();
            DigitalInConnectionCount = _inconlist.Where(b => b.DataType == BlockConnectionDataTyp.dig_type).Count();

            // parentblock links each connection back to this block; the internal variable gets no
            // such link.
            foreach (umsrBlockConnection _concon in _inconlist)
            {
                _concon.parentblock = this;
            }
            foreach (umsrBlockConnection _concon in _outconlist)
            {
                _concon.parentblock = this;
            }
            // The arrays are built fresh on each call and replace the previous ones rather than
            // adding to them.
            InConnectionList = _inconlist.ToArray();
            OutConnectionList = _outconlist.ToArray();
            InternVariableList = _varlist.ToArray();
        }

        /// <summary>
        /// Reads an input by valsel (0–4, the InIndex values) as a bool. The two digital inputs are
        /// their bits of DigiStateIn, and the intervals count as true when non-zero. Any other
        /// valsel returns false and leaves val unchanged.
        /// </summary>
        public override bool GetInConValue(int valsel, ref bool val)
        {
            switch (valsel)
            {
                case 0:
                    val = ((DigiStateIn & 0x00000001) != 0);
                    return true;
                case 1:
                    val = ((DigiStateIn & 0x00000002) != 0);
                    return true;
                case 2:
                    val = (time1_var != 0);
                    return true;
                case 3:
                    val = (time2_var != 0);
                    return true;
                case 4:
                    val = (time3_var != 0);
                    return true;

                default:
                    return false;
            }
        }

        /// <summary>
        /// Integer form: digital inputs give 1 or 0 and intervals their stored values. For example,
        /// DigiStateIn = 0x2 gives 0 for valsel 0 and 1 for valsel 1.
        /// </summary>
        public override bool GetInConValue(int valsel, ref int val)
        {
            switch (valsel)
            {
                case 0:
                    val = ((DigiStateIn & 0x00000001) != 0)?1:0;
                    return true;
                case 1:
                    val = ((DigiStateIn & 0x00000002) != 0) ? 1 : 0;
                    return true;
                case 2:
                    val = time1_var;
                    return true;
                case 3:
                    val = time2_var;
                    return true;
                case 4:
                    val = time3_var;
                    return true;

                default:
                    return false;
            }
        }
        /// <summary>
        /// Float form of the same mapping. Interval values up to 2^24 (16777216) convert exactly;
        /// larger ones may round to the nearest representable float.
        /// </summary>
        public override bool GetInConValue(int valsel, ref float val)
        {
            switch (valsel)
            {
                case 0:
                    val = ((DigiStateIn & 0x00000001) != 0) ? 1.0f : 0.0f;
                    return true;
                case 1:
                    val = ((DigiStateIn & 0x00000002) != 0) ? 1.0f : 0.0f;
                    return true;
                case 2:
                    val = time1_var;
                    return true;
                case 3:
                    val = time2_var;
                    return true;
                case 4:
                    val = time3_var;
                    return true;


                default:
                    return false;
            }
        }
        /// <summary>
        /// Unlike the ref overloads, this one cannot report an unknown valsel, so any other number
        /// yields 0.0, the same as a cleared digital input.
        /// </summary>
        public override double GetInConValue(int valsel)
        {
            switch (valsel)
            {
                case 0:
                    return ((DigiStateIn & 0x00000001) != 0) ? 1.0 : 0.0;
                case 1:
                    return ((DigiStateIn & 0x00000002) != 0) ? 1.0 : 0.0;
                case 2:
                    return (double)time1_var;
                case 3:
                    return (double)time2_var;
                case 4:
                    return (double)time3_var;

                default:
                    return 0.0;
            }
        }

        /// <summary>
        /// Sets an input from a bool. The digital cases change DigiStateIn bits directly without a
        /// notification, while the interval cases go through the setters, which may write to the
        /// device. An interval gets 1 or 0, so setting time1 to true gives an interval of 1.
        /// Unknown valsel values are ignored.
        /// </summary>
        public override void SetInConValue(int valsel, bool val)
        {
            switch (valsel)
            {
                case 0:
                    if (val)
                        DigiStateIn |= 0x00000001;
                    else
                        DigiStateIn &= 0xFFFE;
                    break;
                case 1:
                    if (val)
                        DigiStateIn |= 0x00000002;
                    else
                        DigiStateIn &= 0xFFFD;
                    break;
                case 2:
                    time1_var = (val) ? 1 : 0;
                    break;
                case 3:
                    time2_var = (val) ? 1 : 0;
                    break;
                case 4:
                    time3_var = (val) ? 1 : 0;
                    break;

                default:
                    break;
            }
        }
        /// <summary>
        /// Integer form: any non-zero value sets the digital bit, so val 5 for valsel 1 sets mask
        /// 0x2.
        /// </summary>
        public override void SetInConValue(int valsel, int val)
        {
            switch (valsel)
            {
                case 0:
                    if (val != 0)
                        DigiStateIn |= 0x00000001;
                    else
                        DigiStateIn &= 0xFFFE;
                    break;
                case 1:
                    if (val != 0)
                        DigiStateIn |= 0x00000002;
                    else
                        DigiStateIn &= 0xFFFD;
                    break;
                case 2:
                    time1_var = val;
                    break;
                case 3:
                    time2_var = val;
                    break;
                case 4:
                    time3_var = val;
                    break;

                default:
                    break;
            }
        }
        /// <summary>
        /// Float form. Intervals are cast with (int), which drops the fraction toward zero, so 99.9
        /// becomes 99. For the digital bits, any value that is not equal to 0 counts as set, NaN
        /// included.
        /// </summary>
        public override void SetInConValue(int valsel, float val)
        {
            switch (valsel)
            {
                case 0:
                    if (val != 0)
                        DigiStateIn |= 0x00000001;
                    else
                        DigiStateIn &= 0xFFFE;
                    break;
                case 1:
                    if (val != 0)
                        DigiStateIn |= 0x00000002;
                    else
                        DigiStateIn &= 0xFFFD;
                    break;
                case 2:
                    time1_var = (int)val;
                    break;
                case 3:
                    time2_var = (int)val;
                    break;
                case 4:
                    time3_var = (int)val;
                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// Sends one input's current value to the device, using the same Id * 200 + offset
        /// addressing as the setters. Both digital inputs send the whole DigiStateIn word at
        /// DigiStateInAddrOffset, so writing either one also writes the other bit. If
        /// DataUpdateLock cannot be taken within 1000 ms, the method returns with no write and no
        /// error.
        /// </summary>
        public override void WriteInValaue(int valsel)
        {

            // Monitor.Exit in finally runs only after a successful enter, because the early return
            // comes before the try.
            if (!System.Threading.Monitor.TryEnter(DataUpdateLock, 1000))
                return;

            try
            {
                byte[] bo = null;
                int addrInBlock = 0;

                switch (valsel)
                {
                    case 0:
                        bo = BitConverter.GetBytes(DigiStateIn);
                        addrInBlock = DigiStateInAddrOffset;
                        break;
                    case 1:
                        bo = BitConverter.GetBytes(DigiStateIn);
                        addrInBlock = DigiStateInAddrOffset;
                        break;
                    case 2:
                        bo = BitConverter.GetBytes(time1_var);
                        addrInBlock = time1_var_memaddr;
                        break;
                    case 3:
                        bo = BitConverter.GetBytes(time2_var);
                        addrInBlock = time2_var_memaddr;
                        break;
                    case 4:
                        bo = BitConverter.GetBytes(time3_var);
                        addrInBlock = time3_var_memaddr;
                        break;
                }

                // bo stays null for any valsel outside 0–4, so nothing is sent.
                if (bo != null)
                {
                    Device.commands.umsr_BlockSetBlockConfig((uint)(Id * 200 + addrInBlock), (uint)bo.Length, bo);
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(DataUpdateLock);
            }

        }

        /// <summary>
        /// Reads an output by valsel (the ConID values). Valsel 0–3 are bits 0–3 of DigiStateOut
        /// and 16–19 are the same bits negated; 35, 37 and 38 are the numeric values, and 200 is
        /// Status, each true when non-zero. Example: DigiStateOut = 0x5 gives valsel 0 true, 1
        /// false and 2 true, and valsel 17 true because bit 1 is clear. Any other valsel returns
        /// false and leaves val untouched.
        /// </summary>
        public override bool GetConValue(int valsel, ref bool val)
        {
            switch (valsel)
            {
                case 200:
                    val = (Status!= 0);
                    return true;
                case 0:
                    val = ((DigiStateOut & 0x00000001) != 0);
                    return true;
                case 16:
                    val = ((DigiStateOut & 0x00000001) == 0);
                    return true;
                case 1:
                    val = ((DigiStateOut & 0x00000002) != 0);
                    return true;
                case 17:
                    val = ((DigiStateOut & 0x00000002) == 0);
                    return true;
                case 2:
                    val = ((DigiStateOut & 0x00000004) != 0);
                    return true;
                case 18:
                    val = ((DigiStateOut & 0x00000004) == 0);
                    return true;
                case 3:
                    val = ((DigiStateOut & 0x00000008) != 0);
                    return true;
                case 19:
                    val = ((DigiStateOut & 0x00000008) == 0);
                    return true;
                case 35:
                    val = (taskcount_var != 0);
                    return true;
                case 37:
                    val = (runtime_var != 0);
                    return true;
                case 38:
                    val = (resetreason_var != 0);
                    return true;

                default:
                    return false;
            }

        }
        /// <summary>
        /// Integer form: bits give 1 or 0, while the numeric outputs and Status give their own
        /// values.
        /// </summary>
        public override bool GetConValue(int valsel, ref int val)
        {
            switch (valsel)
            {
                case 200:
                    val = Status;
                    return true;
                case 0:
                    val = ((DigiStateOut & 0x00000001) != 0) ? 1 : 0;
                    return true;
                case 16:
                    val = ((DigiStateOut & 0x00000001) == 0) ? 1 : 0;
                    return true;
                case 1:
                    val = ((DigiStateOut & 0x00000002) != 0) ? 1 : 0;
                    return true;
                case 17:
                    val = ((DigiStateOut & 0x00000002) == 0) ? 1 : 0;
                    return true;
                case 2:
                    val = ((DigiStateOut & 0x00000004) != 0) ? 1 : 0;
                    return true;
                case 18:
                    val = ((DigiStateOut & 0x00000004) == 0) ? 1 : 0;
                    return true;
                case 3:
                    val = ((DigiStateOut & 0x00000008) != 0) ? 1 : 0;
                    return true;
                case 19:
                    val = ((DigiStateOut & 0x00000008) == 0) ? 1 : 0;
                    return true;
                case 35:
                    val = (taskcount_var);
                    return true;
                case 37:
                    val = (runtime_var);
                    return true;
                case 38:
                    val = (resetreason_var);
                    return true;

                default:
                    return false;
            }


        }
        /// <summary>
        /// Float form. The inverted cases swap 0 and 1 in the conditional instead of testing == 0,
        /// with the same result.
        /// </summary>
        public override bool GetConValue(int valsel, ref float val)
        {
            switch (valsel)
            {
                case 200:
                    val = Status;
                    return true;
                case 0:
                    val = ((DigiStateOut & 0x00000001) != 0) ? 1.0f : 0.0f;
                    return true;
                case 16:
                    val = ((DigiStateOut & 0x00000001) != 0) ? 0.0f : 1.0f;
                    return true;
                case 1:
                    val = ((DigiStateOut & 0x00000002) != 0) ? 1.0f : 0.0f;
                    return true;
                case 17:
                    val = ((DigiStateOut & 0x00000002) != 0) ? 0.0f : 1.0f;
                    return true;
                case 2:
                    val = ((DigiStateOut & 0x00000004) != 0) ? 1.0f : 0.0f;
                    return true;
                case 18:
                    val = ((DigiStateOut & 0x00000004) != 0) ? 0.0f : 1.0f;
                    return true;
                case 3:
                    val = ((DigiStateOut & 0x00000008) != 0) ? 1.0f : 0.0f;
                    return true;
                case 19:
                    val = ((DigiStateOut & 0x00000008) != 0) ? 0.0f : 1.0f;
                    return true;
                case 35:
                    val = (taskcount_var);
                    return true;
                case 37:
                    val = (runtime_var);
                    return true;
                case 38:
                    val = (resetreason_var);
                    return true;

                default:
                    return false;
            }

        }

        /// <summary>
        /// Data type of each output valsel, matching the connection definitions. Valsel 200
        /// (Status) is int even though no connection object lists it, and BlockConnectionDataTyp.No
        /// marks any valsel the block does not provide.
        /// </summary>
        public override BlockConnectionDataTyp GetOutConnectionDataTyp(int valsel)
        {
            switch (valsel)
            {
                case 200:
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
                case 35:
                    return BlockConnectionDataTyp.int_type;

                case 37:
                    return BlockConnectionDataTyp.int_type;

                case 38:
                    return BlockConnectionDataTyp.int_type;


                default:
                    return BlockConnectionDataTyp.No;
            }
        }

        /// <summary>
        /// Input types by InIndex: two digital, three integer, and No for everything else.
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
                    return BlockConnectionDataTyp.int_type;

                case 3:
                    return BlockConnectionDataTyp.int_type;

                case 4:
                    return BlockConnectionDataTyp.int_type;


                default:
                    return BlockConnectionDataTyp.No;
            }
        }


        /// <summary>
        /// Text shown for the block: task count and run time on two lines, each followed by
        /// MetaInfo.Unit, which SetDefaults leaves empty. For example, 12 and 3400 give 12, a line
        /// break, then 3400.
        /// </summary>
        public override string GetBlockValueText()
        {
            return taskcount_var.ToString() + MetaInfo.Unit + "\n" + runtime_var.ToString() + MetaInfo.Unit;
        }
    }
}
