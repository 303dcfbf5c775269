using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using valleLia.Resources;
using valleLia.umsrSystem;
using TextResources = global::valleLia.Resources.API_Strings;

namespace valleLia.Blocks
{
    //**********************************************************************
    // GENERATED CODE. DO NOT EDIT!
    public class umsrBlock_I2C_Sensoren_Ioexpander9555b : umsrBlock
    {
        // init status codes in list order; 16 is the FUNCTION_UNAVAILABLE code of every block
        enum ei_i2c_sensoren__IOEXPANDER9555B__Status : byte { I2C_BUS_INIT_FAILED = 1, IO_DIRECTION_FAILED = 2, FUNCTION_UNAVAILABLE = 16 }
        private int _outcode_var;
        private int _incode_var;
        protected override string GetInitStatusDescription(byte code) => (ei_i2c_sensoren__IOEXPANDER9555B__Status)code switch
        {
            ei_i2c_sensoren__IOEXPANDER9555B__Status.I2C_BUS_INIT_FAILED => TextResources.BF_i2c_sensoren__IOEXPANDER9555B__Status_I2C_BUS_INIT_FAILED,
            ei_i2c_sensoren__IOEXPANDER9555B__Status.IO_DIRECTION_FAILED => TextResources.BF_i2c_sensoren__IOEXPANDER9555B__Status_IO_DIRECTION_FAILED,
            ei_i2c_sensoren__IOEXPANDER9555B__Status.FUNCTION_UNAVAILABLE => TextResources.BF_i2c_sensoren__IOEXPANDER9555B__Status_FUNCTION_UNAVAILABLE,
            _ => base.GetInitStatusDescription(code)
        };

