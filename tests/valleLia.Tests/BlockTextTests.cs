using valleLia.Blocks;
using valleLia.Blocks.Logggen_Und_Kommunikation_;
using valleLia.umsrSystem;
using Xunit;

[Collection(DeviceStandInFixture.Collection)]
public class BlockTextTests
{
    private readonly DeviceStandInFixture device;
    public BlockTextTests(DeviceStandInFixture device) { this.device = device; }

    [Fact]
    public void WertelisteInItsBitVariantShowsItsValueAsFourBytesOfBits()
    {
        var created = new umsrBlock_Merker_Und_Datenlisten_Werteliste(null, 7, 1) { wert_var = 0x00008105 };

        umsrBlock read = umsrBlockFactory.GetBlock(null, 7, created.GetBlockBytes());

        // 0x00008105 is stored as the bytes 05, 81, 00, 00, lowest byte first. Each byte becomes
        // one line of eight bits: 05 gives 00000101 and 81 gives 10000001.
        Assert.Equal("00000101\n10000001\n00000000\n00000000", read.GetBlockValueText());
    }

    [Fact]
    public void CanBusSendCommandTextReadsItsOwnTextBackAndSkipsBadLines()
    {
        var text = new CanBusSendCommandTextData { BlockName = "Pumpe", CanId = 0x123, SystemId = 4, ETH_IP = 0xC0A80114 }.ToString();

        // Both appended lines are dropped: "CanId: x" has no number and "IntervalMS 5" has no
        // colon. So CanId keeps 0x123 and IntervalMS stays 0.
        var read = CanBusSendCommandTextData.Parse(text + "CanId: x\nIntervalMS 5\n");

        Assert.Equal(("Pumpe", 0x123, (byte)4, 0xC0A80114u, 0), (read.BlockName, read.CanId, read.SystemId, read.ETH_IP, read.IntervalMS));
        // The address is printed high byte first: C0=192, A8=168, 01=1, 14=20.
        Assert.Contains("ETH_IP:192.168.1.20", text);
    }

    [Fact]
    public void DisplayMessageWithUmlautsReadsBackFromTheDeviceAsWritten()
    {
        var block = new umsrBlock_Display_Message(new umsrDevice(device.Tcp()), 10);

        block.message_var = "Hallo Welt";
        block.message_var = "Grüße";

        byte[] record;
        lock (device.State.Sync)
            record = device.State.Blocks[(10 * 200)..(11 * 200)];
        // The longer text was written first, yet the read gives exactly "Grüße". So the second
        // write leaves nothing of the first behind.
        Assert.Equal("Grüße", new umsrBlock_Display_Message(null, 10, record).message_var);
        device.Reset();
    }
}
