/*
 * Models a block with four switching times. It holds four Int32 switching times plus an enable bit
 * and exposes them as five inputs. It also exposes six digital outputs, each with a negated twin.
 * InitBlockDetails and GetBlockDetails read and write the same byte layout: four times, then five
 * connection id/selector pairs. BlockDataDetailsUpdate refreshes only the times from runtime data.
 * The property setters and WriteInValaue send changed values to the device at Id * 200 plus a
 * fixed per-value offset. Output states are never computed here, only read from DigiStateOut,
 * where selector n maps to bit n and selector n + 16 to the same bit inverted.
 */
using System;

using System.Linq;
using System.Threading;

using System.Collections.Generic;
using System.Collections.Concurrent;

using System.Text;

using System.Xml.Serialization;

using System.ComponentModel;

using valleLia.Converter;
using valleLia.umsrSystem;

namespace valleLia.Blocks
{
    /// <summary>
    /// Inputs are addressed by valsel 0..4 (enable, time1..time4). Outputs are addressed by 0..5,
    /// plus 16..21 for their negations. The class never calculates the output state itself; it only
    /// reads DigiStateOut.
    /// </summary>
    public class umsrBlock_Zeit_Takt_Und_Alarm_Zeitschaltuhr_4 : umsrBlock
    {
        /// <summary>
        /// Builds a block with default metadata and connections only; Id keeps whatever value the
        /// base constructor leaves.
        /// </summary>
        public umsrBlock_Zeit_Takt_Und_Alarm_Zeitschaltuhr_4(umsrDevice dev) : base(dev) {
            SetDefaults();
        }

        /// <summary>
        /// Id is set before SetDefaults, and ExtCode is stored after it so the defaults cannot
        /// overwrite it. InitByExtCode then runs a second time: SetDefaults already ran it once
        /// before ExtCode held the requested code.
        /// </summary>
        public umsrBlock_Zeit_Takt_Und_Alarm_Zeitschaltuhr_4(umsrDevice dev, byte id, int ExtCode=0) : base(dev) {
            Id = id;
            SetDefaults();
            MetaInfo.ExtCode = ExtCode;
            InitByExtCode();
        }

        /// <summary>
        /// Restores a block from raw bytes in a fixed order: defaults first, then BlockInit with
        /// the buffer, so anything it sets comes after the defaults, then InitByExtCode again.
        /// </summary>
        public umsrBlock_Zeit_Takt_Und_Alarm_Zeitschaltuhr_4(umsrDevice dev, byte id, byte[] ba) : base(dev) {
            Id = id;
            SetDefaults();
            BlockInit(id, ba);
            InitByExtCode();
        }

        /// <summary>
        /// Resets the descriptive texts, meta info, Param and the input bits, rebuilds the
        /// connection arrays and applies the ext code. The four time values are not touched.
        /// </summary>
        public void SetDefaults() {
            DataLength = 24;
            BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_ZEIT_TAKT_UND_ALARM;
            BlockName = "Zeit-, Takt- und Alarmfunktionen";
            BlockLabel = "t";
            BlockDesc = "Funktionsgruppe von Zeit-, Takt- und Alarmfunktionen.";
            FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ZEIT_TAKT_UND_ALARM_ZEITSCHALTUHR_4;
            Name = "Zeitschaltuhr 4";
            // The text tells users that time1 must be below time2 and so on, and that changes only
            // take effect after a restart. None of the setters in this class check that order.
            Desc = "Zeitschaltuhr mit bis zu 4 Schaltzeiten time1, time2, time3 und time4.\n\n" +
                     "Der Wert für timer 1 muss kleiner sein als der Wert für timer 2, usw! \n" +
                     "Nach dem Ändern der Zeitwerte muss der Timer neu gestartet werden, damit der Ausgang neu berechnet wird. " +
                     "Sonst wird der Ausgangswert erst beim Erreichen des nächsten Schaltpunkts angepasst. ";
            Label = "ti4";
            SymbolFile = "block_image2/schaltuhr2.png";
 
            ValueVataTyp = 0;
                       
            MetaInfo.Format = 3;
            MetaInfo.Name = "";
            MetaInfo.PosX = 0;
            MetaInfo.PosY = 0;
            MetaInfo.ImgAlt = 0;
            MetaInfo.SizeY = 100;
            MetaInfo.Category = "";
            MetaInfo.Unit = "";
            MetaInfo.Setting = 65535;
            Param = 0;
            // Clearing the whole word also clears bit 0, so a new block's enable input reads as 0.
            DigiStateIn = 0;

            // The connection arrays are rebuilt from the current connection properties each time
            // SetDefaults runs.
            InitConnektionLists();
            InitByExtCode();

        }

