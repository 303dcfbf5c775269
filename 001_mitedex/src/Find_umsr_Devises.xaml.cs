/*
 * Searches for devices either on the network through CLDeviceDiscovery or over Bluetooth through
 * WindowsBTConnection, merges each report into IpAddresses, and mirrors that list into
 * visibleDevices, which the list view shows. A search runs only while the page is active.
 * searchCancellation marks a running search, and activeSearch holds its task so that appearing,
 * tapping and transport changes can wait for it. After a completed scan, entries that scan did not
 * report are dropped. Saved flags are rechecked against the shell's devicelist whenever either
 * list changes.
 */
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using System.Text.Json;
using CL_Bluetooth;

namespace mitedex;

public partial class Find_umsr_Devises : ContentPage, IQueryAttributable
{
    public ObservableCollection<FindDeviceProperty> IpAddresses { get; } = new();
    /// <summary>
    /// The list view's source, edited in place by UpdateVisibleDevices so it keeps the same items
    /// and order as IpAddresses.
    /// </summary>
    private readonly ObservableCollection<FindDeviceProperty> visibleDevices = new();
    /// <summary>
    /// Non-null only while RefreshIpList runs. It guards against a second search, and AddBluetooth
    /// compares it by reference to ignore callbacks from an older scan.
    /// </summary>
    private CancellationTokenSource? searchCancellation;
    /// <summary>
    /// Remembers the shell whose devicelist event was subscribed, so OnDisappearing unsubscribes
    /// that same instance and OnAppearing never subscribes twice.
    /// </summary>
    private AppShell? subscribedShell;
    private bool pageActive;
    /// <summary>
    /// Set only after a completed scan. Clearing it makes the next appearance or request start a
    /// fresh search.
    /// </summary>
    private bool searched;
    private bool opening;
    private Task? activeSearch;

    public Find_umsr_Devises()
    {
        InitializeComponent();
        ipAddressListView.ItemsSource = visibleDevices;
        TransportPicker.SelectedIndex = 0;
    }

    public void ApplyQueryAttributes(IDictionary<string, object> query)
    {
        // Only a boolean true triggers this. If the page is not showing, the search starts at the
        // next OnAppearing because searched is now false.
        if (query.TryGetValue("startSearch", out var value) && value is true)
        {
            searched = false;
            if (pageActive) _ = StartSearchAsync();
        }
    }

    protected override async void OnAppearing()
    {
        base.OnAppearing();
        pageActive = true;
        if (Shell.Current is AppShell shell && subscribedShell is null)
        {
            subscribedShell = shell;
            shell.devicelist.CollectionChanged += SavedDevices_Changed;
        }
        UpdateSavedState();
        UpdateVisibleDevices();
        // Waits for a running search to finish, for example one cancelled when the page
        // disappeared, so its finally has cleared searchCancellation. Otherwise StartSearchAsync
        // would just return that old task.
        if (activeSearch is not null) await activeSearch;
        if (pageActive && !searched) await StartSearchAsync();
    }

    protected override void OnDisappearing()
    {
        pageActive = false;
        // The cancelled search's finally sees pageActive false, so it neither prunes the list nor
        // sets searched, and the search repeats on return.
        searchCancellation?.Cancel();
        if (subscribedShell is not null) subscribedShell.devicelist.CollectionChanged -= SavedDevices_Changed;
        subscribedShell = null;
        base.OnDisappearing();
    }

    private void SavedDevices_Changed(object? sender, NotifyCollectionChangedEventArgs e) => UpdateSavedState();

    private void UpdateSavedState()
    {
        if (Shell.Current is not AppShell shell) return;
        foreach (var device in IpAddresses)
            device.IsSaved = shell.devicelist.Any(d => string.Equals(d.IPAddresse, device.IPAddresse, StringComparison.OrdinalIgnoreCase));
	}

	private void UpdateVisibleDevices()
	{
        // First removes entries no longer in IpAddresses, then inserts missing ones at their
        // index. For example, IpAddresses [A,B,C] with visible [A,C] inserts B at position 1.
        foreach (var device in visibleDevices.ToArray())
            if (!IpAddresses.Contains(device)) visibleDevices.Remove(device);
        for (var i = 0; i < IpAddresses.Count; i++)
            if (!visibleDevices.Contains(IpAddresses[i])) visibleDevices.Insert(i, IpAddresses[i]);
		CountLabel.Text = $"{IpAddresses.Count} Geräte gefunden";
	}

	private async void OnRefreshButtonClicked(object sender, EventArgs e) => await StartSearchAsync();

    private Task StartSearchAsync()
    {
        // While a search runs, callers get the existing task instead of starting a second one.
        if (searchCancellation is not null) return activeSearch ?? Task.CompletedTask;
        return activeSearch = RefreshIpList();
    }

    private async void ManualAddress_Clicked(object sender, EventArgs e) =>
        await Shell.Current.GoToAsync("devdesc");

    private bool SearchBluetooth => TransportPicker.SelectedIndex == 1;

    private async void Transport_Changed(object? sender, EventArgs e)
    {
        // Returns while the named controls are not yet assigned.
        if (ManualAddressButton is null || EmptyHint is null) return;
        ManualAddressButton.IsVisible = !SearchBluetooth;
        EmptyHint.Text = SearchBluetooth
            ? "Bluetooth am Handy und am CL-Gerät einschalten. Es ist kein WLAN erforderlich."
            : "Verbinde dein Handy und die CL-Geräte mit demselben Netzwerk.";
        searched = false;
        // Results from the previous transport are discarded before the new search.
        IpAddresses.Clear();
        UpdateVisibleDevices();
        if (pageActive) await StartSearchAsync();
    }

