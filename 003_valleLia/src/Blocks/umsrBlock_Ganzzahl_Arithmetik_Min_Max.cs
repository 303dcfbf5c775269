/*
 * Mirrors an integer min/max function block held on a connected device. It keeps the input x1 and
 * the reported min, max, delta and mean as int32 fields, the reset input as bit 0 of DigiStateIn,
 * and two status outputs as bits 0 and 1 of DigiStateOut; no min or max is computed here, and
 * values only arrive from byte buffers or setters. InitBlockDetails, GetBlockDetails and
 * BlockDataDetailsUpdate share one fixed byte layout. Property setters and WriteInValaue push
 * single values to device address Id * 200 + offset. The GetInConValue, SetInConValue and
 * GetConValue overloads translate a numeric valsel into these fields for the block graph.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using valleLia;
using valleLia.umsrSystem;


namespace valleLia.Blocks
{
/// <summary>
/// Every constructor runs SetDefaults first, so the connection arrays exist before any valsel
/// accessor or label lookup can be used.
/// </summary>
public class umsrBlock_Ganzzahl_Arithmetik_Min_Max : umsrBlock 
	{
		/// <summary>
		/// The numbers are the valsel values that the in-side accessors switch on and that the in
		/// connections store as InIndex.
		/// </summary>
		enum BlockIn_Ganzzahl_Arithmetik_Min_Max { Reset = 0, X1 = 1 }
		/// <summary>
		/// Each inverted status output is numbered 16 above its plain counterpart (0→16, 1→17), and
		/// the numeric outputs run 33 to 36. GetConValue, GetOutLabel and GetOutConnectionDataTyp
		/// all switch on these values, so a renumbering must be carried through all of them.
		/// </summary>
		enum BlockOut_Ganzzahl_Arithmetik_Min_Max { MinSet = 0, MaxSet = 1, Not_MinSet = 16, Not_MaxSet = 17, Min = 33, Max = 34, Delta = 35, Mean = 36 }
		/// <summary>
		/// Backing fields of the x1_var … mean_var properties, stored in the byte order used by the
		/// buffers: x1, min, max, delta, mean.
		/// </summary>
		private int _x1_var;
		private int _min_var;
		private int _max_var;
		private int _delta_var;
		private int _mean_var;

		/// <summary>
		/// Each connection's BindingVar string equals the name raised with OnPropertyChanged for
		/// its value (for example "x1_var"), and the digital ones name DigiStateIn_Bit0 or
		/// DigiStateIOut. Renaming a property without these strings would break whatever binds
		/// through them.
		/// </summary>
		public umsrBlockConnection Reset_Connection { get; set; } =  new umsrBlockConnection
										{ 
											DataType = BlockConnectionDataTyp.dig_type, 
											BindingVar ="DigiStateIn_Bit0",  
											BindingConnectionVar = "Reset_Connection", 
											DefaultValue ="0", 
											Desc ="Zurücksetzen",  
											InIndex = (int)BlockIn_Ganzzahl_Arithmetik_Min_Max.Reset, 
											IsIn = true,   
											Label = "reset" 
										};

		public umsrBlockConnection X1_Connection { get; set; } =  new umsrBlockConnection
										{ 
											DataType = BlockConnectionDataTyp.int_type, 
											DefaultValue ="0", 
											Desc ="Eingangswert",  
											BindingVar = "x1_var",  
											BindingConnectionVar = "X1_Connection", 
											InIndex = (int)BlockIn_Ganzzahl_Arithmetik_Min_Max.X1, 
											IsIn = true,  
											Label = "x1"
										};

		/// <summary>
		/// Both status outputs use the same BindingVar; which bit is meant is chosen in GetConValue
		/// (bit 0 for min set, bit 1 for max set).
		/// </summary>
		public umsrBlockConnection Min_Set_OutConnection { get; set; } =  new umsrBlockConnection
										{ 
											DataType =  BlockConnectionDataTyp.dig_type, 
											DefaultValue ="0", 
											Desc ="Minimum",  
											BindingVar = "DigiStateIOut",  
											BindingConnectionVar = "Min_Set_OutConnection", 
											InIndex = (int)BlockOut_Ganzzahl_Arithmetik_Min_Max.MinSet, 
											IsIn = false, 
											Label = "min set"
										};

		/// <summary>
		/// IsNot marks this as the inverted form of min set; GetConValue returns true here exactly
		/// when bit 0 of DigiStateOut is clear.
		/// </summary>
		public umsrBlockConnection NotMin_Set_Connection { get; set; } =  new umsrBlockConnection
										{ 
											DataType =  BlockConnectionDataTyp.dig_type, 
											DefaultValue ="0", 
											Desc ="NICHT  Minimum",  
											IsNot = true,
											BindingVar = "DigiStateIOut",  
											BindingConnectionVar = "NotMin_Set_OutConnection",  
											CanInSet = true,
											InIndex = (int)BlockOut_Ganzzahl_Arithmetik_Min_Max.Not_MinSet,  
											IsIn = false, 
											Label = "! min set" 
										};

		public umsrBlockConnection Max_Set_OutConnection { get; set; } =  new umsrBlockConnection
										{ 
											DataType =  BlockConnectionDataTyp.dig_type, 
											DefaultValue ="0", 
											Desc ="Maximum",  
											BindingVar = "DigiStateIOut",  
											BindingConnectionVar = "Max_Set_OutConnection", 
											InIndex = (int)BlockOut_Ganzzahl_Arithmetik_Min_Max.MaxSet, 
											IsIn = false, 
											Label = "max set"
										};

		public umsrBlockConnection NotMax_Set_Connection { get; set; } =  new umsrBlockConnection
										{ 
											DataType =  BlockConnectionDataTyp.dig_type, 
											DefaultValue ="0", 
											Desc ="NICHT  Maximum",  
											IsNot = true,
											BindingVar = "DigiStateIOut",  
											BindingConnectionVar = "NotMax_Set_OutConnection",  
											CanInSet = true,
											InIndex = (int)BlockOut_Ganzzahl_Arithmetik_Min_Max.Not_MaxSet,  
											IsIn = false, 
											Label = "! max set" 
										};

		/// <summary>
		/// The four int outputs expose the backing fields unchanged; the block's own byte layout
		/// stores them after x1 in the order min, max, delta, mean.
		/// </summary>
		public umsrBlockConnection Min_OutConnection { get; set; } =  new umsrBlockConnection
										{ 
											DataType =  BlockConnectionDataTyp.int_type, 
											DefaultValue ="0", 
											BindingConnectionVar = "Min_OutConnection", 
											Desc ="Minimum des Eingangswertes seit dem letzten Reset.",  
											BindingVar = "min_var",  
											InIndex = (int)BlockOut_Ganzzahl_Arithmetik_Min_Max.Min, 
											IsIn = false, 
											Label = "min"
										};

		public umsrBlockConnection Max_OutConnection { get; set; } =  new umsrBlockConnection
										{ 
											DataType =  BlockConnectionDataTyp.int_type, 
											DefaultValue ="0", 
											BindingConnectionVar = "Max_OutConnection", 
											Desc ="Maximum des Eingangswertes seit dem letzten Reset.",  
											BindingVar = "max_var",  
											InIndex = (int)BlockOut_Ganzzahl_Arithmetik_Min_Max.Max, 
											IsIn = false, 
											Label = "max"
										};

		public umsrBlockConnection Delta_OutConnection { get; set; } =  new umsrBlockConnection
										{ 
											DataType =  BlockConnectionDataTyp.int_type, 
											DefaultValue ="0", 
											BindingConnectionVar = "Delta_OutConnection", 
											Desc ="Differenz des Minimum- und Maximumwertes",  
											BindingVar = "delta_var",  
											InIndex = (int)BlockOut_Ganzzahl_Arithmetik_Min_Max.Delta, 
											IsIn = false, 
											Label = "delta"
										};

		public umsrBlockConnection Mean_OutConnection { get; set; } =  new umsrBlockConnection
										{ 
											DataType =  BlockConnectionDataTyp.int_type, 
											DefaultValue ="0", 
											BindingConnectionVar = "Mean_OutConnection", 
											Desc ="Mittelwert des Minimum- und Maximumwertes",  
											BindingVar = "mean_var",  
											InIndex = (int)BlockOut_Ganzzahl_Arithmetik_Min_Max.Mean, 
											IsIn = false, 
											Label = "mean"
										};

		/// <summary>
		/// Offsets of the five int32 values within the block's device memory, 4 bytes apart in
		/// buffer order. Only WriteInValaue reads x1_var_memaddr; the property setters use the
		/// literals 68 to 84, so changing a field here does not move the address a setter writes
		/// to.
		/// </summary>
		public int x1_var_memaddr  = 68;
		public int min_var_memaddr  = 72;
		public int max_var_memaddr  = 76;
		public int delta_var_memaddr  = 80;
		public int mean_var_memaddr  = 84;

		/// <summary>
		/// Leaves Id at the base default and does not parse any buffer.
		/// </summary>
		public umsrBlock_Ganzzahl_Arithmetik_Min_Max(umsrDevice dev) : base(dev)
		{ 
			SetDefaults();
		}

		/// <summary>
		/// ExtCode is stored after SetDefaults, which has already called InitByExtCode once. The
		/// second call is what lets the block see the ExtCode passed in.
		/// </summary>
		public umsrBlock_Ganzzahl_Arithmetik_Min_Max(umsrDevice dev, byte id, int ExtCode = 0) : base(dev)
		{
			Id = id;
			SetDefaults();
			MetaInfo.ExtCode = ExtCode;
			InitByExtCode();
		}

		/// <summary>
		/// Rebuilds a block from a received byte array; BlockInit gets the same id and buffer.
		/// </summary>
		public umsrBlock_Ganzzahl_Arithmetik_Min_Max(umsrDevice dev, byte id, byte[] ba) : base(dev)
		{
			Id = id;
			SetDefaults();
			BlockInit(id, ba);
			InitByExtCode();
		}

		/// <summary>
		/// Resets identity, metadata and connection lists. It assigns the backing fields of none of
		/// the five int values, so they keep what they held before.
		/// </summary>
		public void SetDefaults()
		{
			DataLength = 28; 
			BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_GANZZAHL_ARITHMETIK;
			BlockName = "Ganzzahl Arithmetik";
			BlockLabel = "N";
			BlockDesc = "Berechnungsfunktionen mit natürlichen Zahlen (int32, 32 Bit).";
			FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_GANZZAHL_ARITHMETIK_MIN_MAX;
			Name = "Min Max";
			Desc = "Ausgabe von MIN und MAX Werten";
			Label = "min max";
			SymbolFile = @"block_image2/function_int_minmax.png";
			ValueVataTyp = 0;
			MetaInfo.Format = 3;
			MetaInfo.Name = "";
			MetaInfo.PosX = 0;
			MetaInfo.PosY = 0;
			MetaInfo.ImgAlt = 0;
			MetaInfo.SizeY = 100;
			MetaInfo.Category = "";
			MetaInfo.Unit = "";
			// Written as a sum; the stored value is 65535.
			MetaInfo.Setting = 32768 + 32767;
			Param = 0;
			DigiStateIn = 0;
			// Building the connection arrays here means every constructor gets them, and it
			// happens before InitByExtCode runs.
			InitConnektionLists();
			InitByExtCode();
		}

		/// <summary>
		/// Reads 24 bytes from pos and leaves pos just after them. The first 20 bytes are five
		/// int32 in host byte order (x1, min, max, delta, mean), and four single bytes follow. For
		/// example, pos = 10 leaves pos at 34. The fields are assigned directly, so no
		/// PropertyChanged is raised and nothing is sent to the device.
		/// </summary>
		public override void InitBlockDetails(byte id, byte[] ba, ref int pos)
		{
			_x1_var = BitConverter.ToInt32(ba, pos);
			pos = pos + 4;
			_min_var = BitConverter.ToInt32(ba, pos);
			pos = pos + 4;
			_max_var = BitConverter.ToInt32(ba, pos);
			pos = pos + 4;
			_delta_var = BitConverter.ToInt32(ba, pos);
			pos = pos + 4;
			_mean_var = BitConverter.ToInt32(ba, pos);
			pos = pos + 4;

			// Each input stores its source as a pair: the id of the block it is wired to and the
			// valsel on that block, one byte each, with reset first and x1 second.
			Reset_Connection.BlockId = (ba[pos]);
			pos = pos + 1;
			Reset_Connection.ValSel = (ba[pos]);
			pos = pos + 1;
			X1_Connection.BlockId = (ba[pos]);
			pos = pos + 1;
			X1_Connection.ValSel = (ba[pos]);
			pos = pos + 1;
		}

		/// <summary>
		/// Reads the five int32 values in the same order as InitBlockDetails, 20 bytes in all, and
		/// advances pos by 20. It does not touch the four connection bytes, so wiring is not
		/// refreshed here.
		/// </summary>
		public override void BlockDataDetailsUpdate(byte[] ba, ref int pos)
		{
			int i;
			i = BitConverter.ToInt32(ba, pos);
			pos = pos + 4;
			// Only a changed value raises PropertyChanged, so repeated identical updates cause no
			// UI churn. The field is assigned directly, so the value is not echoed back to the
			// device.
			if (_x1_var != i)
			{
				_x1_var = i;
				OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("x1_var"));
			}
			i = BitConverter.ToInt32(ba, pos);
			pos = pos + 4;
			if (_min_var != i)
			{
				_min_var = i;
				OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("min_var"));
			}
			i = BitConverter.ToInt32(ba, pos);
			pos = pos + 4;
			if (_max_var != i)
			{
				_max_var = i;
				OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("max_var"));
			}
			i = BitConverter.ToInt32(ba, pos);
			pos = pos + 4;
			if (_delta_var != i)
			{
				_delta_var = i;
				OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("delta_var"));
			}
			i = BitConverter.ToInt32(ba, pos);
			pos = pos + 4;
			if (_mean_var != i)
			{
				_mean_var = i;
				OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("mean_var"));
			}
		}

		/// <summary>
		/// Writes the exact layout that InitBlockDetails reads: 20 bytes of ints, then 4 connection
		/// bytes, 24 bytes from pos. The caller must supply a buffer with that room; pos is left
		/// after the last byte.
		/// </summary>
		public override void GetBlockDetails(byte id, byte[] ba, ref int pos)
		{
			byte[] b = BitConverter.GetBytes(x1_var);
			Buffer.BlockCopy(b, 0, ba, pos, b.Length);
			pos = pos + 4;
			b = BitConverter.GetBytes(min_var);
			Buffer.BlockCopy(b, 0, ba, pos, b.Length);
			pos = pos + 4;
			b = BitConverter.GetBytes(max_var);
			Buffer.BlockCopy(b, 0, ba, pos, b.Length);
			pos = pos + 4;
			b = BitConverter.GetBytes(delta_var);
			Buffer.BlockCopy(b, 0, ba, pos, b.Length);
			pos = pos + 4;
			b = BitConverter.GetBytes(mean_var);
			Buffer.BlockCopy(b, 0, ba, pos, b.Length);
			pos = pos + 4;
		
			// The connection ids and valsels are cast to nothing here, so a source id or valsel
			// above 255 cannot occur in this layout.
			ba[pos] = Reset_Connection.BlockId;  
			pos = pos + 1;
			ba[pos] = Reset_Connection.ValSel; 
			pos = pos + 1;
			ba[pos] = X1_Connection.BlockId;  
			pos = pos + 1;
			ba[pos] = X1_Connection.ValSel; 
			pos = pos + 1;
		}


		/// <summary>
		/// Setting a new value sends its 4 bytes to device address Id * 200 + 68 before storing it
		/// locally. For Id = 3 that is 668; min_var at offset 72 would go to 672. The same pattern
		/// holds for the four properties below.
		/// </summary>
		public int x1_var {
		    get
		    {
		        return _x1_var;
		    }
		    set
		    {
		        // An unchanged value returns at once, so no device command and no PropertyChanged
		        // is issued.
		        if (_x1_var == value) return;
		        // With no device or no command channel, only the local field and the change
		        // notification are updated.
		        if ((Device != null) && (Device.commands != null)) Device.commands.umsr_BlockSetBlockConfig((uint)(Id * 200 + 68), 4, BitConverter.GetBytes(value));
		        _x1_var = value;
		        OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("x1_var"));
		    }
		}
		public int min_var {
		    get
		    {
		        return _min_var;
		    }
		    set
		    {
		        if (_min_var == value) return;
		        if ((Device != null) && (Device.commands != null)) Device.commands.umsr_BlockSetBlockConfig((uint)(Id * 200 + 72), 4, BitConverter.GetBytes(value));
		        _min_var = value;
		        OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("min_var"));
		    }
		}
		public int max_var {
		    get
		    {
		        return _max_var;
		    }
		    set
		    {
		        if (_max_var == value) return;
		        if ((Device != null) && (Device.commands != null)) Device.commands.umsr_BlockSetBlockConfig((uint)(Id * 200 + 76), 4, BitConverter.GetBytes(value));
		        _max_var = value;
		        OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("max_var"));
		    }
		}
		public int delta_var {
		    get
		    {
		        return _delta_var;
		    }
		    set
		    {
		        if (_delta_var == value) return;
		        if ((Device != null) && (Device.commands != null)) Device.commands.umsr_BlockSetBlockConfig((uint)(Id * 200 + 80), 4, BitConverter.GetBytes(value));
		        _delta_var = value;
		        OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("delta_var"));
		    }
		}
		public int mean_var {
		    get
		    {
		        return _mean_var;
		    }
		    set
		    {
		        if (_mean_var == value) return;
		        if ((Device != null) && (Device.commands != null)) Device.commands.umsr_BlockSetBlockConfig((uint)(Id * 200 + 84), 4, BitConverter.GetBytes(value));
		        _mean_var = value;
		        OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("mean_var"));
		    }
		}

		/// <summary>
		/// Builds the arrays the block graph uses. The type counts come out as 1 digital in
		/// (reset), 1 numeric in (x1), 4 digital out (the status bits and their inverses) and 4
		/// numeric out (min, max, delta, mean).
		/// </summary>
		public void InitConnektionLists()
		{
			var inlist = new List<umsrBlockConnection>();
			var outlist = new List<umsrBlockConnection>();
			var varlist = new List<umsrInternVarDesc>();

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

			// Anything that is not dig_type counts as numeric, so a connection with another data
			// type added later would raise the numeric counts.
			NumericOutConnectionCount = outlist.Where(b => b.DataType != BlockConnectionDataTyp.dig_type).Count();
			NumericInConnectionCout = inlist.Where(b => b.DataType != BlockConnectionDataTyp.dig_type).Count();
			DigitalOutConnectionCount = outlist.Where(b => b.DataType == BlockConnectionDataTyp.dig_type).Count();
			DigitalInConnectionCount = inlist.Where(b => b.DataType == BlockConnectionDataTyp.dig_type).Count();

			// Back references let each connection reach this block; the lists must be filled
			// before this loop runs.
			foreach (var b in inlist) b.parentblock = this;
			foreach (var b in outlist) b.parentblock = this;

			InConnectionList = (inlist.ToArray());
			OutConnectionList = (outlist.ToArray());
			// varlist is never filled, so the block exposes an empty intern-variable array rather
			// than null.
			InternVariableList = (varlist.ToArray());
		}

		/// <summary>
		/// Returns false for any valsel that is not an input, and val is then left unchanged. x1
		/// reads as true for any non-zero value; -5 gives true and 0 gives false.
		/// </summary>
		public override bool GetInConValue(int valsel, ref bool val) 
		{
			switch ((BlockIn_Ganzzahl_Arithmetik_Min_Max)valsel)
			{
				case BlockIn_Ganzzahl_Arithmetik_Min_Max.Reset:
	              val = (DigiStateIn & 1) != 0;

			        return true;
				case BlockIn_Ganzzahl_Arithmetik_Min_Max.X1:
	              val = x1_var != 0;

			        return true;
				default:
			        return false;
			}
		}

		/// <summary>
		/// The reset bit is reported as 0 or 1, and x1 is reported as stored.
		/// </summary>
		public override bool GetInConValue(int valsel, ref int val) 
		{
			switch ((BlockIn_Ganzzahl_Arithmetik_Min_Max)valsel)
			{
				case BlockIn_Ganzzahl_Arithmetik_Min_Max.Reset:
	              val = ((DigiStateIn & 1) == 0) ?0:1;

			        return true;
				case BlockIn_Ganzzahl_Arithmetik_Min_Max.X1:
	              val = x1_var;

			        return true;
				default:
			        return false;
			}
		}

		/// <summary>
		/// x1 becomes a float. Values with magnitude above 2^24 may not be represented exactly, so
		/// 16777217 reads back as 16777216.
		/// </summary>
		public override bool GetInConValue(int valsel, ref float val) 
		{
			switch ((BlockIn_Ganzzahl_Arithmetik_Min_Max)valsel)
			{
				case BlockIn_Ganzzahl_Arithmetik_Min_Max.Reset:
	              val = (DigiStateIn & 1) != 0? 1.0f : 0f;

			        return true;
				case BlockIn_Ganzzahl_Arithmetik_Min_Max.X1:
	              val = x1_var;

			        return true;
				default:
			        return false;
			}
		}

	    /// <summary>
	    /// Unlike the ref overloads, there is no success flag, so an unknown valsel returns 0.0 and
	    /// cannot be told apart from an input that really is 0.
	    /// </summary>
	    public override double GetInConValue(int valsel)
	    {
            switch ((BlockIn_Ganzzahl_Arithmetik_Min_Max)valsel)
            {
				case BlockIn_Ganzzahl_Arithmetik_Min_Max.Reset:
	              return  ((DigiStateIn & 1) == 0) ? 0.0 : 1.0;

				case BlockIn_Ganzzahl_Arithmetik_Min_Max.X1:
	              return  x1_var;

                default:
                    return 0.0;
            }
        }

		/// <summary>
		/// Returns an empty string for a valsel that is not an output.
		/// </summary>
		public override string GetOutLabel(int valsel)
		{
			switch ((BlockOut_Ganzzahl_Arithmetik_Min_Max)valsel)
			{
				case BlockOut_Ganzzahl_Arithmetik_Min_Max.MinSet:
					return "min set";
				case BlockOut_Ganzzahl_Arithmetik_Min_Max.Not_MinSet:
					return "!min set";
				case BlockOut_Ganzzahl_Arithmetik_Min_Max.MaxSet:
					return "max set";
				case BlockOut_Ganzzahl_Arithmetik_Min_Max.Not_MaxSet:
					return "!max set";
				case BlockOut_Ganzzahl_Arithmetik_Min_Max.Min:
					return "min";
				case BlockOut_Ganzzahl_Arithmetik_Min_Max.Max:
					return "max";
				case BlockOut_Ganzzahl_Arithmetik_Min_Max.Delta:
					return "delta";
				case BlockOut_Ganzzahl_Arithmetik_Min_Max.Mean:
					return "mean";
				default:
					return "";
			}
		}

		public override string GetInLabel(int valsel)
		{
			switch ((BlockIn_Ganzzahl_Arithmetik_Min_Max)valsel)
			{
				case BlockIn_Ganzzahl_Arithmetik_Min_Max.Reset:
					return "reset";
				case BlockIn_Ganzzahl_Arithmetik_Min_Max.X1:
					return "x1";
				default:
					return "";
			}
		}

		/// <summary>
		/// Reset only changes DigiStateIn locally and WriteInValaue must send it. x1 goes through
		/// its setter, so it is sent to the device at once when one is attached.
		/// </summary>
		public override void SetInConValue(int valsel, bool val)
		{
			switch ((BlockIn_Ganzzahl_Arithmetik_Min_Max)valsel)
			{
				case BlockIn_Ganzzahl_Arithmetik_Min_Max.Reset:
					// Masking with 0xFFFE clears bit 0 and keeps bits 1 to 15. For example,
					// DigiStateIn = 3 becomes 2.
					if (val) DigiStateIn |= 1; else DigiStateIn &= (0xFFFF -1);
					break;
				case BlockIn_Ganzzahl_Arithmetik_Min_Max.X1:
					x1_var = (val)? 1 : 0;
					break;
			}
		}

		/// <summary>
		/// Any non-zero int sets the reset bit; x1 takes the value unchanged.
		/// </summary>
		public override void SetInConValue(int valsel, int val) 
		{
			switch ((BlockIn_Ganzzahl_Arithmetik_Min_Max)valsel)
			{
				case BlockIn_Ganzzahl_Arithmetik_Min_Max.Reset:
					if (val != 0) DigiStateIn |= 1; else DigiStateIn &= (0xFFFF -1);
					break;
				case BlockIn_Ganzzahl_Arithmetik_Min_Max.X1:
					x1_var = val;
					break;
			}
		}

		/// <summary>
		/// Reset is set by any non-zero float, including -0.5.
		/// </summary>
		public override void SetInConValue(int valsel, float val)
		{
			switch ((BlockIn_Ganzzahl_Arithmetik_Min_Max)valsel)
			{
				case BlockIn_Ganzzahl_Arithmetik_Min_Max.Reset:
					if (val != 0) DigiStateIn |= 1; else DigiStateIn &= (0xFFFF -1);
					break;
				case BlockIn_Ganzzahl_Arithmetik_Min_Max.X1:
					// The cast truncates toward zero: 2.9 becomes 2 and -2.9 becomes -2.
					x1_var = (int)(val);
					break;
			}
		}


		/// <summary>
		/// Sends one input's current value to the device under the shared DataUpdateLock. For reset
		/// the whole DigiStateIn word is written, so every bit of it is sent.
		/// </summary>
		public override void WriteInValaue(int valsel)
		{
			// If the lock is not obtained within 1000 ms, the method returns without writing and
			// without signalling that it failed.
			if (!System.Threading.Monitor.TryEnter(umsrBlock.DataUpdateLock, 1000)) return;

			try
			{
				byte[] b = null;
				int addr = 0;
				switch ((BlockIn_Ganzzahl_Arithmetik_Min_Max)valsel)
				{
					case BlockIn_Ganzzahl_Arithmetik_Min_Max.Reset:
					    b = BitConverter.GetBytes(DigiStateIn);
					    addr = DigiStateInAddrOffset;
	    				break;
	    			case BlockIn_Ganzzahl_Arithmetik_Min_Max.X1:
					    b = BitConverter.GetBytes(x1_var);
					    addr = x1_var_memaddr;
	    				break;
	    		}
	    		// An unknown valsel leaves b null, so nothing is sent. For Id = 2 and x1 the
	    		// target is 2 * 200 + 68 = 468, written with 4 bytes.
	    		if ((b != null) && (Device != null) && (Device.commands != null)) Device.commands.umsr_BlockSetBlockConfig((uint)(Id * 200 + addr), (uint)(b.Length), b);
	    	}
	    	finally
	    	{
	    		System.Threading.Monitor.Exit(umsrBlock.DataUpdateLock);
	    	}			
		
		}


		/// <summary>
		/// Status outputs read DigiStateOut, with bit 0 for min set and bit 1 for max set. With
		/// DigiStateOut = 2, MinSet is false, Not_MinSet is true, MaxSet is true and Not_MaxSet is
		/// false. Numeric outputs read as true when non-zero.
		/// </summary>
		public override bool GetConValue(int valsel, ref bool val) 
		{
			switch ((BlockOut_Ganzzahl_Arithmetik_Min_Max)valsel)
			{
				case BlockOut_Ganzzahl_Arithmetik_Min_Max.MinSet:
	              val = (DigiStateOut & 1) != 0;
			        return true;

				case BlockOut_Ganzzahl_Arithmetik_Min_Max.Not_MinSet:
	              val = (DigiStateOut & 1) == 0;
			        return true;

				case BlockOut_Ganzzahl_Arithmetik_Min_Max.MaxSet:
	              val = (DigiStateOut & 2) != 0;
			        return true;

				case BlockOut_Ganzzahl_Arithmetik_Min_Max.Not_MaxSet:
	              val = (DigiStateOut & 2) == 0;
			        return true;

				case BlockOut_Ganzzahl_Arithmetik_Min_Max.Min:
	              val = min_var !=0;
			        return true;

				case BlockOut_Ganzzahl_Arithmetik_Min_Max.Max:
	              val = max_var !=0;
			        return true;

				case BlockOut_Ganzzahl_Arithmetik_Min_Max.Delta:
	              val = delta_var !=0;
			        return true;

				case BlockOut_Ganzzahl_Arithmetik_Min_Max.Mean:
	              val = mean_var !=0;
			        return true;

		        default:
			        return false;
			}
		}

		/// <summary>
		/// Status bits become 0 or 1, with the inverted forms swapped; the numeric outputs are
		/// returned as stored.
		/// </summary>
		public override bool GetConValue(int valsel, ref int val) 
		{
			switch ((BlockOut_Ganzzahl_Arithmetik_Min_Max)valsel)
			{
				case BlockOut_Ganzzahl_Arithmetik_Min_Max.MinSet:
	              val = ((DigiStateOut & 1) == 0) ?0:1;

			        return true;
				case BlockOut_Ganzzahl_Arithmetik_Min_Max.Not_MinSet:
	              val = ((DigiStateOut & 1) != 0) ?0:1;

			        return true;
				case BlockOut_Ganzzahl_Arithmetik_Min_Max.MaxSet:
	              val = ((DigiStateOut & 2) == 0) ?0:1;

			        return true;
				case BlockOut_Ganzzahl_Arithmetik_Min_Max.Not_MaxSet:
	              val = ((DigiStateOut & 2) != 0) ?0:1;

			        return true;
				case BlockOut_Ganzzahl_Arithmetik_Min_Max.Min:
	              val = min_var;

			        return true;
				case BlockOut_Ganzzahl_Arithmetik_Min_Max.Max:
	              val = max_var;

			        return true;
				case BlockOut_Ganzzahl_Arithmetik_Min_Max.Delta:
	              val = delta_var;

			        return true;
				case BlockOut_Ganzzahl_Arithmetik_Min_Max.Mean:
	              val = mean_var;

			        return true;
				default:
			        return false;
			}
		}

		/// <summary>
		/// Same mapping as the int overload, with status bits as 0f or 1f and the numeric fields
		/// converted to float.
		/// </summary>
		public override bool GetConValue(int valsel, ref float val) 
		{
			switch ((BlockOut_Ganzzahl_Arithmetik_Min_Max)valsel)
			{
				case BlockOut_Ganzzahl_Arithmetik_Min_Max.MinSet:
	              val = ((DigiStateOut & 1) == 0) ? 0f : 1f;

			        return true;
				case BlockOut_Ganzzahl_Arithmetik_Min_Max.Not_MinSet:
	              val = ((DigiStateOut & 1)!= 0) ? 0f : 1f;

			        return true;
				case BlockOut_Ganzzahl_Arithmetik_Min_Max.MaxSet:
	              val = ((DigiStateOut & 2) == 0) ? 0f : 1f;

			        return true;
				case BlockOut_Ganzzahl_Arithmetik_Min_Max.Not_MaxSet:
	              val = ((DigiStateOut & 2)!= 0) ? 0f : 1f;

			        return true;
				case BlockOut_Ganzzahl_Arithmetik_Min_Max.Min:
	              val = min_var;

			        return true;
				case BlockOut_Ganzzahl_Arithmetik_Min_Max.Max:
	              val = max_var;

			        return true;
				case BlockOut_Ganzzahl_Arithmetik_Min_Max.Delta:
	              val = delta_var;

			        return true;
				case BlockOut_Ganzzahl_Arithmetik_Min_Max.Mean:
	              val = mean_var;

			        return true;
				default:
			        return false;
			}
		}

		/// <summary>
		/// Matches the DataType set on each output connection; No marks a valsel the block does not
		/// have.
		/// </summary>
		public override BlockConnectionDataTyp GetOutConnectionDataTyp(int valsel) 
		{
			switch ((BlockOut_Ganzzahl_Arithmetik_Min_Max)valsel)
			{
				case BlockOut_Ganzzahl_Arithmetik_Min_Max.MinSet:
			        return BlockConnectionDataTyp.dig_type;
				case BlockOut_Ganzzahl_Arithmetik_Min_Max.Not_MinSet:
			        return BlockConnectionDataTyp.dig_type;
				case BlockOut_Ganzzahl_Arithmetik_Min_Max.MaxSet:
			        return BlockConnectionDataTyp.dig_type;
				case BlockOut_Ganzzahl_Arithmetik_Min_Max.Not_MaxSet:
			        return BlockConnectionDataTyp.dig_type;
				case BlockOut_Ganzzahl_Arithmetik_Min_Max.Min:
			        return BlockConnectionDataTyp.int_type;
				case BlockOut_Ganzzahl_Arithmetik_Min_Max.Max:
			        return BlockConnectionDataTyp.int_type;
				case BlockOut_Ganzzahl_Arithmetik_Min_Max.Delta:
			        return BlockConnectionDataTyp.int_type;
				case BlockOut_Ganzzahl_Arithmetik_Min_Max.Mean:
			        return BlockConnectionDataTyp.int_type;
				default:
			        return BlockConnectionDataTyp.No;
			}
		}

		/// <summary>
		/// Reset is the only digital input and x1 the only integer input; any other valsel gives
		/// No.
		/// </summary>
		public override BlockConnectionDataTyp GetInConnectionDataTyp(int valsel) 
		{
			switch ((BlockIn_Ganzzahl_Arithmetik_Min_Max)valsel)
			{
				case BlockIn_Ganzzahl_Arithmetik_Min_Max.Reset:
			        return BlockConnectionDataTyp.dig_type;
				case BlockIn_Ganzzahl_Arithmetik_Min_Max.X1:
			        return BlockConnectionDataTyp.int_type;
				default:
			        return BlockConnectionDataTyp.No;
			}
		}


		/// <summary>
		/// Shows the delta value as the block's summary text; a delta of 15 gives "15".
		/// </summary>
		public override string GetBlockValueText()
		{
		    return delta_var.ToString();
		}
		
	}
}
