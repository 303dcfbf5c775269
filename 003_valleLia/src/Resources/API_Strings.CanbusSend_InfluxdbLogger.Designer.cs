namespace valleLia.Resources {
    public partial class API_Strings {
        
        public static string BF_logggen_und_kommunikation___CANBUS_SEND__Desc {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___CANBUS_SEND__Desc", resourceCulture);
            }
        }
        
        public static string BF_logggen_und_kommunikation___CANBUS_SEND__din__ENABLE_Desc {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___CANBUS_SEND__din__ENABLE_Desc", resourceCulture);
            }
        }
        
        public static string BF_logggen_und_kommunikation___CANBUS_SEND__din__SEND_Desc {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___CANBUS_SEND__din__SEND_Desc", resourceCulture);
            }
        }
        
        public static string BF_logggen_und_kommunikation___CANBUS_SEND__dout__SEND_ERROR_Desc {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___CANBUS_SEND__dout__SEND_ERROR_Desc", resourceCulture);
            }
        }
        
        public static string BF_logggen_und_kommunikation___CANBUS_SEND__Name {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___CANBUS_SEND__Name", resourceCulture);
            }
        }
        
        public static string BF_logggen_und_kommunikation___CANBUS_SEND__nin__CAN_ID__Desc {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___CANBUS_SEND__nin__CAN_ID__Desc", resourceCulture);
            }
        }
        
        public static string BF_logggen_und_kommunikation___CANBUS_SEND__nin__FLOAT_VALUE__Desc {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___CANBUS_SEND__nin__FLOAT_VALUE__Desc", resourceCulture);
            }
        }
        
        public static string BF_logggen_und_kommunikation___CANBUS_SEND__nin__INT32_VALUE__Desc {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___CANBUS_SEND__nin__INT32_VALUE__Desc", resourceCulture);
            }
        }
        
        public static string BF_logggen_und_kommunikation___CANBUS_SEND__nin__INTERVAL_MS__Desc {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___CANBUS_SEND__nin__INTERVAL_MS__Desc", resourceCulture);
            }
        }
        
        public static string BF_logggen_und_kommunikation___CANBUS_SEND__nout__COUNTER__Desc {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___CANBUS_SEND__nout__COUNTER__Desc", resourceCulture);
            }
        }
        
        public static string BF_logggen_und_kommunikation___CANBUS_SEND__Status_CAN_BUS_INIT_FAILED {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___CANBUS_SEND__Status_CAN_BUS_INIT_FAILED", resourceCulture);
            }
        }
        
        public static string BF_logggen_und_kommunikation___CANBUS_SEND__Status_FUNCTION_UNAVAILABLE {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___CANBUS_SEND__Status_FUNCTION_UNAVAILABLE", resourceCulture);
            }
        }
        
        public static string BF_logggen_und_kommunikation___CANBUS_SEND_COMMAND__DefaultName {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___CANBUS_SEND_COMMAND__DefaultName", resourceCulture);
            }
        }
        
        public static string BF_logggen_und_kommunikation___CANBUS_SEND_COMMAND__Desc {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___CANBUS_SEND_COMMAND__Desc", resourceCulture);
            }
        }
        
        public static string BF_logggen_und_kommunikation___CANBUS_SEND_COMMAND__din__COM1_Desc {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___CANBUS_SEND_COMMAND__din__COM1_Desc", resourceCulture);
            }
        }
        
        public static string BF_logggen_und_kommunikation___CANBUS_SEND_COMMAND__din__COM2_Desc {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___CANBUS_SEND_COMMAND__din__COM2_Desc", resourceCulture);
            }
        }
        
        public static string BF_logggen_und_kommunikation___CANBUS_SEND_COMMAND__din__COM3_Desc {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___CANBUS_SEND_COMMAND__din__COM3_Desc", resourceCulture);
            }
        }
        
        public static string BF_logggen_und_kommunikation___CANBUS_SEND_COMMAND__din__COM4_Desc {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___CANBUS_SEND_COMMAND__din__COM4_Desc", resourceCulture);
            }
        }
        
        public static string BF_logggen_und_kommunikation___CANBUS_SEND_COMMAND__din__COM5_Desc {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___CANBUS_SEND_COMMAND__din__COM5_Desc", resourceCulture);
            }
        }
        
        public static string BF_logggen_und_kommunikation___CANBUS_SEND_COMMAND__din__COM6_Desc {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___CANBUS_SEND_COMMAND__din__COM6_Desc", resourceCulture);
            }
        }
        
        public static string BF_logggen_und_kommunikation___CANBUS_SEND_COMMAND__din__COM7_Desc {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___CANBUS_SEND_COMMAND__din__COM7_Desc", resourceCulture);
            }
        }
        
        public static string BF_logggen_und_kommunikation___CANBUS_SEND_COMMAND__din__COM8_Desc {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___CANBUS_SEND_COMMAND__din__COM8_Desc", resourceCulture);
            }
        }
        
        public static string BF_logggen_und_kommunikation___CANBUS_SEND_COMMAND__din__ENABLE_Desc {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___CANBUS_SEND_COMMAND__din__ENABLE_Desc", resourceCulture);
            }
        }
        
        public static string BF_logggen_und_kommunikation___CANBUS_SEND_COMMAND__dout__SEND_ERROR_Desc {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___CANBUS_SEND_COMMAND__dout__SEND_ERROR_Desc", resourceCulture);
            }
        }
        
        public static string BF_logggen_und_kommunikation___CANBUS_SEND_COMMAND__Name {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___CANBUS_SEND_COMMAND__Name", resourceCulture);
            }
        }
        
        public static string BF_logggen_und_kommunikation___CANBUS_SEND_COMMAND__nin__CAN_ID__Desc {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___CANBUS_SEND_COMMAND__nin__CAN_ID__Desc", resourceCulture);
            }
        }
        
        public static string BF_logggen_und_kommunikation___CANBUS_SEND_COMMAND__nin__INTERVAL_MS__Desc {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___CANBUS_SEND_COMMAND__nin__INTERVAL_MS__Desc", resourceCulture);
            }
        }
        
        public static string BF_logggen_und_kommunikation___CANBUS_SEND_COMMAND__nout__COUNTER__Desc {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___CANBUS_SEND_COMMAND__nout__COUNTER__Desc", resourceCulture);
            }
        }
        
        public static string BF_logggen_und_kommunikation___CANBUS_SEND_COMMAND__setting__COM1_NAME__Desc {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___CANBUS_SEND_COMMAND__setting__COM1_NAME__Desc", resourceCulture);
            }
        }
        
        public static string BF_logggen_und_kommunikation___CANBUS_SEND_COMMAND__setting__COM2_NAME__Desc {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___CANBUS_SEND_COMMAND__setting__COM2_NAME__Desc", resourceCulture);
            }
        }
        
        public static string BF_logggen_und_kommunikation___CANBUS_SEND_COMMAND__setting__COM3_NAME__Desc {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___CANBUS_SEND_COMMAND__setting__COM3_NAME__Desc", resourceCulture);
            }
        }
        
        public static string BF_logggen_und_kommunikation___CANBUS_SEND_COMMAND__setting__COM4_NAME__Desc {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___CANBUS_SEND_COMMAND__setting__COM4_NAME__Desc", resourceCulture);
            }
        }
        
        public static string BF_logggen_und_kommunikation___CANBUS_SEND_COMMAND__setting__COM5_NAME__Desc {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___CANBUS_SEND_COMMAND__setting__COM5_NAME__Desc", resourceCulture);
            }
        }
        
        public static string BF_logggen_und_kommunikation___CANBUS_SEND_COMMAND__setting__COM6_NAME__Desc {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___CANBUS_SEND_COMMAND__setting__COM6_NAME__Desc", resourceCulture);
            }
        }
        
        public static string BF_logggen_und_kommunikation___CANBUS_SEND_COMMAND__setting__COM7_NAME__Desc {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___CANBUS_SEND_COMMAND__setting__COM7_NAME__Desc", resourceCulture);
            }
        }
        
        public static string BF_logggen_und_kommunikation___CANBUS_SEND_COMMAND__setting__COM8_NAME__Desc {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___CANBUS_SEND_COMMAND__setting__COM8_NAME__Desc", resourceCulture);
            }
        }
        
        public static string BF_logggen_und_kommunikation___CANBUS_SEND_COMMAND__Status_CAN_BUS_INIT_FAILED {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___CANBUS_SEND_COMMAND__Status_CAN_BUS_INIT_FAILED", resourceCulture);
            }
        }
        
        public static string BF_logggen_und_kommunikation___CANBUS_SEND_COMMAND__Status_FUNCTION_UNAVAILABLE {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___CANBUS_SEND_COMMAND__Status_FUNCTION_UNAVAILABLE", resourceCulture);
            }
        }
        
        public static string BF_logggen_und_kommunikation___CL_CLIENT__DefaultName {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___CL_CLIENT__DefaultName", resourceCulture);
            }
        }
        
        public static string BF_logggen_und_kommunikation___CL_CLIENT__Desc {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___CL_CLIENT__Desc", resourceCulture);
            }
        }
        
        public static string BF_logggen_und_kommunikation___CL_CLIENT__din__ENABLE_Desc {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___CL_CLIENT__din__ENABLE_Desc", resourceCulture);
            }
        }
        
        public static string BF_logggen_und_kommunikation___CL_CLIENT__din__READ_Desc {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___CL_CLIENT__din__READ_Desc", resourceCulture);
            }
        }
        
        public static string BF_logggen_und_kommunikation___CL_CLIENT__dout__ISREAD_Desc {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___CL_CLIENT__dout__ISREAD_Desc", resourceCulture);
            }
        }
        
        public static string BF_logggen_und_kommunikation___CL_CLIENT__dout__NET_OK_Desc {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___CL_CLIENT__dout__NET_OK_Desc", resourceCulture);
            }
        }
        
        public static string BF_logggen_und_kommunikation___CL_CLIENT__dout__READ_OK_Desc {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___CL_CLIENT__dout__READ_OK_Desc", resourceCulture);
            }
        }
        
        public static string BF_logggen_und_kommunikation___CL_CLIENT__dout__SEND_OK_Desc {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___CL_CLIENT__dout__SEND_OK_Desc", resourceCulture);
            }
        }
        
        public static string BF_logggen_und_kommunikation___CL_CLIENT__Name {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___CL_CLIENT__Name", resourceCulture);
            }
        }
        
        public static string BF_logggen_und_kommunikation___CL_CLIENT__nin__IP_ADDR__Desc {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___CL_CLIENT__nin__IP_ADDR__Desc", resourceCulture);
            }
        }
        
        public static string BF_logggen_und_kommunikation___CL_CLIENT__nin__TIME_MS__Desc {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___CL_CLIENT__nin__TIME_MS__Desc", resourceCulture);
            }
        }
        
        public static string BF_logggen_und_kommunikation___CL_CLIENT__nout__IP_ADDR__Desc {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___CL_CLIENT__nout__IP_ADDR__Desc", resourceCulture);
            }
        }
        
        public static string BF_logggen_und_kommunikation___CL_CLIENT__nout__READ_CNT__Desc {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___CL_CLIENT__nout__READ_CNT__Desc", resourceCulture);
            }
        }
        
        public static string BF_logggen_und_kommunikation___CL_CLIENT__nout__VALUE_1__Desc {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___CL_CLIENT__nout__VALUE_1__Desc", resourceCulture);
            }
        }
        
        public static string BF_logggen_und_kommunikation___CL_CLIENT__nout__VALUE_2__Desc {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___CL_CLIENT__nout__VALUE_2__Desc", resourceCulture);
            }
        }
        
        public static string BF_logggen_und_kommunikation___CL_CLIENT__nout__VALUE_3__Desc {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___CL_CLIENT__nout__VALUE_3__Desc", resourceCulture);
            }
        }
        
        public static string BF_logggen_und_kommunikation___CL_CLIENT__nout__VALUE_4__Desc {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___CL_CLIENT__nout__VALUE_4__Desc", resourceCulture);
            }
        }
        
        public static string BF_logggen_und_kommunikation___CL_CLIENT__nout__VALUE_5__Desc {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___CL_CLIENT__nout__VALUE_5__Desc", resourceCulture);
            }
        }
        
        public static string BF_logggen_und_kommunikation___CL_CLIENT__nout__VALUE_6__Desc {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___CL_CLIENT__nout__VALUE_6__Desc", resourceCulture);
            }
        }
        
        public static string BF_logggen_und_kommunikation___CL_CLIENT__setting__VAL1SEL__Desc {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___CL_CLIENT__setting__VAL1SEL__Desc", resourceCulture);
            }
        }
        
        public static string BF_logggen_und_kommunikation___CL_CLIENT__setting__VAL2SEL__Desc {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___CL_CLIENT__setting__VAL2SEL__Desc", resourceCulture);
            }
        }
        
        public static string BF_logggen_und_kommunikation___CL_CLIENT__setting__VAL3SEL__Desc {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___CL_CLIENT__setting__VAL3SEL__Desc", resourceCulture);
            }
        }
        
        public static string BF_logggen_und_kommunikation___CL_CLIENT__setting__VAL4SEL__Desc {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___CL_CLIENT__setting__VAL4SEL__Desc", resourceCulture);
            }
        }
        
        public static string BF_logggen_und_kommunikation___CL_CLIENT__setting__VAL5SEL__Desc {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___CL_CLIENT__setting__VAL5SEL__Desc", resourceCulture);
            }
        }
        
        public static string BF_logggen_und_kommunikation___CL_CLIENT__setting__VAL6SEL__Desc {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___CL_CLIENT__setting__VAL6SEL__Desc", resourceCulture);
            }
        }
        
        public static string BF_logggen_und_kommunikation___CL_CLIENT__Status_FUNCTION_UNAVAILABLE {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___CL_CLIENT__Status_FUNCTION_UNAVAILABLE", resourceCulture);
            }
        }
        
        public static string BF_logggen_und_kommunikation___CL_CLIENT__Status_INVALID_RESPONSE {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___CL_CLIENT__Status_INVALID_RESPONSE", resourceCulture);
            }
        }
        
        public static string BF_logggen_und_kommunikation___CL_CLIENT__Status_INVALID_TARGET {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___CL_CLIENT__Status_INVALID_TARGET", resourceCulture);
            }
        }
        
        public static string BF_logggen_und_kommunikation___CL_CLIENT__Status_NO_ROUTE {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___CL_CLIENT__Status_NO_ROUTE", resourceCulture);
            }
        }
        
        public static string BF_logggen_und_kommunikation___CL_CLIENT__Status_RECEIVE_FAILED {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___CL_CLIENT__Status_RECEIVE_FAILED", resourceCulture);
            }
        }
        
        public static string BF_logggen_und_kommunikation___CL_CLIENT__Status_RESPONSE_TIMEOUT {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___CL_CLIENT__Status_RESPONSE_TIMEOUT", resourceCulture);
            }
        }
        
        public static string BF_logggen_und_kommunikation___CL_CLIENT__Status_SEND_FAILED {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___CL_CLIENT__Status_SEND_FAILED", resourceCulture);
            }
        }
        
        public static string BF_logggen_und_kommunikation___CL_CLIENT__Status_SOCKET_CONFIG_ERROR {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___CL_CLIENT__Status_SOCKET_CONFIG_ERROR", resourceCulture);
            }
        }
        
        public static string BF_logggen_und_kommunikation___CL_CLIENT__Status_SOCKET_ERROR {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___CL_CLIENT__Status_SOCKET_ERROR", resourceCulture);
            }
        }
        
        public static string BF_logggen_und_kommunikation___CL_CLIENT__Status_TASK_START_FAILED {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___CL_CLIENT__Status_TASK_START_FAILED", resourceCulture);
            }
        }
        
        public static string BF_logggen_und_kommunikation___DB_LOGGER__DefaultName {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___DB_LOGGER__DefaultName", resourceCulture);
            }
        }
        
        public static string BF_logggen_und_kommunikation___DB_LOGGER__Desc {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___DB_LOGGER__Desc", resourceCulture);
            }
        }
        
        public static string BF_logggen_und_kommunikation___DB_LOGGER__din__SAVE_Desc {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___DB_LOGGER__din__SAVE_Desc", resourceCulture);
            }
        }
        
        public static string BF_logggen_und_kommunikation___DB_LOGGER__Name {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___DB_LOGGER__Name", resourceCulture);
            }
        }
        
        public static string BF_logggen_und_kommunikation___DB_LOGGER__nin__IN1__Desc {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___DB_LOGGER__nin__IN1__Desc", resourceCulture);
            }
        }
        
        public static string BF_logggen_und_kommunikation___DB_LOGGER__nin__IN2__Desc {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___DB_LOGGER__nin__IN2__Desc", resourceCulture);
            }
        }
        
        public static string BF_logggen_und_kommunikation___DB_LOGGER__nin__IN3__Desc {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___DB_LOGGER__nin__IN3__Desc", resourceCulture);
            }
        }
        
        public static string BF_logggen_und_kommunikation___DB_LOGGER__nin__IN4__Desc {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___DB_LOGGER__nin__IN4__Desc", resourceCulture);
            }
        }
        
        public static string BF_logggen_und_kommunikation___DB_LOGGER__nin__IN5__Desc {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___DB_LOGGER__nin__IN5__Desc", resourceCulture);
            }
        }
        
        public static string BF_logggen_und_kommunikation___DB_LOGGER__nin__TIME__Desc {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___DB_LOGGER__nin__TIME__Desc", resourceCulture);
            }
        }
        
        public static string BF_logggen_und_kommunikation___DB_LOGGER__Status_FUNCTION_UNAVAILABLE {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___DB_LOGGER__Status_FUNCTION_UNAVAILABLE", resourceCulture);
            }
        }
        
        public static string BF_logggen_und_kommunikation___EVENT_LOGGER__DefaultName {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___EVENT_LOGGER__DefaultName", resourceCulture);
            }
        }
        
        public static string BF_logggen_und_kommunikation___EVENT_LOGGER__Desc {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___EVENT_LOGGER__Desc", resourceCulture);
            }
        }
        
        public static string BF_logggen_und_kommunikation___EVENT_LOGGER__din__SAVE_Desc {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___EVENT_LOGGER__din__SAVE_Desc", resourceCulture);
            }
        }
        
        public static string BF_logggen_und_kommunikation___EVENT_LOGGER__Name {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___EVENT_LOGGER__Name", resourceCulture);
            }
        }
        
        public static string BF_logggen_und_kommunikation___EVENT_LOGGER__nin__IN1__Desc {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___EVENT_LOGGER__nin__IN1__Desc", resourceCulture);
            }
        }
        
        public static string BF_logggen_und_kommunikation___EVENT_LOGGER__nin__IN2__Desc {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___EVENT_LOGGER__nin__IN2__Desc", resourceCulture);
            }
        }
        
        public static string BF_logggen_und_kommunikation___EVENT_LOGGER__nin__IN3__Desc {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___EVENT_LOGGER__nin__IN3__Desc", resourceCulture);
            }
        }
        
        public static string BF_logggen_und_kommunikation___EVENT_LOGGER__nin__IN4__Desc {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___EVENT_LOGGER__nin__IN4__Desc", resourceCulture);
            }
        }
        
        public static string BF_logggen_und_kommunikation___EVENT_LOGGER__nin__IN5__Desc {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___EVENT_LOGGER__nin__IN5__Desc", resourceCulture);
            }
        }
        
        public static string BF_logggen_und_kommunikation___EVENT_LOGGER__nin__IN6__Desc {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___EVENT_LOGGER__nin__IN6__Desc", resourceCulture);
            }
        }
        
        public static string BF_logggen_und_kommunikation___EVENT_LOGGER__nout__CNT__Desc {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___EVENT_LOGGER__nout__CNT__Desc", resourceCulture);
            }
        }
        
        public static string BF_logggen_und_kommunikation___EVENT_LOGGER__nout__TIMECODE__Desc {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___EVENT_LOGGER__nout__TIMECODE__Desc", resourceCulture);
            }
        }
        
        public static string BF_logggen_und_kommunikation___EVENT_LOGGER__param__TIME_RESOLUTION__Desc {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___EVENT_LOGGER__param__TIME_RESOLUTION__Desc", resourceCulture);
            }
        }
        
        public static string BF_logggen_und_kommunikation___EVENT_LOGGER__param__TIME_RESOLUTION__option__MS__Desc {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___EVENT_LOGGER__param__TIME_RESOLUTION__option__MS__Desc", resourceCulture);
            }
        }
        
        public static string BF_logggen_und_kommunikation___EVENT_LOGGER__param__TIME_RESOLUTION__option__S__Desc {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___EVENT_LOGGER__param__TIME_RESOLUTION__option__S__Desc", resourceCulture);
            }
        }
        
        public static string BF_logggen_und_kommunikation___EVENT_LOGGER__param__TIME_RESOLUTION__option__US__Desc {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___EVENT_LOGGER__param__TIME_RESOLUTION__option__US__Desc", resourceCulture);
            }
        }
        
        public static string BF_logggen_und_kommunikation___EVENT_LOGGER__Status_FUNCTION_UNAVAILABLE {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___EVENT_LOGGER__Status_FUNCTION_UNAVAILABLE", resourceCulture);
            }
        }
        
        public static string BF_logggen_und_kommunikation___EVENT_LOGGER__Status_LOGGER_INIT_FAILED {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___EVENT_LOGGER__Status_LOGGER_INIT_FAILED", resourceCulture);
            }
        }
        
        public static string BF_logggen_und_kommunikation___EVENT_LOGGER__Status_QUEUE_FULL {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___EVENT_LOGGER__Status_QUEUE_FULL", resourceCulture);
            }
        }
        
        public static string BF_logggen_und_kommunikation___EVENT_LOGGER__Status_RATE_LIMIT {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___EVENT_LOGGER__Status_RATE_LIMIT", resourceCulture);
            }
        }
        
        public static string BF_logggen_und_kommunikation___EVENT_LOGGER__Status_SERVICE_UNAVAILABLE {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___EVENT_LOGGER__Status_SERVICE_UNAVAILABLE", resourceCulture);
            }
        }
        
        public static string BF_logggen_und_kommunikation___EVENT_LOGGER__Status_STORAGE_ERROR {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___EVENT_LOGGER__Status_STORAGE_ERROR", resourceCulture);
            }
        }
        
        public static string BF_logggen_und_kommunikation___EVENT_LOGGER__Status_TEXT_TRUNCATED {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___EVENT_LOGGER__Status_TEXT_TRUNCATED", resourceCulture);
            }
        }
        
        public static string BF_logggen_und_kommunikation___INFLUXDB_LOGGER__DefaultName {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___INFLUXDB_LOGGER__DefaultName", resourceCulture);
            }
        }
        
        public static string BF_logggen_und_kommunikation___INFLUXDB_LOGGER__Desc {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___INFLUXDB_LOGGER__Desc", resourceCulture);
            }
        }
        
        public static string BF_logggen_und_kommunikation___INFLUXDB_LOGGER__din__ENABLE_Desc {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___INFLUXDB_LOGGER__din__ENABLE_Desc", resourceCulture);
            }
        }
        
        public static string BF_logggen_und_kommunikation___INFLUXDB_LOGGER__din__SAVE_Desc {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___INFLUXDB_LOGGER__din__SAVE_Desc", resourceCulture);
            }
        }
        
        public static string BF_logggen_und_kommunikation___INFLUXDB_LOGGER__dout__ERROR_Desc {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___INFLUXDB_LOGGER__dout__ERROR_Desc", resourceCulture);
            }
        }
        
        public static string BF_logggen_und_kommunikation___INFLUXDB_LOGGER__dout__SEND_Desc {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___INFLUXDB_LOGGER__dout__SEND_Desc", resourceCulture);
            }
        }
        
        public static string BF_logggen_und_kommunikation___INFLUXDB_LOGGER__Name {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___INFLUXDB_LOGGER__Name", resourceCulture);
            }
        }
        
        public static string BF_logggen_und_kommunikation___INFLUXDB_LOGGER__nin__TIME__Desc {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___INFLUXDB_LOGGER__nin__TIME__Desc", resourceCulture);
            }
        }
    }
}
