using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using valleLia.Config;
using valleLia.Converter;

namespace valleLia.Blocks
{
    /*################################################################################################
        BLOCK_Zeit_Takt_Und_Alarm_Schaltpunkterfassung
    ##################################################################################################*/
    public class umsrBlock_Zeit_Takt_Und_Alarm_Schaltpunkterfassung : umsrBlock
    {
        private int _dt_var = 0;
        public umsrBlockConnection Set_Connection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = "Setzen / Einschalten",
            RisingEdgeIn = true,
            BindingVar = "DigiStateIn_Bit0", BindingConnectionVar = "Set_Connection", InIndex = 0, IsIn = true, Label = "set"
        };
        public umsrBlockConnection Dt_OutConnection { get; set; } = new umsrBlockConnection
        {
             DataType = BlockConnectionDataTyp.intDT_type,
             DefaultValue = "0",
             BindingConnectionVar = "Dt_OutConnection",
             Desc = "Schaltzeitpunkt",
             BindingVar = "dt_var",
            InIndex = 32, IsIn = true, Label = "dt"
        };
        /*################################################################################################
            BlockInit
        ##################################################################################################*/
        public int dt_var_memaddr = 17 * 4;
        public umsrBlock_Zeit_Takt_Und_Alarm_Schaltpunkterfassung(umsrSystem.umsrDevice dev) : base(dev)
        {
            SetDefaults();
        }

        public umsrBlock_Zeit_Takt_Und_Alarm_Schaltpunkterfassung(umsrSystem.umsrDevice dev, byte id, int ExtCode = 0) : base(dev)
        {
            Id = id; // um SetDeviceId zu aktualisieren.
            SetDefaults();
            MetaInfo.ExtCode = ExtCode;
            InitByExtCode();
        }

        public umsrBlock_Zeit_Takt_Und_Alarm_Schaltpunkterfassung(umsrSystem.umsrDevice dev, byte id, byte[] ba) : base(dev)
        {
            Id = id; // um SetDeviceId zu aktualisieren.
            SetDefaults();
            BlockInit(id, ba);
            InitByExtCode();
        }

        /*################################################################################################
            SetDefaults
        ##################################################################################################*/
        public void SetDefaults()
        {
            DataLength = 12;
            BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_ZEIT_TAKT_UND_ALARM;
            BlockName = "Zeit-, Takt- und Alarmfunktionen";
            BlockLabel = "t";
            BlockDesc = "Funktionsgruppe von Zeit-, Takt- und Alarmfunktionen.";

            FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ZEIT_TAKT_UND_ALARM_SCHALTPUNKTERFASSUNG;
            Name = "Schaltpunkterfassung";
            Desc = "Bei steigender Flanke am Eingang wird ein Schaltzeitpunkt gespeichert.";
            Label = "sDT";
            SymbolFile = "block_image2/schaltpunkt.png";

            ValueVataTyp = 0;

            MetaInfo.Format = 3;
            MetaInfo.Name = "";
            MetaInfo.PosX = 0;
            MetaInfo.PosY = 0;
            MetaInfo.ImgAlt = 0;
            MetaInfo.SizeY = 100;
            MetaInfo.Category = "";
            MetaInfo.Unit = "";
            MetaInfo.Setting = 0xFFFF;

            ParamBitField = new Param_Zeit_Takt_Und_Alarm_SchaltpunkterfassungClass(this);
            Param = 17;
            DigiStateIn = 0;

            // alle Eigenschaften müssen hier gesetzt werden.
            InitConnektionLists();// Ein und Ausgänge initiere
            InitByExtCode(); // Initialisiere Eigenschaften mit ExtCode von MetaInfo (MetaInfo.ExtCode)
        }

        /*################################################################################################
            Methods von Interface
        ##################################################################################################*/
        #region Methods
        public override void InitBlockDetails(byte id, byte[] ba, ref int pos)
        {
            _dt_var = BitConverter.ToInt32(ba, pos); pos += 4;
            Set_Connection.BlockId = ba[pos]; pos++;
            Set_Connection.ValSel = ba[pos]; pos++;
        }

