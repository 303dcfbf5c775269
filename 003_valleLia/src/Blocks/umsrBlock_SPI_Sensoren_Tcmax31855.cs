/*
 * Models a thermocouple sensor block read over SPI and keeps a host-side copy of its record. The
 * record holds seven float values at offsets 80 to 107, then a BlockId/ValSel byte pair for each
 * of the five inputs at 108 to 117. Every constructor runs SetDefaults first, which zeroes the
 * values and builds the connection arrays, and only then loads a stored record or applies an
 * extension code. InitBlockDetails and GetBlockDetails read and write that record in one shared
 * layout, while BlockDataDetailsUpdate refreshes only the seven floats from live data. Property
 * setters and WriteInValaue push single values to the device at Id * 200 + offset, and the
 * GetInConValue, SetInConValue and GetConValue overloads expose inputs and outputs to the diagram
 * by connection index.
 */
using System.Runtime.CompilerServices;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using valleLia.umsrSystem;
using valleLia;
using valleLia.Resources;


namespace valleLia.Blocks
{
    /// <summary>
    /// Connection indexes follow one numbering used by every switch below: inputs 0 to 4, digital
    /// outputs 0 to 6 with inverted copies at 16 to 22, numeric outputs 35 to 37, and 200 for
    /// Status.
    /// </summary>
    public class umsrBlock_SPI_Sensoren_Tcmax31855 : umsrBlock
    {

        /// <summary>
        /// Backing fields in record order. InitBlockDetails and BlockDataDetailsUpdate assign these
        /// directly and bypass the property setters, so loading or refreshing never sends anything
        /// back to the device.
        /// </summary>
        private Single _raw_t_var;
        private Single _cj_t_var;
        private Single _mean_t_var;
        private Single _line2_var;
        private Single _line1_var;
        private Single _filter_time_s_var;
        private Single _t_offset_var;

        /// <summary>
        /// Codes 1 to 6 and 16 get messages specific to this block function. Any other code,
        /// including 0, is passed to the base class.
        /// </summary>
        protected override string GetInitStatusDescription(byte code)
        {
            switch (code)
            {
                case 1:
                    return API_Strings.BF_spi_sensoren__TCMAX31855__Status_CS_PIN_INVALID; 
                case 2:
                    return API_Strings.BF_spi_sensoren__TCMAX31855__Status_DRIVER_INIT_FAILED; 
                case 3:
                    return API_Strings.BF_spi_sensoren__TCMAX31855__Status_SPI_SPEED_INVALID; 
                case 4:
                    return API_Strings.BF_spi_sensoren__TCMAX31855__Status_SPI_BUS_INIT_FAILED; 
                case 5:
                    return API_Strings.BF_spi_sensoren__TCMAX31855__Status_SPI_DEVICE_INIT_FAILED; 
                case 6:
                    return API_Strings.BF_spi_sensoren__TCMAX31855__Status_SENSOR_INIT_FAILED; 
                case 16:
                    return API_Strings.BF_spi_sensoren__TCMAX31855__Status_FUNCTION_UNAVAILABLE; 

                default:
                    return base.GetInitStatusDescription(code);
            }
        }

        /// <summary>
        /// Enable input: digital, bound to bit 0 of DigiStateIn at offset 60, with its link bytes
        /// at 108. Each input's conection_mem_offset_addr steps by 2 (108, 110, ... 116) because
        /// every link is stored as a BlockId byte followed by a ValSel byte, in the order
        /// InitBlockDetails reads them.
        /// </summary>
        public umsrBlockConnection Enable_Connection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = API_Strings.BF_spi_sensoren__TCMAX31855__din__ENABLE_Desc, BindingVar = "DigiStateIn_Bit0", BindingConnectionVar = "Enable_Connection", InIndex = (byte)0, IsIn = true, Label = "enable", conection_mem_offset_addr = 108, var_mem_offset_addr = 60, ConID = 0 };
		public override bool HasEnableFunctionIn { get; set; } = true;

