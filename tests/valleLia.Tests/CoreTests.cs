using System.Buffers.Binary;
using System.Text;
using DeviceStandIn;
using valleLia.BlockData;
using valleLia.Blocks.Designer;
using valleLia.Blocks.Designer.DocBlock;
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
        Assert.Equal(SampleDevice.RealBlocks + SampleDevice.InternBlocks, dev.BlockList.Count);
        Assert.Equal("Taster", dev.BlockList[SampleDevice.DigitalIn].MetaInfo.Name);
        Assert.Equal(SampleDevice.DesignerItems, dev.DesignerItems.Count);
        Assert.Equal("Grenzwert = 100", dev.ConstDataList[0].ToString());
        Assert.Equal("Betrieb", dev.gStateMachine.GetStateName(1));
    }

    [Fact]
    public void LoadDeviceConfigReadsTheTextOfADocItem()
    {
        lock (device.State.Sync)
        {
            var record = new byte[20];
            BitConverter.GetBytes((ushort)DesignerItemType.DocText).CopyTo(record, 0);
            BitConverter.GetBytes(0 | 6 << 16).CopyTo(record, 2); // UserData1: offset 0, length 6
            record[18] = 255;
            record.CopyTo(device.State.Designer, 7 * 20);
            var file = device.State.Files[DeviceState.ConfigFileName];
            Array.Resize(ref file, DesignerExtraDataStore.EndAddress + 1);
            new byte[] { 1, (byte)DesignerItemType.DocText, 0, 0, (byte)'H', (byte)'i' }.CopyTo(file, DesignerExtraDataStore.StartAddress);
            device.State.Files[DeviceState.ConfigFileName] = file;
        }
        var dev = new umsrDevice(device.Tcp());
        Assert.True(dev.LoadDeviceConfig());
        Assert.Equal("Hi", Assert.IsType<TextSwitchBlock>(dev.DesignerItems[7]).Text);
        device.Reset();
    }

    [Fact]
    public void SystemStateUpdateTakesTheGsmState()
    {
        var dev = new umsrDevice(device.Tcp());
        dev.commands.umsr_SystemSetGsmState(3, 10);
        dev.DoSystemStateUpdate();
        Assert.Equal(3, dev.gStateMachine.CurrentStateNr);
        Assert.Equal(10, dev.gStateMachine.LastRequester);
        device.Reset();
    }

    [Fact]
    public void DeviceFromAConfigFileOfTheDevice()
    {
        var file = new Commands(device.Tcp()).umsr_FileGetConfigFileData(DeviceState.ConfigFileName);
        var dev = new umsrDevice(file);
        Assert.Null(dev.commands);
        Assert.Equal("Lampe", dev.BlockList[SampleDevice.DigitalOut].MetaInfo.Name);
        Assert.Equal(SampleDevice.DesignerItems, dev.DesignerItems.Count);
    }

    [Fact]
    public void WriteConfigFileToDeviceInChunks()
    {
        var path = Path.Combine(Path.GetTempPath(), "core-test.umsr");
        var data = new byte[2500];
        new Random(3).NextBytes(data);
        File.WriteAllBytes(path, data);
        new umsrDevice(device.Udp()).WriteConfigFileToDevice(path);
        lock (device.State.Sync)
            Assert.Equal(data, device.State.Files["core-test.umsr"]);
        device.Reset();
    }

    [Fact]
    public void BlockDataAreasOfTheConfigFile()
    {
        var area = new byte[BlockDataFormat.AreaSize];
        BinaryPrimitives.WriteUInt32LittleEndian(area, BlockDataFormat.Magic);
        BinaryPrimitives.WriteUInt16LittleEndian(area.AsSpan(4), BlockDataFormat.HeaderVersion);
        BinaryPrimitives.WriteUInt16LittleEndian(area.AsSpan(6), (ushort)BlockDataType.Thermocouple);
        Encoding.UTF8.GetBytes("TC_Data").CopyTo(area, 12);
        lock (device.State.Sync)
        {
            var file = device.State.Files[DeviceState.ConfigFileName];
            Array.Resize(ref file, BlockDataFormat.BaseOffset);
            device.State.Files[DeviceState.ConfigFileName] = file.Concat(area).ToArray();
        }
        var dev = new umsrDevice(device.Tcp());
        Assert.True(dev.LoadDeviceConfig());
        dev.LoadBlockDataHeaders(false);
        Assert.Equal(BlockDataType.Thermocouple, Assert.Single(dev.BlockDataAreas).Type);
        Assert.Equal(area, dev.LoadBlockData(0).GetBytes());
        device.Reset();
    }

    [Fact]
    public void ConfigFromBytesWritesThemBackUnchanged()
    {
        var bytes = new byte[umsrConfig.ConfigSize];
        new Random(7).NextBytes(bytes);
        var config = new umsrConfig(bytes);
        Assert.Equal(bytes[1], config.Config_Real_Block_Cnt);
        Assert.Equal(bytes, config.GetAllConfigBytes());
    }
}
