namespace valleLia.Resources {
    
    
    public partial class API_Strings {
        
        /// <summary>
        /// Each accessor looks up the resource key that equals its own name, so renaming a property
        /// without also renaming the entry in the resource file makes `GetString` return null
        /// rather than fail at compile time.
        /// </summary>
        public static string BF_spi_sensoren__TCMAX31856__nout__FAULT_STATE__Desc {
            get {
                // When `resourceCulture` is null, `ResourceManager` uses the current UI culture. A
                // key missing for that culture falls back to the neutral resources, and a key
                // missing everywhere returns null.
                return ResourceManager.GetString("BF_spi_sensoren__TCMAX31856__nout__FAULT_STATE__Desc", resourceCulture);
            }
        }
        
        /// <summary>
        /// The key string must stay identical to the resource entry, including the double
        /// underscores that separate block, port kind and port name.
        /// </summary>
        public static string BF_spi_sensoren__TCMAX31856__nout__TEMPERATURE__Desc {
            get {
                return ResourceManager.GetString("BF_spi_sensoren__TCMAX31856__nout__TEMPERATURE__Desc", resourceCulture);
            }
        }
        
        /// <summary>
        /// The AVGSEL option keys below are ordered by string, not by value, so SAMPLE16 comes
        /// before SAMPLE2. Callers that list options should not rely on this member order.
        /// </summary>
        public static string BF_spi_sensoren__TCMAX31856__param__AVGSEL__Desc {
            get {
                return ResourceManager.GetString("BF_spi_sensoren__TCMAX31856__param__AVGSEL__Desc", resourceCulture);
            }
        }
        
        /// <summary>
        /// The option suffix is part of the lookup key, so adding another averaging choice needs
        /// both a new accessor and a matching resource entry in every language file.
        /// </summary>
        public static string BF_spi_sensoren__TCMAX31856__param__AVGSEL__option__SAMPLE1__Desc {
            get {
                return ResourceManager.GetString("BF_spi_sensoren__TCMAX31856__param__AVGSEL__option__SAMPLE1__Desc", resourceCulture);
            }
        }
        
        public static string BF_spi_sensoren__TCMAX31856__param__AVGSEL__option__SAMPLE16__Desc {
            get {
                return ResourceManager.GetString("BF_spi_sensoren__TCMAX31856__param__AVGSEL__option__SAMPLE16__Desc", resourceCulture);
            }
        }
        
        public static string BF_spi_sensoren__TCMAX31856__param__AVGSEL__option__SAMPLE2__Desc {
            get {
                return ResourceManager.GetString("BF_spi_sensoren__TCMAX31856__param__AVGSEL__option__SAMPLE2__Desc", resourceCulture);
            }
        }
        
        public static string BF_spi_sensoren__TCMAX31856__param__AVGSEL__option__SAMPLE4__Desc {
            get {
                return ResourceManager.GetString("BF_spi_sensoren__TCMAX31856__param__AVGSEL__option__SAMPLE4__Desc", resourceCulture);
            }
        }
        
        public static string BF_spi_sensoren__TCMAX31856__param__AVGSEL__option__SAMPLE8__Desc {
            get {
                return ResourceManager.GetString("BF_spi_sensoren__TCMAX31856__param__AVGSEL__option__SAMPLE8__Desc", resourceCulture);
            }
        }
        
        /// <summary>
        /// The thermocouple type options are looked up one key per letter. A type added here
        /// without a resource entry shows up as null text in the UI.
        /// </summary>
        public static string BF_spi_sensoren__TCMAX31856__param__TC_TYPE__Desc {
            get {
                return ResourceManager.GetString("BF_spi_sensoren__TCMAX31856__param__TC_TYPE__Desc", resourceCulture);
            }
        }
        
        public static string BF_spi_sensoren__TCMAX31856__param__TC_TYPE__option__B__Desc {
            get {
                return ResourceManager.GetString("BF_spi_sensoren__TCMAX31856__param__TC_TYPE__option__B__Desc", resourceCulture);
            }
        }
        
        public static string BF_spi_sensoren__TCMAX31856__param__TC_TYPE__option__E__Desc {
            get {
                return ResourceManager.GetString("BF_spi_sensoren__TCMAX31856__param__TC_TYPE__option__E__Desc", resourceCulture);
            }
        }
        
        public static string BF_spi_sensoren__TCMAX31856__param__TC_TYPE__option__J__Desc {
            get {
                return ResourceManager.GetString("BF_spi_sensoren__TCMAX31856__param__TC_TYPE__option__J__Desc", resourceCulture);
            }
        }
        
        public static string BF_spi_sensoren__TCMAX31856__param__TC_TYPE__option__K__Desc {
            get {
                return ResourceManager.GetString("BF_spi_sensoren__TCMAX31856__param__TC_TYPE__option__K__Desc", resourceCulture);
            }
        }
        
