namespace valleLia.Resources {
    public partial class API_Strings {
        
        public static string BF_din__ROTARY_BUTTON__din__RESET_CURRENT_Desc {
            get {
                return ResourceManager.GetString("BF_din__ROTARY_BUTTON__din__RESET_CURRENT_Desc", resourceCulture);
            }
        }
        
        public static string BF_din__ROTARY_BUTTON__dout__DIR_Desc {
            get {
                return ResourceManager.GetString("BF_din__ROTARY_BUTTON__dout__DIR_Desc", resourceCulture);
            }
        }
        
        public static string BF_din__ROTARY_BUTTON__Name {
            get {
                return ResourceManager.GetString("BF_din__ROTARY_BUTTON__Name", resourceCulture);
            }
        }
        
        public static string BF_din__ROTARY_BUTTON__nin__MAX__Desc {
            get {
                return ResourceManager.GetString("BF_din__ROTARY_BUTTON__nin__MAX__Desc", resourceCulture);
            }
        }
        
        public static string BF_din__ROTARY_BUTTON__nin__MIN__Desc {
            get {
                return ResourceManager.GetString("BF_din__ROTARY_BUTTON__nin__MIN__Desc", resourceCulture);
            }
        }
        
        public static string BF_din__ROTARY_BUTTON__nin__SCALE__Desc {
            get {
                return ResourceManager.GetString("BF_din__ROTARY_BUTTON__nin__SCALE__Desc", resourceCulture);
            }
        }
        
        public static string BF_din__ROTARY_BUTTON__nin__SELECT__Desc {
            get {
                return ResourceManager.GetString("BF_din__ROTARY_BUTTON__nin__SELECT__Desc", resourceCulture);
            }
        }
        
        public static string BF_din__ROTARY_BUTTON__nout__OUT__Desc {
            get {
                return ResourceManager.GetString("BF_din__ROTARY_BUTTON__nout__OUT__Desc", resourceCulture);
            }
        }
        
        public static string BF_din__ROTARY_BUTTON__nout__OUT1__Desc {
            get {
                return ResourceManager.GetString("BF_din__ROTARY_BUTTON__nout__OUT1__Desc", resourceCulture);
            }
        }
        
        public static string BF_din__ROTARY_BUTTON__nout__OUT2__Desc {
            get {
                return ResourceManager.GetString("BF_din__ROTARY_BUTTON__nout__OUT2__Desc", resourceCulture);
            }
        }
        
        public static string BF_din__ROTARY_BUTTON__nout__OUT3__Desc {
            get {
                return ResourceManager.GetString("BF_din__ROTARY_BUTTON__nout__OUT3__Desc", resourceCulture);
            }
        }
        
        public static string BF_din__ROTARY_BUTTON__nout__OUT4__Desc {
            get {
                return ResourceManager.GetString("BF_din__ROTARY_BUTTON__nout__OUT4__Desc", resourceCulture);
            }
        }
        
        public static string BF_din__ROTARY_BUTTON__nout__OUT5__Desc {
            get {
                return ResourceManager.GetString("BF_din__ROTARY_BUTTON__nout__OUT5__Desc", resourceCulture);
            }
        }
        
        public static string BF_din__ROTARY_BUTTON__nout__OUT6__Desc {
            get {
                return ResourceManager.GetString("BF_din__ROTARY_BUTTON__nout__OUT6__Desc", resourceCulture);
            }
        }
        
        public static string BF_din__ROTARY_BUTTON__nout__OUT7__Desc {
            get {
                return ResourceManager.GetString("BF_din__ROTARY_BUTTON__nout__OUT7__Desc", resourceCulture);
            }
        }
        
        public static string BF_din__ROTARY_BUTTON__nout__OUT8__Desc {
            get {
                return ResourceManager.GetString("BF_din__ROTARY_BUTTON__nout__OUT8__Desc", resourceCulture);
            }
        }
        
        public static string BF_din__ROTARY_BUTTON__nout__SELECT__Desc {
            get {
                return ResourceManager.GetString("BF_din__ROTARY_BUTTON__nout__SELECT__Desc", resourceCulture);
            }
        }
        
