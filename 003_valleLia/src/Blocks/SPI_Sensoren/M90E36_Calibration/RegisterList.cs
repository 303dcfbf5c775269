/*
 * Keeps register descriptions as an observable list that loads from and saves to the XML file
 * named by Dateiname. Read appends the file's entries to those already held, so calling it twice
 * duplicates them; Save replaces the file with the current entries.
 */
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.IO;
using System.Xml.Serialization;
namespace valleLia.Blocks.SPI_Sensoren.M90E36_Calibration
{
    public class RegisterList : ObservableCollection<ICRegDesc>, INotifyPropertyChanged
    {
        private string _filename;

        // INotifyPropertyChanged Implementierung hinzufügen
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Sends property notices, including the Count and indexer changes raised by the collection
        /// base, through the public event declared here.
        /// </summary>
        protected override void OnPropertyChanged(PropertyChangedEventArgs e)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, e);
        }

        public void Read()
        {
            if (!File.Exists(this.Dateiname))
            {
                return;
            }

            XmlSerializer serializer = new XmlSerializer(typeof(RegisterList));
            // A relative Dateiname is resolved against the current working directory.
            StreamReader reader = new StreamReader(this.Dateiname);
            var regListFromFile = ((RegisterList)serializer.Deserialize(reader));
            reader.Close();
            foreach (ICRegDesc item in regListFromFile)
            {
                this.Add(item);
            }
        }

        public void Save()
        {
            XmlSerializer serializer = new XmlSerializer(typeof(RegisterList));
            FileStream writer = new FileStream(this.Dateiname, FileMode.Create);
            serializer.Serialize(writer, this);
            writer.Close();
        }

        // Dateiname als INotifyPropertyChanged-fähige Eigenschaft definieren
        public string Dateiname
        {
            get { return _filename; }
            set
            {
                _filename = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Dateiname)));
            }
        }
    }

}
