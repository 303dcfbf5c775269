/*
 * Models one symmetric clock-generator block of a device as three input connections (enable,
 * reset, timeset) and three output connections (out, inverted out, remaining time), each addressed
 * by a selector number. The constructors fill defaults and build the connection arrays, then
 * optionally load the block's configuration from a byte record. InitBlockDetails and
 * GetBlockDetails read and write that record in the same field order, and BlockDataDetailsUpdate
 * refreshes the two Int32 values from later live data. The timeset_var and restzeit_var setters
 * and WriteInValaue send changed values to device memory at Id * 200 plus a fixed offset. The
 * Get/Set connection methods map each selector onto bits of DigiStateIn or DigiStateOut or onto
 * the two Int32 values.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using valleLia.umsrSystem;



namespace valleLia.Blocks
{
    public class umsrBlock_Zeit_Takt_Und_Alarm_Sym_Taktgeber :umsrBlock
    {




        /// <summary>
        /// Input selector 0: bit 0 of DigiStateIn, read and written by the valsel 0 cases of the
        /// GetInConValue and SetInConValue overloads.
        /// </summary>
        public umsrBlockConnection Enable_Connection { get; set; } =
        new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = "Taktgeber ein- oder ausschalten",
            BindingVar = "DigiStateIn_Bit0",
            BindingConnectionVar = "Enable_Connection",
            InIndex = 0,
            IsIn = true,
            Label = "enable"
        };

        /// <summary>
        /// Input selector 1: bit 1 of DigiStateIn; the SetInConValue overloads clear it with the
        /// mask 0xFFFD.
        /// </summary>
        public umsrBlockConnection Reset_Connection { get; set; } =
        new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = "Zeit zurücksetzen",
            BindingVar = "DigiStateIn_Bit1",
            BindingConnectionVar = "Reset_Connection",

            InIndex = 1,
            IsIn = true,
            Label = "reset"
        };

        /// <summary>
        /// Numeric input selector 2, backed by timeset_var; its DefaultValue "100" is the same as
        /// the initial value of _timeset_var.
        /// </summary>
        public umsrBlockConnection Timeset_Connection { get; set; } =
        new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.int_type,
            DefaultValue = "100",
            Desc = "Ein- bzw. Auszeit in ms ",
            BindingVar = "timeset_var",
            BindingConnectionVar = "Timeset_Connection",

            InIndex = 2,
            IsIn = true,
            Label = "timeset"
        };

        /// <summary>
        /// Output selector 0, read by GetConValue as bit 0 of DigiStateOut.
        /// </summary>
        public umsrBlockConnection Out_OutConnection { get; set; } =
        new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = "Ausgangswert",
            BindingVar = "DigiStateIOut",
            BindingConnectionVar = "Out_OutConnection",
            InIndex = 0,
            IsIn = false,
            Label = "out"
        };

        /// <summary>
        /// Output selector 16 reads the same bit as selector 0 but inverted, which is why it shares
        /// BindingVar with Out_OutConnection and sets IsNot. InIndex must stay 16 to match the case
        /// labels in GetConValue, GetOutLabel and GetOutConnectionDataTyp.
        /// </summary>
        public umsrBlockConnection NotOut_Connection { get; set; } =
        new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = "NICHT  Ausgangswert",
            IsNot = true,
            BindingVar = "DigiStateIOut",
            BindingConnectionVar = "NotOut_OutConnection",
            CanInSet = true,
            InIndex = 16,
            IsIn = false,
            Label = "! out"
        };

        /// <summary>
        /// Numeric output selector 33, backed by restzeit_var; GetConValue, GetOutLabel and
        /// GetOutConnectionDataTyp all switch on the same number 33.
        /// </summary>
        public umsrBlockConnection Restzeit_OutConnection { get; set; } =
        new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.int_type,
            DefaultValue = "0",
            BindingConnectionVar = "Restzeit_OutConnection",
            Desc = "Restzeit bis zum nächsten Toggeln",
            BindingVar = "restzeit_var",

            InIndex = 33,
            IsIn = false,
            Label = "restzeit"
        };





        #region Daten des Bausteins
        /// <summary>
        /// Local copy of the timeset value; it starts at 100, the same as the connection default,
        /// until a record or live update overwrites it.
        /// </summary>
        private int _timeset_var = 100;
        /// <summary>
        /// Offset of timeset within the block's memory window, used by WriteInValaue; the
        /// timeset_var setter writes to the literal 68, so the two must stay equal.
        /// </summary>
        public int timeset_var_memaddr = 68;

        private int _restzeit_var;
        /// <summary>
        /// Offset of the remaining-time value; with a block Id of 3 the absolute address is 3 * 200
        /// + 72 = 672.
        /// </summary>
        public int restzeit_var_memaddr = 72;

        #endregion



        #region BlockInit







        /// <summary>
        /// Creates a block with defaults only and does not read a byte record.
        /// </summary>
        public umsrBlock_Zeit_Takt_Und_Alarm_Sym_Taktgeber(umsrDevice dev) : base(dev)
        {
            SetDefaults();
        }

        /// <summary>
        /// Id is set first, then the defaults are filled. The ext code is stored afterwards, so the
        /// second InitByExtCode call sees the given code rather than whatever SetDefaults left.
        /// </summary>
        public umsrBlock_Zeit_Takt_Und_Alarm_Sym_Taktgeber(umsrDevice dev, byte id, int ExtCode = 0) : base(dev)
        {
            Id = id;
            SetDefaults();
            MetaInfo.ExtCode = ExtCode;
            InitByExtCode();
        }

        /// <summary>
        /// Loads the configuration record through BlockInit after the defaults, so values read from
        /// ba replace the defaults rather than the other way round.
        /// </summary>
        public umsrBlock_Zeit_Takt_Und_Alarm_Sym_Taktgeber(umsrDevice dev, byte id, byte[] ba) : base(dev)

        {
            Id = id;
            SetDefaults();
            BlockInit(id, ba);
            InitByExtCode();

        }

        /// <summary>
        /// Resets all descriptive fields and the control state and rebuilds the connection arrays.
        /// It calls InitConnektionLists, so every construction path ends with connections whose
        /// parentblock is this block.
        /// </summary>
        public void SetDefaults()
        {
            // DataLength is the live data from record offset 60: 8 state bytes and the two
            // Int32 values (bytes 60..75). The connection bytes follow it.
            DataLength = 16;
            BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_ZEIT_TAKT_UND_ALARM;
            BlockName = "Zeit-, Takt- und Alarmfunktionen";
            BlockLabel = "t";
            BlockDesc = "Funktionsgruppe von Zeit-, Takt- und Alarmfunktionen.";

            FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ZEIT_TAKT_UND_ALARM_SYM_TAKTGEBER;

            #region Symbol
            Name = "sym Taktgeber";
            Desc = "Erzeugt einen symmetrischen Takt in ms. Taktrate wird per 'timeset' eingestellt.";
            Label = "symTact";
            SymbolFile = "block_image2/symtakt.png";
            #endregion


            ValueVataTyp = 0; // Analoge Eigenschaften nicht verwendet


            MetaInfo.Format = 3;



            #region Kontrollparameter

            MetaInfo.Name = "";
            MetaInfo.PosX = 0;
            MetaInfo.PosY = 0;
            MetaInfo.ImgAlt = 0;
            MetaInfo.SizeY = 100;
            MetaInfo.Category = "";
            MetaInfo.Unit = "";
            MetaInfo.Setting = 65535; // liefert alles true

            Param = 0;

            DigiStateIn = 0;


            #endregion




            // The lists must be built after the defaults, because the digital and numeric counts
            // are derived from the DataType of each connection.
            InitConnektionLists();
            InitByExtCode();

        }

        /// <summary>
        /// Reads 14 bytes starting at pos: timeset and restzeit as Int32 values, then a BlockId
        /// byte and a ValSel byte for enable, reset and timeset, in that order. pos is passed by
        /// reference and ends just past the last byte, so the caller can keep parsing there. The
        /// order must match GetBlockDetails byte for byte.
        /// </summary>
        public override void InitBlockDetails(byte id, byte[] ba, ref int pos)
        {
            _timeset_var = System.BitConverter.ToInt32(ba, pos);
            pos += 4;
            _restzeit_var = System.BitConverter.ToInt32(ba, pos);
            pos += 4;
            // Only the three inputs store a source; each one records which block and which output
            // selector of that block feeds it.
            Enable_Connection.BlockId = ba[pos];
            pos += 1;
            Enable_Connection.ValSel = ba[pos];
            pos += 1;
            Reset_Connection.BlockId = ba[pos];
            pos += 1;
            Reset_Connection.ValSel = ba[pos];
            pos += 1;
            Timeset_Connection.BlockId = ba[pos];
            pos += 1;
            Timeset_Connection.ValSel = ba[pos];
            pos += 1;
        }

        /// <summary>
        /// Refreshes the two Int32 values from live data, 8 bytes in all, and leaves pos 8 bytes
        /// further on. It writes the backing fields directly instead of the setters, so nothing is
        /// sent back to the device. PropertyChanged is raised only for a value that actually
        /// changed.
        /// </summary>
        public override void BlockDataDetailsUpdate(byte[] ba, ref int pos)
        {
            // pos ist auf den 0 Eintrag bezogen !
            int wert = 0;

            wert = System.BitConverter.ToInt32(ba, pos);
            pos = pos + 4;
            if (_timeset_var != wert)
            {
                _timeset_var = wert;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("timeset_var"));

            }

            wert = System.BitConverter.ToInt32(ba, pos);
            pos = pos + 4;
            if (_restzeit_var != wert)
            {
                _restzeit_var = wert;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("restzeit_var"));

            }
        }

        /// <summary>
        /// Writes the same 14-byte layout that InitBlockDetails reads and advances pos by 14; ba
        /// must have room from pos onward. It goes through the property getters, so it writes the
        /// current local values.
        /// </summary>
        public override void GetBlockDetails(byte id, byte[] ba, ref int pos)
        {
            byte[] dat;

            dat = System.BitConverter.GetBytes(timeset_var);
            System.Buffer.BlockCopy(dat, 0, ba, pos, dat.Length);
            pos += 4;
            dat = System.BitConverter.GetBytes(restzeit_var);
            System.Buffer.BlockCopy(dat, 0, ba, pos, dat.Length);
            pos += 4;

            // Only the input connections are written, since only they carry BlockId and ValSel in
            // the record.
            ba[pos] = Enable_Connection.BlockId;
            pos += 1;
            ba[pos] = Enable_Connection.ValSel;
            pos += 1;
            ba[pos] = Reset_Connection.BlockId;
            pos += 1;
            ba[pos] = Reset_Connection.ValSel;
            pos += 1;
            ba[pos] = Timeset_Connection.BlockId;
            pos += 1;
            ba[pos] = Timeset_Connection.ValSel;
            pos += 1;
        }
        #endregion


        #region Get/Set

        /// <summary>
        /// Reading returns the local copy. Writing an equal value does nothing; otherwise the 4
        /// bytes are sent to address Id * 200 + 68 when a device and its command object exist, then
        /// the local value is updated and PropertyChanged is raised.
        /// </summary>
        public int timeset_var
        {
            get { return _timeset_var; }
            set
            {
                if (_timeset_var == value) return;

                // busy wird versteckt übergeben
                if (this.Device != null)
                    if (this.Device.commands != null)
                        this.Device.commands.umsr_BlockSetBlockConfig(this.Id * 200u + 68u, 4, System.BitConverter.GetBytes(value));
                // The local value changes even when no device is present, so the block can still
                // be edited without a connection.
                _timeset_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("timeset_var"));
            }
        }

        /// <summary>
        /// Follows the same pattern as timeset_var, with address Id * 200 + 72; for example, Id 5
        /// writes to 1072.
        /// </summary>
        public int restzeit_var
        {
            get { return _restzeit_var; }
            set
            {
                if (_restzeit_var == value) return;

                // busy wird versteckt übergeben
                if (this.Device != null)
                    if (this.Device.commands != null)
                        this.Device.commands.umsr_BlockSetBlockConfig(this.Id * 200u + 72u, 4, System.BitConverter.GetBytes(value));
                _restzeit_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("restzeit_var"));
            }
        }


        #endregion



        #region Connections



        /// <summary>
        /// Builds new arrays from the six connection properties, with inputs in selector order
        /// enable, reset, timeset. With the current types this gives 2 digital and 1 numeric
        /// connection on each side. The internal-variable list stays empty.
        /// </summary>
        public void InitConnektionLists()
        {
            var InConlist = new List<umsrBlockConnection>();
            var OutConlist = new List<umsrBlockConnection>();
            var InternVarList = new List<umsrInternVarDesc>();

            InConlist.Add(Enable_Connection);
            InConlist.Add(Reset_Connection);
            InConlist.Add(Timeset_Connection);


            OutConlist.Add(Out_OutConnection);
            OutConlist.Add(NotOut_Connection);
            OutConlist.Add(Restzeit_OutConnection);



            NumericOutConnectionCount = OutConlist.Where(b => b.DataType != BlockConnectionDataTyp.dig_type).Count();
            NumericInConnectionCout = InConlist.Where(b => b.DataType != BlockConnectionDataTyp.dig_type).Count();

            DigitalOutConnectionCount = OutConlist.Where(b => b.DataType == BlockConnectionDataTyp.dig_type).Count();
            DigitalInConnectionCount = InConlist.Where(b => b.DataType == BlockConnectionDataTyp.dig_type).Count();



            // Each connection gets a back-reference to this block so it can be resolved to its
            // owner.
            foreach (var item in InConlist)
            {
                item.parentblock = this;
            }
            foreach (var item in OutConlist)
            {
                item.parentblock = this;
            }

            InConnectionList = InConlist.ToArray();
            OutConnectionList = OutConlist.ToArray();
            InternVariableList = InternVarList.ToArray();
        }

        #region Value Access

        #region Value Input per Index
        /// <summary>
        /// Selectors 0 and 1 test single bits of DigiStateIn; for example, DigiStateIn = 2 gives
        /// false for 0 and true for 1. Selector 2 is true for any non-zero timeset. Unknown
        /// selectors return false and leave val unchanged.
        /// </summary>
        public override bool GetInConValue(int valsel, ref bool val)
        {
            switch (valsel)
            {
                case 0:
                    val = (DigiStateIn & (1 << 0)) != 0; // DigiStateIn_Bit0
                    return true;
                case 1:
                    val = (DigiStateIn & (1 << 1)) != 0; // DigiStateIn_Bit1
                    return true;
                case 2:
                    val = timeset_var != 0;
                    return true;
                default:
                    break;
            }
            return false;
        }

        /// <summary>
        /// Digital inputs are reported as 0 or 1, and timeset as its raw integer.
        /// </summary>
        public override bool GetInConValue(int valsel, ref int val)
        {
            switch (valsel)
            {
                case 0:
                    val = ((DigiStateIn & (1 << 0)) != 0 ? 1 : 0); // DigiStateIn_Bit0
                    return true;
                case 1:
                    val = ((DigiStateIn & (1 << 1)) != 0 ? 1 : 0); // DigiStateIn_Bit1
                    return true;
                case 2:
                    val = timeset_var;
                    return true;
                default:
                    break;
            }
            return false;
        }

        /// <summary>
        /// Same mapping as the int overload, but val is a float; timeset is widened from int.
        /// </summary>
        public override bool GetInConValue(int valsel, ref float val)
        {
            switch (valsel)
            {
                case 0:
                    val = ((DigiStateIn & (1 << 0)) != 0 ? 1 : 0f); // DigiStateIn_Bit0
                    return true;
                case 1:
                    val = ((DigiStateIn & (1 << 1)) != 0 ? 1 : 0f); // DigiStateIn_Bit1
                    return true;
                case 2:
                    val = timeset_var;
                    return true;
                default:
                    break;
            }
            return false;
        }

        /// <summary>
        /// Unlike the ref overloads, this one cannot report an unknown selector, because it returns
        /// 0, the same value as a cleared bit or a zero timeset.
        /// </summary>
        public override double GetInConValue(int valsel)
        {
            switch (valsel)
            {
                case 0:
                    return ((DigiStateIn & (1 << 0)) != 0 ? 1 : 0); // DigiStateIn_Bit0
                case 1:
                    return ((DigiStateIn & (1 << 1)) != 0 ? 1 : 0); // DigiStateIn_Bit1
                case 2:
                    return timeset_var;
                default:
                    break;
            }
            return 0;
        }

        /// <summary>
        /// Labels are keyed by the output selectors 0, 16 and 33; any other selector gives an empty
        /// string.
        /// </summary>
        public override string GetOutLabel(int valsel)
        {
            switch ((int)valsel)
            {
                case 0:
                    return "out";
                case 16:
                    return "!out";
                case 33:
                    return "restzeit";
                default:
                    break;
            }
            return "";
        }

        /// <summary>
        /// Input labels for selectors 0 to 2, the same text as the Label of each input connection.
        /// </summary>
        public override string GetInLabel(int valsel)
        {
            switch ((int)valsel)
            {
                case 0:
                    return "enable";
                case 1:
                    return "reset";
                case 2:
                    return "timeset";
                default:
                    break;
            }
            return "";
        }



        /// <summary>
        /// Bits 0 and 1 are changed only in local DigiStateIn; WriteInValaue sends them to the
        /// device. Clearing with 0xFFFE or 0xFFFD leaves the other bits from 0 to 15 as they were.
        /// </summary>
        public override void SetInConValue(int valsel, bool val)
        {
            switch (valsel)
            {
                case 0:
                    if (val)
                    {
                        DigiStateIn |= (1 << 0); // DigiStateIn_Bit0
                    }
                    else
                    {
                        DigiStateIn &= 0xFFFE; // DigiStateIn_Bit0
                    }
                    break;
                case 1:
                    if (val)
                    {
                        DigiStateIn |= (1 << 1); // DigiStateIn_Bit1
                    }
                    else
                    {
                        DigiStateIn &= 0xFFFD; // DigiStateIn_Bit1
                    }
                    break;
                case 2:
                    // A bool written to the numeric timeset becomes 1 or 0 and goes through the
                    // setter, which sends it to the device at once.
                    timeset_var = val ? 1 : 0;
                    break;
                default:
                    break;
            }



        }

        /// <summary>
        /// Any non-zero integer sets the bit, so 5 counts as true in the same way as 1.
        /// </summary>
        public override void SetInConValue(int valsel, int val)
        {
            switch (valsel)
            {
                case 0:
                    if (val != 0)
                    {
                        DigiStateIn |= (1 << 0); // DigiStateIn_Bit0
                    }
                    else
                    {
                        DigiStateIn &= 0xFFFE; // DigiStateIn_Bit0
                    }
                    break;
                case 1:
                    if (val != 0)
                    {
                        DigiStateIn |= (1 << 1); // DigiStateIn_Bit1
                    }
                    else
                    {
                        DigiStateIn &= 0xFFFD; // DigiStateIn_Bit1
                    }
                    break;
                case 2:
                    timeset_var = val;
                    break;
                default:
                    break;
            }

        }

        /// <summary>
        /// Any float other than 0 sets the bit, including -0.5.
        /// </summary>
        public override void SetInConValue(int valsel, float val)
        {
            switch (valsel)
            {
                case 0:
                    if (val != 0)
                    {
                        DigiStateIn |= (1 << 0); // DigiStateIn_Bit0
                    }
                    else
                    {
                        DigiStateIn &= 0xFFFE; // DigiStateIn_Bit0
                    }
                    break;
                case 1:
                    if (val != 0)
                    {
                        DigiStateIn |= (1 << 1); // DigiStateIn_Bit1
                    }
                    else
                    {
                        DigiStateIn &= 0xFFFD; // DigiStateIn_Bit1
                    }
                    break;
                case 2:
                    // The cast truncates toward zero, so 99.9 becomes 99 and -1.7 becomes -1.
                    timeset_var = (int)val;
                    break;
                default:
                    break;
            }

        }

        #endregion

        #region Valueübertragung per Index
        /// <summary>
        /// Sends the value behind one input selector to device memory. It waits at most 1000 ms for
        /// DataUpdateLock and silently returns when the lock is not acquired. Selectors 0 and 1
        /// both send the whole DigiStateIn word, because both bits live in it. Unknown selectors
        /// send nothing.
        /// </summary>
        public override void WriteInValaue(int valsel)
        {

            // busy wird versteckt übergeben
            if (!System.Threading.Monitor.TryEnter(DataUpdateLock, 1000))
            {
                return;
            }

            try // versichert, dass immer wieder von monitor freigegeben wird
            {
                byte[] ba = null;
                int memAdrPos = 0;

                switch (valsel)
                {
                    case 0:
                        ba = System.BitConverter.GetBytes(DigiStateIn);
                        memAdrPos = DigiStateInAddrOffset;
                        break;
                    case 1:
                        ba = System.BitConverter.GetBytes(DigiStateIn);
                        memAdrPos = DigiStateInAddrOffset;
                        break;
                    case 2:
                        ba = System.BitConverter.GetBytes(timeset_var);
                        memAdrPos = timeset_var_memaddr;
                        break;
                    default:
                        break;
                }

                // The address is Id * 200 plus the offset chosen above; for example, timeset on
                // block 2 is sent to 468 with 4 bytes.
                if (ba != null)
                    Device.commands.umsr_BlockSetBlockConfig(this.Id * 200u + (uint)memAdrPos, (uint)ba.Length, ba);

            }
            finally
            {
                // Releasing in finally keeps the lock from staying held when the send throws.
                System.Threading.Monitor.Exit(DataUpdateLock);
            }

        }

        #endregion





        /// <summary>
        /// Output selectors 0 and 16 both test bit 0 of DigiStateOut, 16 with the result inverted;
        /// selector 33 is true for any non-zero remaining time. Unknown selectors return false.
        /// </summary>
        public override bool GetConValue(int valsel, ref bool val)
        {
            switch (valsel)
            {
                case 0:
                    val = (DigiStateOut & (1 << 0)) != 0; // Bit0
                    return true;
                case 16:
                    val = (DigiStateOut & (1 << 0)) == 0; // Bit0
                    return true;
                case 33:
                    val = restzeit_var != 0;
                    return true;
                default:
                    break;
            }
            return false;
        }

        /// <summary>
        /// Selector 16 yields 1 when bit 0 is clear; for example, DigiStateOut = 1 gives out = 1
        /// and not-out = 0.
        /// </summary>
        public override bool GetConValue(int valsel, ref int val)
        {
            switch (valsel)
            {
                case 0:
                    val = ((DigiStateOut & (1 << 0)) != 0 ? 1 : 0); // Bit0
                    return true;
                case 16:
                    val = ((DigiStateOut & (1 << 0)) != 0 ? 0 : 1); // Bit0
                    return true;
                case 33:
                    val = restzeit_var;
                    return true;
                default:
                    break;
            }
            return false;
        }

        /// <summary>
        /// Same mapping as the int overload, stored in a float.
        /// </summary>
        public override bool GetConValue(int valsel, ref float val)
        {
            switch (valsel)
            {
                case 0:
                    val = ((DigiStateOut & (1 << 0)) != 0 ? 1 : 0); // Bit0
                    return true;
                case 16:
                    val = ((DigiStateOut & (1 << 0)) != 0 ? 0 : 1); // Bit0
                    return true;
                case 33:
                    val = restzeit_var;
                    return true;
                default:
                    break;
            }
            return false;
        }




        /// <summary>
        /// The type returned for each output selector must agree with the DataType of the matching
        /// connection property.
        /// </summary>
        public override BlockConnectionDataTyp GetOutConnectionDataTyp(int valsel)
        {
            switch (valsel)
            {
                case 0:
                    return BlockConnectionDataTyp.dig_type;
                case 16:
                    return BlockConnectionDataTyp.dig_type;
                case 33:
                    return BlockConnectionDataTyp.int_type;
                default:
                    break;
            }
            return BlockConnectionDataTyp.No;
        }

        /// <summary>
        /// Besides the three declared input selectors, 16 and 17 are also reported as digital; all
        /// other values give No.
        /// </summary>
        public override BlockConnectionDataTyp GetInConnectionDataTyp(int valsel)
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
                    return BlockConnectionDataTyp.int_type;
                default:
                    break;
            }
            return BlockConnectionDataTyp.No;
        }




        #endregion

        #endregion

        #region weitere Infos für UMTerminal

        /// <summary>
        /// The block's display value is the remaining time as plain text; for example, 250 shows as
        /// "250".
        /// </summary>
        public override string GetBlockValueText()
        {
            return restzeit_var.ToString();
        }
        #endregion
    }
}
