/*
 * Holds the state of one programmable setpoint-profile controller block and maps numeric selectors
 * to its inputs and outputs. Its state is eight 4-byte values (soll, ramp, hold, ist, seg cnt,
 * holdback, set, seg nr) and the digital input and output bit words. InitBlockDetails parses these
 * values from a byte record and BlockDataDetailsUpdate refreshes them from an answer. Both fill
 * the backing fields without writing back, and GetBlockDetails serializes the same 50-byte layout.
 * Changes made through the properties or SetInConValue are passed to
 * Device.commands.umsr_BlockSetBlockConfig at address Id * 200 + offset, while digital input bits
 * go out only through WriteInValaue. SetDefaults, which every constructor calls, turns the
 * connection objects into the input and output arrays, and their InIndex values are the selectors
 * the switch methods use.
 */
using System;
using System.Collections.Generic;

using System.ComponentModel;

using System.Linq;
using valleLia.umsrSystem;

namespace valleLia.Blocks
{
	/*
	 * In der branotro block_list_head.h ist der Block unter folgenden Parametern zu finden:
	 * (Code: UMSR_BLOCKCODE_REGLER, Func-Code: UMSR_BLOCKFUNCTION_CODE_REGLER_PROGRAMM_REGLER)
	 * Für den externen Code sind 4 Byte reserviert.
	 * Das Datenfeld Block-Werte startet immer bei 0. Schreiben Sie hier die Datengröße in Bytes.
	 * Achtung! Schreiben Sie keine 'Lücken' in das Feld. Dies wird von der Software aus Effizenzgründen nicht verfolgt.
	 * Schauen Sie sich zur Not den Quellcode der umsrBlock Klasse an.
	 */

	/// <summary>
	/// Für Anwendungen welche das Abfahren von Sollwertprofilen erfordern.
	/// </summary>
	public class umsrBlock_Regler_Programm_Regler : umsrBlock
	{
		#region Private-Values

		/// <summary>
		/// Backing fields in record order. InitBlockDetails and BlockDataDetailsUpdate write them
		/// directly, so those paths never call umsr_BlockSetBlockConfig. The device offsets are 68
		/// to 96 in steps of 4. They appear both in the memaddr fields and hardcoded in each
		/// setter, so the two must be changed together.
		/// </summary>
		private float _soll_var;
		private float _ramp_var;
		/// <summary>
		/// hold, seg cnt and seg nr are Int32, the other five are Single. Both types take 4 bytes,
		/// which is why every parse and serialize step advances pos by 4.
		/// </summary>
		private int _hold_var;
		private float _ist_var;
		private int _seg_cnt_var;
		private float _holdback_var;
		private float _set_var;
		private int _seg_nr_var;
		#endregion
		#region Configuration-Values

