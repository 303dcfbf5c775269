namespace valleLia.Resources {
    using System;
    
    
    public partial class API_Strings {
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die @{
        ///  &quot;localizationFormat&quot;: &quot;1&quot;,
        ///  &quot;description&quot;: &quot;Ausgang 4 Wert an Bitstelle 4&quot;
        ///} ähnelt.
        /// </summary>
        public static string BF_merker_und_datenlisten__DIGITALLISTE_TO_INT__dout__BIT_POS_4_Desc {
            get {
                return ResourceManager.GetString("BF_merker_und_datenlisten__DIGITALLISTE_TO_INT__dout__BIT_POS_4_Desc", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die @{
        ///  &quot;localizationFormat&quot;: &quot;1&quot;,
        ///  &quot;description&quot;: &quot;Ausgang 5 Wert an Bitstelle 5&quot;
        ///} ähnelt.
        /// </summary>
        public static string BF_merker_und_datenlisten__DIGITALLISTE_TO_INT__dout__BIT_POS_5_Desc {
            get {
                return ResourceManager.GetString("BF_merker_und_datenlisten__DIGITALLISTE_TO_INT__dout__BIT_POS_5_Desc", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die @{
        ///  &quot;localizationFormat&quot;: &quot;1&quot;,
        ///  &quot;description&quot;: &quot;Ausgang 6 Wert an Bitstelle 6&quot;
        ///} ähnelt.
        /// </summary>
        public static string BF_merker_und_datenlisten__DIGITALLISTE_TO_INT__dout__BIT_POS_6_Desc {
            get {
                return ResourceManager.GetString("BF_merker_und_datenlisten__DIGITALLISTE_TO_INT__dout__BIT_POS_6_Desc", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die @{
        ///  &quot;localizationFormat&quot;: &quot;1&quot;,
        ///  &quot;description&quot;: &quot;Ausgang 7 Wert an Bitstelle 7&quot;
        ///} ähnelt.
        /// </summary>
        public static string BF_merker_und_datenlisten__DIGITALLISTE_TO_INT__dout__BIT_POS_7_Desc {
            get {
                return ResourceManager.GetString("BF_merker_und_datenlisten__DIGITALLISTE_TO_INT__dout__BIT_POS_7_Desc", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die @{
        ///  &quot;localizationFormat&quot;: &quot;1&quot;,
        ///  &quot;description&quot;: &quot;Ausgang 8 Wert an Bitstelle 8&quot;
        ///} ähnelt.
        /// </summary>
        public static string BF_merker_und_datenlisten__DIGITALLISTE_TO_INT__dout__BIT_POS_8_Desc {
            get {
                return ResourceManager.GetString("BF_merker_und_datenlisten__DIGITALLISTE_TO_INT__dout__BIT_POS_8_Desc", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die @{
        ///  &quot;localizationFormat&quot;: &quot;1&quot;,
        ///  &quot;description&quot;: &quot;Ausgang 9 Wert an Bitstelle 9&quot;
        ///} ähnelt.
        /// </summary>
        public static string BF_merker_und_datenlisten__DIGITALLISTE_TO_INT__dout__BIT_POS_9_Desc {
            get {
                return ResourceManager.GetString("BF_merker_und_datenlisten__DIGITALLISTE_TO_INT__dout__BIT_POS_9_Desc", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die @{
        ///  &quot;localizationFormat&quot;: &quot;1&quot;,
        ///  &quot;description&quot;: &quot;Konvertierung Digitalausgabe (10Bit + Startbit + 5 Bit ID) zu vorzeichenbehaftetem Int&quot;
        ///} ähnelt.
        /// </summary>
        public static string BF_merker_und_datenlisten__DIGITALLISTE_TO_INT__Name {
            get {
                return ResourceManager.GetString("BF_merker_und_datenlisten__DIGITALLISTE_TO_INT__Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die @{
        ///  &quot;localizationFormat&quot;: &quot;1&quot;,
        ///  &quot;description&quot;: &quot;Ausgang Produkt Summe Gewichtungen in Bit14 und Komplement Auswertung in Bit15
        ///(Achtung evtl. Fehler im Prinzipschaltplan, in der Betriebssoftware wird nur Ausgang X2 abgefragt)&quot;
        ///} ähnelt.
        /// </summary>
        public static string BF_merker_und_datenlisten__DIGITALLISTE_TO_INT__nout__VALUE__Desc {
            get {
                return ResourceManager.GetString("BF_merker_und_datenlisten__DIGITALLISTE_TO_INT__nout__VALUE__Desc", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die @{
        ///  &quot;localizationFormat&quot;: &quot;1&quot;,
        ///  &quot;description&quot;: &quot;Die Funktion ist in der verwendeten BRANOTRO-Hardwareversion nicht verfügbar (DIGITALLISTE_TO_INT).&quot;
        ///} ähnelt.
        /// </summary>
        public static string BF_merker_und_datenlisten__DIGITALLISTE_TO_INT__Status_FUNCTION_UNAVAILABLE {
            get {
                return ResourceManager.GetString("BF_merker_und_datenlisten__DIGITALLISTE_TO_INT__Status_FUNCTION_UNAVAILABLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die @{
        ///  &quot;localizationFormat&quot;: &quot;1&quot;,
        ///  &quot;description&quot;: &quot;float&quot;
        ///} ähnelt.
        /// </summary>
        public static string BF_merker_und_datenlisten__FLOAT__DefaultName {
            get {
                return ResourceManager.GetString("BF_merker_und_datenlisten__FLOAT__DefaultName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die @{
        ///  &quot;localizationFormat&quot;: &quot;1&quot;,
        ///  &quot;description&quot;: &quot;Konvertierung Integer Merker zu Floatzahl&quot;
        ///} ähnelt.
        /// </summary>
        public static string BF_merker_und_datenlisten__FLOAT__Desc {
            get {
                return ResourceManager.GetString("BF_merker_und_datenlisten__FLOAT__Desc", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die @{
        ///  &quot;localizationFormat&quot;: &quot;1&quot;,
        ///  &quot;description&quot;: &quot;INTEGER_2_FLOAT_LIST&quot;
        ///} ähnelt.
        /// </summary>
        public static string BF_merker_und_datenlisten__FLOAT__Name {
            get {
                return ResourceManager.GetString("BF_merker_und_datenlisten__FLOAT__Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die @{
        ///  &quot;localizationFormat&quot;: &quot;1&quot;,
        ///  &quot;description&quot;: &quot;Merkeradresse (0..31)&quot;
        ///} ähnelt.
        /// </summary>
        public static string BF_merker_und_datenlisten__FLOAT__nin__MARKER__Desc {
            get {
                return ResourceManager.GetString("BF_merker_und_datenlisten__FLOAT__nin__MARKER__Desc", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die @{
        ///  &quot;localizationFormat&quot;: &quot;1&quot;,
        ///  &quot;description&quot;: &quot;Floatzahl entsprechend dem über den Index angewählten Eingang&quot;
        ///} ähnelt.
        /// </summary>
        public static string BF_merker_und_datenlisten__FLOAT__nout__MARKER__Desc {
            get {
                return ResourceManager.GetString("BF_merker_und_datenlisten__FLOAT__nout__MARKER__Desc", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die @{
        ///  &quot;localizationFormat&quot;: &quot;1&quot;,
        ///  &quot;description&quot;: &quot;Die Funktion ist in der verwendeten BRANOTRO-Hardwareversion nicht verfügbar (FLOAT).&quot;
        ///} ähnelt.
        /// </summary>
        public static string BF_merker_und_datenlisten__FLOAT__Status_FUNCTION_UNAVAILABLE {
            get {
                return ResourceManager.GetString("BF_merker_und_datenlisten__FLOAT__Status_FUNCTION_UNAVAILABLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die @{
        ///  &quot;localizationFormat&quot;: &quot;1&quot;,
        ///  &quot;description&quot;: &quot;DIGITALLISTE_TO_INT&quot;
        ///} ähnelt.
        /// </summary>
        public static string BF_merker_und_datenlisten__INT_TO_DIGITALLISTE__DefaultName {
            get {
                return ResourceManager.GetString("BF_merker_und_datenlisten__INT_TO_DIGITALLISTE__DefaultName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die @{
        ///  &quot;localizationFormat&quot;: &quot;1&quot;,
        ///  &quot;description&quot;: &quot;Konvertierung vorzeichenbehafteter Integer zu Digitalausgabe (10Bit + Startbit + 5 Bit ID)&quot;
        ///} ähnelt.
        /// </summary>
        public static string BF_merker_und_datenlisten__INT_TO_DIGITALLISTE__Desc {
            get {
                return ResourceManager.GetString("BF_merker_und_datenlisten__INT_TO_DIGITALLISTE__Desc", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die @{
        ///  &quot;localizationFormat&quot;: &quot;1&quot;,
        ///  &quot;description&quot;: &quot;Ausgang 0 Wert an Bitstelle 0&quot;
        ///} ähnelt.
        /// </summary>
        public static string BF_merker_und_datenlisten__INT_TO_DIGITALLISTE__dout__BIT_POS_0_Desc {
            get {
                return ResourceManager.GetString("BF_merker_und_datenlisten__INT_TO_DIGITALLISTE__dout__BIT_POS_0_Desc", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die @{
        ///  &quot;localizationFormat&quot;: &quot;1&quot;,
        ///  &quot;description&quot;: &quot;Ausgang 1 Wert an Bitstelle 1&quot;
        ///} ähnelt.
        /// </summary>
        public static string BF_merker_und_datenlisten__INT_TO_DIGITALLISTE__dout__BIT_POS_1_Desc {
            get {
                return ResourceManager.GetString("BF_merker_und_datenlisten__INT_TO_DIGITALLISTE__dout__BIT_POS_1_Desc", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die @{
        ///  &quot;localizationFormat&quot;: &quot;1&quot;,
        ///  &quot;description&quot;: &quot;Ausgang 10 Wert an Bitstelle 10&quot;
        ///} ähnelt.
        /// </summary>
        public static string BF_merker_und_datenlisten__INT_TO_DIGITALLISTE__dout__BIT_POS_10_Desc {
            get {
                return ResourceManager.GetString("BF_merker_und_datenlisten__INT_TO_DIGITALLISTE__dout__BIT_POS_10_Desc", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die @{
        ///  &quot;localizationFormat&quot;: &quot;1&quot;,
        ///  &quot;description&quot;: &quot;Ausgang 11 Wert an Bitstelle 11&quot;
        ///} ähnelt.
        /// </summary>
        public static string BF_merker_und_datenlisten__INT_TO_DIGITALLISTE__dout__BIT_POS_11_Desc {
            get {
                return ResourceManager.GetString("BF_merker_und_datenlisten__INT_TO_DIGITALLISTE__dout__BIT_POS_11_Desc", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die @{
        ///  &quot;localizationFormat&quot;: &quot;1&quot;,
        ///  &quot;description&quot;: &quot;Ausgang 12 Wert an Bitstelle 12&quot;
        ///} ähnelt.
        /// </summary>
        public static string BF_merker_und_datenlisten__INT_TO_DIGITALLISTE__dout__BIT_POS_12_Desc {
            get {
                return ResourceManager.GetString("BF_merker_und_datenlisten__INT_TO_DIGITALLISTE__dout__BIT_POS_12_Desc", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die @{
        ///  &quot;localizationFormat&quot;: &quot;1&quot;,
        ///  &quot;description&quot;: &quot;Ausgang 13 Wert an Bitstelle 13&quot;
        ///} ähnelt.
        /// </summary>
        public static string BF_merker_und_datenlisten__INT_TO_DIGITALLISTE__dout__BIT_POS_13_Desc {
            get {
                return ResourceManager.GetString("BF_merker_und_datenlisten__INT_TO_DIGITALLISTE__dout__BIT_POS_13_Desc", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die @{
        ///  &quot;localizationFormat&quot;: &quot;1&quot;,
        ///  &quot;description&quot;: &quot;Ausgang 14 Wert an Bitstelle 14&quot;
        ///} ähnelt.
        /// </summary>
        public static string BF_merker_und_datenlisten__INT_TO_DIGITALLISTE__dout__BIT_POS_14_Desc {
            get {
                return ResourceManager.GetString("BF_merker_und_datenlisten__INT_TO_DIGITALLISTE__dout__BIT_POS_14_Desc", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die @{
        ///  &quot;localizationFormat&quot;: &quot;1&quot;,
        ///  &quot;description&quot;: &quot;Ausgang 15 Wert an Bitstelle 15&quot;
        ///} ähnelt.
        /// </summary>
        public static string BF_merker_und_datenlisten__INT_TO_DIGITALLISTE__dout__BIT_POS_15_Desc {
            get {
                return ResourceManager.GetString("BF_merker_und_datenlisten__INT_TO_DIGITALLISTE__dout__BIT_POS_15_Desc", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die @{
        ///  &quot;localizationFormat&quot;: &quot;1&quot;,
        ///  &quot;description&quot;: &quot;Ausgang 2 Wert an Bitstelle 2&quot;
        ///} ähnelt.
        /// </summary>
        public static string BF_merker_und_datenlisten__INT_TO_DIGITALLISTE__dout__BIT_POS_2_Desc {
            get {
                return ResourceManager.GetString("BF_merker_und_datenlisten__INT_TO_DIGITALLISTE__dout__BIT_POS_2_Desc", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die @{
        ///  &quot;localizationFormat&quot;: &quot;1&quot;,
        ///  &quot;description&quot;: &quot;Ausgang 3 Wert an Bitstelle 3&quot;
        ///} ähnelt.
        /// </summary>
        public static string BF_merker_und_datenlisten__INT_TO_DIGITALLISTE__dout__BIT_POS_3_Desc {
            get {
                return ResourceManager.GetString("BF_merker_und_datenlisten__INT_TO_DIGITALLISTE__dout__BIT_POS_3_Desc", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die @{
        ///  &quot;localizationFormat&quot;: &quot;1&quot;,
        ///  &quot;description&quot;: &quot;Ausgang 4 Wert an Bitstelle 4&quot;
        ///} ähnelt.
        /// </summary>
        public static string BF_merker_und_datenlisten__INT_TO_DIGITALLISTE__dout__BIT_POS_4_Desc {
            get {
                return ResourceManager.GetString("BF_merker_und_datenlisten__INT_TO_DIGITALLISTE__dout__BIT_POS_4_Desc", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die @{
        ///  &quot;localizationFormat&quot;: &quot;1&quot;,
        ///  &quot;description&quot;: &quot;Ausgang 5 Wert an Bitstelle 5&quot;
        ///} ähnelt.
        /// </summary>
        public static string BF_merker_und_datenlisten__INT_TO_DIGITALLISTE__dout__BIT_POS_5_Desc {
            get {
                return ResourceManager.GetString("BF_merker_und_datenlisten__INT_TO_DIGITALLISTE__dout__BIT_POS_5_Desc", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die @{
        ///  &quot;localizationFormat&quot;: &quot;1&quot;,
        ///  &quot;description&quot;: &quot;Ausgang 6 Wert an Bitstelle 6&quot;
        ///} ähnelt.
        /// </summary>
        public static string BF_merker_und_datenlisten__INT_TO_DIGITALLISTE__dout__BIT_POS_6_Desc {
            get {
                return ResourceManager.GetString("BF_merker_und_datenlisten__INT_TO_DIGITALLISTE__dout__BIT_POS_6_Desc", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die @{
        ///  &quot;localizationFormat&quot;: &quot;1&quot;,
        ///  &quot;description&quot;: &quot;Ausgang 7 Wert an Bitstelle 7&quot;
        ///} ähnelt.
        /// </summary>
        public static string BF_merker_und_datenlisten__INT_TO_DIGITALLISTE__dout__BIT_POS_7_Desc {
            get {
                return ResourceManager.GetString("BF_merker_und_datenlisten__INT_TO_DIGITALLISTE__dout__BIT_POS_7_Desc", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die @{
        ///  &quot;localizationFormat&quot;: &quot;1&quot;,
        ///  &quot;description&quot;: &quot;Ausgang 8 Wert an Bitstelle 8&quot;
        ///} ähnelt.
        /// </summary>
        public static string BF_merker_und_datenlisten__INT_TO_DIGITALLISTE__dout__BIT_POS_8_Desc {
            get {
                return ResourceManager.GetString("BF_merker_und_datenlisten__INT_TO_DIGITALLISTE__dout__BIT_POS_8_Desc", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die @{
        ///  &quot;localizationFormat&quot;: &quot;1&quot;,
        ///  &quot;description&quot;: &quot;Ausgang 9 Wert an Bitstelle 9&quot;
        ///} ähnelt.
        /// </summary>
        public static string BF_merker_und_datenlisten__INT_TO_DIGITALLISTE__dout__BIT_POS_9_Desc {
            get {
                return ResourceManager.GetString("BF_merker_und_datenlisten__INT_TO_DIGITALLISTE__dout__BIT_POS_9_Desc", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die @{
        ///  &quot;localizationFormat&quot;: &quot;1&quot;,
        ///  &quot;description&quot;: &quot;INT_TO_DIGITALLISTE&quot;
        ///} ähnelt.
        /// </summary>
        public static string BF_merker_und_datenlisten__INT_TO_DIGITALLISTE__Name {
            get {
                return ResourceManager.GetString("BF_merker_und_datenlisten__INT_TO_DIGITALLISTE__Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die @{
        ///  &quot;localizationFormat&quot;: &quot;1&quot;,
        ///  &quot;description&quot;: &quot;Merkeradresse (0..31)&quot;
        ///} ähnelt.
        /// </summary>
        public static string BF_merker_und_datenlisten__INT_TO_DIGITALLISTE__nin__X__Desc {
            get {
                return ResourceManager.GetString("BF_merker_und_datenlisten__INT_TO_DIGITALLISTE__nin__X__Desc", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die @{
        ///  &quot;localizationFormat&quot;: &quot;1&quot;,
        ///  &quot;description&quot;: &quot;Ausgangswert entsprechend dem über den Index angewählten Eingang
        ///Null bis Vierzehn kennzeichnen &quot;HOHE&quot; Ausgänge, Fünfzehn kennzeichnet einen &quot;NIEDRIGEN&quot; Ausgang
        ///Fehlercode im Falle ungültiger Eingaben in Bit 4..0 des Ausgangs&quot;
        ///} ähnelt.
        /// </summary>
        public static string BF_merker_und_datenlisten__INT_TO_DIGITALLISTE__nout__Y__Desc {
            get {
                return ResourceManager.GetString("BF_merker_und_datenlisten__INT_TO_DIGITALLISTE__nout__Y__Desc", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die @{
        ///  &quot;localizationFormat&quot;: &quot;1&quot;,
        ///  &quot;description&quot;: &quot;Die Funktion ist in der verwendeten BRANOTRO-Hardwareversion nicht verfügbar (INT_TO_DIGITALLISTE).&quot;
        ///} ähnelt.
        /// </summary>
        public static string BF_merker_und_datenlisten__INT_TO_DIGITALLISTE__Status_FUNCTION_UNAVAILABLE {
            get {
                return ResourceManager.GetString("BF_merker_und_datenlisten__INT_TO_DIGITALLISTE__Status_FUNCTION_UNAVAILABLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die @{
        ///  &quot;localizationFormat&quot;: &quot;1&quot;,
        ///  &quot;description&quot;: &quot;INTEGER&quot;
        ///} ähnelt.
        /// </summary>
        public static string BF_merker_und_datenlisten__INTEGER__DefaultName {
            get {
                return ResourceManager.GetString("BF_merker_und_datenlisten__INTEGER__DefaultName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die @{
        ///  &quot;localizationFormat&quot;: &quot;1&quot;,
        ///  &quot;description&quot;: &quot;Konvertierung Floatzahl zu Integer in Merker Bit0..15&quot;
        ///} ähnelt.
        /// </summary>
        public static string BF_merker_und_datenlisten__INTEGER__Desc {
            get {
                return ResourceManager.GetString("BF_merker_und_datenlisten__INTEGER__Desc", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die @{
        ///  &quot;localizationFormat&quot;: &quot;1&quot;,
        ///  &quot;description&quot;: &quot;FLOAT 2 INTEGER LIST&quot;
        ///} ähnelt.
        /// </summary>
        public static string BF_merker_und_datenlisten__INTEGER__Name {
            get {
                return ResourceManager.GetString("BF_merker_und_datenlisten__INTEGER__Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die @{
        ///  &quot;localizationFormat&quot;: &quot;1&quot;,
        ///  &quot;description&quot;: &quot;Merkeradresse (0..31)&quot;
        ///} ähnelt.
        /// </summary>
        public static string BF_merker_und_datenlisten__INTEGER__nin__MARKER__Desc {
            get {
                return ResourceManager.GetString("BF_merker_und_datenlisten__INTEGER__nin__MARKER__Desc", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die @{
        ///  &quot;localizationFormat&quot;: &quot;1&quot;,
        ///  &quot;description&quot;: &quot;Integer Wert entsprechend dem über den Index angewählten Eingang&quot;
        ///} ähnelt.
        /// </summary>
        public static string BF_merker_und_datenlisten__INTEGER__nout__MARKER__Desc {
            get {
                return ResourceManager.GetString("BF_merker_und_datenlisten__INTEGER__nout__MARKER__Desc", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die @{
        ///  &quot;localizationFormat&quot;: &quot;1&quot;,
        ///  &quot;description&quot;: &quot;Die Funktion ist in der verwendeten BRANOTRO-Hardwareversion nicht verfügbar (INTEGER).&quot;
        ///} ähnelt.
        /// </summary>
        public static string BF_merker_und_datenlisten__INTEGER__Status_FUNCTION_UNAVAILABLE {
            get {
                return ResourceManager.GetString("BF_merker_und_datenlisten__INTEGER__Status_FUNCTION_UNAVAILABLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die @{
        ///  &quot;localizationFormat&quot;: &quot;1&quot;,
        ///  &quot;description&quot;: &quot;NUM_WERTELISTE&quot;
        ///} ähnelt.
        /// </summary>
        public static string BF_merker_und_datenlisten__NUM_WERTELISTE__DefaultName {
            get {
                return ResourceManager.GetString("BF_merker_und_datenlisten__NUM_WERTELISTE__DefaultName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die @{
        ///  &quot;localizationFormat&quot;: &quot;1&quot;,
        ///  &quot;description&quot;: &quot;Funktionsblock, der über den gewählten Index eine Auswahl unter bis zu 16 Zahlenwerten trifft
        ///und aktuell gewählt ausgibt.&quot;
        ///} ähnelt.
        /// </summary>
        public static string BF_merker_und_datenlisten__NUM_WERTELISTE__Desc {
            get {
                return ResourceManager.GetString("BF_merker_und_datenlisten__NUM_WERTELISTE__Desc", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die @{
        ///  &quot;localizationFormat&quot;: &quot;1&quot;,
        ///  &quot;description&quot;: &quot;FLOAT_ZAHLEN_LISTE&quot;
        ///} ähnelt.
        /// </summary>
        public static string BF_merker_und_datenlisten__NUM_WERTELISTE__Name {
            get {
                return ResourceManager.GetString("BF_merker_und_datenlisten__NUM_WERTELISTE__Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die @{
        ///  &quot;localizationFormat&quot;: &quot;1&quot;,
        ///  &quot;description&quot;: &quot;Wert, auf den Ausgang VALUE gesetzt wird bei SELECT &lt;&gt; IN0..IN15 bzw. INDEX &lt;&gt; 0..15 (Default)&quot;
        ///} ähnelt.
        /// </summary>
        public static string BF_merker_und_datenlisten__NUM_WERTELISTE__nin__DEFAULT__Desc {
            get {
                return ResourceManager.GetString("BF_merker_und_datenlisten__NUM_WERTELISTE__nin__DEFAULT__Desc", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die @{
        ///  &quot;localizationFormat&quot;: &quot;1&quot;,
        ///  &quot;description&quot;: &quot;Wert, auf den VALUE gesetzt wird falls INDEX=0 bzw. SELECT=IN0
        ///falls unter OPTIONS FPN_FPY=1 gewählt ist, wird SELECT bzw. INDEX ignoriert und immer diese Eingabe ausgewählt&quot;
        ///} ähnelt.
        /// </summary>
        public static string BF_merker_und_datenlisten__NUM_WERTELISTE__nin__IN0__Desc {
            get {
                return ResourceManager.GetString("BF_merker_und_datenlisten__NUM_WERTELISTE__nin__IN0__Desc", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die @{
        ///  &quot;localizationFormat&quot;: &quot;1&quot;,
        ///  &quot;description&quot;: &quot;Wert, auf den VALUE gesetzt wird falls INDEX=1 bzw. SELECT=IN1&quot;
        ///} ähnelt.
        /// </summary>
        public static string BF_merker_und_datenlisten__NUM_WERTELISTE__nin__IN1__Desc {
            get {
                return ResourceManager.GetString("BF_merker_und_datenlisten__NUM_WERTELISTE__nin__IN1__Desc", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die @{
        ///  &quot;localizationFormat&quot;: &quot;1&quot;,
        ///  &quot;description&quot;: &quot;Wert, auf den VALUE gesetzt wird falls INDEX=10 bzw. SELECT=IN10&quot;
        ///} ähnelt.
        /// </summary>
        public static string BF_merker_und_datenlisten__NUM_WERTELISTE__nin__IN10__Desc {
            get {
                return ResourceManager.GetString("BF_merker_und_datenlisten__NUM_WERTELISTE__nin__IN10__Desc", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die @{
        ///  &quot;localizationFormat&quot;: &quot;1&quot;,
        ///  &quot;description&quot;: &quot;Wert, auf den VALUE gesetzt wird falls INDEX=11 bzw. SELECT=IN11&quot;
        ///} ähnelt.
        /// </summary>
        public static string BF_merker_und_datenlisten__NUM_WERTELISTE__nin__IN11__Desc {
            get {
                return ResourceManager.GetString("BF_merker_und_datenlisten__NUM_WERTELISTE__nin__IN11__Desc", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die @{
        ///  &quot;localizationFormat&quot;: &quot;1&quot;,
        ///  &quot;description&quot;: &quot;Wert, auf den VALUE gesetzt wird falls INDEX=12 bzw. SELECT=IN12&quot;
        ///} ähnelt.
        /// </summary>
        public static string BF_merker_und_datenlisten__NUM_WERTELISTE__nin__IN12__Desc {
            get {
                return ResourceManager.GetString("BF_merker_und_datenlisten__NUM_WERTELISTE__nin__IN12__Desc", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die @{
        ///  &quot;localizationFormat&quot;: &quot;1&quot;,
        ///  &quot;description&quot;: &quot;Wert, auf den VALUE gesetzt wird falls INDEX=13 bzw. SELECT=IN13&quot;
        ///} ähnelt.
        /// </summary>
        public static string BF_merker_und_datenlisten__NUM_WERTELISTE__nin__IN13__Desc {
            get {
                return ResourceManager.GetString("BF_merker_und_datenlisten__NUM_WERTELISTE__nin__IN13__Desc", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die @{
        ///  &quot;localizationFormat&quot;: &quot;1&quot;,
        ///  &quot;description&quot;: &quot;Wert, auf den VALUE gesetzt wird falls INDEX=14 bzw. SELECT=IN14&quot;
        ///} ähnelt.
        /// </summary>
        public static string BF_merker_und_datenlisten__NUM_WERTELISTE__nin__IN14__Desc {
            get {
                return ResourceManager.GetString("BF_merker_und_datenlisten__NUM_WERTELISTE__nin__IN14__Desc", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die @{
        ///  &quot;localizationFormat&quot;: &quot;1&quot;,
        ///  &quot;description&quot;: &quot;Wert, auf den VALUE gesetzt wird falls INDEX=15 bzw. SELECT=IN15&quot;
        ///} ähnelt.
        /// </summary>
        public static string BF_merker_und_datenlisten__NUM_WERTELISTE__nin__IN15__Desc {
            get {
                return ResourceManager.GetString("BF_merker_und_datenlisten__NUM_WERTELISTE__nin__IN15__Desc", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die @{
        ///  &quot;localizationFormat&quot;: &quot;1&quot;,
        ///  &quot;description&quot;: &quot;Wert, auf den VALUE gesetzt wird falls INDEX=2 bzw. SELECT=IN2&quot;
        ///} ähnelt.
        /// </summary>
        public static string BF_merker_und_datenlisten__NUM_WERTELISTE__nin__IN2__Desc {
            get {
                return ResourceManager.GetString("BF_merker_und_datenlisten__NUM_WERTELISTE__nin__IN2__Desc", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die @{
        ///  &quot;localizationFormat&quot;: &quot;1&quot;,
        ///  &quot;description&quot;: &quot;Wert, auf den VALUE gesetzt wird falls INDEX=3 bzw. SELECT=IN3&quot;
        ///} ähnelt.
        /// </summary>
        public static string BF_merker_und_datenlisten__NUM_WERTELISTE__nin__IN3__Desc {
            get {
                return ResourceManager.GetString("BF_merker_und_datenlisten__NUM_WERTELISTE__nin__IN3__Desc", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die @{
        ///  &quot;localizationFormat&quot;: &quot;1&quot;,
        ///  &quot;description&quot;: &quot;Wert, auf den VALUE gesetzt wird falls INDEX=4 bzw. SELECT=IN4&quot;
        ///} ähnelt.
        /// </summary>
        public static string BF_merker_und_datenlisten__NUM_WERTELISTE__nin__IN4__Desc {
            get {
                return ResourceManager.GetString("BF_merker_und_datenlisten__NUM_WERTELISTE__nin__IN4__Desc", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die @{
        ///  &quot;localizationFormat&quot;: &quot;1&quot;,
        ///  &quot;description&quot;: &quot;Wert, auf den VALUE gesetzt wird falls INDEX=5 bzw. SELECT=IN5&quot;
        ///} ähnelt.
        /// </summary>
        public static string BF_merker_und_datenlisten__NUM_WERTELISTE__nin__IN5__Desc {
            get {
                return ResourceManager.GetString("BF_merker_und_datenlisten__NUM_WERTELISTE__nin__IN5__Desc", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die @{
        ///  &quot;localizationFormat&quot;: &quot;1&quot;,
        ///  &quot;description&quot;: &quot;Wert, auf den VALUE gesetzt wird falls INDEX=6 bzw. SELECT=IN6&quot;
        ///} ähnelt.
        /// </summary>
        public static string BF_merker_und_datenlisten__NUM_WERTELISTE__nin__IN6__Desc {
            get {
                return ResourceManager.GetString("BF_merker_und_datenlisten__NUM_WERTELISTE__nin__IN6__Desc", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die @{
        ///  &quot;localizationFormat&quot;: &quot;1&quot;,
        ///  &quot;description&quot;: &quot;Wert, auf den VALUE gesetzt wird falls INDEX=7 bzw. SELECT=IN7&quot;
        ///} ähnelt.
        /// </summary>
        public static string BF_merker_und_datenlisten__NUM_WERTELISTE__nin__IN7__Desc {
            get {
                return ResourceManager.GetString("BF_merker_und_datenlisten__NUM_WERTELISTE__nin__IN7__Desc", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die @{
        ///  &quot;localizationFormat&quot;: &quot;1&quot;,
        ///  &quot;description&quot;: &quot;Wert, auf den VALUE gesetzt wird falls INDEX=8 bzw. SELECT=IN8&quot;
        ///} ähnelt.
        /// </summary>
        public static string BF_merker_und_datenlisten__NUM_WERTELISTE__nin__IN8__Desc {
            get {
                return ResourceManager.GetString("BF_merker_und_datenlisten__NUM_WERTELISTE__nin__IN8__Desc", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die @{
        ///  &quot;localizationFormat&quot;: &quot;1&quot;,
        ///  &quot;description&quot;: &quot;Wert, auf den VALUE gesetzt wird falls INDEX=9 bzw. SELECT=IN9&quot;
        ///} ähnelt.
        /// </summary>
        public static string BF_merker_und_datenlisten__NUM_WERTELISTE__nin__IN9__Desc {
            get {
                return ResourceManager.GetString("BF_merker_und_datenlisten__NUM_WERTELISTE__nin__IN9__Desc", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die @{
        ///  &quot;localizationFormat&quot;: &quot;1&quot;,
        ///  &quot;description&quot;: &quot;Bitauswahl: 0..15 setzt VALUE auf entsprechend parametrierten Wert (IN0..IN15)
        ///Sofern unter OPTIONS eine Minimalauswahl für den Parameter INDEX gewählt wurde,
        ///werden Werte größer 15 zu 0 umgecodet.&quot;
        ///} ähnelt.
        /// </summary>
        public static string BF_merker_und_datenlisten__NUM_WERTELISTE__nin__INDEX__Desc {
            get {
                return ResourceManager.GetString("BF_merker_und_datenlisten__NUM_WERTELISTE__nin__INDEX__Desc", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die @{
        ///  &quot;localizationFormat&quot;: &quot;1&quot;,
        ///  &quot;description&quot;: &quot;Bitauswahl bei INDEX = 0: Auswahl von DEFAULT bzw. IN0..IN15
        ///Sofern unter OPTIONS eine Minimalauswahl für den Parameter SELECT gewählt wurde,
        ///werden Werte größer 5 zu 0 umgecodiert.&quot;
        ///} ähnelt.
        /// </summary>
        public static string BF_merker_und_datenlisten__NUM_WERTELISTE__nin__SELECT__Desc {
            get {
                return ResourceManager.GetString("BF_merker_und_datenlisten__NUM_WERTELISTE__nin__SELECT__Desc", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die @{
        ///  &quot;localizationFormat&quot;: &quot;1&quot;,
        ///  &quot;description&quot;: &quot;gibt die aktuelle Zusatzauswahl entsprechend INDEX zurück: 0..15 -&gt; DEFAULT,IN0..IN15&quot;
        ///} ähnelt.
        /// </summary>
        public static string BF_merker_und_datenlisten__NUM_WERTELISTE__nout__SELECT__Desc {
            get {
                return ResourceManager.GetString("BF_merker_und_datenlisten__NUM_WERTELISTE__nout__SELECT__Desc", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die @{
        ///  &quot;localizationFormat&quot;: &quot;1&quot;,
        ///  &quot;description&quot;: &quot;Zahlenwert Ausgang&quot;
        ///} ähnelt.
        /// </summary>
        public static string BF_merker_und_datenlisten__NUM_WERTELISTE__nout__VALUE__Desc {
            get {
                return ResourceManager.GetString("BF_merker_und_datenlisten__NUM_WERTELISTE__nout__VALUE__Desc", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die @{
        ///  &quot;localizationFormat&quot;: &quot;1&quot;,
        ///  &quot;description&quot;: &quot;Die Funktion ist in der verwendeten BRANOTRO-Hardwareversion nicht verfügbar (NUM_WERTELISTE).&quot;
        ///} ähnelt.
        /// </summary>
        public static string BF_merker_und_datenlisten__NUM_WERTELISTE__Status_FUNCTION_UNAVAILABLE {
            get {
                return ResourceManager.GetString("BF_merker_und_datenlisten__NUM_WERTELISTE__Status_FUNCTION_UNAVAILABLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die @{
        ///  &quot;localizationFormat&quot;: &quot;1&quot;,
        ///  &quot;description&quot;: &quot;NUM_WERTELISTE 2&quot;
        ///} ähnelt.
        /// </summary>
        public static string BF_merker_und_datenlisten__NUM_WERTELISTE_2__DefaultName {
            get {
                return ResourceManager.GetString("BF_merker_und_datenlisten__NUM_WERTELISTE_2__DefaultName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die @{
        ///  &quot;localizationFormat&quot;: &quot;1&quot;,
        ///  &quot;description&quot;: &quot;Funktionsblock, der über den gewählten Index eine Auswahl unter 8 Zahlenwertpaaren trifft
        ///und aktuell gewählt derem Produkt im Ausgang ausgibt.&quot;
        ///} ähnelt.
        /// </summary>
        public static string BF_merker_und_datenlisten__NUM_WERTELISTE_2__Desc {
            get {
                return ResourceManager.GetString("BF_merker_und_datenlisten__NUM_WERTELISTE_2__Desc", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die @{
        ///  &quot;localizationFormat&quot;: &quot;1&quot;,
        ///  &quot;description&quot;: &quot;NUM_WERTELISTE_2&quot;
        ///} ähnelt.
        /// </summary>
        public static string BF_merker_und_datenlisten__NUM_WERTELISTE_2__Name {
            get {
                return ResourceManager.GetString("BF_merker_und_datenlisten__NUM_WERTELISTE_2__Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die @{
        ///  &quot;localizationFormat&quot;: &quot;1&quot;,
        ///  &quot;description&quot;: &quot;Wert VALUE_A, auf den Ausgang VALUE gesetzt wird bei SELECT &lt;&gt; IN0..IN7
        ///bzw. INDEX &lt;&gt; 0..7 (Default) falls aber unter OPTIONS OIO_EIS_A1 bei Parameter SELECT Eingang IN_A belegt,
        ///wird Wert VALUE_A immer im Ausgang VALUE ausgegeben.&quot;
        ///} ähnelt.
        /// </summary>
        public static string BF_merker_und_datenlisten__NUM_WERTELISTE_2__nin__DEFAULT_A__Desc {
            get {
                return ResourceManager.GetString("BF_merker_und_datenlisten__NUM_WERTELISTE_2__nin__DEFAULT_A__Desc", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die @{
        ///  &quot;localizationFormat&quot;: &quot;1&quot;,
        ///  &quot;description&quot;: &quot;Wert VALUE_B, auf den Ausgang VALUE gesetzt wird bei SELECT &lt;&gt; IN0..IN7
        ///bzw. INDEX &lt;&gt; 0..7 (Default) falls aber unter OPTIONS OIO_EIS_A1 bei Parameter SELECT Eingang IN_A belegt,
        ///wird Wert VALUE_B immer im Ausgang VALUE ausgegeben.&quot;
        ///} ähnelt.
        /// </summary>
        public static string BF_merker_und_datenlisten__NUM_WERTELISTE_2__nin__DEFAULT_B__Desc {
            get {
                return ResourceManager.GetString("BF_merker_und_datenlisten__NUM_WERTELISTE_2__nin__DEFAULT_B__Desc", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die @{
        ///  &quot;localizationFormat&quot;: &quot;1&quot;,
        ///  &quot;description&quot;: &quot;Wert VALUE_A, auf den VALUE gesetzt wird falls INDEX=0 bzw. SELECT=IN0
        ///(bei anderer Code-Wahl im Parameter OPTIONS aber immer bei SELECT=IN_A/IN_B)&quot;
        ///} ähnelt.
        /// </summary>
        public static string BF_merker_und_datenlisten__NUM_WERTELISTE_2__nin__IN0_A__Desc {
            get {
                return ResourceManager.GetString("BF_merker_und_datenlisten__NUM_WERTELISTE_2__nin__IN0_A__Desc", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die @{
        ///  &quot;localizationFormat&quot;: &quot;1&quot;,
        ///  &quot;description&quot;: &quot;Wert VALUE_B, auf den VALUE gesetzt wird falls INDEX=0 bzw. SELECT=IN0
        ///(bei anderer Code-Wahl im Parameter OPTIONS aber immer bei SELECT=IN_A/IN_B)&quot;
        ///} ähnelt.
        /// </summary>
        public static string BF_merker_und_datenlisten__NUM_WERTELISTE_2__nin__IN0_B__Desc {
            get {
                return ResourceManager.GetString("BF_merker_und_datenlisten__NUM_WERTELISTE_2__nin__IN0_B__Desc", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die @{
        ///  &quot;localizationFormat&quot;: &quot;1&quot;,
        ///  &quot;description&quot;: &quot;Wert VALUE_A, auf den VALUE gesetzt wird falls INDEX=1 bzw. SELECT=IN1&quot;
        ///} ähnelt.
        /// </summary>
        public static string BF_merker_und_datenlisten__NUM_WERTELISTE_2__nin__IN1_A__Desc {
            get {
                return ResourceManager.GetString("BF_merker_und_datenlisten__NUM_WERTELISTE_2__nin__IN1_A__Desc", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die @{
        ///  &quot;localizationFormat&quot;: &quot;1&quot;,
        ///  &quot;description&quot;: &quot;Wert VALUE_B, auf den VALUE gesetzt wird falls INDEX=1 bzw. SELECT=IN1&quot;
        ///} ähnelt.
        /// </summary>
        public static string BF_merker_und_datenlisten__NUM_WERTELISTE_2__nin__IN1_B__Desc {
            get {
                return ResourceManager.GetString("BF_merker_und_datenlisten__NUM_WERTELISTE_2__nin__IN1_B__Desc", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die @{
        ///  &quot;localizationFormat&quot;: &quot;1&quot;,
        ///  &quot;description&quot;: &quot;Wert VALUE_A, auf den VALUE gesetzt wird falls INDEX=2 bzw. SELECT=IN2&quot;
        ///} ähnelt.
        /// </summary>
        public static string BF_merker_und_datenlisten__NUM_WERTELISTE_2__nin__IN2_A__Desc {
            get {
                return ResourceManager.GetString("BF_merker_und_datenlisten__NUM_WERTELISTE_2__nin__IN2_A__Desc", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die @{
        ///  &quot;localizationFormat&quot;: &quot;1&quot;,
        ///  &quot;description&quot;: &quot;Wert VALUE_B, auf den VALUE gesetzt wird falls INDEX=2 bzw. SELECT=IN2&quot;
        ///} ähnelt.
        /// </summary>
        public static string BF_merker_und_datenlisten__NUM_WERTELISTE_2__nin__IN2_B__Desc {
            get {
                return ResourceManager.GetString("BF_merker_und_datenlisten__NUM_WERTELISTE_2__nin__IN2_B__Desc", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die @{
        ///  &quot;localizationFormat&quot;: &quot;1&quot;,
        ///  &quot;description&quot;: &quot;Wert VALUE_A, auf den VALUE gesetzt wird falls INDEX=3 bzw. SELECT=IN3&quot;
        ///} ähnelt.
        /// </summary>
        public static string BF_merker_und_datenlisten__NUM_WERTELISTE_2__nin__IN3_A__Desc {
            get {
                return ResourceManager.GetString("BF_merker_und_datenlisten__NUM_WERTELISTE_2__nin__IN3_A__Desc", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die @{
        ///  &quot;localizationFormat&quot;: &quot;1&quot;,
        ///  &quot;description&quot;: &quot;Wert VALUE_B, auf den VALUE gesetzt wird falls INDEX=3 bzw. SELECT=IN3&quot;
        ///} ähnelt.
        /// </summary>
        public static string BF_merker_und_datenlisten__NUM_WERTELISTE_2__nin__IN3_B__Desc {
            get {
                return ResourceManager.GetString("BF_merker_und_datenlisten__NUM_WERTELISTE_2__nin__IN3_B__Desc", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die @{
        ///  &quot;localizationFormat&quot;: &quot;1&quot;,
        ///  &quot;description&quot;: &quot;Wert VALUE_A, auf den VALUE gesetzt wird falls INDEX=4 bzw. SELECT=IN4&quot;
        ///} ähnelt.
        /// </summary>
        public static string BF_merker_und_datenlisten__NUM_WERTELISTE_2__nin__IN4_A__Desc {
            get {
                return ResourceManager.GetString("BF_merker_und_datenlisten__NUM_WERTELISTE_2__nin__IN4_A__Desc", resourceCulture);
            }
        }
        
        public static string BF_merker_und_datenlisten__NUM_WERTELISTE_2__nin__IN4_B__Desc {
            get {
                return ResourceManager.GetString("BF_merker_und_datenlisten__NUM_WERTELISTE_2__nin__IN4_B__Desc", resourceCulture);
            }
        }
        
        public static string BF_merker_und_datenlisten__NUM_WERTELISTE_2__nin__IN5_A__Desc {
            get {
                return ResourceManager.GetString("BF_merker_und_datenlisten__NUM_WERTELISTE_2__nin__IN5_A__Desc", resourceCulture);
            }
        }
        
        public static string BF_merker_und_datenlisten__NUM_WERTELISTE_2__nin__IN5_B__Desc {
            get {
                return ResourceManager.GetString("BF_merker_und_datenlisten__NUM_WERTELISTE_2__nin__IN5_B__Desc", resourceCulture);
            }
        }
        
        public static string BF_merker_und_datenlisten__NUM_WERTELISTE_2__nin__IN6_A__Desc {
            get {
                return ResourceManager.GetString("BF_merker_und_datenlisten__NUM_WERTELISTE_2__nin__IN6_A__Desc", resourceCulture);
            }
        }
        
        public static string BF_merker_und_datenlisten__NUM_WERTELISTE_2__nin__IN6_B__Desc {
            get {
                return ResourceManager.GetString("BF_merker_und_datenlisten__NUM_WERTELISTE_2__nin__IN6_B__Desc", resourceCulture);
            }
        }
        
        public static string BF_merker_und_datenlisten__NUM_WERTELISTE_2__nin__IN7_A__Desc {
            get {
                return ResourceManager.GetString("BF_merker_und_datenlisten__NUM_WERTELISTE_2__nin__IN7_A__Desc", resourceCulture);
            }
        }
        
        public static string BF_merker_und_datenlisten__NUM_WERTELISTE_2__nin__IN7_B__Desc {
            get {
                return ResourceManager.GetString("BF_merker_und_datenlisten__NUM_WERTELISTE_2__nin__IN7_B__Desc", resourceCulture);
            }
        }
        
        public static string BF_merker_und_datenlisten__NUM_WERTELISTE_2__nin__INDEX__Desc {
            get {
                return ResourceManager.GetString("BF_merker_und_datenlisten__NUM_WERTELISTE_2__nin__INDEX__Desc", resourceCulture);
            }
        }
        
        public static string BF_merker_und_datenlisten__NUM_WERTELISTE_2__nin__SELECT__Desc {
            get {
                return ResourceManager.GetString("BF_merker_und_datenlisten__NUM_WERTELISTE_2__nin__SELECT__Desc", resourceCulture);
            }
        }
        
        public static string BF_merker_und_datenlisten__NUM_WERTELISTE_2__nout__SELECT__Desc {
            get {
                return ResourceManager.GetString("BF_merker_und_datenlisten__NUM_WERTELISTE_2__nout__SELECT__Desc", resourceCulture);
            }
        }
        
        public static string BF_merker_und_datenlisten__NUM_WERTELISTE_2__nout__VALUE_A__Desc {
            get {
                return ResourceManager.GetString("BF_merker_und_datenlisten__NUM_WERTELISTE_2__nout__VALUE_A__Desc", resourceCulture);
            }
        }
        
        public static string BF_merker_und_datenlisten__NUM_WERTELISTE_2__nout__VALUE_B__Desc {
            get {
                return ResourceManager.GetString("BF_merker_und_datenlisten__NUM_WERTELISTE_2__nout__VALUE_B__Desc", resourceCulture);
            }
        }
        
        public static string BF_merker_und_datenlisten__NUM_WERTELISTE_2__Status_FUNCTION_UNAVAILABLE {
            get {
                return ResourceManager.GetString("BF_merker_und_datenlisten__NUM_WERTELISTE_2__Status_FUNCTION_UNAVAILABLE", resourceCulture);
            }
        }
        
        public static string BF_merker_und_datenlisten__NUM_WERTELISTE_3__DefaultName {
            get {
                return ResourceManager.GetString("BF_merker_und_datenlisten__NUM_WERTELISTE_3__DefaultName", resourceCulture);
            }
        }
        
        public static string BF_merker_und_datenlisten__NUM_WERTELISTE_3__Desc {
            get {
                return ResourceManager.GetString("BF_merker_und_datenlisten__NUM_WERTELISTE_3__Desc", resourceCulture);
            }
        }
        
        public static string BF_merker_und_datenlisten__NUM_WERTELISTE_3__Name {
            get {
                return ResourceManager.GetString("BF_merker_und_datenlisten__NUM_WERTELISTE_3__Name", resourceCulture);
            }
        }
        
        public static string BF_merker_und_datenlisten__NUM_WERTELISTE_3__nin__DEFAULT_A__Desc {
            get {
                return ResourceManager.GetString("BF_merker_und_datenlisten__NUM_WERTELISTE_3__nin__DEFAULT_A__Desc", resourceCulture);
            }
        }
        
        public static string BF_merker_und_datenlisten__NUM_WERTELISTE_3__nin__DEFAULT_B__Desc {
            get {
                return ResourceManager.GetString("BF_merker_und_datenlisten__NUM_WERTELISTE_3__nin__DEFAULT_B__Desc", resourceCulture);
            }
        }
        
        public static string BF_merker_und_datenlisten__NUM_WERTELISTE_3__nin__DEFAULT_C__Desc {
            get {
                return ResourceManager.GetString("BF_merker_und_datenlisten__NUM_WERTELISTE_3__nin__DEFAULT_C__Desc", resourceCulture);
            }
        }
        
        public static string BF_merker_und_datenlisten__NUM_WERTELISTE_3__nin__IN0_A__Desc {
            get {
                return ResourceManager.GetString("BF_merker_und_datenlisten__NUM_WERTELISTE_3__nin__IN0_A__Desc", resourceCulture);
            }
        }
        
        public static string BF_merker_und_datenlisten__NUM_WERTELISTE_3__nin__IN0_B__Desc {
            get {
                return ResourceManager.GetString("BF_merker_und_datenlisten__NUM_WERTELISTE_3__nin__IN0_B__Desc", resourceCulture);
            }
        }
        
        public static string BF_merker_und_datenlisten__NUM_WERTELISTE_3__nin__IN0_C__Desc {
            get {
                return ResourceManager.GetString("BF_merker_und_datenlisten__NUM_WERTELISTE_3__nin__IN0_C__Desc", resourceCulture);
            }
        }
        
        public static string BF_merker_und_datenlisten__NUM_WERTELISTE_3__nin__IN1_A__Desc {
            get {
                return ResourceManager.GetString("BF_merker_und_datenlisten__NUM_WERTELISTE_3__nin__IN1_A__Desc", resourceCulture);
            }
        }
        
        public static string BF_merker_und_datenlisten__NUM_WERTELISTE_3__nin__IN1_B__Desc {
            get {
                return ResourceManager.GetString("BF_merker_und_datenlisten__NUM_WERTELISTE_3__nin__IN1_B__Desc", resourceCulture);
            }
        }
        
        public static string BF_merker_und_datenlisten__NUM_WERTELISTE_3__nin__IN1_C__Desc {
            get {
                return ResourceManager.GetString("BF_merker_und_datenlisten__NUM_WERTELISTE_3__nin__IN1_C__Desc", resourceCulture);
            }
        }
        
        public static string BF_merker_und_datenlisten__NUM_WERTELISTE_3__nin__IN2_A__Desc {
            get {
                return ResourceManager.GetString("BF_merker_und_datenlisten__NUM_WERTELISTE_3__nin__IN2_A__Desc", resourceCulture);
            }
        }
        
        public static string BF_merker_und_datenlisten__NUM_WERTELISTE_3__nin__IN2_B__Desc {
            get {
                return ResourceManager.GetString("BF_merker_und_datenlisten__NUM_WERTELISTE_3__nin__IN2_B__Desc", resourceCulture);
            }
        }
        
        public static string BF_merker_und_datenlisten__NUM_WERTELISTE_3__nin__IN2_C__Desc {
            get {
                return ResourceManager.GetString("BF_merker_und_datenlisten__NUM_WERTELISTE_3__nin__IN2_C__Desc", resourceCulture);
            }
        }
        
        public static string BF_merker_und_datenlisten__NUM_WERTELISTE_3__nin__IN3_A__Desc {
            get {
                return ResourceManager.GetString("BF_merker_und_datenlisten__NUM_WERTELISTE_3__nin__IN3_A__Desc", resourceCulture);
            }
        }
        
        public static string BF_merker_und_datenlisten__NUM_WERTELISTE_3__nin__IN3_B__Desc {
            get {
                return ResourceManager.GetString("BF_merker_und_datenlisten__NUM_WERTELISTE_3__nin__IN3_B__Desc", resourceCulture);
            }
        }
        
        public static string BF_merker_und_datenlisten__NUM_WERTELISTE_3__nin__IN3_C__Desc {
            get {
                return ResourceManager.GetString("BF_merker_und_datenlisten__NUM_WERTELISTE_3__nin__IN3_C__Desc", resourceCulture);
            }
        }
        
        public static string BF_merker_und_datenlisten__NUM_WERTELISTE_3__nin__IN4_A__Desc {
            get {
                return ResourceManager.GetString("BF_merker_und_datenlisten__NUM_WERTELISTE_3__nin__IN4_A__Desc", resourceCulture);
            }
        }
    }
}
