/*
 * Mirrors one differentiating block on a connected device (its description gives G(s) = K * s),
 * whose values sit at device addresses of Id*200 plus a fixed offset. InitBlockDetails reads the
 * values and the three input links from a byte record. BlockDataDetailsUpdate refreshes only the
 * values and raises PropertyChanged when one changes. GetBlockDetails writes the same layout back.
 * The public properties push each change to the device before storing it, while selector-based
 * getters and setters let generic block code reach inputs 0 to 2 and output 33 without knowing
 * field names.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using valleLia.umsrSystem;
namespace valleLia.Blocks
{
    public class umsrBlock_Regler_D_Glied : umsrBlock
    {
        /// <summary>
        /// Backing fields hold the last known values. BlockDataDetailsUpdate assigns them directly,
        /// so an incoming refresh is not sent back to the device as a property setter would do.
        /// </summary>
        private float _x_var;
        private float _y_var;
        private float _old_x_var;
        private int _interval_var;

        /// <summary>
        /// InIndex is the selector used by the switch methods below: x, K and interval are 0, 1 and
        /// 2, and y is 33. K's DefaultValue "1" matches the initial 1 of _k_var.
        /// </summary>
        public umsrBlockConnection X_Connection { get; set; } = new umsrBlockConnection()
            { DataType = BlockConnectionDataTyp.float_type, DefaultValue = "0", Desc = "Startwert", BindingVar = "x_var", BindingConnectionVar = "X_Connection", InIndex = 0, IsIn = true, Label = "x" };
        public umsrBlockConnection K_Connection { get; set; } = new umsrBlockConnection()
            { DataType = BlockConnectionDataTyp.float_type, DefaultValue = "1", Desc = "", BindingVar = "k_var", BindingConnectionVar = "K_Connection", InIndex = 1, IsIn = true, Label = "K" };
        public umsrBlockConnection Interval_Connection { get; set; } = new umsrBlockConnection()
            { DataType = BlockConnectionDataTyp.int_type, DefaultValue = "0", Desc = "Intervall in ms", BindingVar = "interval_var", BindingConnectionVar = "Interval_Connection", InIndex = 2, IsIn = true, Label = "interval" };
        public umsrBlockConnection Y_OutConnection { get; set; } = new umsrBlockConnection()
            { DataType = BlockConnectionDataTyp.float_type, DefaultValue = "0", BindingConnectionVar = "Y_OutConnection", Desc = "Reglerausgangsgröße ", BindingVar = "y_var", InIndex = 33, IsIn = true, Label = "y" };

        /// <summary>
        /// These are offsets within the block's area, and the device address is Id*200 plus the
        /// offset. For example, Id 3 and k_var give 600+76 = 676. Only WriteInValaue reads these
        /// fields; the property setters use the same numbers as literals, so changing a field here
        /// does not move a setter.
        /// </summary>
        public int x_var_memaddr = 68;
        public int y_var_memaddr = 72;
        private float _k_var = 1;
        public int k_var_memaddr = 76;
        public int old_x_var_memaddr = 80;
        public int interval_var_memaddr = 84;
        /// <summary>
        /// Every constructor runs SetDefaults first. The ExtCode one stores the code in MetaInfo
        /// and then calls InitByExtCode again, because the call inside SetDefaults ran before the
        /// code was set. The byte-array one calls BlockInit after the defaults, so nothing
        /// BlockInit sets is reset by them.
        /// </summary>
        public umsrBlock_Regler_D_Glied(umsrDevice dev) : base(dev)  { SetDefaults(); }
        public umsrBlock_Regler_D_Glied(umsrDevice dev, byte id, int ExtCode = 0) : base(dev)  { Id = id; SetDefaults(); MetaInfo.ExtCode = ExtCode; InitByExtCode(); }
        public umsrBlock_Regler_D_Glied(umsrDevice dev, byte id, byte[] ba) : base(dev)  { Id = id; SetDefaults(); BlockInit(id, ba); InitByExtCode(); }

        public void SetDefaults()
        {
            // DataLength is the live data from record offset 60: 8 state bytes and the five
            // 4-byte values (bytes 60..87). The connection bytes follow it.
            DataLength = 28;
            BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_REGLER;
            BlockName = "Regler";
            BlockLabel = "r";
            BlockDesc = "Funktionsgruppe der verfügbaren Regler.";
            FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_REGLER_D_GLIED;
            Name = "D Glied";
            Desc = "Differentialregler\nDieser dient zur Optimierung des bereits bestehenden PI-Reglers hinsichtlich der Reaktionsgeschwindigkeit. \nG(s) = K  * s";
            Label = "D";
            SymbolFile = "block_image2/d_glied.png";
            ValueVataTyp = 15;
            MetaInfo.Format = 3;
            MetaInfo.Name = "";
            MetaInfo.PosX = 0;
            MetaInfo.PosY = 0;
            MetaInfo.ImgAlt = 0;
            MetaInfo.SizeY = 100;
            MetaInfo.Category = "";
            MetaInfo.Unit="";
            MetaInfo.Setting = 65535;
            Param = 0;
            // Building the connection lists here means every constructor leaves InConnectionList,
            // OutConnectionList and the counts filled before InitByExtCode or any caller reads
            // them.
            InitConnektionLists();
            InitByExtCode();
        }
        /// <summary>
        /// Reads from pos five 4-byte values in the order x, y, K, old x, interval, then a BlockId
        /// and a ValSel byte for each of the three inputs, 26 bytes in all, and leaves pos after
        /// them. Fields are set directly, so nothing is sent and no event is raised.
        /// Y_OutConnection has no bytes in the record.
        /// </summary>
        public override void InitBlockDetails(byte id, byte[] ba, ref int pos)
        {
            _x_var = BitConverter.ToSingle(ba, pos); pos += 4;
            _y_var = BitConverter.ToSingle(ba, pos); pos += 4;
            _k_var = BitConverter.ToSingle(ba, pos); pos += 4;
            _old_x_var = BitConverter.ToSingle(ba, pos); pos += 4;
            _interval_var = BitConverter.ToInt32(ba, pos); pos += 4;
            X_Connection.BlockId = ba[pos]; pos += 1;
            X_Connection.ValSel = ba[pos]; pos += 1;
            K_Connection.BlockId = ba[pos]; pos += 1;
            K_Connection.ValSel = ba[pos]; pos += 1;
            Interval_Connection.BlockId = ba[pos]; pos += 1;
            Interval_Connection.ValSel = ba[pos]; pos += 1;
        }
        /// <summary>
        /// Reads only the 20 value bytes, in the same order as InitBlockDetails and without the
        /// connection bytes. An event fires only for a value that differs, so listeners see changes
        /// rather than every poll. A NaN never equals itself, so a NaN value raises its event on
        /// every update.
        /// </summary>
        public override void BlockDataDetailsUpdate(byte[] ba, ref int pos)
        {
            int np;
            float nv = 0;
            nv = BitConverter.ToSingle(ba, pos); pos += 4; if (_x_var != nv) { _x_var = nv; OnPropertyChanged(new PropertyChangedEventArgs("x_var")); }
            nv = BitConverter.ToSingle(ba, pos); pos += 4; if (_y_var != nv) { _y_var = nv; OnPropertyChanged(new PropertyChangedEventArgs("y_var")); }
            nv = BitConverter.ToSingle(ba, pos); pos += 4; if (_k_var != nv) { _k_var = nv; OnPropertyChanged(new PropertyChangedEventArgs("k_var")); }
            nv = BitConverter.ToSingle(ba, pos); pos += 4; if (_old_x_var != nv) { _old_x_var = nv; OnPropertyChanged(new PropertyChangedEventArgs("old_x_var")); }
            np = BitConverter.ToInt32(ba, pos); pos += 4; if (_interval_var != np) { _interval_var = np; OnPropertyChanged(new PropertyChangedEventArgs("interval_var")); }
        }
        /// <summary>
        /// Inverse of InitBlockDetails: writes the same 26-byte layout from pos, so ba needs that
        /// much room. Reading through the getters has no side effects.
        /// </summary>
        public override void GetBlockDetails(byte id, byte[] ba, ref int pos)
        {
            byte[] tba;
            tba = BitConverter.GetBytes(x_var); Buffer.BlockCopy(tba, 0, ba, pos, tba.Length); pos += 4;
            tba = BitConverter.GetBytes(y_var); Buffer.BlockCopy(tba, 0, ba, pos, tba.Length); pos += 4;
            tba = BitConverter.GetBytes(k_var); Buffer.BlockCopy(tba, 0, ba, pos, tba.Length); pos += 4;
            tba = BitConverter.GetBytes(old_x_var); Buffer.BlockCopy(tba, 0, ba, pos, tba.Length); pos += 4;
            tba = BitConverter.GetBytes(interval_var); Buffer.BlockCopy(tba, 0, ba, pos, tba.Length); pos += 4;
            ba[pos] = X_Connection.BlockId; pos += 1;
            ba[pos] = X_Connection.ValSel; pos += 1;
            ba[pos] = K_Connection.BlockId; pos += 1;
            ba[pos] = K_Connection.ValSel; pos += 1;
            ba[pos] = Interval_Connection.BlockId; pos += 1;
            ba[pos] = Interval_Connection.ValSel; pos += 1;
        }
        /// <summary>
        /// On a real change the bytes are sent to Id*200+68 first, and only then are the field
        /// stored and the event raised. With no Device or no commands the change stays local.
        /// Assigning the current value sends nothing.
        /// </summary>
        public float x_var
        {
            get { return _x_var; }
            set {
                    if (_x_var != value) {
                      if (Device != null && Device.commands != null) {
                        Device.commands.umsr_BlockSetBlockConfig((uint)((Id * 200) + 68), 4, BitConverter.GetBytes(value));
                      }
                      _x_var = value; OnPropertyChanged(new PropertyChangedEventArgs("x_var"));
                    }
                }
        }
        public float y_var
        {
            get { return _y_var; }
            set {
                    if (_y_var != value) {
                      if (Device != null && Device.commands != null) {
                        Device.commands.umsr_BlockSetBlockConfig((uint)((Id * 200) + 72), 4, BitConverter.GetBytes(value));
                      }
                      _y_var = value; OnPropertyChanged(new PropertyChangedEventArgs("y_var"));
                    }
                }
        }
        public float k_var
        {
            get { return _k_var; }
            set {
                    if (_k_var != value) {
                      if (Device != null && Device.commands != null) {
                        Device.commands.umsr_BlockSetBlockConfig((uint)((Id * 200) + 76), 4, BitConverter.GetBytes(value));
                      }
                      _k_var = value; OnPropertyChanged(new PropertyChangedEventArgs("k_var"));
                    }
                }
        }
        public float old_x_var
        {
            get { return _old_x_var; }
            set {
                    if (_old_x_var != value) {
                      if (Device != null && Device.commands != null) {
                        Device.commands.umsr_BlockSetBlockConfig((uint)((Id * 200) + 80), 4, BitConverter.GetBytes(value));
                      }
                      _old_x_var = value; OnPropertyChanged(new PropertyChangedEventArgs("old_x_var"));
                    }
                }
        }
        /// <summary>
        /// Same pattern as the float properties: the int goes to the device as 4 bytes at
        /// Id*200+84.
        /// </summary>
        public int interval_var
        {
            get { return _interval_var; }
            set {
                    if (_interval_var != value) {
                      if (Device != null && Device.commands != null) {
                        Device.commands.umsr_BlockSetBlockConfig((uint)((Id * 200) + 84), 4, BitConverter.GetBytes(value));
                      }
                      _interval_var = value; OnPropertyChanged(new PropertyChangedEventArgs("interval_var"));
                    }
                }
        }
        /// <summary>
        /// Builds fresh arrays on each call: three inputs, one output and an empty
        /// internal-variable list. With these data types the counts come out as 3 numeric inputs, 1
        /// numeric output and 0 digital ones. Setting parentblock links each connection back to
        /// this block.
        /// </summary>
        public void InitConnektionLists()
        {
            var IConList = new List<umsrBlockConnection>();
            var OConList = new List<umsrBlockConnection>();
            var VarList = new List<umsrInternVarDesc>();
            IConList.Add(X_Connection);
            IConList.Add(K_Connection);
            IConList.Add(Interval_Connection);
            OConList.Add(Y_OutConnection);
            NumericOutConnectionCount = OConList.Where(b => b.DataType != BlockConnectionDataTyp.dig_type).Count();
            NumericInConnectionCout = IConList.Where(b => b.DataType != BlockConnectionDataTyp.dig_type).Count();
            DigitalOutConnectionCount = OConList.Where(b => b.DataType == BlockConnectionDataTyp.dig_type).Count();
            DigitalInConnectionCount = IConList.Where(b => b.DataType == BlockConnectionDataTyp.dig_type).Count();
            foreach (umsrBlockConnection b in IConList) { b.parentblock = this; }
            foreach (umsrBlockConnection b in OConList) { b.parentblock = this; }
            InConnectionList = IConList.ToArray();
            OutConnectionList = OConList.ToArray();
            InternVariableList = VarList.ToArray();
        }
        /// <summary>
        /// Any nonzero value counts as true, so a K of 0.001 reads true. Unknown selectors return
        /// false and leave val unchanged.
        /// </summary>
        public override bool GetInConValue(int valsel, ref bool val)
        {
            switch (valsel) {
                case 0: val = (x_var == 0) ? false : true; return true;
                case 1: val = (k_var == 0) ? false : true; return true;
                case 2: val = (interval_var == 0) ? false : true; return true;
                default: return false;
            }
        }
        /// <summary>
        /// The cast truncates toward zero, so x 2.7 gives 2 and x -2.7 gives -2.
        /// </summary>
        public override bool GetInConValue(int valsel, ref int val)
        {
            switch (valsel) {
                case 0: val = (int)x_var; return true;
                case 1: val = (int)k_var; return true;
                case 2: val = (int)interval_var; return true;
                default: return false;
            }
        }
        public override bool GetInConValue(int valsel, ref float val)
        {
            switch (valsel) {
                case 0: val = (float)x_var; return true;
                case 1: val = (float)k_var; return true;
                case 2: val = (float)interval_var; return true;
                default: return false;
            }
        }
        /// <summary>
        /// Unknown selectors return 0, which cannot be told apart from an input whose value is 0.
        /// </summary>
        public override double GetInConValue(int valsel)
        {
            switch (valsel) {
                case 0: return (double)x_var;
                case 1: return (double)k_var;
                case 2: return (double)interval_var;
                default: return 0;
            }
        }
        /// <summary>
        /// Only selector 33 has a label; any other selector gets an empty string.
        /// </summary>
        public override string GetOutLabel(int valsel)
        {
            switch (valsel) {
                case 33: return "y";
                default: return "";
            }
        }
        /// <summary>
        /// These selectors, 0 to 2, are the same as used by the value getters and setters.
        /// </summary>
        public override string GetInLabel(int valsel)
        {
            switch (valsel) {
                case 0: return "x";
                case 1: return "K";
                case 2: return "interval";
                default: return "";
            }
        }
        /// <summary>
        /// Goes through the property setters, so each change is also sent to the device. false
        /// writes 0 and true writes 1.
        /// </summary>
        public override void SetInConValue(int valsel, bool val)
        {
            switch (valsel) {
                case 0: x_var = (val == false) ? 0 : 1; break;
                case 1: k_var = (val == false) ? 0 : 1; break;
                case 2: interval_var = (val == false) ? 0 : 1; break;
                default: break;
            }
        }
        public override void SetInConValue(int valsel, int val)
        {
            switch (valsel) {
                case 0: x_var = val; break;
                case 1: k_var = val; break;
                case 2: interval_var = val; break;
                default: break;
            }
        }
        /// <summary>
        /// interval is an int, so a float input is truncated: 12.9 becomes 12.
        /// </summary>
        public override void SetInConValue(int valsel, float val)
        {
            switch (valsel) {
                case 0: x_var = (float)val; break;
                case 1: k_var = (float)val; break;
                case 2: interval_var = (int)val; break;
                default: break;
            }
        }
        /// <summary>
        /// Resends the current value of one input to its device address while holding the shared
        /// DataUpdateLock. If the lock is not obtained within 1000 ms, or the selector is not 0 to
        /// 2, nothing is sent and the caller is not told.
        /// </summary>
        public override void WriteInValaue(int valsel)
        {
            if (System.Threading.Monitor.TryEnter(umsrBlock.DataUpdateLock, 1000)) {
                try {
                    byte[] vic = null;
                    int vicmemaddr = 0;
                    switch (valsel) {
                        case 0: vic = BitConverter.GetBytes(x_var); vicmemaddr= x_var_memaddr; break;
                        case 1: vic = BitConverter.GetBytes(k_var); vicmemaddr= k_var_memaddr; break;
                        case 2: vic = BitConverter.GetBytes(interval_var); vicmemaddr= interval_var_memaddr; break;
                    }
                    if (vic != null) {
                        Device.commands.umsr_BlockSetBlockConfig((uint)((Id * 200) + vicmemaddr), (uint)vic.Length, vic);
                    }
                }
                finally {
                    System.Threading.Monitor.Exit(umsrBlock.DataUpdateLock);
                }
            }
        }
        /// <summary>
        /// The only output is y at selector 33, so every other selector returns false with val
        /// untouched.
        /// </summary>
        public override bool GetConValue(int valsel, ref bool val)
        {
            switch (valsel) {
                case 33: val = (y_var == 0) ? false : true; return true;
                default: return false;
            }
        }
        public override bool GetConValue(int valsel, ref int val)
        {
            switch (valsel) {
                case 33: val = (int)y_var; return true;
                default: return false;
            }
        }
        public override bool GetConValue(int valsel, ref float val)
        {
            switch (valsel) {
                case 33: val = (float)y_var; return true;
                default: return false;
            }
        }
        /// <summary>
        /// Gives the output type, float for selector 33 and No for all others, to match
        /// Y_OutConnection.
        /// </summary>
        public override BlockConnectionDataTyp GetOutConnectionDataTyp(int valsel)
        {
            switch (valsel) {
                case 33: return BlockConnectionDataTyp.float_type;
                default: return BlockConnectionDataTyp.No;
            }
        }
        /// <summary>
        /// x and K (0 and 1) are float, interval (2) is int; every other selector returns No.
        /// </summary>
        public override BlockConnectionDataTyp GetInConnectionDataTyp(int valsel)
        {
            switch (valsel) {
                case 0: case 1: return BlockConnectionDataTyp.float_type;
                case 2: return BlockConnectionDataTyp.int_type;
                default: return BlockConnectionDataTyp.No;
            }
        }
        /// <summary>
        /// y is widened to double and rounded to MetaInfo.Format digits, which SetDefaults sets to
        /// 3, so y 1.23456 shows as "1.235". The text uses the current culture, and a Format
        /// outside 0 to 15 makes Math.Round throw ArgumentOutOfRangeException.
        /// </summary>
        public override string GetBlockValueText()
        {
            return Math.Round(y_var, MetaInfo.Format).ToString();
        }
    }
}
