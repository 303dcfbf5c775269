namespace valleLia.Blocks
{
    /// <summary>
    /// hilfsklasse, welche die Blockfunktion (Unterklasse) verwaltet
    /// </summary>
    public enum UMSR_BLOCKFUNCTION_CODE
    {
        /// <summary>
        ///  Digital: Digitale Eing?nge
        /// </summary>
        UMSR_BLOCKFUNCTION_CODE_DIN_DIN = 0x0101,
        /// <summary>
        ///  Digital: Digitale Ausg?nge
        /// </summary>
        UMSR_BLOCKFUNCTION_CODE_DIGITAL_OUT_DOUT = 0x4001,
        /// <summary>
        ///  Digital: Digitale Ausg?nge mit Pulsz?hler
        /// </summary>
        UMSR_BLOCKFUNCTION_CODE_DIGITAL_OUT_DOUT_COUNTER = 0x4002,
        /// <summary>
        ///  Digital: PWM Ausgabe
        /// </summary>
        UMSR_BLOCKFUNCTION_CODE_DIGITAL_OUT_PWM_OUT = 0x4003,
        /// <summary>
        ///  Digital: Frequenz Ausgabe
        /// </summary>
        UMSR_BLOCKFUNCTION_CODE_DIGITAL_OUT_FREQ_OUT = 0x4004,
        /// <summary>
        ///  Digital: Merker als 32 Bit Bitfeld
        /// </summary>
        UMSR_BLOCKFUNCTION_CODE_MERKER_UND_DATENLISTEN_DIGITAL = 0x8001,
        /// <summary>
        ///  Digital: Integer Merker als 32 Bit Zahl
        /// </summary>
        UMSR_BLOCKFUNCTION_CODE_MERKER_UND_DATENLISTEN_INTEGER = 0x8002,
        /// <summary>
        ///  Digital: 32 Bit Gleitkomma zahl
        /// </summary>
        UMSR_BLOCKFUNCTION_CODE_MERKER_UND_DATENLISTEN_FLOAT = 0x8003,
        /// <summary>
        ///  Digital: Liste von bit werten
        /// </summary>
        UMSR_BLOCKFUNCTION_CODE_MERKER_UND_DATENLISTEN_DIGITALLISTE = 0x8005,
        /// <summary>
        ///  Digital: Datum und Zeit
        /// </summary>
        UMSR_BLOCKFUNCTION_CODE_MERKER_UND_DATENLISTEN_DATETIME = 0x8004,
        /// <summary>
        ///  Merker: Liste von baum werten
        /// </summary>
        UMSR_BLOCKFUNCTION_CODE_MERKER_UND_DATENLISTEN_NUM_WERTELISTE = 0x8006,
        /// <summary>
        ///  Merker: Liste von baum werten
        /// </summary>
        UMSR_BLOCKFUNCTION_CODE_MERKER_UND_DATENLISTEN_WERTELISTE = 0x8007,
        /// <summary>
        ///  Merker: Liste von baum werten
        /// </summary>
        UMSR_BLOCKFUNCTION_CODE_MERKER_UND_DATENLISTEN_NUM_WERTELISTE_2 = 0x8008,
        /// <summary>
        ///  Merker: Liste von baum werten
        /// </summary>
        UMSR_BLOCKFUNCTION_CODE_MERKER_UND_DATENLISTEN_WERTELISTE_2 = 0x8009,
        /// <summary>
        ///  Merker: Liste von baum werten
        /// </summary>
        UMSR_BLOCKFUNCTION_CODE_MERKER_UND_DATENLISTEN_NUM_WERTELISTE_3 = 0x800A,
        /// <summary>
        ///  Merker:Liste von baum werten
        /// </summary>
        UMSR_BLOCKFUNCTION_CODE_MERKER_UND_DATENLISTEN_WERTELISTE_3 = 0x800B,
        /// <summary>
        ///  Digital: OR Funktion
        /// </summary>
        UMSR_BLOCKFUNCTION_CODE_DIGITALE_GRUNDFUNKTIONEN_OR = 0x8102,
        /// <summary>
        ///  Digital: XOR Funktion
        /// </summary>
        UMSR_BLOCKFUNCTION_CODE_DIGITALE_GRUNDFUNKTIONEN_XOR = 0x8103,
        /// <summary>
        ///  Digital: NOR Funktion
        /// </summary>
        UMSR_BLOCKFUNCTION_CODE_DIGITALE_GRUNDFUNKTIONEN_NOR = 0x8104,
        /// <summary>
        ///  Digital: NAND Funktion
        /// </summary>
        UMSR_BLOCKFUNCTION_CODE_DIGITALE_GRUNDFUNKTIONEN_NAND = 0x8105,
        /// <summary>
        ///  Digital: NOT Funktion
        /// </summary>
        UMSR_BLOCKFUNCTION_CODE_DIGITALE_GRUNDFUNKTIONEN_NOT = 0x8106,
        /// <summary>
        ///  Digital: AND Funktion
        /// </summary>
        UMSR_BLOCKFUNCTION_CODE_DIGITALE_GRUNDFUNKTIONEN_AND = 0x8101,
        /// <summary>
        ///  Digital: Z?hler Funktion
        /// </summary>
        UMSR_BLOCKFUNCTION_CODE_DIGITALE_GRUNDFUNKTIONEN_ZAEHLER = 0x8108,
        /// <summary>
        ///  Digital: RS Flipflop Funktion
        /// </summary>
        UMSR_BLOCKFUNCTION_CODE_DIGITALE_GRUNDFUNKTIONEN_RS = 0x8107,
        /// <summary>
        ///  Digital: Einschaltverz?gert
        /// </summary>
        UMSR_BLOCKFUNCTION_CODE_DIGITALE_GRUNDFUNKTIONEN_EVERZ = 0x8109,
        /// <summary>
        ///  Digital: Ausschaltverz?gert
        /// </summary>
        UMSR_BLOCKFUNCTION_CODE_DIGITALE_GRUNDFUNKTIONEN_AVERZ = 0x810A,
        /// <summary>
        ///  Digital: Ein- Ausschaltverz?gert
        /// </summary>
        UMSR_BLOCKFUNCTION_CODE_DIGITALE_GRUNDFUNKTIONEN_EAVERZ = 0x810B,
        /// <summary>
        ///  Digital: Speicherbar einschaltverz?gert
        /// </summary>
        UMSR_BLOCKFUNCTION_CODE_DIGITALE_GRUNDFUNKTIONEN_SEVERZ = 0x810C,
        /// <summary>
        ///  Digital: Flankenerkennung
        /// </summary>
        UMSR_BLOCKFUNCTION_CODE_DIGITALE_GRUNDFUNKTIONEN_FLANKE = 0x810D,
        /// <summary>
        ///  Digital: Wischrelais
        /// </summary>
        UMSR_BLOCKFUNCTION_CODE_DIGITALE_GRUNDFUNKTIONEN_WISCHRELAIS = 0x810E,
        /// <summary>
        ///  Projekt:
        /// </summary>
        UMSR_BLOCKFUNCTION_CODE_FREI_FREI = 0,
        /// <summary>
        ///  Aritmetik Int: Int Addition
        /// </summary>
        UMSR_BLOCKFUNCTION_CODE_GANZZAHL_ARITHMETIK_ADDITION = 0x8201,
        /// <summary>
        ///  Arithmetik Int: Substraktion
        /// </summary>
        UMSR_BLOCKFUNCTION_CODE_GANZZAHL_ARITHMETIK_SUBTRAKTION = 0x8202,
        /// <summary>
        ///  Arithmetik Int: Multiplikation
        /// </summary>
        UMSR_BLOCKFUNCTION_CODE_GANZZAHL_ARITHMETIK_MULTIPLIKATION = 0x8203,
        /// <summary>
        ///  Arithmetik Int: Division
        /// </summary>
        UMSR_BLOCKFUNCTION_CODE_GANZZAHL_ARITHMETIK_DIVISION = 0x8204,
        /// <summary>
        ///  Arithmetik Int: Maximum Minimum Funktion
        /// </summary>
        UMSR_BLOCKFUNCTION_CODE_GANZZAHL_ARITHMETIK_MIN_MAX = 0x8205,
        /// <summary>
        ///  Arithmetik Int: Grenzwerte
        /// </summary>
        UMSR_BLOCKFUNCTION_CODE_GANZZAHL_ARITHMETIK_GRENZWERTE = 0x8206,
        /// <summary>
        ///  Arithmetik Int: Vergleich
        /// </summary>
        UMSR_BLOCKFUNCTION_CODE_GANZZAHL_ARITHMETIK_VERGLEICH = 0x8207,
        /// <summary>
        ///  Arithmetik Int: 2 Komplement
        /// </summary>
        UMSR_BLOCKFUNCTION_CODE_GANZZAHL_ARITHMETIK_KOMPLEMENT_ = 0x8208,
        /// <summary>
        ///  Arithmetik Int: Bitoperationen
        /// </summary>
        UMSR_BLOCKFUNCTION_CODE_GANZZAHL_ARITHMETIK_BITOPERATIONEN_ = 0x8209,
        /// <summary>
        ///  Arithmetik Int: Absolutwert
        /// </summary>
        UMSR_BLOCKFUNCTION_CODE_GANZZAHL_ARITHMETIK_ABSOLUTWERT = 0x820A,
        /// <summary>
        ///  Arithmetik Int: Modulo
        /// </summary>
        UMSR_BLOCKFUNCTION_CODE_GANZZAHL_ARITHMETIK_MODULO = 0x820B,
        /// <summary>
        ///  Arithmetik Int: BitPosition
        /// </summary>
        UMSR_BLOCKFUNCTION_CODE_GANZZAHL_ARITHMETIK_BITPOS = 0x820C,
        /// <summary>
        ///  Arithmetik Int: Quantiesierung
        /// </summary>
        UMSR_BLOCKFUNCTION_CODE_GANZZAHL_ARITHMETIK_QUANTISIERUNG = 0x820D,
        /// <summary>
        ///  Arithmetik Int: BitPosBin
        /// </summary>
        /// <remarks>
        /// Bit an Position beginnend im bin?ren "1001001" = "3"
        /// </remarks>
        UMSR_BLOCKFUNCTION_CODE_GANZZAHL_ARITHMETIK_BITPOSBIN = 0x820E,
        /// <summary>
        ///  Arithmetik Float: Addition
        /// </summary>
        UMSR_BLOCKFUNCTION_CODE_FLIESSKOMMAZAHL_ARITHMETIK_ADDITION = 0x8301,
        /// <summary>
        ///  Arithmetik Float: Substraktion
        /// </summary>
        UMSR_BLOCKFUNCTION_CODE_FLIESSKOMMAZAHL_ARITHMETIK_SUBTRAKTION = 0x8302,
        /// <summary>
        ///  Arithmetik Float: Multiplikation
        /// </summary>
        UMSR_BLOCKFUNCTION_CODE_FLIESSKOMMAZAHL_ARITHMETIK_MULTIPLIKATION = 0x8303,
        /// <summary>
        ///  Arithmetik Float: Division
        /// </summary>
        UMSR_BLOCKFUNCTION_CODE_FLIESSKOMMAZAHL_ARITHMETIK_DIVISION = 0x8304,
        /// <summary>
        ///  Arithmetik Float: Min Max Funktion
        /// </summary>
        UMSR_BLOCKFUNCTION_CODE_FLIESSKOMMAZAHL_ARITHMETIK_MIN_MAX = 0x8305,
        /// <summary>
        ///  Arithmetik Float: Grenzwerte
        /// </summary>
        UMSR_BLOCKFUNCTION_CODE_FLIESSKOMMAZAHL_ARITHMETIK_GRENZWERTE = 0x8306,
        /// <summary>
        ///  Arithmetik Float: Vergleich
        /// </summary>
        UMSR_BLOCKFUNCTION_CODE_FLIESSKOMMAZAHL_ARITHMETIK_VERGLEICH = 0x8307,
        /// <summary>
        ///  Arithmetik Float: Funktinen
        /// </summary>
        UMSR_BLOCKFUNCTION_CODE_FLIESSKOMMAZAHL_ARITHMETIK_FUNKTIONEN = 0x8308,
        /// <summary>
        ///  Arithmetik Float: Absolut Wert
        /// </summary>
        UMSR_BLOCKFUNCTION_CODE_FLIESSKOMMAZAHL_ARITHMETIK_ABSOLUTWERT = 0x8309,
        /// <summary>
        ///  Arithmetik Float: Runden
        /// </summary>
        UMSR_BLOCKFUNCTION_CODE_FLIESSKOMMAZAHL_ARITHMETIK_RUNDEN = 0x830a,
        /// <summary>
        ///  Arithmetik Float: Tiefpaß Mittelung
        /// </summary>
        UMSR_BLOCKFUNCTION_CODE_FLIESSKOMMAZAHL_ARITHMETIK_MEAN = 0x830B,
        /// <summary>
        ///  Analog Ios: AD Funktion
        /// </summary>
        UMSR_BLOCKFUNCTION_CODE_ANALOG_IOS_ANALOGIN = 0x0201,
        /// <summary>
        ///  Analog Ios: RGB LED
        /// </summary>
        UMSR_BLOCKFUNCTION_CODE_ANALOG_IOS_RGB_LED = 0x0202,
        /// <summary>
        ///  Zeit Takt,Alarm: Uhrzeit und Datum
        /// </summary>
        UMSR_BLOCKFUNCTION_CODE_ZEIT_TAKT_UND_ALARM_UHRZEIT = 0x8402,
        /// <summary>
        ///  Zeit Takt,Alarm: Alarm
        /// </summary>
        UMSR_BLOCKFUNCTION_CODE_ZEIT_TAKT_UND_ALARM_ALARM = 0x8403,
        /// <summary>
        ///  Zeit Takt,Alarm: Zeitschalter2
        /// </summary>
        UMSR_BLOCKFUNCTION_CODE_ZEIT_TAKT_UND_ALARM_ZEITSCHALTUHR_2 = 0x8404,
        /// <summary>
        ///  Zeit Takt,Alarm: Zeitschalter4
        /// </summary>
        UMSR_BLOCKFUNCTION_CODE_ZEIT_TAKT_UND_ALARM_ZEITSCHALTUHR_4 = 0x8405,
        /// <summary>
        ///  Zeit Takt,Alarm: Symetrische Takterzeugung
        /// </summary>
        UMSR_BLOCKFUNCTION_CODE_ZEIT_TAKT_UND_ALARM_SYM_TAKTGEBER = 0x8409,
        /// <summary>
        ///  Zeit Takt,Alarm: Asymetrische Takterzeugung
        /// </summary>
        UMSR_BLOCKFUNCTION_CODE_ZEIT_TAKT_UND_ALARM_ASYM_TAKTGEBER = 0x840A,
        /// <summary>
        ///  Zeit Takt,Alarm: Timer
        /// </summary>
        UMSR_BLOCKFUNCTION_CODE_ZEIT_TAKT_UND_ALARM_TIMER = 0x840B,
        /// <summary>
        ///  Zeit Takt,Alarm: Zaehler
        /// </summary>
        UMSR_BLOCKFUNCTION_CODE_ZEIT_TAKT_UND_ALARM_ZAEHLER = 0x840C,
        /// <summary>
        ///  Zeit Takt,Alarm: Auf/abZaehler
        /// </summary>
        UMSR_BLOCKFUNCTION_CODE_ZEIT_TAKT_UND_ALARM_AUF_AB_ZAEHLER = 0x840D,
        /// <summary>
        ///  Zeit Takt,Alarm: Stoppuhr
        /// </summary>
        UMSR_BLOCKFUNCTION_CODE_ZEIT_TAKT_UND_ALARM_STOPPUHR = 0x840E,
        /// <summary>
        ///  Zeit Takt,Alarm: Zeitstempel
        /// </summary>
        UMSR_BLOCKFUNCTION_CODE_ZEIT_TAKT_UND_ALARM_ZEITSTEMPEL = 0x840F,
        /// <summary>
        ///  Zeit Takt,Alarm: Schaltzeiterfassung
        /// </summary>
        UMSR_BLOCKFUNCTION_CODE_ZEIT_TAKT_UND_ALARM_SCHALTPUNKTERFASSUNG = 0x8410,
        /// <summary>
        ///  Zeit Takt,Alarm: Schaltzeit zu Uhrzeit
        /// </summary>
        UMSR_BLOCKFUNCTION_CODE_ZEIT_TAKT_UND_ALARM_SCHALTZEIT_ZU_UHRZEIT = 0x8411,
        /// <summary>
        ///  Zeit Takt,Alarm: Signallaufzeit
        /// </summary>
        UMSR_BLOCKFUNCTION_CODE_ZEIT_TAKT_UND_ALARM_SIGNALLAUFZEIT = 0x8412,
        /// <summary>
        ///  Zeit Takt,Alarm: Betriebsstundenz?hler
        /// </summary>
        UMSR_BLOCKFUNCTION_CODE_ZEIT_TAKT_UND_ALARM_BETRIEBSSTUNDENZAEHLER = 0x8413,
        /// <summary>
        ///  Zeit Takt,Alarm: PWM Messung
        /// </summary>
        UMSR_BLOCKFUNCTION_CODE_ZEIT_TAKT_UND_ALARM_PWM_MESSUNG = 0x8414,
        /// <summary>
        ///  Zeit Takt,Alarm: PWM Generieren
        /// </summary>
        UMSR_BLOCKFUNCTION_CODE_ZEIT_TAKT_UND_ALARM_PWM_GENERIEREN = 0x8415,
        /// <summary>
        ///  Zeit Takt,Alarm: Frequenzmessung
        /// </summary>
        UMSR_BLOCKFUNCTION_CODE_ZEIT_TAKT_UND_ALARM_FREQUENZMESSUNG = 0x8416,
        /// <summary>
        ///  Zeit Takt,Alarm: Funktionsgenerator
        /// </summary>
        UMSR_BLOCKFUNCTION_CODE_ZEIT_TAKT_UND_ALARM_FUNKTIONSGENERATOR = 0x8417,
        /// <summary>
        ///  Regler: Schwellwertschalter
        /// </summary>
        UMSR_BLOCKFUNCTION_CODE_REGLER_SCHWELLWERTSCHALTER = 0x8501,
        /// <summary>
        ///  Regler: Zweipunktregler
        /// </summary>
        UMSR_BLOCKFUNCTION_CODE_REGLER_ZWEIPUNKTREGLER = 0x8502,
        /// <summary>
        ///  Regler: Dreipunktregler
        /// </summary>
        UMSR_BLOCKFUNCTION_CODE_REGLER_DREIPUNKTREGLER = 0x8503,
        /// <summary>
        ///  Regler: PID-Regler
        /// </summary>
        UMSR_BLOCKFUNCTION_CODE_REGLER_PID_REGLER = 0x8504,
        /// <summary>
        ///  Regler: externer PID-Regler
        /// </summary>
        UMSR_BLOCKFUNCTION_CODE_REGLER_EXT_PID_REGLER = 0x8505,
        /// <summary>
        ///  Regler: Programm-Regler
        /// </summary>
        UMSR_BLOCKFUNCTION_CODE_REGLER_PROGRAMM_REGLER = 0x8506,
        /// <summary>
        ///  Regler: Regelstrecke PT1
        /// </summary>
        UMSR_BLOCKFUNCTION_CODE_REGLER_PT1 = 0x8507,
        /// <summary>
        ///  Regler: Regelstrecke PT2
        /// </summary>
        UMSR_BLOCKFUNCTION_CODE_REGLER_PT2 = 0x8508,
        /// <summary>
        ///  Regler: P-Glied
        /// </summary>
        UMSR_BLOCKFUNCTION_CODE_REGLER_P_GLIED = 0x8509,
        /// <summary>
        ///  Regler: I-Glied
        /// </summary>
        UMSR_BLOCKFUNCTION_CODE_REGLER_I_GLIED = 0x850A,
        /// <summary>
        ///  Regler: D-Glied
        /// </summary>
        UMSR_BLOCKFUNCTION_CODE_REGLER_D_GLIED = 0x850B,
        /// <summary>
        ///  Regler:
        /// </summary>
        UMSR_BLOCKFUNCTION_CODE_REGLER_TN_TV = 0x850C,
        /// <summary>
        ///  Regler: St?rung
        /// </summary>
        UMSR_BLOCKFUNCTION_CODE_REGLER_STOERUNG = 0x850D,
        /// <summary>
        ///  Regler: Summe
        /// </summary>
        UMSR_BLOCKFUNCTION_CODE_REGLER_SUMME = 0x850E,
        /// <summary>
        ///  Regler: Fehler
        /// </summary>
        UMSR_BLOCKFUNCTION_CODE_REGLER_FEHLER = 0x850F,
        /// <summary>
        ///  Zustandsautomat Zustandsvariable
        /// </summary>
        UMSR_BLOCKFUNCTION_CODE_ZUSTANDSAUTOMAT_ZUSTANDSVARIABLE = 0x8601,
        /// <summary>
        ///  Zustandsautomat: is State
        /// </summary>
        UMSR_BLOCKFUNCTION_CODE_ZUSTANDSAUTOMAT_IS_STATE = 0x8602,
        /// <summary>
        ///  Zustandsautomat: Set State
        /// </summary>
        UMSR_BLOCKFUNCTION_CODE_ZUSTANDSAUTOMAT_SET_STATE = 0x8604,
        /// <summary>
        ///  Zustandsautomat: is State List
        /// </summary>
        UMSR_BLOCKFUNCTION_CODE_ZUSTANDSAUTOMAT_IS_STATES = 0x8603,
        /// <summary>
        ///  Zustandsautomat: Setze Zustand bei Flanke
        /// </summary>
        UMSR_BLOCKFUNCTION_CODE_ZUSTANDSAUTOMAT_SET_STATE_BY_FLANK = 0x8605,
        /// <summary>
        ///  Zustandsautomat: Setze Zustand bei Timeout
        /// </summary>
        UMSR_BLOCKFUNCTION_CODE_ZUSTANDSAUTOMAT_SET_STATE_BY_TIME = 0x8606,
        /// <summary>
        ///  Zustandsautomat: Schalt auf n?chsten Zustand
        /// </summary>
        UMSR_BLOCKFUNCTION_CODE_ZUSTANDSAUTOMAT_STATE_UP = 0x8607,
        /// <summary>
        ///  Zustandatomat: Schalte auf vorigen Zustand
        /// </summary>
        UMSR_BLOCKFUNCTION_CODE_ZUSTANDSAUTOMAT_STATE_DOWN = 0x8608,
        /// <summary>
        ///  Analog Verarbeitung: Lineare skalierung
        /// </summary>
        UMSR_BLOCKFUNCTION_CODE_ANALOGWERTVERARBEITUNG_SCALE_LINEAR = 0x8C01,
        /// <summary>
        ///  Analog Verarebitung: Skaliherung Polynom
        /// </summary>
        UMSR_BLOCKFUNCTION_CODE_ANALOGWERTVERARBEITUNG_SCALE_POLYNOM = 0x8C02,
        /// <summary>
        ///  Analog Verarbeitung: 2 Kanalmultiplexer
        /// </summary>
        UMSR_BLOCKFUNCTION_CODE_ANALOGWERTVERARBEITUNG_MULTIPLEXER2 = 0x8C05,
        /// <summary>
        ///  Analog Verarbeitung: 4 Kanalmultiplexer
        /// </summary>
        UMSR_BLOCKFUNCTION_CODE_ANALOGWERTVERARBEITUNG_MULTIPLEXER4 = 0x8C06,
        /// <summary>
        ///  Analog Verarbeitung: Prozent skalierung
        /// </summary>
        UMSR_BLOCKFUNCTION_CODE_ANALOGWERTVERARBEITUNG_PROZENT = 0x8C09,
        /// <summary>
        ///  Analog Verarbeitung: Wert einfrieren
        /// </summary>
        UMSR_BLOCKFUNCTION_CODE_ANALOGWERTVERARBEITUNG_EINFRIEREN = 0x8C0A,
        /// <summary>
        ///  Analog Verarebitung: Zero,Offset,Gain
        /// </summary>
        UMSR_BLOCKFUNCTION_CODE_ANALOGWERTVERARBEITUNG_MESSUNG = 0x8C0B,
        /// <summary>
        ///  Analog Verarbeitung: Schleichengenunterdr?ckung
        /// </summary>
        UMSR_BLOCKFUNCTION_CODE_ANALOGWERTVERARBEITUNG_SCHLEICHMENGEN = 0x8C0C,
        /// <summary>
        ///  Analog Verarbeitung: 1err Totzeit
        /// </summary>
        UMSR_BLOCKFUNCTION_CODE_ANALOGWERTVERARBEITUNG_TOTZEIT = 0x8C0D,
        /// <summary>
        ///  Analog Verarbeitung: Tiefpass 1err
        /// </summary>
        UMSR_BLOCKFUNCTION_CODE_ANALOGWERTVERARBEITUNG_FILTER = 0x8C0E,
        /// <summary>
        ///  Analog Verarbeitung: Zeitkonstanten Filter
        /// </summary>
        UMSR_BLOCKFUNCTION_CODE_ANALOGWERTVERARBEITUNG_ZEIT_FILTER = 0x8C0F,
        /// <summary>
        ///  Analog Verarbeitung: Rampenfolger
        /// </summary>
        UMSR_BLOCKFUNCTION_CODE_ANALOGWERTVERARBEITUNG_RAMPE = 0x8C10,
        /// <summary>
        ///  Analog Verarbeitung: Hysteretischer analog Komparator
        /// </summary>
        UMSR_BLOCKFUNCTION_CODE_ANALOGWERTVERARBEITUNG_ANALOG_KOMPARATOR = 0x8C11,
        /// <summary>
        ///  Analoge Verarbetiung: Analoges Limit
        /// </summary>
        UMSR_BLOCKFUNCTION_CODE_ANALOGWERTVERARBEITUNG_ANALOGWERTUEBERWACHUNG = 0x8C12,
        /// <summary>
        ///  Analog Verarbeitung: tpSensor ?berwachung
        /// </summary>
        UMSR_BLOCKFUNCTION_CODE_ANALOGWERTVERARBEITUNG_PLAUSIBILITAET = 0x8C13,
        /// <summary>
        ///  Analog Verarbeitung: Analog Arry Scheiber Leser
        /// </summary>
        UMSR_BLOCKFUNCTION_CODE_ANALOGWERTVERARBEITUNG_ANALOG_ARRAY = 0x8C14,
        /// <summary>
        /// Analog Verarbeitung: History Aufzeichner
        /// </summary>
        UMSR_BLOCKFUNCTION_CODE_ANALOGWERTVERARBEITUNG_HISTORY = 0x8c15,
        /// <summary>
        ///  MQTT: InfluxDBLoger
        /// </summary>
        UMSR_BLOCKFUNCTION_CODE_LOGGGEN_UND_KOMMUNIKATION__INFLUXDB_LOGGER = 0x9601,
        /// <summary>
        ///  MQTT: DBLoger
        /// </summary>
        UMSR_BLOCKFUNCTION_CODE_LOGGGEN_UND_KOMMUNIKATION__DB_LOGGER = 0x9602,
        /// <summary>
        ///  MQTT: SDLoger
        /// </summary>
        UMSR_BLOCKFUNCTION_CODE_LOGGGEN_UND_KOMMUNIKATION__SD_LOGGER = 0x9603,
        /// <summary>
        ///  MQTT: MemoryLoger
        /// </summary>
        UMSR_BLOCKFUNCTION_CODE_LOGGGEN_UND_KOMMUNIKATION__MEMORY_LOGGER = 0x9604,
        /// <summary>
        ///  MQTT: Modbus Client
        /// </summary>
        UMSR_BLOCKFUNCTION_CODE_LOGGGEN_UND_KOMMUNIKATION__MODBUS_CLIENT = 0x9605,
        /// <summary>
        ///  MQTT: Modbus Server
        /// </summary>
        UMSR_BLOCKFUNCTION_CODE_LOGGGEN_UND_KOMMUNIKATION__MODBUS_SERVER = 0x9606,
        /// <summary>
        ///  MQTT: Publisher
        /// </summary>
        UMSR_BLOCKFUNCTION_CODE_LOGGGEN_UND_KOMMUNIKATION__MQTT_PUBLISH = 0x9607,
        /// <summary>
        ///  MQTT: Subscriber
        /// </summary>
        UMSR_BLOCKFUNCTION_CODE_LOGGGEN_UND_KOMMUNIKATION__MQTT_SUBSCRIBE = 0x9608,
        /// <summary>
        ///  MQTT: UMSR Client
        /// </summary>
        UMSR_BLOCKFUNCTION_CODE_LOGGGEN_UND_KOMMUNIKATION__UMSR_CLIENT = 0x9609,
        /// <summary>
        ///  MQTT: UMSR Server
        /// </summary>
        UMSR_BLOCKFUNCTION_CODE_LOGGGEN_UND_KOMMUNIKATION__UMSR_SERVER = 0x960A,
        /// <summary>
        ///  I2C Sensoren: Indistrieller ToF
        /// </summary>
        UMSR_BLOCKFUNCTION_CODE_I2C_SENSOREN_VL53L4CD = 0x1401,
        /// <summary>
        ///  Weitere Blockfunktionen: die nächste freie Nummer im Bereich ihres Blockcodes
        /// </summary>
        UMSR_BLOCKFUNCTION_CODE_FREI_ERR = 0x0001,
        UMSR_BLOCKFUNCTION_CODE_DIN_DIP_IN = 0x0102,
        UMSR_BLOCKFUNCTION_CODE_DIN_HX711 = 0x0103,
        UMSR_BLOCKFUNCTION_CODE_DIN_IMPULSE_TIME = 0x0104,
        UMSR_BLOCKFUNCTION_CODE_DIN_ROTARY_BUTTON = 0x0105,
        UMSR_BLOCKFUNCTION_CODE_DIN_ROTARY_ENCODER = 0x0106,
        UMSR_BLOCKFUNCTION_CODE_DIN_S0_IMPULSE = 0x0107,
        UMSR_BLOCKFUNCTION_CODE_DIN_SPEED_COUNTER = 0x0108,
        UMSR_BLOCKFUNCTION_CODE_ANALOG_IOS_PWM_AUSGANG = 0x0203,
        UMSR_BLOCKFUNCTION_CODE_ANALOG_IOS_RGB_ANIMATION = 0x0204,
        UMSR_BLOCKFUNCTION_CODE_ANALOG_IOS_RGB_FLOW_ANIMATION = 0x0205,
        UMSR_BLOCKFUNCTION_CODE_ANALOG_IOS_RGB_LINE = 0x0206,
        UMSR_BLOCKFUNCTION_CODE_ANALOG_IOS_RGB_POSITION = 0x0207,
        UMSR_BLOCKFUNCTION_CODE_ANALOG_IOS_RGB_PROGRESS_BAR = 0x0208,
        UMSR_BLOCKFUNCTION_CODE_ANALOG_IOS_RGB_STATUS_LED = 0x0209,
        UMSR_BLOCKFUNCTION_CODE_ANALOG_IOS_SONG = 0x020A,
        UMSR_BLOCKFUNCTION_CODE_I2C_SENSOREN_ADS1115 = 0x1402,
        UMSR_BLOCKFUNCTION_CODE_I2C_SENSOREN_ADS1115_BASIC = 0x1403,
        UMSR_BLOCKFUNCTION_CODE_I2C_SENSOREN_AOUT_XTR200 = 0x1404,
        UMSR_BLOCKFUNCTION_CODE_I2C_SENSOREN_CCS811 = 0x1405,
        UMSR_BLOCKFUNCTION_CODE_I2C_SENSOREN_DAC_10V_GP8403 = 0x1406,
        UMSR_BLOCKFUNCTION_CODE_I2C_SENSOREN_DAC_20MA_GP8302 = 0x1407,
        UMSR_BLOCKFUNCTION_CODE_I2C_SENSOREN_IOEXPANDER9555B = 0x1408,
        UMSR_BLOCKFUNCTION_CODE_I2C_SENSOREN_IOEXPANDER_TCA9554 = 0x1409,
        UMSR_BLOCKFUNCTION_CODE_I2C_SENSOREN_MLX90614 = 0x140A,
        UMSR_BLOCKFUNCTION_CODE_I2C_SENSOREN_MLX90614_X = 0x140B,
        UMSR_BLOCKFUNCTION_CODE_I2C_SENSOREN_MLX90642 = 0x140C,
        UMSR_BLOCKFUNCTION_CODE_I2C_SENSOREN_QMI8658C = 0x140D,
        UMSR_BLOCKFUNCTION_CODE_SPI_SENSOREN_BME680 = 0x1501,
        UMSR_BLOCKFUNCTION_CODE_SPI_SENSOREN_BME680_A = 0x1502,
        UMSR_BLOCKFUNCTION_CODE_SPI_SENSOREN_M90E36 = 0x1503,
        UMSR_BLOCKFUNCTION_CODE_SPI_SENSOREN_M90E36_POWER = 0x1504,
        UMSR_BLOCKFUNCTION_CODE_SPI_SENSOREN_MAX31865 = 0x1505,
        UMSR_BLOCKFUNCTION_CODE_SPI_SENSOREN_TCMAX31855 = 0x1506,
        UMSR_BLOCKFUNCTION_CODE_SPI_SENSOREN_TCMAX31856 = 0x1507,
        UMSR_BLOCKFUNCTION_CODE_ONEWIRE_DS18B20 = 0x1601,
        UMSR_BLOCKFUNCTION_CODE_DIGITAL_OUT_STEPPERCL = 0x4005,
        UMSR_BLOCKFUNCTION_CODE_DIGITAL_OUT_STEPPERCL_MOTOR = 0x4006,
        UMSR_BLOCKFUNCTION_CODE_DIGITAL_OUT_STEPPERCL_XYZ = 0x4007,
        UMSR_BLOCKFUNCTION_CODE_MERKER_UND_DATENLISTEN_CONFIGDB = 0x800C,
        UMSR_BLOCKFUNCTION_CODE_MERKER_UND_DATENLISTEN_DIGITALLISTE_TO_INT = 0x800D,
        UMSR_BLOCKFUNCTION_CODE_MERKER_UND_DATENLISTEN_INT_TO_DIGITALLISTE = 0x800E,
        UMSR_BLOCKFUNCTION_CODE_MERKER_UND_DATENLISTEN_WARTESCHLANGE = 0x800F,
        UMSR_BLOCKFUNCTION_CODE_DIGITALE_GRUNDFUNKTIONEN_BIG_AND = 0x810F,
        UMSR_BLOCKFUNCTION_CODE_DIGITALE_GRUNDFUNKTIONEN_BIG_OR = 0x8110,
        UMSR_BLOCKFUNCTION_CODE_DIGITALE_GRUNDFUNKTIONEN_IMPULSE_OR = 0x8111,
        UMSR_BLOCKFUNCTION_CODE_DIGITALE_GRUNDFUNKTIONEN_IMP_VERZ = 0x8112,
        UMSR_BLOCKFUNCTION_CODE_DIGITALE_GRUNDFUNKTIONEN_INACTIVITYRESETCOUNTER = 0x8113,
        UMSR_BLOCKFUNCTION_CODE_DIGITALE_GRUNDFUNKTIONEN_ONESHOTLIMITER = 0x8114,
        UMSR_BLOCKFUNCTION_CODE_DIGITALE_GRUNDFUNKTIONEN_PUSHBTN = 0x8115,
        UMSR_BLOCKFUNCTION_CODE_DIGITALE_GRUNDFUNKTIONEN_RS_SAVE = 0x8116,
        UMSR_BLOCKFUNCTION_CODE_DIGITALE_GRUNDFUNKTIONEN_TOGGELN = 0x8117,
        UMSR_BLOCKFUNCTION_CODE_GANZZAHL_ARITHMETIK_ADD_SUB = 0x820F,
        UMSR_BLOCKFUNCTION_CODE_GANZZAHL_ARITHMETIK_AUFSUMMIEREN = 0x8210,
        UMSR_BLOCKFUNCTION_CODE_GANZZAHL_ARITHMETIK_INTEGER_FREEZE = 0x8211,
        UMSR_BLOCKFUNCTION_CODE_GANZZAHL_ARITHMETIK_MESSUNG = 0x8212,
        UMSR_BLOCKFUNCTION_CODE_FLIESSKOMMAZAHL_ARITHMETIK_AUFSUMMIEREN = 0x830C,
        UMSR_BLOCKFUNCTION_CODE_FLIESSKOMMAZAHL_ARITHMETIK_ZUFALLSZAHL = 0x830D,
        UMSR_BLOCKFUNCTION_CODE_ZEIT_TAKT_UND_ALARM_DAILY_TIMER = 0x8418,
        UMSR_BLOCKFUNCTION_CODE_ZEIT_TAKT_UND_ALARM_MONTHLY_TIMER = 0x8419,
        UMSR_BLOCKFUNCTION_CODE_ZEIT_TAKT_UND_ALARM_RANDOM_PULSE = 0x841A,
        UMSR_BLOCKFUNCTION_CODE_ZEIT_TAKT_UND_ALARM_SUN_CLOCK = 0x841B,
        UMSR_BLOCKFUNCTION_CODE_ZEIT_TAKT_UND_ALARM_SYSTEM = 0x841C,
        UMSR_BLOCKFUNCTION_CODE_ZEIT_TAKT_UND_ALARM_TIMER_INFO = 0x841D,
        UMSR_BLOCKFUNCTION_CODE_ZEIT_TAKT_UND_ALARM_UTC_TIME = 0x841E,
        UMSR_BLOCKFUNCTION_CODE_ZEIT_TAKT_UND_ALARM_WEEKLY_TIMER = 0x841F,
        UMSR_BLOCKFUNCTION_CODE_ZEIT_TAKT_UND_ALARM_YEARLYTIMER = 0x8420,
        UMSR_BLOCKFUNCTION_CODE_ZUSTANDSAUTOMAT_IS_GLOBAL_STATES = 0x8609,
        UMSR_BLOCKFUNCTION_CODE_ZUSTANDSAUTOMAT_SET_GLOBAL_STATE = 0x860A,
        UMSR_BLOCKFUNCTION_CODE_ZUSTANDSAUTOMAT_ZUSTANDSVARIABLE_S = 0x860B,
        UMSR_BLOCKFUNCTION_CODE_FARBEN_COLOR_FADER = 0x8701,
        UMSR_BLOCKFUNCTION_CODE_FARBEN_COLOR_GRADIENT = 0x8702,
        UMSR_BLOCKFUNCTION_CODE_FARBEN_RGBW_FARBE = 0x8703,
        UMSR_BLOCKFUNCTION_CODE_FARBEN_RGB_CONVERTER = 0x8704,
        UMSR_BLOCKFUNCTION_CODE_FARBEN_ZUFALLSFARBE = 0x8705,
        UMSR_BLOCKFUNCTION_CODE_AUTOMATISIERUNG_ANTRIEB_MIT_ENDLAGEN = 0x8801,
        UMSR_BLOCKFUNCTION_CODE_AUTOMATISIERUNG_VERBRAUCHS_SCHWELLEN = 0x8802,
        UMSR_BLOCKFUNCTION_CODE_ANALOGWERTVERARBEITUNG_CHANGE_DETECTION = 0x8C16,
        UMSR_BLOCKFUNCTION_CODE_ANALOGWERTVERARBEITUNG_MINMAXINTIME = 0x8C17,
        UMSR_BLOCKFUNCTION_CODE_ANALOGWERTVERARBEITUNG_MINMAXINTIME2 = 0x8C18,
        UMSR_BLOCKFUNCTION_CODE_ANALOGWERTVERARBEITUNG_REDUNDANZ_3_ = 0x8C19,
        UMSR_BLOCKFUNCTION_CODE_ANALOGWERTVERARBEITUNG_RGB_CODE = 0x8C1A,
        UMSR_BLOCKFUNCTION_CODE_ANALOGWERTVERARBEITUNG_RGB_INDICATOR = 0x8C1B,
        UMSR_BLOCKFUNCTION_CODE_ANALOGWERTVERARBEITUNG_SENSOR_ARRAY = 0x8C1C,
        UMSR_BLOCKFUNCTION_CODE_ANALOGWERTVERARBEITUNG_SENSOR_BASELINE = 0x8C1D,
        UMSR_BLOCKFUNCTION_CODE_ANALOGWERTVERARBEITUNG_SWAP_CHANNELS = 0x8C1E,
        UMSR_BLOCKFUNCTION_CODE_ANALOGWERTVERARBEITUNG_TC_CONVERT = 0x8C1F,
        UMSR_BLOCKFUNCTION_CODE_ANALOGWERTVERARBEITUNG_VALUE_CHANGE = 0x8C20,
        UMSR_BLOCKFUNCTION_CODE_MESSWERTVERARBEITUNG_SENSOR_BASELINE = 0x8D01,
        UMSR_BLOCKFUNCTION_CODE_MESSWERTVERARBEITUNG_THERMOELEMENT = 0x8D02,
        UMSR_BLOCKFUNCTION_CODE_LOGGGEN_UND_KOMMUNIKATION__CANBUS_GETBLOCKDATA = 0x960B,
        UMSR_BLOCKFUNCTION_CODE_LOGGGEN_UND_KOMMUNIKATION__CANBUS_RECIVE = 0x960C,
        UMSR_BLOCKFUNCTION_CODE_LOGGGEN_UND_KOMMUNIKATION__CANBUS_RECIVE_COMMAND = 0x960D,
        UMSR_BLOCKFUNCTION_CODE_LOGGGEN_UND_KOMMUNIKATION__CANBUS_SEND = 0x960E,
        UMSR_BLOCKFUNCTION_CODE_LOGGGEN_UND_KOMMUNIKATION__CANBUS_SEND_COMMAND = 0x960F,
        UMSR_BLOCKFUNCTION_CODE_LOGGGEN_UND_KOMMUNIKATION__CL_CLIENT = 0x9610,
        UMSR_BLOCKFUNCTION_CODE_LOGGGEN_UND_KOMMUNIKATION__EVENT_LOGGER = 0x9611,
        UMSR_BLOCKFUNCTION_CODE_LOGGGEN_UND_KOMMUNIKATION__REMOTE_DATA = 0x9612,
        UMSR_BLOCKFUNCTION_CODE_LOGGGEN_UND_KOMMUNIKATION__REMOTE_NET_CONTROL = 0x9613,
        UMSR_BLOCKFUNCTION_CODE_LOGGGEN_UND_KOMMUNIKATION__WHATSAPP = 0x9614,
        UMSR_BLOCKFUNCTION_CODE_DISPLAY_ARC_DIAGRAMM = 0xA001,
        UMSR_BLOCKFUNCTION_CODE_DISPLAY_BUBBLE_LEVEL = 0xA002,
        UMSR_BLOCKFUNCTION_CODE_DISPLAY_CONTROL = 0xA003,
        UMSR_BLOCKFUNCTION_CODE_DISPLAY_CONTROL_USER_LOGIN = 0xA004,
        UMSR_BLOCKFUNCTION_CODE_DISPLAY_DB_SETTINGS = 0xA005,
        UMSR_BLOCKFUNCTION_CODE_DISPLAY_DEBUG_LOG = 0xA006,
        UMSR_BLOCKFUNCTION_CODE_DISPLAY_DEFAULT = 0xA007,
        UMSR_BLOCKFUNCTION_CODE_DISPLAY_DEFAULT2 = 0xA008,
        UMSR_BLOCKFUNCTION_CODE_DISPLAY_DESIGNER_PAGE = 0xA009,
        UMSR_BLOCKFUNCTION_CODE_DISPLAY_DIAGRAMM = 0xA00A,
        UMSR_BLOCKFUNCTION_CODE_DISPLAY_HEATMAP = 0xA00B,
        UMSR_BLOCKFUNCTION_CODE_DISPLAY_IR_IMAGE = 0xA00C,
        UMSR_BLOCKFUNCTION_CODE_DISPLAY_LIST = 0xA00D,
        UMSR_BLOCKFUNCTION_CODE_DISPLAY_MESSAGE = 0xA00E,
        UMSR_BLOCKFUNCTION_CODE_DISPLAY_SELECTED_LIST_ = 0xA00F,
        UMSR_BLOCKFUNCTION_CODE_DISPLAY_SETTINGS = 0xA010,
        UMSR_BLOCKFUNCTION_CODE_DISPLAY_SETTINGS_SAVE = 0xA011,
        UMSR_BLOCKFUNCTION_CODE_DISPLAY_START = 0xA012,
        UMSR_BLOCKFUNCTION_CODE_DISPLAY_SYSTEM_INFO = 0xA013,
        UMSR_BLOCKFUNCTION_CODE_DISPLAY_UNI = 0xA014,
        UMSR_BLOCKFUNCTION_CODE_SYSTEM_DELAYN_CYCLES = 0xAA01,
        UMSR_BLOCKFUNCTION_CODE_SYSTEM_SAVEBLOCK = 0xAA02,
        UMSR_BLOCKFUNCTION_CODE_SYSTEM_STREAM_DATA_LIST = 0xAA03,
        UMSR_BLOCKFUNCTION_CODE_SYSTEM_WIFI = 0xAA04,
        UMSR_BLOCKFUNCTION_CODE_SYSTEM_WIFI_DIAGNOSE = 0xAA05,
        /// <summary>
        ///  Projekt:
        /// </summary>
        UMSR_BLOCKFUNCTION_CODE_ND = 0xffff
    }
}
