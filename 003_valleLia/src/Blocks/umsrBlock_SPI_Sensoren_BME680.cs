/*
 * Models one BME680 sensor block as a mirror of that block's memory record on the device, where
 * every value sits at Id * 200 plus a fixed offset between 80 and 128, followed by the two-byte
 * input connection entries from 129. SetDefaults builds the connection and internal-variable lists
 * and resets all values. InitBlockDetails and GetBlockDetails read and write the same 57-byte
 * layout, and BlockDataDetailsUpdate refreshes the first 49 of those bytes from live data.
 * Property setters push each changed value to the device through umsr_BlockSetBlockConfig before
 * storing it locally. The In/Out connection methods reach those properties by selector number.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.ComponentModel;
using System.Threading;
using valleLia.umsrSystem;
using valleLia.Resources;



namespace valleLia.Blocks
{
    /// <summary>
    /// Every constructor runs SetDefaults, which creates the parameter object and the connection
    /// arrays, so no instance exists without InConnectionList, OutConnectionList and
    /// InternVariableList filled.
    /// </summary>
    public class umsrBlock_SPI_Sensoren_BME680 : umsrBlock
    {
        /// <summary>
        /// Maps the device's init status codes to localized texts. Codes 1 to 8 and 0x10 have
        /// BME680-specific messages; all other codes fall through to the base block.
        /// </summary>
        protected override string GetInitStatusDescription(byte code)
        {
            switch (code)
            {

                case 0x1:
                    return valleLia.Resources.API_Strings.BF_spi_sensoren__BME680__Status_CS_PIN_INVALID;
                case 0x2:
                    return valleLia.Resources.API_Strings.BF_spi_sensoren__BME680__Status_DRIVER_INIT_FAILED;
                case 0x3:
                    return valleLia.Resources.API_Strings.BF_spi_sensoren__BME680__Status_SPI_SPEED_INVALID;
                case 0x4:
                    return valleLia.Resources.API_Strings.BF_spi_sensoren__BME680__Status_SPI_BUS_INIT_FAILED;
                case 0x5:
                    return valleLia.Resources.API_Strings.BF_spi_sensoren__BME680__Status_SPI_DEVICE_INIT_FAILED;
                case 0x6:
                    return valleLia.Resources.API_Strings.BF_spi_sensoren__BME680__Status_SENSOR_CONFIG_FAILED;
                case 0x7:
                    return valleLia.Resources.API_Strings.BF_spi_sensoren__BME680__Status_MEASUREMENT_START_FAILED;
                case 0x8:
                    return valleLia.Resources.API_Strings.BF_spi_sensoren__BME680__Status_NO_MEMORY;
                    
                case 0x10:
                    return valleLia.Resources.API_Strings.BF_spi_sensoren__BME680__Status_FUNCTION_UNAVAILABLE;


                // Codes 0 and 9 to 0xF have no sensor-specific text here, so the base class
                // decides their description.
                default:
                    return base.GetInitStatusDescription(code);
            }
        }
        #region umsrBlockConnections
        #region inputs

        /// <summary>
        /// The enable input is the only digital input; it binds to bit 0 of DigiStateIn, and its
        /// connection entry is the first two bytes at offset 129.
        /// </summary>
        public umsrBlockConnection Enable_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type , DefaultValue = "0" , Desc = valleLia.Resources.API_Strings.BF_spi_sensoren__BME680__din__ENABLE_Desc, BindingVar = nameof(DigiStateIn_Bit0), BindingConnectionVar = nameof(Enable_Connection) , InIndex = 0 , IsIn = true , Label = "enable" , conection_mem_offset_addr = 129 , var_mem_offset_addr = 60 , ConID = 0 
        };
        public override bool HasEnableFunctionIn { get; set; } = true;

        /// <summary>
        /// The three numeric inputs share var_mem_offset_addr and ConID with the matching heating
        /// and sleep outputs (96/39, 100/40, 104/41), so an input and its output read and write the
        /// same stored value.
        /// </summary>
        public umsrBlockConnection Heating_Temperature_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.int_type , DefaultValue = "300" , ShowDiagramLine = false , Desc = valleLia.Resources.API_Strings.BF_spi_sensoren__BME680__nin__HEATING_TEMPERATURE__Desc, BindingVar = nameof(heating_temperature_var), BindingConnectionVar = nameof(Heating_Temperature_Connection) , InIndex = 1 , IsIn = true , Label = "heating temperature" , conection_mem_offset_addr = 131 , var_mem_offset_addr = 96 , ConID = 39 
        };
        public umsrBlockConnection Heating_Duration_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.int_type , DefaultValue = "100" , ShowDiagramLine = false , Desc = valleLia.Resources.API_Strings.BF_spi_sensoren__BME680__nin__HEATING_DURATION__Desc, BindingVar = nameof(heating_duration_var), BindingConnectionVar = nameof(Heating_Duration_Connection) , InIndex = 2 , IsIn = true , Label = "heating duration" , conection_mem_offset_addr = 133 , var_mem_offset_addr = 100 , ConID = 40 
        };
        public umsrBlockConnection Sleep_Time_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.int_type , DefaultValue = "100" , ShowDiagramLine = false , Desc = valleLia.Resources.API_Strings.BF_spi_sensoren__BME680__nin__SLEEP_TIME__Desc, BindingVar = nameof(sleep_time_var), BindingConnectionVar = nameof(Sleep_Time_Connection) , InIndex = 3 , IsIn = true , Label = "sleep time" , conection_mem_offset_addr = 135 , var_mem_offset_addr = 104 , ConID = 41 
        };
        #endregion

        #region outputs

        /// <summary>
        /// InIndex and ConID of each output equal the selector values 35 to 41 that GetConValue and
        /// GetOutConnectionDataTyp switch on. Outputs have no conection_mem_offset_addr because
        /// only the inputs are wired from other blocks.
        /// </summary>
        public umsrBlockConnection Temperature_OutConnection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.float_type , DefaultValue = "0" , BindingConnectionVar = nameof(Temperature_OutConnection) , Desc = valleLia.Resources.API_Strings.BF_spi_sensoren__BME680__nout__TEMPERATURE__Desc, BindingVar = nameof(temperature_var), InIndex = 35 , IsIn = true , Label = "temperature" , var_mem_offset_addr = 80 , ConID = 35
        };
        public umsrBlockConnection Pressure_OutConnection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.float_type , DefaultValue = "0" , BindingConnectionVar = nameof(Pressure_OutConnection) , Desc = valleLia.Resources.API_Strings.BF_spi_sensoren__BME680__nout__PRESSURE__Desc , ShowDiagramLine = false , BindingVar = nameof(pressure_var), InIndex = 36 , IsIn = true , Label = "pressure" , var_mem_offset_addr = 84 , ConID = 36
        };
        public umsrBlockConnection Humidity_OutConnection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.float_type , DefaultValue = "0" , BindingConnectionVar = nameof(Humidity_OutConnection) , Desc = valleLia.Resources.API_Strings.BF_spi_sensoren__BME680__nout__HUMIDITY__Desc , ShowDiagramLine = false , BindingVar = nameof(humidity_var), InIndex = 37 , IsIn = true , Label = "humidity" , var_mem_offset_addr = 88 , ConID = 37
        };
        public umsrBlockConnection Gas_Resistance_OutConnection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.float_type , DefaultValue = "0" , BindingConnectionVar = nameof(Gas_Resistance_OutConnection) , Desc = valleLia.Resources.API_Strings.BF_spi_sensoren__BME680__nout__GAS_RESISTANCE__Desc , ShowDiagramLine = false , BindingVar = nameof(gas_resistance_var), InIndex = 38 , IsIn = true , Label = "gas_resistance" , var_mem_offset_addr = 92 , ConID = 38
        };
        public umsrBlockConnection Heating_Temperature_OutConnection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.int_type , DefaultValue = "300" , BindingConnectionVar = nameof(Heating_Temperature_OutConnection) , Desc = valleLia.Resources.API_Strings.BF_spi_sensoren__BME680__nout__HEATING_TEMPERATURE__Desc , ShowDiagramLine = false , BindingVar = nameof(heating_temperature_var), InIndex = 39 , IsIn = true , Label = "heating temperature" , var_mem_offset_addr = 96 , ConID = 39
        };
        public umsrBlockConnection Heating_Duration_OutConnection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.int_type , DefaultValue = "100" , BindingConnectionVar = nameof(Heating_Duration_OutConnection) , Desc = valleLia.Resources.API_Strings.BF_spi_sensoren__BME680__nout__HEATING_DURATION__Desc , ShowDiagramLine = false , BindingVar = nameof(heating_duration_var), InIndex = 40 , IsIn = true , Label = "heating duration" , var_mem_offset_addr = 100 , ConID = 40
        };
        public umsrBlockConnection Sleep_Time_OutConnection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.int_type , DefaultValue = "100" , BindingConnectionVar = nameof(Sleep_Time_OutConnection) , Desc = valleLia.Resources.API_Strings.BF_spi_sensoren__BME680__nout__SLEEP_TIME__Desc , ShowDiagramLine = false , BindingVar = nameof(sleep_time_var), InIndex = 41 , IsIn = true , Label = "sleep time" , var_mem_offset_addr = 104 , ConID = 41
        };
        #endregion

        #endregion

        #region umsrInternVarDescs
        
        /// <summary>
        /// Internal variables are not editable (CanEdit = false) and go only into
        /// InternVariableList, not into the connection counts computed in InitConnektionLists.
        /// </summary>
        public umsrInternVarDesc Calib_Data_InternVarDesc { get; set; } = new umsrInternVarDesc()
        {
            DataType = BlockConnectionDataTyp.void_ptr_typ , DefaultValue = "0" , BindingConnectionVar = nameof(Calib_Data_InternVarDesc) , Desc = "" , BindingVar = nameof(calib_data_var), CanEdit = false , Label = "calib_data" 
        };
        public umsrInternVarDesc Stepp_InternVarDesc { get; set; } = new umsrInternVarDesc()
        {
            DataType = BlockConnectionDataTyp.int8_type , DefaultValue = "0" , BindingConnectionVar = nameof(Stepp_InternVarDesc) , Desc = "" , BindingVar = nameof(stepp_var), CanEdit = false , Label = "stepp" 
        };
        public umsrInternVarDesc Del_Period_InternVarDesc { get; set; } = new umsrInternVarDesc()
        {
            DataType = BlockConnectionDataTyp.uint32_type , DefaultValue = "0" , BindingConnectionVar = nameof(Del_Period_InternVarDesc) , Desc = "" , BindingVar = nameof(del_period_var), CanEdit = false , Label = "del_period" 
        };
        public umsrInternVarDesc Beginwaittime_InternVarDesc { get; set; } = new umsrInternVarDesc()
        {
            DataType = BlockConnectionDataTyp.uint32_type , DefaultValue = "0" , BindingConnectionVar = nameof(Beginwaittime_InternVarDesc) , Desc = "" , BindingVar = nameof(beginwaittime_var), CanEdit = false , Label = "beginwaittime" 
        };
        public umsrInternVarDesc Save_Heatr_Temp_InternVarDesc { get; set; } = new umsrInternVarDesc()
        {
            DataType = BlockConnectionDataTyp.int_type , DefaultValue = "0" , BindingConnectionVar = nameof(Save_Heatr_Temp_InternVarDesc) , Desc = "" , BindingVar = nameof(save_heatr_temp_var), CanEdit = false , Label = "save_heatr_temp" 
        };
        public umsrInternVarDesc Save_Heatr_Dur_InternVarDesc { get; set; } = new umsrInternVarDesc()
        {
            DataType = BlockConnectionDataTyp.int_type , DefaultValue = "0" , BindingConnectionVar = nameof(Save_Heatr_Dur_InternVarDesc) , Desc = "" , BindingVar = nameof(save_heatr_dur_var), CanEdit = false , Label = "save_heatr_dur" 
        };
        #endregion

        #region memory addr definition
        /// <summary>
        /// Offsets inside the block's 200-byte record. Each field starts where the previous one
        /// ends: floats and ints take 4 bytes, stepp takes 1 (112 to 113), and the last field ends
        /// at 129, where the connection entries begin. Only WriteInValaue reads these fields; the
        /// property setters use their own literal offsets, so a changed value here does not move
        /// those writes.
        /// </summary>
        public int temperature_var_memaddr = 80;
        public int pressure_var_memaddr = 84;
        public int humidity_var_memaddr = 88;
        public int gas_resistance_var_memaddr = 92;
        /// <summary>
        /// The initial values 300, 100 and 100 match the DefaultValue strings of the connections,
        /// so the setter calls in SetDefaults find no change and send nothing to the device.
        /// </summary>
        int _heating_temperature_var = 300;
        public int heating_temperature_var_memaddr = 96;
        int _heating_duration_var = 100;
        public int heating_duration_var_memaddr = 100;
        int _sleep_time_var = 100;
        public int sleep_time_var_memaddr = 104;
        public int calib_data_var_memaddr = 108;
        public int stepp_var_memaddr = 112;
        public int del_period_var_memaddr = 113;
        public int beginwaittime_var_memaddr = 117;
        public int save_heatr_temp_var_memaddr = 121;
        public int save_heatr_dur_var_memaddr = 125;
        #endregion

        #region Class-internal local vars
        /// <summary>
        /// Backing fields for the record values. InitBlockDetails and BlockDataDetailsUpdate write
        /// these directly, which skips the device write that the public setters perform.
        /// </summary>
        float _temperature_var;
        float _pressure_var;
        float _humidity_var;
        float _gas_resistance_var;
        /// <summary>
        /// Declared as void_ptr_typ in its description but held as a 4-byte unsigned value,
        /// matching its 4-byte slot at offset 108.
        /// </summary>
        uint _calib_data_var;
        sbyte _stepp_var;
        uint _del_period_var;
        uint _beginwaittime_var;
        int _save_heatr_temp_var;
        int _save_heatr_dur_var;

        #endregion

        #region constructors
        /// <summary>
        /// Without an id, SetDefaults runs with whatever Id the base class holds, and setter writes
        /// from SetDefaults go to that Id's record.
        /// </summary>
        public umsrBlock_SPI_Sensoren_BME680(umsrDevice dev) : base(dev)
        {
            SetDefaults();
        }
        /// <summary>
        /// Id is set before SetDefaults so any device writes from the defaults target this block's
        /// record. SetDefaults already ran InitByExtCode with the old ExtCode, so it runs again
        /// once ExtCode is stored.
        /// </summary>
        public umsrBlock_SPI_Sensoren_BME680(umsrDevice dev, byte id, int ExtCode = 0) : base(dev)
        {
            Id = id;
            SetDefaults();
            MetaInfo.ExtCode = ExtCode;
            InitByExtCode();
        }
        /// <summary>
        /// Builds the block from a stored byte record.
        /// </summary>
        public umsrBlock_SPI_Sensoren_BME680(umsrDevice dev, byte id, byte[] ba) : base(dev)
        {
            Id = id;
            SetDefaults();

            // This must come after SetDefaults, because SetDefaults resets every input connection
            // to BlockId 0xff and ValSel 0 through InitConnektionLists and would overwrite
            // anything loaded earlier.
            BlockInit(id, ba);
            InitByExtCode();
        }
        /// <summary>
        /// Resets metadata, parameters, values and connection lists. It can run again after
        /// construction; values that differ from the defaults then go through the property setters
        /// and are written to the device when one is attached.
        /// </summary>
        public override void SetDefaults()
        {
            #region MetaInfo defaults
            UseGPIOPin = true;
            GPIOPinDesc = "GPIO-Nr. an dem das CS-Signal des Sensors angeschlossen ist.";
            // DataLength is the live data from record offset 60 up to the connection bytes at 129:
            // 8 state bytes, 12 GPIO bytes and the values (80..128).
            DataLength = 69;
            BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_SPI_SENSOREN;
            BlockName = valleLia.Resources.API_Strings.BFGroup__spi_sensoren__Name;
            BlockLabel = "SPI";
            BlockDesc = valleLia.Resources.API_Strings.BFGroup__spi_sensoren__Desc;
            FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_SPI_SENSOREN_BME680 ;
            Name = valleLia.Resources.API_Strings.BF_spi_sensoren__BME680__Name;
            Desc = valleLia.Resources.API_Strings.BF_spi_sensoren__BME680__Desc;
            Label = "BME680" ;
            SymbolFile = "block_image2/voc_io.png";
            SymbolFileOrg = "block_image2/voc_io.png";
            ValueVataTyp = 0x78;
            IsRealIO = true;
            MetaInfo.Format = 2;
            MetaInfo.Name = valleLia.Resources.API_Strings.BF_spi_sensoren__BME680__DefaultName;
            MetaInfo.PosX = 0;
            MetaInfo.PosY = 0;
            MetaInfo.ImgAlt = 0;
            MetaInfo.SizeY = 100;
            MetaInfo.Unit = "°C";
            MetaInfo.Setting = 0xffff;
            // The parameter object is created only once, so repeated SetDefaults calls keep the
            // same instance and its bindings.
            if (ParamBitField == null) ParamBitField = new Param_SPI_Sensoren_BME680Class(this);
            #endregion

            #region defaults
            Param = 0;
            // Param is cleared first, then every parameter property is notified so bound views
            // pick up the cleared state.
            ParamBitField?.AllPropertychanged();

            DigiStateIn = 0;

            DigiStateIn = 0;
            // Assigned through the public properties, not the backing fields, so a reset of a
            // block that already holds other values sends each change to the device and raises its
            // change event.
            temperature_var = 0;
            pressure_var = 0;
            humidity_var = 0;
            gas_resistance_var = 0;
            heating_temperature_var = 300;
            heating_duration_var = 100;
            sleep_time_var = 100;
            calib_data_var = 0;
            stepp_var = 0;
            del_period_var = 0;
            beginwaittime_var = 0;
            save_heatr_temp_var = 0;
            save_heatr_dur_var = 0;
            #endregion

            // Rebuilds the connection arrays and points every input back to BlockId 0xff with
            // ValSel 0.
            InitConnektionLists();
            InitByExtCode();

        }
        /// <summary>
        /// Reads a stored record starting at pos: 13 value fields (16 bytes of floats, 12 of ints,
        /// then 4 + 1 + 16 bytes), 49 bytes in all, then 4 connection pairs of BlockId and ValSel,
        /// 57 bytes in total. pos ends just past them. ba must hold at least pos + 57 bytes, or
        /// BitConverter or the indexer throws. Backing fields are set directly, so nothing is
        /// written to the device and no change events fire. The order must match GetBlockDetails
        /// byte for byte.
        /// </summary>
        public override void InitBlockDetails(byte id, byte[] ba, ref int pos)
        {
            _temperature_var = BitConverter.ToSingle(ba, pos); pos += 4;
            _pressure_var = BitConverter.ToSingle(ba, pos); pos += 4;
            _humidity_var = BitConverter.ToSingle(ba, pos); pos += 4;
            _gas_resistance_var = BitConverter.ToSingle(ba, pos); pos += 4;
            _heating_temperature_var = BitConverter.ToInt32(ba, pos); pos += 4;
            _heating_duration_var = BitConverter.ToInt32(ba, pos); pos += 4;
            _sleep_time_var = BitConverter.ToInt32(ba, pos); pos += 4;
            _calib_data_var = BitConverter.ToUInt32(ba, pos); pos += 4;
            // The step counter is stored as one signed byte; unchecked reinterprets the raw byte,
            // so 0xFF becomes -1.
            _stepp_var = unchecked((sbyte)ba[pos]); pos += 1;
            _del_period_var = BitConverter.ToUInt32(ba, pos); pos += 4;
            _beginwaittime_var = BitConverter.ToUInt32(ba, pos); pos += 4;
            _save_heatr_temp_var = BitConverter.ToInt32(ba, pos); pos += 4;
            _save_heatr_dur_var = BitConverter.ToInt32(ba, pos); pos += 4;

            // Connection pairs follow in input order (enable, heating temperature, heating
            // duration, sleep time), the same order GetBlockDetails writes them.
            Enable_Connection.BlockId = ba[pos]; pos += 1;
            Enable_Connection.ValSel = ba[pos]; pos += 1;
            Heating_Temperature_Connection.BlockId = ba[pos]; pos += 1;
            Heating_Temperature_Connection.ValSel = ba[pos]; pos += 1;
            Heating_Duration_Connection.BlockId = ba[pos]; pos += 1;
            Heating_Duration_Connection.ValSel = ba[pos]; pos += 1;
            Sleep_Time_Connection.BlockId = ba[pos]; pos += 1;
            Sleep_Time_Connection.ValSel = ba[pos]; pos += 1;

        }
        /// <summary>
        /// Applies a live data snapshot covering the same 49 value bytes as InitBlockDetails,
        /// without the connection bytes, and advances pos by 49. Each field is compared with the
        /// stored copy and raises PropertyChanged only when it differs. Backing fields are written
        /// directly, so the refresh never sends the value back to the device.
        /// </summary>
        public override void BlockDataDetailsUpdate(byte[] ba, ref int pos)
        {
            int int_val = 0;
            float float_val = 0;
            sbyte sbyte_val = 0;
            uint uint_val = 0;
            float_val = BitConverter.ToSingle(ba, pos); pos += 4;
            // A NaN reading never equals the stored NaN, so a NaN value raises a change event on
            // every refresh.
            if (_temperature_var != float_val)
            {
                _temperature_var = float_val;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(temperature_var)));
            }
            float_val = BitConverter.ToSingle(ba, pos); ; pos += 4;
            if (_pressure_var != float_val)
            {
                _pressure_var = float_val;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(pressure_var)));
            }
            float_val = BitConverter.ToSingle(ba, pos); ; pos += 4;
            if (_humidity_var != float_val)
            {
                _humidity_var = float_val;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(humidity_var)));
            }
            float_val = BitConverter.ToSingle(ba, pos); ; pos += 4;
            if (_gas_resistance_var != float_val)
            {
                _gas_resistance_var = float_val;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(gas_resistance_var)));
            }
            int_val = BitConverter.ToInt32(ba, pos); ; pos += 4;
            if (_heating_temperature_var != int_val)
            {
                _heating_temperature_var = int_val;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(heating_temperature_var)));
            }
            int_val = BitConverter.ToInt32(ba, pos); ; pos += 4;
            if (_heating_duration_var != int_val)
            {
                _heating_duration_var = int_val;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(heating_duration_var)));
            }
            int_val = BitConverter.ToInt32(ba, pos); ; pos += 4;
            if (_sleep_time_var != int_val)
            {
                _sleep_time_var = int_val;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(sleep_time_var)));
            }
            uint_val = BitConverter.ToUInt32(ba, pos); ; pos += 4;
            if (_calib_data_var != uint_val)
            {
                _calib_data_var = uint_val;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(calib_data_var)));
            }
            sbyte_val = unchecked((sbyte)ba[pos]); ; pos += 1;
            if (_stepp_var != sbyte_val)
            {
                _stepp_var = sbyte_val;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(stepp_var)));
            }
            uint_val = BitConverter.ToUInt32(ba, pos); ; pos += 4;
            if (_del_period_var != uint_val)
            {
                _del_period_var = uint_val;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(del_period_var)));
            }
            uint_val = BitConverter.ToUInt32(ba, pos); ; pos += 4;
            if (_beginwaittime_var != uint_val)
            {
                _beginwaittime_var = uint_val;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(beginwaittime_var)));
            }
            int_val = BitConverter.ToInt32(ba, pos); ; pos += 4;
            if (_save_heatr_temp_var != int_val)
            {
                _save_heatr_temp_var = int_val;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(save_heatr_temp_var)));
            }
            int_val = BitConverter.ToInt32(ba, pos); ; pos += 4;
            if (_save_heatr_dur_var != int_val)
            {
                _save_heatr_dur_var = int_val;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(save_heatr_dur_var)));
            }




        }
        /// <summary>
        /// Serializes the block into ba at pos in exactly the layout InitBlockDetails reads: 49
        /// value bytes, then the 4 BlockId/ValSel pairs, 57 bytes in all. BitConverter uses the
        /// host byte order, so the reader must use the same order.
        /// </summary>
        public override void GetBlockDetails(byte id, byte[] ba, ref int pos)
        {
            byte[] svar;

            svar = BitConverter.GetBytes(temperature_var);
            Buffer.BlockCopy(svar, 0, ba, pos, svar.Length);
            pos += 4;
            svar = BitConverter.GetBytes(pressure_var);
            Buffer.BlockCopy(svar, 0, ba, pos, svar.Length);
            pos += 4;
            svar = BitConverter.GetBytes(humidity_var);
            Buffer.BlockCopy(svar, 0, ba, pos, svar.Length);
            pos += 4;
            svar = BitConverter.GetBytes(gas_resistance_var);
            Buffer.BlockCopy(svar, 0, ba, pos, svar.Length);
            pos += 4;
            svar = BitConverter.GetBytes(heating_temperature_var);
            Buffer.BlockCopy(svar, 0, ba, pos, svar.Length);
            pos += 4;
            svar = BitConverter.GetBytes(heating_duration_var);
            Buffer.BlockCopy(svar, 0, ba, pos, svar.Length);
            pos += 4;
            svar = BitConverter.GetBytes(sleep_time_var);
            Buffer.BlockCopy(svar, 0, ba, pos, svar.Length);
            pos += 4;
            svar = BitConverter.GetBytes(calib_data_var);
            Buffer.BlockCopy(svar, 0, ba, pos, svar.Length);
            pos += 4;
            // stepp occupies a single byte, so it is written raw instead of through GetBytes.
            ba[pos] = unchecked((byte)(stepp_var)); pos += 1;
            svar = BitConverter.GetBytes(del_period_var);
            Buffer.BlockCopy(svar, 0, ba, pos, svar.Length);
            pos += 4;
            svar = BitConverter.GetBytes(beginwaittime_var);
            Buffer.BlockCopy(svar, 0, ba, pos, svar.Length);
            pos += 4;
            svar = BitConverter.GetBytes(save_heatr_temp_var);
            Buffer.BlockCopy(svar, 0, ba, pos, svar.Length);
            pos += 4;
            svar = BitConverter.GetBytes(save_heatr_dur_var);
            Buffer.BlockCopy(svar, 0, ba, pos, svar.Length);
            pos += 4;

            // Connection pairs are written last, in the order the inputs were added in
            // InitConnektionLists.
            ba[pos] = Enable_Connection.BlockId; pos += 1;
            ba[pos] = Enable_Connection.ValSel; pos += 1;
            ba[pos] = Heating_Temperature_Connection.BlockId; pos += 1;
            ba[pos] = Heating_Temperature_Connection.ValSel; pos += 1;
            ba[pos] = Heating_Duration_Connection.BlockId; pos += 1;
            ba[pos] = Heating_Duration_Connection.ValSel; pos += 1;
            ba[pos] = Sleep_Time_Connection.BlockId; pos += 1;
            ba[pos] = Sleep_Time_Connection.ValSel; pos += 1;
        }
        #endregion

        #region public interface
        #region Input Bool access Bit0
        /// <summary>
        /// Reads and writes bit 0 of DigiStateIn. The setter changes the bit and raises a
        /// notification only when the value differs.
        /// </summary>
        public bool digin_Enable
        {
            get => (this.DigiStateIn & 0b1) != 0;
            set
            {
                var tmp = (this.DigiStateIn & 0b1) != 0;
                if (value != tmp)
                {
                    // Setting ORs in bit 0; clearing ANDs with 0xfffe, which zeroes bit 0 and
                    // keeps bits 1 to 15.
                    if (value) this.DigiStateIn |= 0b1; else this.DigiStateIn &= 0xfffe;
                    OnPropertyChanged("digin_Enable");
                }
            }
        }

        /// <summary>
        /// Reports whether the enable input is active from the base bit property; assignments are
        /// ignored because the state comes from DigiStateIn.
        /// </summary>
        public override bool IsEnableInSet { get => (DigiStateIn_Bit0 != 0); set { } }
        #endregion

        #region public value properties
        #region public var temperature_var

        /// <summary>
        /// Every value property below follows the same pattern: skip if unchanged, write the new
        /// bytes to the device record if a device and its command channel exist, then store locally
        /// and notify. Without a device, only the local copy changes.
        /// </summary>
        public float temperature_var
        {
            get { return _temperature_var; }
            set
            {
                // The equality check avoids a device write and an event when a value is
                // reassigned. For floats, NaN never compares equal, so assigning NaN always
                // writes.
                if (_temperature_var == value) return;
                if (Device != null && Device.commands != null)
                {
                    // The address is the block's record base plus the field offset; for Id 3 this
                    // is 3 * 200 + 80 = 680, with 4 bytes for the float.
                    Device.commands.umsr_BlockSetBlockConfig((uint)((uint)(Id) * 200 + 80), 4, BitConverter.GetBytes(value));
                }
                _temperature_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(temperature_var)));
            }
        }
        #endregion 
        #region public var pressure_var

        public float pressure_var
        {
            get { return _pressure_var; }
            set
            {
                if (_pressure_var == value) return;
                if (Device != null && Device.commands != null)
                {
                    Device.commands.umsr_BlockSetBlockConfig((uint)((uint)(Id) * 200 + 84), 4, BitConverter.GetBytes(value));
                }
                _pressure_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(pressure_var)));
            }
        }
        #endregion 
        #region public var humidity_var

        public float humidity_var
        {
            get { return _humidity_var; }
            set
            {
                if (_humidity_var == value) return;
                if (Device != null && Device.commands != null)
                {
                    Device.commands.umsr_BlockSetBlockConfig((uint)((uint)(Id) * 200 + 88), 4, BitConverter.GetBytes(value));
                }
                _humidity_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(humidity_var)));
            }
        }
        #endregion 
        #region public var gas_resistance_var

        public float gas_resistance_var
        {
            get { return _gas_resistance_var; }
            set
            {
                if (_gas_resistance_var == value) return;
                if (Device != null && Device.commands != null)
                {
                    Device.commands.umsr_BlockSetBlockConfig((uint)((uint)(Id) * 200 + 92), 4, BitConverter.GetBytes(value));
                }
                _gas_resistance_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(gas_resistance_var)));
            }
        }
        #endregion 
        #region public var heating_temperature_var

        public int heating_temperature_var
        {
            get { return _heating_temperature_var; }
            set
            {
                if (_heating_temperature_var == value) return;
                if (Device != null && Device.commands != null)
                {
                    // Example: Id 5 writes the heating temperature to 5 * 200 + 96 = 1096. The
                    // same value also feeds the heating temperature input and output connections.
                    Device.commands.umsr_BlockSetBlockConfig((uint)((uint)(Id) * 200 + 96), 4, BitConverter.GetBytes(value));
                }
                _heating_temperature_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(heating_temperature_var)));
            }
        }
        #endregion 
        #region public var heating_duration_var

        public int heating_duration_var
        {
            get { return _heating_duration_var; }
            set
            {
                if (_heating_duration_var == value) return;
                if (Device != null && Device.commands != null)
                {
                    Device.commands.umsr_BlockSetBlockConfig((uint)((uint)(Id) * 200 + 100), 4, BitConverter.GetBytes(value));
                }
                _heating_duration_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(heating_duration_var)));
            }
        }
        #endregion 
        #region public var sleep_time_var

        public int sleep_time_var
        {
            get { return _sleep_time_var; }
            set
            {
                if (_sleep_time_var == value) return;
                if (Device != null && Device.commands != null)
                {
                    Device.commands.umsr_BlockSetBlockConfig((uint)((uint)(Id) * 200 + 104), 4, BitConverter.GetBytes(value));
                }
                _sleep_time_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(sleep_time_var)));
            }
        }
        #endregion 
        #region public var calib_data_var

        public uint calib_data_var
        {
            get { return _calib_data_var; }
            set
            {
                if (_calib_data_var == value) return;
                if (Device != null && Device.commands != null)
                {
                    Device.commands.umsr_BlockSetBlockConfig((uint)((uint)(Id) * 200 + 108), 4, BitConverter.GetBytes(value));
                }
                _calib_data_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(calib_data_var)));
            }
        }
        #endregion 
        #region public var stepp_var

        public sbyte stepp_var
        {
            get { return _stepp_var; }
            set
            {
                if (_stepp_var == value) return;
                if (Device != null && Device.commands != null)
                {
                    // The slot is one byte wide (offset 112, with del_period at 113), so a length
                    // of 1 is passed although the value is converted through a 2-byte short.
                    Device.commands.umsr_BlockSetBlockConfig((uint)((uint)(Id) * 200 + 112), 1, BitConverter.GetBytes((short)value));
                }
                _stepp_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(stepp_var)));
            }
        }
        #endregion 
        #region public var del_period_var

        public uint del_period_var
        {
            get { return _del_period_var; }
            set
            {
                if (_del_period_var == value) return;
                if (Device != null && Device.commands != null)
                {
                    // Starts at 113, immediately after the one-byte step field, so this 4-byte
                    // field is not aligned to a multiple of four within the record.
                    Device.commands.umsr_BlockSetBlockConfig((uint)((uint)(Id) * 200 + 113), 4, BitConverter.GetBytes(value));
                }
                _del_period_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(del_period_var)));
            }
        }
        #endregion 
        #region public var beginwaittime_var

        public uint beginwaittime_var
        {
            get { return _beginwaittime_var; }
            set
            {
                if (_beginwaittime_var == value) return;
                if (Device != null && Device.commands != null)
                {
                    Device.commands.umsr_BlockSetBlockConfig((uint)((uint)(Id) * 200 + 117), 4, BitConverter.GetBytes(value));
                }
                _beginwaittime_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(beginwaittime_var)));
            }
        }
        #endregion 
        #region public var save_heatr_temp_var

        public int save_heatr_temp_var
        {
            get { return _save_heatr_temp_var; }
            set
            {
                if (_save_heatr_temp_var == value) return;
                if (Device != null && Device.commands != null)
                {
                    Device.commands.umsr_BlockSetBlockConfig((uint)((uint)(Id) * 200 + 121), 4, BitConverter.GetBytes(value));
                }
                _save_heatr_temp_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(save_heatr_temp_var)));
            }
        }
        #endregion 
        #region public var save_heatr_dur_var

        public int save_heatr_dur_var
        {
            get { return _save_heatr_dur_var; }
            set
            {
                if (_save_heatr_dur_var == value) return;
                if (Device != null && Device.commands != null)
                {
                    Device.commands.umsr_BlockSetBlockConfig((uint)((uint)(Id) * 200 + 125), 4, BitConverter.GetBytes(value));
                }
                _save_heatr_dur_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(save_heatr_dur_var)));
            }
        }
        #endregion 
        #endregion 
        #endregion 

        #region Connection - IdVal Processing

        /// <summary>
        /// Builds the input, output and internal-variable arrays, clears the input wiring and sets
        /// the connection counts. The add order defines array positions and must stay in step with
        /// the serialized connection order in InitBlockDetails and GetBlockDetails.
        /// </summary>
        public void InitConnektionLists()
        {

            List<umsrBlockConnection> InConnectionH = new List<umsrBlockConnection>();
            List<umsrBlockConnection> OutConnectionH = new List<umsrBlockConnection>();
            List<umsrInternVarDesc> InternVariableListH = new List<umsrInternVarDesc>();


            // BlockId 0xff with ValSel 0 marks an input as not connected to any other block.
            Enable_Connection.BlockId = 0xff;
            Enable_Connection.ValSel = 0;
            InConnectionH.Add(Enable_Connection);


            Heating_Temperature_Connection.BlockId = 0xff;
            Heating_Temperature_Connection.ValSel = 0;
            InConnectionH.Add(Heating_Temperature_Connection);


            Heating_Duration_Connection.BlockId = 0xff;
            Heating_Duration_Connection.ValSel = 0;
            InConnectionH.Add(Heating_Duration_Connection);


            Sleep_Time_Connection.BlockId = 0xff;
            Sleep_Time_Connection.ValSel = 0;
            InConnectionH.Add(Sleep_Time_Connection);


            OutConnectionH.Add(Temperature_OutConnection);
            OutConnectionH.Add(Pressure_OutConnection);
            OutConnectionH.Add(Humidity_OutConnection);
            OutConnectionH.Add(Gas_Resistance_OutConnection);
            OutConnectionH.Add(Heating_Temperature_OutConnection);
            OutConnectionH.Add(Heating_Duration_OutConnection);
            OutConnectionH.Add(Sleep_Time_OutConnection);


            InternVariableListH.Add(Calib_Data_InternVarDesc);
            InternVariableListH.Add(Stepp_InternVarDesc);
            InternVariableListH.Add(Del_Period_InternVarDesc);
            InternVariableListH.Add(Beginwaittime_InternVarDesc);
            InternVariableListH.Add(Save_Heatr_Temp_InternVarDesc);
            InternVariableListH.Add(Save_Heatr_Dur_InternVarDesc);


            // Counts by data type. Here all 7 outputs are float or int, giving 7 numeric and 0
            // digital outputs. The inputs give 3 numeric (the three int inputs) and 1 digital
            // (enable).
            this.NumericOutConnectionCount = OutConnectionH.Where(b => b.DataType != BlockConnectionDataTyp.dig_type).Count();
            this.NumericInConnectionCout = InConnectionH.Where(b => b.DataType != BlockConnectionDataTyp.dig_type).Count();
            this.DigitalOutConnectionCount = OutConnectionH.Where(b => b.DataType == BlockConnectionDataTyp.dig_type).Count();
            this.DigitalInConnectionCount = InConnectionH.Where(b => b.DataType == BlockConnectionDataTyp.dig_type).Count();


            // Each connection gets a back-reference to this block before the arrays are published.
            foreach (umsrBlockConnection b in InConnectionH) { b.parentblock = this; }
            foreach (umsrBlockConnection b in OutConnectionH) { b.parentblock = this; }
            InConnectionList = InConnectionH.ToArray();
            OutConnectionList = OutConnectionH.ToArray();
            InternVariableList = InternVariableListH.ToArray();

        }

        #region Get in Connection values

        /// <summary>
        /// Input values by selector, which is the InIndex of the input: 0 is enable, 1 to 3 are
        /// heating temperature, heating duration and sleep time. As booleans, the numeric inputs
        /// are true for any nonzero value. Unknown selectors return false and leave val untouched.
        /// </summary>
        public override bool GetInConValue(int valsel, ref bool val)
        {
            switch (valsel)
            {
                case 0: val = (this.DigiStateIn & 0b1) != 0; return true;
                case 1: val = heating_temperature_var == 0 ? false : true; return true;
                case 2: val = heating_duration_var == 0 ? false : true; return true;
                case 3: val = sleep_time_var == 0 ? false : true; return true;

                default: return false;
            }
        }

        /// <summary>
        /// The enable bit becomes 1 or 0; numeric inputs are returned as stored.
        /// </summary>
        public override bool GetInConValue(int valsel, ref int val)
        {
            switch (valsel)
            {
                case 0: val = (this.DigiStateIn & 0b1) != 0 ? 1 : 0; return true;
                case 1: val = heating_temperature_var; return true;
                case 2: val = heating_duration_var; return true;
                case 3: val = sleep_time_var; return true;

                default: return false;
            }
        }

        /// <summary>
        /// Same mapping as the int overload, widened to float.
        /// </summary>
        public override bool GetInConValue(int valsel, ref float val)
        {
            switch (valsel)
            {
                case 0: val = (this.DigiStateIn & 0b1) != 0 ? 1 : 0; return true;
                case 1: val = heating_temperature_var; return true;
                case 2: val = heating_duration_var; return true;
                case 3: val = sleep_time_var; return true;

                default: return false;
            }
        }
        /// <summary>
        /// Unlike the ref overloads, an unknown selector returns 0, which cannot be told apart from
        /// a real zero value.
        /// </summary>
        public override double GetInConValue(int valsel)
        {
            switch (valsel)
            {
                case 0: return (this.DigiStateIn & 0b1) != 0 ? 1 : 0;
                case 1: return heating_temperature_var;
                case 2: return heating_duration_var;
                case 3: return sleep_time_var;

                default: return 0;
            }
        }
        #endregion

        #region Set In Connection

        /// <summary>
        /// Writes an input by selector. Case 0 changes DigiStateIn directly, so the digin_Enable
        /// notification is not raised here. The numeric cases go through the property setters and
        /// therefore reach the device. Unknown selectors do nothing.
        /// </summary>
        public override void SetInConValue(int valsel, bool val)
        {
            switch (valsel)
            {
                case 0: if (val) this.DigiStateIn |= 0b1; else this.DigiStateIn &= 0xfffe; return;
                // A boolean becomes 1 for true and 0 for false.
                case 1: heating_temperature_var = val ? 1 : 0; return;
                case 2: heating_duration_var = val ? 1 : 0; return;
                case 3: sleep_time_var = val ? 1 : 0; return;
            }
        }
        /// <summary>
        /// For the enable bit, any nonzero int counts as on.
        /// </summary>
        public override void SetInConValue(int valsel, int val)
        {
            switch (valsel)
            {
                case 0: if (val != 0) this.DigiStateIn |= 0b1; else this.DigiStateIn &= 0xfffe; return;
                case 1: heating_temperature_var = val; return;
                case 2: heating_duration_var = val; return;
                case 3: sleep_time_var = val; return;
            }
        }
        /// <summary>
        /// Any nonzero float, including NaN, sets the enable bit.
        /// </summary>
        public override void SetInConValue(int valsel, float val)
        {
            switch (valsel)
            {
                case 0: if (val != 0) this.DigiStateIn |= 0b1; else this.DigiStateIn &= 0xfffe; return;
                // The cast truncates toward zero: 12.9 becomes 12 and -1.5 becomes -1.
                case 1: heating_temperature_var = (int)val; return;
                case 2: heating_duration_var = (int)val; return;
                case 3: sleep_time_var = (int)val; return;
            }
        }
        #endregion

        #region WriteInValaue
        /// <summary>
        /// Sends the current local value of one input to the device record under the static lock
        /// shared by all blocks. If the lock is not obtained within 1000 ms, the method returns
        /// without writing anything. Selector 0 writes DigiStateIn at its base offset. Selectors 1
        /// to 3 write 4 bytes at the memaddr fields of this class.
        /// </summary>
        public override void WriteInValaue(int valsel)
        {
            // wir  benutzen einen anderen Threadsaven Update Mechanismus. Alternative waere ein Flag und baldiges Lesen/Schreiben. Das brauchte aber die Draw/UpdateLoop Threads (undefinierter Zeitpunkt)
            if (!Monitor.TryEnter(umsrBlock.DataUpdateLock, 1000)) return;
            try
            {
                byte[] ba = null;
                int addr = 0;
                switch (valsel)
                {
                    case 0: ba = BitConverter.GetBytes(DigiStateIn); addr = DigiStateInAddrOffset; break;
                    case 1: ba = BitConverter.GetBytes(heating_temperature_var); addr = heating_temperature_var_memaddr; break;
                    case 2: ba = BitConverter.GetBytes(heating_duration_var); addr = heating_duration_var_memaddr; break;
                    case 3: ba = BitConverter.GetBytes(sleep_time_var); addr = sleep_time_var_memaddr; break;
                }
                // An unknown selector leaves ba null, so nothing is sent.
                if (ba != null)
                {
                    // Example: for Id 2 and selector 2, 4 bytes go to 2 * 200 + 100 = 500.
                    Device.commands.umsr_BlockSetBlockConfig((uint)((uint)(Id) * 200 + (uint)addr), (uint)ba.Length, ba);
                }
            }
            finally
            {
                // Releasing in finally keeps the shared lock from staying held if the device call
                // throws.
                Monitor.Exit(umsrBlock.DataUpdateLock);
            }
        }

        #endregion WriteInValaue
        #region Get out Connection values

        /// <summary>
        /// Output values by selector. 35 to 41 are the ConIDs of the outputs, and 200 exposes the
        /// block status, which is not in OutConnectionList. As booleans, outputs are true when
        /// nonzero. Unknown selectors return false.
        /// </summary>
        public override bool GetConValue(int valsel, ref bool val)
        {
            switch (valsel)
            {
                case 200: val = Status != 0; return true;
                case 35: val = temperature_var != 0; return true;
                case 36: val = pressure_var != 0; return true;
                case 37: val = humidity_var != 0; return true;
                case 38: val = gas_resistance_var != 0; return true;
                case 39: val = heating_temperature_var == 0 ? false : true; return true;
                case 40: val = heating_duration_var == 0 ? false : true; return true;
                case 41: val = sleep_time_var == 0 ? false : true; return true;

                default: return false;
            }
        }

        public override bool GetConValue(int valsel, ref int val)
        {
            switch (valsel)
            {
                case 200: val = Status; return true;
                // Float outputs are truncated toward zero: a temperature of 23.7 is reported as
                // 23.
                case 35: val = (int)temperature_var; return true;
                case 36: val = (int)pressure_var; return true;
                case 37: val = (int)humidity_var; return true;
                case 38: val = (int)gas_resistance_var; return true;
                case 39: val = heating_temperature_var; return true;
                case 40: val = heating_duration_var; return true;
                case 41: val = sleep_time_var; return true;

                default: return false;
            }
        }

        /// <summary>
        /// Status and the int outputs are widened to float; the float outputs pass through
        /// unchanged.
        /// </summary>
        public override bool GetConValue(int valsel, ref float val)
        {
            switch (valsel)
            {
                case 200: val = Status; return true;
                case 35: val = temperature_var; return true;
                case 36: val = pressure_var; return true;
                case 37: val = humidity_var; return true;
                case 38: val = gas_resistance_var; return true;
                case 39: val = heating_temperature_var; return true;
                case 40: val = heating_duration_var; return true;
                case 41: val = sleep_time_var; return true;

                default: return false;
            }
        }

        #endregion

        #region Connection Data Typ
        /// <summary>
        /// The data types match the output descriptions, with int for the status selector 200.
        /// </summary>
        public override BlockConnectionDataTyp GetOutConnectionDataTyp(int valsel)
        {
            switch (valsel)
            {
                case 200: return BlockConnectionDataTyp.int_type;
                case 35: return BlockConnectionDataTyp.float_type;
                case 36: return BlockConnectionDataTyp.float_type;
                case 37: return BlockConnectionDataTyp.float_type;
                case 38: return BlockConnectionDataTyp.float_type;
                case 39: return BlockConnectionDataTyp.int_type;
                case 40: return BlockConnectionDataTyp.int_type;
                case 41: return BlockConnectionDataTyp.int_type;


            }
            // Selectors without an output return No.
            return BlockConnectionDataTyp.No;
        }
        /// <summary>
        /// Input types by selector: 0 is the digital enable input, and 1 to 3 are int. Any other
        /// selector returns No.
        /// </summary>
        public override BlockConnectionDataTyp GetInConnectionDataTyp(int valsel)
        {
            switch (valsel)
            {
                case 0: return BlockConnectionDataTyp.dig_type;
                case 1: return BlockConnectionDataTyp.int_type;
                case 2: return BlockConnectionDataTyp.int_type;
                case 3: return BlockConnectionDataTyp.int_type;
            }
            return BlockConnectionDataTyp.No;
        }

        #endregion
        #endregion

        /// <summary>
        /// Shows the configured chip-select GPIO number. The text notes that pin numbers from 100
        /// up go through an I²C expander.
        /// </summary>
        public override string ToolTipHardwareDesc { get => string.Format("CS Pin: \t{0}\n Werte ab 100 nutzen einen I²C-Expander!", GPIO_Config.Pinnr); }
    }
}
