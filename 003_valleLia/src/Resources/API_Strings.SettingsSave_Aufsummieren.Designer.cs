namespace valleLia.Resources {
    public partial class API_Strings {

        public static string BF_display__SETTINGS_SAVE__Status_PLATFORM_NOT_SUPPORTED {
            get {
                return ResourceManager.GetString("BF_display__SETTINGS_SAVE__Status_PLATFORM_NOT_SUPPORTED", resourceCulture);
            }
        }

        public static string BF_display__START__DefaultName {
            get {
                return ResourceManager.GetString("BF_display__START__DefaultName", resourceCulture);
            }
        }

        public static string BF_display__START__Desc {
            get {
                return ResourceManager.GetString("BF_display__START__Desc", resourceCulture);
            }
        }

        public static string BF_display__START__din__VISIBLE_Desc {
            get {
                return ResourceManager.GetString("BF_display__START__din__VISIBLE_Desc", resourceCulture);
            }
        }

        public static string BF_display__START__dout__IS_VISIBLE_Desc {
            get {
                return ResourceManager.GetString("BF_display__START__dout__IS_VISIBLE_Desc", resourceCulture);
            }
        }

        public static string BF_display__START__Name {
            get {
                return ResourceManager.GetString("BF_display__START__Name", resourceCulture);
            }
        }

        public static string BF_display__START__nin__BG_COLOR__Desc {
            get {
                return ResourceManager.GetString("BF_display__START__nin__BG_COLOR__Desc", resourceCulture);
            }
        }

        public static string BF_display__START__Status_DISPLAY_NOT_READY {
            get {
                return ResourceManager.GetString("BF_display__START__Status_DISPLAY_NOT_READY", resourceCulture);
            }
        }

        public static string BF_display__START__Status_FUNCTION_UNAVAILABLE {
            get {
                return ResourceManager.GetString("BF_display__START__Status_FUNCTION_UNAVAILABLE", resourceCulture);
            }
        }

        public static string BF_display__START__Status_PLATFORM_NOT_SUPPORTED {
            get {
                return ResourceManager.GetString("BF_display__START__Status_PLATFORM_NOT_SUPPORTED", resourceCulture);
            }
        }

        public static string BF_display__SYSTEM_INFO__DefaultName {
            get {
                return ResourceManager.GetString("BF_display__SYSTEM_INFO__DefaultName", resourceCulture);
            }
        }

        public static string BF_display__SYSTEM_INFO__Desc {
            get {
                return ResourceManager.GetString("BF_display__SYSTEM_INFO__Desc", resourceCulture);
            }
        }

        public static string BF_display__SYSTEM_INFO__din__VISIBLE_Desc {
            get {
                return ResourceManager.GetString("BF_display__SYSTEM_INFO__din__VISIBLE_Desc", resourceCulture);
            }
        }

        public static string BF_display__SYSTEM_INFO__dout__IS_VISIBLE_Desc {
            get {
                return ResourceManager.GetString("BF_display__SYSTEM_INFO__dout__IS_VISIBLE_Desc", resourceCulture);
            }
        }

        public static string BF_display__SYSTEM_INFO__Name {
            get {
                return ResourceManager.GetString("BF_display__SYSTEM_INFO__Name", resourceCulture);
            }
        }

        public static string BF_display__SYSTEM_INFO__Status_DISPLAY_CONTROL_CONFLICT {
            get {
                return ResourceManager.GetString("BF_display__SYSTEM_INFO__Status_DISPLAY_CONTROL_CONFLICT", resourceCulture);
            }
        }

        public static string BF_display__SYSTEM_INFO__Status_DISPLAY_NOT_READY {
            get {
                return ResourceManager.GetString("BF_display__SYSTEM_INFO__Status_DISPLAY_NOT_READY", resourceCulture);
            }
        }

        public static string BF_display__SYSTEM_INFO__Status_FUNCTION_UNAVAILABLE {
            get {
                return ResourceManager.GetString("BF_display__SYSTEM_INFO__Status_FUNCTION_UNAVAILABLE", resourceCulture);
            }
        }

        public static string BF_display__SYSTEM_INFO__Status_GUI_LOCK_TIMEOUT {
            get {
                return ResourceManager.GetString("BF_display__SYSTEM_INFO__Status_GUI_LOCK_TIMEOUT", resourceCulture);
            }
        }

        public static string BF_display__SYSTEM_INFO__Status_NO_MEMORY {
            get {
                return ResourceManager.GetString("BF_display__SYSTEM_INFO__Status_NO_MEMORY", resourceCulture);
            }
        }

        public static string BF_display__SYSTEM_INFO__Status_PLATFORM_NOT_SUPPORTED {
            get {
                return ResourceManager.GetString("BF_display__SYSTEM_INFO__Status_PLATFORM_NOT_SUPPORTED", resourceCulture);
            }
        }

        public static string BF_display__SYSTEM_INFO__Status_ROW_MEMORY_MISSING {
            get {
                return ResourceManager.GetString("BF_display__SYSTEM_INFO__Status_ROW_MEMORY_MISSING", resourceCulture);
            }
        }

        public static string BF_display__UNI__DefaultName {
            get {
                return ResourceManager.GetString("BF_display__UNI__DefaultName", resourceCulture);
            }
        }

        public static string BF_display__UNI__Desc {
            get {
                return ResourceManager.GetString("BF_display__UNI__Desc", resourceCulture);
            }
        }

        public static string BF_display__UNI__din__DIGIN1_Desc {
            get {
                return ResourceManager.GetString("BF_display__UNI__din__DIGIN1_Desc", resourceCulture);
            }
        }

        public static string BF_display__UNI__din__DIGIN2_Desc {
            get {
                return ResourceManager.GetString("BF_display__UNI__din__DIGIN2_Desc", resourceCulture);
            }
        }

        public static string BF_display__UNI__din__DIGIN3_Desc {
            get {
                return ResourceManager.GetString("BF_display__UNI__din__DIGIN3_Desc", resourceCulture);
            }
        }

        public static string BF_display__UNI__din__DIGIN4_Desc {
            get {
                return ResourceManager.GetString("BF_display__UNI__din__DIGIN4_Desc", resourceCulture);
            }
        }

        public static string BF_display__UNI__din__DIGIN5_Desc {
            get {
                return ResourceManager.GetString("BF_display__UNI__din__DIGIN5_Desc", resourceCulture);
            }
        }

        public static string BF_display__UNI__din__DIGIN6_Desc {
            get {
                return ResourceManager.GetString("BF_display__UNI__din__DIGIN6_Desc", resourceCulture);
            }
        }

        public static string BF_display__UNI__din__VISIBLE_Desc {
            get {
                return ResourceManager.GetString("BF_display__UNI__din__VISIBLE_Desc", resourceCulture);
            }
        }

        public static string BF_display__UNI__dout__DIGOUT1_Desc {
            get {
                return ResourceManager.GetString("BF_display__UNI__dout__DIGOUT1_Desc", resourceCulture);
            }
        }

        public static string BF_display__UNI__dout__DIGOUT2_Desc {
            get {
                return ResourceManager.GetString("BF_display__UNI__dout__DIGOUT2_Desc", resourceCulture);
            }
        }

        public static string BF_display__UNI__dout__DIGOUT3_Desc {
            get {
                return ResourceManager.GetString("BF_display__UNI__dout__DIGOUT3_Desc", resourceCulture);
            }
        }

        public static string BF_display__UNI__dout__DIGOUT4_Desc {
            get {
                return ResourceManager.GetString("BF_display__UNI__dout__DIGOUT4_Desc", resourceCulture);
            }
        }

        public static string BF_display__UNI__dout__DIGOUT5_Desc {
            get {
                return ResourceManager.GetString("BF_display__UNI__dout__DIGOUT5_Desc", resourceCulture);
            }
        }

        public static string BF_display__UNI__dout__DIGOUT6_Desc {
            get {
                return ResourceManager.GetString("BF_display__UNI__dout__DIGOUT6_Desc", resourceCulture);
            }
        }

        public static string BF_display__UNI__dout__IS_VISIBLE_Desc {
            get {
                return ResourceManager.GetString("BF_display__UNI__dout__IS_VISIBLE_Desc", resourceCulture);
            }
        }

        public static string BF_display__UNI__Name {
            get {
                return ResourceManager.GetString("BF_display__UNI__Name", resourceCulture);
            }
        }

        public static string BF_display__UNI__nin__IN1__Desc {
            get {
                return ResourceManager.GetString("BF_display__UNI__nin__IN1__Desc", resourceCulture);
            }
        }

        public static string BF_display__UNI__nin__IN10__Desc {
            get {
                return ResourceManager.GetString("BF_display__UNI__nin__IN10__Desc", resourceCulture);
            }
        }

        public static string BF_display__UNI__nin__IN2__Desc {
            get {
                return ResourceManager.GetString("BF_display__UNI__nin__IN2__Desc", resourceCulture);
            }
        }

        public static string BF_display__UNI__nin__IN3__Desc {
            get {
                return ResourceManager.GetString("BF_display__UNI__nin__IN3__Desc", resourceCulture);
            }
        }

        public static string BF_display__UNI__nin__IN4__Desc {
            get {
                return ResourceManager.GetString("BF_display__UNI__nin__IN4__Desc", resourceCulture);
            }
        }

        public static string BF_display__UNI__nin__IN5__Desc {
            get {
                return ResourceManager.GetString("BF_display__UNI__nin__IN5__Desc", resourceCulture);
            }
        }

        public static string BF_display__UNI__nin__IN6__Desc {
            get {
                return ResourceManager.GetString("BF_display__UNI__nin__IN6__Desc", resourceCulture);
            }
        }

        public static string BF_display__UNI__nin__IN7__Desc {
            get {
                return ResourceManager.GetString("BF_display__UNI__nin__IN7__Desc", resourceCulture);
            }
        }

        public static string BF_display__UNI__nin__IN8__Desc {
            get {
                return ResourceManager.GetString("BF_display__UNI__nin__IN8__Desc", resourceCulture);
            }
        }

        public static string BF_display__UNI__nin__IN9__Desc {
            get {
                return ResourceManager.GetString("BF_display__UNI__nin__IN9__Desc", resourceCulture);
            }
        }

        public static string BF_display__UNI__nout__OUT1__Desc {
            get {
                return ResourceManager.GetString("BF_display__UNI__nout__OUT1__Desc", resourceCulture);
            }
        }

        public static string BF_display__UNI__nout__OUT10__Desc {
            get {
                return ResourceManager.GetString("BF_display__UNI__nout__OUT10__Desc", resourceCulture);
            }
        }

        public static string BF_display__UNI__nout__OUT2__Desc {
            get {
                return ResourceManager.GetString("BF_display__UNI__nout__OUT2__Desc", resourceCulture);
            }
        }

        public static string BF_display__UNI__nout__OUT3__Desc {
            get {
                return ResourceManager.GetString("BF_display__UNI__nout__OUT3__Desc", resourceCulture);
            }
        }

        public static string BF_display__UNI__nout__OUT4__Desc {
            get {
                return ResourceManager.GetString("BF_display__UNI__nout__OUT4__Desc", resourceCulture);
            }
        }

        public static string BF_display__UNI__nout__OUT5__Desc {
            get {
                return ResourceManager.GetString("BF_display__UNI__nout__OUT5__Desc", resourceCulture);
            }
        }

        public static string BF_display__UNI__nout__OUT6__Desc {
            get {
                return ResourceManager.GetString("BF_display__UNI__nout__OUT6__Desc", resourceCulture);
            }
        }

        public static string BF_display__UNI__nout__OUT7__Desc {
            get {
                return ResourceManager.GetString("BF_display__UNI__nout__OUT7__Desc", resourceCulture);
            }
        }

        public static string BF_display__UNI__nout__OUT8__Desc {
            get {
                return ResourceManager.GetString("BF_display__UNI__nout__OUT8__Desc", resourceCulture);
            }
        }

        public static string BF_display__UNI__nout__OUT9__Desc {
            get {
                return ResourceManager.GetString("BF_display__UNI__nout__OUT9__Desc", resourceCulture);
            }
        }

        public static string BF_display__UNI__setting__DATABLOCK__Desc {
            get {
                return ResourceManager.GetString("BF_display__UNI__setting__DATABLOCK__Desc", resourceCulture);
            }
        }

        public static string BF_display__UNI__Status_BLOCK_DATA_INVALID {
            get {
                return ResourceManager.GetString("BF_display__UNI__Status_BLOCK_DATA_INVALID", resourceCulture);
            }
        }

        public static string BF_display__UNI__Status_BLOCK_DATA_IO_FAILED {
            get {
                return ResourceManager.GetString("BF_display__UNI__Status_BLOCK_DATA_IO_FAILED", resourceCulture);
            }
        }

        public static string BF_display__UNI__Status_BLOCK_DATA_TRUNCATED {
            get {
                return ResourceManager.GetString("BF_display__UNI__Status_BLOCK_DATA_TRUNCATED", resourceCulture);
            }
        }

        public static string BF_display__UNI__Status_DISPLAY_BUSY {
            get {
                return ResourceManager.GetString("BF_display__UNI__Status_DISPLAY_BUSY", resourceCulture);
            }
        }

        public static string BF_display__UNI__Status_DISPLAY_MEMORY_MISSING {
            get {
                return ResourceManager.GetString("BF_display__UNI__Status_DISPLAY_MEMORY_MISSING", resourceCulture);
            }
        }

        public static string BF_display__UNI__Status_DRIVER_INIT_FAILED {
            get {
                return ResourceManager.GetString("BF_display__UNI__Status_DRIVER_INIT_FAILED", resourceCulture);
            }
        }

        public static string BF_display__UNI__Status_FUNCTION_UNAVAILABLE {
            get {
                return ResourceManager.GetString("BF_display__UNI__Status_FUNCTION_UNAVAILABLE", resourceCulture);
            }
        }

        public static string BF_farben__COLOR_FADER__DefaultName {
            get {
                return ResourceManager.GetString("BF_farben__COLOR_FADER__DefaultName", resourceCulture);
            }
        }

        public static string BF_farben__COLOR_FADER__Desc {
            get {
                return ResourceManager.GetString("BF_farben__COLOR_FADER__Desc", resourceCulture);
            }
        }

        public static string BF_farben__COLOR_FADER__Name {
            get {
                return ResourceManager.GetString("BF_farben__COLOR_FADER__Name", resourceCulture);
            }
        }

        public static string BF_farben__COLOR_FADER__nin__IN_COLOR__Desc {
            get {
                return ResourceManager.GetString("BF_farben__COLOR_FADER__nin__IN_COLOR__Desc", resourceCulture);
            }
        }

        public static string BF_farben__COLOR_FADER__nin__INTERVALL_TIME_MS__Desc {
            get {
                return ResourceManager.GetString("BF_farben__COLOR_FADER__nin__INTERVALL_TIME_MS__Desc", resourceCulture);
            }
        }

        public static string BF_farben__COLOR_FADER__nout__INTERVALL_TIME_MS__Desc {
            get {
                return ResourceManager.GetString("BF_farben__COLOR_FADER__nout__INTERVALL_TIME_MS__Desc", resourceCulture);
            }
        }

        public static string BF_farben__COLOR_FADER__nout__OUT_COLOR__Desc {
            get {
                return ResourceManager.GetString("BF_farben__COLOR_FADER__nout__OUT_COLOR__Desc", resourceCulture);
            }
        }

        public static string BF_farben__COLOR_FADER__Status_FUNCTION_UNAVAILABLE {
            get {
                return ResourceManager.GetString("BF_farben__COLOR_FADER__Status_FUNCTION_UNAVAILABLE", resourceCulture);
            }
        }

        public static string BF_farben__COLOR_GRADIENT__DefaultName {
            get {
                return ResourceManager.GetString("BF_farben__COLOR_GRADIENT__DefaultName", resourceCulture);
            }
        }

        public static string BF_farben__COLOR_GRADIENT__Desc {
            get {
                return ResourceManager.GetString("BF_farben__COLOR_GRADIENT__Desc", resourceCulture);
            }
        }

        public static string BF_farben__COLOR_GRADIENT__din__ENABLE_Desc {
            get {
                return ResourceManager.GetString("BF_farben__COLOR_GRADIENT__din__ENABLE_Desc", resourceCulture);
            }
        }

        public static string BF_farben__COLOR_GRADIENT__dout__BELOW_MIN_Desc {
            get {
                return ResourceManager.GetString("BF_farben__COLOR_GRADIENT__dout__BELOW_MIN_Desc", resourceCulture);
            }
        }

        public static string BF_farben__COLOR_GRADIENT__dout__OVER_MAX_Desc {
            get {
                return ResourceManager.GetString("BF_farben__COLOR_GRADIENT__dout__OVER_MAX_Desc", resourceCulture);
            }
        }

        public static string BF_farben__COLOR_GRADIENT__Name {
            get {
                return ResourceManager.GetString("BF_farben__COLOR_GRADIENT__Name", resourceCulture);
            }
        }

        public static string BF_farben__COLOR_GRADIENT__nin__BRIGHTNESS__Desc {
            get {
                return ResourceManager.GetString("BF_farben__COLOR_GRADIENT__nin__BRIGHTNESS__Desc", resourceCulture);
            }
        }

        public static string BF_farben__COLOR_GRADIENT__nin__MAX_LIMIT__Desc {
            get {
                return ResourceManager.GetString("BF_farben__COLOR_GRADIENT__nin__MAX_LIMIT__Desc", resourceCulture);
            }
        }

        public static string BF_farben__COLOR_GRADIENT__nin__MIN_LIMIT__Desc {
            get {
                return ResourceManager.GetString("BF_farben__COLOR_GRADIENT__nin__MIN_LIMIT__Desc", resourceCulture);
            }
        }

        public static string BF_farben__COLOR_GRADIENT__nin__VALUE__Desc {
            get {
                return ResourceManager.GetString("BF_farben__COLOR_GRADIENT__nin__VALUE__Desc", resourceCulture);
            }
        }

        public static string BF_farben__COLOR_GRADIENT__nout__COLOR__Desc {
            get {
                return ResourceManager.GetString("BF_farben__COLOR_GRADIENT__nout__COLOR__Desc", resourceCulture);
            }
        }

        public static string BF_farben__COLOR_GRADIENT__nout__PERCENT__Desc {
            get {
                return ResourceManager.GetString("BF_farben__COLOR_GRADIENT__nout__PERCENT__Desc", resourceCulture);
            }
        }

        public static string BF_farben__COLOR_GRADIENT__param__ADJ_BRIGHTNESS__Desc {
            get {
                return ResourceManager.GetString("BF_farben__COLOR_GRADIENT__param__ADJ_BRIGHTNESS__Desc", resourceCulture);
            }
        }

        public static string BF_farben__COLOR_GRADIENT__param__FARBSCHEMA__Desc {
            get {
                return ResourceManager.GetString("BF_farben__COLOR_GRADIENT__param__FARBSCHEMA__Desc", resourceCulture);
            }
        }

        public static string BF_farben__COLOR_GRADIENT__param__FARBSCHEMA__option__BLUE_GREEN_RED__Desc {
            get {
                return ResourceManager.GetString("BF_farben__COLOR_GRADIENT__param__FARBSCHEMA__option__BLUE_GREEN_RED__Desc", resourceCulture);
            }
        }

        public static string BF_farben__COLOR_GRADIENT__param__FARBSCHEMA__option__BLUE_RED__Desc {
            get {
                return ResourceManager.GetString("BF_farben__COLOR_GRADIENT__param__FARBSCHEMA__option__BLUE_RED__Desc", resourceCulture);
            }
        }

        public static string BF_farben__COLOR_GRADIENT__param__FARBSCHEMA__option__COLOR__Desc {
            get {
                return ResourceManager.GetString("BF_farben__COLOR_GRADIENT__param__FARBSCHEMA__option__COLOR__Desc", resourceCulture);
            }
        }

        public static string BF_farben__COLOR_GRADIENT__param__FARBSCHEMA__option__GREEN_RED__Desc {
            get {
                return ResourceManager.GetString("BF_farben__COLOR_GRADIENT__param__FARBSCHEMA__option__GREEN_RED__Desc", resourceCulture);
            }
        }

        public static string BF_farben__COLOR_GRADIENT__param__FARBSCHEMA__option__GREEN_YELLOW_RED__Desc {
            get {
                return ResourceManager.GetString("BF_farben__COLOR_GRADIENT__param__FARBSCHEMA__option__GREEN_YELLOW_RED__Desc", resourceCulture);
            }
        }

        public static string BF_farben__COLOR_GRADIENT__param__FARBSCHEMA__option__RED_BLUE__Desc {
            get {
                return ResourceManager.GetString("BF_farben__COLOR_GRADIENT__param__FARBSCHEMA__option__RED_BLUE__Desc", resourceCulture);
            }
        }

        public static string BF_farben__COLOR_GRADIENT__param__FARBSCHEMA__option__RED_GREEN__Desc {
            get {
                return ResourceManager.GetString("BF_farben__COLOR_GRADIENT__param__FARBSCHEMA__option__RED_GREEN__Desc", resourceCulture);
            }
        }

        public static string BF_farben__COLOR_GRADIENT__param__FARBSCHEMA__option__YELLOW_GREEN_BLUE_RED__Desc {
            get {
                return ResourceManager.GetString("BF_farben__COLOR_GRADIENT__param__FARBSCHEMA__option__YELLOW_GREEN_BLUE_RED__Desc", resourceCulture);
            }
        }

        public static string BF_farben__COLOR_GRADIENT__Status_FUNCTION_UNAVAILABLE {
            get {
                return ResourceManager.GetString("BF_farben__COLOR_GRADIENT__Status_FUNCTION_UNAVAILABLE", resourceCulture);
            }
        }

        public static string BF_farben__RGB_CONVERTER__DefaultName {
            get {
                return ResourceManager.GetString("BF_farben__RGB_CONVERTER__DefaultName", resourceCulture);
            }
        }

        public static string BF_farben__RGB_CONVERTER__Desc {
            get {
                return ResourceManager.GetString("BF_farben__RGB_CONVERTER__Desc", resourceCulture);
            }
        }

        public static string BF_farben__RGB_CONVERTER__Name {
            get {
                return ResourceManager.GetString("BF_farben__RGB_CONVERTER__Name", resourceCulture);
            }
        }

        public static string BF_farben__RGB_CONVERTER__nin__X_COLOR__Desc {
            get {
                return ResourceManager.GetString("BF_farben__RGB_CONVERTER__nin__X_COLOR__Desc", resourceCulture);
            }
        }

        public static string BF_farben__RGB_CONVERTER__nout__Y_COLOR__Desc {
            get {
                return ResourceManager.GetString("BF_farben__RGB_CONVERTER__nout__Y_COLOR__Desc", resourceCulture);
            }
        }

        public static string BF_farben__RGB_CONVERTER__setting__RGBSWAP__Desc {
            get {
                return ResourceManager.GetString("BF_farben__RGB_CONVERTER__setting__RGBSWAP__Desc", resourceCulture);
            }
        }

        public static string BF_farben__RGB_CONVERTER__Status_FUNCTION_UNAVAILABLE {
            get {
                return ResourceManager.GetString("BF_farben__RGB_CONVERTER__Status_FUNCTION_UNAVAILABLE", resourceCulture);
            }
        }

        public static string BF_farben__RGBW_FARBE__DefaultName {
            get {
                return ResourceManager.GetString("BF_farben__RGBW_FARBE__DefaultName", resourceCulture);
            }
        }

        public static string BF_farben__RGBW_FARBE__Desc {
            get {
                return ResourceManager.GetString("BF_farben__RGBW_FARBE__Desc", resourceCulture);
            }
        }

        public static string BF_farben__RGBW_FARBE__din__ENABLE_Desc {
            get {
                return ResourceManager.GetString("BF_farben__RGBW_FARBE__din__ENABLE_Desc", resourceCulture);
            }
        }

        public static string BF_farben__RGBW_FARBE__Name {
            get {
                return ResourceManager.GetString("BF_farben__RGBW_FARBE__Name", resourceCulture);
            }
        }

        public static string BF_farben__RGBW_FARBE__nin__RGB_COLOR__Desc {
            get {
                return ResourceManager.GetString("BF_farben__RGBW_FARBE__nin__RGB_COLOR__Desc", resourceCulture);
            }
        }

        public static string BF_farben__RGBW_FARBE__nin__W__Desc {
            get {
                return ResourceManager.GetString("BF_farben__RGBW_FARBE__nin__W__Desc", resourceCulture);
            }
        }

        public static string BF_farben__RGBW_FARBE__nout__RGBW_COLOR__Desc {
            get {
                return ResourceManager.GetString("BF_farben__RGBW_FARBE__nout__RGBW_COLOR__Desc", resourceCulture);
            }
        }

        public static string BF_farben__RGBW_FARBE__Status_FUNCTION_UNAVAILABLE {
            get {
                return ResourceManager.GetString("BF_farben__RGBW_FARBE__Status_FUNCTION_UNAVAILABLE", resourceCulture);
            }
        }

        public static string BF_farben__ZUFALLSFARBE__DefaultName {
            get {
                return ResourceManager.GetString("BF_farben__ZUFALLSFARBE__DefaultName", resourceCulture);
            }
        }

        public static string BF_farben__ZUFALLSFARBE__Desc {
            get {
                return ResourceManager.GetString("BF_farben__ZUFALLSFARBE__Desc", resourceCulture);
            }
        }

        public static string BF_farben__ZUFALLSFARBE__din__AUTO_BRIGHTNESS_Desc {
            get {
                return ResourceManager.GetString("BF_farben__ZUFALLSFARBE__din__AUTO_BRIGHTNESS_Desc", resourceCulture);
            }
        }

        public static string BF_farben__ZUFALLSFARBE__din__AUTO_Desc {
            get {
                return ResourceManager.GetString("BF_farben__ZUFALLSFARBE__din__AUTO_Desc", resourceCulture);
            }
        }

        public static string BF_farben__ZUFALLSFARBE__din__ENABLE_Desc {
            get {
                return ResourceManager.GetString("BF_farben__ZUFALLSFARBE__din__ENABLE_Desc", resourceCulture);
            }
        }

        public static string BF_farben__ZUFALLSFARBE__din__GENERATE_Desc {
            get {
                return ResourceManager.GetString("BF_farben__ZUFALLSFARBE__din__GENERATE_Desc", resourceCulture);
            }
        }

        public static string BF_farben__ZUFALLSFARBE__Name {
            get {
                return ResourceManager.GetString("BF_farben__ZUFALLSFARBE__Name", resourceCulture);
            }
        }

        public static string BF_farben__ZUFALLSFARBE__nin__BRIGHTNESS__Desc {
            get {
                return ResourceManager.GetString("BF_farben__ZUFALLSFARBE__nin__BRIGHTNESS__Desc", resourceCulture);
            }
        }

        public static string BF_farben__ZUFALLSFARBE__nin__INTERVAL_MS__Desc {
            get {
                return ResourceManager.GetString("BF_farben__ZUFALLSFARBE__nin__INTERVAL_MS__Desc", resourceCulture);
            }
        }

        public static string BF_farben__ZUFALLSFARBE__nout__BRIGHTNESS__Desc {
            get {
                return ResourceManager.GetString("BF_farben__ZUFALLSFARBE__nout__BRIGHTNESS__Desc", resourceCulture);
            }
        }

        public static string BF_farben__ZUFALLSFARBE__nout__COLOR__Desc {
            get {
                return ResourceManager.GetString("BF_farben__ZUFALLSFARBE__nout__COLOR__Desc", resourceCulture);
            }
        }

        public static string BF_farben__ZUFALLSFARBE__Status_FUNCTION_UNAVAILABLE {
            get {
                return ResourceManager.GetString("BF_farben__ZUFALLSFARBE__Status_FUNCTION_UNAVAILABLE", resourceCulture);
            }
        }

        public static string BF_fliesskommazahl_arithmetik__ABSOLUTWERT__DefaultName {
            get {
                return ResourceManager.GetString("BF_fliesskommazahl_arithmetik__ABSOLUTWERT__DefaultName", resourceCulture);
            }
        }

        public static string BF_fliesskommazahl_arithmetik__ABSOLUTWERT__Desc {
            get {
                return ResourceManager.GetString("BF_fliesskommazahl_arithmetik__ABSOLUTWERT__Desc", resourceCulture);
            }
        }

        public static string BF_fliesskommazahl_arithmetik__ABSOLUTWERT__Name {
            get {
                return ResourceManager.GetString("BF_fliesskommazahl_arithmetik__ABSOLUTWERT__Name", resourceCulture);
            }
        }

        public static string BF_fliesskommazahl_arithmetik__ABSOLUTWERT__nin__X__Desc {
            get {
                return ResourceManager.GetString("BF_fliesskommazahl_arithmetik__ABSOLUTWERT__nin__X__Desc", resourceCulture);
            }
        }

        public static string BF_fliesskommazahl_arithmetik__ABSOLUTWERT__nout__Y__Desc {
            get {
                return ResourceManager.GetString("BF_fliesskommazahl_arithmetik__ABSOLUTWERT__nout__Y__Desc", resourceCulture);
            }
        }

        public static string BF_fliesskommazahl_arithmetik__ABSOLUTWERT__Status_FUNCTION_UNAVAILABLE {
            get {
                return ResourceManager.GetString("BF_fliesskommazahl_arithmetik__ABSOLUTWERT__Status_FUNCTION_UNAVAILABLE", resourceCulture);
            }
        }

        public static string BF_fliesskommazahl_arithmetik__ADDITION__DefaultName {
            get {
                return ResourceManager.GetString("BF_fliesskommazahl_arithmetik__ADDITION__DefaultName", resourceCulture);
            }
        }

        public static string BF_fliesskommazahl_arithmetik__ADDITION__Desc {
            get {
                return ResourceManager.GetString("BF_fliesskommazahl_arithmetik__ADDITION__Desc", resourceCulture);
            }
        }

        public static string BF_fliesskommazahl_arithmetik__ADDITION__Name {
            get {
                return ResourceManager.GetString("BF_fliesskommazahl_arithmetik__ADDITION__Name", resourceCulture);
            }
        }

        public static string BF_fliesskommazahl_arithmetik__ADDITION__nin__X1__Desc {
            get {
                return ResourceManager.GetString("BF_fliesskommazahl_arithmetik__ADDITION__nin__X1__Desc", resourceCulture);
            }
        }

        public static string BF_fliesskommazahl_arithmetik__ADDITION__nin__X2__Desc {
            get {
                return ResourceManager.GetString("BF_fliesskommazahl_arithmetik__ADDITION__nin__X2__Desc", resourceCulture);
            }
        }

        public static string BF_fliesskommazahl_arithmetik__ADDITION__nout__Y__Desc {
            get {
                return ResourceManager.GetString("BF_fliesskommazahl_arithmetik__ADDITION__nout__Y__Desc", resourceCulture);
            }
        }

        public static string BF_fliesskommazahl_arithmetik__ADDITION__Status_FUNCTION_UNAVAILABLE {
            get {
                return ResourceManager.GetString("BF_fliesskommazahl_arithmetik__ADDITION__Status_FUNCTION_UNAVAILABLE", resourceCulture);
            }
        }

        public static string BF_fliesskommazahl_arithmetik__AUFSUMMIEREN__DefaultName {
            get {
                return ResourceManager.GetString("BF_fliesskommazahl_arithmetik__AUFSUMMIEREN__DefaultName", resourceCulture);
            }
        }

        public static string BF_fliesskommazahl_arithmetik__AUFSUMMIEREN__Desc {
            get {
                return ResourceManager.GetString("BF_fliesskommazahl_arithmetik__AUFSUMMIEREN__Desc", resourceCulture);
            }
        }

        public static string BF_fliesskommazahl_arithmetik__AUFSUMMIEREN__din__ADD_Desc {
            get {
                return ResourceManager.GetString("BF_fliesskommazahl_arithmetik__AUFSUMMIEREN__din__ADD_Desc", resourceCulture);
            }
        }
    }
}
