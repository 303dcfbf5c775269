namespace valleLia.Resources {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    public partial class API_Strings {
        
        public static string BF_digitale_grundfunktionen__PUSHBTN__din__IN2_Desc {
            get {
                return ResourceManager.GetString("BF_digitale_grundfunktionen__PUSHBTN__din__IN2_Desc", resourceCulture);
            }
        }

        public static string BF_digitale_grundfunktionen__PUSHBTN__din__RESET_CNT_Desc {
            get {
                return ResourceManager.GetString("BF_digitale_grundfunktionen__PUSHBTN__din__RESET_CNT_Desc", resourceCulture);
            }
        }

        public static string BF_digitale_grundfunktionen__PUSHBTN__din__RESET_Desc {
            get {
                return ResourceManager.GetString("BF_digitale_grundfunktionen__PUSHBTN__din__RESET_Desc", resourceCulture);
            }
        }

        public static string BF_digitale_grundfunktionen__PUSHBTN__din__SAVE_Desc {
            get {
                return ResourceManager.GetString("BF_digitale_grundfunktionen__PUSHBTN__din__SAVE_Desc", resourceCulture);
            }
        }

        public static string BF_digitale_grundfunktionen__PUSHBTN__dout__DC_Desc {
            get {
                return ResourceManager.GetString("BF_digitale_grundfunktionen__PUSHBTN__dout__DC_Desc", resourceCulture);
            }
        }

        public static string BF_digitale_grundfunktionen__PUSHBTN__dout__OUT_Desc {
            get {
                return ResourceManager.GetString("BF_digitale_grundfunktionen__PUSHBTN__dout__OUT_Desc", resourceCulture);
            }
        }

        public static string BF_digitale_grundfunktionen__PUSHBTN__dout__OUT2_Desc {
            get {
                return ResourceManager.GetString("BF_digitale_grundfunktionen__PUSHBTN__dout__OUT2_Desc", resourceCulture);
            }
        }

        public static string BF_digitale_grundfunktionen__PUSHBTN__dout__OUTT1_Desc {
            get {
                return ResourceManager.GetString("BF_digitale_grundfunktionen__PUSHBTN__dout__OUTT1_Desc", resourceCulture);
            }
        }

        public static string BF_digitale_grundfunktionen__PUSHBTN__dout__OUTT2_Desc {
            get {
                return ResourceManager.GetString("BF_digitale_grundfunktionen__PUSHBTN__dout__OUTT2_Desc", resourceCulture);
            }
        }

        public static string BF_digitale_grundfunktionen__PUSHBTN__Name {
            get {
                return ResourceManager.GetString("BF_digitale_grundfunktionen__PUSHBTN__Name", resourceCulture);
            }
        }

        public static string BF_digitale_grundfunktionen__PUSHBTN__nin__PREL__Desc {
            get {
                return ResourceManager.GetString("BF_digitale_grundfunktionen__PUSHBTN__nin__PREL__Desc", resourceCulture);
            }
        }

        public static string BF_digitale_grundfunktionen__PUSHBTN__nin__T1__Desc {
            get {
                return ResourceManager.GetString("BF_digitale_grundfunktionen__PUSHBTN__nin__T1__Desc", resourceCulture);
            }
        }

        public static string BF_digitale_grundfunktionen__PUSHBTN__nin__T2__Desc {
            get {
                return ResourceManager.GetString("BF_digitale_grundfunktionen__PUSHBTN__nin__T2__Desc", resourceCulture);
            }
        }

        public static string BF_digitale_grundfunktionen__PUSHBTN__nout__CNT__Desc {
            get {
                return ResourceManager.GetString("BF_digitale_grundfunktionen__PUSHBTN__nout__CNT__Desc", resourceCulture);
            }
        }

        public static string BF_digitale_grundfunktionen__PUSHBTN__Status_FUNCTION_UNAVAILABLE {
            get {
                return ResourceManager.GetString("BF_digitale_grundfunktionen__PUSHBTN__Status_FUNCTION_UNAVAILABLE", resourceCulture);
            }
        }

        public static string BF_digitale_grundfunktionen__RS__DefaultName {
            get {
                return ResourceManager.GetString("BF_digitale_grundfunktionen__RS__DefaultName", resourceCulture);
            }
        }

        public static string BF_digitale_grundfunktionen__RS__Desc {
            get {
                return ResourceManager.GetString("BF_digitale_grundfunktionen__RS__Desc", resourceCulture);
            }
        }

        public static string BF_digitale_grundfunktionen__RS__din__RESET_Desc {
            get {
                return ResourceManager.GetString("BF_digitale_grundfunktionen__RS__din__RESET_Desc", resourceCulture);
            }
        }

        public static string BF_digitale_grundfunktionen__RS__din__SET_Desc {
            get {
                return ResourceManager.GetString("BF_digitale_grundfunktionen__RS__din__SET_Desc", resourceCulture);
            }
        }

        public static string BF_digitale_grundfunktionen__RS__dout__OUT_Desc {
            get {
                return ResourceManager.GetString("BF_digitale_grundfunktionen__RS__dout__OUT_Desc", resourceCulture);
            }
        }

        public static string BF_digitale_grundfunktionen__RS__Name {
            get {
                return ResourceManager.GetString("BF_digitale_grundfunktionen__RS__Name", resourceCulture);
            }
        }

        public static string BF_digitale_grundfunktionen__RS__Status_FUNCTION_UNAVAILABLE {
            get {
                return ResourceManager.GetString("BF_digitale_grundfunktionen__RS__Status_FUNCTION_UNAVAILABLE", resourceCulture);
            }
        }

        public static string BF_digitale_grundfunktionen__RS_SAVE__DefaultName {
            get {
                return ResourceManager.GetString("BF_digitale_grundfunktionen__RS_SAVE__DefaultName", resourceCulture);
            }
        }

        public static string BF_digitale_grundfunktionen__RS_SAVE__Desc {
            get {
                return ResourceManager.GetString("BF_digitale_grundfunktionen__RS_SAVE__Desc", resourceCulture);
            }
        }

        public static string BF_digitale_grundfunktionen__RS_SAVE__din__RESET_Desc {
            get {
                return ResourceManager.GetString("BF_digitale_grundfunktionen__RS_SAVE__din__RESET_Desc", resourceCulture);
            }
        }

        public static string BF_digitale_grundfunktionen__RS_SAVE__din__SET_Desc {
            get {
                return ResourceManager.GetString("BF_digitale_grundfunktionen__RS_SAVE__din__SET_Desc", resourceCulture);
            }
        }

        public static string BF_digitale_grundfunktionen__RS_SAVE__dout__OUT_Desc {
            get {
                return ResourceManager.GetString("BF_digitale_grundfunktionen__RS_SAVE__dout__OUT_Desc", resourceCulture);
            }
        }

        public static string BF_digitale_grundfunktionen__RS_SAVE__Name {
            get {
                return ResourceManager.GetString("BF_digitale_grundfunktionen__RS_SAVE__Name", resourceCulture);
            }
        }

        public static string BF_digitale_grundfunktionen__RS_SAVE__Status_FUNCTION_UNAVAILABLE {
            get {
                return ResourceManager.GetString("BF_digitale_grundfunktionen__RS_SAVE__Status_FUNCTION_UNAVAILABLE", resourceCulture);
            }
        }

        public static string BF_digitale_grundfunktionen__SEVERZ__DefaultName {
            get {
                return ResourceManager.GetString("BF_digitale_grundfunktionen__SEVERZ__DefaultName", resourceCulture);
            }
        }

        public static string BF_digitale_grundfunktionen__SEVERZ__Desc {
            get {
                return ResourceManager.GetString("BF_digitale_grundfunktionen__SEVERZ__Desc", resourceCulture);
            }
        }

        public static string BF_digitale_grundfunktionen__SEVERZ__din__IN_Desc {
            get {
                return ResourceManager.GetString("BF_digitale_grundfunktionen__SEVERZ__din__IN_Desc", resourceCulture);
            }
        }

        public static string BF_digitale_grundfunktionen__SEVERZ__din__RESET_Desc {
            get {
                return ResourceManager.GetString("BF_digitale_grundfunktionen__SEVERZ__din__RESET_Desc", resourceCulture);
            }
        }

        public static string BF_digitale_grundfunktionen__SEVERZ__dout__OUT_Desc {
            get {
                return ResourceManager.GetString("BF_digitale_grundfunktionen__SEVERZ__dout__OUT_Desc", resourceCulture);
            }
        }

        public static string BF_digitale_grundfunktionen__SEVERZ__Name {
            get {
                return ResourceManager.GetString("BF_digitale_grundfunktionen__SEVERZ__Name", resourceCulture);
            }
        }

        public static string BF_digitale_grundfunktionen__SEVERZ__nin__TIME__Desc {
            get {
                return ResourceManager.GetString("BF_digitale_grundfunktionen__SEVERZ__nin__TIME__Desc", resourceCulture);
            }
        }

        public static string BF_digitale_grundfunktionen__SEVERZ__nout__T_OUT__Desc {
            get {
                return ResourceManager.GetString("BF_digitale_grundfunktionen__SEVERZ__nout__T_OUT__Desc", resourceCulture);
            }
        }

        public static string BF_digitale_grundfunktionen__SEVERZ__Status_FUNCTION_UNAVAILABLE {
            get {
                return ResourceManager.GetString("BF_digitale_grundfunktionen__SEVERZ__Status_FUNCTION_UNAVAILABLE", resourceCulture);
            }
        }

        public static string BF_digitale_grundfunktionen__TOGGELN__DefaultName {
            get {
                return ResourceManager.GetString("BF_digitale_grundfunktionen__TOGGELN__DefaultName", resourceCulture);
            }
        }

        public static string BF_digitale_grundfunktionen__TOGGELN__Desc {
            get {
                return ResourceManager.GetString("BF_digitale_grundfunktionen__TOGGELN__Desc", resourceCulture);
            }
        }

        public static string BF_digitale_grundfunktionen__TOGGELN__din__IN_Desc {
            get {
                return ResourceManager.GetString("BF_digitale_grundfunktionen__TOGGELN__din__IN_Desc", resourceCulture);
            }
        }

        public static string BF_digitale_grundfunktionen__TOGGELN__dout__OUT_Desc {
            get {
                return ResourceManager.GetString("BF_digitale_grundfunktionen__TOGGELN__dout__OUT_Desc", resourceCulture);
            }
        }

        public static string BF_digitale_grundfunktionen__TOGGELN__Name {
            get {
                return ResourceManager.GetString("BF_digitale_grundfunktionen__TOGGELN__Name", resourceCulture);
            }
        }

        public static string BF_digitale_grundfunktionen__TOGGELN__Status_FUNCTION_UNAVAILABLE {
            get {
                return ResourceManager.GetString("BF_digitale_grundfunktionen__TOGGELN__Status_FUNCTION_UNAVAILABLE", resourceCulture);
            }
        }

        public static string BF_digitale_grundfunktionen__WISCHRELAIS__DefaultName {
            get {
                return ResourceManager.GetString("BF_digitale_grundfunktionen__WISCHRELAIS__DefaultName", resourceCulture);
            }
        }

        public static string BF_digitale_grundfunktionen__WISCHRELAIS__Desc {
            get {
                return ResourceManager.GetString("BF_digitale_grundfunktionen__WISCHRELAIS__Desc", resourceCulture);
            }
        }

        public static string BF_digitale_grundfunktionen__WISCHRELAIS__din__IN_Desc {
            get {
                return ResourceManager.GetString("BF_digitale_grundfunktionen__WISCHRELAIS__din__IN_Desc", resourceCulture);
            }
        }

        public static string BF_digitale_grundfunktionen__WISCHRELAIS__dout__OUT_Desc {
            get {
                return ResourceManager.GetString("BF_digitale_grundfunktionen__WISCHRELAIS__dout__OUT_Desc", resourceCulture);
            }
        }

        public static string BF_digitale_grundfunktionen__WISCHRELAIS__Name {
            get {
                return ResourceManager.GetString("BF_digitale_grundfunktionen__WISCHRELAIS__Name", resourceCulture);
            }
        }

        public static string BF_digitale_grundfunktionen__WISCHRELAIS__nin__TIME__Desc {
            get {
                return ResourceManager.GetString("BF_digitale_grundfunktionen__WISCHRELAIS__nin__TIME__Desc", resourceCulture);
            }
        }

        public static string BF_digitale_grundfunktionen__WISCHRELAIS__Status_FUNCTION_UNAVAILABLE {
            get {
                return ResourceManager.GetString("BF_digitale_grundfunktionen__WISCHRELAIS__Status_FUNCTION_UNAVAILABLE", resourceCulture);
            }
        }

        public static string BF_digitale_grundfunktionen__XOR__DefaultName {
            get {
                return ResourceManager.GetString("BF_digitale_grundfunktionen__XOR__DefaultName", resourceCulture);
            }
        }

        public static string BF_digitale_grundfunktionen__XOR__Desc {
            get {
                return ResourceManager.GetString("BF_digitale_grundfunktionen__XOR__Desc", resourceCulture);
            }
        }

        public static string BF_digitale_grundfunktionen__XOR__din__IN_A_Desc {
            get {
                return ResourceManager.GetString("BF_digitale_grundfunktionen__XOR__din__IN_A_Desc", resourceCulture);
            }
        }

        public static string BF_digitale_grundfunktionen__XOR__din__IN_B_Desc {
            get {
                return ResourceManager.GetString("BF_digitale_grundfunktionen__XOR__din__IN_B_Desc", resourceCulture);
            }
        }

        public static string BF_digitale_grundfunktionen__XOR__din__IN_C_Desc {
            get {
                return ResourceManager.GetString("BF_digitale_grundfunktionen__XOR__din__IN_C_Desc", resourceCulture);
            }
        }

        public static string BF_digitale_grundfunktionen__XOR__din__IN_D_Desc {
            get {
                return ResourceManager.GetString("BF_digitale_grundfunktionen__XOR__din__IN_D_Desc", resourceCulture);
            }
        }

        public static string BF_digitale_grundfunktionen__XOR__dout__OUT_Desc {
            get {
                return ResourceManager.GetString("BF_digitale_grundfunktionen__XOR__dout__OUT_Desc", resourceCulture);
            }
        }

        public static string BF_digitale_grundfunktionen__XOR__Name {
            get {
                return ResourceManager.GetString("BF_digitale_grundfunktionen__XOR__Name", resourceCulture);
            }
        }

        public static string BF_digitale_grundfunktionen__XOR__nout__BIN__Desc {
            get {
                return ResourceManager.GetString("BF_digitale_grundfunktionen__XOR__nout__BIN__Desc", resourceCulture);
            }
        }

        public static string BF_digitale_grundfunktionen__XOR__Status_FUNCTION_UNAVAILABLE {
            get {
                return ResourceManager.GetString("BF_digitale_grundfunktionen__XOR__Status_FUNCTION_UNAVAILABLE", resourceCulture);
            }
        }

        public static string BF_digitale_grundfunktionen__ZAEHLER__DefaultName {
            get {
                return ResourceManager.GetString("BF_digitale_grundfunktionen__ZAEHLER__DefaultName", resourceCulture);
            }
        }

        public static string BF_digitale_grundfunktionen__ZAEHLER__Desc {
            get {
                return ResourceManager.GetString("BF_digitale_grundfunktionen__ZAEHLER__Desc", resourceCulture);
            }
        }

        public static string BF_digitale_grundfunktionen__ZAEHLER__din__RESET_Desc {
            get {
                return ResourceManager.GetString("BF_digitale_grundfunktionen__ZAEHLER__din__RESET_Desc", resourceCulture);
            }
        }

        public static string BF_digitale_grundfunktionen__ZAEHLER__din__SET_Desc {
            get {
                return ResourceManager.GetString("BF_digitale_grundfunktionen__ZAEHLER__din__SET_Desc", resourceCulture);
            }
        }

        public static string BF_digitale_grundfunktionen__ZAEHLER__Name {
            get {
                return ResourceManager.GetString("BF_digitale_grundfunktionen__ZAEHLER__Name", resourceCulture);
            }
        }

        public static string BF_digitale_grundfunktionen__ZAEHLER__nout__CNT__Desc {
            get {
                return ResourceManager.GetString("BF_digitale_grundfunktionen__ZAEHLER__nout__CNT__Desc", resourceCulture);
            }
        }

        public static string BF_digitale_grundfunktionen__ZAEHLER__Status_FUNCTION_UNAVAILABLE {
            get {
                return ResourceManager.GetString("BF_digitale_grundfunktionen__ZAEHLER__Status_FUNCTION_UNAVAILABLE", resourceCulture);
            }
        }

        public static string BF_din__DIN__DefaultName {
            get {
                return ResourceManager.GetString("BF_din__DIN__DefaultName", resourceCulture);
            }
        }

        public static string BF_din__DIN__Desc {
            get {
                return ResourceManager.GetString("BF_din__DIN__Desc", resourceCulture);
            }
        }

        public static string BF_din__DIN__dout__OUT_Desc {
            get {
                return ResourceManager.GetString("BF_din__DIN__dout__OUT_Desc", resourceCulture);
            }
        }

        public static string BF_din__DIN__Name {
            get {
                return ResourceManager.GetString("BF_din__DIN__Name", resourceCulture);
            }
        }

        public static string BF_din__DIN__Status_FUNCTION_UNAVAILABLE {
            get {
                return ResourceManager.GetString("BF_din__DIN__Status_FUNCTION_UNAVAILABLE", resourceCulture);
            }
        }

        public static string BF_din__DIP_IN__DefaultName {
            get {
                return ResourceManager.GetString("BF_din__DIP_IN__DefaultName", resourceCulture);
            }
        }

        public static string BF_din__DIP_IN__Desc {
            get {
                return ResourceManager.GetString("BF_din__DIP_IN__Desc", resourceCulture);
            }
        }

        public static string BF_din__DIP_IN__din__BIT4_Desc {
            get {
                return ResourceManager.GetString("BF_din__DIP_IN__din__BIT4_Desc", resourceCulture);
            }
        }

        public static string BF_din__DIP_IN__din__BIT5_Desc {
            get {
                return ResourceManager.GetString("BF_din__DIP_IN__din__BIT5_Desc", resourceCulture);
            }
        }

        public static string BF_din__DIP_IN__din__BIT6_Desc {
            get {
                return ResourceManager.GetString("BF_din__DIP_IN__din__BIT6_Desc", resourceCulture);
            }
        }

        public static string BF_din__DIP_IN__din__BIT7_Desc {
            get {
                return ResourceManager.GetString("BF_din__DIP_IN__din__BIT7_Desc", resourceCulture);
            }
        }

        public static string BF_din__DIP_IN__din__UPDATE_Desc {
            get {
                return ResourceManager.GetString("BF_din__DIP_IN__din__UPDATE_Desc", resourceCulture);
            }
        }

        public static string BF_din__DIP_IN__dout__IN1_Desc {
            get {
                return ResourceManager.GetString("BF_din__DIP_IN__dout__IN1_Desc", resourceCulture);
            }
        }

        public static string BF_din__DIP_IN__dout__IN2_Desc {
            get {
                return ResourceManager.GetString("BF_din__DIP_IN__dout__IN2_Desc", resourceCulture);
            }
        }

        public static string BF_din__DIP_IN__dout__IN3_Desc {
            get {
                return ResourceManager.GetString("BF_din__DIP_IN__dout__IN3_Desc", resourceCulture);
            }
        }

        public static string BF_din__DIP_IN__dout__IN4_Desc {
            get {
                return ResourceManager.GetString("BF_din__DIP_IN__dout__IN4_Desc", resourceCulture);
            }
        }

        public static string BF_din__DIP_IN__Name {
            get {
                return ResourceManager.GetString("BF_din__DIP_IN__Name", resourceCulture);
            }
        }

        public static string BF_din__DIP_IN__nin__OFFSET1__Desc {
            get {
                return ResourceManager.GetString("BF_din__DIP_IN__nin__OFFSET1__Desc", resourceCulture);
            }
        }

        public static string BF_din__DIP_IN__nin__OFFSET2__Desc {
            get {
                return ResourceManager.GetString("BF_din__DIP_IN__nin__OFFSET2__Desc", resourceCulture);
            }
        }

        public static string BF_din__DIP_IN__nin__OFFSET3__Desc {
            get {
                return ResourceManager.GetString("BF_din__DIP_IN__nin__OFFSET3__Desc", resourceCulture);
            }
        }

        public static string BF_din__DIP_IN__nout__CODE__Desc {
            get {
                return ResourceManager.GetString("BF_din__DIP_IN__nout__CODE__Desc", resourceCulture);
            }
        }

        public static string BF_din__DIP_IN__nout__CODE1__Desc {
            get {
                return ResourceManager.GetString("BF_din__DIP_IN__nout__CODE1__Desc", resourceCulture);
            }
        }

        public static string BF_din__DIP_IN__nout__CODE2__Desc {
            get {
                return ResourceManager.GetString("BF_din__DIP_IN__nout__CODE2__Desc", resourceCulture);
            }
        }

        public static string BF_din__DIP_IN__nout__CODE3__Desc {
            get {
                return ResourceManager.GetString("BF_din__DIP_IN__nout__CODE3__Desc", resourceCulture);
            }
        }

        public static string BF_din__DIP_IN__setting__BIT0__Desc {
            get {
                return ResourceManager.GetString("BF_din__DIP_IN__setting__BIT0__Desc", resourceCulture);
            }
        }

        public static string BF_din__DIP_IN__setting__BIT1__Desc {
            get {
                return ResourceManager.GetString("BF_din__DIP_IN__setting__BIT1__Desc", resourceCulture);
            }
        }

        public static string BF_din__DIP_IN__setting__BIT2__Desc {
            get {
                return ResourceManager.GetString("BF_din__DIP_IN__setting__BIT2__Desc", resourceCulture);
            }
        }

        public static string BF_din__DIP_IN__setting__BIT3__Desc {
            get {
                return ResourceManager.GetString("BF_din__DIP_IN__setting__BIT3__Desc", resourceCulture);
            }
        }

        public static string BF_din__DIP_IN__Status_FUNCTION_UNAVAILABLE {
            get {
                return ResourceManager.GetString("BF_din__DIP_IN__Status_FUNCTION_UNAVAILABLE", resourceCulture);
            }
        }

        public static string BF_din__HX711__DefaultName {
            get {
                return ResourceManager.GetString("BF_din__HX711__DefaultName", resourceCulture);
            }
        }

        public static string BF_din__HX711__Desc {
            get {
                return ResourceManager.GetString("BF_din__HX711__Desc", resourceCulture);
            }
        }

        public static string BF_din__HX711__din__ENABLE_Desc {
            get {
                return ResourceManager.GetString("BF_din__HX711__din__ENABLE_Desc", resourceCulture);
            }
        }

        public static string BF_din__HX711__din__SET_NULL_Desc {
            get {
                return ResourceManager.GetString("BF_din__HX711__din__SET_NULL_Desc", resourceCulture);
            }
        }

        public static string BF_din__HX711__dout__ERROR_Desc {
            get {
                return ResourceManager.GetString("BF_din__HX711__dout__ERROR_Desc", resourceCulture);
            }
        }

        public static string BF_din__HX711__dout__IS_OVER_Desc {
            get {
                return ResourceManager.GetString("BF_din__HX711__dout__IS_OVER_Desc", resourceCulture);
            }
        }

        public static string BF_din__HX711__Name {
            get {
                return ResourceManager.GetString("BF_din__HX711__Name", resourceCulture);
            }
        }

        public static string BF_din__HX711__nin__A0__Desc {
            get {
                return ResourceManager.GetString("BF_din__HX711__nin__A0__Desc", resourceCulture);
            }
        }

        public static string BF_din__HX711__nin__A1__Desc {
            get {
                return ResourceManager.GetString("BF_din__HX711__nin__A1__Desc", resourceCulture);
            }
        }

        public static string BF_din__HX711__nin__A2__Desc {
            get {
                return ResourceManager.GetString("BF_din__HX711__nin__A2__Desc", resourceCulture);
            }
        }

        public static string BF_din__HX711__nin__FILTER_PARAM__Desc {
            get {
                return ResourceManager.GetString("BF_din__HX711__nin__FILTER_PARAM__Desc", resourceCulture);
            }
        }

        public static string BF_din__HX711__nin__HYSTERESIS__Desc {
            get {
                return ResourceManager.GetString("BF_din__HX711__nin__HYSTERESIS__Desc", resourceCulture);
            }
        }

        public static string BF_din__HX711__nin__THRESHOLD__Desc {
            get {
                return ResourceManager.GetString("BF_din__HX711__nin__THRESHOLD__Desc", resourceCulture);
            }
        }

        public static string BF_din__HX711__nout__MEAN_VAL__Desc {
            get {
                return ResourceManager.GetString("BF_din__HX711__nout__MEAN_VAL__Desc", resourceCulture);
            }
        }

        public static string BF_din__HX711__nout__RAW__Desc {
            get {
                return ResourceManager.GetString("BF_din__HX711__nout__RAW__Desc", resourceCulture);
            }
        }

        public static string BF_din__HX711__nout__VAL__Desc {
            get {
                return ResourceManager.GetString("BF_din__HX711__nout__VAL__Desc", resourceCulture);
            }
        }

        public static string BF_din__HX711__setting__DOUT_PIN__Desc {
            get {
                return ResourceManager.GetString("BF_din__HX711__setting__DOUT_PIN__Desc", resourceCulture);
            }
        }

        public static string BF_din__HX711__setting__SCK_PIN__Desc {
            get {
                return ResourceManager.GetString("BF_din__HX711__setting__SCK_PIN__Desc", resourceCulture);
            }
        }

        public static string BF_din__HX711__Status_DRIVER_COMMUNICATION_FAILED {
            get {
                return ResourceManager.GetString("BF_din__HX711__Status_DRIVER_COMMUNICATION_FAILED", resourceCulture);
            }
        }

        public static string BF_din__HX711__Status_DRIVER_INIT_FAILED {
            get {
                return ResourceManager.GetString("BF_din__HX711__Status_DRIVER_INIT_FAILED", resourceCulture);
            }
        }

        public static string BF_din__HX711__Status_DRIVER_INVALID_PARAMETER {
            get {
                return ResourceManager.GetString("BF_din__HX711__Status_DRIVER_INVALID_PARAMETER", resourceCulture);
            }
        }

        public static string BF_din__HX711__Status_DRIVER_INVALID_RESPONSE {
            get {
                return ResourceManager.GetString("BF_din__HX711__Status_DRIVER_INVALID_RESPONSE", resourceCulture);
            }
        }

        public static string BF_din__HX711__Status_DRIVER_INVALID_STATE {
            get {
                return ResourceManager.GetString("BF_din__HX711__Status_DRIVER_INVALID_STATE", resourceCulture);
            }
        }

        public static string BF_din__HX711__Status_DRIVER_NO_MEMORY {
            get {
                return ResourceManager.GetString("BF_din__HX711__Status_DRIVER_NO_MEMORY", resourceCulture);
            }
        }

        public static string BF_din__HX711__Status_DRIVER_TIMEOUT {
            get {
                return ResourceManager.GetString("BF_din__HX711__Status_DRIVER_TIMEOUT", resourceCulture);
            }
        }

        public static string BF_din__HX711__Status_FUNCTION_UNAVAILABLE {
            get {
                return ResourceManager.GetString("BF_din__HX711__Status_FUNCTION_UNAVAILABLE", resourceCulture);
            }
        }

        public static string BF_din__HX711__Status_I2C_HANDLE_MISSING {
            get {
                return ResourceManager.GetString("BF_din__HX711__Status_I2C_HANDLE_MISSING", resourceCulture);
            }
        }

        public static string BF_din__HX711__Status_I2C_LOCK_TIMEOUT {
            get {
                return ResourceManager.GetString("BF_din__HX711__Status_I2C_LOCK_TIMEOUT", resourceCulture);
            }
        }

        public static string BF_din__IMPULSE_TIME__DefaultName {
            get {
                return ResourceManager.GetString("BF_din__IMPULSE_TIME__DefaultName", resourceCulture);
            }
        }

        public static string BF_din__IMPULSE_TIME__Desc {
            get {
                return ResourceManager.GetString("BF_din__IMPULSE_TIME__Desc", resourceCulture);
            }
        }

        public static string BF_din__IMPULSE_TIME__din__ENABLE_Desc {
            get {
                return ResourceManager.GetString("BF_din__IMPULSE_TIME__din__ENABLE_Desc", resourceCulture);
            }
        }

        public static string BF_din__IMPULSE_TIME__din__RESET_Desc {
            get {
                return ResourceManager.GetString("BF_din__IMPULSE_TIME__din__RESET_Desc", resourceCulture);
            }
        }

        public static string BF_din__IMPULSE_TIME__Name {
            get {
                return ResourceManager.GetString("BF_din__IMPULSE_TIME__Name", resourceCulture);
            }
        }

        public static string BF_din__IMPULSE_TIME__nin__MIN_TIME__Desc {
            get {
                return ResourceManager.GetString("BF_din__IMPULSE_TIME__nin__MIN_TIME__Desc", resourceCulture);
            }
        }

        public static string BF_din__IMPULSE_TIME__nout__COUNTER__Desc {
            get {
                return ResourceManager.GetString("BF_din__IMPULSE_TIME__nout__COUNTER__Desc", resourceCulture);
            }
        }

        public static string BF_din__IMPULSE_TIME__nout__T_DELTA__Desc {
            get {
                return ResourceManager.GetString("BF_din__IMPULSE_TIME__nout__T_DELTA__Desc", resourceCulture);
            }
        }

        public static string BF_din__IMPULSE_TIME__nout__T_DELTA_S__Desc {
            get {
                return ResourceManager.GetString("BF_din__IMPULSE_TIME__nout__T_DELTA_S__Desc", resourceCulture);
            }
        }

        public static string BF_din__IMPULSE_TIME__nout__T1__Desc {
            get {
                return ResourceManager.GetString("BF_din__IMPULSE_TIME__nout__T1__Desc", resourceCulture);
            }
        }

        public static string BF_din__IMPULSE_TIME__nout__T2__Desc {
            get {
                return ResourceManager.GetString("BF_din__IMPULSE_TIME__nout__T2__Desc", resourceCulture);
            }
        }

        public static string BF_din__IMPULSE_TIME__Status_FUNCTION_UNAVAILABLE {
            get {
                return ResourceManager.GetString("BF_din__IMPULSE_TIME__Status_FUNCTION_UNAVAILABLE", resourceCulture);
            }
        }

        public static string BF_din__IMPULSE_TIME__Status_INPUT_GPIO_INIT_FAILED {
            get {
                return ResourceManager.GetString("BF_din__IMPULSE_TIME__Status_INPUT_GPIO_INIT_FAILED", resourceCulture);
            }
        }

        public static string BF_din__ROTARY_BUTTON__DefaultName {
            get {
                return ResourceManager.GetString("BF_din__ROTARY_BUTTON__DefaultName", resourceCulture);
            }
        }

        public static string BF_din__ROTARY_BUTTON__Desc {
            get {
                return ResourceManager.GetString("BF_din__ROTARY_BUTTON__Desc", resourceCulture);
            }
        }

        public static string BF_din__ROTARY_BUTTON__din__ENABLE_Desc {
            get {
                return ResourceManager.GetString("BF_din__ROTARY_BUTTON__din__ENABLE_Desc", resourceCulture);
            }
        }

        public static string BF_din__ROTARY_BUTTON__din__NEXT_VALUE_Desc {
            get {
                return ResourceManager.GetString("BF_din__ROTARY_BUTTON__din__NEXT_VALUE_Desc", resourceCulture);
            }
        }

        public static string BF_din__ROTARY_BUTTON__din__PREV_VALUE_Desc {
            get {
                return ResourceManager.GetString("BF_din__ROTARY_BUTTON__din__PREV_VALUE_Desc", resourceCulture);
            }
        }

        public static string BF_din__ROTARY_BUTTON__din__RESET_ALL_Desc {
            get {
                return ResourceManager.GetString("BF_din__ROTARY_BUTTON__din__RESET_ALL_Desc", resourceCulture);
            }
        }
    }
}
