namespace valleLia.Resources {
    public partial class API_Strings {
        
        public static string BF_analogwertverarbeitung__SENSOR_ARRAY__nin__MASK_DELTA__Desc {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__SENSOR_ARRAY__nin__MASK_DELTA__Desc", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__SENSOR_ARRAY__nin__SEN_DEFAULT__Desc {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__SENSOR_ARRAY__nin__SEN_DEFAULT__Desc", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__SENSOR_ARRAY__nin__SEN_MASK__Desc {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__SENSOR_ARRAY__nin__SEN_MASK__Desc", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__SENSOR_ARRAY__nin__X1__Desc {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__SENSOR_ARRAY__nin__X1__Desc", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__SENSOR_ARRAY__nin__X10__Desc {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__SENSOR_ARRAY__nin__X10__Desc", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__SENSOR_ARRAY__nin__X2__Desc {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__SENSOR_ARRAY__nin__X2__Desc", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__SENSOR_ARRAY__nin__X3__Desc {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__SENSOR_ARRAY__nin__X3__Desc", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__SENSOR_ARRAY__nin__X4__Desc {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__SENSOR_ARRAY__nin__X4__Desc", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__SENSOR_ARRAY__nin__X5__Desc {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__SENSOR_ARRAY__nin__X5__Desc", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__SENSOR_ARRAY__nin__X6__Desc {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__SENSOR_ARRAY__nin__X6__Desc", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__SENSOR_ARRAY__nin__X7__Desc {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__SENSOR_ARRAY__nin__X7__Desc", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__SENSOR_ARRAY__nin__X8__Desc {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__SENSOR_ARRAY__nin__X8__Desc", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__SENSOR_ARRAY__nin__X9__Desc {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__SENSOR_ARRAY__nin__X9__Desc", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__SENSOR_ARRAY__nout__DELTA__Desc {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__SENSOR_ARRAY__nout__DELTA__Desc", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__SENSOR_ARRAY__nout__MAX__Desc {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__SENSOR_ARRAY__nout__MAX__Desc", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__SENSOR_ARRAY__nout__MAX_CH__Desc {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__SENSOR_ARRAY__nout__MAX_CH__Desc", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__SENSOR_ARRAY__nout__MEAN__Desc {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__SENSOR_ARRAY__nout__MEAN__Desc", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__SENSOR_ARRAY__nout__MIN__Desc {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__SENSOR_ARRAY__nout__MIN__Desc", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__SENSOR_ARRAY__nout__MIN_CH__Desc {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__SENSOR_ARRAY__nout__MIN_CH__Desc", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__SENSOR_ARRAY__nout__SEN_MASK__Desc {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__SENSOR_ARRAY__nout__SEN_MASK__Desc", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__SENSOR_ARRAY__nout__X1__Desc {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__SENSOR_ARRAY__nout__X1__Desc", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__SENSOR_ARRAY__nout__X10__Desc {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__SENSOR_ARRAY__nout__X10__Desc", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__SENSOR_ARRAY__nout__X2__Desc {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__SENSOR_ARRAY__nout__X2__Desc", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__SENSOR_ARRAY__nout__X3__Desc {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__SENSOR_ARRAY__nout__X3__Desc", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__SENSOR_ARRAY__nout__X4__Desc {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__SENSOR_ARRAY__nout__X4__Desc", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__SENSOR_ARRAY__nout__X5__Desc {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__SENSOR_ARRAY__nout__X5__Desc", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__SENSOR_ARRAY__nout__X6__Desc {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__SENSOR_ARRAY__nout__X6__Desc", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__SENSOR_ARRAY__nout__X7__Desc {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__SENSOR_ARRAY__nout__X7__Desc", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__SENSOR_ARRAY__nout__X8__Desc {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__SENSOR_ARRAY__nout__X8__Desc", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__SENSOR_ARRAY__nout__X9__Desc {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__SENSOR_ARRAY__nout__X9__Desc", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__SENSOR_ARRAY__param__MASKMODE__Desc {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__SENSOR_ARRAY__param__MASKMODE__Desc", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__SENSOR_ARRAY__param__MASKMODE__option__ALL_VALUE__Desc {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__SENSOR_ARRAY__param__MASKMODE__option__ALL_VALUE__Desc", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__SENSOR_ARRAY__param__MASKMODE__option__DEFAULT_VALUE__Desc {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__SENSOR_ARRAY__param__MASKMODE__option__DEFAULT_VALUE__Desc", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__SENSOR_ARRAY__param__MASKMODE__option__MID_VALUE__Desc {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__SENSOR_ARRAY__param__MASKMODE__option__MID_VALUE__Desc", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__SENSOR_ARRAY__param__MASKMODE__option__UNUSE1__Desc {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__SENSOR_ARRAY__param__MASKMODE__option__UNUSE1__Desc", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__SENSOR_ARRAY__param__OUTVAL__Desc {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__SENSOR_ARRAY__param__OUTVAL__Desc", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__SENSOR_ARRAY__param__OUTVAL__option__SENVAL__Desc {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__SENSOR_ARRAY__param__OUTVAL__option__SENVAL__Desc", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__SENSOR_ARRAY__param__OUTVAL__option__SENVAL_T1__Desc {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__SENSOR_ARRAY__param__OUTVAL__option__SENVAL_T1__Desc", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__SENSOR_ARRAY__param__OUTVAL__option__SENVAL_T2__Desc {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__SENSOR_ARRAY__param__OUTVAL__option__SENVAL_T2__Desc", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__SENSOR_ARRAY__param__OUTVAL__option__SENVAL_T3__Desc {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__SENSOR_ARRAY__param__OUTVAL__option__SENVAL_T3__Desc", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__SENSOR_ARRAY__param__OUTVAL__option__SENVAL_T4__Desc {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__SENSOR_ARRAY__param__OUTVAL__option__SENVAL_T4__Desc", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__SENSOR_ARRAY__param__OUTVAL__option__SENVAL_T5__Desc {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__SENSOR_ARRAY__param__OUTVAL__option__SENVAL_T5__Desc", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__SENSOR_ARRAY__param__OUTVAL__option__SENVAL_T6__Desc {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__SENSOR_ARRAY__param__OUTVAL__option__SENVAL_T6__Desc", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__SENSOR_ARRAY__param__OUTVAL__option__SENVAL_T7__Desc {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__SENSOR_ARRAY__param__OUTVAL__option__SENVAL_T7__Desc", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__SENSOR_ARRAY__param__VALSEL__Desc {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__SENSOR_ARRAY__param__VALSEL__Desc", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__SENSOR_ARRAY__Status_FUNCTION_UNAVAILABLE {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__SENSOR_ARRAY__Status_FUNCTION_UNAVAILABLE", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__SENSOR_ARRAY__Status_NO_MEMORY {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__SENSOR_ARRAY__Status_NO_MEMORY", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__SWAP_CHANNELS__DefaultName {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__SWAP_CHANNELS__DefaultName", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__SWAP_CHANNELS__Desc {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__SWAP_CHANNELS__Desc", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__SWAP_CHANNELS__din__SWAP_Desc {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__SWAP_CHANNELS__din__SWAP_Desc", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__SWAP_CHANNELS__Name {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__SWAP_CHANNELS__Name", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__SWAP_CHANNELS__nin__X1__Desc {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__SWAP_CHANNELS__nin__X1__Desc", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__SWAP_CHANNELS__nin__X2__Desc {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__SWAP_CHANNELS__nin__X2__Desc", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__SWAP_CHANNELS__nin__X3__Desc {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__SWAP_CHANNELS__nin__X3__Desc", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__SWAP_CHANNELS__nin__X4__Desc {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__SWAP_CHANNELS__nin__X4__Desc", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__SWAP_CHANNELS__nin__X5__Desc {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__SWAP_CHANNELS__nin__X5__Desc", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__SWAP_CHANNELS__nin__X6__Desc {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__SWAP_CHANNELS__nin__X6__Desc", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__SWAP_CHANNELS__nin__X7__Desc {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__SWAP_CHANNELS__nin__X7__Desc", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__SWAP_CHANNELS__nin__X8__Desc {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__SWAP_CHANNELS__nin__X8__Desc", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__SWAP_CHANNELS__nout__Y1__Desc {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__SWAP_CHANNELS__nout__Y1__Desc", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__SWAP_CHANNELS__nout__Y2__Desc {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__SWAP_CHANNELS__nout__Y2__Desc", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__SWAP_CHANNELS__nout__Y3__Desc {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__SWAP_CHANNELS__nout__Y3__Desc", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__SWAP_CHANNELS__nout__Y4__Desc {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__SWAP_CHANNELS__nout__Y4__Desc", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__SWAP_CHANNELS__nout__Y5__Desc {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__SWAP_CHANNELS__nout__Y5__Desc", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__SWAP_CHANNELS__nout__Y6__Desc {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__SWAP_CHANNELS__nout__Y6__Desc", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__SWAP_CHANNELS__nout__Y7__Desc {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__SWAP_CHANNELS__nout__Y7__Desc", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__SWAP_CHANNELS__nout__Y8__Desc {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__SWAP_CHANNELS__nout__Y8__Desc", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__SWAP_CHANNELS__Status_FUNCTION_UNAVAILABLE {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__SWAP_CHANNELS__Status_FUNCTION_UNAVAILABLE", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__TOTZEIT__DefaultName {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__TOTZEIT__DefaultName", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__TOTZEIT__Desc {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__TOTZEIT__Desc", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__TOTZEIT__Name {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__TOTZEIT__Name", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__TOTZEIT__nin__TIME__Desc {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__TOTZEIT__nin__TIME__Desc", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__TOTZEIT__nin__X1__Desc {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__TOTZEIT__nin__X1__Desc", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__TOTZEIT__nout__PTR__Desc {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__TOTZEIT__nout__PTR__Desc", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__TOTZEIT__nout__Y__Desc {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__TOTZEIT__nout__Y__Desc", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__TOTZEIT__Status_FUNCTION_UNAVAILABLE {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__TOTZEIT__Status_FUNCTION_UNAVAILABLE", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__VALUE_CHANGE__DefaultName {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__VALUE_CHANGE__DefaultName", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__VALUE_CHANGE__Desc {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__VALUE_CHANGE__Desc", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__VALUE_CHANGE__din__CNT_RESET_Desc {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__VALUE_CHANGE__din__CNT_RESET_Desc", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__VALUE_CHANGE__din__ENABLE_Desc {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__VALUE_CHANGE__din__ENABLE_Desc", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__VALUE_CHANGE__dout__IMPULS_Desc {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__VALUE_CHANGE__dout__IMPULS_Desc", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__VALUE_CHANGE__dout__TOGGLE_Desc {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__VALUE_CHANGE__dout__TOGGLE_Desc", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__VALUE_CHANGE__Name {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__VALUE_CHANGE__Name", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__VALUE_CHANGE__nin__DECIMAL__Desc {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__VALUE_CHANGE__nin__DECIMAL__Desc", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__VALUE_CHANGE__nin__DELTA__Desc {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__VALUE_CHANGE__nin__DELTA__Desc", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__VALUE_CHANGE__nin__INTEGER__Desc {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__VALUE_CHANGE__nin__INTEGER__Desc", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__VALUE_CHANGE__nout__CHANGE_COUNT__Desc {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__VALUE_CHANGE__nout__CHANGE_COUNT__Desc", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__VALUE_CHANGE__nout__LAST_CHANGE_TIMECODE__Desc {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__VALUE_CHANGE__nout__LAST_CHANGE_TIMECODE__Desc", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__VALUE_CHANGE__Status_FUNCTION_UNAVAILABLE {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__VALUE_CHANGE__Status_FUNCTION_UNAVAILABLE", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__ZEIT_FILTER__DefaultName {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__ZEIT_FILTER__DefaultName", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__ZEIT_FILTER__Desc {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__ZEIT_FILTER__Desc", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__ZEIT_FILTER__din__RESET_Desc {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__ZEIT_FILTER__din__RESET_Desc", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__ZEIT_FILTER__Name {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__ZEIT_FILTER__Name", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__ZEIT_FILTER__nin__PARAM__Desc {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__ZEIT_FILTER__nin__PARAM__Desc", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__ZEIT_FILTER__nin__TIME__Desc {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__ZEIT_FILTER__nin__TIME__Desc", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__ZEIT_FILTER__nin__X__Desc {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__ZEIT_FILTER__nin__X__Desc", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__ZEIT_FILTER__nout__Y__Desc {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__ZEIT_FILTER__nout__Y__Desc", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__ZEIT_FILTER__Status_FUNCTION_UNAVAILABLE {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__ZEIT_FILTER__Status_FUNCTION_UNAVAILABLE", resourceCulture);
            }
        }
        
        public static string BF_automatisierung__ANTRIEB_MIT_ENDLAGEN__DefaultName {
            get {
                return ResourceManager.GetString("BF_automatisierung__ANTRIEB_MIT_ENDLAGEN__DefaultName", resourceCulture);
            }
        }
        
        public static string BF_automatisierung__ANTRIEB_MIT_ENDLAGEN__Desc {
            get {
                return ResourceManager.GetString("BF_automatisierung__ANTRIEB_MIT_ENDLAGEN__Desc", resourceCulture);
            }
        }
        
        public static string BF_automatisierung__ANTRIEB_MIT_ENDLAGEN__din__ENABLE_Desc {
            get {
                return ResourceManager.GetString("BF_automatisierung__ANTRIEB_MIT_ENDLAGEN__din__ENABLE_Desc", resourceCulture);
            }
        }
        
        public static string BF_automatisierung__ANTRIEB_MIT_ENDLAGEN__din__ERROR_QUIT_Desc {
            get {
                return ResourceManager.GetString("BF_automatisierung__ANTRIEB_MIT_ENDLAGEN__din__ERROR_QUIT_Desc", resourceCulture);
            }
        }
        
        public static string BF_automatisierung__ANTRIEB_MIT_ENDLAGEN__din__GO_LEFT_Desc {
            get {
                return ResourceManager.GetString("BF_automatisierung__ANTRIEB_MIT_ENDLAGEN__din__GO_LEFT_Desc", resourceCulture);
            }
        }
        
        public static string BF_automatisierung__ANTRIEB_MIT_ENDLAGEN__din__GO_RIGHT_Desc {
            get {
                return ResourceManager.GetString("BF_automatisierung__ANTRIEB_MIT_ENDLAGEN__din__GO_RIGHT_Desc", resourceCulture);
            }
        }
        
        public static string BF_automatisierung__ANTRIEB_MIT_ENDLAGEN__din__IS_LEFT_Desc {
            get {
                return ResourceManager.GetString("BF_automatisierung__ANTRIEB_MIT_ENDLAGEN__din__IS_LEFT_Desc", resourceCulture);
            }
        }
        
        public static string BF_automatisierung__ANTRIEB_MIT_ENDLAGEN__din__IS_RIGHT_Desc {
            get {
                return ResourceManager.GetString("BF_automatisierung__ANTRIEB_MIT_ENDLAGEN__din__IS_RIGHT_Desc", resourceCulture);
            }
        }
        
        public static string BF_automatisierung__ANTRIEB_MIT_ENDLAGEN__din__MOVE_Desc {
            get {
                return ResourceManager.GetString("BF_automatisierung__ANTRIEB_MIT_ENDLAGEN__din__MOVE_Desc", resourceCulture);
            }
        }
        
        public static string BF_automatisierung__ANTRIEB_MIT_ENDLAGEN__din__STOP_Desc {
            get {
                return ResourceManager.GetString("BF_automatisierung__ANTRIEB_MIT_ENDLAGEN__din__STOP_Desc", resourceCulture);
            }
        }
        
        public static string BF_automatisierung__ANTRIEB_MIT_ENDLAGEN__dout__ERROR_Desc {
            get {
                return ResourceManager.GetString("BF_automatisierung__ANTRIEB_MIT_ENDLAGEN__dout__ERROR_Desc", resourceCulture);
            }
        }
        
        public static string BF_automatisierung__ANTRIEB_MIT_ENDLAGEN__dout__MOVE_Desc {
            get {
                return ResourceManager.GetString("BF_automatisierung__ANTRIEB_MIT_ENDLAGEN__dout__MOVE_Desc", resourceCulture);
            }
        }
        
        public static string BF_automatisierung__ANTRIEB_MIT_ENDLAGEN__dout__MOVE_LEFT_Desc {
            get {
                return ResourceManager.GetString("BF_automatisierung__ANTRIEB_MIT_ENDLAGEN__dout__MOVE_LEFT_Desc", resourceCulture);
            }
        }
        
        public static string BF_automatisierung__ANTRIEB_MIT_ENDLAGEN__dout__MOVE_RIGHT_Desc {
            get {
                return ResourceManager.GetString("BF_automatisierung__ANTRIEB_MIT_ENDLAGEN__dout__MOVE_RIGHT_Desc", resourceCulture);
            }
        }
        
        public static string BF_automatisierung__ANTRIEB_MIT_ENDLAGEN__dout__POS_LEFT_Desc {
            get {
                return ResourceManager.GetString("BF_automatisierung__ANTRIEB_MIT_ENDLAGEN__dout__POS_LEFT_Desc", resourceCulture);
            }
        }
        
        public static string BF_automatisierung__ANTRIEB_MIT_ENDLAGEN__dout__POS_RIGHT__Desc {
            get {
                return ResourceManager.GetString("BF_automatisierung__ANTRIEB_MIT_ENDLAGEN__dout__POS_RIGHT__Desc", resourceCulture);
            }
        }
        
        public static string BF_automatisierung__ANTRIEB_MIT_ENDLAGEN__Name {
            get {
                return ResourceManager.GetString("BF_automatisierung__ANTRIEB_MIT_ENDLAGEN__Name", resourceCulture);
            }
        }
    }
}
