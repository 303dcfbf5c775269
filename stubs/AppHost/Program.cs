// App host (stubs/AppHost): starts the app (001_mitedex) as its Windows head would, shows its first
// page (its title and texts, on the console) and keeps it running until Ctrl+C. Saved connections may be
// given as "name=address" arguments, as the preferences of an earlier run would hold them.
//
//   dotnet run --project stubs/AppHost -- [name=address ...]
var preferences = new Dictionary<string, object>();
foreach (var (pair, i) in args.Select((a, i) => (a.Split('=', 2), i)))
{
    preferences["name" + i] = pair[0];
    preferences["ip" + i] = pair.Length > 1 ? pair[1] : pair[0];
}
preferences["ipcount"] = args.Length;

using var host = AppHost.AppHost.Start(preferences);
host.WaitFor(() => host.Shell.CurrentPage?.IsLoaded == true, what: "the first page");
host.Run(() =>
{
    var page = host.Shell.CurrentPage;
    Console.WriteLine($"App host: {AppInfo.Current.Name} {AppInfo.Current.VersionString} started; its window shows \"{page.Title}\":");
    static bool Shown(Element e) => e is not VisualElement { IsVisible: false } && (e.Parent == null || Shown(e.Parent));
    foreach (var label in AppHost.AppHost.Find<Label>(page).Where(l => Shown(l) && !string.IsNullOrWhiteSpace(l.Text)))
        Console.WriteLine("  " + label.Text);
});
Console.WriteLine("Ctrl+C ends it.");
var end = new TaskCompletionSource();
Console.CancelKeyPress += (s, e) => { e.Cancel = true; end.TrySetResult(); };
await end.Task;
