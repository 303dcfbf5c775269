/*
 * Looks for services on the local network over UDP. ScanAsync sends a fixed ASCII request either
 * to one endpoint or to the global broadcast address and each interface's subnet broadcast
 * address, then gathers replies until time runs out. Each reply goes through Parse, and every
 * non-null result is passed to the callback once per URL.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace mitedex;

public sealed record CLService(string Name, string Kind, string Address, int Port, string Scheme)
{
    /// <summary>
    /// This URL also serves as the key that drops duplicate replies during a scan.
    /// </summary>
    public string Url => new UriBuilder(Scheme, Address, Port).Uri.AbsoluteUri;
    /// <summary>
    /// Any kind not listed is shown as Diagnosetool.
    /// </summary>
    public string Details => $"{Kind switch { "web-service" => "Web-Service", "web-gateway" => "ESP-Webserver", "cl-device" => "CL-Gerät", _ => "Diagnosetool" }} · {Address}:{Port}";
}

public static partial class CLServiceDiscovery
{
    public const int Port = 32160;
    public const string Request = "CL-DISCOVER/1";
    public const string Protocol = "CL-DISCOVERY/1";
    /// <summary>
    /// Where a scan without endpoint sends to: null for the broadcasts, or the endpoint that the
    /// environment variable CL_SERVICE_DISCOVERY names, e.g. "127.0.0.1:32160" on this machine.
    /// </summary>
    public static IPEndPoint Target = IPEndPoint.TryParse(Environment.GetEnvironmentVariable("CL_SERVICE_DISCOVERY") ?? "", out var target) ? target : null;

    public static async Task ScanAsync(Action<CLService> found, CancellationToken cancellation, IPEndPoint endpoint = null, TimeSpan? duration = null)
    {
        endpoint ??= Target;
        // The linked source ends the scan either when the caller cancels or after the duration,
        // which defaults to three seconds.
        using var timeout = CancellationTokenSource.CreateLinkedTokenSource(cancellation);
        timeout.CancelAfter(duration ?? TimeSpan.FromSeconds(3));
        using var client = new UdpClient(new IPEndPoint(IPAddress.Any, 0)) { EnableBroadcast = true };
        // Die globale Broadcast-Adresse reicht für viele WLANs nicht. Zusätzlich auf
        // jede aktive LAN-/WLAN-Netzmaske bezogene Broadcast-Adresse senden.
        var broadcasts = new HashSet<IPAddress> { IPAddress.Broadcast };
        if (endpoint == null)
        {
            foreach (var network in NetworkInterface.GetAllNetworkInterfaces()
                .Where(n => n.OperationalStatus == OperationalStatus.Up && n.NetworkInterfaceType != NetworkInterfaceType.Loopback))
            {
                foreach (var address in network.GetIPProperties().UnicastAddresses
                    .Where(a => a.Address.AddressFamily == AddressFamily.InterNetwork))
                {
                    var bytes = address.Address.GetAddressBytes();
                    var mask = address.IPv4Mask.GetAddressBytes();
                    // A subnet broadcast address is the address ORed with the inverted mask; with
                    // a /24 mask the last byte becomes 255. The HashSet stores an address shared
                    // by several interfaces only once.
                    broadcasts.Add(new IPAddress(bytes.Select((b, i) => (byte)(b | ~mask[i])).ToArray()));
                }
            }
        }
        var seen = new HashSet<string>();
        try
        {
            var request = Encoding.ASCII.GetBytes(CLServiceDiscovery.Request);
            var sent = 0;
            SocketException lastError = null;
            // A failed send to one target is recorded but does not stop the sends to the others.
            foreach (var target in endpoint == null ? broadcasts.Select(ip => new IPEndPoint(ip, Port)) : new[] { endpoint })
            {
                try
                {
                    await client.SendAsync(request, target, timeout.Token);
                    sent++;
                }
                catch (SocketException error)
                {
                    lastError = error;
                }
            }
            // The scan fails only when no send succeeded, and then the last socket error is
            // rethrown.
            if (sent == 0 && lastError != null) throw lastError;
            // The loop ends only through cancellation: a timeout is caught and the method returns
            // normally, while cancellation by the caller propagates as OperationCanceledException.
            while (true)
            {
                var response = await client.ReceiveAsync(timeout.Token);
                // If the caller cancels while a reply arrives, the scan stops before that reply is
                // reported.
                cancellation.ThrowIfCancellationRequested();
                var service = Parse(response.Buffer, response.RemoteEndPoint.Address);
                if (service != null && seen.Add(service.Url)) found(service);
            }
        }
        catch (OperationCanceledException) when (!cancellation.IsCancellationRequested)
        {
        }
    }
}