        public static string BF_din__ROTARY_BUTTON__param__DIVIDER__Desc {
            get {
                return ResourceManager.GetString("BF_din__ROTARY_BUTTON__param__DIVIDER__Desc", resourceCulture);
            }
        }
        
        public static string BF_din__ROTARY_BUTTON__param__DIVIDER__option__DIVIDER1__Desc {
            get {
                return ResourceManager.GetString("BF_din__ROTARY_BUTTON__param__DIVIDER__option__DIVIDER1__Desc", resourceCulture);
            }
        }
        
        public static string BF_din__ROTARY_BUTTON__param__DIVIDER__option__DIVIDER10__Desc {
            get {
                return ResourceManager.GetString("BF_din__ROTARY_BUTTON__param__DIVIDER__option__DIVIDER10__Desc", resourceCulture);
            }
        }
        
        public static string BF_din__ROTARY_BUTTON__param__DIVIDER__option__DIVIDER11__Desc {
            get {
                return ResourceManager.GetString("BF_din__ROTARY_BUTTON__param__DIVIDER__option__DIVIDER11__Desc", resourceCulture);
            }
        }
        
        public static string BF_din__ROTARY_BUTTON__param__DIVIDER__option__DIVIDER2__Desc {
            get {
                return ResourceManager.GetString("BF_din__ROTARY_BUTTON__param__DIVIDER__option__DIVIDER2__Desc", resourceCulture);
            }
        }
        
        public static string BF_din__ROTARY_BUTTON__param__DIVIDER__option__DIVIDER3__Desc {
            get {
                return ResourceManager.GetString("BF_din__ROTARY_BUTTON__param__DIVIDER__option__DIVIDER3__Desc", resourceCulture);
            }
        }
        
        public static string BF_din__ROTARY_BUTTON__param__DIVIDER__option__DIVIDER4__Desc {
            get {
                return ResourceManager.GetString("BF_din__ROTARY_BUTTON__param__DIVIDER__option__DIVIDER4__Desc", resourceCulture);
            }
        }
        
        public static string BF_din__ROTARY_BUTTON__param__DIVIDER__option__DIVIDER5__Desc {
            get {
                return ResourceManager.GetString("BF_din__ROTARY_BUTTON__param__DIVIDER__option__DIVIDER5__Desc", resourceCulture);
            }
        }
        
        public static string BF_din__ROTARY_BUTTON__param__DIVIDER__option__DIVIDER6__Desc {
            get {
                return ResourceManager.GetString("BF_din__ROTARY_BUTTON__param__DIVIDER__option__DIVIDER6__Desc", resourceCulture);
            }
        }
        
        public static string BF_din__ROTARY_BUTTON__param__DIVIDER__option__DIVIDER7__Desc {
            get {
                return ResourceManager.GetString("BF_din__ROTARY_BUTTON__param__DIVIDER__option__DIVIDER7__Desc", resourceCulture);
            }
        }
        
        public static string BF_din__ROTARY_BUTTON__param__DIVIDER__option__DIVIDER8__Desc {
            get {
                return ResourceManager.GetString("BF_din__ROTARY_BUTTON__param__DIVIDER__option__DIVIDER8__Desc", resourceCulture);
            }
        }
        
        public static string BF_din__ROTARY_BUTTON__param__DIVIDER__option__DIVIDER9__Desc {
            get {
                return ResourceManager.GetString("BF_din__ROTARY_BUTTON__param__DIVIDER__option__DIVIDER9__Desc", resourceCulture);
            }
        }
        
        public static string BF_din__ROTARY_BUTTON__setting__PCNT_UNIT__Desc {
            get {
                return ResourceManager.GetString("BF_din__ROTARY_BUTTON__setting__PCNT_UNIT__Desc", resourceCulture);
            }
        }
        
        public static string BF_din__ROTARY_BUTTON__setting__PINA__Desc {
            get {
                return ResourceManager.GetString("BF_din__ROTARY_BUTTON__setting__PINA__Desc", resourceCulture);
            }
        }
        
        public static string BF_din__ROTARY_BUTTON__setting__PINB__Desc {
            get {
                return ResourceManager.GetString("BF_din__ROTARY_BUTTON__setting__PINB__Desc", resourceCulture);
            }
        }
        
