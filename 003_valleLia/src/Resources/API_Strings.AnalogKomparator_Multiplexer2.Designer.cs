namespace valleLia.Resources {
    public partial class API_Strings {
        
        public static string BF_analogwertverarbeitung__ANALOG_KOMPARATOR__dout__OUT_Desc {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__ANALOG_KOMPARATOR__dout__OUT_Desc", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__ANALOG_KOMPARATOR__Name {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__ANALOG_KOMPARATOR__Name", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__ANALOG_KOMPARATOR__nin__INTERVALL__Desc {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__ANALOG_KOMPARATOR__nin__INTERVALL__Desc", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__ANALOG_KOMPARATOR__nin__X1__Desc {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__ANALOG_KOMPARATOR__nin__X1__Desc", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__ANALOG_KOMPARATOR__nin__X2__Desc {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__ANALOG_KOMPARATOR__nin__X2__Desc", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__ANALOG_KOMPARATOR__nout__DIF__Desc {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__ANALOG_KOMPARATOR__nout__DIF__Desc", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__ANALOG_KOMPARATOR__Status_FUNCTION_UNAVAILABLE {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__ANALOG_KOMPARATOR__Status_FUNCTION_UNAVAILABLE", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__ANALOGWERTUEBERWACHUNG__DefaultName {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__ANALOGWERTUEBERWACHUNG__DefaultName", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__ANALOGWERTUEBERWACHUNG__Desc {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__ANALOGWERTUEBERWACHUNG__Desc", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__ANALOGWERTUEBERWACHUNG__din__SET_Desc {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__ANALOGWERTUEBERWACHUNG__din__SET_Desc", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__ANALOGWERTUEBERWACHUNG__dout__INTERVALL_Desc {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__ANALOGWERTUEBERWACHUNG__dout__INTERVALL_Desc", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__ANALOGWERTUEBERWACHUNG__dout__ISOVER_Desc {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__ANALOGWERTUEBERWACHUNG__dout__ISOVER_Desc", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__ANALOGWERTUEBERWACHUNG__dout__ISUNDER_Desc {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__ANALOGWERTUEBERWACHUNG__dout__ISUNDER_Desc", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__ANALOGWERTUEBERWACHUNG__Name {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__ANALOGWERTUEBERWACHUNG__Name", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__ANALOGWERTUEBERWACHUNG__nin__INTERVALL__Desc {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__ANALOGWERTUEBERWACHUNG__nin__INTERVALL__Desc", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__ANALOGWERTUEBERWACHUNG__nin__X__Desc {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__ANALOGWERTUEBERWACHUNG__nin__X__Desc", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__ANALOGWERTUEBERWACHUNG__nout__Y__Desc {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__ANALOGWERTUEBERWACHUNG__nout__Y__Desc", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__ANALOGWERTUEBERWACHUNG__Status_FUNCTION_UNAVAILABLE {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__ANALOGWERTUEBERWACHUNG__Status_FUNCTION_UNAVAILABLE", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__CHANGE_DETECTION__DefaultName {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__CHANGE_DETECTION__DefaultName", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__CHANGE_DETECTION__Desc {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__CHANGE_DETECTION__Desc", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__CHANGE_DETECTION__din__ENABLE_Desc {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__CHANGE_DETECTION__din__ENABLE_Desc", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__CHANGE_DETECTION__dout__CHANGE_DOWN_Desc {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__CHANGE_DETECTION__dout__CHANGE_DOWN_Desc", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__CHANGE_DETECTION__dout__CHANGE_UP_Desc {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__CHANGE_DETECTION__dout__CHANGE_UP_Desc", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__CHANGE_DETECTION__dout__IN_INTERVAL_Desc {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__CHANGE_DETECTION__dout__IN_INTERVAL_Desc", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__CHANGE_DETECTION__dout__IS_FALLING_SIGNAL_Desc {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__CHANGE_DETECTION__dout__IS_FALLING_SIGNAL_Desc", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__CHANGE_DETECTION__dout__IS_RISING_SIGNAL_Desc {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__CHANGE_DETECTION__dout__IS_RISING_SIGNAL_Desc", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__CHANGE_DETECTION__Name {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__CHANGE_DETECTION__Name", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__CHANGE_DETECTION__nin__CHANGE_MAX__Desc {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__CHANGE_DETECTION__nin__CHANGE_MAX__Desc", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__CHANGE_DETECTION__nin__CHANGE_MIN__Desc {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__CHANGE_DETECTION__nin__CHANGE_MIN__Desc", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__CHANGE_DETECTION__nin__MAX__Desc {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__CHANGE_DETECTION__nin__MAX__Desc", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__CHANGE_DETECTION__nin__MIN__Desc {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__CHANGE_DETECTION__nin__MIN__Desc", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__CHANGE_DETECTION__nin__TIME_RANGE__Desc {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__CHANGE_DETECTION__nin__TIME_RANGE__Desc", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__CHANGE_DETECTION__nin__X__Desc {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__CHANGE_DETECTION__nin__X__Desc", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__CHANGE_DETECTION__nout__RAMP__Desc {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__CHANGE_DETECTION__nout__RAMP__Desc", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__CHANGE_DETECTION__nout__XMEAN__Desc {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__CHANGE_DETECTION__nout__XMEAN__Desc", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__CHANGE_DETECTION__Status_FUNCTION_UNAVAILABLE {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__CHANGE_DETECTION__Status_FUNCTION_UNAVAILABLE", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__CHANGE_DETECTION__Status_NO_MEMORY {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__CHANGE_DETECTION__Status_NO_MEMORY", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__EINFRIEREN__DefaultName {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__EINFRIEREN__DefaultName", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__EINFRIEREN__Desc {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__EINFRIEREN__Desc", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__EINFRIEREN__din__SET_Desc {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__EINFRIEREN__din__SET_Desc", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__EINFRIEREN__Name {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__EINFRIEREN__Name", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__EINFRIEREN__nin__X__Desc {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__EINFRIEREN__nin__X__Desc", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__EINFRIEREN__nout__PRE_Y__Desc {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__EINFRIEREN__nout__PRE_Y__Desc", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__EINFRIEREN__nout__Y__Desc {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__EINFRIEREN__nout__Y__Desc", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__EINFRIEREN__Status_FUNCTION_UNAVAILABLE {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__EINFRIEREN__Status_FUNCTION_UNAVAILABLE", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__FILTER__DefaultName {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__FILTER__DefaultName", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__FILTER__Desc {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__FILTER__Desc", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__FILTER__Name {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__FILTER__Name", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__FILTER__nin__PARAM__Desc {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__FILTER__nin__PARAM__Desc", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__FILTER__nin__X__Desc {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__FILTER__nin__X__Desc", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__FILTER__nout__Y__Desc {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__FILTER__nout__Y__Desc", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__FILTER__Status_FUNCTION_UNAVAILABLE {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__FILTER__Status_FUNCTION_UNAVAILABLE", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__HISTORY__DefaultName {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__HISTORY__DefaultName", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__HISTORY__Desc {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__HISTORY__Desc", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__HISTORY__din__ENABLE_Desc {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__HISTORY__din__ENABLE_Desc", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__HISTORY__Name {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__HISTORY__Name", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__HISTORY__nin__SEL__Desc {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__HISTORY__nin__SEL__Desc", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__HISTORY__nin__TIME__Desc {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__HISTORY__nin__TIME__Desc", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__HISTORY__nin__X1__Desc {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__HISTORY__nin__X1__Desc", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__HISTORY__nout__PTR__Desc {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__HISTORY__nout__PTR__Desc", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__HISTORY__nout__Y__Desc {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__HISTORY__nout__Y__Desc", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__HISTORY__Status_FUNCTION_UNAVAILABLE {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__HISTORY__Status_FUNCTION_UNAVAILABLE", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__MESSUNG__DefaultName {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__MESSUNG__DefaultName", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__MESSUNG__Desc {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__MESSUNG__Desc", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__MESSUNG__din__SET_Desc {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__MESSUNG__din__SET_Desc", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__MESSUNG__Name {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__MESSUNG__Name", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__MESSUNG__nin__X__Desc {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__MESSUNG__nin__X__Desc", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__MESSUNG__nout__Y__Desc {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__MESSUNG__nout__Y__Desc", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__MESSUNG__Status_FUNCTION_UNAVAILABLE {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__MESSUNG__Status_FUNCTION_UNAVAILABLE", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__MINMAXINTIME__DefaultName {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__MINMAXINTIME__DefaultName", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__MINMAXINTIME__Desc {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__MINMAXINTIME__Desc", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__MINMAXINTIME__din__ENABLE_Desc {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__MINMAXINTIME__din__ENABLE_Desc", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__MINMAXINTIME__dout__OVER_IMPULS_Desc {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__MINMAXINTIME__dout__OVER_IMPULS_Desc", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__MINMAXINTIME__dout__OVER_MAX_DELTA_Desc {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__MINMAXINTIME__dout__OVER_MAX_DELTA_Desc", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__MINMAXINTIME__dout__UNDER_IMPULS_Desc {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__MINMAXINTIME__dout__UNDER_IMPULS_Desc", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__MINMAXINTIME__Name {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__MINMAXINTIME__Name", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__MINMAXINTIME__nin__IMPULS_LEN__Desc {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__MINMAXINTIME__nin__IMPULS_LEN__Desc", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__MINMAXINTIME__nin__MAX_DELTA__Desc {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__MINMAXINTIME__nin__MAX_DELTA__Desc", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__MINMAXINTIME__nin__TIME__Desc {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__MINMAXINTIME__nin__TIME__Desc", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__MINMAXINTIME__nin__X__Desc {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__MINMAXINTIME__nin__X__Desc", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__MINMAXINTIME__nout__DELTA__Desc {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__MINMAXINTIME__nout__DELTA__Desc", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__MINMAXINTIME__nout__INTERVAL_TIME__Desc {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__MINMAXINTIME__nout__INTERVAL_TIME__Desc", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__MINMAXINTIME__nout__MAX__Desc {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__MINMAXINTIME__nout__MAX__Desc", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__MINMAXINTIME__nout__MEAN__Desc {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__MINMAXINTIME__nout__MEAN__Desc", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__MINMAXINTIME__nout__MIN__Desc {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__MINMAXINTIME__nout__MIN__Desc", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__MINMAXINTIME__Status_FUNCTION_UNAVAILABLE {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__MINMAXINTIME__Status_FUNCTION_UNAVAILABLE", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__MINMAXINTIME2__DefaultName {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__MINMAXINTIME2__DefaultName", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__MINMAXINTIME2__Desc {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__MINMAXINTIME2__Desc", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__MINMAXINTIME2__din__ENABLE_Desc {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__MINMAXINTIME2__din__ENABLE_Desc", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__MINMAXINTIME2__dout__OVER_IMPULS_Desc {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__MINMAXINTIME2__dout__OVER_IMPULS_Desc", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__MINMAXINTIME2__dout__OVER_MAX_DELTA_Desc {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__MINMAXINTIME2__dout__OVER_MAX_DELTA_Desc", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__MINMAXINTIME2__dout__OVER_THR_IMPULS_Desc {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__MINMAXINTIME2__dout__OVER_THR_IMPULS_Desc", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__MINMAXINTIME2__dout__OVER_THRESHOLD__Desc {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__MINMAXINTIME2__dout__OVER_THRESHOLD__Desc", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__MINMAXINTIME2__dout__UNDER_IMPULS_Desc {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__MINMAXINTIME2__dout__UNDER_IMPULS_Desc", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__MINMAXINTIME2__dout__UNDER_THR_IMPULS_Desc {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__MINMAXINTIME2__dout__UNDER_THR_IMPULS_Desc", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__MINMAXINTIME2__Name {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__MINMAXINTIME2__Name", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__MINMAXINTIME2__nin__IMPULS_LEN__Desc {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__MINMAXINTIME2__nin__IMPULS_LEN__Desc", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__MINMAXINTIME2__nin__MAX_DELTA__Desc {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__MINMAXINTIME2__nin__MAX_DELTA__Desc", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__MINMAXINTIME2__nin__MEAN_FILTER_WIDTH__Desc {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__MINMAXINTIME2__nin__MEAN_FILTER_WIDTH__Desc", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__MINMAXINTIME2__nin__THRESHOLD__Desc {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__MINMAXINTIME2__nin__THRESHOLD__Desc", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__MINMAXINTIME2__nin__TIME__Desc {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__MINMAXINTIME2__nin__TIME__Desc", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__MINMAXINTIME2__nin__X__Desc {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__MINMAXINTIME2__nin__X__Desc", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__MINMAXINTIME2__nout__DELTA__Desc {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__MINMAXINTIME2__nout__DELTA__Desc", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__MINMAXINTIME2__nout__INTERVAL_TIME__Desc {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__MINMAXINTIME2__nout__INTERVAL_TIME__Desc", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__MINMAXINTIME2__nout__MAX__Desc {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__MINMAXINTIME2__nout__MAX__Desc", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__MINMAXINTIME2__nout__MEAN__Desc {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__MINMAXINTIME2__nout__MEAN__Desc", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__MINMAXINTIME2__nout__MIN__Desc {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__MINMAXINTIME2__nout__MIN__Desc", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__MINMAXINTIME2__param__USE_VALUE__Desc {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__MINMAXINTIME2__param__USE_VALUE__Desc", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__MINMAXINTIME2__param__USE_VALUE__option__MAXIMUM__Desc {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__MINMAXINTIME2__param__USE_VALUE__option__MAXIMUM__Desc", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__MINMAXINTIME2__param__USE_VALUE__option__MEAN_VALUE__Desc {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__MINMAXINTIME2__param__USE_VALUE__option__MEAN_VALUE__Desc", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__MINMAXINTIME2__param__USE_VALUE__option__MINIMUM__Desc {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__MINMAXINTIME2__param__USE_VALUE__option__MINIMUM__Desc", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__MINMAXINTIME2__Status_FUNCTION_UNAVAILABLE {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__MINMAXINTIME2__Status_FUNCTION_UNAVAILABLE", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__MULTIPLEXER2__DefaultName {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__MULTIPLEXER2__DefaultName", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__MULTIPLEXER2__Desc {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__MULTIPLEXER2__Desc", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__MULTIPLEXER2__din__AUSWAHL_Desc {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__MULTIPLEXER2__din__AUSWAHL_Desc", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__MULTIPLEXER2__Name {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__MULTIPLEXER2__Name", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__MULTIPLEXER2__nin__IN1__Desc {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__MULTIPLEXER2__nin__IN1__Desc", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__MULTIPLEXER2__nin__IN2__Desc {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__MULTIPLEXER2__nin__IN2__Desc", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__MULTIPLEXER2__nout__OUT__Desc {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__MULTIPLEXER2__nout__OUT__Desc", resourceCulture);
            }
        }
    }
}
