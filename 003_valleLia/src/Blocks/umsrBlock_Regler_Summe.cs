/*
 * Models one summing block of a device configuration: five float inputs x1 to x5 and one float
 * output y, each mirrored at a fixed offset inside the block's 200-byte slice of device memory.
 * Constructors run SetDefaults, which fills the descriptive metadata and wires the connection
 * objects to this block; the byte-array constructor then loads stored state. InitBlockDetails and
 * GetBlockDetails read and write the same 34-byte layout, while BlockDataDetailsUpdate refreshes
 * only the six floats. Property setters and SetInConValue push changed values to the device and
 * raise PropertyChanged, and the GetInConValue/GetConValue overloads expose inputs by selector 0
 * to 4 and the output by selector 37.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using valleLia.umsrSystem;

namespace valleLia.Blocks
{
    public class umsrBlock_Regler_Summe : umsrBlock
    {
        /// <summary>
        /// Backing fields for the last known values; they change without a device write in
        /// InitBlockDetails and BlockDataDetailsUpdate, and through the public properties
        /// otherwise.
        /// </summary>
        private		Single		_x1_var=0;
        private 	Single 		_x2_var=0;
        private 	Single 		_x3_var=0;
        private		Single 		_x4_var=0;
        private		Single 		_x5_var=0;
        private		Single 		_y_var=0;

        /// <summary>
        /// InIndex on each input (0 to 4) is the same selector the GetInConValue and SetInConValue
        /// switches use; BindingVar names the property whose PropertyChanged name matches it.
        /// </summary>
        public		umsrBlockConnection 	X1_Connection 	{ get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.float_type,
            DefaultValue = "0",
            Desc = "",
            BindingVar = "x1_var",
            BindingConnectionVar = "X1_Connection",
            InIndex = 0,
            IsIn = true,
            Label = "x1",
        };
        public 		umsrBlockConnection 	X2_Connection 	{ get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.float_type,
            DefaultValue = "0",
            Desc = "",
            BindingVar = "x2_var",
            BindingConnectionVar = "X2_Connection",
            InIndex = 1,
            IsIn = true,
            Label = "x2",
        };
        public 		umsrBlockConnection 	X3_Connection 	{ get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.float_type,
            DefaultValue = "0",
            Desc = "",
            BindingVar = "x3_var",
            BindingConnectionVar = "X3_Connection",
            InIndex = 2,
            IsIn = true,
            Label = "x3",
        };
        public 		umsrBlockConnection 	X4_Connection 	{ get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.float_type,
            DefaultValue = "0",
            Desc = "",
            BindingVar = "x4_var",
            BindingConnectionVar = "X4_Connection",
            InIndex = 3,
            IsIn = true,
            Label = "x4",
        };
        public 		umsrBlockConnection 	X5_Connection 	{ get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.float_type,
            DefaultValue = "0",
            Desc = "",
            BindingVar = "x5_var",
            BindingConnectionVar = "X5_Connection",
            InIndex = 4,
            IsIn = true,
            Label = "x5",
        };


        /// <summary>
        /// Connection auto-property initializers run before any constructor body, even
        /// Y_OutConnection declared below, so SetDefaults can already add them to the lists.
        /// </summary>
        public umsrBlock_Regler_Summe(umsrDevice dev) : base(dev)
        {
            SetDefaults();
        }
        
        /// <summary>
        /// InIndex 37 is the output selector checked by GetConValue, GetOutLabel and
        /// GetOutConnectionDataTyp; changing it here without those checks would break output
        /// lookups.
        /// </summary>
        public 		umsrBlockConnection 	Y_OutConnection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.float_type,
            DefaultValue = "0",
            BindingConnectionVar = "Y_OutConnection",
            Desc = "",
            BindingVar = "y_var",
            InIndex = 37,
            IsIn = false,
            Label = "y",
        };



        /// <summary>
        /// Offsets of x1 to x5 within the block's slice; only WriteInValaue reads these fields,
        /// while the property setters use the same numbers as literals, so editing a field alone
        /// makes the two paths write to different places.
        /// </summary>
        public int x1_var_memaddr = 68;
        public int x2_var_memaddr = 72;
        public int x3_var_memaddr = 76;
        public int x4_var_memaddr = 80;
        public int x5_var_memaddr = 84;



        /// <summary>
        /// Offset of y, directly after the five 4-byte inputs (84 + 4 = 88).
        /// </summary>
        public int y_var_memaddr = 88;






        /// <summary>
        /// InitByExtCode already ran inside SetDefaults with the previous ExtCode, so it is called
        /// again here once MetaInfo.ExtCode holds the passed value.
        /// </summary>
        public umsrBlock_Regler_Summe(umsrDevice dev,byte id,int ExtCode = 0) : base(dev)
        {
            Id = id;
            SetDefaults();
            MetaInfo.ExtCode = ExtCode;
            InitByExtCode();
        }


        /// <summary>
        /// SetDefaults must come first so the connection objects exist and are attached before
        /// BlockInit hands the stored bytes to them; InitByExtCode runs last so it sees the loaded
        /// state.
        /// </summary>
        public umsrBlock_Regler_Summe(umsrDevice dev,byte id,byte[] ba) : base(dev)
        {
            Id = id;
            SetDefaults();
            BlockInit(id, ba);
            InitByExtCode();
        }


        /// <summary>
        /// Resets metadata and rebuilds the connection arrays; it also calls InitByExtCode, so any
        /// later call discards edits to these values.
        /// </summary>
        public void SetDefaults()
        {
            DataLength      = 32;
            BlockCode       = UMSR_BLOCKCODE.UMSR_BLOCKCODE_REGLER;
            BlockName       = "Regler";
            BlockLabel       = "r";
            BlockDesc       = "Funktionsgruppe der verfügbaren Regler.";
            FunctionCode    = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_REGLER_SUMME;
            Name            = "Summe";
            Desc          = "Addiert bis zu 5 Analogsignale";
            Label           = "Sum";
            SymbolFile      = "block_image2/summe.png";
			ValueVataTyp = 0b111111;


            // MetaInfo.Format is also the number of decimal digits used by GetBlockValueText.
            MetaInfo.Format=3;
            MetaInfo.Name = "";
            MetaInfo.PosX = 0;
            MetaInfo.PosY = 0;
            MetaInfo.ImgAlt = 0;
            MetaInfo.SizeY=100;
            MetaInfo.Category = "";
            MetaInfo.Unit = "";
            MetaInfo.Setting = 0xffff;
            Param = 0;
            InitConnektionLists();
            InitByExtCode();
        }

        /// <summary>
        /// Reads six 4-byte floats (x1 to x5, y) and then one BlockId and one ValSel byte per
        /// input, advancing pos by 24 + 10 = 34; for example pos 10 ends at 44. The bytes must be
        /// in the platform's BitConverter byte order and there must be 34 of them, or BitConverter
        /// or the array index throws.
        /// </summary>
        public override void InitBlockDetails(byte id, byte[] ba, ref int pos)
        {
            _x1_var=BitConverter.ToSingle(ba, pos); pos += 4;
            _x2_var=BitConverter.ToSingle(ba, pos); pos += 4;
            _x3_var=BitConverter.ToSingle(ba, pos); pos += 4;
            _x4_var=BitConverter.ToSingle(ba, pos); pos += 4;
            _x5_var=BitConverter.ToSingle(ba, pos); pos += 4;
            _y_var=BitConverter.ToSingle(ba, pos); pos += 4;

            // Each input stores its source as a pair: the sending block's id, then the selector of
            // the value on that block.
            X1_Connection.BlockId  = ba[pos]; pos++;
            X1_Connection.ValSel   = ba[pos]; pos++;
            X2_Connection.BlockId  = ba[pos]; pos++;
            X2_Connection.ValSel   = ba[pos]; pos++;
            X3_Connection.BlockId  = ba[pos]; pos++;
            X3_Connection.ValSel   = ba[pos]; pos++;
            X4_Connection.BlockId  = ba[pos]; pos++;
            X4_Connection.ValSel   = ba[pos]; pos++;
            X5_Connection.BlockId  = ba[pos]; pos++;
            X5_Connection.ValSel   = ba[pos]; pos++;
        }

        /// <summary>
        /// Reads the same six floats as InitBlockDetails, but not the connection bytes, so pos
        /// advances 24. Fields are set directly, so no write goes back to the device;
        /// PropertyChanged fires only for values that differ, except that a NaN compares unequal to
        /// itself and fires on every update.
        /// </summary>
        public override void BlockDataDetailsUpdate(byte[] ba, ref int pos)
        {
            Single x;

            x = BitConverter.ToSingle(ba, pos); pos += 4;
            if(x != _x1_var) { _x1_var = (Single)x; OnPropertyChanged(new PropertyChangedEventArgs("x1_var")); }
            x = BitConverter.ToSingle(ba, pos); pos += 4;
            if(x != _x2_var) { _x2_var = x; OnPropertyChanged(new PropertyChangedEventArgs("x2_var")); }
            x = BitConverter.ToSingle(ba, pos); pos += 4;
            if(x != _x3_var) { _x3_var = x; OnPropertyChanged(new PropertyChangedEventArgs("x3_var")); }
            x = BitConverter.ToSingle(ba, pos); pos += 4;
            if(x != _x4_var) { _x4_var = x; OnPropertyChanged(new PropertyChangedEventArgs("x4_var")); }
            x = BitConverter.ToSingle(ba, pos); pos += 4;
            if(x != _x5_var) { _x5_var = x; OnPropertyChanged(new PropertyChangedEventArgs("x5_var")); }


            x = BitConverter.ToSingle(ba, pos); pos += 4;
            if(x != _y_var) { _y_var = x; OnPropertyChanged(new PropertyChangedEventArgs("y_var")); }
        }

        /// <summary>
        /// Writes the exact layout InitBlockDetails reads, 34 bytes from pos, and the caller's
        /// array must have room for them; it reads the public properties, which here just return
        /// the backing fields.
        /// </summary>
        public override void GetBlockDetails(byte id, byte[] ba, ref int pos)
        {
            Byte[] tmp = BitConverter.GetBytes(x1_var);
            Buffer.BlockCopy(tmp, 0, ba, pos, tmp.Length);pos += 4;
            tmp = BitConverter.GetBytes(x2_var);
            Buffer.BlockCopy(tmp, 0, ba, pos, tmp.Length);pos += 4;
            tmp = BitConverter.GetBytes(x3_var);
            Buffer.BlockCopy(tmp, 0, ba, pos, tmp.Length);pos += 4;
            tmp = BitConverter.GetBytes(x4_var);
            Buffer.BlockCopy(tmp, 0, ba, pos, tmp.Length);pos += 4;
            tmp = BitConverter.GetBytes(x5_var);
            Buffer.BlockCopy(tmp, 0, ba, pos, tmp.Length);pos += 4;
            tmp = BitConverter.GetBytes(y_var);
            Buffer.BlockCopy(tmp, 0, ba, pos, tmp.Length);pos += 4;
            ba[pos] = X1_Connection.BlockId; pos++;
            ba[pos] = X1_Connection.ValSel;  pos++;
            ba[pos] = X2_Connection.BlockId; pos++;
            ba[pos] = X2_Connection.ValSel;  pos++;
            ba[pos] = X3_Connection.BlockId; pos++;
            ba[pos] = X3_Connection.ValSel;  pos++;
            ba[pos] = X4_Connection.BlockId; pos++;
            ba[pos] = X4_Connection.ValSel;  pos++;
            ba[pos] = X5_Connection.BlockId; pos++;
            ba[pos] = X5_Connection.ValSel;  pos++;
        }

        /// <summary>
        /// The device address is Id*200 plus the offset; for Id 3, x1 goes to 3*200+68 = 668. The
        /// device is written before the field changes, and with no Device or commands only the
        /// local value and the notification change. Setting an equal value does nothing; a NaN
        /// never compares equal, so it is always sent.
        /// </summary>
        public	Single		x1_var
        {
            get => _x1_var;
            set
            {
                if (_x1_var == value) return;
                if(Device != null && Device.commands != null) Device.commands.umsr_BlockSetBlockConfig((uint)Id*200+68,4,BitConverter.GetBytes(value));
                _x1_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("x1_var"));
            }
        }


        /// <summary>
        /// Same pattern as x1_var with offset 72; for Id 3 the address is 672.
        /// </summary>
        public	Single		x2_var
        {
            get => _x2_var;
            set
            {
                if (_x2_var == value) return;
                if(Device != null && Device.commands != null) Device.commands.umsr_BlockSetBlockConfig((uint)Id*200+72,4,BitConverter.GetBytes(value));
                _x2_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("x2_var"));
            }
        }


        /// <summary>
        /// Same pattern with offset 76.
        /// </summary>
        public	Single		x3_var
        {
            get => _x3_var;
            set
            {
                if (_x3_var == value) return;
                if(Device != null && Device.commands != null) Device.commands.umsr_BlockSetBlockConfig((uint)Id*200+76,4,BitConverter.GetBytes(value));
                _x3_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("x3_var"));
            }
        }


        /// <summary>
        /// Same pattern with offset 80.
        /// </summary>
        public	Single		x4_var
        {
            get => _x4_var;
            set
            {
                if (_x4_var == value) return;
                if(Device != null && Device.commands != null) Device.commands.umsr_BlockSetBlockConfig((uint)Id*200+80,4,BitConverter.GetBytes(value));
                _x4_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("x4_var"));
            }
        }


        /// <summary>
        /// Same pattern with offset 84.
        /// </summary>
        public	Single		x5_var
        {
            get => _x5_var;
            set
            {
                if (_x5_var == value) return;
                if(Device != null && Device.commands != null) Device.commands.umsr_BlockSetBlockConfig((uint)Id*200+84,4,BitConverter.GetBytes(value));
                _x5_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("x5_var"));
            }
        }


        /// <summary>
        /// y uses offset 88, so for Id 3 the write goes to 688; setting it pushes the value to the
        /// device like the inputs.
        /// </summary>
        public Single 	y_var
        {
            get => _y_var;
            set
            {
                if (_y_var == value) return;
                if(Device != null && Device.commands != null) Device.commands.umsr_BlockSetBlockConfig((uint)Id*200+88,4,BitConverter.GetBytes(value));
                _y_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("y_var"));
            }
        }





        /// <summary>
        /// Builds the arrays that describe this block's pins and sets each connection's parentblock
        /// to this block. With every connection float_type, the counts come out as 5 numeric
        /// inputs, 1 numeric output and no digital ones; the internal variable list stays empty.
        /// </summary>
        public void InitConnektionLists()
        {
            List<umsrBlockConnection> inlist = new List<umsrBlockConnection>();
            List<umsrBlockConnection> outlist = new List<umsrBlockConnection>();
            List<umsrInternVarDesc> internvarlist = new List<umsrInternVarDesc>();

            inlist.Add(X1_Connection);
            inlist.Add(X2_Connection);
            inlist.Add(X3_Connection);
            inlist.Add(X4_Connection);
            inlist.Add(X5_Connection);
            outlist.Add(Y_OutConnection);

            NumericOutConnectionCount 	= outlist.Where(b => b.DataType != BlockConnectionDataTyp.dig_type).Count();
            NumericInConnectionCout 	= inlist.Where(b => b.DataType != BlockConnectionDataTyp.dig_type).Count();
            DigitalOutConnectionCount 	= outlist.Where(b => b.DataType == BlockConnectionDataTyp.dig_type).Count();
            DigitalInConnectionCount 	= inlist.Where(b => b.DataType == BlockConnectionDataTyp.dig_type).Count();


            foreach(var b in inlist)
            {
                b.parentblock=this;
            }

            foreach(var b in outlist)
            {
                b.parentblock=this;
            }


            InConnectionList 		= inlist.ToArray();
            OutConnectionList 		= outlist.ToArray();
            InternVariableList 		= internvarlist.ToArray();
        }


        /// <summary>
        /// Any non-zero value, including NaN, reads as true; selectors outside 0 to 4 leave val
        /// unchanged and return false.
        /// </summary>
        public override bool GetInConValue(int valsel, ref bool val)
        {
            switch (valsel)
            {
			case 0: val = x1_var != 0.0 ;
				return true;
			case 1: val = x2_var != 0.0 ;
				return true;
			case 2: val = x3_var != 0.0 ;
				return true;
			case 3: val = x4_var != 0.0 ;
				return true;
			case 4: val = x5_var != 0.0 ;
				return true;
			default:
				return false;
            }
        }

        /// <summary>
        /// The cast truncates toward zero, so 2.9 gives 2 and -2.9 gives -2; floats outside the int
        /// range or NaN give an unspecified result in an unchecked context.
        /// </summary>
        public override bool GetInConValue(int valsel, ref int val)
        {
            switch (valsel)
            {
			case 0: val = (int)x1_var;
				return true;
			case 1: val = (int)x2_var;
				return true;
			case 2: val = (int)x3_var;
				return true;
			case 3: val = (int)x4_var;
				return true;
			case 4: val = (int)x5_var;
				return true;
			default:
				return false;
            }
        }
        
        /// <summary>
        /// Returns the stored float as is for selectors 0 to 4.
        /// </summary>
        public override bool GetInConValue(int valsel, ref float val)
        {
            switch (valsel)
            {
			case 0: val = (float)x1_var;
				return true;
			case 1: val = (float)x2_var;
				return true;
			case 2: val = (float)x3_var;
				return true;
			case 3: val = (float)x4_var;
				return true;
			case 4: val = (float)x5_var;
				return true;
			default:
				return false;
            }
        }

        /// <summary>
        /// An unknown selector returns 0, which cannot be told apart from an input that is really
        /// zero.
        /// </summary>
        public override double GetInConValue(int valsel)
        {
            switch (valsel)
            {
			case 0: return x1_var;
			case 1: return x2_var;
			case 2: return x3_var;
			case 3: return x4_var;
			case 4: return x5_var;
			default:
				return 0;
            }
        }

        /// <summary>
        /// Only the output selector 37 has a label; anything else gets an empty string.
        /// </summary>
        public override string GetOutLabel(int valsel)
        {
            if(valsel == 37) return "y";
            else return "";
        }


        /// <summary>
        /// Labels match the Label values set on X1_Connection to X5_Connection.
        /// </summary>
        public override string GetInLabel(int valsel)
        {
            switch (valsel)
            {
			case 0: return "x1";
			case 1: return "x2";
			case 2: return "x3";
			case 3: return "x4";
			case 4: return "x5";
			default:
				return "";
            }
        }

		/// <summary>
		/// true becomes 1 and false 0; assignment goes through the property setters, so a change is
		/// also sent to the device. Unknown selectors are ignored.
		/// </summary>
		public override void SetInConValue(int valsel,bool val)
		{
			switch(valsel)
			{
			case 0: x1_var=(Single)(val?1:0); break; //x1
			case 1: x2_var=(Single)(val?1:0); break; //x2
			case 2: x3_var=(Single)(val?1:0); break; //x3
			case 3: x4_var=(Single)(val?1:0); break; //x4
			case 4: x5_var=(Single)(val?1:0); break; //x5
			}
		}


		/// <summary>
		/// Ints above 2^24 may lose precision as a float, for example 16777217 becomes 16777216.
		/// </summary>
		public override void SetInConValue(int valsel,int val)
		{
			switch(valsel)
			{
			case 0: x1_var=(Single)(val); break; //x1
			case 1: x2_var=(Single)(val); break; //x2
			case 2: x3_var=(Single)(val); break; //x3
			case 3: x4_var=(Single)(val); break; //x4
			case 4: x5_var=(Single)(val); break; //x5
			}
		}


		/// <summary>
		/// Values pass through unchanged; unknown selectors are ignored.
		/// </summary>
		public override void SetInConValue(int valsel,float val)
		{
			switch(valsel)
			{
			case 0: x1_var=(Single)(val); break; //x1
			case 1: x2_var=(Single)(val); break; //x2
			case 2: x3_var=(Single)(val); break; //x3
			case 3: x4_var=(Single)(val); break; //x4
			case 4: x5_var=(Single)(val); break; //x5
			}
		}

        /// <summary>
        /// Re-sends the current value of one input to the device even if unchanged, which the
        /// property setters would skip. If DataUpdateLock cannot be taken within 1000 ms the call
        /// returns silently without writing.
        /// </summary>
        public override void WriteInValaue(int valsel)
        {
            if(!System.Threading.Monitor.TryEnter(DataUpdateLock, 1000)) return;
            try
            {
				Byte[] tmp=null;
				int addr=0;
				
				switch (valsel)
				{
				case 0: //x1
				tmp=BitConverter.GetBytes(x1_var);
				addr=(int)(x1_var_memaddr);
				break;
				case 1: //x2
				tmp=BitConverter.GetBytes(x2_var);
				addr=(int)(x2_var_memaddr);
				break;
				case 2: //x3
				tmp=BitConverter.GetBytes(x3_var);
				addr=(int)(x3_var_memaddr);
				break;
				case 3: //x4
				tmp=BitConverter.GetBytes(x4_var);
				addr=(int)(x4_var_memaddr);
				break;
				case 4: //x5
				tmp=BitConverter.GetBytes(x5_var);
				addr=(int)(x5_var_memaddr);
				break;
				default:break;
				}
				// tmp stays null for unknown selectors, so nothing is sent; the address is Id*200
				// plus the field offset, for example Id 3 and selector 4 gives 684.
				if(tmp != null) Device.commands.umsr_BlockSetBlockConfig((uint)Id*200+(uint)addr,(uint)tmp.Length,tmp);
            }
			finally
			{
				System.Threading.Monitor.Exit(DataUpdateLock);
			}
        }

        /// <summary>
        /// Only selector 37 returns a value; non-zero y, including NaN, reads as true.
        /// </summary>
        public override bool GetConValue(int valsel, ref bool val)
        {
            if(valsel == 37)
			{
				val=y_var != 0.0 ;
                return true;
			}
            return false;
        }
        /// <summary>
        /// Truncates y toward zero, as in the int GetInConValue overload.
        /// </summary>
        public override bool GetConValue(int valsel, ref int val)
        {
            if(valsel == 37)
			{
				val=(int)y_var;
                return true;
			}
            return false;
        }

        /// <summary>
        /// Returns y unchanged for selector 37.
        /// </summary>
        public override bool GetConValue(int valsel, ref float val)
        {
            if(valsel == 37)
			{
				val=(float)y_var;
                return true;
			}
            return false;
        }


        /// <summary>
        /// Selector 37 is the only output and is a float.
        /// </summary>
        public override BlockConnectionDataTyp GetOutConnectionDataTyp(int valsel)
        {
            if(valsel == 37)
			{
                return BlockConnectionDataTyp.float_type;
			}
			else
			{
				return BlockConnectionDataTyp.No;
			}
        }

        /// <summary>
        /// Reports float_type for selectors 0 to 4 and No for any other selector.
        /// </summary>
        public override BlockConnectionDataTyp GetInConnectionDataTyp(int valsel)
        {
			if(valsel >= 0 && valsel <= 4) return BlockConnectionDataTyp.float_type;
			return BlockConnectionDataTyp.No;
        }

		/// <summary>
		/// Rounds y to MetaInfo.Format digits, 3 by default, so 12.34567 shows as 12.346 with the
		/// current culture's decimal separator; Math.Round throws if Format is outside 0 to 15.
		/// </summary>
		public override string GetBlockValueText()
		{
			return Math.Round((double)y_var, MetaInfo.Format).ToString();
		}
	}
}
