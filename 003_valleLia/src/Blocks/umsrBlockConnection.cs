using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace valleLia.Blocks
{
  /// <summary>
  /// One connection pin of a block: its data type, direction, and edge/impulse flags. It also holds
  /// the binding and address values. Most setters store the value and then raise PropertyChanged
  /// with the property's own name, so bound views refresh.
  /// </summary>
  public class umsrBlockConnection : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Raises PropertyChanged for the given name; with no subscribers attached, the null check
        /// makes the call do nothing.
        /// </summary>
        public virtual void OnPropertyChanged(string Name)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(Name));
            }
        }

        /// <summary>
        /// Block whose digital state masks GetDigistate reads; it is a plain auto-property, so
        /// assigning it raises no change notification, unlike Block below.
        /// </summary>
        public umsrBlock parentblock { get; set; }

        /// <summary>
        /// New connections start as digital, so GetDigistate works on them until another type is
        /// assigned.
        /// </summary>
        private BlockConnectionDataTyp _datatype = BlockConnectionDataTyp.dig_type;
        [ReadOnly(true)]
        public BlockConnectionDataTyp DataType
        {
            get { return _datatype; }
            set { _datatype = value; OnPropertyChanged("DataType"); }
        }
        /// <summary>
        /// Computed from the backing field on each read; any enum value not listed maps to an empty
        /// string.
        /// </summary>
        public string DataTypeText
        {
            get
            {
                switch (_datatype)
                {
                    case BlockConnectionDataTyp.dig_type: return "digital";
                    case BlockConnectionDataTyp.float_type: return "float";
                    case BlockConnectionDataTyp.int_type: return "integer";
                    default: return "";
                }
            }
        }
        /// <summary>
        /// Selects which parent mask GetDigistate reads: true reads DigiStateIn, false reads
        /// DigiStateOut.
        /// </summary>
        private bool _isIn = true;
        [ReadOnly(true)]
        public bool IsIn
        {
            get { return _isIn; }
            set { _isIn = value; OnPropertyChanged("IsIn"); }
        }
        public bool ImpulsOut { get; set; }
        public bool RisingEdgeIn { get; set; }
        public bool FallingEdgeIn { get; set; }
        public bool ShowDiagramLine { get; set; } = true;
        public bool HideWhenUnconnected { get; set; }

        /// <summary>
        /// Number of the pin on the device (the valsel), and the offsets of its value and of its
        /// connection bytes inside the block's 200-byte record.
        /// </summary>
        public int ConID { get; set; }
        public int var_mem_offset_addr { get; set; }
        public int conection_mem_offset_addr { get; set; }

        /// <summary>
        /// True only for float_type, so integer and digital pins both give false.
        /// </summary>
        public bool IsFloatValue
        {
            get { return DataType == BlockConnectionDataTyp.float_type; }
        }

        private bool _canInSet = true;
        [ReadOnly(true)]
        public bool CanInSet
        {
            get { return _canInSet; }
            set { _canInSet = value; OnPropertyChanged("CanInSet"); }
        }
        private bool _isNot = false;
        [ReadOnly(true)]
        public bool IsNot
        {
            get { return _isNot; }
            set { _isNot = value; OnPropertyChanged("IsNot"); }
        }
        private byte _inIndex = 0;
        [ReadOnly(true)]
        public byte InIndex
        {
            get { return _inIndex; }
            set { _inIndex = value; OnPropertyChanged("InIndex"); }
        }
        /// <summary>
        /// Starts at 0xff rather than 0.
        /// </summary>
        private byte _blockid = 0xff;
        public byte BlockId
        {
            get { return _blockid; }
            set { _blockid = value; OnPropertyChanged("BlockId"); }
        }
        private byte _valsel = 0;
        public byte ValSel
        {
            get { return _valsel; }
            set { _valsel = value; OnPropertyChanged("ValSel"); }
        }
        private bool _hasConnection = false;
        public bool HasConnection
        {
            get { return _hasConnection; }
            // HasNoConnection is derived from the same field and has no setter, so its
            // notification is raised here as well, or bindings to it would go stale.
            set { _hasConnection = value; OnPropertyChanged("HasConnection");OnPropertyChanged("HasNoConnection"); }
        }
        /// <summary>
        /// Always the negation of HasConnection.
        /// </summary>
        public bool HasNoConnection
        {
            get { return !_hasConnection; }
        }

        /// <summary>
        /// Returns null for non-digital pins or pins without a parent block. Otherwise it tests bit
        /// ValSel of the input or output mask chosen by IsIn. For example, ValSel 3 builds mask 8,
        /// and DigiStateIn 10 (binary 1010) has that bit set, giving true. Because 1&lt;&lt;ValSel
        /// is an int shift, C# uses only the low five bits of the count, so ValSel 33 tests bit 1.
        /// </summary>
        public bool? GetDigistate()
        {
            if(DataType != BlockConnectionDataTyp.dig_type) return null;
            if(parentblock==null) return null;
            if(IsIn) return (parentblock.DigiStateIn & (1<<ValSel)) != 0;
            return (parentblock.DigiStateOut & (1<<ValSel)) != 0;
        }

        /// <summary>
        /// Label starts as "nd" until a value is assigned.
        /// </summary>
        private string _label = "nd";
        [ReadOnly(true)]
        public string Label
        {
            get { return _label; }
            set { _label = value; OnPropertyChanged("Label"); }
        }
        private string _desc = "";
        [ReadOnly(true)]
        public string Desc
        {
            get { return _desc; }
            set { _desc = value; OnPropertyChanged("Desc"); }
        }
        public string DescXAML
        {
            // The ampersand is replaced first so the entities added after it are not escaped a
            // second time. For example, "a<b" becomes "a&lt;b".
            get { return Desc.Replace("&", "&amp;").Replace("<", "&lt;").Replace(">", "&gt;").Replace("\"", "&quot;"); }
        }
        private string _defaultvalue = "";
        [ReadOnly(true)]
        public string DefaultValue
        {
            get { return _defaultvalue; }
            set { _defaultvalue = value; OnPropertyChanged("DefaultValue"); }
        }
        private string _bindingvar = "";
        [ReadOnly(true)]
        public string BindingVar
        {
            get { return _bindingvar; }
            set { _bindingvar = value; OnPropertyChanged("BindingVar"); }
        }
        private string _bindingconnectionvar = "";
        [ReadOnly(true)]
        public string BindingConnectionVar
        {
            get { return _bindingconnectionvar; }
            set { _bindingconnectionvar = value; OnPropertyChanged("BindingConnectionVar"); }
        }
        
        
        /// <summary>
        /// Separate from parentblock; this one raises a change notification when set.
        /// </summary>
        private umsrBlock _block = null;
        [ReadOnly(true)]
        public umsrBlock Block
        {
            get { return _block; }
            set { _block = value; OnPropertyChanged("Block"); }
        }
        /// <summary>
        /// Starts at 0 and notifies on change like the other read-only-attributed properties.
        /// </summary>
        private int _addr=0;
        [ReadOnly(true)]
        public int Addr
        {
            get { return _addr; }
            set { _addr = value; OnPropertyChanged("Addr"); }
        }

    }
}
