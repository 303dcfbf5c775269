using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Text;
using System.Threading;
using valleLia.umsrSystem;
using valleLia.Resources;

#pragma warning disable CS1591// Warnung für fehlende xml-Kommentare unterdrücken

namespace valleLia.Blocks
{
    public class umsrBlock_Zustandsautomat_Set_Global_State : umsrBlock
    {
        private int _target_state_var;
        private int _active_statemask_var;
        private int _priority_var;
        private int _event_cnt_var;
        private int _event_timecode_var;

        protected override string GetInitStatusDescription(byte code)
        {
            switch (code)
            {
                case 0x10:
                    return API_Strings.BF_zustandsautomat__SET_GLOBAL_STATE__Status_FUNCTION_UNAVAILABLE;

            }
            return base.GetInitStatusDescription(code);
        }

        // digitale Eingänge:
        //
#region  NotAvailableInRuleEditor

        public umsrBlockConnection Set_Flank_Connection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = API_Strings.BF_zustandsautomat__SET_GLOBAL_STATE__din__SET_FLANK_Desc,
            RisingEdgeIn = true,
            BindingVar = "DigiStateIn_Bit0",
            BindingConnectionVar = "Set_Flank_Connection",
            InIndex = 0,
            IsIn = true,
            Label = "set flank",
            conection_mem_offset_addr = 88,
            var_mem_offset_addr = 60,
            ConID = 0
        };
#endregion

