/*
 * Mirrors one device-side function block, treated as a two-channel I2C DAC, as a diagram object.
 * It holds a copy of the block's value record, eight inputs (four digital bits and four floats)
 * and six outputs. Values arrive in three ways: InitBlockDetails reads a full configuration record
 * including input links, BlockDataDetailsUpdate refreshes only the values from live data, and the
 * property setters or SetInConValue change them locally. Each property setter that sees a real
 * change first writes the value to the device at Id*200 plus that field's offset, so these offsets
 * must match the device's record layout. The GetInConValue, SetInConValue and GetConValue
 * overloads turn a valsel number (an input's InIndex, an output's ConID, or 200 for Status) into
 * the matching bit or value.
 */
using System;
using System.Collections.Generic;
using System.Text.Json;
using System.Linq;
using System.ComponentModel;
using System.Threading;
using valleLia.umsrSystem;
using valleLia.Resources;

namespace valleLia.Blocks {
	/// <summary>
	/// Each value has a private field and a public offset into the block's 200-byte slice of device
	/// memory; the device address is Id*200 plus that offset. For example, in block Id 3,
	/// value_1_var sits at 3*200+84 = 684. The record is packed: offsets run 80..116 with no
	/// padding.
	/// </summary>
	public class umsrBlock_I2C_Sensoren_DAC_10V_GP8403 : umsrBlock
	{
		private float _value_0_var;
		/// <summary>
		/// WriteInValaue reads these offset fields, but the setters repeat the same numbers as
		/// literals, so any change to an offset must be made in both places.
		/// </summary>
		public int value_0_var_memaddr = 80;

		private float _value_1_var;
		public int value_1_var_memaddr = 84;

		private float _minvalue_var;
		public int minvalue_var_memaddr = 88;

		/// <summary>
		/// Starts at 100 so that SetDefaults' maxvalue_var = 100f finds no change on a fresh
		/// instance and sends nothing to the device; it also matches Maxvalue_Connection's
		/// DefaultValue of "100".
		/// </summary>
		private float _maxvalue_var = 100f;
		public int maxvalue_var_memaddr = 92;

		/// <summary>
		/// Filled from the device by BlockDataDetailsUpdate and shown, together with vout_1_var, by
		/// GetBlockValueText.
		/// </summary>
		private float _vout_0_var;
		public int vout_0_var_memaddr = 96;

		private float _vout_1_var;
		public int vout_1_var_memaddr = 100;

		private int _out_dac0_var;
		public int out_dac0_var_memaddr = 104;

		private int _out_dac1_var;
		public int out_dac1_var_memaddr = 108;

		private byte _i2c_addr_var;
		/// <summary>
		/// Only one byte is stored here, so the next field starts at the odd offset 113.
		/// </summary>
		public int i2c_addr_var_memaddr = 112;

		private float _scale_var;
		/// <summary>
		/// The last value in the record: four bytes at 113..116, directly before the first link
		/// byte at 117 (0x75).
		/// </summary>
		public int scale_var_memaddr = 113;

