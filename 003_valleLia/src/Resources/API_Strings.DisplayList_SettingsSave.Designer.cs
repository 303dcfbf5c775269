namespace valleLia.Resources {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    public partial class API_Strings {
        
        public static string BF_display__LIST__setting__LABEL6__Desc {
            get {
                return ResourceManager.GetString("BF_display__LIST__setting__LABEL6__Desc", resourceCulture);
            }
        }
        
        public static string BF_display__LIST__setting__LABEL7__Desc {
            get {
                return ResourceManager.GetString("BF_display__LIST__setting__LABEL7__Desc", resourceCulture);
            }
        }
        
        public static string BF_display__LIST__setting__LABEL8__Desc {
            get {
                return ResourceManager.GetString("BF_display__LIST__setting__LABEL8__Desc", resourceCulture);
            }
        }
        
        public static string BF_display__LIST__Status_DISPLAY_NOT_READY {
            get {
                return ResourceManager.GetString("BF_display__LIST__Status_DISPLAY_NOT_READY", resourceCulture);
            }
        }
        
        public static string BF_display__LIST__Status_FUNCTION_UNAVAILABLE {
            get {
                return ResourceManager.GetString("BF_display__LIST__Status_FUNCTION_UNAVAILABLE", resourceCulture);
            }
        }
        
        public static string BF_display__LIST__Status_PLATFORM_NOT_SUPPORTED {
            get {
                return ResourceManager.GetString("BF_display__LIST__Status_PLATFORM_NOT_SUPPORTED", resourceCulture);
            }
        }
        
        public static string BF_display__MESSAGE__DefaultName {
            get {
                return ResourceManager.GetString("BF_display__MESSAGE__DefaultName", resourceCulture);
            }
        }
        
        public static string BF_display__MESSAGE__Desc {
            get {
                return ResourceManager.GetString("BF_display__MESSAGE__Desc", resourceCulture);
            }
        }
        
        public static string BF_display__MESSAGE__din__VISIBLE_Desc {
            get {
                return ResourceManager.GetString("BF_display__MESSAGE__din__VISIBLE_Desc", resourceCulture);
            }
        }
        
        public static string BF_display__MESSAGE__dout__IS_VISIBLE_Desc {
            get {
                return ResourceManager.GetString("BF_display__MESSAGE__dout__IS_VISIBLE_Desc", resourceCulture);
            }
        }
        
        public static string BF_display__MESSAGE__Name {
            get {
                return ResourceManager.GetString("BF_display__MESSAGE__Name", resourceCulture);
            }
        }
        
        public static string BF_display__MESSAGE__nin__BG_COLOR__Desc {
            get {
                return ResourceManager.GetString("BF_display__MESSAGE__nin__BG_COLOR__Desc", resourceCulture);
            }
        }
        
        public static string BF_display__MESSAGE__nin__FG_COLOR__Desc {
            get {
                return ResourceManager.GetString("BF_display__MESSAGE__nin__FG_COLOR__Desc", resourceCulture);
            }
        }
        
        public static string BF_display__MESSAGE__param__PRIORITY__Desc {
            get {
                return ResourceManager.GetString("BF_display__MESSAGE__param__PRIORITY__Desc", resourceCulture);
            }
        }
        
        public static string BF_display__MESSAGE__param__PRIORITY__option__ERROR__Desc {
            get {
                return ResourceManager.GetString("BF_display__MESSAGE__param__PRIORITY__option__ERROR__Desc", resourceCulture);
            }
        }
        
        public static string BF_display__MESSAGE__param__PRIORITY__option__MESSAGE__Desc {
            get {
                return ResourceManager.GetString("BF_display__MESSAGE__param__PRIORITY__option__MESSAGE__Desc", resourceCulture);
            }
        }
        
        public static string BF_display__MESSAGE__param__PRIORITY__option__STATUS__Desc {
            get {
                return ResourceManager.GetString("BF_display__MESSAGE__param__PRIORITY__option__STATUS__Desc", resourceCulture);
            }
        }
        
        public static string BF_display__MESSAGE__param__TEXT_SIZE__Desc {
            get {
                return ResourceManager.GetString("BF_display__MESSAGE__param__TEXT_SIZE__Desc", resourceCulture);
            }
        }
        
        public static string BF_display__MESSAGE__param__TEXT_SIZE__option__BIG__Desc {
            get {
                return ResourceManager.GetString("BF_display__MESSAGE__param__TEXT_SIZE__option__BIG__Desc", resourceCulture);
            }
        }
        
        public static string BF_display__MESSAGE__param__TEXT_SIZE__option__NORMAL__Desc {
            get {
                return ResourceManager.GetString("BF_display__MESSAGE__param__TEXT_SIZE__option__NORMAL__Desc", resourceCulture);
            }
        }
        
        public static string BF_display__MESSAGE__param__TEXT_SIZE__option__SMALE__Desc {
            get {
                return ResourceManager.GetString("BF_display__MESSAGE__param__TEXT_SIZE__option__SMALE__Desc", resourceCulture);
            }
        }
        
        public static string BF_display__MESSAGE__setting__MESSAGE__Desc {
            get {
                return ResourceManager.GetString("BF_display__MESSAGE__setting__MESSAGE__Desc", resourceCulture);
            }
        }
        
        public static string BF_display__MESSAGE__Status_DISPLAY_NOT_READY {
            get {
                return ResourceManager.GetString("BF_display__MESSAGE__Status_DISPLAY_NOT_READY", resourceCulture);
            }
        }
        
        public static string BF_display__MESSAGE__Status_FUNCTION_UNAVAILABLE {
            get {
                return ResourceManager.GetString("BF_display__MESSAGE__Status_FUNCTION_UNAVAILABLE", resourceCulture);
            }
        }
        
        public static string BF_display__MESSAGE__Status_GUI_LOCK_TIMEOUT {
            get {
                return ResourceManager.GetString("BF_display__MESSAGE__Status_GUI_LOCK_TIMEOUT", resourceCulture);
            }
        }
        
        public static string BF_display__MESSAGE__Status_LABEL_CREATE_FAILED {
            get {
                return ResourceManager.GetString("BF_display__MESSAGE__Status_LABEL_CREATE_FAILED", resourceCulture);
            }
        }
        
        public static string BF_display__MESSAGE__Status_OVERLAY_CREATE_FAILED {
            get {
                return ResourceManager.GetString("BF_display__MESSAGE__Status_OVERLAY_CREATE_FAILED", resourceCulture);
            }
        }
        
        public static string BF_display__MESSAGE__Status_PLATFORM_NOT_SUPPORTED {
            get {
                return ResourceManager.GetString("BF_display__MESSAGE__Status_PLATFORM_NOT_SUPPORTED", resourceCulture);
            }
        }
        
        public static string BF_display__SELECTED_LIST___DefaultName {
            get {
                return ResourceManager.GetString("BF_display__SELECTED_LIST___DefaultName", resourceCulture);
            }
        }
        
        public static string BF_display__SELECTED_LIST___Desc {
            get {
                return ResourceManager.GetString("BF_display__SELECTED_LIST___Desc", resourceCulture);
            }
        }
        
        public static string BF_display__SELECTED_LIST___din__VISIBLE_Desc {
            get {
                return ResourceManager.GetString("BF_display__SELECTED_LIST___din__VISIBLE_Desc", resourceCulture);
            }
        }
        
        public static string BF_display__SELECTED_LIST___dout__IS_VISIBLE_Desc {
            get {
                return ResourceManager.GetString("BF_display__SELECTED_LIST___dout__IS_VISIBLE_Desc", resourceCulture);
            }
        }
        
        public static string BF_display__SELECTED_LIST___Name {
            get {
                return ResourceManager.GetString("BF_display__SELECTED_LIST___Name", resourceCulture);
            }
        }
        
        public static string BF_display__SELECTED_LIST___nin__BG_COLOR__Desc {
            get {
                return ResourceManager.GetString("BF_display__SELECTED_LIST___nin__BG_COLOR__Desc", resourceCulture);
            }
        }
        
        public static string BF_display__SELECTED_LIST___nin__SELECT__Desc {
            get {
                return ResourceManager.GetString("BF_display__SELECTED_LIST___nin__SELECT__Desc", resourceCulture);
            }
        }
        
        public static string BF_display__SELECTED_LIST___nin__VAR1__Desc {
            get {
                return ResourceManager.GetString("BF_display__SELECTED_LIST___nin__VAR1__Desc", resourceCulture);
            }
        }
        
        public static string BF_display__SELECTED_LIST___nin__VAR2__Desc {
            get {
                return ResourceManager.GetString("BF_display__SELECTED_LIST___nin__VAR2__Desc", resourceCulture);
            }
        }
        
        public static string BF_display__SELECTED_LIST___nin__VAR3__Desc {
            get {
                return ResourceManager.GetString("BF_display__SELECTED_LIST___nin__VAR3__Desc", resourceCulture);
            }
        }
        
        public static string BF_display__SELECTED_LIST___nin__VAR4__Desc {
            get {
                return ResourceManager.GetString("BF_display__SELECTED_LIST___nin__VAR4__Desc", resourceCulture);
            }
        }
        
        public static string BF_display__SELECTED_LIST___nin__VAR5__Desc {
            get {
                return ResourceManager.GetString("BF_display__SELECTED_LIST___nin__VAR5__Desc", resourceCulture);
            }
        }
        
        public static string BF_display__SELECTED_LIST___nin__VAR6__Desc {
            get {
                return ResourceManager.GetString("BF_display__SELECTED_LIST___nin__VAR6__Desc", resourceCulture);
            }
        }
        
        public static string BF_display__SELECTED_LIST___nin__VAR7__Desc {
            get {
                return ResourceManager.GetString("BF_display__SELECTED_LIST___nin__VAR7__Desc", resourceCulture);
            }
        }
        
        public static string BF_display__SELECTED_LIST___nin__VAR8__Desc {
            get {
                return ResourceManager.GetString("BF_display__SELECTED_LIST___nin__VAR8__Desc", resourceCulture);
            }
        }
        
        public static string BF_display__SELECTED_LIST___nout__BG_COLOR__Desc {
            get {
                return ResourceManager.GetString("BF_display__SELECTED_LIST___nout__BG_COLOR__Desc", resourceCulture);
            }
        }
        
        public static string BF_display__SELECTED_LIST___nout__VAR1__Desc {
            get {
                return ResourceManager.GetString("BF_display__SELECTED_LIST___nout__VAR1__Desc", resourceCulture);
            }
        }
        
        public static string BF_display__SELECTED_LIST___nout__VAR2__Desc {
            get {
                return ResourceManager.GetString("BF_display__SELECTED_LIST___nout__VAR2__Desc", resourceCulture);
            }
        }
        
        public static string BF_display__SELECTED_LIST___nout__VAR3__Desc {
            get {
                return ResourceManager.GetString("BF_display__SELECTED_LIST___nout__VAR3__Desc", resourceCulture);
            }
        }
        
        public static string BF_display__SELECTED_LIST___nout__VAR4__Desc {
            get {
                return ResourceManager.GetString("BF_display__SELECTED_LIST___nout__VAR4__Desc", resourceCulture);
            }
        }
        
        public static string BF_display__SELECTED_LIST___nout__VAR5__Desc {
            get {
                return ResourceManager.GetString("BF_display__SELECTED_LIST___nout__VAR5__Desc", resourceCulture);
            }
        }
        
        public static string BF_display__SELECTED_LIST___nout__VAR6__Desc {
            get {
                return ResourceManager.GetString("BF_display__SELECTED_LIST___nout__VAR6__Desc", resourceCulture);
            }
        }
        
        public static string BF_display__SELECTED_LIST___nout__VAR7__Desc {
            get {
                return ResourceManager.GetString("BF_display__SELECTED_LIST___nout__VAR7__Desc", resourceCulture);
            }
        }
        
        public static string BF_display__SELECTED_LIST___nout__VAR8__Desc {
            get {
                return ResourceManager.GetString("BF_display__SELECTED_LIST___nout__VAR8__Desc", resourceCulture);
            }
        }
        
        public static string BF_display__SELECTED_LIST___setting__LABEL1__Desc {
            get {
                return ResourceManager.GetString("BF_display__SELECTED_LIST___setting__LABEL1__Desc", resourceCulture);
            }
        }
        
        public static string BF_display__SELECTED_LIST___setting__LABEL2__Desc {
            get {
                return ResourceManager.GetString("BF_display__SELECTED_LIST___setting__LABEL2__Desc", resourceCulture);
            }
        }
        
        public static string BF_display__SELECTED_LIST___setting__LABEL3__Desc {
            get {
                return ResourceManager.GetString("BF_display__SELECTED_LIST___setting__LABEL3__Desc", resourceCulture);
            }
        }
        
        public static string BF_display__SELECTED_LIST___setting__LABEL4__Desc {
            get {
                return ResourceManager.GetString("BF_display__SELECTED_LIST___setting__LABEL4__Desc", resourceCulture);
            }
        }
        
        public static string BF_display__SELECTED_LIST___setting__LABEL5__Desc {
            get {
                return ResourceManager.GetString("BF_display__SELECTED_LIST___setting__LABEL5__Desc", resourceCulture);
            }
        }
        
        public static string BF_display__SELECTED_LIST___setting__LABEL6__Desc {
            get {
                return ResourceManager.GetString("BF_display__SELECTED_LIST___setting__LABEL6__Desc", resourceCulture);
            }
        }
        
        public static string BF_display__SELECTED_LIST___setting__LABEL7__Desc {
            get {
                return ResourceManager.GetString("BF_display__SELECTED_LIST___setting__LABEL7__Desc", resourceCulture);
            }
        }
        
        public static string BF_display__SELECTED_LIST___setting__LABEL8__Desc {
            get {
                return ResourceManager.GetString("BF_display__SELECTED_LIST___setting__LABEL8__Desc", resourceCulture);
            }
        }
        
        public static string BF_display__SELECTED_LIST___Status_DISPLAY_NOT_READY {
            get {
                return ResourceManager.GetString("BF_display__SELECTED_LIST___Status_DISPLAY_NOT_READY", resourceCulture);
            }
        }
        
        public static string BF_display__SELECTED_LIST___Status_FUNCTION_UNAVAILABLE {
            get {
                return ResourceManager.GetString("BF_display__SELECTED_LIST___Status_FUNCTION_UNAVAILABLE", resourceCulture);
            }
        }
        
        public static string BF_display__SELECTED_LIST___Status_PLATFORM_NOT_SUPPORTED {
            get {
                return ResourceManager.GetString("BF_display__SELECTED_LIST___Status_PLATFORM_NOT_SUPPORTED", resourceCulture);
            }
        }
        
        public static string BF_display__SETTINGS__DefaultName {
            get {
                return ResourceManager.GetString("BF_display__SETTINGS__DefaultName", resourceCulture);
            }
        }
        
        public static string BF_display__SETTINGS__Desc {
            get {
                return ResourceManager.GetString("BF_display__SETTINGS__Desc", resourceCulture);
            }
        }
        
        public static string BF_display__SETTINGS__din__VISIBLE_Desc {
            get {
                return ResourceManager.GetString("BF_display__SETTINGS__din__VISIBLE_Desc", resourceCulture);
            }
        }
        
        public static string BF_display__SETTINGS__dout__DIG1_OUT_Desc {
            get {
                return ResourceManager.GetString("BF_display__SETTINGS__dout__DIG1_OUT_Desc", resourceCulture);
            }
        }
        
        public static string BF_display__SETTINGS__dout__DIG2_OUT_Desc {
            get {
                return ResourceManager.GetString("BF_display__SETTINGS__dout__DIG2_OUT_Desc", resourceCulture);
            }
        }
        
        public static string BF_display__SETTINGS__dout__DIG3_OUT_Desc {
            get {
                return ResourceManager.GetString("BF_display__SETTINGS__dout__DIG3_OUT_Desc", resourceCulture);
            }
        }
        
        public static string BF_display__SETTINGS__dout__DIG4_OUT_Desc {
            get {
                return ResourceManager.GetString("BF_display__SETTINGS__dout__DIG4_OUT_Desc", resourceCulture);
            }
        }
        
        public static string BF_display__SETTINGS__dout__IS_VISIBLE_Desc {
            get {
                return ResourceManager.GetString("BF_display__SETTINGS__dout__IS_VISIBLE_Desc", resourceCulture);
            }
        }
        
        public static string BF_display__SETTINGS__Name {
            get {
                return ResourceManager.GetString("BF_display__SETTINGS__Name", resourceCulture);
            }
        }
        
        public static string BF_display__SETTINGS__nin__BG_COLOR__Desc {
            get {
                return ResourceManager.GetString("BF_display__SETTINGS__nin__BG_COLOR__Desc", resourceCulture);
            }
        }
        
        public static string BF_display__SETTINGS__nin__DEFAULT_VAL_1__Desc {
            get {
                return ResourceManager.GetString("BF_display__SETTINGS__nin__DEFAULT_VAL_1__Desc", resourceCulture);
            }
        }
        
        public static string BF_display__SETTINGS__nin__DEFAULT_VAL_2__Desc {
            get {
                return ResourceManager.GetString("BF_display__SETTINGS__nin__DEFAULT_VAL_2__Desc", resourceCulture);
            }
        }
        
        public static string BF_display__SETTINGS__nin__DEFAULT_VAL_3__Desc {
            get {
                return ResourceManager.GetString("BF_display__SETTINGS__nin__DEFAULT_VAL_3__Desc", resourceCulture);
            }
        }
        
        public static string BF_display__SETTINGS__nin__DEFAULT_VAL_4__Desc {
            get {
                return ResourceManager.GetString("BF_display__SETTINGS__nin__DEFAULT_VAL_4__Desc", resourceCulture);
            }
        }
        
        public static string BF_display__SETTINGS__nout__BG_COLOR__Desc {
            get {
                return ResourceManager.GetString("BF_display__SETTINGS__nout__BG_COLOR__Desc", resourceCulture);
            }
        }
        
        public static string BF_display__SETTINGS__nout__VAR1__Desc {
            get {
                return ResourceManager.GetString("BF_display__SETTINGS__nout__VAR1__Desc", resourceCulture);
            }
        }
        
        public static string BF_display__SETTINGS__nout__VAR2__Desc {
            get {
                return ResourceManager.GetString("BF_display__SETTINGS__nout__VAR2__Desc", resourceCulture);
            }
        }
        
        public static string BF_display__SETTINGS__nout__VAR3__Desc {
            get {
                return ResourceManager.GetString("BF_display__SETTINGS__nout__VAR3__Desc", resourceCulture);
            }
        }
        
        public static string BF_display__SETTINGS__nout__VAR4__Desc {
            get {
                return ResourceManager.GetString("BF_display__SETTINGS__nout__VAR4__Desc", resourceCulture);
            }
        }
        
        public static string BF_display__SETTINGS__param__DIG_OUT_1__Desc {
            get {
                return ResourceManager.GetString("BF_display__SETTINGS__param__DIG_OUT_1__Desc", resourceCulture);
            }
        }
        
        public static string BF_display__SETTINGS__param__DIG_OUT_2__Desc {
            get {
                return ResourceManager.GetString("BF_display__SETTINGS__param__DIG_OUT_2__Desc", resourceCulture);
            }
        }
        
        public static string BF_display__SETTINGS__param__DIG_OUT_3__Desc {
            get {
                return ResourceManager.GetString("BF_display__SETTINGS__param__DIG_OUT_3__Desc", resourceCulture);
            }
        }
        
        public static string BF_display__SETTINGS__param__DIG_OUT_4__Desc {
            get {
                return ResourceManager.GetString("BF_display__SETTINGS__param__DIG_OUT_4__Desc", resourceCulture);
            }
        }
        
        public static string BF_display__SETTINGS__param__USE_DEFAULT__Desc {
            get {
                return ResourceManager.GetString("BF_display__SETTINGS__param__USE_DEFAULT__Desc", resourceCulture);
            }
        }
        
        public static string BF_display__SETTINGS__setting__LABEL_1__Desc {
            get {
                return ResourceManager.GetString("BF_display__SETTINGS__setting__LABEL_1__Desc", resourceCulture);
            }
        }
        
        public static string BF_display__SETTINGS__setting__LABEL_2__Desc {
            get {
                return ResourceManager.GetString("BF_display__SETTINGS__setting__LABEL_2__Desc", resourceCulture);
            }
        }
        
        public static string BF_display__SETTINGS__setting__LABEL_3__Desc {
            get {
                return ResourceManager.GetString("BF_display__SETTINGS__setting__LABEL_3__Desc", resourceCulture);
            }
        }
        
        public static string BF_display__SETTINGS__setting__LABEL_4__Desc {
            get {
                return ResourceManager.GetString("BF_display__SETTINGS__setting__LABEL_4__Desc", resourceCulture);
            }
        }
        
        public static string BF_display__SETTINGS__setting__LABEL_5__Desc {
            get {
                return ResourceManager.GetString("BF_display__SETTINGS__setting__LABEL_5__Desc", resourceCulture);
            }
        }
        
        public static string BF_display__SETTINGS__setting__LABEL_6__Desc {
            get {
                return ResourceManager.GetString("BF_display__SETTINGS__setting__LABEL_6__Desc", resourceCulture);
            }
        }
        
        public static string BF_display__SETTINGS__setting__LABEL_7__Desc {
            get {
                return ResourceManager.GetString("BF_display__SETTINGS__setting__LABEL_7__Desc", resourceCulture);
            }
        }
        
        public static string BF_display__SETTINGS__setting__LABEL_8__Desc {
            get {
                return ResourceManager.GetString("BF_display__SETTINGS__setting__LABEL_8__Desc", resourceCulture);
            }
        }
        
        public static string BF_display__SETTINGS__Status_DISPLAY_NOT_READY {
            get {
                return ResourceManager.GetString("BF_display__SETTINGS__Status_DISPLAY_NOT_READY", resourceCulture);
            }
        }
        
        public static string BF_display__SETTINGS__Status_FUNCTION_UNAVAILABLE {
            get {
                return ResourceManager.GetString("BF_display__SETTINGS__Status_FUNCTION_UNAVAILABLE", resourceCulture);
            }
        }
        
        public static string BF_display__SETTINGS__Status_PLATFORM_NOT_SUPPORTED {
            get {
                return ResourceManager.GetString("BF_display__SETTINGS__Status_PLATFORM_NOT_SUPPORTED", resourceCulture);
            }
        }
        
        public static string BF_display__SETTINGS_SAVE__DefaultName {
            get {
                return ResourceManager.GetString("BF_display__SETTINGS_SAVE__DefaultName", resourceCulture);
            }
        }
        
        public static string BF_display__SETTINGS_SAVE__Desc {
            get {
                return ResourceManager.GetString("BF_display__SETTINGS_SAVE__Desc", resourceCulture);
            }
        }
        
        public static string BF_display__SETTINGS_SAVE__din__LOCKED_Desc {
            get {
                return ResourceManager.GetString("BF_display__SETTINGS_SAVE__din__LOCKED_Desc", resourceCulture);
            }
        }
        
        public static string BF_display__SETTINGS_SAVE__din__VISIBLE_Desc {
            get {
                return ResourceManager.GetString("BF_display__SETTINGS_SAVE__din__VISIBLE_Desc", resourceCulture);
            }
        }
        
        public static string BF_display__SETTINGS_SAVE__dout__IS_VISIBLE_Desc {
            get {
                return ResourceManager.GetString("BF_display__SETTINGS_SAVE__dout__IS_VISIBLE_Desc", resourceCulture);
            }
        }
        
        public static string BF_display__SETTINGS_SAVE__Name {
            get {
                return ResourceManager.GetString("BF_display__SETTINGS_SAVE__Name", resourceCulture);
            }
        }
        
        public static string BF_display__SETTINGS_SAVE__nin__BG_COLOR__Desc {
            get {
                return ResourceManager.GetString("BF_display__SETTINGS_SAVE__nin__BG_COLOR__Desc", resourceCulture);
            }
        }
        
        public static string BF_display__SETTINGS_SAVE__nin__VAL1_MAX__Desc {
            get {
                return ResourceManager.GetString("BF_display__SETTINGS_SAVE__nin__VAL1_MAX__Desc", resourceCulture);
            }
        }
        
        public static string BF_display__SETTINGS_SAVE__nin__VAL1_MIN__Desc {
            get {
                return ResourceManager.GetString("BF_display__SETTINGS_SAVE__nin__VAL1_MIN__Desc", resourceCulture);
            }
        }
        
        public static string BF_display__SETTINGS_SAVE__nin__VAL2_MAX__Desc {
            get {
                return ResourceManager.GetString("BF_display__SETTINGS_SAVE__nin__VAL2_MAX__Desc", resourceCulture);
            }
        }
        
        public static string BF_display__SETTINGS_SAVE__nin__VAL2_MIN__Desc {
            get {
                return ResourceManager.GetString("BF_display__SETTINGS_SAVE__nin__VAL2_MIN__Desc", resourceCulture);
            }
        }
        
        public static string BF_display__SETTINGS_SAVE__nin__VAL3_MAX__Desc {
            get {
                return ResourceManager.GetString("BF_display__SETTINGS_SAVE__nin__VAL3_MAX__Desc", resourceCulture);
            }
        }
        
        public static string BF_display__SETTINGS_SAVE__nin__VAL3_MIN__Desc {
            get {
                return ResourceManager.GetString("BF_display__SETTINGS_SAVE__nin__VAL3_MIN__Desc", resourceCulture);
            }
        }
        
        public static string BF_display__SETTINGS_SAVE__nin__VAR1__Desc {
            get {
                return ResourceManager.GetString("BF_display__SETTINGS_SAVE__nin__VAR1__Desc", resourceCulture);
            }
        }
        
        public static string BF_display__SETTINGS_SAVE__nin__VAR2__Desc {
            get {
                return ResourceManager.GetString("BF_display__SETTINGS_SAVE__nin__VAR2__Desc", resourceCulture);
            }
        }
        
        public static string BF_display__SETTINGS_SAVE__nin__VAR3__Desc {
            get {
                return ResourceManager.GetString("BF_display__SETTINGS_SAVE__nin__VAR3__Desc", resourceCulture);
            }
        }
        
        public static string BF_display__SETTINGS_SAVE__nout__BG_COLOR__Desc {
            get {
                return ResourceManager.GetString("BF_display__SETTINGS_SAVE__nout__BG_COLOR__Desc", resourceCulture);
            }
        }
        
        public static string BF_display__SETTINGS_SAVE__nout__VAL1_MAX__Desc {
            get {
                return ResourceManager.GetString("BF_display__SETTINGS_SAVE__nout__VAL1_MAX__Desc", resourceCulture);
            }
        }
        
        public static string BF_display__SETTINGS_SAVE__nout__VAL1_MIN__Desc {
            get {
                return ResourceManager.GetString("BF_display__SETTINGS_SAVE__nout__VAL1_MIN__Desc", resourceCulture);
            }
        }
        
        public static string BF_display__SETTINGS_SAVE__nout__VAL2_MAX__Desc {
            get {
                return ResourceManager.GetString("BF_display__SETTINGS_SAVE__nout__VAL2_MAX__Desc", resourceCulture);
            }
        }
        
        public static string BF_display__SETTINGS_SAVE__nout__VAL2_MIN__Desc {
            get {
                return ResourceManager.GetString("BF_display__SETTINGS_SAVE__nout__VAL2_MIN__Desc", resourceCulture);
            }
        }
        
        public static string BF_display__SETTINGS_SAVE__nout__VAL3_MAX__Desc {
            get {
                return ResourceManager.GetString("BF_display__SETTINGS_SAVE__nout__VAL3_MAX__Desc", resourceCulture);
            }
        }
        
        public static string BF_display__SETTINGS_SAVE__nout__VAL3_MIN__Desc {
            get {
                return ResourceManager.GetString("BF_display__SETTINGS_SAVE__nout__VAL3_MIN__Desc", resourceCulture);
            }
        }
        
        public static string BF_display__SETTINGS_SAVE__nout__VAR1__Desc {
            get {
                return ResourceManager.GetString("BF_display__SETTINGS_SAVE__nout__VAR1__Desc", resourceCulture);
            }
        }
        
        public static string BF_display__SETTINGS_SAVE__nout__VAR2__Desc {
            get {
                return ResourceManager.GetString("BF_display__SETTINGS_SAVE__nout__VAR2__Desc", resourceCulture);
            }
        }
        
        public static string BF_display__SETTINGS_SAVE__nout__VAR3__Desc {
            get {
                return ResourceManager.GetString("BF_display__SETTINGS_SAVE__nout__VAR3__Desc", resourceCulture);
            }
        }
        
        public static string BF_display__SETTINGS_SAVE__param__DIGIT__Desc {
            get {
                return ResourceManager.GetString("BF_display__SETTINGS_SAVE__param__DIGIT__Desc", resourceCulture);
            }
        }
        
        public static string BF_display__SETTINGS_SAVE__param__DIGIT__option__DIGITS_1__Desc {
            get {
                return ResourceManager.GetString("BF_display__SETTINGS_SAVE__param__DIGIT__option__DIGITS_1__Desc", resourceCulture);
            }
        }
        
        public static string BF_display__SETTINGS_SAVE__param__DIGIT__option__DIGITS_2__Desc {
            get {
                return ResourceManager.GetString("BF_display__SETTINGS_SAVE__param__DIGIT__option__DIGITS_2__Desc", resourceCulture);
            }
        }
        
        public static string BF_display__SETTINGS_SAVE__param__DIGIT__option__DIGITS_3__Desc {
            get {
                return ResourceManager.GetString("BF_display__SETTINGS_SAVE__param__DIGIT__option__DIGITS_3__Desc", resourceCulture);
            }
        }
        
        public static string BF_display__SETTINGS_SAVE__param__DIGIT__option__DIGITS_4__Desc {
            get {
                return ResourceManager.GetString("BF_display__SETTINGS_SAVE__param__DIGIT__option__DIGITS_4__Desc", resourceCulture);
            }
        }
        
        public static string BF_display__SETTINGS_SAVE__param__DIGIT__option__DIGITS_5__Desc {
            get {
                return ResourceManager.GetString("BF_display__SETTINGS_SAVE__param__DIGIT__option__DIGITS_5__Desc", resourceCulture);
            }
        }
        
        public static string BF_display__SETTINGS_SAVE__param__SEPARATOR___Desc {
            get {
                return ResourceManager.GetString("BF_display__SETTINGS_SAVE__param__SEPARATOR___Desc", resourceCulture);
            }
        }
        
        public static string BF_display__SETTINGS_SAVE__param__SHOW_VALUE_1__Desc {
            get {
                return ResourceManager.GetString("BF_display__SETTINGS_SAVE__param__SHOW_VALUE_1__Desc", resourceCulture);
            }
        }
        
        public static string BF_display__SETTINGS_SAVE__param__SHOW_VALUE_2__Desc {
            get {
                return ResourceManager.GetString("BF_display__SETTINGS_SAVE__param__SHOW_VALUE_2__Desc", resourceCulture);
            }
        }
        
        public static string BF_display__SETTINGS_SAVE__param__SHOW_VALUE_3__Desc {
            get {
                return ResourceManager.GetString("BF_display__SETTINGS_SAVE__param__SHOW_VALUE_3__Desc", resourceCulture);
            }
        }
        
        public static string BF_display__SETTINGS_SAVE__param__USE_SAVE_BTN__Desc {
            get {
                return ResourceManager.GetString("BF_display__SETTINGS_SAVE__param__USE_SAVE_BTN__Desc", resourceCulture);
            }
        }
        
        public static string BF_display__SETTINGS_SAVE__setting__LABEL_1__Desc {
            get {
                return ResourceManager.GetString("BF_display__SETTINGS_SAVE__setting__LABEL_1__Desc", resourceCulture);
            }
        }
        
        public static string BF_display__SETTINGS_SAVE__setting__LABEL_2__Desc {
            get {
                return ResourceManager.GetString("BF_display__SETTINGS_SAVE__setting__LABEL_2__Desc", resourceCulture);
            }
        }
        
        public static string BF_display__SETTINGS_SAVE__setting__LABEL_3__Desc {
            get {
                return ResourceManager.GetString("BF_display__SETTINGS_SAVE__setting__LABEL_3__Desc", resourceCulture);
            }
        }
        
        public static string BF_display__SETTINGS_SAVE__Status_DISPLAY_NOT_READY {
            get {
                return ResourceManager.GetString("BF_display__SETTINGS_SAVE__Status_DISPLAY_NOT_READY", resourceCulture);
            }
        }
        
        public static string BF_display__SETTINGS_SAVE__Status_FUNCTION_UNAVAILABLE {
            get {
                return ResourceManager.GetString("BF_display__SETTINGS_SAVE__Status_FUNCTION_UNAVAILABLE", resourceCulture);
            }
        }
    }
}
