/*
 * Mirrors in the program the state of one device block: a digital input, a time input and three
 * outputs (out, its inverse and a remaining time t_out), each addressed by a valsel number.
 * InitBlockDetails parses the block's stored record and GetBlockDetails writes the same 12-byte
 * layout back. BlockDataDetailsUpdate refreshes the two Int32 values from live data and raises
 * PropertyChanged only for changed ones. The setters and WriteInValaue send values to the device
 * at Id * 200 plus a byte offset. Each constructor calls SetDefaults, which builds the connection
 * arrays, before any value moves.
 */
using System.Collections.Generic;
using System.Linq;
using valleLia.umsrSystem;

namespace valleLia.Blocks
{
    /// <summary>
    /// Connections are addressed by valsel: inputs 0 (in) and 1 (time), outputs 0 (out), 16 (!out)
    /// and 33 (t_out). Each connection's InIndex equals its valsel, so renumbering one means
    /// editing every switch in this class too.
    /// </summary>
    public class umsrBlock_Digitale_Grundfunktionen_Averz : umsrBlock
    {
        /// <summary>
        /// Input valsel 0; its value is bit 0 of DigiStateIn, not a field of this class.
        /// </summary>
        public umsrBlockConnection In_Connection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = "Eingangswert",
            BindingVar = "DigiStateIn_Bit0",
            BindingConnectionVar = "In_Connection",
            InIndex = 0,
            IsIn = true,
            Label = "in"
        };
        /// <summary>
        /// Input valsel 1, backed by time_var, so values set through it pass the property setter
        /// and reach the device.
        /// </summary>
        public umsrBlockConnection Time_Connection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.int_type,
            DefaultValue = "0",
            Desc = "Zeit in ms",
            BindingVar = "time_var",
            BindingConnectionVar = "Time_Connection",
            InIndex = 1,
            IsIn = true,
            Label = "time"
        };
        public umsrBlockConnection Out_OutConnection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = "Ausgangswert",
            BindingVar = "DigiStateIOut",
            BindingConnectionVar = "Out_OutConnection",
            InIndex = 0,
            IsIn = false,
            Label = "out"
        };
        /// <summary>
        /// Reads the same DigiStateIOut as Out_OutConnection; IsNot marks it as the inverted view
        /// that GetConValue computes for valsel 16.
        /// </summary>
        public umsrBlockConnection NotOut_Connection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = "NICHT  Ausgangswert",
            IsNot = true,
            BindingVar = "DigiStateIOut",
            BindingConnectionVar = "NotOut_Connection",
            CanInSet = true,
            InIndex = 16,
            IsIn = false,
            Label = "! out"
        };
        /// <summary>
        /// Output valsel 33 and the only numeric output of this block, read from t_out_var.
        /// </summary>
        public umsrBlockConnection T_Out_OutConnection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.int_type,
            DefaultValue = "0",
            BindingConnectionVar = "T_Out_OutConnection",
            Desc = "Restzeit",
            BindingVar = "t_out_var",
            InIndex = 33,
            IsIn = false,
            Label = "t_out"
        };
        /// <summary>
        /// Cached Int32 values with their byte offsets in block memory: time_var occupies 68..71
        /// and t_out_var 72..75, directly after the 8 state bytes at 60..67.
        /// </summary>
        private int _time_var;
        public int time_var_memaddr = 68;
        private int _t_out_var;
        public int t_out_var_memaddr = 72;


        public umsrBlock_Digitale_Grundfunktionen_Averz(umsrDevice dev) : base(dev)
        {
            SetDefaults();
        }


        /// <summary>
        /// InitByExtCode runs again after ExtCode is stored, because the call inside SetDefaults
        /// ran before the new code was set.
        /// </summary>
        public umsrBlock_Digitale_Grundfunktionen_Averz(umsrDevice dev, byte id, int ExtCode = 0) : base(dev)
        {
            Id = id;
            SetDefaults();
            MetaInfo.ExtCode = ExtCode;
            InitByExtCode();
        }

        /// <summary>
        /// SetDefaults must come before BlockInit so the values read from ba are not reset
        /// afterwards; InitByExtCode then runs on the state BlockInit left.
        /// </summary>
        public umsrBlock_Digitale_Grundfunktionen_Averz(umsrDevice dev, byte id, byte[] ba) : base(dev)
        {
            Id = id;
            SetDefaults();
            BlockInit(id, ba);
            InitByExtCode();
        }

        /// <summary>
        /// Resets names, descriptions and MetaInfo, clears every bit of DigiStateIn and rebuilds
        /// the connection arrays; _time_var and _t_out_var keep whatever they held.
        /// </summary>
        public void SetDefaults()
        {
            // DataLength is the live data from record offset 60: 8 state bytes and the two
            // Int32 values (bytes 60..75). The connection bytes follow it.
            DataLength = 16;
            BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_DIGITALE_GRUNDFUNKTIONEN;
            BlockName = "Digitale Grundfunktionen";
            BlockLabel = "d";
            BlockDesc = "Funktionsgruppe digitaler Grundfunktionen\n" +
                        " Die Elemente der digitalen Grundfunktionen beruhen auf den Grundlagen der mathematischen Logik. Die Gruppe umfasst unteranderem die Logiken AND, OR, XOR, NAND, ...";
            FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_DIGITALE_GRUNDFUNKTIONEN_AVERZ;
            Name = "AVerz";
            Desc = "Ausschaltverzögerung\n" +
                   "Die Ausschaltverzögerung wird genutzt, wenn das Signal wechselt aber der Wechsel um eine bestimmte Zeit verzögert werden soll. Wenn der Block gestartet wird, beginnt die Zeit time zu laufen, ist die Zeit abgelaufen wechselt der Ausgang sein Signal auf 0.";
            Label = "AV";
            SymbolFile = "block_image/dgs_ausschaltverzgerung.png";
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
            Param = 0;
            DigiStateIn = 0x00;
            InitConnektionLists();
            InitByExtCode();
        }

        #region Block Data Access
        /// <summary>
        /// Reads 12 bytes from pos: two Int32 values in BitConverter byte order, then a BlockId and
        /// ValSel byte pair per input in InConnectionList order, leaving pos just past them. The
        /// order must match GetBlockDetails byte for byte. Fields are set directly, so no device
        /// write or event happens.
        /// </summary>
        public override void InitBlockDetails(byte id, byte[] ba, ref int pos)
        {
            _time_var = System.BitConverter.ToInt32(ba, pos);
            pos += 4;
            _t_out_var = System.BitConverter.ToInt32(ba, pos);
            pos += 4;

            In_Connection.BlockId = ba[pos];
            pos += 1;
            In_Connection.ValSel = ba[pos];
            pos += 1;
            Time_Connection.BlockId = ba[pos];
            pos += 1;
            Time_Connection.ValSel = ba[pos];
            pos += 1;

        }

        /// <summary>
        /// Reads the two live Int32 values (8 bytes) and raises PropertyChanged only for a value
        /// that differs from the cache. Writing the fields instead of the properties keeps a value
        /// that came from the device from being sent straight back to it.
        /// </summary>
        public override void BlockDataDetailsUpdate(byte[] ba, ref int pos)
        {
            int i = 0;
            i = System.BitConverter.ToInt32(ba, pos);
            pos += 4;
            if (_time_var != i)
            {
                _time_var = i;
                // Aufwecker: PropertyChanged invoken
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs(nameof(time_var))); // Aufwecker PropertyChanged invoken
            }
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
        /// Mirror of InitBlockDetails: writes the same 12 bytes in the same order and advances pos
        /// by 12, so ba must have room for them from pos on.
        /// </summary>
        public override void GetBlockDetails(byte id, byte[] ba, ref int pos)
        {
            byte[] ba1 = System.BitConverter.GetBytes(time_var);
            System.Buffer.BlockCopy(ba1, 0, ba, pos, ba1.Length);
            pos += 4;
            ba1 = System.BitConverter.GetBytes(t_out_var);
            System.Buffer.BlockCopy(ba1, 0, ba, pos, ba1.Length);
            pos += 4;

            ba[pos] = In_Connection.BlockId;
            pos += 1;
            ba[pos] = In_Connection.ValSel;
            pos += 1;
            ba[pos] = Time_Connection.BlockId;
            pos += 1;
            ba[pos] = Time_Connection.ValSel;
            pos += 1;

        }
        #endregion

        #region Propertis
        /// <summary>
        /// The setter sends the new value to Id * 200 + 68 before caching it; for Id 3 that is
        /// address 668. The literal 68 equals time_var_memaddr, which WriteInValaue uses, so both
        /// must stay in step. An equal value returns with no write and no event.
        /// </summary>
        public int time_var
        {
            set
            {
                if (_time_var == value)
                    return;

                if (Device != null && Device.commands != null)
                    Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 68, 4, System.BitConverter.GetBytes(value));
                _time_var = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs(nameof(time_var))); // Aufwecker PropertyChanged invoken
            }
            get => _time_var;
        }

        /// <summary>
        /// Same pattern at offset 72 (t_out_var_memaddr); for Id 3 the address is 672.
        /// </summary>
        public int t_out_var
        {
            set
            {
                if (_t_out_var == value)
                    return;

                if (Device != null && Device.commands != null)
                    Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 72, 4, System.BitConverter.GetBytes(value));
                _t_out_var = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs(nameof(t_out_var))); // Aufwecker PropertyChanged invoken
            }
            get => _t_out_var;
        }

        #endregion

        #region Connektions
        /// <summary>
        /// The counts come out as one numeric input (time), one digital input (in), one numeric
        /// output (t_out) and two digital outputs (out, !out); parentblock links each connection
        /// back to this block.
        /// </summary>
        public void InitConnektionLists() // muss im Block Konstruktor aufgerufen werde
        {
            List<umsrBlockConnection> innlist = new List<umsrBlockConnection>();
            List<umsrBlockConnection> outnlist = new List<umsrBlockConnection>();
            List<umsrInternVarDesc> ivlist = new List<umsrInternVarDesc>();
            innlist.Add(In_Connection);
            innlist.Add(Time_Connection);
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
        /// All four input getters share one scheme: valsel 0 reads bit 0 of DigiStateIn, valsel 1
        /// reads time_var, and here any nonzero time, e.g. 250, is true. An unknown valsel returns
        /// false and leaves val unchanged.
        /// </summary>
        public override bool GetInConValue(int valsel, ref bool val)
        {
            switch (valsel)
            {
                case 0:
                    val = ((this.DigiStateIn & (1 << 0)) != 0) ? true : false;
                    return true;
                case 1:
                    val =  (this.time_var != 0) ?  true : false;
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
                    val = this.time_var;
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Converting time_var to float is exact up to 16,777,216; larger values may round.
        /// </summary>
        public override bool GetInConValue(int valsel, ref float val)
        {
            switch (valsel)
            {
                case 0:
                    val = ((this.DigiStateIn & (1 << 0)) != 0) ? 1f : 0f;
                    return true;
                case 1:
                    val = this.time_var;
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Without a success flag, an unknown valsel returns 0 and cannot be told apart from a zero
        /// input.
        /// </summary>
        public override double GetInConValue(int valsel)
        {
            switch (valsel)
            {
                case 0:
                    return (this.DigiStateIn & (1 << 0)) != 0 ? 1 : 0;
                case 1:
                    return this.time_var;
                default:
                    return 0;
            }
        }

        public override string GetOutLabel(int valsel)
        {

            switch (valsel)
            {
                case 0:
                    return "out";
                case 16:
                    return "!out";
                case 33:
                    return "t_out";
            }
            return "";
        }
        public override string GetInLabel(int valsel)
        {

            switch (valsel)
            {
                case 0:
                    return "in";
                case 1:
                    return "time";
            }
            return "";
        }
        /// <summary>
        /// For valsel 0 only the local DigiStateIn changes: bit 0 is set, or cleared with the mask
        /// 0xFFFE, and nothing reaches the device until WriteInValaue(0) runs. Valsel 1 goes
        /// through the time_var setter, which writes at once; true becomes 1 and false 0.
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
                    this.time_var = (val == true) ? 1 : 0;
                    break;
            }
        }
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
                    this.time_var = val;
                    break;
            }
        }
        /// <summary>
        /// The cast truncates toward zero, so 2.9f gives a time of 2 and -2.9f gives -2; any
        /// nonzero float, even 0.5f, sets bit 0.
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
                    this.time_var = (int)val;
                    break;
            }
        }

        /// <summary>
        /// Pushes one input to the device under DataUpdateLock. If the lock is not free within 1000
        /// ms the write is dropped without notice; an unknown valsel leaves b null and sends
        /// nothing.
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
                        b = System.BitConverter.GetBytes(time_var);
                        addrOffset = time_var_memaddr;
                        break;
                }
                // The address is Id * 200 + offset, e.g. Id 2 with valsel 1 gives 400 + 68 = 468,
                // and the length is that of the converted bytes.
                if (b != null)
                    Device.commands.umsr_BlockSetBlockConfig((uint)Id * 200 + (uint)addrOffset, (uint)b.Length, b);
            }
            finally
            {
                // Reached only after TryEnter succeeded, since the early return sits before the
                // try.
                System.Threading.Monitor.Exit(DataUpdateLock);
            }

        }
        /// <summary>
        /// Output getters share one scheme: valsel 0 is bit 0 of DigiStateOut, 16 its inverse, 33
        /// the remaining time. With bit 0 set, out reads true and !out false. An unknown valsel
        /// returns false and leaves val as it was.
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
                case 33:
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
                case 33:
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
                case 33:
                    val = this.t_out_var;
                    return true;
                default:
                    return false;
            }
        }
        /// <summary>
        /// These types must agree with the DataType of the matching output connection: 0 and 16
        /// digital, 33 int; any other valsel gives No.
        /// </summary>
        public override BlockConnectionDataTyp GetOutConnectionDataTyp(int valsel)
        {
            switch (valsel)
            {
                case 0:
                    return BlockConnectionDataTyp.dig_type;
                case 16:
                    return BlockConnectionDataTyp.dig_type;
                case 33:
                    return BlockConnectionDataTyp.int_type;
                default:
                    return BlockConnectionDataTyp.No;
            }
        }
        /// <summary>
        /// Digital inputs map to dig_type and valsel 1 (time) maps to int_type.
        /// </summary>
        public override BlockConnectionDataTyp GetInConnectionDataTyp(int valsel)
        {
            switch (valsel)
            {
                case 0:
                    return BlockConnectionDataTyp.dig_type;
                case 1:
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
