namespace valleLia.Resources {
    public partial class API_Strings {
        
        public static string BF_zeit_takt_und_alarm__TIMER__dout__ISOVER_Desc {
            get {
                return ResourceManager.GetString("BF_zeit_takt_und_alarm__TIMER__dout__ISOVER_Desc", resourceCulture);
            }
        }
        
        public static string BF_zeit_takt_und_alarm__TIMER__Name {
            get {
                return ResourceManager.GetString("BF_zeit_takt_und_alarm__TIMER__Name", resourceCulture);
            }
        }
        
        public static string BF_zeit_takt_und_alarm__TIMER__nin__COMP__Desc {
            get {
                return ResourceManager.GetString("BF_zeit_takt_und_alarm__TIMER__nin__COMP__Desc", resourceCulture);
            }
        }
        
        public static string BF_zeit_takt_und_alarm__TIMER__nin__INTERVAL__Desc {
            get {
                return ResourceManager.GetString("BF_zeit_takt_und_alarm__TIMER__nin__INTERVAL__Desc", resourceCulture);
            }
        }
        
        public static string BF_zeit_takt_und_alarm__TIMER__nin__MAX__Desc {
            get {
                return ResourceManager.GetString("BF_zeit_takt_und_alarm__TIMER__nin__MAX__Desc", resourceCulture);
            }
        }
        
        public static string BF_zeit_takt_und_alarm__TIMER__nout__CNT__Desc {
            get {
                return ResourceManager.GetString("BF_zeit_takt_und_alarm__TIMER__nout__CNT__Desc", resourceCulture);
            }
        }
        
        public static string BF_zeit_takt_und_alarm__TIMER__nout__RESTTIME__Desc {
            get {
                return ResourceManager.GetString("BF_zeit_takt_und_alarm__TIMER__nout__RESTTIME__Desc", resourceCulture);
            }
        }
        
        public static string BF_zeit_takt_und_alarm__TIMER__param__AUTO_REPEAT__Desc {
            get {
                return ResourceManager.GetString("BF_zeit_takt_und_alarm__TIMER__param__AUTO_REPEAT__Desc", resourceCulture);
            }
        }
        
        public static string BF_zeit_takt_und_alarm__TIMER__param__BACKWARD___Desc {
            get {
                return ResourceManager.GetString("BF_zeit_takt_und_alarm__TIMER__param__BACKWARD___Desc", resourceCulture);
            }
        }
        
        public static string BF_zeit_takt_und_alarm__TIMER__param__RESET_BY_EN__Desc {
            get {
                return ResourceManager.GetString("BF_zeit_takt_und_alarm__TIMER__param__RESET_BY_EN__Desc", resourceCulture);
            }
        }
        
        public static string BF_zeit_takt_und_alarm__TIMER__Status_FUNCTION_UNAVAILABLE {
            get {
                return ResourceManager.GetString("BF_zeit_takt_und_alarm__TIMER__Status_FUNCTION_UNAVAILABLE", resourceCulture);
            }
        }
        
        public static string BF_zeit_takt_und_alarm__TIMER_INFO__DefaultName {
            get {
                return ResourceManager.GetString("BF_zeit_takt_und_alarm__TIMER_INFO__DefaultName", resourceCulture);
            }
        }
        
        public static string BF_zeit_takt_und_alarm__TIMER_INFO__Desc {
            get {
                return ResourceManager.GetString("BF_zeit_takt_und_alarm__TIMER_INFO__Desc", resourceCulture);
            }
        }
        
        public static string BF_zeit_takt_und_alarm__TIMER_INFO__din__ENABLE_Desc {
            get {
                return ResourceManager.GetString("BF_zeit_takt_und_alarm__TIMER_INFO__din__ENABLE_Desc", resourceCulture);
            }
        }
        
        public static string BF_zeit_takt_und_alarm__TIMER_INFO__dout__ISDAYLIGHTSAVINGTIME_Desc {
            get {
                return ResourceManager.GetString("BF_zeit_takt_und_alarm__TIMER_INFO__dout__ISDAYLIGHTSAVINGTIME_Desc", resourceCulture);
            }
        }
        