        public umsrBlockConnection Set_Connection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "1",
            Desc = API_Strings.BF_zustandsautomat__SET_GLOBAL_STATE__din__SET_Desc,
            BindingVar = "DigiStateIn_Bit1",
            BindingConnectionVar = "Set_Connection",
            InIndex = 1,
            IsIn = true,
            Label = "set",
            conection_mem_offset_addr = 90,
            var_mem_offset_addr = 60,
            ConID = 1
        };

        public umsrBlockConnection And_Connection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = API_Strings.BF_zustandsautomat__SET_GLOBAL_STATE__din__AND_Desc,
            BindingVar = "DigiStateIn_Bit2",
            BindingConnectionVar = "And_Connection",
            InIndex = 2,
            IsIn = true,
            Label = "and",
            conection_mem_offset_addr = 92,
            var_mem_offset_addr = 60,
            ConID = 2
        };

        // numerische Eingänge:
        //
        public umsrBlockConnection Target_State_Connection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.int_type,
            DefaultValue = "0",
            ShowDiagramLine = false,
            Desc = API_Strings.BF_zustandsautomat__SET_GLOBAL_STATE__nin__TARGET_STATE__Desc,
            BindingVar = "target_state_var",
            BindingConnectionVar = "Target_State_Connection",
            InIndex = 3,
            IsIn = true,
            Label = "target state",
            conection_mem_offset_addr = 94,
            var_mem_offset_addr = 68,
            ConID = 32
        };

        public umsrBlockConnection Active_Statemask_Connection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.intBin_type,
            DefaultValue = "0",
            ShowDiagramLine = false,
            Desc = API_Strings.BF_zustandsautomat__SET_GLOBAL_STATE__nin__ACTIVE_STATEMASK__Desc,
            BindingVar = "active_statemask_var",
            BindingConnectionVar = "Active_Statemask_Connection",
            InIndex = 4,
            IsIn = true,
            Label = "active statemask",
            conection_mem_offset_addr = 96,
            var_mem_offset_addr = 72,
            ConID = 33
        };

        public umsrBlockConnection Priority_Connection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.int_type,
            DefaultValue="0",
            ShowDiagramLine = false,
            Desc = API_Strings.BF_zustandsautomat__SET_GLOBAL_STATE__nin__PRIORITY__Desc,
            BindingVar = "priority_var",
            BindingConnectionVar = "Priority_Connection",
            InIndex = 5,
            IsIn = true,
            Label ="priority",
            conection_mem_offset_addr = 98,
            var_mem_offset_addr = 76,
            ConID = 34

        };

        // digiale Ausgabe
        //
        public umsrBlockConnection Isstate_OutConnection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = API_Strings.BF_zustandsautomat__SET_GLOBAL_STATE__dout__ISSTATE_Desc,
            BindingVar = "DigiStateOut_Bit0",
            BindingConnectionVar = "Isstate_OutConnection",
            InIndex = 0,
            IsIn = false,
            Label = "isState",
            var_mem_offset_addr = 60,
            ConID = 0
        };

        public umsrBlockConnection NotIsstate_Connection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = string.Format("Inverted: {0}", API_Strings.BF_zustandsautomat__SET_GLOBAL_STATE__dout__ISSTATE_Desc),
            ShowDiagramLine = false,
            IsNot = true,
            BindingVar = "DigiStateOut_Bit16",
            BindingConnectionVar = "NotIsstate_OutConnection",
            CanInSet = true,
            InIndex = 16, // derived from Isstate_OutConnection.InIndex=0 by add 16 !!!
            IsIn = false,
            Label = "",
            var_mem_offset_addr = 60,
            ConID = 16
        };

        public umsrBlockConnection Isset_OutConnection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = API_Strings.BF_zustandsautomat__SET_GLOBAL_STATE__dout__ISSET_Desc,
            ShowDiagramLine = false,
            BindingVar = "DigiStateOut_Bit1",
            ImpulsOut = true,
            BindingConnectionVar = "Isset_OutConnection",
            InIndex = 1,
            IsIn = false,
            Label = "isSet",
            var_mem_offset_addr = 60,
            ConID = 1
        };

        public umsrBlockConnection NotIsset_Connection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = string.Format("Inverted: {0}", API_Strings.BF_zustandsautomat__SET_GLOBAL_STATE__dout__ISSET_Desc),
            ShowDiagramLine = false,
            IsNot = true,
            BindingVar = "DigiStateOut_Bit17",
            BindingConnectionVar = "NotIsset_OutConnection",
            CanInSet = true,
            InIndex = 17, // derived from Isset_OutConnection.InIndex=1 by add 16 !!!
            IsIn = false,
            Label = "",
            var_mem_offset_addr = 60,
            ConID = 17
        };

        // numerische Ausgabe
        public umsrBlockConnection Event_Cnt_OutConnection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.int_type,
            DefaultValue = "0",
            BindingConnectionVar = "Event_Cnt_OutConnection",
            Desc = API_Strings.BF_zustandsautomat__SET_GLOBAL_STATE__nout__EVENT_CNT__Desc,
            BindingVar = "event_cnt_var",
            InIndex = 35,
            IsIn = true,
            Label = "event cnt",
            var_mem_offset_addr = 80,
            ConID = 35

        };

        public umsrBlockConnection Event_Timecode_OutConnection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.int_type,
            DefaultValue = "0",
            BindingConnectionVar = "Event_Timecode_OutConnection",
            Desc = API_Strings.BF_zustandsautomat__SET_GLOBAL_STATE__nout__EVENT_TIMECODE__Desc,
            ShowDiagramLine = false,
            BindingVar = "event_timecode_var",
            InIndex = 36,
            IsIn = true,
            Label = "event TimeCode",
            var_mem_offset_addr = 84,
            ConID = 36

        };

        public int target_state_var_memaddr = 68;
        public int active_statemask_var_memaddr = 72;
        public int priority_var_memaddr = 76;
        public int event_cnt_var_memaddr = 80;
        public int event_timecode_var_memaddr = 84;

        public umsrBlock_Zustandsautomat_Set_Global_State(umsrDevice dev) : base(dev)
        {
            SetDefaults();
        }

        public umsrBlock_Zustandsautomat_Set_Global_State(umsrDevice dev, byte id, int ExtCode=0) : base(dev)
        {
            Id = id;
            SetDefaults();

            MetaInfo.ExtCode = ExtCode;
            InitByExtCode();
        }

        public umsrBlock_Zustandsautomat_Set_Global_State(umsrDevice dev, byte id, byte[] ba) : base(dev)
        {
            Id = id;
            SetDefaults();

            BlockInit(id, ba);

            InitByExtCode();
        }


        public override void SetDefaults()
        {
            HasDoc = true;
            DocFileName = "SetGlobalState";

            DataLength = 7 * 4;

            BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_ZUSTANDSAUTOMAT;
            BlockName = API_Strings.BFGroup__zustandsautomat__Name;
            BlockLabel = "St";
            BlockDesc = API_Strings.BFGroup__zustandsautomat__Desc;

            FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ZUSTANDSAUTOMAT_SET_GLOBAL_STATE;

            Name = API_Strings.BF_zustandsautomat__SET_GLOBAL_STATE__Name;
            Desc = API_Strings.BF_zustandsautomat__SET_GLOBAL_STATE__Desc;

            Label = "SetGS";


            SymbolFile = "block_image/setgsmstate.png";
            SymbolFileOrg = "block_image/setgsmstate.png";

            ValueVataTyp = 0;

            // MetaInfo initialisieren:
            MetaInfo.Format = 0;
            MetaInfo.Name = API_Strings.BF_zustandsautomat__SET_GLOBAL_STATE__DefaultName; // Default value for MetaInfo.Name

            MetaInfo.PosX = 0;
            MetaInfo.PosY = 0;
            MetaInfo.ImgAlt = 0;

            MetaInfo.SizeY = 100;

            MetaInfo.Unit = "";
            MetaInfo.Setting = 0xFFFF;

            Param = 0;
            ParamBitField?.AllPropertychanged();

            DigiStateIn = 0;

            DigiStateIn = 0;
            DigiStateIn |= 0x0002; // DigiStateIn Bit1 -> default Value

            target_state_var = 0;
            active_statemask_var = 0;
            priority_var = 0;
            event_cnt_var = 0;
            event_timecode_var = 0;

            InitConnektionLists();

            InitByExtCode();
        }

        public override void InitBlockDetails(byte id, byte[] ba, ref int pos)
        {
            _target_state_var= BitConverter.ToInt32(ba, pos);
            pos += 4;
            _active_statemask_var = BitConverter.ToInt32(ba, pos);
            pos += 4;
            _priority_var = BitConverter.ToInt32(ba, pos);
            pos += 4;
            _event_cnt_var = BitConverter.ToInt32(ba, pos);
            pos += 4;
            _event_timecode_var = BitConverter.ToInt32(ba, pos);
            pos += 4;


            Set_Flank_Connection.BlockId = ba[pos];
            pos++;
            Set_Flank_Connection.ValSel = ba[pos];
            pos++;
            Set_Connection.BlockId = ba[pos];
            pos++;
            Set_Connection.ValSel = ba[pos];
            pos++;
            And_Connection.BlockId = ba[pos];
            pos++;
            And_Connection.ValSel = ba[pos];
            pos++;

            Target_State_Connection.BlockId = ba[pos];
            pos++;
            Target_State_Connection.ValSel = ba[pos];
            pos++;
            Active_Statemask_Connection.BlockId = ba[pos];
            pos++;
            Active_Statemask_Connection.ValSel = ba[pos];
            pos++;
            Priority_Connection.BlockId = ba[pos];
            pos++;
            Priority_Connection.ValSel = ba[pos];
            pos++;

        }


        public override void BlockDataDetailsUpdate(byte[] ba, ref int pos)
        {
            int iVal = 0;

            // wichtig : den erwarteten Eingänge in der richtigen Reihenfolge wie im Rohdatenarray anlegen


            iVal = BitConverter.ToInt32(ba, pos);
            pos += 4;
            if(_target_state_var!=iVal)
            {
                _target_state_var = iVal;
                OnPropertyChanged(new PropertyChangedEventArgs("target_state_var"));
            }

            iVal = BitConverter.ToInt32(ba, pos);
            pos += 4;
            if (_active_statemask_var != iVal)
            {
                _active_statemask_var = iVal;
                OnPropertyChanged(new PropertyChangedEventArgs("active_statemask_var"));
            }

            iVal = BitConverter.ToInt32(ba, pos);
            pos += 4;
            if (_priority_var != iVal)
            {
                _priority_var = iVal;
                OnPropertyChanged(new PropertyChangedEventArgs("priority_var"));
            }

            iVal = BitConverter.ToInt32(ba, pos);
            pos += 4;
            if (_event_cnt_var != iVal)
            {
                _event_cnt_var = iVal;
                OnPropertyChanged(new PropertyChangedEventArgs("event_cnt_var"));
            }

            iVal = BitConverter.ToInt32(ba, pos);
            pos += 4;
            if (_event_timecode_var != iVal)
            {
                _event_timecode_var = iVal;
                OnPropertyChanged(new PropertyChangedEventArgs("event_timecode_var"));
            }
        }

        public override void GetBlockDetails(byte id, byte[] ba, ref int pos)
        {
            byte[] ByteArray;

            ByteArray = BitConverter.GetBytes(target_state_var);
            Buffer.BlockCopy(ByteArray, 0, ba, pos, ByteArray.Length); pos += ByteArray.Length;

            ByteArray = BitConverter.GetBytes(active_statemask_var);
            Buffer.BlockCopy(ByteArray, 0, ba, pos, ByteArray.Length); pos += ByteArray.Length;

            ByteArray = BitConverter.GetBytes(priority_var);
            Buffer.BlockCopy(ByteArray, 0, ba, pos, ByteArray.Length); pos += ByteArray.Length;

            ByteArray = BitConverter.GetBytes(event_cnt_var);
            Buffer.BlockCopy(ByteArray, 0, ba, pos, ByteArray.Length); pos += ByteArray.Length;

            ByteArray = BitConverter.GetBytes(event_timecode_var);
            Buffer.BlockCopy(ByteArray, 0, ba, pos, ByteArray.Length); pos += ByteArray.Length;




            ba[pos] = Set_Flank_Connection.BlockId;
            pos++;
            ba[pos] = Set_Flank_Connection.ValSel;
            pos++;
            ba[pos] = Set_Connection.BlockId;
            pos++;
            ba[pos] = Set_Connection.ValSel;
            pos++;
            ba[pos] = And_Connection.BlockId;
            pos++;
            ba[pos] = And_Connection.ValSel;
            pos++;

            ba[pos] = Target_State_Connection.BlockId;
            pos++;
            ba[pos] = Target_State_Connection.ValSel;
            pos++;
            ba[pos] = Active_Statemask_Connection.BlockId;
            pos++;
            ba[pos] = Active_Statemask_Connection.ValSel;
            pos++;
            ba[pos] = Priority_Connection.BlockId;
            pos++;
            ba[pos] = Priority_Connection.ValSel;
            pos++;

        }

        // wichtig auch diese Sequenz der property bei mehreren Bits innerhalb einer Variable muss gleich der Reihenfolgen innerhalb der Connection listen sein
        // beim erzeugen der Connection Listen gelten ConID und InIndex Paarweise !

        #region NotAvailableInRuleEditor

        /// <summary>
        /// Get/set digital input value: 0=L-Level, 1=H-Level <br/>
        /// Read/Write property that maps value to DigiStatsIn bit 0
        /// </summary>
        public bool digin_Set_Flank
        {
            get
            {
                return (DigiStateIn & 0x0001) != 0;
            }
            set
            {
                bool v = (DigiStateIn & 0x0001) != 0;
                if (value != v)
                {
                    if (value)
                        DigiStateIn |= 0x0001;
                    else
                        DigiStateIn &= 0xFFFE;

                    OnPropertyChanged("digin_Set_Flank");
                }
            }
        }
        #endregion NotAvailableInRuleEditor


        /// <summary>
        /// Get/set digital input value: 0=L-Level, 1=H-Level <br/>
        /// Read/Write property that maps value to DigiStatsIn bit 1
        /// </summary>
        public bool digin_Set
        {
            get
            {
                return (DigiStateIn & 0x0002) != 0;
            }
            set
            {
                bool v = (DigiStateIn & 0x0002)!=0;
                if (value != v)
                {
                    if (value)
                        DigiStateIn |= 0x0002;
                    else
                        DigiStateIn &= 0xFFFD;

                    OnPropertyChanged("digin_Set");
                }
            }
        }

        /// <summary>
        /// Get/set digital input value: 0=L-Level, 1=H-Level <br/>
        /// Read/Write property that maps value to DigiStatsIn bit 2
        /// </summary>
        public bool digin_And
        {
            get
            {
                return (DigiStateIn & 0x0004) != 0;
            }
            set
            {
                bool v = (DigiStateIn & 0x0004) != 0;
                if (value != v)
                {
                    if (value)
                        DigiStateIn |= 0x0004;
                    else
                        DigiStateIn &= 0xFFFB;

                    OnPropertyChanged("digin_And");
                }
            }
        }

        /// <summary>
        /// Get digital out value: 0=L-Level, 1=H-Level <br/>
        /// Read-only property that maps DigiStateOut bit 0
        /// </summary>
        public bool digout_Isstate
        {
            get
            {
                return (DigiStateOut & 0x0001) != 0;
            }
        }

        /// <summary>
        /// Get digital out value: 0=L-Level, 1=H-Level <br/>
        /// Read-only property that maps DigiStateOut bit 1
        /// </summary>
        public bool digout_Isset
        {
            get
            {
                return (DigiStateOut & 0x0002) != 0;
            }
        }

        public int target_state_var
        {
            get
            {
                return _target_state_var;
            }
            set
            {
                if (_target_state_var != value)
                {
                    if (Device != null)
                    {
                        if (Device.commands != null)
                        {
                            Device.commands.umsr_BlockSetBlockConfig((uint)((Id * 200) + 68), (uint)(4), BitConverter.GetBytes(value));

                        }


                    }
                    _target_state_var = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("target_state_var"));
                }
            }
        }

        public int active_statemask_var
        {
            get
            { return _active_statemask_var; }
            set
            {
                if (_active_statemask_var != value)
                {
                    if (Device != null)
                    {
                        if (Device.commands != null)
                        {
                            Device.commands.umsr_BlockSetBlockConfig((uint)((Id * 200) + 72), (uint)(4), BitConverter.GetBytes(value));


                        }


                    }
                    _active_statemask_var = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("active_statemask_var"));
                }
            }
        }

        public int priority_var
        {
            get
            {
                return _priority_var ;
            }
            set
            {
                if (_priority_var != value)
                {
                    if (Device != null)
                    {
                        if (Device.commands != null)
                        {
                            Device.commands.umsr_BlockSetBlockConfig((uint)((Id * 200) + 76), (uint)(4), BitConverter.GetBytes(value));

                        }


                    }
                    _priority_var = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("priority_var"));
                }
            }
        }

        public int event_cnt_var
        {
            get
            {
                return _event_cnt_var;
            }
            set
            {
                if (_event_cnt_var != value)
                {
                    if (Device != null)
                    {
                        if (Device.commands != null)
                        {
                            Device.commands.umsr_BlockSetBlockConfig((uint)((Id * 200) + 80), (uint)(4), BitConverter.GetBytes(value));
                        }


                    }
                    _event_cnt_var = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("event_cnt_var"));
                }
            }
        }


        public int event_timecode_var
        {
            get
            {
                return _event_timecode_var;
            }
            set
            {
                if (_event_timecode_var != value)
                {
                    if (Device != null)
                    {
                        if (Device.commands != null)
                        {
                            Device.commands.umsr_BlockSetBlockConfig((uint)((Id * 200) + 84), (uint)(4), BitConverter.GetBytes(value));
                        }

                    }
                    _event_timecode_var = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("event_timecode_var"));
                }
            }
        }



        public void InitConnektionLists()
        {
            List<umsrBlockConnection> blockConList = new List<umsrBlockConnection>();
            List<umsrBlockConnection> blockConListOut = new List<umsrBlockConnection>();
            List<umsrInternVarDesc> internVarList = new List<umsrInternVarDesc>();

            //
            // für Editor: InConnectionList + InIndex
            //


            Set_Flank_Connection.BlockId = 0xFF;
            Set_Flank_Connection.ValSel = 0x00;
            blockConList.Add(Set_Flank_Connection);

            Set_Connection.BlockId = 0xFF;
            Set_Connection.ValSel = 0x00;
            blockConList.Add(Set_Connection);

            And_Connection.BlockId = 0xFF;
            And_Connection.ValSel = 0x00;
            blockConList.Add(And_Connection);

            Target_State_Connection.BlockId = 0xFF;
            Target_State_Connection.ValSel = 0x00;
            blockConList.Add(Target_State_Connection);

            Active_Statemask_Connection.BlockId = 0xFF;
            Active_Statemask_Connection.ValSel = 0x00;
            blockConList.Add(Active_Statemask_Connection);

            Priority_Connection.BlockId = 0xFF;
            Priority_Connection.ValSel = 0x00;
            blockConList.Add(Priority_Connection);




            //
            // für Editor: OutConnectionList
            //
            blockConListOut.Add(Isstate_OutConnection);
            blockConListOut.Add(NotIsstate_Connection);
            blockConListOut.Add(Isset_OutConnection);
            blockConListOut.Add(NotIsset_Connection);
            blockConListOut.Add(Event_Cnt_OutConnection);
            blockConListOut.Add(Event_Timecode_OutConnection);



            NumericOutConnectionCount = blockConListOut.Where(b => b.DataType != BlockConnectionDataTyp.dig_type).Count();
            NumericInConnectionCout = blockConList.Where(b => b.DataType != BlockConnectionDataTyp.dig_type).Count();

            DigitalOutConnectionCount = blockConListOut.Where(b => b.DataType == BlockConnectionDataTyp.dig_type).Count();
            DigitalInConnectionCount = blockConList.Where(b => b.DataType == BlockConnectionDataTyp.dig_type).Count();




            foreach (umsrBlockConnection connection in blockConList)
            {
                connection.parentblock = this;
            }
            foreach (umsrBlockConnection connection in blockConListOut)
            {
                connection.parentblock = this;
            }






            InConnectionList = blockConList.ToArray();
            OutConnectionList = blockConListOut.ToArray();
            InternVariableList = internVarList.ToArray();

        }





        public override bool GetInConValue(int valsel, ref bool val)
        {
#if DEBUG
            Debug.WriteLine("get 'Statemachine Set Global State' input valsel " + valsel.ToString());
#endif

            switch (valsel)
            {
                // digital connections
                case 0:
                    val = ((DigiStateIn & 0x0001) == 0 ? false : true);
                    return (true);
                case 1:
                    val = ((DigiStateIn & 0x0002) == 0 ? false : true);
                    return (true);
                case 2:
                    val = ((DigiStateIn & 0x0004) == 0 ? false : true);
                    return (true);

                    // numeric connections
                case 3:
                    val = (target_state_var != 0 ? true : false);
                    return (true);
                case 4:
                    val = (active_statemask_var != 0 ? true : false);
                    return (true);
                case 5:
                    val = (priority_var != 0 ? true : false);
                    return (true);

                default:
                    break;
            }
            return (false);
        }

        public override bool GetInConValue(int valsel, ref int val)
        {
#if DEBUG
            Debug.WriteLine("get 'Statemachine Set Global State' input valsel " + valsel.ToString());
#endif

            switch (valsel)
            {
                // digital connections
                case 0:
                    val = ((DigiStateIn & 0x0001) == 0 ? 0 : 1);
                    return (true);
                case 1:
                    val = ((DigiStateIn & 0x0002) == 0 ? 0 : 1);
                    return (true);
                case 2:
                    val = ((DigiStateIn & 0x0004) == 0 ? 0 : 1);
                    return (true);

                    // numeric connections
                case 3:
                    val = target_state_var;
                    return (true);
                case 4:
                    val = active_statemask_var;
                    return (true);
                case 5:
                    val = priority_var;
                    return (true);

                default:
                    break;
            }
            return (false);
        }

        public override bool GetInConValue(int valsel, ref float val)
        {
#if DEBUG
            Debug.WriteLine("get 'Statemachine Set Global State' input valsel " + valsel.ToString());
#endif

            switch (valsel)
            {
                // digital connections
                case 0:
                    val = ((DigiStateIn & 0x0001) == 0 ? 0.0f : 1.0f);
                    return (true);
                case 1:
                    val = ((DigiStateIn & 0x0002) == 0 ? 0.0f : 1.0f);
                    return (true);
                case 2:
                    val = ((DigiStateIn & 0x0004) == 0 ? 0.0f : 1.0f);
                    return (true);

                    // numeric connections
                case 3:
                    val = target_state_var;
                    return (true);
                case 4:
                    val = active_statemask_var;
                    return (true);
                case 5:
                    val = priority_var;
                    return (true);

                default:
                    break;
            }
            return (false);
        }



        public override double GetInConValue(int valsel)
        {
            switch (valsel)
            {       
                // digital connections
                case 0:
                    return ((DigiStateIn & 0x0001) == 0 ? 0.0d : 1.0d);

                case 1:
                    return ((DigiStateIn & 0x0002) == 0 ? 0.0d : 1.0d);

                case 2:
                    return ((DigiStateIn & 0x0004) == 0 ? 0.0d : 1.0d);


                // numeric connections

                case 3:
                    return (((double)target_state_var));

                case 4:
                    return (((double)active_statemask_var));

                case 5:
                    return (((double)priority_var));

                default:
                    break;
            }
            return (0.0d);
        }




        public override void SetInConValue(int valsel, bool val)
        {

#if DEBUG
            Debug.WriteLine("set 'Statemachine Set Global State' input valsel " + valsel.ToString());
#endif

            // wichtig auch diese Sequenz der case bei mehreren Bits innerhalb einer Variable muss gleich der Reihenfolgen bei get/set Property sein

            switch (valsel)
            {
                // digital connections
                case 0:
                    if (val == true)
                    { DigiStateIn |= 0x0001; }
                    else
                    { DigiStateIn &= 0xFFFE; }

                    break;

                case 1:
                    if (val == true)
                    { DigiStateIn |= 0x0002; }
                    else
                    { DigiStateIn &= 0xFFFD; }

                    break;

                case 2:
                    if (val == true)
                    { DigiStateIn |= 0x0004; }
                    else
                    { DigiStateIn &= 0xFFFB; }

                    break;


                // numeric connections

                case 3:
                    target_state_var = val == true ? 1 : 0 ;
                    break;

                case 4:
                    active_statemask_var = val == true ? 1 : 0;
                    break;

                case 5:
                    priority_var = val == true ? 1 : 0;
                    break;

                default:

                    break;
            }
        }



        public override void SetInConValue(int valsel, int val)
        {

#if DEBUG
            Debug.WriteLine("set 'Statemachine Set Global State' input valsel " + valsel.ToString());
#endif


            switch (valsel)
            {
                // digital connections
                case 0:
                    if (val != 0)
                    { DigiStateIn |= 0x0001; }
                    else
                    { DigiStateIn &= 0xFFFE; }

                    break;

                case 1:
                    if (val != 0)
                    { DigiStateIn |= 0x0002; }
                    else
                    { DigiStateIn &= 0xFFFD; }

                    break;

                case 2:
                    if (val != 0)
                    { DigiStateIn |= 0x0004; }
                    else
                    { DigiStateIn &= 0xFFFB; }

                    break;


                // numeric connections

                case 3:
                    target_state_var = val;
                    break;

                case 4:
                    active_statemask_var = val;
                    break;

                case 5:
                    priority_var = val;
                    break;

                default:

                    break;
            }
        }

        public override void SetInConValue(int valsel, float val)
        {

#if DEBUG
            Debug.WriteLine("set 'Statemachine Set Global State' input valsel " + valsel.ToString());
#endif



            switch (valsel)
            {
                // digital connections
                case 0:
                    if (val != 0.0f)
                    { DigiStateIn |= 0x0001; }
                    else
                    { DigiStateIn &= 0xFFFE; }

                    break;

                case 1:
                    if (val != 0.0f)
                    { DigiStateIn |= 0x0002; }
                    else
                    { DigiStateIn &= 0xFFFD; }

                    break;

                case 2:
                    if (val != 0.0f)
                    { DigiStateIn |= 0x0004; }
                    else
                    { DigiStateIn &= 0xFFFB; }

                    break;


                // numeric connections

                case 3:
                    target_state_var = (int)val;
                    break;

                case 4:
                    active_statemask_var = (int)val;
                    break;

                case 5:
                    priority_var = (int)val;
                    break;

                default:

                    break;
            }
        }

        public override void WriteInValaue(int valsel)
        {
            if (Monitor.TryEnter(umsrBlock.DataUpdateLock, 1000))
            {
                try
                {
                    byte[] ByteArray = null;
                    int addrOffset = 0;

                    switch (valsel)
                    {
                        // digital connections
                        case 0:
                            ByteArray = BitConverter.GetBytes(DigiStateIn);
                            addrOffset = DigiStateInAddrOffset;
                             break;

                        case 1:
                            ByteArray = BitConverter.GetBytes(DigiStateIn);
                            addrOffset = DigiStateInAddrOffset;
                            break;

                        case 2:
                            ByteArray = BitConverter.GetBytes(DigiStateIn);
                            addrOffset = DigiStateInAddrOffset;

                            break;


                        // numeric connections
                        //
                        case 3:
                            ByteArray = BitConverter.GetBytes(target_state_var);
                            addrOffset = target_state_var_memaddr;

                            break;


                        case 4:
                            ByteArray = BitConverter.GetBytes(active_statemask_var);
                            addrOffset = active_statemask_var_memaddr;

                            break;


                        case 5:
                            ByteArray = BitConverter.GetBytes(priority_var);
                            addrOffset = priority_var_memaddr;

                            break;

                        default:
                            // keine weiteren Verbindugnen als SET bedienen
                            break;
                    }

                    if (ByteArray != null)
                    {
                        Device.commands.umsr_BlockSetBlockConfig((uint)((Id * 200) + (uint)(addrOffset)), (uint)(ByteArray.Length), ByteArray);
                    }
                }
                finally
                {
                    Monitor.Exit(umsrBlock.DataUpdateLock);
                }

            }
        }



        public override bool GetConValue(int valsel, ref bool val)
        {
#if DEBUG
            Debug.WriteLine("get 'Statemachine Set Global State' output valsel " + valsel.ToString());
#endif
            switch (valsel)
            {
                case 200: // Status 
                    val = (Status != 0);
                    return (true);


                // digital Ausgabe
                case 0:
                    val = ((DigiStateOut & 0x0001) == 0 ? false : true);
                    return (true);

                case 16:
                    val = ((DigiStateOut & 0x0001) == 0 ? true : false);
                    return (true);

                case 1:
                    val = ((DigiStateOut & 0x0002) == 0 ? false : true);
                    return (true);

                case 17:
                    val = ((DigiStateOut & 0x0002) == 0 ? true : false);
                    return (true);



                // numerische Ausgabe
                case 35:
                    val = (event_cnt_var != 0 ? true : false);
                    return (true);

                case 36:
                    val = (event_timecode_var != 0 ? true : false);
                    return (true);

                default:
                    break;
            }

            return (false);
        }

        public override bool GetConValue(int valsel, ref int val)
        {
#if DEBUG
            Debug.WriteLine("get 'Statemachine Set Global State' output valsel " + valsel.ToString());
#endif
            switch (valsel)
            {
                case 200: // Status 
                    val = Status;
                    return (true);


                // digital Ausgabe
                case 0:
                    val = ((DigiStateOut & 0x0001) == 0 ? 0 : 1);
                    return (true);

                case 16:
                    val = ((DigiStateOut & 0x0001) == 0 ? 1 : 0);
                    return (true);

                case 1:
                    val = ((DigiStateOut & 0x0002) == 0 ? 0 : 1);
                    return (true);

                case 17:
                    val = ((DigiStateOut & 0x0002) == 0 ? 1 : 0);
                    return (true);



                // numerische Ausgabe
                case 35:
                    val = (event_cnt_var);
                    return (true);

                case 36:
                    val = (event_timecode_var);
                    return (true);

                default:
                    break;
            }


            return (false);
        }

        public override bool GetConValue(int valsel, ref float val)
        {
#if DEBUG
            Debug.WriteLine("get 'Statemachine Set Global State' output valsel " + valsel.ToString());
#endif
            switch (valsel)
            {
                case 200: // Status 
                    val = Status;
                    return (true);


                // digital Ausgabe
                case 0:
                    val = ((DigiStateOut & 0x0001) == 0 ? 0.0f : 1.0f);
                    return (true);

                case 16:
                    val = ((DigiStateOut & 0x0001) == 0 ? 1.0f : 0.0f);
                    return (true);

                case 1:
                    val = ((DigiStateOut & 0x0002) == 0 ? 0.0f : 1.0f);
                    return (true);

                case 17:
                    val = ((DigiStateOut & 0x0002) == 0 ? 1.0f : 0.0f);
                    return (true);



                // numerische Ausgabe
                case 35:
                    val = (event_cnt_var);
                    return (true);

                case 36:
                    val = (event_timecode_var);
                    return (true);

                default:
                    break;
            }


            return (false);
        }

        public override BlockConnectionDataTyp GetOutConnectionDataTyp(int valsel)
        {
#if DEBUG
            Debug.WriteLine("get 'Statemachine Set Global State' output valsel " + valsel.ToString());
#endif
            switch (valsel)
            {
                case 200: // Status 
                    return (BlockConnectionDataTyp.int_type);


                // digital Ausgabe
                case 0:

                    return (BlockConnectionDataTyp.dig_type);

                case 16:

                    return (BlockConnectionDataTyp.dig_type);

                case 1:

                    return (BlockConnectionDataTyp.dig_type);

                case 17:

                    return (BlockConnectionDataTyp.dig_type);

                // numerische Ausgabe
                case 35:

                    return (BlockConnectionDataTyp.int_type);

                case 36:

                    return (BlockConnectionDataTyp.int_type);

                default:
                    break;
            }


            return (BlockConnectionDataTyp.No);
        }

        public override BlockConnectionDataTyp GetInConnectionDataTyp(int valsel)
        {

            switch (valsel)
            {
                // digital Eingänge
                case 0:

                    return (BlockConnectionDataTyp.dig_type);

                case 1:

                    return (BlockConnectionDataTyp.dig_type);

                case 2:

                    return (BlockConnectionDataTyp.dig_type);



                // numerische Eingänge
                case 3:

                    return (BlockConnectionDataTyp.int_type);

                case 4:

                    return (BlockConnectionDataTyp.int_type);

                case 5:

                    return (BlockConnectionDataTyp.int_type);


                default:
                    break;
            }


            return (BlockConnectionDataTyp.No);
        }



    }
}
