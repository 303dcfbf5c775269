using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Resources;
using System.Runtime;
using System.Text;
using valleLia.umsrSystem;
using valleLia.Resources;
using System.Timers;

namespace valleLia.Blocks
{
    /// <summary>
    /// Stellt DevicenTemperatur
    /// </summary>
    public class umsrBlock_Onewire_DS18B20 : umsrBlock
    {
        #region Ausgangsvariable in der BackUp als lokale Variable
        /// <summary>
        /// Local copies of the block variables; the backing fields are set directly when reading
        /// from the device, the properties only on local changes.
        /// </summary>
        private float _t_var;
        private float _offset_var;
        private UInt32 _addrh_var;
        private UInt32 _addrl_var;
        private Int32 _index_var;
        #endregion

        /// <summary>
        /// Maps block-specific init status codes to texts; all other codes use the base text.
        /// </summary>
        protected override string GetInitStatusDescription(byte code)
        {
            switch (code)
            {
                case 1:
                    return API_Strings.BF_onewire__DS18B20__Status_SENSOR_NOT_FOUND;
                case 2:
                    return API_Strings.BF_onewire__DS18B20__Status_ONEWIRE_BUS_INIT_FAILED;
                case 16:
                    return API_Strings.BF_onewire__DS18B20__Status_FUNCTION_UNAVAILABLE;
                default:
                    return base.GetInitStatusDescription(code);
            }
        }


        #region Eingangsanschlüsse
        /// <summary>
        /// Anschlussdaten für Offset der Temperatur.
        /// </summary>
        public umsrBlockConnection Offset_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.float_type,
            DefaultValue = "0",
            ShowDiagramLine = false,
            Desc = API_Strings.BF_onewire__DS18B20__nin__OFFSET__Desc,
            BindingVar = "offset_var",
            BindingConnectionVar = "Offset_Connection",
            InIndex = 0,
            IsIn = true,
            Label = "Offset",
            conection_mem_offset_addr = 100,
            var_mem_offset_addr = 84,
            ConID = 0b00100100
        };
        #endregion

