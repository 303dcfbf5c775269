/*
 * Builds a new object of the umsrBlock subclass that matches a block function code, through two
 * static GetBlock overloads that share no state. The array overload reads the code from the first
 * two bytes, high byte first, and passes the whole array to the class's (umsrDevice, byte, byte[])
 * constructor. The enum overload takes the code directly, with an optional extcode, and calls the
 * class's (umsrDevice, byte, int) constructor. Both switches map the same 253 codes to the same
 * classes, so a new code needs a case in each. Codes with no case fall back to the base umsrBlock,
 * and only the array overload can return null.
 */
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
            // Null or zero-length data is the only case in which this overload returns null. Every
            // other input yields an object, including a code that matches no case label. Callers
            // therefore need a null check only for absent data. Unknown block types come back as a
            // plain umsrBlock, not as null.
            if ((ba == null) || (ba.Length == 0)) return null;
            // The code is a 16-bit value stored high byte first. The shift promotes the first byte
            // to int and moves it into bits 8 to 15, and the second byte is added as bits 0 to 7.
            // For ba = {0x01, 0x2C, ...} this gives (1 << 8) + 44 = 256 + 44 = 300. The shift
            // leaves the low eight bits zero, so the addition never carries and acts like a
            // bitwise OR. The result always lies between 0 and 65535.
            UMSR_BLOCKFUNCTION_CODE fc = (UMSR_BLOCKFUNCTION_CODE)((ba[0] << 8) + ba[1]);
            // The enum cast does not check that the number names a defined member, so any value
            // can reach this switch, and one without a label lands in default. C# rejects
            // duplicate constant case labels, so each code value here selects exactly one class.
            // The order in which the cases are listed has no effect on which one runs.
            switch (fc)
            {
                // Each branch forwards the array exactly as received, with the two code bytes
                // still at its start. Every subclass constructor therefore gets the same layout
                // this method read the code from. DIN_DIN stands alone here; the other seven DIN
                // codes are listed much further down.
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_DIN_DIN:
                    return new umsrBlock_DIN_DIN(dev, id, ba);
                // DIGITAL_OUT_DOUT and DIGITAL_OUT_DOUT_COUNTER are separate members with separate
                // classes. Pointing one code at the other's class would still compile, because
                // every branch returns its object typed as umsrBlock. A pairing like this can only
                // be checked by comparing the member name with the class name.
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_DIGITAL_OUT_DOUT:
                    return new umsrBlock_Digital_Out_Dout(dev, id, ba);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_DIGITAL_OUT_DOUT_COUNTER:
                    return new umsrBlock_Digital_Out_Dout_Counter(dev, id, ba);
                // PWM_OUT and FREQ_OUT close the first run of DIGITAL_OUT codes. The three
                // STEPPERCL codes with the same prefix appear near the end of the switch. Since
                // position has no bearing on dispatch, codes sharing a prefix do not have to sit
                // together.
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_DIGITAL_OUT_PWM_OUT:
                    return new umsrBlock_Digital_Out_PWM_Out(dev, id, ba);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_DIGITAL_OUT_FREQ_OUT:
                    return new umsrBlock_Digital_Out_FREQ_Out(dev, id, ba);
                // The MERKER_UND_DATENLISTEN codes form two runs, this one and the one starting at
                // CONFIGDB. Each member maps to the class whose name repeats the member's words in
                // mixed case. For example, DIGITAL maps to
                // umsrBlock_Merker_Und_Datenlisten_Digital.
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
                // Six neighbouring codes differ only by the NUM_ prefix and the suffixes _2 and
                // _3: NUM_WERTELISTE, WERTELISTE and their _2 and _3 forms. Each has its own class
                // carrying the same suffix. Matching those suffixes is the way to check that no
                // two of these six cases were crossed.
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
                // OR, XOR, NOR, NAND, NOT and AND each build their own class. BIG_AND, BIG_OR and
                // IMPULSE_OR, listed later, build three more, for nine distinct classes. A block
                // whose code is BIG_AND is therefore never created as the plain AND class, and the
                // reverse holds too.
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
                // The enum member is spelled ZAEHLER while its class uses Zähler with an umlaut,
                // so a text search for one form misses the other. ZEIT_TAKT_UND_ALARM has a member
                // with the same last word and a class of its own. Only the prefix decides which of
                // the two is built.
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_DIGITALE_GRUNDFUNKTIONEN_ZAEHLER:
                    return new umsrBlock_Digitale_Grundfunktionen_Zähler(dev, id, ba);
                // RS here and RS_SAVE in the second run are distinct members with distinct
                // classes. A code read as RS_SAVE never reaches this case.
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_DIGITALE_GRUNDFUNKTIONEN_RS:
                    return new umsrBlock_Digitale_Grundfunktionen_RS(dev, id, ba);
                // EVERZ, AVERZ, EAVERZ and SEVERZ differ only in their leading letters, and their
                // classes Everz, Averz, Eaverz and Severz differ in the same way. The class names
                // keep only the first letter upper case, while the enum members are upper case
                // throughout.
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_DIGITALE_GRUNDFUNKTIONEN_EVERZ:
                    return new umsrBlock_Digitale_Grundfunktionen_Everz(dev, id, ba);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_DIGITALE_GRUNDFUNKTIONEN_AVERZ:
                    return new umsrBlock_Digitale_Grundfunktionen_Averz(dev, id, ba);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_DIGITALE_GRUNDFUNKTIONEN_EAVERZ:
                    return new umsrBlock_Digitale_Grundfunktionen_Eaverz(dev, id, ba);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_DIGITALE_GRUNDFUNKTIONEN_SEVERZ:
                    return new umsrBlock_Digitale_Grundfunktionen_Severz(dev, id, ba);
                // FLANKE and WISCHRELAIS end the first run of DIGITALE_GRUNDFUNKTIONEN codes. The
                // second run, from BIG_AND to TOGGELN, is matched in the same way but appears far
                // below.
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_DIGITALE_GRUNDFUNKTIONEN_FLANKE:
                    return new umsrBlock_Digitale_Grundfunktionen_Flanke(dev, id, ba);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_DIGITALE_GRUNDFUNKTIONEN_WISCHRELAIS:
                    return new umsrBlock_Digitale_Grundfunktionen_Wischrelais(dev, id, ba);
                // FREI_FREI has a class of its own rather than being left to the default branch. A
                // block with this code is therefore built as umsrBlock_Frei_Frei, not as a bare
                // umsrBlock. FREI_ERR, listed later, is handled the same way.
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_FREI_FREI:
                    return new umsrBlock_Frei_Frei(dev, id, ba);
                // GANZZAHL_ARITHMETIK and FLIESSKOMMAZAHL_ARITHMETIK share eight operation names:
                // ADDITION, SUBTRAKTION, MULTIPLIKATION, DIVISION, MIN_MAX, GRENZWERTE, VERGLEICH
                // and ABSOLUTWERT. Both groups also have AUFSUMMIEREN further down. Only the
                // prefix keeps each pair apart. A case copied from one group to the other must
                // have its member and its class changed together.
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
                // The trailing underscore is part of both the enum member and the class name, for
                // KOMPLEMENT_ and BITOPERATIONEN_ alike. Renaming either side means changing this
                // case and the matching case in the enum overload.
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_GANZZAHL_ARITHMETIK_KOMPLEMENT_:
                    return new umsrBlock_Ganzzahl_Arithmetik_Komplement_(dev, id, ba);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_GANZZAHL_ARITHMETIK_BITOPERATIONEN_:
                    return new umsrBlock_Ganzzahl_Arithmetik_Bitoperationen_(dev, id, ba);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_GANZZAHL_ARITHMETIK_ABSOLUTWERT:
                    return new umsrBlock_Ganzzahl_Arithmetik_Absolutwert(dev, id, ba);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_GANZZAHL_ARITHMETIK_MODULO:
                    return new umsrBlock_Ganzzahl_Arithmetik_Modulo(dev, id, ba);
                // BITPOS and BITPOSBIN, two cases apart, are separate members with separate
                // classes. Because of the shared stem, a code read as BITPOSBIN never matches this
                // label.
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_GANZZAHL_ARITHMETIK_BITPOS:
                    return new umsrBlock_Ganzzahl_Arithmetik_Bitpos(dev, id, ba);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_GANZZAHL_ARITHMETIK_QUANTISIERUNG:
                    return new umsrBlock_Ganzzahl_Arithmetik_Quantisierung(dev, id, ba);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_GANZZAHL_ARITHMETIK_BITPOSBIN:
                    return new umsrBlock_Ganzzahl_Arithmetik_Bitposbin(dev, id, ba);
                // Class names in this run spell Fließkommazahl with ß, while the enum members use
                // FLIESSKOMMAZAHL. Searches and renames have to cover both spellings.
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
                // Among the cases here, FUNKTIONEN, RUNDEN and MEAN occur only under
                // FLIESSKOMMAZAHL_ARITHMETIK. GANZZAHL_ARITHMETIK has no case of these names.
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_FLIESSKOMMAZAHL_ARITHMETIK_FUNKTIONEN:
                    return new umsrBlock_Fließkommazahl_Arithmetik_Funktionen(dev, id, ba);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_FLIESSKOMMAZAHL_ARITHMETIK_ABSOLUTWERT:
                    return new umsrBlock_Fließkommazahl_Arithmetik_Absolutwert(dev, id, ba);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_FLIESSKOMMAZAHL_ARITHMETIK_RUNDEN:
                    return new umsrBlock_Fließkommazahl_Arithmetik_Runden(dev, id, ba);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_FLIESSKOMMAZAHL_ARITHMETIK_MEAN:
                    return new umsrBlock_Fließkommazahl_Arithmetik_Mean(dev, id, ba);
                // Only ANALOGIN and RGB_LED of the ANALOG_IOS codes are listed here. PWM_AUSGANG,
                // six RGB_ codes and SONG follow much later in the switch.
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ANALOG_IOS_ANALOGIN:
                    return new umsrBlock_Analog_Ios_Analogin(dev, id, ba);
                // RGB_LED and the later RGB_STATUS_LED are different members with different
                // classes. A code read as RGB_STATUS_LED is not matched by this case.
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ANALOG_IOS_RGB_LED:
                    return new umsrBlock_Analog_Ios_RGB_Led(dev, id, ba);
                // This starts the first run of ZEIT_TAKT_UND_ALARM codes, which ends at
                // FUNKTIONSGENERATOR. The second run, from DAILY_TIMER to YEARLYTIMER, is matched
                // independently further down.
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ZEIT_TAKT_UND_ALARM_UHRZEIT:
                    return new umsrBlock_Zeit_Takt_Und_Alarm_Uhrzeit(dev, id, ba);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ZEIT_TAKT_UND_ALARM_ALARM:
                    return new umsrBlock_Zeit_Takt_Und_Alarm_Alarm(dev, id, ba);
                // ZEITSCHALTUHR_2 and ZEITSCHALTUHR_4 put the digit after an underscore in both
                // the enum member and the class name. MULTIPLEXER2 and MULTIPLEXER4 further down
                // attach the digit directly instead.
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ZEIT_TAKT_UND_ALARM_ZEITSCHALTUHR_2:
                    return new umsrBlock_Zeit_Takt_Und_Alarm_Zeitschaltuhr_2(dev, id, ba);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ZEIT_TAKT_UND_ALARM_ZEITSCHALTUHR_4:
                    return new umsrBlock_Zeit_Takt_Und_Alarm_Zeitschaltuhr_4(dev, id, ba);
                // SYM_TAKTGEBER and ASYM_TAKTGEBER differ only by the leading A. Each builds its
                // own class, Sym_Taktgeber or Asym_Taktgeber.
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ZEIT_TAKT_UND_ALARM_SYM_TAKTGEBER:
                    return new umsrBlock_Zeit_Takt_Und_Alarm_Sym_Taktgeber(dev, id, ba);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ZEIT_TAKT_UND_ALARM_ASYM_TAKTGEBER:
                    return new umsrBlock_Zeit_Takt_Und_Alarm_Asym_Taktgeber(dev, id, ba);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ZEIT_TAKT_UND_ALARM_TIMER:
                    return new umsrBlock_Zeit_Takt_Und_Alarm_Timer(dev, id, ba);
                // ZAEHLER and AUF_AB_ZAEHLER map to Zähler and Auf_Ab_Zähler, again with the
                // umlaut only in the class names. Counting DIGITALE_GRUNDFUNKTIONEN_ZAEHLER and
                // BETRIEBSSTUNDENZAEHLER, four members in this switch end in ZAEHLER. Each of the
                // four has its own class.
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
                // As with the other ZAEHLER members, the class name Betriebsstundenzähler uses ä
                // where the enum member has AE.
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ZEIT_TAKT_UND_ALARM_BETRIEBSSTUNDENZAEHLER:
                    return new umsrBlock_Zeit_Takt_Und_Alarm_Betriebsstundenzähler(dev, id, ba);
                // PWM_MESSUNG and PWM_GENERIEREN are distinct from DIGITAL_OUT_PWM_OUT and
                // ANALOG_IOS_PWM_AUSGANG. All four names contain PWM, but each is a separate
                // member with a separate class.
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ZEIT_TAKT_UND_ALARM_PWM_MESSUNG:
                    return new umsrBlock_Zeit_Takt_Und_Alarm_PWM_Messung(dev, id, ba);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ZEIT_TAKT_UND_ALARM_PWM_GENERIEREN:
                    return new umsrBlock_Zeit_Takt_Und_Alarm_PWM_Generieren(dev, id, ba);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ZEIT_TAKT_UND_ALARM_FREQUENZMESSUNG:
                    return new umsrBlock_Zeit_Takt_Und_Alarm_Frequenzmessung(dev, id, ba);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ZEIT_TAKT_UND_ALARM_FUNKTIONSGENERATOR:
                    return new umsrBlock_Zeit_Takt_Und_Alarm_Funktionsgenerator(dev, id, ba);
                // The REGLER codes run without a break from SCHWELLWERTSCHALTER to FEHLER. No
                // REGLER member appears anywhere else in the switch.
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_REGLER_SCHWELLWERTSCHALTER:
                    return new umsrBlock_Regler_Schwellwertschalter(dev, id, ba);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_REGLER_ZWEIPUNKTREGLER:
                    return new umsrBlock_Regler_Zweipunktregler(dev, id, ba);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_REGLER_DREIPUNKTREGLER:
                    return new umsrBlock_Regler_Dreipunktregler(dev, id, ba);
                // PID_REGLER and EXT_PID_REGLER are separate members. The EXT_ form builds
                // umsrBlock_Regler_Ext_PID_Regler, not the plain PID class.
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
                // P_GLIED, I_GLIED and D_GLIED differ by a single letter and build three classes.
                // TN_TV and the PT1 and PT2 codes above likewise have one class per member.
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_REGLER_P_GLIED:
                    return new umsrBlock_Regler_P_Glied(dev, id, ba);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_REGLER_I_GLIED:
                    return new umsrBlock_Regler_I_Glied(dev, id, ba);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_REGLER_D_GLIED:
                    return new umsrBlock_Regler_D_Glied(dev, id, ba);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_REGLER_TN_TV:
                    return new umsrBlock_Regler_Tn_Tv(dev, id, ba);
                // Unlike the ZAEHLER cases, this class keeps the enum's OE spelling as Stoerung.
                // Class names therefore cannot be derived from member names by one fixed letter
                // rule.
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_REGLER_STOERUNG:
                    return new umsrBlock_Regler_Stoerung(dev, id, ba);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_REGLER_SUMME:
                    return new umsrBlock_Regler_Summe(dev, id, ba);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_REGLER_FEHLER:
                    return new umsrBlock_Regler_Fehler(dev, id, ba);
                // ZUSTANDSVARIABLE and the later ZUSTANDSVARIABLE_S build different classes. The
                // same holds for IS_STATE, IS_STATES and IS_GLOBAL_STATES, and for SET_STATE and
                // SET_GLOBAL_STATE, whose names overlap almost entirely.
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ZUSTANDSAUTOMAT_ZUSTANDSVARIABLE:
                    return new umsrBlock_Zustandsautomat_Zustandsvariable(dev, id, ba);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ZUSTANDSAUTOMAT_IS_STATE:
                    return new umsrBlock_Zustandsautomat_Is_State(dev, id, ba);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ZUSTANDSAUTOMAT_SET_STATE:
                    return new umsrBlock_Zustandsautomat_Set_State(dev, id, ba);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ZUSTANDSAUTOMAT_IS_STATES:
                    return new umsrBlock_Zustandsautomat_Is_States(dev, id, ba);
                // SET_STATE_BY_FLANK and SET_STATE_BY_TIME each have their own class. A code read
                // as either of them is never built as the plain SET_STATE class.
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ZUSTANDSAUTOMAT_SET_STATE_BY_FLANK:
                    return new umsrBlock_Zustandsautomat_Set_State_By_Flank(dev, id, ba);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ZUSTANDSAUTOMAT_SET_STATE_BY_TIME:
                    return new umsrBlock_Zustandsautomat_Set_State_By_Time(dev, id, ba);
                // STATE_UP and STATE_DOWN end the first ZUSTANDSAUTOMAT run. IS_GLOBAL_STATES,
                // SET_GLOBAL_STATE and ZUSTANDSVARIABLE_S follow much later.
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ZUSTANDSAUTOMAT_STATE_UP:
                    return new umsrBlock_Zustandsautomat_State_Up(dev, id, ba);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ZUSTANDSAUTOMAT_STATE_DOWN:
                    return new umsrBlock_Zustandsautomat_State_Down(dev, id, ba);
                // ANALOGWERTVERARBEITUNG codes appear in two runs: SCALE_LINEAR to HISTORY here,
                // and CHANGE_DETECTION to VALUE_CHANGE further down. Both runs map each member to
                // a class with the same words in mixed case.
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ANALOGWERTVERARBEITUNG_SCALE_LINEAR:
                    return new umsrBlock_Analogwertverarbeitung_Scale_Linear(dev, id, ba);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ANALOGWERTVERARBEITUNG_SCALE_POLYNOM:
                    return new umsrBlock_Analogwertverarbeitung_Scale_Polynom(dev, id, ba);
                // MULTIPLEXER2 and MULTIPLEXER4 build two classes, and the class names keep the
                // digit without an underscore.
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ANALOGWERTVERARBEITUNG_MULTIPLEXER2:
                    return new umsrBlock_Analogwertverarbeitung_Multiplexer2(dev, id, ba);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ANALOGWERTVERARBEITUNG_MULTIPLEXER4:
                    return new umsrBlock_Analogwertverarbeitung_Multiplexer4(dev, id, ba);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ANALOGWERTVERARBEITUNG_PROZENT:
                    return new umsrBlock_Analogwertverarbeitung_Prozent(dev, id, ba);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ANALOGWERTVERARBEITUNG_EINFRIEREN:
                    return new umsrBlock_Analogwertverarbeitung_Einfrieren(dev, id, ba);
                // ANALOGWERTVERARBEITUNG_MESSUNG and GANZZAHL_ARITHMETIK_MESSUNG end in the same
                // word. They are still separate members with separate classes.
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ANALOGWERTVERARBEITUNG_MESSUNG:
                    return new umsrBlock_Analogwertverarbeitung_Messung(dev, id, ba);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ANALOGWERTVERARBEITUNG_SCHLEICHMENGEN:
                    return new umsrBlock_Analogwertverarbeitung_Schleichmengen(dev, id, ba);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ANALOGWERTVERARBEITUNG_TOTZEIT:
                    return new umsrBlock_Analogwertverarbeitung_Totzeit(dev, id, ba);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ANALOGWERTVERARBEITUNG_FILTER:
                    return new umsrBlock_Analogwertverarbeitung_Filter(dev, id, ba);
                // FILTER and ZEIT_FILTER are separate members. A code read as ZEIT_FILTER builds
                // umsrBlock_Analogwertverarbeitung_Zeit_Filter, never the plain Filter class.
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ANALOGWERTVERARBEITUNG_ZEIT_FILTER:
                    return new umsrBlock_Analogwertverarbeitung_Zeit_Filter(dev, id, ba);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ANALOGWERTVERARBEITUNG_RAMPE:
                    return new umsrBlock_Analogwertverarbeitung_Rampe(dev, id, ba);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ANALOGWERTVERARBEITUNG_ANALOG_KOMPARATOR:
                    return new umsrBlock_Analogwertverarbeitung_Analog_Komparator(dev, id, ba);
                // The next two classes use umlauts where the enum members have UE and AE:
                // Analogwertüberwachung and Plausibilität. A search by the enum spelling will not
                // find these class names.
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ANALOGWERTVERARBEITUNG_ANALOGWERTUEBERWACHUNG:
                    return new umsrBlock_Analogwertverarbeitung_Analogwertüberwachung(dev, id, ba);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ANALOGWERTVERARBEITUNG_PLAUSIBILITAET:
                    return new umsrBlock_Analogwertverarbeitung_Plausibilität(dev, id, ba);
                // ANALOG_ARRAY here and SENSOR_ARRAY in the second run both end in ARRAY, yet they
                // map to different classes.
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ANALOGWERTVERARBEITUNG_ANALOG_ARRAY:
                    return new umsrBlock_Analogwertverarbeitung_Analog_Array(dev, id, ba);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ANALOGWERTVERARBEITUNG_HISTORY:
                    return new umsrBlock_Analogwertverarbeitung_History(dev, id, ba);
                // The LOGGGEN_UND_KOMMUNIKATION members and their classes share the spelling
                // LOGGGEN and the double underscore before the last word. A new case must copy
                // both exactly, or the member or the class name will not resolve.
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_LOGGGEN_UND_KOMMUNIKATION__INFLUXDB_LOGGER:
                    return new umsrBlock_Logggen_Und_Kommunikation__Influxdb_Logger(dev, id, ba);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_LOGGGEN_UND_KOMMUNIKATION__DB_LOGGER:
                    return new umsrBlock_Logggen_Und_Kommunikation__DB_Logger(dev, id, ba);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_LOGGGEN_UND_KOMMUNIKATION__SD_LOGGER:
                    return new umsrBlock_Logggen_Und_Kommunikation__SD_Logger(dev, id, ba);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_LOGGGEN_UND_KOMMUNIKATION__MEMORY_LOGGER:
                    return new umsrBlock_Logggen_Und_Kommunikation__Memory_Logger(dev, id, ba);
                // MODBUS_CLIENT and MODBUS_SERVER build separate classes. So do UMSR_CLIENT and
                // UMSR_SERVER below, and MQTT_PUBLISH and MQTT_SUBSCRIBE.
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_LOGGGEN_UND_KOMMUNIKATION__MODBUS_CLIENT:
                    return new umsrBlock_Logggen_Und_Kommunikation__Modbus_Client(dev, id, ba);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_LOGGGEN_UND_KOMMUNIKATION__MODBUS_SERVER:
                    return new umsrBlock_Logggen_Und_Kommunikation__Modbus_Server(dev, id, ba);
                // Unlike most classes here, the two MQTT classes keep the member's upper-case
                // ending in their names: MQTT_PUBLISH and MQTT_SUBSCRIBE.
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_LOGGGEN_UND_KOMMUNIKATION__MQTT_PUBLISH:
                    return new umsrBlock_Logggen_Und_Kommunikation__MQTT_PUBLISH(dev, id, ba);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_LOGGGEN_UND_KOMMUNIKATION__MQTT_SUBSCRIBE:
                    return new umsrBlock_Logggen_Und_Kommunikation__MQTT_SUBSCRIBE(dev, id, ba);
                // UMSR_CLIENT and the later CL_CLIENT both end in CLIENT. They map to the classes
                // ending in __Umsr_Client and __CL_Client respectively.
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_LOGGGEN_UND_KOMMUNIKATION__UMSR_CLIENT:
                    return new umsrBlock_Logggen_Und_Kommunikation__Umsr_Client(dev, id, ba);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_LOGGGEN_UND_KOMMUNIKATION__UMSR_SERVER:
                    return new umsrBlock_Logggen_Und_Kommunikation__Umsr_Server(dev, id, ba);
                // VL53L4CD is the only I2C_SENSOREN code listed in this part of the switch; the
                // others start at ADS1115 further down. Dispatch does not depend on that position.
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_I2C_SENSOREN_VL53L4CD:
                    return new umsrBlock_I2C_Sensoren_VL53L4CD(dev, id, ba);
                // Like FREI_FREI, FREI_ERR is mapped explicitly. It yields umsrBlock_Frei_Err
                // rather than the bare umsrBlock the default branch would give.
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_FREI_ERR:
                    return new umsrBlock_Frei_Err(dev, id, ba);
                // The second DIN run lists seven members: DIP_IN, HX711, IMPULSE_TIME,
                // ROTARY_BUTTON, ROTARY_ENCODER, S0_IMPULSE and SPEED_COUNTER. Together with
                // DIN_DIN at the top, that makes eight DIN codes, each with its own class.
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_DIN_DIP_IN:
                    return new umsrBlock_DIN_DIP_IN(dev, id, ba);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_DIN_HX711:
                    return new umsrBlock_DIN_HX711(dev, id, ba);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_DIN_IMPULSE_TIME:
                    return new umsrBlock_DIN_Impulse_Time(dev, id, ba);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_DIN_ROTARY_BUTTON:
                    return new umsrBlock_DIN_Rotary_Button(dev, id, ba);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_DIN_ROTARY_ENCODER:
                    return new umsrBlock_DIN_Rotary_Encoder(dev, id, ba);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_DIN_S0_IMPULSE:
                    return new umsrBlock_DIN_S0_Impulse(dev, id, ba);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_DIN_SPEED_COUNTER:
                    return new umsrBlock_DIN_Speed_Counter(dev, id, ba);
                // PWM_AUSGANG begins the second ANALOG_IOS run. The run also holds six RGB_ codes
                // and SONG.
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ANALOG_IOS_PWM_AUSGANG:
                    return new umsrBlock_Analog_Ios_PWM_Ausgang(dev, id, ba);
                // RGB_ANIMATION and RGB_FLOW_ANIMATION share their last word, but each builds its
                // own class.
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ANALOG_IOS_RGB_ANIMATION:
                    return new umsrBlock_Analog_Ios_RGB_Animation(dev, id, ba);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ANALOG_IOS_RGB_FLOW_ANIMATION:
                    return new umsrBlock_Analog_Ios_RGB_Flow_Animation(dev, id, ba);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ANALOG_IOS_RGB_LINE:
                    return new umsrBlock_Analog_Ios_RGB_Line(dev, id, ba);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ANALOG_IOS_RGB_POSITION:
                    return new umsrBlock_Analog_Ios_RGB_Position(dev, id, ba);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ANALOG_IOS_RGB_PROGRESS_BAR:
                    return new umsrBlock_Analog_Ios_RGB_Progress_Bar(dev, id, ba);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ANALOG_IOS_RGB_STATUS_LED:
                    return new umsrBlock_Analog_Ios_RGB_Status_LED(dev, id, ba);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ANALOG_IOS_SONG:
                    return new umsrBlock_Analog_Ios_Song(dev, id, ba);
                // ADS1115 and ADS1115_BASIC are separate members with separate classes. The _BASIC
                // suffix appears in the class name as _Basic.
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_I2C_SENSOREN_ADS1115:
                    return new umsrBlock_I2C_Sensoren_ADS1115(dev, id, ba);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_I2C_SENSOREN_ADS1115_BASIC:
                    return new umsrBlock_I2C_Sensoren_ADS1115_Basic(dev, id, ba);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_I2C_SENSOREN_AOUT_XTR200:
                    return new umsrBlock_I2C_Sensoren_Aout_XTR200(dev, id, ba);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_I2C_SENSOREN_CCS811:
                    return new umsrBlock_I2C_Sensoren_CCS811(dev, id, ba);
                // DAC_10V_GP8403 and DAC_20MA_GP8302 differ in both the middle part and the chip
                // number. The second class writes 20Ma in mixed case, so its name is not the
                // member name letter for letter.
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_I2C_SENSOREN_DAC_10V_GP8403:
                    return new umsrBlock_I2C_Sensoren_DAC_10V_GP8403(dev, id, ba);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_I2C_SENSOREN_DAC_20MA_GP8302:
                    return new umsrBlock_I2C_Sensoren_DAC_20Ma_GP8302(dev, id, ba);
                // IOEXPANDER9555B has no underscore before the number, and its class ends in
                // lower-case 9555b. IOEXPANDER_TCA9554 keeps its underscore and upper-case TCA. A
                // search for one form will not find the other.
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_I2C_SENSOREN_IOEXPANDER9555B:
                    return new umsrBlock_I2C_Sensoren_Ioexpander9555b(dev, id, ba);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_I2C_SENSOREN_IOEXPANDER_TCA9554:
                    return new umsrBlock_I2C_Sensoren_Ioexpander_TCA9554(dev, id, ba);
                // MLX90614, MLX90614_X and MLX90642 are three separate members with three classes.
                // MLX90614_X differs from MLX90614 only by the _X suffix.
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_I2C_SENSOREN_MLX90614:
                    return new umsrBlock_I2C_Sensoren_MLX90614(dev, id, ba);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_I2C_SENSOREN_MLX90614_X:
                    return new umsrBlock_I2C_Sensoren_MLX90614_X(dev, id, ba);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_I2C_SENSOREN_MLX90642:
                    return new umsrBlock_I2C_Sensoren_MLX90642(dev, id, ba);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_I2C_SENSOREN_QMI8658C:
                    return new umsrBlock_I2C_Sensoren_QMI8658C(dev, id, ba);
                // The SPI_SENSOREN codes run from BME680 to TCMAX31856. BME680 and BME680_A map to
                // separate classes.
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_SPI_SENSOREN_BME680:
                    return new umsrBlock_SPI_Sensoren_BME680(dev, id, ba);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_SPI_SENSOREN_BME680_A:
                    return new umsrBlock_SPI_Sensoren_BME680_A(dev, id, ba);
                // M90E36 and M90E36_POWER likewise build two separate classes.
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_SPI_SENSOREN_M90E36:
                    return new umsrBlock_SPI_Sensoren_M90E36(dev, id, ba);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_SPI_SENSOREN_M90E36_POWER:
                    return new umsrBlock_SPI_Sensoren_M90E36_Power(dev, id, ba);
                // MAX31865 becomes Max31865 in its class name, and TCMAX31855 and TCMAX31856
                // become Tcmax31855 and Tcmax31856. The last two differ only in their final digit.
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_SPI_SENSOREN_MAX31865:
                    return new umsrBlock_SPI_Sensoren_Max31865(dev, id, ba);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_SPI_SENSOREN_TCMAX31855:
                    return new umsrBlock_SPI_Sensoren_Tcmax31855(dev, id, ba);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_SPI_SENSOREN_TCMAX31856:
                    return new umsrBlock_SPI_Sensoren_Tcmax31856(dev, id, ba);
                // ONEWIRE_DS18B20 is the only ONEWIRE member in this switch.
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ONEWIRE_DS18B20:
                    return new umsrBlock_Onewire_DS18B20(dev, id, ba);
                // The three STEPPERCL codes (plain, _MOTOR and _XYZ) complete the DIGITAL_OUT
                // prefix begun at the top. Each builds its own class.
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_DIGITAL_OUT_STEPPERCL:
                    return new umsrBlock_Digital_Out_Steppercl(dev, id, ba);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_DIGITAL_OUT_STEPPERCL_MOTOR:
                    return new umsrBlock_Digital_Out_Steppercl_Motor(dev, id, ba);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_DIGITAL_OUT_STEPPERCL_XYZ:
                    return new umsrBlock_Digital_Out_Steppercl_XYZ(dev, id, ba);
                // This is the second MERKER_UND_DATENLISTEN run: CONFIGDB, DIGITALLISTE_TO_INT,
                // INT_TO_DIGITALLISTE and WARTESCHLANGE.
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_MERKER_UND_DATENLISTEN_CONFIGDB:
                    return new umsrBlock_Merker_Und_Datenlisten_Configdb(dev, id, ba);
                // DIGITALLISTE_TO_INT and INT_TO_DIGITALLISTE use the same words in opposite order
                // and build different classes. Swapping the two returns would compile unnoticed,
                // since both objects are returned as umsrBlock.
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_MERKER_UND_DATENLISTEN_DIGITALLISTE_TO_INT:
                    return new umsrBlock_Merker_Und_Datenlisten_Digitalliste_To_Int(dev, id, ba);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_MERKER_UND_DATENLISTEN_INT_TO_DIGITALLISTE:
                    return new umsrBlock_Merker_Und_Datenlisten_Int_To_Digitalliste(dev, id, ba);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_MERKER_UND_DATENLISTEN_WARTESCHLANGE:
                    return new umsrBlock_Merker_Und_Datenlisten_Warteschlange(dev, id, ba);
                // BIG_AND and BIG_OR begin the second DIGITALE_GRUNDFUNKTIONEN run, which
                // continues through TOGGELN. Only the member value keeps them apart from the plain
                // AND and OR cases.
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_DIGITALE_GRUNDFUNKTIONEN_BIG_AND:
                    return new umsrBlock_Digitale_Grundfunktionen_Big_AND(dev, id, ba);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_DIGITALE_GRUNDFUNKTIONEN_BIG_OR:
                    return new umsrBlock_Digitale_Grundfunktionen_Big_OR(dev, id, ba);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_DIGITALE_GRUNDFUNKTIONEN_IMPULSE_OR:
                    return new umsrBlock_Digitale_Grundfunktionen_Impulse_OR(dev, id, ba);
                // IMP_VERZ is a member of its own with the class Imp_Verz. It is not one of EVERZ,
                // AVERZ, EAVERZ or SEVERZ, despite the similar ending.
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_DIGITALE_GRUNDFUNKTIONEN_IMP_VERZ:
                    return new umsrBlock_Digitale_Grundfunktionen_Imp_Verz(dev, id, ba);
                // INACTIVITYRESETCOUNTER and ONESHOTLIMITER become Inactivityresetcounter and
                // Oneshotlimiter, one word each with only the first letter upper case.
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_DIGITALE_GRUNDFUNKTIONEN_INACTIVITYRESETCOUNTER:
                    return new umsrBlock_Digitale_Grundfunktionen_Inactivityresetcounter(dev, id, ba);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_DIGITALE_GRUNDFUNKTIONEN_ONESHOTLIMITER:
                    return new umsrBlock_Digitale_Grundfunktionen_Oneshotlimiter(dev, id, ba);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_DIGITALE_GRUNDFUNKTIONEN_PUSHBTN:
                    return new umsrBlock_Digitale_Grundfunktionen_Pushbtn(dev, id, ba);
                // RS_SAVE is separate from the plain RS case near the top, and each builds its own
                // class.
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_DIGITALE_GRUNDFUNKTIONEN_RS_SAVE:
                    return new umsrBlock_Digitale_Grundfunktionen_RS_Save(dev, id, ba);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_DIGITALE_GRUNDFUNKTIONEN_TOGGELN:
                    return new umsrBlock_Digitale_Grundfunktionen_Toggeln(dev, id, ba);
                // ADD_SUB opens the second GANZZAHL_ARITHMETIK run. It is followed by
                // AUFSUMMIEREN, INTEGER_FREEZE and MESSUNG.
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_GANZZAHL_ARITHMETIK_ADD_SUB:
                    return new umsrBlock_Ganzzahl_Arithmetik_Add_Sub(dev, id, ba);
                // GANZZAHL_ARITHMETIK_AUFSUMMIEREN and FLIESSKOMMAZAHL_ARITHMETIK_AUFSUMMIEREN, a
                // few cases apart, differ only by prefix. Each builds the class of its own group.
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_GANZZAHL_ARITHMETIK_AUFSUMMIEREN:
                    return new umsrBlock_Ganzzahl_Arithmetik_Aufsummieren(dev, id, ba);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_GANZZAHL_ARITHMETIK_INTEGER_FREEZE:
                    return new umsrBlock_Ganzzahl_Arithmetik_Integer_Freeze(dev, id, ba);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_GANZZAHL_ARITHMETIK_MESSUNG:
                    return new umsrBlock_Ganzzahl_Arithmetik_Messung(dev, id, ba);
                // As in the first FLIESSKOMMAZAHL run, the classes here use ß:
                // Fließkommazahl_Arithmetik_Aufsummieren and
                // Fließkommazahl_Arithmetik_Zufallszahl.
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_FLIESSKOMMAZAHL_ARITHMETIK_AUFSUMMIEREN:
                    return new umsrBlock_Fließkommazahl_Arithmetik_Aufsummieren(dev, id, ba);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_FLIESSKOMMAZAHL_ARITHMETIK_ZUFALLSZAHL:
                    return new umsrBlock_Fließkommazahl_Arithmetik_Zufallszahl(dev, id, ba);
                // This is the second ZEIT_TAKT_UND_ALARM run. DAILY_TIMER, MONTHLY_TIMER and
                // WEEKLY_TIMER put an underscore before TIMER, while YEARLYTIMER has none and its
                // class is Yearlytimer.
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ZEIT_TAKT_UND_ALARM_DAILY_TIMER:
                    return new umsrBlock_Zeit_Takt_Und_Alarm_Daily_Timer(dev, id, ba);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ZEIT_TAKT_UND_ALARM_MONTHLY_TIMER:
                    return new umsrBlock_Zeit_Takt_Und_Alarm_Monthly_Timer(dev, id, ba);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ZEIT_TAKT_UND_ALARM_RANDOM_PULSE:
                    return new umsrBlock_Zeit_Takt_Und_Alarm_Random_Pulse(dev, id, ba);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ZEIT_TAKT_UND_ALARM_SUN_CLOCK:
                    return new umsrBlock_Zeit_Takt_Und_Alarm_Sun_Clock(dev, id, ba);
                // ZEIT_TAKT_UND_ALARM_SYSTEM is not one of the SYSTEM_ members at the end of the
                // switch. It has its own class, umsrBlock_Zeit_Takt_Und_Alarm_System.
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ZEIT_TAKT_UND_ALARM_SYSTEM:
                    return new umsrBlock_Zeit_Takt_Und_Alarm_System(dev, id, ba);
                // TIMER_INFO and the earlier TIMER are separate members. A code read as TIMER_INFO
                // builds the Timer_Info class, not the Timer class.
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ZEIT_TAKT_UND_ALARM_TIMER_INFO:
                    return new umsrBlock_Zeit_Takt_Und_Alarm_Timer_Info(dev, id, ba);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ZEIT_TAKT_UND_ALARM_UTC_TIME:
                    return new umsrBlock_Zeit_Takt_Und_Alarm_UTC_Time(dev, id, ba);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ZEIT_TAKT_UND_ALARM_WEEKLY_TIMER:
                    return new umsrBlock_Zeit_Takt_Und_Alarm_Weekly_Timer(dev, id, ba);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ZEIT_TAKT_UND_ALARM_YEARLYTIMER:
                    return new umsrBlock_Zeit_Takt_Und_Alarm_Yearlytimer(dev, id, ba);
                // IS_GLOBAL_STATES, SET_GLOBAL_STATE and ZUSTANDSVARIABLE_S form the second
                // ZUSTANDSAUTOMAT run. The first member uses plural STATES and the second singular
                // STATE, and both forms are copied into the class names.
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ZUSTANDSAUTOMAT_IS_GLOBAL_STATES:
                    return new umsrBlock_Zustandsautomat_Is_Global_States(dev, id, ba);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ZUSTANDSAUTOMAT_SET_GLOBAL_STATE:
                    return new umsrBlock_Zustandsautomat_Set_Global_State(dev, id, ba);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ZUSTANDSAUTOMAT_ZUSTANDSVARIABLE_S:
                    return new umsrBlock_Zustandsautomat_Zustandsvariable_S(dev, id, ba);
                // The FARBEN codes, COLOR_FADER to ZUFALLSFARBE, appear only here. Each maps to a
                // class with the same words.
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_FARBEN_COLOR_FADER:
                    return new umsrBlock_Farben_Color_Fader(dev, id, ba);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_FARBEN_COLOR_GRADIENT:
                    return new umsrBlock_Farben_Color_Gradient(dev, id, ba);
                // RGBW_FARBE and RGB_CONVERTER differ by the W and build different classes.
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_FARBEN_RGBW_FARBE:
                    return new umsrBlock_Farben_RGBW_Farbe(dev, id, ba);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_FARBEN_RGB_CONVERTER:
                    return new umsrBlock_Farben_RGB_Converter(dev, id, ba);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_FARBEN_ZUFALLSFARBE:
                    return new umsrBlock_Farben_Zufallsfarbe(dev, id, ba);
                // The two AUTOMATISIERUNG codes appear only here, one class each.
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_AUTOMATISIERUNG_ANTRIEB_MIT_ENDLAGEN:
                    return new umsrBlock_Automatisierung_Antrieb_Mit_Endlagen(dev, id, ba);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_AUTOMATISIERUNG_VERBRAUCHS_SCHWELLEN:
                    return new umsrBlock_Automatisierung_Verbrauchs_Schwellen(dev, id, ba);
                // CHANGE_DETECTION opens the second ANALOGWERTVERARBEITUNG run, which runs to
                // VALUE_CHANGE. Both of those members contain CHANGE, yet they map to different
                // classes.
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ANALOGWERTVERARBEITUNG_CHANGE_DETECTION:
                    return new umsrBlock_Analogwertverarbeitung_Change_Detection(dev, id, ba);
                // MINMAXINTIME and MINMAXINTIME2 differ only by the trailing digit, and each has
                // its own class.
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ANALOGWERTVERARBEITUNG_MINMAXINTIME:
                    return new umsrBlock_Analogwertverarbeitung_Minmaxintime(dev, id, ba);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ANALOGWERTVERARBEITUNG_MINMAXINTIME2:
                    return new umsrBlock_Analogwertverarbeitung_Minmaxintime2(dev, id, ba);
                // REDUNDANZ_3_ ends in an underscore in both the member and the class name, like
                // KOMPLEMENT_ and BITOPERATIONEN_.
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ANALOGWERTVERARBEITUNG_REDUNDANZ_3_:
                    return new umsrBlock_Analogwertverarbeitung_Redundanz_3_(dev, id, ba);
                // RGB_CODE and RGB_INDICATOR are ANALOGWERTVERARBEITUNG members, separate from the
                // ANALOG_IOS RGB_ codes and the FARBEN codes. They build classes under their own
                // prefix.
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ANALOGWERTVERARBEITUNG_RGB_CODE:
                    return new umsrBlock_Analogwertverarbeitung_RGB_Code(dev, id, ba);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ANALOGWERTVERARBEITUNG_RGB_INDICATOR:
                    return new umsrBlock_Analogwertverarbeitung_RGB_Indicator(dev, id, ba);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ANALOGWERTVERARBEITUNG_SENSOR_ARRAY:
                    return new umsrBlock_Analogwertverarbeitung_Sensor_Array(dev, id, ba);
                // ANALOGWERTVERARBEITUNG_SENSOR_BASELINE here and
                // MESSWERTVERARBEITUNG_SENSOR_BASELINE a few cases below end the same way. They
                // differ in prefix and build different classes.
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ANALOGWERTVERARBEITUNG_SENSOR_BASELINE:
                    return new umsrBlock_Analogwertverarbeitung_Sensor_Baseline(dev, id, ba);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ANALOGWERTVERARBEITUNG_SWAP_CHANNELS:
                    return new umsrBlock_Analogwertverarbeitung_Swap_Channels(dev, id, ba);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ANALOGWERTVERARBEITUNG_TC_CONVERT:
                    return new umsrBlock_Analogwertverarbeitung_TC_Convert(dev, id, ba);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ANALOGWERTVERARBEITUNG_VALUE_CHANGE:
                    return new umsrBlock_Analogwertverarbeitung_Value_Change(dev, id, ba);
                // The two MESSWERTVERARBEITUNG codes appear only here.
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_MESSWERTVERARBEITUNG_SENSOR_BASELINE:
                    return new umsrBlock_Messwertverarbeitung_Sensor_Baseline(dev, id, ba);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_MESSWERTVERARBEITUNG_THERMOELEMENT:
                    return new umsrBlock_Messwertverarbeitung_Thermoelement(dev, id, ba);
                // The CANBUS codes are GETBLOCKDATA, RECIVE, RECIVE_COMMAND, SEND and
                // SEND_COMMAND. Each member and its class share the exact spelling, so a new case
                // must copy it.
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_LOGGGEN_UND_KOMMUNIKATION__CANBUS_GETBLOCKDATA:
                    return new umsrBlock_Logggen_Und_Kommunikation__Canbus_Getblockdata(dev, id, ba);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_LOGGGEN_UND_KOMMUNIKATION__CANBUS_RECIVE:
                    return new umsrBlock_Logggen_Und_Kommunikation__Canbus_Recive(dev, id, ba);
                // RECIVE_COMMAND and SEND_COMMAND differ from RECIVE and SEND only by the _COMMAND
                // suffix. Each of the four builds its own class.
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_LOGGGEN_UND_KOMMUNIKATION__CANBUS_RECIVE_COMMAND:
                    return new umsrBlock_Logggen_Und_Kommunikation__Canbus_Recive_Command(dev, id, ba);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_LOGGGEN_UND_KOMMUNIKATION__CANBUS_SEND:
                    return new umsrBlock_Logggen_Und_Kommunikation__Canbus_Send(dev, id, ba);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_LOGGGEN_UND_KOMMUNIKATION__CANBUS_SEND_COMMAND:
                    return new umsrBlock_Logggen_Und_Kommunikation__Canbus_Send_Command(dev, id, ba);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_LOGGGEN_UND_KOMMUNIKATION__CL_CLIENT:
                    return new umsrBlock_Logggen_Und_Kommunikation__CL_Client(dev, id, ba);
                // EVENT_LOGGER is a fifth member ending in LOGGER, after INFLUXDB_LOGGER,
                // DB_LOGGER, SD_LOGGER and MEMORY_LOGGER. Each of the five has its own class.
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_LOGGGEN_UND_KOMMUNIKATION__EVENT_LOGGER:
                    return new umsrBlock_Logggen_Und_Kommunikation__Event_Logger(dev, id, ba);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_LOGGGEN_UND_KOMMUNIKATION__REMOTE_DATA:
                    return new umsrBlock_Logggen_Und_Kommunikation__Remote_Data(dev, id, ba);
                // REMOTE_DATA and REMOTE_NET_CONTROL share the REMOTE_ part but map to different
                // classes.
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_LOGGGEN_UND_KOMMUNIKATION__REMOTE_NET_CONTROL:
                    return new umsrBlock_Logggen_Und_Kommunikation__Remote_Net_Control(dev, id, ba);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_LOGGGEN_UND_KOMMUNIKATION__WHATSAPP:
                    return new umsrBlock_Logggen_Und_Kommunikation__Whatsapp(dev, id, ba);
                // The DISPLAY codes, ARC_DIAGRAMM to UNI, appear only here, with one class per
                // member.
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_DISPLAY_ARC_DIAGRAMM:
                    return new umsrBlock_Display_Arc_Diagramm(dev, id, ba);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_DISPLAY_BUBBLE_LEVEL:
                    return new umsrBlock_Display_Bubble_Level(dev, id, ba);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_DISPLAY_CONTROL:
                    return new umsrBlock_Display_Control(dev, id, ba);
                // CONTROL and CONTROL_USER_LOGIN are separate members. A code read as the longer
                // one never reaches the plain Control class.
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_DISPLAY_CONTROL_USER_LOGIN:
                    return new umsrBlock_Display_Control_User_Login(dev, id, ba);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_DISPLAY_DB_SETTINGS:
                    return new umsrBlock_Display_DB_Settings(dev, id, ba);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_DISPLAY_DEBUG_LOG:
                    return new umsrBlock_Display_Debug_Log(dev, id, ba);
                // DISPLAY_DEFAULT and DISPLAY_DEFAULT2 are ordinary enum members with their own
                // classes and are unrelated to the switch's default label. A code outside every
                // case still ends at the bare umsrBlock below.
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_DISPLAY_DEFAULT:
                    return new umsrBlock_Display_Default(dev, id, ba);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_DISPLAY_DEFAULT2:
                    return new umsrBlock_Display_Default2(dev, id, ba);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_DISPLAY_DESIGNER_PAGE:
                    return new umsrBlock_Display_Designer_Page(dev, id, ba);
                // DIAGRAMM and the earlier ARC_DIAGRAMM build different classes.
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_DISPLAY_DIAGRAMM:
                    return new umsrBlock_Display_Diagramm(dev, id, ba);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_DISPLAY_HEATMAP:
                    return new umsrBlock_Display_Heatmap(dev, id, ba);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_DISPLAY_IR_IMAGE:
                    return new umsrBlock_Display_IR_Image(dev, id, ba);
                // LIST and SELECTED_LIST_ are separate members. The second keeps its trailing
                // underscore in the class name.
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_DISPLAY_LIST:
                    return new umsrBlock_Display_List(dev, id, ba);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_DISPLAY_MESSAGE:
                    return new umsrBlock_Display_Message(dev, id, ba);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_DISPLAY_SELECTED_LIST_:
                    return new umsrBlock_Display_Selected_List_(dev, id, ba);
                // SETTINGS, SETTINGS_SAVE and the earlier DB_SETTINGS are three separate members
                // with three classes.
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_DISPLAY_SETTINGS:
                    return new umsrBlock_Display_Settings(dev, id, ba);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_DISPLAY_SETTINGS_SAVE:
                    return new umsrBlock_Display_Settings_Save(dev, id, ba);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_DISPLAY_START:
                    return new umsrBlock_Display_Start(dev, id, ba);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_DISPLAY_SYSTEM_INFO:
                    return new umsrBlock_Display_System_Info(dev, id, ba);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_DISPLAY_UNI:
                    return new umsrBlock_Display_Uni(dev, id, ba);
                // The SYSTEM_ codes close the switch: DELAYN_CYCLES, SAVEBLOCK, STREAM_DATA_LIST,
                // WIFI and WIFI_DIAGNOSE.
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_SYSTEM_DELAYN_CYCLES:
                    return new umsrBlock_System_Delayn_Cycles(dev, id, ba);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_SYSTEM_SAVEBLOCK:
                    return new umsrBlock_System_Saveblock(dev, id, ba);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_SYSTEM_STREAM_DATA_LIST:
                    return new umsrBlock_System_Stream_Data_List(dev, id, ba);
                // WIFI and WIFI_DIAGNOSE build separate classes.
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_SYSTEM_WIFI:
                    return new umsrBlock_System_Wifi(dev, id, ba);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_SYSTEM_WIFI_DIAGNOSE:
                    return new umsrBlock_System_Wifi_Diagnose(dev, id, ba);
                // This branch catches any value without a case, whether an enum member not listed
                // here or a number the enum does not define, instead of failing. The resulting
                // plain umsrBlock still receives the full array, so the data reaches the base
                // constructor even for an unknown code.
                default:
                    // Every labelled case builds a differently named class, so this is the only
                    // branch whose result has exactly the runtime type umsrBlock. Callers can
                    // detect an unknown code by comparing GetType() with typeof(umsrBlock).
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
            // There is no null guard, because fc is an enum value and cannot be null. A call with
            // null as the third argument resolves to the byte[] overload instead, while a literal
            // 0 converts implicitly to the enum and lands here with extcode 0. extcode is
            // forwarded without any range check, negative values included.
            switch (fc)
            {
                // Each branch calls the subclass's (umsrDevice, byte, int) constructor rather than
                // the byte[] one, so every listed class must offer both. For example,
                // GetBlock(dev, 5, UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_DIN_DIN)
                // becomes new umsrBlock_DIN_DIN(dev, 5, 0), since extcode defaults to 0. id is a
                // byte, so a constant above 255 does not compile as that argument.
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_DIN_DIN:
                    return new umsrBlock_DIN_DIN(dev, id, extcode);
                // The cases mirror the array overload one for one. A code added to only one switch
                // would produce its subclass on that path and a bare umsrBlock on the other.
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_DIGITAL_OUT_DOUT:
                    return new umsrBlock_Digital_Out_Dout(dev, id, extcode);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_DIGITAL_OUT_DOUT_COUNTER:
                    return new umsrBlock_Digital_Out_Dout_Counter(dev, id, extcode);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_DIGITAL_OUT_PWM_OUT:
                    return new umsrBlock_Digital_Out_PWM_Out(dev, id, extcode);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_DIGITAL_OUT_FREQ_OUT:
                    return new umsrBlock_Digital_Out_FREQ_Out(dev, id, extcode);
                // A MERKER_UND_DATENLISTEN code built here gets the same class as when it is read
                // from bytes. A block created empty and one loaded from data therefore have the
                // same runtime type.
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
                // The three WERTELISTE pairs reach the same classes as in the array overload.
                // Whichever of the six is chosen, it receives the same extcode the caller passed.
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
                // Because fc comes from the caller, any value of the enum type can arrive here,
                // including one cast from an arbitrary int. Values without a label go to default,
                // just as undefined codes do in the array overload.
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
                // Here too the ZAEHLER member maps to the Zähler class. Renaming either name
                // requires the same edit in both switches.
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
                // FREI_FREI again gets its own class and receives extcode. The default branch
                // below passes no extcode at all.
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_FREI_FREI:
                    return new umsrBlock_Frei_Frei(dev, id, extcode);
                // extcode is not read or interpreted here. GetBlock(dev, 2,
                // ...GANZZAHL_ARITHMETIK_ADDITION, 1) becomes new
                // umsrBlock_Ganzzahl_Arithmetik_Addition(dev, 2, 1). The FLIESSKOMMAZAHL ADDITION
                // code with the same arguments becomes the Fließkommazahl class, also with 1.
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
                // These class names need the ß spelling exactly as in their declarations, while
                // the enum side uses SS.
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
                // GetBlock(dev, 12, ...ANALOG_IOS_ANALOGIN, 2) yields new
                // umsrBlock_Analog_Ios_Analogin(dev, 12, 2). With the extcode argument left out,
                // the last value would be 0.
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ANALOG_IOS_ANALOGIN:
                    return new umsrBlock_Analog_Ios_Analogin(dev, id, extcode);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ANALOG_IOS_RGB_LED:
                    return new umsrBlock_Analog_Ios_RGB_Led(dev, id, extcode);
                // The first ZEIT_TAKT_UND_ALARM run, UHRZEIT to FUNKTIONSGENERATOR, is mirrored
                // here with extcode in place of the byte data.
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
                // As in the array overload, ZEIT_TAKT_UND_ALARM_ZAEHLER builds a different class
                // from DIGITALE_GRUNDFUNKTIONEN_ZAEHLER, although both classes end in Zähler.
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
                // The REGLER cases match the array overload except for the third argument. The
                // PID_REGLER and EXT_PID_REGLER pair must stay distinct here as well.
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
                // The ZUSTANDSAUTOMAT members with near-identical names (IS_STATE and IS_STATES,
                // SET_STATE and its BY_ variants) need the same care here as in the array switch.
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
                // For example, GetBlock(dev, 40, ...ANALOGWERTVERARBEITUNG_SCALE_LINEAR, 7)
                // becomes new umsrBlock_Analogwertverarbeitung_Scale_Linear(dev, 40, 7). The same
                // dev reference is handed on without a null check.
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
                // The umlaut class names Analogwertüberwachung and Plausibilität recur here. A
                // rename in one switch that misses the other breaks the build or leaves the
                // switches out of step.
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ANALOGWERTVERARBEITUNG_ANALOGWERTUEBERWACHUNG:
                    return new umsrBlock_Analogwertverarbeitung_Analogwertüberwachung(dev, id, extcode);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ANALOGWERTVERARBEITUNG_PLAUSIBILITAET:
                    return new umsrBlock_Analogwertverarbeitung_Plausibilität(dev, id, extcode);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ANALOGWERTVERARBEITUNG_ANALOG_ARRAY:
                    return new umsrBlock_Analogwertverarbeitung_Analog_Array(dev, id, extcode);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ANALOGWERTVERARBEITUNG_HISTORY:
                    return new umsrBlock_Analogwertverarbeitung_History(dev, id, extcode);
                // LOGGGEN and the double underscore are repeated exactly in this switch too. A
                // case typed differently in only one switch would not compile.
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
                // VL53L4CD keeps its place ahead of the other I2C_SENSOREN codes, matching the
                // array overload's order.
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_I2C_SENSOREN_VL53L4CD:
                    return new umsrBlock_I2C_Sensoren_VL53L4CD(dev, id, extcode);
                // FREI_ERR is constructed with extcode like every mapped code. Only the default
                // branch drops extcode.
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_FREI_ERR:
                    return new umsrBlock_Frei_Err(dev, id, extcode);
                // The seven later DIN codes follow here in the same order as in the array
                // overload. Like DIN_DIN, each receives extcode.
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_DIN_DIP_IN:
                    return new umsrBlock_DIN_DIP_IN(dev, id, extcode);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_DIN_HX711:
                    return new umsrBlock_DIN_HX711(dev, id, extcode);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_DIN_IMPULSE_TIME:
                    return new umsrBlock_DIN_Impulse_Time(dev, id, extcode);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_DIN_ROTARY_BUTTON:
                    return new umsrBlock_DIN_Rotary_Button(dev, id, extcode);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_DIN_ROTARY_ENCODER:
                    return new umsrBlock_DIN_Rotary_Encoder(dev, id, extcode);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_DIN_S0_IMPULSE:
                    return new umsrBlock_DIN_S0_Impulse(dev, id, extcode);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_DIN_SPEED_COUNTER:
                    return new umsrBlock_DIN_Speed_Counter(dev, id, extcode);
                // For example, GetBlock(dev, 3, ...ANALOG_IOS_RGB_STATUS_LED) becomes new
                // umsrBlock_Analog_Ios_RGB_Status_LED(dev, 3, 0). This is distinct from the
                // RGB_LED class built for the earlier code.
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ANALOG_IOS_PWM_AUSGANG:
                    return new umsrBlock_Analog_Ios_PWM_Ausgang(dev, id, extcode);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ANALOG_IOS_RGB_ANIMATION:
                    return new umsrBlock_Analog_Ios_RGB_Animation(dev, id, extcode);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ANALOG_IOS_RGB_FLOW_ANIMATION:
                    return new umsrBlock_Analog_Ios_RGB_Flow_Animation(dev, id, extcode);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ANALOG_IOS_RGB_LINE:
                    return new umsrBlock_Analog_Ios_RGB_Line(dev, id, extcode);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ANALOG_IOS_RGB_POSITION:
                    return new umsrBlock_Analog_Ios_RGB_Position(dev, id, extcode);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ANALOG_IOS_RGB_PROGRESS_BAR:
                    return new umsrBlock_Analog_Ios_RGB_Progress_Bar(dev, id, extcode);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ANALOG_IOS_RGB_STATUS_LED:
                    return new umsrBlock_Analog_Ios_RGB_Status_LED(dev, id, extcode);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ANALOG_IOS_SONG:
                    return new umsrBlock_Analog_Ios_Song(dev, id, extcode);
                // The I2C_SENSOREN pairs ADS1115 and ADS1115_BASIC, and MLX90614 and MLX90614_X,
                // map to separate classes here exactly as they do for byte data.
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_I2C_SENSOREN_ADS1115:
                    return new umsrBlock_I2C_Sensoren_ADS1115(dev, id, extcode);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_I2C_SENSOREN_ADS1115_BASIC:
                    return new umsrBlock_I2C_Sensoren_ADS1115_Basic(dev, id, extcode);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_I2C_SENSOREN_AOUT_XTR200:
                    return new umsrBlock_I2C_Sensoren_Aout_XTR200(dev, id, extcode);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_I2C_SENSOREN_CCS811:
                    return new umsrBlock_I2C_Sensoren_CCS811(dev, id, extcode);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_I2C_SENSOREN_DAC_10V_GP8403:
                    return new umsrBlock_I2C_Sensoren_DAC_10V_GP8403(dev, id, extcode);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_I2C_SENSOREN_DAC_20MA_GP8302:
                    return new umsrBlock_I2C_Sensoren_DAC_20Ma_GP8302(dev, id, extcode);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_I2C_SENSOREN_IOEXPANDER9555B:
                    return new umsrBlock_I2C_Sensoren_Ioexpander9555b(dev, id, extcode);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_I2C_SENSOREN_IOEXPANDER_TCA9554:
                    return new umsrBlock_I2C_Sensoren_Ioexpander_TCA9554(dev, id, extcode);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_I2C_SENSOREN_MLX90614:
                    return new umsrBlock_I2C_Sensoren_MLX90614(dev, id, extcode);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_I2C_SENSOREN_MLX90614_X:
                    return new umsrBlock_I2C_Sensoren_MLX90614_X(dev, id, extcode);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_I2C_SENSOREN_MLX90642:
                    return new umsrBlock_I2C_Sensoren_MLX90642(dev, id, extcode);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_I2C_SENSOREN_QMI8658C:
                    return new umsrBlock_I2C_Sensoren_QMI8658C(dev, id, extcode);
                // The SPI_SENSOREN cases repeat the array overload's mapping. BME680_A,
                // M90E36_POWER and the two TCMAX codes each have their own class.
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_SPI_SENSOREN_BME680:
                    return new umsrBlock_SPI_Sensoren_BME680(dev, id, extcode);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_SPI_SENSOREN_BME680_A:
                    return new umsrBlock_SPI_Sensoren_BME680_A(dev, id, extcode);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_SPI_SENSOREN_M90E36:
                    return new umsrBlock_SPI_Sensoren_M90E36(dev, id, extcode);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_SPI_SENSOREN_M90E36_POWER:
                    return new umsrBlock_SPI_Sensoren_M90E36_Power(dev, id, extcode);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_SPI_SENSOREN_MAX31865:
                    return new umsrBlock_SPI_Sensoren_Max31865(dev, id, extcode);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_SPI_SENSOREN_TCMAX31855:
                    return new umsrBlock_SPI_Sensoren_Tcmax31855(dev, id, extcode);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_SPI_SENSOREN_TCMAX31856:
                    return new umsrBlock_SPI_Sensoren_Tcmax31856(dev, id, extcode);
                // ONEWIRE_DS18B20 again has a single case, with extcode forwarded to it.
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ONEWIRE_DS18B20:
                    return new umsrBlock_Onewire_DS18B20(dev, id, extcode);
                // The STEPPERCL variants, plain, _MOTOR and _XYZ, are matched one by one. A new
                // variant needs a case here and one in the array overload.
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_DIGITAL_OUT_STEPPERCL:
                    return new umsrBlock_Digital_Out_Steppercl(dev, id, extcode);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_DIGITAL_OUT_STEPPERCL_MOTOR:
                    return new umsrBlock_Digital_Out_Steppercl_Motor(dev, id, extcode);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_DIGITAL_OUT_STEPPERCL_XYZ:
                    return new umsrBlock_Digital_Out_Steppercl_XYZ(dev, id, extcode);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_MERKER_UND_DATENLISTEN_CONFIGDB:
                    return new umsrBlock_Merker_Und_Datenlisten_Configdb(dev, id, extcode);
                // The mirror-named DIGITALLISTE_TO_INT and INT_TO_DIGITALLISTE must point to the
                // same classes as in the array switch, or empty and loaded blocks of one code
                // would differ in type.
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_MERKER_UND_DATENLISTEN_DIGITALLISTE_TO_INT:
                    return new umsrBlock_Merker_Und_Datenlisten_Digitalliste_To_Int(dev, id, extcode);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_MERKER_UND_DATENLISTEN_INT_TO_DIGITALLISTE:
                    return new umsrBlock_Merker_Und_Datenlisten_Int_To_Digitalliste(dev, id, extcode);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_MERKER_UND_DATENLISTEN_WARTESCHLANGE:
                    return new umsrBlock_Merker_Und_Datenlisten_Warteschlange(dev, id, extcode);
                // The second DIGITALE_GRUNDFUNKTIONEN run, BIG_AND to TOGGELN, follows the array
                // overload case for case.
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_DIGITALE_GRUNDFUNKTIONEN_BIG_AND:
                    return new umsrBlock_Digitale_Grundfunktionen_Big_AND(dev, id, extcode);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_DIGITALE_GRUNDFUNKTIONEN_BIG_OR:
                    return new umsrBlock_Digitale_Grundfunktionen_Big_OR(dev, id, extcode);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_DIGITALE_GRUNDFUNKTIONEN_IMPULSE_OR:
                    return new umsrBlock_Digitale_Grundfunktionen_Impulse_OR(dev, id, extcode);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_DIGITALE_GRUNDFUNKTIONEN_IMP_VERZ:
                    return new umsrBlock_Digitale_Grundfunktionen_Imp_Verz(dev, id, extcode);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_DIGITALE_GRUNDFUNKTIONEN_INACTIVITYRESETCOUNTER:
                    return new umsrBlock_Digitale_Grundfunktionen_Inactivityresetcounter(dev, id, extcode);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_DIGITALE_GRUNDFUNKTIONEN_ONESHOTLIMITER:
                    return new umsrBlock_Digitale_Grundfunktionen_Oneshotlimiter(dev, id, extcode);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_DIGITALE_GRUNDFUNKTIONEN_PUSHBTN:
                    return new umsrBlock_Digitale_Grundfunktionen_Pushbtn(dev, id, extcode);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_DIGITALE_GRUNDFUNKTIONEN_RS_SAVE:
                    return new umsrBlock_Digitale_Grundfunktionen_RS_Save(dev, id, extcode);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_DIGITALE_GRUNDFUNKTIONEN_TOGGELN:
                    return new umsrBlock_Digitale_Grundfunktionen_Toggeln(dev, id, extcode);
                // For example, GetBlock(dev, 200, ...GANZZAHL_ARITHMETIK_ADD_SUB, -1) becomes new
                // umsrBlock_Ganzzahl_Arithmetik_Add_Sub(dev, 200, -1). The negative extcode passes
                // through unchanged.
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_GANZZAHL_ARITHMETIK_ADD_SUB:
                    return new umsrBlock_Ganzzahl_Arithmetik_Add_Sub(dev, id, extcode);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_GANZZAHL_ARITHMETIK_AUFSUMMIEREN:
                    return new umsrBlock_Ganzzahl_Arithmetik_Aufsummieren(dev, id, extcode);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_GANZZAHL_ARITHMETIK_INTEGER_FREEZE:
                    return new umsrBlock_Ganzzahl_Arithmetik_Integer_Freeze(dev, id, extcode);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_GANZZAHL_ARITHMETIK_MESSUNG:
                    return new umsrBlock_Ganzzahl_Arithmetik_Messung(dev, id, extcode);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_FLIESSKOMMAZAHL_ARITHMETIK_AUFSUMMIEREN:
                    return new umsrBlock_Fließkommazahl_Arithmetik_Aufsummieren(dev, id, extcode);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_FLIESSKOMMAZAHL_ARITHMETIK_ZUFALLSZAHL:
                    return new umsrBlock_Fließkommazahl_Arithmetik_Zufallszahl(dev, id, extcode);
                // The second ZEIT_TAKT_UND_ALARM run, DAILY_TIMER to YEARLYTIMER, appears in the
                // same order as in the array overload.
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ZEIT_TAKT_UND_ALARM_DAILY_TIMER:
                    return new umsrBlock_Zeit_Takt_Und_Alarm_Daily_Timer(dev, id, extcode);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ZEIT_TAKT_UND_ALARM_MONTHLY_TIMER:
                    return new umsrBlock_Zeit_Takt_Und_Alarm_Monthly_Timer(dev, id, extcode);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ZEIT_TAKT_UND_ALARM_RANDOM_PULSE:
                    return new umsrBlock_Zeit_Takt_Und_Alarm_Random_Pulse(dev, id, extcode);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ZEIT_TAKT_UND_ALARM_SUN_CLOCK:
                    return new umsrBlock_Zeit_Takt_Und_Alarm_Sun_Clock(dev, id, extcode);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ZEIT_TAKT_UND_ALARM_SYSTEM:
                    return new umsrBlock_Zeit_Takt_Und_Alarm_System(dev, id, extcode);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ZEIT_TAKT_UND_ALARM_TIMER_INFO:
                    return new umsrBlock_Zeit_Takt_Und_Alarm_Timer_Info(dev, id, extcode);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ZEIT_TAKT_UND_ALARM_UTC_TIME:
                    return new umsrBlock_Zeit_Takt_Und_Alarm_UTC_Time(dev, id, extcode);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ZEIT_TAKT_UND_ALARM_WEEKLY_TIMER:
                    return new umsrBlock_Zeit_Takt_Und_Alarm_Weekly_Timer(dev, id, extcode);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ZEIT_TAKT_UND_ALARM_YEARLYTIMER:
                    return new umsrBlock_Zeit_Takt_Und_Alarm_Yearlytimer(dev, id, extcode);
                // IS_GLOBAL_STATES, SET_GLOBAL_STATE and ZUSTANDSVARIABLE_S keep their plural and
                // singular forms here as well.
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ZUSTANDSAUTOMAT_IS_GLOBAL_STATES:
                    return new umsrBlock_Zustandsautomat_Is_Global_States(dev, id, extcode);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ZUSTANDSAUTOMAT_SET_GLOBAL_STATE:
                    return new umsrBlock_Zustandsautomat_Set_Global_State(dev, id, extcode);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ZUSTANDSAUTOMAT_ZUSTANDSVARIABLE_S:
                    return new umsrBlock_Zustandsautomat_Zustandsvariable_S(dev, id, extcode);
                // The FARBEN codes build the same five classes as in the array overload.
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_FARBEN_COLOR_FADER:
                    return new umsrBlock_Farben_Color_Fader(dev, id, extcode);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_FARBEN_COLOR_GRADIENT:
                    return new umsrBlock_Farben_Color_Gradient(dev, id, extcode);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_FARBEN_RGBW_FARBE:
                    return new umsrBlock_Farben_RGBW_Farbe(dev, id, extcode);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_FARBEN_RGB_CONVERTER:
                    return new umsrBlock_Farben_RGB_Converter(dev, id, extcode);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_FARBEN_ZUFALLSFARBE:
                    return new umsrBlock_Farben_Zufallsfarbe(dev, id, extcode);
                // The two AUTOMATISIERUNG codes, like every mapped code, receive the caller's
                // extcode.
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_AUTOMATISIERUNG_ANTRIEB_MIT_ENDLAGEN:
                    return new umsrBlock_Automatisierung_Antrieb_Mit_Endlagen(dev, id, extcode);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_AUTOMATISIERUNG_VERBRAUCHS_SCHWELLEN:
                    return new umsrBlock_Automatisierung_Verbrauchs_Schwellen(dev, id, extcode);
                // The second ANALOGWERTVERARBEITUNG run follows here. Its SENSOR_BASELINE is kept
                // apart from the MESSWERTVERARBEITUNG member of the same ending.
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ANALOGWERTVERARBEITUNG_CHANGE_DETECTION:
                    return new umsrBlock_Analogwertverarbeitung_Change_Detection(dev, id, extcode);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ANALOGWERTVERARBEITUNG_MINMAXINTIME:
                    return new umsrBlock_Analogwertverarbeitung_Minmaxintime(dev, id, extcode);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ANALOGWERTVERARBEITUNG_MINMAXINTIME2:
                    return new umsrBlock_Analogwertverarbeitung_Minmaxintime2(dev, id, extcode);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ANALOGWERTVERARBEITUNG_REDUNDANZ_3_:
                    return new umsrBlock_Analogwertverarbeitung_Redundanz_3_(dev, id, extcode);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ANALOGWERTVERARBEITUNG_RGB_CODE:
                    return new umsrBlock_Analogwertverarbeitung_RGB_Code(dev, id, extcode);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ANALOGWERTVERARBEITUNG_RGB_INDICATOR:
                    return new umsrBlock_Analogwertverarbeitung_RGB_Indicator(dev, id, extcode);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ANALOGWERTVERARBEITUNG_SENSOR_ARRAY:
                    return new umsrBlock_Analogwertverarbeitung_Sensor_Array(dev, id, extcode);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ANALOGWERTVERARBEITUNG_SENSOR_BASELINE:
                    return new umsrBlock_Analogwertverarbeitung_Sensor_Baseline(dev, id, extcode);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ANALOGWERTVERARBEITUNG_SWAP_CHANNELS:
                    return new umsrBlock_Analogwertverarbeitung_Swap_Channels(dev, id, extcode);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ANALOGWERTVERARBEITUNG_TC_CONVERT:
                    return new umsrBlock_Analogwertverarbeitung_TC_Convert(dev, id, extcode);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ANALOGWERTVERARBEITUNG_VALUE_CHANGE:
                    return new umsrBlock_Analogwertverarbeitung_Value_Change(dev, id, extcode);
                // The two MESSWERTVERARBEITUNG members map to the same classes as when read from
                // bytes.
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_MESSWERTVERARBEITUNG_SENSOR_BASELINE:
                    return new umsrBlock_Messwertverarbeitung_Sensor_Baseline(dev, id, extcode);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_MESSWERTVERARBEITUNG_THERMOELEMENT:
                    return new umsrBlock_Messwertverarbeitung_Thermoelement(dev, id, extcode);
                // The five CANBUS codes follow with the same spelling as in the array switch.
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_LOGGGEN_UND_KOMMUNIKATION__CANBUS_GETBLOCKDATA:
                    return new umsrBlock_Logggen_Und_Kommunikation__Canbus_Getblockdata(dev, id, extcode);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_LOGGGEN_UND_KOMMUNIKATION__CANBUS_RECIVE:
                    return new umsrBlock_Logggen_Und_Kommunikation__Canbus_Recive(dev, id, extcode);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_LOGGGEN_UND_KOMMUNIKATION__CANBUS_RECIVE_COMMAND:
                    return new umsrBlock_Logggen_Und_Kommunikation__Canbus_Recive_Command(dev, id, extcode);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_LOGGGEN_UND_KOMMUNIKATION__CANBUS_SEND:
                    return new umsrBlock_Logggen_Und_Kommunikation__Canbus_Send(dev, id, extcode);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_LOGGGEN_UND_KOMMUNIKATION__CANBUS_SEND_COMMAND:
                    return new umsrBlock_Logggen_Und_Kommunikation__Canbus_Send_Command(dev, id, extcode);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_LOGGGEN_UND_KOMMUNIKATION__CL_CLIENT:
                    return new umsrBlock_Logggen_Und_Kommunikation__CL_Client(dev, id, extcode);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_LOGGGEN_UND_KOMMUNIKATION__EVENT_LOGGER:
                    return new umsrBlock_Logggen_Und_Kommunikation__Event_Logger(dev, id, extcode);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_LOGGGEN_UND_KOMMUNIKATION__REMOTE_DATA:
                    return new umsrBlock_Logggen_Und_Kommunikation__Remote_Data(dev, id, extcode);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_LOGGGEN_UND_KOMMUNIKATION__REMOTE_NET_CONTROL:
                    return new umsrBlock_Logggen_Und_Kommunikation__Remote_Net_Control(dev, id, extcode);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_LOGGGEN_UND_KOMMUNIKATION__WHATSAPP:
                    return new umsrBlock_Logggen_Und_Kommunikation__Whatsapp(dev, id, extcode);
                // The DISPLAY codes follow one for one. For example, GetBlock(dev, 1,
                // ...DISPLAY_START) becomes new umsrBlock_Display_Start(dev, 1, 0).
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_DISPLAY_ARC_DIAGRAMM:
                    return new umsrBlock_Display_Arc_Diagramm(dev, id, extcode);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_DISPLAY_BUBBLE_LEVEL:
                    return new umsrBlock_Display_Bubble_Level(dev, id, extcode);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_DISPLAY_CONTROL:
                    return new umsrBlock_Display_Control(dev, id, extcode);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_DISPLAY_CONTROL_USER_LOGIN:
                    return new umsrBlock_Display_Control_User_Login(dev, id, extcode);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_DISPLAY_DB_SETTINGS:
                    return new umsrBlock_Display_DB_Settings(dev, id, extcode);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_DISPLAY_DEBUG_LOG:
                    return new umsrBlock_Display_Debug_Log(dev, id, extcode);
                // As in the array switch, DISPLAY_DEFAULT and DISPLAY_DEFAULT2 are ordinary
                // members and have no relation to the default label below.
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_DISPLAY_DEFAULT:
                    return new umsrBlock_Display_Default(dev, id, extcode);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_DISPLAY_DEFAULT2:
                    return new umsrBlock_Display_Default2(dev, id, extcode);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_DISPLAY_DESIGNER_PAGE:
                    return new umsrBlock_Display_Designer_Page(dev, id, extcode);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_DISPLAY_DIAGRAMM:
                    return new umsrBlock_Display_Diagramm(dev, id, extcode);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_DISPLAY_HEATMAP:
                    return new umsrBlock_Display_Heatmap(dev, id, extcode);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_DISPLAY_IR_IMAGE:
                    return new umsrBlock_Display_IR_Image(dev, id, extcode);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_DISPLAY_LIST:
                    return new umsrBlock_Display_List(dev, id, extcode);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_DISPLAY_MESSAGE:
                    return new umsrBlock_Display_Message(dev, id, extcode);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_DISPLAY_SELECTED_LIST_:
                    return new umsrBlock_Display_Selected_List_(dev, id, extcode);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_DISPLAY_SETTINGS:
                    return new umsrBlock_Display_Settings(dev, id, extcode);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_DISPLAY_SETTINGS_SAVE:
                    return new umsrBlock_Display_Settings_Save(dev, id, extcode);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_DISPLAY_START:
                    return new umsrBlock_Display_Start(dev, id, extcode);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_DISPLAY_SYSTEM_INFO:
                    return new umsrBlock_Display_System_Info(dev, id, extcode);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_DISPLAY_UNI:
                    return new umsrBlock_Display_Uni(dev, id, extcode);
                // The SYSTEM_ codes close this switch too, ending at WIFI_DIAGNOSE.
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_SYSTEM_DELAYN_CYCLES:
                    return new umsrBlock_System_Delayn_Cycles(dev, id, extcode);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_SYSTEM_SAVEBLOCK:
                    return new umsrBlock_System_Saveblock(dev, id, extcode);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_SYSTEM_STREAM_DATA_LIST:
                    return new umsrBlock_System_Stream_Data_List(dev, id, extcode);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_SYSTEM_WIFI:
                    return new umsrBlock_System_Wifi(dev, id, extcode);
                case UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_SYSTEM_WIFI_DIAGNOSE:
                    return new umsrBlock_System_Wifi_Diagnose(dev, id, extcode);
                // Codes without a case here get the two-argument base constructor, and extcode is
                // not passed on. For example, an unlisted fc with id 9 and extcode 4 gives new
                // umsrBlock(dev, 9), so the 4 never reaches the new object.
                default:
                    // Every branch, this one included, ends in a new expression, so this overload
                    // never returns null. A null result can only come from the array overload.
                    return new umsrBlock(dev, id);
            }
        }
    }
}
