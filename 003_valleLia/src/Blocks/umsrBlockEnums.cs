namespace valleLia.Blocks
{
    /// <summary>
    /// Data type of a block pin; the numeric values are used as they stand.
    /// </summary>
    public enum BlockConnectionDataTyp : int
    {
        No = 0,
        dig_type = 1,
        int_type = 2,
        float_type = 3,
        intDT_type = 4,
        intBlockID_type = 5,
        intBin_type = 6,
    }

    public delegate void DataUpdateEventHandler();

    /// <summary>
    /// Block family codes. Designer elements use 251, and 252-255 serve as unused markers or
    /// selection groups rather than real families.
    /// </summary>
    public enum UMSR_BLOCKCODE : int
    {
        UMSR_BLOCKCODE_DIN = 1,
        UMSR_BLOCKCODE_DIGITAL_OUT = 64,
        UMSR_BLOCKCODE_MERKER_UND_DATENLISTEN = 128,
        UMSR_BLOCKCODE_DIGITALE_GRUNDFUNKTIONEN = 129,
        UMSR_BLOCKCODE_FREI = 0,
        UMSR_BLOCKCODE_GANZZAHL_ARITHMETIK = 130,
        UMSR_BLOCKCODE_FLIESSKOMMAZAHL_ARITHMETIK = 131,
        UMSR_BLOCKCODE_ANALOG_IOS = 2,
        UMSR_BLOCKCODE_ZEIT_TAKT_UND_ALARM = 132,
        UMSR_BLOCKCODE_REGLER = 133,
        UMSR_BLOCKCODE_ZUSTANDSAUTOMAT = 134,
        UMSR_BLOCKCODE_ANALOGWERTVERARBEITUNG = 140,
        UMSR_BLOCKCODE_LOGGGEN_UND_KOMMUNIKATION_ = 150,
        UMSR_BLOCKCODE_I2C_SENSOREN = 20,
        UMSR_BLOCKCODE_DESIGNERBLOCK = 251,
        UMSR_BLOCKCODE_UNUSED = 255,
        UMSR_BLOCKCODE_ALL = 254,
        UMSR_BLOCKCODE_ALL_REALIO = 253,
        UMSR_BLOCKCODE_ALL_INTERNIO = 252,
    }
}