        /// <summary>
        /// Parses the block-specific part of a configuration buffer starting at pos. It reads four
        /// Int32 times (16 bytes, in BitConverter's host byte order), then BlockId and ValSel for
        /// enable and time1..time4 (10 bytes), leaving pos 26 bytes further on. The private fields
        /// are written directly, so the setters are skipped: nothing is sent back to the device and
        /// no change events fire.
        /// </summary>
        public override void InitBlockDetails(byte id, byte[] ba, ref int pos) {
                       
            _time1_var = BitConverter.ToInt32(ba, pos);
            pos += 4;
            _time2_var = BitConverter.ToInt32(ba, pos);
            pos += 4;
            _time3_var = BitConverter.ToInt32(ba, pos);
            pos += 4;
            _time4_var = BitConverter.ToInt32(ba, pos);
            pos += 4;

            // The connection pairs follow the in-list order: enable, time1, time2, time3, time4.
            // GetBlockDetails writes them in exactly this order, so the two methods must change
            // together.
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
            Time3_Connection.BlockId = ba[pos];
            pos += 1;
            Time3_Connection.ValSel = ba[pos];
            pos += 1;
            Time4_Connection.BlockId = ba[pos];
            pos += 1;
            Time4_Connection.ValSel = ba[pos];

            // The final advance leaves pos on the first byte after this block's data, so the
            // caller can continue from there.
            pos += 1;
        }

        /// <summary>
        /// Refreshes the four times from a runtime data buffer, consuming 16 bytes from pos. Events
        /// are raised only for values that actually differ, for both the number and its text form,
        /// so bound views re-read time*_var_text as well. Fields are assigned directly so the
        /// update is not echoed back to the device.
        /// </summary>
        public override void BlockDataDetailsUpdate(byte[] ba, ref int pos) {

            int val = 0;

            // Example: if the buffer holds 3600 here and _time1_var is already 3600, no event
            // fires. If _time1_var was 0, it becomes 3600 and both time1 events fire.
            val = BitConverter.ToInt32(ba, pos);
            pos += 4;
            if (_time1_var != val)
            {
                _time1_var = val;
                OnPropertyChanged(new PropertyChangedEventArgs("time1_var"));
                OnPropertyChanged(new PropertyChangedEventArgs("time1_var_text"));
            }
            val = BitConverter.ToInt32(ba, pos);
            pos += 4;
            if (_time2_var != val)
            {
                _time2_var = val;
                OnPropertyChanged(new PropertyChangedEventArgs("time2_var"));
                OnPropertyChanged(new PropertyChangedEventArgs("time2_var_text"));
            }
            val = BitConverter.ToInt32(ba, pos);
            pos += 4;
            if (_time3_var != val)
            {
                _time3_var = val;
                OnPropertyChanged(new PropertyChangedEventArgs("time3_var"));
                OnPropertyChanged(new PropertyChangedEventArgs("time3_var_text"));
            }
            val = BitConverter.ToInt32(ba, pos);
            pos += 4;
            if (_time4_var != val)
            {
                _time4_var = val;
                OnPropertyChanged(new PropertyChangedEventArgs("time4_var"));
                OnPropertyChanged(new PropertyChangedEventArgs("time4_var_text"));
            }
        }

        /// <summary>
        /// Writes the mirror image of InitBlockDetails into ba at pos: 16 bytes of times via
        /// BlockCopy, then 10 connection bytes, advancing pos by 26. The buffer must have at least
        /// 26 bytes of room after pos, otherwise BlockCopy or the indexer throws.
        /// </summary>
        public override void GetBlockDetails(byte id, byte[] ba, ref int pos) {

            byte[] _ba;
            _ba = BitConverter.GetBytes(this.time1_var);
            Buffer.BlockCopy(_ba, 0, ba, pos, _ba.Length);
            pos += 4;
            _ba = BitConverter.GetBytes(this.time2_var);
            Buffer.BlockCopy(_ba, 0, ba, pos, _ba.Length);
            pos += 4;
            _ba = BitConverter.GetBytes(this.time3_var);
            Buffer.BlockCopy(_ba, 0, ba, pos, _ba.Length);
            pos += 4;
            _ba = BitConverter.GetBytes(this.time4_var);
            Buffer.BlockCopy(_ba, 0, ba, pos, _ba.Length);
            pos += 4;
            
            // Connection bytes go out in the same enable, time1..time4 order that InitBlockDetails
            // reads.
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
            ba[pos] = Time3_Connection.BlockId;
            pos += 1;
            ba[pos] = Time3_Connection.ValSel;
            pos += 1;
            ba[pos] = Time4_Connection.BlockId;
            pos += 1;
            ba[pos] = Time4_Connection.ValSel;
            pos += 1;
        }

        /// <summary>
        /// Cached copy of the first switching time; its device offset is 68, the same number as
        /// time1_var_memaddr.
        /// </summary>
        private int _time1_var;

