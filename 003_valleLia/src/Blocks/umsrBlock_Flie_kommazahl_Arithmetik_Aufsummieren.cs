/*
 * Mirrors on the host one device function block that takes a float input x and two edge-triggered
 * digital inputs, add and reset, and exposes float outputs y and mean and an int output count.
 * Each block owns a 200-byte window of device memory starting at Id * 200, and the connection
 * objects, the *_memaddr fields and the property setters all use offsets inside it: 60 for the
 * digital word, 68 to 80 for the four values and 84 to 88 for the input pointers. InitBlockDetails
 * and GetBlockDetails read and write the same 22-byte record. BlockDataDetailsUpdate refreshes
 * only the four values from live data. The setters and WriteInValaue push single values to the
 * device, and the Get/Set connection methods let other blocks read and drive this one by valsel
 * number.
 */
using System;
using System.Collections.Generic;
using System.Text.Json;
using valleLia.umsrSystem;
using System.Linq;
using System.Buffers;
using System.ComponentModel;
using System.Threading;

namespace valleLia.Blocks
{
	/// <summary>
	///  Addiert wie als Summe auf eine Variable
	/// </summary>
	public class umsrBlock_Fließkommazahl_Arithmetik_Aufsummieren : umsrBlock
	{
		#region blockInit

		//Variables
		private float _x_var;
		private float _y_var;
		private float _mean_var;
		private int _count_var;


		/// <summary>
		/// Status code 16 gets its own resource text; any other code falls back to the base class
		/// description.
		/// </summary>
		protected override string GetInitStatusDescription(byte code)
		{
			if (code == 16) return valleLia.Resources.API_Strings.BF_fliesskommazahl_arithmetik__AUFSUMMIEREN__Status_FUNCTION_UNAVAILABLE;
			else return base.GetInitStatusDescription(code);
		}
		/// <summary>
		/// Add and Reset both set var_mem_offset_addr to 60, the shared digital-input word, and are
		/// told apart by BindingVar bit 0 and bit 1; each has its own two-byte pointer slot, at 84
		/// and 86.
		/// </summary>
		public umsrBlockConnection Add_Connection { get; set; } = new umsrBlockConnection()
		{
			DataType = BlockConnectionDataTyp.dig_type,
			DefaultValue = "0",
			Desc = valleLia.Resources.API_Strings.BF_fliesskommazahl_arithmetik__AUFSUMMIEREN__din__ADD_Desc,
			RisingEdgeIn = true,
			BindingVar = "DigiStateIn_Bit0",
			BindingConnectionVar = "Add_Connection",
			InIndex = 0,
			IsIn = true,
			Label = "add",
			conection_mem_offset_addr = 84,
			var_mem_offset_addr = 60,
			ConID = 0
		};
		public umsrBlockConnection Reset_Connection { get; set; } = new umsrBlockConnection()
		{
			DataType = BlockConnectionDataTyp.dig_type,
			DefaultValue = "0",
			Desc = valleLia.Resources.API_Strings.BF_fliesskommazahl_arithmetik__AUFSUMMIEREN__din__RESET_Desc,
			RisingEdgeIn = true,
			BindingVar = "DigiStateIn_Bit1",
			BindingConnectionVar = "Reset_Connection",
			InIndex = 1,
			IsIn = true,
			Label = "reset",
			conection_mem_offset_addr = 86,
			var_mem_offset_addr = 60,
			ConID = 1
		};
		/// <summary>
		/// x is the only numeric input; its value sits at offset 68 and its pointer pair at 88,
		/// right after the two digital pointer pairs.
		/// </summary>
		public umsrBlockConnection X_Connection { get; set; } = new umsrBlockConnection()
		{
			DataType = BlockConnectionDataTyp.float_type,
			DefaultValue = "0",
			ShowDiagramLine = false,
			Desc = valleLia.Resources.API_Strings.BF_fliesskommazahl_arithmetik__AUFSUMMIEREN__nin__X__Desc,
			BindingVar = "x_var",
			BindingConnectionVar = "X_Connection",
			InIndex = 2,
			IsIn = true,
			Label = "x",
			conection_mem_offset_addr = 88,
			var_mem_offset_addr = 68,
			ConID = 32
		};
		/// <summary>
		/// Outputs carry no conection_mem_offset_addr because the pointer area stores nothing for
		/// them; their ConID and InIndex of 33 to 35 are the valsel numbers that GetConValue and
		/// GetOutConnectionDataTyp switch on.
		/// </summary>
		public umsrBlockConnection Y_OutConnection { get; set; } = new umsrBlockConnection()
		{
			DataType = BlockConnectionDataTyp.float_type,
			DefaultValue = "0",
			BindingConnectionVar = "Y_OutConnection",
			Desc = valleLia.Resources.API_Strings.BF_fliesskommazahl_arithmetik__AUFSUMMIEREN__nout__Y__Desc,
			BindingVar = "y_var",
			InIndex = 33,
			IsIn = true,
			Label = "y",
			var_mem_offset_addr = 72,
			ConID = 33
		};
		public umsrBlockConnection Mean_OutConnection { get; set; } = new umsrBlockConnection()
		{
			DataType = BlockConnectionDataTyp.float_type,
			DefaultValue = "0",
			BindingConnectionVar = "Mean_OutConnection",
			Desc = valleLia.Resources.API_Strings.BF_fliesskommazahl_arithmetik__AUFSUMMIEREN__nout__MEAN__Desc,
			ShowDiagramLine = false,
			BindingVar = "mean_var",
			InIndex = 34,
			IsIn = true,
			Label = "mean",
			var_mem_offset_addr = 76,
			ConID = 34
		};
		public umsrBlockConnection Count_OutConnection { get; set; } = new umsrBlockConnection()
		{
			DataType = BlockConnectionDataTyp.int_type,
			DefaultValue = "0",
			BindingConnectionVar = "Count_OutConnection",
			Desc = valleLia.Resources.API_Strings.BF_fliesskommazahl_arithmetik__AUFSUMMIEREN__nout__COUNT__Desc,
			ShowDiagramLine = false,
			BindingVar = "count_var",
			InIndex = 35,
			IsIn = true,
			Label = "count",
			var_mem_offset_addr = 80,
			ConID = 35
		};

