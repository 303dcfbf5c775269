/*
 * Mirrors one integer-arithmetic function block of a connected device, with a one-bit set input in
 * DigiStateIn, an integer input x and two integer outputs, pre_y and y. SetDefaults fills in the
 * fixed description and builds the connection lists. The byte-array constructor hands the array to
 * BlockInit, and InitBlockDetails reads pre_y, x, y and the two input wirings in the order
 * GetBlockDetails writes them back. BlockDataDetailsUpdate refreshes the three cached integers
 * from device data without writing back. The property setters and WriteInValaue send values to the
 * device at Id * 200 plus the offsets 68, 72 and 76.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using valleLia.umsrSystem;
using valleLia.Resources;

namespace valleLia.Blocks
{
	public class umsrBlock_Ganzzahl_Arithmetik_Integer_Freeze : umsrBlock
    {
		/// <summary>
		/// Backing stores for the three integers. The byte parsers assign them directly and send
		/// nothing; only the property setters write to the device.
		/// </summary>
		private int _pre_y_var;
		private int _x_var;
		private int _y_var;
        /// <summary>
        /// Status code 16 gets this block's own function-unavailable text, and every other code
        /// falls through to the base description.
        /// </summary>
        protected override string GetInitStatusDescription(byte code)
        {
            switch (code)
            {
                case 16:
                    return API_Strings.BF_ganzzahl_arithmetik__INTEGER_FREEZE__Status_FUNCTION_UNAVAILABLE;
                default:
                    return base.GetInitStatusDescription(code);
            }
        }

        /// <summary>
        /// Digital input stored as bit 0 of DigiStateIn, reached by input selector 0 through its
        /// InIndex. Its BlockId and ValSel are the first two wiring bytes after the integers.
        /// </summary>
        public umsrBlockConnection Set_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = API_Strings.BF_ganzzahl_arithmetik__INTEGER_FREEZE__din__SET_Desc,
            BindingVar = "DigiStateIn_Bit0",
            BindingConnectionVar = "Set_Connection",

            InIndex = 0,
            IsIn = true,
            Label = "Set",
            conection_mem_offset_addr = 80, //Offset für Byte2EEP
            var_mem_offset_addr = 60,

            ConID = 0,
        };

        /// <summary>
        /// Integer input bound to x_var. The input accessors select it by 1, its InIndex, even
        /// though its ConID is 33. Its var_mem_offset_addr of 72 equals x_var_memaddr and the
        /// offset in the x_var setter, so the three must change together.
        /// </summary>
        public umsrBlockConnection X_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.int_type,
            DefaultValue = "0",
            ShowDiagramLine = false,
            Desc = API_Strings.BF_ganzzahl_arithmetik__INTEGER_FREEZE__nin__X__Desc,
            BindingVar = "x_var",
            BindingConnectionVar = "X_Connection",

            InIndex = 1,
            IsIn = true,
            Label = "x",
            conection_mem_offset_addr = 82, //Offset für Byte2EEP
            var_mem_offset_addr = 72,

            ConID = 33,
        };

        /// <summary>
        /// Output selected by 32, its ConID. Offset 68 puts pre_y first among the integers, which
        /// matches the pre_y, x, y order used by all three byte methods.
        /// </summary>
        public umsrBlockConnection Pre_Y_OutConnection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.int_type,
            DefaultValue = "0",
            BindingConnectionVar = "Pre_Y_OutConnection",
            Desc = API_Strings.BF_ganzzahl_arithmetik__INTEGER_FREEZE__nout__PRE_Y__Desc,
            BindingVar = "pre_y_var",

            InIndex = 32,
            IsIn = true,
            Label = "pre_y",
            var_mem_offset_addr = 68,

            ConID = 32,
        };

        /// <summary>
        /// Output selected by 34, its ConID. Offset 76 equals y_var_memaddr and the y_var setter's
        /// offset.
        /// </summary>
        public umsrBlockConnection Y_OutConnection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.int_type,
            DefaultValue = "0",
            BindingConnectionVar = "Y_OutConnection",
            Desc = API_Strings.BF_ganzzahl_arithmetik__INTEGER_FREEZE__nout__Y__Desc,
            ShowDiagramLine = false,
            BindingVar = "y_var",

            InIndex = 34,
            IsIn = true,
            Label = "y",
            var_mem_offset_addr = 76,

            ConID = 34,
        };

        /// <summary>
        /// Offsets inside the block's window starting at Id * 200; for block 5 they give the
        /// addresses 1068, 1072 and 1076.
        /// </summary>
        public int pre_y_var_memaddr = 68;
        public int x_var_memaddr = 72;
        public int y_var_memaddr = 76;

        public umsrBlock_Ganzzahl_Arithmetik_Integer_Freeze(umsrDevice dev) : base(dev)
        {
            SetDefaults();
        }
		
		/// <summary>
		/// SetDefaults has already run InitByExtCode with the default ExtCode, so it runs again
		/// once MetaInfo.ExtCode holds the value passed in.
		/// </summary>
		public umsrBlock_Ganzzahl_Arithmetik_Integer_Freeze(umsrDevice dev, byte id, int ExtCode = 0) : base(dev)
		{
			Id = id;
			SetDefaults();
			MetaInfo.ExtCode = ExtCode;
			InitByExtCode();
        }
		
		/// <summary>
		/// Defaults, including both wirings reset to BlockId 255 and ValSel 0, come before
		/// BlockInit processes ba, so anything BlockInit assigns from the array replaces them.
		/// InitByExtCode then runs on whatever state BlockInit leaves.
		/// </summary>
		public umsrBlock_Ganzzahl_Arithmetik_Integer_Freeze(umsrDevice dev, byte id, byte[] ba) : base(dev)
		{
			Id = id;
            SetDefaults();
			BlockInit(id, ba);
			InitByExtCode();
		}

		/// <summary>
		/// On a new object the backing fields already hold 0, so the three integer assignments
		/// below change nothing and send nothing. On an object with nonzero values each one goes
		/// through its setter and writes to the device.
		/// </summary>
		public override void SetDefaults()
		{
			//Block Settings
            DataLength = 20;
            BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_GANZZAHL_ARITHMETIK;
			BlockName = API_Strings.BFGroup__ganzzahl_arithmetik__Name;
			BlockLabel = "N";
            BlockDesc = API_Strings.BFGroup__ganzzahl_arithmetik__Desc;

            FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_GANZZAHL_ARITHMETIK_INTEGER_FREEZE;
			Name = API_Strings.BF_ganzzahl_arithmetik__INTEGER_FREEZE__Name;
            Desc = API_Strings.BF_ganzzahl_arithmetik__INTEGER_FREEZE__Desc;
            Label = "ifr";
            SymbolFile = "block_image/integerfreeze.png";
            SymbolFileOrg = "block_image/integerfreeze.png";

            ValueVataTyp = 0;
            MetaInfo.Format = 3;
			MetaInfo.Name = API_Strings.BF_ganzzahl_arithmetik__INTEGER_FREEZE__DefaultName;
			MetaInfo.PosX = 0;
			MetaInfo.PosY = 0;
            MetaInfo.ImgAlt = 0;
            MetaInfo.SizeY = 100;// DiagramWidthMin
            MetaInfo.Unit = ""; // Blockunit en
			MetaInfo.Setting = 65535; //alle Seitenleisten anzeigen!

			Param = 0;
			ParamBitField?.AllPropertychanged();
			//Block Register defaults
			DigiStateIn = 0;

			DigiStateIn = 0;
			pre_y_var = 0;
			x_var = 0;
			y_var = 0;

            // Rebuilding the lists resets both input wirings, so calling SetDefaults later
            // discards loaded wiring.
            InitConnektionLists();
			InitByExtCode();
		}

		/// <summary>
		/// Reads 16 bytes from pos and advances pos past them. It reads three 4-byte integers in
		/// the machine's byte order (pre_y, x, y), then BlockId and ValSel for the set input and
		/// then for x. Starting at pos 0, pos ends at 16.
		/// </summary>
		public override void InitBlockDetails(byte id, byte[] ba, ref int pos)
        {
			_pre_y_var = BitConverter.ToInt32(ba, pos);
			pos += 4;
			_x_var = BitConverter.ToInt32(ba, pos);
			pos += 4;
			_y_var = BitConverter.ToInt32(ba, pos);
			pos += 4;
			Set_Connection.BlockId = ba[pos];
			pos++;
			Set_Connection.ValSel = ba[pos];
			pos++;
			X_Connection.BlockId = ba[pos];
			pos++;
			X_Connection.ValSel = ba[pos];
			pos++;
        }

        /// <summary>
        /// Consumes only the three integers, 12 bytes, and skips the wiring bytes. Each value
        /// raises PropertyChanged only when it differs from the cache, so an unchanged y stays
        /// silent while a changed pre_y still notifies.
        /// </summary>
        public override void BlockDataDetailsUpdate(byte[] ba, ref int pos)
        {
			int val = 0;

            //Update details from resived block data
            val = BitConverter.ToInt32(ba, pos);
            pos += 4;
            if (_pre_y_var != val)
            {
                _pre_y_var = val;
                OnPropertyChanged(new PropertyChangedEventArgs("pre_y_var"));
            }					
	
			val = BitConverter.ToInt32(ba, pos);
            pos += 4;
            if (_x_var != val)
            {
                _x_var = val;
                OnPropertyChanged(new PropertyChangedEventArgs("x_var"));
            }					
	
			val = BitConverter.ToInt32(ba, pos);
            pos += 4;
            if (_y_var != val)
            {
                _y_var = val;
                OnPropertyChanged(new PropertyChangedEventArgs("y_var"));
            }					
	
        }

        /// <summary>
        /// Exact inverse of InitBlockDetails, 16 bytes from pos, so the two round-trip. ba needs
        /// room up to pos + 16 or the writes throw.
        /// </summary>
        public override void GetBlockDetails(byte id, byte[] ba, ref int pos)
        {
			var b = BitConverter.GetBytes(pre_y_var);
			Buffer.BlockCopy(b, 0, ba, pos, b.Length);
			pos += 4;
			b = BitConverter.GetBytes(x_var);
			Buffer.BlockCopy(b, 0, ba, pos, b.Length);
			pos += 4;
			b = BitConverter.GetBytes(y_var);
			Buffer.BlockCopy(b, 0, ba, pos, b.Length);
			pos += 4;
			ba[pos] = Set_Connection.BlockId;
			pos++;
			ba[pos] = Set_Connection.ValSel;
			pos++;
			ba[pos] = X_Connection.BlockId;
			pos++;
			ba[pos] = X_Connection.ValSel;
			pos++;
        }

        /// <summary>
        /// Touches only bit 0 of DigiStateIn. The setter raises PropertyChanged only on an actual
        /// flip and does not send anything to the device.
        /// </summary>
        public bool digin_Set
        {
            get
            {
                return ((DigiStateIn & (1 << 0)) != 0);
            }
            set
            {
                var old_bit = ((DigiStateIn & (1 << 0)) != 0);
                if (value != old_bit)
                {
                    if (value)
                        DigiStateIn |= (ushort)(1 << 0);
                    else
                        DigiStateIn &= unchecked((ushort)~(1 << 0));

                    OnPropertyChanged("digin_Set");
                }
            }
        }		

		public int pre_y_var
		{
			get
			{
				return _pre_y_var;
			}
			set
			{
				if (_pre_y_var != value)
				{
                    // Even though pre_y is an output, this setter sends it to the device at offset
                    // 68, and it does so before updating the cache. The send is skipped when no
                    // device or command channel is attached.
                    if (Device != null) if (Device.commands != null) Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 68, 4, BitConverter.GetBytes(value));
					_pre_y_var = value;
					OnPropertyChanged(new PropertyChangedEventArgs("pre_y_var"));
				}
			}
		}

		public int x_var
		{
			get
			{
				return _x_var;
			}
			set
			{
				if (_x_var != value)
				{
                    // Same pattern at offset 72; for block 5 the address is 1072.
                    if (Device != null) if (Device.commands != null) Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 72, 4, BitConverter.GetBytes(value));
					_x_var = value;
					OnPropertyChanged(new PropertyChangedEventArgs("x_var"));
				}
			}
		}

		public int y_var
		{
			get
			{
				return _y_var;
			}
			set
			{
				if (_y_var != value)
				{
                    // Same pattern at offset 76; for block 5 the address is 1076.
                    if (Device != null) if (Device.commands != null) Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 76, 4, BitConverter.GetBytes(value));
					_y_var = value;
					OnPropertyChanged(new PropertyChangedEventArgs("y_var"));
				}
			}
		}

        /// <summary>
        /// The counts come from the data types, giving one digital and one numeric input, two
        /// numeric outputs and no digital output.
        /// </summary>
        public void InitConnektionLists()
        {
            List<umsrBlockConnection> _inlist = new List<umsrBlockConnection>();
            List<umsrBlockConnection> _outlist = new List<umsrBlockConnection>();
            List<umsrInternVarDesc> _varlist = new List<umsrInternVarDesc>();

            Set_Connection.BlockId = 255;
            Set_Connection.ValSel = 0;
            _inlist.Add(Set_Connection);

            X_Connection.BlockId = 255;
            X_Connection.ValSel = 0;
            _inlist.Add(X_Connection);

            _outlist.Add(Pre_Y_OutConnection);
            _outlist.Add(Y_OutConnection);

            NumericOutConnectionCount = _outlist.Where(b => b.DataType != BlockConnectionDataTyp.dig_type).Count();
            NumericInConnectionCout = _inlist.Where(b => b.DataType != BlockConnectionDataTyp.dig_type).Count();
            DigitalOutConnectionCount = _outlist.Where(b => b.DataType == BlockConnectionDataTyp.dig_type).Count();
            DigitalInConnectionCount = _inlist.Where(b => b.DataType == BlockConnectionDataTyp.dig_type).Count();

            // Each connection is pointed back at this block before the arrays are published.
            foreach (var t in _inlist) t.parentblock = this;
            foreach (var t in _outlist) t.parentblock = this;

            InConnectionList = _inlist.ToArray();
            OutConnectionList = _outlist.ToArray();
            InternVariableList = _varlist.ToArray();

        }
        /// <summary>
        /// Input selectors 0 and 1 follow InIndex. Any other selector leaves val untouched and
        /// returns false. As a bool, x reads true for any nonzero value.
        /// </summary>
        public override bool GetInConValue(int valsel, ref bool val)
        {
            switch (valsel)
            {
                case 0: //DigiStateIn_Bit0
                    val = ((DigiStateIn & (1 << 0)) != 0);
                    return true;
                case 1: //X_Connection
                    val = (x_var != 0);
                    return true;
            }
            return false;
        }
        /// <summary>
        /// The set bit reads as 1 or 0, and x is returned unchanged.
        /// </summary>
        public override bool GetInConValue(int valsel, ref int val)
        {
            switch (valsel)
            {
                case 0: //DigiStateIn_Bit0
                    val = ((DigiStateIn & (1 << 0)) != 0) ? 1 : 0;
                    return true;
                case 1: //X_Connection
                    val = x_var;
                    return true;
            }
            return false;
        }
        public override bool GetInConValue(int valsel, ref float val)
        {
            switch (valsel)
            {
                case 0: //DigiStateIn_Bit0
                    val = ((DigiStateIn & (1 << 0)) != 0) ? 1f : 0f;
                    return true;
                case 1: //X_Connection
                    val = x_var;
                    return true;
            }
            return false;
        }
        /// <summary>
        /// An unknown selector returns 0d, the same as a real zero, because this overload has no
        /// success flag.
        /// </summary>
        public override double GetInConValue(int valsel)
        {
            switch (valsel)
            {
                case 0: //DigiStateIn_Bit0
                    return ((DigiStateIn & (1 << 0)) != 0) ? 1d : 0d;
                case 1: //X_Connection
                    return x_var;
            }
            return 0d;
        }

        /// <summary>
        /// Selector 1 goes through the x_var setter, so it also writes x to the device. Selector 0
        /// only changes the local bit.
        /// </summary>
        public override void SetInConValue(int valsel, bool val)
        {
            switch (valsel)
            {
                case 0: //DigiStateIn_Bit0
                    if (val)
                        DigiStateIn |= (ushort)(1 << 0);
                    else
                        DigiStateIn &= unchecked((ushort)~(1 << 0));
                    break;
                case 1: //X_Connection
                    x_var = val ? 1 : 0;
                    break;
            }
        }
        /// <summary>
        /// Any nonzero integer sets the bit: -1 sets it and 0 clears it.
        /// </summary>
        public override void SetInConValue(int valsel, int val)
        {
            switch (valsel)
            {
                case 0: //DigiStateIn_Bit0
                    if (val != 0)
                        DigiStateIn |= (ushort)(1 << 0);
                    else
                        DigiStateIn &= unchecked((ushort)~(1 << 0));
                    break;
                case 1: //X_Connection
                    x_var = val;
                    break;
            }
        }
        public override void SetInConValue(int valsel, float val)
        {
            switch (valsel)
            {
                case 0: //DigiStateIn_Bit0
                    if (val != 0f)
                        DigiStateIn |= (ushort)(1 << 0);
                    else
                        DigiStateIn &= unchecked((ushort)~(1 << 0));
                    break;
                case 1: //X_Connection
                    // The cast truncates toward zero, so 7.8f gives 7 and -7.8f gives -7.
                    x_var = (int)val;
                    break;
            }
        }
        /// <summary>
        /// Sends one input's current local value to the device; the outputs have no selector here.
        /// If DataUpdateLock cannot be taken within 1000 ms the call returns without sending, and
        /// an unknown selector leaves b null so nothing is sent. The set input sends the whole
        /// DigiStateIn at DigiStateInAddrOffset, and x sends 4 bytes at x_var_memaddr.
        /// </summary>
        public override void WriteInValaue(int valsel)
        {
            if (!System.Threading.Monitor.TryEnter(DataUpdateLock, 1000))
                return;
            try
            {
                byte[] b = null;
                int addr = 0;

                switch (valsel)
                {
                    case 0: //DigiStateIn_Bit0
                        b = BitConverter.GetBytes(DigiStateIn);
                        addr = DigiStateInAddrOffset;
                        break;
                    case 1: //X_Connection
                        b = BitConverter.GetBytes(x_var);
                        addr = x_var_memaddr;
                        break;
                }

                if (b != null)
                {
                    Device.commands.umsr_BlockSetBlockConfig((uint)(Id * 200 + addr), (uint)b.Length, b);
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(DataUpdateLock);
            }

        }
        /// <summary>
        /// Output selectors are 32 for pre_y, 34 for y and 200 for Status. As bools, each reads
        /// true for any nonzero value.
        /// </summary>
        public override bool GetConValue(int valsel, ref bool val)
        {
            switch (valsel)
            {
                case 32: //Pre_Y_OutConnection
                    val = (pre_y_var != 0);
                    return true;
                case 34: //Y_OutConnection
                    val = (y_var != 0);
                    return true;
                case 200:
                    val = (Status != 0);
                    return true;
            }
            return false;
        }
        public override bool GetConValue(int valsel, ref int val)
        {
            switch (valsel)
            {
                case 32: //Pre_Y_OutConnection
                    val = pre_y_var;
                    return true;
                case 34: //Y_OutConnection
                    val = y_var;
                    return true;
                case 200:
                    val = Status;
                    return true;
            }
            return false;
        }
        public override bool GetConValue(int valsel, ref float val)
        {
            switch (valsel)
            {
                case 32: //Pre_Y_OutConnection
                    val = pre_y_var;
                    return true;
                case 34: //Y_OutConnection
                    val = y_var;
                    return true;
                case 200:
                    val = Status;
                    return true;
            }
            return false;
        }

        /// <summary>
        /// All three known output selectors are integers, and anything else reports No.
        /// </summary>
        public override BlockConnectionDataTyp GetOutConnectionDataTyp(int valsel)
        {
            switch (valsel)
            {
                case 32: //Pre_Y_OutConnection
                    return BlockConnectionDataTyp.int_type;
                case 34: //Y_OutConnection
                    return BlockConnectionDataTyp.int_type;
                case 200:
                    return BlockConnectionDataTyp.int_type;
            }
            return BlockConnectionDataTyp.No;
        }
        
        /// <summary>
        /// Selector 0 is the digital set bit and 1 is the integer x; anything else reports No.
        /// </summary>
        public override BlockConnectionDataTyp GetInConnectionDataTyp(int valsel)
        {
            switch (valsel)
            {
                case 0: //DigiStateIn_Bit0
                    return BlockConnectionDataTyp.dig_type;
                case 1: //X_Connection
                    return BlockConnectionDataTyp.int_type;
            }
            return BlockConnectionDataTyp.No;
        }

        /// <summary>
        /// Shows only y, never pre_y, followed by the unit; y of -12 with the empty default unit
        /// gives "-12".
        /// </summary>
        public override string GetBlockValueText()
        {
            return string.Format("{0}{1}", y_var, MetaInfo.Unit);
        }
    }
	
	
}
