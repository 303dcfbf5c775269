// Device stand-in: a stand-in for the embedded controller device that the app (001_mitedex) and the
// library (003_valleLia) talk to; the device itself cannot be had here. It is no firmware: it holds a
// device's state (config area, designer and block records, const data, global state machine config,
// files, a clock) and answers every command of valleLia's Commands from it, over TCP and UDP.
//
//   dotnet run --project stubs/DeviceStandIn -- [--address 127.0.0.1] [--tcp 215] [--udp 216] [--config FILE]
//
// --config names a config file image (umsrconf.bin, .umsr, .sim); without it a small sample device is made.
using System.Net;
using DeviceStandIn;

var address = IPAddress.Loopback;
int tcpPort = 215, udpPort = 216;
string configFile = null;
for (int i = 0; i + 1 < args.Length; i += 2)
{
    switch (args[i])
    {
        case "--address": address = IPAddress.Parse(args[i + 1]); break;
        case "--tcp": tcpPort = int.Parse(args[i + 1]); break;
        case "--udp": udpPort = int.Parse(args[i + 1]); break;
        case "--config": configFile = args[i + 1]; break;
        default: Console.Error.WriteLine("unknown option " + args[i]); return 1;
    }
}

var state = configFile == null ? SampleDevice.Create() : DeviceState.FromImage(File.ReadAllBytes(configFile));
using var server = new StandInServer(state);
server.Start(address, tcpPort, udpPort);
Console.WriteLine($"Device stand-in on {address}: TCP {server.TcpPort}, UDP {server.UdpPort}, "
    + (configFile ?? "sample device") + ". Ctrl+C ends it.");

var end = new TaskCompletionSource();
Console.CancelKeyPress += (s, e) => { e.Cancel = true; end.TrySetResult(); };
AppDomain.CurrentDomain.ProcessExit += (s, e) => end.TrySetResult();
await end.Task;
return 0;
