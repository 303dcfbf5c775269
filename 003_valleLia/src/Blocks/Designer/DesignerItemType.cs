namespace valleLia.Blocks.Designer
{
    /// <summary>
    /// Hilfsklasse, um die unterschiedlichen Typen im Block Designer zu identifizieren
    /// </summary>
    public enum DesignerItemType
    {
        /// <summary>
        /// Dummy Nicht verwendet
        /// </summary>
        UnUsed = 0,
        /// <summary>
        /// Taster
        /// </summary>
        Pushbutton = 1,
        /// <summary>
        /// Schalter
        /// </summary>
        Switch = 2,
        /// <summary>
        /// Datensignale
        /// </summary>
        Signal = 3,
        /// <summary>
        /// Eingabe Integeranzeige
        /// </summary>
        InIntValue = 4,
        /// <summary>
        /// Eingabe Float Value Anzeige
        /// </summary>
        InNumValue = 5,
        /// <summary>
        /// Ausgabe Int Value Anzeige
        /// </summary>
        OutIntValue = 6,
        /// <summary>
        /// Ausgabe Float Value Anzeige
        /// </summary>
        OutNumValue = 7,
        /// <summary>
        /// Eingabe Zeit/Datum
        /// </summary>
        InDTValue = 8,
        /// <summary>
        /// Eingang für Parameterisierung
        /// </summary>
        InConst = 9,
        /// <summary>
        /// Eingang Bit Zahlenwert
        /// </summary>
        InBitIntValue = 10,
        /// <summary>
        /// Ausgang Bit Zahlenwert
        /// </summary>
        OutBitIntValue = 11,
        /// <summary>
        /// Ausgang Prozentwert
        /// </summary>
        OutPercentValue = 12,
        /// <summary>
        /// Eingabe mittels horizontalen Schieber
        /// </summary>
        InNumSliderValue = 13,
        /// <summary>
        /// Ausgabe mittels Farbwechsel und Soller Indikator
        /// </summary>
        OutBarIndicator = 14,
        /// <summary>
        /// Grafische Darstellung der Werte einer Liste von Kurven
        /// </summary>
        OutDiagram = 15,
        OutLRSignal = 16,
        OutColorSignal = 17,
        InRGB = 18,
        OutRGB = 19,
        InGSMStateMask = 20,
        InTimeSecounds = 21,
        OutUnixTimeCode = 22,
        OutTimeSecounds = 23,
        InGSMStateNr = 24,
        InIpAddr = 25,
        OutIPAddr = 26,
        OutPosition = 27,
        OutRotate = 28,
        OutAnalogGauge = 29,
        OutGSMState = 30,
        /// <summary>
        /// Dokumentation: Titel, Text, Notiz, Liste und Meldung mit Zusatzdaten (DocBlock)
        /// </summary>
        DocTitle = 31,
        DocText = 32,
        DocNote = 33,
        DocList = 34,
        DocMessage = 35,
        /// <summary>
        /// Freier Platz, wie UnUsed
        /// </summary>
        None = UnUsed,
    }
}