        /// <summary>
        /// Setting a different value first sends its four BitConverter bytes to device address Id *
        /// 200 + 68, for example 668 for Id 3. It then stores the value and raises change events
        /// for the number and its text. The send is skipped when no device or command object is
        /// attached, but the local value still changes. Assigning the current value does nothing.
        /// </summary>
        public int time1_var {
            get {
                return _time1_var;
            }
       
            set {
                
                if (_time1_var != value) {
                    
                    // The device write comes before the field update, so if it throws, the cached
                    // value stays unchanged and no events fire.
                    if (this.Device != null && this.Device.commands != null)
                        this.Device.commands.umsr_BlockSetBlockConfig(this.Id * 200u + 68u, sizeof(Int32), BitConverter.GetBytes(value));
                    _time1_var = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("time1_var"));
                    OnPropertyChanged(new PropertyChangedEventArgs("time1_var_text"));
                }
            }
        }

        /// <summary>
        /// Display form of time1_var produced by umsrDT.GetTimeText, and the value Time1_Connection
        /// binds to. The empty setter discards any assigned text, so changes must go through
        /// time1_var.
        /// </summary>
        public string time1_var_text
        {
            get
            {
                return umsrDT.GetTimeText(time1_var);
            }
            set
            {
            }
        }

        private int _time2_var;

