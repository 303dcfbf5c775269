/*
 * Models one integer add/subtract function block of a connected device. It holds the block's ten
 * 32-bit values, six digital input bits, four decoded digital output bits, and a BlockId/ValSel
 * byte pair for each of its fourteen inputs. Numeric property setters push each changed value
 * straight to device memory at Id * 200 plus a fixed offset. InitBlockDetails and
 * BlockDataDetailsUpdate fill the backing fields from device bytes without writing back, and
 * GetBlockDetails serialises values and pairs in the same order. The GetInConValue, SetInConValue
 * and GetConValue families address inputs and outputs by a valsel number, and WriteInValaue sends
 * one input's current value to the device under a shared lock.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.ComponentModel;
using valleLia.umsrSystem;

namespace valleLia.Blocks
{
    /// <summary>
    /// Each instance mirrors one block whose device memory starts at Id * 200. Every numeric value
    /// and every connection byte pair below sits at a fixed offset from that start.
    /// </summary>
    public class umsrBlock_Ganzzahl_Arithmetik_Add_Sub : umsrBlock
    {
        /// <summary>
        /// Supplies the text for a block init status code. Only code 0x10 has a block-specific
        /// resource string here; every other code falls through to the base class text.
        /// </summary>
        protected override string GetInitStatusDescription(byte code)
        {
            if (code == 0x10)
            {
                return valleLia.Resources.API_Strings.BF_ganzzahl_arithmetik__ADD_SUB__Status_FUNCTION_UNAVAILABLE;
            }
            return base.GetInitStatusDescription(code);
        }
        /// <summary>
        /// Each connection object carries its own layout data. InIndex is the valsel used by
        /// GetInConValue and SetInConValue, and var_mem_offset_addr is where its value lives. All
        /// six digital inputs share var_mem_offset_addr 60 because they are bits of one DigiStateIn
        /// word, with Enable on bit 0. conection_mem_offset_addr runs from 108 in steps of 2, which
        /// lines up with the byte pairs that follow the ten 4-byte values (68 + 40 = 108).
        /// </summary>
        public umsrBlockConnection Enable_Connection { get; set; } = new umsrBlockConnection { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = valleLia.Resources.API_Strings.BF_ganzzahl_arithmetik__ADD_SUB__din__ENABLE_Desc, BindingVar = "DigiStateIn_Bit0", BindingConnectionVar = "Enable_Connection", InIndex = 0, IsIn = true, Label = "enable", conection_mem_offset_addr = 108, var_mem_offset_addr = 60, ConID = 0 };
        /// <summary>
        /// Tells the base class this block has an enable input. IsEnableInSet reports its state
        /// from the base member DigiStateIn_Bit0.
        /// </summary>
        public override bool HasEnableFunctionIn { get; set; } = true;
        /// <summary>
        /// Reset and the four add/sub trigger inputs set RisingEdgeIn, while Enable does not. Their
        /// bits are 1 to 5 of DigiStateIn, which matches InIndex 1 to 5 and the masks 0x2 to 0x20
        /// used in the digin properties.
        /// </summary>
        public umsrBlockConnection Reset_Connection { get; set; } = new umsrBlockConnection { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = valleLia.Resources.API_Strings.BF_ganzzahl_arithmetik__ADD_SUB__din__RESET_Desc, RisingEdgeIn = true, BindingVar = "DigiStateIn_Bit1", BindingConnectionVar = "Reset_Connection", InIndex = 1, IsIn = true, Label = "reset", conection_mem_offset_addr = 110, var_mem_offset_addr = 60, ConID = 1 };
        public umsrBlockConnection Add_Connection { get; set; } = new umsrBlockConnection { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = valleLia.Resources.API_Strings.BF_ganzzahl_arithmetik__ADD_SUB__din__ADD_Desc, RisingEdgeIn = true, BindingVar = "DigiStateIn_Bit2", BindingConnectionVar = "Add_Connection", InIndex = 2, IsIn = true, Label = "add", conection_mem_offset_addr = 112, var_mem_offset_addr = 60, ConID = 2 };
        public umsrBlockConnection Add_Add_Connection { get; set; } = new umsrBlockConnection { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = valleLia.Resources.API_Strings.BF_ganzzahl_arithmetik__ADD_SUB__din__ADD_ADD_Desc, ShowDiagramLine = false, RisingEdgeIn = true, BindingVar = "DigiStateIn_Bit3", BindingConnectionVar = "Add_Add_Connection", InIndex = 3, IsIn = true, Label = "add add", conection_mem_offset_addr = 114, var_mem_offset_addr = 60, ConID = 3 };
        public umsrBlockConnection Sub_Connection { get; set; } = new umsrBlockConnection { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = valleLia.Resources.API_Strings.BF_ganzzahl_arithmetik__ADD_SUB__din__SUB_Desc, ShowDiagramLine = false, RisingEdgeIn = true, BindingVar = "DigiStateIn_Bit4", BindingConnectionVar = "Sub_Connection", InIndex = 4, IsIn = true, Label = "sub", conection_mem_offset_addr = 116, var_mem_offset_addr = 60, ConID = 4 };
        public umsrBlockConnection Sub__Sub_Connection { get; set; } = new umsrBlockConnection { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = valleLia.Resources.API_Strings.BF_ganzzahl_arithmetik__ADD_SUB__din__SUB__SUB_Desc, ShowDiagramLine = false, RisingEdgeIn = true, BindingVar = "DigiStateIn_Bit5", BindingConnectionVar = "Sub__Sub_Connection", InIndex = 5, IsIn = true, Label = "sub  sub", conection_mem_offset_addr = 118, var_mem_offset_addr = 60, ConID = 5 };
        /// <summary>
        /// Numeric ConIDs follow the value offsets: ConID = 32 + (var_mem_offset_addr - 68) / 4, so
        /// X at 72 gets 33. The numbering skips 39, which belongs to the Y output at 96. InIndex 6
        /// to 13 are the numeric valsel cases 0x06 to 0x0D.
        /// </summary>
        public umsrBlockConnection X_Connection { get; set; } = new umsrBlockConnection { DataType = BlockConnectionDataTyp.int_type, DefaultValue = "0", ShowDiagramLine = false, Desc = valleLia.Resources.API_Strings.BF_ganzzahl_arithmetik__ADD_SUB__nin__X__Desc, BindingVar = "x_var", BindingConnectionVar = "X_Connection", InIndex = 6, IsIn = true, Label = "x", conection_mem_offset_addr = 120, var_mem_offset_addr = 72, ConID = 33 };
        /// <summary>
        /// DefaultValue "1" here and "10" on the next connection match the initial values of
        /// _add_val_var and _add_add_val_var. They also match the values SetDefaults assigns, so
        /// these three places have to change together.
        /// </summary>
        public umsrBlockConnection Add_Val_Connection { get; set; } = new umsrBlockConnection { DataType = BlockConnectionDataTyp.int_type, DefaultValue = "1", ShowDiagramLine = false, Desc = valleLia.Resources.API_Strings.BF_ganzzahl_arithmetik__ADD_SUB__nin__ADD_VAL__Desc, BindingVar = "add_val_var", BindingConnectionVar = "Add_Val_Connection", InIndex = 7, IsIn = true, Label = "add val", conection_mem_offset_addr = 122, var_mem_offset_addr = 76, ConID = 34 };
        public umsrBlockConnection Add_Add_Val_Connection { get; set; } = new umsrBlockConnection { DataType = BlockConnectionDataTyp.int_type, DefaultValue = "10", ShowDiagramLine = false, Desc = valleLia.Resources.API_Strings.BF_ganzzahl_arithmetik__ADD_SUB__nin__ADD_ADD_VAL__Desc, BindingVar = "add_add_val_var", BindingConnectionVar = "Add_Add_Val_Connection", InIndex = 8, IsIn = true, Label = "add add val", conection_mem_offset_addr = 124, var_mem_offset_addr = 80, ConID = 35 };
        public umsrBlockConnection Sub_Val_Connection { get; set; } = new umsrBlockConnection { DataType = BlockConnectionDataTyp.int_type, DefaultValue = "1", ShowDiagramLine = false, Desc = valleLia.Resources.API_Strings.BF_ganzzahl_arithmetik__ADD_SUB__nin__SUB_VAL__Desc, BindingVar = "sub_val_var", BindingConnectionVar = "Sub_Val_Connection", InIndex = 9, IsIn = true, Label = "sub val", conection_mem_offset_addr = 126, var_mem_offset_addr = 84, ConID = 36 };
        public umsrBlockConnection Sub_Sub_Val_Connection { get; set; } = new umsrBlockConnection { DataType = BlockConnectionDataTyp.int_type, DefaultValue = "10", ShowDiagramLine = false, Desc = valleLia.Resources.API_Strings.BF_ganzzahl_arithmetik__ADD_SUB__nin__SUB_SUB_VAL__Desc, BindingVar = "sub_sub_val_var", BindingConnectionVar = "Sub_Sub_Val_Connection", InIndex = 10, IsIn = true, Label = "sub sub val", conection_mem_offset_addr = 128, var_mem_offset_addr = 88, ConID = 37 };
        public umsrBlockConnection Default_Connection { get; set; } = new umsrBlockConnection { DataType = BlockConnectionDataTyp.int_type, DefaultValue = "0", ShowDiagramLine = false, Desc = valleLia.Resources.API_Strings.BF_ganzzahl_arithmetik__ADD_SUB__nin__DEFAULT__Desc, BindingVar = "default_var", BindingConnectionVar = "Default_Connection", InIndex = 11, IsIn = true, Label = "default", conection_mem_offset_addr = 130, var_mem_offset_addr = 92, ConID = 38 };
        /// <summary>
        /// Min at offset 100 and Max at 104 come after Y at 96 in memory. That is why their ConIDs
        /// are 40 and 41 rather than 39 and 40.
        /// </summary>
        public umsrBlockConnection Min_Connection { get; set; } = new umsrBlockConnection { DataType = BlockConnectionDataTyp.int_type, DefaultValue = "0", ShowDiagramLine = false, Desc = valleLia.Resources.API_Strings.BF_ganzzahl_arithmetik__ADD_SUB__nin__MIN__Desc, BindingVar = "min_var", BindingConnectionVar = "Min_Connection", InIndex = 12, IsIn = true, Label = "min", conection_mem_offset_addr = 132, var_mem_offset_addr = 100, ConID = 40 };
        public umsrBlockConnection Max_Connection { get; set; } = new umsrBlockConnection { DataType = BlockConnectionDataTyp.int_type, DefaultValue = "0", ShowDiagramLine = false, Desc = valleLia.Resources.API_Strings.BF_ganzzahl_arithmetik__ADD_SUB__nin__MAX__Desc, BindingVar = "max_var", BindingConnectionVar = "Max_Connection", InIndex = 13, IsIn = true, Label = "max", conection_mem_offset_addr = 134, var_mem_offset_addr = 104, ConID = 41 };
        /// <summary>
        /// Output valsel values equal ConID. They are 0 to 3 for the four status bits, 16 to 19
        /// (0x10 to 0x13) for the inverted views, 32 (0x20) for Y interval and 39 (0x27) for Y.
        /// These are exactly the cases GetConValue switches on.
        /// </summary>
        public umsrBlockConnection Is_Enable_OutConnection { get; set; } = new umsrBlockConnection { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = valleLia.Resources.API_Strings.BF_ganzzahl_arithmetik__ADD_SUB__dout__IS_ENABLE_Desc, BindingVar = "DigiStateOut_Bit0", BindingConnectionVar = "Is_Enable_OutConnection", InIndex = 0, IsIn = false, Label = "is enable", var_mem_offset_addr = 60, ConID = 0 };
        /// <summary>
        /// Inverted outputs are views over the same DigiStateOut bit as their plain partner.
        /// GetConValue case 0x10 negates bit 0 of DigiStateOut instead of reading a separate bit.
        /// </summary>
        public umsrBlockConnection NotIs_Enable_Connection { get; set; } = new umsrBlockConnection { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = "Inverted: " + valleLia.Resources.API_Strings.BF_ganzzahl_arithmetik__ADD_SUB__dout__IS_ENABLE_Desc, ShowDiagramLine = false, IsNot = true, BindingVar = "DigiStateOut_Bit16", BindingConnectionVar = "NotIs_Enable_OutConnection", CanInSet = true, InIndex = 16, IsIn = false, Label = "", var_mem_offset_addr = 60, ConID = 16 };
        public umsrBlockConnection Is_Min_OutConnection { get; set; } = new umsrBlockConnection { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = valleLia.Resources.API_Strings.BF_ganzzahl_arithmetik__ADD_SUB__dout__IS_MIN_Desc, ShowDiagramLine = false, BindingVar = "DigiStateOut_Bit1", BindingConnectionVar = "Is_Min_OutConnection", InIndex = 1, IsIn = false, Label = "is min", var_mem_offset_addr = 60, ConID = 1 };
        public umsrBlockConnection NotIs_Min_Connection { get; set; } = new umsrBlockConnection { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = "Inverted: " + valleLia.Resources.API_Strings.BF_ganzzahl_arithmetik__ADD_SUB__dout__IS_MIN_Desc, ShowDiagramLine = false, IsNot = true, BindingVar = "DigiStateOut_Bit17", BindingConnectionVar = "NotIs_Min_OutConnection", CanInSet = true, InIndex = 17, IsIn = false, Label = "", var_mem_offset_addr = 60, ConID = 17 };
        public umsrBlockConnection Is_Max_OutConnection { get; set; } = new umsrBlockConnection { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = valleLia.Resources.API_Strings.BF_ganzzahl_arithmetik__ADD_SUB__dout__IS_MAX_Desc, ShowDiagramLine = false, BindingVar = "DigiStateOut_Bit2", BindingConnectionVar = "Is_Max_OutConnection", InIndex = 2, IsIn = false, Label = "is max", var_mem_offset_addr = 60, ConID = 2 };
        public umsrBlockConnection NotIs_Max_Connection { get; set; } = new umsrBlockConnection { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = "Inverted: " + valleLia.Resources.API_Strings.BF_ganzzahl_arithmetik__ADD_SUB__dout__IS_MAX_Desc, ShowDiagramLine = false, IsNot = true, BindingVar = "DigiStateOut_Bit18", BindingConnectionVar = "NotIs_Max_OutConnection", CanInSet = true, InIndex = 18, IsIn = false, Label = "", var_mem_offset_addr = 60, ConID = 18 };
        public umsrBlockConnection Is_Interval_OutConnection { get; set; } = new umsrBlockConnection { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = valleLia.Resources.API_Strings.BF_ganzzahl_arithmetik__ADD_SUB__dout__IS_INTERVAL_Desc, ShowDiagramLine = false, BindingVar = "DigiStateOut_Bit3", BindingConnectionVar = "Is_Interval_OutConnection", InIndex = 3, IsIn = false, Label = "is interval", var_mem_offset_addr = 60, ConID = 3 };
        public umsrBlockConnection NotIs_Interval_Connection { get; set; } = new umsrBlockConnection { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = "Inverted: " + valleLia.Resources.API_Strings.BF_ganzzahl_arithmetik__ADD_SUB__dout__IS_INTERVAL_Desc, ShowDiagramLine = false, IsNot = true, BindingVar = "DigiStateOut_Bit19", BindingConnectionVar = "NotIs_Interval_OutConnection", CanInSet = true, InIndex = 19, IsIn = false, Label = "", var_mem_offset_addr = 60, ConID = 19 };
        /// <summary>
        /// Y interval is the first numeric value in the block's memory, at offset 68.
        /// InitBlockDetails, BlockDataDetailsUpdate and GetBlockDetails all handle it first.
        /// </summary>
        public umsrBlockConnection Y_Interval_OutConnection { get; set; } = new umsrBlockConnection { DataType = BlockConnectionDataTyp.int_type, DefaultValue = "0", BindingConnectionVar = "Y_Interval_OutConnection", Desc = valleLia.Resources.API_Strings.BF_ganzzahl_arithmetik__ADD_SUB__nout__Y_INTERVAL__Desc, BindingVar = "y_interval_var", InIndex = 32, IsIn = true, Label = "y interval", var_mem_offset_addr = 68, ConID = 32 };
        /// <summary>
        /// Y sits at offset 96, between Default (92) and Min (100). Like Y interval, it is listed
        /// in cons_out and therefore counts as a numeric output in InitConnektionLists.
        /// </summary>
        public umsrBlockConnection Y_OutConnection { get; set; } = new umsrBlockConnection { DataType = BlockConnectionDataTyp.int_type, DefaultValue = "0", BindingConnectionVar = "Y_OutConnection", Desc = valleLia.Resources.API_Strings.BF_ganzzahl_arithmetik__ADD_SUB__nout__Y__Desc, ShowDiagramLine = false, BindingVar = "y_var", InIndex = 39, IsIn = true, Label = "y", var_mem_offset_addr = 96, ConID = 39 };

        /// <summary>
        /// The *_memaddr fields repeat the offsets the setters hard-code, here 68. WriteInValaue
        /// uses these fields while the setters use the literals, so an offset change has to be made
        /// in both places.
        /// </summary>
        public int y_interval_var_memaddr = 68;
        /// <summary>
        /// Every numeric setter follows the same order. It returns early if the value is unchanged,
        /// then writes the four bytes of the new value to Id * 200 + offset when a device with
        /// commands is attached. Only after that does it store the value and raise PropertyChanged.
        /// Without a device the value is only stored locally, and assigning the current value sends
        /// nothing.
        /// </summary>
        private int _y_interval_var; public int y_interval_var { get => _y_interval_var; set { if (_y_interval_var == value) return; if (Device != null && Device.commands != null) Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 68u, 4, BitConverter.GetBytes(value)); _y_interval_var = value; OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("y_interval_var")); } }
        public int x_var_memaddr = 72;
        private int _x_var; public int x_var { get => _x_var; set { if (_x_var == value) return; if (Device != null && Device.commands != null) Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 72u, 4, BitConverter.GetBytes(value)); _x_var = value; OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("x_var")); } }
        /// <summary>
        /// Starts at 1 rather than 0 so a fresh object already equals the value SetDefaults
        /// assigns. With equal values the setter returns early, so no device write happens for it.
        /// </summary>
        private int _add_val_var = 1;
        public int add_val_var_memaddr = 76;
        /// <summary>
        /// Worked address: for a block with Id 3 this setter writes to 3 * 200 + 76 = 676.
        /// </summary>
        public int add_val_var { get => _add_val_var; set { if (_add_val_var == value) return; if (Device != null && Device.commands != null) Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 76u, 4, BitConverter.GetBytes(value)); _add_val_var = value; OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("add_val_var")); } }
        private int _add_add_val_var = 10;
        public int add_add_val_var_memaddr = 80;
        public int add_add_val_var { get => _add_add_val_var; set { if (_add_add_val_var == value) return; if (Device != null && Device.commands != null) Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 80u, 4, BitConverter.GetBytes(value)); _add_add_val_var = value; OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("add_add_val_var")); } }
        private int _sub_val_var = 1;
        public int sub_val_var_memaddr = 84;
        public int sub_val_var { get => _sub_val_var; set { if (_sub_val_var == value) return; if (Device != null && Device.commands != null) Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 84u, 4, BitConverter.GetBytes(value)); _sub_val_var = value; OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("sub_val_var")); } }
        private int _sub_sub_val_var = 10;
        public int sub_sub_val_var_memaddr = 88;
        public int sub_sub_val_var { get => _sub_sub_val_var; set { if (_sub_sub_val_var == value) return; if (Device != null && Device.commands != null) Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 88u, 4, BitConverter.GetBytes(value)); _sub_sub_val_var = value; OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("sub_sub_val_var")); } }
        public int default_var_memaddr = 92;
        /// <summary>
        /// Default starts at 0 and is stored at offset 92, the slot directly before Y.
        /// </summary>
        private int _default_var; public int default_var { get => _default_var; set { if (_default_var == value) return; if (Device != null && Device.commands != null) Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 92u, 4, BitConverter.GetBytes(value)); _default_var = value; OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("default_var")); } }
        public int y_var_memaddr = 96;
        /// <summary>
        /// Y is refreshed from the device by BlockDataDetailsUpdate. Assigning it through this
        /// setter still writes to the device, like any input value.
        /// </summary>
        private int _y_var; public int y_var { get => _y_var; set { if (_y_var == value) return; if (Device != null && Device.commands != null) Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 96u, 4, BitConverter.GetBytes(value)); _y_var = value; OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("y_var")); } }
        public int min_var_memaddr = 100;
        /// <summary>
        /// min_var and max_var both start at 0. They are written at 100 and 104, the last two
        /// 4-byte slots before the connection byte pairs at 108.
        /// </summary>
        private int _min_var; public int min_var { get => _min_var; set { if (_min_var == value) return; if (Device != null && Device.commands != null) Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 100u, 4, BitConverter.GetBytes(value)); _min_var = value; OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("min_var")); } }
        public int max_var_memaddr = 104;
        private int _max_var; public int max_var { get => _max_var; set { if (_max_var == value) return; if (Device != null && Device.commands != null) Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 104u, 4, BitConverter.GetBytes(value)); _max_var = value; OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("max_var")); } }

        /// <summary>
        /// Builds a block with defaults only. Id is not assigned here, so the setters compute their
        /// device addresses from whatever Id the base class holds.
        /// </summary>
        public umsrBlock_Ganzzahl_Arithmetik_Add_Sub(umsrDevice dev) : base(dev)
        {
            SetDefaults();
        }
        /// <summary>
        /// Id is assigned before SetDefaults so that any setter that writes during SetDefaults
        /// targets this block's address. ExtCode is stored in MetaInfo after SetDefaults.
        /// InitByExtCode then runs again, because the call inside SetDefaults saw the earlier
        /// ExtCode.
        /// </summary>
        public umsrBlock_Ganzzahl_Arithmetik_Add_Sub(umsrDevice dev, byte id, int ExtCode = 0) : base(dev)
        {
            Id = id;
            SetDefaults();
            MetaInfo.ExtCode = ExtCode;
            InitByExtCode();
        }
        /// <summary>
        /// SetDefaults runs before BlockInit. As a result, whatever BlockInit takes from ba is not
        /// afterwards replaced by the default values or by the 0xFF/0 pairs that
        /// InitConnektionLists writes. Reversing the two calls would lose that data.
        /// </summary>
        public umsrBlock_Ganzzahl_Arithmetik_Add_Sub(umsrDevice dev, byte id, byte[] ba) : base(dev)
        {
            Id = id;
            SetDefaults();
            BlockInit(id, ba);
            InitByExtCode();
        }

        /// <summary>
        /// Returns the block to its starting state: identity and display fields, metadata, cleared
        /// input bits, the ten numeric values, then fresh connection lists. The numeric values go
        /// through their setters. On an attached device, each one that differs from the current
        /// value is written to device memory; values that already match cause no traffic.
        /// </summary>
        public override void SetDefaults()
        {
            DataLength = 48;
            BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_GANZZAHL_ARITHMETIK;
            BlockName = valleLia.Resources.API_Strings.BFGroup__ganzzahl_arithmetik__Name;
            BlockLabel = "N";
            BlockDesc = valleLia.Resources.API_Strings.BFGroup__ganzzahl_arithmetik__Desc;
            FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_GANZZAHL_ARITHMETIK_ADD_SUB;
            Name = valleLia.Resources.API_Strings.BF_ganzzahl_arithmetik__ADD_SUB__Name;
            Desc = valleLia.Resources.API_Strings.BF_ganzzahl_arithmetik__ADD_SUB__Desc;
            Label = "AS";
            SymbolFile = "block_image2/inc.png";
            SymbolFileOrg = "block_image2/inc.png";
            ValueVataTyp = 0;
            MetaInfo.Format = 3;
            MetaInfo.Name = valleLia.Resources.API_Strings.BF_ganzzahl_arithmetik__ADD_SUB__DefaultName;
            MetaInfo.PosX = 0;
            MetaInfo.PosY = 0;
            MetaInfo.ImgAlt = 0;
            MetaInfo.SizeY = 100;
            MetaInfo.Unit = "";
            MetaInfo.Setting = 0x0000FFFF;
            Param = 0;
            // The ?. skips the call when ParamBitField is null; otherwise AllPropertychanged runs
            // after Param has been reset to 0.
            ParamBitField?.AllPropertychanged();
            DigiStateIn = 0;//reset all digtal inputs
            DigiStateIn = 0;
            // These values equal the DefaultValue strings of the matching connections: 1 and 10
            // for the add/sub steps and 0 for everything else.
            y_interval_var = 0;
            x_var = 0;
            add_val_var = 1;
            add_add_val_var = 10;
            sub_val_var = 1;
            sub_sub_val_var = 10;
            default_var = 0;
            y_var = 0;
            min_var = 0;
            max_var = 0;

            // InitConnektionLists puts the 0xFF/0 pair on every input. Calling SetDefaults
            // therefore also discards any pairs read earlier by InitBlockDetails. InitByExtCode
            // then runs with the current MetaInfo.ExtCode.
            InitConnektionLists();
            InitByExtCode();
        }

        /// <summary>
        /// Reads stored state from ba starting at pos and advances pos past it. First come ten
        /// 32-bit values in BitConverter byte order, in memory order Y interval, X, add, add add,
        /// sub, sub sub, default, Y, min, max. Then one BlockId/ValSel pair per input follows, for
        /// 40 + 28 = 68 bytes in all. Backing fields are assigned directly, so nothing is written
        /// to the device and no PropertyChanged fires. The sequence must match GetBlockDetails
        /// exactly.
        /// </summary>
        public override void InitBlockDetails(byte id, byte[] ba, ref int pos)
        {
            _y_interval_var = BitConverter.ToInt32(ba, pos); pos += 4;
            _x_var = BitConverter.ToInt32(ba, pos); pos += 4;
            _add_val_var = BitConverter.ToInt32(ba, pos); pos += 4;
            _add_add_val_var = BitConverter.ToInt32(ba, pos); pos += 4;
            _sub_val_var = BitConverter.ToInt32(ba, pos); pos += 4;
            _sub_sub_val_var = BitConverter.ToInt32(ba, pos); pos += 4;
            _default_var = BitConverter.ToInt32(ba, pos); pos += 4;
            _y_var = BitConverter.ToInt32(ba, pos); pos += 4;
            _min_var = BitConverter.ToInt32(ba, pos); pos += 4;
            _max_var = BitConverter.ToInt32(ba, pos); pos += 4;
            //collection
            Enable_Connection.BlockId = ba[pos]; pos++;
            // Pairs follow InConnectionList order, with BlockId before ValSel. Counting the first
            // value as offset 68, Enable's pair lands at 108 and Max's at 134, which are those
            // connections' conection_mem_offset_addr values.
            Enable_Connection.ValSel = ba[pos]; pos++;
            Reset_Connection.BlockId = ba[pos]; pos++;
            Reset_Connection.ValSel = ba[pos]; pos++;
            Add_Connection.BlockId = ba[pos]; pos++;
            Add_Connection.ValSel = ba[pos]; pos++;
            Add_Add_Connection.BlockId = ba[pos]; pos++;
            Add_Add_Connection.ValSel = ba[pos]; pos++;
            Sub_Connection.BlockId = ba[pos]; pos++;
            Sub_Connection.ValSel = ba[pos]; pos++;
            Sub__Sub_Connection.BlockId = ba[pos]; pos++;
            Sub__Sub_Connection.ValSel = ba[pos]; pos++;
            X_Connection.BlockId = ba[pos]; pos++;
            X_Connection.ValSel = ba[pos]; pos++;
            Add_Val_Connection.BlockId = ba[pos]; pos++;
            Add_Val_Connection.ValSel = ba[pos]; pos++;
            Add_Add_Val_Connection.BlockId = ba[pos]; pos++;
            Add_Add_Val_Connection.ValSel = ba[pos]; pos++;
            Sub_Val_Connection.BlockId = ba[pos]; pos++;
            Sub_Val_Connection.ValSel = ba[pos]; pos++;
            Sub_Sub_Val_Connection.BlockId = ba[pos]; pos++;
            Sub_Sub_Val_Connection.ValSel = ba[pos]; pos++;
            Default_Connection.BlockId = ba[pos]; pos++;
            Default_Connection.ValSel = ba[pos]; pos++;
            Min_Connection.BlockId = ba[pos]; pos++;
            Min_Connection.ValSel = ba[pos]; pos++;
            Max_Connection.BlockId = ba[pos]; pos++;
            // After the last pair, pos has advanced by 68 from its start. If fewer than 68 bytes
            // remain, BitConverter or the array index throws before pos is fully advanced, leaving
            // some fields already overwritten.
            Max_Connection.ValSel = ba[pos]; pos++;
        }

        /// <summary>
        /// Refreshes only the ten numeric values, reading 40 bytes from pos. Unlike
        /// InitBlockDetails, it does not read the connection pairs, and it raises PropertyChanged
        /// only for values that differ. The backing fields are set directly, so these values coming
        /// from the device are not written back to it.
        /// </summary>
        public override void BlockDataDetailsUpdate(byte[] ba, ref int pos)
        {
            int iv = 0;
            // iv is reused for each slot. The read order must stay the same as in InitBlockDetails
            // and GetBlockDetails.
            iv = BitConverter.ToInt32(ba, pos); pos += 4;
            // Example: if the buffer holds 5 and _y_interval_var is already 5, no event fires. If
            // it holds 6, the field becomes 6 and exactly one y_interval_var event is raised.
            if (_y_interval_var != iv)
            {
                _y_interval_var = iv;
                OnPropertyChanged(new PropertyChangedEventArgs("y_interval_var"));
            }
            iv = BitConverter.ToInt32(ba, pos); pos += 4;
            if (_x_var != iv)
            {
                _x_var = iv;
                OnPropertyChanged(new PropertyChangedEventArgs("x_var"));
            }
            iv = BitConverter.ToInt32(ba, pos); pos += 4;
            if (_add_val_var != iv)
            {
                _add_val_var = iv;
                OnPropertyChanged(new PropertyChangedEventArgs("add_val_var"));
            }
            iv = BitConverter.ToInt32(ba, pos); pos += 4;
            if (_add_add_val_var != iv)
            {
                _add_add_val_var = iv;
                OnPropertyChanged(new PropertyChangedEventArgs("add_add_val_var"));
            }
            iv = BitConverter.ToInt32(ba, pos); pos += 4;
            if (_sub_val_var != iv)
            {
                _sub_val_var = iv;
                OnPropertyChanged(new PropertyChangedEventArgs("sub_val_var"));
            }
            iv = BitConverter.ToInt32(ba, pos); pos += 4;
            if (_sub_sub_val_var != iv)
            {
                _sub_sub_val_var = iv;
                OnPropertyChanged(new PropertyChangedEventArgs("sub_sub_val_var"));
            }
            iv = BitConverter.ToInt32(ba, pos); pos += 4;
            if (_default_var != iv)
            {
                _default_var = iv;
                OnPropertyChanged(new PropertyChangedEventArgs("default_var"));
            }
            iv = BitConverter.ToInt32(ba, pos); pos += 4;
            if (_y_var != iv)
            {
                _y_var = iv;
                OnPropertyChanged(new PropertyChangedEventArgs("y_var"));
            }
            iv = BitConverter.ToInt32(ba, pos); pos += 4;
            if (_min_var != iv)
            {
                _min_var = iv;
                OnPropertyChanged(new PropertyChangedEventArgs("min_var"));
            }
            iv = BitConverter.ToInt32(ba, pos); pos += 4;
            if (_max_var != iv)
            {
                _max_var = iv;
                OnPropertyChanged(new PropertyChangedEventArgs("max_var"));
            }
        }

        /// <summary>
        /// Writes the inverse of InitBlockDetails into ba at pos and advances pos. It writes the
        /// ten values through their public getters, then the fourteen BlockId/ValSel pairs, 68
        /// bytes in total. The caller must leave at least 68 bytes free from pos, otherwise
        /// BlockCopy or the index assignment throws.
        /// </summary>
        public override void GetBlockDetails(byte id, byte[] ba, ref int pos)
        {
            byte[] bva = null;
            bva = BitConverter.GetBytes(y_interval_var);
            // BitConverter.GetBytes of an int yields 4 bytes, so bva.Length and the fixed pos += 4
            // agree.
            Buffer.BlockCopy(bva, 0, ba, pos, bva.Length); pos += 4;
            bva = BitConverter.GetBytes(x_var);
            Buffer.BlockCopy(bva, 0, ba, pos, bva.Length); pos += 4;
            bva = BitConverter.GetBytes(add_val_var);
            Buffer.BlockCopy(bva, 0, ba, pos, bva.Length); pos += 4;
            bva = BitConverter.GetBytes(add_add_val_var);
            Buffer.BlockCopy(bva, 0, ba, pos, bva.Length); pos += 4;
            bva = BitConverter.GetBytes(sub_val_var);
            Buffer.BlockCopy(bva, 0, ba, pos, bva.Length); pos += 4;
            bva = BitConverter.GetBytes(sub_sub_val_var);
            Buffer.BlockCopy(bva, 0, ba, pos, bva.Length); pos += 4;
            bva = BitConverter.GetBytes(default_var);
            Buffer.BlockCopy(bva, 0, ba, pos, bva.Length); pos += 4;
            bva = BitConverter.GetBytes(y_var);
            Buffer.BlockCopy(bva, 0, ba, pos, bva.Length); pos += 4;
            bva = BitConverter.GetBytes(min_var);
            Buffer.BlockCopy(bva, 0, ba, pos, bva.Length); pos += 4;
            bva = BitConverter.GetBytes(max_var);
            Buffer.BlockCopy(bva, 0, ba, pos, bva.Length); pos += 4;
            //collection
            ba[pos] = Enable_Connection.BlockId; pos++;
            // Each input's BlockId byte precedes its ValSel byte, and inputs appear in the order
            // InitBlockDetails reads them. Swapping any two lines here would mix up the pairs when
            // the buffer is read back.
            ba[pos] = Enable_Connection.ValSel; pos++;
            ba[pos] = Reset_Connection.BlockId; pos++;
            ba[pos] = Reset_Connection.ValSel; pos++;
            ba[pos] = Add_Connection.BlockId; pos++;
            ba[pos] = Add_Connection.ValSel; pos++;
            ba[pos] = Add_Add_Connection.BlockId; pos++;
            ba[pos] = Add_Add_Connection.ValSel; pos++;
            ba[pos] = Sub_Connection.BlockId; pos++;
            ba[pos] = Sub_Connection.ValSel; pos++;
            ba[pos] = Sub__Sub_Connection.BlockId; pos++;
            ba[pos] = Sub__Sub_Connection.ValSel; pos++;
            ba[pos] = X_Connection.BlockId; pos++;
            ba[pos] = X_Connection.ValSel; pos++;
            ba[pos] = Add_Val_Connection.BlockId; pos++;
            ba[pos] = Add_Val_Connection.ValSel; pos++;
            ba[pos] = Add_Add_Val_Connection.BlockId; pos++;
            ba[pos] = Add_Add_Val_Connection.ValSel; pos++;
            ba[pos] = Sub_Val_Connection.BlockId; pos++;
            ba[pos] = Sub_Val_Connection.ValSel; pos++;
            ba[pos] = Sub_Sub_Val_Connection.BlockId; pos++;
            ba[pos] = Sub_Sub_Val_Connection.ValSel; pos++;
            ba[pos] = Default_Connection.BlockId; pos++;
            ba[pos] = Default_Connection.ValSel; pos++;
            ba[pos] = Min_Connection.BlockId; pos++;
            ba[pos] = Min_Connection.ValSel; pos++;
            ba[pos] = Max_Connection.BlockId; pos++;
            ba[pos] = Max_Connection.ValSel; pos++;
        }

        #region digin
        /// <summary>
        /// Bit 0 of DigiStateIn. The setter changes the bit and raises PropertyChanged only when
        /// the value actually flips, and clears it with the 16-bit complement mask 0xFFFE. It does
        /// not call WriteInValaue itself, so the device sees the change only when something else
        /// sends DigiStateIn.
        /// </summary>
        public bool digin_Enable
        {
            get { return (DigiStateIn & 0x1) != 0; }
            set
            {
                bool brv = (DigiStateIn & 0x1) != 0;
                if (value != brv)
                {
                    if (value) DigiStateIn |= 0x1; else DigiStateIn &= 0xFFFE;
                    OnPropertyChanged("digin_Enable");
                }
            }
        }
        /// <summary>
        /// The getter reads the base DigiStateIn_Bit0. The setter is empty, so assigning
        /// IsEnableInSet has no effect; change the enable bit through digin_Enable or SetInConValue
        /// instead.
        /// </summary>
        public override bool IsEnableInSet
        {
            get => DigiStateIn_Bit0 != 0;
            set
            {
            }
        }
        /// <summary>
        /// Bit 1, with set mask 0x2 and clear mask 0xFFFD, following the same pattern as
        /// digin_Enable.
        /// </summary>
        public bool digin_Reset
        {
            get { return (DigiStateIn & 0x2) != 0; }
            set
            {
                bool brv = (DigiStateIn & 0x2) != 0;
                if (value != brv)
                {
                    if (value) DigiStateIn |= 0x2; else DigiStateIn &= 0xFFFD;
                    OnPropertyChanged("digin_Reset");
                }
            }
        }
        /// <summary>
        /// Bits 2 and 3 hold Add and Add_Add, masks 0x4 and 0x8. Each mask is 1 shifted left by the
        /// input's InIndex, for example 1 &lt;&lt; 2 = 0x4.
        /// </summary>
        public bool digin_Add
        {
            get { return (DigiStateIn & 0x4) != 0; }
            set
            {
                bool brv = (DigiStateIn & 0x4) != 0;
                if (value != brv)
                {
                    if (value) DigiStateIn |= 0x4; else DigiStateIn &= 0xFFFB;
                    OnPropertyChanged("digin_Add");
                }
            }
        }
        public bool digin_Add_Add
        {
            get { return (DigiStateIn & 0x8) != 0; }
            set
            {
                bool brv = (DigiStateIn & 0x8) != 0;
                if (value != brv)
                {
                    if (value) DigiStateIn |= 0x8; else DigiStateIn &= 0xFFF7;
                    OnPropertyChanged("digin_Add_Add");
                }
            }
        }
        /// <summary>
        /// Bits 4 and 5 hold Sub and Sub__Sub (0x10 and 0x20), the last of the six digital inputs.
        /// No digin property touches bits 6 and up.
        /// </summary>
        public bool digin_Sub
        {
            get { return (DigiStateIn & 0x10) != 0; }
            set
            {
                bool brv = (DigiStateIn & 0x10) != 0;
                if (value != brv)
                {
                    if (value) DigiStateIn |= 0x10; else DigiStateIn &= 0xFFEF;
                    OnPropertyChanged("digin_Sub");
                }
            }
        }
        public bool digin_Sub__Sub
        {
            get { return (DigiStateIn & 0x20) != 0; }
            set
            {
                bool brv = (DigiStateIn & 0x20) != 0;
                if (value != brv)
                {
                    if (value) DigiStateIn |= 0x20; else DigiStateIn &= 0xFFDF;
                    OnPropertyChanged("digin_Sub__Sub");
                }
            }
        }
        #endregion /*DigIn*/
        #region digout
        /// <summary>
        /// Read-only views of DigiStateOut bits 0 to 3. This class never assigns DigiStateOut; it
        /// only decodes it.
        /// </summary>
        public bool digout_Is_Enable
        {
            get { return (DigiStateOut & 0x1) != 0; }
        }
        public bool digout_Is_Min
        {
            get { return (DigiStateOut & 0x2) != 0; }
        }
        public bool digout_Is_Max
        {
            get { return (DigiStateOut & 0x4) != 0; }
        }
        /// <summary>
        /// Bit 3 is the highest output bit decoded. The inverted outputs 0x10 to 0x13 reuse bits 0
        /// to 3 rather than reading further bits.
        /// </summary>
        public bool digout_Is_Interval
        {
            get { return (DigiStateOut & 0x8) != 0; }
        }
        #endregion /*DigOut*/
        #region init
        /// <summary>
        /// Builds the input and output arrays the base class works with. Inputs are added in
        /// InIndex order 0 to 13, so InConnectionList[i] is the input with valsel i. Outputs are
        /// added as plain/inverted pairs, followed by Y interval and Y. InternVariableList ends up
        /// empty because nothing is added to invars.
        /// </summary>
        public void InitConnektionLists()
        {
            List<umsrBlockConnection> cons_in = new List<umsrBlockConnection>();
            List<umsrBlockConnection> cons_out = new List<umsrBlockConnection>();
            List<umsrInternVarDesc> invars = new List<umsrInternVarDesc>();
            // Every input's pair is reset to BlockId 0xFF and ValSel 0 before being listed. These
            // are the bytes GetBlockDetails writes until InitBlockDetails assigns others.
            Enable_Connection.BlockId = 0xFF; Enable_Connection.ValSel = 0x00; cons_in.Add(Enable_Connection);
            Reset_Connection.BlockId = 0xFF; Reset_Connection.ValSel = 0x00; cons_in.Add(Reset_Connection);
            Add_Connection.BlockId = 0xFF; Add_Connection.ValSel = 0x00; cons_in.Add(Add_Connection);
            Add_Add_Connection.BlockId = 0xFF; Add_Add_Connection.ValSel = 0x00; cons_in.Add(Add_Add_Connection);
            Sub_Connection.BlockId = 0xFF; Sub_Connection.ValSel = 0x00; cons_in.Add(Sub_Connection);
            Sub__Sub_Connection.BlockId = 0xFF; Sub__Sub_Connection.ValSel = 0x00; cons_in.Add(Sub__Sub_Connection);
            X_Connection.BlockId = 0xFF; X_Connection.ValSel = 0x00; cons_in.Add(X_Connection);
            Add_Val_Connection.BlockId = 0xFF; Add_Val_Connection.ValSel = 0x00; cons_in.Add(Add_Val_Connection);
            Add_Add_Val_Connection.BlockId = 0xFF; Add_Add_Val_Connection.ValSel = 0x00; cons_in.Add(Add_Add_Val_Connection);
            Sub_Val_Connection.BlockId = 0xFF; Sub_Val_Connection.ValSel = 0x00; cons_in.Add(Sub_Val_Connection);
            Sub_Sub_Val_Connection.BlockId = 0xFF; Sub_Sub_Val_Connection.ValSel = 0x00; cons_in.Add(Sub_Sub_Val_Connection);
            Default_Connection.BlockId = 0xFF; Default_Connection.ValSel = 0x00; cons_in.Add(Default_Connection);
            Min_Connection.BlockId = 0xFF; Min_Connection.ValSel = 0x00; cons_in.Add(Min_Connection);
            Max_Connection.BlockId = 0xFF; Max_Connection.ValSel = 0x00; cons_in.Add(Max_Connection);
            // Output connections get no BlockId or ValSel here; in this class only inputs carry
            // those pairs.
            cons_out.Add(Is_Enable_OutConnection);
            cons_out.Add(NotIs_Enable_Connection);
            cons_out.Add(Is_Min_OutConnection);
            cons_out.Add(NotIs_Min_Connection);
            cons_out.Add(Is_Max_OutConnection);
            cons_out.Add(NotIs_Max_Connection);
            cons_out.Add(Is_Interval_OutConnection);
            cons_out.Add(NotIs_Interval_Connection);
            cons_out.Add(Y_Interval_OutConnection);
            cons_out.Add(Y_OutConnection);
            // The counts come from DataType, not from list lengths. The 10 outputs split into 8
            // digital and 2 numeric, and the 14 inputs into 6 digital and 8 numeric.
            NumericOutConnectionCount = cons_out.Where(b => b.DataType != BlockConnectionDataTyp.dig_type).Count();
            NumericInConnectionCout = cons_in.Where(b => b.DataType != BlockConnectionDataTyp.dig_type).Count();
            DigitalOutConnectionCount = cons_out.Where(b => b.DataType == BlockConnectionDataTyp.dig_type).Count();
            DigitalInConnectionCount = cons_in.Where(b => b.DataType == BlockConnectionDataTyp.dig_type).Count();
            // parentblock is set on every listed connection. A connection added to a list without
            // this step would keep whatever parentblock it had before.
            foreach (umsrBlockConnection b in cons_in) b.parentblock = this;
            foreach (umsrBlockConnection b in cons_out) b.parentblock = this;
            InConnectionList = cons_in.ToArray();
            OutConnectionList = cons_out.ToArray();
            InternVariableList = invars.ToArray();
        }
        #endregion /*init*/
        #region getsetconvalue
        /// <summary>
        /// Reads an input by valsel 0 to 13 as a bool. Digital inputs test their DigiStateIn bit,
        /// and numeric ones are true when nonzero, so min_var = -3 gives true. Any other valsel
        /// leaves val unchanged and returns false.
        /// </summary>
        public override bool GetInConValue(int valsel, ref bool val)
        {
            switch (valsel)
            {
                case 0x00: /*Enable*/ val = (DigiStateIn & 0x1) != 0; return true;
                case 0x01: /*Reset*/ val = (DigiStateIn & 0x2) != 0; return true;
                case 0x02: /*Add*/ val = (DigiStateIn & 0x4) != 0; return true;
                case 0x03: /*Add_Add*/ val = (DigiStateIn & 0x8) != 0; return true;
                case 0x04: /*Sub*/ val = (DigiStateIn & 0x10) != 0; return true;
                case 0x05: /*Sub_Sub*/ val = (DigiStateIn & 0x20) != 0; return true;
                case 0x06: /*X*/ val = x_var != 0; return true;
                case 0x07: /*Add_Val*/ val = add_val_var != 0; return true;
                case 0x08: /*Add_Add_Val*/ val = add_add_val_var != 0; return true;
                case 0x09: /*Sub_Val*/ val = sub_val_var != 0; return true;
                case 0x0A: /*Sub_Sub_Val*/ val = sub_sub_val_var != 0; return true;
                case 0x0B: /*Default*/ val = default_var != 0; return true;
                case 0x0C: /*Min*/ val = min_var != 0; return true;
                case 0x0D: /*Max*/ val = max_var != 0; return true;
            }
            return false;
        }
        /// <summary>
        /// Same mapping as the bool overload but as int. Digital bits become 0 or 1, and numeric
        /// inputs return their stored value unchanged.
        /// </summary>
        public override bool GetInConValue(int valsel, ref int val)
        {
            switch (valsel)
            {
                case 0x00: /*Enable*/ val = ((DigiStateIn & 0x1) != 0) ? 1 : 0; return true;
                case 0x01: /*Reset*/ val = ((DigiStateIn & 0x2) != 0) ? 1 : 0; return true;
                case 0x02: /*Add*/ val = ((DigiStateIn & 0x4) != 0) ? 1 : 0; return true;
                case 0x03: /*Add_Add*/ val = ((DigiStateIn & 0x8) != 0) ? 1 : 0; return true;
                case 0x04: /*Sub*/ val = ((DigiStateIn & 0x10) != 0) ? 1 : 0; return true;
                case 0x05: /*Sub_Sub*/ val = ((DigiStateIn & 0x20) != 0) ? 1 : 0; return true;
                case 0x06: /*X*/ val = x_var; return true;
                case 0x07: /*Add_Val*/ val = add_val_var; return true;
                case 0x08: /*Add_Add_Val*/ val = add_add_val_var; return true;
                case 0x09: /*Sub_Val*/ val = sub_val_var; return true;
                case 0x0A: /*Sub_Sub_Val*/ val = sub_sub_val_var; return true;
                case 0x0B: /*Default*/ val = default_var; return true;
                case 0x0C: /*Min*/ val = min_var; return true;
                case 0x0D: /*Max*/ val = max_var; return true;
            }
            return false;
        }
        /// <summary>
        /// Float variant. The int values are converted to float, which is exact only up to 2^24 in
        /// magnitude; for example, 16777217 reads back as 16777216.
        /// </summary>
        public override bool GetInConValue(int valsel, ref float val)
        {
            switch (valsel)
            {
                case 0x00: /*Enable*/ val = ((DigiStateIn & 0x1) != 0) ? 1 : 0; return true;
                case 0x01: /*Reset*/ val = ((DigiStateIn & 0x2) != 0) ? 1 : 0; return true;
                case 0x02: /*Add*/ val = ((DigiStateIn & 0x4) != 0) ? 1 : 0; return true;
                case 0x03: /*Add_Add*/ val = ((DigiStateIn & 0x8) != 0) ? 1 : 0; return true;
                case 0x04: /*Sub*/ val = ((DigiStateIn & 0x10) != 0) ? 1 : 0; return true;
                case 0x05: /*Sub_Sub*/ val = ((DigiStateIn & 0x20) != 0) ? 1 : 0; return true;
                case 0x06: /*X*/ val = x_var; return true;
                case 0x07: /*Add_Val*/ val = add_val_var; return true;
                case 0x08: /*Add_Add_Val*/ val = add_add_val_var; return true;
                case 0x09: /*Sub_Val*/ val = sub_val_var; return true;
                case 0x0A: /*Sub_Sub_Val*/ val = sub_sub_val_var; return true;
                case 0x0B: /*Default*/ val = default_var; return true;
                case 0x0C: /*Min*/ val = min_var; return true;
                case 0x0D: /*Max*/ val = max_var; return true;
            }
            return false;
        }
        /// <summary>
        /// Double variant with no success flag. A valsel outside 0 to 13 returns 0, which cannot be
        /// told apart from an input whose value really is 0.
        /// </summary>
        public override double GetInConValue(int valsel)
        {
            switch (valsel)
            {
                case 0x00: /*Enable*/ return ((DigiStateIn & 0x1) == 0) ? 0 : 1;
                case 0x01: /*Reset*/ return ((DigiStateIn & 0x2) == 0) ? 0 : 1;
                case 0x02: /*Add*/ return ((DigiStateIn & 0x4) == 0) ? 0 : 1;
                case 0x03: /*Add_Add*/ return ((DigiStateIn & 0x8) == 0) ? 0 : 1;
                case 0x04: /*Sub*/ return ((DigiStateIn & 0x10) == 0) ? 0 : 1;
                case 0x05: /*Sub_Sub*/ return ((DigiStateIn & 0x20) == 0) ? 0 : 1;
                case 0x06: /*X*/ return x_var;
                case 0x07: /*Add_Val*/ return add_val_var;
                case 0x08: /*Add_Add_Val*/ return add_add_val_var;
                case 0x09: /*Sub_Val*/ return sub_val_var;
                case 0x0A: /*Sub_Sub_Val*/ return sub_sub_val_var;
                case 0x0B: /*Default*/ return default_var;
                case 0x0C: /*Min*/ return min_var;
                case 0x0D: /*Max*/ return max_var;
            }
            return 0;
        }
        /// <summary>
        /// Sets an input from a bool. Digital cases only change the DigiStateIn bit in this object
        /// and need WriteInValaue to reach the device. Numeric cases go through the property
        /// setters, so they are written to the device at once, as 0 or 1. Unknown valsel values are
        /// ignored.
        /// </summary>
        public override void SetInConValue(int valsel, bool val)
        {
            switch (valsel)
            {
                case 0x00: /*Enable*/ if (val) { DigiStateIn |= 0x1; } else { DigiStateIn &= 0xFFFE; } break;
                case 0x01: /*Reset*/ if (val) { DigiStateIn |= 0x2; } else { DigiStateIn &= 0xFFFD; } break;
                case 0x02: /*Add*/ if (val) { DigiStateIn |= 0x4; } else { DigiStateIn &= 0xFFFB; } break;
                case 0x03: /*Add_Add*/ if (val) { DigiStateIn |= 0x8; } else { DigiStateIn &= 0xFFF7; } break;
                case 0x04: /*Sub*/ if (val) { DigiStateIn |= 0x10; } else { DigiStateIn &= 0xFFEF; } break;
                case 0x05: /*Sub_Sub*/ if (val) { DigiStateIn |= 0x20; } else { DigiStateIn &= 0xFFDF; } break;
                // true stores 1 and false stores 0, so SetInConValue(0x0C, true) makes min_var 1.
                case 0x06: /*X*/ x_var = (val == false) ? 0 : 1; break;
                case 0x07: /*Add_Val*/ add_val_var = (val == false) ? 0 : 1; break;
                case 0x08: /*Add_Add_Val*/ add_add_val_var = (val == false) ? 0 : 1; break;
                case 0x09: /*Sub_Val*/ sub_val_var = (val == false) ? 0 : 1; break;
                case 0x0A: /*Sub_Sub_Val*/ sub_sub_val_var = (val == false) ? 0 : 1; break;
                case 0x0B: /*Default*/ default_var = (val == false) ? 0 : 1; break;
                case 0x0C: /*Min*/ min_var = (val == false) ? 0 : 1; break;
                case 0x0D: /*Max*/ max_var = (val == false) ? 0 : 1; break;
            }
        }
        /// <summary>
        /// Int variant. Any nonzero value sets a digital bit (7 sets it, 0 clears it), and numeric
        /// inputs take the value as is through their setters.
        /// </summary>
        public override void SetInConValue(int valsel, int val)
        {
            switch (valsel)
            {
                case 0x00: /*Enable*/ if (val != 0) { DigiStateIn |= 0x1; } else { DigiStateIn &= 0xFFFE; } break;
                case 0x01: /*Reset*/ if (val != 0) { DigiStateIn |= 0x2; } else { DigiStateIn &= 0xFFFD; } break;
                case 0x02: /*Add*/ if (val != 0) { DigiStateIn |= 0x4; } else { DigiStateIn &= 0xFFFB; } break;
                case 0x03: /*Add_Add*/ if (val != 0) { DigiStateIn |= 0x8; } else { DigiStateIn &= 0xFFF7; } break;
                case 0x04: /*Sub*/ if (val != 0) { DigiStateIn |= 0x10; } else { DigiStateIn &= 0xFFEF; } break;
                case 0x05: /*Sub_Sub*/ if (val != 0) { DigiStateIn |= 0x20; } else { DigiStateIn &= 0xFFDF; } break;
                case 0x06: /*X*/ x_var = val; break;
                case 0x07: /*Add_Val*/ add_val_var = val; break;
                case 0x08: /*Add_Add_Val*/ add_add_val_var = val; break;
                case 0x09: /*Sub_Val*/ sub_val_var = val; break;
                case 0x0A: /*Sub_Sub_Val*/ sub_sub_val_var = val; break;
                case 0x0B: /*Default*/ default_var = val; break;
                case 0x0C: /*Min*/ min_var = val; break;
                case 0x0D: /*Max*/ max_var = val; break;
            }
        }
        /// <summary>
        /// Float variant. Digital bits follow val != 0, and numeric inputs take (int)val, which
        /// truncates toward zero: 2.9 becomes 2 and -2.9 becomes -2.
        /// </summary>
        public override void SetInConValue(int valsel, float val)
        {
            switch (valsel)
            {
                case 0x00: /*Enable*/ if (val != 0.0) { DigiStateIn |= 0x1; } else { DigiStateIn &= 0xFFFE; } break;
                case 0x01: /*Reset*/ if (val != 0.0) { DigiStateIn |= 0x2; } else { DigiStateIn &= 0xFFFD; } break;
                case 0x02: /*Add*/ if (val != 0.0) { DigiStateIn |= 0x4; } else { DigiStateIn &= 0xFFFB; } break;
                case 0x03: /*Add_Add*/ if (val != 0.0) { DigiStateIn |= 0x8; } else { DigiStateIn &= 0xFFF7; } break;
                case 0x04: /*Sub*/ if (val != 0.0) { DigiStateIn |= 0x10; } else { DigiStateIn &= 0xFFEF; } break;
                case 0x05: /*Sub_Sub*/ if (val != 0.0) { DigiStateIn |= 0x20; } else { DigiStateIn &= 0xFFDF; } break;
                case 0x06: /*X*/ x_var = (int)val; break;
                case 0x07: /*Add_Val*/ add_val_var = (int)val; break;
                case 0x08: /*Add_Add_Val*/ add_add_val_var = (int)val; break;
                case 0x09: /*Sub_Val*/ sub_val_var = (int)val; break;
                case 0x0A: /*Sub_Sub_Val*/ sub_sub_val_var = (int)val; break;
                case 0x0B: /*Default*/ default_var = (int)val; break;
                case 0x0C: /*Min*/ min_var = (int)val; break;
                case 0x0D: /*Max*/ max_var = (int)val; break;
            }
        }
        /// <summary>
        /// Sends one input's current value from this object to the device. Writes are serialised
        /// with other block data updates through the shared static DataUpdateLock. If the lock is
        /// not free within 1000 ms, the method returns without writing and without reporting it.
        /// </summary>
        public override void WriteInValaue(int valsel)
        {
            // The early return sits before the try, so Monitor.Exit in the finally block runs only
            // when the lock was actually taken.
            if (!System.Threading.Monitor.TryEnter(umsrBlock.DataUpdateLock, 1000)) return;
            try
            {
                byte[] bva = null;
                int offsetaddr = 0;
                switch (valsel)
                {
                    // All six digital cases send the whole DigiStateIn word to
                    // DigiStateInAddrOffset. A single call therefore also carries the other five
                    // input bits as they are at that moment.
                    case 0x00:/*Enable*/ bva = BitConverter.GetBytes(DigiStateIn); offsetaddr = DigiStateInAddrOffset; break;
                    case 0x01:/*Reset*/ bva = BitConverter.GetBytes(DigiStateIn); offsetaddr = DigiStateInAddrOffset; break;
                    case 0x02:/*Add*/ bva = BitConverter.GetBytes(DigiStateIn); offsetaddr = DigiStateInAddrOffset; break;
                    case 0x03:/*Add_Add*/ bva = BitConverter.GetBytes(DigiStateIn); offsetaddr = DigiStateInAddrOffset; break;
                    case 0x04:/*Sub*/ bva = BitConverter.GetBytes(DigiStateIn); offsetaddr = DigiStateInAddrOffset; break;
                    case 0x05:/*Sub_Sub*/ bva = BitConverter.GetBytes(DigiStateIn); offsetaddr = DigiStateInAddrOffset; break;
                    // Numeric cases send the 4-byte value to the offset held in the matching
                    // *_memaddr field. For example, X on a block with Id 2 goes to 2 * 200 + 72 =
                    // 472.
                    case 0x06:/*X*/ bva = BitConverter.GetBytes(x_var); offsetaddr = x_var_memaddr; break;
                    case 0x07:/*Add_Val*/ bva = BitConverter.GetBytes(add_val_var); offsetaddr = add_val_var_memaddr; break;
                    case 0x08:/*Add_Add_Val*/ bva = BitConverter.GetBytes(add_add_val_var); offsetaddr = add_add_val_var_memaddr; break;
                    case 0x09:/*Sub_Val*/ bva = BitConverter.GetBytes(sub_val_var); offsetaddr = sub_val_var_memaddr; break;
                    case 0x0A:/*Sub_Sub_Val*/ bva = BitConverter.GetBytes(sub_sub_val_var); offsetaddr = sub_sub_val_var_memaddr; break;
                    case 0x0B:/*Default*/ bva = BitConverter.GetBytes(default_var); offsetaddr = default_var_memaddr; break;
                    case 0x0C:/*Min*/ bva = BitConverter.GetBytes(min_var); offsetaddr = min_var_memaddr; break;
                    case 0x0D:/*Max*/ bva = BitConverter.GetBytes(max_var); offsetaddr = max_var_memaddr; break;
                }
                // An unknown valsel leaves bva null and nothing is sent. Otherwise the length
                // passed is the byte count GetBytes produced.
                if (bva != null) Device.commands.umsr_BlockSetBlockConfig((uint)Id * 200 + (uint)offsetaddr, (uint)bva.Length, bva);
            }
            finally { System.Threading.Monitor.Exit(umsrBlock.DataUpdateLock); }
        }
        /// <summary>
        /// Reads an output by valsel as a bool. Valsel 200 reports whether Status is nonzero, 0x00
        /// to 0x03 are the four DigiStateOut bits and 0x10 to 0x13 are their negations. 0x20 and
        /// 0x27 are Y interval and Y tested for nonzero. Anything else returns false and leaves val
        /// unchanged.
        /// </summary>
        public override bool GetConValue(int valsel, ref bool val)
        {
            switch (valsel)
            {
                case 200:/*StatusOut*/ val = (Status != 0); return true;
                case 0x00: /*Is_Enable*/ val = (DigiStateOut & 0x1) != 0; return true;
                // Reads the same bit 0 as Is_Enable and negates it, so the two cases never report
                // the same value.
                case 0x10: /*NotIs_Enable*/ val = (DigiStateOut & 0x1) == 0; return true;
                case 0x01: /*Is_Min*/ val = (DigiStateOut & 0x2) != 0; return true;
                case 0x11: /*NotIs_Min*/ val = (DigiStateOut & 0x2) == 0; return true;
                case 0x02: /*Is_Max*/ val = (DigiStateOut & 0x4) != 0; return true;
                case 0x12: /*NotIs_Max*/ val = (DigiStateOut & 0x4) == 0; return true;
                case 0x03: /*Is_Interval*/ val = (DigiStateOut & 0x8) != 0; return true;
                case 0x13: /*NotIs_Interval*/ val = (DigiStateOut & 0x8) == 0; return true;
                case 0x20: /*Y_Interval*/ val = y_interval_var != 0; return true;
                case 0x27: /*Y*/ val = y_var != 0; return true;
            }
            return false;
        }
        /// <summary>
        /// Int variant: bits become 1 or 0, with the inverted cases swapped, and 200 returns Status
        /// cast to int.
        /// </summary>
        public override bool GetConValue(int valsel, ref int val)
        {
            switch (valsel)
            {
                case 200:/*StatusOut*/ val = (int)Status; return true;
                case 0x00: /*Is_Enable*/ val = ((DigiStateOut & 0x1) != 0) ? 1 : 0; return true;
                case 0x10: /*NotIs_Enable*/ val = ((DigiStateOut & 0x1) == 0) ? 1 : 0; return true;
                case 0x01: /*Is_Min*/ val = ((DigiStateOut & 0x2) != 0) ? 1 : 0; return true;
                case 0x11: /*NotIs_Min*/ val = ((DigiStateOut & 0x2) == 0) ? 1 : 0; return true;
                case 0x02: /*Is_Max*/ val = ((DigiStateOut & 0x4) != 0) ? 1 : 0; return true;
                case 0x12: /*NotIs_Max*/ val = ((DigiStateOut & 0x4) == 0) ? 1 : 0; return true;
                case 0x03: /*Is_Interval*/ val = ((DigiStateOut & 0x8) != 0) ? 1 : 0; return true;
                case 0x13: /*NotIs_Interval*/ val = ((DigiStateOut & 0x8) == 0) ? 1 : 0; return true;
                case 0x20: /*Y_Interval*/ val = y_interval_var; return true;
                case 0x27: /*Y*/ val = y_var; return true;
            }
            return false;
        }
        public override bool GetConValue(int valsel, ref float val)
        {
            switch (valsel)
            {
                case 200:/*StatusOut*/ val = (int)Status; return true;
                case 0x00: /*Is_Enable*/ val = ((DigiStateOut & 0x1) != 0) ? 1 : 0; return true;
                // Written as != 0 ? 0 : 1 instead of the == 0 ? 1 : 0 form used in the int
                // overload; both give the same result.
                case 0x10: /*NotIs_Enable*/ val = ((DigiStateOut & 0x1) != 0) ? 0 : 1; return true;
                case 0x01: /*Is_Min*/ val = ((DigiStateOut & 0x2) != 0) ? 1 : 0; return true;
                case 0x11: /*NotIs_Min*/ val = ((DigiStateOut & 0x2) != 0) ? 0 : 1; return true;
                case 0x02: /*Is_Max*/ val = ((DigiStateOut & 0x4) != 0) ? 1 : 0; return true;
                case 0x12: /*NotIs_Max*/ val = ((DigiStateOut & 0x4) != 0) ? 0 : 1; return true;
                case 0x03: /*Is_Interval*/ val = ((DigiStateOut & 0x8) != 0) ? 1 : 0; return true;
                case 0x13: /*NotIs_Interval*/ val = ((DigiStateOut & 0x8) != 0) ? 0 : 1; return true;
                case 0x20: /*Y_Interval*/ val = y_interval_var; return true;
                case 0x27: /*Y*/ val = y_var; return true;
            }
            return false;
        }
        #endregion /*getsetconvalue*/
        #region meta
        /// <summary>
        /// Reports the data type of each output valsel, using the same set of cases as GetConValue.
        /// An unknown valsel yields BlockConnectionDataTyp.No.
        /// </summary>
        public override BlockConnectionDataTyp GetOutConnectionDataTyp(int valsel)
        {
            switch (valsel)
            {
                case 200: /*Status*/ return (BlockConnectionDataTyp.int_type);
                case 0x00:/*Is_Enable*/ return (BlockConnectionDataTyp.dig_type);
                case 0x10:/*NotIs_Enable*/ return (BlockConnectionDataTyp.dig_type);
                case 0x01:/*Is_Min*/ return (BlockConnectionDataTyp.dig_type);
                case 0x11:/*NotIs_Min*/ return (BlockConnectionDataTyp.dig_type);
                case 0x02:/*Is_Max*/ return (BlockConnectionDataTyp.dig_type);
                case 0x12:/*NotIs_Max*/ return (BlockConnectionDataTyp.dig_type);
                case 0x03:/*Is_Interval*/ return (BlockConnectionDataTyp.dig_type);
                case 0x13:/*NotIs_Interval*/ return (BlockConnectionDataTyp.dig_type);
                case 0x20:/*Y_Interval*/ return (BlockConnectionDataTyp.int_type);
                case 0x27:/*Y*/ return (BlockConnectionDataTyp.int_type);
            }
            return (BlockConnectionDataTyp.No);
        }
        /// <summary>
        /// Input counterpart: valsel 0 to 5 are digital and 6 to 13 are int, matching the DataType
        /// on the connection objects. Anything else yields No.
        /// </summary>
        public override BlockConnectionDataTyp GetInConnectionDataTyp(int valsel)
        {
            switch (valsel)
            {
                case 0x00:/*Enable*/ return (BlockConnectionDataTyp.dig_type);
                case 0x01:/*Reset*/ return (BlockConnectionDataTyp.dig_type);
                case 0x02:/*Add*/ return (BlockConnectionDataTyp.dig_type);
                case 0x03:/*Add_Add*/ return (BlockConnectionDataTyp.dig_type);
                case 0x04:/*Sub*/ return (BlockConnectionDataTyp.dig_type);
                case 0x05:/*Sub_Sub*/ return (BlockConnectionDataTyp.dig_type);
                case 0x06:/*X*/ return (BlockConnectionDataTyp.int_type);
                case 0x07:/*Add_Val*/ return (BlockConnectionDataTyp.int_type);
                case 0x08:/*Add_Add_Val*/ return (BlockConnectionDataTyp.int_type);
                case 0x09:/*Sub_Val*/ return (BlockConnectionDataTyp.int_type);
                case 0x0A:/*Sub_Sub_Val*/ return (BlockConnectionDataTyp.int_type);
                case 0x0B:/*Default*/ return (BlockConnectionDataTyp.int_type);
                case 0x0C:/*Min*/ return (BlockConnectionDataTyp.int_type);
                case 0x0D:/*Max*/ return (BlockConnectionDataTyp.int_type);
            }
            return (BlockConnectionDataTyp.No);
        }
        #endregion /*meta*/
        #region ui_info
        /// <summary>
        /// Builds the two-line value text for the block: Y interval, a newline, then Y, each
        /// followed by MetaInfo.Unit. With the empty unit set by SetDefaults, values 5 and 12 give
        /// "5\n12".
        /// </summary>
        public override string GetBlockValueText()
        {
            return y_interval_var + MetaInfo.Unit + "\n" + y_var + MetaInfo.Unit;
        }
        #endregion /*ui_info*/
    }
}
