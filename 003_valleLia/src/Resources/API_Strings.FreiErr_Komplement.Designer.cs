namespace valleLia.Resources {
    public partial class API_Strings {
        
        public static string BF_frei__ERR__Name {
            get {
                return ResourceManager.GetString("BF_frei__ERR__Name", resourceCulture);
            }
        }
        
        public static string BF_frei__ERR__Status_FUNCTION_UNAVAILABLE {
            get {
                return ResourceManager.GetString("BF_frei__ERR__Status_FUNCTION_UNAVAILABLE", resourceCulture);
            }
        }
        
        public static string BF_frei__FREI__DefaultName {
            get {
                return ResourceManager.GetString("BF_frei__FREI__DefaultName", resourceCulture);
            }
        }
        
        public static string BF_frei__FREI__Desc {
            get {
                return ResourceManager.GetString("BF_frei__FREI__Desc", resourceCulture);
            }
        }
        
        public static string BF_frei__FREI__Name {
            get {
                return ResourceManager.GetString("BF_frei__FREI__Name", resourceCulture);
            }
        }
        
        public static string BF_frei__FREI__Status_FUNCTION_UNAVAILABLE {
            get {
                return ResourceManager.GetString("BF_frei__FREI__Status_FUNCTION_UNAVAILABLE", resourceCulture);
            }
        }
        
        public static string BF_ganzzahl_arithmetik__ABSOLUTWERT__DefaultName {
            get {
                return ResourceManager.GetString("BF_ganzzahl_arithmetik__ABSOLUTWERT__DefaultName", resourceCulture);
            }
        }
        
        public static string BF_ganzzahl_arithmetik__ABSOLUTWERT__Desc {
            get {
                return ResourceManager.GetString("BF_ganzzahl_arithmetik__ABSOLUTWERT__Desc", resourceCulture);
            }
        }
        
        public static string BF_ganzzahl_arithmetik__ABSOLUTWERT__Name {
            get {
                return ResourceManager.GetString("BF_ganzzahl_arithmetik__ABSOLUTWERT__Name", resourceCulture);
            }
        }
        
        public static string BF_ganzzahl_arithmetik__ABSOLUTWERT__nin__X__Desc {
            get {
                return ResourceManager.GetString("BF_ganzzahl_arithmetik__ABSOLUTWERT__nin__X__Desc", resourceCulture);
            }
        }
        
        public static string BF_ganzzahl_arithmetik__ABSOLUTWERT__nout__Y__Desc {
            get {
                return ResourceManager.GetString("BF_ganzzahl_arithmetik__ABSOLUTWERT__nout__Y__Desc", resourceCulture);
            }
        }
        
        public static string BF_ganzzahl_arithmetik__ABSOLUTWERT__Status_FUNCTION_UNAVAILABLE {
            get {
                return ResourceManager.GetString("BF_ganzzahl_arithmetik__ABSOLUTWERT__Status_FUNCTION_UNAVAILABLE", resourceCulture);
            }
        }
        
        public static string BF_ganzzahl_arithmetik__ADD_SUB__DefaultName {
            get {
                return ResourceManager.GetString("BF_ganzzahl_arithmetik__ADD_SUB__DefaultName", resourceCulture);
            }
        }
        
        public static string BF_ganzzahl_arithmetik__ADD_SUB__Desc {
            get {
                return ResourceManager.GetString("BF_ganzzahl_arithmetik__ADD_SUB__Desc", resourceCulture);
            }
        }
        
        public static string BF_ganzzahl_arithmetik__ADD_SUB__din__ADD_ADD_Desc {
            get {
                return ResourceManager.GetString("BF_ganzzahl_arithmetik__ADD_SUB__din__ADD_ADD_Desc", resourceCulture);
            }
        }
        
        public static string BF_ganzzahl_arithmetik__ADD_SUB__din__ADD_Desc {
            get {
                return ResourceManager.GetString("BF_ganzzahl_arithmetik__ADD_SUB__din__ADD_Desc", resourceCulture);
            }
        }
        
        public static string BF_ganzzahl_arithmetik__ADD_SUB__din__ENABLE_Desc {
            get {
                return ResourceManager.GetString("BF_ganzzahl_arithmetik__ADD_SUB__din__ENABLE_Desc", resourceCulture);
            }
        }
        
        public static string BF_ganzzahl_arithmetik__ADD_SUB__din__RESET_Desc {
            get {
                return ResourceManager.GetString("BF_ganzzahl_arithmetik__ADD_SUB__din__RESET_Desc", resourceCulture);
            }
        }
        
        public static string BF_ganzzahl_arithmetik__ADD_SUB__din__SUB__SUB_Desc {
            get {
                return ResourceManager.GetString("BF_ganzzahl_arithmetik__ADD_SUB__din__SUB__SUB_Desc", resourceCulture);
            }
        }
        
        public static string BF_ganzzahl_arithmetik__ADD_SUB__din__SUB_Desc {
            get {
                return ResourceManager.GetString("BF_ganzzahl_arithmetik__ADD_SUB__din__SUB_Desc", resourceCulture);
            }
        }
        
        public static string BF_ganzzahl_arithmetik__ADD_SUB__dout__IS_ENABLE_Desc {
            get {
                return ResourceManager.GetString("BF_ganzzahl_arithmetik__ADD_SUB__dout__IS_ENABLE_Desc", resourceCulture);
            }
        }
        
        public static string BF_ganzzahl_arithmetik__ADD_SUB__dout__IS_INTERVAL_Desc {
            get {
                return ResourceManager.GetString("BF_ganzzahl_arithmetik__ADD_SUB__dout__IS_INTERVAL_Desc", resourceCulture);
            }
        }
        
        public static string BF_ganzzahl_arithmetik__ADD_SUB__dout__IS_MAX_Desc {
            get {
                return ResourceManager.GetString("BF_ganzzahl_arithmetik__ADD_SUB__dout__IS_MAX_Desc", resourceCulture);
            }
        }
        
        public static string BF_ganzzahl_arithmetik__ADD_SUB__dout__IS_MIN_Desc {
            get {
                return ResourceManager.GetString("BF_ganzzahl_arithmetik__ADD_SUB__dout__IS_MIN_Desc", resourceCulture);
            }
        }
        
        public static string BF_ganzzahl_arithmetik__ADD_SUB__Name {
            get {
                return ResourceManager.GetString("BF_ganzzahl_arithmetik__ADD_SUB__Name", resourceCulture);
            }
        }
        
        public static string BF_ganzzahl_arithmetik__ADD_SUB__nin__ADD_ADD_VAL__Desc {
            get {
                return ResourceManager.GetString("BF_ganzzahl_arithmetik__ADD_SUB__nin__ADD_ADD_VAL__Desc", resourceCulture);
            }
        }
        
        public static string BF_ganzzahl_arithmetik__ADD_SUB__nin__ADD_VAL__Desc {
            get {
                return ResourceManager.GetString("BF_ganzzahl_arithmetik__ADD_SUB__nin__ADD_VAL__Desc", resourceCulture);
            }
        }
        
        public static string BF_ganzzahl_arithmetik__ADD_SUB__nin__DEFAULT__Desc {
            get {
                return ResourceManager.GetString("BF_ganzzahl_arithmetik__ADD_SUB__nin__DEFAULT__Desc", resourceCulture);
            }
        }
        
        public static string BF_ganzzahl_arithmetik__ADD_SUB__nin__MAX__Desc {
            get {
                return ResourceManager.GetString("BF_ganzzahl_arithmetik__ADD_SUB__nin__MAX__Desc", resourceCulture);
            }
        }
        
        public static string BF_ganzzahl_arithmetik__ADD_SUB__nin__MIN__Desc {
            get {
                return ResourceManager.GetString("BF_ganzzahl_arithmetik__ADD_SUB__nin__MIN__Desc", resourceCulture);
            }
        }
        
        public static string BF_ganzzahl_arithmetik__ADD_SUB__nin__SUB_SUB_VAL__Desc {
            get {
                return ResourceManager.GetString("BF_ganzzahl_arithmetik__ADD_SUB__nin__SUB_SUB_VAL__Desc", resourceCulture);
            }
        }
        
        public static string BF_ganzzahl_arithmetik__ADD_SUB__nin__SUB_VAL__Desc {
            get {
                return ResourceManager.GetString("BF_ganzzahl_arithmetik__ADD_SUB__nin__SUB_VAL__Desc", resourceCulture);
            }
        }
        
        public static string BF_ganzzahl_arithmetik__ADD_SUB__nin__X__Desc {
            get {
                return ResourceManager.GetString("BF_ganzzahl_arithmetik__ADD_SUB__nin__X__Desc", resourceCulture);
            }
        }
        
        public static string BF_ganzzahl_arithmetik__ADD_SUB__nout__Y__Desc {
            get {
                return ResourceManager.GetString("BF_ganzzahl_arithmetik__ADD_SUB__nout__Y__Desc", resourceCulture);
            }
        }
        
        public static string BF_ganzzahl_arithmetik__ADD_SUB__nout__Y_INTERVAL__Desc {
            get {
                return ResourceManager.GetString("BF_ganzzahl_arithmetik__ADD_SUB__nout__Y_INTERVAL__Desc", resourceCulture);
            }
        }
        
        public static string BF_ganzzahl_arithmetik__ADD_SUB__Status_FUNCTION_UNAVAILABLE {
            get {
                return ResourceManager.GetString("BF_ganzzahl_arithmetik__ADD_SUB__Status_FUNCTION_UNAVAILABLE", resourceCulture);
            }
        }
        
        public static string BF_ganzzahl_arithmetik__ADDITION__DefaultName {
            get {
                return ResourceManager.GetString("BF_ganzzahl_arithmetik__ADDITION__DefaultName", resourceCulture);
            }
        }
        
        public static string BF_ganzzahl_arithmetik__ADDITION__Desc {
            get {
                return ResourceManager.GetString("BF_ganzzahl_arithmetik__ADDITION__Desc", resourceCulture);
            }
        }
        
        public static string BF_ganzzahl_arithmetik__ADDITION__Name {
            get {
                return ResourceManager.GetString("BF_ganzzahl_arithmetik__ADDITION__Name", resourceCulture);
            }
        }
        
        public static string BF_ganzzahl_arithmetik__ADDITION__nin__X1__Desc {
            get {
                return ResourceManager.GetString("BF_ganzzahl_arithmetik__ADDITION__nin__X1__Desc", resourceCulture);
            }
        }
        
        public static string BF_ganzzahl_arithmetik__ADDITION__nin__X2__Desc {
            get {
                return ResourceManager.GetString("BF_ganzzahl_arithmetik__ADDITION__nin__X2__Desc", resourceCulture);
            }
        }
        
        public static string BF_ganzzahl_arithmetik__ADDITION__nout__Y__Desc {
            get {
                return ResourceManager.GetString("BF_ganzzahl_arithmetik__ADDITION__nout__Y__Desc", resourceCulture);
            }
        }
        
        public static string BF_ganzzahl_arithmetik__ADDITION__Status_FUNCTION_UNAVAILABLE {
            get {
                return ResourceManager.GetString("BF_ganzzahl_arithmetik__ADDITION__Status_FUNCTION_UNAVAILABLE", resourceCulture);
            }
        }
        
        public static string BF_ganzzahl_arithmetik__AUFSUMMIEREN__DefaultName {
            get {
                return ResourceManager.GetString("BF_ganzzahl_arithmetik__AUFSUMMIEREN__DefaultName", resourceCulture);
            }
        }
        
        public static string BF_ganzzahl_arithmetik__AUFSUMMIEREN__Desc {
            get {
                return ResourceManager.GetString("BF_ganzzahl_arithmetik__AUFSUMMIEREN__Desc", resourceCulture);
            }
        }
        
        public static string BF_ganzzahl_arithmetik__AUFSUMMIEREN__din__ADD_Desc {
            get {
                return ResourceManager.GetString("BF_ganzzahl_arithmetik__AUFSUMMIEREN__din__ADD_Desc", resourceCulture);
            }
        }
        
        public static string BF_ganzzahl_arithmetik__AUFSUMMIEREN__din__RESET_Desc {
            get {
                return ResourceManager.GetString("BF_ganzzahl_arithmetik__AUFSUMMIEREN__din__RESET_Desc", resourceCulture);
            }
        }
        
        public static string BF_ganzzahl_arithmetik__AUFSUMMIEREN__Name {
            get {
                return ResourceManager.GetString("BF_ganzzahl_arithmetik__AUFSUMMIEREN__Name", resourceCulture);
            }
        }
        
        public static string BF_ganzzahl_arithmetik__AUFSUMMIEREN__nin__X__Desc {
            get {
                return ResourceManager.GetString("BF_ganzzahl_arithmetik__AUFSUMMIEREN__nin__X__Desc", resourceCulture);
            }
        }
        
        public static string BF_ganzzahl_arithmetik__AUFSUMMIEREN__nout__COUNT__Desc {
            get {
                return ResourceManager.GetString("BF_ganzzahl_arithmetik__AUFSUMMIEREN__nout__COUNT__Desc", resourceCulture);
            }
        }
        
        public static string BF_ganzzahl_arithmetik__AUFSUMMIEREN__nout__MEAN__Desc {
            get {
                return ResourceManager.GetString("BF_ganzzahl_arithmetik__AUFSUMMIEREN__nout__MEAN__Desc", resourceCulture);
            }
        }
        
        public static string BF_ganzzahl_arithmetik__AUFSUMMIEREN__nout__Y__Desc {
            get {
                return ResourceManager.GetString("BF_ganzzahl_arithmetik__AUFSUMMIEREN__nout__Y__Desc", resourceCulture);
            }
        }
        
        public static string BF_ganzzahl_arithmetik__AUFSUMMIEREN__Status_FUNCTION_UNAVAILABLE {
            get {
                return ResourceManager.GetString("BF_ganzzahl_arithmetik__AUFSUMMIEREN__Status_FUNCTION_UNAVAILABLE", resourceCulture);
            }
        }
        
        public static string BF_ganzzahl_arithmetik__BITOPERATIONEN___DefaultName {
            get {
                return ResourceManager.GetString("BF_ganzzahl_arithmetik__BITOPERATIONEN___DefaultName", resourceCulture);
            }
        }
        
        public static string BF_ganzzahl_arithmetik__BITOPERATIONEN___Desc {
            get {
                return ResourceManager.GetString("BF_ganzzahl_arithmetik__BITOPERATIONEN___Desc", resourceCulture);
            }
        }
        
        public static string BF_ganzzahl_arithmetik__BITOPERATIONEN___Name {
            get {
                return ResourceManager.GetString("BF_ganzzahl_arithmetik__BITOPERATIONEN___Name", resourceCulture);
            }
        }
        
        public static string BF_ganzzahl_arithmetik__BITOPERATIONEN___nin__X1__Desc {
            get {
                return ResourceManager.GetString("BF_ganzzahl_arithmetik__BITOPERATIONEN___nin__X1__Desc", resourceCulture);
            }
        }
        
        public static string BF_ganzzahl_arithmetik__BITOPERATIONEN___nin__X2__Desc {
            get {
                return ResourceManager.GetString("BF_ganzzahl_arithmetik__BITOPERATIONEN___nin__X2__Desc", resourceCulture);
            }
        }
        
        public static string BF_ganzzahl_arithmetik__BITOPERATIONEN___nout__Y__Desc {
            get {
                return ResourceManager.GetString("BF_ganzzahl_arithmetik__BITOPERATIONEN___nout__Y__Desc", resourceCulture);
            }
        }
        
        public static string BF_ganzzahl_arithmetik__BITOPERATIONEN___param__FUNKTION__Desc {
            get {
                return ResourceManager.GetString("BF_ganzzahl_arithmetik__BITOPERATIONEN___param__FUNKTION__Desc", resourceCulture);
            }
        }
        
        public static string BF_ganzzahl_arithmetik__BITOPERATIONEN___param__FUNKTION__option__BITWEISE_ODER__Desc {
            get {
                return ResourceManager.GetString("BF_ganzzahl_arithmetik__BITOPERATIONEN___param__FUNKTION__option__BITWEISE_ODER__Desc", resourceCulture);
            }
        }
        
        public static string BF_ganzzahl_arithmetik__BITOPERATIONEN___param__FUNKTION__option__BITWEISE_SHIFT_LEFT__Desc {
            get {
                return ResourceManager.GetString("BF_ganzzahl_arithmetik__BITOPERATIONEN___param__FUNKTION__option__BITWEISE_SHIFT_LEFT__Desc", resourceCulture);
            }
        }
        
        public static string BF_ganzzahl_arithmetik__BITOPERATIONEN___param__FUNKTION__option__BITWEISE_SHIFT_RIGHT__Desc {
            get {
                return ResourceManager.GetString("BF_ganzzahl_arithmetik__BITOPERATIONEN___param__FUNKTION__option__BITWEISE_SHIFT_RIGHT__Desc", resourceCulture);
            }
        }
        
        public static string BF_ganzzahl_arithmetik__BITOPERATIONEN___param__FUNKTION__option__BITWEISE_UND__Desc {
            get {
                return ResourceManager.GetString("BF_ganzzahl_arithmetik__BITOPERATIONEN___param__FUNKTION__option__BITWEISE_UND__Desc", resourceCulture);
            }
        }
        
        public static string BF_ganzzahl_arithmetik__BITOPERATIONEN___param__FUNKTION__option__BITWEISE_XOR__Desc {
            get {
                return ResourceManager.GetString("BF_ganzzahl_arithmetik__BITOPERATIONEN___param__FUNKTION__option__BITWEISE_XOR__Desc", resourceCulture);
            }
        }
        
        public static string BF_ganzzahl_arithmetik__BITOPERATIONEN___Status_FUNCTION_UNAVAILABLE {
            get {
                return ResourceManager.GetString("BF_ganzzahl_arithmetik__BITOPERATIONEN___Status_FUNCTION_UNAVAILABLE", resourceCulture);
            }
        }
        
        public static string BF_ganzzahl_arithmetik__BITPOS__DefaultName {
            get {
                return ResourceManager.GetString("BF_ganzzahl_arithmetik__BITPOS__DefaultName", resourceCulture);
            }
        }
        
        public static string BF_ganzzahl_arithmetik__BITPOS__Desc {
            get {
                return ResourceManager.GetString("BF_ganzzahl_arithmetik__BITPOS__Desc", resourceCulture);
            }
        }
        
        public static string BF_ganzzahl_arithmetik__BITPOS__Name {
            get {
                return ResourceManager.GetString("BF_ganzzahl_arithmetik__BITPOS__Name", resourceCulture);
            }
        }
        
        public static string BF_ganzzahl_arithmetik__BITPOS__nin__X1__Desc {
            get {
                return ResourceManager.GetString("BF_ganzzahl_arithmetik__BITPOS__nin__X1__Desc", resourceCulture);
            }
        }
        
        public static string BF_ganzzahl_arithmetik__BITPOS__nout__Y__Desc {
            get {
                return ResourceManager.GetString("BF_ganzzahl_arithmetik__BITPOS__nout__Y__Desc", resourceCulture);
            }
        }
        
        public static string BF_ganzzahl_arithmetik__BITPOS__Status_FUNCTION_UNAVAILABLE {
            get {
                return ResourceManager.GetString("BF_ganzzahl_arithmetik__BITPOS__Status_FUNCTION_UNAVAILABLE", resourceCulture);
            }
        }
        
        public static string BF_ganzzahl_arithmetik__BITPOSBIN__DefaultName {
            get {
                return ResourceManager.GetString("BF_ganzzahl_arithmetik__BITPOSBIN__DefaultName", resourceCulture);
            }
        }
        
        public static string BF_ganzzahl_arithmetik__BITPOSBIN__Desc {
            get {
                return ResourceManager.GetString("BF_ganzzahl_arithmetik__BITPOSBIN__Desc", resourceCulture);
            }
        }
        
        public static string BF_ganzzahl_arithmetik__BITPOSBIN__dout__BIT0_Desc {
            get {
                return ResourceManager.GetString("BF_ganzzahl_arithmetik__BITPOSBIN__dout__BIT0_Desc", resourceCulture);
            }
        }
        
        public static string BF_ganzzahl_arithmetik__BITPOSBIN__dout__BIT1_Desc {
            get {
                return ResourceManager.GetString("BF_ganzzahl_arithmetik__BITPOSBIN__dout__BIT1_Desc", resourceCulture);
            }
        }
        
        public static string BF_ganzzahl_arithmetik__BITPOSBIN__dout__BIT10_Desc {
            get {
                return ResourceManager.GetString("BF_ganzzahl_arithmetik__BITPOSBIN__dout__BIT10_Desc", resourceCulture);
            }
        }
        
        public static string BF_ganzzahl_arithmetik__BITPOSBIN__dout__BIT11_Desc {
            get {
                return ResourceManager.GetString("BF_ganzzahl_arithmetik__BITPOSBIN__dout__BIT11_Desc", resourceCulture);
            }
        }
        
        public static string BF_ganzzahl_arithmetik__BITPOSBIN__dout__BIT12_Desc {
            get {
                return ResourceManager.GetString("BF_ganzzahl_arithmetik__BITPOSBIN__dout__BIT12_Desc", resourceCulture);
            }
        }
        
        public static string BF_ganzzahl_arithmetik__BITPOSBIN__dout__BIT13_Desc {
            get {
                return ResourceManager.GetString("BF_ganzzahl_arithmetik__BITPOSBIN__dout__BIT13_Desc", resourceCulture);
            }
        }
        
        public static string BF_ganzzahl_arithmetik__BITPOSBIN__dout__BIT14_Desc {
            get {
                return ResourceManager.GetString("BF_ganzzahl_arithmetik__BITPOSBIN__dout__BIT14_Desc", resourceCulture);
            }
        }
        
        public static string BF_ganzzahl_arithmetik__BITPOSBIN__dout__BIT15_Desc {
            get {
                return ResourceManager.GetString("BF_ganzzahl_arithmetik__BITPOSBIN__dout__BIT15_Desc", resourceCulture);
            }
        }
        
        public static string BF_ganzzahl_arithmetik__BITPOSBIN__dout__BIT2_Desc {
            get {
                return ResourceManager.GetString("BF_ganzzahl_arithmetik__BITPOSBIN__dout__BIT2_Desc", resourceCulture);
            }
        }
        
        public static string BF_ganzzahl_arithmetik__BITPOSBIN__dout__BIT3_Desc {
            get {
                return ResourceManager.GetString("BF_ganzzahl_arithmetik__BITPOSBIN__dout__BIT3_Desc", resourceCulture);
            }
        }
        
        public static string BF_ganzzahl_arithmetik__BITPOSBIN__dout__BIT4_Desc {
            get {
                return ResourceManager.GetString("BF_ganzzahl_arithmetik__BITPOSBIN__dout__BIT4_Desc", resourceCulture);
            }
        }
        
        public static string BF_ganzzahl_arithmetik__BITPOSBIN__dout__BIT5_Desc {
            get {
                return ResourceManager.GetString("BF_ganzzahl_arithmetik__BITPOSBIN__dout__BIT5_Desc", resourceCulture);
            }
        }
        
        public static string BF_ganzzahl_arithmetik__BITPOSBIN__dout__BIT6_Desc {
            get {
                return ResourceManager.GetString("BF_ganzzahl_arithmetik__BITPOSBIN__dout__BIT6_Desc", resourceCulture);
            }
        }
        
        public static string BF_ganzzahl_arithmetik__BITPOSBIN__dout__BIT7_Desc {
            get {
                return ResourceManager.GetString("BF_ganzzahl_arithmetik__BITPOSBIN__dout__BIT7_Desc", resourceCulture);
            }
        }
        
        public static string BF_ganzzahl_arithmetik__BITPOSBIN__dout__BIT8_Desc {
            get {
                return ResourceManager.GetString("BF_ganzzahl_arithmetik__BITPOSBIN__dout__BIT8_Desc", resourceCulture);
            }
        }
        
        public static string BF_ganzzahl_arithmetik__BITPOSBIN__dout__BIT9_Desc {
            get {
                return ResourceManager.GetString("BF_ganzzahl_arithmetik__BITPOSBIN__dout__BIT9_Desc", resourceCulture);
            }
        }
        
        public static string BF_ganzzahl_arithmetik__BITPOSBIN__Name {
            get {
                return ResourceManager.GetString("BF_ganzzahl_arithmetik__BITPOSBIN__Name", resourceCulture);
            }
        }
        
        public static string BF_ganzzahl_arithmetik__BITPOSBIN__nin__X1__Desc {
            get {
                return ResourceManager.GetString("BF_ganzzahl_arithmetik__BITPOSBIN__nin__X1__Desc", resourceCulture);
            }
        }
        
        public static string BF_ganzzahl_arithmetik__BITPOSBIN__nout__Y__Desc {
            get {
                return ResourceManager.GetString("BF_ganzzahl_arithmetik__BITPOSBIN__nout__Y__Desc", resourceCulture);
            }
        }
        
        public static string BF_ganzzahl_arithmetik__BITPOSBIN__Status_FUNCTION_UNAVAILABLE {
            get {
                return ResourceManager.GetString("BF_ganzzahl_arithmetik__BITPOSBIN__Status_FUNCTION_UNAVAILABLE", resourceCulture);
            }
        }
        
        public static string BF_ganzzahl_arithmetik__DIVISION__DefaultName {
            get {
                return ResourceManager.GetString("BF_ganzzahl_arithmetik__DIVISION__DefaultName", resourceCulture);
            }
        }
        
        public static string BF_ganzzahl_arithmetik__DIVISION__Desc {
            get {
                return ResourceManager.GetString("BF_ganzzahl_arithmetik__DIVISION__Desc", resourceCulture);
            }
        }
        
        public static string BF_ganzzahl_arithmetik__DIVISION__Name {
            get {
                return ResourceManager.GetString("BF_ganzzahl_arithmetik__DIVISION__Name", resourceCulture);
            }
        }
        
        public static string BF_ganzzahl_arithmetik__DIVISION__nin__X1__Desc {
            get {
                return ResourceManager.GetString("BF_ganzzahl_arithmetik__DIVISION__nin__X1__Desc", resourceCulture);
            }
        }
        
        public static string BF_ganzzahl_arithmetik__DIVISION__nin__X2__Desc {
            get {
                return ResourceManager.GetString("BF_ganzzahl_arithmetik__DIVISION__nin__X2__Desc", resourceCulture);
            }
        }
        
        public static string BF_ganzzahl_arithmetik__DIVISION__nout__Y__Desc {
            get {
                return ResourceManager.GetString("BF_ganzzahl_arithmetik__DIVISION__nout__Y__Desc", resourceCulture);
            }
        }
        
        public static string BF_ganzzahl_arithmetik__DIVISION__Status_FUNCTION_UNAVAILABLE {
            get {
                return ResourceManager.GetString("BF_ganzzahl_arithmetik__DIVISION__Status_FUNCTION_UNAVAILABLE", resourceCulture);
            }
        }
        
        public static string BF_ganzzahl_arithmetik__GRENZWERTE__DefaultName {
            get {
                return ResourceManager.GetString("BF_ganzzahl_arithmetik__GRENZWERTE__DefaultName", resourceCulture);
            }
        }
        
        public static string BF_ganzzahl_arithmetik__GRENZWERTE__Desc {
            get {
                return ResourceManager.GetString("BF_ganzzahl_arithmetik__GRENZWERTE__Desc", resourceCulture);
            }
        }
        
        public static string BF_ganzzahl_arithmetik__GRENZWERTE__dout__IS_MAX_Desc {
            get {
                return ResourceManager.GetString("BF_ganzzahl_arithmetik__GRENZWERTE__dout__IS_MAX_Desc", resourceCulture);
            }
        }
        
        public static string BF_ganzzahl_arithmetik__GRENZWERTE__dout__IS_MIN_Desc {
            get {
                return ResourceManager.GetString("BF_ganzzahl_arithmetik__GRENZWERTE__dout__IS_MIN_Desc", resourceCulture);
            }
        }
        
        public static string BF_ganzzahl_arithmetik__GRENZWERTE__Name {
            get {
                return ResourceManager.GetString("BF_ganzzahl_arithmetik__GRENZWERTE__Name", resourceCulture);
            }
        }
        
        public static string BF_ganzzahl_arithmetik__GRENZWERTE__nin__MAX__Desc {
            get {
                return ResourceManager.GetString("BF_ganzzahl_arithmetik__GRENZWERTE__nin__MAX__Desc", resourceCulture);
            }
        }
        
        public static string BF_ganzzahl_arithmetik__GRENZWERTE__nin__MIN__Desc {
            get {
                return ResourceManager.GetString("BF_ganzzahl_arithmetik__GRENZWERTE__nin__MIN__Desc", resourceCulture);
            }
        }
        
        public static string BF_ganzzahl_arithmetik__GRENZWERTE__nin__X1__Desc {
            get {
                return ResourceManager.GetString("BF_ganzzahl_arithmetik__GRENZWERTE__nin__X1__Desc", resourceCulture);
            }
        }
        
        public static string BF_ganzzahl_arithmetik__GRENZWERTE__nout__Y__Desc {
            get {
                return ResourceManager.GetString("BF_ganzzahl_arithmetik__GRENZWERTE__nout__Y__Desc", resourceCulture);
            }
        }
        
        public static string BF_ganzzahl_arithmetik__GRENZWERTE__Status_FUNCTION_UNAVAILABLE {
            get {
                return ResourceManager.GetString("BF_ganzzahl_arithmetik__GRENZWERTE__Status_FUNCTION_UNAVAILABLE", resourceCulture);
            }
        }
        
        public static string BF_ganzzahl_arithmetik__INTEGER_FREEZE__DefaultName {
            get {
                return ResourceManager.GetString("BF_ganzzahl_arithmetik__INTEGER_FREEZE__DefaultName", resourceCulture);
            }
        }
        
        public static string BF_ganzzahl_arithmetik__INTEGER_FREEZE__Desc {
            get {
                return ResourceManager.GetString("BF_ganzzahl_arithmetik__INTEGER_FREEZE__Desc", resourceCulture);
            }
        }
        
        public static string BF_ganzzahl_arithmetik__INTEGER_FREEZE__din__SET_Desc {
            get {
                return ResourceManager.GetString("BF_ganzzahl_arithmetik__INTEGER_FREEZE__din__SET_Desc", resourceCulture);
            }
        }
        
        public static string BF_ganzzahl_arithmetik__INTEGER_FREEZE__Name {
            get {
                return ResourceManager.GetString("BF_ganzzahl_arithmetik__INTEGER_FREEZE__Name", resourceCulture);
            }
        }
        
        public static string BF_ganzzahl_arithmetik__INTEGER_FREEZE__nin__X__Desc {
            get {
                return ResourceManager.GetString("BF_ganzzahl_arithmetik__INTEGER_FREEZE__nin__X__Desc", resourceCulture);
            }
        }
        
        public static string BF_ganzzahl_arithmetik__INTEGER_FREEZE__nout__PRE_Y__Desc {
            get {
                return ResourceManager.GetString("BF_ganzzahl_arithmetik__INTEGER_FREEZE__nout__PRE_Y__Desc", resourceCulture);
            }
        }
        
        public static string BF_ganzzahl_arithmetik__INTEGER_FREEZE__nout__Y__Desc {
            get {
                return ResourceManager.GetString("BF_ganzzahl_arithmetik__INTEGER_FREEZE__nout__Y__Desc", resourceCulture);
            }
        }
        
        public static string BF_ganzzahl_arithmetik__INTEGER_FREEZE__Status_FUNCTION_UNAVAILABLE {
            get {
                return ResourceManager.GetString("BF_ganzzahl_arithmetik__INTEGER_FREEZE__Status_FUNCTION_UNAVAILABLE", resourceCulture);
            }
        }
        
        public static string BF_ganzzahl_arithmetik__KOMPLEMENT___DefaultName {
            get {
                return ResourceManager.GetString("BF_ganzzahl_arithmetik__KOMPLEMENT___DefaultName", resourceCulture);
            }
        }
        
        public static string BF_ganzzahl_arithmetik__KOMPLEMENT___Desc {
            get {
                return ResourceManager.GetString("BF_ganzzahl_arithmetik__KOMPLEMENT___Desc", resourceCulture);
            }
        }
        
        public static string BF_ganzzahl_arithmetik__KOMPLEMENT___Name {
            get {
                return ResourceManager.GetString("BF_ganzzahl_arithmetik__KOMPLEMENT___Name", resourceCulture);
            }
        }
        
        public static string BF_ganzzahl_arithmetik__KOMPLEMENT___nin__MASK__Desc {
            get {
                return ResourceManager.GetString("BF_ganzzahl_arithmetik__KOMPLEMENT___nin__MASK__Desc", resourceCulture);
            }
        }
    }
}