		/// <summary>
		/// These offsets equal the var_mem_offset_addr of x, y, mean and count. WriteInValaue uses
		/// x_var_memaddr, while the property setters repeat the same numbers as literals, so a
		/// layout change has to touch both.
		/// </summary>
		public int x_var_memaddr = 68;
		public int y_var_memaddr = 72;
		public int mean_var_memaddr = 76;
		public int count_var_memaddr = 80;

		/// <summary>
		/// Creates a block with default settings; no Id is assigned here.
		/// </summary>
		public umsrBlock_Fließkommazahl_Arithmetik_Aufsummieren(umsrDevice dev) : base(dev)
		{
			this.SetDefaults();
		}
		/// <summary>
		/// SetDefaults already calls InitByExtCode before ExtCode is stored, so the later call runs
		/// InitByExtCode again with the ExtCode passed in.
		/// </summary>
		public umsrBlock_Fließkommazahl_Arithmetik_Aufsummieren(umsrDevice dev, byte id, int ExtCode = 0) : base(dev)
		{
			this.Id = id;
			this.SetDefaults();
			this.MetaInfo.ExtCode = ExtCode;
			InitByExtCode();
		}

		/// <summary>
		/// SetDefaults must run before BlockInit because it calls InitConnektionLists, which resets
		/// every input pointer to BlockId 255. Calling it afterwards would discard any pointers
		/// BlockInit loaded from ba.
		/// </summary>
		public umsrBlock_Fließkommazahl_Arithmetik_Aufsummieren(umsrDevice dev, byte id, byte[] ba) : base(dev)
		{
			this.Id = id;

			this.SetDefaults();
			this.BlockInit(id, ba);
		
			InitByExtCode();

			
		}

