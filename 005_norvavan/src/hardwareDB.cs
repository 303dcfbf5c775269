using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;

namespace norvavan
{
    /// <summary>
    /// Shared catalogue of device types; it is a list itself, so the serializer writes and reads
    /// its entries as list items.
    /// </summary>
    public class HardwareDB : List<hardware_desc>
    {
        private static HardwareDB m_Instance = null;
        /// <summary>
        /// A relative name, so the file is looked up in the process's current working directory.
        /// </summary>
        private string filename = "umsrhardware.xml";

        private HardwareDB()
        { }

        private HardwareDB(int par)
        {
        }

        /// <summary>
        /// Creates the instance on first call and loads it once; later calls return the same list.
        /// </summary>
        public static HardwareDB getInstance()
        {
            if (m_Instance == null)
            {
                m_Instance = new HardwareDB(1);
                m_Instance.ReadFromFile();
            }
            return m_Instance;
        }

        public void ReadFromFile()
        {
            if (File.Exists(filename))
            {
                XmlSerializer xs = new XmlSerializer(typeof(HardwareDB));

                StreamReader ws = new StreamReader(filename);
                HardwareDB obj = (HardwareDB)xs.Deserialize(ws);
                ws.Close();
                if (obj != null)
                {
                    // Appends the loaded entries to this instance rather than replacing it, so
                    // entries already present stay.
                    AddRange(obj);
                }
            }
            else
            {
                // Without a file, the defaults are grouped by Id range: 1000s controllers, 2000s
                // timers, 3000s loggers.
                Add(new hardware_desc() {Id = 1000 , Titel="microSPS"});
                Add(new hardware_desc() { Id = 1001, Titel = "miniSPS" });
                Add(new hardware_desc() { Id = 1002, Titel = "SPS" });
                Add(new hardware_desc() { Id = 2000, Titel = "microTimer" });
                Add(new hardware_desc() { Id = 2001, Titel = "miniTimer" });
                Add(new hardware_desc() { Id = 2002, Titel = "Timer" });
                Add(new hardware_desc() { Id = 3000, Titel = "Logger" });
                Add(new hardware_desc() { Id = 3001, Titel = "SD Card Logger" });
                Add(new hardware_desc() { Id = 3002, Titel = "DB Logger" });
            }

        }
        public void WriteToFile()
        {

            XmlSerializer xs = new XmlSerializer(typeof(HardwareDB));
            // FileMode.Create truncates an existing file, so the whole catalogue is rewritten each
            // time.
            FileStream fs = new FileStream(filename, FileMode.Create);
            xs.Serialize(fs, this);
            fs.Close();

        }



    }
}