		/// <summary>
		/// The four digital inputs share the state word at var_mem_offset_addr 0x3c (60) and are
		/// told apart by BindingVar bits 0..3. conection_mem_offset_addr is where this input's
		/// BlockId/ValSel pair sits, two bytes per input. So 0x75, 0x77, 0x79 and 0x7b follow the
		/// order in which InitBlockDetails and GetBlockDetails walk the links.
		/// </summary>
		public umsrBlockConnection Setdac0_0V_Connection { get; set; } = new umsrBlockConnection{DataType = BlockConnectionDataTyp.dig_type,DefaultValue = "0",Desc = API_Strings.BF_i2c_sensoren__DAC_10V_GP8403__din__SETDAC0_0V_Desc,BindingVar = "DigiStateIn_Bit0",BindingConnectionVar = "Setdac0_0V_Connection", ConID=0, InIndex=0, Label="SetDAC0_0V", var_mem_offset_addr=0x3c, conection_mem_offset_addr=0x75, IsIn=true};
		public umsrBlockConnection Setdac0_Maxv_Connection { get; set; } = new umsrBlockConnection{DataType = BlockConnectionDataTyp.dig_type,DefaultValue = "0",Desc = API_Strings.BF_i2c_sensoren__DAC_10V_GP8403__din__SETDAC0_MAXV_Desc,BindingVar = "DigiStateIn_Bit1",BindingConnectionVar = "Setdac0_Maxv_Connection", ConID=1, InIndex=1, Label="SetDAC0_maxV", var_mem_offset_addr=0x3c, conection_mem_offset_addr=0x77, IsIn=true};
		public umsrBlockConnection Setdac1_0V_Connection { get; set; } = new umsrBlockConnection{DataType = BlockConnectionDataTyp.dig_type,DefaultValue = "0",Desc = API_Strings.BF_i2c_sensoren__DAC_10V_GP8403__din__SETDAC1_0V_Desc,BindingVar = "DigiStateIn_Bit2",BindingConnectionVar = "Setdac1_0V_Connection", ConID=2, InIndex=2, Label="SetDAC1_0V", var_mem_offset_addr=0x3c, conection_mem_offset_addr=0x79, IsIn=true};
		public umsrBlockConnection Setdac1_Maxv_Connection { get; set; } = new umsrBlockConnection{DataType = BlockConnectionDataTyp.dig_type,DefaultValue = "0",Desc = API_Strings.BF_i2c_sensoren__DAC_10V_GP8403__din__SETDAC1_MAXV_Desc,BindingVar = "DigiStateIn_Bit3",BindingConnectionVar = "Setdac1_Maxv_Connection", ConID=3, InIndex=3, Label="SetDAC1_maxV", var_mem_offset_addr=0x3c, conection_mem_offset_addr=0x7b, IsIn=true, ShowDiagramLine = false};
		/// <summary>
		/// For the float inputs ConID (35..38) differs from InIndex (4..7), and the
		/// GetInConValue/SetInConValue overloads switch on InIndex. var_mem_offset_addr repeats the
		/// value offset (0x50 = 80 here), and the link pairs continue at 0x7d after the four
		/// digital ones, ending with Maxvalue at 0x83..0x84.
		/// </summary>
		public umsrBlockConnection Value_0_Connection { get; set; } = new umsrBlockConnection{DataType = BlockConnectionDataTyp.float_type,DefaultValue = "0",Desc = API_Strings.BF_i2c_sensoren__DAC_10V_GP8403__nin__VALUE_0__Desc,BindingVar = "value_0_var",BindingConnectionVar = "Value_0_Connection", ConID=35, InIndex=4, Label="Value 0", var_mem_offset_addr=0x50, conection_mem_offset_addr=0x7d, IsIn=true, ShowDiagramLine = false};
		public umsrBlockConnection Value_1_Connection { get; set; } = new umsrBlockConnection{DataType = BlockConnectionDataTyp.float_type,DefaultValue = "0",Desc = API_Strings.BF_i2c_sensoren__DAC_10V_GP8403__nin__VALUE_1__Desc,BindingVar = "value_1_var",BindingConnectionVar = "Value_1_Connection", ConID=36, InIndex=5, Label="Value 1", var_mem_offset_addr=0x54, conection_mem_offset_addr=0x7f, IsIn=true, ShowDiagramLine = false};
		public umsrBlockConnection Minvalue_Connection { get; set; } = new umsrBlockConnection{DataType = BlockConnectionDataTyp.float_type,DefaultValue = "0",Desc = API_Strings.BF_i2c_sensoren__DAC_10V_GP8403__nin__MINVALUE__Desc,BindingVar = "minvalue_var",BindingConnectionVar = "Minvalue_Connection", ConID=37, InIndex=6, Label="MinValue", var_mem_offset_addr=0x58, conection_mem_offset_addr=0x81, IsIn=true, ShowDiagramLine = false};
		public umsrBlockConnection Maxvalue_Connection { get; set; } = new umsrBlockConnection{DataType = BlockConnectionDataTyp.float_type,DefaultValue = "100",Desc = API_Strings.BF_i2c_sensoren__DAC_10V_GP8403__nin__MAXVALUE__Desc,BindingVar = "maxvalue_var",BindingConnectionVar = "Maxvalue_Connection", ConID=38, InIndex=7, Label="MaxValue", var_mem_offset_addr=0x5c, conection_mem_offset_addr=0x83, IsIn=true, ShowDiagramLine = false};
		/// <summary>
		/// Outputs get no link bytes, so conection_mem_offset_addr is left unset; Error reads bit 0
		/// of DigiStateOut in the state word at 0x3c.
		/// </summary>
		public umsrBlockConnection Error_OutConnection { get; set; } = new umsrBlockConnection{DataType = BlockConnectionDataTyp.dig_type,DefaultValue = "0",Desc = API_Strings.BF_i2c_sensoren__DAC_10V_GP8403__dout__ERROR_Desc,BindingVar = "DigiStateOut_Bit0",BindingConnectionVar = "Error_OutConnection", ConID=0, InIndex=0, Label="Error", var_mem_offset_addr=0x3c, IsIn=false};
		/// <summary>
		/// NotError has no bit of its own in DigiStateOut: every GetConValue overload answers
		/// valsel 16 by inverting bit 0.
		/// </summary>
		public umsrBlockConnection NotError_Connection { get; set; } = new umsrBlockConnection{DataType = BlockConnectionDataTyp.dig_type,DefaultValue = "0",Desc = "Inverted: " + API_Strings.BF_i2c_sensoren__DAC_10V_GP8403__dout__ERROR_Desc,BindingVar = "DigiStateOut_Bit16",BindingConnectionVar = "NotError_OutConnection", ConID=16, InIndex=16, Label="", ShowDiagramLine = false,IsNot = true, var_mem_offset_addr=0x3c, CanInSet=true, IsIn=false};
		/// <summary>
		/// Output ConIDs 39..42 are the valsel numbers that GetConValue and GetOutConnectionDataTyp
		/// switch on; var_mem_offset_addr 0x60..0x6c equals the vout and out_dac offsets 96..108.
		/// </summary>
		public umsrBlockConnection Vout_0_OutConnection { get; set; } = new umsrBlockConnection{DataType = BlockConnectionDataTyp.float_type,DefaultValue = "0",Desc = API_Strings.BF_i2c_sensoren__DAC_10V_GP8403__nout__VOUT_0__Desc,BindingVar = "vout_0_var",BindingConnectionVar = "Vout_0_OutConnection", ConID=39, InIndex=39, Label="Vout_0", IsIn=true, var_mem_offset_addr=0x60};
		public umsrBlockConnection Vout_1_OutConnection { get; set; } = new umsrBlockConnection{DataType = BlockConnectionDataTyp.float_type,DefaultValue = "0",Desc = API_Strings.BF_i2c_sensoren__DAC_10V_GP8403__nout__VOUT_1__Desc,BindingVar = "vout_1_var",BindingConnectionVar = "Vout_1_OutConnection", ConID=40, InIndex=40, Label="Vout_1", IsIn=true, var_mem_offset_addr=0x64, ShowDiagramLine = false};
		public umsrBlockConnection Out_Dac0_OutConnection { get; set; } = new umsrBlockConnection{DataType = BlockConnectionDataTyp.int_type,DefaultValue = "0",Desc = API_Strings.BF_i2c_sensoren__DAC_10V_GP8403__nout__OUT_DAC0__Desc,BindingVar = "out_dac0_var",BindingConnectionVar = "Out_Dac0_OutConnection", ConID=41, InIndex=41, Label="Out_dac0", IsIn=true, var_mem_offset_addr=0x68, ShowDiagramLine = false};
		public umsrBlockConnection Out_Dac1_OutConnection { get; set; } = new umsrBlockConnection{DataType = BlockConnectionDataTyp.int_type,DefaultValue = "0",Desc = API_Strings.BF_i2c_sensoren__DAC_10V_GP8403__nout__OUT_DAC1__Desc,BindingVar = "out_dac1_var",BindingConnectionVar = "Out_Dac1_OutConnection", ConID=42, InIndex=42, Label="Out_dac1", IsIn=true, var_mem_offset_addr=0x6c, ShowDiagramLine = false};
		/// <summary>
		/// The two internal variables appear only in InternVariableList and have no link pair or
		/// valsel; i2c_addr is marked editable and scale is not.
		/// </summary>
		public umsrInternVarDesc I2c_Addr_InternVarDesc { get; set; } = new umsrInternVarDesc{DataType = BlockConnectionDataTyp.uint8_type,DefaultValue = "0",Desc = API_Strings.BF_i2c_sensoren__DAC_10V_GP8403__setting__I2C_ADDR__Desc,BindingVar = "i2c_addr_var",BindingConnectionVar = "I2c_Addr_InternVarDesc", Label="i2c_addr", CanEdit=true};
		public umsrInternVarDesc Scale_InternVarDesc { get; set; } = new umsrInternVarDesc{DataType = BlockConnectionDataTyp.float_type,DefaultValue = "0",Desc = "",BindingVar = "scale_var",BindingConnectionVar = "Scale_InternVarDesc", Label="scale", CanEdit=false};