        public static string BF_zeit_takt_und_alarm__TIMER_INFO__dout__ISLEAPYEAR_Desc {
            get {
                return ResourceManager.GetString("BF_zeit_takt_und_alarm__TIMER_INFO__dout__ISLEAPYEAR_Desc", resourceCulture);
            }
        }
        
        public static string BF_zeit_takt_und_alarm__TIMER_INFO__Name {
            get {
                return ResourceManager.GetString("BF_zeit_takt_und_alarm__TIMER_INFO__Name", resourceCulture);
            }
        }
        
        public static string BF_zeit_takt_und_alarm__TIMER_INFO__nout__SECONDSOFDAY__Desc {
            get {
                return ResourceManager.GetString("BF_zeit_takt_und_alarm__TIMER_INFO__nout__SECONDSOFDAY__Desc", resourceCulture);
            }
        }
        
        public static string BF_zeit_takt_und_alarm__TIMER_INFO__nout__SECONDSOFMONTH__Desc {
            get {
                return ResourceManager.GetString("BF_zeit_takt_und_alarm__TIMER_INFO__nout__SECONDSOFMONTH__Desc", resourceCulture);
            }
        }
        
        public static string BF_zeit_takt_und_alarm__TIMER_INFO__nout__SECONDSOFSUNRISE__Desc {
            get {
                return ResourceManager.GetString("BF_zeit_takt_und_alarm__TIMER_INFO__nout__SECONDSOFSUNRISE__Desc", resourceCulture);
            }
        }
        
        public static string BF_zeit_takt_und_alarm__TIMER_INFO__nout__SECONDSOFSUNSET__Desc {
            get {
                return ResourceManager.GetString("BF_zeit_takt_und_alarm__TIMER_INFO__nout__SECONDSOFSUNSET__Desc", resourceCulture);
            }
        }
        
        public static string BF_zeit_takt_und_alarm__TIMER_INFO__nout__SECONDSOFWEEK__Desc {
            get {
                return ResourceManager.GetString("BF_zeit_takt_und_alarm__TIMER_INFO__nout__SECONDSOFWEEK__Desc", resourceCulture);
            }
        }
        
        public static string BF_zeit_takt_und_alarm__TIMER_INFO__nout__SECONDSOFYEAR__Desc {
            get {
                return ResourceManager.GetString("BF_zeit_takt_und_alarm__TIMER_INFO__nout__SECONDSOFYEAR__Desc", resourceCulture);
            }
        }
        
        public static string BF_zeit_takt_und_alarm__TIMER_INFO__Status_FUNCTION_UNAVAILABLE {
            get {
                return ResourceManager.GetString("BF_zeit_takt_und_alarm__TIMER_INFO__Status_FUNCTION_UNAVAILABLE", resourceCulture);
            }
        }
        
        public static string BF_zeit_takt_und_alarm__UHRZEIT__DefaultName {
            get {
                return ResourceManager.GetString("BF_zeit_takt_und_alarm__UHRZEIT__DefaultName", resourceCulture);
            }
        }
        
        public static string BF_zeit_takt_und_alarm__UHRZEIT__Desc {
            get {
                return ResourceManager.GetString("BF_zeit_takt_und_alarm__UHRZEIT__Desc", resourceCulture);
            }
        }
        
        public static string BF_zeit_takt_und_alarm__UHRZEIT__Name {
            get {
                return ResourceManager.GetString("BF_zeit_takt_und_alarm__UHRZEIT__Name", resourceCulture);
            }
        }
        
        public static string BF_zeit_takt_und_alarm__UHRZEIT__nout__TIME__Desc {
            get {
                return ResourceManager.GetString("BF_zeit_takt_und_alarm__UHRZEIT__nout__TIME__Desc", resourceCulture);
            }
        }
        
        public static string BF_zeit_takt_und_alarm__UHRZEIT__param__AUSGABE__Desc {
            get {
                return ResourceManager.GetString("BF_zeit_takt_und_alarm__UHRZEIT__param__AUSGABE__Desc", resourceCulture);
            }
        }
        
        public static string BF_zeit_takt_und_alarm__UHRZEIT__param__AUSGABE__option__JAHR__Desc {
            get {
                return ResourceManager.GetString("BF_zeit_takt_und_alarm__UHRZEIT__param__AUSGABE__option__JAHR__Desc", resourceCulture);
            }
        }
        
