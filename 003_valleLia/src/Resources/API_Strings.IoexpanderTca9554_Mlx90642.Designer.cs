namespace valleLia.Resources {
    public partial class API_Strings {
        
        public static string BF_i2c_sensoren__IOEXPANDER_TCA9554__Desc {
            get {
                return ResourceManager.GetString("BF_i2c_sensoren__IOEXPANDER_TCA9554__Desc", resourceCulture);
            }
        }
        
        public static string BF_i2c_sensoren__IOEXPANDER_TCA9554__din__OUT1_Desc {
            get {
                return ResourceManager.GetString("BF_i2c_sensoren__IOEXPANDER_TCA9554__din__OUT1_Desc", resourceCulture);
            }
        }
        
        public static string BF_i2c_sensoren__IOEXPANDER_TCA9554__din__OUT2_Desc {
            get {
                return ResourceManager.GetString("BF_i2c_sensoren__IOEXPANDER_TCA9554__din__OUT2_Desc", resourceCulture);
            }
        }
        
        public static string BF_i2c_sensoren__IOEXPANDER_TCA9554__din__OUT3_Desc {
            get {
                return ResourceManager.GetString("BF_i2c_sensoren__IOEXPANDER_TCA9554__din__OUT3_Desc", resourceCulture);
            }
        }

        public static string BF_i2c_sensoren__IOEXPANDER_TCA9554__din__OUT4_Desc {
            get {
                return ResourceManager.GetString("BF_i2c_sensoren__IOEXPANDER_TCA9554__din__OUT4_Desc", resourceCulture);
            }
        }

        public static string BF_i2c_sensoren__IOEXPANDER_TCA9554__din__OUT5_Desc {
            get {
                return ResourceManager.GetString("BF_i2c_sensoren__IOEXPANDER_TCA9554__din__OUT5_Desc", resourceCulture);
            }
        }

        public static string BF_i2c_sensoren__IOEXPANDER_TCA9554__din__OUT6_Desc {
            get {
                return ResourceManager.GetString("BF_i2c_sensoren__IOEXPANDER_TCA9554__din__OUT6_Desc", resourceCulture);
            }
        }

        public static string BF_i2c_sensoren__IOEXPANDER_TCA9554__din__OUT7_Desc {
            get {
                return ResourceManager.GetString("BF_i2c_sensoren__IOEXPANDER_TCA9554__din__OUT7_Desc", resourceCulture);
            }
        }

        public static string BF_i2c_sensoren__IOEXPANDER_TCA9554__din__OUT8_Desc {
            get {
                return ResourceManager.GetString("BF_i2c_sensoren__IOEXPANDER_TCA9554__din__OUT8_Desc", resourceCulture);
            }
        }

        public static string BF_i2c_sensoren__IOEXPANDER_TCA9554__dout__IN1_Desc {
            get {
                return ResourceManager.GetString("BF_i2c_sensoren__IOEXPANDER_TCA9554__dout__IN1_Desc", resourceCulture);
            }
        }

        public static string BF_i2c_sensoren__IOEXPANDER_TCA9554__dout__IN2_Desc {
            get {
                return ResourceManager.GetString("BF_i2c_sensoren__IOEXPANDER_TCA9554__dout__IN2_Desc", resourceCulture);
            }
        }

        public static string BF_i2c_sensoren__IOEXPANDER_TCA9554__dout__IN3_Desc {
            get {
                return ResourceManager.GetString("BF_i2c_sensoren__IOEXPANDER_TCA9554__dout__IN3_Desc", resourceCulture);
            }
        }

        public static string BF_i2c_sensoren__IOEXPANDER_TCA9554__dout__IN4_Desc {
            get {
                return ResourceManager.GetString("BF_i2c_sensoren__IOEXPANDER_TCA9554__dout__IN4_Desc", resourceCulture);
            }
        }

        public static string BF_i2c_sensoren__IOEXPANDER_TCA9554__dout__IN5_Desc {
            get {
                return ResourceManager.GetString("BF_i2c_sensoren__IOEXPANDER_TCA9554__dout__IN5_Desc", resourceCulture);
            }
        }

        public static string BF_i2c_sensoren__IOEXPANDER_TCA9554__dout__IN6_Desc {
            get {
                return ResourceManager.GetString("BF_i2c_sensoren__IOEXPANDER_TCA9554__dout__IN6_Desc", resourceCulture);
            }
        }

        public static string BF_i2c_sensoren__IOEXPANDER_TCA9554__dout__IN7_Desc {
            get {
                return ResourceManager.GetString("BF_i2c_sensoren__IOEXPANDER_TCA9554__dout__IN7_Desc", resourceCulture);
            }
        }

        public static string BF_i2c_sensoren__IOEXPANDER_TCA9554__dout__IN8_Desc {
            get {
                return ResourceManager.GetString("BF_i2c_sensoren__IOEXPANDER_TCA9554__dout__IN8_Desc", resourceCulture);
            }
        }

        public static string BF_i2c_sensoren__IOEXPANDER_TCA9554__Name {
            get {
                return ResourceManager.GetString("BF_i2c_sensoren__IOEXPANDER_TCA9554__Name", resourceCulture);
            }
        }

        public static string BF_i2c_sensoren__IOEXPANDER_TCA9554__nout__INCODE__Desc {
            get {
                return ResourceManager.GetString("BF_i2c_sensoren__IOEXPANDER_TCA9554__nout__INCODE__Desc", resourceCulture);
            }
        }

        public static string BF_i2c_sensoren__IOEXPANDER_TCA9554__nout__OUTCODE__Desc {
            get {
                return ResourceManager.GetString("BF_i2c_sensoren__IOEXPANDER_TCA9554__nout__OUTCODE__Desc", resourceCulture);
            }
        }

        public static string BF_i2c_sensoren__IOEXPANDER_TCA9554__param__IO1_IS_INPUT__Desc {
            get {
                return ResourceManager.GetString("BF_i2c_sensoren__IOEXPANDER_TCA9554__param__IO1_IS_INPUT__Desc", resourceCulture);
            }
        }

        public static string BF_i2c_sensoren__IOEXPANDER_TCA9554__param__IO2_IS_INPUT__Desc {
            get {
                return ResourceManager.GetString("BF_i2c_sensoren__IOEXPANDER_TCA9554__param__IO2_IS_INPUT__Desc", resourceCulture);
            }
        }

        public static string BF_i2c_sensoren__IOEXPANDER_TCA9554__param__IO3_IS_INPUT__Desc {
            get {
                return ResourceManager.GetString("BF_i2c_sensoren__IOEXPANDER_TCA9554__param__IO3_IS_INPUT__Desc", resourceCulture);
            }
        }

        public static string BF_i2c_sensoren__IOEXPANDER_TCA9554__param__IO4_IS_INPUT__Desc {
            get {
                return ResourceManager.GetString("BF_i2c_sensoren__IOEXPANDER_TCA9554__param__IO4_IS_INPUT__Desc", resourceCulture);
            }
        }

        public static string BF_i2c_sensoren__IOEXPANDER_TCA9554__param__IO5_IS_INPUT__Desc {
            get {
                return ResourceManager.GetString("BF_i2c_sensoren__IOEXPANDER_TCA9554__param__IO5_IS_INPUT__Desc", resourceCulture);
            }
        }

        public static string BF_i2c_sensoren__IOEXPANDER_TCA9554__param__IO6_IS_INPUT__Desc {
            get {
                return ResourceManager.GetString("BF_i2c_sensoren__IOEXPANDER_TCA9554__param__IO6_IS_INPUT__Desc", resourceCulture);
            }
        }

        public static string BF_i2c_sensoren__IOEXPANDER_TCA9554__param__IO7_IS_INPUT__Desc {
            get {
                return ResourceManager.GetString("BF_i2c_sensoren__IOEXPANDER_TCA9554__param__IO7_IS_INPUT__Desc", resourceCulture);
            }
        }

        public static string BF_i2c_sensoren__IOEXPANDER_TCA9554__param__IO8_IS_INPUT__Desc {
            get {
                return ResourceManager.GetString("BF_i2c_sensoren__IOEXPANDER_TCA9554__param__IO8_IS_INPUT__Desc", resourceCulture);
            }
        }

        public static string BF_i2c_sensoren__IOEXPANDER_TCA9554__setting__ADDR__Desc {
            get {
                return ResourceManager.GetString("BF_i2c_sensoren__IOEXPANDER_TCA9554__setting__ADDR__Desc", resourceCulture);
            }
        }

        public static string BF_i2c_sensoren__IOEXPANDER_TCA9554__Status_FUNCTION_UNAVAILABLE {
            get {
                return ResourceManager.GetString("BF_i2c_sensoren__IOEXPANDER_TCA9554__Status_FUNCTION_UNAVAILABLE", resourceCulture);
            }
        }

        public static string BF_i2c_sensoren__IOEXPANDER_TCA9554__Status_I2C_BUS_INIT_FAILED {
            get {
                return ResourceManager.GetString("BF_i2c_sensoren__IOEXPANDER_TCA9554__Status_I2C_BUS_INIT_FAILED", resourceCulture);
            }
        }

        public static string BF_i2c_sensoren__IOEXPANDER_TCA9554__Status_IO_DIRECTION_FAILED {
            get {
                return ResourceManager.GetString("BF_i2c_sensoren__IOEXPANDER_TCA9554__Status_IO_DIRECTION_FAILED", resourceCulture);
            }
        }

        public static string BF_i2c_sensoren__IOEXPANDER_TCA9554__Status_IO_OUTPUT_RESET_FAILED {
            get {
                return ResourceManager.GetString("BF_i2c_sensoren__IOEXPANDER_TCA9554__Status_IO_OUTPUT_RESET_FAILED", resourceCulture);
            }
        }

        public static string BF_i2c_sensoren__IOEXPANDER_TCA9554__Status_READ_ERROR {
            get {
                return ResourceManager.GetString("BF_i2c_sensoren__IOEXPANDER_TCA9554__Status_READ_ERROR", resourceCulture);
            }
        }

        public static string BF_i2c_sensoren__IOEXPANDER_TCA9554__Status_WRITE_ERROR {
            get {
                return ResourceManager.GetString("BF_i2c_sensoren__IOEXPANDER_TCA9554__Status_WRITE_ERROR", resourceCulture);
            }
        }

        public static string BF_i2c_sensoren__IOEXPANDER9555B__DefaultName {
            get {
                return ResourceManager.GetString("BF_i2c_sensoren__IOEXPANDER9555B__DefaultName", resourceCulture);
            }
        }

        public static string BF_i2c_sensoren__IOEXPANDER9555B__Desc {
            get {
                return ResourceManager.GetString("BF_i2c_sensoren__IOEXPANDER9555B__Desc", resourceCulture);
            }
        }

        public static string BF_i2c_sensoren__IOEXPANDER9555B__din__OUT1_Desc {
            get {
                return ResourceManager.GetString("BF_i2c_sensoren__IOEXPANDER9555B__din__OUT1_Desc", resourceCulture);
            }
        }

        public static string BF_i2c_sensoren__IOEXPANDER9555B__din__OUT2_Desc {
            get {
                return ResourceManager.GetString("BF_i2c_sensoren__IOEXPANDER9555B__din__OUT2_Desc", resourceCulture);
            }
        }

        public static string BF_i2c_sensoren__IOEXPANDER9555B__din__OUT3_Desc {
            get {
                return ResourceManager.GetString("BF_i2c_sensoren__IOEXPANDER9555B__din__OUT3_Desc", resourceCulture);
            }
        }

        public static string BF_i2c_sensoren__IOEXPANDER9555B__din__OUT4_Desc {
            get {
                return ResourceManager.GetString("BF_i2c_sensoren__IOEXPANDER9555B__din__OUT4_Desc", resourceCulture);
            }
        }

        public static string BF_i2c_sensoren__IOEXPANDER9555B__din__OUT5_Desc {
            get {
                return ResourceManager.GetString("BF_i2c_sensoren__IOEXPANDER9555B__din__OUT5_Desc", resourceCulture);
            }
        }

        public static string BF_i2c_sensoren__IOEXPANDER9555B__din__OUT6_Desc {
            get {
                return ResourceManager.GetString("BF_i2c_sensoren__IOEXPANDER9555B__din__OUT6_Desc", resourceCulture);
            }
        }

        public static string BF_i2c_sensoren__IOEXPANDER9555B__din__OUT7_Desc {
            get {
                return ResourceManager.GetString("BF_i2c_sensoren__IOEXPANDER9555B__din__OUT7_Desc", resourceCulture);
            }
        }

        public static string BF_i2c_sensoren__IOEXPANDER9555B__din__OUT8_Desc {
            get {
                return ResourceManager.GetString("BF_i2c_sensoren__IOEXPANDER9555B__din__OUT8_Desc", resourceCulture);
            }
        }

        public static string BF_i2c_sensoren__IOEXPANDER9555B__dout__IN1_Desc {
            get {
                return ResourceManager.GetString("BF_i2c_sensoren__IOEXPANDER9555B__dout__IN1_Desc", resourceCulture);
            }
        }

        public static string BF_i2c_sensoren__IOEXPANDER9555B__dout__IN2_Desc {
            get {
                return ResourceManager.GetString("BF_i2c_sensoren__IOEXPANDER9555B__dout__IN2_Desc", resourceCulture);
            }
        }

        public static string BF_i2c_sensoren__IOEXPANDER9555B__dout__IN3_Desc {
            get {
                return ResourceManager.GetString("BF_i2c_sensoren__IOEXPANDER9555B__dout__IN3_Desc", resourceCulture);
            }
        }

        public static string BF_i2c_sensoren__IOEXPANDER9555B__dout__IN4_Desc {
            get {
                return ResourceManager.GetString("BF_i2c_sensoren__IOEXPANDER9555B__dout__IN4_Desc", resourceCulture);
            }
        }

        public static string BF_i2c_sensoren__IOEXPANDER9555B__dout__IN5_Desc {
            get {
                return ResourceManager.GetString("BF_i2c_sensoren__IOEXPANDER9555B__dout__IN5_Desc", resourceCulture);
            }
        }

        public static string BF_i2c_sensoren__IOEXPANDER9555B__dout__IN6_Desc {
            get {
                return ResourceManager.GetString("BF_i2c_sensoren__IOEXPANDER9555B__dout__IN6_Desc", resourceCulture);
            }
        }

        public static string BF_i2c_sensoren__IOEXPANDER9555B__dout__IN7_Desc {
            get {
                return ResourceManager.GetString("BF_i2c_sensoren__IOEXPANDER9555B__dout__IN7_Desc", resourceCulture);
            }
        }

        public static string BF_i2c_sensoren__IOEXPANDER9555B__dout__IN8_Desc {
            get {
                return ResourceManager.GetString("BF_i2c_sensoren__IOEXPANDER9555B__dout__IN8_Desc", resourceCulture);
            }
        }

        public static string BF_i2c_sensoren__IOEXPANDER9555B__Name {
            get {
                return ResourceManager.GetString("BF_i2c_sensoren__IOEXPANDER9555B__Name", resourceCulture);
            }
        }

        public static string BF_i2c_sensoren__IOEXPANDER9555B__nout__INCODE__Desc {
            get {
                return ResourceManager.GetString("BF_i2c_sensoren__IOEXPANDER9555B__nout__INCODE__Desc", resourceCulture);
            }
        }

        public static string BF_i2c_sensoren__IOEXPANDER9555B__nout__OUTCODE__Desc {
            get {
                return ResourceManager.GetString("BF_i2c_sensoren__IOEXPANDER9555B__nout__OUTCODE__Desc", resourceCulture);
            }
        }

        public static string BF_i2c_sensoren__IOEXPANDER9555B__setting__ADDR__Desc {
            get {
                return ResourceManager.GetString("BF_i2c_sensoren__IOEXPANDER9555B__setting__ADDR__Desc", resourceCulture);
            }
        }

        public static string BF_i2c_sensoren__IOEXPANDER9555B__Status_FUNCTION_UNAVAILABLE {
            get {
                return ResourceManager.GetString("BF_i2c_sensoren__IOEXPANDER9555B__Status_FUNCTION_UNAVAILABLE", resourceCulture);
            }
        }

        public static string BF_i2c_sensoren__IOEXPANDER9555B__Status_I2C_BUS_INIT_FAILED {
            get {
                return ResourceManager.GetString("BF_i2c_sensoren__IOEXPANDER9555B__Status_I2C_BUS_INIT_FAILED", resourceCulture);
            }
        }

        public static string BF_i2c_sensoren__IOEXPANDER9555B__Status_IO_DIRECTION_FAILED {
            get {
                return ResourceManager.GetString("BF_i2c_sensoren__IOEXPANDER9555B__Status_IO_DIRECTION_FAILED", resourceCulture);
            }
        }

        public static string BF_i2c_sensoren__MLX90614__DefaultName {
            get {
                return ResourceManager.GetString("BF_i2c_sensoren__MLX90614__DefaultName", resourceCulture);
            }
        }

        public static string BF_i2c_sensoren__MLX90614__Desc {
            get {
                return ResourceManager.GetString("BF_i2c_sensoren__MLX90614__Desc", resourceCulture);
            }
        }

        public static string BF_i2c_sensoren__MLX90614__Name {
            get {
                return ResourceManager.GetString("BF_i2c_sensoren__MLX90614__Name", resourceCulture);
            }
        }

        public static string BF_i2c_sensoren__MLX90614__nin__TA_OFFSET__Desc {
            get {
                return ResourceManager.GetString("BF_i2c_sensoren__MLX90614__nin__TA_OFFSET__Desc", resourceCulture);
            }
        }

        public static string BF_i2c_sensoren__MLX90614__nin__TO_OFFSET__Desc {
            get {
                return ResourceManager.GetString("BF_i2c_sensoren__MLX90614__nin__TO_OFFSET__Desc", resourceCulture);
            }
        }

        public static string BF_i2c_sensoren__MLX90614__nout__T_DEVICE__Desc {
            get {
                return ResourceManager.GetString("BF_i2c_sensoren__MLX90614__nout__T_DEVICE__Desc", resourceCulture);
            }
        }

        public static string BF_i2c_sensoren__MLX90614__nout__T_OBJECT__Desc {
            get {
                return ResourceManager.GetString("BF_i2c_sensoren__MLX90614__nout__T_OBJECT__Desc", resourceCulture);
            }
        }

        public static string BF_i2c_sensoren__MLX90614__Status_FUNCTION_UNAVAILABLE {
            get {
                return ResourceManager.GetString("BF_i2c_sensoren__MLX90614__Status_FUNCTION_UNAVAILABLE", resourceCulture);
            }
        }

        public static string BF_i2c_sensoren__MLX90614__Status_OBJECT_TEMPERATURE_FAILED {
            get {
                return ResourceManager.GetString("BF_i2c_sensoren__MLX90614__Status_OBJECT_TEMPERATURE_FAILED", resourceCulture);
            }
        }

        public static string BF_i2c_sensoren__MLX90614_X__DefaultName {
            get {
                return ResourceManager.GetString("BF_i2c_sensoren__MLX90614_X__DefaultName", resourceCulture);
            }
        }

        public static string BF_i2c_sensoren__MLX90614_X__Desc {
            get {
                return ResourceManager.GetString("BF_i2c_sensoren__MLX90614_X__Desc", resourceCulture);
            }
        }

        public static string BF_i2c_sensoren__MLX90614_X__din__DO_TA_MEAS_Desc {
            get {
                return ResourceManager.GetString("BF_i2c_sensoren__MLX90614_X__din__DO_TA_MEAS_Desc", resourceCulture);
            }
        }

        public static string BF_i2c_sensoren__MLX90614_X__din__ENABLE_Desc {
            get {
                return ResourceManager.GetString("BF_i2c_sensoren__MLX90614_X__din__ENABLE_Desc", resourceCulture);
            }
        }

        public static string BF_i2c_sensoren__MLX90614_X__dout__IS_VALID_Desc {
            get {
                return ResourceManager.GetString("BF_i2c_sensoren__MLX90614_X__dout__IS_VALID_Desc", resourceCulture);
            }
        }

        public static string BF_i2c_sensoren__MLX90614_X__Name {
            get {
                return ResourceManager.GetString("BF_i2c_sensoren__MLX90614_X__Name", resourceCulture);
            }
        }

        public static string BF_i2c_sensoren__MLX90614_X__nin__TA_OFFSET__Desc {
            get {
                return ResourceManager.GetString("BF_i2c_sensoren__MLX90614_X__nin__TA_OFFSET__Desc", resourceCulture);
            }
        }

        public static string BF_i2c_sensoren__MLX90614_X__nin__TO_OFFSET__Desc {
            get {
                return ResourceManager.GetString("BF_i2c_sensoren__MLX90614_X__nin__TO_OFFSET__Desc", resourceCulture);
            }
        }

        public static string BF_i2c_sensoren__MLX90614_X__nout__EMISSIVITY__Desc {
            get {
                return ResourceManager.GetString("BF_i2c_sensoren__MLX90614_X__nout__EMISSIVITY__Desc", resourceCulture);
            }
        }

        public static string BF_i2c_sensoren__MLX90614_X__nout__T_DEVICE__Desc {
            get {
                return ResourceManager.GetString("BF_i2c_sensoren__MLX90614_X__nout__T_DEVICE__Desc", resourceCulture);
            }
        }

        public static string BF_i2c_sensoren__MLX90614_X__nout__T_OBJECT__Desc {
            get {
                return ResourceManager.GetString("BF_i2c_sensoren__MLX90614_X__nout__T_OBJECT__Desc", resourceCulture);
            }
        }

        public static string BF_i2c_sensoren__MLX90614_X__param__SET_ERROR_VAL__Desc {
            get {
                return ResourceManager.GetString("BF_i2c_sensoren__MLX90614_X__param__SET_ERROR_VAL__Desc", resourceCulture);
            }
        }

        public static string BF_i2c_sensoren__MLX90614_X__setting__I2C_ADDR_DEFAULT__Desc {
            get {
                return ResourceManager.GetString("BF_i2c_sensoren__MLX90614_X__setting__I2C_ADDR_DEFAULT__Desc", resourceCulture);
            }
        }

        public static string BF_i2c_sensoren__MLX90614_X__setting__I2C_ADDR_USE__Desc {
            get {
                return ResourceManager.GetString("BF_i2c_sensoren__MLX90614_X__setting__I2C_ADDR_USE__Desc", resourceCulture);
            }
        }

        public static string BF_i2c_sensoren__MLX90614_X__setting__SETUPEMISSIVITY___Desc {
            get {
                return ResourceManager.GetString("BF_i2c_sensoren__MLX90614_X__setting__SETUPEMISSIVITY___Desc", resourceCulture);
            }
        }

        public static string BF_i2c_sensoren__MLX90614_X__Status_DEVICE_TEMPERATURE_FAILED {
            get {
                return ResourceManager.GetString("BF_i2c_sensoren__MLX90614_X__Status_DEVICE_TEMPERATURE_FAILED", resourceCulture);
            }
        }

        public static string BF_i2c_sensoren__MLX90614_X__Status_EMISSIVITY_READ_FAILED {
            get {
                return ResourceManager.GetString("BF_i2c_sensoren__MLX90614_X__Status_EMISSIVITY_READ_FAILED", resourceCulture);
            }
        }

        public static string BF_i2c_sensoren__MLX90614_X__Status_FUNCTION_UNAVAILABLE {
            get {
                return ResourceManager.GetString("BF_i2c_sensoren__MLX90614_X__Status_FUNCTION_UNAVAILABLE", resourceCulture);
            }
        }

        public static string BF_i2c_sensoren__MLX90614_X__Status_OBJECT_TEMPERATURE_FAILED {
            get {
                return ResourceManager.GetString("BF_i2c_sensoren__MLX90614_X__Status_OBJECT_TEMPERATURE_FAILED", resourceCulture);
            }
        }

        public static string BF_i2c_sensoren__MLX90614_X__Status_SENSOR_NOT_REACHABLE {
            get {
                return ResourceManager.GetString("BF_i2c_sensoren__MLX90614_X__Status_SENSOR_NOT_REACHABLE", resourceCulture);
            }
        }

        public static string BF_i2c_sensoren__MLX90642__DefaultName {
            get {
                return ResourceManager.GetString("BF_i2c_sensoren__MLX90642__DefaultName", resourceCulture);
            }
        }

        public static string BF_i2c_sensoren__MLX90642__Desc {
            get {
                return ResourceManager.GetString("BF_i2c_sensoren__MLX90642__Desc", resourceCulture);
            }
        }

        public static string BF_i2c_sensoren__MLX90642__din__ENABLE_Desc {
            get {
                return ResourceManager.GetString("BF_i2c_sensoren__MLX90642__din__ENABLE_Desc", resourceCulture);
            }
        }

        public static string BF_i2c_sensoren__MLX90642__din__USE_AREA_1_Desc {
            get {
                return ResourceManager.GetString("BF_i2c_sensoren__MLX90642__din__USE_AREA_1_Desc", resourceCulture);
            }
        }

        public static string BF_i2c_sensoren__MLX90642__din__USE_AREA_2_Desc {
            get {
                return ResourceManager.GetString("BF_i2c_sensoren__MLX90642__din__USE_AREA_2_Desc", resourceCulture);
            }
        }

        public static string BF_i2c_sensoren__MLX90642__din__USE_AREA_3_Desc {
            get {
                return ResourceManager.GetString("BF_i2c_sensoren__MLX90642__din__USE_AREA_3_Desc", resourceCulture);
            }
        }

        public static string BF_i2c_sensoren__MLX90642__dout__IS_VALID_Desc {
            get {
                return ResourceManager.GetString("BF_i2c_sensoren__MLX90642__dout__IS_VALID_Desc", resourceCulture);
            }
        }

        public static string BF_i2c_sensoren__MLX90642__Name {
            get {
                return ResourceManager.GetString("BF_i2c_sensoren__MLX90642__Name", resourceCulture);
            }
        }

        public static string BF_i2c_sensoren__MLX90642__nin__AREA_1__Desc {
            get {
                return ResourceManager.GetString("BF_i2c_sensoren__MLX90642__nin__AREA_1__Desc", resourceCulture);
            }
        }

        public static string BF_i2c_sensoren__MLX90642__nin__AREA_2__Desc {
            get {
                return ResourceManager.GetString("BF_i2c_sensoren__MLX90642__nin__AREA_2__Desc", resourceCulture);
            }
        }

        public static string BF_i2c_sensoren__MLX90642__nin__AREA_3__Desc {
            get {
                return ResourceManager.GetString("BF_i2c_sensoren__MLX90642__nin__AREA_3__Desc", resourceCulture);
            }
        }

        public static string BF_i2c_sensoren__MLX90642__nin__EMISSIVITY__Desc {
            get {
                return ResourceManager.GetString("BF_i2c_sensoren__MLX90642__nin__EMISSIVITY__Desc", resourceCulture);
            }
        }

        public static string BF_i2c_sensoren__MLX90642__nout__AREA1_DELTA__Desc {
            get {
                return ResourceManager.GetString("BF_i2c_sensoren__MLX90642__nout__AREA1_DELTA__Desc", resourceCulture);
            }
        }

        public static string BF_i2c_sensoren__MLX90642__nout__AREA1_MAX__Desc {
            get {
                return ResourceManager.GetString("BF_i2c_sensoren__MLX90642__nout__AREA1_MAX__Desc", resourceCulture);
            }
        }

        public static string BF_i2c_sensoren__MLX90642__nout__AREA1_MEAN__Desc {
            get {
                return ResourceManager.GetString("BF_i2c_sensoren__MLX90642__nout__AREA1_MEAN__Desc", resourceCulture);
            }
        }

        public static string BF_i2c_sensoren__MLX90642__nout__AREA1_MIN__Desc {
            get {
                return ResourceManager.GetString("BF_i2c_sensoren__MLX90642__nout__AREA1_MIN__Desc", resourceCulture);
            }
        }

        public static string BF_i2c_sensoren__MLX90642__nout__AREA1_OUT_1__Desc {
            get {
                return ResourceManager.GetString("BF_i2c_sensoren__MLX90642__nout__AREA1_OUT_1__Desc", resourceCulture);
            }
        }

        public static string BF_i2c_sensoren__MLX90642__nout__AREA1_OUT_2__Desc {
            get {
                return ResourceManager.GetString("BF_i2c_sensoren__MLX90642__nout__AREA1_OUT_2__Desc", resourceCulture);
            }
        }

        public static string BF_i2c_sensoren__MLX90642__nout__AREA1_OUT_3__Desc {
            get {
                return ResourceManager.GetString("BF_i2c_sensoren__MLX90642__nout__AREA1_OUT_3__Desc", resourceCulture);
            }
        }

        public static string BF_i2c_sensoren__MLX90642__nout__AREA1_OUT_4__Desc {
            get {
                return ResourceManager.GetString("BF_i2c_sensoren__MLX90642__nout__AREA1_OUT_4__Desc", resourceCulture);
            }
        }

        public static string BF_i2c_sensoren__MLX90642__nout__AREA1_OUT_5__Desc {
            get {
                return ResourceManager.GetString("BF_i2c_sensoren__MLX90642__nout__AREA1_OUT_5__Desc", resourceCulture);
            }
        }

        public static string BF_i2c_sensoren__MLX90642__nout__AREA1_OUT_6__Desc {
            get {
                return ResourceManager.GetString("BF_i2c_sensoren__MLX90642__nout__AREA1_OUT_6__Desc", resourceCulture);
            }
        }

        public static string BF_i2c_sensoren__MLX90642__nout__AREA1_OUT_7__Desc {
            get {
                return ResourceManager.GetString("BF_i2c_sensoren__MLX90642__nout__AREA1_OUT_7__Desc", resourceCulture);
            }
        }

        public static string BF_i2c_sensoren__MLX90642__nout__AREA1_OUT_8__Desc {
            get {
                return ResourceManager.GetString("BF_i2c_sensoren__MLX90642__nout__AREA1_OUT_8__Desc", resourceCulture);
            }
        }

        public static string BF_i2c_sensoren__MLX90642__nout__AREA2_DELTA__Desc {
            get {
                return ResourceManager.GetString("BF_i2c_sensoren__MLX90642__nout__AREA2_DELTA__Desc", resourceCulture);
            }
        }

        public static string BF_i2c_sensoren__MLX90642__nout__AREA2_MAX__Desc {
            get {
                return ResourceManager.GetString("BF_i2c_sensoren__MLX90642__nout__AREA2_MAX__Desc", resourceCulture);
            }
        }

        public static string BF_i2c_sensoren__MLX90642__nout__AREA2_MEAN__Desc {
            get {
                return ResourceManager.GetString("BF_i2c_sensoren__MLX90642__nout__AREA2_MEAN__Desc", resourceCulture);
            }
        }

        public static string BF_i2c_sensoren__MLX90642__nout__AREA2_MIN__Desc {
            get {
                return ResourceManager.GetString("BF_i2c_sensoren__MLX90642__nout__AREA2_MIN__Desc", resourceCulture);
            }
        }

        public static string BF_i2c_sensoren__MLX90642__nout__AREA3_MEAN__Desc {
            get {
                return ResourceManager.GetString("BF_i2c_sensoren__MLX90642__nout__AREA3_MEAN__Desc", resourceCulture);
            }
        }

        public static string BF_i2c_sensoren__MLX90642__nout__FRAME_COUNTER__Desc {
            get {
                return ResourceManager.GetString("BF_i2c_sensoren__MLX90642__nout__FRAME_COUNTER__Desc", resourceCulture);
            }
        }

        public static string BF_i2c_sensoren__MLX90642__nout__TA__Desc {
            get {
                return ResourceManager.GetString("BF_i2c_sensoren__MLX90642__nout__TA__Desc", resourceCulture);
            }
        }

        public static string BF_i2c_sensoren__MLX90642__param__MIN_MAX_4__Desc {
            get {
                return ResourceManager.GetString("BF_i2c_sensoren__MLX90642__param__MIN_MAX_4__Desc", resourceCulture);
            }
        }

        public static string BF_i2c_sensoren__MLX90642__param__RATE__Desc {
            get {
                return ResourceManager.GetString("BF_i2c_sensoren__MLX90642__param__RATE__Desc", resourceCulture);
            }
        }
    }
}
