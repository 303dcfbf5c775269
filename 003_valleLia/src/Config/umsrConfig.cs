using System;
using valleLia.Tools;

namespace valleLia.Config
{
    /// <summary>
    /// Gerätekonfiguration: Abbild des 2048 Byte großen Konfigurationsbereichs (Befehl 4 liest ihn,
    /// in der Konfigurationsdatei steht er ab Byte 0). Zahlen sind little-endian. Layout:
    ///   0 u8  System_Firmwareversion (Hauptversion)
    ///   1 u8  Config_Real_Block_Cnt, 2 u8 Config_Intern_Block_Cnt, 3 u8 Config_Designer_Block_Cnt
    ///   4 u32 System_Param: Bit 0 Run, Bit 1-2 Spsautorun (0 LastState, 1 Start, 2 Stop),
    ///         Bit 3-4 Accessmode (0 View, 1 Operator, 2 Edit, 3 OEM), Bit 5 Editmode, Bit 6 Debuglogmode
    ///   8 u32 System_Gsm_Settings: Bit 0 Enable
    ///  12 u32 System_Sdcardconfig: Bit 0 Use, Bit 1 Mode (0 SPI, 1 SDMMC), Bit 2 Issd, Bit 3 Ismount,
    ///         Bit 4 Hostcon, Bit 5 Log
    ///  16 u32 Display_Touchconfig: Bit 0 Use, Bit 1 Type (0 Capacitive, 1 Resistive), Bit 8-15 I2c_Addr
    ///  20 u32 System_Rtcconfig: Bit 0 Use, Bit 1 Type (0 Internal, 1 External), Bit 2 Usentp, Bit 3 Ntpserver
    ///  24 u32 Setup_I2C_Master: Bit 0-7 SCL_Pin, Bit 8-15 SDA_Pin
    ///  28 u32 Setup_SPI_Master: Bit 0-7 MOSI_PIN, Bit 8-15 MISO_PIN, Bit 16-23 SCLK_PIN
    ///  32 u32 Setup_Onewire: Bit 0-7 Pin
    ///  36 u32 Setup_RGB_LED: Bit 0-7 Pin, Bit 16-31 Count
    ///  40 u32 System_Serialnrhash (Gerät, für das die Konfiguration erstellt ist)
    ///  64 5 x 20 Byte System_Blatt0titel .. System_Blatt4titel (UTF-8, mit 0 aufgefüllt)
    /// Zustandsbereich 256..319, den Befehl 13 (umsr_SystemGetState) allein liefert:
    /// 256 7 Byte System_Datetime (Jahr - 2000, Monat, Tag, Wochentag, Stunde, Minute, Sekunde)
    /// 264 u32 System_State: Bit 0 Startiniterror, Bit 1 Reiniterror, Bit 2 Isnetinit, Bit 3 Iswifi,
    ///         Bit 4 Isap, Bit 5 Iseth, Bit 8-10 Lastfunction (0 NULL, 1 Init, 2 HardwareInit,
    ///         3 FreeFunction, 4 TaskFunction), Bit 16-23 Lastinitblock
    /// 268 u32 System_Error: Bit 0 Configfileerror
    /// 272 u32 Debug_Tasktime (µs)
    /// 276 u32 ConnectedSerialnrhash (angeschlossene Hardware, 0 = keine)
    /// 280 u32 System_Blockconfighash_RAM, 284 u32 System_Blockconfighash_Flash
    /// 288 u32 System_Designerblockconfighash_RAM, 292 u32 System_Designerblockconfighash_Flash
    /// 296 u8  gStateNr, 297 u8 gStatePrevNr, 298 u8 LastRequester, 299 u8 System_Resetreason
    ///         (0 UNKNOWN, 1 POWERON, 2 EXT, 3 SW, 4 PANIC, 5 INT_WDT, 6 TASK_WDT, 7 WDT, 8 DEEPSLEEP,
    ///         9 BROWNOUT, 10 SDIO)
    /// 300 u32 gStateNrInTime (ms)
    /// 304 u32 System_Status: Bit 0 Konfiguration im Flash gesichert, Bit 1 Reset erkannt,
    ///         Bit 2 Notbetrieb, Bit 3 falsche Hardware, Bit 4 abweichende Blockkonfiguration,
    ///         Bit 5 abweichende Designerkonfiguration, Bit 6 falsche Konfiguration
    /// Alle anderen Bytes sind frei und bleiben unverändert.
    /// </summary>
    public class umsrConfig
    {
        public const int ConfigSize = 2048;
        public const int StateOffset = 256;
        public const int StateSize = 64;

        private byte[] data = new byte[ConfigSize];