        public static string BF_zeit_takt_und_alarm__UHRZEIT__param__AUSGABE__option__MILLISEKUNDEN__Desc {
            get {
                return ResourceManager.GetString("BF_zeit_takt_und_alarm__UHRZEIT__param__AUSGABE__option__MILLISEKUNDEN__Desc", resourceCulture);
            }
        }
        
        public static string BF_zeit_takt_und_alarm__UHRZEIT__param__AUSGABE__option__MINUTE__Desc {
            get {
                return ResourceManager.GetString("BF_zeit_takt_und_alarm__UHRZEIT__param__AUSGABE__option__MINUTE__Desc", resourceCulture);
            }
        }
        
        public static string BF_zeit_takt_und_alarm__UHRZEIT__param__AUSGABE__option__MONAT__Desc {
            get {
                return ResourceManager.GetString("BF_zeit_takt_und_alarm__UHRZEIT__param__AUSGABE__option__MONAT__Desc", resourceCulture);
            }
        }
        
        public static string BF_zeit_takt_und_alarm__UHRZEIT__param__AUSGABE__option__SEKUNDE__Desc {
            get {
                return ResourceManager.GetString("BF_zeit_takt_und_alarm__UHRZEIT__param__AUSGABE__option__SEKUNDE__Desc", resourceCulture);
            }
        }
        
        public static string BF_zeit_takt_und_alarm__UHRZEIT__param__AUSGABE__option__SEKUNDEN_DER_WOCHE__Desc {
            get {
                return ResourceManager.GetString("BF_zeit_takt_und_alarm__UHRZEIT__param__AUSGABE__option__SEKUNDEN_DER_WOCHE__Desc", resourceCulture);
            }
        }
        
        public static string BF_zeit_takt_und_alarm__UHRZEIT__param__AUSGABE__option__SEKUNDEN_DES_MONATS__Desc {
            get {
                return ResourceManager.GetString("BF_zeit_takt_und_alarm__UHRZEIT__param__AUSGABE__option__SEKUNDEN_DES_MONATS__Desc", resourceCulture);
            }
        }
        
        public static string BF_zeit_takt_und_alarm__UHRZEIT__param__AUSGABE__option__STUNDE__Desc {
            get {
                return ResourceManager.GetString("BF_zeit_takt_und_alarm__UHRZEIT__param__AUSGABE__option__STUNDE__Desc", resourceCulture);
            }
        }
        
        public static string BF_zeit_takt_und_alarm__UHRZEIT__param__AUSGABE__option__TAG__Desc {
            get {
                return ResourceManager.GetString("BF_zeit_takt_und_alarm__UHRZEIT__param__AUSGABE__option__TAG__Desc", resourceCulture);
            }
        }
        
        public static string BF_zeit_takt_und_alarm__UHRZEIT__param__AUSGABE__option__WOCHENTAG__Desc {
            get {
                return ResourceManager.GetString("BF_zeit_takt_und_alarm__UHRZEIT__param__AUSGABE__option__WOCHENTAG__Desc", resourceCulture);
            }
        }
        
        public static string BF_zeit_takt_und_alarm__UHRZEIT__param__AUSGABE__option__ZEITCODE__Desc {
            get {
                return ResourceManager.GetString("BF_zeit_takt_und_alarm__UHRZEIT__param__AUSGABE__option__ZEITCODE__Desc", resourceCulture);
            }
        }
        
        public static string BF_zeit_takt_und_alarm__UHRZEIT__Status_FUNCTION_UNAVAILABLE {
            get {
                return ResourceManager.GetString("BF_zeit_takt_und_alarm__UHRZEIT__Status_FUNCTION_UNAVAILABLE", resourceCulture);
            }
        }
        
        public static string BF_zeit_takt_und_alarm__UTC_TIME__DefaultName {
            get {
                return ResourceManager.GetString("BF_zeit_takt_und_alarm__UTC_TIME__DefaultName", resourceCulture);
            }
        }
        
        public static string BF_zeit_takt_und_alarm__UTC_TIME__Desc {
            get {
                return ResourceManager.GetString("BF_zeit_takt_und_alarm__UTC_TIME__Desc", resourceCulture);
            }
        }
        
