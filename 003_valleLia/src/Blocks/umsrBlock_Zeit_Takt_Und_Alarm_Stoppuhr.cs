using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using valleLia.umsrSystem;

namespace valleLia.Blocks
{
    public class umsrBlock_Zeit_Takt_Und_Alarm_Stoppuhr : umsrBlock
    {
        #region variable block data configuration definitions


        private int _time_var;
        private int _pre_time_var;


        #region var memory addresses
        public int time_var_memaddr = 68;        // DataTyp int32 für 'time_var'
        private int _comp_var = 1000;
        public int comp_var_memaddr = 72;        // DataTyp int32 für 'comp_var'
        public int pre_time_var_memaddr = 76;        // DataTyp int32 für 'pre_time_var'
        
        #endregion

        #endregion

        public umsrBlock_Zeit_Takt_Und_Alarm_Stoppuhr(umsrDevice dev) : base(dev)
        {
            SetDefaults();
        }

        /// <summary>
        /// SetDefaults already calls InitByExtCode once with the old ExtCode. The call below
        /// repeats it after the new ExtCode is stored.
        /// </summary>
        public umsrBlock_Zeit_Takt_Und_Alarm_Stoppuhr( umsrDevice dev, byte id, int ExtCode = 0 ) : base(dev)
        {
            this.Id = id;                        // Die Id ist eine eindeutige Kennung bzw. Nummer, unter der der Block vom System verwaltet wird.
            SetDefaults();
            MetaInfo.ExtCode = ExtCode;
            InitByExtCode();
        }

        /// <summary>
        /// SetDefaults runs before BlockInit, so values read from the array override the defaults
        /// and are not overwritten by them.
        /// </summary>
        public umsrBlock_Zeit_Takt_Und_Alarm_Stoppuhr( umsrDevice dev, byte id, byte[] ba ) : base(dev)
        {
            this.Id = id;                        // Die Id ist eine eindeutige Kennung bzw. Nummer, unter der der Block vom System verwaltet wird.
            SetDefaults();
            BlockInit(id, ba);
            InitByExtCode();
        }

        public void SetDefaults()
        {
            // DataLength is the live data from record offset 60: 8 state bytes and the three
            // Int32 values (bytes 60..79). The connection bytes follow it.
            DataLength = 20;

            BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_ZEIT_TAKT_UND_ALARM;
            BlockName = "Zeit-, Takt- und Alarmfunktionen";
            BlockLabel = "t";
            BlockDesc = "Funktionsgruppe von Zeit-, Takt- und Alarmfunktionen.";

            FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ZEIT_TAKT_UND_ALARM_STOPPUHR;
            Name = "Stoppuhr";
            // The 596-hour limit follows from the int32 millisecond counter: 2147483647 ms /
            // 3600000 is about 596.5 hours.
            Desc = "Über den Starteingang wird eine Zeitmessung gestartet. \nDiese Messung kann  pausiert oder zurückgesetzt werden.\n" +
                    " Optional kann ein Signal bei überschreiten einer Schwelle ausgegeben werden.\n" +
                    " Die Auflösung der Messung liegt im ms-Bereich und darf 596 Stunden nicht überschreiten. ";

            // optional Kurzlabel, verwendet, wenn der gesamte Name nicht angezeigt werden kann.
            Label = "ST";

            // Pfad zu einem Symbol/Bild zur Anzeige
            // umsrBlock.BlockGetSymbolFile returns the reltive path to the windows presentation package path, defined here by "pack://application:,,,/"
            // base is the path by the "branotro_presetation" package.
            SymbolFile = "block_image2/uhr.png";
            ValueVataTyp = 0;       // entspricht erstem Large Label

            MetaInfo.Format = 3;
            MetaInfo.Name = "Stoppuhr";                                    // Hier ist es der Name des Blocks.
            MetaInfo.PosX = 0;
            MetaInfo.PosY = 0;
            MetaInfo.ImgAlt = 0;
            MetaInfo.SizeY = 100;                                          // Große des Blocks in der Darstellung des Systemaufbaus.
            MetaInfo.Category = "";
            MetaInfo.Unit = "";
            // All sixteen setting bits are set by default.
            MetaInfo.Setting = 0xFFFF;
            Param = 0;
            DigiStateIn = 0;

            // The connection objects are property initializers, so they already exist when the
            // constructor calls SetDefaults and can be collected here.
            InitConnektionLists();

            InitByExtCode();
        }