        public static string BF_spi_sensoren__TCMAX31856__param__TC_TYPE__option__N__Desc {
            get {
                return ResourceManager.GetString("BF_spi_sensoren__TCMAX31856__param__TC_TYPE__option__N__Desc", resourceCulture);
            }
        }
        
        public static string BF_spi_sensoren__TCMAX31856__param__TC_TYPE__option__R__Desc {
            get {
                return ResourceManager.GetString("BF_spi_sensoren__TCMAX31856__param__TC_TYPE__option__R__Desc", resourceCulture);
            }
        }
        
        public static string BF_spi_sensoren__TCMAX31856__param__TC_TYPE__option__S__Desc {
            get {
                return ResourceManager.GetString("BF_spi_sensoren__TCMAX31856__param__TC_TYPE__option__S__Desc", resourceCulture);
            }
        }
        
        public static string BF_spi_sensoren__TCMAX31856__param__TC_TYPE__option__T__Desc {
            get {
                return ResourceManager.GetString("BF_spi_sensoren__TCMAX31856__param__TC_TYPE__option__T__Desc", resourceCulture);
            }
        }
        
        /// <summary>
        /// V32 and V8 are option names used exactly as they appear in the key. The key must match
        /// the resource entry character for character.
        /// </summary>
        public static string BF_spi_sensoren__TCMAX31856__param__TC_TYPE__option__V32__Desc {
            get {
                return ResourceManager.GetString("BF_spi_sensoren__TCMAX31856__param__TC_TYPE__option__V32__Desc", resourceCulture);
            }
        }
        
        public static string BF_spi_sensoren__TCMAX31856__param__TC_TYPE__option__V8__Desc {
            get {
                return ResourceManager.GetString("BF_spi_sensoren__TCMAX31856__param__TC_TYPE__option__V8__Desc", resourceCulture);
            }
        }
        
        /// <summary>
        /// The Status_ keys use a single underscore after Status, unlike the double-underscore port
        /// keys above. Lookups are exact, so this spelling must be kept.
        /// </summary>
        public static string BF_spi_sensoren__TCMAX31856__Status_CS_PIN_INVALID {
            get {
                return ResourceManager.GetString("BF_spi_sensoren__TCMAX31856__Status_CS_PIN_INVALID", resourceCulture);
            }
        }
        
        public static string BF_spi_sensoren__TCMAX31856__Status_DRIVER_INIT_FAILED {
            get {
                return ResourceManager.GetString("BF_spi_sensoren__TCMAX31856__Status_DRIVER_INIT_FAILED", resourceCulture);
            }
        }
        
        /// <summary>
        /// Every block has its own FUNCTION_UNAVAILABLE key rather than a shared one, so each
        /// block's resource entry can be translated separately.
        /// </summary>
        public static string BF_spi_sensoren__TCMAX31856__Status_FUNCTION_UNAVAILABLE {
            get {
                return ResourceManager.GetString("BF_spi_sensoren__TCMAX31856__Status_FUNCTION_UNAVAILABLE", resourceCulture);
            }
        }
        
        public static string BF_spi_sensoren__TCMAX31856__Status_SENSOR_INIT_FAILED {
            get {
                return ResourceManager.GetString("BF_spi_sensoren__TCMAX31856__Status_SENSOR_INIT_FAILED", resourceCulture);
            }
        }
        
        public static string BF_spi_sensoren__TCMAX31856__Status_SPI_BUS_INIT_FAILED {
            get {
                return ResourceManager.GetString("BF_spi_sensoren__TCMAX31856__Status_SPI_BUS_INIT_FAILED", resourceCulture);
            }
        }
        
        public static string BF_spi_sensoren__TCMAX31856__Status_SPI_DEVICE_INIT_FAILED {
            get {
                return ResourceManager.GetString("BF_spi_sensoren__TCMAX31856__Status_SPI_DEVICE_INIT_FAILED", resourceCulture);
            }
        }
        
        public static string BF_spi_sensoren__TCMAX31856__Status_SPI_SPEED_INVALID {
            get {
                return ResourceManager.GetString("BF_spi_sensoren__TCMAX31856__Status_SPI_SPEED_INVALID", resourceCulture);
            }
        }
        
        /// <summary>
        /// DefaultName, Name and Desc are separate keys, so a block can show a different label by
        /// default than its type name.
        /// </summary>
        public static string BF_system__DELAYN_CYCLES__DefaultName {
            get {
                return ResourceManager.GetString("BF_system__DELAYN_CYCLES__DefaultName", resourceCulture);
            }
        }
        
        public static string BF_system__DELAYN_CYCLES__Desc {
            get {
                return ResourceManager.GetString("BF_system__DELAYN_CYCLES__Desc", resourceCulture);
            }
        }
        