        public static string BF_din__ROTARY_BUTTON__Status_FUNCTION_UNAVAILABLE {
            get {
                return ResourceManager.GetString("BF_din__ROTARY_BUTTON__Status_FUNCTION_UNAVAILABLE", resourceCulture);
            }
        }
        
        public static string BF_din__ROTARY_BUTTON__Status_INPUT_A_GPIO_INIT_FAILED {
            get {
                return ResourceManager.GetString("BF_din__ROTARY_BUTTON__Status_INPUT_A_GPIO_INIT_FAILED", resourceCulture);
            }
        }
        
        public static string BF_din__ROTARY_BUTTON__Status_INPUT_B_GPIO_INIT_FAILED {
            get {
                return ResourceManager.GetString("BF_din__ROTARY_BUTTON__Status_INPUT_B_GPIO_INIT_FAILED", resourceCulture);
            }
        }
        
        public static string BF_din__ROTARY_ENCODER__DefaultName {
            get {
                return ResourceManager.GetString("BF_din__ROTARY_ENCODER__DefaultName", resourceCulture);
            }
        }
        
        public static string BF_din__ROTARY_ENCODER__Desc {
            get {
                return ResourceManager.GetString("BF_din__ROTARY_ENCODER__Desc", resourceCulture);
            }
        }
        
        public static string BF_din__ROTARY_ENCODER__din__ENABLE_Desc {
            get {
                return ResourceManager.GetString("BF_din__ROTARY_ENCODER__din__ENABLE_Desc", resourceCulture);
            }
        }
        
        public static string BF_din__ROTARY_ENCODER__din__RESET_Desc {
            get {
                return ResourceManager.GetString("BF_din__ROTARY_ENCODER__din__RESET_Desc", resourceCulture);
            }
        }
        
        public static string BF_din__ROTARY_ENCODER__din__SCALE_1_Desc {
            get {
                return ResourceManager.GetString("BF_din__ROTARY_ENCODER__din__SCALE_1_Desc", resourceCulture);
            }
        }
        
        public static string BF_din__ROTARY_ENCODER__din__SCALE_2_Desc {
            get {
                return ResourceManager.GetString("BF_din__ROTARY_ENCODER__din__SCALE_2_Desc", resourceCulture);
            }
        }
        
        public static string BF_din__ROTARY_ENCODER__din__SEL_VALUE1_Desc {
            get {
                return ResourceManager.GetString("BF_din__ROTARY_ENCODER__din__SEL_VALUE1_Desc", resourceCulture);
            }
        }
        
        public static string BF_din__ROTARY_ENCODER__din__SEL_VALUE2_Desc {
            get {
                return ResourceManager.GetString("BF_din__ROTARY_ENCODER__din__SEL_VALUE2_Desc", resourceCulture);
            }
        }
        
        public static string BF_din__ROTARY_ENCODER__din__SEL_VALUE3_Desc {
            get {
                return ResourceManager.GetString("BF_din__ROTARY_ENCODER__din__SEL_VALUE3_Desc", resourceCulture);
            }
        }
        
        public static string BF_din__ROTARY_ENCODER__dout__CX1_IN_INTERVAL_Desc {
            get {
                return ResourceManager.GetString("BF_din__ROTARY_ENCODER__dout__CX1_IN_INTERVAL_Desc", resourceCulture);
            }
        }
        
        public static string BF_din__ROTARY_ENCODER__dout__CX2_IN_INTERVAL_Desc {
            get {
                return ResourceManager.GetString("BF_din__ROTARY_ENCODER__dout__CX2_IN_INTERVAL_Desc", resourceCulture);
            }
        }
        
        public static string BF_din__ROTARY_ENCODER__dout__CX3_IN_INTERVAL_Desc {
            get {
                return ResourceManager.GetString("BF_din__ROTARY_ENCODER__dout__CX3_IN_INTERVAL_Desc", resourceCulture);
            }
        }
        
        public static string BF_din__ROTARY_ENCODER__dout__DIR_Desc {
            get {
                return ResourceManager.GetString("BF_din__ROTARY_ENCODER__dout__DIR_Desc", resourceCulture);
            }
        }
        
        public static string BF_din__ROTARY_ENCODER__Name {
            get {
                return ResourceManager.GetString("BF_din__ROTARY_ENCODER__Name", resourceCulture);
            }
        }
        