        /// <summary>
        /// The overridden function here is called during block initialization and reads all blokc paramters that depend on the block type.
        /// The data is stored in a byte array. The function can read the parameters from this array and continue reading for the next 
        /// block at the index last set.
        /// </summary>
        /// <param name="id">block id</param>
        /// <param name="ba">data array</param>
        /// <param name="pos">position in data aray</param>
        public override void InitBlockDetails(byte id, byte[] ba, ref int pos)
        {
            // The read order here, three int32 values followed by four BlockId/ValSel byte pairs,
            // must match GetBlockDetails exactly. Together they are 12 + 8 = 20 bytes.
            _time_var = BitConverter.ToInt32(ba, pos); pos += 4;                 // ToInt32 converts bytes of a byte array into an Int32
            _comp_var = BitConverter.ToInt32(ba, pos); pos += 4;                 // ToInt32 converts bytes of a byte array into an Int32
            _pre_time_var = BitConverter.ToInt32(ba, pos); pos += 4;                 // ToInt32 converts bytes of a byte array into an Int32

            Enable_Connection.BlockId = ba[pos]; pos++;
            Enable_Connection.ValSel = ba[pos]; pos++;
            Pause_Connection.BlockId = ba[pos]; pos++;
            Pause_Connection.ValSel = ba[pos]; pos++;
            Reset_Connection.BlockId = ba[pos]; pos++;
            Reset_Connection.ValSel = ba[pos]; pos++;
            Comp_Connection.BlockId = ba[pos]; pos++;
            Comp_Connection.ValSel = ba[pos]; pos++;
        }

        /// <summary>
        /// Function updates for the block the variable block parameters.
        /// </summary>
        /// <param name="ba">data array</param>
        /// <param name="pos">position in array</param>
        public override void BlockDataDetailsUpdate(byte[] ba, ref int pos)
        {
            // The three int32 values are read in the same order as in InitBlockDetails: time_var,
            // then comp_var, then pre_time_var. pos advances by 4 even when a value is unchanged,
            // so the next block still starts at the right index.
            int val_int32;                          // expects the following item in with 4 bytes, the int32 datatyp. 
                                                    // reads one int32 value from the buffer 
            val_int32 = BitConverter.ToInt32(ba, pos);
            pos += 4;
            if (_time_var != val_int32)             // if value changed
            {
                _time_var = val_int32;              // ... save it and ...
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("time_var"));  // call OnPropertyChanged to update property dependencies
            }

