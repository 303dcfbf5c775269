/*
 * Holds metadata for a block (name, category, unit, number format, position, size and a packed
 * setting word) and converts it to and from a fixed 40-byte record. Most setters ignore an
 * unchanged value; otherwise they store the value, often cut or clamped, set IsConfEdit and raise
 * PropertyChanged, including for the properties derived from Format and Setting.
 * InitMetaDate(byte[], ref int) and GetByteMetaDate walk the same field order and each advance the
 * shared pos by 40, so the two must change together. Because the reader assigns through the
 * setters, loading a record that differs from the current values sets IsConfEdit; the
 * InitMetaDate(byte[]) overload and WriteMetaParameter() clear it.
 */
using System;
using System.Text;
using System.Xml.Serialization;
using System.ComponentModel;

namespace valleLia.Blocks
{
    public class umsrBlockMetaInfo : INotifyPropertyChanged
    {
        /// <summary>
        /// wird gesetzt wenn die Metapara verändert wurden
        /// </summary>
        [ReadOnly(true)]
        public bool IsConfEdit { get => isConfEdit; set { isConfEdit=value; OnPropertyChanged(new PropertyChangedEventArgs("IsConfEdit")); } }
        /// <summary>
        /// Starts false, so a new instance counts as unedited until a setter sees a change.
        /// </summary>
        bool isConfEdit = false;

