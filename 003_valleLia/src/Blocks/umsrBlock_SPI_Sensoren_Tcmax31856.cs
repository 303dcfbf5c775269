/*
 * Models a TC sensor block on SPI: it mirrors the device's values for temperature, fault state,
 * offset, cj_temp and gain, and describes its connections to other blocks. Every constructor runs
 * SetDefaults, which fills the metadata, builds the Param wrapper and the connection arrays, then
 * applies the extension code. InitBlockDetails and GetBlockDetails read and write the same 24-byte
 * layout, and BlockDataDetailsUpdate refreshes the 20 value bytes with change events. Property
 * setters push changed values to the device at Id * 200 plus the field offset, and the Get/Set
 * methods map valsel numbers to these values.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Threading;
using System.Dynamic;
using valleLia.Config;
using valleLia.Blocks;
using valleLia.Resources;
using valleLia.umsrSystem;
using valleLia.Converter;

namespace valleLia.Blocks
{
    public class umsrBlock_SPI_Sensoren_Tcmax31856 : umsrBlock
    {
    #region Konstruktoren

    /// <summary>
    /// Id is not assigned here, so it keeps the value the base constructor leaves; only defaults
    /// are applied.
    /// </summary>
    public umsrBlock_SPI_Sensoren_Tcmax31856(umsrDevice dev) : base(dev)
    {
        SetDefaults();
    }

    public umsrBlock_SPI_Sensoren_Tcmax31856(umsrDevice dev, byte id, int ExtCode = 0) : base(dev)
    {
        Id = id;
        SetDefaults();
        // ExtCode is set after SetDefaults, whose own InitByExtCode call ran with the earlier
        // code, so InitByExtCode is called again to apply the given one.
        MetaInfo.ExtCode = ExtCode;
        InitByExtCode();
    }

    public umsrBlock_SPI_Sensoren_Tcmax31856(umsrDevice dev, byte id, byte[] ba) : base(dev)
    {
        Id = id;
        SetDefaults();
        // SetDefaults runs before BlockInit, so any value BlockInit takes from ba replaces a
        // default rather than being reset by one.
        BlockInit(id, ba);
        InitByExtCode();
    }

    #endregion Konstruktoren

    #region (Init) Funktionen

    protected override string GetInitStatusDescription(byte code)
    {
        // Codes 1–6 and 16 have texts specific to this sensor; any other code falls back to the
        // base block's description.
        switch (code)
        {
            case 1: return API_Strings.BF_spi_sensoren__TCMAX31856__Status_CS_PIN_INVALID;
            case 2: return API_Strings.BF_spi_sensoren__TCMAX31856__Status_DRIVER_INIT_FAILED;
            case 3: return API_Strings.BF_spi_sensoren__TCMAX31856__Status_SPI_SPEED_INVALID;
            case 4: return API_Strings.BF_spi_sensoren__TCMAX31856__Status_SPI_BUS_INIT_FAILED;
            case 5: return API_Strings.BF_spi_sensoren__TCMAX31856__Status_SPI_DEVICE_INIT_FAILED;
            case 6: return API_Strings.BF_spi_sensoren__TCMAX31856__Status_SENSOR_INIT_FAILED;
            case 16: return API_Strings.BF_spi_sensoren__TCMAX31856__Status_FUNCTION_UNAVAILABLE;
            default: return base.GetInitStatusDescription(code);
        }
    }

    #endregion

    #region Properties (nout/din/dout)

    public bool digin_Enable
    {
        // Only bit 0 of DigiStateIn is read; the setter leaves the other bits untouched.
        get { return ((this.DigiStateIn & 0x0001)!=0); }
        set { 
            var chng = ((this.DigiStateIn & 0x0001)!=0); 
            // The event fires only on a real change; 0xFFFE clears bit 0 alone.
            if(value != chng)
            {
                if (value == true) this.DigiStateIn = (ushort)(this.DigiStateIn | 0x0001); 
                else this.DigiStateIn = (ushort)(this.DigiStateIn & 0xFFFe);
                OnPropertyChanged("digin_Enable");
            }
        }
    }



    #endregion Properties (nout/din/dout)

    #region Properties (digital-state)


    public override bool IsEnableInSet
    {
        get
        {
            // Assignments are ignored, so this always follows bit 0 of the input state.
            return this.DigiStateIn_Bit0 != 0;
        }
        set
        {
            // Ableitung wirkt nur in Diagramm-Anzeige der s50-Soft
            // keine internen props oder Default-Init möglich
        }
    }
    
    public bool digout_Fault
    {
        // Read-only view of bit 0 of DigiStateOut; NotFault_Connection and valsel 16 expose its
        // inverse.
        get { return ((this.DigiStateOut & 0x0001) != 0); }
    }

    #endregion Properties (digital-state)

    #region Properties (nin-Values)

    public float offset_var
    {
        get { return _offset_var; }
        set 
            {
                // An equal value returns before any device write or event; NaN never equals
                // itself, so assigning NaN always goes through.
                if (_offset_var == value) return;
                if (this.Device != null && this.Device.commands != null)
                {
                    // Example: Id 3 writes 4 bytes at 3 * 200 + 88 = 688; without a device or
                    // command object the value is only stored locally.
                    this.Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 88u, 4u, BitConverter.GetBytes(value));
                }
                // The device write comes before the local store, so listeners are notified only
                // after the command has been issued.
                _offset_var = value; 
                OnPropertyChanged(new PropertyChangedEventArgs("offset_var"));
            }
    }

    #endregion Properties (nin-Values)

    #region Properties (nout)

    public float temperature_var
    {
        get { return _temperature_var; }
        set 
            {
                if (_temperature_var == value) return;
                if (this.Device != null && this.Device.commands != null)
                {
                    // Same pattern as offset_var at offset 80; the literal must stay equal to
                    // temperature_var_memaddr and the Temperature_OutConnection offset.
                    this.Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 80u, 4u, BitConverter.GetBytes(value));
                }
                _temperature_var = value; 
                OnPropertyChanged(new PropertyChangedEventArgs( "temperature_var")); 
            }
    }

    public int fault_state_var
    {
        get { return _fault_state_var; }
        set 
            {
                if (_fault_state_var == value) return;
                if (this.Device != null && this.Device.commands != null)
                {
                    // Offset 84; the int is sent as its 4 BitConverter bytes.
                    this.Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 84u, 4u, BitConverter.GetBytes(value));
                }
                _fault_state_var = value; 
                OnPropertyChanged(new PropertyChangedEventArgs( "fault_state_var")); 
            }
    }

    public float cj_temp_var
    {
        get { return _cj_temp_var; }
        set 
            {
                if (_cj_temp_var == value) return;
                if (this.Device != null && this.Device.commands != null)
                {
                    // Offset 92, matching cj_temp_var_memaddr and Cj_Temp_OutConnection.
                    this.Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 92u, 4u, BitConverter.GetBytes(value));
                }
                _cj_temp_var = value; 
                OnPropertyChanged(new PropertyChangedEventArgs( "cj_temp_var")); 
            }
    }


    #endregion Properties (nout)

    #region Properties (Int)

    public int gain_var
    {
        get { return _gain_var; }
        set 
            {
                if (_gain_var == value) return;
                if (this.Device != null && this.Device.commands != null)
                {
                    // Offset 96, the last of the five 4-byte values spanning 80 to 99.
                    this.Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 96u, 4u, BitConverter.GetBytes(value));
                }
                _gain_var = value; 
                OnPropertyChanged(new PropertyChangedEventArgs( "gain_var")); 
            }
    }


    #endregion Properties (Int)

    #region 	Connections

    #region Connection: Enable

    /// <summary>
    /// // din/nin
    /// 
    /// </summary>
    public umsrBlockConnection Enable_Connection { get; set; }= new umsrBlockConnection
    {
    DataType= BlockConnectionDataTyp.dig_type,
    DefaultValue = "0",
    Desc = API_Strings.BF_spi_sensoren__TCMAX31856__din__ENABLE_Desc,
    BindingVar = "DigiStateIn_Bit0",
    BindingConnectionVar="Enable_Connection",
    InIndex = 0,
    IsIn = true,
    Label = "enable",
    conection_mem_offset_addr = 100,
    var_mem_offset_addr=60,
    ConID = 0,
    };

    public override bool HasEnableFunctionIn { get; set; } =true;
    #endregion Connection: Enable

    #region Connection: Offset

    /// <summary>
    /// Offset is input index 1 but ConID 37; GetInConValue, SetInConValue and WriteInValaue select
    /// it with valsel 1, the InIndex.
    /// </summary>
    public umsrBlockConnection Offset_Connection { get; set; }= new umsrBlockConnection
    {
    DataType= BlockConnectionDataTyp.float_type,
    DefaultValue = "0",
    ShowDiagramLine = false,
    Desc = API_Strings.BF_spi_sensoren__TCMAX31856__nin__OFFSET__Desc,
    BindingVar = "offset_var",
    BindingConnectionVar="Offset_Connection",
    InIndex = 1,
    IsIn = true,
    Label = "offset",
    conection_mem_offset_addr = 102,
    var_mem_offset_addr=88,
    ConID = 37,
    };
    #endregion Connection: Offset

    #region Connection: Fault_Out

    /// <summary>
    /// The fault output uses ConID 0, the number GetConValue uses for bit 0 of DigiStateOut.
    /// </summary>
    public umsrBlockConnection Fault_OutConnection { get; set; }= new umsrBlockConnection
    {
    DataType= BlockConnectionDataTyp.dig_type,
    DefaultValue = "0",
    Desc = API_Strings.BF_spi_sensoren__TCMAX31856__dout__FAULT_Desc,
    BindingVar = "DigiStateOut_Bit0",
    BindingConnectionVar="Fault_OutConnection",
    InIndex = 0,
    IsIn = false,
    Label = "fault",
    var_mem_offset_addr=60,
    ConID = 0,
    };

    /// <summary>
    /// Inverted twin of the fault output: ConID and valsel 16 read bit 0 of DigiStateOut negated,
    /// so a clear fault bit yields true.
    /// </summary>
    public umsrBlockConnection NotFault_Connection { get; set; }= new umsrBlockConnection
    {
    DataType= BlockConnectionDataTyp.dig_type,
    DefaultValue = "0",
    Desc = "Inverted: " + API_Strings.BF_spi_sensoren__TCMAX31856__dout__FAULT_Desc, ShowDiagramLine = false,
    IsNot = true,
    BindingVar = "DigiStateOut_Bit16",
    BindingConnectionVar="NotFault_Connection",
    CanInSet = true,
    InIndex = 16,
    IsIn = false,
    Label = "",
    var_mem_offset_addr=60,
    ConID = 16,
    };
    #endregion Connection: Fault_Out

    #region Connection: Temperature_Out

    /// <summary>
    /// For the numeric outputs ConID equals InIndex, and var_mem_offset_addr matches the offset the
    /// matching setter writes to.
    /// </summary>
    public umsrBlockConnection Temperature_OutConnection { get; set; }= new umsrBlockConnection
    {
    DataType= BlockConnectionDataTyp.float_type,
    DefaultValue = "0",
    BindingConnectionVar="Temperature_OutConnection",
    Desc = API_Strings.BF_spi_sensoren__TCMAX31856__nout__TEMPERATURE__Desc,
    BindingVar = "temperature_var",
    InIndex = 35,
    IsIn = false,
    Label = "temperature",
    var_mem_offset_addr=80,
    ConID = 35,
    };
    #endregion Connection: Temperature_Out

    #region Connection: Fault_State_Out

    /// <summary>
    /// Integer output, ConID 36, stored at offset 84.
    /// </summary>
    public umsrBlockConnection Fault_State_OutConnection { get; set; }= new umsrBlockConnection
    {
    DataType= BlockConnectionDataTyp.int_type,
    DefaultValue = "0",
    BindingConnectionVar="Fault_State_OutConnection",
    Desc = API_Strings.BF_spi_sensoren__TCMAX31856__nout__FAULT_STATE__Desc, ShowDiagramLine = false,
    BindingVar = "fault_state_var",
    InIndex = 36,
    IsIn = false,
    Label = "fault state",
    var_mem_offset_addr=84,
    ConID = 36,
    };
    #endregion Connection: Fault_State_Out

    #region Connection: Cj_Temp_Out

    /// <summary>
    /// Float output, ConID 38, stored at offset 92.
    /// </summary>
    public umsrBlockConnection Cj_Temp_OutConnection { get; set; }= new umsrBlockConnection
    {
    DataType= BlockConnectionDataTyp.float_type,
    DefaultValue = "0",
    BindingConnectionVar="Cj_Temp_OutConnection",
    Desc = API_Strings.BF_spi_sensoren__TCMAX31856__nout__CJ_TEMP__Desc, ShowDiagramLine = false,
    BindingVar = "cj_temp_var",
    InIndex = 38,
    IsIn = false,
    Label = "cj_temp",
    var_mem_offset_addr=92,
    ConID = 38,
    };
    #endregion Connection: Cj_Temp_Out

    #endregion Connections
    #region Init-Connection-List

    /// <summary>
    /// Builds the arrays of inputs, outputs and internal variables. Inputs restart at BlockId 255
    /// and ValSel 0; InitBlockDetails later overwrites both from device bytes.
    /// </summary>
    public void InitConnektionLists()
    {
        var inList = new List<umsrBlockConnection>();
        var outList = new List<umsrBlockConnection>();
        var internList = new List<umsrInternVarDesc>();

        Enable_Connection.BlockId = 255;
        Enable_Connection.ValSel = 0;
        inList.Add(Enable_Connection);
        Offset_Connection.BlockId = 255;
        Offset_Connection.ValSel = 0;
        inList.Add(Offset_Connection);

        outList.Add(Fault_OutConnection);
        outList.Add(NotFault_Connection);
        outList.Add(Temperature_OutConnection);
        outList.Add(Fault_State_OutConnection);
        outList.Add(Cj_Temp_OutConnection);

        internList.Add(Gain_InternVarDesc);

        // Counts by type, giving here 3 numeric and 2 digital outputs, and 1 numeric and 1 digital
        // input.
        NumericOutConnectionCount = outList.Count(con => con.DataType != BlockConnectionDataTyp.dig_type);
        NumericInConnectionCout = inList.Count(con => con.DataType != BlockConnectionDataTyp.dig_type);
        DigitalOutConnectionCount = outList.Count(con => con.DataType == BlockConnectionDataTyp.dig_type);
        DigitalInConnectionCount = inList.Count(con => con.DataType == BlockConnectionDataTyp.dig_type);

        // Only connections get a parent reference; Gain_InternVarDesc is left without one.
        foreach (var con in inList) con.parentblock = this;
        foreach (var con in outList) con.parentblock = this;

        // New arrays replace the old ones on every call, so repeated SetDefaults calls do not
        // accumulate entries.
        InConnectionList = inList.ToArray();
        OutConnectionList = outList.ToArray();
        InternVariableList = internList.ToArray();
    }

    #endregion Init-Connection-List

    #region Init-Variables

    public override void SetDefaults()
    {
        HasDoc = true;
        DocFileName = "CL_Max31856";
        UseGPIOPin = true;
        GPIOPinDesc = "GPIO-Nr. an dem das CS-Signal des Sensors angeschlossen ist.";
        DataLength = 40;
        BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_SPI_SENSOREN;
        BlockName = API_Strings.BFGroup__spi_sensoren__Name;
        BlockLabel = "SPI";
        BlockDesc = API_Strings.BFGroup__spi_sensoren__Desc;
        FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_SPI_SENSOREN_TCMAX31856;
        Name = API_Strings.BF_spi_sensoren__TCMAX31856__Name;
        Desc = API_Strings.BF_spi_sensoren__TCMAX31856__Desc;
        Label = "TC";
        SymbolFile = "block_image/thermoelement.png";
        SymbolFileOrg = "block_image/thermoelement.png";
        ValueVataTyp = 104;
        IsRealIO = true;
        MetaInfo.Format = 2;
        MetaInfo.Name = API_Strings.BF_spi_sensoren__TCMAX31856__DefaultName;
        MetaInfo.PosX = 0;
        MetaInfo.PosY = 0;
        MetaInfo.ImgAlt = 0;
        MetaInfo.SizeY = 100;
        MetaInfo.Unit = "°C";
        MetaInfo.Setting = 65535;
        // The wrapper is created once and reused when SetDefaults runs again, since it already
        // holds this block as parent.
        if (ParamBitField == null)
        {
            ParamBitField = new Param_SPI_Sensoren_Tcmax31856Class(this);
        }
        // 3 sets the low nibble to TC_Type_K and the averaging bits to 0, sample1, matching the
        // wrapper's DefaultValue attributes; AllPropertychanged then notifies both because Param
        // was assigned directly.
        Param = 3;
        ParamBitField?.AllPropertychanged();
        DigiStateIn = 0;
        DigiStateIn = 0;
        // On a fresh block the backing fields are already zero, so these setters return early and
        // send nothing; only after values have changed would they write zeros to the device.
        temperature_var = 0f;
        fault_state_var = 0;
        offset_var = 0f;
        cj_temp_var = 0f;
        gain_var = 0;
        InitConnektionLists();
        InitByExtCode();
    }

    #endregion Init-Variables

    #region Block-Details

    /// <summary>
    /// Reads 20 value bytes in device offset order 80–96, then the source BlockId and ValSel of
    /// both inputs, advancing pos by 24. Values go into the backing fields directly, so no device
    /// write and no change event happens.
    /// </summary>
    public override void InitBlockDetails(byte id, byte[] ba, ref int pos)
    {
        _temperature_var = BitConverter.ToSingle(ba, pos); pos += 4;
        _fault_state_var = BitConverter.ToInt32(ba, pos); pos += 4;
        _offset_var = BitConverter.ToSingle(ba, pos); pos += 4;
        _cj_temp_var = BitConverter.ToSingle(ba, pos); pos += 4;
        _gain_var = BitConverter.ToInt32(ba, pos); pos += 4;

        Enable_Connection.BlockId = ba[pos++];
        Enable_Connection.ValSel = ba[pos++];
        Offset_Connection.BlockId = ba[pos++];
        Offset_Connection.ValSel = ba[pos++];
    }

    /// <summary>
    /// Reads the same 20 value bytes as InitBlockDetails but not the four link bytes, advancing pos
    /// by 20.
    /// </summary>
    public override void BlockDataDetailsUpdate(byte[] ba, ref int pos)
    {
        int intValue;
        float floatValue;

        floatValue = BitConverter.ToSingle(ba, pos); pos += 4;
        // Exact comparison: an event is raised only for a changed value, and a NaN reading raises
        // one on every update.
        if (_temperature_var != floatValue)
        {
            _temperature_var = floatValue;
            OnPropertyChanged(new PropertyChangedEventArgs("temperature_var"));
        }

        intValue = BitConverter.ToInt32(ba, pos); pos += 4;
        if (_fault_state_var != intValue)
        {
            _fault_state_var = intValue;
            OnPropertyChanged(new PropertyChangedEventArgs("fault_state_var"));
        }

        floatValue = BitConverter.ToSingle(ba, pos); pos += 4;
        if (_offset_var != floatValue)
        {
            _offset_var = floatValue;
            OnPropertyChanged(new PropertyChangedEventArgs("offset_var"));
        }

        floatValue = BitConverter.ToSingle(ba, pos); pos += 4;
        if (_cj_temp_var != floatValue)
        {
            _cj_temp_var = floatValue;
            OnPropertyChanged(new PropertyChangedEventArgs("cj_temp_var"));
        }

        intValue = BitConverter.ToInt32(ba, pos); pos += 4;
        if (_gain_var != intValue)
        {
            _gain_var = intValue;
            OnPropertyChanged(new PropertyChangedEventArgs("gain_var"));
        }
    }

    /// <summary>
    /// Writes the layout InitBlockDetails reads, 24 bytes from pos, with numbers in the machine's
    /// byte order as BitConverter gives them.
    /// </summary>
    public override void GetBlockDetails(byte id, byte[] ba, ref int pos)
    {
        byte[] bytes = BitConverter.GetBytes(temperature_var);
        Buffer.BlockCopy(bytes, 0, ba, pos, bytes.Length); pos += 4;
        bytes = BitConverter.GetBytes(fault_state_var);
        Buffer.BlockCopy(bytes, 0, ba, pos, bytes.Length); pos += 4;
        bytes = BitConverter.GetBytes(offset_var);
        Buffer.BlockCopy(bytes, 0, ba, pos, bytes.Length); pos += 4;
        bytes = BitConverter.GetBytes(cj_temp_var);
        Buffer.BlockCopy(bytes, 0, ba, pos, bytes.Length); pos += 4;
        bytes = BitConverter.GetBytes(gain_var);
        Buffer.BlockCopy(bytes, 0, ba, pos, bytes.Length); pos += 4;

        ba[pos++] = Enable_Connection.BlockId;
        ba[pos++] = Enable_Connection.ValSel;
        ba[pos++] = Offset_Connection.BlockId;
        ba[pos++] = Offset_Connection.ValSel;
    }

    #endregion Block-Details

    #region Intern: Gain

    /// <summary>
    /// Gain is exposed only as an internal variable, not a connection, so no valsel in the Get/Set
    /// methods reaches it.
    /// </summary>
    public umsrInternVarDesc Gain_InternVarDesc { get; set; }= new umsrInternVarDesc
    {
    DataType= BlockConnectionDataTyp.int_type,
    DefaultValue = "0",
    BindingConnectionVar="Gain_InternVarDesc",
    Desc = "",
    BindingVar = "gain_var",
    CanEdit = false,
    Label = "gain",
    };
    #endregion Intern: Gain

    #region 	BIVariablem_addr
    /// <summary>
    /// Only offset_var_memaddr is read, in WriteInValaue; the setters use the same numbers as
    /// literals, so changing a field here does not move those writes.
    /// </summary>
    public int temperature_var_memaddr = 80;
    public int fault_state_var_memaddr = 84;
    public int offset_var_memaddr = 88;
    public int cj_temp_var_memaddr = 92;

    public int gain_var_memaddr = 96;

    #endregion

    #region members
    #region username variables
    /// <summary>
    /// InitBlockDetails and BlockDataDetailsUpdate set these fields directly, bypassing the
    /// setters.
    /// </summary>
    private float _temperature_var; //float
    private int _fault_state_var; //int
    private float _offset_var; //float
    private float _cj_temp_var; //float

    private int _gain_var; //int

    #endregion

    #endregion members


        #region (Get/Set)-ExecCode

        /// <summary>
        /// Inputs are selected by InIndex: 0 is the enable bit, 1 the offset; any other valsel
        /// returns false and leaves val unchanged.
        /// </summary>
        public override bool GetInConValue(int valsel, ref bool val)
        {
            switch (valsel)
            {
                case 0: val = (DigiStateIn & 1) != 0; return true;
                // A numeric input read as bool is true for any nonzero offset.
                case 1: val = offset_var != 0f; return true;
                default: return false;
            }
        }

        public override bool GetInConValue(int valsel, ref int val)
        {
            switch (valsel)
            {
                case 0: val = (DigiStateIn & 1) != 0 ? 1 : 0; return true;
                // The cast truncates toward zero: 2.7 gives 2, -2.7 gives -2.
                case 1: val = (int)offset_var; return true;
                default: return false;
            }
        }

        public override bool GetInConValue(int valsel, ref float val)
        {
            switch (valsel)
            {
                case 0: val = (DigiStateIn & 1) != 0 ? 1f : 0f; return true;
                case 1: val = offset_var; return true;
                default: return false;
            }
        }

        /// <summary>
        /// An unknown valsel returns 0, which cannot be told apart from a real zero.
        /// </summary>
        public override double GetInConValue(int valsel)
        {
            switch (valsel)
            {
                case 0: return (DigiStateIn & 1) != 0 ? 1d : 0d;
                case 1: return offset_var;
                default: return 0d;
            }
        }

        /// <summary>
        /// Valsel 0 changes only the local DigiStateIn, bypassing digin_Enable and its event;
        /// valsel 1 goes through the offset_var setter, which itself writes to a connected device.
        /// Unknown valsel values are ignored.
        /// </summary>
        public override void SetInConValue(int valsel, bool val)
        {
            switch (valsel)
            {
                case 0:
                    if (val) DigiStateIn |= 1;
                    else DigiStateIn &= 0xFFFE;
                    break;
                case 1:
                    // True maps to 1 and false to 0.
                    offset_var = val ? 1 : 0;
                    break;
            }
        }

        public override void SetInConValue(int valsel, int val)
        {
            switch (valsel)
            {
                case 0:
                    if (val != 0) DigiStateIn |= 1;
                    else DigiStateIn &= 0xFFFE;
                    break;
                case 1:
                    // The int converts to float implicitly; above 2^24 precision is lost, so
                    // 16777217 becomes 16777216.
                    offset_var = val;
                    break;
            }
        }

        public override void SetInConValue(int valsel, float val)
        {
            switch (valsel)
            {
                case 0:
                    if (val != 0f) DigiStateIn |= 1;
                    else DigiStateIn &= 0xFFFE;
                    break;
                case 1:
                    offset_var = val;
                    break;
            }
        }

        /// <summary>
        /// Sends one input's current local value to the device under the shared static
        /// DataUpdateLock; if the lock is not obtained within 1000 ms the write is skipped without
        /// notice.
        /// </summary>
        public override void WriteInValaue(int valsel)
        {
            if (!Monitor.TryEnter(umsrBlock.DataUpdateLock, 1000)) return;
            try
            {
                byte[] data = null;
                int addr = 0;
                switch (valsel)
                {
                    case 0:
                        // DigiStateIn is sent as its whole value to DigiStateInAddrOffset, not
                        // only bit 0.
                        data = BitConverter.GetBytes(DigiStateIn);
                        addr = DigiStateInAddrOffset;
                        break;
                    case 1:
                        // Example: Id 3 writes 4 bytes at 688, the same address the offset_var
                        // setter uses.
                        data = BitConverter.GetBytes(offset_var);
                        addr = offset_var_memaddr;
                        break;
                }
                // An unknown valsel leaves data null, so nothing is sent.
                if (data != null)
                {
                    Device.commands.umsr_BlockSetBlockConfig(Id * 200u + (uint)addr, (uint)data.Length, data);
                }
            }
            finally
            {
                // Released in finally so a throwing command does not keep other updates locked
                // out.
                Monitor.Exit(umsrBlock.DataUpdateLock);
            }
        }

        /// <summary>
        /// Outputs are selected by ConID: 200 is the block Status, 0 the fault bit, 16 its inverse,
        /// and 35, 36 and 38 the numeric values; any other valsel returns false.
        /// </summary>
        public override bool GetConValue(int valsel, ref bool val)
        {
            switch (valsel)
            {
                case 200: val = Status != 0; return true;
                case 0: val = (DigiStateOut & 1) != 0; return true;
                case 16: val = (DigiStateOut & 1) == 0; return true;
                // Numeric outputs read as bool are true when nonzero, so a temperature of exactly
                // 0 reads false.
                case 35: val = temperature_var != 0f; return true;
                case 36: val = fault_state_var != 0; return true;
                case 38: val = cj_temp_var != 0f; return true;
                default: return false;
            }
        }

        public override bool GetConValue(int valsel, ref int val)
        {
            switch (valsel)
            {
                case 200: val = Status; return true;
                case 0: val = (DigiStateOut & 1) != 0 ? 1 : 0; return true;
                case 16: val = (DigiStateOut & 1) == 0 ? 1 : 0; return true;
                // Truncates, so 23.9 gives 23.
                case 35: val = (int)temperature_var; return true;
                case 36: val = fault_state_var; return true;
                case 38: val = (int)cj_temp_var; return true;
                default: return false;
            }
        }

        public override bool GetConValue(int valsel, ref float val)
        {
            switch (valsel)
            {
                case 200: val = Status; return true;
                case 0: val = (DigiStateOut & 1) != 0 ? 1f : 0f; return true;
                // Same inversion as valsel 16 in the other overloads, written with swapped
                // branches.
                case 16: val = (DigiStateOut & 1) != 0 ? 0f : 1f; return true;
                case 35: val = temperature_var; return true;
                case 36: val = fault_state_var; return true;
                case 38: val = cj_temp_var; return true;
                default: return false;
            }
        }

        /// <summary>
        /// Lists the same valsel numbers as GetConValue; any other value reports No.
        /// </summary>
        public override BlockConnectionDataTyp GetOutConnectionDataTyp(int valsel)
        {
            switch (valsel)
            {
                case 200: return BlockConnectionDataTyp.int_type;
                case 0: return BlockConnectionDataTyp.dig_type;
                case 16: return BlockConnectionDataTyp.dig_type;
                case 35: return BlockConnectionDataTyp.float_type;
                case 36: return BlockConnectionDataTyp.int_type;
                case 38: return BlockConnectionDataTyp.float_type;
                default: return BlockConnectionDataTyp.No;
            }
        }

        /// <summary>
        /// Input types by InIndex: 0 is digital, 1 is float.
        /// </summary>
        public override BlockConnectionDataTyp GetInConnectionDataTyp(int valsel)
        {
            switch (valsel)
            {
                case 0: return BlockConnectionDataTyp.dig_type;
                case 1: return BlockConnectionDataTyp.float_type;
                default: return BlockConnectionDataTyp.No;
            }
        }

        public override string GetBlockValueText()
        {
            // Rounds to MetaInfo.Format decimals (2 by default) and appends the unit: 23.456 gives
            // "23.46°C", with the current culture's decimal separator.
            return Math.Round((double)temperature_var, MetaInfo.Format).ToString() + MetaInfo.Unit;
        }

        #endregion (Get/Set)-ExecCode
    }
}
