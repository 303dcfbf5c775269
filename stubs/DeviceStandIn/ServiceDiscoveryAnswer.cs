// Device stand-in (stubs/DeviceStandIn): its answer to the app's service search (CLServiceDiscovery in
// 001_mitedex: "CL-DISCOVER/1" sent to UDP 32160). It answers each request with the reply that
// CLServiceDiscovery.Parse reads, one field a line: "CL-DISCOVERY/1", the device's name, the kind
// "cl-device", the port and scheme of the device's web page (80, http).
using System.Net;
using System.Net.Sockets;
using System.Text;

namespace DeviceStandIn
{
    public sealed class ServiceDiscoveryAnswer : IDisposable
    {
        private readonly Func<DeviceState> state;
        private readonly CancellationTokenSource stop = new CancellationTokenSource();
        private UdpClient udp;

        public ServiceDiscoveryAnswer(Func<DeviceState> state)
        {
            this.state = state;
        }

        /// <summary>
        /// Port 0 takes a free port; Port then tells which.
        /// </summary>
        public int Port { get; private set; }

        public void Start(IPAddress address, int port)
        {
            udp = new UdpClient(new IPEndPoint(address, port));
            Port = ((IPEndPoint)udp.Client.LocalEndPoint).Port;
            _ = Task.Run(Loop);
        }

        private async Task Loop()
        {
            while (!stop.IsCancellationRequested)
            {
                try
                {
                    var request = await udp.ReceiveAsync(stop.Token);
                    if (Encoding.ASCII.GetString(request.Buffer) != "CL-DISCOVER/1") continue;
                    var reply = Encoding.UTF8.GetBytes($"CL-DISCOVERY/1\n{state().Name}\ncl-device\n80\nhttp\n");
                    await udp.SendAsync(reply, request.RemoteEndPoint, stop.Token);
                }
                catch (Exception) when (stop.IsCancellationRequested) { return; }
                catch (SocketException) { }
            }
        }

        public void Dispose()
        {
            stop.Cancel();
            udp?.Dispose();
        }
    }
}
