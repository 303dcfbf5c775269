/*
 * Renames and removes a saved connection through its options button, answering the dialogs ahead
 * of each click. It then checks the preferences and the list's labels.
 */
using mitedex;
using Xunit;
using static AppHost.AppHost;

public class SavedConnectionTests : AppTestBase
{
    public SavedConnectionTests(DeviceStandInFixture device) : base(device) { }

    [Fact]
    public void SavedConnectionIsRenamedAndRemoved()
    {
        var app = StartApp(("Heizung", "127.0.0.1"), ("Keller", "127.0.0.2"));
        var options = app.Run(() => Find<Button>(app.Shell.CurrentPage).First(b => b.CommandParameter is FindDeviceProperty { Name: "Heizung" }));

        // The answers are queued before the click that shows the dialogs: first the choice
        // "Umbenennen", then the new name.
        app.Dialogs.Answer("Umbenennen", "Werkstatt");
        app.Run(() => Click(options));
        app.WaitFor(() => app.Preferences.Get("name0", "", null) == "Werkstatt");
        Assert.Contains("Werkstatt", app.Run(() => Find<Label>(app.Shell.CurrentPage).Select(l => l.Text).ToList()));

        app.Dialogs.Answer("Entfernen", "Entfernen");
        app.Run(() => Click(options));
        // Removing slot 0 moves Keller's address into ip0 and lowers ipcount from 2 to 1.
        app.WaitFor(() => app.Preferences.Get("ipcount", 0, null) == 1);
        Assert.Equal("127.0.0.2", app.Preferences.Get("ip0", "", null));
        Assert.Equal("1 gespeicherte Verbindungen", app.Run(() => Find<Label>(app.Shell.CurrentPage).First(l => l.Text?.EndsWith("gespeicherte Verbindungen") == true).Text));
    }
}
