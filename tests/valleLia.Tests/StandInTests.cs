using System.Text;
using DeviceStandIn;
using valleLia.Command;
using Xunit;

[Collection(DeviceStandInFixture.Collection)]
public class StandInTests
{
    private readonly DeviceStandInFixture device;

    public StandInTests(DeviceStandInFixture device)
    {
        this.device = device;
    }

    [Fact]
    public void NetInterfaceAndNetUDPInterface_CarryCommandsToTheDevice()
    {
        device.Reset();
        var tcp = new Commands(device.Tcp());
        var udp = new Commands(device.Udp());
        var name = Encoding.UTF8.GetBytes("Schalter");
        uint address = SampleDevice.DigitalIn * 200 + 8;

        tcp.umsr_BlockSetBlockConfig(address, (uint)name.Length, name);

        Assert.Equal(name, udp.umsr_BlockGetBlocksConfig(address, (uint)name.Length));
        Assert.Equal(device.State.Blocks, tcp.umsr_BlockGetBlocksConfig(0, (uint)device.State.Blocks.Length));
    }
}
