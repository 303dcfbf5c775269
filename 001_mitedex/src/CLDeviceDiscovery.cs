/*
 * Sends one UDP request and gathers replies until a time limit passes or the caller cancels,
 * handing each distinct device to a callback. Replies go into FindDeviceProperty. Only those it
 * marks as a device, and only once per sender address, reach onDevice.
 */
using System.Net;
using System.Net.Sockets;

namespace mitedex
{
    internal static class CLDeviceDiscovery
    {
        /// <summary>
        /// Where a scan without endpoint sends to: the broadcast address, unless the environment
        /// variable CL_DEVICE_DISCOVERY names another, e.g. "127.0.0.1:216" for the device stand-in.
        /// </summary>
        internal static IPEndPoint Target = IPEndPoint.TryParse(Environment.GetEnvironmentVariable("CL_DEVICE_DISCOVERY") ?? "", out var target) ? target : new IPEndPoint(IPAddress.Broadcast, 216);

        internal static async Task ScanAsync(
            Action<FindDeviceProperty> onDevice,
            CancellationToken cancellation,
            IPEndPoint? endpoint = null,
            TimeSpan? duration = null)
        {
            // The linked source ends the receive loop on either the caller's cancellation or the
            // timeout. The catch filter below tells the two apart.
            using var timeout = CancellationTokenSource.CreateLinkedTokenSource(cancellation);
            // With no duration given, the scan listens for 3 seconds.
            timeout.CancelAfter(duration ?? TimeSpan.FromSeconds(3));
            using var client = new UdpClient { EnableBroadcast = true };
            // Deduplicates by address text, ignoring case, so a device that answers twice is
            // reported once.
            var seen = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
            var request = new byte[] { 8, 0, 0, 0, (byte)'@', (byte)'g', (byte)'+', 3 };
            try
            {
                await client.SendAsync(request, endpoint ?? Target, timeout.Token);
                while (true)
                {
                    var response = await client.ReceiveAsync(timeout.Token);
                    // Makes a caller cancel that arrives with a reply still throw, and escape the
                    // filtered catch, instead of being processed.
                    cancellation.ThrowIfCancellationRequested();
                    var device = new FindDeviceProperty(response.RemoteEndPoint.Address.ToString(), response.Buffer);
                    if (device.IsDevice && seen.Add(device.IPAddresse))
                        onDevice(device);
                }
            }
            catch (OperationCanceledException) when (!cancellation.IsCancellationRequested)
            {
                // Kurzer, bewusster Suchzeitraum ist beendet.
            }
        }
    }
}
