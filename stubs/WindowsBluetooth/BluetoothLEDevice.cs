// Windows Bluetooth stand-in (stubs/WindowsBluetooth): BluetoothLEDevice with its pairing and
// connection status, as WindowsBTConnection.ConnectAsync calls them. A device is one of the setting
// CL_BLUETOOTH_DEVICES (StandInDevice.cs); it carries each frame written to its Rx characteristic to
// the device stand-in over TCP and sends the reply back as Tx notifications.
using System;
using System.Collections.Generic;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Threading;
using System.Threading.Tasks;
using valleLia.Interface;
using Windows.Devices.Bluetooth.GenericAttributeProfile;
using Windows.Devices.Enumeration;
using Windows.Foundation;

namespace Windows.Devices.Bluetooth
{
    public enum BluetoothCacheMode
    {
        Uncached = 1
    }

    public enum BluetoothConnectionStatus
    {
        Disconnected,
        Connected
    }

    public sealed class BluetoothDeviceId
    {
    }

    public sealed class BluetoothLEDevice : IDisposable
    {
        /// <summary>
        /// The PDU size the device negotiates: notifications carry 182 bytes each.
        /// </summary>
        internal const ushort PduSize = 185;
        private readonly StandInDevice standIn;
        private readonly List<byte> written = new List<byte>();
        private readonly GattCharacteristic rx, tx;

        private BluetoothLEDevice(StandInDevice standIn)
        {
            this.standIn = standIn;
            BluetoothDeviceId = new BluetoothDeviceId();
            DeviceInformation = new DeviceInformation { Pairing = new DeviceInformationPairing(standIn.Address) };
            rx = new GattCharacteristic(BTInterface.RxUuid, this);
            tx = new GattCharacteristic(BTInterface.TxUuid, this);
        }

        public ulong BluetoothAddress => standIn.Address;
        public BluetoothDeviceId BluetoothDeviceId { get; }
        public DeviceInformation DeviceInformation { get; }
        public BluetoothConnectionStatus ConnectionStatus { get; private set; }
        public event TypedEventHandler<BluetoothLEDevice, object> ConnectionStatusChanged;

        /// <summary>
        /// Null for an address that the setting does not list.
        /// </summary>
        public static IAsyncOperation<BluetoothLEDevice> FromBluetoothAddressAsync(ulong bluetoothAddress)
        {
            var standIn = StandInDevice.Find(bluetoothAddress);
            return AsyncOperation<BluetoothLEDevice>.Done(standIn == null ? null : new BluetoothLEDevice(standIn));
        }

        public IAsyncOperation<GattDeviceServicesResult> GetGattServicesAsync(BluetoothCacheMode cacheMode)
        {
            ConnectionStatus = BluetoothConnectionStatus.Connected;
            var service = new GattDeviceService(BTInterface.ServiceUuid, rx, tx);
            return AsyncOperation<GattDeviceServicesResult>.Done(new GattDeviceServicesResult { Status = GattCommunicationStatus.Success, Services = new[] { service } });
        }

        /// <summary>
        /// Collects the chunks written to Rx; a whole frame, [u32 LE length + 4][frame], goes to the
        /// device stand-in, whose TCP request framing is the same.
        /// </summary>
        internal void Write(byte[] chunk)
        {
            byte[] frame;
            lock (written)
            {
                written.AddRange(chunk);
                if (written.Count < 4 || written.Count < BitConverter.ToInt32(CollectionsMarshal.AsSpan(written)))
                    return;
                frame = written.ToArray();
                written.Clear();
            }
            _ = Task.Run(() => Exchange(frame));
        }

        /// <summary>
        /// The TCP reply, [u16 LE n][n bytes], is the BLE reply framing too; it goes back in
        /// notifications of PduSize less the 3-byte ATT header. A failed exchange drops the connection.
        /// </summary>
        private async Task Exchange(byte[] frame)
        {
            byte[] reply;
            try
            {
                using var timeout = new CancellationTokenSource(10000);
                using var client = new TcpClient();
                await client.ConnectAsync(standIn.Host, standIn.Port, timeout.Token);
                var stream = client.GetStream();
                await stream.WriteAsync(frame, timeout.Token);
                var length = new byte[2];
                await stream.ReadExactlyAsync(length, timeout.Token);
                reply = new byte[2 + BitConverter.ToUInt16(length)];
                length.CopyTo(reply, 0);
                await stream.ReadExactlyAsync(reply.AsMemory(2), timeout.Token);
            }
            catch (Exception)
            {
                ConnectionStatus = BluetoothConnectionStatus.Disconnected;
                ConnectionStatusChanged?.Invoke(this, null);
                return;
            }
            for (int offset = 0; offset < reply.Length; offset += PduSize - 3)
                tx.Notify(reply[offset..Math.Min(reply.Length, offset + PduSize - 3)]);
        }

        public void Dispose()
        {
            ConnectionStatus = BluetoothConnectionStatus.Disconnected;
        }
    }
}

namespace Windows.Devices.Enumeration
{
    public enum DevicePairingResultStatus
    {
        Paired,
        AlreadyPaired
    }

    public sealed class DevicePairingResult
    {
        public DevicePairingResultStatus Status { get; init; }
    }

    public sealed class DeviceInformation
    {
        public DeviceInformationPairing Pairing { get; init; }
    }

    public sealed class DeviceInformationPairing
    {
        /// <summary>
        /// The pairings that Windows keeps, by Bluetooth address.
        /// </summary>
        private static readonly HashSet<ulong> paired = new HashSet<ulong>();
        private readonly ulong address;

        internal DeviceInformationPairing(ulong address)
        {
            this.address = address;
        }

        public bool IsPaired
        {
            get { lock (paired) return paired.Contains(address); }
        }

        public IAsyncOperation<DevicePairingResult> PairAsync()
        {
            lock (paired)
                return AsyncOperation<DevicePairingResult>.Done(new DevicePairingResult
                {
                    Status = paired.Add(address) ? DevicePairingResultStatus.Paired : DevicePairingResultStatus.AlreadyPaired
                });
        }
    }
}
