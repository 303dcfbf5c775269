/*
 * Checks that HardwareDB, with no umsrhardware.xml on disk, supplies nine default entries with
 * distinct ids. It then checks that writing the list and reading it back appends a second copy of
 * those entries. The finally block cuts the list back to its first nine entries and deletes the
 * file again.
 */
using norvavan;
using Xunit;

public class HardwareDBTests
{
    [Fact]
    public void DefaultListWithoutFile_WrittenAndReadBackThroughXml()
    {
        File.Delete("umsrhardware.xml");
        var db = HardwareDB.getInstance();
        Assert.Equal(9, db.Count);
        Assert.Equal("microSPS", db[0].Titel);
        Assert.Equal(1000, db[0].Id);
        Assert.Equal(9, db.Select(h => h.Id).Distinct().Count());
        Assert.Equal(3002, db.Single(h => h.Titel == "DB Logger").Id);

        db[0].Desc = "geschrieben";
        db.WriteToFile();
        db.ReadFromFile(); // a file now exists: its entries are appended
        try
        {
            // The nine defaults plus the nine entries read back give 18. Entry i equals entry i +
            // 9, including the Desc changed on entry 0 before the write.
            Assert.Equal(18, db.Count);
            for (int i = 0; i < 9; i++)
            {
                Assert.Equal(db[i].Id, db[i + 9].Id);
                Assert.Equal(db[i].Titel, db[i + 9].Titel);
                Assert.Equal(db[i].Desc, db[i + 9].Desc);
            }
        }
        finally
        {
            db.RemoveRange(9, db.Count - 9);
            File.Delete("umsrhardware.xml");
        }
    }
}
