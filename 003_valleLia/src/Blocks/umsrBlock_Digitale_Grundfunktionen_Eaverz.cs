/*
 * Mirrors in the program the state of a device block with a digital input x, two times (time_on,
 * time_off) and three outputs (out, its inverse and a remaining time t_out), each addressed by a
 * valsel number. InitBlockDetails parses the stored record and GetBlockDetails writes the same
 * 18-byte layout back, while BlockDataDetailsUpdate refreshes the three Int32 values from live
 * data and raises PropertyChanged only for changed ones. Setters and WriteInValaue send values to
 * the device at Id * 200 plus a byte offset. Each constructor calls SetDefaults, which builds the
 * connection arrays, before any value moves.
 */
using System.Collections.Generic;
using System.Linq;
using valleLia.umsrSystem;

namespace valleLia.Blocks
{
    /// <summary>
    /// Valsel numbers: inputs 0 (x), 1 (time_on) and 2 (time_off); outputs 0 (out), 16 (!out) and
    /// 34 (t_out). Each connection's InIndex equals its valsel, so renumbering means editing every
    /// switch below too.
    /// </summary>
    public class umsrBlock_Digitale_Grundfunktionen_Eaverz : umsrBlock
    {
        /// <summary>
        /// Input valsel 0, stored as bit 0 of DigiStateIn rather than in a field here.
        /// </summary>
        public umsrBlockConnection X_Connection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = "",
            BindingVar = "DigiStateIn_Bit0",
            BindingConnectionVar = "X_Connection",
            InIndex = 0,
            IsIn = true,
            Label = "x"
        };
        /// <summary>
        /// Input valsel 1, backed by time_on_var, whose setter writes to the device.
        /// </summary>
        public umsrBlockConnection Time_On_Connection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.int_type,
            DefaultValue = "0",
            Desc = "Einschaltverzögerung in ms",
            BindingVar = "time_on_var",
            BindingConnectionVar = "Time_On_Connection",
            InIndex = 1,
            IsIn = true,
            Label = "time_on"
        };
        /// <summary>
        /// Input valsel 2, backed by time_off_var; its value sits 4 bytes after time_on in block
        /// memory.
        /// </summary>
        public umsrBlockConnection Time_Off_Connection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.int_type,
            DefaultValue = "0",
            Desc = "Ausschaltverzögerung in ms",
            BindingVar = "time_off_var",
            BindingConnectionVar = "Time_Off_Connection",
            InIndex = 2,
            IsIn = true,
            Label = "time_off"
        };
        public umsrBlockConnection Out_OutConnection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = "",
            BindingVar = "DigiStateIOut",
            BindingConnectionVar = "Out_OutConnection",
            InIndex = 0,
            IsIn = false,
            Label = "out"
        };
        /// <summary>
        /// Reads the same DigiStateIOut as Out_OutConnection; IsNot marks it as the inverted view
        /// GetConValue gives for valsel 16.
        /// </summary>
        public umsrBlockConnection NotOut_Connection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = "NICHT  ",
            IsNot = true,
            BindingVar = "DigiStateIOut",
            BindingConnectionVar = "NotOut_Connection",
            CanInSet = true,
            InIndex = 16,
            IsIn = false,
            Label = "! out"
        };
        /// <summary>
        /// Output valsel 34, the only numeric output, read from t_out_var.
        /// </summary>
        public umsrBlockConnection T_Out_OutConnection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.int_type,
            DefaultValue = "0",
            BindingConnectionVar = "T_Out_OutConnection",
            Desc = "Restzeit",
            BindingVar = "t_out_var",
            InIndex = 34,
            IsIn = false,
            Label = "t_out"
        };
        /// <summary>
        /// Cached Int32 values with their byte offsets: time_on at 68..71, time_off at 72..75 and
        /// t_out at 76..79, after the 8 state bytes at 60..67.
        /// </summary>
        private int _time_on_var;
        public int time_on_var_memaddr = 68;
        private int _time_off_var;
        public int time_off_var_memaddr = 72;
        private int _t_out_var;
        public int t_out_var_memaddr = 76;


        public umsrBlock_Digitale_Grundfunktionen_Eaverz(umsrDevice dev) : base(dev)
        {
            SetDefaults();
        }


        /// <summary>
        /// InitByExtCode runs a second time once ExtCode is stored, because its call inside
        /// SetDefaults happened before the code was set.
        /// </summary>
        public umsrBlock_Digitale_Grundfunktionen_Eaverz(umsrDevice dev, byte id, int ExtCode = 0) : base(dev)
        {
            Id = id;
            SetDefaults();
            MetaInfo.ExtCode = ExtCode;
            InitByExtCode();
        }

        /// <summary>
        /// SetDefaults runs before BlockInit so the values taken from ba are not reset later;
        /// InitByExtCode then works on the state BlockInit left.
        /// </summary>
        public umsrBlock_Digitale_Grundfunktionen_Eaverz(umsrDevice dev, byte id, byte[] ba) : base(dev)
        {
            Id = id;
            SetDefaults();
            BlockInit(id, ba);
            InitByExtCode();
        }

        /// <summary>
        /// Resets descriptive fields and MetaInfo to this block type's values, clears all bits of
        /// DigiStateIn and rebuilds the connection arrays; the three cached Int32 values are left
        /// as they were.
        /// </summary>
        public void SetDefaults()
        {
            // DataLength is the live data from record offset 60: 8 state bytes and the three
            // Int32 values (bytes 60..79). The connection bytes follow it.
            DataLength = 20;
            BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_DIGITALE_GRUNDFUNKTIONEN;
            BlockName = "Digitale Grundfunktionen";
            BlockLabel = "d";
            BlockDesc = "Funktionsgruppe digitaler Grundfunktionen\n" +
                        " Die Elemente der digitalen Grundfunktionen beruhen auf den Grundlagen der mathematischen Logik. Die Gruppe umfasst unteranderem die Logiken AND, OR, XOR, NAND, ...";
            FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_DIGITALE_GRUNDFUNKTIONEN_EAVERZ;
            Name = "EAVerz";
            Desc = "Ein- und Ausschaltverzögerung\nBlockfunktion aus Einschaltverzögerung und Ausschaltverzögerung.";
            Label = "EAV";
            SymbolFile = "block_image/dgs_einausschaltverzgerung.png";
            ValueVataTyp = 0;
            MetaInfo.Format = 3;
            MetaInfo.Name = "EAV_1";
            MetaInfo.PosX = 0;
            MetaInfo.PosY = 0;
            MetaInfo.ImgAlt = 0;
            MetaInfo.SizeY = 100;
            MetaInfo.Category = "";
            MetaInfo.Unit = "";
            MetaInfo.Setting = 0xFFFF;
            Param = 0;
            DigiStateIn = 0x00;
            InitConnektionLists();
            InitByExtCode();
        }

        #region Block Data Access
        /// <summary>
        /// Reads 18 bytes from pos: three Int32 values in BitConverter byte order (time_on,
        /// time_off, t_out), then a BlockId and ValSel byte pair for each of the three inputs in
        /// InConnectionList order, leaving pos just past them. GetBlockDetails must write this
        /// exact order; the fields are set directly, so no device write or event results.
        /// </summary>
        public override void InitBlockDetails(byte id, byte[] ba, ref int pos)
        {
            _time_on_var = System.BitConverter.ToInt32(ba, pos);
            pos += 4;
            _time_off_var = System.BitConverter.ToInt32(ba, pos);
            pos += 4;
            _t_out_var = System.BitConverter.ToInt32(ba, pos);
            pos += 4;

            // Only inputs store the block and value selector that feed them; outputs take no bytes
            // here.
            X_Connection.BlockId = ba[pos];
            pos += 1;
            X_Connection.ValSel = ba[pos];
            pos += 1;
            Time_On_Connection.BlockId = ba[pos];
            pos += 1;
            Time_On_Connection.ValSel = ba[pos];
            pos += 1;
            Time_Off_Connection.BlockId = ba[pos];
            pos += 1;
            Time_Off_Connection.ValSel = ba[pos];
            pos += 1;

        }

        /// <summary>
        /// Reads the three live Int32 values (12 bytes) and raises PropertyChanged for each one
        /// that differs from the cache. Assigning the fields instead of the properties keeps a
        /// value that came from the device from being written back to it.
        /// </summary>
        public override void BlockDataDetailsUpdate(byte[] ba, ref int pos)
        {
            int i = 0;
            i = System.BitConverter.ToInt32(ba, pos);
            pos += 4;
            if (_time_on_var != i)
            {
                _time_on_var = i;
                // Aufwecker: PropertyChanged invoken
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs(nameof(time_on_var))); // Aufwecker PropertyChanged invoken
            }
            i = System.BitConverter.ToInt32(ba, pos);
            pos += 4;
            if (_time_off_var != i)
            {
                _time_off_var = i;
                // Aufwecker: PropertyChanged invoken
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs(nameof(time_off_var))); // Aufwecker PropertyChanged invoken
            }
            // Each comparison is separate, so if only t_out changed, only the t_out_var event
            // fires.
            i = System.BitConverter.ToInt32(ba, pos);
            pos += 4;
            if (_t_out_var != i)
            {
                _t_out_var = i;
                // Aufwecker: PropertyChanged invoken
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs(nameof(t_out_var))); // Aufwecker PropertyChanged invoken
            }
        }

        /// <summary>
        /// Inverse of InitBlockDetails: writes the same 18 bytes in the same order and advances pos
        /// by 18; ba needs that much room from pos.
        /// </summary>
        public override void GetBlockDetails(byte id, byte[] ba, ref int pos)
        {
            byte[] ba1 = System.BitConverter.GetBytes(time_on_var);
            System.Buffer.BlockCopy(ba1, 0, ba, pos, ba1.Length);
            pos += 4;
            ba1 = System.BitConverter.GetBytes(time_off_var);
            System.Buffer.BlockCopy(ba1, 0, ba, pos, ba1.Length);
            pos += 4;
            ba1 = System.BitConverter.GetBytes(t_out_var);
            System.Buffer.BlockCopy(ba1, 0, ba, pos, ba1.Length);
            pos += 4;

            ba[pos] = X_Connection.BlockId;
            pos += 1;
            ba[pos] = X_Connection.ValSel;
            pos += 1;
            ba[pos] = Time_On_Connection.BlockId;
            pos += 1;
            ba[pos] = Time_On_Connection.ValSel;
            pos += 1;
            ba[pos] = Time_Off_Connection.BlockId;
            pos += 1;
            ba[pos] = Time_Off_Connection.ValSel;
            pos += 1;

        }
        #endregion

        #region Propertis
        /// <summary>
        /// The setter sends the value to Id * 200 + 68 before caching it; for Id 5 that is 1068.
        /// The literal 68 equals time_on_var_memaddr, which WriteInValaue uses, so the two must
        /// change together. An equal value returns at once with no write and no event; without a
        /// Device or command channel only the cache and event are updated.
        /// </summary>
        public int time_on_var
        {
            set
            {
                if (_time_on_var == value)
                    return;

                if (Device != null && Device.commands != null)
                    Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 68, 4, System.BitConverter.GetBytes(value));
                _time_on_var = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs(nameof(time_on_var))); // Aufwecker PropertyChanged invoken
            }
            get => _time_on_var;
        }

        /// <summary>
        /// Same pattern at offset 72, matching time_off_var_memaddr; for Id 5 the address is 1072.
        /// </summary>
        public int time_off_var
        {
            set
            {
                if (_time_off_var == value)
                    return;

                if (Device != null && Device.commands != null)
                    Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 72, 4, System.BitConverter.GetBytes(value));
                _time_off_var = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs(nameof(time_off_var))); // Aufwecker PropertyChanged invoken
            }
            get => _time_off_var;
        }

        /// <summary>
        /// Same pattern at offset 76; for Id 5 the address is 1076. WriteInValaue has no case for
        /// t_out, so in this class only this setter sends it to the device.
        /// </summary>
        public int t_out_var
        {
            set
            {
                if (_t_out_var == value)
                    return;

                if (Device != null && Device.commands != null)
                    Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 76, 4, System.BitConverter.GetBytes(value));
                _t_out_var = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs(nameof(t_out_var))); // Aufwecker PropertyChanged invoken
            }
            get => _t_out_var;
        }

        #endregion

        #region Connektions
        /// <summary>
        /// With these lists the counts are two numeric inputs (time_on, time_off), one digital
        /// input (x), one numeric output (t_out) and two digital outputs (out, !out). parentblock
        /// links each connection back to this block; no intern variables are declared.
        /// </summary>
        public void InitConnektionLists() // muss im Block Konstruktor aufgerufen werde
        {
            List<umsrBlockConnection> innlist = new List<umsrBlockConnection>();
            List<umsrBlockConnection> outnlist = new List<umsrBlockConnection>();
            List<umsrInternVarDesc> ivlist = new List<umsrInternVarDesc>();
            innlist.Add(X_Connection);
            innlist.Add(Time_On_Connection);
            innlist.Add(Time_Off_Connection);
            outnlist.Add(Out_OutConnection);
            outnlist.Add(NotOut_Connection);
            outnlist.Add(T_Out_OutConnection);
            NumericOutConnectionCount = outnlist.Where(b => b.DataType != BlockConnectionDataTyp.dig_type).Count();
            NumericInConnectionCout = innlist.Where(b => b.DataType != BlockConnectionDataTyp.dig_type).Count();
            DigitalOutConnectionCount = outnlist.Where(b => b.DataType == BlockConnectionDataTyp.dig_type).Count();
            DigitalInConnectionCount = innlist.Where(b => b.DataType == BlockConnectionDataTyp.dig_type).Count();
            foreach (umsrBlockConnection bc in innlist)
                bc.parentblock = this;
            foreach (umsrBlockConnection bc in outnlist)
                bc.parentblock = this;
            InConnectionList = innlist.ToArray();
            OutConnectionList = outnlist.ToArray();
            InternVariableList = ivlist.ToArray();
        }

        /// <summary>
        /// The input getters follow one scheme: valsel 0 reads bit 0 of DigiStateIn, 1 reads
        /// time_on_var and 2 reads time_off_var. In this bool form any nonzero time is true, e.g. a
        /// time_off of 0 gives false. An unknown valsel returns false and leaves val untouched.
        /// </summary>
        public override bool GetInConValue(int valsel, ref bool val)
        {
            switch (valsel)
            {
                case 0:
                    val = ((this.DigiStateIn & (1 << 0)) != 0) ? true : false;
                    return true;
                case 1:
                    val = (this.time_on_var != 0) ? true : false;
                    return true;
                case 2:
                    val = (this.time_off_var != 0) ? true : false;
                    return true;
                default:
                    return false;
            }
        }

        public override bool GetInConValue(int valsel, ref int val)
        {
            switch (valsel)
            {
                case 0:
                    val = ((this.DigiStateIn & (1 << 0)) != 0) ? 1 : 0;
                    return true;
                case 1:
                    val = this.time_on_var;
                    return true;
                case 2:
                    val = this.time_off_var;
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Times are converted to float exactly up to 16,777,216; larger values may round.
        /// </summary>
        public override bool GetInConValue(int valsel, ref float val)
        {
            switch (valsel)
            {
                case 0:
                    val = ((this.DigiStateIn & (1 << 0)) != 0) ? 1f : 0f;
                    return true;
                case 1:
                    val = this.time_on_var;
                    return true;
                case 2:
                    val = this.time_off_var;
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// An unknown valsel returns 0, the same as a zero input, since this form has no success
        /// flag.
        /// </summary>
        public override double GetInConValue(int valsel)
        {
            switch (valsel)
            {
                case 0:
                    return (this.DigiStateIn & (1 << 0)) != 0 ? 1 : 0;
                case 1:
                    return this.time_on_var;
                case 2:
                    return this.time_off_var;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// The out labels follow the output valsel numbers 0, 16 and 34; anything else yields the
        /// empty string.
        /// </summary>
        public override string GetOutLabel(int valsel)
        {

            switch (valsel)
            {
                case 0:
                    return "out";
                case 16:
                    return "!out";
                case 34:
                    return "t_out";
            }
            return "";
        }
        public override string GetInLabel(int valsel)
        {

            switch (valsel)
            {
                case 0:
                    return "x";
                case 1:
                    return "time_on";
                case 2:
                    return "time_off";
            }
            return "";
        }
        /// <summary>
        /// Valsel 0 changes only the local DigiStateIn: bit 0 is set, or cleared with the mask
        /// 0xFFFE, and reaches the device only through WriteInValaue(0). Valsels 1 and 2 go through
        /// the setters, which write at once; true becomes 1 and false 0. Other valsel values are
        /// ignored.
        /// </summary>
        public override void SetInConValue(int valsel, bool val)
        {
            switch (valsel)
            {
                case 0:
                    if (val == true)
                        this.DigiStateIn |= (1 << 0);
                    else
                        this.DigiStateIn &= 0xFFFE;
                    break;
                case 1:
                    this.time_on_var = (val == true) ? 1 : 0;
                    break;
                case 2:
                    this.time_off_var = (val == true) ? 1 : 0;
                    break;
            }
        }
        /// <summary>
        /// Times are passed on unchanged; any nonzero value, e.g. -1, sets bit 0.
        /// </summary>
        public override void SetInConValue(int valsel, int val)
        {
            switch (valsel)
            {
                case 0:
                    if (val != 0)
                        this.DigiStateIn |= (1 << 0);
                    else
                        this.DigiStateIn &= 0xFFFE;
                    break;
                case 1:
                    this.time_on_var = val;
                    break;
                case 2:
                    this.time_off_var = val;
                    break;
            }
        }
        /// <summary>
        /// The cast truncates toward zero, e.g. 1500.7f becomes 1500; any nonzero float, even 0.1f,
        /// sets bit 0.
        /// </summary>
        public override void SetInConValue(int valsel, float val)
        {
            switch (valsel)
            {
                case 0:
                    if (val != 0)
                        this.DigiStateIn |= (1 << 0);
                    else
                        this.DigiStateIn &= 0xFFFE;
                    break;
                case 1:
                    this.time_on_var = (int)val;
                    break;
                case 2:
                    this.time_off_var = (int)val;
                    break;
            }
        }

        /// <summary>
        /// Pushes one input to the device while holding DataUpdateLock; if the lock is not free
        /// within 1000 ms the write is silently skipped. Valsel 0 sends all of DigiStateIn, 1 and 2
        /// send a time at its memaddr offset, and any other valsel leaves b null and sends nothing.
        /// </summary>
        public override void WriteInValaue(int valsel)
        {
            if (!System.Threading.Monitor.TryEnter(DataUpdateLock, 1000))
                return;
            try
            {
                byte[] b = null;
                int addrOffset = 0;
                switch (valsel)
                {
                    case 0: // in
                        b = System.BitConverter.GetBytes(this.DigiStateIn);
                        addrOffset = DigiStateInAddrOffset;
                        break;
                    case 1: // time
                        b = System.BitConverter.GetBytes(time_on_var);
                        addrOffset = time_on_var_memaddr;
                        break;
                    case 2: // time
                        b = System.BitConverter.GetBytes(time_off_var);
                        addrOffset = time_off_var_memaddr;
                        break;
                }
                // Address example: Id 4 with valsel 2 gives 800 + 72 = 872; the length is the size
                // of the converted bytes.
                if (b != null)
                    Device.commands.umsr_BlockSetBlockConfig((uint)Id * 200 + (uint)addrOffset, (uint)b.Length, b);
            }
            finally
            {
                // Runs only after TryEnter succeeded, because the early return comes before the
                // try.
                System.Threading.Monitor.Exit(DataUpdateLock);
            }

        }
        /// <summary>
        /// Output getters share one scheme: valsel 0 is bit 0 of DigiStateOut, 16 its inverse, 34
        /// the remaining time t_out_var. With bit 0 clear, out reads false and !out true. An
        /// unknown valsel returns false and leaves val as it was.
        /// </summary>
        public override bool GetConValue(int valsel, ref bool val)
        {
            switch (valsel)
            {
                case 0:
                    val = ((this.DigiStateOut & (1 << 0)) != 0) ? true : false;
                    return true;
                case 16:
                    val = ((this.DigiStateOut & (1 << 0)) == 0) ? true : false;
                    return true;
                case 34:
                    // A remaining time of 0 reads as false, any other value as true.
                    val = (this.t_out_var != 0) ? true : false;
                    return true;
                default:
                    return false;
            }
        }
        public override bool GetConValue(int valsel, ref int val)
        {
            switch (valsel)
            {
                case 0:
                    val = ((this.DigiStateOut & (1 << 0)) != 0) ? 1 : 0;
                    return true;
                case 16:
                    val = ((this.DigiStateOut & (1 << 0)) != 0) ? 0 : 1;
                    return true;
                case 34:
                    val = this.t_out_var;
                    return true;
                default:
                    return false;
            }
        }
        public override bool GetConValue(int valsel, ref float val)
        {
            switch (valsel)
            {
                case 0:
                    val = ((this.DigiStateOut & (1 << 0)) != 0) ? 1f : 0f;
                    return true;
                case 16:
                    val = ((this.DigiStateOut & (1 << 0)) != 0) ? 0f : 1f;
                    return true;
                case 34:
                    val = this.t_out_var;
                    return true;
                default:
                    return false;
            }
        }
        /// <summary>
        /// Must agree with the DataType of each output connection: 0 and 16 digital, 34 int; other
        /// valsel values give No.
        /// </summary>
        public override BlockConnectionDataTyp GetOutConnectionDataTyp(int valsel)
        {
            switch (valsel)
            {
                case 0:
                    return BlockConnectionDataTyp.dig_type;
                case 16:
                    return BlockConnectionDataTyp.dig_type;
                case 34:
                    return BlockConnectionDataTyp.int_type;
                default:
                    return BlockConnectionDataTyp.No;
            }
        }
        /// <summary>
        /// The digital input maps to dig_type and the time inputs at valsel 1 and 2 to int_type.
        /// </summary>
        public override BlockConnectionDataTyp GetInConnectionDataTyp(int valsel)
        {
            switch (valsel)
            {
                case 0:
                    return BlockConnectionDataTyp.dig_type;
                case 1:
                case 2:
                    return BlockConnectionDataTyp.int_type;
                case 16:
                    return BlockConnectionDataTyp.dig_type;
                default:
                    return BlockConnectionDataTyp.No;
            }
        }
        #endregion
    }
}
