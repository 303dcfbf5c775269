namespace valleLia.Resources {
    public partial class API_Strings {
        
        public static string BF_ganzzahl_arithmetik__KOMPLEMENT___nin__X__Desc {
            get {
                return ResourceManager.GetString("BF_ganzzahl_arithmetik__KOMPLEMENT___nin__X__Desc", resourceCulture);
            }
        }
        
        public static string BF_ganzzahl_arithmetik__KOMPLEMENT___nout__Y__Desc {
            get {
                return ResourceManager.GetString("BF_ganzzahl_arithmetik__KOMPLEMENT___nout__Y__Desc", resourceCulture);
            }
        }
        
        public static string BF_ganzzahl_arithmetik__KOMPLEMENT___Status_FUNCTION_UNAVAILABLE {
            get {
                return ResourceManager.GetString("BF_ganzzahl_arithmetik__KOMPLEMENT___Status_FUNCTION_UNAVAILABLE", resourceCulture);
            }
        }
        
        public static string BF_ganzzahl_arithmetik__MESSUNG__DefaultName {
            get {
                return ResourceManager.GetString("BF_ganzzahl_arithmetik__MESSUNG__DefaultName", resourceCulture);
            }
        }
        
        public static string BF_ganzzahl_arithmetik__MESSUNG__Desc {
            get {
                return ResourceManager.GetString("BF_ganzzahl_arithmetik__MESSUNG__Desc", resourceCulture);
            }
        }
        
        public static string BF_ganzzahl_arithmetik__MESSUNG__din__SET_Desc {
            get {
                return ResourceManager.GetString("BF_ganzzahl_arithmetik__MESSUNG__din__SET_Desc", resourceCulture);
            }
        }
        
        public static string BF_ganzzahl_arithmetik__MESSUNG__Name {
            get {
                return ResourceManager.GetString("BF_ganzzahl_arithmetik__MESSUNG__Name", resourceCulture);
            }
        }
        
        public static string BF_ganzzahl_arithmetik__MESSUNG__nin__X__Desc {
            get {
                return ResourceManager.GetString("BF_ganzzahl_arithmetik__MESSUNG__nin__X__Desc", resourceCulture);
            }
        }
        
        public static string BF_ganzzahl_arithmetik__MESSUNG__nout__Y__Desc {
            get {
                return ResourceManager.GetString("BF_ganzzahl_arithmetik__MESSUNG__nout__Y__Desc", resourceCulture);
            }
        }
        
        public static string BF_ganzzahl_arithmetik__MESSUNG__Status_FUNCTION_UNAVAILABLE {
            get {
                return ResourceManager.GetString("BF_ganzzahl_arithmetik__MESSUNG__Status_FUNCTION_UNAVAILABLE", resourceCulture);
            }
        }
        
        public static string BF_ganzzahl_arithmetik__MIN_MAX__DefaultName {
            get {
                return ResourceManager.GetString("BF_ganzzahl_arithmetik__MIN_MAX__DefaultName", resourceCulture);
            }
        }
        
        public static string BF_ganzzahl_arithmetik__MIN_MAX__Desc {
            get {
                return ResourceManager.GetString("BF_ganzzahl_arithmetik__MIN_MAX__Desc", resourceCulture);
            }
        }
        
        public static string BF_ganzzahl_arithmetik__MIN_MAX__din__RESET_Desc {
            get {
                return ResourceManager.GetString("BF_ganzzahl_arithmetik__MIN_MAX__din__RESET_Desc", resourceCulture);
            }
        }
        
        public static string BF_ganzzahl_arithmetik__MIN_MAX__dout__MAX_SET_Desc {
            get {
                return ResourceManager.GetString("BF_ganzzahl_arithmetik__MIN_MAX__dout__MAX_SET_Desc", resourceCulture);
            }
        }
        
        public static string BF_ganzzahl_arithmetik__MIN_MAX__dout__MIN_SET_Desc {
            get {
                return ResourceManager.GetString("BF_ganzzahl_arithmetik__MIN_MAX__dout__MIN_SET_Desc", resourceCulture);
            }
        }
        
        public static string BF_ganzzahl_arithmetik__MIN_MAX__Name {
            get {
                return ResourceManager.GetString("BF_ganzzahl_arithmetik__MIN_MAX__Name", resourceCulture);
            }
        }
        
        public static string BF_ganzzahl_arithmetik__MIN_MAX__nin__X1__Desc {
            get {
                return ResourceManager.GetString("BF_ganzzahl_arithmetik__MIN_MAX__nin__X1__Desc", resourceCulture);
            }
        }
        
        public static string BF_ganzzahl_arithmetik__MIN_MAX__nout__DELTA__Desc {
            get {
                return ResourceManager.GetString("BF_ganzzahl_arithmetik__MIN_MAX__nout__DELTA__Desc", resourceCulture);
            }
        }
        
        public static string BF_ganzzahl_arithmetik__MIN_MAX__nout__MAX__Desc {
            get {
                return ResourceManager.GetString("BF_ganzzahl_arithmetik__MIN_MAX__nout__MAX__Desc", resourceCulture);
            }
        }
        
        public static string BF_ganzzahl_arithmetik__MIN_MAX__nout__MEAN__Desc {
            get {
                return ResourceManager.GetString("BF_ganzzahl_arithmetik__MIN_MAX__nout__MEAN__Desc", resourceCulture);
            }
        }
        
        public static string BF_ganzzahl_arithmetik__MIN_MAX__nout__MIN__Desc {
            get {
                return ResourceManager.GetString("BF_ganzzahl_arithmetik__MIN_MAX__nout__MIN__Desc", resourceCulture);
            }
        }
        
        public static string BF_ganzzahl_arithmetik__MIN_MAX__Status_FUNCTION_UNAVAILABLE {
            get {
                return ResourceManager.GetString("BF_ganzzahl_arithmetik__MIN_MAX__Status_FUNCTION_UNAVAILABLE", resourceCulture);
            }
        }
        
        public static string BF_ganzzahl_arithmetik__MODULO__DefaultName {
            get {
                return ResourceManager.GetString("BF_ganzzahl_arithmetik__MODULO__DefaultName", resourceCulture);
            }
        }
        
        public static string BF_ganzzahl_arithmetik__MODULO__Desc {
            get {
                return ResourceManager.GetString("BF_ganzzahl_arithmetik__MODULO__Desc", resourceCulture);
            }
        }
        
        public static string BF_ganzzahl_arithmetik__MODULO__Name {
            get {
                return ResourceManager.GetString("BF_ganzzahl_arithmetik__MODULO__Name", resourceCulture);
            }
        }
        
        public static string BF_ganzzahl_arithmetik__MODULO__nin__X1__Desc {
            get {
                return ResourceManager.GetString("BF_ganzzahl_arithmetik__MODULO__nin__X1__Desc", resourceCulture);
            }
        }
        
        public static string BF_ganzzahl_arithmetik__MODULO__nin__X2__Desc {
            get {
                return ResourceManager.GetString("BF_ganzzahl_arithmetik__MODULO__nin__X2__Desc", resourceCulture);
            }
        }
        
        public static string BF_ganzzahl_arithmetik__MODULO__nout__Y__Desc {
            get {
                return ResourceManager.GetString("BF_ganzzahl_arithmetik__MODULO__nout__Y__Desc", resourceCulture);
            }
        }
        
        public static string BF_ganzzahl_arithmetik__MODULO__Status_FUNCTION_UNAVAILABLE {
            get {
                return ResourceManager.GetString("BF_ganzzahl_arithmetik__MODULO__Status_FUNCTION_UNAVAILABLE", resourceCulture);
            }
        }
        
        public static string BF_ganzzahl_arithmetik__MULTIPLIKATION__DefaultName {
            get {
                return ResourceManager.GetString("BF_ganzzahl_arithmetik__MULTIPLIKATION__DefaultName", resourceCulture);
            }
        }
        
        public static string BF_ganzzahl_arithmetik__MULTIPLIKATION__Desc {
            get {
                return ResourceManager.GetString("BF_ganzzahl_arithmetik__MULTIPLIKATION__Desc", resourceCulture);
            }
        }
        
        public static string BF_ganzzahl_arithmetik__MULTIPLIKATION__Name {
            get {
                return ResourceManager.GetString("BF_ganzzahl_arithmetik__MULTIPLIKATION__Name", resourceCulture);
            }
        }
        
        public static string BF_ganzzahl_arithmetik__MULTIPLIKATION__nin__X1__Desc {
            get {
                return ResourceManager.GetString("BF_ganzzahl_arithmetik__MULTIPLIKATION__nin__X1__Desc", resourceCulture);
            }
        }
        
        public static string BF_ganzzahl_arithmetik__MULTIPLIKATION__nin__X2__Desc {
            get {
                return ResourceManager.GetString("BF_ganzzahl_arithmetik__MULTIPLIKATION__nin__X2__Desc", resourceCulture);
            }
        }
        
        public static string BF_ganzzahl_arithmetik__MULTIPLIKATION__nout__Y__Desc {
            get {
                return ResourceManager.GetString("BF_ganzzahl_arithmetik__MULTIPLIKATION__nout__Y__Desc", resourceCulture);
            }
        }
        
        public static string BF_ganzzahl_arithmetik__MULTIPLIKATION__Status_FUNCTION_UNAVAILABLE {
            get {
                return ResourceManager.GetString("BF_ganzzahl_arithmetik__MULTIPLIKATION__Status_FUNCTION_UNAVAILABLE", resourceCulture);
            }
        }
        
        public static string BF_ganzzahl_arithmetik__QUANTISIERUNG__DefaultName {
            get {
                return ResourceManager.GetString("BF_ganzzahl_arithmetik__QUANTISIERUNG__DefaultName", resourceCulture);
            }
        }
        
        public static string BF_ganzzahl_arithmetik__QUANTISIERUNG__Desc {
            get {
                return ResourceManager.GetString("BF_ganzzahl_arithmetik__QUANTISIERUNG__Desc", resourceCulture);
            }
        }
        
        public static string BF_ganzzahl_arithmetik__QUANTISIERUNG__dout__INTERVALLCHANGE_Desc {
            get {
                return ResourceManager.GetString("BF_ganzzahl_arithmetik__QUANTISIERUNG__dout__INTERVALLCHANGE_Desc", resourceCulture);
            }
        }
        
        public static string BF_ganzzahl_arithmetik__QUANTISIERUNG__Name {
            get {
                return ResourceManager.GetString("BF_ganzzahl_arithmetik__QUANTISIERUNG__Name", resourceCulture);
            }
        }
        
        public static string BF_ganzzahl_arithmetik__QUANTISIERUNG__nin__INTERVALL__Desc {
            get {
                return ResourceManager.GetString("BF_ganzzahl_arithmetik__QUANTISIERUNG__nin__INTERVALL__Desc", resourceCulture);
            }
        }
        
        public static string BF_ganzzahl_arithmetik__QUANTISIERUNG__nin__X1__Desc {
            get {
                return ResourceManager.GetString("BF_ganzzahl_arithmetik__QUANTISIERUNG__nin__X1__Desc", resourceCulture);
            }
        }
        
        public static string BF_ganzzahl_arithmetik__QUANTISIERUNG__nout__INTERVALLNR__Desc {
            get {
                return ResourceManager.GetString("BF_ganzzahl_arithmetik__QUANTISIERUNG__nout__INTERVALLNR__Desc", resourceCulture);
            }
        }
        
        public static string BF_ganzzahl_arithmetik__QUANTISIERUNG__nout__Y__Desc {
            get {
                return ResourceManager.GetString("BF_ganzzahl_arithmetik__QUANTISIERUNG__nout__Y__Desc", resourceCulture);
            }
        }
        
        public static string BF_ganzzahl_arithmetik__QUANTISIERUNG__Status_FUNCTION_UNAVAILABLE {
            get {
                return ResourceManager.GetString("BF_ganzzahl_arithmetik__QUANTISIERUNG__Status_FUNCTION_UNAVAILABLE", resourceCulture);
            }
        }
        
        public static string BF_ganzzahl_arithmetik__SUBTRAKTION__DefaultName {
            get {
                return ResourceManager.GetString("BF_ganzzahl_arithmetik__SUBTRAKTION__DefaultName", resourceCulture);
            }
        }
        
        public static string BF_ganzzahl_arithmetik__SUBTRAKTION__Desc {
            get {
                return ResourceManager.GetString("BF_ganzzahl_arithmetik__SUBTRAKTION__Desc", resourceCulture);
            }
        }
        
        public static string BF_ganzzahl_arithmetik__SUBTRAKTION__Name {
            get {
                return ResourceManager.GetString("BF_ganzzahl_arithmetik__SUBTRAKTION__Name", resourceCulture);
            }
        }
        
        public static string BF_ganzzahl_arithmetik__SUBTRAKTION__nin__X1__Desc {
            get {
                return ResourceManager.GetString("BF_ganzzahl_arithmetik__SUBTRAKTION__nin__X1__Desc", resourceCulture);
            }
        }
        
        public static string BF_ganzzahl_arithmetik__SUBTRAKTION__nin__X2__Desc {
            get {
                return ResourceManager.GetString("BF_ganzzahl_arithmetik__SUBTRAKTION__nin__X2__Desc", resourceCulture);
            }
        }
        
        public static string BF_ganzzahl_arithmetik__SUBTRAKTION__nout__Y__Desc {
            get {
                return ResourceManager.GetString("BF_ganzzahl_arithmetik__SUBTRAKTION__nout__Y__Desc", resourceCulture);
            }
        }
        
        public static string BF_ganzzahl_arithmetik__SUBTRAKTION__Status_FUNCTION_UNAVAILABLE {
            get {
                return ResourceManager.GetString("BF_ganzzahl_arithmetik__SUBTRAKTION__Status_FUNCTION_UNAVAILABLE", resourceCulture);
            }
        }
        
        public static string BF_ganzzahl_arithmetik__VERGLEICH__DefaultName {
            get {
                return ResourceManager.GetString("BF_ganzzahl_arithmetik__VERGLEICH__DefaultName", resourceCulture);
            }
        }
        
        public static string BF_ganzzahl_arithmetik__VERGLEICH__Desc {
            get {
                return ResourceManager.GetString("BF_ganzzahl_arithmetik__VERGLEICH__Desc", resourceCulture);
            }
        }
        
        public static string BF_ganzzahl_arithmetik__VERGLEICH__dout__EQUAL_Desc {
            get {
                return ResourceManager.GetString("BF_ganzzahl_arithmetik__VERGLEICH__dout__EQUAL_Desc", resourceCulture);
            }
        }
        
        public static string BF_ganzzahl_arithmetik__VERGLEICH__dout__GREATER_OR_EQUAL_Desc {
            get {
                return ResourceManager.GetString("BF_ganzzahl_arithmetik__VERGLEICH__dout__GREATER_OR_EQUAL_Desc", resourceCulture);
            }
        }
        
        public static string BF_ganzzahl_arithmetik__VERGLEICH__dout__GREATER_THAN_Desc {
            get {
                return ResourceManager.GetString("BF_ganzzahl_arithmetik__VERGLEICH__dout__GREATER_THAN_Desc", resourceCulture);
            }
        }
        
        public static string BF_ganzzahl_arithmetik__VERGLEICH__dout__LESS_OR_EQUAL_Desc {
            get {
                return ResourceManager.GetString("BF_ganzzahl_arithmetik__VERGLEICH__dout__LESS_OR_EQUAL_Desc", resourceCulture);
            }
        }
        
        public static string BF_ganzzahl_arithmetik__VERGLEICH__dout__LESS_THAN_Desc {
            get {
                return ResourceManager.GetString("BF_ganzzahl_arithmetik__VERGLEICH__dout__LESS_THAN_Desc", resourceCulture);
            }
        }
        
        public static string BF_ganzzahl_arithmetik__VERGLEICH__Name {
            get {
                return ResourceManager.GetString("BF_ganzzahl_arithmetik__VERGLEICH__Name", resourceCulture);
            }
        }
        
        public static string BF_ganzzahl_arithmetik__VERGLEICH__nin__X1__Desc {
            get {
                return ResourceManager.GetString("BF_ganzzahl_arithmetik__VERGLEICH__nin__X1__Desc", resourceCulture);
            }
        }
        
        public static string BF_ganzzahl_arithmetik__VERGLEICH__nin__X2__Desc {
            get {
                return ResourceManager.GetString("BF_ganzzahl_arithmetik__VERGLEICH__nin__X2__Desc", resourceCulture);
            }
        }
        
        public static string BF_ganzzahl_arithmetik__VERGLEICH__nout__DELTA__Desc {
            get {
                return ResourceManager.GetString("BF_ganzzahl_arithmetik__VERGLEICH__nout__DELTA__Desc", resourceCulture);
            }
        }
        
        public static string BF_ganzzahl_arithmetik__VERGLEICH__Status_FUNCTION_UNAVAILABLE {
            get {
                return ResourceManager.GetString("BF_ganzzahl_arithmetik__VERGLEICH__Status_FUNCTION_UNAVAILABLE", resourceCulture);
            }
        }
        
        public static string BF_i2c_sensoren__ADS1115__DefaultName {
            get {
                return ResourceManager.GetString("BF_i2c_sensoren__ADS1115__DefaultName", resourceCulture);
            }
        }
        
        public static string BF_i2c_sensoren__ADS1115__Desc {
            get {
                return ResourceManager.GetString("BF_i2c_sensoren__ADS1115__Desc", resourceCulture);
            }
        }
        
        public static string BF_i2c_sensoren__ADS1115__din__CH0_ACTIV_Desc {
            get {
                return ResourceManager.GetString("BF_i2c_sensoren__ADS1115__din__CH0_ACTIV_Desc", resourceCulture);
            }
        }
        
        public static string BF_i2c_sensoren__ADS1115__din__CH0_CH1_DELTA_ACTIV_Desc {
            get {
                return ResourceManager.GetString("BF_i2c_sensoren__ADS1115__din__CH0_CH1_DELTA_ACTIV_Desc", resourceCulture);
            }
        }
        
        public static string BF_i2c_sensoren__ADS1115__din__CH0_CH3_DELTA_ACTIV_Desc {
            get {
                return ResourceManager.GetString("BF_i2c_sensoren__ADS1115__din__CH0_CH3_DELTA_ACTIV_Desc", resourceCulture);
            }
        }
        
        public static string BF_i2c_sensoren__ADS1115__din__CH1_ACTIV_Desc {
            get {
                return ResourceManager.GetString("BF_i2c_sensoren__ADS1115__din__CH1_ACTIV_Desc", resourceCulture);
            }
        }
        
        public static string BF_i2c_sensoren__ADS1115__din__CH1CH3_DELTA_ACTIV_Desc {
            get {
                return ResourceManager.GetString("BF_i2c_sensoren__ADS1115__din__CH1CH3_DELTA_ACTIV_Desc", resourceCulture);
            }
        }
        
        public static string BF_i2c_sensoren__ADS1115__din__CH2_ACTIV_Desc {
            get {
                return ResourceManager.GetString("BF_i2c_sensoren__ADS1115__din__CH2_ACTIV_Desc", resourceCulture);
            }
        }
        
        public static string BF_i2c_sensoren__ADS1115__din__CH2_CH3_DELTA_ACTIV_Desc {
            get {
                return ResourceManager.GetString("BF_i2c_sensoren__ADS1115__din__CH2_CH3_DELTA_ACTIV_Desc", resourceCulture);
            }
        }
        
        public static string BF_i2c_sensoren__ADS1115__din__CH3_ACTIV_Desc {
            get {
                return ResourceManager.GetString("BF_i2c_sensoren__ADS1115__din__CH3_ACTIV_Desc", resourceCulture);
            }
        }
        
        public static string BF_i2c_sensoren__ADS1115__Name {
            get {
                return ResourceManager.GetString("BF_i2c_sensoren__ADS1115__Name", resourceCulture);
            }
        }
        
        public static string BF_i2c_sensoren__ADS1115__nin__CH0_GAIN__Desc {
            get {
                return ResourceManager.GetString("BF_i2c_sensoren__ADS1115__nin__CH0_GAIN__Desc", resourceCulture);
            }
        }
        
        public static string BF_i2c_sensoren__ADS1115__nin__CH0_OFFSET__Desc {
            get {
                return ResourceManager.GetString("BF_i2c_sensoren__ADS1115__nin__CH0_OFFSET__Desc", resourceCulture);
            }
        }
        
        public static string BF_i2c_sensoren__ADS1115__nin__CH1_GAIN__Desc {
            get {
                return ResourceManager.GetString("BF_i2c_sensoren__ADS1115__nin__CH1_GAIN__Desc", resourceCulture);
            }
        }
        
        public static string BF_i2c_sensoren__ADS1115__nin__CH1_OFFSET__Desc {
            get {
                return ResourceManager.GetString("BF_i2c_sensoren__ADS1115__nin__CH1_OFFSET__Desc", resourceCulture);
            }
        }
        
        public static string BF_i2c_sensoren__ADS1115__nin__CH2_GAIN__Desc {
            get {
                return ResourceManager.GetString("BF_i2c_sensoren__ADS1115__nin__CH2_GAIN__Desc", resourceCulture);
            }
        }
        
        public static string BF_i2c_sensoren__ADS1115__nin__CH2_OFFSET__Desc {
            get {
                return ResourceManager.GetString("BF_i2c_sensoren__ADS1115__nin__CH2_OFFSET__Desc", resourceCulture);
            }
        }
        
        public static string BF_i2c_sensoren__ADS1115__nin__CH3_GAIN__Desc {
            get {
                return ResourceManager.GetString("BF_i2c_sensoren__ADS1115__nin__CH3_GAIN__Desc", resourceCulture);
            }
        }
        
        public static string BF_i2c_sensoren__ADS1115__nin__CH3_OFFSET__Desc {
            get {
                return ResourceManager.GetString("BF_i2c_sensoren__ADS1115__nin__CH3_OFFSET__Desc", resourceCulture);
            }
        }
        
        public static string BF_i2c_sensoren__ADS1115__nout__ADC_CH0__Desc {
            get {
                return ResourceManager.GetString("BF_i2c_sensoren__ADS1115__nout__ADC_CH0__Desc", resourceCulture);
            }
        }
        
        public static string BF_i2c_sensoren__ADS1115__nout__ADC_CH1__Desc {
            get {
                return ResourceManager.GetString("BF_i2c_sensoren__ADS1115__nout__ADC_CH1__Desc", resourceCulture);
            }
        }
        
        public static string BF_i2c_sensoren__ADS1115__nout__ADC_CH2__Desc {
            get {
                return ResourceManager.GetString("BF_i2c_sensoren__ADS1115__nout__ADC_CH2__Desc", resourceCulture);
            }
        }
        
        public static string BF_i2c_sensoren__ADS1115__nout__ADC_CH3__Desc {
            get {
                return ResourceManager.GetString("BF_i2c_sensoren__ADS1115__nout__ADC_CH3__Desc", resourceCulture);
            }
        }
        
        public static string BF_i2c_sensoren__ADS1115__nout__CH0_CH1_DELTA__Desc {
            get {
                return ResourceManager.GetString("BF_i2c_sensoren__ADS1115__nout__CH0_CH1_DELTA__Desc", resourceCulture);
            }
        }
        
        public static string BF_i2c_sensoren__ADS1115__nout__CH0_CH3_DELTA__Desc {
            get {
                return ResourceManager.GetString("BF_i2c_sensoren__ADS1115__nout__CH0_CH3_DELTA__Desc", resourceCulture);
            }
        }
        
        public static string BF_i2c_sensoren__ADS1115__nout__CH1_CH3_DELTA__Desc {
            get {
                return ResourceManager.GetString("BF_i2c_sensoren__ADS1115__nout__CH1_CH3_DELTA__Desc", resourceCulture);
            }
        }
        
        public static string BF_i2c_sensoren__ADS1115__nout__CH2_CH3_DELTA__Desc {
            get {
                return ResourceManager.GetString("BF_i2c_sensoren__ADS1115__nout__CH2_CH3_DELTA__Desc", resourceCulture);
            }
        }
        
        public static string BF_i2c_sensoren__ADS1115__nout__REF_VOLTAGE__Desc {
            get {
                return ResourceManager.GetString("BF_i2c_sensoren__ADS1115__nout__REF_VOLTAGE__Desc", resourceCulture);
            }
        }
        
        public static string BF_i2c_sensoren__ADS1115__param__COMP_MODE__Desc {
            get {
                return ResourceManager.GetString("BF_i2c_sensoren__ADS1115__param__COMP_MODE__Desc", resourceCulture);
            }
        }
        
        public static string BF_i2c_sensoren__ADS1115__param__COMP_QUE__Desc {
            get {
                return ResourceManager.GetString("BF_i2c_sensoren__ADS1115__param__COMP_QUE__Desc", resourceCulture);
            }
        }
        
        public static string BF_i2c_sensoren__ADS1115__param__DATARATE__Desc {
            get {
                return ResourceManager.GetString("BF_i2c_sensoren__ADS1115__param__DATARATE__Desc", resourceCulture);
            }
        }
        
        public static string BF_i2c_sensoren__ADS1115__param__DATARATE__option__S128__Desc {
            get {
                return ResourceManager.GetString("BF_i2c_sensoren__ADS1115__param__DATARATE__option__S128__Desc", resourceCulture);
            }
        }
        
        public static string BF_i2c_sensoren__ADS1115__param__DATARATE__option__S16__Desc {
            get {
                return ResourceManager.GetString("BF_i2c_sensoren__ADS1115__param__DATARATE__option__S16__Desc", resourceCulture);
            }
        }
        
        public static string BF_i2c_sensoren__ADS1115__param__DATARATE__option__S250__Desc {
            get {
                return ResourceManager.GetString("BF_i2c_sensoren__ADS1115__param__DATARATE__option__S250__Desc", resourceCulture);
            }
        }
        
        public static string BF_i2c_sensoren__ADS1115__param__DATARATE__option__S32__Desc {
            get {
                return ResourceManager.GetString("BF_i2c_sensoren__ADS1115__param__DATARATE__option__S32__Desc", resourceCulture);
            }
        }
        
        public static string BF_i2c_sensoren__ADS1115__param__DATARATE__option__S475__Desc {
            get {
                return ResourceManager.GetString("BF_i2c_sensoren__ADS1115__param__DATARATE__option__S475__Desc", resourceCulture);
            }
        }
        
        public static string BF_i2c_sensoren__ADS1115__param__DATARATE__option__S64__Desc {
            get {
                return ResourceManager.GetString("BF_i2c_sensoren__ADS1115__param__DATARATE__option__S64__Desc", resourceCulture);
            }
        }
        
        public static string BF_i2c_sensoren__ADS1115__param__DATARATE__option__S8__Desc {
            get {
                return ResourceManager.GetString("BF_i2c_sensoren__ADS1115__param__DATARATE__option__S8__Desc", resourceCulture);
            }
        }
        
        public static string BF_i2c_sensoren__ADS1115__param__DATARATE__option__S860__Desc {
            get {
                return ResourceManager.GetString("BF_i2c_sensoren__ADS1115__param__DATARATE__option__S860__Desc", resourceCulture);
            }
        }
        
        public static string BF_i2c_sensoren__ADS1115__param__PGA__Desc {
            get {
                return ResourceManager.GetString("BF_i2c_sensoren__ADS1115__param__PGA__Desc", resourceCulture);
            }
        }
        
        public static string BF_i2c_sensoren__ADS1115__param__PGA__option__V0256__Desc {
            get {
                return ResourceManager.GetString("BF_i2c_sensoren__ADS1115__param__PGA__option__V0256__Desc", resourceCulture);
            }
        }
        
        public static string BF_i2c_sensoren__ADS1115__param__PGA__option__V0512__Desc {
            get {
                return ResourceManager.GetString("BF_i2c_sensoren__ADS1115__param__PGA__option__V0512__Desc", resourceCulture);
            }
        }
        
        public static string BF_i2c_sensoren__ADS1115__param__PGA__option__V1024__Desc {
            get {
                return ResourceManager.GetString("BF_i2c_sensoren__ADS1115__param__PGA__option__V1024__Desc", resourceCulture);
            }
        }
        
        public static string BF_i2c_sensoren__ADS1115__param__PGA__option__V2048__Desc {
            get {
                return ResourceManager.GetString("BF_i2c_sensoren__ADS1115__param__PGA__option__V2048__Desc", resourceCulture);
            }
        }
        
        public static string BF_i2c_sensoren__ADS1115__param__PGA__option__V4096__Desc {
            get {
                return ResourceManager.GetString("BF_i2c_sensoren__ADS1115__param__PGA__option__V4096__Desc", resourceCulture);
            }
        }
        
        public static string BF_i2c_sensoren__ADS1115__param__PGA__option__V6144__Desc {
            get {
                return ResourceManager.GetString("BF_i2c_sensoren__ADS1115__param__PGA__option__V6144__Desc", resourceCulture);
            }
        }
        
        public static string BF_i2c_sensoren__ADS1115__setting__COMP_CH_NR__Desc {
            get {
                return ResourceManager.GetString("BF_i2c_sensoren__ADS1115__setting__COMP_CH_NR__Desc", resourceCulture);
            }
        }
        
        public static string BF_i2c_sensoren__ADS1115__setting__HI_THRESH__Desc {
            get {
                return ResourceManager.GetString("BF_i2c_sensoren__ADS1115__setting__HI_THRESH__Desc", resourceCulture);
            }
        }
        
        public static string BF_i2c_sensoren__ADS1115__setting__I2C_ADDR__Desc {
            get {
                return ResourceManager.GetString("BF_i2c_sensoren__ADS1115__setting__I2C_ADDR__Desc", resourceCulture);
            }
        }
        
        public static string BF_i2c_sensoren__ADS1115__setting__LO_THRESH__Desc {
            get {
                return ResourceManager.GetString("BF_i2c_sensoren__ADS1115__setting__LO_THRESH__Desc", resourceCulture);
            }
        }
        
        public static string BF_i2c_sensoren__ADS1115__Status_FUNCTION_UNAVAILABLE {
            get {
                return ResourceManager.GetString("BF_i2c_sensoren__ADS1115__Status_FUNCTION_UNAVAILABLE", resourceCulture);
            }
        }
        
        public static string BF_i2c_sensoren__ADS1115__Status_I2C_BUS_INIT_FAILED {
            get {
                return ResourceManager.GetString("BF_i2c_sensoren__ADS1115__Status_I2C_BUS_INIT_FAILED", resourceCulture);
            }
        }
        
        public static string BF_i2c_sensoren__ADS1115_BASIC__DefaultName {
            get {
                return ResourceManager.GetString("BF_i2c_sensoren__ADS1115_BASIC__DefaultName", resourceCulture);
            }
        }
        
        public static string BF_i2c_sensoren__ADS1115_BASIC__Desc {
            get {
                return ResourceManager.GetString("BF_i2c_sensoren__ADS1115_BASIC__Desc", resourceCulture);
            }
        }
        
        public static string BF_i2c_sensoren__ADS1115_BASIC__din__CH0_ACTIV_Desc {
            get {
                return ResourceManager.GetString("BF_i2c_sensoren__ADS1115_BASIC__din__CH0_ACTIV_Desc", resourceCulture);
            }
        }
        
        public static string BF_i2c_sensoren__ADS1115_BASIC__din__CH1_ACTIV_Desc {
            get {
                return ResourceManager.GetString("BF_i2c_sensoren__ADS1115_BASIC__din__CH1_ACTIV_Desc", resourceCulture);
            }
        }
        
        public static string BF_i2c_sensoren__ADS1115_BASIC__din__CH2_ACTIV_Desc {
            get {
                return ResourceManager.GetString("BF_i2c_sensoren__ADS1115_BASIC__din__CH2_ACTIV_Desc", resourceCulture);
            }
        }
        
        public static string BF_i2c_sensoren__ADS1115_BASIC__din__CH3_ACTIV_Desc {
            get {
                return ResourceManager.GetString("BF_i2c_sensoren__ADS1115_BASIC__din__CH3_ACTIV_Desc", resourceCulture);
            }
        }
        
        public static string BF_i2c_sensoren__ADS1115_BASIC__Name {
            get {
                return ResourceManager.GetString("BF_i2c_sensoren__ADS1115_BASIC__Name", resourceCulture);
            }
        }
        
        public static string BF_i2c_sensoren__ADS1115_BASIC__nout__ADC_CH0__Desc {
            get {
                return ResourceManager.GetString("BF_i2c_sensoren__ADS1115_BASIC__nout__ADC_CH0__Desc", resourceCulture);
            }
        }
    }
}
