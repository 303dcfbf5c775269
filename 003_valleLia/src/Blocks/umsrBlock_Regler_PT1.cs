using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading;

using valleLia.umsrSystem;

namespace valleLia.Blocks
{
    /// <summary>
    /// Als PT1-Glied bezeichnet man ein LZI-Übertragungsglied in der Regelungstechnik,
    /// welches ein proportionales Übertragungsverhalten mit Verzögerung 1. Ordnung aufweist. <br/>
    /// Ein gebräuchliches Beispiel ist in der Elektrotechnik der Tiefpass (1. Ordnung), der beispielsweise durch ein RC-Glied realisiert werden kann. <br/> <br/>
    /// G(s) = K / ( 1 + T * s ) <br/> <br/>
    /// (Abtastzeit 1ms)
    /// </summary>
    public class umsrBlock_Regler_PT1 : umsrBlock
    {
        /// <summary>
        /// Index 0 maps to bit 0 of DigiStateIn and reacts on the rising edge, so holding the input
        /// high resets only once.
        /// </summary>
        public umsrBlockConnection Reset_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = "Setzt bei steigender Flake die Vergangenheit zurück.",
            RisingEdgeIn = true,
            BindingVar = "DigiStateIn_Bit0",
            BindingConnectionVar = "Reset_Connection",
            InIndex = 0,
            IsIn = true,
            Label = "reset",
        };
        public umsrBlockConnection K_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.float_type,
            DefaultValue = "1",
            Desc = "K-Parameter \nÜbertragungskonstante bzw. Verstärkungsfaktor",
            BindingVar = "k_var",
            BindingConnectionVar = "K_Connection",
            InIndex = 1,
            IsIn = true,
            Label = "K",
        };
        /// <summary>
        /// T is in milliseconds at the 1 ms sample time, so the default 100 gives a time constant
        /// of 100 samples.
        /// </summary>
        public umsrBlockConnection T_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.int_type,
            DefaultValue = "100",
            Desc = "T-Parameter in ms (Zeitkonstante) \n(Ist T == 0, dann wird der Wert intern auf 1 gesetzt!)",
            BindingVar = "t_var",
            BindingConnectionVar = "T_Connection",
            InIndex = 2,
            IsIn = true,
            Label = "T",
        };
        public umsrBlockConnection X_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.float_type,
            DefaultValue = "0",
            Desc = "Eingangswert",
            BindingVar = "x_var",
            BindingConnectionVar = "X_Connection",
            InIndex = 3,
            IsIn = true,
            Label = "x",
        };
        /// <summary>
        /// Output selector is 35, the value the GetCon* and GetOut* methods test for; it must stay
        /// in step with them.
        /// </summary>
        public umsrBlockConnection Y_OutConnection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.float_type,
            DefaultValue = "0",
            BindingConnectionVar = "Y_OutConnection",
            Desc = "Ausgangswert",
            BindingVar = "y_var",
            InIndex = 35,
            IsIn = true,
            Label = "y",
        };

        private float _x_var;
        private float _y_var;
        private float _k_var = 1;
        /// <summary>
        /// Offsets follow each other in steps of 4 because each field is a 4-byte float or int.
        /// </summary>
        public int k_var_memaddr = 68;
        private int _t_var = 100;
        public int t_var_memaddr = 72;
        public int x_var_memaddr = 76;
        public int y_var_memaddr = 80;

        /// <summary>
        /// Konstruktor für Variablenbelegung [Datengerüst/Minimalkonstruktor]
        /// </summary>
        public umsrBlock_Regler_PT1(umsrDevice dev) : base(dev)
        {
            // Default belegung der Variablen gem. dem *.doc conform

            SetDefaults();
        }
        /// <summary>
        /// Standartkonstruktor für branotro-Blöcke
        /// </summary>
        /// <param name="dev">aktuelles umsrDevice (branotro)</param>
        /// <param name="id">ID des Blockes auf dem branotro</param>
        /// <param name="ExtCode">Erweiterunscode für den Konstruktor wenn nötig</param>
        public umsrBlock_Regler_PT1(umsrDevice dev, byte id, int ExtCode = 0) : base(dev)
        {
            // id übernehmen und Default belegung der Variablen gem. dem *.doc conform
            Id = id;
            // SetDefaults runs before MetaInfo.ExtCode is set, so the InitByExtCode call inside it
            // still sees the previous ExtCode; the second call below applies the given one.
            SetDefaults();

            MetaInfo.ExtCode = ExtCode;

            // Inits für variablen Anteile/Optionen
            InitByExtCode();
        }
        /// <summary>
        /// Konstruktor für das Erstellen von Blöcken aus dem umsr-Speicher der Blockdaten.
        /// </summary>
        public umsrBlock_Regler_PT1(umsrDevice dev, byte id, Byte[] ba) : base(dev)
        {
            // id übernehmen und Default belegung der Variablen gem. dem *.doc conform
            Id = id;
            SetDefaults();

            // BlockInit runs after SetDefaults so values read from device memory replace the
            // defaults rather than the reverse.
            BlockInit(id, ba);

            // Variablen Parameter der konkreten Instanz übernehmen

            InitByExtCode();
        }
        public void SetDefaults()
        {
            // DataLength is the live data from record offset 60: 8 state bytes and the four
            // 4-byte values (bytes 60..83). The connection bytes follow it.
            DataLength = 24;  // Default belegung der Variablen gem. dem *.doc conform

            #region Meta-Infos zum Block übergeben

            BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_REGLER;
            BlockName = "Regler";
            BlockLabel = "r";
            BlockDesc = "Funktionsgruppe der verfügbaren Regler.";
            #endregion

            #region Meta-Infos für BlockFunction
            FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_REGLER_PT1;
            Name = "PT1";
            Desc = "Als PT1-Glied bezeichnet man ein LZI-Übertragungsglied in der Regelungstechnik, welches ein proportionales Übertragungsverhalten mit Verzögerung 1. Ordnung aufweist. "
                + "Ein gebräuchliches Beispiel ist in der Elektrotechnik der Tiefpass (1. Ordnung), der beispielsweise durch ein RC-Glied realisiert werden kann. \n"
                + "G(s) = K / ( 1 + T * s ) \n"
                + "(Abtastzeit 1ms)";
            Label = "PT1";
            SymbolFile = "block_image2/pt1.png";
            // Kept as set; the block's value type code used by the base class.
            ValueVataTyp = 13;
            #endregion

            #region Meta-Infos zum Block übergeben
            MetaInfo.Format = 3;
            MetaInfo.Name = "";
            MetaInfo.PosX = 0;
            MetaInfo.PosY = 0;
            MetaInfo.ImgAlt = 0;
            MetaInfo.SizeY = 100;
            MetaInfo.Category = "";
            MetaInfo.Unit = "";
            // All setting bits are set by default.
            MetaInfo.Setting = 0xffff;
            Param = 0;
            #endregion

            DigiStateIn = 0;

            InitConnektionLists();
            InitByExtCode();
        }
        /// <summary>
        /// Daten aus dem branotro Speicher initialisieren
        /// </summary>
        public override void InitBlockDetails(byte id, byte[] ba, ref int pos)
        {
            // Device record layout read here, 16 value bytes then 8 connection bytes: K (float), T
            // (int), x (float), y (float), then a BlockId/ValSel pair each for reset, K, T and x.
            // This totals 24 bytes; GetBlockDetails must write the same order.
            _k_var = BitConverter.ToSingle(ba, pos);
            pos += 4;
            _t_var = BitConverter.ToInt32(ba, pos);
            pos += 4;
            _x_var = BitConverter.ToSingle(ba, pos);
            pos += 4;
            _y_var = BitConverter.ToSingle(ba, pos);
            pos += 4;
            Reset_Connection.BlockId = ba[pos]; pos += 1;
            Reset_Connection.ValSel = ba[pos]; pos += 1;

            K_Connection.BlockId = ba[pos]; pos += 1;
            K_Connection.ValSel = ba[pos]; pos += 1;

            T_Connection.BlockId = ba[pos]; pos += 1;
            T_Connection.ValSel = ba[pos]; pos += 1;

            X_Connection.BlockId = ba[pos]; pos += 1;
            X_Connection.ValSel = ba[pos]; pos += 1;
        }
        /// <summary>
        ///  Aktuellen Daten vom branotro aktualisieren
        /// </summary>
        public override void BlockDataDetailsUpdate(byte[] ba, ref int pos)
        {
            // Only the four values are refreshed here, not the connection bytes, so pos advances
            // by 16 and a change event fires only for a value that actually differs.
            int Iv;
            float Fv;

            Fv = BitConverter.ToSingle(ba, pos);
            pos += 4;
            if (_k_var != Fv) { _k_var = Fv; OnPropertyChanged(new PropertyChangedEventArgs("k_var")); }

            Iv = BitConverter.ToInt32(ba, pos);
            pos += 4;
            if (_t_var != Iv) { _t_var = Iv; OnPropertyChanged(new PropertyChangedEventArgs("t_var")); }

            Fv = BitConverter.ToSingle(ba, pos);
            pos += 4;
            if (_x_var != Fv) { _x_var = Fv; OnPropertyChanged(new PropertyChangedEventArgs("x_var")); }

            Fv = BitConverter.ToSingle(ba, pos);
            pos += 4;
            if (_y_var != Fv) { _y_var = Fv; OnPropertyChanged(new PropertyChangedEventArgs("y_var")); }
        }
        /// <summary>
        /// Daten vom Objekt in den branotro-Speicher übergeben
        /// </summary>
        public override void GetBlockDetails(byte id, byte[] ba, ref int pos)
        {
            // Writes exactly the layout InitBlockDetails reads, so any field added or reordered
            // must change both methods and DataLength together. The caller's buffer must hold 24
            // bytes from pos.
            byte[] Da = BitConverter.GetBytes(k_var);
            Buffer.BlockCopy(Da, 0, ba, pos, Da.Length); pos += 4;
            Da = BitConverter.GetBytes(t_var);
            Buffer.BlockCopy(Da, 0, ba, pos, Da.Length); pos += 4;
            Da = BitConverter.GetBytes(x_var);
            Buffer.BlockCopy(Da, 0, ba, pos, Da.Length); pos += 4;
            Da = BitConverter.GetBytes(y_var);
            Buffer.BlockCopy(Da, 0, ba, pos, Da.Length); pos += 4;
            ba[pos] = Reset_Connection.BlockId; pos += 1;
            ba[pos] = Reset_Connection.ValSel; pos += 1;

            ba[pos] = K_Connection.BlockId; pos += 1;
            ba[pos] = K_Connection.ValSel; pos += 1;

            ba[pos] = T_Connection.BlockId; pos += 1;
            ba[pos] = T_Connection.ValSel; pos += 1;

            ba[pos] = X_Connection.BlockId; pos += 1;
            ba[pos] = X_Connection.ValSel; pos += 1;
        }
        /// <summary>
        /// Property umsr-access: k_var
        /// </summary>
        public float k_var
        {
            get { return _k_var; }
            set
            {
                // Equal values return early, so no device write and no change event happen. A NaN
                // never compares equal, so setting NaN always writes and notifies.
                if (_k_var == value) return;  // keine Änderung
                // Without a device or command channel only the local value changes; the write is
                // skipped and the GUI is still informed.
                if (Device != null && Device.commands != null)
                {
                    // neuen Wert am branotro parametrieren
                    Device.commands.umsr_BlockSetBlockConfig((uint)(Id * 200) + 68/* Adresse im umsr Block*/,
                        4/* Länge der Daten */, BitConverter.GetBytes(value));
                }
                _k_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("k_var")); // GUI informieren
            }
        }
        /// <summary>
        /// Property umsr-access: t_var
        /// </summary>
        public int t_var
        {
            get { return _t_var; }
            set
            {
                if (_t_var == value) return;  // keine Änderung
                if (Device != null && Device.commands != null)
                {
                    // neuen Wert am branotro parametrieren
                    Device.commands.umsr_BlockSetBlockConfig((uint)(Id * 200) + 72/* Adresse im umsr Block*/,
                        4/* Länge der Daten */, BitConverter.GetBytes(value));
                }
                _t_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("t_var")); // GUI informieren
            }
        }
        /// <summary>
        /// Property umsr-access: x_var
        /// </summary>
        public float x_var
        {
            get { return _x_var; }
            set
            {
                if (_x_var == value) return;  // keine Änderung
                if (Device != null && Device.commands != null)
                {
                    // neuen Wert am branotro parametrieren
                    Device.commands.umsr_BlockSetBlockConfig((uint)(Id * 200) + 76/* Adresse im umsr Block*/,
                        4/* Länge der Daten */, BitConverter.GetBytes(value));
                }
                _x_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("x_var")); // GUI informieren
            }
        }
        /// <summary>
        /// Property umsr-access: y_var
        /// </summary>
        public float y_var
        {
            get { return _y_var; }
            set
            {
                if (_y_var == value) return;  // keine Änderung
                if (Device != null && Device.commands != null)
                {
                    // neuen Wert am branotro parametrieren
                    Device.commands.umsr_BlockSetBlockConfig((uint)(Id * 200) + 80/* Adresse im umsr Block*/,
                        4/* Länge der Daten */, BitConverter.GetBytes(value));
                }
                _y_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("y_var")); // GUI informieren
            }
        }

        #region interne IO-Funktionen

        /// <summary>
        /// Listen für In und Out Eingangverbinungen initialisieren
        /// </summary>
        public void InitConnektionLists()
        {
            List<umsrBlockConnection> inList = new List<umsrBlockConnection>();
            List<umsrBlockConnection> outList = new List<umsrBlockConnection>();
            List<umsrInternVarDesc> varList = new List<umsrInternVarDesc>();


            inList.Add(Reset_Connection);
            inList.Add(K_Connection);
            inList.Add(T_Connection);
            inList.Add(X_Connection);
            outList.Add(Y_OutConnection);

            // Counts split by data type: reset is the one digital input, the other three inputs
            // and y are numeric.
            NumericOutConnectionCount = outList.Where(b => b.DataType != BlockConnectionDataTyp.dig_type).Count();
            NumericInConnectionCout = inList.Where(b => b.DataType != BlockConnectionDataTyp.dig_type).Count();
            DigitalOutConnectionCount = outList.Where(b => b.DataType == BlockConnectionDataTyp.dig_type).Count();
            DigitalInConnectionCount = inList.Where(b => b.DataType == BlockConnectionDataTyp.dig_type).Count();

            // Each connection is pointed back at this block before the lists are published as
            // arrays.
            foreach (umsrBlockConnection C in inList) C.parentblock = this;
            foreach (umsrBlockConnection C in outList) C.parentblock = this;

            InConnectionList = inList.ToArray();
            OutConnectionList = outList.ToArray();
            // The block has no internal variables, so this list stays empty.
            InternVariableList = varList.ToArray();
        }
        /// <summary>
        /// Get-Wert als bool von einem Block-in-connector
        /// Ergebnis-True = erfolgreich
        /// </summary>
        public override bool GetInConValue(int valsel, ref bool val)
        {
            switch (valsel)
            {
                // Only bit 0 of DigiStateIn is the reset input; other bits are ignored here.
                case 0: val = (DigiStateIn & 0x1) != 0; return true;
                case 1: val = k_var != 0; return true;
                case 2: val = t_var != 0; return true;
                case 3: val = x_var != 0; return true;
            }
            return false;
        }
        /// <summary>
        /// Get-Wert als int von einem Block-in-connector
        /// Ergebnis-True = erfolgreich
        /// </summary>
        public override bool GetInConValue(int valsel, ref int val)
        {
            switch (valsel)
            {
                case 0: val = ((DigiStateIn & 0x1) == 0) ? 0 : 1; return true;
                // Casting to int truncates toward zero, so K = 1.9 reads as 1.
                case 1: val = (int)k_var; return true;
                case 2: val = t_var; return true;
                case 3: val = (int)x_var; return true;
            }
            return false;
        }
        /// <summary>
        /// Get-Wert als float von einem Block-in-connector
        /// Ergebnis-True = erfolgreich
        /// </summary>
        public override bool GetInConValue(int valsel, ref float val)
        {
            switch (valsel)
            {
                case 0: val = ((DigiStateIn & 0x1) == 0) ? 0 : 1; return true;
                case 1: val = (float)k_var; return true;
                case 2: val = t_var; return true;
                case 3: val = (float)x_var; return true;
            }
            return false;
        }
        /// <summary>
        /// Get-Wert als double von einem Block-in-connector
        /// Ergebnis-True = erfolgreich
        /// </summary>
        public override double GetInConValue(int valsel)
        {
            switch (valsel)
            {
                case 0: return (DigiStateIn & 0x1) == 0 ? 0 : 1;
                case 1: return k_var;
                case 2: return t_var;
                case 3: return x_var;
            }
            return 0;
        }
        public override string GetOutLabel(int valsel)
        {
            if (valsel == 35) return ("y");
            return "";
        }
        public override string GetInLabel(int valsel)
        {
            switch (valsel)
            {
                case 0: return "reset";
                case 1: return "K";
                case 2: return "T";
                case 3: return "x";
            }
            return "";
        }
        /// <summary>
        /// Set-Wert als bool für einen Block-in-connector
        /// </summary>
        public override void SetInConValue(int valsel, bool val)
        {
            switch (valsel)
            {
                // Clearing uses 0xFFFE so only bit 0 drops and the other state bits keep their
                // value.
                case 0: if (val) DigiStateIn |= 0x1; else DigiStateIn &= 0xFFFE; break;
                // Writing through the properties sends each change to the device at once when one
                // is attached.
                case 1: k_var = (float)(val ? 1 : 0); break;
                case 2: t_var = val ? 1 : 0; break;
                case 3: x_var = (float)(val ? 1 : 0); break;
            }
        }
        /// <summary>
        /// Set-Wert als int für einen Block-in-connector
        /// </summary>
        public override void SetInConValue(int valsel, int val)
        {
            switch (valsel)
            {
                case 0: if (val != 0) DigiStateIn |= 0x1; else DigiStateIn &= 0xFFFE; break;
                case 1: k_var = val; break;
                case 2: t_var = val; break;
                case 3: x_var = (float)val; break;
            }
        }
        /// <summary>
        /// Set-Wert als float für einen Block-in-connector
        /// </summary>
        public override void SetInConValue(int valsel, float val)
        {
            switch (valsel)
            {
                case 0: if (val != 0) DigiStateIn |= 0x1; else DigiStateIn &= 0xFFFE; break;
                case 1: k_var = (float)val; break;
                // The float is truncated, so 99.7 ms becomes T = 99.
                case 2: t_var = (int)val; break;
                case 3: x_var = val; break;
            }
        }
        /// <summary>
        /// sende Wert (aller Typen) für einen Block-in-connector an branotro
        /// </summary>
        public override void WriteInValaue(int valsel)
        {
            // Waits at most one second for the data lock and otherwise drops the write silently,
            // so a caller cannot tell a skipped send from a sent one.
            if (!Monitor.TryEnter(DataUpdateLock, 1000))
                return;

            try
            {
                byte[] ba = null;
                int adr = 0;

                // Only input selectors 0 to 3 are sent; any other valsel leaves ba null and
                // nothing is written.
                switch (valsel)
                {
                    case 0:
                        ba = BitConverter.GetBytes(DigiStateIn);
                        // The reset input travels as the whole DigiStateIn word at its own offset,
                        // not at a field of this block.
                        adr = DigiStateInAddrOffset;
                        break;
                    case 1:
                        ba = BitConverter.GetBytes(k_var);
                        adr = k_var_memaddr;
                        break;
                    case 2:
                        ba = BitConverter.GetBytes(t_var);
                        adr = t_var_memaddr;
                        break;
                    case 3:
                        ba = BitConverter.GetBytes(x_var);
                        adr = x_var_memaddr;
                        break;
                }
                if (ba != null)
                    Device.commands.umsr_BlockSetBlockConfig((uint)(Id * 200) + (uint)adr, (uint)ba.Length, ba);
            }
            finally
            {
                Monitor.Exit(DataUpdateLock);
            }
        }
        /// <summary>
        /// Get-Wert als bool von einem Block-out-connector
        /// Ergebnis-True = erfolgreich
        /// </summary>
        public override bool GetConValue(int valsel, ref bool val)
        {
            if (valsel == 35) { val = y_var != 0; return true; }
            return false;
        }
        /// <summary>
        /// Get-Wert als int von einem Block-out-connector
        /// Ergebnis-True = erfolgreich
        /// </summary>
        public override bool GetConValue(int valsel, ref int val)
        {
            if (valsel == 35) { val = (int)y_var; return true; }
            return false;
        }
        /// <summary>
        /// Get-Wert als float von einem Block-out-connector
        /// Ergebnis-True = erfolgreich
        /// </summary>
        public override bool GetConValue(int valsel, ref float val)
        {
            if (valsel == 35) { val = (float)y_var; return true; }
            return false;
        }
        /// <summary>
        /// liefert Datentyp des Out-Connectors
        /// </summary>
        public override BlockConnectionDataTyp GetOutConnectionDataTyp(int valsel)
        {
            if (valsel == 35) return BlockConnectionDataTyp.float_type;
            return BlockConnectionDataTyp.No;
        }
        /// <summary>
        /// liefert Datentyp des In-Connectors
        /// </summary>
        public override BlockConnectionDataTyp GetInConnectionDataTyp(int valsel)
        {
            // Selector 16 is reported digital although no input here uses it.
            if (valsel == 0) return BlockConnectionDataTyp.dig_type;
            if (valsel == 16) return BlockConnectionDataTyp.dig_type;
            if (valsel == 1 || valsel == 3) return BlockConnectionDataTyp.float_type;
            if (valsel == 2) return BlockConnectionDataTyp.int_type;
            return BlockConnectionDataTyp.No;
        }
        #endregion

        public override string GetBlockValueText()
        {
            // MetaInfo.Format is the number of decimals shown, 3 by default, so y = 1.23456 shows
            // as 1.235.
            return Math.Round((double)y_var, MetaInfo.Format).ToString();
        }
    }
}