        public static string BF_zeit_takt_und_alarm__UTC_TIME__din__SET_TIME_Desc {
            get {
                return ResourceManager.GetString("BF_zeit_takt_und_alarm__UTC_TIME__din__SET_TIME_Desc", resourceCulture);
            }
        }
        
        public static string BF_zeit_takt_und_alarm__UTC_TIME__Name {
            get {
                return ResourceManager.GetString("BF_zeit_takt_und_alarm__UTC_TIME__Name", resourceCulture);
            }
        }
        
        public static string BF_zeit_takt_und_alarm__UTC_TIME__nin__TIMECODE_SET__Desc {
            get {
                return ResourceManager.GetString("BF_zeit_takt_und_alarm__UTC_TIME__nin__TIMECODE_SET__Desc", resourceCulture);
            }
        }
        
        public static string BF_zeit_takt_und_alarm__UTC_TIME__nout__TIMECODE__Desc {
            get {
                return ResourceManager.GetString("BF_zeit_takt_und_alarm__UTC_TIME__nout__TIMECODE__Desc", resourceCulture);
            }
        }
        
        public static string BF_zeit_takt_und_alarm__UTC_TIME__Status_FUNCTION_UNAVAILABLE {
            get {
                return ResourceManager.GetString("BF_zeit_takt_und_alarm__UTC_TIME__Status_FUNCTION_UNAVAILABLE", resourceCulture);
            }
        }
        
        public static string BF_zeit_takt_und_alarm__WEEKLY_TIMER__DefaultName {
            get {
                return ResourceManager.GetString("BF_zeit_takt_und_alarm__WEEKLY_TIMER__DefaultName", resourceCulture);
            }
        }
        
        public static string BF_zeit_takt_und_alarm__WEEKLY_TIMER__Desc {
            get {
                return ResourceManager.GetString("BF_zeit_takt_und_alarm__WEEKLY_TIMER__Desc", resourceCulture);
            }
        }
        
        public static string BF_zeit_takt_und_alarm__WEEKLY_TIMER__din__ENABLE_Desc {
            get {
                return ResourceManager.GetString("BF_zeit_takt_und_alarm__WEEKLY_TIMER__din__ENABLE_Desc", resourceCulture);
            }
        }
        
        public static string BF_zeit_takt_und_alarm__WEEKLY_TIMER__din__FORCE_OFF_Desc {
            get {
                return ResourceManager.GetString("BF_zeit_takt_und_alarm__WEEKLY_TIMER__din__FORCE_OFF_Desc", resourceCulture);
            }
        }
        
        public static string BF_zeit_takt_und_alarm__WEEKLY_TIMER__din__FORCE_ON_Desc {
            get {
                return ResourceManager.GetString("BF_zeit_takt_und_alarm__WEEKLY_TIMER__din__FORCE_ON_Desc", resourceCulture);
            }
        }
        
        public static string BF_zeit_takt_und_alarm__WEEKLY_TIMER__dout__ISFORCE_Desc {
            get {
                return ResourceManager.GetString("BF_zeit_takt_und_alarm__WEEKLY_TIMER__dout__ISFORCE_Desc", resourceCulture);
            }
        }
        
        public static string BF_zeit_takt_und_alarm__WEEKLY_TIMER__dout__ISON_Desc {
            get {
                return ResourceManager.GetString("BF_zeit_takt_und_alarm__WEEKLY_TIMER__dout__ISON_Desc", resourceCulture);
            }
        }
        
        public static string BF_zeit_takt_und_alarm__WEEKLY_TIMER__dout__ISONT1_Desc {
            get {
                return ResourceManager.GetString("BF_zeit_takt_und_alarm__WEEKLY_TIMER__dout__ISONT1_Desc", resourceCulture);
            }
        }
        
        public static string BF_zeit_takt_und_alarm__WEEKLY_TIMER__dout__ISONT2_Desc {
            get {
                return ResourceManager.GetString("BF_zeit_takt_und_alarm__WEEKLY_TIMER__dout__ISONT2_Desc", resourceCulture);
            }
        }
        