		/// <summary>
		/// Maps init status codes 0x01..0x09 and 0x10 to texts. 0x10 is sixteen, so codes
		/// 0x0A..0x0F and any other unlisted code fall through to the base class.
		/// </summary>
		protected override string GetInitStatusDescription(byte code) {
			switch (code)
			{
			case 0x01:
				return API_Strings.BF_i2c_sensoren__DAC_10V_GP8403__Status_DRIVER_INIT_FAILED;
			case 0x02:
				return API_Strings.BF_i2c_sensoren__DAC_10V_GP8403__Status_I2C_HANDLE_MISSING;
			case 0x03:
				return API_Strings.BF_i2c_sensoren__DAC_10V_GP8403__Status_I2C_LOCK_TIMEOUT;
			case 0x04:
				return API_Strings.BF_i2c_sensoren__DAC_10V_GP8403__Status_DRIVER_NO_MEMORY;
			case 0x05:
				return API_Strings.BF_i2c_sensoren__DAC_10V_GP8403__Status_DRIVER_INVALID_PARAMETER;
			case 0x06:
				return API_Strings.BF_i2c_sensoren__DAC_10V_GP8403__Status_DRIVER_INVALID_STATE;
			case 0x07:
				return API_Strings.BF_i2c_sensoren__DAC_10V_GP8403__Status_DRIVER_TIMEOUT;
			case 0x08:
				return API_Strings.BF_i2c_sensoren__DAC_10V_GP8403__Status_DRIVER_INVALID_RESPONSE;
			case 0x09:
				return API_Strings.BF_i2c_sensoren__DAC_10V_GP8403__Status_DRIVER_COMMUNICATION_FAILED;
			
			case 0x10:
				return API_Strings.BF_i2c_sensoren__DAC_10V_GP8403__Status_FUNCTION_UNAVAILABLE;
			default:
				return base.GetInitStatusDescription(code);
			}
		}

		/// <summary>
		/// Builds a block from defaults only; Id keeps whatever the base constructor set.
		/// </summary>
		public umsrBlock_I2C_Sensoren_DAC_10V_GP8403(umsrDevice dev) : base(dev)
		{
			SetDefaults();
		}
		/// <summary>
		/// Id is set before SetDefaults because any setter that sees a change writes to
		/// Id*200+offset. SetDefaults already calls InitByExtCode with the previous ExtCode; the
		/// call here runs again after the new ExtCode is stored.
		/// </summary>
		public umsrBlock_I2C_Sensoren_DAC_10V_GP8403(umsrDevice dev, byte id, int ExtCode = 0) : base(dev)
		{
			Id = id;
			SetDefaults();
			MetaInfo.ExtCode = ExtCode;
			InitByExtCode();
		}
		/// <summary>
		/// Builds a block from a device record. SetDefaults resets every input link to BlockId 255
		/// and ValSel 0, so it has to run before BlockInit; otherwise that reset would wipe links
		/// taken from ba.
		/// </summary>
		public umsrBlock_I2C_Sensoren_DAC_10V_GP8403(umsrDevice dev, byte id, byte[] ba) : base(dev)
		{
			Id = id;
			SetDefaults();
			BlockInit(id, ba);
			InitByExtCode();
		}

		/// <summary>
		/// BlockCode and FunctionCode identify this block type to the device, so they must match
		/// what the device expects for this function. DataLength is the live data from record
		/// offset 60 up to the connection bytes at 117: 8 state bytes, 12 GPIO bytes and the
		/// values (80..116).
		/// </summary>
		public override void SetDefaults() {
			this.DataLength = 57;
			this.BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_I2C_SENSOREN;
			this.BlockName = API_Strings.BFGroup__i2c_sensoren__Name;
			this.BlockLabel = "I2C";
			this.BlockDesc = API_Strings.BFGroup__i2c_sensoren__Desc;
			this.FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_I2C_SENSOREN_DAC_10V_GP8403;
			this.Name = API_Strings.BF_i2c_sensoren__DAC_10V_GP8403__Name;
			this.Desc = API_Strings.BF_i2c_sensoren__DAC_10V_GP8403__Desc;
			this.Label = "DAC_V";
			this.SymbolFile = "designer_image/linechart.png";
			this.SymbolFileOrg = "designer_image/linechart.png";
			this.ValueVataTyp = 0x11f8;
            this.IsRealIO = true;

			// Format is the number of decimals GetBlockValueText rounds to, and Unit is the suffix
			// it appends.
			MetaInfo.Format = 1;
			MetaInfo.Name = API_Strings.BF_i2c_sensoren__DAC_10V_GP8403__DefaultName;
			MetaInfo.PosX = 0;
			MetaInfo.PosY = 0;
			MetaInfo.ImgAlt = 0;
			MetaInfo.SizeY = 100;
			MetaInfo.Unit = "V";
			MetaInfo.Setting = 0xffff;
			
			
			
			// ParamBitField is created once and kept on later SetDefaults calls;
			// AllPropertychanged then notifies listeners once Param has been cleared.
			if (this.ParamBitField == null)
			{
				this.ParamBitField = new Param_I2C_Sensoren_DAC_10V_GP8403Class(this);
			}
			this.Param = (byte)0;
			ParamBitField?.AllPropertychanged();
			DigiStateIn = 0;
			DigiStateIn = (ushort)0;
			// These assignments go through the setters. On a fresh instance they equal the field
			// initialisers and send nothing. Calling SetDefaults again on a changed block with a
			// connected device writes each differing default to the device.
			value_0_var = 0f;
			value_1_var = 0f;
			minvalue_var = 0f;
			maxvalue_var = 100f;
			vout_0_var = 0f;
			vout_1_var = 0f;
			out_dac0_var = 0;
			out_dac1_var = 0;
			i2c_addr_var = (byte)0;
			scale_var = 0f;
			// Runs after the values are reset and rebuilds all three connection arrays, clearing
			// every input link.
			this.InitConnektionLists();
			InitByExtCode();
		}

