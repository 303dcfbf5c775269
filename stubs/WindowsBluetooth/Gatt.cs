// Windows Bluetooth stand-in (stubs/WindowsBluetooth): the GATT service, its characteristics and the
// GATT session, as WindowsBTConnection calls them. Rx takes the written chunks for the device
// (BluetoothLEDevice.cs); Tx raises ValueChanged with the reply once notifications are switched on.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices.WindowsRuntime;
using Windows.Foundation;
using Windows.Storage.Streams;

namespace Windows.Devices.Bluetooth.GenericAttributeProfile
{
    public enum GattCommunicationStatus
    {
        /// <summary>
        /// Windows also reports Unreachable, ProtocolError and AccessDenied, but this stub has only
        /// Success, so every call returns Success.
        /// </summary>
        Success
    }

    public enum GattWriteOption
    {
        WriteWithResponse
    }

    public enum GattClientCharacteristicConfigurationDescriptorValue
    {
        None,
        Notify
    }

    public sealed class GattDeviceServicesResult
    {
        public GattCommunicationStatus Status { get; init; }
        public IReadOnlyList<GattDeviceService> Services { get; init; }
    }

    public sealed class GattCharacteristicsResult
    {
        public GattCommunicationStatus Status { get; init; }
        public IReadOnlyList<GattCharacteristic> Characteristics { get; init; }
    }

    public sealed class GattValueChangedEventArgs
    {
        public IBuffer CharacteristicValue { get; init; }
    }

    public sealed class GattDeviceService : IDisposable
    {
        private readonly GattCharacteristic[] characteristics;

        internal GattDeviceService(Guid uuid, params GattCharacteristic[] characteristics)
        {
            Uuid = uuid;
            this.characteristics = characteristics;
        }

        public Guid Uuid { get; }

        /// <summary>
        /// The cache mode is ignored. The result is the list given to the constructor, with no
        /// device query.
        /// </summary>
        public IAsyncOperation<GattCharacteristicsResult> GetCharacteristicsAsync(BluetoothCacheMode cacheMode) =>
            AsyncOperation<GattCharacteristicsResult>.Done(new GattCharacteristicsResult { Status = GattCommunicationStatus.Success, Characteristics = characteristics });

        public void Dispose()
        {
        }
    }

    public sealed class GattCharacteristic
    {
        private readonly BluetoothLEDevice device;
        private volatile bool notifying;

        internal GattCharacteristic(Guid uuid, BluetoothLEDevice device)
        {
            Uuid = uuid;
            this.device = device;
        }

        public Guid Uuid { get; }
        public event TypedEventHandler<GattCharacteristic, GattValueChangedEventArgs> ValueChanged;

        public IAsyncOperation<GattCommunicationStatus> WriteValueAsync(IBuffer value, GattWriteOption writeOption)
        {
            device.Write(value.ToArray());
            return AsyncOperation<GattCommunicationStatus>.Done(GattCommunicationStatus.Success);
        }

        public IAsyncOperation<GattCommunicationStatus> WriteClientCharacteristicConfigurationDescriptorAsync(GattClientCharacteristicConfigurationDescriptorValue clientCharacteristicConfigurationDescriptorValue)
        {
            // Only a flag is set here, with nothing sent to a device. Notify below raises
            // ValueChanged only while this flag is on.
            notifying = clientCharacteristicConfigurationDescriptorValue == GattClientCharacteristicConfigurationDescriptorValue.Notify;
            return AsyncOperation<GattCommunicationStatus>.Done(GattCommunicationStatus.Success);
        }

        internal void Notify(byte[] value)
        {
            if (notifying)
                ValueChanged?.Invoke(this, new GattValueChangedEventArgs { CharacteristicValue = value.AsBuffer(0, value.Length) });
        }
    }

    public sealed class GattSession : IDisposable
    {
        private GattSession()
        {
        }

        public bool MaintainConnection { get; set; }
        public ushort MaxPduSize => BluetoothLEDevice.PduSize;

        /// <summary>
        /// The device id is ignored, and each call gives a new session.
        /// </summary>
        public static IAsyncOperation<GattSession> FromDeviceIdAsync(BluetoothDeviceId deviceId) =>
            AsyncOperation<GattSession>.Done(new GattSession());

        public void Dispose()
        {
        }
    }
}