        /// <summary>
        /// This key ends in "X_Desc" with a single underscore, while Y1 below uses "Y1__Desc". Both
        /// spellings must match their resource entries exactly, so neither should be normalized on
        /// its own.
        /// </summary>
        public static string BF_system__DELAYN_CYCLES__din__X_Desc {
            get {
                return ResourceManager.GetString("BF_system__DELAYN_CYCLES__din__X_Desc", resourceCulture);
            }
        }
        
        public static string BF_system__DELAYN_CYCLES__dout__Y_Desc {
            get {
                return ResourceManager.GetString("BF_system__DELAYN_CYCLES__dout__Y_Desc", resourceCulture);
            }
        }
        
        /// <summary>
        /// Y1 is the only DELAYN_CYCLES output whose key has a double underscore before Desc. The
        /// other outputs use one underscore.
        /// </summary>
        public static string BF_system__DELAYN_CYCLES__dout__Y1__Desc {
            get {
                return ResourceManager.GetString("BF_system__DELAYN_CYCLES__dout__Y1__Desc", resourceCulture);
            }
        }
        
        public static string BF_system__DELAYN_CYCLES__dout__Y2_Desc {
            get {
                return ResourceManager.GetString("BF_system__DELAYN_CYCLES__dout__Y2_Desc", resourceCulture);
            }
        }
        
        public static string BF_system__DELAYN_CYCLES__dout__Y3_Desc {
            get {
                return ResourceManager.GetString("BF_system__DELAYN_CYCLES__dout__Y3_Desc", resourceCulture);
            }
        }
        
        public static string BF_system__DELAYN_CYCLES__dout__Y4_Desc {
            get {
                return ResourceManager.GetString("BF_system__DELAYN_CYCLES__dout__Y4_Desc", resourceCulture);
            }
        }
        
        public static string BF_system__DELAYN_CYCLES__dout__Y5_Desc {
            get {
                return ResourceManager.GetString("BF_system__DELAYN_CYCLES__dout__Y5_Desc", resourceCulture);
            }
        }
        
        public static string BF_system__DELAYN_CYCLES__dout__Y6_Desc {
            get {
                return ResourceManager.GetString("BF_system__DELAYN_CYCLES__dout__Y6_Desc", resourceCulture);
            }
        }
        
        public static string BF_system__DELAYN_CYCLES__dout__Y7_Desc {
            get {
                return ResourceManager.GetString("BF_system__DELAYN_CYCLES__dout__Y7_Desc", resourceCulture);
            }
        }
        
        public static string BF_system__DELAYN_CYCLES__Name {
            get {
                return ResourceManager.GetString("BF_system__DELAYN_CYCLES__Name", resourceCulture);
            }
        }
        
        public static string BF_system__DELAYN_CYCLES__Status_FUNCTION_UNAVAILABLE {
            get {
                return ResourceManager.GetString("BF_system__DELAYN_CYCLES__Status_FUNCTION_UNAVAILABLE", resourceCulture);
            }
        }
        
        public static string BF_system__SAVEBLOCK__DefaultName {
            get {
                return ResourceManager.GetString("BF_system__SAVEBLOCK__DefaultName", resourceCulture);
            }
        }
        
        public static string BF_system__SAVEBLOCK__Desc {
            get {
                return ResourceManager.GetString("BF_system__SAVEBLOCK__Desc", resourceCulture);
            }
        }
        
        /// <summary>
        /// SAVEBLOCK input and output keys mix the "din__SAVE_Desc" and "nin__BLOCK_ID__Desc"
        /// patterns. Each string is matched literally by the resource lookup.
        /// </summary>
        public static string BF_system__SAVEBLOCK__din__SAVE_Desc {
            get {
                return ResourceManager.GetString("BF_system__SAVEBLOCK__din__SAVE_Desc", resourceCulture);
            }
        }
        
        public static string BF_system__SAVEBLOCK__Name {
            get {
                return ResourceManager.GetString("BF_system__SAVEBLOCK__Name", resourceCulture);
            }
        }
        
        public static string BF_system__SAVEBLOCK__nin__BLOCK_ID__Desc {
            get {
                return ResourceManager.GetString("BF_system__SAVEBLOCK__nin__BLOCK_ID__Desc", resourceCulture);
            }
        }
        
        public static string BF_system__SAVEBLOCK__nout__CNT__Desc {
            get {
                return ResourceManager.GetString("BF_system__SAVEBLOCK__nout__CNT__Desc", resourceCulture);
            }
        }
        
        public static string BF_system__SAVEBLOCK__Status_FUNCTION_UNAVAILABLE {
            get {
                return ResourceManager.GetString("BF_system__SAVEBLOCK__Status_FUNCTION_UNAVAILABLE", resourceCulture);
            }
        }
        
        public static string BF_system__STREAM_DATA_LIST__DefaultName {
            get {
                return ResourceManager.GetString("BF_system__STREAM_DATA_LIST__DefaultName", resourceCulture);
            }
        }
        