        public static string BF_din__ROTARY_ENCODER__nin__CX1_MAX__Desc {
            get {
                return ResourceManager.GetString("BF_din__ROTARY_ENCODER__nin__CX1_MAX__Desc", resourceCulture);
            }
        }
        
        public static string BF_din__ROTARY_ENCODER__nin__CX1_MIN__Desc {
            get {
                return ResourceManager.GetString("BF_din__ROTARY_ENCODER__nin__CX1_MIN__Desc", resourceCulture);
            }
        }
        
        public static string BF_din__ROTARY_ENCODER__nin__CX2_MAX__Desc {
            get {
                return ResourceManager.GetString("BF_din__ROTARY_ENCODER__nin__CX2_MAX__Desc", resourceCulture);
            }
        }
        
        public static string BF_din__ROTARY_ENCODER__nin__CX2_MIN__Desc {
            get {
                return ResourceManager.GetString("BF_din__ROTARY_ENCODER__nin__CX2_MIN__Desc", resourceCulture);
            }
        }
        
        public static string BF_din__ROTARY_ENCODER__nin__CX3_MAX__Desc {
            get {
                return ResourceManager.GetString("BF_din__ROTARY_ENCODER__nin__CX3_MAX__Desc", resourceCulture);
            }
        }
        
        public static string BF_din__ROTARY_ENCODER__nin__CX3_MIN__Desc {
            get {
                return ResourceManager.GetString("BF_din__ROTARY_ENCODER__nin__CX3_MIN__Desc", resourceCulture);
            }
        }
        
        public static string BF_din__ROTARY_ENCODER__nin__DEFAULT_CX1__Desc {
            get {
                return ResourceManager.GetString("BF_din__ROTARY_ENCODER__nin__DEFAULT_CX1__Desc", resourceCulture);
            }
        }
        
        public static string BF_din__ROTARY_ENCODER__nin__DEFAULT_CX2__Desc {
            get {
                return ResourceManager.GetString("BF_din__ROTARY_ENCODER__nin__DEFAULT_CX2__Desc", resourceCulture);
            }
        }
        
        public static string BF_din__ROTARY_ENCODER__nin__DEFAULT_CX3__Desc {
            get {
                return ResourceManager.GetString("BF_din__ROTARY_ENCODER__nin__DEFAULT_CX3__Desc", resourceCulture);
            }
        }
        
        public static string BF_din__ROTARY_ENCODER__nin__SCALE1__Desc {
            get {
                return ResourceManager.GetString("BF_din__ROTARY_ENCODER__nin__SCALE1__Desc", resourceCulture);
            }
        }
        
        public static string BF_din__ROTARY_ENCODER__nin__SCALE2__Desc {
            get {
                return ResourceManager.GetString("BF_din__ROTARY_ENCODER__nin__SCALE2__Desc", resourceCulture);
            }
        }
        
        public static string BF_din__ROTARY_ENCODER__nout__CX1__Desc {
            get {
                return ResourceManager.GetString("BF_din__ROTARY_ENCODER__nout__CX1__Desc", resourceCulture);
            }
        }
        
        public static string BF_din__ROTARY_ENCODER__nout__CX2__Desc {
            get {
                return ResourceManager.GetString("BF_din__ROTARY_ENCODER__nout__CX2__Desc", resourceCulture);
            }
        }
        
        public static string BF_din__ROTARY_ENCODER__nout__CX3__Desc {
            get {
                return ResourceManager.GetString("BF_din__ROTARY_ENCODER__nout__CX3__Desc", resourceCulture);
            }
        }
        
        public static string BF_din__ROTARY_ENCODER__nout__SCALE__Desc {
            get {
                return ResourceManager.GetString("BF_din__ROTARY_ENCODER__nout__SCALE__Desc", resourceCulture);
            }
        }
        
        public static string BF_din__ROTARY_ENCODER__nout__SELECTET_CX__Desc {
            get {
                return ResourceManager.GetString("BF_din__ROTARY_ENCODER__nout__SELECTET_CX__Desc", resourceCulture);
            }
        }
        
