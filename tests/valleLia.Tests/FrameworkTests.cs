using DeviceStandIn;
using valleLia.Blocks;
using valleLia.Blocks.Designer;
using valleLia.Blocks.Designer.DocBlock;
using valleLia.umsrSystem;
using Xunit;

[Collection(DeviceStandInFixture.Collection)]
public class FrameworkTests
{
    private readonly DeviceStandInFixture device;
    public FrameworkTests(DeviceStandInFixture device) { this.device = device; }

    /// <summary>
    /// Every function code but ND (unused record): the factory creates a class of its own for each.
    /// </summary>
    public static IEnumerable<object[]> FactoryCodes() =>
        Enum.GetValues<UMSR_BLOCKFUNCTION_CODE>()
            .Where(fc => fc != UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ND)
            .Select(fc => new object[] { fc });

    [Theory]
    [MemberData(nameof(FactoryCodes))]
    public void BlockReadFromItsRecordWritesItBackUnchanged(UMSR_BLOCKFUNCTION_CODE fc)
    {
        umsrBlock created = umsrBlockFactory.GetBlock(null, 7, fc);
        Assert.IsNotType<umsrBlock>(created);
        byte[] record = created.GetBlockBytes();

        umsrBlock read = umsrBlockFactory.GetBlock(null, 7, record);

        Assert.IsType(created.GetType(), read);
        Assert.Equal(fc, read.FunctionCode);
        Assert.Equal(record, read.GetBlockBytes());
    }

    [Fact]
    public void BlockSetterWritesItsFieldAtItsAddress()
    {
        var dev = new umsrDevice(device.Tcp());
        Assert.True(dev.LoadDeviceConfig());
        var merker = Assert.IsType<umsrBlock_Merker_Und_Datenlisten_Integer>(dev.BlockList.GetBlockById(SampleDevice.IntMerker));

        merker.merker_var = 4711;

        lock (device.State.Sync)
            Assert.Equal(4711, BitConverter.ToInt32(device.State.Blocks, SampleDevice.IntMerker * 200 + 68));
        device.Reset();
    }

    private sealed class StatusProbe : umsrBlock
    {
        public string Init(byte code) => GetInitStatusDescription(code);
        public string Runtime(byte code) => GetRuntimeStatusDescription(code);
    }

    [Fact]
    public void BaseGivesTheSharedStatusTexts()
    {
        var block = new StatusProbe();
        Assert.Equal("Ok", block.Init(0));
        Assert.Equal("FunctionUnavailable", block.Init(0x10));
        Assert.Equal("UnknownInit", block.Init(0x42));
        Assert.Equal("UnknownRuntime", block.Runtime(2));
    }

    [Fact]
    public void DocBlockAndSwitchBlockShareTheDesignerRecord()
    {
        var title = new TitleSwitchBlock(null, 3) { FontSize = 30, ShowInApp = false, UserData1 = 100 | 12 << 16 };
        title.MetaInfo.BlattNummer = 2;

        var read = Assert.IsType<TitleSwitchBlock>(DesignerSwitchBlockFactory.Create(null, 3, title.GetDesignerBlockBytes()));

        Assert.Equal(DesignerItemType.DocTitle, read.DesignerTyp);
        Assert.Equal(2, read.DesignerBlattNr);
        Assert.Equal((100, 12), (read.AdditionalDataOffset, read.AdditionalDataLength));
        Assert.Equal(30, read.FontSize);
        Assert.False(read.ShowInApp);
    }
}
