/*
 * Keeps a list of known devices, mirrors it into Preferences as indexed keys plus a count, and
 * adds or removes one flyout entry per device. The constructor reloads the list from Preferences.
 * InsertNewDevice, RemoveDevice and RemoveDeviceByTitel call UpdateSettings after changing the
 * list, so the stored keys follow it. Flyout entries are matched to list items by title, which is
 * the item's FullName.
 */
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.Controls;
using System.Collections.ObjectModel;

namespace mitedex 
{
    public partial class AppShell : Shell
    {
        /// <summary>
        /// The position of an item in this list is the index i used in the stored keys "ip"+i,
        /// "name"+i and "page"+i.
        /// </summary>
        public ObservableCollection<FindDeviceProperty> devicelist = new ObservableCollection<FindDeviceProperty>();

        public AppShell() 
        {
            InitializeComponent();

            // Lets DeviceDescPage be reached by navigating to the route name "devdesc".
            Routing.RegisterRoute("devdesc", typeof(DeviceDescPage));

            // Update List
            UpdateIPList();
        }
        private async void OpenNortaLioWebsite(object sender, EventArgs e)
        {
            // The flyout is closed first. Any failure to open the browser is shown as an alert
            // with the exception message, so it does not escape this async void handler.
            FlyoutIsPresented = false;

            try
            {
                await Browser.Default.OpenAsync(
                    "https://www.vendor.example",
                    BrowserLaunchMode.SystemPreferred);
            }
            catch (Exception ex)
            {
                await DisplayAlertAsync(
                    "Website konnte nicht geöffnet werden",
                    ex.Message,
                    "OK");
            }
        }

        protected override void OnNavigating(ShellNavigatingEventArgs args)
        {
            base.OnNavigating(args);
        }

        private void Shell_Loaded(object sender, EventArgs e)
        {
        }

        public void DeviceToShellMenu(FindDeviceProperty item)
        {
            // The route is "umsr" plus the IP with colons turned into underscores, so "fe80::1"
            // becomes "umsrfe80__1". The title is FullName, which the remove methods later search
            // for.
            ShellContent sc = new ShellContent
            {
                Route = "umsr" + item.IPAddresse.Replace(":", "_"),
                Title = item.FullName,
                BindingContext = item,
            };
            // Inhalt
            CL_Device_Page cdp = new CL_Device_Page();
            // The entry is added to Shell.Current, not necessarily to this instance.
            cdp.ipaddr = item.IPAddresse;
            sc.Content = cdp;

            // und einfügen
            Shell.Current.Items.Add(sc);
        }

        /// <summary>
        /// Returns false for null, for a non-device or for a blank IP, and also when the IP is
        /// already listed (compared ignoring case). Otherwise it adds a new item that copies only
        /// the listed fields, with IsDevice forced to true, and then persists the list.
        /// </summary>
        public bool InsertNewDevice(FindDeviceProperty item)
        {
            // Nur Geräte berücksichtigen
            if (item == null || item.IsDevice == false ||
                string.IsNullOrWhiteSpace(item.IPAddresse))
            {
                return false; // Nichts überschrieben
            }

            // Existiert bereits eine Verbindung zu dieser IP-Adresse?
            bool exists = devicelist.Any(d =>
                string.Equals(d.IPAddresse, item.IPAddresse, StringComparison.OrdinalIgnoreCase));

            if (exists)
            { 
                return false;
            }

            // Nur unveränderliche / persistente Daten speichern
            FindDeviceProperty saveItem = new FindDeviceProperty
            {
                IPAddresse = item.IPAddresse,
                Name = item.Name,
                Kennung = item.Kennung,
                HWVersion = item.HWVersion,
                FWVersion = item.FWVersion,
                SystemID = item.SystemID,
                SerialNr = item.SerialNr,
                IsDevice = true,
                lastPageNr = item.lastPageNr
            };

            // Neue Verbindung hinzufügen
            devicelist.Add(saveItem);

            // Einstellungen speichern
            UpdateSettings();

            // Melden, das etwas eingefügt wurde
            return true;
        }

