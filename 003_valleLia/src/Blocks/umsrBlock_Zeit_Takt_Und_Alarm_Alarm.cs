/*
 * Models the device's Alarm block, which is driven by a 32-bit time value (time1) and an enable
 * bit and reports a state bit and an impulse bit. Every constructor runs SetDefaults, which sets
 * the block's identity and metadata and builds the connection lists, before any bytes are parsed.
 * InitBlockDetails, BlockDataDetailsUpdate and GetBlockDetails read and write the same per-block
 * byte layout. The time1_var setter and WriteInValaue push changes to the device at address Id *
 * 200 plus an offset. Inputs and outputs are reached by selector numbers; output selectors 16 and
 * 17 are the inverted forms of outputs 0 and 1.
 */
using valleLia;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection.Emit;
using System.Threading;
using valleLia.Converter;

namespace valleLia.Blocks
{
    /// <summary>
    /// Each instance stands for one block on a device, and Id picks its 200-byte-wide configuration
    /// region, so block 3 starts at address 600.
    /// </summary>
    public class umsrBlock_Zeit_Takt_Und_Alarm_Alarm : umsrBlock
    {
        #region MEMBERS

        /// <summary>
        /// Input selector 0, stored in bit 0 of DigiStateIn.
        /// </summary>
        public umsrBlockConnection Enable_Connection { get; set; } = new umsrBlockConnection { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = "Zeitschaltuhr an- oder ausschalten", BindingVar = "DigiStateIn_Bit0", BindingConnectionVar = "Enable_Connection", InIndex = 0, IsIn = true, Label = "enable" };
        /// <summary>
        /// Input selector 1, a numeric input stored in _time1_var rather than in DigiStateIn.
        /// </summary>
        public umsrBlockConnection Time1_Connection { get; set; } = new umsrBlockConnection { DataType = BlockConnectionDataTyp.intDT_type, DefaultValue = "0", Desc = "Schaltzeit 1: State Ein", BindingVar = "time1_var_text", BindingConnectionVar = "Time1_Connection", InIndex = 1, IsIn = true, Label = "time1" };
/// <summary>
/// Output selector 0, read from bit 0 of DigiStateOut.
/// </summary>
public umsrBlockConnection State_OutConnection { get; set; } = new umsrBlockConnection { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = "Schaltzustand time1: Ein", BindingVar = "DigiStateIOut", BindingConnectionVar = "State_OutConnection", InIndex = 0, IsIn = false, Label = "state" };
/// <summary>
/// Output selector 16, read from the same bit as state but inverted.
/// </summary>
public umsrBlockConnection NotState_Connection { get; set; } = new umsrBlockConnection { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = "NICHT  Schaltzustand time1: Ein", IsNot = true, BindingVar = "DigiStateIOut", BindingConnectionVar = "NotState_OutConnection", CanInSet = true, InIndex = 16, IsIn = false, Label = "! state" };
/// <summary>
/// Output selector 1, read from bit 1 of DigiStateOut.
/// </summary>
public umsrBlockConnection Impuls_OutConnection { get; set; } = new umsrBlockConnection { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = "Impuls an time1", BindingVar = "DigiStateIOut", BindingConnectionVar = "Impuls_OutConnection", InIndex = 1, IsIn = false, Label = "impuls" };
/// <summary>
/// Output selector 17, the inverse of bit 1.
/// </summary>
public umsrBlockConnection NotImpuls_Connection { get; set; } = new umsrBlockConnection { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = "NICHT  Impuls an time1", IsNot = true, BindingVar = "DigiStateIOut", BindingConnectionVar = "NotImpuls_OutConnection", CanInSet = true, InIndex = 17, IsIn = false, Label = "! impuls" };
/// <summary>
/// Offset of time1 inside the block's configuration region, used by WriteInValaue; the time1_var
/// setter writes to the same offset with a literal 68u.
/// </summary>
public int time1_var_memaddr = 68;
/// <summary>
/// Raw time1 value; InitBlockDetails and BlockDataDetailsUpdate assign it directly, so parsing
/// device data never sends a write back.
/// </summary>
int _time1_var = 0;
#endregion


#region constructor

/// <summary>
/// Id stays at whatever the base constructor leaves, so device addresses are computed from that
/// value.
/// </summary>
public umsrBlock_Zeit_Takt_Und_Alarm_Alarm(umsrSystem.umsrDevice dev) : base(dev)
        {
            SetDefaults();
        }

        /// <summary>
        /// ExtCode is stored after SetDefaults, which has already called InitByExtCode once, so
        /// InitByExtCode runs again with the given code.
        /// </summary>
        public umsrBlock_Zeit_Takt_Und_Alarm_Alarm(umsrSystem.umsrDevice dev, byte id, int ExtCode = 0) : base(dev)
        {
            Id = id;
            SetDefaults();
            MetaInfo.ExtCode = ExtCode;
            InitByExtCode();
        }

