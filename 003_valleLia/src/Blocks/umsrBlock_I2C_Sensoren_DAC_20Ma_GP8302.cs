/*
 * Models a current-output DAC block: it mirrors the block's device-memory record on the host,
 * exposes that record as bindable properties and wires the block into the block connection graph.
 * The record is addressed as Id * 200 plus an offset. It holds float inputs at 80, 84 and 88, the
 * mA output at 92, the DAC count at 96, and five two-byte input connection pairs at 100..109.
 * InitBlockDetails loads that record, BlockDataDetailsUpdate refreshes only the five values, and
 * GetBlockDetails writes the same layout back, so all three must keep the same order. Property
 * setters push changed values to the device at once, and the valsel-keyed getters and setters let
 * other blocks read outputs and drive inputs. A companion bit-field class maps the low two bits of
 * Param to a selectable output mode.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.Threading;

namespace valleLia.Blocks
{
    ///Generate Code Block (BlockGenerator) __UMSR_BLOCKCODE_I2C_SENSOREN__

    public class umsrBlock_I2C_Sensoren_DAC_20Ma_GP8302 : umsrBlock
    {

        /// <summary>
        /// Backing fields for the five record values. InitBlockDetails and BlockDataDetailsUpdate
        /// fill them directly, so loading never echoes a write back; only the public properties
        /// below write to the device.
        /// </summary>
        private float _value_var = 0;
        private float _minvalue_var = 0;
        private float _maxvalue_var = 100f;
        private float _out_ma_var = 0;
        private int _out_dac_var = 0;

        /// <summary>
        /// Byte offsets of the values inside the block's record; WriteInValaue adds them to Id *
        /// 200, e.g. block Id 3 puts minvalue_var at 3 * 200 + 84 = 684. The property setters use
        /// the same numbers as literals, so both places must change together.
        /// </summary>
        public int value_var_memaddr = 80;
        public int minvalue_var_memaddr = 84;
        public int maxvalue_var_memaddr = 88;
        public int out_ma_var_memaddr = 92;
        public int out_dac_var_memaddr = 96;

        /// <summary>
        /// Builds a block with defaults only, without setting Id or reading a record.
        /// </summary>
        public umsrBlock_I2C_Sensoren_DAC_20Ma_GP8302(umsrSystem.umsrDevice dev) : base(dev)
        {
            SetDefaults();
        }
        
        /// <summary>
        /// ExtCode is set after SetDefaults, whose own InitByExtCode call ran with the earlier
        /// ExtCode, so InitByExtCode is called again to apply the new one.
        /// </summary>
        public umsrBlock_I2C_Sensoren_DAC_20Ma_GP8302(umsrSystem.umsrDevice dev, byte id, int ExtCode = 0) : base(dev)
        {
            Id = id;
            SetDefaults();
            MetaInfo.ExtCode = ExtCode;
            InitByExtCode();
        }
        
        /// <summary>
        /// Defaults come first so anything the record does not carry still has a value. BlockInit
        /// then reads ba, and InitByExtCode runs again once the loaded data is in place.
        /// </summary>
        public umsrBlock_I2C_Sensoren_DAC_20Ma_GP8302(umsrSystem.umsrDevice dev, byte id, byte[] ba) : base(dev)
        {
            Id = id;
            SetDefaults();
            BlockInit(id, ba);
            InitByExtCode();
        }

        /// <summary>
        /// Status code 16 gets this block's own localized text; every other code falls back to the
        /// base block's descriptions.
        /// </summary>
        protected override string GetInitStatusDescription(byte code)
        {
            if (code == 16) return Resources.API_Strings.ResourceManager.GetString("BF_i2c_sensoren__DAC_20MA_GP8302__Status_FUNCTION_UNAVAILABLE", Resources.API_Strings.Culture);
            return base.GetInitStatusDescription(code);
        }
        
        /// <summary>
        /// Order matters here. ParamBitField is created only when null, so a repeated call keeps
        /// the existing object and its link to this block. The values go through their property
        /// setters, which compare against the current fields and so send a device write only when a
        /// value really changes.
        /// </summary>
        public override void SetDefaults()
        {
            // DataLength is the live data from record offset 60 up to the connection bytes at 100:
            // 8 state bytes, 12 GPIO bytes and the five 4-byte values (80..99).
            DataLength = 40;
            BlockCode =   UMSR_BLOCKCODE.UMSR_BLOCKCODE_I2C_SENSOREN;
            BlockName =   Resources.API_Strings.BFGroup__i2c_sensoren__Name;
            BlockLabel =  "I2C";
            BlockDesc =   Resources.API_Strings.BFGroup__i2c_sensoren__Desc;
            FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_I2C_SENSOREN_DAC_20MA_GP8302;
            Name =        Resources.API_Strings.BF_i2c_sensoren__DAC_20MA_GP8302__Name;
            Desc =        Resources.API_Strings.BF_i2c_sensoren__DAC_20MA_GP8302__Desc;
            Label = "DAC20mA";
            SymbolFile =  "designer_image/linechart.png";
            SymbolFileOrg = "designer_image/linechart.png"; 

            ValueVataTyp =       120u;
            IsRealIO =    true;

            // Param Infos
            MetaInfo.Format = 1; // Default Format
            MetaInfo.Name =   Resources.API_Strings.BF_i2c_sensoren__DAC_20MA_GP8302__DefaultName;            
            MetaInfo.PosX =   0;
            MetaInfo.PosY =   0;
            MetaInfo.ImgAlt = 0;
            MetaInfo.SizeY =  100;
            MetaInfo.Unit =   "V";
            MetaInfo.Setting = (0b1111111111111111) >> 0;

            // Param    
            if(ParamBitField == null) ParamBitField = new Param_I2C_Sensoren_DAC_20Ma_GP8302Class(this);
            // Param 0 selects mode bits 00, i.e. Modus_0_25_mA. AllPropertychanged then tells
            // bound editors to reread Modus, because Param was written directly rather than
            // through the Modus setter, which would also call WriteParam.
            Param = (byte)((0 << 0));
            ParamBitField?.AllPropertychanged();
          
            // Zustand Ein- Ausgaenge

            // Ein-/Ausgabe Variablen
            DigiStateIn = 0;
            DigiStateIn = 0;

            // On a new block the fields already hold 0 and 100, so these assignments send nothing.
            // On a block that held other values, each differing one is written to the device when
            // Device and its commands exist.
            value_var = 0f; 
            minvalue_var = 0f; 
            maxvalue_var = 100f; 
            out_ma_var = 0f; 
            out_dac_var = 0;                   

            // Konnektions konfiguration  
            InitConnektionLists();            
            // Runs after InitConnektionLists has reset every input to BlockId 255 and ValSel 0, so
            // that reset does not undo anything InitByExtCode changes.
            InitByExtCode();
        }

        /// <summary>
        /// Reads five 4-byte values (record offsets 80..99), then five BlockId/ValSel byte pairs
        /// (the 100..109 connection slots), 30 bytes in all, leaving pos just past them. Fields are
        /// set directly, so no property change fires and nothing is written back. The order must
        /// match GetBlockDetails and the memaddr offsets.
        /// </summary>
        public override void InitBlockDetails(byte id, byte[] ba, ref int pos)
        {
            _value_var = BitConverter.ToSingle(ba, pos); pos += 4;
            _minvalue_var = BitConverter.ToSingle(ba, pos); pos += 4;
            _maxvalue_var = BitConverter.ToSingle(ba, pos); pos += 4;
            _out_ma_var = BitConverter.ToSingle(ba, pos); pos += 4;
            _out_dac_var = BitConverter.ToInt32(ba, pos); pos += 4;

            // Each input connection is stored as its source BlockId followed by the ValSel that
            // picks which of that block's values to use; the pairs follow InIndex order 0..4.
            Set_0Ma_Connection.BlockId = ba[pos]; pos += 1; Set_0Ma_Connection.ValSel = ba[pos]; pos += 1;
            Set_25Ma_Connection.BlockId = ba[pos]; pos += 1; Set_25Ma_Connection.ValSel = ba[pos]; pos += 1;
            Value_Connection.BlockId = ba[pos]; pos += 1; Value_Connection.ValSel = ba[pos]; pos += 1;
            Minvalue_Connection.BlockId = ba[pos]; pos += 1; Minvalue_Connection.ValSel = ba[pos]; pos += 1;
            Maxvalue_Connection.BlockId = ba[pos]; pos += 1; Maxvalue_Connection.ValSel = ba[pos]; pos += 1;
                        
        }
        
        /// <summary>
        /// Refreshes only the five values, 20 bytes from pos; connection bytes are not read. A
        /// PropertyChanged event fires only for values that differ, so an unchanged out_dac_var
        /// stays quiet. A float NaN never equals itself, so a NaN value raises its event on every
        /// update.
        /// </summary>
        public override void BlockDataDetailsUpdate(byte[] ba, ref int pos)
        {
            int var_idata = 0;
            float var_fdata = 0;

            var_fdata = BitConverter.ToSingle(ba, pos); pos += 4;
            if(_value_var != var_fdata) { _value_var = var_fdata; OnPropertyChanged("value_var"); } 
            var_fdata = BitConverter.ToSingle(ba, pos); pos += 4;
            if(_minvalue_var != var_fdata) { _minvalue_var = var_fdata; OnPropertyChanged("minvalue_var"); } 
            var_fdata = BitConverter.ToSingle(ba, pos); pos += 4;
            if(_maxvalue_var != var_fdata) { _maxvalue_var = var_fdata; OnPropertyChanged("maxvalue_var"); } 
            var_fdata = BitConverter.ToSingle(ba, pos); pos += 4;
            if(_out_ma_var != var_fdata) { _out_ma_var = var_fdata; OnPropertyChanged("out_ma_var"); } 
            var_idata = BitConverter.ToInt32(ba, pos); pos += 4;
            if(_out_dac_var != var_idata) { _out_dac_var = var_idata; OnPropertyChanged("out_dac_var"); } 
        }

        /// <summary>
        /// Writes the same 30-byte layout that InitBlockDetails reads, taking values from the
        /// public getters, so ba needs room for 30 bytes from pos. Starting at pos 0, the values
        /// end at 20 and the connection pairs at 30.
        /// </summary>
        public override void GetBlockDetails(byte id, byte[] ba, ref int pos)
        {
            // Werte Codieren
            byte[] temp;
            temp = BitConverter.GetBytes(value_var); Buffer.BlockCopy(temp, 0, ba, pos, temp.Length); pos += 4;
            temp = BitConverter.GetBytes(minvalue_var); Buffer.BlockCopy(temp, 0, ba, pos, temp.Length); pos += 4;
            temp = BitConverter.GetBytes(maxvalue_var); Buffer.BlockCopy(temp, 0, ba, pos, temp.Length); pos += 4;
            temp = BitConverter.GetBytes(out_ma_var); Buffer.BlockCopy(temp, 0, ba, pos, temp.Length); pos += 4;
            temp = BitConverter.GetBytes(out_dac_var); Buffer.BlockCopy(temp, 0, ba, pos, temp.Length); pos += 4;

            // Connections
            ba[pos] = Set_0Ma_Connection.BlockId; pos += 1; ba[pos] = Set_0Ma_Connection.ValSel; pos += 1;
            ba[pos] = Set_25Ma_Connection.BlockId; pos += 1; ba[pos] = Set_25Ma_Connection.ValSel; pos += 1;
            ba[pos] = Value_Connection.BlockId; pos += 1; ba[pos] = Value_Connection.ValSel; pos += 1;
            ba[pos] = Minvalue_Connection.BlockId; pos += 1; ba[pos] = Minvalue_Connection.ValSel; pos += 1;
            ba[pos] = Maxvalue_Connection.BlockId; pos += 1; ba[pos] = Maxvalue_Connection.ValSel; pos += 1;
                        
        }

        // Variablen getter/setter
        public bool digin_Set_0Ma { get { return (DigiStateIn >> 0 & 1) != 0; } set { var old = (DigiStateIn >> 0 & 1); if (value != (old != 0)) { if (value) DigiStateIn |= (int)(0b00000001); else DigiStateIn &= 0xFFFE; OnPropertyChanged("digin_Set_0Ma"); } } } // vwCODE
        /// <summary>
        /// Set_0Ma uses bit 0 of DigiStateIn and Set_25Ma uses bit 1. These setters change only the
        /// host copy and raise the event; they send nothing to the device. Clearing with 0xFFFE or
        /// 0xFFFD also zeroes every bit from 16 upward.
        /// </summary>
        public bool digin_Set_25Ma { get { return (DigiStateIn >> 1 & 1) != 0; } set { var old = (DigiStateIn >> 1 & 1); if (value != (old != 0)) { if (value) DigiStateIn |= (int)(0b00000010); else DigiStateIn &= 0xFFFD; OnPropertyChanged("digin_Set_25Ma"); } } } // vwCODE
        /// <summary>
        /// Has no setter. The inverted NotError output reads this same bit 0 of DigiStateOut.
        /// </summary>
        public bool digout_Error { get { return (DigiStateOut >> 0 & 1) != 0; } } // vrCODE
        /// <summary>
        /// Setters send first, then store: when Device and its commands exist, the new float goes
        /// as 4 bytes to Id * 200 + offset; otherwise only the host copy changes. Equal values are
        /// skipped, so setting the current value again neither writes nor notifies.
        /// </summary>
        public float value_var { get { return _value_var; } set { if (_value_var != value) { if((Device != null) && (Device.commands != null)) Device.commands.umsr_BlockSetBlockConfig((UInt32)(Id * 200 + 80), (UInt32)4, BitConverter.GetBytes((float)value)); _value_var = value; OnPropertyChanged("value_var");} } }
        public float minvalue_var { get { return _minvalue_var; } set { if (_minvalue_var != value) { if((Device != null) && (Device.commands != null)) Device.commands.umsr_BlockSetBlockConfig((UInt32)(Id * 200 + 84), (UInt32)4, BitConverter.GetBytes((float)value)); _minvalue_var = value; OnPropertyChanged("minvalue_var");} } }
        public float maxvalue_var { get { return _maxvalue_var; } set { if (_maxvalue_var != value) { if((Device != null) && (Device.commands != null)) Device.commands.umsr_BlockSetBlockConfig((UInt32)(Id * 200 + 88), (UInt32)4, BitConverter.GetBytes((float)value)); _maxvalue_var = value; OnPropertyChanged("maxvalue_var");} } }
        public float out_ma_var { get { return _out_ma_var; } set { if (_out_ma_var != value) { if((Device != null) && (Device.commands != null)) Device.commands.umsr_BlockSetBlockConfig((UInt32)(Id * 200 + 92), (UInt32)4, BitConverter.GetBytes((float)value)); _out_ma_var = value; OnPropertyChanged("out_ma_var");} } }
        /// <summary>
        /// out_dac_var is the only integer value; its 4 bytes are written as Int32 rather than
        /// float, matching the ToInt32 reads.
        /// </summary>
        public int out_dac_var { get { return _out_dac_var; } set { if (_out_dac_var != value) { if((Device != null) && (Device.commands != null)) Device.commands.umsr_BlockSetBlockConfig((UInt32)(Id * 200 + 96), (UInt32)4, BitConverter.GetBytes((int)value)); _out_dac_var = value; OnPropertyChanged("out_dac_var");} } }
        
        // Connektion Liste

        public umsrBlockConnection Set_0Ma_Connection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = Resources.API_Strings.BF_i2c_sensoren__DAC_20MA_GP8302__din__SET_0MA_Desc, BindingVar = "DigiStateIn_Bit0", BindingConnectionVar = "Set_0Ma_Connection", InIndex = 0, IsIn = true, Label = "Set_0mA", conection_mem_offset_addr = 100, var_mem_offset_addr = 60, ConID = 0 };
        /// <summary>
        /// InIndex is the valsel used by GetInConValue and SetInConValue. conection_mem_offset_addr
        /// is where the two-byte source pair sits (100, 102, 104, ...). var_mem_offset_addr is the
        /// record offset of the bound value; both digital inputs share 60, the state bytes holding
        /// DigiStateIn.
        /// </summary>
        public umsrBlockConnection Set_25Ma_Connection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = Resources.API_Strings.BF_i2c_sensoren__DAC_20MA_GP8302__din__SET_25MA_Desc, BindingVar = "DigiStateIn_Bit1", BindingConnectionVar = "Set_25Ma_Connection", InIndex = 1, IsIn = true, Label = "Set_25mA", conection_mem_offset_addr = 102, var_mem_offset_addr = 60, ConID = 1 };
        /// <summary>
        /// Numeric inputs carry ConIDs 35..37 while their InIndex is 2..4; the valsel switches
        /// below follow InIndex.
        /// </summary>
        public umsrBlockConnection Value_Connection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.float_type, DefaultValue = "0", ShowDiagramLine = false, Desc = Resources.API_Strings.BF_i2c_sensoren__DAC_20MA_GP8302__nin__VALUE__Desc, BindingVar = "value_var", BindingConnectionVar = "Value_Connection", InIndex = 2, IsIn = true, Label = "Value", conection_mem_offset_addr = 104, var_mem_offset_addr = 80, ConID = 35 };
        public umsrBlockConnection Minvalue_Connection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.float_type, DefaultValue = "0", ShowDiagramLine = false, Desc = Resources.API_Strings.BF_i2c_sensoren__DAC_20MA_GP8302__nin__MINVALUE__Desc, BindingVar = "minvalue_var", BindingConnectionVar = "Minvalue_Connection", InIndex = 3, IsIn = true, Label = "MinValue", conection_mem_offset_addr = 106, var_mem_offset_addr = 84, ConID = 36 };
        public umsrBlockConnection Maxvalue_Connection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.float_type, DefaultValue = "100", ShowDiagramLine = false, Desc = Resources.API_Strings.BF_i2c_sensoren__DAC_20MA_GP8302__nin__MAXVALUE__Desc, BindingVar = "maxvalue_var", BindingConnectionVar = "Maxvalue_Connection", InIndex = 4, IsIn = true, Label = "MaxValue", conection_mem_offset_addr = 108, var_mem_offset_addr = 88, ConID = 37 };
        /// <summary>
        /// For outputs, ConID is the valsel that GetConValue answers, so Error is 0 and its
        /// inverted twin is 16.
        /// </summary>
        public umsrBlockConnection Error_OutConnection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = Resources.API_Strings.BF_i2c_sensoren__DAC_20MA_GP8302__dout__ERROR_Desc, BindingVar = "DigiStateOut_Bit0", BindingConnectionVar = "Error_OutConnection", InIndex = 0, IsIn = false, Label = "Error", var_mem_offset_addr = 60, ConID = 0 };
        /// <summary>
        /// Flagged IsNot; GetConValue answers valsel 16 by inverting bit 0 of DigiStateOut, so it
        /// always reads as the opposite of Error.
        /// </summary>
        public umsrBlockConnection NotError_Connection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = "Inverted: " + Resources.API_Strings.BF_i2c_sensoren__DAC_20MA_GP8302__dout__ERROR_Desc, ShowDiagramLine = false, IsNot = true, BindingVar = "DigiStateOut_Bit16", BindingConnectionVar = "NotError_OutConnection", CanInSet = true, InIndex = 16, IsIn = false, Label = "", var_mem_offset_addr = 60, ConID = 16 };
        /// <summary>
        /// Numeric outputs; ConID 38 and 39 are the valsel values that GetConValue answers.
        /// </summary>
        public umsrBlockConnection Out_Ma_OutConnection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.float_type, DefaultValue = "0", BindingConnectionVar = "Out_Ma_OutConnection", Desc = Resources.API_Strings.BF_i2c_sensoren__DAC_20MA_GP8302__nout__OUT_MA__Desc, BindingVar = "out_ma_var", InIndex = 38, IsIn = false, Label = "Out_mA", var_mem_offset_addr = 92, ConID = 38 };
        /// <summary>
        /// Typed int_type, matching GetOutConnectionDataTyp for valsel 39.
        /// </summary>
        public umsrBlockConnection Out_Dac_OutConnection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.int_type, DefaultValue = "0", BindingConnectionVar = "Out_Dac_OutConnection", Desc = Resources.API_Strings.BF_i2c_sensoren__DAC_20MA_GP8302__nout__OUT_DAC__Desc, ShowDiagramLine = false, BindingVar = "out_dac_var", InIndex = 39, IsIn = false, Label = "Out_dac", var_mem_offset_addr = 96, ConID = 39 };

        /// <summary>
        /// Rebuilds the connection arrays the block publishes: inputs in InIndex order 0..4 with
        /// their sources reset, then the four outputs. The counts come out as 3 numeric and 2
        /// digital inputs, and 2 numeric and 2 digital outputs; the internal variable list is left
        /// empty.
        /// </summary>
        public void InitConnektionLists()
        {
            List<umsrBlockConnection> cinlist = new List<umsrBlockConnection>();
            List<umsrBlockConnection> coutlist = new List<umsrBlockConnection>();           
            List<umsrInternVarDesc> InternVarlist = new List<umsrInternVarDesc>();

            // Input Connections
            
            Set_0Ma_Connection.BlockId = 255;
            Set_0Ma_Connection.ValSel = 0;
            // Every input gets the same reset pair, BlockId 255 and ValSel 0. List order here
            // becomes the InConnectionList order, so it follows InIndex 0..4.
            cinlist.Add(Set_0Ma_Connection);
            Set_25Ma_Connection.BlockId = 255;
            Set_25Ma_Connection.ValSel = 0;
            cinlist.Add(Set_25Ma_Connection);
            Value_Connection.BlockId = 255;
            Value_Connection.ValSel = 0;
            cinlist.Add(Value_Connection);
            Minvalue_Connection.BlockId = 255;
            Minvalue_Connection.ValSel = 0;
            cinlist.Add(Minvalue_Connection);
            Maxvalue_Connection.BlockId = 255;
            Maxvalue_Connection.ValSel = 0;
            cinlist.Add(Maxvalue_Connection);
                        // Output Connections
            
            coutlist.Add(Error_OutConnection);
            coutlist.Add(NotError_Connection);
            coutlist.Add(Out_Ma_OutConnection);
            coutlist.Add(Out_Dac_OutConnection);

            // Anything not dig_type counts as numeric, so the int-typed Out_dac is counted with
            // the float Out_mA.
            NumericOutConnectionCount = coutlist.Where(b => (b.DataType != BlockConnectionDataTyp.dig_type)).Count();
            NumericInConnectionCout = cinlist.Where(b => (b.DataType != BlockConnectionDataTyp.dig_type)).Count();

            DigitalOutConnectionCount = coutlist.Where(b => (b.DataType == BlockConnectionDataTyp.dig_type)).Count();
            DigitalInConnectionCount = cinlist.Where(b => (b.DataType == BlockConnectionDataTyp.dig_type)).Count();

            // Parrent setzen
            foreach (var con in cinlist) con.parentblock = this;
            foreach (var con in coutlist) con.parentblock = this;

            // Listen Public machen
            InConnectionList = cinlist.ToArray();
            OutConnectionList = coutlist.ToArray();
            InternVariableList = InternVarlist.ToArray();
        }

        // Getter

        // Eingaenge bool
        public override bool GetInConValue(Int32 valsel, ref bool val)
        {
            // Valsel is the input's InIndex. Numeric inputs read as true when nonzero, and an
            // unknown valsel returns false with val untouched.
            switch(valsel)
            {
            case 0: val = ((DigiStateIn >> 0 & 1) != 0); return true;
            case 1: val = ((DigiStateIn >> 1 & 1) != 0); return true;
            case 2: val = (value_var != 0); return true;
            case 3: val = (minvalue_var != 0); return true;
            case 4: val = (maxvalue_var != 0); return true;
            default: return false;
            }       
        }        
        // Eingaenge int
        public override bool GetInConValue(Int32 valsel, ref int val)
        {
            // Floats are cast toward zero, e.g. a value_var of 2.9 gives 2 and -2.9 gives -2.
            switch(valsel)
            {
            case 0: val = ((DigiStateIn >> 0 & 1) == 0) ? 0 : 1; return true;
            case 1: val = ((DigiStateIn >> 1 & 1) == 0) ? 0 : 1; return true;
            case 2: val = (int)value_var; return true;
            case 3: val = (int)minvalue_var; return true;
            case 4: val = (int)maxvalue_var; return true;
            default: return false;
            }       
        }        

        // Eingaenge float
        public override bool GetInConValue(Int32 valsel, ref float val)
        {
            switch (valsel)
            {
            case 0: val = (((DigiStateIn >> 0 & 1) != 0) ? 1f : 0f); return true;
            case 1: val = (((DigiStateIn >> 1 & 1) != 0) ? 1f : 0f); return true;
            case 2: val = (float)value_var; return true;
            case 3: val = (float)minvalue_var; return true;
            case 4: val = (float)maxvalue_var; return true;
            default: return false;
            }
        }
        
        // Eingaenge List
        public override double GetInConValue(Int32 valsel)
        {
            // Unlike the ref overloads, this one has no found flag: an unknown valsel returns 0,
            // the same as a zero input.
            switch (valsel)
            {
            case 0: return (((DigiStateIn >> 0 & 1) != 0) ? (double)1 : (double)0);
            case 1: return (((DigiStateIn >> 1 & 1) != 0) ? (double)1 : (double)0);
            case 2: return value_var;
            case 3: return minvalue_var;
            case 4: return maxvalue_var;
            default: return 0;
            }
        }

        // Setter

        // Eingaenge bool
        public override void SetInConValue(Int32 valsel, bool val)
        {
            // Digital inputs change only the host DigiStateIn, with no event and no device write.
            // Numeric inputs go through their setters, so a changed value is written to the device
            // at once; true becomes 1f and false 0f.
            switch (valsel)
            {
            case 0: if (val) DigiStateIn |= 0b00000001; else DigiStateIn &= 0xFFFE; break;
            case 1: if (val) DigiStateIn |= 0b00000010; else DigiStateIn &= 0xFFFD; break;
            case 2: value_var = val ? 1f : 0f; break;
            case 3: minvalue_var = val ? 1f : 0f; break;
            case 4: maxvalue_var = val ? 1f : 0f; break;
            default: break;
            }
        }

        // Eingaenge int
        public override void SetInConValue(Int32 valsel, int val)
        {
            // The int is converted to float on assignment, which is exact only up to 2^24;
            // 16777217, for example, is stored as 16777216.
            switch (valsel)
            {
            case 0: if (val != 0) DigiStateIn |= 0b00000001; else DigiStateIn &= 0xFFFE; break;
            case 1: if (val != 0) DigiStateIn |= 0b00000010; else DigiStateIn &= 0xFFFD; break;
            case 2: value_var = val; break;
            case 3: minvalue_var = val; break;
            case 4: maxvalue_var = val; break;
            default: break;
            }
        }

        // Eingaenge float
        public override void SetInConValue(Int32 valsel, float val)
        {
            // Same mapping as the int overload; any nonzero float, including NaN, sets a digital
            // bit.
            switch (valsel)
            {
            case 0: if (val != 0f) DigiStateIn |= 0b00000001; else DigiStateIn &= 0xFFFE; break;
            case 1: if (val != 0f) DigiStateIn |= 0b00000010; else DigiStateIn &= 0xFFFD; break;
            case 2: value_var = (float)val; break;
            case 3: minvalue_var = (float)val; break;
            case 4: maxvalue_var = (float)val; break;
            default: break;
            }
        }

        // Eingang ins Geraet schreiben
        public override void WriteInValaue(Int32 valsel)
        {
            // Waits at most one second for the lock shared by all blocks. On timeout the write is
            // dropped without notice, so callers cannot tell it was skipped.
            if (!Monitor.TryEnter(umsrBlock.DataUpdateLock, 1000)) return;
            try
            {
                byte[] data = null;
                int addr = 0;
                switch (valsel)
                {
                // Both digital inputs write the whole DigiStateIn word, so sending one bit also
                // sends the current state of the other.
                case 0: data = BitConverter.GetBytes(DigiStateIn); addr = DigiStateInAddrOffset; break;
                case 1: data = BitConverter.GetBytes(DigiStateIn); addr = DigiStateInAddrOffset; break;
                case 2: data = BitConverter.GetBytes(value_var); addr = value_var_memaddr; break;
                case 3: data = BitConverter.GetBytes(minvalue_var); addr = minvalue_var_memaddr; break;
                case 4: data = BitConverter.GetBytes(maxvalue_var); addr = maxvalue_var_memaddr; break;
                }
                // An unknown valsel leaves data null and nothing is sent. Otherwise the address is
                // Id * 200 plus the offset, e.g. valsel 4 on block Id 2 writes 4 bytes at 488.
                if (data != null) Device.commands.umsr_BlockSetBlockConfig((UInt32)(Id * 200 + addr), (UInt32)data.Length, data);
            }
            finally
            {
                // Released in finally so an exception from the device call cannot leave the shared
                // lock held.
                Monitor.Exit(umsrBlock.DataUpdateLock);
            }
        }

        // Ausgaenge bool       
        public override bool GetConValue(Int32 valsel, ref bool val)
        {
            // Valsel here is the output ConID, plus 200 for the block Status. Numeric outputs read
            // as true when nonzero.
            switch(valsel)
            {
            case 200: val = (Status != 0); return true;
            case 0: val = ((DigiStateOut >> 0 & 1) != 0); return true;
            case 16: val = ((DigiStateOut >> 0 & 1) == 0); return true;
            case 38: val = ((float)out_ma_var != 0); return true;
            case 39: val = ((int)out_dac_var != 0); return true;
            default: return false;
            }        
        }
        
        // Ausgaenge int
        public override bool GetConValue(Int32 valsel, ref int val)
        {
            // Valsel 16 gives 1 when the error bit is clear; out_ma_var is truncated toward zero.
            switch(valsel)
            {
            case 200: val = Status; return true;
            case 0: val = ((DigiStateOut >> 0 & 1) == 0) ? 0 : 1; return true;
            case 16: val = ((DigiStateOut >> 0 & 1) == 0) ? 1 : 0; return true;
            case 38: val = (int)out_ma_var; return true;
            case 39: val = (int)out_dac_var; return true;
            default: return false;
            }        
        }
        

        // Ausgaenge float
        public override bool GetConValue(Int32 valsel, ref float val)
        {
            // out_dac_var converts to float exactly only for counts up to 2^24.
            switch (valsel)
            {
            case 200: val = (float)Status; return true;
            case 0: val = (((DigiStateOut >> 0 & 1) != 0) ? 1f : 0f); return true;
            case 16: val = (((DigiStateOut >> 0 & 1) != 0) ? 0f : 1f); return true;
            case 38: val = (float)out_ma_var; return true;
            case 39: val = (float)out_dac_var; return true;
            default: return false;
            }
        }

        // Ausgaenge Datentyp
        public override BlockConnectionDataTyp GetOutConnectionDataTyp(Int32 valsel)
        { 
            // Must agree with GetConValue on the same five valsels: 200 (Status) and 39 (DAC
            // count) are int, 38 is float, and anything else is No.
            switch(valsel)
            {
            case 200: return BlockConnectionDataTyp.int_type;
            case 0: return BlockConnectionDataTyp.dig_type;
            case 16: return BlockConnectionDataTyp.dig_type;
            case 38: return BlockConnectionDataTyp.float_type;
            case 39: return BlockConnectionDataTyp.int_type;
            default: return BlockConnectionDataTyp.No;
            }        
        }

        // Eingaenge Datentyp
        public override BlockConnectionDataTyp GetInConnectionDataTyp(Int32 valsel)
        {
            // Matches the InIndex order and the DataType of each input descriptor.
            switch (valsel)
            {
            case 0: return BlockConnectionDataTyp.dig_type;
            case 1: return BlockConnectionDataTyp.dig_type;
            case 2: return BlockConnectionDataTyp.float_type;
            case 3: return BlockConnectionDataTyp.float_type;
            case 4: return BlockConnectionDataTyp.float_type;
            default: return BlockConnectionDataTyp.No;
            }
        }

        // Text für die Kompakte Anzeige mit Wert auf der Fläche des Icons
        public override string GetBlockValueText() 
        {
            // Rounds out_ma_var to MetaInfo.Format decimals (1 by default) and appends the unit,
            // e.g. 12.34 becomes "12.3V". The number is formatted with the current culture, and a
            // Format outside 0..15 makes Math.Round throw.
            return (Math.Round(out_ma_var,MetaInfo.Format)).ToString()+MetaInfo.Unit;
        }
        
    }

    /// <summary>
    /// Mode selector stored in the low two bits of the parent block's Param; the DAC block above
    /// uses it as its ParamBitField.
    /// </summary>
    public class Param_I2C_Sensoren_DAC_20Ma_GP8302Class : Config.umsrBitField
    {
        private umsrBlock parentblock;

        public Param_I2C_Sensoren_DAC_20Ma_GP8302Class(umsrBlock block)
        {
            parentblock = block;
        }

        /// <summary>
        /// Reading returns Param bits 0..1 as the mode. Writing masks the value to two bits, clears
        /// those bits, ORs the value in, raises the change and then calls WriteParam on the parent;
        /// Param bits 2..7 are kept.
        /// </summary>
        [System.ComponentModel.Description("Ausgabe 0 .. 25 mA oder 4 .. 20 mA")]
        [System.ComponentModel.DefaultValue(Modus_value.Modus_0_25_mA)]
        [System.ComponentModel.Category("Parameter")]
        public Modus_value Modus { get { return (Modus_value)((parentblock.Param >> 0) & 0b00000011); } set { byte val = (byte)(value & (Modus_value)0b00000011); parentblock.Param = (byte)(parentblock.Param & ~0b00000011); parentblock.Param = (byte)(parentblock.Param | val); OnPropertyChanged("Modus"); parentblock.WriteParam(); } }
        /// <summary>
        /// Only 0 and 1 are named, so Param with both low bits set reads back as 3, which has no
        /// member.
        /// </summary>
        [System.ComponentModel.TypeConverter(typeof(Converter.EnumDescriptionTypeConverter))]
        public enum Modus_value
        { 
            [System.ComponentModel.Description("0 25 mA")]
            Modus_0_25_mA = 0,
            [System.ComponentModel.Description("4 20 mA")]
            Modus_4_20_mA = 1,
        }

        /// <summary>
        /// Raises the change for every bit-field property, here just Modus; SetDefaults calls it
        /// after writing Param directly.
        /// </summary>
        public override void AllPropertychanged()
        {
            OnPropertyChanged("Modus");
        }
    }
}