        public static string BF_system__STREAM_DATA_LIST__Desc {
            get {
                return ResourceManager.GetString("BF_system__STREAM_DATA_LIST__Desc", resourceCulture);
            }
        }
        
        /// <summary>
        /// ENABLE_Desc uses a single underscore, while the IN0 to IN15 keys below use a double
        /// underscore.
        /// </summary>
        public static string BF_system__STREAM_DATA_LIST__din__ENABLE_Desc {
            get {
                return ResourceManager.GetString("BF_system__STREAM_DATA_LIST__din__ENABLE_Desc", resourceCulture);
            }
        }
        
        public static string BF_system__STREAM_DATA_LIST__Name {
            get {
                return ResourceManager.GetString("BF_system__STREAM_DATA_LIST__Name", resourceCulture);
            }
        }
        
        /// <summary>
        /// The stream inputs run from IN0 to IN15, sixteen keys in all. They sort by string, so
        /// IN10 to IN15 sit between IN1 and IN2.
        /// </summary>
        public static string BF_system__STREAM_DATA_LIST__nin__IN0__Desc {
            get {
                return ResourceManager.GetString("BF_system__STREAM_DATA_LIST__nin__IN0__Desc", resourceCulture);
            }
        }
        
        public static string BF_system__STREAM_DATA_LIST__nin__IN1__Desc {
            get {
                return ResourceManager.GetString("BF_system__STREAM_DATA_LIST__nin__IN1__Desc", resourceCulture);
            }
        }
        
        public static string BF_system__STREAM_DATA_LIST__nin__IN10__Desc {
            get {
                return ResourceManager.GetString("BF_system__STREAM_DATA_LIST__nin__IN10__Desc", resourceCulture);
            }
        }
        
        public static string BF_system__STREAM_DATA_LIST__nin__IN11__Desc {
            get {
                return ResourceManager.GetString("BF_system__STREAM_DATA_LIST__nin__IN11__Desc", resourceCulture);
            }
        }
        
        public static string BF_system__STREAM_DATA_LIST__nin__IN12__Desc {
            get {
                return ResourceManager.GetString("BF_system__STREAM_DATA_LIST__nin__IN12__Desc", resourceCulture);
            }
        }
        
        public static string BF_system__STREAM_DATA_LIST__nin__IN13__Desc {
            get {
                return ResourceManager.GetString("BF_system__STREAM_DATA_LIST__nin__IN13__Desc", resourceCulture);
            }
        }
        
        public static string BF_system__STREAM_DATA_LIST__nin__IN14__Desc {
            get {
                return ResourceManager.GetString("BF_system__STREAM_DATA_LIST__nin__IN14__Desc", resourceCulture);
            }
        }
        
        public static string BF_system__STREAM_DATA_LIST__nin__IN15__Desc {
            get {
                return ResourceManager.GetString("BF_system__STREAM_DATA_LIST__nin__IN15__Desc", resourceCulture);
            }
        }
        
        public static string BF_system__STREAM_DATA_LIST__nin__IN2__Desc {
            get {
                return ResourceManager.GetString("BF_system__STREAM_DATA_LIST__nin__IN2__Desc", resourceCulture);
            }
        }
        
        public static string BF_system__STREAM_DATA_LIST__nin__IN3__Desc {
            get {
                return ResourceManager.GetString("BF_system__STREAM_DATA_LIST__nin__IN3__Desc", resourceCulture);
            }
        }
        
        public static string BF_system__STREAM_DATA_LIST__nin__IN4__Desc {
            get {
                return ResourceManager.GetString("BF_system__STREAM_DATA_LIST__nin__IN4__Desc", resourceCulture);
            }
        }
        
        public static string BF_system__STREAM_DATA_LIST__nin__IN5__Desc {
            get {
                return ResourceManager.GetString("BF_system__STREAM_DATA_LIST__nin__IN5__Desc", resourceCulture);
            }
        }
        
        public static string BF_system__STREAM_DATA_LIST__nin__IN6__Desc {
            get {
                return ResourceManager.GetString("BF_system__STREAM_DATA_LIST__nin__IN6__Desc", resourceCulture);
            }
        }
        
        public static string BF_system__STREAM_DATA_LIST__nin__IN7__Desc {
            get {
                return ResourceManager.GetString("BF_system__STREAM_DATA_LIST__nin__IN7__Desc", resourceCulture);
            }
        }
        
        public static string BF_system__STREAM_DATA_LIST__nin__IN8__Desc {
            get {
                return ResourceManager.GetString("BF_system__STREAM_DATA_LIST__nin__IN8__Desc", resourceCulture);
            }
        }
        
        public static string BF_system__STREAM_DATA_LIST__nin__IN9__Desc {
            get {
                return ResourceManager.GetString("BF_system__STREAM_DATA_LIST__nin__IN9__Desc", resourceCulture);
            }
        }
        
