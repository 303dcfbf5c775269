/*
 * Models a timer/counter function block for a connected device. The block has five inputs (enable,
 * reset, interval, max, comp), eight outputs, and three option bits. Its five integer values are
 * serialized to and from a byte array in one fixed layout. Each value is also sent to device
 * memory at Id * 200 plus a per-value offset whenever it changes through its property. Digital
 * inputs are kept as bits of DigiStateIn and digital outputs are read from bits of DigiStateOut.
 * Every lookup method maps a valsel code onto those bits or onto the five integers.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using valleLia.umsrSystem;
using valleLia.Config;
using System.Windows;
using norvavan;
#pragma warning disable 1591

namespace valleLia.Blocks
{
    /// <summary>
    /// The public connection descriptors below are the objects placed into the in/out connection
    /// lists. Their InIndex values are the same valsel codes used by the Get/Set switch methods
    /// further down, so the two must be changed together.
    /// </summary>
    public class umsrBlock_Zeit_Takt_Und_Alarm_Timer : umsrBlock
    {


        //---------------------------------intern-Variablen-------------------------------------

        public umsrBlockConnection Enable_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "1",
            Desc = "Einschalten um den Timer laufen zu lassen.",
            BindingVar = "DigiStateIn_Bit0",
            BindingConnectionVar = "Enable_Connection",
            InIndex = 0,
            IsIn = true,
            Label = "enable",
        };
        /// <summary>
        /// The reset input occupies bit 1 of DigiStateIn (BindingVar DigiStateIn_Bit1), next to
        /// enable at bit 0, and it is marked as a rising-edge input.
        /// </summary>
        public umsrBlockConnection Reset_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = "Zurücksetzen des Timer-Werts auf 0.",
            RisingEdgeIn = true,
            BindingVar = "DigiStateIn_Bit1",
            BindingConnectionVar = "Reset_Connection",
            InIndex = 1,
            IsIn = true,
            Label = "reset",
        };
        /// <summary>
        /// Numeric inputs use InIndex 2 to 4, which are the valsel cases for interval, max and comp
        /// in GetInConValue, SetInConValue and WriteInValaue.
        /// </summary>
        public umsrBlockConnection Interval_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.int_type,
            DefaultValue = "1000",
            Desc = "Zeitbasis in ms",
            BindingVar = "interval_var",
            BindingConnectionVar = "Interval_Connection",
            InIndex = 2,
            IsIn = true,
            Label = "interval",
        };
        public umsrBlockConnection Max_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.int_type,
            DefaultValue = "32",
            Desc = "Höchster Zählwert",
            BindingVar = "max_var",
            BindingConnectionVar = "Max_Connection",
            InIndex = 3,
            IsIn = true,
            Label = "max",
        };
        /// <summary>
        /// The default of 15 matches the initial value of _comp_var, as 1000 and 32 match
        /// _interval_var and _max_var.
        /// </summary>
        public umsrBlockConnection Comp_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.int_type,
            DefaultValue = "15",
            Desc = "Vergleichswert",
            BindingVar = "comp_var",
            BindingConnectionVar = "Comp_Connection",
            InIndex = 4,
            IsIn = true,
            Label = "comp",
        };
        /// <summary>
        /// All six digital outputs share BindingVar DigiStateIOut. Which bit they read is fixed
        /// only by InIndex: 0 and 0x10 read bit 0 of DigiStateOut, 1 and 0x11 read bit 1, 2 and
        /// 0x12 read bit 2.
        /// </summary>
        public umsrBlockConnection Isover_OutConnection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = "Ist 1, wenn der Wert über dem Vergleichswert liegt.",
            BindingVar = "DigiStateIOut",
            BindingConnectionVar = "Isover_OutConnection",
            InIndex = 0,
            IsIn = false,
            Label = "isOver",
        };
        /// <summary>
        /// The negated variant uses InIndex 0x10, which is the plain output's index 0 plus 0x10.
        /// GetConValue returns the inverted bit for that code.
        /// </summary>
        public umsrBlockConnection NotIsover_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = "NICHT  Ist 1, wenn der Wert über dem Vergleichswert liegt.",
            IsNot = true,
            BindingVar = "DigiStateIOut",
            BindingConnectionVar = "NotIsover_OutConnection",
            CanInSet = true,
            InIndex = 0x10,
            IsIn = false,
            Label = "! isOver",
        };
        /// <summary>
        /// The isMax output reads bit 1 of DigiStateOut in every GetConValue overload.
        /// </summary>
        public umsrBlockConnection Ismax_OutConnection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = "Ist 1, wenn das Maximum erreicht ist. Wenn die Option AutoRepeat gesetzt ist, gibt es nur einen Impuls. ",
            BindingVar = "DigiStateIOut",
            BindingConnectionVar = "Ismax_OutConnection",
            InIndex = 1,
            IsIn = false,
            Label = "isMax",
        };
        /// <summary>
        /// 0x11 is isMax's index 1 plus 0x10; it yields 1 whenever bit 1 of DigiStateOut is clear.
        /// </summary>
        public umsrBlockConnection NotIsmax_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = "NICHT  Ist 1, wenn das Maximum erreicht ist. Wenn die Option AutoRepeat gesetzt ist, gibt es nur einen Impuls. ",
            IsNot = true,
            BindingVar = "DigiStateIOut",
            BindingConnectionVar = "NotIsmax_OutConnection",
            CanInSet = true,
            InIndex = 0x11,
            IsIn = false,
            Label = "! isMax",
        };
        /// <summary>
        /// The isNull output reads bit 2 (mask 0x0004) of DigiStateOut.
        /// </summary>
        public umsrBlockConnection Isnull_OutConnection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = "Ist 1, wenn der Zählwert 0 ist.",
            BindingVar = "DigiStateIOut",
            BindingConnectionVar = "Isnull_OutConnection",
            InIndex = 2,
            IsIn = false,
            Label = "isNull",
        };
        /// <summary>
        /// 0x12 is isNull's index 2 plus 0x10; it is the inverse of bit 2.
        /// </summary>
        public umsrBlockConnection NotIsnull_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = "NICHT  Ist 1, wenn der Zählwert 0 ist.",
            IsNot = true,
            BindingVar = "DigiStateIOut",
            BindingConnectionVar = "NotIsnull_OutConnection",
            CanInSet = true,
            InIndex = 0x12,
            IsIn = false,
            Label = "! isNull",
        };
        /// <summary>
        /// The numeric outputs use codes 0x23 and 0x24, which lie outside the 0..2 and 0x10..0x12
        /// ranges of the digital outputs. GetConValue returns cnt_var and resttime_var for them.
        /// </summary>
        public umsrBlockConnection Cnt_OutConnection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.int_type,
            DefaultValue = "0",
            BindingConnectionVar = "Cnt_OutConnection",
            Desc = "Aktueller Zählwert",
            BindingVar = "cnt_var",
            InIndex = 0x23,
            IsIn = false,
            Label = "cnt",
        };
        /// <summary>
        /// The remaining time is read from resttime_var, which is refreshed from device data in
        /// BlockDataDetailsUpdate.
        /// </summary>
        public umsrBlockConnection Resttime_OutConnection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.int_type,
            DefaultValue = "0",
            BindingConnectionVar = "Resttime_OutConnection",
            Desc = "Restzeit in ms bis zum nächsten Zählimpuls",
            BindingVar = "resttime_var",
            InIndex = 0x24,
            IsIn = false,
            Label = "resttime",
        };

        /// <summary>
        /// Backing fields for the five integers, each paired with its device memory offset. The
        /// offsets 68, 72, 76, 80, 84 are consecutive 4-byte slots. WriteInValaue reads these
        /// fields, but the property setters below hard-code the same numbers, so changing an offset
        /// here does not change what the setters write.
        /// </summary>
        private int _interval_var = 1000;
                public int interval_var_memaddr = 68 ;
        private int _max_var = 32 ;
                public int max_var_memaddr = 72 ;
        private int _comp_var = 15 ;
                public int comp_var_memaddr = 76 ;
        private int _cnt_var ;
                public int cnt_var_memaddr = 80 ;
        private int _resttime_var ;
                public int resttime_var_memaddr = 84 ;



        /// <summary>
        /// Default constructor: only sets defaults. Id and ExtCode keep whatever the base
        /// constructor left.
        /// </summary>
        public umsrBlock_Zeit_Takt_Und_Alarm_Timer(umsrDevice dev) : base(dev)
        {
            SetDefaults();
        }
        /// <summary>
        /// SetDefaults already ran InitByExtCode once. It runs again after MetaInfo.ExtCode is set,
        /// so the extension code passed in here takes effect.
        /// </summary>
        public umsrBlock_Zeit_Takt_Und_Alarm_Timer(umsrDevice dev, byte id, int ExtCode = 0) : base(dev)
        {
            Id = id;
            SetDefaults();
            MetaInfo.ExtCode = ExtCode;
            InitByExtCode();
        }
        /// <summary>
        /// SetDefaults runs first, so connections and the parameter object exist before BlockInit
        /// is handed the array. InitByExtCode then runs with whatever ExtCode is in place after
        /// BlockInit.
        /// </summary>
        public umsrBlock_Zeit_Takt_Und_Alarm_Timer(umsrDevice dev, byte id, byte[] ba) : base(dev)
        {
            Id = id;
            SetDefaults();
            BlockInit(id, ba);
            InitByExtCode();
        }

        /// <summary>
        /// Sets identity, metadata and initial state, then builds the connection lists. It is
        /// called from every constructor before anything else touches the connections.
        /// </summary>
        public void SetDefaults()
        {
            DataLength = 28;
            BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_ZEIT_TAKT_UND_ALARM;
            BlockName = "Zeit-, Takt- und Alarmfunktionen";
            BlockLabel = "t";
            BlockDesc = "Funktionsgruppe von Zeit-, Takt- und Alarmfunktionen.";
            FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ZEIT_TAKT_UND_ALARM_TIMER;
            Name = "Timer";
            Desc = "Timer / Counter";
            Label = "TC";
            SymbolFile = "block_image2/utimer.png";
            ValueVataTyp = 0;
            MetaInfo.Format = 0;
            MetaInfo.Name = "Timer";
            MetaInfo.PosX = 0;
            MetaInfo.PosY = 0;
            MetaInfo.ImgAlt = 0;
            MetaInfo.SizeY = 100;
            MetaInfo.Category = "";
            MetaInfo.Unit = "";
            MetaInfo.Setting = 0xffff;

            // The parameter wrapper keeps a reference to this block and reads and writes its Param
            // byte directly.
            ParamBitField = new Param_Zeit_Takt_Und_Alarm_TimerClass(this);
            // 5 is binary 101: bit 0 (AutoRepeat) and bit 2 (ResetByEn) are set and bit 1
            // (Backward) is clear. This matches the DefaultValue attributes on those properties.
            Param = 5;
            // Clearing DigiStateIn and then setting bit 0 matches the enable connection's default
            // value "1".
            DigiStateIn = 0;
            DigiStateIn |= 1; //Enable-IN
            InitConnektionLists();
            InitByExtCode();

        }

        //Drei Gleiche Funktionen
        public override void InitBlockDetails(byte id, byte[] ba,ref int pos)
        {
            // Reads the block layout written by GetBlockDetails. It reads five little-endian Int32
            // values (20 bytes), then a BlockId/ValSel byte pair for each of the five inputs (10
            // bytes), advancing pos by 30 in total. Values go into the backing fields directly, so
            // no device write or change event happens here.
            _interval_var = BitConverter.ToInt32(ba, pos);
            pos += 4;
            _max_var = BitConverter.ToInt32(ba, pos);
            pos += 4;
            _comp_var = BitConverter.ToInt32(ba, pos);
            pos += 4;
            _cnt_var = BitConverter.ToInt32(ba, pos);
            pos += 4;
            // After the fifth integer, pos has advanced 20 bytes from its start, and the
            // connection byte pairs begin.
            _resttime_var = BitConverter.ToInt32(ba, pos);                pos +=4;
            Enable_Connection.BlockId = ba[pos];                pos++;
            Enable_Connection.ValSel = ba[pos];                pos++;
            Reset_Connection.BlockId = ba[pos];                pos++;
            Reset_Connection.ValSel = ba[pos];                pos++;
            Interval_Connection.BlockId = ba[pos];                pos++;
            Interval_Connection.ValSel = ba[pos];                pos++;
            Max_Connection.BlockId = ba[pos];                pos++;
            Max_Connection.ValSel = ba[pos];                pos++;
            Comp_Connection.BlockId = ba[pos];                pos++;
            Comp_Connection.ValSel = ba[pos];                pos++;

        }

        /// <summary>
        /// Applies a fresh data snapshot from the device. Only the five integers (20 bytes) are
        /// read, and connection bytes are not. A change event is raised only for values that
        /// differ, so bound views are not notified on every refresh.
        /// </summary>
        public override void BlockDataDetailsUpdate(byte[] ba,ref int pos)
        {
            int i = 0;
            // The backing field is written, not the property, so an incoming value is not echoed
            // back to the device through the setter.
            i = BitConverter.ToInt32(ba, pos); if (_interval_var != i) { _interval_var = i; OnPropertyChanged(new PropertyChangedEventArgs("interval_var")); } pos += 4;
            i = BitConverter.ToInt32(ba, pos); if (_max_var != i) { _max_var = i; OnPropertyChanged(new PropertyChangedEventArgs("max_var")); } pos += 4;
            i = BitConverter.ToInt32(ba, pos); if (_comp_var != i) { _comp_var = i; OnPropertyChanged(new PropertyChangedEventArgs("comp_var")); } pos += 4;
            i = BitConverter.ToInt32(ba, pos); if (_cnt_var != i) { _cnt_var = i; OnPropertyChanged(new PropertyChangedEventArgs("cnt_var")); } pos += 4;
            i = BitConverter.ToInt32(ba, pos); if (_resttime_var != i) { _resttime_var = i; OnPropertyChanged(new PropertyChangedEventArgs("resttime_var")); } pos += 4;

        }

        /// <summary>
        /// Mirror of InitBlockDetails in the same order: five Int32 values read through the
        /// properties, then the five BlockId/ValSel pairs. The caller's array must hold at least 30
        /// bytes from pos onward.
        /// </summary>
        public override void GetBlockDetails(byte id, byte[] ba,ref int pos)
        {
            byte[] b = BitConverter.GetBytes(interval_var);
            Buffer.BlockCopy(b, 0, ba, pos, b.Length); pos += 4;
            b = BitConverter.GetBytes(max_var);
            Buffer.BlockCopy(b, 0, ba, pos, b.Length); pos += 4;
            b = BitConverter.GetBytes(comp_var);
            Buffer.BlockCopy(b, 0, ba, pos, b.Length); pos += 4;
            b = BitConverter.GetBytes(cnt_var);
            Buffer.BlockCopy(b, 0, ba, pos, b.Length); pos += 4;
            b = BitConverter.GetBytes(resttime_var);
            Buffer.BlockCopy(b, 0, ba, pos, b.Length); pos += 4;
            ba[pos] = Enable_Connection.BlockId; pos++;
            ba[pos] = Enable_Connection.ValSel; pos++;
            ba[pos] = Reset_Connection.BlockId; pos++;
            ba[pos] = Reset_Connection.ValSel; pos++;
            ba[pos] = Interval_Connection.BlockId; pos++;
            ba[pos] = Interval_Connection.ValSel; pos++;
            ba[pos] = Max_Connection.BlockId; pos++;
            ba[pos] = Max_Connection.ValSel; pos++;
            ba[pos] = Comp_Connection.BlockId; pos++;
            ba[pos] = Comp_Connection.ValSel; pos++;
        }

        //-----umsr_setter individual getter ----------

        public int interval_var
        {
            get { return _interval_var; }
            set
            {
                // Every setter skips equal values, so no device write and no change event occur.
                // When the value differs, it is sent to the device first and then stored and
                // announced. Without a device or command object, it is only stored locally.
                if (_interval_var == value)
                    return;
				// The address is Id * 200 + 68. For example, block Id 3 writes the interval to 668
				// as 4 bytes.
				if (Device != null)
					if (Device.commands != null)
						Device.commands.umsr_BlockSetBlockConfig((UInt32)(Id * 200 + 68), 4, BitConverter.GetBytes(value));
				_interval_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("interval_var"));
            }
        }
        public int max_var
        {
            get { return _max_var; }
            set
            {
                // Same pattern at offset 72, so for Id 3 the max value goes to 672.
                if (_max_var == value)
                    return;
				if (Device != null)
					if (Device.commands != null)
						Device.commands.umsr_BlockSetBlockConfig((UInt32)(Id * 200 + 72), 4, BitConverter.GetBytes(value));
				_max_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("max_var"));
            }
        }
        public int comp_var
        {
            get { return _comp_var; }
            set
            {
                // Offset 76: for Id 3 the compare value is written at 676.
                if (_comp_var == value)
                    return;
				if (Device != null)
					if (Device.commands != null)
						Device.commands.umsr_BlockSetBlockConfig((UInt32)(Id * 200 + 76), 4, BitConverter.GetBytes(value));
				_comp_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("comp_var"));
            }
        }
        public int cnt_var
        {
            get { return _cnt_var; }
            set
            {
                // Offset 80. Assigning the counter here sends it to the device like any
                // configuration value.
                if (_cnt_var == value)
                    return;
				if (Device != null)
					if (Device.commands != null)
						Device.commands.umsr_BlockSetBlockConfig((UInt32)(Id * 200 + 80), 4, BitConverter.GetBytes(value));
				_cnt_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("cnt_var"));
            }
        }
        public int resttime_var
        {
            get { return _resttime_var; }
            set
            {
                // Offset 84: for Id 3 the remaining time is written at 684.
                if (_resttime_var == value)
                    return;
				if (Device != null)
					if (Device.commands != null)
						Device.commands.umsr_BlockSetBlockConfig((UInt32)(Id * 200 + 84), 4, BitConverter.GetBytes(value));
				_resttime_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("resttime_var"));
            }
        }



        /// <summary>
        /// Builds the in/out connection arrays the rest of the program iterates, counts them by
        /// type, and ties each connection back to this block. The order of Add calls sets the array
        /// order.
        /// </summary>
        public void InitConnektionLists()
        {
            List<umsrBlockConnection> Incons = new List<umsrBlockConnection>();
            List<umsrBlockConnection> Outcons = new List<umsrBlockConnection>();
            // No internal variables are added, so InternVariableList ends up as an empty array
            // rather than null.
            List<umsrInternVarDesc> InternVar = new List<umsrInternVarDesc>();

            // INCONS
            Incons.Add(Enable_Connection);
            Incons.Add(Reset_Connection);
            Incons.Add(Interval_Connection);
            Incons.Add(Max_Connection);
            Incons.Add(Comp_Connection);

            // OUTCONS
            Outcons.Add(Isover_OutConnection);
            Outcons.Add(NotIsover_Connection);
            Outcons.Add(Ismax_OutConnection);
            Outcons.Add(NotIsmax_Connection);
            Outcons.Add(Isnull_OutConnection);
            Outcons.Add(NotIsnull_Connection);
            Outcons.Add(Cnt_OutConnection);
            Outcons.Add(Resttime_OutConnection);

            // CONNECTIONCNT
            NumericOutConnectionCount = (from b in Outcons where b.DataType != BlockConnectionDataTyp.dig_type select b).Count();
            NumericInConnectionCout = (from b in Incons where b.DataType != BlockConnectionDataTyp.dig_type select b).Count();
            DigitalOutConnectionCount = (from b in Outcons where b.DataType == BlockConnectionDataTyp.dig_type select b).Count();
            DigitalInConnectionCount = (from b in Incons where b.DataType == BlockConnectionDataTyp.dig_type select b).Count();


            // PARENT
            foreach (umsrBlockConnection cons in Incons)
            {
                cons.parentblock = this;
            }
            foreach (umsrBlockConnection cons in Outcons)
            {
                cons.parentblock = this;
            }
            InConnectionList = Incons.ToArray();
            OutConnectionList = Outcons.ToArray();
            InternVariableList = InternVar.ToArray();
        }

        /// <summary>
        /// Boolean view of an input. The digital inputs are bits 0 and 1 of DigiStateIn, and a
        /// numeric input counts as true when non-zero, so max_var = 32 reads as true. Unknown codes
        /// return false and leave val unchanged.
        /// </summary>
        public override bool GetInConValue(int valsel, ref bool val)
        {
            switch (valsel)
            {
                case 0: // Enable-IN
                    val = ((DigiStateIn & 0x0001) != 0);
                    return true;
                case 1: // Reset-IN
                    val = ((DigiStateIn & 0x0002) != 0);
                    return true;
                case 2: // interval-IN
                    val = (interval_var != 0);
                    return true;
                case 3: // max-IN
                    val = (max_var != 0);
                    return true;
                case 4: // comp-IN
                    val = (comp_var != 0);
                    return true;
                default:
                    return false;
            }
        }
        /// <summary>
        /// Integer view: digital inputs become 1 or 0, and numeric inputs are returned as stored.
        /// </summary>
        public override bool GetInConValue(int valsel, ref int val)
        {
            switch (valsel)
            {
                case 0: // Enable-IN
                    val = ((DigiStateIn & 0x0001) != 0) ? 1 : 0;
                    return true;
                case 1: // Reset-IN
                    val = ((DigiStateIn & 0x0002) != 0) ? 1 : 0;
                    return true;
                case 2: // interval-IN
                    val = interval_var;
                    return true;
                case 3: // max-IN
                    val = max_var;
                    return true;
                case 4: // comp-IN
                    val = comp_var;
                    return true;
                default:
                    return false;
            }
        }
        /// <summary>
        /// Float view: same mapping as the integer overload, with integers widened to float.
        /// </summary>
        public override bool GetInConValue(int valsel, ref float val)
        {
            switch (valsel)
            {
                case 0: // Enable-IN
                    val = ((DigiStateIn & 0x0001) != 0) ? 1.0f : 0.0f;
                    return true;
                case 1: // Reset-IN
                    val = ((DigiStateIn & 0x0002) != 0) ? 1.0f : 0.0f;
                    return true;
                case 2: // interval-IN
                    val = interval_var;
                    return true;
                case 3: // max-IN
                    val = max_var;
                    return true;
                case 4: // comp-IN
                    val = comp_var;
                    return true;
                default:
                    return false;
            }
        }
        /// <summary>
        /// Unlike the ref overloads, an unknown valsel returns 0 here, which cannot be told apart
        /// from an input whose value is 0.
        /// </summary>
        public override double GetInConValue(int valsel)
        {
            switch (valsel)
            {
                case 0: // Enable-IN
                    if ((DigiStateIn & 0x0001) == 0)
                        return 0;
                    else
                        return 1;
                case 1: // Reset-IN
                    if ((DigiStateIn & 0x0002) == 0)
                        return 0;
                    else
                        return 1;
                case 2: // interval-IN
                    return interval_var;
                case 3: // max-IN
                    return max_var;
                case 4: // comp-IN
                    return comp_var;
                default:
                    return 0;
            }

        }

        /// <summary>
        /// Text for each output code; any code not listed gives an empty string.
        /// </summary>
        public override string GetOutLabel(int valsel)
        {
            switch (valsel)
            {
                case 0:
                    return "isOver";
                case 0x10:
                    return "!isOver";
                case 1:
                    return "isMax";
                case 0x11:
                    return "!isMax";
                case 2:
                    return "isNull";
                case 0x12:
                    return "!isNull";
                case 0x23:
                    return "cnt";
                case 0x24:
                    return "resttime";
                default:
                    return "";
            }
        }
        /// <summary>
        /// Input labels for codes 0 to 4; anything else gives an empty string.
        /// </summary>
        public override string GetInLabel(int valsel)
        {
            switch (valsel)
            {
                case 0:
                    return "enable";
                case 1:
                    return "reset";
                case 2:
                    return "interval";
                case 3:
                    return "max";
                case 4:
                    return "comp";
                default:
                    return "";
            }
        }

        /// <summary>
        /// A digital input only changes the local DigiStateIn bit. 0xFFFE clears bit 0 and 0xFFFD
        /// clears bit 1 while keeping the rest, and WriteInValaue is needed to send it. Numeric
        /// inputs go through the property setters, which write to the device immediately, with true
        /// stored as 1 and false as 0.
        /// </summary>
        public override void SetInConValue(int valsel, bool val)
        {
            switch (valsel)
            {
                case 0: // Enable-IN
                    if (val)
                        DigiStateIn |= 0x0001;
                    else
                        DigiStateIn &= 0xFFFE;
                    break;
                case 1: // Reset-IN
                    if (val)
                        DigiStateIn |= 0x0002;
                    else
                        DigiStateIn &= 0xFFFD;
                    break;
                case 2: // interval-IN
                    interval_var = (val) ? (1) : (0);
                    break;
                case 3: // max-IN
                    max_var = (val) ? (1) : (0);
                    break;
                case 4: // comp-IN
                    comp_var = (val) ? (1) : (0);
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// Any non-zero integer sets the digital bit, so -1 and 7 both enable. Numeric inputs are
        /// stored unchanged through their setters.
        /// </summary>
        public override void SetInConValue(int valsel, int val)
        {
            switch (valsel)
            {
                case 0: // Enable-IN
                    if (val != 0)
                        DigiStateIn |= 0x0001;
                    else
                        DigiStateIn &= 0xFFFE;
                    break;
                case 1: // Reset-IN
                    if (val != 0)
                        DigiStateIn |= 0x0002;
                    else
                        DigiStateIn &= 0xFFFD;
                    break;
                case 2: // interval-IN
                    interval_var = val;
                    break;
                case 3: // max-IN
                    max_var = val;
                    break;
                case 4: // comp-IN
                    comp_var = val;
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// The float-to-int cast truncates toward zero, so 2.9 becomes 2 and -1.5 becomes -1. For
        /// the digital inputs any non-zero float, even 0.1, sets the bit.
        /// </summary>
        public override void SetInConValue(int valsel, float val)
        {
            switch (valsel)
            {
                case 0: // Enable-IN
                    if (val != 0.0f)
                        DigiStateIn |= 0x0001;
                    else
                        DigiStateIn &= 0xFFFE;
                    break;
                case 1: // Reset-IN
                    if (val != 0.0f)
                        DigiStateIn |= 0x0002;
                    else
                        DigiStateIn &= 0xFFFD;
                    break;
                case 2: // interval-IN
                    interval_var = (int)val;
                    break;
                case 3: // max-IN
                    max_var = (int)val;
                    break;
                case 4: // comp-IN
                    comp_var = (int)val;
                    break;
                default:
                    break;
            }
        }
        
        /// <summary>
        /// Sends one input's current value to the device. It waits up to 1000 ms for DataUpdateLock
        /// and returns without writing if the lock is not obtained.
        /// </summary>
        public override void WriteInValaue(int valsel)
        {
            if (!System.Threading.Monitor.TryEnter(DataUpdateLock, 1000))
                return;

            try
            {
                byte[] con = null;
                int valSelOffs=0;
                switch (valsel)
                {
                    // Enable and reset share one word, so either code sends the whole DigiStateIn.
                    // Both bits are written together at DigiStateInAddrOffset.
                    case 0: // Enable-IN
                        con = BitConverter.GetBytes(DigiStateIn);
                        valSelOffs = DigiStateInAddrOffset;
                        break;
                    case 1: // Reset-IN
                        con = BitConverter.GetBytes(DigiStateIn);
                        valSelOffs = DigiStateInAddrOffset;
                        break;
                    case 2: // interval-IN
                        con = BitConverter.GetBytes(interval_var);
                        valSelOffs = interval_var_memaddr;
                        break;
                    case 3: // max-IN
                        con = BitConverter.GetBytes(max_var);
                        valSelOffs = max_var_memaddr;
                        break;
                    case 4: // comp-IN
                        con = BitConverter.GetBytes(comp_var);
                        valSelOffs = comp_var_memaddr;
                        break;
                }
                // An unknown valsel leaves con null, so nothing is sent. The address follows the
                // same Id * 200 + offset scheme as the setters, using the memaddr fields.
                if (con != null && Device != null && Device.commands != null)
                    Device.commands.umsr_BlockSetBlockConfig((UInt32)(Id * 200 + valSelOffs), (uint)con.Length, con);
            }
            finally
            {
                // Releasing the lock in finally keeps it from staying held if the command call
                // throws.
                System.Threading.Monitor.Exit(DataUpdateLock);
            }
        }
        /// <summary>
        /// Boolean view of an output. The negated codes invert the same DigiStateOut bit as their
        /// plain code, and the numeric outputs read as true when non-zero. Unknown codes return
        /// false with val untouched.
        /// </summary>
        public override bool GetConValue(int valsel, ref bool val)
        {
            switch (valsel)
            {
                case 0: // Isover-OUT
                    val = ((DigiStateOut & 0x0001) != 0);
                    return true;
                case 0x10: // NotIsover
                    val = ((DigiStateOut & 0x0001) == 0);
                    return true;
                case 1: // Ismax-OUT
                    val = ((DigiStateOut & 0x0002) != 0);
                    return true;
                case 0x11: // NotIsmax
                    val = ((DigiStateOut & 0x0002) == 0);
                    return true;
                case 2: // Isnull-OUT
                    val = ((DigiStateOut & 0x0004) != 0);
                    return true;
                case 0x12: // NotIsnull
                    val = ((DigiStateOut & 0x0004) == 0);
                    return true;
                case 0x23: // cnt-OUT
                    val = (cnt_var != 0);
                    return true;
                case 0x24: // resttime-OUT
                    val = (resttime_var != 0);
                    return true;
                default:
                    return false;
            }
        }
        /// <summary>
        /// Integer view: bits become 1 or 0, with the negated codes giving the opposite, and cnt
        /// and resttime come back as stored.
        /// </summary>
        public override bool GetConValue(int valsel, ref int val)
        {
            switch (valsel)
            {
                case 0: // Isover-OUT
                    val = ((DigiStateOut & 0x0001) != 0) ? 1 : 0;
                    return true;
                case 0x10: // NotIsover
                    val = ((DigiStateOut & 0x0001) != 0) ? 0 : 1;
                    return true;
                case 1: // Ismax-OUT
                    val = ((DigiStateOut & 0x0002) != 0) ? 1 : 0;
                    return true;
                case 0x11: // NotIsmax
                    val = ((DigiStateOut & 0x0002) != 0) ? 0 : 1;
                    return true;
                case 2: // Isnull-OUT
                    val = ((DigiStateOut & 0x0004) != 0) ? 1 : 0;
                    return true;
                case 0x12: // NotIsnull
                    val = ((DigiStateOut & 0x0004) != 0) ? 0 : 1;
                    return true;
                case 0x23: // cnt-OUT
                    val = cnt_var;
                    return true;
                case 0x24: // resttime-OUT
                    val = resttime_var;
                    return true;
                default:
                    return false;
            }
        }
        /// <summary>
        /// Float view with the same mapping; for example, when bit 1 of DigiStateOut is clear, code
        /// 1 yields 0.0 and code 0x11 yields 1.0.
        /// </summary>
        public override bool GetConValue(int valsel, ref float val)
        {
            switch (valsel)
            {
                case 0: // Isover-OUT
                    val = ((DigiStateOut & 0x0001) != 0) ? 1.0f : 0.0f;
                    return true;
                case 0x10: // NotIsover
                    val = ((DigiStateOut & 0x0001) != 0) ? 0.0f : 1.0f;
                    return true;
                case 1: // Ismax-OUT
                    val = ((DigiStateOut & 0x0002) != 0) ? 1.0f : 0.0f;
                    return true;
                case 0x11: // NotIsmax
                    val = ((DigiStateOut & 0x0002) != 0) ? 0.0f : 1.0f;
                    return true;
                case 2: // Isnull-OUT
                    val = ((DigiStateOut & 0x0004) != 0) ? 1.0f : 0.0f;
                    return true;
                case 0x12: // NotIsnull
                    val = ((DigiStateOut & 0x0004) != 0) ? 0.0f : 1.0f;
                    return true;
                case 0x23: // cnt-OUT
                    val = cnt_var;
                    return true;
                case 0x24: // resttime-OUT
                    val = resttime_var;
                    return true;
                default:
                    return false;
            }
        }
        
        /// <summary>
        /// Codes 0 to 2 and 0x10 to 0x12 are digital, 0x23 and 0x24 are integer, and any other code
        /// gives No.
        /// </summary>
        public override BlockConnectionDataTyp GetOutConnectionDataTyp(int valsel)
        {
            switch (valsel)
            {
                case 0: // Isover-OUT
                    return BlockConnectionDataTyp.dig_type;
                case 0x10: // NotIsover
                    return BlockConnectionDataTyp.dig_type;
                case 1: // Ismax-OUT
                    return BlockConnectionDataTyp.dig_type;
                case 0x11: // NotIsmax
                    return BlockConnectionDataTyp.dig_type;
                case 2: // Isnull-OUT
                    return BlockConnectionDataTyp.dig_type;
                case 0x12: // NotIsnull
                    return BlockConnectionDataTyp.dig_type;
                case 0x23: // cnt-OUT
                    return BlockConnectionDataTyp.int_type;
                case 0x24: // resttime-OUT
                    return BlockConnectionDataTyp.int_type;
            }
            return BlockConnectionDataTyp.No;
        }
        /// <summary>
        /// Besides the five real input codes, 0x10 and 0x11 are also reported as digital, although
        /// no input connection uses those indices and the Get/Set input methods do not handle them.
        /// </summary>
        public override BlockConnectionDataTyp GetInConnectionDataTyp(int valsel)
        {
            switch (valsel)
            {
                case 0: // Enable-IN
                    return BlockConnectionDataTyp.dig_type;
                case 0x10: // NotEnable
                    return BlockConnectionDataTyp.dig_type;
                case 1: // Reset-IN
                    return BlockConnectionDataTyp.dig_type;
                case 0x11: // NotReset
                    return BlockConnectionDataTyp.dig_type;
                case 2: // interval-IN
                    return BlockConnectionDataTyp.int_type;
                case 3: // max-IN
                    return BlockConnectionDataTyp.int_type;
                case 4: // comp-IN
                    return BlockConnectionDataTyp.int_type;
            }
            return BlockConnectionDataTyp.No;
        }
        /// <summary>
        /// The block's displayed value is the current counter.
        /// </summary>
        public override string GetBlockValueText()
        {
            return cnt_var.ToString();
        }
    }
    /// <summary>
    /// Exposes three option bits of the parent block's Param byte as bool properties for a property
    /// grid. It uses the Category, Description and DefaultValue attributes, and each change is
    /// pushed to the device via WriteParam.
    /// </summary>
    public class Param_Zeit_Takt_Und_Alarm_TimerClass : umsrBitField
    {
        private valleLia.Blocks.umsrBlock parentblock;
        public Param_Zeit_Takt_Und_Alarm_TimerClass(valleLia.Blocks.umsrBlock block)
        {
            parentblock = block;
        }

		/// <summary>
		/// Bit 0 of Param; 0xFE clears only that bit.
		/// </summary>
		[Category("Parameter")]
		[Description("Nach erreichen des Maximalwerts wird der Zählwert wieder auf 0 gesetzt,und läuft erneut, sonst bleib er bis zum RESET stehen.")]
		[DefaultValue(true)]
		public bool AutoRepeat
		{
			get
			{
				return ((parentblock.Param & 0x0001) != 0);
			}
			set
			{
				// The setter always raises the change event and calls WriteParam, even when the
				// bit already had the requested value.
				if (value)
                    parentblock.Param |= (byte)(0x0001);
				else
                    parentblock.Param &= (byte)(0xFE);
				OnPropertyChanged("AutoRepeat");
				parentblock.WriteParam();
			}
		}

		/// <summary>
		/// Bit 1 of Param; 0xFD clears only that bit.
		/// </summary>
		[Category("Parameter")]
		[Description("Der Timer läuft rückwärts.")]
		[DefaultValue(false)]
		public bool Backward
		{
			get
			{
				return ((parentblock.Param & 0x0002) != 0);
			}
			set
			{
				if (value)
                    parentblock.Param |= (byte)(0x0002);
				else
                    parentblock.Param &= (byte)(0xFD);
				OnPropertyChanged("Backward");
				parentblock.WriteParam();
			}
		}

		/// <summary>
		/// Bit 2 of Param; 0xFB clears only that bit. With the default Param of 5 this option
		/// starts as true.
		/// </summary>
		[Category("Parameter")]
		[Description("Der Timerwert wird bei jedem Einschalten auf 0 gesetzt, sonst läuft er ausgehend vom letzten Zählwert weiter. ")]
		[DefaultValue(true)]
		public bool ResetByEn
		{
			get
			{
				return ((parentblock.Param & 0x0004) != 0);
			}
			set
			{
				if (value)
                    parentblock.Param |= (byte)(0x0004);
				else
                    parentblock.Param &= (byte)(0xFB);
				OnPropertyChanged("ResetByEn");
				parentblock.WriteParam();
			}
		}
    }
}
