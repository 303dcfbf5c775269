/*
 * Models a daily timer function block of a umsr device. Three digital inputs (enable, force on,
 * force off) live as bits 0 to 2 of DigiStateIn. Four Int32 time values sit at record offsets 68
 * to 80. Five outputs and five inverted twins are read from bits 0 to 4 of DigiStateOut.
 * InitBlockDetails and GetBlockDetails read and write the same layout: 16 value bytes, then 14
 * connection bytes. BlockDataDetailsUpdate refreshes only the values. The time setters and
 * WriteInValaue send bytes to the device at Id * 200 plus the offset.
 */
using valleLia.Resources;
using System;
using System.Buffers.Binary;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using valleLia.umsrSystem;


namespace valleLia.Blocks
{
    /// <summary>
    /// Each input and output is described by one umsrBlockConnection property, and
    /// InitConnektionLists collects them into InConnectionList and OutConnectionList. A new
    /// connection therefore needs a property, a line there, and cases in the valsel switches below.
    /// </summary>
    public class umsrBlock_Zeit_Takt_Und_Alarm_Daily_Timer : umsrBlock
    {
        /// <summary>
        /// The three digital inputs share var_mem_offset_addr 60, the state word, and are told
        /// apart only by BindingVar bit and InIndex 0 to 2. Their conection_mem_offset_addr values
        /// 84, 86 and 88 step by two because each connection is stored as a BlockId byte followed
        /// by a ValSel byte.
        /// </summary>
        public umsrBlockConnection Enable_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = API_Strings.BF_zeit_takt_und_alarm__DAILY_TIMER__din__ENABLE_Desc,
            BindingVar = "DigiStateIn_Bit0",
            BindingConnectionVar = nameof(Enable_Connection),
            InIndex = 0,
            IsIn = true,
            Label = "enable",
            conection_mem_offset_addr = 84,
            var_mem_offset_addr = 60,
            ConID = 0,
        };

        /// <summary>
        /// Overridden to true; IsEnableInSet below reports the current state of that input.
        /// </summary>
        public override bool HasEnableFunctionIn { get; set; } = true;

