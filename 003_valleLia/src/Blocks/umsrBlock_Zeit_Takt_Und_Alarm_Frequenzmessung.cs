/*
 * Models a frequency measurement block on a umsr device with one digital input, bit 0 of
 * DigiStateIn, and one float output, freq_var. InitBlockDetails reads the float and the input's
 * connection bytes from a block record without device writes. BlockDataDetailsUpdate refreshes
 * only the float from live data and raises PropertyChanged on change, and GetBlockDetails writes
 * both back in the same order. Assigning freq_var sends it to the device at Id*200 + 68, while
 * input changes are staged by SetInConValue and sent by WriteInValaue.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Linq;
using norvavan;

namespace valleLia.Blocks
{
    public class umsrBlock_Zeit_Takt_Und_Alarm_Frequenzmessung : umsrBlock
    {
        /// <summary>
        /// Builds a block with default settings only; Id is not assigned here.
        /// </summary>
        public umsrBlock_Zeit_Takt_Und_Alarm_Frequenzmessung(valleLia.umsrSystem.umsrDevice dev) : base(dev)
        {
            SetDefaults();
        }

        /// <summary>
        /// Id is set before SetDefaults; InitByExtCode runs again because the ExtCode stored after
        /// SetDefaults was not visible to the call inside SetDefaults.
        /// </summary>
        public umsrBlock_Zeit_Takt_Und_Alarm_Frequenzmessung(valleLia.umsrSystem.umsrDevice dev, byte id, int ExtCode = 0)
            : base(dev)
        {
            Id = id;
            SetDefaults();
            MetaInfo.ExtCode = ExtCode;
            InitByExtCode();
        }

        /// <summary>
        /// Defaults come first and the base BlockInit then works on ba; InitByExtCode runs last so
        /// it sees the state BlockInit left.
        /// </summary>
        public umsrBlock_Zeit_Takt_Und_Alarm_Frequenzmessung(valleLia.umsrSystem.umsrDevice dev, byte id, byte[] ba)
            : base(dev)
        {
            Id = id;
            SetDefaults();
            BlockInit((byte)id, ba);
            InitByExtCode();

        }

        /// <summary>
        /// Calling this on a live block clears DigiStateIn to 0 locally without sending anything to
        /// the device.
        /// </summary>
        public void SetDefaults()
        {
            // DataLength is the live data from record offset 60: 8 state bytes and the 4-byte
            // float (bytes 60..71). The connection bytes follow it.
            DataLength = 12;
            BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_ZEIT_TAKT_UND_ALARM;
            BlockName = "Zeit-, Takt- und Alarmfunktionen";
            BlockLabel = "t";
            BlockDesc = "Funktionsgruppe von Zeit-, Takt- und Alarmfunktionen.";

            FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ZEIT_TAKT_UND_ALARM_FREQUENZMESSUNG;
            Name = "Frequenzmessung";
            Desc = "Frequenzmessung mit max. Genauigkeit in ms.\n(Für höhere Genauigkeiten müssen die entsprechende Hardwareanschlüsse verwendet werden.)";
            Label = "f?";
            SymbolFile = "block_image2/f_mes.png";
            ValueVataTyp = 1;

            MetaInfo.Format = 2;
            MetaInfo.Name = "Freq";
            MetaInfo.PosX = 0;
            MetaInfo.PosY = 0;
            MetaInfo.ImgAlt = 0;
            MetaInfo.SizeY = 100;
            MetaInfo.Category = "";
            MetaInfo.Unit = "Hz";
            MetaInfo.Setting = (UInt16)0xffff;

            Param = 0;
            DigiStateIn = 0;

            //init konnections:
            InitConnektionLists();

            InitByExtCode();
        }


        /// <summary>
        /// Reads the 4-byte float and then Signal's BlockId and ValSel, advancing pos by 6, e.g.
        /// from 100 to 106. The backing field is set directly, so no device write or
        /// PropertyChanged happens while loading.
        /// </summary>
        public override void InitBlockDetails(byte id, byte[] ba, ref int pos)
        {
            _freq_var = BitConverter.ToSingle(ba, pos);
            pos += 4;
            Signal_Connection.BlockId = ba[pos];
            pos += 1;
            Signal_Connection.ValSel = ba[pos];
            pos += 1;
        }

        /// <summary>
        /// Refreshes only the float (pos advances by 4), not the connection bytes. PropertyChanged
        /// fires only when the new value differs, and nothing is written back to the device.
        /// </summary>
        public override void BlockDataDetailsUpdate(byte[] ba, ref int pos)
        {
            float temp = 0;
            temp = BitConverter.ToSingle(ba, pos);
            pos += 4;
            if (_freq_var != temp)
            {

                _freq_var = temp;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("freq_var"));

            }

        }


        /// <summary>
        /// Inverse of InitBlockDetails in the same order; ba needs 6 free bytes from pos, otherwise
        /// Buffer.BlockCopy or the indexer throws.
        /// </summary>
        public override void GetBlockDetails(byte id, byte[] ba, ref int pos)
        {
            byte[] bytes = BitConverter.GetBytes(freq_var);
            Buffer.BlockCopy(bytes, 0, ba, pos, bytes.Length);
            pos += 4;
            ba[pos] = Signal_Connection.BlockId;
            pos += 1;
            ba[pos] = Signal_Connection.ValSel;
            pos += 1;

        }


        //Properties

        public umsrBlockConnection Signal_Connection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = "Eingangssignalwert", RisingEdgeIn = true, BindingVar = "DigiStateIn_Bit0", BindingConnectionVar = "Signal_Connection", InIndex = 0, IsIn = true, Label = "signal" };
        /// <summary>
        /// InIndex 32 is the selector the output methods switch on; BindingVar names freq_var as
        /// the property it exposes.
        /// </summary>
        public umsrBlockConnection Freq_OutConnection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.float_type, DefaultValue = "0", BindingConnectionVar = "Freq_OutConnection", Desc = "Frequenz", BindingVar = "freq_var", InIndex = 32, IsIn = true, Label="freq" };

        /// <summary>
        /// Offset of freq_var inside the block's Id*200 address range, the same 68 the setter uses;
        /// for Id 2 the address is 2*200+68 = 468.
        /// </summary>
        public int freq_var_memaddr = 68;
        private float _freq_var;
        public float freq_var
        {
            get
            {
                return _freq_var;
            }
            set
            {

                // An unchanged value returns early, so nothing is sent and no event is raised. The
                // device write happens first and only when Device and its commands exist. If that
                // call throws, the field keeps its old value.
                if (_freq_var == value)
                    return;
                if (Device != null && Device.commands != null)
                    Device.commands.umsr_BlockSetBlockConfig(((uint)Id) * 200 + 68, 4, BitConverter.GetBytes((float)value));

                _freq_var = value;

                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("freq_var"));
            }

        }




        /// <summary>
        /// Rebuilds the arrays from the two connection instances and sets their parentblock. The
        /// counts come to 1 digital input, 0 numeric inputs, 1 numeric output (float_type is not
        /// dig_type) and 0 digital outputs. InternVariableList becomes an empty array.
        /// </summary>
        public void InitConnektionLists()
        {
            List<umsrBlockConnection> inlist = new List<umsrBlockConnection>();
            List<umsrBlockConnection> outlist = new List<umsrBlockConnection>();
            List<umsrInternVarDesc> ivlist = new List<umsrInternVarDesc>();

            inlist.Add(Signal_Connection);

            outlist.Add(Freq_OutConnection);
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
        /// Reads bit 0 of the local DigiStateIn; any other selector returns false and leaves val
        /// unchanged.
        /// </summary>
        public override bool GetInConValue(int valsel, ref bool val)
        {
            switch (valsel)
            {
                case 0: //Signal
                    val = ((DigiStateIn & 0x0001) != 0);
                    return true;

                default:
                    return false;

            }





        }

        public override bool GetInConValue(int valsel, ref int val)
        {
            switch (valsel)
            {
                case 0: //Signal
                    val = (((DigiStateIn & 0x0001) != 0) ? 1 : 0);
                    return true;

                default:
                    return false;
            }
        }


        public override bool GetInConValue(int valsel, ref float val)
        {
            switch (valsel)
            {
                case 0: //Signal
                    val = ((DigiStateIn & 0x0001) != 0) ? 1.0f : 0.0f;
                    return true;

                default:
                    return false;

            }
        }

        /// <summary>
        /// Returns 0 both for a clear bit and for an unknown selector.
        /// </summary>
        public override double GetInConValue(int valsel)
        {
            switch (valsel)
            {
                case 0: //Signal
                    if ((DigiStateIn & 0x0001) != 0)
                        return 1;
                    else
                        return 0;

                default:
                    break;
            }
            return 0;
        }




        /// <summary>
        /// Only selector 32 has a label; others give an empty string.
        /// </summary>
        public override string GetOutLabel(int valsel)
        {
            switch (valsel)
            {
                case 32: //freq
                    return "freq";
                default:
                    break;
            }

            return "";
        }

        public override string GetInLabel(int valsel)
        {
            switch (valsel)
            {
                case 0: //Eingangssignal
                    return "signal";

                default:
                    break;
            }

            return "";
        }


        /// <summary>
        /// Changes only the local DigiStateIn; WriteInValaue must follow to send it. Clearing ANDs
        /// with 0xfffe so any other bits survive.
        /// </summary>
        public override void SetInConValue(int valsel, bool val)
        {
            switch (valsel)
            {
                case 0: //Signal
                    if (val)
                        DigiStateIn |= 0x0001;
                    else
                        DigiStateIn &= 0xfffe;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Any nonzero int sets the bit, and 0 clears it.
        /// </summary>
        public override void SetInConValue(int valsel, int val)
        {
            switch (valsel)
            {
                case 0: //Signal
                    if (val != 0)
                        DigiStateIn |= 0x0001;
                    else
                        DigiStateIn &= 0xfffe;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Any nonzero float sets the bit, including NaN, since NaN != 0 is true.
        /// </summary>
        public override void SetInConValue(int valsel, float val)
        {
            switch (valsel)
            {
                case 0: //Signal
                    if (val != 0)
                        DigiStateIn |= 0x0001;
                    else
                        DigiStateIn &= 0xfffe;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Sends the whole DigiStateIn word to Id*200 + DigiStateInAddrOffset after waiting up to
        /// 1000 ms for DataUpdateLock. If the lock is not obtained or the selector is not 0,
        /// nothing is sent.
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
                    case 0: //Signal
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
                System.Threading.Monitor.Exit(DataUpdateLock);
            }
        }


        /// <summary>
        /// True for any nonzero frequency, e.g. 0.5 gives true.
        /// </summary>
        public override bool GetConValue(int valsel, ref bool val)
        {

            switch (valsel)
            {
                case 32: //Frequenzzahl
                    val = (freq_var != 0);
                    return true;

                default:
                    return false;
            }


        }

        /// <summary>
        /// The cast truncates toward zero, so 49.9 Hz becomes 49 and 0.7 Hz becomes 0.
        /// </summary>
        public override bool GetConValue(int valsel, ref int val)
        {
            switch (valsel)
            {
                case 32: //Frequenzzahl
                    val = ((int)freq_var);
                    return true;

                default:
                    return false;
            }

        }

        public override bool GetConValue(int valsel, ref float val)
        {
            switch (valsel)
            {
                case 32: //Frequenzzahl
                    val = ((float)freq_var);
                    return true;

                default:
                    return false;
            }

        }


        public override BlockConnectionDataTyp GetOutConnectionDataTyp(int valsel)
        {
            switch (valsel)
            {
                case 32: //Frequenzzahl
                    return BlockConnectionDataTyp.float_type;

                default:
                    return BlockConnectionDataTyp.No;
            }
        }

        /// <summary>
        /// Selector 16 is reported as digital like 0, though the value getters and setters here
        /// handle only 0.
        /// </summary>
        public override BlockConnectionDataTyp GetInConnectionDataTyp(int valsel)
        {

            switch (valsel)
            {
                case 0: //Eingangssignal
                    return BlockConnectionDataTyp.dig_type;
                case 16: //Eingangssignal
                    return BlockConnectionDataTyp.dig_type;
                default:
                    return BlockConnectionDataTyp.No;
            }

        }



        /// <summary>
        /// Rounds to MetaInfo.Format decimal places, 2 by default, so 49.876 Hz shows as 49.88.
        /// Math.Round rounds midpoints to even and throws if Format is outside 0..15.
        /// </summary>
        public override string GetBlockValueText()
        {
            return (Math.Round((double)freq_var, MetaInfo.Format)).ToString();
        }



    }
}
