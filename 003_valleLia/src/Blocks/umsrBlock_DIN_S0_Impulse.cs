// auto generated Code 

using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.ComponentModel;


namespace valleLia.Blocks
{
	/// <summary>
	/// Describes one S0 impulse-input block: five input connections, nine output connections and
	/// five internal variables, each mapped to a fixed byte offset inside the block's 200-byte slot
	/// in device memory (slot base is Id * 200). Values move three ways: InitBlockDetails and
	/// BlockDataDetailsUpdate read them from a byte array, GetBlockDetails writes them back in the
	/// same order, and the property setters and WriteInValaue send single values to the device.
	/// </summary>
	public class umsrBlock_DIN_S0_Impulse : umsrBlock
	{
		/// <summary>
		/// Only the two codes below get texts specific to this block; any other code falls through
		/// to the base class text.
		/// </summary>
		protected override string GetInitStatusDescription(byte code)
		{
			switch (code)
			{
							case 16:
				return valleLia.Resources.API_Strings.BF_din__S0_IMPULSE__Status_FUNCTION_UNAVAILABLE;
							case 240:
				return valleLia.Resources.API_Strings.BF_din__S0_IMPULSE__Status_INPUT_GPIO_INIT_FAILED;
			
			}
			return base.GetInitStatusDescription(code);
		}