        /// <summary>
        /// Bit 1 of DigiStateIn, reached as valsel 1 in the GetInConValue, SetInConValue and
        /// WriteInValaue switches.
        /// </summary>
        public umsrBlockConnection Force_On_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = API_Strings.BF_zeit_takt_und_alarm__DAILY_TIMER__din__FORCE_ON_Desc,
            BindingVar = "DigiStateIn_Bit1",
            BindingConnectionVar = nameof(Force_On_Connection),
            InIndex = 1,
            IsIn = true,
            Label = "force on",
            conection_mem_offset_addr = 86,
            var_mem_offset_addr = 60,
            ConID = 1,
        };

        /// <summary>
        /// Bit 2 of DigiStateIn; for valsel 2, WriteInValaue sends the whole state word, not just
        /// this bit.
        /// </summary>
        public umsrBlockConnection Force_Off_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = API_Strings.BF_zeit_takt_und_alarm__DAILY_TIMER__din__FORCE_OFF_Desc,
            BindingVar = "DigiStateIn_Bit2",
            BindingConnectionVar = nameof(Force_Off_Connection),
            InIndex = 2,
            IsIn = true,
            Label = "force off",
            conection_mem_offset_addr = 88,
            var_mem_offset_addr = 60,
            ConID = 2,
        };

        /// <summary>
        /// The time inputs use var_mem_offset_addr 68, 72, 76 and 80, one Int32 each, matching the
        /// *_memaddr fields and the literals in the property setters. Their ConID runs 32 to 35
        /// while InIndex and valsel run 3 to 6, so the two numberings must not be mixed up.
        /// </summary>
        public umsrBlockConnection On_T1_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.daytime_typ,
            DefaultValue = "0",
            ShowDiagramLine = false,
            Desc = API_Strings.BF_zeit_takt_und_alarm__DAILY_TIMER__nin__ON_T1__Desc,
            BindingVar = "on_t1_var",
            BindingConnectionVar = nameof(On_T1_Connection),
            InIndex = 3,
            IsIn = true,
            Label = "On T1",
            conection_mem_offset_addr = 90,
            var_mem_offset_addr = 68,
            ConID = 32,
        };

        /// <summary>
        /// The connection bytes at 92 and 93 follow On T1's at 90 and 91, in the same order that
        /// InitBlockDetails reads them and GetBlockDetails writes them.
        /// </summary>
        public umsrBlockConnection Off_T1_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.daytime_typ,
            DefaultValue = "0",
            ShowDiagramLine = false,
            Desc = API_Strings.BF_zeit_takt_und_alarm__DAILY_TIMER__nin__OFF_T1__Desc,
            BindingVar = "off_t1_var",
            BindingConnectionVar = nameof(Off_T1_Connection),
            InIndex = 4,
            IsIn = true,
            Label = "Off T1",
            conection_mem_offset_addr = 92,
            var_mem_offset_addr = 72,
            ConID = 33,
        };

        /// <summary>
        /// Third time value, stored at offset 76 and reached as valsel 5.
        /// </summary>
        public umsrBlockConnection On_T2_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.daytime_typ,
            DefaultValue = "0",
            ShowDiagramLine = false,
            Desc = API_Strings.BF_zeit_takt_und_alarm__DAILY_TIMER__nin__ON_T2__Desc,
            BindingVar = "on_t2_var",
            BindingConnectionVar = nameof(On_T2_Connection),
            InIndex = 5,
            IsIn = true,
            Label = "On T2",
            conection_mem_offset_addr = 94,
            var_mem_offset_addr = 76,
            ConID = 34,
        };

        /// <summary>
        /// Last input; its connection bytes at 96 and 97 end the 14-byte connection area that
        /// starts at 84.
        /// </summary>
        public umsrBlockConnection Off_T2_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.daytime_typ,
            DefaultValue = "0",
            ShowDiagramLine = false,
            Desc = API_Strings.BF_zeit_takt_und_alarm__DAILY_TIMER__nin__OFF_T2__Desc,
            BindingVar = "off_t2_var",
            BindingConnectionVar = nameof(Off_T2_Connection),
            InIndex = 6,
            IsIn = true,
            Label = "Off T2",
            conection_mem_offset_addr = 96,
            var_mem_offset_addr = 80,
            ConID = 35,
        };

        /// <summary>
        /// Outputs set no conection_mem_offset_addr. All of them read DigiStateOut; this one is bit
        /// 0, returned for valsel 0.
        /// </summary>
        public umsrBlockConnection Ison_OutConnection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = API_Strings.BF_zeit_takt_und_alarm__DAILY_TIMER__dout__ISON_Desc,
            BindingVar = "DigiStateOut_Bit0",
            BindingConnectionVar = nameof(Ison_OutConnection),
            InIndex = 0,
            IsIn = false,
            Label = "IsOn",
            var_mem_offset_addr = 60,
            ConID = 0,
        };
        /// <summary>
        /// Each inverted output uses its plain twin's bit number plus 16 for BindingVar, InIndex
        /// and ConID. GetConValue answers those valsel values with the complement of the same
        /// DigiStateOut bit. For DigiStateOut 0x01, valsel 0 gives true and valsel 16 gives false.
        /// </summary>
        public umsrBlockConnection NotIson_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = "Inverted: " + API_Strings.BF_zeit_takt_und_alarm__DAILY_TIMER__dout__ISON_Desc,
            ShowDiagramLine = false,
            IsNot = true,
            BindingVar = "DigiStateOut_Bit16",
            BindingConnectionVar = "NotIson_OutConnection",
            CanInSet = true,
            InIndex = 16,
            IsIn = false,
            Label = "",
            var_mem_offset_addr = 60,
            ConID = 16,
        };


        /// <summary>
        /// Bit 1 of DigiStateOut (mask 0x02), valsel 1, inverted twin at 17.
        /// </summary>
        public umsrBlockConnection Isont1_OutConnection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = API_Strings.BF_zeit_takt_und_alarm__DAILY_TIMER__dout__ISONT1_Desc,
            ShowDiagramLine = false,
            BindingVar = "DigiStateOut_Bit1",
            BindingConnectionVar = nameof(Isont1_OutConnection),
            InIndex = 1,
            IsIn = false,
            Label = "IsOnT1",
            var_mem_offset_addr = 60,
            ConID = 1,
        };
        public umsrBlockConnection NotIsont1_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = "Inverted: " + API_Strings.BF_zeit_takt_und_alarm__DAILY_TIMER__dout__ISONT1_Desc,
            ShowDiagramLine = false,
            IsNot = true,
            BindingVar = "DigiStateOut_Bit17",
            BindingConnectionVar = "NotIsont1_OutConnection",
            CanInSet = true,
            InIndex = 17,
            IsIn = false,
            Label = "",
            var_mem_offset_addr = 60,
            ConID = 17,
        };


        /// <summary>
        /// Bit 2 of DigiStateOut (mask 0x04), valsel 2, inverted twin at 18.
        /// </summary>
        public umsrBlockConnection Isont2_OutConnection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = API_Strings.BF_zeit_takt_und_alarm__DAILY_TIMER__dout__ISONT2_Desc,
            ShowDiagramLine = false,
            BindingVar = "DigiStateOut_Bit2",
            BindingConnectionVar = nameof(Isont2_OutConnection),
            InIndex = 2,
            IsIn = false,
            Label = "IsOnT2",
            var_mem_offset_addr = 60,
            ConID = 2,
        };
        public umsrBlockConnection NotIsont2_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = "Inverted: " + API_Strings.BF_zeit_takt_und_alarm__DAILY_TIMER__dout__ISONT2_Desc,
            ShowDiagramLine = false,
            IsNot = true,
            BindingVar = "DigiStateOut_Bit18",
            BindingConnectionVar = "NotIsont2_OutConnection",
            CanInSet = true,
            InIndex = 18,
            IsIn = false,
            Label = "",
            var_mem_offset_addr = 60,
            ConID = 18,
        };


        /// <summary>
        /// Bit 3 of DigiStateOut (mask 0x08), valsel 3, inverted twin at 19.
        /// </summary>
        public umsrBlockConnection Isforce_OutConnection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = API_Strings.BF_zeit_takt_und_alarm__DAILY_TIMER__dout__ISFORCE_Desc,
            ShowDiagramLine = false,
            BindingVar = "DigiStateOut_Bit3",
            BindingConnectionVar = nameof(Isforce_OutConnection),
            InIndex = 3,
            IsIn = false,
            Label = "IsForce",
            var_mem_offset_addr = 60,
            ConID = 3,
        };
        public umsrBlockConnection NotIsforce_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = "Inverted: " + API_Strings.BF_zeit_takt_und_alarm__DAILY_TIMER__dout__ISFORCE_Desc,
            ShowDiagramLine = false,
            IsNot = true,
            BindingVar = "DigiStateOut_Bit19",
            BindingConnectionVar = "NotIsforce_OutConnection",
            CanInSet = true,
            InIndex = 19,
            IsIn = false,
            Label = "",
            var_mem_offset_addr = 60,
            ConID = 19,
        };

        /// <summary>
        /// Bit 4 of DigiStateOut (mask 0x10), valsel 4, inverted twin at 20; it is the highest
        /// output bit this class reads.
        /// </summary>
        public umsrBlockConnection Isvalid_OutConnection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = API_Strings.BF_zeit_takt_und_alarm__DAILY_TIMER__dout__ISVALID_Desc,
            ShowDiagramLine = false,
            BindingVar = "DigiStateOut_Bit4",
            BindingConnectionVar = nameof(Isvalid_OutConnection),
            InIndex = 4,
            IsIn = false,
            Label = "IsValid",
            var_mem_offset_addr = 60,
            ConID = 4,
        };
        public umsrBlockConnection NotIsvalid_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = "Inverted: " + API_Strings.BF_zeit_takt_und_alarm__DAILY_TIMER__dout__ISVALID_Desc,
            ShowDiagramLine = false,
            IsNot = true,
            BindingVar = "DigiStateOut_Bit20",
            BindingConnectionVar = "NotIsvalid_OutConnection",
            CanInSet = true,
            InIndex = 20,
            IsIn = false,
            Label = "",
            var_mem_offset_addr = 60,
            ConID = 20,
        };



        /// <summary>
        /// Builds the block with default settings and every input connection reset to BlockId 255
        /// and ValSel 0; Id keeps whatever the base constructor gave it.
        /// </summary>
        public umsrBlock_Zeit_Takt_Und_Alarm_Daily_Timer(umsrDevice dev) : base(dev)
        {
            SetDefaults();
        }

        /// <summary>
        /// ExtCode is stored only after SetDefaults, whose own InitByExtCode call therefore still
        /// sees the earlier value. The second InitByExtCode call is the one that applies the code
        /// passed in.
        /// </summary>
        public umsrBlock_Zeit_Takt_Und_Alarm_Daily_Timer(umsrDevice dev, byte id, int ExtCode = 0) : base(dev)
        {
            Id = id;
            SetDefaults();
            MetaInfo.ExtCode = ExtCode;
            InitByExtCode();
        }
        /// <summary>
        /// SetDefaults rebuilds the connection lists and resets every input to BlockId 255, so it
        /// runs before BlockInit takes anything from ba. In the other order, values loaded from the
        /// record would be overwritten by the defaults.
        /// </summary>
        public umsrBlock_Zeit_Takt_Und_Alarm_Daily_Timer(umsrDevice dev, byte id, byte[] ba) : base(dev)
        {
            Id = id;
            SetDefaults();
            BlockInit(id, ba);
            InitByExtCode();
        }

        /// <summary>
        /// Called by every constructor before any record or ExtCode is applied. It also calls
        /// InitByExtCode itself, and the constructors call InitByExtCode again once their own data
        /// is in place.
        /// </summary>
        public override void SetDefaults()
        {
            // DataLength is the live data from record offset 60: 8 state bytes and the four
            // Int32 values (bytes 60..83). The connection bytes follow it.
            DataLength = 24;
            BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_ZEIT_TAKT_UND_ALARM;
            BlockName = API_Strings.BFGroup__zeit_takt_und_alarm__Name;
            BlockLabel = "t";
            BlockDesc = API_Strings.BFGroup__zeit_takt_und_alarm__Desc;
            FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ZEIT_TAKT_UND_ALARM_DAILY_TIMER;
            Name = API_Strings.BF_zeit_takt_und_alarm__DAILY_TIMER__Name;
            Desc = API_Strings.BF_zeit_takt_und_alarm__DAILY_TIMER__Desc;
            Label = "DayT";
            SymbolFile = "block_image/dailytimer.png";
            SymbolFileOrg = "block_image/dailytimer.png";

            ValueVataTyp = 0; 
            MetaInfo.Format= 3; // FUNCTION_BLOCK 
            MetaInfo.Name = API_Strings.BF_zeit_takt_und_alarm__DAILY_TIMER__DefaultName;
            MetaInfo.PosX = 0;
            MetaInfo.PosY = 0;
            MetaInfo.ImgAlt = 0;
            MetaInfo.SizeY = 100; // 100%
            MetaInfo.Unit = "";
            MetaInfo.Setting = 0xFFFF;
            Param = 0;
            // The null-conditional call does nothing when ParamBitField is null.
            ParamBitField?.AllPropertychanged();

            DigiStateIn = 0;
            DigiStateIn = 0;

            // These go through the properties, so an earlier nonzero value is also cleared on the
            // device when Device and its commands are present. On a fresh object the fields are
            // already 0 and nothing is sent.
            on_t1_var = 0;
            off_t1_var = 0;
            on_t2_var = 0;
            off_t2_var = 0;

            // InitConnektionLists resets each input's BlockId and ValSel, so calling SetDefaults
            // also drops any wiring loaded earlier.
            InitConnektionLists();
            InitByExtCode();
        }

        /// <summary>
        /// Reads the detail record from pos: four Int32 time values in BitConverter's machine byte
        /// order (16 bytes), then BlockId and ValSel for each of the seven inputs (14 bytes), so
        /// pos advances by 30. Backing fields are set directly, so loading sends nothing back to
        /// the device and raises no PropertyChanged. Fewer than 30 bytes after pos makes
        /// BitConverter or the array index throw.
        /// </summary>
        public override void InitBlockDetails(byte id, byte[] ba, ref int pos)
        {
            _on_t1_var = BitConverter.ToInt32(ba, pos); pos += 4;
            _off_t1_var = BitConverter.ToInt32(ba, pos); pos += 4;
            _on_t2_var = BitConverter.ToInt32(ba, pos); pos += 4;
            _off_t2_var = BitConverter.ToInt32(ba, pos); pos += 4;


            // enable
            Enable_Connection.BlockId = ba[pos]; pos++;
            // Input connections are read in InIndex order 0 to 6; GetBlockDetails must write them
            // in exactly this order.
            Enable_Connection.ValSel = ba[pos]; pos++;


       


            // force_on
            Force_On_Connection.BlockId = ba[pos]; pos++;
            Force_On_Connection.ValSel = ba[pos]; pos++;

       


            // force_off
            Force_Off_Connection.BlockId = ba[pos]; pos++;
            Force_Off_Connection.ValSel = ba[pos]; pos++;

       

            // on_t1
            On_T1_Connection.BlockId = ba[pos]; pos++;
            On_T1_Connection.ValSel = ba[pos]; pos++;

       

            // off_t1
            Off_T1_Connection.BlockId = ba[pos]; pos++;
            Off_T1_Connection.ValSel = ba[pos]; pos++;
        
            // on_t2
            On_T2_Connection.BlockId = ba[pos]; pos++;
            On_T2_Connection.ValSel = ba[pos]; pos++;

       

            // off_t2
            Off_T2_Connection.BlockId = ba[pos]; pos++;
            Off_T2_Connection.ValSel = ba[pos]; pos++;

        }

        /// <summary>
        /// Refreshes only the four time values (pos advances by 16), not the connection bytes. Each
        /// value goes into its backing field without a device write.
        /// </summary>
        public override void BlockDataDetailsUpdate(byte[] ba, ref int pos)
        {
            
            int v = 0;
       

            v = BitConverter.ToInt32(ba, pos); pos += 4;
            // Comparing before assigning means PropertyChanged fires only for values that differ.
            // A poll that returns the values already held raises no events.
            if (_on_t1_var != v)
            {
                _on_t1_var = v;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs(nameof(on_t1_var)));
            }
            v = BitConverter.ToInt32(ba, pos); pos += 4;
            if (_off_t1_var != v)
            {
                _off_t1_var = v;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs(nameof(off_t1_var)));
            }
            v = BitConverter.ToInt32(ba, pos); pos += 4;
            if (_on_t2_var != v)
            {
                _on_t2_var = v;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs(nameof(on_t2_var)));
            }
            v = BitConverter.ToInt32(ba, pos); pos += 4;
            if (_off_t2_var != v)
            {
                _off_t2_var = v;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs(nameof(off_t2_var)));
            }
    
        }

        /// <summary>
        /// Mirror image of InitBlockDetails: four Int32 values, then seven BlockId/ValSel pairs, 30
        /// bytes from pos. ba needs room for all of them, or Buffer.BlockCopy or the indexer
        /// throws. The public properties used here only return their backing fields.
        /// </summary>
        public override void GetBlockDetails(byte id, byte[] ba, ref int pos)
        {
          
            byte[] tba = BitConverter.GetBytes(on_t1_var);
            // Each GetBytes array for an int is 4 bytes long, so advancing pos by 4 matches
            // tba.Length.
            Buffer.BlockCopy(tba, 0, ba, pos, tba.Length); pos += 4;
            tba = BitConverter.GetBytes(off_t1_var);
            Buffer.BlockCopy(tba, 0, ba, pos, tba.Length); pos += 4;
            tba = BitConverter.GetBytes(on_t2_var);
            Buffer.BlockCopy(tba, 0, ba, pos, tba.Length); pos += 4;
            tba = BitConverter.GetBytes(off_t2_var);
            Buffer.BlockCopy(tba, 0, ba, pos, tba.Length); pos += 4;


            // enable
            ba[pos] = Enable_Connection.BlockId; pos++;
            ba[pos] = Enable_Connection.ValSel; pos++;


            // force_on
            ba[pos] = Force_On_Connection.BlockId; pos++;
            ba[pos] = Force_On_Connection.ValSel; pos++;


            // force_off
            ba[pos] = Force_Off_Connection.BlockId; pos++;
            ba[pos] = Force_Off_Connection.ValSel; pos++;


            // on_t1
            ba[pos] = On_T1_Connection.BlockId; pos++;
            ba[pos] = On_T1_Connection.ValSel; pos++;

       

            // off_t1
            ba[pos] = Off_T1_Connection.BlockId; pos++;
            ba[pos] = Off_T1_Connection.ValSel; pos++;

        
            // on_t2
            ba[pos] = On_T2_Connection.BlockId; pos++;
            ba[pos] = On_T2_Connection.ValSel; pos++;

       

            // off_t2
            ba[pos] = Off_T2_Connection.BlockId; pos++;
            ba[pos] = Off_T2_Connection.ValSel; pos++;

        }

        /// <summary>
        /// The setter returns early when bit 0 already has the wanted value, and raises
        /// PropertyChanged only for this property. There is no device call here; WriteInValaue(0)
        /// is the path that sends the state word.
        /// </summary>
        public bool digin_Enable
        {
            get => (this.DigiStateIn & 0x01) != 0;
            set
            {
                var v = (this.DigiStateIn & 0x01) != 0;
                if (value != v)
                {
                    if (value)
                    {
                        this.DigiStateIn |= 1 << (0);
                    }
                    else
                    {
                        // ANDing with 0xFFFE clears bit 0; the OR with 1 << 0 above sets it.
                        this.DigiStateIn &= 0xFFFE;
                    }
                    OnPropertyChanged(nameof(digin_Enable));
                }
            }
        }


        /// <summary>
        /// The setter discards every assignment, so the value always comes from DigiStateIn_Bit0.
        /// </summary>
        public override bool IsEnableInSet 
        {
            get => DigiStateIn_Bit0 != 0;
            set
            {

            }
        }

        /// <summary>
        /// Same pattern as digin_Enable for bit 1: test mask 0x02, clear mask 0xFFFD.
        /// </summary>
        public bool digin_Force_On
        {
            get => (this.DigiStateIn & 0x02) != 0;
            set
            {
                var v = (this.DigiStateIn & 0x02) != 0;
                if (value != v)
                {
                    if (value)
                    {
                        this.DigiStateIn |= 1 << (1);
                    }
                    else
                    {
                        this.DigiStateIn &= 0xFFFD;
                    }
                    OnPropertyChanged(nameof(digin_Force_On));
                }
            }
        }

        /// <summary>
        /// Bit 2, with test mask 0x04 and clear mask 0xFFFB. Nothing in this class checks Force On
        /// against Force Off, so both bits can be set at once.
        /// </summary>
        public bool digin_Force_Off
        {
            get => (this.DigiStateIn & 0x04) != 0;
            set
            {
                var v = (this.DigiStateIn & 0x04) != 0;
                if (value != v)
                {
                    if (value)
                    {
                        this.DigiStateIn |= 1 << (2);
                    }
                    else
                    {
                        this.DigiStateIn &= 0xFFFB;
                    }
                    OnPropertyChanged(nameof(digin_Force_Off));
                }
            }
        }

     

        

        /// <summary>
        /// Read-only views of DigiStateOut bits 0 to 4. These getters have no setter and raise no
        /// PropertyChanged themselves.
        /// </summary>
        public bool digout_Ison => (this.DigiStateOut & 0x01) != 0;
        public bool digout_Isont1 => (this.DigiStateOut & 0x02) != 0;
        public bool digout_Isont2 => (this.DigiStateOut & 0x04) != 0;
        public bool digout_Isforce => (this.DigiStateOut & 0x08) != 0;
        public bool digout_Isvalid => (this.DigiStateOut & 0x10) != 0;




        /// <summary>
        /// A changed value is sent to the device as 4 bytes at Id * 200 + 68, then stored, then
        /// reported through PropertyChanged; for Id 3 the address is 668. When Device or
        /// Device.commands is null, only the local value changes. Assigning the current value does
        /// nothing.
        /// </summary>
        public int on_t1_var
        {
            get => _on_t1_var;
            set
            {
                if (_on_t1_var != value)
                {
                    if (Device != null && Device.commands != null)
                    {
                        // The offset 68 must match on_t1_var_memaddr and
                        // On_T1_Connection.var_mem_offset_addr, because WriteInValaue sends the
                        // same value using that field.
                        Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 68u, (uint)(4), BitConverter.GetBytes(value));
                    }
                    _on_t1_var = value;
                    OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs(nameof(on_t1_var)));
                }
            }
        }
        int _on_t1_var;
        /// <summary>
        /// Read by WriteInValaue; the setter above uses its own literal for the same offset.
        /// </summary>
        public int on_t1_var_memaddr = 68;

        /// <summary>
        /// Same pattern as on_t1_var at offset 72; for Id 3 the address is 672.
        /// </summary>
        public int off_t1_var
        {
            get => _off_t1_var;
            set
            {
                if (_off_t1_var != value)
                {
                    if (Device != null && Device.commands != null)
                    {
                        Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 72u, (uint)(4), BitConverter.GetBytes(value));
                    }
                    _off_t1_var = value;
                    OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs(nameof(off_t1_var)));
                }
            }
        }
        int _off_t1_var;
        public int off_t1_var_memaddr = 72;

        /// <summary>
        /// Offset 76; for Id 0 the value goes to address 76.
        /// </summary>
        public int on_t2_var
        {
            get => _on_t2_var;
            set
            {
                if (_on_t2_var != value)
                {
                    if (Device != null && Device.commands != null)
                    {
                        Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 76u, (uint)(4), BitConverter.GetBytes(value));
                    }
                    _on_t2_var = value;
                    OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs(nameof(on_t2_var)));
                }
            }
        }
        int _on_t2_var;
        public int on_t2_var_memaddr = 76;

        /// <summary>
        /// Offset 80, the last Int32 of the data area, ending at byte 83.
        /// </summary>
        public int off_t2_var
        {
            get => _off_t2_var;
            set
            {
                if (_off_t2_var != value)
                {
                    if (Device != null && Device.commands != null)
                    {
                        Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 80u, (uint)(4), BitConverter.GetBytes(value));
                    }
                    _off_t2_var = value;
                    OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs(nameof(off_t2_var)));
                }
            }
        }
        int _off_t2_var;
        public int off_t2_var_memaddr = 80;



        /// <summary>
        /// Rebuilds InConnectionList and OutConnectionList from the connection properties and sets
        /// each connection's parentblock to this block. The counts come out as 3 digital and 4
        /// numeric inputs (daytime_typ counts as numeric because it is not dig_type), 10 digital
        /// outputs and 0 numeric outputs. InternVariableList ends up empty.
        /// </summary>
        public void InitConnektionLists()
        {
            List<umsrBlockConnection> tinConnectionList = new List<umsrBlockConnection>();
            List<umsrBlockConnection> toutConnectionList = new List<umsrBlockConnection>();
            List<umsrInternVarDesc> tinternVariableList = new List<umsrInternVarDesc>();

            // Only the inputs get BlockId 255 and ValSel 0; the output connections keep their
            // fields.
            Enable_Connection.BlockId = 255;
            Enable_Connection.ValSel = 0;
            tinConnectionList.Add(Enable_Connection);

            Force_On_Connection.BlockId = 255;
            Force_On_Connection.ValSel = 0;
            tinConnectionList.Add(Force_On_Connection);

            Force_Off_Connection.BlockId = 255;
            Force_Off_Connection.ValSel = 0;
            tinConnectionList.Add(Force_Off_Connection);

            On_T1_Connection.BlockId = 255;
            On_T1_Connection.ValSel = 0;
            tinConnectionList.Add(On_T1_Connection);

            Off_T1_Connection.BlockId = 255;
            Off_T1_Connection.ValSel = 0;
            tinConnectionList.Add(Off_T1_Connection);

            On_T2_Connection.BlockId = 255;
            On_T2_Connection.ValSel = 0;
            tinConnectionList.Add(On_T2_Connection);

            Off_T2_Connection.BlockId = 255;
            Off_T2_Connection.ValSel = 0;
            tinConnectionList.Add(Off_T2_Connection);






            // Each plain output is followed by its inverted twin, so list order is valsel 0, 16,
            // 1, 17 and so on, not numeric order.
            toutConnectionList.Add(Ison_OutConnection);
            toutConnectionList.Add(NotIson_Connection);
            toutConnectionList.Add(Isont1_OutConnection);
            toutConnectionList.Add(NotIsont1_Connection);
            toutConnectionList.Add(Isont2_OutConnection);
            toutConnectionList.Add(NotIsont2_Connection);
            toutConnectionList.Add(Isforce_OutConnection);
            toutConnectionList.Add(NotIsforce_Connection);
            toutConnectionList.Add(Isvalid_OutConnection);
            toutConnectionList.Add(NotIsvalid_Connection);

            NumericOutConnectionCount = toutConnectionList.Where(b => b.DataType != BlockConnectionDataTyp.dig_type).Count();
            NumericInConnectionCout = tinConnectionList.Where(b => b.DataType != BlockConnectionDataTyp.dig_type).Count();
            DigitalOutConnectionCount = toutConnectionList.Where(b => b.DataType == BlockConnectionDataTyp.dig_type).Count();
            DigitalInConnectionCount = tinConnectionList.Where(b => b.DataType == BlockConnectionDataTyp.dig_type).Count();
            foreach(umsrBlockConnection bc in tinConnectionList)
            {
                bc.parentblock = this;
            }
            foreach (umsrBlockConnection bc in toutConnectionList)
            {
                bc.parentblock = this;
            }
            // umsrBlockConnection is a class, so the arrays hold the same objects as the
            // properties. A later change to a property's BlockId shows in the lists as well.
            InConnectionList = tinConnectionList.ToArray();
            OutConnectionList = toutConnectionList.ToArray();
            InternVariableList = tinternVariableList.ToArray();
        }

        /// <summary>
        /// Valsel 0 to 2 test DigiStateIn bits. Valsel 3 to 6 turn a time value into true when it
        /// is nonzero, so 0 reads false and 5 reads true. Any other valsel leaves val untouched and
        /// returns false.
        /// </summary>
        public override bool GetInConValue(int valsel, ref bool val)
        {
            switch(valsel)
            {
                case 0: val = (this.DigiStateIn & 0x01) != 0; return true;
                case 1: val = (this.DigiStateIn & 0x02) != 0; return true;
                case 2: val = (this.DigiStateIn & 0x04) != 0; return true;
                case 3: val = on_t1_var != 0; return true;
                case 4: val = off_t1_var != 0; return true;
                case 5: val = on_t2_var != 0; return true;
                case 6: val = off_t2_var != 0; return true;
            }
            return false;
        }

        /// <summary>
        /// Digital inputs come back as 0 or 1; time values come back unchanged.
        /// </summary>
        public override bool GetInConValue(int valsel, ref int val)
        {
            switch (valsel)
            {
                case 0: val = (this.DigiStateIn & 0x01) != 0 ? 1 : 0; return true;
                case 1: val = (this.DigiStateIn & 0x02) != 0 ? 1 : 0; return true;
                case 2: val = (this.DigiStateIn & 0x04) != 0 ? 1 : 0; return true;
                case 3: val = on_t1_var; return true;
                case 4: val = off_t1_var; return true;
                case 5: val = on_t2_var; return true;
                case 6: val = off_t2_var; return true;
            }
            return false;
        }

        /// <summary>
        /// The int time values convert to float exactly up to 16777216 in magnitude and are rounded
        /// beyond that.
        /// </summary>
        public override bool GetInConValue(int valsel, ref float val)
        {

            switch (valsel)
            {
                case 0: val = (this.DigiStateIn & 0x01) != 0 ? 1.0f : 0; return true;
                case 1: val = (this.DigiStateIn & 0x02) != 0 ? 1.0f : 0; return true;
                case 2: val = (this.DigiStateIn & 0x04) != 0 ? 1.0f : 0; return true;
                case 3: val = on_t1_var; return true;
                case 4: val = off_t1_var; return true;
                case 5: val = on_t2_var; return true;
                case 6: val = off_t2_var; return true;
            }
            return false;
        }


        /// <summary>
        /// An unknown valsel returns 0, the same as a cleared bit or a zero time value. The ref
        /// overloads report that case through their false return instead.
        /// </summary>
        public override double GetInConValue(int valsel)
        {
            switch (valsel)
            {
                case 0: return (this.DigiStateIn & 0x01) == 0 ? 0 : 1;
                case 1: return (this.DigiStateIn & 0x02) == 0 ? 0 : 1;
                case 2: return (this.DigiStateIn & 0x04) == 0 ? 0 : 1;
                case 3: return on_t1_var;
                case 4: return off_t1_var;
                case 5: return on_t2_var;
                case 6: return off_t2_var;
            }
            return 0;
        }

        /// <summary>
        /// Digital inputs change only the local DigiStateIn bit. Time inputs go through the
        /// properties, so true stores 1 and false stores 0, and a changed value is sent to the
        /// device. An unknown valsel is ignored.
        /// </summary>
        public override void SetInConValue(int valsel, bool val)
        {
            switch (valsel)
            {
                case 0:
                    if (val)
                    {
                        this.DigiStateIn |= 1 << (0);
                    }
                    else
                    {
                        this.DigiStateIn &= 0xFFFE;
                    }
                    break;
                case 1:
                    if (val)
                    {
                        this.DigiStateIn |= 1 << (1);
                    }
                    else
                    {
                        this.DigiStateIn &= 0xFFFD;
                    }
                    break;
                case 2:
                    if (val)
                    {
                        this.DigiStateIn |= 1 << (2);
                    }
                    else
                    {
                        this.DigiStateIn &= 0xFFFB;
                    }
                    break;
                case 3: on_t1_var = val ? 1 : 0; break;
                case 4: off_t1_var = val ? 1 : 0; break;
                case 5: on_t2_var = val ? 1 : 0; break;
                case 6: off_t2_var = val ? 1 : 0; break;
            }
        }

        /// <summary>
        /// Any nonzero int sets a digital bit; 2 and -1 both set it.
        /// </summary>
        public override void SetInConValue(int valsel, int val)
        {
            switch (valsel)
            {
                case 0:
                    if (val != 0)
                    {
                        this.DigiStateIn |= 1 << (0);
                    }
                    else
                    {
                        this.DigiStateIn &= 0xFFFE;
                    }
                    break;
                case 1:
                    if (val != 0)
                    {
                        this.DigiStateIn |= 1 << (1);
                    }
                    else
                    {
                        this.DigiStateIn &= 0xFFFD;
                    }
                    break;
                case 2:
                    if (val != 0)
                    {
                        this.DigiStateIn |= 1 << (2);
                    }
                    else
                    {
                        this.DigiStateIn &= 0xFFFB;
                    }
                    break;
                case 3: on_t1_var = val; break;
                case 4: off_t1_var = val; break;
                case 5: on_t2_var = val; break;
                case 6: off_t2_var = val; break;
            }
        }
        /// <summary>
        /// (int)val truncates toward zero, so 3.9 stores 3 and -1.5 stores -1; outside the Int32
        /// range the unchecked cast gives an unspecified value. For digital inputs any value other
        /// than 0, NaN included, sets the bit.
        /// </summary>
        public override void SetInConValue(int valsel, float val)
        {
            switch (valsel)
            {
                case 0:
                    if (val != 0)
                    {
                        this.DigiStateIn |= 1 << (0);
                    }
                    else
                    {
                        this.DigiStateIn &= 0xFFFE;
                    }
                    break;
                case 1:
                    if (val != 0)
                    {
                        this.DigiStateIn |= 1 << (1);
                    }
                    else
                    {
                        this.DigiStateIn &= 0xFFFD;
                    }
                    break;
                case 2:
                    if (val != 0)
                    {
                        this.DigiStateIn |= 1 << (2);
                    }
                    else
                    {
                        this.DigiStateIn &= 0xFFFB;
                    }
                    break;
                case 3: on_t1_var = (int)val; break;
                case 4: off_t1_var = (int)val; break;
                case 5: on_t2_var = (int)val; break;
                case 6: off_t2_var = (int)val; break;
            }
        }

        /// <summary>
        /// Sends the current value of one input to the device at Id * 200 plus its offset. The
        /// digital inputs share one state word, so valsel 0, 1 and 2 all send the whole DigiStateIn
        /// at DigiStateInAddrOffset. Valsel 3 to 6 send the 4-byte time value at its *_memaddr
        /// offset. If DataUpdateLock cannot be taken within 1000 ms, the method returns without
        /// sending and without an error.
        /// </summary>
        public override void WriteInValaue(int valsel)
        {
            // setzte Lock um ein ggf. gleichzeitiges Refresh  zu verhindern
            if (!System.Threading.Monitor.TryEnter(DataUpdateLock, 1000))
            {
                return;
            }
            try
            {
                byte[] tba = null;
                int addr = 0;
                switch (valsel)
                {
                    case 0:
                        tba = BitConverter.GetBytes(DigiStateIn);
                        addr = (int)DigiStateInAddrOffset;
                        break;
                    case 1:
                        tba = BitConverter.GetBytes(DigiStateIn);
                        addr = (int)DigiStateInAddrOffset;
                        break;
                    case 2:
                        tba = BitConverter.GetBytes(DigiStateIn);
                        addr = (int)DigiStateInAddrOffset;
                        break;
                    case 3:
                        tba = BitConverter.GetBytes(on_t1_var);
                        addr = (int)on_t1_var_memaddr;
                        break;
                    case 4:
                        tba = BitConverter.GetBytes(off_t1_var);
                        addr = (int)off_t1_var_memaddr;
                        break;
                    case 5:
                        tba = BitConverter.GetBytes(on_t2_var);
                        addr = (int)on_t2_var_memaddr;
                        break;
                    case 6:
                        tba = BitConverter.GetBytes(off_t2_var);
                        addr = (int)off_t2_var_memaddr;
                        break;
                }
                // An unknown valsel leaves tba null, so nothing is sent.
                if (tba != null)
                {
                    Device.commands.umsr_BlockSetBlockConfig(Id * 200u + (uint)addr, (uint)(tba.Length), tba);
                }
            }
            finally
            {
                // Exit runs in finally, so the lock is released even when the send throws.
                System.Threading.Monitor.Exit(DataUpdateLock);
            }
        }


        /// <summary>
        /// Valsel 0 to 4 return DigiStateOut bits 0 to 4, and 16 to 20 return their complements.
        /// For DigiStateOut 0x0A, valsel 1 and 3 give true while 17 and 19 give false. Any other
        /// valsel except 200 returns false and leaves val unchanged.
        /// </summary>
        public override bool GetConValue(int valsel, ref bool val)
        {
            switch (valsel)
            {
                case 0: val = (this.DigiStateOut & 0x01) != 0; return true;
                case 16: val = (this.DigiStateOut & 0x01) == 0; return true;
                case 1: val = (this.DigiStateOut & 0x02) != 0; return true;
                case 17: val = (this.DigiStateOut & 0x02) == 0; return true;
                case 2: val = (this.DigiStateOut & 0x04) != 0; return true;
                case 18: val = (this.DigiStateOut & 0x04) == 0; return true;
                case 3: val = (this.DigiStateOut & 0x08) != 0; return true;
                case 19: val = (this.DigiStateOut & 0x08) == 0; return true;
                case 4: val = (this.DigiStateOut & 0x10) != 0; return true;
                case 20: val = (this.DigiStateOut & 0x10) == 0; return true;
            }
            // Valsel 200 is handled after the switch and reports whether Status is nonzero. It is
            // not in OutConnectionList, but GetOutConnectionDataTyp types it as int_type.
            if(valsel==200)
            {
                val = (this.Status) != (byte)0;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Valsel 200 returns the raw Status value here instead of a 0/1 flag.
        /// </summary>
        public override bool GetConValue(int valsel, ref int val)
        {

            switch (valsel)
            {
                case 0: val = (this.DigiStateOut & 0x01) != 0 ? 1 : 0; return true;
                case 16: val = (this.DigiStateOut & 0x01) == 0 ? 1 : 0; return true;
                case 1: val = (this.DigiStateOut & 0x02) != 0 ? 1 : 0; return true;
                case 17: val = (this.DigiStateOut & 0x02) == 0 ? 1 : 0; return true;
                case 2: val = (this.DigiStateOut & 0x04) != 0 ? 1 : 0; return true;
                case 18: val = (this.DigiStateOut & 0x04) == 0 ? 1 : 0; return true;
                case 3: val = (this.DigiStateOut & 0x08) != 0 ? 1 : 0; return true;
                case 19: val = (this.DigiStateOut & 0x08) == 0 ? 1 : 0; return true;
                case 4: val = (this.DigiStateOut & 0x10) != 0 ? 1 : 0; return true;
                case 20: val = (this.DigiStateOut & 0x10) == 0 ? 1 : 0; return true;
            }
            if (valsel == 200)
            {
                val = (int)this.Status;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Same mapping as the int overload, using 1.0f and 0. The inverted cases swap the branches
        /// instead of testing == 0, with the same result.
        /// </summary>
        public override bool GetConValue(int valsel, ref float val)
        {
            switch (valsel)
            {
                case 0: val = (this.DigiStateOut & 0x01) != 0 ? 1.0f : 0; return true;
                case 16: val = (this.DigiStateOut & 0x01) != 0 ? 0 : 1.0f; return true;
                case 1: val = (this.DigiStateOut & 0x02) != 0 ? 1.0f : 0; return true;
                case 17: val = (this.DigiStateOut & 0x02) != 0 ? 0 : 1.0f; return true;
                case 2: val = (this.DigiStateOut & 0x04) != 0 ? 1.0f : 0; return true;
                case 18: val = (this.DigiStateOut & 0x04) != 0 ? 0 : 1.0f; return true;
                case 3: val = (this.DigiStateOut & 0x08) != 0 ? 1.0f : 0; return true;
                case 19: val = (this.DigiStateOut & 0x08) != 0 ? 0 : 1.0f; return true;
                case 4: val = (this.DigiStateOut & 0x10) != 0 ? 1.0f : 0; return true;
                case 20: val = (this.DigiStateOut & 0x10) != 0 ? 0 : 1.0f; return true;
            }
            if (valsel == 200)
            {
                val = (float)this.Status;
                return true;
            }
            return false;
        }


        /// <summary>
        /// Every output valsel is dig_type, 200 is int_type, and any other number gives
        /// BlockConnectionDataTyp.No.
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
                case 4: return BlockConnectionDataTyp.dig_type;
                case 20: return BlockConnectionDataTyp.dig_type;
            }
            if (valsel == 200)
            {
                return BlockConnectionDataTyp.int_type;
            }

            return BlockConnectionDataTyp.No;
        }

        /// <summary>
        /// Matches the DataType set on the input connection properties: dig_type for 0 to 2 and
        /// daytime_typ for 3 to 6; any other valsel gives No.
        /// </summary>
        public override BlockConnectionDataTyp GetInConnectionDataTyp(int valsel)
        {
            switch (valsel)
            {
                case 0: return BlockConnectionDataTyp.dig_type;
                case 1: return BlockConnectionDataTyp.dig_type;
                case 2: return BlockConnectionDataTyp.dig_type;
                case 3: return BlockConnectionDataTyp.daytime_typ;
                case 4: return BlockConnectionDataTyp.daytime_typ;
                case 5: return BlockConnectionDataTyp.daytime_typ;
                case 6: return BlockConnectionDataTyp.daytime_typ;
            }
            return BlockConnectionDataTyp.No;
        }



        /// <summary>
        /// Status code 16 gets this block's own text from API_Strings in its current Culture; every
        /// other code falls back to the base class description.
        /// </summary>
        protected override string GetInitStatusDescription(byte code)
        {
            switch (code)
            {
                case 16: return Resources.API_Strings.ResourceManager.GetString("BF_zeit_takt_und_alarm__DAILY_TIMER__Status_FUNCTION_UNAVAILABLE", Resources.API_Strings.Culture);
                default: return base.GetInitStatusDescription(code);
            }
        }

    }

}