        public static string BF_zeit_takt_und_alarm__WEEKLY_TIMER__dout__ISVALID_Desc {
            get {
                return ResourceManager.GetString("BF_zeit_takt_und_alarm__WEEKLY_TIMER__dout__ISVALID_Desc", resourceCulture);
            }
        }
        
        public static string BF_zeit_takt_und_alarm__WEEKLY_TIMER__Name {
            get {
                return ResourceManager.GetString("BF_zeit_takt_und_alarm__WEEKLY_TIMER__Name", resourceCulture);
            }
        }
        
        public static string BF_zeit_takt_und_alarm__WEEKLY_TIMER__nin__OFF_T1__Desc {
            get {
                return ResourceManager.GetString("BF_zeit_takt_und_alarm__WEEKLY_TIMER__nin__OFF_T1__Desc", resourceCulture);
            }
        }
        
        public static string BF_zeit_takt_und_alarm__WEEKLY_TIMER__nin__OFF_T2__Desc {
            get {
                return ResourceManager.GetString("BF_zeit_takt_und_alarm__WEEKLY_TIMER__nin__OFF_T2__Desc", resourceCulture);
            }
        }
        
        public static string BF_zeit_takt_und_alarm__WEEKLY_TIMER__nin__ON_T1__Desc {
            get {
                return ResourceManager.GetString("BF_zeit_takt_und_alarm__WEEKLY_TIMER__nin__ON_T1__Desc", resourceCulture);
            }
        }
        
        public static string BF_zeit_takt_und_alarm__WEEKLY_TIMER__nin__ON_T2__Desc {
            get {
                return ResourceManager.GetString("BF_zeit_takt_und_alarm__WEEKLY_TIMER__nin__ON_T2__Desc", resourceCulture);
            }
        }
        
        public static string BF_zeit_takt_und_alarm__WEEKLY_TIMER__Status_FUNCTION_UNAVAILABLE {
            get {
                return ResourceManager.GetString("BF_zeit_takt_und_alarm__WEEKLY_TIMER__Status_FUNCTION_UNAVAILABLE", resourceCulture);
            }
        }
        
        public static string BF_zeit_takt_und_alarm__YEARLYTIMER__DefaultName {
            get {
                return ResourceManager.GetString("BF_zeit_takt_und_alarm__YEARLYTIMER__DefaultName", resourceCulture);
            }
        }
        
        public static string BF_zeit_takt_und_alarm__YEARLYTIMER__Desc {
            get {
                return ResourceManager.GetString("BF_zeit_takt_und_alarm__YEARLYTIMER__Desc", resourceCulture);
            }
        }
        
        public static string BF_zeit_takt_und_alarm__YEARLYTIMER__din__ENABLE_Desc {
            get {
                return ResourceManager.GetString("BF_zeit_takt_und_alarm__YEARLYTIMER__din__ENABLE_Desc", resourceCulture);
            }
        }
        
        public static string BF_zeit_takt_und_alarm__YEARLYTIMER__din__FORCE_OFF_Desc {
            get {
                return ResourceManager.GetString("BF_zeit_takt_und_alarm__YEARLYTIMER__din__FORCE_OFF_Desc", resourceCulture);
            }
        }
        
        public static string BF_zeit_takt_und_alarm__YEARLYTIMER__din__FORCE_ON_Desc {
            get {
                return ResourceManager.GetString("BF_zeit_takt_und_alarm__YEARLYTIMER__din__FORCE_ON_Desc", resourceCulture);
            }
        }
        
        public static string BF_zeit_takt_und_alarm__YEARLYTIMER__dout__ISFORCE_Desc {
            get {
                return ResourceManager.GetString("BF_zeit_takt_und_alarm__YEARLYTIMER__dout__ISFORCE_Desc", resourceCulture);
            }
        }
        
        public static string BF_zeit_takt_und_alarm__YEARLYTIMER__dout__ISON_Desc {
            get {
                return ResourceManager.GetString("BF_zeit_takt_und_alarm__YEARLYTIMER__dout__ISON_Desc", resourceCulture);
            }
        }
        
        public static string BF_zeit_takt_und_alarm__YEARLYTIMER__dout__ISONT1_Desc {
            get {
                return ResourceManager.GetString("BF_zeit_takt_und_alarm__YEARLYTIMER__dout__ISONT1_Desc", resourceCulture);
            }
        }
        
