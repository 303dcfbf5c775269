/*
 * Models a device-side min/max block on one float input. It holds the input x1 and four float
 * results (min, max, delta, mean), a reset digital input in bit 0 of DigiStateIn, and two flag
 * outputs in bits 0 and 1 of DigiStateOut. InitBlockDetails and GetBlockDetails read and write the
 * same byte layout, and BlockDataDetailsUpdate refreshes the five floats from live data. The
 * property setters push changed values to the device at Id * 200 plus a fixed offset. The
 * connection objects share valsel codes (0, 1, 16, 17, 33–36) with every switch-based accessor
 * below, so a code must be changed everywhere at once.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;
using System.ComponentModel;
using valleLia.umsrSystem;


namespace valleLia.Blocks
{
    public class umsrBlock_Fließkommazahl_Arithmetik_Min_Max : umsrBlock
    {

        /// <summary>
        /// Backing fields for the five floats. They are written directly when data comes from the
        /// device, and through the properties when a value must also be sent to the device.
        /// </summary>
        private float _x1_var;
        private float _min_var;
        private float _max_var;
        private float _delta_var;
        private float _mean_var;


         /// <summary>
         /// InIndex 0 is the valsel that SetInConValue and GetInConValue map to bit 0 of
         /// DigiStateIn, which is the bit BindingVar names.
         /// </summary>
         public umsrBlockConnection Reset_Connection { get;set; } = new umsrBlockConnection { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc="Zurücksetzen", BindingVar="DigiStateIn_Bit0", BindingConnectionVar="Reset_Connection", InIndex=0, IsIn=true, Label="reset"};
         /// <summary>
         /// InIndex 1 routes through the x1_var property, so setting this input also writes the
         /// value to the device.
         /// </summary>
         public umsrBlockConnection X1_Connection { get;set; } = new umsrBlockConnection { DataType = BlockConnectionDataTyp.float_type, DefaultValue = "0", Desc="Eingangswert", BindingVar="x1_var", BindingConnectionVar="X1_Connection", InIndex=1, IsIn=true, Label="x1"};

         /// <summary>
         /// Out valsels 0 and 1 read bits 0 and 1 of DigiStateOut in GetConValue.
         /// </summary>
         public umsrBlockConnection Min_Set_OutConnection { get;set; } = new umsrBlockConnection { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc="Minimum", BindingVar="DigiStateIOut", BindingConnectionVar="Min_Set_OutConnection", InIndex=0, IsIn=false, Label="min set"};
         /// <summary>
         /// Valsel 16 is the inverted view of bit 0. Valsel 17 below does the same for bit 1, so
         /// the four flag outputs share only two bits of state.
         /// </summary>
         public umsrBlockConnection NotMin_Set_Connection { get;set; } = new umsrBlockConnection { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc="NICHT  Minimum", IsNot=true, BindingVar="DigiStateIOut", BindingConnectionVar="NotMin_Set_Connection", CanInSet=true, InIndex=16, IsIn=false, Label="! min set"};
         public umsrBlockConnection Max_Set_OutConnection { get;set; } = new umsrBlockConnection { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc="Maximum", BindingVar="DigiStateIOut", BindingConnectionVar="Max_Set_OutConnection", InIndex=1, IsIn=false, Label="max set"};
         public umsrBlockConnection NotMax_Set_Connection { get;set; } = new umsrBlockConnection { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc="NICHT  Maximum", IsNot=true, BindingVar="DigiStateIOut", BindingConnectionVar="NotMax_Set_Connection", CanInSet=true, InIndex=17, IsIn=false, Label="! max set"};

         /// <summary>
         /// Valsels 33 to 36 are the float outputs; GetConValue returns min, max, delta and mean
         /// for them in that order.
         /// </summary>
         public umsrBlockConnection Min_OutConnection { get;set; }= new umsrBlockConnection { DataType = BlockConnectionDataTyp.float_type, DefaultValue = "0", BindingConnectionVar="Min_OutConnection", Desc="Minimum des Eingangswertes seit dem letzten Reset.", BindingVar="min_var", InIndex=33, IsIn=false, Label="min"};
         public umsrBlockConnection Max_OutConnection { get;set; }= new umsrBlockConnection { DataType = BlockConnectionDataTyp.float_type, DefaultValue = "0", BindingConnectionVar="Max_OutConnection", Desc="Maximum des Eingangswertes seit dem letzten Reset.", BindingVar="max_var", InIndex=34, IsIn=false, Label="max"};
         public umsrBlockConnection Delta_OutConnection { get;set; }= new umsrBlockConnection { DataType = BlockConnectionDataTyp.float_type, DefaultValue = "0", BindingConnectionVar="Delta_OutConnection", Desc="Differenz des Minimum- und Maximumwertes", BindingVar="delta_var", InIndex=35, IsIn=false, Label="delta"};
         public umsrBlockConnection Mean_OutConnection { get;set; }= new umsrBlockConnection { DataType = BlockConnectionDataTyp.float_type, DefaultValue = "0", BindingConnectionVar="Mean_OutConnection", Desc="Mittelwert des Minimum- und Maximumwertes", BindingVar="mean_var", InIndex=36, IsIn=false, Label="mean"};
/// <summary>
/// Offsets of the five floats inside the device address range of this block. They step by 4 because
/// each float is 4 bytes. The property setters use the same numbers as literals, so a change here
/// must also be made there.
/// </summary>
public int x1_var_memaddr = 68;
 public int min_var_memaddr = 72;
 public int max_var_memaddr = 76;
 public int delta_var_memaddr = 80;
 public int mean_var_memaddr = 84;

/// <summary>
/// Builds a block with defaults only; Id stays at whatever the base class gives it.
/// </summary>
public umsrBlock_Fließkommazahl_Arithmetik_Min_Max(umsrDevice dev) : base(dev)
		{
		SetDefaults();
        }

/// <summary>
/// Id is set before SetDefaults. InitByExtCode runs again after ExtCode is stored, because the call
/// inside SetDefaults ran with the previous ExtCode.
/// </summary>
public umsrBlock_Fließkommazahl_Arithmetik_Min_Max(umsrDevice dev, byte id, int ExtCode = 0) : base(dev)
		{
		Id = id;
		SetDefaults();
		MetaInfo.ExtCode = ExtCode;
		InitByExtCode();
		}        

/// <summary>
/// SetDefaults runs first so that state parsed by BlockInit from ba replaces the defaults rather
/// than being overwritten by them.
/// </summary>
public umsrBlock_Fließkommazahl_Arithmetik_Min_Max(umsrDevice dev, byte id, byte[] ba) : base(dev)
        {
        Id = id;
		        SetDefaults();
        BlockInit(id, ba);
		        InitByExtCode();
		}
        /// <summary>
        /// Resets identity, metadata and digital input state, then rebuilds the connection arrays.
        /// Calling it on a live block therefore also replaces InConnectionList and
        /// OutConnectionList.
        /// </summary>
        public void SetDefaults()
		{
		DataLength = 28;			
		BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_FLIESSKOMMAZAHL_ARITHMETIK;
		BlockName = "Fließkommazahl Arithmetik";
		BlockLabel = "R";
		BlockDesc = "Berechnungsfunktionen mit reelen Zahlen (float, 32 Bit).";
		FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_FLIESSKOMMAZAHL_ARITHMETIK_MIN_MAX;
		Name = "Min Max";
		Desc = "Ausgabe von MIN und MAX Werten";
		Label = "min max";
		SymbolFile = "block_image2/function_float_minmax.png";
		ValueVataTyp = 31;
		// Format is also the number of decimals GetBlockValueText rounds delta_var to.
		MetaInfo.Format = 3;
		MetaInfo.Name = "";
		MetaInfo.PosX = 0;
		MetaInfo.PosY = 0;
		MetaInfo.ImgAlt = 0;
		MetaInfo.SizeY = 100;
		MetaInfo.Category = "";
		MetaInfo.Unit = "";
		MetaInfo.Setting = 0xFFFF;
		Param = 0;
		DigiStateIn = 0;
		// Must run after the connection properties exist, which field initializers guarantee, so
		// the arrays hold these same instances.
		InitConnektionLists();
		InitByExtCode();
	}	
/// <summary>
/// Reads five 4-byte floats (x1, min, max, delta, mean) and then, for the reset and x1 inputs,
/// their source BlockId and ValSel bytes. That is 24 bytes from pos, and pos is left just past
/// them. Bytes are interpreted in the machine's byte order by BitConverter.
/// </summary>
public override void InitBlockDetails(byte id, byte[] ba, ref int pos)
        {
            // Fields are assigned directly, so parsing raises no PropertyChanged and sends nothing
            // to the device.
            _x1_var = BitConverter.ToSingle(ba, pos);
            pos += 4;
            _min_var = BitConverter.ToSingle(ba, pos);
            pos += 4;
            _max_var = BitConverter.ToSingle(ba, pos);
            pos += 4;
            _delta_var = BitConverter.ToSingle(ba, pos);
            pos += 4;
            _mean_var = BitConverter.ToSingle(ba, pos);
            pos += 4;

           // Each input stores which block and which valsel feeds it; the order reset then x1 must
           // match GetBlockDetails.
           Reset_Connection.BlockId = (byte)(ba[pos]);
            pos++;
           Reset_Connection.ValSel = (byte)(ba[pos]);
            pos++;
           X1_Connection.BlockId = (byte)(ba[pos]);
            pos++;
           X1_Connection.ValSel = (byte)(ba[pos]);
            pos++;
        }
        
        /// <summary>
        /// Reads the same five floats as InitBlockDetails, but not the connection bytes, and
        /// advances pos by 20. It writes the backing fields rather than the properties, so values
        /// that came from the device are not sent back. It notifies only for fields that changed. A
        /// NaN never equals itself, so a NaN value notifies on every update.
        /// </summary>
        public override void BlockDataDetailsUpdate(byte[] ba, ref int pos)
        {
            float val = 0;
            val = BitConverter.ToSingle(ba, pos);
            pos += 4;
            if (this._x1_var != val)
            {
                this._x1_var = val;
                OnPropertyChanged(new PropertyChangedEventArgs("x1_var"));
            }

            
            val = BitConverter.ToSingle(ba, pos);
            pos += 4;
            if (this._min_var != val)
            {
                this._min_var = val;
                OnPropertyChanged(new PropertyChangedEventArgs("min_var"));
            }

            
            val = BitConverter.ToSingle(ba, pos);
            pos += 4;
            if (this._max_var != val)
            {
                this._max_var = val;
                OnPropertyChanged(new PropertyChangedEventArgs("max_var"));
            }

            
            val = BitConverter.ToSingle(ba, pos);
            pos += 4;
            if (this._delta_var != val)
            {
                this._delta_var = val;
                OnPropertyChanged(new PropertyChangedEventArgs("delta_var"));
            }

            
            val = BitConverter.ToSingle(ba, pos);
            pos += 4;
            if (this._mean_var != val)
            {
                this._mean_var = val;
                OnPropertyChanged(new PropertyChangedEventArgs("mean_var"));
            }

        }

        /// <summary>
        /// Writes the exact layout InitBlockDetails reads: 20 bytes of floats, then four connection
        /// bytes. The caller must supply room for 24 bytes from pos. Values are read through the
        /// properties, which return the backing fields unchanged.
        /// </summary>
        public override void GetBlockDetails(byte id, byte[] ba, ref int pos)
        {
            byte[] b;
            b = BitConverter.GetBytes(x1_var);
            // BitConverter.GetBytes on a float yields 4 bytes, so copying b.Length bytes matches
            // the fixed pos += 4.
            System.Buffer.BlockCopy(b, 0, ba, pos, b.Length);
            pos += 4;
            b = BitConverter.GetBytes(min_var);
            System.Buffer.BlockCopy(b, 0, ba, pos, b.Length);
            pos += 4;
            b = BitConverter.GetBytes(max_var);
            System.Buffer.BlockCopy(b, 0, ba, pos, b.Length);
            pos += 4;
            b = BitConverter.GetBytes(delta_var);
            System.Buffer.BlockCopy(b, 0, ba, pos, b.Length);
            pos += 4;
            b = BitConverter.GetBytes(mean_var);
            System.Buffer.BlockCopy(b, 0, ba, pos, b.Length);
            pos += 4;

             ba[pos] = Reset_Connection.BlockId; 
            pos++; 
             ba[pos] = Reset_Connection.ValSel; 
            pos++; 
             ba[pos] = X1_Connection.BlockId; 
            pos++; 
             ba[pos] = X1_Connection.ValSel; 
            pos++; 
        }

        /// <summary>
        /// The setter sends the new value to the device only if both Device and its command channel
        /// exist. It still updates the local value and notifies when offline. Setting an equal
        /// value does nothing.
        /// </summary>
        public float x1_var
        {
            get { return _x1_var;}
            set
            {
                if (_x1_var != value)
                {
                    if ((Device != null) && (Device.commands != null))
                    {
                        // The address is Id * 200 + 68; for Id 2 that is 468. The uint math keeps
                        // the byte Id from being treated as signed.
                        Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 68u, 4, BitConverter.GetBytes(value));
                    }

                    _x1_var = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("x1_var"));
                }
            }
        }
        public float min_var
        {
            get { return _min_var;}
            set
            {
                if (_min_var != value)
                {
                    if ((Device != null) && (Device.commands != null))
                    {
                        // Same scheme as x1_var at offset 72; for Id 2 the address is 472.
                        Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 72u, 4, BitConverter.GetBytes(value));
                    }

                    _min_var = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("min_var"));
                }
            }
        }
        public float max_var
        {
            get { return _max_var;}
            set
            {
                if (_max_var != value)
                {
                    if ((Device != null) && (Device.commands != null))
                    {
                        // Offset 76; for Id 2 the address is 476.
                        Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 76u, 4, BitConverter.GetBytes(value));
                    }

                    _max_var = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("max_var"));
                }
            }
        }
        public float delta_var
        {
            get { return _delta_var;}
            set
            {
                if (_delta_var != value)
                {
                    if ((Device != null) && (Device.commands != null))
                    {
                        // Offset 80; for Id 2 the address is 480.
                        Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 80u, 4, BitConverter.GetBytes(value));
                    }

                    _delta_var = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("delta_var"));
                }
            }
        }
        public float mean_var
        {
            get { return _mean_var;}
            set
            {
                if (_mean_var != value)
                {
                    if ((Device != null) && (Device.commands != null))
                    {
                        // Offset 84; for Id 2 the address is 484.
                        Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 84u, 4, BitConverter.GetBytes(value));
                    }

                    _mean_var = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("mean_var"));
                }
            }
        }

	/// <summary>
	/// The order of the Add calls fixes the order of the connection arrays. The counts give 1
	/// numeric and 1 digital input, and 4 digital and 4 numeric outputs. InternVariableList is left
	/// as an empty array.
	/// </summary>
	public void InitConnektionLists()
		{
		List<umsrBlockConnection> inlist = new List<umsrBlockConnection>();
		List<umsrBlockConnection> outlist = new List<umsrBlockConnection>();
		List<umsrInternVarDesc> internVarlist = new List<umsrInternVarDesc>();
			inlist.Add(Reset_Connection);
			inlist.Add(X1_Connection);

			outlist.Add(Min_Set_OutConnection);
			outlist.Add(NotMin_Set_Connection);
			outlist.Add(Max_Set_OutConnection);
			outlist.Add(NotMax_Set_Connection);
			outlist.Add(Min_OutConnection);
			outlist.Add(Max_OutConnection);
			outlist.Add(Delta_OutConnection);
			outlist.Add(Mean_OutConnection);

		NumericOutConnectionCount = outlist.Where(b => b.DataType != BlockConnectionDataTyp.dig_type).Count();
		NumericInConnectionCout = inlist.Where(b => b.DataType != BlockConnectionDataTyp.dig_type).Count();
		DigitalOutConnectionCount = outlist.Where(b => b.DataType == BlockConnectionDataTyp.dig_type).Count();
		DigitalInConnectionCount = inlist.Where(b => b.DataType == BlockConnectionDataTyp.dig_type).Count();
		// Each connection is pointed back at this block so it can resolve its values through the
		// owner's accessors.
		foreach (umsrBlockConnection co in inlist)
			{
			co.parentblock = this;
			}
		foreach (umsrBlockConnection co in outlist)
			{
			co.parentblock = this;
			}
		InConnectionList = inlist.ToArray();
		OutConnectionList = outlist.ToArray();
        InternVariableList = internVarlist.ToArray();
		}
	/// <summary>
	/// Valsel 0 reads the reset bit, and valsel 1 is true for any non-zero x1. Other valsels leave
	/// val unchanged and return false.
	/// </summary>
	public override  bool GetInConValue(int valsel, ref bool val)
		{
        switch (valsel)
                {
                case 0:
                        val = ((DigiStateIn & 0x0001) != 0);
                        return true;
                case 1:
                        val = (x1_var != 0);
                        return true;
                default:
                        return false;
                }
        }
        public override bool GetInConValue(int valsel, ref int val)
        {
                switch (valsel)
                {
                case 0:
                        val = ((DigiStateIn & 0x0001) != 0)?1:0;
                        return true;
                case 1:
                        // The cast truncates toward zero, so 2.7 gives 2 and -2.7 gives -2.
                        val = (int)x1_var;
                        return true;
                default:
                        return false;
                }
        }

        public override bool GetInConValue(int valsel, ref float val)
        {
                switch (valsel)
                {
                case 0:
                        val = ((DigiStateIn & 0x0001) != 0)?1:0;
                        return true;
                case 1:
                        val = (float)x1_var;
                        return true;
                default:
                        return false;
                }
        }

        /// <summary>
        /// An unknown valsel returns 0, which cannot be told apart from a real zero input.
        /// </summary>
        public override double GetInConValue(int valsel)
        {
                switch (valsel)
                {
                case 0:
                        return ((DigiStateIn & 0x0001) != 0)?1:0;
                case 1:
                        return (double)x1_var;
                default:
                        return 0;
                }
        }        


        /// <summary>
        /// Maps the output valsels to short display labels; any other code gives an empty string.
        /// </summary>
        public override string GetOutLabel(int valsel)
        {
                switch (valsel)
                {
                case 0:
                        return "min set";
                case 16:
                        return "!min set";
                case 1:
                        return "max set";
                case 17:
                        return "!max set";
                case 33:
                        return "min";
                case 34:
                        return "max";
                case 35:
                        return "delta";
                case 36:
                        return "mean";
                }
                return "";
        }
        
        /// <summary>
        /// Only valsels 0 and 1 have labels; any other code gives an empty string.
        /// </summary>
        public override string GetInLabel(int valsel)
        {
                switch (valsel)
                {
                case 0:
                        return "reset";
                case 1:
                        return "x1";
                }
                return "";
        }        
        
    /// <summary>
    /// Valsel 0 sets or clears bit 0 of DigiStateIn. Masking with 0xFFFE keeps the other bits, so
    /// 0x0005 becomes 0x0004 when cleared. Valsel 1 stores true as 1 and false as 0 through the
    /// x1_var property, which writes to the device if the value changed. Any other valsel is
    /// ignored.
    /// </summary>
    public override void SetInConValue(int valsel, bool val)
        { 
        switch (valsel)
        {
        case 0:
                if (val == true)
                {
                        DigiStateIn |= 0x0001;
                }
                else
                {
                        DigiStateIn &= 0xFFFE;
                }            
        break;
        case 1:
                x1_var = val?1:0;
                        break;        
        }        
    }

    /// <summary>
    /// Any non-zero int counts as set for the reset bit. For valsel 1 the int is widened to float,
    /// which can lose precision above 2^24.
    /// </summary>
    public override void SetInConValue(int valsel, int val)
        { 
        switch (valsel)
        {
        case 0:
                if (val != 0)
                {
                        DigiStateIn |= 0x0001;
                }
                else
                {
                        DigiStateIn &= 0xFFFE;
                }            
        break;
        case 1:
                x1_var = val;
                        break;        
        }        
    }

    /// <summary>
    /// Same bit handling as the other overloads. A float reset value counts as set unless it is
    /// exactly 0, so NaN counts as set.
    /// </summary>
    public override void SetInConValue(int valsel, float val)
        { 
        switch (valsel)
        {
        case 0:
                if (val != 0)
                {
                        DigiStateIn |= 0x0001;
                }
                else
                {
                        DigiStateIn &= 0xFFFE;
                }            
        break;
        case 1:
                x1_var = (float)val;
                        break;        
        }        
    }
   /// <summary>
   /// Sends the current value of one input to the device while holding the shared DataUpdateLock.
   /// If the lock is not obtained within 1000 ms it returns without writing. It requires Device and
   /// Device.commands to be set, because unlike the property setters it does not check them.
   /// </summary>
   public override void WriteInValaue(int valsel)
            {
                        if (!Monitor.TryEnter(umsrBlock.DataUpdateLock, 1000))
                                {
                                return;
                                }
            try
            {
                        byte[] ba = null;
                        int a = 0;
                        switch (valsel)
                        {
 case 0:
						// The length sent is however many bytes BitConverter produces for
						// DigiStateIn, and it is written at DigiStateInAddrOffset within this
						// block's range.
						ba = BitConverter.GetBytes(DigiStateIn);
						a = DigiStateInAddrOffset;
                    break;                        
                            case 1:
						ba = BitConverter.GetBytes(x1_var);
                        a = x1_var_memaddr;
                        break;
                        }        
                        // Valsels other than 0 and 1 leave ba null, so nothing is sent.
                        if (ba != null)
                        {
                        Device.commands.umsr_BlockSetBlockConfig(Id * 200u + (uint)a, (uint)ba.Length, ba);
                        }
                        }
                        finally
                        {
                                // Releasing the lock in finally means a failing device call does
                                // not leave other users of DataUpdateLock blocked.
                                Monitor.Exit(umsrBlock.DataUpdateLock);
                }
	}
    /// <summary>
    /// For DigiStateOut = 0x0002, valsel 0 is false, 16 is true, 1 is true and 17 is false. The
    /// float outputs 33 to 36 read as true when non-zero. Unknown valsels return false and leave
    /// val unchanged.
    /// </summary>
    public override  bool GetConValue(int valsel, ref bool val)
        {
        switch (valsel)
                {
                case 0:
                        val = ((DigiStateOut & 0x0001) != 0);
                        return true;
                case 16:
                        val = ((DigiStateOut & 0x0001) == 0);
                        return true;
                case 1:
                        val = ((DigiStateOut & 0x0002) != 0);
                        return true;
                case 17:
                        val = ((DigiStateOut & 0x0002) == 0);
                        return true;
                case 33:
                        val = (min_var != 0);
                        return true;
                case 34:
                        val = (max_var != 0);
                        return true;
                case 35:
                        val = (delta_var != 0);
                        return true;
                case 36:
                        val = (mean_var != 0);
                        return true;
                default:
                        return false;
                }
        }

        /// <summary>
        /// Flags give 1 or 0, with 16 and 17 inverted. The float outputs are truncated toward zero,
        /// so a mean of -0.5 reads as 0.
        /// </summary>
        public override bool GetConValue(int valsel, ref int val)
        {
                switch (valsel)
                {
                case 0:
                        val = ((DigiStateOut & 0x0001) != 0)?1:0;
                        return true;
                case 16:
                        val = ((DigiStateOut & 0x0001) != 0)?0:1;
                        return true;
                case 1:
                        val = ((DigiStateOut & 0x0002) != 0)?1:0;
                        return true;
                case 17:
                        val = ((DigiStateOut & 0x0002) != 0)?0:1;
                        return true;
                case 33:
                        val = (int)min_var;
                        return true;
                case 34:
                        val = (int)max_var;
                        return true;
                case 35:
                        val = (int)delta_var;
                        return true;
                case 36:
                        val = (int)mean_var;
                        return true;
                default:
                        return false;
                }
        }

        public override bool GetConValue(int valsel, ref float val)
        {
                switch (valsel)
                {
                case 0:
                        val = ((DigiStateOut & 0x0001) != 0)?1:0;
                        return true;
                case 16:
                        val = ((DigiStateOut & 0x0001) != 0)?0:1;
                        return true;
                case 1:
                        val = ((DigiStateOut & 0x0002) != 0)?1:0;
                        return true;
                case 17:
                        val = ((DigiStateOut & 0x0002) != 0)?0:1;
                        return true;
                case 33:
                        val = (float)min_var;
                        return true;
                case 34:
                        val = (float)max_var;
                        return true;
                case 35:
                        val = (float)delta_var;
                        return true;
                case 36:
                        val = (float)mean_var;
                        return true;
                default:
                        return false;
                }
        }

        /// <summary>
        /// Tells callers which overload fits each output: the four flag valsels are digital and 33
        /// to 36 are float. Anything else gives No.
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
                case 33:
                        return BlockConnectionDataTyp.float_type;
                case 34:
                        return BlockConnectionDataTyp.float_type;
                case 35:
                        return BlockConnectionDataTyp.float_type;
                case 36:
                        return BlockConnectionDataTyp.float_type;
                default:
                        return BlockConnectionDataTyp.No;
                }
        }

        /// <summary>
        /// Valsel 1 is the only float input. Codes 0 and 16 report digital, and any other code
        /// gives No.
        /// </summary>
        public override BlockConnectionDataTyp GetInConnectionDataTyp(int valsel)
        {
                switch (valsel)
                {
                case 0:
                        return BlockConnectionDataTyp.dig_type;
                case 16:
                        return BlockConnectionDataTyp.dig_type;
                case 1:
                        return BlockConnectionDataTyp.float_type;
                default:
                        return BlockConnectionDataTyp.No;
                }
        }

/// <summary>
/// Displays delta rounded to MetaInfo.Format decimals (3 by default), so a delta of 1.23456 shows
/// as 1.235, formatted with the current culture. Math.Round throws if Format is outside 0 to 15.
/// </summary>
public override string GetBlockValueText()
            {
            return Math.Round(delta_var, MetaInfo.Format).ToString();
            }     
	}
}