        /// <summary>
        /// The interval description is a plain text lookup. No unit conversion or range check
        /// happens here.
        /// </summary>
        public static string BF_system__STREAM_DATA_LIST__nin__INTERVAL_MS__Desc {
            get {
                return ResourceManager.GetString("BF_system__STREAM_DATA_LIST__nin__INTERVAL_MS__Desc", resourceCulture);
            }
        }
        
        public static string BF_system__STREAM_DATA_LIST__nout__SEND_CNT__Desc {
            get {
                return ResourceManager.GetString("BF_system__STREAM_DATA_LIST__nout__SEND_CNT__Desc", resourceCulture);
            }
        }
        
        public static string BF_system__STREAM_DATA_LIST__Status_FUNCTION_UNAVAILABLE {
            get {
                return ResourceManager.GetString("BF_system__STREAM_DATA_LIST__Status_FUNCTION_UNAVAILABLE", resourceCulture);
            }
        }
        
        public static string BF_system__WIFI__DefaultName {
            get {
                return ResourceManager.GetString("BF_system__WIFI__DefaultName", resourceCulture);
            }
        }
        
        public static string BF_system__WIFI__Desc {
            get {
                return ResourceManager.GetString("BF_system__WIFI__Desc", resourceCulture);
            }
        }
        
        /// <summary>
        /// The CONNECT and DISCONNECT input keys end in single-underscore "_Desc", like the other
        /// din and dout keys of this block.
        /// </summary>
        public static string BF_system__WIFI__din__CONNECT_Desc {
            get {
                return ResourceManager.GetString("BF_system__WIFI__din__CONNECT_Desc", resourceCulture);
            }
        }
        
        public static string BF_system__WIFI__din__DISCONNECT_Desc {
            get {
                return ResourceManager.GetString("BF_system__WIFI__din__DISCONNECT_Desc", resourceCulture);
            }
        }
        
        public static string BF_system__WIFI__dout__AP_MODE_Desc {
            get {
                return ResourceManager.GetString("BF_system__WIFI__dout__AP_MODE_Desc", resourceCulture);
            }
        }
        
        public static string BF_system__WIFI__dout__ISCONNECT_Desc {
            get {
                return ResourceManager.GetString("BF_system__WIFI__dout__ISCONNECT_Desc", resourceCulture);
            }
        }
        
        public static string BF_system__WIFI__dout__STA_MODE_Desc {
            get {
                return ResourceManager.GetString("BF_system__WIFI__dout__STA_MODE_Desc", resourceCulture);
            }
        }
        
        public static string BF_system__WIFI__Name {
            get {
                return ResourceManager.GetString("BF_system__WIFI__Name", resourceCulture);
            }
        }
        
        /// <summary>
        /// GETWAY is spelled this way in the resource key. Correcting the spelling here alone would
        /// break the lookup.
        /// </summary>
        public static string BF_system__WIFI__nout__GETWAY__Desc {
            get {
                return ResourceManager.GetString("BF_system__WIFI__nout__GETWAY__Desc", resourceCulture);
            }
        }
        
        public static string BF_system__WIFI__nout__IP_ADD__Desc {
            get {
                return ResourceManager.GetString("BF_system__WIFI__nout__IP_ADD__Desc", resourceCulture);
            }
        }
        
        /// <summary>
        /// WIFI and WIFI_DIAGNOSE each have their own RSSI key, so the two descriptions are
        /// translated separately.
        /// </summary>
        public static string BF_system__WIFI__nout__RSSI__Desc {
            get {
                return ResourceManager.GetString("BF_system__WIFI__nout__RSSI__Desc", resourceCulture);
            }
        }
        
        public static string BF_system__WIFI__nout__SUBNET__Desc {
            get {
                return ResourceManager.GetString("BF_system__WIFI__nout__SUBNET__Desc", resourceCulture);
            }
        }
        
        public static string BF_system__WIFI__Status_FUNCTION_UNAVAILABLE {
            get {
                return ResourceManager.GetString("BF_system__WIFI__Status_FUNCTION_UNAVAILABLE", resourceCulture);
            }
        }
        
        public static string BF_system__WIFI_DIAGNOSE__DefaultName {
            get {
                return ResourceManager.GetString("BF_system__WIFI_DIAGNOSE__DefaultName", resourceCulture);
            }
        }
        
        public static string BF_system__WIFI_DIAGNOSE__Desc {
            get {
                return ResourceManager.GetString("BF_system__WIFI_DIAGNOSE__Desc", resourceCulture);
            }
        }
        
        public static string BF_system__WIFI_DIAGNOSE__din__ENABLE_Desc {
            get {
                return ResourceManager.GetString("BF_system__WIFI_DIAGNOSE__din__ENABLE_Desc", resourceCulture);
            }
        }
        