		/// <summary>
		/// Reads the configuration record at pos in the order GetBlockDetails writes it: six
		/// floats, two ints, one byte and one float (41 bytes), then eight BlockId/ValSel pairs (16
		/// bytes), leaving pos 57 bytes further on. It fills the private fields directly, so it
		/// raises no PropertyChanged and sends nothing to the device. BitConverter uses the host
		/// byte order.
		/// </summary>
		public override void InitBlockDetails(byte id, byte[] ba, ref int pos)
		{			
			_value_0_var = BitConverter.ToSingle(ba, pos);
			pos += 4;
						
			_value_1_var = BitConverter.ToSingle(ba, pos);
			pos += 4;
						
			_minvalue_var = BitConverter.ToSingle(ba, pos);
			pos += 4;
						
			_maxvalue_var = BitConverter.ToSingle(ba, pos);
			pos += 4;
						
			_vout_0_var = BitConverter.ToSingle(ba, pos);
			pos += 4;
						
			_vout_1_var = BitConverter.ToSingle(ba, pos);
			pos += 4;
						
			_out_dac0_var = BitConverter.ToInt32(ba, pos);
			pos += 4;
						
			_out_dac1_var = BitConverter.ToInt32(ba, pos);
			pos += 4;
						
			_i2c_addr_var = ba[pos];
			pos += 1;
						
			_scale_var = BitConverter.ToSingle(ba, pos);
			pos += 4;
			
			// Link pairs follow the values in the order the inputs are declared: the four digital
			// inputs first, then Value_0, Value_1, Minvalue and Maxvalue.
			Setdac0_0V_Connection.BlockId = ba[pos];
			pos++;
			Setdac0_0V_Connection.ValSel = ba[pos];
			pos++;
			Setdac0_Maxv_Connection.BlockId = ba[pos];
			pos++;
			Setdac0_Maxv_Connection.ValSel = ba[pos];
			pos++;
			Setdac1_0V_Connection.BlockId = ba[pos];
			pos++;
			Setdac1_0V_Connection.ValSel = ba[pos];
			pos++;
			Setdac1_Maxv_Connection.BlockId = ba[pos];
			pos++;
			Setdac1_Maxv_Connection.ValSel = ba[pos];
			pos++;
			Value_0_Connection.BlockId = ba[pos];
			pos++;
			Value_0_Connection.ValSel = ba[pos];
			pos++;
			Value_1_Connection.BlockId = ba[pos];
			pos++;
			Value_1_Connection.ValSel = ba[pos];
			pos++;
			Minvalue_Connection.BlockId = ba[pos];
			pos++;
			Minvalue_Connection.ValSel = ba[pos];
			pos++;
			Maxvalue_Connection.BlockId = ba[pos];
			pos++;
			Maxvalue_Connection.ValSel = ba[pos];
			pos++;
			
		}

		/// <summary>
		/// Refreshes only the 41 value bytes from live data; link bytes are not touched. Each value
		/// is compared with its stored field, and PropertyChanged is raised only for the ones that
		/// differ. Writing the field rather than the property keeps the update from being sent back
		/// to the device. A NaN from the device never equals the stored NaN, so it raises
		/// PropertyChanged on every update.
		/// </summary>
		public override void BlockDataDetailsUpdate(byte[] ba, ref int pos)
		{
			int i_val = 0;
			float f_val = 0;
			byte u8_val = 0;
			
			f_val = BitConverter.ToSingle(ba, pos);
			pos += 4;
			if (_value_0_var != f_val)
			{
				_value_0_var = f_val;
				OnPropertyChanged(new PropertyChangedEventArgs("value_0_var"));			
			}
			
			f_val = BitConverter.ToSingle(ba, pos);
			pos += 4;
			if (_value_1_var != f_val)
			{
				_value_1_var = f_val;
				OnPropertyChanged(new PropertyChangedEventArgs("value_1_var"));			
			}
			
			f_val = BitConverter.ToSingle(ba, pos);
			pos += 4;
			if (_minvalue_var != f_val)
			{
				_minvalue_var = f_val;
				OnPropertyChanged(new PropertyChangedEventArgs("minvalue_var"));			
			}
			
			f_val = BitConverter.ToSingle(ba, pos);
			pos += 4;
			if (_maxvalue_var != f_val)
			{
				_maxvalue_var = f_val;
				OnPropertyChanged(new PropertyChangedEventArgs("maxvalue_var"));			
			}
			
			f_val = BitConverter.ToSingle(ba, pos);
			pos += 4;
			if (_vout_0_var != f_val)
			{
				_vout_0_var = f_val;
				OnPropertyChanged(new PropertyChangedEventArgs("vout_0_var"));			
			}
			
			f_val = BitConverter.ToSingle(ba, pos);
			pos += 4;
			if (_vout_1_var != f_val)
			{
				_vout_1_var = f_val;
				OnPropertyChanged(new PropertyChangedEventArgs("vout_1_var"));			
			}
			
			i_val = BitConverter.ToInt32(ba, pos);
			pos += 4;
			if (_out_dac0_var != i_val)
			{
				_out_dac0_var = i_val;
				OnPropertyChanged(new PropertyChangedEventArgs("out_dac0_var"));			
			}
			
			i_val = BitConverter.ToInt32(ba, pos);
			pos += 4;
			if (_out_dac1_var != i_val)
			{
				_out_dac1_var = i_val;
				OnPropertyChanged(new PropertyChangedEventArgs("out_dac1_var"));			
			}
			
			u8_val = ba[pos];
			pos += 1;
			if (_i2c_addr_var != u8_val)
			{
				_i2c_addr_var = u8_val;
				OnPropertyChanged(new PropertyChangedEventArgs("i2c_addr_var"));			
			}
			
			f_val = BitConverter.ToSingle(ba, pos);
			pos += 4;
			if (_scale_var != f_val)
			{
				_scale_var = f_val;
				OnPropertyChanged(new PropertyChangedEventArgs("scale_var"));			
			}
		}
		
		/// <summary>
		/// Writes the same record InitBlockDetails reads: the values through their getters, then
		/// the link pairs. ba needs at least 57 bytes free after pos, or Buffer.BlockCopy or the
		/// indexing throws.
		/// </summary>
		public override void GetBlockDetails(byte id, byte[] ba, ref int pos)
		{
			byte[] ba2 = BitConverter.GetBytes(value_0_var);
			Buffer.BlockCopy(ba2, 0, ba, pos, ba2.Length);
			pos += 4;			
			
			ba2 = BitConverter.GetBytes(value_1_var);
			Buffer.BlockCopy(ba2, 0, ba, pos, ba2.Length);
			pos += 4;			
			
			ba2 = BitConverter.GetBytes(minvalue_var);
			Buffer.BlockCopy(ba2, 0, ba, pos, ba2.Length);
			pos += 4;			
			
			ba2 = BitConverter.GetBytes(maxvalue_var);
			Buffer.BlockCopy(ba2, 0, ba, pos, ba2.Length);
			pos += 4;			
			
			ba2 = BitConverter.GetBytes(vout_0_var);
			Buffer.BlockCopy(ba2, 0, ba, pos, ba2.Length);
			pos += 4;			
			
			ba2 = BitConverter.GetBytes(vout_1_var);
			Buffer.BlockCopy(ba2, 0, ba, pos, ba2.Length);
			pos += 4;			
			
			ba2 = BitConverter.GetBytes(out_dac0_var);
			Buffer.BlockCopy(ba2, 0, ba, pos, ba2.Length);
			pos += 4;			
			
			ba2 = BitConverter.GetBytes(out_dac1_var);
			Buffer.BlockCopy(ba2, 0, ba, pos, ba2.Length);
			pos += 4;			
			
			// A single byte, matching the one byte InitBlockDetails reads back at offset 112.
			ba[pos] = i2c_addr_var;
			pos += 1;			
			
			ba2 = BitConverter.GetBytes(scale_var);
			Buffer.BlockCopy(ba2, 0, ba, pos, ba2.Length);
			pos += 4;			
			ba[pos] = this.Setdac0_0V_Connection.BlockId;
			pos++;
			ba[pos] = this.Setdac0_0V_Connection.ValSel;
			pos++;
			ba[pos] = this.Setdac0_Maxv_Connection.BlockId;
			pos++;
			ba[pos] = this.Setdac0_Maxv_Connection.ValSel;
			pos++;
			ba[pos] = this.Setdac1_0V_Connection.BlockId;
			pos++;
			ba[pos] = this.Setdac1_0V_Connection.ValSel;
			pos++;
			ba[pos] = this.Setdac1_Maxv_Connection.BlockId;
			pos++;
			ba[pos] = this.Setdac1_Maxv_Connection.ValSel;
			pos++;
			ba[pos] = this.Value_0_Connection.BlockId;
			pos++;
			ba[pos] = this.Value_0_Connection.ValSel;
			pos++;
			ba[pos] = this.Value_1_Connection.BlockId;
			pos++;
			ba[pos] = this.Value_1_Connection.ValSel;
			pos++;
			ba[pos] = this.Minvalue_Connection.BlockId;
			pos++;
			ba[pos] = this.Minvalue_Connection.ValSel;
			pos++;
			ba[pos] = this.Maxvalue_Connection.BlockId;
			pos++;
			ba[pos] = this.Maxvalue_Connection.ValSel;
			pos++;
		
		}	
			
