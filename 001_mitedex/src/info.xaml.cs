/*
 * Shows the shell's saved device list as a sorted, live view and lets the user open, rename,
 * remove or add entries. While the page is visible it listens to the shell list's
 * CollectionChanged and to each item's PropertyChanged, and every change runs RefreshList.
 * RefreshList patches the bound collection in place with removes, inserts and moves. Leaving the
 * page detaches all handlers, and a flag stops repeated taps from pushing the detail page twice.
 */
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;

namespace mitedex;

public partial class info : ContentPage, IQueryAttributable
{
    /// <summary>
    /// Bound to CList once in the constructor and edited in place rather than replaced, so the list
    /// view gets per-item change notifications.
    /// </summary>
    private readonly ObservableCollection<FindDeviceProperty> visibleDevices = new();
    /// <summary>
    /// Records which items carry Device_Changed, so every handler that was added can be removed
    /// again.
    /// </summary>
    private readonly HashSet<FindDeviceProperty> observedDevices = new();
    /// <summary>
    /// Keeps the shell that was subscribed, so unsubscribing works even if Shell.Current has
    /// changed.
    /// </summary>
    private AppShell? subscribedShell;
    private bool opening;

    public info()
    {
        InitializeComponent();
        CList.ItemsSource = visibleDevices;
    }

    protected override void OnAppearing()
    {
        base.OnAppearing();
        SubscribeDevices();
    }

    protected override void OnDisappearing()
    {
        base.OnDisappearing();
        UnsubscribeDevices();
    }

    private void SubscribeDevices()
    {
        // Clears any earlier subscription first, so appearing twice does not attach handlers
        // twice.
        UnsubscribeDevices();

        if (Shell.Current is AppShell shell)
        {
            subscribedShell = shell;
            shell.devicelist.CollectionChanged += Devices_Changed;
            ObserveDevices();
        }

        RefreshList();
    }

    private void UnsubscribeDevices()
    {
        if (subscribedShell is not null)
        {
            subscribedShell.devicelist.CollectionChanged -= Devices_Changed;
        }

        foreach (var device in observedDevices)
        {
            device.PropertyChanged -= Device_Changed;
        }

        observedDevices.Clear();
        subscribedShell = null;
    }

    private void ObserveDevices()
    {
        foreach (var device in observedDevices)
        {
            device.PropertyChanged -= Device_Changed;
        }

        observedDevices.Clear();

        if (subscribedShell is null)
        {
            return;
        }

        foreach (var device in subscribedShell.devicelist)
        {
            observedDevices.Add(device);
            device.PropertyChanged += Device_Changed;
        }
    }

    private void Devices_Changed(object? sender, NotifyCollectionChangedEventArgs e)
    {
        // Re-observes the items, because added or removed entries change which objects need a
        // PropertyChanged handler.
        ObserveDevices();
        RefreshList();
    }

    private void Device_Changed(object? sender, PropertyChangedEventArgs e)
    {
        RefreshList();
    }

    /// <summary>
    /// Sorts by display name (current culture, ignoring case), then by IP, and brings
    /// visibleDevices to that order in place. Example: visible [A,C] and target [A,B,C]: B is
    /// missing at index 1 and is inserted there, giving [A,B,C]; C is already at index 2.
    /// </summary>
    private void RefreshList()
    {
        if (Shell.Current is not AppShell shell)
        {
            return;
        }

        var devices = shell.devicelist
            .OrderBy(d => d.DisplayName, StringComparer.CurrentCultureIgnoreCase)
            .ThenBy(d => d.IPAddresse, StringComparer.OrdinalIgnoreCase)
            .ToList();

        // Iterates a copy, because removing from the collection while enumerating it would throw.
        foreach (var device in visibleDevices.ToArray())
        {
            if (!devices.Contains(device))
            {
                visibleDevices.Remove(device);
            }
        }

        // Targets are walked in order, so each position before targetIndex already matches and
        // Insert or Move at targetIndex stays in range.
        for (var targetIndex = 0; targetIndex < devices.Count; targetIndex++)
        {
            var device = devices[targetIndex];
            var currentIndex = visibleDevices.IndexOf(device);

            if (currentIndex < 0)
            {
                visibleDevices.Insert(targetIndex, device);
            }
            else if (currentIndex != targetIndex)
            {
                visibleDevices.Move(currentIndex, targetIndex);
            }
        }

        CountLabel.Text = $"{devices.Count} gespeicherte Verbindungen";
    }

    private async void AddDeviceBtn_Clicked(object? sender, EventArgs e)
    {
        await Shell.Current.GoToAsync("//discovery", new ShellNavigationQueryParameters
        {
            ["startSearch"] = true
        });
    }

    private async void Device_Tapped(object? sender, TappedEventArgs e)
    {
        if (e.Parameter is FindDeviceProperty device)
        {
            await OpenDevice(device);
        }
    }

    private async Task OpenDevice(FindDeviceProperty device)
    {
        if (opening || !device.IsDevice)
        {
            return;
        }

        // Set before the await, so a second tap during navigation returns early; finally resets it
        // even if the push throws.
        opening = true;
        LoadingOverlay.IsVisible = true;

        try
        {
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

    private async void DeviceOptions_Clicked(object? sender, EventArgs e)
    {
        // The button carries its device in CommandParameter; without one, or outside AppShell,
        // nothing happens.
        if (sender is not Button { CommandParameter: FindDeviceProperty device } ||
            Shell.Current is not AppShell shell)
        {
            return;
        }

        var action = await DisplayActionSheetAsync(
            device.DisplayName,
            "Abbrechen",
            "Entfernen",
            "Öffnen",
            "Umbenennen");

        if (action == "Öffnen")
        {
            await OpenDevice(device);
        }
        else if (action == "Umbenennen")
        {
            var name = await DisplayPromptAsync(
                "Verbindung umbenennen",
                "Name dieser gespeicherten Verbindung",
                initialValue: device.DisplayName,
                maxLength: 80,
                accept: "Speichern");

            // Cancelling (null) or blank input keeps the old name; otherwise the name is trimmed
            // and saved through UpdateSettings.
            if (!string.IsNullOrWhiteSpace(name))
            {
                device.Name = name.Trim();
                shell.UpdateSettings();
            }
        }
        else if (action == "Entfernen" &&
                 await DisplayAlertAsync(
                     "Verbindung entfernen",
                     device.DisplayName + " aus der Liste entfernen?",
                     "Entfernen",
                     "Abbrechen"))
        {
            shell.RemoveDevice(device);
        }
    }

    /// <summary>
    /// Arriving here through navigation with query parameters re-syncs the list.
    /// </summary>
    public void ApplyQueryAttributes(IDictionary<string, object> query)
    {
        RefreshList();
    }
}
