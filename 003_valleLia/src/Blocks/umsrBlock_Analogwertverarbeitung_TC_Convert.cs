/*
 * Describes one function block that turns a thermocouple millivolt input and a cold-junction
 * temperature into a temperature, and moves its state to and from a device byte image. Each input
 * or output connection is a preset descriptor. SetDefaults resets the block's metadata, parameter
 * word, values and input routing. InitBlockDetails and GetBlockDetails read and write the same
 * 26-byte layout: five 4-byte values (offsets 68–87), then a source block id and value selector
 * for each of the three inputs (88–93). BlockDataDetailsUpdate refreshes only the five values and
 * raises a change notification for each one that differs.
 */
using System;
using System.ComponentModel;
using System.Text;
using System.Text.Json.Nodes;
using System.Text.Json.Serialization;
using valleLia.umsrSystem;
using valleLia.Config;
using valleLia.Converter;
using System.Resources;
using valleLia.Resources;



namespace valleLia.Blocks
{
    public partial class umsrBlock_Analogwertverarbeitung_TC_Convert : umsrBlock
     {

        /// <summary>
        /// Codes 0x01 and 0x10 get texts specific to this block. Any other code falls through to
        /// the base class's text.
        /// </summary>
        protected override string GetInitStatusDescription(byte code)
        {
            switch (code)
            {
                case 0x01:
                    return Resources.API_Strings.BF_analogwertverarbeitung__TC_CONVERT__Status_DRIVER_INIT_FAILED;
                case 0x10:
                    return Resources.API_Strings.BF_analogwertverarbeitung__TC_CONVERT__Status_FUNCTION_UNAVAILABLE;
                default:
                    return base.GetInitStatusDescription(code);
            }
        }
         
        /// <summary>
        /// Digital input on bit 0 of DigiStateIn. Its default "1" matches SetDefaults, which sets
        /// that bit so a new block starts enabled. Routing offsets 88, 90 and 92 step by 2 because
        /// each input stores a block id byte followed by a selector byte.
        /// </summary>
        public umsrBlockConnection Enable_Connection { get; set; } = new umsrBlockConnection()
             { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "1", Desc = Resources.API_Strings.BF_analogwertverarbeitung__TC_CONVERT__din__ENABLE_Desc, BindingVar = "DigiStateIn_Bit0", BindingConnectionVar ="Enable_Connection", InIndex = 0, IsIn = true, Label = "enable", conection_mem_offset_addr = 88, var_mem_offset_addr = 60, ConID = 0 }; 

         /// <summary>
         /// Paired with Enable_Connection; IsEnableInSet reads that same bit 0.
         /// </summary>
         public  override bool HasEnableFunctionIn { get;  set; } = true;
         
        public umsrBlockConnection Tc_Voltage_Mv_Connection { get; set; } = new umsrBlockConnection()
             { DataType = BlockConnectionDataTyp.float_type, DefaultValue = "0", ShowDiagramLine=false, Desc = Resources.API_Strings.BF_analogwertverarbeitung__TC_CONVERT__nin__TC_VOLTAGE_MV__Desc, BindingVar = "tc_voltage_mv_var", BindingConnectionVar ="Tc_Voltage_Mv_Connection", InIndex = 1, IsIn = true, Label = "tc_voltage_mV", conection_mem_offset_addr = 90, var_mem_offset_addr = 68, ConID = 32 }; 
         
        public umsrBlockConnection Cold_Junction_Temp_Connection { get; set; } = new umsrBlockConnection()
             { DataType = BlockConnectionDataTyp.float_type, DefaultValue = "0", ShowDiagramLine=false, Desc = Resources.API_Strings.BF_analogwertverarbeitung__TC_CONVERT__nin__COLD_JUNCTION_TEMP__Desc, BindingVar = "cold_junction_temp_var", BindingConnectionVar ="Cold_Junction_Temp_Connection", InIndex = 2, IsIn = true, Label = "cold_junction_temp", conection_mem_offset_addr = 92, var_mem_offset_addr = 72, ConID = 33 }; 

        
 

            
        /// <summary>
        /// Reflects bit 0 of DigiStateOut. GetConValue serves it as selector 0.
        /// </summary>
        public umsrBlockConnection Error_OutConnection { get; set; } = new umsrBlockConnection()
             { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = Resources.API_Strings.BF_analogwertverarbeitung__TC_CONVERT__dout__ERROR_Desc, BindingVar = "DigiStateOut_Bit0", BindingConnectionVar ="Error_OutConnection", InIndex = 0, IsIn = false, Label = "error", var_mem_offset_addr = 60, ConID = 0 }; 
         
