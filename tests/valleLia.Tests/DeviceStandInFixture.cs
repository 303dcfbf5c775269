// Test fixture: the device stand-in (stubs/DeviceStandIn), started once per test run in this process
// on 127.0.0.1 with free ports, holding the sample device. Use:
//     [Collection(DeviceStandInFixture.Collection)]
//     public class MyTests
//     {
//         private readonly DeviceStandInFixture device;
//         public MyTests(DeviceStandInFixture device) { this.device = device; }
//         [Fact] public void Something() { var commands = new Commands(device.Tcp()); ... }
//     }
// device.Tcp() / device.Udp(): a NetInterface / NetUDPInterface pointed at the stand-in.
// device.State: the stand-in's state for asserting (its byte areas and Files; lock State.Sync while
// a command may run). device.TcpPort / device.UdpPort / device.ServicePort (service search): its
// ports. device.Reset(): the sample device again, for a test that needs it unchanged. The tests of
// the collection run one after another.
using System.Net;
using DeviceStandIn;
using valleLia.Interface;
using Xunit;

public sealed class DeviceStandInFixture : IDisposable
{
    public const string Collection = "device stand-in";
    private readonly StandInServer server = new StandInServer(SampleDevice.Create());

    public DeviceStandInFixture()
    {
        server.Start(IPAddress.Loopback, 0, 0);
    }

    public DeviceState State => server.State;
    public int TcpPort => server.TcpPort;
    public int UdpPort => server.UdpPort;
    public int ServicePort => server.ServicePort;

    public NetInterface Tcp() => new NetInterface { IPAdresse = "127.0.0.1", tcpport = TcpPort };
    public NetUDPInterface Udp() => new NetUDPInterface { IPAdresse = "127.0.0.1", tcpport = UdpPort };

    public void Reset() => server.State = SampleDevice.Create();

    public void Dispose() => server.Dispose();
}

[CollectionDefinition(DeviceStandInFixture.Collection)]
public sealed class DeviceStandInCollection : ICollectionFixture<DeviceStandInFixture>
{
}
