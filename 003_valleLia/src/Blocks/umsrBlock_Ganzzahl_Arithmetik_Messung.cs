/*
 * Mirrors one integer-arithmetic function block of a connected device. It holds a one-bit set
 * input in DigiStateIn, an integer input x and an integer output y, and exposes them to the block
 * framework through numeric selectors. SetDefaults fills in the fixed description and builds the
 * connection lists. The byte-array constructor then hands the array to BlockInit, and
 * InitBlockDetails reads x, y and the two input wirings in the same order GetBlockDetails writes
 * them. Later device data arrives through BlockDataDetailsUpdate, which only refreshes the cached
 * values. The x_var and y_var setters and WriteInValaue send values to the device at Id * 200 plus
 * a fixed offset.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using valleLia.umsrSystem;
using valleLia.Resources;

namespace valleLia.Blocks
{public class umsrBlock_Ganzzahl_Arithmetik_Messung : umsrBlock
    {
		/// <summary>
		/// Backing stores for x_var and y_var. InitBlockDetails and BlockDataDetailsUpdate assign
		/// these fields directly, so they change the cache without sending anything to the device;
		/// only the property setters send.
		/// </summary>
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
                    return API_Strings.BF_ganzzahl_arithmetik__MESSUNG__Status_FUNCTION_UNAVAILABLE;
                default:
                    return base.GetInitStatusDescription(code);
            }
        }

        /// <summary>
        /// Digital input stored as bit 0 of DigiStateIn. Selector 0 in the input accessors reaches
        /// it, matching its InIndex. Its BlockId and ValSel are the first two wiring bytes
        /// serialized after the integers.
        /// </summary>
        public umsrBlockConnection Set_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = API_Strings.BF_ganzzahl_arithmetik__MESSUNG__din__SET_Desc,
            RisingEdgeIn = true,
            BindingVar = "DigiStateIn_Bit0",
            BindingConnectionVar = "Set_Connection",

            InIndex = 0,
            IsIn = true,
            Label = "set",
            conection_mem_offset_addr = 76, //Offset für Byte2EEP
            var_mem_offset_addr = 60,

            ConID = 0,
        };

        /// <summary>
        /// Integer input bound to x_var, reached by input selector 1, which matches its InIndex,
        /// not its ConID of 32. Its var_mem_offset_addr of 68 equals x_var_memaddr and the offset
        /// written in the x_var setter, so all three must change together.
        /// </summary>
        public umsrBlockConnection X_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.int_type,
            DefaultValue = "0",
            ShowDiagramLine = false,
            Desc = API_Strings.BF_ganzzahl_arithmetik__MESSUNG__nin__X__Desc,
            BindingVar = "x_var",
            BindingConnectionVar = "X_Connection",

            InIndex = 1,
            IsIn = true,
            Label = "x",
            conection_mem_offset_addr = 78, //Offset für Byte2EEP
            var_mem_offset_addr = 68,

            ConID = 32,
        };

        /// <summary>
        /// Only output of this block. The output accessors select it by 33, the same number as its
        /// ConID. Its offset of 72 equals y_var_memaddr and the offset in the y_var setter.
        /// </summary>
        public umsrBlockConnection Y_OutConnection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.int_type,
            DefaultValue = "0",
            BindingConnectionVar = "Y_OutConnection",
            Desc = API_Strings.BF_ganzzahl_arithmetik__MESSUNG__nout__Y__Desc,
            BindingVar = "y_var",

            InIndex = 33,
            IsIn = true,
            Label = "y",
            var_mem_offset_addr = 72,
            
            ConID = 33,
        };

        /// <summary>
        /// Offsets inside the block's device memory window, which starts at Id * 200; for block 3,
        /// x is written at 3 * 200 + 68 = 668.
        /// </summary>
        public int x_var_memaddr = 68;
        public int y_var_memaddr = 72;

        public umsrBlock_Ganzzahl_Arithmetik_Messung(umsrDevice dev) : base(dev)
        {
            SetDefaults();
        }
		
		/// <summary>
		/// SetDefaults has already run InitByExtCode with the default ExtCode, so it runs again
		/// once MetaInfo.ExtCode holds the value passed in.
		/// </summary>
		public umsrBlock_Ganzzahl_Arithmetik_Messung(umsrDevice dev, byte id, int ExtCode = 0) : base(dev)
		{
			Id = id;
			SetDefaults();
			MetaInfo.ExtCode = ExtCode;
			InitByExtCode();
        }
		
		/// <summary>
		/// Defaults, including both input wirings reset to BlockId 255 and ValSel 0, are set before
		/// BlockInit processes ba, so anything BlockInit assigns from the array replaces them.
		/// InitByExtCode runs again afterwards on whatever state BlockInit leaves.
		/// </summary>
		public umsrBlock_Ganzzahl_Arithmetik_Messung(umsrDevice dev, byte id, byte[] ba) : base(dev)
		{
			Id = id;
            SetDefaults();
			BlockInit(id, ba);
			InitByExtCode();
		}

		/// <summary>
		/// A new object's backing fields already hold 0, so the x_var = 0 and y_var = 0 lines below
		/// change nothing and send nothing. On an object with nonzero values they go through the
		/// setters and issue device writes.
		/// </summary>
		public override void SetDefaults()
		{
			//Block Settings
            DataLength = 16;
            BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_GANZZAHL_ARITHMETIK;
			BlockName = API_Strings.BFGroup__ganzzahl_arithmetik__Name;
			BlockLabel = "N";
            BlockDesc = API_Strings.BFGroup__ganzzahl_arithmetik__Desc;

            FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_GANZZAHL_ARITHMETIK_MESSUNG;
			Name = API_Strings.BF_ganzzahl_arithmetik__MESSUNG__Name;
            Desc = API_Strings.BF_ganzzahl_arithmetik__MESSUNG__Desc;
            Label = "meas";
            SymbolFile = "block_image2/function_int_meas.png";
            SymbolFileOrg = "block_image2/function_int_meas.png";

            ValueVataTyp = 0;
            MetaInfo.Format = 3;
			MetaInfo.Name = API_Strings.BF_ganzzahl_arithmetik__MESSUNG__DefaultName;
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
			x_var = 0;
			y_var = 0;

            // Rebuilding the lists resets both input wirings, so calling SetDefaults later
            // discards any loaded wiring.
            InitConnektionLists();
			InitByExtCode();
		}

		/// <summary>
		/// Reads 12 bytes from pos and advances pos past them. It reads x and y as 4-byte integers
		/// in the machine's byte order, then BlockId and ValSel for the set input and then for x.
		/// Starting at pos 10, pos ends at 22.
		/// </summary>
		public override void InitBlockDetails(byte id, byte[] ba, ref int pos)
        {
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
        /// Consumes only the two 4-byte integers, advancing pos by 8; the wiring bytes are not part
        /// of this update. PropertyChanged is raised for a value only when it differs from the
        /// cached one.
        /// </summary>
        public override void BlockDataDetailsUpdate(byte[] ba, ref int pos)
        {
			int val = 0;

            //Update details from resived block data
		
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
        /// Writes the exact inverse of InitBlockDetails, 12 bytes from pos, so the two round-trip.
        /// ba must have room up to pos + 12 or the writes throw.
        /// </summary>
        public override void GetBlockDetails(byte id, byte[] ba, ref int pos)
        {
			var b = BitConverter.GetBytes(x_var);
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
        /// Touches only bit 0 of DigiStateIn and leaves the other bits as they are. The setter
        /// raises PropertyChanged only when the bit actually flips, and it changes the local value
        /// without sending anything to the device.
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
                    // The device write happens before the cache is updated and is skipped when no
                    // device or command channel is attached. Setting the current value again sends
                    // nothing.
                    if (Device != null) if (Device.commands != null) Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 68, 4, BitConverter.GetBytes(value));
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
                    // Same pattern as x_var at offset 72; for block 3 the address is 672.
                    if (Device != null) if (Device.commands != null) Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 72, 4, BitConverter.GetBytes(value));
					_y_var = value;
					OnPropertyChanged(new PropertyChangedEventArgs("y_var"));
				}
			}
		}

        /// <summary>
        /// The counts are derived from the data types, giving one digital and one numeric input,
        /// one numeric output and no digital output.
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
        /// Input selectors 0 and 1 follow the InIndex values. Any other selector leaves val
        /// untouched and returns false. As a bool, x reads true for any nonzero value, for example
        /// -3.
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
        /// Selector 1 goes through the x_var setter, so changing x here also writes it to the
        /// device. Selector 0 only changes the local bit.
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
        /// Any nonzero integer sets the bit: 5 sets it and 0 clears it.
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
                    // The cast truncates toward zero, so 2.9f gives 2 and -2.9f gives -2.
                    x_var = (int)val;
                    break;
            }
        }
        /// <summary>
        /// Sends the current local value of one input to the device. If DataUpdateLock cannot be
        /// taken within 1000 ms, the call returns without sending. The set input sends the whole
        /// DigiStateIn at DigiStateInAddrOffset, x sends 4 bytes at x_var_memaddr, and an unknown
        /// selector leaves b null so nothing is sent.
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
        /// Output selector 33 is y and 200 reports Status; as a bool, any nonzero status reads
        /// true.
        /// </summary>
        public override bool GetConValue(int valsel, ref bool val)
        {
            switch (valsel)
            {
                case 33: //Y_OutConnection
                    val = (y_var != 0);
                    return true;
                case 200:
                    val = Status != 0;
                    return true;
            }
            return false;
        }
        public override bool GetConValue(int valsel, ref int val)
        {
            switch (valsel)
            {
                case 33: //Y_OutConnection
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
                case 33: //Y_OutConnection
                    val = y_var;
                    return true;
                case 200:
                    val = Status;
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Both known output selectors are integers, and anything else reports No.
        /// </summary>
        public override BlockConnectionDataTyp GetOutConnectionDataTyp(int valsel)
        {
            switch (valsel)
            {
                case 33: //Y_OutConnection
                    return BlockConnectionDataTyp.int_type;
                case 200:
                    return BlockConnectionDataTyp.int_type;
            }
            return BlockConnectionDataTyp.No;
        }
        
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
        /// Shows y followed by the unit; y of 42 with the empty default unit gives "42".
        /// </summary>
        public override string GetBlockValueText()
        {
            return string.Format("{0}{1}", y_var, MetaInfo.Unit);
        }
    }	
	
}