		/// <summary>
		/// Restores every setting and value to its default and rebuilds the connection arrays. The
		/// four values go through their setters, so when Device and its commands are present, a
		/// value that is not already 0 is also written to the device as 0.
		/// </summary>
		public override void SetDefaults()
		{
			// DataLength is the live data from record offset 60: 8 state bytes and the four
			// 4-byte values (bytes 60..83). The connection bytes follow it.
			DataLength = 24;
			BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_FLIESSKOMMAZAHL_ARITHMETIK;
			BlockName = valleLia.Resources.API_Strings.BFGroup__fliesskommazahl_arithmetik__Name;
			BlockLabel = "R";
			BlockDesc = valleLia.Resources.API_Strings.BFGroup__fliesskommazahl_arithmetik__Desc;
			FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_FLIESSKOMMAZAHL_ARITHMETIK_AUFSUMMIEREN;
			Name = valleLia.Resources.API_Strings.BF_fliesskommazahl_arithmetik__AUFSUMMIEREN__Name;
			Desc = valleLia.Resources.API_Strings.BF_fliesskommazahl_arithmetik__AUFSUMMIEREN__Desc;
			Label = "sum";
			SymbolFile = "block_image/function_float_sum.png";
			SymbolFileOrg = "block_image/function_float_sum.png";
			ValueVataTyp = 7;
			this.MetaInfo.Format = 3;
			this.MetaInfo.Name = valleLia.Resources.API_Strings.BF_fliesskommazahl_arithmetik__AUFSUMMIEREN__DefaultName;
			this.MetaInfo.PosX = 0;
			this.MetaInfo.PosY = 0;
			this.MetaInfo.ImgAlt = 0;
			this.MetaInfo.SizeY = 100;
			this.MetaInfo.Unit = "";
			this.MetaInfo.Setting = 0xFFFF;
			this.Param = 0;
			this.ParamBitField?.AllPropertychanged();
			this.DigiStateIn = 0;

			//InternVars
			this.DigiStateIn = 0;
			this.x_var = 0;
			this.y_var = 0;
			this.mean_var = 0;
			this.count_var = 0;


			InitConnektionLists();
			this.InitByExtCode();
		}

		/// <summary>
		/// Reads the block record at pos: four 4-byte values in host byte order (x, y and mean as
		/// float, count as int), then BlockId/ValSel pairs for add, reset and x, advancing pos by
		/// 22 in total. Fields are assigned directly, so no PropertyChanged is raised and nothing
		/// is sent to the device. Example: with pos = 10, the values come from bytes 10..25 and the
		/// pointers from 26..31, leaving pos at 32.
		/// </summary>
		public override void InitBlockDetails(byte id, byte[] ba, ref int pos)
		{
			//Variables
			_x_var = BitConverter.ToSingle(ba, pos);
			pos += 4;
			_y_var = BitConverter.ToSingle(ba, pos);
			pos += 4;
			_mean_var = BitConverter.ToSingle(ba, pos);
			pos += 4;
			_count_var = BitConverter.ToInt32(ba, pos);
			pos += 4;

			//Pointers

			Add_Connection.BlockId = ba[pos];
			pos++;
			Add_Connection.ValSel = ba[pos];
			pos++;

			Reset_Connection.BlockId = ba[pos];
			pos++;
			Reset_Connection.ValSel = ba[pos];
			pos++;

			X_Connection.BlockId = ba[pos];
			pos++;
			X_Connection.ValSel = ba[pos];
			pos++;
		}
		
		/// <summary>
		/// Refreshes the four values from a live-data buffer in the same order as InitBlockDetails,
		/// advancing pos by 16 and leaving the connection pointers alone. Each PropertyChanged
		/// fires only when the stored value differs. A NaN never equals itself, so a NaN value
		/// fires its event on every update.
		/// </summary>
		public override void BlockDataDetailsUpdate(byte[] ba, ref int pos)
		{

			//Variables
			int tint = 0;
			float tval = 0;
			tval = BitConverter.ToSingle(ba, pos);
			pos += 4;
			if (_x_var!= tval)
				{
					_x_var = tval;
					 OnPropertyChanged(new PropertyChangedEventArgs("x_var"));
				}
			tval = BitConverter.ToSingle(ba, pos);
			pos += 4;
			if (_y_var!= tval)
				{
					_y_var = tval;
					 OnPropertyChanged(new PropertyChangedEventArgs("y_var"));
				}
			tval = BitConverter.ToSingle(ba, pos);
			pos += 4;
			if (_mean_var!= tval)
				{
					_mean_var = tval;
					 OnPropertyChanged(new PropertyChangedEventArgs("mean_var"));
				}
			tint = BitConverter.ToInt32(ba, pos);
			pos += 4;
			if (_count_var!= tint)
				{
					_count_var = tint;
					 OnPropertyChanged(new PropertyChangedEventArgs("count_var"));
				}
		}