        private void Shell_Unloaded(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Old keys are removed up to the previous count before the current list is written from
        /// index 0. If the list shrank from 3 to 2, keys ip2, name2 and page2 are deleted and not
        /// written again.
        /// </summary>
        public void UpdateSettings()
        {
            // --- Alte Einträge löschen ---
            int oldCount = Preferences.Default.Get("ipcount", 0);

            for (int i = 0; i < oldCount; i++)
            {
                Preferences.Default.Remove("ip" + i);
                Preferences.Default.Remove("name" + i);
                Preferences.Default.Remove("page" + i);

            }

            // --- Ansonsten alle neu schreiben ---
            for (int i = 0; i < devicelist.Count; i++)
            {
                var item = devicelist[i];

                // A null IP is stored as empty. UpdateIPList skips blank IPs, so such an entry is
                // lost after a reload.
                Preferences.Default.Set("ip" + i, item.IPAddresse ?? string.Empty);
                Preferences.Default.Set("name" + i, item.Name ?? string.Empty);
                // The page number is stored as a string. UpdateIPList parses it back with
                // int.TryParse.
                Preferences.Default.Set("page" + i, item.lastPageNr.ToString());
            }

            // The count is written last. It is the only bound UpdateIPList uses when reading.
            Preferences.Default.Set("ipcount", devicelist.Count);
        }

        // Device mit dem angegebenen Titel löschen
        public void RemoveDeviceByTitel(string titel)
        {
            // item suchen
            var item = Shell.Current.Items
                .FirstOrDefault(t => t.Title == titel);

            // oder löschen
            if (item != null)
            {
                // Only the first flyout item with a matching title is removed.
                Shell.Current.Items.Remove(item);
            }
            // Aus der Liste löschen
            var dev = devicelist.FirstOrDefault(d => d.FullName == titel);
            // The list entry is looked up separately by FullName. The settings are saved even if
            // nothing matched.
            if (dev != null)
            {
                devicelist.Remove(dev);
            }
            UpdateSettings();
        }

        // Zum Löschen eines ShellMenus
        public void RemoveDevice(FindDeviceProperty dev)
        {
            // Shelln löschen
            var item = Shell.Current.Items
                .FirstOrDefault(t => t.Title == dev.FullName);

            if (item != null)
            {
                Shell.Current.Items.Remove(item);
            }
            // Aus der Liste löschen
            devicelist.Remove(dev);

            // Einstellungen speichern
            UpdateSettings();
        }


        // Gespeicherte IP-addressen der Geräte anzeigen
        public bool UpdateIPList()
        {
            // Liste löschen
            devicelist.Clear();

            // IP-Adressen lesen,
            // Anzahl der gespeicherten IP-Adressen ermitteln
            int count = Preferences.Default.Get("ipcount", 0);

            // Alle Einträge durchsuchen
            for (int i = 0; i < count; i++)
            {
                // Prüfen, ob für diesen Index überhaupt eine IP vorhanden ist
                if (Preferences.Default.ContainsKey("ip" + i))
                {
                    // Gespeicherten Einträge holen
                    string savedIP = Preferences.Default.Get<string>("ip" + i, string.Empty);

                    // Nur gültige Einträge verwenden
                    if (!string.IsNullOrWhiteSpace(savedIP))
                    {
                        // Only IP, name and page are restored; fields such as Kennung or SerialNr
                        // keep their defaults. Indices with a missing or blank IP are skipped, so
                        // the restored items close up the gaps.
                        string savedName = Preferences.Default.Get<string>("name" + i, string.Empty);
                        // An unparsable page value leaves savedpage at 0.
                        int.TryParse(Preferences.Default.Get<string>("page" + i, "0"), out int savedpage);
                        devicelist.Add(new FindDeviceProperty
                        {
                            IPAddresse = savedIP,
                            Name = savedName,
                            IsDevice = true,
                            lastPageNr = savedpage
                        });
                    }
                }
            }
            // Returns true in every case.
            return true;
        }
    }
}
