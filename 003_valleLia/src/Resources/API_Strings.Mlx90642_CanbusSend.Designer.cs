namespace valleLia.Resources {
    public partial class API_Strings {
        
        public static string BF_i2c_sensoren__MLX90642__param__RATE__option__RATE_16HZ__Desc {
            get {
                return ResourceManager.GetString("BF_i2c_sensoren__MLX90642__param__RATE__option__RATE_16HZ__Desc", resourceCulture);
            }
        }
        
        public static string BF_i2c_sensoren__MLX90642__param__RATE__option__RATE_2HZ__Desc {
            get {
                return ResourceManager.GetString("BF_i2c_sensoren__MLX90642__param__RATE__option__RATE_2HZ__Desc", resourceCulture);
            }
        }
        
        public static string BF_i2c_sensoren__MLX90642__param__RATE__option__RATE_4HZ__Desc {
            get {
                return ResourceManager.GetString("BF_i2c_sensoren__MLX90642__param__RATE__option__RATE_4HZ__Desc", resourceCulture);
            }
        }
        
        public static string BF_i2c_sensoren__MLX90642__param__RATE__option__RATE_8HZ__Desc {
            get {
                return ResourceManager.GetString("BF_i2c_sensoren__MLX90642__param__RATE__option__RATE_8HZ__Desc", resourceCulture);
            }
        }
        
        public static string BF_i2c_sensoren__MLX90642__setting__I2C_ADDR_USE__Desc {
            get {
                return ResourceManager.GetString("BF_i2c_sensoren__MLX90642__setting__I2C_ADDR_USE__Desc", resourceCulture);
            }
        }
        
        public static string BF_i2c_sensoren__MLX90642__Status_FUNCTION_UNAVAILABLE {
            get {
                return ResourceManager.GetString("BF_i2c_sensoren__MLX90642__Status_FUNCTION_UNAVAILABLE", resourceCulture);
            }
        }
        
        public static string BF_i2c_sensoren__MLX90642__Status_NO_MEMORY {
            get {
                return ResourceManager.GetString("BF_i2c_sensoren__MLX90642__Status_NO_MEMORY", resourceCulture);
            }
        }
        
        public static string BF_i2c_sensoren__MLX90642__Status_PLATFORM_NOT_SUPPORTED {
            get {
                return ResourceManager.GetString("BF_i2c_sensoren__MLX90642__Status_PLATFORM_NOT_SUPPORTED", resourceCulture);
            }
        }
        
        public static string BF_i2c_sensoren__QMI8658C__DefaultName {
            get {
                return ResourceManager.GetString("BF_i2c_sensoren__QMI8658C__DefaultName", resourceCulture);
            }
        }
        
        public static string BF_i2c_sensoren__QMI8658C__Desc {
            get {
                return ResourceManager.GetString("BF_i2c_sensoren__QMI8658C__Desc", resourceCulture);
            }
        }
        
        public static string BF_i2c_sensoren__QMI8658C__Name {
            get {
                return ResourceManager.GetString("BF_i2c_sensoren__QMI8658C__Name", resourceCulture);
            }
        }

        public static string BF_i2c_sensoren__QMI8658C__nout__ACC_X__Desc {
            get {
                return ResourceManager.GetString("BF_i2c_sensoren__QMI8658C__nout__ACC_X__Desc", resourceCulture);
            }
        }
        
        public static string BF_i2c_sensoren__QMI8658C__nout__ACC_Y__Desc {
            get {
                return ResourceManager.GetString("BF_i2c_sensoren__QMI8658C__nout__ACC_Y__Desc", resourceCulture);
            }
        }
        
        public static string BF_i2c_sensoren__QMI8658C__nout__ACC_Z__Desc {
            get {
                return ResourceManager.GetString("BF_i2c_sensoren__QMI8658C__nout__ACC_Z__Desc", resourceCulture);
            }
        }
        
        public static string BF_i2c_sensoren__QMI8658C__nout__ANGLE_X__Desc {
            get {
                return ResourceManager.GetString("BF_i2c_sensoren__QMI8658C__nout__ANGLE_X__Desc", resourceCulture);
            }
        }
        
        public static string BF_i2c_sensoren__QMI8658C__nout__ANGLE_Y__Desc {
            get {
                return ResourceManager.GetString("BF_i2c_sensoren__QMI8658C__nout__ANGLE_Y__Desc", resourceCulture);
            }
        }
        
        public static string BF_i2c_sensoren__QMI8658C__nout__GYRO_X__Desc {
            get {
                return ResourceManager.GetString("BF_i2c_sensoren__QMI8658C__nout__GYRO_X__Desc", resourceCulture);
            }
        }
        
        public static string BF_i2c_sensoren__QMI8658C__nout__GYRO_Y__Desc {
            get {
                return ResourceManager.GetString("BF_i2c_sensoren__QMI8658C__nout__GYRO_Y__Desc", resourceCulture);
            }
        }
        
        public static string BF_i2c_sensoren__QMI8658C__nout__GYRO_Z__Desc {
            get {
                return ResourceManager.GetString("BF_i2c_sensoren__QMI8658C__nout__GYRO_Z__Desc", resourceCulture);
            }
        }
        
        public static string BF_i2c_sensoren__QMI8658C__nout__TC__Desc {
            get {
                return ResourceManager.GetString("BF_i2c_sensoren__QMI8658C__nout__TC__Desc", resourceCulture);
            }
        }
        
        public static string BF_i2c_sensoren__QMI8658C__param__ONLY_ANGLE__Desc {
            get {
                return ResourceManager.GetString("BF_i2c_sensoren__QMI8658C__param__ONLY_ANGLE__Desc", resourceCulture);
            }
        }
        
        public static string BF_i2c_sensoren__QMI8658C__Status_FUNCTION_UNAVAILABLE {
            get {
                return ResourceManager.GetString("BF_i2c_sensoren__QMI8658C__Status_FUNCTION_UNAVAILABLE", resourceCulture);
            }
        }
        
        public static string BF_i2c_sensoren__VL53L4CD__DefaultName {
            get {
                return ResourceManager.GetString("BF_i2c_sensoren__VL53L4CD__DefaultName", resourceCulture);
            }
        }
        
        public static string BF_i2c_sensoren__VL53L4CD__Desc {
            get {
                return ResourceManager.GetString("BF_i2c_sensoren__VL53L4CD__Desc", resourceCulture);
            }
        }
        
        public static string BF_i2c_sensoren__VL53L4CD__din__CALIBRATE_Desc {
            get {
                return ResourceManager.GetString("BF_i2c_sensoren__VL53L4CD__din__CALIBRATE_Desc", resourceCulture);
            }
        }
        
        public static string BF_i2c_sensoren__VL53L4CD__din__ENABLE_Desc {
            get {
                return ResourceManager.GetString("BF_i2c_sensoren__VL53L4CD__din__ENABLE_Desc", resourceCulture);
            }
        }
        
        public static string BF_i2c_sensoren__VL53L4CD__din__FREEZE_AT_ERROR_Desc {
            get {
                return ResourceManager.GetString("BF_i2c_sensoren__VL53L4CD__din__FREEZE_AT_ERROR_Desc", resourceCulture);
            }
        }
        
        public static string BF_i2c_sensoren__VL53L4CD__din__RESET_CAL_Desc {
            get {
                return ResourceManager.GetString("BF_i2c_sensoren__VL53L4CD__din__RESET_CAL_Desc", resourceCulture);
            }
        }
        
        public static string BF_i2c_sensoren__VL53L4CD__din__RESET_Desc {
            get {
                return ResourceManager.GetString("BF_i2c_sensoren__VL53L4CD__din__RESET_Desc", resourceCulture);
            }
        }
        
        public static string BF_i2c_sensoren__VL53L4CD__din__UPDATE_TIME_SETTINGS_Desc {
            get {
                return ResourceManager.GetString("BF_i2c_sensoren__VL53L4CD__din__UPDATE_TIME_SETTINGS_Desc", resourceCulture);
            }
        }
        
        public static string BF_i2c_sensoren__VL53L4CD__dout__IS_VALID_Desc {
            get {
                return ResourceManager.GetString("BF_i2c_sensoren__VL53L4CD__dout__IS_VALID_Desc", resourceCulture);
            }
        }
        
        public static string BF_i2c_sensoren__VL53L4CD__Name {
            get {
                return ResourceManager.GetString("BF_i2c_sensoren__VL53L4CD__Name", resourceCulture);
            }
        }
        
        public static string BF_i2c_sensoren__VL53L4CD__nin__CALIBRATION_VALUE__Desc {
            get {
                return ResourceManager.GetString("BF_i2c_sensoren__VL53L4CD__nin__CALIBRATION_VALUE__Desc", resourceCulture);
            }
        }
        
        public static string BF_i2c_sensoren__VL53L4CD__nin__DEFAULT_VALUE__Desc {
            get {
                return ResourceManager.GetString("BF_i2c_sensoren__VL53L4CD__nin__DEFAULT_VALUE__Desc", resourceCulture);
            }
        }
        
        public static string BF_i2c_sensoren__VL53L4CD__nin__INTERMEASUREMENT__Desc {
            get {
                return ResourceManager.GetString("BF_i2c_sensoren__VL53L4CD__nin__INTERMEASUREMENT__Desc", resourceCulture);
            }
        }
        
        public static string BF_i2c_sensoren__VL53L4CD__nin__TIMINGBUDGET__Desc {
            get {
                return ResourceManager.GetString("BF_i2c_sensoren__VL53L4CD__nin__TIMINGBUDGET__Desc", resourceCulture);
            }
        }
        
        public static string BF_i2c_sensoren__VL53L4CD__nout__DISTANCE__Desc {
            get {
                return ResourceManager.GetString("BF_i2c_sensoren__VL53L4CD__nout__DISTANCE__Desc", resourceCulture);
            }
        }
        
        public static string BF_i2c_sensoren__VL53L4CD__nout__OFFSET__Desc {
            get {
                return ResourceManager.GetString("BF_i2c_sensoren__VL53L4CD__nout__OFFSET__Desc", resourceCulture);
            }
        }
        
        public static string BF_i2c_sensoren__VL53L4CD__nout__STATUS__Desc {
            get {
                return ResourceManager.GetString("BF_i2c_sensoren__VL53L4CD__nout__STATUS__Desc", resourceCulture);
            }
        }
        
        public static string BF_i2c_sensoren__VL53L4CD__param__DIAGNOSEWERT__Desc {
            get {
                return ResourceManager.GetString("BF_i2c_sensoren__VL53L4CD__param__DIAGNOSEWERT__Desc", resourceCulture);
            }
        }
        
        public static string BF_i2c_sensoren__VL53L4CD__param__DIAGNOSEWERT__option__AMBIENT_RATE__Desc {
            get {
                return ResourceManager.GetString("BF_i2c_sensoren__VL53L4CD__param__DIAGNOSEWERT__option__AMBIENT_RATE__Desc", resourceCulture);
            }
        }
        
        public static string BF_i2c_sensoren__VL53L4CD__param__DIAGNOSEWERT__option__ERROR_COUNT__Desc {
            get {
                return ResourceManager.GetString("BF_i2c_sensoren__VL53L4CD__param__DIAGNOSEWERT__option__ERROR_COUNT__Desc", resourceCulture);
            }
        }
        
        public static string BF_i2c_sensoren__VL53L4CD__param__DIAGNOSEWERT__option__MEASURE_COUNT___Desc {
            get {
                return ResourceManager.GetString("BF_i2c_sensoren__VL53L4CD__param__DIAGNOSEWERT__option__MEASURE_COUNT___Desc", resourceCulture);
            }
        }
        
        public static string BF_i2c_sensoren__VL53L4CD__param__DIAGNOSEWERT__option__NUMBER_OF_SPADS__Desc {
            get {
                return ResourceManager.GetString("BF_i2c_sensoren__VL53L4CD__param__DIAGNOSEWERT__option__NUMBER_OF_SPADS__Desc", resourceCulture);
            }
        }
        
        public static string BF_i2c_sensoren__VL53L4CD__param__DIAGNOSEWERT__option__SIGMA__Desc {
            get {
                return ResourceManager.GetString("BF_i2c_sensoren__VL53L4CD__param__DIAGNOSEWERT__option__SIGMA__Desc", resourceCulture);
            }
        }
        
        public static string BF_i2c_sensoren__VL53L4CD__param__DIAGNOSEWERT__option__SIGNAL__Desc {
            get {
                return ResourceManager.GetString("BF_i2c_sensoren__VL53L4CD__param__DIAGNOSEWERT__option__SIGNAL__Desc", resourceCulture);
            }
        }
        
        public static string BF_i2c_sensoren__VL53L4CD__param__DIAGNOSEWERT__option__STATUS__Desc {
            get {
                return ResourceManager.GetString("BF_i2c_sensoren__VL53L4CD__param__DIAGNOSEWERT__option__STATUS__Desc", resourceCulture);
            }
        }
        
        public static string BF_i2c_sensoren__VL53L4CD__setting__BUSADDR__Desc {
            get {
                return ResourceManager.GetString("BF_i2c_sensoren__VL53L4CD__setting__BUSADDR__Desc", resourceCulture);
            }
        }
        
        public static string BF_i2c_sensoren__VL53L4CD__Status_FUNCTION_UNAVAILABLE {
            get {
                return ResourceManager.GetString("BF_i2c_sensoren__VL53L4CD__Status_FUNCTION_UNAVAILABLE", resourceCulture);
            }
        }
        
        public static string BF_i2c_sensoren__VL53L4CD__Status_RANGE_TIMING_FAILED {
            get {
                return ResourceManager.GetString("BF_i2c_sensoren__VL53L4CD__Status_RANGE_TIMING_FAILED", resourceCulture);
            }
        }
        
        public static string BF_i2c_sensoren__VL53L4CD__Status_RANGING_START_FAILED {
            get {
                return ResourceManager.GetString("BF_i2c_sensoren__VL53L4CD__Status_RANGING_START_FAILED", resourceCulture);
            }
        }
        
        public static string BF_i2c_sensoren__VL53L4CD__Status_SENSOR_ID_READ_FAILED {
            get {
                return ResourceManager.GetString("BF_i2c_sensoren__VL53L4CD__Status_SENSOR_ID_READ_FAILED", resourceCulture);
            }
        }
        
        public static string BF_i2c_sensoren__VL53L4CD__Status_SENSOR_INIT_FAILED {
            get {
                return ResourceManager.GetString("BF_i2c_sensoren__VL53L4CD__Status_SENSOR_INIT_FAILED", resourceCulture);
            }
        }
        
        public static string BF_i2c_sensoren__VL53L4CD__Status_SENSOR_NOT_FOUND {
            get {
                return ResourceManager.GetString("BF_i2c_sensoren__VL53L4CD__Status_SENSOR_NOT_FOUND", resourceCulture);
            }
        }
        
        public static string BF_logggen_und_kommunikation___CANBUS_GETBLOCKDATA__DefaultName {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___CANBUS_GETBLOCKDATA__DefaultName", resourceCulture);
            }
        }
        
        public static string BF_logggen_und_kommunikation___CANBUS_GETBLOCKDATA__Desc {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___CANBUS_GETBLOCKDATA__Desc", resourceCulture);
            }
        }
        
        public static string BF_logggen_und_kommunikation___CANBUS_GETBLOCKDATA__din__AUTOUPDATE_Desc {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___CANBUS_GETBLOCKDATA__din__AUTOUPDATE_Desc", resourceCulture);
            }
        }
        
        public static string BF_logggen_und_kommunikation___CANBUS_GETBLOCKDATA__din__ENABLE_Desc {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___CANBUS_GETBLOCKDATA__din__ENABLE_Desc", resourceCulture);
            }
        }
        
        public static string BF_logggen_und_kommunikation___CANBUS_GETBLOCKDATA__din__UPDATE_Desc {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___CANBUS_GETBLOCKDATA__din__UPDATE_Desc", resourceCulture);
            }
        }
        
        public static string BF_logggen_und_kommunikation___CANBUS_GETBLOCKDATA__dout__NEW_VALUE_Desc {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___CANBUS_GETBLOCKDATA__dout__NEW_VALUE_Desc", resourceCulture);
            }
        }
        
        public static string BF_logggen_und_kommunikation___CANBUS_GETBLOCKDATA__dout__RECIVE_ERROR_Desc {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___CANBUS_GETBLOCKDATA__dout__RECIVE_ERROR_Desc", resourceCulture);
            }
        }
        
        public static string BF_logggen_und_kommunikation___CANBUS_GETBLOCKDATA__dout__SEND_ERROR_Desc {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___CANBUS_GETBLOCKDATA__dout__SEND_ERROR_Desc", resourceCulture);
            }
        }
        
        public static string BF_logggen_und_kommunikation___CANBUS_GETBLOCKDATA__Name {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___CANBUS_GETBLOCKDATA__Name", resourceCulture);
            }
        }
        
        public static string BF_logggen_und_kommunikation___CANBUS_GETBLOCKDATA__nin__BLOCK_ID__Desc {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___CANBUS_GETBLOCKDATA__nin__BLOCK_ID__Desc", resourceCulture);
            }
        }
        
        public static string BF_logggen_und_kommunikation___CANBUS_GETBLOCKDATA__nin__CL_ID__Desc {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___CANBUS_GETBLOCKDATA__nin__CL_ID__Desc", resourceCulture);
            }
        }
        
        public static string BF_logggen_und_kommunikation___CANBUS_GETBLOCKDATA__nin__INTERVAL__Desc {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___CANBUS_GETBLOCKDATA__nin__INTERVAL__Desc", resourceCulture);
            }
        }
        
        public static string BF_logggen_und_kommunikation___CANBUS_GETBLOCKDATA__nin__VALUE_ID__Desc {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___CANBUS_GETBLOCKDATA__nin__VALUE_ID__Desc", resourceCulture);
            }
        }
        
        public static string BF_logggen_und_kommunikation___CANBUS_GETBLOCKDATA__nout__CNT__Desc {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___CANBUS_GETBLOCKDATA__nout__CNT__Desc", resourceCulture);
            }
        }
        
        public static string BF_logggen_und_kommunikation___CANBUS_GETBLOCKDATA__nout__OUT__Desc {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___CANBUS_GETBLOCKDATA__nout__OUT__Desc", resourceCulture);
            }
        }
        
        public static string BF_logggen_und_kommunikation___CANBUS_GETBLOCKDATA__Status_CAN_BUS_INIT_FAILED {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___CANBUS_GETBLOCKDATA__Status_CAN_BUS_INIT_FAILED", resourceCulture);
            }
        }
        
        public static string BF_logggen_und_kommunikation___CANBUS_GETBLOCKDATA__Status_FUNCTION_UNAVAILABLE {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___CANBUS_GETBLOCKDATA__Status_FUNCTION_UNAVAILABLE", resourceCulture);
            }
        }
        
        public static string BF_logggen_und_kommunikation___CANBUS_RECIVE__DefaultName {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___CANBUS_RECIVE__DefaultName", resourceCulture);
            }
        }
        
        public static string BF_logggen_und_kommunikation___CANBUS_RECIVE__Desc {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___CANBUS_RECIVE__Desc", resourceCulture);
            }
        }
        
        public static string BF_logggen_und_kommunikation___CANBUS_RECIVE__din__ENABLE_Desc {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___CANBUS_RECIVE__din__ENABLE_Desc", resourceCulture);
            }
        }
        
        public static string BF_logggen_und_kommunikation___CANBUS_RECIVE__dout__BUS_READY_Desc {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___CANBUS_RECIVE__dout__BUS_READY_Desc", resourceCulture);
            }
        }
        
        public static string BF_logggen_und_kommunikation___CANBUS_RECIVE__dout__NEW_VALUE_Desc {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___CANBUS_RECIVE__dout__NEW_VALUE_Desc", resourceCulture);
            }
        }
        
        public static string BF_logggen_und_kommunikation___CANBUS_RECIVE__Name {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___CANBUS_RECIVE__Name", resourceCulture);
            }
        }
        
        public static string BF_logggen_und_kommunikation___CANBUS_RECIVE__nin__CAN_ID__Desc {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___CANBUS_RECIVE__nin__CAN_ID__Desc", resourceCulture);
            }
        }
        
        public static string BF_logggen_und_kommunikation___CANBUS_RECIVE__nin__DEFAULT_FLOAT_VALUE__Desc {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___CANBUS_RECIVE__nin__DEFAULT_FLOAT_VALUE__Desc", resourceCulture);
            }
        }
        
        public static string BF_logggen_und_kommunikation___CANBUS_RECIVE__nin__DEFAULT_INT_VALUE__Desc {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___CANBUS_RECIVE__nin__DEFAULT_INT_VALUE__Desc", resourceCulture);
            }
        }
        
        public static string BF_logggen_und_kommunikation___CANBUS_RECIVE__nin__MAX_TIME_INTERVALL__Desc {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___CANBUS_RECIVE__nin__MAX_TIME_INTERVALL__Desc", resourceCulture);
            }
        }
        
        public static string BF_logggen_und_kommunikation___CANBUS_RECIVE__nout__COUNTER__Desc {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___CANBUS_RECIVE__nout__COUNTER__Desc", resourceCulture);
            }
        }
        
        public static string BF_logggen_und_kommunikation___CANBUS_RECIVE__nout__FLOAT_VALUE__Desc {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___CANBUS_RECIVE__nout__FLOAT_VALUE__Desc", resourceCulture);
            }
        }
        
        public static string BF_logggen_und_kommunikation___CANBUS_RECIVE__nout__INT_VALUE__Desc {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___CANBUS_RECIVE__nout__INT_VALUE__Desc", resourceCulture);
            }
        }
        
        public static string BF_logggen_und_kommunikation___CANBUS_RECIVE__Status_FUNCTION_UNAVAILABLE {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___CANBUS_RECIVE__Status_FUNCTION_UNAVAILABLE", resourceCulture);
            }
        }
        
        public static string BF_logggen_und_kommunikation___CANBUS_RECIVE_COMMAND__DefaultName {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___CANBUS_RECIVE_COMMAND__DefaultName", resourceCulture);
            }
        }
        
        public static string BF_logggen_und_kommunikation___CANBUS_RECIVE_COMMAND__Desc {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___CANBUS_RECIVE_COMMAND__Desc", resourceCulture);
            }
        }
        
        public static string BF_logggen_und_kommunikation___CANBUS_RECIVE_COMMAND__din__ENABLE_Desc {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___CANBUS_RECIVE_COMMAND__din__ENABLE_Desc", resourceCulture);
            }
        }
        
        public static string BF_logggen_und_kommunikation___CANBUS_RECIVE_COMMAND__dout__BUS_READY_Desc {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___CANBUS_RECIVE_COMMAND__dout__BUS_READY_Desc", resourceCulture);
            }
        }
        
        public static string BF_logggen_und_kommunikation___CANBUS_RECIVE_COMMAND__dout__COM1_Desc {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___CANBUS_RECIVE_COMMAND__dout__COM1_Desc", resourceCulture);
            }
        }
        
        public static string BF_logggen_und_kommunikation___CANBUS_RECIVE_COMMAND__dout__COM2_Desc {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___CANBUS_RECIVE_COMMAND__dout__COM2_Desc", resourceCulture);
            }
        }
        
        public static string BF_logggen_und_kommunikation___CANBUS_RECIVE_COMMAND__dout__COM3_Desc {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___CANBUS_RECIVE_COMMAND__dout__COM3_Desc", resourceCulture);
            }
        }
        
        public static string BF_logggen_und_kommunikation___CANBUS_RECIVE_COMMAND__dout__COM4_Desc {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___CANBUS_RECIVE_COMMAND__dout__COM4_Desc", resourceCulture);
            }
        }
        
        public static string BF_logggen_und_kommunikation___CANBUS_RECIVE_COMMAND__dout__COM5_Desc {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___CANBUS_RECIVE_COMMAND__dout__COM5_Desc", resourceCulture);
            }
        }
        
        public static string BF_logggen_und_kommunikation___CANBUS_RECIVE_COMMAND__dout__COM6_Desc {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___CANBUS_RECIVE_COMMAND__dout__COM6_Desc", resourceCulture);
            }
        }
        
        public static string BF_logggen_und_kommunikation___CANBUS_RECIVE_COMMAND__dout__COM7_Desc {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___CANBUS_RECIVE_COMMAND__dout__COM7_Desc", resourceCulture);
            }
        }
        
        public static string BF_logggen_und_kommunikation___CANBUS_RECIVE_COMMAND__dout__COM8_Desc {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___CANBUS_RECIVE_COMMAND__dout__COM8_Desc", resourceCulture);
            }
        }
        
        public static string BF_logggen_und_kommunikation___CANBUS_RECIVE_COMMAND__dout__NEW_VALUE_Desc {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___CANBUS_RECIVE_COMMAND__dout__NEW_VALUE_Desc", resourceCulture);
            }
        }
        
        public static string BF_logggen_und_kommunikation___CANBUS_RECIVE_COMMAND__Name {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___CANBUS_RECIVE_COMMAND__Name", resourceCulture);
            }
        }
        
        public static string BF_logggen_und_kommunikation___CANBUS_RECIVE_COMMAND__nin__CAN_ID__Desc {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___CANBUS_RECIVE_COMMAND__nin__CAN_ID__Desc", resourceCulture);
            }
        }
        
        public static string BF_logggen_und_kommunikation___CANBUS_RECIVE_COMMAND__nin__MAX_TIME_INTERVALL__Desc {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___CANBUS_RECIVE_COMMAND__nin__MAX_TIME_INTERVALL__Desc", resourceCulture);
            }
        }
        
        public static string BF_logggen_und_kommunikation___CANBUS_RECIVE_COMMAND__nout__COUNTER__Desc {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___CANBUS_RECIVE_COMMAND__nout__COUNTER__Desc", resourceCulture);
            }
        }
        
        public static string BF_logggen_und_kommunikation___CANBUS_RECIVE_COMMAND__setting__COM1_NAME__Desc {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___CANBUS_RECIVE_COMMAND__setting__COM1_NAME__Desc", resourceCulture);
            }
        }
        
        public static string BF_logggen_und_kommunikation___CANBUS_RECIVE_COMMAND__setting__COM2_NAME__Desc {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___CANBUS_RECIVE_COMMAND__setting__COM2_NAME__Desc", resourceCulture);
            }
        }
        
        public static string BF_logggen_und_kommunikation___CANBUS_RECIVE_COMMAND__setting__COM3_NAME__Desc {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___CANBUS_RECIVE_COMMAND__setting__COM3_NAME__Desc", resourceCulture);
            }
        }
        
        public static string BF_logggen_und_kommunikation___CANBUS_RECIVE_COMMAND__setting__COM4_NAME__Desc {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___CANBUS_RECIVE_COMMAND__setting__COM4_NAME__Desc", resourceCulture);
            }
        }
        
        public static string BF_logggen_und_kommunikation___CANBUS_RECIVE_COMMAND__setting__COM5_NAME__Desc {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___CANBUS_RECIVE_COMMAND__setting__COM5_NAME__Desc", resourceCulture);
            }
        }
        
        public static string BF_logggen_und_kommunikation___CANBUS_RECIVE_COMMAND__setting__COM6_NAME__Desc {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___CANBUS_RECIVE_COMMAND__setting__COM6_NAME__Desc", resourceCulture);
            }
        }
        
        public static string BF_logggen_und_kommunikation___CANBUS_RECIVE_COMMAND__setting__COM7_NAME__Desc {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___CANBUS_RECIVE_COMMAND__setting__COM7_NAME__Desc", resourceCulture);
            }
        }
        
        public static string BF_logggen_und_kommunikation___CANBUS_RECIVE_COMMAND__setting__COM8_NAME__Desc {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___CANBUS_RECIVE_COMMAND__setting__COM8_NAME__Desc", resourceCulture);
            }
        }
        
        public static string BF_logggen_und_kommunikation___CANBUS_RECIVE_COMMAND__Status_FUNCTION_UNAVAILABLE {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___CANBUS_RECIVE_COMMAND__Status_FUNCTION_UNAVAILABLE", resourceCulture);
            }
        }
        
        public static string BF_logggen_und_kommunikation___CANBUS_SEND__DefaultName {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___CANBUS_SEND__DefaultName", resourceCulture);
            }
        }
    }
}
