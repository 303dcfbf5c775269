namespace valleLia.Resources {
    public partial class API_Strings {
        
        public static string BF_zeit_takt_und_alarm__PWM_MESSUNG__din__SIGNAL_Desc {
            get {
                return ResourceManager.GetString("BF_zeit_takt_und_alarm__PWM_MESSUNG__din__SIGNAL_Desc", resourceCulture);
            }
        }

        public static string BF_zeit_takt_und_alarm__PWM_MESSUNG__Name {
            get {
                return ResourceManager.GetString("BF_zeit_takt_und_alarm__PWM_MESSUNG__Name", resourceCulture);
            }
        }
        
        public static string BF_zeit_takt_und_alarm__PWM_MESSUNG__nout__PWM1__Desc {
            get {
                return ResourceManager.GetString("BF_zeit_takt_und_alarm__PWM_MESSUNG__nout__PWM1__Desc", resourceCulture);
            }
        }
        
        public static string BF_zeit_takt_und_alarm__PWM_MESSUNG__nout__PWM100__Desc {
            get {
                return ResourceManager.GetString("BF_zeit_takt_und_alarm__PWM_MESSUNG__nout__PWM100__Desc", resourceCulture);
            }
        }
        
        public static string BF_zeit_takt_und_alarm__PWM_MESSUNG__nout__PWMT__Desc {
            get {
                return ResourceManager.GetString("BF_zeit_takt_und_alarm__PWM_MESSUNG__nout__PWMT__Desc", resourceCulture);
            }
        }
        
        public static string BF_zeit_takt_und_alarm__PWM_MESSUNG__Status_FUNCTION_UNAVAILABLE {
            get {
                return ResourceManager.GetString("BF_zeit_takt_und_alarm__PWM_MESSUNG__Status_FUNCTION_UNAVAILABLE", resourceCulture);
            }
        }
        
        public static string BF_zeit_takt_und_alarm__RANDOM_PULSE__DefaultName {
            get {
                return ResourceManager.GetString("BF_zeit_takt_und_alarm__RANDOM_PULSE__DefaultName", resourceCulture);
            }
        }
        
        public static string BF_zeit_takt_und_alarm__RANDOM_PULSE__Desc {
            get {
                return ResourceManager.GetString("BF_zeit_takt_und_alarm__RANDOM_PULSE__Desc", resourceCulture);
            }
        }
        
        public static string BF_zeit_takt_und_alarm__RANDOM_PULSE__din__ENABLE_Desc {
            get {
                return ResourceManager.GetString("BF_zeit_takt_und_alarm__RANDOM_PULSE__din__ENABLE_Desc", resourceCulture);
            }
        }
        
        public static string BF_zeit_takt_und_alarm__RANDOM_PULSE__dout__PULSE_Desc {
            get {
                return ResourceManager.GetString("BF_zeit_takt_und_alarm__RANDOM_PULSE__dout__PULSE_Desc", resourceCulture);
            }
        }
        
        public static string BF_zeit_takt_und_alarm__RANDOM_PULSE__dout__TOGGLE_Desc {
            get {
                return ResourceManager.GetString("BF_zeit_takt_und_alarm__RANDOM_PULSE__dout__TOGGLE_Desc", resourceCulture);
            }
        }
        
        public static string BF_zeit_takt_und_alarm__RANDOM_PULSE__Name {
            get {
                return ResourceManager.GetString("BF_zeit_takt_und_alarm__RANDOM_PULSE__Name", resourceCulture);
            }
        }
        
        public static string BF_zeit_takt_und_alarm__RANDOM_PULSE__nin__MAX_MS__Desc {
            get {
                return ResourceManager.GetString("BF_zeit_takt_und_alarm__RANDOM_PULSE__nin__MAX_MS__Desc", resourceCulture);
            }
        }
        
        public static string BF_zeit_takt_und_alarm__RANDOM_PULSE__nin__MIN_MS__Desc {
            get {
                return ResourceManager.GetString("BF_zeit_takt_und_alarm__RANDOM_PULSE__nin__MIN_MS__Desc", resourceCulture);
            }
        }
        
        public static string BF_zeit_takt_und_alarm__RANDOM_PULSE__nout__COUNTDOWN_MS__Desc {
            get {
                return ResourceManager.GetString("BF_zeit_takt_und_alarm__RANDOM_PULSE__nout__COUNTDOWN_MS__Desc", resourceCulture);
            }
        }
        
        public static string BF_zeit_takt_und_alarm__RANDOM_PULSE__Status_FUNCTION_UNAVAILABLE {
            get {
                return ResourceManager.GetString("BF_zeit_takt_und_alarm__RANDOM_PULSE__Status_FUNCTION_UNAVAILABLE", resourceCulture);
            }
        }
        
        public static string BF_zeit_takt_und_alarm__SCHALTPUNKTERFASSUNG__DefaultName {
            get {
                return ResourceManager.GetString("BF_zeit_takt_und_alarm__SCHALTPUNKTERFASSUNG__DefaultName", resourceCulture);
            }
        }
        
        public static string BF_zeit_takt_und_alarm__SCHALTPUNKTERFASSUNG__Desc {
            get {
                return ResourceManager.GetString("BF_zeit_takt_und_alarm__SCHALTPUNKTERFASSUNG__Desc", resourceCulture);
            }
        }
        
        public static string BF_zeit_takt_und_alarm__SCHALTPUNKTERFASSUNG__din__SET_Desc {
            get {
                return ResourceManager.GetString("BF_zeit_takt_und_alarm__SCHALTPUNKTERFASSUNG__din__SET_Desc", resourceCulture);
            }
        }
        
        public static string BF_zeit_takt_und_alarm__SCHALTPUNKTERFASSUNG__Name {
            get {
                return ResourceManager.GetString("BF_zeit_takt_und_alarm__SCHALTPUNKTERFASSUNG__Name", resourceCulture);
            }
        }
        
        public static string BF_zeit_takt_und_alarm__SCHALTPUNKTERFASSUNG__nout__DT__Desc {
            get {
                return ResourceManager.GetString("BF_zeit_takt_und_alarm__SCHALTPUNKTERFASSUNG__nout__DT__Desc", resourceCulture);
            }
        }
        
        public static string BF_zeit_takt_und_alarm__SCHALTPUNKTERFASSUNG__param__MODE__Desc {
            get {
                return ResourceManager.GetString("BF_zeit_takt_und_alarm__SCHALTPUNKTERFASSUNG__param__MODE__Desc", resourceCulture);
            }
        }
        
        public static string BF_zeit_takt_und_alarm__SCHALTPUNKTERFASSUNG__param__MODE__option__DATUM__Desc {
            get {
                return ResourceManager.GetString("BF_zeit_takt_und_alarm__SCHALTPUNKTERFASSUNG__param__MODE__option__DATUM__Desc", resourceCulture);
            }
        }
        
        public static string BF_zeit_takt_und_alarm__SCHALTPUNKTERFASSUNG__param__MODE__option__MINUETLICH__Desc {
            get {
                return ResourceManager.GetString("BF_zeit_takt_und_alarm__SCHALTPUNKTERFASSUNG__param__MODE__option__MINUETLICH__Desc", resourceCulture);
            }
        }
        
        public static string BF_zeit_takt_und_alarm__SCHALTPUNKTERFASSUNG__param__MODE__option__MONATLICH__Desc {
            get {
                return ResourceManager.GetString("BF_zeit_takt_und_alarm__SCHALTPUNKTERFASSUNG__param__MODE__option__MONATLICH__Desc", resourceCulture);
            }
        }
        
        public static string BF_zeit_takt_und_alarm__SCHALTPUNKTERFASSUNG__param__MODE__option__OFF__Desc {
            get {
                return ResourceManager.GetString("BF_zeit_takt_und_alarm__SCHALTPUNKTERFASSUNG__param__MODE__option__OFF__Desc", resourceCulture);
            }
        }
        
        public static string BF_zeit_takt_und_alarm__SCHALTPUNKTERFASSUNG__param__MODE__option__STUENDLICH__Desc {
            get {
                return ResourceManager.GetString("BF_zeit_takt_und_alarm__SCHALTPUNKTERFASSUNG__param__MODE__option__STUENDLICH__Desc", resourceCulture);
            }
        }
        
        public static string BF_zeit_takt_und_alarm__SCHALTPUNKTERFASSUNG__param__MODE__option__TAEGLICH__Desc {
            get {
                return ResourceManager.GetString("BF_zeit_takt_und_alarm__SCHALTPUNKTERFASSUNG__param__MODE__option__TAEGLICH__Desc", resourceCulture);
            }
        }
        
        public static string BF_zeit_takt_und_alarm__SCHALTPUNKTERFASSUNG__param__MODE__option__WOECHENTLICH__Desc {
            get {
                return ResourceManager.GetString("BF_zeit_takt_und_alarm__SCHALTPUNKTERFASSUNG__param__MODE__option__WOECHENTLICH__Desc", resourceCulture);
            }
        }
        
        public static string BF_zeit_takt_und_alarm__SCHALTPUNKTERFASSUNG__param__TODO__Desc {
            get {
                return ResourceManager.GetString("BF_zeit_takt_und_alarm__SCHALTPUNKTERFASSUNG__param__TODO__Desc", resourceCulture);
            }
        }
        
        public static string BF_zeit_takt_und_alarm__SCHALTPUNKTERFASSUNG__param__TODO__option__AUSSCHALTEN__Desc {
            get {
                return ResourceManager.GetString("BF_zeit_takt_und_alarm__SCHALTPUNKTERFASSUNG__param__TODO__option__AUSSCHALTEN__Desc", resourceCulture);
            }
        }
        
        public static string BF_zeit_takt_und_alarm__SCHALTPUNKTERFASSUNG__param__TODO__option__EINSCHALTEN__Desc {
            get {
                return ResourceManager.GetString("BF_zeit_takt_und_alarm__SCHALTPUNKTERFASSUNG__param__TODO__option__EINSCHALTEN__Desc", resourceCulture);
            }
        }
        
        public static string BF_zeit_takt_und_alarm__SCHALTPUNKTERFASSUNG__param__TODO__option__UMSCHALTEN__Desc {
            get {
                return ResourceManager.GetString("BF_zeit_takt_und_alarm__SCHALTPUNKTERFASSUNG__param__TODO__option__UMSCHALTEN__Desc", resourceCulture);
            }
        }
        
        public static string BF_zeit_takt_und_alarm__SCHALTPUNKTERFASSUNG__Status_FUNCTION_UNAVAILABLE {
            get {
                return ResourceManager.GetString("BF_zeit_takt_und_alarm__SCHALTPUNKTERFASSUNG__Status_FUNCTION_UNAVAILABLE", resourceCulture);
            }
        }
        
        public static string BF_zeit_takt_und_alarm__SCHALTZEIT_ZU_UHRZEIT__DefaultName {
            get {
                return ResourceManager.GetString("BF_zeit_takt_und_alarm__SCHALTZEIT_ZU_UHRZEIT__DefaultName", resourceCulture);
            }
        }
        
        public static string BF_zeit_takt_und_alarm__SCHALTZEIT_ZU_UHRZEIT__Desc {
            get {
                return ResourceManager.GetString("BF_zeit_takt_und_alarm__SCHALTZEIT_ZU_UHRZEIT__Desc", resourceCulture);
            }
        }
        
        public static string BF_zeit_takt_und_alarm__SCHALTZEIT_ZU_UHRZEIT__dout__ISWEEK_Desc {
            get {
                return ResourceManager.GetString("BF_zeit_takt_und_alarm__SCHALTZEIT_ZU_UHRZEIT__dout__ISWEEK_Desc", resourceCulture);
            }
        }
        
        public static string BF_zeit_takt_und_alarm__SCHALTZEIT_ZU_UHRZEIT__Name {
            get {
                return ResourceManager.GetString("BF_zeit_takt_und_alarm__SCHALTZEIT_ZU_UHRZEIT__Name", resourceCulture);
            }
        }
        
        public static string BF_zeit_takt_und_alarm__SCHALTZEIT_ZU_UHRZEIT__nin__INDT__Desc {
            get {
                return ResourceManager.GetString("BF_zeit_takt_und_alarm__SCHALTZEIT_ZU_UHRZEIT__nin__INDT__Desc", resourceCulture);
            }
        }
        
        public static string BF_zeit_takt_und_alarm__SCHALTZEIT_ZU_UHRZEIT__nout__DAY__Desc {
            get {
                return ResourceManager.GetString("BF_zeit_takt_und_alarm__SCHALTZEIT_ZU_UHRZEIT__nout__DAY__Desc", resourceCulture);
            }
        }
        
        public static string BF_zeit_takt_und_alarm__SCHALTZEIT_ZU_UHRZEIT__nout__HOUR__Desc {
            get {
                return ResourceManager.GetString("BF_zeit_takt_und_alarm__SCHALTZEIT_ZU_UHRZEIT__nout__HOUR__Desc", resourceCulture);
            }
        }
        
        public static string BF_zeit_takt_und_alarm__SCHALTZEIT_ZU_UHRZEIT__nout__MINUTE__Desc {
            get {
                return ResourceManager.GetString("BF_zeit_takt_und_alarm__SCHALTZEIT_ZU_UHRZEIT__nout__MINUTE__Desc", resourceCulture);
            }
        }
        
        public static string BF_zeit_takt_und_alarm__SCHALTZEIT_ZU_UHRZEIT__nout__MONTH__Desc {
            get {
                return ResourceManager.GetString("BF_zeit_takt_und_alarm__SCHALTZEIT_ZU_UHRZEIT__nout__MONTH__Desc", resourceCulture);
            }
        }
        
        public static string BF_zeit_takt_und_alarm__SCHALTZEIT_ZU_UHRZEIT__nout__SECOND__Desc {
            get {
                return ResourceManager.GetString("BF_zeit_takt_und_alarm__SCHALTZEIT_ZU_UHRZEIT__nout__SECOND__Desc", resourceCulture);
            }
        }
        
        public static string BF_zeit_takt_und_alarm__SCHALTZEIT_ZU_UHRZEIT__Status_FUNCTION_UNAVAILABLE {
            get {
                return ResourceManager.GetString("BF_zeit_takt_und_alarm__SCHALTZEIT_ZU_UHRZEIT__Status_FUNCTION_UNAVAILABLE", resourceCulture);
            }
        }
        
        public static string BF_zeit_takt_und_alarm__SIGNALLAUFZEIT__DefaultName {
            get {
                return ResourceManager.GetString("BF_zeit_takt_und_alarm__SIGNALLAUFZEIT__DefaultName", resourceCulture);
            }
        }
        
        public static string BF_zeit_takt_und_alarm__SIGNALLAUFZEIT__Desc {
            get {
                return ResourceManager.GetString("BF_zeit_takt_und_alarm__SIGNALLAUFZEIT__Desc", resourceCulture);
            }
        }
        
        public static string BF_zeit_takt_und_alarm__SIGNALLAUFZEIT__din__RESET_Desc {
            get {
                return ResourceManager.GetString("BF_zeit_takt_und_alarm__SIGNALLAUFZEIT__din__RESET_Desc", resourceCulture);
            }
        }
        
        public static string BF_zeit_takt_und_alarm__SIGNALLAUFZEIT__din__SIGNAL_Desc {
            get {
                return ResourceManager.GetString("BF_zeit_takt_und_alarm__SIGNALLAUFZEIT__din__SIGNAL_Desc", resourceCulture);
            }
        }
        
        public static string BF_zeit_takt_und_alarm__SIGNALLAUFZEIT__Name {
            get {
                return ResourceManager.GetString("BF_zeit_takt_und_alarm__SIGNALLAUFZEIT__Name", resourceCulture);
            }
        }
        
        public static string BF_zeit_takt_und_alarm__SIGNALLAUFZEIT__nout__PRE_TIME__Desc {
            get {
                return ResourceManager.GetString("BF_zeit_takt_und_alarm__SIGNALLAUFZEIT__nout__PRE_TIME__Desc", resourceCulture);
            }
        }
        
        public static string BF_zeit_takt_und_alarm__SIGNALLAUFZEIT__nout__TIME__Desc {
            get {
                return ResourceManager.GetString("BF_zeit_takt_und_alarm__SIGNALLAUFZEIT__nout__TIME__Desc", resourceCulture);
            }
        }
        
        public static string BF_zeit_takt_und_alarm__SIGNALLAUFZEIT__Status_FUNCTION_UNAVAILABLE {
            get {
                return ResourceManager.GetString("BF_zeit_takt_und_alarm__SIGNALLAUFZEIT__Status_FUNCTION_UNAVAILABLE", resourceCulture);
            }
        }
        
        public static string BF_zeit_takt_und_alarm__STOPPUHR__DefaultName {
            get {
                return ResourceManager.GetString("BF_zeit_takt_und_alarm__STOPPUHR__DefaultName", resourceCulture);
            }
        }
        
        public static string BF_zeit_takt_und_alarm__STOPPUHR__Desc {
            get {
                return ResourceManager.GetString("BF_zeit_takt_und_alarm__STOPPUHR__Desc", resourceCulture);
            }
        }
        
        public static string BF_zeit_takt_und_alarm__STOPPUHR__din__ENABLE_Desc {
            get {
                return ResourceManager.GetString("BF_zeit_takt_und_alarm__STOPPUHR__din__ENABLE_Desc", resourceCulture);
            }
        }
        
        public static string BF_zeit_takt_und_alarm__STOPPUHR__din__RESET_Desc {
            get {
                return ResourceManager.GetString("BF_zeit_takt_und_alarm__STOPPUHR__din__RESET_Desc", resourceCulture);
            }
        }
        
        public static string BF_zeit_takt_und_alarm__STOPPUHR__dout__OVERFLOW_Desc {
            get {
                return ResourceManager.GetString("BF_zeit_takt_und_alarm__STOPPUHR__dout__OVERFLOW_Desc", resourceCulture);
            }
        }
        
        public static string BF_zeit_takt_und_alarm__STOPPUHR__Name {
            get {
                return ResourceManager.GetString("BF_zeit_takt_und_alarm__STOPPUHR__Name", resourceCulture);
            }
        }
        
        public static string BF_zeit_takt_und_alarm__STOPPUHR__nin__COMP__Desc {
            get {
                return ResourceManager.GetString("BF_zeit_takt_und_alarm__STOPPUHR__nin__COMP__Desc", resourceCulture);
            }
        }
        
        public static string BF_zeit_takt_und_alarm__STOPPUHR__nout__PRE_TIME__Desc {
            get {
                return ResourceManager.GetString("BF_zeit_takt_und_alarm__STOPPUHR__nout__PRE_TIME__Desc", resourceCulture);
            }
        }
        
        public static string BF_zeit_takt_und_alarm__STOPPUHR__nout__TIME__Desc {
            get {
                return ResourceManager.GetString("BF_zeit_takt_und_alarm__STOPPUHR__nout__TIME__Desc", resourceCulture);
            }
        }
        
        public static string BF_zeit_takt_und_alarm__STOPPUHR__Status_FUNCTION_UNAVAILABLE {
            get {
                return ResourceManager.GetString("BF_zeit_takt_und_alarm__STOPPUHR__Status_FUNCTION_UNAVAILABLE", resourceCulture);
            }
        }
        
        public static string BF_zeit_takt_und_alarm__SUN_CLOCK__DefaultName {
            get {
                return ResourceManager.GetString("BF_zeit_takt_und_alarm__SUN_CLOCK__DefaultName", resourceCulture);
            }
        }
        
        public static string BF_zeit_takt_und_alarm__SUN_CLOCK__Desc {
            get {
                return ResourceManager.GetString("BF_zeit_takt_und_alarm__SUN_CLOCK__Desc", resourceCulture);
            }
        }
        
        public static string BF_zeit_takt_und_alarm__SUN_CLOCK__din__ENABLE_Desc {
            get {
                return ResourceManager.GetString("BF_zeit_takt_und_alarm__SUN_CLOCK__din__ENABLE_Desc", resourceCulture);
            }
        }
        
        public static string BF_zeit_takt_und_alarm__SUN_CLOCK__dout__DAWN_Desc {
            get {
                return ResourceManager.GetString("BF_zeit_takt_und_alarm__SUN_CLOCK__dout__DAWN_Desc", resourceCulture);
            }
        }
        
        public static string BF_zeit_takt_und_alarm__SUN_CLOCK__dout__DAYLIGHT_Desc {
            get {
                return ResourceManager.GetString("BF_zeit_takt_und_alarm__SUN_CLOCK__dout__DAYLIGHT_Desc", resourceCulture);
            }
        }
        
        public static string BF_zeit_takt_und_alarm__SUN_CLOCK__dout__DUSK_Desc {
            get {
                return ResourceManager.GetString("BF_zeit_takt_und_alarm__SUN_CLOCK__dout__DUSK_Desc", resourceCulture);
            }
        }
        
        public static string BF_zeit_takt_und_alarm__SUN_CLOCK__dout__TWILIGHT_Desc {
            get {
                return ResourceManager.GetString("BF_zeit_takt_und_alarm__SUN_CLOCK__dout__TWILIGHT_Desc", resourceCulture);
            }
        }
        
        public static string BF_zeit_takt_und_alarm__SUN_CLOCK__dout__USER_DAYLIGHT_Desc {
            get {
                return ResourceManager.GetString("BF_zeit_takt_und_alarm__SUN_CLOCK__dout__USER_DAYLIGHT_Desc", resourceCulture);
            }
        }
        
        public static string BF_zeit_takt_und_alarm__SUN_CLOCK__Name {
            get {
                return ResourceManager.GetString("BF_zeit_takt_und_alarm__SUN_CLOCK__Name", resourceCulture);
            }
        }
        
        public static string BF_zeit_takt_und_alarm__SUN_CLOCK__nin__SUNRISE_OFFSET_S__Desc {
            get {
                return ResourceManager.GetString("BF_zeit_takt_und_alarm__SUN_CLOCK__nin__SUNRISE_OFFSET_S__Desc", resourceCulture);
            }
        }
        
        public static string BF_zeit_takt_und_alarm__SUN_CLOCK__nin__SUNSET_OFFSET_S__Desc {
            get {
                return ResourceManager.GetString("BF_zeit_takt_und_alarm__SUN_CLOCK__nin__SUNSET_OFFSET_S__Desc", resourceCulture);
            }
        }
        
        public static string BF_zeit_takt_und_alarm__SUN_CLOCK__nin__TWILIGHT_TIME_S__Desc {
            get {
                return ResourceManager.GetString("BF_zeit_takt_und_alarm__SUN_CLOCK__nin__TWILIGHT_TIME_S__Desc", resourceCulture);
            }
        }
        
        public static string BF_zeit_takt_und_alarm__SUN_CLOCK__nout__DAYLIGHT_LEN_S__Desc {
            get {
                return ResourceManager.GetString("BF_zeit_takt_und_alarm__SUN_CLOCK__nout__DAYLIGHT_LEN_S__Desc", resourceCulture);
            }
        }
        
        public static string BF_zeit_takt_und_alarm__SUN_CLOCK__nout__SUNRISE_S__Desc {
            get {
                return ResourceManager.GetString("BF_zeit_takt_und_alarm__SUN_CLOCK__nout__SUNRISE_S__Desc", resourceCulture);
            }
        }
        
        public static string BF_zeit_takt_und_alarm__SUN_CLOCK__nout__SUNSET_S__Desc {
            get {
                return ResourceManager.GetString("BF_zeit_takt_und_alarm__SUN_CLOCK__nout__SUNSET_S__Desc", resourceCulture);
            }
        }
        
        public static string BF_zeit_takt_und_alarm__SUN_CLOCK__nout__USER_SUNRISE_S__Desc {
            get {
                return ResourceManager.GetString("BF_zeit_takt_und_alarm__SUN_CLOCK__nout__USER_SUNRISE_S__Desc", resourceCulture);
            }
        }
        
        public static string BF_zeit_takt_und_alarm__SUN_CLOCK__nout__USER_SUNSET_S__Desc {
            get {
                return ResourceManager.GetString("BF_zeit_takt_und_alarm__SUN_CLOCK__nout__USER_SUNSET_S__Desc", resourceCulture);
            }
        }
        
        public static string BF_zeit_takt_und_alarm__SUN_CLOCK__Status_FUNCTION_UNAVAILABLE {
            get {
                return ResourceManager.GetString("BF_zeit_takt_und_alarm__SUN_CLOCK__Status_FUNCTION_UNAVAILABLE", resourceCulture);
            }
        }
        
        public static string BF_zeit_takt_und_alarm__SYM_TAKTGEBER__DefaultName {
            get {
                return ResourceManager.GetString("BF_zeit_takt_und_alarm__SYM_TAKTGEBER__DefaultName", resourceCulture);
            }
        }
        
        public static string BF_zeit_takt_und_alarm__SYM_TAKTGEBER__Desc {
            get {
                return ResourceManager.GetString("BF_zeit_takt_und_alarm__SYM_TAKTGEBER__Desc", resourceCulture);
            }
        }
        
        public static string BF_zeit_takt_und_alarm__SYM_TAKTGEBER__din__ENABLE_Desc {
            get {
                return ResourceManager.GetString("BF_zeit_takt_und_alarm__SYM_TAKTGEBER__din__ENABLE_Desc", resourceCulture);
            }
        }
        
        public static string BF_zeit_takt_und_alarm__SYM_TAKTGEBER__din__RESET_Desc {
            get {
                return ResourceManager.GetString("BF_zeit_takt_und_alarm__SYM_TAKTGEBER__din__RESET_Desc", resourceCulture);
            }
        }
        
        public static string BF_zeit_takt_und_alarm__SYM_TAKTGEBER__dout__OUT_Desc {
            get {
                return ResourceManager.GetString("BF_zeit_takt_und_alarm__SYM_TAKTGEBER__dout__OUT_Desc", resourceCulture);
            }
        }
        
        public static string BF_zeit_takt_und_alarm__SYM_TAKTGEBER__Name {
            get {
                return ResourceManager.GetString("BF_zeit_takt_und_alarm__SYM_TAKTGEBER__Name", resourceCulture);
            }
        }
        
        public static string BF_zeit_takt_und_alarm__SYM_TAKTGEBER__nin__TIMESET__Desc {
            get {
                return ResourceManager.GetString("BF_zeit_takt_und_alarm__SYM_TAKTGEBER__nin__TIMESET__Desc", resourceCulture);
            }
        }
        
        public static string BF_zeit_takt_und_alarm__SYM_TAKTGEBER__nout__RESTZEIT__Desc {
            get {
                return ResourceManager.GetString("BF_zeit_takt_und_alarm__SYM_TAKTGEBER__nout__RESTZEIT__Desc", resourceCulture);
            }
        }
        
        public static string BF_zeit_takt_und_alarm__SYM_TAKTGEBER__Status_FUNCTION_UNAVAILABLE {
            get {
                return ResourceManager.GetString("BF_zeit_takt_und_alarm__SYM_TAKTGEBER__Status_FUNCTION_UNAVAILABLE", resourceCulture);
            }
        }
        
        public static string BF_zeit_takt_und_alarm__SYSTEM__DefaultName {
            get {
                return ResourceManager.GetString("BF_zeit_takt_und_alarm__SYSTEM__DefaultName", resourceCulture);
            }
        }
        
        public static string BF_zeit_takt_und_alarm__SYSTEM__Desc {
            get {
                return ResourceManager.GetString("BF_zeit_takt_und_alarm__SYSTEM__Desc", resourceCulture);
            }
        }
        
        public static string BF_zeit_takt_und_alarm__SYSTEM__din__HW_RESET_Desc {
            get {
                return ResourceManager.GetString("BF_zeit_takt_und_alarm__SYSTEM__din__HW_RESET_Desc", resourceCulture);
            }
        }
        
        public static string BF_zeit_takt_und_alarm__SYSTEM__din__TIME_RESET_Desc {
            get {
                return ResourceManager.GetString("BF_zeit_takt_und_alarm__SYSTEM__din__TIME_RESET_Desc", resourceCulture);
            }
        }
        
        public static string BF_zeit_takt_und_alarm__SYSTEM__dout__SYSTEM_START_Desc {
            get {
                return ResourceManager.GetString("BF_zeit_takt_und_alarm__SYSTEM__dout__SYSTEM_START_Desc", resourceCulture);
            }
        }
        
        public static string BF_zeit_takt_und_alarm__SYSTEM__dout__T1_Desc {
            get {
                return ResourceManager.GetString("BF_zeit_takt_und_alarm__SYSTEM__dout__T1_Desc", resourceCulture);
            }
        }
        
        public static string BF_zeit_takt_und_alarm__SYSTEM__dout__T2_Desc {
            get {
                return ResourceManager.GetString("BF_zeit_takt_und_alarm__SYSTEM__dout__T2_Desc", resourceCulture);
            }
        }
        
        public static string BF_zeit_takt_und_alarm__SYSTEM__dout__T3_Desc {
            get {
                return ResourceManager.GetString("BF_zeit_takt_und_alarm__SYSTEM__dout__T3_Desc", resourceCulture);
            }
        }
        
        public static string BF_zeit_takt_und_alarm__SYSTEM__Name {
            get {
                return ResourceManager.GetString("BF_zeit_takt_und_alarm__SYSTEM__Name", resourceCulture);
            }
        }
        
        public static string BF_zeit_takt_und_alarm__SYSTEM__nin__TIME1__Desc {
            get {
                return ResourceManager.GetString("BF_zeit_takt_und_alarm__SYSTEM__nin__TIME1__Desc", resourceCulture);
            }
        }
        
        public static string BF_zeit_takt_und_alarm__SYSTEM__nin__TIME2__Desc {
            get {
                return ResourceManager.GetString("BF_zeit_takt_und_alarm__SYSTEM__nin__TIME2__Desc", resourceCulture);
            }
        }
        
        public static string BF_zeit_takt_und_alarm__SYSTEM__nin__TIME3__Desc {
            get {
                return ResourceManager.GetString("BF_zeit_takt_und_alarm__SYSTEM__nin__TIME3__Desc", resourceCulture);
            }
        }
        
        public static string BF_zeit_takt_und_alarm__SYSTEM__nout__RESETREASON__Desc {
            get {
                return ResourceManager.GetString("BF_zeit_takt_und_alarm__SYSTEM__nout__RESETREASON__Desc", resourceCulture);
            }
        }
        
        public static string BF_zeit_takt_und_alarm__SYSTEM__nout__RUNTIME__Desc {
            get {
                return ResourceManager.GetString("BF_zeit_takt_und_alarm__SYSTEM__nout__RUNTIME__Desc", resourceCulture);
            }
        }
        
        public static string BF_zeit_takt_und_alarm__SYSTEM__nout__TASKCOUNT__Desc {
            get {
                return ResourceManager.GetString("BF_zeit_takt_und_alarm__SYSTEM__nout__TASKCOUNT__Desc", resourceCulture);
            }
        }
        
        public static string BF_zeit_takt_und_alarm__SYSTEM__Status_FUNCTION_UNAVAILABLE {
            get {
                return ResourceManager.GetString("BF_zeit_takt_und_alarm__SYSTEM__Status_FUNCTION_UNAVAILABLE", resourceCulture);
            }
        }
        
        public static string BF_zeit_takt_und_alarm__TIMER__DefaultName {
            get {
                return ResourceManager.GetString("BF_zeit_takt_und_alarm__TIMER__DefaultName", resourceCulture);
            }
        }
        
        public static string BF_zeit_takt_und_alarm__TIMER__Desc {
            get {
                return ResourceManager.GetString("BF_zeit_takt_und_alarm__TIMER__Desc", resourceCulture);
            }
        }
        
        public static string BF_zeit_takt_und_alarm__TIMER__din__ENABLE_Desc {
            get {
                return ResourceManager.GetString("BF_zeit_takt_und_alarm__TIMER__din__ENABLE_Desc", resourceCulture);
            }
        }
        
        public static string BF_zeit_takt_und_alarm__TIMER__din__RESET_Desc {
            get {
                return ResourceManager.GetString("BF_zeit_takt_und_alarm__TIMER__din__RESET_Desc", resourceCulture);
            }
        }
        
        public static string BF_zeit_takt_und_alarm__TIMER__dout__ISMAX_Desc {
            get {
                return ResourceManager.GetString("BF_zeit_takt_und_alarm__TIMER__dout__ISMAX_Desc", resourceCulture);
            }
        }
        
        public static string BF_zeit_takt_und_alarm__TIMER__dout__ISNULL_Desc {
            get {
                return ResourceManager.GetString("BF_zeit_takt_und_alarm__TIMER__dout__ISNULL_Desc", resourceCulture);
            }
        }
    }
}
