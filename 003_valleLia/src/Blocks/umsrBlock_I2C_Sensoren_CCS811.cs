/*
 * Models one I2C sensor block as a device record, with an enable digital input at connection index
 * 0 and six outputs (VOC, CO2, status, error, raw I, raw U) at indices 35 to 40. The six values
 * sit in 4-byte slots at offsets 80 to 100. InitBlockDetails and GetBlockDetails read and write
 * them, followed by the enable connection's two bytes, in one fixed order, while
 * BlockDataDetailsUpdate refreshes only the values from live data. Property setters send a changed
 * value to the device at Id * 200 + offset before raising PropertyChanged. The input is held in
 * bit 0 of DigiStateIn, which SetInConValue changes locally and WriteInValaue sends.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using valleLia.umsrSystem;
using valleLia.Resources;

namespace valleLia.Blocks
{
    public class umsrBlock_I2C_Sensoren_CCS811 : umsrBlock
    {
        /// <summary>
        /// Maps init status code 0x10 to this block's own localized text; every other code falls
        /// through to the base lookup.
        /// </summary>
        protected override string GetInitStatusDescription(byte code)
        {
            if (code == 0x10)
            {
                return API_Strings.ResourceManager.GetString("BF_i2c_sensoren__CCS811__Status_FUNCTION_UNAVAILABLE", API_Strings.Culture);
            }
            else
            {
                return base.GetInitStatusDescription(code);
            }
        }

        /// <summary>
        /// The enable input's state sits at offset 60, and its two connection bytes, BlockId then
        /// ValSel, sit at offset 104. These are the same two bytes that InitBlockDetails and
        /// GetBlockDetails handle last.
        /// </summary>
        public umsrBlockConnection Enable_Connection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = API_Strings.BF_i2c_sensoren__CCS811__din__ENABLE_Desc, BindingVar = "DigiStateIn_Bit0", BindingConnectionVar = "Enable_Connection", InIndex = 0, IsIn = true, Label = "enable", conection_mem_offset_addr = 104, var_mem_offset_addr = 60, ConID = 0 };
        public override bool HasEnableFunctionIn { get; set; } = true;
        /// <summary>
        /// Each output's ConID and InIndex match the valsel case in GetConValue and
        /// GetOutConnectionDataTyp, and its var_mem_offset_addr equals the offset its property
        /// setter adds to Id * 200. Changing one of these means changing all three places. Unlike
        /// the other outputs, VOC leaves ShowDiagramLine at its default.
        /// </summary>
        public umsrBlockConnection VOC_OutConnection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.float_type, DefaultValue = "0", BindingConnectionVar = "VOC_OutConnection", Desc = API_Strings.BF_i2c_sensoren__CCS811__nout__VOC__Desc, BindingVar = "voc_var", InIndex = 35, IsIn = true, Label = "VOC", var_mem_offset_addr = 80, ConID = 35 };
        public umsrBlockConnection CO2_OutConnection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.float_type, DefaultValue = "0", BindingConnectionVar = "CO2_OutConnection", Desc = API_Strings.BF_i2c_sensoren__CCS811__nout__CO2__Desc, ShowDiagramLine = false, BindingVar = "co2_var", InIndex = 36, IsIn = true, Label = "CO2", var_mem_offset_addr = 84, ConID = 36 };
        public umsrBlockConnection Status_OutConnection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.int_type, DefaultValue = "0", BindingConnectionVar = "Status_OutConnection", Desc = API_Strings.BF_i2c_sensoren__CCS811__nout__STATUS__Desc, ShowDiagramLine = false, BindingVar = "status_var", InIndex = 37, IsIn = true, Label = "status", var_mem_offset_addr = 88, ConID = 37 };
        public umsrBlockConnection Error_OutConnection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.int_type, DefaultValue = "0", BindingConnectionVar = "Error_OutConnection", Desc = API_Strings.BF_i2c_sensoren__CCS811__nout__ERROR__Desc, ShowDiagramLine = false, BindingVar = "error_var", InIndex = 38, IsIn = true, Label = "error", var_mem_offset_addr = 92, ConID = 38 };
        public umsrBlockConnection RAW_I_OutConnection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.float_type, DefaultValue = "0", BindingConnectionVar = "RAW_I_OutConnection", Desc = API_Strings.BF_i2c_sensoren__CCS811__nout__RAW_I__Desc, ShowDiagramLine = false, BindingVar = "raw_i_var", InIndex = 39, IsIn = true, Label = "RAW I", var_mem_offset_addr = 96, ConID = 39 };
        public umsrBlockConnection RAW_U_OutConnection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.float_type, DefaultValue = "0", BindingConnectionVar = "RAW_U_OutConnection", Desc = API_Strings.BF_i2c_sensoren__CCS811__nout__RAW_U__Desc, ShowDiagramLine = false, BindingVar = "raw_u_var", InIndex = 40, IsIn = true, Label = "RAW U", var_mem_offset_addr = 100, ConID = 40 };
        /// <summary>
        /// These are the byte offsets of the six values, the same numbers as the outputs'
        /// var_mem_offset_addr and the offsets written out in the setters.
        /// </summary>
        public Int32 voc_var_memaddr = 80;
        public Int32 co2_var_memaddr = 84;
        public Int32 status_var_memaddr = 88;
        public Int32 error_var_memaddr = 92;
        public Int32 raw_i_var_memaddr = 96;
        public Int32 raw_u_var_memaddr = 100;


        /// <summary>
        /// Builds a block from defaults only; no Id or ExtCode is assigned here.
        /// </summary>
        public umsrBlock_I2C_Sensoren_CCS811(umsrDevice dev) : base(dev)
        {
            SetDefaults();
        }

        /// <summary>
        /// SetDefaults already calls InitByExtCode, so the call here repeats it after ExtCode is
        /// assigned, letting it act on the code passed in.
        /// </summary>
        public umsrBlock_I2C_Sensoren_CCS811(umsrDevice dev, byte id, int ExtCode = 0) : base(dev)
        {
            this.Id = id;
            SetDefaults();
            this.MetaInfo.ExtCode = ExtCode;
            this.InitByExtCode();
        }

        /// <summary>
        /// Rebuilds a block from a stored record. SetDefaults runs first, so whatever BlockInit
        /// applies from ba lands on top of the defaults instead of being reset by them;
        /// InitByExtCode then runs on the result.
        /// </summary>
        public umsrBlock_I2C_Sensoren_CCS811(umsrDevice dev, byte id, byte[] ba) : base(dev)
        {
            this.Id = id;
            SetDefaults();
            this.BlockInit(id, ba);
            this.InitByExtCode();
        }


        /// <summary>
        /// Puts the block back into a fresh state; it is public, so it can also run on a block that
        /// already holds readings.
        /// </summary>
        public override void SetDefaults()
        {

            // DataLength is the live data from record offset 60 up to the connection bytes at 104:
            // 8 state bytes, 12 GPIO bytes and the six 4-byte values (80..103).
            this.DataLength = 44;

            this.BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_I2C_SENSOREN;
            this.BlockName = API_Strings.BFGroup__i2c_sensoren__Name;
            this.BlockLabel = "I2C";
            this.BlockDesc = API_Strings.BFGroup__i2c_sensoren__Desc;
            this.FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_I2C_SENSOREN_CCS811;
            this.Name = API_Strings.BF_i2c_sensoren__CCS811__Name;
            this.Desc = API_Strings.BF_i2c_sensoren__CCS811__Desc;
            this.Label = "VOC";
            this.SymbolFile = "block_image2/voc_io.png";
            this.SymbolFileOrg = "block_image2/voc_io.png";
            this.ValueVataTyp = 408;
            this.IsRealIO = true;


            // Format is the number of decimals GetBlockValueText rounds to, and Unit is appended
            // after the number, so a VOC of 412.34567 shows as 412.346 with no unit.
            this.MetaInfo.Format = 3;
            this.MetaInfo.Name = API_Strings.BF_i2c_sensoren__CCS811__DefaultName;
            this.MetaInfo.PosX = 0;
            this.MetaInfo.PosY = 0;
            this.MetaInfo.ImgAlt = 0;
            this.MetaInfo.SizeY = 100;
            this.MetaInfo.Unit = "";
            this.MetaInfo.Setting = 0x0000FFFF;

            // The bit field is created only once, so calling SetDefaults again keeps the same
            // instance and its reference to this block.
            if (this.ParamBitField == null)
            {
                this.ParamBitField = new Param_I2C_Sensoren_CCS811Class(this);
            }
            // This block's bit field maps no bits, so Param is simply cleared.
            this.Param = 0;

            // Raises change notifications for every bit-field property; the CCS811 bit field
            // defines none, so the call currently has no effect.
            if (this.ParamBitField != null)
            {
                ((Param_I2C_Sensoren_CCS811Class)this.ParamBitField).AllPropertychanged();
            }
            this.DigiStateIn = 0x00000000;
            this.DigiStateIn = 0x00000000;
            // These assignments go through the property setters. On a new block the backing fields
            // are already 0, so each setter returns early. On a block that held readings, each
            // setter also sends a 0 to the device when Device and its commands are set.
            this.voc_var = 0;
            this.co2_var = 0;
            this.status_var = 0;
            this.error_var = 0;
            this.raw_i_var = 0;
            this.raw_u_var = 0;
            // Rebuilds the connection arrays, which also resets the enable connection's source to
            // 0xFF and ValSel 0. InitByExtCode then runs last, on the finished defaults.
            InitConnektionLists();
            this.InitByExtCode();
        }

        /// <summary>
        /// Parses this block's part of a record starting at pos: six 4-byte values (float, float,
        /// int, int, float, float), then the enable connection's BlockId and ValSel, 26 bytes in
        /// all, so pos 10 ends at 36. The backing fields are set directly, so there is no device
        /// write and no PropertyChanged. BitConverter uses the machine's byte order, and this
        /// layout must stay in step with GetBlockDetails.
        /// </summary>
        public override void InitBlockDetails(byte id, byte[] ba, ref int pos)
        {
            _voc_var = BitConverter.ToSingle(ba, pos);
            pos += 4;
            _co2_var = BitConverter.ToSingle(ba, pos);
            pos += 4;
            _status_var = BitConverter.ToInt32(ba, pos);
            pos += 4;
            _error_var = BitConverter.ToInt32(ba, pos);
            pos += 4;
            _raw_i_var = BitConverter.ToSingle(ba, pos);
            pos += 4;
            _raw_u_var = BitConverter.ToSingle(ba, pos);
            pos += 4;
            // The connection bytes follow the values, mirroring the record, where 104 comes right
            // after the value slots at 80 to 103.
            Enable_Connection.BlockId = ba[pos];
            pos += 1;
            Enable_Connection.ValSel = ba[pos];
            pos += 1;
        }

        /// <summary>
        /// Applies a live data frame by reading the same six values as InitBlockDetails, but not
        /// the two connection bytes, so pos advances by 24. A field is replaced, and
        /// PropertyChanged raised, only when the new value differs, and nothing is written back to
        /// the device. A NaN float compares unequal even to itself, so a NaN reading raises the
        /// event on every update.
        /// </summary>
        public override void BlockDataDetailsUpdate(byte[] ba, ref int pos)
        {
            Int32 i32v;
            Single f32v;


            f32v = (BitConverter.ToSingle(ba, pos));
            pos += 4;
            if (_voc_var != f32v)
            {
                _voc_var = f32v;
                OnPropertyChanged(new PropertyChangedEventArgs("voc_var"));
            }

            f32v = (BitConverter.ToSingle(ba, pos));
            pos += 4;
            if (_co2_var != f32v)
            {
                _co2_var = f32v;
                OnPropertyChanged(new PropertyChangedEventArgs("co2_var"));
            }

            i32v = (BitConverter.ToInt32(ba, pos));
            pos += 4;
            if (_status_var != i32v)
            {
                _status_var = i32v;
                OnPropertyChanged(new PropertyChangedEventArgs("status_var"));
            }

            i32v = (BitConverter.ToInt32(ba, pos));
            pos += 4;
            if (_error_var != i32v)
            {
                _error_var = i32v;
                OnPropertyChanged(new PropertyChangedEventArgs("error_var"));
            }

            f32v = (BitConverter.ToSingle(ba, pos));
            pos += 4;
            if (_raw_i_var != f32v)
            {
                _raw_i_var = f32v;
                OnPropertyChanged(new PropertyChangedEventArgs("raw_i_var"));
            }

            f32v = (BitConverter.ToSingle(ba, pos));
            pos += 4;
            if (_raw_u_var != f32v)
            {
                _raw_u_var = f32v;
                OnPropertyChanged(new PropertyChangedEventArgs("raw_u_var"));
            }
        }

        /// <summary>
        /// Writes the block into ba at pos in the same 26-byte order that InitBlockDetails reads:
        /// six 4-byte values, then the enable connection's BlockId and ValSel. The values come
        /// through the getters, so they are whatever was last parsed, updated or set. ba needs room
        /// for 26 bytes from pos, or BlockCopy or the index write throws.
        /// </summary>
        public override void GetBlockDetails(byte id, byte[] ba, ref int pos)
        {
            Byte[] ArrayVal;

            ArrayVal = BitConverter.GetBytes(this.voc_var);
            Buffer.BlockCopy(ArrayVal, 0, ba, pos, ArrayVal.Length);
            // pos moves by a fixed 4 instead of ArrayVal.Length; the two agree because float and
            // Int32 both give 4 bytes.
            pos += 4;
            ArrayVal = BitConverter.GetBytes(this.co2_var);
            Buffer.BlockCopy(ArrayVal, 0, ba, pos, ArrayVal.Length);
            pos += 4;
            ArrayVal = BitConverter.GetBytes(this.status_var);
            Buffer.BlockCopy(ArrayVal, 0, ba, pos, ArrayVal.Length);
            pos += 4;
            ArrayVal = BitConverter.GetBytes(this.error_var);
            Buffer.BlockCopy(ArrayVal, 0, ba, pos, ArrayVal.Length);
            pos += 4;
            ArrayVal = BitConverter.GetBytes(this.raw_i_var);
            Buffer.BlockCopy(ArrayVal, 0, ba, pos, ArrayVal.Length);
            pos += 4;
            ArrayVal = BitConverter.GetBytes(this.raw_u_var);
            Buffer.BlockCopy(ArrayVal, 0, ba, pos, ArrayVal.Length);
            pos += 4;
            ba[pos] = Enable_Connection.BlockId;
            pos += 1;
            ba[pos] = Enable_Connection.ValSel;
            pos += 1;
        }


        /// <summary>
        /// Exposes bit 0 of DigiStateIn as a bool. The setter changes the bit and raises
        /// PropertyChanged only when the value actually differs, and it sends nothing to the
        /// device; WriteInValaue(0) does that.
        /// </summary>
        public bool digin_Enable
        {
            get
            {
                return (this.DigiStateIn & 0x00000001) != 0;
            }
            set
            {
                bool v = (this.DigiStateIn & 0x00000001) != 0;
                if (value != v)
                {
                    if (value)
                    {
                        this.DigiStateIn |= 0x00000001;
                    }
                    else
                    {
                        this.DigiStateIn &= 0xFFFE;
                    }
                    OnPropertyChanged(nameof(this.digin_Enable));
                }
            }
        }

        /// <summary>
        /// Reports the enable state from DigiStateIn_Bit0, and assignments are ignored.
        /// </summary>
        public override bool IsEnableInSet { get { return Convert.ToBoolean(this.DigiStateIn_Bit0); } set { } }
        /// <summary>
        /// Holds the VOC reading. The setter skips equal values, and when a device with commands is
        /// attached it writes the 4 float bytes at Id * 200 + 80 (address 680 for Id 3). It then
        /// stores the value and raises PropertyChanged; with no device, only the local value
        /// changes. The other five values follow the same pattern at offsets 84, 88, 92, 96 and
        /// 100.
        /// </summary>
        public float voc_var
        {
            get
            {
                return _voc_var;
            }
            set
            {
                if (_voc_var == value)
                {
                    return;
                }
                if (this.Device != null && this.Device.commands != null)
                {
                    // The send comes before the local store, so listeners see the new value only
                    // after the send call has returned.
                    this.Device.commands.umsr_BlockSetBlockConfig((UInt32)(this.Id * 200 + 80), 4, BitConverter.GetBytes((System.Single)value));
                }
                _voc_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("voc_var"));
            }
        }
        public float co2_var
        {
            get
            {
                return _co2_var;
            }
            set
            {
                if (_co2_var == value)
                {
                    return;
                }
                if (this.Device != null && this.Device.commands != null)
                {
                    this.Device.commands.umsr_BlockSetBlockConfig((UInt32)(this.Id * 200 + 84), 4, BitConverter.GetBytes((System.Single)value));
                }
                _co2_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("co2_var"));
            }
        }
        /// <summary>
        /// status_var and error_var are Int32, so their setters send 4 integer bytes rather than
        /// float bytes.
        /// </summary>
        public Int32 status_var
        {
            get
            {
                return _status_var;
            }
            set
            {
                if (_status_var == value)
                {
                    return;
                }
                if (this.Device != null && this.Device.commands != null)
                {
                    this.Device.commands.umsr_BlockSetBlockConfig((UInt32)(this.Id * 200 + 88), 4, BitConverter.GetBytes((System.Int32)value));
                }
                _status_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("status_var"));
            }
        }
        public Int32 error_var
        {
            get
            {
                return _error_var;
            }
            set
            {
                if (_error_var == value)
                {
                    return;
                }
                if (this.Device != null && this.Device.commands != null)
                {
                    this.Device.commands.umsr_BlockSetBlockConfig((UInt32)(this.Id * 200 + 92), 4, BitConverter.GetBytes((System.Int32)value));
                }
                _error_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("error_var"));
            }
        }
        public float raw_i_var
        {
            get
            {
                return _raw_i_var;
            }
            set
            {
                if (_raw_i_var == value)
                {
                    return;
                }
                if (this.Device != null && this.Device.commands != null)
                {
                    this.Device.commands.umsr_BlockSetBlockConfig((UInt32)(this.Id * 200 + 96), 4, BitConverter.GetBytes((System.Single)value));
                }
                _raw_i_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("raw_i_var"));
            }
        }
        public float raw_u_var
        {
            get
            {
                return _raw_u_var;
            }
            set
            {
                if (_raw_u_var == value)
                {
                    return;
                }
                if (this.Device != null && this.Device.commands != null)
                {
                    this.Device.commands.umsr_BlockSetBlockConfig((UInt32)(this.Id * 200 + 100), 4, BitConverter.GetBytes((System.Single)value));
                }
                _raw_u_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("raw_u_var"));
            }
        }

        /// <summary>
        /// InitBlockDetails and BlockDataDetailsUpdate write these backing fields directly, which
        /// avoids the setters' device writes.
        /// </summary>
        private float _voc_var;
        private float _co2_var;
        private Int32 _status_var;
        private Int32 _error_var;
        private float _raw_i_var;
        private float _raw_u_var;
        /// <summary>
        /// Builds the connection arrays from the connection properties and gives each connection a
        /// back reference to this block. The counts come from DataType: the enable input is the
        /// only digital connection and the six outputs are numeric. That gives 6 numeric outputs, 0
        /// numeric inputs, 0 digital outputs and 1 digital input. The internal variable list
        /// becomes an empty array.
        /// </summary>
        public void InitConnektionLists()
        {
            List<umsrBlockConnection> inlist = new List<umsrBlockConnection>();
            List<umsrBlockConnection> outlist = new List<umsrBlockConnection>();
            List<umsrInternVarDesc> varlist = new List<umsrInternVarDesc>();



            // Every rebuild resets the enable input's source to BlockId 0xFF and ValSel 0, so
            // SetDefaults drops whatever source was set before.
            this.Enable_Connection.BlockId = 0xFF;
            this.Enable_Connection.ValSel = 0;
            inlist.Add(this.Enable_Connection);

            // The order here becomes the order of OutConnectionList: VOC, CO2, status, error, raw
            // I, raw U.
            outlist.Add(this.VOC_OutConnection);
            outlist.Add(this.CO2_OutConnection);
            outlist.Add(this.Status_OutConnection);
            outlist.Add(this.Error_OutConnection);
            outlist.Add(this.RAW_I_OutConnection);
            outlist.Add(this.RAW_U_OutConnection);
            this.NumericOutConnectionCount = outlist.Where(b => b.DataType != BlockConnectionDataTyp.dig_type).Count();
            this.NumericInConnectionCout = inlist.Where(b => b.DataType != BlockConnectionDataTyp.dig_type).Count();
            this.DigitalOutConnectionCount = outlist.Where(b => b.DataType == BlockConnectionDataTyp.dig_type).Count();
            this.DigitalInConnectionCount = inlist.Where(b => b.DataType == BlockConnectionDataTyp.dig_type).Count();
            foreach (var c in inlist)
            {
                c.parentblock = this;
            }
            foreach (var c in outlist)
            {
                c.parentblock = this;
            }
            this.InConnectionList = inlist.ToArray();
            this.OutConnectionList = outlist.ToArray();
            this.InternVariableList = varlist.ToArray();
        }

        /// <summary>
        /// Liest einen bool WERT.
        /// Dieser Wert wird in die Variable val geschrieben.
        /// </summary>
        /// <param name="valsel">0 .. Enable_Connection</param>
        public override bool GetInConValue(int valsel, ref bool val)
        {
            // Only valsel 0 exists as an input; any other valsel returns false and leaves val
            // untouched.
            if (valsel == 0) { val = (this.DigiStateIn & 0x00000001) != 0; return true; }
            return false;
        }
        /// <summary>
        /// Liest einen int32 WERT.
        /// Dieser Wert wird in die Variable val geschrieben.
        /// </summary>
        /// <param name="valsel">0 .. Enable_Connection</param>
        public override bool GetInConValue(int valsel, ref Int32 val)
        {
            // The enable bit is reported as 1 or 0.
            if (valsel == 0) { val = (this.DigiStateIn & 0x00000001) != 0 ? 1 : 0; return true; }
            return false;
        }
        /// <summary>
        /// Liest einen float WERT.
        /// Dieser Wert wird in die Variable val geschrieben.
        /// </summary>
        /// <param name="valsel">0 .. Enable_Connection</param>
        public override bool GetInConValue(int valsel, ref float val)
        {
            if (valsel == 0) { val = (this.DigiStateIn & 0x00000001) != 0 ? 1 : 0; return true; }
            return false;
        }

        /// <summary>
        /// Liest einen numerischen WERT.
        /// Dieser Wert wird als return Wert zurück gegeben.
        /// </summary>
        /// <param name="valsel">welcher WERT</param>
        public override double GetInConValue(int valsel)
        {
            // An unknown valsel returns 0, which looks the same as an enable input that is off.
            if (valsel == 0) { return (this.DigiStateIn & 0x00000001) != 0 ? 1 : 0; }
            return 0;
        }


        /// <summary>
        /// Schreib einen bool WERT
        /// </summary>
        /// <param name="valsel">0 .. Enable_Connection</param>
        public override void SetInConValue(int valsel, bool val)
        {
            // Only DigiStateIn in memory changes here; no PropertyChanged is raised and nothing is
            // sent, so WriteInValaue(0) has to follow for the device to see it.
            if (valsel == 0) { if (val) { this.DigiStateIn |= 0x00000001; } else { this.DigiStateIn &= 0xFFFE; } }
        }



        /// <summary>
        /// Schreib einen int WERT
        /// </summary>
        /// <param name="valsel">0 .. Enable_Connection</param>
        public override void SetInConValue(int valsel, int val)
        {
            // Any nonzero int sets the bit; for example, -1 and 5 both turn the input on.
            if (valsel == 0) { if (val != 0) { this.DigiStateIn |= 0x00000001; } else { this.DigiStateIn &= 0xFFFE; } }
        }
        /// <summary>
        /// Schreib einen float WERT
        /// </summary>
        /// <param name="valsel">0 .. Enable_Connection</param>
        public override void SetInConValue(int valsel, float val)
        {
            // The comparison with 0 is exact, so 0.001 sets the bit and only 0 or -0 clears it.
            if (valsel == 0) { if (val != 0) { this.DigiStateIn |= 0x00000001; } else { this.DigiStateIn &= 0xFFFE; } }
        }

        /// <summary>
        /// Schreibt einen WERT
        /// </summary>
        /// <param name="valsel">0 .. Enable_Connection</param>
        public override void WriteInValaue(int valsel)
        {
            // Waits up to 1000 ms for the static DataUpdateLock shared across blocks; on timeout
            // the write is dropped with no retry and no error.
            if (!System.Threading.Monitor.TryEnter(umsrBlock.DataUpdateLock, 1000))
            {
                return;
            }
            try
            {
                byte[] outdata = null;
                int wa_offset = 0;
                // Sends the whole DigiStateIn word, not just bit 0, to Id * 200 +
                // DigiStateInAddrOffset. Any other valsel leaves outdata null, and nothing is
                // sent.
                if (valsel == 0) { outdata = BitConverter.GetBytes(this.DigiStateIn); wa_offset = DigiStateInAddrOffset; }
                if (outdata != null)
                {
                    this.Device.commands.umsr_BlockSetBlockConfig((uint)(this.Id * 200 + wa_offset), (uint)outdata.Length, outdata);
                }
            }
            finally
            {
                // Releasing the lock in finally means an exception from the send cannot leave the
                // shared lock held.
                System.Threading.Monitor.Exit(umsrBlock.DataUpdateLock);
            }
        }

        /// <summary>
        /// Liest einen bool WERT
        /// </summary>
        /// <param name="valsel">35 .. VOC_OutConnection, 36 .. CO2_OutConnection, 37 .. Status_OutConnection, 38 .. Error_OutConnection, 39 .. RAW_I_OutConnection, 40 .. RAW_U_OutConnection</param>
        public override bool GetConValue(int valsel, ref bool val)
        {
            // valsel 200 reads the block's own Status alongside the six outputs, and each bool
            // result is true for any nonzero value.
            switch (valsel)
            {
                case 35: val = this.voc_var != 0; return true;
                case 36: val = this.co2_var != 0; return true;
                case 37: val = this.status_var != 0; return true;
                case 38: val = this.error_var != 0; return true;
                case 39: val = this.raw_i_var != 0; return true;
                case 40: val = this.raw_u_var != 0; return true;
                case 200: val = this.Status != 0; return true;
            }
            return false;
        }
        /// <summary>
        /// Liest einen int32 WERT.
        /// Dieser Wert wird in die Variable val geschrieben.
        /// </summary>
        /// <param name="valsel">35 .. VOC_OutConnection, 36 .. CO2_OutConnection, 37 .. Status_OutConnection, 38 .. Error_OutConnection, 39 .. RAW_I_OutConnection, 40 .. RAW_U_OutConnection</param>
        public override bool GetConValue(int valsel, ref Int32 val)
        {
            switch (valsel)
            {
                // The cast truncates float outputs toward zero; for example, 412.9 becomes 412 and
                // -0.7 becomes 0.
                case 35: val = (int)this.voc_var; return true;
                case 36: val = (int)this.co2_var; return true;
                case 37: val = (int)this.status_var; return true;
                case 38: val = (int)this.error_var; return true;
                case 39: val = (int)this.raw_i_var; return true;
                case 40: val = (int)this.raw_u_var; return true;
                case 200: val = (int)this.Status; return true;
            }
            return false;
        }
        /// <summary>
        /// Liest einen float WERT.
        /// Dieser Wert wird in die Variable val geschrieben.
        /// </summary>
        /// <param name="valsel">35 .. VOC_OutConnection, 36 .. CO2_OutConnection, 37 .. Status_OutConnection, 38 .. Error_OutConnection, 39 .. RAW_I_OutConnection, 40 .. RAW_U_OutConnection</param>
        public override bool GetConValue(int valsel, ref float val)
        {
            switch (valsel)
            {
                // Int values are widened to float, which holds integers exactly only up to 2^24 in
                // magnitude.
                case 35: val = (float)this.voc_var; return true;
                case 36: val = (float)this.co2_var; return true;
                case 37: val = (float)this.status_var; return true;
                case 38: val = (float)this.error_var; return true;
                case 39: val = (float)this.raw_i_var; return true;
                case 40: val = (float)this.raw_u_var; return true;
                case 200: val = (float)this.Status; return true;
            }
            return false;
        }

        /// <summary>
        /// Each type matches the DataType of the connection property for that valsel; 200 (Status)
        /// is int, and any unknown valsel gives No.
        /// </summary>
        public override BlockConnectionDataTyp GetOutConnectionDataTyp(int valsel)
        {
            switch (valsel)
            {
                case 35: return BlockConnectionDataTyp.float_type;
                case 36: return BlockConnectionDataTyp.float_type;
                case 37: return BlockConnectionDataTyp.int_type;
                case 38: return BlockConnectionDataTyp.int_type;
                case 39: return BlockConnectionDataTyp.float_type;
                case 40: return BlockConnectionDataTyp.float_type;
                case 200: return BlockConnectionDataTyp.int_type;
            }
            return BlockConnectionDataTyp.No;
        }
        /// <summary>
        /// The single input, valsel 0, is digital; anything else gives No.
        /// </summary>
        public override BlockConnectionDataTyp GetInConnectionDataTyp(int valsel)
        {
            switch (valsel)
            {
                case 0: return BlockConnectionDataTyp.dig_type;
            }
            return BlockConnectionDataTyp.No;
        }


        public override string GetBlockValueText()
        {
            // Rounds VOC to MetaInfo.Format places and appends Unit, so 412.34567 with Format 3
            // gives 412.346, written with the current culture's decimal separator. Math.Round
            // throws when Format is outside 0 to 15.
            return Math.Round(voc_var, MetaInfo.Format).ToString() + MetaInfo.Unit;
        }
    }
}
