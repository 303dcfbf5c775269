/*
 * Keeps a local copy of one M90E36_POWER block on a device. The block has 21 float measurements
 * and two internal values. They are exposed as bindable properties and as numbered output
 * connections, and one digital enable input lives in bit 0 of DigiStateIn. Values come from the
 * device as a byte buffer, either through InitBlockDetails on the first load or through
 * BlockDataDetailsUpdate on later refreshes; both write the backing fields directly. Local
 * assignments go through the property setters, which send the new bytes to the device at Id * 200
 * plus a fixed offset whenever Device.commands is present. GetBlockDetails writes the same fields
 * in the same order, so the three byte-layout methods, the offsets 80 to 169 and the descriptor
 * settings have to change together.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using valleLia.umsrSystem;
using valleLia.Resources;

namespace valleLia.Blocks
{
    /// <summary>
    /// Each instance belongs to one umsrDevice and one block Id. Id * 200 is the base of this
    /// block's region in device memory, and every offset used below is added to that base. The
    /// Enable_Connection descriptor records 60 as its variable offset. The values use 80 to 168,
    /// and the enable input's connection bytes start at 169.
    /// </summary>
    public  class umsrBlock_SPI_Sensoren_M90E36_Power : umsrBlock
    {
        /// <summary>
        /// Turns a block init status code into localized text, looked up in API_Strings with
        /// API_Strings.Culture. Codes 1 to 7, 16 and 242 have texts of their own for this block.
        /// Every other code, 0 included, falls out of the switch to the base class text. A new code
        /// needs both a case here and a matching resource key; with only one of them, the caller
        /// gets either the base text or whatever the resource lookup gives for a missing key.
        /// </summary>
        protected override string GetInitStatusDescription(byte code)
        {
                switch(code)
                {
                    case 1: 
                        return API_Strings.ResourceManager.GetString("BF_spi_sensoren__M90E36_POWER__Status_CS_PIN_INVALID", API_Strings.Culture);
                    case 2: 
                        return API_Strings.ResourceManager.GetString("BF_spi_sensoren__M90E36_POWER__Status_DRIVER_INIT_FAILED", API_Strings.Culture);
                    case 3: 
                        return API_Strings.ResourceManager.GetString("BF_spi_sensoren__M90E36_POWER__Status_SPI_SPEED_INVALID", API_Strings.Culture);
                    case 4: 
                        return API_Strings.ResourceManager.GetString("BF_spi_sensoren__M90E36_POWER__Status_SPI_BUS_INIT_FAILED", API_Strings.Culture);
                    case 5: 
                        return API_Strings.ResourceManager.GetString("BF_spi_sensoren__M90E36_POWER__Status_SPI_DEVICE_INIT_FAILED", API_Strings.Culture);
                    case 6: 
                        return API_Strings.ResourceManager.GetString("BF_spi_sensoren__M90E36_POWER__Status_SENSOR_INIT_FAILED", API_Strings.Culture);
                    case 7: 
                        return API_Strings.ResourceManager.GetString("BF_spi_sensoren__M90E36_POWER__Status_PLATFORM_NOT_SUPPORTED", API_Strings.Culture);
                    case 16: 
                        return API_Strings.ResourceManager.GetString("BF_spi_sensoren__M90E36_POWER__Status_FUNCTION_UNAVAILABLE", API_Strings.Culture);
                    case 242: 
                        return API_Strings.ResourceManager.GetString("BF_spi_sensoren__M90E36_POWER__Status_CALIBRATION_INVALID", API_Strings.Culture);
                }
            // Reached for any code without a case above.
            return base.GetInitStatusDescription(code);
        }
        /// <summary>
        /// Alle InputConnections (digi und numerisch)
        /// </summary>
        public   umsrBlockConnection Enable_Connection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = API_Strings.BF_spi_sensoren__M90E36_POWER__din__ENABLE_Desc,
            BindingVar = "DigiStateIn_Bit0",
            BindingConnectionVar = "Enable_Connection",
            InIndex = 0,
            IsIn = true,
            Label = "enable",
            conection_mem_offset_addr = 169,
            var_mem_offset_addr = 60,
            ConID = 0,
        };
        /// <summary>
        /// Boolean ob in Grahic- Details- Dialog dieses Connectionsignal angezeigt werden soll
        /// </summary>
        public override bool HasEnableFunctionIn { get; set; }= true;
        /// <summary>
        /// Alle OutputConnections (digi und analog)
        /// </summary>
        public   umsrBlockConnection Total_Reactive_Power_Kvar_OutConnection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.float_type,
            DefaultValue = "0",
             BindingConnectionVar = "Total_Reactive_Power_Kvar_OutConnection",
             Desc = API_Strings.BF_spi_sensoren__M90E36_POWER__nout__TOTAL_REACTIVE_POWER_KVAR__Desc,
             BindingVar = "total_reactive_power_kvar_var",
             InIndex = 35,
             IsIn = true,
             Label = "total reactive power kvar",
             var_mem_offset_addr = 80,
             ConID = 35,
        };
        /// <summary>
        /// Every output from here to the end sets ShowDiagramLine to false; only the total reactive
        /// power output above keeps its default. On each output ConID equals InIndex, and they run
        /// from 35 to 55: these are the selectors GetConValue and GetOutConnectionDataTyp switch
        /// on. var_mem_offset_addr grows by 4 per output starting at 80, the size of one float.
        /// </summary>
        public   umsrBlockConnection Reactive_Power_A__Kvar_OutConnection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.float_type,
            DefaultValue = "0",
             BindingConnectionVar = "Reactive_Power_A__Kvar_OutConnection",
             Desc = API_Strings.BF_spi_sensoren__M90E36_POWER__nout__REACTIVE_POWER_A__KVAR__Desc,
	         ShowDiagramLine = false, 
             BindingVar = "reactive_power_a__kvar_var",
             InIndex = 36,
             IsIn = true,
             Label = "reactive power A  kvar",
             var_mem_offset_addr = 84,
             ConID = 36,
        };
        public   umsrBlockConnection Reactive_Power_B__Kvar_OutConnection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.float_type,
            DefaultValue = "0",
             BindingConnectionVar = "Reactive_Power_B__Kvar_OutConnection",
             Desc = API_Strings.BF_spi_sensoren__M90E36_POWER__nout__REACTIVE_POWER_B__KVAR__Desc,
	         ShowDiagramLine = false, 
             BindingVar = "reactive_power_b__kvar_var",
             InIndex = 37,
             IsIn = true,
             Label = "reactive power B  kvar",
             var_mem_offset_addr = 88,
             ConID = 37,
        };
        public   umsrBlockConnection Reactive_Power_C__Kvar_OutConnection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.float_type,
            DefaultValue = "0",
             BindingConnectionVar = "Reactive_Power_C__Kvar_OutConnection",
             Desc = API_Strings.BF_spi_sensoren__M90E36_POWER__nout__REACTIVE_POWER_C__KVAR__Desc,
	         ShowDiagramLine = false, 
             BindingVar = "reactive_power_c__kvar_var",
             InIndex = 38,
             IsIn = true,
             Label = "reactive power C  kvar",
             var_mem_offset_addr = 92,
             ConID = 38,
        };
        public   umsrBlockConnection Power_Factor_A_OutConnection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.float_type,
            DefaultValue = "0",
             BindingConnectionVar = "Power_Factor_A_OutConnection",
             Desc = API_Strings.BF_spi_sensoren__M90E36_POWER__nout__POWER_FACTOR_A__Desc,
	         ShowDiagramLine = false, 
             BindingVar = "power_factor_a_var",
             InIndex = 39,
             IsIn = true,
             Label = "power factor A",
             var_mem_offset_addr = 96,
             ConID = 39,
        };
        public   umsrBlockConnection Power_Factor_B_OutConnection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.float_type,
            DefaultValue = "0",
             BindingConnectionVar = "Power_Factor_B_OutConnection",
             Desc = API_Strings.BF_spi_sensoren__M90E36_POWER__nout__POWER_FACTOR_B__Desc,
	         ShowDiagramLine = false, 
             BindingVar = "power_factor_b_var",
             InIndex = 40,
             IsIn = true,
             Label = "power factor B",
             var_mem_offset_addr = 100,
             ConID = 40,
        };
        public   umsrBlockConnection Power_Factor_C_OutConnection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.float_type,
            DefaultValue = "0",
             BindingConnectionVar = "Power_Factor_C_OutConnection",
             Desc = API_Strings.BF_spi_sensoren__M90E36_POWER__nout__POWER_FACTOR_C__Desc,
	         ShowDiagramLine = false, 
             BindingVar = "power_factor_c_var",
             InIndex = 41,
             IsIn = true,
             Label = "power factor C",
             var_mem_offset_addr = 104,
             ConID = 41,
        };
        /// <summary>
        /// Eighth output, so ConID is 35 + 7 = 42 and the offset is 80 + 4 * 7 = 108. The same 108
        /// appears in total_fundamental_power_kw_var_memaddr and in that property's setter.
        /// </summary>
        public   umsrBlockConnection Total_Fundamental_Power_Kw_OutConnection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.float_type,
            DefaultValue = "0",
             BindingConnectionVar = "Total_Fundamental_Power_Kw_OutConnection",
             Desc = API_Strings.BF_spi_sensoren__M90E36_POWER__nout__TOTAL_FUNDAMENTAL_POWER_KW__Desc,
	         ShowDiagramLine = false, 
             BindingVar = "total_fundamental_power_kw_var",
             InIndex = 42,
             IsIn = true,
             Label = "total fundamental power kW",
             var_mem_offset_addr = 108,
             ConID = 42,
        };
        public   umsrBlockConnection Fundamental_Power_A_Kw_OutConnection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.float_type,
            DefaultValue = "0",
             BindingConnectionVar = "Fundamental_Power_A_Kw_OutConnection",
             Desc = API_Strings.BF_spi_sensoren__M90E36_POWER__nout__FUNDAMENTAL_POWER_A_KW__Desc,
	         ShowDiagramLine = false, 
             BindingVar = "fundamental_power_a_kw_var",
             InIndex = 43,
             IsIn = true,
             Label = "fundamental power A kW",
             var_mem_offset_addr = 112,
             ConID = 43,
        };
        public   umsrBlockConnection Fundamental_Power_B_Kw_OutConnection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.float_type,
            DefaultValue = "0",
             BindingConnectionVar = "Fundamental_Power_B_Kw_OutConnection",
             Desc = API_Strings.BF_spi_sensoren__M90E36_POWER__nout__FUNDAMENTAL_POWER_B_KW__Desc,
	         ShowDiagramLine = false, 
             BindingVar = "fundamental_power_b_kw_var",
             InIndex = 44,
             IsIn = true,
             Label = "fundamental power B kW",
             var_mem_offset_addr = 116,
             ConID = 44,
        };
        public   umsrBlockConnection Fundamental_Power_C_Kw_OutConnection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.float_type,
            DefaultValue = "0",
             BindingConnectionVar = "Fundamental_Power_C_Kw_OutConnection",
             Desc = API_Strings.BF_spi_sensoren__M90E36_POWER__nout__FUNDAMENTAL_POWER_C_KW__Desc,
	         ShowDiagramLine = false, 
             BindingVar = "fundamental_power_c_kw_var",
             InIndex = 45,
             IsIn = true,
             Label = "fundamental power C kW",
             var_mem_offset_addr = 120,
             ConID = 45,
        };
        /// <summary>
        /// The harmonic power group takes ConIDs 46 to 49 and offsets 124 to 136. It sits between
        /// the fundamental power group and the THDN group, and all byte layouts below use this
        /// order.
        /// </summary>
        public   umsrBlockConnection Total_Harmonic_Power_OutConnection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.float_type,
            DefaultValue = "0",
             BindingConnectionVar = "Total_Harmonic_Power_OutConnection",
             Desc = API_Strings.BF_spi_sensoren__M90E36_POWER__nout__TOTAL_HARMONIC_POWER__Desc,
	         ShowDiagramLine = false, 
             BindingVar = "total_harmonic_power_var",
             InIndex = 46,
             IsIn = true,
             Label = "total harmonic power",
             var_mem_offset_addr = 124,
             ConID = 46,
        };
        public   umsrBlockConnection Harmonic_Power_A_OutConnection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.float_type,
            DefaultValue = "0",
             BindingConnectionVar = "Harmonic_Power_A_OutConnection",
             Desc = API_Strings.BF_spi_sensoren__M90E36_POWER__nout__HARMONIC_POWER_A__Desc,
	         ShowDiagramLine = false, 
             BindingVar = "harmonic_power_a_var",
             InIndex = 47,
             IsIn = true,
             Label = "harmonic power A",
             var_mem_offset_addr = 128,
             ConID = 47,
        };
        public   umsrBlockConnection Harmonic_Power_B_OutConnection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.float_type,
            DefaultValue = "0",
             BindingConnectionVar = "Harmonic_Power_B_OutConnection",
             Desc = API_Strings.BF_spi_sensoren__M90E36_POWER__nout__HARMONIC_POWER_B__Desc,
	         ShowDiagramLine = false, 
             BindingVar = "harmonic_power_b_var",
             InIndex = 48,
             IsIn = true,
             Label = "harmonic power B",
             var_mem_offset_addr = 132,
             ConID = 48,
        };
        public   umsrBlockConnection Harmonic_Power_C_OutConnection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.float_type,
            DefaultValue = "0",
             BindingConnectionVar = "Harmonic_Power_C_OutConnection",
             Desc = API_Strings.BF_spi_sensoren__M90E36_POWER__nout__HARMONIC_POWER_C__Desc,
	         ShowDiagramLine = false, 
             BindingVar = "harmonic_power_c_var",
             InIndex = 49,
             IsIn = true,
             Label = "harmonic power C",
             var_mem_offset_addr = 136,
             ConID = 49,
        };
        public   umsrBlockConnection Voltage_THDN_A_OutConnection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.float_type,
            DefaultValue = "0",
             BindingConnectionVar = "Voltage_THDN_A_OutConnection",
             Desc = API_Strings.BF_spi_sensoren__M90E36_POWER__nout__VOLTAGE_THDN_A__Desc,
	         ShowDiagramLine = false, 
             BindingVar = "voltage_thdn_a_var",
             InIndex = 50,
             IsIn = true,
             Label = "voltage THDN A",
             var_mem_offset_addr = 140,
             ConID = 50,
        };
        public   umsrBlockConnection Voltage_THDN_B_OutConnection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.float_type,
            DefaultValue = "0",
             BindingConnectionVar = "Voltage_THDN_B_OutConnection",
             Desc = API_Strings.BF_spi_sensoren__M90E36_POWER__nout__VOLTAGE_THDN_B__Desc,
	         ShowDiagramLine = false, 
             BindingVar = "voltage_thdn_b_var",
             InIndex = 51,
             IsIn = true,
             Label = "voltage THDN B",
             var_mem_offset_addr = 144,
             ConID = 51,
        };
        public   umsrBlockConnection Voltage_THDN_C_OutConnection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.float_type,
            DefaultValue = "0",
             BindingConnectionVar = "Voltage_THDN_C_OutConnection",
             Desc = API_Strings.BF_spi_sensoren__M90E36_POWER__nout__VOLTAGE_THDN_C__Desc,
	         ShowDiagramLine = false, 
             BindingVar = "voltage_thdn_c_var",
             InIndex = 52,
             IsIn = true,
             Label = "voltage THDN C",
             var_mem_offset_addr = 148,
             ConID = 52,
        };
        public   umsrBlockConnection Current_THDN_A_OutConnection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.float_type,
            DefaultValue = "0",
             BindingConnectionVar = "Current_THDN_A_OutConnection",
             Desc = API_Strings.BF_spi_sensoren__M90E36_POWER__nout__CURRENT_THDN_A__Desc,
	         ShowDiagramLine = false, 
             BindingVar = "current_thdn_a_var",
             InIndex = 53,
             IsIn = true,
             Label = "current THDN A",
             var_mem_offset_addr = 152,
             ConID = 53,
        };
        public   umsrBlockConnection Current_THDN_B_OutConnection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.float_type,
            DefaultValue = "0",
             BindingConnectionVar = "Current_THDN_B_OutConnection",
             Desc = API_Strings.BF_spi_sensoren__M90E36_POWER__nout__CURRENT_THDN_B__Desc,
	         ShowDiagramLine = false, 
             BindingVar = "current_thdn_b_var",
             InIndex = 54,
             IsIn = true,
             Label = "current THDN B",
             var_mem_offset_addr = 156,
             ConID = 54,
        };
        /// <summary>
        /// Last float output: ConID 55 at offset 160. Its four bytes end at 163, so the one-byte
        /// m90e36 block id starts at 164.
        /// </summary>
        public   umsrBlockConnection Current_THDN_C_OutConnection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.float_type,
            DefaultValue = "0",
             BindingConnectionVar = "Current_THDN_C_OutConnection",
             Desc = API_Strings.BF_spi_sensoren__M90E36_POWER__nout__CURRENT_THDN_C__Desc,
	         ShowDiagramLine = false, 
             BindingVar = "current_thdn_c_var",
             InIndex = 55,
             IsIn = true,
             Label = "current THDN C",
             var_mem_offset_addr = 160,
             ConID = 55,
        };
        /// <summary>
        /// ### Settings sind Blockvariablen, die als eigenschaften der Blöcke gleichgestellt sind mit den Ports
        /// Sie beziehen sich nicht direkt auf eine Portadresse, sondern sind jeweils einer blockbezogenen Variablen zugeordnet
        /// Manche Settings spiegeln auch nur persistenten Variablen wieder.
        /// Diese Settings müssen vom Dienstprogramm mit Variablenbasierten Bearbeitungsdialoen ausgestattet sein
        /// analog sind Settings in Blöcken alle gleich definiert
        /// </summary>
        public   umsrInternVarDesc M90e36_Blockid_InternVarDesc { get; set; } = new umsrInternVarDesc
        {
            DataType = BlockConnectionDataTyp.int8_type,
            DefaultValue = "0",
             BindingConnectionVar = "M90e36_Blockid_InternVarDesc",
             Desc = API_Strings.BF_spi_sensoren__M90E36_POWER__setting__M90E36_BLOCKID__Desc,
             BindingVar = "m90e36_blockid_var",
             CanEdit = true,
             Label = "m90e36 blockID",
        };
        /// <summary>
        /// Not editable, with an empty Desc. Its value sits at offset 165, right after the one-byte
        /// block id, so it does not start on a multiple of 4. Its four bytes end at 168, and the
        /// next offset, 169, is the enable input's conection_mem_offset_addr.
        /// </summary>
        public   umsrInternVarDesc Tempfloat2_InternVarDesc { get; set; } = new umsrInternVarDesc
        {
            DataType = BlockConnectionDataTyp.float_type,
            DefaultValue = "0",
	        BindingConnectionVar = "Tempfloat2_InternVarDesc", 
	        Desc = "", 
	        BindingVar = "tempfloat2_var", 
	        CanEdit = false,
            Label = "tempfloat2",
        };
		/// <summary>
		/// Public offsets of each variable from the block base, equal to the var_mem_offset_addr of
		/// the matching descriptor. The setters hard-code the same numbers as literals instead of
		/// reading these fields. Changing a value here does not move where a setter writes, nor
		/// where GetBlockDetails puts the bytes.
		/// </summary>
		public int total_reactive_power_kvar_var_memaddr= 80;
		public int reactive_power_a__kvar_var_memaddr= 84;
		public int reactive_power_b__kvar_var_memaddr= 88;
		public int reactive_power_c__kvar_var_memaddr= 92;
		public int power_factor_a_var_memaddr= 96;
		public int power_factor_b_var_memaddr= 100;
		public int power_factor_c_var_memaddr= 104;
		public int total_fundamental_power_kw_var_memaddr= 108;
		public int fundamental_power_a_kw_var_memaddr= 112;
		public int fundamental_power_b_kw_var_memaddr= 116;
		public int fundamental_power_c_kw_var_memaddr= 120;
		public int total_harmonic_power_var_memaddr= 124;
		public int harmonic_power_a_var_memaddr= 128;
		public int harmonic_power_b_var_memaddr= 132;
		public int harmonic_power_c_var_memaddr= 136;
		public int voltage_thdn_a_var_memaddr= 140;
		public int voltage_thdn_b_var_memaddr= 144;
		public int voltage_thdn_c_var_memaddr= 148;
		public int current_thdn_a_var_memaddr= 152;
		public int current_thdn_b_var_memaddr= 156;
		public int current_thdn_c_var_memaddr= 160;
		/// <summary>
		/// The block id takes a single byte, which is why tempfloat2 follows at 165 and not at 168.
		/// </summary>
		public int m90e36_blockid_var_memaddr= 164;
		public int tempfloat2_var_memaddr= 165;

        /// <summary>
        /// Backing fields holding the last known values. InitBlockDetails and
        /// BlockDataDetailsUpdate assign them directly, skipping the setters, so values read from
        /// the device are not written back to it. The public properties only return them.
        /// </summary>
        private float _total_reactive_power_kvar_var;
        private float _reactive_power_a__kvar_var;
        private float _reactive_power_b__kvar_var;
        private float _reactive_power_c__kvar_var;
        private float _power_factor_a_var;
        private float _power_factor_b_var;
        private float _power_factor_c_var;
        private float _total_fundamental_power_kw_var;
        private float _fundamental_power_a_kw_var;
        private float _fundamental_power_b_kw_var;
        private float _fundamental_power_c_kw_var;
        private float _total_harmonic_power_var;
        private float _harmonic_power_a_var;
        private float _harmonic_power_b_var;
        private float _harmonic_power_c_var;
        private float _voltage_thdn_a_var;
        private float _voltage_thdn_b_var;
        private float _voltage_thdn_c_var;
        private float _current_thdn_a_var;
        private float _current_thdn_b_var;
        private float _current_thdn_c_var;
        /// <summary>
        /// Read and written as one byte. Raw values 128 to 255 show up here as -128 to -1, so a
        /// byte of 200 is -56.
        /// </summary>
        private sbyte _m90e36_blockid_var;
        private float _tempfloat2_var;

        /// <summary>
        /// Builds a block with default values only; Id is not assigned here.
        /// </summary>
        public umsrBlock_SPI_Sensoren_M90E36_Power(umsrDevice dev) : base(dev)
        {
            SetDefaults();
        }
        /// <summary>
        /// Builds a block with a given Id and extension code.
        /// </summary>
        public umsrBlock_SPI_Sensoren_M90E36_Power(umsrDevice dev , byte id, int ExtCode = 0) : base(dev)
        {
            Id = id;
            SetDefaults();
  			// ExtCode is set only after SetDefaults, so the InitByExtCode call inside SetDefaults
  			// still sees the earlier ExtCode. The following call applies the one passed in.
  			MetaInfo.ExtCode = ExtCode;
  			InitByExtCode();
        }
        /// <summary>
        /// Builds a block from a byte buffer. InitConnektionLists, reached through SetDefaults,
        /// sets Enable_Connection.BlockId to 0xff and ValSel to 0. SetDefaults therefore has to run
        /// before BlockInit for any connection data taken from ba to survive.
        /// </summary>
        public umsrBlock_SPI_Sensoren_M90E36_Power(umsrDevice dev, byte id, byte[] ba) : base(dev)
        {
            Id = id;
            SetDefaults();
            BlockInit(id, ba);
			// Runs again after the buffer has been applied, with whatever ExtCode MetaInfo holds
			// at that point.
			InitByExtCode();
		}

        /// <summary>
        /// Sets the fixed block description (codes, names, symbol, meta layout), resets every value
        /// and rebuilds the connection arrays. The values are assigned through the setters. In a
        /// fresh object the backing fields are already 0, so each equality guard returns at once
        /// and no device write goes out. On an object whose values are not 0, calling this sends a
        /// zero write for each such value when Device.commands is set.
        /// </summary>
        public override void SetDefaults() //### SetDefaults
        {
                        
            HasDoc = true;
            DocFileName = "ATM90E36";
            DataLength = 109;
            BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_SPI_SENSOREN ;
            BlockName = API_Strings.BFGroup__spi_sensoren__Name;
            BlockLabel = "SPI";
            BlockDesc = API_Strings.BFGroup__spi_sensoren__Desc;
            FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_SPI_SENSOREN_M90E36_POWER;
            Name = API_Strings.BF_spi_sensoren__M90E36_POWER__Name;
            Desc = API_Strings.BF_spi_sensoren__M90E36_POWER__Desc;
            Label = "EMP";
            SymbolFile = "block_image/atm90_power.png";
            SymbolFileOrg = "block_image/atm90_power.png";
            ValueVataTyp = 50331640;
            IsRealIO = true;
            HasExtendedSettings = true;
            MetaInfo.Format = 2;
            MetaInfo.Name = API_Strings.BF_spi_sensoren__M90E36_POWER__DefaultName;
            MetaInfo.PosX = 0;
            MetaInfo.PosY = 0;
            MetaInfo.ImgAlt = 0;
            MetaInfo.SizeY = 100;
            MetaInfo.Unit = "";
            MetaInfo.Setting = 0xffff;
            Param = 0x0000;
            // ParamBitField may be null here, hence the null-conditional call. When it exists, it
            // is told that all its properties changed after Param was reset.
            ParamBitField?.AllPropertychanged();
			// DigiStateIn is assigned 0 twice. Either way bit 0 is clear, so the enable input
			// starts off.
			DigiStateIn = 0;// nButtonState
 			DigiStateIn = (ushort)0;// nLedsOut
			// Setter assignments; the note at SetDefaults explains when they reach the device.
			total_reactive_power_kvar_var = 0.000000F;
			reactive_power_a__kvar_var = 0.000000F;
			reactive_power_b__kvar_var = 0.000000F;
			reactive_power_c__kvar_var = 0.000000F;
			power_factor_a_var = 0.000000F;
			power_factor_b_var = 0.000000F;
			power_factor_c_var = 0.000000F;
			total_fundamental_power_kw_var = 0.000000F;
			fundamental_power_a_kw_var = 0.000000F;
			fundamental_power_b_kw_var = 0.000000F;
			fundamental_power_c_kw_var = 0.000000F;
			total_harmonic_power_var = 0.000000F;
			harmonic_power_a_var = 0.000000F;
			harmonic_power_b_var = 0.000000F;
			harmonic_power_c_var = 0.000000F;
			voltage_thdn_a_var = 0.000000F;
			voltage_thdn_b_var = 0.000000F;
			voltage_thdn_c_var = 0.000000F;
			current_thdn_a_var = 0.000000F;
			current_thdn_b_var = 0.000000F;
			current_thdn_c_var = 0.000000F;
			// The cast is needed because the literal 0 is an int and the property is sbyte.
			m90e36_blockid_var = (sbyte)0;
			tempfloat2_var = 0.000000F;
            // Rebuilt on every SetDefaults call, which also unlinks the enable input.
            InitConnektionLists();
			InitByExtCode();
}

		/// <summary>
        /// Initial Data aus einem übergebenden  byte- Block extrahieren 
        /// </summary>
        /// <param name="ba"></param>
        public override void InitBlockDetails(byte id, byte[] ba, ref int pos)  //### InitBlockDetails
        {
  		// Reads the values from ba starting at pos and leaves pos just past them. The order is the
  		// 21 floats of 4 bytes each, then the sbyte block id, then tempfloat2, then the enable
  		// input's BlockId and ValSel bytes: 91 bytes in all. For example, with pos 10 the first
  		// float uses bytes 10 to 13, the block id is byte 94, tempfloat2 is 95 to 98, BlockId is
  		// 99, ValSel is 100, and pos ends at 101. No PropertyChanged is raised here. A buffer
  		// shorter than pos + 91 makes BitConverter or the indexer throw.
  		_total_reactive_power_kvar_var = BitConverter.ToSingle(ba,pos);
			pos += 4;// total_reactive_power_kvar_var
  		_reactive_power_a__kvar_var = BitConverter.ToSingle(ba,pos);
			pos += 4;// reactive_power_a__kvar_var
  		_reactive_power_b__kvar_var = BitConverter.ToSingle(ba,pos);
			pos += 4;// reactive_power_b__kvar_var
  		_reactive_power_c__kvar_var = BitConverter.ToSingle(ba,pos);
			pos += 4;// reactive_power_c__kvar_var
  		_power_factor_a_var = BitConverter.ToSingle(ba,pos);
			pos += 4;// power_factor_a_var
  		_power_factor_b_var = BitConverter.ToSingle(ba,pos);
			pos += 4;// power_factor_b_var
  		_power_factor_c_var = BitConverter.ToSingle(ba,pos);
			pos += 4;// power_factor_c_var
  		_total_fundamental_power_kw_var = BitConverter.ToSingle(ba,pos);
			pos += 4;// total_fundamental_power_kw_var
  		_fundamental_power_a_kw_var = BitConverter.ToSingle(ba,pos);
			pos += 4;// fundamental_power_a_kw_var
  		_fundamental_power_b_kw_var = BitConverter.ToSingle(ba,pos);
			pos += 4;// fundamental_power_b_kw_var
  		_fundamental_power_c_kw_var = BitConverter.ToSingle(ba,pos);
			pos += 4;// fundamental_power_c_kw_var
  		_total_harmonic_power_var = BitConverter.ToSingle(ba,pos);
			pos += 4;// total_harmonic_power_var
  		_harmonic_power_a_var = BitConverter.ToSingle(ba,pos);
			pos += 4;// harmonic_power_a_var
  		_harmonic_power_b_var = BitConverter.ToSingle(ba,pos);
			pos += 4;// harmonic_power_b_var
  		_harmonic_power_c_var = BitConverter.ToSingle(ba,pos);
			pos += 4;// harmonic_power_c_var
  		_voltage_thdn_a_var = BitConverter.ToSingle(ba,pos);
			pos += 4;// voltage_thdn_a_var
  		_voltage_thdn_b_var = BitConverter.ToSingle(ba,pos);
			pos += 4;// voltage_thdn_b_var
  		_voltage_thdn_c_var = BitConverter.ToSingle(ba,pos);
			pos += 4;// voltage_thdn_c_var
  		_current_thdn_a_var = BitConverter.ToSingle(ba,pos);
			pos += 4;// current_thdn_a_var
  		_current_thdn_b_var = BitConverter.ToSingle(ba,pos);
			pos += 4;// current_thdn_b_var
  		_current_thdn_c_var = BitConverter.ToSingle(ba,pos);
			pos += 4;// current_thdn_c_var
  		// A single byte taken as signed, with no length prefix.
  		_m90e36_blockid_var = (sbyte)ba[pos];
			pos += 1;// m90e36_blockid_var
  		_tempfloat2_var = BitConverter.ToSingle(ba,pos);
			pos += 4;// tempfloat2_var
  		// The enable input's link: BlockId names the source block and ValSel one of its values.
  		// 0xff in BlockId means not linked, as set in InitConnektionLists. GetBlockDetails writes
  		// these two bytes last, in the same order.
  		Enable_Connection.BlockId = ba[pos];//conectionid 
			pos += 1;
			Enable_Connection.ValSel = ba[pos];
			pos += 1;
}
       /// <summary>
       /// Refreshes the values from a buffer in the InitBlockDetails layout, but stops after
       /// tempfloat2. The two enable connection bytes are neither read nor skipped, so pos moves by
       /// 89 and not by 91. Each new value is compared with its backing field, and only a changed
       /// one is stored and reported through PropertyChanged. Storing into the backing fields, not
       /// the properties, keeps these values from being written back to the device.
       /// </summary>
       public override void BlockDataDetailsUpdate(byte[] ba, ref int pos) 
        {
            // tVal is reused for every float and tiVal for the one sbyte.
            float tVal = 0.0f;
 			sbyte tiVal = (sbyte)0;
 			tVal = BitConverter.ToSingle(ba,pos);
			// Floats are compared exactly, so even a change in the last bit counts. A NaN from the
			// buffer never equals the stored value, so it is stored and reported again on every
			// update.
			if (_total_reactive_power_kvar_var != (tVal))
			{
			    _total_reactive_power_kvar_var = tVal;
			    OnPropertyChanged(new PropertyChangedEventArgs("total_reactive_power_kvar_var"));
			}
 			pos += 4;//total_reactive_power_kvar_var
 			tVal = BitConverter.ToSingle(ba,pos);
			if (_reactive_power_a__kvar_var != (tVal))
			{
			    _reactive_power_a__kvar_var = tVal;
			    OnPropertyChanged(new PropertyChangedEventArgs("reactive_power_a__kvar_var"));
			}
 			pos += 4;//reactive_power_a__kvar_var
 			tVal = BitConverter.ToSingle(ba,pos);
			if (_reactive_power_b__kvar_var != (tVal))
			{
			    _reactive_power_b__kvar_var = tVal;
			    OnPropertyChanged(new PropertyChangedEventArgs("reactive_power_b__kvar_var"));
			}
 			pos += 4;//reactive_power_b__kvar_var
 			tVal = BitConverter.ToSingle(ba,pos);
			if (_reactive_power_c__kvar_var != (tVal))
			{
			    _reactive_power_c__kvar_var = tVal;
			    OnPropertyChanged(new PropertyChangedEventArgs("reactive_power_c__kvar_var"));
			}
 			pos += 4;//reactive_power_c__kvar_var
 			tVal = BitConverter.ToSingle(ba,pos);
			if (_power_factor_a_var != (tVal))
			{
			    _power_factor_a_var = tVal;
			    OnPropertyChanged(new PropertyChangedEventArgs("power_factor_a_var"));
			}
 			pos += 4;//power_factor_a_var
 			tVal = BitConverter.ToSingle(ba,pos);
			if (_power_factor_b_var != (tVal))
			{
			    _power_factor_b_var = tVal;
			    OnPropertyChanged(new PropertyChangedEventArgs("power_factor_b_var"));
			}
 			pos += 4;//power_factor_b_var
 			tVal = BitConverter.ToSingle(ba,pos);
			if (_power_factor_c_var != (tVal))
			{
			    _power_factor_c_var = tVal;
			    OnPropertyChanged(new PropertyChangedEventArgs("power_factor_c_var"));
			}
 			pos += 4;//power_factor_c_var
 			tVal = BitConverter.ToSingle(ba,pos);
			if (_total_fundamental_power_kw_var != (tVal))
			{
			    _total_fundamental_power_kw_var = tVal;
			    OnPropertyChanged(new PropertyChangedEventArgs("total_fundamental_power_kw_var"));
			}
 			pos += 4;//total_fundamental_power_kw_var
 			tVal = BitConverter.ToSingle(ba,pos);
			if (_fundamental_power_a_kw_var != (tVal))
			{
			    _fundamental_power_a_kw_var = tVal;
			    OnPropertyChanged(new PropertyChangedEventArgs("fundamental_power_a_kw_var"));
			}
 			pos += 4;//fundamental_power_a_kw_var
 			tVal = BitConverter.ToSingle(ba,pos);
			if (_fundamental_power_b_kw_var != (tVal))
			{
			    _fundamental_power_b_kw_var = tVal;
			    OnPropertyChanged(new PropertyChangedEventArgs("fundamental_power_b_kw_var"));
			}
 			pos += 4;//fundamental_power_b_kw_var
 			tVal = BitConverter.ToSingle(ba,pos);
			if (_fundamental_power_c_kw_var != (tVal))
			{
			    _fundamental_power_c_kw_var = tVal;
			    OnPropertyChanged(new PropertyChangedEventArgs("fundamental_power_c_kw_var"));
			}
 			pos += 4;//fundamental_power_c_kw_var
 			tVal = BitConverter.ToSingle(ba,pos);
			if (_total_harmonic_power_var != (tVal))
			{
			    _total_harmonic_power_var = tVal;
			    OnPropertyChanged(new PropertyChangedEventArgs("total_harmonic_power_var"));
			}
 			pos += 4;//total_harmonic_power_var
 			tVal = BitConverter.ToSingle(ba,pos);
			if (_harmonic_power_a_var != (tVal))
			{
			    _harmonic_power_a_var = tVal;
			    OnPropertyChanged(new PropertyChangedEventArgs("harmonic_power_a_var"));
			}
 			pos += 4;//harmonic_power_a_var
 			tVal = BitConverter.ToSingle(ba,pos);
			if (_harmonic_power_b_var != (tVal))
			{
			    _harmonic_power_b_var = tVal;
			    OnPropertyChanged(new PropertyChangedEventArgs("harmonic_power_b_var"));
			}
 			pos += 4;//harmonic_power_b_var
 			tVal = BitConverter.ToSingle(ba,pos);
			if (_harmonic_power_c_var != (tVal))
			{
			    _harmonic_power_c_var = tVal;
			    OnPropertyChanged(new PropertyChangedEventArgs("harmonic_power_c_var"));
			}
 			pos += 4;//harmonic_power_c_var
 			tVal = BitConverter.ToSingle(ba,pos);
			if (_voltage_thdn_a_var != (tVal))
			{
			    _voltage_thdn_a_var = tVal;
			    OnPropertyChanged(new PropertyChangedEventArgs("voltage_thdn_a_var"));
			}
 			pos += 4;//voltage_thdn_a_var
 			tVal = BitConverter.ToSingle(ba,pos);
			if (_voltage_thdn_b_var != (tVal))
			{
			    _voltage_thdn_b_var = tVal;
			    OnPropertyChanged(new PropertyChangedEventArgs("voltage_thdn_b_var"));
			}
 			pos += 4;//voltage_thdn_b_var
 			tVal = BitConverter.ToSingle(ba,pos);
			if (_voltage_thdn_c_var != (tVal))
			{
			    _voltage_thdn_c_var = tVal;
			    OnPropertyChanged(new PropertyChangedEventArgs("voltage_thdn_c_var"));
			}
 			pos += 4;//voltage_thdn_c_var
 			tVal = BitConverter.ToSingle(ba,pos);
			if (_current_thdn_a_var != (tVal))
			{
			    _current_thdn_a_var = tVal;
			    OnPropertyChanged(new PropertyChangedEventArgs("current_thdn_a_var"));
			}
 			pos += 4;//current_thdn_a_var
 			tVal = BitConverter.ToSingle(ba,pos);
			if (_current_thdn_b_var != (tVal))
			{
			    _current_thdn_b_var = tVal;
			    OnPropertyChanged(new PropertyChangedEventArgs("current_thdn_b_var"));
			}
 			pos += 4;//current_thdn_b_var
 			tVal = BitConverter.ToSingle(ba,pos);
			if (_current_thdn_c_var != (tVal))
			{
			    _current_thdn_c_var = tVal;
			    OnPropertyChanged(new PropertyChangedEventArgs("current_thdn_c_var"));
			}
 			pos += 4;//current_thdn_c_var
 			// The block id takes one byte, not four.
 			tiVal = (sbyte)ba[pos];
			if (_m90e36_blockid_var != (tiVal))
			{
			    _m90e36_blockid_var = tiVal;
			    OnPropertyChanged(new PropertyChangedEventArgs("m90e36_blockid_var"));
			}
 			pos += 1;//m90e36_blockid_var
 			tVal = BitConverter.ToSingle(ba,pos);
			if (_tempfloat2_var != (tVal))
			{
			    _tempfloat2_var = tVal;
			    OnPropertyChanged(new PropertyChangedEventArgs("tempfloat2_var"));
			}
 			// pos now sits 89 bytes past where it started.
 			pos += 4;//tempfloat2_var
        }
        /// <summary>
        /// Rücksendung aller aktuellen Prgarmmzustände dieses  Blocks in einem byte- Block 
        /// </summary>
        /// <param name="ba"></param>
        public override void GetBlockDetails(byte id, byte[] ba, ref int pos) 
        {
            
			// Writes the values into ba at pos in the order InitBlockDetails reads them, 91 bytes
			// in total, and advances pos past them. ba must already have room, since nothing here
			// grows it. The "pos 80" notes give each value's offset in device memory, not its
			// index in ba. For example, starting at pos 0, current_thdn_c fills ba[80..83], the
			// block id is ba[84], tempfloat2 fills ba[85..88], BlockId is ba[89] and ValSel is
			// ba[90].
			byte[] bb = null;
 			// BitConverter.GetBytes on a float always returns 4 bytes in the machine's byte order,
 			// so bb.Length matches the fixed pos += 4.
 			bb = BitConverter.GetBytes(total_reactive_power_kvar_var);
 			Buffer.BlockCopy(bb, 0, ba, pos, bb.Length);
 			pos += 4;
			// Add ToByteArray pos  80// total_reactive_power_kvar_var  4byte
 			bb = BitConverter.GetBytes(reactive_power_a__kvar_var);
 			Buffer.BlockCopy(bb, 0, ba, pos, bb.Length);
 			pos += 4;
			// Add ToByteArray pos  84// reactive_power_a__kvar_var  4byte
 			bb = BitConverter.GetBytes(reactive_power_b__kvar_var);
 			Buffer.BlockCopy(bb, 0, ba, pos, bb.Length);
 			pos += 4;
			// Add ToByteArray pos  88// reactive_power_b__kvar_var  4byte
 			bb = BitConverter.GetBytes(reactive_power_c__kvar_var);
 			Buffer.BlockCopy(bb, 0, ba, pos, bb.Length);
 			pos += 4;
			// Add ToByteArray pos  92// reactive_power_c__kvar_var  4byte
 			bb = BitConverter.GetBytes(power_factor_a_var);
 			Buffer.BlockCopy(bb, 0, ba, pos, bb.Length);
 			pos += 4;
			// Add ToByteArray pos  96// power_factor_a_var  4byte
 			bb = BitConverter.GetBytes(power_factor_b_var);
 			Buffer.BlockCopy(bb, 0, ba, pos, bb.Length);
 			pos += 4;
			// Add ToByteArray pos  100// power_factor_b_var  4byte
 			bb = BitConverter.GetBytes(power_factor_c_var);
 			Buffer.BlockCopy(bb, 0, ba, pos, bb.Length);
 			pos += 4;
			// Add ToByteArray pos  104// power_factor_c_var  4byte
 			bb = BitConverter.GetBytes(total_fundamental_power_kw_var);
 			Buffer.BlockCopy(bb, 0, ba, pos, bb.Length);
 			pos += 4;
			// Add ToByteArray pos  108// total_fundamental_power_kw_var  4byte
 			bb = BitConverter.GetBytes(fundamental_power_a_kw_var);
 			Buffer.BlockCopy(bb, 0, ba, pos, bb.Length);
 			pos += 4;
			// Add ToByteArray pos  112// fundamental_power_a_kw_var  4byte
 			bb = BitConverter.GetBytes(fundamental_power_b_kw_var);
 			Buffer.BlockCopy(bb, 0, ba, pos, bb.Length);
 			pos += 4;
			// Add ToByteArray pos  116// fundamental_power_b_kw_var  4byte
 			bb = BitConverter.GetBytes(fundamental_power_c_kw_var);
 			Buffer.BlockCopy(bb, 0, ba, pos, bb.Length);
 			pos += 4;
			// Add ToByteArray pos  120// fundamental_power_c_kw_var  4byte
 			bb = BitConverter.GetBytes(total_harmonic_power_var);
 			Buffer.BlockCopy(bb, 0, ba, pos, bb.Length);
 			pos += 4;
			// Add ToByteArray pos  124// total_harmonic_power_var  4byte
 			bb = BitConverter.GetBytes(harmonic_power_a_var);
 			Buffer.BlockCopy(bb, 0, ba, pos, bb.Length);
 			pos += 4;
			// Add ToByteArray pos  128// harmonic_power_a_var  4byte
 			bb = BitConverter.GetBytes(harmonic_power_b_var);
 			Buffer.BlockCopy(bb, 0, ba, pos, bb.Length);
 			pos += 4;
			// Add ToByteArray pos  132// harmonic_power_b_var  4byte
 			bb = BitConverter.GetBytes(harmonic_power_c_var);
 			Buffer.BlockCopy(bb, 0, ba, pos, bb.Length);
 			pos += 4;
			// Add ToByteArray pos  136// harmonic_power_c_var  4byte
 			bb = BitConverter.GetBytes(voltage_thdn_a_var);
 			Buffer.BlockCopy(bb, 0, ba, pos, bb.Length);
 			pos += 4;
			// Add ToByteArray pos  140// voltage_thdn_a_var  4byte
 			bb = BitConverter.GetBytes(voltage_thdn_b_var);
 			Buffer.BlockCopy(bb, 0, ba, pos, bb.Length);
 			pos += 4;
			// Add ToByteArray pos  144// voltage_thdn_b_var  4byte
 			bb = BitConverter.GetBytes(voltage_thdn_c_var);
 			Buffer.BlockCopy(bb, 0, ba, pos, bb.Length);
 			pos += 4;
			// Add ToByteArray pos  148// voltage_thdn_c_var  4byte
 			bb = BitConverter.GetBytes(current_thdn_a_var);
 			Buffer.BlockCopy(bb, 0, ba, pos, bb.Length);
 			pos += 4;
			// Add ToByteArray pos  152// current_thdn_a_var  4byte
 			bb = BitConverter.GetBytes(current_thdn_b_var);
 			Buffer.BlockCopy(bb, 0, ba, pos, bb.Length);
 			pos += 4;
			// Add ToByteArray pos  156// current_thdn_b_var  4byte
 			bb = BitConverter.GetBytes(current_thdn_c_var);
 			Buffer.BlockCopy(bb, 0, ba, pos, bb.Length);
 			pos += 4;
			// Add ToByteArray pos  160// current_thdn_c_var  4byte
			ba[pos] = (byte)m90e36_blockid_var;
			pos += 1;
			// Add ToByteArray pos  164// m90e36_blockid_var  1byte
 			bb = BitConverter.GetBytes(tempfloat2_var);
 			Buffer.BlockCopy(bb, 0, ba, pos, bb.Length);
 			pos += 4;
			// Add ToByteArray pos  165// tempfloat2_var  4byte
			ba[pos] = Enable_Connection.BlockId;
			pos += 1;// enableConnection
			ba[pos] = Enable_Connection.ValSel;
			pos += 1;
        }
/// <summary>
        /// bool- sichtbarer- Zugriff der aktuellen Prgarmmzustände dieses  Blocks 
        /// </summary>
public bool digin_Enable
{
// True when bit 0 of DigiStateIn is set; the other bits don't matter. DigiStateIn 0x0005 gives
// true and 0x0004 gives false.
get { return  ((DigiStateIn & 0x0001) > 0);}
set {
	// Only a real change touches DigiStateIn and raises PropertyChanged. The change stays local;
	// WriteInValaue is what sends DigiStateIn to the device.
	bool val = (( DigiStateIn & 0x0001 ) > 0 );
    if (value != val)
     {
                // Setting ORs in bit 0. Clearing ANDs with 0xfffe, so bits 1 to 15 keep their
                // values: 0x0005 becomes 0x0004.
                if (value)DigiStateIn |= 1; else DigiStateIn &= 0xfffe;
					OnPropertyChanged("digin_Enable");
        	} }
 }
/// <summary>
/// Reads the enable input through the base class's DigiStateIn_Bit0. The setter is empty, so
/// assigning to this has no effect.
/// </summary>
public override bool IsEnableInSet { get {  return DigiStateIn_Bit0 != 0 ;}  set {}}

		/// <summary>
		/// Every value property below works the same way. An unchanged value returns at once, with
		/// no device write and no event. Otherwise the new bytes are sent to the device at Id * 200
		/// + offset if Device.commands exists, and then the backing field is updated and
		/// PropertyChanged raised; with Id 3 this property writes to 3 * 200 + 80 = 680. If Device
		/// or its commands is null, the value is still stored and reported locally.
		/// </summary>
		public float total_reactive_power_kvar_var 
		{
		    get 
		    {
		        return _total_reactive_power_kvar_var; 
		    } 
		    set 
		    {	
				if(_total_reactive_power_kvar_var == value)
					return;
				
				if (Device?.commands!=null) //written nur wenns nicht vom com kommt
				   Device.commands.umsr_BlockSetBlockConfig((uint)Id * 200 + 80, 4, BitConverter.GetBytes(value));
				
				// Stored only after the write call returns. If umsr_BlockSetBlockConfig throws,
				// the local value and the event stay as they were.
				_total_reactive_power_kvar_var = value;
				OnPropertyChanged(new PropertyChangedEventArgs("total_reactive_power_kvar_var"));
		    }
		}
		public float reactive_power_a__kvar_var 
		{
		    get 
		    {
		        return _reactive_power_a__kvar_var; 
		    } 
		    set 
		    {	
				if(_reactive_power_a__kvar_var == value)
					return;
				
				if (Device?.commands!=null) //written nur wenns nicht vom com kommt
				   Device.commands.umsr_BlockSetBlockConfig((uint)Id * 200 + 84, 4, BitConverter.GetBytes(value));
				
				_reactive_power_a__kvar_var = value;
				OnPropertyChanged(new PropertyChangedEventArgs("reactive_power_a__kvar_var"));
		    }
		}
		public float reactive_power_b__kvar_var 
		{
		    get 
		    {
		        return _reactive_power_b__kvar_var; 
		    } 
		    set 
		    {	
				if(_reactive_power_b__kvar_var == value)
					return;
				
				if (Device?.commands!=null) //written nur wenns nicht vom com kommt
				   Device.commands.umsr_BlockSetBlockConfig((uint)Id * 200 + 88, 4, BitConverter.GetBytes(value));
				
				_reactive_power_b__kvar_var = value;
				OnPropertyChanged(new PropertyChangedEventArgs("reactive_power_b__kvar_var"));
		    }
		}
		public float reactive_power_c__kvar_var 
		{
		    get 
		    {
		        return _reactive_power_c__kvar_var; 
		    } 
		    set 
		    {	
				if(_reactive_power_c__kvar_var == value)
					return;
				
				if (Device?.commands!=null) //written nur wenns nicht vom com kommt
				   Device.commands.umsr_BlockSetBlockConfig((uint)Id * 200 + 92, 4, BitConverter.GetBytes(value));
				
				_reactive_power_c__kvar_var = value;
				OnPropertyChanged(new PropertyChangedEventArgs("reactive_power_c__kvar_var"));
		    }
		}
		/// <summary>
		/// Fifth float, offset 80 + 4 * 4 = 96; with Id 2 the write goes to address 496.
		/// </summary>
		public float power_factor_a_var 
		{
		    get 
		    {
		        return _power_factor_a_var; 
		    } 
		    set 
		    {	
				if(_power_factor_a_var == value)
					return;
				
				if (Device?.commands!=null) //written nur wenns nicht vom com kommt
				   Device.commands.umsr_BlockSetBlockConfig((uint)Id * 200 + 96, 4, BitConverter.GetBytes(value));
				
				_power_factor_a_var = value;
				OnPropertyChanged(new PropertyChangedEventArgs("power_factor_a_var"));
		    }
		}
		public float power_factor_b_var 
		{
		    get 
		    {
		        return _power_factor_b_var; 
		    } 
		    set 
		    {	
				if(_power_factor_b_var == value)
					return;
				
				if (Device?.commands!=null) //written nur wenns nicht vom com kommt
				   Device.commands.umsr_BlockSetBlockConfig((uint)Id * 200 + 100, 4, BitConverter.GetBytes(value));
				
				_power_factor_b_var = value;
				OnPropertyChanged(new PropertyChangedEventArgs("power_factor_b_var"));
		    }
		}
		public float power_factor_c_var 
		{
		    get 
		    {
		        return _power_factor_c_var; 
		    } 
		    set 
		    {	
				if(_power_factor_c_var == value)
					return;
				
				if (Device?.commands!=null) //written nur wenns nicht vom com kommt
				   Device.commands.umsr_BlockSetBlockConfig((uint)Id * 200 + 104, 4, BitConverter.GetBytes(value));
				
				_power_factor_c_var = value;
				OnPropertyChanged(new PropertyChangedEventArgs("power_factor_c_var"));
		    }
		}
		public float total_fundamental_power_kw_var 
		{
		    get 
		    {
		        return _total_fundamental_power_kw_var; 
		    } 
		    set 
		    {	
				if(_total_fundamental_power_kw_var == value)
					return;
				
				if (Device?.commands!=null) //written nur wenns nicht vom com kommt
				   Device.commands.umsr_BlockSetBlockConfig((uint)Id * 200 + 108, 4, BitConverter.GetBytes(value));
				
				_total_fundamental_power_kw_var = value;
				OnPropertyChanged(new PropertyChangedEventArgs("total_fundamental_power_kw_var"));
		    }
		}
		public float fundamental_power_a_kw_var 
		{
		    get 
		    {
		        return _fundamental_power_a_kw_var; 
		    } 
		    set 
		    {	
				if(_fundamental_power_a_kw_var == value)
					return;
				
				if (Device?.commands!=null) //written nur wenns nicht vom com kommt
				   Device.commands.umsr_BlockSetBlockConfig((uint)Id * 200 + 112, 4, BitConverter.GetBytes(value));
				
				_fundamental_power_a_kw_var = value;
				OnPropertyChanged(new PropertyChangedEventArgs("fundamental_power_a_kw_var"));
		    }
		}
		public float fundamental_power_b_kw_var 
		{
		    get 
		    {
		        return _fundamental_power_b_kw_var; 
		    } 
		    set 
		    {	
				if(_fundamental_power_b_kw_var == value)
					return;
				
				if (Device?.commands!=null) //written nur wenns nicht vom com kommt
				   Device.commands.umsr_BlockSetBlockConfig((uint)Id * 200 + 116, 4, BitConverter.GetBytes(value));
				
				_fundamental_power_b_kw_var = value;
				OnPropertyChanged(new PropertyChangedEventArgs("fundamental_power_b_kw_var"));
		    }
		}
		public float fundamental_power_c_kw_var 
		{
		    get 
		    {
		        return _fundamental_power_c_kw_var; 
		    } 
		    set 
		    {	
				if(_fundamental_power_c_kw_var == value)
					return;
				
				if (Device?.commands!=null) //written nur wenns nicht vom com kommt
				   Device.commands.umsr_BlockSetBlockConfig((uint)Id * 200 + 120, 4, BitConverter.GetBytes(value));
				
				_fundamental_power_c_kw_var = value;
				OnPropertyChanged(new PropertyChangedEventArgs("fundamental_power_c_kw_var"));
		    }
		}
		public float total_harmonic_power_var 
		{
		    get 
		    {
		        return _total_harmonic_power_var; 
		    } 
		    set 
		    {	
				if(_total_harmonic_power_var == value)
					return;
				
				if (Device?.commands!=null) //written nur wenns nicht vom com kommt
				   Device.commands.umsr_BlockSetBlockConfig((uint)Id * 200 + 124, 4, BitConverter.GetBytes(value));
				
				_total_harmonic_power_var = value;
				OnPropertyChanged(new PropertyChangedEventArgs("total_harmonic_power_var"));
		    }
		}
		public float harmonic_power_a_var 
		{
		    get 
		    {
		        return _harmonic_power_a_var; 
		    } 
		    set 
		    {	
				if(_harmonic_power_a_var == value)
					return;
				
				if (Device?.commands!=null) //written nur wenns nicht vom com kommt
				   Device.commands.umsr_BlockSetBlockConfig((uint)Id * 200 + 128, 4, BitConverter.GetBytes(value));
				
				_harmonic_power_a_var = value;
				OnPropertyChanged(new PropertyChangedEventArgs("harmonic_power_a_var"));
		    }
		}
		public float harmonic_power_b_var 
		{
		    get 
		    {
		        return _harmonic_power_b_var; 
		    } 
		    set 
		    {	
				if(_harmonic_power_b_var == value)
					return;
				
				if (Device?.commands!=null) //written nur wenns nicht vom com kommt
				   Device.commands.umsr_BlockSetBlockConfig((uint)Id * 200 + 132, 4, BitConverter.GetBytes(value));
				
				_harmonic_power_b_var = value;
				OnPropertyChanged(new PropertyChangedEventArgs("harmonic_power_b_var"));
		    }
		}
		public float harmonic_power_c_var 
		{
		    get 
		    {
		        return _harmonic_power_c_var; 
		    } 
		    set 
		    {	
				if(_harmonic_power_c_var == value)
					return;
				
				if (Device?.commands!=null) //written nur wenns nicht vom com kommt
				   Device.commands.umsr_BlockSetBlockConfig((uint)Id * 200 + 136, 4, BitConverter.GetBytes(value));
				
				_harmonic_power_c_var = value;
				OnPropertyChanged(new PropertyChangedEventArgs("harmonic_power_c_var"));
		    }
		}
		/// <summary>
		/// First voltage THDN value, offset 140, the same as its descriptor and memaddr field.
		/// </summary>
		public float voltage_thdn_a_var 
		{
		    get 
		    {
		        return _voltage_thdn_a_var; 
		    } 
		    set 
		    {	
				if(_voltage_thdn_a_var == value)
					return;
				
				if (Device?.commands!=null) //written nur wenns nicht vom com kommt
				   Device.commands.umsr_BlockSetBlockConfig((uint)Id * 200 + 140, 4, BitConverter.GetBytes(value));
				
				_voltage_thdn_a_var = value;
				OnPropertyChanged(new PropertyChangedEventArgs("voltage_thdn_a_var"));
		    }
		}
		public float voltage_thdn_b_var 
		{
		    get 
		    {
		        return _voltage_thdn_b_var; 
		    } 
		    set 
		    {	
				if(_voltage_thdn_b_var == value)
					return;
				
				if (Device?.commands!=null) //written nur wenns nicht vom com kommt
				   Device.commands.umsr_BlockSetBlockConfig((uint)Id * 200 + 144, 4, BitConverter.GetBytes(value));
				
				_voltage_thdn_b_var = value;
				OnPropertyChanged(new PropertyChangedEventArgs("voltage_thdn_b_var"));
		    }
		}
		public float voltage_thdn_c_var 
		{
		    get 
		    {
		        return _voltage_thdn_c_var; 
		    } 
		    set 
		    {	
				if(_voltage_thdn_c_var == value)
					return;
				
				if (Device?.commands!=null) //written nur wenns nicht vom com kommt
				   Device.commands.umsr_BlockSetBlockConfig((uint)Id * 200 + 148, 4, BitConverter.GetBytes(value));
				
				_voltage_thdn_c_var = value;
				OnPropertyChanged(new PropertyChangedEventArgs("voltage_thdn_c_var"));
		    }
		}
		public float current_thdn_a_var 
		{
		    get 
		    {
		        return _current_thdn_a_var; 
		    } 
		    set 
		    {	
				if(_current_thdn_a_var == value)
					return;
				
				if (Device?.commands!=null) //written nur wenns nicht vom com kommt
				   Device.commands.umsr_BlockSetBlockConfig((uint)Id * 200 + 152, 4, BitConverter.GetBytes(value));
				
				_current_thdn_a_var = value;
				OnPropertyChanged(new PropertyChangedEventArgs("current_thdn_a_var"));
		    }
		}
		public float current_thdn_b_var 
		{
		    get 
		    {
		        return _current_thdn_b_var; 
		    } 
		    set 
		    {	
				if(_current_thdn_b_var == value)
					return;
				
				if (Device?.commands!=null) //written nur wenns nicht vom com kommt
				   Device.commands.umsr_BlockSetBlockConfig((uint)Id * 200 + 156, 4, BitConverter.GetBytes(value));
				
				_current_thdn_b_var = value;
				OnPropertyChanged(new PropertyChangedEventArgs("current_thdn_b_var"));
		    }
		}
		public float current_thdn_c_var 
		{
		    get 
		    {
		        return _current_thdn_c_var; 
		    } 
		    set 
		    {	
				if(_current_thdn_c_var == value)
					return;
				
				if (Device?.commands!=null) //written nur wenns nicht vom com kommt
				   Device.commands.umsr_BlockSetBlockConfig((uint)Id * 200 + 160, 4, BitConverter.GetBytes(value));
				
				_current_thdn_c_var = value;
				OnPropertyChanged(new PropertyChangedEventArgs("current_thdn_c_var"));
		    }
		}
		/// <summary>
		/// Same pattern, for the one-byte block id at offset 164.
		/// </summary>
		public sbyte m90e36_blockid_var 
		{
		    get 
		    {
		        return _m90e36_blockid_var; 
		    } 
		    set 
		    {	
				if(_m90e36_blockid_var == value)
					return;
				
				// The sbyte is widened to short before GetBytes, which yields two bytes in machine
				// byte order, and the length passed to the device call is 1. A value of -1 becomes
				// the bytes 0xFF 0xFF.
				if (Device?.commands!=null) //written nur wenns nicht vom com kommt
				   Device.commands.umsr_BlockSetBlockConfig((uint)Id * 200 + 164, 1, BitConverter.GetBytes((short)value));
				
				_m90e36_blockid_var = value;
				OnPropertyChanged(new PropertyChangedEventArgs("m90e36_blockid_var"));
		    }
		}
		public float tempfloat2_var 
		{
		    get 
		    {
		        return _tempfloat2_var; 
		    } 
		    set 
		    {	
				// Its descriptor has CanEdit set to false, but nothing here enforces that; an
				// assignment writes 4 bytes at offset 165 like the other setters.
				if(_tempfloat2_var == value)
					return;
				
				if (Device?.commands!=null) //written nur wenns nicht vom com kommt
				   Device.commands.umsr_BlockSetBlockConfig((uint)Id * 200 + 165, 4, BitConverter.GetBytes(value));
				
				_tempfloat2_var = value;
				OnPropertyChanged(new PropertyChangedEventArgs("tempfloat2_var"));
		    }
		}
 		
//Anschlussverwaltung
		/// <summary>
 		/// Liste der Connections
 		/// umsrBlockConnection hat Desc und Label als Life- Daten aus der dll resources
 		/// </summary>
        public void InitConnektionLists()//### umsrBlockConnectionLists
        {
            // Fills three lists from the descriptor properties and publishes them as
            // InConnectionList, OutConnectionList and InternVariableList. The arrays keep the list
            // order, which for the outputs is the ConID order 35 to 55. The same descriptor
            // instances are reused on every call, so their BlockId, ValSel and parentblock are
            // overwritten rather than duplicated.
            List<umsrBlockConnection> il = new List<umsrBlockConnection>();    //die inConnection - Liste
            List<umsrBlockConnection> ol = new List<umsrBlockConnection>();    //die outConnection - Liste
            List<umsrInternVarDesc> il2 = new List<umsrInternVarDesc>();    //die InternVar - Liste
			// Reset on every call, so if this runs after a buffer was loaded, the loaded link is
			// lost.
			Enable_Connection.BlockId = 0xff;  // default.. nicht zum Block verbunden
			Enable_Connection.ValSel = 0;  // default.. nicht zum Block verbunden
            il.Add(Enable_Connection);
            ol.Add(Total_Reactive_Power_Kvar_OutConnection);
            ol.Add(Reactive_Power_A__Kvar_OutConnection);
            ol.Add(Reactive_Power_B__Kvar_OutConnection);
            ol.Add(Reactive_Power_C__Kvar_OutConnection);
            ol.Add(Power_Factor_A_OutConnection);
            ol.Add(Power_Factor_B_OutConnection);
            ol.Add(Power_Factor_C_OutConnection);
            ol.Add(Total_Fundamental_Power_Kw_OutConnection);
            ol.Add(Fundamental_Power_A_Kw_OutConnection);
            ol.Add(Fundamental_Power_B_Kw_OutConnection);
            ol.Add(Fundamental_Power_C_Kw_OutConnection);
            ol.Add(Total_Harmonic_Power_OutConnection);
            ol.Add(Harmonic_Power_A_OutConnection);
            ol.Add(Harmonic_Power_B_OutConnection);
            ol.Add(Harmonic_Power_C_OutConnection);
            ol.Add(Voltage_THDN_A_OutConnection);
            ol.Add(Voltage_THDN_B_OutConnection);
            ol.Add(Voltage_THDN_C_OutConnection);
            ol.Add(Current_THDN_A_OutConnection);
            ol.Add(Current_THDN_B_OutConnection);
            ol.Add(Current_THDN_C_OutConnection);
			il2.Add(M90e36_Blockid_InternVarDesc);
			il2.Add(Tempfloat2_InternVarDesc);
            // Counts split by data type. With the lists above this gives 21 numeric outputs, 0
            // numeric inputs, 0 digital outputs and 1 digital input. A descriptor added to a list
            // is counted with no further change.
            NumericOutConnectionCount = ol.Where(b=>b.DataType != BlockConnectionDataTyp.dig_type).Count<umsrBlockConnection>();
            NumericInConnectionCout = il.Where(b=>b.DataType != BlockConnectionDataTyp.dig_type).Count<umsrBlockConnection>();
            DigitalOutConnectionCount = ol.Where(b=>b.DataType == BlockConnectionDataTyp.dig_type).Count<umsrBlockConnection>();
            DigitalInConnectionCount = il.Where(b=>b.DataType == BlockConnectionDataTyp.dig_type).Count<umsrBlockConnection>();
            // Only in and out descriptors get a back-reference to this block; the two internal
            // variable descriptors don't.
            foreach (var item in il) {item.parentblock = this;}
            foreach (var item in ol) {item.parentblock = this;}
            // Assigned last, after the counts and back-references are in place.
            InConnectionList = il.ToArray(); 
			OutConnectionList = ol.ToArray();
            InternVariableList = il2.ToArray();
        }
        //### Conection-GetValue
		public override bool GetInConValue(int valsel, ref bool val)
        {
			// Only selector 0, the enable input, is known, and it reads bit 0 of DigiStateIn. Any
			// other selector returns false and leaves val untouched, so callers have to check the
			// result before using val.
			if (valsel == 0) {val = ((DigiStateIn & (0x0001 << 0)) != 0); return true;}
			return false;
        }
		public override bool GetInConValue(int valsel, ref int val)
        {
			// The same bit as 1 or 0.
			if (valsel == 0) {val = ((DigiStateIn & (0x0001 << 0)) != 0)? 1:0; return true;}
			return false;
        }
		public override bool GetInConValue(int valsel, ref float val)
        {
			// The same bit as 1.0f or 0.0f; the byte literal converts to float.
			if (valsel == 0) {val = ((DigiStateIn & (0x0001 << 0)) != 0)? (byte)1:0; return true;}
			return false;
        } 
        /// <summary>
		/// Die InConnection wird im Dienstprogramm für Standardanzeigen genutzt
		/// 
		/// </summary>
		/// <param name="valsel"></param>
		/// <returns></returns>
		public override double GetInConValue(int valsel)
        {
			// Double version used for standard displays. It gives 1 or 0 for selector 0. An
			// unknown selector also gives 0 with no failure signal, which looks the same as an
			// enable input that is off.
			if (valsel == 0) {return ((DigiStateIn & (0x0001 << 0)) != 0)?(byte)1:0; }
			return 0;
        }
		//### Conection- SetValue
		public override void SetInConValue(int valsel, bool val)
        {
 			// For selector 0, sets or clears bit 0 and leaves bits 1 to 15 alone; other selectors
 			// are ignored. Only the local DigiStateIn changes, and WriteInValaue is what sends it.
 			// Unlike the digin_Enable setter, no PropertyChanged is raised.
 			if (valsel == 0) {if(val){ DigiStateIn  |= 0x0001 << 0;}else{DigiStateIn &= 0xfffe;}}
		}
		public override void SetInConValue(int valsel, int val)
        {
 			// Any nonzero int sets the bit, negative numbers included: -5 sets it and 0 clears it.
 			if (valsel == 0) {if(val !=0){ DigiStateIn  |= 0x0001 << 0;}else{DigiStateIn &= 0xfffe;}}
		}
		public override void SetInConValue(int valsel, float val)
        {
  			// Any float other than zero sets the bit, so 0.001f does. -0.0f compares equal to 0
  			// and clears it; NaN is unequal to 0 and sets it.
  			if (valsel == 0) {if(val!= 0){ DigiStateIn  |= 0x0001 << 0;}else{DigiStateIn &= 0xfffe;}}
		}
        

        //## Schreibe einen  ConnectionValue zum Block
		public override void WriteInValaue(int valsel)
		{             
			// Sends the current input state to the device. It waits at most 1000 ms for
			// DataUpdateLock, which it shares with other threads working on the block data. If the
			// lock isn't obtained in time, it returns without writing and without reporting that.
			if (System.Threading.Monitor.TryEnter(DataUpdateLock, 1000)) //Monitor wegen multithreading
	        {	
				try
				{
					byte[] ba = null;
					int addroffset = 0;
	 	 			// Only selector 0 produces data: DigiStateIn as two bytes, at the base class's
	 	 			// DigiStateInAddrOffset. For any other selector ba stays null and nothing is
	 	 			// sent.
	 	 			if(valsel == 0) { ba = BitConverter.GetBytes((UInt16)DigiStateIn); addroffset=DigiStateInAddrOffset;}  
					// The address follows the same Id * 200 + offset rule as the setters, and the
					// length is the 2 bytes of the UInt16.
					if (ba != null) Device.commands.umsr_BlockSetBlockConfig((uint)Id * 200 + (uint)addroffset, (uint)ba.Length, ba);
				}
				finally
				{
		            // Released in finally, so an exception from the device call doesn't leave the
		            // lock held.
		            System.Threading.Monitor.Exit(DataUpdateLock);
				}
	        }
		}
        #region OutConnection
	    /// <summary>
	    /// Reads an output by its ConID: 35 to 55 map to the float values in descriptor order, and
	    /// 200 to the base Status. For bool the result is true whenever the value is nonzero, so a
	    /// power factor of 0.0f gives false and -0.5f gives true. Other selectors return false and
	    /// leave val unchanged.
	    /// </summary>
	    public   override bool GetConValue(int valsel, ref bool val)
        {
			switch (valsel)
			{
	        case 35: val = (total_reactive_power_kvar_var != 0.0f); return true; 
	        case 36: val = (reactive_power_a__kvar_var != 0.0f); return true; 
	        case 37: val = (reactive_power_b__kvar_var != 0.0f); return true; 
	        case 38: val = (reactive_power_c__kvar_var != 0.0f); return true; 
	        case 39: val = (power_factor_a_var != 0.0f); return true; 
	        case 40: val = (power_factor_b_var != 0.0f); return true; 
	        case 41: val = (power_factor_c_var != 0.0f); return true; 
	        case 42: val = (total_fundamental_power_kw_var != 0.0f); return true; 
	        case 43: val = (fundamental_power_a_kw_var != 0.0f); return true; 
	        case 44: val = (fundamental_power_b_kw_var != 0.0f); return true; 
	        case 45: val = (fundamental_power_c_kw_var != 0.0f); return true; 
	        case 46: val = (total_harmonic_power_var != 0.0f); return true; 
	        case 47: val = (harmonic_power_a_var != 0.0f); return true; 
	        case 48: val = (harmonic_power_b_var != 0.0f); return true; 
	        case 49: val = (harmonic_power_c_var != 0.0f); return true; 
	        case 50: val = (voltage_thdn_a_var != 0.0f); return true; 
	        case 51: val = (voltage_thdn_b_var != 0.0f); return true; 
	        case 52: val = (voltage_thdn_c_var != 0.0f); return true; 
	        case 53: val = (current_thdn_a_var != 0.0f); return true; 
	        case 54: val = (current_thdn_b_var != 0.0f); return true; 
	        case 55: val = (current_thdn_c_var != 0.0f); return true; 
				// Selector 200 is not in OutConnectionList, yet it can be read here, and
				// GetOutConnectionDataTyp types it as int.
				case 200: val = (Status  != 0); return true;  //Status ist ein OutConnection
			}
			return false;
        }          
	    /// <summary>
	    /// The int version casts each float, which truncates toward zero: a power factor of 0.98f
	    /// reads as 0, and -2.7f reads as -2. Values below 1 in magnitude keep their size only
	    /// through the float version.
	    /// </summary>
	    public override bool GetConValue(int valsel, ref int val)
        {
			switch (valsel)
			{
	        case 35: val = (int)total_reactive_power_kvar_var; return true; 
	        case 36: val = (int)reactive_power_a__kvar_var; return true; 
	        case 37: val = (int)reactive_power_b__kvar_var; return true; 
	        case 38: val = (int)reactive_power_c__kvar_var; return true; 
	        case 39: val = (int)power_factor_a_var; return true; 
	        case 40: val = (int)power_factor_b_var; return true; 
	        case 41: val = (int)power_factor_c_var; return true; 
	        case 42: val = (int)total_fundamental_power_kw_var; return true; 
	        case 43: val = (int)fundamental_power_a_kw_var; return true; 
	        case 44: val = (int)fundamental_power_b_kw_var; return true; 
	        case 45: val = (int)fundamental_power_c_kw_var; return true; 
	        case 46: val = (int)total_harmonic_power_var; return true; 
	        case 47: val = (int)harmonic_power_a_var; return true; 
	        case 48: val = (int)harmonic_power_b_var; return true; 
	        case 49: val = (int)harmonic_power_c_var; return true; 
	        case 50: val = (int)voltage_thdn_a_var; return true; 
	        case 51: val = (int)voltage_thdn_b_var; return true; 
	        case 52: val = (int)voltage_thdn_c_var; return true; 
	        case 53: val = (int)current_thdn_a_var; return true; 
	        case 54: val = (int)current_thdn_b_var; return true; 
	        case 55: val = (int)current_thdn_c_var; return true; 
				case 200: val = (int)Status ; return true;  //Status ist ein OutConnection
			}
			return false;
		}        
	    /// <summary>
	    /// The float version returns the values unchanged; the casts do nothing to values that are
	    /// already float.
	    /// </summary>
	    public override bool GetConValue(int valsel, ref float val)
        {
			switch (valsel)
			{
	        case 35: val = (float)total_reactive_power_kvar_var; return true; 
	        case 36: val = (float)reactive_power_a__kvar_var; return true; 
	        case 37: val = (float)reactive_power_b__kvar_var; return true; 
	        case 38: val = (float)reactive_power_c__kvar_var; return true; 
	        case 39: val = (float)power_factor_a_var; return true; 
	        case 40: val = (float)power_factor_b_var; return true; 
	        case 41: val = (float)power_factor_c_var; return true; 
	        case 42: val = (float)total_fundamental_power_kw_var; return true; 
	        case 43: val = (float)fundamental_power_a_kw_var; return true; 
	        case 44: val = (float)fundamental_power_b_kw_var; return true; 
	        case 45: val = (float)fundamental_power_c_kw_var; return true; 
	        case 46: val = (float)total_harmonic_power_var; return true; 
	        case 47: val = (float)harmonic_power_a_var; return true; 
	        case 48: val = (float)harmonic_power_b_var; return true; 
	        case 49: val = (float)harmonic_power_c_var; return true; 
	        case 50: val = (float)voltage_thdn_a_var; return true; 
	        case 51: val = (float)voltage_thdn_b_var; return true; 
	        case 52: val = (float)voltage_thdn_c_var; return true; 
	        case 53: val = (float)current_thdn_a_var; return true; 
	        case 54: val = (float)current_thdn_b_var; return true; 
	        case 55: val = (float)current_thdn_c_var; return true; 
				// Status is turned into a float, so an integer status of 6 reads as 6.0f.
				case 200: val = (float)Status ; return true;  //Status ist ein OutConnection
			}
			return false;
        }        
		/// <summary>
		/// Die OutConnection wird im Dienstprogramm für Standardanzeigen genutzt
		/// </summary>
		/// <param name="valsel"></param>
		/// <returns></returns>
	    public override BlockConnectionDataTyp GetOutConnectionDataTyp(int valsel)
        {
			// Outputs 35 to 55 are float, matching their descriptors' DataType, and Status (200)
			// is int. Any other selector gives BlockConnectionDataTyp.No.
			switch (valsel)
			{
	        case 35: return BlockConnectionDataTyp.float_type; 
	        case 36: return BlockConnectionDataTyp.float_type; 
	        case 37: return BlockConnectionDataTyp.float_type; 
	        case 38: return BlockConnectionDataTyp.float_type; 
	        case 39: return BlockConnectionDataTyp.float_type; 
	        case 40: return BlockConnectionDataTyp.float_type; 
	        case 41: return BlockConnectionDataTyp.float_type; 
	        case 42: return BlockConnectionDataTyp.float_type; 
	        case 43: return BlockConnectionDataTyp.float_type; 
	        case 44: return BlockConnectionDataTyp.float_type; 
	        case 45: return BlockConnectionDataTyp.float_type; 
	        case 46: return BlockConnectionDataTyp.float_type; 
	        case 47: return BlockConnectionDataTyp.float_type; 
	        case 48: return BlockConnectionDataTyp.float_type; 
	        case 49: return BlockConnectionDataTyp.float_type; 
	        case 50: return BlockConnectionDataTyp.float_type; 
	        case 51: return BlockConnectionDataTyp.float_type; 
	        case 52: return BlockConnectionDataTyp.float_type; 
	        case 53: return BlockConnectionDataTyp.float_type; 
	        case 54: return BlockConnectionDataTyp.float_type; 
	        case 55: return BlockConnectionDataTyp.float_type; 
				case 200: return BlockConnectionDataTyp.int_type; //Status ist ein OutConnection
			}                          
			// Also the answer for selectors 0 to 34, since this block has no outputs there.
			return BlockConnectionDataTyp.No;
        }
		/// <summary>
		/// Die InConnection wird im Dienstprogramm für Standardanzeigen genutzt
		/// </summary>
		/// <param name="valsel"></param>
		/// <returns></returns>
		public override BlockConnectionDataTyp GetInConnectionDataTyp(int valsel)
        {
			// Selector 0, the enable input, is the only input and is digital; every other selector
			// gives No.
			if (valsel == 0) return BlockConnectionDataTyp.dig_type;      
			return BlockConnectionDataTyp.No;
        }
        #endregion
    }
}
