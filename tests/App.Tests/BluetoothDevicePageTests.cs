// The app on Bluetooth: its search finds the device that the Windows Bluetooth stand-in
// (stubs/WindowsBluetooth) advertises for the device stand-in, and its device page opens the "BT:"
// address through 002_CLBluetooth.
using mitedex;
using Xunit;
using static AppHost.AppHost;

public class BluetoothDevicePageTests : AppTestBase
{
    public BluetoothDevicePageTests(DeviceStandInFixture device) : base(device) { }

    [Fact]
    public void BluetoothSearchFindsTheStandInWhoseDevicePageOpens()
    {
        Environment.SetEnvironmentVariable("CL_BLUETOOTH_DEVICES", "0A1B2C3D4E5F,StandIn,0A0B0C0D0E0F,127.0.0.1:" + device.TcpPort);
        var app = StartApp();
        app.Run(() => Click(Find<Button>(app.Shell.CurrentPage).First(b => b.Text == "Gerät hinzufügen")));
        app.WaitFor(() => app.Shell.CurrentPage is Find_umsr_Devises page && Find<Label>(page).Any(l => l.Text?.StartsWith("Suche abgeschlossen") == true),
            what: "the network search");

        // Picking index 1 of the page's only picker starts a second search, the Bluetooth one,
        // which the next wait awaits.
        app.Run(() => Find<Picker>(app.Shell.CurrentPage).Single().SelectedIndex = 1);
        app.WaitFor(() => Find<Label>(app.Shell.CurrentPage).Any(l => l.Text?.StartsWith("Suche abgeschlossen") == true), what: "the Bluetooth search");
        // The found device's address is "BT:" followed by the 12 hex digits of the configured
        // address.
        var save = app.Run(() => Find<Button>(app.Shell.CurrentPage).Single(b => b.CommandParameter is FindDeviceProperty { Name: "StandIn", IPAddresse: "BT:0A1B2C3D4E5F" }));
        app.Run(() => Click(save));

        app.Run(() => TapItem(app.Shell.CurrentPage, p => p is FindDeviceProperty { IPAddresse: "BT:0A1B2C3D4E5F" }));
        app.WaitFor(() => app.Shell.CurrentPage is CL_Device_Page { AusgewählteKategorie.Name: "Anlage" } page && Find<CLDesignerItemView>(page).Any(),
            what: "the device page");
    }
}