    private async Task RefreshIpList()
    {
        if (searchCancellation is not null || !pageActive) return;
        // Captured once so the final status message matches the scan that actually ran.
        var bluetooth = SearchBluetooth;
        // Disposed when the method returns, after the finally block has already cleared
        // searchCancellation.
        using var cancellation = new CancellationTokenSource();
        searchCancellation = cancellation;
        RefreshBtn.IsEnabled = TransportPicker.IsEnabled = false;
        SearchIndicator.IsVisible = SearchIndicator.IsRunning = true;
        SearchStatus.Text = bluetooth ? "Suche nach Bluetooth-Geräten …" : "Suche im Netzwerk …";
        HashSet<string> seen = new(StringComparer.OrdinalIgnoreCase);
        var completed = false;
        try
        {
            if (bluetooth) await CL_Bluetooth.WindowsBTConnection.ScanAsync((address, name) => AddBluetooth(address, name, seen, cancellation), cancellation.Token);
            else await CLDeviceDiscovery.ScanAsync(device =>
            {
                // Reports that arrive after the page was left or the scan was cancelled are
                // ignored.
                if (!pageActive || cancellation.IsCancellationRequested) return;
                seen.Add(device.IPAddresse);
                var existing = IpAddresses.FirstOrDefault(d => d.IPAddresse == device.IPAddresse);
                // A known address keeps its existing object and only updates the name.
                if (existing is null) IpAddresses.Add(device); else existing.Name = device.Name;
                UpdateSavedState();
                UpdateVisibleDevices();
            }, cancellation.Token);
            await MainThread.InvokeOnMainThreadAsync(() => { });
            completed = true;
        }
        catch (OperationCanceledException) { }
        catch (Exception ex) { if (pageActive) SearchStatus.Text = "Suche fehlgeschlagen: " + ex.Message; }
        finally
        {
            // Pruning happens only after a full scan while the page is visible. For example, list
            // [X,Y] and a scan reporting Y and Z leaves [Y,Z].
            if (completed && pageActive)
            {
                foreach (var device in IpAddresses.ToArray())
                    if (!seen.Contains(device.IPAddresse)) IpAddresses.Remove(device);
                searched = true;
                UpdateVisibleDevices();
                SearchStatus.Text = IpAddresses.Count == 0
                    ? bluetooth ? "Keine BLE-Geräte gefunden. Gerät einschalten; eine andere BLE-Verbindung gegebenenfalls schließen." : "Keine Geräte gefunden. Netzwerk prüfen und erneut suchen."
                    : $"Suche abgeschlossen · {IpAddresses.Count} Geräte gefunden.";
            }
            else if (cancellation.IsCancellationRequested) SearchStatus.Text = "Suche unterbrochen. Du kannst erneut suchen.";
            searchCancellation = null;
            RefreshBtn.IsEnabled = TransportPicker.IsEnabled = true;
            RefreshBtn.Text = "Erneut suchen";
            SearchIndicator.IsVisible = SearchIndicator.IsRunning = false;
        }
    }

    private void AddBluetooth(string address, string name, HashSet<string> seen, CancellationTokenSource scan)
    {
        MainThread.BeginInvokeOnMainThread(() =>
        {
            // Drops a queued report if the page is inactive, a newer scan has replaced this one,
            // or this scan was cancelled.
            if (!pageActive || !ReferenceEquals(searchCancellation, scan) || scan.IsCancellationRequested) return;
            // The prefix keeps Bluetooth addresses apart from network addresses in the shared
            // IPAddresse field and in the seen set.
            var endpoint = "BT:" + address;
            seen.Add(endpoint);
            if (!IpAddresses.Any(d => d.IPAddresse == endpoint)) IpAddresses.Add(new FindDeviceProperty { IPAddresse = endpoint, Name = name, IsDevice = true });
            UpdateSavedState();
            UpdateVisibleDevices();
        });
    }

    private async void Device_Tapped(object sender, TappedEventArgs e)
    {
        // opening blocks repeated taps while a device is being opened. Entries whose IsDevice is
        // false are ignored.
        if (opening || e.Parameter is not FindDeviceProperty selectedDevice || !selectedDevice.IsDevice) return;
        opening = true;
        LoadingOverlay.IsVisible = true;
        try
        {
            searchCancellation?.Cancel();
            // Waits until the search's finally has run before navigating away.
            if (activeSearch is not null) await activeSearch;
            // Prefers the saved entry with the same address, compared case-insensitively, and
            // falls back to the tapped result.
            var device = Shell.Current is AppShell shell
                ? shell.devicelist.FirstOrDefault(d => string.Equals(d.IPAddresse, selectedDevice.IPAddresse, StringComparison.OrdinalIgnoreCase)) ?? selectedDevice
                : selectedDevice;
		await Navigation.PushAsync(new CL_Device_Page(device));
	}
	catch (Exception ex)
	{
		await DisplayAlertAsync("Gerät öffnen", ex.Message, "OK");
	}
        finally
        {
            opening = false;
            LoadingOverlay.IsVisible = false;
        }
    }

    private async void OnSavePageButtonClicked(object sender, EventArgs e)
    {
        if (sender is not Button { CommandParameter: FindDeviceProperty device } || !device.IsDevice || Shell.Current is not AppShell shell) return;
        try
        {
            var added = shell.InsertNewDevice(device);
            // Refreshes the flags at once; while the page is subscribed, the devicelist event also
            // triggers this.
            UpdateSavedState();
            SearchStatus.Text = added ? device.DisplayName + " zu den Verbindungen hinzugefügt." : "Diese Verbindung ist bereits gespeichert.";
        }
        catch (Exception ex)
        {
            await DisplayAlertAsync("Verbindung speichern", ex.Message, "OK");
        }
    }
}