		//Soll      Wert(Endpunkt).
		public int soll_var_memaddr = 68;
		//Ramp      (-Rate),pro Sekunde der dem Sollwert näher kommen soll. Ein Wert von Null bedeuted 'keine Rampe'. 
		public int ramp_var_memaddr = 72;
		//Hold      Zeit,die der Sollwert gehalten wird. 
		public int hold_var_memaddr = 76;
		//Ist       Wert.Nur listenswert wenn "Holdback" ungelich 0 ist.
		public int ist_var_memaddr = 80;
		//Programm-cnt Anzah programm segmente.
		//	Der Wert 0 bedeutet: Unendlich viele Programm-Segmente. 
		//	Siehe dazu die Dokumentation.
		public int seg_cnt_var_memaddr = 84;
		//Holdback-Delta Wert der von set wert +/-Holdbank gerechnet wird. Ist der Istwert dort angekommen, wird der nächste Programmteil berechnet. 
		public int holdback_var_memaddr = 88;
		//Programm-Set Sollwert der aus dem berechneten Programm ausgegeben wird. 
		public int set_var_memaddr = 92;
		//Programm-Segment-Nummer Zahl der aktuellen Programm-Segmentes. 
		public int seg_nr_var_memaddr = 96;
		//========DigiStetaIn-Linking=======
		//start
		public umsrBlockConnection Start_Connection { get; set; } = new umsrBlockConnection()
		{
			DataType = BlockConnectionDataTyp.dig_type,
			DefaultValue = "0",
			Desc = "Bei steigendender Flanke das Programm einschalten. \nBeginnt immer mit Segment 0. \nIst somit gleichzusetzen mit einem Reset.",
			RisingEdgeIn = true,
			BindingVar = "DigiStateIn_Bit0",
			BindingConnectionVar = "Start_Connection",
			InIndex = 0,
			IsIn = true,
			Label = "start"
		};
		//stopp
		public umsrBlockConnection Stopp_Connection { get; set; } = new umsrBlockConnection()
		{
			DataType = BlockConnectionDataTyp.dig_type,
			DefaultValue = "0",
			Desc = "Mit steigender Flanke das Programm beenden. D.h. gehe zum letzten Segment." +
				"\n Wurde der dort angegebene Soolwert erreicht, wird der Run -Ausgang zurückgesetzt. ",
			RisingEdgeIn = true,
			BindingVar = "DigiStateIn_Bit1",
			BindingConnectionVar = "Stopp_Connection",
			InIndex = 1,
			IsIn = true,
			Label = "stopp"
		};
		//enable
		public umsrBlockConnection Enable_Connection { get; set; } = new umsrBlockConnection()
		{
			DataType = BlockConnectionDataTyp.dig_type,
			DefaultValue = "1",
			Desc = "Ist dieser Eingang 0, wird der Sollwert auf 0 gesetzt und der Run-Ausgang zurück gesetzt.",

			BindingVar = "DigiStateIn_Bit2",
			BindingConnectionVar = "Enable_Connection",
			InIndex = 2,
			IsIn = true,
			Label = "enable"
		};
		//Soll
		public umsrBlockConnection Soll_Connection { get; set; } = new umsrBlockConnection()
		{
			DataType = BlockConnectionDataTyp.float_type,
			DefaultValue = "0",
			Desc = "Sollwert",

			BindingVar = "soll_var",
			BindingConnectionVar = "Soll_Connection",
			InIndex = 3,
			IsIn = true,
			Label = "soll"
		};
		//Ramp
		public umsrBlockConnection Ramp_Connection { get; set; } = new umsrBlockConnection()
		{
			DataType = BlockConnectionDataTyp.float_type,
			DefaultValue = "0",
			Desc = "Rampe in Sollwertanteil pro s. Ist der Wert 0, wird keine Rampe verwendet und der Sollwert sofort ausgegeben.",

			BindingVar = "ramp_var",
			BindingConnectionVar = "Ramp_Connection",
			InIndex = 4,
			IsIn = true,
			Label = "ramp"
		};
		//Hold
		public umsrBlockConnection Hold_Connection { get; set; } = new umsrBlockConnection()
		{
			DataType = BlockConnectionDataTyp.int_type,
			DefaultValue = "0",
			Desc = "Haltezeit, nach erreichen des Sollwerts in ms.",

			BindingVar = "hold_var",
			BindingConnectionVar = "Hold_Connection",
			InIndex = 5,
			IsIn = true,
			Label = "hold"
		};
		//Ist
		public umsrBlockConnection Ist_Connection { get; set; } = new umsrBlockConnection()
		{
			DataType = BlockConnectionDataTyp.float_type,
			DefaultValue = "0",
			Desc = "Istwert des Systems. Sollte der gleiche sein, welcher auch von dem Regler verwendet wird.\nWird nur benötigt, wenn die Holdback-Funktion verwendet werden soll.",

			BindingVar = "ist_var",
			BindingConnectionVar = "Ist_Connection",
			InIndex = 6,
			IsIn = true,
			Label = "ist"
		};
		//Seg_Cnt
		public umsrBlockConnection Seg_Cnt_Connection { get; set; } = new umsrBlockConnection()
		{
			DataType = BlockConnectionDataTyp.int_type,
			DefaultValue = "0",
			Desc = "Anzahl der Segmente",

			BindingVar = "seg_cnt_var",
			BindingConnectionVar = "Seg_Cnt_Connection",
			InIndex = 7,
			IsIn = true,
			Label = "seg cnt"
		};
		//Holdback
		public umsrBlockConnection Holdback_Connection { get; set; } = new umsrBlockConnection()
		{
			DataType = BlockConnectionDataTyp.float_type,
			DefaultValue = "0",
			Desc = "Holdback-Delta\nBei jedem Schritt muss der Istwert dem berechneten Rampenwert +/- Holdback entsprechen. " +
				"\nNur dann wird der nächste Wert der Rampe berechnet. Das Programm wartet an dieser Stelle auf das Erreichen des aktuellen Set-Werts.\n " +
				"Für diese Funktion ist es nötig den Istwert des Systems mit dem Ist-Eingang zu verbinden." + 
				"\n\nWird für Holdback eine 0 angegeben, ist diese Funktionalität deaktiviert.",

			BindingVar = "holdback_var",
			BindingConnectionVar = "Holdback_Connection",
			InIndex = 8,
			IsIn = true,
			Label = "holdback"
		};
		#endregion
		#region Output-Linking
		//Is.Run
		public umsrBlockConnection Isrun_OutConnection { get; set; } = new umsrBlockConnection()
		{
			DataType = BlockConnectionDataTyp.dig_type,
			DefaultValue = "0",
			Desc = "Das Reglerprogramm wird aktuell ausgeführt.",

			BindingVar = "DigiStateIOut",
			BindingConnectionVar = "Isrun_OutConnection",
			InIndex = 0,
			IsIn = false,
			Label = "IsRun"
		};
		//! Is.Run
		public umsrBlockConnection NotIsrun_Connection { get; set; } = new umsrBlockConnection()
		{
			DataType = BlockConnectionDataTyp.dig_type,
			DefaultValue = "0",
			Desc = "NICHT  Das Reglerprogramm wird aktuell ausgeführt.",
			IsNot = true,
			BindingVar = "DigiStateIOut",
			BindingConnectionVar = "NotIsrun_OutConnection",
			CanInSet = true,
			InIndex = 16,
			IsIn = false,
			Label = "! IsRun"
		};
		//Is.Ramp
		public umsrBlockConnection Isramp_OutConnection { get; set; } = new umsrBlockConnection()
		{
			DataType = BlockConnectionDataTyp.dig_type,
			DefaultValue = "0",
			Desc = "Bei 1 wird eine Rampe gefahren, sonst befindet sich das System in einer Haltezeit.",

			BindingVar = "DigiStateIOut",
			BindingConnectionVar = "Isramp_OutConnection",
			InIndex = 1,
			IsIn = false,
			Label = "IsRamp"
		};
		//! Is.Ramp
		public umsrBlockConnection NotIsramp_Connection { get; set; } = new umsrBlockConnection()
		{
			DataType = BlockConnectionDataTyp.dig_type,
			DefaultValue = "0",
			Desc = "NICHT  Bei 1 wird eine Rampe gefahren, sonst befindet sich das System in einer Haltezeit.",
			IsNot = true,
			BindingVar = "DigiStateIOut",
			BindingConnectionVar = "NotIsramp_OutConnection",
			CanInSet = true,
			InIndex = 17,
			IsIn = false,
			Label = "! IsRamp"
		};
		//Is.Holdback
		public umsrBlockConnection Isholdback_OutConnection { get; set; } = new umsrBlockConnection()
		{
			DataType = BlockConnectionDataTyp.dig_type,
			DefaultValue = "0",
			Desc = "Bei 1, wird gerade gewartet, bis der Regler den aktuellen Sollwert erreicht hat.",

			BindingVar = "DigiStateIOut",
			BindingConnectionVar = "Isholdback_OutConnection",
			InIndex = 2,
			IsIn = false,
			Label = "IsHoldback"
		};
		//! Is.Holdback
		public umsrBlockConnection NotIsholdback_Connection { get; set; } = new umsrBlockConnection()
		{
			DataType = BlockConnectionDataTyp.dig_type,
			DefaultValue = "0",
			Desc = "NICHT  Bei 1, wird gerade gewartet, bis der Regler den aktuellen Sollwert erreicht hat.",
			IsNot = true,
			BindingVar = "DigiStateIOut",
			BindingConnectionVar = "NotIsholdback_OutConnection",
			CanInSet = true,
			InIndex = 18,
			IsIn = false,
			Label = "! IsHoldback"
		};
		//Set
		public umsrBlockConnection Set_OutConnection { get; set; } = new umsrBlockConnection()
		{
			DataType = BlockConnectionDataTyp.float_type,
			DefaultValue = "0",
			BindingConnectionVar = "Set_OutConnection",
			Desc = "Der aktuelle Sollwert für den Regler ",

			BindingVar = "set_var",
			InIndex = 38,
			IsIn = false,
			Label = "set"
		};
		//Seg.Nr.
		public umsrBlockConnection Seg_Nr_OutConnection { get; set; } = new umsrBlockConnection()
		{
			DataType = BlockConnectionDataTyp.int_type,
			DefaultValue = "0",
			BindingConnectionVar = "Seg_Nr_OutConnection",
			Desc = "Aktuelle Programm-Segment-Nummer",

			BindingVar = "seg_nr_var",
			InIndex = 39,
			IsIn = false,
			Label = "seg nr"
		};
		#endregion
		#region Setter/Getter
		/// <summary>
		/// Every value property follows this pattern. An equal value returns early, so nothing is
		/// sent and no event is raised. Otherwise, if a device with commands exists, the 4 bytes go
		/// to Id * 200 + offset first, and only then is the field stored and PropertyChanged
		/// raised. For Id 3, soll targets 3 * 200 + 68 = 668. Without a device, only the field and
		/// the event change.
		/// </summary>
		public float soll_var
		{
			get { return _soll_var; }
			set
			{
				if (_soll_var == value)
					return;
				if (Device != null && Device.commands != null)
					Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 68u, 4, BitConverter.GetBytes(value));
				_soll_var = value;
				OnPropertyChanged(new PropertyChangedEventArgs("soll_var"));
			}
		}
		/// <summary>
		/// Offset 72; the ramp input's description states that 0 outputs the setpoint without a
		/// ramp. For Id 2 the write goes to 400 + 72 = 472.
		/// </summary>
		public float ramp_var
		{
			get { return _ramp_var; }
			set
			{
				if (_ramp_var == value)
					return;
				if (Device != null && Device.commands != null)
					Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 72u, 4, BitConverter.GetBytes(value));
				_ramp_var = value;
				OnPropertyChanged(new PropertyChangedEventArgs("ramp_var"));
			}
		}
		/// <summary>
		/// Offset 76, sent as the 4 bytes of an Int32, so its wire format differs from the float
		/// neighbours even though the length is the same. Its input description gives the unit as
		/// ms.
		/// </summary>
		public int hold_var
		{
			get { return _hold_var; }
			set
			{
				if (_hold_var == value)
					return;
				if (Device != null && Device.commands != null)
					Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 76u, 4, BitConverter.GetBytes(value));
				_hold_var = value;
				OnPropertyChanged(new PropertyChangedEventArgs("hold_var"));
			}
		}
		/// <summary>
		/// Offset 80; its input description says it only matters when holdback is non-zero.
		/// </summary>
		public float ist_var
		{
			get { return _ist_var; }
			set
			{
				if (_ist_var == value)
					return;
				if (Device != null && Device.commands != null)
					Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 80u, 4, BitConverter.GetBytes(value));
				_ist_var = value;
				OnPropertyChanged(new PropertyChangedEventArgs("ist_var"));
			}
		}
		/// <summary>
		/// Int32 at offset 84.
		/// </summary>
		public int seg_cnt_var
		{
			get { return _seg_cnt_var; }
			set
			{
				if (_seg_cnt_var == value)
					return;
				if (Device != null && Device.commands != null)
					Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 84u, 4, BitConverter.GetBytes(value));
				_seg_cnt_var = value;
				OnPropertyChanged(new PropertyChangedEventArgs("seg_cnt_var"));
			}
		}
		/// <summary>
		/// Float at offset 88; its input description says 0 switches the holdback function off.
		/// </summary>
		public float holdback_var
		{
			get { return _holdback_var; }
			set
			{
				if (_holdback_var == value)
					return;
				if (Device != null && Device.commands != null)
					Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 88u, 4, BitConverter.GetBytes(value));
				_holdback_var = value;
				OnPropertyChanged(new PropertyChangedEventArgs("holdback_var"));
			}
		}
		/// <summary>
		/// Offset 92; read by output selector 38. BlockDataDetailsUpdate also refreshes it from the
		/// answer data.
		/// </summary>
		public float set_var
		{
			get { return _set_var; }
			set
			{
				if (_set_var == value)
					return;
				if (Device != null && Device.commands != null)
					Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 92u, 4, BitConverter.GetBytes(value));
				_set_var = value;
				OnPropertyChanged(new PropertyChangedEventArgs("set_var"));
			}
		}
		/// <summary>
		/// Int32 at offset 96, the last 4 bytes of the value area (96 to 99); read by output
		/// selector 39.
		/// </summary>
		public int seg_nr_var
		{
			get { return _seg_nr_var; }
			set
			{
				if (_seg_nr_var == value)
					return;
				if (Device != null && Device.commands != null)
					Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 96u, 4, BitConverter.GetBytes(value));
				_seg_nr_var = value;
				OnPropertyChanged(new PropertyChangedEventArgs("seg_nr_var"));
			}
		}
		#endregion
		#region Constructor/Constructor-Helper

		//===========Didact:Constructors==========
		/// <summary>
		/// Normaler Objekt Konstruktor, wird für die Listenanzeige von verfügbaren Blöcken benötigt.
		/// </summary>
		public umsrBlock_Regler_Programm_Regler(umsrDevice dev) : base(dev)
		{
			// Id is not assigned here, so addresses built from it use whatever value the base
			// class left.
			SetDefaults();
		}
		/// <summary>
		/// Gesetzter Konstruktor, wird gebraucht wenn ein Block im Vorhinein initialisiert werden muss.
		/// </summary>
		public umsrBlock_Regler_Programm_Regler(umsrDevice dev, byte id, int ExtCode = 0) : base(dev)
		{
			// Id is stored before anything else because the setters and WriteInValaue derive
			// device addresses from it.
			Id = id;
			SetDefaults();
			// SetDefaults already ran InitByExtCode with the previous ExtCode. Calling it again
			// after storing the given code is what applies that code.
			MetaInfo.ExtCode = ExtCode;
			InitByExtCode();
		}
		/// <summary>
		/// Unumsr_Initialisierter Konstruktor, wird gebraucht wenn die Create_Blocklist antwort, Daten enthällt.
		/// </summary>
		public umsrBlock_Regler_Programm_Regler(umsrDevice dev, byte id, byte[] ba) : base(dev)
		{
			// BlockInit runs after SetDefaults so that the data taken from ba is not overwritten
			// by the defaults. InitByExtCode then runs with whatever that data left in place.
			Id = id;
			SetDefaults();
			BlockInit(id, ba);
			InitByExtCode();
		}

		/// <summary>
		/// Setzt die Standardwerte für einen Block.
		/// </summary>
		public void SetDefaults()
		{
			// BlockCode and FunctionCode identify this block type when it is exchanged with the
			// device. DataLength is the live data from record offset 60: 8 state bytes and the
			// eight 4-byte values (bytes 60..99). The connection bytes follow it.
			DataLength = 40;
			BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_REGLER;
			BlockName = "Regler";
			BlockLabel = "r";
			BlockDesc = "Funktionsgruppe der verfügbaren Regler.";
			FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_REGLER_PROGRAMM_REGLER;
			Name = "Programm Regler";
			Desc = "Für Anwendungen welche das Abfahren von Sollwertprofilen erfordern.";
			Label = "Prog";
			SymbolFile = "block_image2/programmregler.png";
			ValueVataTyp = 107;
			// Number of decimal places GetBlockValueText rounds the set value to.
			MetaInfo.Format = 3;
			MetaInfo.Name = "Prog 1";
			MetaInfo.PosX = 0;
			MetaInfo.PosY = 0;
			MetaInfo.ImgAlt = 0;
			MetaInfo.SizeY = 100;
			MetaInfo.Category = "";
			MetaInfo.Unit = "";
			MetaInfo.Setting = 0xffff;
			Param = 0;
			// start and stopp start at 0 and enable (bit 2) at 1, so DigiStateIn holds 4. This
			// matches the enable input's DefaultValue of "1".
			DigiStateIn = 0;
			DigiStateIn |= (1 << 2);
			// Builds the connection arrays and counts so every constructor has them; InitByExtCode
			// runs only after they exist.
			InitConnektionLists();
			InitByExtCode();
		}
		#endregion
		#region Data-Handling

		/// <summary>
		/// Parses this block's part of a record from pos and advances pos past it. The part is
		/// eight 4-byte values (32 bytes), then a BlockId and ValSel byte for each of the nine
		/// inputs (18 bytes), 50 bytes in all. A ba shorter than pos + 50 makes BitConverter or the
		/// indexing throw. GetBlockDetails must keep the exact mirror of this layout.
		/// </summary>
		public override void InitBlockDetails(byte id, byte[] ba, ref int pos)
		{
			#region Init_Block_Config_Variablen
			_soll_var = BitConverter.ToSingle(ba, pos);
			pos += sizeof(float);
			_ramp_var = BitConverter.ToSingle(ba, pos);
			pos += sizeof(float);
			_hold_var = BitConverter.ToInt32(ba, pos);
			pos += sizeof(int);
			_ist_var = BitConverter.ToSingle(ba, pos);
			pos += sizeof(float);
			_seg_cnt_var = BitConverter.ToInt32(ba, pos);
			pos += sizeof(int);
			_holdback_var = BitConverter.ToSingle(ba, pos);
			pos += sizeof(float);
			_set_var = BitConverter.ToSingle(ba, pos);
			pos += sizeof(float);
			_seg_nr_var = BitConverter.ToInt32(ba, pos);
			pos += sizeof(int);
			#endregion
			#region DigiStetaIn-Linking
			// Link byte pairs in InIndex order 0 to 8; reading them in another order would attach
			// each link to the wrong input.
			Start_Connection.BlockId = ba[pos]; pos += 1;//Start
			Start_Connection.ValSel = ba[pos]; pos += 1;
			Stopp_Connection.BlockId = ba[pos]; pos += 1;//Stopp
			Stopp_Connection.ValSel = ba[pos]; pos += 1;
			Enable_Connection.BlockId = ba[pos]; pos += 1;//Enable
			Enable_Connection.ValSel = ba[pos]; pos += 1;
			Soll_Connection.BlockId = ba[pos]; pos += 1;//Soll
			Soll_Connection.ValSel = ba[pos]; pos += 1;
			Ramp_Connection.BlockId = ba[pos]; pos += 1;//Ramp
			Ramp_Connection.ValSel = ba[pos]; pos += 1;
			Hold_Connection.BlockId = ba[pos]; pos += 1;//Hold
			Hold_Connection.ValSel = ba[pos]; pos += 1;
			Ist_Connection.BlockId = ba[pos]; pos += 1;//Ist
			Ist_Connection.ValSel = ba[pos]; pos += 1;
			Seg_Cnt_Connection.BlockId = ba[pos]; pos += 1;//Seg_Cnt
			Seg_Cnt_Connection.ValSel = ba[pos]; pos += 1;
			Holdback_Connection.BlockId = ba[pos]; pos += 1;//Holdback
			Holdback_Connection.ValSel = ba[pos]; pos += 1;
			#endregion
		}
		/// <summary>
		/// Wertet den Blockdagenteil der Nachricht(Answer) aus.
		/// </summary>
		public override void BlockDataDetailsUpdate(byte[] ba, ref int pos)
		{
			// Reads only the eight values (32 bytes) from pos, not the link bytes, and raises
			// PropertyChanged only for values that differ. It bypasses the setters, so values read
			// here are not sent back.
			int tint = 0;
			float tfloat = 0.0f;
			//soll_ver
			tfloat = BitConverter.ToSingle(ba, pos);
			pos += sizeof(float);
			// The comparison is exact, so even a change from 1.0 to 1.0000001 raises the event.
			if (_soll_var != tfloat)
			{
				_soll_var = tfloat;
				OnPropertyChanged(new PropertyChangedEventArgs("soll_var"));
			}
			//ramp_ver
			tfloat = BitConverter.ToSingle(ba, pos);
			pos += sizeof(float);
			if (_ramp_var != tfloat)
			{
				_ramp_var = tfloat;
				OnPropertyChanged(new PropertyChangedEventArgs("ramp_var"));
			}
			//hold_ver
			tint = BitConverter.ToInt32(ba, pos);
			pos += sizeof(int);
			if (_hold_var != tint)
			{
				_hold_var = tint;
				OnPropertyChanged(new PropertyChangedEventArgs("hold_var"));
			}
			//ist_ver
			tfloat = BitConverter.ToSingle(ba, pos);
			pos += sizeof(float);
			if (_ist_var != tfloat)
			{
				_ist_var = tfloat;
				OnPropertyChanged(new PropertyChangedEventArgs("ist_var"));
			}
			//seg_cnt_ver
			tint = BitConverter.ToInt32(ba, pos);
			pos += sizeof(int);
			if (_seg_cnt_var != tint)
			{
				_seg_cnt_var = tint;
				OnPropertyChanged(new PropertyChangedEventArgs("seg_cnt_var"));
			}
			//holdback_ver
			tfloat = BitConverter.ToSingle(ba, pos);
			pos += sizeof(float);
			if (_holdback_var != tfloat)
			{
				_holdback_var = tfloat;
				OnPropertyChanged(new PropertyChangedEventArgs("holdback_var"));
			}
			//set_ver
			tfloat = BitConverter.ToSingle(ba, pos);
			pos += sizeof(float);
			if (_set_var != tfloat)
			{
				_set_var = tfloat;
				OnPropertyChanged(new PropertyChangedEventArgs("set_var"));
			}
			//seg_nr_ver
			tint = BitConverter.ToInt32(ba, pos);
			pos += sizeof(int);
			if (_seg_nr_var != tint)
			{
				_seg_nr_var = tint;
				OnPropertyChanged(new PropertyChangedEventArgs("seg_nr_var"));
			}
		}

		/// <summary>
		/// Lese die Konfigurationsvariablen aus dem Block-Output.
		/// </summary>
		public override void GetBlockDetails(byte id, byte[] ba, ref int pos)
		{
			// Writes the same 50-byte layout InitBlockDetails reads: the eight values through
			// their getters, then the nine link byte pairs. ba needs 50 free bytes from pos, and
			// pos ends 50 bytes further on.
			byte[] tba;
			//soll_var
			tba = BitConverter.GetBytes(soll_var);
			Buffer.BlockCopy(tba, 0, ba, pos, tba.Length);
			// The fixed step of 4 equals tba.Length because each value is a 4-byte float or int.
			pos += 4;
			//ramp_var
			tba = BitConverter.GetBytes(ramp_var);
			Buffer.BlockCopy(tba, 0, ba, pos, tba.Length);
			pos += 4;
			//hold_var
			tba = BitConverter.GetBytes(hold_var);
			Buffer.BlockCopy(tba, 0, ba, pos, tba.Length);
			pos += 4;
			//ist_var
			tba = BitConverter.GetBytes(ist_var);
			Buffer.BlockCopy(tba, 0, ba, pos, tba.Length);
			pos += 4;
			//seg_cnt_var
			tba = BitConverter.GetBytes(seg_cnt_var);
			Buffer.BlockCopy(tba, 0, ba, pos, tba.Length);
			pos += 4;
			//holdback_var
			tba = BitConverter.GetBytes(holdback_var);
			Buffer.BlockCopy(tba, 0, ba, pos, tba.Length);
			pos += 4;
			//set_var
			tba = BitConverter.GetBytes(set_var);
			Buffer.BlockCopy(tba, 0, ba, pos, tba.Length);
			pos += 4;
			//seg_nr_var
			tba = BitConverter.GetBytes(seg_nr_var);
			Buffer.BlockCopy(tba, 0, ba, pos, tba.Length);
			pos += 4;


			#region DigiStetaIn-Linking

			ba[pos] = Start_Connection.BlockId; pos += 1;//Start
			ba[pos] = Start_Connection.ValSel; pos += 1;
			ba[pos] = Stopp_Connection.BlockId; pos += 1;//Stopp
			ba[pos] = Stopp_Connection.ValSel; pos += 1;
			ba[pos] = Enable_Connection.BlockId; pos += 1;//Enable
			ba[pos] = Enable_Connection.ValSel; pos += 1;
			ba[pos] = Soll_Connection.BlockId; pos += 1;//Soll
			ba[pos] = Soll_Connection.ValSel; pos += 1;
			ba[pos] = Ramp_Connection.BlockId; pos += 1;//Ramp
			ba[pos] = Ramp_Connection.ValSel; pos += 1;
			ba[pos] = Hold_Connection.BlockId; pos += 1;//Hold
			ba[pos] = Hold_Connection.ValSel; pos += 1;
			ba[pos] = Ist_Connection.BlockId; pos += 1;//Ist
			ba[pos] = Ist_Connection.ValSel; pos += 1;
			ba[pos] = Seg_Cnt_Connection.BlockId; pos += 1;//Seg_Cnt
			ba[pos] = Seg_Cnt_Connection.ValSel; pos += 1;
			ba[pos] = Holdback_Connection.BlockId; pos += 1;//Holdback
			ba[pos] = Holdback_Connection.ValSel; pos += 1;
			#endregion

		}

		#endregion
		#region Connected-Values-To-Block

		#region In
		/// <summary>
		/// Selectors are the inputs' InIndex values. Digital inputs 0 to 2 are bits 0 to 2 of
		/// DigiStateIn. Numeric inputs report whether they are non-zero, so ramp 0.5 gives true. An
		/// unknown selector returns false and leaves val unchanged.
		/// </summary>
		public override bool GetInConValue(int valsel, ref bool val)
		{
			switch (valsel)
			{
				//Start(In)
				case 0:
					val = (DigiStateIn & (1 << 0)) != 0;
					return true;
				//Stopp(In)
				case 1:
					val = (DigiStateIn & (1 << 1)) != 0;
					return true;
				//Enable(In)
				case 2:
					val = (DigiStateIn & (1 << 2)) != 0;
					return true;
				//Soll(In)
				case 3:
					val = soll_var != 0;
					return true;
				//Ramp(In)
				case 4:
					val = ramp_var != 0;
					return true;
				//Hold(In)
				case 5:
					val = hold_var != 0;
					return true;
				//Ist(In)
				case 6:
					val = ist_var != 0;
					return true;
				//Seg_Cnt(In)
				case 7:
					val = seg_cnt_var != 0;
					return true;
				//Holdback(In)
				case 8:
					val = holdback_var != 0;
					return true;
				default:
					return false;
			}
		}
		/// <summary>
		/// Float inputs are cast and so truncate toward zero: soll 2.7 gives 2 and -2.7 gives -2.
		/// Digital inputs give 1 or 0.
		/// </summary>
		public override bool GetInConValue(int valsel, ref int val)
		{
			switch (valsel)
			{
				//Start(In)
				case 0:
					val = (DigiStateIn & (1 << 0)) != 0 ? 1 : 0;
					return true;
				//Stopp(In)
				case 1:
					val = (DigiStateIn & (1 << 1)) != 0 ? 1 : 0;
					return true;
				//Enable(In)
				case 2:
					val = (DigiStateIn & (1 << 2)) != 0 ? 1 : 0;
					return true;
				//Soll(In)
				case 3:
					val = (int)soll_var;
					return true;
				//Ramp(In)
				case 4:
					val = (int)ramp_var;
					return true;
				//Hold(In)
				case 5:
					val = hold_var;
					return true;
				//Ist(In)
				case 6:
					val = (int)ist_var;
					return true;
				//Seg_Cnt(In)
				case 7:
					val = seg_cnt_var;
					return true;
				//Holdback(In)
				case 8:
					val = (int)holdback_var;
					return true;
				default:
					return false;
			}
		}
		/// <summary>
		/// hold and seg cnt are converted from int, which loses precision above 2^24: 16777217
		/// becomes 16777216.
		/// </summary>
		public override bool GetInConValue(int valsel, ref float val)
		{
			switch (valsel)
			{
				//Start(In)
				case 0:
					val = (DigiStateIn & (1 << 0)) != 0 ? 1 : 0;
					return true;
				//Stopp(In)
				case 1:
					val = (DigiStateIn & (1 << 1)) != 0 ? 1 : 0;
					return true;
				//Enable(In)
				case 2:
					val = (DigiStateIn & (1 << 2)) != 0 ? 1 : 0;
					return true;
				//Soll(In)
				case 3:
					val = soll_var;
					return true;
				//Ramp(In)
				case 4:
					val = ramp_var;
					return true;
				//Hold(In)
				case 5:
					val = hold_var;
					return true;
				//Ist(In)
				case 6:
					val = ist_var;
					return true;
				//Seg_Cnt(In)
				case 7:
					val = seg_cnt_var;
					return true;
				//Holdback(In)
				case 8:
					val = holdback_var;
					return true;
				default:
					return false;
			}
		}
		/// <summary>
		/// An unknown selector returns 0, which a caller cannot tell apart from an input whose
		/// value is 0. The ref overloads report that case through their bool result.
		/// </summary>
		public override double GetInConValue(int valsel)
		{
			switch (valsel)
			{
				//Start(In)
				case 0:
					return (DigiStateIn & (1 << 0)) != 0 ? 1 : 0;
				//Stopp(In)
				case 1:
					return (DigiStateIn & (1 << 1)) != 0 ? 1 : 0;
				//Enable(In)
				case 2:
					return (DigiStateIn & (1 << 2)) != 0 ? 1 : 0;
				//Soll(In)
				case 3:
					return soll_var;
				//Ramp(In)
				case 4:
					return ramp_var;
				//Hold(In)
				case 5:
					return hold_var;
				//Ist(In)
				case 6:
					return ist_var;
				//Seg_Cnt(In)
				case 7:
					return seg_cnt_var;
				//Holdback(In)
				case 8:
					return holdback_var;
				default:
					return 0;
			}
		}
		/// <summary>
		/// Output selectors are 0 to 2 for the states, the same bit plus 16 (16 to 18) for their
		/// negations, and 38 and 39 for the numeric outputs. These match the output connections'
		/// InIndex. Anything else gives an empty string.
		/// </summary>
		public override string GetOutLabel(int valsel)
		{
			switch (valsel)
			{
				case 0:
					return "IsRun";
				case 16:
					return "!IsRun";
				case 1:
					return "IsRamp";
				case 17:
					return "!IsRamp";
				case 2:
					return "IsHoldback";
				case 18:
					return "!IsHoldback";
				case 38:
					return "set";
				case 39:
					return "seg nr";
				default:
					return "";
			}
		}
		/// <summary>
		/// Selectors 0 to 8 match the input connections' InIndex; any other gives an empty string.
		/// </summary>
		public override string GetInLabel(int valsel)
		{
			switch (valsel)
			{
				//Start(In)
				case 0:
					return "start";
				//Stopp(In)
				case 1:
					return "stopp";
				//Enable(In)
				case 2:
					return "enable";
				//Soll(In)
				case 3:
					return "soll";
				//Ramp(In)
				case 4:
					return "ramp";
				//Hold(In)
				case 5:
					return "hold";
				//Ist(In)
				case 6:
					return "ist";
				//Seg_Cnt(In)
				case 7:
					return "seg cnt";
				//Holdback(In)
				case 8:
					return "holdback";
				default:
					return "";
			}
		}
		/// <summary>
		/// Digital inputs only change their bit in DigiStateIn, and nothing is sent until
		/// WriteInValaue runs for that selector. Numeric inputs go through the property setters, so
		/// true stores 1, false stores 0, and a change is sent at once.
		/// </summary>
		public override void SetInConValue(int valsel, bool val)
		{
			switch (valsel)
			{
				//Start(In)
				case 0:
					// Each mask clears exactly one of the low bits. 0xFFFE clears bit 0 and keeps
					// bits 1 to 15, 0xFFFD clears bit 1, 0xFFFB clears bit 2. With DigiStateIn = 5
					// (start and enable), clearing start leaves 4.
					if (val)
						DigiStateIn |= (1 << 0);
					else
						DigiStateIn &= 0xFFFE;
					break;
				//Stopp(In)
				case 1:
					if (val)
						DigiStateIn |= (1 << 1);
					else
						DigiStateIn &= 0xFFFD;
					break;
				//Enable(In)
				case 2:
					if (val)
						DigiStateIn |= (1 << 2);
					else
						DigiStateIn &= 0xFFFB;
					break;
				//Soll(In)
				case 3:
					soll_var = val ? 1 : 0;
					break;
				//Ramp(In)
				case 4:
					ramp_var = val ? 1 : 0;
					break;
				//Hold(In)
				case 5:
					hold_var = val ? 1 : 0;
					break;
				//Ist(In)
				case 6:
					ist_var = val ? 1 : 0;
					break;
				//Seg_Cnt(In)
				case 7:
					seg_cnt_var = val ? 1 : 0;
					break;
				//Holdback(In)
				case 8:
					holdback_var = val ? 1 : 0;
					break;
				default:
					break;
			}
		}
		/// <summary>
		/// Any non-zero int switches a digital input on, so 2 or -1 count as on. soll, ramp, ist
		/// and holdback receive the int converted to float.
		/// </summary>
		public override void SetInConValue(int valsel, int val)
		{
			switch (valsel)
			{
				//Start(In)
				case 0:
					if (val != 0)
						DigiStateIn |= (1 << 0);
					else
						DigiStateIn &= 0xFFFE;
					break;
				//Stopp(In)
				case 1:
					if (val != 0)
						DigiStateIn |= (1 << 1);
					else
						DigiStateIn &= 0xFFFD;
					break;
				//Enable(In)
				case 2:
					if (val != 0)
						DigiStateIn |= (1 << 2);
					else
						DigiStateIn &= 0xFFFB;
					break;
				//Soll(In)
				case 3:
					soll_var = val;
					break;
				//Ramp(In)
				case 4:
					ramp_var = val;
					break;
				//Hold(In)
				case 5:
					hold_var = val;
					break;
				//Ist(In)
				case 6:
					ist_var = val;
					break;
				//Seg_Cnt(In)
				case 7:
					seg_cnt_var = val;
					break;
				//Holdback(In)
				case 8:
					holdback_var = val;
					break;
				default:
					break;
			}
		}
		/// <summary>
		/// hold and seg cnt are truncated, so 1500.9 stores 1500 and 0.9 stores 0. A digital input
		/// is on for any non-zero float, even 0.01.
		/// </summary>
		public override void SetInConValue(int valsel, float val)
		{
			switch (valsel)
			{
				//Start(In)
				case 0:
					if (val != 0)
						DigiStateIn |= (1 << 0);
					else
						DigiStateIn &= 0xFFFE;
					break;
				//Stopp(In)
				case 1:
					if (val != 0)
						DigiStateIn |= (1 << 1);
					else
						DigiStateIn &= 0xFFFD;
					break;
				//Enable(In)
				case 2:
					if (val != 0)
						DigiStateIn |= (1 << 2);
					else
						DigiStateIn &= 0xFFFB;
					break;
				//Soll(In)
				case 3:
					soll_var = (float)val;
					break;
				//Ramp(In)
				case 4:
					ramp_var = (float)val;
					break;
				//Hold(In)
				case 5:
					hold_var = (int)val;
					break;
				//Ist(In)
				case 6:
					ist_var = (float)val;
					break;
				//Seg_Cnt(In)
				case 7:
					seg_cnt_var = (int)val;
					break;
				//Holdback(In)
				case 8:
					holdback_var = (float)val;
					break;
				default:
					break;
			}
		}

		/// <summary>
		/// Sends the current local value of one input through umsr_BlockSetBlockConfig. Use it
		/// after a SetInConValue on a digital input, which only changed the bit locally.
		/// </summary>
		public override void WriteInValaue(int valsel)
		{
			// Waits at most 1000 ms for DataUpdateLock. If the wait fails it returns without
			// sending, so the value stays only local. The finally block runs only on the path that
			// took the lock.
			if (!System.Threading.Monitor.TryEnter(DataUpdateLock, 1000))
				return;
			try
			{
				byte[] sendval = null;
				int offset = 0;
				switch (valsel)
				{
					//Start(In)
					case 0:
						// The three digital inputs share one word, so each sends the whole of
						// DigiStateIn at DigiStateInAddrOffset, including the current state of the
						// other two bits.
						sendval = BitConverter.GetBytes(DigiStateIn);
						offset = DigiStateInAddrOffset;
						break;
					//Stopp(In)
					case 1:
						sendval = BitConverter.GetBytes(DigiStateIn);
						offset = DigiStateInAddrOffset;
						break;
					//Enable(In)
					case 2:
						sendval = BitConverter.GetBytes(DigiStateIn);
						offset = DigiStateInAddrOffset;
						break;
					//Soll(In)
					case 3:
						// Numeric inputs take their offsets from the memaddr fields, whereas the
						// setters hardcode the same numbers.
						sendval = BitConverter.GetBytes(soll_var);
						offset = soll_var_memaddr;
						break;
					//Ramp (In)
					case 4:
						sendval = BitConverter.GetBytes(ramp_var);
						offset = ramp_var_memaddr;
						break;
					//Hold(In)
					case 5:
						sendval = BitConverter.GetBytes(hold_var);
						offset = hold_var_memaddr;
						break;
					//Ist(In)
					case 6:
						sendval = BitConverter.GetBytes(ist_var);
						offset = ist_var_memaddr;
						break;
					//Seg_Cnt(In)
					case 7:
						sendval = BitConverter.GetBytes(seg_cnt_var);
						offset = seg_cnt_var_memaddr;
						break;
					//Holdback(In)
					case 8:
						sendval = BitConverter.GetBytes(holdback_var);
						offset = holdback_var_memaddr;
						break;

				}
				// Selectors outside 0 to 8 leave sendval null, and nothing is sent. The length
				// comes from the byte array. For Id 1 and hold, the address is 200 + 76 = 276.
				if (sendval != null)
					Device.commands.umsr_BlockSetBlockConfig(Id * 200u + (uint)offset, (uint)sendval.Length, sendval);

			}
			finally
			{
				System.Threading.Monitor.Exit(DataUpdateLock);
			}
		}
		#endregion
		#region Out
		/// <summary>
		/// States come from DigiStateOut bits 0 (run), 1 (ramp) and 2 (holdback), and selectors 16
		/// to 18 give their negations. With DigiStateOut = 3, selector 1 gives true and 17 gives
		/// false. Numeric outputs report whether they are non-zero.
		/// </summary>
		public override bool GetConValue(int valsel, ref bool val)
		{
			switch (valsel)
			{
				//Is.Run(Out)
				case 0:
					val = (DigiStateOut & (1 << 0)) != 0;
					return true;
				//! Is.Run(Out)
				case 16:
					val = (DigiStateOut & (1 << 0)) == 0;
					return true;
				//Is.Ramp(Out)
				case 1:
					val = (DigiStateOut & (1 << 1)) != 0;
					return true;
				//! Is.Ramp(Out)
				case 17:
					val = (DigiStateOut & (1 << 1)) == 0;
					return true;
				//Is.Holdback(Out)
				case 2:
					val = (DigiStateOut & (1 << 2)) != 0;
					return true;
				//! Is.Holdback(Out)
				case 18:
					val = (DigiStateOut & (1 << 2)) == 0;
					return true;
				//Set(Out)
				case 38:
					val = set_var != 0;
					return true;
				//Seg.Nr.(Out)
				case 39:
					val = seg_nr_var != 0;
					return true;
				default:
					return false;
			}
		}
		/// <summary>
		/// set is truncated toward zero, so 99.9 gives 99. The negated selectors give 1 when the
		/// bit is clear.
		/// </summary>
		public override bool GetConValue(int valsel, ref int val)
		{
			switch (valsel)
			{
				//Is.Run(Out)
				case 0:
					val = (DigiStateOut & (1 << 0)) != 0 ? 1 : 0;
					return true;
				//! Is.Run(Out)
				case 16:
					val = (DigiStateOut & (1 << 0)) != 0 ? 0 : 1;
					return true;
				//Is.Ramp(Out)
				case 1:
					val = (DigiStateOut & (1 << 1)) != 0 ? 1 : 0;
					return true;
				//! Is.Ramp(Out)
				case 17:
					val = (DigiStateOut & (1 << 1)) != 0 ? 0 : 1;
					return true;
				//Is.Holdback(Out)
				case 2:
					val = (DigiStateOut & (1 << 2)) != 0 ? 1 : 0;
					return true;
				//! Is.Holdback(Out)
				case 18:
					val = (DigiStateOut & (1 << 2)) != 0 ? 0 : 1;
					return true;
				//Set(Out)
				case 38:
					val = (int)set_var;
					return true;
				//Seg.Nr.(Out)
				case 39:
					val = seg_nr_var;
					return true;
				default:
					return false;
			}
		}
		/// <summary>
		/// State outputs give exactly 1.0 or 0.0; seg nr is converted from int.
		/// </summary>
		public override bool GetConValue(int valsel, ref float val)
		{
			switch (valsel)
			{
				//Is.Run(Out)
				case 0:
					val = (DigiStateOut & (1 << 0)) != 0 ? 1.0f : 0.0f;
					return true;
				//! Is.Run(Out)
				case 16:
					val = (DigiStateOut & (1 << 0)) != 0 ? 0.0f : 1.0f;
					return true;
				//Is.Ramp(Out)
				case 1:
					val = (DigiStateOut & (1 << 1)) != 0 ? 1.0f : 0.0f;
					return true;
				//! Is.Ramp(Out)
				case 17:
					val = (DigiStateOut & (1 << 1)) != 0 ? 0.0f : 1.0f;
					return true;
				//Is.Holdback(Out)
				case 2:
					val = (DigiStateOut & (1 << 2)) != 0 ? 1.0f : 0.0f;
					return true;
				//! Is.Holdback(Out)
				case 18:
					val = (DigiStateOut & (1 << 2)) != 0 ? 0.0f : 1.0f;
					return true;
				//Set(Out)
				case 38:
					val = set_var;
					return true;
				//Seg.Nr.(Out)
				case 39:
					val = seg_nr_var;
					return true;
				default:
					return false;
			}
		}
		/// <summary>
		/// The types match the output connections' DataType; selectors without an output give No.
		/// </summary>
		public override BlockConnectionDataTyp GetOutConnectionDataTyp(int valsel)
		{
			switch (valsel)
			{
				//Is.Run(Out)
				case 0:
					return BlockConnectionDataTyp.dig_type;
				//!Is.Run(Out)
				case 16:
					return BlockConnectionDataTyp.dig_type;
				//Is.Ramp(Out)
				case 1:
					return BlockConnectionDataTyp.dig_type;
				//!Is.Ramp(Out)
				case 17:
					return BlockConnectionDataTyp.dig_type;
				//Is.Holdback(Out)
				case 2:
					return BlockConnectionDataTyp.dig_type;
				//!Is.Holdback(Out)
				case 18:
					return BlockConnectionDataTyp.dig_type;
				//Set(Out)
				case 38:
					return BlockConnectionDataTyp.float_type;
				//Seg.Nr.(Out)
				case 39:
					return BlockConnectionDataTyp.int_type;
				default:
					return BlockConnectionDataTyp.No;
			}
		}
		public override BlockConnectionDataTyp GetInConnectionDataTyp(int valsel)
		{
			switch (valsel)
			{
				// The digital inputs 0 to 2 report dig_type and the numeric inputs 3 to 8 report
				// their own type. Every other selector falls through to No.
				case 0:
					return BlockConnectionDataTyp.dig_type;
				case 3:
					return BlockConnectionDataTyp.float_type;
				case 1:
					return BlockConnectionDataTyp.dig_type;
				case 4:
					return BlockConnectionDataTyp.float_type;
				case 2:
					return BlockConnectionDataTyp.dig_type;
				case 5:
					return BlockConnectionDataTyp.int_type;
				case 6:
					return BlockConnectionDataTyp.float_type;
				case 7:
					return BlockConnectionDataTyp.int_type;
				case 8:
					return BlockConnectionDataTyp.float_type;
				default:
					return BlockConnectionDataTyp.No;
			}
		}
		#endregion
		#endregion
		#region InternVariable-Linking
		/// <summary>
		/// Collects the connection properties in selector order into the input and output arrays
		/// and counts them by kind. This gives 3 digital and 6 numeric inputs, and 6 digital and 2
		/// numeric outputs. Each connection gets this block as parentblock. The arrays hold the
		/// objects present at the call, so a connection property replaced later is missing until
		/// this runs again. InternVariableList becomes an empty array.
		/// </summary>
		public void InitConnektionLists()
		{
			List<umsrBlockConnection> _InConnectionList = new List<umsrBlockConnection>();
			List<umsrBlockConnection> _OutConnectionList = new List<umsrBlockConnection>();
			List<umsrInternVarDesc> _InternVariableList = new List<umsrInternVarDesc>();
			_InConnectionList.Add(Start_Connection);
			_InConnectionList.Add(Stopp_Connection);
			_InConnectionList.Add(Enable_Connection);
			_InConnectionList.Add(Soll_Connection);
			_InConnectionList.Add(Ramp_Connection);
			_InConnectionList.Add(Hold_Connection);
			_InConnectionList.Add(Ist_Connection);
			_InConnectionList.Add(Seg_Cnt_Connection);
			_InConnectionList.Add(Holdback_Connection);

			_OutConnectionList.Add(Isrun_OutConnection);
			_OutConnectionList.Add(NotIsrun_Connection);
			_OutConnectionList.Add(Isramp_OutConnection);
			_OutConnectionList.Add(NotIsramp_Connection);
			_OutConnectionList.Add(Isholdback_OutConnection);
			_OutConnectionList.Add(NotIsholdback_Connection);
			_OutConnectionList.Add(Set_OutConnection);
			_OutConnectionList.Add(Seg_Nr_OutConnection);

			// The numeric counts take every type other than dig_type, so int and float both count:
			// set (float) and seg nr (int) give 2 outputs.
			NumericOutConnectionCount = _OutConnectionList.Where(b => b.DataType != BlockConnectionDataTyp.dig_type).Count();
			NumericInConnectionCout = _InConnectionList.Where(b => b.DataType != BlockConnectionDataTyp.dig_type).Count();
			DigitalOutConnectionCount = _OutConnectionList.Where(b => b.DataType == BlockConnectionDataTyp.dig_type).Count();
			DigitalInConnectionCount = _InConnectionList.Where(b => b.DataType == BlockConnectionDataTyp.dig_type).Count();
			foreach (umsrBlockConnection o in _InConnectionList)
			{
				o.parentblock = this;
			}
			foreach (umsrBlockConnection o in _OutConnectionList)
			{
				o.parentblock = this;
			}
			InConnectionList = _InConnectionList.ToArray();
			OutConnectionList = _OutConnectionList.ToArray();
			InternVariableList = _InternVariableList.ToArray();
		}
		#endregion
		#region ValueRep
		/// <summary>
		/// Shows set rounded to MetaInfo.Format decimals, with the segment number on a second line.
		/// With Format 3, set 12.34567 and segment 2 give 12.346 and 2. ToString uses the current
		/// culture, so the separator may be a comma. Format must stay within the 0 to 15 range
		/// Math.Round accepts.
		/// </summary>
		public override string GetBlockValueText()
		{
			return Math.Round(set_var, MetaInfo.Format).ToString() + "\n" +
					seg_nr_var.ToString();
		}

		/// <summary>
		/// The label soll followed by the unrounded soll value, also in the current culture's
		/// number format.
		/// </summary>
		public override string GetBlockParamText()
		{
			return "soll\n" + soll_var.ToString();
		}
		#endregion
	}
}