        public static string BF_zeit_takt_und_alarm__YEARLYTIMER__dout__ISONT2_Desc {
            get {
                return ResourceManager.GetString("BF_zeit_takt_und_alarm__YEARLYTIMER__dout__ISONT2_Desc", resourceCulture);
            }
        }
        
        public static string BF_zeit_takt_und_alarm__YEARLYTIMER__dout__ISVALID_Desc {
            get {
                return ResourceManager.GetString("BF_zeit_takt_und_alarm__YEARLYTIMER__dout__ISVALID_Desc", resourceCulture);
            }
        }
        
        public static string BF_zeit_takt_und_alarm__YEARLYTIMER__Name {
            get {
                return ResourceManager.GetString("BF_zeit_takt_und_alarm__YEARLYTIMER__Name", resourceCulture);
            }
        }
        
        public static string BF_zeit_takt_und_alarm__YEARLYTIMER__nin__OFF_T1__Desc {
            get {
                return ResourceManager.GetString("BF_zeit_takt_und_alarm__YEARLYTIMER__nin__OFF_T1__Desc", resourceCulture);
            }
        }
        
        public static string BF_zeit_takt_und_alarm__YEARLYTIMER__nin__OFF_T2__Desc {
            get {
                return ResourceManager.GetString("BF_zeit_takt_und_alarm__YEARLYTIMER__nin__OFF_T2__Desc", resourceCulture);
            }
        }
        
        public static string BF_zeit_takt_und_alarm__YEARLYTIMER__nin__ON_T1__Desc {
            get {
                return ResourceManager.GetString("BF_zeit_takt_und_alarm__YEARLYTIMER__nin__ON_T1__Desc", resourceCulture);
            }
        }
        
        public static string BF_zeit_takt_und_alarm__YEARLYTIMER__nin__ON_T2__Desc {
            get {
                return ResourceManager.GetString("BF_zeit_takt_und_alarm__YEARLYTIMER__nin__ON_T2__Desc", resourceCulture);
            }
        }
        
        public static string BF_zeit_takt_und_alarm__YEARLYTIMER__Status_FUNCTION_UNAVAILABLE {
            get {
                return ResourceManager.GetString("BF_zeit_takt_und_alarm__YEARLYTIMER__Status_FUNCTION_UNAVAILABLE", resourceCulture);
            }
        }
        
        public static string BF_zeit_takt_und_alarm__ZAEHLER__DefaultName {
            get {
                return ResourceManager.GetString("BF_zeit_takt_und_alarm__ZAEHLER__DefaultName", resourceCulture);
            }
        }
        
        public static string BF_zeit_takt_und_alarm__ZAEHLER__Desc {
            get {
                return ResourceManager.GetString("BF_zeit_takt_und_alarm__ZAEHLER__Desc", resourceCulture);
            }
        }
        
        public static string BF_zeit_takt_und_alarm__ZAEHLER__din__RESET_Desc {
            get {
                return ResourceManager.GetString("BF_zeit_takt_und_alarm__ZAEHLER__din__RESET_Desc", resourceCulture);
            }
        }
        
        public static string BF_zeit_takt_und_alarm__ZAEHLER__din__SET_Desc {
            get {
                return ResourceManager.GetString("BF_zeit_takt_und_alarm__ZAEHLER__din__SET_Desc", resourceCulture);
            }
        }
        
        public static string BF_zeit_takt_und_alarm__ZAEHLER__Name {
            get {
                return ResourceManager.GetString("BF_zeit_takt_und_alarm__ZAEHLER__Name", resourceCulture);
            }
        }
        
        public static string BF_zeit_takt_und_alarm__ZAEHLER__nout__CNT__Desc {
            get {
                return ResourceManager.GetString("BF_zeit_takt_und_alarm__ZAEHLER__nout__CNT__Desc", resourceCulture);
            }
        }
        
        public static string BF_zeit_takt_und_alarm__ZAEHLER__nout__PRE_CNT_1__Desc {
            get {
                return ResourceManager.GetString("BF_zeit_takt_und_alarm__ZAEHLER__nout__PRE_CNT_1__Desc", resourceCulture);
            }
        }
        
