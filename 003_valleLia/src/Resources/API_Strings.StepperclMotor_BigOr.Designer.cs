namespace valleLia.Resources {
    public partial class API_Strings {
        
        public static string BF_digital_out__STEPPERCL_MOTOR__dout__PED_Desc {
            get {
                return ResourceManager.GetString("BF_digital_out__STEPPERCL_MOTOR__dout__PED_Desc", resourceCulture);
            }
        }
        
        public static string BF_digital_out__STEPPERCL_MOTOR__dout__REF_Desc {
            get {
                return ResourceManager.GetString("BF_digital_out__STEPPERCL_MOTOR__dout__REF_Desc", resourceCulture);
            }
        }
        
        public static string BF_digital_out__STEPPERCL_MOTOR__dout__RUN_Desc {
            get {
                return ResourceManager.GetString("BF_digital_out__STEPPERCL_MOTOR__dout__RUN_Desc", resourceCulture);
            }
        }
        
        public static string BF_digital_out__STEPPERCL_MOTOR__Name {
            get {
                return ResourceManager.GetString("BF_digital_out__STEPPERCL_MOTOR__Name", resourceCulture);
            }
        }
        
        public static string BF_digital_out__STEPPERCL_MOTOR__nin__ACC_LEFT__Desc {
            get {
                return ResourceManager.GetString("BF_digital_out__STEPPERCL_MOTOR__nin__ACC_LEFT__Desc", resourceCulture);
            }
        }
        
        public static string BF_digital_out__STEPPERCL_MOTOR__nin__ACC_RIGHT__Desc {
            get {
                return ResourceManager.GetString("BF_digital_out__STEPPERCL_MOTOR__nin__ACC_RIGHT__Desc", resourceCulture);
            }
        }
        
        public static string BF_digital_out__STEPPERCL_MOTOR__nin__DEC_LEFT__Desc {
            get {
                return ResourceManager.GetString("BF_digital_out__STEPPERCL_MOTOR__nin__DEC_LEFT__Desc", resourceCulture);
            }
        }
        
        public static string BF_digital_out__STEPPERCL_MOTOR__nin__DEC_RIGHT__Desc {
            get {
                return ResourceManager.GetString("BF_digital_out__STEPPERCL_MOTOR__nin__DEC_RIGHT__Desc", resourceCulture);
            }
        }
        
        public static string BF_digital_out__STEPPERCL_MOTOR__nin__REF_FREQ__Desc {
            get {
                return ResourceManager.GetString("BF_digital_out__STEPPERCL_MOTOR__nin__REF_FREQ__Desc", resourceCulture);
            }
        }
        
        public static string BF_digital_out__STEPPERCL_MOTOR__nin__REF_OFFSET__Desc {
            get {
                return ResourceManager.GetString("BF_digital_out__STEPPERCL_MOTOR__nin__REF_OFFSET__Desc", resourceCulture);
            }
        }
        
        public static string BF_digital_out__STEPPERCL_MOTOR__nin__SPEED_FREQ__Desc {
            get {
                return ResourceManager.GetString("BF_digital_out__STEPPERCL_MOTOR__nin__SPEED_FREQ__Desc", resourceCulture);
            }
        }
        
        public static string BF_digital_out__STEPPERCL_MOTOR__nin__STEPPSU__Desc {
            get {
                return ResourceManager.GetString("BF_digital_out__STEPPERCL_MOTOR__nin__STEPPSU__Desc", resourceCulture);
            }
        }
        
        public static string BF_digital_out__STEPPERCL_MOTOR__nin__STEPS__Desc {
            get {
                return ResourceManager.GetString("BF_digital_out__STEPPERCL_MOTOR__nin__STEPS__Desc", resourceCulture);
            }
        }
        
        public static string BF_digital_out__STEPPERCL_MOTOR__nout__CURRENT_SPEED_FREQ___Desc {
            get {
                return ResourceManager.GetString("BF_digital_out__STEPPERCL_MOTOR__nout__CURRENT_SPEED_FREQ___Desc", resourceCulture);
            }
        }
        
        public static string BF_digital_out__STEPPERCL_MOTOR__nout__CURRENT_SPEED_UMIN__Desc {
            get {
                return ResourceManager.GetString("BF_digital_out__STEPPERCL_MOTOR__nout__CURRENT_SPEED_UMIN__Desc", resourceCulture);
            }
        }
        
        public static string BF_digital_out__STEPPERCL_MOTOR__nout__REF_FREQ__Desc {
            get {
                return ResourceManager.GetString("BF_digital_out__STEPPERCL_MOTOR__nout__REF_FREQ__Desc", resourceCulture);
            }
        }
        
        public static string BF_digital_out__STEPPERCL_MOTOR__nout__REF_OFFSET__Desc {
            get {
                return ResourceManager.GetString("BF_digital_out__STEPPERCL_MOTOR__nout__REF_OFFSET__Desc", resourceCulture);
            }
        }
        
        public static string BF_digital_out__STEPPERCL_MOTOR__nout__STEP_COUNTER__Desc {
            get {
                return ResourceManager.GetString("BF_digital_out__STEPPERCL_MOTOR__nout__STEP_COUNTER__Desc", resourceCulture);
            }
        }
        
        public static string BF_digital_out__STEPPERCL_MOTOR__nout__STEPANGLE___Desc {
            get {
                return ResourceManager.GetString("BF_digital_out__STEPPERCL_MOTOR__nout__STEPANGLE___Desc", resourceCulture);
            }
        }
        
        public static string BF_digital_out__STEPPERCL_MOTOR__param__MODE__Desc {
            get {
                return ResourceManager.GetString("BF_digital_out__STEPPERCL_MOTOR__param__MODE__Desc", resourceCulture);
            }
        }
        
        public static string BF_digital_out__STEPPERCL_MOTOR__param__MODE__option__AUTOREF__Desc {
            get {
                return ResourceManager.GetString("BF_digital_out__STEPPERCL_MOTOR__param__MODE__option__AUTOREF__Desc", resourceCulture);
            }
        }
        
        public static string BF_digital_out__STEPPERCL_MOTOR__param__MODE__option__MOTION__Desc {
            get {
                return ResourceManager.GetString("BF_digital_out__STEPPERCL_MOTOR__param__MODE__option__MOTION__Desc", resourceCulture);
            }
        }
        
        public static string BF_digital_out__STEPPERCL_MOTOR__param__MODE__option__STANDARD__Desc {
            get {
                return ResourceManager.GetString("BF_digital_out__STEPPERCL_MOTOR__param__MODE__option__STANDARD__Desc", resourceCulture);
            }
        }
        
        public static string BF_digital_out__STEPPERCL_MOTOR__setting__ALM_IN_PIN__Desc {
            get {
                return ResourceManager.GetString("BF_digital_out__STEPPERCL_MOTOR__setting__ALM_IN_PIN__Desc", resourceCulture);
            }
        }
        
        public static string BF_digital_out__STEPPERCL_MOTOR__setting__DIR_OUT_PIN__Desc {
            get {
                return ResourceManager.GetString("BF_digital_out__STEPPERCL_MOTOR__setting__DIR_OUT_PIN__Desc", resourceCulture);
            }
        }
        
        public static string BF_digital_out__STEPPERCL_MOTOR__setting__EN_OUT_PIN__Desc {
            get {
                return ResourceManager.GetString("BF_digital_out__STEPPERCL_MOTOR__setting__EN_OUT_PIN__Desc", resourceCulture);
            }
        }
        
        public static string BF_digital_out__STEPPERCL_MOTOR__setting__PED_IN_PIN__Desc {
            get {
                return ResourceManager.GetString("BF_digital_out__STEPPERCL_MOTOR__setting__PED_IN_PIN__Desc", resourceCulture);
            }
        }
        
        public static string BF_digital_out__STEPPERCL_MOTOR__Status_ALARM_GPIO_INIT_FAILED {
            get {
                return ResourceManager.GetString("BF_digital_out__STEPPERCL_MOTOR__Status_ALARM_GPIO_INIT_FAILED", resourceCulture);
            }
        }
        
        public static string BF_digital_out__STEPPERCL_MOTOR__Status_DRIVER_INIT_FAILED {
            get {
                return ResourceManager.GetString("BF_digital_out__STEPPERCL_MOTOR__Status_DRIVER_INIT_FAILED", resourceCulture);
            }
        }
        
        public static string BF_digital_out__STEPPERCL_MOTOR__Status_FUNCTION_UNAVAILABLE {
            get {
                return ResourceManager.GetString("BF_digital_out__STEPPERCL_MOTOR__Status_FUNCTION_UNAVAILABLE", resourceCulture);
            }
        }
        
        public static string BF_digital_out__STEPPERCL_MOTOR__Status_MOTOR_CALLBACK_FAILED {
            get {
                return ResourceManager.GetString("BF_digital_out__STEPPERCL_MOTOR__Status_MOTOR_CALLBACK_FAILED", resourceCulture);
            }
        }
        
        public static string BF_digital_out__STEPPERCL_MOTOR__Status_MOTOR_GPIO_INIT_FAILED {
            get {
                return ResourceManager.GetString("BF_digital_out__STEPPERCL_MOTOR__Status_MOTOR_GPIO_INIT_FAILED", resourceCulture);
            }
        }
        
        public static string BF_digital_out__STEPPERCL_MOTOR__Status_NO_MEMORY {
            get {
                return ResourceManager.GetString("BF_digital_out__STEPPERCL_MOTOR__Status_NO_MEMORY", resourceCulture);
            }
        }
        
        public static string BF_digital_out__STEPPERCL_MOTOR__Status_PED_GPIO_INIT_FAILED {
            get {
                return ResourceManager.GetString("BF_digital_out__STEPPERCL_MOTOR__Status_PED_GPIO_INIT_FAILED", resourceCulture);
            }
        }
        
        public static string BF_digital_out__STEPPERCL_MOTOR__Status_STEPPER_CALLBACK_FAILED {
            get {
                return ResourceManager.GetString("BF_digital_out__STEPPERCL_MOTOR__Status_STEPPER_CALLBACK_FAILED", resourceCulture);
            }
        }
        
        public static string BF_digital_out__STEPPERCL_MOTOR__Status_TIMER_CREATE_FAILED {
            get {
                return ResourceManager.GetString("BF_digital_out__STEPPERCL_MOTOR__Status_TIMER_CREATE_FAILED", resourceCulture);
            }
        }
        
        public static string BF_digital_out__STEPPERCL_MOTOR__Status_TIMER_ENABLE_FAILED {
            get {
                return ResourceManager.GetString("BF_digital_out__STEPPERCL_MOTOR__Status_TIMER_ENABLE_FAILED", resourceCulture);
            }
        }
        
        public static string BF_digital_out__STEPPERCL_XYZ__DefaultName {
            get {
                return ResourceManager.GetString("BF_digital_out__STEPPERCL_XYZ__DefaultName", resourceCulture);
            }
        }
        
        public static string BF_digital_out__STEPPERCL_XYZ__Desc {
            get {
                return ResourceManager.GetString("BF_digital_out__STEPPERCL_XYZ__Desc", resourceCulture);
            }
        }
        
        public static string BF_digital_out__STEPPERCL_XYZ__din__DO_REF_Desc {
            get {
                return ResourceManager.GetString("BF_digital_out__STEPPERCL_XYZ__din__DO_REF_Desc", resourceCulture);
            }
        }
        
        public static string BF_digital_out__STEPPERCL_XYZ__din__ENABLE_Desc {
            get {
                return ResourceManager.GetString("BF_digital_out__STEPPERCL_XYZ__din__ENABLE_Desc", resourceCulture);
            }
        }
        
        public static string BF_digital_out__STEPPERCL_XYZ__din__GO_HOME_Desc {
            get {
                return ResourceManager.GetString("BF_digital_out__STEPPERCL_XYZ__din__GO_HOME_Desc", resourceCulture);
            }
        }
        
        public static string BF_digital_out__STEPPERCL_XYZ__din__GO_POS_Desc {
            get {
                return ResourceManager.GetString("BF_digital_out__STEPPERCL_XYZ__din__GO_POS_Desc", resourceCulture);
            }
        }
        
        public static string BF_digital_out__STEPPERCL_XYZ__din__START_CODE_Desc {
            get {
                return ResourceManager.GetString("BF_digital_out__STEPPERCL_XYZ__din__START_CODE_Desc", resourceCulture);
            }
        }
        
        public static string BF_digital_out__STEPPERCL_XYZ__din__STOP_Desc {
            get {
                return ResourceManager.GetString("BF_digital_out__STEPPERCL_XYZ__din__STOP_Desc", resourceCulture);
            }
        }
        
        public static string BF_digital_out__STEPPERCL_XYZ__dout__AUTOREF_Desc {
            get {
                return ResourceManager.GetString("BF_digital_out__STEPPERCL_XYZ__dout__AUTOREF_Desc", resourceCulture);
            }
        }
        
        public static string BF_digital_out__STEPPERCL_XYZ__dout__DISABLED_Desc {
            get {
                return ResourceManager.GetString("BF_digital_out__STEPPERCL_XYZ__dout__DISABLED_Desc", resourceCulture);
            }
        }
        
        public static string BF_digital_out__STEPPERCL_XYZ__dout__ERR_Desc {
            get {
                return ResourceManager.GetString("BF_digital_out__STEPPERCL_XYZ__dout__ERR_Desc", resourceCulture);
            }
        }
        
        public static string BF_digital_out__STEPPERCL_XYZ__dout__IN_POS_Desc {
            get {
                return ResourceManager.GetString("BF_digital_out__STEPPERCL_XYZ__dout__IN_POS_Desc", resourceCulture);
            }
        }
        
        public static string BF_digital_out__STEPPERCL_XYZ__dout__IS_HOME_Desc {
            get {
                return ResourceManager.GetString("BF_digital_out__STEPPERCL_XYZ__dout__IS_HOME_Desc", resourceCulture);
            }
        }
        
        public static string BF_digital_out__STEPPERCL_XYZ__dout__PROG_DONE_Desc {
            get {
                return ResourceManager.GetString("BF_digital_out__STEPPERCL_XYZ__dout__PROG_DONE_Desc", resourceCulture);
            }
        }
        
        public static string BF_digital_out__STEPPERCL_XYZ__dout__REF_Desc {
            get {
                return ResourceManager.GetString("BF_digital_out__STEPPERCL_XYZ__dout__REF_Desc", resourceCulture);
            }
        }
        
        public static string BF_digital_out__STEPPERCL_XYZ__dout__RUN_Desc {
            get {
                return ResourceManager.GetString("BF_digital_out__STEPPERCL_XYZ__dout__RUN_Desc", resourceCulture);
            }
        }
        
        public static string BF_digital_out__STEPPERCL_XYZ__Name {
            get {
                return ResourceManager.GetString("BF_digital_out__STEPPERCL_XYZ__Name", resourceCulture);
            }
        }
        
        public static string BF_digital_out__STEPPERCL_XYZ__nin__FEED_OVERRIDE__Desc {
            get {
                return ResourceManager.GetString("BF_digital_out__STEPPERCL_XYZ__nin__FEED_OVERRIDE__Desc", resourceCulture);
            }
        }
        
        public static string BF_digital_out__STEPPERCL_XYZ__nin__PROG_ID__Desc {
            get {
                return ResourceManager.GetString("BF_digital_out__STEPPERCL_XYZ__nin__PROG_ID__Desc", resourceCulture);
            }
        }
        
        public static string BF_digital_out__STEPPERCL_XYZ__nin__REF_FREQ__Desc {
            get {
                return ResourceManager.GetString("BF_digital_out__STEPPERCL_XYZ__nin__REF_FREQ__Desc", resourceCulture);
            }
        }
        
        public static string BF_digital_out__STEPPERCL_XYZ__nin__WORK_ACCEL__Desc {
            get {
                return ResourceManager.GetString("BF_digital_out__STEPPERCL_XYZ__nin__WORK_ACCEL__Desc", resourceCulture);
            }
        }
        
        public static string BF_digital_out__STEPPERCL_XYZ__nin__WORK_SPEED__Desc {
            get {
                return ResourceManager.GetString("BF_digital_out__STEPPERCL_XYZ__nin__WORK_SPEED__Desc", resourceCulture);
            }
        }
        
        public static string BF_digital_out__STEPPERCL_XYZ__nin__X__Desc {
            get {
                return ResourceManager.GetString("BF_digital_out__STEPPERCL_XYZ__nin__X__Desc", resourceCulture);
            }
        }
        
        public static string BF_digital_out__STEPPERCL_XYZ__nin__Y__Desc {
            get {
                return ResourceManager.GetString("BF_digital_out__STEPPERCL_XYZ__nin__Y__Desc", resourceCulture);
            }
        }
        
        public static string BF_digital_out__STEPPERCL_XYZ__nin__Z__Desc {
            get {
                return ResourceManager.GetString("BF_digital_out__STEPPERCL_XYZ__nin__Z__Desc", resourceCulture);
            }
        }
        
        public static string BF_digital_out__STEPPERCL_XYZ__nout__CURRENT_A__Desc {
            get {
                return ResourceManager.GetString("BF_digital_out__STEPPERCL_XYZ__nout__CURRENT_A__Desc", resourceCulture);
            }
        }
        
        public static string BF_digital_out__STEPPERCL_XYZ__nout__CURRENT_V__Desc {
            get {
                return ResourceManager.GetString("BF_digital_out__STEPPERCL_XYZ__nout__CURRENT_V__Desc", resourceCulture);
            }
        }
        
        public static string BF_digital_out__STEPPERCL_XYZ__nout__POS_X___Desc {
            get {
                return ResourceManager.GetString("BF_digital_out__STEPPERCL_XYZ__nout__POS_X___Desc", resourceCulture);
            }
        }
        
        public static string BF_digital_out__STEPPERCL_XYZ__nout__POS_Y__Desc {
            get {
                return ResourceManager.GetString("BF_digital_out__STEPPERCL_XYZ__nout__POS_Y__Desc", resourceCulture);
            }
        }
        
        public static string BF_digital_out__STEPPERCL_XYZ__nout__POS_Z__Desc {
            get {
                return ResourceManager.GetString("BF_digital_out__STEPPERCL_XYZ__nout__POS_Z__Desc", resourceCulture);
            }
        }
        
        public static string BF_digital_out__STEPPERCL_XYZ__nout__PROG_STEP__Desc {
            get {
                return ResourceManager.GetString("BF_digital_out__STEPPERCL_XYZ__nout__PROG_STEP__Desc", resourceCulture);
            }
        }
        
        public static string BF_digital_out__STEPPERCL_XYZ__nout__PROGRESS__Desc {
            get {
                return ResourceManager.GetString("BF_digital_out__STEPPERCL_XYZ__nout__PROGRESS__Desc", resourceCulture);
            }
        }
        
        public static string BF_digital_out__STEPPERCL_XYZ__param__MODE__Desc {
            get {
                return ResourceManager.GetString("BF_digital_out__STEPPERCL_XYZ__param__MODE__Desc", resourceCulture);
            }
        }
        
        public static string BF_digital_out__STEPPERCL_XYZ__param__MODE__option__AUTOREF__Desc {
            get {
                return ResourceManager.GetString("BF_digital_out__STEPPERCL_XYZ__param__MODE__option__AUTOREF__Desc", resourceCulture);
            }
        }
        
        public static string BF_digital_out__STEPPERCL_XYZ__param__MODE__option__MOTION__Desc {
            get {
                return ResourceManager.GetString("BF_digital_out__STEPPERCL_XYZ__param__MODE__option__MOTION__Desc", resourceCulture);
            }
        }
        
        public static string BF_digital_out__STEPPERCL_XYZ__param__MODE__option__STANDARD__Desc {
            get {
                return ResourceManager.GetString("BF_digital_out__STEPPERCL_XYZ__param__MODE__option__STANDARD__Desc", resourceCulture);
            }
        }
        
        public static string BF_digital_out__STEPPERCL_XYZ__Status_FUNCTION_UNAVAILABLE {
            get {
                return ResourceManager.GetString("BF_digital_out__STEPPERCL_XYZ__Status_FUNCTION_UNAVAILABLE", resourceCulture);
            }
        }
        
        public static string BF_digital_out__STEPPERCL_XYZ__Status_INIT_NOT_IMPLEMENTED {
            get {
                return ResourceManager.GetString("BF_digital_out__STEPPERCL_XYZ__Status_INIT_NOT_IMPLEMENTED", resourceCulture);
            }
        }
        
        public static string BF_digitale_grundfunktionen__AND__DefaultName {
            get {
                return ResourceManager.GetString("BF_digitale_grundfunktionen__AND__DefaultName", resourceCulture);
            }
        }
        
        public static string BF_digitale_grundfunktionen__AND__Desc {
            get {
                return ResourceManager.GetString("BF_digitale_grundfunktionen__AND__Desc", resourceCulture);
            }
        }
        
        public static string BF_digitale_grundfunktionen__AND__din__IN_A_Desc {
            get {
                return ResourceManager.GetString("BF_digitale_grundfunktionen__AND__din__IN_A_Desc", resourceCulture);
            }
        }
        
        public static string BF_digitale_grundfunktionen__AND__din__IN_B_Desc {
            get {
                return ResourceManager.GetString("BF_digitale_grundfunktionen__AND__din__IN_B_Desc", resourceCulture);
            }
        }
        
        public static string BF_digitale_grundfunktionen__AND__din__IN_C_Desc {
            get {
                return ResourceManager.GetString("BF_digitale_grundfunktionen__AND__din__IN_C_Desc", resourceCulture);
            }
        }
        
        public static string BF_digitale_grundfunktionen__AND__din__IN_D_Desc {
            get {
                return ResourceManager.GetString("BF_digitale_grundfunktionen__AND__din__IN_D_Desc", resourceCulture);
            }
        }
        
        public static string BF_digitale_grundfunktionen__AND__dout__OUT_Desc {
            get {
                return ResourceManager.GetString("BF_digitale_grundfunktionen__AND__dout__OUT_Desc", resourceCulture);
            }
        }
        
        public static string BF_digitale_grundfunktionen__AND__Name {
            get {
                return ResourceManager.GetString("BF_digitale_grundfunktionen__AND__Name", resourceCulture);
            }
        }
        
        public static string BF_digitale_grundfunktionen__AND__nout__BIN__Desc {
            get {
                return ResourceManager.GetString("BF_digitale_grundfunktionen__AND__nout__BIN__Desc", resourceCulture);
            }
        }
        
        public static string BF_digitale_grundfunktionen__AND__Status_FUNCTION_UNAVAILABLE {
            get {
                return ResourceManager.GetString("BF_digitale_grundfunktionen__AND__Status_FUNCTION_UNAVAILABLE", resourceCulture);
            }
        }
        
        public static string BF_digitale_grundfunktionen__AVERZ__DefaultName {
            get {
                return ResourceManager.GetString("BF_digitale_grundfunktionen__AVERZ__DefaultName", resourceCulture);
            }
        }
        
        public static string BF_digitale_grundfunktionen__AVERZ__Desc {
            get {
                return ResourceManager.GetString("BF_digitale_grundfunktionen__AVERZ__Desc", resourceCulture);
            }
        }
        
        public static string BF_digitale_grundfunktionen__AVERZ__din__IN_Desc {
            get {
                return ResourceManager.GetString("BF_digitale_grundfunktionen__AVERZ__din__IN_Desc", resourceCulture);
            }
        }
        
        public static string BF_digitale_grundfunktionen__AVERZ__dout__OUT_Desc {
            get {
                return ResourceManager.GetString("BF_digitale_grundfunktionen__AVERZ__dout__OUT_Desc", resourceCulture);
            }
        }
        
        public static string BF_digitale_grundfunktionen__AVERZ__Name {
            get {
                return ResourceManager.GetString("BF_digitale_grundfunktionen__AVERZ__Name", resourceCulture);
            }
        }
        
        public static string BF_digitale_grundfunktionen__AVERZ__nin__TIME__Desc {
            get {
                return ResourceManager.GetString("BF_digitale_grundfunktionen__AVERZ__nin__TIME__Desc", resourceCulture);
            }
        }
        
        public static string BF_digitale_grundfunktionen__AVERZ__nout__T_OUT__Desc {
            get {
                return ResourceManager.GetString("BF_digitale_grundfunktionen__AVERZ__nout__T_OUT__Desc", resourceCulture);
            }
        }
        
        public static string BF_digitale_grundfunktionen__AVERZ__Status_FUNCTION_UNAVAILABLE {
            get {
                return ResourceManager.GetString("BF_digitale_grundfunktionen__AVERZ__Status_FUNCTION_UNAVAILABLE", resourceCulture);
            }
        }
        
        public static string BF_digitale_grundfunktionen__BIG_AND__DefaultName {
            get {
                return ResourceManager.GetString("BF_digitale_grundfunktionen__BIG_AND__DefaultName", resourceCulture);
            }
        }
        
        public static string BF_digitale_grundfunktionen__BIG_AND__Desc {
            get {
                return ResourceManager.GetString("BF_digitale_grundfunktionen__BIG_AND__Desc", resourceCulture);
            }
        }
        
        public static string BF_digitale_grundfunktionen__BIG_AND__din__IN_A_Desc {
            get {
                return ResourceManager.GetString("BF_digitale_grundfunktionen__BIG_AND__din__IN_A_Desc", resourceCulture);
            }
        }
        
        public static string BF_digitale_grundfunktionen__BIG_AND__din__IN_B_Desc {
            get {
                return ResourceManager.GetString("BF_digitale_grundfunktionen__BIG_AND__din__IN_B_Desc", resourceCulture);
            }
        }
        
        public static string BF_digitale_grundfunktionen__BIG_AND__din__IN_C_Desc {
            get {
                return ResourceManager.GetString("BF_digitale_grundfunktionen__BIG_AND__din__IN_C_Desc", resourceCulture);
            }
        }
        
        public static string BF_digitale_grundfunktionen__BIG_AND__din__IN_D_Desc {
            get {
                return ResourceManager.GetString("BF_digitale_grundfunktionen__BIG_AND__din__IN_D_Desc", resourceCulture);
            }
        }
        
        public static string BF_digitale_grundfunktionen__BIG_AND__din__IN_E_Desc {
            get {
                return ResourceManager.GetString("BF_digitale_grundfunktionen__BIG_AND__din__IN_E_Desc", resourceCulture);
            }
        }
        
        public static string BF_digitale_grundfunktionen__BIG_AND__din__IN_F_Desc {
            get {
                return ResourceManager.GetString("BF_digitale_grundfunktionen__BIG_AND__din__IN_F_Desc", resourceCulture);
            }
        }
        
        public static string BF_digitale_grundfunktionen__BIG_AND__din__IN_G_Desc {
            get {
                return ResourceManager.GetString("BF_digitale_grundfunktionen__BIG_AND__din__IN_G_Desc", resourceCulture);
            }
        }
        
        public static string BF_digitale_grundfunktionen__BIG_AND__din__IN_H_Desc {
            get {
                return ResourceManager.GetString("BF_digitale_grundfunktionen__BIG_AND__din__IN_H_Desc", resourceCulture);
            }
        }
        
        public static string BF_digitale_grundfunktionen__BIG_AND__din__IN_I_Desc {
            get {
                return ResourceManager.GetString("BF_digitale_grundfunktionen__BIG_AND__din__IN_I_Desc", resourceCulture);
            }
        }
        
        public static string BF_digitale_grundfunktionen__BIG_AND__din__IN_J_Desc {
            get {
                return ResourceManager.GetString("BF_digitale_grundfunktionen__BIG_AND__din__IN_J_Desc", resourceCulture);
            }
        }
        
        public static string BF_digitale_grundfunktionen__BIG_AND__din__IN_K_Desc {
            get {
                return ResourceManager.GetString("BF_digitale_grundfunktionen__BIG_AND__din__IN_K_Desc", resourceCulture);
            }
        }
        
        public static string BF_digitale_grundfunktionen__BIG_AND__din__IN_L_Desc {
            get {
                return ResourceManager.GetString("BF_digitale_grundfunktionen__BIG_AND__din__IN_L_Desc", resourceCulture);
            }
        }
        
        public static string BF_digitale_grundfunktionen__BIG_AND__din__IN_M_Desc {
            get {
                return ResourceManager.GetString("BF_digitale_grundfunktionen__BIG_AND__din__IN_M_Desc", resourceCulture);
            }
        }
        
        public static string BF_digitale_grundfunktionen__BIG_AND__din__IN_N_Desc {
            get {
                return ResourceManager.GetString("BF_digitale_grundfunktionen__BIG_AND__din__IN_N_Desc", resourceCulture);
            }
        }
        
        public static string BF_digitale_grundfunktionen__BIG_AND__din__IN_O_Desc {
            get {
                return ResourceManager.GetString("BF_digitale_grundfunktionen__BIG_AND__din__IN_O_Desc", resourceCulture);
            }
        }
        
        public static string BF_digitale_grundfunktionen__BIG_AND__din__IN_P_Desc {
            get {
                return ResourceManager.GetString("BF_digitale_grundfunktionen__BIG_AND__din__IN_P_Desc", resourceCulture);
            }
        }
        
        public static string BF_digitale_grundfunktionen__BIG_AND__dout__OUT_Desc {
            get {
                return ResourceManager.GetString("BF_digitale_grundfunktionen__BIG_AND__dout__OUT_Desc", resourceCulture);
            }
        }
        
        public static string BF_digitale_grundfunktionen__BIG_AND__Name {
            get {
                return ResourceManager.GetString("BF_digitale_grundfunktionen__BIG_AND__Name", resourceCulture);
            }
        }
        
        public static string BF_digitale_grundfunktionen__BIG_AND__nout__BIN__Desc {
            get {
                return ResourceManager.GetString("BF_digitale_grundfunktionen__BIG_AND__nout__BIN__Desc", resourceCulture);
            }
        }
        
        public static string BF_digitale_grundfunktionen__BIG_AND__Status_FUNCTION_UNAVAILABLE {
            get {
                return ResourceManager.GetString("BF_digitale_grundfunktionen__BIG_AND__Status_FUNCTION_UNAVAILABLE", resourceCulture);
            }
        }
        
        public static string BF_digitale_grundfunktionen__BIG_OR__DefaultName {
            get {
                return ResourceManager.GetString("BF_digitale_grundfunktionen__BIG_OR__DefaultName", resourceCulture);
            }
        }
        
        public static string BF_digitale_grundfunktionen__BIG_OR__Desc {
            get {
                return ResourceManager.GetString("BF_digitale_grundfunktionen__BIG_OR__Desc", resourceCulture);
            }
        }
        
        public static string BF_digitale_grundfunktionen__BIG_OR__din__IN_A_Desc {
            get {
                return ResourceManager.GetString("BF_digitale_grundfunktionen__BIG_OR__din__IN_A_Desc", resourceCulture);
            }
        }
        
        public static string BF_digitale_grundfunktionen__BIG_OR__din__IN_B_Desc {
            get {
                return ResourceManager.GetString("BF_digitale_grundfunktionen__BIG_OR__din__IN_B_Desc", resourceCulture);
            }
        }
        
        public static string BF_digitale_grundfunktionen__BIG_OR__din__IN_C_Desc {
            get {
                return ResourceManager.GetString("BF_digitale_grundfunktionen__BIG_OR__din__IN_C_Desc", resourceCulture);
            }
        }
        
        public static string BF_digitale_grundfunktionen__BIG_OR__din__IN_D_Desc {
            get {
                return ResourceManager.GetString("BF_digitale_grundfunktionen__BIG_OR__din__IN_D_Desc", resourceCulture);
            }
        }
        
        public static string BF_digitale_grundfunktionen__BIG_OR__din__IN_E_Desc {
            get {
                return ResourceManager.GetString("BF_digitale_grundfunktionen__BIG_OR__din__IN_E_Desc", resourceCulture);
            }
        }
        
        public static string BF_digitale_grundfunktionen__BIG_OR__din__IN_F_Desc {
            get {
                return ResourceManager.GetString("BF_digitale_grundfunktionen__BIG_OR__din__IN_F_Desc", resourceCulture);
            }
        }
        
        public static string BF_digitale_grundfunktionen__BIG_OR__din__IN_G_Desc {
            get {
                return ResourceManager.GetString("BF_digitale_grundfunktionen__BIG_OR__din__IN_G_Desc", resourceCulture);
            }
        }
        
        public static string BF_digitale_grundfunktionen__BIG_OR__din__IN_H_Desc {
            get {
                return ResourceManager.GetString("BF_digitale_grundfunktionen__BIG_OR__din__IN_H_Desc", resourceCulture);
            }
        }
        
        public static string BF_digitale_grundfunktionen__BIG_OR__din__IN_I_Desc {
            get {
                return ResourceManager.GetString("BF_digitale_grundfunktionen__BIG_OR__din__IN_I_Desc", resourceCulture);
            }
        }
    }
}