        /// <summary>
        /// Has no storage of its own. Selector 16 is computed as the inverse of DigiStateOut bit 0,
        /// so error = 1 reads as 0 here.
        /// </summary>
        public umsrBlockConnection NotError_Connection { get; set; } = new umsrBlockConnection()
             { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc="Inverted: " + Resources.API_Strings.BF_analogwertverarbeitung__TC_CONVERT__dout__ERROR_Desc, ShowDiagramLine = false, IsNot = true, BindingVar = "DigiStateOut_Bit16", BindingConnectionVar ="NotError_OutConnection", CanInSet = true, InIndex = 16, IsIn = false, Label = "", var_mem_offset_addr = 60, ConID = 16 };
         
        /// <summary>
        /// Bound to the same cold_junction_temp_var as input 2, so selector 33 reports back
        /// whatever value arrives on that input.
        /// </summary>
        public umsrBlockConnection Cold_Junction_Temp_OutConnection { get; set; } = new umsrBlockConnection()
             { DataType = BlockConnectionDataTyp.float_type, DefaultValue = "0", BindingConnectionVar = "Cold_Junction_Temp_OutConnection", Desc = Resources.API_Strings.BF_analogwertverarbeitung__TC_CONVERT__nout__COLD_JUNCTION_TEMP__Desc, BindingVar = "cold_junction_temp_var", InIndex = 33, IsIn = true, Label = "cold_junction_temp", var_mem_offset_addr = 72, ConID = 33 };
         
        public umsrBlockConnection Temperature_OutConnection { get; set; } = new umsrBlockConnection()
             { DataType = BlockConnectionDataTyp.float_type, DefaultValue = "0", BindingConnectionVar = "Temperature_OutConnection", Desc = Resources.API_Strings.BF_analogwertverarbeitung__TC_CONVERT__nout__TEMPERATURE__Desc, ShowDiagramLine = false, BindingVar = "temperature_var", InIndex = 34, IsIn = true, Label = "temperature", var_mem_offset_addr = 76, ConID = 34 };
        
        
                
        /// <summary>
        /// Read-only internal variable listed by InitConnektionLists. It holds the value stored at
        /// offset 80.
        /// </summary>
        public umsrInternVarDesc Last_T_Tc_InternVarDesc { get; set; } = new umsrInternVarDesc()
             { DataType = BlockConnectionDataTyp.float_type, DefaultValue = "0",  BindingConnectionVar = "Last_T_Tc_InternVarDesc", Desc = "Letzte gültige Thermoelementtemperatur", BindingVar = "last_t_tc_var", CanEdit = false, Label = "last_t_tc"};
         
        public umsrInternVarDesc Tc_Type_InternVarDesc { get; set; } = new umsrInternVarDesc()
             { DataType = BlockConnectionDataTyp.int_type, DefaultValue = "0",  BindingConnectionVar = "Tc_Type_InternVarDesc", Desc = "", BindingVar = "tc_type_var", CanEdit = false, Label = "tc_type"};
         
         /// <summary>
         /// Backing fields are written directly by InitBlockDetails and BlockDataDetailsUpdate,
         /// which send nothing to the device. The public properties send a value to the device only
         /// when it changes.
         /// </summary>
         float _tc_voltage_mv_var = 0.0f;
         /// <summary>
         /// Offset within this block's device memory. The absolute address is Id * 200 + offset;
         /// for example, block 3 puts this value at 668.
         /// </summary>
         public int tc_voltage_mv_var_memaddr = 68;
         
         float _cold_junction_temp_var = 0.0f;
         public int cold_junction_temp_var_memaddr = 72;
         
         float _temperature_var = 0.0f;
         public int temperature_var_memaddr = 76;
         
         float _last_t_tc_var = 0.0f;
         public int last_t_tc_var_memaddr = 80;
         
         int _tc_type_var = 0;
         public int tc_type_var_memaddr = 84;
         
         /// <summary>
         /// Only applies defaults; Id keeps whatever the base class gives it.
         /// </summary>
         public umsrBlock_Analogwertverarbeitung_TC_Convert(umsrDevice dev) : base(dev)
         {
             SetDefaults();
         }
         