        #region Ausgangsanschlüsse
        /// <summary>
        /// Anschlussdaten digitaler Ausgang Fehler.
        /// </summary>
        public umsrBlockConnection Fault_OutConnection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = API_Strings.BF_onewire__DS18B20__dout__FAULT_Desc,
            BindingVar = "DigiStateOut_Bit0",
            BindingConnectionVar = "Fault_OutConnection",
            InIndex = 0,
            IsIn = false,
            Label = "fault",
            var_mem_offset_addr = 60,
            ConID = 0b00000000
        };
        /// <summary>
        /// Anschlussdaten digitaler Ausgang Not-Fault (invertierter Fault).
        /// </summary>
        public umsrBlockConnection NotFault_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = $"Inverted: {API_Strings.BF_onewire__DS18B20__dout__FAULT_Desc}",
            ShowDiagramLine = false,
            IsNot = true,
            BindingVar = "DigiStateOut_Bit16",
            BindingConnectionVar = "NotFault_OutConnection",
            CanInSet = true,
            InIndex = 16,
            IsIn = false,
            Label = "",
            var_mem_offset_addr = 60,
            ConID = 0b00010000
        };
        /// <summary>
        /// Anschlussdaten float Ausgang der Temperatur.
        /// </summary>
        public umsrBlockConnection T_OutConnection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.float_type,
            DefaultValue = "0",
            BindingConnectionVar = "T_OutConnection",
            Desc = API_Strings.BF_onewire__DS18B20__nout__T__Desc,
            BindingVar = "t_var",
            InIndex = 35,
            IsIn = true,
            Label = "T",
            var_mem_offset_addr = 80,
            ConID = 0b00100011
        };
        #endregion

        #region Interne Variablen
        /// <summary>
        /// Interne Variable in die gesetzt werden kann.
        /// </summary>
        public umsrInternVarDesc Addrh_InternVarDesc { get; set; } = new umsrInternVarDesc()
        {
            DataType = BlockConnectionDataTyp.uint32_type,
            DefaultValue = "0",
            BindingConnectionVar = "Addrh_InternVarDesc",
            Desc = API_Strings.BF_onewire__DS18B20__setting__ADDRH__Desc,
            BindingVar = "addrh_var",
            CanEdit = true,
            Label = "AddrH"
        };
        /// <summary>
        /// Interne Variable in die gesetzt werden kann.
        /// </summary>
        public umsrInternVarDesc Addrl_InternVarDesc { get; set; } = new umsrInternVarDesc()
        {
            DataType = BlockConnectionDataTyp.uint32_type,
            DefaultValue = "0",
            BindingConnectionVar = "Addrl_InternVarDesc",
            Desc = API_Strings.BF_onewire__DS18B20__setting__ADDRL__Desc,
            BindingVar = "addrl_var",
            CanEdit = true,
            Label = "AddrL"
        };
        /// <summary>
        /// Interne Variable, nicht editierbar.
        /// </summary>
        public umsrInternVarDesc Index_InternVarDesc { get; set; } = new umsrInternVarDesc()
        {
            DataType = BlockConnectionDataTyp.int_type,
            DefaultValue = "0",
            BindingConnectionVar = "Index_InternVarDesc",
            Desc = "",
            BindingVar = "index_var",
            CanEdit = false,
            Label = "index"
        };
        #endregion
        /// <summary>
        /// Offsets of the variables inside the block's memory; the device address is Id * 200 plus
        /// this offset, e.g. Id 3 and t_var gives 600 + 0x50 = 680.
        /// </summary>
        public Int32 t_var_memaddr = 0x50;
        /// <summary>
        /// 84 equals 0x54, the offset the offset_var setter uses.
        /// </summary>
        public Int32 offset_var_memaddr = 84;
        public Int32 addrh_var_memaddr = 0x58;
        public Int32 addrl_var_memaddr = 0x5c;
        public Int32 index_var_memaddr = 0x60;

        public umsrBlock_Onewire_DS18B20(umsrDevice dev) : base(dev)
        {
            SetDefaults();
        }
        public umsrBlock_Onewire_DS18B20(umsrDevice dev, byte id, int ExtCode = 0) : base(dev)
        {
            Id = id;
            SetDefaults();
            MetaInfo.ExtCode = ExtCode;
            this.InitByExtCode();

        }
        public umsrBlock_Onewire_DS18B20(umsrDevice dev, byte id, byte[] ba) : base(dev)
        {
            Id = id;
            SetDefaults();
            this.BlockInit(id, ba);
            this.InitByExtCode();
        }
        public override void SetDefaults()
        {
            // DataLength is the live data from record offset 60 up to the connection bytes at 100:
            // 8 state bytes, 12 GPIO bytes and the values (80..99).
            DataLength = 40;
            BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_ONEWIRE;  // keine Änderung
            BlockName = API_Strings.BFGroup__onewire__Name;    // Sprachabhängiger Wert
            BlockLabel = "One";                                 // Sprachabhängiger Wert
            BlockDesc = API_Strings.BFGroup__onewire__Desc;    // Sprachabhängiger Wert
            FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ONEWIRE_DS18B20;  // keine Änderung
            Name = API_Strings.BF_onewire__DS18B20__Name;      // Sprachabhängiger Wert
            Desc = API_Strings.BF_onewire__DS18B20__Desc;      // Sprachabhängiger Wert
            Label = "T DS";                // Sprachabhängiger Wert
            SymbolFile = "ios/temperatur.png";    // keine Änderung
            SymbolFileOrg = "ios/temperatur.png";    // keine Änderung
            ValueVataTyp = 24;    // keine Änderung
            IsRealIO = true;    // keine Änderung
            MetaInfo.Format = 3;    // keine Änderung
            MetaInfo.Name = API_Strings.BF_onewire__DS18B20__DefaultName;  // Sprachabhängiger Wert
            MetaInfo.PosX = 0;    // Kann bei einer alternativen Setdefault-Methode von ser ExtCode abhängig gemcht werden.
            MetaInfo.PosY = 0;    // Kann bei einer alternativen Setdefault-Methode von ser ExtCode abhängig gemcht werden.
            MetaInfo.ImgAlt = 0;    // keine Änderung
            MetaInfo.SizeY = 100;    // Kann bei einer alternativen Setdefault-Methode von ser ExtCode abhängig gemcht werden.
            MetaInfo.Unit = "°C";    // keine Änderung
            // All setting bits set.
            MetaInfo.Setting = 0xFFFF;
            Param = 0;    // Änderung je nach Default von Param
            // Param was changed directly, so bound property editors are told to refresh.
            ParamBitField?.AllPropertychanged();
            t_var = 0f;
            offset_var = 0f;
            addrh_var = 0;
            addrl_var = 0;
            index_var = 0;


            // Must run after the defaults so the connection lists point at the reset objects.
            InitConnektionLists();
            this.InitByExtCode();
        }

        /// <summary>
        /// Initialisiert Ursprungsdetails aus der Blockdefinition im umsr-System.
        /// </summary>
        /// <param name="id">Die ID des Blocks</param>
        /// <param name="ba">Byte-Array der Blockdetails aus dem umsr-System.</param>
        /// <param name="pos">Leseposition im Array.</param>
        public override void InitBlockDetails(byte id, byte[] ba, ref int pos)
        {
            // The read order t, offset, AddrH, AddrL, index, then the offset input's source block
            // id and value selector must match GetBlockDetails exactly; 22 bytes in all.
            _t_var = BitConverter.ToSingle(ba, pos);
            pos += 4;
            _offset_var = BitConverter.ToSingle(ba, pos);
            pos += 4;
            _addrh_var = BitConverter.ToUInt32(ba, pos);
            pos += 4;
            _addrl_var = BitConverter.ToUInt32(ba, pos);
            pos += 4;
            _index_var = BitConverter.ToInt32(ba, pos);
            pos += 4;
            
            // Source of the offset input: block id and the output selected on that block.
            this.Offset_Connection.BlockId = ba[pos]; pos++;
            this.Offset_Connection.ValSel = ba[pos]; pos++;
            
        }

        /// <summary>
        /// Aktualisiert die Liveanzeige mit den Blockdaten aus dem Device.
        /// </summary>
        /// <param name="ba">Datenarray.</param>
        /// <param name="pos">Leseposition im Array.</param>
        public override void BlockDataDetailsUpdate(byte[] ba, ref int pos)
        {
            // Reads the same five 4-byte values in the same order as InitBlockDetails and advances
            // pos by 20; only changed values raise PropertyChanged.
            Int32 ival = 0;
            float fval = 0f;
            UInt32 uval = 0;

            fval = BitConverter.ToSingle(ba, pos); pos += 4;
            // Exact float compare; any bit change of the value triggers a notification, a NaN
            // always counts as changed.
            if (_t_var != fval)
            {
                _t_var = fval;
                OnPropertyChanged(new PropertyChangedEventArgs("t_var"));

            }
            
            fval = BitConverter.ToSingle(ba, pos); pos += 4;
            if (_offset_var != fval)
            {
                _offset_var = fval;
                OnPropertyChanged(new PropertyChangedEventArgs("offset_var"));

            }
            uval = BitConverter.ToUInt32(ba, pos); pos += 4;
            if (_addrh_var != uval)
            {
                _addrh_var = uval;
                OnPropertyChanged(new PropertyChangedEventArgs("addrh_var"));

            }
            uval = BitConverter.ToUInt32(ba, pos); pos += 4;
            if (_addrl_var != uval)
            {
                _addrl_var = uval;
                OnPropertyChanged(new PropertyChangedEventArgs("addrl_var"));

            }
            ival = BitConverter.ToInt32(ba, pos); pos += 4;
            if (_index_var != ival)
            {
                _index_var = ival;
                OnPropertyChanged(new PropertyChangedEventArgs("index_var"));

            }
            
        }

        /// <summary>
        /// Erstellt die block-spezifischen Bytes für die Übergabe an das umsr-System.
        /// </summary>
        /// <param name="id">Die ID des Blocks</param>
        /// <param name="ba">Für die block-spezifischen Bytes vorgesehenes Byte-Array.</param>
        /// <param name="pos">Position im Array für den Nächsten Schreibzugriff.</param>
        public override void GetBlockDetails(byte id, byte[] ba, ref int pos)
        {
            // Writes the same 22-byte layout InitBlockDetails reads; ba must have room from pos
            // on.
            byte[] temp = new byte[4];

            temp = BitConverter.GetBytes(t_var);
            Buffer.BlockCopy(temp, 0, ba, pos, temp.Length); pos += 4;
            temp = BitConverter.GetBytes(offset_var);
            Buffer.BlockCopy(temp, 0, ba, pos, temp.Length); pos += 4;
            temp = BitConverter.GetBytes(addrh_var);
            Buffer.BlockCopy(temp, 0, ba, pos, temp.Length); pos += 4;
            temp = BitConverter.GetBytes(addrl_var);
            Buffer.BlockCopy(temp, 0, ba, pos, temp.Length); pos += 4;
            temp = BitConverter.GetBytes(index_var);
            Buffer.BlockCopy(temp, 0, ba, pos, temp.Length); pos += 4;

            ba[pos] = Offset_Connection.BlockId; pos++;
            ba[pos] = Offset_Connection.ValSel; pos++;

        }

        #region Blockspezifische Verfügbare Properties

        public bool digout_Fault
        {
            get
            {
                // Fault is bit 0 of the digital output state.
                return ((DigiStateOut & 0b00000001) != 0) ? true : false;
            }
        }
        public float t_var
        {
            get
            {
                return _t_var;
            }
            set
            {
                // Unchanged values are neither sent to the device nor notified.
                if (_t_var != value)
                {
                    // Without a device connection only the local value changes.
                    if (Device != null && Device.commands != null)
                    {
                        // Offset 0x50 matches t_var_memaddr; each block owns a 200-byte window.
                        uint offs = (uint)((Id * 200) + 0x50);
                        Device.commands.umsr_BlockSetBlockConfig(offs, 4, BitConverter.GetBytes(value));
                    }
                    _t_var = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("t_var"));
                }
            }
        }
        public float offset_var
        {
            get
            {
                return _offset_var;
            }
            set
            {
                if (_offset_var != value)
                {
                    if (Device != null && Device.commands != null)
                    {
                        uint offs = (uint)((Id * 200) + 0x54);
                        Device.commands.umsr_BlockSetBlockConfig(offs, 4, BitConverter.GetBytes(value));
                    }
                    _offset_var = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("offset_var"));
                }
            }
        }
        public UInt32 addrh_var
        {
            get
            {
                return _addrh_var;
            }
            set
            {
                if (_addrh_var != value)
                {
                    if (Device != null && Device.commands != null)
                    {
                        uint offs = (uint)((Id * 200) + 0x58);
                        Device.commands.umsr_BlockSetBlockConfig(offs, 4, BitConverter.GetBytes(value));
                    }
                    _addrh_var = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("addrh_var"));
                }
            }
        }
        public UInt32 addrl_var
        {
            get
            {
                return _addrl_var;
            }
            set
            {
                if (_addrl_var != value)
                {
                    if (Device != null && Device.commands != null)
                    {
                        uint offs = (uint)((Id * 200) + 0x5c);
                        Device.commands.umsr_BlockSetBlockConfig(offs, 4, BitConverter.GetBytes(value));
                    }
                    _addrl_var = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("addrl_var"));
                }
            }
        }
        public Int32 index_var
        {
            get
            {
                return _index_var;
            }
            set
            {
                if (_index_var != value)
                {
                    if (Device != null && Device.commands != null)
                    {
                        uint offs = (uint)((Id * 200) + 0x60);
                        Device.commands.umsr_BlockSetBlockConfig(offs, 4, BitConverter.GetBytes(value));
                    }
                    _index_var = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("index_var"));
                }
            }
        }
        #endregion

        #region Blockspezifische Implementierung der umsrBlock Methoden
        /// <summary>
        /// Setzt die Anschluss- und Variable-felder in dieser Instanz.
        /// </summary>
        public void InitConnektionLists()
        {
            List<umsrBlockConnection> inCons = new List<umsrBlockConnection>();
            List<umsrBlockConnection> outCons = new List<umsrBlockConnection>();
            List<umsrInternVarDesc> internVars = new List<umsrInternVarDesc>();

            // 0xFF as block id marks the offset input as not connected.
            Offset_Connection.BlockId = (byte)0xFF;
            Offset_Connection.ValSel = (byte)0;

            inCons.Add(Offset_Connection);

            outCons.Add(Fault_OutConnection);
            outCons.Add(NotFault_Connection);
            outCons.Add(T_OutConnection);

            internVars.Add(Addrh_InternVarDesc);
            internVars.Add(Addrl_InternVarDesc);
            internVars.Add(Index_InternVarDesc);

            // Counts are derived from the lists, so adding a connection here updates them.
            NumericOutConnectionCount = outCons.Where(b => b.DataType != BlockConnectionDataTyp.dig_type).Count();
            NumericInConnectionCout = inCons.Where(b => b.DataType != BlockConnectionDataTyp.dig_type).Count();
            DigitalOutConnectionCount = outCons.Where(b => b.DataType == BlockConnectionDataTyp.dig_type).Count();
            DigitalInConnectionCount = inCons.Where(b => b.DataType == BlockConnectionDataTyp.dig_type).Count();

            foreach (umsrBlockConnection bc in inCons)
            {
                // Every connection needs its owner set before the lists are published.
                bc.parentblock = this;
            }
            foreach (umsrBlockConnection bc in outCons)
            {
                bc.parentblock = this;
            }
            //Diese Felder wurden als Liste definiert wegen der Abwärtskompatibilität. Eine Umwandlung in ein Array von den vorgesehenen artgleichen Feldern
            //wäre sinnvoller.
            InConnectionList = inCons.ToArray();
            OutConnectionList = outCons.ToArray();
            InternVariableList = internVars.ToArray();
        }

        /// <summary>
        /// Liest den Wert des Eingangsanschlusses
        /// </summary>
        /// <param name="valsel">Anschlussnummer</param>
        /// <param name="val">bool-Wert in dem der aktuell gültige Wert gespeichert wird.</param>
        /// <returns>true, wenn der Anschluss existiert.</returns>
        public override bool GetInConValue(int valsel, ref bool val)
        {
            if (valsel == 0)//Wert
            {
                // Any offset other than 0 reads as true.
                val = offset_var != 0 ? true : false;
                return true;
            }
            return false;
        }
       
        public override bool GetInConValue(int valsel, ref int val)
        {
            if (valsel == 0)//Wert
            {
                // Cast drops the fraction toward zero, e.g. 2.7 becomes 2 and -2.7 becomes -2.
                val = (int)offset_var;
                return true;
            }
            return false;
        }
     
        public override bool GetInConValue(int valsel, ref float val)
        {
            if (valsel == 0)//Wert
            {
                val = (float)offset_var;
                return true;
            }
            return false;
        }
     
        public override double GetInConValue(int valsel)
        {
            if (valsel == 0)//Wert
            {
                return offset_var;
            }
            
            return 0.0;
        }

        /// <summary>
        /// Setzt den Wert des Eingangsanschlusses
        /// </summary>
        /// <param name="valsel">Anschlussnummer</param>
        /// <param name="val">bool-Wert, der gesetzt wird.</param>
        public override void SetInConValue(int valsel, bool val)
        {
            if (valsel == 0)//Wert
            {
                // Sets the offset through the property, so a change is also sent to the device.
                offset_var = val ? 1 : 0;
            }
            
        }
        /// <summary>
        /// Setzt den Wert des Eingangsanschlusses
        /// </summary>
        /// <param name="valsel">Anschlussnummer</param>
        /// <param name="val">int-Wert, der gesetzt wird.</param>
        public override void SetInConValue(int valsel, int val)
        {
            if (valsel == 0)//Wert
            {
                offset_var = val;
            }
            
        }
        /// <summary>
        /// Setzt den Wert des Eingangsanschlusses
        /// </summary>
        /// <param name="valsel">Anschlussnummer</param>
        /// <param name="val">float-Wert, der gesetzt wird.</param>
        public override void SetInConValue(int valsel, float val)
        {
            if (valsel == 0)//Wert
            {
                offset_var = (float)val;
            }
            
        }

        /// <summary>
        /// Überträgt onewire_ds18b20-Eingabevariablen an den BackUp.
        /// </summary>
        /// <param name="valsel">Zu schreibende Variable.</param>
        public override void WriteInValaue(int valsel)
        {
            // Gives up silently if the shared data lock is not free within one second; the value
            // is then not written.
            if (!System.Threading.Monitor.TryEnter(umsrBlock.DataUpdateLock, 1000))
            {
                return;
            }
            try
            {
                byte[] bb = null;
                int offs = 0;

                // Only input 0 exists; any other selector writes nothing.
                if (valsel == 0)
                {
                    bb = BitConverter.GetBytes(offset_var);
                    offs = offset_var_memaddr;
                }

                if (bb != null)
                {
                    // Device.commands is not checked here, unlike in the property setters.
                    Device.commands.umsr_BlockSetBlockConfig((uint)Id * 200 + (uint)offs, (uint)bb.Length, bb);
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(DataUpdateLock);
            }
        }


        /// <summary>
        /// Liest den Wert des Digitalen Ausgangsanschlusses
        /// </summary>
        /// <param name="valsel">Anschlussnummer</param>
        /// <param name="val">bool-Wert in dem der aktuell digitale Wert gespeichert wird.</param>
        /// <returns>true, wenn der Anschluss existiert.</returns>
        public override bool GetConValue(int valsel, ref bool val)
        {
            switch (valsel)
            {
                // 0xC8 (200) selects the block status, true for any nonzero status.
                case 0xC8:  //Status des Blocks
                    val = Status != 0 ? true : false;
                    break;
                case 0x00:  //Ausgang FAULT
                    val = (DigiStateOut & 0x0001) != 0 ? true : false;
                    break;
                // 0x10 (16) is the inverted fault output, bit 0 clear means true.
                case 0x10:  //Ausgang NotFAULT
                    val = (DigiStateOut & 0x0001) == 0 ? true : false;
                    break;
                // 35 is the temperature output; as bool it is true for any value other than 0.
                case 35:    //Ausgang mit Temperaturwert
                    val = t_var != 0 ? true : false;
                    break;
                
                default:
                    return false;
            }
            return true;
        }
        /// <summary>
        /// Liest den Wert des Analogen Ausgangsanschlusses
        /// </summary>
        /// <param name="valsel">Anschlussnummer</param>
        /// <param name="val">int-Wert in dem der aktuell analoge Wert gespeichert wird.</param>
        /// <returns>true, wenn der Anschluss existiert.</returns>
        public override bool GetConValue(int valsel, ref int val)
        {
            switch (valsel)
            {
                case 0xC8:  //Status des Blocks
                    val = Status;
                    break;
                case 0x00:  //Ausgang FAULT
                    val = (DigiStateOut & 0x0001) != 0 ? 1 : 0;
                    break;
                case 0x10:  //Ausgang NotFAULT
                    val = (DigiStateOut & 0x0001) == 0 ? 1 : 0;
                    break;
                case 35:    //Ausgang mit Temperaturwert
                    // Truncates toward zero, e.g. 21.9 °C becomes 21.
                    val = (int)t_var;
                    break;
                
                default:
                    return false;
            }
            return true;
        }
        /// <summary>
        /// Liest den Wert des Analogen Ausgangsanschlusses
        /// </summary>
        /// <param name="valsel">Anschlussnummer</param>
        /// <param name="val">float-Wert in dem der aktuell analoge Wert gespeichert wird.</param>
        /// <returns>true, wenn der Anschluss existiert.</returns>
        public override bool GetConValue(int valsel, ref float val)
        {
            switch (valsel)
            {
                case 0xC8:  //Status des Blocks
                    val = Status;
                    break;
                case 0x00:  //Ausgang FAULT
                    val = (DigiStateOut & 0x0001) != 0 ? 1f : 0f;
                    break;
                case 0x10:  //Ausgang NotFAULT
                    // Same inversion as the other overloads: 1 when the fault bit is clear.
                    val = (DigiStateOut & 0x0001) != 0 ? 0f : 1f;
                    break;
                case 35:    //Ausgang mit Temperaturwert
                    val = (float)t_var;
                    break;
                
                default:
                    return false;
            }
            return true;
        }

        
        /// <summary>
        /// Ermittelt den Datentyp eines Ausgangs.
        /// </summary>
        /// <param name="valsel">Nummer des Ausgangs.</param>
        /// <returns>Datentyp des Ausgangs.</returns>
        public override BlockConnectionDataTyp GetOutConnectionDataTyp(int valsel)
        {
            switch (valsel)
            {
                case 0xC8:  //Status-Ausgang
                    return BlockConnectionDataTyp.int_type;
                case 0x00:  //Ausgang FAULT
                    return BlockConnectionDataTyp.dig_type;
                case 0x10:  //Ausgang NotFAULT
                    return BlockConnectionDataTyp.dig_type;
                case 35:    //Ausgang mit Temperaturwert
                    return BlockConnectionDataTyp.float_type;
                
            }
            // Unknown selectors report no data type.
            return BlockConnectionDataTyp.No;
        }

        /// <summary>
        /// Ermittelt den Datentyp eines Eingangs.
        /// </summary>
        /// <param name="valsel">Nummer des Eingangs.</param>
        /// <returns>Datentyp des Eingangs.</returns>
        public override BlockConnectionDataTyp GetInConnectionDataTyp(int valsel)
        {
            switch (valsel)
            {
                case 0://Offset_Connection
                    return BlockConnectionDataTyp.float_type;
            }
            return BlockConnectionDataTyp.No;
        }

        #endregion//#region Blockspezifische Implementierung der umsrBlock Methoden

    }
}