		/// <summary>
		/// Writes the exact mirror of InitBlockDetails, so a record produced here reads back
		/// unchanged; ba needs at least 22 free bytes from pos, or an exception is thrown.
		/// </summary>
		public override void GetBlockDetails(byte id, byte[] ba, ref int pos)
		{
			//Variables
			var v0 = BitConverter.GetBytes(this.x_var);
			Buffer.BlockCopy(v0, 0, ba, pos, v0.Length);
			pos += 4;
			var v1 = BitConverter.GetBytes(this.y_var);
			Buffer.BlockCopy(v1, 0, ba, pos, v1.Length);
			pos += 4;
			var v2 = BitConverter.GetBytes(this.mean_var);
			Buffer.BlockCopy(v2, 0, ba, pos, v2.Length);
			pos += 4;
			var v3 = BitConverter.GetBytes(this.count_var);
			Buffer.BlockCopy(v3, 0, ba, pos, v3.Length);
			pos += 4;

			//Pointers
			ba[pos] = this.Add_Connection.BlockId;
			pos++;
			ba[pos] = this.Add_Connection.ValSel;
			pos++;

			ba[pos] = this.Reset_Connection.BlockId;
			pos++;
			ba[pos] = this.Reset_Connection.ValSel;
			pos++;

			ba[pos] = this.X_Connection.BlockId;
			pos++;
			ba[pos] = this.X_Connection.ValSel;
			pos++;
		}



		#endregion

		#region WriteToDevice-Properties

		#region Interne_Variablen_Bitmap


		/// <summary>
		/// Bit 0 of DigiStateIn. Setting it only changes the local word and raises PropertyChanged;
		/// nothing reaches the device until WriteInValaue runs. Example: with DigiStateIn = 3,
		/// setting false gives 2.
		/// </summary>
		public Boolean digin_Add //Direkt angeschlossen
		{
			get
			{
				return (DigiStateIn & 1) != 0;
			}
			set
			{
				Boolean ov = (DigiStateIn & 1) != 0;
				if (value != ov)
				{
					if (value) DigiStateIn |= 0b00001;
					else DigiStateIn &= 0xFFFE;
					this.OnPropertyChanged("digin_Add");
				}
			}
		}

		/// <summary>
		/// Bit 1 of DigiStateIn, handled like digin_Add; 0xFFFD clears only this bit, so
		/// DigiStateIn = 3 becomes 1.
		/// </summary>
		public Boolean digin_Reset //Direkt angeschlossen
		{
			get
			{
				return (DigiStateIn & 2) != 0;
			}
			set
			{
				Boolean ov = (DigiStateIn & 2) != 0;
				if (value != ov)
				{
					if (value) DigiStateIn |= 0b00010;
					else DigiStateIn &= 0xFFFD;
					this.OnPropertyChanged("digin_Reset");
				}
			}
		}

		#endregion

		#region Interne_Variablen

