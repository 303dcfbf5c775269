/*
 * Models one colour-gradient function block of a device as a .NET object. Its inputs are an enable
 * bit and four float inputs (value, max limit, min limit, brightness), and its outputs are the
 * over-max and below-min bits, their inverted forms, a float percent and an int colour. The
 * block's variables live twice: in private fields here, and in the device's memory at Id*200 plus
 * a fixed offset. The property setters push each change to the device, while InitBlockDetails and
 * BlockDataDetailsUpdate fill the fields straight from byte arrays. The Param byte holds a 3-bit
 * colour scheme and a brightness-adjust bit, which Param_Farben_Color_GradientClass reads and
 * writes.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Linq;
using valleLia.Config;
using valleLia.Resources;
using valleLia.Converter;

namespace valleLia.Blocks
{
    public class umsrBlock_Farben_Color_Gradient : umsrBlock
    {

        #region UmsrBlock_Farben_Color_Gradient Const Defines

        #endregion UmsrBlock_Farben_Color_Gradient Const Defines

        #region UmsrBlock_Farben_Color_Gradient BlockStatusCodes
        /// <summary>
        /// Status code 16 gets this block's function-unavailable text; every other code falls
        /// through to the base class description.
        /// </summary>
        protected override string GetInitStatusDescription(byte code)
        {
			if (code == 16) 
            {
				return API_Strings.BF_farben__COLOR_GRADIENT__Status_FUNCTION_UNAVAILABLE;
			}
			return base.GetInitStatusDescription(code);
		}
        #endregion UmsrBlock_Farben_Color_Gradient BlockStatusCodes

        #region UmsrBlock_Farben_Color_Gradient Enable
        /// <summary>
        /// InIndex 0 is the valsel that the GetInConValue and SetInConValue switches use for
        /// enable. Default "1" agrees with SetDefaults setting bit 0 of DigiStateIn.
        /// </summary>
        public umsrBlockConnection Enable_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "1", Desc = API_Strings.BF_farben__COLOR_GRADIENT__din__ENABLE_Desc, BindingVar = "DigiStateIn_Bit0", BindingConnectionVar = "Enable_Connection", InIndex = 0, IsIn = true, Label = "enable", conection_mem_offset_addr = 92, var_mem_offset_addr = 60, ConID = 0
        };

        public override bool HasEnableFunctionIn { get; set; } = true;
        #endregion UmsrBlock_Farben_Color_Gradient Enable

        #region UmsrBlock_Farben_Color_Gradient InConnections

        /// <summary>
        /// InIndex 1 selects this input in the valsel switches. var_mem_offset_addr 68 equals
        /// value_var_memaddr and the literal offset in the value_var setter, so all three must
        /// change together.
        /// </summary>
        public umsrBlockConnection Value_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.float_type,
            DefaultValue = "0", ShowDiagramLine = false, Desc = API_Strings.BF_farben__COLOR_GRADIENT__nin__VALUE__Desc, BindingVar = "value_var", BindingConnectionVar = "Value_Connection", InIndex = 1, IsIn = true, Label = "value", conection_mem_offset_addr = 94, var_mem_offset_addr = 68, ConID = 32
        };
/// <summary>
/// InIndex 2 and offset 72 match max_limit_var_memaddr and the max_limit_var setter. Default "100"
/// matches the initial _max_limit_var.
/// </summary>
public umsrBlockConnection Max_Limit_Connection { get; set; } = new umsrBlockConnection()
{
    DataType = BlockConnectionDataTyp.float_type,
    DefaultValue = "100", ShowDiagramLine = false, Desc = API_Strings.BF_farben__COLOR_GRADIENT__nin__MAX_LIMIT__Desc, BindingVar = "max_limit_var", BindingConnectionVar = "Max_Limit_Connection", InIndex = 2, IsIn = true, Label = "max limit", conection_mem_offset_addr = 96, var_mem_offset_addr = 72, ConID = 33
};
/// <summary>
/// InIndex 3 and offset 76 match min_limit_var_memaddr and the min_limit_var setter.
/// </summary>
public umsrBlockConnection Min_Limit_Connection { get; set; } = new umsrBlockConnection()
{
    DataType = BlockConnectionDataTyp.float_type,
    DefaultValue = "0", ShowDiagramLine = false, Desc = API_Strings.BF_farben__COLOR_GRADIENT__nin__MIN_LIMIT__Desc, BindingVar = "min_limit_var", BindingConnectionVar = "Min_Limit_Connection", InIndex = 3, IsIn = true, Label = "min limit", conection_mem_offset_addr = 98, var_mem_offset_addr = 76, ConID = 34
};
/// <summary>
/// InIndex 4 is the brightness valsel, but its ConID is 37. Offset 88 matches
/// brightness_var_memaddr and the brightness_var setter.
/// </summary>
public umsrBlockConnection Brightness_Connection { get; set; } = new umsrBlockConnection()
{
    DataType = BlockConnectionDataTyp.float_type,
    DefaultValue = "50", ShowDiagramLine = false, Desc = API_Strings.BF_farben__COLOR_GRADIENT__nin__BRIGHTNESS__Desc, BindingVar = "brightness_var", BindingConnectionVar = "Brightness_Connection", InIndex = 4, IsIn = true, Label = "brightness", conection_mem_offset_addr = 100, var_mem_offset_addr = 88, ConID = 37
};
#endregion UmsrBlock_Farben_Color_Gradient InConnections

#region UmsrBlock_Farben_Color_Gradient OutConnections
/// <summary>
/// ConID 0 is the GetConValue valsel that reads bit 0 of DigiStateOut.
/// </summary>
public umsrBlockConnection Over_Max_OutConnection { get; set; } = new umsrBlockConnection()
{
    DataType = BlockConnectionDataTyp.dig_type,
    DefaultValue = "0", Desc = API_Strings.BF_farben__COLOR_GRADIENT__dout__OVER_MAX_Desc, BindingVar = "DigiStateOut_Bit0", BindingConnectionVar = "Over_Max_OutConnection", InIndex = 0, IsIn = false, Label = "over max", var_mem_offset_addr = 60, ConID = 0
};
/// <summary>
/// ConID 16 is not a separate stored bit: GetConValue answers valsel 16 with the negation of bit 0
/// of DigiStateOut.
/// </summary>
public umsrBlockConnection NotOver_Max_Connection { get; set; } = new umsrBlockConnection()
{
    DataType = BlockConnectionDataTyp.dig_type,
    DefaultValue = "0", Desc = "Inverted: " + API_Strings.BF_farben__COLOR_GRADIENT__dout__OVER_MAX_Desc, ShowDiagramLine = false, IsNot = true, BindingVar = "DigiStateOut_Bit16", BindingConnectionVar = "NotOver_Max_OutConnection", CanInSet = true, InIndex = 16, IsIn = false, Label = "", var_mem_offset_addr = 60, ConID = 16
};
/// <summary>
/// ConID 1 reads bit 1 of DigiStateOut in GetConValue.
/// </summary>
public umsrBlockConnection Below_Min_OutConnection { get; set; } = new umsrBlockConnection()
{
    DataType = BlockConnectionDataTyp.dig_type,
    DefaultValue = "0", Desc = API_Strings.BF_farben__COLOR_GRADIENT__dout__BELOW_MIN_Desc, ShowDiagramLine = false, BindingVar = "DigiStateOut_Bit1", BindingConnectionVar = "Below_Min_OutConnection", InIndex = 1, IsIn = false, Label = "below min", var_mem_offset_addr = 60, ConID = 1
};
/// <summary>
/// ConID 17 is answered in GetConValue as the negation of bit 1 of DigiStateOut.
/// </summary>
public umsrBlockConnection NotBelow_Min_Connection { get; set; } = new umsrBlockConnection()
{
    DataType = BlockConnectionDataTyp.dig_type,
    DefaultValue = "0", Desc = "Inverted: " + API_Strings.BF_farben__COLOR_GRADIENT__dout__BELOW_MIN_Desc, ShowDiagramLine = false, IsNot = true, BindingVar = "DigiStateOut_Bit17", BindingConnectionVar = "NotBelow_Min_OutConnection", CanInSet = true, InIndex = 17, IsIn = false, Label = "", var_mem_offset_addr = 60, ConID = 17
};
/// <summary>
/// ConID 35 makes GetConValue return percent_var. Offset 80 matches percent_var_memaddr.
/// </summary>
public umsrBlockConnection Percent_OutConnection { get; set; } = new umsrBlockConnection()
{
    DataType = BlockConnectionDataTyp.float_type,
    DefaultValue = "0", BindingConnectionVar = "Percent_OutConnection", Desc = API_Strings.BF_farben__COLOR_GRADIENT__nout__PERCENT__Desc, BindingVar = "percent_var", InIndex = 35, IsIn = true, Label = "percent", var_mem_offset_addr = 80, ConID = 35
};
/// <summary>
/// ConID 36 returns color_var as an int. Default "500" matches the initial _color_var.
/// </summary>
public umsrBlockConnection Color_OutConnection { get; set; } = new umsrBlockConnection()
{
    DataType = BlockConnectionDataTyp.int_type,
    DefaultValue = "500", BindingConnectionVar = "Color_OutConnection", Desc = API_Strings.BF_farben__COLOR_GRADIENT__nout__COLOR__Desc, ShowDiagramLine = false, BindingVar = "color_var", InIndex = 36, IsIn = true, Label = "color", var_mem_offset_addr = 84, ConID = 36
};
#endregion UmsrBlock_Farben_Color_Gradient OutConnections

#region UmsrBlock_Farben_Color_Gradient Variables
/// <summary>
/// The *_memaddr fields are offsets inside the block's memory window, and WriteInValaue adds them
/// to Id*200. The property setters use their own literal offsets, so changing one of these fields
/// does not move the setter's address.
/// </summary>
public int value_var_memaddr = 68;
/// <summary>
/// InitBlockDetails and BlockDataDetailsUpdate assign these backing fields directly. That way
/// values read from the device are not sent back to it, as they would be through the property
/// setters.
/// </summary>
private float _value_var; // value_var = 0
private float _max_limit_var = 100; // max_limit_var = 100
public int max_limit_var_memaddr = 72;
private float _min_limit_var; // min_limit_var = 0
public int min_limit_var_memaddr = 76;
private float _percent_var; // percent_var = 0
public int percent_var_memaddr = 80;
private int _color_var = 500; // color_var = 500
public int color_var_memaddr = 84;
private float _brightness_var = 50; // brightness_var = 50
public int brightness_var_memaddr = 88;
#endregion UmsrBlock_Farben_Color_Gradient Variables
    /// <summary>
    /// Id keeps the base class value; only the defaults are applied.
    /// </summary>
    public umsrBlock_Farben_Color_Gradient(umsrSystem.umsrDevice dev) : base(dev)
        {
            SetDefaults();
        }
		/// <summary>
		/// Id is set before SetDefaults runs. SetDefaults already calls InitByExtCode, so the
		/// second call here is the one that sees the ExtCode passed in.
		/// </summary>
		public umsrBlock_Farben_Color_Gradient (umsrSystem.umsrDevice dev, byte id, int ExtCode = 0) : base(dev)
        {	
            Id = id;			
            SetDefaults();
            MetaInfo.ExtCode = ExtCode;
            InitByExtCode();
        }	
		
		/// <summary>
		/// SetDefaults must run before BlockInit. It resets every input link to BlockId 255, so
		/// calling it afterwards would wipe the links loaded from ba.
		/// </summary>
		public umsrBlock_Farben_Color_Gradient (umsrSystem.umsrDevice dev, byte id, byte[] ba) : base(dev)
		{	
            Id = id;
            SetDefaults();		
            BlockInit(id, ba);		
            InitByExtCode();
        }

        #region UmsrBlock_Farben_Color_Gradient Defaults
        /// <summary>
        /// The assignments below restore the block's factory state: names, symbol, meta layout,
        /// parameter byte, enable bit, variable values and connection lists.
        /// </summary>
        public override void SetDefaults()
		{	
            DataLength = 32;				
			BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_FARBEN;
			BlockName = API_Strings.BFGroup__farben__Name;
			BlockLabel = "col";			
			BlockDesc = API_Strings.BFGroup__farben__Desc;
            FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_FARBEN_COLOR_GRADIENT;
			Name = API_Strings.BF_farben__COLOR_GRADIENT__Name;
			Desc = API_Strings.BF_farben__COLOR_GRADIENT__Desc;
            Label = "grad";			
            SymbolFile = "block_image2/an_rgb.png";
            SymbolFileOrg = "block_image2/an_rgb.png";
			ValueVataTyp = 47u;
			MetaInfo.Format = 3;
			MetaInfo.Name = API_Strings.BF_farben__COLOR_GRADIENT__DefaultName;
			MetaInfo.PosX = 0;				
			MetaInfo.PosY = 0;					
			MetaInfo.ImgAlt = 0;					
			MetaInfo.SizeY = 100;				
			MetaInfo.Unit = "";				
			MetaInfo.Setting = 65535;
            // The parameter wrapper is created only once, so repeated SetDefaults calls keep the
            // same instance. Param 8 means scheme bits 0-2 = 0 (color) and bit 3 set
            // (AdjBrightness true), which matches the DefaultValue attributes on the wrapper.
            if (ParamBitField == null) ParamBitField = new Param_Farben_Color_GradientClass(this);
            Param = 8;
            ParamBitField?.AllPropertychanged();
			DigiStateIn = 0;
            // DigiStateIn is cleared and then only bit 0 is set, so the block starts enabled, as
            // the enable connection's default "1" says.
            DigiStateIn = 0; DigiStateIn |= 1;
            // These go through the property setters. A setter sends nothing when the value already
            // equals its field, so on a fresh instance these lines only write to the device if a
            // field differs.
            value_var = 0;
			max_limit_var = 100;
			min_limit_var = 0;
			percent_var = 0;
			color_var = 500;
			brightness_var = 50;
			// Rebuilds the in/out arrays and resets every input's BlockId/ValSel to 255/0, which
			// drops any existing links.
			InitConnektionLists(); 						
			InitByExtCode();
		}
        #endregion UmsrBlock_Farben_Color_Gradient Defaults

        #region UmsrBlock_Farben_Color_Gradient BlockInit
        /// <summary>
        /// Reads 34 bytes starting at pos. First come six 4-byte values in the order value, max,
        /// min, percent, color (Int32) and brightness, then five BlockId/ValSel byte pairs for
        /// enable, value, max, min and brightness. With pos = 10 on entry, pos is 44 on return.
        /// BitConverter uses machine byte order, and a too-short array throws before all fields are
        /// read.
        /// </summary>
        public override void InitBlockDetails(byte id, byte[] ba, ref int pos)
		{
			_value_var = BitConverter.ToSingle(ba, pos); pos+=4;
			_max_limit_var = BitConverter.ToSingle(ba, pos); pos+=4;
			_min_limit_var = BitConverter.ToSingle(ba, pos); pos+=4;
			_percent_var = BitConverter.ToSingle(ba, pos); pos+=4;
			_color_var = BitConverter.ToInt32(ba, pos); pos+=4;
			_brightness_var = BitConverter.ToSingle(ba, pos); pos+=4;
			Enable_Connection.BlockId = ba[pos]; pos++; 
			Enable_Connection.ValSel = ba[pos]; pos++; 
			Value_Connection.BlockId = ba[pos]; pos++; 
			Value_Connection.ValSel = ba[pos]; pos++; 
			Max_Limit_Connection.BlockId = ba[pos]; pos++; 
			Max_Limit_Connection.ValSel = ba[pos]; pos++; 
			Min_Limit_Connection.BlockId = ba[pos]; pos++; 
			Min_Limit_Connection.ValSel = ba[pos]; pos++; 
			Brightness_Connection.BlockId = ba[pos]; pos++; 
			Brightness_Connection.ValSel = ba[pos]; pos++; 
		}
		#endregion UmsrBlock_Farben_Color_Gradient BlockInit

		#region UmsrBlock_Farben_Color_Gradient BlockConfig
		/// <summary>
		/// Refreshes only the six 4-byte variables (24 bytes) and does not read connection bytes. A
		/// PropertyChanged event fires only for a field whose value changed, and nothing is written
		/// back to the device.
		/// </summary>
		public override void BlockDataDetailsUpdate(byte[] ba, ref int pos)
		{
			float b;
			int a;
			b = BitConverter.ToSingle(ba, pos);  pos+=4;
			if (_value_var != b) { _value_var = b; OnPropertyChanged(new PropertyChangedEventArgs("value_var")); }
			b = BitConverter.ToSingle(ba, pos);  pos+=4;
			if (_max_limit_var != b) { _max_limit_var = b; OnPropertyChanged(new PropertyChangedEventArgs("max_limit_var")); }
			b = BitConverter.ToSingle(ba, pos);  pos+=4;
			if (_min_limit_var != b) { _min_limit_var = b; OnPropertyChanged(new PropertyChangedEventArgs("min_limit_var")); }
			b = BitConverter.ToSingle(ba, pos);  pos+=4;
			if (_percent_var != b) { _percent_var = b; OnPropertyChanged(new PropertyChangedEventArgs("percent_var")); }
			a = BitConverter.ToInt32(ba, pos);  pos+=4;
			if (_color_var != a) { _color_var = a; OnPropertyChanged(new PropertyChangedEventArgs("color_var")); }
			b = BitConverter.ToSingle(ba, pos);  pos+=4;
			if (_brightness_var != b) { _brightness_var = b; OnPropertyChanged(new PropertyChangedEventArgs("brightness_var")); }
		}

		/// <summary>
		/// Writes the same 34-byte layout that InitBlockDetails reads, in the same order, so the
		/// two round-trip. ba must have room for 34 bytes from pos.
		/// </summary>
		public override void GetBlockDetails(byte id, byte[] ba, ref int pos)
		{
			Buffer.BlockCopy(BitConverter.GetBytes(value_var), 0, ba, pos, 4);  pos+=4;
			Buffer.BlockCopy(BitConverter.GetBytes(max_limit_var), 0, ba, pos, 4);  pos+=4;
			Buffer.BlockCopy(BitConverter.GetBytes(min_limit_var), 0, ba, pos, 4);  pos+=4;
			Buffer.BlockCopy(BitConverter.GetBytes(percent_var), 0, ba, pos, 4);  pos+=4;
			Buffer.BlockCopy(BitConverter.GetBytes(color_var), 0, ba, pos, 4);  pos+=4;
			Buffer.BlockCopy(BitConverter.GetBytes(brightness_var), 0, ba, pos, 4);  pos+=4;
			ba[pos] = Enable_Connection.BlockId; pos++; 
			ba[pos] = Enable_Connection.ValSel; pos++; 
			ba[pos] = Value_Connection.BlockId; pos++; 
			ba[pos] = Value_Connection.ValSel; pos++; 
			ba[pos] = Max_Limit_Connection.BlockId; pos++; 
			ba[pos] = Max_Limit_Connection.ValSel; pos++; 
			ba[pos] = Min_Limit_Connection.BlockId; pos++; 
			ba[pos] = Min_Limit_Connection.ValSel; pos++; 
			ba[pos] = Brightness_Connection.BlockId; pos++; 
			ba[pos] = Brightness_Connection.ValSel; pos++; 
		}

		#endregion UmsrBlock_Farben_Color_Gradient BlockConfig

		#region UmsrBlock_Farben_Color_Gradient diginstate_var

        /// <summary>
        /// Changes only the local DigiStateIn bit 0 and raises a notification, with no device
        /// write. WriteInValaue(0) is what sends the whole DigiStateIn word.
        /// </summary>
        public bool digin_Enable
        {
            get => (DigiStateIn & 0x0001) != 0;
            set
            {
                var val = (DigiStateIn & 0x0001) != 0;
                if (value != val)
                {
                    if (value) { DigiStateIn |= 0x0001; }
                    else { DigiStateIn &= 0xFFFE; }
                    OnPropertyChanged("digin_Enable");
                }
            }
        }

        /// <summary>
        /// Reads bit 0 through the base class's DigiStateIn_Bit0, and the setter discards any
        /// assignment.
        /// </summary>
        public override bool IsEnableInSet
        {
            get
            {
                return (DigiStateIn_Bit0 != 0);
            }
            set
            {
            }
        }

        #endregion UmsrBlock_Farben_Color_Gradient diginstate_var

        #region UmsrBlock_Farben_Color_Gradient digoutstate_var

        /// <summary>
        /// The over-max flag is bit 0 of DigiStateOut and the below-min flag is bit 1, the same
        /// bits GetConValue reads.
        /// </summary>
        public bool digout_Over_Max => (DigiStateOut & 0x0001) != 0;  

		public bool digout_Below_Min => (DigiStateOut & 0x0002) != 0;  
		#endregion UmsrBlock_Farben_Color_Gradient digoutstate_var

		#region Block Variables
        /// <summary>
        /// Writes 4 bytes at Id*200 + 68 (Id 3 gives 668) before updating the field. The write is
        /// skipped when Device or its commands are null, but the field and notification still
        /// update.
        /// </summary>
        public float value_var
        {
            get => _value_var;
            set
            {
                if (_value_var != value)
                {
                    if (Device != null && Device.commands != null) Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 68u, 4u, BitConverter.GetBytes(value));
                    _value_var = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("value_var"));
                }
            }
        }

        /// <summary>
        /// The device address is Id*200 + 72. An equal value sends nothing and raises nothing.
        /// </summary>
        public float max_limit_var
        {
            get => _max_limit_var;
            set
            {
                if (_max_limit_var != value)
                {
                    if (Device != null && Device.commands != null) Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 72u, 4u, BitConverter.GetBytes(value));
                    _max_limit_var = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("max_limit_var"));
                }
            }
        }

        /// <summary>
        /// The device address is Id*200 + 76.
        /// </summary>
        public float min_limit_var
        {
            get => _min_limit_var;
            set
            {
                if (_min_limit_var != value)
                {
                    if (Device != null && Device.commands != null) Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 76u, 4u, BitConverter.GetBytes(value));
                    _min_limit_var = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("min_limit_var"));
                }
            }
        }

        /// <summary>
        /// The device address is Id*200 + 80.
        /// </summary>
        public float percent_var
        {
            get => _percent_var;
            set
            {
                if (_percent_var != value)
                {
                    if (Device != null && Device.commands != null) Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 80u, 4u, BitConverter.GetBytes(value));
                    _percent_var = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("percent_var"));
                }
            }
        }

        /// <summary>
        /// The device address is Id*200 + 84, and the int is sent as its 4 BitConverter bytes.
        /// </summary>
        public int color_var
        {
            get => _color_var;
            set
            {
                if (_color_var != value)
                {
                    if (Device != null && Device.commands != null) Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 84u, 4u, BitConverter.GetBytes(value));
                    _color_var = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("color_var"));
                }
            }
        }

        /// <summary>
        /// The device address is Id*200 + 88.
        /// </summary>
        public float brightness_var
        {
            get => _brightness_var;
            set
            {
                if (_brightness_var != value)
                {
                    if (Device != null && Device.commands != null) Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 88u, 4u, BitConverter.GetBytes(value));
                    _brightness_var = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("brightness_var"));
                }
            }
        }

        #endregion Block Variables

        #region UmsrBlock_Farben_Color_Gradient InitConnektionLists
        /// <summary>
        /// Array order follows InIndex, 0 to 4 for inputs. The counts come out as 4 numeric and 1
        /// digital inputs, and 2 numeric (percent, color) and 4 digital outputs. Only inputs get
        /// their BlockId/ValSel reset, and the internal variable list is left empty.
        /// </summary>
        public void InitConnektionLists()
		{			
			var clist = new List<umsrBlockConnection>();
			var clistout = new List<umsrBlockConnection>();
			var varlist = new List<umsrInternVarDesc>();
			Enable_Connection.BlockId = 255;
			Enable_Connection.ValSel = 0;
			clist.Add(Enable_Connection);
			Value_Connection.BlockId = 255;
			Value_Connection.ValSel = 0;
			clist.Add(Value_Connection);
			Max_Limit_Connection.BlockId = 255;
			Max_Limit_Connection.ValSel = 0;
			clist.Add(Max_Limit_Connection);
			Min_Limit_Connection.BlockId = 255;
			Min_Limit_Connection.ValSel = 0;
			clist.Add(Min_Limit_Connection);
			Brightness_Connection.BlockId = 255;
			Brightness_Connection.ValSel = 0;
			clist.Add(Brightness_Connection);

			clistout.Add(Over_Max_OutConnection);
			clistout.Add(NotOver_Max_Connection);
			clistout.Add(Below_Min_OutConnection);
			clistout.Add(NotBelow_Min_Connection);
			clistout.Add(Percent_OutConnection);
			clistout.Add(Color_OutConnection);
			NumericOutConnectionCount = clistout.Where(b => b.DataType != BlockConnectionDataTyp.dig_type).Count();
			NumericInConnectionCout = clist.Where(b => b.DataType != BlockConnectionDataTyp.dig_type).Count();
			DigitalOutConnectionCount = clistout.Where(b => b.DataType == BlockConnectionDataTyp.dig_type).Count();
			DigitalInConnectionCount = clist.Where(b => b.DataType == BlockConnectionDataTyp.dig_type).Count();
			foreach (var con in clist) con.parentblock = this;
			foreach (var con in clistout) con.parentblock = this;
			InConnectionList = clist.ToArray();
			OutConnectionList = clistout.ToArray();
			InternVariableList = varlist.ToArray();
		}
		#endregion UmsrBlock_Farben_Color_Gradient InitConnektionLists

		#region UmsrBlock_Farben_Color_Gradient BlockConnectionDataGet
		/// <summary>
		/// valsel is the input's InIndex. Float inputs count as true when they are non-zero, and an
		/// unknown valsel returns false and leaves val untouched.
		/// </summary>
		public override bool GetInConValue(int valsel, ref bool val)
		{
			switch(valsel)
			{
				case 0:  val = (DigiStateIn & 0x0001) != 0; return true;  // enable
				case 1:  val = (value_var != 0); return true;  // value
				case 2:  val = (max_limit_var != 0); return true;  // max_limit
				case 3:  val = (min_limit_var != 0); return true;  // min_limit
				case 4:  val = (brightness_var != 0); return true;  // brightness
			}
			return false;
		}
		/// <summary>
		/// Float inputs are cast to int, which truncates toward zero: 2.7 becomes 2 and -2.7
		/// becomes -2.
		/// </summary>
		public override bool GetInConValue(int valsel , ref int val)
		{
			switch(valsel)
			{
				case 0:  val = (DigiStateIn & 0x0001) != 0 ? 1:0; return true;  // enable
				case 1:  val = (int)value_var; return true;  // value
				case 2:  val = (int)max_limit_var; return true;  // max_limit
				case 3:  val = (int)min_limit_var; return true;  // min_limit
				case 4:  val = (int)brightness_var; return true;  // brightness
			}
			return false;
		}
		public override bool GetInConValue(int valsel , ref float val)
		{
			switch(valsel)
			{
				case 0:  val = (DigiStateIn & 0x0001) != 0 ? (float)1:(float)0; return true;  // enable
				case 1:  val = (float)value_var; return true;  // value
				case 2:  val = (float)max_limit_var; return true;  // max_limit
				case 3:  val = (float)min_limit_var; return true;  // min_limit
				case 4:  val = (float)brightness_var; return true;  // brightness
			}
			return false;
		}

		/// <summary>
		/// An unknown valsel returns 0, which a caller cannot tell apart from a real zero input.
		/// </summary>
		public override double GetInConValue(int valsel)
		{
			switch(valsel)
			{
				case 0: return (DigiStateIn & 0x0001) != 0 ? (double)1:(double)0;  // enable
				case 1: return (double)value_var;  // value
				case 2: return (double)max_limit_var;  // max_limit
				case 3: return (double)min_limit_var;  // min_limit
				case 4: return (double)brightness_var;  // brightness
			}
			return 0;
		}
		#endregion UmsrBlock_Farben_Color_Gradient BlockConnectionDataGet
		#region UmsrBlock_Farben_Color_Gradient BlockConnectionDataWrite
		/// <summary>
		/// true maps to 1 and false to 0. Float inputs go through their properties and so reach the
		/// device at once, while enable only changes the local bit until WriteInValaue(0) sends it.
		/// </summary>
		public override void SetInConValue(int valsel , bool val)
		{
			switch(valsel)
			{
				case 0:  if (val) DigiStateIn |= 0x0001; else DigiStateIn &= 0xFFFE;  break; // enable
				case 1:  value_var = (val ? (float)1:(float)0); break;  // value
				case 2:  max_limit_var = (val ? (float)1:(float)0); break;  // max_limit
				case 3:  min_limit_var = (val ? (float)1:(float)0); break;  // min_limit
				case 4:  brightness_var = (val ? (float)1:(float)0); break;  // brightness
			}
		}

		/// <summary>
		/// Any non-zero int enables. Float inputs receive the int converted to float.
		/// </summary>
		public override void SetInConValue(int valsel , int val)
		{
			switch(valsel)
			{
				case 0:  if (val != 0) DigiStateIn |= 0x0001; else DigiStateIn &= 0xFFFE;  break; // enable
				case 1:  value_var = (float)val; break;  // value
				case 2:  max_limit_var = (float)val; break;  // max_limit
				case 3:  min_limit_var = (float)val; break;  // min_limit
				case 4:  brightness_var = (float)val; break;  // brightness
			}
		}

		/// <summary>
		/// Enable is set for any non-zero float, NaN included, because NaN != 0 is true.
		/// </summary>
		public override void SetInConValue(int valsel , float val)
		{
			switch(valsel)
			{
				case 0:  if (val != 0) DigiStateIn |= 0x0001; else DigiStateIn &= 0xFFFE;  break; // enable
				case 1:  value_var = (float)val; break;  // value
				case 2:  max_limit_var = (float)val; break;  // max_limit
				case 3:  min_limit_var = (float)val; break;  // min_limit
				case 4:  brightness_var = (float)val; break;  // brightness
			}
		}
		/// <summary>
		/// Waits up to 1000 ms for the lock shared by all blocks. On timeout it returns without
		/// sending anything. The address is Id*200 + offset, so brightness on block Id 2 goes to
		/// 488.
		/// </summary>
		public override void WriteInValaue(int valsel)
		{
			if (!System.Threading.Monitor.TryEnter(umsrBlock.DataUpdateLock, 1000))
				return;
			try
			{
				byte[] data= null; int memaddr = 0;
				switch(valsel)
				{
					case 0:  data = BitConverter.GetBytes(DigiStateIn); memaddr = DigiStateInAddrOffset; break; // enable
					case 1:  data = BitConverter.GetBytes(value_var); memaddr = value_var_memaddr; break;  // value
					case 2:  data = BitConverter.GetBytes(max_limit_var); memaddr = max_limit_var_memaddr; break;  // max_limit
					case 3:  data = BitConverter.GetBytes(min_limit_var); memaddr = min_limit_var_memaddr; break;  // min_limit
					case 4:  data = BitConverter.GetBytes(brightness_var); memaddr = brightness_var_memaddr; break;  // brightness
				}
				// An unknown valsel leaves data null, so nothing is sent, and the finally block
				// still releases the lock.
				if (data != null)
				{
					Device.commands.umsr_BlockSetBlockConfig((uint)(Id* 200 + memaddr), (uint)data.Length, data);
				}
			}
			finally
			{
				System.Threading.Monitor.Exit(umsrBlock.DataUpdateLock);
			}
		}
		#endregion UmsrBlock_Farben_Color_Gradient BlockConnectionDataWrite

		#region UmsrBlock_Farben_Color_Gradient BlockConnectionDataGet
		/// <summary>
		/// valsel is the output's ConID, and 200 reads the block Status. Valsels 16 and 17 are
		/// derived by inverting bits 0 and 1.
		/// </summary>
		public override bool GetConValue(int valsel, ref bool val)
		{		
			switch(valsel)
			{
				case 200:  val = (Status  != 0); return true;  // Status
				case 0:   val = (DigiStateOut & 0x0001) != 0; return true;  // over_max
				case 16:   val = (DigiStateOut & 0x0001) == 0; return true;  // not_over_max
				case 1:   val = (DigiStateOut & 0x0002) != 0; return true;  // below_min
				case 17:   val = (DigiStateOut & 0x0002) == 0; return true;  // not_below_min
				case 35:  val = (percent_var != 0); return true;  // percent
				case 36:  val = (color_var != 0); return true;  // color
			}

			return false;
		}
		/// <summary>
		/// percent_var is truncated toward zero, and color_var is returned as is.
		/// </summary>
		public override bool GetConValue(int valsel , ref int val)
		{
			switch(valsel)
			{
				case 200:  val = Status ; return true;  // Status
				case 0:   val = (DigiStateOut & 0x0001) != 0 ? 1:0; return true;  // over_max
				case 16:   val = (DigiStateOut & 0x0001) == 0 ? 1:0; return true;  // not_over_max
				case 1:   val = (DigiStateOut & 0x0002) != 0 ? 1:0; return true;  // below_min
				case 17:   val = (DigiStateOut & 0x0002) == 0 ? 1:0; return true;  // not_below_min
				case 35:  val = (int)percent_var; return true;  // percent
				case 36:  val = (int)color_var; return true;  // color
			}
			return false;
		}
		/// <summary>
		/// Status and color_var are widened to float, and the inverted outputs give 1 when their
		/// bit is clear.
		/// </summary>
		public override bool GetConValue(int valsel , ref float val)
		{
			switch(valsel)
			{
				case 200:  val = Status ; return true;  // Status
				case 0:   val = (DigiStateOut & 0x0001) != 0 ? (float)1:(float)0; return true;  // over_max
				case 16:   val = (DigiStateOut & 0x0001) != 0 ? (float)0:(float)1; return true;  // not_over_max
				case 1:   val = (DigiStateOut & 0x0002) != 0 ? (float)1:(float)0; return true;  // below_min
				case 17:   val = (DigiStateOut & 0x0002) != 0 ? (float)0:(float)1; return true;  // not_below_min
				case 35:  val = (float)percent_var; return true;  // percent
				case 36:  val = (float)color_var; return true;  // color
			}
			return false;
		}
		/// <summary>
		/// Covers the same valsels as GetConValue, with Status as an int. Any other valsel gives
		/// No.
		/// </summary>
		public override BlockConnectionDataTyp GetOutConnectionDataTyp(int valsel)
		{
			switch(valsel)
			{
				case 200: return BlockConnectionDataTyp.int_type;
				case 0: return BlockConnectionDataTyp.dig_type;
				case 16: return BlockConnectionDataTyp.dig_type;
				case 1: return BlockConnectionDataTyp.dig_type;
				case 17: return BlockConnectionDataTyp.dig_type;
				case 35: return BlockConnectionDataTyp.float_type;
				case 36: return BlockConnectionDataTyp.int_type;
			}
			return BlockConnectionDataTyp.No;
		}
		/// <summary>
		/// Keyed by InIndex: 0 is digital and 1-4 are float. Any other valsel gives No.
		/// </summary>
		public override BlockConnectionDataTyp GetInConnectionDataTyp(int valsel)
		{
			switch(valsel)
			{
				case 0: return BlockConnectionDataTyp.dig_type;
				case 1: return BlockConnectionDataTyp.float_type;
				case 2: return BlockConnectionDataTyp.float_type;
				case 3: return BlockConnectionDataTyp.float_type;
				case 4: return BlockConnectionDataTyp.float_type;
			}
			return BlockConnectionDataTyp.No;
		}
		#endregion UmsrBlock_Farben_Color_Gradient BlockConnectionDataGet
    }
}
#region UmsrBlock_Farben_Color_Gradient Param_Farben_Color_Gradient
namespace valleLia.Blocks
{
	/// <summary>
	/// Wraps the parent block's Param byte. Bits 0-2 hold the colour scheme and bit 3 the
	/// brightness-adjust flag. Each setter rewrites only its own bits, raises a notification, then
	/// calls WriteParam.
	/// </summary>
	public class Param_Farben_Color_GradientClass : umsrBitField
	{
		private umsrBlock parentblock;
		public Param_Farben_Color_GradientClass(umsrBlock block)
		{
			parentblock = block;
		}
		[Description("Farbschema")]
		[DefaultValue(Farbschema_value.Farbschema_color)]
		[Category("Parameter")]
		public Farbschema_value Farbschema
		{
			// Three bits give 0-7, which covers all eight Farbschema_value members.
			get { return (Farbschema_value)((parentblock.Param>>0)&0x0007); }
			set
			{
				// The value is masked to 3 bits, the old scheme bits are cleared, then the new
				// ones are ORed in, so bit 3 survives. With Param 8, choosing red_green (2) gives
				// 10.
				byte val = (byte)((int)value & 0x0007);
				parentblock.Param &= unchecked((byte)(~(0x0007<<0))); 
				parentblock.Param |= (byte)(val << 0);
				OnPropertyChanged("Farbschema");
				parentblock.WriteParam();
			}
		}

		[Description("Helligkeitsanpassung verwenden")]
		[DefaultValue(true)]
		[Category("Parameter")]
		public bool AdjBrightness
		{
			// Bit 3 (0x08), independent of the scheme bits.
			get { return ((parentblock.Param & 0x08) != 0); }
			set
			{
				// Setting true on Param 2 gives 10, and setting false on 10 gives 2. Unlike
				// Farbschema, this always notifies and writes, even when the bit is unchanged.
				if(value)
				{ parentblock.Param |= 0x08;}
				else 
				{ parentblock.Param &= (unchecked((byte)(~(0x08))));	}
				OnPropertyChanged("AdjBrightness");
				parentblock.WriteParam();
			}
		}

		/// <summary>
		/// Called from SetDefaults after Param is assigned directly, so bound views refresh both
		/// properties.
		/// </summary>
		public override void AllPropertychanged()
		{
			OnPropertyChanged("Farbschema");
			OnPropertyChanged("AdjBrightness");
		}

		/// <summary>
		/// The member values 0-7 must stay within the 3-bit mask used by Farbschema. The
		/// Description texts are attached for the EnumDescriptionTypeConverter named on the enum.
		/// </summary>
		[TypeConverter(typeof(EnumDescriptionTypeConverter))]
		public enum Farbschema_value
			{
				[Description("color")]Farbschema_color = 0,
				[Description("blue green red")]Farbschema_blue_green_red = 1,
				[Description("red green")]Farbschema_red_green = 2,
				[Description("green red")]Farbschema_green_red = 3,
				[Description("blue red")]Farbschema_blue_red = 4,
				[Description("red blue")]Farbschema_red_blue = 5,
				[Description("green yellow red")]Farbschema_green_yellow_red = 6,
				[Description("yellow green blue red")]Farbschema_yellow_green_blue_red = 7, 
			}
	}
}
#endregion UmsrBlock_Farben_Color_Gradient Param_Farben_Color_Gradient
