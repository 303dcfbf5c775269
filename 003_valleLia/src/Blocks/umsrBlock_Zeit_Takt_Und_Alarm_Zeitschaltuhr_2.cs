/*
 * Models a two-point time switch. An enable bit and two integer switch times come in. Eight
 * digital outputs go out: bits 0 to 3 of DigiStateOut at valsel 0 to 3, and the same bits inverted
 * at valsel 16 to 19. The times and each input's source BlockId and ValSel load from a stored
 * configuration and serialize back in the same order, while live data refreshes only the times. A
 * changed time goes to the device at Id * 200 plus 68 or 72, and WriteInValaue pushes one input's
 * current value under the shared data lock.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using valleLia.Config;
using valleLia.Converter;
using valleLia.umsrSystem;
using norvavan;

namespace valleLia.Blocks
{
    /// <summary>
    /// Block: 'Zeit-, Takt- und Alarmfunktionen'
    /// </summary>
    public class umsrBlock_Zeit_Takt_Und_Alarm_Zeitschaltuhr_2 : umsrBlock
    {
        /// <summary>
        /// Backing stores for the two switch times. The loaders assign them directly, so no device
        /// write happens during loading. The properties write through.
        /// </summary>
        private int _time1_var;
        private int _time2_var;

        /// <summary>
        /// Input InIndex values 0, 1 and 2 are the valsel keys that the input getters, setters,
        /// labels and WriteInValaue switch on.
        /// </summary>
        public umsrBlockConnection Enable_Connection { get; set; } = new umsrBlockConnection{DataType = BlockConnectionDataTyp.dig_type,DefaultValue = "0",Desc = "Zeitschaltuhr ein- oder ausschalten",BindingVar = "DigiStateIn_Bit0",BindingConnectionVar = "Enable_Connection",InIndex = 0,IsIn = true,Label = "enable"};
        public umsrBlockConnection Time1_Connection { get; set; } = new umsrBlockConnection{DataType = BlockConnectionDataTyp.intDT_type,DefaultValue = "0",Desc = "Schaltzeit 1: Ein",BindingVar = "time1_var_text",BindingConnectionVar = "Time1_Connection",InIndex = 1,IsIn = true,Label = "time1"};
        public umsrBlockConnection Time2_Connection { get; set; } = new umsrBlockConnection{DataType = BlockConnectionDataTyp.intDT_type,DefaultValue = "0",Desc = "Schaltzeit 2: Aus",BindingVar = "time2_var_text",BindingConnectionVar = "Time2_Connection",InIndex = 2,IsIn = true,Label = "time2"};
        /// <summary>
        /// All outputs bind to DigiStateIOut. The bit each one reports comes from its InIndex in
        /// GetConValue: InIndex 2, for example, tests bit value 4.
        /// </summary>
        public umsrBlockConnection State_OutConnection { get; set; } = new umsrBlockConnection{DataType = BlockConnectionDataTyp.dig_type,DefaultValue = "0",Desc = "Schaltzustand, 'time1': Ein, 'time2': Aus",BindingVar = "DigiStateIOut",BindingConnectionVar = "State_OutConnection",InIndex = 0,IsIn = false,Label = "state"};
        /// <summary>
        /// IsNot marks an inverted twin. InIndex n + 16 reports the complement of output n, so 16
        /// is the inverse of 0.
        /// </summary>
        public umsrBlockConnection NotState_Connection { get; set; } = new umsrBlockConnection{DataType = BlockConnectionDataTyp.dig_type,DefaultValue = "0",Desc = "NICHT  Schaltzustand, 'time1': Ein, 'time2': Aus",IsNot = true,BindingVar = "DigiStateIOut",BindingConnectionVar = "NotState_OutConnection",CanInSet = true,InIndex = 16,IsIn = false,Label = "! state"};
        public umsrBlockConnection Impuls_OutConnection { get; set; } = new umsrBlockConnection{DataType = BlockConnectionDataTyp.dig_type,DefaultValue = "0",Desc = "Impuls an 'time1' oder 'time2'",BindingVar = "DigiStateIOut",BindingConnectionVar = "Impuls_OutConnection",InIndex = 1,IsIn = false,Label = "impuls"};
        public umsrBlockConnection NotImpuls_Connection { get; set; } = new umsrBlockConnection{DataType = BlockConnectionDataTyp.dig_type,DefaultValue = "0",Desc = "NICHT  Impuls an 'time1' oder 'time2'",IsNot = true,BindingVar = "DigiStateIOut",BindingConnectionVar = "NotImpuls_OutConnection",CanInSet = true,InIndex = 17,IsIn = false,Label = "! impuls"};
        public umsrBlockConnection Impuls_Time1_OutConnection { get; set; } = new umsrBlockConnection{DataType = BlockConnectionDataTyp.dig_type,DefaultValue = "0",Desc = "Impuls von 'time1'",BindingVar = "DigiStateIOut",BindingConnectionVar = "Impuls_Time1_OutConnection",InIndex = 2,IsIn = false,Label = "impuls time1"};
        public umsrBlockConnection NotImpuls_Time1_Connection { get; set; } = new umsrBlockConnection{DataType = BlockConnectionDataTyp.dig_type,DefaultValue = "0",Desc = "NICHT  Impuls von 'time1'",IsNot = true,BindingVar = "DigiStateIOut",BindingConnectionVar = "NotImpuls_Time1_OutConnection",CanInSet = true,InIndex = 18,IsIn = false,Label = "! impuls time1"};
        public umsrBlockConnection Impuls_Time2_OutConnection { get; set; } = new umsrBlockConnection{DataType = BlockConnectionDataTyp.dig_type,DefaultValue = "0",Desc = "Impuls von 'time2'",BindingVar = "DigiStateIOut",BindingConnectionVar = "Impuls_Time2_OutConnection",InIndex = 3,IsIn = false,Label = "impuls time2"};
        public umsrBlockConnection NotImpuls_Time2_Connection { get; set; } = new umsrBlockConnection{DataType = BlockConnectionDataTyp.dig_type,DefaultValue = "0",Desc = "NICHT  Impuls von 'time2'",IsNot = true,BindingVar = "DigiStateIOut",BindingConnectionVar = "NotImpuls_Time2_OutConnection",CanInSet = true,InIndex = 19,IsIn = false,Label = "! impuls time2"};

        /// <summary>
        /// Device-memory offsets of the two times. WriteInValaue uses these fields, but the
        /// property setters repeat the literals 68 and 72, so both places must change together.
        /// </summary>
        public int time1_var_memaddr = 68;
        public int time2_var_memaddr = 72;


        public umsrBlock_Zeit_Takt_Und_Alarm_Zeitschaltuhr_2(umsrDevice dev) : base(dev)
        {
            SetDefaults();
        }


        /// <summary>
        /// SetDefaults has already called InitByExtCode with the old code. Assigning ExtCode
        /// afterwards needs this second call for the new code to take effect.
        /// </summary>
        public umsrBlock_Zeit_Takt_Und_Alarm_Zeitschaltuhr_2(umsrDevice dev, byte id, int ExtCode = 0) : base(dev)
        {
            Id = id;
            SetDefaults();
            MetaInfo.ExtCode = ExtCode;
            InitByExtCode();
        }


        /// <summary>
        /// SetDefaults runs first, so values that BlockInit applies from ba are not overwritten by
        /// defaults afterwards.
        /// </summary>
        public umsrBlock_Zeit_Takt_Und_Alarm_Zeitschaltuhr_2(umsrDevice dev, byte id, byte[] ba) : base(dev)
        {
            Id = id;
            SetDefaults();
            BlockInit(id, ba);

            InitByExtCode();
        }


        /// <summary>
        /// Resets identity, layout, Param and the enable bit, then rebuilds the connection arrays.
        /// Each constructor calls it before applying an ExtCode or stored data.
        /// </summary>
        public void SetDefaults()
        {
            // DataLength is the live data from record offset 60: 8 state bytes and the two 4-byte
            // times (bytes 60..75). The connection bytes follow it.
            DataLength = 16;
            BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_ZEIT_TAKT_UND_ALARM;
            BlockName = "Zeit-, Takt- und Alarmfunktionen";
            BlockLabel = "t";
            BlockDesc = "Funktionsgruppe von Zeit-, Takt- und Alarmfunktionen.";
            FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ZEIT_TAKT_UND_ALARM_ZEITSCHALTUHR_2;
            Name = "Zeitschaltuhr 2";
            Desc = "Zeitschaltuhr mit bis zu 2 Schaltzeiten time1 und time2. \n\nDer Wert für timer 1 muss kleiner sein als der Wert für timer 2! \nNach dem Ändern der Zeitwerte muss der Timer neu gestartet werden, damit der Ausgang neu berechnet wird. Sonst wird der Ausgangswert erst beim Erreichen des nächsten Schaltpunkts angepasst. ";
            Label = "ti2";
            SymbolFile = "block_image2/schaltur1.png";
            ValueVataTyp = 0;
            MetaInfo.Format = 3;
            MetaInfo.Name = "";
            MetaInfo.PosX = 0;
            MetaInfo.PosY = 0;
            MetaInfo.ImgAlt = 0;
            MetaInfo.SizeY = 100;
            MetaInfo.Category = "";
            MetaInfo.Unit = "";
            MetaInfo.Setting = (UInt16)0xffff;

            Param = 0x00;
            DigiStateIn = 0x00;


            InitConnektionLists();
            InitByExtCode();

        }

        /// <summary>
        /// Only basic Initialization with fix length block
        /// </summary>
        /// <param name="id"></param>
        /// <param name="ba"></param>
        /// <param name="pos"></param>
        public override void InitBlockDetails(byte id, byte[] ba, ref int pos)
        {
            // Reads 14 bytes in a fixed order: time1 and time2 as four-byte integers, then the
            // source BlockId and ValSel bytes of enable, time1 and time2 in turn. GetBlockDetails
            // writes this same order, so the two must change together. Starting at pos 10, time1
            // comes from 10..13, time2 from 14..17 and enable's BlockId from 18, and pos ends at
            // 24.
            _time1_var = BitConverter.ToInt32(ba, pos);
            pos += 4;
            _time2_var = BitConverter.ToInt32(ba, pos);
            pos += 4;
            Enable_Connection.BlockId = ba[pos];
            pos += 1;
            Enable_Connection.ValSel = ba[pos];
            pos += 1;
            Time1_Connection.BlockId = ba[pos];
            pos += 1;
            Time1_Connection.ValSel = ba[pos];
            pos += 1;
            Time2_Connection.BlockId = ba[pos];
            pos += 1;
            Time2_Connection.ValSel = ba[pos];
            pos += 1;
        }

        /// <param name="ba">Array with buffered block configuration data</param>
        /// <param name="pos"></param>
        public override void BlockDataDetailsUpdate(byte[] ba, ref int pos)
        {
            int valin = 0;

            // Live data carries only the two times, eight bytes in all. Pos advances by 4 for each
            // even when unchanged. Each change raises both the number and its _text name, so bound
            // text displays refresh as well.
            valin = BitConverter.ToInt32(ba, pos);
            pos += 4;
            if (_time1_var != valin)
            {
                _time1_var = valin;
                OnPropertyChanged(new PropertyChangedEventArgs("time1_var"));
                OnPropertyChanged(new PropertyChangedEventArgs("time1_var_text"));
            }


            valin = BitConverter.ToInt32(ba, pos);
            pos += 4;
            if (_time2_var != valin)
            {
                _time2_var = valin;
                OnPropertyChanged(new PropertyChangedEventArgs("time2_var"));
                OnPropertyChanged(new PropertyChangedEventArgs("time2_var_text"));
            }

        }

        /// <summary>
        /// Set device specific bytes into array
        /// </summary>
        /// <param name="id"></param>
        /// <param name="ba"></param>
        /// <param name="pos"></param>
        public override void GetBlockDetails(byte id, byte[] ba, ref int pos)
        {
            // Writes exactly the 14 bytes that InitBlockDetails reads, so ba needs room from pos
            // through pos + 13.
            var tmp = BitConverter.GetBytes(time1_var);
            Buffer.BlockCopy(tmp, 0, ba, pos, tmp.Length);
            pos += 4;
            tmp = BitConverter.GetBytes(time2_var);
            Buffer.BlockCopy(tmp, 0, ba, pos, tmp.Length);
            pos += 4;
            ba[pos] = Enable_Connection.BlockId;
            pos += 1;
            ba[pos] = Enable_Connection.ValSel;
            pos += 1;
            ba[pos] = Time1_Connection.BlockId;
            pos += 1;
            ba[pos] = Time1_Connection.ValSel;
            pos += 1;
            ba[pos] = Time2_Connection.BlockId;
            pos += 1;
            ba[pos] = Time2_Connection.ValSel;
            pos += 1;
        }


        #region properties

        public int time1_var
        {
            get
            {
                return(_time1_var);
            }
            set
            {
                // A changed time is first sent as four bytes to Id * 200 + 68 (Id 2 gives 468),
                // then stored, then announced under both names. An equal value returns here before
                // any write or event. Without a device or command object, the change is only
                // local.
                if (_time1_var == value)
                    return;
                if(Device != null)
                    if (Device.commands != null)
                        Device.commands.umsr_BlockSetBlockConfig(Id * 200 + 68, 4, BitConverter.GetBytes(value));
                _time1_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("time1_var"));
                OnPropertyChanged(new PropertyChangedEventArgs("time1_var_text"));
            }
        }
        
        /// <summary>
        /// Formats time1_var through umsrDT.GetTimeText and holds no state of its own. That is why
        /// the time1_var setter and the live update raise this name too.
        /// </summary>
        public string time1_var_text
        {
            get
            {
                return (umsrDT.GetTimeText(time1_var));
            }
            set
            {
            }
        }
        
        public int time2_var
        {
            get
            {
                return(_time2_var);
            }
            set
            {
                // Same flow as time1_var but at offset 72, four bytes after time1: Id 2 gives 472.
                if (_time2_var == value)
                    return;
                if(Device != null)
                    if (Device.commands != null)
                        Device.commands.umsr_BlockSetBlockConfig(Id * 200 + 72, 4, BitConverter.GetBytes(value));
                _time2_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("time2_var"));
                OnPropertyChanged(new PropertyChangedEventArgs("time2_var_text"));
            }
        }
        
        public string time2_var_text
        {
            get
            {
                return (umsrDT.GetTimeText(time2_var));
            }
            set
            {
            }
        }
        
        #endregion
        #region Data link variables with OnPropertyChanged

        /// <summary>
        /// Registers three inputs and eight outputs. Since intDT_type is not dig_type, the two
        /// times count as numeric, giving NumericInConnectionCout 2, DigitalInConnectionCount 1,
        /// DigitalOutConnectionCount 8 and NumericOutConnectionCount 0.
        /// </summary>
        public void InitConnektionLists()
        {
            var inlist = new List<umsrBlockConnection>(); //Eingänge
            var outlist = new List<umsrBlockConnection>(); //Ausgänge
            var varlist = new List<umsrInternVarDesc>(); //InternVariables


            inlist.Add(Enable_Connection);
            inlist.Add(Time1_Connection);
            inlist.Add(Time2_Connection);
            outlist.Add(State_OutConnection);
            outlist.Add(NotState_Connection);
            outlist.Add(Impuls_OutConnection);
            outlist.Add(NotImpuls_Connection);
            outlist.Add(Impuls_Time1_OutConnection);
            outlist.Add(NotImpuls_Time1_Connection);
            outlist.Add(Impuls_Time2_OutConnection);
            outlist.Add(NotImpuls_Time2_Connection);
            

            NumericOutConnectionCount = outlist.Where(b=>b.DataType != BlockConnectionDataTyp.dig_type).Count();
            NumericInConnectionCout = inlist.Where(b=>b.DataType != BlockConnectionDataTyp.dig_type).Count();
            DigitalOutConnectionCount = outlist.Where(b=>b.DataType == BlockConnectionDataTyp.dig_type).Count();
            DigitalInConnectionCount = inlist.Where(b=>b.DataType == BlockConnectionDataTyp.dig_type).Count();

            // Each connection gets this block as parentblock before the arrays are published.
            foreach (var item in inlist)
            {
                
                item.parentblock = this;
            }

            foreach (var item in outlist)
            {
                item.parentblock = this;
            }
            
            InConnectionList = inlist.ToArray();
            OutConnectionList = outlist.ToArray();
            InternVariableList = varlist.ToArray();
            
        }



        /// <summary>
        /// Answers from the block's local state. Enable is bit 0 of DigiStateIn, and a time reads
        /// as true whenever it is nonzero.
        /// </summary>
        public override bool GetInConValue(int valsel, ref bool val)
        {
            switch (valsel)
            {
                case 0: val = (DigiStateIn & 1) != 0; return(true);
                case 1: val = (time1_var != 0); return(true);
                case 2: val = (time2_var != 0); return(true);
                default:
                    return(false);
            }
        }


        public override bool GetInConValue(int valsel, ref int val)
        {
            switch (valsel)
            {
                // Enable becomes 1 or 0, and the times come back as their raw integers.
                case 0: val = ((DigiStateIn & 1) != 0) ? (1) : (0); return(true);
                case 1: val = (time1_var); return(true);
                case 2: val = (time2_var); return(true);
                default:
                    return(false);
            }
        }

        public override bool GetInConValue(int valsel, ref float val)
        {
            switch (valsel)
            {
                case 0: val = ((DigiStateIn & 1) != 0) ? (1) : (0); return(true);
                case 1: val = (time1_var); return(true);
                case 2: val = (time2_var); return(true);
                default:
                    return(false);
            }
        }

        public override double GetInConValue(int valsel)
        {
            switch (valsel)
            {
                // Same mapping returned as a double. An unknown valsel yields 0.0 rather than a
                // false flag.
                case 0: return(((DigiStateIn & 1) != 0) ? (1.0) : (0.0));
                case 1: return((time1_var));
                case 2: return((time2_var));
                default:
                    return(0.0);
            }
        }

        /// <summary>
        /// Maps an output valsel to its label. 16 to 19 name the inverted outputs, and any other
        /// valsel gives an empty string.
        /// </summary>
        public override string GetOutLabel(int valsel)
        {
            switch (valsel)
            {
                case 0: return("state");
                case 16: return("!state");
                case 1: return("impuls");
                case 17: return("!impuls");
                case 2: return("impuls time1");
                case 18: return("!impuls time1");
                case 3: return("impuls time2");
                case 19: return("!impuls time2");
                
                default:
                    return("");
            }
        }

        public override string GetInLabel(int valsel)
        {
            switch (valsel)
            {
                case 0: return("enable");
                case 1: return("time1");
                case 2: return("time2");

                default:
                    return("");
            }
        }


        public override void SetInConValue(int valsel, bool val)
        {


            switch (valsel)
            {
                // The 0xfffe mask clears only bit 0 and keeps the rest, so 0x0003 becomes 0x0002.
                // On a time input, true stores 1 and false stores 0 through the property setter,
                // which also writes to the device.
                case 0: if (val) DigiStateIn |= 0x01; else DigiStateIn &= (0xfffe); return;
                case 1: time1_var = val?(1) : (0);  return;
                case 2: time2_var = val?(1) : (0);  return;
                default:
                    return;
            }
        }


        public override void SetInConValue(int valsel, int val)
        {


            switch (valsel)
            {
                // Any nonzero int sets the enable bit, so 5 sets bit 0. Times pass unchanged into
                // the setters.
                case 0: if (val != 0) DigiStateIn |= 0x01; else DigiStateIn &= (0xfffe); return;
                case 1: time1_var = val;  return;
                case 2: time2_var = val;  return;
                default:
                    return;
            }
        }

        public override void SetInConValue(int valsel, float val)
        {


            switch (valsel)
            {
                case 0: if (val != (float)(0)) DigiStateIn |= 0x01; else DigiStateIn &= (0xfffe); return;
                // The cast truncates toward zero, so 3.9 becomes 3 and -3.9 becomes -3. A float
                // outside the int range gives an unspecified result.
                case 1: time1_var = (int)val;  return;
                case 2: time2_var = (int)val;  return;
                default:
                    return;
            }
        }

        public override void WriteInValaue(int valsel)
        {
            // Waits at most 1000 ms for the shared lock and skips the write on timeout. The
            // timeout return sits outside try, so Exit in finally runs only after the lock was
            // taken.
            if (!Monitor.TryEnter(umsrBlock.DataUpdateLock, 1000))
                return;
            try
            {
                byte[] ba;
                int memaddr = 0;
                ba = null;
                switch (valsel)
                {
                    // Sends the whole DigiStateIn value at DigiStateInAddrOffset, so all its bits
                    // go out, not only bit 0.
                    case 0:
                        ba = BitConverter.GetBytes(DigiStateIn);
                        memaddr = DigiStateInAddrOffset;
                        break;
                    case 1: ba = BitConverter.GetBytes(time1_var); memaddr = time1_var_memaddr; break;
                    case 2: ba = BitConverter.GetBytes(time2_var); memaddr = time2_var_memaddr; break;
                    default:
                        // An unknown valsel returns inside try, so finally still releases the lock
                        // and nothing is written.
                        return;
                }
                // Address example: Id 4 with time2_var_memaddr 72 gives 872, carrying the four
                // bytes of time2_var.
                if (ba != null && Device != null && Device.commands != null)
                    Device.commands.umsr_BlockSetBlockConfig(Id * 200 + memaddr, (uint)(ba.Length), ba);
            }
            finally
            {
                Monitor.Exit(umsrBlock.DataUpdateLock);
            }
        }

        /// <summary>
        /// Bits 0 to 3 of DigiStateOut are state, impuls, impuls time1 and impuls time2, and valsel
        /// 16 to 19 give their inverse. With DigiStateOut 5 (bits 0 and 2 set), valsel 0 and 2 are
        /// true, 1 and 3 false, 16 and 18 false, and 17 and 19 true.
        /// </summary>
        public override bool GetConValue(int valsel, ref bool val)
        {
            switch (valsel)
            {
                case 0: val = (DigiStateOut & 1) != 0; return(true);
                case 16: val = (DigiStateOut & 1) == 0; return(true);
                case 1: val = (DigiStateOut & 2) != 0; return(true);
                case 17: val = (DigiStateOut & 2) == 0; return(true);
                case 2: val = (DigiStateOut & 4) != 0; return(true);
                case 18: val = (DigiStateOut & 4) == 0; return(true);
                case 3: val = (DigiStateOut & 8) != 0; return(true);
                case 19: val = (DigiStateOut & 8) == 0; return(true);
                default:
                    return(false);
            }
        }

        public override bool GetConValue(int valsel, ref int val)
        {
            switch (valsel)
            {
                // Same bits as 1 or 0. The inverted valsels give 1 when their bit is clear.
                case 0: val = ((DigiStateOut & 1) != 0) ? (1) : (0); return(true);
                case 16: val = ((DigiStateOut & 1) == 0) ? (1) : (0); return(true);
                case 1: val = ((DigiStateOut & 2) != 0) ? (1) : (0); return(true);
                case 17: val = ((DigiStateOut & 2) == 0) ? (1) : (0); return(true);
                case 2: val = ((DigiStateOut & 4) != 0) ? (1) : (0); return(true);
                case 18: val = ((DigiStateOut & 4) == 0) ? (1) : (0); return(true);
                case 3: val = ((DigiStateOut & 8) != 0) ? (1) : (0); return(true);
                case 19: val = ((DigiStateOut & 8) == 0) ? (1) : (0); return(true);

                default:
                    return(false);
            }
        }

        public override bool GetConValue(int valsel, ref float val)
        {
            switch (valsel)
            {
                // The inverted valsels swap the result order instead of testing for zero, which
                // yields the same 0 or 1 as the int overload.
                case 0: val = ((DigiStateOut & 1) != 0) ? (1) : (0); return(true);
                case 16: val = ((DigiStateOut & 1) != 0) ? (0) : (1); return(true);
                case 1: val = ((DigiStateOut & 2) != 0) ? (1) : (0); return(true);
                case 17: val = ((DigiStateOut & 2) != 0) ? (0) : (1); return(true);
                case 2: val = ((DigiStateOut & 4) != 0) ? (1) : (0); return(true);
                case 18: val = ((DigiStateOut & 4) != 0) ? (0) : (1); return(true);
                case 3: val = ((DigiStateOut & 8) != 0) ? (1) : (0); return(true);
                case 19: val = ((DigiStateOut & 8) != 0) ? (0) : (1); return(true);

                default:
                    return(false);
            }
        }
        /// <summary>
        /// All eight outputs are digital, and any valsel not listed gives No.
        /// </summary>
        public override BlockConnectionDataTyp GetOutConnectionDataTyp(int valsel)
        {
            switch (valsel)
            {
                case 0: return BlockConnectionDataTyp.dig_type;
                case 16: return BlockConnectionDataTyp.dig_type;
                case 1: return BlockConnectionDataTyp.dig_type;
                case 17: return BlockConnectionDataTyp.dig_type;
                case 2: return BlockConnectionDataTyp.dig_type;
                case 18: return BlockConnectionDataTyp.dig_type;
                case 3: return BlockConnectionDataTyp.dig_type;
                case 19: return BlockConnectionDataTyp.dig_type;
                default:
                    return BlockConnectionDataTyp.No;
            }
        }

        /// <summary>
        /// Enable is digital and the two times are intDT_type, matching their input connections.
        /// Valsels not listed give No.
        /// </summary>
        public override BlockConnectionDataTyp GetInConnectionDataTyp(int valsel)
        {
            switch (valsel)
            {
                case 0: return BlockConnectionDataTyp.dig_type;
                case 1: return BlockConnectionDataTyp.intDT_type;
                case 2: return BlockConnectionDataTyp.intDT_type;
                case 16: return BlockConnectionDataTyp.dig_type;
                default:
                    return BlockConnectionDataTyp.No;
            }
        }

        #endregion



    }

}