        /// <summary>
        /// SetDefaults must come before BlockInit because parsing fills BlockId and ValSel on the
        /// connection objects that SetDefaults' list setup registers.
        /// </summary>
        public umsrBlock_Zeit_Takt_Und_Alarm_Alarm(umsrSystem.umsrDevice dev, byte id, byte[] ba) : base(dev)
        {
            Id = id;
            SetDefaults();
            BlockInit(id, ba);
            InitByExtCode();
        }

        /// <summary>
        /// Resets identity, metadata and state and rebuilds the connection arrays; it does not
        /// touch _time1_var.
        /// </summary>
        public void SetDefaults()
        {
            DataLength = 12;
            BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_ZEIT_TAKT_UND_ALARM;
            BlockName = "Zeit-, Takt- und Alarmfunktionen";
            BlockLabel = "t";
            BlockDesc = "Funktionsgruppe von Zeit-, Takt- und Alarmfunktionen.";
            FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ZEIT_TAKT_UND_ALARM_ALARM;
            Name = "Alarm";
            Desc = "Ausgabe eines Alarms zur angegebenen Zeit time1.";
            Label = "ti";
            SymbolFile = "block_image2/uhr.png";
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
            DigiStateIn = 0;

            // Without this call InConnectionList and OutConnectionList would not hold this block's
            // connections.
            InitConnektionLists();
            InitByExtCode();
        }

        #endregion

        #region INIT

        /// <summary>
        /// Reads 8 bytes from pos: time1 as a 4-byte Int32 in BitConverter's platform byte order,
        /// then BlockId and ValSel for enable, then BlockId and ValSel for time1; starting at pos
        /// 10, pos ends at 18.
        /// </summary>
        public override void InitBlockDetails(byte id, byte[] ba, ref int pos)
        {
            _time1_var = BitConverter.ToInt32(ba, pos);
            pos += 4;
            Enable_Connection.BlockId = ba[pos];
            pos++;
            Enable_Connection.ValSel = ba[pos];
            pos++;
            Time1_Connection.BlockId = ba[pos];
            pos++;
            Time1_Connection.ValSel = ba[pos];
            pos++;
        }



        #endregion

        #region Block/Device Communication

        /// <summary>
        /// Only the 4-byte time1 value is refreshed here, so pos advances by 4 and the connection
        /// bytes are not read.
        /// </summary>
        public override void BlockDataDetailsUpdate(byte[] ba, ref int pos)
        {
            Int32 tmpx;
            tmpx = BitConverter.ToInt32(ba, pos);
            pos += 4;
            // Events are raised only on an actual change, which keeps polling with unchanged data
            // from notifying bindings.
            if (_time1_var != tmpx)
            {
                // The backing field is set directly, so a value read from the device is not
                // written back to it. Both time1_var and time1_var_text are raised here.
                _time1_var = tmpx;
                OnPropertyChanged(new PropertyChangedEventArgs("time1_var"));
                OnPropertyChanged(new PropertyChangedEventArgs("time1_var_text"));
            }
        }

        /// <summary>
        /// Writes the same 8-byte layout that InitBlockDetails reads; ba needs at least pos + 8
        /// bytes or an exception is thrown.
        /// </summary>
        public override void GetBlockDetails(byte id, byte[] ba, ref int pos)
        {
            Byte[] tempba = BitConverter.GetBytes(time1_var);
            Buffer.BlockCopy(tempba, 0, ba, pos, tempba.Length);
            pos += 4;
            ba[pos] = Enable_Connection.BlockId;
            pos++;
            ba[pos] = Enable_Connection.ValSel;
            pos++;
            ba[pos] = Time1_Connection.BlockId;
            pos++;
            ba[pos] = Time1_Connection.ValSel;
            pos++;
        }

        #endregion

        #region GETTER/SETTER

