/*
 * Models an I2C analog-output logic block by keeping a local copy of this block's values, settings
 * and input links from a device record at address Id * 200. Each value has a backing field and a
 * property. When the device and its command channel exist, the property's setter writes the new
 * bytes to Id * 200 plus the value's offset, then stores the value and raises PropertyChanged.
 * InitBlockDetails reads values and links, and GetBlockDetails writes them, in one shared 50-byte
 * order. BlockDataDetailsUpdate refreshes only the 40 value bytes. Constructors run SetDefaults,
 * which rebuilds the connection lists and resets every input link, before any stored data is
 * applied.
 */
using System;
using System.ComponentModel;
using System.Text.Json;
using System.Runtime.InteropServices;
using valleLia.Resources;
using System.Linq;

namespace valleLia.Blocks
    {
    //---------------------------------------------------------------------------------------------------------------------------------------------------
    // ██ ███    ██ ███████  ██████      ██████  ██    ██ ██████  ███████ ██████   ██     ██ 
    // ██ ████   ██ ██      ██    ██     ██   ██ ██    ██ ██   ██ ██      ██   ██ ███   ███ 
    // ██ ██ ██  ██ █████   ██    ██     ██████  ██    ██ ██████  █████   ██████   ██ █ ██ 
    // ██ ██  ██ ██ ██      ██    ██     ██   ██ ██    ██ ██   ██ ██      ██   ██  ██   ██ 
    // ██ ██   ████ ██       ██████      ██████   ██████  ██   ██ ███████ ██   ██  ██   ██ 
    //..................................... ERRORCODE für Init_Status ...............................................
    //---------------------------------------------------------------------------------------------------------------------------------------------------
    public class umsrBlock_I2C_Sensoren_Aout_XTR200 : umsrBlock
        {
        //---------------------------------------------------------------------------------------------------------------------------------------------------
        //  ██████   ██████  ███    ██     ███████ ███████ ████████ ██  ██████  ███    ██ ███████ 
        // ██    ██ ██    ██ ████   ██     ██      ██         ██    ██ ██    ██ ████   ██ ██      
        // ██    ██ ██    ██ ██ ██  ██     ███████ █████      ██    ██ ██    ██ ██ ██  ██ ███████ 
        // ██    ██ ██    ██ ██  ██ ██          ██ ██         ██    ██ ██    ██ ██  ██ ██      ██ 
        //  ██████   ██████  ██   ████     ███████ ███████    ██    ██  ██████  ██   ████ ███████   
        //---------------------------------------------------------------------------------------------------------------------------------------------------
        //..................................... Extended Settings ........................
        private float _value_var;             
        /// <summary>
        /// These backing fields mirror the device record at the offsets listed below. Each starts
        /// at zero except _maxvalue_var and _i2c_addr_var, whose initializers equal what
        /// SetDefaults assigns. So on a fresh instance SetDefaults changes no field, and none of
        /// its property assignments sends anything to the device.
        /// </summary>
        private float _minvalue_var;            
        /// <summary>
        /// 100 agrees with Maxvalue_Connection's DefaultValue and with the value SetDefaults
        /// assigns. If only one of them changed, SetDefaults' maxvalue_var assignment would differ
        /// from the field and trigger a device write on every new block.
        /// </summary>
        private float _maxvalue_var = 100;             
        private float _outvalue_var;                       
        /// <summary>
        /// _outdac_var is the only signed int among the values. It still takes a four-byte slot in
        /// the record, like the floats around it.
        /// </summary>
        private int _outdac_var;                 
        private float _offset_var;          
        /// <summary>
        /// This field is an unsigned four-byte value. The byte routines read and write it with the
        /// UInt32 conversions so its bits are never reinterpreted as a float.
        /// </summary>
        private uint _intrerval_us_var;                    
        private float _span_min_var;      
        private float _span_max_var;      
        /// <summary>
        /// 0x4b matches I2C_Addr_InternVarDesc's default and the address SetDefaults assigns.
        /// </summary>
        private byte _i2c_addr_var = 0x4b; 
        /// <summary>
        /// The I2C address and the three GPIO settings are single bytes packed at offsets 116 to
        /// 119, right after the nine four-byte values.
        /// </summary>
        private byte _mode_gpio_var;    
        private byte _status_gpio_var;     
        private byte _enable_gpio_var;       

        //..................................... Variablen Adressen im speicher ...........

        public int value_var_memaddr = 80;
        /// <summary>
        /// Like value_var_memaddr, each field is the offset of a value inside the block's record.
        /// WriteInValaue reads these fields, while the property setters hard-code the same numbers,
        /// so both must change together. The layout is nine four-byte values from 80 (80, 84, ...
        /// 112), then four bytes at 116 to 119; the input link bytes begin at 120.
        /// </summary>
        public int minvalue_var_memaddr = 84;
        public int maxvalue_var_memaddr = 88;
        public int outvalue_var_memaddr = 92;
        public int outdac_var_memaddr = 96;
        public int offset_var_memaddr = 100;
        public int intrerval_us_var_memaddr = 104;
        public int span_min_var_memaddr = 108;
        public int span_max_var_memaddr = 112;
        /// <summary>
        /// From the address onward the step is one byte, matching the byte-sized fields.
        /// </summary>
        public int i2c_addr_var_memaddr = 116;
        public int mode_gpio_var_memaddr = 117;
        public int status_gpio_var_memaddr = 118;
        public int enable_gpio_var_memaddr = 119;


        //..................................... InCons.Tipp  ..................................
        // Prefix         | Bedeutung
        //----------------|------------------------------
        //din_            |  digital in
        //nin_            |  numeric in
        public umsrBlockConnection Enable_Connection { get; set; } = new umsrBlockConnection()
            {
            DataType = BlockConnectionDataTyp.dig_type,   
            DefaultValue = "0",    
            Desc = API_Strings.BF_i2c_sensoren__AOUT_XTR200__din__ENABLE_Desc,
            BindingVar = "DigiStateIn_Bit0",
            BindingConnectionVar = "Enable_Connection",
            InIndex = 0,
            IsIn = true,
            Label = "enable",
            conection_mem_offset_addr = 120,
            var_mem_offset_addr = 60,
            ConID = 0,
            };
        /// <summary>
        /// Set true because this block has an enable input, Enable_Connection, which is bound to
        /// bit 0 of DigiStateIn. IsEnableInSet reports that same bit.
        /// </summary>
        public override bool HasEnableFunctionIn { get; set; } = true;
        /// <summary>
        /// Each numeric input's var_mem_offset_addr equals its value's memaddr (80 here). Its
        /// conection_mem_offset_addr steps by two from 120, one BlockId byte and one ValSel byte.
        /// These are the same pairs that InitBlockDetails reads in InIndex order.
        /// </summary>
        public umsrBlockConnection Value_Connection { get; set; } = new umsrBlockConnection()
            {
            DataType = BlockConnectionDataTyp.float_type,   
            DefaultValue = "0",    
            ShowDiagramLine = false,
            Desc = API_Strings.BF_i2c_sensoren__AOUT_XTR200__nin__VALUE__Desc,
            BindingVar = "value_var",
            BindingConnectionVar = "Value_Connection",
            InIndex = 1,
            IsIn = true,
            Label = "Value",
            conection_mem_offset_addr = 122,
            var_mem_offset_addr = 80,
            ConID = 35,
            };
        /// <summary>
        /// The GetInConValue and SetInConValue switches select these inputs by 1 to 4, the same
        /// numbers as InIndex. ConID instead carries 35 to 40.
        /// </summary>
        public umsrBlockConnection Minvalue_Connection { get; set; } = new umsrBlockConnection()
            {
            DataType = BlockConnectionDataTyp.float_type,   
            DefaultValue = "0",    
            ShowDiagramLine = false,
            Desc = API_Strings.BF_i2c_sensoren__AOUT_XTR200__nin__MINVALUE__Desc,
            BindingVar = "minvalue_var",
            BindingConnectionVar = "Minvalue_Connection",
            InIndex = 2,
            IsIn = true,
            Label = "MinValue",
            conection_mem_offset_addr = 124,
            var_mem_offset_addr = 84,
            ConID = 36,
            };
        /// <summary>
        /// DefaultValue "100" matches the backing field's initializer, so an unlinked MaxValue
        /// input starts at 100 rather than 0.
        /// </summary>
        public umsrBlockConnection Maxvalue_Connection { get; set; } = new umsrBlockConnection()
            {
            DataType = BlockConnectionDataTyp.float_type,   
            DefaultValue = "100",    
            ShowDiagramLine = false,
            Desc = API_Strings.BF_i2c_sensoren__AOUT_XTR200__nin__MAXVALUE__Desc,
            BindingVar = "maxvalue_var",
            BindingConnectionVar = "Maxvalue_Connection",
            InIndex = 3,
            IsIn = true,
            Label = "MaxValue",
            conection_mem_offset_addr = 126,
            var_mem_offset_addr = 88,
            ConID = 37,
            };
        /// <summary>
        /// Offset's ConID is 40, which skips 38 and 39. Those two belong to the OutValue and OutDAC
        /// outputs below.
        /// </summary>
        public umsrBlockConnection Offset_Connection { get; set; } = new umsrBlockConnection()
            {
            DataType = BlockConnectionDataTyp.float_type,   
            DefaultValue = "0",    
            ShowDiagramLine = false,
            Desc = API_Strings.BF_i2c_sensoren__AOUT_XTR200__nin__OFFSET__Desc,
            BindingVar = "offset_var",
            BindingConnectionVar = "Offset_Connection",
            InIndex = 4,
            IsIn = true,
            Label = "offset",
            conection_mem_offset_addr = 128,
            var_mem_offset_addr = 100,
            ConID = 40,
            };
        //..................................... OutConsTipp ..................................
        // Prefix         | Bedeutung
        //----------------|------------------------------
        //dout_           |  Digital out
        //nout_           |  Numeric out

        public umsrBlockConnection Status_OutConnection { get; set; } = new umsrBlockConnection()
            {
            DataType = BlockConnectionDataTyp.dig_type,   
            DefaultValue = "0",    
            Desc = API_Strings.BF_i2c_sensoren__AOUT_XTR200__dout__STATUS_Desc,
            BindingVar = "DigiStateOut_Bit0",
            BindingConnectionVar = "Status_OutConnection",
            InIndex = 0,
            IsIn = false,
            Label = "status",
            var_mem_offset_addr = 60,
            ConID = 0,
            };
               
        /// <summary>
        /// The inverted status output has ConID 16. GetConValue answers selector 16 by negating bit
        /// 0 of DigiStateOut, so it always shows the opposite of the status output.
        /// </summary>
        public umsrBlockConnection NotStatus_Connection { get; set; } = new umsrBlockConnection()
            {
            DataType = BlockConnectionDataTyp.dig_type,   
            DefaultValue = "0",    
            Desc = "Inverted: " + API_Strings.BF_i2c_sensoren__AOUT_XTR200__dout__STATUS_Desc,
            ShowDiagramLine = false,
            IsNot = true,
            BindingVar = "DigiStateOut_Bit16",
            BindingConnectionVar = "NotStatus_OutConnection",
            CanInSet = true,
            InIndex = 16,
            IsIn = false,
            Label = "",
            var_mem_offset_addr = 60,
            ConID = 16,
            };
        /// <summary>
        /// OutValue and OutDAC use 38 and 39 for both ConID and InIndex, and these are the
        /// selectors GetConValue and GetOutConnectionDataTyp answer for them. InitConnektionLists
        /// puts both in the output list.
        /// </summary>
        public umsrBlockConnection Outvalue_OutConnection { get; set; } = new umsrBlockConnection()
            {
            DataType = BlockConnectionDataTyp.float_type,   
            DefaultValue = "0",    
            BindingConnectionVar = "Outvalue_OutConnection",
            Desc = API_Strings.BF_i2c_sensoren__AOUT_XTR200__nout__OUTVALUE__Desc,
            BindingVar = "outvalue_var",
            InIndex = 38,
            IsIn = true,
            Label = "OutValue",
            var_mem_offset_addr = 92,
            ConID = 38,
            };
        /// <summary>
        /// OutDAC is int_type. So the int overload of GetConValue returns outdac_var without
        /// conversion, and GetOutConnectionDataTyp reports int_type for selector 39.
        /// </summary>
        public umsrBlockConnection Outdac_OutConnection { get; set; } = new umsrBlockConnection()
            {
            DataType = BlockConnectionDataTyp.int_type,
            DefaultValue = "0",
            BindingConnectionVar = "Outdac_OutConnection",
            Desc = API_Strings.BF_i2c_sensoren__AOUT_XTR200__nout__OUTDAC__Desc,
            ShowDiagramLine = false,
            BindingVar = "outdac_var",
            InIndex = 39,
            IsIn = true,
            Label = "OutDAC",
            var_mem_offset_addr = 96,
            ConID = 39,
            };
        //..................................... Interne Var ..................................
        public umsrInternVarDesc Intrerval_Us_InternVarDesc { get; set; } = new umsrInternVarDesc()
            {
            DataType = BlockConnectionDataTyp.uint32_type,   
            DefaultValue = "0",  
            BindingConnectionVar = "Intrerval_Us_InternVarDesc",
            Desc = "",
            BindingVar = "intrerval_us_var",
            CanEdit = false,
            Label = "intrerval_us",
            };
        /// <summary>
        /// intrerval_us, span_min and span_max are listed with CanEdit false and an empty
        /// description. The address and GPIO settings that follow are editable.
        /// </summary>
        public umsrInternVarDesc Span_Min_InternVarDesc { get; set; } = new umsrInternVarDesc()
            {
            DataType = BlockConnectionDataTyp.float_type,   
            DefaultValue = "0",  
            BindingConnectionVar = "Span_Min_InternVarDesc",
            Desc = "",
            BindingVar = "span_min_var",
            CanEdit = false,
            Label = "span_min",
            };
        public umsrInternVarDesc Span_Max_InternVarDesc { get; set; } = new umsrInternVarDesc()
            {
            DataType = BlockConnectionDataTyp.float_type,   
            DefaultValue = "0",  
            BindingConnectionVar = "Span_Max_InternVarDesc",
            Desc = "",
            BindingVar = "span_max_var",
            CanEdit = false,
            Label = "span_max",
            };
        /// <summary>
        /// The default is built from the same 0x4b as the field initializer and turned into decimal
        /// text by Convert.ToUInt32 and ToString, giving "75".
        /// </summary>
        public umsrInternVarDesc I2C_Addr_InternVarDesc { get; set; } = new umsrInternVarDesc()
            {
            DataType = BlockConnectionDataTyp.uint8_type,   
            DefaultValue = Convert.ToUInt32(0x4b).ToString(),
            BindingConnectionVar = "I2C_Addr_InternVarDesc",
            Desc = API_Strings.BF_i2c_sensoren__AOUT_XTR200__setting__I2C_ADDR__Desc,
            BindingVar = "i2c_addr_var",
            CanEdit = true,
            Label = "I2C Addr",
            };
        /// <summary>
        /// The GPIO settings are plain bytes that default to 0. No range check is made here, so any
        /// value from 0 to 255 reaches the device through the setters.
        /// </summary>
        public umsrInternVarDesc Mode_GPIO_InternVarDesc { get; set; } = new umsrInternVarDesc()
            {
            DataType = BlockConnectionDataTyp.uint8_type,
            DefaultValue = "0",  
            BindingConnectionVar = "Mode_GPIO_InternVarDesc",
            Desc = API_Strings.BF_i2c_sensoren__AOUT_XTR200__setting__MODE_GPIO__Desc,
            BindingVar = "mode_gpio_var",
            CanEdit = true,
            Label = "Mode GPIO",
            };
        public umsrInternVarDesc Status_GPIO_InternVarDesc { get; set; } = new umsrInternVarDesc()
            {
            DataType = BlockConnectionDataTyp.uint8_type,
            DefaultValue = "0",  
            BindingConnectionVar = "Status_GPIO_InternVarDesc",
            Desc = API_Strings.BF_i2c_sensoren__AOUT_XTR200__setting__STATUS_GPIO__Desc,
            BindingVar = "status_gpio_var",
            CanEdit = true,
            Label = "Status GPIO",
            };
        public umsrInternVarDesc Enable_GPIO_InternVarDesc { get; set; } = new umsrInternVarDesc()
            {
            DataType = BlockConnectionDataTyp.uint8_type,
            DefaultValue = "0",  
            BindingConnectionVar = "Enable_GPIO_InternVarDesc",
            Desc = API_Strings.BF_i2c_sensoren__AOUT_XTR200__setting__ENABLE_GPIO__Desc,
            BindingVar = "enable_gpio_var",
            CanEdit = true,
            Label = "Enable GPIO",
            };

        //---------------------------------------------------------------------------------------------------------------------------------------------------
        //   ██████  ██████  ███    ██ ███████ ████████ ██████  ██    ██  ██████ ████████  ██████  ██████  
        //  ██      ██    ██ ████   ██ ██         ██    ██   ██ ██    ██ ██         ██    ██    ██ ██   ██ 
        //  ██      ██    ██ ██ ██  ██ ███████    ██    ██████  ██    ██ ██         ██    ██    ██ ██████  
        //  ██      ██    ██ ██  ██ ██      ██    ██    ██   ██ ██    ██ ██         ██    ██    ██ ██   ██ 
        //   ██████  ██████  ██   ████ ███████    ██    ██   ██  ██████   ██████    ██     ██████  ██   ██  - Init Number and specialParams
        //                    
        //---------------------------------------------------------------------------------------------------------------------------------------------------
        public umsrBlock_I2C_Sensoren_Aout_XTR200(umsrSystem.umsrDevice dev) : base(dev)
            {
            // This constructor fills every default but does not set Id itself.
            SetDefaults();
            }
        /// <summary>
        /// Builds a new block with a chosen id and extension code.
        /// </summary>
        public umsrBlock_I2C_Sensoren_Aout_XTR200(umsrSystem.umsrDevice dev, byte id, int ExtCode = 0) : base(dev)
            {
            // Id is assigned before SetDefaults because the property setters that SetDefaults uses
            // compute their device address from Id.
            Id = id;
            SetDefaults();
            // ExtCode is stored only after SetDefaults, which has already run InitByExtCode with
            // whatever code MetaInfo held before. The next call repeats InitByExtCode so that the
            // chosen code takes effect.
            MetaInfo.ExtCode = ExtCode;
            InitByExtCode();

            }
        /// <summary>
        /// Rebuilds a block from a stored byte array.
        /// </summary>
        public umsrBlock_I2C_Sensoren_Aout_XTR200(umsrSystem.umsrDevice dev, byte id, byte[] ba) : base(dev)
            {
            Id = id;
            // SetDefaults resets every input link to BlockId 255 through InitConnektionLists. It
            // must therefore come before BlockInit; otherwise that reset would follow any links
            // BlockInit loads and wipe them.
            SetDefaults(); // Defaults aneutellen
            BlockInit(id, ba);
            // InitByExtCode runs again after BlockInit so it works on the data as loaded.
            InitByExtCode();
            }


        //---------------------------------------------------------------------------------------------------------------------------------------------------
        //  ██████  ███████ ███████  █████  ██    ██ ██      ████████ ███████ ██████  
        //  ██   ██ ██      ██      ██   ██ ██    ██ ██         ██    ██      ██   ██ 
        //  ██   ██ █████   █████   ███████ ██    ██ ██         ██    █████   ██   ██ 
        //  ██   ██ ██      ██      ██   ██ ██    ██ ██         ██    ██      ██   ██ 
        //  ██████  ███████ ██      ██   ██  ██████  ███████    ██    ███████ ██████  
        //
        //  BlockInit  --> wird einmal beim ersten anlegen gerufen
        //---------------------------------------------------------------------------------------------------------------------------------------------------
        public override void SetDefaults()
            {
            HasDoc = true;
            // DocFileName names the documentation page shown for this block type; HasDoc enables
            // it.
            DocFileName = "AOut_XTR200";
            // DataLength is the live data from record offset 60 up to the connection bytes at 120:
            // 8 state bytes, 12 GPIO bytes and the values (80..119).
            DataLength = 60;
            // BlockCode puts the block in the I2C sensor group, and FunctionCode selects this
            // output block within that group.
            BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_I2C_SENSOREN;
            BlockName = Resources.API_Strings.BFGroup__i2c_sensoren__Name;
            BlockLabel = "I2C";
            BlockDesc = Resources.API_Strings.BFGroup__i2c_sensoren__Desc;
            FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_I2C_SENSOREN_AOUT_XTR200;
            Name = Resources.API_Strings.BF_i2c_sensoren__AOUT_XTR200__Name;
            Desc = Resources.API_Strings.BF_i2c_sensoren__AOUT_XTR200__Desc;
            Label = "aout";
            SymbolFile = "block_image/dac1.png";
            SymbolFileOrg = "block_image/dac1.png";
            ValueVataTyp = 3448;
            IsRealIO = true;
            HasExtendedSettings = true;

            // Format is the number of decimals that GetBlockValueText rounds outvalue_var to, and
            // Unit is the text appended after that number.
            MetaInfo.Format = 2;
            MetaInfo.Name = Resources.API_Strings.BF_i2c_sensoren__AOUT_XTR200__DefaultName;
            MetaInfo.PosX = 0;
            MetaInfo.PosY = 0;
            MetaInfo.ImgAlt = 0;
            MetaInfo.SizeY = 100; // Gore Default-Größe - hier passen keine 100 Blöcke unter einader
            MetaInfo.Unit = "°C";
            MetaInfo.Setting = 65535;

            // The null check keeps one parameter object per block. A later SetDefaults call
            // therefore reuses it instead of replacing an instance that other code may already
            // hold.
            if (ParamBitField == null)
                {
                // ParamBitField ist ein pointer aud ene Instance der Klasse Param_I2C_Sensoren_Aout_XTR200Class- Kann einmalig gemacht werden
                ParamBitField = new Param_I2C_Sensoren_Aout_XTR200Class(this);
                }
#pragma warning disable 612
            // Param is marked obsolete, so warning 612 is suppressed around this single assignment
            // only.
            Param = 8;
#pragma warning restore 612

            // forceAllpropertyChanged um baseParam zu updaten
            ParamBitField?.AllPropertychanged();
            //--------------------------------- Basis-Setup fertisg --------------------------------------


            DigiStateIn = 0;

            DigiStateIn = 0; // standardmässig aus
            // These assignments go through the properties. Any one that changes a field writes it
            // to the device when Device.commands is present and raises PropertyChanged. On a fresh
            // instance nothing changes and nothing is sent, but a later SetDefaults call resets
            // and sends every value that was modified since.
            value_var = 0; 
            minvalue_var = 0; 
            maxvalue_var = 100; 
            outvalue_var = 0;
            outdac_var = 0;
            offset_var = 0; 
            intrerval_us_var = 0;
            span_min_var = 0; 
            span_max_var = 0; 
            i2c_addr_var = 0x4b; 
            mode_gpio_var = 0; 
            status_gpio_var = 0; 
            enable_gpio_var = 0;
            // Rebuilding the connection lists here also resets all five input links to BlockId 255
            // and ValSel 0.
            InitConnektionLists();
            // InitByExtCode comes last so that it sees the finished defaults and connection lists.
            InitByExtCode();
            }

        //---------------------------------------------------------------------------------------------------------------------------------------------------
        //  ██ ███    ██ ██ ████████ ██████  ██       ██████   ██████ ██   ██ 
        //  ██ ████   ██ ██    ██    ██   ██ ██      ██    ██ ██      ██  ██  
        //  ██ ██ ██  ██ ██    ██    ██████  ██      ██    ██ ██      █████   
        //  ██ ██  ██ ██ ██    ██    ██   ██ ██      ██    ██ ██      ██  ██  
        //  ██ ██   ████ ██    ██    ██████  ███████  ██████   ██████ ██   ██ 
        // InitBlock Get member Vars and Connection Values                     
        //---------------------------------------------------------------------------------------------------------------------------------------------------
        public override void InitBlockDetails(byte id, byte[] ba, ref int pos)
            {
            //------------------------- Get interne Variablen ----------------------------

            _value_var = BitConverter.ToSingle(ba, pos); pos += 4;
            // This method reads the record from pos in the order GetBlockDetails writes it: nine
            // four-byte values, four single bytes, then five BlockId/ValSel pairs, 50 bytes in
            // all. Starting at pos 0, the values fill 0 to 35, the bytes 36 to 39 and the links 40
            // to 49, and pos returns as 50. Fields are set directly, so no event fires and nothing
            // is written back. BitConverter uses the machine's byte order.
            _minvalue_var = BitConverter.ToSingle(ba, pos); pos += 4;
            _maxvalue_var = BitConverter.ToSingle(ba, pos); pos += 4;
            _outvalue_var = BitConverter.ToSingle(ba, pos); pos += 4;
            // outdac is read as a signed int, and _intrerval_us_var below as an unsigned int.
            // Reading either one with ToSingle would produce a different number from the same
            // bits.
            _outdac_var = BitConverter.ToInt32(ba, pos); pos += 4;
            _offset_var = BitConverter.ToSingle(ba, pos); pos += 4;
            _intrerval_us_var = BitConverter.ToUInt32(ba, pos); pos += 4;
            _span_min_var = BitConverter.ToSingle(ba, pos); pos += 4;
            _span_max_var = BitConverter.ToSingle(ba, pos); pos += 4;
            // The four settings bytes follow directly. An array too short for any of these reads
            // makes the indexer or BitConverter throw, leaving the fields read so far already
            // changed.
            _i2c_addr_var = ba[pos++];
            _mode_gpio_var = ba[pos++];
            _status_gpio_var = ba[pos++];
            _enable_gpio_var = ba[pos++];

            // The link pairs follow in InIndex order, Enable first, and overwrite the 255/0 reset
            // made by InitConnektionLists. BlockDataDetailsUpdate does not read these bytes.
            Enable_Connection.BlockId = ba[pos++];
            Enable_Connection.ValSel = ba[pos++];
            Value_Connection.BlockId = ba[pos++];
            Value_Connection.ValSel = ba[pos++];
            Minvalue_Connection.BlockId = ba[pos++];
            Minvalue_Connection.ValSel = ba[pos++];
            Maxvalue_Connection.BlockId = ba[pos++];
            Maxvalue_Connection.ValSel = ba[pos++];
            Offset_Connection.BlockId = ba[pos++];
            Offset_Connection.ValSel = ba[pos++];

            }

        //---------------------------------------------------------------------------------------------------------------------------------------------------
        //  ██████  ██       ██████   ██████ ██   ██         ██████   █████  ████████  █████           ██     ██ ██████  
        //  ██   ██ ██      ██    ██ ██      ██  ██          ██   ██ ██   ██    ██    ██   ██         ██     ██      ██ 
        //  ██████  ██      ██    ██ ██      █████           ██   ██ ███████    ██    ███████        ███  █  ██  █████  
        //  ██   ██ ██      ██    ██ ██      ██  ██          ██   ██ ██   ██    ██    ██   ██        ██ ███ ██      ██ 
        //  ██████  ███████  ██████   ██████ ██   ██ ███████ ██████  ██   ██    ██    ██   ██ ███████ ███ ███  ██████   -  DataTep only
        //                                                                                                  
        //---------------------------------------------------------------------------------------------------------------------------------------------------
        public override void BlockDataDetailsUpdate(byte[] ba, ref int pos)
            {
            // Refreshes the values from live data in the same order as InitBlockDetails but stops
            // after the four settings bytes. That is 40 bytes, so pos ends 40 past its start and
            // the link bytes are left unread. A field is stored, and PropertyChanged raised, only
            // when the new value differs. Because the backing field is written directly, nothing
            // is sent back to the device.
            int iTemp;
            byte bTemp;
            UInt32 uiTemp;
            float floatTemp;
            //--------------------------- Get interne Variablen ----------------------------
            floatTemp = BitConverter.ToSingle(ba, pos); pos += 4;
            // Floats are compared with !=, so a NaN read from the record never equals the stored
            // NaN and raises PropertyChanged on every update. By contrast, +0 and -0 compare equal
            // and raise nothing.
            if (_value_var != floatTemp)
                {
                _value_var = floatTemp;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(value_var)));
                }
            floatTemp = BitConverter.ToSingle(ba, pos); pos += 4;
            if (_minvalue_var != floatTemp)
                {
                _minvalue_var = floatTemp;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(minvalue_var)));
                }
            floatTemp = BitConverter.ToSingle(ba, pos); pos += 4;
            if (_maxvalue_var != floatTemp)
                {
                _maxvalue_var = floatTemp;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(maxvalue_var)));
                }
            floatTemp = BitConverter.ToSingle(ba, pos); pos += 4;
            if (_outvalue_var != floatTemp)
                {
                _outvalue_var = floatTemp;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(outvalue_var)));
                }
            // outdac again uses the int reader, matching InitBlockDetails byte for byte.
            iTemp = BitConverter.ToInt32(ba, pos); pos += 4;
            if (_outdac_var != iTemp)
                {
                _outdac_var = iTemp;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(outdac_var)));
                }
            floatTemp = BitConverter.ToSingle(ba, pos); pos += 4;
            if (_offset_var != floatTemp)
                {
                _offset_var = floatTemp;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(offset_var)));
                }
            // The interval uses the unsigned reader, again matching InitBlockDetails.
            uiTemp = BitConverter.ToUInt32(ba, pos); pos += 4;
            if (_intrerval_us_var != uiTemp)
                {
                _intrerval_us_var = uiTemp;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(intrerval_us_var)));
                }
            floatTemp = BitConverter.ToSingle(ba, pos); pos += 4;
            if (_span_min_var != floatTemp)
                {
                _span_min_var = floatTemp;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(span_min_var)));
                }
            floatTemp = BitConverter.ToSingle(ba, pos); pos += 4;
            if (_span_max_var != floatTemp)
                {
                _span_max_var = floatTemp;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(span_max_var)));
                }
            // A single byte needs no conversion. For example, a change from 0x4b to another
            // address raises PropertyChanged for i2c_addr_var but writes nothing to the device.
            bTemp = ba[pos++];
            if (_i2c_addr_var != bTemp)
                {
                _i2c_addr_var = bTemp;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(i2c_addr_var)));
                }
            bTemp = ba[pos++];
            if (_mode_gpio_var != bTemp)
                {
                _mode_gpio_var = bTemp;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(mode_gpio_var)));
                }
            bTemp = ba[pos++];
            if (_status_gpio_var != bTemp)
                {
                _status_gpio_var = bTemp;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(status_gpio_var)));
                }
            bTemp = ba[pos++];
            if (_enable_gpio_var != bTemp)
                {
                _enable_gpio_var = bTemp;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(enable_gpio_var)));
                }
            }

        //---------------------------------------------------------------------------------------------------------------------------------------------------
        //  ██████   ██████  ███    ██ ███    ███ ███████         ████████  ██████      ███    ███ ███████ ███    ███ 
        // ██       ██    ██ ████   ██ ████  ████ ██                 ██    ██    ██     ████  ████ ██      ████  ████ 
        // ██   ███ ██    ██ ██ ██  ██ ██ ████ ██ ███████            ██    ██    ██     ██ ████ ██ █████   ██ ████ ██ 
        // ██    ██ ██    ██ ██  ██ ██ ██  ██  ██      ██            ██    ██    ██     ██  ██  ██ ██      ██  ██  ██ 
        //  ██████   ██████  ██   ████ ██      ██ ███████            ██     ██████      ██      ██ ███████ ██      ██ 
        // get Data to save em als *.jsic                                                                              
        //---------------------------------------------------------------------------------------------------------------------------------------------------
        public override void GetBlockDetails(byte id, byte[] ba, ref int pos)
            {
            //--------------------------- Put interne Variablen ----------------------------

            byte[] _float1 = BitConverter.GetBytes(value_var);
            // Writes the 50-byte layout that InitBlockDetails reads, starting at pos. ba must have
            // 50 bytes free past pos, or BlockCopy and the indexer throw. Values come from the
            // property getters. Every BitConverter array here is four bytes long, so pos += 4
            // matches _float1.Length, including for the int and uint values.
            System.Buffer.BlockCopy(_float1, 0, ba, pos, _float1.Length); pos += 4;
            _float1 = BitConverter.GetBytes(minvalue_var);
            System.Buffer.BlockCopy(_float1, 0, ba, pos, _float1.Length); pos += 4;
            _float1 = BitConverter.GetBytes(maxvalue_var);
            System.Buffer.BlockCopy(_float1, 0, ba, pos, _float1.Length); pos += 4;
            _float1 = BitConverter.GetBytes(outvalue_var);
            System.Buffer.BlockCopy(_float1, 0, ba, pos, _float1.Length); pos += 4;
            // GetBytes with outdac_var picks the int overload, so the value is stored as a
            // four-byte integer rather than converted to float.
            _float1 = BitConverter.GetBytes(outdac_var);
            System.Buffer.BlockCopy(_float1, 0, ba, pos, _float1.Length); pos += 4;
            _float1 = BitConverter.GetBytes(offset_var);
            System.Buffer.BlockCopy(_float1, 0, ba, pos, _float1.Length); pos += 4;
            // The uint overload keeps intrerval_us_var's bits as an unsigned integer, matching
            // ToUInt32 on the read side.
            _float1 = BitConverter.GetBytes(intrerval_us_var);
            System.Buffer.BlockCopy(_float1, 0, ba, pos, _float1.Length); pos += 4;
            _float1 = BitConverter.GetBytes(span_min_var);
            System.Buffer.BlockCopy(_float1, 0, ba, pos, _float1.Length); pos += 4;
            _float1 = BitConverter.GetBytes(span_max_var);
            System.Buffer.BlockCopy(_float1, 0, ba, pos, _float1.Length); pos += 4;
            // The byte fields are stored as they are, in the same order as the reads in
            // InitBlockDetails.
            ba[pos++] = i2c_addr_var;
            ba[pos++] = mode_gpio_var;
            ba[pos++] = status_gpio_var;
            ba[pos++] = enable_gpio_var;

            // Links are written in Enable, Value, MinValue, MaxValue, Offset order. An input still
            // as InitConnektionLists left it writes 255 and 0.
            ba[pos++] = Enable_Connection.BlockId;
            ba[pos++] = Enable_Connection.ValSel;
            ba[pos++] = Value_Connection.BlockId;
            ba[pos++] = Value_Connection.ValSel;
            ba[pos++] = Minvalue_Connection.BlockId;
            ba[pos++] = Minvalue_Connection.ValSel;
            ba[pos++] = Maxvalue_Connection.BlockId;
            ba[pos++] = Maxvalue_Connection.ValSel;
            ba[pos++] = Offset_Connection.BlockId;
            ba[pos++] = Offset_Connection.ValSel;
            }

        //---------------------------------------------------------------------------------------------------------------------------------------------------
        // ██    ██  █████  ██████  ██ ███████ ███    ███      ██████  ███████ ████████ 
        // ██    ██ ██   ██ ██   ██ ██ ██      ████  ████     ██       ██         ██    
        // ██    ██ ███████ ██████  ██ █████   ██ ████ ██     ██   ███ █████      ██    
        //  ██  ██  ██   ██ ██   ██ ██ ██      ██  ██  ██     ██    ██ ██         ██    
        //   ████   ██   ██ ██   ██ ██ ███████ ██      ██      ██████  ███████    ██    
        //---------------------------------------------------------------------------------------------------------------------------------------------------
        public bool digin_Enable
            {
            get
                {
                // Bit 0 of DigiStateIn is the enable input. Only that bit is tested, so the other
                // bits do not affect the result.
                return (DigiStateIn & 0x1) != 0;
                }
            set
                {
                // The setter compares against the current bit first, so assigning the same state
                // changes nothing and raises no event.
                bool oldval = (DigiStateIn & 0x1) != 0;
                if (value != oldval)
                    {
                    if (value)
                        {
                        DigiStateIn |= 0x01;
                        }
                    else
                        {
                        // ~0x01 is the int -2. Unchecked conversion turns it into the 16-bit mask
                        // 0xFFFE, which clears bit 0 and keeps the rest. For example, DigiStateIn
                        // 0x0005 becomes 0x0004.
                        DigiStateIn &= unchecked((UInt16)~0x01);
                        }
                    // Only this property's change is announced. Nothing in this setter writes to
                    // the device; WriteInValaue(0) is what sends DigiStateIn.
                    OnPropertyChanged(nameof(digin_Enable));
                    }
                }
            }

        /// <summary>
        /// Reports the enable input through the base class's DigiStateIn_Bit0. The setter ignores
        /// its value, so assigning this property has no effect.
        /// </summary>
        public override bool IsEnableInSet
            {
            get
                {
                return DigiStateIn_Bit0 != 0;
                }
            set
                {
                }
            }
        //---------------------------------------------------------------------------------------------------------------------------------------------------
        // ██       ██████   ██████  ██    ██     ██████  ██    ██ ████████ 
        // ██      ██    ██ ██    ██ ██    ██     ██   ██  ██  ██     ██    
        // ██      ██    ██ ██    ██ ██    ██     ██████    ████      ██    
        // ██      ██    ██ ██    ██  ██  ██      ██   ██    ██       ██    
        // ███████  ██████   ██████    ████       ██████     ██       ██    
        //---------------------------------------------------------------------------------------------------------------------------------------------------

        public bool digout_Status
            {
            get
                {
                // Bit 0 of DigiStateOut is the status output and is exposed read-only here.
                // GetConValue derives the inverted output from the same bit.
                return (DigiStateOut & 0x1) != 0;
                }
            }
        //---------------------------------------------------------------------------------------------------------------------------------------------------
        // ██ ███    ██ ████████ ███████ ██████  ███    ██      ██    ██  █████  ██████  
        // ██ ████   ██    ██    ██      ██   ██ ████   ██      ██    ██ ██   ██ ██   ██ 
        // ██ ██ ██  ██    ██    █████   ██████  ██ ██  ██      ██    ██ ███████ ██████  
        // ██ ██  ██ ██    ██    ██      ██   ██ ██  ██ ██       ██  ██  ██   ██ ██   ██ 
        // ██ ██   ████    ██    ███████ ██   ██ ██   ████        ████   ██   ██ ██   ██ 
        //---------------------------------------------------------------------------------------------------------------------------------------------------
        public float value_var
            {
            get
                {
                return _value_var;
                }
            set
                {
                // Every value property below follows this pattern: skip if unchanged, send the new
                // bytes to Id * 200 + offset when Device and its commands exist, then store the
                // value and notify. For example, block Id 3 writes value_var's four float bytes at
                // 3 * 200 + 80 = 680.
                if (_value_var != value)
                    {
                    // Without a device or command channel the value is still stored and announced,
                    // so it changes only locally.
                    if (Device != null)
                        {
                        if (Device.commands != null)
                            {
                            // The write comes before the field update, so if the call throws, the
                            // field keeps its old value and no event is raised.
                            Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 80u, (uint)4, BitConverter.GetBytes(value));
                            }
                        }
                    _value_var = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(value_var)));
                    }
                }
            }
        public float minvalue_var
            {
            get
                {
                return _minvalue_var;
                }
            set
                {
                if (_minvalue_var != value)
                    {
                    if (Device != null)
                        {
                        if (Device.commands != null)
                            {
                            // Same pattern at offset 84. For Id 0 the address is simply 84.
                            Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 84u, (uint)4, BitConverter.GetBytes(value));
                            }
                        }
                    _minvalue_var = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(minvalue_var)));
                    }
                }
            }
        public float maxvalue_var
            {
            get
                {
                return _maxvalue_var;
                }
            set
                {
                if (_maxvalue_var != value)
                    {
                    if (Device != null)
                        {
                        if (Device.commands != null)
                            {
                            // Same pattern at offset 88. SetInConValue selector 3 reaches the
                            // device through this line.
                            Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 88u, (uint)4, BitConverter.GetBytes(value));
                            }
                        }
                    _maxvalue_var = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(maxvalue_var)));
                    }
                }
            }
        public float outvalue_var
            {
            get
                {
                return _outvalue_var;
                }
            // BlockDataDetailsUpdate refreshes outvalue_var from live data without going through
            // this setter. A local assignment, by contrast, is sent to offset 92.
            set
                {
                if (_outvalue_var != value)
                    {
                    if (Device != null)
                        {
                        if (Device.commands != null)
                            {
                            Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 92u, (uint)4, BitConverter.GetBytes(value));
                            }
                        }
                    _outvalue_var = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(outvalue_var)));
                    }
                }
            }
        public int outdac_var
            {
            get
                {
                return _outdac_var;
                }
            set
                {
                if (_outdac_var != value)
                    {
                    if (Device != null)
                        {
                        if (Device.commands != null)
                            {
                            // The int overload of GetBytes gives four bytes for offset 96, the
                            // same size as the float values.
                            Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 96u, (uint)4, BitConverter.GetBytes(value));
                            }
                        }
                    _outdac_var = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(outdac_var)));
                    }
                }
            }
        public float offset_var
            {
            get
                {
                return _offset_var;
                }
            set
                {
                if (_offset_var != value)
                    {
                    if (Device != null)
                        {
                        if (Device.commands != null)
                            {
                            // Offset 100. For example, block Id 1 writes at 300.
                            Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 100u, (uint)4, BitConverter.GetBytes(value));
                            }
                        }
                    _offset_var = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(offset_var)));
                    }
                }
            }
        public UInt32 intrerval_us_var
            {
            get
                {
                return _intrerval_us_var;
                }
            set
                {
                if (_intrerval_us_var != value)
                    {
                    if (Device != null)
                        {
                        if (Device.commands != null)
                            {
                            // The uint overload keeps the interval's four bytes unsigned, at
                            // offset 104.
                            Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 104u, (uint)4, BitConverter.GetBytes(value));
                            }
                        }
                    _intrerval_us_var = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(intrerval_us_var)));
                    }
                }
            }
        public float span_min_var
            {
            get
                {
                return _span_min_var;
                }
            set
                {
                if (_span_min_var != value)
                    {
                    if (Device != null)
                        {
                        if (Device.commands != null)
                            {
                            // Offset 108. Like every setter here, it writes only when the value
                            // actually differs.
                            Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 108u, (uint)4, BitConverter.GetBytes(value));
                            }
                        }
                    _span_min_var = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(span_min_var)));
                    }
                }
            }
        public float span_max_var
            {
            get
                {
                return _span_max_var;
                }
            set
                {
                if (_span_max_var != value)
                    {
                    if (Device != null)
                        {
                        if (Device.commands != null)
                            {
                            // Offset 112. With the largest byte Id, 255, the address is 255 * 200
                            // + 112 = 51112.
                            Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 112u, (uint)4, BitConverter.GetBytes(value));
                            }
                        }
                    _span_max_var = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(span_max_var)));
                    }
                }
            }
        public byte i2c_addr_var
            {
            get
                {
                return _i2c_addr_var;
                }
            set
                {
                if (_i2c_addr_var != value)
                    {
                    if (Device != null)
                        {
                        if (Device.commands != null)
                            {
                            // The byte settings are sent with size 1 to the one-byte slots at
                            // offsets 116 to 119. The value is widened to short before GetBytes.
                            Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 116u, (uint)1, BitConverter.GetBytes((short)value));
                            }
                        }
                    _i2c_addr_var = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(i2c_addr_var)));
                    }
                }
            }
        public byte mode_gpio_var
            {
            get
                {
                return _mode_gpio_var;
                }
            set
                {
                if (_mode_gpio_var != value)
                    {
                    if (Device != null)
                        {
                        if (Device.commands != null)
                            {
                            // Offset 117, one byte, following the same pattern as the address
                            // setting.
                            Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 117u, (uint)1, BitConverter.GetBytes((short)value));
                            }
                        }
                    _mode_gpio_var = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(mode_gpio_var)));
                    }
                }
            }
        public byte status_gpio_var
            {
            get
                {
                return _status_gpio_var;
                }
            set
                {
                if (_status_gpio_var != value)
                    {
                    if (Device != null)
                        {
                        if (Device.commands != null)
                            {
                            // Offset 118, one byte.
                            Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 118u, (uint)1, BitConverter.GetBytes((short)value));
                            }
                        }
                    _status_gpio_var = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(status_gpio_var)));
                    }
                }
            }
        public byte enable_gpio_var
            {
            get
                {
                return _enable_gpio_var;
                }
            set
                {
                if (_enable_gpio_var != value)
                    {
                    if (Device != null)
                        {
                        if (Device.commands != null)
                            {
                            // Offset 119, the last byte before the link pairs that start at 120.
                            Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 119u, (uint)1, BitConverter.GetBytes((short)value));
                            }
                        }
                    _enable_gpio_var = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(enable_gpio_var)));
                    }
                }
            }
        //---------------------------------------------------------------------------------------------------------------------------------------------------
        // ██ ███    ██ ██ ████████     ██      ██ ███████ ████████ ███████ 
        // ██ ████   ██ ██    ██        ██      ██ ██         ██    ██      
        // ██ ██ ██  ██ ██    ██        ██      ██ ███████    ██    ███████ 
        // ██ ██  ██ ██ ██    ██        ██      ██      ██    ██         ██ 
        // ██ ██   ████ ██    ██        ███████ ██ ███████    ██    ███████ 
        // Liste der einhgänge initalisirern LogicEditor und Online
        //---------------------------------------------------------------------------------------------------------------------------------------------------
        public void InitConnektionLists()
            {
            // Builds new input, output and internal-variable lists on every call and replaces the
            // three arrays at the end. Calling it again therefore yields new arrays holding the
            // same connection objects.
            System.Collections.Generic.List<umsrBlockConnection> Il = new System.Collections.Generic.List<umsrBlockConnection>();
            System.Collections.Generic.List<umsrBlockConnection> Ol = new System.Collections.Generic.List<umsrBlockConnection>();
            System.Collections.Generic.List<umsrInternVarDesc> Varl = new System.Collections.Generic.List<umsrInternVarDesc>();
            // Each input link is reset to BlockId 255 and ValSel 0 before it is listed. Calling
            // this after links were loaded would erase them.
            Enable_Connection.BlockId = 255;
            Enable_Connection.ValSel = 0;
            Il.Add(Enable_Connection);
            Value_Connection.BlockId = 255;
            Value_Connection.ValSel = 0;
            Il.Add(Value_Connection);
            Minvalue_Connection.BlockId = 255;
            Minvalue_Connection.ValSel = 0;
            Il.Add(Minvalue_Connection);
            Maxvalue_Connection.BlockId = 255;
            Maxvalue_Connection.ValSel = 0;
            Il.Add(Maxvalue_Connection);
            Offset_Connection.BlockId = 255;
            Offset_Connection.ValSel = 0;
            Il.Add(Offset_Connection);
         
            // Outputs are listed in the order status, inverted status, OutValue, OutDAC. Outputs
            // carry no link pair here, so their BlockId and ValSel are left untouched.
            Ol.Add(Status_OutConnection);
            Ol.Add(NotStatus_Connection);
            Ol.Add(Outvalue_OutConnection);
            Ol.Add(Outdac_OutConnection);

            // Internal variables are listed in the same order as their declarations. Unlike the
            // connections, they are not given a parentblock.
            Varl.Add(Intrerval_Us_InternVarDesc);
            Varl.Add(Span_Min_InternVarDesc);
            Varl.Add(Span_Max_InternVarDesc);
            Varl.Add(I2C_Addr_InternVarDesc);
            Varl.Add(Mode_GPIO_InternVarDesc);
            Varl.Add(Status_GPIO_InternVarDesc);
            Varl.Add(Enable_GPIO_InternVarDesc);

            // Counts are split by DataType, and anything not dig_type counts as numeric. With the
            // lists above, this gives 2 numeric and 2 digital outputs, and 4 numeric inputs and 1
            // digital input.
            NumericOutConnectionCount = Ol.Where(b => b.DataType != BlockConnectionDataTyp.dig_type).Count();
            NumericInConnectionCout = Il.Where(b => b.DataType != BlockConnectionDataTyp.dig_type).Count();
            DigitalOutConnectionCount = Ol.Where(b => b.DataType == BlockConnectionDataTyp.dig_type).Count();
            DigitalInConnectionCount = Il.Where(b => b.DataType == BlockConnectionDataTyp.dig_type).Count();

            // Every input and output connection is pointed back to this block.
            foreach (umsrBlockConnection _conec in Il)
                {
                _conec.parentblock = this;
                }

            foreach (umsrBlockConnection _conec in Ol)
                {
                _conec.parentblock = this;
                }

            // The arrays built from the local lists are what the block exposes once this method
            // returns.
            InConnectionList = Il.ToArray();
            OutConnectionList = Ol.ToArray();
            InternVariableList = Varl.ToArray();
            }
        //--------------------------------------------------  GetInValue()  -------
        //  Value = ( DigiStateIn >> Valsel ) & 0x1;
        public override bool GetInConValue(int valsel, ref bool val)
            {
            // Selectors follow InIndex: 0 is the enable bit, and 1 to 4 are Value, MinValue,
            // MaxValue and Offset. Numbers count as true when non-zero, so 0.001 gives true and
            // -0.0 gives false. An unknown selector leaves val untouched and returns false.
            switch (valsel)
                {
                case 0:     // Digital-In
                    val = ((DigiStateIn & 0x1) != 0) ? true : false;
                    return true;
                case 1:     // Numeric-In
                    val = (value_var != 0) ? true : false;
                    return true;
                case 2:     // Numeric-In
                    val = (minvalue_var != 0) ? true : false;
                    return true;
                case 3:     // Numeric-In
                    val = (maxvalue_var != 0) ? true : false;
                    return true;
                case 4:     // Numeric-In
                    val = (offset_var != 0) ? true : false;
                    return true;
                }
            return false;
            }
        /// <summary>
        /// Same selectors as an int. Floats are cast, which truncates toward zero: 2.9 gives 2 and
        /// -2.9 gives -2.
        /// </summary>
        public override bool GetInConValue(int valsel, ref int val)
            {
            switch (valsel)
                {
                case 0:     // Digital-In
                    val = ((DigiStateIn & 0x1) != 0) ? 1 : 0;
                    return true;
                case 1:     // Numeric-In
                    val = (int)value_var;
                    return true;
                case 2:     // Numeric-In
                    val = (int)minvalue_var;
                    return true;
                case 3:     // Numeric-In
                    val = (int)maxvalue_var;
                    return true;
                case 4:     // Numeric-In
                    val = (int)offset_var;
                    return true;
                }
            return false;
            }
        /// <summary>
        /// As floats, the enable bit becomes 1 or 0 and the numeric inputs pass through unchanged.
        /// </summary>
        public override bool GetInConValue(int valsel, ref float val)
            {
            switch (valsel)
                {
                case 0:     // Digital-In
                    val = ((DigiStateIn & 0x1) != 0) ? (float)1 : 0;
                    return true;
                case 1:     // Numeric-In
                    val = (float)value_var;
                    return true;
                case 2:     // Numeric-In
                    val = (float)minvalue_var;
                    return true;
                case 3:     // Numeric-In
                    val = (float)maxvalue_var;
                    return true;
                case 4:     // Numeric-In
                    val = (float)offset_var;
                    return true;
                }
            return false;
            }
        /// <summary>
        /// This overload has no success flag. An unknown selector returns 0, which cannot be told
        /// apart from an input that really is 0.
        /// </summary>
        public override double GetInConValue(int valsel)
            {
            switch (valsel)
                {
                case 0:     // Digital-In
                    if ((DigiStateIn & 0x1) != 0)
                        return 1;
                    else
                        return 0;
                case 1:     // Numeric-In
                    return (double)value_var;
                case 2:     // Numeric-In
                    return (double)minvalue_var;
                case 3:     // Numeric-In
                    return (double)maxvalue_var;
                case 4:     // Numeric-In
                    return (double)offset_var;
                }
            return 0;
            }
        //--------------------------------------------------  SetInValue()  -------
        public override void SetInConValue(int valsel, bool val)
            {
            // Case 0 flips bit 0 of DigiStateIn directly rather than through digin_Enable. Cases 1
            // to 4 go through the property setters, so a changed value is also written to the
            // device when a command channel exists. Unknown selectors are ignored.
            switch (valsel)
                {
                case 0:     // Digital-In
                    if (val == true)
                        DigiStateIn |= (ushort)0x01;
                    else
                        DigiStateIn &= unchecked((ushort)~0x01);
                    break;
                case 1:     // Numeric-In
                    // A bool input is stored as 1 or 0 in the float field.
                    value_var = val ? (float)1 : 0;
                    break;
                case 2:     // Numeric-In
                    minvalue_var = val ? (float)1 : 0;
                    break;
                case 3:     // Numeric-In
                    maxvalue_var = val ? (float)1 : 0;
                    break;
                case 4:     // Numeric-In
                    offset_var = val ? (float)1 : 0;
                    break;
                }
            }
        public override void SetInConValue(int valsel, int val)
            {
            switch (valsel)
                {
                case 0:     // Digital-In
                    // Any non-zero int sets the enable bit, so 2 and -1 both count as on.
                    if (val != 0)
                        DigiStateIn |= (ushort)0x01;
                    else
                        DigiStateIn &= unchecked((ushort)~0x01);
                    break;
                case 1:     // Numeric-In
                    // The int is converted to float. Above 2^24 precision is lost; for example,
                    // 16777217 is stored as 16777216.
                    value_var = val;
                    break;
                case 2:     // Numeric-In
                    minvalue_var = val;
                    break;
                case 3:     // Numeric-In
                    maxvalue_var = val;
                    break;
                case 4:     // Numeric-In
                    offset_var = val;
                    break;
                }
            }
        public override void SetInConValue(int valsel, float val)
            {
            switch (valsel)
                {
                case 0:     // Digital-In
                    // A float counts as on unless it is exactly 0, so 0.0001 switches enable on.
                    // NaN is also unequal to 0 and switches it on.
                    if (val != 0)
                        DigiStateIn |= (ushort)0x01;
                    else
                        DigiStateIn &= unchecked((ushort)~0x01);
                    break;
                case 1:     // Numeric-In
                    value_var = (float)val;
                    break;
                case 2:     // Numeric-In
                    minvalue_var = (float)val;
                    break;
                case 3:     // Numeric-In
                    maxvalue_var = (float)val;
                    break;
                case 4:     // Numeric-In
                    offset_var = (float)val;
                    break;
                }
            }
        /// <summary>
        /// Sends the current value of one input to the device on demand, even if it has not changed
        /// locally. It holds the shared umsrBlock.DataUpdateLock while doing so.
        /// </summary>
        public override void WriteInValaue(int valsel)
            {
            // Waits up to 1000 ms for the lock. If the lock is not obtained, the method returns
            // without sending anything and gives the caller no sign. The return sits before try,
            // so Exit in finally runs only when the lock was actually taken.
            if (!System.Threading.Monitor.TryEnter(umsrBlock.DataUpdateLock, 1000))
                return;
            try
                {
                byte[] ba = null;
                int offset = 0;
                switch (valsel)
                    {
                    case 0: // Enable - Digital-In
                        {
                        // The enable input sends the whole DigiStateIn at DigiStateInAddrOffset,
                        // not just bit 0, so the other input bits are written as well.
                        ba = BitConverter.GetBytes(this.DigiStateIn);
                        offset = DigiStateInAddrOffset;
                        break;
                        }
                    case 1: // Value - Numeric-In
                        {
                        ba = BitConverter.GetBytes(this.value_var);
                        // Each numeric input sends its four float bytes at the offset held in its
                        // memaddr field.
                        offset = (int)this.value_var_memaddr;
                        break;
                        }
                    case 2: // Minvalue - Numeric-In
                        {
                        ba = BitConverter.GetBytes(this.minvalue_var);
                        offset = (int)this.minvalue_var_memaddr;
                        break;
                        }
                    case 3: // Maxvalue - Numeric-In
                        {
                        ba = BitConverter.GetBytes(this.maxvalue_var);
                        // For example, Id 2 with selector 3 writes maxvalue_var at 2 * 200 + 88 =
                        // 488.
                        offset = (int)this.maxvalue_var_memaddr;
                        break;
                        }
                    case 4: // Offset - Numeric-In
                        {
                        ba = BitConverter.GetBytes(this.offset_var);
                        offset = (int)this.offset_var_memaddr;
                        break;
                        }
                    }
                // An unknown selector leaves ba null, so nothing is sent.
                if (ba != null)
                    {
                    // The address follows the same Id * 200 + offset scheme as the setters, and
                    // the size is taken from the byte array.
                    Device.commands.umsr_BlockSetBlockConfig(Id * 200u + (UInt32)offset
                        , (UInt32)ba.Length, ba);
                    }
                }
            finally
                {
                System.Threading.Monitor.Exit(umsrBlock.DataUpdateLock);
                }
            }

        //--------------------------------------------------  GetConValue()  -------
        public override bool GetConValue(int valsel, ref bool val)
            {
            // Output selectors follow ConID: 200 is the block's Status, 0 the status bit, 16 its
            // inverse, 38 OutValue and 39 OutDAC. Any other selector returns false and leaves val
            // untouched.
            switch (valsel)
                {
                case 200: // Modul-/Funktionsstatus
                    // Any non-zero Status code reads as true.
                    val = Status != 0;
                    return true;
                case 0: // Status - Digital-Out
                    val = ((DigiStateOut & 0x1) != 0) ? true : false;
                    return true;
                case 16: // Status - inverted
                    // The inverse is derived from bit 0 on each call, so it always holds the
                    // opposite of selector 0.
                    val = ((DigiStateOut & 0x1) == 0) ? true : false;
                    return true;
                case 38: // outvalue - Numeric-Out
                    val = (outvalue_var != 0) ? true : false;
                    return true;
                case 39: // outdac - Numeric-Out
                    val = (outdac_var != 0) ? true : false;
                    return true;
                }
            return false;
            }
        public override bool GetConValue(int valsel, ref int val)
            {
            switch (valsel)
                {
                case 200: // Modul-/Funktionsstatus
                    // The full Status number is passed through unchanged.
                    val = Status;
                    return true;
                case 0: // Status - Digital-Out
                    val = ((DigiStateOut & 0x1) != 0) ? 1 : 0;
                    return true;
                case 16: // Status - inverted
                    val = ((DigiStateOut & 0x1) == 0) ? 1 : 0;
                    return true;
                case 38: // outvalue - Numeric-Out
                    // outvalue is truncated toward zero, so 7.8 gives 7.
                    val = (int)outvalue_var;
                    return true;
                case 39: // outdac - Numeric-Out
                    val = (int)outdac_var;
                    return true;
                }
            return false;
            }

        public override bool GetConValue(int valsel, ref float val)
            {
            switch (valsel)
                {
                case 200: // Modul-/Funktionsstatus
                    // Status is converted to float so it can travel on a float link.
                    val = Status;
                    return true;
                case 0: // Status - Digital-Out
                    val = ((DigiStateOut & 0x1) != 0) ? 1 : 0;
                    return true;
                case 16: // Status - inverted
                    val = ((DigiStateOut & 0x1) == 0) ? 1 : 0;
                    return true;
                case 38: // outvalue - Numeric-Out
                    val = (float)outvalue_var;
                    return true;
                case 39: // outdac - Numeric-Out
                    // outdac's int is converted to float. Values above 2^24 in magnitude may be
                    // rounded.
                    val = (float)outdac_var;
                    return true;
                }
            return false;
            }

        public override BlockConnectionDataTyp GetOutConnectionDataTyp(int valsel)
            {
            // These types match the output connection definitions, and selector 200 reports
            // int_type. Any other selector returns No.
            switch (valsel)
                {
                case 200: // Modul-/Funktionsstatus
                    return BlockConnectionDataTyp.int_type;
                case 0: // Status - Digital-Out
                    return BlockConnectionDataTyp.dig_type;
                case 16: // Status - inverted
                    return BlockConnectionDataTyp.dig_type;
                case 38: // outvalue - Numeric-Out
                    return BlockConnectionDataTyp.float_type;
                case 39: // outdac - Numeric-Out
                    return BlockConnectionDataTyp.int_type;
                }
            return BlockConnectionDataTyp.No;
            }

        public override BlockConnectionDataTyp GetInConnectionDataTyp(int valsel)
            {
            // Input types follow InIndex, and all four numeric inputs are float_type. Any other
            // selector, including the output-only 38 and 39, returns No.
            switch (valsel)
                {
                case 0: // Enable - Digital-In
                    return BlockConnectionDataTyp.dig_type;
                case 1: // Value - Numeric-In
                    return BlockConnectionDataTyp.float_type;
                case 2: // Minvalue - Numeric-In
                    return BlockConnectionDataTyp.float_type;
                case 3: // Maxvalue - Numeric-In
                    return BlockConnectionDataTyp.float_type;
                case 4: // Offset - Numeric-In
                    return BlockConnectionDataTyp.float_type;
                }

            return BlockConnectionDataTyp.No;
            }

        //---------------------------------------------------------------------------------------------------------------------------------------------------
        //  █████  ██████  ██████  ██ ████████  ██████  ███    ██  █████  ██          ███████  ██████ ████████ ██    ██ ██████  ███████ 
        // ██   ██ ██   ██ ██   ██ ██    ██    ██    ██ ████   ██ ██   ██ ██          ██      ██         ██    ██    ██ ██   ██ ██      
        // ███████ ██   ██ ██   ██ ██    ██    ██    ██ ██ ██  ██ ███████ ██          █████   ██         ██    ██    ██ ██████  █████   
        // ██   ██ ██   ██ ██   ██ ██    ██    ██    ██ ██  ██ ██ ██   ██ ██          ██      ██         ██    ██    ██ ██   ██ ██      
        // ██   ██ ██████  ██████  ██    ██     ██████  ██   ████ ██   ██ ███████     ██       ██████    ██     ██████  ██   ██ ███████ 
        //---------------------------------------------------------------------------------------------------------------------------------------------------
        protected override string GetInitStatusDescription(byte code)
            {
            // Maps this block's own init status codes 0x01, 0x02, 0x03 and 0x10 to texts looked up
            // by resource name in the current API_Strings culture. Every other code, including 0,
            // goes to the base class. ResourceManager.GetString returns null when a name is
            // missing, and that null is returned unchanged.
            switch (code)
                {
                case 0x01:
                    return Resources.API_Strings.ResourceManager.GetString("BF_i2c_sensoren__AOUT_XTR200__Status_DAC_INIT_FAILED", Resources.API_Strings.Culture);
                case 0x02:
                    return Resources.API_Strings.ResourceManager.GetString("BF_i2c_sensoren__AOUT_XTR200__Status_OUTPUT_MODE_INVALID", Resources.API_Strings.Culture);
                case 0x03:
                    return Resources.API_Strings.ResourceManager.GetString("BF_i2c_sensoren__AOUT_XTR200__Status_PLATFORM_NOT_SUPPORTED", Resources.API_Strings.Culture);
                case 0x10:
                    return Resources.API_Strings.ResourceManager.GetString("BF_i2c_sensoren__AOUT_XTR200__Status_FUNCTION_UNAVAILABLE", Resources.API_Strings.Culture);
                default:
                    break;
                }
            return base.GetInitStatusDescription(code);
            }

        //---------------------------------------------------------------------------------------------------------------------------------------------------
        //  ██████  ███████ ████████ ██████  ███████ ██       █████  ███████ ████████ ████████ ███████ ██   ██ ████████ 
        // ██       ██         ██    ██   ██ ██      ██      ██   ██ ██         ██       ██    ██       ██ ██     ██    
        // ██   ███ █████      ██    ██████  █████   ██      ███████ ███████    ██       ██    █████     ███      ██    
        // ██    ██ ██         ██    ██   ██ ██      ██      ██   ██      ██    ██       ██    ██       ██ ██     ██    
        //  ██████  ███████    ██    ██   ██ ███████ ███████ ██   ██ ███████    ██       ██    ███████ ██   ██    ██    
        // aktuaelle Wertanzeige auslesen  wird n dem jeweiligen Block-Programm implementiert
        //---------------------------------------------------------------------------------------------------------------------------------------------------
        public override string GetBlockValueText()
            {
            // Shows outvalue_var rounded to MetaInfo.Format decimals with MetaInfo.Unit appended,
            // using the current culture's number format. For example, 4.5678 with Format 2 and
            // Unit "°C" gives "4.57°C", or "4,57°C" under a comma culture. Math.Round throws
            // ArgumentOutOfRangeException if Format converts to a value outside 0 to 15.
            return Math.Round(outvalue_var, (int)MetaInfo.Format).ToString() + MetaInfo.Unit;
            }
        }
    }
