using valleLia.umsrSystem;

namespace valleLia.Blocks
{
    /// <summary>
    /// Static factory, die umsrBlock erstellt.
    /// </summary>
    public class umsrBlockFactory
    {
        /// <summary>
        /// Erstellt einen Block der Function-Code aus ba ermittelt wird.
        /// </summary>
        /// <param name="dev">Gerät</param>
        /// <param name="id">Block-ID</param>
        /// <param name="ba">Daten zur Erzeugung</param>
        /// <returns>Block oder null</returns>
        public static umsrBlock GetBlock(umsrDevice dev, byte id, byte[] ba)
        {
            // Only a null or empty array yields null. Any array that gets past this check produces
            // a block object, because unknown codes fall through to the generic block at the end
            // of the switch. The next line reads ba[1], so ba must hold at least the two
            // function-code bytes.
            if ((ba == null) || (ba.Length == 0)) return null;
            // The function code is the first two bytes, high byte first. For example, ba[0] = 0x01
            // and ba[1] = 0x02 give (0x01 << 8) + 0x02 = 0x0102 = 258. Casting an int to an enum
            // never fails in C#, so a value with no named member is still a valid fc and reaches
            // the default branch.
            UMSR_BLOCKFUNCTION_CODE fc = (UMSR_BLOCKFUNCTION_CODE)((ba[0] << 8) + ba[1]);
            // Each case passes the whole array, including the two code bytes, to the block
            // constructor. Each block type reads its own layout from that array. Any type added
            // here must also get a case in the overload below, or blocks created empty by type
            // will come back as generic blocks.
            switch (fc)
            {
                // The order of the cases has no effect, since every case returns directly. Each
                // enum value must appear at most once, because the compiler rejects duplicate case
                // labels.
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_DIN_DIN:
                    return new umsrBlock_DIN_DIN(dev, id, ba);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_DIGITAL_OUT_DOUT:
                    return new umsrBlock_Digital_Out_Dout(dev, id, ba);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_DIGITAL_OUT_DOUT_COUNTER:
                    return new umsrBlock_Digital_Out_Dout_Counter(dev, id, ba);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_DIGITAL_OUT_PWM_OUT:
                    return new umsrBlock_Digital_Out_PWM_Out(dev, id, ba);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_DIGITAL_OUT_FREQ_OUT:
                    return new umsrBlock_Digital_Out_FREQ_Out(dev, id, ba);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_MERKER_UND_DATENLISTEN_DIGITAL:
                    return new umsrBlock_Merker_Und_Datenlisten_Digital(dev, id, ba);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_MERKER_UND_DATENLISTEN_INTEGER:
                    return new umsrBlock_Merker_Und_Datenlisten_Integer(dev, id, ba);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_MERKER_UND_DATENLISTEN_FLOAT:
                    return new umsrBlock_Merker_Und_Datenlisten_Float(dev, id, ba);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_MERKER_UND_DATENLISTEN_DIGITALLISTE:
                    return new umsrBlock_Merker_Und_Datenlisten_Digitalliste(dev, id, ba);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_MERKER_UND_DATENLISTEN_DATETIME:
                    return new umsrBlock_Merker_Und_Datenlisten_Datetime(dev, id, ba);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_MERKER_UND_DATENLISTEN_NUM_WERTELISTE:
                    return new umsrBlock_Merker_Und_Datenlisten_Num_Werteliste(dev, id, ba);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_MERKER_UND_DATENLISTEN_WERTELISTE:
                    return new umsrBlock_Merker_Und_Datenlisten_Werteliste(dev, id, ba);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_MERKER_UND_DATENLISTEN_NUM_WERTELISTE_2:
                    return new umsrBlock_Merker_Und_Datenlisten_Num_Werteliste_2(dev, id, ba);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_MERKER_UND_DATENLISTEN_WERTELISTE_2:
                    return new umsrBlock_Merker_Und_Datenlisten_Werteliste_2(dev, id, ba);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_MERKER_UND_DATENLISTEN_NUM_WERTELISTE_3:
                    return new umsrBlock_Merker_Und_Datenlisten_Num_Werteliste_3(dev, id, ba);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_MERKER_UND_DATENLISTEN_WERTELISTE_3:
                    return new umsrBlock_Merker_Und_Datenlisten_Werteliste_3(dev, id, ba);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_DIGITALE_GRUNDFUNKTIONEN_OR:
                    return new umsrBlock_Digitale_Grundfunktionen_OR(dev, id, ba);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_DIGITALE_GRUNDFUNKTIONEN_XOR:
                    return new umsrBlock_Digitale_Grundfunktionen_XOR(dev, id, ba);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_DIGITALE_GRUNDFUNKTIONEN_NOR:
                    return new umsrBlock_Digitale_Grundfunktionen_NOR(dev, id, ba);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_DIGITALE_GRUNDFUNKTIONEN_NAND:
                    return new umsrBlock_Digitale_Grundfunktionen_NAND(dev, id, ba);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_DIGITALE_GRUNDFUNKTIONEN_NOT:
                    return new umsrBlock_Digitale_Grundfunktionen_NOT(dev, id, ba);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_DIGITALE_GRUNDFUNKTIONEN_AND:
                    return new umsrBlock_Digitale_Grundfunktionen_AND(dev, id, ba);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_DIGITALE_GRUNDFUNKTIONEN_ZAEHLER:
                    return new umsrBlock_Digitale_Grundfunktionen_Zähler(dev, id, ba);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_DIGITALE_GRUNDFUNKTIONEN_RS:
                    return new umsrBlock_Digitale_Grundfunktionen_RS(dev, id, ba);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_DIGITALE_GRUNDFUNKTIONEN_EVERZ:
                    return new umsrBlock_Digitale_Grundfunktionen_Everz(dev, id, ba);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_DIGITALE_GRUNDFUNKTIONEN_AVERZ:
                    return new umsrBlock_Digitale_Grundfunktionen_Averz(dev, id, ba);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_DIGITALE_GRUNDFUNKTIONEN_EAVERZ:
                    return new umsrBlock_Digitale_Grundfunktionen_Eaverz(dev, id, ba);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_DIGITALE_GRUNDFUNKTIONEN_SEVERZ:
                    return new umsrBlock_Digitale_Grundfunktionen_Severz(dev, id, ba);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_DIGITALE_GRUNDFUNKTIONEN_FLANKE:
                    return new umsrBlock_Digitale_Grundfunktionen_Flanke(dev, id, ba);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_DIGITALE_GRUNDFUNKTIONEN_WISCHRELAIS:
                    return new umsrBlock_Digitale_Grundfunktionen_Wischrelais(dev, id, ba);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_FREI_FREI:
                    return new umsrBlock_Frei_Frei(dev, id, ba);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_GANZZAHL_ARITHMETIK_ADDITION:
                    return new umsrBlock_Ganzzahl_Arithmetik_Addition(dev, id, ba);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_GANZZAHL_ARITHMETIK_SUBTRAKTION:
                    return new umsrBlock_Ganzzahl_Arithmetik_Subtraktion(dev, id, ba);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_GANZZAHL_ARITHMETIK_MULTIPLIKATION:
                    return new umsrBlock_Ganzzahl_Arithmetik_Multiplikation(dev, id, ba);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_GANZZAHL_ARITHMETIK_DIVISION:
                    return new umsrBlock_Ganzzahl_Arithmetik_Division(dev, id, ba);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_GANZZAHL_ARITHMETIK_MIN_MAX:
                    return new umsrBlock_Ganzzahl_Arithmetik_Min_Max(dev, id, ba);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_GANZZAHL_ARITHMETIK_GRENZWERTE:
                    return new umsrBlock_Ganzzahl_Arithmetik_Grenzwerte(dev, id, ba);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_GANZZAHL_ARITHMETIK_VERGLEICH:
                    return new umsrBlock_Ganzzahl_Arithmetik_Vergleich(dev, id, ba);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_GANZZAHL_ARITHMETIK_KOMPLEMENT_:
                    return new umsrBlock_Ganzzahl_Arithmetik_Komplement_(dev, id, ba);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_GANZZAHL_ARITHMETIK_BITOPERATIONEN_:
                    return new umsrBlock_Ganzzahl_Arithmetik_Bitoperationen_(dev, id, ba);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_GANZZAHL_ARITHMETIK_ABSOLUTWERT:
                    return new umsrBlock_Ganzzahl_Arithmetik_Absolutwert(dev, id, ba);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_GANZZAHL_ARITHMETIK_MODULO:
                    return new umsrBlock_Ganzzahl_Arithmetik_Modulo(dev, id, ba);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_GANZZAHL_ARITHMETIK_BITPOS:
                    return new umsrBlock_Ganzzahl_Arithmetik_Bitpos(dev, id, ba);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_GANZZAHL_ARITHMETIK_QUANTISIERUNG:
                    return new umsrBlock_Ganzzahl_Arithmetik_Quantisierung(dev, id, ba);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_GANZZAHL_ARITHMETIK_BITPOSBIN:
                    return new umsrBlock_Ganzzahl_Arithmetik_Bitposbin(dev, id, ba);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_FLIESSKOMMAZAHL_ARITHMETIK_ADDITION:
                    return new umsrBlock_Fließkommazahl_Arithmetik_Addition(dev, id, ba);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_FLIESSKOMMAZAHL_ARITHMETIK_SUBTRAKTION:
                    return new umsrBlock_Fließkommazahl_Arithmetik_Subtraktion(dev, id, ba);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_FLIESSKOMMAZAHL_ARITHMETIK_MULTIPLIKATION:
                    return new umsrBlock_Fließkommazahl_Arithmetik_Multiplikation(dev, id, ba);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_FLIESSKOMMAZAHL_ARITHMETIK_DIVISION:
                    return new umsrBlock_Fließkommazahl_Arithmetik_Division(dev, id, ba);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_FLIESSKOMMAZAHL_ARITHMETIK_MIN_MAX:
                    return new umsrBlock_Fließkommazahl_Arithmetik_Min_Max(dev, id, ba);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_FLIESSKOMMAZAHL_ARITHMETIK_GRENZWERTE:
                    return new umsrBlock_Fließkommazahl_Arithmetik_Grenzwerte(dev, id, ba);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_FLIESSKOMMAZAHL_ARITHMETIK_VERGLEICH:
                    return new umsrBlock_Fließkommazahl_Arithmetik_Vergleich(dev, id, ba);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_FLIESSKOMMAZAHL_ARITHMETIK_FUNKTIONEN:
                    return new umsrBlock_Fließkommazahl_Arithmetik_Funktionen(dev, id, ba);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_FLIESSKOMMAZAHL_ARITHMETIK_ABSOLUTWERT:
                    return new umsrBlock_Fließkommazahl_Arithmetik_Absolutwert(dev, id, ba);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_FLIESSKOMMAZAHL_ARITHMETIK_RUNDEN:
                    return new umsrBlock_Fließkommazahl_Arithmetik_Runden(dev, id, ba);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_FLIESSKOMMAZAHL_ARITHMETIK_MEAN:
                    return new umsrBlock_Fließkommazahl_Arithmetik_Mean(dev, id, ba);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ANALOG_IOS_ANALOGIN:
                    return new umsrBlock_Analog_Ios_Analogin(dev, id, ba);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ANALOG_IOS_RGB_LED:
                    return new umsrBlock_Analog_Ios_RGB_Led(dev, id, ba);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ZEIT_TAKT_UND_ALARM_UHRZEIT:
                    return new umsrBlock_Zeit_Takt_Und_Alarm_Uhrzeit(dev, id, ba);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ZEIT_TAKT_UND_ALARM_ALARM:
                    return new umsrBlock_Zeit_Takt_Und_Alarm_Alarm(dev, id, ba);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ZEIT_TAKT_UND_ALARM_ZEITSCHALTUHR_2:
                    return new umsrBlock_Zeit_Takt_Und_Alarm_Zeitschaltuhr_2(dev, id, ba);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ZEIT_TAKT_UND_ALARM_ZEITSCHALTUHR_4:
                    return new umsrBlock_Zeit_Takt_Und_Alarm_Zeitschaltuhr_4(dev, id, ba);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ZEIT_TAKT_UND_ALARM_SYM_TAKTGEBER:
                    return new umsrBlock_Zeit_Takt_Und_Alarm_Sym_Taktgeber(dev, id, ba);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ZEIT_TAKT_UND_ALARM_ASYM_TAKTGEBER:
                    return new umsrBlock_Zeit_Takt_Und_Alarm_Asym_Taktgeber(dev, id, ba);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ZEIT_TAKT_UND_ALARM_TIMER:
                    return new umsrBlock_Zeit_Takt_Und_Alarm_Timer(dev, id, ba);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ZEIT_TAKT_UND_ALARM_ZAEHLER:
                    return new umsrBlock_Zeit_Takt_Und_Alarm_Zähler(dev, id, ba);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ZEIT_TAKT_UND_ALARM_AUF_AB_ZAEHLER:
                    return new umsrBlock_Zeit_Takt_Und_Alarm_Auf_Ab_Zähler(dev, id, ba);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ZEIT_TAKT_UND_ALARM_STOPPUHR:
                    return new umsrBlock_Zeit_Takt_Und_Alarm_Stoppuhr(dev, id, ba);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ZEIT_TAKT_UND_ALARM_ZEITSTEMPEL:
                    return new umsrBlock_Zeit_Takt_Und_Alarm_Zeitstempel(dev, id, ba);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ZEIT_TAKT_UND_ALARM_SCHALTPUNKTERFASSUNG:
                    return new umsrBlock_Zeit_Takt_Und_Alarm_Schaltpunkterfassung(dev, id, ba);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ZEIT_TAKT_UND_ALARM_SCHALTZEIT_ZU_UHRZEIT:
                    return new umsrBlock_Zeit_Takt_Und_Alarm_Schaltzeit_Zu_Uhrzeit(dev, id, ba);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ZEIT_TAKT_UND_ALARM_SIGNALLAUFZEIT:
                    return new umsrBlock_Zeit_Takt_Und_Alarm_Signallaufzeit(dev, id, ba);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ZEIT_TAKT_UND_ALARM_BETRIEBSSTUNDENZAEHLER:
                    return new umsrBlock_Zeit_Takt_Und_Alarm_Betriebsstundenzähler(dev, id, ba);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ZEIT_TAKT_UND_ALARM_PWM_MESSUNG:
                    return new umsrBlock_Zeit_Takt_Und_Alarm_PWM_Messung(dev, id, ba);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ZEIT_TAKT_UND_ALARM_PWM_GENERIEREN:
                    return new umsrBlock_Zeit_Takt_Und_Alarm_PWM_Generieren(dev, id, ba);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ZEIT_TAKT_UND_ALARM_FREQUENZMESSUNG:
                    return new umsrBlock_Zeit_Takt_Und_Alarm_Frequenzmessung(dev, id, ba);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ZEIT_TAKT_UND_ALARM_FUNKTIONSGENERATOR:
                    return new umsrBlock_Zeit_Takt_Und_Alarm_Funktionsgenerator(dev, id, ba);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_REGLER_SCHWELLWERTSCHALTER:
                    return new umsrBlock_Regler_Schwellwertschalter(dev, id, ba);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_REGLER_ZWEIPUNKTREGLER:
                    return new umsrBlock_Regler_Zweipunktregler(dev, id, ba);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_REGLER_DREIPUNKTREGLER:
                    return new umsrBlock_Regler_Dreipunktregler(dev, id, ba);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_REGLER_PID_REGLER:
                    return new umsrBlock_Regler_PID_Regler(dev, id, ba);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_REGLER_EXT_PID_REGLER:
                    return new umsrBlock_Regler_Ext_PID_Regler(dev, id, ba);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_REGLER_PROGRAMM_REGLER:
                    return new umsrBlock_Regler_Programm_Regler(dev, id, ba);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_REGLER_PT1:
                    return new umsrBlock_Regler_PT1(dev, id, ba);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_REGLER_PT2:
                    return new umsrBlock_Regler_PT2(dev, id, ba);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_REGLER_P_GLIED:
                    return new umsrBlock_Regler_P_Glied(dev, id, ba);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_REGLER_I_GLIED:
                    return new umsrBlock_Regler_I_Glied(dev, id, ba);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_REGLER_D_GLIED:
                    return new umsrBlock_Regler_D_Glied(dev, id, ba);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_REGLER_TN_TV:
                    return new umsrBlock_Regler_Tn_Tv(dev, id, ba);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_REGLER_STOERUNG:
                    return new umsrBlock_Regler_Stoerung(dev, id, ba);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_REGLER_SUMME:
                    return new umsrBlock_Regler_Summe(dev, id, ba);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_REGLER_FEHLER:
                    return new umsrBlock_Regler_Fehler(dev, id, ba);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ZUSTANDSAUTOMAT_ZUSTANDSVARIABLE:
                    return new umsrBlock_Zustandsautomat_Zustandsvariable(dev, id, ba);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ZUSTANDSAUTOMAT_IS_STATE:
                    return new umsrBlock_Zustandsautomat_Is_State(dev, id, ba);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ZUSTANDSAUTOMAT_SET_STATE:
                    return new umsrBlock_Zustandsautomat_Set_State(dev, id, ba);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ZUSTANDSAUTOMAT_IS_STATES:
                    return new umsrBlock_Zustandsautomat_Is_States(dev, id, ba);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ZUSTANDSAUTOMAT_SET_STATE_BY_FLANK:
                    return new umsrBlock_Zustandsautomat_Set_State_By_Flank(dev, id, ba);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ZUSTANDSAUTOMAT_SET_STATE_BY_TIME:
                    return new umsrBlock_Zustandsautomat_Set_State_By_Time(dev, id, ba);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ZUSTANDSAUTOMAT_STATE_UP:
                    return new umsrBlock_Zustandsautomat_State_Up(dev, id, ba);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ZUSTANDSAUTOMAT_STATE_DOWN:
                    return new umsrBlock_Zustandsautomat_State_Down(dev, id, ba);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ANALOGWERTVERARBEITUNG_SCALE_LINEAR:
                    return new umsrBlock_Analogwertverarbeitung_Scale_Linear(dev, id, ba);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ANALOGWERTVERARBEITUNG_SCALE_POLYNOM:
                    return new umsrBlock_Analogwertverarbeitung_Scale_Polynom(dev, id, ba);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ANALOGWERTVERARBEITUNG_MULTIPLEXER2:
                    return new umsrBlock_Analogwertverarbeitung_Multiplexer2(dev, id, ba);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ANALOGWERTVERARBEITUNG_MULTIPLEXER4:
                    return new umsrBlock_Analogwertverarbeitung_Multiplexer4(dev, id, ba);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ANALOGWERTVERARBEITUNG_PROZENT:
                    return new umsrBlock_Analogwertverarbeitung_Prozent(dev, id, ba);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ANALOGWERTVERARBEITUNG_EINFRIEREN:
                    return new umsrBlock_Analogwertverarbeitung_Einfrieren(dev, id, ba);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ANALOGWERTVERARBEITUNG_MESSUNG:
                    return new umsrBlock_Analogwertverarbeitung_Messung(dev, id, ba);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ANALOGWERTVERARBEITUNG_SCHLEICHMENGEN:
                    return new umsrBlock_Analogwertverarbeitung_Schleichmengen(dev, id, ba);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ANALOGWERTVERARBEITUNG_TOTZEIT:
                    return new umsrBlock_Analogwertverarbeitung_Totzeit(dev, id, ba);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ANALOGWERTVERARBEITUNG_FILTER:
                    return new umsrBlock_Analogwertverarbeitung_Filter(dev, id, ba);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ANALOGWERTVERARBEITUNG_ZEIT_FILTER:
                    return new umsrBlock_Analogwertverarbeitung_Zeit_Filter(dev, id, ba);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ANALOGWERTVERARBEITUNG_RAMPE:
                    return new umsrBlock_Analogwertverarbeitung_Rampe(dev, id, ba);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ANALOGWERTVERARBEITUNG_ANALOG_KOMPARATOR:
                    return new umsrBlock_Analogwertverarbeitung_Analog_Komparator(dev, id, ba);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ANALOGWERTVERARBEITUNG_ANALOGWERTUEBERWACHUNG:
                    return new umsrBlock_Analogwertverarbeitung_Analogwertüberwachung(dev, id, ba);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ANALOGWERTVERARBEITUNG_PLAUSIBILITAET:
                    return new umsrBlock_Analogwertverarbeitung_Plausibilität(dev, id, ba);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ANALOGWERTVERARBEITUNG_ANALOG_ARRAY:
                    return new umsrBlock_Analogwertverarbeitung_Analog_Array(dev, id, ba);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ANALOGWERTVERARBEITUNG_HISTORY:
                    return new umsrBlock_Analogwertverarbeitung_History(dev, id, ba);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_LOGGGEN_UND_KOMMUNIKATION__INFLUXDB_LOGGER:
                    return new umsrBlock_Logggen_Und_Kommunikation__Influxdb_Logger(dev, id, ba);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_LOGGGEN_UND_KOMMUNIKATION__DB_LOGGER:
                    return new umsrBlock_Logggen_Und_Kommunikation__DB_Logger(dev, id, ba);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_LOGGGEN_UND_KOMMUNIKATION__SD_LOGGER:
                    return new umsrBlock_Logggen_Und_Kommunikation__SD_Logger(dev, id, ba);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_LOGGGEN_UND_KOMMUNIKATION__MEMORY_LOGGER:
                    return new umsrBlock_Logggen_Und_Kommunikation__Memory_Logger(dev, id, ba);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_LOGGGEN_UND_KOMMUNIKATION__MODBUS_CLIENT:
                    return new umsrBlock_Logggen_Und_Kommunikation__Modbus_Client(dev, id, ba);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_LOGGGEN_UND_KOMMUNIKATION__MODBUS_SERVER:
                    return new umsrBlock_Logggen_Und_Kommunikation__Modbus_Server(dev, id, ba);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_LOGGGEN_UND_KOMMUNIKATION__MQTT_PUBLISH:
                    return new umsrBlock_Logggen_Und_Kommunikation__MQTT_PUBLISH(dev, id, ba);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_LOGGGEN_UND_KOMMUNIKATION__MQTT_SUBSCRIBE:
                    return new umsrBlock_Logggen_Und_Kommunikation__MQTT_SUBSCRIBE(dev, id, ba);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_LOGGGEN_UND_KOMMUNIKATION__UMSR_CLIENT:
                    return new umsrBlock_Logggen_Und_Kommunikation__Umsr_Client(dev, id, ba);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_LOGGGEN_UND_KOMMUNIKATION__UMSR_SERVER:
                    return new umsrBlock_Logggen_Und_Kommunikation__Umsr_Server(dev, id, ba);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_I2C_SENSOREN_VL53L4CD:
                    return new umsrBlock_I2C_Sensoren_VL53L4CD(dev, id, ba);
                // An unrecognised function code still yields a usable generic block built from the
                // raw bytes. This keeps a read of the device from stopping at a block type this
                // code does not know.
                default:
                    return new umsrBlock(dev, id, ba);
            }
        }

