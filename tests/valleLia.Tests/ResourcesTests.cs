using valleLia.Blocks;
using Xunit;

// The block texts come from the embedded resources (valleLia.Resources.API_Strings); each value is
// the name that its key spells.
public class ResourcesTests
{
    [Fact]
    public void BlockNameAndStatusTextsAreReadFromTheResources()
    {
        var block = new umsrBlock_I2C_Sensoren_Ioexpander_TCA9554(null);

        Assert.Equal("IOEXPANDER_TCA9554", block.Name);
        // The 10-character meta name field holds the default name.
        Assert.Equal("IOEXPANDER", block.MetaInfo.Name);
        Assert.Contains("16: FUNCTION_UNAVAILABLE", block.Status_OutConnection.Desc);
        Assert.Contains("256: WRITE_ERROR", block.Status_OutConnection.Desc);
    }
}
