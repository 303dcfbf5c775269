using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.IO.Ports;
using System.Text.Json;
using System.Threading;
using valleLia.Blocks;
using valleLia.Resources;
using static valleLia.Resources.API_Strings;

namespace valleLia.Blocks
{
    public class umsrBlock_System_Stream_Data_List : umsrBlock
    {
        #region INIT_METODS

        // Init metode diese überschreiben die default Verhalten in umsrBlock wenn nötig


        /// <summary>
        /// InitStatus Ecxeption Texts:
        /// 
        /// Override diese Methode um Texte für eigene Exception meldungen zu setzten. 
        /// InitStatus/Exception Codes 12 bis 255 können für blockspezifischen Meldungen verwendet werden
        /// InitStatus Code 16 ist für alle Funktionsblöcke die als nicht Verfügbar gekenzeichnet werden sollen reversiert.
        /// 
        /// => Funktionen die via .../Resources/API_Strings.Designer.cs bzw. .../Resources/API_Strings.resx mehrsprachig erstellt wurden.
        /// </summary>
        /// <param name="code"> InitStatus Exception Code </param>
        /// <returns>gibt entsprechende Exception Meldung als String zurück</returns>
        protected override string GetInitStatusDescription(byte code)
        {
            switch (code)
            {
                // Code 16 marks the function as unavailable on the device. All other codes fall
                // back to the base texts.
                case 16: //UMSR_STATUS.UMSR_STATUS_ERROR_FUNCTION_UNAVAILABLE
                    return API_Strings.ResourceManager.GetString("BF_system__STREAM_DATA_LIST__Status_FUNCTION_UNAVAILABLE", API_Strings.Culture);
            }
            return base.GetInitStatusDescription(code);
        }


        /// <summary>
        /// IsEnableInSet um Eingang "enable" nachzustellen. false ist bedeutet deaktiv true ist aktiv 
        /// </summary>
        public umsrBlockConnection Enable_Connection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = API_Strings.BF_system__STREAM_DATA_LIST__din__ENABLE_Desc, BindingVar = "DigiStateIn_Bit0", BindingConnectionVar = (nameof(Enable_Connection)), InIndex = 0, IsIn = true, Label = "enable", conection_mem_offset_addr = 148, var_mem_offset_addr = 60 ,  ConID = 0
        };

        
          /// <inheritdoc/>
        public override bool HasEnableFunctionIn { get; set; } = true;
                                                           
