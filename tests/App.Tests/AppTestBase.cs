// The app's tests run it through the host (stubs/AppHost) against the device stand-in of
// DeviceStandInFixture, which the app reaches through the settings of its connections and searches.
using DeviceStandIn;
using mitedex;
using Xunit;

[Collection(DeviceStandInFixture.Collection)]
public abstract class AppTestBase : IDisposable
{
    protected readonly DeviceStandInFixture device;
    private readonly List<AppHost.AppHost> hosts = new();

    protected AppTestBase(DeviceStandInFixture device)
    {
        this.device = device;
        device.Reset();
        Environment.SetEnvironmentVariable("CL_DEVICE_TCP", device.TcpPort.ToString());
        Environment.SetEnvironmentVariable("CL_DEVICE_UDP", device.UdpPort.ToString());
        Environment.SetEnvironmentVariable("CL_DEVICE_DISCOVERY", "127.0.0.1:" + device.UdpPort);
        Environment.SetEnvironmentVariable("CL_SERVICE_DISCOVERY", "127.0.0.1:" + device.ServicePort);
    }

    protected DeviceState State => device.State;

    /// <summary>
    /// Starts the app; saved connections are given as name, address pairs.
    /// </summary>
    protected AppHost.AppHost StartApp(params (string Name, string Address)[] saved)
    {
        var preferences = new Dictionary<string, object> { ["ipcount"] = saved.Length };
        for (int i = 0; i < saved.Length; i++)
        {
            preferences["name" + i] = saved[i].Name;
            preferences["ip" + i] = saved[i].Address;
        }
        var host = AppHost.AppHost.Start(preferences);
        hosts.Add(host);
        host.WaitFor(() => host.Shell.CurrentPage?.IsLoaded == true, what: "the first page");
        return host;
    }

    /// <summary>
    /// Taps the view of a list item that opens the item.
    /// </summary>
    protected static void TapItem(Element page, Func<object, bool> item) =>
        AppHost.AppHost.Tap(AppHost.AppHost.Find<View>(page).First(v => v.GestureRecognizers.OfType<TapGestureRecognizer>().Any(t => item(t.CommandParameter))));

    /// <summary>
    /// Starts the app with the stand-in saved and opens it from the list, as a tap does; waits until
    /// its sheets are loaded.
    /// </summary>
    protected (AppHost.AppHost App, CL_Device_Page Page) OpenDevicePage()
    {
        var app = StartApp(("Anlage", "127.0.0.1"));
        app.Run(() => TapItem(app.Shell.CurrentPage, p => p is FindDeviceProperty { Name: "Anlage" }));
        app.WaitFor(() => app.Shell.CurrentPage is CL_Device_Page { AusgewählteKategorie: not null } page
            && AppHost.AppHost.Find<CLDesignerItemView>(page).Any(), what: "the device page");
        return (app, (CL_Device_Page)app.CurrentPage);
    }

    public void Dispose()
    {
        foreach (var host in hosts) host.Dispose();
    }
}