         /// <summary>
         /// ExtCode is assigned after SetDefaults, and InitByExtCode runs again so that it sees the
         /// new code rather than the one present during SetDefaults.
         /// </summary>
         public umsrBlock_Analogwertverarbeitung_TC_Convert(umsrDevice dev, byte id, int ExtCode = 0) : base(dev)
        {
            Id = id;
            SetDefaults();
            MetaInfo.ExtCode = ExtCode;
            InitByExtCode();
        }

        /// <summary>
        /// BlockInit runs after SetDefaults. Running SetDefaults afterwards would reset the loaded
        /// values and put the input routing back to block 255.
        /// </summary>
        public umsrBlock_Analogwertverarbeitung_TC_Convert(umsrDevice dev, byte id, byte[] ba) : base(dev)
        {
            Id = id;
            SetDefaults();
            BlockInit(id, ba);
            InitByExtCode();
        }

        public override void SetDefaults()
        {
            DataLength = 28;
            BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_ANALOGWERTVERARBEITUNG;
            BlockName = Resources.API_Strings.BFGroup__analogwertverarbeitung__Name;
            BlockLabel = "av";
            BlockDesc = Resources.API_Strings.BFGroup__analogwertverarbeitung__Desc;
            FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ANALOGWERTVERARBEITUNG_TC_CONVERT;
            Name = Resources.API_Strings.BF_analogwertverarbeitung__TC_CONVERT__Name;
            Desc = Resources.API_Strings.BF_analogwertverarbeitung__TC_CONVERT__Desc;
            Label = "tc_conv";
            SymbolFile = "block_image/thermoelement.png";
            SymbolFileOrg = "block_image/thermoelement.png";
            ValueVataTyp = 15u;
            MetaInfo.Format = 1;
            MetaInfo.Name = Resources.API_Strings.BF_analogwertverarbeitung__TC_CONVERT__DefaultName;
            MetaInfo.PosX = 0;
            MetaInfo.PosY = 0;
            MetaInfo.ImgAlt = 0;
            MetaInfo.SizeY = 100;
            MetaInfo.Unit = "";
            MetaInfo.Setting = 0xFFFF;

            // The bit-field view is created only once. Later SetDefaults calls reuse it because it
            // reads and writes the parent's Param.
            if (ParamBitField == null) ParamBitField = new Param_Analogwertverarbeitung_TC_ConvertClass(this);
            // Param bits 0–3 hold the thermocouple type, bit 4 the error mode and bits 5–6 the
            // fallback value. 0x0040 decodes as type 0 (k), error mode off, and (0x40 & 0x60) >> 5
            // = 2, which is temp_25.
            Param = 0x0040;
            // Refreshes anything bound to Tc_Type, Error_Mode and DefaultValue after Param was
            // replaced without going through their setters.
            ParamBitField?.AllPropertychanged();
            DigiStateIn = 0;
            // Clears all input bits, then sets bit 0 alone to enable the block.
            DigiStateIn = 0b0000000000000000;
            DigiStateIn |= 0b1;
            // These go through the property setters, which return early when the value is already
            // 0. So a device write happens only if SetDefaults runs on a block that already holds
            // other values.
            tc_voltage_mv_var = 0.0f;
            cold_junction_temp_var = 0.0f;
            temperature_var = 0.0f;
            last_t_tc_var = 0.0f;
            tc_type_var = 0;

            // Sets each input's source to block 255 with selector 0 and rebuilds the lists. This
            // gives 2 numeric and 1 digital inputs, and 2 numeric and 2 digital outputs.
            InitConnektionLists();
            InitByExtCode();
        }