		/// <summary>
		/// The setter sends the new value to offset 68 of this block's window before storing it, so
		/// for Id = 3 the write goes to address 668. An equal value returns early and sends
		/// nothing; without Device or its commands, only the local copy changes.
		/// </summary>
		public float x_var
		{
			get
			{
				return _x_var;
			}
			set
			{
				if (_x_var == value) return;
				// Write To Device
				if (this.Device != null && this.Device.commands != null)
				{
					this.Device.commands.umsr_BlockSetBlockConfig((this.Id * 200U) + 68, 4, BitConverter.GetBytes(value));
				}
				_x_var = value;
				OnPropertyChanged(new PropertyChangedEventArgs("x_var"));
				
			}
		}
		/// <summary>
		/// Same pattern as x_var, at offset 72. An output written from the host this way is
		/// replaced again whenever BlockDataDetailsUpdate reads a different value.
		/// </summary>
		public float y_var
		{
			get
			{
				return _y_var;
			}
			set
			{
				if (_y_var == value) return;
				// Write To Device
				if (this.Device != null && this.Device.commands != null)
				{
					this.Device.commands.umsr_BlockSetBlockConfig((this.Id * 200U) + 72, 4, BitConverter.GetBytes(value));
				}
				_y_var = value;
				OnPropertyChanged(new PropertyChangedEventArgs("y_var"));
				
			}
		}
		public float mean_var
		{
			get
			{
				return _mean_var;
			}
			set
			{
				if (_mean_var == value) return;
				// Write To Device
				if (this.Device != null && this.Device.commands != null)
				{
					this.Device.commands.umsr_BlockSetBlockConfig((this.Id * 200U) + 76, 4, BitConverter.GetBytes(value));
				}
				_mean_var = value;
				OnPropertyChanged(new PropertyChangedEventArgs("mean_var"));
				
			}
		}
		/// <summary>
		/// Offset 80; the int is sent as its four BitConverter bytes, the same width the record
		/// parsers read with ToInt32.
		/// </summary>
		public int count_var
		{
			get
			{
				return _count_var;
			}
			set
			{
				if (_count_var == value) return;
				// Write To Device
				if (this.Device != null && this.Device.commands != null)
				{
					this.Device.commands.umsr_BlockSetBlockConfig((this.Id * 200U) + 80, 4, BitConverter.GetBytes(value));
				}
				_count_var = value;
				OnPropertyChanged(new PropertyChangedEventArgs("count_var"));
				
			}
		}


		#endregion


#endregion


		/// <summary>
		/// Builds the in and out arrays in valsel order (add, reset, x and y, mean, count) and tags
		/// each connection with this block as parent. Counting by DataType gives 2 digital and 1
		/// numeric inputs, and 3 numeric and 0 digital outputs. Only the inputs are reset to
		/// BlockId 255 and ValSel 0, and the intern variable list stays empty.
		/// </summary>
		public void InitConnektionLists()
        {
			List<umsrBlockConnection> inputlist= new List<umsrBlockConnection>();
			List<umsrBlockConnection> outputlist = new List<umsrBlockConnection>();
			List<umsrInternVarDesc> internlist = new List<umsrInternVarDesc>();

			this.Add_Connection.BlockId = 255;
			this.Add_Connection.ValSel = 0;
			inputlist.Add(Add_Connection);
			this.Reset_Connection.BlockId = 255;
			this.Reset_Connection.ValSel = 0;
			inputlist.Add(Reset_Connection);
			this.X_Connection.BlockId = 255;
			this.X_Connection.ValSel = 0;
			inputlist.Add(X_Connection);
			outputlist.Add(Y_OutConnection);
			outputlist.Add(Mean_OutConnection);
			outputlist.Add(Count_OutConnection);

			this.NumericOutConnectionCount =  outputlist.Where(b => b.DataType != BlockConnectionDataTyp.dig_type).Count();
			this.NumericInConnectionCout = inputlist.Where(b => b.DataType != BlockConnectionDataTyp.dig_type).Count();
			this.DigitalOutConnectionCount = outputlist.Where(b => b.DataType == BlockConnectionDataTyp.dig_type).Count();
			this.DigitalInConnectionCount = inputlist.Where(b => b.DataType == BlockConnectionDataTyp.dig_type).Count();

			foreach (umsrBlockConnection con in inputlist)
            {
				con.parentblock = this;
            }
			foreach (umsrBlockConnection con in outputlist)
			{
				con.parentblock = this;
			}

			this.InConnectionList = inputlist.ToArray();
			this.OutConnectionList = outputlist.ToArray();
			this.InternVariableList = internlist.ToArray();
        }

        #region get/Set Connection Vlaues

