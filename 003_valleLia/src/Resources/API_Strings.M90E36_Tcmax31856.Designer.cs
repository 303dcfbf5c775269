namespace valleLia.Resources {
    public partial class API_Strings {
        
        public static string BF_spi_sensoren__M90E36__Name {
            get {
                return ResourceManager.GetString("BF_spi_sensoren__M90E36__Name", resourceCulture);
            }
        }
        
        public static string BF_spi_sensoren__M90E36__nout__ACTIVE_POWER_A__Desc {
            get {
                return ResourceManager.GetString("BF_spi_sensoren__M90E36__nout__ACTIVE_POWER_A__Desc", resourceCulture);
            }
        }
        
        public static string BF_spi_sensoren__M90E36__nout__ACTIVE_POWER_B__Desc {
            get {
                return ResourceManager.GetString("BF_spi_sensoren__M90E36__nout__ACTIVE_POWER_B__Desc", resourceCulture);
            }
        }
        
        public static string BF_spi_sensoren__M90E36__nout__ACTIVE_POWER_C__Desc {
            get {
                return ResourceManager.GetString("BF_spi_sensoren__M90E36__nout__ACTIVE_POWER_C__Desc", resourceCulture);
            }
        }
        
        public static string BF_spi_sensoren__M90E36__nout__CURRENT_A__Desc {
            get {
                return ResourceManager.GetString("BF_spi_sensoren__M90E36__nout__CURRENT_A__Desc", resourceCulture);
            }
        }
        
        public static string BF_spi_sensoren__M90E36__nout__CURRENT_B__Desc {
            get {
                return ResourceManager.GetString("BF_spi_sensoren__M90E36__nout__CURRENT_B__Desc", resourceCulture);
            }
        }
        
        public static string BF_spi_sensoren__M90E36__nout__CURRENT_C__Desc {
            get {
                return ResourceManager.GetString("BF_spi_sensoren__M90E36__nout__CURRENT_C__Desc", resourceCulture);
            }
        }
        
        public static string BF_spi_sensoren__M90E36__nout__CURRENT_N_CALC__Desc {
            get {
                return ResourceManager.GetString("BF_spi_sensoren__M90E36__nout__CURRENT_N_CALC__Desc", resourceCulture);
            }
        }
        
        public static string BF_spi_sensoren__M90E36__nout__CURRENT_N_MEAS__Desc {
            get {
                return ResourceManager.GetString("BF_spi_sensoren__M90E36__nout__CURRENT_N_MEAS__Desc", resourceCulture);
            }
        }
        
        public static string BF_spi_sensoren__M90E36__nout__EM1_FORWARD_KWH__Desc {
            get {
                return ResourceManager.GetString("BF_spi_sensoren__M90E36__nout__EM1_FORWARD_KWH__Desc", resourceCulture);
            }
        }
        
        public static string BF_spi_sensoren__M90E36__nout__EM1_TIMECODE__Desc {
            get {
                return ResourceManager.GetString("BF_spi_sensoren__M90E36__nout__EM1_TIMECODE__Desc", resourceCulture);
            }
        }
        
        public static string BF_spi_sensoren__M90E36__nout__EM1_TOTAL_KWH___Desc {
            get {
                return ResourceManager.GetString("BF_spi_sensoren__M90E36__nout__EM1_TOTAL_KWH___Desc", resourceCulture);
            }
        }
        
        public static string BF_spi_sensoren__M90E36__nout__EM2_FORWARD_KWH__Desc {
            get {
                return ResourceManager.GetString("BF_spi_sensoren__M90E36__nout__EM2_FORWARD_KWH__Desc", resourceCulture);
            }
        }
        
        public static string BF_spi_sensoren__M90E36__nout__EM2_TIMECODE__Desc {
            get {
                return ResourceManager.GetString("BF_spi_sensoren__M90E36__nout__EM2_TIMECODE__Desc", resourceCulture);
            }
        }
        
        public static string BF_spi_sensoren__M90E36__nout__EM2_TOTAL_KWH___Desc {
            get {
                return ResourceManager.GetString("BF_spi_sensoren__M90E36__nout__EM2_TOTAL_KWH___Desc", resourceCulture);
            }
        }
        
        public static string BF_spi_sensoren__M90E36__nout__FREQUENCY__Desc {
            get {
                return ResourceManager.GetString("BF_spi_sensoren__M90E36__nout__FREQUENCY__Desc", resourceCulture);
            }
        }
        
        public static string BF_spi_sensoren__M90E36__nout__PHASE_ANGLE_A__Desc {
            get {
                return ResourceManager.GetString("BF_spi_sensoren__M90E36__nout__PHASE_ANGLE_A__Desc", resourceCulture);
            }
        }
        
        public static string BF_spi_sensoren__M90E36__nout__PHASE_ANGLE_B__Desc {
            get {
                return ResourceManager.GetString("BF_spi_sensoren__M90E36__nout__PHASE_ANGLE_B__Desc", resourceCulture);
            }
        }
        
        public static string BF_spi_sensoren__M90E36__nout__PHASE_ANGLE_C__Desc {
            get {
                return ResourceManager.GetString("BF_spi_sensoren__M90E36__nout__PHASE_ANGLE_C__Desc", resourceCulture);
            }
        }
        
        public static string BF_spi_sensoren__M90E36__nout__TEMPERATURE__Desc {
            get {
                return ResourceManager.GetString("BF_spi_sensoren__M90E36__nout__TEMPERATURE__Desc", resourceCulture);
            }
        }
        
        public static string BF_spi_sensoren__M90E36__nout__TOTAL_POWER_FACTOR__Desc {
            get {
                return ResourceManager.GetString("BF_spi_sensoren__M90E36__nout__TOTAL_POWER_FACTOR__Desc", resourceCulture);
            }
        }
        
        public static string BF_spi_sensoren__M90E36__nout__TOTAL_POWER_KW__Desc {
            get {
                return ResourceManager.GetString("BF_spi_sensoren__M90E36__nout__TOTAL_POWER_KW__Desc", resourceCulture);
            }
        }
        
        public static string BF_spi_sensoren__M90E36__nout__VOLTAGE_A__Desc {
            get {
                return ResourceManager.GetString("BF_spi_sensoren__M90E36__nout__VOLTAGE_A__Desc", resourceCulture);
            }
        }
        
        public static string BF_spi_sensoren__M90E36__nout__VOLTAGE_B__Desc {
            get {
                return ResourceManager.GetString("BF_spi_sensoren__M90E36__nout__VOLTAGE_B__Desc", resourceCulture);
            }
        }
        
        public static string BF_spi_sensoren__M90E36__nout__VOLTAGE_C__Desc {
            get {
                return ResourceManager.GetString("BF_spi_sensoren__M90E36__nout__VOLTAGE_C__Desc", resourceCulture);
            }
        }
        
        public static string BF_spi_sensoren__M90E36__param__MODE__Desc {
            get {
                return ResourceManager.GetString("BF_spi_sensoren__M90E36__param__MODE__Desc", resourceCulture);
            }
        }
        
        public static string BF_spi_sensoren__M90E36__param__MODE__option__ENERGY__Desc {
            get {
                return ResourceManager.GetString("BF_spi_sensoren__M90E36__param__MODE__option__ENERGY__Desc", resourceCulture);
            }
        }
        
        public static string BF_spi_sensoren__M90E36__param__MODE__option__POWER__Desc {
            get {
                return ResourceManager.GetString("BF_spi_sensoren__M90E36__param__MODE__option__POWER__Desc", resourceCulture);
            }
        }
        
        public static string BF_spi_sensoren__M90E36__param__MODE__option__UI__Desc {
            get {
                return ResourceManager.GetString("BF_spi_sensoren__M90E36__param__MODE__option__UI__Desc", resourceCulture);
            }
        }
        
        public static string BF_spi_sensoren__M90E36__Status_CALIBRATION_INVALID {
            get {
                return ResourceManager.GetString("BF_spi_sensoren__M90E36__Status_CALIBRATION_INVALID", resourceCulture);
            }
        }
        
        public static string BF_spi_sensoren__M90E36__Status_CS_PIN_INVALID {
            get {
                return ResourceManager.GetString("BF_spi_sensoren__M90E36__Status_CS_PIN_INVALID", resourceCulture);
            }
        }
        
        public static string BF_spi_sensoren__M90E36__Status_DRIVER_INIT_FAILED {
            get {
                return ResourceManager.GetString("BF_spi_sensoren__M90E36__Status_DRIVER_INIT_FAILED", resourceCulture);
            }
        }
        
        public static string BF_spi_sensoren__M90E36__Status_FUNCTION_UNAVAILABLE {
            get {
                return ResourceManager.GetString("BF_spi_sensoren__M90E36__Status_FUNCTION_UNAVAILABLE", resourceCulture);
            }
        }
        
        public static string BF_spi_sensoren__M90E36__Status_PLATFORM_NOT_SUPPORTED {
            get {
                return ResourceManager.GetString("BF_spi_sensoren__M90E36__Status_PLATFORM_NOT_SUPPORTED", resourceCulture);
            }
        }
        
        public static string BF_spi_sensoren__M90E36__Status_SENSOR_INIT_FAILED {
            get {
                return ResourceManager.GetString("BF_spi_sensoren__M90E36__Status_SENSOR_INIT_FAILED", resourceCulture);
            }
        }
        
        public static string BF_spi_sensoren__M90E36__Status_SPI_BUS_INIT_FAILED {
            get {
                return ResourceManager.GetString("BF_spi_sensoren__M90E36__Status_SPI_BUS_INIT_FAILED", resourceCulture);
            }
        }
        
        public static string BF_spi_sensoren__M90E36__Status_SPI_DEVICE_INIT_FAILED {
            get {
                return ResourceManager.GetString("BF_spi_sensoren__M90E36__Status_SPI_DEVICE_INIT_FAILED", resourceCulture);
            }
        }
        
        public static string BF_spi_sensoren__M90E36__Status_SPI_SPEED_INVALID {
            get {
                return ResourceManager.GetString("BF_spi_sensoren__M90E36__Status_SPI_SPEED_INVALID", resourceCulture);
            }
        }
        
        public static string BF_spi_sensoren__M90E36_POWER__DefaultName {
            get {
                return ResourceManager.GetString("BF_spi_sensoren__M90E36_POWER__DefaultName", resourceCulture);
            }
        }
        
        public static string BF_spi_sensoren__M90E36_POWER__Desc {
            get {
                return ResourceManager.GetString("BF_spi_sensoren__M90E36_POWER__Desc", resourceCulture);
            }
        }
        
        public static string BF_spi_sensoren__M90E36_POWER__din__ENABLE_Desc {
            get {
                return ResourceManager.GetString("BF_spi_sensoren__M90E36_POWER__din__ENABLE_Desc", resourceCulture);
            }
        }
        
        public static string BF_spi_sensoren__M90E36_POWER__Name {
            get {
                return ResourceManager.GetString("BF_spi_sensoren__M90E36_POWER__Name", resourceCulture);
            }
        }
        
        public static string BF_spi_sensoren__M90E36_POWER__nout__CURRENT_THDN_A__Desc {
            get {
                return ResourceManager.GetString("BF_spi_sensoren__M90E36_POWER__nout__CURRENT_THDN_A__Desc", resourceCulture);
            }
        }
        
        public static string BF_spi_sensoren__M90E36_POWER__nout__CURRENT_THDN_B__Desc {
            get {
                return ResourceManager.GetString("BF_spi_sensoren__M90E36_POWER__nout__CURRENT_THDN_B__Desc", resourceCulture);
            }
        }
        
        public static string BF_spi_sensoren__M90E36_POWER__nout__CURRENT_THDN_C__Desc {
            get {
                return ResourceManager.GetString("BF_spi_sensoren__M90E36_POWER__nout__CURRENT_THDN_C__Desc", resourceCulture);
            }
        }
        
        public static string BF_spi_sensoren__M90E36_POWER__nout__FUNDAMENTAL_POWER_A_KW__Desc {
            get {
                return ResourceManager.GetString("BF_spi_sensoren__M90E36_POWER__nout__FUNDAMENTAL_POWER_A_KW__Desc", resourceCulture);
            }
        }
        
        public static string BF_spi_sensoren__M90E36_POWER__nout__FUNDAMENTAL_POWER_B_KW__Desc {
            get {
                return ResourceManager.GetString("BF_spi_sensoren__M90E36_POWER__nout__FUNDAMENTAL_POWER_B_KW__Desc", resourceCulture);
            }
        }
        
        public static string BF_spi_sensoren__M90E36_POWER__nout__FUNDAMENTAL_POWER_C_KW__Desc {
            get {
                return ResourceManager.GetString("BF_spi_sensoren__M90E36_POWER__nout__FUNDAMENTAL_POWER_C_KW__Desc", resourceCulture);
            }
        }
        
        public static string BF_spi_sensoren__M90E36_POWER__nout__HARMONIC_POWER_A__Desc {
            get {
                return ResourceManager.GetString("BF_spi_sensoren__M90E36_POWER__nout__HARMONIC_POWER_A__Desc", resourceCulture);
            }
        }
        
        public static string BF_spi_sensoren__M90E36_POWER__nout__HARMONIC_POWER_B__Desc {
            get {
                return ResourceManager.GetString("BF_spi_sensoren__M90E36_POWER__nout__HARMONIC_POWER_B__Desc", resourceCulture);
            }
        }
        
        public static string BF_spi_sensoren__M90E36_POWER__nout__HARMONIC_POWER_C__Desc {
            get {
                return ResourceManager.GetString("BF_spi_sensoren__M90E36_POWER__nout__HARMONIC_POWER_C__Desc", resourceCulture);
            }
        }
        
        public static string BF_spi_sensoren__M90E36_POWER__nout__POWER_FACTOR_A__Desc {
            get {
                return ResourceManager.GetString("BF_spi_sensoren__M90E36_POWER__nout__POWER_FACTOR_A__Desc", resourceCulture);
            }
        }
        
        public static string BF_spi_sensoren__M90E36_POWER__nout__POWER_FACTOR_B__Desc {
            get {
                return ResourceManager.GetString("BF_spi_sensoren__M90E36_POWER__nout__POWER_FACTOR_B__Desc", resourceCulture);
            }
        }
        
        public static string BF_spi_sensoren__M90E36_POWER__nout__POWER_FACTOR_C__Desc {
            get {
                return ResourceManager.GetString("BF_spi_sensoren__M90E36_POWER__nout__POWER_FACTOR_C__Desc", resourceCulture);
            }
        }
        
        public static string BF_spi_sensoren__M90E36_POWER__nout__REACTIVE_POWER_A__KVAR__Desc {
            get {
                return ResourceManager.GetString("BF_spi_sensoren__M90E36_POWER__nout__REACTIVE_POWER_A__KVAR__Desc", resourceCulture);
            }
        }
        
        public static string BF_spi_sensoren__M90E36_POWER__nout__REACTIVE_POWER_B__KVAR__Desc {
            get {
                return ResourceManager.GetString("BF_spi_sensoren__M90E36_POWER__nout__REACTIVE_POWER_B__KVAR__Desc", resourceCulture);
            }
        }
        
        public static string BF_spi_sensoren__M90E36_POWER__nout__REACTIVE_POWER_C__KVAR__Desc {
            get {
                return ResourceManager.GetString("BF_spi_sensoren__M90E36_POWER__nout__REACTIVE_POWER_C__KVAR__Desc", resourceCulture);
            }
        }
        
        public static string BF_spi_sensoren__M90E36_POWER__nout__TOTAL_FUNDAMENTAL_POWER_KW__Desc {
            get {
                return ResourceManager.GetString("BF_spi_sensoren__M90E36_POWER__nout__TOTAL_FUNDAMENTAL_POWER_KW__Desc", resourceCulture);
            }
        }
        
        public static string BF_spi_sensoren__M90E36_POWER__nout__TOTAL_HARMONIC_POWER__Desc {
            get {
                return ResourceManager.GetString("BF_spi_sensoren__M90E36_POWER__nout__TOTAL_HARMONIC_POWER__Desc", resourceCulture);
            }
        }
        
        public static string BF_spi_sensoren__M90E36_POWER__nout__TOTAL_REACTIVE_POWER_KVAR__Desc {
            get {
                return ResourceManager.GetString("BF_spi_sensoren__M90E36_POWER__nout__TOTAL_REACTIVE_POWER_KVAR__Desc", resourceCulture);
            }
        }
        
        public static string BF_spi_sensoren__M90E36_POWER__nout__VOLTAGE_THDN_A__Desc {
            get {
                return ResourceManager.GetString("BF_spi_sensoren__M90E36_POWER__nout__VOLTAGE_THDN_A__Desc", resourceCulture);
            }
        }
        
        public static string BF_spi_sensoren__M90E36_POWER__nout__VOLTAGE_THDN_B__Desc {
            get {
                return ResourceManager.GetString("BF_spi_sensoren__M90E36_POWER__nout__VOLTAGE_THDN_B__Desc", resourceCulture);
            }
        }
        
        public static string BF_spi_sensoren__M90E36_POWER__nout__VOLTAGE_THDN_C__Desc {
            get {
                return ResourceManager.GetString("BF_spi_sensoren__M90E36_POWER__nout__VOLTAGE_THDN_C__Desc", resourceCulture);
            }
        }
        
        public static string BF_spi_sensoren__M90E36_POWER__param__MODE__Desc {
            get {
                return ResourceManager.GetString("BF_spi_sensoren__M90E36_POWER__param__MODE__Desc", resourceCulture);
            }
        }
        
        public static string BF_spi_sensoren__M90E36_POWER__param__MODE__option__ENERGY__Desc {
            get {
                return ResourceManager.GetString("BF_spi_sensoren__M90E36_POWER__param__MODE__option__ENERGY__Desc", resourceCulture);
            }
        }
        
        public static string BF_spi_sensoren__M90E36_POWER__param__MODE__option__POWER__Desc {
            get {
                return ResourceManager.GetString("BF_spi_sensoren__M90E36_POWER__param__MODE__option__POWER__Desc", resourceCulture);
            }
        }
        
        public static string BF_spi_sensoren__M90E36_POWER__param__MODE__option__UI__Desc {
            get {
                return ResourceManager.GetString("BF_spi_sensoren__M90E36_POWER__param__MODE__option__UI__Desc", resourceCulture);
            }
        }
        
        public static string BF_spi_sensoren__M90E36_POWER__setting__M90E36_BLOCKID__Desc {
            get {
                return ResourceManager.GetString("BF_spi_sensoren__M90E36_POWER__setting__M90E36_BLOCKID__Desc", resourceCulture);
            }
        }
        
        public static string BF_spi_sensoren__M90E36_POWER__Status_CALIBRATION_INVALID {
            get {
                return ResourceManager.GetString("BF_spi_sensoren__M90E36_POWER__Status_CALIBRATION_INVALID", resourceCulture);
            }
        }
        
        public static string BF_spi_sensoren__M90E36_POWER__Status_CS_PIN_INVALID {
            get {
                return ResourceManager.GetString("BF_spi_sensoren__M90E36_POWER__Status_CS_PIN_INVALID", resourceCulture);
            }
        }
        
        public static string BF_spi_sensoren__M90E36_POWER__Status_DRIVER_INIT_FAILED {
            get {
                return ResourceManager.GetString("BF_spi_sensoren__M90E36_POWER__Status_DRIVER_INIT_FAILED", resourceCulture);
            }
        }
        
        public static string BF_spi_sensoren__M90E36_POWER__Status_FUNCTION_UNAVAILABLE {
            get {
                return ResourceManager.GetString("BF_spi_sensoren__M90E36_POWER__Status_FUNCTION_UNAVAILABLE", resourceCulture);
            }
        }
        
        public static string BF_spi_sensoren__M90E36_POWER__Status_PLATFORM_NOT_SUPPORTED {
            get {
                return ResourceManager.GetString("BF_spi_sensoren__M90E36_POWER__Status_PLATFORM_NOT_SUPPORTED", resourceCulture);
            }
        }
        
        public static string BF_spi_sensoren__M90E36_POWER__Status_SENSOR_INIT_FAILED {
            get {
                return ResourceManager.GetString("BF_spi_sensoren__M90E36_POWER__Status_SENSOR_INIT_FAILED", resourceCulture);
            }
        }
        
        public static string BF_spi_sensoren__M90E36_POWER__Status_SPI_BUS_INIT_FAILED {
            get {
                return ResourceManager.GetString("BF_spi_sensoren__M90E36_POWER__Status_SPI_BUS_INIT_FAILED", resourceCulture);
            }
        }
        
        public static string BF_spi_sensoren__M90E36_POWER__Status_SPI_DEVICE_INIT_FAILED {
            get {
                return ResourceManager.GetString("BF_spi_sensoren__M90E36_POWER__Status_SPI_DEVICE_INIT_FAILED", resourceCulture);
            }
        }
        
        public static string BF_spi_sensoren__M90E36_POWER__Status_SPI_SPEED_INVALID {
            get {
                return ResourceManager.GetString("BF_spi_sensoren__M90E36_POWER__Status_SPI_SPEED_INVALID", resourceCulture);
            }
        }
        
        public static string BF_spi_sensoren__MAX31865__DefaultName {
            get {
                return ResourceManager.GetString("BF_spi_sensoren__MAX31865__DefaultName", resourceCulture);
            }
        }
        
        public static string BF_spi_sensoren__MAX31865__Desc {
            get {
                return ResourceManager.GetString("BF_spi_sensoren__MAX31865__Desc", resourceCulture);
            }
        }
        
        public static string BF_spi_sensoren__MAX31865__din__ENABLE_Desc {
            get {
                return ResourceManager.GetString("BF_spi_sensoren__MAX31865__din__ENABLE_Desc", resourceCulture);
            }
        }
        
        public static string BF_spi_sensoren__MAX31865__dout__HAS_ERROR_Desc {
            get {
                return ResourceManager.GetString("BF_spi_sensoren__MAX31865__dout__HAS_ERROR_Desc", resourceCulture);
            }
        }
        
        public static string BF_spi_sensoren__MAX31865__Name {
            get {
                return ResourceManager.GetString("BF_spi_sensoren__MAX31865__Name", resourceCulture);
            }
        }
        
        public static string BF_spi_sensoren__MAX31865__nout__FAULT_STATE__Desc {
            get {
                return ResourceManager.GetString("BF_spi_sensoren__MAX31865__nout__FAULT_STATE__Desc", resourceCulture);
            }
        }
        
        public static string BF_spi_sensoren__MAX31865__nout__TEMPERATUR__Desc {
            get {
                return ResourceManager.GetString("BF_spi_sensoren__MAX31865__nout__TEMPERATUR__Desc", resourceCulture);
            }
        }
        
        public static string BF_spi_sensoren__MAX31865__Status_CS_PIN_INVALID {
            get {
                return ResourceManager.GetString("BF_spi_sensoren__MAX31865__Status_CS_PIN_INVALID", resourceCulture);
            }
        }
        
        public static string BF_spi_sensoren__MAX31865__Status_DRIVER_INIT_FAILED {
            get {
                return ResourceManager.GetString("BF_spi_sensoren__MAX31865__Status_DRIVER_INIT_FAILED", resourceCulture);
            }
        }
        
        public static string BF_spi_sensoren__MAX31865__Status_FUNCTION_UNAVAILABLE {
            get {
                return ResourceManager.GetString("BF_spi_sensoren__MAX31865__Status_FUNCTION_UNAVAILABLE", resourceCulture);
            }
        }
        
        public static string BF_spi_sensoren__MAX31865__Status_NO_MEMORY {
            get {
                return ResourceManager.GetString("BF_spi_sensoren__MAX31865__Status_NO_MEMORY", resourceCulture);
            }
        }
        
        public static string BF_spi_sensoren__MAX31865__Status_SENSOR_CONFIG_FAILED {
            get {
                return ResourceManager.GetString("BF_spi_sensoren__MAX31865__Status_SENSOR_CONFIG_FAILED", resourceCulture);
            }
        }
        
        public static string BF_spi_sensoren__MAX31865__Status_SPI_BUS_INIT_FAILED {
            get {
                return ResourceManager.GetString("BF_spi_sensoren__MAX31865__Status_SPI_BUS_INIT_FAILED", resourceCulture);
            }
        }
        
        public static string BF_spi_sensoren__MAX31865__Status_SPI_DEVICE_INIT_FAILED {
            get {
                return ResourceManager.GetString("BF_spi_sensoren__MAX31865__Status_SPI_DEVICE_INIT_FAILED", resourceCulture);
            }
        }
        
        public static string BF_spi_sensoren__MAX31865__Status_SPI_SPEED_INVALID {
            get {
                return ResourceManager.GetString("BF_spi_sensoren__MAX31865__Status_SPI_SPEED_INVALID", resourceCulture);
            }
        }
        
        public static string BF_spi_sensoren__TCMAX31855__DefaultName {
            get {
                return ResourceManager.GetString("BF_spi_sensoren__TCMAX31855__DefaultName", resourceCulture);
            }
        }
        
        public static string BF_spi_sensoren__TCMAX31855__Desc {
            get {
                return ResourceManager.GetString("BF_spi_sensoren__TCMAX31855__Desc", resourceCulture);
            }
        }
        
        public static string BF_spi_sensoren__TCMAX31855__din__ENABLE_Desc {
            get {
                return ResourceManager.GetString("BF_spi_sensoren__TCMAX31855__din__ENABLE_Desc", resourceCulture);
            }
        }
        
        public static string BF_spi_sensoren__TCMAX31855__dout__GND_FAULT_Desc {
            get {
                return ResourceManager.GetString("BF_spi_sensoren__TCMAX31855__dout__GND_FAULT_Desc", resourceCulture);
            }
        }
        
        public static string BF_spi_sensoren__TCMAX31855__dout__IN_HYST_Desc {
            get {
                return ResourceManager.GetString("BF_spi_sensoren__TCMAX31855__dout__IN_HYST_Desc", resourceCulture);
            }
        }
        
        public static string BF_spi_sensoren__TCMAX31855__dout__OVER_LIMIT_Desc {
            get {
                return ResourceManager.GetString("BF_spi_sensoren__TCMAX31855__dout__OVER_LIMIT_Desc", resourceCulture);
            }
        }
        
        public static string BF_spi_sensoren__TCMAX31855__dout__READ_ERR_Desc {
            get {
                return ResourceManager.GetString("BF_spi_sensoren__TCMAX31855__dout__READ_ERR_Desc", resourceCulture);
            }
        }
        
        public static string BF_spi_sensoren__TCMAX31855__dout__SUM_ERR_Desc {
            get {
                return ResourceManager.GetString("BF_spi_sensoren__TCMAX31855__dout__SUM_ERR_Desc", resourceCulture);
            }
        }
        
        public static string BF_spi_sensoren__TCMAX31855__dout__TH_OPEN_Desc {
            get {
                return ResourceManager.GetString("BF_spi_sensoren__TCMAX31855__dout__TH_OPEN_Desc", resourceCulture);
            }
        }
        
        public static string BF_spi_sensoren__TCMAX31855__dout__VCC_FAULT_Desc {
            get {
                return ResourceManager.GetString("BF_spi_sensoren__TCMAX31855__dout__VCC_FAULT_Desc", resourceCulture);
            }
        }
        
        public static string BF_spi_sensoren__TCMAX31855__Name {
            get {
                return ResourceManager.GetString("BF_spi_sensoren__TCMAX31855__Name", resourceCulture);
            }
        }
        
        public static string BF_spi_sensoren__TCMAX31855__nin__FILTER_TIME_S__Desc {
            get {
                return ResourceManager.GetString("BF_spi_sensoren__TCMAX31855__nin__FILTER_TIME_S__Desc", resourceCulture);
            }
        }
        
        public static string BF_spi_sensoren__TCMAX31855__nin__LINE1__Desc {
            get {
                return ResourceManager.GetString("BF_spi_sensoren__TCMAX31855__nin__LINE1__Desc", resourceCulture);
            }
        }
        
        public static string BF_spi_sensoren__TCMAX31855__nin__LINE2__Desc {
            get {
                return ResourceManager.GetString("BF_spi_sensoren__TCMAX31855__nin__LINE2__Desc", resourceCulture);
            }
        }
        
        public static string BF_spi_sensoren__TCMAX31855__nin__T_OFFSET__Desc {
            get {
                return ResourceManager.GetString("BF_spi_sensoren__TCMAX31855__nin__T_OFFSET__Desc", resourceCulture);
            }
        }
        
        public static string BF_spi_sensoren__TCMAX31855__nout__CJ_T__Desc {
            get {
                return ResourceManager.GetString("BF_spi_sensoren__TCMAX31855__nout__CJ_T__Desc", resourceCulture);
            }
        }
        
        public static string BF_spi_sensoren__TCMAX31855__nout__MEAN_T__Desc {
            get {
                return ResourceManager.GetString("BF_spi_sensoren__TCMAX31855__nout__MEAN_T__Desc", resourceCulture);
            }
        }
        
        public static string BF_spi_sensoren__TCMAX31855__nout__RAW_T__Desc {
            get {
                return ResourceManager.GetString("BF_spi_sensoren__TCMAX31855__nout__RAW_T__Desc", resourceCulture);
            }
        }
        
        public static string BF_spi_sensoren__TCMAX31855__Status_CS_PIN_INVALID {
            get {
                return ResourceManager.GetString("BF_spi_sensoren__TCMAX31855__Status_CS_PIN_INVALID", resourceCulture);
            }
        }
        
        public static string BF_spi_sensoren__TCMAX31855__Status_DRIVER_INIT_FAILED {
            get {
                return ResourceManager.GetString("BF_spi_sensoren__TCMAX31855__Status_DRIVER_INIT_FAILED", resourceCulture);
            }
        }
        
        public static string BF_spi_sensoren__TCMAX31855__Status_FUNCTION_UNAVAILABLE {
            get {
                return ResourceManager.GetString("BF_spi_sensoren__TCMAX31855__Status_FUNCTION_UNAVAILABLE", resourceCulture);
            }
        }
        
        public static string BF_spi_sensoren__TCMAX31855__Status_SENSOR_INIT_FAILED {
            get {
                return ResourceManager.GetString("BF_spi_sensoren__TCMAX31855__Status_SENSOR_INIT_FAILED", resourceCulture);
            }
        }
        
        public static string BF_spi_sensoren__TCMAX31855__Status_SPI_BUS_INIT_FAILED {
            get {
                return ResourceManager.GetString("BF_spi_sensoren__TCMAX31855__Status_SPI_BUS_INIT_FAILED", resourceCulture);
            }
        }
        
        public static string BF_spi_sensoren__TCMAX31855__Status_SPI_DEVICE_INIT_FAILED {
            get {
                return ResourceManager.GetString("BF_spi_sensoren__TCMAX31855__Status_SPI_DEVICE_INIT_FAILED", resourceCulture);
            }
        }
        
        public static string BF_spi_sensoren__TCMAX31855__Status_SPI_SPEED_INVALID {
            get {
                return ResourceManager.GetString("BF_spi_sensoren__TCMAX31855__Status_SPI_SPEED_INVALID", resourceCulture);
            }
        }
        
        public static string BF_spi_sensoren__TCMAX31856__DefaultName {
            get {
                return ResourceManager.GetString("BF_spi_sensoren__TCMAX31856__DefaultName", resourceCulture);
            }
        }
        
        public static string BF_spi_sensoren__TCMAX31856__Desc {
            get {
                return ResourceManager.GetString("BF_spi_sensoren__TCMAX31856__Desc", resourceCulture);
            }
        }
        
        public static string BF_spi_sensoren__TCMAX31856__din__ENABLE_Desc {
            get {
                return ResourceManager.GetString("BF_spi_sensoren__TCMAX31856__din__ENABLE_Desc", resourceCulture);
            }
        }
        
        public static string BF_spi_sensoren__TCMAX31856__dout__FAULT_Desc {
            get {
                return ResourceManager.GetString("BF_spi_sensoren__TCMAX31856__dout__FAULT_Desc", resourceCulture);
            }
        }
        
        public static string BF_spi_sensoren__TCMAX31856__Name {
            get {
                return ResourceManager.GetString("BF_spi_sensoren__TCMAX31856__Name", resourceCulture);
            }
        }
        
        public static string BF_spi_sensoren__TCMAX31856__nin__OFFSET__Desc {
            get {
                return ResourceManager.GetString("BF_spi_sensoren__TCMAX31856__nin__OFFSET__Desc", resourceCulture);
            }
        }
        
        public static string BF_spi_sensoren__TCMAX31856__nout__CJ_TEMP__Desc {
            get {
                return ResourceManager.GetString("BF_spi_sensoren__TCMAX31856__nout__CJ_TEMP__Desc", resourceCulture);
            }
        }
    }
}
