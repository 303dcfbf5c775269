namespace valleLia.Resources {
    /// <summary>
    ///   Eine stark typisierte Ressourcenklasse, die u. a. zum Nachschlagen von Zeichenfolgen usw. verwendet werden kann.
    /// </summary>
    public partial class API_Strings {
        
        public static string BF_analogwertverarbeitung__MULTIPLEXER2__Status_FUNCTION_UNAVAILABLE {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__MULTIPLEXER2__Status_FUNCTION_UNAVAILABLE", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__MULTIPLEXER4__DefaultName {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__MULTIPLEXER4__DefaultName", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__MULTIPLEXER4__Desc {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__MULTIPLEXER4__Desc", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__MULTIPLEXER4__din__AUSWAHL_0_Desc {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__MULTIPLEXER4__din__AUSWAHL_0_Desc", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__MULTIPLEXER4__din__AUSWAHL_1_Desc {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__MULTIPLEXER4__din__AUSWAHL_1_Desc", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__MULTIPLEXER4__Name {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__MULTIPLEXER4__Name", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__MULTIPLEXER4__nin__IN1__Desc {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__MULTIPLEXER4__nin__IN1__Desc", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__MULTIPLEXER4__nin__IN2__Desc {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__MULTIPLEXER4__nin__IN2__Desc", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__MULTIPLEXER4__nin__IN3__Desc {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__MULTIPLEXER4__nin__IN3__Desc", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__MULTIPLEXER4__nin__IN4__Desc {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__MULTIPLEXER4__nin__IN4__Desc", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__MULTIPLEXER4__nout__OUT__Desc {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__MULTIPLEXER4__nout__OUT__Desc", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__MULTIPLEXER4__Status_FUNCTION_UNAVAILABLE {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__MULTIPLEXER4__Status_FUNCTION_UNAVAILABLE", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__PLAUSIBILITAET__DefaultName {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__PLAUSIBILITAET__DefaultName", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__PLAUSIBILITAET__Desc {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__PLAUSIBILITAET__Desc", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__PLAUSIBILITAET__din__USE_DEFAULT_Desc {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__PLAUSIBILITAET__din__USE_DEFAULT_Desc", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__PLAUSIBILITAET__dout__IM_INTERVALL_Desc {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__PLAUSIBILITAET__dout__IM_INTERVALL_Desc", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__PLAUSIBILITAET__Name {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__PLAUSIBILITAET__Name", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__PLAUSIBILITAET__nin__DEFAULT__Desc {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__PLAUSIBILITAET__nin__DEFAULT__Desc", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__PLAUSIBILITAET__nin__MAX__Desc {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__PLAUSIBILITAET__nin__MAX__Desc", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__PLAUSIBILITAET__nin__MIN__Desc {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__PLAUSIBILITAET__nin__MIN__Desc", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__PLAUSIBILITAET__nin__X__Desc {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__PLAUSIBILITAET__nin__X__Desc", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__PLAUSIBILITAET__nout__Y__Desc {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__PLAUSIBILITAET__nout__Y__Desc", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__PLAUSIBILITAET__Status_FUNCTION_UNAVAILABLE {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__PLAUSIBILITAET__Status_FUNCTION_UNAVAILABLE", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__PROZENT__DefaultName {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__PROZENT__DefaultName", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__PROZENT__Desc {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__PROZENT__Desc", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__PROZENT__din__SET_DOWN_VALUE_Desc {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__PROZENT__din__SET_DOWN_VALUE_Desc", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__PROZENT__din__SET_UP_VALUE_Desc {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__PROZENT__din__SET_UP_VALUE_Desc", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__PROZENT__dout__ISOVER100_Desc {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__PROZENT__dout__ISOVER100_Desc", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__PROZENT__dout__ISUNDER0_Desc {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__PROZENT__dout__ISUNDER0_Desc", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__PROZENT__Name {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__PROZENT__Name", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__PROZENT__nin__DOWN__Desc {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__PROZENT__nin__DOWN__Desc", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__PROZENT__nin__UP__Desc {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__PROZENT__nin__UP__Desc", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__PROZENT__nin__X__Desc {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__PROZENT__nin__X__Desc", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__PROZENT__nout__Y__Desc {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__PROZENT__nout__Y__Desc", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__PROZENT__param__LIMIT__Desc {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__PROZENT__param__LIMIT__Desc", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__PROZENT__setting__DOWN__Desc {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__PROZENT__setting__DOWN__Desc", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__PROZENT__Status_FUNCTION_UNAVAILABLE {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__PROZENT__Status_FUNCTION_UNAVAILABLE", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__RAMPE__DefaultName {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__RAMPE__DefaultName", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__RAMPE__Desc {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__RAMPE__Desc", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__RAMPE__din__ENABLE_Desc {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__RAMPE__din__ENABLE_Desc", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__RAMPE__dout__ISRAMP_Desc {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__RAMPE__dout__ISRAMP_Desc", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__RAMPE__Name {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__RAMPE__Name", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__RAMPE__nin__RAMP__Desc {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__RAMPE__nin__RAMP__Desc", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__RAMPE__nin__X__Desc {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__RAMPE__nin__X__Desc", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__RAMPE__nout__Y__Desc {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__RAMPE__nout__Y__Desc", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__RAMPE__Status_FUNCTION_UNAVAILABLE {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__RAMPE__Status_FUNCTION_UNAVAILABLE", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__REDUNDANZ_3___DefaultName {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__REDUNDANZ_3___DefaultName", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__REDUNDANZ_3___Desc {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__REDUNDANZ_3___Desc", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__REDUNDANZ_3___din__RESET_ERROR_Desc {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__REDUNDANZ_3___din__RESET_ERROR_Desc", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__REDUNDANZ_3___din__RESET_WARN_Desc {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__REDUNDANZ_3___din__RESET_WARN_Desc", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__REDUNDANZ_3___dout__ERROR_Desc {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__REDUNDANZ_3___dout__ERROR_Desc", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__REDUNDANZ_3___dout__ISVALID1_Desc {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__REDUNDANZ_3___dout__ISVALID1_Desc", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__REDUNDANZ_3___dout__ISVALID2_Desc {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__REDUNDANZ_3___dout__ISVALID2_Desc", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__REDUNDANZ_3___dout__ISVALID3_Desc {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__REDUNDANZ_3___dout__ISVALID3_Desc", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__REDUNDANZ_3___dout__VALID_Desc {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__REDUNDANZ_3___dout__VALID_Desc", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__REDUNDANZ_3___dout__WARN_Desc {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__REDUNDANZ_3___dout__WARN_Desc", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__REDUNDANZ_3___Name {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__REDUNDANZ_3___Name", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__REDUNDANZ_3___nin__INTERVALL__Desc {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__REDUNDANZ_3___nin__INTERVALL__Desc", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__REDUNDANZ_3___nin__TIME__Desc {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__REDUNDANZ_3___nin__TIME__Desc", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__REDUNDANZ_3___nin__X1__Desc {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__REDUNDANZ_3___nin__X1__Desc", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__REDUNDANZ_3___nin__X2__Desc {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__REDUNDANZ_3___nin__X2__Desc", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__REDUNDANZ_3___nin__X3__Desc {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__REDUNDANZ_3___nin__X3__Desc", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__REDUNDANZ_3___nout__Y__Desc {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__REDUNDANZ_3___nout__Y__Desc", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__REDUNDANZ_3___Status_FUNCTION_UNAVAILABLE {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__REDUNDANZ_3___Status_FUNCTION_UNAVAILABLE", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__RGB_CODE__DefaultName {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__RGB_CODE__DefaultName", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__RGB_CODE__Desc {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__RGB_CODE__Desc", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__RGB_CODE__Name {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__RGB_CODE__Name", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__RGB_CODE__nin__MAX__Desc {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__RGB_CODE__nin__MAX__Desc", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__RGB_CODE__nin__MIN__Desc {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__RGB_CODE__nin__MIN__Desc", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__RGB_CODE__nin__VALUE__Desc {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__RGB_CODE__nin__VALUE__Desc", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__RGB_CODE__nout__B__Desc {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__RGB_CODE__nout__B__Desc", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__RGB_CODE__nout__G__Desc {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__RGB_CODE__nout__G__Desc", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__RGB_CODE__nout__R__Desc {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__RGB_CODE__nout__R__Desc", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__RGB_CODE__nout__RGB_COLOR__Desc {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__RGB_CODE__nout__RGB_COLOR__Desc", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__RGB_CODE__Status_FUNCTION_UNAVAILABLE {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__RGB_CODE__Status_FUNCTION_UNAVAILABLE", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__RGB_INDICATOR__DefaultName {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__RGB_INDICATOR__DefaultName", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__RGB_INDICATOR__Desc {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__RGB_INDICATOR__Desc", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__RGB_INDICATOR__din__BLINK_Desc {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__RGB_INDICATOR__din__BLINK_Desc", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__RGB_INDICATOR__din__ENABLE_Desc {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__RGB_INDICATOR__din__ENABLE_Desc", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__RGB_INDICATOR__din__SET_DEFAULT_Desc {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__RGB_INDICATOR__din__SET_DEFAULT_Desc", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__RGB_INDICATOR__Name {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__RGB_INDICATOR__Name", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__RGB_INDICATOR__nin__BLINK_COLOR__Desc {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__RGB_INDICATOR__nin__BLINK_COLOR__Desc", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__RGB_INDICATOR__nin__BLINK_TIME__Desc {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__RGB_INDICATOR__nin__BLINK_TIME__Desc", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__RGB_INDICATOR__nin__DEFAULT_COLOR__Desc {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__RGB_INDICATOR__nin__DEFAULT_COLOR__Desc", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__RGB_INDICATOR__nin__DELTA__Desc {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__RGB_INDICATOR__nin__DELTA__Desc", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__RGB_INDICATOR__nin__VAL__Desc {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__RGB_INDICATOR__nin__VAL__Desc", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__RGB_INDICATOR__nin__X__Desc {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__RGB_INDICATOR__nin__X__Desc", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__RGB_INDICATOR__nout__GRB_COLOR__Desc {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__RGB_INDICATOR__nout__GRB_COLOR__Desc", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__RGB_INDICATOR__nout__RGB_COLOR__Desc {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__RGB_INDICATOR__nout__RGB_COLOR__Desc", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__RGB_INDICATOR__Status_FUNCTION_UNAVAILABLE {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__RGB_INDICATOR__Status_FUNCTION_UNAVAILABLE", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__SCALE_LINEAR__DefaultName {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__SCALE_LINEAR__DefaultName", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__SCALE_LINEAR__Desc {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__SCALE_LINEAR__Desc", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__SCALE_LINEAR__Name {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__SCALE_LINEAR__Name", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__SCALE_LINEAR__nin__A0__Desc {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__SCALE_LINEAR__nin__A0__Desc", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__SCALE_LINEAR__nin__A1__Desc {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__SCALE_LINEAR__nin__A1__Desc", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__SCALE_LINEAR__nin__SIGNAL__Desc {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__SCALE_LINEAR__nin__SIGNAL__Desc", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__SCALE_LINEAR__nout__OUT__Desc {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__SCALE_LINEAR__nout__OUT__Desc", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__SCALE_LINEAR__Status_FUNCTION_UNAVAILABLE {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__SCALE_LINEAR__Status_FUNCTION_UNAVAILABLE", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__SCALE_POLYNOM__DefaultName {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__SCALE_POLYNOM__DefaultName", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__SCALE_POLYNOM__Desc {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__SCALE_POLYNOM__Desc", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__SCALE_POLYNOM__Name {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__SCALE_POLYNOM__Name", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__SCALE_POLYNOM__nin__A0__Desc {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__SCALE_POLYNOM__nin__A0__Desc", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__SCALE_POLYNOM__nin__A1__Desc {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__SCALE_POLYNOM__nin__A1__Desc", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__SCALE_POLYNOM__nin__A2__Desc {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__SCALE_POLYNOM__nin__A2__Desc", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__SCALE_POLYNOM__nin__SIGNAL__Desc {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__SCALE_POLYNOM__nin__SIGNAL__Desc", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__SCALE_POLYNOM__nout__OUT__Desc {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__SCALE_POLYNOM__nout__OUT__Desc", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__SCALE_POLYNOM__Status_FUNCTION_UNAVAILABLE {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__SCALE_POLYNOM__Status_FUNCTION_UNAVAILABLE", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__SCHLEICHMENGEN__DefaultName {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__SCHLEICHMENGEN__DefaultName", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__SCHLEICHMENGEN__Desc {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__SCHLEICHMENGEN__Desc", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__SCHLEICHMENGEN__dout__ISNULL_Desc {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__SCHLEICHMENGEN__dout__ISNULL_Desc", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__SCHLEICHMENGEN__Name {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__SCHLEICHMENGEN__Name", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__SCHLEICHMENGEN__nin__LIMIT__Desc {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__SCHLEICHMENGEN__nin__LIMIT__Desc", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__SCHLEICHMENGEN__nin__X__Desc {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__SCHLEICHMENGEN__nin__X__Desc", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__SCHLEICHMENGEN__nout__Y__Desc {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__SCHLEICHMENGEN__nout__Y__Desc", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__SCHLEICHMENGEN__Status_FUNCTION_UNAVAILABLE {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__SCHLEICHMENGEN__Status_FUNCTION_UNAVAILABLE", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__SENSOR_ARRAY__DefaultName {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__SENSOR_ARRAY__DefaultName", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__SENSOR_ARRAY__Desc {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__SENSOR_ARRAY__Desc", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__SENSOR_ARRAY__din__AUTOMASK_Desc {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__SENSOR_ARRAY__din__AUTOMASK_Desc", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__SENSOR_ARRAY__din__DO_IMPULSE_Desc {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__SENSOR_ARRAY__din__DO_IMPULSE_Desc", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__SENSOR_ARRAY__din__T_IMPULS_Desc {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__SENSOR_ARRAY__din__T_IMPULS_Desc", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__SENSOR_ARRAY__dout__RECALC_Desc {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__SENSOR_ARRAY__dout__RECALC_Desc", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__SENSOR_ARRAY__Name {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__SENSOR_ARRAY__Name", resourceCulture);
            }
        }
        
        public static string BF_analogwertverarbeitung__SENSOR_ARRAY__nin__INTERVAL__Desc {
            get {
                return ResourceManager.GetString("BF_analogwertverarbeitung__SENSOR_ARRAY__nin__INTERVAL__Desc", resourceCulture);
            }
        }
    }
}