        /// <summary>
        /// Erstellt einen leeren Block der Typs fc (ggf mit Extcode).
        /// </summary>
        /// <param name="dev">Gerät</param>
        /// <param name="id">Block-ID</param>
        /// <param name="fc">Block-Typ</param>
        /// <param name="extcode">Extcode des fc</param>
        /// <returns>umsrBlock-Objekt oder null</returns>
        public static umsrBlock GetBlock(umsrDevice dev, byte id, UMSR_BLOCKFUNCTION_CODE fc, int extcode = 0)
        {
            // This switch must list the same types as the byte-array overload above. A type
            // present only there can be read from the device but not created empty, and it falls
            // back to the generic block here. The extcode is handed unchanged to every typed
            // constructor, and it defaults to 0 when the caller omits it.
            switch (fc)
            {
                // Every case constructs and returns a new object, so this overload hands back a
                // block for every fc value it is given.
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_DIN_DIN:
                    return new umsrBlock_DIN_DIN(dev, id, extcode);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_DIGITAL_OUT_DOUT:
                    return new umsrBlock_Digital_Out_Dout(dev, id, extcode);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_DIGITAL_OUT_DOUT_COUNTER:
                    return new umsrBlock_Digital_Out_Dout_Counter(dev, id, extcode);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_DIGITAL_OUT_PWM_OUT:
                    return new umsrBlock_Digital_Out_PWM_Out(dev, id, extcode);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_DIGITAL_OUT_FREQ_OUT:
                    return new umsrBlock_Digital_Out_FREQ_Out(dev, id, extcode);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_MERKER_UND_DATENLISTEN_DIGITAL:
                    return new umsrBlock_Merker_Und_Datenlisten_Digital(dev, id, extcode);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_MERKER_UND_DATENLISTEN_INTEGER:
                    return new umsrBlock_Merker_Und_Datenlisten_Integer(dev, id, extcode);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_MERKER_UND_DATENLISTEN_FLOAT:
                    return new umsrBlock_Merker_Und_Datenlisten_Float(dev, id, extcode);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_MERKER_UND_DATENLISTEN_DIGITALLISTE:
                    return new umsrBlock_Merker_Und_Datenlisten_Digitalliste(dev, id, extcode);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_MERKER_UND_DATENLISTEN_DATETIME:
                    return new umsrBlock_Merker_Und_Datenlisten_Datetime(dev, id, extcode);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_MERKER_UND_DATENLISTEN_NUM_WERTELISTE:
                    return new umsrBlock_Merker_Und_Datenlisten_Num_Werteliste(dev, id, extcode);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_MERKER_UND_DATENLISTEN_WERTELISTE:
                    return new umsrBlock_Merker_Und_Datenlisten_Werteliste(dev, id, extcode);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_MERKER_UND_DATENLISTEN_NUM_WERTELISTE_2:
                    return new umsrBlock_Merker_Und_Datenlisten_Num_Werteliste_2(dev, id, extcode);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_MERKER_UND_DATENLISTEN_WERTELISTE_2:
                    return new umsrBlock_Merker_Und_Datenlisten_Werteliste_2(dev, id, extcode);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_MERKER_UND_DATENLISTEN_NUM_WERTELISTE_3:
                    return new umsrBlock_Merker_Und_Datenlisten_Num_Werteliste_3(dev, id, extcode);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_MERKER_UND_DATENLISTEN_WERTELISTE_3:
                    return new umsrBlock_Merker_Und_Datenlisten_Werteliste_3(dev, id, extcode);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_DIGITALE_GRUNDFUNKTIONEN_OR:
                    return new umsrBlock_Digitale_Grundfunktionen_OR(dev, id, extcode);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_DIGITALE_GRUNDFUNKTIONEN_XOR:
                    return new umsrBlock_Digitale_Grundfunktionen_XOR(dev, id, extcode);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_DIGITALE_GRUNDFUNKTIONEN_NOR:
                    return new umsrBlock_Digitale_Grundfunktionen_NOR(dev, id, extcode);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_DIGITALE_GRUNDFUNKTIONEN_NAND:
                    return new umsrBlock_Digitale_Grundfunktionen_NAND(dev, id, extcode);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_DIGITALE_GRUNDFUNKTIONEN_NOT:
                    return new umsrBlock_Digitale_Grundfunktionen_NOT(dev, id, extcode);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_DIGITALE_GRUNDFUNKTIONEN_AND:
                    return new umsrBlock_Digitale_Grundfunktionen_AND(dev, id, extcode);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_DIGITALE_GRUNDFUNKTIONEN_ZAEHLER:
                    return new umsrBlock_Digitale_Grundfunktionen_Zähler(dev, id, extcode);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_DIGITALE_GRUNDFUNKTIONEN_RS:
                    return new umsrBlock_Digitale_Grundfunktionen_RS(dev, id, extcode);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_DIGITALE_GRUNDFUNKTIONEN_EVERZ:
                    return new umsrBlock_Digitale_Grundfunktionen_Everz(dev, id, extcode);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_DIGITALE_GRUNDFUNKTIONEN_AVERZ:
                    return new umsrBlock_Digitale_Grundfunktionen_Averz(dev, id, extcode);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_DIGITALE_GRUNDFUNKTIONEN_EAVERZ:
                    return new umsrBlock_Digitale_Grundfunktionen_Eaverz(dev, id, extcode);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_DIGITALE_GRUNDFUNKTIONEN_SEVERZ:
                    return new umsrBlock_Digitale_Grundfunktionen_Severz(dev, id, extcode);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_DIGITALE_GRUNDFUNKTIONEN_FLANKE:
                    return new umsrBlock_Digitale_Grundfunktionen_Flanke(dev, id, extcode);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_DIGITALE_GRUNDFUNKTIONEN_WISCHRELAIS:
                    return new umsrBlock_Digitale_Grundfunktionen_Wischrelais(dev, id, extcode);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_FREI_FREI:
                    return new umsrBlock_Frei_Frei(dev, id, extcode);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_GANZZAHL_ARITHMETIK_ADDITION:
                    return new umsrBlock_Ganzzahl_Arithmetik_Addition(dev, id, extcode);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_GANZZAHL_ARITHMETIK_SUBTRAKTION:
                    return new umsrBlock_Ganzzahl_Arithmetik_Subtraktion(dev, id, extcode);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_GANZZAHL_ARITHMETIK_MULTIPLIKATION:
                    return new umsrBlock_Ganzzahl_Arithmetik_Multiplikation(dev, id, extcode);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_GANZZAHL_ARITHMETIK_DIVISION:
                    return new umsrBlock_Ganzzahl_Arithmetik_Division(dev, id, extcode);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_GANZZAHL_ARITHMETIK_MIN_MAX:
                    return new umsrBlock_Ganzzahl_Arithmetik_Min_Max(dev, id, extcode);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_GANZZAHL_ARITHMETIK_GRENZWERTE:
                    return new umsrBlock_Ganzzahl_Arithmetik_Grenzwerte(dev, id, extcode);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_GANZZAHL_ARITHMETIK_VERGLEICH:
                    return new umsrBlock_Ganzzahl_Arithmetik_Vergleich(dev, id, extcode);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_GANZZAHL_ARITHMETIK_KOMPLEMENT_:
                    return new umsrBlock_Ganzzahl_Arithmetik_Komplement_(dev, id, extcode);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_GANZZAHL_ARITHMETIK_BITOPERATIONEN_:
                    return new umsrBlock_Ganzzahl_Arithmetik_Bitoperationen_(dev, id, extcode);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_GANZZAHL_ARITHMETIK_ABSOLUTWERT:
                    return new umsrBlock_Ganzzahl_Arithmetik_Absolutwert(dev, id, extcode);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_GANZZAHL_ARITHMETIK_MODULO:
                    return new umsrBlock_Ganzzahl_Arithmetik_Modulo(dev, id, extcode);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_GANZZAHL_ARITHMETIK_BITPOS:
                    return new umsrBlock_Ganzzahl_Arithmetik_Bitpos(dev, id, extcode);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_GANZZAHL_ARITHMETIK_QUANTISIERUNG:
                    return new umsrBlock_Ganzzahl_Arithmetik_Quantisierung(dev, id, extcode);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_GANZZAHL_ARITHMETIK_BITPOSBIN:
                    return new umsrBlock_Ganzzahl_Arithmetik_Bitposbin(dev, id, extcode);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_FLIESSKOMMAZAHL_ARITHMETIK_ADDITION:
                    return new umsrBlock_Fließkommazahl_Arithmetik_Addition(dev, id, extcode);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_FLIESSKOMMAZAHL_ARITHMETIK_SUBTRAKTION:
                    return new umsrBlock_Fließkommazahl_Arithmetik_Subtraktion(dev, id, extcode);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_FLIESSKOMMAZAHL_ARITHMETIK_MULTIPLIKATION:
                    return new umsrBlock_Fließkommazahl_Arithmetik_Multiplikation(dev, id, extcode);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_FLIESSKOMMAZAHL_ARITHMETIK_DIVISION:
                    return new umsrBlock_Fließkommazahl_Arithmetik_Division(dev, id, extcode);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_FLIESSKOMMAZAHL_ARITHMETIK_MIN_MAX:
                    return new umsrBlock_Fließkommazahl_Arithmetik_Min_Max(dev, id, extcode);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_FLIESSKOMMAZAHL_ARITHMETIK_GRENZWERTE:
                    return new umsrBlock_Fließkommazahl_Arithmetik_Grenzwerte(dev, id, extcode);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_FLIESSKOMMAZAHL_ARITHMETIK_VERGLEICH:
                    return new umsrBlock_Fließkommazahl_Arithmetik_Vergleich(dev, id, extcode);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_FLIESSKOMMAZAHL_ARITHMETIK_FUNKTIONEN:
                    return new umsrBlock_Fließkommazahl_Arithmetik_Funktionen(dev, id, extcode);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_FLIESSKOMMAZAHL_ARITHMETIK_ABSOLUTWERT:
                    return new umsrBlock_Fließkommazahl_Arithmetik_Absolutwert(dev, id, extcode);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_FLIESSKOMMAZAHL_ARITHMETIK_RUNDEN:
                    return new umsrBlock_Fließkommazahl_Arithmetik_Runden(dev, id, extcode);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_FLIESSKOMMAZAHL_ARITHMETIK_MEAN:
                    return new umsrBlock_Fließkommazahl_Arithmetik_Mean(dev, id, extcode);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ANALOG_IOS_ANALOGIN:
                    return new umsrBlock_Analog_Ios_Analogin(dev, id, extcode);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ANALOG_IOS_RGB_LED:
                    return new umsrBlock_Analog_Ios_RGB_Led(dev, id, extcode);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ZEIT_TAKT_UND_ALARM_UHRZEIT:
                    return new umsrBlock_Zeit_Takt_Und_Alarm_Uhrzeit(dev, id, extcode);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ZEIT_TAKT_UND_ALARM_ALARM:
                    return new umsrBlock_Zeit_Takt_Und_Alarm_Alarm(dev, id, extcode);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ZEIT_TAKT_UND_ALARM_ZEITSCHALTUHR_2:
                    return new umsrBlock_Zeit_Takt_Und_Alarm_Zeitschaltuhr_2(dev, id, extcode);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ZEIT_TAKT_UND_ALARM_ZEITSCHALTUHR_4:
                    return new umsrBlock_Zeit_Takt_Und_Alarm_Zeitschaltuhr_4(dev, id, extcode);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ZEIT_TAKT_UND_ALARM_SYM_TAKTGEBER:
                    return new umsrBlock_Zeit_Takt_Und_Alarm_Sym_Taktgeber(dev, id, extcode);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ZEIT_TAKT_UND_ALARM_ASYM_TAKTGEBER:
                    return new umsrBlock_Zeit_Takt_Und_Alarm_Asym_Taktgeber(dev, id, extcode);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ZEIT_TAKT_UND_ALARM_TIMER:
                    return new umsrBlock_Zeit_Takt_Und_Alarm_Timer(dev, id, extcode);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ZEIT_TAKT_UND_ALARM_ZAEHLER:
                    return new umsrBlock_Zeit_Takt_Und_Alarm_Zähler(dev, id, extcode);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ZEIT_TAKT_UND_ALARM_AUF_AB_ZAEHLER:
                    return new umsrBlock_Zeit_Takt_Und_Alarm_Auf_Ab_Zähler(dev, id, extcode);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ZEIT_TAKT_UND_ALARM_STOPPUHR:
                    return new umsrBlock_Zeit_Takt_Und_Alarm_Stoppuhr(dev, id, extcode);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ZEIT_TAKT_UND_ALARM_ZEITSTEMPEL:
                    return new umsrBlock_Zeit_Takt_Und_Alarm_Zeitstempel(dev, id, extcode);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ZEIT_TAKT_UND_ALARM_SCHALTPUNKTERFASSUNG:
                    return new umsrBlock_Zeit_Takt_Und_Alarm_Schaltpunkterfassung(dev, id, extcode);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ZEIT_TAKT_UND_ALARM_SCHALTZEIT_ZU_UHRZEIT:
                    return new umsrBlock_Zeit_Takt_Und_Alarm_Schaltzeit_Zu_Uhrzeit(dev, id, extcode);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ZEIT_TAKT_UND_ALARM_SIGNALLAUFZEIT:
                    return new umsrBlock_Zeit_Takt_Und_Alarm_Signallaufzeit(dev, id, extcode);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ZEIT_TAKT_UND_ALARM_BETRIEBSSTUNDENZAEHLER:
                    return new umsrBlock_Zeit_Takt_Und_Alarm_Betriebsstundenzähler(dev, id, extcode);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ZEIT_TAKT_UND_ALARM_PWM_MESSUNG:
                    return new umsrBlock_Zeit_Takt_Und_Alarm_PWM_Messung(dev, id, extcode);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ZEIT_TAKT_UND_ALARM_PWM_GENERIEREN:
                    return new umsrBlock_Zeit_Takt_Und_Alarm_PWM_Generieren(dev, id, extcode);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ZEIT_TAKT_UND_ALARM_FREQUENZMESSUNG:
                    return new umsrBlock_Zeit_Takt_Und_Alarm_Frequenzmessung(dev, id, extcode);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ZEIT_TAKT_UND_ALARM_FUNKTIONSGENERATOR:
                    return new umsrBlock_Zeit_Takt_Und_Alarm_Funktionsgenerator(dev, id, extcode);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_REGLER_SCHWELLWERTSCHALTER:
                    return new umsrBlock_Regler_Schwellwertschalter(dev, id, extcode);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_REGLER_ZWEIPUNKTREGLER:
                    return new umsrBlock_Regler_Zweipunktregler(dev, id, extcode);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_REGLER_DREIPUNKTREGLER:
                    return new umsrBlock_Regler_Dreipunktregler(dev, id, extcode);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_REGLER_PID_REGLER:
                    return new umsrBlock_Regler_PID_Regler(dev, id, extcode);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_REGLER_EXT_PID_REGLER:
                    return new umsrBlock_Regler_Ext_PID_Regler(dev, id, extcode);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_REGLER_PROGRAMM_REGLER:
                    return new umsrBlock_Regler_Programm_Regler(dev, id, extcode);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_REGLER_PT1:
                    return new umsrBlock_Regler_PT1(dev, id, extcode);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_REGLER_PT2:
                    return new umsrBlock_Regler_PT2(dev, id, extcode);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_REGLER_P_GLIED:
                    return new umsrBlock_Regler_P_Glied(dev, id, extcode);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_REGLER_I_GLIED:
                    return new umsrBlock_Regler_I_Glied(dev, id, extcode);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_REGLER_D_GLIED:
                    return new umsrBlock_Regler_D_Glied(dev, id, extcode);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_REGLER_TN_TV:
                    return new umsrBlock_Regler_Tn_Tv(dev, id, extcode);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_REGLER_STOERUNG:
                    return new umsrBlock_Regler_Stoerung(dev, id, extcode);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_REGLER_SUMME:
                    return new umsrBlock_Regler_Summe(dev, id, extcode);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_REGLER_FEHLER:
                    return new umsrBlock_Regler_Fehler(dev, id, extcode);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ZUSTANDSAUTOMAT_ZUSTANDSVARIABLE:
                    return new umsrBlock_Zustandsautomat_Zustandsvariable(dev, id, extcode);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ZUSTANDSAUTOMAT_IS_STATE:
                    return new umsrBlock_Zustandsautomat_Is_State(dev, id, extcode);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ZUSTANDSAUTOMAT_SET_STATE:
                    return new umsrBlock_Zustandsautomat_Set_State(dev, id, extcode);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ZUSTANDSAUTOMAT_IS_STATES:
                    return new umsrBlock_Zustandsautomat_Is_States(dev, id, extcode);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ZUSTANDSAUTOMAT_SET_STATE_BY_FLANK:
                    return new umsrBlock_Zustandsautomat_Set_State_By_Flank(dev, id, extcode);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ZUSTANDSAUTOMAT_SET_STATE_BY_TIME:
                    return new umsrBlock_Zustandsautomat_Set_State_By_Time(dev, id, extcode);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ZUSTANDSAUTOMAT_STATE_UP:
                    return new umsrBlock_Zustandsautomat_State_Up(dev, id, extcode);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ZUSTANDSAUTOMAT_STATE_DOWN:
                    return new umsrBlock_Zustandsautomat_State_Down(dev, id, extcode);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ANALOGWERTVERARBEITUNG_SCALE_LINEAR:
                    return new umsrBlock_Analogwertverarbeitung_Scale_Linear(dev, id, extcode);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ANALOGWERTVERARBEITUNG_SCALE_POLYNOM:
                    return new umsrBlock_Analogwertverarbeitung_Scale_Polynom(dev, id, extcode);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ANALOGWERTVERARBEITUNG_MULTIPLEXER2:
                    return new umsrBlock_Analogwertverarbeitung_Multiplexer2(dev, id, extcode);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ANALOGWERTVERARBEITUNG_MULTIPLEXER4:
                    return new umsrBlock_Analogwertverarbeitung_Multiplexer4(dev, id, extcode);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ANALOGWERTVERARBEITUNG_PROZENT:
                    return new umsrBlock_Analogwertverarbeitung_Prozent(dev, id, extcode);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ANALOGWERTVERARBEITUNG_EINFRIEREN:
                    return new umsrBlock_Analogwertverarbeitung_Einfrieren(dev, id, extcode);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ANALOGWERTVERARBEITUNG_MESSUNG:
                    return new umsrBlock_Analogwertverarbeitung_Messung(dev, id, extcode);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ANALOGWERTVERARBEITUNG_SCHLEICHMENGEN:
                    return new umsrBlock_Analogwertverarbeitung_Schleichmengen(dev, id, extcode);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ANALOGWERTVERARBEITUNG_TOTZEIT:
                    return new umsrBlock_Analogwertverarbeitung_Totzeit(dev, id, extcode);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ANALOGWERTVERARBEITUNG_FILTER:
                    return new umsrBlock_Analogwertverarbeitung_Filter(dev, id, extcode);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ANALOGWERTVERARBEITUNG_ZEIT_FILTER:
                    return new umsrBlock_Analogwertverarbeitung_Zeit_Filter(dev, id, extcode);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ANALOGWERTVERARBEITUNG_RAMPE:
                    return new umsrBlock_Analogwertverarbeitung_Rampe(dev, id, extcode);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ANALOGWERTVERARBEITUNG_ANALOG_KOMPARATOR:
                    return new umsrBlock_Analogwertverarbeitung_Analog_Komparator(dev, id, extcode);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ANALOGWERTVERARBEITUNG_ANALOGWERTUEBERWACHUNG:
                    return new umsrBlock_Analogwertverarbeitung_Analogwertüberwachung(dev, id, extcode);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ANALOGWERTVERARBEITUNG_PLAUSIBILITAET:
                    return new umsrBlock_Analogwertverarbeitung_Plausibilität(dev, id, extcode);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ANALOGWERTVERARBEITUNG_ANALOG_ARRAY:
                    return new umsrBlock_Analogwertverarbeitung_Analog_Array(dev, id, extcode);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ANALOGWERTVERARBEITUNG_HISTORY:
                    return new umsrBlock_Analogwertverarbeitung_History(dev, id, extcode);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_LOGGGEN_UND_KOMMUNIKATION__INFLUXDB_LOGGER:
                    return new umsrBlock_Logggen_Und_Kommunikation__Influxdb_Logger(dev, id, extcode);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_LOGGGEN_UND_KOMMUNIKATION__DB_LOGGER:
                    return new umsrBlock_Logggen_Und_Kommunikation__DB_Logger(dev, id, extcode);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_LOGGGEN_UND_KOMMUNIKATION__SD_LOGGER:
                    return new umsrBlock_Logggen_Und_Kommunikation__SD_Logger(dev, id, extcode);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_LOGGGEN_UND_KOMMUNIKATION__MEMORY_LOGGER:
                    return new umsrBlock_Logggen_Und_Kommunikation__Memory_Logger(dev, id, extcode);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_LOGGGEN_UND_KOMMUNIKATION__MODBUS_CLIENT:
                    return new umsrBlock_Logggen_Und_Kommunikation__Modbus_Client(dev, id, extcode);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_LOGGGEN_UND_KOMMUNIKATION__MODBUS_SERVER:
                    return new umsrBlock_Logggen_Und_Kommunikation__Modbus_Server(dev, id, extcode);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_LOGGGEN_UND_KOMMUNIKATION__MQTT_PUBLISH:
                    return new umsrBlock_Logggen_Und_Kommunikation__MQTT_PUBLISH(dev, id, extcode);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_LOGGGEN_UND_KOMMUNIKATION__MQTT_SUBSCRIBE:
                    return new umsrBlock_Logggen_Und_Kommunikation__MQTT_SUBSCRIBE(dev, id, extcode);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_LOGGGEN_UND_KOMMUNIKATION__UMSR_CLIENT:
                    return new umsrBlock_Logggen_Und_Kommunikation__Umsr_Client(dev, id, extcode);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_LOGGGEN_UND_KOMMUNIKATION__UMSR_SERVER:
                    return new umsrBlock_Logggen_Und_Kommunikation__Umsr_Server(dev, id, extcode);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_I2C_SENSOREN_VL53L4CD:
                    return new umsrBlock_I2C_Sensoren_VL53L4CD(dev, id, extcode);
                // The generic block is built without the extcode, so any extcode passed with an
                // unknown fc is dropped.
                default:
                    return new umsrBlock(dev, id);
            }
        }
    }
}