        public umsrConfig()
        {
            System_Param = new System_ParamClass(this);
            System_Gsm_Settings = new System_Gsm_SettingsClass(this);
            System_Sdcardconfig = new System_SdcardconfigClass(this);
            Display_Touchconfig = new Display_TouchconfigClass(this);
            System_Rtcconfig = new System_RtcconfigClass(this);
            Setup_I2C_Master = new Setup_I2C_MasterClass(this);
            Setup_SPI_Master = new Setup_SPI_MasterClass(this);
            Setup_Onewire = new Setup_OnewireClass(this);
            Setup_RGB_LED = new Setup_RGB_LEDClass(this);
            System_State = new System_StateClass(this);
            System_Error = new System_ErrorClass(this);
        }

        /// <summary>
        /// Aus einem Konfigurationsdatei-Abbild, das mit dem Konfigurationsbereich beginnt.
        /// </summary>
        public umsrConfig(byte[] fileImage) : this()
        {
            InitConfig(fileImage);
        }

        /// <summary>
        /// Übernimmt die ersten 2048 Bytes; bei kürzeren Daten bleibt der Rest 0.
        /// </summary>
        public void InitConfig(byte[] ba)
        {
            byte[] neu = new byte[ConfigSize];
            Buffer.BlockCopy(ba, 0, neu, 0, Math.Min(ba.Length, ConfigSize));
            data = neu;
        }

        public byte[] GetAllConfigBytes()
        {
            return (byte[])data.Clone();
        }

        internal uint GetUInt32(int pos)
        {
            return BitConverter.ToUInt32(data, pos);
        }

        internal void SetUInt32(int pos, uint value)
        {
            Buffer.BlockCopy(BitConverter.GetBytes(value), 0, data, pos, 4);
        }

        public byte System_Firmwareversion { get { return data[0]; } }
        public byte Config_Real_Block_Cnt { get { return data[1]; } set { data[1] = value; } }
        public byte Config_Intern_Block_Cnt { get { return data[2]; } set { data[2] = value; } }
        public byte Config_Designer_Block_Cnt { get { return data[3]; } set { data[3] = value; } }

        public System_ParamClass System_Param { get; }
        public System_Gsm_SettingsClass System_Gsm_Settings { get; }
        public System_SdcardconfigClass System_Sdcardconfig { get; }
        public Display_TouchconfigClass Display_Touchconfig { get; }
        public System_RtcconfigClass System_Rtcconfig { get; }
        public Setup_I2C_MasterClass Setup_I2C_Master { get; }
        public Setup_SPI_MasterClass Setup_SPI_Master { get; }
        public Setup_OnewireClass Setup_Onewire { get; }
        public Setup_RGB_LEDClass Setup_RGB_LED { get; }
        public uint System_Serialnrhash { get { return GetUInt32(40); } }

        public string System_Blatt0titel { get { return data.GetNullTerminatedString(64, 20); } }
        public string System_Blatt1titel { get { return data.GetNullTerminatedString(84, 20); } }
        public string System_Blatt2titel { get { return data.GetNullTerminatedString(104, 20); } }
        public string System_Blatt3titel { get { return data.GetNullTerminatedString(124, 20); } }
        public string System_Blatt4titel { get { return data.GetNullTerminatedString(144, 20); } }

        public byte[] System_Datetime { get { return data.SubArray(256, 7); } }
        public System_StateClass System_State { get; }
        public System_ErrorClass System_Error { get; }
        public uint Debug_Tasktime { get { return GetUInt32(272); } }
        public uint ConnectedSerialnrhash { get { return GetUInt32(276); } }
        public uint System_Blockconfighash_RAM { get { return GetUInt32(280); } }
        public uint System_Blockconfighash_Flash { get { return GetUInt32(284); } }
        public uint System_Designerblockconfighash_RAM { get { return GetUInt32(288); } }
        public uint System_Designerblockconfighash_Flash { get { return GetUInt32(292); } }
        public byte gStateNr { get { return data[296]; } }
        public byte gStatePrevNr { get { return data[297]; } }
        public byte LastRequester { get { return data[298]; } }
        public byte System_Resetreason { get { return data[299]; } }
        public uint gStateNrInTime { get { return GetUInt32(300); } }
        public uint System_Status { get { return GetUInt32(304); } }
    }

    public enum SpsautorunTyp { Spsautorun_LastState, Spsautorun_Start, Spsautorun_Stop }
    public enum AccessmodeTyp { Accessmode_View, Accessmode_Operator, Accessmode_Edit, Accessmode_OEM }
    public enum LastfunctionTyp { Lastfunction_NULL, Lastfunction_Init, Lastfunction_HardwareInit, Lastfunction_FreeFunction, Lastfunction_TaskFunction }
    public enum SdcardModeTyp { Mode_SPI, Mode_SDMMC }
    public enum TouchTyp { Type_Capacitive, Type_Resistive }
    public enum RtcTyp { Type_Internal, Type_External }

