using System;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using valleLia.Resources;
using valleLia.umsrSystem;

namespace valleLia.Blocks
{
    /// <summary>
    /// digitale Grundfunktionen / Speichernde Einschaltverzögerung
    /// </summary>
    public class umsrBlock_Digitale_Grundfunktionen_Imp_Verz : umsrBlock
    {
        /// <summary>Value type and format of a digital block: 0, as the other delay blocks (Everz, Severz).</summary>
        private enum UMSR_BLOCKDATATYP { BOOL = 0 }

        /// <summary>
        /// Init Status $byte > text
        /// </summary>
        /// <param name="code">Status code</param>
        /// <returns>Stats message string description</returns>
        protected override string GetInitStatusDescription(byte code)
        {

            switch (code)
            {
                // Status code 0x10 is specific to this block. All other codes use the base
                // descriptions.
                case 0x10:
                    return API_Strings.BF_digitale_grundfunktionen__IMP_VERZ__Status_FUNCTION_UNAVAILABLE;

                default:
                    return base.GetInitStatusDescription(code);
            }
        }

        /// <summary>
        /// Enabel input Connection
        /// </summary>
        public umsrBlockConnection Enabel_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = API_Strings.BF_digitale_grundfunktionen__IMP_VERZ__din__ENABEL_Desc,
            BindingVar = "DigiStateIn_Bit0",
            BindingConnectionVar = "Enabel_Connection",
            InIndex = 0,
            IsIn = true,
            Label = "enabel",
            conection_mem_offset_addr = 76,
            var_mem_offset_addr = 60,
            ConID = 0
        };