        public static string BF_system__WIFI_DIAGNOSE__din__RESET_Desc {
            get {
                return ResourceManager.GetString("BF_system__WIFI_DIAGNOSE__din__RESET_Desc", resourceCulture);
            }
        }
        
        /// <summary>
        /// The WIFI_DIAGNOSE digital outputs follow the single-underscore "_Desc" pattern, while
        /// its numeric outputs further down use "__Desc".
        /// </summary>
        public static string BF_system__WIFI_DIAGNOSE__dout__LINK_BANDWIDTH_Desc {
            get {
                return ResourceManager.GetString("BF_system__WIFI_DIAGNOSE__dout__LINK_BANDWIDTH_Desc", resourceCulture);
            }
        }
        
        public static string BF_system__WIFI_DIAGNOSE__dout__LINK_VALID_Desc {
            get {
                return ResourceManager.GetString("BF_system__WIFI_DIAGNOSE__dout__LINK_VALID_Desc", resourceCulture);
            }
        }
        
        public static string BF_system__WIFI_DIAGNOSE__dout__RX_AGGREGATION_Desc {
            get {
                return ResourceManager.GetString("BF_system__WIFI_DIAGNOSE__dout__RX_AGGREGATION_Desc", resourceCulture);
            }
        }
        
        public static string BF_system__WIFI_DIAGNOSE__dout__RX_BANDWIDTH_Desc {
            get {
                return ResourceManager.GetString("BF_system__WIFI_DIAGNOSE__dout__RX_BANDWIDTH_Desc", resourceCulture);
            }
        }
        
        public static string BF_system__WIFI_DIAGNOSE__dout__RX_LDPC_Desc {
            get {
                return ResourceManager.GetString("BF_system__WIFI_DIAGNOSE__dout__RX_LDPC_Desc", resourceCulture);
            }
        }
        
        public static string BF_system__WIFI_DIAGNOSE__dout__RX_SGI_Desc {
            get {
                return ResourceManager.GetString("BF_system__WIFI_DIAGNOSE__dout__RX_SGI_Desc", resourceCulture);
            }
        }
        
        public static string BF_system__WIFI_DIAGNOSE__dout__RX_STBC_Desc {
            get {
                return ResourceManager.GetString("BF_system__WIFI_DIAGNOSE__dout__RX_STBC_Desc", resourceCulture);
            }
        }
        
        public static string BF_system__WIFI_DIAGNOSE__Name {
            get {
                return ResourceManager.GetString("BF_system__WIFI_DIAGNOSE__Name", resourceCulture);
            }
        }
        
        /// <summary>
        /// From here on the numeric output keys of WIFI_DIAGNOSE use a double underscore before
        /// Desc.
        /// </summary>
        public static string BF_system__WIFI_DIAGNOSE__nout__CHANNEL__Desc {
            get {
                return ResourceManager.GetString("BF_system__WIFI_DIAGNOSE__nout__CHANNEL__Desc", resourceCulture);
            }
        }
        
        public static string BF_system__WIFI_DIAGNOSE__nout__DISCONNECT_COUNT__Desc {
            get {
                return ResourceManager.GetString("BF_system__WIFI_DIAGNOSE__nout__DISCONNECT_COUNT__Desc", resourceCulture);
            }
        }
        
        public static string BF_system__WIFI_DIAGNOSE__nout__DISCONNECT_REASON__Desc {
            get {
                return ResourceManager.GetString("BF_system__WIFI_DIAGNOSE__nout__DISCONNECT_REASON__Desc", resourceCulture);
            }
        }
        
        public static string BF_system__WIFI_DIAGNOSE__nout__DISCONNECT_RSSI__Desc {
            get {
                return ResourceManager.GetString("BF_system__WIFI_DIAGNOSE__nout__DISCONNECT_RSSI__Desc", resourceCulture);
            }
        }
        
        public static string BF_system__WIFI_DIAGNOSE__nout__PHY_MODE__Desc {
            get {
                return ResourceManager.GetString("BF_system__WIFI_DIAGNOSE__nout__PHY_MODE__Desc", resourceCulture);
            }
        }
        
        public static string BF_system__WIFI_DIAGNOSE__nout__RECONNECT_COUNT__Desc {
            get {
                return ResourceManager.GetString("BF_system__WIFI_DIAGNOSE__nout__RECONNECT_COUNT__Desc", resourceCulture);
            }
        }
        
        public static string BF_system__WIFI_DIAGNOSE__nout__RSSI__Desc {
            get {
                return ResourceManager.GetString("BF_system__WIFI_DIAGNOSE__nout__RSSI__Desc", resourceCulture);
            }
        }
        
        public static string BF_system__WIFI_DIAGNOSE__nout__RX_AMPDU_COUNT__Desc {
            get {
                return ResourceManager.GetString("BF_system__WIFI_DIAGNOSE__nout__RX_AMPDU_COUNT__Desc", resourceCulture);
            }
        }
        
