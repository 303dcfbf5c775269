/*
 * Models one up/down counter block for a device program, with six inputs (set, reset, dir,
 * autoreset, comp, default) and three outputs (overflow, its negation, cnt). It keeps local copies
 * of the count, compare and default values and moves them to and from device bytes.
 * InitBlockDetails reads a stored block image, and GetBlockDetails writes that image back in the
 * same order. BlockDataDetailsUpdate applies cyclic readings and raises change notifications,
 * while the property setters and WriteInValaue push single values to the device at Id * 200 plus a
 * per-value offset. The four digital inputs share the bits of DigiStateIn, and the selector
 * numbers in every switch match the InIndex values of the connections.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace valleLia.Blocks
{
    /// <summary>
    /// Holds the counter's settings and wiring, and reports its count and overflow state from
    /// cnt_var and DigiStateOut. No counting is done in this class: the count only changes through
    /// data read in or values set from outside.
    /// </summary>
    public class umsrBlock_Zeit_Takt_Und_Alarm_Auf_Ab_Zähler : umsrBlock
    {
        // Properties

        #region connection_level

        public umsrBlockConnection Set_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = "Der Zählwert wird um 1 bei einer steigenden Flanke entsprechend dem Dir-Eingang erhöht bzw. verringert ",
            RisingEdgeIn = true,
            BindingVar = "DigiStateIn_Bit0",
            BindingConnectionVar = "Set_Connection",
            InIndex = 0,
            IsIn = true,
            Label = "set"
        };


        /// <summary>
        /// Input selector 1, carried as bit mask 0x02 of the shared DigiStateIn word; all three
        /// SetInConValue overloads set or clear that bit.
        /// </summary>
        public umsrBlockConnection Reset_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = "Der Zählwert wird auf vorgegebenen Defaultwert zurückgesetzt. \nDer Zähler wird erst wieder gestartet, wenn der Reset-Eingang 0 ist. ",
            BindingVar = "DigiStateIn_Bit1",
            BindingConnectionVar = "Reset_Connection",
            InIndex = 1,
            IsIn = true,
            Label = "reset"
        };


        /// <summary>
        /// Input selector 2, carried as mask 0x04 of DigiStateIn, like the other digital inputs.
        /// </summary>
        public umsrBlockConnection Dir_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = "Bestimmt die Zählrichtung 0: Aufwärts, 1: Abwärts ",
            BindingVar = "DigiStateIn_Bit2",
            BindingConnectionVar = "Dir_Connection",
            InIndex = 2,
            IsIn = true,
            Label = "dir"
        };


        /// <summary>
        /// Input selector 3, mask 0x08; it is the last of the four digital inputs counted into
        /// DigitalInConnectionCount.
        /// </summary>
        public umsrBlockConnection Autoreset_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = "Wenn Eingang = 1 ist, wird der Zählwert automatisch auf den Defaultwert zurückgesetzt und ein Impuls am Ausgang erzeugt, wenn der Vergleichswert erreicht wird.",
            BindingVar = "DigiStateIn_Bit3",
            BindingConnectionVar = "Autoreset_Connection",
            InIndex = 3,
            IsIn = true,
            Label = "autoreset"
        };


        /// <summary>
        /// First numeric input, selector 4. Its value is kept in _comp_var rather than in
        /// DigiStateIn, and WriteInValaue sends it to offset comp_var_memaddr.
        /// </summary>
        public umsrBlockConnection Comp_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.int_type,
            DefaultValue = "0",
            Desc = "Vergleichswert",
            BindingVar = "comp_var",
            BindingConnectionVar = "Comp_Connection",
            InIndex = 4,
            IsIn = true,
            Label = "comp"
        };

        /// <summary>
        /// Second numeric input, selector 5, kept in _default_var and sent to offset
        /// default_var_memaddr.
        /// </summary>
        public umsrBlockConnection Default_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.int_type,
            DefaultValue = "0",
            Desc = "Startwert",
            BindingVar = "default_var",
            BindingConnectionVar = "Default_Connection",
            InIndex = 5,
            IsIn = true,
            Label = "default"
        };

        /// <summary>
        /// Output selector 0, read as bit 0 of DigiStateOut by every GetConValue overload.
        /// </summary>
        public umsrBlockConnection Overflow_OutConnection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = "Liefert ein Impuls, wenn der Zählwert den Vergleichswert erreicht.",
            BindingVar = "DigiStateIOut",
            ImpulsOut = true,
            BindingConnectionVar = "Overflow_OutConnection",
            InIndex = 0,
            IsIn = false,
            Label = "overflow"
        };

        /// <summary>
        /// Output selector 16 reads the same bit 0 of DigiStateOut but inverted, so whenever
        /// overflow is 1 this output is 0, and the other way round.
        /// </summary>
        public umsrBlockConnection NotOverflow_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = "NICHT  Liefert ein Impuls, wenn der Zählwert den Vergleichswert erreicht.",
            IsNot = true,
            BindingVar = "DigiStateIOut",
            BindingConnectionVar = "NotOverflow_OutConnection",
            CanInSet = true,
            InIndex = 16,
            IsIn = false,
            Label = "! overflow"
        };

        /// <summary>
        /// Output selector 32 reports cnt_var. InitConnektionLists puts it in the output list,
        /// where it is the only non-digital entry.
        /// </summary>
        public umsrBlockConnection Cnt_OutConnection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.int_type,
            DefaultValue = "0",
            BindingConnectionVar = "Cnt_OutConnection",
            Desc = "aktueller Zählwert",
            BindingVar = "cnt_var",
            InIndex = 32,
            IsIn = true,
            Label = "cnt"
        };


        #endregion
        #region propertys_control_level
        /// <summary>
        /// Byte offsets of the three 32-bit values inside this block's device configuration area,
        /// used as Id * 200 + offset. For example, Id 3 sends comp to 3 * 200 + 72 = 672. The
        /// property setters use the same numbers as literals, so the two places must be changed
        /// together.
        /// </summary>
        public int cnt_var_memaddr = 68;

        /// <summary>
        /// Offset of the compare value; WriteInValaue reads this field for selector 4.
        /// </summary>
        public int comp_var_memaddr = 72;

        /// <summary>
        /// Offset of the start value; WriteInValaue reads this field for selector 5.
        /// </summary>
        public int default_var_memaddr = 76;

        #endregion
        #region user_values


        #endregion

        #region var_level
        /// <summary>
        /// The backing fields are written directly by InitBlockDetails and BlockDataDetailsUpdate.
        /// This bypasses the setters, so values read from the device are not sent back to it.
        /// </summary>
        private int _cnt_var;

        private int _comp_var;

        private int _default_var;

        #endregion



        // Methoden

        #region Construktors

        public umsrBlock_Zeit_Takt_Und_Alarm_Auf_Ab_Zähler(valleLia.umsrSystem.umsrDevice dev) : base(dev)
        {
            // This overload sets neither Id nor ExtCode, so both keep whatever the base
            // constructor or a later caller gives them.
            SetDefaults();
        }


        public umsrBlock_Zeit_Takt_Und_Alarm_Auf_Ab_Zähler(valleLia.umsrSystem.umsrDevice dev, byte id, int ExtCode = 0) : base(dev)
        {
            Id = id;
            SetDefaults();

            // ExtCode is stored only after SetDefaults, whose own InitByExtCode call therefore ran
            // with the earlier code. The call that follows applies the code passed in.
            MetaInfo.ExtCode = ExtCode;
            InitByExtCode();

        }

        public umsrBlock_Zeit_Takt_Und_Alarm_Auf_Ab_Zähler(valleLia.umsrSystem.umsrDevice dev, byte id, byte[] ba) : base(dev)
        {
            Id = id;
            // Defaults are set before BlockInit receives the stored bytes, so SetDefaults cannot
            // overwrite anything those bytes load.
            SetDefaults();

            BlockInit(id, ba);

            // Runs last, after the stored data has been taken in.
            InitByExtCode();

        }
        #endregion
        #region funktion_set_blockspecific_defaults

        /// <summary>
        /// Sets the block's identity texts, codes and display metadata, then rebuilds the
        /// connection arrays and their counts. Every call therefore starts the connection lists
        /// afresh from the current connection objects.
        /// </summary>
        public void SetDefaults()
        {
            DataLength = 20;
            BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_ZEIT_TAKT_UND_ALARM;
            BlockName = "Zeit-, Takt- und Alarmfunktionen";
            BlockLabel = "t";
            BlockDesc = "Funktionsgruppe von Zeit-, Takt- und Alarmfunktionen.";
            FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ZEIT_TAKT_UND_ALARM_AUF_AB_ZAEHLER;
            Name = "Auf Ab Zähler";
            Desc = "Auf- und Abwärtszähler mit Reset Funktion";
            Label = "udCnt";
            SymbolFile = "block_image2/cnt_ud.png";
            ValueVataTyp  = 0; // Datatype for outputvalue => 0 int 1 double, 2 digital
            MetaInfo.Format = 3;
            MetaInfo.Name = "";
            MetaInfo.PosX = 0;
            MetaInfo.PosY = 0;
            MetaInfo.ImgAlt = 0;
            MetaInfo.SizeY = 100;
            MetaInfo.Category = "";
            MetaInfo.Unit = "";
            MetaInfo.Setting = 0xffff;
            Param = 0;
            // Clears all four digital input bits, so set, reset, dir and autoreset start at 0,
            // matching their DefaultValue of "0".
            DigiStateIn = 0;

            // The lists hold the same connection objects as the properties, so later changes to
            // BlockId or ValSel on a property show through InConnectionList and OutConnectionList.
            InitConnektionLists();

            InitByExtCode();

            #region initblockspecific

            #endregion



        }


        #endregion

        #region funktion_init_block_details

        /// <summary>
        /// Reads 24 bytes starting at pos. First come three 32-bit ints (count, compare, default)
        /// in the platform's byte order, then one BlockId byte and one ValSel byte for each of the
        /// six inputs. For example, pos 10 ends at 34. ba must hold at least pos + 24 bytes, or
        /// BitConverter or the indexer throws. Fields are set directly, so no notification is
        /// raised and nothing is sent to the device.
        /// </summary>
        public override void InitBlockDetails(byte id, byte[] ba, ref int pos)
        {


            _cnt_var = BitConverter.ToInt32(ba, pos);
            pos += 4;
            _comp_var = BitConverter.ToInt32(ba, pos);
            pos += 4;
            _default_var = BitConverter.ToInt32(ba, pos);
            pos += 4;

            // For each input, BlockId names the feeding block and ValSel picks that block's
            // output. The order set, reset, dir, autoreset, comp, default must stay identical to
            // GetBlockDetails.
            Set_Connection.BlockId = ba[pos];
            pos++;
            Set_Connection.ValSel = ba[pos];
            pos++;

            Reset_Connection.BlockId = ba[pos];
            pos++;
            Reset_Connection.ValSel = ba[pos];
            pos++;

            Dir_Connection.BlockId = ba[pos];
            pos++;
            Dir_Connection.ValSel = ba[pos];
            pos++;

            Autoreset_Connection.BlockId = ba[pos];
            pos++;
            Autoreset_Connection.ValSel = ba[pos];
            pos++;

            Comp_Connection.BlockId = ba[pos];
            pos++;
            Comp_Connection.ValSel = ba[pos];
            pos++;

            Default_Connection.BlockId = ba[pos];
            pos++;
            Default_Connection.ValSel = ba[pos];
            pos++;


        }

        #endregion

        #region funktion_update_block_details
        /* wird aufgerufen vom zyklischen Update, aktualisiert die Daten die zyklisch geprüft werden.
        */
        public override void BlockDataDetailsUpdate(byte[] ba, ref int pos)
        {
            // Reads the same three ints that open InitBlockDetails, 12 bytes in all, and notifies
            // only for a value that differs. pos still advances by 12 when nothing changed, so the
            // caller's position stays right for what follows.
            int tmp = 0;

            tmp = BitConverter.ToInt32(ba, pos);
            pos += 4;
            if (_cnt_var != tmp)
            {
                // The backing field is used instead of the setter, because the value came from the
                // device and needs no write back.
                _cnt_var = tmp;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("cnt_var"));
            }
            tmp = BitConverter.ToInt32(ba, pos);
            pos += 4;
            if (_comp_var != tmp)
            {
                _comp_var = tmp;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("comp_var"));
            }
            tmp = BitConverter.ToInt32(ba, pos);
            pos += 4;
            if (_default_var != tmp)
            {
                _default_var = tmp;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("default_var"));
            }
        }

        #endregion

        #region funktion_save

        /// <summary>
        /// Writes the layout that InitBlockDetails reads: 12 bytes of values taken through the
        /// public getters, then the 12 wiring bytes, moving pos by 24 in total. ba must have room
        /// for all of them.
        /// </summary>
        public override void GetBlockDetails(byte id, byte[] ba, ref int pos)
        {

            Byte[] byteArray;

            byteArray = BitConverter.GetBytes(cnt_var);

            // BitConverter.GetBytes of an int always yields 4 bytes, so the fixed step of 4
            // matches byteArray.Length.
            Buffer.BlockCopy(byteArray, 0, ba, pos, byteArray.Length);
            pos += 4;

            byteArray = BitConverter.GetBytes(comp_var);

            Buffer.BlockCopy(byteArray, 0, ba, pos, byteArray.Length);
            pos += 4;

            byteArray = BitConverter.GetBytes(default_var);

            Buffer.BlockCopy(byteArray, 0, ba, pos, byteArray.Length);
            pos += 4;


            // Wiring bytes go in the same input order that InitBlockDetails expects when reading
            // them back.
            ba[pos] = Set_Connection.BlockId;
            pos++;
            ba[pos] = Set_Connection.ValSel;
            pos++;

            ba[pos] = Reset_Connection.BlockId;
            pos++;
            ba[pos] = Reset_Connection.ValSel;
            pos++;

            ba[pos] = Dir_Connection.BlockId;
            pos++;
            ba[pos] = Dir_Connection.ValSel;
            pos++;

            ba[pos] = Autoreset_Connection.BlockId;
            pos++;
            ba[pos] = Autoreset_Connection.ValSel;
            pos++;

            ba[pos] = Comp_Connection.BlockId;
            pos++;
            ba[pos] = Comp_Connection.ValSel;
            pos++;

            ba[pos] = Default_Connection.BlockId;
            pos++;
            ba[pos] = Default_Connection.ValSel;
            pos++;


        }
        #endregion

        #region property_settings
        /// <summary>
        /// Setting an equal value does nothing: no command is sent and no notification is raised. A
        /// new value is sent as 4 bytes to Id * 200 + 68 only when both Device and its commands
        /// exist. The local value is updated and notified in every case, e.g. Id 2 with value 5
        /// sends 5 to address 468.
        /// </summary>
        public int cnt_var
        {
            get { return _cnt_var; }
            set
            {
                // prüfen, ob der neue Wert sich vom aktuellen Wert unterscheidet
                if (_cnt_var == value) return;

                if (Device != null && Device.commands != null)
                {
                    // The byte Id is multiplied as uint, so even Id 255 gives 51068 without
                    // overflow.
                    Device.commands.umsr_BlockSetBlockConfig(Id * (uint)200 + (uint)68, 4, BitConverter.GetBytes((Int32)value));
                }
                _cnt_var = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("cnt_var"));
            }
        }

        /// <summary>
        /// Same pattern as cnt_var, using offset 72: it skips equal values, writes to the device
        /// when one is present, then stores the value and notifies.
        /// </summary>
        public int comp_var
        {
            get { return _comp_var; }
            set
            {
                // prüfen, ob der neue Wert sich vom aktuellen Wert unterscheidet
                if (_comp_var == value) return;

                if (Device != null && Device.commands != null)
                {
                    Device.commands.umsr_BlockSetBlockConfig(Id * (uint)200 + (uint)72, 4, BitConverter.GetBytes((Int32)value));
                }
                _comp_var = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("comp_var"));
            }
        }

        /// <summary>
        /// Same pattern again, using offset 76 for the start value.
        /// </summary>
        public int default_var
        {
            get { return _default_var; }
            set
            {
                // prüfen, ob der neue Wert sich vom aktuellen Wert unterscheidet
                if (_default_var == value) return;

                if (Device != null && Device.commands != null)
                {
                    Device.commands.umsr_BlockSetBlockConfig(Id * (uint)200 + (uint)76, 4, BitConverter.GetBytes((Int32)value));
                }
                _default_var = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("default_var"));
            }
        }


        #endregion
        #region block_connection_handling

        public void InitConnektionLists()
        {

            List<umsrBlockConnection> InConList = new List<umsrBlockConnection>();
            List<umsrBlockConnection> OutConList = new List<umsrBlockConnection>();
            List<umsrInternVarDesc> InternVarList = new List<umsrInternVarDesc>();


            InConList.Add(Set_Connection);
            InConList.Add(Reset_Connection);
            InConList.Add(Dir_Connection);
            InConList.Add(Autoreset_Connection);
            InConList.Add(Comp_Connection);
            InConList.Add(Default_Connection);

            OutConList.Add(Overflow_OutConnection);
            OutConList.Add(NotOverflow_Connection);
            OutConList.Add(Cnt_OutConnection);





            // With four digital and two int inputs, plus two digital outputs and one int output,
            // the numeric out, numeric in, digital out and digital in counts become 1, 2, 2 and 4.
            NumericOutConnectionCount = OutConList.Where(b => (b.DataType != BlockConnectionDataTyp.dig_type)).Count();
            NumericInConnectionCout = InConList.Where(b => (b.DataType != BlockConnectionDataTyp.dig_type)).Count();
            DigitalOutConnectionCount = OutConList.Where(b => (b.DataType == BlockConnectionDataTyp.dig_type)).Count();
            DigitalInConnectionCount = InConList.Where(b => (b.DataType == BlockConnectionDataTyp.dig_type)).Count();


            foreach (umsrBlockConnection conn in InConList)
            {
                // Gives each connection a back reference to this block.
                conn.parentblock = this;
            }

            foreach (umsrBlockConnection conn in OutConList)
            {
                conn.parentblock = this;
            }




            // Array order follows the Add order, which matches InIndex 0 to 5 for the inputs.
            // InternVarList receives no entries, so InternVariableList ends as an empty array.
            InConnectionList = (umsrBlockConnection[])InConList.ToArray();
            OutConnectionList = (umsrBlockConnection[])OutConList.ToArray();

            InternVariableList = (umsrInternVarDesc[])InternVarList.ToArray();
        }



        #endregion
        #region funktion_connection_handling

        /// <summary>
        /// Selectors 0 to 3 test one DigiStateIn bit each (0x01, 0x02, 0x04, 0x08), and selectors 4
        /// and 5 are true for any nonzero compare or start value. An unknown selector returns false
        /// and leaves val as it was.
        /// </summary>
        public override bool GetInConValue(int valsel, ref bool val)
        {
            switch (valsel)
            {


                case 0:

                    val = (DigiStateIn & 0x01) != 0;
                    return true;
                case 1:

                    val = (DigiStateIn & 0x02) != 0;
                    return true;
                case 2:

                    val = (DigiStateIn & 0x04) != 0;
                    return true;
                case 3:

                    val = (DigiStateIn & 0x08) != 0;
                    return true;
                case 4:

                    val = (comp_var != 0);
                    return true;
                case 5:

                    val = (default_var != 0);
                    return true;
                default:

                    return false;
            }
        }

        /// <summary>
        /// Digital bits become 0 or 1. For example, DigiStateIn 0x05 gives 1 for selectors 0 and 2
        /// and 0 for selectors 1 and 3. Selectors 4 and 5 return the int values unchanged.
        /// </summary>
        public override bool GetInConValue(int valsel, ref Int32 val)
        {
            switch (valsel)
            {
                case 0:

                    val = (DigiStateIn & 0x01) == 0 ? 0 : 1;
                    return true;
                case 1:

                    val = (DigiStateIn & 0x02) == 0 ? 0 : 1;
                    return true;
                case 2:

                    val = (DigiStateIn & 0x04) == 0 ? 0 : 1;
                    return true;
                case 3:

                    val = (DigiStateIn & 0x08) == 0 ? 0 : 1;
                    return true;
                case 4:

                    val = (Int32)comp_var;
                    return true;
                case 5:

                    val = (Int32)default_var;
                    return true;
                default:

                    return false;
            }

        }

        /// <summary>
        /// Same mapping as floats. Ints above 2^24 in size can lose precision in the conversion,
        /// e.g. 16777217 becomes 16777216.
        /// </summary>
        public override bool GetInConValue(int valsel, ref Single val)
        {
            switch (valsel)
            {
                case 0:

                    val = (DigiStateIn & 0x01) == 0 ? 0f : 1f;
                    return true;
                case 1:

                    val = (DigiStateIn & 0x02) == 0 ? 0f : 1f;
                    return true;
                case 2:

                    val = (DigiStateIn & 0x04) == 0 ? 0f : 1f;
                    return true;
                case 3:

                    val = (DigiStateIn & 0x08) == 0 ? 0f : 1f;
                    return true;
                case 4:

                    val = (Single)comp_var;
                    return true;
                case 5:

                    val = (Single)default_var;
                    return true;
                default:

                    return false;
            }

        }

        /// <summary>
        /// An unknown selector returns 0, the same as a cleared bit or a zero value, so callers
        /// cannot tell the two apart from the result.
        /// </summary>
        public override double GetInConValue(int valsel)
        {
            switch (valsel)
            {
                case 0:

                    return ((DigiStateIn & 0x01) == 0) ? 0 : 1;
                case 1:

                    return ((DigiStateIn & 0x02) == 0) ? 0 : 1;
                case 2:

                    return ((DigiStateIn & 0x04) == 0) ? 0 : 1;
                case 3:

                    return ((DigiStateIn & 0x08) == 0) ? 0 : 1;
                case 4:

                    return (double)comp_var;
                case 5:

                    return (double)default_var;
                default:

                    break;
            }
            return 0;
        }

        /// <summary>
        /// Covers only output selectors 0, 16 and 32; any other selector yields an empty string.
        /// </summary>
        public override string GetOutLabel(int valsel)
        {
            switch (valsel)
            {
                case 0:
                    return "overflow";
                case 16:
                    return "!overflow";
                case 32:
                    return "cnt";


            }
            return "";
        }

        /// <summary>
        /// Input selectors 0 to 5 map to the connection labels; any other selector yields an empty
        /// string.
        /// </summary>
        public override string GetInLabel(int valsel)
        {
            switch (valsel)
            {
                case 0:
                    return "set";
                case 1:
                    return "reset";
                case 2:
                    return "dir";
                case 3:
                    return "autoreset";
                case 4:
                    return "comp";
                case 5:
                    return "default";

            }
            return "";
        }

        /// <summary>
        /// Selectors 0 to 3 only change the local DigiStateIn bit, and WriteInValaue is what sends
        /// that word. Selectors 4 and 5 go through the property setters, so a changed 1 or 0
        /// reaches the device at once.
        /// </summary>
        public override void SetInConValue(int valsel, bool val)
        {
            {

                switch (valsel)
                {

                    case 0:
                        // The mask 0xFFFE clears bit 0 and keeps bits 1 to 15, e.g. 0x0B becomes
                        // 0x0A.
                        if (val) DigiStateIn |= 0x01;
                        else DigiStateIn &= 0xFFFE;
                        break;
                    case 1:
                        if (val) DigiStateIn |= 0x02;
                        else DigiStateIn &= 0xFFFD;
                        break;
                    case 2:
                        if (val) DigiStateIn |= 0x04;
                        else DigiStateIn &= 0xFFFB;
                        break;
                    case 3:
                        if (val) DigiStateIn |= 0x08;
                        else DigiStateIn &= 0xFFF7;
                        break;
                    case 4:
                        comp_var = val ? 1 : 0;
                        break;
                    case 5:
                        default_var = val ? 1 : 0;
                        break;

                    default:

                        break;
                }

            }
        }

        /// <summary>
        /// Any nonzero int turns a digital bit on, e.g. -3 sets it. Selectors 4 and 5 take the
        /// whole value through their setters.
        /// </summary>
        public override void SetInConValue(int valsel, Int32 val)
        {
            {

                switch (valsel)
                {

                    case 0:
                        if (val != 0) DigiStateIn |= 0x01;
                        else DigiStateIn &= 0xFFFE;
                        break;
                    case 1:
                        if (val != 0) DigiStateIn |= 0x02;
                        else DigiStateIn &= 0xFFFD;
                        break;
                    case 2:
                        if (val != 0) DigiStateIn |= 0x04;
                        else DigiStateIn &= 0xFFFB;
                        break;
                    case 3:
                        if (val != 0) DigiStateIn |= 0x08;
                        else DigiStateIn &= 0xFFF7;
                        break;
                    case 4:
                        comp_var = val;
                        break;
                    case 5:
                        default_var = val;
                        break;

                    default:

                        break;
                }

            }
        }

        /// <summary>
        /// The (Int32) cast truncates toward zero, so 2.9f gives 2 and -0.5f gives 0. A digital bit
        /// is cleared only by exactly 0, so 0.3f still sets it.
        /// </summary>
        public override void SetInConValue(int valsel, Single val)
        {
            {

                switch (valsel)
                {

                    case 0:
                        if (val != 0) DigiStateIn |= 0x01;
                        else DigiStateIn &= 0xFFFE;
                        break;
                    case 1:
                        if (val != 0) DigiStateIn |= 0x02;
                        else DigiStateIn &= 0xFFFD;
                        break;
                    case 2:
                        if (val != 0) DigiStateIn |= 0x04;
                        else DigiStateIn &= 0xFFFB;
                        break;
                    case 3:
                        if (val != 0) DigiStateIn |= 0x08;
                        else DigiStateIn &= 0xFFF7;
                        break;
                    case 4:
                        comp_var = (Int32)val;
                        break;
                    case 5:
                        default_var = (Int32)val;
                        break;

                    default:

                        break;
                }

            }
        }

        /// <summary>
        /// Sends the value behind one input selector to the device while holding the shared
        /// DataUpdateLock. If the lock is not free within 1000 ms, it returns without sending
        /// anything.
        /// </summary>
        public override void WriteInValaue(int valsel)
        {
            if (!System.Threading.Monitor.TryEnter(umsrBlock.DataUpdateLock, 1000)) return;
            try
            {
                byte[] byteArray = null;
                int VarIdxAddr = 0;
                switch (valsel)
                {
                    case 0:
                        // Selectors 0 to 3 all send the whole DigiStateIn word to
                        // DigiStateInAddrOffset, because the four inputs are bits of that one
                        // word. Writing one input therefore also rewrites the other three with
                        // their current local state.
                        byteArray = BitConverter.GetBytes(DigiStateIn);
                        VarIdxAddr = this.DigiStateInAddrOffset;
                        break;
                    case 1:
                        byteArray = BitConverter.GetBytes(DigiStateIn);
                        VarIdxAddr = this.DigiStateInAddrOffset;
                        break;
                    case 2:
                        byteArray = BitConverter.GetBytes(DigiStateIn);
                        VarIdxAddr = this.DigiStateInAddrOffset;
                        break;
                    case 3:
                        byteArray = BitConverter.GetBytes(DigiStateIn);
                        VarIdxAddr = this.DigiStateInAddrOffset;
                        break;

                    case 4:
                        byteArray = BitConverter.GetBytes(comp_var);
                        VarIdxAddr = comp_var_memaddr;
                        break;

                    case 5:
                        byteArray = BitConverter.GetBytes(default_var);
                        VarIdxAddr = default_var_memaddr;
                        break;

                }

                // An unknown selector leaves byteArray null, so nothing is sent; the finally block
                // still releases the lock.
                if (byteArray != null)
                {
                    Device.commands.umsr_BlockSetBlockConfig(Id * (uint)200 + (uint)VarIdxAddr, (uint)byteArray.Length, byteArray);
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(umsrBlock.DataUpdateLock);
            }

        }

        /// <summary>
        /// On the output side, selector 0 is bit 0 of DigiStateOut and 16 is its inverse, while 32
        /// is true for any nonzero count. An unknown selector returns false and leaves val
        /// unchanged.
        /// </summary>
        public override bool GetConValue(int valsel, ref bool val)
        {
            switch (valsel)
            {



                case 0:

                    val = (DigiStateOut & 0x00000001) != 0;
                    return true;
                case 16:

                    val = (DigiStateOut & 0x00000001) == 0;
                    return true;
                case 32:

                    val = cnt_var != 0;
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// For example, DigiStateOut 0x01 gives 1 at selector 0 and 0 at selector 16, and selector
        /// 32 returns cnt_var unchanged.
        /// </summary>
        public override bool GetConValue(int valsel, ref Int32 val)
        {
            switch (valsel)
            {
                case 0:

                    val = (DigiStateOut & 0x00000001) == 0 ? 0 : 1;
                    return true;
                case 16:

                    val = (DigiStateOut & 0x00000001) == 0 ? 1 : 0;
                    return true;
                case 32:

                    val = (Int32)cnt_var;
                    return true;
                default:
                    return false;
            }

        }

        /// <summary>
        /// Same mapping as floats; the count is converted to Single, with the usual loss of
        /// precision for large values.
        /// </summary>
        public override bool GetConValue(int valsel, ref Single val)
        {
            switch (valsel)
            {
                case 0:

                    val = (DigiStateOut & 0x00000001) == 0 ? 0f : 1f;
                    return true;
                case 16:

                    val = (DigiStateOut & 0x00000001) == 0 ? 1f : 0f;
                    return true;
                case 32:

                    val = (Single)cnt_var;
                    return true;
                default:
                    return false;
            }

        }


        /// <summary>
        /// Uses the same selectors as GetOutLabel and GetConValue; BlockConnectionDataTyp.No marks
        /// any selector this block does not know.
        /// </summary>
        public override BlockConnectionDataTyp GetOutConnectionDataTyp(int valsel)
        {
            switch (valsel)
            {



                case 0:
                    return BlockConnectionDataTyp.dig_type;
                case 16:
                    return BlockConnectionDataTyp.dig_type;
                case 32:
                    return BlockConnectionDataTyp.int_type;
                default:
                    break;
            }
            return BlockConnectionDataTyp.No;
        }

        /// <summary>
        /// The digital inputs 0 to 3, and 16 to 19, are typed here, as are selectors 4 and 5, comp
        /// and default, which are int_type.
        /// </summary>
        public override BlockConnectionDataTyp GetInConnectionDataTyp(int valsel)
        {
            // Any selector not listed, e.g. 6 or 20, falls through to BlockConnectionDataTyp.No.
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
                case 5:
                    return BlockConnectionDataTyp.int_type;
                default:
                    break;
            }
            return BlockConnectionDataTyp.No;
        }
        #endregion
        #region funktion_blockspecific_methods

        #endregion
        #region [userfunctions]

        #endregion

        #region funktion_GetBlockValueText
        /// <summary>
        /// Uses the current count as the block's display text, e.g. -4 becomes "-4"; int.ToString
        /// formats with the current culture.
        /// </summary>
        public override string GetBlockValueText()
        {
            return this.cnt_var.ToString();
        }
        #endregion







    }
}
