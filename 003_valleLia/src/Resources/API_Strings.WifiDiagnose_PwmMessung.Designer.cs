namespace valleLia.Resources {
    public partial class API_Strings {

        public static string BF_system__WIFI_DIAGNOSE__param__TX_POWER__option__POWER_2DBM_2MW__Desc {
            get {
                return ResourceManager.GetString("BF_system__WIFI_DIAGNOSE__param__TX_POWER__option__POWER_2DBM_2MW__Desc", resourceCulture);
            }
        }

        public static string BF_system__WIFI_DIAGNOSE__param__TX_POWER__option__POWER_5DBM_3MW__Desc {
            get {
                return ResourceManager.GetString("BF_system__WIFI_DIAGNOSE__param__TX_POWER__option__POWER_5DBM_3MW__Desc", resourceCulture);
            }
        }

        public static string BF_system__WIFI_DIAGNOSE__param__TX_POWER__option__POWER_7DBM_5MW__Desc {
            get {
                return ResourceManager.GetString("BF_system__WIFI_DIAGNOSE__param__TX_POWER__option__POWER_7DBM_5MW__Desc", resourceCulture);
            }
        }

        public static string BF_system__WIFI_DIAGNOSE__param__TX_POWER__option__POWER_8DBM_7MW__Desc {
            get {
                return ResourceManager.GetString("BF_system__WIFI_DIAGNOSE__param__TX_POWER__option__POWER_8DBM_7MW__Desc", resourceCulture);
            }
        }

        public static string BF_system__WIFI_DIAGNOSE__param__TX_POWER__option__POWER_UNCHANGED__Desc {
            get {
                return ResourceManager.GetString("BF_system__WIFI_DIAGNOSE__param__TX_POWER__option__POWER_UNCHANGED__Desc", resourceCulture);
            }
        }

        public static string BF_system__WIFI_DIAGNOSE__Status_BANDWIDTH_INVALID {
            get {
                return ResourceManager.GetString("BF_system__WIFI_DIAGNOSE__Status_BANDWIDTH_INVALID", resourceCulture);
            }
        }

        public static string BF_system__WIFI_DIAGNOSE__Status_FUNCTION_UNAVAILABLE {
            get {
                return ResourceManager.GetString("BF_system__WIFI_DIAGNOSE__Status_FUNCTION_UNAVAILABLE", resourceCulture);
            }
        }

        public static string BF_system__WIFI_DIAGNOSE__Status_PLATFORM_NOT_SUPPORTED {
            get {
                return ResourceManager.GetString("BF_system__WIFI_DIAGNOSE__Status_PLATFORM_NOT_SUPPORTED", resourceCulture);
            }
        }

        public static string BF_system__WIFI_DIAGNOSE__Status_TX_POWER_INVALID {
            get {
                return ResourceManager.GetString("BF_system__WIFI_DIAGNOSE__Status_TX_POWER_INVALID", resourceCulture);
            }
        }

        public static string BF_zeit_takt_und_alarm__ALARM__DefaultName {
            get {
                return ResourceManager.GetString("BF_zeit_takt_und_alarm__ALARM__DefaultName", resourceCulture);
            }
        }

        public static string BF_zeit_takt_und_alarm__ALARM__Desc {
            get {
                return ResourceManager.GetString("BF_zeit_takt_und_alarm__ALARM__Desc", resourceCulture);
            }
        }

        public static string BF_zeit_takt_und_alarm__ALARM__din__ENABLE_Desc {
            get {
                return ResourceManager.GetString("BF_zeit_takt_und_alarm__ALARM__din__ENABLE_Desc", resourceCulture);
            }
        }

        public static string BF_zeit_takt_und_alarm__ALARM__dout__IMPULS_Desc {
            get {
                return ResourceManager.GetString("BF_zeit_takt_und_alarm__ALARM__dout__IMPULS_Desc", resourceCulture);
            }
        }

        public static string BF_zeit_takt_und_alarm__ALARM__dout__STATE_Desc {
            get {
                return ResourceManager.GetString("BF_zeit_takt_und_alarm__ALARM__dout__STATE_Desc", resourceCulture);
            }
        }

        public static string BF_zeit_takt_und_alarm__ALARM__Name {
            get {
                return ResourceManager.GetString("BF_zeit_takt_und_alarm__ALARM__Name", resourceCulture);
            }
        }

        public static string BF_zeit_takt_und_alarm__ALARM__nin__TIME1__Desc {
            get {
                return ResourceManager.GetString("BF_zeit_takt_und_alarm__ALARM__nin__TIME1__Desc", resourceCulture);
            }
        }

        public static string BF_zeit_takt_und_alarm__ALARM__Status_FUNCTION_UNAVAILABLE {
            get {
                return ResourceManager.GetString("BF_zeit_takt_und_alarm__ALARM__Status_FUNCTION_UNAVAILABLE", resourceCulture);
            }
        }

        public static string BF_zeit_takt_und_alarm__ASYM_TAKTGEBER__DefaultName {
            get {
                return ResourceManager.GetString("BF_zeit_takt_und_alarm__ASYM_TAKTGEBER__DefaultName", resourceCulture);
            }
        }

        public static string BF_zeit_takt_und_alarm__ASYM_TAKTGEBER__Desc {
            get {
                return ResourceManager.GetString("BF_zeit_takt_und_alarm__ASYM_TAKTGEBER__Desc", resourceCulture);
            }
        }

        public static string BF_zeit_takt_und_alarm__ASYM_TAKTGEBER__din__ENABLE_Desc {
            get {
                return ResourceManager.GetString("BF_zeit_takt_und_alarm__ASYM_TAKTGEBER__din__ENABLE_Desc", resourceCulture);
            }
        }

        public static string BF_zeit_takt_und_alarm__ASYM_TAKTGEBER__din__RESET_Desc {
            get {
                return ResourceManager.GetString("BF_zeit_takt_und_alarm__ASYM_TAKTGEBER__din__RESET_Desc", resourceCulture);
            }
        }

        public static string BF_zeit_takt_und_alarm__ASYM_TAKTGEBER__dout__OUT_Desc {
            get {
                return ResourceManager.GetString("BF_zeit_takt_und_alarm__ASYM_TAKTGEBER__dout__OUT_Desc", resourceCulture);
            }
        }

        public static string BF_zeit_takt_und_alarm__ASYM_TAKTGEBER__Name {
            get {
                return ResourceManager.GetString("BF_zeit_takt_und_alarm__ASYM_TAKTGEBER__Name", resourceCulture);
            }
        }

        public static string BF_zeit_takt_und_alarm__ASYM_TAKTGEBER__nin__OFF_TIME__Desc {
            get {
                return ResourceManager.GetString("BF_zeit_takt_und_alarm__ASYM_TAKTGEBER__nin__OFF_TIME__Desc", resourceCulture);
            }
        }

        public static string BF_zeit_takt_und_alarm__ASYM_TAKTGEBER__nin__ON_TIME__Desc {
            get {
                return ResourceManager.GetString("BF_zeit_takt_und_alarm__ASYM_TAKTGEBER__nin__ON_TIME__Desc", resourceCulture);
            }
        }

        public static string BF_zeit_takt_und_alarm__ASYM_TAKTGEBER__nout__RESTZEIT__Desc {
            get {
                return ResourceManager.GetString("BF_zeit_takt_und_alarm__ASYM_TAKTGEBER__nout__RESTZEIT__Desc", resourceCulture);
            }
        }

        public static string BF_zeit_takt_und_alarm__ASYM_TAKTGEBER__Status_FUNCTION_UNAVAILABLE {
            get {
                return ResourceManager.GetString("BF_zeit_takt_und_alarm__ASYM_TAKTGEBER__Status_FUNCTION_UNAVAILABLE", resourceCulture);
            }
        }

        public static string BF_zeit_takt_und_alarm__AUF_AB_ZAEHLER__DefaultName {
            get {
                return ResourceManager.GetString("BF_zeit_takt_und_alarm__AUF_AB_ZAEHLER__DefaultName", resourceCulture);
            }
        }

        public static string BF_zeit_takt_und_alarm__AUF_AB_ZAEHLER__Desc {
            get {
                return ResourceManager.GetString("BF_zeit_takt_und_alarm__AUF_AB_ZAEHLER__Desc", resourceCulture);
            }
        }

        public static string BF_zeit_takt_und_alarm__AUF_AB_ZAEHLER__din__AUTORESET_Desc {
            get {
                return ResourceManager.GetString("BF_zeit_takt_und_alarm__AUF_AB_ZAEHLER__din__AUTORESET_Desc", resourceCulture);
            }
        }

        public static string BF_zeit_takt_und_alarm__AUF_AB_ZAEHLER__din__DIR_Desc {
            get {
                return ResourceManager.GetString("BF_zeit_takt_und_alarm__AUF_AB_ZAEHLER__din__DIR_Desc", resourceCulture);
            }
        }

        public static string BF_zeit_takt_und_alarm__AUF_AB_ZAEHLER__din__RESET_Desc {
            get {
                return ResourceManager.GetString("BF_zeit_takt_und_alarm__AUF_AB_ZAEHLER__din__RESET_Desc", resourceCulture);
            }
        }

        public static string BF_zeit_takt_und_alarm__AUF_AB_ZAEHLER__din__SET_Desc {
            get {
                return ResourceManager.GetString("BF_zeit_takt_und_alarm__AUF_AB_ZAEHLER__din__SET_Desc", resourceCulture);
            }
        }

        public static string BF_zeit_takt_und_alarm__AUF_AB_ZAEHLER__dout__OVERFLOW_Desc {
            get {
                return ResourceManager.GetString("BF_zeit_takt_und_alarm__AUF_AB_ZAEHLER__dout__OVERFLOW_Desc", resourceCulture);
            }
        }

        public static string BF_zeit_takt_und_alarm__AUF_AB_ZAEHLER__Name {
            get {
                return ResourceManager.GetString("BF_zeit_takt_und_alarm__AUF_AB_ZAEHLER__Name", resourceCulture);
            }
        }

        public static string BF_zeit_takt_und_alarm__AUF_AB_ZAEHLER__nin__COMP__Desc {
            get {
                return ResourceManager.GetString("BF_zeit_takt_und_alarm__AUF_AB_ZAEHLER__nin__COMP__Desc", resourceCulture);
            }
        }

        public static string BF_zeit_takt_und_alarm__AUF_AB_ZAEHLER__nin__DEFAULT__Desc {
            get {
                return ResourceManager.GetString("BF_zeit_takt_und_alarm__AUF_AB_ZAEHLER__nin__DEFAULT__Desc", resourceCulture);
            }
        }

        public static string BF_zeit_takt_und_alarm__AUF_AB_ZAEHLER__nout__CNT__Desc {
            get {
                return ResourceManager.GetString("BF_zeit_takt_und_alarm__AUF_AB_ZAEHLER__nout__CNT__Desc", resourceCulture);
            }
        }

        public static string BF_zeit_takt_und_alarm__AUF_AB_ZAEHLER__Status_FUNCTION_UNAVAILABLE {
            get {
                return ResourceManager.GetString("BF_zeit_takt_und_alarm__AUF_AB_ZAEHLER__Status_FUNCTION_UNAVAILABLE", resourceCulture);
            }
        }

        public static string BF_zeit_takt_und_alarm__BETRIEBSSTUNDENZAEHLER__DefaultName {
            get {
                return ResourceManager.GetString("BF_zeit_takt_und_alarm__BETRIEBSSTUNDENZAEHLER__DefaultName", resourceCulture);
            }
        }

        public static string BF_zeit_takt_und_alarm__BETRIEBSSTUNDENZAEHLER__Desc {
            get {
                return ResourceManager.GetString("BF_zeit_takt_und_alarm__BETRIEBSSTUNDENZAEHLER__Desc", resourceCulture);
            }
        }

        public static string BF_zeit_takt_und_alarm__BETRIEBSSTUNDENZAEHLER__din__IN_Desc {
            get {
                return ResourceManager.GetString("BF_zeit_takt_und_alarm__BETRIEBSSTUNDENZAEHLER__din__IN_Desc", resourceCulture);
            }
        }

        public static string BF_zeit_takt_und_alarm__BETRIEBSSTUNDENZAEHLER__din__RESET_Desc {
            get {
                return ResourceManager.GetString("BF_zeit_takt_und_alarm__BETRIEBSSTUNDENZAEHLER__din__RESET_Desc", resourceCulture);
            }
        }

        public static string BF_zeit_takt_und_alarm__BETRIEBSSTUNDENZAEHLER__Name {
            get {
                return ResourceManager.GetString("BF_zeit_takt_und_alarm__BETRIEBSSTUNDENZAEHLER__Name", resourceCulture);
            }
        }

        public static string BF_zeit_takt_und_alarm__BETRIEBSSTUNDENZAEHLER__nout__AKT__Desc {
            get {
                return ResourceManager.GetString("BF_zeit_takt_und_alarm__BETRIEBSSTUNDENZAEHLER__nout__AKT__Desc", resourceCulture);
            }
        }

        public static string BF_zeit_takt_und_alarm__BETRIEBSSTUNDENZAEHLER__nout__TIME__Desc {
            get {
                return ResourceManager.GetString("BF_zeit_takt_und_alarm__BETRIEBSSTUNDENZAEHLER__nout__TIME__Desc", resourceCulture);
            }
        }

        public static string BF_zeit_takt_und_alarm__BETRIEBSSTUNDENZAEHLER__Status_FUNCTION_UNAVAILABLE {
            get {
                return ResourceManager.GetString("BF_zeit_takt_und_alarm__BETRIEBSSTUNDENZAEHLER__Status_FUNCTION_UNAVAILABLE", resourceCulture);
            }
        }

        public static string BF_zeit_takt_und_alarm__DAILY_TIMER__DefaultName {
            get {
                return ResourceManager.GetString("BF_zeit_takt_und_alarm__DAILY_TIMER__DefaultName", resourceCulture);
            }
        }

        public static string BF_zeit_takt_und_alarm__DAILY_TIMER__Desc {
            get {
                return ResourceManager.GetString("BF_zeit_takt_und_alarm__DAILY_TIMER__Desc", resourceCulture);
            }
        }

        public static string BF_zeit_takt_und_alarm__DAILY_TIMER__din__ENABLE_Desc {
            get {
                return ResourceManager.GetString("BF_zeit_takt_und_alarm__DAILY_TIMER__din__ENABLE_Desc", resourceCulture);
            }
        }

        public static string BF_zeit_takt_und_alarm__DAILY_TIMER__din__FORCE_OFF_Desc {
            get {
                return ResourceManager.GetString("BF_zeit_takt_und_alarm__DAILY_TIMER__din__FORCE_OFF_Desc", resourceCulture);
            }
        }

        public static string BF_zeit_takt_und_alarm__DAILY_TIMER__din__FORCE_ON_Desc {
            get {
                return ResourceManager.GetString("BF_zeit_takt_und_alarm__DAILY_TIMER__din__FORCE_ON_Desc", resourceCulture);
            }
        }

        public static string BF_zeit_takt_und_alarm__DAILY_TIMER__dout__ISFORCE_Desc {
            get {
                return ResourceManager.GetString("BF_zeit_takt_und_alarm__DAILY_TIMER__dout__ISFORCE_Desc", resourceCulture);
            }
        }

        public static string BF_zeit_takt_und_alarm__DAILY_TIMER__dout__ISON_Desc {
            get {
                return ResourceManager.GetString("BF_zeit_takt_und_alarm__DAILY_TIMER__dout__ISON_Desc", resourceCulture);
            }
        }

        public static string BF_zeit_takt_und_alarm__DAILY_TIMER__dout__ISONT1_Desc {
            get {
                return ResourceManager.GetString("BF_zeit_takt_und_alarm__DAILY_TIMER__dout__ISONT1_Desc", resourceCulture);
            }
        }

        public static string BF_zeit_takt_und_alarm__DAILY_TIMER__dout__ISONT2_Desc {
            get {
                return ResourceManager.GetString("BF_zeit_takt_und_alarm__DAILY_TIMER__dout__ISONT2_Desc", resourceCulture);
            }
        }

        public static string BF_zeit_takt_und_alarm__DAILY_TIMER__dout__ISVALID_Desc {
            get {
                return ResourceManager.GetString("BF_zeit_takt_und_alarm__DAILY_TIMER__dout__ISVALID_Desc", resourceCulture);
            }
        }

        public static string BF_zeit_takt_und_alarm__DAILY_TIMER__Name {
            get {
                return ResourceManager.GetString("BF_zeit_takt_und_alarm__DAILY_TIMER__Name", resourceCulture);
            }
        }

        public static string BF_zeit_takt_und_alarm__DAILY_TIMER__nin__OFF_T1__Desc {
            get {
                return ResourceManager.GetString("BF_zeit_takt_und_alarm__DAILY_TIMER__nin__OFF_T1__Desc", resourceCulture);
            }
        }

        public static string BF_zeit_takt_und_alarm__DAILY_TIMER__nin__OFF_T2__Desc {
            get {
                return ResourceManager.GetString("BF_zeit_takt_und_alarm__DAILY_TIMER__nin__OFF_T2__Desc", resourceCulture);
            }
        }

        public static string BF_zeit_takt_und_alarm__DAILY_TIMER__nin__ON_T1__Desc {
            get {
                return ResourceManager.GetString("BF_zeit_takt_und_alarm__DAILY_TIMER__nin__ON_T1__Desc", resourceCulture);
            }
        }

        public static string BF_zeit_takt_und_alarm__DAILY_TIMER__nin__ON_T2__Desc {
            get {
                return ResourceManager.GetString("BF_zeit_takt_und_alarm__DAILY_TIMER__nin__ON_T2__Desc", resourceCulture);
            }
        }

        public static string BF_zeit_takt_und_alarm__DAILY_TIMER__Status_FUNCTION_UNAVAILABLE {
            get {
                return ResourceManager.GetString("BF_zeit_takt_und_alarm__DAILY_TIMER__Status_FUNCTION_UNAVAILABLE", resourceCulture);
            }
        }

        public static string BF_zeit_takt_und_alarm__FREQUENZMESSUNG__DefaultName {
            get {
                return ResourceManager.GetString("BF_zeit_takt_und_alarm__FREQUENZMESSUNG__DefaultName", resourceCulture);
            }
        }

        public static string BF_zeit_takt_und_alarm__FREQUENZMESSUNG__Desc {
            get {
                return ResourceManager.GetString("BF_zeit_takt_und_alarm__FREQUENZMESSUNG__Desc", resourceCulture);
            }
        }

        public static string BF_zeit_takt_und_alarm__FREQUENZMESSUNG__din__SIGNAL_Desc {
            get {
                return ResourceManager.GetString("BF_zeit_takt_und_alarm__FREQUENZMESSUNG__din__SIGNAL_Desc", resourceCulture);
            }
        }

        public static string BF_zeit_takt_und_alarm__FREQUENZMESSUNG__Name {
            get {
                return ResourceManager.GetString("BF_zeit_takt_und_alarm__FREQUENZMESSUNG__Name", resourceCulture);
            }
        }

        public static string BF_zeit_takt_und_alarm__FREQUENZMESSUNG__nout__FREQ__Desc {
            get {
                return ResourceManager.GetString("BF_zeit_takt_und_alarm__FREQUENZMESSUNG__nout__FREQ__Desc", resourceCulture);
            }
        }

        public static string BF_zeit_takt_und_alarm__FREQUENZMESSUNG__Status_FUNCTION_UNAVAILABLE {
            get {
                return ResourceManager.GetString("BF_zeit_takt_und_alarm__FREQUENZMESSUNG__Status_FUNCTION_UNAVAILABLE", resourceCulture);
            }
        }

        public static string BF_zeit_takt_und_alarm__FUNKTIONSGENERATOR__DefaultName {
            get {
                return ResourceManager.GetString("BF_zeit_takt_und_alarm__FUNKTIONSGENERATOR__DefaultName", resourceCulture);
            }
        }

        public static string BF_zeit_takt_und_alarm__FUNKTIONSGENERATOR__Desc {
            get {
                return ResourceManager.GetString("BF_zeit_takt_und_alarm__FUNKTIONSGENERATOR__Desc", resourceCulture);
            }
        }

        public static string BF_zeit_takt_und_alarm__FUNKTIONSGENERATOR__din__ENABLE_Desc {
            get {
                return ResourceManager.GetString("BF_zeit_takt_und_alarm__FUNKTIONSGENERATOR__din__ENABLE_Desc", resourceCulture);
            }
        }

        public static string BF_zeit_takt_und_alarm__FUNKTIONSGENERATOR__Name {
            get {
                return ResourceManager.GetString("BF_zeit_takt_und_alarm__FUNKTIONSGENERATOR__Name", resourceCulture);
            }
        }

        public static string BF_zeit_takt_und_alarm__FUNKTIONSGENERATOR__nin__A__Desc {
            get {
                return ResourceManager.GetString("BF_zeit_takt_und_alarm__FUNKTIONSGENERATOR__nin__A__Desc", resourceCulture);
            }
        }

        public static string BF_zeit_takt_und_alarm__FUNKTIONSGENERATOR__nin__OFFSET__Desc {
            get {
                return ResourceManager.GetString("BF_zeit_takt_und_alarm__FUNKTIONSGENERATOR__nin__OFFSET__Desc", resourceCulture);
            }
        }

        public static string BF_zeit_takt_und_alarm__FUNKTIONSGENERATOR__nin__T__Desc {
            get {
                return ResourceManager.GetString("BF_zeit_takt_und_alarm__FUNKTIONSGENERATOR__nin__T__Desc", resourceCulture);
            }
        }

        public static string BF_zeit_takt_und_alarm__FUNKTIONSGENERATOR__nout__SIG__Desc {
            get {
                return ResourceManager.GetString("BF_zeit_takt_und_alarm__FUNKTIONSGENERATOR__nout__SIG__Desc", resourceCulture);
            }
        }

        public static string BF_zeit_takt_und_alarm__FUNKTIONSGENERATOR__param__FUNKTION__Desc {
            get {
                return ResourceManager.GetString("BF_zeit_takt_und_alarm__FUNKTIONSGENERATOR__param__FUNKTION__Desc", resourceCulture);
            }
        }

        public static string BF_zeit_takt_und_alarm__FUNKTIONSGENERATOR__param__FUNKTION__option__DREIECK__Desc {
            get {
                return ResourceManager.GetString("BF_zeit_takt_und_alarm__FUNKTIONSGENERATOR__param__FUNKTION__option__DREIECK__Desc", resourceCulture);
            }
        }

        public static string BF_zeit_takt_und_alarm__FUNKTIONSGENERATOR__param__FUNKTION__option__RECHTECK__Desc {
            get {
                return ResourceManager.GetString("BF_zeit_takt_und_alarm__FUNKTIONSGENERATOR__param__FUNKTION__option__RECHTECK__Desc", resourceCulture);
            }
        }

        public static string BF_zeit_takt_und_alarm__FUNKTIONSGENERATOR__param__FUNKTION__option__SAEGEZAHN__Desc {
            get {
                return ResourceManager.GetString("BF_zeit_takt_und_alarm__FUNKTIONSGENERATOR__param__FUNKTION__option__SAEGEZAHN__Desc", resourceCulture);
            }
        }

        public static string BF_zeit_takt_und_alarm__FUNKTIONSGENERATOR__param__FUNKTION__option__SINUS__Desc {
            get {
                return ResourceManager.GetString("BF_zeit_takt_und_alarm__FUNKTIONSGENERATOR__param__FUNKTION__option__SINUS__Desc", resourceCulture);
            }
        }

        public static string BF_zeit_takt_und_alarm__FUNKTIONSGENERATOR__param__FUNKTION__option__TRAPETZ__Desc {
            get {
                return ResourceManager.GetString("BF_zeit_takt_und_alarm__FUNKTIONSGENERATOR__param__FUNKTION__option__TRAPETZ__Desc", resourceCulture);
            }
        }

        public static string BF_zeit_takt_und_alarm__FUNKTIONSGENERATOR__Status_FUNCTION_UNAVAILABLE {
            get {
                return ResourceManager.GetString("BF_zeit_takt_und_alarm__FUNKTIONSGENERATOR__Status_FUNCTION_UNAVAILABLE", resourceCulture);
            }
        }

        public static string BF_zeit_takt_und_alarm__MONTHLY_TIMER__DefaultName {
            get {
                return ResourceManager.GetString("BF_zeit_takt_und_alarm__MONTHLY_TIMER__DefaultName", resourceCulture);
            }
        }

        public static string BF_zeit_takt_und_alarm__MONTHLY_TIMER__Desc {
            get {
                return ResourceManager.GetString("BF_zeit_takt_und_alarm__MONTHLY_TIMER__Desc", resourceCulture);
            }
        }

        public static string BF_zeit_takt_und_alarm__MONTHLY_TIMER__din__ENABLE_Desc {
            get {
                return ResourceManager.GetString("BF_zeit_takt_und_alarm__MONTHLY_TIMER__din__ENABLE_Desc", resourceCulture);
            }
        }

        public static string BF_zeit_takt_und_alarm__MONTHLY_TIMER__din__FORCE_OFF_Desc {
            get {
                return ResourceManager.GetString("BF_zeit_takt_und_alarm__MONTHLY_TIMER__din__FORCE_OFF_Desc", resourceCulture);
            }
        }

        public static string BF_zeit_takt_und_alarm__MONTHLY_TIMER__din__FORCE_ON_Desc {
            get {
                return ResourceManager.GetString("BF_zeit_takt_und_alarm__MONTHLY_TIMER__din__FORCE_ON_Desc", resourceCulture);
            }
        }

        public static string BF_zeit_takt_und_alarm__MONTHLY_TIMER__dout__ISFORCE_Desc {
            get {
                return ResourceManager.GetString("BF_zeit_takt_und_alarm__MONTHLY_TIMER__dout__ISFORCE_Desc", resourceCulture);
            }
        }

        public static string BF_zeit_takt_und_alarm__MONTHLY_TIMER__dout__ISON_Desc {
            get {
                return ResourceManager.GetString("BF_zeit_takt_und_alarm__MONTHLY_TIMER__dout__ISON_Desc", resourceCulture);
            }
        }

        public static string BF_zeit_takt_und_alarm__MONTHLY_TIMER__dout__ISONT1_Desc {
            get {
                return ResourceManager.GetString("BF_zeit_takt_und_alarm__MONTHLY_TIMER__dout__ISONT1_Desc", resourceCulture);
            }
        }

        public static string BF_zeit_takt_und_alarm__MONTHLY_TIMER__dout__ISONT2_Desc {
            get {
                return ResourceManager.GetString("BF_zeit_takt_und_alarm__MONTHLY_TIMER__dout__ISONT2_Desc", resourceCulture);
            }
        }

        public static string BF_zeit_takt_und_alarm__MONTHLY_TIMER__dout__ISVALID_Desc {
            get {
                return ResourceManager.GetString("BF_zeit_takt_und_alarm__MONTHLY_TIMER__dout__ISVALID_Desc", resourceCulture);
            }
        }

        public static string BF_zeit_takt_und_alarm__MONTHLY_TIMER__Name {
            get {
                return ResourceManager.GetString("BF_zeit_takt_und_alarm__MONTHLY_TIMER__Name", resourceCulture);
            }
        }

        public static string BF_zeit_takt_und_alarm__MONTHLY_TIMER__nin__OFF_T1__Desc {
            get {
                return ResourceManager.GetString("BF_zeit_takt_und_alarm__MONTHLY_TIMER__nin__OFF_T1__Desc", resourceCulture);
            }
        }

        public static string BF_zeit_takt_und_alarm__MONTHLY_TIMER__nin__OFF_T2__Desc {
            get {
                return ResourceManager.GetString("BF_zeit_takt_und_alarm__MONTHLY_TIMER__nin__OFF_T2__Desc", resourceCulture);
            }
        }

        public static string BF_zeit_takt_und_alarm__MONTHLY_TIMER__nin__ON_T1__Desc {
            get {
                return ResourceManager.GetString("BF_zeit_takt_und_alarm__MONTHLY_TIMER__nin__ON_T1__Desc", resourceCulture);
            }
        }

        public static string BF_zeit_takt_und_alarm__MONTHLY_TIMER__nin__ON_T2__Desc {
            get {
                return ResourceManager.GetString("BF_zeit_takt_und_alarm__MONTHLY_TIMER__nin__ON_T2__Desc", resourceCulture);
            }
        }

        public static string BF_zeit_takt_und_alarm__MONTHLY_TIMER__Status_FUNCTION_UNAVAILABLE {
            get {
                return ResourceManager.GetString("BF_zeit_takt_und_alarm__MONTHLY_TIMER__Status_FUNCTION_UNAVAILABLE", resourceCulture);
            }
        }

        public static string BF_zeit_takt_und_alarm__PWM_GENERIEREN__DefaultName {
            get {
                return ResourceManager.GetString("BF_zeit_takt_und_alarm__PWM_GENERIEREN__DefaultName", resourceCulture);
            }
        }

        public static string BF_zeit_takt_und_alarm__PWM_GENERIEREN__Desc {
            get {
                return ResourceManager.GetString("BF_zeit_takt_und_alarm__PWM_GENERIEREN__Desc", resourceCulture);
            }
        }

        public static string BF_zeit_takt_und_alarm__PWM_GENERIEREN__din__ENABLE_Desc {
            get {
                return ResourceManager.GetString("BF_zeit_takt_und_alarm__PWM_GENERIEREN__din__ENABLE_Desc", resourceCulture);
            }
        }

        public static string BF_zeit_takt_und_alarm__PWM_GENERIEREN__dout__SIGNAL_Desc {
            get {
                return ResourceManager.GetString("BF_zeit_takt_und_alarm__PWM_GENERIEREN__dout__SIGNAL_Desc", resourceCulture);
            }
        }

        public static string BF_zeit_takt_und_alarm__PWM_GENERIEREN__Name {
            get {
                return ResourceManager.GetString("BF_zeit_takt_und_alarm__PWM_GENERIEREN__Name", resourceCulture);
            }
        }

        public static string BF_zeit_takt_und_alarm__PWM_GENERIEREN__nin__PWM__Desc {
            get {
                return ResourceManager.GetString("BF_zeit_takt_und_alarm__PWM_GENERIEREN__nin__PWM__Desc", resourceCulture);
            }
        }

        public static string BF_zeit_takt_und_alarm__PWM_GENERIEREN__nin__PWM_T__Desc {
            get {
                return ResourceManager.GetString("BF_zeit_takt_und_alarm__PWM_GENERIEREN__nin__PWM_T__Desc", resourceCulture);
            }
        }

        public static string BF_zeit_takt_und_alarm__PWM_GENERIEREN__nout__OFF_TIME__Desc {
            get {
                return ResourceManager.GetString("BF_zeit_takt_und_alarm__PWM_GENERIEREN__nout__OFF_TIME__Desc", resourceCulture);
            }
        }

        public static string BF_zeit_takt_und_alarm__PWM_GENERIEREN__nout__ON_TIME__Desc {
            get {
                return ResourceManager.GetString("BF_zeit_takt_und_alarm__PWM_GENERIEREN__nout__ON_TIME__Desc", resourceCulture);
            }
        }

        public static string BF_zeit_takt_und_alarm__PWM_GENERIEREN__Status_FUNCTION_UNAVAILABLE {
            get {
                return ResourceManager.GetString("BF_zeit_takt_und_alarm__PWM_GENERIEREN__Status_FUNCTION_UNAVAILABLE", resourceCulture);
            }
        }

        public static string BF_zeit_takt_und_alarm__PWM_MESSUNG__DefaultName {
            get {
                return ResourceManager.GetString("BF_zeit_takt_und_alarm__PWM_MESSUNG__DefaultName", resourceCulture);
            }
        }

        public static string BF_zeit_takt_und_alarm__PWM_MESSUNG__Desc {
            get {
                return ResourceManager.GetString("BF_zeit_takt_und_alarm__PWM_MESSUNG__Desc", resourceCulture);
            }
        }
    }
}