        /// <summary>
        /// Valsel 0 and 1 read bits of DigiStateIn, and 2 reads x as true when it is non-zero; any
        /// other valsel returns false and leaves val as passed in.
        /// </summary>
        public override bool GetInConValue(int valsel, ref bool val)
        {
            switch (valsel)
            {
                case 0: //"add"
                    val = ((DigiStateIn & 1) != 0);
                    return true;
                case 1: //"reset"
                    val = ((DigiStateIn & 2) != 0);
                    return true;
                case 2: //"x"
                    val = this.x_var != 0 ? true : false;
                    return true;

            }
            return false;
        }
        /// <summary>
        /// The int overload truncates x toward zero, so 2.7 gives 2 and -2.7 gives -2.
        /// </summary>
        public override bool GetInConValue(int valsel, ref int val)
        {
            switch (valsel)
            {
                case 0: //"add"
                    val = ((DigiStateIn & 1) != 0 ? 1 : 0);
                    return true;
                case 1: //"reset"
                    val = ((DigiStateIn & 2) != 0 ? 1 : 0);
                    return true;
                case 2: //"x"
                    val = (int)this.x_var;
                    return true;

            }
            return false;
        }
        public override bool GetInConValue(int valsel, ref float val)
        {
            switch (valsel)
            {
                case 0: //"add"
                    val = ((DigiStateIn & 1) != 0 ? 1 : 0);
                    return true;
                case 1: //"reset"
                    val = ((DigiStateIn & 2) != 0 ? 1 : 0);
                    return true;
                case 2: //"x"
                    val = (float)this.x_var;
                    return true;

            }

            return false;
        }
        /// <summary>
        /// Unlike the ref overloads, an unknown valsel returns 0, which cannot be told apart from a
        /// real zero.
        /// </summary>
        public override double GetInConValue(int valsel)
        {
            switch (valsel)
            {
                case 0: //"add"
                    return (((DigiStateIn & 1) != 0 ? 1.0 : 0.0));
                case 1: //"reset"
                    return (((DigiStateIn & 2) != 0 ? 1.0 : 0.0));
                case 2: //"x"
                    return (double)this.x_var;

            }
            return 0;
        }
        /// <summary>
        /// Digital inputs only change the local DigiStateIn and need WriteInValaue to reach the
        /// device. x goes through its setter and is written at once when a device is attached, with
        /// true becoming 1 and false 0.
        /// </summary>
        public override void SetInConValue(int valsel, Boolean val)
        {
            switch (valsel)
            {
                case 0: //"add"
                    if (val) DigiStateIn |= 0b00001;
                    else DigiStateIn &= 0xFFFE;
                    break;
                case 1: //"reset"
                    if (val) DigiStateIn |= 0b00010;
                    else DigiStateIn &= 0xFFFD;
                    break;
                case 2: //"x"
                    this.x_var = val ? 1 : 0;
                    break;

            }
        }
        public override void SetInConValue(int valsel, int val)
        {
            switch (valsel)
            {
                case 0: //"add"
                    if (val != 0) DigiStateIn |= 0b00001;
                    else DigiStateIn &= 0xFFFE;
                    break;
                case 1: //"reset"
                    if (val != 0) DigiStateIn |= 0b00010;
                    else DigiStateIn &= 0xFFFD;
                    break;
                case 2: //"x"
                    this.x_var = val;
                    break;

            }
        }
        /// <summary>
        /// Any non-zero float, a NaN included, sets the digital bit, since NaN != 0 is true.
        /// </summary>
        public override void SetInConValue(int valsel, float val)
        {
            switch (valsel)
            {
                case 0: //"add"
                    if (val != 0) DigiStateIn |= 0b00001;
                    else DigiStateIn &= 0xFFFE;
                    break;
                case 1: //"reset"
                    if (val != 0) DigiStateIn |= 0b00010;
                    else DigiStateIn &= 0xFFFD;
                    break;
                case 2: //"x"
                    this.x_var = (float)val;
                    break;

            }
        }

