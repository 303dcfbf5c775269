using mitedex;
using Xunit;
using static AppHost.AppHost;

public class DeviceSearchTests : AppTestBase
{
    public DeviceSearchTests(DeviceStandInFixture device) : base(device) { }

    [Fact]
    public void NetworkSearchFindsTheStandInWhichIsSavedAndOpened()
    {
        var app = StartApp();
        // The search runs with no further action. It counts as done once a label starts with
        // "Suche abgeschlossen".
        app.Run(() => Click(Find<Button>(app.Shell.CurrentPage).First(b => b.Text == "Gerät hinzufügen")));
        app.WaitFor(() => app.Shell.CurrentPage is Find_umsr_Devises page && Find<Label>(page).Any(l => l.Text?.StartsWith("Suche abgeschlossen") == true),
            what: "the search");

        var save = app.Run(() => Find<Button>(app.Shell.CurrentPage).Single(b => b.CommandParameter is FindDeviceProperty { Name: "StandIn", IPAddresse: "127.0.0.1" }));
        app.Run(() => Click(save));
        // The app started with no saved connections, so the new entry lands in slot 0, as ip0 and
        // name0.
        Assert.Equal("127.0.0.1", app.Preferences.Get("ip0", "", null));
        Assert.Equal("StandIn", app.Preferences.Get("name0", "", null));

        app.Run(() => TapItem(app.Shell.CurrentPage, p => p is FindDeviceProperty { Name: "StandIn" }));
        app.WaitFor(() => app.Shell.CurrentPage is CL_Device_Page { AusgewählteKategorie.Name: "Anlage" }, what: "the device page");
    }

    [Fact]
    public void ManualAddressIsCheckedAndSaved()
    {
        var app = StartApp();
        // The route "//discovery" reaches the search page without the button.
        app.Run(() => app.Shell.GoToAsync("//discovery"));
        app.WaitFor(() => app.Shell.CurrentPage is Find_umsr_Devises);
        app.Run(() => Click(Find<Button>(app.Shell.CurrentPage).First(b => b.Text == "Adresse eingeben")));
        app.WaitFor(() => app.Shell.CurrentPage is DeviceDescPage);
        // Cancelling checks the way back to the search page first. Only the second opening of the
        // editor is filled in.
        app.Run(() => Click(Find<Button>(app.Shell.CurrentPage).Single(b => b.Text == "Abbrechen")));
        app.WaitFor(() => app.Shell.CurrentPage is Find_umsr_Devises, what: "the way back");
        app.Run(() => Click(Find<Button>(app.Shell.CurrentPage).First(b => b.Text == "Adresse eingeben")));
        app.WaitFor(() => app.Shell.CurrentPage is DeviceDescPage);
        var page = (DeviceDescPage)app.CurrentPage;
        app.Run(() =>
        {
            var entries = Find<Entry>(page).ToList();
            // The first entry takes the address and the second takes the name.
            entries[0].Text = "127.0.0.1";
            entries[1].Text = "Pumpe";
        });
        var buttons = app.Run(() => Find<Button>(page).ToDictionary(b => b.Text));
        // Saving stays disabled until a connection check succeeds.
        Assert.False(buttons["Verbindung speichern"].IsEnabled);

        app.Run(() => Click(buttons["Verbindung prüfen"]));
        app.WaitFor(() => buttons["Verbindung speichern"].IsEnabled, what: "the check");
        Assert.Contains(app.Dialogs.Shown, d => d.StartsWith("Info: api\t") && d.Contains("hw\tdevice stand-in") && d.EndsWith("Verbindung erfolgreich hergestellt!"));

        app.Run(() => Click(buttons["Verbindung speichern"]));
        app.WaitFor(() => app.Shell.CurrentPage is Find_umsr_Devises, what: "the way back");
        Assert.Equal("127.0.0.1", app.Preferences.Get("ip0", "", null));
        Assert.Equal("Pumpe", app.Preferences.Get("name0", "", null));
    }
}