    		/// <summary>
    		/// The three digital inputs all use var_mem_offset_addr 60, the shared DigiStateIn
    		/// word, and differ only in the bit they bind: Bit0 enable, Bit1 reset, Bit2 reset sum.
    		/// Their connection bytes sit at 144 + 2 * InIndex (144, 146, 148), two bytes per input
    		/// for BlockId and ValSel.
    		/// </summary>
    		public umsrBlockConnection Enable_Connection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = valleLia.Resources.API_Strings.BF_din__S0_IMPULSE__din__ENABLE_Desc, BindingVar = "DigiStateIn_Bit0", BindingConnectionVar = "Enable_Connection", InIndex = 0, IsIn = true, Label = "enable", conection_mem_offset_addr = 144, var_mem_offset_addr = 60, ConID = 0 };
/// <summary>
/// Reset is declared on the same line as the HasEnableFunctionIn override. Reset and reset sum are
/// marked RisingEdgeIn, while enable is not.
/// </summary>
override public bool HasEnableFunctionIn { get; set; } = true;    		public umsrBlockConnection Reset_Connection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = valleLia.Resources.API_Strings.BF_din__S0_IMPULSE__din__RESET_Desc, RisingEdgeIn = true, BindingVar = "DigiStateIn_Bit1", BindingConnectionVar = "Reset_Connection", InIndex = 1, IsIn = true, Label = "reset", conection_mem_offset_addr = 146, var_mem_offset_addr = 60, ConID = 1 };
    		public umsrBlockConnection Reset_Sum_Connection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = valleLia.Resources.API_Strings.BF_din__S0_IMPULSE__din__RESET_SUM_Desc, RisingEdgeIn = true, BindingVar = "DigiStateIn_Bit2", BindingConnectionVar = "Reset_Sum_Connection", InIndex = 2, IsIn = true, Label = "reset sum", conection_mem_offset_addr = 148, var_mem_offset_addr = 60, ConID = 2 };
    		/// <summary>
    		/// Numeric inputs carry ConIDs 43 and 44, not their InIndex 3 and 4. Their var offsets
    		/// 112 and 116 must match imp_qty_var_memaddr and min_imp_time_var_memaddr. The
    		/// DefaultValue strings "1" and "10" match the initial values of the backing fields and
    		/// SetDefaults.
    		/// </summary>
    		public umsrBlockConnection Imp_Qty_Connection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.float_type, DefaultValue = "1", ShowDiagramLine = false, Desc = valleLia.Resources.API_Strings.BF_din__S0_IMPULSE__nin__IMP_QTY__Desc, BindingVar = "imp_qty_var", BindingConnectionVar = "Imp_Qty_Connection", InIndex = 3, IsIn = true, Label = "imp Qty", conection_mem_offset_addr = 150, var_mem_offset_addr = 112, ConID = 43 };
    		public umsrBlockConnection Min_Imp_Time_Connection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.int_type, DefaultValue = "10", ShowDiagramLine = false, Desc = valleLia.Resources.API_Strings.BF_din__S0_IMPULSE__nin__MIN_IMP_TIME__Desc, BindingVar = "min_imp_time_var", BindingConnectionVar = "Min_Imp_Time_Connection", InIndex = 4, IsIn = true, Label = "min imp time", conection_mem_offset_addr = 152, var_mem_offset_addr = 116, ConID = 44 };
    		/// <summary>
    		/// Output descriptors use the same number for InIndex and ConID (35 to 42, then 45).
    		/// That number is the valsel GetConValue and GetOutConnectionDataTyp switch on. They
    		/// have no connection-byte offset, only a var offset equal to the matching *_memaddr
    		/// field.
    		/// </summary>
    		public umsrBlockConnection Cnt_OutConnection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.int_type, DefaultValue = "0", BindingConnectionVar = "Cnt_OutConnection", Desc = valleLia.Resources.API_Strings.BF_din__S0_IMPULSE__nout__CNT__Desc, BindingVar = "cnt_var", InIndex = 35, IsIn = true, Label = "cnt", var_mem_offset_addr = 80, ConID = 35 };
    		public umsrBlockConnection Prev_Cnt_OutConnection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.int_type, DefaultValue = "0", BindingConnectionVar = "Prev_Cnt_OutConnection", Desc = valleLia.Resources.API_Strings.BF_din__S0_IMPULSE__nout__PREV_CNT__Desc, ShowDiagramLine = false, BindingVar = "prev_cnt_var", InIndex = 36, IsIn = true, Label = "prev cnt", var_mem_offset_addr = 84, ConID = 36 };
    		public umsrBlockConnection Abs_Cnt_OutConnection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.int_type, DefaultValue = "0", BindingConnectionVar = "Abs_Cnt_OutConnection", Desc = valleLia.Resources.API_Strings.BF_din__S0_IMPULSE__nout__ABS_CNT__Desc, ShowDiagramLine = false, BindingVar = "abs_cnt_var", InIndex = 37, IsIn = true, Label = "abs cnt", var_mem_offset_addr = 88, ConID = 37 };
    		public umsrBlockConnection Rate_OutConnection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.float_type, DefaultValue = "0", BindingConnectionVar = "Rate_OutConnection", Desc = valleLia.Resources.API_Strings.BF_din__S0_IMPULSE__nout__RATE__Desc, ShowDiagramLine = false, BindingVar = "rate_var", InIndex = 38, IsIn = true, Label = "rate", var_mem_offset_addr = 92, ConID = 38 };
    		public umsrBlockConnection Mean_Rate_OutConnection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.float_type, DefaultValue = "1", BindingConnectionVar = "Mean_Rate_OutConnection", Desc = valleLia.Resources.API_Strings.BF_din__S0_IMPULSE__nout__MEAN_RATE__Desc, ShowDiagramLine = false, BindingVar = "mean_rate_var", InIndex = 39, IsIn = true, Label = "mean rate", var_mem_offset_addr = 96, ConID = 39 };
    		public umsrBlockConnection Consum_OutConnection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.float_type, DefaultValue = "0", BindingConnectionVar = "Consum_OutConnection", Desc = valleLia.Resources.API_Strings.BF_din__S0_IMPULSE__nout__CONSUM__Desc, ShowDiagramLine = false, BindingVar = "consum_var", InIndex = 40, IsIn = true, Label = "consum", var_mem_offset_addr = 100, ConID = 40 };
    		public umsrBlockConnection Prev_Consum_OutConnection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.float_type, DefaultValue = "0", BindingConnectionVar = "Prev_Consum_OutConnection", Desc = valleLia.Resources.API_Strings.BF_din__S0_IMPULSE__nout__PREV_CONSUM__Desc, ShowDiagramLine = false, BindingVar = "prev_consum_var", InIndex = 41, IsIn = true, Label = "prev consum", var_mem_offset_addr = 104, ConID = 41 };
    		public umsrBlockConnection Abs_Consum_OutConnection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.float_type, DefaultValue = "0", BindingConnectionVar = "Abs_Consum_OutConnection", Desc = valleLia.Resources.API_Strings.BF_din__S0_IMPULSE__nout__ABS_CONSUM__Desc, ShowDiagramLine = false, BindingVar = "abs_consum_var", InIndex = 42, IsIn = true, Label = "abs consum", var_mem_offset_addr = 108, ConID = 42 };
    		public umsrBlockConnection Meas_Time_OutConnection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.int_type, DefaultValue = "0", BindingConnectionVar = "Meas_Time_OutConnection", Desc = valleLia.Resources.API_Strings.BF_din__S0_IMPULSE__nout__MEAS_TIME__Desc, ShowDiagramLine = false, BindingVar = "meas_time_var", InIndex = 45, IsIn = true, Label = "meas time", var_mem_offset_addr = 120, ConID = 45 };
            /// <summary>
            /// Internal variables are listed through InternVariableList but cannot be edited. All
            /// are serialised as 4-byte values at offsets 124 to 140, even the float and the
            /// pointer-typed mux entry.
            /// </summary>
            public umsrInternVarDesc Last_Time_InternVarDesc { get; set; } = new umsrInternVarDesc() {DataType = BlockConnectionDataTyp.uint32_type, DefaultValue = "0", BindingConnectionVar = "Last_Time_InternVarDesc", Desc = "", BindingVar = "last_time_var", CanEdit = false, Label = "last time" };
			public umsrInternVarDesc Prev_Last_Time_InternVarDesc { get; set; } = new umsrInternVarDesc() {DataType = BlockConnectionDataTyp.uint32_type, DefaultValue = "0", BindingConnectionVar = "Prev_Last_Time_InternVarDesc", Desc = "", BindingVar = "prev_last_time_var", CanEdit = false, Label = "prev last time" };
			public umsrInternVarDesc Resettime_InternVarDesc { get; set; } = new umsrInternVarDesc() {DataType = BlockConnectionDataTyp.uint32_type, DefaultValue = "0", BindingConnectionVar = "Resettime_InternVarDesc", Desc = "", BindingVar = "resettime_var", CanEdit = false, Label = "resettime" };
			public umsrInternVarDesc Tb_InternVarDesc { get; set; } = new umsrInternVarDesc() {DataType = BlockConnectionDataTyp.float_type, DefaultValue = "0", BindingConnectionVar = "Tb_InternVarDesc", Desc = "Faktor für die Umrechnung der Zeitbasis", BindingVar = "tb_var", CanEdit = false, Label = "tb" };
			public umsrInternVarDesc Mux_InternVarDesc { get; set; } = new umsrInternVarDesc() {DataType = BlockConnectionDataTyp.void_ptr_typ, DefaultValue = "0", BindingConnectionVar = "Mux_InternVarDesc", Desc = "", BindingVar = "mux_var", CanEdit = false, Label = "mux" };

		/// <summary>
		/// Block-relative byte offsets of the sixteen 4-byte values, from 80 up to 140, so mux ends
		/// at 144, where the connection bytes begin. The property setters repeat these numbers as
		/// literals, so moving one offset means changing both places.
		/// </summary>
		public int cnt_var_memaddr = 80;
		public int prev_cnt_var_memaddr = 84;
		public int abs_cnt_var_memaddr = 88;
		public int rate_var_memaddr = 92;
		/// <summary>
		/// Starts at 1 rather than 0, matching DefaultValue "1" of Mean_Rate_OutConnection. The
		/// mean_rate_var = 1 line in SetDefaults therefore hits the setter's equality check and
		/// sends nothing.
		/// </summary>
		private float _mean_rate_var = 1;
		public int mean_rate_var_memaddr = 96;
		public int consum_var_memaddr = 100;
		public int prev_consum_var_memaddr = 104;
		public int abs_consum_var_memaddr = 108;
		/// <summary>
		/// Impulse quantity starts at 1 and minimum impulse time at 10. These match the connection
		/// defaults, so a fresh block reports those values before any data is read.
		/// </summary>
		private float _imp_qty_var = 1;
		public int imp_qty_var_memaddr = 112;
		private int _min_imp_time_var = 10;
		public int min_imp_time_var_memaddr = 116;
		public int meas_time_var_memaddr = 120;
		public int last_time_var_memaddr = 124;
		public int prev_last_time_var_memaddr = 128;
		public int resettime_var_memaddr = 132;
		public int tb_var_memaddr = 136;
		public int mux_var_memaddr = 140;



        /// <summary>
        /// Minimal constructor: only applies defaults, leaving Id at whatever the base constructor
        /// sets.
        /// </summary>
        public umsrBlock_DIN_S0_Impulse(valleLia.umsrSystem.umsrDevice dev)
		: base(dev)
		{
			SetDefaults();
		}


		/// <summary>
		/// Id is assigned before SetDefaults because the property setters reached from SetDefaults
		/// compute device addresses as Id * 200 + offset. SetDefaults already calls InitByExtCode
		/// once, and it runs again here after MetaInfo.ExtCode holds the caller's value.
		/// </summary>
		public umsrBlock_DIN_S0_Impulse(valleLia.umsrSystem.umsrDevice dev, byte id, int ExtCode = 0)
		: base(dev)
		{
			Id = id;
			SetDefaults();
			MetaInfo.ExtCode = ExtCode;
			InitByExtCode();
		}

		/// <summary>
		/// Defaults run first and BlockInit second, so values parsed from ba overwrite the
		/// defaults. In particular, the connection bindings survive instead of being reset by
		/// InitConnektionLists.
		/// </summary>
		public umsrBlock_DIN_S0_Impulse(valleLia.umsrSystem.umsrDevice dev, byte id, byte[] ba)
		: base(dev)
		{
			Id = id;
			SetDefaults();
			BlockInit(id, ba);
			InitByExtCode();
		}


        /// <summary>
        /// Called by every constructor. It resets metadata, parameters, all sixteen values and the
        /// connection lists, then applies the extension code. Calling it later also resets every
        /// input binding, because InitConnektionLists runs here.
        /// </summary>
        public override void SetDefaults()
		{
			HasDoc = true;
			DocFileName = "S0Interface";
			UseGPIOPin = true;
			GPIOPinDesc = "GPIO-Nr für  den S0 Impulse-Eingang";
			DataLength = 84;
			BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_DIN;
			BlockName = valleLia.Resources.API_Strings.BFGroup__din__Name;
			BlockLabel = "dI";
            BlockDesc = valleLia.Resources.API_Strings.BFGroup__din__Desc;
			FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_DIN_S0_IMPULSE;
			Name = valleLia.Resources.API_Strings.BF_din__S0_IMPULSE__Name;
			Desc = valleLia.Resources.API_Strings.BF_din__S0_IMPULSE__Desc;
			Label = "s0 imp";
			SymbolFile = "block_image2/s0-impuls.png";
			SymbolFileOrg = "block_image2/s0-impuls.png";
			ValueVataTyp = 0x00020FC0;
			IsRealIO = true;
			MetaInfo.Format = 1;
			MetaInfo.Name = valleLia.Resources.API_Strings.BF_din__S0_IMPULSE__DefaultName;
			MetaInfo.PosX = 0;
			MetaInfo.PosY = 0;
			MetaInfo.ImgAlt = 0;
			MetaInfo.SizeY = 100;
			MetaInfo.Unit = "";
			MetaInfo.Setting = 65535;

            // ParamBitField is created only once per block. A second SetDefaults call keeps the
            // existing object and only resets Param and raises change notifications for it.
            if (ParamBitField==null) ParamBitField = new Param_DIN_S0_ImpulseClass(this);
			Param = 0;ParamBitField?.AllPropertychanged();

			
			// Clearing DigiStateIn sets enable, reset and reset sum to false in one step.
			DigiStateIn = 0;
			DigiStateIn = 0;

        	// These go through the property setters, not the backing fields. Any value that
        	// differs from the current one is also sent to the device when Device and its commands
        	// exist; equal values return early.
        	cnt_var = 0;
            prev_cnt_var = 0;
            abs_cnt_var = 0;
            rate_var = 0;
            mean_rate_var = 1;
            consum_var = 0;
            prev_consum_var = 0;
            abs_consum_var = 0;
            imp_qty_var = 1;
            min_imp_time_var = 10;
            meas_time_var = 0;
            last_time_var = 0;
            prev_last_time_var = 0;
            resettime_var = 0;
            tb_var = 0;
            mux_var = 0;

            
			// Connection lists must be built before InitByExtCode runs, which is last in this
			// method.
			InitConnektionLists();
			InitByExtCode() ;

		}




		/// <summary>
		/// Backing fields for the values that have no initializer. The parse methods assign them
		/// directly, so those paths never send anything to the device.
		/// </summary>
		private int _cnt_var;
		private int _prev_cnt_var;
		private int _abs_cnt_var;
		private float _rate_var;
		private float _consum_var;
		private float _prev_consum_var;
		private float _abs_consum_var;
		private int _meas_time_var;
		private uint _last_time_var;
		private uint _prev_last_time_var;
		private uint _resettime_var;
		private float _tb_var;
		private uint _mux_var;

               /// <summary>
               /// Reads sixteen 4-byte values and then ten connection bytes, 74 bytes in all from
               /// pos. The order must stay identical to GetBlockDetails. BitConverter uses the
               /// machine's byte order, and too short an array throws. Fields are set without
               /// change notifications.
               /// </summary>
               public override void InitBlockDetails(byte id, byte[] ba, ref int pos)
		                {
            // Example: with pos = 10 on entry, cnt_var comes from bytes 10 to 13 and mux_var from
            // 70 to 73. The BlockId/ValSel pairs then take bytes 74 to 83, leaving pos at 84.
            _cnt_var = BitConverter.ToInt32(ba, pos);
            pos += 4;
            _prev_cnt_var = BitConverter.ToInt32(ba, pos);
            pos += 4;
            _abs_cnt_var = BitConverter.ToInt32(ba, pos);
            pos += 4;
            _rate_var = BitConverter.ToSingle(ba, pos);
            pos += 4;
            _mean_rate_var = BitConverter.ToSingle(ba, pos);
            pos += 4;
            _consum_var = BitConverter.ToSingle(ba, pos);
            pos += 4;
            _prev_consum_var = BitConverter.ToSingle(ba, pos);
            pos += 4;
            _abs_consum_var = BitConverter.ToSingle(ba, pos);
            pos += 4;
            _imp_qty_var = BitConverter.ToSingle(ba, pos);
            pos += 4;
            _min_imp_time_var = BitConverter.ToInt32(ba, pos);
            pos += 4;
            _meas_time_var = BitConverter.ToInt32(ba, pos);
            pos += 4;
            _last_time_var = BitConverter.ToUInt32(ba, pos);
            pos += 4;
            _prev_last_time_var = BitConverter.ToUInt32(ba, pos);
            pos += 4;
            _resettime_var = BitConverter.ToUInt32(ba, pos);
            pos += 4;
            _tb_var = BitConverter.ToSingle(ba, pos);
            pos += 4;
            _mux_var = BitConverter.ToUInt32(ba, pos);
            pos += 4;
            // Each input binding is two bytes, source block id then value selector, in InIndex
            // order 0 to 4.
            Enable_Connection.BlockId = ba[pos];
            pos += 1;
            Enable_Connection.ValSel = ba[pos];
            pos += 1;
            Reset_Connection.BlockId = ba[pos];
            pos += 1;
            Reset_Connection.ValSel = ba[pos];
            pos += 1;
            Reset_Sum_Connection.BlockId = ba[pos];
            pos += 1;
            Reset_Sum_Connection.ValSel = ba[pos];
            pos += 1;
            Imp_Qty_Connection.BlockId = ba[pos];
            pos += 1;
            Imp_Qty_Connection.ValSel = ba[pos];
            pos += 1;
            Min_Imp_Time_Connection.BlockId = ba[pos];
            pos += 1;
            Min_Imp_Time_Connection.ValSel = ba[pos];
            pos += 1;
		}


        /// <summary>
        /// Refreshes the sixteen values from a live data frame, 64 bytes from pos, in the same
        /// order as InitBlockDetails but without the connection bytes. PropertyChanged is raised
        /// only for values that actually differed. Backing fields are written directly, so nothing
        /// is echoed back to the device.
        /// </summary>
        public override void BlockDataDetailsUpdate(byte[] ba, ref int pos)
		                {
            int val_int;
            float val_float;
            uint val_uint;

            val_int = BitConverter.ToInt32(ba, pos);
            pos += 4;
            if (_cnt_var != val_int)
            {
                _cnt_var = val_int;
                OnPropertyChanged(new PropertyChangedEventArgs("cnt_var"));
            }
            val_int = BitConverter.ToInt32(ba, pos);
            pos += 4;
            if (_prev_cnt_var != val_int)
            {
                _prev_cnt_var = val_int;
                OnPropertyChanged(new PropertyChangedEventArgs("prev_cnt_var"));
            }
            val_int = BitConverter.ToInt32(ba, pos);
            pos += 4;
            if (_abs_cnt_var != val_int)
            {
                _abs_cnt_var = val_int;
                OnPropertyChanged(new PropertyChangedEventArgs("abs_cnt_var"));
            }
            // Float comparison uses !=, so a NaN in the frame never equals the stored value and
            // raises a change on every update.
            val_float = BitConverter.ToSingle(ba, pos);
            pos += 4;
            if (_rate_var != val_float)
            {
                _rate_var = val_float;
                OnPropertyChanged(new PropertyChangedEventArgs("rate_var"));
            }
            val_float = BitConverter.ToSingle(ba, pos);
            pos += 4;
            if (_mean_rate_var != val_float)
            {
                _mean_rate_var = val_float;
                OnPropertyChanged(new PropertyChangedEventArgs("mean_rate_var"));
            }
            val_float = BitConverter.ToSingle(ba, pos);
            pos += 4;
            if (_consum_var != val_float)
            {
                _consum_var = val_float;
                OnPropertyChanged(new PropertyChangedEventArgs("consum_var"));
            }
            val_float = BitConverter.ToSingle(ba, pos);
            pos += 4;
            if (_prev_consum_var != val_float)
            {
                _prev_consum_var = val_float;
                OnPropertyChanged(new PropertyChangedEventArgs("prev_consum_var"));
            }
            val_float = BitConverter.ToSingle(ba, pos);
            pos += 4;
            if (_abs_consum_var != val_float)
            {
                _abs_consum_var = val_float;
                OnPropertyChanged(new PropertyChangedEventArgs("abs_consum_var"));
            }
            val_float = BitConverter.ToSingle(ba, pos);
            pos += 4;
            if (_imp_qty_var != val_float)
            {
                _imp_qty_var = val_float;
                OnPropertyChanged(new PropertyChangedEventArgs("imp_qty_var"));
            }
            val_int = BitConverter.ToInt32(ba, pos);
            pos += 4;
            if (_min_imp_time_var != val_int)
            {
                _min_imp_time_var = val_int;
                OnPropertyChanged(new PropertyChangedEventArgs("min_imp_time_var"));
            }
            val_int = BitConverter.ToInt32(ba, pos);
            pos += 4;
            if (_meas_time_var != val_int)
            {
                _meas_time_var = val_int;
                OnPropertyChanged(new PropertyChangedEventArgs("meas_time_var"));
            }
            val_uint = BitConverter.ToUInt32(ba, pos);
            pos += 4;
            if (_last_time_var != val_uint)
            {
                _last_time_var = val_uint;
                OnPropertyChanged(new PropertyChangedEventArgs("last_time_var"));
            }
            val_uint = BitConverter.ToUInt32(ba, pos);
            pos += 4;
            if (_prev_last_time_var != val_uint)
            {
                _prev_last_time_var = val_uint;
                OnPropertyChanged(new PropertyChangedEventArgs("prev_last_time_var"));
            }
            val_uint = BitConverter.ToUInt32(ba, pos);
            pos += 4;
            if (_resettime_var != val_uint)
            {
                _resettime_var = val_uint;
                OnPropertyChanged(new PropertyChangedEventArgs("resettime_var"));
            }
            val_float = BitConverter.ToSingle(ba, pos);
            pos += 4;
            if (_tb_var != val_float)
            {
                _tb_var = val_float;
                OnPropertyChanged(new PropertyChangedEventArgs("tb_var"));
            }
            val_uint = BitConverter.ToUInt32(ba, pos);
            pos += 4;
            if (_mux_var != val_uint)
            {
                _mux_var = val_uint;
                OnPropertyChanged(new PropertyChangedEventArgs("mux_var"));
            }
		}


        /// <summary>
        /// Serialises in exactly the order InitBlockDetails reads, 74 bytes starting at pos. It
        /// reads through the public getters, which return the backing fields, and the caller must
        /// supply an array with room for all of them.
        /// </summary>
        public override void GetBlockDetails(byte id, byte[] ba, ref int pos)
		                {

            byte[] val;
            
            // GetBytes of an int, float or uint always yields 4 bytes, so advancing pos by a fixed
            // 4 keeps step with val.Length.
            val = BitConverter.GetBytes(cnt_var);            Buffer.BlockCopy(val, 0, ba, pos, val.Length);            pos += 4;
            val = BitConverter.GetBytes(prev_cnt_var);            Buffer.BlockCopy(val, 0, ba, pos, val.Length);            pos += 4;
            val = BitConverter.GetBytes(abs_cnt_var);            Buffer.BlockCopy(val, 0, ba, pos, val.Length);            pos += 4;
            val = BitConverter.GetBytes(rate_var);            Buffer.BlockCopy(val, 0, ba, pos, val.Length);            pos += 4;
            val = BitConverter.GetBytes(mean_rate_var);            Buffer.BlockCopy(val, 0, ba, pos, val.Length);            pos += 4;
            val = BitConverter.GetBytes(consum_var);            Buffer.BlockCopy(val, 0, ba, pos, val.Length);            pos += 4;
            val = BitConverter.GetBytes(prev_consum_var);            Buffer.BlockCopy(val, 0, ba, pos, val.Length);            pos += 4;
            val = BitConverter.GetBytes(abs_consum_var);            Buffer.BlockCopy(val, 0, ba, pos, val.Length);            pos += 4;
            val = BitConverter.GetBytes(imp_qty_var);            Buffer.BlockCopy(val, 0, ba, pos, val.Length);            pos += 4;
            val = BitConverter.GetBytes(min_imp_time_var);            Buffer.BlockCopy(val, 0, ba, pos, val.Length);            pos += 4;
            val = BitConverter.GetBytes(meas_time_var);            Buffer.BlockCopy(val, 0, ba, pos, val.Length);            pos += 4;
            val = BitConverter.GetBytes(last_time_var);            Buffer.BlockCopy(val, 0, ba, pos, val.Length);            pos += 4;
            val = BitConverter.GetBytes(prev_last_time_var);            Buffer.BlockCopy(val, 0, ba, pos, val.Length);            pos += 4;
            val = BitConverter.GetBytes(resettime_var);            Buffer.BlockCopy(val, 0, ba, pos, val.Length);            pos += 4;
            val = BitConverter.GetBytes(tb_var);            Buffer.BlockCopy(val, 0, ba, pos, val.Length);            pos += 4;
            val = BitConverter.GetBytes(mux_var);            Buffer.BlockCopy(val, 0, ba, pos, val.Length);            pos += 4;
            // Connection bytes follow the values, matching the layout read back by
            // InitBlockDetails.
            ba[pos] = Enable_Connection.BlockId;
            pos += 1;
            ba[pos] = Enable_Connection.ValSel;
            pos += 1;
            ba[pos] = Reset_Connection.BlockId;
            pos += 1;
            ba[pos] = Reset_Connection.ValSel;
            pos += 1;
            ba[pos] = Reset_Sum_Connection.BlockId;
            pos += 1;
            ba[pos] = Reset_Sum_Connection.ValSel;
            pos += 1;
            ba[pos] = Imp_Qty_Connection.BlockId;
            pos += 1;
            ba[pos] = Imp_Qty_Connection.ValSel;
            pos += 1;
            ba[pos] = Min_Imp_Time_Connection.BlockId;
            pos += 1;
            ba[pos] = Min_Imp_Time_Connection.ValSel;
            pos += 1;
		}

        

		/// <summary>
		/// Local view of bit 0 of DigiStateIn. The setter changes only the local word and raises
		/// the event only when the bit really flips; sending it to the device is done by
		/// WriteInValaue.
		/// </summary>
		public bool digin_Enable
        {
            get { return ((DigiStateIn & 0x0000_0001) > 0); }
            set {
				bool var = ((DigiStateIn & 0x0000_0001) > 0);
				if (value != var)
				{
                // Clearing masks with 0xFFFE, which drops bit 0 and keeps only bits 1 to 15 of the
                // word.
                if (value == true) DigiStateIn |= 0x0000_0001; else DigiStateIn &= 0x0000_FFFE;
				OnPropertyChanged("digin_Enable");
				}
            }
        }
        
					/// <summary>
					/// Reports enable through the base DigiStateIn_Bit0 member, while the setter
					/// ignores any assignment.
					/// </summary>
					public override bool IsEnableInSet
				{
					get {
						return (DigiStateIn_Bit0 != 0);
						}
					set {
						}
				}
		


        /// <summary>
        /// Bit 1 of DigiStateIn; same pattern as digin_Enable, clearing with mask 0xFFFD.
        /// </summary>
        public bool digin_Reset
        {
            get { return ((DigiStateIn & 0x0000_0002) > 0); }
            set {
				bool var = ((DigiStateIn & 0x0000_0002) > 0);
				if (value != var)
				{
                if (value == true) DigiStateIn |= 0x0000_0002; else DigiStateIn &= 0x0000_FFFD;
				OnPropertyChanged("digin_Reset");
				}
            }
        }
        

        /// <summary>
        /// Bit 2 of DigiStateIn; same pattern, clearing with mask 0xFFFB.
        /// </summary>
        public bool digin_Reset_Sum
        {
            get { return ((DigiStateIn & 0x0000_0004) > 0); }
            set {
				bool var = ((DigiStateIn & 0x0000_0004) > 0);
				if (value != var)
				{
                if (value == true) DigiStateIn |= 0x0000_0004; else DigiStateIn &= 0x0000_FFFB;
				OnPropertyChanged("digin_Reset_Sum");
				}
            }
        }
        


        






		






        /// <summary>
        /// Every setter of this shape compares with the cached value first and returns if it is
        /// equal. Otherwise it sends 4 bytes to Id * 200 + offset when Device and commands are
        /// present, then updates the cache and raises PropertyChanged. Without a device, only the
        /// local value changes.
        /// </summary>
        public int cnt_var
        {
            get
            {
                return _cnt_var;
            }
            set
            {
                
                if (_cnt_var == value) return;
                if (Device != null && Device.commands != null)
                {
                    // Example: block Id 3 writes cnt_var to address 3 * 200 + 80 = 680. The same
                    // block's mux_var goes to 740.
                    Device.commands.umsr_BlockSetBlockConfig((uint)((Id * 200) + 80), 4, BitConverter.GetBytes(value));
                }
                _cnt_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("cnt_var"));
            }
        }

        

        public int prev_cnt_var
        {
            get
            {
                return _prev_cnt_var;
            }
            set
            {
                
                if (_prev_cnt_var == value) return;
                if (Device != null && Device.commands != null)
                {
                    Device.commands.umsr_BlockSetBlockConfig((uint)((Id * 200) + 84), 4, BitConverter.GetBytes(value));
                }
                _prev_cnt_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("prev_cnt_var"));
            }
        }

        

        public int abs_cnt_var
        {
            get
            {
                return _abs_cnt_var;
            }
            set
            {
                
                if (_abs_cnt_var == value) return;
                if (Device != null && Device.commands != null)
                {
                    Device.commands.umsr_BlockSetBlockConfig((uint)((Id * 200) + 88), 4, BitConverter.GetBytes(value));
                }
                _abs_cnt_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("abs_cnt_var"));
            }
        }

        

        public float rate_var
        {
            get
            {
                return _rate_var;
            }
            set
            {
                
                if (_rate_var == value) return;
                if (Device != null && Device.commands != null)
                {
                    Device.commands.umsr_BlockSetBlockConfig((uint)((Id * 200) + 92), 4, BitConverter.GetBytes(value));
                }
                _rate_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("rate_var"));
            }
        }

        

        public float mean_rate_var
        {
            get
            {
                return _mean_rate_var;
            }
            set
            {
                
                if (_mean_rate_var == value) return;
                if (Device != null && Device.commands != null)
                {
                    Device.commands.umsr_BlockSetBlockConfig((uint)((Id * 200) + 96), 4, BitConverter.GetBytes(value));
                }
                _mean_rate_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("mean_rate_var"));
            }
        }

        

        public float consum_var
        {
            get
            {
                return _consum_var;
            }
            set
            {
                
                if (_consum_var == value) return;
                if (Device != null && Device.commands != null)
                {
                    Device.commands.umsr_BlockSetBlockConfig((uint)((Id * 200) + 100), 4, BitConverter.GetBytes(value));
                }
                _consum_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("consum_var"));
            }
        }

        

        public float prev_consum_var
        {
            get
            {
                return _prev_consum_var;
            }
            set
            {
                
                if (_prev_consum_var == value) return;
                if (Device != null && Device.commands != null)
                {
                    Device.commands.umsr_BlockSetBlockConfig((uint)((Id * 200) + 104), 4, BitConverter.GetBytes(value));
                }
                _prev_consum_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("prev_consum_var"));
            }
        }

        

        public float abs_consum_var
        {
            get
            {
                return _abs_consum_var;
            }
            set
            {
                
                if (_abs_consum_var == value) return;
                if (Device != null && Device.commands != null)
                {
                    Device.commands.umsr_BlockSetBlockConfig((uint)((Id * 200) + 108), 4, BitConverter.GetBytes(value));
                }
                _abs_consum_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("abs_consum_var"));
            }
        }

        

        /// <summary>
        /// Impulse quantity is an input value: SetInConValue case 3 and WriteInValaue case 3 both
        /// reach the device at offset 112.
        /// </summary>
        public float imp_qty_var
        {
            get
            {
                return _imp_qty_var;
            }
            set
            {
                
                if (_imp_qty_var == value) return;
                if (Device != null && Device.commands != null)
                {
                    Device.commands.umsr_BlockSetBlockConfig((uint)((Id * 200) + 112), 4, BitConverter.GetBytes(value));
                }
                _imp_qty_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("imp_qty_var"));
            }
        }

        

        /// <summary>
        /// Minimum impulse time is the int input at offset 116. Float and bool sources are
        /// converted before they reach this setter.
        /// </summary>
        public int min_imp_time_var
        {
            get
            {
                return _min_imp_time_var;
            }
            set
            {
                
                if (_min_imp_time_var == value) return;
                if (Device != null && Device.commands != null)
                {
                    Device.commands.umsr_BlockSetBlockConfig((uint)((Id * 200) + 116), 4, BitConverter.GetBytes(value));
                }
                _min_imp_time_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("min_imp_time_var"));
            }
        }

        

        public int meas_time_var
        {
            get
            {
                return _meas_time_var;
            }
            set
            {
                
                if (_meas_time_var == value) return;
                if (Device != null && Device.commands != null)
                {
                    Device.commands.umsr_BlockSetBlockConfig((uint)((Id * 200) + 120), 4, BitConverter.GetBytes(value));
                }
                _meas_time_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("meas_time_var"));
            }
        }

        

        public uint last_time_var
        {
            get
            {
                return _last_time_var;
            }
            set
            {
                
                if (_last_time_var == value) return;
                if (Device != null && Device.commands != null)
                {
                    Device.commands.umsr_BlockSetBlockConfig((uint)((Id * 200) + 124), 4, BitConverter.GetBytes(value));
                }
                _last_time_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("last_time_var"));
            }
        }

        

        public uint prev_last_time_var
        {
            get
            {
                return _prev_last_time_var;
            }
            set
            {
                
                if (_prev_last_time_var == value) return;
                if (Device != null && Device.commands != null)
                {
                    Device.commands.umsr_BlockSetBlockConfig((uint)((Id * 200) + 128), 4, BitConverter.GetBytes(value));
                }
                _prev_last_time_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("prev_last_time_var"));
            }
        }

        

        public uint resettime_var
        {
            get
            {
                return _resettime_var;
            }
            set
            {
                
                if (_resettime_var == value) return;
                if (Device != null && Device.commands != null)
                {
                    Device.commands.umsr_BlockSetBlockConfig((uint)((Id * 200) + 132), 4, BitConverter.GetBytes(value));
                }
                _resettime_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("resettime_var"));
            }
        }

        

        /// <summary>
        /// A NaN assigned here never compares equal to the cache, so it is sent again on every
        /// assignment. The same holds for the other float setters.
        /// </summary>
        public float tb_var
        {
            get
            {
                return _tb_var;
            }
            set
            {
                
                if (_tb_var == value) return;
                if (Device != null && Device.commands != null)
                {
                    Device.commands.umsr_BlockSetBlockConfig((uint)((Id * 200) + 136), 4, BitConverter.GetBytes(value));
                }
                _tb_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("tb_var"));
            }
        }

        

        public uint mux_var
        {
            get
            {
                return _mux_var;
            }
            set
            {
                
                if (_mux_var == value) return;
                if (Device != null && Device.commands != null)
                {
                    Device.commands.umsr_BlockSetBlockConfig((uint)((Id * 200) + 140), 4, BitConverter.GetBytes(value));
                }
                _mux_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("mux_var"));
            }
        }


        
        

        

		
        /// <summary>
        /// Rebuilds the input, output and internal-variable arrays from the descriptor properties.
        /// Every input is unbound on each call, so the arrays reflect list order: inputs by InIndex
        /// and outputs 35 to 42 then 45.
        /// </summary>
        public void InitConnektionLists()
		{
			List<umsrBlockConnection> AllInCons = new List<umsrBlockConnection>();
			List<umsrBlockConnection> AllOutCons = new List<umsrBlockConnection>();
            List<umsrInternVarDesc> AllIntVars = new List<umsrInternVarDesc>();
			
			// Each input gets BlockId 255 and ValSel 0. InitBlockDetails overwrites these pairs
			// when a byte image is parsed later.
			Enable_Connection.BlockId = 255 ;
			Enable_Connection.ValSel = 0;
			AllInCons.Add(Enable_Connection); 
			Reset_Connection.BlockId = 255 ;
			Reset_Connection.ValSel = 0;
			AllInCons.Add(Reset_Connection); 
			Reset_Sum_Connection.BlockId = 255 ;
			Reset_Sum_Connection.ValSel = 0;
			AllInCons.Add(Reset_Sum_Connection); 
			Imp_Qty_Connection.BlockId = 255 ;
			Imp_Qty_Connection.ValSel = 0;
			AllInCons.Add(Imp_Qty_Connection); 
			Min_Imp_Time_Connection.BlockId = 255 ;
			Min_Imp_Time_Connection.ValSel = 0;
			AllInCons.Add(Min_Imp_Time_Connection); 
			AllOutCons.Add(Cnt_OutConnection);
			AllOutCons.Add(Prev_Cnt_OutConnection);
			AllOutCons.Add(Abs_Cnt_OutConnection);
			AllOutCons.Add(Rate_OutConnection);
			AllOutCons.Add(Mean_Rate_OutConnection);
			AllOutCons.Add(Consum_OutConnection);
			AllOutCons.Add(Prev_Consum_OutConnection);
			AllOutCons.Add(Abs_Consum_OutConnection);
			AllOutCons.Add(Meas_Time_OutConnection);
			AllIntVars.Add(Last_Time_InternVarDesc);
			AllIntVars.Add(Prev_Last_Time_InternVarDesc);
			AllIntVars.Add(Resettime_InternVarDesc);
			AllIntVars.Add(Tb_InternVarDesc);
			AllIntVars.Add(Mux_InternVarDesc);

			
			// With the descriptors above the counts come out as 9 numeric outputs, 2 numeric
			// inputs (imp qty, min imp time), 0 digital outputs and 3 digital inputs.
			NumericOutConnectionCount = AllOutCons.Where<umsrBlockConnection>((b) => b.DataType != BlockConnectionDataTyp.dig_type).Count();
			NumericInConnectionCout = AllInCons.Where<umsrBlockConnection>((b) => b.DataType != BlockConnectionDataTyp.dig_type).Count();
			DigitalOutConnectionCount = AllOutCons.Where<umsrBlockConnection>((b) => b.DataType == BlockConnectionDataTyp.dig_type).Count();
			DigitalInConnectionCount = AllInCons.Where<umsrBlockConnection>((b) => b.DataType == BlockConnectionDataTyp.dig_type).Count();

			
			// Only connections get a parent block reference; the internal variable descriptors do
			// not.
			foreach(umsrBlockConnection c in AllInCons ) c.parentblock = this;
			foreach(umsrBlockConnection c in AllOutCons ) c.parentblock = this;

			InConnectionList   = AllInCons.ToArray();
			OutConnectionList  = AllOutCons.ToArray();
			InternVariableList = AllIntVars.ToArray();

		}

