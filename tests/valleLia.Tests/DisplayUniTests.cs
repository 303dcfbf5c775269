using valleLia.Blocks;
using valleLia.umsrSystem;
using Xunit;

[Collection(DeviceStandInFixture.Collection)]
public class DisplayUniTests
{
    private readonly DeviceStandInFixture device;
    public DisplayUniTests(DeviceStandInFixture device) { this.device = device; }

    [Fact]
    public void DisplayUniKeepsEachValueAsIntegerOrFloatByItsTypeBit()
    {
        // ValueVataTyp bit 0: in1 is a float; bit 1 clear: in2 is an integer
        var block = new umsrBlock_Display_Uni(new umsrDevice(device.Tcp()), 9) { ValueVataTyp = 1 };

        block.in1_var = 2.5;
        block.in2_var = -3.7;

        lock (device.State.Sync)
        {
            // Block 9 starts at 9 * 200 = 1800, with in1 at +68 and in2 at +72. -3.7 is stored as
            // the integer -3, so it reads back as -3.0.
            Assert.Equal(2.5f, BitConverter.ToSingle(device.State.Blocks, 9 * 200 + 68));
            Assert.Equal(-3, BitConverter.ToInt32(device.State.Blocks, 9 * 200 + 72));
        }
        var read = new umsrBlock_Display_Uni(null, 9, block.GetBlockBytes());
        Assert.Equal((2.5, -3.0), (read.in1_var, read.in2_var));
        device.Reset();
    }
}