        /// <summary>
        /// Works like time1_var but at offset 72, so for Id 3 the write goes to address 672.
        /// </summary>
        public int time2_var {
            get {
                return _time2_var;
            }

            set
            {
                if (_time2_var != value)
                {
                    if (this.Device != null && this.Device.commands != null)
                        this.Device.commands.umsr_BlockSetBlockConfig(this.Id * 200u + 72u, sizeof(Int32), BitConverter.GetBytes(value));
                    _time2_var = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("time2_var"));
                    OnPropertyChanged(new PropertyChangedEventArgs("time2_var_text"));
                }
            }
        }

        /// <summary>
        /// Formatted view of time2_var; assigned text is discarded.
        /// </summary>
        public string time2_var_text
        {
            get
            {
                return umsrDT.GetTimeText(time2_var);
            }
            set
            {
            }
        }

        private int _time3_var;

        /// <summary>
        /// Works like time1_var but at offset 76, so for Id 3 the write goes to address 676.
        /// </summary>
        public int time3_var {
            get {
                return _time3_var;
            }

            set
            {
                if (_time3_var != value)
                {
                    if (this.Device != null && this.Device.commands != null)
                        this.Device.commands.umsr_BlockSetBlockConfig(this.Id * 200u + 76u, sizeof(Int32), BitConverter.GetBytes(value));
                    _time3_var = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("time3_var"));
                    OnPropertyChanged(new PropertyChangedEventArgs("time3_var_text"));
                }
            }
        }

        /// <summary>
        /// Formatted view of time3_var; assigned text is discarded.
        /// </summary>
        public string time3_var_text
        {
            get
            {
                return umsrDT.GetTimeText(time3_var);
            }
            set
            {
            }
        }

        private int _time4_var;

        /// <summary>
        /// Works like time1_var but at offset 80, so for Id 3 the write goes to address 680.
        /// </summary>
        public int time4_var {
            get {
                return _time4_var;
            }
       
            set {
                if (_time4_var != value) {
                    if (this.Device != null && this.Device.commands != null)
                        this.Device.commands.umsr_BlockSetBlockConfig(this.Id * 200u + 80u, sizeof(Int32), BitConverter.GetBytes(value));
                    _time4_var = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("time4_var"));
                    OnPropertyChanged(new PropertyChangedEventArgs("time4_var_text"));
                }
            }
        }

        /// <summary>
        /// Formatted view of time4_var; assigned text is discarded.
        /// </summary>
        public string time4_var_text
        {
            get
            {
                return umsrDT.GetTimeText(time4_var);
            }
            set
            {
            }
        }

        /// <summary>
        /// Collects the five inputs and twelve outputs in an order that fixes their positions in
        /// InConnectionList and OutConnectionList. It counts them by data type and makes this block
        /// their parent. With the types declared below, the counts are 4 numeric and 1 digital
        /// input, and 0 numeric and 12 digital outputs.
        /// </summary>
        public void InitConnektionLists() {
            List<umsrBlockConnection> inlist = new List<umsrBlockConnection>();
            List<umsrBlockConnection> outlist = new List<umsrBlockConnection>();
            List<umsrInternVarDesc> varDescList = new List<umsrInternVarDesc>();

            // The in-list position equals the input selector 0..4 used by GetInConValue and
            // SetInConValue.
            inlist.Add(Enable_Connection);
            inlist.Add(Time1_Connection);
            inlist.Add(Time2_Connection);
            inlist.Add(Time3_Connection);
            inlist.Add(Time4_Connection);
            // Each output is followed by its negated twin, so list positions 0..11 hold selectors
            // 0, 16, 1, 17, 2, 18 and so on up to 5, 21.
            outlist.Add(State_OutConnection);
            outlist.Add(NotState_Connection);
            outlist.Add(Impuls_OutConnection);
            outlist.Add(NotImpuls_Connection);
            outlist.Add(Impuls_Time1_OutConnection);
            outlist.Add(NotImpuls_Time1_Connection);
            outlist.Add(Impuls_Time2_OutConnection);
            outlist.Add(NotImpuls_Time2_Connection);
            outlist.Add(Impuls_Time3_OutConnection);
            outlist.Add(NotImpuls_Time3_Connection);
            outlist.Add(Impuls_Time4_OutConnection);
            outlist.Add(NotImpuls_Time4_Connection);

            // Anything that is not dig_type counts as numeric, which is why the four intDT time
            // inputs land in the numeric input count.
            NumericOutConnectionCount = outlist.Where(b => b.DataType != BlockConnectionDataTyp.dig_type).Count();
            NumericInConnectionCout = inlist.Where(b => b.DataType != BlockConnectionDataTyp.dig_type).Count();
            DigitalOutConnectionCount = outlist.Where(b => b.DataType == BlockConnectionDataTyp.dig_type).Count();
            DigitalInConnectionCount = inlist.Where(b => b.DataType == BlockConnectionDataTyp.dig_type).Count();

            // The connection objects are instances held in this block's properties; parentblock
            // links each one back to this block.
            foreach (umsrBlockConnection bc in inlist)
                bc.parentblock = this;
            foreach (umsrBlockConnection bc in outlist)
                bc.parentblock = this;


            InConnectionList = inlist.ToArray();
            OutConnectionList = outlist.ToArray();
            // No internal variables are declared, so this is an empty array rather than null.
            InternVariableList = varDescList.ToArray();
        }

        /// <summary>
        /// Reads an input as a bool. Selector 0 is bit 0 of DigiStateIn; selectors 1..4 are true
        /// when the time is non-zero. Other selectors return false and leave val unchanged.
        /// </summary>
        public override bool GetInConValue(int valsel, ref bool val)
        {
            switch (valsel)
            {
                case 0:
                    val = (DigiStateIn & 0x01) != 0;
                    return true;
                case 1:
                    val = time1_var != 0;
                    return true;
                case 2:
                    val = time2_var != 0;
                    return true;
                case 3:
                    val = time3_var != 0;
                    return true;
                case 4:
                    val = time4_var != 0;
                    return true;
                default:
                    break;
            }
            return false;
        }

        /// <summary>
        /// Integer view of the inputs. Enable collapses to 0 or 1 even when other bits of
        /// DigiStateIn are set, for example 0x0003 gives 1. Times are returned as stored.
        /// </summary>
        public override bool GetInConValue(int valsel, ref int val)
        {
            switch (valsel)
            {
                case 0:
                    val = (DigiStateIn & 0x01) == 0 ? 0 : 1;
                    return true;
                case 1:
                    val = time1_var;
                    return true;
                case 2:
                    val = time2_var;
                    return true;
                case 3:
                    val = time3_var;
                    return true;
                case 4:
                    val = time4_var;
                    return true;
                default:
                    break;
            }
            return false;
        }

        /// <summary>
        /// Float view of the inputs. The Int32 times convert implicitly, which can round values
        /// whose magnitude exceeds 16777216 (2^24).
        /// </summary>
        public override bool GetInConValue(int valsel, ref float val)
        {
            switch (valsel)
            {
                case 0:
                    val = (DigiStateIn & 0x01) == 0 ? 0 : 1;
                    return true;
                case 1:
                    val = time1_var;
                    return true;
                case 2:
                    val = time2_var;
                    return true;
                case 3:
                    val = time3_var;
                    return true;
                case 4:
                    val = time4_var;
                    return true;
                default:
                    break;
            }
            return false;
        }

        /// <summary>
        /// Double view without a success flag. Unknown selectors return 0, the same as a cleared
        /// enable bit or a zero time.
        /// </summary>
        public override double GetInConValue(int valsel)
        {
            switch (valsel)
            {
                case 0:
                    return (DigiStateIn & 0x01) == 0 ? 0 : 1;
                case 1:
                    return time1_var;
                case 2:
                    return time2_var;
                case 3:
                    return time3_var;
                case 4:
                    return time4_var;
                default:
                    break;
            }
            return 0;
        }

        /// <summary>
        /// Output labels: selectors 0..5 name the plain outputs, and 16..21 name the negated ones,
        /// each being its plain selector plus 16. Unknown selectors give an empty string.
        /// </summary>
        public override string GetOutLabel(int valsel)
        {
            switch (valsel)
            {
                case 0:
                    return "state";
                case 16:
                    return "!state";
                case 1:
                    return "impuls";
                case 17:
                    return "!impuls";
                case 2:
                    return "impuls time1";
                case 18:
                    return "!impuls time1";
                case 3:
                    return "impuls time2";
                case 19:
                    return "!impuls time2";
                case 4:
                    return "impuls time3";
                case 20:
                    return "!impuls time3";
                case 5:
                    return "impuls time4";
                case 21:
                    return "!impuls time4";
                default:
                    break;
            }
            return "";
        }

        /// <summary>
        /// Input labels for selectors 0..4, matching each input connection's Label; any other
        /// selector gives an empty string.
        /// </summary>
        public override string GetInLabel(int valsel)
        {
            switch (valsel)
            {
                case 0:
                    return "enable";
                case 1:
                    return "time1";
                case 2:
                    return "time2";
                case 3:
                    return "time3";
                case 4:
                    return "time4";
                default:
                    break;
            }
            return "";
        }

        /// <summary>
        /// Writes an input locally. Selector 0 sets or clears bit 0 of DigiStateIn and leaves the
        /// other bits alone. Selectors 1..4 store 1 or 0 as the time through the setters, which
        /// also send it to the device. The enable bit is not sent by this method; WriteInValaue(0)
        /// does that.
        /// </summary>
        public override void SetInConValue(int valsel, bool val)
        {
            switch (valsel)
            {
                case 0:
                    if (val)
                        DigiStateIn |= 0x0001;
                    else
                        DigiStateIn &= 0xfffe;
                    break;
                case 1:
                    time1_var = val ? 1 : 0;
                    break;
                case 2:
                    time2_var = val ? 1 : 0;
                    break;
                case 3:
                    time3_var = val ? 1 : 0;
                    break;
                case 4:
                    time4_var = val ? 1 : 0;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Integer version: any non-zero value sets the enable bit, and times pass unchanged
        /// through their setters.
        /// </summary>
        public override void SetInConValue(int valsel, int val)
        {
              switch (valsel)
            {
                case 0:
                    if (val != 0)
                        DigiStateIn |= 0x0001;
                    else
                        DigiStateIn &= 0xfffe;
                    break;
                case 1:
                    time1_var = val;
                    break;
                case 2:
                    time2_var = val;
                    break;
                case 3:
                    time3_var = val;
                    break;
                case 4:
                    time4_var = val;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Float version: any non-zero value sets the enable bit, including fractions like 0.5.
        /// Times are truncated toward zero by the cast, so 3.9 becomes 3, -3.9 becomes -3 and 0.5
        /// becomes 0.
        /// </summary>
        public override void SetInConValue(int valsel, float val)
        {
            switch (valsel)
            {
                case 0:
                    if (val != 0)
                        DigiStateIn |= 0x0001;
                    else
                        DigiStateIn &= 0xfffe;
                    break;
                case 1:
                    time1_var = (int)val;
                    break;
                case 2:
                    time2_var = (int)val;
                    break;
                case 3:
                    time3_var = (int)val;
                    break;
                case 4:
                    time4_var = (int)val;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Sends the current value of one input to the device at Id * 200 plus its offset. The
        /// enable word uses DigiStateInAddrOffset and the times use time*_var_memaddr. It waits at
        /// most 1000 ms for the shared DataUpdateLock and sends nothing if the lock is not
        /// obtained. Unknown selectors leave _ba null and also send nothing.
        /// </summary>
        public override void WriteInValaue(int valsel)
        {
            if (Monitor.TryEnter(umsrBlock.DataUpdateLock, 1000))
            {
                try
                {
                    byte[] _ba = null;
                    int memaddr = 0;
                    switch (valsel)
                    {
                        case 0:
                            // The number of bytes sent follows the declared type of DigiStateIn,
                            // because the GetBytes overload is chosen by that type.
                            _ba = BitConverter.GetBytes(DigiStateIn);
                            memaddr = this.DigiStateInAddrOffset;
                            break;
                        case 1:
                            _ba = BitConverter.GetBytes(this.time1_var);
                            memaddr = time1_var_memaddr;
                            break;
                        case 2:
                            _ba = BitConverter.GetBytes(this.time2_var);
                            memaddr = time2_var_memaddr;
                            break;
                        case 3:
                            _ba = BitConverter.GetBytes(this.time3_var);
                            memaddr = time3_var_memaddr;
                            break;
                        case 4:
                            _ba = BitConverter.GetBytes(this.time4_var);
                            memaddr = time4_var_memaddr;
                            break;
                        default:
                            break;
                    }
                    if( _ba != null)
                        this.Device.commands.umsr_BlockSetBlockConfig(this.Id * 200u + (UInt32)memaddr, (UInt32)_ba.Length, _ba);
                }
                finally
                {
                    // Releasing in finally means an exception from the send cannot leave the lock,
                    // which is static and shared by all blocks, held.
                    Monitor.Exit(umsrBlock.DataUpdateLock);
                }
            }
        }

        /// <summary>
        /// Reads an output as a bool from DigiStateOut. Selector n (0..5) tests bit n, mask 1
        /// &lt;&lt; n, and selector n + 16 returns the inverse. Example: with DigiStateOut 0x09,
        /// selector 3 (mask 0x08) gives true and selector 19 gives false. Unknown selectors return
        /// false and leave val unchanged.
        /// </summary>
        public override bool GetConValue(int valsel, ref bool val)
        {
            switch (valsel)
            {
                case 0:
                    val = (DigiStateOut & 0x01) == 0x01;
                    return true;
                case 16:
                    val = (DigiStateOut & 0x01) == 0x00;
                    return true;
                case 1:
                    val = (DigiStateOut & 0x02) == 0x02;
                    return true;
                case 17:
                    val = (DigiStateOut & 0x02) == 0x00;
                    return true;
                case 2:
                    val = (DigiStateOut & 0x04) == 0x04;
                    return true;
                case 18:
                    val = (DigiStateOut & 0x04) == 0x00;
                    return true;
                case 3:
                    val = (DigiStateOut & 0x08) == 0x08;
                    return true;
                case 19:
                    val = (DigiStateOut & 0x08) == 0x00;
                    return true;
                case 4:
                    val = (DigiStateOut & 0x10) == 0x10;
                    return true;
                case 20:
                    val = (DigiStateOut & 0x10) == 0x00;
                    return true;
                case 5:
                    val = (DigiStateOut & 0x20) == 0x20;
                    return true;
                case 21:
                    val = (DigiStateOut & 0x20) == 0x00;
                    return true;
                default:
                    break;
            }
            return false;
        }

        /// <summary>
        /// Integer form of the same bit mapping, returning 1 or 0. For example, DigiStateOut 0x04
        /// gives 1 for selector 2 and 0 for selector 18.
        /// </summary>
        public override bool GetConValue(int valsel, ref int val)
        {
            switch (valsel)
            {
                case 0:
                    val = (DigiStateOut & 0x01) == 0x00 ? 0 : 1;
                    return true;
                case 16:
                    val = (DigiStateOut & 0x01) == 0x00 ? 1 : 0;
                    return true;
                case 1:
                    val = (DigiStateOut & 0x02) == 0x00 ? 0 : 1;
                    return true;
                case 17:
                    val = (DigiStateOut & 0x02) == 0x00 ? 1 : 0;
                    return true;
                case 2:
                    val = (DigiStateOut & 0x04) == 0x00 ? 0 : 1;
                    return true;
                case 18:
                    val = (DigiStateOut & 0x04) == 0x00 ? 1 : 0;
                    return true;
                case 3:
                    val = (DigiStateOut & 0x08) == 0x00 ? 0 : 1;
                    return true;
                case 19:
                    val = (DigiStateOut & 0x08) == 0x00 ? 1 : 0;
                    return true;
                case 4:
                    val = (DigiStateOut & 0x10) == 0x00 ? 0 : 1;
                    return true;
                case 20:
                    val = (DigiStateOut & 0x10) == 0x00 ? 1 : 0;
                    return true;
                case 5:
                    val = (DigiStateOut & 0x20) == 0x00 ? 0 : 1;
                    return true;
                case 21:
                    val = (DigiStateOut & 0x20) == 0x00 ? 1 : 0;
                    return true;
                default:
                    break;
            }
            return false;
        }

        /// <summary>
        /// Float form of the same bit mapping, returning 1 or 0; unknown selectors return false
        /// without writing val.
        /// </summary>
        public override bool GetConValue(int valsel, ref float val)
        {
            switch (valsel)
            {
                case 0:
                    val = (DigiStateOut & 0x01) == 0x01 ? 1 : 0;
                    return true;
                case 16:
                    val = (DigiStateOut & 0x01) == 0x01 ? 0 : 1;
                    return true;
                case 1:
                    val = (DigiStateOut & 0x02) == 0x02 ? 1 : 0;
                    return true;
                case 17:
                    val = (DigiStateOut & 0x02) == 0x02 ? 0 : 1;
                    return true;
                case 2:
                    val = (DigiStateOut & 0x04) == 0x04 ? 1 : 0;
                    return true;
                case 18:
                    val = (DigiStateOut & 0x04) == 0x04 ? 0 : 1;
                    return true;
                case 3:
                    val = (DigiStateOut & 0x08) == 0x08 ? 1 : 0;
                    return true;
                case 19:
                    val = (DigiStateOut & 0x08) == 0x08 ? 0 : 1;
                    return true;
                case 4:
                    val = (DigiStateOut & 0x10) == 0x10 ? 1 : 0;
                    return true;
                case 20:
                    val = (DigiStateOut & 0x10) == 0x10 ? 0 : 1;
                    return true;
                case 5:
                    val = (DigiStateOut & 0x20) == 0x20 ? 1 : 0;
                    return true;
                case 21:
                    val = (DigiStateOut & 0x20) == 0x20 ? 0 : 1;
                    return true;
                default:
                    break;
            }
            return false;
        }

        /// <summary>
        /// Every defined output selector, plain or negated, reports the digital type; any other
        /// selector reports No.
        /// </summary>
        public override BlockConnectionDataTyp GetOutConnectionDataTyp(int valsel)
        {
            switch (valsel)
            {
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

                case 4:
                    return BlockConnectionDataTyp.dig_type;
                case 20:
                    return BlockConnectionDataTyp.dig_type;

                case 5:
                    return BlockConnectionDataTyp.dig_type;
                case 21:
                    return BlockConnectionDataTyp.dig_type;

                default:
                    break;
            }
            return BlockConnectionDataTyp.No;
        }

        /// <summary>
        /// Selectors 0 and 16 report the digital type, the time inputs 1..4 intDT. All others
        /// report No.
        /// </summary>
        public override BlockConnectionDataTyp GetInConnectionDataTyp(int valsel)
        {
            switch (valsel)
            {
                case 0:
                    return BlockConnectionDataTyp.dig_type;
                case 16:
                    return BlockConnectionDataTyp.dig_type;
                case 1: case 2: case 3: case 4:
                    return BlockConnectionDataTyp.intDT_type;
                default:
                    break;
            }
            return BlockConnectionDataTyp.No;
        }

        /// <summary>
        /// Enable input, selector 0. Its value is bit 0 of DigiStateIn, and the BindingVar names
        /// that bit.
        /// </summary>
        public umsrBlockConnection Enable_Connection { get; set; } = new umsrBlockConnection {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = "Zeitschaltuhr ein- oder ausschalten",
            BindingVar = "DigiStateIn_Bit0",
            BindingConnectionVar = "Enable_Connection",
            InIndex = 0,
            IsIn = true,
            Label = "enable"
        };
   
        /// <summary>
        /// The time inputs bind to the *_text properties, so the connection shows the formatted
        /// time while the value itself is the Int32 in time*_var. InIndex equals the selector used
        /// by GetInConValue and SetInConValue.
        /// </summary>
        public umsrBlockConnection Time1_Connection { get; set; } = new umsrBlockConnection {
            DataType = BlockConnectionDataTyp.intDT_type,
            DefaultValue = "0",
            Desc = "Schaltzeit 1: Ein",
            BindingVar = "time1_var_text",
            BindingConnectionVar = "Time1_Connection",
            InIndex = 1,
            IsIn = true,
            Label = "time1"
        };

        public umsrBlockConnection Time2_Connection { get; set; } = new umsrBlockConnection {
            DataType = BlockConnectionDataTyp.intDT_type,
            DefaultValue = "0",
            Desc = "Schaltzeit 2: Aus",
            BindingVar = "time2_var_text",
            BindingConnectionVar = "Time2_Connection",
            InIndex = 2,
            IsIn = true,
            Label = "time2"
        };

        public umsrBlockConnection Time3_Connection { get; set; } = new umsrBlockConnection {
            DataType = BlockConnectionDataTyp.intDT_type,
            DefaultValue = "0",
            Desc = "Schaltzeit 3: Ein",
            BindingVar = "time3_var_text",
            BindingConnectionVar = "Time3_Connection",
            InIndex = 3,
            IsIn = true,
            Label = "time3"
        };

        public umsrBlockConnection Time4_Connection { get; set; } = new umsrBlockConnection {
            DataType = BlockConnectionDataTyp.intDT_type,
            DefaultValue = "0",
            Desc = "Schaltzeit 4: Ein",
            BindingVar = "time4_var_text",
            BindingConnectionVar = "Time4_Connection",
            InIndex = 4,
            IsIn = true,
            Label = "time4"
        };

        /// <summary>
        /// All outputs bind to the same DigiStateIOut name and differ only by InIndex, which is the
        /// selector GetConValue maps to a bit of DigiStateOut.
        /// </summary>
        public umsrBlockConnection State_OutConnection { get; set; } = new umsrBlockConnection {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = "Schaltzustand, 'time1': Ein, 'time2': Aus, 'time3': Ein,'time4' : Aus",
            BindingVar = "DigiStateIOut",
            BindingConnectionVar = "State_OutConnection",
            InIndex = 0,
            IsIn = false,
            Label = "state"
        };

        /// <summary>
        /// Negated outputs set IsNot and CanInSet, and their InIndex is the plain selector plus 16,
        /// here 0 + 16.
        /// </summary>
        public umsrBlockConnection NotState_Connection { get; set; } = new umsrBlockConnection {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = "NICHT  Schaltzustand, 'time1': Ein, 'time2': Aus, 'time3': Ein,'time4' : Aus",
            IsNot = true,
            BindingVar = "DigiStateIOut",
            BindingConnectionVar = "NotState_OutConnection",
            CanInSet = true,
            InIndex = 16,
            IsIn = false,
            Label = "! state"
        };

        /// <summary>
        /// Selector 1 tests mask 0x02 of DigiStateOut.
        /// </summary>
        public umsrBlockConnection Impuls_OutConnection { get; set; } = new umsrBlockConnection {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = "Impuls an 'time1' oder 'time2' oder 'time3' oder 'time4'",
            BindingVar = "DigiStateIOut",
            BindingConnectionVar = "Impuls_OutConnection",
            InIndex = 1,
            IsIn = false,
            Label = "impuls"
        };

        public umsrBlockConnection NotImpuls_Connection { get; set; } = new umsrBlockConnection {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = "NICHT  Impuls an 'time1' oder 'time2' oder 'time3' oder 'time4'",
            IsNot = true,
            BindingVar = "DigiStateIOut",
            BindingConnectionVar = "NotImpuls_OutConnection",
            CanInSet = true,
            InIndex = 17,
            IsIn = false,
            Label = "! impuls"
        };

        /// <summary>
        /// Selectors 2..5 belong to time1..time4 and test masks 0x04, 0x08, 0x10 and 0x20
        /// respectively.
        /// </summary>
        public umsrBlockConnection Impuls_Time1_OutConnection { get; set; } = new umsrBlockConnection {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = "Impuls 'time1'",
            BindingVar = "DigiStateIOut",
            BindingConnectionVar = "Impuls_Time1_OutConnection",
            InIndex = 2,
            IsIn = false,
            Label = "impuls time1"
        };

        public umsrBlockConnection NotImpuls_Time1_Connection { get; set; } = new umsrBlockConnection {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = "NICHT  Impuls 'time1'",
            IsNot = true,
            BindingVar = "DigiStateIOut",
            BindingConnectionVar = "NotImpuls_Time1_OutConnection",
            CanInSet = true,
            InIndex = 18,
            IsIn = false,
            Label = "! impuls time1"
        };

        public umsrBlockConnection Impuls_Time2_OutConnection { get; set; } = new umsrBlockConnection {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = "Impuls 'time2'",
            BindingVar = "DigiStateIOut",
            BindingConnectionVar = "Impuls_Time2_OutConnection",
            InIndex = 3,
            IsIn = false,
            Label = "impuls time2"
        };

        public umsrBlockConnection NotImpuls_Time2_Connection { get; set; } = new umsrBlockConnection {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = "NICHT  Impuls 'time2'",
            IsNot = true,
            BindingVar = "DigiStateIOut",
            BindingConnectionVar = "NotImpuls_Time2_OutConnection",
            CanInSet = true,
            InIndex = 19,
            IsIn = false,
            Label = "! impuls time2"
        };

        public umsrBlockConnection Impuls_Time3_OutConnection { get; set; } = new umsrBlockConnection {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = "Impuls 'time3'",
            BindingVar = "DigiStateIOut",
            BindingConnectionVar = "Impuls_Time3_OutConnection",
            InIndex = 4,
            IsIn = false,
            Label = "impuls time3"
        };

        public umsrBlockConnection NotImpuls_Time3_Connection { get; set; } = new umsrBlockConnection {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = "NICHT  Impuls 'time3'",
            IsNot = true,
            BindingVar = "DigiStateIOut",
            BindingConnectionVar = "NotImpuls_Time3_OutConnection",
            CanInSet = true,
            InIndex = 20,
            IsIn = false,
            Label = "! impuls time3"
        };

        public umsrBlockConnection Impuls_Time4_OutConnection { get; set; } = new umsrBlockConnection {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = "Impuls 'time4'",
            BindingVar = "DigiStateIOut",
            BindingConnectionVar = "Impuls_Time4_OutConnection",
            InIndex = 5,
            IsIn = false,
            Label = "impuls time4"
        };

        public umsrBlockConnection NotImpuls_Time4_Connection { get; set; } = new umsrBlockConnection {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = "NICHT  Impuls 'time4'",
            IsNot = true,
            BindingVar = "DigiStateIOut",
            BindingConnectionVar = "NotImpuls_Time4_OutConnection",
            CanInSet = true,
            InIndex = 21,
            IsIn = false,
            Label = "! impuls time4"
        };


        /// <summary>
        /// Offsets of the times within this block's device area, added to Id * 200 by
        /// WriteInValaue. The setters use the same numbers as literals, so both must change
        /// together.
        /// </summary>
        public int time1_var_memaddr = 68;

        /// <summary>
        /// Each time occupies 4 bytes, so the offsets step by 4 from 68 to 80.
        /// </summary>
        public int time2_var_memaddr = 72;

        public int time3_var_memaddr = 76;

        public int time4_var_memaddr = 80;
    }
}