        public static string BF_zeit_takt_und_alarm__ZAEHLER__nout__PRE_CNT_2__Desc {
            get {
                return ResourceManager.GetString("BF_zeit_takt_und_alarm__ZAEHLER__nout__PRE_CNT_2__Desc", resourceCulture);
            }
        }
        
        public static string BF_zeit_takt_und_alarm__ZAEHLER__nout__PRE_CNT_3__Desc {
            get {
                return ResourceManager.GetString("BF_zeit_takt_und_alarm__ZAEHLER__nout__PRE_CNT_3__Desc", resourceCulture);
            }
        }
        
        public static string BF_zeit_takt_und_alarm__ZAEHLER__nout__PRE_CNT_4__Desc {
            get {
                return ResourceManager.GetString("BF_zeit_takt_und_alarm__ZAEHLER__nout__PRE_CNT_4__Desc", resourceCulture);
            }
        }
        
        public static string BF_zeit_takt_und_alarm__ZAEHLER__Status_FUNCTION_UNAVAILABLE {
            get {
                return ResourceManager.GetString("BF_zeit_takt_und_alarm__ZAEHLER__Status_FUNCTION_UNAVAILABLE", resourceCulture);
            }
        }
        
        public static string BF_zeit_takt_und_alarm__ZEITSCHALTUHR_2__DefaultName {
            get {
                return ResourceManager.GetString("BF_zeit_takt_und_alarm__ZEITSCHALTUHR_2__DefaultName", resourceCulture);
            }
        }
        
        public static string BF_zeit_takt_und_alarm__ZEITSCHALTUHR_2__Desc {
            get {
                return ResourceManager.GetString("BF_zeit_takt_und_alarm__ZEITSCHALTUHR_2__Desc", resourceCulture);
            }
        }
        
        public static string BF_zeit_takt_und_alarm__ZEITSCHALTUHR_2__din__ENABLE_Desc {
            get {
                return ResourceManager.GetString("BF_zeit_takt_und_alarm__ZEITSCHALTUHR_2__din__ENABLE_Desc", resourceCulture);
            }
        }
        
        public static string BF_zeit_takt_und_alarm__ZEITSCHALTUHR_2__dout__IMPULS_Desc {
            get {
                return ResourceManager.GetString("BF_zeit_takt_und_alarm__ZEITSCHALTUHR_2__dout__IMPULS_Desc", resourceCulture);
            }
        }
        
        public static string BF_zeit_takt_und_alarm__ZEITSCHALTUHR_2__dout__IMPULS_TIME1_Desc {
            get {
                return ResourceManager.GetString("BF_zeit_takt_und_alarm__ZEITSCHALTUHR_2__dout__IMPULS_TIME1_Desc", resourceCulture);
            }
        }
        
        public static string BF_zeit_takt_und_alarm__ZEITSCHALTUHR_2__dout__IMPULS_TIME2_Desc {
            get {
                return ResourceManager.GetString("BF_zeit_takt_und_alarm__ZEITSCHALTUHR_2__dout__IMPULS_TIME2_Desc", resourceCulture);
            }
        }
        
        public static string BF_zeit_takt_und_alarm__ZEITSCHALTUHR_2__dout__STATE_Desc {
            get {
                return ResourceManager.GetString("BF_zeit_takt_und_alarm__ZEITSCHALTUHR_2__dout__STATE_Desc", resourceCulture);
            }
        }
        
        public static string BF_zeit_takt_und_alarm__ZEITSCHALTUHR_2__Name {
            get {
                return ResourceManager.GetString("BF_zeit_takt_und_alarm__ZEITSCHALTUHR_2__Name", resourceCulture);
            }
        }
        
        public static string BF_zeit_takt_und_alarm__ZEITSCHALTUHR_2__nin__TIME1__Desc {
            get {
                return ResourceManager.GetString("BF_zeit_takt_und_alarm__ZEITSCHALTUHR_2__nin__TIME1__Desc", resourceCulture);
            }
        }
        
        public static string BF_zeit_takt_und_alarm__ZEITSCHALTUHR_2__nin__TIME2__Desc {
            get {
                return ResourceManager.GetString("BF_zeit_takt_und_alarm__ZEITSCHALTUHR_2__nin__TIME2__Desc", resourceCulture);
            }
        }
        
