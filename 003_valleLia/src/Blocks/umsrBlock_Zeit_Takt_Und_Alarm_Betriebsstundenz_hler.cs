/*
 * Models an operating-hours counter block on a umsr device: it mirrors five Int32 counters, two
 * digital inputs packed into DigiStateIn, and two integer outputs. InitBlockDetails reads one
 * shared byte layout from a block record without touching the device. BlockDataDetailsUpdate
 * rereads only the five counters from live data and raises PropertyChanged for each one that
 * changed. GetBlockDetails writes counters and connection bytes back in the same order. Property
 * setters push single counters to the device at Id*200 plus a fixed offset, while input changes
 * are staged in DigiStateIn by SetInConValue and only sent by WriteInValaue.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Linq;
using norvavan;

namespace valleLia.Blocks
{
    public class umsrBlock_Zeit_Takt_Und_Alarm_Betriebsstundenzähler : umsrBlock
    {
        /// <summary>
        /// Builds a block with default settings only; Id is not assigned here, so it keeps whatever
        /// the base constructor left.
        /// </summary>
        public umsrBlock_Zeit_Takt_Und_Alarm_Betriebsstundenzähler(valleLia.umsrSystem.umsrDevice dev) : base(dev)
        {
            SetDefaults();
        }

        /// <summary>
        /// Id is set before SetDefaults so it is in place during that call; InitByExtCode runs a
        /// second time because the ExtCode assigned after SetDefaults is not yet visible to the
        /// call made inside SetDefaults.
        /// </summary>
        public umsrBlock_Zeit_Takt_Und_Alarm_Betriebsstundenzähler(valleLia.umsrSystem.umsrDevice dev, byte id, int ExtCode = 0)
            : base(dev)
        {
            Id = id;
            SetDefaults();
            MetaInfo.ExtCode = ExtCode;
            InitByExtCode();
        }

        /// <summary>
        /// Defaults are applied first and the base BlockInit then works on ba, so whatever it reads
        /// replaces the defaults; InitByExtCode runs again afterwards so it sees the state
        /// BlockInit left.
        /// </summary>
        public umsrBlock_Zeit_Takt_Und_Alarm_Betriebsstundenzähler(valleLia.umsrSystem.umsrDevice dev, byte id, byte[] ba)
            : base(dev)
        {
            Id = id;
            SetDefaults();
            BlockInit((byte)id, ba);
            InitByExtCode();

        }

        /// <summary>
        /// Calling this on a live block clears DigiStateIn to 0 and rebuilds the connection arrays
        /// locally without sending anything to the device.
        /// </summary>
        public void SetDefaults()
        {
            // DataLength is the live data from record offset 60: 8 state bytes and the five
            // Int32 values (bytes 60..87). The connection bytes follow it.
            DataLength = 28;
            BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_ZEIT_TAKT_UND_ALARM;
            BlockName = "Zeit-, Takt- und Alarmfunktionen";
            BlockLabel = "t";
            BlockDesc = "Funktionsgruppe von Zeit-, Takt- und Alarmfunktionen.";

            FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ZEIT_TAKT_UND_ALARM_BETRIEBSSTUNDENZAEHLER;
            Name = "Betriebsstundenzähler";
            Desc = "Messen einer Signallaufzeit in Sekunden. \ndurchschnittlich Max 2.147.483.648 s = 596.523 h = 24.855 d = 65 J";
            Label = "h?";
            SymbolFile = "block_image2/betriebsstunden.png";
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

            Param = 0;
            DigiStateIn = 0;

            //init konnections:
            InitConnektionLists();

            InitByExtCode();
        }


        /// <summary>
        /// Reads the detail section at pos and advances pos by 24. It reads five Int32 counters (20
        /// bytes) in the order akt, time, temp, temp_sec, pre_time, then BlockId and ValSel of In
        /// and of Reset. Backing fields are assigned directly, so loading neither writes to the
        /// device nor raises PropertyChanged. Example: entering at pos 100 leaves pos at 124.
        /// </summary>
        public override void InitBlockDetails(byte id, byte[] ba, ref int pos)
        {
            _akt_var = BitConverter.ToInt32(ba, pos);
            pos += 4;
            _time_var = BitConverter.ToInt32(ba, pos);
            pos += 4;
            _temp_var = BitConverter.ToInt32(ba, pos);
            pos += 4;
            _temp_sec_var = BitConverter.ToInt32(ba, pos);
            pos += 4;
            _pre_time_var = BitConverter.ToInt32(ba, pos);
            pos += 4;
            // Connection bytes follow the counters, In before Reset; this order must match
            // GetBlockDetails or the connections come back swapped.
            In_Connection.BlockId = ba[pos];
            pos += 1;
            In_Connection.ValSel = ba[pos];
            pos += 1;
            Reset_Connection.BlockId = ba[pos];
            pos += 1;
            Reset_Connection.ValSel = ba[pos];
            pos += 1;
        }

        /// <summary>
        /// Refreshes only the five counters (pos advances by 20), not the connection bytes. Each
        /// value is compared with its cached field and PropertyChanged is raised only when it
        /// differs. The fields are set directly, so unlike the property setters nothing is written
        /// back to the device.
        /// </summary>
        public override void BlockDataDetailsUpdate(byte[] ba, ref int pos)
        {
            int temp = 0;
            temp = BitConverter.ToInt32(ba, pos);
            pos += 4;
            if (_akt_var != temp)
            {

                _akt_var = temp;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("akt_var"));

            }
            temp = BitConverter.ToInt32(ba, pos);
            pos += 4;
            if (_time_var != temp)
            {

                _time_var = temp;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("time_var"));

            }
            temp = BitConverter.ToInt32(ba, pos);
            pos += 4;
            if (_temp_var != temp)
            {

                _temp_var = temp;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("temp_var"));

            }
            temp = BitConverter.ToInt32(ba, pos);
            pos += 4;
            if (_temp_sec_var != temp)
            {

                _temp_sec_var = temp;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("temp_sec_var"));

            }
            temp = BitConverter.ToInt32(ba, pos);
            pos += 4;
            if (_pre_time_var != temp)
            {

                _pre_time_var = temp;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("pre_time_var"));

            }

        }


        /// <summary>
        /// Inverse of InitBlockDetails: writes the five counters through their getters, then the
        /// four connection bytes, advancing pos by 24. ba needs 24 free bytes from pos, otherwise
        /// Buffer.BlockCopy or the indexer throws.
        /// </summary>
        public override void GetBlockDetails(byte id, byte[] ba, ref int pos)
        {
            byte[] bytes = BitConverter.GetBytes(akt_var);
            Buffer.BlockCopy(bytes, 0, ba, pos, bytes.Length);
            pos += 4;
            bytes = BitConverter.GetBytes(time_var);
            Buffer.BlockCopy(bytes, 0, ba, pos, bytes.Length);
            pos += 4;
            bytes = BitConverter.GetBytes(temp_var);
            Buffer.BlockCopy(bytes, 0, ba, pos, bytes.Length);
            pos += 4;
            bytes = BitConverter.GetBytes(temp_sec_var);
            Buffer.BlockCopy(bytes, 0, ba, pos, bytes.Length);
            pos += 4;
            bytes = BitConverter.GetBytes(pre_time_var);
            Buffer.BlockCopy(bytes, 0, ba, pos, bytes.Length);
            pos += 4;
            ba[pos] = In_Connection.BlockId;
            pos += 1;
            ba[pos] = In_Connection.ValSel;
            pos += 1;
            ba[pos] = Reset_Connection.BlockId;
            pos += 1;
            ba[pos] = Reset_Connection.ValSel;
            pos += 1;

        }


        //Properties

        public umsrBlockConnection In_Connection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = "Eingangssignal", BindingVar = "DigiStateIn_Bit0", BindingConnectionVar = "In_Connection", InIndex = 0, IsIn = true, Label = "in" };
        /// <summary>
        /// BindingVar DigiStateIn_Bit1 ties Reset to bit 1 (mask 0x0002) of DigiStateIn, as In uses
        /// bit 0; InIndex 1 is the selector the input overloads switch on for it.
        /// </summary>
        public umsrBlockConnection Reset_Connection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = "Auf 0 zurücksetzen.", BindingVar = "DigiStateIn_Bit1", BindingConnectionVar = "Reset_Connection", InIndex = 1, IsIn = true, Label = "reset" };
        /// <summary>
        /// Output InIndex values 32 and 33 are the selectors GetConValue, GetOutLabel and
        /// GetOutConnectionDataTyp switch on, and BindingVar names the property each output
        /// exposes.
        /// </summary>
        public umsrBlockConnection Akt_OutConnection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.int_type, DefaultValue = "0", BindingConnectionVar = "Akt_OutConnection", Desc = "Zeit seit dem letzten Einschalten in s", BindingVar = "akt_var", InIndex = 32, IsIn = true, Label = "akt" };
        public umsrBlockConnection Time_OutConnection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.int_type, DefaultValue = "0", BindingConnectionVar = "Time_OutConnection", Desc = "Gesamtzeit in s", BindingVar = "time_var", InIndex = 33, IsIn = true, Label = "time" };

        /// <summary>
        /// Offset of akt_var inside the block's Id*200 address range; the setter writes to the same
        /// offset 68, so for Id 3 the device address is 3*200+68 = 668.
        /// </summary>
        public int akt_var_memaddr = 68;
        private int _akt_var;
        public int akt_var
        {
            get
            {
                return _akt_var;
            }
            set
            {

                // Assigning the current value returns here, so it sends nothing and raises no
                // event. Otherwise the value goes to the device first, and only when Device and
                // its commands exist, so a detached block just updates locally. The field and the
                // notification follow. If the device call throws, the field keeps its old value.
                if (_akt_var == value)
                    return;
                if (Device != null && Device.commands != null)
                    Device.commands.umsr_BlockSetBlockConfig(((uint)Id) * 200 + 68, 4, BitConverter.GetBytes((int)value));

                _akt_var = value;

                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("akt_var"));
            }

        }

        /// <summary>
        /// Each counter is 4 bytes wide, so the five offsets 68, 72, 76, 80, 84 cover bytes 68..87
        /// without gaps.
        /// </summary>
        public int time_var_memaddr = 72;
        private int _time_var;
        public int time_var
        {
            get
            {
                return _time_var;
            }
            set
            {

                if (_time_var == value)
                    return;
                // Same pattern as akt_var: 4 bytes are written at Id*200+72 before the field is
                // stored and the event raised.
                if (Device != null && Device.commands != null)
                    Device.commands.umsr_BlockSetBlockConfig(((uint)Id) * 200 + 72, 4, BitConverter.GetBytes((int)value));

                _time_var = value;

                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("time_var"));
            }

        }

        public int temp_var_memaddr = 76;
        private int _temp_var;
        public int temp_var
        {
            get
            {
                return _temp_var;
            }
            set
            {

                if (_temp_var == value)
                    return;
                // The write goes to Id*200+76, the slot that InitBlockDetails and GetBlockDetails
                // handle third.
                if (Device != null && Device.commands != null)
                    Device.commands.umsr_BlockSetBlockConfig(((uint)Id) * 200 + 76, 4, BitConverter.GetBytes((int)value));

                _temp_var = value;

                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("temp_var"));
            }

        }

        public int temp_sec_var_memaddr = 80;
        private int _temp_sec_var;
        public int temp_sec_var
        {
            get
            {
                return _temp_sec_var;
            }
            set
            {

                if (_temp_sec_var == value)
                    return;
                // The write goes to Id*200+80, the fourth counter slot.
                if (Device != null && Device.commands != null)
                    Device.commands.umsr_BlockSetBlockConfig(((uint)Id) * 200 + 80, 4, BitConverter.GetBytes((int)value));

                _temp_sec_var = value;

                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("temp_sec_var"));
            }

        }

        public int pre_time_var_memaddr = 84;
        private int _pre_time_var;
        public int pre_time_var
        {
            get
            {
                return _pre_time_var;
            }
            set
            {

                if (_pre_time_var == value)
                    return;
                // The write goes to Id*200+84, the last counter slot, ending at byte 87.
                if (Device != null && Device.commands != null)
                    Device.commands.umsr_BlockSetBlockConfig(((uint)Id) * 200 + 84, 4, BitConverter.GetBytes((int)value));

                _pre_time_var = value;

                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("pre_time_var"));
            }

        }




        /// <summary>
        /// Rebuilds the connection arrays from the existing connection instances and points each
        /// one's parentblock at this block. The counts follow from the data types: 2 digital
        /// inputs, 0 numeric inputs, 2 numeric outputs (int_type is not dig_type), 0 digital
        /// outputs. No internal variables are declared, so InternVariableList becomes an empty
        /// array.
        /// </summary>
        public void InitConnektionLists()
        {
            List<umsrBlockConnection> inlist = new List<umsrBlockConnection>();
            List<umsrBlockConnection> outlist = new List<umsrBlockConnection>();
            List<umsrInternVarDesc> ivlist = new List<umsrInternVarDesc>();

            inlist.Add(In_Connection);
            inlist.Add(Reset_Connection);

            outlist.Add(Akt_OutConnection);
            outlist.Add(Time_OutConnection);
            NumericOutConnectionCount = outlist.Where(b => b.DataType != BlockConnectionDataTyp.dig_type).Count();
            NumericInConnectionCout = inlist.Where(b => b.DataType != BlockConnectionDataTyp.dig_type).Count();
            DigitalOutConnectionCount = outlist.Where(b => b.DataType == BlockConnectionDataTyp.dig_type).Count();
            DigitalInConnectionCount = inlist.Where(b => b.DataType == BlockConnectionDataTyp.dig_type).Count();

            foreach (var conitem in inlist)
            {
                conitem.parentblock = this;
            }
            foreach (var conitem in outlist)
            {
                conitem.parentblock = this;
            }


            InConnectionList = inlist.ToArray();
            OutConnectionList = outlist.ToArray();
            InternVariableList = ivlist.ToArray();


        }



        /// <summary>
        /// Reads the local DigiStateIn copy, not the device: selector 0 is bit 0 and selector 1 is
        /// bit 1. Any other selector returns false and leaves val unchanged. Example: DigiStateIn
        /// 0x0002 gives In false and Reset true.
        /// </summary>
        public override bool GetInConValue(int valsel, ref bool val)
        {
            switch (valsel)
            {
                case 0: //In
                    val = ((DigiStateIn & 0x0001) != 0);
                    return true;
                case 1: //Reset
                    val = ((DigiStateIn & 0x0002) != 0);
                    return true;

                default:
                    return false;

            }





        }

        /// <summary>
        /// Integer form of the same bits: 1 when set, 0 when clear.
        /// </summary>
        public override bool GetInConValue(int valsel, ref int val)
        {
            switch (valsel)
            {
                case 0: //In
                    val = (((DigiStateIn & 0x0001) != 0) ? 1 : 0);
                    return true;
                case 1: //Reset
                    val = (((DigiStateIn & 0x0002) != 0) ? 1 : 0);
                    return true;

                default:
                    return false;
            }
        }


        public override bool GetInConValue(int valsel, ref float val)
        {
            switch (valsel)
            {
                case 0: //In
                    val = ((DigiStateIn & 0x0001) != 0) ? 1.0f : 0.0f;
                    return true;
                case 1: //Reset
                    val = ((DigiStateIn & 0x0002) != 0) ? 1.0f : 0.0f;
                    return true;

                default:
                    return false;

            }
        }

        /// <summary>
        /// Unlike the ref overloads this one cannot report an unknown selector: it returns 0, the
        /// same as a clear bit.
        /// </summary>
        public override double GetInConValue(int valsel)
        {
            switch (valsel)
            {
                case 0: //In
                    if ((DigiStateIn & 0x0001) != 0)
                        return 1;
                    else
                        return 0;

                case 1: //Reset
                    if ((DigiStateIn & 0x0002) != 0)
                        return 1;
                    else
                        return 0;

                default:
                    break;
            }
            return 0;
        }




        /// <summary>
        /// Labels match the Label of the output connections; any other selector gives an empty
        /// string.
        /// </summary>
        public override string GetOutLabel(int valsel)
        {
            switch (valsel)
            {
                case 32: //akt
                    return "akt";
                case 33: //time
                    return "time";
                default:
                    break;
            }

            return "";
        }

        /// <summary>
        /// Labels match the Label of In_Connection and Reset_Connection; other selectors give an
        /// empty string.
        /// </summary>
        public override string GetInLabel(int valsel)
        {
            switch (valsel)
            {
                case 0: //In
                    return "in";
                case 1: //Reset
                    return "reset";

                default:
                    break;
            }

            return "";
        }


        /// <summary>
        /// Changes only the local DigiStateIn; WriteInValaue must be called to send it. Setting ORs
        /// the bit in, and clearing ANDs with a mask that keeps every other bit: with DigiStateIn
        /// 0x0003, clearing In via 0xfffe leaves 0x0002.
        /// </summary>
        public override void SetInConValue(int valsel, bool val)
        {
            switch (valsel)
            {
                case 0: //In
                    if (val)
                        DigiStateIn |= 0x0001;
                    else
                        DigiStateIn &= 0xfffe;
                    break;
                case 1:
                    if (val)
                        DigiStateIn |= 0x0002;
                    else
                        DigiStateIn &= 0xfffd;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Any nonzero int counts as set, e.g. 5 sets the bit and only 0 clears it.
        /// </summary>
        public override void SetInConValue(int valsel, int val)
        {
            switch (valsel)
            {
                case 0: //In
                    if (val != 0)
                        DigiStateIn |= 0x0001;
                    else
                        DigiStateIn &= 0xfffe;
                    break;
                case 1:
                    if (val != 0)
                        DigiStateIn |= 0x0002;
                    else
                        DigiStateIn &= 0xfffd;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Any nonzero float counts as set, including negative values and NaN, because NaN != 0 is
        /// true.
        /// </summary>
        public override void SetInConValue(int valsel, float val)
        {
            switch (valsel)
            {
                case 0: //In
                    if (val != 0)
                        DigiStateIn |= 0x0001;
                    else
                        DigiStateIn &= 0xfffe;
                    break;
                case 1:
                    if (val != 0)
                        DigiStateIn |= 0x0002;
                    else
                        DigiStateIn &= 0xfffd;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Sends the whole DigiStateIn word to Id*200 + DigiStateInAddrOffset. Selectors 0 and 1
        /// send the same bytes because both inputs live in that word, so one call carries pending
        /// changes to both. It waits up to 1000 ms for DataUpdateLock and returns without sending
        /// if the lock is not obtained. An unknown selector leaves bytes null, so nothing is sent.
        /// </summary>
        public override void WriteInValaue(int valsel)
        {

            if (!System.Threading.Monitor.TryEnter(DataUpdateLock, 1000))
                return;
            try
            {
                byte[] bytes = null;
                int addr_offset = 0;

                switch (valsel)
                {
                    case 0: //In
                        bytes = BitConverter.GetBytes(DigiStateIn);
                        addr_offset = DigiStateInAddrOffset;
                        break;
                    case 1: //Reset
                        bytes = BitConverter.GetBytes(DigiStateIn);
                        addr_offset = DigiStateInAddrOffset;
                        break;

                    default:
                        break;
                }

                if (bytes != null)
                    Device.commands.umsr_BlockSetBlockConfig(((uint)Id) * 200 + ((uint)addr_offset), (uint)bytes.Length, bytes);
            }
            finally
            {
                // Exit is reached only after TryEnter succeeded, since the failed case returns
                // before the try block.
                System.Threading.Monitor.Exit(DataUpdateLock);
            }
        }


        /// <summary>
        /// Outputs come from the cached counters, selector 32 from akt_var and 33 from time_var.
        /// The bool form is true for any nonzero count, e.g. time_var 3600 gives true.
        /// </summary>
        public override bool GetConValue(int valsel, ref bool val)
        {

            switch (valsel)
            {
                case 32: //akt
                    val = (akt_var != 0);
                    return true;
                case 33: //time
                    val = (time_var != 0);
                    return true;

                default:
                    return false;
            }


        }

        public override bool GetConValue(int valsel, ref int val)
        {
            switch (valsel)
            {
                case 32: //akt
                    val = ((int)akt_var);
                    return true;
                case 33: //time
                    val = ((int)time_var);
                    return true;

                default:
                    return false;
            }

        }

        /// <summary>
        /// The int-to-float conversion is exact only up to 16,777,216; a larger count such as
        /// 16,777,217 comes out as 16,777,216.
        /// </summary>
        public override bool GetConValue(int valsel, ref float val)
        {
            switch (valsel)
            {
                case 32: //akt
                    val = ((float)akt_var);
                    return true;
                case 33: //time
                    val = ((float)time_var);
                    return true;

                default:
                    return false;
            }

        }


        /// <summary>
        /// Both outputs are integers; unknown selectors give No.
        /// </summary>
        public override BlockConnectionDataTyp GetOutConnectionDataTyp(int valsel)
        {
            switch (valsel)
            {
                case 32: //akt
                    return BlockConnectionDataTyp.int_type;
                case 33: //time
                    return BlockConnectionDataTyp.int_type;

                default:
                    return BlockConnectionDataTyp.No;
            }
        }

        /// <summary>
        /// Selectors 16 and 17 are reported as digital just like 0 and 1, though the value getters
        /// and setters here handle only 0 and 1.
        /// </summary>
        public override BlockConnectionDataTyp GetInConnectionDataTyp(int valsel)
        {

            switch (valsel)
            {
                case 0: //In
                    return BlockConnectionDataTyp.dig_type;
                case 16:
                    return BlockConnectionDataTyp.dig_type;
                case 1: //Reset
                    return BlockConnectionDataTyp.dig_type;
                case 17:
                    return BlockConnectionDataTyp.dig_type;
                default:
                    return BlockConnectionDataTyp.No;
            }

        }



        /// <summary>
        /// The displayed block value is the total time count time_var in plain decimal, e.g. 7200.
        /// </summary>
        public override string GetBlockValueText()
        {
            return (time_var).ToString();
        }



    }
}