        /// <summary>
        /// Setting an equal value does nothing; otherwise the value is sent to the device first,
        /// for example Id 3 goes to address 668, and then stored and announced.
        /// </summary>
        public Int32 time1_var
        {
            get { return _time1_var; }

            set
            {
                if (_time1_var == value)
                    return;
                // With no device or command channel the value changes only locally.
                if (Device != null && Device.commands != null)
                    Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 68u, 4u, BitConverter.GetBytes(value));
                _time1_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("time1_var"));
                OnPropertyChanged(new PropertyChangedEventArgs("time1_var_text"));
            }
        }

        /// <summary>
        /// Formats time1 through umsrDT.GetTimeText; the empty setter means a binding's writes to
        /// the text are ignored.
        /// </summary>
        public string time1_var_text
        {
            get { return umsrDT.GetTimeText(time1_var); }
            set { }
        }
        #endregion

        #region Connection Select

        /// <summary>
        /// Gives 1 digital and 1 numeric input (time1 is intDT_type) and 4 digital outputs with no
        /// numeric ones; no internal variables are declared.
        /// </summary>
        public void InitConnektionLists()
        {
            List<umsrBlockConnection> inlist = new List<umsrBlockConnection>();
            List<umsrBlockConnection> outlist = new List<umsrBlockConnection>();
            List<umsrInternVarDesc> intervarlist = new List<umsrInternVarDesc>();

            inlist.Add(Enable_Connection);
            inlist.Add(Time1_Connection);

            outlist.Add(State_OutConnection);
            outlist.Add(NotState_Connection);
            outlist.Add(Impuls_OutConnection);
            outlist.Add(NotImpuls_Connection);

            NumericOutConnectionCount = outlist.Where(b => b.DataType != BlockConnectionDataTyp.dig_type).Count();
            NumericInConnectionCout = inlist.Where(b => b.DataType != BlockConnectionDataTyp.dig_type).Count();
            DigitalOutConnectionCount = outlist.Where(b => b.DataType == BlockConnectionDataTyp.dig_type).Count();
            DigitalInConnectionCount = inlist.Where(b => b.DataType == BlockConnectionDataTyp.dig_type).Count();
            // Each connection gets a back reference to this block, which takes over parentblock on
            // every listed connection.
            foreach (umsrBlockConnection con in inlist)
            {
                con.parentblock = this;
            }
            foreach (umsrBlockConnection con in outlist)
            {
                con.parentblock = this;
            }
            InConnectionList = inlist.ToArray();
            OutConnectionList = outlist.ToArray();
            InternVariableList = intervarlist.ToArray();

        }


        /// <summary>
        /// Selector 1 reads as true whenever time1 is non-zero.
        /// </summary>
        public override bool GetInConValue(int valsel, ref bool val)
        {
            switch (valsel)
            {
                case 0:
                    val = (DigiStateIn & 0x0001) == 0 ? false : true;
                    return true;
                case 1:
                    val = time1_var == 0 ? false : true;
                    return true;
                default: return false;
            }
        }

        public override bool GetInConValue(int valsel, ref int val)
        {
            switch (valsel)
            {
                case 0:
                    val = (DigiStateIn & 0x0001) == 0 ? 0 : 1;
                    return true;
                case 1:
                    val = time1_var;
                    return true;
                default: return false;
            }
        }

        /// <summary>
        /// Casting time1 to float loses exactness for values above 2^24.
        /// </summary>
        public override bool GetInConValue(int valsel, ref float val)
        {
            switch (valsel)
            {
                case 0:
                    val = (DigiStateIn & 0x0001) == 0 ? 0.0f : 1.0f;
                    return true;
                case 1:
                    val = time1_var;
                    return true;
                default: return false;
            }
        }

        /// <summary>
        /// Unknown selectors return 0, which cannot be told apart from a real zero.
        /// </summary>
        public override double GetInConValue(int valsel)
        {
            switch (valsel)
            {
                case 0:
                    return (DigiStateIn & 0x0001) == 0 ? 0.0 : 1.0;
                case 1:
                    return time1_var;
                default: return 0;
            }
        }
        
/// <summary>
/// Labels match the output selectors; the negated ones have no space, unlike the connection Label
/// values.
/// </summary>
public override string GetOutLabel(int valsel)
{
    switch (valsel)
{
case 0:return "state";
case 16:return "!state";
case 1:return "impuls";
case 17:return "!impuls";
default: return "";
}
}


