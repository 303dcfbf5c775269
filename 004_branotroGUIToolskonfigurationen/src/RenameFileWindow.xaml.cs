using System.IO;
using System.Windows;

namespace branotro_GUITools.konfigurationen
{
    /// <summary>
    /// Fragt den neuen Namen einer Datei ab: fullfilename bringt den alten Namen und gibt nach OK
    /// den neuen mit der Endung FileExtString zurück.
    /// </summary>
    public partial class RenameFileWindow : Window
    {
        public string fullfilename { get; set; }
        public string FileExtString { get; set; }

        public RenameFileWindow()
        {
            InitializeComponent();
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            NameTB.Text = Path.GetFileNameWithoutExtension(fullfilename);
            ExtTB.Text = FileExtString;
            NameTB.Focus();
            NameTB.SelectAll();
        }

        private void OkBtn_Click(object sender, RoutedEventArgs e)
        {
            if (NameTB.Text.Trim().Length == 0)
                return;
            fullfilename = NameTB.Text.Trim() + FileExtString;
            DialogResult = true;
        }
    }
}