		/// <summary>
		/// The float inputs line2, line1, filter time and T offset use indexes 1 to 4 and value
		/// offsets 92, 96, 100 and 104, four bytes apart. These offsets must match the *_memaddr
		/// fields and the offsets hard-coded in the property setters.
		/// </summary>
		public umsrBlockConnection Line2_Connection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.float_type, DefaultValue = "0", ShowDiagramLine = false, Desc = API_Strings.BF_spi_sensoren__TCMAX31855__nin__LINE2__Desc, BindingVar = "line2_var", BindingConnectionVar = "Line2_Connection", InIndex = (byte)1, IsIn = true, Label = "line2", conection_mem_offset_addr = 110, var_mem_offset_addr = 92, ConID = 38 };

		public umsrBlockConnection Line1_Connection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.float_type, DefaultValue = "0", ShowDiagramLine = false, Desc = API_Strings.BF_spi_sensoren__TCMAX31855__nin__LINE1__Desc, BindingVar = "line1_var", BindingConnectionVar = "Line1_Connection", InIndex = (byte)2, IsIn = true, Label = "line1", conection_mem_offset_addr = 112, var_mem_offset_addr = 96, ConID = 39 };

		public umsrBlockConnection Filter_Time_S_Connection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.float_type, DefaultValue = "0", ShowDiagramLine = false, Desc = API_Strings.BF_spi_sensoren__TCMAX31855__nin__FILTER_TIME_S__Desc, BindingVar = "filter_time_s_var", BindingConnectionVar = "Filter_Time_S_Connection", InIndex = (byte)3, IsIn = true, Label = "filter time s", conection_mem_offset_addr = 114, var_mem_offset_addr = 100, ConID = 40 };

		public umsrBlockConnection T_Offset_Connection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.float_type, DefaultValue = "0", ShowDiagramLine = false, Desc = API_Strings.BF_spi_sensoren__TCMAX31855__nin__T_OFFSET__Desc, BindingVar = "t_offset_var", BindingConnectionVar = "T_Offset_Connection", InIndex = (byte)4, IsIn = true, Label = "T offset", conection_mem_offset_addr = 116, var_mem_offset_addr = 104, ConID = 41 };

		/// <summary>
		/// Digital outputs 0 to 6 map to bits 0 to 6 of DigiStateOut (masks 1, 2, 4, 8, 16, 32,
		/// 64), and all of them share state offset 60. Each has an inverted partner whose index is
		/// 16 higher: over limit is at 0 and its inverse at 16.
		/// </summary>
		public umsrBlockConnection Over_Limit_OutConnection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = API_Strings.BF_spi_sensoren__TCMAX31855__dout__OVER_LIMIT_Desc, BindingVar = "DigiStateOut_Bit0", BindingConnectionVar = "Over_Limit_OutConnection", InIndex = (byte)0, IsIn = false, Label = "over limit", var_mem_offset_addr = 60, ConID = 0 };

		/// <summary>
		/// Inverted partner, marked by IsNot. GetConValue answers index 16 with the complement of
		/// bit 0, so no separate state bit exists for it.
		/// </summary>
		public umsrBlockConnection NotOver_Limit_Connection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = "Inverted: " + API_Strings.BF_spi_sensoren__TCMAX31855__dout__OVER_LIMIT_Desc, ShowDiagramLine = false, IsNot = true, BindingVar = "DigiStateOut_Bit16", BindingConnectionVar = "NotOver_Limit_OutConnection", CanInSet = true, InIndex = (byte)16, IsIn = false, Label = "", var_mem_offset_addr = 60, ConID = 16 };

		public umsrBlockConnection In_Hyst_OutConnection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = API_Strings.BF_spi_sensoren__TCMAX31855__dout__IN_HYST_Desc, ShowDiagramLine = false, BindingVar = "DigiStateOut_Bit1", BindingConnectionVar = "In_Hyst_OutConnection", InIndex = (byte)1, IsIn = false, Label = "in hyst", var_mem_offset_addr = 60, ConID = 1 };

		public umsrBlockConnection NotIn_Hyst_Connection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = "Inverted: " + API_Strings.BF_spi_sensoren__TCMAX31855__dout__IN_HYST_Desc, ShowDiagramLine = false, IsNot = true, BindingVar = "DigiStateOut_Bit17", BindingConnectionVar = "NotIn_Hyst_OutConnection", CanInSet = true, InIndex = (byte)17, IsIn = false, Label = "", var_mem_offset_addr = 60, ConID = 17 };

		public umsrBlockConnection Read_Err_OutConnection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = API_Strings.BF_spi_sensoren__TCMAX31855__dout__READ_ERR_Desc, ShowDiagramLine = false, BindingVar = "DigiStateOut_Bit2", BindingConnectionVar = "Read_Err_OutConnection", InIndex = (byte)2, IsIn = false, Label = "read err", var_mem_offset_addr = 60, ConID = 2 };

		public umsrBlockConnection NotRead_Err_Connection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = "Inverted: " + API_Strings.BF_spi_sensoren__TCMAX31855__dout__READ_ERR_Desc, ShowDiagramLine = false, IsNot = true, BindingVar = "DigiStateOut_Bit18", BindingConnectionVar = "NotRead_Err_OutConnection", CanInSet = true, InIndex = (byte)18, IsIn = false, Label = "", var_mem_offset_addr = 60, ConID = 18 };

		public umsrBlockConnection Gnd_Fault_OutConnection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = API_Strings.BF_spi_sensoren__TCMAX31855__dout__GND_FAULT_Desc, ShowDiagramLine = false, BindingVar = "DigiStateOut_Bit3", BindingConnectionVar = "Gnd_Fault_OutConnection", InIndex = (byte)3, IsIn = false, Label = "gnd fault", var_mem_offset_addr = 60, ConID = 3 };

		public umsrBlockConnection NotGnd_Fault_Connection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = "Inverted: " + API_Strings.BF_spi_sensoren__TCMAX31855__dout__GND_FAULT_Desc, ShowDiagramLine = false, IsNot = true, BindingVar = "DigiStateOut_Bit19", BindingConnectionVar = "NotGnd_Fault_OutConnection", CanInSet = true, InIndex = (byte)19, IsIn = false, Label = "", var_mem_offset_addr = 60, ConID = 19 };

		public umsrBlockConnection Vcc_Fault_OutConnection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = API_Strings.BF_spi_sensoren__TCMAX31855__dout__VCC_FAULT_Desc, ShowDiagramLine = false, BindingVar = "DigiStateOut_Bit4", BindingConnectionVar = "Vcc_Fault_OutConnection", InIndex = (byte)4, IsIn = false, Label = "vcc fault", var_mem_offset_addr = 60, ConID = 4 };

		public umsrBlockConnection NotVcc_Fault_Connection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = "Inverted: " + API_Strings.BF_spi_sensoren__TCMAX31855__dout__VCC_FAULT_Desc, ShowDiagramLine = false, IsNot = true, BindingVar = "DigiStateOut_Bit20", BindingConnectionVar = "NotVcc_Fault_OutConnection", CanInSet = true, InIndex = (byte)20, IsIn = false, Label = "", var_mem_offset_addr = 60, ConID = 20 };

		public umsrBlockConnection Th_Open_OutConnection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = API_Strings.BF_spi_sensoren__TCMAX31855__dout__TH_OPEN_Desc, ShowDiagramLine = false, BindingVar = "DigiStateOut_Bit5", BindingConnectionVar = "Th_Open_OutConnection", InIndex = (byte)5, IsIn = false, Label = "th open", var_mem_offset_addr = 60, ConID = 5 };

		public umsrBlockConnection NotTh_Open_Connection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = "Inverted: " + API_Strings.BF_spi_sensoren__TCMAX31855__dout__TH_OPEN_Desc, ShowDiagramLine = false, IsNot = true, BindingVar = "DigiStateOut_Bit21", BindingConnectionVar = "NotTh_Open_OutConnection", CanInSet = true, InIndex = (byte)21, IsIn = false, Label = "", var_mem_offset_addr = 60, ConID = 21 };

		public umsrBlockConnection Sum_Err_OutConnection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = API_Strings.BF_spi_sensoren__TCMAX31855__dout__SUM_ERR_Desc, ShowDiagramLine = false, BindingVar = "DigiStateOut_Bit6", BindingConnectionVar = "Sum_Err_OutConnection", InIndex = (byte)6, IsIn = false, Label = "sum err", var_mem_offset_addr = 60, ConID = 6 };

		public umsrBlockConnection NotSum_Err_Connection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = "Inverted: " + API_Strings.BF_spi_sensoren__TCMAX31855__dout__SUM_ERR_Desc, ShowDiagramLine = false, IsNot = true, BindingVar = "DigiStateOut_Bit22", BindingConnectionVar = "NotSum_Err_OutConnection", CanInSet = true, InIndex = (byte)22, IsIn = false, Label = "", var_mem_offset_addr = 60, ConID = 22 };

		/// <summary>
		/// The numeric outputs raw T, cj T and mean T use indexes 35 to 37 and value offsets 80, 84
		/// and 88, matching the first three floats of the record.
		/// </summary>
		public umsrBlockConnection Raw_T_OutConnection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.float_type, DefaultValue = "0", BindingConnectionVar = "Raw_T_OutConnection", Desc = API_Strings.BF_spi_sensoren__TCMAX31855__nout__RAW_T__Desc, BindingVar = "raw_t_var", InIndex = (byte)35, IsIn = true, Label = "raw T", var_mem_offset_addr = 80, ConID = 35 };

		public umsrBlockConnection Cj_T_OutConnection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.float_type, DefaultValue = "0", BindingConnectionVar = "Cj_T_OutConnection", Desc = API_Strings.BF_spi_sensoren__TCMAX31855__nout__CJ_T__Desc, ShowDiagramLine = false, BindingVar = "cj_t_var", InIndex = (byte)36, IsIn = true, Label = "cj T", var_mem_offset_addr = 84, ConID = 36 };

		public umsrBlockConnection Mean_T_OutConnection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.float_type, DefaultValue = "0", BindingConnectionVar = "Mean_T_OutConnection", Desc = API_Strings.BF_spi_sensoren__TCMAX31855__nout__MEAN_T__Desc, ShowDiagramLine = false, BindingVar = "mean_t_var", InIndex = (byte)37, IsIn = true, Label = "mean T", var_mem_offset_addr = 88, ConID = 37 };
		/// <summary>
		/// Record offsets of the seven floats. WriteInValaue adds these to Id * 200, so they must
		/// stay aligned with the byte order in InitBlockDetails and GetBlockDetails.
		/// </summary>
		public int raw_t_var_memaddr = 80;
        public int cj_t_var_memaddr = 84;
        public int mean_t_var_memaddr = 88;
        public int line2_var_memaddr = 92;
        public int line1_var_memaddr = 96;
        public int filter_time_s_var_memaddr = 100;
        public int t_offset_var_memaddr = 104;


        /// <summary>
        /// Applies defaults only; no Id is assigned in this constructor.
        /// </summary>
        public umsrBlock_SPI_Sensoren_Tcmax31855(umsrDevice dev) : base(dev) { SetDefaults(); }

        /// <summary>
        /// Id is set before SetDefaults. ExtCode is stored before the second InitByExtCode call, so
        /// that call sees the requested extension code and not the value that was present while
        /// SetDefaults ran.
        /// </summary>
        public umsrBlock_SPI_Sensoren_Tcmax31855(umsrDevice dev, byte id, int ExtCode = 0) : base(dev)
        {
            Id = id;
            SetDefaults();
            MetaInfo.ExtCode = ExtCode;
            InitByExtCode();

        }

        /// <summary>
        /// Defaults are applied first, so every value BlockInit loads from ba replaces a default
        /// rather than being overwritten by one. This includes the input links that
        /// InitConnektionLists reset.
        /// </summary>
        public umsrBlock_SPI_Sensoren_Tcmax31855(umsrDevice dev, byte id, byte[] ba) : base(dev)
        {
            Id = id;
            SetDefaults();
            BlockInit(id, ba);
            InitByExtCode();
        }

        /// <summary>
        /// Restores the fixed description and zeroes all state. The seven values are assigned
        /// through their properties, so calling this on a block whose values are nonzero and whose
        /// Device has commands also sends each zero to the device. InitConnektionLists then resets
        /// every input link.
        /// </summary>
        public override void SetDefaults()
        {
            // The GPIO pin is described to the user as the one carrying the sensor's CS signal.
            UseGPIOPin = true;
            GPIOPinDesc = "GPIO-Nr. an dem das CS-Signal des Sensors angeschlossen ist.";
            // DataLength is the live data from record offset 60 up to the connection bytes at 108:
            // 8 state bytes, 12 GPIO bytes and the values (80..107).
            DataLength = 48;
            BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_SPI_SENSOREN;
            BlockName = API_Strings.BFGroup__spi_sensoren__Name;
            BlockLabel = "SPI";
            BlockDesc = API_Strings.BFGroup__spi_sensoren__Desc;
            FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_SPI_SENSOREN_TCMAX31855;
            Name = API_Strings.BF_spi_sensoren__TCMAX31855__Name;
            Desc = API_Strings.BF_spi_sensoren__TCMAX31855__Desc;
            Label = "";
            SymbolFile = "block_image/thermoelement.png";
            SymbolFileOrg = "block_image/thermoelement.png";
            ValueVataTyp = 0x3F8;
            IsRealIO = true;

			MetaInfo.Format = 1;
			MetaInfo.Name = API_Strings.BF_spi_sensoren__TCMAX31855__DefaultName;
			MetaInfo.PosX = 0;
			MetaInfo.PosY = 0;
			MetaInfo.ImgAlt = 0;
			MetaInfo.SizeY = 100;
			MetaInfo.Unit = "°C";
			MetaInfo.Setting = 0xFFFF;

			// ParamBitField may be null at this point, hence the null-conditional call.
			Param = 0;
			ParamBitField?.AllPropertychanged();
			DigiStateIn = 0;

			DigiStateIn = 0;
			// During construction the backing fields are already 0, so these assignments change
			// nothing and send nothing. They only take effect when SetDefaults is called again
			// later.
			raw_t_var = 0;
			cj_t_var = 0;
			mean_t_var = 0;
			line2_var = 0;
			line1_var = 0;
			filter_time_s_var = 0;
			t_offset_var = 0;
			// Rebuilds the connection arrays and sets each input link to BlockId 255 and ValSel 0.
			// InitByExtCode then runs with whatever MetaInfo.ExtCode holds now.
			InitConnektionLists();
			InitByExtCode();
        }

        /// <summary>
        /// Reads the block-specific part of a stored record starting at pos: seven 4-byte floats
        /// (28 bytes), then a BlockId and a ValSel byte for each of the five inputs (10 bytes),
        /// advancing pos by 38 in total. No change events fire here. The layout must match
        /// GetBlockDetails exactly, and ba must hold at least pos + 38 bytes or BitConverter or the
        /// indexer throws.
        /// </summary>
        public override void InitBlockDetails(byte id, byte[] ba, ref int pos)
        {
			_raw_t_var = BitConverter.ToSingle(ba, pos); pos += 4;
			_cj_t_var = BitConverter.ToSingle(ba, pos); pos += 4;
			_mean_t_var = BitConverter.ToSingle(ba, pos); pos += 4;
			_line2_var = BitConverter.ToSingle(ba, pos); pos += 4;
			_line1_var = BitConverter.ToSingle(ba, pos); pos += 4;
			_filter_time_s_var = BitConverter.ToSingle(ba, pos); pos += 4;
			_t_offset_var = BitConverter.ToSingle(ba, pos); pos += 4;
			// Link bytes follow the floats in input index order: enable, line2, line1, filter
			// time, T offset.
			Enable_Connection.BlockId = ba[pos]; pos++;
			Enable_Connection.ValSel = ba[pos]; pos++;
			Line2_Connection.BlockId = ba[pos]; pos++;
			Line2_Connection.ValSel = ba[pos]; pos++;
			Line1_Connection.BlockId = ba[pos]; pos++;
			Line1_Connection.ValSel = ba[pos]; pos++;
			Filter_Time_S_Connection.BlockId = ba[pos]; pos++;
			Filter_Time_S_Connection.ValSel = ba[pos]; pos++;
			T_Offset_Connection.BlockId = ba[pos]; pos++;
			T_Offset_Connection.ValSel = ba[pos]; pos++;
        }

        /// <summary>
        /// Refreshes the seven floats from a live data buffer, reading 28 bytes from pos. Input
        /// links are not part of this data. Each value raises PropertyChanged only when it differs
        /// from the cached one. Because NaN != NaN is true, a NaN value raises the event on every
        /// update.
        /// </summary>
        public override void BlockDataDetailsUpdate(byte[] ba, ref int pos)
        {
            Single tmp_Single = 0;

			tmp_Single = BitConverter.ToSingle(ba, pos); pos += 4;
			// The comparison and the assignment use the field and not the property, so a refresh
			// never triggers a device write.
			if (_raw_t_var != tmp_Single)
			{
				_raw_t_var = (Single)tmp_Single;
				OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("raw_t_var"));
			}

			tmp_Single = BitConverter.ToSingle(ba, pos); pos += 4;
			if (_cj_t_var != tmp_Single)
			{
				_cj_t_var = (Single)tmp_Single;
				OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("cj_t_var"));
			}

			tmp_Single = BitConverter.ToSingle(ba, pos); pos += 4;
			if (_mean_t_var != tmp_Single)
			{
				_mean_t_var = (Single)tmp_Single;
				OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("mean_t_var"));
			}

			tmp_Single = BitConverter.ToSingle(ba, pos); pos += 4;
			if (_line2_var != tmp_Single)
			{
				_line2_var = (Single)tmp_Single;
				OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("line2_var"));
			}

			tmp_Single = BitConverter.ToSingle(ba, pos); pos += 4;
			if (_line1_var != tmp_Single)
			{
				_line1_var = (Single)tmp_Single;
				OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("line1_var"));
			}

			tmp_Single = BitConverter.ToSingle(ba, pos); pos += 4;
			if (_filter_time_s_var != tmp_Single)
			{
				_filter_time_s_var = (Single)tmp_Single;
				OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("filter_time_s_var"));
			}

			tmp_Single = BitConverter.ToSingle(ba, pos); pos += 4;
			if (_t_offset_var != tmp_Single)
			{
				_t_offset_var = (Single)tmp_Single;
				OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("t_offset_var"));
			}

        }

		/// <summary>
		/// Writes the block-specific record in the same 38-byte layout that InitBlockDetails reads:
		/// seven floats taken from the properties, then BlockId and ValSel for each input. The
		/// caller must provide ba with room for pos + 38 bytes. BitConverter produces the floats in
		/// the machine's byte order.
		/// </summary>
		public override void GetBlockDetails(byte id, byte[] ba, ref int pos)


        {
			byte[] tmp_ba;
			tmp_ba = BitConverter.GetBytes(raw_t_var);
			Buffer.BlockCopy(tmp_ba, 0, ba, pos, tmp_ba.Length);
			pos += 4;
			tmp_ba = BitConverter.GetBytes(cj_t_var);
			Buffer.BlockCopy(tmp_ba, 0, ba, pos, tmp_ba.Length);
			pos += 4;
			tmp_ba = BitConverter.GetBytes(mean_t_var);
			Buffer.BlockCopy(tmp_ba, 0, ba, pos, tmp_ba.Length);
			pos += 4;
			tmp_ba = BitConverter.GetBytes(line2_var);
			Buffer.BlockCopy(tmp_ba, 0, ba, pos, tmp_ba.Length);
			pos += 4;
			tmp_ba = BitConverter.GetBytes(line1_var);
			Buffer.BlockCopy(tmp_ba, 0, ba, pos, tmp_ba.Length);
			pos += 4;
			tmp_ba = BitConverter.GetBytes(filter_time_s_var);
			Buffer.BlockCopy(tmp_ba, 0, ba, pos, tmp_ba.Length);
			pos += 4;
			tmp_ba = BitConverter.GetBytes(t_offset_var);
			Buffer.BlockCopy(tmp_ba, 0, ba, pos, tmp_ba.Length);
			pos += 4;
			// Link bytes in input index order, matching InitBlockDetails.
			ba[pos] = Enable_Connection.BlockId;
			pos += 1;
			ba[pos] = Enable_Connection.ValSel;
			pos += 1;
			ba[pos] = Line2_Connection.BlockId;
			pos += 1;
			ba[pos] = Line2_Connection.ValSel;
			pos += 1;
			ba[pos] = Line1_Connection.BlockId;
			pos += 1;
			ba[pos] = Line1_Connection.ValSel;
			pos += 1;
			ba[pos] = Filter_Time_S_Connection.BlockId;
			pos += 1;
			ba[pos] = Filter_Time_S_Connection.ValSel;
			pos += 1;
			ba[pos] = T_Offset_Connection.BlockId;
			pos += 1;
			ba[pos] = T_Offset_Connection.ValSel;
			pos += 1;
        }
		



		//DigitalEingang

		public bool digin_Enable
		{
			// Enable is bit 0 of DigiStateIn. Neither accessor touches the other bits.
			get
			{
				return (DigiStateIn & 1) != 0;
			}

			set
			{
				bool old_value = (DigiStateIn & 1) != 0;

				// Only a real change alters DigiStateIn and raises the event. The new bit is not
				// written to the device here; that happens through WriteInValaue with index 0.
				if (value != old_value)
				{
					if (value==true)
						DigiStateIn = (UInt16)(DigiStateIn | (UInt16)1);
					else 
						DigiStateIn = (UInt16)(DigiStateIn & ~(UInt16)1);
					OnPropertyChanged("digin_Enable");
				}
			}
		}

        /// <summary>
        /// Reads the enable input through DigiStateIn_Bit0. Writes are ignored, so the enable state
        /// changes only through DigiStateIn, for example via digin_Enable or SetInConValue.
        /// </summary>
        public override  bool IsEnableInSet 
        {
            get
            {
				return (DigiStateIn_Bit0 != 0 ) ;
            }
            set {  }
        }


        //DigitalAusgang

		public bool digout_Over_Limit
		{
			// Bit 0, mask 1. The read-only outputs below use masks 2, 4, 8, 16, 32 and 64 for bits
			// 1 to 6, the same masks GetConValue tests.
			get
			{
				return (DigiStateOut & 1) != 0;
			}
		}


		public bool digout_In_Hyst
		{
			get
			{
				return (DigiStateOut & 2) != 0;
			}
		}


		public bool digout_Read_Err
		{
			get
			{
				return (DigiStateOut & 4) != 0;
			}
		}


		public bool digout_Gnd_Fault
		{
			get
			{
				return (DigiStateOut & 8) != 0;
			}
		}


		public bool digout_Vcc_Fault
		{
			get
			{
				return (DigiStateOut & 16) != 0;
			}
		}


		public bool digout_Th_Open
		{
			get
			{
				return (DigiStateOut & 32) != 0;
			}
		}


		public bool digout_Sum_Err
		{
			get
			{
				return (DigiStateOut & 64) != 0;
			}
		}
				

		/// <summary>
		/// Each float property writes a changed value to the device at Id * 200 plus its record
		/// offset, then updates the cache and raises PropertyChanged. For example, Id 3 gives 3 *
		/// 200 + 80 = 680 for raw T. Setting the same value again sends nothing.
		/// </summary>
		public Single raw_t_var
		{
			get
			{
				return _raw_t_var;
			}

			set
			{
				if (_raw_t_var != value)
				{
					// Without a device or command interface, the value is still cached and
					// announced; only the device write is skipped.
					if (Device != null && Device.commands != null)
					{
						Single val = (Single)value;
						// Four bytes at offset 80, the first float of the record.
						Device.commands.umsr_BlockSetBlockConfig(Id * 200 + 80, 4, BitConverter.GetBytes(val));
					}
					_raw_t_var = value;
					OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("raw_t_var"));
				}
			}
		}


		/// <summary>
		/// Same pattern at offset 84, the second float of the record.
		/// </summary>
		public Single cj_t_var
		{
			get
			{
				return _cj_t_var;
			}

			set
			{
				if (_cj_t_var != value)
				{
					if (Device != null && Device.commands != null)
					{
						Single val = (Single)value;
						Device.commands.umsr_BlockSetBlockConfig(Id * 200 + 84, 4, BitConverter.GetBytes(val));
					}
					_cj_t_var = value;
					OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("cj_t_var"));
				}
			}
		}


		/// <summary>
		/// Same pattern at offset 88, the third float of the record.
		/// </summary>
		public Single mean_t_var
		{
			get
			{
				return _mean_t_var;
			}

			set
			{
				if (_mean_t_var != value)
				{
					if (Device != null && Device.commands != null)
					{
						Single val = (Single)value;
						Device.commands.umsr_BlockSetBlockConfig(Id * 200 + 88, 4, BitConverter.GetBytes(val));
					}
					_mean_t_var = value;
					OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("mean_t_var"));
				}
			}
		}


		/// <summary>
		/// Offset 92. This is input 1, so SetInConValue with index 1 also lands here and writes to
		/// the device.
		/// </summary>
		public Single line2_var
		{
			get
			{
				return _line2_var;
			}

			set
			{
				if (_line2_var != value)
				{
					if (Device != null && Device.commands != null)
					{
						Single val = (Single)value;
						Device.commands.umsr_BlockSetBlockConfig(Id * 200 + 92, 4, BitConverter.GetBytes(val));
					}
					_line2_var = value;
					OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("line2_var"));
				}
			}
		}


		/// <summary>
		/// Offset 96, input 2.
		/// </summary>
		public Single line1_var
		{
			get
			{
				return _line1_var;
			}

			set
			{
				if (_line1_var != value)
				{
					if (Device != null && Device.commands != null)
					{
						Single val = (Single)value;
						Device.commands.umsr_BlockSetBlockConfig(Id * 200 + 96, 4, BitConverter.GetBytes(val));
					}
					_line1_var = value;
					OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("line1_var"));
				}
			}
		}


		/// <summary>
		/// Offset 104 - 4 = 100, input 3. For example, Id 2 writes to 2 * 200 + 100 = 500.
		/// </summary>
		public Single filter_time_s_var
		{
			get
			{
				return _filter_time_s_var;
			}

			set
			{
				if (_filter_time_s_var != value)
				{
					if (Device != null && Device.commands != null)
					{
						Single val = (Single)value;
						Device.commands.umsr_BlockSetBlockConfig(Id * 200 + 100, 4, BitConverter.GetBytes(val));
					}
					_filter_time_s_var = value;
					OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("filter_time_s_var"));
				}
			}
		}


		/// <summary>
		/// Offset 104, input 4 and the last float of the record.
		/// </summary>
		public Single t_offset_var
		{
			get
			{
				return _t_offset_var;
			}

			set
			{
				if (_t_offset_var != value)
				{
					if (Device != null && Device.commands != null)
					{
						Single val = (Single)value;
						Device.commands.umsr_BlockSetBlockConfig(Id * 200 + 104, 4, BitConverter.GetBytes(val));
					}
					_t_offset_var = value;
					OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("t_offset_var"));
				}
			}
		}
		    
		/// <summary>
		/// Builds the connection arrays from the property objects: five inputs in index order and
		/// seventeen outputs. These lists yield 3 numeric outputs, 4 numeric inputs, 14 digital
		/// outputs and 1 digital input. Every input link is reset to BlockId 255 and ValSel 0, so
		/// calling this after InitBlockDetails would discard loaded links. The internal variable
		/// list stays empty.
		/// </summary>
		public void InitConnektionLists()
        {
            List<umsrBlockConnection> inlist = new List<umsrBlockConnection>() { };
            List<umsrBlockConnection> outlist = new List<umsrBlockConnection>() { };
            List<umsrInternVarDesc> interlist = new List<umsrInternVarDesc>() { };

			Enable_Connection.BlockId = 255;
			Enable_Connection.ValSel = 0;
			inlist.Add(Enable_Connection);
			Line2_Connection.BlockId = 255;
			Line2_Connection.ValSel = 0;
			inlist.Add(Line2_Connection);
			Line1_Connection.BlockId = 255;
			Line1_Connection.ValSel = 0;
			inlist.Add(Line1_Connection);
			Filter_Time_S_Connection.BlockId = 255;
			Filter_Time_S_Connection.ValSel = 0;
			inlist.Add(Filter_Time_S_Connection);
			T_Offset_Connection.BlockId = 255;
			T_Offset_Connection.ValSel = 0;
			inlist.Add(T_Offset_Connection);
			// Each digital output is followed by its inverted partner, and the three numeric
			// outputs close the list.
			outlist.Add(Over_Limit_OutConnection);
			outlist.Add(NotOver_Limit_Connection);
			outlist.Add(In_Hyst_OutConnection);
			outlist.Add(NotIn_Hyst_Connection);
			outlist.Add(Read_Err_OutConnection);
			outlist.Add(NotRead_Err_Connection);
			outlist.Add(Gnd_Fault_OutConnection);
			outlist.Add(NotGnd_Fault_Connection);
			outlist.Add(Vcc_Fault_OutConnection);
			outlist.Add(NotVcc_Fault_Connection);
			outlist.Add(Th_Open_OutConnection);
			outlist.Add(NotTh_Open_Connection);
			outlist.Add(Sum_Err_OutConnection);
			outlist.Add(NotSum_Err_Connection);
			outlist.Add(Raw_T_OutConnection);
			outlist.Add(Cj_T_OutConnection);
			outlist.Add(Mean_T_OutConnection);
            // The counts are derived from DataType, so adding a connection to either list changes
            // them without further edits.
            NumericOutConnectionCount = outlist.Where(b => b.DataType != BlockConnectionDataTyp.dig_type).Count();
            NumericInConnectionCout = inlist.Where(b => b.DataType != BlockConnectionDataTyp.dig_type).Count();
            DigitalOutConnectionCount = outlist.Where(b => b.DataType == BlockConnectionDataTyp.dig_type).Count();
            DigitalInConnectionCount = inlist.Where(b => b.DataType == BlockConnectionDataTyp.dig_type).Count();
            // Every connection is linked back to this block through parentblock.
            foreach (var b in inlist) { b.parentblock = this; }
            foreach (var b in outlist) { b.parentblock = this; }
            // New arrays replace earlier ones on each call, but they hold the same connection
            // property instances.
            InConnectionList = inlist.ToArray();
            OutConnectionList = outlist.ToArray();
            InternVariableList = interlist.ToArray();
        }

		/// <summary>   Reads current block connection input V1 state. </summary>
        /// <remarks>
        /// All blockconnection intput and output values are cached in the block
        /// for fast performance accsess. 
        /// <para>
        /// For diagram update theses cached values are read using the GetConValue()
        /// funtions to update all suporting data like Param ("function bit-array to set")
        /// or Status ("function state") values to the connectons target.</para>
        /// </remarks>
        /// <param name="valsel">   Index of the input connection to update.</param>
        /// <param name="val">      state (true/false of the input connection</param>
        /// <returns>Returns true on success or false if the index out of range.</returns>
        public override  bool GetInConValue(int valsel, ref bool val)
        {
				// Indexes 1 to 4 give true for any nonzero float, so 0.5 reads as true and only an
				// exact 0 reads as false. Any other index leaves val unchanged and returns false.
				switch (valsel)
				{
					case 0:
					{
							val = (DigiStateIn & 1) != 0;
							return true;
					}
					case 1:
					{
							val = (line2_var != 0);
							return true;
					}
					case 2:
					{
							val = (line1_var != 0);
							return true;
					}
					case 3:
					{
							val = (filter_time_s_var != 0);
							return true;
					}
					case 4:
					{
							val = (t_offset_var != 0);
							return true;
					}
				}
            return false;
        }


        /// <summary>   Reads current block connection input V1 state. </summary>
        /// <remarks>
        /// All blockconnection intput and output values are cached in the block
        /// for fast performance accsess. 
        /// <para>
        /// For diagram update theses cached values are read using the GetConValue()
        /// funtions to update all suporting data like Param ("function bit-array to set")
        /// or Status ("function state") values to the connectons target.</para>
        /// </remarks>
        /// <param name="valsel">   Index of the input connection to update.</param>
        /// <param name="val">      state (true/false of the input connection</param>
        /// <returns>Returns true on success or false if the index out of range.</returns>
        public override  bool GetInConValue(int valsel, ref int val)
        {
				// The float inputs are cast to int, which truncates toward zero: 2.7 gives 2 and
				// -2.7 gives -2.
				switch (valsel)
				{
					case 0:
					{
							val = ((DigiStateIn & 1) != 0)?1:0;
							return true;
					}
					case 1:
					{
							val = (int)(line2_var);
							return true;
					}
					case 2:
					{
							val = (int)(line1_var);
							return true;
					}
					case 3:
					{
							val = (int)(filter_time_s_var);
							return true;
					}
					case 4:
					{
							val = (int)(t_offset_var);
							return true;
					}
				}
            return false;
        }


        /// <summary>   Reads current block connection input V1 state. </summary>
        /// <remarks>
        /// All blockconnection intput and output values are cached in the block
        /// for fast performance accsess. 
        /// <para>
        /// For diagram update theses cached values are read using the GetConValue()
        /// funtions to update all suporting data like Param ("function bit-array to set")
        /// or Status ("function state") values to the connectons target.</para>
        /// </remarks>
        /// <param name="valsel">   Index of the input connection to update.</param>
        /// <param name="val">      state (true/false of the input connection</param>
        /// <returns>Returns true on success or false if the index out of range.</returns>
        public override  bool GetInConValue(int valsel, ref float val)
        {
				// Enable gives 1f or 0, and the float inputs are returned as stored.
				switch (valsel)
				{
					case 0:
					{
							val = ((DigiStateIn & 1) != 0)?1f:0;
							return true;
					}
					case 1:
					{
							val = (float)(line2_var);
							return true;
					}
					case 2:
					{
							val = (float)(line1_var);
							return true;
					}
					case 3:
					{
							val = (float)(filter_time_s_var);
							return true;
					}
					case 4:
					{
							val = (float)(t_offset_var);
							return true;
					}
				}
            return false;
        }


        /// <summary>   Reads current block connection input V1 state. </summary>
        /// <remarks>
        /// All blockconnection intput and output values are cached in the block
        /// for fast performance accsess. 
        /// <para>
        /// For diagram update theses cached values are read using the GetConValue()
        /// funtions to update all suporting data like Param ("function bit-array to set")
        /// or Status ("function state") values to the connectons target.</para>
        /// </remarks>
        /// <param name="valsel">   Index of the input connection to update.</param>
        /// <returns>Returns the value of the input connection or 0 if the index is out of range.</returns>
        public override  double GetInConValue(int valsel)
        
        {
			// An unknown index returns 0, which the caller cannot tell apart from an input whose
			// value is 0.
			switch (valsel)
			{
				case 0:
				{
						return ((DigiStateIn & 1) != 0)?1d:0;
				}
				case 1:
				{
						return (double)(line2_var);
				}
				case 2:
				{
						return (double)(line1_var);
				}
				case 3:
				{
						return (double)(filter_time_s_var);
				}
				case 4:
				{
						return (double)(t_offset_var);
				}
			}
            return 0;
        }
        
        /// <summary>
        /// Unknown indexes are ignored. Index 0 changes bit 0 of DigiStateIn directly and bypasses
        /// digin_Enable, so no PropertyChanged is raised and nothing is sent. Indexes 1 to 4 go
        /// through the property setters, which send a changed value to the device at once.
        /// </summary>
        public override  void SetInConValue(int valsel, bool val)
        {
				switch (valsel)
				{

					case 0:
						if (val)
							DigiStateIn = (UInt16)(DigiStateIn | (UInt16)1);
						else
							DigiStateIn = (UInt16)(DigiStateIn & ~(UInt16)1);
						break;
					// A bool becomes 1 or 0 for the float inputs.
					case 1:
						line2_var = val ? 1 : 0;
						break;
					case 2:
						line1_var = val ? 1 : 0;
						break;
					case 3:
						filter_time_s_var = val ? 1 : 0;
						break;
					case 4:
						t_offset_var = val ? 1 : 0;
						break;
				}
        }

        /// <summary>
        /// Any nonzero int sets enable. For indexes 1 to 4 the int converts to float, so large
        /// values can lose precision: 16777217 becomes 16777216.
        /// </summary>
        public override  void SetInConValue(int valsel, int val)
        {
				switch (valsel)
				{

					case 0:
						if (val!=0)
							DigiStateIn = (UInt16)(DigiStateIn | (UInt16)1);
						else
							DigiStateIn = (UInt16)(DigiStateIn & ~(UInt16)1);
						break;
					case 1:
						line2_var = val;
						break;
					case 2:
						line1_var = val;
						break;
					case 3:
						filter_time_s_var = val;
						break;
					case 4:
						t_offset_var = val;
						break;
				}
        }

        /// <summary>
        /// Any nonzero float sets enable, including NaN, since NaN != 0 is true.
        /// </summary>
        public override  void SetInConValue(int valsel, float val)
        {
				switch (valsel)
				{

					case 0:
						if (val!=0)
							DigiStateIn = (UInt16)(DigiStateIn | (UInt16)1);
						else
							DigiStateIn = (UInt16)(DigiStateIn & ~(UInt16)1);
						break;
					case 1:
						line2_var = (float)val ;
						break;
					case 2:
						line1_var = (float)val ;
						break;
					case 3:
						filter_time_s_var = (float)val ;
						break;
					case 4:
						t_offset_var = (float)val ;
						break;
				}
        }

        /// <summary>
        /// Sends the current cached value of one input to the device. Index 0 sends the whole
        /// DigiStateIn at DigiStateInAddrOffset, not just bit 0. Indexes 1 to 4 send 4 float bytes
        /// at their record offset, and any other index sends nothing.
        /// </summary>
        public override  void WriteInValaue(int valsel)
        {
			    
            // Waits up to 1000 ms for DataUpdateLock and returns silently if the lock is not
            // obtained, so the value is then not written at all.
            if (!System.Threading.Monitor.TryEnter(DataUpdateLock, 1000))
                return;
            try
            {
				byte[] val = null;
				int vaddr = 0;
				switch (valsel)
				{
					case 0:
						val = BitConverter.GetBytes(DigiStateIn); vaddr = DigiStateInAddrOffset;
						break;
					case 1:
						val = BitConverter.GetBytes(line2_var); vaddr = line2_var_memaddr;
						break;
					case 2:
						val = BitConverter.GetBytes(line1_var); vaddr = line1_var_memaddr;
						break;
					case 3:
						val = BitConverter.GetBytes(filter_time_s_var); vaddr = filter_time_s_var_memaddr;
						break;
					case 4:
						val = BitConverter.GetBytes(t_offset_var); vaddr = t_offset_var_memaddr;
						break;
				}
				// An unknown index leaves val null, so no write happens, but the finally block
				// still releases the lock.
				if (val!=null)
				{ 
					// The address is Id * 200 + offset; for example, Id 1 and filter time give
					// 300. The length follows the bytes produced, so the enable case sends as many
					// bytes as DigiStateIn occupies.
					Device.commands.umsr_BlockSetBlockConfig(Id * 200 + (UInt32)vaddr, (UInt32)val.Length, val);
				}
            }
            finally
            {
                // Runs only after TryEnter succeeded, because the early return sits before the
                // try.
                System.Threading.Monitor.Exit(DataUpdateLock);
            }
        }

        /// <summary>
        /// Reads an output as a bool by connection index. Indexes 0 to 6 test DigiStateOut bits,
        /// and 16 to 22 give the complement of bit (index - 16). Indexes 35 to 37 are true for any
        /// nonzero temperature, and 200 is true when Status is nonzero. Any other index leaves val
        /// unchanged and returns false. For example, index 19 tests mask 8 and returns true when
        /// that bit is clear.
        /// </summary>
        public override bool GetConValue(int valsel, ref bool val)
        {
				switch (valsel)
				{
					case 0: //#0  (block connection index 0 + n_in 0): Überschreitung
					{
							val = (DigiStateOut & 1) != 0;
							return true;
					}
					case 16: //#16  (NOT: Überschreitung)
					{
							val = (DigiStateOut & 1) == 0;
							return true;
					}
					case 1: //#1  (block connection index 1 + n_in 0): Innerhalb Hysterese
					{
							val = (DigiStateOut & 2) != 0;
							return true;
					}
					case 17: //#17  (NOT: Innerhalb Hysterese)
					{
							val = (DigiStateOut & 2) == 0;
							return true;
					}
					case 2: //#2  (block connection index 2 + n_in 0): Fehlerbit Lesefehler
					{
							val = (DigiStateOut & 4) != 0;
							return true;
					}
					case 18: //#18  (NOT: Fehlerbit Lesefehler)
					{
							val = (DigiStateOut & 4) == 0;
							return true;
					}
					case 3: //#3  (block connection index 3 + n_in 0): Fehlerbit Kurzschluß nach Gnd
					{
							val = (DigiStateOut & 8) != 0;
							return true;
					}
					case 19: //#19  (NOT: Fehlerbit Kurzschluß nach Gnd)
					{
							val = (DigiStateOut & 8) == 0;
							return true;
					}
					case 4: //#4  (block connection index 4 + n_in 0): Fehlerbit Kurzschluß nach Vcc
					{
							val = (DigiStateOut & 16) != 0;
							return true;
					}
					case 20: //#20  (NOT: Fehlerbit Kurzschluß nach Vcc)
					{
							val = (DigiStateOut & 16) == 0;
							return true;
					}
					case 5: //#5  (block connection index 5 + n_in 0): Thermoelement-Leitungsunterbrechung
					{
							val = (DigiStateOut & 32) != 0;
							return true;
					}
					case 21: //#21  (NOT: Thermoelement-Leitungsunterbrechung)
					{
							val = (DigiStateOut & 32) == 0;
							return true;
					}
					case 6: //#6  (block connection index 6 + n_in 0): Fehlerbit System-Checks
					{
							val = (DigiStateOut & 64) != 0;
							return true;
					}
					case 22: //#22  (NOT: Fehlerbit System-Checks)
					{
							val = (DigiStateOut & 64) == 0;
							return true;
					}
					// A temperature of exactly 0 reads as false; any other value, including a
					// negative one, reads as true.
					case 35: //#35: Temperatur gemessen am Thermoelement
					{
							val = (raw_t_var != 0);
							return true;
					}
					case 36: //#36: Kalt-Stelle: Temperatur am Sensor
					{
							val = (cj_t_var != 0);
							return true;
					}
					case 37: //#37: gemittelte Temperatur am Thermoelement
					{
							val = (mean_t_var != 0);
							return true;
					}
				}

            // Index 200 is handled in its own switch after the connection indexes; it has no
            // connection object in OutConnectionList.
            switch (valsel)
            {
                case 200: //Device-Status
                    {
                        val = (Status != 0);
                        return true;
                    }
            }
            return false;
        }

        /// <summary>
        /// Same index map as the bool overload. Bits come back as 1 or 0, and temperatures are
        /// truncated toward zero, so 23.9 becomes 23 and -0.5 becomes 0.
        /// </summary>
        public override bool GetConValue(int valsel, ref int val)
        {
				switch (valsel)
				{
					case 0: //#0  (block connection index 0 + n_in 0): Überschreitung
					{
							val = ((DigiStateOut & 1) != 0)?1:0;
							return true;
					}
					case 16: //#16  (NOT: Überschreitung)
					{
							val = ((DigiStateOut & 1) == 0)?1:0;
							return true;
					}
					case 1: //#1  (block connection index 1 + n_in 0): Innerhalb Hysterese
					{
							val = ((DigiStateOut & 2) != 0)?1:0;
							return true;
					}
					case 17: //#17  (NOT: Innerhalb Hysterese)
					{
							val = ((DigiStateOut & 2) == 0)?1:0;
							return true;
					}
					case 2: //#2  (block connection index 2 + n_in 0): Fehlerbit Lesefehler
					{
							val = ((DigiStateOut & 4) != 0)?1:0;
							return true;
					}
					case 18: //#18  (NOT: Fehlerbit Lesefehler)
					{
							val = ((DigiStateOut & 4) == 0)?1:0;
							return true;
					}
					case 3: //#3  (block connection index 3 + n_in 0): Fehlerbit Kurzschluß nach Gnd
					{
							val = ((DigiStateOut & 8) != 0)?1:0;
							return true;
					}
					case 19: //#19  (NOT: Fehlerbit Kurzschluß nach Gnd)
					{
							val = ((DigiStateOut & 8) == 0)?1:0;
							return true;
					}
					case 4: //#4  (block connection index 4 + n_in 0): Fehlerbit Kurzschluß nach Vcc
					{
							val = ((DigiStateOut & 16) != 0)?1:0;
							return true;
					}
					case 20: //#20  (NOT: Fehlerbit Kurzschluß nach Vcc)
					{
							val = ((DigiStateOut & 16) == 0)?1:0;
							return true;
					}
					case 5: //#5  (block connection index 5 + n_in 0): Thermoelement-Leitungsunterbrechung
					{
							val = ((DigiStateOut & 32) != 0)?1:0;
							return true;
					}
					case 21: //#21  (NOT: Thermoelement-Leitungsunterbrechung)
					{
							val = ((DigiStateOut & 32) == 0)?1:0;
							return true;
					}
					case 6: //#6  (block connection index 6 + n_in 0): Fehlerbit System-Checks
					{
							val = ((DigiStateOut & 64) != 0)?1:0;
							return true;
					}
					case 22: //#22  (NOT: Fehlerbit System-Checks)
					{
							val = ((DigiStateOut & 64) == 0)?1:0;
							return true;
					}
					case 35: //#35: Temperatur gemessen am Thermoelement
					{
							val = (int)(raw_t_var );
							return true;
					}
					case 36: //#36: Kalt-Stelle: Temperatur am Sensor
					{
							val = (int)(cj_t_var );
							return true;
					}
					case 37: //#37: gemittelte Temperatur am Thermoelement
					{
							val = (int)(mean_t_var );
							return true;
					}
				}

            switch (valsel)
            {
                case 200: //Device-Status
                    {
                        // Status is passed through as its integer value, not reduced to 0 or 1.
                        val = Status;
                        return true;
                    }
            }
            return false;
        }

        /// <summary>
        /// Same index map again, with floats. Inverted outputs are written as bit set ? 0 : 1,
        /// which gives the same result as the == 0 tests in the other overloads. Temperatures are
        /// returned without rounding.
        /// </summary>
        public override bool GetConValue(int valsel, ref float val)
        {
				switch (valsel)
				{
					case 0: //#0  (block connection index 0 + n_in 0): Überschreitung
					{
							val = ((DigiStateOut & 1) != 0)?1f:0;
							return true;
					}
					case 16: //#16  (NOT: Überschreitung)
					{
							val = ((DigiStateOut & 1) != 0)?0f:1f;
							return true;
					}
					case 1: //#1  (block connection index 1 + n_in 0): Innerhalb Hysterese
					{
							val = ((DigiStateOut & 2) != 0)?1f:0;
							return true;
					}
					case 17: //#17  (NOT: Innerhalb Hysterese)
					{
							val = ((DigiStateOut & 2) != 0)?0f:1f;
							return true;
					}
					case 2: //#2  (block connection index 2 + n_in 0): Fehlerbit Lesefehler
					{
							val = ((DigiStateOut & 4) != 0)?1f:0;
							return true;
					}
					case 18: //#18  (NOT: Fehlerbit Lesefehler)
					{
							val = ((DigiStateOut & 4) != 0)?0f:1f;
							return true;
					}
					case 3: //#3  (block connection index 3 + n_in 0): Fehlerbit Kurzschluß nach Gnd
					{
							val = ((DigiStateOut & 8) != 0)?1f:0;
							return true;
					}
					case 19: //#19  (NOT: Fehlerbit Kurzschluß nach Gnd)
					{
							val = ((DigiStateOut & 8) != 0)?0f:1f;
							return true;
					}
					case 4: //#4  (block connection index 4 + n_in 0): Fehlerbit Kurzschluß nach Vcc
					{
							val = ((DigiStateOut & 16) != 0)?1f:0;
							return true;
					}
					case 20: //#20  (NOT: Fehlerbit Kurzschluß nach Vcc)
					{
							val = ((DigiStateOut & 16) != 0)?0f:1f;
							return true;
					}
					case 5: //#5  (block connection index 5 + n_in 0): Thermoelement-Leitungsunterbrechung
					{
							val = ((DigiStateOut & 32) != 0)?1f:0;
							return true;
					}
					case 21: //#21  (NOT: Thermoelement-Leitungsunterbrechung)
					{
							val = ((DigiStateOut & 32) != 0)?0f:1f;
							return true;
					}
					case 6: //#6  (block connection index 6 + n_in 0): Fehlerbit System-Checks
					{
							val = ((DigiStateOut & 64) != 0)?1f:0;
							return true;
					}
					case 22: //#22  (NOT: Fehlerbit System-Checks)
					{
							val = ((DigiStateOut & 64) != 0)?0f:1f;
							return true;
					}
					case 35: //#35: Temperatur gemessen am Thermoelement
					{
							val = (float)(raw_t_var );
							return true;
					}
					case 36: //#36: Kalt-Stelle: Temperatur am Sensor
					{
							val = (float)(cj_t_var );
							return true;
					}
					case 37: //#37: gemittelte Temperatur am Thermoelement
					{
							val = (float)(mean_t_var );
							return true;
					}
				}

            switch (valsel)
            {
                case 200: //Device-Status
                    {
                        // Status is converted to float.
                        val = Status;
                        return true;
                    }
            }
            return false;
        }
        /// <summary>
        /// Reports the data type of an output index: digital for 0 to 6 and 16 to 22, float for 35
        /// to 37, and int for the Status index 200. This must stay in step with the index maps in
        /// GetConValue.
        /// </summary>
        public override BlockConnectionDataTyp GetOutConnectionDataTyp(int valsel)
        {
				switch (valsel)
				{
					case 0: //#0  (block connection index 0 + n_in 0): Überschreitung
					{
							return BlockConnectionDataTyp.dig_type;
					}
					case 16: //#16  (NOT: Überschreitung)
					{
							return BlockConnectionDataTyp.dig_type;
					}
					case 1: //#1  (block connection index 1 + n_in 0): Innerhalb Hysterese
					{
							return BlockConnectionDataTyp.dig_type;
					}
					case 17: //#17  (NOT: Innerhalb Hysterese)
					{
							return BlockConnectionDataTyp.dig_type;
					}
					case 2: //#2  (block connection index 2 + n_in 0): Fehlerbit Lesefehler
					{
							return BlockConnectionDataTyp.dig_type;
					}
					case 18: //#18  (NOT: Fehlerbit Lesefehler)
					{
							return BlockConnectionDataTyp.dig_type;
					}
					case 3: //#3  (block connection index 3 + n_in 0): Fehlerbit Kurzschluß nach Gnd
					{
							return BlockConnectionDataTyp.dig_type;
					}
					case 19: //#19  (NOT: Fehlerbit Kurzschluß nach Gnd)
					{
							return BlockConnectionDataTyp.dig_type;
					}
					case 4: //#4  (block connection index 4 + n_in 0): Fehlerbit Kurzschluß nach Vcc
					{
							return BlockConnectionDataTyp.dig_type;
					}
					case 20: //#20  (NOT: Fehlerbit Kurzschluß nach Vcc)
					{
							return BlockConnectionDataTyp.dig_type;
					}
					case 5: //#5  (block connection index 5 + n_in 0): Thermoelement-Leitungsunterbrechung
					{
							return BlockConnectionDataTyp.dig_type;
					}
					case 21: //#21  (NOT: Thermoelement-Leitungsunterbrechung)
					{
							return BlockConnectionDataTyp.dig_type;
					}
					case 6: //#6  (block connection index 6 + n_in 0): Fehlerbit System-Checks
					{
							return BlockConnectionDataTyp.dig_type;
					}
					case 22: //#22  (NOT: Fehlerbit System-Checks)
					{
							return BlockConnectionDataTyp.dig_type;
					}
					case 35: //#35: Temperatur gemessen am Thermoelement
					{
							return BlockConnectionDataTyp.float_type;
					}
					case 36: //#36: Kalt-Stelle: Temperatur am Sensor
					{
							return BlockConnectionDataTyp.float_type;
					}
					case 37: //#37: gemittelte Temperatur am Thermoelement
					{
							return BlockConnectionDataTyp.float_type;
					}
				}

            switch (valsel)
            {
                case 200: //Device-Status
                    {
                        return BlockConnectionDataTyp.int_type;
                    }
            }
            // No is also returned for negative indexes and for the gaps 7 to 15 and 23 to 34.
            return BlockConnectionDataTyp.No;
        }

        //Input Connections
        public override BlockConnectionDataTyp GetInConnectionDataTyp(int valsel)
        {
				// Input types by index: 0 is digital, 1 to 4 are float, and any other index gives
				// No, matching the DataType of the input connection objects.
				switch (valsel)
				{
					case 0: //#0: enable
					{
							return BlockConnectionDataTyp.dig_type;
					}
					case 1: //#1: line2
					{
							return BlockConnectionDataTyp.float_type;
					}
					case 2: //#2: line1
					{
							return BlockConnectionDataTyp.float_type;
					}
					case 3: //#3: filter time s
					{
							return BlockConnectionDataTyp.float_type;
					}
					case 4: //#4: T offset
					{
							return BlockConnectionDataTyp.float_type;
					}
				}

            return BlockConnectionDataTyp.No;
        }



    }

}