#region Connektion



		/// <summary>
		/// valsel here is the input's InIndex (0 to 4), not its ConID. For an unknown valsel it
		/// returns false and leaves val unchanged. Numeric inputs read as true when non-zero.
		/// </summary>
		public override bool GetInConValue(int valsel, ref Boolean val) {
			switch (valsel) {
				case 0 :
				{ 
				val = ((DigiStateIn & 0x0000_0001) > 0);
				return true;
				}
				case 1 :
				{ 
				val = ((DigiStateIn & 0x0000_0002) > 0);
				return true;
				}
				case 2 :
				{ 
				val = ((DigiStateIn & 0x0000_0004) > 0);
				return true;
				}
				case 3 :
				{ 
				val = imp_qty_var != 0;
				return true;
				}
				case 4 :
				{ 
				val = min_imp_time_var != 0;
				return true;
				}
			
			}
			return false;
		}


		/// <summary>
		/// Float impulse quantity is cast to int, which truncates toward zero, so 2.7 reads as 2
		/// and -2.7 as -2.
		/// </summary>
		public override bool GetInConValue(int valsel, ref Int32 val) {
			switch (valsel) {
				case 0 :
				{ 
				val = (int)((DigiStateIn & 0x0000_0001) > 0 ?1:0);
				return true;
				}
				case 1 :
				{ 
				val = (int)((DigiStateIn & 0x0000_0002) > 0 ?1:0);
				return true;
				}
				case 2 :
				{ 
				val = (int)((DigiStateIn & 0x0000_0004) > 0 ?1:0);
				return true;
				}
				case 3 :
				{ 
				val = (int)imp_qty_var;
				return true;
				}
				case 4 :
				{ 
				val = (int)min_imp_time_var;
				return true;
				}
			
			}
			return false;
		}


		/// <summary>
		/// Digital inputs read as 1 or 0; numeric inputs are returned at their own value.
		/// </summary>
		public override bool GetInConValue(int valsel, ref float val) {
			switch (valsel) {
				case 0 :
				{ 
				val = (float)((DigiStateIn & 0x0000_0001) > 0 ?1:0);
				return true;
				}
				case 1 :
				{ 
				val = (float)((DigiStateIn & 0x0000_0002) > 0 ?1:0);
				return true;
				}
				case 2 :
				{ 
				val = (float)((DigiStateIn & 0x0000_0004) > 0 ?1:0);
				return true;
				}
				case 3 :
				{ 
				val = (float)imp_qty_var;
				return true;
				}
				case 4 :
				{ 
				val = (float)min_imp_time_var;
				return true;
				}
			
			}
			return false;
		}


		/// <summary>
		/// Unknown valsel yields 0.0, which callers cannot tell apart from a genuine zero input.
		/// </summary>
		public override  double GetInConValue(int valsel) {
			switch (valsel) {
				case 0 :
				{ 
				return  (double)((DigiStateIn & 0x0000_0001) > 0 ?1:0);
				}
				case 1 :
				{ 
				return  (double)((DigiStateIn & 0x0000_0002) > 0 ?1:0);
				}
				case 2 :
				{ 
				return  (double)((DigiStateIn & 0x0000_0004) > 0 ?1:0);
				}
				case 3 :
				{ 
				return  (double)imp_qty_var;
				}
				case 4 :
				{ 
				return  (double)min_imp_time_var;
				}
			
			}
			return .0;
		}

		/// <summary>
		/// Digital cases change only the local DigiStateIn bit. The numeric cases go through the
		/// property setters, so they also reach the device: true becomes 1 and false becomes 0, for
		/// example min_imp_time_var = 1.
		/// </summary>
		public override void SetInConValue(int valsel, bool val) {
			switch (valsel) {
				case 0 :
				{ 
				if (val == true) DigiStateIn |= 0x0000_0001; else DigiStateIn &= 0x0000_FFFE;
					break;
				}
				case 1 :
				{ 
				if (val == true) DigiStateIn |= 0x0000_0002; else DigiStateIn &= 0x0000_FFFD;
					break;
				}
				case 2 :
				{ 
				if (val == true) DigiStateIn |= 0x0000_0004; else DigiStateIn &= 0x0000_FFFB;
					break;
				}
				case 3 :
				{ 
				imp_qty_var = val == true ? 1 : 0;
					break;
				}
				case 4 :
				{ 
				min_imp_time_var = val == true ? 1 : 0;
					break;
				}
			 }
		}


		/// <summary>
		/// Any non-zero int sets a digital bit, so 5 and -1 both mean true. Case 3 widens the int
		/// to float, so 3 becomes 3.0.
		/// </summary>
		public override void SetInConValue(int valsel, Int32 val) {
			switch (valsel) {
				case 0 :
				{ 
				if (val != 0) DigiStateIn |= 0x0000_0001;  else DigiStateIn &= 0x0000_FFFE;
					break;
				}
				case 1 :
				{ 
				if (val != 0) DigiStateIn |= 0x0000_0002;  else DigiStateIn &= 0x0000_FFFD;
					break;
				}
				case 2 :
				{ 
				if (val != 0) DigiStateIn |= 0x0000_0004;  else DigiStateIn &= 0x0000_FFFB;
					break;
				}
				case 3 :
				{ 
				imp_qty_var = val;
					break;
				}
				case 4 :
				{ 
				min_imp_time_var = val;
					break;
				}
			 }
		}


		/// <summary>
		/// Case 4 casts to int, truncating toward zero, so 9.9 becomes 9. A float such as 0.1 sets
		/// a digital bit because only exact 0 clears it.
		/// </summary>
		public override void SetInConValue(int valsel, float val) {
			switch (valsel) {
				case 0 :
				{ 
				if (val != 0) DigiStateIn |= 0x0000_0001;  else DigiStateIn &= 0x0000_FFFE;
					break;
				}
				case 1 :
				{ 
				if (val != 0) DigiStateIn |= 0x0000_0002;  else DigiStateIn &= 0x0000_FFFD;
					break;
				}
				case 2 :
				{ 
				if (val != 0) DigiStateIn |= 0x0000_0004;  else DigiStateIn &= 0x0000_FFFB;
					break;
				}
				case 3 :
				{ 
				imp_qty_var = (float)val;
					break;
				}
				case 4 :
				{ 
				min_imp_time_var = (int)val;
					break;
				}
			 }
		}


        /// <summary>
        /// Pushes one input's current value to the device under the shared DataUpdateLock. If the
        /// lock is not obtained within 1000 ms the method returns without writing and without an
        /// error. The finally block releases the lock even when the send throws.
        /// </summary>
        public override void WriteInValaue(int valsel)
		{
            if (System.Threading.Monitor.TryEnter(umsrBlock.DataUpdateLock, 1000))
            {
                try
                {
                    byte[] newval = null;
                    int addr = 0;
                    switch (valsel)
                    {
                        // All three digital inputs share one word, so each case sends the whole
                        // DigiStateIn, also carrying the other two bits, to DigiStateInAddrOffset.
                        case 0:
                            newval = BitConverter.GetBytes(DigiStateIn);
                            addr = DigiStateInAddrOffset;
                            break;
                        case 1:
                            newval = BitConverter.GetBytes(DigiStateIn);
                            addr = DigiStateInAddrOffset;
                            break;
                        case 2:
                            newval = BitConverter.GetBytes(DigiStateIn);
                            addr = DigiStateInAddrOffset;
                            break;
                        case 3:
                            newval = BitConverter.GetBytes(imp_qty_var);
                            addr = imp_qty_var_memaddr; 
                            break;
                        case 4:
                            newval = BitConverter.GetBytes(min_imp_time_var);
                            addr = min_imp_time_var_memaddr; 
                            break;
                    }
                    // An unknown valsel leaves newval null and nothing is sent. Example: Id 2 with
                    // valsel 3 sends 4 float bytes to 2 * 200 + 112 = 512.
                    if (newval != null) Device.commands.umsr_BlockSetBlockConfig((uint)(((Id * 200) + addr)), (uint)newval.Length, newval);
                }
                finally { System.Threading.Monitor.Exit(umsrBlock.DataUpdateLock); }
            }
		}

				

        /// <summary>
        /// valsel here is an output ConID. Outputs read as true when non-zero, and 200 gives true
        /// when Status is non-zero. 43 and 44, the ConIDs of the two numeric inputs, break out and
        /// return false like any unknown selector, leaving val unchanged.
        /// </summary>
        public override bool GetConValue(int valsel, ref bool val)
        {
            switch (valsel)
            {
                				

							case 35: 
				val = cnt_var != 0;
				return true;
				

							case 36: 
				val = prev_cnt_var != 0;
				return true;
				

							case 37: 
				val = abs_cnt_var != 0;
				return true;
				

							case 38: 
				val = rate_var != 0;
				return true;
				

							case 39: 
				val = mean_rate_var != 0;
				return true;
				

							case 40: 
				val = consum_var != 0;
				return true;
				

							case 41: 
				val = prev_consum_var != 0;
				return true;
				

							case 42: 
				val = abs_consum_var != 0;
				return true;
				

							case 45: 
				val = meas_time_var != 0;
				return true;
				
				
							case 43: 
				break;
				
				
							case 44: 
				break;
				
				
							case 200 :
				val = (this.Status != 0);
				return true;
            }
			return false;
        }


        /// <summary>
        /// Float outputs are cast to Int32 and truncated, so a rate of 12.9 reads as 12. ConID 200
        /// returns Status.
        /// </summary>
        public override bool GetConValue(int valsel, ref Int32 val)
        {
            switch (valsel)
            {
                				

							case 35: 
				val = (Int32)cnt_var;
				return true;
				

							case 36: 
				val = (Int32)prev_cnt_var;
				return true;
				

							case 37: 
				val = (Int32)abs_cnt_var;
				return true;
				

							case 38: 
				val = (Int32)rate_var;
				return true;
				

							case 39: 
				val = (Int32)mean_rate_var;
				return true;
				

							case 40: 
				val = (Int32)consum_var;
				return true;
				

							case 41: 
				val = (Int32)prev_consum_var;
				return true;
				

							case 42: 
				val = (Int32)abs_consum_var;
				return true;
				

							case 45: 
				val = (Int32)meas_time_var;
				return true;
				
				
							case 43: 
				break;
				
				
							case 44: 
				break;
				
				
							case 200 :
				val = this.Status;
				return true;
            }
			return false;
        }

		
		/// <summary>
		/// Int outputs widen to float; above 2^24 adjacent counts can map to the same float value.
		/// </summary>
		public override bool GetConValue(int valsel, ref float val)
        {
            switch (valsel)
            {
                				

							case 35: 
				val = (float)cnt_var;
				return true;
				

							case 36: 
				val = (float)prev_cnt_var;
				return true;
				

							case 37: 
				val = (float)abs_cnt_var;
				return true;
				

							case 38: 
				val = (float)rate_var;
				return true;
				

							case 39: 
				val = (float)mean_rate_var;
				return true;
				

							case 40: 
				val = (float)consum_var;
				return true;
				

							case 41: 
				val = (float)prev_consum_var;
				return true;
				

							case 42: 
				val = (float)abs_consum_var;
				return true;
				

							case 45: 
				val = (float)meas_time_var;
				return true;
				
				
							case 43: 
				break;
				
				
							case 44: 
				break;
				
				
							case 200 :
				val = (float)this.Status;
				return true;
            }
			return false;
        }

		
							

        

		

		/// <summary>
		/// Answers the type of each output ConID to match its descriptor's DataType. ConIDs 43 and
		/// 44 and any unknown selector return No, and 200 (status) is int.
		/// </summary>
		public override BlockConnectionDataTyp GetOutConnectionDataTyp(int valsel)
		{
			switch (valsel)
			{
				
							case 35 :
				return BlockConnectionDataTyp.int_type;
				
							case 36 :
				return BlockConnectionDataTyp.int_type;
				
							case 37 :
				return BlockConnectionDataTyp.int_type;
				
							case 38 :
				return BlockConnectionDataTyp.float_type;
				
							case 39 :
				return BlockConnectionDataTyp.float_type;
				
							case 40 :
				return BlockConnectionDataTyp.float_type;
				
							case 41 :
				return BlockConnectionDataTyp.float_type;
				
							case 42 :
				return BlockConnectionDataTyp.float_type;
				
							case 45 :
				return BlockConnectionDataTyp.int_type;
				
				
							case 43 :
				break;
				
				
							case 44 :
				break;
				
				 
							case 200 : 
				return BlockConnectionDataTyp.int_type;
				
			}
            return BlockConnectionDataTyp.No;

		}
		


		/// <summary>
		/// Keyed by InIndex 0 to 4, in agreement with the input descriptors: three digital, then
		/// float, then int.
		/// </summary>
		public override BlockConnectionDataTyp GetInConnectionDataTyp(int valsel)
		{
			switch (valsel)
			{
				
							case 0 :
				return BlockConnectionDataTyp.dig_type;
				
							case 1 :
				return BlockConnectionDataTyp.dig_type;
				
							case 2 :
				return BlockConnectionDataTyp.dig_type;
				
							case 3 :
				return BlockConnectionDataTyp.float_type;
				
							case 4 :
				return BlockConnectionDataTyp.int_type;
            }
            return BlockConnectionDataTyp.No;

		}
 #endregion Connektion

        /// <summary>
        /// Shows rate and consumption on two lines, each rounded to MetaInfo.Format decimals and
        /// followed by MetaInfo.Unit. With Format 1 and an empty unit, a rate of 12.34 and
        /// consumption of 5 give "12.3" then "5". Math.Round rounds halves to even, so 0.25 becomes
        /// 0.2, and ToString follows the current culture's decimal separator.
        /// </summary>
        public override string GetBlockValueText()
        {
            return Math.Round((double)(rate_var ),MetaInfo.Format).ToString() + MetaInfo.Unit+ "\n" + Math.Round((double)(consum_var ),MetaInfo.Format).ToString() + MetaInfo.Unit;
		}

	}


}
