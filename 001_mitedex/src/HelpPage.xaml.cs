/*
 * Help page that binds to itself to show the app version, build string and a build date read from
 * assembly metadata, and opens a website, alerting the user if it can't be opened.
 */
using System.Reflection;

namespace mitedex;

public partial class HelpPage : ContentPage
{
    public string AppVersion
    {
        get
        {
            return $"Version {AppInfo.Current.VersionString} ({AppInfo.Current.BuildString})";
        }
    }

    public string BuildDate
    {
        get
        {
            return GetBuildDate();
        }
    }

    public HelpPage()
    {
        InitializeComponent();
        // The page is its own binding context, so XAML bindings read AppVersion and BuildDate from
        // it.
        BindingContext = this;
    }

    private async void Website_Clicked(object? sender, EventArgs e)
    {
        try
        {
            var isLaunched = await Browser.Default.OpenAsync("https://nortalio.com/");
            // A false result means no launch without an exception; thrown errors are caught below.
            if (!isLaunched)
            {
                await DisplayAlertAsync("Website öffnen", "Die Website konnte nicht geöffnet werden.", "OK");
            }
        }
        catch
        {
            await DisplayAlertAsync("Website öffnen", "Die Website konnte nicht geöffnet werden. Bitte prüfe, ob ein Browser verfügbar ist.", "OK");
        }
    }

    private static string GetBuildDate()
    {
        var buildDate = Assembly
            .GetExecutingAssembly()
            .GetCustomAttributes<AssemblyMetadataAttribute>()
            .FirstOrDefault(a => a.Key == "BuildDate");

        // A missing or blank attribute yields "unbekannt"; otherwise the raw string is returned.
        return string.IsNullOrWhiteSpace(buildDate?.Value) ? "unbekannt" : buildDate.Value;
    }
}