    /// <summary>
    /// Ein 32-Bit-Wort der Konfiguration, dessen Bits die abgeleiteten Klassen als Eigenschaften
    /// zeigen.
    /// </summary>
    public class umsrConfigWord : umsrBitField
    {
        private readonly int pos;
        public umsrConfigWord(umsrConfig conf, int pos)
        {
            config = conf;
            this.pos = pos;
        }
        protected uint Raw { get { return config.GetUInt32(pos); } set { config.SetUInt32(pos, value); } }
        protected bool Bit(int nr) { return (Raw & (1u << nr)) != 0; }
        protected uint Bits(int first, int count) { return (Raw >> first) & ((1u << count) - 1); }
    }

    public class System_ParamClass : umsrConfigWord
    {
        public System_ParamClass(umsrConfig conf) : base(conf, 4) { }
        public uint System_Param { get { return Raw; } }
        public bool Run { get { return Bit(0); } }
        public SpsautorunTyp Spsautorun { get { return (SpsautorunTyp)Bits(1, 2); } }
        public AccessmodeTyp Accessmode { get { return (AccessmodeTyp)Bits(3, 2); } }
        public bool Editmode { get { return Bit(5); } }
        public bool Debuglogmode { get { return Bit(6); } }
    }

    public class System_Gsm_SettingsClass : umsrConfigWord
    {
        public System_Gsm_SettingsClass(umsrConfig conf) : base(conf, 8) { }
        public bool Enable
        {
            get { return Bit(0); }
            set
            {
                Raw = value ? (Raw | 1u) : (Raw & ~1u);
                OnPropertyChanged("Enable");
            }
        }
    }

    public class System_SdcardconfigClass : umsrConfigWord
    {
        public System_SdcardconfigClass(umsrConfig conf) : base(conf, 12) { }
        public uint System_Sdcardconfig { get { return Raw; } }
        public bool Use { get { return Bit(0); } }
        public SdcardModeTyp Mode { get { return (SdcardModeTyp)Bits(1, 1); } }
        public bool Issd { get { return Bit(2); } }
        public bool Ismount { get { return Bit(3); } }
        public bool Hostcon { get { return Bit(4); } }
        public bool Log { get { return Bit(5); } }
    }

    public class Display_TouchconfigClass : umsrConfigWord
    {
        public Display_TouchconfigClass(umsrConfig conf) : base(conf, 16) { }
        public uint Display_Touchconfig { get { return Raw; } }
        public bool Use { get { return Bit(0); } }
        public TouchTyp Type { get { return (TouchTyp)Bits(1, 1); } }
        public byte I2c_Addr { get { return (byte)Bits(8, 8); } }
    }

    public class System_RtcconfigClass : umsrConfigWord
    {
        public System_RtcconfigClass(umsrConfig conf) : base(conf, 20) { }
        public uint System_Rtcconfig { get { return Raw; } }
        public bool Use { get { return Bit(0); } }
        public RtcTyp Type { get { return (RtcTyp)Bits(1, 1); } }
        public bool Usentp { get { return Bit(2); } }
        public bool Ntpserver { get { return Bit(3); } }
    }

    public class Setup_I2C_MasterClass : umsrConfigWord
    {
        public Setup_I2C_MasterClass(umsrConfig conf) : base(conf, 24) { }
        public uint SCL_Pin { get { return Bits(0, 8); } }
        public uint SDA_Pin { get { return Bits(8, 8); } }
    }

    public class Setup_SPI_MasterClass : umsrConfigWord
    {
        public Setup_SPI_MasterClass(umsrConfig conf) : base(conf, 28) { }
        public uint MOSI_PIN { get { return Bits(0, 8); } }
        public uint MISO_PIN { get { return Bits(8, 8); } }
        public uint SCLK_PIN { get { return Bits(16, 8); } }
    }

    public class Setup_OnewireClass : umsrConfigWord
    {
        public Setup_OnewireClass(umsrConfig conf) : base(conf, 32) { }
        public uint Pin { get { return Bits(0, 8); } }
    }

    public class Setup_RGB_LEDClass : umsrConfigWord
    {
        public Setup_RGB_LEDClass(umsrConfig conf) : base(conf, 36) { }
        public uint Pin { get { return Bits(0, 8); } }
        public uint Count { get { return Bits(16, 16); } }
    }

    public class System_StateClass : umsrConfigWord
    {
        public System_StateClass(umsrConfig conf) : base(conf, 264) { }
        public uint System_State { get { return Raw; } }
        public bool Startiniterror { get { return Bit(0); } }
        public bool Reiniterror { get { return Bit(1); } }
        public bool Isnetinit { get { return Bit(2); } }
        public bool Iswifi { get { return Bit(3); } }
        public bool Isap { get { return Bit(4); } }
        public bool Iseth { get { return Bit(5); } }
        public LastfunctionTyp Lastfunction { get { return (LastfunctionTyp)Bits(8, 3); } }
        public byte Lastinitblock { get { return (byte)Bits(16, 8); } }
    }

    public class System_ErrorClass : umsrConfigWord
    {
        public System_ErrorClass(umsrConfig conf) : base(conf, 268) { }
        public uint System_Error { get { return Raw; } }
        public bool Configfileerror { get { return Bit(0); } }
    }
}