        public static string BF_zeit_takt_und_alarm__ZEITSCHALTUHR_2__Status_FUNCTION_UNAVAILABLE {
            get {
                return ResourceManager.GetString("BF_zeit_takt_und_alarm__ZEITSCHALTUHR_2__Status_FUNCTION_UNAVAILABLE", resourceCulture);
            }
        }
        
        public static string BF_zeit_takt_und_alarm__ZEITSCHALTUHR_4__DefaultName {
            get {
                return ResourceManager.GetString("BF_zeit_takt_und_alarm__ZEITSCHALTUHR_4__DefaultName", resourceCulture);
            }
        }
        
        public static string BF_zeit_takt_und_alarm__ZEITSCHALTUHR_4__Desc {
            get {
                return ResourceManager.GetString("BF_zeit_takt_und_alarm__ZEITSCHALTUHR_4__Desc", resourceCulture);
            }
        }
        
        public static string BF_zeit_takt_und_alarm__ZEITSCHALTUHR_4__din__ENABLE_Desc {
            get {
                return ResourceManager.GetString("BF_zeit_takt_und_alarm__ZEITSCHALTUHR_4__din__ENABLE_Desc", resourceCulture);
            }
        }
        
        public static string BF_zeit_takt_und_alarm__ZEITSCHALTUHR_4__dout__IMPULS_Desc {
            get {
                return ResourceManager.GetString("BF_zeit_takt_und_alarm__ZEITSCHALTUHR_4__dout__IMPULS_Desc", resourceCulture);
            }
        }
        
        public static string BF_zeit_takt_und_alarm__ZEITSCHALTUHR_4__dout__IMPULS_TIME1_Desc {
            get {
                return ResourceManager.GetString("BF_zeit_takt_und_alarm__ZEITSCHALTUHR_4__dout__IMPULS_TIME1_Desc", resourceCulture);
            }
        }
        
        public static string BF_zeit_takt_und_alarm__ZEITSCHALTUHR_4__dout__IMPULS_TIME2_Desc {
            get {
                return ResourceManager.GetString("BF_zeit_takt_und_alarm__ZEITSCHALTUHR_4__dout__IMPULS_TIME2_Desc", resourceCulture);
            }
        }
        
        public static string BF_zeit_takt_und_alarm__ZEITSCHALTUHR_4__dout__IMPULS_TIME3_Desc {
            get {
                return ResourceManager.GetString("BF_zeit_takt_und_alarm__ZEITSCHALTUHR_4__dout__IMPULS_TIME3_Desc", resourceCulture);
            }
        }
        
        public static string BF_zeit_takt_und_alarm__ZEITSCHALTUHR_4__dout__IMPULS_TIME4_Desc {
            get {
                return ResourceManager.GetString("BF_zeit_takt_und_alarm__ZEITSCHALTUHR_4__dout__IMPULS_TIME4_Desc", resourceCulture);
            }
        }
        
        public static string BF_zeit_takt_und_alarm__ZEITSCHALTUHR_4__dout__STATE_Desc {
            get {
                return ResourceManager.GetString("BF_zeit_takt_und_alarm__ZEITSCHALTUHR_4__dout__STATE_Desc", resourceCulture);
            }
        }
        
        public static string BF_zeit_takt_und_alarm__ZEITSCHALTUHR_4__Name {
            get {
                return ResourceManager.GetString("BF_zeit_takt_und_alarm__ZEITSCHALTUHR_4__Name", resourceCulture);
            }
        }
        
        public static string BF_zeit_takt_und_alarm__ZEITSCHALTUHR_4__nin__TIME1__Desc {
            get {
                return ResourceManager.GetString("BF_zeit_takt_und_alarm__ZEITSCHALTUHR_4__nin__TIME1__Desc", resourceCulture);
            }
        }
        
        public static string BF_zeit_takt_und_alarm__ZEITSCHALTUHR_4__nin__TIME2__Desc {
            get {
                return ResourceManager.GetString("BF_zeit_takt_und_alarm__ZEITSCHALTUHR_4__nin__TIME2__Desc", resourceCulture);
            }
        }
    }
}
