namespace valleLia.ConstData
{
    /// <summary>
    /// Typ des Const Element (wird nur für die Projektierung genutzt)
    /// </summary>
    public enum ConstDataTyp
    {
        /// <summary>
        /// Kennung unbenutzt
        /// </summary>
        unused = 0,
        No = unused,
        /// <summary>
        /// Eingang für Ganzzahlzahlenwert
        /// </summary>
        int_type = 2,
        /// <summary>
        /// Eingang für float wert
        /// </summary>
        float_type = 3,
    }
}