        public static string BF_din__ROTARY_ENCODER__nout__X__Desc {
            get {
                return ResourceManager.GetString("BF_din__ROTARY_ENCODER__nout__X__Desc", resourceCulture);
            }
        }
        
        public static string BF_din__ROTARY_ENCODER__param__DIVIDER__Desc {
            get {
                return ResourceManager.GetString("BF_din__ROTARY_ENCODER__param__DIVIDER__Desc", resourceCulture);
            }
        }
        
        public static string BF_din__ROTARY_ENCODER__param__DIVIDER__option__DIVIDER1__Desc {
            get {
                return ResourceManager.GetString("BF_din__ROTARY_ENCODER__param__DIVIDER__option__DIVIDER1__Desc", resourceCulture);
            }
        }
        
        public static string BF_din__ROTARY_ENCODER__param__DIVIDER__option__DIVIDER10__Desc {
            get {
                return ResourceManager.GetString("BF_din__ROTARY_ENCODER__param__DIVIDER__option__DIVIDER10__Desc", resourceCulture);
            }
        }
        
        public static string BF_din__ROTARY_ENCODER__param__DIVIDER__option__DIVIDER11__Desc {
            get {
                return ResourceManager.GetString("BF_din__ROTARY_ENCODER__param__DIVIDER__option__DIVIDER11__Desc", resourceCulture);
            }
        }
        
        public static string BF_din__ROTARY_ENCODER__param__DIVIDER__option__DIVIDER2__Desc {
            get {
                return ResourceManager.GetString("BF_din__ROTARY_ENCODER__param__DIVIDER__option__DIVIDER2__Desc", resourceCulture);
            }
        }
        
        public static string BF_din__ROTARY_ENCODER__param__DIVIDER__option__DIVIDER3__Desc {
            get {
                return ResourceManager.GetString("BF_din__ROTARY_ENCODER__param__DIVIDER__option__DIVIDER3__Desc", resourceCulture);
            }
        }
        
        public static string BF_din__ROTARY_ENCODER__param__DIVIDER__option__DIVIDER4__Desc {
            get {
                return ResourceManager.GetString("BF_din__ROTARY_ENCODER__param__DIVIDER__option__DIVIDER4__Desc", resourceCulture);
            }
        }
        
        public static string BF_din__ROTARY_ENCODER__param__DIVIDER__option__DIVIDER5__Desc {
            get {
                return ResourceManager.GetString("BF_din__ROTARY_ENCODER__param__DIVIDER__option__DIVIDER5__Desc", resourceCulture);
            }
        }
        
        public static string BF_din__ROTARY_ENCODER__param__DIVIDER__option__DIVIDER6__Desc {
            get {
                return ResourceManager.GetString("BF_din__ROTARY_ENCODER__param__DIVIDER__option__DIVIDER6__Desc", resourceCulture);
            }
        }
        
        public static string BF_din__ROTARY_ENCODER__param__DIVIDER__option__DIVIDER7__Desc {
            get {
                return ResourceManager.GetString("BF_din__ROTARY_ENCODER__param__DIVIDER__option__DIVIDER7__Desc", resourceCulture);
            }
        }
        
        public static string BF_din__ROTARY_ENCODER__param__DIVIDER__option__DIVIDER8__Desc {
            get {
                return ResourceManager.GetString("BF_din__ROTARY_ENCODER__param__DIVIDER__option__DIVIDER8__Desc", resourceCulture);
            }
        }
        
        public static string BF_din__ROTARY_ENCODER__param__DIVIDER__option__DIVIDER9__Desc {
            get {
                return ResourceManager.GetString("BF_din__ROTARY_ENCODER__param__DIVIDER__option__DIVIDER9__Desc", resourceCulture);
            }
        }
        
        public static string BF_din__ROTARY_ENCODER__setting__PCNT_UNIT__Desc {
            get {
                return ResourceManager.GetString("BF_din__ROTARY_ENCODER__setting__PCNT_UNIT__Desc", resourceCulture);
            }
        }
        
        public static string BF_din__ROTARY_ENCODER__setting__PINA__Desc {
            get {
                return ResourceManager.GetString("BF_din__ROTARY_ENCODER__setting__PINA__Desc", resourceCulture);
            }
        }
        
