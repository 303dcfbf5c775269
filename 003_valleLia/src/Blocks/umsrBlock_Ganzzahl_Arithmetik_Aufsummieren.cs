/*
 * Mirrors on the host one device block whose four 32-bit values x, y, mean and count sit in device
 * memory at Id*200 plus offsets 68, 72, 76 and 80. Its two digital inputs, add and reset, are kept
 * as bits 0 and 1 of DigiStateIn. Every constructor calls SetDefaults, which fills the descriptive
 * metadata and builds the connection arrays, and the third constructor also passes a byte array to
 * BlockInit. InitBlockDetails and GetBlockDetails use the same 22-byte layout: four 4-byte values,
 * then block id and value selector for each of the three inputs. BlockDataDetailsUpdate refreshes
 * only the four values, and the value properties send a changed value to the device at once, while
 * the connection methods address inputs by valsel 0 to 2 and outputs by 33 to 35 and 200.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;
using valleLia.umsrSystem;

namespace valleLia.Blocks
{
    /// <summary>
    /// Derives from umsrBlock and overrides its serialization, status text and connection hooks;
    /// device addresses are computed from Id, which the second and third constructors set before
    /// SetDefaults.
    /// </summary>
    public class umsrBlock_Ganzzahl_Arithmetik_Aufsummieren : umsrBlock
    {
        /// <summary>
        /// Backing fields hold the last values known to the host; the byte-array methods assign
        /// them directly so that loading from the device does not echo a write back through the
        /// property setters.
        /// </summary>
        private int _x_var;
        /// < x; ganze Zahl (32 bit); nicht retained
        private int _y_var;
        /// < y; ganze Zahl (32 bit); nicht retained
        private float _mean_var;
        /// < mean; Gleitkommazahl (32 bit); nicht retained
        private int _count_var;
        /// < count; ganze Zahl (32 bit); nicht retained

        protected override string GetInitStatusDescription(byte code)
        {
            // Status code 0x10 maps to a block-specific localized text from the resource manager
            // in the current resource culture; every other code falls through to the base class.
            if (code == 0x10)
                return Resources.API_Strings.ResourceManager.GetString("BF_ganzzahl_arithmetik__AUFSUMMIEREN__Status_FUNCTION_UNAVAILABLE", Resources.API_Strings.Culture);
            return base.GetInitStatusDescription(code);
        }

        /// Connection für Eingang add; Eingangskonnektor 0; bool;  Eingang 'add'
        public umsrBlockConnection Add_Connection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = Resources.API_Strings.BF_ganzzahl_arithmetik__AUFSUMMIEREN__din__ADD_Desc,
            RisingEdgeIn = true,
            BindingVar = "DigiStateIn_Bit0",
            BindingConnectionVar = nameof(Add_Connection),
            InIndex = 0,
            IsIn = true,
            Label = "add",
            conection_mem_offset_addr = 84,
            var_mem_offset_addr = 60,
            ConID = 0
        };

        /// Connection für Eingang reset; Eingangskonnektor 1; bool;  Eingang 'reset'
        public umsrBlockConnection Reset_Connection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = Resources.API_Strings.BF_ganzzahl_arithmetik__AUFSUMMIEREN__din__RESET_Desc,
            RisingEdgeIn = true,
            BindingVar = "DigiStateIn_Bit1",
            BindingConnectionVar = nameof(Reset_Connection),
            InIndex = 1,
            IsIn = true,
            Label = "reset",
            conection_mem_offset_addr = 86,
            var_mem_offset_addr = 60,
            ConID = 1
        };

        /// Connection für Eingang X; Eingangskonnektor 2; int;  X
        public umsrBlockConnection X_Connection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.int_type,
            DefaultValue = "0",
            ShowDiagramLine = false,
            Desc = Resources.API_Strings.BF_ganzzahl_arithmetik__AUFSUMMIEREN__nin__X__Desc,
            BindingVar = nameof(x_var),
            BindingConnectionVar = nameof(X_Connection),
            InIndex = 2,
            IsIn = true,
            Label = "x",
            conection_mem_offset_addr = 88,
            var_mem_offset_addr = 68,
            ConID = 32
        };

        /// connection für Ausgang Y; Ausgangskonnektor 33; int;  Y
        public umsrBlockConnection Y_OutConnection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.int_type,
            DefaultValue = "0",
            BindingConnectionVar = nameof(Y_OutConnection),
            Desc = Resources.API_Strings.BF_ganzzahl_arithmetik__AUFSUMMIEREN__nout__Y__Desc,
            BindingVar = nameof(y_var),
            InIndex = 33,
            IsIn = true,
            Label = "y",
            var_mem_offset_addr = 72,
            ConID = 33
        };

        /// connection für Ausgang MEAN; Ausgangskonnektor 34; float;  MEAN
        public umsrBlockConnection Mean_OutConnection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.float_type,
            DefaultValue = "0",
            BindingConnectionVar = nameof(Mean_OutConnection),
            Desc = Resources.API_Strings.BF_ganzzahl_arithmetik__AUFSUMMIEREN__nout__MEAN__Desc,
            ShowDiagramLine = false,
            BindingVar = nameof(mean_var),
            InIndex = 34,
            IsIn = true,
            Label = "mean",
            var_mem_offset_addr = 76,
            ConID = 34
        };

        /// connection für Ausgang COUNT; Ausgangskonnektor 35; int;  COUNT
        public umsrBlockConnection Count_OutConnection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.int_type,
            DefaultValue = "0",
            BindingConnectionVar = nameof(Count_OutConnection),
            Desc = Resources.API_Strings.BF_ganzzahl_arithmetik__AUFSUMMIEREN__nout__COUNT__Desc,
            ShowDiagramLine = false,
            BindingVar = nameof(count_var),
            InIndex = 35,
            IsIn = true,
            Label = "count",
            var_mem_offset_addr = 80,
            ConID = 35
        };

        /// <summary>
        /// Offsets of the four values inside the block's device memory region, matching the
        /// var_mem_offset_addr of the X, Y, Mean and Count connections; only x_var_memaddr is read
        /// (in WriteInValaue), while the property setters repeat the same numbers as literals, so
        /// both places must change together.
        /// </summary>
        public int x_var_memaddr = 68;
        public int y_var_memaddr = 72;
        public int mean_var_memaddr = 76;
        public int count_var_memaddr = 80;


        /// <summary>
        /// Creates the block with defaults only and does not assign Id, so device addresses use
        /// whatever Id the base class holds.
        /// </summary>
        public umsrBlock_Ganzzahl_Arithmetik_Aufsummieren(umsrDevice dev)
            : base(dev)
        {
            SetDefaults();
        }

        /// <summary>
        /// Id is set before SetDefaults; SetDefaults already runs InitByExtCode once with the
        /// previous MetaInfo.ExtCode, so the given ExtCode (default 0) is stored afterwards and
        /// InitByExtCode runs again to apply it.
        /// </summary>
        public umsrBlock_Ganzzahl_Arithmetik_Aufsummieren(umsrDevice dev, byte id, int ExtCode = 0) : base(dev)
        {
            this.Id = id;
            SetDefaults();

            MetaInfo.ExtCode = ExtCode;
            InitByExtCode();
        }

        /// <summary>
        /// Defaults are set first so any field that BlockInit leaves alone keeps its default, and
        /// InitByExtCode runs last so it sees the state after loading.
        /// </summary>
        public umsrBlock_Ganzzahl_Arithmetik_Aufsummieren(umsrDevice dev, byte id, byte[] ba) : base(dev)
        {
            this.Id = id;
            SetDefaults();

            BlockInit(id, ba);

            InitByExtCode();
        }

        /// <summary>
        /// Called by every constructor before any loading from a byte array.
        /// </summary>
        public override void SetDefaults()
        {
            DataLength = 24;
            BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_GANZZAHL_ARITHMETIK;
            BlockName = Resources.API_Strings.BFGroup__ganzzahl_arithmetik__Name;
            BlockLabel = "N";
            BlockDesc = Resources.API_Strings.BFGroup__ganzzahl_arithmetik__Desc;
            FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_GANZZAHL_ARITHMETIK_AUFSUMMIEREN;
            Name = Resources.API_Strings.BF_ganzzahl_arithmetik__AUFSUMMIEREN__Name;
            Desc = Resources.API_Strings.BF_ganzzahl_arithmetik__AUFSUMMIEREN__Desc;
            Label = "sum";
            SymbolFile = "block_image/function_int_sum.png";
            SymbolFileOrg = "block_image/function_int_sum.png";
            ValueVataTyp = 4;

            // MetaInfo settings
            MetaInfo.Format = 3;
            MetaInfo.Name = Resources.API_Strings.BF_ganzzahl_arithmetik__AUFSUMMIEREN__DefaultName;
            MetaInfo.PosX = 0;
            MetaInfo.PosY = 0;
            MetaInfo.ImgAlt = 0;
            MetaInfo.SizeY = 100;
            MetaInfo.Unit = "";
            MetaInfo.Setting = 0xFFFF;

            Param = 0;
            ParamBitField?.AllPropertychanged();
            DigiStateIn = 0;
            DigiStateIn = 0;
            
            // These go through the properties, so a value differing from the current field is also
            // sent to the device when Device and Device.commands exist; on a fresh object the
            // fields are already 0, so the setters return early and nothing is sent.
            x_var = 0;
            y_var = 0;
            mean_var = 0.0f;
            count_var = 0;

            // Connection lists are rebuilt after the values so inputs start unlinked, and
            // InitByExtCode then runs on the fresh defaults.
            InitConnektionLists();
            InitByExtCode();
        }

        /// <summary>
        /// Reads 22 bytes from ba at pos in BitConverter's machine byte order and advances pos past
        /// them; e.g. pos 10 reads x, y, mean, count at 10, 14, 18, 22, the six link bytes at 26 to
        /// 31, and leaves pos at 32. Only the three inputs carry link bytes, and fields are set
        /// without device writes or PropertyChanged.
        /// </summary>
        public override void InitBlockDetails(byte id, byte[] ba, ref int pos)
        {
            _x_var = BitConverter.ToInt32(ba, pos); pos += 4;
            _y_var = BitConverter.ToInt32(ba, pos); pos += 4;
            _mean_var = BitConverter.ToSingle(ba, pos); pos += 4;
            _count_var = BitConverter.ToInt32(ba, pos); pos += 4;

            Add_Connection.BlockId = ba[pos]; pos++;
            Add_Connection.ValSel = ba[pos]; pos++;
            Reset_Connection.BlockId = ba[pos]; pos++;
            Reset_Connection.ValSel = ba[pos]; pos++;
            X_Connection.BlockId = ba[pos]; pos++;
            X_Connection.ValSel = ba[pos]; pos++;
        }

        //============================================================================
        /// bestehende blockspezifische Daten aktualisieren: 
        /// ba: byte-Array mit Daten
        /// pos: Position der Daten in ba
        /// Jeden Parameter einzeln aktualisieren, ohne folgendes Aktualisieren auszulösen; 
        /// Änderung über Property: auslösen des Property aktualisiert sofort im Gerät
        public override void BlockDataDetailsUpdate(byte[] ba, ref int pos)
        {
            // Reads only the 16 bytes of values, no link bytes, and raises PropertyChanged for a
            // value only when it differs, assigning backing fields so nothing is written back to
            // the device. mean is compared with !=, so a NaN from the device never equals the
            // stored value and raises the event on every update.
            int I_tmp = 0;
            float F_tmp = 0;

            I_tmp = BitConverter.ToInt32(ba, pos); pos += 4;
            if (_x_var != I_tmp) {_x_var = I_tmp; OnPropertyChanged(new PropertyChangedEventArgs("x_var")); }

            I_tmp = BitConverter.ToInt32(ba, pos); pos += 4;
            if (_y_var != I_tmp) {_y_var = I_tmp; OnPropertyChanged(new PropertyChangedEventArgs("y_var")); }

            F_tmp = BitConverter.ToSingle(ba, pos); pos += 4;
            if (_mean_var != F_tmp) {_mean_var = F_tmp; OnPropertyChanged(new PropertyChangedEventArgs("mean_var")); }

            I_tmp = BitConverter.ToInt32(ba, pos); pos += 4;
            if (_count_var != I_tmp) {_count_var = I_tmp; OnPropertyChanged(new PropertyChangedEventArgs("count_var")); }
        }

        /// <summary>
        /// Writes the same 22-byte layout that InitBlockDetails reads, so ba needs room from pos to
        /// pos+21, and pos ends 22 bytes further on.
        /// </summary>
        public override void GetBlockDetails(byte id, byte[] ba, ref int pos)
        {
            var tmp = BitConverter.GetBytes(x_var);
            Buffer.BlockCopy(tmp, 0, ba, pos, tmp.Length); pos += 4;
            tmp = BitConverter.GetBytes(y_var);
            Buffer.BlockCopy(tmp, 0, ba, pos, tmp.Length); pos += 4;
            tmp = BitConverter.GetBytes(mean_var);
            Buffer.BlockCopy(tmp, 0, ba, pos, tmp.Length); pos += 4;
            tmp = BitConverter.GetBytes(count_var);
            Buffer.BlockCopy(tmp, 0, ba, pos, tmp.Length); pos += 4;

            ba[pos] = Add_Connection.BlockId; pos++;
            ba[pos] = Add_Connection.ValSel; pos++;
            ba[pos] = Reset_Connection.BlockId; pos++;
            ba[pos] = Reset_Connection.ValSel; pos++;
            ba[pos] = X_Connection.BlockId; pos++;
            ba[pos] = X_Connection.ValSel; pos++;
        }

        /// <summary>
        /// Reads and writes bit 0 of DigiStateIn on the host only; clearing ANDs with 0xFFFE, and
        /// PropertyChanged fires only on an actual change, while WriteInValaue(0) is what sends the
        /// bit to the device.
        /// </summary>
        public bool digin_Add
        {
            get { return (DigiStateIn & 0x0001) != 0; }
            set
            {
                var v = (DigiStateIn & 0x0001) != 0;
                if (value != v)
                {
                    if (value)
                        DigiStateIn |= 0x0001;
                    else
                        DigiStateIn &= unchecked((ushort)~0x0001);

                    OnPropertyChanged("digin_Add");
                }
            }
        }
        /// <summary>
        /// Same pattern for bit 1, cleared with mask 0xFFFD; WriteInValaue(1) sends it.
        /// </summary>
        public bool digin_Reset
        {
            get { return (DigiStateIn & 0x0002) != 0; }
            set
            {
                var v = (DigiStateIn & 0x0002) != 0;
                if (value != v)
                {
                    if (value)
                        DigiStateIn |= 0x0002;
                    else
                        DigiStateIn &= unchecked((ushort)~0x0002);

                    OnPropertyChanged("digin_Reset");
                }
            }
        }
        /// <summary>
        /// The device write happens before the field changes, sending 4 bytes to address Id*200+68,
        /// e.g. Id 3 gives 668; with Device or its commands null only the local value changes, and
        /// an equal value returns early so repeated sets cause no traffic.
        /// </summary>
        public int x_var
        {
            get { return _x_var; }
            set
            {
                if (_x_var == value)
                    return;
                if (Device != null && Device.commands != null)
                    Device.commands.umsr_BlockSetBlockConfig((uint)(Id * 200 + 68), 4, BitConverter.GetBytes(value));
                _x_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("x_var"));}
		}
        /// <summary>
        /// Same pattern at offset 72, e.g. Id 3 gives 672.
        /// </summary>
        public int y_var
        {
            get { return _y_var; }
            set
            {
                if (_y_var == value)
                    return;
                if (Device != null && Device.commands != null)
                    Device.commands.umsr_BlockSetBlockConfig((uint)(Id * 200 + 72), 4, BitConverter.GetBytes(value));
                _y_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("y_var"));}
		}
        /// <summary>
        /// Same pattern at offset 76 with the four float bytes; the early return uses exact float
        /// equality.
        /// </summary>
        public float mean_var
        {
            get { return _mean_var; }
            set
            {
                if (_mean_var == value)
                    return;
                if (Device != null && Device.commands != null)
                    Device.commands.umsr_BlockSetBlockConfig((uint)(Id * 200 + 76), 4, BitConverter.GetBytes(value));
                _mean_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("mean_var"));}
		}
        /// <summary>
        /// Same pattern at offset 80, e.g. Id 3 gives 680.
        /// </summary>
        public int count_var
        {
            get { return _count_var; }
            set
            {
                if (_count_var == value)
                    return;
                if (Device != null && Device.commands != null)
                    Device.commands.umsr_BlockSetBlockConfig((uint)(Id * 200 + 80), 4, BitConverter.GetBytes(value));
                _count_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("count_var"));}
		}

        #region Connections overrides

        /// Listen mit Ein- und Ausgängen initialisieren 
        public void InitConnektionLists()
        {
            // Inputs are added in valsel order 0, 1, 2 (add, reset, x) and outputs in order y,
            // mean, count; each input gets BlockId 255 and ValSel 0, which InitBlockDetails
            // overwrites when it runs.
            var inc = new List<umsrBlockConnection>();
            var outc = new List<umsrBlockConnection>();
            var varc = new List<umsrInternVarDesc>();

            Add_Connection.BlockId = 255;
            Add_Connection.ValSel = 0;
            inc.Add(Add_Connection);
            Reset_Connection.BlockId = 255;
            Reset_Connection.ValSel = 0;
            inc.Add(Reset_Connection);
            X_Connection.BlockId = 255;
            X_Connection.ValSel = 0;
            inc.Add(X_Connection);

            outc.Add(Y_OutConnection);
            outc.Add(Mean_OutConnection);
            outc.Add(Count_OutConnection);

            // With these lists the counts come out as 3 numeric outputs, 1 numeric input, 0
            // digital outputs and 2 digital inputs.
            NumericOutConnectionCount = outc.Where(b => b.DataType != BlockConnectionDataTyp.dig_type).Count();
            NumericInConnectionCout = inc.Where(b => b.DataType != BlockConnectionDataTyp.dig_type).Count();
            DigitalOutConnectionCount = outc.Where(b => b.DataType == BlockConnectionDataTyp.dig_type).Count();
            DigitalInConnectionCount = inc.Where(b => b.DataType == BlockConnectionDataTyp.dig_type).Count();

            // Each connection gets this block as parentblock before the arrays are published; the
            // internal variable list stays empty.
            foreach (var c in inc) { c.parentblock = this; }
            foreach (var c in outc) { c.parentblock = this; }

            InConnectionList = inc.ToArray();
            OutConnectionList = outc.ToArray();
            InternVariableList = varc.ToArray();
        }

        #region Connection GetInConValue / int val = 1; GetBlock(3).GetInConValue(0, ref val);  //Blockobjekt von Gerät holen block=3 Eingang=0 

        /// Eingangwert je nach Eingang valsel (Wert aus Eingang lesen)
        /// Wert bool
        public override bool GetInConValue(int valsel, ref bool val)
        {
            // valsel 0 and 1 read the add and reset bits and 2 reads x as nonzero; any other
            // valsel leaves val unchanged and returns false.
            switch (valsel)
            {
                case 0: val = ((DigiStateIn & 0x0001) != 0); return true;
                case 1: val = ((DigiStateIn & 0x0002) != 0); return true;
                case 2: val = (x_var != 0); return true;
                default: return false;
            }
        }

        /// Eingangwert je nach Eingang valsel (Wert aus Eingang lesen)
        /// Wert int
        public override bool GetInConValue(int valsel, ref int val)
        {
            // Digital inputs yield 1 or 0, and x is returned as it is.
            switch (valsel)
            {
                case 0: val = ((DigiStateIn & 0x0001) != 0) ? 1 : 0; return true;
                case 1: val = ((DigiStateIn & 0x0002) != 0) ? 1 : 0; return true;
                case 2: val = x_var; return true;
                default: return false;
            }
        }

        /// Eingangwert je nach Eingang valsel (Wert aus Eingang lesen)
        /// Wert float
        public override bool GetInConValue(int valsel, ref float val)
        {
            // x converts implicitly to float, which is exact only up to magnitude 16777216; e.g.
            // 16777217 reads back as 16777216.
            switch (valsel)
            {
                case 0: val = ((DigiStateIn & 0x0001) != 0) ? 1.0f : 0.0f; return true;
                case 1: val = ((DigiStateIn & 0x0002) != 0) ? 1.0f : 0.0f; return true;
                case 2: val = x_var; return true;
                default: return false;
            }
        }
        /// Eingangwert je nach Eingang valsel (Wert aus Eingang lesen), für Scripting API (double)
        public override double GetInConValue(int valsel)
        {
            // Unlike the ref overloads, an unknown valsel returns 0.0 instead of reporting
            // failure, so callers cannot tell it from a zero input.
            switch (valsel)
            {
                case 0: return ((DigiStateIn & 0x0001) == 0) ? 0.0 : 1.0;
                case 1: return ((DigiStateIn & 0x0002) == 0) ? 0.0 : 1.0;
                case 2: return x_var;
                default: return 0.0;
            }
        }
        #endregion

        #region Connection SetInConValue / GetBlock(5).SetInConValue(0, true);  //Blockobjekt von Gerät holen block=5 Eingang=0 

        /// setze Eingangswert (Wert in Block geladen)
        /// Wert bool
        public override void SetInConValue(int valsel, bool val)
        {
            // The digital cases change only DigiStateIn and send nothing, whereas case 2 goes
            // through the x_var setter and reaches the device at once, with true as 1 and false as
            // 0; an unknown valsel is ignored.
            switch (valsel)
            {
                case 0:
                    if (val) DigiStateIn |=  0x0001;
                    else     DigiStateIn &= unchecked((ushort)~0x0001);
                    break;
                case 1:
                    if (val) DigiStateIn |=  0x0002;
                    else     DigiStateIn &= unchecked((ushort)~0x0002);
                    break;
                case 2: x_var = (val == false ? 0 : 1); break;
            }
        }

        /// setze Eingangswert (Wert in Block geladen)
        /// Wert int
        public override void SetInConValue(int valsel, int val)
        {
            // Any nonzero int sets the bit, e.g. -5 sets it and 0 clears it; case 2 passes the int
            // to the x_var setter unchanged.
            switch (valsel)
            {
                case 0:
                    if (val != 0) DigiStateIn |=  0x0001;
                    else          DigiStateIn &= unchecked((ushort)~0x0001);
                    break;
                case 1:
                    if (val != 0) DigiStateIn |=  0x0002;
                    else          DigiStateIn &= unchecked((ushort)~0x0002);
                    break;
                case 2: x_var = val; break;
            }
        }

        /// setze Eingangswert (Wert in Block geladen)
        /// Wert float
        public override void SetInConValue(int valsel, float val)
        {
            // The cast truncates x toward zero, so 2.9f gives 2 and -2.9f gives -2; a NaN compares
            // unequal to 0.0f and therefore sets a digital bit.
            switch (valsel)
            {
                case 0:
                    if (val != 0.0f) DigiStateIn |=  0x0001;
                    else DigiStateIn &= unchecked((ushort)~0x0001);
                    break;
                case 1:
                    if (val != 0.0f) DigiStateIn |=  0x0002;
                    else DigiStateIn &= unchecked((ushort)~0x0002);
                    break;
                case 2: x_var = (int)val; break;
            }
        }

        /// schreibe Eingangswert in Block (an Gerät senden)
        public override void WriteInValaue(int valsel)
        {
            // Waits at most 1000 ms for DataUpdateLock and returns without sending if it cannot
            // get it; the finally releases the lock only on the path where it was taken.
            if (!Monitor.TryEnter(DataUpdateLock, 1000)) return; //Impossible to acquire lock on data table.
            try
            {
                byte[] buffer = null;
                int offset = 0;

                // valsel 0 and 1 both send the whole DigiStateIn word, so writing one digital
                // input also sends the current state of the other; valsel 2 sends x at
                // Id*200+x_var_memaddr, and any other valsel leaves buffer null so nothing is
                // sent.
                switch (valsel)
                {
                    case 0: buffer = BitConverter.GetBytes(DigiStateIn); offset = DigiStateInAddrOffset; break;
                    case 1: buffer = BitConverter.GetBytes(DigiStateIn); offset = DigiStateInAddrOffset; break;
                    case 2: buffer = BitConverter.GetBytes(x_var); offset = x_var_memaddr; break;
                }
                if (buffer != null)
                    Device.commands.umsr_BlockSetBlockConfig((uint)(Id * 200 + offset), (uint)buffer.Length, buffer);
            }
            finally
            {
                Monitor.Exit(DataUpdateLock);
            }
        }
        
        #endregion

        #region Connection GetConValue / int val = 1; GetBlock(3).GetConValue(0, ref val);  //Blockobjekt von Gerät holen block=3 Ausgang=0

        /// Ausgangwert je nach Ausgang valsel (Wert im Block setzen)
        /// Wert bool
        public override bool GetConValue(int valsel, ref bool val)
        {
            // Output valsels are the ConIDs 33, 34 and 35, plus 200 for Status; as bool each is
            // true when nonzero, and any other valsel returns false with val unchanged.
            switch (valsel)
            {
                case 33: val = y_var != 0; return true;
                case 34: val = mean_var != 0.0f; return true;
                case 35: val = count_var != 0; return true;
                case 200: val = Status != 0; return true; //System Connection 200: StatusOut
                default: return false;
            }
        }

        /// Ausgangwert je nach Ausgang valsel (Wert im Block setzen)
        /// Wert int
        public override bool GetConValue(int valsel, ref int val)
        {
            // mean is cast to int, truncating toward zero: 3.75 gives 3 and -3.75 gives -3.
            switch (valsel)
            {
                case 33: val = y_var; return true;
                case 34: val = (int)mean_var; return true;
                case 35: val = count_var; return true;
                case 200: val = Status; return true; //System Connection 200: StatusOut
                default: return false;
            }
        }

        /// Ausgangwert je nach Ausgang valsel (Wert im Block setzen)
        /// Wert float
        public override bool GetConValue(int valsel, ref float val)
        {
            // y, count and Status convert to float here, exact only up to magnitude 16777216.
            switch (valsel)
            {
                case 33: val = y_var; return true;
                case 34: val = mean_var; return true;
                case 35: val = count_var; return true;
                case 200: val = Status; return true; //System Connection 200: StatusOut
                default: return false;
            }
        }

        /// holt den Datentyp einer bestimmten Konnektorauswahl
        public override BlockConnectionDataTyp GetOutConnectionDataTyp(int valsel)
        {
            // Returns No for any valsel other than the outputs GetConValue accepts.
            switch (valsel)
            {
                case 33: return BlockConnectionDataTyp.int_type; //int
                case 34: return BlockConnectionDataTyp.float_type; //float
                case 35: return BlockConnectionDataTyp.int_type; //int
                case 200: return BlockConnectionDataTyp.int_type; //System Connection 200: StatusOut
            }
            return BlockConnectionDataTyp.No;
        }

        /// holt den Datentyp einer bestimmten Konnektorauswahl
        public override BlockConnectionDataTyp GetInConnectionDataTyp(int valsel)
        {
            // Input types follow the order of InConnectionList: two digital inputs, then one int.
            switch (valsel)
            {
                case 0: return BlockConnectionDataTyp.dig_type; //bool
                case 1: return BlockConnectionDataTyp.dig_type; //bool
                case 2: return BlockConnectionDataTyp.int_type; //int
            }
            return BlockConnectionDataTyp.No;
        }
        #endregion

        /// <summary>
        /// Shows y followed by MetaInfo.Unit, which SetDefaults sets to empty, so y 42 gives "42".
        /// </summary>
        public override string GetBlockValueText()
        {
            return y_var.ToString() + this.MetaInfo.Unit;
        }
        #endregion Connections


    }
}
