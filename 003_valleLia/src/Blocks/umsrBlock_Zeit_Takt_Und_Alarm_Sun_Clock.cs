/*
 * Models a sun-clock block: seven 32-bit values for sunrise, sunset, daylight length, user
 * sunrise, user sunset and the two offsets, plus a twilight time, together with digital and
 * numeric connections that the block editor wires up. The configuration travels as a 40-byte
 * record. GetBlockDetails writes it and InitBlockDetails reads it back in the same order, while
 * BlockDataDetailsUpdate applies later 32-byte readings and notifies only the values that changed.
 * Property setters send each changed value to the device at Id * 200 plus a fixed offset before
 * storing it. The Get/Set value methods map a selector number to fields and bits, so output
 * selectors 0–4, 16–20 and 32–36 and input selectors 0–3 must stay in step with the ConID and
 * InIndex of the connection objects. Every constructor runs SetDefaults, which also builds the
 * connection lists, before any data is loaded.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using valleLia.Resources;
using valleLia.umsrSystem;

namespace valleLia.Blocks
{
    /// <summary>
    /// A block whose values are kept both here and in device memory; Device, Id, DigiStateIn,
    /// DigiStateOut, Status and OnPropertyChanged come from umsrBlock and are used throughout.
    /// </summary>
    public class umsrBlock_Zeit_Takt_Und_Alarm_Sun_Clock : umsrBlock
    {
        //--------------------------------------------------------
        // Sun_Clock
        //--------------------------------------------------------

        //--------------------------------------------------------
        // Status-Langtext
        //--------------------------------------------------------
        protected override string GetInitStatusDescription(byte code)
        {
            // Only code 16 gets a sun-clock specific text; every other code falls through to the
            // base description, so any further block-specific status code needs its own case here.
            switch (code)
            {
                case 16: return API_Strings.BF_zeit_takt_und_alarm__SUN_CLOCK__Status_FUNCTION_UNAVAILABLE;
                default: return base.GetInitStatusDescription(code);
            }
        }

        #region Connection / Var  
        /// <summary>
        /// Backing fields for the eight integers of the block record. InitBlockDetails and
        /// BlockDataDetailsUpdate write them directly so that data coming from the device does not
        /// pass through the setters, which would send the same value straight back to the device.
        /// </summary>
        private int _sunrise_s_var;
        private int _sunset_s_var;
        private int _daylight_len_s_var;
        private int _user_sunrise_s_var;
        private int _user_sunset_s_var;
        private int _sunrise_offset_s_var;
        private int _sunset_offset_s_var;
        /// <summary>
        /// Starts at 1800, the same value SetDefaults assigns and the twilight connection gives as
        /// its DefaultValue; the other seven fields start at 0.
        /// </summary>
        private int _twilight_time_s_var = 1800;


        /// <summary>
        /// Enable input, digital, selector 0. The conection_mem_offset_addr values 100, 102, 104
        /// and 106 of the four inputs match the BlockId/ValSel pairs of the 40-byte record when it
        /// starts at offset 68 like sunrise_s_var, because 68 + 8 × 4 = 100.
        /// </summary>
        private umsrBlockConnection enable_Connection = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = API_Strings.BF_zeit_takt_und_alarm__SUN_CLOCK__din__ENABLE_Desc, BindingVar = "DigiStateIn_Bit0", BindingConnectionVar = "Enable_Connection", InIndex = 0, IsIn = true, Label = "enable", conection_mem_offset_addr = 100, var_mem_offset_addr = 60, ConID = 0 };
        public umsrBlockConnection Enable_Connection
        {
            get { return enable_Connection; }
            set { enable_Connection = value; }
        }

        /// <summary>
        /// Starts true. HasEnableFunctionIn overrides the base property, so code that works on
        /// umsrBlock sees this flag and can change it.
        /// </summary>
        private bool hasEnableFunctionIn = true;

        public override bool HasEnableFunctionIn
        {
            get { return hasEnableFunctionIn; }
            set { hasEnableFunctionIn = value; }
        }

        /// <summary>
        /// Numeric input selector 1. Its value lives in sunrise_offset_s_var at device offset 88
        /// and is int_type here and in GetInConnectionDataTyp.
        /// </summary>
        private umsrBlockConnection sunrise_Offset_s_Connection = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.int_type, DefaultValue = "0", ShowDiagramLine = false, Desc = API_Strings.BF_zeit_takt_und_alarm__SUN_CLOCK__nin__SUNRISE_OFFSET_S__Desc, BindingVar = "sunrise_offset_s_var", BindingConnectionVar = "Sunrise_Offset_S_Connection", InIndex = 1, IsIn = true, Label = "Sunrise Offset s", conection_mem_offset_addr = 102, var_mem_offset_addr = 88, ConID = 37 };
        public umsrBlockConnection Sunrise_Offset_S_Connection
        {
            get { return sunrise_Offset_s_Connection; }
            set { sunrise_Offset_s_Connection = value; }
        }

        /// <summary>
        /// Numeric input selector 2, stored in sunset_offset_s_var at device offset 92, also
        /// int_type.
        /// </summary>
        private umsrBlockConnection sunset_Offset_s_Connection = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.int_type, DefaultValue = "0", ShowDiagramLine = false, Desc = API_Strings.BF_zeit_takt_und_alarm__SUN_CLOCK__nin__SUNSET_OFFSET_S__Desc, BindingVar = "sunset_offset_s_var", BindingConnectionVar = "Sunset_Offset_S_Connection", InIndex = 2, IsIn = true, Label = "Sunset Offset s", conection_mem_offset_addr = 104, var_mem_offset_addr = 92, ConID = 38 };
        public umsrBlockConnection Sunset_Offset_S_Connection
        {
            get { return sunset_Offset_s_Connection; }
            set { sunset_Offset_s_Connection = value; }
        }

        /// <summary>
        /// Selector 3 is daytime_typ, unlike the two offset inputs, and its DefaultValue "1800"
        /// matches the field default.
        /// </summary>
        private umsrBlockConnection twilight_Time_s_Connection = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.daytime_typ, DefaultValue = "1800", ShowDiagramLine = false, Desc = API_Strings.BF_zeit_takt_und_alarm__SUN_CLOCK__nin__TWILIGHT_TIME_S__Desc, BindingVar = "twilight_time_s_var", BindingConnectionVar = "Twilight_Time_S_Connection", InIndex = 3, IsIn = true, Label = "Twilight Time s", conection_mem_offset_addr = 106, var_mem_offset_addr = 96, ConID = 39 };
        public umsrBlockConnection Twilight_Time_S_Connection
        {
            get { return twilight_Time_s_Connection; }
            set { twilight_Time_s_Connection = value; }
        }

        /// <summary>
        /// Plain digital output: bit 0 of DigiStateOut. ConID 0 is the selector for which
        /// GetConValue returns that bit.
        /// </summary>
        private umsrBlockConnection daylight_OutConnection = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = API_Strings.BF_zeit_takt_und_alarm__SUN_CLOCK__dout__DAYLIGHT_Desc, BindingVar = "DigiStateOut_Bit0", BindingConnectionVar = "Daylight_OutConnection", InIndex = 0, IsIn = false, Label = "daylight", var_mem_offset_addr = 60, ConID = 0 };
        public umsrBlockConnection Daylight_OutConnection
        {
            get { return daylight_OutConnection; }
            set { daylight_OutConnection = value; }
        }

        /// <summary>
        /// Inverted twin of the daylight output. ConID 16 makes GetConValue return bit 0 negated,
        /// so each inverted output sits 16 above its plain one (0→16 up to 4→20).
        /// </summary>
        private umsrBlockConnection notDaylight_Connection = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = "Inverted: " + API_Strings.BF_zeit_takt_und_alarm__SUN_CLOCK__dout__DAYLIGHT_Desc, ShowDiagramLine = false, IsNot = true, BindingVar = "DigiStateOut_Bit16", BindingConnectionVar = "NotDaylight_OutConnection", CanInSet = true, InIndex = 16, IsIn = false, Label = "", var_mem_offset_addr = 60, ConID = 16 };
        public umsrBlockConnection NotDaylight_Connection
        {
            get { return notDaylight_Connection; }
            set { notDaylight_Connection = value; }
        }

        /// <summary>
        /// Bit 1 of DigiStateOut (mask 2), selector 1.
        /// </summary>
        private umsrBlockConnection dawn_OutConnection = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = API_Strings.BF_zeit_takt_und_alarm__SUN_CLOCK__dout__DAWN_Desc, ShowDiagramLine = false, BindingVar = "DigiStateOut_Bit1", BindingConnectionVar = "Dawn_OutConnection", InIndex = 1, IsIn = false, Label = "Dawn", var_mem_offset_addr = 60, ConID = 1 };
        public umsrBlockConnection Dawn_OutConnection
        {
            get { return dawn_OutConnection; }
            set { dawn_OutConnection = value; }
        }

        /// <summary>
        /// Selector 17, bit 1 negated.
        /// </summary>
        private umsrBlockConnection notDawn_Connection = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = "Inverted: " + API_Strings.BF_zeit_takt_und_alarm__SUN_CLOCK__dout__DAWN_Desc, ShowDiagramLine = false, IsNot = true, BindingVar = "DigiStateOut_Bit17", BindingConnectionVar = "NotDawn_OutConnection", CanInSet = true, InIndex = 17, IsIn = false, Label = "", var_mem_offset_addr = 60, ConID = 17 };
        public umsrBlockConnection NotDawn_Connection
        {
            get { return notDawn_Connection; }
            set { notDawn_Connection = value; }
        }

        /// <summary>
        /// Bit 2 of DigiStateOut (mask 4), selector 2.
        /// </summary>
        private umsrBlockConnection dusk_OutConnection = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = API_Strings.BF_zeit_takt_und_alarm__SUN_CLOCK__dout__DUSK_Desc, ShowDiagramLine = false, BindingVar = "DigiStateOut_Bit2", BindingConnectionVar = "Dusk_OutConnection", InIndex = 2, IsIn = false, Label = "Dusk", var_mem_offset_addr = 60, ConID = 2 };
        public umsrBlockConnection Dusk_OutConnection
        {
            get { return dusk_OutConnection; }
            set { dusk_OutConnection = value; }
        }

        /// <summary>
        /// Selector 18, bit 2 negated.
        /// </summary>
        private umsrBlockConnection notDusk_Connection = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = "Inverted: " + API_Strings.BF_zeit_takt_und_alarm__SUN_CLOCK__dout__DUSK_Desc, ShowDiagramLine = false, IsNot = true, BindingVar = "DigiStateOut_Bit18", BindingConnectionVar = "NotDusk_OutConnection", CanInSet = true, InIndex = 18, IsIn = false, Label = "", var_mem_offset_addr = 60, ConID = 18 };
        public umsrBlockConnection NotDusk_Connection
        {
            get { return notDusk_Connection; }
            set { notDusk_Connection = value; }
        }

        /// <summary>
        /// Bit 3 of DigiStateOut (mask 8), selector 3.
        /// </summary>
        private umsrBlockConnection twilight_OutConnection = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = API_Strings.BF_zeit_takt_und_alarm__SUN_CLOCK__dout__TWILIGHT_Desc, ShowDiagramLine = false, BindingVar = "DigiStateOut_Bit3", BindingConnectionVar = "Twilight_OutConnection", InIndex = 3, IsIn = false, Label = "Twilight", var_mem_offset_addr = 60, ConID = 3 };
        public umsrBlockConnection Twilight_OutConnection
        {
            get { return twilight_OutConnection; }
            set { twilight_OutConnection = value; }
        }

        /// <summary>
        /// Selector 19, bit 3 negated.
        /// </summary>
        private umsrBlockConnection notTwilight_Connection = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = "Inverted: " + API_Strings.BF_zeit_takt_und_alarm__SUN_CLOCK__dout__TWILIGHT_Desc, ShowDiagramLine = false, IsNot = true, BindingVar = "DigiStateOut_Bit19", BindingConnectionVar = "NotTwilight_OutConnection", CanInSet = true, InIndex = 19, IsIn = false, Label = "", var_mem_offset_addr = 60, ConID = 19 };
        public umsrBlockConnection NotTwilight_Connection
        {
            get { return notTwilight_Connection; }
            set { notTwilight_Connection = value; }
        }

        /// <summary>
        /// Bit 4 of DigiStateOut (mask 16), selector 4, the last of the five plain digital outputs.
        /// </summary>
        private umsrBlockConnection user_Daylight_OutConnection = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = API_Strings.BF_zeit_takt_und_alarm__SUN_CLOCK__dout__USER_DAYLIGHT_Desc, ShowDiagramLine = false, BindingVar = "DigiStateOut_Bit4", BindingConnectionVar = "User_Daylight_OutConnection", InIndex = 4, IsIn = false, Label = "user daylight", var_mem_offset_addr = 60, ConID = 4 };
        public umsrBlockConnection User_Daylight_OutConnection
        {
            get { return user_Daylight_OutConnection; }
            set { user_Daylight_OutConnection = value; }
        }

        /// <summary>
        /// Selector 20, bit 4 negated.
        /// </summary>
        private umsrBlockConnection notUser_Daylight_Connection = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = "Inverted: " + API_Strings.BF_zeit_takt_und_alarm__SUN_CLOCK__dout__USER_DAYLIGHT_Desc, ShowDiagramLine = false, IsNot = true, BindingVar = "DigiStateOut_Bit20", BindingConnectionVar = "NotUser_Daylight_OutConnection", CanInSet = true, InIndex = 20, IsIn = false, Label = "", var_mem_offset_addr = 60, ConID = 20 };
        public umsrBlockConnection NotUser_Daylight_Connection
        {
            get { return notUser_Daylight_Connection; }
            set { notUser_Daylight_Connection = value; }
        }

        /// <summary>
        /// Numeric outputs use selectors 32 to 36. Their var_mem_offset_addr values 68, 72, 76, 80
        /// and 84 follow the first five integers of the record in order.
        /// </summary>
        private umsrBlockConnection sunrise_s_OutConnection = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.daytime_typ, DefaultValue = "0", BindingConnectionVar = "Sunrise_S_OutConnection", Desc = API_Strings.BF_zeit_takt_und_alarm__SUN_CLOCK__nout__SUNRISE_S__Desc, BindingVar = "sunrise_s_var", InIndex = 32, IsIn = true, Label = "Sunrise s", var_mem_offset_addr = 68, ConID = 32 };
        public umsrBlockConnection Sunrise_S_OutConnection
        {
            get { return sunrise_s_OutConnection; }
            set { sunrise_s_OutConnection = value; }
        }

        /// <summary>
        /// Selector 33 reads sunset_s_var, the second integer of the record at offset 72.
        /// </summary>
        private umsrBlockConnection sunset_S_OutConnection = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.daytime_typ, DefaultValue = "0", BindingConnectionVar = "Sunset_S_OutConnection", Desc = API_Strings.BF_zeit_takt_und_alarm__SUN_CLOCK__nout__SUNSET_S__Desc, ShowDiagramLine = false, BindingVar = "sunset_s_var", InIndex = 33, IsIn = true, Label = "Sunset s", var_mem_offset_addr = 72, ConID = 33 };
        public umsrBlockConnection Sunset_S_OutConnection
        {
            get { return sunset_S_OutConnection; }
            set { sunset_S_OutConnection = value; }
        }

        /// <summary>
        /// Selector 34 reads daylight_len_s_var at offset 76.
        /// </summary>
        private umsrBlockConnection daylight_Len_S_OutConnection = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.daytime_typ, DefaultValue = "0", BindingConnectionVar = "Daylight_Len_S_OutConnection", Desc = API_Strings.BF_zeit_takt_und_alarm__SUN_CLOCK__nout__DAYLIGHT_LEN_S__Desc, ShowDiagramLine = false, BindingVar = "daylight_len_s_var", InIndex = 34, IsIn = true, Label = "Daylight len s", var_mem_offset_addr = 76, ConID = 34 };
        public umsrBlockConnection Daylight_Len_S_OutConnection
        {
            get { return daylight_Len_S_OutConnection; }
            set { daylight_Len_S_OutConnection = value; }
        }

        /// <summary>
        /// Selector 35 reads user_sunrise_s_var at offset 80.
        /// </summary>
        private umsrBlockConnection user_Sunrise_s_OutConnection = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.daytime_typ, DefaultValue = "0", BindingConnectionVar = "User_Sunrise_S_OutConnection", Desc = API_Strings.BF_zeit_takt_und_alarm__SUN_CLOCK__nout__USER_SUNRISE_S__Desc, ShowDiagramLine = false, BindingVar = "user_sunrise_s_var", InIndex = 35, IsIn = true, Label = "User Sunrise s", var_mem_offset_addr = 80, ConID = 35 };
        public umsrBlockConnection User_Sunrise_S_OutConnection
        {
            get { return user_Sunrise_s_OutConnection; }
            set { user_Sunrise_s_OutConnection = value; }
        }

        /// <summary>
        /// Selector 36 reads user_sunset_s_var at offset 84. The offset and twilight integers at
        /// 88–96 have no output connection.
        /// </summary>
        private umsrBlockConnection user_Sunset_S_OutConnection = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.daytime_typ, DefaultValue = "0", BindingConnectionVar = "User_Sunset_S_OutConnection", Desc = API_Strings.BF_zeit_takt_und_alarm__SUN_CLOCK__nout__USER_SUNSET_S__Desc, ShowDiagramLine = false, BindingVar = "user_sunset_s_var", InIndex = 36, IsIn = true, Label = "User Sunset s", var_mem_offset_addr = 84, ConID = 36 };
        public umsrBlockConnection User_Sunset_S_OutConnection
        {
            get { return user_Sunset_S_OutConnection; }
            set { user_Sunset_S_OutConnection = value; }
        }

        /// <summary>
        /// Device offsets of the eight integers, four bytes apart. WriteInValaue reads the last
        /// three from these fields, but the property setters use their own literal offsets, so
        /// moving a value means changing the setter, this field and the connection's
        /// var_mem_offset_addr together.
        /// </summary>
        public int sunrise_s_var_memaddr = 68;
        public int sunset_s_var_memaddr = 72;
        public int daylight_len_s_var_memaddr = 76;
        public int user_sunrise_s_var_memaddr = 80;
        public int user_sunset_s_var_memaddr = 84;
        public int sunrise_offset_s_var_memaddr = 88;
        public int sunset_offset_s_var_memaddr = 92;
        public int twilight_time_s_var_memaddr = 96;

        #endregion

        /// <summary>
        /// Builds a block with default data only. Id is not set here.
        /// </summary>
        public umsrBlock_Zeit_Takt_Und_Alarm_Sun_Clock(umsrDevice dev)
            : base(dev)
        {
             SetDefaults();
        }

        /// <summary>
        /// SetDefaults runs InitByExtCode with the ExtCode present at that time. After the caller's
        /// ExtCode is stored, InitByExtCode runs again so that any setup depending on it sees the
        /// new value.
        /// </summary>
        public umsrBlock_Zeit_Takt_Und_Alarm_Sun_Clock(umsrDevice dev, byte id, int ExtCode = 0)
            : base(dev)
        {
            Id = id;
            SetDefaults();
            MetaInfo.ExtCode = ExtCode;
            InitByExtCode();
        }

        /// <summary>
        /// SetDefaults must come before BlockInit so that the defaults and the reset input sources
        /// it writes do not overwrite what BlockInit loads from ba.
        /// </summary>
        public umsrBlock_Zeit_Takt_Und_Alarm_Sun_Clock(umsrDevice dev, byte id, byte[] ba)
            : base(dev)
        {
            Id = id;
            SetDefaults();
            BlockInit(id, ba);
            InitByExtCode();
        }

        /// <summary>
        /// Resets the block description, the metadata and every value, rebuilds the connection
        /// lists and reapplies the ExtCode setup. The value assignments go through the property
        /// setters, so when a device with commands is attached, each value that differs from the
        /// current one is also sent to it.
        /// </summary>
        public override void SetDefaults()
        {
            // hier wird die Datenstruktur vorgegeben
            DataLength = 40; //feste Paketgr. für die Blockdaten

            // BlockCode places the block in its group; FunctionCode below picks the sun-clock
            // function within that group.
            BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_ZEIT_TAKT_UND_ALARM;
            BlockName = API_Strings.BFGroup__zeit_takt_und_alarm__Name;
            BlockLabel = "t";
            BlockDesc = API_Strings.BFGroup__zeit_takt_und_alarm__Desc;

            FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ZEIT_TAKT_UND_ALARM_SUN_CLOCK;
            Name = API_Strings.BF_zeit_takt_und_alarm__SUN_CLOCK__Name;
            Desc = API_Strings.BF_zeit_takt_und_alarm__SUN_CLOCK__Desc;
            Label = "Sun";
            SymbolFile = "block_image/astrotime.png";
            SymbolFileOrg = "block_image/astrotime.png";
            ValueVataTyp = 0;
            MetaInfo.Format = 0x3;
            MetaInfo.Name = API_Strings.BF_zeit_takt_und_alarm__SUN_CLOCK__DefaultName;
            MetaInfo.PosX = 0;
            MetaInfo.PosY = 0;
            MetaInfo.ImgAlt = 0;
            MetaInfo.SizeY = 100;
            MetaInfo.Unit = "";            
            MetaInfo.Setting = 0xffff;
            Param = 0;
            // ParamBitField can be null, so its change notices are raised only when it exists.
            if (ParamBitField != null)
            {
                ParamBitField.AllPropertychanged();
            };

            DigiStateIn = 0;
            DigiStateIn = 0;
            // These use the setters, not the backing fields. Each value that actually changes is
            // written to Id * 200 + offset when Device and Device.commands are set, and raises
            // PropertyChanged.
            sunrise_s_var = 0;
            sunset_s_var = 0;
            daylight_len_s_var = 0;
            user_sunrise_s_var = 0;
            user_sunset_s_var = 0;
            sunrise_offset_s_var = 0;
            sunset_offset_s_var = 0;
            // The twilight value goes back to 1800 rather than 0, the same start value as the
            // field initializer.
            twilight_time_s_var = 1800;

            // InitConnektionLists sets each input's BlockId to 0xff and ValSel to 0 and recomputes
            // the connection counts. Any source read earlier is replaced.
            InitConnektionLists();

            InitByExtCode();
        }

        /// <summary>
        /// Reads 40 bytes starting at pos: eight little-endian Int32 values (32 bytes), then four
        /// BlockId/ValSel byte pairs (8 bytes). The order must match GetBlockDetails byte for
        /// byte. This method assigns the backing fields directly, so it sends nothing to the
        /// device and raises no PropertyChanged.
        /// </summary>
        public override void InitBlockDetails(byte id, byte[] ba, ref int pos)
        {
            // Blockdaten aus byte-Array holen
            _sunrise_s_var = BitConverter.ToInt32(ba, pos); pos += 4;
            // Each read advances pos by 4. The order sunrise, sunset, daylight length, user
            // sunrise, user sunset, sunrise offset, sunset offset, twilight must also match
            // BlockDataDetailsUpdate.
            _sunset_s_var = BitConverter.ToInt32(ba, pos); pos += 4;
            _daylight_len_s_var = BitConverter.ToInt32(ba, pos); pos += 4;
            _user_sunrise_s_var = BitConverter.ToInt32(ba, pos); pos += 4;
            _user_sunset_s_var = BitConverter.ToInt32(ba, pos); pos += 4;
            _sunrise_offset_s_var = BitConverter.ToInt32(ba, pos); pos += 4;
            _sunset_offset_s_var = BitConverter.ToInt32(ba, pos); pos += 4;
            _twilight_time_s_var = BitConverter.ToInt32(ba, pos); pos += 4;
            // After the 32 bytes of integers come the four input sources. With pos starting at 0,
            // the enable pair is read from bytes 32 and 33 and the twilight pair from bytes 38 and
            // 39, which leaves pos at 40.
            Enable_Connection.BlockId = ba[pos]; pos += 1;
            Enable_Connection.ValSel = ba[pos]; pos += 1;
            Sunrise_Offset_S_Connection.BlockId = ba[pos]; pos += 1;
            Sunrise_Offset_S_Connection.ValSel = ba[pos]; pos += 1;
            Sunset_Offset_S_Connection.BlockId = ba[pos]; pos += 1;
            Sunset_Offset_S_Connection.ValSel = ba[pos]; pos += 1;
            Twilight_Time_S_Connection.BlockId = ba[pos]; pos += 1;
            Twilight_Time_S_Connection.ValSel = ba[pos]; pos += 1;
        }


        /// <summary>
        /// Applies a fresh 32-byte reading of the eight integers in the same order as
        /// InitBlockDetails, without the four connection pairs, so pos ends 32 bytes further on.
        /// Each value is compared first, and a PropertyChanged with the property's name is raised
        /// only for a change. Writing the backing fields keeps the setters from sending the value
        /// back to the device.
        /// </summary>
        public override void BlockDataDetailsUpdate(byte[] ba, ref int pos)
        {
            int newval = 0;
            newval = BitConverter.ToInt32(ba, pos); pos += 4;
            // For example, a stored 21600 and an incoming 21600 raise nothing; an incoming 21660
            // is stored and notifies sunrise_s_var.
            if (_sunrise_s_var != newval)
            {
                _sunrise_s_var = newval;
                OnPropertyChanged(new PropertyChangedEventArgs("sunrise_s_var"));
            }
            newval = BitConverter.ToInt32(ba, pos); pos += 4;
            if (_sunset_s_var != newval)
            {
                _sunset_s_var = newval;
                OnPropertyChanged(new PropertyChangedEventArgs("sunset_s_var"));
            }
            newval = BitConverter.ToInt32(ba, pos); pos += 4;
            if (_daylight_len_s_var != newval)
            {
                _daylight_len_s_var = newval;
                OnPropertyChanged(new PropertyChangedEventArgs("daylight_len_s_var"));
            }
            newval = BitConverter.ToInt32(ba, pos); pos += 4;
            if (_user_sunrise_s_var != newval)
            {
                _user_sunrise_s_var = newval;
                OnPropertyChanged(new PropertyChangedEventArgs("user_sunrise_s_var"));
            }
            newval = BitConverter.ToInt32(ba, pos); pos += 4;
            if (_user_sunset_s_var != newval)
            {
                _user_sunset_s_var = newval;
                OnPropertyChanged(new PropertyChangedEventArgs("user_sunset_s_var"));
            }
            newval = BitConverter.ToInt32(ba, pos); pos += 4;
            if (_sunrise_offset_s_var != newval)
            {
                _sunrise_offset_s_var = newval;
                OnPropertyChanged(new PropertyChangedEventArgs("sunrise_offset_s_var"));
            }
            newval = BitConverter.ToInt32(ba, pos); pos += 4;
            if (_sunset_offset_s_var != newval)
            {
                _sunset_offset_s_var = newval;
                OnPropertyChanged(new PropertyChangedEventArgs("sunset_offset_s_var"));
            };
            // Twilight is the eighth and last integer, read from pos + 28 to pos + 31 of the
            // original position.
            newval = BitConverter.ToInt32(ba, pos); pos += 4;
            if (_twilight_time_s_var != newval)
            {
                _twilight_time_s_var = newval;
                OnPropertyChanged(new PropertyChangedEventArgs("twilight_time_s_var"));
            };
        }

        /// <summary>
        /// Writes the block into ba at pos in the 40-byte layout that InitBlockDetails reads: eight
        /// integers through the property getters, then each input's BlockId/ValSel pair in
        /// InConnectionList order. ba needs at least 40 bytes from pos, or BlockCopy or the indexer
        /// throws; pos advances by exactly 40.
        /// </summary>
        public override void GetBlockDetails(byte id, byte[] ba, ref int pos)
        {
            // Blockdaten in byte-Array schreiben
            byte[] v = null;
            // BitConverter uses the machine's byte order for both GetBytes and ToInt32, so a round
            // trip through this method and InitBlockDetails on one machine restores each value.
            v = BitConverter.GetBytes(sunrise_s_var);
            Buffer.BlockCopy(v, 0, ba, pos, v.Length);
            pos += 4;

            v = BitConverter.GetBytes(sunset_s_var);
            Buffer.BlockCopy(v, 0, ba, pos, v.Length);
            pos += 4;

            v = BitConverter.GetBytes(daylight_len_s_var);
            Buffer.BlockCopy(v, 0, ba, pos, v.Length);
            pos += 4;

            v = BitConverter.GetBytes(user_sunrise_s_var);
            Buffer.BlockCopy(v, 0, ba, pos, v.Length);
            pos += 4;

            v = BitConverter.GetBytes(user_sunset_s_var);
            Buffer.BlockCopy(v, 0, ba, pos, v.Length);
            pos += 4;

            v = BitConverter.GetBytes(sunrise_offset_s_var);
            Buffer.BlockCopy(v, 0, ba, pos, v.Length);
            pos += 4;

            v = BitConverter.GetBytes(sunset_offset_s_var);
            Buffer.BlockCopy(v, 0, ba, pos, v.Length);
            pos += 4;

            v = BitConverter.GetBytes(twilight_time_s_var);
            Buffer.BlockCopy(v, 0, ba, pos, v.Length);
            // After the eighth integer pos is 32 bytes past its start, which is where
            // InitBlockDetails expects the first BlockId.
            pos += 4;

            // The pairs go in the same order as InitBlockDetails reads them: enable, sunrise
            // offset, sunset offset, twilight.
            ba[pos] = Enable_Connection.BlockId; pos += 1;
            ba[pos] = Enable_Connection.ValSel; pos += 1;
            ba[pos] = Sunrise_Offset_S_Connection.BlockId; pos += 1;
            ba[pos] = Sunrise_Offset_S_Connection.ValSel; pos += 1;
            ba[pos] = Sunset_Offset_S_Connection.BlockId; pos += 1;
            ba[pos] = Sunset_Offset_S_Connection.ValSel; pos += 1;
            ba[pos] = Twilight_Time_S_Connection.BlockId; pos += 1;
            ba[pos] = Twilight_Time_S_Connection.ValSel; pos += 1;
        }

        #region Indig

        //Status
        public bool digin_Enable
        {
            // The enable input is bit 0 of DigiStateIn.
            get { return ((this.DigiStateIn & 1) != 0); }
            set
            {
                // Only a real change touches DigiStateIn and raises digin_Enable. The mask 0xfffe
                // clears bit 0 and keeps bits 1–15; for example, 0x0003 becomes 0x0002.
                bool val = ((this.DigiStateIn & 1) != 0);
                if (value != val)
                {
                    if (value) DigiStateIn |= 1; else DigiStateIn &= 0xfffe;
                    OnPropertyChanged("digin_Enable");
                }
            }
        }

        /// <summary>
        /// Reports the enable input from DigiStateIn_Bit0, the BindingVar of Enable_Connection.
        /// Assignments are dropped, so this flag changes only through DigiStateIn.
        /// </summary>
        public override bool IsEnableInSet
        {
            get { return DigiStateIn_Bit0 != 0; }
            set { }//ignore
        }

        #endregion

        #region Outdig

        //Status
        public bool digout_Daylight
        {
            // Read-only views of DigiStateOut bits 0–4 (masks 1, 2, 4, 8, 16). The inverted
            // outputs have no property here and are worked out in GetConValue.
            get { return ((this.DigiStateOut & 1) != 0); }
        }

        //Status
        public bool digout_Dawn
        {
            get { return ((this.DigiStateOut & 2) != 0); }
        }

        //Status
        public bool digout_Dusk
        {
            get { return ((this.DigiStateOut & 4) != 0); }
        }

        //Status
        public bool digout_Twilight
        {
            get { return ((this.DigiStateOut & 8) != 0); }
        }

        //Status
        public bool digout_User_Daylight
        {
            // Mask 16 is bit 4, the user daylight output; its inverse is selector 20.
            get { return ((this.DigiStateOut & 16) != 0); }
        }


        #endregion

        #region Connection / Var  
        /// <summary>
        /// Every setter in this region follows one pattern: return if the value is unchanged, send
        /// four bytes to Id * 200 + offset when Device and Device.commands exist, then store the
        /// value and notify. Without a device, only the local value and the notice change.
        /// </summary>
        public int sunrise_s_var
        {
            get { return _sunrise_s_var; }
            set
            {
                if (_sunrise_s_var == value) return;

                if (Device != null && Device.commands != null)
                {
                    // With Id 2 this writes to 2 * 200 + 68 = 468. The value is sent before the
                    // field is updated, so a send that throws leaves the old value in place.
                    Device.commands.umsr_BlockSetBlockConfig(Id * 200 + 68, 4, BitConverter.GetBytes(value));
                }
                _sunrise_s_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("sunrise_s_var"));
            }
        }

        public int sunset_s_var
        {
            get { return _sunset_s_var; }
            set
            {
                if (_sunset_s_var == value) return;

                if (Device != null && Device.commands != null)
                {
                    // Offset 72 matches sunset_s_var_memaddr and the second integer of the record.
                    Device.commands.umsr_BlockSetBlockConfig(Id * 200 + 72, 4, BitConverter.GetBytes(value));
                }
                _sunset_s_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("sunset_s_var"));
            }
        }

        public int daylight_len_s_var
        {
            get { return _daylight_len_s_var; }
            set
            {
                if (_daylight_len_s_var == value) return;

                if (Device != null && Device.commands != null)
                {
                    Device.commands.umsr_BlockSetBlockConfig(Id * 200 + 76, 4, BitConverter.GetBytes(value));
                }
                _daylight_len_s_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("daylight_len_s_var"));
            }
        }

        public int user_sunrise_s_var
        {
            get { return _user_sunrise_s_var; }
            set
            {
                if (_user_sunrise_s_var == value) return;

                if (Device != null && Device.commands != null)
                {
                    // Offset 80 is the fourth integer of the record; the next setters continue in
                    // steps of four up to 96.
                    Device.commands.umsr_BlockSetBlockConfig(Id * 200 + 80, 4, BitConverter.GetBytes(value));
                }
                _user_sunrise_s_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("user_sunrise_s_var"));
            }
        }

        public int user_sunset_s_var
        {
            get { return _user_sunset_s_var; }
            set
            {
                if (_user_sunset_s_var == value) return;

                if (Device != null && Device.commands != null)
                {
                    Device.commands.umsr_BlockSetBlockConfig(Id * 200 + 84, 4, BitConverter.GetBytes(value));
                }
                _user_sunset_s_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("user_sunset_s_var"));
            }
        }

        public int sunrise_offset_s_var
        {
            get { return _sunrise_offset_s_var; }
            set
            {
                if (_sunrise_offset_s_var == value) return;

                if (Device != null && Device.commands != null)
                {
                    // Sunrise offset is also written by SetInConValue for selector 1, so a value
                    // arriving on that input reaches the device through this call.
                    Device.commands.umsr_BlockSetBlockConfig(Id * 200 + 88, 4, BitConverter.GetBytes(value));
                }
                _sunrise_offset_s_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("sunrise_offset_s_var"));
            }
        }

        public int sunset_offset_s_var
        {
            get { return _sunset_offset_s_var; }
            set
            {
                if (_sunset_offset_s_var == value) return;

                if (Device != null && Device.commands != null)
                {
                    Device.commands.umsr_BlockSetBlockConfig(Id * 200 + 92, 4, BitConverter.GetBytes(value));
                }
                _sunset_offset_s_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("sunset_offset_s_var"));
            }
        }

        public int twilight_time_s_var
        {
            get { return _twilight_time_s_var; }
            set
            {
                if (_twilight_time_s_var == value) return;

                if (Device != null && Device.commands != null)
                {
                    // Selector 3 of the input side lands here, including bool writes from
                    // SetInConValue, which store 1 or 0.
                    Device.commands.umsr_BlockSetBlockConfig(Id * 200 + 96, 4, BitConverter.GetBytes(value));
                }
                _twilight_time_s_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("twilight_time_s_var"));
            }
        }

        #endregion


        /// <summary>
        /// Rebuilds InConnectionList and OutConnectionList from the connection fields and derives
        /// the four counts. The input list order matches the BlockId/ValSel pairs of the 40-byte
        /// record, and each plain output is listed before its inverted twin.
        /// </summary>
        public void InitConnektionLists()
        {
            List<umsrBlockConnection> inlist = new List<umsrBlockConnection>();
            List<umsrBlockConnection> outlist = new List<umsrBlockConnection>();
            List<umsrInternVarDesc> varlist = new List<umsrInternVarDesc>();

            //input-Connekion ergänzen
            Enable_Connection.BlockId = 0xff;
            // Every input starts from BlockId 0xff and ValSel 0 until InitBlockDetails reads the
            // bytes from the device.
            Enable_Connection.ValSel = 0;
            inlist.Add(Enable_Connection);
            Sunrise_Offset_S_Connection.BlockId = 0xff;
            Sunrise_Offset_S_Connection.ValSel = 0;
            inlist.Add(Sunrise_Offset_S_Connection);
            Sunset_Offset_S_Connection.BlockId = 0xff;
            Sunset_Offset_S_Connection.ValSel = 0;
            inlist.Add(Sunset_Offset_S_Connection);
            Twilight_Time_S_Connection.BlockId = 0xff;
            Twilight_Time_S_Connection.ValSel = 0;
            inlist.Add(Twilight_Time_S_Connection);

            //Ausgangsverbindung ergänzen
            outlist.Add(Daylight_OutConnection);
            outlist.Add(NotDaylight_Connection);
            outlist.Add(Dawn_OutConnection);
            outlist.Add(NotDawn_Connection);
            outlist.Add(Dusk_OutConnection);
            outlist.Add(NotDusk_Connection);
            outlist.Add(Twilight_OutConnection);
            outlist.Add(NotTwilight_Connection);
            outlist.Add(User_Daylight_OutConnection);
            outlist.Add(NotUser_Daylight_Connection);
            // The five numeric outputs follow the ten digital ones, in the same order as the
            // record's first five integers.
            outlist.Add(Sunrise_S_OutConnection);
            outlist.Add(Sunset_S_OutConnection);
            outlist.Add(Daylight_Len_S_OutConnection);
            outlist.Add(User_Sunrise_S_OutConnection);
            outlist.Add(User_Sunset_S_OutConnection);

            //Werte an Connections übergeben
            NumericOutConnectionCount = outlist.Where(b => b.DataType != BlockConnectionDataTyp.dig_type).Count();
            // With the shown types this gives 5 numeric outputs, 3 numeric inputs (two int_type
            // and one daytime_typ), 10 digital outputs and 1 digital input. Any type other than
            // dig_type counts as numeric.
            NumericInConnectionCout = inlist.Where(b => b.DataType != BlockConnectionDataTyp.dig_type).Count();
            DigitalOutConnectionCount = outlist.Where(b => b.DataType == BlockConnectionDataTyp.dig_type).Count();
            DigitalInConnectionCount = inlist.Where(b => b.DataType == BlockConnectionDataTyp.dig_type).Count();

            //parentblock in allen Connectionlisten setzten
            foreach (umsrBlockConnection c in inlist) c.parentblock = this;
            foreach (umsrBlockConnection c in outlist) c.parentblock = this;


            //Ausgangsverbindungen und Eingnagsverbindung und Variablen setzen
            InConnectionList = inlist.ToArray();
            OutConnectionList = outlist.ToArray();
            // No internal variables are added, so InternVariableList ends up as an empty array.
            InternVariableList = varlist.ToArray();

        }

        /// <summary>
        /// Reads an input as bool. Selector 0 is bit 0 of DigiStateIn, and selectors 1–3 are true
        /// when the stored number is not zero; a twilight time of 1800 gives true. Unknown
        /// selectors return false and leave val untouched.
        /// </summary>
        public override bool GetInConValue(int valsel, ref bool val)
        {
            switch (valsel)
            {
                case 0:
                    val = ((DigiStateIn & 1) != 0); return true;
                case 1:
                    val = sunrise_offset_s_var != 0; return true;
                case 2:
                    val = sunset_offset_s_var != 0; return true;
                case 3:
                    val = twilight_time_s_var != 0; return true;
                default: return false;
            }
        }

        /// <summary>
        /// The int form returns the enable bit as 1 or 0 and the three numeric inputs unchanged.
        /// </summary>
        public override bool GetInConValue(int valsel, ref int val)
        {
            switch (valsel)
            {
                case 0:
                    val = (DigiStateIn & 1) != 0 ? 1 : 0; return true;
                case 1:
                    val = sunrise_offset_s_var; return true;
                case 2:
                    val = sunset_offset_s_var; return true;
                case 3:
                    val = twilight_time_s_var; return true;
                default: return false;
            }
        }

        /// <summary>
        /// Integers become float, which is exact for magnitudes up to 2^24 (16,777,216), far beyond
        /// the range a value such as 1800 needs.
        /// </summary>
        public override bool GetInConValue(int valsel, ref float val)
        {
            switch (valsel)
            {
                case 0:
                    val = (DigiStateIn & 1) != 0 ? 1.0f : 0.0f; return true;
                case 1:
                    val = sunrise_offset_s_var; return true;
                case 2:
                    val = sunset_offset_s_var; return true;
                case 3:
                    val = twilight_time_s_var; return true;
                default: return false;
            }
        }

        /// <summary>
        /// Unknown selectors give 0.0 instead of a failure flag, so a caller cannot tell selector 9
        /// from an input that holds 0.
        /// </summary>
        public override double GetInConValue(int valsel)
        {
            switch (valsel)
            {
                case 0:
                    return (DigiStateIn & 1) != 0 ? 1.0 : 0.0;
                case 1:
                    return sunrise_offset_s_var;
                case 2:
                    return sunset_offset_s_var;
                case 3:
                    return twilight_time_s_var;
                default: return 0.0;
            }
        }

        /// <summary>
        /// Numeric inputs are written through the property setters, so each changed value is also
        /// sent to the device. A bool stores 1 or 0, so true on selector 3 sets the twilight time
        /// to 1.
        /// </summary>
        public override void SetInConValue(int valsel, bool val)
        {
            switch (valsel)
            {
                case 0:
                    if (val) DigiStateIn |= 1; else DigiStateIn &= 0xfffe; break;
                case 1:
                    sunrise_offset_s_var = val ? 1 : 0; break;
                case 2:
                    sunset_offset_s_var = val ? 1 : 0; break;
                case 3:
                    twilight_time_s_var = val ? 1 : 0; break;
                default: break;
            }
        }

        /// <summary>
        /// Any non-zero int sets the enable bit; 0 clears it with the same 0xfffe mask as
        /// digin_Enable.
        /// </summary>
        public override void SetInConValue(int valsel, int val)
        {
            switch (valsel)
            {
                case 0:
                    if (val != 0) DigiStateIn |= 1; else DigiStateIn &= 0xfffe; break;
                case 1:
                    sunrise_offset_s_var = val; break;
                case 2:
                    sunset_offset_s_var = val; break;
                case 3:
                    twilight_time_s_var = val; break;
                default: break;
            }
        }

        /// <summary>
        /// The float cast truncates toward zero: 12.9 stores 12 and -3.7 stores -3.
        /// </summary>
        public override void SetInConValue(int valsel, float val)
        {
            switch (valsel)
            {
                case 0:
                    if (val != 0.0f) DigiStateIn |= 1; else DigiStateIn &= 0xfffe; break;
                case 1:
                    sunrise_offset_s_var = (int)val; break;
                case 2:
                    sunset_offset_s_var = (int)val; break;
                case 3:
                    twilight_time_s_var = (int)val; break;
                default: break;
            }
        }

        /// <summary>
        /// Sends one input's current value to the device while holding DataUpdateLock. If the lock
        /// is not free within 1000 ms, the call returns without writing anything. Selector 0 sends
        /// DigiStateIn at DigiStateInAddrOffset, selectors 1–3 send their integer at the offset
        /// from the matching memaddr field, and any other selector sends nothing.
        /// </summary>
        public override void WriteInValaue(int valsel)
        {
            if (!System.Threading.Monitor.TryEnter(DataUpdateLock, 1000)) return;

            try
            {
                byte[] b = null;
                int p = 0;
                switch (valsel)
                {
                    case 0:
                        b = BitConverter.GetBytes(DigiStateIn);
                        p = DigiStateInAddrOffset;
                        break;
                    case 1:
                        b = BitConverter.GetBytes(sunrise_offset_s_var);
                        p = sunrise_offset_s_var_memaddr;
                        break;
                    case 2:
                        b = BitConverter.GetBytes(sunset_offset_s_var);
                        p = sunset_offset_s_var_memaddr;
                        break;
                    case 3:
                        b = BitConverter.GetBytes(twilight_time_s_var);
                        p = twilight_time_s_var_memaddr;
                        break;
                    default: break;
                }
                // The length comes from b, four bytes for the integer inputs. For selector 2 with
                // Id 1 the write goes to 200 + 92 = 292.
                if (b != null)
                {
                    Device.commands.umsr_BlockSetBlockConfig(Id * 200 + (uint)p, (uint)b.Length, b);
                }
            }
            finally
            {
                // Exit runs only after TryEnter has succeeded, because the early return comes
                // before the try.
                System.Threading.Monitor.Exit(DataUpdateLock);
            }
        }
        /// <summary>
        /// Output selectors: 200 is Status, 0–4 are the DigiStateOut bits with masks 1, 2, 4, 8 and
        /// 16, 16–20 are the same bits negated, and 32–36 are the five numeric outputs. For
        /// DigiStateOut 0x05, selector 0 is true, 1 is false, 2 is true and 17 is true.
        /// </summary>
        public override bool GetConValue(int valsel, ref bool val)
        {
            switch (valsel)
            {
                case 200: val = Status != 0; return true;

                //binout aus Status
                case 0: val = (DigiStateOut & 1) != 0; return true;
                case 16: val = (DigiStateOut & 1) == 0; return true;
                case 1: val = (DigiStateOut & 2) != 0; return true;
                case 17: val = (DigiStateOut & 2) == 0; return true;
                case 2: val = (DigiStateOut & 4) != 0; return true;
                case 18: val = (DigiStateOut & 4) == 0; return true;
                case 3: val = (DigiStateOut & 8) != 0; return true;
                case 19: val = (DigiStateOut & 8) == 0; return true;
                case 4: val = (DigiStateOut & 16) != 0; return true;
                case 20: val = (DigiStateOut & 16) == 0; return true;

                //numout aus Funktionen
                case 32: val = sunrise_s_var != 0; return true;
                case 33: val = sunset_s_var != 0; return true;
                case 34: val = daylight_len_s_var != 0; return true;
                case 35: val = user_sunrise_s_var != 0; return true;
                case 36: val = user_sunset_s_var != 0; return true;

                default: return false;
            }
        }

        /// <summary>
        /// Digital outputs come back as 1 or 0; the numeric outputs return the stored value
        /// unchanged, and 200 returns Status as a number.
        /// </summary>
        public override bool GetConValue(int valsel, ref int val)
        {
            switch (valsel)
            {
                case 200: val = Status; return true;

                //binout aus Status
                case 0: val = (DigiStateOut & 1) != 0 ? 1 : 0; return true;
                case 16: val = (DigiStateOut & 1) == 0 ? 1 : 0; return true;
                case 1: val = (DigiStateOut & 2) != 0 ? 1 : 0; return true;
                case 17: val = (DigiStateOut & 2) == 0 ? 1 : 0; return true;
                case 2: val = (DigiStateOut & 4) != 0 ? 1 : 0; return true;
                case 18: val = (DigiStateOut & 4) == 0 ? 1 : 0; return true;
                case 3: val = (DigiStateOut & 8) != 0 ? 1 : 0; return true;
                case 19: val = (DigiStateOut & 8) == 0 ? 1 : 0; return true;
                case 4: val = (DigiStateOut & 16) != 0 ? 1 : 0; return true;
                case 20: val = (DigiStateOut & 16) == 0 ? 1 : 0; return true;

                //numout aus Funktionen
                case 32: val = sunrise_s_var; return true;
                case 33: val = sunset_s_var; return true;
                case 34: val = daylight_len_s_var; return true;
                case 35: val = user_sunrise_s_var; return true;
                case 36: val = user_sunset_s_var; return true;

                default: return false;
            }
        }

        /// <summary>
        /// The inverted selectors test the bit and pick 0.0f when it is set, which gives the same
        /// result as the == 0 form used in the other overloads.
        /// </summary>
        public override bool GetConValue(int valsel, ref float val)
        {
            switch (valsel)
            {
                case 200: val = (float)Status; return true;

                //binout aus Status
                case 0: val = (DigiStateOut & 1) != 0 ? 1.0f : 0.0f; return true;
                case 16: val = ((DigiStateOut & 1) != 0) ? 0.0f : 1.0f; return true;
                case 1: val = (DigiStateOut & 2) != 0 ? 1.0f : 0.0f; return true;
                case 17: val = ((DigiStateOut & 2) != 0) ? 0.0f : 1.0f; return true;
                case 2: val = (DigiStateOut & 4) != 0 ? 1.0f : 0.0f; return true;
                case 18: val = ((DigiStateOut & 4) != 0) ? 0.0f : 1.0f; return true;
                case 3: val = (DigiStateOut & 8) != 0 ? 1.0f : 0.0f; return true;
                case 19: val = ((DigiStateOut & 8) != 0) ? 0.0f : 1.0f; return true;
                case 4: val = (DigiStateOut & 16) != 0 ? 1.0f : 0.0f; return true;
                case 20: val = ((DigiStateOut & 16) != 0) ? 0.0f : 1.0f; return true;

                //numout aus Funktionen
                case 32: val = (float)sunrise_s_var; return true;
                case 33: val = (float)sunset_s_var; return true;
                case 34: val = (float)daylight_len_s_var; return true;
                case 35: val = (float)user_sunrise_s_var; return true;
                case 36: val = (float)user_sunset_s_var; return true;

                default: return false;
            }
        }

        /// <summary>
        /// The types must agree with the DataType of the matching connection objects: digital for
        /// 0–4 and 16–20 and daytime_typ for 32–36. Selector 200 (Status) is int_type, and unknown
        /// selectors give No.
        /// </summary>
        public override BlockConnectionDataTyp GetOutConnectionDataTyp(int valsel)
        {
            switch (valsel)
            {
                case 200: return BlockConnectionDataTyp.int_type;

                //binout aus Status
                case 0: return BlockConnectionDataTyp.dig_type;
                case 16: return BlockConnectionDataTyp.dig_type;
                case 1: return BlockConnectionDataTyp.dig_type;
                case 17: return BlockConnectionDataTyp.dig_type;
                case 2: return BlockConnectionDataTyp.dig_type;
                case 18: return BlockConnectionDataTyp.dig_type;
                case 3: return BlockConnectionDataTyp.dig_type;
                case 19: return BlockConnectionDataTyp.dig_type;
                case 4: return BlockConnectionDataTyp.dig_type;
                case 20: return BlockConnectionDataTyp.dig_type;

                //numout aus Funktionen
                case 32: return BlockConnectionDataTyp.daytime_typ;
                case 33: return BlockConnectionDataTyp.daytime_typ;
                case 34: return BlockConnectionDataTyp.daytime_typ;
                case 35: return BlockConnectionDataTyp.daytime_typ;
                case 36: return BlockConnectionDataTyp.daytime_typ;

                default: return BlockConnectionDataTyp.No;
            }
        }

        /// <summary>
        /// Matches the DataType of the four input connections: enable is digital, the two offsets
        /// are int_type and twilight is daytime_typ. Selectors above 3 give No.
        /// </summary>
        public override BlockConnectionDataTyp GetInConnectionDataTyp(int valsel)
        {
            switch (valsel)
            {
                case 0: return BlockConnectionDataTyp.dig_type;
                case 1: return BlockConnectionDataTyp.int_type;
                case 2: return BlockConnectionDataTyp.int_type;
                case 3: return BlockConnectionDataTyp.daytime_typ;
                default: return BlockConnectionDataTyp.No;
            }
        }


    }
}
