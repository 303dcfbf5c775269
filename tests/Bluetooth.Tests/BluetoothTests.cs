// Tests of the Bluetooth link: 002_CLBluetooth's WindowsBTConnection under BTInterface, on the Windows
// Bluetooth stand-in (stubs/WindowsBluetooth), whose device carries the frames to a device stand-in
// (stubs/DeviceStandIn) started here on a free port.
using System.Net;
using CL_Bluetooth;
using DeviceStandIn;
using valleLia.Command;
using valleLia.Interface;
using Xunit;

public sealed class BluetoothTests : IDisposable
{
    private const string Address = "0A1B2C3D4E5F";
    private readonly StandInServer server = new StandInServer(SampleDevice.Create());

    public BluetoothTests()
    {
        server.Start(IPAddress.Loopback, 0, 0);
        Environment.SetEnvironmentVariable("CL_BLUETOOTH_DEVICES", $"{Address},StandIn,0A0B0C0D0E0F,127.0.0.1:{server.TcpPort}");
        UMSRInterface.BluetoothFactory = WindowsBTConnection.Create;
    }

    public void Dispose() => server.Dispose();

    [Fact]
    public async Task ScanAsync_FindsTheAdvertisedDeviceWithNameAndSerial()
    {
        var found = new List<(string Address, string Name, byte[] Serial)>();

        await WindowsBTConnection.ScanAsync((address, name, serial) => found.Add((address, name, serial)));

        var device = Assert.Single(found);
        Assert.Equal((Address, "StandIn"), (device.Address, device.Name));
        Assert.Equal(new byte[] { 10, 11, 12, 13, 14, 15 }, device.Serial);
    }

    [Fact]
    public void Command_ReplySplitOverSeveralNotifications_IsReassembled()
    {
        var commands = new Commands(UMSRInterface.InitFromBT("BT:" + Address));

        // The config area comes back in notifications of 182 bytes (PDU 185 less the ATT header).
        var config = commands.umsr_SystemGetConfig(0, (uint)server.State.Config.Length);

        Assert.True(config.Length > 182);
        Assert.Equal(server.State.Config, config);
    }

    [Fact]
    public void Disconnect_FailsThePendingCommand()
    {
        var commands = new Commands(UMSRInterface.InitFromBT("BT:" + Address));
        commands.umsr_SystemGetName();
        server.Dispose();

        var error = Assert.Throws<IOException>(() => commands.umsr_SystemGetName());

        Assert.Equal("Bluetooth-Verbindung unterbrochen.", error.Message);
    }
}
