namespace valleLia.Resources {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    public partial class API_Strings {
        
        public static string BF_analogwertverarbeitung__SENSOR_BASELINE__DefaultName {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__SENSOR_BASELINE__DefaultName", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__SENSOR_BASELINE__Desc {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__SENSOR_BASELINE__Desc", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__SENSOR_BASELINE__Name {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__SENSOR_BASELINE__Name", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__SENSOR_BASELINE__din__ENABLE_Desc {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__SENSOR_BASELINE__din__ENABLE_Desc", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__SENSOR_BASELINE__din__RESET_Desc {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__SENSOR_BASELINE__din__RESET_Desc", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__SENSOR_BASELINE__dout__MEAN_LONG_VALID_Desc {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__SENSOR_BASELINE__dout__MEAN_LONG_VALID_Desc", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__SENSOR_BASELINE__dout__MEAN_VALID_Desc {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__SENSOR_BASELINE__dout__MEAN_VALID_Desc", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__SENSOR_BASELINE__nin__ALPHA_D__Desc {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__SENSOR_BASELINE__nin__ALPHA_D__Desc", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__SENSOR_BASELINE__nin__ALPHA_H__Desc {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__SENSOR_BASELINE__nin__ALPHA_H__Desc", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__SENSOR_BASELINE__nin__ALPHA_M__Desc {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__SENSOR_BASELINE__nin__ALPHA_M__Desc", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__SENSOR_BASELINE__nin__PARAM1__Desc {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__SENSOR_BASELINE__nin__PARAM1__Desc", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__SENSOR_BASELINE__nin__PARAM2__Desc {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__SENSOR_BASELINE__nin__PARAM2__Desc", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__SENSOR_BASELINE__nin__PARAM_3__Desc {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__SENSOR_BASELINE__nin__PARAM_3__Desc", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__SENSOR_BASELINE__nin__PARAM_4__Desc {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__SENSOR_BASELINE__nin__PARAM_4__Desc", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__SENSOR_BASELINE__nin__TIME__Desc {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__SENSOR_BASELINE__nin__TIME__Desc", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__SENSOR_BASELINE__nin__X__Desc {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__SENSOR_BASELINE__nin__X__Desc", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__SENSOR_BASELINE__nout__BASELINED__Desc {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__SENSOR_BASELINE__nout__BASELINED__Desc", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__SENSOR_BASELINE__nout__BASELINEH__Desc {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__SENSOR_BASELINE__nout__BASELINEH__Desc", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__SENSOR_BASELINE__nout__BASELINEM__Desc {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__SENSOR_BASELINE__nout__BASELINEM__Desc", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__SENSOR_BASELINE__nout__MAXBASELINE__Desc {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__SENSOR_BASELINE__nout__MAXBASELINE__Desc", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__SENSOR_BASELINE__nout__X_MEAN_LONG__Desc {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__SENSOR_BASELINE__nout__X_MEAN_LONG__Desc", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__SENSOR_BASELINE__nout__X_MEAN__Desc {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__SENSOR_BASELINE__nout__X_MEAN__Desc", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__TC_CONVERT__DefaultName {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__TC_CONVERT__DefaultName", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__TC_CONVERT__Desc {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__TC_CONVERT__Desc", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__TC_CONVERT__Name {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__TC_CONVERT__Name", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__TC_CONVERT__Status_DRIVER_INIT_FAILED {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__TC_CONVERT__Status_DRIVER_INIT_FAILED", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__TC_CONVERT__Status_FUNCTION_UNAVAILABLE {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__TC_CONVERT__Status_FUNCTION_UNAVAILABLE", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__TC_CONVERT__din__ENABLE_Desc {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__TC_CONVERT__din__ENABLE_Desc", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__TC_CONVERT__dout__ERROR_Desc {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__TC_CONVERT__dout__ERROR_Desc", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__TC_CONVERT__nin__COLD_JUNCTION_TEMP__Desc {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__TC_CONVERT__nin__COLD_JUNCTION_TEMP__Desc", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__TC_CONVERT__nin__TC_VOLTAGE_MV__Desc {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__TC_CONVERT__nin__TC_VOLTAGE_MV__Desc", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__TC_CONVERT__nout__COLD_JUNCTION_TEMP__Desc {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__TC_CONVERT__nout__COLD_JUNCTION_TEMP__Desc", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__TC_CONVERT__nout__TEMPERATURE__Desc {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__TC_CONVERT__nout__TEMPERATURE__Desc", resourceCulture);
            }
        }
    }
}
