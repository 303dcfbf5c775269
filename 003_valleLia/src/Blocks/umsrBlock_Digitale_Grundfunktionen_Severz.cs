/*
 * Holds the host-side state of one device block that its Desc calls a storing on-delay, with
 * inputs in, reset and time and outputs out, its inverse and a remaining time t_out. No timing
 * happens in this class. The input bits sit in DigiStateIn, the outputs are read from DigiStateOut
 * and t_out_var as the device reports them, and changed values are pushed to the device at address
 * Id * 200 plus a per-variable offset. Every constructor runs SetDefaults, which builds the
 * connection arrays, before InitByExtCode. InitBlockDetails reads a 14-byte block record in the
 * same layout that GetBlockDetails writes, while BlockDataDetailsUpdate refreshes only the two
 * Int32 values from status data.
 */
using System.ComponentModel.Design;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using valleLia.umsrSystem;

namespace valleLia.Blocks {
  public class umsrBlock_Digitale_Grundfunktionen_Severz : umsrBlock {
    /// <summary>
    /// The three inputs bind to bit 0 of DigiStateIn, bit 1 of DigiStateIn and time_var. Their
    /// InIndex values 0, 1 and 2 are the valsel numbers used by GetInConValue, SetInConValue and
    /// WriteInValaue.
    /// </summary>
    public umsrBlockConnection In_Connection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = "Startet die Einschaltverzögerung bei einer  steigenden Flanke.", FallingEdgeIn = true, BindingVar = "DigiStateIn_Bit0",BindingConnectionVar="In_Connection", InIndex = 0, IsIn = true, Label = "in" };
    public umsrBlockConnection Reset_Connection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = "Setzt die Zeit zurück und den Ausgangswert auf 0.", BindingVar = "DigiStateIn_Bit1",BindingConnectionVar="Reset_Connection", InIndex = 1, IsIn = true, Label = "reset" };
    public umsrBlockConnection Time_Connection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.int_type, DefaultValue = "0", Desc = "Zeit in ms", BindingVar = "time_var",BindingConnectionVar="Time_Connection", InIndex = 2, IsIn = true, Label = "time" };
    /// <summary>
    /// The output InIndex values 0, 16 and 33 are 0x00, 0x10 and 0x21, the valsel codes answered by
    /// GetConValue, GetOutLabel and GetOutConnectionDataTyp. out and ! out share DigiStateIOut, and
    /// the second is marked IsNot.
    /// </summary>
    public umsrBlockConnection Out_OutConnection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = "Ausgangswert", BindingVar = "DigiStateIOut",BindingConnectionVar="Out_OutConnection", InIndex = 0, IsIn = false, Label = "out" };
    public umsrBlockConnection NotOut_Connection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = "NICHT  Ausgangswert", IsNot=true, BindingVar = "DigiStateIOut",BindingConnectionVar="NotOut_Connection", CanInSet = true, InIndex = 16, IsIn = false, Label = "! out" };
    public umsrBlockConnection T_Out_OutConnection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.int_type, DefaultValue = "0",BindingConnectionVar="T_Out_OutConnection", Desc = "Restzeit", BindingVar = "t_out_var", InIndex = 33, IsIn = false, Label = "t_out" };

    /// <summary>
    /// These backing fields are filled straight from device records. Assigning them bypasses the
    /// property setters, so no device command is sent.
    /// </summary>
    private int _time_var;
		private int _t_out_var;

		#region Create + init

		/// <summary>
		/// These are offsets inside the block's device area. WriteInValaue adds time_var_memaddr to
		/// Id * 200, and the setters below use the same values 0x44 and 0x48 as literals.
		/// </summary>
		public int time_var_memaddr = 0x44;
		public int t_out_var_memaddr = 0x48;



		public umsrBlock_Digitale_Grundfunktionen_Severz(umsrDevice dev) : base(dev) {
		  SetDefaults();
		}


    /// <summary>
    /// MetaInfo.ExtCode is set only after SetDefaults, whose own InitByExtCode call ran with the
    /// earlier value, so InitByExtCode is called again here.
    /// </summary>
    public umsrBlock_Digitale_Grundfunktionen_Severz(umsrDevice dev, byte id, int ExtCode = 0) : base(dev) {
      Id = id;
      SetDefaults();
      MetaInfo.ExtCode = ExtCode;
      InitByExtCode();
    }

    /// <summary>
    /// SetDefaults runs first, so the connection objects and their arrays already exist when
    /// BlockInit applies the record in ba.
    /// </summary>
    public umsrBlock_Digitale_Grundfunktionen_Severz(umsrDevice dev, byte id, byte[] ba) : base(dev) {
      Id = id;
      SetDefaults();
      BlockInit(id, ba);  //Setzt eigendliche IDs für out und in verbinungen.
      InitByExtCode();
    }

    public void SetDefaults() {
      // DataLength is the live data from record offset 60: 8 state bytes and the two Int32
      // values (bytes 60..75). The connection bytes follow it.
      DataLength = 16;
      BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_DIGITALE_GRUNDFUNKTIONEN;
      BlockName = "Digitale Grundfunktionen";
      BlockLabel = "d";
      BlockDesc = "Funktionsgruppe digitaler Grundfunktionen\n Die Elemente der digitalen Grundfunktionen beruhen auf den Grundlagen der mathematischen Logik. Die Gruppe umfasst unteranderem die Logiken AND, OR, XOR, NAND, ...";
      FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_DIGITALE_GRUNDFUNKTIONEN_SEVERZ;
      Name = "sEVerz";
      Desc = "Speichernde Einschaltverzögerung. \nDer Unterschied zur Einschaltverzögerung SE liegt darin, dass beim Zeitglied SE die ablaufende Zeit gestoppt wird, wenn nach dem Setzen des Zeitglied das Signal am Setzeingang von 1 auf 0 wechselt. Bei der speichernden Einschaltverzögerung hat ein Signalwechsel von 1 auf 0 keine Wirkung, nachdem das Zeitglied gesetzt wurde. \nEine fallende Flanke am x-Eingang schaltet den Ausgang, nach Ablauf der angegebenen Zeit ein. \nNur der Reset-Eingang schaltet den Ausgang wieder aus.";
      Label = "sEV";
      SymbolFile = "block_image/dgs_speicherndeeinschaltverzoegerung.png";
      ValueVataTyp = 0x00;
      MetaInfo.Format = 0; //0 normal 1 hex;
      MetaInfo.Name = "sEVerz";  //Name wird auch angezeigt, wenn NameAvailable = false.
      MetaInfo.PosX = 0;
      MetaInfo.PosY = 0;
      MetaInfo.ImgAlt = 0;
      MetaInfo.SizeY = 100;
      MetaInfo.Category = ""; //Für Filter und Sortierung in Blockauswahl.
      MetaInfo.Unit = "";
      MetaInfo.Setting = 0xFFFF;
      Param = 0;
      DigiStateIn = 0;
      InitConnektionLists();
      InitByExtCode();
    }




    #endregion

    #region Update immediate properties

    /// <summary>
    /// Reads time_var and t_out_var as Int32 values, then one BlockId/ValSel byte pair per input in
    /// the order in, reset, time, which advances pos by 14. This order must stay equal to
    /// GetBlockDetails. Only the backing fields are set, so nothing is written back and no
    /// PropertyChanged is raised.
    /// </summary>
    public override void InitBlockDetails(byte id, byte[] ba, ref int pos) {

      _time_var = BitConverter.ToInt32(ba, pos);
      pos += 4;

			_t_out_var = BitConverter.ToInt32(ba, pos);
			pos += 4;


			In_Connection.BlockId = ba[pos++];
      In_Connection.ValSel = ba[pos++];
      Reset_Connection.BlockId = ba[pos++];
      Reset_Connection.ValSel = ba[pos++];
      Time_Connection.BlockId = ba[pos++];
      Time_Connection.ValSel = ba[pos++];
    }


    // Wird bei Statusupdate aus Protokoll nur intern genutzt. Setzt/wertet keine externen Variablen.
    // Alle.
    public override void BlockDataDetailsUpdate(byte[] ba, ref int pos) {
      // Reads only the two Int32 values, so pos advances by 8. Each value raises PropertyChanged
      // only when it differs; for example, time_var 1000 arriving again stays silent.
      Int32 new_val = 0;
      new_val = BitConverter.ToInt32(ba, pos); pos += 4; if (_time_var != new_val) { _time_var = new_val; OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("time_var")); }
			new_val = BitConverter.ToInt32(ba, pos); pos += 4; if (_t_out_var != new_val) { _t_out_var = new_val; OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("t_out_var")); }

		}

    /// <summary>
    /// Mirrors InitBlockDetails: 4 bytes of time_var, 4 bytes of t_out_var, then the three input
    /// BlockId/ValSel pairs, 14 bytes from pos in all. The buffer must have that room, or the copy
    /// or the indexing throws. The id argument is not read.
    /// </summary>
    public override void GetBlockDetails(byte id, byte[] ba, ref int pos) {
      // id eigendlich nicht mehr nötig, aber für jetzt noch Flaggezeichen, wenn 0 an ursprungstelle, dann alle blöcke holen, da neue anfrage.

      byte[] ctemp = BitConverter.GetBytes(time_var);
      Buffer.BlockCopy(ctemp, 0, ba, pos, ctemp.Length); pos += 4;

			ctemp = BitConverter.GetBytes(t_out_var);
			Buffer.BlockCopy(ctemp, 0, ba, pos, ctemp.Length); pos += 4;


			ba[pos++] = In_Connection.BlockId;
      ba[pos++] = In_Connection.ValSel;
      ba[pos++] = Reset_Connection.BlockId;
      ba[pos++] = Reset_Connection.ValSel;
      ba[pos++] = Time_Connection.BlockId;
      ba[pos++] = Time_Connection.ValSel;

    }


      /// <summary>
      /// A different value is first sent as 4 bytes to Id * 200 + 0x44 when Device and its commands
      /// exist; for block 3 that is 600 + 68 = 668. The value is then stored and PropertyChanged is
      /// raised. An equal value returns early with no command and no event.
      /// </summary>
      public Int32 time_var {
    	get { return _time_var; }
        set {
			if (_time_var == value)
			  return;

			if (Device != null && Device.commands != null)
				Device.commands.umsr_BlockSetBlockConfig(((uint)Id) * 200u + 0x44, 4, BitConverter.GetBytes(value));

			_time_var = value;
			OnPropertyChanged(new PropertyChangedEventArgs("time_var"));

		}
	}

    /// <summary>
    /// Follows the same pattern at offset 0x48, so block 3 writes to 672.
    /// </summary>
    public Int32 t_out_var {
    	get { return _t_out_var; }
        set {
			if (_t_out_var == value)
			  return;

			if (Device != null && Device.commands != null)
				Device.commands.umsr_BlockSetBlockConfig(((uint)Id) * 200u + 0x48, 4, BitConverter.GetBytes(value));

			_t_out_var = value;
			OnPropertyChanged(new PropertyChangedEventArgs("t_out_var"));

		}
	}


    #endregion


    #region InitConnektionLists
    /// <summary>
    /// List order fixes the order of InConnectionList and OutConnectionList. The counts come out as
    /// two digital and one numeric input (time), and two digital and one numeric output (t_out).
    /// Each connection gets parentblock set to this block, and InternVariableList ends up empty.
    /// </summary>
    public void InitConnektionLists() {
      List<umsrBlockConnection> InputConnections = new List<umsrBlockConnection>();
      List<umsrBlockConnection> OutputConnections = new List<umsrBlockConnection>();
      List<umsrInternVarDesc> internalVariables = new List<umsrInternVarDesc>();


      InputConnections.Add(In_Connection);
      InputConnections.Add(Reset_Connection);
      InputConnections.Add(Time_Connection);

      OutputConnections.Add(Out_OutConnection);
      OutputConnections.Add(NotOut_Connection);
      OutputConnections.Add(T_Out_OutConnection);

      NumericOutConnectionCount = OutputConnections.Where(b => (b.DataType != BlockConnectionDataTyp.dig_type)).Count();
      NumericInConnectionCout = InputConnections.Where(b => (b.DataType != BlockConnectionDataTyp.dig_type)).Count();

      DigitalOutConnectionCount = OutputConnections.Where(b => (b.DataType == BlockConnectionDataTyp.dig_type)).Count();
      DigitalInConnectionCount = InputConnections.Where(b => (b.DataType == BlockConnectionDataTyp.dig_type)).Count();

      foreach (var o in InputConnections) {
        o.parentblock = this;
      }

      foreach (var o in OutputConnections) {
        o.parentblock = this;
      }


      InConnectionList = InputConnections.ToArray();
      OutConnectionList = OutputConnections.ToArray();
      InternVariableList = internalVariables.ToArray();

    }
    #endregion

    /// <summary>
    /// Valsel 0 and 1 test bits 0 and 1 of DigiStateIn, and 2 reports whether time_var is non-zero.
    /// Any other valsel returns false and leaves val unchanged.
    /// </summary>
    public override bool GetInConValue(int valsel, ref bool val) {
      switch (valsel) {
      case 0: val = (DigiStateIn & 0x1) > 0; return true;
      case 1: val = (DigiStateIn & 0x2) > 0; return true;
      case 2: val = time_var != 0; return true;
      }
      return false;
    }
    public override bool GetInConValue(int valsel, ref int val) {
      switch (valsel) {
      case 0: val = (DigiStateIn & 0x1) > 0 ? 1 : 0; return true;
      case 1: val = (DigiStateIn & 0x2) > 0 ? 1 : 0; return true;
      case 2: val = time_var; return true;
      }
      return false;
    }
    public override bool GetInConValue(int valsel, ref float val) {
      switch (valsel) {
      case 0: val = (DigiStateIn & 0x1) > 0 ? 1 : 0; return true;
      case 1: val = (DigiStateIn & 0x2) > 0 ? 1 : 0; return true;
      case 2: val = time_var; return true;
      }
      return false;
    }

    /// <summary>
    /// An unknown valsel yields 0, the same as a low input or a zero time.
    /// </summary>
    public override double GetInConValue(int valsel) {
      switch (valsel) {
      case 0: return (DigiStateIn & 0x1) > 0 ? 1 : 0;
      case 1: return (DigiStateIn & 0x2) > 0 ? 1 : 0;
      case 2: return time_var;
      }
      return 0;
    }

    public override string GetOutLabel(int valsel) {
      switch (valsel) {
      case 0x00: return "out";
      case 0x10: return "!out";
      case 0x21: return "t_out";
      }
      return "";
    }
    public override string GetInLabel(int valsel) {
      switch (valsel) {
      case 0: return "in";
      case 1: return "reset";
      case 2: return "time";
      }
      return "";
    }
    /// <summary>
    /// Clearing uses 1 ^ 0xFFFF = 0xFFFE and 2 ^ 0xFFFF = 0xFFFD, which drop only the chosen bit
    /// among bits 0..15. Time goes through the time_var setter, so a changed value reaches the
    /// device at once; true becomes 1 ms and false 0.
    /// </summary>
    public override void SetInConValue(int valsel, bool val) {
      switch (valsel) {
			case 0: if(val) DigiStateIn |= 0x1; else DigiStateIn &= (1 ^ 0xFFFF); break;
			case 1: if (val) DigiStateIn |= 0x2; else DigiStateIn &= (2 ^ 0xFFFF); break;
			case 2: time_var = val ? 1 : 0; break;
      }
    }
    public override void SetInConValue(int valsel, int val) {
      switch (valsel) {
	  case 0: if (val != 0) DigiStateIn |= 0x1;else DigiStateIn &= (1 ^ 0xFFFF);break;
			case 1: if (val != 0) DigiStateIn |= 0x2;else DigiStateIn &= (2 ^ 0xFFFF); break;
      case 2: time_var = val; break;
      }
    }
    /// <summary>
    /// The cast truncates toward zero, so 2.9 becomes 2 ms.
    /// </summary>
    public override void SetInConValue(int valsel, float val) {
      switch (valsel) {
      case 0: if (val != 0) DigiStateIn |= 0x1; else DigiStateIn &= (1 ^ 0xFFFF); break;
      case 1: if (val != 0) DigiStateIn |= 0x2; else DigiStateIn &= (2 ^ 0xFFFF); break;
      case 2: time_var = (int)val; break;
      }
    }


    /// <summary>
    /// Pushes one input's current value to the device under DataUpdateLock, and skips the write
    /// silently if the lock is not obtained within 1000 ms. In and reset share DigiStateIn, so
    /// either valsel sends the whole DigiStateIn at DigiStateInAddrOffset, while time sends its 4
    /// bytes at time_var_memaddr. An unknown valsel sends nothing, and the finally block releases
    /// the lock.
    /// </summary>
    public override void WriteInValaue(int valsel) {
      if (!System.Threading.Monitor.TryEnter(DataUpdateLock, 1000))
        return; // Datenlock nicht erhalten.

      try {
        byte[] data = null;
        int addrOffset = 0;
		switch (valsel) { //Wandelt Block-ID + valsel auf in Buffer-Offset.
		case 0: data = BitConverter.GetBytes(DigiStateIn); addrOffset = DigiStateInAddrOffset; break;
        case 1: data = BitConverter.GetBytes(DigiStateIn); addrOffset = DigiStateInAddrOffset; break;
        case 2: data = BitConverter.GetBytes(time_var); addrOffset = time_var_memaddr; break;
        }
        if (data != null)
          Device.commands.umsr_BlockSetBlockConfig(((uint)Id) * 200u + (uint)addrOffset, (uint)data.Length, data);
      } finally {
        System.Threading.Monitor.Exit(DataUpdateLock);
      }
    }


	#region Value connections and datatypes
	/// <summary>
	/// Code 0x10 is the inverse of bit 0 of DigiStateOut, and 0x21 reports whether t_out_var is
	/// non-zero. Unknown codes return false without touching val.
	/// </summary>
	public override bool GetConValue(int valsel, ref bool val) {
      switch (valsel) {
      case 0x00: val = (DigiStateOut & 0x1) > 0; return true;
      case 0x10: val = (DigiStateOut & 0x1) == 0; return true;
      case 0x21: val = t_out_var != 0; return true;
      }
      return false;
    }
    public override bool GetConValue(int valsel, ref int val) {
      switch (valsel) {
      case 0x00: val = (DigiStateOut & 0x1) > 0 ? 1 : 0; return true;
      case 0x10: val = (DigiStateOut & 0x1) > 0 ? 0 : 1; return true;
      case 0x21: val = t_out_var; return true;
      }
      return false;
    }
    public override bool GetConValue(int valsel, ref float val) {
      switch (valsel) {
      case 0x00: val = (DigiStateOut & 0x1) > 0 ? 1 : 0; return true;
      case 0x10: val = (DigiStateOut & 0x1) > 0 ? 0 : 1; return true;
      case 0x21: val = t_out_var; return true;
      }
      return false;
    }
    public override BlockConnectionDataTyp GetOutConnectionDataTyp(int valsel) {
      switch (valsel) {
      case 0x00: return BlockConnectionDataTyp.dig_type;
      case 0x10: return BlockConnectionDataTyp.dig_type;
      case 0x21: return BlockConnectionDataTyp.int_type;
      }
      return BlockConnectionDataTyp.No;
    }
    /// <summary>
    /// Inputs 0 (in) and 1 (reset) are digital and input 2 (time) is an integer.
    /// </summary>
    public override BlockConnectionDataTyp GetInConnectionDataTyp(int valsel) {
      // Besides 0, 1 and 2, the codes 0x10 and 0x11 are also answered as digital, and every other
      // code gives No.
      switch (valsel) {
      case 0x00: return BlockConnectionDataTyp.dig_type;
      case 0x10: return BlockConnectionDataTyp.dig_type;
      case 0x01: return BlockConnectionDataTyp.dig_type;
      case 0x11: return BlockConnectionDataTyp.dig_type;
      case 0x02: return BlockConnectionDataTyp.int_type;
      }
      return BlockConnectionDataTyp.No;
    }
    #endregion

  }
}