        public override void BlockDataDetailsUpdate(byte[] ba, ref int pos)
        {
            int ltemp;
            ltemp = BitConverter.ToInt32(ba, pos); pos += 4;
            if (_dt_var != ltemp)
            {
                _dt_var = ltemp;
                OnPropertyChanged(new PropertyChangedEventArgs("dt_var"));
                OnPropertyChanged(new PropertyChangedEventArgs("dt_var_text"));
            }
        }
        public override void GetBlockDetails(byte id, byte[] ba, ref int pos)
        {
            byte[] tba;
            tba = BitConverter.GetBytes(dt_var); Buffer.BlockCopy(tba, 0, ba, pos, tba.Length);
            pos += 4;
            ba[pos] = Set_Connection.BlockId; pos++;
            ba[pos] = Set_Connection.ValSel; pos++;
        }
        #endregion

        /*################################################################################################
            Getter Setters
        ##################################################################################################*/
        public int dt_var
        {
            get
            {
                return _dt_var;
            }
            set
            {
                if (_dt_var == value) return;
                // 
                if (Device != null)
                {
                    if (Device.commands != null)
                    {
                        Device.commands.umsr_BlockSetBlockConfig((UInt16)(Id * 200 + 17 * 4), 4, BitConverter.GetBytes(value));
                    }
                }
                _dt_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("dt_var"));
                OnPropertyChanged(new PropertyChangedEventArgs("dt_var_text"));
            }
        }
        /*################################################################################################
            Hilfsvariable
        ##################################################################################################*/
        public string dt_var_text
        {
            get
            {
                return umsrDT.GetTimeText(dt_var);
            }
            set
            {
            }
        }

        /*################################################################################################
            Initiere InConnektionList und OutConnektionList
        ##################################################################################################*/
        #region InitConnektionLists
        public void InitConnektionLists()
        {
            var Lin = new List<umsrBlockConnection>();
            var Lout = new List<umsrBlockConnection>();
            var Lvar = new List<umsrInternVarDesc>();

            // Fülle Liste der Eingänge
            Lin.Add(Set_Connection);
            // Fülle Liste der Ausgänge
            Lout.Add(Dt_OutConnection);

            // Zähle Eingänge
            NumericOutConnectionCount = Lout.Where(b => b.DataType != BlockConnectionDataTyp.dig_type).Count();
            NumericInConnectionCout = Lin.Where(b => b.DataType != BlockConnectionDataTyp.dig_type).Count();
            // Zähle Eingänge
            DigitalOutConnectionCount = Lout.Where(b => b.DataType == BlockConnectionDataTyp.dig_type).Count();
            DigitalInConnectionCount = Lin.Where(b => b.DataType == BlockConnectionDataTyp.dig_type).Count();

            foreach (umsrBlockConnection bci in Lin)
            {
                bci.parentblock = this;
            }
            foreach (umsrBlockConnection bco in Lout)
            {
                bco.parentblock = this;
            }

        // Setze Arrays
        InConnectionList = Lin.ToArray();
            OutConnectionList = Lout.ToArray();
            InternVariableList = Lvar.ToArray();
        }
        #endregion

        /*################################################################################################
            Einige Ausgabe- und Eingabefunktionen
        ##################################################################################################*/
        #region Ein und Aus - Funktionen
        //
        // Einige Getter und Setter entsprechend dem  Sel-Wert
        //
        public override bool GetInConValue(int valsel, ref bool val)
        {
            switch (valsel)
            {
                case 0:// Set-Connection - Eingang
                    val = (DigiStateIn & 1) != 0;
                    return true;
                default:
                    return false;
            }
        }
        public override bool GetInConValue(int valsel, ref int val)
        {
            switch (valsel)
            {
                case 0:// Set-Connection - Eingang
                    val = ((DigiStateIn & 1) != 0) ? 1 : 0;
                    return true;
                default:
                    return false;
            }
        }
        public override bool GetInConValue(int valsel, ref float val)
        {
            switch (valsel)
            {
                case 0:// Set-Connection - Eingang
                    val = ((DigiStateIn & 1) != 0) ? 1 : 0;
                    return true;
                default:
                    return false;
            }
        }
        public override double GetInConValue(int valsel)
        {
            switch (valsel)
            {
                case 0:// Set-Connection - Eingang
                    if ((DigiStateIn & 1) == 0)
                        return 0;
                    else
                        return 1;
                default:
                    return 0;
            }
        }
        public override string GetOutLabel(int valsel)
        {
            switch (valsel)
            {
                case 32:// dt
                    return "dt";
                default:
                    return "";
            }
        }
        public override string GetInLabel(int valsel)
        {
            switch (valsel)
            {
                case 0:// set
                    return "set";
                default:
                    return "";
            }
        }
        public override void SetInConValue(int valsel, bool val)
        {
            switch (valsel)
            {
                case 0:// Set-Connection - Eingang
                    if (val)
                    { DigiStateIn |= 1; }
                    else
                    { DigiStateIn &= 0xFFFE; }
                    break;
                default:
                    break;
            }
        }
        public override void SetInConValue(int valsel, int val)
        {
            switch (valsel)
            {
                case 0:// Set-Connection - Eingang
                    if (val != 0)
                    {
                        DigiStateIn |= 1;
                    }
                    else
                    {
                        DigiStateIn &= 0xFFFE;
                    }
                    break;
                default:
                    break;
            }
        }
        public override void SetInConValue(int valsel, float val)
        {
            switch (valsel)
            {
                case 0:// Set-Connection - Eingang
                    if (val != 0)
                    {
                        DigiStateIn |= 1;
                    }
                    else
                    {
                        DigiStateIn &= 0xFFFE;
                    }
                    break;
                default:
                    break;
            }
        }
        public override void WriteInValaue(int valsel)
        {
            if (!System.Threading.Monitor.TryEnter(DataUpdateLock, 1000)) { return; }
            try
            {
                byte[] da = null;
                int dataoffset = 0;
                switch (valsel)
                {
                    case 0:// Set-Connection - Eingang
                        da = BitConverter.GetBytes(DigiStateIn);
                        dataoffset = DigiStateInAddrOffset;
                        break;
                    default:
                        break;
                }
                if (da != null)
                {
                    Device.commands.umsr_BlockSetBlockConfig((UInt16)(Id * 200 + dataoffset), (uint)da.Length, da);
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(DataUpdateLock);
            }
        }
        public override bool GetConValue(int valsel, ref bool val)
        {
            switch (valsel)
            {
                case 32:// dt
                    val = (dt_var != 0);
                    return true;
                default:
                    return false;
            }
        }
        public override bool GetConValue(int valsel, ref int val)
        {
            switch (valsel)
            {
                case 32:// dt
                    val = dt_var;
                    return true;
                default:
                    return false;
            }
        }
        public override bool GetConValue(int valsel, ref float val)
        {
            switch (valsel)
            {
                case 32:// dt
                    val = dt_var;
                    return true;
                default:
                    return false;
            }
        }
        public override BlockConnectionDataTyp GetOutConnectionDataTyp(int valsel)
        {
            // Dieser Block hat nur einen Ausgang.
            // Sonst solte man nach valsel unterscheiden um den Typ zurückliefern.
            switch (valsel)
            {
                case 32:// dt
                    return BlockConnectionDataTyp.intDT_type;
                default:
                    break;
            }
            return BlockConnectionDataTyp.No;
        }
        public override BlockConnectionDataTyp GetInConnectionDataTyp(int valsel)
        {
            switch (valsel)
            {
                case 0: // set
                case 16: // ext enable
                    return BlockConnectionDataTyp.dig_type; ;
                default:
                    break;
            }
            return BlockConnectionDataTyp.No;
        }
        #endregion

        //----------------------------------------------------------------------
        #region Hilfsgroessen
        public override string GetBlockValueText()
        {
            return umsrDT.GetTimeTextMultiLine(dt_var);
        }

        #endregion

    } // E Class umsrBlock_Zeit_Takt_Und_Alarm_Schaltpunkterfassung
    /*#########################################################################################
        zum umsrBlock_Zeit_Takt_Und_Alarm_Schaltpunkterfassung gehörende BitField-Informationen
    ###########################################################################################*/
    public class Param_Zeit_Takt_Und_Alarm_SchaltpunkterfassungClass : umsrBitField
    {
        private umsrBlock parentblock;
        public Param_Zeit_Takt_Und_Alarm_SchaltpunkterfassungClass(umsrBlock block)
        {
            parentblock = block;
        }
        #region Code des configBitFieldClass
        [Description("Schaltpunktdefinition")]
        [DefaultValue(Mode_value.Mode_Datum)]
        [Category("Parameter")]
        public Mode_value Mode
        {
            get
            {
                return (Mode_value)((parentblock.Param & 0x07));
            }
            set
            {
                var bval = (byte)(((int)value) & 0x07);
                parentblock.Param &= 248;
                parentblock.Param |= bval;
                base.OnPropertyChanged("Mode");
                parentblock.WriteParam();
            }
        }
        [Description("Welche Aktion soll bei diesem Schaltpunkt ausgeführt werden?")]
        [DefaultValue(Todo_value.Todo_einschalten)]
        [Category("Parameter")]
        public Todo_value Todo
        {
            get
            {
                return (Todo_value)((parentblock.Param & 0x38) >> 3);
            }
            set
            {
                var bval = (byte)((((int)value) << 3) & 0x38);
                parentblock.Param &= 199;
                parentblock.Param |= bval;
                base.OnPropertyChanged("Todo");
                parentblock.WriteParam();
            }
        }
        public enum Mode_value
        {
            Mode_off = 0,
            Mode_Datum = 1,
            Mode_monatlich = 2,
            Mode_wöchentlich = 3,
            Mode_täglich = 4,
            Mode_stündlich = 5,
            Mode_minütlich = 6,
        };
        public enum Todo_value
        {
            Todo_umschalten = 1,
            Todo_einschalten = 2,
            Todo_ausschalten = 3,
        };
        #endregion
    }// E Class Param_Zeit_Takt_Und_Alarm_SchaltpunkterfassungClass

    /*################################################################################################
        BLOCK_Zeit_Takt_Und_Alarm_PWM_Messung
    ################################################################################################*/

    public class umsrBlock_Zeit_Takt_Und_Alarm_PWM_Messung : umsrBlock
    {
        public umsrBlockConnection Signal_Connection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = "PWM-Signal",
            RisingEdgeIn = true,
            FallingEdgeIn = true,
            BindingVar = "DigiStateIn_Bit0", BindingConnectionVar = "Signal_Connection", InIndex = 0, IsIn = true, Label = "signal"
        };
        public umsrBlockConnection Pwm1_OutConnection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.float_type,
            DefaultValue = "0",
            BindingConnectionVar = "Pwm1_OutConnection",
            Desc = "PWM-Wert im Bereich 0 .. 1",
            BindingVar = "pwm1_var",
            InIndex = 32, IsIn = true, Label = "pwm1"
        };
        public umsrBlockConnection Pwm100_OutConnection { get; set; } = new umsrBlockConnection
        {
             DataType = BlockConnectionDataTyp.float_type,
             DefaultValue = "0",
             BindingConnectionVar = "Pwm100_OutConnection",
             Desc = "PWM-Wert in %",
             BindingVar = "pwm100_var",
            InIndex = 33, IsIn = true, Label = "pwm100"
        };
        public umsrBlockConnection Pwmt_OutConnection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.int_type,
            DefaultValue = "0",
            BindingConnectionVar = "Pwmt_OutConnection",
            Desc = "Gesamtzeit µs",
            BindingVar = "pwmt_var",
            InIndex = 34, IsIn = true, Label = "pwmT"
        };
        /*################################################################################################
            BlockInit
        ##################################################################################################*/
        private float _pwm1_var = 0;
        private float _pwm100_var = 0;
        private int _pwmt_var = 0;
        public int pwm1_var_memaddr = 17 * 4;
        public int pwm100_var_memaddr = 18 * 4;
        public int pwmt_var_memaddr = 19 * 4;
        public umsrBlock_Zeit_Takt_Und_Alarm_PWM_Messung(umsrSystem.umsrDevice dev) : base(dev)
        {
            SetDefaults();
        }

        public umsrBlock_Zeit_Takt_Und_Alarm_PWM_Messung(umsrSystem.umsrDevice dev, byte id, int ExtCode = 0) : base(dev)
        {
            Id = id; // um SetDeviceId zu aktualisieren.
            SetDefaults();
            MetaInfo.ExtCode = ExtCode;
            InitByExtCode();
        }

        public umsrBlock_Zeit_Takt_Und_Alarm_PWM_Messung(umsrSystem.umsrDevice dev, byte id, byte[] ba) : base(dev)
        {
            Id = id; // um SetDeviceId zu aktualisieren.
            SetDefaults();
            BlockInit(id, ba);
            InitByExtCode();
        }

        /*################################################################################################
            SetDefaults
        ##################################################################################################*/
        public void SetDefaults()
        {
            DataLength = 20;
            BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_ZEIT_TAKT_UND_ALARM;
            BlockName = "Zeit-, Takt- und Alarmfunktionen";
            BlockLabel = "t";
            BlockDesc = "Funktionsgruppe von Zeit-, Takt- und Alarmfunktionen.";

            FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ZEIT_TAKT_UND_ALARM_PWM_MESSUNG;
            Name = "PWM Messung";
            Desc = "Messung eines PWM-Signals mit max. Genauigkeit in ms. \n(Für höhere Genauigkeiten müssen die entsprechende Hardwareanschlüsse verwendet werden.)";
            Label = "PWM?";
            SymbolFile = "block_image2/pwm_mes.png";
            ValueVataTyp = 0x03;// VALUE_DATATYP_F32;

            MetaInfo.Format = 3;
            MetaInfo.Name = "";
            MetaInfo.PosX = 0;
            MetaInfo.PosY = 0;
            MetaInfo.ImgAlt = 0;
            MetaInfo.SizeY = 100;
            MetaInfo.Category = "";
            MetaInfo.Unit = "";
            MetaInfo.Setting = 0xFFFF;

            Param = 0;
            DigiStateIn = 0;

            // alle Eigenschaften müssen hier gesetzt werden.
            InitConnektionLists();// Ein und Ausgänge initiere
            InitByExtCode(); // Initialisiere Eigenschaften mit ExtCode von MetaInfo (MetaInfo.ExtCode)
        }

        /*################################################################################################
            Methods von Interface
        ##################################################################################################*/
        #region Methods
        public override void InitBlockDetails(byte id, byte[] ba, ref int pos)
        {
            _pwm1_var = BitConverter.ToSingle(ba, pos); pos += 4;
            _pwm100_var = BitConverter.ToSingle(ba, pos); pos += 4;
            _pwmt_var = BitConverter.ToInt32(ba, pos); pos += 4;
            Signal_Connection.BlockId = ba[pos]; pos++;
            Signal_Connection.ValSel = ba[pos]; pos++;
        }

        public override void BlockDataDetailsUpdate(byte[] ba, ref int pos)
        {
            int ltempint;
            float ltempfloat;
            ltempfloat = BitConverter.ToSingle(ba, pos); pos += 4;
            if (_pwm1_var != ltempfloat)
            {
                _pwm1_var = ltempfloat;
                OnPropertyChanged(new PropertyChangedEventArgs("pwm1_var"));
            }
            ltempfloat = BitConverter.ToSingle(ba, pos); pos += 4;
            if (_pwm100_var != ltempfloat)
            {
                _pwm100_var = ltempfloat;
                OnPropertyChanged(new PropertyChangedEventArgs("pwm100_var"));
            }

            ltempint = BitConverter.ToInt32(ba, pos); pos += 4;
            if (_pwmt_var != ltempint)
            {
                _pwmt_var = ltempint;
                OnPropertyChanged(new PropertyChangedEventArgs("pwmt_var"));
            }
        }
        public override void GetBlockDetails(byte id, byte[] ba, ref int pos)
        {
            byte[] tba;
            tba = BitConverter.GetBytes(pwm1_var); Buffer.BlockCopy(tba, 0, ba, pos, tba.Length);
            pos += 4;
            tba = BitConverter.GetBytes(pwm100_var); Buffer.BlockCopy(tba, 0, ba, pos, tba.Length);
            pos += 4;
            tba = BitConverter.GetBytes(pwmt_var); Buffer.BlockCopy(tba, 0, ba, pos, tba.Length);
            pos += 4;
            ba[pos] = Signal_Connection.BlockId; pos++;
            ba[pos] = Signal_Connection.ValSel; pos++;
        }
        #endregion

        #region Getter Setters
        public float pwm1_var
        {
            get
            {
                return _pwm1_var;
            }
            set
            {
                if (_pwm1_var == value) return;
                // 
                if (Device != null)
                {
                    if (Device.commands != null)
                    {
                        Device.commands.umsr_BlockSetBlockConfig((UInt16)(Id * 200 + 17 * 4), 4, BitConverter.GetBytes(value));
                    }
                }
                _pwm1_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("pwm1_var"));
            }
        }
        // Getter Setter von pwm100_var
        public float pwm100_var
        {
            get
            {
                return _pwm100_var;
            }
            set
            {
                if (_pwm100_var == value) return;
                // 
                if (Device != null)
                {
                    if (Device.commands != null)
                    {
                        Device.commands.umsr_BlockSetBlockConfig((UInt16)(Id * 200 + 18 * 4), 4, BitConverter.GetBytes(value));
                    }
                }
                _pwm100_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("pwm100_var"));
            }
        }
        // Getter Setter von pwmt_var
        public int pwmt_var
        {
            get
            {
                return _pwmt_var;
            }
            set
            {
                if (_pwmt_var == value) return;
                // 
                if (Device != null)
                {
                    if (Device.commands != null)
                    {
                        Device.commands.umsr_BlockSetBlockConfig((UInt16)(Id * 200 + 19 * 4), 4, BitConverter.GetBytes(value));
                    }
                }
                _pwmt_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("pwmt_var"));
            }
        }

        #endregion
        /*################################################################################################
            Initiere InConnektionList und OutConnektionList
        ##################################################################################################*/
        #region InitConnektionLists
        public void InitConnektionLists()
        {
            var Lin = new List<umsrBlockConnection>();
            var Lout = new List<umsrBlockConnection>();
            var Lvar = new List<umsrInternVarDesc>();
            // Fülle Liste der Eingänge
            Lin.Add(Signal_Connection);
            // Fülle Liste der Ausgänge
            Lout.Add(Pwm1_OutConnection);
            Lout.Add(Pwm100_OutConnection);
            Lout.Add(Pwmt_OutConnection);

            // Zähle Eingänge
            NumericOutConnectionCount = Lout.Where(b => b.DataType != BlockConnectionDataTyp.dig_type).Count();
            NumericInConnectionCout = Lin.Where(b => b.DataType != BlockConnectionDataTyp.dig_type).Count();
            // Zähle Eingänge
            DigitalOutConnectionCount = Lout.Where(b => b.DataType == BlockConnectionDataTyp.dig_type).Count();
            DigitalInConnectionCount = Lin.Where(b => b.DataType == BlockConnectionDataTyp.dig_type).Count();

            foreach (umsrBlockConnection bci in Lin)
            {
                bci.parentblock = this;
            }
            foreach (umsrBlockConnection bco in Lout)
            {
                bco.parentblock = this;
            }


            // Setze Arrays
            InConnectionList = Lin.ToArray();
            OutConnectionList = Lout.ToArray();
            InternVariableList = Lvar.ToArray();
        }
        #endregion
        /*################################################################################################
            Einige Ausgabe- und Eingabefunktionen
        ##################################################################################################*/
        /*################################################################################################
            Einige Ausgabe- und Eingabefunktionen
        ##################################################################################################*/
        #region Ein und Aus - Funktionen
        //
        // Einige Getter und Setter entsprechend dem  Sel-Wert
        //
        public override bool GetInConValue(int valsel, ref bool val)
        {
            switch (valsel)
            {
                case 0://signal 
                    val = ((DigiStateIn & 1) == 1);
                    return true;
                default:
                    return false;
            }
        }
        public override bool GetInConValue(int valsel, ref int val)
        {
            switch (valsel)
            {
                case 0:// Set-Connection - Eingang
                    val = ((DigiStateIn & 1) != 0) ? 1 : 0;
                    return true;
                default:
                    return false;
            }
        }
        public override bool GetInConValue(int valsel, ref float val)
        {
            switch (valsel)
            {
                case 0:// Set-Connection - Eingang
                    val = ((DigiStateIn & 1) != 0) ? 1 : 0; ;
                    return true;
                default:
                    return false;
            }
        }
        public override double GetInConValue(int valsel)
        {
            switch (valsel)
            {
                case 0:// Set-Connection - Eingang
                    if ((DigiStateIn & 1) == 0)
                        return 0;
                    else
                        return 1;
                default:
                    return 0;
            }
        }
        public override string GetOutLabel(int valsel)
        {
            switch (valsel)
            {
                case 32:// pwm1
                    return "pwm1";
                case 33:// pwm100
                    return "pwm100";
                case 34:// pwmT
                    return "pwmT";

                default:
                    return "";
            }
        }
        public override string GetInLabel(int valsel)
        {
            switch (valsel)
            {
                case 0:// signal
                    return "signal";
                default:
                    return "";
            }
        }
        public override void SetInConValue(int valsel, bool val)
        {
            switch (valsel)
            {
                case 0:// 
                    if (val)
                    { DigiStateIn |= 1; }
                    else
                    { DigiStateIn &= 0xFFFE; }
                    break;
                default:
                    break;
            }
        }
        public override void SetInConValue(int valsel, int val)
        {
            switch (valsel)
            {
                case 0://
                    if (val != 0)
                    {
                        DigiStateIn |= 1;
                    }
                    else
                    {
                        DigiStateIn &= 0xFFFE;
                    }
                    break;
                default:
                    break;
            }
        }
        public override void SetInConValue(int valsel, float val)
        {
            switch (valsel)
            {
                case 0:// 
                    if (val != 0)
                    {
                        DigiStateIn |= 1;
                    }
                    else
                    {
                        DigiStateIn &= 0xFFFE;
                    }
                    break;
                default:
                    break;
            }
        }
        public override void WriteInValaue(int valsel)
        {
            if (!System.Threading.Monitor.TryEnter(DataUpdateLock, 1000)) { return; }
            try
            {
                byte[] da = null;
                int dataoffset = 0;
                switch (valsel)
                {
                    case 0://
                        da = BitConverter.GetBytes(DigiStateIn);
                        dataoffset = DigiStateInAddrOffset;
                        break;
                    default:
                        break;
                }
                if (da != null)
                {
                    Device.commands.umsr_BlockSetBlockConfig((UInt16)(Id * 200 + dataoffset), (uint)da.Length, da);
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(DataUpdateLock);
            }
        }
        public override bool GetConValue(int valsel, ref bool val)
        {
            switch (valsel)
            {
                case 32:// pwm1
                    val = pwm1_var != 0;
                    return true;
                case 33:// pwm100
                    val = pwm100_var != 0;
                    return true;
                case 34:// pwmT
                    val = pwmt_var != 0;
                    return true;

                default:
                    return false;
            }
        }
        public override bool GetConValue(int valsel, ref int val)
        {
            switch (valsel)
            {
                case 32:// pwm1
                    val = (int)pwm1_var;
                    return true;
                case 33:// pwm100
                    val = (int)pwm100_var;
                    return true;
                case 34:// pwmT
                    val = (int)pwmt_var;
                    return true;
                default:
                    return false;
            }
        }
        public override bool GetConValue(int valsel, ref float val)
        {
            switch (valsel)
            {
                case 32:// pwm1
                    val = pwm1_var;
                    return true;
                case 33:// pwm100
                    val = pwm100_var;
                    return true;
                case 34:// pwmT
                    val = (int)pwmt_var;
                    return true;

                default:
                    return false;
            }
        }
        public override BlockConnectionDataTyp GetOutConnectionDataTyp(int valsel)
        {
            switch (valsel)
            {
                case 32:// pwm1
                    return BlockConnectionDataTyp.float_type;
                case 33:// pwm100
                    return BlockConnectionDataTyp.float_type;
                case 34:// pwmT
                    return BlockConnectionDataTyp.int_type;
                default:
                    break;
            }
            return BlockConnectionDataTyp.No;
        }
        public override BlockConnectionDataTyp GetInConnectionDataTyp(int valsel)
        {
            switch (valsel)
            {
                case 0:// signal
                case 16:// ext enable
                    return BlockConnectionDataTyp.dig_type;
                default:
                    break;
            }
            return BlockConnectionDataTyp.No;
        }
        #endregion
        //----------------------------------------------------------------------
        #region Hilfsgroessen
        public override string GetBlockValueText()
        {
            return Math.Round(pwm100_var, MetaInfo.Format).ToString();
        }
        #endregion

    } // E Class umsrBlock_Zeit_Takt_Und_Alarm_PWM_Messung
}
