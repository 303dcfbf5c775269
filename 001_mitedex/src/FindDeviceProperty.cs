using System;
using System.ComponentModel;
using System.Text;

namespace mitedex
{
    public class FindDeviceProperty : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        private string name = "?";
        private string ipAddress = "0.0.0.0";
        private bool isSaved;

        public FindDeviceProperty() { }

        /// <summary>Erstellt einen Eintrag im Gerätesuche-Dialog.</summary>
        public FindDeviceProperty(string ip, byte[] data)
        {
            IPAddresse = ip;
            // The reply is decoded as UTF-8 with trailing NUL padding removed, then split on '\n'
            // into one field per line; a '\r' left by "\r\n" endings is removed by the Trim calls
            // below.
            var lines = Encoding.UTF8.GetString(data)
                .TrimEnd('\0')
                .Split('\n');
            // A reply with fewer than six lines leaves every field at its default and IsDevice
            // false, so the entry is kept but never counts as a device.
            if (lines.Length < 6) return;
            Kennung = lines[0].Trim();
            Name = lines[1].Trim();
            HWVersion = lines[2].Trim();
            FWVersion = lines[3].Trim();
            SystemID = lines[4].Trim();
            SerialNr = lines[5].Trim();

            // "Gerät gefunden" nur, wenn HW-Version, FW-Version und System-ID
            // numerisch sind.
            IsDevice = int.TryParse(HWVersion, out _)
                && int.TryParse(FWVersion, out _)
                && int.TryParse(SystemID,  out _);
        }

        public string Kennung              { get; set; } = "0";
        public string HWVersion            { get; set; } = "0";
        public string FWVersion            { get; set; } = "0";
        public string SystemID             { get; set; } = "0";
        public string SerialNr             { get; set; } = "0";
        public bool IsDevice               { get; set; }

        /// <summary>
        /// "192.168.0.193" für WLAN/LAN – oder "BT:AA:BB:CC:DD:EE:FF" für ein
        /// per Bluetooth gefundenes Gerät.
        /// </summary>
        public string IPAddresse
        {
            get => ipAddress;
            set
            {
                // Equal values raise no events, so bound views are not refreshed needlessly.
                if (ipAddress == value) return;
                ipAddress = value;
                Notify(nameof(IPAddresse));
                // FullName, ConnectionLabel and IsBluetooth are computed from the address and
                // raise no events of their own, so the setter must announce them here.
                Notify(nameof(FullName));
                Notify(nameof(ConnectionLabel));
                Notify(nameof(IsBluetooth));
            }
        }

        public string Name
        {
            get => name;
            set
            {
                if (name == value) return;
                name = value;
                Notify(nameof(Name));
                // DisplayName and FullName depend on Name; any new property derived from Name must
                // be added to this list too.
                Notify(nameof(DisplayName));
                Notify(nameof(FullName));
            }
        }

        /// <summary>Anzeigename; Standard "CL-Gerät", wenn noch nicht benannt.</summary>
        public string DisplayName =>
            string.IsNullOrWhiteSpace(Name) || Name == "?" ? "CL-Gerät" : Name;

        /// <summary>True, wenn die Adresse ein per Bluetooth gefundenes Gerät bezeichnet.</summary>
        public bool IsBluetooth =>
            IPAddresse.StartsWith("BT:",
                StringComparison.OrdinalIgnoreCase);

        public string ConnectionLabel =>
            IsBluetooth ? "Bluetooth (BLE)" : $"Netzwerk · {IPAddresse}";

        /// <summary>Vollständige Anzeigezeile: Name · Verbindung.</summary>
        public string FullName => $"{DisplayName} · {ConnectionLabel}";

        /// <summary>Letzte Seite, auf der das Gerät war.</summary>
        public int lastPageNr { get; set; } = 0;

        /// <summary>True, wenn die Kennung bereits in der Geräteliste gespeichert ist.</summary>
        public bool IsSaved
        {
            get => isSaved;
            set
            {
                if (isSaved == value) return;
                isSaved = value;
                Notify(nameof(IsSaved));
                // CanSave and SaveLabel are both derived from IsSaved and change whenever it
                // changes.
                Notify(nameof(CanSave));
                Notify(nameof(SaveLabel));
            }
        }

        /// <summary>Speichern ist möglich, solange das Gerät noch nicht gespeichert ist.</summary>
        public bool CanSave => !IsSaved;

        public string SaveLabel => IsSaved ? "Gespeichert" : "Hinzufügen";

        /// <summary>Schnellsuche im Dialog (Name oder Adresse).</summary>
        public bool Matches(string filter) =>
            DisplayName.Contains(filter, StringComparison.OrdinalIgnoreCase) ||
            IPAddresse.Contains(filter, StringComparison.OrdinalIgnoreCase);

        /// <summary>
        /// With no subscribers, PropertyChanged is null and nothing is raised.
        /// </summary>
        private void Notify(string property) =>
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(property));
    }
}
