/*
 * Enumerations shared by the block classes: BlockConnectionDataTyp gives the data type of a block
 * pin, UMSR_BLOCKCODE gives the block category, and DataUpdateEventHandler is a parameterless
 * callback type.
 */
namespace valleLia.Blocks
{
    /// <summary>
    /// SwitchBlock uses these through InitConnektionLists, which gives designer pins dig_type,
    /// int_type, float_type, intDT_type or intBin_type, and through firstconnectiondatatyp, which
    /// returns No when the element has no connected block.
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
        uint32_type = 7,
        uni_type = 8,
        text_type_5 = 9,
        text_type_8 = 10,
        text_type_10 = 11,
        text_type_20 = 12,
        text_type_80 = 13,
        daytime_typ = 14,
        weektimetyp = 15,
        monthtimetyp = 16,
        yeartimetyp = 17,
        uint8_type = 18,
        int8_type = 19,
        uint16_type = 20,
        int16_type = 21,
        void_ptr_typ = 22,
        rgbcode_type = 23,
    }

    public delegate void DataUpdateEventHandler();

    /// <summary>
    /// The values are not consecutive. SwitchBlock.SetDefaults assigns DESIGNERBLOCK (251) to every
    /// designer element.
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
        UMSR_BLOCKCODE_SPI_SENSOREN = 21,
        UMSR_BLOCKCODE_ONEWIRE = 22,
        UMSR_BLOCKCODE_FARBEN = 135,
        UMSR_BLOCKCODE_AUTOMATISIERUNG = 136,
        UMSR_BLOCKCODE_MESSWERTVERARBEITUNG = 141,
        UMSR_BLOCKCODE_DISPLAY = 160,
        UMSR_BLOCKCODE_SYSTEM = 170,
        UMSR_BLOCKCODE_DESIGNERBLOCK = 251,
        UMSR_BLOCKCODE_UNUSED = 255,
        UMSR_BLOCKCODE_ALL = 254,
        UMSR_BLOCKCODE_ALL_REALIO = 253,
        UMSR_BLOCKCODE_ALL_INTERNIO = 252,
    }
}
