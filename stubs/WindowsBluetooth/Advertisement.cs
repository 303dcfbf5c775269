// Windows Bluetooth stand-in (stubs/WindowsBluetooth): the advertisement watcher and its event data,
// as WindowsBTConnection.ScanAsync calls them. Once started, the watcher reports each device of the
// setting CL_BLUETOOTH_DEVICES (StandInDevice.cs) with the UMSR service UUID, its name and its
// serial as manufacturer data of company 0xFFFF, the way the device advertises itself.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices.WindowsRuntime;
using System.Threading.Tasks;
using valleLia.Interface;
using Windows.Foundation;
using Windows.Storage.Streams;

namespace Windows.Devices.Bluetooth.Advertisement
{
    public enum BluetoothLEScanningMode
    {
        Passive,
        Active
    }

    public sealed class BluetoothLEManufacturerData
    {
        public ushort CompanyId { get; set; }
        public IBuffer Data { get; set; }
    }

    public sealed class BluetoothLEAdvertisement
    {
        public string LocalName { get; set; }
        public IList<Guid> ServiceUuids { get; } = new List<Guid>();
        public IList<BluetoothLEManufacturerData> ManufacturerData { get; } = new List<BluetoothLEManufacturerData>();
    }

    public sealed class BluetoothLEAdvertisementReceivedEventArgs
    {
        public ulong BluetoothAddress { get; init; }
        public BluetoothLEAdvertisement Advertisement { get; init; }
    }

    public sealed class BluetoothLEAdvertisementWatcher
    {
        private volatile bool started;

        public BluetoothLEScanningMode ScanningMode { get; set; }
        public event TypedEventHandler<BluetoothLEAdvertisementWatcher, BluetoothLEAdvertisementReceivedEventArgs> Received;

        public void Start()
        {
            started = true;
            foreach (var device in StandInDevice.Configured())
            {
                var advertisement = new BluetoothLEAdvertisement { LocalName = device.Name };
                advertisement.ServiceUuids.Add(BTInterface.ServiceUuid);
                if (device.Serial != null)
                    advertisement.ManufacturerData.Add(new BluetoothLEManufacturerData { CompanyId = 0xFFFF, Data = device.Serial.AsBuffer(0, device.Serial.Length) });
                var args = new BluetoothLEAdvertisementReceivedEventArgs { BluetoothAddress = device.Address, Advertisement = advertisement };
                // Advertisements arrive on another thread, as Windows raises them.
                Task.Run(() => { if (started) Received?.Invoke(this, args); });
            }
        }

        public void Stop()
        {
            started = false;
        }
    }
}
