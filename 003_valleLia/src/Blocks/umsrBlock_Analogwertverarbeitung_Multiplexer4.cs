/*
 * Describes a four-way analog multiplexer block of a device. Two digital select inputs choose
 * which of four float inputs should reach the float output; the selection itself is not computed
 * here, and out_var is only read from and written to the device. The five floats are kept in
 * private fields and in the device's block memory at Id*200 plus a fixed offset, in the order in1,
 * in2, out, in3, in4. InitBlockDetails and BlockDataDetailsUpdate parse device records and
 * GetBlockDetails rebuilds them, all walking that order and advancing a shared pos. Property
 * setters and WriteInValaue push single values back, and the valsel-based accessors map index 0..5
 * (inputs) and 34 (output) onto these values.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using valleLia.umsrSystem;


namespace valleLia.Blocks
{
	public class umsrBlock_Analogwertverarbeitung_Multiplexer4 : umsrBlock
	{
	/// <summary>
	/// The declaration order in1, in2, out, in3, in4 matches the memory offsets 68..84 and the byte
	/// order used by every parse and serialize method below.
	/// </summary>
	private float _in1_var; 
	private float _in2_var; 
	private float _out_var; 
	private float _in3_var; 
	private float _in4_var; 
	
	/// <summary>
	/// InIndex 0 and 1 are the valsel numbers that the accessors map to bit 0x01 and bit 0x02 of
	/// DigiStateIn.
	/// </summary>
	public umsrBlockConnection Auswahl_0_Connection { get; set; } = new umsrBlockConnection {DataType=BlockConnectionDataTyp.dig_type, DefaultValue="0", Desc="Wert auswählen Bit 0", BindingVar="DigiStateIn_Bit0", BindingConnectionVar="Auswahl_0_Connection", InIndex=0, IsIn=true, Label="Auswahl 0"};
	public umsrBlockConnection Auswahl_1_Connection { get; set; } = new umsrBlockConnection {DataType=BlockConnectionDataTyp.dig_type, DefaultValue="0", Desc="Wert auswählen Bit 1", BindingVar="DigiStateIn_Bit1", BindingConnectionVar="Auswahl_1_Connection", InIndex=1, IsIn=true, Label="Auswahl 1"};
	/// <summary>
	/// InIndex 2..5 of the four float inputs are the valsel numbers handled by GetInConValue,
	/// SetInConValue and WriteInValaue.
	/// </summary>
	public umsrBlockConnection In1_Connection { get; set; } = new umsrBlockConnection {DataType=BlockConnectionDataTyp.float_type, DefaultValue="0", Desc="Eingangswert 1, wenn Auswahl = 0 ", BindingVar="in1_var", BindingConnectionVar="In1_Connection", InIndex=2, IsIn=true, Label="In1"};
	public umsrBlockConnection In2_Connection { get; set; } = new umsrBlockConnection {DataType=BlockConnectionDataTyp.float_type, DefaultValue="0", Desc="Eingangswert 2, wenn Auswahl = 1 ", BindingVar="in2_var", BindingConnectionVar="In2_Connection", InIndex=3, IsIn=true, Label="In2"};
	public umsrBlockConnection In3_Connection { get; set; } = new umsrBlockConnection {DataType=BlockConnectionDataTyp.float_type, DefaultValue="0", Desc="", BindingVar="in3_var", BindingConnectionVar="In3_Connection", InIndex=4, IsIn=true, Label="In3"};
	public umsrBlockConnection In4_Connection { get; set; } = new umsrBlockConnection {DataType=BlockConnectionDataTyp.float_type, DefaultValue="0", Desc="", BindingVar="in4_var", BindingConnectionVar="In4_Connection", InIndex=5, IsIn=true, Label="In4"};
	/// <summary>
	/// InIndex 34 is the only valsel answered by GetConValue, GetOutLabel and
	/// GetOutConnectionDataTyp.
	/// </summary>
	public umsrBlockConnection Out_OutConnection { get; set; } = new umsrBlockConnection {DataType=BlockConnectionDataTyp.float_type, DefaultValue="0", BindingConnectionVar="Out_OutConnection", Desc="Ausgangswert", BindingVar="out_var", InIndex=34, IsIn=true, Label="Out"};
	
	
	/// <summary>
	/// Offsets inside the block's 200-byte address window. Only WriteInValaue reads these fields;
	/// the property setters hard-code the same numbers, so changing a value here does not move the
	/// setter writes.
	/// </summary>
	public int in1_var_memaddr = 68;
	public int in2_var_memaddr = 72;
	public int out_var_memaddr = 76;
	public int in3_var_memaddr = 80;
	public int in4_var_memaddr = 84;
		
		public umsrBlock_Analogwertverarbeitung_Multiplexer4(umsrDevice dev) : base(dev)
		{
			// neuen Block, ohne Id, leerer Block von GUI angelegt
			// muss mit Id aufgerufen werden
			
			SetDefaults();			
		}


		/// <summary>
		/// SetDefaults already runs InitByExtCode once with the previous ExtCode. The second call
		/// after the assignment applies the passed value, which is 0 when the caller gives none.
		/// </summary>
		public umsrBlock_Analogwertverarbeitung_Multiplexer4(umsrDevice dev, byte id, int ExtCode = 0) : base(dev)
		{
			// neuen Block mit Id aber ohne ExtCode, es ist nur die Id bekannt
			// wird von GUI später mit InitBlock() aktualisiert			
			
			Id = id;								// setzt im Konstruktor die Id
			
			SetDefaults();	
			
			MetaInfo.ExtCode = ExtCode;		
			InitByExtCode();
		}
		

		/// <summary>
		/// SetDefaults resets Param, DigiStateIn and MetaInfo, so it must run before BlockInit; the
		/// reverse order would discard the state loaded from ba.
		/// </summary>
		public umsrBlock_Analogwertverarbeitung_Multiplexer4(umsrDevice dev, byte id, byte[] ba) : base(dev)
		{
			Id = id;								// setzt im Konstruktor die Id
			
			SetDefaults();
			BlockInit(id, ba);

			InitByExtCode();
		}
		
		
				/// <summary>
				/// Resets every descriptive field and the metadata to fixed values, then rebuilds
				/// the connection arrays from the connection properties.
				/// </summary>
				public void SetDefaults()
		{
			// DataLength is the live data from record offset 60: 8 state bytes and the five
			// floats (bytes 60..87). The connection bytes follow it.
			DataLength = 28;
			BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_ANALOGWERTVERARBEITUNG;
			BlockName = "Analogwertverarbeitung";
			BlockLabel = "av";
			BlockDesc = "Funktionsgruppe zur Verarbeitung analoger Signale";
			FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ANALOGWERTVERARBEITUNG_MULTIPLEXER4;
			Name = "Multiplexer4";
			Desc = "Vier Eingangswerte werden je nach dig. Zustand der Auswahl-Eingangänge auf den Ausgang übertragen.\n 00 = Eingang1\n 01 = Eingang2\n 10 = Eingang3\n 11 = Eingang4";
			Label = "mux4";
			SymbolFile = "block_image2/an_mux4.png";
			ValueVataTyp = 31u;
			MetaInfo.Format = 3;
			MetaInfo.Name = "";
			MetaInfo.PosX = 0;
			MetaInfo.PosY = 0;
			MetaInfo.ImgAlt = 0;
			MetaInfo.SizeY = 100;
			MetaInfo.Category = "";
			MetaInfo.Unit = "";			
			MetaInfo.Setting = 0xffff;
			Param = 0;
			DigiStateIn = 0;
			
		InitConnektionLists();
		InitByExtCode();

			
		}
		
		/// <summary>
		/// Reads 32 bytes starting at pos: five floats in machine byte order (20 bytes), then a
		/// BlockId/ValSel pair for each of the six inputs (12 bytes). The private fields are
		/// assigned directly, so no device write and no PropertyChanged occur. If fewer bytes
		/// remain, BitConverter or the array index throws.
		/// </summary>
		public override void InitBlockDetails(byte id, byte[] ba, ref int pos)
		{
			_in1_var = System.BitConverter.ToSingle(ba, pos);
			pos += 4;
			_in2_var = System.BitConverter.ToSingle(ba, pos);
			pos += 4;
			_out_var = System.BitConverter.ToSingle(ba, pos);
			pos += 4;
			_in3_var = System.BitConverter.ToSingle(ba, pos);
			pos += 4;
			_in4_var = System.BitConverter.ToSingle(ba, pos);
			pos += 4;
		
			// Only the input connections carry source data; Out_OutConnection has no pair in the
			// record.
			Auswahl_0_Connection.BlockId = ba[pos];
			pos++;
			Auswahl_0_Connection.ValSel = ba[pos];
			pos++;
			Auswahl_1_Connection.BlockId = ba[pos];
			pos++;
			Auswahl_1_Connection.ValSel = ba[pos];
			pos++;
			In1_Connection.BlockId = ba[pos];
			pos++;
			In1_Connection.ValSel = ba[pos];
			pos++;
			In2_Connection.BlockId = ba[pos];
			pos++;
			In2_Connection.ValSel = ba[pos];
			pos++;
			In3_Connection.BlockId = ba[pos];
			pos++;
			In3_Connection.ValSel = ba[pos];
			pos++;
			In4_Connection.BlockId = ba[pos];
			pos++;
			In4_Connection.ValSel = ba[pos];
			pos++;
		}
		
		/// <summary>
		/// Reads only the 20 float bytes, not the connection pairs, and raises PropertyChanged just
		/// for values that differ from the cached ones. Because NaN != NaN, a NaN value raises the
		/// event on every update.
		/// </summary>
		public override void BlockDataDetailsUpdate(byte[] ba, ref int pos)
		{
			float newVal = 0.0f;
			
			newVal = System.BitConverter.ToSingle(ba, pos);
			pos += 4;
			if (_in1_var != newVal)
			{
				_in1_var = newVal;
				OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("in1_var"));
			}
			
			newVal = System.BitConverter.ToSingle(ba, pos);
			pos += 4;
			if (_in2_var != newVal)
			{
				_in2_var = newVal;
				OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("in2_var"));
			}
			
			newVal = System.BitConverter.ToSingle(ba, pos);
			pos += 4;
			if (_out_var != newVal)
			{
				_out_var = newVal;
				OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("out_var"));
			}
			
			newVal = System.BitConverter.ToSingle(ba, pos);
			pos += 4;
			if (_in3_var != newVal)
			{
				_in3_var = newVal;
				OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("in3_var"));
			}
			
			newVal = System.BitConverter.ToSingle(ba, pos);
			pos += 4;
			if (_in4_var != newVal)
			{
				_in4_var = newVal;
				OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("in4_var"));
			}
		}
		
		
		/// <summary>
		/// Mirror of InitBlockDetails: it writes the same 32-byte layout in the same order, so ba
		/// needs 32 free bytes from pos. Values come through the public getters.
		/// </summary>
		public override void GetBlockDetails(byte id, byte[] ba, ref int pos)
		{
			// Konvertierung value --> bidirekt
			byte[] b = System.BitConverter.GetBytes(in1_var);
			System.Buffer.BlockCopy(b, 0, ba, pos, b.Length);
			pos += 4;
			
			// Konvertierung value --> bidirekt
			b = System.BitConverter.GetBytes(in2_var);
			System.Buffer.BlockCopy(b, 0, ba, pos, b.Length);
			pos += 4;
			
			// Konvertierung value --> bidirekt
			b = System.BitConverter.GetBytes(out_var);
			System.Buffer.BlockCopy(b, 0, ba, pos, b.Length);
			pos += 4;
			
			// Konvertierung value --> bidirekt
			b = System.BitConverter.GetBytes(in3_var);
			System.Buffer.BlockCopy(b, 0, ba, pos, b.Length);
			pos += 4;
			
			// Konvertierung value --> bidirekt
			b = System.BitConverter.GetBytes(in4_var);
			System.Buffer.BlockCopy(b, 0, ba, pos, b.Length);
			pos += 4;
		
			ba[pos] = Auswahl_0_Connection.BlockId;
			pos++;
			ba[pos] = Auswahl_0_Connection.ValSel;
			pos++;
			ba[pos] = Auswahl_1_Connection.BlockId;
			pos++;
			ba[pos] = Auswahl_1_Connection.ValSel;
			pos++;
			ba[pos] = In1_Connection.BlockId;
			pos++;
			ba[pos] = In1_Connection.ValSel;
			pos++;
			ba[pos] = In2_Connection.BlockId;
			pos++;
			ba[pos] = In2_Connection.ValSel;
			pos++;
			ba[pos] = In3_Connection.BlockId;
			pos++;
			ba[pos] = In3_Connection.ValSel;
			pos++;
			ba[pos] = In4_Connection.BlockId;
			pos++;
			ba[pos] = In4_Connection.ValSel;
			pos++;
		}
		
			public float in1_var
		{
			get { return _in1_var; }
			set
			{
				// An unchanged value returns early, so no redundant device write and no event.
				// Otherwise the device is written first at Id*200+68 (Id 3 gives 668), then the
				// local copy, and the event is raised last.
				if (this._in1_var == value) return;
				
				
				// to Device z.Z. direkt an Device übergeben
				
				if ((Device != null) && (Device.commands != null)) {
					Device.commands.umsr_BlockSetBlockConfig( (uint)(Id*200+68) , 4, System.BitConverter.GetBytes(value) );
				}
				
				// Änderungen im Block lokal setzen
				this._in1_var = value;				
				
				OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("in1_var"));
			}
		}
		
		public float in2_var
		{
			get { return _in2_var; }
			set
			{
				if (this._in2_var == value) return;
				
				
				// to Device z.Z. direkt an Device übergeben
				
				if ((Device != null) && (Device.commands != null)) {
					// Same pattern as in1_var, at offset 72.
					Device.commands.umsr_BlockSetBlockConfig( (uint)(Id*200+72) , 4, System.BitConverter.GetBytes(value) );
				}
				
				// Änderungen im Block lokal setzen
				this._in2_var = value;				
				
				OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("in2_var"));
			}
		}
		
		public float out_var
		{
			get { return _out_var; }
			set
			{
				if (this._out_var == value) return;
				
				
				// to Device z.Z. direkt an Device übergeben
				
				if ((Device != null) && (Device.commands != null)) {
					// The output also has a writable device address (76), although WriteInValaue
					// never sends it.
					Device.commands.umsr_BlockSetBlockConfig( (uint)(Id*200+76) , 4, System.BitConverter.GetBytes(value) );
				}
				
				// Änderungen im Block lokal setzen
				this._out_var = value;				
				
				OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("out_var"));
			}
		}
		
		public float in3_var
		{
			get { return _in3_var; }
			set
			{
				if (this._in3_var == value) return;
				
				
				// to Device z.Z. direkt an Device übergeben
				
				if ((Device != null) && (Device.commands != null)) {
					Device.commands.umsr_BlockSetBlockConfig( (uint)(Id*200+80) , 4, System.BitConverter.GetBytes(value) );
				}
				
				// Änderungen im Block lokal setzen
				this._in3_var = value;				
				
				OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("in3_var"));
			}
		}
		
		public float in4_var
		{
			get { return _in4_var; }
			set
			{
				if (this._in4_var == value) return;
				
				
				// to Device z.Z. direkt an Device übergeben
				
				if ((Device != null) && (Device.commands != null)) {
					Device.commands.umsr_BlockSetBlockConfig( (uint)(Id*200+84) , 4, System.BitConverter.GetBytes(value) );
				}
				
				// Änderungen im Block lokal setzen
				this._in4_var = value;				
				
				OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("in4_var"));
			}
		}
		
	
		/// <summary>
		/// With the six inputs and one output this gives 4 numeric inputs, 2 digital inputs, 1
		/// numeric output and 0 digital outputs. The internal variable list stays empty. Each call
		/// builds new arrays, but they hold the same connection objects, so BlockId and ValSel
		/// already read are kept.
		/// </summary>
		public void InitConnektionLists()
		{
			List<umsrBlockConnection> inlist = new List<umsrBlockConnection>();
			List<umsrBlockConnection> outlist = new List<umsrBlockConnection>();
			List<umsrInternVarDesc> varlist = new List<umsrInternVarDesc>();


			
			inlist.Add(Auswahl_0_Connection);
			inlist.Add(Auswahl_1_Connection);
			inlist.Add(In1_Connection);
			inlist.Add(In2_Connection);
			inlist.Add(In3_Connection);
			inlist.Add(In4_Connection);
			outlist.Add(Out_OutConnection);
			NumericOutConnectionCount = (from b in outlist where b.DataType != BlockConnectionDataTyp.dig_type select b).Count();
			
			NumericInConnectionCout = (from b in inlist where b.DataType != BlockConnectionDataTyp.dig_type select b).Count();
			
			DigitalOutConnectionCount = (from b in outlist where b.DataType == BlockConnectionDataTyp.dig_type select b).Count();
			
			DigitalInConnectionCount = (from b in inlist where b.DataType == BlockConnectionDataTyp.dig_type select b).Count();
			
			foreach (umsrBlockConnection c in inlist)
			{
				c.parentblock = this;
			}
			
						foreach (umsrBlockConnection c in outlist)
			{
				c.parentblock = this;
			}
			
			
			InConnectionList = inlist.ToArray();
			OutConnectionList = outlist.ToArray();
			InternVariableList = varlist.ToArray();
		}
		
		
		#region SetInValue GetInValue
		/// <summary>
		/// Float inputs count as true for any nonzero value, so 0.5 and -1 both give true.
		/// </summary>
		public override bool GetInConValue(int valsel, ref bool val)
		{
			switch (valsel)
			{
				case 0: { val = (DigiStateIn & 0x01) != 0; return true; }
				case 1: { val = (DigiStateIn & 0x02) != 0; return true; }
				case 2: { val = in1_var != 0; return true; }
				case 3: { val = in2_var != 0; return true; }
				case 4: { val = in3_var != 0; return true; }
				case 5: { val = in4_var != 0; return true; }
				
				default: return false;
			}
		}
		
		/// <summary>
		/// The casts truncate toward zero: 2.9 gives 2 and -2.9 gives -2.
		/// </summary>
		public override bool GetInConValue(int valsel, ref int val)
		{
			switch (valsel)
			{
				case 0: { val = ((DigiStateIn & 0x01) == 0) ? 0 : 1; return true; }
				case 1: { val = ((DigiStateIn & 0x02) == 0) ? 0 : 1; return true; }
				case 2: { val = (int)in1_var; return true; }
				case 3: { val = (int)in2_var; return true; }
				case 4: { val = (int)in3_var; return true; }
				case 5: { val = (int)in4_var; return true; }
				
				default: return false;
			}
		}
		
		public override bool GetInConValue(int valsel, ref float val)
		{
			switch (valsel)
			{
				case 0: { val = ((DigiStateIn & 0x01) == 0) ? 0.0f : 1.0f; return true; }
				case 1: { val = ((DigiStateIn & 0x02) == 0) ? 0.0f : 1.0f; return true; }
				case 2: { val = (float)in1_var; return true; }
				case 3: { val = (float)in2_var; return true; }
				case 4: { val = (float)in3_var; return true; }
				case 5: { val = (float)in4_var; return true; }
				
				default: return false;
			}
		}

		/// <summary>
		/// Unknown valsel returns 0, which a caller cannot tell apart from an input that really is
		/// zero.
		/// </summary>
		public override double GetInConValue(int valsel)
		{
			switch (valsel)
			{
				case 0: { return (((DigiStateIn & 0x01) == 0) ? 0.0f : 1.0f); }
				case 1: { return (((DigiStateIn & 0x02) == 0) ? 0.0f : 1.0f); }
				case 2: { return in1_var; }
				case 3: { return in2_var; }
				case 4: { return in3_var; }
				case 5: { return in4_var; }

				default: return 0;
			}
		}
		public override string GetOutLabel(int valsel)
		{
			if (valsel == 34) {
				return "Out";
			} else {
				return "";
			}
		}

		public override string GetInLabel(int valsel)
		{
			switch (valsel)
			{
				case 0: { return "Auswahl 0"; }
				case 1: { return "Auswahl 1"; }
				case 2: { return "In1"; }
				case 3: { return "In2"; }
				case 4: { return "In3"; }
				case 5: { return "In4"; }
				
				default: return "";
			}
		}

		/// <summary>
		/// The masks clear one bit each: with DigiStateIn 3, setting valsel 0 to false gives 3
		/// &amp; 0xfffe = 2. Float cases go through the property setters, which already write to
		/// the device when one is attached. The digital cases only change DigiStateIn, which
		/// WriteInValaue sends to DigiStateInAddrOffset.
		/// </summary>
		public override void SetInConValue(int valsel, bool val)
		{
			switch (valsel)
			{
				case 0: { if (val) DigiStateIn |= 0x01; else DigiStateIn &= 0xfffe; break; }
				case 1: { if (val) DigiStateIn |= 0x02; else DigiStateIn &= 0xfffd; break; }
				case 2: { in1_var = val ? (float)1.0 : (float)0.0; break; }
				case 3: { in2_var = val ? (float)1.0 : (float)0.0; break; }
				case 4: { in3_var = val ? (float)1.0 : (float)0.0; break; }
				case 5: { in4_var = val ? (float)1.0 : (float)0.0; break; }

				default: break;
			}
		}

		/// <summary>
		/// Any nonzero int, for example 5, sets the select bit. Ints convert to float exactly only
		/// up to magnitude 2^24.
		/// </summary>
		public override void SetInConValue(int valsel, int val)
		{
			switch (valsel)
			{
				case 0: { if (val != 0) DigiStateIn |= 0x01; else DigiStateIn &= 0xfffe; break; }
				case 1: { if (val != 0) DigiStateIn |= 0x02; else DigiStateIn &= 0xfffd; break; }
				case 2: { in1_var = (float)val; break; }
				case 3: { in2_var = (float)val; break; }
				case 4: { in3_var = (float)val; break; }
				case 5: { in4_var = (float)val; break; }

				default: break;
			}
		}

		/// <summary>
		/// -0.0f compares equal to 0 and so clears the bit; NaN compares unequal and so sets it.
		/// </summary>
		public override void SetInConValue(int valsel, float val)
		{
			switch (valsel)
			{
				case 0: { if (val != 0) DigiStateIn |= 0x01; else DigiStateIn &= 0xfffe; break; }
				case 1: { if (val != 0) DigiStateIn |= 0x02; else DigiStateIn &= 0xfffd; break; }
				case 2: { in1_var = (float)val; break; }
				case 3: { in2_var = (float)val; break; }
				case 4: { in3_var = (float)val; break; }
				case 5: { in4_var = (float)val; break; }

				default: break;
			}
		}

		
		
		/// <summary>
		/// Sends one input's current value to the device at Id*200 plus its offset.
		/// </summary>
		public override void WriteInValaue(int valsel)
		{
			// kann nur für Eingänge aufgerufen werden, bei Ausgänge wird der Block direkt z.B. von der Simu über SetCirrentDataCon geändert
			
			// verriegelt gegen Konflikt Tread GUI - Tread DeviceUpdate
			if (!System.Threading.Monitor.TryEnter(umsrBlock.DataUpdateLock, 1000))
			{
				return;
			}
			
			try
			{
				// Konvertierung value --> bidirekt --> byte[]
				byte[] b = null;
				int ba = 0;
				
				switch (valsel)
				{
					// Both select inputs send the whole DigiStateIn word, so writing one bit also
					// rewrites the other bit's current state. The byte count follows the
					// BitConverter overload chosen for DigiStateIn's type.
					case 0: { b = System.BitConverter.GetBytes(DigiStateIn); ba = this.DigiStateInAddrOffset; break; }
					case 1: { b = System.BitConverter.GetBytes(DigiStateIn); ba = this.DigiStateInAddrOffset; break; }
					
					case 2: { b = System.BitConverter.GetBytes(this.in1_var); ba = this.in1_var_memaddr;  break; }
					
					case 3: { b = System.BitConverter.GetBytes(this.in2_var); ba = this.in2_var_memaddr;  break; }
					
					case 4: { b = System.BitConverter.GetBytes(this.in3_var); ba = this.in3_var_memaddr;  break; }
					
					case 5: { b = System.BitConverter.GetBytes(this.in4_var); ba = this.in4_var_memaddr;  break; }

				}
				
				// An unknown valsel leaves b null, so nothing is sent; the finally block still
				// releases the lock.
				if (b != null)
				{
					// For example, Id 2 and valsel 4 write 4 bytes at 400 + 80 = 480.
					Device.commands.umsr_BlockSetBlockConfig((uint)(this.Id*200+ba), (uint)b.Length, b);
				}
			}
			finally
			{
				System.Threading.Monitor.Exit(umsrBlock.DataUpdateLock);
			}
		}		
		#endregion SetInValue GetInValue
		
		#region Get/SetConValue
		


		/// <summary>
		/// The output is reachable only as valsel 34; every other index returns false and leaves
		/// val unchanged.
		/// </summary>
		public override bool GetConValue(int valsel, ref bool val)
		{
			switch (valsel)
			{
				case 34: { val = out_var != 0; return true; }
				
				default: return false;
			}
		}
		
		public override bool GetConValue(int valsel, ref int val)
		{
			switch (valsel)
			{
				case 34: { val = (int)out_var; return true; }
				
				default: return false;
			}
		}
		
		public override bool GetConValue(int valsel, ref float val)
		{
			switch (valsel)
			{
				case 34: { val = (float)out_var; return true; }
				
				default: return false;
			}
		}
		
		public override BlockConnectionDataTyp GetOutConnectionDataTyp(int valsel)
		{
			switch (valsel)
			{
				case 34: { return BlockConnectionDataTyp.float_type; }
				
				default: return BlockConnectionDataTyp.No;
			}
		}


		public override BlockConnectionDataTyp GetInConnectionDataTyp(int valsel)
		{
			switch (valsel)
			{
				case 0: { return BlockConnectionDataTyp.dig_type; }
				// Besides 0 and 1, valsel 16 and 17 also report dig_type. The inputs 2..5 are
				// float; every other valsel returns No.
				case 16: { return BlockConnectionDataTyp.dig_type; }
				case 1: { return BlockConnectionDataTyp.dig_type; }
				case 17: { return BlockConnectionDataTyp.dig_type; }
				case 2: case 3: case 4: case 5: { return BlockConnectionDataTyp.float_type; }
				default: return BlockConnectionDataTyp.No;
			}
		}

		#endregion Get/SetConValue

		
		/// <summary>
		/// Rounds to MetaInfo.Format decimals, which SetDefaults sets to 3, with Math.Round's
		/// default to-even midpoint rule. For example, 1.23456 shows as 1.235. The text uses the
		/// current culture's number format.
		/// </summary>
		public override string GetBlockValueText()
		{
			return (Math.Round(out_var, MetaInfo.Format)).ToString();
		}
		
		
	}
}
