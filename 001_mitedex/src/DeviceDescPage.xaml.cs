/*
 * Lets the user enter a device name and IP address, probe that address over UDP for version
 * information, and save it to the AppShell's device list. The check handler locks the buttons
 * while it runs, then enables Save on a successful reply and disables it on failure. Save builds a
 * device record, asks the shell to insert it and navigates back.
 */
using System.Net.Sockets;
using CL_Bluetooth;
using valleLia.Blocks;
using Microsoft.Maui.Controls;
using valleLia.Interface;
using valleLia.Command;

namespace mitedex;

public partial class DeviceDescPage : ContentPage
{
    /// <summary>
    /// Blocks a second check from starting while one is still awaiting; the finally block clears
    /// it.
    /// </summary>
    private bool _checking;

    public string DeviceIP { get; set; } = "";
    public string DeviceName { get; set; } = string.Empty; 

    public DeviceDescPage()
    {
        InitializeComponent();
        // The page is its own binding context, so bindings on it resolve against DeviceIP and
        // DeviceName.
        BindingContext = this;
    }

    private async void SaveBtn_Clicked(object sender, EventArgs e)
    {
        try
        {
            if (Shell.Current is not AppShell shell)
            {
                await DisplayAlert("Fehler", "AppShell wurde nicht gefunden.", "OK");
                return;
            }

            var dev = new FindDeviceProperty
            {
                Name        = DeviceName?.Trim() ?? string.Empty,
                IPAddresse  = DeviceIP?.Trim() ?? string.Empty,
                IsDevice    = true
            };

            // A false result means the shell rejected the record, so the page shows a notice and
            // stays open.
            bool ok = shell.InsertNewDevice(dev);

            if (!ok)
            {
                await DisplayAlert("Hinweis", "Diese Verbindung ist bereits gespeichert oder ungültig.", "OK");
                return;
            }

            await Shell.Current.GoToAsync("..");
        }
        catch (Exception ex)
        {
            await DisplayAlert("Fehler beim Speichern", ex.Message, "OK");
        }
    }

    private async void CheckBtn_Clicked(object sender, EventArgs e)
    {
        if (_checking) return;

        _checking = true;
        CheckBtn.IsEnabled = false;
        SaveBtn.IsEnabled = false;
        CancelBtn.IsEnabled = false;
        CheckBtn.Text = "Verbindung wird geprüft …";

        string address = DeviceIP?.Trim() ?? string.Empty;

        try
        {
            // The duplicate test compares IP addresses case-insensitively and runs before any
            // network call.
            if (Shell.Current is AppShell shell && shell.devicelist.Any(d =>
                string.Equals(d.IPAddresse, address, StringComparison.OrdinalIgnoreCase)))
            {
                throw new Exception("Das Gerät ist bereits vorhanden");
            }

            if (string.IsNullOrWhiteSpace(address))
                throw new Exception("Bitte eine IP-Adresse eingeben.");

            // The blocking UDP query runs on the thread pool so the UI stays responsive.
            byte[] result = await Task.Run(() =>
                new Commands(UMSRInterface.InitFromNetUDP(address)).umsr_SystemGetVersionInfo());

            // If the IP was edited while the query ran, the reply belongs to the old address and
            // is dropped without a message, leaving Save as it was.
            if (!string.Equals(address, DeviceIP?.Trim(), StringComparison.OrdinalIgnoreCase))
                return;

            if (result is null)
                throw new Exception("Kein Gerät erreicht!");

            // The reply is decoded as ASCII and trailing NUL, CR and LF characters are removed, so
            // "1.2\0\0" becomes "1.2".
            string answer = System.Text.Encoding.ASCII
                .GetString(result)
                .TrimEnd('\0', '\n', '\r');
            answer = "api\t" + umsrBlock.APIVearsion + answer;
            answer += "\n\nVerbindung erfolgreich hergestellt!";
            await DisplayAlert("Info", answer, "OK");
            SaveBtn.IsEnabled = true;
        }
        catch (Exception ex)
        {
            // Any failure disables Save, so this path cannot save an address that failed its
            // check.
            SaveBtn.IsEnabled = false;
            await DisplayAlert("Fehler", ex.Message, "OK");
        }
        finally
        {
            _checking = false;
            CheckBtn.Text = "Verbindung prüfen";
            CheckBtn.IsEnabled = true;
            CancelBtn.IsEnabled = true;
        }
    }

    private async void CancelBtn_Clicked(object sender, EventArgs e)
    {
        await Shell.Current.GoToAsync("..");
    }

    /// <summary>
    /// Returning false leaves the hardware back button with its default navigation.
    /// </summary>
    protected override bool OnBackButtonPressed() => false;
}
