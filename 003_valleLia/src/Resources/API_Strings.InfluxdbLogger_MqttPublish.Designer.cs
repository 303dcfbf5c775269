#pragma warning disable 1591

namespace valleLia.Resources {
    
    
    public partial class API_Strings {
        
        public static string BF_logggen_und_kommunikation___INFLUXDB_LOGGER__nin__VAL1__Desc {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___INFLUXDB_LOGGER__nin__VAL1__Desc", resourceCulture);
            }
        }
        
        public static string BF_logggen_und_kommunikation___INFLUXDB_LOGGER__nin__VAL2__Desc {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___INFLUXDB_LOGGER__nin__VAL2__Desc", resourceCulture);
            }
        }
        
        public static string BF_logggen_und_kommunikation___INFLUXDB_LOGGER__nin__VAL3__Desc {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___INFLUXDB_LOGGER__nin__VAL3__Desc", resourceCulture);
            }
        }
        
        public static string BF_logggen_und_kommunikation___INFLUXDB_LOGGER__nin__VAL4__Desc {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___INFLUXDB_LOGGER__nin__VAL4__Desc", resourceCulture);
            }
        }
        
        public static string BF_logggen_und_kommunikation___INFLUXDB_LOGGER__nin__VAL5__Desc {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___INFLUXDB_LOGGER__nin__VAL5__Desc", resourceCulture);
            }
        }
        
        public static string BF_logggen_und_kommunikation___INFLUXDB_LOGGER__nin__VAL6__Desc {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___INFLUXDB_LOGGER__nin__VAL6__Desc", resourceCulture);
            }
        }
        
        public static string BF_logggen_und_kommunikation___INFLUXDB_LOGGER__nin__VAL7__Desc {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___INFLUXDB_LOGGER__nin__VAL7__Desc", resourceCulture);
            }
        }
        
        public static string BF_logggen_und_kommunikation___INFLUXDB_LOGGER__nin__VAL8__Desc {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___INFLUXDB_LOGGER__nin__VAL8__Desc", resourceCulture);
            }
        }
        
        public static string BF_logggen_und_kommunikation___INFLUXDB_LOGGER__nout__CNT__Desc {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___INFLUXDB_LOGGER__nout__CNT__Desc", resourceCulture);
            }
        }
        
        public static string BF_logggen_und_kommunikation___INFLUXDB_LOGGER__setting__LABEL1__Desc {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___INFLUXDB_LOGGER__setting__LABEL1__Desc", resourceCulture);
            }
        }
        
        public static string BF_logggen_und_kommunikation___INFLUXDB_LOGGER__setting__LABEL2__Desc {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___INFLUXDB_LOGGER__setting__LABEL2__Desc", resourceCulture);
            }
        }
        
        public static string BF_logggen_und_kommunikation___INFLUXDB_LOGGER__setting__LABEL3__Desc {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___INFLUXDB_LOGGER__setting__LABEL3__Desc", resourceCulture);
            }
        }
        
        public static string BF_logggen_und_kommunikation___INFLUXDB_LOGGER__setting__LABEL4__Desc {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___INFLUXDB_LOGGER__setting__LABEL4__Desc", resourceCulture);
            }
        }
        
        public static string BF_logggen_und_kommunikation___INFLUXDB_LOGGER__setting__LABEL5__Desc {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___INFLUXDB_LOGGER__setting__LABEL5__Desc", resourceCulture);
            }
        }
        
        public static string BF_logggen_und_kommunikation___INFLUXDB_LOGGER__setting__LABEL6__Desc {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___INFLUXDB_LOGGER__setting__LABEL6__Desc", resourceCulture);
            }
        }
        
        public static string BF_logggen_und_kommunikation___INFLUXDB_LOGGER__setting__LABEL7__Desc {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___INFLUXDB_LOGGER__setting__LABEL7__Desc", resourceCulture);
            }
        }
        
        public static string BF_logggen_und_kommunikation___INFLUXDB_LOGGER__setting__LABEL8__Desc {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___INFLUXDB_LOGGER__setting__LABEL8__Desc", resourceCulture);
            }
        }
        
        public static string BF_logggen_und_kommunikation___INFLUXDB_LOGGER__Status_CONFIG_FILE_MISSING {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___INFLUXDB_LOGGER__Status_CONFIG_FILE_MISSING", resourceCulture);
            }
        }
        
        public static string BF_logggen_und_kommunikation___INFLUXDB_LOGGER__Status_CONFIG_FILE_READ_FAILED {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___INFLUXDB_LOGGER__Status_CONFIG_FILE_READ_FAILED", resourceCulture);
            }
        }
        
        public static string BF_logggen_und_kommunikation___INFLUXDB_LOGGER__Status_FUNCTION_UNAVAILABLE {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___INFLUXDB_LOGGER__Status_FUNCTION_UNAVAILABLE", resourceCulture);
            }
        }
        
        public static string BF_logggen_und_kommunikation___INFLUXDB_LOGGER__Status_NO_MEMORY {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___INFLUXDB_LOGGER__Status_NO_MEMORY", resourceCulture);
            }
        }
        
        public static string BF_logggen_und_kommunikation___MEMORY_LOGGER__DefaultName {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___MEMORY_LOGGER__DefaultName", resourceCulture);
            }
        }
        
        public static string BF_logggen_und_kommunikation___MEMORY_LOGGER__Desc {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___MEMORY_LOGGER__Desc", resourceCulture);
            }
        }
        
        public static string BF_logggen_und_kommunikation___MEMORY_LOGGER__din__EN_Desc {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___MEMORY_LOGGER__din__EN_Desc", resourceCulture);
            }
        }
        
        public static string BF_logggen_und_kommunikation___MEMORY_LOGGER__Name {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___MEMORY_LOGGER__Name", resourceCulture);
            }
        }
        
        public static string BF_logggen_und_kommunikation___MEMORY_LOGGER__nin__IN1__Desc {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___MEMORY_LOGGER__nin__IN1__Desc", resourceCulture);
            }
        }
        
        public static string BF_logggen_und_kommunikation___MEMORY_LOGGER__nin__IN2__Desc {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___MEMORY_LOGGER__nin__IN2__Desc", resourceCulture);
            }
        }
        
        public static string BF_logggen_und_kommunikation___MEMORY_LOGGER__nin__IN3__Desc {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___MEMORY_LOGGER__nin__IN3__Desc", resourceCulture);
            }
        }
        
        public static string BF_logggen_und_kommunikation___MEMORY_LOGGER__nin__IN4__Desc {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___MEMORY_LOGGER__nin__IN4__Desc", resourceCulture);
            }
        }
        
        public static string BF_logggen_und_kommunikation___MEMORY_LOGGER__nin__INTERVAL__Desc {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___MEMORY_LOGGER__nin__INTERVAL__Desc", resourceCulture);
            }
        }
        
        public static string BF_logggen_und_kommunikation___MEMORY_LOGGER__nout__PTR__Desc {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___MEMORY_LOGGER__nout__PTR__Desc", resourceCulture);
            }
        }
        
        public static string BF_logggen_und_kommunikation___MEMORY_LOGGER__param__TIME_RESOLUTION__Desc {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___MEMORY_LOGGER__param__TIME_RESOLUTION__Desc", resourceCulture);
            }
        }
        
        public static string BF_logggen_und_kommunikation___MEMORY_LOGGER__param__TIME_RESOLUTION__option__MS__Desc {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___MEMORY_LOGGER__param__TIME_RESOLUTION__option__MS__Desc", resourceCulture);
            }
        }
        
        public static string BF_logggen_und_kommunikation___MEMORY_LOGGER__param__TIME_RESOLUTION__option__S__Desc {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___MEMORY_LOGGER__param__TIME_RESOLUTION__option__S__Desc", resourceCulture);
            }
        }
        
        public static string BF_logggen_und_kommunikation___MEMORY_LOGGER__param__TIME_RESOLUTION__option__US__Desc {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___MEMORY_LOGGER__param__TIME_RESOLUTION__option__US__Desc", resourceCulture);
            }
        }
        
        public static string BF_logggen_und_kommunikation___MEMORY_LOGGER__Status_FUNCTION_UNAVAILABLE {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___MEMORY_LOGGER__Status_FUNCTION_UNAVAILABLE", resourceCulture);
            }
        }
        
        public static string BF_logggen_und_kommunikation___MEMORY_LOGGER__Status_NO_MEMORY {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___MEMORY_LOGGER__Status_NO_MEMORY", resourceCulture);
            }
        }
        
        public static string BF_logggen_und_kommunikation___MODBUS_CLIENT__DefaultName {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___MODBUS_CLIENT__DefaultName", resourceCulture);
            }
        }
        
        public static string BF_logggen_und_kommunikation___MODBUS_CLIENT__Desc {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___MODBUS_CLIENT__Desc", resourceCulture);
            }
        }
        
        public static string BF_logggen_und_kommunikation___MODBUS_CLIENT__din__READ_Desc {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___MODBUS_CLIENT__din__READ_Desc", resourceCulture);
            }
        }
        
        public static string BF_logggen_und_kommunikation___MODBUS_CLIENT__dout__ISREAD_Desc {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___MODBUS_CLIENT__dout__ISREAD_Desc", resourceCulture);
            }
        }
        
        public static string BF_logggen_und_kommunikation___MODBUS_CLIENT__Name {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___MODBUS_CLIENT__Name", resourceCulture);
            }
        }
        
        public static string BF_logggen_und_kommunikation___MODBUS_CLIENT__nin__TIME__Desc {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___MODBUS_CLIENT__nin__TIME__Desc", resourceCulture);
            }
        }
        
        public static string BF_logggen_und_kommunikation___MODBUS_CLIENT__nout__VALUE1__Desc {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___MODBUS_CLIENT__nout__VALUE1__Desc", resourceCulture);
            }
        }
        
        public static string BF_logggen_und_kommunikation___MODBUS_CLIENT__nout__VALUE2__Desc {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___MODBUS_CLIENT__nout__VALUE2__Desc", resourceCulture);
            }
        }
        
        public static string BF_logggen_und_kommunikation___MODBUS_CLIENT__nout__VALUE3__Desc {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___MODBUS_CLIENT__nout__VALUE3__Desc", resourceCulture);
            }
        }
        
        public static string BF_logggen_und_kommunikation___MODBUS_CLIENT__nout__VALUE4__Desc {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___MODBUS_CLIENT__nout__VALUE4__Desc", resourceCulture);
            }
        }
        
        public static string BF_logggen_und_kommunikation___MODBUS_CLIENT__nout__VALUE5__Desc {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___MODBUS_CLIENT__nout__VALUE5__Desc", resourceCulture);
            }
        }
        
        public static string BF_logggen_und_kommunikation___MODBUS_CLIENT__Status_FUNCTION_UNAVAILABLE {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___MODBUS_CLIENT__Status_FUNCTION_UNAVAILABLE", resourceCulture);
            }
        }
        
        public static string BF_logggen_und_kommunikation___MODBUS_SERVER__DefaultName {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___MODBUS_SERVER__DefaultName", resourceCulture);
            }
        }
        
        public static string BF_logggen_und_kommunikation___MODBUS_SERVER__Desc {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___MODBUS_SERVER__Desc", resourceCulture);
            }
        }
        
        public static string BF_logggen_und_kommunikation___MODBUS_SERVER__din__INPUT_0_Desc {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___MODBUS_SERVER__din__INPUT_0_Desc", resourceCulture);
            }
        }
        
        public static string BF_logggen_und_kommunikation___MODBUS_SERVER__din__INPUT_1_Desc {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___MODBUS_SERVER__din__INPUT_1_Desc", resourceCulture);
            }
        }
        
        public static string BF_logggen_und_kommunikation___MODBUS_SERVER__din__INPUT_10_Desc {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___MODBUS_SERVER__din__INPUT_10_Desc", resourceCulture);
            }
        }
        
        public static string BF_logggen_und_kommunikation___MODBUS_SERVER__din__INPUT_11_Desc {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___MODBUS_SERVER__din__INPUT_11_Desc", resourceCulture);
            }
        }
        
        public static string BF_logggen_und_kommunikation___MODBUS_SERVER__din__INPUT_12_Desc {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___MODBUS_SERVER__din__INPUT_12_Desc", resourceCulture);
            }
        }
        
        public static string BF_logggen_und_kommunikation___MODBUS_SERVER__din__INPUT_13_Desc {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___MODBUS_SERVER__din__INPUT_13_Desc", resourceCulture);
            }
        }
        
        public static string BF_logggen_und_kommunikation___MODBUS_SERVER__din__INPUT_14_Desc {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___MODBUS_SERVER__din__INPUT_14_Desc", resourceCulture);
            }
        }
        
        public static string BF_logggen_und_kommunikation___MODBUS_SERVER__din__INPUT_15_Desc {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___MODBUS_SERVER__din__INPUT_15_Desc", resourceCulture);
            }
        }
        
        public static string BF_logggen_und_kommunikation___MODBUS_SERVER__din__INPUT_2_Desc {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___MODBUS_SERVER__din__INPUT_2_Desc", resourceCulture);
            }
        }
        
        public static string BF_logggen_und_kommunikation___MODBUS_SERVER__din__INPUT_3_Desc {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___MODBUS_SERVER__din__INPUT_3_Desc", resourceCulture);
            }
        }
        
        public static string BF_logggen_und_kommunikation___MODBUS_SERVER__din__INPUT_4_Desc {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___MODBUS_SERVER__din__INPUT_4_Desc", resourceCulture);
            }
        }
        
        public static string BF_logggen_und_kommunikation___MODBUS_SERVER__din__INPUT_5_Desc {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___MODBUS_SERVER__din__INPUT_5_Desc", resourceCulture);
            }
        }
        
        public static string BF_logggen_und_kommunikation___MODBUS_SERVER__din__INPUT_6_Desc {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___MODBUS_SERVER__din__INPUT_6_Desc", resourceCulture);
            }
        }
        
        public static string BF_logggen_und_kommunikation___MODBUS_SERVER__din__INPUT_7_Desc {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___MODBUS_SERVER__din__INPUT_7_Desc", resourceCulture);
            }
        }
        
        public static string BF_logggen_und_kommunikation___MODBUS_SERVER__din__INPUT_8_Desc {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___MODBUS_SERVER__din__INPUT_8_Desc", resourceCulture);
            }
        }
        
        public static string BF_logggen_und_kommunikation___MODBUS_SERVER__din__INPUT_9_Desc {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___MODBUS_SERVER__din__INPUT_9_Desc", resourceCulture);
            }
        }
        
        public static string BF_logggen_und_kommunikation___MODBUS_SERVER__dout__COIL_0_Desc {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___MODBUS_SERVER__dout__COIL_0_Desc", resourceCulture);
            }
        }
        
        public static string BF_logggen_und_kommunikation___MODBUS_SERVER__dout__COIL_1_Desc {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___MODBUS_SERVER__dout__COIL_1_Desc", resourceCulture);
            }
        }
        
        public static string BF_logggen_und_kommunikation___MODBUS_SERVER__dout__COIL_10_Desc {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___MODBUS_SERVER__dout__COIL_10_Desc", resourceCulture);
            }
        }
        
        public static string BF_logggen_und_kommunikation___MODBUS_SERVER__dout__COIL_11_Desc {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___MODBUS_SERVER__dout__COIL_11_Desc", resourceCulture);
            }
        }
        
        public static string BF_logggen_und_kommunikation___MODBUS_SERVER__dout__COIL_12_Desc {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___MODBUS_SERVER__dout__COIL_12_Desc", resourceCulture);
            }
        }
        
        public static string BF_logggen_und_kommunikation___MODBUS_SERVER__dout__COIL_13_Desc {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___MODBUS_SERVER__dout__COIL_13_Desc", resourceCulture);
            }
        }
        
        public static string BF_logggen_und_kommunikation___MODBUS_SERVER__dout__COIL_14_Desc {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___MODBUS_SERVER__dout__COIL_14_Desc", resourceCulture);
            }
        }
        
        public static string BF_logggen_und_kommunikation___MODBUS_SERVER__dout__COIL_15_Desc {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___MODBUS_SERVER__dout__COIL_15_Desc", resourceCulture);
            }
        }
        
        public static string BF_logggen_und_kommunikation___MODBUS_SERVER__dout__COIL_2_Desc {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___MODBUS_SERVER__dout__COIL_2_Desc", resourceCulture);
            }
        }
        
        public static string BF_logggen_und_kommunikation___MODBUS_SERVER__dout__COIL_3_Desc {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___MODBUS_SERVER__dout__COIL_3_Desc", resourceCulture);
            }
        }
        
        public static string BF_logggen_und_kommunikation___MODBUS_SERVER__dout__COIL_4_Desc {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___MODBUS_SERVER__dout__COIL_4_Desc", resourceCulture);
            }
        }
        
        public static string BF_logggen_und_kommunikation___MODBUS_SERVER__dout__COIL_5_Desc {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___MODBUS_SERVER__dout__COIL_5_Desc", resourceCulture);
            }
        }
        
        public static string BF_logggen_und_kommunikation___MODBUS_SERVER__dout__COIL_6_Desc {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___MODBUS_SERVER__dout__COIL_6_Desc", resourceCulture);
            }
        }
        
        public static string BF_logggen_und_kommunikation___MODBUS_SERVER__dout__COIL_7_Desc {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___MODBUS_SERVER__dout__COIL_7_Desc", resourceCulture);
            }
        }
        
        public static string BF_logggen_und_kommunikation___MODBUS_SERVER__dout__COIL_8_Desc {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___MODBUS_SERVER__dout__COIL_8_Desc", resourceCulture);
            }
        }
        
        public static string BF_logggen_und_kommunikation___MODBUS_SERVER__dout__COIL_9_Desc {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___MODBUS_SERVER__dout__COIL_9_Desc", resourceCulture);
            }
        }
        
        public static string BF_logggen_und_kommunikation___MODBUS_SERVER__Name {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___MODBUS_SERVER__Name", resourceCulture);
            }
        }
        
        public static string BF_logggen_und_kommunikation___MODBUS_SERVER__nin__INPUT_REG_0__Desc {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___MODBUS_SERVER__nin__INPUT_REG_0__Desc", resourceCulture);
            }
        }
        
        public static string BF_logggen_und_kommunikation___MODBUS_SERVER__nin__INPUT_REG_1__Desc {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___MODBUS_SERVER__nin__INPUT_REG_1__Desc", resourceCulture);
            }
        }
        
        public static string BF_logggen_und_kommunikation___MODBUS_SERVER__nin__INPUT_REG_2__Desc {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___MODBUS_SERVER__nin__INPUT_REG_2__Desc", resourceCulture);
            }
        }
        
        public static string BF_logggen_und_kommunikation___MODBUS_SERVER__nin__INPUT_REG_3__Desc {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___MODBUS_SERVER__nin__INPUT_REG_3__Desc", resourceCulture);
            }
        }
        
        public static string BF_logggen_und_kommunikation___MODBUS_SERVER__nin__INPUT_REG_4__Desc {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___MODBUS_SERVER__nin__INPUT_REG_4__Desc", resourceCulture);
            }
        }
        
        public static string BF_logggen_und_kommunikation___MODBUS_SERVER__nin__INPUT_REG_5__Desc {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___MODBUS_SERVER__nin__INPUT_REG_5__Desc", resourceCulture);
            }
        }
        
        public static string BF_logggen_und_kommunikation___MODBUS_SERVER__nin__INPUT_REG_6__Desc {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___MODBUS_SERVER__nin__INPUT_REG_6__Desc", resourceCulture);
            }
        }
        
        public static string BF_logggen_und_kommunikation___MODBUS_SERVER__nin__INPUT_REG_7__Desc {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___MODBUS_SERVER__nin__INPUT_REG_7__Desc", resourceCulture);
            }
        }
        
        public static string BF_logggen_und_kommunikation___MODBUS_SERVER__nout__HOLDING_REG_0__Desc {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___MODBUS_SERVER__nout__HOLDING_REG_0__Desc", resourceCulture);
            }
        }
        
        public static string BF_logggen_und_kommunikation___MODBUS_SERVER__nout__HOLDING_REG_1__Desc {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___MODBUS_SERVER__nout__HOLDING_REG_1__Desc", resourceCulture);
            }
        }
        
        public static string BF_logggen_und_kommunikation___MODBUS_SERVER__nout__HOLDING_REG_2__Desc {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___MODBUS_SERVER__nout__HOLDING_REG_2__Desc", resourceCulture);
            }
        }
        
        public static string BF_logggen_und_kommunikation___MODBUS_SERVER__nout__HOLDING_REG_3__Desc {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___MODBUS_SERVER__nout__HOLDING_REG_3__Desc", resourceCulture);
            }
        }
        
        public static string BF_logggen_und_kommunikation___MODBUS_SERVER__nout__HOLDING_REG_4__Desc {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___MODBUS_SERVER__nout__HOLDING_REG_4__Desc", resourceCulture);
            }
        }
        
        public static string BF_logggen_und_kommunikation___MODBUS_SERVER__nout__HOLDING_REG_5__Desc {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___MODBUS_SERVER__nout__HOLDING_REG_5__Desc", resourceCulture);
            }
        }
        
        public static string BF_logggen_und_kommunikation___MODBUS_SERVER__nout__HOLDING_REG_6__Desc {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___MODBUS_SERVER__nout__HOLDING_REG_6__Desc", resourceCulture);
            }
        }
        
        public static string BF_logggen_und_kommunikation___MODBUS_SERVER__nout__HOLDING_REG_7__Desc {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___MODBUS_SERVER__nout__HOLDING_REG_7__Desc", resourceCulture);
            }
        }
        
        public static string BF_logggen_und_kommunikation___MODBUS_SERVER__Status_FUNCTION_UNAVAILABLE {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___MODBUS_SERVER__Status_FUNCTION_UNAVAILABLE", resourceCulture);
            }
        }
        
        public static string BF_logggen_und_kommunikation___MODBUS_SERVER__Status_INTERFACE_NOT_CONFIGURED {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___MODBUS_SERVER__Status_INTERFACE_NOT_CONFIGURED", resourceCulture);
            }
        }
        
        public static string BF_logggen_und_kommunikation___MQTT_PUBLISH__DefaultName {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___MQTT_PUBLISH__DefaultName", resourceCulture);
            }
        }
        
        public static string BF_logggen_und_kommunikation___MQTT_PUBLISH__Desc {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___MQTT_PUBLISH__Desc", resourceCulture);
            }
        }
        
        public static string BF_logggen_und_kommunikation___MQTT_PUBLISH__din__READ_Desc {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___MQTT_PUBLISH__din__READ_Desc", resourceCulture);
            }
        }
        
        public static string BF_logggen_und_kommunikation___MQTT_PUBLISH__dout__ISREAD_Desc {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___MQTT_PUBLISH__dout__ISREAD_Desc", resourceCulture);
            }
        }
        
        public static string BF_logggen_und_kommunikation___MQTT_PUBLISH__Name {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___MQTT_PUBLISH__Name", resourceCulture);
            }
        }
        
        public static string BF_logggen_und_kommunikation___MQTT_PUBLISH__nin__TIME__Desc {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___MQTT_PUBLISH__nin__TIME__Desc", resourceCulture);
            }
        }
        
        public static string BF_logggen_und_kommunikation___MQTT_PUBLISH__nout__VALUE_1__Desc {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___MQTT_PUBLISH__nout__VALUE_1__Desc", resourceCulture);
            }
        }
        
        public static string BF_logggen_und_kommunikation___MQTT_PUBLISH__nout__VALUE_2__Desc {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___MQTT_PUBLISH__nout__VALUE_2__Desc", resourceCulture);
            }
        }
        
        public static string BF_logggen_und_kommunikation___MQTT_PUBLISH__nout__VALUE_3__Desc {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___MQTT_PUBLISH__nout__VALUE_3__Desc", resourceCulture);
            }
        }
        
        public static string BF_logggen_und_kommunikation___MQTT_PUBLISH__nout__VALUE_4__Desc {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___MQTT_PUBLISH__nout__VALUE_4__Desc", resourceCulture);
            }
        }
        
        public static string BF_logggen_und_kommunikation___MQTT_PUBLISH__nout__VALUE_5__Desc {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___MQTT_PUBLISH__nout__VALUE_5__Desc", resourceCulture);
            }
        }
    }
}
