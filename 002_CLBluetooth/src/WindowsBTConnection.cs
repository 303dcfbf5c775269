/*
 * Provides a Windows Bluetooth LE transport for IBTConnection: it scans advertisements for the CL
 * service, then opens the device over GATT, writes outgoing bytes to rx in chunks, and raises
 * Received with each notification from tx. ConnectAsync fills the device, service, session, rx and
 * tx fields that WriteAsync and Close depend on. Close unhooks the handlers and disposes
 * everything; it runs before each connect and after any failed one. Received and Disconnected fire
 * from WinRT callback threads.
 */
using Windows.Devices.Bluetooth;
using Windows.Devices.Bluetooth.Advertisement;
using Windows.Devices.Bluetooth.GenericAttributeProfile;
using Windows.Devices.Enumeration;
using Windows.Foundation;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices.WindowsRuntime;
using System.Threading;
using System.Threading.Tasks;

using valleLia.Interface;

namespace CL_Bluetooth
{
    public sealed class WindowsBTConnection : IBTConnection
    {
        BluetoothLEDevice device;
        GattDeviceService service;
        GattSession session;
        GattCharacteristic rx, tx;

        public event Action<byte[]> Received;
        public event Action Disconnected;
        public static BTInterface Create(string address) => new BTInterface(address, new WindowsBTConnection());

        /// <summary>
        /// Adapter for callers that don't need the serial; it forwards to the three-argument scan
        /// and drops that value.
        /// </summary>
        public static Task ScanAsync(Action<string, string> found, CancellationToken cancellation = default) =>
            ScanAsync((address, name, serial) => found(address, name), cancellation);

        public static async Task ScanAsync(Action<string, string, byte[]> found, CancellationToken cancellation = default)
        {
            // Maps each Bluetooth address to the name and serial last reported, so repeated
            // packets can be compared; also used as the lock object because watcher events arrive
            // on other threads.
            var seen = new Dictionary<ulong, (string Name, byte[] Serial)>();
            var scanning = true;
            var watcher = new BluetoothLEAdvertisementWatcher { ScanningMode = BluetoothLEScanningMode.Active };
            watcher.Received += (_, e) => {
                lock (seen) {
                    // Set to false under the same lock when scanning ends, so no callback reports
                    // after ScanAsync returns.
                    if (!scanning) return;
                    var known = seen.TryGetValue(e.BluetoothAddress, out var info);
                    // Only an unknown address must advertise the CL service UUID; later packets
                    // from a known address are accepted without it, so a name or serial carried in
                    // a separate packet still updates the entry.
                    if (!known && !e.Advertisement.ServiceUuids.Contains(BTInterface.ServiceUuid)) return;
                    var previous = info;
                    if (!string.IsNullOrEmpty(e.Advertisement.LocalName)) info.Name = e.Advertisement.LocalName;
                    // Manufacturer data with company id 0xFFFF and exactly six bytes is taken as
                    // the serial; other entries are ignored.
                    var serialData = e.Advertisement.ManufacturerData.FirstOrDefault(m =>
                        m.CompanyId == 0xFFFF && m.Data.Length == 6)?.Data.ToArray();
                    if (serialData != null) info.Serial = serialData;
                    seen[e.BluetoothAddress] = info;
                    // Suppress repeated advertising packets from the same device.
                    // Re-report only when name or serial changed.
                    if (!known || info.Name != previous.Name || !(info.Serial ?? Array.Empty<byte>()).SequenceEqual(previous.Serial ?? Array.Empty<byte>()))
                        found(e.BluetoothAddress.ToString("X12"), info.Name ?? "CL Bluetooth", info.Serial);
                }
            };
            // The scan lasts five seconds unless cancelled, in which case the delay throws and the
            // watcher is still stopped in finally.
            try { watcher.Start(); await Task.Delay(5000, cancellation); }
            finally { lock (seen) scanning = false; watcher.Stop(); }
        }

