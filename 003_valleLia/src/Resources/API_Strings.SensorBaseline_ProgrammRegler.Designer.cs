namespace valleLia.Resources {
    public partial class API_Strings {
        
        public static string BF_messwertverarbeitung__SENSOR_BASELINE__nout__MAXBASELINE__Desc {
            get {
                return ResourceManager.GetString("BF_messwertverarbeitung__SENSOR_BASELINE__nout__MAXBASELINE__Desc", resourceCulture);
            }
        }
        
        public static string BF_messwertverarbeitung__SENSOR_BASELINE__nout__X_MEAN__Desc {
            get {
                return ResourceManager.GetString("BF_messwertverarbeitung__SENSOR_BASELINE__nout__X_MEAN__Desc", resourceCulture);
            }
        }
        
        public static string BF_messwertverarbeitung__SENSOR_BASELINE__nout__X_MEAN_LONG__Desc {
            get {
                return ResourceManager.GetString("BF_messwertverarbeitung__SENSOR_BASELINE__nout__X_MEAN_LONG__Desc", resourceCulture);
            }
        }
        
        public static string BF_messwertverarbeitung__SENSOR_BASELINE__Status_FUNCTION_UNAVAILABLE {
            get {
                return ResourceManager.GetString("BF_messwertverarbeitung__SENSOR_BASELINE__Status_FUNCTION_UNAVAILABLE", resourceCulture);
            }
        }
        
        public static string BF_messwertverarbeitung__THERMOELEMENT__DefaultName {
            get {
                return ResourceManager.GetString("BF_messwertverarbeitung__THERMOELEMENT__DefaultName", resourceCulture);
            }
        }
        
        public static string BF_messwertverarbeitung__THERMOELEMENT__Desc {
            get {
                return ResourceManager.GetString("BF_messwertverarbeitung__THERMOELEMENT__Desc", resourceCulture);
            }
        }
        
        public static string BF_messwertverarbeitung__THERMOELEMENT__dout__VALID_Desc {
            get {
                return ResourceManager.GetString("BF_messwertverarbeitung__THERMOELEMENT__dout__VALID_Desc", resourceCulture);
            }
        }
        
        public static string BF_messwertverarbeitung__THERMOELEMENT__Name {
            get {
                return ResourceManager.GetString("BF_messwertverarbeitung__THERMOELEMENT__Name", resourceCulture);
            }
        }
        
        public static string BF_messwertverarbeitung__THERMOELEMENT__nin__MAX_C__Desc {
            get {
                return ResourceManager.GetString("BF_messwertverarbeitung__THERMOELEMENT__nin__MAX_C__Desc", resourceCulture);
            }
        }
        
        public static string BF_messwertverarbeitung__THERMOELEMENT__nin__MIN_C__Desc {
            get {
                return ResourceManager.GetString("BF_messwertverarbeitung__THERMOELEMENT__nin__MIN_C__Desc", resourceCulture);
            }
        }
        
        public static string BF_messwertverarbeitung__THERMOELEMENT__nin__T_REF_C__Desc {
            get {
                return ResourceManager.GetString("BF_messwertverarbeitung__THERMOELEMENT__nin__T_REF_C__Desc", resourceCulture);
            }
        }
        
        public static string BF_messwertverarbeitung__THERMOELEMENT__nin__U_MV__Desc {
            get {
                return ResourceManager.GetString("BF_messwertverarbeitung__THERMOELEMENT__nin__U_MV__Desc", resourceCulture);
            }
        }
        
        public static string BF_messwertverarbeitung__THERMOELEMENT__nout__T_C__Desc {
            get {
                return ResourceManager.GetString("BF_messwertverarbeitung__THERMOELEMENT__nout__T_C__Desc", resourceCulture);
            }
        }
        
        public static string BF_messwertverarbeitung__THERMOELEMENT__param__CHECKRANGE__Desc {
            get {
                return ResourceManager.GetString("BF_messwertverarbeitung__THERMOELEMENT__param__CHECKRANGE__Desc", resourceCulture);
            }
        }
        
        public static string BF_messwertverarbeitung__THERMOELEMENT__param__KENNLINIE__Desc {
            get {
                return ResourceManager.GetString("BF_messwertverarbeitung__THERMOELEMENT__param__KENNLINIE__Desc", resourceCulture);
            }
        }
        
        public static string BF_messwertverarbeitung__THERMOELEMENT__Status_APPLICATION_RANGE {
            get {
                return ResourceManager.GetString("BF_messwertverarbeitung__THERMOELEMENT__Status_APPLICATION_RANGE", resourceCulture);
            }
        }
        
        public static string BF_messwertverarbeitung__THERMOELEMENT__Status_COLD_RANGE {
            get {
                return ResourceManager.GetString("BF_messwertverarbeitung__THERMOELEMENT__Status_COLD_RANGE", resourceCulture);
            }
        }
        
        public static string BF_messwertverarbeitung__THERMOELEMENT__Status_CURVE_MISSING {
            get {
                return ResourceManager.GetString("BF_messwertverarbeitung__THERMOELEMENT__Status_CURVE_MISSING", resourceCulture);
            }
        }
        
        public static string BF_messwertverarbeitung__THERMOELEMENT__Status_DATA_MISSING {
            get {
                return ResourceManager.GetString("BF_messwertverarbeitung__THERMOELEMENT__Status_DATA_MISSING", resourceCulture);
            }
        }
        
        public static string BF_messwertverarbeitung__THERMOELEMENT__Status_FUNCTION_UNAVAILABLE {
            get {
                return ResourceManager.GetString("BF_messwertverarbeitung__THERMOELEMENT__Status_FUNCTION_UNAVAILABLE", resourceCulture);
            }
        }
        
        public static string BF_messwertverarbeitung__THERMOELEMENT__Status_INVALID_DATA {
            get {
                return ResourceManager.GetString("BF_messwertverarbeitung__THERMOELEMENT__Status_INVALID_DATA", resourceCulture);
            }
        }
        
        public static string BF_messwertverarbeitung__THERMOELEMENT__Status_INVALID_INPUT {
            get {
                return ResourceManager.GetString("BF_messwertverarbeitung__THERMOELEMENT__Status_INVALID_INPUT", resourceCulture);
            }
        }
        
        public static string BF_messwertverarbeitung__THERMOELEMENT__Status_MEASUREMENT_RANGE {
            get {
                return ResourceManager.GetString("BF_messwertverarbeitung__THERMOELEMENT__Status_MEASUREMENT_RANGE", resourceCulture);
            }
        }
        
        public static string BF_messwertverarbeitung__THERMOELEMENT__Status_NO_MEMORY {
            get {
                return ResourceManager.GetString("BF_messwertverarbeitung__THERMOELEMENT__Status_NO_MEMORY", resourceCulture);
            }
        }
        
        public static string BF_messwertverarbeitung__THERMOELEMENT__Status_READ_ERROR {
            get {
                return ResourceManager.GetString("BF_messwertverarbeitung__THERMOELEMENT__Status_READ_ERROR", resourceCulture);
            }
        }
        
        public static string BF_onewire__DS18B20__DefaultName {
            get {
                return ResourceManager.GetString("BF_onewire__DS18B20__DefaultName", resourceCulture);
            }
        }
        
        public static string BF_onewire__DS18B20__Desc {
            get {
                return ResourceManager.GetString("BF_onewire__DS18B20__Desc", resourceCulture);
            }
        }
        
        public static string BF_onewire__DS18B20__dout__FAULT_Desc {
            get {
                return ResourceManager.GetString("BF_onewire__DS18B20__dout__FAULT_Desc", resourceCulture);
            }
        }
        
        public static string BF_onewire__DS18B20__Name {
            get {
                return ResourceManager.GetString("BF_onewire__DS18B20__Name", resourceCulture);
            }
        }
        
        public static string BF_onewire__DS18B20__nin__OFFSET__Desc {
            get {
                return ResourceManager.GetString("BF_onewire__DS18B20__nin__OFFSET__Desc", resourceCulture);
            }
        }
        
        public static string BF_onewire__DS18B20__nout__T__Desc {
            get {
                return ResourceManager.GetString("BF_onewire__DS18B20__nout__T__Desc", resourceCulture);
            }
        }
        
        public static string BF_onewire__DS18B20__setting__ADDRH__Desc {
            get {
                return ResourceManager.GetString("BF_onewire__DS18B20__setting__ADDRH__Desc", resourceCulture);
            }
        }
        
        public static string BF_onewire__DS18B20__setting__ADDRL__Desc {
            get {
                return ResourceManager.GetString("BF_onewire__DS18B20__setting__ADDRL__Desc", resourceCulture);
            }
        }
        
        public static string BF_onewire__DS18B20__Status_FUNCTION_UNAVAILABLE {
            get {
                return ResourceManager.GetString("BF_onewire__DS18B20__Status_FUNCTION_UNAVAILABLE", resourceCulture);
            }
        }
        
        public static string BF_onewire__DS18B20__Status_ONEWIRE_BUS_INIT_FAILED {
            get {
                return ResourceManager.GetString("BF_onewire__DS18B20__Status_ONEWIRE_BUS_INIT_FAILED", resourceCulture);
            }
        }
        
        public static string BF_onewire__DS18B20__Status_SENSOR_NOT_FOUND {
            get {
                return ResourceManager.GetString("BF_onewire__DS18B20__Status_SENSOR_NOT_FOUND", resourceCulture);
            }
        }
        
        public static string BF_regler__D_GLIED__DefaultName {
            get {
                return ResourceManager.GetString("BF_regler__D_GLIED__DefaultName", resourceCulture);
            }
        }
        
        public static string BF_regler__D_GLIED__Desc {
            get {
                return ResourceManager.GetString("BF_regler__D_GLIED__Desc", resourceCulture);
            }
        }
        
        public static string BF_regler__D_GLIED__Name {
            get {
                return ResourceManager.GetString("BF_regler__D_GLIED__Name", resourceCulture);
            }
        }
        
        public static string BF_regler__D_GLIED__nin__INTERVAL__Desc {
            get {
                return ResourceManager.GetString("BF_regler__D_GLIED__nin__INTERVAL__Desc", resourceCulture);
            }
        }
        
        public static string BF_regler__D_GLIED__nin__K__Desc {
            get {
                return ResourceManager.GetString("BF_regler__D_GLIED__nin__K__Desc", resourceCulture);
            }
        }
        
        public static string BF_regler__D_GLIED__nin__X__Desc {
            get {
                return ResourceManager.GetString("BF_regler__D_GLIED__nin__X__Desc", resourceCulture);
            }
        }
        
        public static string BF_regler__D_GLIED__nout__Y__Desc {
            get {
                return ResourceManager.GetString("BF_regler__D_GLIED__nout__Y__Desc", resourceCulture);
            }
        }
        
        public static string BF_regler__D_GLIED__Status_FUNCTION_UNAVAILABLE {
            get {
                return ResourceManager.GetString("BF_regler__D_GLIED__Status_FUNCTION_UNAVAILABLE", resourceCulture);
            }
        }
        
        public static string BF_regler__DREIPUNKTREGLER__DefaultName {
            get {
                return ResourceManager.GetString("BF_regler__DREIPUNKTREGLER__DefaultName", resourceCulture);
            }
        }
        
        public static string BF_regler__DREIPUNKTREGLER__Desc {
            get {
                return ResourceManager.GetString("BF_regler__DREIPUNKTREGLER__Desc", resourceCulture);
            }
        }
        
        public static string BF_regler__DREIPUNKTREGLER__din__ENABLE_Desc {
            get {
                return ResourceManager.GetString("BF_regler__DREIPUNKTREGLER__din__ENABLE_Desc", resourceCulture);
            }
        }
        
        public static string BF_regler__DREIPUNKTREGLER__dout__OUT_DOWN_Desc {
            get {
                return ResourceManager.GetString("BF_regler__DREIPUNKTREGLER__dout__OUT_DOWN_Desc", resourceCulture);
            }
        }
        
        public static string BF_regler__DREIPUNKTREGLER__dout__OUT_TOP_Desc {
            get {
                return ResourceManager.GetString("BF_regler__DREIPUNKTREGLER__dout__OUT_TOP_Desc", resourceCulture);
            }
        }
        
        public static string BF_regler__DREIPUNKTREGLER__Name {
            get {
                return ResourceManager.GetString("BF_regler__DREIPUNKTREGLER__Name", resourceCulture);
            }
        }
        
        public static string BF_regler__DREIPUNKTREGLER__nin__IST__Desc {
            get {
                return ResourceManager.GetString("BF_regler__DREIPUNKTREGLER__nin__IST__Desc", resourceCulture);
            }
        }
        
        public static string BF_regler__DREIPUNKTREGLER__nin__LINE1__Desc {
            get {
                return ResourceManager.GetString("BF_regler__DREIPUNKTREGLER__nin__LINE1__Desc", resourceCulture);
            }
        }
        
        public static string BF_regler__DREIPUNKTREGLER__nin__LINE2__Desc {
            get {
                return ResourceManager.GetString("BF_regler__DREIPUNKTREGLER__nin__LINE2__Desc", resourceCulture);
            }
        }
        
        public static string BF_regler__DREIPUNKTREGLER__nin__LINE3__Desc {
            get {
                return ResourceManager.GetString("BF_regler__DREIPUNKTREGLER__nin__LINE3__Desc", resourceCulture);
            }
        }
        
        public static string BF_regler__DREIPUNKTREGLER__Status_FUNCTION_UNAVAILABLE {
            get {
                return ResourceManager.GetString("BF_regler__DREIPUNKTREGLER__Status_FUNCTION_UNAVAILABLE", resourceCulture);
            }
        }
        
        public static string BF_regler__EXT_PID_REGLER__DefaultName {
            get {
                return ResourceManager.GetString("BF_regler__EXT_PID_REGLER__DefaultName", resourceCulture);
            }
        }
        
        public static string BF_regler__EXT_PID_REGLER__Desc {
            get {
                return ResourceManager.GetString("BF_regler__EXT_PID_REGLER__Desc", resourceCulture);
            }
        }
        
        public static string BF_regler__EXT_PID_REGLER__din__ENABLE_Desc {
            get {
                return ResourceManager.GetString("BF_regler__EXT_PID_REGLER__din__ENABLE_Desc", resourceCulture);
            }
        }
        
        public static string BF_regler__EXT_PID_REGLER__din__I_RESET_Desc {
            get {
                return ResourceManager.GetString("BF_regler__EXT_PID_REGLER__din__I_RESET_Desc", resourceCulture);
            }
        }
        
        public static string BF_regler__EXT_PID_REGLER__din__RAMPE_Desc {
            get {
                return ResourceManager.GetString("BF_regler__EXT_PID_REGLER__din__RAMPE_Desc", resourceCulture);
            }
        }
        
        public static string BF_regler__EXT_PID_REGLER__din__USE_HOLDBACK_Desc {
            get {
                return ResourceManager.GetString("BF_regler__EXT_PID_REGLER__din__USE_HOLDBACK_Desc", resourceCulture);
            }
        }
        
        public static string BF_regler__EXT_PID_REGLER__dout__IS_HOLDBACK_Desc {
            get {
                return ResourceManager.GetString("BF_regler__EXT_PID_REGLER__dout__IS_HOLDBACK_Desc", resourceCulture);
            }
        }
        
        public static string BF_regler__EXT_PID_REGLER__dout__IS_I_LIMIT_Desc {
            get {
                return ResourceManager.GetString("BF_regler__EXT_PID_REGLER__dout__IS_I_LIMIT_Desc", resourceCulture);
            }
        }
        
        public static string BF_regler__EXT_PID_REGLER__dout__RAMP_DOWN_Desc {
            get {
                return ResourceManager.GetString("BF_regler__EXT_PID_REGLER__dout__RAMP_DOWN_Desc", resourceCulture);
            }
        }
        
        public static string BF_regler__EXT_PID_REGLER__dout__RAMP_UP_Desc {
            get {
                return ResourceManager.GetString("BF_regler__EXT_PID_REGLER__dout__RAMP_UP_Desc", resourceCulture);
            }
        }
        
        public static string BF_regler__EXT_PID_REGLER__Name {
            get {
                return ResourceManager.GetString("BF_regler__EXT_PID_REGLER__Name", resourceCulture);
            }
        }
        
        public static string BF_regler__EXT_PID_REGLER__nin__D__Desc {
            get {
                return ResourceManager.GetString("BF_regler__EXT_PID_REGLER__nin__D__Desc", resourceCulture);
            }
        }
        
        public static string BF_regler__EXT_PID_REGLER__nin__HOLDBACK__Desc {
            get {
                return ResourceManager.GetString("BF_regler__EXT_PID_REGLER__nin__HOLDBACK__Desc", resourceCulture);
            }
        }
        
        public static string BF_regler__EXT_PID_REGLER__nin__I__Desc {
            get {
                return ResourceManager.GetString("BF_regler__EXT_PID_REGLER__nin__I__Desc", resourceCulture);
            }
        }
        
        public static string BF_regler__EXT_PID_REGLER__nin__INTERVALL__Desc {
            get {
                return ResourceManager.GetString("BF_regler__EXT_PID_REGLER__nin__INTERVALL__Desc", resourceCulture);
            }
        }
        
        public static string BF_regler__EXT_PID_REGLER__nin__IST__Desc {
            get {
                return ResourceManager.GetString("BF_regler__EXT_PID_REGLER__nin__IST__Desc", resourceCulture);
            }
        }
        
        public static string BF_regler__EXT_PID_REGLER__nin__P__Desc {
            get {
                return ResourceManager.GetString("BF_regler__EXT_PID_REGLER__nin__P__Desc", resourceCulture);
            }
        }
        
        public static string BF_regler__EXT_PID_REGLER__nin__RAMP__Desc {
            get {
                return ResourceManager.GetString("BF_regler__EXT_PID_REGLER__nin__RAMP__Desc", resourceCulture);
            }
        }
        
        public static string BF_regler__EXT_PID_REGLER__nin__SOLL__Desc {
            get {
                return ResourceManager.GetString("BF_regler__EXT_PID_REGLER__nin__SOLL__Desc", resourceCulture);
            }
        }
        
        public static string BF_regler__EXT_PID_REGLER__nin__Y_MAX__Desc {
            get {
                return ResourceManager.GetString("BF_regler__EXT_PID_REGLER__nin__Y_MAX__Desc", resourceCulture);
            }
        }
        
        public static string BF_regler__EXT_PID_REGLER__nin__Y_MIN__Desc {
            get {
                return ResourceManager.GetString("BF_regler__EXT_PID_REGLER__nin__Y_MIN__Desc", resourceCulture);
            }
        }
        
        public static string BF_regler__EXT_PID_REGLER__nout__DA__Desc {
            get {
                return ResourceManager.GetString("BF_regler__EXT_PID_REGLER__nout__DA__Desc", resourceCulture);
            }
        }
        
        public static string BF_regler__EXT_PID_REGLER__nout__E__Desc {
            get {
                return ResourceManager.GetString("BF_regler__EXT_PID_REGLER__nout__E__Desc", resourceCulture);
            }
        }
        
        public static string BF_regler__EXT_PID_REGLER__nout__ESUM__Desc {
            get {
                return ResourceManager.GetString("BF_regler__EXT_PID_REGLER__nout__ESUM__Desc", resourceCulture);
            }
        }
        
        public static string BF_regler__EXT_PID_REGLER__nout__IA__Desc {
            get {
                return ResourceManager.GetString("BF_regler__EXT_PID_REGLER__nout__IA__Desc", resourceCulture);
            }
        }
        
        public static string BF_regler__EXT_PID_REGLER__nout__PA__Desc {
            get {
                return ResourceManager.GetString("BF_regler__EXT_PID_REGLER__nout__PA__Desc", resourceCulture);
            }
        }
        
        public static string BF_regler__EXT_PID_REGLER__nout__RAMP_SOLL__Desc {
            get {
                return ResourceManager.GetString("BF_regler__EXT_PID_REGLER__nout__RAMP_SOLL__Desc", resourceCulture);
            }
        }
        
        public static string BF_regler__EXT_PID_REGLER__nout__Y__Desc {
            get {
                return ResourceManager.GetString("BF_regler__EXT_PID_REGLER__nout__Y__Desc", resourceCulture);
            }
        }
        
        public static string BF_regler__EXT_PID_REGLER__param__I_LIMIT__Desc {
            get {
                return ResourceManager.GetString("BF_regler__EXT_PID_REGLER__param__I_LIMIT__Desc", resourceCulture);
            }
        }
        
        public static string BF_regler__EXT_PID_REGLER__Status_FUNCTION_UNAVAILABLE {
            get {
                return ResourceManager.GetString("BF_regler__EXT_PID_REGLER__Status_FUNCTION_UNAVAILABLE", resourceCulture);
            }
        }
        
        public static string BF_regler__FEHLER__DefaultName {
            get {
                return ResourceManager.GetString("BF_regler__FEHLER__DefaultName", resourceCulture);
            }
        }
        
        public static string BF_regler__FEHLER__Desc {
            get {
                return ResourceManager.GetString("BF_regler__FEHLER__Desc", resourceCulture);
            }
        }
        
        public static string BF_regler__FEHLER__Name {
            get {
                return ResourceManager.GetString("BF_regler__FEHLER__Name", resourceCulture);
            }
        }
        
        public static string BF_regler__FEHLER__nin__IST__Desc {
            get {
                return ResourceManager.GetString("BF_regler__FEHLER__nin__IST__Desc", resourceCulture);
            }
        }
        
        public static string BF_regler__FEHLER__nin__SOLL__Desc {
            get {
                return ResourceManager.GetString("BF_regler__FEHLER__nin__SOLL__Desc", resourceCulture);
            }
        }
        
        public static string BF_regler__FEHLER__nout__ERROR__Desc {
            get {
                return ResourceManager.GetString("BF_regler__FEHLER__nout__ERROR__Desc", resourceCulture);
            }
        }
        
        public static string BF_regler__FEHLER__Status_FUNCTION_UNAVAILABLE {
            get {
                return ResourceManager.GetString("BF_regler__FEHLER__Status_FUNCTION_UNAVAILABLE", resourceCulture);
            }
        }
        
        public static string BF_regler__I_GLIED__DefaultName {
            get {
                return ResourceManager.GetString("BF_regler__I_GLIED__DefaultName", resourceCulture);
            }
        }
        
        public static string BF_regler__I_GLIED__Desc {
            get {
                return ResourceManager.GetString("BF_regler__I_GLIED__Desc", resourceCulture);
            }
        }
        
        public static string BF_regler__I_GLIED__din__RESET_Desc {
            get {
                return ResourceManager.GetString("BF_regler__I_GLIED__din__RESET_Desc", resourceCulture);
            }
        }
        
        public static string BF_regler__I_GLIED__Name {
            get {
                return ResourceManager.GetString("BF_regler__I_GLIED__Name", resourceCulture);
            }
        }
        
        public static string BF_regler__I_GLIED__nin__INTERVAL__Desc {
            get {
                return ResourceManager.GetString("BF_regler__I_GLIED__nin__INTERVAL__Desc", resourceCulture);
            }
        }
        
        public static string BF_regler__I_GLIED__nin__K__Desc {
            get {
                return ResourceManager.GetString("BF_regler__I_GLIED__nin__K__Desc", resourceCulture);
            }
        }
        
        public static string BF_regler__I_GLIED__nin__X__Desc {
            get {
                return ResourceManager.GetString("BF_regler__I_GLIED__nin__X__Desc", resourceCulture);
            }
        }
        
        public static string BF_regler__I_GLIED__nout__Y__Desc {
            get {
                return ResourceManager.GetString("BF_regler__I_GLIED__nout__Y__Desc", resourceCulture);
            }
        }
        
        public static string BF_regler__I_GLIED__Status_FUNCTION_UNAVAILABLE {
            get {
                return ResourceManager.GetString("BF_regler__I_GLIED__Status_FUNCTION_UNAVAILABLE", resourceCulture);
            }
        }
        
        public static string BF_regler__P_GLIED__DefaultName {
            get {
                return ResourceManager.GetString("BF_regler__P_GLIED__DefaultName", resourceCulture);
            }
        }
        
        public static string BF_regler__P_GLIED__Desc {
            get {
                return ResourceManager.GetString("BF_regler__P_GLIED__Desc", resourceCulture);
            }
        }
        
        public static string BF_regler__P_GLIED__Name {
            get {
                return ResourceManager.GetString("BF_regler__P_GLIED__Name", resourceCulture);
            }
        }
        
        public static string BF_regler__P_GLIED__nin__K__Desc {
            get {
                return ResourceManager.GetString("BF_regler__P_GLIED__nin__K__Desc", resourceCulture);
            }
        }
        
        public static string BF_regler__P_GLIED__nin__X__Desc {
            get {
                return ResourceManager.GetString("BF_regler__P_GLIED__nin__X__Desc", resourceCulture);
            }
        }
        
        public static string BF_regler__P_GLIED__nout__Y__Desc {
            get {
                return ResourceManager.GetString("BF_regler__P_GLIED__nout__Y__Desc", resourceCulture);
            }
        }
        
        public static string BF_regler__P_GLIED__Status_FUNCTION_UNAVAILABLE {
            get {
                return ResourceManager.GetString("BF_regler__P_GLIED__Status_FUNCTION_UNAVAILABLE", resourceCulture);
            }
        }
        
        public static string BF_regler__PID_REGLER__DefaultName {
            get {
                return ResourceManager.GetString("BF_regler__PID_REGLER__DefaultName", resourceCulture);
            }
        }
        
        public static string BF_regler__PID_REGLER__Desc {
            get {
                return ResourceManager.GetString("BF_regler__PID_REGLER__Desc", resourceCulture);
            }
        }
        
        public static string BF_regler__PID_REGLER__din__ENABLE_Desc {
            get {
                return ResourceManager.GetString("BF_regler__PID_REGLER__din__ENABLE_Desc", resourceCulture);
            }
        }
        
        public static string BF_regler__PID_REGLER__din__I_RESET_Desc {
            get {
                return ResourceManager.GetString("BF_regler__PID_REGLER__din__I_RESET_Desc", resourceCulture);
            }
        }
        
        public static string BF_regler__PID_REGLER__dout__IS_LIMIT_Desc {
            get {
                return ResourceManager.GetString("BF_regler__PID_REGLER__dout__IS_LIMIT_Desc", resourceCulture);
            }
        }
        
        public static string BF_regler__PID_REGLER__Name {
            get {
                return ResourceManager.GetString("BF_regler__PID_REGLER__Name", resourceCulture);
            }
        }
        
        public static string BF_regler__PID_REGLER__nin__D__Desc {
            get {
                return ResourceManager.GetString("BF_regler__PID_REGLER__nin__D__Desc", resourceCulture);
            }
        }
        
        public static string BF_regler__PID_REGLER__nin__I__Desc {
            get {
                return ResourceManager.GetString("BF_regler__PID_REGLER__nin__I__Desc", resourceCulture);
            }
        }
        
        public static string BF_regler__PID_REGLER__nin__INTERVALL__Desc {
            get {
                return ResourceManager.GetString("BF_regler__PID_REGLER__nin__INTERVALL__Desc", resourceCulture);
            }
        }
        
        public static string BF_regler__PID_REGLER__nin__IST__Desc {
            get {
                return ResourceManager.GetString("BF_regler__PID_REGLER__nin__IST__Desc", resourceCulture);
            }
        }
        
        public static string BF_regler__PID_REGLER__nin__P__Desc {
            get {
                return ResourceManager.GetString("BF_regler__PID_REGLER__nin__P__Desc", resourceCulture);
            }
        }
        
        public static string BF_regler__PID_REGLER__nin__SOLL__Desc {
            get {
                return ResourceManager.GetString("BF_regler__PID_REGLER__nin__SOLL__Desc", resourceCulture);
            }
        }
        
        public static string BF_regler__PID_REGLER__nin__Y_MAX__Desc {
            get {
                return ResourceManager.GetString("BF_regler__PID_REGLER__nin__Y_MAX__Desc", resourceCulture);
            }
        }
        
        public static string BF_regler__PID_REGLER__nin__Y_MIN__Desc {
            get {
                return ResourceManager.GetString("BF_regler__PID_REGLER__nin__Y_MIN__Desc", resourceCulture);
            }
        }
        
        public static string BF_regler__PID_REGLER__nout__DA__Desc {
            get {
                return ResourceManager.GetString("BF_regler__PID_REGLER__nout__DA__Desc", resourceCulture);
            }
        }
        
        public static string BF_regler__PID_REGLER__nout__E__Desc {
            get {
                return ResourceManager.GetString("BF_regler__PID_REGLER__nout__E__Desc", resourceCulture);
            }
        }
        
        public static string BF_regler__PID_REGLER__nout__ESUM__Desc {
            get {
                return ResourceManager.GetString("BF_regler__PID_REGLER__nout__ESUM__Desc", resourceCulture);
            }
        }
        
        public static string BF_regler__PID_REGLER__nout__IA__Desc {
            get {
                return ResourceManager.GetString("BF_regler__PID_REGLER__nout__IA__Desc", resourceCulture);
            }
        }
        
        public static string BF_regler__PID_REGLER__nout__PA__Desc {
            get {
                return ResourceManager.GetString("BF_regler__PID_REGLER__nout__PA__Desc", resourceCulture);
            }
        }
        
        public static string BF_regler__PID_REGLER__nout__Y__Desc {
            get {
                return ResourceManager.GetString("BF_regler__PID_REGLER__nout__Y__Desc", resourceCulture);
            }
        }
        
        public static string BF_regler__PID_REGLER__param__I_LIMIT__Desc {
            get {
                return ResourceManager.GetString("BF_regler__PID_REGLER__param__I_LIMIT__Desc", resourceCulture);
            }
        }
        
        public static string BF_regler__PID_REGLER__Status_FUNCTION_UNAVAILABLE {
            get {
                return ResourceManager.GetString("BF_regler__PID_REGLER__Status_FUNCTION_UNAVAILABLE", resourceCulture);
            }
        }
        
        public static string BF_regler__PROGRAMM_REGLER__DefaultName {
            get {
                return ResourceManager.GetString("BF_regler__PROGRAMM_REGLER__DefaultName", resourceCulture);
            }
        }
        
        public static string BF_regler__PROGRAMM_REGLER__Desc {
            get {
                return ResourceManager.GetString("BF_regler__PROGRAMM_REGLER__Desc", resourceCulture);
            }
        }
        
        public static string BF_regler__PROGRAMM_REGLER__din__ENABLE_Desc {
            get {
                return ResourceManager.GetString("BF_regler__PROGRAMM_REGLER__din__ENABLE_Desc", resourceCulture);
            }
        }
        
        public static string BF_regler__PROGRAMM_REGLER__din__START_Desc {
            get {
                return ResourceManager.GetString("BF_regler__PROGRAMM_REGLER__din__START_Desc", resourceCulture);
            }
        }
        
        public static string BF_regler__PROGRAMM_REGLER__din__STOP_Desc {
            get {
                return ResourceManager.GetString("BF_regler__PROGRAMM_REGLER__din__STOP_Desc", resourceCulture);
            }
        }
        
        public static string BF_regler__PROGRAMM_REGLER__dout__ISHOLDBACK_Desc {
            get {
                return ResourceManager.GetString("BF_regler__PROGRAMM_REGLER__dout__ISHOLDBACK_Desc", resourceCulture);
            }
        }
        
        public static string BF_regler__PROGRAMM_REGLER__dout__ISRAMP_Desc {
            get {
                return ResourceManager.GetString("BF_regler__PROGRAMM_REGLER__dout__ISRAMP_Desc", resourceCulture);
            }
        }
        
        public static string BF_regler__PROGRAMM_REGLER__dout__ISRUN_Desc {
            get {
                return ResourceManager.GetString("BF_regler__PROGRAMM_REGLER__dout__ISRUN_Desc", resourceCulture);
            }
        }
        
        public static string BF_regler__PROGRAMM_REGLER__Name {
            get {
                return ResourceManager.GetString("BF_regler__PROGRAMM_REGLER__Name", resourceCulture);
            }
        }
        
        public static string BF_regler__PROGRAMM_REGLER__nin__HOLD__Desc {
            get {
                return ResourceManager.GetString("BF_regler__PROGRAMM_REGLER__nin__HOLD__Desc", resourceCulture);
            }
        }
        
        public static string BF_regler__PROGRAMM_REGLER__nin__HOLDBACK__Desc {
            get {
                return ResourceManager.GetString("BF_regler__PROGRAMM_REGLER__nin__HOLDBACK__Desc", resourceCulture);
            }
        }
        
        public static string BF_regler__PROGRAMM_REGLER__nin__IST__Desc {
            get {
                return ResourceManager.GetString("BF_regler__PROGRAMM_REGLER__nin__IST__Desc", resourceCulture);
            }
        }
    }
}
