/*
 * Models a device's time-information block, which holds six 32-bit seconds values (day, week,
 * month, year, sunrise, sunset) and two device-set flags, and exposes them as output connections
 * other blocks can read. Its only input is a digital enable held in bit 0 of DigiStateIn.
 * Constructors apply defaults and rebuild the connection lists; the byte-array constructor then
 * passes a stored record to BlockInit. InitBlockDetails and GetBlockDetails read and write the
 * same 26-byte layout, and BlockDataDetailsUpdate refreshes the six values from live data. The
 * property setters push single values to the device at Id * 200 plus the value's offset, and the
 * Get/SetConValue overloads map valsel numbers to bits or values.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;
using valleLia.Blocks;
using valleLia.umsrSystem;
using System.Runtime.CompilerServices;
using System.ComponentModel;
using norvavan;
using valleLia.Resources;
using System.ComponentModel.Design;
using System.Diagnostics;

namespace valleLia.Blocks
{
    /* 
     * ---- Zeit, Takt, Alarm, Timer ----
     * ---- TIMER_INFO  ---- 
     */

    public class umsrBlock_Zeit_Takt_Und_Alarm_Timer_Info : umsrBlock
    {
        /// <summary>
        /// Backing fields for the six seconds values; they sit in device block memory at 0x44,
        /// 0x48, 0x4c, 0x50, 0x54 and 0x58 (68 to 91) in this order, which is also the order every
        /// parse and serialize method walks them.
        /// </summary>
        int _secondsofday_var;
        int _secondsofweek_var;
        int _secondsofmonth_var;
        int _secondsofyear_var;
        int _secondsofsunrise_var;
        int _secondsofsunset_var;

        /// <summary>
        /// Status code 0x10 maps to this block's own "function unavailable" text; every other code
        /// is resolved by the base class.
        /// </summary>
        protected override string GetInitStatusDescription(byte code)
        {
            if (code == 0x10) return (valleLia.Resources.API_Strings.BF_zeit_takt_und_alarm__TIMER_INFO__Status_FUNCTION_UNAVAILABLE);
            return (base.GetInitStatusDescription(code));
        }
        /// <summary>
        /// The single enable input reads bit 0 of DigiStateIn at state offset 0x3c (60). Its
        /// connection offset 0x5c (92) comes straight after the six Int32 values (68 + 6 * 4 = 92),
        /// which is where GetBlockDetails writes its BlockId and ValSel bytes.
        /// </summary>
        public umsrBlockConnection Enable_Connection { get; set; } = new()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = valleLia.Resources.API_Strings.BF_zeit_takt_und_alarm__TIMER_INFO__din__ENABLE_Desc,
            BindingVar = "DigiStateIn_Bit0",
            BindingConnectionVar = "Enable_Connection",
            InIndex = 0,
            IsIn = true,
            Label = "enable",
            conection_mem_offset_addr = 0x5c,
            var_mem_offset_addr = 0x3c,
            ConID = 0
        };

        /// <summary>
        /// Declares that this block has an enable input, which here is the Enable_Connection
        /// defined above.
        /// </summary>
        public override bool HasEnableFunctionIn { get; set; } = true;

        /// <summary>
        /// Bit 0 of DigiStateOut, read through valsel 0 in the GetConValue overloads.
        /// </summary>
        public umsrBlockConnection Isleapyear_OutConnection { get; set; } = new()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = valleLia.Resources.API_Strings.BF_zeit_takt_und_alarm__TIMER_INFO__dout__ISLEAPYEAR_Desc,
            BindingVar = "DigiStateOut_Bit0",
            BindingConnectionVar = "Isleapyear_OutConnection",
            InIndex = 0,
            IsIn = false,
            Label = "isLeapYear",
            var_mem_offset_addr = 0x3c,
            ConID = 0
        };

        /// <summary>
        /// Inverted twin of the leap-year output, exposed as valsel 16; GetConValue computes it by
        /// negating bit 0 of DigiStateOut rather than reading bit 16, so it always mirrors bit 0.
        /// </summary>
        public umsrBlockConnection NotIsleapyear_Connection { get; set; } = new()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = "Inverted: " + valleLia.Resources.API_Strings.BF_zeit_takt_und_alarm__TIMER_INFO__dout__ISLEAPYEAR_Desc,
            ShowDiagramLine = false,
            IsNot = true,
            BindingVar = "DigiStateOut_Bit16",
            BindingConnectionVar = "NotIsleapyear_OutConnection",
            CanInSet = true,
            InIndex = 16,
            IsIn = false,
            Label = "",
            var_mem_offset_addr = 0x3c,
            ConID = 16
        };

        /// <summary>
        /// Bit 1 of DigiStateOut, read as valsel 1; it shares the state offset 0x3c with the other
        /// digital connections.
        /// </summary>
        public umsrBlockConnection Isdaylightsavingtime_OutConnection { get; set; } = new()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = valleLia.Resources.API_Strings.BF_zeit_takt_und_alarm__TIMER_INFO__dout__ISDAYLIGHTSAVINGTIME_Desc,
            ShowDiagramLine = false,
            BindingVar = "DigiStateOut_Bit1",
            BindingConnectionVar = "Isdaylightsavingtime_OutConnection",
            InIndex = 1,
            IsIn = false,
            Label = "isDaylightSavingTime",
            var_mem_offset_addr = 0x3c,
            ConID = 1
        };

        /// <summary>
        /// Inverted twin of the daylight-saving output, exposed as valsel 17 and computed from bit
        /// 1 of DigiStateOut.
        /// </summary>
        public umsrBlockConnection NotIsdaylightsavingtime_Connection { get; set; } = new()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = "Inverted: " + valleLia.Resources.API_Strings.BF_zeit_takt_und_alarm__TIMER_INFO__dout__ISDAYLIGHTSAVINGTIME_Desc,
            ShowDiagramLine = false,
            IsNot = true,
            BindingVar = "DigiStateOut_Bit17",
            BindingConnectionVar = "NotIsdaylightsavingtime_OutConnection",
            CanInSet = true,
            InIndex = 17,
            IsIn = false,
            Label = "",
            var_mem_offset_addr = 0x3c,
            ConID = 17
        };

        /// <summary>
        /// Numeric outputs use ConID 32 to 37, and each memory offset is 0x44 plus 4 per step; for
        /// example ConID 34 maps to 0x44 + 2 * 4 = 0x4c. The valsel numbers in GetConValue and
        /// GetOutConnectionDataTyp must stay in line with these IDs and data types.
        /// </summary>
        public umsrBlockConnection Secondsofday_OutConnection { get; set; } = new()
        {
            DataType = BlockConnectionDataTyp.daytime_typ,
            DefaultValue = "0",
            BindingConnectionVar = "Secondsofday_OutConnection",
            Desc = valleLia.Resources.API_Strings.BF_zeit_takt_und_alarm__TIMER_INFO__nout__SECONDSOFDAY__Desc,
            BindingVar = "secondsofday_var",
            InIndex = 32,
            IsIn = true,
            Label = "SecondsOfDay",
            var_mem_offset_addr = 0x44,
            ConID = 32
        };

        public umsrBlockConnection Secondsofweek_OutConnection { get; set; } = new()
        {
            DataType = BlockConnectionDataTyp.weektimetyp,
            DefaultValue = "0",
            BindingConnectionVar = "Secondsofweek_OutConnection",
            Desc = valleLia.Resources.API_Strings.BF_zeit_takt_und_alarm__TIMER_INFO__nout__SECONDSOFWEEK__Desc,
            ShowDiagramLine = false,
            BindingVar = "secondsofweek_var",
            InIndex = 33,
            IsIn = true,
            Label = "SecondsOfWeek",
            var_mem_offset_addr = 0x48,
            ConID = 33
        };

        public umsrBlockConnection Secondsofmonth_OutConnection { get; set; } = new()
        {
            DataType = BlockConnectionDataTyp.monthtimetyp,
            DefaultValue = "0",
            BindingConnectionVar = "Secondsofmonth_OutConnection",
            Desc = valleLia.Resources.API_Strings.BF_zeit_takt_und_alarm__TIMER_INFO__nout__SECONDSOFMONTH__Desc,
            ShowDiagramLine = false,
            BindingVar = "secondsofmonth_var",
            InIndex = 34,
            IsIn = true,
            Label = "SecondsOfMonth",
            var_mem_offset_addr = 0x4c,
            ConID = 34
        };

        public umsrBlockConnection Secondsofyear_OutConnection { get; set; } = new()
        {
            DataType = BlockConnectionDataTyp.yeartimetyp,
            DefaultValue = "0",
            BindingConnectionVar = "Secondsofyear_OutConnection",
            Desc = valleLia.Resources.API_Strings.BF_zeit_takt_und_alarm__TIMER_INFO__nout__SECONDSOFYEAR__Desc,
            ShowDiagramLine = false,
            BindingVar = "secondsofyear_var",
            InIndex = 35,
            IsIn = true,
            Label = "SecondsOfYear",
            var_mem_offset_addr = 0x50,
            ConID = 35
        };

        /// <summary>
        /// Sunrise and sunset share the daytime type with seconds of day, so
        /// GetOutConnectionDataTyp reports daytime_typ for valsel 32, 36 and 37.
        /// </summary>
        public umsrBlockConnection Secondsofsunrise_OutConnection { get; set; } = new()
        {
            DataType = BlockConnectionDataTyp.daytime_typ,
            DefaultValue = "0",
            BindingConnectionVar = "Secondsofsunrise_OutConnection",
            Desc = valleLia.Resources.API_Strings.BF_zeit_takt_und_alarm__TIMER_INFO__nout__SECONDSOFSUNRISE__Desc,
            ShowDiagramLine = false,
            BindingVar = "secondsofsunrise_var",
            InIndex = 36,
            IsIn = true,
            Label = "SecondsOfSunrise",
            var_mem_offset_addr = 0x54,
            ConID = 36
        };

        public umsrBlockConnection Secondsofsunset_OutConnection { get; set; } = new()
        {
            DataType = BlockConnectionDataTyp.daytime_typ,
            DefaultValue = "0",
            BindingConnectionVar = "Secondsofsunset_OutConnection",
            Desc = valleLia.Resources.API_Strings.BF_zeit_takt_und_alarm__TIMER_INFO__nout__SECONDSOFSUNSET__Desc,
            ShowDiagramLine = false,
            BindingVar = "secondsofsunset_var",
            InIndex = 37,
            IsIn = true,
            Label = "SecondsOfSunset",
            var_mem_offset_addr = 0x58,
            ConID = 37
        };

        /// <summary>
        /// These hold the same offsets that the property setters below write as literals, so
        /// changing an offset here does not move the setters' device writes.
        /// </summary>
        public int secondsofday_var_memaddr = 0x44;
        public int secondsofweek_var_memaddr = 0x48;
        public int secondsofmonth_var_memaddr = 0x4c;
        public int secondsofyear_var_memaddr = 0x50;
        public int secondsofsunrise_var_memaddr = 0x54;
        public int secondsofsunset_var_memaddr = 0x58;

        /* Create a default Block */
        public umsrBlock_Zeit_Takt_Und_Alarm_Timer_Info(umsrDevice dev) : base(dev)
        {
            SetDefaults();
        }

        /// <summary>
        /// Id is assigned before SetDefaults so that anything set up during defaults already sees
        /// this block's Id.
        /// </summary>
        public umsrBlock_Zeit_Takt_Und_Alarm_Timer_Info(umsrDevice dev, byte id, int ExtCode = 0) : base(dev)
        {
            Id = id;
            SetDefaults();
            // SetDefaults has already run InitByExtCode with the earlier ExtCode; assigning the
            // requested code and calling it again makes the extension setup follow this
            // constructor's argument.
            MetaInfo.ExtCode = ExtCode;
            InitByExtCode();
        }
        public umsrBlock_Zeit_Takt_Und_Alarm_Timer_Info(umsrDevice dev, byte id, byte[] ba) : base(dev)
        {
            Id = id;
            // Defaults come first so that the record handed to BlockInit overwrites them,
            // including the enable source that InitConnektionLists resets.
            SetDefaults();

            BlockInit(id, ba);
            InitByExtCode();
        }

        /// <summary>
        /// Restores the block to a fresh state and rebuilds both connection arrays, so any enable
        /// source loaded earlier is replaced by the default one.
        /// </summary>
        public override void SetDefaults()
        {
            // DataLength is the live data from record offset 60: 8 state bytes and the six
            // Int32 values (bytes 60..91). The connection bytes follow it.
            DataLength = 32;
            BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_ZEIT_TAKT_UND_ALARM;
            BlockName = valleLia.Resources.API_Strings.BFGroup__zeit_takt_und_alarm__Name;
            BlockLabel = "t";
            BlockDesc = valleLia.Resources.API_Strings.BFGroup__zeit_takt_und_alarm__Desc;

            FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ZEIT_TAKT_UND_ALARM_TIMER_INFO;


            Name = valleLia.Resources.API_Strings.BF_zeit_takt_und_alarm__TIMER_INFO__Name;
            Desc = valleLia.Resources.API_Strings.BF_zeit_takt_und_alarm__TIMER_INFO__Desc;
            Label = "TI";

            SymbolFile = "block_image/timerinfo.png";
            SymbolFileOrg = "block_image/timerinfo.png";

            ValueVataTyp = 0;

            MetaInfo.Format = 3;
            MetaInfo.Name = valleLia.Resources.API_Strings.BF_zeit_takt_und_alarm__TIMER_INFO__DefaultName;
            MetaInfo.PosX = 0;
            MetaInfo.PosY = 0;
            MetaInfo.ImgAlt = 0;
            MetaInfo.SizeY = 100;
            MetaInfo.Unit = "";
            MetaInfo.Setting = 0xffff;                                /* All Info outputs as Default */

            // ParamBitField may be null here, hence the conditional call; when it exists, it is
            // told that all its properties changed after Param is zeroed.
            Param = 0;
            ParamBitField?.AllPropertychanged();

            DigiStateIn = 0;

            DigiStateIn = 0;

            // These assignments go through the public setters, so a value that is already 0 is
            // skipped. A non-zero value on a block whose Device.commands is present is also
            // written to the device as 0.
            secondsofday_var = 0;

            secondsofweek_var = 0;

            secondsofmonth_var = 0;

            secondsofyear_var = 0;

            secondsofsunrise_var = 0;

            secondsofsunset_var = 0;

            // The connection lists must be rebuilt before InitByExtCode runs, because the lists
            // are created fresh here and replace the arrays.
            InitConnektionLists();
            InitByExtCode();
        }

         /****  Initialisiert den Block mit Werten aus dem Byte-Array *****/
        public override void InitBlockDetails(byte id, byte[] ba, ref int pos)
        {
            // Reads the six values in the order day, week, month, year, sunrise, sunset, 4 bytes
            // each in the machine's byte order. Assigning the backing fields directly sends
            // nothing to the device and raises no change events.
            _secondsofday_var = BitConverter.ToInt32(ba, pos);
            pos += 4;
            _secondsofweek_var = BitConverter.ToInt32(ba, pos);
            pos += 4;
            _secondsofmonth_var = BitConverter.ToInt32(ba, pos);
            pos += 4;
            _secondsofyear_var = BitConverter.ToInt32(ba, pos);
            pos += 4;
            _secondsofsunrise_var = BitConverter.ToInt32(ba, pos);
            pos += 4;
            _secondsofsunset_var = BitConverter.ToInt32(ba, pos);
            pos += 4;

            // After the 24 value bytes come two bytes naming the enable input's source, block id
            // then value selector; in total pos moves on by 26.
            Enable_Connection.BlockId = ba[pos];
            pos += 1;
            Enable_Connection.ValSel = ba[pos];
            pos += 1;

        }


        /* Updates the Data in the Debug field*/
        public override void BlockDataDetailsUpdate(byte[] ba, ref int pos)
        {
            // Consumes only the 24 value bytes and does not touch the enable connection's bytes.
            // Each value raises its change event only when it differs from the stored one, so an
            // unchanged frame produces no UI traffic.
            int v;
            v = BitConverter.ToInt32(ba, pos);
            pos += 4;
            if (_secondsofday_var != v)
            {
                _secondsofday_var = v;
                OnPropertyChanged("secondsofday_var");
            }
            v = BitConverter.ToInt32(ba, pos);
            pos += 4;
            if (_secondsofweek_var != v)
            {
                _secondsofweek_var = v;
                OnPropertyChanged("secondsofweek_var");
            }
               v = BitConverter.ToInt32(ba, pos);
            pos += 4;
            if (_secondsofmonth_var != v)
            {
                _secondsofmonth_var = v;
                OnPropertyChanged("secondsofmonth_var");
            }

            v = BitConverter.ToInt32(ba, pos);
            pos += 4;
            if (_secondsofyear_var != v)
            {
                _secondsofyear_var = v;
                OnPropertyChanged("secondsofyear_var");
            }

            v = BitConverter.ToInt32(ba, pos);
            pos += 4;
            if (_secondsofsunrise_var != v)
            {
                _secondsofsunrise_var = v;
                OnPropertyChanged("secondsofsunrise_var");
            }

            v = BitConverter.ToInt32(ba, pos);
            pos += 4;
            if (_secondsofsunset_var != v)
            {
                _secondsofsunset_var = v;
                OnPropertyChanged("secondsofsunset_var");
            }

        }

      
        /// <summary>
        /// Writes exactly the 26-byte layout InitBlockDetails reads: six Int32 values read through
        /// the public getters, then the enable source's BlockId and ValSel. The caller must leave
        /// at least 26 bytes free from pos.
        /// </summary>
        public override void GetBlockDetails(byte id, byte[] ba, ref int pos)
        {
            Byte[] v = BitConverter.GetBytes(secondsofday_var);
            Buffer.BlockCopy(v, 0, ba, pos, v.Length);
            pos += 4;
            v = BitConverter.GetBytes(secondsofweek_var);
            Buffer.BlockCopy(v, 0, ba, pos, v.Length);
            pos += 4;
            v = BitConverter.GetBytes(secondsofmonth_var);
            Buffer.BlockCopy(v, 0, ba, pos, v.Length);
            pos += 4;
            v = BitConverter.GetBytes(secondsofyear_var);
            Buffer.BlockCopy(v, 0, ba, pos, v.Length);
            pos += 4;
            v = BitConverter.GetBytes(secondsofsunrise_var);
            Buffer.BlockCopy(v, 0, ba, pos, v.Length);
            pos += 4;
            v = BitConverter.GetBytes(secondsofsunset_var);
            Buffer.BlockCopy(v, 0, ba, pos, v.Length);
            pos += 4;

            ba[pos] = Enable_Connection.BlockId;
            pos += 1;
            ba[pos] = Enable_Connection.ValSel;
            pos += 1;
        }


        /// <summary>
        /// Setting bit 0 ORs in 1; clearing ANDs with 0xfffe, which clears bit 0 and keeps bits 1
        /// to 15. A change event is raised only when the bit actually flips, and nothing is sent to
        /// the device here.
        /// </summary>
        public bool digin_Enable {
            get { return (DigiStateIn & 1) != 0; }
            set { bool b = (DigiStateIn & 1) != 0; if (value != b)
                {
                    if (value) DigiStateIn |= 1;
                    else DigiStateIn &= 0xfffe;
                    OnPropertyChanged("digin_Enable");
                }
            }
        }

        /* Enable Funktion nur einmalig, keine Rückwirkung auf die Device, darum auch HAsEnableIn virtuell half_type*/
        public override bool IsEnableInSet
        {
            // Reads the enable bit through the base class's DigiStateIn_Bit0. Writes to this
            // property are discarded, so the enable state can only change through digin_Enable or
            // SetInConValue.
            get
            {
                return DigiStateIn_Bit0 != 0;
            }
            set
            {
                //never belongs to a messfunktion
            }
        }
        /// <summary>
        /// Read-only views of DigiStateOut bits 0 and 1. They have no setters because these flags
        /// come from the device.
        /// </summary>
        public bool digout_Isleapyear {
            get { return (DigiStateOut & 1) != 0; }
         }
        public bool digout_Isdaylightsavingtime {
            get { return (DigiStateOut & 2) != 0; }
         }

        /// <summary>
        /// Each seconds property follows the same pattern: return early on an unchanged value, push
        /// the new value to the device if a command channel exists, then store it and notify.
        /// </summary>
        public int secondsofday_var
        {
            get
            {
                return _secondsofday_var;
            }
            set
            {
                if (_secondsofday_var == value) return;


                // Without a Device or commands object, the new value is only kept locally and
                // still raises its change event.
                if (Device != null && Device.commands != null)
                {
                    // Each block owns a 200-byte window, so the address is Id * 200 plus the
                    // value's offset; for example Id 3 gives 600 + 0x44 = 668. Four bytes are sent
                    // in the machine's byte order.
                    Device.commands.umsr_BlockSetBlockConfig((uint)Id * 200 + 0x44, sizeof(Int32), BitConverter.GetBytes(value));
                }

                // The local field is updated after the device call, so an exception thrown by that
                // call leaves the old value in place.
                _secondsofday_var = value;

                OnPropertyChanged("secondsofday_var");
            }
        }
        public int secondsofweek_var
        {
            get
            {
                return _secondsofweek_var;
            }
            set
            {
                if (_secondsofweek_var == value) return;


                if (Device != null && Device.commands != null)
                {
                    Device.commands.umsr_BlockSetBlockConfig((uint)Id * 200 + 0x48, sizeof(Int32), BitConverter.GetBytes(value));
                }

                _secondsofweek_var = value;

                OnPropertyChanged("secondsofweek_var");
            }
        }
        public int secondsofmonth_var
        {
            get
            {
                return _secondsofmonth_var;
            }
            set
            {
                if (_secondsofmonth_var == value) return;


                if (Device != null && Device.commands != null)
                {
                    Device.commands.umsr_BlockSetBlockConfig((uint)Id * 200 + 0x4c, sizeof(Int32), BitConverter.GetBytes(value));
                }

                _secondsofmonth_var = value;

                OnPropertyChanged("secondsofmonth_var");
            }
        }
        public int secondsofyear_var
        {
            get
            {
                return _secondsofyear_var;
            }
            set
            {
                if (_secondsofyear_var == value) return;


                if (Device != null && Device.commands != null)
                {
                    Device.commands.umsr_BlockSetBlockConfig((uint)Id * 200 + 0x50, sizeof(Int32), BitConverter.GetBytes(value));
                }

                _secondsofyear_var = value;

                OnPropertyChanged("secondsofyear_var");
            }
        }
        public int secondsofsunrise_var
        {
            get
            {
                return _secondsofsunrise_var;
            }
            set
            {
                if (_secondsofsunrise_var == value) return;


                if (Device != null && Device.commands != null)
                {
                    Device.commands.umsr_BlockSetBlockConfig((uint)Id * 200 + 0x54, sizeof(Int32), BitConverter.GetBytes(value));
                }

                _secondsofsunrise_var = value;

                OnPropertyChanged("secondsofsunrise_var");
            }
        }
        public int secondsofsunset_var
        {
            get
            {
                return _secondsofsunset_var;
            }
            set
            {
                if (_secondsofsunset_var == value) return;


                if (Device != null && Device.commands != null)
                {
                    Device.commands.umsr_BlockSetBlockConfig((uint)Id * 200 + 0x58, sizeof(Int32), BitConverter.GetBytes(value));
                }

                _secondsofsunset_var = value;

                OnPropertyChanged("secondsofsunset_var");
            }
        }

            /*****************  Decription & Graphik *******************/
        /* Hardcoded Block Block In and Output Connection List */

        public void InitConnektionLists()
        {
            // Builds the lists in temporary collections and publishes them as arrays only at the
            // end. No internal variables are declared, so InternVariableList ends up empty.
            List<umsrBlockConnection> tmpInConnectionList = new List<umsrBlockConnection>();
            List<umsrBlockConnection> tmpOutConnectionList = new List<umsrBlockConnection>();
            List<umsrInternVarDesc> tmpInternVariableList = new List<umsrInternVarDesc>();

            // Resets the enable source each time the lists are built; any source read from a
            // record must be applied after this runs.
            Enable_Connection.BlockId = 255; Enable_Connection.ValSel = 0;
            tmpInConnectionList.Add(Enable_Connection);


            // Output order: the two flags, each followed by its inverted twin, then the six
            // numeric values in memory order.
            tmpOutConnectionList.Add(Isleapyear_OutConnection);
            tmpOutConnectionList.Add(NotIsleapyear_Connection);
            tmpOutConnectionList.Add(Isdaylightsavingtime_OutConnection);
            tmpOutConnectionList.Add(NotIsdaylightsavingtime_Connection);
            tmpOutConnectionList.Add(Secondsofday_OutConnection);
            tmpOutConnectionList.Add(Secondsofweek_OutConnection);
            tmpOutConnectionList.Add(Secondsofmonth_OutConnection);
            tmpOutConnectionList.Add(Secondsofyear_OutConnection);
            tmpOutConnectionList.Add(Secondsofsunrise_OutConnection);
            tmpOutConnectionList.Add(Secondsofsunset_OutConnection);



            // With the lists above, this gives 6 numeric outputs, 4 digital outputs, 1 digital
            // input and 0 numeric inputs.
            NumericOutConnectionCount = tmpOutConnectionList.Where(b => b.DataType != BlockConnectionDataTyp.dig_type).Count();
            NumericInConnectionCout = tmpInConnectionList.Where(b => b.DataType != BlockConnectionDataTyp.dig_type).Count();
            DigitalOutConnectionCount = tmpOutConnectionList.Where(b => b.DataType == BlockConnectionDataTyp.dig_type).Count();
            DigitalInConnectionCount = tmpInConnectionList.Where(b => b.DataType == BlockConnectionDataTyp.dig_type).Count();


            // autoset
            foreach (umsrBlockConnection bc in tmpInConnectionList) { bc.parentblock = this; }
            // Every connection gets a back-reference to this block before the arrays are
            // published.
            foreach (umsrBlockConnection bc in tmpOutConnectionList) { bc.parentblock = this; }


            InConnectionList = tmpInConnectionList.ToArray();
            OutConnectionList = tmpOutConnectionList.ToArray();
            InternVariableList = tmpInternVariableList.ToArray();
        }



        /// <summary>
        /// Only valsel 0, the enable bit, is an input; any other selector returns false and leaves
        /// val unchanged.
        /// </summary>
        public override bool GetInConValue(int valsel, ref bool val)
        {
            if (valsel == 0) { val = (DigiStateIn & 0x1) != 0; return true; }

            return false;
        }

        public override bool GetInConValue(int valsel, ref int val)
        {
            if (valsel == 0) { val = (DigiStateIn & 0x1) != 0 ? 1 : 0; return true; }

            return false;
        }

        public override bool GetInConValue(int valsel, ref float val)
        {
            if (valsel == 0) { val = (DigiStateIn & 0x1) != 0 ? 1.0f : 0.0f; return true; }

            return false;
        }

        /// <summary>
        /// Unlike the ref overloads, this one cannot report an unknown selector, so an unknown
        /// valsel gives 0, the same as a cleared enable bit.
        /// </summary>
        public override double GetInConValue(int valsel)
        {
            if (valsel == 0) { if((DigiStateIn & 0x1)==0) return 0; return 1; }

            return 0;

        }

        /// <summary>
        /// Changes only the local DigiStateIn and raises no event; WriteInValaue is what sends the
        /// new state to the device.
        /// </summary>
        public override void SetInConValue(int valsel, bool val)
        {
            if (valsel == 0) { if (val) DigiStateIn |= 0x1; else DigiStateIn &= 0xfffe; }
        }

        public override void SetInConValue(int valsel, int val)
        {
            // Any non-zero value counts as set, so -5 sets bit 0 just as 1 does.
            if (valsel == 0) { if (val != 0) DigiStateIn |= 0x1; else DigiStateIn &= 0xfffe; }
        }

        public override void SetInConValue(int valsel, float val)
        {
            // The comparison is exact, so even 0.001f sets the enable bit; only 0.0f clears it.
            if (valsel == 0) { if (val != 0.0f) DigiStateIn |= 0x1; else DigiStateIn &= 0xfffe; }
        }


        /// <summary>
        /// Sends the current input state for one selector to the device while holding the shared
        /// update lock.
        /// </summary>
        public override void WriteInValaue(int valsel)
        {
            // Waits up to 1000 ms for the lock shared by all blocks; on timeout the method returns
            // without sending anything.
            if (!Monitor.TryEnter(umsrBlock.DataUpdateLock, 1000))
            {
                return;
            }

            try
            {


                byte[]? val = null;
                int offset = 0;

                // For valsel 0 the whole DigiStateIn value is sent, not just bit 0, at the address
                // given by DigiStateInAddrOffset. Any other selector leaves val null, and nothing
                // is written.
                if (valsel == 0) { val = BitConverter.GetBytes(DigiStateIn); offset = DigiStateInAddrOffset; }


                if (val != null)
                {
                    // The byte count comes from BitConverter.GetBytes, so it follows the declared
                    // type of DigiStateIn.
                    Device.commands.umsr_BlockSetBlockConfig((uint)this.Id * 200 + (uint)offset, (uint)val.Length, val);
                }
            }
            finally
            {
                // Runs in finally so the lock is released even when the device call throws.
                Monitor.Exit(umsrBlock.DataUpdateLock);
            }
        }



        /// <summary>
        /// Selector 200 is the block status, which is true when not zero. The selectors 0, 1, 16
        /// and 17 read the flags, and 32 to 37 test the numeric values for non-zero; for example
        /// seconds of day 0 gives false.
        /// </summary>
        public override bool GetConValue(int valsel, ref bool val)
        {
            if (valsel == 200) { val = (this.Status != 0); return true; }

            if (valsel == 0) { val = (DigiStateOut & 0x01) != 0; return true; }
            if (valsel == 16) { val = (DigiStateOut & 0x01) == 0; return true; }

            if (valsel == 1) { val = (DigiStateOut & 0x02) != 0; return true; }
            if (valsel == 17) { val = (DigiStateOut & 0x02) == 0; return true; }
            if (valsel == 32) { val = secondsofday_var != 0; return true; }
            if (valsel == 33) { val = secondsofweek_var != 0; return true; }
            if (valsel == 34) { val = secondsofmonth_var != 0; return true; }
            if (valsel == 35) { val = secondsofyear_var != 0; return true; }
            if (valsel == 36) { val = secondsofsunrise_var != 0; return true; }
            if (valsel == 37) { val = secondsofsunset_var != 0; return true; }

            return false;
        }

        /// <summary>
        /// Numeric selectors return the stored seconds values unchanged; flags map to 1 or 0, and
        /// 200 returns the raw Status.
        /// </summary>
        public override bool GetConValue(int valsel, ref int val)
        {
            if (valsel == 200) { val = Status; return true; }

            if (valsel == 0) { val = (DigiStateOut & 0x01) != 0 ? 1 : 0; return true; }
            if (valsel == 16) { val = (DigiStateOut & 0x01) == 0 ? 1 : 0; return true; }

            if (valsel == 1) { val = (DigiStateOut & 0x02) != 0 ? 1 : 0; return true; }
            if (valsel == 17) { val = (DigiStateOut & 0x02) == 0 ? 1 : 0; return true; }
            if (valsel == 32) { val = secondsofday_var; return true; }
            if (valsel == 33) { val = secondsofweek_var; return true; }
            if (valsel == 34) { val = secondsofmonth_var; return true; }
            if (valsel == 35) { val = secondsofyear_var; return true; }
            if (valsel == 36) { val = secondsofsunrise_var; return true; }
            if (valsel == 37) { val = secondsofsunset_var; return true; }

            return false;
        }

        /// <summary>
        /// Integers convert to float, which holds every whole number exactly only up to 16,777,216.
        /// Above that, odd values round to a neighbour, for example 16,777,217 becomes 16,777,216.
        /// </summary>
        public override bool GetConValue(int valsel, ref float val)
        {
            if (valsel == 200) { val = Status; return true; }

            if (valsel == 0) { val = (DigiStateOut & 0x01) != 0 ? 1.0f : 0.0f; return true; }
            if (valsel == 16) { val = (DigiStateOut & 0x01) != 0 ? 0.0f : 1.0f; return true; }

            if (valsel == 1) { val = (DigiStateOut & 0x02) != 0 ? 1.0f : 0.0f; return true; }
            if (valsel == 17) { val = (DigiStateOut & 0x02) != 0 ? 0.0f : 1.0f; return true; }
            if (valsel == 32) { val = secondsofday_var; return true; }
            if (valsel == 33) { val = secondsofweek_var; return true; }
            if (valsel == 34) { val = secondsofmonth_var; return true; }
            if (valsel == 35) { val = secondsofyear_var; return true; }
            if (valsel == 36) { val = secondsofsunrise_var; return true; }
            if (valsel == 37) { val = secondsofsunset_var; return true; }

            return false;
        }

        /// <summary>
        /// Each selector reports the same type as its connection definition; 200 is the status
        /// integer, and unknown selectors give No.
        /// </summary>
        public override BlockConnectionDataTyp GetOutConnectionDataTyp(int valsel)
        {
            if (valsel == 200) { return BlockConnectionDataTyp.int_type; }
            if (valsel == 0) { return BlockConnectionDataTyp.dig_type; }
            if (valsel == 16) { return BlockConnectionDataTyp.dig_type; }
            if (valsel == 1) { return BlockConnectionDataTyp.dig_type; }
            if (valsel == 17) { return BlockConnectionDataTyp.dig_type; }
            if (valsel == 32) { return BlockConnectionDataTyp.daytime_typ; }
            if (valsel == 33) { return BlockConnectionDataTyp.weektimetyp; }
            if (valsel == 34) { return BlockConnectionDataTyp.monthtimetyp; }
            if (valsel == 35) { return BlockConnectionDataTyp.yeartimetyp; }
            if (valsel == 36) { return BlockConnectionDataTyp.daytime_typ; }
            if (valsel == 37) { return BlockConnectionDataTyp.daytime_typ; }

            return BlockConnectionDataTyp.No;
        }

        /// <summary>
        /// The enable bit at valsel 0 is the only input; every other selector reports No.
        /// </summary>
        public override BlockConnectionDataTyp GetInConnectionDataTyp(int valsel)
        {
            if (valsel == 0) { return BlockConnectionDataTyp.dig_type; }

            return BlockConnectionDataTyp.No;
        }
    }

}