        /// <summary>
        /// In input Connection
        /// </summary>
        public umsrBlockConnection In_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = API_Strings.BF_digitale_grundfunktionen__IMP_VERZ__din__IN_Desc,
            RisingEdgeIn = true,
            BindingVar = "DigiStateIn_Bit1",
            BindingConnectionVar = "In_Connection",
            InIndex = 1,
            IsIn = true,
            Label = "in",
            conection_mem_offset_addr = 78,
            var_mem_offset_addr = 60,
            ConID = 1
        };

        /// <summary>
        /// ev time input Connection
        /// </summary>
        public umsrBlockConnection Ev_Time_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.int_type,
            DefaultValue = "1000",
            ShowDiagramLine = false,
            Desc = API_Strings.BF_digitale_grundfunktionen__IMP_VERZ__nin__EV_TIME__Desc,
            BindingVar = "ev_time_var",
            BindingConnectionVar = "Ev_Time_Connection",
            InIndex = 2,
            IsIn = true,
            Label = "ev time",
            conection_mem_offset_addr = 80,
            var_mem_offset_addr = 68,
            ConID = 32
        };

        /// <summary>
        /// av time input Connection
        /// </summary>
        public umsrBlockConnection Av_Time_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.int_type,
            DefaultValue = "1000",
            ShowDiagramLine = false,
            Desc = API_Strings.BF_digitale_grundfunktionen__IMP_VERZ__nin__AV_TIME__Desc,
            BindingVar = "av_time_var",
            BindingConnectionVar = "Av_Time_Connection",
            InIndex = 3,
            IsIn = true,
            Label = "av time",
            conection_mem_offset_addr = 82,
            var_mem_offset_addr = 72,
            ConID = 33
        };

        /// <summary>
        /// Output Connection
        /// </summary>
        public umsrBlockConnection Out_OutConnection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = API_Strings.BF_digitale_grundfunktionen__IMP_VERZ__dout__OUT_Desc,
            BindingVar = "DigiStateOut_Bit0",
            BindingConnectionVar = "Out_OutConnection",
            InIndex = 0,
            IsIn = false,
            Label = "out",
            var_mem_offset_addr = 60,
            ConID = 0
        };

        /// <summary>
        /// Output Connection
        /// </summary>
        public umsrBlockConnection NotOut_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = "Inverted: " + API_Strings.BF_digitale_grundfunktionen__IMP_VERZ__dout__OUT_Desc,
            ShowDiagramLine = false,
            IsNot = true,
            BindingVar = "DigiStateOut_Bit16",
            BindingConnectionVar = "NotOut_OutConnection",
            CanInSet = true,
            InIndex = 16,
            IsIn = false,
            Label = "",
            var_mem_offset_addr = 60,
            ConID = 16
        };


        /// <summary>
        /// The backing fields start at 1000 to match the connections' default values.
        /// </summary>
        int _ev_time_var = 1000;

        /// <summary>
        /// ev time memory offset
        /// </summary> 
        public int ev_time_var_memaddr = 68;

        int _av_time_var = 1000;

        /// <summary>
        /// av time memory offset
        /// </summary> 
        public int av_time_var_memaddr = 72;

        /// <summary>
        /// block konstructor
        /// </summary>
        /// <param name="dev">umsr device</param>
        public umsrBlock_Digitale_Grundfunktionen_Imp_Verz(umsrDevice dev) : base(dev)
        {
            SetDefaults();
        }

        /// <summary>
        /// block konstructor
        /// </summary>
        /// <param name="dev">umsr device</param>
        /// <param name="id">block id</param>
        /// <param name="ExtCode">extended block code</param>
        public umsrBlock_Digitale_Grundfunktionen_Imp_Verz(umsrDevice dev, byte id, int ExtCode = 0) : base(dev)
        {
            Id = id;
            SetDefaults();
            // ExtCode is set after SetDefaults, so the InitByExtCode call inside SetDefaults sees
            // the old value and the call below applies the new one.
            MetaInfo.ExtCode = ExtCode;
            InitByExtCode();
        }

        /// <summary>
        /// block konstructor
        /// </summary>
        /// <param name="dev">umsr device</param>
        /// <param name="id">block id</param>
        /// <param name="ba">block read bytes</param>
        public umsrBlock_Digitale_Grundfunktionen_Imp_Verz(umsrDevice dev, byte id, byte[] ba) : base(dev)
        {
            Id = id;
            SetDefaults();
            // BlockInit comes after SetDefaults so the values read from the device overwrite the
            // defaults, not the other way round.
            BlockInit(id, ba);
            InitByExtCode();
        }

        /// <summary>
        /// set default values
        /// </summary>
        public override void SetDefaults()
        {
            // DataLength is the live data from record offset 60: 8 state bytes and the two
            // Int32 times (bytes 60..75). The connection bytes follow it.
            DataLength = 16; // use fix variable block size

            BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_DIGITALE_GRUNDFUNKTIONEN;
            BlockName = API_Strings.BFGroup__digitale_grundfunktionen__Name;
            BlockLabel = "d";
            BlockDesc = API_Strings.BFGroup__digitale_grundfunktionen__Desc;
            FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_DIGITALE_GRUNDFUNKTIONEN_IMP_VERZ;

            Name = API_Strings.BF_digitale_grundfunktionen__IMP_VERZ__Name;
            Desc = API_Strings.BF_digitale_grundfunktionen__IMP_VERZ__Desc;
            Label = "iEV";
            SymbolFile = "block_image/dgs_speicherndeeinschaltverzoegerung.png";
            SymbolFileOrg = "block_image/dgs_speicherndeeinschaltverzoegerung.png";
            ValueVataTyp = (uint)UMSR_BLOCKDATATYP.BOOL; // BlockWOrkingData
            MetaInfo.Format = (int)UMSR_BLOCKDATATYP.BOOL;
            MetaInfo.Name = API_Strings.BF_digitale_grundfunktionen__IMP_VERZ__DefaultName;
            MetaInfo.PosX = 0; // set by runtime config or block template
            MetaInfo.PosY = 0; // set by runtime config or block template
            MetaInfo.ImgAlt = 0; // use symbol file image
            MetaInfo.SizeY = 100; // setting y position for image grid
            MetaInfo.Unit = ""; // default unit
            MetaInfo.Setting = 0xFFFF;

            // ParamBitField may not exist yet when defaults are set, hence the null-conditional
            // call.
            Param = 0; // numeric variable start default value
            ParamBitField?.AllPropertychanged();

            DigiStateIn = 0;
            DigiStateIn = 0;

            // These setters are reached before Id is assigned in the default constructor. Because
            // the fields already hold 1000, the early return means no device write occurs.
            ev_time_var = 1000;
            av_time_var = 1000;

            // Connection lists are rebuilt here, which also resets every input's BlockId to 0xFF,
            // so this must run before BlockInit reads the links from the device.
            InitConnektionLists();
            // Run again by the constructors after ExtCode or BlockInit has set it. SetDefaults
            // runs first with whatever ExtCode is present.
            InitByExtCode();

        }

        /// <summary>
        /// init block values from read bytes
        /// </summary>
        /// <param name="id">block id</param>
        /// <param name="ba">r/w bytes</param>
        /// <param name="pos">pointer of read pos</param>
        public override void InitBlockDetails(byte id, byte[] ba, ref int pos)
        {

            // Wire layout read here: two little-endian Int32 times (ev, then av), then a
            // BlockId/ValSel byte pair for each input in InConnectionList order. GetBlockDetails
            // writes the same layout, so both must change together.
            _ev_time_var = BitConverter.ToInt32(ba, pos); pos += 4;
            _av_time_var = BitConverter.ToInt32(ba, pos); pos += 4;

            Enabel_Connection.BlockId = ba[pos]; pos++;
            Enabel_Connection.ValSel = ba[pos]; pos++;

            In_Connection.BlockId = ba[pos]; pos++;
            In_Connection.ValSel = ba[pos]; pos++;

            Ev_Time_Connection.BlockId = ba[pos]; pos++;
            Ev_Time_Connection.ValSel = ba[pos]; pos++;

            Av_Time_Connection.BlockId = ba[pos]; pos++;
            Av_Time_Connection.ValSel = ba[pos]; pos++;

        }

        /// <summary>
        /// update block values from bytes array
        /// </summary>
        /// <param name="ba"></param>
        /// <param name="pos"></param>
        public override void BlockDataDetailsUpdate(byte[] ba, ref int pos)
        {

            int t = 0;  //temp value

            // ev_time_var
            t = BitConverter.ToInt32(ba, pos); pos += 4;
            // Changed only when the device value differs, so the UI gets a notification just for
            // real changes. The write path in the setter is bypassed because the value came from
            // the device.
            if (_ev_time_var != t) { _ev_time_var = t; OnPropertyChanged(new PropertyChangedEventArgs(nameof(ev_time_var))); }

            // av_time_var
            t = BitConverter.ToInt32(ba, pos); pos += 4;
            if (_av_time_var != t) { _av_time_var = t; OnPropertyChanged(new PropertyChangedEventArgs(nameof(av_time_var))); }


        }

        /// <summary>
        /// get block bytes for block details
        /// </summary>
        /// <param name="id"></param>
        /// <param name="ba"></param>
        /// <param name="pos"></param>
        public override void GetBlockDetails(byte id, byte[] ba, ref int pos)
        {

            byte[] b;

            // Writes 16 bytes from pos: 8 bytes of times plus 4 × 2 connection bytes. This must
            // stay in step with InitBlockDetails.
            b = BitConverter.GetBytes(ev_time_var); Buffer.BlockCopy(b, 0, ba, pos, b.Length); pos += 4;
            b = BitConverter.GetBytes(av_time_var); Buffer.BlockCopy(b, 0, ba, pos, b.Length); pos += 4;

            ba[pos] = Enabel_Connection.BlockId; pos++;
            ba[pos] = Enabel_Connection.ValSel; pos++;

            ba[pos] = In_Connection.BlockId; pos++;
            ba[pos] = In_Connection.ValSel; pos++;

            ba[pos] = Ev_Time_Connection.BlockId; pos++;
            ba[pos] = Ev_Time_Connection.ValSel; pos++;

            ba[pos] = Av_Time_Connection.BlockId; pos++;
            ba[pos] = Av_Time_Connection.ValSel; pos++;
        }

        /// <summary>
        /// access to in digital value digin_Enabel
        /// </summary>
        public bool digin_Enabel
        {
            // Bit 0 of DigiStateIn is enable and bit 1 is in, matching InIndex 0 and 1 on the
            // connections.
            get { return (DigiStateIn & 0x01) != 0; }
            set
            {
                bool n = (DigiStateIn & 0x01) != 0;
                if (value != n)
                {
                    // Clears bit 0 with 0xFFFE, keeping the other bits of the 16-bit state,
                    // including the in bit.
                    if (value) DigiStateIn |= 0x01; else DigiStateIn &= 0xFFFE;
                    OnPropertyChanged(nameof(digin_Enabel));
                }
            }
        }

        /// <summary>
        /// access to in digital value digin_In
        /// </summary>
        public bool digin_In
        {
            get { return (DigiStateIn & 0x02) != 0; }
            set
            {
                bool n = (DigiStateIn & 0x02) != 0;
                if (value != n)
                {
                    // 0xFFFD clears only bit 1, the in bit.
                    if (value) DigiStateIn |= 0x02; else DigiStateIn &= 0xFFFD;
                    OnPropertyChanged(nameof(digin_In));
                }
            }
        }

        /// <summary>
        /// access to out digital value digout_Out
        /// </summary>
        public bool digout_Out { get { return (DigiStateOut & 0x01) != 0; } }

        /// <summary>
        /// ev_time_var
        /// </summary>    
        public int ev_time_var
        {
            get { return _ev_time_var; }
            set
            {
                // An unchanged value returns early, which sends no device write and raises no
                // notification.
                if (_ev_time_var == value) return;
                // Without a device or command channel, only the local value changes, so a block
                // built offline still holds its setting.
                if (Device != null && Device.commands != null)
                {
                    // The device address is Id * 200 plus the field offset. For example, block Id
                    // 3 writes ev time at 3 * 200 + 68 = 668. The 68 matches ev_time_var_memaddr
                    // and the connection's var_mem_offset_addr.
                    Device.commands.umsr_BlockSetBlockConfig((uint)(Id * 200 + 68), 4, BitConverter.GetBytes(value));
                }


                _ev_time_var = value;

                OnPropertyChanged(new PropertyChangedEventArgs(nameof(ev_time_var)));

            }
        }

        /// <summary>
        /// av_time_var
        /// </summary>    
        public int av_time_var
        {
            get { return _av_time_var; }
            set
            {
                if (_av_time_var == value) return;
                if (Device != null && Device.commands != null)
                {
                    // For example, block Id 3 writes av time at 3 * 200 + 72 = 672. The 72 matches
                    // av_time_var_memaddr.
                    Device.commands.umsr_BlockSetBlockConfig((uint)(Id * 200 + 72), 4, BitConverter.GetBytes(value));
                }


                _av_time_var = value;

                OnPropertyChanged(new PropertyChangedEventArgs(nameof(av_time_var)));

            }
        }

        /// <summary>
        /// init connection lists
        /// InConnectionList
        /// OutConnectionList
        /// InternVariableList
        /// </summary>
        public void InitConnektionLists()
        {
            System.Collections.Generic.List<umsrBlockConnection> list_in = new System.Collections.Generic.List<umsrBlockConnection>();
            System.Collections.Generic.List<umsrBlockConnection> list_out = new System.Collections.Generic.List<umsrBlockConnection>();
            System.Collections.Generic.List<umsrInternVarDesc> intv = new System.Collections.Generic.List<umsrInternVarDesc>();
            //***************************************
            Enabel_Connection.BlockId = 0xFF; Enabel_Connection.ValSel = 0;
            list_in.Add(Enabel_Connection);
            In_Connection.BlockId = 0xFF; In_Connection.ValSel = 0;
            list_in.Add(In_Connection);
            Ev_Time_Connection.BlockId = 0xFF; Ev_Time_Connection.ValSel = 0;
            list_in.Add(Ev_Time_Connection);
            Av_Time_Connection.BlockId = 0xFF; Av_Time_Connection.ValSel = 0;
            list_in.Add(Av_Time_Connection);
            list_out.Add(Out_OutConnection);
            list_out.Add(NotOut_Connection);
            //***************************************


            NumericOutConnectionCount = list_out.Where(b => b.DataType != BlockConnectionDataTyp.dig_type).Count();
            NumericInConnectionCout = list_in.Where(b => b.DataType != BlockConnectionDataTyp.dig_type).Count();

            DigitalOutConnectionCount = list_out.Where(b => b.DataType == BlockConnectionDataTyp.dig_type).Count();
            DigitalInConnectionCount = list_in.Where(b => b.DataType == BlockConnectionDataTyp.dig_type).Count();

            // Each connection needs its parent block for lookups that start from the connection.
            foreach (umsrBlockConnection cc in list_in)
            {
                cc.parentblock = this;
            }

            foreach (umsrBlockConnection cc in list_out)
            {
                cc.parentblock = this;
            }

            InConnectionList = list_in.ToArray();
            OutConnectionList = list_out.ToArray();
            InternVariableList = intv.ToArray();
        }

        /// <summary>
        /// get rs value by connection valsel
        /// </summary>
        /// <param name="valsel">valsel</param>
        /// <param name="val">out value bool</param>
        /// <returns>true, val is set</returns>
        public override bool GetInConValue(int valsel, ref bool val)
        {
            switch (valsel)
            {
                case 0://enabel
                    val = (DigiStateIn & 0x01) != 0;
                    return true;
                case 1://in
                    val = (DigiStateIn & 0x02) != 0;
                    return true;
                case 2://ev_time
                    // For a time input, the bool view is true for any nonzero time.
                    val = ev_time_var != 0;
                    return true;
                case 3://av_time
                    val = av_time_var != 0;
                    return true;

                default: return false;
            }
        }

        /// <summary>
        /// get rs value by connection valsel
        /// </summary>
        /// <param name="valsel">valsel</param>
        /// <param name="val">out value integer</param>
        /// <returns>true, val is set</returns>
        public override bool GetInConValue(int valsel, ref int val)
        {
            switch (valsel)
            {
                case 0://enabel
                    val = ((DigiStateIn & 0x01) != 0) ? 1 : 0;
                    return true;
                case 1://in
                    val = ((DigiStateIn & 0x02) != 0) ? 1 : 0;
                    return true;
                case 2://ev_time
                    val = ev_time_var;
                    return true;
                case 3://av_time
                    val = av_time_var;
                    return true;

                default: return false;
            }
        }

        /// <summary>
        /// get rs value by connection valsel
        /// </summary>
        /// <param name="valsel">valsel</param>
        /// <param name="val">out value float</param>
        /// <returns>true, val is set</returns>
        public override bool GetInConValue(int valsel, ref float val)
        {
            switch (valsel)
            {
                case 0://enabel
                    val = ((DigiStateIn & 0x01) != 0) ? 1f : 0f;
                    return true;
                case 1://in
                    val = ((DigiStateIn & 0x02) != 0) ? 1f : 0f;
                    return true;
                case 2://ev_time
                    val = ev_time_var;
                    return true;
                case 3://av_time
                    val = av_time_var;
                    return true;

                default: return false;
            }
        }

        /// <summary>
        /// get rs value by connection valsel
        /// </summary>
        /// <param name="valsel">valsel</param>
        /// <returns>value double</returns>
        public override double GetInConValue(int valsel)
        {
            switch (valsel)
            {
                case 0://enabel
                    // Float literals are widened to double, so 1 and 0 come back exactly.
                    return ((DigiStateIn & 0x01) != 0) ? 1f : 0f;
                case 1://in
                    return ((DigiStateIn & 0x02) != 0) ? 1f : 0f;
                case 2://ev_time
                    return ev_time_var;
                case 3://av_time
                    return av_time_var;

                // An unknown valsel gives 0, which the caller cannot tell apart from a real zero.
                default: return 0;
            }
        }

        /// <summary>
        /// Set in connection bool value to local value 
        /// pattern like
        /// DigiStateIn
        /// </summary>
        /// <param name="valsel">connection list valsel</param>
        /// <param name="val">value boool</param>
        public override void SetInConValue(int valsel, bool val)
        {
            switch (valsel)
            {
                case 0://enabel
                    if (val) DigiStateIn |= 0x01; else DigiStateIn &= 0xFFFE;
                    break;
                case 1://in
                    if (val) DigiStateIn |= 0x02; else DigiStateIn &= 0xFFFD;
                    break;
                // A bool on a time input becomes 1 or 0, so true sets a time of 1, not the default
                // of 1000.
                case 2://ev_time
                    // This goes through the property setter, so a changed value is also written to
                    // the device at once.
                    ev_time_var = (val) ? 1 : 0;
                    break;
                case 3://av_time
                    av_time_var = (val) ? 1 : 0;
                    break;

                default: break;
            }
        }

        /// <summary>
        /// Set in connection integer value to local value 
        /// pattern like
        /// DigiStateIn
        /// </summary>
        /// <param name="valsel">connection list valsel</param>
        /// <param name="val">value integer</param>
        public override void SetInConValue(int valsel, int val)
        {
            switch (valsel)
            {
                case 0://enabel
                    if (val != 0) DigiStateIn |= 0x01; else DigiStateIn &= 0xFFFE;
                    break;
                case 1://in
                    if (val != 0) DigiStateIn |= 0x02; else DigiStateIn &= 0xFFFD;
                    break;
                case 2://ev_time
                    ev_time_var = (int)val;
                    break;
                case 3://av_time
                    av_time_var = (int)val;
                    break;

                default: break;
            }
        }

        /// <summary>
        /// Set in connection float value to local value 
        /// pattern like
        /// DigiStateIn
        /// </summary>
        /// <param name="valsel">connection list valsel</param>
        /// <param name="val">value float</param>
        public override void SetInConValue(int valsel, float val)
        {
            switch (valsel)
            {
                case 0://enabel
                    if (val != 0f) DigiStateIn |= 0x01; else DigiStateIn &= 0xFFFE;
                    break;
                case 1://in
                    if (val != 0f) DigiStateIn |= 0x02; else DigiStateIn &= 0xFFFD;
                    break;
                case 2://ev_time
                    // The float cast to int truncates toward zero, so 2.9 gives 2. An out-of-range
                    // or NaN value gives an unspecified int.
                    ev_time_var = (int)val;
                    break;
                case 3://av_time
                    av_time_var = (int)val;
                    break;

                default: break;
            }
        }

        /// <summary>
        /// write valsel value to device
        /// </summary>
        /// <param name="valsel">connection list valsel</param>
        public override void WriteInValaue(int valsel)
        {
            // Waits up to one second for DataUpdateLock. On timeout the write is dropped silently
            // and the caller is not told.
            if (!Monitor.TryEnter(DataUpdateLock, 1000)) return;
            try
            {
                byte[] ba = null;
                int addr = 0;
                switch (valsel)
                {
                    // Enable and in share the DigiStateIn word, so writing either sends the whole
                    // word, including the other bit.
                    case 0://enabel
                        ba = BitConverter.GetBytes(this.DigiStateIn);
                        addr = DigiStateInAddrOffset;
                        break;
                    case 1://in
                        ba = BitConverter.GetBytes(this.DigiStateIn);
                        addr = DigiStateInAddrOffset;
                        break;
                    case 2://ev_time
                        ba = BitConverter.GetBytes(this.ev_time_var);
                        addr = ev_time_var_memaddr;
                        break;
                    case 3://av_time
                        ba = BitConverter.GetBytes(this.av_time_var);
                        addr = av_time_var_memaddr;
                        break;

                    default: break;
                }
                // An unknown valsel leaves ba null, and nothing is sent.
                if (ba != null)
                {
                    // The length comes from the BitConverter result, so the byte count follows the
                    // type of DigiStateIn or of the int times.
                    Device.commands.umsr_BlockSetBlockConfig((uint)(Id * 200 + addr), (uint)ba.Length, ba);
                }
            }
            finally { Monitor.Exit(DataUpdateLock); }
        }

        /// <summary>
        /// get output connection value
        /// </summary>
        /// <param name="valsel">valsel</param>
        /// <param name="val">value ref</param>
        /// <returns>true, val is set</returns>
        public override bool GetConValue(int valsel, ref bool val)
        {
            switch (valsel)
            {
                case 0://Out
                    val = (DigiStateOut & 0x01) != 0;
                    return true;
                // NotOut is read as the inverse of bit 0 of DigiStateOut, not as a separate bit
                // 16, even though its connection is bound to DigiStateOut_Bit16.
                case 16://NotOut
                    val = (DigiStateOut & 0x01) == 0;
                    return true;

                // Valsel 200 is the status connection. It is not in OutConnectionList but is still
                // served here, and GetOutConnectionDataTyp reports it as an integer.
                case 200://stauts connection
                    val = this.Status != 0;
                    return true;

                default: return false;
            }
        }

        /// <summary>
        /// get output connection value
        /// </summary>
        /// <param name="valsel">valsel</param>
        /// <param name="val">value ref</param>
        /// <returns>true, val is set</returns>
        public override bool GetConValue(int valsel, ref int val)
        {
            switch (valsel)
            {
                case 0://Out
                    val = ((DigiStateOut & 0x01) != 0) ? 1 : 0;
                    return true;
                case 16://NotOut
                    val = ((DigiStateOut & 0x01) == 0) ? 1 : 0;
                    return true;

                case 200://stauts connection
                    val = this.Status;
                    return true;

                default: return false;
            }
        }

        /// <summary>
        /// get output connection value
        /// </summary>
        /// <param name="valsel">valsel</param>
        /// <param name="val">value ref</param>
        /// <returns>true, val is set</returns>
        public override bool GetConValue(int valsel, ref float val)
        {
            switch (valsel)
            {
                case 0://Out
                    val = ((DigiStateOut & 0x01) != 0) ? 1f : 0f;
                    return true;
                case 16://NotOut
                    val = ((DigiStateOut & 0x01) != 0) ? 0f : 1f;
                    return true;

                case 200://stauts connection
                    val = this.Status;
                    return true;

                default: return false;
            }
        }

        /// <summary>
        /// get out connection datatype
        /// </summary>
        /// <param name="valsel">connection valsel</param>
        /// <returns>connection datatype</returns>
        public override BlockConnectionDataTyp GetOutConnectionDataTyp(int valsel)
        {
            switch (valsel)
            {
                case 0://Out
                    return BlockConnectionDataTyp.dig_type;
                case 16://NotOut
                    return BlockConnectionDataTyp.dig_type;
                case 200://stauts connection
                    return BlockConnectionDataTyp.int_type;

                default: return BlockConnectionDataTyp.No;
            }
        }

        /// <summary>
        /// get in connection datatype
        /// </summary>
        /// <param name="valsel">connection valsel</param>
        /// <returns>connection datatype</returns>
        public override BlockConnectionDataTyp GetInConnectionDataTyp(int valsel)
        {
            switch (valsel)
            {
                case 0://enabel
                    return BlockConnectionDataTyp.dig_type;
                case 1://in
                    return BlockConnectionDataTyp.dig_type;
                case 2://ev_time
                    return BlockConnectionDataTyp.int_type;
                case 3://av_time
                    return BlockConnectionDataTyp.int_type;


                default: return BlockConnectionDataTyp.No;
            }
        }

    }
}