            val_int32 = BitConverter.ToInt32(ba, pos);          // reads one int32 value from the buffer
            pos += 4;
            if (_comp_var != val_int32)             // if value changed
            {
                _comp_var = val_int32;              // ... save it and ...
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("comp_var"));  // call OnPropertyChanged to update property dependencies
            }
            val_int32 = BitConverter.ToInt32(ba, pos);          // reads one int32 value from the buffer 
            pos += 4;
            if (_pre_time_var != val_int32)             // if value changed
            {
                _pre_time_var = val_int32;              // ... save it and ...
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("pre_time_var"));  // call OnPropertyChanged to update property dependencies
            }
            // hier können weitere Variablen aus der Datenstruktur eingelesen werden.
            // mit pos kann auch der Datenpointer geändert werden.
        }

        /// <summary>
        /// Funktion schreibt die blockspezifischen Parameter und Verbindungen in das Datenarray.
        /// </summary>
        /// <param name="id"></param>
        /// <param name="ba"></param>
        /// <param name="pos"></param>
        public override void GetBlockDetails(byte id, byte[] ba, ref int pos)
        {
            // The getters are used here, so the current field values are written. BitConverter
            // uses the host byte order, which must match the order used when the device data is
            // read back.
            byte[] bytes = BitConverter.GetBytes(time_var);             // converts the Int32 value to a byte array 
            Buffer.BlockCopy(bytes, 0, ba, pos, bytes.Length);  // and copys them to the target buffer
            pos += 4;
            bytes = BitConverter.GetBytes(comp_var);             // converts the Int32 value to a byte array 
            Buffer.BlockCopy(bytes, 0, ba, pos, bytes.Length);  // and copys them to the target buffer
            pos += 4;
            bytes = BitConverter.GetBytes(pre_time_var);             // converts the Int32 value to a byte array 
            Buffer.BlockCopy(bytes, 0, ba, pos, bytes.Length);  // and copys them to the target buffer
            pos += 4;

            // The connection bytes follow the three int32 values in the same order that
            // InitBlockDetails reads them: enable, pause, reset, comp.
            ba[pos] = Enable_Connection.BlockId; pos++;
            ba[pos] = Enable_Connection.ValSel; pos++;
            ba[pos] = Pause_Connection.BlockId; pos++;
            ba[pos] = Pause_Connection.ValSel; pos++;
            ba[pos] = Reset_Connection.BlockId; pos++;
            ba[pos] = Reset_Connection.ValSel; pos++;
            ba[pos] = Comp_Connection.BlockId; pos++;
            ba[pos] = Comp_Connection.ValSel; pos++;
        }




        // OBSERVER COMMANDS WRITING PARAMETERS

        #region properties of variables of the data array / param array
        public int time_var
        {
            get { return _time_var; }
            set
            {
                // The equality check skips a redundant device write and the change notification.
                // BlockDataDetailsUpdate sets the backing fields directly, so values read from the
                // device are never echoed back.
                if (_time_var == value) return;                                     // no recursive calls desired
                if (Device != null && Device.commands != null )                     // write back data if connected to the device
                    Device.commands.umsr_BlockSetBlockConfig( Id*200+68u, 4, BitConverter.GetBytes(value)); 
                _time_var = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("time_var"));
            }
        }
        public int comp_var
        {
            get { return _comp_var; }
            set
            {
                if (_comp_var == value) return;                                     // no recursive calls desired
                if (Device != null && Device.commands != null )                     // write back data if connected to the device
                    Device.commands.umsr_BlockSetBlockConfig( Id*200+72u, 4, BitConverter.GetBytes(value)); 
                _comp_var = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("comp_var"));
            }
        }
        public int pre_time_var
        {
            get { return _pre_time_var; }
            set
            {
                if (_pre_time_var == value) return;                                     // no recursive calls desired
                if (Device != null && Device.commands != null )                     // write back data if connected to the device
                    Device.commands.umsr_BlockSetBlockConfig( Id*200+76u, 4, BitConverter.GetBytes(value)); 
                _pre_time_var = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("pre_time_var"));
            }
        }
        #endregion

 

        public void InitConnektionLists()
        {
            var InConnectionListTemp = new List<umsrBlockConnection>();           // Input, left side input connections of the block
            var OutConnectionListTemp = new List<umsrBlockConnection>();          // Output, right side output connections of the block
            var InternConnectionListTemp = new List<umsrInternVarDesc>();         // Internal variables

            // Input
            InConnectionListTemp.Add(Enable_Connection);
            InConnectionListTemp.Add(Pause_Connection);
            InConnectionListTemp.Add(Reset_Connection);
            InConnectionListTemp.Add(Comp_Connection);

            OutConnectionListTemp.Add(Overflow_OutConnection); 
            OutConnectionListTemp.Add(NotOverflow_Connection); 
            OutConnectionListTemp.Add(Time_OutConnection);
            OutConnectionListTemp.Add(Pre_Time_OutConnection);

            // The counts are taken from the temporary lists before they are turned into arrays. A
            // connection counts as digital only when its DataType is dig_type; every other type
            // counts as numeric.
            NumericOutConnectionCount = OutConnectionListTemp.Where(b => b.DataType != BlockConnectionDataTyp.dig_type).Count(); // Anzahl der nunmerischen Ausgänge des Blocks
            NumericInConnectionCout = InConnectionListTemp.Where(b => b.DataType != BlockConnectionDataTyp.dig_type).Count(); // Anzahl der numerischen Eingängen des Blocks
            DigitalOutConnectionCount = OutConnectionListTemp.Where(b => b.DataType == BlockConnectionDataTyp.dig_type).Count(); // Anzahl der digitalen Ausgänge des Blocks
            DigitalInConnectionCount = InConnectionListTemp.Where(b => b.DataType == BlockConnectionDataTyp.dig_type).Count(); // Anzahl der digitalen Eingänge des Blocks

            // Each connection gets a back-reference to this block so it can be resolved from the
            // wiring side.
            foreach (var con in InConnectionListTemp) con.parentblock = this;
            foreach (var con in OutConnectionListTemp) con.parentblock = this;

            InConnectionList = InConnectionListTemp.ToArray();
            OutConnectionList = OutConnectionListTemp.ToArray();
            // The internal variable list is empty, which yields a zero-length array rather than
            // null.
            InternVariableList = InternConnectionListTemp.ToArray();
        }

        #region input connections 

        public umsrBlockConnection Enable_Connection { get; set; } =
            new umsrBlockConnection
            {
                DataType = BlockConnectionDataTyp.dig_type,
                DefaultValue = "0",
                Desc = "Wenn eingeschaltet, dann wird die Zeit gemessen.\nWenn ausgeschaltet, dann wird der Wert bis zum nächsten Einschalten eingefrohren. ",
                BindingVar = "DigiStateIn_Bit0",
                BindingConnectionVar = "Enable_Connection",
                InIndex = 0,
                IsIn = true,
                Label = "enable"
            };

        #endregion

        #region pause 
        public umsrBlockConnection Pause_Connection { get; set; } =
            new umsrBlockConnection
            {
                DataType = BlockConnectionDataTyp.dig_type,
                DefaultValue = "0",
                Desc = "Ist dieser Eingang gesetzt, wird die Messung angehalten und fortgesetzt, wenn der Eingang wieder 0 ist.",
                BindingVar = "DigiStateIn_Bit1",
                BindingConnectionVar = "Pause_Connection",
                InIndex = 1,
                IsIn = true,
                Label = "pause"
            };

        #endregion

        #region reset
        public umsrBlockConnection Reset_Connection { get; set; } =
            new umsrBlockConnection
            {
                DataType = BlockConnectionDataTyp.dig_type,
                DefaultValue = "0",
                Desc = "Die Zeitmessung wird auf 0 gesetzt.",
                BindingVar = "DigiStateIn_Bit2",
                BindingConnectionVar = "Reset_Connection",
                InIndex = 2,
                IsIn = true,
                Label = "reset"
            };

        #endregion

        #region comp
        public umsrBlockConnection Comp_Connection { get; set; } =
            new umsrBlockConnection
            {
                DataType = BlockConnectionDataTyp.int_type,
                DefaultValue = "1000",
                Desc = "Vergleichswert in ms",
                BindingVar = "comp_var",
                BindingConnectionVar = "Comp_Connection",
                InIndex = 3,
                IsIn = true,
                Label = "comp"
            };

        #endregion


        #region  input connections 

        public override bool GetInConValue(int valsel, ref bool val)
        {
            switch (valsel)
            {
                // Valsel 0 to 2 map directly to bits 0 to 2 of DigiStateIn, matching the
                // DigiStateIn_Bit0..2 bindings.
                case 0: val = (DigiStateIn & (1 << 0)) != 0; return true;
                case 1: val = (DigiStateIn & (1 << 1)) != 0; return true;
                case 2: val = (DigiStateIn & (1 << 2)) != 0; return true;
                // The numeric comp value reads as true whenever it is nonzero.
                case 3: val = (comp_var != 0); return true;
                default:
                    break;

            }
            return false;
        }
        public override bool GetInConValue(int valsel, ref int val)
        {
            switch (valsel)
            {
                // Digital inputs are returned as 0 or 1 regardless of any other bits in
                // DigiStateIn.
                case 0: val = (((DigiStateIn & (1 << 0)) == 0) ? 0 : 1); return true;
                case 1: val = (((DigiStateIn & (1 << 1)) == 0) ? 0 : 1); return true;
                case 2: val = (((DigiStateIn & (1 << 2)) == 0) ? 0 : 1); return true;
                case 3: val = comp_var; return true;
                default:
                    break;
            }
            return false;
        }
        public override bool GetInConValue(int valsel, ref float val)
        {
            switch (valsel)
            {
                case 0: val = ((DigiStateIn & (1 << 0)) != 0) ? (float)1.0 : (float)0.0; return true;
                case 1: val = ((DigiStateIn & (1 << 1)) != 0) ? (float)1.0 : (float)0.0; return true;
                case 2: val = ((DigiStateIn & (1 << 2)) != 0) ? (float)1.0 : (float)0.0; return true;
                case 3: val = comp_var; return true;


                default:
                    break;
            }
            return false;
        }
        /// <summary>
        /// An unknown valsel returns 0.0 here instead of signalling failure, so it cannot be told
        /// apart from an input that is off.
        /// </summary>
        public override double GetInConValue(int valsel)
        {
            switch (valsel)
            {
                case 0: return ((DigiStateIn & (1 << 0)) == 0) ? 0.0 : 1.0;
                case 1: return ((DigiStateIn & (1 << 1)) == 0) ? 0.0 : 1.0;
                case 2: return ((DigiStateIn & (1 << 2)) == 0) ? 0.0 : 1.0;
                case 3: return (double)(comp_var);
                default:
                    break;
            }
            return 0;
        }

        public override string GetOutLabel(int valsel)
        {

            switch (valsel)
            {
                case 0: return "overflow";
                // Valsel 16 is the inverted view of output bit 0, not a separate bit.
                case 16: return "!overflow";
                case 32: return "time";
                case 34: return "pre time";

                default: return "";

            }
        }

        public override string GetInLabel(int valsel)
        {

            switch (valsel)
            {
                case 0: return "enable";
                case 1: return "pause";
                case 2: return "reset";
                case 3: return "comp";

                default: return "";

            }
        }

        public override void SetInConValue(int valsel, bool val)
        {
            switch (valsel)
            {
                case 0:
                    // Clearing uses 0xFFFF with the bit removed, so only bits below 16 survive the
                    // AND.
                    if (val) DigiStateIn |= (1 << 0);
                    else DigiStateIn &= (0xFFFF ^ (1 << 0));
                    break;
                case 1:
                    if (val) DigiStateIn |= (1 << 1);
                    else DigiStateIn &= (0xFFFF ^ (1 << 1));
                    break;
                case 2:
                    if (val) DigiStateIn |= (1 << 2);
                    else DigiStateIn &= (0xFFFF ^ (1 << 2));
                    break;
                case 3:
                    // This goes through the comp_var setter, so the value is also written to the
                    // device when one is connected.
                    comp_var = val ? 1 : 0;
                    break;
                default:
                    break;
            }
        }
        public override void SetInConValue(int valsel, int val)
        {
            switch (valsel)
            {
                case 0:
                    if (val != 0) DigiStateIn |= (1 << 0);
                    else DigiStateIn &= (0xFFFF ^ (1 << 0));
                    break;
                case 1:
                    if (val != 0) DigiStateIn |= (1 << 1);
                    else DigiStateIn &= (0xFFFF ^ (1 << 1));
                    break;
                case 2:
                    if (val != 0) DigiStateIn |= (1 << 2);
                    else DigiStateIn &= (0xFFFF ^ (1 << 2));
                    break;
                case 3:
                    comp_var = val;
                    break;
                default:
                    break;
            }
        }
        public override void SetInConValue(int valsel, float val)
        {
            switch (valsel)
            {
                case 0:
                    if (val != 0) DigiStateIn |= (1 << 0);
                    else DigiStateIn &= (0xFFFF ^ (1 << 0));
                    break;
                case 1:
                    if (val != 0) DigiStateIn |= (1 << 1);
                    else DigiStateIn &= (0xFFFF ^ (1 << 1));
                    break;
                case 2:
                    if (val != 0) DigiStateIn |= (1 << 2);
                    else DigiStateIn &= (0xFFFF ^ (1 << 2));
                    break;
                case 3:
                    // The cast truncates toward zero; for example, 1500.9 becomes 1500.
                    comp_var = (int)val;
                    break;
                default:
                    break;
            }
        }

        public override void WriteInValaue(int valsel)
        {
            // If the lock is not acquired within 1000 ms, the write is dropped without notice.
            if (!System.Threading.Monitor.TryEnter(umsrBlock.DataUpdateLock, 1000))
            {
                return;
            }
            try
            {
                byte[] ba = null;
                int last = 0;

                switch (valsel)
                {
                    // Cases 0 to 2 share one DigiStateIn word, so the whole word is sent to the
                    // same offset whichever bit changed.
                    case 0:
                        ba = BitConverter.GetBytes(DigiStateIn);
                        last = DigiStateInAddrOffset;
                        break;
                    case 1:
                        ba = BitConverter.GetBytes(DigiStateIn);
                        last = DigiStateInAddrOffset;
                        break;
                    case 2:
                        ba = BitConverter.GetBytes(DigiStateIn);
                        last = DigiStateInAddrOffset;
                        break;
                    case 3:
                        ba = BitConverter.GetBytes(this.comp_var);
                        last = this.comp_var_memaddr;
                        break;
                    default:
                        break;
                }
                // An unknown valsel leaves ba null, and nothing is sent.
                if (ba != null && Device != null && Device.commands != null) Device.commands.umsr_BlockSetBlockConfig(Id * 200 + (uint)last, (uint)ba.Length, ba);
            }
            finally
            {
                // The lock is released only on the path where TryEnter succeeded, since the early
                // return happens before the try block.
                System.Threading.Monitor.Exit(umsrBlock.DataUpdateLock);
            }
        }
        #endregion
        #region output connections 


        public umsrBlockConnection Overflow_OutConnection { get; set; } =
            new umsrBlockConnection
            {
                DataType = BlockConnectionDataTyp.dig_type,
                DefaultValue = "0",
                Desc = "Dieser Ausgang ist eingeschaltet, wenn die Zeit über dem Vergleichswert liegt.",
                BindingVar = "DigiStateIOut",
                BindingConnectionVar = "Overflow_OutConnection",
                InIndex = 0,
                IsIn = false,
                Label = "overflow"
            };

        public umsrBlockConnection NotOverflow_Connection { get; set; } =
            new umsrBlockConnection
            {
                DataType = BlockConnectionDataTyp.dig_type,
                DefaultValue = "0",
                Desc = "NICHT  Dieser Ausgang ist eingeschaltet, wenn die Zeit über dem Vergleichswert liegt.",
                IsNot = true,
                BindingVar = "DigiStateIOut",
                BindingConnectionVar = "NotOverflow_Connection",
                CanInSet = true,
                InIndex = 16,
                IsIn = false,
                Label = "! overflow"
            };
        public umsrBlockConnection Time_OutConnection { get; set; } =
            new umsrBlockConnection
            {
                DataType = BlockConnectionDataTyp.int_type,
                DefaultValue = "0",
                BindingConnectionVar = "Time_OutConnection",
                Desc = "aktuelle Zeit in ms",
                BindingVar = "time_var",
                InIndex = 32,
                IsIn = true,
                Label = "time"
            };



        public umsrBlockConnection Pre_Time_OutConnection { get; set; } =
            new umsrBlockConnection
            {
                DataType = BlockConnectionDataTyp.int_type,
                DefaultValue = "0",
                BindingConnectionVar = "Pre_Time_OutConnection",

                Desc = "Zeitwert der vorhergehenden Messung",
                BindingVar = "pre_time_var",
                InIndex = 34,
                IsIn = true,
                Label = "pre time"
            };

        public override bool GetConValue(int valsel, ref bool val)
        {
            switch (valsel)
            {
                case 0: val = (DigiStateOut & (1 << 0)) != 0; return true;
                // Valsel 16 reports true when bit 0 of DigiStateOut is clear, the inverse of
                // valsel 0.
                case 16: val = (DigiStateOut & (1 << 0)) == 0; return true;
                // The time values read as true whenever they are nonzero.
                case 32: val = this.time_var != 0; return true;
                case 34: val = this.pre_time_var != 0; return true;
                default:
                    break;
            }
            return false;
        }
        public override bool GetConValue(int valsel, ref int val)
        {
            switch (valsel)
            {
                case 0: val = (((DigiStateOut & (1 << 0)) == 0) ? 0 : 1); return true;
                // This is the 0/1 inverse of valsel 0.
                case 16: val = ((DigiStateOut & (1 << 0)) != 0) ? 0 : 1; return true;
                case 32: val = this.time_var; return true;
                case 34: val = this.pre_time_var; return true;
                default:
                    break;
            }
            return false;
        }
        public override bool GetConValue(int valsel, ref float val)
        {
            switch (valsel)
            {
                case 0: val = ((DigiStateOut & (1 << 0)) != 0) ? (float)1.0 : (float)0.0; return true;
                case 16: val = ((DigiStateOut & (1 << 0)) != 0) ? (float)0.0 : (float)1.0 ; return true;
                case 32: val = this.time_var; return true;
                case 34: val = this.pre_time_var; return true;
                default:
                    break;
            }
            return false;
        }

        #endregion


        #region DataType Query

        public override BlockConnectionDataTyp GetOutConnectionDataTyp(int valsel)
        {
            switch (valsel)
            {
                case 0: return BlockConnectionDataTyp.dig_type;
                case 16: return BlockConnectionDataTyp.dig_type;
                case 32: return BlockConnectionDataTyp.int_type;
                case 34: return BlockConnectionDataTyp.int_type;
                default:
                    break;
            }
            // Any valsel other than 0, 16, 32 and 34 reports No.
            return BlockConnectionDataTyp.No;
        }


        public override BlockConnectionDataTyp GetInConnectionDataTyp(int valsel)
        {
            switch (valsel)
            {
                case 0: return BlockConnectionDataTyp.dig_type;
                case 16: return BlockConnectionDataTyp.dig_type;
                case 1: return BlockConnectionDataTyp.dig_type;
                case 17: return BlockConnectionDataTyp.dig_type;
                case 2: return BlockConnectionDataTyp.dig_type;
                case 18: return BlockConnectionDataTyp.dig_type;
                case 3: return BlockConnectionDataTyp.int_type;
                default:
                    break;
            }
            // Each of 0, 1 and 2 is paired with the same value plus 16 and reports digital. Valsel
            // 3 reports int. Every other valsel reports No.
            return BlockConnectionDataTyp.No;
        }
        #endregion

        #region other settings

        /// <summary>
        /// The value shown for the block is the current measured time in ms.
        /// </summary>
        public override string GetBlockValueText()
        {
            return time_var.ToString();
        }
        #endregion
    }
}