        public static string BF_din__ROTARY_ENCODER__setting__PINB__Desc {
            get {
                return ResourceManager.GetString("BF_din__ROTARY_ENCODER__setting__PINB__Desc", resourceCulture);
            }
        }
        
        public static string BF_din__ROTARY_ENCODER__Status_FUNCTION_UNAVAILABLE {
            get {
                return ResourceManager.GetString("BF_din__ROTARY_ENCODER__Status_FUNCTION_UNAVAILABLE", resourceCulture);
            }
        }
        
        public static string BF_din__ROTARY_ENCODER__Status_INPUT_A_GPIO_INIT_FAILED {
            get {
                return ResourceManager.GetString("BF_din__ROTARY_ENCODER__Status_INPUT_A_GPIO_INIT_FAILED", resourceCulture);
            }
        }
        
        public static string BF_din__ROTARY_ENCODER__Status_INPUT_B_GPIO_INIT_FAILED {
            get {
                return ResourceManager.GetString("BF_din__ROTARY_ENCODER__Status_INPUT_B_GPIO_INIT_FAILED", resourceCulture);
            }
        }
        
        public static string BF_din__S0_IMPULSE__DefaultName {
            get {
                return ResourceManager.GetString("BF_din__S0_IMPULSE__DefaultName", resourceCulture);
            }
        }
        
        public static string BF_din__S0_IMPULSE__Desc {
            get {
                return ResourceManager.GetString("BF_din__S0_IMPULSE__Desc", resourceCulture);
            }
        }
        
        public static string BF_din__S0_IMPULSE__din__ENABLE_Desc {
            get {
                return ResourceManager.GetString("BF_din__S0_IMPULSE__din__ENABLE_Desc", resourceCulture);
            }
        }
        
        public static string BF_din__S0_IMPULSE__din__RESET_Desc {
            get {
                return ResourceManager.GetString("BF_din__S0_IMPULSE__din__RESET_Desc", resourceCulture);
            }
        }
        
        public static string BF_din__S0_IMPULSE__din__RESET_SUM_Desc {
            get {
                return ResourceManager.GetString("BF_din__S0_IMPULSE__din__RESET_SUM_Desc", resourceCulture);
            }
        }
        
        public static string BF_din__S0_IMPULSE__Name {
            get {
                return ResourceManager.GetString("BF_din__S0_IMPULSE__Name", resourceCulture);
            }
        }
        
        public static string BF_din__S0_IMPULSE__nin__IMP_QTY__Desc {
            get {
                return ResourceManager.GetString("BF_din__S0_IMPULSE__nin__IMP_QTY__Desc", resourceCulture);
            }
        }
        
        public static string BF_din__S0_IMPULSE__nin__MIN_IMP_TIME__Desc {
            get {
                return ResourceManager.GetString("BF_din__S0_IMPULSE__nin__MIN_IMP_TIME__Desc", resourceCulture);
            }
        }
        
        public static string BF_din__S0_IMPULSE__nout__ABS_CNT__Desc {
            get {
                return ResourceManager.GetString("BF_din__S0_IMPULSE__nout__ABS_CNT__Desc", resourceCulture);
            }
        }
        
        public static string BF_din__S0_IMPULSE__nout__ABS_CONSUM__Desc {
            get {
                return ResourceManager.GetString("BF_din__S0_IMPULSE__nout__ABS_CONSUM__Desc", resourceCulture);
            }
        }
        
        public static string BF_din__S0_IMPULSE__nout__CNT__Desc {
            get {
                return ResourceManager.GetString("BF_din__S0_IMPULSE__nout__CNT__Desc", resourceCulture);
            }
        }
        
        public static string BF_din__S0_IMPULSE__nout__CONSUM__Desc {
            get {
                return ResourceManager.GetString("BF_din__S0_IMPULSE__nout__CONSUM__Desc", resourceCulture);
            }
        }
        
        public static string BF_din__S0_IMPULSE__nout__MEAN_RATE__Desc {
            get {
                return ResourceManager.GetString("BF_din__S0_IMPULSE__nout__MEAN_RATE__Desc", resourceCulture);
            }
        }
        
        public static string BF_din__S0_IMPULSE__nout__MEAS_TIME__Desc {
            get {
                return ResourceManager.GetString("BF_din__S0_IMPULSE__nout__MEAS_TIME__Desc", resourceCulture);
            }
        }
        
