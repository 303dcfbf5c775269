/*
 * Models a yearly timer function block on a device. It holds four 32-bit time settings (two on/off
 * pairs, T1 and T2) and three digital inputs packed into DigiStateIn, and it reports ten digital
 * outputs (five flags and their inverses) read from DigiStateOut. Every constructor runs
 * SetDefaults first, which also rebuilds the connection lists with all input links reset.
 * Configuration bytes are then read by InitBlockDetails and written by GetBlockDetails in the same
 * order: four time ints, then a BlockId/ValSel pair per input. BlockDataDetailsUpdate refreshes
 * only the four ints. The time property setters and WriteInValaue push values to the device at Id
 * * 200 plus a fixed offset.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading;

namespace valleLia.Blocks
{
    /// <summary>
    /// yearly timer
    /// </summary>
    public class umsrBlock_Zeit_Takt_Und_Alarm_Yearlytimer : umsrBlock
    {
		#region specific private variables
		/// <summary>
		/// Backing field for the first "on" time. InitBlockDetails and BlockDataDetailsUpdate
		/// assign it directly, so those paths never send the value back to the device; only the
		/// on_t1_var setter does.
		/// </summary>
		private int _on_t1_var;
		private int _off_t1_var;
		private int _on_t2_var;
		private int _off_t2_var;

		#endregion

		/// <summary>
		/// Block-specific status code 16 gets its own localized text, and every other code falls
		/// through to the base class lookup.
		/// </summary>
		protected override string GetInitStatusDescription(byte code)
		{
			switch (code)
			{
				case 16: return valleLia.Resources.API_Strings.ResourceManager.GetString("BF_zeit_takt_und_alarm__YEARLYTIMER__Status_FUNCTION_UNAVAILABLE", Resources.API_Strings.Culture);
				default: break;
			}
			return base.GetInitStatusDescription(code);
		}

        #region connections

		/// <summary>
		/// Input 0 maps to bit 0 of DigiStateIn. The three digital inputs share var_mem_offset_addr
		/// 60 because they are bits of one word, while their connection link offsets step by 2 (84,
		/// 86, 88), one per input, up to 96 for the last time input.
		/// </summary>
		public umsrBlockConnection Enable_Connection { get; set; } = new umsrBlockConnection
		{
			DataType = BlockConnectionDataTyp.dig_type,
			DefaultValue = "0",
			Desc = valleLia.Resources.API_Strings.BF_zeit_takt_und_alarm__YEARLYTIMER__din__ENABLE_Desc,
			BindingVar = "DigiStateIn_Bit0", 
			BindingConnectionVar = "Enable_Connection", 
			InIndex = 0,
			IsIn = true,
			Label = "enable", 
			conection_mem_offset_addr = 84, 
			var_mem_offset_addr = 60, 
			ConID = 0 
		};

        /// <summary>
        /// The block has an enable input. Loggers and block list entries recognize by this whether a block is enabled or disabled.
        /// </summary>
        public override bool HasEnableFunctionIn { get; set; } = true;

		/// <summary>
		/// Input 1 maps to bit 1 (mask 2) of the shared DigiStateIn word.
		/// </summary>
		public umsrBlockConnection Force_On_Connection { get; set; } = new umsrBlockConnection
		{
			DataType = BlockConnectionDataTyp.dig_type,
			DefaultValue = "0",
			Desc = valleLia.Resources.API_Strings.BF_zeit_takt_und_alarm__YEARLYTIMER__din__FORCE_ON_Desc,
			BindingVar = "DigiStateIn_Bit1", 
			BindingConnectionVar = "Force_On_Connection", 
			InIndex = 1,
			IsIn = true,
			Label = "force on", 
			conection_mem_offset_addr = 86, 
			var_mem_offset_addr = 60, 
			ConID = 1 
		};
		/// <summary>
		/// Input 2 maps to bit 2 (mask 4) of DigiStateIn.
		/// </summary>
		public umsrBlockConnection Force_Off_Connection { get; set; } = new umsrBlockConnection
		{
			DataType = BlockConnectionDataTyp.dig_type,
			DefaultValue = "0",
			Desc = valleLia.Resources.API_Strings.BF_zeit_takt_und_alarm__YEARLYTIMER__din__FORCE_OFF_Desc,
			BindingVar = "DigiStateIn_Bit2", 
			BindingConnectionVar = "Force_Off_Connection", 
			InIndex = 2,
			IsIn = true,
			Label = "force off", 
			conection_mem_offset_addr = 88, 
			var_mem_offset_addr = 60, 
			ConID = 2 
		};

		/// <summary>
		/// The first of four year-time inputs, numbered from ConID 32. Its var_mem_offset_addr of
		/// 68 equals on_t1_var_memaddr and the offset hard-coded in the on_t1_var setter, so all
		/// three must change together.
		/// </summary>
		public umsrBlockConnection On_T1_Connection { get; set; } = new umsrBlockConnection
		{
			DataType = BlockConnectionDataTyp.yeartimetyp,
			DefaultValue = "0",
			ShowDiagramLine = false,
			Desc = valleLia.Resources.API_Strings.BF_zeit_takt_und_alarm__YEARLYTIMER__nin__ON_T1__Desc,
			BindingVar = "on_t1_var", 
			BindingConnectionVar = "On_T1_Connection", 
			InIndex = 3,
			IsIn = true,
			Label = "On T1", 
			conection_mem_offset_addr = 90, 
			var_mem_offset_addr = 68, 
			ConID = 32 
		};
		/// <summary>
		/// Year-time input 4. Offset 72 matches off_t1_var_memaddr and the off_t1_var setter.
		/// </summary>
		public umsrBlockConnection Off_T1_Connection { get; set; } = new umsrBlockConnection
		{
			DataType = BlockConnectionDataTyp.yeartimetyp,
			DefaultValue = "0",
			ShowDiagramLine = false,
			Desc = valleLia.Resources.API_Strings.BF_zeit_takt_und_alarm__YEARLYTIMER__nin__OFF_T1__Desc,
			BindingVar = "off_t1_var", 
			BindingConnectionVar = "Off_T1_Connection", 
			InIndex = 4,
			IsIn = true,
			Label = "Off T1", 
			conection_mem_offset_addr = 92, 
			var_mem_offset_addr = 72, 
			ConID = 33 
		};
		/// <summary>
		/// Year-time input 5. Offset 76 matches on_t2_var_memaddr and the on_t2_var setter.
		/// </summary>
		public umsrBlockConnection On_T2_Connection { get; set; } = new umsrBlockConnection
		{
			DataType = BlockConnectionDataTyp.yeartimetyp,
			DefaultValue = "0",
			ShowDiagramLine = false,
			Desc = valleLia.Resources.API_Strings.BF_zeit_takt_und_alarm__YEARLYTIMER__nin__ON_T2__Desc,
			BindingVar = "on_t2_var", 
			BindingConnectionVar = "On_T2_Connection", 
			InIndex = 5,
			IsIn = true,
			Label = "On T2", 
			conection_mem_offset_addr = 94, 
			var_mem_offset_addr = 76, 
			ConID = 34 
		};
		/// <summary>
		/// Year-time input 6. Offset 80 matches off_t2_var_memaddr and the off_t2_var setter.
		/// </summary>
		public umsrBlockConnection Off_T2_Connection { get; set; } = new umsrBlockConnection
		{
			DataType = BlockConnectionDataTyp.yeartimetyp,
			DefaultValue = "0",
			ShowDiagramLine = false,
			Desc = valleLia.Resources.API_Strings.BF_zeit_takt_und_alarm__YEARLYTIMER__nin__OFF_T2__Desc,
			BindingVar = "off_t2_var", 
			BindingConnectionVar = "Off_T2_Connection", 
			InIndex = 6,
			IsIn = true,
			Label = "Off T2", 
			conection_mem_offset_addr = 96, 
			var_mem_offset_addr = 80, 
			ConID = 35 
		};

		/// <summary>
		/// Output 0 reads bit 0 of DigiStateOut. Outputs carry no connection link offset, because
		/// only inputs store a BlockId/ValSel link.
		/// </summary>
		public umsrBlockConnection Ison_OutConnection { get; set; } = new umsrBlockConnection
		{
			DataType = BlockConnectionDataTyp.dig_type,
			DefaultValue = "0",
			Desc = valleLia.Resources.API_Strings.BF_zeit_takt_und_alarm__YEARLYTIMER__dout__ISON_Desc,
			BindingVar = "DigiStateOut_Bit0", 
			BindingConnectionVar = "Ison_OutConnection", 
			InIndex = 0,
			IsIn = false,
			Label = "IsOn", 
			var_mem_offset_addr = 60, 
			ConID = 0 
		};
		/// <summary>
		/// Inverted outputs use index 16 plus the bit number. GetConValue answers valsel 16 with
		/// the negation of bit 0, so this output needs no state of its own.
		/// </summary>
		public umsrBlockConnection NotIson_Connection { get; set; } = new umsrBlockConnection
		{
			DataType = BlockConnectionDataTyp.dig_type,
			DefaultValue = "0",
			Desc = "Inverted: " + Resources.API_Strings.BF_zeit_takt_und_alarm__YEARLYTIMER__dout__ISON_Desc,
			ShowDiagramLine = false,
			IsNot = true, 
			BindingVar = "DigiStateOut_Bit16", 
			BindingConnectionVar = "NotIson_OutConnection", 
			CanInSet = true, 
			InIndex = 16,
			IsIn = false,
			Label = "", 
			var_mem_offset_addr = 60, 
			ConID = 16 
		};
		/// <summary>
		/// Output 1 reads bit 1 (mask 2) of DigiStateOut, and index 17 is its inverse.
		/// </summary>
		public umsrBlockConnection Isont1_OutConnection { get; set; } = new umsrBlockConnection
		{
			DataType = BlockConnectionDataTyp.dig_type,
			DefaultValue = "0",
			Desc = valleLia.Resources.API_Strings.BF_zeit_takt_und_alarm__YEARLYTIMER__dout__ISONT1_Desc,
			ShowDiagramLine = false,
			BindingVar = "DigiStateOut_Bit1", 
			BindingConnectionVar = "Isont1_OutConnection", 
			InIndex = 1,
			IsIn = false,
			Label = "IsOnT1", 
			var_mem_offset_addr = 60, 
			ConID = 1 
		};
		/// <summary>
		/// Inverse of output 1, answered by GetConValue case 17.
		/// </summary>
		public umsrBlockConnection NotIsont1_Connection { get; set; } = new umsrBlockConnection
		{
			DataType = BlockConnectionDataTyp.dig_type,
			DefaultValue = "0",
			Desc = "Inverted: " + Resources.API_Strings.BF_zeit_takt_und_alarm__YEARLYTIMER__dout__ISONT1_Desc,
			ShowDiagramLine = false,
			IsNot = true, 
			BindingVar = "DigiStateOut_Bit17", 
			BindingConnectionVar = "NotIsont1_OutConnection", 
			CanInSet = true, 
			InIndex = 17,
			IsIn = false,
			Label = "", 
			var_mem_offset_addr = 60, 
			ConID = 17 
		};
		/// <summary>
		/// Output 2 reads bit 2 (mask 4), and index 18 is its inverse.
		/// </summary>
		public umsrBlockConnection Isont2_OutConnection { get; set; } = new umsrBlockConnection
		{
			DataType = BlockConnectionDataTyp.dig_type,
			DefaultValue = "0",
			Desc = valleLia.Resources.API_Strings.BF_zeit_takt_und_alarm__YEARLYTIMER__dout__ISONT2_Desc,
			ShowDiagramLine = false,
			BindingVar = "DigiStateOut_Bit2", 
			BindingConnectionVar = "Isont2_OutConnection", 
			InIndex = 2,
			IsIn = false,
			Label = "IsOnT2", 
			var_mem_offset_addr = 60, 
			ConID = 2 
		};
		/// <summary>
		/// Inverse of output 2, answered by GetConValue case 18.
		/// </summary>
		public umsrBlockConnection NotIsont2_Connection { get; set; } = new umsrBlockConnection
		{
			DataType = BlockConnectionDataTyp.dig_type,
			DefaultValue = "0",
			Desc = "Inverted: " + Resources.API_Strings.BF_zeit_takt_und_alarm__YEARLYTIMER__dout__ISONT2_Desc,
			ShowDiagramLine = false,
			IsNot = true, 
			BindingVar = "DigiStateOut_Bit18", 
			BindingConnectionVar = "NotIsont2_OutConnection", 
			CanInSet = true, 
			InIndex = 18,
			IsIn = false,
			Label = "", 
			var_mem_offset_addr = 60, 
			ConID = 18 
		};
		/// <summary>
		/// Output 3 reads bit 3 (mask 8), and index 19 is its inverse.
		/// </summary>
		public umsrBlockConnection Isforce_OutConnection { get; set; } = new umsrBlockConnection
		{
			DataType = BlockConnectionDataTyp.dig_type,
			DefaultValue = "0",
			Desc = valleLia.Resources.API_Strings.BF_zeit_takt_und_alarm__YEARLYTIMER__dout__ISFORCE_Desc,
			ShowDiagramLine = false,
			BindingVar = "DigiStateOut_Bit3", 
			BindingConnectionVar = "Isforce_OutConnection", 
			InIndex = 3,
			IsIn = false,
			Label = "IsForce", 
			var_mem_offset_addr = 60, 
			ConID = 3 
		};
		/// <summary>
		/// Inverse of output 3, answered by GetConValue case 19.
		/// </summary>
		public umsrBlockConnection NotIsforce_Connection { get; set; } = new umsrBlockConnection
		{
			DataType = BlockConnectionDataTyp.dig_type,
			DefaultValue = "0",
			Desc = "Inverted: " + Resources.API_Strings.BF_zeit_takt_und_alarm__YEARLYTIMER__dout__ISFORCE_Desc,
			ShowDiagramLine = false,
			IsNot = true, 
			BindingVar = "DigiStateOut_Bit19", 
			BindingConnectionVar = "NotIsforce_OutConnection", 
			CanInSet = true, 
			InIndex = 19,
			IsIn = false,
			Label = "", 
			var_mem_offset_addr = 60, 
			ConID = 19 
		};
		/// <summary>
		/// Output 4 reads bit 4 (mask 16), and index 20 is its inverse.
		/// </summary>
		public umsrBlockConnection Isvalid_OutConnection { get; set; } = new umsrBlockConnection
		{
			DataType = BlockConnectionDataTyp.dig_type,
			DefaultValue = "0",
			Desc = valleLia.Resources.API_Strings.BF_zeit_takt_und_alarm__YEARLYTIMER__dout__ISVALID_Desc,
			ShowDiagramLine = false,
			BindingVar = "DigiStateOut_Bit4", 
			BindingConnectionVar = "Isvalid_OutConnection", 
			InIndex = 4,
			IsIn = false,
			Label = "IsValid", 
			var_mem_offset_addr = 60, 
			ConID = 4 
		};
		/// <summary>
		/// Inverse of output 4, answered by GetConValue case 20.
		/// </summary>
		public umsrBlockConnection NotIsvalid_Connection { get; set; } = new umsrBlockConnection
		{
			DataType = BlockConnectionDataTyp.dig_type,
			DefaultValue = "0",
			Desc = "Inverted: " + Resources.API_Strings.BF_zeit_takt_und_alarm__YEARLYTIMER__dout__ISVALID_Desc,
			ShowDiagramLine = false,
			IsNot = true, 
			BindingVar = "DigiStateOut_Bit20", 
			BindingConnectionVar = "NotIsvalid_OutConnection", 
			CanInSet = true, 
			InIndex = 20,
			IsIn = false,
			Label = "", 
			var_mem_offset_addr = 60, 
			ConID = 20 
		};
        #endregion

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="dev">device where block is included in</param>
		public umsrBlock_Zeit_Takt_Und_Alarm_Yearlytimer(valleLia.umsrSystem.umsrDevice dev) : base(dev)
		{ 
			// Defaults are applied and the connection lists built even when no id or configuration
			// is given.
			SetDefaults();
		}

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="dev">device where block is included in</param>
		/// <param name="id">ID of block on device</param>
        /// <param name="ExtCode">The exact type of a block cann be defined by an external code. It cannot be changed later</param>
		public umsrBlock_Zeit_Takt_Und_Alarm_Yearlytimer(valleLia.umsrSystem.umsrDevice dev, byte id, int ExtCode = 0) : base(dev)
		{
			// Id is set before SetDefaults because the time setters that SetDefaults calls compute
			// device addresses from Id.
			this.Id = id;
			SetDefaults();
            // SetDefaults already ran InitByExtCode, but at that point the external code was not
            // yet stored. Calling it again after the assignment applies the given code.
            this.MetaInfo.ExtCode = ExtCode;
            InitByExtCode();
		}

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="dev">device where block is included in</param>
		/// <param name="id">ID of block on device</param>
		/// <param name="ba">byte array with config data</param>
		public umsrBlock_Zeit_Takt_Und_Alarm_Yearlytimer(valleLia.umsrSystem.umsrDevice dev, byte id, byte[] ba) : base(dev)
		{
			// The order matters here: SetDefaults resets every input link to 255/0, so BlockInit
			// must run afterwards for the loaded configuration to survive.
			this.Id = id;
			SetDefaults();
			this.BlockInit(id, ba);
			InitByExtCode();
		}

		/// <summary>
		/// default value of special function block
		/// </summary>
		public override void SetDefaults()
		{
			// Length of this block's data, set before the group and function codes.
			this.DataLength = 24;

			this.BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_ZEIT_TAKT_UND_ALARM;
			this.BlockName = valleLia.Resources.API_Strings.BFGroup__zeit_takt_und_alarm__Name;
			this.BlockLabel = "t";
			this.BlockDesc = valleLia.Resources.API_Strings.BFGroup__zeit_takt_und_alarm__Desc;

			this.FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ZEIT_TAKT_UND_ALARM_YEARLYTIMER;
			this.Name = valleLia.Resources.API_Strings.BF_zeit_takt_und_alarm__YEARLYTIMER__Name;
			this.Desc = valleLia.Resources.API_Strings.BF_zeit_takt_und_alarm__YEARLYTIMER__Desc;
			this.Label = "YearT";
			this.SymbolFile = "block_image/yearlytimer.png";
			this.SymbolFileOrg = "block_image/yearlytimer.png";
			ValueVataTyp = 0;
			MetaInfo.Format = 3;
			MetaInfo.Name = valleLia.Resources.API_Strings.BF_zeit_takt_und_alarm__YEARLYTIMER__DefaultName;
			MetaInfo.PosX = 0;
			MetaInfo.PosY = 0;
			MetaInfo.ImgAlt = 0;
			MetaInfo.SizeY = 100;
			MetaInfo.Unit = "";
			// All setting bits start set, because 65535 is the full 16-bit mask.
			MetaInfo.Setting = 65535;

			Param										= 0;
			// The null-conditional call skips notification when no bit-field wrapper exists, so
			// the reset Param still stays at 0.
			ParamBitField?.AllPropertychanged();

			DigiStateIn									= 0;
			DigiStateIn										= 0;
			// These go through the property setters, which act only when the value differs. On a
			// new block the fields are already 0, so nothing happens. If SetDefaults runs again
			// after times were set and a device with commands is attached, each nonzero time is
			// sent to the device as 0.
			on_t1_var										= 0;
			off_t1_var										= 0;
			on_t2_var										= 0;
			off_t2_var										= 0;

			
			// Rebuilds both connection arrays and clears every input link, so any previously
			// loaded BlockId/ValSel values are lost.
			InitConnektionLists();
			InitByExtCode();
		}

		/// <summary>
		/// Reads 30 bytes starting at pos and advances pos by 30: four little- or big-endian
		/// (machine order, per BitConverter) int32 times at pos+0, +4, +8 and +12, then seven
		/// BlockId/ValSel byte pairs in InIndex order 0 to 6. For example, starting at pos 10, the
		/// ints sit at 10, 14, 18 and 22, the links at 26 to 39, and pos ends at 40. Fields are set
		/// directly, with no device write or change notification.
		/// </summary>
		public override void InitBlockDetails(byte id, byte[] ba, ref int pos)
		{
			_on_t1_var = BitConverter.ToInt32(ba, pos);
			pos += 4;
			_off_t1_var = BitConverter.ToInt32(ba, pos);
			pos += 4;
			_on_t2_var = BitConverter.ToInt32(ba, pos);
			pos += 4;
			_off_t2_var = BitConverter.ToInt32(ba, pos);
			pos += 4;

			// The link pairs follow the same input order as inlist in InitConnektionLists, so
			// reordering inputs there must be mirrored here and in GetBlockDetails.
			Enable_Connection.BlockId						= ba[pos];
			pos++;
			Enable_Connection.ValSel						= ba[pos];
			pos++;
			Force_On_Connection.BlockId						= ba[pos];
			pos++;
			Force_On_Connection.ValSel						= ba[pos];
			pos++;
			Force_Off_Connection.BlockId					= ba[pos];
			pos++;
			Force_Off_Connection.ValSel						= ba[pos];
			pos++;

			On_T1_Connection.BlockId						= ba[pos];
			pos++;
			On_T1_Connection.ValSel							= ba[pos];
			pos++;
			Off_T1_Connection.BlockId						= ba[pos];
			pos++;
			Off_T1_Connection.ValSel						= ba[pos];
			pos++;
			On_T2_Connection.BlockId						= ba[pos];
			pos++;
			On_T2_Connection.ValSel							= ba[pos];
			pos++;
			Off_T2_Connection.BlockId						= ba[pos];
			pos++;
			Off_T2_Connection.ValSel						= ba[pos];
			pos++;
		}

		/// <summary>
		/// Consumes exactly 16 bytes (the four time ints, in configuration order) and raises
		/// PropertyChanged only for values that actually changed. The backing fields are written
		/// directly, so values coming from the device are not echoed back through the setters.
		/// </summary>
		public override void BlockDataDetailsUpdate(byte[] ba, ref int pos)
		{
			int var = 0;
			var = BitConverter.ToInt32(ba, pos);
			pos += 4;
			// Comparing first avoids spurious notifications when the device reports an unchanged
			// value.
			if (_on_t1_var != var)
			{
				_on_t1_var = var;
				OnPropertyChanged(new PropertyChangedEventArgs("on_t1_var"));
			}
			var = BitConverter.ToInt32(ba, pos);
			pos += 4;
			if (_off_t1_var != var)
			{
				_off_t1_var = var;
				OnPropertyChanged(new PropertyChangedEventArgs("off_t1_var"));
			}
			var = BitConverter.ToInt32(ba, pos);
			pos += 4;
			if (_on_t2_var != var)
			{
				_on_t2_var = var;
				OnPropertyChanged(new PropertyChangedEventArgs("on_t2_var"));
			}
			var = BitConverter.ToInt32(ba, pos);
			pos += 4;
			if (_off_t2_var != var)
			{
				_off_t2_var = var;
				OnPropertyChanged(new PropertyChangedEventArgs("off_t2_var"));
			}
		}

		/// <summary>
		/// The exact inverse of InitBlockDetails. It writes 30 bytes at pos and advances pos by 30,
		/// so the caller's buffer needs at least pos + 30 bytes or Buffer.BlockCopy and the indexer
		/// will throw.
		/// </summary>
		public override void GetBlockDetails(byte id, byte[] ba, ref int pos)
		{
			byte[] conf = BitConverter.GetBytes(on_t1_var);
			Buffer.BlockCopy(conf, 0, ba, pos, conf.Length);
			pos += 4;
			conf = BitConverter.GetBytes(off_t1_var);
			Buffer.BlockCopy(conf, 0, ba, pos, conf.Length);
			pos += 4;
			conf = BitConverter.GetBytes(on_t2_var);
			Buffer.BlockCopy(conf, 0, ba, pos, conf.Length);
			pos += 4;
			conf = BitConverter.GetBytes(off_t2_var);
			Buffer.BlockCopy(conf, 0, ba, pos, conf.Length);
			pos += 4;

			// The link bytes come from the connection objects, so after InitConnektionLists they
			// are 255/0 until a configuration is loaded or edited.
			ba[pos] = Enable_Connection.BlockId;
			pos++;
			ba[pos] = Enable_Connection.ValSel;
			pos++;
			ba[pos] = Force_On_Connection.BlockId;
			pos++;
			ba[pos] = Force_On_Connection.ValSel;
			pos++;
			ba[pos] = Force_Off_Connection.BlockId;
			pos++;
			ba[pos] = Force_Off_Connection.ValSel;
			pos++;

			ba[pos] = On_T1_Connection.BlockId;
			pos++;
			ba[pos] = On_T1_Connection.ValSel;
			pos++;
			ba[pos] = Off_T1_Connection.BlockId;
			pos++;
			ba[pos] = Off_T1_Connection.ValSel;
			pos++;
			ba[pos] = On_T2_Connection.BlockId;
			pos++;
			ba[pos] = On_T2_Connection.ValSel;
			pos++;
			ba[pos] = Off_T2_Connection.BlockId;
			pos++;
			ba[pos] = Off_T2_Connection.ValSel;
			pos++;
		}


		/// <summary>
		/// Each digital input property tests and sets one bit of DigiStateIn: enable uses 1, force
		/// on uses 2, force off uses 4. The setter changes the word and raises a notification under
		/// its own name only when the bit actually flips.
		/// </summary>
		public bool digin_Enable { get { return ((DigiStateIn & 1) != 0); } set { bool old = ((DigiStateIn & 1) != 0); if (value != old) { if (value) DigiStateIn |= 1; else DigiStateIn &= 0xFFFE; OnPropertyChanged("digin_Enable"); } } }
        /// <summary>
        /// Returns true if the block is enabled by any function
        /// </summary>
        public override bool IsEnableInSet { get { return (this.DigiStateIn_Bit0 != 0); } set { } }
		public bool digin_Force_On { get { return ((DigiStateIn & 2) != 0); } set { bool old = ((DigiStateIn & 2) != 0); if (value != old) { if (value) DigiStateIn |= 2; else DigiStateIn &= 0xFFFD; OnPropertyChanged("digin_Force_On"); } } }
		public bool digin_Force_Off { get { return ((DigiStateIn & 4) != 0); } set { bool old = ((DigiStateIn & 4) != 0); if (value != old) { if (value) DigiStateIn |= 4; else DigiStateIn &= 0xFFFB; OnPropertyChanged("digin_Force_Off"); } } }
		/// <summary>
		/// Read-only views of DigiStateOut bits 0 to 4, matching output ConIDs 0 to 4.
		/// </summary>
		public bool digout_Ison { get { return ((DigiStateOut & 1) != 0); } }
		public bool digout_Isont1 { get { return ((DigiStateOut & 2) != 0); } }
		public bool digout_Isont2 { get { return ((DigiStateOut & 4) != 0); } }
		public bool digout_Isforce { get { return ((DigiStateOut & 8) != 0); } }
		public bool digout_Isvalid { get { return ((DigiStateOut & 16) != 0); } }
		/// <summary>
		/// On change, sends the 4-byte value to device address Id * 200 + 68 (for example, Id 3
		/// gives 668) before updating the field and notifying. Without a device or command object,
		/// only the local value changes.
		/// </summary>
		public int on_t1_var { get { return _on_t1_var; } set { if (_on_t1_var != value) 
				{
                    if ((this.Device != null) && (this.Device.commands != null))
                        this.Device.commands.umsr_BlockSetBlockConfig((uint)Id * 200 + (uint)68/*EE_Adresse*/, 4, BitConverter.GetBytes(value));

					_on_t1_var = value;
					OnPropertyChanged(new PropertyChangedEventArgs("on_t1_var"));
				} } }
		/// <summary>
		/// Same pattern at offset 72, so Id 3 writes to 672.
		/// </summary>
		public int off_t1_var { get { return _off_t1_var; } set { if (_off_t1_var != value) 
				{
                    if ((this.Device != null) && (this.Device.commands != null))
                        this.Device.commands.umsr_BlockSetBlockConfig((uint)Id * 200 + (uint)72/*EE_Adresse*/, 4, BitConverter.GetBytes(value));

					_off_t1_var = value;
					OnPropertyChanged(new PropertyChangedEventArgs("off_t1_var"));
				} } }
		/// <summary>
		/// Same pattern at offset 76.
		/// </summary>
		public int on_t2_var { get { return _on_t2_var; } set { if (_on_t2_var != value) 
				{
                    if ((this.Device != null) && (this.Device.commands != null))
                        this.Device.commands.umsr_BlockSetBlockConfig((uint)Id * 200 + (uint)76/*EE_Adresse*/, 4, BitConverter.GetBytes(value));

					_on_t2_var = value;
					OnPropertyChanged(new PropertyChangedEventArgs("on_t2_var"));
				} } }
		/// <summary>
		/// Same pattern at offset 80.
		/// </summary>
		public int off_t2_var { get { return _off_t2_var; } set { if (_off_t2_var != value) 
				{
                    if ((this.Device != null) && (this.Device.commands != null))
                        this.Device.commands.umsr_BlockSetBlockConfig((uint)Id * 200 + (uint)80/*EE_Adresse*/, 4, BitConverter.GetBytes(value));

					_off_t2_var = value;
					OnPropertyChanged(new PropertyChangedEventArgs("off_t2_var"));
				} } }

        /// <summary>
        /// Offsets used only by WriteInValaue. They must match the constants hard-coded in the
        /// setters and the connections' var_mem_offset_addr, or the two write paths would target
        /// different addresses.
        /// </summary>
        public int on_t1_var_memaddr = 68;
        public int off_t1_var_memaddr = 72;
        public int on_t2_var_memaddr = 76;
        public int off_t2_var_memaddr = 80;


		/// <summary>
		/// Resets all seven input links to BlockId 255 / ValSel 0 and builds the arrays in InIndex
		/// order. It counts 3 digital and 4 numeric inputs (yeartimetyp counts as numeric because
		/// it is not dig_type) and 10 digital and 0 numeric outputs. Each connection is given a
		/// back-reference to this block. The internal variable list ends up empty.
		/// </summary>
		public void InitConnektionLists()
		{
			List<umsrBlockConnection> inlist = new List<umsrBlockConnection>();
			List<umsrBlockConnection> outlist = new List<umsrBlockConnection>();
			List<umsrInternVarDesc> internvarlist = new List<umsrInternVarDesc>();

			Enable_Connection.BlockId = 255;
			Enable_Connection.ValSel = 0;
			inlist.Add(Enable_Connection);
			Force_On_Connection.BlockId = 255;
			Force_On_Connection.ValSel = 0;
			inlist.Add(Force_On_Connection);
			Force_Off_Connection.BlockId = 255;
			Force_Off_Connection.ValSel = 0;
			inlist.Add(Force_Off_Connection);

			On_T1_Connection.BlockId = 255;
			On_T1_Connection.ValSel = 0;
			inlist.Add(On_T1_Connection);
			Off_T1_Connection.BlockId = 255;
			Off_T1_Connection.ValSel = 0;
			inlist.Add(Off_T1_Connection);
			On_T2_Connection.BlockId = 255;
			On_T2_Connection.ValSel = 0;
			inlist.Add(On_T2_Connection);
			Off_T2_Connection.BlockId = 255;
			Off_T2_Connection.ValSel = 0;
			inlist.Add(Off_T2_Connection);

			outlist.Add(Ison_OutConnection);
			outlist.Add(NotIson_Connection);

			outlist.Add(Isont1_OutConnection);
			outlist.Add(NotIsont1_Connection);

			outlist.Add(Isont2_OutConnection);
			outlist.Add(NotIsont2_Connection);

			outlist.Add(Isforce_OutConnection);
			outlist.Add(NotIsforce_Connection);

			outlist.Add(Isvalid_OutConnection);
			outlist.Add(NotIsvalid_Connection);
			
			// The counts are derived from the lists rather than fixed, so adding a connection to a
			// list updates them automatically.
			this.NumericOutConnectionCount = (from b in outlist where b.DataType != BlockConnectionDataTyp.dig_type select b).Count();
			this.NumericInConnectionCout = (from b in inlist where b.DataType != BlockConnectionDataTyp.dig_type select b).Count();
			this.DigitalOutConnectionCount = (from b in outlist where b.DataType == BlockConnectionDataTyp.dig_type select b).Count();
			this.DigitalInConnectionCount = (from b in inlist where b.DataType == BlockConnectionDataTyp.dig_type select b).Count();

			foreach (umsrBlockConnection cc in inlist)
			{
				cc.parentblock = this;
			}
			foreach (umsrBlockConnection cc in outlist)
			{
				cc.parentblock = this;
			}
			this.InConnectionList = inlist.ToArray();
			this.OutConnectionList = outlist.ToArray();
			this.InternVariableList = internvarlist.ToArray();
		}

		/// <summary>
		/// Returns the value of an input connection, which is defined by his index.
		/// </summary>
		/// <param name="valsel">Index of connection</param>
		/// <param name="val">Returned value</param>
		/// <returns>If connection is not supported "false" will be returned</returns>
		public override bool GetInConValue(int valsel, ref bool val)
		{
			// valsel equals the input's InIndex. Inputs 0 to 2 report their DigiStateIn bit, and
			// the time inputs report true when nonzero. Any other index leaves val untouched and
			// returns false.
			switch (valsel)
			{
				case 0:
					val = (DigiStateIn & 1) != 0;
					return true;
				case 1:
					val = ((DigiStateIn & 2) != 0);
					return true;
				case 2:
					val = ((DigiStateIn & 4) != 0);
					return true;
				case 3:
					val = on_t1_var != 0;
					return true;
				case 4:
					val = off_t1_var != 0;
					return true;
				case 5:
					val = on_t2_var != 0;
					return true;
				case 6:
					val = off_t2_var != 0;
					return true;
				default:
					break;
			}
			return false;
		}

		/// <summary>
		/// Returns the value of an input connection, which is defined by his index.
		/// </summary>
		/// <param name="valsel">Index of connection</param>
		/// <param name="val">Returned value</param>
		/// <returns>If connection is not supported "false" will be returned</returns>
		public override bool GetInConValue(int valsel, ref int val)
		{
			// Digital inputs yield 0 or 1 and time inputs yield their raw int. An unknown index
			// returns false with val unchanged.
			switch (valsel)
			{
				case 0:
					val = (DigiStateIn & 1) != 0 ? 1 : 0;
					return true;
				case 1:
					val = ((DigiStateIn & 2) != 0 ? 1 : 0);
					return true;
				case 2:
					val = ((DigiStateIn & 4) != 0 ? 1 : 0);
					return true;
				case 3:
					val = on_t1_var;
					return true;
				case 4:
					val = off_t1_var;
					return true;
				case 5:
					val = on_t2_var;
					return true;
				case 6:
					val = off_t2_var;
					return true;
				default:
					break;
			}
			return false;
		}
		/// <summary>
		/// Returns the value of an input connection, which is defined by his index.
		/// </summary>
		/// <param name="valsel">Index of connection</param>
		/// <param name="val">Returned value</param>
		/// <returns>If connection is not supported "false" will be returned</returns>
		public override bool GetInConValue(int valsel, ref float val)
		{
			// Time values are converted from int to float. Values above 2^24 in magnitude can lose
			// precision, for example 16777217 becomes 16777216.
			switch (valsel)
			{
				case 0:
					val = (DigiStateIn & 1) != 0 ? 1F : 0F;
					return true;
				case 1:
					val = ((DigiStateIn & 2) != 0 ? 1F : 0F);
					return true;
				case 2:
					val = ((DigiStateIn & 4) != 0 ? 1F : 0F);
					return true;
				case 3:
					val = on_t1_var;
					return true;
				case 4:
					val = off_t1_var;
					return true;
				case 5:
					val = on_t2_var;
					return true;
				case 6:
					val = off_t2_var;
					return true;
				default:
					break;
			}
			return false;
		}

		/// <summary>
		/// Returns the value of an input connection, which is defined by his index.
		/// </summary>
		/// <param name="valsel">Index of connection</param>
		/// <returns>The value</returns>
		public override double GetInConValue(int valsel)
		{
			// Unlike the ref overloads, an unknown index returns 0, which cannot be told apart
			// from a real zero value.
			switch (valsel)
			{
				case 0:
					return (DigiStateIn & 1) == 0 ? 0d : 1d;
				case 1:
					return ((DigiStateIn & 2) == 0 ? 0d : 1d);
				case 2:
					return ((DigiStateIn & 4) == 0 ? 0d : 1d);
				case 3:
					return on_t1_var;
				case 4:
					return off_t1_var;
				case 5:
					return on_t2_var;
				case 6:
					return off_t2_var;
				default: return 0;
			}
		}

		/// <summary>
		/// For time inputs, true stores 1 and false stores 0 through the property setters, so any
		/// change is also sent to the device when one is attached.
		/// </summary>
		public override void SetInConValue(int valsel, bool val)
		{
			switch (valsel)
			{
				case 0:
					// Clearing uses a 16-bit mask with one bit removed, such as 0xFFFE for bit 0.
					// Setting ORs the bit in.
					if (val)
						DigiStateIn |= 1;
					else
						DigiStateIn &= 0xFFFE;
					break;
				case 1:
					if (val)
						DigiStateIn |= 2;
					else
						DigiStateIn &= 0xFFFD;
					break;
				case 2:
					if (val)
						DigiStateIn |= 4;
					else
						DigiStateIn &= 0xFFFB;
					break;
				case 3:
					on_t1_var = val ? 1 : 0;
					break;
				case 4:
					off_t1_var = val ? 1 : 0;
					break;
				case 5:
					on_t2_var = val ? 1 : 0;
					break;
				case 6:
					off_t2_var = val ? 1 : 0;
					break;
				default: break;
			}
		}

		/// <summary>
		/// Any nonzero value sets a digital bit. Time inputs take the int unchanged via their
		/// setters, with the device write on change.
		/// </summary>
		public override void SetInConValue(int valsel, int val)
		{
			switch (valsel)
			{
				case 0:
					if (val != 0)
						DigiStateIn |= 1;
					else
						DigiStateIn &= 0xFFFE;
					break;
				case 1:
					if (val != 0)
						DigiStateIn |= 2;
					else
						DigiStateIn &= 0xFFFD;
					break;
				case 2:
					if (val != 0)
						DigiStateIn |= 4;
					else
						DigiStateIn &= 0xFFFB;
					break;
				case 3:
					on_t1_var = val;
					break;
				case 4:
					off_t1_var = val;
					break;
				case 5:
					on_t2_var = val;
					break;
				case 6:
					off_t2_var = val;
					break;
				default: break;
			}
		}

		/// <summary>
		/// The float-to-int cast truncates toward zero, so 12.9 stores 12 and -1.5 stores -1. A
		/// digital bit is set for any value other than exactly 0.
		/// </summary>
		public override void SetInConValue(int valsel, float val)
		{
			switch (valsel)
			{
				case 0:
					if (val != 0F)
						DigiStateIn |= 1;
					else
						DigiStateIn &= 0xFFFE;
					break;
				case 1:
					if (val != 0F)
						DigiStateIn |= 2;
					else
						DigiStateIn &= 0xFFFD;
					break;
				case 2:
					if (val != 0F)
						DigiStateIn |= 4;
					else
						DigiStateIn &= 0xFFFB;
					break;
				case 3:
					on_t1_var = (int)val;
					break;
				case 4:
					off_t1_var = (int)val;
					break;
				case 5:
					on_t2_var = (int)val;
					break;
				case 6:
					off_t2_var = (int)val;
					break;
				default: break;
			}
		}

		/// <summary>
		/// Sends one input's current value to the device. It waits up to 1000 ms for the shared
		/// DataUpdateLock and returns without writing if the lock is not obtained.
		/// </summary>
		public override void WriteInValaue(int valsel)
		{
            if (!System.Threading.Monitor.TryEnter(umsrBlock.DataUpdateLock, 1000))
                return;          

            try
			{
				byte[] val = null;
				Int32 conif_set = 0;
				switch (valsel)
				{
						// The three digital inputs share one word, so writing any of them sends
						// the whole DigiStateIn at DigiStateInAddrOffset.
						case 0:
						case 1:
						case 2:
						{
							val = BitConverter.GetBytes(DigiStateIn);
							conif_set = DigiStateInAddrOffset;
						}
						break;
					case 3:
						{
							val = BitConverter.GetBytes(on_t1_var);
							conif_set = on_t1_var_memaddr;
						}
						break;
					// The address is Id * 200 plus the offset, so for Id 2 and valsel 4 the write
					// goes to 400 + 72 = 472.
					case 4:
						{
							val = BitConverter.GetBytes(off_t1_var);
							conif_set = off_t1_var_memaddr;
						}
						break;
					case 5:
						{
							val = BitConverter.GetBytes(on_t2_var);
							conif_set = on_t2_var_memaddr;
						}
						break;
					case 6:
						{
							val = BitConverter.GetBytes(off_t2_var);
							conif_set = off_t2_var_memaddr;
						}
						break;
				}
				// val stays null for any valsel outside 0 to 6, so nothing is sent.
				if (val != null)
					Device.commands.umsr_BlockSetBlockConfig((uint)Id * 200 + (uint)conif_set/*EE_Adresse*/, (uint)val.Length, val);
			}
			finally
			{
				// The finally block releases the lock only after TryEnter succeeded, because the
				// early return happens before the try.
				Monitor.Exit(umsrBlock.DataUpdateLock);
			}
		}

		/// <summary>
		/// Indices 0 to 4 report DigiStateOut bits 0 to 4, indices 16 to 20 report their negations,
		/// and 200 reports whether Status is nonzero. For example, with DigiStateOut = 9 (bits 0
		/// and 3 set), valsel 0 and 3 give true, while 16 and 19 give false and 17 gives true.
		/// </summary>
		public override bool GetConValue(int valsel, ref bool val)
		{
			switch (valsel)
			{
				case 0:
					val = ((DigiStateOut & 1) != 0);
					return true;
				case 16:
					val = !((DigiStateOut & 1) != 0);
					return true;
				case 1:
					val = ((DigiStateOut & 2) != 0);
					return true;
				case 17:
					val = !((DigiStateOut & 2) != 0);
					return true;
				case 2:
					val = ((DigiStateOut & 4) != 0);
					return true;
				case 18:
					val = !((DigiStateOut & 4) != 0);
					return true;
				case 3:
					val = ((DigiStateOut & 8) != 0);
					return true;
				case 19:
					val = !((DigiStateOut & 8) != 0);
					return true;
				case 4:
					val = ((DigiStateOut & 16) != 0);
					return true;
				case 20:
					val = !((DigiStateOut & 16) != 0);
					return true;
				case 200:
					val = Status != 0;
					return true;
			}
			return false;
		}

		/// <summary>
		/// Same mapping as the bool overload, as 0 or 1. Index 200 returns the raw Status value
		/// rather than a flag.
		/// </summary>
		public override bool GetConValue(int valsel, ref int val)
		{
			switch (valsel)
			{
				case 0:
					val = ((DigiStateOut & 1) != 0 ? 1 : 0);
					return true;
				case 16:
					val = ((DigiStateOut & 1) != 0 ? 0 : 1);
					return true;
				case 1:
					val = ((DigiStateOut & 2) != 0 ? 1 : 0);
					return true;
				case 17:
					val = ((DigiStateOut & 2) != 0 ? 0 : 1);
					return true;
				case 2:
					val = ((DigiStateOut & 4) != 0 ? 1 : 0);
					return true;
				case 18:
					val = ((DigiStateOut & 4) != 0 ? 0 : 1);
					return true;
				case 3:
					val = ((DigiStateOut & 8) != 0 ? 1 : 0);
					return true;
				case 19:
					val = ((DigiStateOut & 8) != 0 ? 0 : 1);
					return true;
				case 4:
					val = ((DigiStateOut & 16) != 0 ? 1 : 0);
					return true;
				case 20:
					val = ((DigiStateOut & 16) != 0 ? 0 : 1);
					return true;
				case 200:
					val = Status;
					return true;
			}
			return false;
		}

		/// <summary>
		/// Same mapping as the int overload, with results stored as float.
		/// </summary>
		public override bool GetConValue(int valsel, ref float val)
		{
			switch (valsel)
			{
				case 0:
					val = ((DigiStateOut & 1) != 0 ? 1 : 0);
					return true;
				case 16:
					val = ((DigiStateOut & 1) != 0 ? 0 : 1);
					return true;
				case 1:
					val = ((DigiStateOut & 2) != 0 ? 1 : 0);
					return true;
				case 17:
					val = ((DigiStateOut & 2) != 0 ? 0 : 1);
					return true;
				case 2:
					val = ((DigiStateOut & 4) != 0 ? 1 : 0);
					return true;
				case 18:
					val = ((DigiStateOut & 4) != 0 ? 0 : 1);
					return true;
				case 3:
					val = ((DigiStateOut & 8) != 0 ? 1 : 0);
					return true;
				case 19:
					val = ((DigiStateOut & 8) != 0 ? 0 : 1);
					return true;
				case 4:
					val = ((DigiStateOut & 16) != 0 ? 1 : 0);
					return true;
				case 20:
					val = ((DigiStateOut & 16) != 0 ? 0 : 1);
					return true;
				case 200:
					val = Status;
					return true;
			}
			return false;
		}

		

		/// <summary>
		/// Every digital output index and its inverse report dig_type, and status index 200 reports
		/// int_type. Any other index returns No, which callers can use to reject unknown selectors.
		/// </summary>
		public override BlockConnectionDataTyp GetOutConnectionDataTyp(int valsel)
		{
			switch (valsel)
			{
				case 0:
					return BlockConnectionDataTyp.dig_type;
				case 16:
					return BlockConnectionDataTyp.dig_type;
				case 1:
					return BlockConnectionDataTyp.dig_type;
				case 17:
					return BlockConnectionDataTyp.dig_type;
				case 2:
					return BlockConnectionDataTyp.dig_type;
				case 18:
					return BlockConnectionDataTyp.dig_type;
				case 3:
					return BlockConnectionDataTyp.dig_type;
				case 19:
					return BlockConnectionDataTyp.dig_type;
				case 4:
					return BlockConnectionDataTyp.dig_type;
				case 20:
					return BlockConnectionDataTyp.dig_type;
				case 200:
					return BlockConnectionDataTyp.int_type;
			}
			return BlockConnectionDataTyp.No;
		}

		/// <summary>
		/// Mirrors InitConnektionLists: inputs 0 to 2 are digital, and 3 to 6 are year-time values.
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
					return BlockConnectionDataTyp.yeartimetyp;
				case 4:
					return BlockConnectionDataTyp.yeartimetyp;
				case 5:
					return BlockConnectionDataTyp.yeartimetyp;
				case 6:
					return BlockConnectionDataTyp.yeartimetyp;
			}
			return BlockConnectionDataTyp.No;
		}
	}
}
