using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using valleLia.Resources;
using valleLia.umsrSystem;

namespace valleLia.Blocks
{
    /// <summary>
    /// Represents the IR temperature sensor block MLX90614.  
    /// <para> This block input values control the activation of temperature measurement or calibration through offset values. </para>
    /// <para> The temperature measurements numeric results can be found at the nout connections (T_OBJECT, T_DEVICE). </para>
    /// <para> The valid state indicator in case of successfull measurement is available at block output connection dout: IS_VALID. </para>
    /// <para> Two block block intern variables determine the used I2C adresses depending of soucket or shield hardware. The block reinitilaizes after writing one of these values.</para>
    /// <para> See also block description of 'IR Temperatur extern (i2c)'.</para>
    /// <para> </para>
    /// Documentation details see also file branotro_BlockDefs\generate_UMSR_Block_Definition_Files.py.
    /// <para> Changes to this file may cause incorrect behavior and will be lost if the code is regenerated. </para>
    /// </summary>

    public class umsrBlock_I2C_Sensoren_MLX90614_X : umsrBlock
    {  // Derived from base type 'umsrBlock'


        #region  Binding blockspezific variables

        #region  Members
        /// <summary>backgrounded property variable for property t_object_var </summary>
        private float _t_object_var;

        /// <summary>backgrounded property variable for property t_device_var </summary>
        private float _t_device_var;

        /// <summary>backgrounded property variable for property to_offset_var </summary>
        private float _to_offset_var;

        /// <summary>backgrounded property variable for property ta_offset_var </summary>
        private float _ta_offset_var;

        /// <summary>variable stores the offset of this block variable t_object in the block config buffer</summary>
        public int t_object_var_memaddr = 80;

        /// <summary>variable stores the offset of this block variable t_device in the block config buffer</summary>
        public int t_device_var_memaddr = 84;

        /// <summary>variable stores the offset of this block variable to_offset in the block config buffer</summary>
        public int to_offset_var_memaddr = 88;

        /// <summary>variable stores the offset of this block variable ta_offset in the block config buffer</summary>
        public int ta_offset_var_memaddr = 92;

        /// <summary>backgrounded property variable for property emissivity_var </summary>
        private float _emissivity_var = 1.0f;

        /// <summary>variable stores the offset of this block variable emissivity in the block config buffer</summary>
        public int emissivity_var_memaddr = 96;

        /// <summary>backgrounded property variable for property i2c_addr_default_var </summary>
        private byte _i2c_addr_default_var = 90;

        /// <summary>variable stores the offset of this block variable i2c_addr_default in the block config buffer</summary>
        public int i2c_addr_default_var_memaddr = 100;

        /// <summary>backgrounded property variable for property i2c_addr_use_var </summary>
        private byte _i2c_addr_use_var = 91;

        /// <summary>variable stores the offset of this block variable i2c_addr_use in the block config buffer</summary>
        public int i2c_addr_use_var_memaddr = 101;

        /// <summary>backgrounded property variable for property setupemissivity__var </summary>
        private float _setupemissivity__var = 0.95f;

        /// <summary>variable stores the offset of this block variable setupemissivity_ in the block config buffer</summary>
        public int setupemissivity__var_memaddr = 102;
        #endregion

