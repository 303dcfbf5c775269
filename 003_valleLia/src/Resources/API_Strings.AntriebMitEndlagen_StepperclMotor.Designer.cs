namespace valleLia.Resources {
    public partial class API_Strings {
        
        public static string BF_automatisierung__ANTRIEB_MIT_ENDLAGEN__nin__MAX_MOVE_TIME__Desc {
            get {
                return ResourceManager.GetString("BF_automatisierung__ANTRIEB_MIT_ENDLAGEN__nin__MAX_MOVE_TIME__Desc", resourceCulture);
            }
        }
        
        public static string BF_automatisierung__ANTRIEB_MIT_ENDLAGEN__nout__MOVE_TIME__Desc {
            get {
                return ResourceManager.GetString("BF_automatisierung__ANTRIEB_MIT_ENDLAGEN__nout__MOVE_TIME__Desc", resourceCulture);
            }
        }
        
        public static string BF_automatisierung__ANTRIEB_MIT_ENDLAGEN__nout__STATE__Desc {
            get {
                return ResourceManager.GetString("BF_automatisierung__ANTRIEB_MIT_ENDLAGEN__nout__STATE__Desc", resourceCulture);
            }
        }
        
        public static string BF_automatisierung__ANTRIEB_MIT_ENDLAGEN__param__ERROR_CHECK__Desc {
            get {
                return ResourceManager.GetString("BF_automatisierung__ANTRIEB_MIT_ENDLAGEN__param__ERROR_CHECK__Desc", resourceCulture);
            }
        }
        
        public static string BF_automatisierung__ANTRIEB_MIT_ENDLAGEN__param__FIRST_LEFT__Desc {
            get {
                return ResourceManager.GetString("BF_automatisierung__ANTRIEB_MIT_ENDLAGEN__param__FIRST_LEFT__Desc", resourceCulture);
            }
        }
        
        public static string BF_automatisierung__ANTRIEB_MIT_ENDLAGEN__Status_FUNCTION_UNAVAILABLE {
            get {
                return ResourceManager.GetString("BF_automatisierung__ANTRIEB_MIT_ENDLAGEN__Status_FUNCTION_UNAVAILABLE", resourceCulture);
            }
        }
        
        public static string BF_automatisierung__VERBRAUCHS_SCHWELLEN__DefaultName {
            get {
                return ResourceManager.GetString("BF_automatisierung__VERBRAUCHS_SCHWELLEN__DefaultName", resourceCulture);
            }
        }
        
        public static string BF_automatisierung__VERBRAUCHS_SCHWELLEN__Desc {
            get {
                return ResourceManager.GetString("BF_automatisierung__VERBRAUCHS_SCHWELLEN__Desc", resourceCulture);
            }
        }
        
        public static string BF_automatisierung__VERBRAUCHS_SCHWELLEN__din__RESET_Desc {
            get {
                return ResourceManager.GetString("BF_automatisierung__VERBRAUCHS_SCHWELLEN__din__RESET_Desc", resourceCulture);
            }
        }
        
        public static string BF_automatisierung__VERBRAUCHS_SCHWELLEN__din__SET_1_Desc {
            get {
                return ResourceManager.GetString("BF_automatisierung__VERBRAUCHS_SCHWELLEN__din__SET_1_Desc", resourceCulture);
            }
        }
        
        public static string BF_automatisierung__VERBRAUCHS_SCHWELLEN__din__SET_2_Desc {
            get {
                return ResourceManager.GetString("BF_automatisierung__VERBRAUCHS_SCHWELLEN__din__SET_2_Desc", resourceCulture);
            }
        }
        
        public static string BF_automatisierung__VERBRAUCHS_SCHWELLEN__din__SET_3_Desc {
            get {
                return ResourceManager.GetString("BF_automatisierung__VERBRAUCHS_SCHWELLEN__din__SET_3_Desc", resourceCulture);
            }
        }
        
        public static string BF_automatisierung__VERBRAUCHS_SCHWELLEN__din__SET_4_Desc {
            get {
                return ResourceManager.GetString("BF_automatisierung__VERBRAUCHS_SCHWELLEN__din__SET_4_Desc", resourceCulture);
            }
        }
        
        public static string BF_automatisierung__VERBRAUCHS_SCHWELLEN__din__SET_5_Desc {
            get {
                return ResourceManager.GetString("BF_automatisierung__VERBRAUCHS_SCHWELLEN__din__SET_5_Desc", resourceCulture);
            }
        }
        
        public static string BF_automatisierung__VERBRAUCHS_SCHWELLEN__din__SET_6_Desc {
            get {
                return ResourceManager.GetString("BF_automatisierung__VERBRAUCHS_SCHWELLEN__din__SET_6_Desc", resourceCulture);
            }
        }
        
        public static string BF_automatisierung__VERBRAUCHS_SCHWELLEN__din__SET_7_Desc {
            get {
                return ResourceManager.GetString("BF_automatisierung__VERBRAUCHS_SCHWELLEN__din__SET_7_Desc", resourceCulture);
            }
        }
        
        public static string BF_automatisierung__VERBRAUCHS_SCHWELLEN__din__SET_8_Desc {
            get {
                return ResourceManager.GetString("BF_automatisierung__VERBRAUCHS_SCHWELLEN__din__SET_8_Desc", resourceCulture);
            }
        }
        
        public static string BF_automatisierung__VERBRAUCHS_SCHWELLEN__dout__OUT_Desc {
            get {
                return ResourceManager.GetString("BF_automatisierung__VERBRAUCHS_SCHWELLEN__dout__OUT_Desc", resourceCulture);
            }
        }
        
        public static string BF_automatisierung__VERBRAUCHS_SCHWELLEN__Name {
            get {
                return ResourceManager.GetString("BF_automatisierung__VERBRAUCHS_SCHWELLEN__Name", resourceCulture);
            }
        }
        
        public static string BF_automatisierung__VERBRAUCHS_SCHWELLEN__nin__CONSUMPTION__Desc {
            get {
                return ResourceManager.GetString("BF_automatisierung__VERBRAUCHS_SCHWELLEN__nin__CONSUMPTION__Desc", resourceCulture);
            }
        }
        
        public static string BF_automatisierung__VERBRAUCHS_SCHWELLEN__nin__SETPOINT_1__Desc {
            get {
                return ResourceManager.GetString("BF_automatisierung__VERBRAUCHS_SCHWELLEN__nin__SETPOINT_1__Desc", resourceCulture);
            }
        }
        
        public static string BF_automatisierung__VERBRAUCHS_SCHWELLEN__nin__SETPOINT_2__Desc {
            get {
                return ResourceManager.GetString("BF_automatisierung__VERBRAUCHS_SCHWELLEN__nin__SETPOINT_2__Desc", resourceCulture);
            }
        }
        
        public static string BF_automatisierung__VERBRAUCHS_SCHWELLEN__nin__SETPOINT_3__Desc {
            get {
                return ResourceManager.GetString("BF_automatisierung__VERBRAUCHS_SCHWELLEN__nin__SETPOINT_3__Desc", resourceCulture);
            }
        }
        
        public static string BF_automatisierung__VERBRAUCHS_SCHWELLEN__nin__SETPOINT_4__Desc {
            get {
                return ResourceManager.GetString("BF_automatisierung__VERBRAUCHS_SCHWELLEN__nin__SETPOINT_4__Desc", resourceCulture);
            }
        }
        
        public static string BF_automatisierung__VERBRAUCHS_SCHWELLEN__nin__SETPOINT_5__Desc {
            get {
                return ResourceManager.GetString("BF_automatisierung__VERBRAUCHS_SCHWELLEN__nin__SETPOINT_5__Desc", resourceCulture);
            }
        }
        
        public static string BF_automatisierung__VERBRAUCHS_SCHWELLEN__nin__SETPOINT_6__Desc {
            get {
                return ResourceManager.GetString("BF_automatisierung__VERBRAUCHS_SCHWELLEN__nin__SETPOINT_6__Desc", resourceCulture);
            }
        }
        
        public static string BF_automatisierung__VERBRAUCHS_SCHWELLEN__nin__SETPOINT_7__Desc {
            get {
                return ResourceManager.GetString("BF_automatisierung__VERBRAUCHS_SCHWELLEN__nin__SETPOINT_7__Desc", resourceCulture);
            }
        }
        
        public static string BF_automatisierung__VERBRAUCHS_SCHWELLEN__nin__SETPOINT_8__Desc {
            get {
                return ResourceManager.GetString("BF_automatisierung__VERBRAUCHS_SCHWELLEN__nin__SETPOINT_8__Desc", resourceCulture);
            }
        }
        
        public static string BF_automatisierung__VERBRAUCHS_SCHWELLEN__nout__CURRENT_CONSUM__Desc {
            get {
                return ResourceManager.GetString("BF_automatisierung__VERBRAUCHS_SCHWELLEN__nout__CURRENT_CONSUM__Desc", resourceCulture);
            }
        }
        
        public static string BF_automatisierung__VERBRAUCHS_SCHWELLEN__nout__CURRENT_NR__Desc {
            get {
                return ResourceManager.GetString("BF_automatisierung__VERBRAUCHS_SCHWELLEN__nout__CURRENT_NR__Desc", resourceCulture);
            }
        }
        
        public static string BF_automatisierung__VERBRAUCHS_SCHWELLEN__nout__TIME_IN_MS__Desc {
            get {
                return ResourceManager.GetString("BF_automatisierung__VERBRAUCHS_SCHWELLEN__nout__TIME_IN_MS__Desc", resourceCulture);
            }
        }
        
        public static string BF_automatisierung__VERBRAUCHS_SCHWELLEN__Status_FUNCTION_UNAVAILABLE {
            get {
                return ResourceManager.GetString("BF_automatisierung__VERBRAUCHS_SCHWELLEN__Status_FUNCTION_UNAVAILABLE", resourceCulture);
            }
        }
        
        public static string BF_digital_out__DOUT__DefaultName {
            get {
                return ResourceManager.GetString("BF_digital_out__DOUT__DefaultName", resourceCulture);
            }
        }
        
        public static string BF_digital_out__DOUT__Desc {
            get {
                return ResourceManager.GetString("BF_digital_out__DOUT__Desc", resourceCulture);
            }
        }
        
        public static string BF_digital_out__DOUT__din__IN_Desc {
            get {
                return ResourceManager.GetString("BF_digital_out__DOUT__din__IN_Desc", resourceCulture);
            }
        }
        
        public static string BF_digital_out__DOUT__dout__OUT_Desc {
            get {
                return ResourceManager.GetString("BF_digital_out__DOUT__dout__OUT_Desc", resourceCulture);
            }
        }
        
        public static string BF_digital_out__DOUT__Name {
            get {
                return ResourceManager.GetString("BF_digital_out__DOUT__Name", resourceCulture);
            }
        }
        
        public static string BF_digital_out__DOUT__Status_FUNCTION_UNAVAILABLE {
            get {
                return ResourceManager.GetString("BF_digital_out__DOUT__Status_FUNCTION_UNAVAILABLE", resourceCulture);
            }
        }
        
        public static string BF_digital_out__DOUT__Status_GPIO_NOT_CONFIGURED {
            get {
                return ResourceManager.GetString("BF_digital_out__DOUT__Status_GPIO_NOT_CONFIGURED", resourceCulture);
            }
        }
        
        public static string BF_digital_out__DOUT_COUNTER__DefaultName {
            get {
                return ResourceManager.GetString("BF_digital_out__DOUT_COUNTER__DefaultName", resourceCulture);
            }
        }
        
        public static string BF_digital_out__DOUT_COUNTER__Desc {
            get {
                return ResourceManager.GetString("BF_digital_out__DOUT_COUNTER__Desc", resourceCulture);
            }
        }
        
        public static string BF_digital_out__DOUT_COUNTER__din__IN_Desc {
            get {
                return ResourceManager.GetString("BF_digital_out__DOUT_COUNTER__din__IN_Desc", resourceCulture);
            }
        }
        
        public static string BF_digital_out__DOUT_COUNTER__Name {
            get {
                return ResourceManager.GetString("BF_digital_out__DOUT_COUNTER__Name", resourceCulture);
            }
        }
        
        public static string BF_digital_out__DOUT_COUNTER__Status_FUNCTION_UNAVAILABLE {
            get {
                return ResourceManager.GetString("BF_digital_out__DOUT_COUNTER__Status_FUNCTION_UNAVAILABLE", resourceCulture);
            }
        }
        
        public static string BF_digital_out__FREQ_OUT__DefaultName {
            get {
                return ResourceManager.GetString("BF_digital_out__FREQ_OUT__DefaultName", resourceCulture);
            }
        }
        
        public static string BF_digital_out__FREQ_OUT__Desc {
            get {
                return ResourceManager.GetString("BF_digital_out__FREQ_OUT__Desc", resourceCulture);
            }
        }
        
        public static string BF_digital_out__FREQ_OUT__din__ENABLE_Desc {
            get {
                return ResourceManager.GetString("BF_digital_out__FREQ_OUT__din__ENABLE_Desc", resourceCulture);
            }
        }
        
        public static string BF_digital_out__FREQ_OUT__Name {
            get {
                return ResourceManager.GetString("BF_digital_out__FREQ_OUT__Name", resourceCulture);
            }
        }
        
        public static string BF_digital_out__FREQ_OUT__nin__DUTY_CYCLE__Desc {
            get {
                return ResourceManager.GetString("BF_digital_out__FREQ_OUT__nin__DUTY_CYCLE__Desc", resourceCulture);
            }
        }
        
        public static string BF_digital_out__FREQ_OUT__nin__FREQ__Desc {
            get {
                return ResourceManager.GetString("BF_digital_out__FREQ_OUT__nin__FREQ__Desc", resourceCulture);
            }
        }
        
        public static string BF_digital_out__FREQ_OUT__nout__DUTY_CYCLE__Desc {
            get {
                return ResourceManager.GetString("BF_digital_out__FREQ_OUT__nout__DUTY_CYCLE__Desc", resourceCulture);
            }
        }
        
        public static string BF_digital_out__FREQ_OUT__nout__FREQ__Desc {
            get {
                return ResourceManager.GetString("BF_digital_out__FREQ_OUT__nout__FREQ__Desc", resourceCulture);
            }
        }
        
        public static string BF_digital_out__FREQ_OUT__setting__CHANNEL__Desc {
            get {
                return ResourceManager.GetString("BF_digital_out__FREQ_OUT__setting__CHANNEL__Desc", resourceCulture);
            }
        }
        
        public static string BF_digital_out__FREQ_OUT__setting__GPIO_NUM__Desc {
            get {
                return ResourceManager.GetString("BF_digital_out__FREQ_OUT__setting__GPIO_NUM__Desc", resourceCulture);
            }
        }
        
        public static string BF_digital_out__FREQ_OUT__Status_FUNCTION_UNAVAILABLE {
            get {
                return ResourceManager.GetString("BF_digital_out__FREQ_OUT__Status_FUNCTION_UNAVAILABLE", resourceCulture);
            }
        }
        
        public static string BF_digital_out__STEPPERCL__DefaultName {
            get {
                return ResourceManager.GetString("BF_digital_out__STEPPERCL__DefaultName", resourceCulture);
            }
        }
        
        public static string BF_digital_out__STEPPERCL__Desc {
            get {
                return ResourceManager.GetString("BF_digital_out__STEPPERCL__Desc", resourceCulture);
            }
        }
        
        public static string BF_digital_out__STEPPERCL__din__DO_REF_Desc {
            get {
                return ResourceManager.GetString("BF_digital_out__STEPPERCL__din__DO_REF_Desc", resourceCulture);
            }
        }
        
        public static string BF_digital_out__STEPPERCL__din__ENABLE_Desc {
            get {
                return ResourceManager.GetString("BF_digital_out__STEPPERCL__din__ENABLE_Desc", resourceCulture);
            }
        }
        
        public static string BF_digital_out__STEPPERCL__din__IS_END_POS_LEFT_Desc {
            get {
                return ResourceManager.GetString("BF_digital_out__STEPPERCL__din__IS_END_POS_LEFT_Desc", resourceCulture);
            }
        }
        
        public static string BF_digital_out__STEPPERCL__din__IS_END_POS_RIGHT_Desc {
            get {
                return ResourceManager.GetString("BF_digital_out__STEPPERCL__din__IS_END_POS_RIGHT_Desc", resourceCulture);
            }
        }
        
        public static string BF_digital_out__STEPPERCL__din__IS_REF_Desc {
            get {
                return ResourceManager.GetString("BF_digital_out__STEPPERCL__din__IS_REF_Desc", resourceCulture);
            }
        }
        
        public static string BF_digital_out__STEPPERCL__din__REF_DIR_Desc {
            get {
                return ResourceManager.GetString("BF_digital_out__STEPPERCL__din__REF_DIR_Desc", resourceCulture);
            }
        }
        
        public static string BF_digital_out__STEPPERCL__din__RESET_Desc {
            get {
                return ResourceManager.GetString("BF_digital_out__STEPPERCL__din__RESET_Desc", resourceCulture);
            }
        }
        
        public static string BF_digital_out__STEPPERCL__dout__ACC_Desc {
            get {
                return ResourceManager.GetString("BF_digital_out__STEPPERCL__dout__ACC_Desc", resourceCulture);
            }
        }
        
        public static string BF_digital_out__STEPPERCL__dout__ALM_Desc {
            get {
                return ResourceManager.GetString("BF_digital_out__STEPPERCL__dout__ALM_Desc", resourceCulture);
            }
        }
        
        public static string BF_digital_out__STEPPERCL__dout__DEC_Desc {
            get {
                return ResourceManager.GetString("BF_digital_out__STEPPERCL__dout__DEC_Desc", resourceCulture);
            }
        }
        
        public static string BF_digital_out__STEPPERCL__dout__DIR_Desc {
            get {
                return ResourceManager.GetString("BF_digital_out__STEPPERCL__dout__DIR_Desc", resourceCulture);
            }
        }
        
        public static string BF_digital_out__STEPPERCL__dout__DISABLED_Desc {
            get {
                return ResourceManager.GetString("BF_digital_out__STEPPERCL__dout__DISABLED_Desc", resourceCulture);
            }
        }
        
        public static string BF_digital_out__STEPPERCL__dout__IDLE_Desc {
            get {
                return ResourceManager.GetString("BF_digital_out__STEPPERCL__dout__IDLE_Desc", resourceCulture);
            }
        }
        
        public static string BF_digital_out__STEPPERCL__dout__IS_REF_Desc {
            get {
                return ResourceManager.GetString("BF_digital_out__STEPPERCL__dout__IS_REF_Desc", resourceCulture);
            }
        }
        
        public static string BF_digital_out__STEPPERCL__dout__PED_Desc {
            get {
                return ResourceManager.GetString("BF_digital_out__STEPPERCL__dout__PED_Desc", resourceCulture);
            }
        }
        
        public static string BF_digital_out__STEPPERCL__dout__REF_MODE_Desc {
            get {
                return ResourceManager.GetString("BF_digital_out__STEPPERCL__dout__REF_MODE_Desc", resourceCulture);
            }
        }
        
        public static string BF_digital_out__STEPPERCL__dout__RUN_Desc {
            get {
                return ResourceManager.GetString("BF_digital_out__STEPPERCL__dout__RUN_Desc", resourceCulture);
            }
        }
        
        public static string BF_digital_out__STEPPERCL__Name {
            get {
                return ResourceManager.GetString("BF_digital_out__STEPPERCL__Name", resourceCulture);
            }
        }
        
        public static string BF_digital_out__STEPPERCL__nin__ACC_LEFT__Desc {
            get {
                return ResourceManager.GetString("BF_digital_out__STEPPERCL__nin__ACC_LEFT__Desc", resourceCulture);
            }
        }
        
        public static string BF_digital_out__STEPPERCL__nin__ACC_RIGHT__Desc {
            get {
                return ResourceManager.GetString("BF_digital_out__STEPPERCL__nin__ACC_RIGHT__Desc", resourceCulture);
            }
        }
        
        public static string BF_digital_out__STEPPERCL__nin__DEC_LEFT__Desc {
            get {
                return ResourceManager.GetString("BF_digital_out__STEPPERCL__nin__DEC_LEFT__Desc", resourceCulture);
            }
        }
        
        public static string BF_digital_out__STEPPERCL__nin__DEC_RIGHT__Desc {
            get {
                return ResourceManager.GetString("BF_digital_out__STEPPERCL__nin__DEC_RIGHT__Desc", resourceCulture);
            }
        }
        
        public static string BF_digital_out__STEPPERCL__nin__REF_FREQ__Desc {
            get {
                return ResourceManager.GetString("BF_digital_out__STEPPERCL__nin__REF_FREQ__Desc", resourceCulture);
            }
        }
        
        public static string BF_digital_out__STEPPERCL__nin__REF_RERTURN_STEPS__Desc {
            get {
                return ResourceManager.GetString("BF_digital_out__STEPPERCL__nin__REF_RERTURN_STEPS__Desc", resourceCulture);
            }
        }
        
        public static string BF_digital_out__STEPPERCL__nin__REF_SET_STEPS__Desc {
            get {
                return ResourceManager.GetString("BF_digital_out__STEPPERCL__nin__REF_SET_STEPS__Desc", resourceCulture);
            }
        }
        
        public static string BF_digital_out__STEPPERCL__nin__SPEED_FREQ__Desc {
            get {
                return ResourceManager.GetString("BF_digital_out__STEPPERCL__nin__SPEED_FREQ__Desc", resourceCulture);
            }
        }
        
        public static string BF_digital_out__STEPPERCL__nin__STEPPERPOS__Desc {
            get {
                return ResourceManager.GetString("BF_digital_out__STEPPERCL__nin__STEPPERPOS__Desc", resourceCulture);
            }
        }
        
        public static string BF_digital_out__STEPPERCL__nin__STEPPSU__Desc {
            get {
                return ResourceManager.GetString("BF_digital_out__STEPPERCL__nin__STEPPSU__Desc", resourceCulture);
            }
        }
        
        public static string BF_digital_out__STEPPERCL__nout__CURRENT_SPEED_FREQ___Desc {
            get {
                return ResourceManager.GetString("BF_digital_out__STEPPERCL__nout__CURRENT_SPEED_FREQ___Desc", resourceCulture);
            }
        }
        
        public static string BF_digital_out__STEPPERCL__nout__CURRENT_SPEED_UMIN__Desc {
            get {
                return ResourceManager.GetString("BF_digital_out__STEPPERCL__nout__CURRENT_SPEED_UMIN__Desc", resourceCulture);
            }
        }
        
        public static string BF_digital_out__STEPPERCL__nout__POS_CUR__Desc {
            get {
                return ResourceManager.GetString("BF_digital_out__STEPPERCL__nout__POS_CUR__Desc", resourceCulture);
            }
        }
        
        public static string BF_digital_out__STEPPERCL__nout__SPEED_FREQ__Desc {
            get {
                return ResourceManager.GetString("BF_digital_out__STEPPERCL__nout__SPEED_FREQ__Desc", resourceCulture);
            }
        }
        
        public static string BF_digital_out__STEPPERCL__nout__STEPANGLE___Desc {
            get {
                return ResourceManager.GetString("BF_digital_out__STEPPERCL__nout__STEPANGLE___Desc", resourceCulture);
            }
        }
        
        public static string BF_digital_out__STEPPERCL__nout__STEPPERPOS__Desc {
            get {
                return ResourceManager.GetString("BF_digital_out__STEPPERCL__nout__STEPPERPOS__Desc", resourceCulture);
            }
        }
        
        public static string BF_digital_out__STEPPERCL__param__MODE__Desc {
            get {
                return ResourceManager.GetString("BF_digital_out__STEPPERCL__param__MODE__Desc", resourceCulture);
            }
        }
        
        public static string BF_digital_out__STEPPERCL__param__MODE__option__MOTOR__Desc {
            get {
                return ResourceManager.GetString("BF_digital_out__STEPPERCL__param__MODE__option__MOTOR__Desc", resourceCulture);
            }
        }
        
        public static string BF_digital_out__STEPPERCL__param__MODE__option__POSITION__Desc {
            get {
                return ResourceManager.GetString("BF_digital_out__STEPPERCL__param__MODE__option__POSITION__Desc", resourceCulture);
            }
        }
        
        public static string BF_digital_out__STEPPERCL__param__MODE__option__STEPPS__Desc {
            get {
                return ResourceManager.GetString("BF_digital_out__STEPPERCL__param__MODE__option__STEPPS__Desc", resourceCulture);
            }
        }
        
        public static string BF_digital_out__STEPPERCL__param__SET__Desc {
            get {
                return ResourceManager.GetString("BF_digital_out__STEPPERCL__param__SET__Desc", resourceCulture);
            }
        }
        
        public static string BF_digital_out__STEPPERCL__setting__ALM_IN_PIN__Desc {
            get {
                return ResourceManager.GetString("BF_digital_out__STEPPERCL__setting__ALM_IN_PIN__Desc", resourceCulture);
            }
        }
        
        public static string BF_digital_out__STEPPERCL__setting__DIR_OUT_PIN__Desc {
            get {
                return ResourceManager.GetString("BF_digital_out__STEPPERCL__setting__DIR_OUT_PIN__Desc", resourceCulture);
            }
        }
        
        public static string BF_digital_out__STEPPERCL__setting__EN_OUT_PIN__Desc {
            get {
                return ResourceManager.GetString("BF_digital_out__STEPPERCL__setting__EN_OUT_PIN__Desc", resourceCulture);
            }
        }
        
        public static string BF_digital_out__STEPPERCL__setting__PED_IN_PIN__Desc {
            get {
                return ResourceManager.GetString("BF_digital_out__STEPPERCL__setting__PED_IN_PIN__Desc", resourceCulture);
            }
        }
        
        public static string BF_digital_out__STEPPERCL__Status_ALARM_GPIO_INIT_FAILED {
            get {
                return ResourceManager.GetString("BF_digital_out__STEPPERCL__Status_ALARM_GPIO_INIT_FAILED", resourceCulture);
            }
        }
        
        public static string BF_digital_out__STEPPERCL__Status_DRIVER_INIT_FAILED {
            get {
                return ResourceManager.GetString("BF_digital_out__STEPPERCL__Status_DRIVER_INIT_FAILED", resourceCulture);
            }
        }
        
        public static string BF_digital_out__STEPPERCL__Status_FUNCTION_UNAVAILABLE {
            get {
                return ResourceManager.GetString("BF_digital_out__STEPPERCL__Status_FUNCTION_UNAVAILABLE", resourceCulture);
            }
        }
        
        public static string BF_digital_out__STEPPERCL__Status_MOTOR_CALLBACK_FAILED {
            get {
                return ResourceManager.GetString("BF_digital_out__STEPPERCL__Status_MOTOR_CALLBACK_FAILED", resourceCulture);
            }
        }
        
        public static string BF_digital_out__STEPPERCL__Status_MOTOR_GPIO_INIT_FAILED {
            get {
                return ResourceManager.GetString("BF_digital_out__STEPPERCL__Status_MOTOR_GPIO_INIT_FAILED", resourceCulture);
            }
        }
        
        public static string BF_digital_out__STEPPERCL__Status_NO_MEMORY {
            get {
                return ResourceManager.GetString("BF_digital_out__STEPPERCL__Status_NO_MEMORY", resourceCulture);
            }
        }
        
        public static string BF_digital_out__STEPPERCL__Status_PED_GPIO_INIT_FAILED {
            get {
                return ResourceManager.GetString("BF_digital_out__STEPPERCL__Status_PED_GPIO_INIT_FAILED", resourceCulture);
            }
        }
        
        public static string BF_digital_out__STEPPERCL__Status_STEPPER_CALLBACK_FAILED {
            get {
                return ResourceManager.GetString("BF_digital_out__STEPPERCL__Status_STEPPER_CALLBACK_FAILED", resourceCulture);
            }
        }
        
        public static string BF_digital_out__STEPPERCL__Status_TIMER_CREATE_FAILED {
            get {
                return ResourceManager.GetString("BF_digital_out__STEPPERCL__Status_TIMER_CREATE_FAILED", resourceCulture);
            }
        }
        
        public static string BF_digital_out__STEPPERCL__Status_TIMER_ENABLE_FAILED {
            get {
                return ResourceManager.GetString("BF_digital_out__STEPPERCL__Status_TIMER_ENABLE_FAILED", resourceCulture);
            }
        }
        
        public static string BF_digital_out__STEPPERCL_MOTOR__DefaultName {
            get {
                return ResourceManager.GetString("BF_digital_out__STEPPERCL_MOTOR__DefaultName", resourceCulture);
            }
        }
        
        public static string BF_digital_out__STEPPERCL_MOTOR__Desc {
            get {
                return ResourceManager.GetString("BF_digital_out__STEPPERCL_MOTOR__Desc", resourceCulture);
            }
        }
        
        public static string BF_digital_out__STEPPERCL_MOTOR__din__CONT_RUN_Desc {
            get {
                return ResourceManager.GetString("BF_digital_out__STEPPERCL_MOTOR__din__CONT_RUN_Desc", resourceCulture);
            }
        }
        
        public static string BF_digital_out__STEPPERCL_MOTOR__din__COUNTER_RESET_Desc {
            get {
                return ResourceManager.GetString("BF_digital_out__STEPPERCL_MOTOR__din__COUNTER_RESET_Desc", resourceCulture);
            }
        }
        
        public static string BF_digital_out__STEPPERCL_MOTOR__din__DIR_Desc {
            get {
                return ResourceManager.GetString("BF_digital_out__STEPPERCL_MOTOR__din__DIR_Desc", resourceCulture);
            }
        }
        
        public static string BF_digital_out__STEPPERCL_MOTOR__din__DO_REF_Desc {
            get {
                return ResourceManager.GetString("BF_digital_out__STEPPERCL_MOTOR__din__DO_REF_Desc", resourceCulture);
            }
        }
        
        public static string BF_digital_out__STEPPERCL_MOTOR__din__ENABLE_Desc {
            get {
                return ResourceManager.GetString("BF_digital_out__STEPPERCL_MOTOR__din__ENABLE_Desc", resourceCulture);
            }
        }
        
        public static string BF_digital_out__STEPPERCL_MOTOR__din__MOTION_BACK_Desc {
            get {
                return ResourceManager.GetString("BF_digital_out__STEPPERCL_MOTOR__din__MOTION_BACK_Desc", resourceCulture);
            }
        }
        
        public static string BF_digital_out__STEPPERCL_MOTOR__din__MOTION_Desc {
            get {
                return ResourceManager.GetString("BF_digital_out__STEPPERCL_MOTOR__din__MOTION_Desc", resourceCulture);
            }
        }
        
        public static string BF_digital_out__STEPPERCL_MOTOR__din__REF_INI_Desc {
            get {
                return ResourceManager.GetString("BF_digital_out__STEPPERCL_MOTOR__din__REF_INI_Desc", resourceCulture);
            }
        }
        
        public static string BF_digital_out__STEPPERCL_MOTOR__dout__ACC_Desc {
            get {
                return ResourceManager.GetString("BF_digital_out__STEPPERCL_MOTOR__dout__ACC_Desc", resourceCulture);
            }
        }
        
        public static string BF_digital_out__STEPPERCL_MOTOR__dout__ALM_Desc {
            get {
                return ResourceManager.GetString("BF_digital_out__STEPPERCL_MOTOR__dout__ALM_Desc", resourceCulture);
            }
        }
        
        public static string BF_digital_out__STEPPERCL_MOTOR__dout__AUTOREF_Desc {
            get {
                return ResourceManager.GetString("BF_digital_out__STEPPERCL_MOTOR__dout__AUTOREF_Desc", resourceCulture);
            }
        }
        
        public static string BF_digital_out__STEPPERCL_MOTOR__dout__DEC_Desc {
            get {
                return ResourceManager.GetString("BF_digital_out__STEPPERCL_MOTOR__dout__DEC_Desc", resourceCulture);
            }
        }
        
        public static string BF_digital_out__STEPPERCL_MOTOR__dout__DIR_Desc {
            get {
                return ResourceManager.GetString("BF_digital_out__STEPPERCL_MOTOR__dout__DIR_Desc", resourceCulture);
            }
        }
        
        public static string BF_digital_out__STEPPERCL_MOTOR__dout__DISABLED_Desc {
            get {
                return ResourceManager.GetString("BF_digital_out__STEPPERCL_MOTOR__dout__DISABLED_Desc", resourceCulture);
            }
        }
        
        public static string BF_digital_out__STEPPERCL_MOTOR__dout__IDLE_Desc {
            get {
                return ResourceManager.GetString("BF_digital_out__STEPPERCL_MOTOR__dout__IDLE_Desc", resourceCulture);
            }
        }
    }
}
