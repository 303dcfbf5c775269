using System.Globalization;
using mitedex;
using Xunit;
using static AppHost.AppHost;

public class ServicesAndHelpTests : AppTestBase
{
    public ServicesAndHelpTests(DeviceStandInFixture device) : base(device) { }

    [Fact]
    public void ServiceSearchFindsTheStandInWhosePageOpens()
    {
        var app = StartApp();
        app.Run(() => app.Shell.GoToAsync("//services"));
        app.WaitFor(() => app.Shell.CurrentPage is ServicesPage page && Find<Label>(page).Any(l => l.Text == "1 CL-Websites gefunden. Zum Öffnen antippen."), what: "the service search");
        var list = app.Run(() => Find<CollectionView>(app.Shell.CurrentPage).Single());
        var service = app.Run(() => list.ItemsSource.Cast<CLService>().Single());
        Assert.Equal(new CLService("StandIn", "cl-device", "127.0.0.1", 80, "http"), service);

        // Selecting the item opens the service's address in the browser.
        app.Run(() => list.SelectedItem = service);
        app.WaitFor(() => app.Browser.Opened.Contains(new Uri("http://127.0.0.1/")), what: "the browser");
    }

    [Fact]
    public void HelpInfoAndWebsitesOpen()
    {
        var app = StartApp();
        app.Run(() => app.Shell.GoToAsync("//help"));
        app.WaitFor(() => app.Shell.CurrentPage is UserHelpPage page && Find<Label>(page).Any());

        app.Run(() => app.Shell.GoToAsync("//about"));
        app.WaitFor(() => app.Shell.CurrentPage is HelpPage);
        var texts = app.Run(() => Find<Label>(app.Shell.CurrentPage).Select(l => l.Text).ToList());
        Assert.Contains("Version 1.0.0 (0)", texts);
        // Any date passes, as long as the text after "Erstellt: " parses exactly as yyyy-MM-dd.
        Assert.Contains(texts, t => t != null && t.StartsWith("Erstellt: ") && DateTime.TryParseExact(t.Substring("Erstellt: ".Length), "yyyy-MM-dd", CultureInfo.InvariantCulture, DateTimeStyles.None, out _));

        app.Run(() => Click(Find<Button>(app.Shell.CurrentPage).Single(b => b.Text == "https://nortalio.com/")));
        // The shell's only menu item opens the vendor website. Opened keeps the order of opening,
        // which gives the expected list.
        app.Run(() => Activate(app.Shell.Items.OfType<IMenuItemController>().Single()));
        app.WaitFor(() => app.Browser.Opened.Count == 2, what: "the browser");
        Assert.Equal(new[] { new Uri("https://nortalio.com/"), new Uri("https://www.vendor.example") }, app.Browser.Opened);
    }
}
