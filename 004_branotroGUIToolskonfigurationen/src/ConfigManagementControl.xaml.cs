/*
 * A WPF control that manages the configuration files stored on the device taken from its
 * DataContext. It can list, back up, upload, delete, rename, read and activate those files. The
 * Loaded handler caches the device and fills the list, and the button handlers later depend on
 * that cached field. After each command that changes the device's files, the handler calls
 * ReloadFiles so that ConfigList shows the device's current listing again. Reading a file turns
 * its bytes into a separate device object, which is passed to subscribers of
 * ProcessUMSRDeviceIsRead.
 */
using System;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using valleLia.Command;
using valleLia.umsrSystem;

namespace branotro_GUITools.konfigurationen
{
    /// <summary>
    /// Interaction logic for ConfigManagementControl.xaml
    /// </summary>
    public partial class ConfigManagementControl : UserControl
    {
        #region Events
        /// <summary>
        /// Raised with a device object built from the bytes of a file read from the device; the
        /// sender is this control.
        /// </summary>
        public event EventHandler<umsrDevice> ProcessUMSRDeviceIsRead;
        #endregion

        /// <summary>
        /// Assigned only in UserControl_Loaded, so until then ReloadFiles returns without doing
        /// anything.
        /// </summary>
        private umsrDevice umsrDevice = null;

        public ConfigManagementControl()
        {
            InitializeComponent();
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            // If the DataContext is not a umsrDevice, this gives null, and the else branch below
            // disables the whole control.
            umsrDevice = this.DataContext as umsrDevice;
            if ((umsrDevice != null) && (umsrDevice.commands != null))
            {
                // With a simulated connection no file commands are sent: the note is shown and
                // every button is disabled through IsEnabled.
                if (umsrDevice.connection is xSimCtrl.SimulationsInterface)
                {
                    SimNoteBorder.Visibility = System.Windows.Visibility.Visible;
                    this.IsEnabled = false;
                }
                else
                {
                    try
                    {
                        ReloadFiles();
                    }
                    catch (Exception ex)
                    {
                        // Only this exact message disables the control and shows NoteBorder; any
                        // other exception is caught and ignored, so the list stays empty while the
                        // control stays enabled.
                        if (ex.Message == "Fehler in der Commandverarbeitung: 2")
                        {
                            this.IsEnabled = false;
                            NoteBorder.Visibility = System.Windows.Visibility.Visible;
                        }
                    }
                }
            }
            else
                this.IsEnabled = false;
        }


        private void ReloadBtn_Click(object sender, RoutedEventArgs e)
        {
            ReloadFiles();
        }

        private void ReloadFiles()
        {
            if ((umsrDevice == null) || (umsrDevice.commands == null))
                return;

            byte[] filesdata = umsrDevice.commands.umsr_FileGetConfigFileList();
            if (filesdata == null)
                return;

            // The device returns the file names as UTF-8 text separated by newlines; for example
            // "a.bin\nb.bin" becomes two entries, and a trailing newline adds an empty entry.
            string files = System.Text.Encoding.UTF8.GetString(filesdata);
            string[] filelist = files.Split('\n');
            ConfigList.ItemsSource = filelist;
        }

        private void SaveConfigBtn_Click(object sender, RoutedEventArgs e)
        {
            // The name is built from hours, minutes, seconds, day, month and a two-digit year,
            // separated by underscores.
            string filename = "backup_" + DateTime.Now.ToString("HH_mm_ss_dd_MM_yy") + ".bin";
            if (umsrDevice == null)
                return;

            // The device writes the backup under the generated name, and the reload then lists it.
            umsrDevice.commands.umsr_FileBackupToFile(filename);
            ReloadFiles();
        }

        private void RemoveConfigBtn_Click(object sender, RoutedEventArgs e)
        {
            string filename = ConfigList.SelectedItem as string;
            if (filename != null)
            {
                // The name is sent exactly as it appears in the list.
                byte result = umsrDevice.commands.umsr_FileDeleteConfigFile(filename);
                ReloadFiles();
            }
            else
            {
                MessageBox.Show("Es ist aktuell keine Datei in der Liste ausgewählt.");
            }

        }

