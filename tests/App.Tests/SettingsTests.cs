using DeviceStandIn;
using mitedex;
using Microsoft.Maui.ApplicationModel.DataTransfer;
using Xunit;
using static AppHost.AppHost;

/// <summary>
/// The device page's settings: system info, reset, write to flash and the event log.
/// </summary>
public class SettingsTests : AppTestBase
{
    public SettingsTests(DeviceStandInFixture device) : base(device) { }

    private static void Settings(AppHost.AppHost app, CL_Device_Page page, string choice)
    {
        // The answer is queued before the toolbar item is activated, so the option dialog it shows
        // gets this choice.
        app.Dialogs.Answer(choice);
        app.Run(() => Activate(page.ToolbarItems.Single()));
    }

    [Fact]
    public void SystemInfoShowsTheStandInsState()
    {
        var (app, page) = OpenDevicePage();
        Settings(app, page, "System info");
        app.WaitFor(() => app.Shell.CurrentPage is SystemInfoPage info && Rows(info)["SPS-Hauptschleife"] == "Läuft", what: "the system info");
        var rows = app.Run(() => Rows(app.Shell.CurrentPage));
        Assert.Equal("1: Betrieb", rows["Aktueller Zustand"]);
        Assert.Equal("Ja", rows["Konfiguration im Flash aktuell"]);
        Assert.Contains("5A17D001", rows["Konfiguration – Serial Hash"]);

        lock (State.Sync) State.GsmState = 0;
        // The page keeps reading the device, so the state row follows the change from 1 to 0.
        app.WaitFor(() => Rows(app.Shell.CurrentPage)["Aktueller Zustand"] == "0: Start", what: "the new state");
    }

    [Fact]
    public void ResetAndWriteToFlashReachTheDevice()
    {
        var (app, page) = OpenDevicePage();
        lock (State.Sync) State.Blocks[SampleDevice.And * 200 + 60] |= 2; // the working blocks differ from the flash

        Settings(app, page, "Speichern im Flash");
        app.WaitFor(() => { lock (State.Sync) return State.Files[DeviceState.ConfigFileName].SequenceEqual(State.FlashImage()); }, what: "the flash");

        // The reset reason is set to 1 first, so the value 3 afterwards can only come from the
        // reset the app sends.
        lock (State.Sync) State.ResetReason = 1;
        Settings(app, page, "Hardware Reset");
        app.WaitFor(() => { lock (State.Sync) return State.ResetReason == 3; }, what: "the reset");
        // Both settings calls showed the same option dialog, which Distinct folds into one entry.
        Assert.Equal(new[] { "Optionen: System info, Ereignis-Log, Hardware Reset, Speichern im Flash" }, app.Dialogs.Shown.Distinct());
    }

    [Fact]
    public void EventLogIsReadFilteredAndExported()
    {
        var (app, page) = OpenDevicePage();
        Settings(app, page, "Ereignis-Log");
        app.WaitFor(() => app.Shell.CurrentPage is EventLogsPage log && Find<Label>(log).Any(l => l.Text == "5 Ereignisse; 5 Logzeilen geladen."), what: "the event log");
        var log = app.CurrentPage;
        var filter = app.Run(() => Find<Picker>(log).Single());
        // The filter lists all blocks first, then each logged block with its number.
        Assert.Equal(new[] { "Alle Blöcke", "Taster [0]", "Temperatur [1]", "Lampe [2]" }, app.Run(() => filter.ItemsSource.Cast<string>()));

        app.Run(() => filter.SelectedIndex = 1);
        app.Run(() => Click(Find<Button>(log).Single(b => b.Text == "CSV exportieren")));
        app.WaitFor(() => !app.Share.Requests.IsEmpty, what: "the export");
        // The export goes out as a share request for a file, which is read back here.
        var csv = File.ReadAllLines(((ShareFileRequest)app.Share.Requests.Single()).File.FullPath);
        Assert.Equal(4, csv.Length); // header and the three events of block 0
        Assert.All(csv.Skip(1), line => Assert.Contains("Taster", line));
    }

    /// <summary>
    /// The rows of a page of captions and values.
    /// </summary>
    private static Dictionary<string, string> Rows(Page page) =>
        Find<Grid>(page).Select(g => g.Children.OfType<Label>().ToList()).Where(l => l.Count == 2)
            .GroupBy(l => l[0].Text).ToDictionary(g => g.Key, g => g.First()[1].Text);
}
