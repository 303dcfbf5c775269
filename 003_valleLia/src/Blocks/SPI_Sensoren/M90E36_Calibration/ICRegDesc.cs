using System;
using System.ComponentModel;
namespace valleLia.Blocks.SPI_Sensoren.M90E36_Calibration
{
    /// <summary>
    /// Describes one chip register, holding its last read value plus display settings for scale,
    /// sign, unit and format.
    /// </summary>
    public class ICRegDesc : INotifyPropertyChanged
    {
        private DateTime _lastupdate;
        private String _bez, _name;
        private UInt16 _addr;
        private UInt16 _val;
        private double _scale = 1.0;
        private Boolean _isComplement;
        private String _unit;
        private Boolean _onlyRead;
        private Boolean _ClearRead;
        private Boolean _isBitFild;
        private String _group;
        private String _desc;
        private String _comment;
        private String _extcomment;

        // INotifyPropertyChanged Implementierung hinzufügen
        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(PropertyChangedEventArgs e)
        {
            PropertyChanged?.Invoke(this, e);
        }

        /// <summary>
        /// Reads one register over the bus; it throws when no device has been set. A reply shorter
        /// than 4 bytes leaves the value and time untouched.
        /// </summary>
        public void ReadRegisterValue(uint cs_pin)
        {
            if (ATM90e36_RegisterList.umsr_device == null || ATM90e36_RegisterList.umsr_device.commands == null)
            {
                throw new Exception("ReadRegisterValue ConfigError");
            }
            byte[] x = ATM90e36_RegisterList.umsr_device.commands.umsr_SystemSpi_Read_Registers((byte)cs_pin, Adresse, 1, 10);
            if (x != null && x.Length >= 4)
            {
                uint raw = BitConverter.ToUInt32(x, 0);
                // Only the low 16 bits are kept, for example raw 0x0001ABCD becomes 0xABCD.
                _val = (UInt16)raw;

                LastUpdateTime = DateTime.Now;
                // Sets the field rather than Wert, so these notifications are raised by hand.
                OnPropertyChanged(new PropertyChangedEventArgs("Wert"));
                OnPropertyChanged(new PropertyChangedEventArgs("WertText"));
                OnPropertyChanged(new PropertyChangedEventArgs("WertTextEinheit"));
            }
        }

        /// <summary>
        /// Writes Wert to the register over the bus, as one 4-byte word; it throws when no device
        /// has been set.
        /// </summary>
        public void WriteRegisterValue(int kanalnr)
        {
            if (ATM90e36_RegisterList.umsr_device == null || ATM90e36_RegisterList.umsr_device.commands == null)
            {
                throw new Exception("WriteRegisterValue ConfigError");
            }
            ATM90e36_RegisterList.umsr_device.commands.umsr_SystemSpi_Write_Registers((byte)kanalnr, Adresse, 1, 10, BitConverter.GetBytes((uint)_val));
        }