        private void ReadConfigBtn_Click(object sender, RoutedEventArgs e)
        {
            string filename = ConfigList.SelectedItem as string;

            if (filename != null)
            {
                byte[] filedata = umsrDevice.commands.umsr_FileGetConfigFileData(filename);
                if (filedata != null)
                {
                    // This device object is built from the file's bytes and is separate from the
                    // connected umsrDevice.
                    umsrDevice executionhardware = new umsrDevice(filedata);
                    if (executionhardware == null)
                        return;
                    // If nobody has subscribed, the file is read and then discarded.
                    if (ProcessUMSRDeviceIsRead != null)
                    {
                        ProcessUMSRDeviceIsRead(this, executionhardware);
                    }
                }
            }
            else
            {
                MessageBox.Show("Es ist aktuell keine Datei in der Liste ausgewählt.");
            }
        }

        private void WrileConfigBtn_Click(object sender, RoutedEventArgs e)
        {
            Microsoft.Win32.OpenFileDialog dlg = new Microsoft.Win32.OpenFileDialog();
            dlg.FileName = "";
            dlg.FilterIndex = 1;
            // FilterIndex 1 makes the .umsr filter the one selected first.
            dlg.Filter = "µMSR-Konfiguration (*.umsr)|*.umsr|µMSR-Simulation (*.umsrsim)|*.umsrsim|All files (*.*)|*.*";

            Nullable<bool> result = dlg.ShowDialog();
            if (result == true)
            {
                // The device object itself sends the chosen local file, and the list is then
                // refreshed to show it.
                umsrDevice.WriteConfigFileToDevice(dlg.FileName);
                ReloadFiles();
            }            
        }

        private void SetSelectetConfigBtn_Click(object sender, RoutedEventArgs e)
        {
            string filename = ConfigList.SelectedItem as string;
            if (filename != null)
            {
                // The user must confirm because activating a configuration resets the hardware.
                MessageBoxResult result = MessageBox.Show( "Die ausgewählte Datei wird als aktuelle Konfiguration gesetzt."
                    + Environment.NewLine + "Dabei wird ein Reset der Hardware ausgeführt!"
                    + Environment.NewLine + "Anschließend muss das Konfigurtionsprogramm neu gestartet werden."
                    + Environment.NewLine + "(Das Konfigurationsprogramm wird automatisch geschlossen.)"
                    + Environment.NewLine + Environment.NewLine + "Möchten Sie den Vorgang jetzt durchführen?",
                    "Neustart", MessageBoxButton.YesNo, MessageBoxImage.Question);

                if (result == MessageBoxResult.Yes)
                {
                    try
                    {
                        // Any exception here is ignored, so once the user has confirmed, the
                        // application shuts down whether or not the command succeeded.
                        byte[] resultdata = umsrDevice.commands.umsr_FileSetConfigFileToWork(filename);
                    }
                    catch
                    {

                    }
                    Application.Current.Shutdown();
                }
            }
            else
            {
                MessageBox.Show("Es ist aktuell keine Datei in der Liste ausgewählt.");
            }
        }

        private void RenameSelectetConfigBtn_Click(object sender, RoutedEventArgs e)
        {
            string filename = ConfigList.SelectedItem as string;
            if (filename != null)
            {
                RenameFileWindow winRaneame = new RenameFileWindow();
                winRaneame.fullfilename = filename;
                // The rename window is given ".bin" as the extension, and its fullfilename
                // property, read after the dialog closes, becomes the new name.
                winRaneame.FileExtString = ".bin";
                Nullable<bool> result = winRaneame.ShowDialog();
                // A cancel, or a dialog closed without a result, leaves the file unchanged.
                if ((result == false) || (result == null))
                {
                    return;
                }
                string newfilename = winRaneame.fullfilename;
                {
                    byte resultdata = umsrDevice.commands.umsr_FileReNameConfigFile(filename, newfilename);
                    // A nonzero result byte counts as failure; the list is reloaded either way.
                    if (resultdata != 0)
                        MessageBox.Show("Es ist ein Fehler beim umbenennen der Datei aufgetreten.");

                    ReloadFiles();
                }
            }
            else
            {
                MessageBox.Show("Es ist aktuell keine Datei in der Liste ausgewählt.");
            }
        }
    }
}