        #region Connection Defines
        // data type of connection
        public umsrBlockConnection Out1_Connection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0", Desc = TextResources.BF_i2c_sensoren__IOEXPANDER9555B__din__OUT1_Desc,
            BindingVar = "DigiStateIn_Bit0", BindingConnectionVar = "Out1_Connection", InIndex = 0, IsIn = true, Label = "Out1",
            conection_mem_offset_addr = 89, var_mem_offset_addr = 60, ConID=0
        };
        // data type of connection
        public umsrBlockConnection Out2_Connection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0", Desc = TextResources.BF_i2c_sensoren__IOEXPANDER9555B__din__OUT2_Desc,
            BindingVar = "DigiStateIn_Bit1", BindingConnectionVar = "Out2_Connection", InIndex = 1, IsIn = true, Label = "Out2",
            conection_mem_offset_addr = 91, var_mem_offset_addr = 60, ConID=1
        };
        // data type of connection
        public umsrBlockConnection Out3_Connection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0", Desc = TextResources.BF_i2c_sensoren__IOEXPANDER9555B__din__OUT3_Desc,
            BindingVar = "DigiStateIn_Bit2", BindingConnectionVar = "Out3_Connection", InIndex = 2, IsIn = true, Label = "Out3",
            conection_mem_offset_addr = 93, var_mem_offset_addr = 60, ConID=2
        };
        // data type of connection
        public umsrBlockConnection Out4_Connection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0", Desc = TextResources.BF_i2c_sensoren__IOEXPANDER9555B__din__OUT4_Desc, ShowDiagramLine = false,
            BindingVar = "DigiStateIn_Bit3", BindingConnectionVar = "Out4_Connection", InIndex = 3, IsIn = true, Label = "Out4",
            conection_mem_offset_addr = 95, var_mem_offset_addr = 60, ConID=3
        };
        // data type of connection
        public umsrBlockConnection Out5_Connection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0", Desc = TextResources.BF_i2c_sensoren__IOEXPANDER9555B__din__OUT5_Desc, ShowDiagramLine = false,
            BindingVar = "DigiStateIn_Bit4", BindingConnectionVar = "Out5_Connection", InIndex = 4, IsIn = true, Label = "Out5",
            conection_mem_offset_addr = 97, var_mem_offset_addr = 60, ConID=4
        };
        // data type of connection
        public umsrBlockConnection Out6_Connection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0", Desc = TextResources.BF_i2c_sensoren__IOEXPANDER9555B__din__OUT6_Desc, ShowDiagramLine = false,
            BindingVar = "DigiStateIn_Bit5", BindingConnectionVar = "Out6_Connection", InIndex = 5, IsIn = true, Label = "Out6",
            conection_mem_offset_addr = 99, var_mem_offset_addr = 60, ConID=5
        };
        // data type of connection
        public umsrBlockConnection Out7_Connection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0", Desc = TextResources.BF_i2c_sensoren__IOEXPANDER9555B__din__OUT7_Desc, ShowDiagramLine = false,
            BindingVar = "DigiStateIn_Bit6", BindingConnectionVar = "Out7_Connection", InIndex = 6, IsIn = true, Label = "Out7",
            conection_mem_offset_addr = 101, var_mem_offset_addr = 60, ConID=6
        };
        // data type of connection
        public umsrBlockConnection Out8_Connection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0", Desc = TextResources.BF_i2c_sensoren__IOEXPANDER9555B__din__OUT8_Desc, ShowDiagramLine = false,
            BindingVar = "DigiStateIn_Bit7", BindingConnectionVar = "Out8_Connection", InIndex = 7, IsIn = true, Label = "Out8",
            conection_mem_offset_addr = 103, var_mem_offset_addr = 60, ConID=7
        };
        // data type of connection
        public umsrBlockConnection In1_OutConnection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0", Desc = TextResources.BF_i2c_sensoren__IOEXPANDER9555B__dout__IN1_Desc,
            BindingVar = "DigiStateOut_Bit0", BindingConnectionVar = "In1_OutConnection", InIndex = 0, IsIn = false, Label = "In1",
            var_mem_offset_addr = 60, ConID=0
        };
        // data type of connection
        public umsrBlockConnection NotIn1_Connection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0", Desc = "Inverted: "+TextResources.BF_i2c_sensoren__IOEXPANDER9555B__dout__IN1_Desc,ShowDiagramLine=false,IsNot=true,
            BindingVar = "DigiStateOut_Bit16", BindingConnectionVar = "NotIn1_OutConnection", CanInSet = true, InIndex = 16, IsIn = false, Label = "",
            var_mem_offset_addr = 60, ConID=16
        };
        // data type of connection
        public umsrBlockConnection In2_OutConnection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0", Desc = TextResources.BF_i2c_sensoren__IOEXPANDER9555B__dout__IN2_Desc,ShowDiagramLine=false,
            BindingVar = "DigiStateOut_Bit1", BindingConnectionVar = "In2_OutConnection", InIndex = 1, IsIn = false, Label = "In2",
            var_mem_offset_addr = 60, ConID=1
        };
        // data type of connection
        public umsrBlockConnection NotIn2_Connection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0", Desc = "Inverted: "+TextResources.BF_i2c_sensoren__IOEXPANDER9555B__dout__IN2_Desc,ShowDiagramLine=false,IsNot=true,
            BindingVar = "DigiStateOut_Bit17", BindingConnectionVar = "NotIn2_OutConnection", CanInSet = true, InIndex = 17, IsIn = false, Label = "",
            var_mem_offset_addr = 60, ConID=17
        };
        // data type of connection
        public umsrBlockConnection In3_OutConnection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0", Desc = TextResources.BF_i2c_sensoren__IOEXPANDER9555B__dout__IN3_Desc,ShowDiagramLine=false,
            BindingVar = "DigiStateOut_Bit2", BindingConnectionVar = "In3_OutConnection", InIndex = 2, IsIn = false, Label = "In3",
            var_mem_offset_addr = 60, ConID=2
        };
        // data type of connection
        public umsrBlockConnection NotIn3_Connection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0", Desc = "Inverted: "+TextResources.BF_i2c_sensoren__IOEXPANDER9555B__dout__IN3_Desc,ShowDiagramLine=false,IsNot=true,
            BindingVar = "DigiStateOut_Bit18", BindingConnectionVar = "NotIn3_OutConnection", CanInSet = true, InIndex = 18, IsIn = false, Label = "",
            var_mem_offset_addr = 60, ConID=18
        };
        // data type of connection
        public umsrBlockConnection In4_OutConnection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0", Desc = TextResources.BF_i2c_sensoren__IOEXPANDER9555B__dout__IN4_Desc,ShowDiagramLine=false,
            BindingVar = "DigiStateOut_Bit3", BindingConnectionVar = "In4_OutConnection", InIndex = 3, IsIn = false, Label = "In4",
            var_mem_offset_addr = 60, ConID=3
        };
        // data type of connection
        public umsrBlockConnection NotIn4_Connection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0", Desc = "Inverted: "+TextResources.BF_i2c_sensoren__IOEXPANDER9555B__dout__IN4_Desc,ShowDiagramLine=false,IsNot=true,
            BindingVar = "DigiStateOut_Bit19", BindingConnectionVar = "NotIn4_OutConnection", CanInSet = true, InIndex = 19, IsIn = false, Label = "",
            var_mem_offset_addr = 60, ConID=19
        };
        // data type of connection
        public umsrBlockConnection In5_OutConnection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0", Desc = TextResources.BF_i2c_sensoren__IOEXPANDER9555B__dout__IN5_Desc,ShowDiagramLine=false,
            BindingVar = "DigiStateOut_Bit4", BindingConnectionVar = "In5_OutConnection", InIndex = 4, IsIn = false, Label = "In5",
            var_mem_offset_addr = 60, ConID=4
        };
        // data type of connection
        public umsrBlockConnection NotIn5_Connection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0", Desc = "Inverted: "+TextResources.BF_i2c_sensoren__IOEXPANDER9555B__dout__IN5_Desc,ShowDiagramLine=false,IsNot=true,
            BindingVar = "DigiStateOut_Bit20", BindingConnectionVar = "NotIn5_OutConnection", CanInSet = true, InIndex = 20, IsIn = false, Label = "",
            var_mem_offset_addr = 60, ConID=20
        };
        // data type of connection
        public umsrBlockConnection In6_OutConnection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0", Desc = TextResources.BF_i2c_sensoren__IOEXPANDER9555B__dout__IN6_Desc,ShowDiagramLine=false,
            BindingVar = "DigiStateOut_Bit5", BindingConnectionVar = "In6_OutConnection", InIndex = 5, IsIn = false, Label = "In6",
            var_mem_offset_addr = 60, ConID=5
        };
        // data type of connection
        public umsrBlockConnection NotIn6_Connection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0", Desc = "Inverted: "+TextResources.BF_i2c_sensoren__IOEXPANDER9555B__dout__IN6_Desc,ShowDiagramLine=false,IsNot=true,
            BindingVar = "DigiStateOut_Bit21", BindingConnectionVar = "NotIn6_OutConnection", CanInSet = true, InIndex = 21, IsIn = false, Label = "",
            var_mem_offset_addr = 60, ConID=21
        };
        // data type of connection
        public umsrBlockConnection In7_OutConnection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0", Desc = TextResources.BF_i2c_sensoren__IOEXPANDER9555B__dout__IN7_Desc,ShowDiagramLine=false,
            BindingVar = "DigiStateOut_Bit6", BindingConnectionVar = "In7_OutConnection", InIndex = 6, IsIn = false, Label = "In7",
            var_mem_offset_addr = 60, ConID=6
        };
        // data type of connection
        public umsrBlockConnection NotIn7_Connection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0", Desc = "Inverted: "+TextResources.BF_i2c_sensoren__IOEXPANDER9555B__dout__IN7_Desc,ShowDiagramLine=false,IsNot=true,
            BindingVar = "DigiStateOut_Bit22", BindingConnectionVar = "NotIn7_OutConnection", CanInSet = true, InIndex = 22, IsIn = false, Label = "",
            var_mem_offset_addr = 60, ConID=22
        };
        // data type of connection
        public umsrBlockConnection In8_OutConnection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0", Desc = TextResources.BF_i2c_sensoren__IOEXPANDER9555B__dout__IN8_Desc,ShowDiagramLine=false,
            BindingVar = "DigiStateOut_Bit7", BindingConnectionVar = "In8_OutConnection", InIndex = 7, IsIn = false, Label = "In8",
            var_mem_offset_addr = 60, ConID=7
        };
        // data type of connection
        public umsrBlockConnection NotIn8_Connection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0", Desc = "Inverted: "+TextResources.BF_i2c_sensoren__IOEXPANDER9555B__dout__IN8_Desc,ShowDiagramLine=false,IsNot=true,
            BindingVar = "DigiStateOut_Bit23", BindingConnectionVar = "NotIn8_OutConnection", CanInSet = true, InIndex = 23, IsIn = false, Label = "",
            var_mem_offset_addr = 60, ConID=23
        };
        // data type of connection
        public umsrBlockConnection Outcode_OutConnection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.int_type,
            DefaultValue = "0", BindingConnectionVar = "Outcode_OutConnection", Desc = TextResources.BF_i2c_sensoren__IOEXPANDER9555B__nout__OUTCODE__Desc,
            BindingVar = "outcode_var", InIndex = 35, IsIn = true, Label = "OutCode",
            var_mem_offset_addr = 80, ConID=35
        };
        // data type of connection
        public umsrBlockConnection Incode_OutConnection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.int_type,
            DefaultValue = "0", BindingConnectionVar = "Incode_OutConnection", Desc = TextResources.BF_i2c_sensoren__IOEXPANDER9555B__nout__INCODE__Desc,ShowDiagramLine=false,
            BindingVar = "incode_var", InIndex = 36, IsIn = true, Label = "InCode",
            var_mem_offset_addr = 84, ConID=36
        };
        // -----------------------------------------------------------------------------
        // Intern Variables
        public umsrInternVarDesc Addr_InternVarDesc { get; set; } = new umsrInternVarDesc  // int8
        {
            DataType = BlockConnectionDataTyp.int8_type,
            DefaultValue = "32", BindingConnectionVar = "Addr_InternVarDesc", 
            Desc = TextResources.BF_i2c_sensoren__IOEXPANDER9555B__setting__ADDR__Desc, 
            BindingVar = "addr_var", CanEdit = true, Label = "Addr"
        };
        // -----------------------------------------------------------------------------

        #endregion // Connection Defines

        #region Memory addresses of block variables
        public int outcode_var_memaddr = 80; //!< Byte Address of outcode_var in Block-Memory
        public int incode_var_memaddr = 84; //!< Byte Address of incode_var in Block-Memory
        public int addr_var_memaddr = 88; //!< Byte Address of addr_var in Block-Memory
        #endregion // Memory addresses of block variables

        #region Default Variable values
        private sbyte _addr_var=32; //!< default address of ioexpander  
        #endregion // Default Variable values
        /// <summary>
        /// Create an instance of block io block i2c_sensoren_ioexpander9555b
        /// </summary>
        /// <param name="dev">reference to device block is attatched to</param>
        public umsrBlock_I2C_Sensoren_Ioexpander9555b(umsrDevice dev) : base(dev) => SetDefaults();
        /// <summary>
        /// Create an Instance of block io block i2c_sensoren_ioexpander9555b
        /// </summary>
        /// <param name="dev">reference to umsrdevice block is attached to</param>
        /// <param name="id">block id (ordinal numer of block)</param>
        /// <param name="ExtCode">external initialisation information, e.g. line index of board config</param>
        public umsrBlock_I2C_Sensoren_Ioexpander9555b(umsrDevice dev, byte id, int ExtCode = 0) : base(dev)
        {
            Id=id;
            SetDefaults();
            MetaInfo.ExtCode=ExtCode;
            InitByExtCode();
        }
        /// <summary>
        /// Create an Instance of block io block i2c_sensoren_ioexpander9555b
        /// </summary>
        /// <param name="dev">reference to umsrdevice block is attached to</param>
        /// <param name="id">block id (ordinal numer of block)</param>
        /// <param name="ba">byte array containig block configuration</param>
        public umsrBlock_I2C_Sensoren_Ioexpander9555b(umsrDevice dev, byte id, byte[] ba) : base(dev)
        {
            Id=id;
            SetDefaults();  // sets also connections list
            BlockInit(id, ba);
            InitByExtCode();
        }
        /// <summary>
        /// Set internal default values
        /// </summary>
        public override void SetDefaults()
        {
            DataLength = 29;
            BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_I2C_SENSOREN;
            BlockName = TextResources.BFGroup__i2c_sensoren__Name;
            BlockLabel= "I2C";
            BlockDesc = TextResources.BFGroup__i2c_sensoren__Desc;
            FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_I2C_SENSOREN_IOEXPANDER9555B;
            Name = TextResources.BF_i2c_sensoren__IOEXPANDER9555B__Name;
            Desc = TextResources.BF_i2c_sensoren__IOEXPANDER9555B__Desc;
            Label = "IOExB";
            SymbolFile = "block_image2/inou8.png";
            SymbolFileOrg = "block_image2/inou8.png";
            ValueVataTyp = 0;
            IsRealIO=true;
            // MetaInfo
            MetaInfo.Format = 3; MetaInfo.Name = TextResources.BF_i2c_sensoren__IOEXPANDER9555B__DefaultName; MetaInfo.PosX = 0; MetaInfo.PosY = 0;
            MetaInfo.ImgAlt = 0; MetaInfo.SizeY = 100; MetaInfo.Unit = ""; MetaInfo.Setting = 65535;
            // Parameter
            Param = 0; ParamBitField?.AllPropertychanged();
            // Variables
            DigiStateIn = 0;
            DigiStateIn = 0;
            outcode_var = 0; incode_var = 0; addr_var = 32;
            InitConnektionLists();
            InitByExtCode();
        }
        /// <summary>
        /// Initialize block by initialization byte stream
        /// </summary>
        /// <param name="id">Block ID (Index in block list)</param>
        /// <param name="ba">byte array, raw block data</param>
        /// <param name="pos">index pointing to data after block header content (valid after exit!)</param>
        public override void InitBlockDetails(byte id, byte[] ba, ref int pos)
        {
            _outcode_var=BitConverter.ToInt32(ba, pos); pos+=4;
            _incode_var=BitConverter.ToInt32(ba, pos); pos+=4;
            _addr_var=(sbyte)ba[pos]; pos+=1;
            Out1_Connection.BlockId=(byte)ba[pos]; pos+=1; Out1_Connection.ValSel=(byte)ba[pos]; pos+=1;
            Out2_Connection.BlockId=(byte)ba[pos]; pos+=1; Out2_Connection.ValSel=(byte)ba[pos]; pos+=1;
            Out3_Connection.BlockId=(byte)ba[pos]; pos+=1; Out3_Connection.ValSel=(byte)ba[pos]; pos+=1;
            Out4_Connection.BlockId=(byte)ba[pos]; pos+=1; Out4_Connection.ValSel=(byte)ba[pos]; pos+=1;
            Out5_Connection.BlockId=(byte)ba[pos]; pos+=1; Out5_Connection.ValSel=(byte)ba[pos]; pos+=1;
            Out6_Connection.BlockId=(byte)ba[pos]; pos+=1; Out6_Connection.ValSel=(byte)ba[pos]; pos+=1;
            Out7_Connection.BlockId=(byte)ba[pos]; pos+=1; Out7_Connection.ValSel=(byte)ba[pos]; pos+=1;
            Out8_Connection.BlockId=(byte)ba[pos]; pos+=1; Out8_Connection.ValSel=(byte)ba[pos]; pos+=1;
        }
        /// <summary>
        /// Update Block Variables
        /// </summary>
        /// <param name="ba">source byte array with current block data</param>
        /// <param name="pos">position in array pointing to block data</param>
        public override void BlockDataDetailsUpdate(byte[] ba, ref int pos)
        {
            int tmp0=0;
            sbyte tmp1=0;
            tmp0=BitConverter.ToInt32(ba, pos); pos+=4; if(_outcode_var!=tmp0) { _outcode_var=tmp0; OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs(nameof(outcode_var))); }
            tmp0=BitConverter.ToInt32(ba, pos); pos+=4; if(_incode_var!=tmp0) { _incode_var=tmp0; OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs(nameof(incode_var))); }
            tmp1=(sbyte)ba[pos]; pos+=1; if(_addr_var!=tmp1) { _addr_var=tmp1; OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs(nameof(addr_var))); }
        }
        /// <summary>
        /// Get current block configuration in byte array 
        /// </summary>
        /// <param name="id">block index (Block position in list of all blocks)</param>
        /// <param name="ba">byte array, where the bc config is copied to</param>
        /// <param name="pos">position in ba[] (valid after exit!)</param>
        public override void GetBlockDetails(byte id, byte[] ba, ref int pos)
        {
            byte[] f = BitConverter.GetBytes(outcode_var); System.Buffer.BlockCopy(f, 0, ba, pos, f.Length); pos+=4;
            f= BitConverter.GetBytes(incode_var); System.Buffer.BlockCopy(f,0,ba,pos,f.Length); pos+=4;
            ba[pos]=(byte)addr_var; pos+=1;
            ba[pos]=Out1_Connection.BlockId; pos+=1; ba[pos]=Out1_Connection.ValSel; pos+=1;
            ba[pos]=Out2_Connection.BlockId; pos+=1; ba[pos]=Out2_Connection.ValSel; pos+=1;
            ba[pos]=Out3_Connection.BlockId; pos+=1; ba[pos]=Out3_Connection.ValSel; pos+=1;
            ba[pos]=Out4_Connection.BlockId; pos+=1; ba[pos]=Out4_Connection.ValSel; pos+=1;
            ba[pos]=Out5_Connection.BlockId; pos+=1; ba[pos]=Out5_Connection.ValSel; pos+=1;
            ba[pos]=Out6_Connection.BlockId; pos+=1; ba[pos]=Out6_Connection.ValSel; pos+=1;
            ba[pos]=Out7_Connection.BlockId; pos+=1; ba[pos]=Out7_Connection.ValSel; pos+=1;
            ba[pos]=Out8_Connection.BlockId; pos+=1; ba[pos]=Out8_Connection.ValSel; pos+=1;
        }
        /// <summary>Getter for single connection of variable digin_Out1</summary>
        public bool digin_Out1 { get => ((DigiStateIn & 0x1)!=0); set { bool prev = ((DigiStateIn & 0x1)!=0); if(value!=prev) { if(value) { DigiStateIn |= 0x1; } else { DigiStateIn &= 0xFFFE; } OnPropertyChanged(@"digin_Out1"); } } }
        /// <summary>Getter for single connection of variable digin_Out2</summary>
        public bool digin_Out2 { get => ((DigiStateIn & 0x2)!=0); set { bool prev = ((DigiStateIn & 0x2)!=0); if(value!=prev) { if(value) { DigiStateIn |= 0x2; } else { DigiStateIn &= 0xFFFD; } OnPropertyChanged(@"digin_Out2"); } } }
        /// <summary>Getter for single connection of variable digin_Out3</summary>
        public bool digin_Out3 { get => ((DigiStateIn & 0x4)!=0); set { bool prev = ((DigiStateIn & 0x4)!=0); if(value!=prev) { if(value) { DigiStateIn |= 0x4; } else { DigiStateIn &= 0xFFFB; } OnPropertyChanged(@"digin_Out3"); } } }
        /// <summary>Getter for single connection of variable digin_Out4</summary>
        public bool digin_Out4 { get => ((DigiStateIn & 0x8)!=0); set { bool prev = ((DigiStateIn & 0x8)!=0); if(value!=prev) { if(value) { DigiStateIn |= 0x8; } else { DigiStateIn &= 0xFFF7; } OnPropertyChanged(@"digin_Out4"); } } }
        /// <summary>Getter for single connection of variable digin_Out5</summary>
        public bool digin_Out5 { get => ((DigiStateIn & 0x10)!=0); set { bool prev = ((DigiStateIn & 0x10)!=0); if(value!=prev) { if(value) { DigiStateIn |= 0x10; } else { DigiStateIn &= 0xFFEF; } OnPropertyChanged(@"digin_Out5"); } } }
        /// <summary>Getter for single connection of variable digin_Out6</summary>
        public bool digin_Out6 { get => ((DigiStateIn & 0x20)!=0); set { bool prev = ((DigiStateIn & 0x20)!=0); if(value!=prev) { if(value) { DigiStateIn |= 0x20; } else { DigiStateIn &= 0xFFDF; } OnPropertyChanged(@"digin_Out6"); } } }
        /// <summary>Getter for single connection of variable digin_Out7</summary>
        public bool digin_Out7 { get => ((DigiStateIn & 0x40)!=0); set { bool prev = ((DigiStateIn & 0x40)!=0); if(value!=prev) { if(value) { DigiStateIn |= 0x40; } else { DigiStateIn &= 0xFFBF; } OnPropertyChanged(@"digin_Out7"); } } }
        /// <summary>Getter for single connection of variable digin_Out8</summary>
        public bool digin_Out8 { get => ((DigiStateIn & 0x80)!=0); set { bool prev = ((DigiStateIn & 0x80)!=0); if(value!=prev) { if(value) { DigiStateIn |= 0x80; } else { DigiStateIn &= 0xFF7F; } OnPropertyChanged(@"digin_Out8"); } } }
        /// <summary>Getter for single connection of variable digout_In1</summary>
        public bool digout_In1 { get => ((DigiStateOut & 0x1)!=0); }
        /// <summary>Getter for single connection of variable digout_In2</summary>
        public bool digout_In2 { get => ((DigiStateOut & 0x2)!=0); }
        /// <summary>Getter for single connection of variable digout_In3</summary>
        public bool digout_In3 { get => ((DigiStateOut & 0x4)!=0); }
        /// <summary>Getter for single connection of variable digout_In4</summary>
        public bool digout_In4 { get => ((DigiStateOut & 0x8)!=0); }
        /// <summary>Getter for single connection of variable digout_In5</summary>
        public bool digout_In5 { get => ((DigiStateOut & 0x10)!=0); }
        /// <summary>Getter for single connection of variable digout_In6</summary>
        public bool digout_In6 { get => ((DigiStateOut & 0x20)!=0); }
        /// <summary>Getter for single connection of variable digout_In7</summary>
        public bool digout_In7 { get => ((DigiStateOut & 0x40)!=0); }
        /// <summary>Getter for single connection of variable digout_In8</summary>
        public bool digout_In8 { get => ((DigiStateOut & 0x80)!=0); }
        /// <summary>
        /// Getter for out-connection variable outcode_var
        /// </summary>
        public int outcode_var { get=>_outcode_var; set {
                if(_outcode_var==value)
                    return;
                if(Device!=null&&Device.commands!=null)
                    Device.commands.umsr_BlockSetBlockConfig((uint)(Id*200u+(uint)80), (uint)4, BitConverter.GetBytes((int)value));
                _outcode_var=value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs(nameof(outcode_var)));
            } 
        }
        /// <summary>
        /// Getter for out-connection variable incode_var
        /// </summary>
        public int incode_var { get=>_incode_var; set {
                if(_incode_var==value)
                    return;
                if(Device!=null&&Device.commands!=null)
                    Device.commands.umsr_BlockSetBlockConfig((uint)(Id*200u+(uint)84), (uint)4, BitConverter.GetBytes((int)value));
                _incode_var=value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs(nameof(incode_var)));
            } 
        }
        /// <summary>
        /// Getter for variable addr_var
        /// </summary>
        public sbyte addr_var { get=>_addr_var; set {
                if(_addr_var==value)
                    return;
                if(Device!=null&&Device.commands!=null)
                    Device.commands.umsr_BlockSetBlockConfig((uint)(Id*200u+(uint)88), (uint)1, BitConverter.GetBytes((short)value));
                _addr_var=value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs(nameof(addr_var)));
            } 
        }
        /// <summary>
        /// Initialize of all connection list elements
        /// </summary>
        public void InitConnektionLists()
        {
            List<umsrBlockConnection> InCons = new List<umsrBlockConnection>();
            List<umsrBlockConnection> OutCons = new List<umsrBlockConnection>();
            List<umsrInternVarDesc> _InternVariables = new List<umsrInternVarDesc>();
            Out1_Connection.BlockId=255; Out1_Connection.ValSel=0; InCons.Add(Out1_Connection);
            Out2_Connection.BlockId=255; Out2_Connection.ValSel=0; InCons.Add(Out2_Connection);
            Out3_Connection.BlockId=255; Out3_Connection.ValSel=0; InCons.Add(Out3_Connection);
            Out4_Connection.BlockId=255; Out4_Connection.ValSel=0; InCons.Add(Out4_Connection);
            Out5_Connection.BlockId=255; Out5_Connection.ValSel=0; InCons.Add(Out5_Connection);
            Out6_Connection.BlockId=255; Out6_Connection.ValSel=0; InCons.Add(Out6_Connection);
            Out7_Connection.BlockId=255; Out7_Connection.ValSel=0; InCons.Add(Out7_Connection);
            Out8_Connection.BlockId=255; Out8_Connection.ValSel=0; InCons.Add(Out8_Connection);
            OutCons.Add(In1_OutConnection);
            OutCons.Add(NotIn1_Connection);
            OutCons.Add(In2_OutConnection);
            OutCons.Add(NotIn2_Connection);
            OutCons.Add(In3_OutConnection);
            OutCons.Add(NotIn3_Connection);
            OutCons.Add(In4_OutConnection);
            OutCons.Add(NotIn4_Connection);
            OutCons.Add(In5_OutConnection);
            OutCons.Add(NotIn5_Connection);
            OutCons.Add(In6_OutConnection);
            OutCons.Add(NotIn6_Connection);
            OutCons.Add(In7_OutConnection);
            OutCons.Add(NotIn7_Connection);
            OutCons.Add(In8_OutConnection);
            OutCons.Add(NotIn8_Connection);
            OutCons.Add(Outcode_OutConnection);
            OutCons.Add(Incode_OutConnection);
            _InternVariables.Add(Addr_InternVarDesc);
            NumericOutConnectionCount=((System.Collections.Generic.IEnumerable<umsrBlockConnection>)OutCons.Where(b=>b.DataType!=BlockConnectionDataTyp.dig_type)).Count();
            NumericInConnectionCout=((System.Collections.Generic.IEnumerable<umsrBlockConnection>)InCons.Where(b=>b.DataType!=BlockConnectionDataTyp.dig_type)).Count();
            DigitalOutConnectionCount=((System.Collections.Generic.IEnumerable<umsrBlockConnection>)OutCons.Where(b=>b.DataType==BlockConnectionDataTyp.dig_type)).Count();
            DigitalInConnectionCount=((System.Collections.Generic.IEnumerable<umsrBlockConnection>)InCons.Where(b=>b.DataType==BlockConnectionDataTyp.dig_type)).Count();
            foreach(umsrBlockConnection bc in InCons) {
                bc.parentblock=this;
            }
            foreach(umsrBlockConnection bc in OutCons) {
                bc.parentblock=this;
            }
            InConnectionList=InCons.ToArray();
            OutConnectionList=OutCons.ToArray();
            InternVariableList=_InternVariables.ToArray();
        }
        /// <summary>
        /// Get boolean value of digital input connection
        /// </summary>
        /// <param name="valsel">Connection channel selector ID</param>
        /// <param name="val">value of input channel (out)</param>
        /// <returns>true if value was retrieved</returns>
        public override bool GetInConValue(int valsel, ref bool val)
        {
            switch(valsel) {
                case 0: val=((DigiStateIn&0x1)!=0); return true;
                case 1: val=((DigiStateIn&0x2)!=0); return true;
                case 2: val=((DigiStateIn&0x4)!=0); return true;
                case 3: val=((DigiStateIn&0x8)!=0); return true;
                case 4: val=((DigiStateIn&0x10)!=0); return true;
                case 5: val=((DigiStateIn&0x20)!=0); return true;
                case 6: val=((DigiStateIn&0x40)!=0); return true;
                case 7: val=((DigiStateIn&0x80)!=0); return true;
                default: return false;
            }
         }
        /// <summary>
        /// Get int value of digital input connection
        /// </summary>
        /// <param name="valsel">Connection channel selector ID</param>
        /// <param name="val">value of input channel (out)</param>
        /// <returns>true if value was retrieved</returns>
        public override bool GetInConValue(int valsel, ref int val)
        {
            switch(valsel) {
                case 0: val=((DigiStateIn&0x1)!=0)?1:0; return true;
                case 1: val=((DigiStateIn&0x2)!=0)?1:0; return true;
                case 2: val=((DigiStateIn&0x4)!=0)?1:0; return true;
                case 3: val=((DigiStateIn&0x8)!=0)?1:0; return true;
                case 4: val=((DigiStateIn&0x10)!=0)?1:0; return true;
                case 5: val=((DigiStateIn&0x20)!=0)?1:0; return true;
                case 6: val=((DigiStateIn&0x40)!=0)?1:0; return true;
                case 7: val=((DigiStateIn&0x80)!=0)?1:0; return true;
                default: return false;
            }
         }
        /// <summary>
        /// Get float value of digital input connection
        /// </summary>
        /// <param name="valsel">Connection channel selector ID</param>
        /// <param name="val">value of input channel (out)</param>
        /// <returns>true if value was retrieved</returns>
        public override bool GetInConValue(int valsel, ref float val)
        {
            switch(valsel) {
                case 0: val=((DigiStateIn&0x1)!=0)?1f:0f; return true;
                case 1: val=((DigiStateIn&0x2)!=0)?1f:0f; return true;
                case 2: val=((DigiStateIn&0x4)!=0)?1f:0f; return true;
                case 3: val=((DigiStateIn&0x8)!=0)?1f:0f; return true;
                case 4: val=((DigiStateIn&0x10)!=0)?1f:0f; return true;
                case 5: val=((DigiStateIn&0x20)!=0)?1f:0f; return true;
                case 6: val=((DigiStateIn&0x40)!=0)?1f:0f; return true;
                case 7: val=((DigiStateIn&0x80)!=0)?1f:0f; return true;
                default: return false;
            }
         }
        public override double GetInConValue(int valsel)
        {
            switch(valsel) {
                case 0: return (DigiStateIn&1)==0?0:1;
                case 1: return (DigiStateIn&2)==0?0:1;
                case 2: return (DigiStateIn&4)==0?0:1;
                case 3: return (DigiStateIn&8)==0?0:1;
                case 4: return (DigiStateIn&16)==0?0:1;
                case 5: return (DigiStateIn&32)==0?0:1;
                case 6: return (DigiStateIn&64)==0?0:1;
                case 7: return (DigiStateIn&128)==0?0:1;
                default: return 0;
            }
        }
        /// <summary>
        /// Setter for connection valsel value to be put in externally 
        /// </summary>
        /// <param name="valsel">valsel the connection port identifier</param>
        /// <param name="val">val new value to be put in</param>
        public override void SetInConValue(int valsel, bool val)
        {
            switch(valsel) {
                case 0: if(val) { DigiStateIn|=0x1; } else { DigiStateIn&=0xFFFE; } break;
                case 1: if(val) { DigiStateIn|=0x2; } else { DigiStateIn&=0xFFFD; } break;
                case 2: if(val) { DigiStateIn|=0x4; } else { DigiStateIn&=0xFFFB; } break;
                case 3: if(val) { DigiStateIn|=0x8; } else { DigiStateIn&=0xFFF7; } break;
                case 4: if(val) { DigiStateIn|=0x10; } else { DigiStateIn&=0xFFEF; } break;
                case 5: if(val) { DigiStateIn|=0x20; } else { DigiStateIn&=0xFFDF; } break;
                case 6: if(val) { DigiStateIn|=0x40; } else { DigiStateIn&=0xFFBF; } break;
                case 7: if(val) { DigiStateIn|=0x80; } else { DigiStateIn&=0xFF7F; } break;
            }
        }
        /// <summary>
        /// Setter for connection valsel value to be put in externally 
        /// </summary>
        /// <param name="valsel">valsel the connection port identifier</param>
        /// <param name="val">val new value to be put in</param>
        public override void SetInConValue(int valsel, int val)
        {
            switch(valsel) {
                case 0: if(val!=0) { DigiStateIn|=0x1; } else { DigiStateIn&=0xFFFE; } break;
                case 1: if(val!=0) { DigiStateIn|=0x2; } else { DigiStateIn&=0xFFFD; } break;
                case 2: if(val!=0) { DigiStateIn|=0x4; } else { DigiStateIn&=0xFFFB; } break;
                case 3: if(val!=0) { DigiStateIn|=0x8; } else { DigiStateIn&=0xFFF7; } break;
                case 4: if(val!=0) { DigiStateIn|=0x10; } else { DigiStateIn&=0xFFEF; } break;
                case 5: if(val!=0) { DigiStateIn|=0x20; } else { DigiStateIn&=0xFFDF; } break;
                case 6: if(val!=0) { DigiStateIn|=0x40; } else { DigiStateIn&=0xFFBF; } break;
                case 7: if(val!=0) { DigiStateIn|=0x80; } else { DigiStateIn&=0xFF7F; } break;
            }
        }
        /// <summary>
        /// Setter for connection valsel value to be put in externally 
        /// </summary>
        /// <param name="valsel">valsel the connection port identifier</param>
        /// <param name="val">val new value to be put in</param>
        public override void SetInConValue(int valsel, float val)
        {
            switch(valsel) {
                case 0: if(val!=0.0f) { DigiStateIn|=0x1; } else { DigiStateIn&=0xFFFE; } break;
                case 1: if(val!=0.0f) { DigiStateIn|=0x2; } else { DigiStateIn&=0xFFFD; } break;
                case 2: if(val!=0.0f) { DigiStateIn|=0x4; } else { DigiStateIn&=0xFFFB; } break;
                case 3: if(val!=0.0f) { DigiStateIn|=0x8; } else { DigiStateIn&=0xFFF7; } break;
                case 4: if(val!=0.0f) { DigiStateIn|=0x10; } else { DigiStateIn&=0xFFEF; } break;
                case 5: if(val!=0.0f) { DigiStateIn|=0x20; } else { DigiStateIn&=0xFFDF; } break;
                case 6: if(val!=0.0f) { DigiStateIn|=0x40; } else { DigiStateIn&=0xFFBF; } break;
                case 7: if(val!=0.0f) { DigiStateIn|=0x80; } else { DigiStateIn&=0xFF7F; } break;
            }
        }
        /// <summary>
        /// Write connection value back to device 
        /// </summary>
        /// <param name="valsel">valsel the connection port identifier</param>
        public override void WriteInValaue(int valsel)
        {
            if(!System.Threading.Monitor.TryEnter(DataUpdateLock, 1000))
                return;
            try {
                byte[] f = null; int l=0;
                switch(valsel) {
                    case 0: f=BitConverter.GetBytes(DigiStateIn); l=DigiStateInAddrOffset; break;
                    case 1: f=BitConverter.GetBytes(DigiStateIn); l=DigiStateInAddrOffset; break;
                    case 2: f=BitConverter.GetBytes(DigiStateIn); l=DigiStateInAddrOffset; break;
                    case 3: f=BitConverter.GetBytes(DigiStateIn); l=DigiStateInAddrOffset; break;
                    case 4: f=BitConverter.GetBytes(DigiStateIn); l=DigiStateInAddrOffset; break;
                    case 5: f=BitConverter.GetBytes(DigiStateIn); l=DigiStateInAddrOffset; break;
                    case 6: f=BitConverter.GetBytes(DigiStateIn); l=DigiStateInAddrOffset; break;
                    case 7: f=BitConverter.GetBytes(DigiStateIn); l=DigiStateInAddrOffset; break;
                }
                if(f!=null) {
                    Device.commands.umsr_BlockSetBlockConfig((uint)(Id*200u+(uint)l), (uint)f.Length, f);
                }
            } finally { System.Threading.Monitor.Exit(DataUpdateLock); }
        }
        /// <summary>
        /// Get boolean Value of ouput-connection
        /// </summary>
        /// <param name="valsel">connection channel ID variable</param>
        /// <param name="val">Value of out-connection</param>
        /// <returns>true, if successfull</returns>
        public override bool GetConValue(int valsel, ref bool val)
        {
            switch(valsel) {
                case 200: val=this.Status!=0; return true;
                case 0: val=((DigiStateOut&0x1)!=0); return true;
                case 16: val=((DigiStateOut&0x1)==0); return true;
                case 1: val=((DigiStateOut&0x2)!=0); return true;
                case 17: val=((DigiStateOut&0x2)==0); return true;
                case 2: val=((DigiStateOut&0x4)!=0); return true;
                case 18: val=((DigiStateOut&0x4)==0); return true;
                case 3: val=((DigiStateOut&0x8)!=0); return true;
                case 19: val=((DigiStateOut&0x8)==0); return true;
                case 4: val=((DigiStateOut&0x10)!=0); return true;
                case 20: val=((DigiStateOut&0x10)==0); return true;
                case 5: val=((DigiStateOut&0x20)!=0); return true;
                case 21: val=((DigiStateOut&0x20)==0); return true;
                case 6: val=((DigiStateOut&0x40)!=0); return true;
                case 22: val=((DigiStateOut&0x40)==0); return true;
                case 7: val=((DigiStateOut&0x80)!=0); return true;
                case 23: val=((DigiStateOut&0x80)==0); return true;
                case 35: val=this.outcode_var!=0; return true;
                case 36: val=this.incode_var!=0; return true;
                default: return false;
            }
         }
        /// <summary>
        /// Get Int Value of ouput-connection
        /// </summary>
        /// <param name="valsel">connection channel ID variable</param>
        /// <param name="val">Value of out-connection</param>
        /// <returns>true, if successfull</returns>
        public override bool GetConValue(int valsel, ref int val)
        {
            switch(valsel) {
                case 200: val=this.Status; return true;
                case 0: val=((DigiStateOut&0x1)!=0)?1:0; return true;
                case 16: val=((DigiStateOut&0x1)==0)?1:0; return true;
                case 1: val=((DigiStateOut&0x2)!=0)?1:0; return true;
                case 17: val=((DigiStateOut&0x2)==0)?1:0; return true;
                case 2: val=((DigiStateOut&0x4)!=0)?1:0; return true;
                case 18: val=((DigiStateOut&0x4)==0)?1:0; return true;
                case 3: val=((DigiStateOut&0x8)!=0)?1:0; return true;
                case 19: val=((DigiStateOut&0x8)==0)?1:0; return true;
                case 4: val=((DigiStateOut&0x10)!=0)?1:0; return true;
                case 20: val=((DigiStateOut&0x10)==0)?1:0; return true;
                case 5: val=((DigiStateOut&0x20)!=0)?1:0; return true;
                case 21: val=((DigiStateOut&0x20)==0)?1:0; return true;
                case 6: val=((DigiStateOut&0x40)!=0)?1:0; return true;
                case 22: val=((DigiStateOut&0x40)==0)?1:0; return true;
                case 7: val=((DigiStateOut&0x80)!=0)?1:0; return true;
                case 23: val=((DigiStateOut&0x80)==0)?1:0; return true;
                case 35: val=this.outcode_var; return true;
                case 36: val=this.incode_var; return true;
                default: return false;
            }
         }
        /// <summary>
        /// Get Float Value of ouput-connection
        /// </summary>
        /// <param name="valsel">connection channel ID variable</param>
        /// <param name="val">Value of out-connection</param>
        /// <returns>true, if successfull</returns>
        public override bool GetConValue(int valsel, ref float val)
        {
            switch(valsel) {
                case 200: val=this.Status; return true;
                case 0: val=((DigiStateOut&0x1)!=0)?1f:0f; return true;
                case 16: val=((DigiStateOut&0x1)!=0)?0f:1f; return true;
                case 1: val=((DigiStateOut&0x2)!=0)?1f:0f; return true;
                case 17: val=((DigiStateOut&0x2)!=0)?0f:1f; return true;
                case 2: val=((DigiStateOut&0x4)!=0)?1f:0f; return true;
                case 18: val=((DigiStateOut&0x4)!=0)?0f:1f; return true;
                case 3: val=((DigiStateOut&0x8)!=0)?1f:0f; return true;
                case 19: val=((DigiStateOut&0x8)!=0)?0f:1f; return true;
                case 4: val=((DigiStateOut&0x10)!=0)?1f:0f; return true;
                case 20: val=((DigiStateOut&0x10)!=0)?0f:1f; return true;
                case 5: val=((DigiStateOut&0x20)!=0)?1f:0f; return true;
                case 21: val=((DigiStateOut&0x20)!=0)?0f:1f; return true;
                case 6: val=((DigiStateOut&0x40)!=0)?1f:0f; return true;
                case 22: val=((DigiStateOut&0x40)!=0)?0f:1f; return true;
                case 7: val=((DigiStateOut&0x80)!=0)?1f:0f; return true;
                case 23: val=((DigiStateOut&0x80)!=0)?0f:1f; return true;
                case 35: val=this.outcode_var; return true;
                case 36: val=this.incode_var; return true;
                default: return false;
            }
         }
        /// <summary>
        /// Get out-connection-channel data type
        /// </summary>
        /// <param name="valsel">out-connection-channel-index</param>
        /// <returns>associated data type</returns>
        public override BlockConnectionDataTyp GetOutConnectionDataTyp(int valsel)
        {
            switch(valsel) {
                case 200: return BlockConnectionDataTyp.int_type;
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
                case 5: return BlockConnectionDataTyp.dig_type;
                case 21: return BlockConnectionDataTyp.dig_type;
                case 6: return BlockConnectionDataTyp.dig_type;
                case 22: return BlockConnectionDataTyp.dig_type;
                case 7: return BlockConnectionDataTyp.dig_type;
                case 23: return BlockConnectionDataTyp.dig_type;
                case 35: return BlockConnectionDataTyp.int_type;
                case 36: return BlockConnectionDataTyp.int_type;
                default: return BlockConnectionDataTyp.No;
            }
        }
        /// <summary>
        /// Get  in-connection-channel data type
        /// </summary>
        /// <param name="valsel">in-connection-channel-index</param>
        /// <returns>associated data type</returns>
        public override BlockConnectionDataTyp GetInConnectionDataTyp(int valsel)
        {
            switch(valsel) {
                case 0: return BlockConnectionDataTyp.dig_type;
                case 1: return BlockConnectionDataTyp.dig_type;
                case 2: return BlockConnectionDataTyp.dig_type;
                case 3: return BlockConnectionDataTyp.dig_type;
                case 4: return BlockConnectionDataTyp.dig_type;
                case 5: return BlockConnectionDataTyp.dig_type;
                case 6: return BlockConnectionDataTyp.dig_type;
                case 7: return BlockConnectionDataTyp.dig_type;
                default: return BlockConnectionDataTyp.No;
            }
        }
        /// <summary>
        /// Get Parameter(s) of block as text (two lines, separated by "\n"
        /// </summary>
        /// <returns>output settings or internal parameters as visible in schematic</returns>
        public override string GetBlockParamText()
        {
            return "Addr"+"\n"+addr_var;
        }
    //**********************************************************************
    } //class umsrBlock_I2C_Sensoren_Ioexpander9555b
} //namespace valleLia.Blocks
//**********************************************************************
