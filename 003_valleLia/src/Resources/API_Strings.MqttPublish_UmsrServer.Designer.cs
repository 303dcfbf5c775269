namespace valleLia.Resources {
    using System;
    
    
    public partial class API_Strings {
        
        /// <summary>
        ///   Looks up a localized string similar to Status_FUNCTION_UNAVAILABLE.
        /// </summary>
        public static string BF_logggen_und_kommunikation___MQTT_PUBLISH__Status_FUNCTION_UNAVAILABLE {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___MQTT_PUBLISH__Status_FUNCTION_UNAVAILABLE", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to MQTT_SUBSCRIBE.
        /// </summary>
        public static string BF_logggen_und_kommunikation___MQTT_SUBSCRIBE__DefaultName {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___MQTT_SUBSCRIBE__DefaultName", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to MQTToverTCP SUB(up to 5)
        ///.
        /// </summary>
        public static string BF_logggen_und_kommunikation___MQTT_SUBSCRIBE__Desc {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___MQTT_SUBSCRIBE__Desc", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to NAME_NOT_YET_DEFINED.
        /// </summary>
        public static string BF_logggen_und_kommunikation___MQTT_SUBSCRIBE__Name {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___MQTT_SUBSCRIBE__Name", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to nIN_VALUE_1:
        ///MQTT-Topic for the first value.
        ///.
        /// </summary>
        public static string BF_logggen_und_kommunikation___MQTT_SUBSCRIBE__nin__VALUE_1__Desc {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___MQTT_SUBSCRIBE__nin__VALUE_1__Desc", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to nIN_VALUE_2:
        ///MQTT-Topic for the second value.
        ///.
        /// </summary>
        public static string BF_logggen_und_kommunikation___MQTT_SUBSCRIBE__nin__VALUE_2__Desc {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___MQTT_SUBSCRIBE__nin__VALUE_2__Desc", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to nIN_VALUE_3:
        ///MQTT-Topic for the third value.
        ///.
        /// </summary>
        public static string BF_logggen_und_kommunikation___MQTT_SUBSCRIBE__nin__VALUE_3__Desc {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___MQTT_SUBSCRIBE__nin__VALUE_3__Desc", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to nIN_VALUE_4:
        ///MQTT-Topic for the fourth value.
        ///.
        /// </summary>
        public static string BF_logggen_und_kommunikation___MQTT_SUBSCRIBE__nin__VALUE_4__Desc {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___MQTT_SUBSCRIBE__nin__VALUE_4__Desc", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to nIN_VALUE_5:
        ///MQTT-Topic for the fifth value.
        ///.
        /// </summary>
        public static string BF_logggen_und_kommunikation___MQTT_SUBSCRIBE__nin__VALUE_5__Desc {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___MQTT_SUBSCRIBE__nin__VALUE_5__Desc", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Status_FUNCTION_UNAVAILABLE.
        /// </summary>
        public static string BF_logggen_und_kommunikation___MQTT_SUBSCRIBE__Status_FUNCTION_UNAVAILABLE {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___MQTT_SUBSCRIBE__Status_FUNCTION_UNAVAILABLE", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to REMOTE_DATA.
        /// </summary>
        public static string BF_logggen_und_kommunikation___REMOTE_DATA__DefaultName {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___REMOTE_DATA__DefaultName", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Remote Data-Exchanging (binary, ESP-NOW)
        ///.
        /// </summary>
        public static string BF_logggen_und_kommunikation___REMOTE_DATA__Desc {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___REMOTE_DATA__Desc", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to dIN_ENABLE:
        ///TRUE, sends Sensor-Data.
        ///.
        /// </summary>
        public static string BF_logggen_und_kommunikation___REMOTE_DATA__din__ENABLE_Desc {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___REMOTE_DATA__din__ENABLE_Desc", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to dIN_SEND_STATE1:
        ///TRUE sends parameter STATE1 to receiver.
        ///.
        /// </summary>
        public static string BF_logggen_und_kommunikation___REMOTE_DATA__din__SEND_STATE1_Desc {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___REMOTE_DATA__din__SEND_STATE1_Desc", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to dIN_SEND_STATE2:
        ///TRUE sends parameter STATE2 to receiver.
        ///.
        /// </summary>
        public static string BF_logggen_und_kommunikation___REMOTE_DATA__din__SEND_STATE2_Desc {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___REMOTE_DATA__din__SEND_STATE2_Desc", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to dIN_SEND_STATE3:
        ///TRUE sends parameter STATE3 to receiver.
        ///.
        /// </summary>
        public static string BF_logggen_und_kommunikation___REMOTE_DATA__din__SEND_STATE3_Desc {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___REMOTE_DATA__din__SEND_STATE3_Desc", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to dIN_SEND_STATE4:
        ///TRUE sends parameter STATE4 to receiver.
        ///.
        /// </summary>
        public static string BF_logggen_und_kommunikation___REMOTE_DATA__din__SEND_STATE4_Desc {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___REMOTE_DATA__din__SEND_STATE4_Desc", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to dIN_SEND_STATE5:
        ///TRUE sends parameter STATE5 to receiver.
        ///.
        /// </summary>
        public static string BF_logggen_und_kommunikation___REMOTE_DATA__din__SEND_STATE5_Desc {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___REMOTE_DATA__din__SEND_STATE5_Desc", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to dIN_SEND_STATE6:
        ///TRUE sends parameter STATE6 to receiver.
        ///.
        /// </summary>
        public static string BF_logggen_und_kommunikation___REMOTE_DATA__din__SEND_STATE6_Desc {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___REMOTE_DATA__din__SEND_STATE6_Desc", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to dIN_SEND_STATE7:
        ///TRUE sends parameter STATE7 to receiver.
        ///.
        /// </summary>
        public static string BF_logggen_und_kommunikation___REMOTE_DATA__din__SEND_STATE7_Desc {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___REMOTE_DATA__din__SEND_STATE7_Desc", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to dIN_SEND_STATE8:
        ///TRUE sends parameter STATE8 to receiver.
        ///.
        /// </summary>
        public static string BF_logggen_und_kommunikation___REMOTE_DATA__din__SEND_STATE8_Desc {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___REMOTE_DATA__din__SEND_STATE8_Desc", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to dOUT_READ_STATE1:
        ///data from remote sensor (config defined by user).
        ///.
        /// </summary>
        public static string BF_logggen_und_kommunikation___REMOTE_DATA__dout__READ_STATE1_Desc {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___REMOTE_DATA__dout__READ_STATE1_Desc", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to dOUT_READ_STATE2:
        ///data from remote sensor (config defined by user).
        ///.
        /// </summary>
        public static string BF_logggen_und_kommunikation___REMOTE_DATA__dout__READ_STATE2_Desc {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___REMOTE_DATA__dout__READ_STATE2_Desc", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to dOUT_READ_STATE3:
        ///data from remote sensor (config defined by user).
        ///.
        /// </summary>
        public static string BF_logggen_und_kommunikation___REMOTE_DATA__dout__READ_STATE3_Desc {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___REMOTE_DATA__dout__READ_STATE3_Desc", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to dOUT_READ_STATE4:
        ///data from remote sensor (config defined by user).
        ///.
        /// </summary>
        public static string BF_logggen_und_kommunikation___REMOTE_DATA__dout__READ_STATE4_Desc {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___REMOTE_DATA__dout__READ_STATE4_Desc", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to dOUT_READ_STATE5:
        ///data from remote sensor (config defined by user).
        ///.
        /// </summary>
        public static string BF_logggen_und_kommunikation___REMOTE_DATA__dout__READ_STATE5_Desc {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___REMOTE_DATA__dout__READ_STATE5_Desc", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to dOUT_READ_STATE6:
        ///data from remote sensor (config defined by user).
        ///.
        /// </summary>
        public static string BF_logggen_und_kommunikation___REMOTE_DATA__dout__READ_STATE6_Desc {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___REMOTE_DATA__dout__READ_STATE6_Desc", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to dOUT_READ_STATE7:
        ///data from remote sensor (config defined by user).
        ///.
        /// </summary>
        public static string BF_logggen_und_kommunikation___REMOTE_DATA__dout__READ_STATE7_Desc {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___REMOTE_DATA__dout__READ_STATE7_Desc", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to dOUT_READ_STATE8:
        ///data from remote sensor (config defined by user).
        ///.
        /// </summary>
        public static string BF_logggen_und_kommunikation___REMOTE_DATA__dout__READ_STATE8_Desc {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___REMOTE_DATA__dout__READ_STATE8_Desc", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to NAME_NOT_YET_DEFINED.
        /// </summary>
        public static string BF_logggen_und_kommunikation___REMOTE_DATA__Name {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___REMOTE_DATA__Name", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to nIN_SEND_VAL_1:
        ///data for send analog VAL_1.
        ///.
        /// </summary>
        public static string BF_logggen_und_kommunikation___REMOTE_DATA__nin__SEND_VAL_1__Desc {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___REMOTE_DATA__nin__SEND_VAL_1__Desc", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to nIN_SEND_VAL_2:
        ///data for send analog VAL_2.
        ///.
        /// </summary>
        public static string BF_logggen_und_kommunikation___REMOTE_DATA__nin__SEND_VAL_2__Desc {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___REMOTE_DATA__nin__SEND_VAL_2__Desc", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to nIN_SEND_VAL_3:
        ///data for send analog VAL_3.
        ///.
        /// </summary>
        public static string BF_logggen_und_kommunikation___REMOTE_DATA__nin__SEND_VAL_3__Desc {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___REMOTE_DATA__nin__SEND_VAL_3__Desc", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to nIN_SEND_VAL_4:
        ///data for send analog VAL_4.
        ///.
        /// </summary>
        public static string BF_logggen_und_kommunikation___REMOTE_DATA__nin__SEND_VAL_4__Desc {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___REMOTE_DATA__nin__SEND_VAL_4__Desc", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to nOUT_CNT:
        ///data cycle counter for received sensordata.
        ///.
        /// </summary>
        public static string BF_logggen_und_kommunikation___REMOTE_DATA__nout__CNT__Desc {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___REMOTE_DATA__nout__CNT__Desc", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to nOUT_READ_VAL_1:
        ///data from remote sensor (config defined by user).
        ///.
        /// </summary>
        public static string BF_logggen_und_kommunikation___REMOTE_DATA__nout__READ_VAL_1__Desc {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___REMOTE_DATA__nout__READ_VAL_1__Desc", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to nOUT_READ_VAL_2:
        ///data from remote sensor (config defined by user).
        ///.
        /// </summary>
        public static string BF_logggen_und_kommunikation___REMOTE_DATA__nout__READ_VAL_2__Desc {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___REMOTE_DATA__nout__READ_VAL_2__Desc", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to nOUT_READ_VAL_3:
        ///data from remote sensor (config defined by user).
        ///.
        /// </summary>
        public static string BF_logggen_und_kommunikation___REMOTE_DATA__nout__READ_VAL_3__Desc {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___REMOTE_DATA__nout__READ_VAL_3__Desc", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to nOUT_READ_VAL_4:
        ///data from remote sensor (config defined by user).
        ///.
        /// </summary>
        public static string BF_logggen_und_kommunikation___REMOTE_DATA__nout__READ_VAL_4__Desc {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___REMOTE_DATA__nout__READ_VAL_4__Desc", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to nOUT_TIMECODE:
        ///time between send and receive msgs in ms.
        ///.
        /// </summary>
        public static string BF_logggen_und_kommunikation___REMOTE_DATA__nout__TIMECODE__Desc {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___REMOTE_DATA__nout__TIMECODE__Desc", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to pARAM_DEFAULT_DIG:
        ///Default Digital Value(s) in UINT with 8 digital status bits..
        /// </summary>
        public static string BF_logggen_und_kommunikation___REMOTE_DATA__param__DEFAULT_DIG__Desc {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___REMOTE_DATA__param__DEFAULT_DIG__Desc", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Status_FUNCTION_UNAVAILABLE.
        /// </summary>
        public static string BF_logggen_und_kommunikation___REMOTE_DATA__Status_FUNCTION_UNAVAILABLE {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___REMOTE_DATA__Status_FUNCTION_UNAVAILABLE", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to REMOTE_NET_CONTROL.
        /// </summary>
        public static string BF_logggen_und_kommunikation___REMOTE_NET_CONTROL__DefaultName {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___REMOTE_NET_CONTROL__DefaultName", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to remote network control block.
        ///.
        /// </summary>
        public static string BF_logggen_und_kommunikation___REMOTE_NET_CONTROL__Desc {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___REMOTE_NET_CONTROL__Desc", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to dIN_ENABLE:
        ///FALSE resets counter and READ_STATE.
        ///.
        /// </summary>
        public static string BF_logggen_und_kommunikation___REMOTE_NET_CONTROL__din__ENABLE_Desc {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___REMOTE_NET_CONTROL__din__ENABLE_Desc", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to dIN_SEND_STATE1:
        ///TRUE sends parameter STATE1 to receiver.
        ///.
        /// </summary>
        public static string BF_logggen_und_kommunikation___REMOTE_NET_CONTROL__din__SEND_STATE1_Desc {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___REMOTE_NET_CONTROL__din__SEND_STATE1_Desc", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to dIN_SEND_STATE2:
        ///TRUE sends parameter STATE2 to receiver.
        ///.
        /// </summary>
        public static string BF_logggen_und_kommunikation___REMOTE_NET_CONTROL__din__SEND_STATE2_Desc {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___REMOTE_NET_CONTROL__din__SEND_STATE2_Desc", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to dIN_SEND_STATE3:
        ///TRUE sends parameter STATE3 to receiver.
        ///.
        /// </summary>
        public static string BF_logggen_und_kommunikation___REMOTE_NET_CONTROL__din__SEND_STATE3_Desc {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___REMOTE_NET_CONTROL__din__SEND_STATE3_Desc", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to dIN_SEND_STATE4:
        ///TRUE sends parameter STATE4 to receiver.
        ///.
        /// </summary>
        public static string BF_logggen_und_kommunikation___REMOTE_NET_CONTROL__din__SEND_STATE4_Desc {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___REMOTE_NET_CONTROL__din__SEND_STATE4_Desc", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to dIN_SEND_STATE5:
        ///TRUE sends parameter STATE5 to receiver.
        ///.
        /// </summary>
        public static string BF_logggen_und_kommunikation___REMOTE_NET_CONTROL__din__SEND_STATE5_Desc {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___REMOTE_NET_CONTROL__din__SEND_STATE5_Desc", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to dIN_SEND_STATE6:
        ///TRUE sends parameter STATE6 to receiver.
        ///.
        /// </summary>
        public static string BF_logggen_und_kommunikation___REMOTE_NET_CONTROL__din__SEND_STATE6_Desc {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___REMOTE_NET_CONTROL__din__SEND_STATE6_Desc", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to dIN_SEND_STATE7:
        ///TRUE sends parameter STATE7 to receiver.
        ///.
        /// </summary>
        public static string BF_logggen_und_kommunikation___REMOTE_NET_CONTROL__din__SEND_STATE7_Desc {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___REMOTE_NET_CONTROL__din__SEND_STATE7_Desc", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to dIN_SEND_STATE8:
        ///TRUE sends parameter STATE8 to receiver.
        ///.
        /// </summary>
        public static string BF_logggen_und_kommunikation___REMOTE_NET_CONTROL__din__SEND_STATE8_Desc {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___REMOTE_NET_CONTROL__din__SEND_STATE8_Desc", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to dOUT_IS_READ:
        ///incr. on every received data packet.
        ///.
        /// </summary>
        public static string BF_logggen_und_kommunikation___REMOTE_NET_CONTROL__dout__IS_READ_Desc {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___REMOTE_NET_CONTROL__dout__IS_READ_Desc", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to dOUT_READ_ERROR:
        ///CRC check of received data failed.
        ///.
        /// </summary>
        public static string BF_logggen_und_kommunikation___REMOTE_NET_CONTROL__dout__READ_ERROR_Desc {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___REMOTE_NET_CONTROL__dout__READ_ERROR_Desc", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to dOUT_READ_STATE1:
        ///data from remote sensor (config defined by user).
        ///.
        /// </summary>
        public static string BF_logggen_und_kommunikation___REMOTE_NET_CONTROL__dout__READ_STATE1_Desc {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___REMOTE_NET_CONTROL__dout__READ_STATE1_Desc", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to dOUT_READ_STATE2:
        ///data from remote sensor (config defined by user).
        ///.
        /// </summary>
        public static string BF_logggen_und_kommunikation___REMOTE_NET_CONTROL__dout__READ_STATE2_Desc {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___REMOTE_NET_CONTROL__dout__READ_STATE2_Desc", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to dOUT_READ_STATE3:
        ///data from remote sensor (config defined by user).
        ///.
        /// </summary>
        public static string BF_logggen_und_kommunikation___REMOTE_NET_CONTROL__dout__READ_STATE3_Desc {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___REMOTE_NET_CONTROL__dout__READ_STATE3_Desc", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to dOUT_READ_STATE4:
        ///data from remote sensor (config defined by user).
        ///.
        /// </summary>
        public static string BF_logggen_und_kommunikation___REMOTE_NET_CONTROL__dout__READ_STATE4_Desc {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___REMOTE_NET_CONTROL__dout__READ_STATE4_Desc", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to dOUT_READ_STATE5:
        ///data from remote sensor (config defined by user).
        ///.
        /// </summary>
        public static string BF_logggen_und_kommunikation___REMOTE_NET_CONTROL__dout__READ_STATE5_Desc {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___REMOTE_NET_CONTROL__dout__READ_STATE5_Desc", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to dOUT_READ_STATE6:
        ///data from remote sensor (config defined by user).
        ///.
        /// </summary>
        public static string BF_logggen_und_kommunikation___REMOTE_NET_CONTROL__dout__READ_STATE6_Desc {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___REMOTE_NET_CONTROL__dout__READ_STATE6_Desc", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to dOUT_READ_STATE7:
        ///data from remote sensor (config defined by user).
        ///.
        /// </summary>
        public static string BF_logggen_und_kommunikation___REMOTE_NET_CONTROL__dout__READ_STATE7_Desc {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___REMOTE_NET_CONTROL__dout__READ_STATE7_Desc", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to dOUT_READ_STATE8:
        ///data from remote sensor (config defined by user).
        ///.
        /// </summary>
        public static string BF_logggen_und_kommunikation___REMOTE_NET_CONTROL__dout__READ_STATE8_Desc {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___REMOTE_NET_CONTROL__dout__READ_STATE8_Desc", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to NAME_NOT_YET_DEFINED.
        /// </summary>
        public static string BF_logggen_und_kommunikation___REMOTE_NET_CONTROL__Name {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___REMOTE_NET_CONTROL__Name", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to nIN_BLOCK_NR:
        ///incr. on every send packet. (0xFF is no valid value).
        ///.
        /// </summary>
        public static string BF_logggen_und_kommunikation___REMOTE_NET_CONTROL__nin__BLOCK_NR__Desc {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___REMOTE_NET_CONTROL__nin__BLOCK_NR__Desc", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to nIN_IP_ADDR:
        ///IP-address of server..
        /// </summary>
        public static string BF_logggen_und_kommunikation___REMOTE_NET_CONTROL__nin__IP_ADDR__Desc {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___REMOTE_NET_CONTROL__nin__IP_ADDR__Desc", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to nIN_SEND_VAL_1:
        ///data for send analog VAL_1.
        ///.
        /// </summary>
        public static string BF_logggen_und_kommunikation___REMOTE_NET_CONTROL__nin__SEND_VAL_1__Desc {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___REMOTE_NET_CONTROL__nin__SEND_VAL_1__Desc", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to nIN_SEND_VAL_2:
        ///data for send analog VAL_2.
        ///.
        /// </summary>
        public static string BF_logggen_und_kommunikation___REMOTE_NET_CONTROL__nin__SEND_VAL_2__Desc {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___REMOTE_NET_CONTROL__nin__SEND_VAL_2__Desc", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to nIN_SEND_VAL_3:
        ///data for send analog VAL_3.
        ///.
        /// </summary>
        public static string BF_logggen_und_kommunikation___REMOTE_NET_CONTROL__nin__SEND_VAL_3__Desc {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___REMOTE_NET_CONTROL__nin__SEND_VAL_3__Desc", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to nIN_SEND_VAL_4:
        ///data for send analog VAL_4.
        ///.
        /// </summary>
        public static string BF_logggen_und_kommunikation___REMOTE_NET_CONTROL__nin__SEND_VAL_4__Desc {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___REMOTE_NET_CONTROL__nin__SEND_VAL_4__Desc", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to nIN_TIME_MS:
        ///sleeptime between send and receive in ms.
        ///.
        /// </summary>
        public static string BF_logggen_und_kommunikation___REMOTE_NET_CONTROL__nin__TIME_MS__Desc {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___REMOTE_NET_CONTROL__nin__TIME_MS__Desc", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to nOUT_ERROR_CODE:
        ///error-code UNSIGNED.
        ///.
        /// </summary>
        public static string BF_logggen_und_kommunikation___REMOTE_NET_CONTROL__nout__ERROR_CODE__Desc {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___REMOTE_NET_CONTROL__nout__ERROR_CODE__Desc", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to nOUT_IP_ADDR:
        ///IP-address of remote sender..
        /// </summary>
        public static string BF_logggen_und_kommunikation___REMOTE_NET_CONTROL__nout__IP_ADDR__Desc {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___REMOTE_NET_CONTROL__nout__IP_ADDR__Desc", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to nOUT_READ_CNT:
        ///cycle count for received data.
        ///.
        /// </summary>
        public static string BF_logggen_und_kommunikation___REMOTE_NET_CONTROL__nout__READ_CNT__Desc {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___REMOTE_NET_CONTROL__nout__READ_CNT__Desc", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to nOUT_READ_VAL_1:
        ///data for send analog VAL_1.
        ///.
        /// </summary>
        public static string BF_logggen_und_kommunikation___REMOTE_NET_CONTROL__nout__READ_VAL_1__Desc {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___REMOTE_NET_CONTROL__nout__READ_VAL_1__Desc", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to nOUT_READ_VAL_2:
        ///data for send analog VAL_2.
        ///.
        /// </summary>
        public static string BF_logggen_und_kommunikation___REMOTE_NET_CONTROL__nout__READ_VAL_2__Desc {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___REMOTE_NET_CONTROL__nout__READ_VAL_2__Desc", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to nOUT_READ_VAL_3:
        ///data for send analog VAL_3.
        ///.
        /// </summary>
        public static string BF_logggen_und_kommunikation___REMOTE_NET_CONTROL__nout__READ_VAL_3__Desc {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___REMOTE_NET_CONTROL__nout__READ_VAL_3__Desc", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to nOUT_READ_VAL_4:
        ///data for send analog VAL_4.
        ///.
        /// </summary>
        public static string BF_logggen_und_kommunikation___REMOTE_NET_CONTROL__nout__READ_VAL_4__Desc {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___REMOTE_NET_CONTROL__nout__READ_VAL_4__Desc", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to pARAM_DEFAULT_DIG:
        ///Default Digital Value(s) in UINT with 8 digital status bits..
        /// </summary>
        public static string BF_logggen_und_kommunikation___REMOTE_NET_CONTROL__param__DEFAULT_DIG__Desc {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___REMOTE_NET_CONTROL__param__DEFAULT_DIG__Desc", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Status_FUNCTION_UNAVAILABLE.
        /// </summary>
        public static string BF_logggen_und_kommunikation___REMOTE_NET_CONTROL__Status_FUNCTION_UNAVAILABLE {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___REMOTE_NET_CONTROL__Status_FUNCTION_UNAVAILABLE", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to SD_LOGGER.
        /// </summary>
        public static string BF_logggen_und_kommunikation___SD_LOGGER__DefaultName {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___SD_LOGGER__DefaultName", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to SD-Card-Logging Block.
        ///.
        /// </summary>
        public static string BF_logggen_und_kommunikation___SD_LOGGER__Desc {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___SD_LOGGER__Desc", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to dIN_ENABLE:
        ///logger on/off.
        ///.
        /// </summary>
        public static string BF_logggen_und_kommunikation___SD_LOGGER__din__ENABLE_Desc {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___SD_LOGGER__din__ENABLE_Desc", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to dIN_SAVE:
        ///save and close file.
        ///.
        /// </summary>
        public static string BF_logggen_und_kommunikation___SD_LOGGER__din__SAVE_Desc {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___SD_LOGGER__din__SAVE_Desc", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to dOUT_ISREADY:
        ///card OK for other operations.
        ///.
        /// </summary>
        public static string BF_logggen_und_kommunikation___SD_LOGGER__dout__ISREADY_Desc {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___SD_LOGGER__dout__ISREADY_Desc", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to NAME_NOT_YET_DEFINED.
        /// </summary>
        public static string BF_logggen_und_kommunikation___SD_LOGGER__Name {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___SD_LOGGER__Name", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to nIN_IN1:
        ///input1 (Value).
        ///.
        /// </summary>
        public static string BF_logggen_und_kommunikation___SD_LOGGER__nin__IN1__Desc {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___SD_LOGGER__nin__IN1__Desc", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to nIN_IN2:
        ///input2 (Value).
        ///.
        /// </summary>
        public static string BF_logggen_und_kommunikation___SD_LOGGER__nin__IN2__Desc {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___SD_LOGGER__nin__IN2__Desc", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to nIN_IN3:
        ///input13 (Value).
        ///.
        /// </summary>
        public static string BF_logggen_und_kommunikation___SD_LOGGER__nin__IN3__Desc {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___SD_LOGGER__nin__IN3__Desc", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to nIN_IN4:
        ///input14 (Value).
        ///.
        /// </summary>
        public static string BF_logggen_und_kommunikation___SD_LOGGER__nin__IN4__Desc {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___SD_LOGGER__nin__IN4__Desc", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to nIN_IN5:
        ///input15 (Value).
        ///.
        /// </summary>
        public static string BF_logggen_und_kommunikation___SD_LOGGER__nin__IN5__Desc {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___SD_LOGGER__nin__IN5__Desc", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to nIN_IN6:
        ///input6 DIGITAL!.
        ///.
        /// </summary>
        public static string BF_logggen_und_kommunikation___SD_LOGGER__nin__IN6__Desc {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___SD_LOGGER__nin__IN6__Desc", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to nIN_TIME:
        ///Timecode in seconds (dez) external set.
        ///.
        /// </summary>
        public static string BF_logggen_und_kommunikation___SD_LOGGER__nin__TIME__Desc {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___SD_LOGGER__nin__TIME__Desc", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to nOUT_COUNTER:
        ///logger-cycle-counter
        ///.
        /// </summary>
        public static string BF_logggen_und_kommunikation___SD_LOGGER__nout__COUNTER__Desc {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___SD_LOGGER__nout__COUNTER__Desc", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to nOUT_LASTTIMECODE:
        ///sets timecode to next file.
        ///.
        /// </summary>
        public static string BF_logggen_und_kommunikation___SD_LOGGER__nout__LASTTIMECODE__Desc {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___SD_LOGGER__nout__LASTTIMECODE__Desc", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Status_DRIVER_INIT_FAILED.
        /// </summary>
        public static string BF_logggen_und_kommunikation___SD_LOGGER__Status_DRIVER_INIT_FAILED {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___SD_LOGGER__Status_DRIVER_INIT_FAILED", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Status_FILESYSTEM_MISSING.
        /// </summary>
        public static string BF_logggen_und_kommunikation___SD_LOGGER__Status_FILESYSTEM_MISSING {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___SD_LOGGER__Status_FILESYSTEM_MISSING", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Status_FILESYSTEM_NOT_MOUNTED.
        /// </summary>
        public static string BF_logggen_und_kommunikation___SD_LOGGER__Status_FILESYSTEM_NOT_MOUNTED {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___SD_LOGGER__Status_FILESYSTEM_NOT_MOUNTED", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Status_FUNCTION_UNAVAILABLE.
        /// </summary>
        public static string BF_logggen_und_kommunikation___SD_LOGGER__Status_FUNCTION_UNAVAILABLE {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___SD_LOGGER__Status_FUNCTION_UNAVAILABLE", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Status_LOG_DIRECTORY_FAILED.
        /// </summary>
        public static string BF_logggen_und_kommunikation___SD_LOGGER__Status_LOG_DIRECTORY_FAILED {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___SD_LOGGER__Status_LOG_DIRECTORY_FAILED", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Status_LOG_FILE_CREATE_FAILED.
        /// </summary>
        public static string BF_logggen_und_kommunikation___SD_LOGGER__Status_LOG_FILE_CREATE_FAILED {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___SD_LOGGER__Status_LOG_FILE_CREATE_FAILED", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Status_LOG_INDEX_FAILED.
        /// </summary>
        public static string BF_logggen_und_kommunikation___SD_LOGGER__Status_LOG_INDEX_FAILED {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___SD_LOGGER__Status_LOG_INDEX_FAILED", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Status_SDCARD_NOT_CONFIGURED.
        /// </summary>
        public static string BF_logggen_und_kommunikation___SD_LOGGER__Status_SDCARD_NOT_CONFIGURED {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___SD_LOGGER__Status_SDCARD_NOT_CONFIGURED", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to UMSR_SERVER.
        /// </summary>
        public static string BF_logggen_und_kommunikation___UMSR_SERVER__DefaultName {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___UMSR_SERVER__DefaultName", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to HTTP-Server:
        ///maximal 5 Integer-, Real- od. Boolean-Values
        ///for remote sensing.
        ///.
        /// </summary>
        public static string BF_logggen_und_kommunikation___UMSR_SERVER__Desc {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___UMSR_SERVER__Desc", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to NAME_NOT_YET_DEFINED.
        /// </summary>
        public static string BF_logggen_und_kommunikation___UMSR_SERVER__Name {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___UMSR_SERVER__Name", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to nIN_VALUE_1:
        ///value1(I) .
        ///.
        /// </summary>
        public static string BF_logggen_und_kommunikation___UMSR_SERVER__nin__VALUE_1__Desc {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___UMSR_SERVER__nin__VALUE_1__Desc", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to nIN_VALUE_2:
        ///value2(I) .
        ///.
        /// </summary>
        public static string BF_logggen_und_kommunikation___UMSR_SERVER__nin__VALUE_2__Desc {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___UMSR_SERVER__nin__VALUE_2__Desc", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to nIN_VALUE_3:
        ///value3(I) .
        ///.
        /// </summary>
        public static string BF_logggen_und_kommunikation___UMSR_SERVER__nin__VALUE_3__Desc {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___UMSR_SERVER__nin__VALUE_3__Desc", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to nIN_VALUE_4:
        ///value4(I) .
        ///.
        /// </summary>
        public static string BF_logggen_und_kommunikation___UMSR_SERVER__nin__VALUE_4__Desc {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___UMSR_SERVER__nin__VALUE_4__Desc", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to nIN_VALUE_5:
        ///value5(I) .
        ///.
        /// </summary>
        public static string BF_logggen_und_kommunikation___UMSR_SERVER__nin__VALUE_5__Desc {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___UMSR_SERVER__nin__VALUE_5__Desc", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Status_FUNCTION_UNAVAILABLE.
        /// </summary>
        public static string BF_logggen_und_kommunikation___UMSR_SERVER__Status_FUNCTION_UNAVAILABLE {
            get {
                return ResourceManager.GetString("BF_logggen_und_kommunikation___UMSR_SERVER__Status_FUNCTION_UNAVAILABLE", resourceCulture);
            }
        }
    }
}
