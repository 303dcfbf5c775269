namespace valleLia.Resources {
    public partial class API_Strings {
        
        public static string BF_i2c_sensoren__ADS1115_BASIC__nout__ADC_CH1__Desc {
            get {
                return ResourceManager.GetString("BF_i2c_sensoren__ADS1115_BASIC__nout__ADC_CH1__Desc", resourceCulture);
            }
        }
        
        public static string BF_i2c_sensoren__ADS1115_BASIC__nout__ADC_CH2__Desc {
            get {
                return ResourceManager.GetString("BF_i2c_sensoren__ADS1115_BASIC__nout__ADC_CH2__Desc", resourceCulture);
            }
        }
        
        public static string BF_i2c_sensoren__ADS1115_BASIC__nout__ADC_CH3__Desc {
            get {
                return ResourceManager.GetString("BF_i2c_sensoren__ADS1115_BASIC__nout__ADC_CH3__Desc", resourceCulture);
            }
        }

        public static string BF_i2c_sensoren__ADS1115_BASIC__param__DATARATE__Desc {
            get {
                return ResourceManager.GetString("BF_i2c_sensoren__ADS1115_BASIC__param__DATARATE__Desc", resourceCulture);
            }
        }
        
        public static string BF_i2c_sensoren__ADS1115_BASIC__param__DATARATE__option__S128__Desc {
            get {
                return ResourceManager.GetString("BF_i2c_sensoren__ADS1115_BASIC__param__DATARATE__option__S128__Desc", resourceCulture);
            }
        }
        
        public static string BF_i2c_sensoren__ADS1115_BASIC__param__DATARATE__option__S16__Desc {
            get {
                return ResourceManager.GetString("BF_i2c_sensoren__ADS1115_BASIC__param__DATARATE__option__S16__Desc", resourceCulture);
            }
        }
        
        public static string BF_i2c_sensoren__ADS1115_BASIC__param__DATARATE__option__S250__Desc {
            get {
                return ResourceManager.GetString("BF_i2c_sensoren__ADS1115_BASIC__param__DATARATE__option__S250__Desc", resourceCulture);
            }
        }
        
        public static string BF_i2c_sensoren__ADS1115_BASIC__param__DATARATE__option__S32__Desc {
            get {
                return ResourceManager.GetString("BF_i2c_sensoren__ADS1115_BASIC__param__DATARATE__option__S32__Desc", resourceCulture);
            }
        }
        
        public static string BF_i2c_sensoren__ADS1115_BASIC__param__DATARATE__option__S475__Desc {
            get {
                return ResourceManager.GetString("BF_i2c_sensoren__ADS1115_BASIC__param__DATARATE__option__S475__Desc", resourceCulture);
            }
        }
        
        public static string BF_i2c_sensoren__ADS1115_BASIC__param__DATARATE__option__S64__Desc {
            get {
                return ResourceManager.GetString("BF_i2c_sensoren__ADS1115_BASIC__param__DATARATE__option__S64__Desc", resourceCulture);
            }
        }
        
        public static string BF_i2c_sensoren__ADS1115_BASIC__param__DATARATE__option__S8__Desc {
            get {
                return ResourceManager.GetString("BF_i2c_sensoren__ADS1115_BASIC__param__DATARATE__option__S8__Desc", resourceCulture);
            }
        }
        
        public static string BF_i2c_sensoren__ADS1115_BASIC__param__DATARATE__option__S860__Desc {
            get {
                return ResourceManager.GetString("BF_i2c_sensoren__ADS1115_BASIC__param__DATARATE__option__S860__Desc", resourceCulture);
            }
        }

        public static string BF_i2c_sensoren__ADS1115_BASIC__param__PGA__Desc {
            get {
                return ResourceManager.GetString("BF_i2c_sensoren__ADS1115_BASIC__param__PGA__Desc", resourceCulture);
            }
        }
        
        public static string BF_i2c_sensoren__ADS1115_BASIC__param__PGA__option__V0256__Desc {
            get {
                return ResourceManager.GetString("BF_i2c_sensoren__ADS1115_BASIC__param__PGA__option__V0256__Desc", resourceCulture);
            }
        }
        
        public static string BF_i2c_sensoren__ADS1115_BASIC__param__PGA__option__V0512__Desc {
            get {
                return ResourceManager.GetString("BF_i2c_sensoren__ADS1115_BASIC__param__PGA__option__V0512__Desc", resourceCulture);
            }
        }
        
        public static string BF_i2c_sensoren__ADS1115_BASIC__param__PGA__option__V1024__Desc {
            get {
                return ResourceManager.GetString("BF_i2c_sensoren__ADS1115_BASIC__param__PGA__option__V1024__Desc", resourceCulture);
            }
        }
        
        public static string BF_i2c_sensoren__ADS1115_BASIC__param__PGA__option__V2048__Desc {
            get {
                return ResourceManager.GetString("BF_i2c_sensoren__ADS1115_BASIC__param__PGA__option__V2048__Desc", resourceCulture);
            }
        }
        
        public static string BF_i2c_sensoren__ADS1115_BASIC__param__PGA__option__V4096__Desc {
            get {
                return ResourceManager.GetString("BF_i2c_sensoren__ADS1115_BASIC__param__PGA__option__V4096__Desc", resourceCulture);
            }
        }
        
        public static string BF_i2c_sensoren__ADS1115_BASIC__param__PGA__option__V6144__Desc {
            get {
                return ResourceManager.GetString("BF_i2c_sensoren__ADS1115_BASIC__param__PGA__option__V6144__Desc", resourceCulture);
            }
        }

        public static string BF_i2c_sensoren__ADS1115_BASIC__setting__CH0_GAIN__Desc {
            get {
                return ResourceManager.GetString("BF_i2c_sensoren__ADS1115_BASIC__setting__CH0_GAIN__Desc", resourceCulture);
            }
        }
        
        public static string BF_i2c_sensoren__ADS1115_BASIC__setting__CH0_OFFSET__Desc {
            get {
                return ResourceManager.GetString("BF_i2c_sensoren__ADS1115_BASIC__setting__CH0_OFFSET__Desc", resourceCulture);
            }
        }
        
        public static string BF_i2c_sensoren__ADS1115_BASIC__setting__CH1_GAIN__Desc {
            get {
                return ResourceManager.GetString("BF_i2c_sensoren__ADS1115_BASIC__setting__CH1_GAIN__Desc", resourceCulture);
            }
        }
        
        public static string BF_i2c_sensoren__ADS1115_BASIC__setting__CH1_OFFSET__Desc {
            get {
                return ResourceManager.GetString("BF_i2c_sensoren__ADS1115_BASIC__setting__CH1_OFFSET__Desc", resourceCulture);
            }
        }
        
        public static string BF_i2c_sensoren__ADS1115_BASIC__setting__CH2_GAIN__Desc {
            get {
                return ResourceManager.GetString("BF_i2c_sensoren__ADS1115_BASIC__setting__CH2_GAIN__Desc", resourceCulture);
            }
        }
        
        public static string BF_i2c_sensoren__ADS1115_BASIC__setting__CH2_OFFSET__Desc {
            get {
                return ResourceManager.GetString("BF_i2c_sensoren__ADS1115_BASIC__setting__CH2_OFFSET__Desc", resourceCulture);
            }
        }
        
        public static string BF_i2c_sensoren__ADS1115_BASIC__setting__CH3_GAIN__Desc {
            get {
                return ResourceManager.GetString("BF_i2c_sensoren__ADS1115_BASIC__setting__CH3_GAIN__Desc", resourceCulture);
            }
        }
        
        public static string BF_i2c_sensoren__ADS1115_BASIC__setting__CH3_OFFSET__Desc {
            get {
                return ResourceManager.GetString("BF_i2c_sensoren__ADS1115_BASIC__setting__CH3_OFFSET__Desc", resourceCulture);
            }
        }
        
        public static string BF_i2c_sensoren__ADS1115_BASIC__setting__I2C_ADDR__Desc {
            get {
                return ResourceManager.GetString("BF_i2c_sensoren__ADS1115_BASIC__setting__I2C_ADDR__Desc", resourceCulture);
            }
        }

        public static string BF_i2c_sensoren__ADS1115_BASIC__Status_FUNCTION_UNAVAILABLE {
            get {
                return ResourceManager.GetString("BF_i2c_sensoren__ADS1115_BASIC__Status_FUNCTION_UNAVAILABLE", resourceCulture);
            }
        }
        
        public static string BF_i2c_sensoren__ADS1115_BASIC__Status_I2C_BUS_INIT_FAILED {
            get {
                return ResourceManager.GetString("BF_i2c_sensoren__ADS1115_BASIC__Status_I2C_BUS_INIT_FAILED", resourceCulture);
            }
        }

        public static string BF_i2c_sensoren__AOUT_XTR200__DefaultName {
            get {
                return ResourceManager.GetString("BF_i2c_sensoren__AOUT_XTR200__DefaultName", resourceCulture);
            }
        }

        public static string BF_i2c_sensoren__AOUT_XTR200__Desc {
            get {
                return ResourceManager.GetString("BF_i2c_sensoren__AOUT_XTR200__Desc", resourceCulture);
            }
        }

        public static string BF_i2c_sensoren__AOUT_XTR200__din__ENABLE_Desc {
            get {
                return ResourceManager.GetString("BF_i2c_sensoren__AOUT_XTR200__din__ENABLE_Desc", resourceCulture);
            }
        }

        public static string BF_i2c_sensoren__AOUT_XTR200__dout__STATUS_Desc {
            get {
                return ResourceManager.GetString("BF_i2c_sensoren__AOUT_XTR200__dout__STATUS_Desc", resourceCulture);
            }
        }

        public static string BF_i2c_sensoren__AOUT_XTR200__Name {
            get {
                return ResourceManager.GetString("BF_i2c_sensoren__AOUT_XTR200__Name", resourceCulture);
            }
        }

        public static string BF_i2c_sensoren__AOUT_XTR200__nin__MAXVALUE__Desc {
            get {
                return ResourceManager.GetString("BF_i2c_sensoren__AOUT_XTR200__nin__MAXVALUE__Desc", resourceCulture);
            }
        }

        public static string BF_i2c_sensoren__AOUT_XTR200__nin__MINVALUE__Desc {
            get {
                return ResourceManager.GetString("BF_i2c_sensoren__AOUT_XTR200__nin__MINVALUE__Desc", resourceCulture);
            }
        }

        public static string BF_i2c_sensoren__AOUT_XTR200__nin__OFFSET__Desc {
            get {
                return ResourceManager.GetString("BF_i2c_sensoren__AOUT_XTR200__nin__OFFSET__Desc", resourceCulture);
            }
        }

        public static string BF_i2c_sensoren__AOUT_XTR200__nin__VALUE__Desc {
            get {
                return ResourceManager.GetString("BF_i2c_sensoren__AOUT_XTR200__nin__VALUE__Desc", resourceCulture);
            }
        }

        public static string BF_i2c_sensoren__AOUT_XTR200__nout__OUTDAC__Desc {
            get {
                return ResourceManager.GetString("BF_i2c_sensoren__AOUT_XTR200__nout__OUTDAC__Desc", resourceCulture);
            }
        }

        public static string BF_i2c_sensoren__AOUT_XTR200__nout__OUTVALUE__Desc {
            get {
                return ResourceManager.GetString("BF_i2c_sensoren__AOUT_XTR200__nout__OUTVALUE__Desc", resourceCulture);
            }
        }

        public static string BF_i2c_sensoren__AOUT_XTR200__param__MODE__Desc {
            get {
                return ResourceManager.GetString("BF_i2c_sensoren__AOUT_XTR200__param__MODE__Desc", resourceCulture);
            }
        }
        
        public static string BF_i2c_sensoren__AOUT_XTR200__param__MODE__option__MODE_0_10V__Desc {
            get {
                return ResourceManager.GetString("BF_i2c_sensoren__AOUT_XTR200__param__MODE__option__MODE_0_10V__Desc", resourceCulture);
            }
        }
        
        public static string BF_i2c_sensoren__AOUT_XTR200__param__MODE__option__MODE_0_20MA__Desc {
            get {
                return ResourceManager.GetString("BF_i2c_sensoren__AOUT_XTR200__param__MODE__option__MODE_0_20MA__Desc", resourceCulture);
            }
        }
        
        public static string BF_i2c_sensoren__AOUT_XTR200__param__MODE__option__MODE_0_5V__Desc {
            get {
                return ResourceManager.GetString("BF_i2c_sensoren__AOUT_XTR200__param__MODE__option__MODE_0_5V__Desc", resourceCulture);
            }
        }
        
        public static string BF_i2c_sensoren__AOUT_XTR200__param__MODE__option__MODE_2_10V__Desc {
            get {
                return ResourceManager.GetString("BF_i2c_sensoren__AOUT_XTR200__param__MODE__option__MODE_2_10V__Desc", resourceCulture);
            }
        }
        
        public static string BF_i2c_sensoren__AOUT_XTR200__param__MODE__option__MODE_4_20MA__Desc {
            get {
                return ResourceManager.GetString("BF_i2c_sensoren__AOUT_XTR200__param__MODE__option__MODE_4_20MA__Desc", resourceCulture);
            }
        }

        public static string BF_i2c_sensoren__AOUT_XTR200__param__RATE__Desc {
            get {
                return ResourceManager.GetString("BF_i2c_sensoren__AOUT_XTR200__param__RATE__Desc", resourceCulture);
            }
        }
        
        public static string BF_i2c_sensoren__AOUT_XTR200__param__RATE__option__RATE_100HZ__Desc {
            get {
                return ResourceManager.GetString("BF_i2c_sensoren__AOUT_XTR200__param__RATE__option__RATE_100HZ__Desc", resourceCulture);
            }
        }
        
        public static string BF_i2c_sensoren__AOUT_XTR200__param__RATE__option__RATE_10HZ__Desc {
            get {
                return ResourceManager.GetString("BF_i2c_sensoren__AOUT_XTR200__param__RATE__option__RATE_10HZ__Desc", resourceCulture);
            }
        }
        
        public static string BF_i2c_sensoren__AOUT_XTR200__param__RATE__option__RATE_1HZ__Desc {
            get {
                return ResourceManager.GetString("BF_i2c_sensoren__AOUT_XTR200__param__RATE__option__RATE_1HZ__Desc", resourceCulture);
            }
        }
        
        public static string BF_i2c_sensoren__AOUT_XTR200__param__RATE__option__RATE_1KHZ__Desc {
            get {
                return ResourceManager.GetString("BF_i2c_sensoren__AOUT_XTR200__param__RATE__option__RATE_1KHZ__Desc", resourceCulture);
            }
        }
        
        public static string BF_i2c_sensoren__AOUT_XTR200__param__RATE__option__RATE_500HZ__Desc {
            get {
                return ResourceManager.GetString("BF_i2c_sensoren__AOUT_XTR200__param__RATE__option__RATE_500HZ__Desc", resourceCulture);
            }
        }

        public static string BF_i2c_sensoren__AOUT_XTR200__setting__ENABLE_GPIO__Desc {
            get {
                return ResourceManager.GetString("BF_i2c_sensoren__AOUT_XTR200__setting__ENABLE_GPIO__Desc", resourceCulture);
            }
        }
        
        public static string BF_i2c_sensoren__AOUT_XTR200__setting__I2C_ADDR__Desc {
            get {
                return ResourceManager.GetString("BF_i2c_sensoren__AOUT_XTR200__setting__I2C_ADDR__Desc", resourceCulture);
            }
        }
        
        public static string BF_i2c_sensoren__AOUT_XTR200__setting__MODE_GPIO__Desc {
            get {
                return ResourceManager.GetString("BF_i2c_sensoren__AOUT_XTR200__setting__MODE_GPIO__Desc", resourceCulture);
            }
        }
        
        public static string BF_i2c_sensoren__AOUT_XTR200__setting__STATUS_GPIO__Desc {
            get {
                return ResourceManager.GetString("BF_i2c_sensoren__AOUT_XTR200__setting__STATUS_GPIO__Desc", resourceCulture);
            }
        }

        public static string BF_i2c_sensoren__AOUT_XTR200__Status_DAC_INIT_FAILED {
            get {
                return ResourceManager.GetString("BF_i2c_sensoren__AOUT_XTR200__Status_DAC_INIT_FAILED", resourceCulture);
            }
        }
        
        public static string BF_i2c_sensoren__AOUT_XTR200__Status_FUNCTION_UNAVAILABLE {
            get {
                return ResourceManager.GetString("BF_i2c_sensoren__AOUT_XTR200__Status_FUNCTION_UNAVAILABLE", resourceCulture);
            }
        }
        
        public static string BF_i2c_sensoren__AOUT_XTR200__Status_OUTPUT_MODE_INVALID {
            get {
                return ResourceManager.GetString("BF_i2c_sensoren__AOUT_XTR200__Status_OUTPUT_MODE_INVALID", resourceCulture);
            }
        }
        
        public static string BF_i2c_sensoren__AOUT_XTR200__Status_PLATFORM_NOT_SUPPORTED {
            get {
                return ResourceManager.GetString("BF_i2c_sensoren__AOUT_XTR200__Status_PLATFORM_NOT_SUPPORTED", resourceCulture);
            }
        }

        public static string BF_i2c_sensoren__CCS811__DefaultName {
            get {
                return ResourceManager.GetString("BF_i2c_sensoren__CCS811__DefaultName", resourceCulture);
            }
        }

        public static string BF_i2c_sensoren__CCS811__Desc {
            get {
                return ResourceManager.GetString("BF_i2c_sensoren__CCS811__Desc", resourceCulture);
            }
        }

        public static string BF_i2c_sensoren__CCS811__din__ENABLE_Desc {
            get {
                return ResourceManager.GetString("BF_i2c_sensoren__CCS811__din__ENABLE_Desc", resourceCulture);
            }
        }

        public static string BF_i2c_sensoren__CCS811__Name {
            get {
                return ResourceManager.GetString("BF_i2c_sensoren__CCS811__Name", resourceCulture);
            }
        }

        public static string BF_i2c_sensoren__CCS811__nout__CO2__Desc {
            get {
                return ResourceManager.GetString("BF_i2c_sensoren__CCS811__nout__CO2__Desc", resourceCulture);
            }
        }

        public static string BF_i2c_sensoren__CCS811__nout__ERROR__Desc {
            get {
                return ResourceManager.GetString("BF_i2c_sensoren__CCS811__nout__ERROR__Desc", resourceCulture);
            }
        }
        
        public static string BF_i2c_sensoren__CCS811__nout__RAW_I__Desc {
            get {
                return ResourceManager.GetString("BF_i2c_sensoren__CCS811__nout__RAW_I__Desc", resourceCulture);
            }
        }
        
        public static string BF_i2c_sensoren__CCS811__nout__RAW_U__Desc {
            get {
                return ResourceManager.GetString("BF_i2c_sensoren__CCS811__nout__RAW_U__Desc", resourceCulture);
            }
        }
        
        public static string BF_i2c_sensoren__CCS811__nout__STATUS__Desc {
            get {
                return ResourceManager.GetString("BF_i2c_sensoren__CCS811__nout__STATUS__Desc", resourceCulture);
            }
        }
        
        public static string BF_i2c_sensoren__CCS811__nout__VOC__Desc {
            get {
                return ResourceManager.GetString("BF_i2c_sensoren__CCS811__nout__VOC__Desc", resourceCulture);
            }
        }

        public static string BF_i2c_sensoren__CCS811__Status_FUNCTION_UNAVAILABLE {
            get {
                return ResourceManager.GetString("BF_i2c_sensoren__CCS811__Status_FUNCTION_UNAVAILABLE", resourceCulture);
            }
        }

        public static string BF_i2c_sensoren__DAC_10V_GP8403__DefaultName {
            get {
                return ResourceManager.GetString("BF_i2c_sensoren__DAC_10V_GP8403__DefaultName", resourceCulture);
            }
        }

        public static string BF_i2c_sensoren__DAC_10V_GP8403__Desc {
            get {
                return ResourceManager.GetString("BF_i2c_sensoren__DAC_10V_GP8403__Desc", resourceCulture);
            }
        }

        public static string BF_i2c_sensoren__DAC_10V_GP8403__din__SETDAC0_0V_Desc {
            get {
                return ResourceManager.GetString("BF_i2c_sensoren__DAC_10V_GP8403__din__SETDAC0_0V_Desc", resourceCulture);
            }
        }
        
        public static string BF_i2c_sensoren__DAC_10V_GP8403__din__SETDAC0_MAXV_Desc {
            get {
                return ResourceManager.GetString("BF_i2c_sensoren__DAC_10V_GP8403__din__SETDAC0_MAXV_Desc", resourceCulture);
            }
        }
        
        public static string BF_i2c_sensoren__DAC_10V_GP8403__din__SETDAC1_0V_Desc {
            get {
                return ResourceManager.GetString("BF_i2c_sensoren__DAC_10V_GP8403__din__SETDAC1_0V_Desc", resourceCulture);
            }
        }
        
        public static string BF_i2c_sensoren__DAC_10V_GP8403__din__SETDAC1_MAXV_Desc {
            get {
                return ResourceManager.GetString("BF_i2c_sensoren__DAC_10V_GP8403__din__SETDAC1_MAXV_Desc", resourceCulture);
            }
        }

        public static string BF_i2c_sensoren__DAC_10V_GP8403__dout__ERROR_Desc {
            get {
                return ResourceManager.GetString("BF_i2c_sensoren__DAC_10V_GP8403__dout__ERROR_Desc", resourceCulture);
            }
        }

        public static string BF_i2c_sensoren__DAC_10V_GP8403__Name {
            get {
                return ResourceManager.GetString("BF_i2c_sensoren__DAC_10V_GP8403__Name", resourceCulture);
            }
        }

        public static string BF_i2c_sensoren__DAC_10V_GP8403__nin__MAXVALUE__Desc {
            get {
                return ResourceManager.GetString("BF_i2c_sensoren__DAC_10V_GP8403__nin__MAXVALUE__Desc", resourceCulture);
            }
        }
        
        public static string BF_i2c_sensoren__DAC_10V_GP8403__nin__MINVALUE__Desc {
            get {
                return ResourceManager.GetString("BF_i2c_sensoren__DAC_10V_GP8403__nin__MINVALUE__Desc", resourceCulture);
            }
        }
        
        public static string BF_i2c_sensoren__DAC_10V_GP8403__nin__VALUE_0__Desc {
            get {
                return ResourceManager.GetString("BF_i2c_sensoren__DAC_10V_GP8403__nin__VALUE_0__Desc", resourceCulture);
            }
        }
        
        public static string BF_i2c_sensoren__DAC_10V_GP8403__nin__VALUE_1__Desc {
            get {
                return ResourceManager.GetString("BF_i2c_sensoren__DAC_10V_GP8403__nin__VALUE_1__Desc", resourceCulture);
            }
        }

        public static string BF_i2c_sensoren__DAC_10V_GP8403__nout__OUT_DAC0__Desc {
            get {
                return ResourceManager.GetString("BF_i2c_sensoren__DAC_10V_GP8403__nout__OUT_DAC0__Desc", resourceCulture);
            }
        }
        
        public static string BF_i2c_sensoren__DAC_10V_GP8403__nout__OUT_DAC1__Desc {
            get {
                return ResourceManager.GetString("BF_i2c_sensoren__DAC_10V_GP8403__nout__OUT_DAC1__Desc", resourceCulture);
            }
        }
        
        public static string BF_i2c_sensoren__DAC_10V_GP8403__nout__VOUT_0__Desc {
            get {
                return ResourceManager.GetString("BF_i2c_sensoren__DAC_10V_GP8403__nout__VOUT_0__Desc", resourceCulture);
            }
        }
        
        public static string BF_i2c_sensoren__DAC_10V_GP8403__nout__VOUT_1__Desc {
            get {
                return ResourceManager.GetString("BF_i2c_sensoren__DAC_10V_GP8403__nout__VOUT_1__Desc", resourceCulture);
            }
        }

        public static string BF_i2c_sensoren__DAC_10V_GP8403__param__MODUS__Desc {
            get {
                return ResourceManager.GetString("BF_i2c_sensoren__DAC_10V_GP8403__param__MODUS__Desc", resourceCulture);
            }
        }
        
        public static string BF_i2c_sensoren__DAC_10V_GP8403__param__MODUS__option__10V__Desc {
            get {
                return ResourceManager.GetString("BF_i2c_sensoren__DAC_10V_GP8403__param__MODUS__option__10V__Desc", resourceCulture);
            }
        }
        
        public static string BF_i2c_sensoren__DAC_10V_GP8403__param__MODUS__option__5V__Desc {
            get {
                return ResourceManager.GetString("BF_i2c_sensoren__DAC_10V_GP8403__param__MODUS__option__5V__Desc", resourceCulture);
            }
        }

        public static string BF_i2c_sensoren__DAC_10V_GP8403__setting__I2C_ADDR__Desc {
            get {
                return ResourceManager.GetString("BF_i2c_sensoren__DAC_10V_GP8403__setting__I2C_ADDR__Desc", resourceCulture);
            }
        }

        public static string BF_i2c_sensoren__DAC_10V_GP8403__Status_DRIVER_COMMUNICATION_FAILED {
            get {
                return ResourceManager.GetString("BF_i2c_sensoren__DAC_10V_GP8403__Status_DRIVER_COMMUNICATION_FAILED", resourceCulture);
            }
        }
        
        public static string BF_i2c_sensoren__DAC_10V_GP8403__Status_DRIVER_INIT_FAILED {
            get {
                return ResourceManager.GetString("BF_i2c_sensoren__DAC_10V_GP8403__Status_DRIVER_INIT_FAILED", resourceCulture);
            }
        }
        
        public static string BF_i2c_sensoren__DAC_10V_GP8403__Status_DRIVER_INVALID_PARAMETER {
            get {
                return ResourceManager.GetString("BF_i2c_sensoren__DAC_10V_GP8403__Status_DRIVER_INVALID_PARAMETER", resourceCulture);
            }
        }
        
        public static string BF_i2c_sensoren__DAC_10V_GP8403__Status_DRIVER_INVALID_RESPONSE {
            get {
                return ResourceManager.GetString("BF_i2c_sensoren__DAC_10V_GP8403__Status_DRIVER_INVALID_RESPONSE", resourceCulture);
            }
        }
        
        public static string BF_i2c_sensoren__DAC_10V_GP8403__Status_DRIVER_INVALID_STATE {
            get {
                return ResourceManager.GetString("BF_i2c_sensoren__DAC_10V_GP8403__Status_DRIVER_INVALID_STATE", resourceCulture);
            }
        }
        
        public static string BF_i2c_sensoren__DAC_10V_GP8403__Status_DRIVER_NO_MEMORY {
            get {
                return ResourceManager.GetString("BF_i2c_sensoren__DAC_10V_GP8403__Status_DRIVER_NO_MEMORY", resourceCulture);
            }
        }

        public static string BF_i2c_sensoren__DAC_10V_GP8403__Status_DRIVER_TIMEOUT {
            get {
                return ResourceManager.GetString("BF_i2c_sensoren__DAC_10V_GP8403__Status_DRIVER_TIMEOUT", resourceCulture);
            }
        }

        public static string BF_i2c_sensoren__DAC_10V_GP8403__Status_FUNCTION_UNAVAILABLE {
            get {
                return ResourceManager.GetString("BF_i2c_sensoren__DAC_10V_GP8403__Status_FUNCTION_UNAVAILABLE", resourceCulture);
            }
        }
        
        public static string BF_i2c_sensoren__DAC_10V_GP8403__Status_I2C_HANDLE_MISSING {
            get {
                return ResourceManager.GetString("BF_i2c_sensoren__DAC_10V_GP8403__Status_I2C_HANDLE_MISSING", resourceCulture);
            }
        }
        
        public static string BF_i2c_sensoren__DAC_10V_GP8403__Status_I2C_LOCK_TIMEOUT {
            get {
                return ResourceManager.GetString("BF_i2c_sensoren__DAC_10V_GP8403__Status_I2C_LOCK_TIMEOUT", resourceCulture);
            }
        }

        public static string BF_i2c_sensoren__DAC_20MA_GP8302__DefaultName {
            get {
                return ResourceManager.GetString("BF_i2c_sensoren__DAC_20MA_GP8302__DefaultName", resourceCulture);
            }
        }

        public static string BF_i2c_sensoren__DAC_20MA_GP8302__Desc {
            get {
                return ResourceManager.GetString("BF_i2c_sensoren__DAC_20MA_GP8302__Desc", resourceCulture);
            }
        }

        public static string BF_i2c_sensoren__DAC_20MA_GP8302__din__SET_0MA_Desc {
            get {
                return ResourceManager.GetString("BF_i2c_sensoren__DAC_20MA_GP8302__din__SET_0MA_Desc", resourceCulture);
            }
        }
        
        public static string BF_i2c_sensoren__DAC_20MA_GP8302__din__SET_25MA_Desc {
            get {
                return ResourceManager.GetString("BF_i2c_sensoren__DAC_20MA_GP8302__din__SET_25MA_Desc", resourceCulture);
            }
        }

        public static string BF_i2c_sensoren__DAC_20MA_GP8302__dout__ERROR_Desc {
            get {
                return ResourceManager.GetString("BF_i2c_sensoren__DAC_20MA_GP8302__dout__ERROR_Desc", resourceCulture);
            }
        }

        public static string BF_i2c_sensoren__DAC_20MA_GP8302__Name {
            get {
                return ResourceManager.GetString("BF_i2c_sensoren__DAC_20MA_GP8302__Name", resourceCulture);
            }
        }

        public static string BF_i2c_sensoren__DAC_20MA_GP8302__nin__MAXVALUE__Desc {
            get {
                return ResourceManager.GetString("BF_i2c_sensoren__DAC_20MA_GP8302__nin__MAXVALUE__Desc", resourceCulture);
            }
        }
        
        public static string BF_i2c_sensoren__DAC_20MA_GP8302__nin__MINVALUE__Desc {
            get {
                return ResourceManager.GetString("BF_i2c_sensoren__DAC_20MA_GP8302__nin__MINVALUE__Desc", resourceCulture);
            }
        }
        
        public static string BF_i2c_sensoren__DAC_20MA_GP8302__nin__VALUE__Desc {
            get {
                return ResourceManager.GetString("BF_i2c_sensoren__DAC_20MA_GP8302__nin__VALUE__Desc", resourceCulture);
            }
        }

        public static string BF_i2c_sensoren__DAC_20MA_GP8302__nout__OUT_DAC__Desc {
            get {
                return ResourceManager.GetString("BF_i2c_sensoren__DAC_20MA_GP8302__nout__OUT_DAC__Desc", resourceCulture);
            }
        }
        
        public static string BF_i2c_sensoren__DAC_20MA_GP8302__nout__OUT_MA__Desc {
            get {
                return ResourceManager.GetString("BF_i2c_sensoren__DAC_20MA_GP8302__nout__OUT_MA__Desc", resourceCulture);
            }
        }

        public static string BF_i2c_sensoren__DAC_20MA_GP8302__param__MODUS__Desc {
            get {
                return ResourceManager.GetString("BF_i2c_sensoren__DAC_20MA_GP8302__param__MODUS__Desc", resourceCulture);
            }
        }
        
        public static string BF_i2c_sensoren__DAC_20MA_GP8302__param__MODUS__option__0_25_MA__Desc {
            get {
                return ResourceManager.GetString("BF_i2c_sensoren__DAC_20MA_GP8302__param__MODUS__option__0_25_MA__Desc", resourceCulture);
            }
        }
        
        public static string BF_i2c_sensoren__DAC_20MA_GP8302__param__MODUS__option__4_20_MA__Desc {
            get {
                return ResourceManager.GetString("BF_i2c_sensoren__DAC_20MA_GP8302__param__MODUS__option__4_20_MA__Desc", resourceCulture);
            }
        }

        public static string BF_i2c_sensoren__DAC_20MA_GP8302__Status_FUNCTION_UNAVAILABLE {
            get {
                return ResourceManager.GetString("BF_i2c_sensoren__DAC_20MA_GP8302__Status_FUNCTION_UNAVAILABLE", resourceCulture);
            }
        }

        public static string BF_i2c_sensoren__IOEXPANDER_TCA9554__DefaultName {
            get {
                return ResourceManager.GetString("BF_i2c_sensoren__IOEXPANDER_TCA9554__DefaultName", resourceCulture);
            }
        }
    }
}
