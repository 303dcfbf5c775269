using System.Net;
using System.Net.Sockets;
using mitedex;
using valleLia.Blocks.Designer;
using valleLia.Interface;
using Xunit;
using static AppHost.AppHost;

public class DevicePageTests : AppTestBase
{
    public DevicePageTests(DeviceStandInFixture device) : base(device) { }

    [Fact]
    public void DevicePageShowsTheStandInsSheetsAndTiles()
    {
        var (app, page) = OpenDevicePage();
        Assert.Equal(new[] { "Anlage", "Merker", "Blatt 2", "Blatt 3", "Blatt 4", "Alle Anzeigen" }, app.Run(() => page.Kategorien.Select(k => k.Name)));
        Assert.Equal(new[] { "Taster|Ein", "Freigabe", "Lampe|Ein", "Temperatur|21.500 °C", "GSM – n.d." }, Tiles(app, page));

        // Index 1 of the sheet picker selects "Merker", the second sheet, and the tiles then show
        // that sheet's items.
        app.Run(() => Find<Picker>(page).Single().SelectedIndex = 1);
        Assert.Equal(new[] { "Sollwert|21.5", "Zaehler|42", "Zaehler|Grenzwert = 100" }, Tiles(app, page));
        // portrait: two tiles a row
        Assert.Equal(236, app.Run(() => Find<CLDesignerItemView>(page).First().Width));
    }

    [Fact]
    public void LiveValuesFollowTheStandIn()
    {
        var (app, page) = OpenDevicePage();
        app.WaitFor(() => Tiles(app, page).Contains("GSM – 1: Betrieb"), what: "the global state");

        lock (State.Sync)
        {
            // Blocks sit in 200-byte records, so this sets byte 62 of the digital input's record
            // to 0. The "Taster" tile then changes from "Ein" to "Aus".
            State.Blocks[DeviceStandIn.SampleDevice.DigitalIn * 200 + 62] = 0;
            State.GsmState = 0;
        }
        app.WaitFor(() => Tiles(app, page).Contains("Taster|Aus") && Tiles(app, page).Contains("GSM – 0: Start"), what: "the new values");

        // the device no longer answers: a port where nothing listens
        var banner = app.Run(() => Find<Label>(Shell.GetTitleView(page)).Single(l => l.Text == "Keine Verbindung zum Gerät"));
        Assert.False(app.Run(() => banner.IsVisible));
        var connection = (NetInterface)app.Run(() => ((SwitchBlock)Find<CLDesignerItemView>(page).First().BindingContext).Device.connection);
        // Binding to port 0 makes the OS pick a free port, which is released again right away. The
        // connection's new port therefore has no listener, and its exchanges fail until the banner
        // shows.
        var unused = new TcpListener(IPAddress.Loopback, 0);
        unused.Start();
        connection.tcpport = ((IPEndPoint)unused.LocalEndpoint).Port;
        unused.Stop();
        app.WaitFor(() => banner.IsVisible, what: "the connection-error banner");
    }

    [Fact]
    public void SwipeTurnsTheSheetAndLeavingKeepsIt()
    {
        var (app, page) = OpenDevicePage();
        var gesture = new CLPageSwipeGesture();
        gesture.Begin(400, 300, startsOnSlider: false);
        gesture.Move(330, 310);
        Assert.True(gesture.End(300, 305, out var direction));
        // ChangePage is private, so reflection calls it with the direction from the gesture. That
        // gesture ran 100 pixels to the left, from x 400 to 300, and the asserts show it turns to
        // "Merker".
        app.Run(() => typeof(CL_Device_Page).GetMethod("ChangePage", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(page, new object[] { direction }));
        Assert.Equal("Merker", app.Run(() => page.AusgewählteKategorie.Name));
        Assert.Equal(new[] { "Sollwert|21.5", "Zaehler|42", "Zaehler|Grenzwert = 100" }, Tiles(app, page));

        app.Run(() => page.Navigation.PopAsync());
        // Popping back to the info page stores the sheet still shown, index 1, under the
        // preference "page0".
        app.WaitFor(() => app.Shell.CurrentPage is info && app.Preferences.Get("page0", "", null) == "1", what: "the saved sheet");
    }

    /// <summary>
    /// The texts the tiles of the page draw, one string a tile.
    /// </summary>
    internal static List<string> Tiles(AppHost.AppHost app, CL_Device_Page page) =>
        app.Run(() => Find<CLDesignerItemView>(page).Select(t => string.Join("|", Draw(t))).ToList());
}
