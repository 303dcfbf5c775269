namespace valleLia.Resources
{
    public partial class API_Strings {

        public static string BF_display__ARC_DIAGRAMM__Status_FUNCTION_UNAVAILABLE {
            get {
                return ResourceManager.GetString("BF_display__ARC_DIAGRAMM__Status_FUNCTION_UNAVAILABLE", resourceCulture);
            }
        }
        
        public static string BF_display__ARC_DIAGRAMM__Status_PLATFORM_NOT_SUPPORTED {
            get {
                return ResourceManager.GetString("BF_display__ARC_DIAGRAMM__Status_PLATFORM_NOT_SUPPORTED", resourceCulture);
            }
        }
        
        public static string BF_display__BUBBLE_LEVEL__DefaultName {
            get {
                return ResourceManager.GetString("BF_display__BUBBLE_LEVEL__DefaultName", resourceCulture);
            }
        }
        
        public static string BF_display__BUBBLE_LEVEL__Desc {
            get {
                return ResourceManager.GetString("BF_display__BUBBLE_LEVEL__Desc", resourceCulture);
            }
        }
        
        public static string BF_display__BUBBLE_LEVEL__din__SET_NULL_Desc {
            get {
                return ResourceManager.GetString("BF_display__BUBBLE_LEVEL__din__SET_NULL_Desc", resourceCulture);
            }
        }
        
        public static string BF_display__BUBBLE_LEVEL__din__VISIBLE_Desc {
            get {
                return ResourceManager.GetString("BF_display__BUBBLE_LEVEL__din__VISIBLE_Desc", resourceCulture);
            }
        }
        
        public static string BF_display__BUBBLE_LEVEL__dout__IS_VISIBLE_Desc {
            get {
                return ResourceManager.GetString("BF_display__BUBBLE_LEVEL__dout__IS_VISIBLE_Desc", resourceCulture);
            }
        }
        
        public static string BF_display__BUBBLE_LEVEL__Name {
            get {
                return ResourceManager.GetString("BF_display__BUBBLE_LEVEL__Name", resourceCulture);
            }
        }
        
        public static string BF_display__BUBBLE_LEVEL__nin__AXIS_SCALE__Desc {
            get {
                return ResourceManager.GetString("BF_display__BUBBLE_LEVEL__nin__AXIS_SCALE__Desc", resourceCulture);
            }
        }
        
        public static string BF_display__BUBBLE_LEVEL__nin__FILTER__Desc {
            get {
                return ResourceManager.GetString("BF_display__BUBBLE_LEVEL__nin__FILTER__Desc", resourceCulture);
            }
        }
        
        public static string BF_display__BUBBLE_LEVEL__nin__OFFSET_X__Desc {
            get {
                return ResourceManager.GetString("BF_display__BUBBLE_LEVEL__nin__OFFSET_X__Desc", resourceCulture);
            }
        }
        
        public static string BF_display__BUBBLE_LEVEL__nin__OFFSET_Y___Desc {
            get {
                return ResourceManager.GetString("BF_display__BUBBLE_LEVEL__nin__OFFSET_Y___Desc", resourceCulture);
            }
        }
        
        public static string BF_display__BUBBLE_LEVEL__nin__X__Desc {
            get {
                return ResourceManager.GetString("BF_display__BUBBLE_LEVEL__nin__X__Desc", resourceCulture);
            }
        }
        
        public static string BF_display__BUBBLE_LEVEL__nin__Y__Desc {
            get {
                return ResourceManager.GetString("BF_display__BUBBLE_LEVEL__nin__Y__Desc", resourceCulture);
            }
        }
        
        public static string BF_display__BUBBLE_LEVEL__nout__X_FILTER__Desc {
            get {
                return ResourceManager.GetString("BF_display__BUBBLE_LEVEL__nout__X_FILTER__Desc", resourceCulture);
            }
        }
        
        public static string BF_display__BUBBLE_LEVEL__nout__Y_FILTER__Desc {
            get {
                return ResourceManager.GetString("BF_display__BUBBLE_LEVEL__nout__Y_FILTER__Desc", resourceCulture);
            }
        }
        
        public static string BF_display__BUBBLE_LEVEL__Status_DISPLAY_NOT_READY {
            get {
                return ResourceManager.GetString("BF_display__BUBBLE_LEVEL__Status_DISPLAY_NOT_READY", resourceCulture);
            }
        }
        
        public static string BF_display__BUBBLE_LEVEL__Status_FUNCTION_UNAVAILABLE {
            get {
                return ResourceManager.GetString("BF_display__BUBBLE_LEVEL__Status_FUNCTION_UNAVAILABLE", resourceCulture);
            }
        }
        
        public static string BF_display__BUBBLE_LEVEL__Status_PLATFORM_NOT_SUPPORTED {
            get {
                return ResourceManager.GetString("BF_display__BUBBLE_LEVEL__Status_PLATFORM_NOT_SUPPORTED", resourceCulture);
            }
        }
        
        public static string BF_display__CONTROL__DefaultName {
            get {
                return ResourceManager.GetString("BF_display__CONTROL__DefaultName", resourceCulture);
            }
        }
        
        public static string BF_display__CONTROL__Desc {
            get {
                return ResourceManager.GetString("BF_display__CONTROL__Desc", resourceCulture);
            }
        }
        
        public static string BF_display__CONTROL__din__AUTOMATIC_Desc {
            get {
                return ResourceManager.GetString("BF_display__CONTROL__din__AUTOMATIC_Desc", resourceCulture);
            }
        }
        
        public static string BF_display__CONTROL__din__BACKLIGHT_Desc {
            get {
                return ResourceManager.GetString("BF_display__CONTROL__din__BACKLIGHT_Desc", resourceCulture);
            }
        }
        
        public static string BF_display__CONTROL__din__INVERT_Desc {
            get {
                return ResourceManager.GetString("BF_display__CONTROL__din__INVERT_Desc", resourceCulture);
            }
        }
        
        public static string BF_display__CONTROL__din__NEXT_PAGE_Desc {
            get {
                return ResourceManager.GetString("BF_display__CONTROL__din__NEXT_PAGE_Desc", resourceCulture);
            }
        }
        
        public static string BF_display__CONTROL__din__ONOFF_Desc {
            get {
                return ResourceManager.GetString("BF_display__CONTROL__din__ONOFF_Desc", resourceCulture);
            }
        }
        
        public static string BF_display__CONTROL__din__PREV_PAGE_Desc {
            get {
                return ResourceManager.GetString("BF_display__CONTROL__din__PREV_PAGE_Desc", resourceCulture);
            }
        }
        
        public static string BF_display__CONTROL__dout__IS_BACKLIGHT_Desc {
            get {
                return ResourceManager.GetString("BF_display__CONTROL__dout__IS_BACKLIGHT_Desc", resourceCulture);
            }
        }
        
        public static string BF_display__CONTROL__dout__IS_INVERT_Desc {
            get {
                return ResourceManager.GetString("BF_display__CONTROL__dout__IS_INVERT_Desc", resourceCulture);
            }
        }
        
        public static string BF_display__CONTROL__dout__IS_ON_Desc {
            get {
                return ResourceManager.GetString("BF_display__CONTROL__dout__IS_ON_Desc", resourceCulture);
            }
        }
        
        public static string BF_display__CONTROL__dout__PAGE1_Desc {
            get {
                return ResourceManager.GetString("BF_display__CONTROL__dout__PAGE1_Desc", resourceCulture);
            }
        }
        
        public static string BF_display__CONTROL__dout__PAGE2_Desc {
            get {
                return ResourceManager.GetString("BF_display__CONTROL__dout__PAGE2_Desc", resourceCulture);
            }
        }
        
        public static string BF_display__CONTROL__dout__PAGE3_Desc {
            get {
                return ResourceManager.GetString("BF_display__CONTROL__dout__PAGE3_Desc", resourceCulture);
            }
        }
        
        public static string BF_display__CONTROL__dout__PAGE4_Desc {
            get {
                return ResourceManager.GetString("BF_display__CONTROL__dout__PAGE4_Desc", resourceCulture);
            }
        }
        
        public static string BF_display__CONTROL__dout__PAGE5_Desc {
            get {
                return ResourceManager.GetString("BF_display__CONTROL__dout__PAGE5_Desc", resourceCulture);
            }
        }
        
        public static string BF_display__CONTROL__dout__PAGE6_Desc {
            get {
                return ResourceManager.GetString("BF_display__CONTROL__dout__PAGE6_Desc", resourceCulture);
            }
        }
        
        public static string BF_display__CONTROL__Name {
            get {
                return ResourceManager.GetString("BF_display__CONTROL__Name", resourceCulture);
            }
        }
        
        public static string BF_display__CONTROL__nin__AUTO_TIME__Desc {
            get {
                return ResourceManager.GetString("BF_display__CONTROL__nin__AUTO_TIME__Desc", resourceCulture);
            }
        }
        
        public static string BF_display__CONTROL__nin__DEF_TIME__Desc {
            get {
                return ResourceManager.GetString("BF_display__CONTROL__nin__DEF_TIME__Desc", resourceCulture);
            }
        }
        
        public static string BF_display__CONTROL__nin__PAGE_CNT__Desc {
            get {
                return ResourceManager.GetString("BF_display__CONTROL__nin__PAGE_CNT__Desc", resourceCulture);
            }
        }
        
        public static string BF_display__CONTROL__nout__PAGE_NR__Desc {
            get {
                return ResourceManager.GetString("BF_display__CONTROL__nout__PAGE_NR__Desc", resourceCulture);
            }
        }
        
        public static string BF_display__CONTROL__Status_DISPLAY_NOT_READY {
            get {
                return ResourceManager.GetString("BF_display__CONTROL__Status_DISPLAY_NOT_READY", resourceCulture);
            }
        }
        
        public static string BF_display__CONTROL__Status_FUNCTION_UNAVAILABLE {
            get {
                return ResourceManager.GetString("BF_display__CONTROL__Status_FUNCTION_UNAVAILABLE", resourceCulture);
            }
        }
        
        public static string BF_display__CONTROL__Status_LOGIN_CONTROL_CONFLICT {
            get {
                return ResourceManager.GetString("BF_display__CONTROL__Status_LOGIN_CONTROL_CONFLICT", resourceCulture);
            }
        }

        public static string BF_display__CONTROL_USER_LOGIN__DefaultName {
            get {
                return ResourceManager.GetString("BF_display__CONTROL_USER_LOGIN__DefaultName", resourceCulture);
            }
        }
        
        public static string BF_display__CONTROL_USER_LOGIN__Desc {
            get {
                return ResourceManager.GetString("BF_display__CONTROL_USER_LOGIN__Desc", resourceCulture);
            }
        }

        public static string BF_display__CONTROL_USER_LOGIN__din__AUTOMATIC_Desc {
            get {
                return ResourceManager.GetString("BF_display__CONTROL_USER_LOGIN__din__AUTOMATIC_Desc", resourceCulture);
            }
        }
        
        public static string BF_display__CONTROL_USER_LOGIN__din__BACKLIGHT_Desc {
            get {
                return ResourceManager.GetString("BF_display__CONTROL_USER_LOGIN__din__BACKLIGHT_Desc", resourceCulture);
            }
        }

        public static string BF_display__CONTROL_USER_LOGIN__din__ENABLE_LOGIN_Desc {
            get {
                return ResourceManager.GetString("BF_display__CONTROL_USER_LOGIN__din__ENABLE_LOGIN_Desc", resourceCulture);
            }
        }
        
        public static string BF_display__CONTROL_USER_LOGIN__din__INVERT_Desc {
            get {
                return ResourceManager.GetString("BF_display__CONTROL_USER_LOGIN__din__INVERT_Desc", resourceCulture);
            }
        }
        
        public static string BF_display__CONTROL_USER_LOGIN__din__NEXT_PAGE_Desc {
            get {
                return ResourceManager.GetString("BF_display__CONTROL_USER_LOGIN__din__NEXT_PAGE_Desc", resourceCulture);
            }
        }
        
        public static string BF_display__CONTROL_USER_LOGIN__din__ONOFF_Desc {
            get {
                return ResourceManager.GetString("BF_display__CONTROL_USER_LOGIN__din__ONOFF_Desc", resourceCulture);
            }
        }
        
        public static string BF_display__CONTROL_USER_LOGIN__din__PREV_PAGE_Desc {
            get {
                return ResourceManager.GetString("BF_display__CONTROL_USER_LOGIN__din__PREV_PAGE_Desc", resourceCulture);
            }
        }
        
        public static string BF_display__CONTROL_USER_LOGIN__dout__IS_ADMIN_Desc {
            get {
                return ResourceManager.GetString("BF_display__CONTROL_USER_LOGIN__dout__IS_ADMIN_Desc", resourceCulture);
            }
        }
        
        public static string BF_display__CONTROL_USER_LOGIN__dout__IS_BACKLIGHT_Desc {
            get {
                return ResourceManager.GetString("BF_display__CONTROL_USER_LOGIN__dout__IS_BACKLIGHT_Desc", resourceCulture);
            }
        }
        
        public static string BF_display__CONTROL_USER_LOGIN__dout__IS_ENABLE_LOGIN_Desc {
            get {
                return ResourceManager.GetString("BF_display__CONTROL_USER_LOGIN__dout__IS_ENABLE_LOGIN_Desc", resourceCulture);
            }
        }
        
        public static string BF_display__CONTROL_USER_LOGIN__dout__IS_INVERT_Desc {
            get {
                return ResourceManager.GetString("BF_display__CONTROL_USER_LOGIN__dout__IS_INVERT_Desc", resourceCulture);
            }
        }
        
        public static string BF_display__CONTROL_USER_LOGIN__dout__IS_ON_Desc {
            get {
                return ResourceManager.GetString("BF_display__CONTROL_USER_LOGIN__dout__IS_ON_Desc", resourceCulture);
            }
        }
        
        public static string BF_display__CONTROL_USER_LOGIN__dout__IS_USER_Desc {
            get {
                return ResourceManager.GetString("BF_display__CONTROL_USER_LOGIN__dout__IS_USER_Desc", resourceCulture);
            }
        }
        
        public static string BF_display__CONTROL_USER_LOGIN__dout__PAGE1_Desc {
            get {
                return ResourceManager.GetString("BF_display__CONTROL_USER_LOGIN__dout__PAGE1_Desc", resourceCulture);
            }
        }
        
        public static string BF_display__CONTROL_USER_LOGIN__dout__PAGE2_Desc {
            get {
                return ResourceManager.GetString("BF_display__CONTROL_USER_LOGIN__dout__PAGE2_Desc", resourceCulture);
            }
        }
        
        public static string BF_display__CONTROL_USER_LOGIN__dout__PAGE3_Desc {
            get {
                return ResourceManager.GetString("BF_display__CONTROL_USER_LOGIN__dout__PAGE3_Desc", resourceCulture);
            }
        }
        
        public static string BF_display__CONTROL_USER_LOGIN__dout__PAGE4_Desc {
            get {
                return ResourceManager.GetString("BF_display__CONTROL_USER_LOGIN__dout__PAGE4_Desc", resourceCulture);
            }
        }
        
        public static string BF_display__CONTROL_USER_LOGIN__dout__PAGE5_Desc {
            get {
                return ResourceManager.GetString("BF_display__CONTROL_USER_LOGIN__dout__PAGE5_Desc", resourceCulture);
            }
        }
        
        public static string BF_display__CONTROL_USER_LOGIN__dout__PAGE6_Desc {
            get {
                return ResourceManager.GetString("BF_display__CONTROL_USER_LOGIN__dout__PAGE6_Desc", resourceCulture);
            }
        }
        
        public static string BF_display__CONTROL_USER_LOGIN__dout__PAGE7_Desc {
            get {
                return ResourceManager.GetString("BF_display__CONTROL_USER_LOGIN__dout__PAGE7_Desc", resourceCulture);
            }
        }
        
        public static string BF_display__CONTROL_USER_LOGIN__dout__PAGE8_Desc {
            get {
                return ResourceManager.GetString("BF_display__CONTROL_USER_LOGIN__dout__PAGE8_Desc", resourceCulture);
            }
        }
        
        public static string BF_display__CONTROL_USER_LOGIN__Name {
            get {
                return ResourceManager.GetString("BF_display__CONTROL_USER_LOGIN__Name", resourceCulture);
            }
        }
        
        public static string BF_display__CONTROL_USER_LOGIN__nin__ADMIN_KEY__Desc {
            get {
                return ResourceManager.GetString("BF_display__CONTROL_USER_LOGIN__nin__ADMIN_KEY__Desc", resourceCulture);
            }
        }
        
        public static string BF_display__CONTROL_USER_LOGIN__nin__AUTO_TIME__Desc {
            get {
                return ResourceManager.GetString("BF_display__CONTROL_USER_LOGIN__nin__AUTO_TIME__Desc", resourceCulture);
            }
        }
        
        public static string BF_display__CONTROL_USER_LOGIN__nin__DEF_TIME__Desc {
            get {
                return ResourceManager.GetString("BF_display__CONTROL_USER_LOGIN__nin__DEF_TIME__Desc", resourceCulture);
            }
        }
        
        public static string BF_display__CONTROL_USER_LOGIN__nin__USER_KEY__Desc {
            get {
                return ResourceManager.GetString("BF_display__CONTROL_USER_LOGIN__nin__USER_KEY__Desc", resourceCulture);
            }
        }
        
        public static string BF_display__CONTROL_USER_LOGIN__nout__ADMIN_KEY__Desc {
            get {
                return ResourceManager.GetString("BF_display__CONTROL_USER_LOGIN__nout__ADMIN_KEY__Desc", resourceCulture);
            }
        }
        
        public static string BF_display__CONTROL_USER_LOGIN__nout__PAGE_NR__Desc {
            get {
                return ResourceManager.GetString("BF_display__CONTROL_USER_LOGIN__nout__PAGE_NR__Desc", resourceCulture);
            }
        }
        
        public static string BF_display__CONTROL_USER_LOGIN__nout__USER_KEY__Desc {
            get {
                return ResourceManager.GetString("BF_display__CONTROL_USER_LOGIN__nout__USER_KEY__Desc", resourceCulture);
            }
        }
        
        public static string BF_display__CONTROL_USER_LOGIN__setting__PAGE_SETTINGS__Desc {
            get {
                return ResourceManager.GetString("BF_display__CONTROL_USER_LOGIN__setting__PAGE_SETTINGS__Desc", resourceCulture);
            }
        }
        
        public static string BF_display__CONTROL_USER_LOGIN__Status_DISPLAY_CONTROL_CONFLICT {
            get {
                return ResourceManager.GetString("BF_display__CONTROL_USER_LOGIN__Status_DISPLAY_CONTROL_CONFLICT", resourceCulture);
            }
        }
        
        public static string BF_display__CONTROL_USER_LOGIN__Status_DISPLAY_NOT_READY {
            get {
                return ResourceManager.GetString("BF_display__CONTROL_USER_LOGIN__Status_DISPLAY_NOT_READY", resourceCulture);
            }
        }
        
        public static string BF_display__CONTROL_USER_LOGIN__Status_FUNCTION_UNAVAILABLE {
            get {
                return ResourceManager.GetString("BF_display__CONTROL_USER_LOGIN__Status_FUNCTION_UNAVAILABLE", resourceCulture);
            }
        }
        
        public static string BF_display__CONTROL_USER_LOGIN__Status_GUI_LOCK_TIMEOUT {
            get {
                return ResourceManager.GetString("BF_display__CONTROL_USER_LOGIN__Status_GUI_LOCK_TIMEOUT", resourceCulture);
            }
        }
        
        public static string BF_display__CONTROL_USER_LOGIN__Status_NO_MEMORY {
            get {
                return ResourceManager.GetString("BF_display__CONTROL_USER_LOGIN__Status_NO_MEMORY", resourceCulture);
            }
        }

        public static string BF_display__CONTROL_USER_LOGIN__Status_PLATFORM_NOT_SUPPORTED {
            get {
                return ResourceManager.GetString("BF_display__CONTROL_USER_LOGIN__Status_PLATFORM_NOT_SUPPORTED", resourceCulture);
            }
        }
        
        public static string BF_display__CONTROL_USER_LOGIN__Status_ROW_MEMORY_MISSING {
            get {
                return ResourceManager.GetString("BF_display__CONTROL_USER_LOGIN__Status_ROW_MEMORY_MISSING", resourceCulture);
            }
        }

        public static string BF_display__DB_SETTINGS__DefaultName {
            get {
                return ResourceManager.GetString("BF_display__DB_SETTINGS__DefaultName", resourceCulture);
            }
        }
        
        public static string BF_display__DB_SETTINGS__Desc {
            get {
                return ResourceManager.GetString("BF_display__DB_SETTINGS__Desc", resourceCulture);
            }
        }
        
        public static string BF_display__DB_SETTINGS__din__CAN_EDIT_Desc {
            get {
                return ResourceManager.GetString("BF_display__DB_SETTINGS__din__CAN_EDIT_Desc", resourceCulture);
            }
        }
        
        public static string BF_display__DB_SETTINGS__din__DO_LOCK_Desc {
            get {
                return ResourceManager.GetString("BF_display__DB_SETTINGS__din__DO_LOCK_Desc", resourceCulture);
            }
        }
        
        public static string BF_display__DB_SETTINGS__din__IS_REMOTE_Desc {
            get {
                return ResourceManager.GetString("BF_display__DB_SETTINGS__din__IS_REMOTE_Desc", resourceCulture);
            }
        }
        
        public static string BF_display__DB_SETTINGS__din__VISIBLE_Desc {
            get {
                return ResourceManager.GetString("BF_display__DB_SETTINGS__din__VISIBLE_Desc", resourceCulture);
            }
        }
        
        public static string BF_display__DB_SETTINGS__dout__IS_REMOTE_Desc {
            get {
                return ResourceManager.GetString("BF_display__DB_SETTINGS__dout__IS_REMOTE_Desc", resourceCulture);
            }
        }
        
        public static string BF_display__DB_SETTINGS__dout__LOCK_Desc {
            get {
                return ResourceManager.GetString("BF_display__DB_SETTINGS__dout__LOCK_Desc", resourceCulture);
            }
        }
        
        public static string BF_display__DB_SETTINGS__dout__NEXT_DS_Desc {
            get {
                return ResourceManager.GetString("BF_display__DB_SETTINGS__dout__NEXT_DS_Desc", resourceCulture);
            }
        }
        
        public static string BF_display__DB_SETTINGS__dout__PREV_DS_Desc {
            get {
                return ResourceManager.GetString("BF_display__DB_SETTINGS__dout__PREV_DS_Desc", resourceCulture);
            }
        }
        
        public static string BF_display__DB_SETTINGS__dout__RESET_CNT_Desc {
            get {
                return ResourceManager.GetString("BF_display__DB_SETTINGS__dout__RESET_CNT_Desc", resourceCulture);
            }
        }
        
        public static string BF_display__DB_SETTINGS__dout__RESET_Desc {
            get {
                return ResourceManager.GetString("BF_display__DB_SETTINGS__dout__RESET_Desc", resourceCulture);
            }
        }
        
        public static string BF_display__DB_SETTINGS__dout__SAVE_Desc {
            get {
                return ResourceManager.GetString("BF_display__DB_SETTINGS__dout__SAVE_Desc", resourceCulture);
            }
        }
        
        public static string BF_display__DB_SETTINGS__dout__START_Desc {
            get {
                return ResourceManager.GetString("BF_display__DB_SETTINGS__dout__START_Desc", resourceCulture);
            }
        }
        
        public static string BF_display__DB_SETTINGS__dout__STOP_Desc {
            get {
                return ResourceManager.GetString("BF_display__DB_SETTINGS__dout__STOP_Desc", resourceCulture);
            }
        }
        
        public static string BF_display__DB_SETTINGS__Name {
            get {
                return ResourceManager.GetString("BF_display__DB_SETTINGS__Name", resourceCulture);
            }
        }
        
        public static string BF_display__DB_SETTINGS__nin__C_DB_BLOCKID__Desc {
            get {
                return ResourceManager.GetString("BF_display__DB_SETTINGS__nin__C_DB_BLOCKID__Desc", resourceCulture);
            }
        }
        
        public static string BF_display__DB_SETTINGS__nin__CNT__Desc {
            get {
                return ResourceManager.GetString("BF_display__DB_SETTINGS__nin__CNT__Desc", resourceCulture);
            }
        }
        
        public static string BF_display__DB_SETTINGS__Status_CONFIG_BLOCK_INVALID {
            get {
                return ResourceManager.GetString("BF_display__DB_SETTINGS__Status_CONFIG_BLOCK_INVALID", resourceCulture);
            }
        }
        
        public static string BF_display__DB_SETTINGS__Status_DISPLAY_NOT_READY {
            get {
                return ResourceManager.GetString("BF_display__DB_SETTINGS__Status_DISPLAY_NOT_READY", resourceCulture);
            }
        }
        
        public static string BF_display__DB_SETTINGS__Status_FUNCTION_UNAVAILABLE {
            get {
                return ResourceManager.GetString("BF_display__DB_SETTINGS__Status_FUNCTION_UNAVAILABLE", resourceCulture);
            }
        }
        
        public static string BF_display__DB_SETTINGS__Status_PLATFORM_NOT_SUPPORTED {
            get {
                return ResourceManager.GetString("BF_display__DB_SETTINGS__Status_PLATFORM_NOT_SUPPORTED", resourceCulture);
            }
        }
        
        public static string BF_display__DEBUG_LOG__DefaultName {
            get {
                return ResourceManager.GetString("BF_display__DEBUG_LOG__DefaultName", resourceCulture);
            }
        }
        
        public static string BF_display__DEBUG_LOG__Desc {
            get {
                return ResourceManager.GetString("BF_display__DEBUG_LOG__Desc", resourceCulture);
            }
        }
        
        public static string BF_display__DEBUG_LOG__din__PAUSE_Desc {
            get {
                return ResourceManager.GetString("BF_display__DEBUG_LOG__din__PAUSE_Desc", resourceCulture);
            }
        }
        
        public static string BF_display__DEBUG_LOG__din__VISIBLE_Desc {
            get {
                return ResourceManager.GetString("BF_display__DEBUG_LOG__din__VISIBLE_Desc", resourceCulture);
            }
        }
        
        public static string BF_display__DEBUG_LOG__dout__IS_VISIBLE_Desc {
            get {
                return ResourceManager.GetString("BF_display__DEBUG_LOG__dout__IS_VISIBLE_Desc", resourceCulture);
            }
        }
        
        public static string BF_display__DEBUG_LOG__Name {
            get {
                return ResourceManager.GetString("BF_display__DEBUG_LOG__Name", resourceCulture);
            }
        }
        
        public static string BF_display__DEBUG_LOG__Status_DISPLAY_CONTROL_CONFLICT {
            get {
                return ResourceManager.GetString("BF_display__DEBUG_LOG__Status_DISPLAY_CONTROL_CONFLICT", resourceCulture);
            }
        }
        
        public static string BF_display__DEBUG_LOG__Status_DISPLAY_NOT_READY {
            get {
                return ResourceManager.GetString("BF_display__DEBUG_LOG__Status_DISPLAY_NOT_READY", resourceCulture);
            }
        }
        
        public static string BF_display__DEBUG_LOG__Status_FUNCTION_UNAVAILABLE {
            get {
                return ResourceManager.GetString("BF_display__DEBUG_LOG__Status_FUNCTION_UNAVAILABLE", resourceCulture);
            }
        }
        
        public static string BF_display__DEBUG_LOG__Status_GUI_LOCK_TIMEOUT {
            get {
                return ResourceManager.GetString("BF_display__DEBUG_LOG__Status_GUI_LOCK_TIMEOUT", resourceCulture);
            }
        }
        
        public static string BF_display__DEBUG_LOG__Status_NO_MEMORY {
            get {
                return ResourceManager.GetString("BF_display__DEBUG_LOG__Status_NO_MEMORY", resourceCulture);
            }
        }
        
        public static string BF_display__DEBUG_LOG__Status_PLATFORM_NOT_SUPPORTED {
            get {
                return ResourceManager.GetString("BF_display__DEBUG_LOG__Status_PLATFORM_NOT_SUPPORTED", resourceCulture);
            }
        }
        
        public static string BF_display__DEBUG_LOG__Status_ROW_MEMORY_MISSING {
            get {
                return ResourceManager.GetString("BF_display__DEBUG_LOG__Status_ROW_MEMORY_MISSING", resourceCulture);
            }
        }
        
        public static string BF_display__DEFAULT__DefaultName {
            get {
                return ResourceManager.GetString("BF_display__DEFAULT__DefaultName", resourceCulture);
            }
        }
        
        public static string BF_display__DEFAULT__Desc {
            get {
                return ResourceManager.GetString("BF_display__DEFAULT__Desc", resourceCulture);
            }
        }
        
        public static string BF_display__DEFAULT__din__DIG1_Desc {
            get {
                return ResourceManager.GetString("BF_display__DEFAULT__din__DIG1_Desc", resourceCulture);
            }
        }
        
        public static string BF_display__DEFAULT__din__DIG2_Desc {
            get {
                return ResourceManager.GetString("BF_display__DEFAULT__din__DIG2_Desc", resourceCulture);
            }
        }
        
        public static string BF_display__DEFAULT__din__DIG3_Desc {
            get {
                return ResourceManager.GetString("BF_display__DEFAULT__din__DIG3_Desc", resourceCulture);
            }
        }
        
        public static string BF_display__DEFAULT__din__VISIBLE_Desc {
            get {
                return ResourceManager.GetString("BF_display__DEFAULT__din__VISIBLE_Desc", resourceCulture);
            }
        }
        
        public static string BF_display__DEFAULT__dout__DIG1_OUT_Desc {
            get {
                return ResourceManager.GetString("BF_display__DEFAULT__dout__DIG1_OUT_Desc", resourceCulture);
            }
        }
        
        public static string BF_display__DEFAULT__dout__DIG2_OUT_Desc {
            get {
                return ResourceManager.GetString("BF_display__DEFAULT__dout__DIG2_OUT_Desc", resourceCulture);
            }
        }
        
        public static string BF_display__DEFAULT__dout__DIG3_OUT_Desc {
            get {
                return ResourceManager.GetString("BF_display__DEFAULT__dout__DIG3_OUT_Desc", resourceCulture);
            }
        }
        
        public static string BF_display__DEFAULT__dout__IS_VISIBLE_Desc {
            get {
                return ResourceManager.GetString("BF_display__DEFAULT__dout__IS_VISIBLE_Desc", resourceCulture);
            }
        }
        
        public static string BF_display__DEFAULT__Name {
            get {
                return ResourceManager.GetString("BF_display__DEFAULT__Name", resourceCulture);
            }
        }
        
        public static string BF_display__DEFAULT__nin__BG_COLOR__Desc {
            get {
                return ResourceManager.GetString("BF_display__DEFAULT__nin__BG_COLOR__Desc", resourceCulture);
            }
        }
        
        public static string BF_display__DEFAULT__nin__DIAG__Desc {
            get {
                return ResourceManager.GetString("BF_display__DEFAULT__nin__DIAG__Desc", resourceCulture);
            }
        }
        
        public static string BF_display__DEFAULT__nin__DIAGMAX__Desc {
            get {
                return ResourceManager.GetString("BF_display__DEFAULT__nin__DIAGMAX__Desc", resourceCulture);
            }
        }
        
        public static string BF_display__DEFAULT__nin__DIAGMIN__Desc {
            get {
                return ResourceManager.GetString("BF_display__DEFAULT__nin__DIAGMIN__Desc", resourceCulture);
            }
        }
        
        public static string BF_display__DEFAULT__nin__VAR1__Desc {
            get {
                return ResourceManager.GetString("BF_display__DEFAULT__nin__VAR1__Desc", resourceCulture);
            }
        }
        
        public static string BF_display__DEFAULT__nin__VAR2__Desc {
            get {
                return ResourceManager.GetString("BF_display__DEFAULT__nin__VAR2__Desc", resourceCulture);
            }
        }
        
        public static string BF_display__DEFAULT__nout__BG_COLOR__Desc {
            get {
                return ResourceManager.GetString("BF_display__DEFAULT__nout__BG_COLOR__Desc", resourceCulture);
            }
        }
        
        public static string BF_display__DEFAULT__setting__EINHEIT_1__Desc {
            get {
                return ResourceManager.GetString("BF_display__DEFAULT__setting__EINHEIT_1__Desc", resourceCulture);
            }
        }
        
        public static string BF_display__DEFAULT__setting__EINHEIT_2__Desc {
            get {
                return ResourceManager.GetString("BF_display__DEFAULT__setting__EINHEIT_2__Desc", resourceCulture);
            }
        }
    }
}
