// Device stand-in (stubs/DeviceStandIn): the network side of a stand-in for the embedded controller
// device, which cannot be had here. It takes requests as NetInterface (TCP) and NetUDPInterface (UDP)
// send them, [u32 LE length + 4][frame], and answers in their reply framing: TCP [u16 LE n][n bytes],
// then the connection closes; UDP the bare reply to the sender. DeviceState makes the answers.
using System.Net;
using System.Net.Sockets;

namespace DeviceStandIn
{
    public sealed class StandInServer : IDisposable
    {
        /// <summary>
        /// The device the answers come from; a test may put another in its place.
        /// </summary>
        public DeviceState State { get; set; }
        private readonly CancellationTokenSource stop = new CancellationTokenSource();
        private TcpListener tcp;
        private UdpClient udp;
        private ServiceDiscoveryAnswer services;

        public int TcpPort { get; private set; }
        public int UdpPort { get; private set; }
        public int ServicePort => services.Port;

        public StandInServer(DeviceState state)
        {
            State = state;
        }

        /// <summary>
        /// Port 0 takes a free port; TcpPort and UdpPort then tell which.
        /// </summary>
        public void Start(IPAddress address, int tcpPort, int udpPort)
        {
            tcp = new TcpListener(address, tcpPort);
            tcp.Start();
            TcpPort = ((IPEndPoint)tcp.LocalEndpoint).Port;
            udp = new UdpClient(new IPEndPoint(address, udpPort));
            UdpPort = ((IPEndPoint)udp.Client.LocalEndPoint).Port;
            _ = Task.Run(AcceptLoop);
            _ = Task.Run(UdpLoop);
            // Service discovery (the app's CLServiceDiscovery: "CL-DISCOVER/1" to UDP 32160) gets its
            // listener and answer here, in the reply format that CLServiceDiscovery.Parse reads; on
            // free ports (tests) it takes a free one too.
            services = new ServiceDiscoveryAnswer(() => State);
            services.Start(address, tcpPort == 0 ? 0 : 32160);
        }

        private async Task AcceptLoop()
        {
            while (!stop.IsCancellationRequested)
            {
                TcpClient client;
                try { client = await tcp.AcceptTcpClientAsync(stop.Token); }
                catch (Exception) when (stop.IsCancellationRequested) { return; }
                catch (SocketException) { continue; }
                // Each connection is served on its own, so several clients can talk at once.
                _ = Task.Run(() => Serve(client));
            }
        }

        private async Task Serve(TcpClient client)
        {
            using (client)
            {
                try
                {
                    var stream = client.GetStream();
                    stream.ReadTimeout = 5000;
                    var head = new byte[4];
                    await stream.ReadExactlyAsync(head, stop.Token);
                    uint length = BitConverter.ToUInt32(head, 0);
                    if (length < 4 || length > 1 << 20) return;
                    var frame = new byte[length - 4];
                    await stream.ReadExactlyAsync(frame, stop.Token);
                    var reply = State.Answer(frame);
                    if (reply.Length > ushort.MaxValue) reply = DeviceState.Error(3);
                    await stream.WriteAsync(BitConverter.GetBytes((ushort)reply.Length).Concat(reply).ToArray(), stop.Token);
                }
                catch (Exception) { }
            }
        }

        private async Task UdpLoop()
        {
            while (!stop.IsCancellationRequested)
            {
                UdpReceiveResult request;
                try { request = await udp.ReceiveAsync(stop.Token); }
                catch (Exception) when (stop.IsCancellationRequested) { return; }
                catch (SocketException) { continue; }
                _ = Task.Run(async () =>
                {
                    var data = request.Buffer;
                    if (data.Length < 4 || BitConverter.ToUInt32(data, 0) != data.Length) return;
                    var reply = State.Answer(data[4..]);
                    if (reply.Length > 65507) reply = DeviceState.Error(3);
                    try { await udp.SendAsync(reply, request.RemoteEndPoint, stop.Token); }
                    catch (Exception) { }
                });
            }
        }

        public void Dispose()
        {
            stop.Cancel();
            tcp?.Stop();
            udp?.Dispose();
            services?.Dispose();
        }
    }
}