        /// <summary>
        /// Advances pos by 26 and throws if fewer bytes remain in ba. Values go straight into the
        /// backing fields, with no device write and no notification.
        /// </summary>
        public override void InitBlockDetails(byte id, byte[] ba, ref int pos)
        {
            _tc_voltage_mv_var = BitConverter.ToSingle(ba, pos); pos = pos + 4;
            _cold_junction_temp_var = BitConverter.ToSingle(ba, pos); pos = pos + 4;
            _temperature_var = BitConverter.ToSingle(ba, pos); pos = pos + 4;
            _last_t_tc_var = BitConverter.ToSingle(ba, pos); pos = pos + 4;
            _tc_type_var = BitConverter.ToInt32(ba, pos); pos = pos + 4;

            // Each input's source is read as a pair: the source block id, then the value selector
            // within that block.
            Enable_Connection.BlockId = (byte)ba[pos]; pos = pos + 1;
            Enable_Connection.ValSel = (byte)ba[pos]; pos = pos + 1;
            Tc_Voltage_Mv_Connection.BlockId = (byte)ba[pos]; pos = pos + 1;
            Tc_Voltage_Mv_Connection.ValSel = (byte)ba[pos]; pos = pos + 1;
            Cold_Junction_Temp_Connection.BlockId = (byte)ba[pos]; pos = pos + 1;
            Cold_Junction_Temp_Connection.ValSel = (byte)ba[pos]; pos = pos + 1;
        }
                
        /// <summary>
        /// Reads only the 20 value bytes, so input routing stays as it is. A float NaN never equals
        /// itself, so a NaN value raises a notification on every update.
        /// </summary>
        public override void BlockDataDetailsUpdate(byte[] ba, ref int pos)
        {
            int tmp_int = 0;
            float tmp_single = 0;

            tmp_single = BitConverter.ToSingle(ba, pos); pos = pos + 4;
            if (_tc_voltage_mv_var != tmp_single)
            {
                _tc_voltage_mv_var = tmp_single;
                OnPropertyChanged("tc_voltage_mv_var");
            }

            tmp_single = BitConverter.ToSingle(ba, pos); pos = pos + 4;
            if (_cold_junction_temp_var != tmp_single)
            {
                _cold_junction_temp_var = tmp_single;
                OnPropertyChanged("cold_junction_temp_var");
            }

            tmp_single = BitConverter.ToSingle(ba, pos); pos = pos + 4;
            if (_temperature_var != tmp_single)
            {
                _temperature_var = tmp_single;
                OnPropertyChanged("temperature_var");
            }

            tmp_single = BitConverter.ToSingle(ba, pos); pos = pos + 4;
            if (_last_t_tc_var != tmp_single)
            {
                _last_t_tc_var = tmp_single;
                OnPropertyChanged("last_t_tc_var");
            }

            tmp_int = BitConverter.ToInt32(ba, pos); pos = pos + 4;
            if (_tc_type_var != tmp_int)
            {
                _tc_type_var = tmp_int;
                OnPropertyChanged("tc_type_var");
            }
        }

        /// <summary>
        /// Mirrors InitBlockDetails byte for byte, so writing then reading restores the same values
        /// and routing. The caller must size ba so it has 26 bytes free from pos.
        /// </summary>
        public override void GetBlockDetails(byte id, byte[] ba, ref int pos)
        {
            byte[] valBytes;

            // Reads through the property getters, which return the backing fields unchanged.
            valBytes = System.BitConverter.GetBytes(tc_voltage_mv_var);
            System.Buffer.BlockCopy(valBytes, 0, ba, pos, valBytes.Length); pos = pos + 4;
            
            valBytes = System.BitConverter.GetBytes(cold_junction_temp_var);
            System.Buffer.BlockCopy(valBytes, 0, ba, pos, valBytes.Length); pos = pos + 4;
            
            valBytes = System.BitConverter.GetBytes(temperature_var);
            System.Buffer.BlockCopy(valBytes, 0, ba, pos, valBytes.Length); pos = pos + 4;
            
            valBytes = System.BitConverter.GetBytes(last_t_tc_var);
            System.Buffer.BlockCopy(valBytes, 0, ba, pos, valBytes.Length); pos = pos + 4;
            
            valBytes = System.BitConverter.GetBytes(tc_type_var);
            System.Buffer.BlockCopy(valBytes, 0, ba, pos, valBytes.Length); pos = pos + 4;
             
            // The routing pairs follow the five values in the same order that InitBlockDetails
            // reads them.
            ba[pos] = Enable_Connection.BlockId; pos = pos + 1;
            ba[pos] = Enable_Connection.ValSel; pos = pos + 1;
            ba[pos] = Tc_Voltage_Mv_Connection.BlockId; pos = pos + 1;
            ba[pos] = Tc_Voltage_Mv_Connection.ValSel; pos = pos + 1;
            ba[pos] = Cold_Junction_Temp_Connection.BlockId; pos = pos + 1;
            ba[pos] = Cold_Junction_Temp_Connection.ValSel; pos = pos + 1;
        }

    }
}