        public async Task ConnectAsync(string address, CancellationToken cancellation)
        {
            // Releases any earlier connection so repeated calls don't leak handles or duplicate
            // event handlers.
            Close();
            // Holds the stage that was running, so the error message names where the connect
            // failed.
            string step = "Gerät öffnen";
            try
            {
                Step("Gerät öffnen");
                // The address is parsed as hex, matching the twelve-digit form that ScanAsync
                // reports.
                device = await BluetoothLEDevice.FromBluetoothAddressAsync(Convert.ToUInt64(address, 16)).AsTask(cancellation);
                if (device == null) throw new IOException("Bluetooth-Gerät nicht erreichbar.");
                if (!device.DeviceInformation.Pairing.IsPaired)
                {
                    Step("Windows-Kopplung");
                    var pairing = await device.DeviceInformation.Pairing.PairAsync().AsTask(cancellation);
                    if (pairing.Status != DevicePairingResultStatus.Paired &&
                        pairing.Status != DevicePairingResultStatus.AlreadyPaired)
                        throw new IOException("Bluetooth-Kopplung: " + pairing.Status);
                }
                Step("CL-Service suchen");
                var services = await device.GetGattServicesAsync(BluetoothCacheMode.Uncached).AsTask(cancellation);
                Check(services.Status);
                service = services.Services.FirstOrDefault(s => s.Uuid == BTInterface.ServiceUuid);
                // Only the CL service is kept; the others are disposed at once.
                foreach (var other in services.Services) if (other != service) other.Dispose();
                if (service == null) throw new IOException("CL-Bluetooth-Dienst fehlt.");
                Step("Characteristics suchen");
                var chars = await service.GetCharacteristicsAsync(BluetoothCacheMode.Uncached).AsTask(cancellation);
                Check(chars.Status);
                // First throws if a characteristic is missing; the general catch wraps that into
                // an IOException naming the step.
                rx = chars.Characteristics.First(c => c.Uuid == BTInterface.RxUuid);
                tx = chars.Characteristics.First(c => c.Uuid == BTInterface.TxUuid);
                Step("GATT-Sitzung öffnen");
                session = await GattSession.FromDeviceIdAsync(device.BluetoothDeviceId).AsTask(cancellation);
                session.MaintainConnection = true;
                // Handlers are attached before notifications are enabled, so no early notification
                // is lost.
                tx.ValueChanged += ValueChanged; device.ConnectionStatusChanged += ConnectionChanged;
                Step("Antwort-Notifications aktivieren");
                Check(await tx.WriteClientCharacteristicConfigurationDescriptorAsync(GattClientCharacteristicConfigurationDescriptorValue.Notify).AsTask(cancellation));
                Step("Verbunden");
            }
            catch (OperationCanceledException) { Close(); throw; }
            catch (Exception exception)
            {
                // For this one HResult an extra hint is appended to the message.
                var abortion = exception.HResult == unchecked((int)0x80070016) ? " Windows konnte die GATT-Abfrage nicht ausführen. Geräteprotokoll und Abfrageschritt prüfen." : "";
                string message = $"Bluetooth {address}: {step} fehlgeschlagen (0x{exception.HResult:X8}). {exception.Message}{abortion}";
                Debug.WriteLine(message + Environment.NewLine + exception);
                Close(); throw new IOException(message, exception);
            }
            void Step(string text)
            {
                step = text;
                Debug.WriteLine($"BLE {address}: {step}");
            }
        }
        public async Task WriteAsync(byte[] data, CancellationToken cancellation)
        {
            // Chunk size is the negotiated PDU minus a 3-byte header, clamped to 20–244; with no
            // session it is 23 − 3 = 20, and a PDU of 185 gives 182.
            int limit = Math.Min(244, Math.Max(20, (session?.MaxPduSize ?? 23) - 3));
            // For example, 500 bytes at limit 182 go out as 182, 182 and 136 bytes, each write
            // awaited before the next.
            for (int offset = 0; offset < data.Length; offset += limit)
            {
                cancellation.ThrowIfCancellationRequested();
                int length = Math.Min(limit, data.Length - offset);
                try { Check(await rx.WriteValueAsync(data.AsBuffer(offset, length), GattWriteOption.WriteWithResponse).AsTask(cancellation)); }
                catch (OperationCanceledException) { throw; }
                catch (Exception exception)
                {
                    // The byte offset tells how much was already sent before the failing chunk.
                    string message = $"Bluetooth {device?.BluetoothAddress:X12}: Schreiben bei Byte {offset} fehlgeschlagen (0x{exception.HResult:X8}). {exception.Message}";
                    Debug.WriteLine(message + Environment.NewLine + exception);
                    throw new IOException(message, exception);
                }
            }
        }

        void ValueChanged(GattCharacteristic sender, GattValueChangedEventArgs e)
        { Received?.Invoke(e.CharacteristicValue.ToArray()); }
        void ConnectionChanged(BluetoothLEDevice sender, object args)
        { if (sender.ConnectionStatus == BluetoothConnectionStatus.Disconnected) Disconnected?.Invoke(); }
        static void Check(GattCommunicationStatus status)
        { if (status != GattCommunicationStatus.Success) throw new IOException("Bluetooth: " + status); }

        /// <summary>
        /// Every field is checked for null before use and reset afterwards, so Close can run
        /// repeatedly or before any connect.
        /// </summary>
        public void Close()
        {
            if (tx != null) tx.ValueChanged -= ValueChanged;
            if (device != null) device.ConnectionStatusChanged -= ConnectionChanged;
            // MaintainConnection is turned off before disposal so the session stops holding the
            // link open.
            if (session != null) { session.MaintainConnection = false; session.Dispose(); }
            service?.Dispose(); device?.Dispose(); session = null; service = null; device = null; rx = tx = null;
        }
    }
}