		/// <summary>
		/// The digital input bits live only in DigiStateIn. These setters flip the bit and notify
		/// but send nothing to the device; WriteInValaue does that for indices 0..3.
		/// </summary>
		public bool digin_Setdac0_0V
		{
			get
			{
				return (DigiStateIn & 0x0001) != 0;
			}
			set
			{
				bool cur = ((DigiStateIn & 0x0001) != 0);
				if (value != cur)
				{
					if (value)
						DigiStateIn |= 0x0001;
					else
						DigiStateIn &= unchecked((ushort)~0x0001);
					
					// Uses nameof here, while the numeric properties pass literal names; both must
					// equal the property name for bindings to update.
					OnPropertyChanged(nameof(digin_Setdac0_0V));
				}
			}
		}
		public bool digin_Setdac0_Maxv
		{
			get
			{
				return (DigiStateIn & 0x0002) != 0;
			}
			set
			{
				bool cur = ((DigiStateIn & 0x0002) != 0);
				if (value != cur)
				{
					if (value)
						DigiStateIn |= 0x0002;
					else
						DigiStateIn &= unchecked((ushort)~0x0002);
					
					OnPropertyChanged(nameof(digin_Setdac0_Maxv));
				}
			}
		}
		public bool digin_Setdac1_0V
		{
			get
			{
				return (DigiStateIn & 0x0004) != 0;
			}
			set
			{
				bool cur = ((DigiStateIn & 0x0004) != 0);
				if (value != cur)
				{
					if (value)
						DigiStateIn |= (ushort)0x0004;
					else
						DigiStateIn &= unchecked((ushort)~0x0004);
					
					OnPropertyChanged(nameof(digin_Setdac1_0V));
				}
			}
		}
		public bool digin_Setdac1_Maxv
		{
			get
			{
				return (DigiStateIn & 0x0008) != 0;
			}
			set
			{
				bool cur = ((DigiStateIn & 0x0008) != 0);
				if (value != cur)
				{
					if (value)
						DigiStateIn |= (ushort)0x0008;
					else
						DigiStateIn &= unchecked((ushort)~0x0008);
					
					OnPropertyChanged(nameof(digin_Setdac1_Maxv));
				}
			}
		}
		/// <summary>
		/// Read-only: the bit comes from DigiStateOut, which nothing in this class writes.
		/// </summary>
		public bool digout_Error
		{
			get
			{
				return (DigiStateOut & 0x00000001) != 0;
			}
			}
		/// <summary>
		/// All numeric setters keep the same order. On a real change they first send four bytes in
		/// host byte order to the device, then store the value and notify. Without a Device or its
		/// commands the value is stored locally only, and assigning an equal value does nothing.
		/// </summary>
		public float value_0_var
		{			
			get
			{
				return this._value_0_var;
			}
			
			set
			{
				if (this._value_0_var != value)
				{
					
					// For example, block Id 2 sends value_0_var to address 2*200+80 = 480.
					if(this.Device != null && this.Device.commands != null)
						this.Device.commands.umsr_BlockSetBlockConfig((uint)(this.Id*200+80), 4, BitConverter.GetBytes(value));
					
					this._value_0_var = value;
					OnPropertyChanged(new PropertyChangedEventArgs("value_0_var"));
				}
			}
			
			}
		public float value_1_var
		{			
			get
			{
				return this._value_1_var;
			}
			
			set
			{
				if (this._value_1_var != value)
				{
					
					if(this.Device != null && this.Device.commands != null)
						this.Device.commands.umsr_BlockSetBlockConfig((uint)(this.Id*200+84), 4, BitConverter.GetBytes(value));
					
					this._value_1_var = value;
					OnPropertyChanged(new PropertyChangedEventArgs("value_1_var"));
				}
			}
			
			}
		public float minvalue_var
		{			
			get
			{
				return this._minvalue_var;
			}
			
			set
			{
				if (this._minvalue_var != value)
				{
					
					if(this.Device != null && this.Device.commands != null)
						this.Device.commands.umsr_BlockSetBlockConfig((uint)(this.Id*200+88), 4, BitConverter.GetBytes(value));
					
					this._minvalue_var = value;
					OnPropertyChanged(new PropertyChangedEventArgs("minvalue_var"));
				}
			}
			
			}
		public float maxvalue_var
		{			
			get
			{
				return this._maxvalue_var;
			}
			
			set
			{
				if (this._maxvalue_var != value)
				{
					
					if(this.Device != null && this.Device.commands != null)
						this.Device.commands.umsr_BlockSetBlockConfig((uint)(this.Id*200+92), 4, BitConverter.GetBytes(value));
					
					this._maxvalue_var = value;
					OnPropertyChanged(new PropertyChangedEventArgs("maxvalue_var"));
				}
			}
			
			}
		/// <summary>
		/// vout and out_dac are outputs in the diagram, but assigning them through the property
		/// still writes to the device at offsets 96..108.
		/// </summary>
		public float vout_0_var
		{			
			get
			{
				return this._vout_0_var;
			}
			
			set
			{
				if (this._vout_0_var != value)
				{
					
					if(this.Device != null && this.Device.commands != null)
						this.Device.commands.umsr_BlockSetBlockConfig((uint)(this.Id*200+96), 4, BitConverter.GetBytes(value));
					
					this._vout_0_var = value;
					OnPropertyChanged(new PropertyChangedEventArgs("vout_0_var"));
				}
			}
			
			}
		public float vout_1_var
		{			
			get
			{
				return this._vout_1_var;
			}
			
			set
			{
				if (this._vout_1_var != value)
				{
					
					if(this.Device != null && this.Device.commands != null)
						this.Device.commands.umsr_BlockSetBlockConfig((uint)(this.Id*200+100), 4, BitConverter.GetBytes(value));
					
					this._vout_1_var = value;
					OnPropertyChanged(new PropertyChangedEventArgs("vout_1_var"));
				}
			}
			
			}
		public int out_dac0_var
		{			
			get
			{
				return this._out_dac0_var;
			}
			
			set
			{
				if (this._out_dac0_var != value)
				{
					
					if(this.Device != null && this.Device.commands != null)
						this.Device.commands.umsr_BlockSetBlockConfig((uint)(this.Id*200+104), 4, BitConverter.GetBytes(value));
					
					this._out_dac0_var = value;
					OnPropertyChanged(new PropertyChangedEventArgs("out_dac0_var"));
				}
			}
			
			}
		public int out_dac1_var
		{			
			get
			{
				return this._out_dac1_var;
			}
			
			set
			{
				if (this._out_dac1_var != value)
				{
					
					if(this.Device != null && this.Device.commands != null)
						this.Device.commands.umsr_BlockSetBlockConfig((uint)(this.Id*200+108), 4, BitConverter.GetBytes(value));
					
					this._out_dac1_var = value;
					OnPropertyChanged(new PropertyChangedEventArgs("out_dac1_var"));
				}
			}
			
			}
		/// <summary>
		/// The byte is widened to Int16, which gives a two-byte array, while length 1 is passed.
		/// With the little-endian order BitConverter uses on common hosts, the first byte is the
		/// address itself.
		/// </summary>
		public byte i2c_addr_var
		{			
			get
			{
				return this._i2c_addr_var;
			}
			
			set
			{
				if (this._i2c_addr_var != value)
				{
					
					if(this.Device != null && this.Device.commands != null)
						this.Device.commands.umsr_BlockSetBlockConfig((uint)(this.Id*200+112), 1, BitConverter.GetBytes((Int16)value));
					
					this._i2c_addr_var = value;
					OnPropertyChanged(new PropertyChangedEventArgs("i2c_addr_var"));
				}
			}
			
			}
		/// <summary>
		/// Offset 113 directly follows the one-byte address, so this float is unaligned in the
		/// device record.
		/// </summary>
		public float scale_var
		{			
			get
			{
				return this._scale_var;
			}
			
			set
			{
				if (this._scale_var != value)
				{
					
					if(this.Device != null && this.Device.commands != null)
						this.Device.commands.umsr_BlockSetBlockConfig((uint)(this.Id*200+113), 4, BitConverter.GetBytes(value));
					
					this._scale_var = value;
					OnPropertyChanged(new PropertyChangedEventArgs("scale_var"));
				}
			}
			
			}
		/// <summary>
		/// Builds the arrays the diagram works with. Each input gets BlockId 255 and ValSel 0
		/// before it is added, so calling this again drops loaded links, while output connections
		/// keep their settings. The input list order matches InIndex 0..7.
		/// </summary>
		public void InitConnektionLists()
		{
			List<umsrBlockConnection> inConnectionList = new List<umsrBlockConnection>();
			List<umsrBlockConnection> outConnectionList = new List<umsrBlockConnection>();
			List<umsrInternVarDesc> internVariableList = new List<umsrInternVarDesc>();
			Setdac0_0V_Connection.BlockId = 255;
			Setdac0_0V_Connection.ValSel = 0;
			inConnectionList.Add(Setdac0_0V_Connection);
			Setdac0_Maxv_Connection.BlockId = 255;
			Setdac0_Maxv_Connection.ValSel = 0;
			inConnectionList.Add(Setdac0_Maxv_Connection);
			Setdac1_0V_Connection.BlockId = 255;
			Setdac1_0V_Connection.ValSel = 0;
			inConnectionList.Add(Setdac1_0V_Connection);
			Setdac1_Maxv_Connection.BlockId = 255;
			Setdac1_Maxv_Connection.ValSel = 0;
			inConnectionList.Add(Setdac1_Maxv_Connection);
			Value_0_Connection.BlockId = 255;
			Value_0_Connection.ValSel = 0;
			inConnectionList.Add(Value_0_Connection);
			Value_1_Connection.BlockId = 255;
			Value_1_Connection.ValSel = 0;
			inConnectionList.Add(Value_1_Connection);
			Minvalue_Connection.BlockId = 255;
			Minvalue_Connection.ValSel = 0;
			inConnectionList.Add(Minvalue_Connection);
			Maxvalue_Connection.BlockId = 255;
			Maxvalue_Connection.ValSel = 0;
			inConnectionList.Add(Maxvalue_Connection);
			outConnectionList.Add(Error_OutConnection);
			outConnectionList.Add(NotError_Connection);
			outConnectionList.Add(Vout_0_OutConnection);
			outConnectionList.Add(Vout_1_OutConnection);
			outConnectionList.Add(Out_Dac0_OutConnection);
			outConnectionList.Add(Out_Dac1_OutConnection);
			internVariableList.Add(I2c_Addr_InternVarDesc);
			internVariableList.Add(Scale_InternVarDesc);
			// With the connections above this gives four numeric outputs (two vout, two out_dac),
			// two digital outputs (Error, NotError), four digital inputs and four numeric inputs.
			this.NumericOutConnectionCount = outConnectionList.Where(b => (b.DataType != BlockConnectionDataTyp.dig_type)).Count();
			this.NumericInConnectionCout = inConnectionList.Where(b => (b.DataType != BlockConnectionDataTyp.dig_type)).Count();

			this.DigitalOutConnectionCount = outConnectionList.Where(b => (b.DataType == BlockConnectionDataTyp.dig_type)).Count();
			this.DigitalInConnectionCount = inConnectionList.Where(b => (b.DataType == BlockConnectionDataTyp.dig_type)).Count();
			
			// Back-references let each connection reach this block.
			foreach (umsrBlockConnection tmpCon in inConnectionList)
			{
				tmpCon.parentblock = this;
			}
			foreach (umsrBlockConnection tmpCon in outConnectionList)
			{
				tmpCon.parentblock = this;
			}
			this.InConnectionList = inConnectionList.ToArray();
			this.OutConnectionList = outConnectionList.ToArray();
			this.InternVariableList = internVariableList.ToArray();
		}
		