        public static string BF_system__WIFI_DIAGNOSE__nout__RX_ANTENNA__Desc {
            get {
                return ResourceManager.GetString("BF_system__WIFI_DIAGNOSE__nout__RX_ANTENNA__Desc", resourceCulture);
            }
        }
        
        public static string BF_system__WIFI_DIAGNOSE__nout__RX_LENGTH__Desc {
            get {
                return ResourceManager.GetString("BF_system__WIFI_DIAGNOSE__nout__RX_LENGTH__Desc", resourceCulture);
            }
        }
        
        public static string BF_system__WIFI_DIAGNOSE__nout__RX_MCS__Desc {
            get {
                return ResourceManager.GetString("BF_system__WIFI_DIAGNOSE__nout__RX_MCS__Desc", resourceCulture);
            }
        }
        
        public static string BF_system__WIFI_DIAGNOSE__nout__RX_NOISE_FLOOR__Desc {
            get {
                return ResourceManager.GetString("BF_system__WIFI_DIAGNOSE__nout__RX_NOISE_FLOOR__Desc", resourceCulture);
            }
        }
        
        public static string BF_system__WIFI_DIAGNOSE__nout__RX_RATE__Desc {
            get {
                return ResourceManager.GetString("BF_system__WIFI_DIAGNOSE__nout__RX_RATE__Desc", resourceCulture);
            }
        }
        
        public static string BF_system__WIFI_DIAGNOSE__nout__RX_RSSI__Desc {
            get {
                return ResourceManager.GetString("BF_system__WIFI_DIAGNOSE__nout__RX_RSSI__Desc", resourceCulture);
            }
        }
        
        public static string BF_system__WIFI_DIAGNOSE__nout__RX_SIG_MODE__Desc {
            get {
                return ResourceManager.GetString("BF_system__WIFI_DIAGNOSE__nout__RX_SIG_MODE__Desc", resourceCulture);
            }
        }
        
        public static string BF_system__WIFI_DIAGNOSE__nout__RX_STATE__Desc {
            get {
                return ResourceManager.GetString("BF_system__WIFI_DIAGNOSE__nout__RX_STATE__Desc", resourceCulture);
            }
        }
        
        public static string BF_system__WIFI_DIAGNOSE__nout__SECOND_CHANNEL__Desc {
            get {
                return ResourceManager.GetString("BF_system__WIFI_DIAGNOSE__nout__SECOND_CHANNEL__Desc", resourceCulture);
            }
        }
        
        public static string BF_system__WIFI_DIAGNOSE__nout__TX_POWER__Desc {
            get {
                return ResourceManager.GetString("BF_system__WIFI_DIAGNOSE__nout__TX_POWER__Desc", resourceCulture);
            }
        }
        
        /// <summary>
        /// The BANDWIDTH, POWER_SAVE and TX_POWER parameters each include an UNCHANGED option key,
        /// except TX_POWER. Its option list has no UNCHANGED entry.
        /// </summary>
        public static string BF_system__WIFI_DIAGNOSE__param__BANDWIDTH__Desc {
            get {
                return ResourceManager.GetString("BF_system__WIFI_DIAGNOSE__param__BANDWIDTH__Desc", resourceCulture);
            }
        }
        
        /// <summary>
        /// The option name BANDWIDTH_20 repeats the parameter name inside the key, so the full key
        /// contains BANDWIDTH twice.
        /// </summary>
        public static string BF_system__WIFI_DIAGNOSE__param__BANDWIDTH__option__BANDWIDTH_20__Desc {
            get {
                return ResourceManager.GetString("BF_system__WIFI_DIAGNOSE__param__BANDWIDTH__option__BANDWIDTH_20__Desc", resourceCulture);
            }
        }
        
        public static string BF_system__WIFI_DIAGNOSE__param__BANDWIDTH__option__BANDWIDTH_40__Desc {
            get {
                return ResourceManager.GetString("BF_system__WIFI_DIAGNOSE__param__BANDWIDTH__option__BANDWIDTH_40__Desc", resourceCulture);
            }
        }
        
        public static string BF_system__WIFI_DIAGNOSE__param__BANDWIDTH__option__UNCHANGED__Desc {
            get {
                return ResourceManager.GetString("BF_system__WIFI_DIAGNOSE__param__BANDWIDTH__option__UNCHANGED__Desc", resourceCulture);
            }
        }
        
        /// <summary>
        /// The POWER_SAVE options are listed in string order, MAX, MIN, NONE, UNCHANGED, which is
        /// not their order of strength.
        /// </summary>
        public static string BF_system__WIFI_DIAGNOSE__param__POWER_SAVE__Desc {
            get {
                return ResourceManager.GetString("BF_system__WIFI_DIAGNOSE__param__POWER_SAVE__Desc", resourceCulture);
            }
        }
        