        #region get/set
        /// <summary>
        /// <para>Variable t_object_var of block IR Temperatur extern (i2c) </para>
        /// <para>u. is measured temperature</para>
        /// </summary>
        public float t_object_var
        {
            get { return _t_object_var; }
            set
            {
                // Equal values return early, so no device write and no change event happen. NaN
                // never equals itself, so assigning NaN always writes and always raises the event.
                if (_t_object_var == value) return;
                if (Device != null && Device.commands != null)
                {
                    // Writes to the device before the local field changes, so listeners notified
                    // below see a value that has already been sent. The literal 80 must stay equal
                    // to t_object_var_memaddr and to the read order in InitBlockDetails.
                    Device.commands.umsr_BlockSetBlockConfig((uint)Id * 200 + 80, 4, System.BitConverter.GetBytes(value));
                }
                _t_object_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(t_object_var)));
            }
        }

        /// <summary>
        /// <para>Variable t_device_var of block IR Temperatur extern (i2c) </para>
        /// <para>u. is measured chip temperature</para>
        /// </summary>
        public float t_device_var
        {
            get { return _t_device_var; }
            set
            {
                if (_t_device_var == value) return;
                if (Device != null && Device.commands != null)
                {
                    Device.commands.umsr_BlockSetBlockConfig((uint)Id * 200 + 84, 4, System.BitConverter.GetBytes(value));
                }
                _t_device_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(t_device_var)));
            }
        }

        /// <summary>
        /// <para>Variable to_offset_var of block IR Temperatur extern (i2c) </para>
        /// <para>u. is temperature offset value for actual measured object temperature</para>
        /// </summary>
        public float to_offset_var
        {
            get { return _to_offset_var; }
            set
            {
                if (_to_offset_var == value) return;
                if (Device != null && Device.commands != null)
                {
                    Device.commands.umsr_BlockSetBlockConfig((uint)Id * 200 + 88, 4, System.BitConverter.GetBytes(value));
                }
                _to_offset_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(to_offset_var)));
            }
        }

        /// <summary>
        /// <para>Variable ta_offset_var of block IR Temperatur extern (i2c) </para>
        /// <para>u. is temperature offset value for actual measured device temperature</para>
        /// </summary>
        public float ta_offset_var
        {
            get { return _ta_offset_var; }
            set
            {
                if (_ta_offset_var == value) return;
                if (Device != null && Device.commands != null)
                {
                    Device.commands.umsr_BlockSetBlockConfig((uint)Id * 200 + 92, 4, System.BitConverter.GetBytes(value));
                }
                _ta_offset_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(ta_offset_var)));
            }
        }


        /// <summary>
        /// <para>Variable emissivity_var of block IR Temperatur extern (i2c) </para>
        /// <para>u. is actual emissivity factor for current object, read from the I2C sensor. Changes only after an object temperature measurement with the digital input DO_TA_MEAS.</para>
        /// </summary>
        public float emissivity_var
        {
            get { return _emissivity_var; }
            set
            {
                if (_emissivity_var == value) return;
                if (Device != null && Device.commands != null)
                {
                    Device.commands.umsr_BlockSetBlockConfig((uint)Id * 200 + 96, 4, System.BitConverter.GetBytes(value));
                }
                _emissivity_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(emissivity_var)));
            }
        }

        /// <summary>
        /// <para>Variable i2c_addr_default_var of block IR Temperatur extern (i2c) </para>
        /// <para>u. is block default I2C slave address</para>
        /// </summary>
        public byte i2c_addr_default_var
        {
            get { return _i2c_addr_default_var; }
            set
            {
                if (_i2c_addr_default_var == value) return;
                if (Device != null && Device.commands != null)
                {
                    // GetBytes of a short gives two bytes, but only the first is sent because the
                    // length is 1. On a little-endian host that first byte is the address value
                    // itself, e.g. 90 is sent as one byte 0x5A.
                    Device.commands.umsr_BlockSetBlockConfig((uint)Id * 200 + 100, 1, System.BitConverter.GetBytes((short)value));
                }
                _i2c_addr_default_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(i2c_addr_default_var)));
            }
        }

        /// <summary>
        /// <para>Variable i2c_addr_use_var of block IR Temperatur extern (i2c) </para>
        /// <para>u. is used I2C address for tha block sensor channel. Used to satisfy possibly different address values depending on soucket or shield mounting.</para>
        /// </summary>
        public byte i2c_addr_use_var
        {
            get { return _i2c_addr_use_var; }
            set
            {
                if (_i2c_addr_use_var == value) return;
                if (Device != null && Device.commands != null)
                {
                    // Same one-byte send as the default address. Offset 101 directly follows the
                    // default address at 100, so both addresses occupy adjacent single bytes.
                    Device.commands.umsr_BlockSetBlockConfig((uint)Id * 200 + 101, 1, System.BitConverter.GetBytes((short)value));
                }
                _i2c_addr_use_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(i2c_addr_use_var)));
            }
        }

        /// <summary>
        /// <para>Variable setupemissivity__var of block IR Temperatur extern (i2c) </para>
        /// <para>u. value to write to sensores emissivity register (n/a for block version 0x5006)</para>
        /// </summary>
        public float setupemissivity__var
        {
            get { return _setupemissivity__var; }
            set
            {
                if (_setupemissivity__var == value) return;
                if (Device != null && Device.commands != null)
                {
                    // Offset 102 follows the two one-byte addresses, so this float spans bytes 102
                    // to 105 and ends where the first wiring byte at 106 begins.
                    Device.commands.umsr_BlockSetBlockConfig((uint)Id * 200 + 102, 4, System.BitConverter.GetBytes(value));
                }
                _setupemissivity__var = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(setupemissivity__var)));
            }
        }
        #endregion
        #endregion

        #region  Binding connection variables

        #region Get & Set methods

        /// <summary>
        /// <para>status description string </para>
        /// </summary>
        /// <param name="code">status code of the block instance</param>
        /// <returns>status description string</returns>
        protected override string GetInitStatusDescription(byte code)
        {
            switch(code)
            {
                // Codes other than 0x01 to 0x04 and 0x10 fall through to the base class
                // descriptions.
                case 0x01: return API_Strings.BF_i2c_sensoren__MLX90614_X__Status_SENSOR_NOT_REACHABLE;
                case 0x02: return API_Strings.BF_i2c_sensoren__MLX90614_X__Status_OBJECT_TEMPERATURE_FAILED;
                case 0x03: return API_Strings.BF_i2c_sensoren__MLX90614_X__Status_DEVICE_TEMPERATURE_FAILED;
                case 0x04: return API_Strings.BF_i2c_sensoren__MLX90614_X__Status_EMISSIVITY_READ_FAILED;
                case 0x10: return API_Strings.BF_i2c_sensoren__MLX90614_X__Status_FUNCTION_UNAVAILABLE;
                default: return base.GetInitStatusDescription(code);
            }

        }
        #region  Properties

        /// <summary>
        /// 
        /// din: enable
        /// </summary>
        public umsrBlockConnection Enable_Connection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = API_Strings.BF_i2c_sensoren__MLX90614_X__din__ENABLE_Desc, BindingVar="DigiStateIn_Bit0", BindingConnectionVar = "Enable_Connection", InIndex = 0, IsIn = true, Label = "enable", conection_mem_offset_addr = 106, var_mem_offset_addr = 60, ConID = 0};

        /// <summary>
        /// is always true, if the 'din' modul is already initialized
        /// </summary>
        public override bool HasEnableFunctionIn { get; set; } = true;


        /// <summary>
        /// 
        /// din: do ta meas
        /// </summary>
        public umsrBlockConnection Do_Ta_Meas_Connection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = API_Strings.BF_i2c_sensoren__MLX90614_X__din__DO_TA_MEAS_Desc, BindingVar="DigiStateIn_Bit1", BindingConnectionVar = "Do_Ta_Meas_Connection", InIndex = 1, IsIn = true, Label = "do ta meas", conection_mem_offset_addr = 108, var_mem_offset_addr = 60, ConID = 1};

        /// <summary>
        /// 
        /// din: To Offset
        /// </summary>
        public umsrBlockConnection To_Offset_Connection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.float_type, DefaultValue = "0", ShowDiagramLine = false, Desc = API_Strings.BF_i2c_sensoren__MLX90614_X__nin__TO_OFFSET__Desc, BindingVar="to_offset_var", BindingConnectionVar = "To_Offset_Connection", InIndex = 2, IsIn = true, Label = "To Offset", conection_mem_offset_addr = 110, var_mem_offset_addr = 88, ConID = 37};

        /// <summary>
        /// 
        /// din: Ta Offset
        /// </summary>
        public umsrBlockConnection Ta_Offset_Connection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.float_type, DefaultValue = "0", ShowDiagramLine = false, Desc = API_Strings.BF_i2c_sensoren__MLX90614_X__nin__TA_OFFSET__Desc, BindingVar="ta_offset_var", BindingConnectionVar = "Ta_Offset_Connection", InIndex = 3, IsIn = true, Label = "Ta Offset", conection_mem_offset_addr = 112, var_mem_offset_addr = 92, ConID = 38};

        /// <summary>
        /// 
        /// dout: is valid
        /// </summary>
        public umsrBlockConnection Is_Valid_OutConnection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = API_Strings.BF_i2c_sensoren__MLX90614_X__dout__IS_VALID_Desc, BindingVar="DigiStateOut_Bit0", BindingConnectionVar = "Is_Valid_OutConnection", InIndex = 0, IsIn = false, Label = "is valid", var_mem_offset_addr = 60, ConID = 0};

        /// <summary>
        /// Inverted
        /// dout: is valid
        /// </summary>
        public umsrBlockConnection NotIs_Valid_Connection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = "Inverted: " + API_Strings.BF_i2c_sensoren__MLX90614_X__dout__IS_VALID_Desc, ShowDiagramLine = false, IsNot = true, BindingVar = "DigiStateOut_Bit16", BindingConnectionVar = "NotIs_Valid_OutConnection", CanInSet = true, InIndex = 16, IsIn = false, Label = "", var_mem_offset_addr = 60, ConID = 16};

        /// <summary>
        /// 
        /// nout: T Object
        /// </summary>
        public umsrBlockConnection T_Object_OutConnection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.float_type, DefaultValue = "0", BindingConnectionVar="T_Object_OutConnection", Desc = API_Strings.BF_i2c_sensoren__MLX90614_X__nout__T_OBJECT__Desc, BindingVar="t_object_var", InIndex = 35, IsIn = true, Label = "T Object", var_mem_offset_addr = 80, ConID = 35};

        /// <summary>
        /// 
        /// nout: T Device
        /// </summary>
        public umsrBlockConnection T_Device_OutConnection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.float_type, DefaultValue = "0", BindingConnectionVar="T_Device_OutConnection", Desc = API_Strings.BF_i2c_sensoren__MLX90614_X__nout__T_DEVICE__Desc, ShowDiagramLine = false, BindingVar="t_device_var", InIndex = 36, IsIn = true, Label = "T Device", var_mem_offset_addr = 84, ConID = 36};

        /// <summary>
        /// 
        /// nout: Emissivity
        /// </summary>
        public umsrBlockConnection Emissivity_OutConnection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.float_type, DefaultValue = "1", BindingConnectionVar="Emissivity_OutConnection", Desc = API_Strings.BF_i2c_sensoren__MLX90614_X__nout__EMISSIVITY__Desc, ShowDiagramLine = false, BindingVar="emissivity_var", InIndex = 39, IsIn = true, Label = "Emissivity", var_mem_offset_addr = 96, ConID = 39};
        #endregion

        #region  Intern variables

        /// <summary>
        /// 
        /// i2c addr default
        /// </summary>
        public umsrInternVarDesc I2c_Addr_Default_InternVarDesc { get; set; } = new umsrInternVarDesc() { DataType = BlockConnectionDataTyp.uint8_type, DefaultValue = "90", BindingConnectionVar = "I2c_Addr_Default_InternVarDesc", Desc = API_Strings.BF_i2c_sensoren__MLX90614_X__setting__I2C_ADDR_DEFAULT__Desc, BindingVar = "i2c_addr_default_var", CanEdit = true, Label = "i2c addr default"};

        /// <summary>
        /// 
        /// i2c addr use
        /// </summary>
        public umsrInternVarDesc I2c_Addr_Use_InternVarDesc { get; set; } = new umsrInternVarDesc() { DataType = BlockConnectionDataTyp.uint8_type, DefaultValue = "91", BindingConnectionVar = "I2c_Addr_Use_InternVarDesc", Desc = API_Strings.BF_i2c_sensoren__MLX90614_X__setting__I2C_ADDR_USE__Desc, BindingVar = "i2c_addr_use_var", CanEdit = true, Label = "i2c addr use"};

        /// <summary>
        /// 
        /// SetUpEmissivity 
        /// </summary>
        public umsrInternVarDesc Setupemissivity__InternVarDesc { get; set; } = new umsrInternVarDesc() { DataType = BlockConnectionDataTyp.float_type, DefaultValue = "0.95", BindingConnectionVar = "Setupemissivity__InternVarDesc", Desc = API_Strings.BF_i2c_sensoren__MLX90614_X__setting__SETUPEMISSIVITY___Desc, BindingVar = "setupemissivity__var", CanEdit = true, Label = "SetUpEmissivity "};
        #endregion

        #endregion
        #endregion

        /// <summary>
        /// Constructor for umsrBlock_I2C_Sensoren_MLX90614_X without contents
        /// Used for preparing data present in block host processor (USB connection)
        /// </summary>
        /// <param name="dev">Parent hardware</param>
        public umsrBlock_I2C_Sensoren_MLX90614_X(umsrDevice dev) : base(dev)
        {
            // Without an id, Id keeps its default value, and any device writes in SetDefaults use
            // that slot's address.
            SetDefaults();
        }

        /// <summary>
        /// Constructor for umsrBlock_I2C_Sensoren_MLX90614_X with id
        /// Context: For Blocktypes with multiple IO's. Used for wiring.
        /// </summary>
        /// <param name="dev">Parent hardware</param>
        /// <param name="id">Block instance identifier</param>
        /// <param name="ExtCode">Block has a ExtCode if device block or io</param>
        public umsrBlock_I2C_Sensoren_MLX90614_X(umsrDevice dev, byte id, int ExtCode = 0) : base(dev)
        {
            // Id is set before SetDefaults because the property setters inside SetDefaults build
            // device addresses from Id.
            this.Id = id;
            SetDefaults();
            MetaInfo.ExtCode = ExtCode;
            // Called again after SetDefaults has already called it, because ExtCode is only set in
            // between.
            InitByExtCode();
        }

        /// <summary>
        /// Constructor for umsrBlock_I2C_Sensoren_MLX90614_X with memory content
        /// </summary>
        /// <param name="dev">Parent hardware</param>
        /// <param name="id">Block instance identifier</param>
        /// <param name="ba">byte memory content</param>
        public umsrBlock_I2C_Sensoren_MLX90614_X(umsrDevice dev, byte id, byte[] ba) : base(dev)
        {
            // SetDefaults resets the wiring through InitConnektionLists, so it must run before
            // BlockInit. Otherwise wiring loaded from the memory content would be overwritten with
            // the defaults.
            this.Id = id;
            SetDefaults();
            BlockInit(id, ba);
            InitByExtCode();
        }


        /// <summary>
        /// set defaults after constructor call
        /// </summary>
        ///Context: attributes derived from BITSTREAM_BLOCK_FUNCTION.xml

        public override void SetDefaults()
        {
            DataLength = 46;
            BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_I2C_SENSOREN;
            BlockName = API_Strings.BFGroup__i2c_sensoren__Name;
            BlockLabel = "I2C";
            BlockDesc = API_Strings.BFGroup__i2c_sensoren__Desc; //descriptive text
            FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_I2C_SENSOREN_MLX90614_X;
            Name = API_Strings.BF_i2c_sensoren__MLX90614_X__Name;
            Desc = API_Strings.BF_i2c_sensoren__MLX90614_X__Desc;
            Label = "IR Temp ext";
            SymbolFile = "block_image2/ir_temp.png";
            SymbolFileOrg = "block_image2/ir_temp.png";
            ValueVataTyp = 1272; //ValueType of block = (Input:71 | 0x800,(OUT:1024),Property:128,:0x100,Setting:0x200,AgingCounter:8),Gui-Editable:0x80) 0 means no specific ValueType
            IsRealIO = true;	

            MetaInfo.Format = 2;
            MetaInfo.Name=API_Strings.BF_i2c_sensoren__MLX90614_X__DefaultName;
            MetaInfo.PosX = 0;
            MetaInfo.PosY =  0;
            MetaInfo.ImgAlt = 0;
            MetaInfo.SizeY = 100;
            MetaInfo.Unit = "°C";
            MetaInfo.Setting = 65535;
    
            // The parameter bit field is created once and reused on later SetDefaults calls, so
            // its link to this block is kept.
            if (ParamBitField == null) ParamBitField = new Param_I2C_Sensoren_MLX90614_XClass(this);
            Param = 0;
            ParamBitField.AllPropertychanged();
    
            DigiStateIn = 0;
            DigiStateIn = 0;
            // These go through the setters. They write to the device only when a value differs
            // from the current field. On a fresh instance the backing fields already hold the same
            // defaults, so nothing is sent.
            t_object_var = 0.0f;
            t_device_var = 0.0f;
            to_offset_var = 0.0f;
            ta_offset_var = 0.0f;
            emissivity_var = 1f;
            i2c_addr_default_var = 90;
            i2c_addr_use_var = 91;
            setupemissivity__var = 0.95f;
    
            // Rebuilds the connection arrays and resets every input's wiring, so calling
            // SetDefaults on a loaded block discards its wiring.
            InitConnektionLists();

            InitByExtCode();
        }

        /// <summary>
        /// initializes block specific memory content parts of aspecific blockinstance into a blockinstance memeory space
        /// </summary>
        /// <param name="id">Block instance identifier</param>
        /// <param name="ba">Blockinstance memory array</param>
        /// <param name="pos">Byteposition into memory</param>
        public override void InitBlockDetails(byte id, byte[] ba, ref int pos)
            {
             // The read order must match GetBlockDetails byte for byte: five floats (20 bytes),
             // two address bytes, one float, then eight wiring bytes, 34 bytes in all. Backing
             // fields are set directly so loading memory content never writes back to the device
             // or raises change events.
             _t_object_var = System.BitConverter.ToSingle(ba, pos);
        pos += 4;
         _t_device_var = System.BitConverter.ToSingle(ba, pos);
        pos += 4;
         _to_offset_var = System.BitConverter.ToSingle(ba, pos);
        pos += 4;
         _ta_offset_var = System.BitConverter.ToSingle(ba, pos);
        pos += 4;
         _emissivity_var = System.BitConverter.ToSingle(ba, pos);
        pos += 4;
         _i2c_addr_default_var = ba[pos];
        pos += 1;
         _i2c_addr_use_var = ba[pos];
        pos += 1;
         _setupemissivity__var = System.BitConverter.ToSingle(ba, pos);
        pos += 4;
 // The wiring pairs (BlockId, ValSel) follow the settings in connection order enable, do ta meas,
 // To Offset, Ta Offset. This matches conection_mem_offset_addr 106, 108, 110 and 112 relative to
 // the variable block starting at 80.
 Enable_Connection.BlockId = ba[pos];
pos += 1;
 Enable_Connection.ValSel = ba[pos];
pos += 1;
 Do_Ta_Meas_Connection.BlockId = ba[pos];
pos += 1;
 Do_Ta_Meas_Connection.ValSel = ba[pos];
pos += 1;
 To_Offset_Connection.BlockId = ba[pos];
pos += 1;
 To_Offset_Connection.ValSel = ba[pos];
pos += 1;
 Ta_Offset_Connection.BlockId = ba[pos];
pos += 1;
 Ta_Offset_Connection.ValSel = ba[pos];
pos += 1;
}

        /// <summary>
        /// Occurs when the user receives message information updates
        /// </summary>
        /// <param name="ba">BlockInstance memory array</param>
        /// <param name="pos">Byteposition into memory</param>
        public override void BlockDataDetailsUpdate(byte[] ba, ref int pos)
        {
            // Runs on every data update from the device. Only changed values raise a change event,
            // so unchanged readings cause no UI refresh. Backing fields are used so an incoming
            // value is not echoed back to the device.
            float new_t_object_var = 0.0f;
            new_t_object_var = System.BitConverter.ToSingle(ba, pos);
             pos += 4;

            if (_t_object_var != new_t_object_var)
            {
                 _t_object_var = new_t_object_var;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(t_object_var)));
            }
            float new_t_device_var = 0.0f;
            new_t_device_var = System.BitConverter.ToSingle(ba, pos);
             pos += 4;

            if (_t_device_var != new_t_device_var)
            {
                 _t_device_var = new_t_device_var;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(t_device_var)));
            }
            float new_to_offset_var = 0.0f;
            new_to_offset_var = System.BitConverter.ToSingle(ba, pos);
             pos += 4;

            if (_to_offset_var != new_to_offset_var)
            {
                 _to_offset_var = new_to_offset_var;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(to_offset_var)));
            }
            float new_ta_offset_var = 0.0f;
            new_ta_offset_var = System.BitConverter.ToSingle(ba, pos);
             pos += 4;

            if (_ta_offset_var != new_ta_offset_var)
            {
                 _ta_offset_var = new_ta_offset_var;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(ta_offset_var)));
            }
            float new_emissivity_var = 0.0f;
            new_emissivity_var = System.BitConverter.ToSingle(ba, pos);
             pos += 4;

            if (_emissivity_var != new_emissivity_var)
            {
                 _emissivity_var = new_emissivity_var;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(emissivity_var)));
            }
            // Only the 26 variable bytes are read here, not the eight wiring bytes. The caller's
            // pos therefore ends before the wiring area.
            byte new_i2c_addr_default_var = 0;
            new_i2c_addr_default_var = ba[pos];
             pos += 1;

            if (_i2c_addr_default_var != new_i2c_addr_default_var)
            {
                 _i2c_addr_default_var = new_i2c_addr_default_var;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(i2c_addr_default_var)));
            }
            byte new_i2c_addr_use_var = 0;
            new_i2c_addr_use_var = ba[pos];
             pos += 1;

            if (_i2c_addr_use_var != new_i2c_addr_use_var)
            {
                 _i2c_addr_use_var = new_i2c_addr_use_var;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(i2c_addr_use_var)));
            }
            float new_setupemissivity__var = 0.0f;
            new_setupemissivity__var = System.BitConverter.ToSingle(ba, pos);
             pos += 4;

            if (_setupemissivity__var != new_setupemissivity__var)
            {
                 _setupemissivity__var = new_setupemissivity__var;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(setupemissivity__var)));
            }
        }

        /// <summary>
        /// stores block specific memory content parts of aspecific blockinstance into a blockinstance memeory space
        /// Context: Used for persistance
        /// </summary>
        /// <param name="id">Block instance identifier</param>
        /// <param name="ba">byte array</param>
        /// <param name="pos">Byteposition into memory)</param>
        public override void GetBlockDetails(byte id, byte[] ba, ref int pos)
        {
            // The write order must mirror InitBlockDetails exactly, or a saved block reloads with
            // shifted fields. Properties are read here, but reading them has no side effects.
            byte[] b = System.BitConverter.GetBytes(t_object_var);
            System.Buffer.BlockCopy(b, 0, ba, pos, b.Length);
            pos += 4;

            b = System.BitConverter.GetBytes(t_device_var);
            System.Buffer.BlockCopy(b, 0, ba, pos, b.Length);
            pos += 4;

            b = System.BitConverter.GetBytes(to_offset_var);
            System.Buffer.BlockCopy(b, 0, ba, pos, b.Length);
            pos += 4;

            b = System.BitConverter.GetBytes(ta_offset_var);
            System.Buffer.BlockCopy(b, 0, ba, pos, b.Length);
            pos += 4;

            b = System.BitConverter.GetBytes(emissivity_var);
            System.Buffer.BlockCopy(b, 0, ba, pos, b.Length);
            pos += 4;

            ba[pos] = i2c_addr_default_var;
            pos += 1;

            ba[pos] = i2c_addr_use_var;
            pos += 1;

            b = System.BitConverter.GetBytes(setupemissivity__var);
            System.Buffer.BlockCopy(b, 0, ba, pos, b.Length);
            pos += 4;

            // Wiring bytes come last, two per input, so an input added here also needs a matching
            // read in InitBlockDetails.
            ba[pos] = Enable_Connection.BlockId;
            pos += 1;
            ba[pos] = Enable_Connection.ValSel;
            pos += 1;
            ba[pos] = Do_Ta_Meas_Connection.BlockId;
            pos += 1;
            ba[pos] = Do_Ta_Meas_Connection.ValSel;
            pos += 1;
            ba[pos] = To_Offset_Connection.BlockId;
            pos += 1;
            ba[pos] = To_Offset_Connection.ValSel;
            pos += 1;
            ba[pos] = Ta_Offset_Connection.BlockId;
            pos += 1;
            ba[pos] = Ta_Offset_Connection.ValSel;
            pos += 1;
        }

        #region  Block specific binding items (IO's)

        #region Digial Inputs

        /// <summary>
        /// <para>Signal digital input 1 of block IR Temperatur extern (i2c) </para>
        /// <para>din: enable</para>
        /// </summary>
        public bool digin_Enable
        {
            get
            {
                return (DigiStateIn & (1 << 0)) != 0;
            }
            set
            {
                bool ov = (DigiStateIn & (1 << 0)) != 0;
                if (value != ov)
                {
                    // 0xFFFE clears only bit 0 and keeps bits 1 to 15. An event is raised only on
                    // a real change of the bit.
                    if (value) DigiStateIn |= (1 << 0);
                    else DigiStateIn &= 0xFFFE;
                    OnPropertyChanged("digin_Enable");
                }
            }
        }

        /// <summary>
        /// <para>Indicates whether the enable input is set</para>
        /// </summary>
        public override bool IsEnableInSet
        {
            get
            {
                // The setter is empty, so assigning this property has no effect; the enable state
                // changes only through DigiStateIn.
                return DigiStateIn_Bit0 != 0;
            }
            set
            {
            }
        }

        /// <summary>
        /// <para>Signal digital input 2 of block IR Temperatur extern (i2c) </para>
        /// <para>din: do ta meas</para>
        /// </summary>
        public bool digin_Do_Ta_Meas
        {
            get
            {
                return (DigiStateIn & (1 << 1)) != 0;
            }
            set
            {
                bool ov = (DigiStateIn & (1 << 1)) != 0;
                if (value != ov)
                {
                    // 0xFFFD clears only bit 1. The enable bit is left as it is.
                    if (value) DigiStateIn |= (1 << 1);
                    else DigiStateIn &= 0xFFFD;
                    OnPropertyChanged("digin_Do_Ta_Meas");
                }
            }
        }
        #endregion Digital Inputs

        #region Digital Outputs

        /// <summary>
        /// <para>Signal digital output 1 of block IR Temperatur extern (i2c) </para>
        /// <para>dout: is valid</para>
        /// </summary>
        public bool digout_Is_Valid
        {
            get
            {
                return (DigiStateOut & (1 << 0)) != 0;
            }
        }
        #endregion

        #region Numeric In
        #endregion

        #region Numeric Out
        #endregion 

        #endregion

        #region Connection values
        /// <summary>
        /// <para> Dispatches block connection lists as per each type IN, OUT and also as digital 'dig' and numeric 'num' type </para>
        /// Documentation details see also generated README-file
        /// </summary>

        public void InitConnektionLists()
        {
            List<umsrBlockConnection> glist1 = new List<umsrBlockConnection>();  //'umsrBlockConnection'-list of working register IN values
            List<umsrBlockConnection> glist2 = new List<umsrBlockConnection>();  //'umsrBlockConnection'-list of working register OUT values
            List<umsrInternVarDesc> glist3 = new List<umsrInternVarDesc>();  //'umsrInternVarDesc'-list of working register INTERN values

            // Every input is reset to BlockId 255 and ValSel 0; InitBlockDetails may overwrite
            // these afterwards. Outputs carry no wiring bytes and are not reset.
            Enable_Connection.BlockId = 255;  
            Enable_Connection.ValSel = 0;
            glist1.Add(Enable_Connection);  // (InIndex = 0,IsIn = true)
            Do_Ta_Meas_Connection.BlockId = 255;  
            Do_Ta_Meas_Connection.ValSel = 0;
            glist1.Add(Do_Ta_Meas_Connection);  // (InIndex = 1,IsIn = true)
            To_Offset_Connection.BlockId = 255;  
            To_Offset_Connection.ValSel = 0;
            glist1.Add(To_Offset_Connection);  // (InIndex = 2,IsIn = true)
            Ta_Offset_Connection.BlockId = 255;  
            Ta_Offset_Connection.ValSel = 0;
            glist1.Add(Ta_Offset_Connection);  // (InIndex = 3,IsIn = true)
            glist2.Add(Is_Valid_OutConnection);  // (InIndex = 0,IsIn = false)
            glist2.Add(NotIs_Valid_Connection);  // (InIndex = 16,IsIn = false)
            glist2.Add(T_Object_OutConnection);  // (InIndex = 35,IsIn = true)
            glist2.Add(T_Device_OutConnection);  // (InIndex = 36,IsIn = true)
            glist2.Add(Emissivity_OutConnection);  // (InIndex = 39,IsIn = true)
            glist3.Add(I2c_Addr_Default_InternVarDesc);  
            glist3.Add(I2c_Addr_Use_InternVarDesc);  
            glist3.Add(Setupemissivity__InternVarDesc);  

            // Counts by data type: 3 numeric outputs (T Object, T Device, Emissivity), 2 numeric
            // inputs (offsets), 2 digital outputs (is valid and its inverse) and 2 digital inputs.
            NumericOutConnectionCount = glist2.Where(b => b.DataType != BlockConnectionDataTyp.dig_type).Count();
            
            NumericInConnectionCout = glist1.Where(b => b.DataType != BlockConnectionDataTyp.dig_type).Count();

            DigitalOutConnectionCount = glist2.Where(b => b.DataType == BlockConnectionDataTyp.dig_type).Count();

            DigitalInConnectionCount = glist1.Where(b => b.DataType == BlockConnectionDataTyp.dig_type).Count();

            //connection initialisation 
            foreach (umsrBlockConnection bc in glist1)
            {
                // Only connections get a parent link; intern variable descriptors do not.
                bc.parentblock = this;
            }
            foreach (umsrBlockConnection bc in glist2)
            {
                bc.parentblock = this;
            }
            // Arrays are replaced as a whole, so code holding the old arrays keeps the previous
            // connection objects' list instance.
            InConnectionList = glist1.ToArray();
            OutConnectionList = glist2.ToArray();
            InternVariableList = glist3.ToArray();
        }
        #endregion
        #region  Value of block connection io (umsrBlockConnection)

        #region block input connection values
        /// <summary>
        /// 
        /// Gets values of input connections
        /// </summary>
        /// <param name="valsel">index of input connection</param>
        /// <param name="val">value</param>
        /// <returns>onversion successful</returns>            
        public override bool GetInConValue(int valsel, ref bool val)
        {
            switch (valsel)
            {
                case 0: val = (DigiStateIn & (1 << 0)) != 0; return true;
                case 1: val = (DigiStateIn & (1 << 1)) != 0; return true;
                // Float inputs read as bool are true for any nonzero value, e.g. an offset of -0.1
                // gives true.
                case 2: val = (to_offset_var == 0.0f) ? false : true; return true;
                case 3: val = (ta_offset_var == 0.0f) ? false : true; return true;
                default: return false;
            }
        }

        /// <summary>
        /// 
        /// Gets values of input connections
        /// </summary>
        /// <param name="valsel">index of input connection</param>
        /// <param name="val">value</param>
        /// <returns>onversion successful</returns>            
        public override bool GetInConValue(int valsel, ref int val)
        {
            switch (valsel)
            {
                case 0: val = (DigiStateIn & (1 << 0))!=0?1:0; return true;
                case 1: val = (DigiStateIn & (1 << 1))!=0?1:0; return true;
                // The cast truncates toward zero, e.g. 2.9 gives 2 and -0.5 gives 0.
                case 2: val = (int)to_offset_var; return true;
                case 3: val = (int)ta_offset_var; return true;
                default: return false;
            }
        }
        /// <summary>
        /// 
        /// Gets values of input connections
        /// </summary>
        /// <param name="valsel">index of input connection</param>
        /// <param name="val">value</param>
        /// <returns>onversion successful</returns>            
        public override bool GetInConValue(int valsel, ref float val)
        {
            switch (valsel)
            {
                case 0: val = (DigiStateIn & (1 << 0)) != 0 ? 1.0f : 0.0f; return true;
                case 1: val = (DigiStateIn & (1 << 1)) != 0 ? 1.0f : 0.0f; return true;
                case 2: val = to_offset_var; return true;
                case 3: val = ta_offset_var; return true;
                default: return false;
            }
        }

        /// <summary>
        /// 
        /// Gets values of input connections
        /// </summary>
        /// <param name="valsel">index of input connection</param>
        /// <returns>onversion result as double</returns>            
        public override double GetInConValue(int valsel)
        {
            switch (valsel)
            {
                case 0: return (DigiStateIn & (1 << 0)) != 0 ? 1.0 : 0.0;
                case 1: return (DigiStateIn & (1 << 1)) != 0 ? 1.0 : 0.0;
                case 2: return to_offset_var;
                case 3: return ta_offset_var;
                default: return 0.0;
            }
        }

        /// <summary>
        /// 
        /// Sets values of input connections
        /// </summary>
        /// <param name="valsel">index of input connection</param>
        /// <param name="val">value</param>
        public override void SetInConValue(int valsel, bool val)
        {
            switch (valsel)
            {
                case 0: if (val) DigiStateIn |= (1 << 0); else DigiStateIn &= 0xFFFE; break;
                case 1: if (val) DigiStateIn |= (1 << 1); else DigiStateIn &= 0xFFFD; break;
                // A bool sets the offset to exactly 1 or 0, and the setter sends it to the device.
                case 2: to_offset_var = val?1:0; break;
                case 3: ta_offset_var = val?1:0; break;
                default: return;
            }
        }

        /// <summary>
        /// 
        /// Sets values of input connections
        /// </summary>
        /// <param name="valsel">index of input connection</param>
        /// <param name="val">value</param>
        public override void SetInConValue(int valsel, int val)
        {
            switch (valsel)
            {
                case 0: if (val!=0) DigiStateIn |= (1 << 0); else DigiStateIn &= 0xFFFE; break;
                case 1: if (val!=0) DigiStateIn |= (1 << 1); else DigiStateIn &= 0xFFFD; break;
                // The int is converted to float. Values beyond 2^24 may lose precision, e.g.
                // 16777217 becomes 16777216.
                case 2: to_offset_var = val; break;
                case 3: ta_offset_var = val; break;
                default: return;
            }
        }

        /// <summary>
        /// 
        /// Sets values of input connections
        /// </summary>
        /// <param name="valsel">index of input connection</param>
        /// <param name="val">value</param>
        public override void SetInConValue(int valsel, float val)
        {
            switch (valsel)
            {
                case 0: if (val!=0) DigiStateIn |= (1 << 0); else DigiStateIn &= 0xFFFE; break;
                case 1: if (val!=0) DigiStateIn |= (1 << 1); else DigiStateIn &= 0xFFFD; break;
                case 2: to_offset_var = (float)val; break;
                case 3: ta_offset_var = (float)val; break;
                default: return;
            }
        }

        /// <summary>
        /// 
        /// Used to send initialisation values to hareware device
        /// </summary>
        /// <param name="valsel">index of input connection</param>
        public override void WriteInValaue(int valsel)
        {
            if (!Monitor.TryEnter(umsrBlock.DataUpdateLock, 1000)) return;
            try
            {
                byte[] val = null;
                int memoffset = 0;
                switch (valsel)
                {
   // Inputs 0 and 1 share one state word, so either index sends the whole DigiStateIn with both
   // enable and do-ta-meas bits, not just the addressed bit.
   case 0: val = System.BitConverter.GetBytes(DigiStateIn); memoffset = DigiStateInAddrOffset; break;
   case 1: val = System.BitConverter.GetBytes(DigiStateIn); memoffset = DigiStateInAddrOffset; break;
   case 2: val = System.BitConverter.GetBytes(to_offset_var); memoffset = to_offset_var_memaddr; break;
   case 3: val = System.BitConverter.GetBytes(ta_offset_var); memoffset = ta_offset_var_memaddr; break;
}
                // The device address is the block's 200-byte slot plus the field offset, e.g. Id 3
                // and ta_offset at 92 give 3*200+92 = 692. Here the offset comes from the public
                // *_memaddr fields, while the property setters use literal offsets, so changing
                // one of those fields moves only this path.
                if(val != null)Device.commands.umsr_BlockSetBlockConfig(((uint)Id * 200) + (uint)memoffset, (uint)val.Length, val);
            }
            finally
            {
                Monitor.Exit(umsrBlock.DataUpdateLock);
            }
        }
        #endregion

        #region block output connection values
        /// <summary>
        /// 
        /// Gets values of of output connections
        /// </summary>
        /// <param name="valsel">index of output connection</param>
        /// <param name="val">value</param>
        /// <returns>conversion successful</returns>                        
        public override bool GetConValue(int valsel, ref bool val)
        {
            switch (valsel)
            {
                // Index 200 is not a listed connection; it exposes the block status, true for any
                // nonzero status.
                case 200: val = (Status!=0); return true;
                case 0: val = (DigiStateOut & (1 << 0)) != 0; return true;
                // Index 16 is the inverse of output bit 0; it reads the same bit, not a bit 16 in
                // DigiStateOut.
                case 16: val = (DigiStateOut & (1 << 0)) == 0; return true;
                case 35: val = (t_object_var == 0.0f) ? false : true; return true;
                case 36: val = (t_device_var == 0.0f) ? false : true; return true;
                case 39: val = (emissivity_var == 0.0f) ? false : true; return true;
                default: return false;
            }
        }

        /// <summary>
        /// 
        /// Gets values of of output connections
        /// </summary>
        /// <param name="valsel">index of output connection</param>
        /// <param name="val">value</param>
        /// <returns>conversion successful</returns>                        
        public override bool GetConValue(int valsel, ref int val)
        {
            switch (valsel)
            {
                case 200: val = Status; return true;
                case 0: val = (DigiStateOut & (1 << 0))!=0?1:0; return true;
                case 16: val = (DigiStateOut & (1 << 0))==0?1:0; return true;
                // Truncates toward zero, e.g. 23.7 °C reads as 23 and an emissivity of 0.95 reads
                // as 0.
                case 35: val = (int)t_object_var; return true;
                case 36: val = (int)t_device_var; return true;
                case 39: val = (int)emissivity_var; return true;
                default: return false;
            }
        }

        /// <summary>
        /// 
        /// Gets values of of output connections
        /// </summary>
        /// <param name="valsel">index of output connection</param>
        /// <param name="val">value</param>
        /// <returns>conversion successful</returns>                
        public override bool GetConValue(int valsel, ref float val)
        {
            switch (valsel)
            {
                case 200: val = Status; return true;
                case 0: val = (DigiStateOut & (1 << 0)) != 0 ? 1.0f : 0.0f; return true;
                case 16: val = (DigiStateOut & (1 << 0)) != 0 ? 0.0f : 1.0f; return true;
                case 35: val = (float)t_object_var; return true;
                case 36: val = (float)t_device_var; return true;
                case 39: val = (float)emissivity_var; return true;
                default: return false;
            }
        }

        /// <summary>
        /// Gets values of of output connections
        /// </summary>
        /// <param name="valsel">index of output connection</param>
        /// <returns>conversion result type as BlockConnectionDataTyp</returns>                
        public override BlockConnectionDataTyp GetOutConnectionDataTyp(int valsel)
        {
            switch (valsel)
            {
                // Status is reported as an integer type, even though the float getter also returns
                // it converted to float.
                case 200: return BlockConnectionDataTyp.int_type;
                case 0: return BlockConnectionDataTyp.dig_type;
                case 16: return BlockConnectionDataTyp.dig_type;
                case 35: return BlockConnectionDataTyp.float_type;
                case 36: return BlockConnectionDataTyp.float_type;
                case 39: return BlockConnectionDataTyp.float_type;
                // Unknown indices report No, so callers can detect an unsupported connection
                // without an exception.
                default: return BlockConnectionDataTyp.No;
            }
        }
            
        /// <summary>
        /// Gets values of of input connections
        /// </summary>
        /// <param name="valsel">index of input connection</param>
        /// <returns>conversion result type as BlockConnectionDataTyp</returns>
        public override BlockConnectionDataTyp GetInConnectionDataTyp(int valsel)
        {
            switch (valsel)
            {
                case 0: return BlockConnectionDataTyp.dig_type;
                case 1: return BlockConnectionDataTyp.dig_type;
                case 2: return BlockConnectionDataTyp.float_type;
                case 3: return BlockConnectionDataTyp.float_type;
                default: return BlockConnectionDataTyp.No;
            }
        }



        /// <summary>
        /// Gets value of block as multiple text. This values are shown in block elment of branotro_Design_View.
        /// </summary>
        /// <returns>text values of block</returns>
        public override string GetBlockValueText()
        {        
        // Math.Round on a float works in double with MetaInfo.Format digits, e.g. 23.456 gives
        // "23.46°C". ToString uses the current culture, so the decimal separator may be a comma.
        // Emissivity is not shown.
        return (System.Math.Round(t_object_var, MetaInfo.Format)).ToString() + MetaInfo.Unit + "\n" +
               (System.Math.Round(t_device_var, MetaInfo.Format)).ToString() + MetaInfo.Unit  ;
       }
#endregion

#endregion
    }
}
