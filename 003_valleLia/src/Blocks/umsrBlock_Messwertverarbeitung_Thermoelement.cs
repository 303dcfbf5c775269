/*
 * Represents a thermocouple measured-value block that holds five device floats: input voltage in
 * mV, reference temperature, output temperature, and a min and max temperature. It copies them,
 * together with the BlockId/ValSel pair of each of the four inputs, to and from a byte buffer in
 * one fixed order. Property setters push each edited value to the device at Id * 200 plus the
 * value's offset, while buffer reads update only the local fields. The valsel-based getters and
 * setters expose the same values to the connection graph. A curve list read from the device's
 * thermocouple data area supplies the selectable curves and their default min/max limits.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using valleLia;
using valleLia.BlockData;
using valleLia.umsrSystem;
using valleLia.Resources;


namespace valleLia.Blocks
{
	public class umsrBlock_Messwertverarbeitung_Thermoelement : umsrBlock
	{
		/// <summary>
		/// Maps an init-phase status byte to localized text; codes 1 to 5 and 16 are handled here,
		/// and any other code falls through to the base mapping.
		/// </summary>
		protected override string GetInitStatusDescription(byte code)
		{
			switch (code)
			{
			case 0x01: return valleLia.Resources.API_Strings.BF_messwertverarbeitung__THERMOELEMENT__Status_DATA_MISSING;
			case 0x02: return valleLia.Resources.API_Strings.BF_messwertverarbeitung__THERMOELEMENT__Status_INVALID_DATA;
			case 0x03: return valleLia.Resources.API_Strings.BF_messwertverarbeitung__THERMOELEMENT__Status_CURVE_MISSING;
			case 0x04: return valleLia.Resources.API_Strings.BF_messwertverarbeitung__THERMOELEMENT__Status_NO_MEMORY;
			case 0x05: return valleLia.Resources.API_Strings.BF_messwertverarbeitung__THERMOELEMENT__Status_READ_ERROR;
			case 0x10: return valleLia.Resources.API_Strings.BF_messwertverarbeitung__THERMOELEMENT__Status_FUNCTION_UNAVAILABLE;
			}
			return base.GetInitStatusDescription(code);
		}

		/// <summary>
		/// Runtime codes 1 to 4 are handled here. StatusOutputDescription lists them shifted into
		/// the upper byte, so runtime code 2 appears as 512 (2 × 256).
		/// </summary>
		protected override string GetRuntimeStatusDescription(byte code)
		{
			switch (code)
			{
			case 0x01: return valleLia.Resources.API_Strings.BF_messwertverarbeitung__THERMOELEMENT__Status_INVALID_INPUT;
			case 0x02: return valleLia.Resources.API_Strings.BF_messwertverarbeitung__THERMOELEMENT__Status_COLD_RANGE;
			case 0x03: return valleLia.Resources.API_Strings.BF_messwertverarbeitung__THERMOELEMENT__Status_MEASUREMENT_RANGE;
			case 0x04: return valleLia.Resources.API_Strings.BF_messwertverarbeitung__THERMOELEMENT__Status_APPLICATION_RANGE;
			}
			return base.GetRuntimeStatusDescription(code);
		}

		#region	umsrBlockConnection

		/// <summary>
		/// For each input, var_mem_offset_addr (68, 72, 80, 84) must equal the matching *_memaddr
		/// field and the literal offset in its property setter; otherwise pin writes and property
		/// edits reach different device addresses.
		/// </summary>
		public umsrBlockConnection U_Mv_Connection { get; set; } = new umsrBlockConnection
		{
			DataType = BlockConnectionDataTyp.float_type,
			DefaultValue = "0", ShowDiagramLine = false,
			Desc = valleLia.Resources.API_Strings.BF_messwertverarbeitung__THERMOELEMENT__nin__U_MV__Desc, BindingVar = nameof(u_mv_var), BindingConnectionVar = "U_Mv_Connection",
			InIndex = 0, IsIn = true, Label = "U [mV]", conection_mem_offset_addr = 88, var_mem_offset_addr = 68, ConID = 32
		};
		public umsrBlockConnection T_Ref_C_Connection { get; set; } = new umsrBlockConnection
		{
			DataType = BlockConnectionDataTyp.float_type,
			DefaultValue = "0", ShowDiagramLine = false,
			Desc = valleLia.Resources.API_Strings.BF_messwertverarbeitung__THERMOELEMENT__nin__T_REF_C__Desc, BindingVar = nameof(t_ref_c_var), BindingConnectionVar = "T_Ref_C_Connection",
			InIndex = 1, IsIn = true, Label = "T_ref [°C]", conection_mem_offset_addr = 90, var_mem_offset_addr = 72, ConID = 33
		};
		/// <summary>
		/// The -20 and 1200 defaults of Min and Max match the backing field initializers and
		/// SetDefaults, so a fresh block and an unconnected pin agree.
		/// </summary>
		public umsrBlockConnection Min_C_Connection { get; set; } = new umsrBlockConnection
		{
			DataType = BlockConnectionDataTyp.float_type,
			DefaultValue = "-20", ShowDiagramLine = false,
			Desc = valleLia.Resources.API_Strings.BF_messwertverarbeitung__THERMOELEMENT__nin__MIN_C__Desc, BindingVar = nameof(min_c_var), BindingConnectionVar = "Min_C_Connection",
			InIndex = 2, IsIn = true, Label = "Min [°C]", conection_mem_offset_addr = 92, var_mem_offset_addr = 80, ConID = 35
		};
		public umsrBlockConnection Max_C_Connection { get; set; } = new umsrBlockConnection
		{
			DataType = BlockConnectionDataTyp.float_type,
			DefaultValue = "1200", ShowDiagramLine = false,
			Desc = valleLia.Resources.API_Strings.BF_messwertverarbeitung__THERMOELEMENT__nin__MAX_C__Desc, BindingVar = nameof(max_c_var), BindingConnectionVar = "Max_C_Connection",
			InIndex = 3, IsIn = true, Label = "Max [°C]", conection_mem_offset_addr = 94, var_mem_offset_addr = 84, ConID = 36
		};

		/// <summary>
		/// Valid and its inverted twin share byte offset 60 and both read bit 0 of DigiStateOut;
		/// the twin uses index 16, and GetConValue answers valsel 16 with the negated bit.
		/// </summary>
		public umsrBlockConnection Valid_OutConnection { get; set; } = new umsrBlockConnection
		{
			DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0",
			Desc = valleLia.Resources.API_Strings.BF_messwertverarbeitung__THERMOELEMENT__dout__VALID_Desc, BindingVar = "DigiStateOut_Bit0", BindingConnectionVar = "Valid_OutConnection",
			InIndex = 0, IsIn = false, Label = "valid", var_mem_offset_addr = 60, ConID = 0
		};
		public umsrBlockConnection NotValid_Connection { get; set; } = new umsrBlockConnection
		{
			DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = $"Inverted: {valleLia.Resources.API_Strings.BF_messwertverarbeitung__THERMOELEMENT__dout__VALID_Desc}",
			HideWhenUnconnected = true, ShowDiagramLine = false,
			IsNot = true, BindingVar = "DigiStateOut_Bit16", BindingConnectionVar = "NotValid_OutConnection", CanInSet = true,
			InIndex = 16, IsIn = false, Label = "", var_mem_offset_addr = 60, ConID = 16
		};
		/// <summary>
		/// InIndex/ConID 34 is the valsel that GetConValue and GetOutConnectionDataTyp use for
		/// t_c_var, and offset 76 matches t_c_var_memaddr.
		/// </summary>
		public umsrBlockConnection T_C_OutConnection { get; set; } = new umsrBlockConnection
		{
			DataType = BlockConnectionDataTyp.float_type,
			DefaultValue = "0", BindingConnectionVar = "T_C_OutConnection",
			Desc = valleLia.Resources.API_Strings.BF_messwertverarbeitung__THERMOELEMENT__nout__T_C__Desc, BindingVar = "t_c_var", InIndex = 34, IsIn = false, Label = "T [°C]",
			var_mem_offset_addr = 76, ConID = 34
		};


		#endregion//umsrBlockConnection
		#region	Blockvariablendeklaration (dieser Block)

		/// <summary>
		/// The five backing fields are in transfer order; the public *_memaddr fields give each
		/// value's offset inside the block's device area, and WriteInValaue addresses the device
		/// through them.
		/// </summary>
		private float _u_mv_var = 0;
		public int u_mv_var_memaddr = 68;

		private float _t_ref_c_var = 0;
		public int t_ref_c_var_memaddr = 72;

		private float _t_c_var = 0;
		public int t_c_var_memaddr = 76;

		private float _min_c_var = -20;
		public int min_c_var_memaddr = 80;

		private float _max_c_var = 1200;
		public int max_c_var_memaddr = 84;

		#endregion//Blockvariablendeklaration

		#region	Konstruktoren

		/// <summary>
		/// Builds a block with the default configuration only; Id keeps whatever value the base
		/// sets.
		/// </summary>
		public umsrBlock_Messwertverarbeitung_Thermoelement(umsrDevice dev) : base(dev)
		{
			this.SetDefaults();
		}
		/// <summary>
		/// Id is assigned before SetDefaults because the property setters called there address the
		/// device at Id * 200 plus an offset. ExtCode is stored afterwards and InitByExtCode runs
		/// again so it sees the new value.
		/// </summary>
		public umsrBlock_Messwertverarbeitung_Thermoelement(umsrDevice dev, byte id, int ExtCode = 0) : base(dev)
		{
			this.Id = id;
			this.SetDefaults();
			this.MetaInfo.ExtCode = ExtCode;
			this.InitByExtCode();
		}
		/// <summary>
		/// SetDefaults runs before BlockInit, so the connection reset inside SetDefaults (BlockId
		/// 0xFF, ValSel 0) cannot overwrite anything BlockInit loads from ba.
		/// </summary>
		public umsrBlock_Messwertverarbeitung_Thermoelement(umsrDevice dev, byte id, byte[] ba) : base(dev)
		{
			this.Id = id;
			this.SetDefaults();
			this.BlockInit(id, ba);
			this.InitByExtCode();
		}

		#endregion//Konstruktoren

		#region	Methoden

		public override bool ShowStatusOutput => true;
		/// <summary>
		/// Built on each read from the two mapping methods above, so the texts follow the current
		/// resource culture. Init codes keep their own value, while runtime codes are multiplied by
		/// 256.
		/// </summary>
		protected override string StatusOutputDescription => "0: OK\n" +
			$"1: {GetInitStatusDescription(0x01)}\n" +
			$"2: {GetInitStatusDescription(0x02)}\n" +
			$"3: {GetInitStatusDescription(0x03)}\n" +
			$"4: {GetInitStatusDescription(0x04)}\n" +
			$"5: {GetInitStatusDescription(0x05)}\n" +
			$"16: {GetInitStatusDescription(0x10)}\n" +
			$"256: {GetRuntimeStatusDescription(0x01)}\n" +
			$"512: {GetRuntimeStatusDescription(0x02)}\n" +
			$"768: {GetRuntimeStatusDescription(0x03)}\n" +
			$"1024: {GetRuntimeStatusDescription(0x04)}";

		/// <summary>
		/// Each value is reset through its property setter, so with a device attached, any value
		/// that differs from the current one is also written to the device. DataLength 28 is the
		/// byte count that InitBlockDetails and GetBlockDetails walk.
		/// </summary>
		public override void SetDefaults()
		{//Default-Block-Konfiguration - workaround: das Template verwendet fixe Defaultdaten
			DataLength = 28;
			BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_MESSWERTVERARBEITUNG;
			BlockName = valleLia.Resources.API_Strings.BFGroup__messwertverarbeitung__Name;
			BlockLabel = "MW";
			BlockDesc = valleLia.Resources.API_Strings.BFGroup__messwertverarbeitung__Desc;
			FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_MESSWERTVERARBEITUNG_THERMOELEMENT;
			Name = valleLia.Resources.API_Strings.BF_messwertverarbeitung__THERMOELEMENT__Name;
			Desc = valleLia.Resources.API_Strings.BF_messwertverarbeitung__THERMOELEMENT__Desc;
			Label = "Thermoelement";
			SymbolFile = "block_image/tc_convert.png";
			SymbolFileOrg = "block_image/tc_convert.png";
			ValueVataTyp = 31;
			MetaInfo.Format = 3;         //Nachkommastellen im BlockWerk
			MetaInfo.Name = valleLia.Resources.API_Strings.BF_messwertverarbeitung__THERMOELEMENT__DefaultName;
			MetaInfo.PosX = 0;
			MetaInfo.PosY = 0;
			MetaInfo.ImgAlt = 0;
			MetaInfo.SizeY = 100;
			MetaInfo.Unit = "°C";
			MetaInfo.Setting = 0xFFFF;
			// The parameter object is created only on the first call; later calls reuse it, reset
			// Param to 0 and raise change notification for all of its properties.
			if (ParamBitField == null)
			{
				ParamBitField = new Param_Messwertverarbeitung_ThermoelementClass(this);
			}
			this.Param = 0;
			ParamBitField?.AllPropertychanged();
			this.u_mv_var = 0;
			this.t_ref_c_var = 0;
			this.t_c_var = 0;
			this.min_c_var = -20;
			this.max_c_var = 1200;
			// This also overwrites any BlockId/ValSel already set on the inputs, so calling
			// SetDefaults on a wired block replaces that wiring with 0xFF/0.
			this.InitConnektionLists();
			InitByExtCode();
		}

		/// <summary>
		/// Reads 28 bytes starting at pos and advances pos by that amount, so a start of 10 ends at
		/// 38. The fields are written directly, so nothing goes back to the device and no
		/// PropertyChanged is raised. ba must hold those 28 bytes, or BitConverter or the indexer
		/// throws.
		/// </summary>
		public override void InitBlockDetails(byte id, byte[] ba, ref int pos)
		{
			this._u_mv_var = BitConverter.ToSingle(ba, pos);
			pos += sizeof(float);

			this._t_ref_c_var = BitConverter.ToSingle(ba, pos);
			pos += sizeof(float);

			this._t_c_var = BitConverter.ToSingle(ba, pos);
			pos += sizeof(float);

			this._min_c_var = BitConverter.ToSingle(ba, pos);
			pos += sizeof(float);

			this._max_c_var = BitConverter.ToSingle(ba, pos);
			pos += sizeof(float);

			//conections
			this.U_Mv_Connection.BlockId = ba[pos]; pos += 1;
			this.U_Mv_Connection.ValSel = ba[pos]; pos += 1;
			this.T_Ref_C_Connection.BlockId = ba[pos]; pos += 1;
			this.T_Ref_C_Connection.ValSel = ba[pos]; pos += 1;
			this.Min_C_Connection.BlockId = ba[pos]; pos += 1;
			// The five floats take 20 bytes and the four connection pairs 8 more; reordering here
			// must match GetBlockDetails and the device layout.
			this.Min_C_Connection.ValSel = ba[pos]; pos += 1;
			this.Max_C_Connection.BlockId = ba[pos]; pos += 1;
			this.Max_C_Connection.ValSel = ba[pos]; pos += 1;
		}
		/// <summary>
		/// Refreshes only the five floats (20 bytes) and leaves the connection pairs alone.
		/// PropertyChanged fires only for values that differ, and nothing is written back to the
		/// device, so polled data does not echo.
		/// </summary>
		public override void BlockDataDetailsUpdate(byte[] ba, ref int pos)
		{
			float temp = 0;

			temp = BitConverter.ToSingle(ba, pos);
			pos += sizeof(float);
			if (this._u_mv_var != temp)
			{
				this._u_mv_var = temp;
				OnPropertyChanged(new PropertyChangedEventArgs(nameof(this.u_mv_var)));
			}

			temp = BitConverter.ToSingle(ba, pos);
			pos += sizeof(float);
			if (this._t_ref_c_var != temp)
			{
				this._t_ref_c_var = temp;
				OnPropertyChanged(new PropertyChangedEventArgs(nameof(this.t_ref_c_var)));
			}

			temp = BitConverter.ToSingle(ba, pos);
			pos += sizeof(float);
			if (this._t_c_var != temp)
			{
				this._t_c_var = temp;
				OnPropertyChanged(new PropertyChangedEventArgs(nameof(this.t_c_var)));
			}

			temp = BitConverter.ToSingle(ba, pos);
			pos += sizeof(float);
			if (this._min_c_var != temp)
			{
				this._min_c_var = temp;
				OnPropertyChanged(new PropertyChangedEventArgs(nameof(this.min_c_var)));
			}

			temp = BitConverter.ToSingle(ba, pos);
			pos += sizeof(float);
			if (this._max_c_var != temp)
			{
				this._max_c_var = temp;
				OnPropertyChanged(new PropertyChangedEventArgs(nameof(this.max_c_var)));
			}
		}
		/// <summary>
		/// Mirrors InitBlockDetails in the same order and length, and ba must have 28 free bytes
		/// from pos. BitConverter uses the host byte order for both reading and writing.
		/// </summary>
		public override void GetBlockDetails(byte id, byte[] ba, ref int pos)
		{
			byte[] tba = BitConverter.GetBytes((float)this.u_mv_var);
			Buffer.BlockCopy(tba, 0, ba, pos, tba.Length);
			pos += sizeof(float);

			tba = BitConverter.GetBytes((float)this.t_ref_c_var);
			Buffer.BlockCopy(tba, 0, ba, pos, tba.Length);
			pos += sizeof(float);

			tba = BitConverter.GetBytes((float)this.t_c_var);
			Buffer.BlockCopy(tba, 0, ba, pos, tba.Length);
			pos += sizeof(float);

			tba = BitConverter.GetBytes((float)this.min_c_var);
			Buffer.BlockCopy(tba, 0, ba, pos, tba.Length);
			pos += sizeof(float);

			tba = BitConverter.GetBytes((float)this.max_c_var);
			Buffer.BlockCopy(tba, 0, ba, pos, tba.Length);
			pos += sizeof(float);

			//conectiones
			ba[pos] = this.U_Mv_Connection.BlockId; pos += 1;
			ba[pos] = this.U_Mv_Connection.ValSel; pos += 1;
			ba[pos] = this.T_Ref_C_Connection.BlockId; pos += 1;
			ba[pos] = this.T_Ref_C_Connection.ValSel; pos += 1;
			ba[pos] = this.Min_C_Connection.BlockId; pos += 1;
			ba[pos] = this.Min_C_Connection.ValSel; pos += 1;
			ba[pos] = this.Max_C_Connection.BlockId; pos += 1;
			ba[pos] = this.Max_C_Connection.ValSel; pos += 1;
		}

		//DigitaleOutput-Variablen
		//Bit: DigiStateOut_Bit0	= DigiStateOutput & 0b1


		public bool digout_Valid => ((DigiStateOut & 0x01) != 0);


		#region	block-Variablen

		/// <summary>
		/// An equal value returns early, with no device write and no event. Otherwise the 4 bytes
		/// go to Id * 200 + 68 before the field changes; for Id 3 that is address 668. Without
		/// Device or commands, the change stays local.
		/// </summary>
		public float u_mv_var
		{
			get
			{
				return this._u_mv_var;
			}
			set
			{
				if (this._u_mv_var == value) { return; }

				if (Device != null && Device.commands != null) { Device.commands.umsr_BlockSetBlockConfig((uint)(this.Id * 200 + 68), 4, BitConverter.GetBytes(value)); }

				this._u_mv_var = value;
				OnPropertyChanged(new PropertyChangedEventArgs(nameof(this.u_mv_var)));
			}
		}

		/// <summary>
		/// Same pattern as u_mv_var at offset 72; for Id 3 the device address is 672.
		/// </summary>
		public float t_ref_c_var
		{
			get
			{
				return this._t_ref_c_var;
			}
			set
			{
				if (this._t_ref_c_var == value) { return; }

				if (Device != null && Device.commands != null) { Device.commands.umsr_BlockSetBlockConfig((uint)(this.Id * 200 + 72), 4, BitConverter.GetBytes(value)); }

				this._t_ref_c_var = value;
				OnPropertyChanged(new PropertyChangedEventArgs(nameof(this.t_ref_c_var)));
			}
		}

		/// <summary>
		/// Same pattern at offset 76, so setting the output value from here also writes it into the
		/// device.
		/// </summary>
		public float t_c_var
		{
			get
			{
				return this._t_c_var;
			}
			set
			{
				if (this._t_c_var == value) { return; }

				if (Device != null && Device.commands != null) { Device.commands.umsr_BlockSetBlockConfig((uint)(this.Id * 200 + 76), 4, BitConverter.GetBytes(value)); }

				this._t_c_var = value;
				OnPropertyChanged(new PropertyChangedEventArgs(nameof(this.t_c_var)));
			}
		}

		/// <summary>
		/// Same pattern at offset 80; ApplyKennlinieDefaults and SetDefaults both pass through
		/// here.
		/// </summary>
		public float min_c_var
		{
			get
			{
				return this._min_c_var;
			}
			set
			{
				if (this._min_c_var == value) { return; }

				if (Device != null && Device.commands != null) { Device.commands.umsr_BlockSetBlockConfig((uint)(this.Id * 200 + 80), 4, BitConverter.GetBytes(value)); }

				this._min_c_var = value;
				OnPropertyChanged(new PropertyChangedEventArgs(nameof(this.min_c_var)));
			}
		}

		/// <summary>
		/// Same pattern at offset 84; for Id 3 the address is 3 * 200 + 84 = 684.
		/// </summary>
		public float max_c_var
		{
			get
			{
				return this._max_c_var;
			}
			set
			{
				if (this._max_c_var == value) { return; }

				if (Device != null && Device.commands != null) { Device.commands.umsr_BlockSetBlockConfig((uint)(this.Id * 200 + 84), 4, BitConverter.GetBytes(value)); }

				this._max_c_var = value;
				OnPropertyChanged(new PropertyChangedEventArgs(nameof(this.max_c_var)));
			}
		}

		#endregion//block-Variablen

		#region	Variabliest, Konections-Verbindungen

		/// <summary>
		/// Rebuilds the connection arrays from the connection properties. Inputs are reset to
		/// BlockId 0xFF and ValSel 0 on every call, and the internal variable list stays empty.
		/// </summary>
		public void InitConnektionLists()
		{//Liste der Konectionen, setzen der ConnektionListe (Variablenliste)
			List<umsrBlockConnection> InlistTemp = new List<umsrBlockConnection>();
			List<umsrBlockConnection> OutlistTemp = new List<umsrBlockConnection>();
			List<umsrInternVarDesc> varlistTemp = new List<umsrInternVarDesc>();

			this.U_Mv_Connection.BlockId = 0xFF;
			this.U_Mv_Connection.ValSel = 0;
			InlistTemp.Add(this.U_Mv_Connection);
			this.T_Ref_C_Connection.BlockId = 0xFF;
			this.T_Ref_C_Connection.ValSel = 0;
			InlistTemp.Add(this.T_Ref_C_Connection);
			this.Min_C_Connection.BlockId = 0xFF;
			this.Min_C_Connection.ValSel = 0;
			InlistTemp.Add(this.Min_C_Connection);
			this.Max_C_Connection.BlockId = 0xFF;
			this.Max_C_Connection.ValSel = 0;
			InlistTemp.Add(this.Max_C_Connection);

			OutlistTemp.Add(this.Valid_OutConnection);
			OutlistTemp.Add(this.NotValid_Connection);
			OutlistTemp.Add(this.T_C_OutConnection);

			// The status connection comes from the base class; its description is refreshed here
			// and it is appended as the last output.
			this.Status_OutConnection.Desc = StatusOutputDescription;
			OutlistTemp.Add(Status_OutConnection);

			// The counts are derived from DataType; the four float inputs give 4 numeric inputs
			// and 0 digital inputs.
			NumericOutConnectionCount = OutlistTemp.Where(b => (b.DataType != BlockConnectionDataTyp.dig_type)).Count();
			NumericInConnectionCout = InlistTemp.Where(b => (b.DataType != BlockConnectionDataTyp.dig_type)).Count();
			DigitalOutConnectionCount = OutlistTemp.Where(b => (b.DataType == BlockConnectionDataTyp.dig_type)).Count();
			DigitalInConnectionCount = InlistTemp.Where(b => (b.DataType == BlockConnectionDataTyp.dig_type)).Count();

			// Every listed connection gets this block as parentblock, including the shared status
			// connection.
			foreach (umsrBlockConnection tmp in InlistTemp)
			{
				tmp.parentblock = this;
			}
			foreach (umsrBlockConnection tmp in OutlistTemp)
			{
				tmp.parentblock = this;
			}

			this.InConnectionList = InlistTemp.ToArray();
			this.OutConnectionList = OutlistTemp.ToArray();
			this.InternVariableList = varlistTemp.ToArray();
		}



		#region	umsrBloack Übergabe-KonnectionGet


		/// <summary>
		/// Any nonzero value reads as true. For a valsel outside 0 to 3, the method returns false
		/// and leaves val unchanged.
		/// </summary>
		public override bool GetInConValue(int valsel, ref bool val)
		{
			switch (valsel)
			{
			case 0:
				val = (this.u_mv_var != 0);
				return true;
			case 1:
				val = (this.t_ref_c_var != 0);
				return true;
			case 2:
				val = (this.min_c_var != 0);
				return true;
			case 3:
				val = (this.max_c_var != 0);
				return true;
			}
			return false;
		}
		/// <summary>
		/// The cast truncates toward zero: 12.7 gives 12 and -3.9 gives -3.
		/// </summary>
		public override bool GetInConValue(int valsel, ref int val)
		{
			switch (valsel)
			{
			case 0:
				val = (int)this.u_mv_var;
				return true;
			case 1:
				val = (int)this.t_ref_c_var;
				return true;
			case 2:
				val = (int)this.min_c_var;
				return true;
			case 3:
				val = (int)this.max_c_var;
				return true;
			}
			return false;
		}
		/// <summary>
		/// Returns the stored floats unchanged for valsel 0 to 3.
		/// </summary>
		public override bool GetInConValue(int valsel, ref float val)
		{
			switch (valsel)
			{
			case 0:
				val = (float)this.u_mv_var;
				return true;
			case 1:
				val = (float)this.t_ref_c_var;
				return true;
			case 2:
				val = (float)this.min_c_var;
				return true;
			case 3:
				val = (float)this.max_c_var;
				return true;
			}
			return false;
		}
		/// <summary>
		/// An unknown valsel returns 0, which cannot be told apart from a real zero value.
		/// </summary>
		public override double GetInConValue(int valsel)
		{
			switch (valsel)
			{
			case 0:
				return (double)this.u_mv_var;
			case 1:
				return (double)this.t_ref_c_var;
			case 2:
				return (double)this.min_c_var;
			case 3:
				return (double)this.max_c_var;
			}
			return 0;
		}

		//Setter
		//bool
		public override void SetInConValue(int valsel, bool val)
		{
			// true becomes 1.0 and false becomes 0.0, assigned through the setters, so a changed
			// value is also sent to the device.
			switch (valsel)
			{
			case 0:
				u_mv_var = val ? 1 : 0;
				break;
			case 1:
				t_ref_c_var = val ? 1 : 0;
				break;
			case 2:
				min_c_var = val ? 1 : 0;
				break;
			case 3:
				max_c_var = val ? 1 : 0;
				break;
			}
		}
		//int
		public override void SetInConValue(int valsel, int val)
		{
			// The int converts implicitly to float; beyond 2^24 precision is lost, so 16777217 is
			// stored as 16777216.
			switch (valsel)
			{
			case 0:
				u_mv_var = val;
				break;
			case 1:
				t_ref_c_var = val;
				break;
			case 2:
				min_c_var = val;
				break;
			case 3:
				max_c_var = val;
				break;
			}
		}
		//float
		public override void SetInConValue(int valsel, float val)
		{
			// An unknown valsel is ignored without any report.
			switch (valsel)
			{
			case 0:
				u_mv_var = (float)val;
				break;
			case 1:
				t_ref_c_var = (float)val;
				break;
			case 2:
				min_c_var = (float)val;
				break;
			case 3:
				max_c_var = (float)val;
				break;
			}
		}

		public override void WriteInValaue(int valsel)	//1: wrile Value to device
		{
			// Waits up to 1000 ms for DataUpdateLock; if the lock stays held, the method returns
			// without writing and without reporting.
			if (System.Threading.Monitor.TryEnter(DataUpdateLock, 1000))
			{
				try
				{
					byte[] ba = null;
					var DevAddr = 0;
					switch (valsel)
					{
					case 0:
						ba = BitConverter.GetBytes((float)this.u_mv_var); DevAddr = this.u_mv_var_memaddr;
						break;
					case 1:
						ba = BitConverter.GetBytes((float)this.t_ref_c_var); DevAddr = this.t_ref_c_var_memaddr;
						break;
					case 2:
						ba = BitConverter.GetBytes((float)this.min_c_var); DevAddr = this.min_c_var_memaddr;
						break;
					case 3:
						ba = BitConverter.GetBytes((float)this.max_c_var); DevAddr = this.max_c_var_memaddr;
						break;
					}
					// An unknown valsel leaves ba null, so nothing is sent. Unlike the setters,
					// this path does not check Device or commands for null.
					if (ba != null)
					{
						// The address comes from the public *_memaddr fields rather than the
						// literal offsets in the setters, so changing one set without the other
						// splits the two paths.
						Device.commands.umsr_BlockSetBlockConfig((uint)(this.Id * 200 + DevAddr), (uint)ba.Length, ba);
					}
				}
				finally
				{
					System.Threading.Monitor.Exit(DataUpdateLock);
				}
			}
		}

		#endregion//UmsrBlock-Übertabe-KonnectionSet

		#region	umsrBloack Ausgabe-KonnectionGet


		public override bool GetConValue(int valsel, ref bool val)
		{
			switch (valsel)
			{
			// valsel 200 is the block status; as a bool it is true for any nonzero status.
			case 200:
				val = (this.Status != 0);
				return true;
			case 0:
				val = ((DigiStateOut & 0x01) != 0);
				return true;
			// valsel 16 is the inverse of bit 0, matching the inverted output connection.
			case 16:
				val = ((DigiStateOut & 0x01) == 0);
				return true;
			case 34:
				val = (this.t_c_var != 0);
				return true;
			}
			return false;
		}
		/// <summary>
		/// Same valsel map as the bool overload; digital outputs give 1 or 0 and the temperature is
		/// truncated toward zero.
		/// </summary>
		public override bool GetConValue(int valsel, ref int val)
		{
			switch (valsel)
			{
			case 200:
				val = (int)this.Status;
				return true;
			case 0:
				val = ((DigiStateOut & 0x01) != 0 ? 1 : 0);
				return true;
			case 16:
				val = ((DigiStateOut & 0x01) == 0 ? 1 : 0);
				return true;
			case 34:
				val = (int)this.t_c_var;
				return true;
			}
			return false;
		}
		/// <summary>
		/// Digital outputs give 1.0f or 0.0f, with valsel 16 inverted.
		/// </summary>
		public override bool GetConValue(int valsel, ref float val)
		{
			switch (valsel)
			{
			case 200:
				val = (float)this.Status;
				return true;
			case 0:
				val = ((DigiStateOut & 0x01) != 0 ? 1.0f : 0.0f);
				return true;
			case 16:
				val = ((DigiStateOut & 0x01) != 0 ? 0.0f : 1.0f);
				return true;
			case 34:
				val = (float)this.t_c_var;
				return true;
			}
			return false;
		}

		/// <summary>
		/// Output types by valsel: 200 is int, 0 and 16 are digital, 34 is float, and anything else
		/// is No.
		/// </summary>
		public override BlockConnectionDataTyp GetOutConnectionDataTyp(int valsel)
		{
			switch (valsel)
			{
			case 200:
				return BlockConnectionDataTyp.int_type;
			case 0:
				return BlockConnectionDataTyp.dig_type;
			case 16:
				return BlockConnectionDataTyp.dig_type;
			case 34:
				return BlockConnectionDataTyp.float_type;
			default:
				return BlockConnectionDataTyp.No;
			}
		}
		/// <summary>
		/// All four inputs are float; any other valsel returns No.
		/// </summary>
		public override BlockConnectionDataTyp GetInConnectionDataTyp(int valsel)
		{
			switch (valsel)
			{
			case 0:
				return BlockConnectionDataTyp.float_type;
			case 1:
				return BlockConnectionDataTyp.float_type;
			case 2:
				return BlockConnectionDataTyp.float_type;
			case 3:
				return BlockConnectionDataTyp.float_type;
			default:
				return BlockConnectionDataTyp.No;
			}
		}
		//Setter

		#endregion//UmsrBlock-Ausgabe-KonnectionSet

		#endregion //Variabliest, Konections-Verbindungen

		public override string GetBlockValueText()
		{
			// Rounds to MetaInfo.Format decimals using Math.Round's default midpoint-to-even rule
			// and the current culture: 123.45678 with Format 3 gives "123.457°C". Format must stay
			// within 0 to 15, or Math.Round throws.
			return Math.Round(this.t_c_var, this.MetaInfo.Format).ToString() + this.MetaInfo.Unit;
		}

		private IReadOnlyList<ThermocoupleLookupCurve> GetKennlinien()
		{
			// Returns an empty list rather than null, so callers can enumerate the result without
			// a null check.
			if (Device == null) return Array.Empty<ThermocoupleLookupCurve>();
			// The data area headers are loaded only when none are present yet.
			if (Device.BlockDataAreas.Count == 0) Device.LoadBlockDataHeaders(false);
			// SingleOrDefault throws if the device reports more than one thermocouple area;
			// GetKennlinienAuswahl catches that case, while ApplyKennlinieDefaults does not.
			var cfg = Device.BlockDataAreas.SingleOrDefault(a => a.Type == BlockDataType.Thermocouple);
			if (cfg == null || cfg.PayloadLength == 0) return Array.Empty<ThermocoupleLookupCurve>();
			var data = Device.LoadBlockData(cfg.Index);
			// Loads the payload of the thermocouple area and parses its curve list.
			return ThermocoupleBinary.Read(data.GetBytes()).Curves;
		}

		internal void ApplyKennlinieDefaults(uint id)
		{
			// Id 0 is the "no curve" entry of the selection list and leaves the limits unchanged.
			if (id == 0) return;
			var curve = GetKennlinien().SingleOrDefault(c => c.Id == id);
			if (curve == null) return;
			// The curve limits go through the setters, so with a device attached they are also
			// written to it. A duplicate curve Id makes SingleOrDefault throw.
			min_c_var = curve.MinimumTemperatureC;
			max_c_var = curve.MaximumTemperatureC;
		}

		internal Dictionary<uint, string> GetKennlinienAuswahl()
		{
			// Entry 0 is always present, so the list is never empty.
			var auswahl = new Dictionary<uint, string> { [0] = Strings.ResourceManager.GetString("ThermocoupleNoCurveSelected", API_Strings.Culture) };

			try
			{
				foreach (var curve in GetKennlinien())
				{
					// Only Ids up to 0x7F are offered, because the current selection is read from
					// the lower 7 bits of Param.
					if (curve.Id <= 0x7f)
						auswahl.Add((uint)curve.Id, curve.Name);
				}

				// A count of 1 means no curve was added, so the empty-data text is appended to
				// entry 0.
				if (auswahl.Count == 1)
					auswahl[0] += " – " + Strings.ResourceManager.GetString("ThermocoupleDataEmpty", API_Strings.Culture);
			}
			catch (Exception ex)
			{
				// Any exception, including a duplicate Id or an Id of 0 colliding with key 0 in
				// Add, ends the loop. Entries added so far stay, and the exception message is
				// appended to entry 0.
				auswahl[0] += " – " + ex.Message;
			}

			// Param 0x85 gives 5; if curve 5 is not listed, a placeholder entry is added so the
			// current selection can still be shown.
			var aktuell = Param & 0x7fu;
			if (!auswahl.ContainsKey(aktuell))
				auswahl.Add(aktuell, string.Format(System.Globalization.CultureInfo.CurrentCulture, Strings.ResourceManager.GetString("ThermocoupleCurveMissing", API_Strings.Culture), aktuell));

			return auswahl;
		}

		#endregion//Methoden

	}
}
