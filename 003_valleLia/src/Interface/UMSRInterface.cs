using System;

namespace valleLia.Interface
{
    /// <summary>
    /// Art der Verbindung.
    /// </summary>
    public enum EInterFaceType
    {
        TCP = 0,
        UDP = 1,
        BT = 2
    }

    /// <summary>
    /// Basis aller Verbindungen zum Gerät (TCP, UDP, Bluetooth). Commands baut die Befehle und
    /// schickt sie über ExecCommand.
    /// </summary>
    public abstract class UMSRInterface
    {
        /// <summary>
        /// Erzeugt die Bluetooth-Verbindung zu einer Adresse; die App setzt die Plattform-Variante.
        /// </summary>
        public static Func<string, BTInterface> BluetoothFactory;

        public static UMSRInterface InitFromNet(string ipaddr)
        {
            return new NetInterface { IPAdresse = ipaddr };
        }

        public static UMSRInterface InitFromNetUDP(string ipaddr)
        {
            return new NetUDPInterface { IPAdresse = ipaddr };
        }

        /// <summary>
        /// Die App speichert Bluetooth-Geräte als "BT:" + Adresse; der Präfix wird abgeschnitten.
        /// </summary>
        public static UMSRInterface InitFromBT(string address)
        {
            return BluetoothFactory(address.Substring(3));
        }

        /// <summary>
        /// Zugriffscode, den Commands in die Bytes 1-2 jedes Befehls kopiert (11111 = 'g','+').
        /// </summary>
        public ushort AccessCode { get; set; } = 11111;

        /// <summary>
        /// Hält einen Befehl pro Verbindung im Flug.
        /// </summary>
        protected readonly object lockob = new object();

        public bool IsConnected { get; set; }

        public byte InterfaceType { get; set; }

        /// <summary>
        /// Größte Datenmenge, die ein Schreibbefehl mitnimmt; UDP und Bluetooth setzen weniger.
        /// </summary>
        public int maximal_senddata_size = 4096;

        public string Titel { get; set; }

        public bool DoBackup { get; set; }

        public abstract string ConText { get; }

        /// <summary>
        /// Schickt einen Befehl und gibt die Antwort ohne Längenpräfix zurück.
        /// </summary>
        public abstract byte[] ExecCommand(byte[] cmd, uint len = 0);

        public virtual void Close()
        {
            IsConnected = false;
        }

        /// <summary>
        /// Wartezeit auf die Antwort eines Befehls in ms.
        /// </summary>
        protected static int GetResponseTimeout(byte[] cmd, int defaultMs)
        {
            return defaultMs;
        }
    }
}
