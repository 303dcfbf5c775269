/*
 * Checks that the block factory makes a class of its own for every function code except ND, and
 * that each record survives a read and a rewrite byte for byte. It also checks that a
 * TitleSwitchBlock's designer record comes back through DesignerSwitchBlockFactory.
 */
using valleLia.Blocks;
using valleLia.Blocks.Designer;
using valleLia.Blocks.Designer.DocBlock;
using Xunit;

public class FrameworkTests
{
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
        // A bare umsrBlock here would mean the factory has no class of its own for this code.
        Assert.IsNotType<umsrBlock>(created);
        byte[] record = created.GetBlockBytes();

        // The factory chooses the class from the function code held in the record itself.
        umsrBlock read = umsrBlockFactory.GetBlock(null, 7, record);

        Assert.IsType(created.GetType(), read);
        Assert.Equal(fc, read.FunctionCode);
        Assert.Equal(record, read.GetBlockBytes());
    }

    [Fact]
    public void DocBlockAndSwitchBlockShareTheDesignerRecord()
    {
        // << binds tighter than |, so UserData1 is 12 * 65536 + 100 = 786532. Its low 16 bits give
        // AdditionalDataOffset 100 and its high 16 bits give AdditionalDataLength 12.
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
