/*
 * Models one device block in a block diagram. It holds four float readings, per-channel offset and
 * gain settings, an I2C address and some status values, plus four digital "channel active" inputs
 * packed into bits 0 to 3 of DigiStateIn. Each variable has a private backing field, a fixed
 * offset in the block's memory record (80 to 139, with the input connection bytes from 140) and a
 * public property whose setter pushes a changed value to the device at Id * 200 plus that offset.
 * InitBlockDetails and GetBlockDetails read and write the whole record in one fixed order.
 * BlockDataDetailsUpdate refreshes only the variable bytes and raises change events without
 * writing anything back. Every constructor runs SetDefaults, which ends by rebuilding the
 * connection lists and so resets the input wiring.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System;
using System.Collections.Generic;
using System.Text;
using System.Linq;
using valleLia.umsrSystem;
using valleLia.Blocks;


namespace valleLia.Blocks
{
/// <summary>
/// Each variable is a triple of backing field, *_memaddr offset and property. All three must stay
/// aligned with the byte order used in InitBlockDetails, BlockDataDetailsUpdate and
/// GetBlockDetails, or reads and writes land on the wrong field.
/// </summary>
public class umsrBlock_I2C_Sensoren_ADS1115_Basic : umsrBlock
{


	/// <summary>
	/// The initializers match what SetDefaults assigns and the DefaultValue strings of the
	/// descriptors. On a fresh instance the setters called from SetDefaults therefore find no
	/// change, and nothing is sent to the device.
	/// </summary>
	private float _adc_ch0_var = (float)0;
	private float _adc_ch1_var = (float)0;
	private float _adc_ch2_var = (float)0;
	private float _adc_ch3_var = (float)0;
	private float _ref_voltage_var = (float)0;
	private float _ch0_offset_var = (float)0;
	private float _ch0_gain_var = (float)1;
	private float _ch1_offset_var = (float)0;
	private float _ch1_gain_var = (float)1;
	private float _ch2_offset_var = (float)0;
	private float _ch2_gain_var = (float)1;
	private float _ch3_offset_var = (float)0;
	private float _ch3_gain_var = (float)1;
	/// <summary>
	/// Default address 72 matches I2c_Addr_InternVarDesc.DefaultValue. As an sbyte it only holds
	/// -128 to 127.
	/// </summary>
	private sbyte _i2c_addr_var = (sbyte)72;
	private sbyte _state_var = (sbyte)0;
	/// <summary>
	/// Default wait time 100 matches Waittime_InternVarDesc.DefaultValue. It occupies four bytes at
	/// offset 134.
	/// </summary>
	private uint _waittime_var = (uint)100;
	private ushort _adcparam_var = (ushort)0;
	   // adresses memory layout adc_ch0_var
	   public int adc_ch0_var_memaddr = 80;

	   // adresses memory layout adc_ch1_var
	   public int adc_ch1_var_memaddr = 84;

	   // adresses memory layout adc_ch2_var
	   public int adc_ch2_var_memaddr = 88;

	   // adresses memory layout adc_ch3_var
	   public int adc_ch3_var_memaddr = 92;

	   // adresses memory layout ref_voltage_var
	   public int ref_voltage_var_memaddr = 96;

	   // adresses memory layout ch0_offset_var
	   public int ch0_offset_var_memaddr = 100;

	   // adresses memory layout ch0_gain_var
	   public int ch0_gain_var_memaddr = 104;

	   // adresses memory layout ch1_offset_var
	   public int ch1_offset_var_memaddr = 108;

	   // adresses memory layout ch1_gain_var
	   public int ch1_gain_var_memaddr = 112;

	   // adresses memory layout ch2_offset_var
	   public int ch2_offset_var_memaddr = 116;

	   // adresses memory layout ch2_gain_var
	   public int ch2_gain_var_memaddr = 120;

	   // adresses memory layout ch3_offset_var
	   public int ch3_offset_var_memaddr = 124;

	   // adresses memory layout ch3_gain_var
	   public int ch3_gain_var_memaddr = 128;

	   // adresses memory layout i2c_addr_var
	   public int i2c_addr_var_memaddr = 132;

	   // adresses memory layout state_var
	   public int state_var_memaddr = 133;

	   // adresses memory layout waittime_var
	   public int waittime_var_memaddr = 134;

	   // adresses memory layout adcparam_var
	   public int adcparam_var_memaddr = 138;


        #region  ErrorCode handling
        /// <summary>
        /// spezielle Fehlercodes auswerten
        /// </summary>
        /// <param name="code">InitCode</param>
        /// <returns>String.Empty wenn kein spez. Text gefunden wird</returns>
        protected override string GetInitStatusDescription(byte code)
        {
            // Only codes 0x01 and 0x10 have texts specific to this block.
            switch (code)
            {
                 case 0x01: return Resources.API_Strings.BF_i2c_sensoren__ADS1115_BASIC__Status_I2C_BUS_INIT_FAILED;
                 case 0x10: return Resources.API_Strings.BF_i2c_sensoren__ADS1115_BASIC__Status_FUNCTION_UNAVAILABLE;
            }
            // Every other code, 0 included, is resolved by the base class.
            return base.GetInitStatusDescription(code);
        }

        #endregion

            #region constructors
#pragma warning disable CS1591 

        /// <summary>
        /// Applies defaults without setting Id. No device write results on a fresh instance,
        /// because every setter inside SetDefaults sees an unchanged value and returns early.
        /// </summary>
        public umsrBlock_I2C_Sensoren_ADS1115_Basic(umsrDevice dev) : base(dev)
        {
            SetDefaults();
        }

        /// <summary>
        /// Id is assigned before SetDefaults, so any setter that does reach the device addresses
        /// this block's window at Id * 200.
        /// </summary>
        public umsrBlock_I2C_Sensoren_ADS1115_Basic(umsrDevice dev, byte id, int ExtCode = 0) : base(dev)
        {
            Id = id;
            SetDefaults();
            // ExtCode is stored only after SetDefaults, whose own InitByExtCode call still saw the
            // earlier code. InitByExtCode therefore runs again here with the caller's value.
            MetaInfo.ExtCode = ExtCode;
            InitByExtCode();
        }

        /// <summary>
        /// The constructor used when a stored record is available; the same Id-first order applies.
        /// </summary>
        public umsrBlock_I2C_Sensoren_ADS1115_Basic(umsrDevice dev, byte id, byte[] ba) : base(dev)
        {
            Id = id;
            SetDefaults();
            // BlockInit gets the record only after the defaults are in place, so what it loads is
            // not overwritten by them. InitByExtCode then runs once more afterwards.
            BlockInit(id, ba);
            InitByExtCode();
        }

        #endregion /constructors


        #region connection properties

        #region Connections

        /// <summary>
        /// ch0 activ
        /// &lt;-- Config digital
        /// Ist der Port als Eingang gesetzt, so fragt der Block den Inhalt ab und setzt diesen als Ausgangswert (Variable).
	    /// Ist der Port als Ausgang gesetzt, so wird ein Eingangswert (Variable) direkt auf den Hardwarepin ausgegeben.
        /// </summary>
		public umsrBlockConnection Ch0_Activ_Connection { get; set; } = new umsrBlockConnection()
		{ DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = valleLia.Resources.API_Strings.BF_i2c_sensoren__ADS1115_BASIC__din__CH0_ACTIV_Desc, BindingVar = "DigiStateIn_Bit0" ,BindingConnectionVar = "Ch0_Activ_Connection", InIndex = 0, IsIn = true, Label = "ch0 activ", conection_mem_offset_addr = 140, var_mem_offset_addr = 60, ConID = 0 }; 

        /// <summary>
        /// ch1 activ
        /// &lt;-- Config digital
        /// Ist der Port als Eingang gesetzt, so fragt der Block den Inhalt ab und setzt diesen als Ausgangswert (Variable).
	    /// Ist der Port als Ausgang gesetzt, so wird ein Eingangswert (Variable) direkt auf den Hardwarepin ausgegeben.
        /// </summary>
		public umsrBlockConnection Ch1_Activ_Connection { get; set; } = new umsrBlockConnection()
		{ DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = valleLia.Resources.API_Strings.BF_i2c_sensoren__ADS1115_BASIC__din__CH1_ACTIV_Desc, BindingVar = "DigiStateIn_Bit1" ,BindingConnectionVar = "Ch1_Activ_Connection", InIndex = 1, IsIn = true, Label = "ch1 activ", conection_mem_offset_addr = 142, var_mem_offset_addr = 60, ConID = 1 }; 

        /// <summary>
        /// ch2 activ
        /// &lt;-- Config digital
        /// Ist der Port als Eingang gesetzt, so fragt der Block den Inhalt ab und setzt diesen als Ausgangswert (Variable).
	    /// Ist der Port als Ausgang gesetzt, so wird ein Eingangswert (Variable) direkt auf den Hardwarepin ausgegeben.
        /// </summary>
		public umsrBlockConnection Ch2_Activ_Connection { get; set; } = new umsrBlockConnection()
		{ DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = valleLia.Resources.API_Strings.BF_i2c_sensoren__ADS1115_BASIC__din__CH2_ACTIV_Desc, BindingVar = "DigiStateIn_Bit2" ,BindingConnectionVar = "Ch2_Activ_Connection", InIndex = 2, IsIn = true, Label = "ch2 activ", conection_mem_offset_addr = 144, var_mem_offset_addr = 60, ConID = 2 }; 

        /// <summary>
        /// ch3 activ
        /// &lt;-- Config digital
        /// Ist der Port als Eingang gesetzt, so fragt der Block den Inhalt ab und setzt diesen als Ausgangswert (Variable).
	    /// Ist der Port als Ausgang gesetzt, so wird ein Eingangswert (Variable) direkt auf den Hardwarepin ausgegeben.
        /// </summary>
		public umsrBlockConnection Ch3_Activ_Connection { get; set; } = new umsrBlockConnection()
		{ DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = valleLia.Resources.API_Strings.BF_i2c_sensoren__ADS1115_BASIC__din__CH3_ACTIV_Desc, ShowDiagramLine = false, BindingVar = "DigiStateIn_Bit3" ,BindingConnectionVar = "Ch3_Activ_Connection", InIndex = 3, IsIn = true, Label = "ch3 activ", conection_mem_offset_addr = 146, var_mem_offset_addr = 60, ConID = 3 }; 

        /// <summary>
        /// adc ch0
        /// --> adc ch0 value
        /// 
        /// </summary>
		public umsrBlockConnection Adc_Ch0_OutConnection { get; set; } = new umsrBlockConnection()
		{ DataType = BlockConnectionDataTyp.float_type, DefaultValue = "0", BindingConnectionVar = "Adc_Ch0_OutConnection", Desc = valleLia.Resources.API_Strings.BF_i2c_sensoren__ADS1115_BASIC__nout__ADC_CH0__Desc, BindingVar = "adc_ch0_var", InIndex = 35, IsIn = true, Label = "adc ch0", var_mem_offset_addr = 80, ConID = 35 }; 

        /// <summary>
        /// adc ch1
        /// --> adc ch1 value
		/// 
        /// </summary>
		public umsrBlockConnection Adc_Ch1_OutConnection { get; set; } = new umsrBlockConnection()
		{ DataType = BlockConnectionDataTyp.float_type, DefaultValue = "0", BindingConnectionVar = "Adc_Ch1_OutConnection", Desc = valleLia.Resources.API_Strings.BF_i2c_sensoren__ADS1115_BASIC__nout__ADC_CH1__Desc, ShowDiagramLine = false, BindingVar = "adc_ch1_var", InIndex = 36, IsIn = true, Label = "adc ch1", var_mem_offset_addr = 84, ConID = 36 }; 

        /// <summary>
        /// adc ch2
        /// --> adc ch2 value
		/// 
        /// </summary>
		public umsrBlockConnection Adc_Ch2_OutConnection { get; set; } = new umsrBlockConnection()
		{ DataType = BlockConnectionDataTyp.float_type, DefaultValue = "0", BindingConnectionVar = "Adc_Ch2_OutConnection", Desc = valleLia.Resources.API_Strings.BF_i2c_sensoren__ADS1115_BASIC__nout__ADC_CH2__Desc, ShowDiagramLine = false, BindingVar = "adc_ch2_var", InIndex = 37, IsIn = true, Label = "adc ch2", var_mem_offset_addr = 88, ConID = 37 }; 

        /// <summary>
        /// adc ch3
        /// --> adc ch3 value
		/// 
        /// </summary>
		public umsrBlockConnection Adc_Ch3_OutConnection { get; set; } = new umsrBlockConnection()
		{ DataType = BlockConnectionDataTyp.float_type, DefaultValue = "0", BindingConnectionVar = "Adc_Ch3_OutConnection", Desc = valleLia.Resources.API_Strings.BF_i2c_sensoren__ADS1115_BASIC__nout__ADC_CH3__Desc, ShowDiagramLine = false, BindingVar = "adc_ch3_var", InIndex = 38, IsIn = true, Label = "adc ch3", var_mem_offset_addr = 92, ConID = 38 }; 

        #endregion

	#endregion /connection properties

	#region block variables

        /// <summary>
        /// Die gewählte Referenzspannung.
        /// Var: ref_voltage_var :float
		/// 
        /// </summary>
		public umsrInternVarDesc Ref_Voltage_InternVarDesc { get; set; } = new umsrInternVarDesc()
		{ DataType = BlockConnectionDataTyp.float_type, DefaultValue = "0", BindingConnectionVar = "Ref_Voltage_InternVarDesc", Desc = "Die gewählte Referenzspannung.", BindingVar = "ref_voltage_var",  CanEdit = false, Label = "ref voltage" }; 

        /// <summary>
        /// Offsetwert von CH0
        /// Var: ch0_offset_var :float
		/// 
        /// </summary>
		public umsrInternVarDesc Ch0_Offset_InternVarDesc { get; set; } = new umsrInternVarDesc()
		{ DataType = BlockConnectionDataTyp.float_type, DefaultValue = "0", BindingConnectionVar = "Ch0_Offset_InternVarDesc", Desc = valleLia.Resources.API_Strings.BF_i2c_sensoren__ADS1115_BASIC__setting__CH0_OFFSET__Desc, BindingVar = "ch0_offset_var",  CanEdit = true, Label = "ch0 offset" }; 

        /// <summary>
        /// Gain von CH0
        /// Var: ch0_gain_var :float
        /// Defaultwert=1
		/// 
        /// </summary>
		public umsrInternVarDesc Ch0_Gain_InternVarDesc { get; set; } = new umsrInternVarDesc()
		{ DataType = BlockConnectionDataTyp.float_type, DefaultValue = "1", BindingConnectionVar = "Ch0_Gain_InternVarDesc", Desc = valleLia.Resources.API_Strings.BF_i2c_sensoren__ADS1115_BASIC__setting__CH0_GAIN__Desc, BindingVar = "ch0_gain_var",  CanEdit = true, Label = "ch0 gain" }; 

        /// <summary>
        /// Offsetwert von CH1
        /// Var: ch1_offset_var :float
		/// 
        /// </summary>
		public umsrInternVarDesc Ch1_Offset_InternVarDesc { get; set; } = new umsrInternVarDesc()
		{ DataType = BlockConnectionDataTyp.float_type, DefaultValue = "0", BindingConnectionVar = "Ch1_Offset_InternVarDesc", Desc = valleLia.Resources.API_Strings.BF_i2c_sensoren__ADS1115_BASIC__setting__CH1_OFFSET__Desc, BindingVar = "ch1_offset_var",  CanEdit = true, Label = "ch1 offset" }; 

        /// <summary>
        /// Gain von CH1
        /// Var: ch1_gain_var :float
        /// Defaultwert=1
		/// 
        /// </summary>
		public umsrInternVarDesc Ch1_Gain_InternVarDesc { get; set; } = new umsrInternVarDesc()
		{ DataType = BlockConnectionDataTyp.float_type, DefaultValue = "1", BindingConnectionVar = "Ch1_Gain_InternVarDesc", Desc = valleLia.Resources.API_Strings.BF_i2c_sensoren__ADS1115_BASIC__setting__CH1_GAIN__Desc, BindingVar = "ch1_gain_var",  CanEdit = true, Label = "ch1 gain" }; 

        /// <summary>
        /// Offsetwert von CH2
        /// Var: ch2_offset_var :float
		/// 
        /// </summary>
		public umsrInternVarDesc Ch2_Offset_InternVarDesc { get; set; } = new umsrInternVarDesc()
		{ DataType = BlockConnectionDataTyp.float_type, DefaultValue = "0", BindingConnectionVar = "Ch2_Offset_InternVarDesc", Desc = valleLia.Resources.API_Strings.BF_i2c_sensoren__ADS1115_BASIC__setting__CH2_OFFSET__Desc, BindingVar = "ch2_offset_var",  CanEdit = true, Label = "ch2 offset" }; 

        /// <summary>
        /// Gain von CH2
        /// Var: ch2_gain_var :float
        /// Defaultwert=1
		/// 
        /// </summary>
		public umsrInternVarDesc Ch2_Gain_InternVarDesc { get; set; } = new umsrInternVarDesc()
		{ DataType = BlockConnectionDataTyp.float_type, DefaultValue = "1", BindingConnectionVar = "Ch2_Gain_InternVarDesc", Desc = valleLia.Resources.API_Strings.BF_i2c_sensoren__ADS1115_BASIC__setting__CH2_GAIN__Desc, BindingVar = "ch2_gain_var",  CanEdit = true, Label = "ch2 gain" }; 

        /// <summary>
        /// Offsetwert von CH3
        /// Var: ch3_offset_var :float
		/// 
        /// </summary>
		public umsrInternVarDesc Ch3_Offset_InternVarDesc { get; set; } = new umsrInternVarDesc()
		{ DataType = BlockConnectionDataTyp.float_type, DefaultValue = "0", BindingConnectionVar = "Ch3_Offset_InternVarDesc", Desc = valleLia.Resources.API_Strings.BF_i2c_sensoren__ADS1115_BASIC__setting__CH3_OFFSET__Desc, BindingVar = "ch3_offset_var",  CanEdit = true, Label = "ch3 offset" }; 

        /// <summary>
        /// Gain von CH3
        /// Var: ch3_gain_var :float
        /// Defaultwert=1
		/// 
        /// </summary>
		public umsrInternVarDesc Ch3_Gain_InternVarDesc { get; set; } = new umsrInternVarDesc()
		{ DataType = BlockConnectionDataTyp.float_type, DefaultValue = "1", BindingConnectionVar = "Ch3_Gain_InternVarDesc", Desc = valleLia.Resources.API_Strings.BF_i2c_sensoren__ADS1115_BASIC__setting__CH3_GAIN__Desc, BindingVar = "ch3_gain_var",  CanEdit = true, Label = "ch3 gain" }; 

        /// <summary>
        /// Die I2C-Halrware--Adresse des ADCs
        /// Var: i2c_addr_var :sbyte
        /// Defaultwert=72
		///  &lt;-- i2c address
        /// 
        /// </summary>
		public umsrInternVarDesc I2c_Addr_InternVarDesc { get; set; } = new umsrInternVarDesc()
		{ DataType = BlockConnectionDataTyp.int8_type, DefaultValue = "72", BindingConnectionVar = "I2c_Addr_InternVarDesc", Desc = valleLia.Resources.API_Strings.BF_i2c_sensoren__ADS1115_BASIC__setting__I2C_ADDR__Desc, BindingVar = "i2c_addr_var",  CanEdit = true, Label = "i2c addr" }; 

        /// <summary>
        /// 
        /// Var: state_var :sbyte
		/// 
        /// </summary>
		public umsrInternVarDesc State_InternVarDesc { get; set; } = new umsrInternVarDesc()
		{ DataType = BlockConnectionDataTyp.int8_type, DefaultValue = "0", BindingConnectionVar = "State_InternVarDesc", Desc = "", BindingVar = "state_var",  CanEdit = false, Label = "state" }; 

        /// <summary>
        /// 
        /// Var: waittime_var :uint
        /// Defaultwert=100
		/// 
        /// </summary>
		public umsrInternVarDesc Waittime_InternVarDesc { get; set; } = new umsrInternVarDesc()
		{ DataType = BlockConnectionDataTyp.uint32_type, DefaultValue = "100", BindingConnectionVar = "Waittime_InternVarDesc", Desc = "", BindingVar = "waittime_var",  CanEdit = false, Label = "waittime" }; 

        /// <summary>
        /// Darstellung der eingestellten ?-Parameter
        /// Var: adcparam_var :ushort
		/// 
        /// </summary>
		public umsrInternVarDesc Adcparam_InternVarDesc { get; set; } = new umsrInternVarDesc()
		{ DataType = BlockConnectionDataTyp.uint16_type, DefaultValue = "0", BindingConnectionVar = "Adcparam_InternVarDesc", Desc = "Darstellung der eingestellten ?-Parameter", BindingVar = "adcparam_var",  CanEdit = false, Label = "adcparam" }; 
	#endregion /block variables

    /// <summary>
    /// Sets metadata and default values. The variable defaults go through the public setters. When
    /// SetDefaults is called again on an instance whose values differ, each differing value is also
    /// sent to the device, provided Device and its commands exist.
    /// </summary>
    public override void SetDefaults()
    {
        // Marks the block as documented; DocFileName below names the document.
        HasDoc = true;
   
		DocFileName = "CL_ADS1115";
		// DataLength is the live data from record offset 60 up to the connection bytes at 140:
		// 8 state bytes, 12 GPIO bytes and the values (80..139).
		DataLength = 80;
		// Group-level identity (code, name, label, description) comes first, then the
		// function-specific identity and texts.
		BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_I2C_SENSOREN;
		BlockName = valleLia.Resources.API_Strings.BFGroup__i2c_sensoren__Name;
		BlockLabel = "I2C";
		BlockDesc = valleLia.Resources.API_Strings.BFGroup__i2c_sensoren__Desc;
		FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_I2C_SENSOREN_ADS1115_BASIC;
		Name = valleLia.Resources.API_Strings.BF_i2c_sensoren__ADS1115_BASIC__Name;
		Desc = valleLia.Resources.API_Strings.BF_i2c_sensoren__ADS1115_BASIC__Desc;
		Label = "adc-B";
		SymbolFile = @"block_image/cl_adc.png";
		SymbolFileOrg = @"block_image/cl_adc.png";
		ValueVataTyp = 65528;
		
		// Flags the block as real I/O and fills the MetaInfo defaults: position 0/0, SizeY 100,
		// unit "V".
		IsRealIO = true;
		MetaInfo.Format = 3;
		MetaInfo.Name = valleLia.Resources.API_Strings.BF_i2c_sensoren__ADS1115_BASIC__DefaultName;
		MetaInfo.PosX = 0;
		MetaInfo.PosY = 0;
		MetaInfo.ImgAlt = 0;
		MetaInfo.SizeY = 100;
		MetaInfo.Unit = "V";
		MetaInfo.Setting = 65535;
		// ParamBitField is created only once. Repeated SetDefaults calls keep the same instance
		// and just call AllPropertychanged on it.
		if (ParamBitField == null)
		{
			ParamBitField = new Param_I2C_Sensoren_ADS1115_BasicClass(this);
		}
		Param = 42;
		ParamBitField?.AllPropertychanged();
		
		
	// Clearing DigiStateIn switches all four channel-active bits off.
	DigiStateIn = (UInt16)0;
	DigiStateIn = (UInt16)0;
	// Readings, offsets and wait time return to their defaults through the setters; each gain goes
	// back to 1 and the address to 72.
	adc_ch0_var = (float)0;
	adc_ch1_var = (float)0;
	adc_ch2_var = (float)0;
	adc_ch3_var = (float)0;
	ref_voltage_var = (float)0;
	ch0_offset_var = (float)0;
	ch0_gain_var = (float)1;
	ch1_offset_var = (float)0;
	ch1_gain_var = (float)1;
	ch2_offset_var = (float)0;
	ch2_gain_var = (float)1;
	ch3_offset_var = (float)0;
	ch3_gain_var = (float)1;
	i2c_addr_var = (sbyte)72;
	state_var = (sbyte)0;
	waittime_var = (uint)100;
	adcparam_var = (ushort)0;
	// Rebuilding the connection lists resets every input's BlockId to 0xFF and its ValSel to 0.
	// Calling SetDefaults after a record was loaded therefore drops the loaded wiring.
	InitConnektionLists();
			// Runs with whatever MetaInfo.ExtCode holds at this point; the second constructor
			// calls it again after setting the code.
			InitByExtCode();
		}


/// <summary>
/// Reads the record from ba at pos and advances pos by 68 bytes. The layout is thirteen 4-byte
/// floats (52), the address and state bytes (2), the 4-byte wait time, the 2-byte adcparam, then a
/// BlockId/ValSel pair for each of the four inputs (8). Values go straight into the backing fields,
/// so nothing is sent to the device and no change events fire. ba must hold at least pos + 68
/// bytes, otherwise BitConverter or the indexer throws.
/// </summary>
public override void InitBlockDetails(byte id, byte[] ba, ref int pos)
{
	// BitConverter uses the host's byte order, so the record and the host must agree on it. The
	// first float corresponds to offset 80, and each following field sits at the next *_memaddr
	// value.
	_adc_ch0_var = (float)BitConverter.ToSingle(ba, pos);
	pos += 4;
	_adc_ch1_var = (float)BitConverter.ToSingle(ba, pos);
	pos += 4;
	_adc_ch2_var = (float)BitConverter.ToSingle(ba, pos);
	pos += 4;
	_adc_ch3_var = (float)BitConverter.ToSingle(ba, pos);
	pos += 4;
	_ref_voltage_var = (float)BitConverter.ToSingle(ba, pos);
	pos += 4;
	_ch0_offset_var = (float)BitConverter.ToSingle(ba, pos);
	pos += 4;
	_ch0_gain_var = (float)BitConverter.ToSingle(ba, pos);
	pos += 4;
	_ch1_offset_var = (float)BitConverter.ToSingle(ba, pos);
	pos += 4;
	_ch1_gain_var = (float)BitConverter.ToSingle(ba, pos);
	pos += 4;
	_ch2_offset_var = (float)BitConverter.ToSingle(ba, pos);
	pos += 4;
	_ch2_gain_var = (float)BitConverter.ToSingle(ba, pos);
	pos += 4;
	_ch3_offset_var = (float)BitConverter.ToSingle(ba, pos);
	pos += 4;
	_ch3_gain_var = (float)BitConverter.ToSingle(ba, pos);
	pos += 4;
	// A single byte is reinterpreted as sbyte by bit pattern, so a stored 0xC8 reads back as -56.
	_i2c_addr_var = (sbyte)ba[pos];
	pos += 1;
	// The state byte directly follows the address byte, at offset 133.
	_state_var = (sbyte)ba[pos];
	pos += 1;
	// The wait time starts at offset 134, which is not a multiple of four; BitConverter reads it
	// regardless of alignment.
	_waittime_var = (uint)BitConverter.ToUInt32(ba, pos);
	pos += 4;
	// adcparam fills offsets 138 and 139, the last variable bytes before the connection area.
	_adcparam_var = (ushort)BitConverter.ToUInt16(ba, pos);
	pos += 2;
	// The connection pairs follow the 60 variable bytes, matching conection_mem_offset_addr 140,
	// 142, 144 and 146.
	Ch0_Activ_Connection.BlockId = (byte)ba[pos];
	pos += 1;
	Ch0_Activ_Connection.ValSel = (byte)ba[pos];
	pos += 1;
	Ch1_Activ_Connection.BlockId = (byte)ba[pos];
	pos += 1;
	Ch1_Activ_Connection.ValSel = (byte)ba[pos];
	pos += 1;
	Ch2_Activ_Connection.BlockId = (byte)ba[pos];
	pos += 1;
	Ch2_Activ_Connection.ValSel = (byte)ba[pos];
	pos += 1;
	Ch3_Activ_Connection.BlockId = (byte)ba[pos];
	pos += 1;
	Ch3_Activ_Connection.ValSel = (byte)ba[pos];
	pos += 1;
			}


/// <summary>
/// Refreshes the same 60 variable bytes as InitBlockDetails, in the same order, but stops before
/// the connection pairs, so pos advances by 60 rather than 68. Each value is compared with its
/// backing field, and only a change updates it and raises PropertyChanged. The backing field is
/// written directly, so unlike the property setters nothing is echoed back to the device.
/// </summary>
public override void BlockDataDetailsUpdate(byte[] ba, ref int pos)
{
    // There is one scratch variable per wire type: 4-byte float, signed byte, 2-byte unsigned and
    // 4-byte unsigned.
    float newValBs4f = 0;
    sbyte newValBs1s = 0;
    ushort newValBu2u = 0;
    UInt32 newValBu4u = 0;
	newValBs4f = (float)BitConverter.ToSingle(ba, pos);
	pos += 4;
    // The float comparison is exact, so 1.0 against 1.0000001 counts as a change. A NaN never
    // equals itself, so a NaN reading raises the event on every update.
    if (_adc_ch0_var != newValBs4f)
    {
        _adc_ch0_var = newValBs4f;
        OnPropertyChanged(new PropertyChangedEventArgs("adc_ch0_var"));
    }
	newValBs4f = (float)BitConverter.ToSingle(ba, pos);
	pos += 4;
    if (_adc_ch1_var != newValBs4f)
    {
        _adc_ch1_var = newValBs4f;
        OnPropertyChanged(new PropertyChangedEventArgs("adc_ch1_var"));
    }
	newValBs4f = (float)BitConverter.ToSingle(ba, pos);
	pos += 4;
    if (_adc_ch2_var != newValBs4f)
    {
        _adc_ch2_var = newValBs4f;
        OnPropertyChanged(new PropertyChangedEventArgs("adc_ch2_var"));
    }
	newValBs4f = (float)BitConverter.ToSingle(ba, pos);
	pos += 4;
    if (_adc_ch3_var != newValBs4f)
    {
        _adc_ch3_var = newValBs4f;
        OnPropertyChanged(new PropertyChangedEventArgs("adc_ch3_var"));
    }
	newValBs4f = (float)BitConverter.ToSingle(ba, pos);
	pos += 4;
    // The reference voltage is refreshed from the device even though its descriptor has CanEdit
    // false.
    if (_ref_voltage_var != newValBs4f)
    {
        _ref_voltage_var = newValBs4f;
        OnPropertyChanged(new PropertyChangedEventArgs("ref_voltage_var"));
    }
	newValBs4f = (float)BitConverter.ToSingle(ba, pos);
	pos += 4;
    // Offsets and gains come from the device, so settings changed on the device side also show up
    // here.
    if (_ch0_offset_var != newValBs4f)
    {
        _ch0_offset_var = newValBs4f;
        OnPropertyChanged(new PropertyChangedEventArgs("ch0_offset_var"));
    }
	newValBs4f = (float)BitConverter.ToSingle(ba, pos);
	pos += 4;
    if (_ch0_gain_var != newValBs4f)
    {
        _ch0_gain_var = newValBs4f;
        OnPropertyChanged(new PropertyChangedEventArgs("ch0_gain_var"));
    }
	newValBs4f = (float)BitConverter.ToSingle(ba, pos);
	pos += 4;
    if (_ch1_offset_var != newValBs4f)
    {
        _ch1_offset_var = newValBs4f;
        OnPropertyChanged(new PropertyChangedEventArgs("ch1_offset_var"));
    }
	newValBs4f = (float)BitConverter.ToSingle(ba, pos);
	pos += 4;
    if (_ch1_gain_var != newValBs4f)
    {
        _ch1_gain_var = newValBs4f;
        OnPropertyChanged(new PropertyChangedEventArgs("ch1_gain_var"));
    }
	newValBs4f = (float)BitConverter.ToSingle(ba, pos);
	pos += 4;
    if (_ch2_offset_var != newValBs4f)
    {
        _ch2_offset_var = newValBs4f;
        OnPropertyChanged(new PropertyChangedEventArgs("ch2_offset_var"));
    }
	newValBs4f = (float)BitConverter.ToSingle(ba, pos);
	pos += 4;
    if (_ch2_gain_var != newValBs4f)
    {
        _ch2_gain_var = newValBs4f;
        OnPropertyChanged(new PropertyChangedEventArgs("ch2_gain_var"));
    }
	newValBs4f = (float)BitConverter.ToSingle(ba, pos);
	pos += 4;
    if (_ch3_offset_var != newValBs4f)
    {
        _ch3_offset_var = newValBs4f;
        OnPropertyChanged(new PropertyChangedEventArgs("ch3_offset_var"));
    }
	newValBs4f = (float)BitConverter.ToSingle(ba, pos);
	pos += 4;
    if (_ch3_gain_var != newValBs4f)
    {
        _ch3_gain_var = newValBs4f;
        OnPropertyChanged(new PropertyChangedEventArgs("ch3_gain_var"));
    }
	// The address arrives as one byte and is reinterpreted as sbyte, the same as in
	// InitBlockDetails.
	newValBs1s = (sbyte)ba[pos];
	pos += 1;
    if (_i2c_addr_var != newValBs1s)
    {
        _i2c_addr_var = newValBs1s;
        OnPropertyChanged(new PropertyChangedEventArgs("i2c_addr_var"));
    }
	// The state byte is compared and announced like every other value.
	newValBs1s = (sbyte)ba[pos];
	pos += 1;
    if (_state_var != newValBs1s)
    {
        _state_var = newValBs1s;
        OnPropertyChanged(new PropertyChangedEventArgs("state_var"));
    }
	// The 4-byte wait time is compared as an unsigned value.
	newValBu4u = (uint)BitConverter.ToUInt32(ba, pos);
	pos += 4;
    if (_waittime_var != newValBu4u)
    {
        _waittime_var = newValBu4u;
        OnPropertyChanged(new PropertyChangedEventArgs("waittime_var"));
    }
	// adcparam is the last field read; pos then points just past offset 139 of the record.
	newValBu2u = (ushort)BitConverter.ToUInt16(ba, pos);
	pos += 2;
    if (_adcparam_var != newValBu2u)
    {
        _adcparam_var = newValBu2u;
        OnPropertyChanged(new PropertyChangedEventArgs("adcparam_var"));
    }
}

 
/// <summary>
/// Mirror of InitBlockDetails. It writes the same 68 bytes in the same order into ba at pos, so a
/// record written here and read back there comes back unchanged. ba must have room for pos + 68
/// bytes.
/// </summary>
public override void GetBlockDetails(byte id, byte[] ba, ref int pos) 
{
	// hs is reused for every conversion. pos advances by the fixed field width, which equals
	// hs.Length for float, uint and ushort.
	byte[] hs = BitConverter.GetBytes(adc_ch0_var);
	Buffer.BlockCopy(hs, 0, ba, pos, hs.Length);
	pos += 4;
	hs = BitConverter.GetBytes(adc_ch1_var);
	Buffer.BlockCopy(hs, 0, ba, pos, hs.Length);
	pos += 4;
	hs = BitConverter.GetBytes(adc_ch2_var);
	Buffer.BlockCopy(hs, 0, ba, pos, hs.Length);
	pos += 4;
	hs = BitConverter.GetBytes(adc_ch3_var);
	Buffer.BlockCopy(hs, 0, ba, pos, hs.Length);
	pos += 4;
	hs = BitConverter.GetBytes(ref_voltage_var);
	Buffer.BlockCopy(hs, 0, ba, pos, hs.Length);
	pos += 4;
	hs = BitConverter.GetBytes(ch0_offset_var);
	Buffer.BlockCopy(hs, 0, ba, pos, hs.Length);
	pos += 4;
	hs = BitConverter.GetBytes(ch0_gain_var);
	Buffer.BlockCopy(hs, 0, ba, pos, hs.Length);
	pos += 4;
	hs = BitConverter.GetBytes(ch1_offset_var);
	Buffer.BlockCopy(hs, 0, ba, pos, hs.Length);
	pos += 4;
	hs = BitConverter.GetBytes(ch1_gain_var);
	Buffer.BlockCopy(hs, 0, ba, pos, hs.Length);
	pos += 4;
	hs = BitConverter.GetBytes(ch2_offset_var);
	Buffer.BlockCopy(hs, 0, ba, pos, hs.Length);
	pos += 4;
	hs = BitConverter.GetBytes(ch2_gain_var);
	Buffer.BlockCopy(hs, 0, ba, pos, hs.Length);
	pos += 4;
	hs = BitConverter.GetBytes(ch3_offset_var);
	Buffer.BlockCopy(hs, 0, ba, pos, hs.Length);
	pos += 4;
	hs = BitConverter.GetBytes(ch3_gain_var);
	Buffer.BlockCopy(hs, 0, ba, pos, hs.Length);
	pos += 4;
	// The sbyte is written by bit pattern, so -56 becomes 0xC8 and 72 becomes 0x48.
	ba[pos] = (byte)i2c_addr_var;
	pos += 1;
	ba[pos] = (byte)state_var;
	pos += 1;
	// The wait time is written as four bytes in the host's byte order.
	hs = BitConverter.GetBytes(waittime_var);
	Buffer.BlockCopy(hs, 0, ba, pos, hs.Length);
	pos += 4;
	hs = BitConverter.GetBytes(adcparam_var);
	Buffer.BlockCopy(hs, 0, ba, pos, hs.Length);
	pos += 2;
	// The connection pairs are written last, in channel order 0 to 3, each as BlockId followed by
	// ValSel.
	ba[pos] = Ch0_Activ_Connection.BlockId;
	pos += 1;
	ba[pos] = Ch0_Activ_Connection.ValSel;
	pos += 1;
	ba[pos] = Ch1_Activ_Connection.BlockId;
	pos += 1;
	ba[pos] = Ch1_Activ_Connection.ValSel;
	pos += 1;
	ba[pos] = Ch2_Activ_Connection.BlockId;
	pos += 1;
	ba[pos] = Ch2_Activ_Connection.ValSel;
	pos += 1;
	ba[pos] = Ch3_Activ_Connection.BlockId;
	pos += 1;
	ba[pos] = Ch3_Activ_Connection.ValSel;
	pos += 1;
 }


		//----------------- digital inputs/outputs ----------------------
		#region logic ports

		/// <summary>
		/// Ausgangkanal 0 : Equal to Qm_CH0_Activ
		/// </summary>
		public bool digin_Ch0_Activ
		{
			get
			{
				// Channel 0 active is bit 0 of DigiStateIn. With DigiStateIn 0x0005 the getter is
				// true for channels 0 and 2 and false for 1 and 3.
				return ((DigiStateIn & (1<<0)) > 0);
			}
			set 
			{
                // Only a real change touches DigiStateIn and raises the event. The setter sends
                // nothing to the device; WriteInValaue does that.
                bool oldBsb = ((DigiStateIn & (1<<0)) > 0);
                if(value != oldBsb)
				{
                    if (value)
                    {
                        // Setting bit 0 on 0x0004 gives 0x0005.
                        DigiStateIn |= (UInt16)(1<<0);
                    }
                    else
                    {
                        // ~(1<<0) is the negative int -2. unchecked allows the cast to UInt16
                        // (0xFFFE), and ANDing with it clears only bit 0.
                        DigiStateIn &= unchecked((UInt16)~(1<<0));
                    }

                    OnPropertyChanged("digin_Ch0_Activ");
                }
            }
		}

		/// <summary>
		/// Ausgangkanal 1 : Equal to Qm_CH1_Activ
		/// </summary>
		public bool digin_Ch1_Activ
		{
			get
			{
				// Same pattern on bit 1 of the shared DigiStateIn word.
				return ((DigiStateIn & (1<<1)) > 0);
			}
			set 
			{
                bool oldBsb = ((DigiStateIn & (1<<1)) > 0);
                if(value != oldBsb)
				{
                    if (value)
                    {
                        // Setting bit 1 on 0x0005 gives 0x0007.
                        DigiStateIn |= (UInt16)(1<<1);
                    }
                    else
                    {
                        // The mask 0xFFFD clears only bit 1, so 0x0007 becomes 0x0005.
                        DigiStateIn &= unchecked((UInt16)~(1<<1));
                    }

                    OnPropertyChanged("digin_Ch1_Activ");
                }
            }
		}

		/// <summary>
		/// Ausgangkanal 2 : Equal to Qm_CH2_Activ
		/// </summary>
		public bool digin_Ch2_Activ
		{
			get
			{
				// Bit 2 holds the state of channel 2.
				return ((DigiStateIn & (1<<2)) > 0);
			}
			set 
			{
                bool oldBsb = ((DigiStateIn & (1<<2)) > 0);
                if(value != oldBsb)
				{
                    if (value)
                    {
                        DigiStateIn |= (UInt16)(1<<2);
                    }
                    else
                    {
                        // ~(1<<2) cast to UInt16 is 0xFFFB, so 0x0007 becomes 0x0003.
                        DigiStateIn &= unchecked((UInt16)~(1<<2));
                    }

                    OnPropertyChanged("digin_Ch2_Activ");
                }
            }
		}

		/// <summary>
		/// Ausgangkanal 3 : Equal to Qm_CH3_Activ
		/// </summary>
		public bool digin_Ch3_Activ
		{
			get
			{
				// Bit 3 holds the state of channel 3; bits 4 to 15 are never touched by these
				// properties.
				return ((DigiStateIn & (1<<3)) > 0);
			}
			set 
			{
                bool oldBsb = ((DigiStateIn & (1<<3)) > 0);
                if(value != oldBsb)
				{
                    if (value)
                    {
                        DigiStateIn |= (UInt16)(1<<3);
                    }
                    else
                    {
                        // The mask 0xFFF7 clears only bit 3 and leaves bits 0 to 2 as they were.
                        DigiStateIn &= unchecked((UInt16)~(1<<3));
                    }

                    OnPropertyChanged("digin_Ch3_Activ");
                }
            }
		}

		/// <summary>
		/// Ausgangkanal 0 : 
		/// </summary>
		public float adc_ch0_var
		{
			get	{ return _adc_ch0_var; }
			set
			{
				// An equal value returns early, with no device write and no event. Otherwise the
				// new value is sent first and only then stored and announced.
				if (this._adc_ch0_var == value) return;
				// The device address is the block's 200-byte window plus the field offset: Id 3
				// with offset 80 gives 680. Without a device or command channel the write is
				// skipped, but the local value and the event still change.
				if (Device != null && Device.commands != null) Device.commands.umsr_BlockSetBlockConfig((UInt32)(Id * 200) + (UInt32)adc_ch0_var_memaddr, 4, BitConverter.GetBytes(value));
				_adc_ch0_var = value;
				OnPropertyChanged(new PropertyChangedEventArgs("adc_ch0_var"));
			}
		}

		/// <summary>
		/// Ausgangkanal 1 : 
		/// </summary>
		public float adc_ch1_var
		{
			get	{ return _adc_ch1_var; }
			set
			{
				if (this._adc_ch1_var == value) return;
				// Same pattern at offset 84; with Id 1 the address is 284.
				if (Device != null && Device.commands != null) Device.commands.umsr_BlockSetBlockConfig((UInt32)(Id * 200) + (UInt32)adc_ch1_var_memaddr, 4, BitConverter.GetBytes(value));
				_adc_ch1_var = value;
				OnPropertyChanged(new PropertyChangedEventArgs("adc_ch1_var"));
			}
		}

		/// <summary>
		/// Ausgangkanal 2 : 
		/// </summary>
		public float adc_ch2_var
		{
			get	{ return _adc_ch2_var; }
			set
			{
				if (this._adc_ch2_var == value) return;
				// Offset 88; with Id 2 the address is 488.
				if (Device != null && Device.commands != null) Device.commands.umsr_BlockSetBlockConfig((UInt32)(Id * 200) + (UInt32)adc_ch2_var_memaddr, 4, BitConverter.GetBytes(value));
				_adc_ch2_var = value;
				OnPropertyChanged(new PropertyChangedEventArgs("adc_ch2_var"));
			}
		}

		/// <summary>
		/// Ausgangkanal 3 : 
		/// </summary>
		public float adc_ch3_var
		{
			get	{ return _adc_ch3_var; }
			set
			{
				if (this._adc_ch3_var == value) return;
				// Offset 92, the last of the four readings.
				if (Device != null && Device.commands != null) Device.commands.umsr_BlockSetBlockConfig((UInt32)(Id * 200) + (UInt32)adc_ch3_var_memaddr, 4, BitConverter.GetBytes(value));
				_adc_ch3_var = value;
				OnPropertyChanged(new PropertyChangedEventArgs("adc_ch3_var"));
			}
		}

		/// <summary>
		/// 
		/// </summary>
		public float ref_voltage_var
		{
			get	{ return _ref_voltage_var; }
			set
			{
				if (this._ref_voltage_var == value) return;
				// The reference voltage uses offset 96, so with Id 3 the address is 696.
				if (Device != null && Device.commands != null) Device.commands.umsr_BlockSetBlockConfig((UInt32)(Id * 200) + (UInt32)ref_voltage_var_memaddr, 4, BitConverter.GetBytes(value));
				_ref_voltage_var = value;
				OnPropertyChanged(new PropertyChangedEventArgs("ref_voltage_var"));
			}
		}

		/// <summary>
		/// 
		/// </summary>
		public float ch0_offset_var
		{
			get	{ return _ch0_offset_var; }
			set
			{
				if (this._ch0_offset_var == value) return;
				// Offset 100: the first of the offset/gain pairs, which take four bytes each up to
				// offset 131.
				if (Device != null && Device.commands != null) Device.commands.umsr_BlockSetBlockConfig((UInt32)(Id * 200) + (UInt32)ch0_offset_var_memaddr, 4, BitConverter.GetBytes(value));
				_ch0_offset_var = value;
				OnPropertyChanged(new PropertyChangedEventArgs("ch0_offset_var"));
			}
		}

		/// <summary>
		/// 
		/// </summary>
		public float ch0_gain_var
		{
			get	{ return _ch0_gain_var; }
			set
			{
				if (this._ch0_gain_var == value) return;
				// For ch0_gain_var with Id 2 the address is 400 + 104 = 504.
				if (Device != null && Device.commands != null) Device.commands.umsr_BlockSetBlockConfig((UInt32)(Id * 200) + (UInt32)ch0_gain_var_memaddr, 4, BitConverter.GetBytes(value));
				_ch0_gain_var = value;
				OnPropertyChanged(new PropertyChangedEventArgs("ch0_gain_var"));
			}
		}

		/// <summary>
		/// 
		/// </summary>
		public float ch1_offset_var
		{
			get	{ return _ch1_offset_var; }
			set
			{
				if (this._ch1_offset_var == value) return;
				// Offset 108, channel 1 offset.
				if (Device != null && Device.commands != null) Device.commands.umsr_BlockSetBlockConfig((UInt32)(Id * 200) + (UInt32)ch1_offset_var_memaddr, 4, BitConverter.GetBytes(value));
				_ch1_offset_var = value;
				OnPropertyChanged(new PropertyChangedEventArgs("ch1_offset_var"));
			}
		}

		/// <summary>
		/// 
		/// </summary>
		public float ch1_gain_var
		{
			get	{ return _ch1_gain_var; }
			set
			{
				if (this._ch1_gain_var == value) return;
				// Offset 112, channel 1 gain.
				if (Device != null && Device.commands != null) Device.commands.umsr_BlockSetBlockConfig((UInt32)(Id * 200) + (UInt32)ch1_gain_var_memaddr, 4, BitConverter.GetBytes(value));
				_ch1_gain_var = value;
				OnPropertyChanged(new PropertyChangedEventArgs("ch1_gain_var"));
			}
		}

		/// <summary>
		/// 
		/// </summary>
		public float ch2_offset_var
		{
			get	{ return _ch2_offset_var; }
			set
			{
				if (this._ch2_offset_var == value) return;
				// Offset 116, channel 2 offset.
				if (Device != null && Device.commands != null) Device.commands.umsr_BlockSetBlockConfig((UInt32)(Id * 200) + (UInt32)ch2_offset_var_memaddr, 4, BitConverter.GetBytes(value));
				_ch2_offset_var = value;
				OnPropertyChanged(new PropertyChangedEventArgs("ch2_offset_var"));
			}
		}

		/// <summary>
		/// 
		/// </summary>
		public float ch2_gain_var
		{
			get	{ return _ch2_gain_var; }
			set
			{
				if (this._ch2_gain_var == value) return;
				// Offset 120, channel 2 gain.
				if (Device != null && Device.commands != null) Device.commands.umsr_BlockSetBlockConfig((UInt32)(Id * 200) + (UInt32)ch2_gain_var_memaddr, 4, BitConverter.GetBytes(value));
				_ch2_gain_var = value;
				OnPropertyChanged(new PropertyChangedEventArgs("ch2_gain_var"));
			}
		}

		/// <summary>
		/// 
		/// </summary>
		public float ch3_offset_var
		{
			get	{ return _ch3_offset_var; }
			set
			{
				if (this._ch3_offset_var == value) return;
				// Offset 124, channel 3 offset.
				if (Device != null && Device.commands != null) Device.commands.umsr_BlockSetBlockConfig((UInt32)(Id * 200) + (UInt32)ch3_offset_var_memaddr, 4, BitConverter.GetBytes(value));
				_ch3_offset_var = value;
				OnPropertyChanged(new PropertyChangedEventArgs("ch3_offset_var"));
			}
		}

		/// <summary>
		/// 
		/// </summary>
		public float ch3_gain_var
		{
			get	{ return _ch3_gain_var; }
			set
			{
				if (this._ch3_gain_var == value) return;
				// Offset 128, channel 3 gain; with Id 1 the address is 328.
				if (Device != null && Device.commands != null) Device.commands.umsr_BlockSetBlockConfig((UInt32)(Id * 200) + (UInt32)ch3_gain_var_memaddr, 4, BitConverter.GetBytes(value));
				_ch3_gain_var = value;
				OnPropertyChanged(new PropertyChangedEventArgs("ch3_gain_var"));
			}
		}

		/// <summary>
		/// 
		/// </summary>
		public sbyte i2c_addr_var
		{
			get	{ return _i2c_addr_var; }
			set
			{
				if (this._i2c_addr_var == value) return;
				// The sbyte is widened to short, so GetBytes yields two bytes while a length of 1
				// is passed. On a little-endian host the first byte is the value itself: 72 gives
				// 0x48, 0x00 and -1 gives 0xFF, 0xFF.
				if (Device != null && Device.commands != null) Device.commands.umsr_BlockSetBlockConfig((UInt32)(Id * 200) + (UInt32)i2c_addr_var_memaddr, 1, BitConverter.GetBytes((short)value));
				_i2c_addr_var = value;
				OnPropertyChanged(new PropertyChangedEventArgs("i2c_addr_var"));
			}
		}

		/// <summary>
		/// 
		/// </summary>
		public sbyte state_var
		{
			get	{ return _state_var; }
			set
			{
				if (this._state_var == value) return;
				// Same one-byte write as the address, at offset 133.
				if (Device != null && Device.commands != null) Device.commands.umsr_BlockSetBlockConfig((UInt32)(Id * 200) + (UInt32)state_var_memaddr, 1, BitConverter.GetBytes((short)value));
				_state_var = value;
				OnPropertyChanged(new PropertyChangedEventArgs("state_var"));
			}
		}

		/// <summary>
		/// 
		/// </summary>
		public uint waittime_var
		{
			get	{ return _waittime_var; }
			set
			{
				if (this._waittime_var == value) return;
				// Offset 134, written as four bytes.
				if (Device != null && Device.commands != null) Device.commands.umsr_BlockSetBlockConfig((UInt32)(Id * 200) + (UInt32)waittime_var_memaddr, 4, BitConverter.GetBytes(value));
				_waittime_var = value;
				OnPropertyChanged(new PropertyChangedEventArgs("waittime_var"));
			}
		}

		/// <summary>
		/// 
		/// </summary>
		public ushort adcparam_var
		{
			get	{ return _adcparam_var; }
			set
			{
				if (this._adcparam_var == value) return;
				// Offset 138, written as two bytes, which makes 139 the last variable byte.
				if (Device != null && Device.commands != null) Device.commands.umsr_BlockSetBlockConfig((UInt32)(Id * 200) + (UInt32)adcparam_var_memaddr, 2, BitConverter.GetBytes(value));
				_adcparam_var = value;
				OnPropertyChanged(new PropertyChangedEventArgs("adcparam_var"));
			}
		}

		#endregion logic ports


		/// <summary>
		/// Builds the arrays the base class exposes: four digital inputs, four float outputs and
		/// thirteen setting descriptors. It then derives the connection counts from their data
		/// types and sets parentblock on every connection.
		/// </summary>
		public void InitConnektionLists()
		{
			List<umsrBlockConnection> _inList = new List<umsrBlockConnection>();
			List<umsrBlockConnection> _outList = new List<umsrBlockConnection>();
			
			// Each input is unlinked with BlockId 0xFF and ValSel 0, overwriting whatever
			// InitBlockDetails had loaded into it.
			Ch0_Activ_Connection.BlockId = 0xFF;
			Ch0_Activ_Connection.ValSel = 0;
			_inList.Add(Ch0_Activ_Connection);
			Ch1_Activ_Connection.BlockId = 0xFF;
			Ch1_Activ_Connection.ValSel = 0;
			_inList.Add(Ch1_Activ_Connection);
			Ch2_Activ_Connection.BlockId = 0xFF;
			Ch2_Activ_Connection.ValSel = 0;
			_inList.Add(Ch2_Activ_Connection);
			Ch3_Activ_Connection.BlockId = 0xFF;
			Ch3_Activ_Connection.ValSel = 0;
			_inList.Add(Ch3_Activ_Connection);
			// Outputs are added as they are; only the inputs are reset.
			_outList.Add(Adc_Ch0_OutConnection);
			_outList.Add(Adc_Ch1_OutConnection);
			_outList.Add(Adc_Ch2_OutConnection);
			_outList.Add(Adc_Ch3_OutConnection);

			// The descriptor order follows the record order from ref_voltage_var to adcparam_var.
			List<umsrInternVarDesc> _ConfigList = new List<umsrInternVarDesc>();
			_ConfigList.Add(Ref_Voltage_InternVarDesc);
			_ConfigList.Add(Ch0_Offset_InternVarDesc);
			_ConfigList.Add(Ch0_Gain_InternVarDesc);
			_ConfigList.Add(Ch1_Offset_InternVarDesc);
			_ConfigList.Add(Ch1_Gain_InternVarDesc);
			_ConfigList.Add(Ch2_Offset_InternVarDesc);
			_ConfigList.Add(Ch2_Gain_InternVarDesc);
			_ConfigList.Add(Ch3_Offset_InternVarDesc);
			_ConfigList.Add(Ch3_Gain_InternVarDesc);
			_ConfigList.Add(I2c_Addr_InternVarDesc);
			_ConfigList.Add(State_InternVarDesc);
			_ConfigList.Add(Waittime_InternVarDesc);
			_ConfigList.Add(Adcparam_InternVarDesc);

			// With the connections above this yields 4 numeric outputs, 0 numeric inputs, 0
			// digital outputs and 4 digital inputs.
			NumericOutConnectionCount = _outList.Where(b => b.DataType != BlockConnectionDataTyp.dig_type).Count();
			NumericInConnectionCout = _inList.Where(b => b.DataType != BlockConnectionDataTyp.dig_type).Count();
            DigitalOutConnectionCount = _outList.Where(b => b.DataType == BlockConnectionDataTyp.dig_type).Count();
			DigitalInConnectionCount = _inList.Where(b => b.DataType == BlockConnectionDataTyp.dig_type).Count();
		
			// Every connection gets a back-reference to this block.
			foreach (var con in _inList)
			{
				con.parentblock = this;
			}
			foreach (var con in _outList)
			{
				con.parentblock = this;
			}
            // New arrays replace the previous ones on each call, so repeated calls do not pile up
            // entries.
            InConnectionList = _inList.ToArray();
			OutConnectionList = _outList.ToArray();
			InternVariableList = _ConfigList.ToArray();
		}

		#region GetConValue SetConValue numeric


		/// <summary>
		/// valsel 0 to 3 read bits 0 to 3 of DigiStateIn. Any other valsel leaves val unchanged and
		/// returns false.
		/// </summary>
		public override bool GetInConValue(int valsel, ref bool val)
		{
			switch (valsel)
			{
				case 0:
					val = ((DigiStateIn & (1<<0)) > 0);
					return true;
				case 1:
					val = ((DigiStateIn & (1<<1)) > 0);
					return true;
				case 2:
					val = ((DigiStateIn & (1<<2)) > 0);
					return true;
				case 3:
					val = ((DigiStateIn & (1<<3)) > 0);
					return true;
				default:
					return false;
			}
		}
		/// <summary>
		/// The same bits reported as 1 or 0.
		/// </summary>
		public override bool GetInConValue(int valsel, ref int val)
		{
			switch (valsel)
			{
				case 0:
					val = ((DigiStateIn & (1<<0)) > 0) ? 1 : 0;
					return true;
				case 1:
					val = ((DigiStateIn & (1<<1)) > 0) ? 1 : 0;
					return true;
				case 2:
					val = ((DigiStateIn & (1<<2)) > 0) ? 1 : 0;
					return true;
				case 3:
					val = ((DigiStateIn & (1<<3)) > 0) ? 1 : 0;
					return true;
				default:
					return false;
			}
		}

		/// <summary>
		/// The same bits reported as 1F or 0F.
		/// </summary>
		public override bool GetInConValue(int valsel, ref float val)
		{
			switch (valsel)
			{
				case 0:
					val = ((DigiStateIn & (1<<0)) > 0) ? 1F : 0F;
					return true;
				case 1:
					val = ((DigiStateIn & (1<<1)) > 0) ? 1F : 0F;
					return true;
				case 2:
					val = ((DigiStateIn & (1<<2)) > 0) ? 1F : 0F;
					return true;
				case 3:
					val = ((DigiStateIn & (1<<3)) > 0) ? 1F : 0F;
					return true;
				default:
					return false;
			}
		}
		/// <summary>
		/// Returns 0 both for a cleared bit and for an unknown valsel, so the result alone cannot
		/// tell them apart.
		/// </summary>
		public override double GetInConValue(int valsel)
		{
			switch (valsel)
			{
				case 0:
					return ((DigiStateIn & (1<<0)) > 0) ? 1 : 0;
				case 1:
					return ((DigiStateIn & (1<<1)) > 0) ? 1 : 0;
				case 2:
					return ((DigiStateIn & (1<<2)) > 0) ? 1 : 0;
				case 3:
					return ((DigiStateIn & (1<<3)) > 0) ? 1 : 0;
				default:
					return 0;
			}
		}
		/// <summary>
		/// Changes only the local bit. There is no change event and no device write, and an unknown
		/// valsel is ignored.
		/// </summary>
		public override void SetInConValue(int valsel, bool val)
		{
            switch (valsel)
            {
                case 0:
                    if (val) { DigiStateIn |= (UInt16)(1 << 0); } else { DigiStateIn &= unchecked((UInt16)~(1 << 0)); }
                    break;
                case 1:
                    if (val) { DigiStateIn |= (UInt16)(1 << 1); } else { DigiStateIn &= unchecked((UInt16)~(1 << 1)); }
                    break;
                case 2:
                    if (val) { DigiStateIn |= (UInt16)(1 << 2); } else { DigiStateIn &= unchecked((UInt16)~(1 << 2)); }
                    break;
                case 3:
                    if (val) { DigiStateIn |= (UInt16)(1 << 3); } else { DigiStateIn &= unchecked((UInt16)~(1 << 3)); }
                    break;
            }
        }
		/// <summary>
		/// Any nonzero int sets the bit, for example 2 or -1; only 0 clears it.
		/// </summary>
		public override void SetInConValue(int valsel, int val)
		{
            switch (valsel)
            {
                case 0:
                    if (val != 0) { DigiStateIn |= (UInt16)(1 << 0); } else { DigiStateIn &= unchecked((UInt16)~(1 << 0)); }
                    break;
                case 1:
                    if (val != 0) { DigiStateIn |= (UInt16)(1 << 1); } else { DigiStateIn &= unchecked((UInt16)~(1 << 1)); }
                    break;
                case 2:
                    if (val != 0) { DigiStateIn |= (UInt16)(1 << 2); } else { DigiStateIn &= unchecked((UInt16)~(1 << 2)); }
                    break;
                case 3:
                    if (val != 0) { DigiStateIn |= (UInt16)(1 << 3); } else { DigiStateIn &= unchecked((UInt16)~(1 << 3)); }
                    break;
            }
        }
		/// <summary>
		/// Any nonzero float sets the bit, including 0.001 and NaN, since NaN != 0 is true. -0.0f
		/// equals 0.0f and clears it.
		/// </summary>
		public override void SetInConValue(int valsel, float val)
		{
            switch (valsel)
            {
                case 0:
                    if (val != 0.0f) { DigiStateIn |= (UInt16)(1 << 0); } else { DigiStateIn &= unchecked((UInt16)~(1 << 0)); }
                    break;
                case 1:
                    if (val != 0.0f) { DigiStateIn |= (UInt16)(1 << 1); } else { DigiStateIn &= unchecked((UInt16)~(1 << 1)); }
                    break;
                case 2:
                    if (val != 0.0f) { DigiStateIn |= (UInt16)(1 << 2); } else { DigiStateIn &= unchecked((UInt16)~(1 << 2)); }
                    break;
                case 3:
                    if (val != 0.0f) { DigiStateIn |= (UInt16)(1 << 3); } else { DigiStateIn &= unchecked((UInt16)~(1 << 3)); }
                    break;
            }
        }

		//für digitale Eingänge neu
		public override void WriteInValaue(int valsel)
		{
			// Waits up to 1000 ms for DataUpdateLock. If the lock is not obtained, the method
			// returns without sending.
			if (!System.Threading.Monitor.TryEnter(DataUpdateLock, 1000)) { return; }
			try
			{
				//falscher Wert im RAM des Blocks, muss noch über Device.commands in den Block kopiert werden
				byte[] hb = null;
				int hb_Offset = 0;
				// All four valsel values send the same payload: the whole 16-bit DigiStateIn (two
				// bytes) to DigiStateInAddrOffset. Writing one channel therefore also pushes the
				// current state of the other three.
				switch (valsel)
				{
					case 0:
						hb = BitConverter.GetBytes(DigiStateIn);
						hb_Offset = DigiStateInAddrOffset;
						break;
					case 1:
						hb = BitConverter.GetBytes(DigiStateIn);
						hb_Offset = DigiStateInAddrOffset;
						break;
					case 2:
						hb = BitConverter.GetBytes(DigiStateIn);
						hb_Offset = DigiStateInAddrOffset;
						break;
					case 3:
						hb = BitConverter.GetBytes(DigiStateIn);
						hb_Offset = DigiStateInAddrOffset;
						break;
				}
				// A valsel outside 0 to 3 leaves hb null, and nothing is sent. With Id 3 the
				// target is 600 + DigiStateInAddrOffset.
				if (hb != null)	{ Device.commands.umsr_BlockSetBlockConfig((UInt32)(Id * 200) + (UInt32)hb_Offset, (UInt32)hb.Length, hb); }
			}
			finally
			{
				// Exit is reached only after a successful TryEnter, because the failed case
				// returns before the try block.
				System.Threading.Monitor.Exit(DataUpdateLock);
			}
		}


		/// <summary>
		/// valsel 35 to 38 match the ConID of the four output connections, and 200 reports the
		/// block Status.
		/// </summary>
		public override bool GetConValue(int valsel, ref bool val)
		{
			switch (valsel)
			{
				case 35:
					// Any nonzero reading, including 0.0001 or NaN, counts as true.
					val = !(this.adc_ch0_var == 0); return true;
				case 36:
					val = !(this.adc_ch1_var == 0); return true;
				case 37:
					val = !(this.adc_ch2_var == 0); return true;
				case 38:
					val = !(this.adc_ch3_var == 0); return true;
				case (int)(200):
					// The status reads as true whenever it is nonzero.
					val = this.Status != 0; return true;
				default:
					//von anderem BlockType
					return false;
			}
		}
		public override bool GetConValue(int valsel, ref int val)
		{
			switch (valsel)
			{
				case 35:
					// The cast truncates toward zero: 2.9 gives 2 and -2.9 gives -2.
					val = (Int32)this.adc_ch0_var; return true;
				case 36:
					val = (Int32)this.adc_ch1_var; return true;
				case 37:
					val = (Int32)this.adc_ch2_var; return true;
				case 38:
					val = (Int32)this.adc_ch3_var; return true;
				case (int)(200):
					// The status is returned as its integer value.
					val = this.Status; return true;
				default:
					//von anderem BlockType
					return false;
			}
		}

		public override bool GetConValue(int valsel, ref float val)
		{
			switch (valsel)
			{
				case 35:
					// The float readings are returned unchanged.
					val = (float)this.adc_ch0_var; return true;
				case 36:
					val = (float)this.adc_ch1_var; return true;
				case 37:
					val = (float)this.adc_ch2_var; return true;
				case 38:
					val = (float)this.adc_ch3_var; return true;
				case (int)(200):
					val = this.Status; return true;
				default:
					//von anderem BlockType
					return false;
			}
		}

		/// <summary>
		/// Reports float for ConID 35 to 38 and int for the status at 200. Any other valsel gives
		/// No.
		/// </summary>
		public override BlockConnectionDataTyp GetOutConnectionDataTyp(int valsel)
		{
			switch (valsel)
			{
				case 35:
					return BlockConnectionDataTyp.float_type;
				case 36:
					return BlockConnectionDataTyp.float_type;
				case 37:
					return BlockConnectionDataTyp.float_type;
				case 38:
					return BlockConnectionDataTyp.float_type;
				case (int)(200):
					return BlockConnectionDataTyp.int_type;
				default:
					//von anderem BlockType
					break;
			}
			return BlockConnectionDataTyp.No;
		}
		/// <summary>
		/// The four inputs 0 to 3 are digital; any other valsel gives No.
		/// </summary>
		public override BlockConnectionDataTyp GetInConnectionDataTyp(int valsel)
		{
			switch (valsel)
			{
				case 0:
					return BlockConnectionDataTyp.dig_type;
				case 1:
					return BlockConnectionDataTyp.dig_type;
				case 2:
					return BlockConnectionDataTyp.dig_type;
				case 3:
					return BlockConnectionDataTyp.dig_type;
				default:
					//von anderem BlockType
					break;
			}
			return BlockConnectionDataTyp.No;
		}

		#endregion /GetConValue SetConValue
	}
}
