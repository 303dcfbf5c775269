namespace valleLia.Resources {
    public partial class API_Strings {
        
        public static string BF_regler__PROGRAMM_REGLER__nin__RAMP__Desc {
            get {
                return ResourceManager.GetString("BF_regler__PROGRAMM_REGLER__nin__RAMP__Desc", resourceCulture);
            }
        }
        
        public static string BF_regler__PROGRAMM_REGLER__nin__SEG_CNT__Desc {
            get {
                return ResourceManager.GetString("BF_regler__PROGRAMM_REGLER__nin__SEG_CNT__Desc", resourceCulture);
            }
        }
        
        public static string BF_regler__PROGRAMM_REGLER__nin__SOLL__Desc {
            get {
                return ResourceManager.GetString("BF_regler__PROGRAMM_REGLER__nin__SOLL__Desc", resourceCulture);
            }
        }
        
        public static string BF_regler__PROGRAMM_REGLER__nout__SEG_NR__Desc {
            get {
                return ResourceManager.GetString("BF_regler__PROGRAMM_REGLER__nout__SEG_NR__Desc", resourceCulture);
            }
        }
        
        public static string BF_regler__PROGRAMM_REGLER__nout__SET__Desc {
            get {
                return ResourceManager.GetString("BF_regler__PROGRAMM_REGLER__nout__SET__Desc", resourceCulture);
            }
        }
        
        public static string BF_regler__PROGRAMM_REGLER__Status_FUNCTION_UNAVAILABLE {
            get {
                return ResourceManager.GetString("BF_regler__PROGRAMM_REGLER__Status_FUNCTION_UNAVAILABLE", resourceCulture);
            }
        }
        
        public static string BF_regler__PT1__DefaultName {
            get {
                return ResourceManager.GetString("BF_regler__PT1__DefaultName", resourceCulture);
            }
        }
        
        public static string BF_regler__PT1__Desc {
            get {
                return ResourceManager.GetString("BF_regler__PT1__Desc", resourceCulture);
            }
        }
        
        public static string BF_regler__PT1__din__RESET_Desc {
            get {
                return ResourceManager.GetString("BF_regler__PT1__din__RESET_Desc", resourceCulture);
            }
        }
        
        public static string BF_regler__PT1__Name {
            get {
                return ResourceManager.GetString("BF_regler__PT1__Name", resourceCulture);
            }
        }
        
        public static string BF_regler__PT1__nin__K__Desc {
            get {
                return ResourceManager.GetString("BF_regler__PT1__nin__K__Desc", resourceCulture);
            }
        }
        
        public static string BF_regler__PT1__nin__T__Desc {
            get {
                return ResourceManager.GetString("BF_regler__PT1__nin__T__Desc", resourceCulture);
            }
        }
        
        public static string BF_regler__PT1__nin__X__Desc {
            get {
                return ResourceManager.GetString("BF_regler__PT1__nin__X__Desc", resourceCulture);
            }
        }
        
        public static string BF_regler__PT1__nout__Y__Desc {
            get {
                return ResourceManager.GetString("BF_regler__PT1__nout__Y__Desc", resourceCulture);
            }
        }
        
        public static string BF_regler__PT1__Status_FUNCTION_UNAVAILABLE {
            get {
                return ResourceManager.GetString("BF_regler__PT1__Status_FUNCTION_UNAVAILABLE", resourceCulture);
            }
        }
        
        public static string BF_regler__PT2__DefaultName {
            get {
                return ResourceManager.GetString("BF_regler__PT2__DefaultName", resourceCulture);
            }
        }
        
        public static string BF_regler__PT2__Desc {
            get {
                return ResourceManager.GetString("BF_regler__PT2__Desc", resourceCulture);
            }
        }
        
        public static string BF_regler__PT2__din__RESET_Desc {
            get {
                return ResourceManager.GetString("BF_regler__PT2__din__RESET_Desc", resourceCulture);
            }
        }
        
        public static string BF_regler__PT2__Name {
            get {
                return ResourceManager.GetString("BF_regler__PT2__Name", resourceCulture);
            }
        }
        
        public static string BF_regler__PT2__nin__D__Desc {
            get {
                return ResourceManager.GetString("BF_regler__PT2__nin__D__Desc", resourceCulture);
            }
        }
        
        public static string BF_regler__PT2__nin__K__Desc {
            get {
                return ResourceManager.GetString("BF_regler__PT2__nin__K__Desc", resourceCulture);
            }
        }
        
        public static string BF_regler__PT2__nin__T__Desc {
            get {
                return ResourceManager.GetString("BF_regler__PT2__nin__T__Desc", resourceCulture);
            }
        }
        
        public static string BF_regler__PT2__nin__X__Desc {
            get {
                return ResourceManager.GetString("BF_regler__PT2__nin__X__Desc", resourceCulture);
            }
        }
        
        public static string BF_regler__PT2__nout__Y__Desc {
            get {
                return ResourceManager.GetString("BF_regler__PT2__nout__Y__Desc", resourceCulture);
            }
        }
        
        public static string BF_regler__PT2__Status_FUNCTION_UNAVAILABLE {
            get {
                return ResourceManager.GetString("BF_regler__PT2__Status_FUNCTION_UNAVAILABLE", resourceCulture);
            }
        }
        
        public static string BF_regler__SCHWELLWERTSCHALTER__DefaultName {
            get {
                return ResourceManager.GetString("BF_regler__SCHWELLWERTSCHALTER__DefaultName", resourceCulture);
            }
        }
        
        public static string BF_regler__SCHWELLWERTSCHALTER__Desc {
            get {
                return ResourceManager.GetString("BF_regler__SCHWELLWERTSCHALTER__Desc", resourceCulture);
            }
        }
        
        public static string BF_regler__SCHWELLWERTSCHALTER__din__ENABLE_Desc {
            get {
                return ResourceManager.GetString("BF_regler__SCHWELLWERTSCHALTER__din__ENABLE_Desc", resourceCulture);
            }
        }
        
        public static string BF_regler__SCHWELLWERTSCHALTER__dout__OUT_Desc {
            get {
                return ResourceManager.GetString("BF_regler__SCHWELLWERTSCHALTER__dout__OUT_Desc", resourceCulture);
            }
        }
        
        public static string BF_regler__SCHWELLWERTSCHALTER__Name {
            get {
                return ResourceManager.GetString("BF_regler__SCHWELLWERTSCHALTER__Name", resourceCulture);
            }
        }
        
        public static string BF_regler__SCHWELLWERTSCHALTER__nin__IN__Desc {
            get {
                return ResourceManager.GetString("BF_regler__SCHWELLWERTSCHALTER__nin__IN__Desc", resourceCulture);
            }
        }
        
        public static string BF_regler__SCHWELLWERTSCHALTER__nin__LINE__Desc {
            get {
                return ResourceManager.GetString("BF_regler__SCHWELLWERTSCHALTER__nin__LINE__Desc", resourceCulture);
            }
        }
        
        public static string BF_regler__SCHWELLWERTSCHALTER__nout__DIFF__Desc {
            get {
                return ResourceManager.GetString("BF_regler__SCHWELLWERTSCHALTER__nout__DIFF__Desc", resourceCulture);
            }
        }
        
        public static string BF_regler__SCHWELLWERTSCHALTER__nout__LINE__Desc {
            get {
                return ResourceManager.GetString("BF_regler__SCHWELLWERTSCHALTER__nout__LINE__Desc", resourceCulture);
            }
        }
        
        public static string BF_regler__SCHWELLWERTSCHALTER__Status_FUNCTION_UNAVAILABLE {
            get {
                return ResourceManager.GetString("BF_regler__SCHWELLWERTSCHALTER__Status_FUNCTION_UNAVAILABLE", resourceCulture);
            }
        }
        
        public static string BF_regler__STOERUNG__DefaultName {
            get {
                return ResourceManager.GetString("BF_regler__STOERUNG__DefaultName", resourceCulture);
            }
        }
        
        public static string BF_regler__STOERUNG__Desc {
            get {
                return ResourceManager.GetString("BF_regler__STOERUNG__Desc", resourceCulture);
            }
        }
        
        public static string BF_regler__STOERUNG__din__EXE_Desc {
            get {
                return ResourceManager.GetString("BF_regler__STOERUNG__din__EXE_Desc", resourceCulture);
            }
        }
        
        public static string BF_regler__STOERUNG__dout__IS_FAULT_Desc {
            get {
                return ResourceManager.GetString("BF_regler__STOERUNG__dout__IS_FAULT_Desc", resourceCulture);
            }
        }
        
        public static string BF_regler__STOERUNG__Name {
            get {
                return ResourceManager.GetString("BF_regler__STOERUNG__Name", resourceCulture);
            }
        }
        
        public static string BF_regler__STOERUNG__nin__TIME__Desc {
            get {
                return ResourceManager.GetString("BF_regler__STOERUNG__nin__TIME__Desc", resourceCulture);
            }
        }
        
        public static string BF_regler__STOERUNG__nin__WERT__Desc {
            get {
                return ResourceManager.GetString("BF_regler__STOERUNG__nin__WERT__Desc", resourceCulture);
            }
        }
        
        public static string BF_regler__STOERUNG__nin__X__Desc {
            get {
                return ResourceManager.GetString("BF_regler__STOERUNG__nin__X__Desc", resourceCulture);
            }
        }
        
        public static string BF_regler__STOERUNG__nout__Y__Desc {
            get {
                return ResourceManager.GetString("BF_regler__STOERUNG__nout__Y__Desc", resourceCulture);
            }
        }
        
        public static string BF_regler__STOERUNG__Status_FUNCTION_UNAVAILABLE {
            get {
                return ResourceManager.GetString("BF_regler__STOERUNG__Status_FUNCTION_UNAVAILABLE", resourceCulture);
            }
        }
        
        public static string BF_regler__SUMME__DefaultName {
            get {
                return ResourceManager.GetString("BF_regler__SUMME__DefaultName", resourceCulture);
            }
        }
        
        public static string BF_regler__SUMME__Desc {
            get {
                return ResourceManager.GetString("BF_regler__SUMME__Desc", resourceCulture);
            }
        }
        
        public static string BF_regler__SUMME__Name {
            get {
                return ResourceManager.GetString("BF_regler__SUMME__Name", resourceCulture);
            }
        }
        
        public static string BF_regler__SUMME__nin__X1__Desc {
            get {
                return ResourceManager.GetString("BF_regler__SUMME__nin__X1__Desc", resourceCulture);
            }
        }
        
        public static string BF_regler__SUMME__nin__X2__Desc {
            get {
                return ResourceManager.GetString("BF_regler__SUMME__nin__X2__Desc", resourceCulture);
            }
        }
        
        public static string BF_regler__SUMME__nin__X3__Desc {
            get {
                return ResourceManager.GetString("BF_regler__SUMME__nin__X3__Desc", resourceCulture);
            }
        }
        
        public static string BF_regler__SUMME__nin__X4__Desc {
            get {
                return ResourceManager.GetString("BF_regler__SUMME__nin__X4__Desc", resourceCulture);
            }
        }
        
        public static string BF_regler__SUMME__nin__X5__Desc {
            get {
                return ResourceManager.GetString("BF_regler__SUMME__nin__X5__Desc", resourceCulture);
            }
        }
        
        public static string BF_regler__SUMME__nout__Y__Desc {
            get {
                return ResourceManager.GetString("BF_regler__SUMME__nout__Y__Desc", resourceCulture);
            }
        }
        
        public static string BF_regler__SUMME__Status_FUNCTION_UNAVAILABLE {
            get {
                return ResourceManager.GetString("BF_regler__SUMME__Status_FUNCTION_UNAVAILABLE", resourceCulture);
            }
        }
        
        public static string BF_regler__TN_TV__DefaultName {
            get {
                return ResourceManager.GetString("BF_regler__TN_TV__DefaultName", resourceCulture);
            }
        }
        
        public static string BF_regler__TN_TV__Desc {
            get {
                return ResourceManager.GetString("BF_regler__TN_TV__Desc", resourceCulture);
            }
        }
        
        public static string BF_regler__TN_TV__Name {
            get {
                return ResourceManager.GetString("BF_regler__TN_TV__Name", resourceCulture);
            }
        }
        
        public static string BF_regler__TN_TV__nin__KP__Desc {
            get {
                return ResourceManager.GetString("BF_regler__TN_TV__nin__KP__Desc", resourceCulture);
            }
        }
        
        public static string BF_regler__TN_TV__nin__TN__Desc {
            get {
                return ResourceManager.GetString("BF_regler__TN_TV__nin__TN__Desc", resourceCulture);
            }
        }
        
        public static string BF_regler__TN_TV__nin__TV__Desc {
            get {
                return ResourceManager.GetString("BF_regler__TN_TV__nin__TV__Desc", resourceCulture);
            }
        }
        
        public static string BF_regler__TN_TV__nout__KD__Desc {
            get {
                return ResourceManager.GetString("BF_regler__TN_TV__nout__KD__Desc", resourceCulture);
            }
        }
        
        public static string BF_regler__TN_TV__nout__KI__Desc {
            get {
                return ResourceManager.GetString("BF_regler__TN_TV__nout__KI__Desc", resourceCulture);
            }
        }
        
        public static string BF_regler__TN_TV__nout__KP__Desc {
            get {
                return ResourceManager.GetString("BF_regler__TN_TV__nout__KP__Desc", resourceCulture);
            }
        }
        
        public static string BF_regler__TN_TV__Status_FUNCTION_UNAVAILABLE {
            get {
                return ResourceManager.GetString("BF_regler__TN_TV__Status_FUNCTION_UNAVAILABLE", resourceCulture);
            }
        }
        
        public static string BF_regler__ZWEIPUNKTREGLER__DefaultName {
            get {
                return ResourceManager.GetString("BF_regler__ZWEIPUNKTREGLER__DefaultName", resourceCulture);
            }
        }
        
        public static string BF_regler__ZWEIPUNKTREGLER__Desc {
            get {
                return ResourceManager.GetString("BF_regler__ZWEIPUNKTREGLER__Desc", resourceCulture);
            }
        }
        
        public static string BF_regler__ZWEIPUNKTREGLER__din__ENABLE_Desc {
            get {
                return ResourceManager.GetString("BF_regler__ZWEIPUNKTREGLER__din__ENABLE_Desc", resourceCulture);
            }
        }
        
        public static string BF_regler__ZWEIPUNKTREGLER__dout__INTERVALL_Desc {
            get {
                return ResourceManager.GetString("BF_regler__ZWEIPUNKTREGLER__dout__INTERVALL_Desc", resourceCulture);
            }
        }
        
        public static string BF_regler__ZWEIPUNKTREGLER__dout__OUT_Desc {
            get {
                return ResourceManager.GetString("BF_regler__ZWEIPUNKTREGLER__dout__OUT_Desc", resourceCulture);
            }
        }
        
        public static string BF_regler__ZWEIPUNKTREGLER__Name {
            get {
                return ResourceManager.GetString("BF_regler__ZWEIPUNKTREGLER__Name", resourceCulture);
            }
        }
        
        public static string BF_regler__ZWEIPUNKTREGLER__nin__IN__Desc {
            get {
                return ResourceManager.GetString("BF_regler__ZWEIPUNKTREGLER__nin__IN__Desc", resourceCulture);
            }
        }
        
        public static string BF_regler__ZWEIPUNKTREGLER__nin__LINE1__Desc {
            get {
                return ResourceManager.GetString("BF_regler__ZWEIPUNKTREGLER__nin__LINE1__Desc", resourceCulture);
            }
        }
        
        public static string BF_regler__ZWEIPUNKTREGLER__nin__LINE2__Desc {
            get {
                return ResourceManager.GetString("BF_regler__ZWEIPUNKTREGLER__nin__LINE2__Desc", resourceCulture);
            }
        }
        
        public static string BF_regler__ZWEIPUNKTREGLER__nout__MEAN__Desc {
            get {
                return ResourceManager.GetString("BF_regler__ZWEIPUNKTREGLER__nout__MEAN__Desc", resourceCulture);
            }
        }
        
        public static string BF_regler__ZWEIPUNKTREGLER__nout__Y__Desc {
            get {
                return ResourceManager.GetString("BF_regler__ZWEIPUNKTREGLER__nout__Y__Desc", resourceCulture);
            }
        }
        
        public static string BF_regler__ZWEIPUNKTREGLER__Status_FUNCTION_UNAVAILABLE {
            get {
                return ResourceManager.GetString("BF_regler__ZWEIPUNKTREGLER__Status_FUNCTION_UNAVAILABLE", resourceCulture);
            }
        }
        
        public static string BF_spi_sensoren__BME680__DefaultName {
            get {
                return ResourceManager.GetString("BF_spi_sensoren__BME680__DefaultName", resourceCulture);
            }
        }
        
        public static string BF_spi_sensoren__BME680__Desc {
            get {
                return ResourceManager.GetString("BF_spi_sensoren__BME680__Desc", resourceCulture);
            }
        }
        
        public static string BF_spi_sensoren__BME680__din__ENABLE_Desc {
            get {
                return ResourceManager.GetString("BF_spi_sensoren__BME680__din__ENABLE_Desc", resourceCulture);
            }
        }
        
        public static string BF_spi_sensoren__BME680__Name {
            get {
                return ResourceManager.GetString("BF_spi_sensoren__BME680__Name", resourceCulture);
            }
        }
        
        public static string BF_spi_sensoren__BME680__nin__HEATING_DURATION__Desc {
            get {
                return ResourceManager.GetString("BF_spi_sensoren__BME680__nin__HEATING_DURATION__Desc", resourceCulture);
            }
        }
        
        public static string BF_spi_sensoren__BME680__nin__HEATING_TEMPERATURE__Desc {
            get {
                return ResourceManager.GetString("BF_spi_sensoren__BME680__nin__HEATING_TEMPERATURE__Desc", resourceCulture);
            }
        }
        
        public static string BF_spi_sensoren__BME680__nin__SLEEP_TIME__Desc {
            get {
                return ResourceManager.GetString("BF_spi_sensoren__BME680__nin__SLEEP_TIME__Desc", resourceCulture);
            }
        }
        
        public static string BF_spi_sensoren__BME680__nout__GAS_RESISTANCE__Desc {
            get {
                return ResourceManager.GetString("BF_spi_sensoren__BME680__nout__GAS_RESISTANCE__Desc", resourceCulture);
            }
        }
        
        public static string BF_spi_sensoren__BME680__nout__HEATING_DURATION__Desc {
            get {
                return ResourceManager.GetString("BF_spi_sensoren__BME680__nout__HEATING_DURATION__Desc", resourceCulture);
            }
        }
        
        public static string BF_spi_sensoren__BME680__nout__HEATING_TEMPERATURE__Desc {
            get {
                return ResourceManager.GetString("BF_spi_sensoren__BME680__nout__HEATING_TEMPERATURE__Desc", resourceCulture);
            }
        }
        
        public static string BF_spi_sensoren__BME680__nout__HUMIDITY__Desc {
            get {
                return ResourceManager.GetString("BF_spi_sensoren__BME680__nout__HUMIDITY__Desc", resourceCulture);
            }
        }
        
        public static string BF_spi_sensoren__BME680__nout__PRESSURE__Desc {
            get {
                return ResourceManager.GetString("BF_spi_sensoren__BME680__nout__PRESSURE__Desc", resourceCulture);
            }
        }
        
        public static string BF_spi_sensoren__BME680__nout__SLEEP_TIME__Desc {
            get {
                return ResourceManager.GetString("BF_spi_sensoren__BME680__nout__SLEEP_TIME__Desc", resourceCulture);
            }
        }
        
        public static string BF_spi_sensoren__BME680__nout__TEMPERATURE__Desc {
            get {
                return ResourceManager.GetString("BF_spi_sensoren__BME680__nout__TEMPERATURE__Desc", resourceCulture);
            }
        }
        
        public static string BF_spi_sensoren__BME680__param__CALIB_RES__Desc {
            get {
                return ResourceManager.GetString("BF_spi_sensoren__BME680__param__CALIB_RES__Desc", resourceCulture);
            }
        }
        
        public static string BF_spi_sensoren__BME680__Status_CS_PIN_INVALID {
            get {
                return ResourceManager.GetString("BF_spi_sensoren__BME680__Status_CS_PIN_INVALID", resourceCulture);
            }
        }
        
        public static string BF_spi_sensoren__BME680__Status_DRIVER_INIT_FAILED {
            get {
                return ResourceManager.GetString("BF_spi_sensoren__BME680__Status_DRIVER_INIT_FAILED", resourceCulture);
            }
        }
        
        public static string BF_spi_sensoren__BME680__Status_FUNCTION_UNAVAILABLE {
            get {
                return ResourceManager.GetString("BF_spi_sensoren__BME680__Status_FUNCTION_UNAVAILABLE", resourceCulture);
            }
        }
        
        public static string BF_spi_sensoren__BME680__Status_MEASUREMENT_START_FAILED {
            get {
                return ResourceManager.GetString("BF_spi_sensoren__BME680__Status_MEASUREMENT_START_FAILED", resourceCulture);
            }
        }
        
        public static string BF_spi_sensoren__BME680__Status_NO_MEMORY {
            get {
                return ResourceManager.GetString("BF_spi_sensoren__BME680__Status_NO_MEMORY", resourceCulture);
            }
        }
        
        public static string BF_spi_sensoren__BME680__Status_SENSOR_CONFIG_FAILED {
            get {
                return ResourceManager.GetString("BF_spi_sensoren__BME680__Status_SENSOR_CONFIG_FAILED", resourceCulture);
            }
        }
        
        public static string BF_spi_sensoren__BME680__Status_SPI_BUS_INIT_FAILED {
            get {
                return ResourceManager.GetString("BF_spi_sensoren__BME680__Status_SPI_BUS_INIT_FAILED", resourceCulture);
            }
        }
        
        public static string BF_spi_sensoren__BME680__Status_SPI_DEVICE_INIT_FAILED {
            get {
                return ResourceManager.GetString("BF_spi_sensoren__BME680__Status_SPI_DEVICE_INIT_FAILED", resourceCulture);
            }
        }
        
        public static string BF_spi_sensoren__BME680__Status_SPI_SPEED_INVALID {
            get {
                return ResourceManager.GetString("BF_spi_sensoren__BME680__Status_SPI_SPEED_INVALID", resourceCulture);
            }
        }
        
        public static string BF_spi_sensoren__BME680_A__DefaultName {
            get {
                return ResourceManager.GetString("BF_spi_sensoren__BME680_A__DefaultName", resourceCulture);
            }
        }
        
        public static string BF_spi_sensoren__BME680_A__Desc {
            get {
                return ResourceManager.GetString("BF_spi_sensoren__BME680_A__Desc", resourceCulture);
            }
        }
        
        public static string BF_spi_sensoren__BME680_A__din__ENABLE_Desc {
            get {
                return ResourceManager.GetString("BF_spi_sensoren__BME680_A__din__ENABLE_Desc", resourceCulture);
            }
        }
        
        public static string BF_spi_sensoren__BME680_A__Name {
            get {
                return ResourceManager.GetString("BF_spi_sensoren__BME680_A__Name", resourceCulture);
            }
        }
        
        public static string BF_spi_sensoren__BME680_A__nin__CAL_T_OFFSET__Desc {
            get {
                return ResourceManager.GetString("BF_spi_sensoren__BME680_A__nin__CAL_T_OFFSET__Desc", resourceCulture);
            }
        }
        
        public static string BF_spi_sensoren__BME680_A__nin__HEATING_DURATION__Desc {
            get {
                return ResourceManager.GetString("BF_spi_sensoren__BME680_A__nin__HEATING_DURATION__Desc", resourceCulture);
            }
        }
        
        public static string BF_spi_sensoren__BME680_A__nin__HEATING_TEMPERATURE__Desc {
            get {
                return ResourceManager.GetString("BF_spi_sensoren__BME680_A__nin__HEATING_TEMPERATURE__Desc", resourceCulture);
            }
        }
        
        public static string BF_spi_sensoren__BME680_A__nin__RHCALPARAM__Desc {
            get {
                return ResourceManager.GetString("BF_spi_sensoren__BME680_A__nin__RHCALPARAM__Desc", resourceCulture);
            }
        }
        
        public static string BF_spi_sensoren__BME680_A__nin__SLEEP_TIME__Desc {
            get {
                return ResourceManager.GetString("BF_spi_sensoren__BME680_A__nin__SLEEP_TIME__Desc", resourceCulture);
            }
        }
        
        public static string BF_spi_sensoren__BME680_A__nin__TCALPARAM__Desc {
            get {
                return ResourceManager.GetString("BF_spi_sensoren__BME680_A__nin__TCALPARAM__Desc", resourceCulture);
            }
        }
        
        public static string BF_spi_sensoren__BME680_A__nout__GAS_RESISTANCE__Desc {
            get {
                return ResourceManager.GetString("BF_spi_sensoren__BME680_A__nout__GAS_RESISTANCE__Desc", resourceCulture);
            }
        }
        
        public static string BF_spi_sensoren__BME680_A__nout__GAS_RESISTANCE_CALIB__Desc {
            get {
                return ResourceManager.GetString("BF_spi_sensoren__BME680_A__nout__GAS_RESISTANCE_CALIB__Desc", resourceCulture);
            }
        }
        
        public static string BF_spi_sensoren__BME680_A__nout__GAS1__Desc {
            get {
                return ResourceManager.GetString("BF_spi_sensoren__BME680_A__nout__GAS1__Desc", resourceCulture);
            }
        }
        
        public static string BF_spi_sensoren__BME680_A__nout__GAS2__Desc {
            get {
                return ResourceManager.GetString("BF_spi_sensoren__BME680_A__nout__GAS2__Desc", resourceCulture);
            }
        }
        
        public static string BF_spi_sensoren__BME680_A__nout__GAS3__Desc {
            get {
                return ResourceManager.GetString("BF_spi_sensoren__BME680_A__nout__GAS3__Desc", resourceCulture);
            }
        }
        
        public static string BF_spi_sensoren__BME680_A__nout__HEATING_DURATION__Desc {
            get {
                return ResourceManager.GetString("BF_spi_sensoren__BME680_A__nout__HEATING_DURATION__Desc", resourceCulture);
            }
        }
        
        public static string BF_spi_sensoren__BME680_A__nout__HEATING_TEMPERATURE__Desc {
            get {
                return ResourceManager.GetString("BF_spi_sensoren__BME680_A__nout__HEATING_TEMPERATURE__Desc", resourceCulture);
            }
        }
        
        public static string BF_spi_sensoren__BME680_A__nout__HUMIDITY__Desc {
            get {
                return ResourceManager.GetString("BF_spi_sensoren__BME680_A__nout__HUMIDITY__Desc", resourceCulture);
            }
        }
        
        public static string BF_spi_sensoren__BME680_A__nout__PARAM1__Desc {
            get {
                return ResourceManager.GetString("BF_spi_sensoren__BME680_A__nout__PARAM1__Desc", resourceCulture);
            }
        }
        
        public static string BF_spi_sensoren__BME680_A__nout__PRESSURE__Desc {
            get {
                return ResourceManager.GetString("BF_spi_sensoren__BME680_A__nout__PRESSURE__Desc", resourceCulture);
            }
        }
        
        public static string BF_spi_sensoren__BME680_A__nout__SLEEP_TIME__Desc {
            get {
                return ResourceManager.GetString("BF_spi_sensoren__BME680_A__nout__SLEEP_TIME__Desc", resourceCulture);
            }
        }
        
        public static string BF_spi_sensoren__BME680_A__nout__TEMPERATURE__Desc {
            get {
                return ResourceManager.GetString("BF_spi_sensoren__BME680_A__nout__TEMPERATURE__Desc", resourceCulture);
            }
        }
        
        public static string BF_spi_sensoren__BME680_A__param__CALIB_RES__Desc {
            get {
                return ResourceManager.GetString("BF_spi_sensoren__BME680_A__param__CALIB_RES__Desc", resourceCulture);
            }
        }
        
        public static string BF_spi_sensoren__BME680_A__Status_CS_PIN_INVALID {
            get {
                return ResourceManager.GetString("BF_spi_sensoren__BME680_A__Status_CS_PIN_INVALID", resourceCulture);
            }
        }
        
        public static string BF_spi_sensoren__BME680_A__Status_DRIVER_INIT_FAILED {
            get {
                return ResourceManager.GetString("BF_spi_sensoren__BME680_A__Status_DRIVER_INIT_FAILED", resourceCulture);
            }
        }
        
        public static string BF_spi_sensoren__BME680_A__Status_FUNCTION_UNAVAILABLE {
            get {
                return ResourceManager.GetString("BF_spi_sensoren__BME680_A__Status_FUNCTION_UNAVAILABLE", resourceCulture);
            }
        }
        
        public static string BF_spi_sensoren__BME680_A__Status_MEASUREMENT_START_FAILED {
            get {
                return ResourceManager.GetString("BF_spi_sensoren__BME680_A__Status_MEASUREMENT_START_FAILED", resourceCulture);
            }
        }
        
        public static string BF_spi_sensoren__BME680_A__Status_NO_MEMORY {
            get {
                return ResourceManager.GetString("BF_spi_sensoren__BME680_A__Status_NO_MEMORY", resourceCulture);
            }
        }
        
        public static string BF_spi_sensoren__BME680_A__Status_SENSOR_CONFIG_FAILED {
            get {
                return ResourceManager.GetString("BF_spi_sensoren__BME680_A__Status_SENSOR_CONFIG_FAILED", resourceCulture);
            }
        }
        
        public static string BF_spi_sensoren__BME680_A__Status_SPI_BUS_INIT_FAILED {
            get {
                return ResourceManager.GetString("BF_spi_sensoren__BME680_A__Status_SPI_BUS_INIT_FAILED", resourceCulture);
            }
        }
        
        public static string BF_spi_sensoren__BME680_A__Status_SPI_DEVICE_INIT_FAILED {
            get {
                return ResourceManager.GetString("BF_spi_sensoren__BME680_A__Status_SPI_DEVICE_INIT_FAILED", resourceCulture);
            }
        }
        
        public static string BF_spi_sensoren__BME680_A__Status_SPI_SPEED_INVALID {
            get {
                return ResourceManager.GetString("BF_spi_sensoren__BME680_A__Status_SPI_SPEED_INVALID", resourceCulture);
            }
        }
        
        public static string BF_spi_sensoren__M90E36__DefaultName {
            get {
                return ResourceManager.GetString("BF_spi_sensoren__M90E36__DefaultName", resourceCulture);
            }
        }
        
        public static string BF_spi_sensoren__M90E36__Desc {
            get {
                return ResourceManager.GetString("BF_spi_sensoren__M90E36__Desc", resourceCulture);
            }
        }
        
        public static string BF_spi_sensoren__M90E36__din__ENABLE_Desc {
            get {
                return ResourceManager.GetString("BF_spi_sensoren__M90E36__din__ENABLE_Desc", resourceCulture);
            }
        }
        
        public static string BF_spi_sensoren__M90E36__din__RESET_EM1_Desc {
            get {
                return ResourceManager.GetString("BF_spi_sensoren__M90E36__din__RESET_EM1_Desc", resourceCulture);
            }
        }
        
        public static string BF_spi_sensoren__M90E36__din__RESET_EM2_Desc {
            get {
                return ResourceManager.GetString("BF_spi_sensoren__M90E36__din__RESET_EM2_Desc", resourceCulture);
            }
        }
        
        public static string BF_spi_sensoren__M90E36__din__SAVE_Desc {
            get {
                return ResourceManager.GetString("BF_spi_sensoren__M90E36__din__SAVE_Desc", resourceCulture);
            }
        }
        
        public static string BF_spi_sensoren__M90E36__dout__FAULT_Desc {
            get {
                return ResourceManager.GetString("BF_spi_sensoren__M90E36__dout__FAULT_Desc", resourceCulture);
            }
        }
        
        public static string BF_spi_sensoren__M90E36__dout__IREVWN_Desc {
            get {
                return ResourceManager.GetString("BF_spi_sensoren__M90E36__dout__IREVWN_Desc", resourceCulture);
            }
        }
        
        public static string BF_spi_sensoren__M90E36__dout__IS_MIN_POWER_Desc {
            get {
                return ResourceManager.GetString("BF_spi_sensoren__M90E36__dout__IS_MIN_POWER_Desc", resourceCulture);
            }
        }
        
        public static string BF_spi_sensoren__M90E36__dout__PHASELOSEWN_Desc {
            get {
                return ResourceManager.GetString("BF_spi_sensoren__M90E36__dout__PHASELOSEWN_Desc", resourceCulture);
            }
        }
        
        public static string BF_spi_sensoren__M90E36__dout__UREVWN_Desc {
            get {
                return ResourceManager.GetString("BF_spi_sensoren__M90E36__dout__UREVWN_Desc", resourceCulture);
            }
        }
    }
}
