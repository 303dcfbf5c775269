namespace valleLia.Resources {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    public partial class API_Strings {
        
        public static string BF_fliesskommazahl_arithmetik__AUFSUMMIEREN__din__RESET_Desc {
            get {
                return ResourceManager.GetString("BF_fliesskommazahl_arithmetik__AUFSUMMIEREN__din__RESET_Desc", resourceCulture);
            }
        }
        
        public static string BF_fliesskommazahl_arithmetik__AUFSUMMIEREN__Name {
            get {
                return ResourceManager.GetString("BF_fliesskommazahl_arithmetik__AUFSUMMIEREN__Name", resourceCulture);
            }
        }
        
        public static string BF_fliesskommazahl_arithmetik__AUFSUMMIEREN__nin__X__Desc {
            get {
                return ResourceManager.GetString("BF_fliesskommazahl_arithmetik__AUFSUMMIEREN__nin__X__Desc", resourceCulture);
            }
        }
        
        public static string BF_fliesskommazahl_arithmetik__AUFSUMMIEREN__nout__COUNT__Desc {
            get {
                return ResourceManager.GetString("BF_fliesskommazahl_arithmetik__AUFSUMMIEREN__nout__COUNT__Desc", resourceCulture);
            }
        }
        
        public static string BF_fliesskommazahl_arithmetik__AUFSUMMIEREN__nout__MEAN__Desc {
            get {
                return ResourceManager.GetString("BF_fliesskommazahl_arithmetik__AUFSUMMIEREN__nout__MEAN__Desc", resourceCulture);
            }
        }
        
        public static string BF_fliesskommazahl_arithmetik__AUFSUMMIEREN__nout__Y__Desc {
            get {
                return ResourceManager.GetString("BF_fliesskommazahl_arithmetik__AUFSUMMIEREN__nout__Y__Desc", resourceCulture);
            }
        }
        
        public static string BF_fliesskommazahl_arithmetik__AUFSUMMIEREN__Status_FUNCTION_UNAVAILABLE {
            get {
                return ResourceManager.GetString("BF_fliesskommazahl_arithmetik__AUFSUMMIEREN__Status_FUNCTION_UNAVAILABLE", resourceCulture);
            }
        }
        
        public static string BF_fliesskommazahl_arithmetik__DIVISION__DefaultName {
            get {
                return ResourceManager.GetString("BF_fliesskommazahl_arithmetik__DIVISION__DefaultName", resourceCulture);
            }
        }
        
        public static string BF_fliesskommazahl_arithmetik__DIVISION__Desc {
            get {
                return ResourceManager.GetString("BF_fliesskommazahl_arithmetik__DIVISION__Desc", resourceCulture);
            }
        }
        
        public static string BF_fliesskommazahl_arithmetik__DIVISION__Name {
            get {
                return ResourceManager.GetString("BF_fliesskommazahl_arithmetik__DIVISION__Name", resourceCulture);
            }
        }
        
        public static string BF_fliesskommazahl_arithmetik__DIVISION__nin__X1__Desc {
            get {
                return ResourceManager.GetString("BF_fliesskommazahl_arithmetik__DIVISION__nin__X1__Desc", resourceCulture);
            }
        }
        
        public static string BF_fliesskommazahl_arithmetik__DIVISION__nin__X2__Desc {
            get {
                return ResourceManager.GetString("BF_fliesskommazahl_arithmetik__DIVISION__nin__X2__Desc", resourceCulture);
            }
        }
        
        public static string BF_fliesskommazahl_arithmetik__DIVISION__nout__Y__Desc {
            get {
                return ResourceManager.GetString("BF_fliesskommazahl_arithmetik__DIVISION__nout__Y__Desc", resourceCulture);
            }
        }
        
        public static string BF_fliesskommazahl_arithmetik__DIVISION__Status_FUNCTION_UNAVAILABLE {
            get {
                return ResourceManager.GetString("BF_fliesskommazahl_arithmetik__DIVISION__Status_FUNCTION_UNAVAILABLE", resourceCulture);
            }
        }
        
        public static string BF_fliesskommazahl_arithmetik__FUNKTIONEN__DefaultName {
            get {
                return ResourceManager.GetString("BF_fliesskommazahl_arithmetik__FUNKTIONEN__DefaultName", resourceCulture);
            }
        }
        
        public static string BF_fliesskommazahl_arithmetik__FUNKTIONEN__Desc {
            get {
                return ResourceManager.GetString("BF_fliesskommazahl_arithmetik__FUNKTIONEN__Desc", resourceCulture);
            }
        }
        
        public static string BF_fliesskommazahl_arithmetik__FUNKTIONEN__Name {
            get {
                return ResourceManager.GetString("BF_fliesskommazahl_arithmetik__FUNKTIONEN__Name", resourceCulture);
            }
        }
        
        public static string BF_fliesskommazahl_arithmetik__FUNKTIONEN__nin__X__Desc {
            get {
                return ResourceManager.GetString("BF_fliesskommazahl_arithmetik__FUNKTIONEN__nin__X__Desc", resourceCulture);
            }
        }
        
        public static string BF_fliesskommazahl_arithmetik__FUNKTIONEN__nout__Y__Desc {
            get {
                return ResourceManager.GetString("BF_fliesskommazahl_arithmetik__FUNKTIONEN__nout__Y__Desc", resourceCulture);
            }
        }
        
        public static string BF_fliesskommazahl_arithmetik__FUNKTIONEN__param__FUNKTION__Desc {
            get {
                return ResourceManager.GetString("BF_fliesskommazahl_arithmetik__FUNKTIONEN__param__FUNKTION__Desc", resourceCulture);
            }
        }
        
        public static string BF_fliesskommazahl_arithmetik__FUNKTIONEN__param__FUNKTION__option__COSINUS__Desc {
            get {
                return ResourceManager.GetString("BF_fliesskommazahl_arithmetik__FUNKTIONEN__param__FUNKTION__option__COSINUS__Desc", resourceCulture);
            }
        }
        
        public static string BF_fliesskommazahl_arithmetik__FUNKTIONEN__param__FUNKTION__option__EXPONENTIAL__Desc {
            get {
                return ResourceManager.GetString("BF_fliesskommazahl_arithmetik__FUNKTIONEN__param__FUNKTION__option__EXPONENTIAL__Desc", resourceCulture);
            }
        }
        
        public static string BF_fliesskommazahl_arithmetik__FUNKTIONEN__param__FUNKTION__option__EXPONENTIAL_2__Desc {
            get {
                return ResourceManager.GetString("BF_fliesskommazahl_arithmetik__FUNKTIONEN__param__FUNKTION__option__EXPONENTIAL_2__Desc", resourceCulture);
            }
        }
        
        public static string BF_fliesskommazahl_arithmetik__FUNKTIONEN__param__FUNKTION__option__LOG__Desc {
            get {
                return ResourceManager.GetString("BF_fliesskommazahl_arithmetik__FUNKTIONEN__param__FUNKTION__option__LOG__Desc", resourceCulture);
            }
        }
        
        public static string BF_fliesskommazahl_arithmetik__FUNKTIONEN__param__FUNKTION__option__LOG10__Desc {
            get {
                return ResourceManager.GetString("BF_fliesskommazahl_arithmetik__FUNKTIONEN__param__FUNKTION__option__LOG10__Desc", resourceCulture);
            }
        }
        
        public static string BF_fliesskommazahl_arithmetik__FUNKTIONEN__param__FUNKTION__option__QUADRATWURZEL__Desc {
            get {
                return ResourceManager.GetString("BF_fliesskommazahl_arithmetik__FUNKTIONEN__param__FUNKTION__option__QUADRATWURZEL__Desc", resourceCulture);
            }
        }
        
        public static string BF_fliesskommazahl_arithmetik__FUNKTIONEN__param__FUNKTION__option__SINUS__Desc {
            get {
                return ResourceManager.GetString("BF_fliesskommazahl_arithmetik__FUNKTIONEN__param__FUNKTION__option__SINUS__Desc", resourceCulture);
            }
        }
        
        public static string BF_fliesskommazahl_arithmetik__FUNKTIONEN__Status_FUNCTION_UNAVAILABLE {
            get {
                return ResourceManager.GetString("BF_fliesskommazahl_arithmetik__FUNKTIONEN__Status_FUNCTION_UNAVAILABLE", resourceCulture);
            }
        }
        
        public static string BF_fliesskommazahl_arithmetik__GRENZWERTE__DefaultName {
            get {
                return ResourceManager.GetString("BF_fliesskommazahl_arithmetik__GRENZWERTE__DefaultName", resourceCulture);
            }
        }
        
        public static string BF_fliesskommazahl_arithmetik__GRENZWERTE__Desc {
            get {
                return ResourceManager.GetString("BF_fliesskommazahl_arithmetik__GRENZWERTE__Desc", resourceCulture);
            }
        }
        
        public static string BF_fliesskommazahl_arithmetik__GRENZWERTE__dout__IS_MAX_Desc {
            get {
                return ResourceManager.GetString("BF_fliesskommazahl_arithmetik__GRENZWERTE__dout__IS_MAX_Desc", resourceCulture);
            }
        }
        
        public static string BF_fliesskommazahl_arithmetik__GRENZWERTE__dout__IS_MIN_Desc {
            get {
                return ResourceManager.GetString("BF_fliesskommazahl_arithmetik__GRENZWERTE__dout__IS_MIN_Desc", resourceCulture);
            }
        }
        
        public static string BF_fliesskommazahl_arithmetik__GRENZWERTE__Name {
            get {
                return ResourceManager.GetString("BF_fliesskommazahl_arithmetik__GRENZWERTE__Name", resourceCulture);
            }
        }
        
        public static string BF_fliesskommazahl_arithmetik__GRENZWERTE__nin__MAX__Desc {
            get {
                return ResourceManager.GetString("BF_fliesskommazahl_arithmetik__GRENZWERTE__nin__MAX__Desc", resourceCulture);
            }
        }
        
        public static string BF_fliesskommazahl_arithmetik__GRENZWERTE__nin__MIN__Desc {
            get {
                return ResourceManager.GetString("BF_fliesskommazahl_arithmetik__GRENZWERTE__nin__MIN__Desc", resourceCulture);
            }
        }
        
        public static string BF_fliesskommazahl_arithmetik__GRENZWERTE__nin__X1__Desc {
            get {
                return ResourceManager.GetString("BF_fliesskommazahl_arithmetik__GRENZWERTE__nin__X1__Desc", resourceCulture);
            }
        }
        
        public static string BF_fliesskommazahl_arithmetik__GRENZWERTE__nout__Y__Desc {
            get {
                return ResourceManager.GetString("BF_fliesskommazahl_arithmetik__GRENZWERTE__nout__Y__Desc", resourceCulture);
            }
        }
        
        public static string BF_fliesskommazahl_arithmetik__GRENZWERTE__Status_FUNCTION_UNAVAILABLE {
            get {
                return ResourceManager.GetString("BF_fliesskommazahl_arithmetik__GRENZWERTE__Status_FUNCTION_UNAVAILABLE", resourceCulture);
            }
        }
        
        public static string BF_fliesskommazahl_arithmetik__MEAN__DefaultName {
            get {
                return ResourceManager.GetString("BF_fliesskommazahl_arithmetik__MEAN__DefaultName", resourceCulture);
            }
        }
        
        public static string BF_fliesskommazahl_arithmetik__MEAN__Desc {
            get {
                return ResourceManager.GetString("BF_fliesskommazahl_arithmetik__MEAN__Desc", resourceCulture);
            }
        }
        
        public static string BF_fliesskommazahl_arithmetik__MEAN__Name {
            get {
                return ResourceManager.GetString("BF_fliesskommazahl_arithmetik__MEAN__Name", resourceCulture);
            }
        }
        
        public static string BF_fliesskommazahl_arithmetik__MEAN__nin__X1__Desc {
            get {
                return ResourceManager.GetString("BF_fliesskommazahl_arithmetik__MEAN__nin__X1__Desc", resourceCulture);
            }
        }
        
        public static string BF_fliesskommazahl_arithmetik__MEAN__nin__X2__Desc {
            get {
                return ResourceManager.GetString("BF_fliesskommazahl_arithmetik__MEAN__nin__X2__Desc", resourceCulture);
            }
        }
        
        public static string BF_fliesskommazahl_arithmetik__MEAN__nout__MAX__Desc {
            get {
                return ResourceManager.GetString("BF_fliesskommazahl_arithmetik__MEAN__nout__MAX__Desc", resourceCulture);
            }
        }
        
        public static string BF_fliesskommazahl_arithmetik__MEAN__nout__MEAN__Desc {
            get {
                return ResourceManager.GetString("BF_fliesskommazahl_arithmetik__MEAN__nout__MEAN__Desc", resourceCulture);
            }
        }
        
        public static string BF_fliesskommazahl_arithmetik__MEAN__nout__MIN__Desc {
            get {
                return ResourceManager.GetString("BF_fliesskommazahl_arithmetik__MEAN__nout__MIN__Desc", resourceCulture);
            }
        }
        
        public static string BF_fliesskommazahl_arithmetik__MEAN__Status_FUNCTION_UNAVAILABLE {
            get {
                return ResourceManager.GetString("BF_fliesskommazahl_arithmetik__MEAN__Status_FUNCTION_UNAVAILABLE", resourceCulture);
            }
        }
        
        public static string BF_fliesskommazahl_arithmetik__MIN_MAX__DefaultName {
            get {
                return ResourceManager.GetString("BF_fliesskommazahl_arithmetik__MIN_MAX__DefaultName", resourceCulture);
            }
        }
        
        public static string BF_fliesskommazahl_arithmetik__MIN_MAX__Desc {
            get {
                return ResourceManager.GetString("BF_fliesskommazahl_arithmetik__MIN_MAX__Desc", resourceCulture);
            }
        }
        
        public static string BF_fliesskommazahl_arithmetik__MIN_MAX__din__RESET_Desc {
            get {
                return ResourceManager.GetString("BF_fliesskommazahl_arithmetik__MIN_MAX__din__RESET_Desc", resourceCulture);
            }
        }
        
        public static string BF_fliesskommazahl_arithmetik__MIN_MAX__dout__MAX_SET_Desc {
            get {
                return ResourceManager.GetString("BF_fliesskommazahl_arithmetik__MIN_MAX__dout__MAX_SET_Desc", resourceCulture);
            }
        }
        
        public static string BF_fliesskommazahl_arithmetik__MIN_MAX__dout__MIN_SET_Desc {
            get {
                return ResourceManager.GetString("BF_fliesskommazahl_arithmetik__MIN_MAX__dout__MIN_SET_Desc", resourceCulture);
            }
        }
        
        public static string BF_fliesskommazahl_arithmetik__MIN_MAX__Name {
            get {
                return ResourceManager.GetString("BF_fliesskommazahl_arithmetik__MIN_MAX__Name", resourceCulture);
            }
        }
        
        public static string BF_fliesskommazahl_arithmetik__MIN_MAX__nin__X1__Desc {
            get {
                return ResourceManager.GetString("BF_fliesskommazahl_arithmetik__MIN_MAX__nin__X1__Desc", resourceCulture);
            }
        }
        
        public static string BF_fliesskommazahl_arithmetik__MIN_MAX__nout__DELTA__Desc {
            get {
                return ResourceManager.GetString("BF_fliesskommazahl_arithmetik__MIN_MAX__nout__DELTA__Desc", resourceCulture);
            }
        }
        
        public static string BF_fliesskommazahl_arithmetik__MIN_MAX__nout__MAX__Desc {
            get {
                return ResourceManager.GetString("BF_fliesskommazahl_arithmetik__MIN_MAX__nout__MAX__Desc", resourceCulture);
            }
        }
        
        public static string BF_fliesskommazahl_arithmetik__MIN_MAX__nout__MEAN__Desc {
            get {
                return ResourceManager.GetString("BF_fliesskommazahl_arithmetik__MIN_MAX__nout__MEAN__Desc", resourceCulture);
            }
        }
        
        public static string BF_fliesskommazahl_arithmetik__MIN_MAX__nout__MIN__Desc {
            get {
                return ResourceManager.GetString("BF_fliesskommazahl_arithmetik__MIN_MAX__nout__MIN__Desc", resourceCulture);
            }
        }
        
        public static string BF_fliesskommazahl_arithmetik__MIN_MAX__Status_FUNCTION_UNAVAILABLE {
            get {
                return ResourceManager.GetString("BF_fliesskommazahl_arithmetik__MIN_MAX__Status_FUNCTION_UNAVAILABLE", resourceCulture);
            }
        }
        
        public static string BF_fliesskommazahl_arithmetik__MULTIPLIKATION__DefaultName {
            get {
                return ResourceManager.GetString("BF_fliesskommazahl_arithmetik__MULTIPLIKATION__DefaultName", resourceCulture);
            }
        }
        
        public static string BF_fliesskommazahl_arithmetik__MULTIPLIKATION__Desc {
            get {
                return ResourceManager.GetString("BF_fliesskommazahl_arithmetik__MULTIPLIKATION__Desc", resourceCulture);
            }
        }
        
        public static string BF_fliesskommazahl_arithmetik__MULTIPLIKATION__Name {
            get {
                return ResourceManager.GetString("BF_fliesskommazahl_arithmetik__MULTIPLIKATION__Name", resourceCulture);
            }
        }
        
        public static string BF_fliesskommazahl_arithmetik__MULTIPLIKATION__nin__X1__Desc {
            get {
                return ResourceManager.GetString("BF_fliesskommazahl_arithmetik__MULTIPLIKATION__nin__X1__Desc", resourceCulture);
            }
        }
        
        public static string BF_fliesskommazahl_arithmetik__MULTIPLIKATION__nin__X2__Desc {
            get {
                return ResourceManager.GetString("BF_fliesskommazahl_arithmetik__MULTIPLIKATION__nin__X2__Desc", resourceCulture);
            }
        }
        
        public static string BF_fliesskommazahl_arithmetik__MULTIPLIKATION__nout__Y__Desc {
            get {
                return ResourceManager.GetString("BF_fliesskommazahl_arithmetik__MULTIPLIKATION__nout__Y__Desc", resourceCulture);
            }
        }
        
        public static string BF_fliesskommazahl_arithmetik__MULTIPLIKATION__Status_FUNCTION_UNAVAILABLE {
            get {
                return ResourceManager.GetString("BF_fliesskommazahl_arithmetik__MULTIPLIKATION__Status_FUNCTION_UNAVAILABLE", resourceCulture);
            }
        }
        
        public static string BF_fliesskommazahl_arithmetik__RUNDEN__DefaultName {
            get {
                return ResourceManager.GetString("BF_fliesskommazahl_arithmetik__RUNDEN__DefaultName", resourceCulture);
            }
        }
        
        public static string BF_fliesskommazahl_arithmetik__RUNDEN__Desc {
            get {
                return ResourceManager.GetString("BF_fliesskommazahl_arithmetik__RUNDEN__Desc", resourceCulture);
            }
        }
        
        public static string BF_fliesskommazahl_arithmetik__RUNDEN__Name {
            get {
                return ResourceManager.GetString("BF_fliesskommazahl_arithmetik__RUNDEN__Name", resourceCulture);
            }
        }
        
        public static string BF_fliesskommazahl_arithmetik__RUNDEN__nin__X__Desc {
            get {
                return ResourceManager.GetString("BF_fliesskommazahl_arithmetik__RUNDEN__nin__X__Desc", resourceCulture);
            }
        }
        
        public static string BF_fliesskommazahl_arithmetik__RUNDEN__nout__SCALE__Desc {
            get {
                return ResourceManager.GetString("BF_fliesskommazahl_arithmetik__RUNDEN__nout__SCALE__Desc", resourceCulture);
            }
        }
        
        public static string BF_fliesskommazahl_arithmetik__RUNDEN__nout__Y__Desc {
            get {
                return ResourceManager.GetString("BF_fliesskommazahl_arithmetik__RUNDEN__nout__Y__Desc", resourceCulture);
            }
        }
        
        public static string BF_fliesskommazahl_arithmetik__RUNDEN__param__POS__Desc {
            get {
                return ResourceManager.GetString("BF_fliesskommazahl_arithmetik__RUNDEN__param__POS__Desc", resourceCulture);
            }
        }
        
        public static string BF_fliesskommazahl_arithmetik__RUNDEN__param__POS__option__0_001__Desc {
            get {
                return ResourceManager.GetString("BF_fliesskommazahl_arithmetik__RUNDEN__param__POS__option__0_001__Desc", resourceCulture);
            }
        }
        
        public static string BF_fliesskommazahl_arithmetik__RUNDEN__param__POS__option__0_01__Desc {
            get {
                return ResourceManager.GetString("BF_fliesskommazahl_arithmetik__RUNDEN__param__POS__option__0_01__Desc", resourceCulture);
            }
        }
        
        public static string BF_fliesskommazahl_arithmetik__RUNDEN__param__POS__option__0_1__Desc {
            get {
                return ResourceManager.GetString("BF_fliesskommazahl_arithmetik__RUNDEN__param__POS__option__0_1__Desc", resourceCulture);
            }
        }
        
        public static string BF_fliesskommazahl_arithmetik__RUNDEN__param__POS__option__1__Desc {
            get {
                return ResourceManager.GetString("BF_fliesskommazahl_arithmetik__RUNDEN__param__POS__option__1__Desc", resourceCulture);
            }
        }
        
        public static string BF_fliesskommazahl_arithmetik__RUNDEN__param__POS__option__10__Desc {
            get {
                return ResourceManager.GetString("BF_fliesskommazahl_arithmetik__RUNDEN__param__POS__option__10__Desc", resourceCulture);
            }
        }
        
        public static string BF_fliesskommazahl_arithmetik__RUNDEN__param__POS__option__100__Desc {
            get {
                return ResourceManager.GetString("BF_fliesskommazahl_arithmetik__RUNDEN__param__POS__option__100__Desc", resourceCulture);
            }
        }
        
        public static string BF_fliesskommazahl_arithmetik__RUNDEN__param__POS__option__1000__Desc {
            get {
                return ResourceManager.GetString("BF_fliesskommazahl_arithmetik__RUNDEN__param__POS__option__1000__Desc", resourceCulture);
            }
        }
        
        public static string BF_fliesskommazahl_arithmetik__RUNDEN__Status_FUNCTION_UNAVAILABLE {
            get {
                return ResourceManager.GetString("BF_fliesskommazahl_arithmetik__RUNDEN__Status_FUNCTION_UNAVAILABLE", resourceCulture);
            }
        }
        
        public static string BF_fliesskommazahl_arithmetik__SUBTRAKTION__DefaultName {
            get {
                return ResourceManager.GetString("BF_fliesskommazahl_arithmetik__SUBTRAKTION__DefaultName", resourceCulture);
            }
        }
        
        public static string BF_fliesskommazahl_arithmetik__SUBTRAKTION__Desc {
            get {
                return ResourceManager.GetString("BF_fliesskommazahl_arithmetik__SUBTRAKTION__Desc", resourceCulture);
            }
        }
        
        public static string BF_fliesskommazahl_arithmetik__SUBTRAKTION__Name {
            get {
                return ResourceManager.GetString("BF_fliesskommazahl_arithmetik__SUBTRAKTION__Name", resourceCulture);
            }
        }
        
        public static string BF_fliesskommazahl_arithmetik__SUBTRAKTION__nin__X1__Desc {
            get {
                return ResourceManager.GetString("BF_fliesskommazahl_arithmetik__SUBTRAKTION__nin__X1__Desc", resourceCulture);
            }
        }
        
        public static string BF_fliesskommazahl_arithmetik__SUBTRAKTION__nin__X2__Desc {
            get {
                return ResourceManager.GetString("BF_fliesskommazahl_arithmetik__SUBTRAKTION__nin__X2__Desc", resourceCulture);
            }
        }
        
        public static string BF_fliesskommazahl_arithmetik__SUBTRAKTION__nout__Y__Desc {
            get {
                return ResourceManager.GetString("BF_fliesskommazahl_arithmetik__SUBTRAKTION__nout__Y__Desc", resourceCulture);
            }
        }
        
        public static string BF_fliesskommazahl_arithmetik__SUBTRAKTION__Status_FUNCTION_UNAVAILABLE {
            get {
                return ResourceManager.GetString("BF_fliesskommazahl_arithmetik__SUBTRAKTION__Status_FUNCTION_UNAVAILABLE", resourceCulture);
            }
        }
        
        public static string BF_fliesskommazahl_arithmetik__VERGLEICH__DefaultName {
            get {
                return ResourceManager.GetString("BF_fliesskommazahl_arithmetik__VERGLEICH__DefaultName", resourceCulture);
            }
        }
        
        public static string BF_fliesskommazahl_arithmetik__VERGLEICH__Desc {
            get {
                return ResourceManager.GetString("BF_fliesskommazahl_arithmetik__VERGLEICH__Desc", resourceCulture);
            }
        }
        
        public static string BF_fliesskommazahl_arithmetik__VERGLEICH__dout__EQUAL_Desc {
            get {
                return ResourceManager.GetString("BF_fliesskommazahl_arithmetik__VERGLEICH__dout__EQUAL_Desc", resourceCulture);
            }
        }
        
        public static string BF_fliesskommazahl_arithmetik__VERGLEICH__dout__GREATER_OR_EQUAL_Desc {
            get {
                return ResourceManager.GetString("BF_fliesskommazahl_arithmetik__VERGLEICH__dout__GREATER_OR_EQUAL_Desc", resourceCulture);
            }
        }
        
        public static string BF_fliesskommazahl_arithmetik__VERGLEICH__dout__GREATER_THAN_Desc {
            get {
                return ResourceManager.GetString("BF_fliesskommazahl_arithmetik__VERGLEICH__dout__GREATER_THAN_Desc", resourceCulture);
            }
        }
        
        public static string BF_fliesskommazahl_arithmetik__VERGLEICH__dout__LESS_OR_EQUAL_Desc {
            get {
                return ResourceManager.GetString("BF_fliesskommazahl_arithmetik__VERGLEICH__dout__LESS_OR_EQUAL_Desc", resourceCulture);
            }
        }
        
        public static string BF_fliesskommazahl_arithmetik__VERGLEICH__dout__LESS_THAN_Desc {
            get {
                return ResourceManager.GetString("BF_fliesskommazahl_arithmetik__VERGLEICH__dout__LESS_THAN_Desc", resourceCulture);
            }
        }
        
        public static string BF_fliesskommazahl_arithmetik__VERGLEICH__Name {
            get {
                return ResourceManager.GetString("BF_fliesskommazahl_arithmetik__VERGLEICH__Name", resourceCulture);
            }
        }
        
        public static string BF_fliesskommazahl_arithmetik__VERGLEICH__nin__X1__Desc {
            get {
                return ResourceManager.GetString("BF_fliesskommazahl_arithmetik__VERGLEICH__nin__X1__Desc", resourceCulture);
            }
        }
        
        public static string BF_fliesskommazahl_arithmetik__VERGLEICH__nin__X2__Desc {
            get {
                return ResourceManager.GetString("BF_fliesskommazahl_arithmetik__VERGLEICH__nin__X2__Desc", resourceCulture);
            }
        }
        
        public static string BF_fliesskommazahl_arithmetik__VERGLEICH__nout__DELTA__Desc {
            get {
                return ResourceManager.GetString("BF_fliesskommazahl_arithmetik__VERGLEICH__nout__DELTA__Desc", resourceCulture);
            }
        }
        
        public static string BF_fliesskommazahl_arithmetik__VERGLEICH__Status_FUNCTION_UNAVAILABLE {
            get {
                return ResourceManager.GetString("BF_fliesskommazahl_arithmetik__VERGLEICH__Status_FUNCTION_UNAVAILABLE", resourceCulture);
            }
        }
        
        public static string BF_fliesskommazahl_arithmetik__ZUFALLSZAHL__DefaultName {
            get {
                return ResourceManager.GetString("BF_fliesskommazahl_arithmetik__ZUFALLSZAHL__DefaultName", resourceCulture);
            }
        }
        
        public static string BF_fliesskommazahl_arithmetik__ZUFALLSZAHL__Desc {
            get {
                return ResourceManager.GetString("BF_fliesskommazahl_arithmetik__ZUFALLSZAHL__Desc", resourceCulture);
            }
        }
        
        public static string BF_fliesskommazahl_arithmetik__ZUFALLSZAHL__din__AUTO_Desc {
            get {
                return ResourceManager.GetString("BF_fliesskommazahl_arithmetik__ZUFALLSZAHL__din__AUTO_Desc", resourceCulture);
            }
        }
        
        public static string BF_fliesskommazahl_arithmetik__ZUFALLSZAHL__din__ENABLE_Desc {
            get {
                return ResourceManager.GetString("BF_fliesskommazahl_arithmetik__ZUFALLSZAHL__din__ENABLE_Desc", resourceCulture);
            }
        }
        
        public static string BF_fliesskommazahl_arithmetik__ZUFALLSZAHL__din__GENERATE_Desc {
            get {
                return ResourceManager.GetString("BF_fliesskommazahl_arithmetik__ZUFALLSZAHL__din__GENERATE_Desc", resourceCulture);
            }
        }
        
        public static string BF_fliesskommazahl_arithmetik__ZUFALLSZAHL__Name {
            get {
                return ResourceManager.GetString("BF_fliesskommazahl_arithmetik__ZUFALLSZAHL__Name", resourceCulture);
            }
        }
        
        public static string BF_fliesskommazahl_arithmetik__ZUFALLSZAHL__nin__INTERVAL_MS__Desc {
            get {
                return ResourceManager.GetString("BF_fliesskommazahl_arithmetik__ZUFALLSZAHL__nin__INTERVAL_MS__Desc", resourceCulture);
            }
        }
        
        public static string BF_fliesskommazahl_arithmetik__ZUFALLSZAHL__nin__MAX__Desc {
            get {
                return ResourceManager.GetString("BF_fliesskommazahl_arithmetik__ZUFALLSZAHL__nin__MAX__Desc", resourceCulture);
            }
        }
        
        public static string BF_fliesskommazahl_arithmetik__ZUFALLSZAHL__nin__MIN__Desc {
            get {
                return ResourceManager.GetString("BF_fliesskommazahl_arithmetik__ZUFALLSZAHL__nin__MIN__Desc", resourceCulture);
            }
        }
        
        public static string BF_fliesskommazahl_arithmetik__ZUFALLSZAHL__nout__RANDOM__Desc {
            get {
                return ResourceManager.GetString("BF_fliesskommazahl_arithmetik__ZUFALLSZAHL__nout__RANDOM__Desc", resourceCulture);
            }
        }
        
        public static string BF_fliesskommazahl_arithmetik__ZUFALLSZAHL__param__DISABLED_MODE__Desc {
            get {
                return ResourceManager.GetString("BF_fliesskommazahl_arithmetik__ZUFALLSZAHL__param__DISABLED_MODE__Desc", resourceCulture);
            }
        }
        
        public static string BF_fliesskommazahl_arithmetik__ZUFALLSZAHL__param__DISABLED_MODE__option__CLEAR__Desc {
            get {
                return ResourceManager.GetString("BF_fliesskommazahl_arithmetik__ZUFALLSZAHL__param__DISABLED_MODE__option__CLEAR__Desc", resourceCulture);
            }
        }
        
        public static string BF_fliesskommazahl_arithmetik__ZUFALLSZAHL__param__DISABLED_MODE__option__HOLD__Desc {
            get {
                return ResourceManager.GetString("BF_fliesskommazahl_arithmetik__ZUFALLSZAHL__param__DISABLED_MODE__option__HOLD__Desc", resourceCulture);
            }
        }
        
        public static string BF_fliesskommazahl_arithmetik__ZUFALLSZAHL__param__DISABLED_MODE__option__ZERO_ON_GENERATE__Desc {
            get {
                return ResourceManager.GetString("BF_fliesskommazahl_arithmetik__ZUFALLSZAHL__param__DISABLED_MODE__option__ZERO_ON_GENERATE__Desc", resourceCulture);
            }
        }
        
        public static string BF_fliesskommazahl_arithmetik__ZUFALLSZAHL__Status_FUNCTION_UNAVAILABLE {
            get {
                return ResourceManager.GetString("BF_fliesskommazahl_arithmetik__ZUFALLSZAHL__Status_FUNCTION_UNAVAILABLE", resourceCulture);
            }
        }
        
        public static string BF_frei__ERR__DefaultName {
            get {
                return ResourceManager.GetString("BF_frei__ERR__DefaultName", resourceCulture);
            }
        }
        
        public static string BF_frei__ERR__Desc {
            get {
                return ResourceManager.GetString("BF_frei__ERR__Desc", resourceCulture);
            }
        }
    }
}
