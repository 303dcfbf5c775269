using DeviceStandIn;
using valleLia.Blocks;
using valleLia.Blocks.Designer;
using valleLia.Command;
using valleLia.Config;
using valleLia.umsrSystem;
using Xunit;

[Collection(DeviceStandInFixture.Collection)]
public class CoreTests
{
    private readonly DeviceStandInFixture device;
    public CoreTests(DeviceStandInFixture device) { this.device = device; }

    [Theory]
    [InlineData(false)]
    [InlineData(true)]
    public void GsmConfigRoundTripOverTcpAndUdp(bool udp)
    {
        var commands = new Commands(udp ? device.Udp() : device.Tcp());
        var data = new byte[] { 1, 2, 3, 4, 5 };
        // Writes 5 bytes at offset 32, which the next line reads back from the same offset.
        commands.umsr_SystemSetGsmConfig(32, (uint)data.Length, data);
        Assert.Equal(data, commands.umsr_SystemGetGsmConfig(32, 5));
        device.Reset();
    }

    [Fact]
    public void DeviceErrorReplyThrows()
    {
        var commands = new Commands(device.Tcp());
        var error = Assert.Throws<Exception>(() => commands.umsr_FileGetConfigFileData("missing.bin"));
        Assert.Equal("Fehler in der Commandverarbeitung: 2", error.Message);
        Assert.True(commands.ComError);
    }

    [Fact]
    public void LoadDeviceConfigReadsTheDevice()
    {
        var dev = new umsrDevice(device.Tcp());
        Assert.True(dev.LoadDeviceConfig());
        Assert.Equal("Anlage", dev.config.System_Blatt0titel);
        // BlockList holds the real blocks and the intern blocks in one list.
        Assert.Equal(SampleDevice.RealBlocks + SampleDevice.InternBlocks, dev.BlockList.Count);
        Assert.Equal("Taster", dev.BlockList[SampleDevice.DigitalIn].MetaInfo.Name);
        Assert.Equal(SampleDevice.DesignerItems, dev.DesignerItems.Count);
        Assert.Equal("Grenzwert = 100", dev.ConstDataList[0].ToString());
        Assert.Equal("Betrieb", dev.gStateMachine.GetStateName(1));
    }

    [Fact]
    public void ShowingAToggleOutputLeavesItsInputAlone()
    {
        var dev = new umsrDevice(device.Tcp());
        Assert.True(dev.LoadDeviceConfig());
        var toggle = new umsrBlock_Digitale_Grundfunktionen_Toggeln(dev, 7) { DigiStateOut = 1 };
        dev.BlockList[7] = toggle;
        // ValSel 0 makes the item show the output, so its text comes from DigiStateOut = 1. The
        // DigiStateIn check shows that reading the output value does not write into the input.
        var item = new SwitchBlock(dev, 0, DesignerItemType.OutIntValue) { BlockId = 7, ValSel = 0 };

        Assert.Equal("1 ", item.InIntValueFormat);
        Assert.Equal(0, toggle.DigiStateIn);
    }

    [Fact]
    public void ConfigFromBytesWritesThemBackUnchanged()
    {
        var bytes = new byte[umsrConfig.ConfigSize];
        // The fixed seed 7 makes the bytes repeatable. Byte 1 is Config_Real_Block_Cnt, and every
        // byte comes back unchanged from GetAllConfigBytes.
        new Random(7).NextBytes(bytes);
        var config = new umsrConfig(bytes);
        Assert.Equal(bytes[1], config.Config_Real_Block_Cnt);
        Assert.Equal(bytes, config.GetAllConfigBytes());
    }
}