        public umsrBlockConnection Interval_Ms_Connection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.int_type, DefaultValue = "100", ShowDiagramLine = false, Desc = API_Strings.BF_system__STREAM_DATA_LIST__nin__INTERVAL_MS__Desc, BindingVar = nameof(interval_ms_var), BindingConnectionVar = (nameof(Interval_Ms_Connection)), InIndex = 1, IsIn = true,  Label = "interval ms", conection_mem_offset_addr = 150, var_mem_offset_addr = 68 ,  ConID = 32
        };
        public umsrBlockConnection In0_Connection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.float_type, DefaultValue = "0", ShowDiagramLine = false, Desc = API_Strings.BF_system__STREAM_DATA_LIST__nin__IN0__Desc, BindingVar = nameof(in0_var), BindingConnectionVar = (nameof(In0_Connection)), InIndex = 2, IsIn = true,  Label = "in0", conection_mem_offset_addr = 152, var_mem_offset_addr = 76 ,  ConID = 34
        };
        public umsrBlockConnection In1_Connection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.float_type, DefaultValue = "0", ShowDiagramLine = false, Desc = API_Strings.BF_system__STREAM_DATA_LIST__nin__IN1__Desc, BindingVar = nameof(in1_var), BindingConnectionVar = (nameof(In1_Connection)), InIndex = 3, IsIn = true,  Label = "in1", conection_mem_offset_addr = 154, var_mem_offset_addr = 80 ,  ConID = 35
        };
        public umsrBlockConnection In2_Connection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.float_type, DefaultValue = "0", ShowDiagramLine = false, Desc = API_Strings.BF_system__STREAM_DATA_LIST__nin__IN2__Desc, BindingVar = nameof(in2_var), BindingConnectionVar = (nameof(In2_Connection)), InIndex = 4, IsIn = true,  Label = "in2", conection_mem_offset_addr = 156, var_mem_offset_addr = 84 ,  ConID = 36
        };
        public umsrBlockConnection In3_Connection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.float_type, DefaultValue = "0", ShowDiagramLine = false, Desc = API_Strings.BF_system__STREAM_DATA_LIST__nin__IN3__Desc, BindingVar = nameof(in3_var), BindingConnectionVar = (nameof(In3_Connection)), InIndex = 5, IsIn = true,  Label = "in3", conection_mem_offset_addr = 158, var_mem_offset_addr = 88 ,  ConID = 37
        };
        public umsrBlockConnection In4_Connection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.float_type, DefaultValue = "0", ShowDiagramLine = false, Desc = API_Strings.BF_system__STREAM_DATA_LIST__nin__IN4__Desc, BindingVar = nameof(in4_var), BindingConnectionVar = (nameof(In4_Connection)), InIndex = 6, IsIn = true,  Label = "in4", conection_mem_offset_addr = 160, var_mem_offset_addr = 92 ,  ConID = 38
        };
        public umsrBlockConnection In5_Connection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.float_type, DefaultValue = "0", ShowDiagramLine = false, Desc = API_Strings.BF_system__STREAM_DATA_LIST__nin__IN5__Desc, BindingVar = nameof(in5_var), BindingConnectionVar = (nameof(In5_Connection)), InIndex = 7, IsIn = true,  Label = "in5", conection_mem_offset_addr = 162, var_mem_offset_addr = 96 ,  ConID = 39
        };
        public umsrBlockConnection In6_Connection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.float_type, DefaultValue = "0", ShowDiagramLine = false, Desc = API_Strings.BF_system__STREAM_DATA_LIST__nin__IN6__Desc, BindingVar = nameof(in6_var), BindingConnectionVar = (nameof(In6_Connection)), InIndex = 8, IsIn = true,  Label = "in6", conection_mem_offset_addr = 164, var_mem_offset_addr = 100 ,  ConID = 40
        };
        public umsrBlockConnection In7_Connection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.float_type, DefaultValue = "0", ShowDiagramLine = false, Desc = API_Strings.BF_system__STREAM_DATA_LIST__nin__IN7__Desc, BindingVar = nameof(in7_var), BindingConnectionVar = (nameof(In7_Connection)), InIndex = 9, IsIn = true,  Label = "in7", conection_mem_offset_addr = 166, var_mem_offset_addr = 104 ,  ConID = 41
        };
        public umsrBlockConnection In8_Connection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.float_type, DefaultValue = "0", ShowDiagramLine = false, Desc = API_Strings.BF_system__STREAM_DATA_LIST__nin__IN8__Desc, BindingVar = nameof(in8_var), BindingConnectionVar = (nameof(In8_Connection)), InIndex = 10, IsIn = true,  Label = "in8", conection_mem_offset_addr = 168, var_mem_offset_addr = 108 ,  ConID = 42
        };
        public umsrBlockConnection In9_Connection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.float_type, DefaultValue = "0", ShowDiagramLine = false, Desc = API_Strings.BF_system__STREAM_DATA_LIST__nin__IN9__Desc, BindingVar = nameof(in9_var), BindingConnectionVar = (nameof(In9_Connection)), InIndex = 11, IsIn = true,  Label = "in9", conection_mem_offset_addr = 170, var_mem_offset_addr = 112 ,  ConID = 43
        };
        public umsrBlockConnection In10_Connection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.float_type, DefaultValue = "0", ShowDiagramLine = false, Desc = API_Strings.BF_system__STREAM_DATA_LIST__nin__IN10__Desc, BindingVar = nameof(in10_var), BindingConnectionVar = (nameof(In10_Connection)), InIndex = 12, IsIn = true,  Label = "in10", conection_mem_offset_addr = 172, var_mem_offset_addr = 116 ,  ConID = 44
        };
        public umsrBlockConnection In11_Connection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.float_type, DefaultValue = "0", ShowDiagramLine = false, Desc = API_Strings.BF_system__STREAM_DATA_LIST__nin__IN11__Desc, BindingVar = nameof(in11_var), BindingConnectionVar = (nameof(In11_Connection)), InIndex = 13, IsIn = true,  Label = "in11", conection_mem_offset_addr = 174, var_mem_offset_addr = 120 ,  ConID = 45
        };
        public umsrBlockConnection In12_Connection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.float_type, DefaultValue = "0", ShowDiagramLine = false, Desc = API_Strings.BF_system__STREAM_DATA_LIST__nin__IN12__Desc, BindingVar = nameof(in12_var), BindingConnectionVar = (nameof(In12_Connection)), InIndex = 14, IsIn = true,  Label = "in12", conection_mem_offset_addr = 176, var_mem_offset_addr = 124 ,  ConID = 46
        };
        public umsrBlockConnection In13_Connection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.float_type, DefaultValue = "0", ShowDiagramLine = false, Desc = API_Strings.BF_system__STREAM_DATA_LIST__nin__IN13__Desc, BindingVar = nameof(in13_var), BindingConnectionVar = (nameof(In13_Connection)), InIndex = 15, IsIn = true,  Label = "in13", conection_mem_offset_addr = 178, var_mem_offset_addr = 128 ,  ConID = 47
        };
        public umsrBlockConnection In14_Connection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.float_type, DefaultValue = "0", ShowDiagramLine = false, Desc = API_Strings.BF_system__STREAM_DATA_LIST__nin__IN14__Desc, BindingVar = nameof(in14_var), BindingConnectionVar = (nameof(In14_Connection)), InIndex = 16, IsIn = true,  Label = "in14", conection_mem_offset_addr = 180, var_mem_offset_addr = 132 ,  ConID = 48
        };
        public umsrBlockConnection In15_Connection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.float_type, DefaultValue = "0", ShowDiagramLine = false, Desc = API_Strings.BF_system__STREAM_DATA_LIST__nin__IN15__Desc, BindingVar = nameof(in15_var), BindingConnectionVar = (nameof(In15_Connection)), InIndex = 17, IsIn = true,  Label = "in15", conection_mem_offset_addr = 182, var_mem_offset_addr = 136 ,  ConID = 49
        };

        public umsrBlockConnection Send_Cnt_OutConnection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.int_type, DefaultValue = "0", BindingConnectionVar = (nameof(Send_Cnt_OutConnection)), Desc = API_Strings.BF_system__STREAM_DATA_LIST__nout__SEND_CNT__Desc, BindingVar = nameof(send_cnt_var), InIndex = 33, IsIn = true,  Label = "send cnt", var_mem_offset_addr = 72 ,  ConID = 33
        };

        
        //Interne Variablen

        public umsrInternVarDesc Time__InternVarDesc { get; set; } = new umsrInternVarDesc { DataType = BlockConnectionDataTyp.uint32_type, DefaultValue = "0", BindingConnectionVar = "Time__InternVarDesc", Desc = "", BindingVar = nameof(time__var), CanEdit = false, Label = "time " };
        public umsrInternVarDesc Blockid_InternVarDesc { get; set; } = new umsrInternVarDesc { DataType = BlockConnectionDataTyp.uint32_type, DefaultValue = "0", BindingConnectionVar = "Blockid_InternVarDesc", Desc = "", BindingVar = nameof(blockid_var), CanEdit = false, Label = "blockid" };


        #region BlockCfgVars

         private int _interval_ms_var =100;
        public int interval_ms_var_memaddr = 68;
        private int _send_cnt_var;
        public int send_cnt_var_memaddr = 72;
        private float _in0_var;
        public int in0_var_memaddr = 76;
        private float _in1_var;
        public int in1_var_memaddr = 80;
        private float _in2_var;
        public int in2_var_memaddr = 84;
        private float _in3_var;
        public int in3_var_memaddr = 88;
        private float _in4_var;
        public int in4_var_memaddr = 92;
        private float _in5_var;
        public int in5_var_memaddr = 96;
        private float _in6_var;
        public int in6_var_memaddr = 100;
        private float _in7_var;
        public int in7_var_memaddr = 104;
        private float _in8_var;
        public int in8_var_memaddr = 108;
        private float _in9_var;
        public int in9_var_memaddr = 112;
        private float _in10_var;
        public int in10_var_memaddr = 116;
        private float _in11_var;
        public int in11_var_memaddr = 120;
        private float _in12_var;
        public int in12_var_memaddr = 124;
        private float _in13_var;
        public int in13_var_memaddr = 128;
        private float _in14_var;
        public int in14_var_memaddr = 132;
        private float _in15_var;
        public int in15_var_memaddr = 136;
        private uint _time__var;
        public int time__var_memaddr = 140;
        private uint _blockid_var;
        public int blockid_var_memaddr = 144;
        #endregion BlockCfgVars

        #region Init

        // Constructors
        public umsrBlock_System_Stream_Data_List(valleLia.umsrSystem.umsrDevice dev) : base(dev) => SetDefaults();
        /// <summary>
        /// Creates the block with a given id and ext code. SetDefaults already runs InitByExtCode
        /// once with whatever ext code MetaInfo held before, so the given code is assigned
        /// afterwards and InitByExtCode runs a second time to apply it.
        /// </summary>
        public umsrBlock_System_Stream_Data_List(valleLia.umsrSystem.umsrDevice dev, byte id, int ExtCode = 0) : base(dev)
        {
            Id = id;
            SetDefaults();
            MetaInfo.ExtCode = ExtCode;
            InitByExtCode();
        }
        /// <summary>
        /// Creates the block from a byte image. SetDefaults must run before BlockInit, because
        /// InitConnektionLists inside it resets every input's BlockId to 255 and would otherwise
        /// wipe the connections just read from ba.
        /// </summary>
        public umsrBlock_System_Stream_Data_List(valleLia.umsrSystem.umsrDevice dev, byte id, byte[] ba) : base(dev)
        {
            Id = id;
            SetDefaults();
            // Reads the stored values and connections over the defaults, so anything absent from
            // ba keeps its default.
            BlockInit(id, ba);
            InitByExtCode(); // code to initalize block from MetaInfo.ExtCode (if any)
        }
        

        /// <summary>
        /// Initialisiert/Setzt den Default inhalt des Funktionsblocks. Bei Name , Labeltext bzw Desc beschreibungen werden zusätzlich
        /// mehrsprachlich Strings aus .../C#/Resources/API_Strings.resx verwendet. Methode für Mehrsprachlichkeit.
        /// </summary>
        public override void SetDefaults()
        {
            #region InitBlockDetails

            DataLength = 88;
            BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_SYSTEM;
            BlockName = API_Strings.BFGroup__system__Name;
            BlockLabel = "Sys";
            BlockDesc = API_Strings.BFGroup__system__Desc;
            FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_SYSTEM_STREAM_DATA_LIST;
            Name = API_Strings.BF_system__STREAM_DATA_LIST__Name;
            Desc = API_Strings.BF_system__STREAM_DATA_LIST__Desc;
            Label = "SDL";
            SymbolFile = "block_image/stream_data.png";
            SymbolFileOrg = "block_image/stream_data.png";
            ValueVataTyp = 262140u;
            HasExtendedSettings = true; // Extended Settings Button aktivieren - in der UI
            #endregion InitBlockDetails


            #region InitBlockDefaults
            MetaInfo.Format = 3;
            MetaInfo.Name = API_Strings.BF_system__STREAM_DATA_LIST__DefaultName;
            MetaInfo.PosX = 0;
            MetaInfo.PosY = 0;
            MetaInfo.ImgAlt = 0;
            MetaInfo.SizeY = 100;
            MetaInfo.Unit = "";
            MetaInfo.Setting = 0xffff;
            Param = 0;
            ParamBitField?.AllPropertychanged();
            DigiStateIn = 0;
            DigiStateIn = 0;
            interval_ms_var = 100;
            send_cnt_var = 0;
            in0_var = (float) 0;
            in1_var = (float) 0;
            in2_var = (float) 0;
            in3_var = (float) 0;
            in4_var = (float) 0;
            in5_var = (float) 0;
            in6_var = (float) 0;
            in7_var = (float) 0;
            in8_var = (float) 0;
            in9_var = (float) 0;
            in10_var = (float) 0;
            in11_var = (float) 0;
            in12_var = (float) 0;
            in13_var = (float) 0;
            in14_var = (float) 0;
            in15_var = (float) 0;
            time__var = (uint) 0;
            blockid_var = (uint) 0;
            
            InitConnektionLists();
            


        InitByExtCode();
            #endregion InitBlockDefaults
        }




        /// <value>
        /// InitBlockDetails: - beachte blockid wird aus der passenden Blockinfo eingelesen und muss nicht übergeben werden
        /// wenn mehr blockspezifischen detailinfos und Eingänge vorhanden sind diese hier einlesen
        /// es empfiehlt sich zu erst die blockinfo und default parameter zu kopieren und dann nur den else block zu ergänzen.
        /// beachte 8-Bit Block id 255 = ungültig/nicht initaliesiert verbindungen immer deasktivieren inclusive DigiStateIn_Bit0 = 0
        /// </value>
        public override void InitBlockDetails(byte id, byte[] ba, ref int pos)
        {
             // The byte image starts with twenty 4-byte values in the same order as the *_memaddr
             // fields, 68 through 144 (80 bytes in total). After them come eighteen BlockId/ValSel
             // byte pairs (36 bytes). That order must stay identical to GetBlockDetails and
             // BlockDataDetailsUpdate.
             _interval_ms_var = BitConverter.ToInt32(ba, pos); pos += 4;
            _send_cnt_var = BitConverter.ToInt32(ba, pos); pos += 4;
            _in0_var = BitConverter.ToSingle(ba, pos); pos += 4;
            _in1_var = BitConverter.ToSingle(ba, pos); pos += 4;
            _in2_var = BitConverter.ToSingle(ba, pos); pos += 4;
            _in3_var = BitConverter.ToSingle(ba, pos); pos += 4;
            _in4_var = BitConverter.ToSingle(ba, pos); pos += 4;
            _in5_var = BitConverter.ToSingle(ba, pos); pos += 4;
            _in6_var = BitConverter.ToSingle(ba, pos); pos += 4;
            _in7_var = BitConverter.ToSingle(ba, pos); pos += 4;
            _in8_var = BitConverter.ToSingle(ba, pos); pos += 4;
            _in9_var = BitConverter.ToSingle(ba, pos); pos += 4;
            _in10_var = BitConverter.ToSingle(ba, pos); pos += 4;
            _in11_var = BitConverter.ToSingle(ba, pos); pos += 4;
            _in12_var = BitConverter.ToSingle(ba, pos); pos += 4;
            _in13_var = BitConverter.ToSingle(ba, pos); pos += 4;
            _in14_var = BitConverter.ToSingle(ba, pos); pos += 4;
            _in15_var = BitConverter.ToSingle(ba, pos); pos += 4;
            _time__var = BitConverter.ToUInt32(ba, pos); pos += 4;
            _blockid_var = BitConverter.ToUInt32(ba, pos); pos += 4;
            // Connection bytes follow in InIndex order: enable first, then interval, then in0 to
            // in15. Each input takes two bytes, which matches conection_mem_offset_addr = 148 + 2
            // * InIndex. For example, In3 has InIndex 5, so its pair sits at 158.
            Enable_Connection.BlockId = ba[pos]; pos += 1;
            Enable_Connection.ValSel = ba[pos]; pos += 1;
            Interval_Ms_Connection.BlockId = ba[pos]; pos += 1;
            Interval_Ms_Connection.ValSel = ba[pos]; pos += 1;
            In0_Connection.BlockId = ba[pos]; pos += 1;
            In0_Connection.ValSel = ba[pos]; pos += 1;
            In1_Connection.BlockId = ba[pos]; pos += 1;
            In1_Connection.ValSel = ba[pos]; pos += 1;
            In2_Connection.BlockId = ba[pos]; pos += 1;
            In2_Connection.ValSel = ba[pos]; pos += 1;
            In3_Connection.BlockId = ba[pos]; pos += 1;
            In3_Connection.ValSel = ba[pos]; pos += 1;
            In4_Connection.BlockId = ba[pos]; pos += 1;
            In4_Connection.ValSel = ba[pos]; pos += 1;
            In5_Connection.BlockId = ba[pos]; pos += 1;
            In5_Connection.ValSel = ba[pos]; pos += 1;
            In6_Connection.BlockId = ba[pos]; pos += 1;
            In6_Connection.ValSel = ba[pos]; pos += 1;
            In7_Connection.BlockId = ba[pos]; pos += 1;
            In7_Connection.ValSel = ba[pos]; pos += 1;
            In8_Connection.BlockId = ba[pos]; pos += 1;
            In8_Connection.ValSel = ba[pos]; pos += 1;
            In9_Connection.BlockId = ba[pos]; pos += 1;
            In9_Connection.ValSel = ba[pos]; pos += 1;
            In10_Connection.BlockId = ba[pos]; pos += 1;
            In10_Connection.ValSel = ba[pos]; pos += 1;
            In11_Connection.BlockId = ba[pos]; pos += 1;
            In11_Connection.ValSel = ba[pos]; pos += 1;
            In12_Connection.BlockId = ba[pos]; pos += 1;
            In12_Connection.ValSel = ba[pos]; pos += 1;
            In13_Connection.BlockId = ba[pos]; pos += 1;
            In13_Connection.ValSel = ba[pos]; pos += 1;
            In14_Connection.BlockId = ba[pos]; pos += 1;
            In14_Connection.ValSel = ba[pos]; pos += 1;
            In15_Connection.BlockId = ba[pos]; pos += 1;
            In15_Connection.ValSel = ba[pos]; pos += 1;
        }


        /// <value>
        /// Abfragen der Live Block Daten (wird über BlockDataAreaReq() regelam abgerufen)
        /// </value>
        public override void BlockDataDetailsUpdate(byte[] ba, ref int pos)
        {
            int T_int = 0;
            float T_float = 0;
            uint T_uint = 0;
             // Live values are written to the private fields, not through the public setters. The
             // setters would send every polled value straight back to the device.
             T_int = BitConverter.ToInt32(ba, pos); pos += 4;
            // The event is raised only when the value differs from the last one, so unchanged
            // polls do not redraw the interface.
            if (  _interval_ms_var != T_int )
            {
                _interval_ms_var = T_int;
                OnPropertyChanged(new PropertyChangedEventArgs("interval_ms_var"));
            }
            T_int = BitConverter.ToInt32(ba, pos); pos += 4;
            if (  _send_cnt_var != T_int )
            {
                _send_cnt_var = T_int;
                OnPropertyChanged(new PropertyChangedEventArgs("send_cnt_var"));
            }
            // A float NaN never compares equal to itself, so a NaN input raises the change event
            // on every poll.
            T_float = BitConverter.ToSingle(ba, pos); pos += 4;
            if (  _in0_var != T_float )
            {
                _in0_var = T_float;
                OnPropertyChanged(new PropertyChangedEventArgs("in0_var"));
            }
            T_float = BitConverter.ToSingle(ba, pos); pos += 4;
            if (  _in1_var != T_float )
            {
                _in1_var = T_float;
                OnPropertyChanged(new PropertyChangedEventArgs("in1_var"));
            }
            T_float = BitConverter.ToSingle(ba, pos); pos += 4;
            if (  _in2_var != T_float )
            {
                _in2_var = T_float;
                OnPropertyChanged(new PropertyChangedEventArgs("in2_var"));
            }
            T_float = BitConverter.ToSingle(ba, pos); pos += 4;
            if (  _in3_var != T_float )
            {
                _in3_var = T_float;
                OnPropertyChanged(new PropertyChangedEventArgs("in3_var"));
            }
            T_float = BitConverter.ToSingle(ba, pos); pos += 4;
            if (  _in4_var != T_float )
            {
                _in4_var = T_float;
                OnPropertyChanged(new PropertyChangedEventArgs("in4_var"));
            }
            T_float = BitConverter.ToSingle(ba, pos); pos += 4;
            if (  _in5_var != T_float )
            {
                _in5_var = T_float;
                OnPropertyChanged(new PropertyChangedEventArgs("in5_var"));
            }
            T_float = BitConverter.ToSingle(ba, pos); pos += 4;
            if (  _in6_var != T_float )
            {
                _in6_var = T_float;
                OnPropertyChanged(new PropertyChangedEventArgs("in6_var"));
            }
            T_float = BitConverter.ToSingle(ba, pos); pos += 4;
            if (  _in7_var != T_float )
            {
                _in7_var = T_float;
                OnPropertyChanged(new PropertyChangedEventArgs("in7_var"));
            }
            T_float = BitConverter.ToSingle(ba, pos); pos += 4;
            if (  _in8_var != T_float )
            {
                _in8_var = T_float;
                OnPropertyChanged(new PropertyChangedEventArgs("in8_var"));
            }
            T_float = BitConverter.ToSingle(ba, pos); pos += 4;
            if (  _in9_var != T_float )
            {
                _in9_var = T_float;
                OnPropertyChanged(new PropertyChangedEventArgs("in9_var"));
            }
            T_float = BitConverter.ToSingle(ba, pos); pos += 4;
            if (  _in10_var != T_float )
            {
                _in10_var = T_float;
                OnPropertyChanged(new PropertyChangedEventArgs("in10_var"));
            }
            T_float = BitConverter.ToSingle(ba, pos); pos += 4;
            if (  _in11_var != T_float )
            {
                _in11_var = T_float;
                OnPropertyChanged(new PropertyChangedEventArgs("in11_var"));
            }
            T_float = BitConverter.ToSingle(ba, pos); pos += 4;
            if (  _in12_var != T_float )
            {
                _in12_var = T_float;
                OnPropertyChanged(new PropertyChangedEventArgs("in12_var"));
            }
            T_float = BitConverter.ToSingle(ba, pos); pos += 4;
            if (  _in13_var != T_float )
            {
                _in13_var = T_float;
                OnPropertyChanged(new PropertyChangedEventArgs("in13_var"));
            }
            T_float = BitConverter.ToSingle(ba, pos); pos += 4;
            if (  _in14_var != T_float )
            {
                _in14_var = T_float;
                OnPropertyChanged(new PropertyChangedEventArgs("in14_var"));
            }
            T_float = BitConverter.ToSingle(ba, pos); pos += 4;
            if (  _in15_var != T_float )
            {
                _in15_var = T_float;
                OnPropertyChanged(new PropertyChangedEventArgs("in15_var"));
            }
            T_uint = BitConverter.ToUInt32(ba, pos); pos += 4;
            if (  _time__var != T_uint )
            {
                _time__var = T_uint;
                OnPropertyChanged(new PropertyChangedEventArgs("time__var"));
            }
            T_uint = BitConverter.ToUInt32(ba, pos); pos += 4;
            if (  _blockid_var != T_uint )
            {
                _blockid_var = T_uint;
                OnPropertyChanged(new PropertyChangedEventArgs("blockid_var"));
            }
        }


        /// <value>
        /// GetBlockDetails: Zurückschreiben der BlockDetails damit können Setting Funktionsblock schreiben
        /// beachte 8-Bit Block id 255 = ungültig/nicht initaliesiert verbindungen immer deasktivieren inclusive DigiStateIn_Bit0 = 0
        /// </value>
        public override void GetBlockDetails(byte id, byte[] ba, ref int pos)
        {
            // Writes in exactly the order InitBlockDetails reads. From pos, ba needs room for 80
            // bytes of values plus 36 connection bytes.
            byte[] d = BitConverter.GetBytes(interval_ms_var);
            Buffer.BlockCopy(d, 0, ba, pos, d.Length); pos += 4;
            d = BitConverter.GetBytes(send_cnt_var);
            Buffer.BlockCopy(d, 0, ba, pos, d.Length); pos += 4;
            d = BitConverter.GetBytes(in0_var);
            Buffer.BlockCopy(d, 0, ba, pos, d.Length); pos += 4;
            d = BitConverter.GetBytes(in1_var);
            Buffer.BlockCopy(d, 0, ba, pos, d.Length); pos += 4;
            d = BitConverter.GetBytes(in2_var);
            Buffer.BlockCopy(d, 0, ba, pos, d.Length); pos += 4;
            d = BitConverter.GetBytes(in3_var);
            Buffer.BlockCopy(d, 0, ba, pos, d.Length); pos += 4;
            d = BitConverter.GetBytes(in4_var);
            Buffer.BlockCopy(d, 0, ba, pos, d.Length); pos += 4;
            d = BitConverter.GetBytes(in5_var);
            Buffer.BlockCopy(d, 0, ba, pos, d.Length); pos += 4;
            d = BitConverter.GetBytes(in6_var);
            Buffer.BlockCopy(d, 0, ba, pos, d.Length); pos += 4;
            d = BitConverter.GetBytes(in7_var);
            Buffer.BlockCopy(d, 0, ba, pos, d.Length); pos += 4;
            d = BitConverter.GetBytes(in8_var);
            Buffer.BlockCopy(d, 0, ba, pos, d.Length); pos += 4;
            d = BitConverter.GetBytes(in9_var);
            Buffer.BlockCopy(d, 0, ba, pos, d.Length); pos += 4;
            d = BitConverter.GetBytes(in10_var);
            Buffer.BlockCopy(d, 0, ba, pos, d.Length); pos += 4;
            d = BitConverter.GetBytes(in11_var);
            Buffer.BlockCopy(d, 0, ba, pos, d.Length); pos += 4;
            d = BitConverter.GetBytes(in12_var);
            Buffer.BlockCopy(d, 0, ba, pos, d.Length); pos += 4;
            d = BitConverter.GetBytes(in13_var);
            Buffer.BlockCopy(d, 0, ba, pos, d.Length); pos += 4;
            d = BitConverter.GetBytes(in14_var);
            Buffer.BlockCopy(d, 0, ba, pos, d.Length); pos += 4;
            d = BitConverter.GetBytes(in15_var);
            Buffer.BlockCopy(d, 0, ba, pos, d.Length); pos += 4;
            d = BitConverter.GetBytes(time__var);
            Buffer.BlockCopy(d, 0, ba, pos, d.Length); pos += 4;
            d = BitConverter.GetBytes(blockid_var);
            Buffer.BlockCopy(d, 0, ba, pos, d.Length); pos += 4;
            // Inputs that are not connected carry BlockId 255, which InitConnektionLists sets by
            // default.
            ba[pos] = Enable_Connection.BlockId; pos += 1;
            ba[pos] = Enable_Connection.ValSel; pos += 1;
            ba[pos] = Interval_Ms_Connection.BlockId; pos += 1;
            ba[pos] = Interval_Ms_Connection.ValSel; pos += 1;
            ba[pos] = In0_Connection.BlockId; pos += 1;
            ba[pos] = In0_Connection.ValSel; pos += 1;
            ba[pos] = In1_Connection.BlockId; pos += 1;
            ba[pos] = In1_Connection.ValSel; pos += 1;
            ba[pos] = In2_Connection.BlockId; pos += 1;
            ba[pos] = In2_Connection.ValSel; pos += 1;
            ba[pos] = In3_Connection.BlockId; pos += 1;
            ba[pos] = In3_Connection.ValSel; pos += 1;
            ba[pos] = In4_Connection.BlockId; pos += 1;
            ba[pos] = In4_Connection.ValSel; pos += 1;
            ba[pos] = In5_Connection.BlockId; pos += 1;
            ba[pos] = In5_Connection.ValSel; pos += 1;
            ba[pos] = In6_Connection.BlockId; pos += 1;
            ba[pos] = In6_Connection.ValSel; pos += 1;
            ba[pos] = In7_Connection.BlockId; pos += 1;
            ba[pos] = In7_Connection.ValSel; pos += 1;
            ba[pos] = In8_Connection.BlockId; pos += 1;
            ba[pos] = In8_Connection.ValSel; pos += 1;
            ba[pos] = In9_Connection.BlockId; pos += 1;
            ba[pos] = In9_Connection.ValSel; pos += 1;
            ba[pos] = In10_Connection.BlockId; pos += 1;
            ba[pos] = In10_Connection.ValSel; pos += 1;
            ba[pos] = In11_Connection.BlockId; pos += 1;
            ba[pos] = In11_Connection.ValSel; pos += 1;
            ba[pos] = In12_Connection.BlockId; pos += 1;
            ba[pos] = In12_Connection.ValSel; pos += 1;
            ba[pos] = In13_Connection.BlockId; pos += 1;
            ba[pos] = In13_Connection.ValSel; pos += 1;
            ba[pos] = In14_Connection.BlockId; pos += 1;
            ba[pos] = In14_Connection.ValSel; pos += 1;
            ba[pos] = In15_Connection.BlockId; pos += 1;
            ba[pos] = In15_Connection.ValSel; pos += 1;
        }


        /// <value>
        /// digin_Enable IO Var für enable input
        /// </value>
        public bool digin_Enable
        {
            get => (DigiStateIn & 1) != 0;
            // Only bit 0 of DigiStateIn changes. The 0xFFFE mask clears that bit and keeps every
            // other bit, and the event fires only on a real change.
            set { bool o = ((DigiStateIn & 1) != 0); if (value != o) { if (value == true) DigiStateIn |= 1; else DigiStateIn &= 0xFFFE; OnPropertyChanged(nameof(digin_Enable)); } }
        }

        /// <inheritdoc/>
        public override bool IsEnableInSet
        {
            // Reads the enable state from bit 0. The setter is empty on purpose, so assignments
            // have no effect; the state can change only through DigiStateIn.
            get { return DigiStateIn_Bit0 != 0; }
            set { }
        }


        // Start Block public properties
        /// <summary>
        /// variablen Metoden die Live werte vom UMSR block abrufen können 
        /// 
        /// interval_ms_var - get- und set- Metode für die Blockvariable
        /// beachte weitere private Variabele "(_interval_ms_var)" als Setz und get absicherung je IO/ Variabel verwendet
        /// umsr_BlockSetBlockConfig() in der Setz Methode für die Device einrichtung verwendet
        /// </summary>
        public int interval_ms_var
        {
            get => _interval_ms_var;
            set
            {
                // An equal value returns early, so no write is sent to the device and no event is
                // raised.
                if (_interval_ms_var == value) return;
                // The device address is Id * 200 + field offset. For example, block Id 3 puts
                // interval_ms at 3 * 200 + 68 = 668. Without a Device or commands, only the local
                // value changes.
                var msg = Device?.commands; if (msg != null) msg.umsr_BlockSetBlockConfig((uint)Id * 200u + (uint) 68 , 4, BitConverter.GetBytes((int)value));
                _interval_ms_var = value; // do NOT check consistency, for faster user reaction privat var benutzt
                OnPropertyChanged(new PropertyChangedEventArgs("interval_ms_var"));
            }
        }


        /// <summary>
        /// variablen Metoden die Live werte vom UMSR block abrufen können 
        /// 
        /// send_cnt_var - get- und set- Metode für die Blockvariable
        /// beachte weitere private Variabele "(_send_cnt_var)" als Setz und get absicherung je IO/ Variabel verwendet
        /// umsr_BlockSetBlockConfig() in der Setz Methode für die Device einrichtung verwendet
        /// </summary>
        public int send_cnt_var
        {
            get => _send_cnt_var;
            set
            {
                if (_send_cnt_var == value) return;
                // Address Id * 200 + 72. Writing here overwrites the device's send counter.
                var msg = Device?.commands; if (msg != null) msg.umsr_BlockSetBlockConfig((uint)Id * 200u + (uint) 72 , 4, BitConverter.GetBytes((int)value));
                _send_cnt_var = value; // do NOT check consistency, for faster user reaction privat var benutzt
                OnPropertyChanged(new PropertyChangedEventArgs("send_cnt_var"));
            }
        }


        /// <summary>
        /// variablen Metoden die Live werte vom UMSR block abrufen können 
        /// 
        /// in0_var - get- und set- Metode für die Blockvariable
        /// beachte weitere private Variabele "(_in0_var)" als Setz und get absicherung je IO/ Variabel verwendet
        /// umsr_BlockSetBlockConfig() in der Setz Methode für die Device einrichtung verwendet
        /// </summary>
        public float in0_var
        {
            get => _in0_var;
            set
            {
                if (_in0_var == value) return;
                // Address Id * 200 + 76. Each later input is 4 bytes further on, so in15 ends up
                // at offset 136.
                var msg = Device?.commands; if (msg != null) msg.umsr_BlockSetBlockConfig((uint)Id * 200u + (uint) 76 , 4, BitConverter.GetBytes((float)value));
                _in0_var = value; // do NOT check consistency, for faster user reaction privat var benutzt
                OnPropertyChanged(new PropertyChangedEventArgs("in0_var"));
            }
        }


        /// <summary>
        /// variablen Metoden die Live werte vom UMSR block abrufen können 
        /// 
        /// in1_var - get- und set- Metode für die Blockvariable
        /// beachte weitere private Variabele "(_in1_var)" als Setz und get absicherung je IO/ Variabel verwendet
        /// umsr_BlockSetBlockConfig() in der Setz Methode für die Device einrichtung verwendet
        /// </summary>
        public float in1_var
        {
            get => _in1_var;
            set
            {
                if (_in1_var == value) return;
                var msg = Device?.commands; if (msg != null) msg.umsr_BlockSetBlockConfig((uint)Id * 200u + (uint) 80 , 4, BitConverter.GetBytes((float)value));
                _in1_var = value; // do NOT check consistency, for faster user reaction privat var benutzt
                OnPropertyChanged(new PropertyChangedEventArgs("in1_var"));
            }
        }


        /// <summary>
        /// variablen Metoden die Live werte vom UMSR block abrufen können 
        /// 
        /// in2_var - get- und set- Metode für die Blockvariable
        /// beachte weitere private Variabele "(_in2_var)" als Setz und get absicherung je IO/ Variabel verwendet
        /// umsr_BlockSetBlockConfig() in der Setz Methode für die Device einrichtung verwendet
        /// </summary>
        public float in2_var
        {
            get => _in2_var;
            set
            {
                if (_in2_var == value) return;
                var msg = Device?.commands; if (msg != null) msg.umsr_BlockSetBlockConfig((uint)Id * 200u + (uint) 84 , 4, BitConverter.GetBytes((float)value));
                _in2_var = value; // do NOT check consistency, for faster user reaction privat var benutzt
                OnPropertyChanged(new PropertyChangedEventArgs("in2_var"));
            }
        }


        /// <summary>
        /// variablen Metoden die Live werte vom UMSR block abrufen können 
        /// 
        /// in3_var - get- und set- Metode für die Blockvariable
        /// beachte weitere private Variabele "(_in3_var)" als Setz und get absicherung je IO/ Variabel verwendet
        /// umsr_BlockSetBlockConfig() in der Setz Methode für die Device einrichtung verwendet
        /// </summary>
        public float in3_var
        {
            get => _in3_var;
            set
            {
                if (_in3_var == value) return;
                var msg = Device?.commands; if (msg != null) msg.umsr_BlockSetBlockConfig((uint)Id * 200u + (uint) 88 , 4, BitConverter.GetBytes((float)value));
                _in3_var = value; // do NOT check consistency, for faster user reaction privat var benutzt
                OnPropertyChanged(new PropertyChangedEventArgs("in3_var"));
            }
        }


        /// <summary>
        /// variablen Metoden die Live werte vom UMSR block abrufen können 
        /// 
        /// in4_var - get- und set- Metode für die Blockvariable
        /// beachte weitere private Variabele "(_in4_var)" als Setz und get absicherung je IO/ Variabel verwendet
        /// umsr_BlockSetBlockConfig() in der Setz Methode für die Device einrichtung verwendet
        /// </summary>
        public float in4_var
        {
            get => _in4_var;
            set
            {
                if (_in4_var == value) return;
                var msg = Device?.commands; if (msg != null) msg.umsr_BlockSetBlockConfig((uint)Id * 200u + (uint) 92 , 4, BitConverter.GetBytes((float)value));
                _in4_var = value; // do NOT check consistency, for faster user reaction privat var benutzt
                OnPropertyChanged(new PropertyChangedEventArgs("in4_var"));
            }
        }


        /// <summary>
        /// variablen Metoden die Live werte vom UMSR block abrufen können 
        /// 
        /// in5_var - get- und set- Metode für die Blockvariable
        /// beachte weitere private Variabele "(_in5_var)" als Setz und get absicherung je IO/ Variabel verwendet
        /// umsr_BlockSetBlockConfig() in der Setz Methode für die Device einrichtung verwendet
        /// </summary>
        public float in5_var
        {
            get => _in5_var;
            set
            {
                if (_in5_var == value) return;
                var msg = Device?.commands; if (msg != null) msg.umsr_BlockSetBlockConfig((uint)Id * 200u + (uint) 96 , 4, BitConverter.GetBytes((float)value));
                _in5_var = value; // do NOT check consistency, for faster user reaction privat var benutzt
                OnPropertyChanged(new PropertyChangedEventArgs("in5_var"));
            }
        }


        /// <summary>
        /// variablen Metoden die Live werte vom UMSR block abrufen können 
        /// 
        /// in6_var - get- und set- Metode für die Blockvariable
        /// beachte weitere private Variabele "(_in6_var)" als Setz und get absicherung je IO/ Variabel verwendet
        /// umsr_BlockSetBlockConfig() in der Setz Methode für die Device einrichtung verwendet
        /// </summary>
        public float in6_var
        {
            get => _in6_var;
            set
            {
                if (_in6_var == value) return;
                var msg = Device?.commands; if (msg != null) msg.umsr_BlockSetBlockConfig((uint)Id * 200u + (uint) 100 , 4, BitConverter.GetBytes((float)value));
                _in6_var = value; // do NOT check consistency, for faster user reaction privat var benutzt
                OnPropertyChanged(new PropertyChangedEventArgs("in6_var"));
            }
        }


        /// <summary>
        /// variablen Metoden die Live werte vom UMSR block abrufen können 
        /// 
        /// in7_var - get- und set- Metode für die Blockvariable
        /// beachte weitere private Variabele "(_in7_var)" als Setz und get absicherung je IO/ Variabel verwendet
        /// umsr_BlockSetBlockConfig() in der Setz Methode für die Device einrichtung verwendet
        /// </summary>
        public float in7_var
        {
            get => _in7_var;
            set
            {
                if (_in7_var == value) return;
                var msg = Device?.commands; if (msg != null) msg.umsr_BlockSetBlockConfig((uint)Id * 200u + (uint) 104 , 4, BitConverter.GetBytes((float)value));
                _in7_var = value; // do NOT check consistency, for faster user reaction privat var benutzt
                OnPropertyChanged(new PropertyChangedEventArgs("in7_var"));
            }
        }


        /// <summary>
        /// variablen Metoden die Live werte vom UMSR block abrufen können 
        /// 
        /// in8_var - get- und set- Metode für die Blockvariable
        /// beachte weitere private Variabele "(_in8_var)" als Setz und get absicherung je IO/ Variabel verwendet
        /// umsr_BlockSetBlockConfig() in der Setz Methode für die Device einrichtung verwendet
        /// </summary>
        public float in8_var
        {
            get => _in8_var;
            set
            {
                if (_in8_var == value) return;
                var msg = Device?.commands; if (msg != null) msg.umsr_BlockSetBlockConfig((uint)Id * 200u + (uint) 108 , 4, BitConverter.GetBytes((float)value));
                _in8_var = value; // do NOT check consistency, for faster user reaction privat var benutzt
                OnPropertyChanged(new PropertyChangedEventArgs("in8_var"));
            }
        }


        /// <summary>
        /// variablen Metoden die Live werte vom UMSR block abrufen können 
        /// 
        /// in9_var - get- und set- Metode für die Blockvariable
        /// beachte weitere private Variabele "(_in9_var)" als Setz und get absicherung je IO/ Variabel verwendet
        /// umsr_BlockSetBlockConfig() in der Setz Methode für die Device einrichtung verwendet
        /// </summary>
        public float in9_var
        {
            get => _in9_var;
            set
            {
                if (_in9_var == value) return;
                var msg = Device?.commands; if (msg != null) msg.umsr_BlockSetBlockConfig((uint)Id * 200u + (uint) 112 , 4, BitConverter.GetBytes((float)value));
                _in9_var = value; // do NOT check consistency, for faster user reaction privat var benutzt
                OnPropertyChanged(new PropertyChangedEventArgs("in9_var"));
            }
        }


        /// <summary>
        /// variablen Metoden die Live werte vom UMSR block abrufen können 
        /// 
        /// in10_var - get- und set- Metode für die Blockvariable
        /// beachte weitere private Variabele "(_in10_var)" als Setz und get absicherung je IO/ Variabel verwendet
        /// umsr_BlockSetBlockConfig() in der Setz Methode für die Device einrichtung verwendet
        /// </summary>
        public float in10_var
        {
            get => _in10_var;
            set
            {
                if (_in10_var == value) return;
                var msg = Device?.commands; if (msg != null) msg.umsr_BlockSetBlockConfig((uint)Id * 200u + (uint) 116 , 4, BitConverter.GetBytes((float)value));
                _in10_var = value; // do NOT check consistency, for faster user reaction privat var benutzt
                OnPropertyChanged(new PropertyChangedEventArgs("in10_var"));
            }
        }


        /// <summary>
        /// variablen Metoden die Live werte vom UMSR block abrufen können 
        /// 
        /// in11_var - get- und set- Metode für die Blockvariable
        /// beachte weitere private Variabele "(_in11_var)" als Setz und get absicherung je IO/ Variabel verwendet
        /// umsr_BlockSetBlockConfig() in der Setz Methode für die Device einrichtung verwendet
        /// </summary>
        public float in11_var
        {
            get => _in11_var;
            set
            {
                if (_in11_var == value) return;
                var msg = Device?.commands; if (msg != null) msg.umsr_BlockSetBlockConfig((uint)Id * 200u + (uint) 120 , 4, BitConverter.GetBytes((float)value));
                _in11_var = value; // do NOT check consistency, for faster user reaction privat var benutzt
                OnPropertyChanged(new PropertyChangedEventArgs("in11_var"));
            }
        }


        /// <summary>
        /// variablen Metoden die Live werte vom UMSR block abrufen können 
        /// 
        /// in12_var - get- und set- Metode für die Blockvariable
        /// beachte weitere private Variabele "(_in12_var)" als Setz und get absicherung je IO/ Variabel verwendet
        /// umsr_BlockSetBlockConfig() in der Setz Methode für die Device einrichtung verwendet
        /// </summary>
        public float in12_var
        {
            get => _in12_var;
            set
            {
                if (_in12_var == value) return;
                var msg = Device?.commands; if (msg != null) msg.umsr_BlockSetBlockConfig((uint)Id * 200u + (uint) 124 , 4, BitConverter.GetBytes((float)value));
                _in12_var = value; // do NOT check consistency, for faster user reaction privat var benutzt
                OnPropertyChanged(new PropertyChangedEventArgs("in12_var"));
            }
        }


        /// <summary>
        /// variablen Metoden die Live werte vom UMSR block abrufen können 
        /// 
        /// in13_var - get- und set- Metode für die Blockvariable
        /// beachte weitere private Variabele "(_in13_var)" als Setz und get absicherung je IO/ Variabel verwendet
        /// umsr_BlockSetBlockConfig() in der Setz Methode für die Device einrichtung verwendet
        /// </summary>
        public float in13_var
        {
            get => _in13_var;
            set
            {
                if (_in13_var == value) return;
                var msg = Device?.commands; if (msg != null) msg.umsr_BlockSetBlockConfig((uint)Id * 200u + (uint) 128 , 4, BitConverter.GetBytes((float)value));
                _in13_var = value; // do NOT check consistency, for faster user reaction privat var benutzt
                OnPropertyChanged(new PropertyChangedEventArgs("in13_var"));
            }
        }


        /// <summary>
        /// variablen Metoden die Live werte vom UMSR block abrufen können 
        /// 
        /// in14_var - get- und set- Metode für die Blockvariable
        /// beachte weitere private Variabele "(_in14_var)" als Setz und get absicherung je IO/ Variabel verwendet
        /// umsr_BlockSetBlockConfig() in der Setz Methode für die Device einrichtung verwendet
        /// </summary>
        public float in14_var
        {
            get => _in14_var;
            set
            {
                if (_in14_var == value) return;
                var msg = Device?.commands; if (msg != null) msg.umsr_BlockSetBlockConfig((uint)Id * 200u + (uint) 132 , 4, BitConverter.GetBytes((float)value));
                _in14_var = value; // do NOT check consistency, for faster user reaction privat var benutzt
                OnPropertyChanged(new PropertyChangedEventArgs("in14_var"));
            }
        }


        /// <summary>
        /// variablen Metoden die Live werte vom UMSR block abrufen können 
        /// 
        /// in15_var - get- und set- Metode für die Blockvariable
        /// beachte weitere private Variabele "(_in15_var)" als Setz und get absicherung je IO/ Variabel verwendet
        /// umsr_BlockSetBlockConfig() in der Setz Methode für die Device einrichtung verwendet
        /// </summary>
        public float in15_var
        {
            get => _in15_var;
            set
            {
                if (_in15_var == value) return;
                var msg = Device?.commands; if (msg != null) msg.umsr_BlockSetBlockConfig((uint)Id * 200u + (uint) 136 , 4, BitConverter.GetBytes((float)value));
                _in15_var = value; // do NOT check consistency, for faster user reaction privat var benutzt
                OnPropertyChanged(new PropertyChangedEventArgs("in15_var"));
            }
        }


        /// <summary>
        /// variablen Metoden die Live werte vom UMSR block abrufen können 
        /// 
        /// time__var - get- und set- Metode für die Blockvariable
        /// beachte weitere private Variabele "(_time__var)" als Setz und get absicherung je IO/ Variabel verwendet
        /// umsr_BlockSetBlockConfig() in der Setz Methode für die Device einrichtung verwendet
        /// </summary>
        public uint time__var
        {
            get => _time__var;
            set
            {
                if (_time__var == value) return;
                // Address Id * 200 + 140.
                var msg = Device?.commands; if (msg != null) msg.umsr_BlockSetBlockConfig((uint)Id * 200u + (uint) 140 , 4, BitConverter.GetBytes((uint)value));
                _time__var = value; // do NOT check consistency, for faster user reaction privat var benutzt
                OnPropertyChanged(new PropertyChangedEventArgs("time__var"));
            }
        }


        /// <summary>
        /// variablen Metoden die Live werte vom UMSR block abrufen können 
        /// 
        /// blockid_var - get- und set- Metode für die Blockvariable
        /// beachte weitere private Variabele "(_blockid_var)" als Setz und get absicherung je IO/ Variabel verwendet
        /// umsr_BlockSetBlockConfig() in der Setz Methode für die Device einrichtung verwendet
        /// </summary>
        public uint blockid_var
        {
            get => _blockid_var;
            set
            {
                if (_blockid_var == value) return;
                // Address Id * 200 + 144, which is the last 4-byte value before the connection
                // bytes at 148.
                var msg = Device?.commands; if (msg != null) msg.umsr_BlockSetBlockConfig((uint)Id * 200u + (uint) 144 , 4, BitConverter.GetBytes((uint)value));
                _blockid_var = value; // do NOT check consistency, for faster user reaction privat var benutzt
                OnPropertyChanged(new PropertyChangedEventArgs("blockid_var"));
            }
        }

        // End Block public properties


        /// <summary>
        /// InitConnektionLists setzt spezifischen Inhalt (übergang vom Editor zum embedded programm auf Microconrtoller)
        /// nutzt 
        ///   InConnectionList[] Optional
        ///   OutConnektionList[] Optional
        ///   InternVariableList[] Optional
        /// </summary>
        public void InitConnektionLists()
        {
            List<umsrBlockConnection> _InConnectionList = new List<umsrBlockConnection>();
            List<umsrBlockConnection> _OutConnectionList = new List<umsrBlockConnection>();
            List<umsrInternVarDesc> _InternVariableList = new List<umsrInternVarDesc>();
            // BlockId 255 marks a connection as unconnected. Every input is reset here, so saved
            // connections must be loaded after this call.
            Enable_Connection.BlockId = 255;
            Enable_Connection.ValSel = 0;
            _InConnectionList.Add(Enable_Connection);
            Interval_Ms_Connection.BlockId = 255;
            Interval_Ms_Connection.ValSel = 0;
            _InConnectionList.Add(Interval_Ms_Connection);
            In0_Connection.BlockId = 255;
            In0_Connection.ValSel = 0;
            _InConnectionList.Add(In0_Connection);
            In1_Connection.BlockId = 255;
            In1_Connection.ValSel = 0;
            _InConnectionList.Add(In1_Connection);
            In2_Connection.BlockId = 255;
            In2_Connection.ValSel = 0;
            _InConnectionList.Add(In2_Connection);
            In3_Connection.BlockId = 255;
            In3_Connection.ValSel = 0;
            _InConnectionList.Add(In3_Connection);
            In4_Connection.BlockId = 255;
            In4_Connection.ValSel = 0;
            _InConnectionList.Add(In4_Connection);
            In5_Connection.BlockId = 255;
            In5_Connection.ValSel = 0;
            _InConnectionList.Add(In5_Connection);
            In6_Connection.BlockId = 255;
            In6_Connection.ValSel = 0;
            _InConnectionList.Add(In6_Connection);
            In7_Connection.BlockId = 255;
            In7_Connection.ValSel = 0;
            _InConnectionList.Add(In7_Connection);
            In8_Connection.BlockId = 255;
            In8_Connection.ValSel = 0;
            _InConnectionList.Add(In8_Connection);
            In9_Connection.BlockId = 255;
            In9_Connection.ValSel = 0;
            _InConnectionList.Add(In9_Connection);
            In10_Connection.BlockId = 255;
            In10_Connection.ValSel = 0;
            _InConnectionList.Add(In10_Connection);
            In11_Connection.BlockId = 255;
            In11_Connection.ValSel = 0;
            _InConnectionList.Add(In11_Connection);
            In12_Connection.BlockId = 255;
            In12_Connection.ValSel = 0;
            _InConnectionList.Add(In12_Connection);
            In13_Connection.BlockId = 255;
            In13_Connection.ValSel = 0;
            _InConnectionList.Add(In13_Connection);
            In14_Connection.BlockId = 255;
            In14_Connection.ValSel = 0;
            _InConnectionList.Add(In14_Connection);
            In15_Connection.BlockId = 255;
            In15_Connection.ValSel = 0;
            _InConnectionList.Add(In15_Connection);
            // The send counter is the only output. The time and blockid entries are internal
            // variables only, not connections.
            _OutConnectionList.Add(Send_Cnt_OutConnection);
            _InternVariableList.Add(Time__InternVarDesc);
            _InternVariableList.Add(Blockid_InternVarDesc);
            // With the lists above, this gives 17 numeric inputs, 1 digital input (enable), 1
            // numeric output and 0 digital outputs.
            NumericOutConnectionCount = _OutConnectionList.Where(b => b.DataType != BlockConnectionDataTyp.dig_type).Count();
            NumericInConnectionCout = _InConnectionList.Where(b => b.DataType != BlockConnectionDataTyp.dig_type).Count();
            DigitalOutConnectionCount = _OutConnectionList.Where(b => b.DataType == BlockConnectionDataTyp.dig_type).Count();
            DigitalInConnectionCount = _InConnectionList.Where(b => b.DataType == BlockConnectionDataTyp.dig_type).Count();
            // Each connection gets a back reference to this block. Only in and out connections get
            // one; internal variables do not.
            foreach (var bcon in _InConnectionList)
                bcon.parentblock = this;
            foreach (var bcon in _OutConnectionList)
                bcon.parentblock = this;
            InConnectionList = _InConnectionList.ToArray();
            OutConnectionList = _OutConnectionList.ToArray();
            InternVariableList = _InternVariableList.ToArray();
        }
        #endregion init

        #region get-Value-into-block

        /// <value>
        /// get-Value-into-block 
        /// 
        /// Metoden um Eingang des Funktionsblocks einen Wert zuzuweisen. Für Echtzeit und übernahme bei MSR-Berechnungen 
        /// via Editor Simulation) => Update programm lauf 
        /// </value>
        public override bool GetInConValue(int valsel, ref bool val)
        {
            switch (valsel)
            {
            // Valsel numbers equal the InIndex of each input: 0 is enable, 1 is interval, and 2 to
            // 17 are in0 to in15.
            case 0: val = (DigiStateIn & 1) != 0; break;
            case 1: val = interval_ms_var != 0; break;
            // A float counts as true whenever it is not exactly 0, so 0.0001 gives true.
            case 2: val = in0_var != 0; break;
            case 3: val = in1_var != 0; break;
            case 4: val = in2_var != 0; break;
            case 5: val = in3_var != 0; break;
            case 6: val = in4_var != 0; break;
            case 7: val = in5_var != 0; break;
            case 8: val = in6_var != 0; break;
            case 9: val = in7_var != 0; break;
            case 10: val = in8_var != 0; break;
            case 11: val = in9_var != 0; break;
            case 12: val = in10_var != 0; break;
            case 13: val = in11_var != 0; break;
            case 14: val = in12_var != 0; break;
            case 15: val = in13_var != 0; break;
            case 16: val = in14_var != 0; break;
            case 17: val = in15_var != 0; break;
            default: return false;
            }
            return true;
        }
        public override bool GetInConValue(int valsel, ref int val)
        {
            switch (valsel)
            {
            case 0: val = (DigiStateIn & 1) != 0 ? 1 : 0; break;
            case 1: val = interval_ms_var; break;
            // The cast truncates toward zero. For example, 2.7 gives 2 and -2.7 gives -2.
            case 2: val = (int) in0_var; break;
            case 3: val = (int) in1_var; break;
            case 4: val = (int) in2_var; break;
            case 5: val = (int) in3_var; break;
            case 6: val = (int) in4_var; break;
            case 7: val = (int) in5_var; break;
            case 8: val = (int) in6_var; break;
            case 9: val = (int) in7_var; break;
            case 10: val = (int) in8_var; break;
            case 11: val = (int) in9_var; break;
            case 12: val = (int) in10_var; break;
            case 13: val = (int) in11_var; break;
            case 14: val = (int) in12_var; break;
            case 15: val = (int) in13_var; break;
            case 16: val = (int) in14_var; break;
            case 17: val = (int) in15_var; break;
            default: return false;
            }
            return true;
        }
        public override bool GetInConValue(int valsel, ref float val)
        {
            switch (valsel)
            {
            case 0: val = (DigiStateIn & 1) != 0 ? 1 : 0; break;
            // Exact only while the interval stays within ±16777216, the range where float
            // represents every int.
            case 1: val = interval_ms_var; break;
            case 2: val = in0_var; break;
            case 3: val = in1_var; break;
            case 4: val = in2_var; break;
            case 5: val = in3_var; break;
            case 6: val = in4_var; break;
            case 7: val = in5_var; break;
            case 8: val = in6_var; break;
            case 9: val = in7_var; break;
            case 10: val = in8_var; break;
            case 11: val = in9_var; break;
            case 12: val = in10_var; break;
            case 13: val = in11_var; break;
            case 14: val = in12_var; break;
            case 15: val = in13_var; break;
            case 16: val = in14_var; break;
            case 17: val = in15_var; break;
            default: return false;
            }
            return true;
        }
        public override double GetInConValue(int valsel)
        {
            switch (valsel)
            {
            // Valsels outside 0 to 17 return 0, the same as a false or zero input.
            case 0: return (DigiStateIn & 1) == 0 ? 0 : 1;
            case 1: return interval_ms_var;
            case 2: return in0_var;
            case 3: return in1_var;
            case 4: return in2_var;
            case 5: return in3_var;
            case 6: return in4_var;
            case 7: return in5_var;
            case 8: return in6_var;
            case 9: return in7_var;
            case 10: return in8_var;
            case 11: return in9_var;
            case 12: return in10_var;
            case 13: return in11_var;
            case 14: return in12_var;
            case 15: return in13_var;
            case 16: return in14_var;
            case 17: return in15_var;
            default: return 0;
            }
        }
        #endregion get-Value-into-block

        #region set-Value-into-block


        /// <value>
        /// set-Value-into-block 
        /// 
        /// Metoden um Eingang des Programmierten Funktionsblocks einen Wert zuzuweisen. Für MSR-Berechnungen (blockchains via API) oder Tests im Simulator
        /// </value>
        public override void SetInConValue(int valsel, bool val)
        {
            switch (valsel)
            {
            // Clears or sets bit 0 only. The interval and inputs then take 1 or 0.
            case 0: if (val) DigiStateIn |= 1; else DigiStateIn &= 0xFFFE; break;
            // Goes through the public setter, so the value is also written to the device when one
            // is attached.
            case 1: interval_ms_var = val ? 1 : 0; break;
            case 2: in0_var = val ? 1 : 0; break;
            case 3: in1_var = val ? 1 : 0; break;
            case 4: in2_var = val ? 1 : 0; break;
            case 5: in3_var = val ? 1 : 0; break;
            case 6: in4_var = val ? 1 : 0; break;
            case 7: in5_var = val ? 1 : 0; break;
            case 8: in6_var = val ? 1 : 0; break;
            case 9: in7_var = val ? 1 : 0; break;
            case 10: in8_var = val ? 1 : 0; break;
            case 11: in9_var = val ? 1 : 0; break;
            case 12: in10_var = val ? 1 : 0; break;
            case 13: in11_var = val ? 1 : 0; break;
            case 14: in12_var = val ? 1 : 0; break;
            case 15: in13_var = val ? 1 : 0; break;
            case 16: in14_var = val ? 1 : 0; break;
            case 17: in15_var = val ? 1 : 0; break;
            }
        }


        /// <value>
        /// set-Value-into-block 
        /// 
        /// Metoden um Eingang des Programmierten Funktionsblocks einen Wert zuzuweisen. Für MSR-Berechnungen (blockchains via API) oder Tests im Simulator
        /// </value>
        public override void SetInConValue(int valsel, int val)
        {
            switch (valsel)
            {
            case 0: if (val != 0) DigiStateIn |= 1; else DigiStateIn &= 0xFFFE; break;
            case 1: interval_ms_var = val; break;
            case 2: in0_var = val; break;
            case 3: in1_var = val; break;
            case 4: in2_var = val; break;
            case 5: in3_var = val; break;
            case 6: in4_var = val; break;
            case 7: in5_var = val; break;
            case 8: in6_var = val; break;
            case 9: in7_var = val; break;
            case 10: in8_var = val; break;
            case 11: in9_var = val; break;
            case 12: in10_var = val; break;
            case 13: in11_var = val; break;
            case 14: in12_var = val; break;
            case 15: in13_var = val; break;
            case 16: in14_var = val; break;
            case 17: in15_var = val; break;
            }
        }


        /// <value>
        /// set-Value-into-block 
        /// 
        /// Metoden um Eingang des Programmierten Funktionsblocks einen Wert zuzuweisen. Für MSR-Berechnungen (blockchains via API) oder Tests im Simulator
        /// </value>
        public override void SetInConValue(int valsel, float val)
        {
            switch (valsel)
            {
            case 0: if (val != 0) DigiStateIn |= 1; else DigiStateIn &= 0xFFFE; break;
            // The cast truncates toward zero. For example, 99.9 ms becomes 99.
            case 1: interval_ms_var = (int) val; break;
            case 2: in0_var = (float) val; break;
            case 3: in1_var = (float) val; break;
            case 4: in2_var = (float) val; break;
            case 5: in3_var = (float) val; break;
            case 6: in4_var = (float) val; break;
            case 7: in5_var = (float) val; break;
            case 8: in6_var = (float) val; break;
            case 9: in7_var = (float) val; break;
            case 10: in8_var = (float) val; break;
            case 11: in9_var = (float) val; break;
            case 12: in10_var = (float) val; break;
            case 13: in11_var = (float) val; break;
            case 14: in12_var = (float) val; break;
            case 15: in13_var = (float) val; break;
            case 16: in14_var = (float) val; break;
            case 17: in15_var = (float) val; break;
            }
        }


        /// <value>
        /// set-Value-into-block 
        /// 
        /// Metoden um IO/Variabel des Eingangs des programmierten Funktionsblocks einen Wert zuzuweisen. Für MSR-Berechnungen (blockchains via API) oder Tests im Simulator
        /// </value>
        public override void WriteInValaue(int valsel)
        {
            // Waits at most one second for the data lock. If the lock stays busy, nothing is
            // written and the caller gets no signal.
            if (Monitor.TryEnter(DataUpdateLock, 1000))
            {
                try
                {
                    byte[] d = null;
                    int o = 0;
                    switch (valsel)
                    {
                    // The enable input is written as the whole DigiStateIn, at its own address
                    // offset from the base class.
                    case 0: d = BitConverter.GetBytes(DigiStateIn); o = DigiStateInAddrOffset; break;
                    case 1: d = BitConverter.GetBytes(interval_ms_var); o = interval_ms_var_memaddr; break;
                    case 2: d = BitConverter.GetBytes(in0_var); o = in0_var_memaddr; break;
                    case 3: d = BitConverter.GetBytes(in1_var); o = in1_var_memaddr; break;
                    case 4: d = BitConverter.GetBytes(in2_var); o = in2_var_memaddr; break;
                    case 5: d = BitConverter.GetBytes(in3_var); o = in3_var_memaddr; break;
                    case 6: d = BitConverter.GetBytes(in4_var); o = in4_var_memaddr; break;
                    case 7: d = BitConverter.GetBytes(in5_var); o = in5_var_memaddr; break;
                    case 8: d = BitConverter.GetBytes(in6_var); o = in6_var_memaddr; break;
                    case 9: d = BitConverter.GetBytes(in7_var); o = in7_var_memaddr; break;
                    case 10: d = BitConverter.GetBytes(in8_var); o = in8_var_memaddr; break;
                    case 11: d = BitConverter.GetBytes(in9_var); o = in9_var_memaddr; break;
                    case 12: d = BitConverter.GetBytes(in10_var); o = in10_var_memaddr; break;
                    case 13: d = BitConverter.GetBytes(in11_var); o = in11_var_memaddr; break;
                    case 14: d = BitConverter.GetBytes(in12_var); o = in12_var_memaddr; break;
                    case 15: d = BitConverter.GetBytes(in13_var); o = in13_var_memaddr; break;
                    case 16: d = BitConverter.GetBytes(in14_var); o = in14_var_memaddr; break;
                    case 17: d = BitConverter.GetBytes(in15_var); o = in15_var_memaddr; break;
                    }
                    // An unknown valsel leaves d null, so nothing is sent. The address follows the
                    // same rule as the setters: Id * 200 + offset.
                    if (d != null) Device.commands.umsr_BlockSetBlockConfig(((uint) Id * 200u + (uint) o), (uint) d.Length, d);
                }
                finally { Monitor.Exit(DataUpdateLock); }
            }
        }


        /// <value>
        /// Metoden um Ausgang des Programmierten Funktionsblocks einen Wert zuzuweisen. 
        /// </value>
        public override bool GetConValue(int valsel, ref bool val)
        {
            switch (valsel)
            {
            // Valsel 33 matches the ConID of Send_Cnt_OutConnection. Any non-zero count reads as
            // true.
            case 33: val = send_cnt_var != 0; return true;
            // Valsel 200 reports the block Status. A non-zero status reads as true.
            case 200: val = Status != 0; return true;
            }
            return false;
        }
        public override bool GetConValue(int valsel, ref int val)
        {
            switch (valsel)
            {
            case 33: val = send_cnt_var; return true;
            case 200: val = Status; return true;
            }
            return false;
        }
        public override bool GetConValue(int valsel, ref float val)
        {
            switch (valsel)
            {
            case 33: val = send_cnt_var; return true;
            case 200: val = Status; return true;
            }
            return false;
        }


        /// <value>
        /// Metode um den Verbindungs-Data-Typ dem Anwender und Programmier-Tool anzeigen zu können
        /// </value>
        public override BlockConnectionDataTyp GetOutConnectionDataTyp(int valsel)
        {
            switch (valsel)
            {
            // Output types must match GetConValue: 33 and 200 are ints, and anything else is No.
            case 33: return valleLia.Blocks.BlockConnectionDataTyp.int_type;
            case 200: return BlockConnectionDataTyp.int_type;
            }
            return BlockConnectionDataTyp.No;
        }


        /// <value>
        /// Metode um den Verbindungs-Data-Typ dem Anwender und Programmier-Tool anzeigen zu können
        /// </value>
        public override BlockConnectionDataTyp GetInConnectionDataTyp(int valsel)
        {
            switch (valsel)
            {
            // Input types must match the DataType of each connection and the valsel numbering in
            // GetInConValue.
            case 0: return valleLia.Blocks.BlockConnectionDataTyp.dig_type;
            case 1: return valleLia.Blocks.BlockConnectionDataTyp.int_type;
            case 2: return valleLia.Blocks.BlockConnectionDataTyp.float_type;
            case 3: return valleLia.Blocks.BlockConnectionDataTyp.float_type;
            case 4: return valleLia.Blocks.BlockConnectionDataTyp.float_type;
            case 5: return valleLia.Blocks.BlockConnectionDataTyp.float_type;
            case 6: return valleLia.Blocks.BlockConnectionDataTyp.float_type;
            case 7: return valleLia.Blocks.BlockConnectionDataTyp.float_type;
            case 8: return valleLia.Blocks.BlockConnectionDataTyp.float_type;
            case 9: return valleLia.Blocks.BlockConnectionDataTyp.float_type;
            case 10: return valleLia.Blocks.BlockConnectionDataTyp.float_type;
            case 11: return valleLia.Blocks.BlockConnectionDataTyp.float_type;
            case 12: return valleLia.Blocks.BlockConnectionDataTyp.float_type;
            case 13: return valleLia.Blocks.BlockConnectionDataTyp.float_type;
            case 14: return valleLia.Blocks.BlockConnectionDataTyp.float_type;
            case 15: return valleLia.Blocks.BlockConnectionDataTyp.float_type;
            case 16: return valleLia.Blocks.BlockConnectionDataTyp.float_type;
            case 17: return valleLia.Blocks.BlockConnectionDataTyp.float_type;
            }
            return BlockConnectionDataTyp.No;
        }
        #endregion set-Value-into-block
    }
    #endregion Init
}