        public static string BF_din__S0_IMPULSE__nout__PREV_CNT__Desc {
            get {
                return ResourceManager.GetString("BF_din__S0_IMPULSE__nout__PREV_CNT__Desc", resourceCulture);
            }
        }
        
        public static string BF_din__S0_IMPULSE__nout__PREV_CONSUM__Desc {
            get {
                return ResourceManager.GetString("BF_din__S0_IMPULSE__nout__PREV_CONSUM__Desc", resourceCulture);
            }
        }
        
        public static string BF_din__S0_IMPULSE__nout__RATE__Desc {
            get {
                return ResourceManager.GetString("BF_din__S0_IMPULSE__nout__RATE__Desc", resourceCulture);
            }
        }
        
        public static string BF_din__S0_IMPULSE__param__TIMEBASE__Desc {
            get {
                return ResourceManager.GetString("BF_din__S0_IMPULSE__param__TIMEBASE__Desc", resourceCulture);
            }
        }
        
        public static string BF_din__S0_IMPULSE__param__TIMEBASE__option__H__Desc {
            get {
                return ResourceManager.GetString("BF_din__S0_IMPULSE__param__TIMEBASE__option__H__Desc", resourceCulture);
            }
        }
        
        public static string BF_din__S0_IMPULSE__param__TIMEBASE__option__MIN__Desc {
            get {
                return ResourceManager.GetString("BF_din__S0_IMPULSE__param__TIMEBASE__option__MIN__Desc", resourceCulture);
            }
        }
        
        public static string BF_din__S0_IMPULSE__param__TIMEBASE__option__S__Desc {
            get {
                return ResourceManager.GetString("BF_din__S0_IMPULSE__param__TIMEBASE__option__S__Desc", resourceCulture);
            }
        }
        
        public static string BF_din__S0_IMPULSE__Status_FUNCTION_UNAVAILABLE {
            get {
                return ResourceManager.GetString("BF_din__S0_IMPULSE__Status_FUNCTION_UNAVAILABLE", resourceCulture);
            }
        }
        
        public static string BF_din__S0_IMPULSE__Status_INPUT_GPIO_INIT_FAILED {
            get {
                return ResourceManager.GetString("BF_din__S0_IMPULSE__Status_INPUT_GPIO_INIT_FAILED", resourceCulture);
            }
        }
        
        public static string BF_din__SPEED_COUNTER__DefaultName {
            get {
                return ResourceManager.GetString("BF_din__SPEED_COUNTER__DefaultName", resourceCulture);
            }
        }
        
        public static string BF_din__SPEED_COUNTER__Desc {
            get {
                return ResourceManager.GetString("BF_din__SPEED_COUNTER__Desc", resourceCulture);
            }
        }
        
        public static string BF_din__SPEED_COUNTER__din__ENABLE_Desc {
            get {
                return ResourceManager.GetString("BF_din__SPEED_COUNTER__din__ENABLE_Desc", resourceCulture);
            }
        }
        
        public static string BF_din__SPEED_COUNTER__din__RESET_Desc {
            get {
                return ResourceManager.GetString("BF_din__SPEED_COUNTER__din__RESET_Desc", resourceCulture);
            }
        }
        
        public static string BF_din__SPEED_COUNTER__Name {
            get {
                return ResourceManager.GetString("BF_din__SPEED_COUNTER__Name", resourceCulture);
            }
        }
        
        public static string BF_din__SPEED_COUNTER__nin__SCALE__Desc {
            get {
                return ResourceManager.GetString("BF_din__SPEED_COUNTER__nin__SCALE__Desc", resourceCulture);
            }
        }
        
        public static string BF_din__SPEED_COUNTER__nout__COUNTER__Desc {
            get {
                return ResourceManager.GetString("BF_din__SPEED_COUNTER__nout__COUNTER__Desc", resourceCulture);
            }
        }
        
        public static string BF_din__SPEED_COUNTER__nout__SPEED_PER_H__Desc {
            get {
                return ResourceManager.GetString("BF_din__SPEED_COUNTER__nout__SPEED_PER_H__Desc", resourceCulture);
            }
        }
        