		// Logical Mode:
		public override bool GetInConValue(int valsel, ref bool val)
		{
			// valsel is the input's InIndex. 0..3 test bits 0..3 of DigiStateIn, and 4..7 report
			// whether the float is non-zero, so minvalue_var = -0.5 gives true. Any other valsel
			// returns false and leaves val unchanged.
			switch(valsel)
			{
				case 0:
					val = ((this.DigiStateIn & 0x0001) != 0);
					return true;
				case 1:
					val = ((this.DigiStateIn & 0x0002) != 0);
					return true;
				case 2:
					val = ((this.DigiStateIn & 0x0004) != 0);
					return true;
				case 3:
					val = ((this.DigiStateIn & 0x0008) != 0);
					return true;
				case 4:
					val = value_0_var != default(float);
					return true;
				case 5:
					val = value_1_var != default(float);
					return true;
				case 6:
					val = minvalue_var != default(float);
					return true;
				case 7:
					val = maxvalue_var != default(float);
					return true;
				}
			return false;
		}
		// Analog Mode: Integer
		public override bool GetInConValue(int valsel, ref int val) {
			// Float inputs are cast to int, which truncates toward zero: 2.9 gives 2 and -2.9
			// gives -2. Values outside the int range give an unspecified result.
			switch (valsel)
			{
				case 0:
					val = ((this.DigiStateIn & 0x0001) != 0) ? 1 : 0;
					return true;
				case 1:
					val = ((this.DigiStateIn & 0x0002) != 0) ? 1 : 0;
					return true;
				case 2:
					val = ((this.DigiStateIn & 0x0004) != 0) ? 1 : 0;
					return true;
				case 3:
					val = ((this.DigiStateIn & 0x0008) != 0) ? 1 : 0;
					return true;
				case 4:
					val = (int)value_0_var;
					return true;
				case 5:
					val = (int)value_1_var;
					return true;
				case 6:
					val = (int)minvalue_var;
					return true;
				case 7:
					val = (int)maxvalue_var;
					return true;
				}
			return false;
		}
		// Analog Mode: Float
		public override bool GetInConValue(int valsel, ref float val)
		{
			// Digital bits become 1.0 or 0.0; float inputs are returned as they are.
			switch(valsel)
			{
				case 0:
					val = ((DigiStateIn & 0x0001) != 0) ? 1.0f : 0.0f;
					return true;
				case 1:
					val = ((DigiStateIn & 0x0002) != 0) ? 1.0f : 0.0f;
					return true;
				case 2:
					val = ((DigiStateIn & 0x0004) != 0) ? 1.0f : 0.0f;
					return true;
				case 3:
					val = ((DigiStateIn & 0x0008) != 0) ? 1.0f : 0.0f;
					return true;
				case 4:
					val = (float)value_0_var;
					return true;
				case 5:
					val = (float)value_1_var;
					return true;
				case 6:
					val = (float)minvalue_var;
					return true;
				case 7:
					val = (float)maxvalue_var;
					return true;
			}
			return false;
		}
		
