/*
 * Models a random-pulse timing block of a umsr device and keeps its settings in step with the
 * device. The block has an enable input, min and max millisecond inputs, pulse and toggle outputs
 * with inverted twins, and a countdown output. Each of these is described by a
 * umsrBlockConnection, and InitConnektionLists gathers them into arrays. InitBlockDetails and
 * GetBlockDetails read and write the same 18-byte detail layout: three ints, then three
 * BlockId/ValSel byte pairs. BlockDataDetailsUpdate refreshes only the ints from later device
 * data. Setting min, max or countdown through their properties sends the value to the device at Id
 * * 200 plus the field's offset, then raises PropertyChanged; the Get/Set connection value methods
 * route by valsel to these same bits and properties.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using valleLia.umsrSystem;

namespace valleLia.Blocks
{


    /// <summary>
    /// Digital state lives in bits of the base class's DigiStateIn and DigiStateOut: input bit 0 is
    /// enable, output bit 0 is pulse and output bit 1 is toggle. The inverted outputs have no bit
    /// of their own; they are negated on read in GetConValue.
    /// </summary>
    public class umsrBlock_Zeit_Takt_Und_Alarm_Random_Pulse : umsrBlock
    {

        /// <summary>
        /// Backing value for countdown_ms_var. InitBlockDetails and BlockDataDetailsUpdate fill it
        /// directly, bypassing the setter, so those paths never write back to the device.
        /// </summary>
        private int _countdown_ms_var = 0;

        /// <summary>
        /// Maps init status code 0x10 to the localized function-unavailable text; every other code
        /// falls through to the base description.
        /// </summary>
        protected override string GetInitStatusDescription(byte code)
        {
            if (code == 0x10)
                return Resources.API_Strings.ResourceManager.GetString("BF_zeit_takt_und_alarm__RANDOM_PULSE__Status_FUNCTION_UNAVAILABLE" ,Resources.API_Strings.Culture);

            return base.GetInitStatusDescription(code);
        }


        /// <summary>
        /// Enable input, bound to bit 0 of DigiStateIn. Its conection_mem_offset_addr of 80 lines
        /// up with the first BlockId/ValSel pair of the detail layout, which follows the three
        /// 4-byte ints at 68, 72 and 76.
        /// </summary>
        public umsrBlockConnection Enable_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = Resources.API_Strings.BF_zeit_takt_und_alarm__RANDOM_PULSE__din__ENABLE_Desc,
            BindingVar = "DigiStateIn_Bit0",
            BindingConnectionVar = "Enable_Connection",
            InIndex = 0,
            IsIn = true,
            Label = "enable",
            conection_mem_offset_addr = 80,
            var_mem_offset_addr = 60,
            ConID = 0
        };
        /// <summary>
        /// Tells the base class that this block has an enable input; IsEnableInSet reports that
        /// input's state.
        /// </summary>
        public override bool HasEnableFunctionIn { get; set; } = true;




        /// <summary>
        /// Numeric min input. var_mem_offset_addr 68 matches min_ms_var_memaddr and the offset used
        /// by the min_ms_var setter. ConID is 32, but GetInConValue and SetInConValue reach this
        /// input through valsel 1, its InIndex.
        /// </summary>
        public umsrBlockConnection Min_Ms_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.int_type,
            DefaultValue = "100",
            ShowDiagramLine = false,
            Desc = Resources.API_Strings.BF_zeit_takt_und_alarm__RANDOM_PULSE__nin__MIN_MS__Desc,
            BindingVar = "min_ms_var",
            BindingConnectionVar = "Min_Ms_Connection",
            InIndex = 1,
            IsIn = true,
            Label = "min [ms]",
            conection_mem_offset_addr = 82,
            var_mem_offset_addr = 68,
            ConID = 32
        };
        /// <summary>
        /// Numeric max input, one slot on from min: value at 72, connection pair at 84, InIndex and
        /// valsel 2.
        /// </summary>
        public umsrBlockConnection Max_Ms_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.int_type,
            DefaultValue = "1000",
            ShowDiagramLine = false,
            Desc = Resources.API_Strings.BF_zeit_takt_und_alarm__RANDOM_PULSE__nin__MAX_MS__Desc,
            BindingVar = "max_ms_var",
            BindingConnectionVar = "Max_Ms_Connection",
            InIndex = 2,
            IsIn = true,
            Label = "max [ms]",
            conection_mem_offset_addr = 84,
            var_mem_offset_addr = 72,
            ConID = 33
        };

        /// <summary>
        /// Pulse output on bit 0 of DigiStateOut, flagged as an impulse output; its ConID 0 is the
        /// valsel under which GetConValue returns that bit.
        /// </summary>
        public umsrBlockConnection Pulse_OutConnection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = Resources.API_Strings.BF_zeit_takt_und_alarm__RANDOM_PULSE__dout__PULSE_Desc,
            BindingVar = "DigiStateOut_Bit0",
            ImpulsOut = true,
            BindingConnectionVar = "Pulse_OutConnection",
            InIndex = 0,
            IsIn = false,
            Label = "pulse",
            var_mem_offset_addr = 60,
            ConID = 0
        };

        /// <summary>
        /// Inverted pulse output. ConID 16 is the pulse index plus 16, and GetConValue answers it
        /// with the negation of bit 0 instead of a stored bit.
        /// </summary>
        public umsrBlockConnection NotPulse_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = "Inverted: " + Resources.API_Strings.BF_zeit_takt_und_alarm__RANDOM_PULSE__dout__PULSE_Desc,
            ShowDiagramLine = false,
            IsNot = true,
            BindingVar = "DigiStateOut_Bit16",
            BindingConnectionVar = "NotPulse_OutConnection",
            CanInSet = true,
            InIndex = 16,
            IsIn = false,
            Label = "",
            var_mem_offset_addr = 60,
            ConID = 16
        };

        /// <summary>
        /// Toggle output on bit 1 of DigiStateOut, read by GetConValue under valsel 1.
        /// </summary>
        public umsrBlockConnection Toggle_OutConnection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = Resources.API_Strings.BF_zeit_takt_und_alarm__RANDOM_PULSE__dout__TOGGLE_Desc,
            ShowDiagramLine = false,
            BindingVar = "DigiStateOut_Bit1",
            BindingConnectionVar = "Toggle_OutConnection",
            InIndex = 1,
            IsIn = false,
            Label = "toggle",
            var_mem_offset_addr = 60,
            ConID = 1
        };
        /// <summary>
        /// Inverted toggle output at index 17; GetConValue returns the negation of bit 1 for it.
        /// </summary>
        public umsrBlockConnection NotToggle_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = "Inverted: " + Resources.API_Strings.BF_zeit_takt_und_alarm__RANDOM_PULSE__dout__TOGGLE_Desc,
            ShowDiagramLine = false,
            IsNot = true,
            BindingVar = "DigiStateOut_Bit17",
            BindingConnectionVar = "NotToggle_OutConnection",
            CanInSet = true,
            InIndex = 17,
            IsIn = false,
            Label = "",
            var_mem_offset_addr = 60,
            ConID = 17
        };

        /// <summary>
        /// Numeric countdown output backed by countdown_ms_var at offset 76. Valsel 34 returns it;
        /// the bool overload of GetConValue reports only whether it is nonzero.
        /// </summary>
        public umsrBlockConnection Countdown_Ms_OutConnection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.int_type,
            DefaultValue = "0",
            BindingConnectionVar = "Countdown_Ms_OutConnection",
            Desc = Resources.API_Strings.BF_zeit_takt_und_alarm__RANDOM_PULSE__nout__COUNTDOWN_MS__Desc,
            BindingVar = "countdown_ms_var",
            InIndex = 34,
            IsIn = false,
            Label = "countdown [ms]",
            var_mem_offset_addr = 76,
            ConID = 34
        };


        /// <summary>
        /// Builds a block with default settings only, leaving Id and ExtCode untouched.
        /// </summary>
        public umsrBlock_Zeit_Takt_Und_Alarm_Random_Pulse(umsrDevice dev) : base(dev)
        {
            SetDefaults();
        }
        /// <summary>
        /// Order matters here. SetDefaults runs with Id already set; then ExtCode is stored in
        /// MetaInfo, and InitByExtCode runs once more so that it sees the passed code.
        /// </summary>
        public umsrBlock_Zeit_Takt_Und_Alarm_Random_Pulse(umsrDevice dev, byte id, int ExtCode = 0) : base(dev)
        {
            Id = id;
            SetDefaults();
            MetaInfo.ExtCode = ExtCode;
            InitByExtCode();
        }
        /// <summary>
        /// Builds a block from device bytes. Defaults are applied first, then BlockInit applies the
        /// bytes, and InitByExtCode runs again after the bytes are in place.
        /// </summary>
        public umsrBlock_Zeit_Takt_Und_Alarm_Random_Pulse(umsrDevice dev, byte id, byte[] ba) : base(dev)
        {
            Id = id;
            SetDefaults();
            BlockInit(id, ba);
            InitByExtCode();
        }

        /// <summary>
        /// Resets identity, metadata and settings to the random-pulse defaults and rebuilds the
        /// connection arrays.
        /// </summary>
        public override void SetDefaults()
        {
            DataLength = 20;
            BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_ZEIT_TAKT_UND_ALARM;
            BlockName = Resources.API_Strings.BFGroup__zeit_takt_und_alarm__Name;
            BlockLabel = "t";
            BlockDesc = Resources.API_Strings.BFGroup__zeit_takt_und_alarm__Desc;
            FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ZEIT_TAKT_UND_ALARM_RANDOM_PULSE;
            Name = Resources.API_Strings.BF_zeit_takt_und_alarm__RANDOM_PULSE__Name;
            Desc = Resources.API_Strings.BF_zeit_takt_und_alarm__RANDOM_PULSE__Desc;
            Label = "RandP";

            SymbolFile = @"block_image/randpuls.png";
            SymbolFileOrg = @"block_image/randpuls.png";

            ValueVataTyp = 0;
            MetaInfo.Format = 0 | (3); //kein out: 0
            MetaInfo.Name = Resources.API_Strings.BF_zeit_takt_und_alarm__RANDOM_PULSE__DefaultName;
            MetaInfo.PosX = 0;
            MetaInfo.PosY = 0;
            MetaInfo.ImgAlt = 0;
            MetaInfo.SizeY = 100;
            MetaInfo.Unit = "";
            // All 16 setting bits set.
            MetaInfo.Setting = 0b1111111111111111;

            Param = 0x00;
            // Param is cleared first. ParamBitField, if present, is then told that all its
            // properties changed so bound views re-read it.
            ParamBitField?.AllPropertychanged();

            DigiStateIn = 0;

            DigiStateIn = 0;
            // These assignments go through the property setters, which skip the device write when
            // the value is unchanged. A block still holding 100, 1000 and 0 sends nothing. A block
            // that was changed writes these defaults to the device when Device.commands exists.
            min_ms_var = 100;
            max_ms_var = 1000;
            countdown_ms_var = 0;
            // Rebuilding the lists also resets every input's BlockId and ValSel.
            InitConnektionLists();

            InitByExtCode();
        }


        /// <summary>
        /// Reads this block's details from pos and advances pos by 18: three 4-byte ints (min, max,
        /// countdown), then BlockId and ValSel for the enable, min and max inputs. For example, pos
        /// 10 on entry leaves pos at 28. The fields are set directly, so no PropertyChanged fires
        /// and nothing is sent to the device. The order must stay identical to GetBlockDetails.
        /// </summary>
        public override void InitBlockDetails(byte id, byte[] ba, ref int pos)
        {
            _min_ms_var = BitConverter.ToInt32(ba, pos);
            pos += 4;
            _max_ms_var = BitConverter.ToInt32(ba, pos);
            pos += 4;
            _countdown_ms_var = BitConverter.ToInt32(ba, pos);
            pos += 4;



            // Input wiring: for each input, one byte for the source block's id and one byte for
            // its value selector.
            Enable_Connection.BlockId = ba[pos];
            pos++;
            Enable_Connection.ValSel = ba[pos];
            pos++;


            Min_Ms_Connection.BlockId = ba[pos];
            pos++;
            Min_Ms_Connection.ValSel = ba[pos];
            pos++;
            Max_Ms_Connection.BlockId = ba[pos];
            pos++;
            Max_Ms_Connection.ValSel = ba[pos];
            pos++;
        }

        /// <summary>
        /// Refreshes the three ints from a device data frame and advances pos by 12.
        /// PropertyChanged fires only for values that differ, so unchanged data triggers no
        /// updates. Unlike InitBlockDetails, no connection bytes are read here.
        /// </summary>
        public override void  BlockDataDetailsUpdate(byte[] ba, ref int pos)
        {
            int v = 0;
            v = BitConverter.ToInt32(ba, pos);
            pos += 4;
            if (_min_ms_var != v)
            {
                _min_ms_var = v;
                OnPropertyChanged(new PropertyChangedEventArgs("min_ms_var"));
            }
            v = BitConverter.ToInt32(ba, pos);
            pos += 4;
            if (_max_ms_var != v)
            {
                _max_ms_var = v;
                OnPropertyChanged(new PropertyChangedEventArgs("max_ms_var"));
            }
            v = BitConverter.ToInt32(ba, pos);
            pos += 4;
            if (_countdown_ms_var != v)
            {
                _countdown_ms_var = v;
                OnPropertyChanged(new PropertyChangedEventArgs("countdown_ms_var"));
            }
        }
        /// <summary>
        /// Inverse of InitBlockDetails: writes the current min, max and countdown values, then the
        /// three BlockId/ValSel pairs, advancing pos by 18. ba needs room for 18 bytes from pos, or
        /// the copy or the indexing throws.
        /// </summary>
        public override void GetBlockDetails(byte id, byte[] ba, ref int pos)
        {
            byte[] tba = BitConverter.GetBytes(min_ms_var);
            Buffer.BlockCopy(tba, 0, ba, pos, tba.Length);
            pos += 4;

            tba = BitConverter.GetBytes(max_ms_var);
            Buffer.BlockCopy(tba, 0, ba, pos, tba.Length);
            pos += 4;

            tba = BitConverter.GetBytes(countdown_ms_var);
            Buffer.BlockCopy(tba, 0, ba, pos, tba.Length);
            pos += 4;


            ba[pos] = Enable_Connection.BlockId;
            pos++;
            ba[pos] = Enable_Connection.ValSel;
            pos++;

            ba[pos] = Min_Ms_Connection.BlockId;
            pos++;
            ba[pos] = Min_Ms_Connection.ValSel;
            pos++;
            ba[pos] = Max_Ms_Connection.BlockId;
            pos++;
            ba[pos] = Max_Ms_Connection.ValSel;
            pos++;
        }



        //================================================================= #digin_Enable #start

        public bool digin_Enable
        {
            // True when bit 0 of DigiStateIn is set.
            get
            {
                return (DigiStateIn & 0x01) != 0;
            }
            // Acts only on a real change. Setting true sets bit 0; setting false clears it and
            // keeps the other bits, so 0x0005 becomes 0x0004. This setter sends no command itself;
            // WriteInValaue with valsel 0 sends DigiStateIn.
            set
            {
                bool bBefore = (DigiStateIn & 0x01) != 0;
                if (value != bBefore)
                {
                    if (value) DigiStateIn |= 0x01; else DigiStateIn &= 0xFFFE;
                    OnPropertyChanged("digin_Enable");
                }
            }
        }
        /// <summary>
        /// Reads the enable bit through the base DigiStateIn_Bit0. The empty setter means the
        /// enable state cannot be changed through this property.
        /// </summary>
        public override bool IsEnableInSet { get { return DigiStateIn_Bit0 != 0; } set { } }

        //================================================================= #digout_état #start

        public bool digout_Pulse
        {
            // Read-only: this class only reads DigiStateOut and never sets its bits.
            get
            {
                return (DigiStateOut & 0x01) != 0;
            }
        }



        public bool digout_Toggle
        {
            get
            {
                return (DigiStateOut & 0x02) != 0;
            }
        }
        //================================================================= #int_Min_Ms_Connection
        private int _min_ms_var = 100;
        /// <summary>
        /// Offset of min inside this block's config area. The device address is Id * 200 plus this
        /// offset; for example, Id 3 gives 668.
        /// </summary>
        public int min_ms_var_memaddr = 68;
        public int min_ms_var
        {
            get
            {
                return _min_ms_var;
            }
            // Returns early on an equal value, so no command is sent. Otherwise, when a device
            // with commands is attached, the four bytes of the new value go to Id * 200 + 68
            // first, and only then is the field updated and PropertyChanged raised. Without a
            // device, only the local value changes.
            set
            {
                if (_min_ms_var == value) return;
                if (Device != null && Device.commands != null)
                {
                    Device.commands.umsr_BlockSetBlockConfig((uint)(Id * 200 + 68), 4, BitConverter.GetBytes(value));
                }
                _min_ms_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("min_ms_var"));
            }

        }

        //================================================================= #int_Max_Ms_Connection
        private int _max_ms_var = 1000;
        /// <summary>
        /// Offset of max; Id 3 gives address 672.
        /// </summary>
        public int max_ms_var_memaddr = 72;

        public int max_ms_var
        {
            get
            {
                return _max_ms_var;
            }
            // Same sequence as min_ms_var: skip if equal, send to Id * 200 + 72 when a device is
            // attached, then store and notify.
            set
            {
                if (_max_ms_var == value) return;
                if (Device != null && Device.commands != null)
                {
                    Device.commands.umsr_BlockSetBlockConfig((uint)(Id * 200 + 72), 4, BitConverter.GetBytes(value));
                }
                _max_ms_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("max_ms_var"));
            }
        }
        /// <summary>
        /// Offset of countdown; Id 3 gives address 676.
        /// </summary>
        public int countdown_ms_var_memaddr = 76;
        //================================================================= #int_Countdown_Ms_OutConnection #start
        public int countdown_ms_var
        {
            get
            {
                return _countdown_ms_var;
            }
            // Same write-then-notify sequence at offset 76. Device data updates bypass this setter
            // and write the backing field directly.
            set
            {
                if (_countdown_ms_var == value) return;
                if (Device != null && Device.commands != null)
                {
                    Device.commands.umsr_BlockSetBlockConfig((uint)(Id * 200 + 76), 4, BitConverter.GetBytes(value));
                }
                _countdown_ms_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("countdown_ms_var"));
            }

        }



        /// <summary>
        /// Collects inputs in the order enable, min, max, and outputs in the order pulse, inverted
        /// pulse, toggle, inverted toggle, countdown, then publishes both as arrays. The counts
        /// come from data types: 2 numeric and 1 digital input, 1 numeric and 4 digital outputs.
        /// Every connection gets this block as parentblock, and the internal variable list stays
        /// empty.
        /// </summary>
        public void InitConnektionLists()
        {

            List<umsrBlockConnection> InCon = new List<umsrBlockConnection>();
            List<umsrBlockConnection> OutCon = new List<umsrBlockConnection>();
            List<umsrInternVarDesc> InternVariableList = new List<umsrInternVarDesc>();


            // Each input is unwired on rebuild with BlockId 255 and ValSel 0. This overwrites any
            // wiring InitBlockDetails read before this call.
            Enable_Connection.BlockId = 255;
            Enable_Connection.ValSel = 0;
            InCon.Add(Enable_Connection);

            Min_Ms_Connection.BlockId = 255;
            Min_Ms_Connection.ValSel = 0;
            InCon.Add(Min_Ms_Connection);

            Max_Ms_Connection.BlockId = 255;
            Max_Ms_Connection.ValSel = 0;
            InCon.Add(Max_Ms_Connection);




            OutCon.Add(Pulse_OutConnection);
            OutCon.Add(NotPulse_Connection);
            OutCon.Add(Toggle_OutConnection);
            OutCon.Add(NotToggle_Connection);

            OutCon.Add(Countdown_Ms_OutConnection);


            NumericOutConnectionCount = OutCon.Where(b => b.DataType != BlockConnectionDataTyp.dig_type).Count();
            NumericInConnectionCout = InCon.Where(b => b.DataType != BlockConnectionDataTyp.dig_type).Count();

            DigitalOutConnectionCount = OutCon.Where(b => b.DataType == BlockConnectionDataTyp.dig_type).Count();
            DigitalInConnectionCount = InCon.Where(b => b.DataType == BlockConnectionDataTyp.dig_type).Count();

            foreach (var c in InCon)
                c.parentblock = this;

            foreach (var c in OutCon)
                c.parentblock = this;

            InConnectionList = InCon.ToArray();
            OutConnectionList = OutCon.ToArray();
            this.InternVariableList = InternVariableList.ToArray();
        }

        /// <summary>
        /// Reads an input as bool by valsel: 0 is enable, 1 is min, 2 is max. Numeric inputs give
        /// true when nonzero, so min 100 gives true. Any other valsel returns false and leaves val
        /// unchanged.
        /// </summary>
        public override bool GetInConValue(int valsel, ref bool val)
        {
            switch (valsel)
            {
                case 0:
                    {
                        val = (DigiStateIn & 0x01) != 0;
                        return true;
                    }
                case 1:
                    {
                        val = min_ms_var != 0;
                        return true;
                    }
                case 2:
                    {
                        val = max_ms_var != 0;
                        return true;
                    }
                default:
                    return false;
            }
        }

        /// <summary>
        /// Int overload with the same selectors: enable reads as 1 or 0, and min and max read as
        /// stored.
        /// </summary>
        public override bool GetInConValue(int valsel, ref int val)
        {
            switch (valsel)
            {
                case 0:
                    {
                        val = ((DigiStateIn & 0x01) != 0) ? 1 : 0;
                        return true;
                    }
                case 1:
                    {
                        val = min_ms_var;
                        return true;
                    }
                case 2:
                    {
                        val = max_ms_var;
                        return true;
                    }
                default:
                    return false;
            }
        }
        /// <summary>
        /// Float overload with the same mapping. Ints above 16777216 may not convert exactly;
        /// 16777217 reads as 16777216.
        /// </summary>
        public override bool GetInConValue(int valsel, ref float val)
        {
            switch (valsel)
            {
                case 0:
                    {
                        val = ((DigiStateIn & 0x01) != 0) ? 1.0f : 0.0f;
                        return true;
                    }
                case 1:
                    {
                        val = min_ms_var;
                        return true;
                    }
                case 2:
                    {
                        val = max_ms_var;
                        return true;
                    }
                default:
                    return false;
            }

        }

        /// <summary>
        /// Double overload returns 0.0 for an unknown valsel, so callers cannot tell an unknown
        /// selector from a zero value.
        /// </summary>
        public override double GetInConValue(int valsel)
        {
            switch (valsel)
            {
                case 0:
                    {
                        return ((DigiStateIn & 0x01) != 0) ? 1.0 : 0.0;
                    }
                case 1:
                    {
                        return min_ms_var;
                    }
                case 2:
                    {
                        return max_ms_var;
                    }
            }
            return 0.0;
        }


        /// <summary>
        /// Sets an input from a bool. Valsel 0 sets or clears bit 0 locally. Valsel 1 and 2 store 1
        /// or 0 ms through the property setters, which may send to the device. Other selectors are
        /// ignored.
        /// </summary>
        public override void SetInConValue(int valsel, bool val)
        {
            switch (valsel)
            {
                case 0:
                    {
                        if (val)
                            DigiStateIn |= 0x01;
                        else
                            DigiStateIn &= 0xFFFE;
                        break;
                    }
                case 1:
                    {
                        min_ms_var = val ? 1 : 0;
                        break;
                    }
                case 2:
                    {
                        max_ms_var = val ? 1 : 0;
                        break;
                    }
            }
        }
        /// <summary>
        /// Int overload: any nonzero value turns enable on, so -3 sets bit 0. Min and max take the
        /// value unchanged.
        /// </summary>
        public override void SetInConValue(int valsel, int val)
        {
            switch (valsel)
            {
                case 0:
                    {
                        if (val != 0)
                            DigiStateIn |= 0x01;
                        else
                            DigiStateIn &= 0xFFFE;
                        break;
                    }
                case 1:
                    {
                        min_ms_var = val;
                        break;
                    }
                case 2:
                    {
                        max_ms_var = val;
                        break;
                    }
            }
        }

        /// <summary>
        /// Float overload: the int cast truncates toward zero, so 250.9 becomes 250 and -0.5
        /// becomes 0.
        /// </summary>
        public override void SetInConValue(int valsel, float val)
        {
            switch (valsel)
            {
                case 0:
                    {
                        if (val != 0.0f)
                            DigiStateIn |= 0x01;
                        else
                            DigiStateIn &= 0xFFFE;
                        break;
                    }
                case 1:
                    {
                        min_ms_var = (int)val;
                        break;
                    }
                case 2:
                    {
                        max_ms_var = (int)val;
                        break;
                    }
            }
        }


        /// <summary>
        /// Sends one input's current value to the device at Id * 200 + offset. Valsel 0 sends
        /// DigiStateIn at DigiStateInAddrOffset; valsel 1 and 2 send min or max at their offsets.
        /// </summary>
        public override void WriteInValaue(int valsel)
        {

            // Waits up to 1000 ms for the shared DataUpdateLock. If the lock cannot be taken, the
            // write is skipped and no error is reported.
            if (System.Threading.Monitor.TryEnter(umsrBlock.DataUpdateLock, 1000))
            {
                try
                {
                    byte[] bba = null;
                    int offset = 0;
                    switch (valsel)
                    {
                        case 0:
                            {
                                bba = BitConverter.GetBytes(DigiStateIn);
                                offset = DigiStateInAddrOffset;
                                break;
                            }
                        case 1:
                            {
                                bba = BitConverter.GetBytes(min_ms_var);
                                offset = min_ms_var_memaddr;
                                break;
                            }
                        case 2:
                            {
                                bba = BitConverter.GetBytes(max_ms_var);
                                offset = max_ms_var_memaddr;
                                break;
                            }
                    }
                    // An unknown valsel leaves bba null, so nothing is sent. Unlike the property
                    // setters, this path expects Device.commands to be available.
                    if (bba != null)
                        Device.commands.umsr_BlockSetBlockConfig((uint)(Id * 200 + offset), (uint)bba.Length, bba);



                }
                finally
                {
                    // Released in finally, so an exception from the send cannot leave the lock
                    // held.
                    System.Threading.Monitor.Exit(umsrBlock.DataUpdateLock);
                }
            }
        }



        /// <summary>
        /// Reads an output as bool by valsel: 200 is block Status nonzero, 0 is pulse, 16 is
        /// inverted pulse, 1 is toggle, 17 is inverted toggle, 34 is countdown nonzero. An unknown
        /// valsel returns false and leaves val as it was.
        /// </summary>
        public override bool GetConValue(int valsel, ref bool val)
        {
            switch (valsel)
            {
                case 200:
                    {
                        val = Status != 0;
                        return true;
                    }
                case 0:
                    {
                        val = (DigiStateOut & 0x01) != 0;
                        return true;
                    }
                case 16:
                    {
                        val = (DigiStateOut & 0x01) == 0;
                        return true;
                    }
                case 1:
                    {
                        val = (DigiStateOut & 0x02) != 0;
                        return true;
                    }
                case 17:
                    {
                        val = (DigiStateOut & 0x02) == 0;
                        return true;
                    }
                case 34:
                    {
                        val = (countdown_ms_var != 0);
                        return true;
                    }
                default:
                    return false;
            }
        }

        /// <summary>
        /// Int overload with the same selectors; digital outputs give 1 or 0. For example,
        /// DigiStateOut 0x02 gives pulse 0, inverted pulse 1, toggle 1 and inverted toggle 0.
        /// </summary>
        public override bool GetConValue(int valsel, ref int val)
        {
            switch (valsel)
            {
                case 200:
                    {
                        val = Status;
                        return true;
                    }
                case 0:
                    {
                        val = ((DigiStateOut & 0x01) != 0) ? 1 : 0;
                        return true;
                    }
                case 16:
                    {
                        val = ((DigiStateOut & 0x01) == 0) ? 1 : 0;
                        return true;
                    }
                case 1:
                    {
                        val = ((DigiStateOut & 0x02) != 0) ? 1 : 0;
                        return true;
                    }
                case 17:
                    {
                        val = ((DigiStateOut & 0x02) == 0) ? 1 : 0;
                        return true;
                    }
                case 34:
                    {
                        val = (int)countdown_ms_var;
                        return true;
                    }
                default:
                    return false;
            }
        }
        /// <summary>
        /// Float overload with the same mapping as the int version, Status and countdown converted
        /// to float.
        /// </summary>
        public override bool GetConValue(int valsel, ref float val)
        {
            switch (valsel)
            {
                case 200:
                    {
                        val = Status;
                        return true;
                    }
                case 0:
                    {
                        val = ((DigiStateOut & 0x01) != 0) ? 1.0f : 0.0f;
                        return true;
                    }
                case 16:
                    {
                        val = ((DigiStateOut & 0x01) != 0) ? 0.0f : 1.0f;
                        return true;
                    }
                case 1:
                    {
                        val = ((DigiStateOut & 0x02) != 0) ? 1.0f : 0.0f;
                        return true;
                    }
                case 17:
                    {
                        val = ((DigiStateOut & 0x02) != 0) ? 0.0f : 1.0f;
                        return true;
                    }
                case 34:
                    {
                        val = (int)countdown_ms_var;
                        return true;
                    }
                default:
                    return false;
            }

        }


        /// <summary>
        /// Gives the data type carried by each output selector served by GetConValue; an unknown
        /// valsel gives No.
        /// </summary>
        public override BlockConnectionDataTyp GetOutConnectionDataTyp(int valsel)
        {
            switch (valsel)
            {
                case 200:
                    return BlockConnectionDataTyp.int_type; //Status
                case 0:
                    return BlockConnectionDataTyp.dig_type;
                case 16:
                    return BlockConnectionDataTyp.dig_type;
                case 1:
                    return BlockConnectionDataTyp.dig_type;
                case 17:
                    return BlockConnectionDataTyp.dig_type;
                case 34:
                    return BlockConnectionDataTyp.int_type; //var;
            }
            return BlockConnectionDataTyp.No;
        }
        /// <summary>
        /// Input types for selectors 0 to 2, in the same order as the inputs in
        /// InitConnektionLists; any other selector gives No.
        /// </summary>
        public override BlockConnectionDataTyp GetInConnectionDataTyp(int valsel)
        {
            switch (valsel)
            {
                case 0:
                    return BlockConnectionDataTyp.dig_type;
                case 1:
                    return BlockConnectionDataTyp.int_type; //var
                case 2:
                    return BlockConnectionDataTyp.int_type; //var
            }
            return BlockConnectionDataTyp.No;
        }
    }
}