        /// <summary>
        /// Sends one input to device memory under the shared DataUpdateLock; if the lock is not
        /// free within 1000 ms, the call returns without writing. add and reset both send the whole
        /// DigiStateIn word, so writing one also sends the current state of the other. An unknown
        /// valsel leaves ba null and sends nothing.
        /// </summary>
        public override void WriteInValaue(int valsel)
        {
            if (!Monitor.TryEnter(umsrBlock.DataUpdateLock, 1000)) return;
            try
            {
                byte[] ba=null;
                int address = 0;
                switch (valsel)
                {
                    case 0: //"add"
                        ba = BitConverter.GetBytes(DigiStateIn);
                        address = DigiStateInAddrOffset;
                        break;
                    case 1: //"reset"
                        ba = BitConverter.GetBytes(DigiStateIn);
                        address = DigiStateInAddrOffset;
                        break;
                    case 2: //"x"
                        ba = BitConverter.GetBytes(this.x_var);
                        address = x_var_memaddr;
                        break;

                }
                // Id * 200 turns the block-relative offset into a device address; for Id 2 and
                // input x this is 400 + 68 = 468.
                if (ba != null)
                    Device.commands.umsr_BlockSetBlockConfig((this.Id * 200U) + (uint)address, (uint)ba.Length, ba);
            }
            finally
            {
                Monitor.Exit(umsrBlock.DataUpdateLock);

            }
        }

        /// <summary>
        /// Outputs are read by valsel numbers 33 to 35, plus 200 for Status; the bool view is true
        /// for any non-zero value.
        /// </summary>
        public override bool GetConValue(int valsel, ref bool val)
        {
            switch (valsel)
            {
                case 33: // "y"
                    val = (this.y_var != 0) ? true : false;
                    return true;
                case 34: // "mean"
                    val = (this.mean_var != 0) ? true : false;
                    return true;
                case 35: // "count"
                    val = (this.count_var != 0) ? true : false;
                    return true;
                case 200: //"Status"
                    val = Status != 0;
                    return true;
            }
            return false;
        }
        public override bool GetConValue(int valsel, ref int val)
        {
            switch (valsel)
            {
                case 33: // "y"
                    val = (int)this.y_var;
                    return true;
                case 34: // "mean"
                    val = (int)this.mean_var;
                    return true;
                case 35: // "count"
                    val = (int)this.count_var;
                    return true;
                case 200: //"Status"
                    val = (int)Status;
                    return true;
            }
            return false;
        }
        /// <summary>
        /// Converting count to float loses exact integers above 16777216.
        /// </summary>
        public override bool GetConValue(int valsel, ref float val)
        {
            switch (valsel)
            {
                case 33: // "y"
                    val = (float)this.y_var;
                    return true;
                case 34: // "mean"
                    val = (float)this.mean_var;
                    return true;
                case 35: // "count"
                    val = (float)this.count_var;
                    return true;
                case 200: //"Status"
                    val = (float)Status;
                    return true;
            }
            return false;
        }


        /// <summary>
        /// Valsel 200 exposes Status as an int output; any other unknown number yields No.
        /// </summary>
        public override BlockConnectionDataTyp GetOutConnectionDataTyp(int valsel)
        {
            switch (valsel)
            {

                case 33: // "y"
                    return BlockConnectionDataTyp.float_type;
                case 34: // "mean"
                    return BlockConnectionDataTyp.float_type;
                case 35: // "count"
                    return BlockConnectionDataTyp.int_type;
                case 200: //"Status"
                    return BlockConnectionDataTyp.int_type;
            }
            return BlockConnectionDataTyp.No;
        }
        public override BlockConnectionDataTyp GetInConnectionDataTyp(int valsel)
        {
            switch (valsel)
            {

                case 0: //"add"
                    return BlockConnectionDataTyp.dig_type;
                case 1: //"reset"
                    return BlockConnectionDataTyp.dig_type;
                case 2: //"x"
                    return BlockConnectionDataTyp.float_type;

            }
            return BlockConnectionDataTyp.No;
        }


        #endregion
        #region Darstellungs-Funktionen

        /// <summary>
        /// Rounds y to MetaInfo.Format decimals (3 by default) using Math.Round's default to-even
        /// midpoint rule, then appends Unit. For example, y = 12.34567 gives "12.346", with the
        /// current culture's decimal separator. Format must be 0 to 15, or Math.Round throws.
        /// </summary>
        public override string GetBlockValueText()
        {
            double c = Math.Round((double)this.y_var, this.MetaInfo.Format);
            return (c.ToString() + MetaInfo.Unit);
        }

        #endregion

    }
}