        /// <summary>
        /// Setzt an default value
        /// </summary>
        public void SetDefaultMetaInfo()
        {
            // Each assignment goes through its setter, so even on a new instance this sets
            // IsConfEdit, because Category ("Standard") and Setting (1) differ from their field
            // initialisers.
            this.Name = "";
            Category = "Standard";
            Unit = "";
            Format = 3;

                PosX = 0;
                PosY = 0;
                ImgAlt = 50;
                SizeY =100;
                Property = 0;
                // Setting 1 sets bit 0 only: ShowConnectionLabel is true, BlattNummer 0 and
                // ExtCode 0.
                Setting = 1;
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public virtual void OnPropertyChanged(PropertyChangedEventArgs e)
        {
            // Make a temporary copy of the event to avoid possibility of
            // a race condition if the last subscriber unsubscribes
            // immediately after the null check and before the event is raised.
            PropertyChangedEventHandler handler = PropertyChanged;

            // Event will be null if there are no subscribers
            if (handler != null)
            {
                // Use the () operator to raise the event.
                handler(this, e);
            }
        }


        /// <summary>
        /// Device für diese MetaInfo
        /// </summary>
        [XmlIgnore]
        [ReadOnly(true)]
        public umsrSystem.umsrDevice Device { get; set; }


        /// <summary>
        /// XmlSerializer creates instances through a public parameterless constructor; Device is
        /// XmlIgnore, so it stays null on that path.
        /// </summary>
        public umsrBlockMetaInfo()
        {
        }
        public umsrBlockMetaInfo(umsrSystem.umsrDevice dev)
        {
            this.Device = dev;
        }
        private string _name="";
        /// <summary>
        /// Name des der Anzeige
        /// </summary>
        public string Name
        {
            get
            {
                // The stored string may hold zero characters decoded from the padding of the
                // 10-byte record field; they are removed on every read but kept in the field.
                return _name.Replace("\0", "");
                
            }
            set
            {
                if (_name == value)
                    return;
                else
                    IsConfEdit = true;
                _name = value;
                // The cut counts UTF-16 characters, whereas the record field counts UTF-8 bytes
                // (see GetByteMetaDate).
                if (_name.Length > 10) _name = _name.Substring(0, 10);     
                OnPropertyChanged(new PropertyChangedEventArgs("Name"));
            }
        }

        private string _cat="";

        public string Category
        {
            get
            {
                return _cat;
                
            }
            set
            {
                if (_cat == value)
                    return;
                else
                    IsConfEdit = true;
                // Spaces are removed before the length cut, e.g. "Temp Sensor A" becomes
                // "TempSensorA" (11 characters) and is stored as "TempSensor".
                _cat = value.Replace(" ", "");
                if (_cat.Length > 10) _cat = _cat.Substring(0, 10);
                OnPropertyChanged(new PropertyChangedEventArgs("Category"));
            }
        }

        private string _unit="";
        public string Unit
        {
            get
            {
                // Zero padding of the 5-byte field is removed, as for Name.
                return _unit.Replace("\0", "");
            }
            set
            {
                if (_unit == value)
                    return;
                else
                     IsConfEdit = true;
                _unit = value;
                // Five characters match the 5-byte Unit field of the record.
                if (_unit.Length > 5) _unit = _unit.Substring(0, 5);
                OnPropertyChanged(new PropertyChangedEventArgs("Unit"));
            }
        }


        private int _format=3;
        /// <summary>
        /// Formatierung 
        /// </summary>
        public int Format
        {
            get
            {
                return _format;
                
            }
            set
            {
                if (_format == value)
                    return;
                // Clamped to 0..8: 12 is stored as 8 and -3 as 0, so the value always fits the
                // single byte GetByteMetaDate writes.
                if (value > 8)
                    _format = 8;
                else if (value < 0)
                    _format = 0;
                else
                    _format = value;
                IsConfEdit = true;
                OnPropertyChanged(new PropertyChangedEventArgs("Format"));
                // FormatCSText is computed from Format, so its listeners are told as well.
                OnPropertyChanged(new PropertyChangedEventArgs("FormatCSText"));
            }
        }

        public string FormatCSText
        {
            get
            {
                // Builds a .NET fixed-point format string, e.g. Format 3 gives "F3", which prints
                // three decimals.
                return "F" + Format;
            }
        }

        private ushort _posx=0;
        /// <summary>
        /// X-Pos
        /// </summary>
        public ushort PosX
        {
            get
            {
                return _posx;
            }
            set
            {
                if (_posx == value)
                    return;
                else
                    _posx = value;
                IsConfEdit = true;
                OnPropertyChanged(new PropertyChangedEventArgs("PosX"));
            }
        }

        private ushort _posy=0;

        /// <summary>
        /// Y-Pos
        /// </summary>
        public ushort PosY
        {
            get
            {
                return _posy;
            }
            set
            {
                if (_posy == value)
                    return;
                else
                    _posy = value;
                IsConfEdit = true;
                OnPropertyChanged(new PropertyChangedEventArgs("PosY"));
            }
        }
        
        private ushort _setting=0;

        public ushort Setting
        {
            get
            {
                return _setting;
            }
            set
            {
                if (_setting == value)
                    return;
                else
                    _setting = value;
                // Setting packs ShowConnectionLabel (bit 0), BlattNummer (bits 1-3) and ExtCode
                // (bits 4-7), so a change notifies all three views of it.
                IsConfEdit = true;
                OnPropertyChanged(new PropertyChangedEventArgs("Setting"));
                OnPropertyChanged(new PropertyChangedEventArgs("ShowConnectionLabel"));
                OnPropertyChanged(new PropertyChangedEventArgs("BlattNummer"));
                OnPropertyChanged(new PropertyChangedEventArgs("ExtCode"));
            }
        }

        public bool ShowConnectionLabel
        {
            get => (Setting & 0x01) != 0;
            set
            {
                ushort Mask = 0x01;
                if (value) Setting |= Mask; else Setting &= (ushort)~Mask;
                // Setting's setter has already raised these when the bit changed; they are raised
                // again here even when it did not.
                OnPropertyChanged(new PropertyChangedEventArgs("Setting"));
                OnPropertyChanged(new PropertyChangedEventArgs("ShowConnectionLabel"));
            }
        }
        /// <summary>
        /// für die Anzeige 1...8, als Default wird 1 gesetz, daher wird 1 auf 0 gesetzt
        /// </summary>
        public int BlattNummer
        {
            // Bits 1-3 give 0..7; e.g. Setting 0x0B masks to 0x0A, shifted right to 5.
            get => (int)((Setting & 0x0E)>>1);
            set
            {
                ushort Mask = 0x0E;
                // Clearing and then filling passes two values through Setting's setter; values
                // outside 0..7 are masked, e.g. 9 becomes 18 & 0x0E = 2 and reads back as 1.
                Setting &= (ushort)~Mask;
                Setting |= (ushort)((value <<1)& Mask);
                OnPropertyChanged(new PropertyChangedEventArgs("Setting"));
                OnPropertyChanged(new PropertyChangedEventArgs("BlattNummer"));
            }
        }
        public int ExtCode
        {
            // Bits 4-7 give 0..15; e.g. Setting 0x35 masks to 0x30, shifted right to 3.
            get => (int)((Setting & 0x0F0) >> 4);
            set
            {
                ushort Mask = 0x0F0;
                Setting &= (ushort)~Mask;
                // Values above 15 lose their upper bits, e.g. 18 shifts to 0x120, masks to 0x20
                // and reads back as 2.
                Setting |= (ushort)((value << 4) & Mask);
                OnPropertyChanged(new PropertyChangedEventArgs("Setting"));
                OnPropertyChanged(new PropertyChangedEventArgs("ExtCode"));
            }
        }

        private ushort _imgAlt=50;
        public ushort ImgAlt
        {
            get
            {
                return _imgAlt;
            }
            set
            {
                if (_imgAlt == value)
                    return;
                else
                    _imgAlt = value;
                IsConfEdit = true;
                OnPropertyChanged(new PropertyChangedEventArgs("ImgAlt"));
            }
        }

        private ushort _sizey=100;
        public ushort SizeY
        {
            get
            {
                return _sizey;
            }
            set
            {
                if (_sizey == value)
                    return;
                else
                    _sizey = value;
                IsConfEdit = true;
                OnPropertyChanged(new PropertyChangedEventArgs("SizeY"));
            }
        }

        private uint _prop=0;
        /// <summary>
        /// reserverd, für 4 Byte
        /// </summary>
        public uint Property
        {
            get
            {
                return _prop;
            }
            set
            {
                if (_prop == value)
                    return;
                else
                    _prop = value;
                IsConfEdit = true;
                OnPropertyChanged(new PropertyChangedEventArgs("Property"));
            }
        }


        /// <summary>
        /// liest die Metainformationen
        /// </summary>
        /// <param name="ba"></param>
        /// <param name="pos"></param>
        public void InitMetaDate(byte[] ba,ref int pos)
        {
            // Reads 40 bytes from pos: 10 name, 10 category, 5 unit, 1 format, four 2-byte values,
            // a 4-byte Property and a 2-byte Setting. Each value goes through its setter, so text
            // is cut and Format clamped as on any assignment; GetString throws if fewer bytes
            // remain than requested.
            Name = Encoding.UTF8.GetString(ba, pos, 10);
            pos += 10;

            Category = Encoding.UTF8.GetString(ba, pos, 10);
            pos += 10;
            
            Unit = Encoding.UTF8.GetString(ba, pos, 5);
            pos += 5;
            
            // A byte gives 0..255; the setter clamps anything above 8.
            Format = ba[pos];
            pos += 1;

            // BitConverter uses the machine's byte order, the same order GetByteMetaDate writes
            // with.
            PosX = BitConverter.ToUInt16(ba, pos);
            pos += 2;
            
            PosY = BitConverter.ToUInt16(ba, pos);
            pos += 2;

            ImgAlt = BitConverter.ToUInt16(ba, pos);
            pos += 2;
            
            SizeY = BitConverter.ToUInt16(ba, pos);
            pos += 2;

            Property = BitConverter.ToUInt32(ba, pos);
            pos += 4;

            // Setting is read last; its setter raises the notifications for the three bit fields.
            Setting = BitConverter.ToUInt16(ba, pos);
            pos += 2;



        }

        /// <summary>
        /// schreibt die Metainformationen in das Array
        /// </summary>
        /// <param name="ba"></param>
        /// <param name="pos"></param>
        public void GetByteMetaDate(byte[] ba, ref int pos)
        {
            Encoding cod = Encoding.UTF8;
            // Text is copied only up to its encoded length, cut at the field size; the rest of
            // each field keeps whatever ba already held there, so a fresh zeroed array yields the
            // zero padding the getters strip.
            byte[] tempba = cod.GetBytes(Name);
            Buffer.BlockCopy(tempba, 0, ba, pos, tempba.Length>=10?10: tempba.Length);
            pos += 10;

            
            tempba = cod.GetBytes(Category);
            Buffer.BlockCopy(tempba, 0, ba, pos, tempba.Length >= 10 ? 10 : tempba.Length);
            pos += 10;

            tempba = cod.GetBytes(Unit);
            Buffer.BlockCopy(tempba, 0, ba, pos, tempba.Length >= 5 ? 5 : tempba.Length);
            pos += 5;
            

            // After clamping Format is 0..8, so the byte cast loses nothing.
            ba[pos] = (byte)Format;
            pos += 1;

            tempba = BitConverter.GetBytes(PosX);
            Buffer.BlockCopy(tempba, 0, ba, pos, tempba.Length);
            pos += 2;

            tempba = BitConverter.GetBytes(PosY);
            Buffer.BlockCopy(tempba, 0, ba, pos, tempba.Length);
            pos += 2;

            tempba = BitConverter.GetBytes(ImgAlt);
            Buffer.BlockCopy(tempba, 0, ba, pos, tempba.Length);
            pos += 2;

            tempba = BitConverter.GetBytes(SizeY);
            Buffer.BlockCopy(tempba, 0, ba, pos, tempba.Length);
            pos += 2;

            tempba = BitConverter.GetBytes(Property);
            Buffer.BlockCopy(tempba, 0, ba, pos, tempba.Length);
            pos += 4;

            tempba = BitConverter.GetBytes(Setting);
            Buffer.BlockCopy(tempba, 0, ba, pos, tempba.Length);
            // pos has now advanced by 40 in total, matching InitMetaDate.
            pos += 2;
        }

        /// <summary>
        /// liest die Metainformationen
        /// </summary>
        /// <param name="ba"></param>
        public void InitMetaDate(byte[] ba )
        { 
            //analogie zu block und parameter. einläsen erfolt im Kontext block & Parameter
            IsConfEdit = false;
        }

        /// <summary>
        /// läds die Blockparameter neu vom Gerät 
        /// </summary>
        public void ReadMetaParameter()
        { 
            //wird im Kontext umsrBlock ausgeführt
        }

        /// <summary>
        /// Sendet die Parameter an das Gerät
        /// </summary>
        public void WriteMetaParameter()
        {
            // Only the edit flag is reset here; the next setter that sees a change sets it again.
            IsConfEdit = false;
            //wird im Kontext umsrBlock ausgeführt
        }

        /// <summary>
        /// Sendet die Parameter an das Gerät
        /// </summary>
        public void WriteMetaParameter(byte[] destarray)
        {
            //wird im Kontext umsrBlock ausgeführt
        }

       

    }
}