		/// <summary>
		/// Unlike the ref overloads, this returns 0 for an unknown valsel, so callers cannot tell
		/// that case apart from a real zero.
		/// </summary>
		public override double GetInConValue(int valsel)
		{
			switch (valsel)
			{
			case 0:
				return ((DigiStateIn & 0x0001) != 0) ? 1.0 : 0.0;
			case 1:
				return ((DigiStateIn & 0x0002) != 0) ? 1.0 : 0.0;
			case 2:
				return ((DigiStateIn & 0x0004) != 0) ? 1.0 : 0.0;
			case 3:
				return ((DigiStateIn & 0x0008) != 0) ? 1.0 : 0.0;
			case 4:
				return value_0_var;
			case 5:
				return value_1_var;
			case 6:
				return minvalue_var;
			case 7:
				return maxvalue_var;
			}
			return 0;
		}
		
		/// <summary>
		/// Indices 0..3 change only DigiStateIn, with no PropertyChanged and no device write.
		/// Indices 4..7 go through the property setters, which write to the device at once, storing
		/// true as 1.0f and false as 0.0f.
		/// </summary>
		public override void SetInConValue(int valsel, bool val)
		{
			switch(valsel)
			{
				case 0:
					if (val)
						this.DigiStateIn |= 0x0001;
					else
						this.DigiStateIn &= unchecked((ushort)~0x0001);
					break;
				case 1:
					if (val)
						this.DigiStateIn |= 0x0002;
					else
						this.DigiStateIn &= unchecked((ushort)~0x0002);
					break;
				case 2:
					if (val)
						this.DigiStateIn |= 0x0004;
					else
						this.DigiStateIn &= unchecked((ushort)~0x0004);
					break;
				case 3:
					if (val)
						this.DigiStateIn |= 0x0008;
					else
						this.DigiStateIn &= unchecked((ushort)~0x0008);
					break;
				case 4:
					value_0_var = val ? 1 : 0;
					break;
				case 5:
					value_1_var = val ? 1 : 0;
					break;
				case 6:
					minvalue_var = val ? 1 : 0;
					break;
				case 7:
					maxvalue_var = val ? 1 : 0;
					break;
				}
		}
		/// <summary>
		/// Any non-zero int sets a bit. For indices 4..7 the int is converted to float, which is
		/// exact only up to a magnitude of 16,777,216.
		/// </summary>
		public override void SetInConValue(int valsel, int val)
		{
			switch(valsel)
			{
				case 0:
					if (val != 0)
						this.DigiStateIn |= 0x0001;
					else
						this.DigiStateIn &= unchecked((ushort)~0x0001);
					break;
				case 1:
					if (val != 0)
						this.DigiStateIn |= 0x0002;
					else
						this.DigiStateIn &= unchecked((ushort)~0x0002);
					break;
				case 2:
					if (val != 0)
						this.DigiStateIn |= 0x0004;
					else
						this.DigiStateIn &= unchecked((ushort)~0x0004);
					break;
				case 3:
					if (val != 0)
						this.DigiStateIn |= 0x0008;
					else
						this.DigiStateIn &= unchecked((ushort)~0x0008);
					break;
				case 4:
					value_0_var = val;
					break;
				case 5:
					value_1_var = val;
					break;
				case 6:
					minvalue_var = val;
					break;
				case 7:
					maxvalue_var = val;
					break;
				}
		}
		/// <summary>
		/// A float counts as set when it compares unequal to zero; NaN also compares unequal and so
		/// sets the bit.
		/// </summary>
		public override void SetInConValue(int valsel, float val)
		{
			switch(valsel)
			{
				case 0:
					if (val != 0)
						this.DigiStateIn |= 0x0001;
					else
						this.DigiStateIn &= unchecked((ushort)~0x0001);
					break;
				case 1:
					if (val != 0)
						this.DigiStateIn |= 0x0002;
					else
						this.DigiStateIn &= unchecked((ushort)~0x0002);
					break;
				case 2:
					if (val != 0)
						this.DigiStateIn |= 0x0004;
					else
						this.DigiStateIn &= unchecked((ushort)~0x0004);
					break;
				case 3:
					if (val != 0)
						this.DigiStateIn |= 0x0008;
					else
						this.DigiStateIn &= unchecked((ushort)~0x0008);
					break;
				case 4:
					value_0_var = (float)val;
					break;
				case 5:
					value_1_var = (float)val;
					break;
				case 6:
					minvalue_var = (float)val;
					break;
				case 7:
					maxvalue_var = (float)val;
					break;
				}
		}
		
