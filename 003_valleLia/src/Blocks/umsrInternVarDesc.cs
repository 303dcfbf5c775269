using System;
using System.ComponentModel;

namespace valleLia.Blocks
{
    /// <summary>
    /// Describes one internal variable of a block for display in a property grid. Properties with
    /// ReadOnly(true) are shown read-only there, so BlockId and ValSel are the only entries the
    /// grid lets the user edit.
    /// </summary>
    public class umsrInternVarDesc : INotifyPropertyChanged
    {


        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Raised on every assignment. The setters do not compare with the old value.
        /// </summary>
        public virtual void OnPropertyChanged(string Name)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(Name));
            }
        }

        /// <summary>
        /// Was ist dieser Eintream
        /// </summary>
        BlockConnectionDataTyp _datatype = BlockConnectionDataTyp.dig_type;
        [ReadOnly(true)]
        public BlockConnectionDataTyp DataType
        {
            get
            {
                return _datatype;
            }
            set
            {
                _datatype = value;
                OnPropertyChanged("DataType");
            }
        }

        /// <summary>
        /// Kann, darf geändert werden
        /// </summary>
        bool _canEdit = true;
        [ReadOnly(true)]
        public bool CanEdit
        {
            get
            {
                return _canEdit;
            }
            set
            {
                _canEdit = value;
                OnPropertyChanged("CanEdit");
            }
        }

        byte _inIndex;
        /// <summary>
        /// Welcher Index-Eintrag auf dem Modul ist das
        /// </summary>
        [ReadOnly(true)]
        public byte InIndex
        {
            get
            {
                return _inIndex;
            }
            set
            {
                _inIndex = value;
                OnPropertyChanged("InIndex");
            }
        }

        /// <summary>
        /// Holds 255 until a value is assigned.
        /// </summary>
        byte _blockid=255;
        /// <summary>
        /// Welche BlockId
        /// </summary>
        public byte BlockId
        {
            get
            {
                return _blockid;
            }
            set
            {
                _blockid = value;
                OnPropertyChanged("BlockId");
            }
        }

        byte _valsel = 0;
        /// <summary>
        /// Welcher Eintrag im Block (ändert sich wenn dynamische eintrage sind, wie z.b. bei Logikbaustein-Ein/Ausgängen)
        /// </summary>
        public byte ValSel
        {
            get
            {
                return _valsel;
            }
            set
            {
                _valsel = value;
                OnPropertyChanged("ValSel");
            }
        }
        string _label = "nd";
        /// <summary>
        /// Die Bezeichnung des Eintrages
        /// </summary>
        [ReadOnly(true)]
        public string Label
        {
            get
            {
                return _label;
            }
            set
            {
                _label = value;
                OnPropertyChanged("Label");
            }
        }

        string _desc = "";
        /// <summary>
        /// Ausführliche Beschreibung des Variableneintrags
        /// </summary>
        [ReadOnly(true)]
        public string Desc
        {
            get
            {
                return _desc;
            }
            set
            {
                _desc = value;
                OnPropertyChanged("Desc");
            }
        }

        string _defaultvalue="";
        /// <summary>
        /// Default-Wert des Eintrages, wird genau so verwendet wie er im XML steht
        /// </summary>
        [ReadOnly(true)]
        public string DefaultValue
        {
            get
            {
                return _defaultvalue;
            }
            set
            {
                // Kept as the raw string. Nothing here parses or checks it against DataType.
                _defaultvalue = value;
                OnPropertyChanged("DefaultValue");
            }
        }

        string _bindingvar="";
        /// <summary>
        /// An welche Parametervariable ist dieser Eintrag gebunden, z.b. Bereich.
        /// Beispiele: <BlockParameter.ConfigParamExtract>Maxwert</BlockParameter.ConfigParamExtract>
        ///            <BlockParameter.ConfigParamExtract>Maxwert2</BlockParameter.ConfigParamExtract>
        ///            <BlockParameter.ConfigParamExtract>Minwert</BlockParameter.ConfigParamExtract>
        /// Mit Ausrufezeichen "!" im Text beginnend wird der letzte Wer zurück gegeben, wenn die Verbindung nich vorhanden ist
        /// Mit "#" beginnend wird der letzte Wer zurück gegeben, wenn die Verbindung nicht vorhanden ist
        /// </summary>
        [ReadOnly(true)]
        public string BindingVar
        {
            get
            {
                return _bindingvar;
            }
            set
            {
                // The leading "!" or "#" markers described above are stored unchanged. This class
                // does not interpret them.
                _bindingvar = value;
                OnPropertyChanged("BindingVar");
            }
        }

        /// <summary>
        /// Name of the block property that holds this entry.
        /// </summary>
        public string BindingConnectionVar { get; set; } = "";


        
    }
}