        public static string BF_din__SPEED_COUNTER__nout__SPEED_PER_MIN__Desc {
            get {
                return ResourceManager.GetString("BF_din__SPEED_COUNTER__nout__SPEED_PER_MIN__Desc", resourceCulture);
            }
        }
        
        public static string BF_din__SPEED_COUNTER__nout__SPEED_PER_S__Desc {
            get {
                return ResourceManager.GetString("BF_din__SPEED_COUNTER__nout__SPEED_PER_S__Desc", resourceCulture);
            }
        }
        
        public static string BF_din__SPEED_COUNTER__Status_FUNCTION_UNAVAILABLE {
            get {
                return ResourceManager.GetString("BF_din__SPEED_COUNTER__Status_FUNCTION_UNAVAILABLE", resourceCulture);
            }
        }
        
        public static string BF_din__SPEED_COUNTER__Status_INPUT_GPIO_INIT_FAILED {
            get {
                return ResourceManager.GetString("BF_din__SPEED_COUNTER__Status_INPUT_GPIO_INIT_FAILED", resourceCulture);
            }
        }
        
        public static string BF_display__ARC_DIAGRAMM__DefaultName {
            get {
                return ResourceManager.GetString("BF_display__ARC_DIAGRAMM__DefaultName", resourceCulture);
            }
        }
        
        public static string BF_display__ARC_DIAGRAMM__Desc {
            get {
                return ResourceManager.GetString("BF_display__ARC_DIAGRAMM__Desc", resourceCulture);
            }
        }
        
        public static string BF_display__ARC_DIAGRAMM__din__VISIBLE_Desc {
            get {
                return ResourceManager.GetString("BF_display__ARC_DIAGRAMM__din__VISIBLE_Desc", resourceCulture);
            }
        }
        
        public static string BF_display__ARC_DIAGRAMM__dout__IS_VISIBLE_Desc {
            get {
                return ResourceManager.GetString("BF_display__ARC_DIAGRAMM__dout__IS_VISIBLE_Desc", resourceCulture);
            }
        }
        
        public static string BF_display__ARC_DIAGRAMM__Name {
            get {
                return ResourceManager.GetString("BF_display__ARC_DIAGRAMM__Name", resourceCulture);
            }
        }
        
        public static string BF_display__ARC_DIAGRAMM__nin__BG_COLOR__Desc {
            get {
                return ResourceManager.GetString("BF_display__ARC_DIAGRAMM__nin__BG_COLOR__Desc", resourceCulture);
            }
        }
        
        public static string BF_display__ARC_DIAGRAMM__nin__MAX__Desc {
            get {
                return ResourceManager.GetString("BF_display__ARC_DIAGRAMM__nin__MAX__Desc", resourceCulture);
            }
        }
        
        public static string BF_display__ARC_DIAGRAMM__nin__MIN__Desc {
            get {
                return ResourceManager.GetString("BF_display__ARC_DIAGRAMM__nin__MIN__Desc", resourceCulture);
            }
        }
        
        public static string BF_display__ARC_DIAGRAMM__nin__VAR1__Desc {
            get {
                return ResourceManager.GetString("BF_display__ARC_DIAGRAMM__nin__VAR1__Desc", resourceCulture);
            }
        }
        
        public static string BF_display__ARC_DIAGRAMM__nin__VAR2__Desc {
            get {
                return ResourceManager.GetString("BF_display__ARC_DIAGRAMM__nin__VAR2__Desc", resourceCulture);
            }
        }
        
        public static string BF_display__ARC_DIAGRAMM__nin__VAR3__Desc {
            get {
                return ResourceManager.GetString("BF_display__ARC_DIAGRAMM__nin__VAR3__Desc", resourceCulture);
            }
        }
        
        public static string BF_display__ARC_DIAGRAMM__nout__BG_COLOR__Desc {
            get {
                return ResourceManager.GetString("BF_display__ARC_DIAGRAMM__nout__BG_COLOR__Desc", resourceCulture);
            }
        }
        
        public static string BF_display__ARC_DIAGRAMM__Status_DISPLAY_NOT_READY {
            get {
                return ResourceManager.GetString("BF_display__ARC_DIAGRAMM__Status_DISPLAY_NOT_READY", resourceCulture);
            }
        }
    }
}