		/// <summary>
		/// Pushes one input's current value to the device; an unknown valsel sends nothing.
		/// </summary>
		public override void WriteInValaue(int valsel)
		{
			
			// Waits up to 1000 ms for DataUpdateLock and returns without writing if the lock is
			// not obtained in that time.
			if (!Monitor.TryEnter(DataUpdateLock, 1000))
				return;
			try
			{
				byte[] ba = null;
				int offset = 0;
				
				switch(valsel)
				{
				// Indices 0..3 all send the whole DigiStateIn word at DigiStateInAddrOffset
				// because the four bits share it, so one call also carries the other three bits.
				// Indices 4..7 use the public offset fields, so block 1's maxvalue goes to 200+92
				// = 292.
				case 0:
					ba = BitConverter.GetBytes(DigiStateIn);
					offset = DigiStateInAddrOffset;
					break;
				case 1:
					ba = BitConverter.GetBytes(DigiStateIn);
					offset = DigiStateInAddrOffset;
					break;
				case 2:
					ba = BitConverter.GetBytes(DigiStateIn);
					offset = DigiStateInAddrOffset;
					break;
				case 3:
					ba = BitConverter.GetBytes(DigiStateIn);
					offset = DigiStateInAddrOffset;
					break;
				case 4:
					ba = BitConverter.GetBytes(value_0_var);
					offset = value_0_var_memaddr;
					break;
				case 5:
					ba = BitConverter.GetBytes(value_1_var);
					offset = value_1_var_memaddr;
					break;
				case 6:
					ba = BitConverter.GetBytes(minvalue_var);
					offset = minvalue_var_memaddr;
					break;
				case 7:
					ba = BitConverter.GetBytes(maxvalue_var);
					offset = maxvalue_var_memaddr;
					break;
				}
				if (ba != null)
					Device.commands.umsr_BlockSetBlockConfig((uint)(Id * 200 + offset), (uint)ba.Length, ba);
			}
			finally
			{
				// Releasing in finally keeps the lock from staying held when the device call
				// throws.
				Monitor.Exit(DataUpdateLock);
			}
		}
		// Logical Mode:
		public override bool GetConValue(int valsel, ref bool val)
		{
			// valsel is an output ConID, or 200 for Status. 200 gives Status != 0, 0 reads bit 0
			// of DigiStateOut, 16 gives its inverse, and 39..42 report non-zero values. An unknown
			// valsel returns false.
			switch(valsel)
			{
				case 200:
					val = Status != 0;
					return true;
				case 0:
					val = ((this.DigiStateOut & 0x00000001) != 0);
					return true;
				case 16:
						val = ((this.DigiStateOut & 0x00000001) == 0);
						return true;
				case 39:
					val = vout_0_var != default(float);
					return true;
				case 40:
					val = vout_1_var != default(float);
					return true;
				case 41:
					val = out_dac0_var != default(int);
					return true;
				case 42:
					val = out_dac1_var != default(int);
					return true;
				}
			return false;
		}
		// Analog Mode: Integer
		public override bool GetConValue(int valsel, ref int val) {
			// vout values are truncated toward zero, so 7.8 gives 7; out_dac values pass through
			// unchanged.
			switch (valsel)
			{
				case 200:
					val = Status;
					return true;
				case 0:
					val = ((this.DigiStateOut & 0x00000001) != 0) ? 1 : 0;
					return true;
				case 16:
						val = ((this.DigiStateOut & 0x00000001) == 0) ? 1 : 0;
						return true;
				case 39:
					val = (int)vout_0_var;
					return true;
				case 40:
					val = (int)vout_1_var;
					return true;
				case 41:
					val = out_dac0_var;
					return true;
				case 42:
					val = out_dac1_var;
					return true;
				}
			return false;
		}
		// Analog Mode: Float
		public override bool GetConValue(int valsel, ref float val)
		{
			// Case 16 gives 0.0 when the error bit is set and 1.0 otherwise, the same inversion
			// the other overloads use.
			switch(valsel)
			{
				case 200:
					val = Status;
					return true;
				case 0:
					val = ((DigiStateOut & 0x00000001) != 0) ? 1.0f : 0.0f;
					return true;
				case 16:
					val = ((DigiStateOut & 0x00000001) != 0) ? 0.0f : 1.0f;
					return true;
				case 39:
					val = (float)vout_0_var;
					return true;
				case 40:
					val = (float)vout_1_var;
					return true;
				case 41:
					val = (float)out_dac0_var;
					return true;
				case 42:
					val = (float)out_dac1_var;
					return true;
				}
			return false;
		}

		public override BlockConnectionDataTyp GetOutConnectionDataTyp(int valsel)
	    {
		    // Must agree with the GetConValue overloads: 200 (Status) is int, 0 and 16 digital, 39
		    // and 40 float, 41 and 42 int. Any other valsel gives No.
		    switch (valsel)
		    {
			    case 200:
				    return BlockConnectionDataTyp.int_type;
			    case 0:
				    return BlockConnectionDataTyp.dig_type;
			    case 16:
				    return BlockConnectionDataTyp.dig_type;
			    case 39:
				    return BlockConnectionDataTyp.float_type;
			    case 40:
				    return BlockConnectionDataTyp.float_type;
			    case 41:
				    return BlockConnectionDataTyp.int_type;
			    case 42:
				    return BlockConnectionDataTyp.int_type;	    
		    }
		    return BlockConnectionDataTyp.No;
		    
	    }		
	    public override BlockConnectionDataTyp GetInConnectionDataTyp(int valsel)
	    {
		    // Switches on InIndex 0..7, not ConID, so Value_0 is 4 here even though its ConID is
		    // 35.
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
			    case 4:
				    return BlockConnectionDataTyp.float_type;
			    case 5:
				    return BlockConnectionDataTyp.float_type;
			    case 6:
				    return BlockConnectionDataTyp.float_type;
			    case 7:
				    return BlockConnectionDataTyp.float_type;	    
		    }
		    return BlockConnectionDataTyp.No;
		    
	    }
		public override string GetBlockValueText()
		{
			// Two lines, one per vout, each rounded to MetaInfo.Format decimals (1 after
			// SetDefaults) with the unit appended. For example, vout values of 4.567 and 0 give
			// "4.6V" and "0V" separated by a newline.
			return $"{Math.Round(vout_0_var,MetaInfo.Format)}{MetaInfo.Unit}\n{Math.Round(vout_1_var,MetaInfo.Format)}{MetaInfo.Unit}";
		}
	}
}