public override string GetInLabel(int valsel)
{
    switch (valsel)
{
case 0:return "enable";
case 1:return "time1";
default: return "";
}
}


        /// <summary>
        /// Setting time1 goes through the time1_var property, so a change is also sent to the
        /// device.
        /// </summary>
        public override void SetInConValue(int valsel, bool val)
        {
            switch (valsel)
            {
                // Masking with 0xFFFE clears bit 0 and keeps bits 1 to 15 of DigiStateIn.
                case 0: if (val) DigiStateIn |= 0x0001; else DigiStateIn &= 0xFFFE; break;
                case 1: time1_var = val ? 1 : 0; break;
                default: return;
            }
        }

        public override void SetInConValue(int valsel, int val)
        {
            switch (valsel)
            {
                case 0: if (val != 0) DigiStateIn |= 0x0001; else DigiStateIn &= 0xFFFE; break;
                case 1: time1_var = val; break;
                default: return;
            }
        }

        public override void SetInConValue(int valsel, float val)
        {
            switch (valsel)
            {
                case 0: if (val != 0.0f) DigiStateIn |= 0x0001; else DigiStateIn &= 0xFFFE; break;
                // The cast truncates toward zero, so 12.9 becomes 12 and -0.5 becomes 0.
                case 1: time1_var = (int)val; break;
                default: return;
            }
        }

        /// <summary>
        /// Waits up to 1000 ms for DataUpdateLock and writes nothing when the lock is not obtained;
        /// selector 1 with Id 2 goes to address 468.
        /// </summary>
        public override void WriteInValaue(int valsel)
        {
            if (Monitor.TryEnter(DataUpdateLock, 1000))
            {
                try
                {
                    Byte[] tba = null;
                    int addr = 0;
                    switch (valsel)
                    {
                        // The number of bytes written follows the BitConverter.GetBytes overload
                        // chosen for DigiStateIn's type.
                        case 0: tba = BitConverter.GetBytes(DigiStateIn); addr = DigiStateInAddrOffset; break;
                        case 1: tba = BitConverter.GetBytes(time1_var); addr = time1_var_memaddr; break;
                        // This return happens inside the try, so the finally still releases the
                        // lock.
                        default: return;
                    }
                    if (tba != null && Device != null && Device.commands != null)
                        Device.commands.umsr_BlockSetBlockConfig(Id * 200u + (UInt32)addr, (uint)tba.Length, tba);
                }
                finally
                {
                    Monitor.Exit(DataUpdateLock);
                }
            }
        }


        /// <summary>
        /// Bit 0 gives selectors 0 and 16 and bit 1 gives selectors 1 and 17; the odd ones return
        /// the inverted bit, so DigiStateOut 2 yields state false and impuls true.
        /// </summary>
        public override bool GetConValue(int valsel, ref bool val)
        {
            switch (valsel)
            {
                case 0:
                    val = (DigiStateOut & (1 << 0)) != 0 ? true : false;
                    return true;
                case 16:
                    val = (DigiStateOut & (1 << 0)) == 0 ? true : false;
                    return true;
                case 1:
                    val = (DigiStateOut & (1 << 1)) != 0 ? true : false;
                    return true;
                case 17:
                    val = (DigiStateOut & (1 << 1)) == 0 ? true : false;
                    return true;
                default: return false;
            }
        }

        /// <summary>
        /// Same bit mapping as the bool overload, as 0 or 1.
        /// </summary>
        public override bool GetConValue(int valsel, ref int val)
        {
            switch (valsel)
            {
                case 0:
                    val = (DigiStateOut & (1 << 0)) != 0 ? 1 : 0;
                    return true;
                case 16:
                    val = (DigiStateOut & (1 << 0)) != 0 ? 0 : 1;
                    return true;
                case 1:
                    val = (DigiStateOut & (1 << 1)) != 0 ? 1 : 0;
                    return true;
                case 17:
                    val = (DigiStateOut & (1 << 1)) != 0 ? 0 : 1;
                    return true;
                default: return false;
            }
        }

        /// <summary>
        /// Same bit mapping as the bool overload, as 0.0f or 1.0f.
        /// </summary>
        public override bool GetConValue(int valsel, ref float val)
        {
            switch (valsel)
            {
                case 0:
                    val = (DigiStateOut & (1 << 0)) != 0 ? 1.0f : 0.0f;
                    return true;
                case 16:
                    val = (DigiStateOut & (1 << 0)) != 0 ? 0.0f : 1.0f;
                    return true;
                case 1:
                    val = (DigiStateOut & (1 << 1)) != 0 ? 1.0f : 0.0f;
                    return true;
                case 17:
                    val = (DigiStateOut & (1 << 1)) != 0 ? 0.0f : 1.0f;
                    return true;
                default: return false;
            }
        }
/// <summary>
/// All four outputs are digital; any other selector reports No.
/// </summary>
public override BlockConnectionDataTyp GetOutConnectionDataTyp(int valsel)
{
switch (valsel)
{
case 0: return BlockConnectionDataTyp.dig_type;
case 16: return BlockConnectionDataTyp.dig_type;
case 1: return BlockConnectionDataTyp.dig_type;
case 17: return BlockConnectionDataTyp.dig_type;
default: return BlockConnectionDataTyp.No;
}
}

/// <summary>
/// Selector 16 is reported as digital here although GetInLabel and GetInConValue do not handle it.
/// </summary>
public override BlockConnectionDataTyp GetInConnectionDataTyp(int valsel)
{
switch (valsel)
{
// time1 (selector 1) reports the type its connection is declared with,
// intDT_type.
case 0: return BlockConnectionDataTyp.dig_type;
case 1: return BlockConnectionDataTyp.intDT_type;
case 16: return BlockConnectionDataTyp.dig_type;
default: return BlockConnectionDataTyp.No;
}
}
#endregion
}

}
