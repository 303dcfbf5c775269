/*
 * Models one controller function block on a device that takes Kp, Tn and Tv as inputs and offers
 * Kp, Ki and Kd as outputs, keeping a float copy of each value. The constructors set fixed
 * metadata and connection lists, and one of them also hands a byte array to BlockInit.
 * InitBlockDetails and GetBlockDetails read and write the same block-specific layout: five floats
 * followed by the source BlockId and ValSel of the three inputs. BlockDataDetailsUpdate refreshes
 * only the five floats from later device data. Writes through the properties or SetInConValue
 * first send four bytes to the device at Id*200 plus a fixed offset, then update the local copy.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using valleLia.umsrSystem;

namespace valleLia.Blocks
{
	public class umsrBlock_Regler_Tn_Tv : umsrBlock
	{
		/// <summary>
		/// Input 0. BindingVar names the property that holds its value. The same object is placed
		/// in InConnectionList, so BlockId and ValSel loaded later are seen through both the
		/// property and the list.
		/// </summary>
		public umsrBlockConnection Kp_Connection	{ get; set; } = new umsrBlockConnection { DataType = BlockConnectionDataTyp.float_type
																							, DefaultValue = "0"
																						

																							, Desc = "Verstärkungsfaktor / Proportionalbeiwert"
																							, BindingVar = "kp_var"
																							, BindingConnectionVar="Kp_Connection"
																							, InIndex = 0, IsIn = true
																							, Label = "Kp"
																							};
		public umsrBlockConnection Tn_Connection	{ get; set; } = new umsrBlockConnection { DataType = BlockConnectionDataTyp.float_type
																							, DefaultValue = "0"
																							, Desc = "Nachstellzeit "
																							, BindingVar = "tn_var"
																							, BindingConnectionVar="Tn_Connection"
																							, InIndex = 1, IsIn = true
																							, Label = "Tn"
																							};
		public umsrBlockConnection Tv_Connection	{ get; set; } = new umsrBlockConnection { DataType = BlockConnectionDataTyp.float_type
																							, DefaultValue = "0"
																							, Desc = "Vorhaltezeit "
																							, BindingVar = "tv_var"
																							, BindingConnectionVar="Tv_Connection"
																							, InIndex = 2, IsIn = true
																							, Label = "Tv"
																							};
		/// <summary>
		/// Output selectors 32, 35 and 36 are the values the GetConValue, GetOutLabel and
		/// GetOutConnectionDataTyp switches test. Output Kp binds to the same kp_var as input Kp,
		/// so it reports the input value unchanged.
		/// </summary>
		public umsrBlockConnection Kp_OutConnection { get; set; } =	new umsrBlockConnection { DataType = BlockConnectionDataTyp.float_type
																				   , DefaultValue="0"
																				   , BindingConnectionVar="Kp_OutConnection"
																				   , Desc = "Verstärkungsfaktor / Proportionalbeiwert"
																				   , BindingVar = "kp_var"
																				   , InIndex = 32, IsIn = false
																				   , Label = "Kp"
																				   };
		/// <summary>
		/// In this class Ki and Kd change only through device bytes or their setters; nothing here
		/// derives them from Tn or Tv.
		/// </summary>
		public umsrBlockConnection Ki_OutConnection { get; set; } =	new umsrBlockConnection { DataType = BlockConnectionDataTyp.float_type
																				   , DefaultValue="0"
																				   , BindingConnectionVar="Ki_OutConnection"
																				   , Desc = "Integrierbeiwert"
																				   , BindingVar = "ki_var"
																				   , InIndex = 35, IsIn = false
																				   , Label = "Ki"
																				   };
		public umsrBlockConnection Kd_OutConnection { get; set; } =	new umsrBlockConnection { DataType = BlockConnectionDataTyp.float_type
																				   , DefaultValue="0"
																				   , BindingConnectionVar="Kd_OutConnection"
																				   , Desc = "Differenzierbeiwert"
																				   , BindingVar = "kd_var"
																				   , InIndex = 36, IsIn = false
																				   , Label = "Kd"
																				   };

		/// <summary>
		/// Applies defaults only; no Id and no block bytes are set.
		/// </summary>
		public umsrBlock_Regler_Tn_Tv(umsrDevice dev) : base(dev) {
			SetDefaults();
		}

		/// <summary>
		/// Id is assigned first because the device addresses are built from it. SetDefaults already
		/// runs InitByExtCode once with the previous ExtCode; the second call here sees the ExtCode
		/// that was passed in.
		/// </summary>
		public umsrBlock_Regler_Tn_Tv(umsrDevice dev,byte id, int ExtCode = 0) : base(dev) {
			Id = id;
			SetDefaults();
			MetaInfo.ExtCode = ExtCode;
			InitByExtCode();
		}

		/// <summary>
		/// SetDefaults runs before BlockInit, so nothing it assigns can overwrite values that
		/// BlockInit takes from ba.
		/// </summary>
		public umsrBlock_Regler_Tn_Tv(umsrDevice dev, byte id, byte[] ba) : base(dev) {
			Id = id;
			SetDefaults();
			BlockInit(id, ba);
			InitByExtCode();
		}
		/// <summary>
		/// Sets the fixed identity and metadata of the block and rebuilds the connection arrays. It
		/// calls none of the kp_var to kd_var setters, so no value is sent to the device from here.
		/// </summary>
		public void SetDefaults() {
			DataLength             = 28;
			BlockCode              = UMSR_BLOCKCODE.UMSR_BLOCKCODE_REGLER;
			BlockName              = "Regler";
			BlockLabel             = "r";
			BlockDesc              = "Funktionsgruppe der verfügbaren Regler.";
			FunctionCode           = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_REGLER_TN_TV;
			Name                   = "Tn Tv";
			Desc                   = "Wandelt Werte der Nachstellzeit Tn und/oder Vorhaltzeit  Tv  in  Proportionalfaktor Kp / Integrationsfaktor Ki / Differentationsfaktor Kd Parameter um.";
			Label                  = "TnTv";
			SymbolFile             = "block_image2/tntv_pid.png";
			ValueVataTyp           = 0b000_11111;
			MetaInfo.Format        = 3;
			MetaInfo.Name         = "";
			MetaInfo.PosX          = 0;
			MetaInfo.PosY          = 0;
			MetaInfo.ImgAlt        = 0;
			MetaInfo.SizeY        = 100;
			MetaInfo.Category     = "";
			MetaInfo.Unit         = "";
			MetaInfo.Setting      = 0xFFFF;
			Param                  = 0;
			// Rebuilds the arrays from the current connection objects each time it is called.
			InitConnektionLists();
			InitByExtCode();

		}

		/// <summary>
		/// Local copies of the device values; the setters compare against these to skip writes that
		/// would change nothing.
		/// </summary>
		float _kp_var       = 0;
		float _tn_var       = 0;
		float _tv_var       = 0;
		float _ki_var       = 0;
		float _kd_var       = 0;
		/// <summary>
		/// Byte offsets inside the block's device area. Only WriteInValaue reads these fields; the
		/// setters use the same numbers as literals, so changing a field here affects WriteInValaue
		/// alone.
		/// </summary>
		public int	kp_var_memaddr = 68;
		public int	tn_var_memaddr = 72;
		public int	tv_var_memaddr = 76;
		public int	ki_var_memaddr = 80;
		public int	kd_var_memaddr = 84;

		/// <summary>
		/// Reads the block-specific part starting at pos: five 4-byte floats in the order Kp, Tn,
		/// Tv, Ki, Kd, then BlockId and ValSel for each input, 26 bytes in all. Backing fields are
		/// written directly, so neither PropertyChanged nor a device write happens.
		/// </summary>
		public override void InitBlockDetails(byte id, byte[] ba, ref int pos) {
			_kp_var			= BitConverter.ToSingle(ba, pos);	pos += 4;
			_tn_var			= BitConverter.ToSingle(ba, pos);	pos += 4;
			_tv_var			= BitConverter.ToSingle(ba, pos);	pos += 4;
			_ki_var			= BitConverter.ToSingle(ba, pos);	pos += 4;
			_kd_var			= BitConverter.ToSingle(ba, pos);	pos += 4;
			Kp_Connection.BlockId  = ba[pos++];
			Kp_Connection.ValSel   = ba[pos++];
			Tn_Connection.BlockId  = ba[pos++];
			Tn_Connection.ValSel   = ba[pos++];
			Tv_Connection.BlockId  = ba[pos++];
			Tv_Connection.ValSel   = ba[pos++];
		}
		/// <summary>
		/// Aktualisierung der spezifischen Daten. Diese sind nach den generischen Daten eines jeden Funktionsblocks aufgebaut.
		/// </summary>
		/// <param name="ba">Datenarray aus dem entsprechende Blockdaten extrahiert werden.</param>
		/// <param name="pos">Position innerhalb des Datenarrys ab der die Aktualisierungsdaten stehen.</param>
		/// <remarks>
		/// <para>
		/// Diese Funktion wird nur von der generischen Aktualisierungsfunktion
		/// <see cref="BlockDataUpdate(byte[], ref int)"/>
		/// angestossen.
		/// </para>
		/// </remarks>
		public override void BlockDataDetailsUpdate(byte[] ba, ref int pos) {
			// Reads only the five floats, so pos advances by 20 and the input sources stay as they
			// are. Each value raises PropertyChanged only when it differs from the stored one.
			float val = 0;
			val       = BitConverter.ToSingle(ba, pos);	pos += 4;
			if (_kp_var != val) {
				_kp_var = val;
				OnPropertyChanged(new PropertyChangedEventArgs("kp_var"));
			}
			val       = BitConverter.ToSingle(ba, pos);	pos += 4;
			if (_tn_var != val) {
				_tn_var = val;
				OnPropertyChanged(new PropertyChangedEventArgs("tn_var"));
			}
			val       = BitConverter.ToSingle(ba, pos);	pos += 4;
			if (_tv_var != val) {
				_tv_var = val;
				OnPropertyChanged(new PropertyChangedEventArgs("tv_var"));
			}
			val       = BitConverter.ToSingle(ba, pos);	pos += 4;
			if (_ki_var != val) {
				_ki_var = val;
				OnPropertyChanged(new PropertyChangedEventArgs("ki_var"));
			}
			val       = BitConverter.ToSingle(ba, pos);	pos += 4;
			if (_kd_var != val) {
				_kd_var = val;
				OnPropertyChanged(new PropertyChangedEventArgs("kd_var"));
			}
		}
		/// <summary>
		/// Zusammenstellung der spezifischen Daten. Diese sind nach den generischen Daten eines jeden Funktionsblocks aufgebaut.
		/// </summary>
		/// <param name="ba">Datenarray aus dem entsprechende Blockdaten extrahiert werden.</param>
		/// <param name="pos">Position innerhalb des Datenarrys ab der die Aktualisierungsdaten stehen.</param>
		/// <remarks>
		/// <para>
		/// Diese Funktion wird nur von der generischen Aktualisierungsfunktion
		/// <see cref="UpdateBlockData(byte[], ref int)"/>
		/// angestossen.
		/// </para>
		/// </remarks>
		public override void GetBlockDetails(byte id, byte[] ba, ref int pos) {
			// Writes the same layout InitBlockDetails reads, so the two must stay in step.
			// BitConverter uses the host byte order on both sides.
			byte[] p = BitConverter.GetBytes(kp_var);	Buffer.BlockCopy(p, 0, ba, pos, p.Length);	pos	+= 4;	
			p = BitConverter.GetBytes(tn_var);			Buffer.BlockCopy(p, 0, ba, pos, p.Length);	pos	+= 4;

			p = BitConverter.GetBytes(tv_var);			Buffer.BlockCopy(p, 0, ba, pos, p.Length);	pos	+= 4;
			p = BitConverter.GetBytes(ki_var);			Buffer.BlockCopy(p, 0, ba, pos, p.Length);	pos	+= 4;
			p = BitConverter.GetBytes(kd_var);			Buffer.BlockCopy(p, 0, ba, pos, p.Length);	pos	+= 4;
			ba[pos++] = Kp_Connection.BlockId;
			ba[pos++] = Kp_Connection.ValSel;
			ba[pos++] = Tn_Connection.BlockId;
			ba[pos++] = Tn_Connection.ValSel;
			ba[pos++] = Tv_Connection.BlockId;
			ba[pos++] = Tv_Connection.ValSel;
		}

		/// <summary>
		/// An equal value returns at once with no command. Otherwise, when a device and its command
		/// object exist, the four float bytes go to address Id*200+68 first (Id 3 gives 668). Only
		/// then is the local copy updated and PropertyChanged raised; without a device, only the
		/// local value changes.
		/// </summary>
		public float kp_var {
			get {
				return _kp_var;
			} set {
				if (_kp_var == value)
					return;
				if ((Device != null) && (Device.commands != null)) {
					Device.commands.umsr_BlockSetBlockConfig(Id*200u + 68u , 4, BitConverter.GetBytes((value)));
				}
				_kp_var = value;
				OnPropertyChanged(new PropertyChangedEventArgs("kp_var"));
			}
		}

		/// <summary>
		/// Same pattern at offset 72; Id 3 writes to 672.
		/// </summary>
		public float tn_var {
			get {
				return _tn_var;
			} set {
				if (_tn_var == value)
					return;
				if ((Device != null) && (Device.commands != null)) {
					Device.commands.umsr_BlockSetBlockConfig(Id*200u + 72u , 4, BitConverter.GetBytes((value)));
				}
				_tn_var = value;
				OnPropertyChanged(new PropertyChangedEventArgs("tn_var"));
			}
		}

		/// <summary>
		/// Same pattern at offset 76.
		/// </summary>
		public float tv_var {
			get {
				return _tv_var;
			} set {
				if (_tv_var == value)
					return;
				if ((Device != null) && (Device.commands != null)) {
					Device.commands.umsr_BlockSetBlockConfig(Id*200u + 76u , 4, BitConverter.GetBytes((value)));
				}
				_tv_var = value;
				OnPropertyChanged(new PropertyChangedEventArgs("tv_var"));
			}
		}

		/// <summary>
		/// Same pattern at offset 80, although Ki is not an input connection.
		/// </summary>
		public float ki_var {
			get {
				return _ki_var;
			} set {
				if (_ki_var == value)
					return;
				if ((Device != null) && (Device.commands != null)) {
					Device.commands.umsr_BlockSetBlockConfig(Id*200u + 80u , 4, BitConverter.GetBytes((value)));
				}
				_ki_var = value;
				OnPropertyChanged(new PropertyChangedEventArgs("ki_var"));
			}
		}

		/// <summary>
		/// Same pattern at offset 84.
		/// </summary>
		public float kd_var {
			get {
				return _kd_var;
			} set {
				if (_kd_var == value)
					return;
				if ((Device != null) && (Device.commands != null)) {
					Device.commands.umsr_BlockSetBlockConfig(Id*200u + 84u , 4, BitConverter.GetBytes((value)));
				}
				_kd_var = value;
				OnPropertyChanged(new PropertyChangedEventArgs("kd_var"));
			}
		}

		/// <summary>
		/// Builds the connection arrays from the existing property objects, in input order Kp, Tn,
		/// Tv and output order Kp, Ki, Kd. The arrays hold these instances, so replacing a
		/// connection property later leaves the old object in the array until this runs again.
		/// </summary>
		public void InitConnektionLists() {
			List<umsrBlockConnection> incl = new List<umsrBlockConnection>();
			List<umsrBlockConnection> outcl = new List<umsrBlockConnection>();
			List<umsrInternVarDesc> ivl = new List<umsrInternVarDesc>();

			incl.Add(Kp_Connection);	
			incl.Add(Tn_Connection);
			incl.Add(Tv_Connection);
			outcl.Add(Kp_OutConnection);	
			outcl.Add(Ki_OutConnection);	
			outcl.Add(Kd_OutConnection);	

			// All six connections are float_type, so this yields three numeric inputs, three
			// numeric outputs and zero digital connections each way.
			NumericOutConnectionCount  = outcl.Where(b => b.DataType != BlockConnectionDataTyp.dig_type).Count();
			NumericInConnectionCout    = incl.Where(b => b.DataType != BlockConnectionDataTyp.dig_type).Count();
			DigitalOutConnectionCount  = outcl.Where(b => b.DataType == BlockConnectionDataTyp.dig_type).Count();
			DigitalInConnectionCount   = incl.Where(b => b.DataType == BlockConnectionDataTyp.dig_type).Count();
			
			// Each connection is pointed back at this block.
			foreach(var b in incl) {
				b.parentblock = this;
			}
			foreach(var b in outcl) {
				b.parentblock = this;
			}

			InConnectionList = incl.ToArray();
			OutConnectionList= outcl.ToArray();
			// This block has no internal variables, so the array is empty.
			InternVariableList= ivl.ToArray();
		}
		/// <summary>
		/// Boolean view of an input: any nonzero value counts as true, so 0.5 gives true. For other
		/// selectors it returns false and leaves val unchanged.
		/// </summary>
		public override bool GetInConValue( int valsel, ref bool val) {
			switch (valsel) {
				case 0:
					val = kp_var != 0;
					return true;
				case 1:
					val = tn_var != 0;
					return true;
				case 2:
					val = tv_var != 0;
					return true;
				default: 
					return false;
			}
		}

		/// <summary>
		/// The cast to int truncates toward zero, so 2.7 gives 2 and -2.7 gives -2.
		/// </summary>
		public override bool GetInConValue( int valsel, ref int val) {
			switch (valsel) {
				case 0:
					val = (int)kp_var;
					return true;
				case 1:
					val = (int)tn_var;
					return true;
				case 2:
					val = (int)tv_var;
					return true;
				default: 
					return false;
			}
		}
		public override bool GetInConValue( int valsel, ref float val) {
			switch (valsel) {
				case 0:
					val = (float)kp_var;
					return true;
				case 1:
					val = (float)tn_var;
					return true;
				case 2:
					val = (float)tv_var;
					return true;
				default: 
					return false;
			}
		}

		/// <summary>
		/// Unknown selectors return 0, which cannot be told apart from a stored 0.
		/// </summary>
		public override double GetInConValue(int valsel) {
			switch (valsel) {
				case 0:
					return kp_var;
				case 1:
					return tn_var;
				case 2:
					return tv_var;
				default: 
					return 0;
			}
		}
		/// <summary>
		/// Output labels use the output selectors 32, 35 and 36, not 0 to 2; any other selector
		/// returns an empty string.
		/// </summary>
		public override string GetOutLabel(int valsel) {
			switch (valsel) {
				case 32: return "Kp";
				case 35: return "Ki";
				case 36: return "Kd";
				default: return "";
			}
		}
		public override string GetInLabel(int valsel) {
			switch (valsel) {
				case 0: return "Kp";
				case 1: return "Tn";
				case 2: return "Tv";
				default: return "";
			}
		}
		/// <summary>
		/// Writes go through the property setters, so each one also reaches the device when one is
		/// attached. True stores 1 and false stores 0; selectors other than 0 to 2 are ignored.
		/// </summary>
		public override  void SetInConValue( int valsel, bool val) {
			switch (valsel) {
				case 0: 
					kp_var = val ? 1 : 0;
					return;
				case 1: 
					tn_var = val ? 1 : 0;
					return;
				case 2: 
					tv_var = val ? 1 : 0;
					return;
			}
		}

		/// <summary>
		/// The int converts to float, so values above 2^24 can lose precision: 16777217 becomes
		/// 16777216.
		/// </summary>
		public override  void SetInConValue( int valsel, int val) {
			switch (valsel) {
				case 0: 
					kp_var = val;
					return;
				case 1: 
					tn_var = val;
					return;
				case 2: 
					tv_var = val;
					return;
			}
		}
		public override  void SetInConValue( int valsel, float val) {
			switch (valsel) {
				case 0: 
					kp_var = (float)val;
					return;
				case 1: 
					tn_var = (float)val;
					return;
				case 2: 
					tv_var = (float)val;
					return;
			}
		}
		/// <summary>
		/// Übertragen der lokalen internen Variablen an das Gerät.
		/// </summary>
		/// <param name="valsel"></param>
		public override void WriteInValaue(int valsel) {
			// Waits up to 1000 ms for DataUpdateLock; on timeout it returns without sending
			// anything.
			if (!Monitor.TryEnter(DataUpdateLock, 1000))
				return;
			try {
				byte[] p = null;
				int addr = 0;
				switch (valsel) {
					case 0:
						p    = BitConverter.GetBytes(kp_var);
						addr = kp_var_memaddr;
						break;
					case 1:
						p    = BitConverter.GetBytes(tn_var);
						addr = tn_var_memaddr;
						break;
					case 2:
						p    = BitConverter.GetBytes(tv_var);
						addr = tv_var_memaddr;
						break;
				}
				// A selector other than 0 to 2 leaves p null, so nothing is sent, and the lock is
				// still released in finally.
				if (p != null) {
					// The address is Id*200 plus the field offset, so Id 2 with tn gives
					// 400+72=472. Unlike the setters, this sends the current value even when it
					// has not changed.
					Device.commands.umsr_BlockSetBlockConfig(Id * 200u + (uint)addr, (uint)p.Length, p);
				}
			} finally {
				Monitor.Exit(DataUpdateLock);
			}
		}
		/// <summary>
		/// Output side: 32 reads Kp, 35 reads Ki and 36 reads Kd. A nonzero value is true, and
		/// unknown selectors return false.
		/// </summary>
		public override bool GetConValue(int valsel, ref bool val) {
			switch (valsel) {
				case  32:
					val = kp_var != 0;
					return true;
				case  35:
					val = ki_var != 0;
					return true;
				case  36:
					val = kd_var != 0;
					return true;
				default: 
					return false;
			}
		}

		public override bool GetConValue(int valsel, ref int val) {
			switch (valsel) {
				case  32:
					val = (int)kp_var;
					return true;
				case  35:
					val = (int)ki_var;
					return true;
				case  36:
					val = (int)kd_var;
					return true;
				default: 
					return false;
			}
		}
		public override bool GetConValue(int valsel, ref float val) {
			switch (valsel) {
				case  32:
					val = (float)kp_var;
					return true;
				case  35:
					val = (float)ki_var;
					return true;
				case  36:
					val = (float)kd_var;
					return true;
				default: 
					return false;
			}
		}
		/// <summary>
		/// All three outputs are float; any other selector gives No.
		/// </summary>
		public override BlockConnectionDataTyp GetOutConnectionDataTyp(int valsel) {
			switch(valsel) {
						case 32: return BlockConnectionDataTyp.float_type;
						case 35: return BlockConnectionDataTyp.float_type;
						case 36: return BlockConnectionDataTyp.float_type;
						default: return BlockConnectionDataTyp.No;
			}
		}
		/// <summary>
		/// Inputs 0 to 2 are float; any other selector gives No.
		/// </summary>
		public override BlockConnectionDataTyp GetInConnectionDataTyp(int valsel) {
			switch(valsel) {
						case 0: return BlockConnectionDataTyp.float_type;
						case 1: return BlockConnectionDataTyp.float_type;
						case 2: return BlockConnectionDataTyp.float_type;
						default: return BlockConnectionDataTyp.No;
			}
		}
		
	}
}