        public static string BF_system__WIFI_DIAGNOSE__param__POWER_SAVE__option__MAX__Desc {
            get {
                return ResourceManager.GetString("BF_system__WIFI_DIAGNOSE__param__POWER_SAVE__option__MAX__Desc", resourceCulture);
            }
        }
        
        public static string BF_system__WIFI_DIAGNOSE__param__POWER_SAVE__option__MIN__Desc {
            get {
                return ResourceManager.GetString("BF_system__WIFI_DIAGNOSE__param__POWER_SAVE__option__MIN__Desc", resourceCulture);
            }
        }
        
        public static string BF_system__WIFI_DIAGNOSE__param__POWER_SAVE__option__NONE__Desc {
            get {
                return ResourceManager.GetString("BF_system__WIFI_DIAGNOSE__param__POWER_SAVE__option__NONE__Desc", resourceCulture);
            }
        }
        
        public static string BF_system__WIFI_DIAGNOSE__param__POWER_SAVE__option__UNCHANGED__Desc {
            get {
                return ResourceManager.GetString("BF_system__WIFI_DIAGNOSE__param__POWER_SAVE__option__UNCHANGED__Desc", resourceCulture);
            }
        }
        
        /// <summary>
        /// The TX_POWER option names carry both units. The mW figure is 10^(dBm/10) rounded, for
        /// example 11 dBm gives about 12.6 mW, shown as 13, and 20 dBm gives exactly 100 mW.
        /// </summary>
        public static string BF_system__WIFI_DIAGNOSE__param__TX_POWER__Desc {
            get {
                return ResourceManager.GetString("BF_system__WIFI_DIAGNOSE__param__TX_POWER__Desc", resourceCulture);
            }
        }
        
        /// <summary>
        /// 10^(1.1) is about 12.6, which the key name rounds to 13MW.
        /// </summary>
        public static string BF_system__WIFI_DIAGNOSE__param__TX_POWER__option__POWER_11DBM_13MW__Desc {
            get {
                return ResourceManager.GetString("BF_system__WIFI_DIAGNOSE__param__TX_POWER__option__POWER_11DBM_13MW__Desc", resourceCulture);
            }
        }
        
        /// <summary>
        /// 10^(1.3) is about 19.95, which rounds to 20MW.
        /// </summary>
        public static string BF_system__WIFI_DIAGNOSE__param__TX_POWER__option__POWER_13DBM_20MW__Desc {
            get {
                return ResourceManager.GetString("BF_system__WIFI_DIAGNOSE__param__TX_POWER__option__POWER_13DBM_20MW__Desc", resourceCulture);
            }
        }
        
        /// <summary>
        /// 10^(1.4) is about 25.1, which rounds to 25MW.
        /// </summary>
        public static string BF_system__WIFI_DIAGNOSE__param__TX_POWER__option__POWER_14DBM_25MW__Desc {
            get {
                return ResourceManager.GetString("BF_system__WIFI_DIAGNOSE__param__TX_POWER__option__POWER_14DBM_25MW__Desc", resourceCulture);
            }
        }
        
        /// <summary>
        /// 10^(1.5) is about 31.6, which rounds to 32MW.
        /// </summary>
        public static string BF_system__WIFI_DIAGNOSE__param__TX_POWER__option__POWER_15DBM_32MW__Desc {
            get {
                return ResourceManager.GetString("BF_system__WIFI_DIAGNOSE__param__TX_POWER__option__POWER_15DBM_32MW__Desc", resourceCulture);
            }
        }
        
        /// <summary>
        /// 10^(1.6) is about 39.8, while the key says 45MW. The key is kept exactly as written
        /// because it must match the resource entry.
        /// </summary>
        public static string BF_system__WIFI_DIAGNOSE__param__TX_POWER__option__POWER_16DBM_45MW__Desc {
            get {
                return ResourceManager.GetString("BF_system__WIFI_DIAGNOSE__param__TX_POWER__option__POWER_16DBM_45MW__Desc", resourceCulture);
            }
        }
        
        /// <summary>
        /// 10^(1.8) is about 63.1, which rounds to 63MW.
        /// </summary>
        public static string BF_system__WIFI_DIAGNOSE__param__TX_POWER__option__POWER_18DBM_63MW__Desc {
            get {
                return ResourceManager.GetString("BF_system__WIFI_DIAGNOSE__param__TX_POWER__option__POWER_18DBM_63MW__Desc", resourceCulture);
            }
        }
        
        /// <summary>
        /// 20 dBm is exactly 100 mW, since 10^(2) = 100.
        /// </summary>
        public static string BF_system__WIFI_DIAGNOSE__param__TX_POWER__option__POWER_20DBM_100MW__Desc {
            get {
                return ResourceManager.GetString("BF_system__WIFI_DIAGNOSE__param__TX_POWER__option__POWER_20DBM_100MW__Desc", resourceCulture);
            }
        }
    }
}