        public DateTime LastUpdateTime
        {
            get { return this._lastupdate; }
            set
            {
                this._lastupdate = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(LastUpdateTime)));
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(LastUpdateTimeText)));
            }
        }

        /// <summary>
        /// Liefert LastUpdateTime als string
        /// </summary>
        public String LastUpdateTimeText
        {
            get { return this._lastupdate.ToLongTimeString(); }
        }

        /// <summary>
        /// Getter und Setter für die Eigenschaft Bezeichung
        /// </summary>
        public String Bezeichnung
        {
            get { return this._bez; }
            set
            {
                this._bez = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Bezeichnung)));
            }
        }

        /// <summary>
        /// Getter und Setter für die Eigenschaft Name
        /// </summary>
        public String Name
        {
            get { return this._name; }
            set
            {
                this._name = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Name)));
            }
        }

        /// <summary>
        /// Getter und Setter für die Eigenschaft Adresse
        /// </summary>
        public UInt16 Adresse
        {
            get { return this._addr; }
            set
            {
                this._addr = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Adresse)));
            }
        }

        /// <summary>
        /// Getter für die Eigenschaft Adresse als String (in hex und dez)
        /// </summary>
        public String AdresseText
        {
            // The same argument is shown twice, as hex and as decimal, for example 0x41 (65).
            get { return string.Format("0x{0:X2} \t ({0})", this._addr); }
        }

        /// <summary>
        /// Getter und Setter für die Eigenschaft Wert
        /// </summary>
        public UInt16 Wert
        {
            get { return this._val; }
            set
            {
                this._val = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Wert)));
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(WertText)));
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(WertTextEinheit)));
            }
        }

        /// <summary>
        /// Getter für die Eigenschaft Wert als String
        /// </summary>
        public String WertText
        {
            get
            {
                if (IsBitFild)
                {
                    // Binary without leading zeros, for example 5 becomes "b 101".
                    return $"b {Convert.ToString(this._val, 2)}";
                }
                return $"0x{this._val:X4}"; // HEX anzeigen
            }
        }

        /// <summary>
        /// Liefert den anzuzeigenden Wert als String mit Einheit (inkl. Skalierung)
        /// </summary>
        public String WertTextEinheit
        {
            get
            {
                // With no unit set, no scaled value is shown.
                if (Einheit == null || Einheit.Length == 0)
                {
                    return ""; // nichts anzeigen
                }

                int tmp = Wert;

                // Treats the value as 16-bit two's complement, for example 0xFFFE becomes -2, and
                // with Scale 0.5 the text becomes "-1 V".
                if (IsComplement)
                {
                    tmp = (short)Wert;
                }

                return $"{(tmp * Scale)} {Einheit}";
            }
        }

        /// <summary>
        /// Getter und Setter für die Eigenschaft IsComplement
        /// </summary>
        public Boolean IsComplement
        {
            get { return this._isComplement; }
            set
            {
                this._isComplement = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(IsComplement)));
            }
        }

        /// <summary>
        /// Getter und Setter für die Eigenschaft Einheit
        /// </summary>
        public String Einheit
        {
            get { return this._unit; }
            set
            {
                this._unit = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Einheit)));
            }
        }

        /// <summary>
        /// Getter und Setter für die Eigenschaft Scale
        /// </summary>
        public Double Scale
        {
            get { return this._scale; }
            set
            {
                this._scale = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Scale)));
            }
        }

        /// <summary>
        /// Getter und Setter für die Eigenschaft ReadOnly
        /// </summary>
        public Boolean ReadOnly
        {
            get { return this._onlyRead; }
            set
            {
                this._onlyRead = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(ReadOnly)));
            }
        }

        /// <summary>
        /// Getter für die Eigenschaft CanWrite
        /// </summary>
        public Boolean CanWrite
        {
            get { return !this._onlyRead; }
        }

        /// <summary>
        /// Getter und Setter für die Eigenschaft ClearRead
        /// </summary>
        public Boolean ClearByRead
        {
            get { return this._ClearRead; }
            set
            {
                this._ClearRead = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(ClearByRead)));
            }
        }

        /// <summary>
        /// Getter und Setter für die Eigenschaft IsBitFild
        /// </summary>
        public Boolean IsBitFild
        {
            get { return this._isBitFild; }
            set
            {
                this._isBitFild = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(IsBitFild)));
            }
        }

        /// <summary>
        /// Getter und Setter für die Eigenschaft Gruppe
        /// </summary>
        public String Gruppe
        {
            get { return this._group; }
            set
            {
                this._group = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Gruppe)));
            }
        }

        /// <summary>
        /// Getter und Setter für die Eigenschaft Beschreibung
        /// </summary>
        public String Beschreibung
        {
            get { return this._desc; }
            set
            {
                this._desc = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Beschreibung)));
            }
        }

        /// <summary>
        /// Getter und Setter für die Eigenschaft Kommentar
        /// </summary>
        public String Kommentar
        {
            get { return this._comment; }
            set
            {
                this._comment = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Kommentar)));
            }
        }

        /// <summary>
        /// Getter und Setter für die Eigenschaft ErweiterterKommentar
        /// </summary>
        public String ErweiterterKommentar
        {
            get { return this._extcomment; }
            set
            {
                this._extcomment = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(ErweiterterKommentar)));
            }
        }
    }
}
