/*
 * Holds the host-side state of one device block that its Desc describes as switching the output on
 * for a set time, with input in, an integer time and outputs out and its inverse. No timing
 * happens in this class. The in bit sits in bit 0 of DigiStateIn, the outputs are read from bit 0
 * of DigiStateOut, and a changed time_var is sent to the device at Id * 200 + 0x44. Constructors
 * run SetDefaults, which builds the connection arrays, before InitByExtCode. InitBlockDetails
 * reads the 8-byte record that GetBlockDetails writes, and BlockDataDetailsUpdate refreshes only
 * time_var from status data.
 */
using System.ComponentModel.Design;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using valleLia.umsrSystem;

namespace valleLia.Blocks {
  public class umsrBlock_Digitale_Grundfunktionen_Wischrelais : umsrBlock {
    public umsrBlockConnection In_Connection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = "Eingangssignal, schaltet den Ausgang für die angegebene Zeit ein. \nWenn das Signal vor Ablauf der Zeit ausgeschaltet wird, wird der Ausgang sofort ausgeschaltet. ", BindingVar = "DigiStateIn_Bit0",BindingConnectionVar="In_Connection", InIndex = 0, IsIn = true, Label = "in" };
    /// <summary>
    /// Here time is input valsel 1, so every valsel switch below uses 0 for in and 1 for time.
    /// </summary>
    public umsrBlockConnection Time_Connection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.int_type, DefaultValue = "500", Desc = "Zeit in ms", BindingVar = "time_var",BindingConnectionVar="Time_Connection", InIndex = 1, IsIn = true, Label = "time" };
    public umsrBlockConnection Out_OutConnection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = "Ausgangsimpuls", BindingVar = "DigiStateIOut",BindingConnectionVar="Out_OutConnection", InIndex = 0, IsIn = false, Label = "out" };
    /// <summary>
    /// InIndex 0 and 16 are the output codes 0x00 and 0x10. Both outputs bind DigiStateIOut, and
    /// the second is marked IsNot.
    /// </summary>
    public umsrBlockConnection NotOut_Connection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = "NICHT  Ausgangsimpuls", IsNot=true, BindingVar = "DigiStateIOut",BindingConnectionVar="NotOut_Connection", CanInSet = true, InIndex = 16, IsIn = false, Label = "! out" };

    /// <summary>
    /// Starts at 500 to match the time input's DefaultValue, until a record or status update
    /// replaces it. Because the setter skips equal values, setting 500 at that point sends nothing
    /// to the device.
    /// </summary>
    private int _time_var = 500;

		#region Create + init

		/// <summary>
		/// This is time_var's offset in the block's device area. WriteInValaue adds it to Id * 200,
		/// and the setter uses the same 0x44 as a literal.
		/// </summary>
		public int time_var_memaddr = 0x44;



		public umsrBlock_Digitale_Grundfunktionen_Wischrelais(umsrDevice dev) : base(dev) {
		  SetDefaults();
		}


    /// <summary>
    /// MetaInfo.ExtCode is set only after SetDefaults, so InitByExtCode runs once more here.
    /// </summary>
    public umsrBlock_Digitale_Grundfunktionen_Wischrelais(umsrDevice dev, byte id, int ExtCode = 0) : base(dev) {
      Id = id;
      SetDefaults();
      MetaInfo.ExtCode = ExtCode;
      InitByExtCode();
    }

    public umsrBlock_Digitale_Grundfunktionen_Wischrelais(umsrDevice dev, byte id, byte[] ba) : base(dev) {
      Id = id;
      SetDefaults();
      BlockInit(id, ba);  //Setzt eigendliche IDs für out und in verbinungen.
      InitByExtCode();
    }

    public void SetDefaults() {
      // DataLength is the live data from record offset 60: 8 state bytes and the 4-byte time_var
      // (bytes 60..71). The connection bytes follow it.
      DataLength = 12;
      BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_DIGITALE_GRUNDFUNKTIONEN;
      BlockName = "Digitale Grundfunktionen";
      BlockLabel = "d";
      BlockDesc = "Funktionsgruppe digitaler Grundfunktionen\n Die Elemente der digitalen Grundfunktionen beruhen auf den Grundlagen der mathematischen Logik. Die Gruppe umfasst unteranderem die Logiken AND, OR, XOR, NAND, ...";
      FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_DIGITALE_GRUNDFUNKTIONEN_WISCHRELAIS;
      Name = "Wischrelais";
      Desc = "Wenn eine Signal anliegt, wird der Ausgang für die angegebene Zeit eingeschaltet.";
      Label = "wR";
      SymbolFile = "block_image/dgs_wischrelaisimpulsausgabe.png";
      ValueVataTyp = 0x00;
      MetaInfo.Format = 3; //0 normal 1 hex;
      MetaInfo.Name = "";  //Name wird auch angezeigt, wenn NameAvailable = false.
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
    /// Reads time_var as an Int32, then the BlockId/ValSel pairs for in and time, which advances
    /// pos by 8 in the order GetBlockDetails writes them. The backing field is set directly, so
    /// there is no device command and no PropertyChanged.
    /// </summary>
    public override void InitBlockDetails(byte id, byte[] ba, ref int pos) {

      _time_var = BitConverter.ToInt32(ba, pos);
      pos += 4;


			In_Connection.BlockId = ba[pos++];
      In_Connection.ValSel = ba[pos++];
      Time_Connection.BlockId = ba[pos++];
      Time_Connection.ValSel = ba[pos++];
    }


    // Wird bei Statusupdate aus Protokoll nur intern genutzt. Setzt/wertet keine externen Variablen.
    // Alle.
    public override void BlockDataDetailsUpdate(byte[] ba, ref int pos) {
      // Only the 4-byte time_var is taken from status data, and PropertyChanged fires only when it
      // differs.
      Int32 new_val = 0;
      new_val = BitConverter.ToInt32(ba, pos); pos += 4; if (_time_var != new_val) { _time_var = new_val; OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("time_var")); }

		}

    /// <summary>
    /// Writes 4 bytes of time_var and then the two input BlockId/ValSel pairs, 8 bytes from pos in
    /// all. The id argument is not read.
    /// </summary>
    public override void GetBlockDetails(byte id, byte[] ba, ref int pos) {
      // id eigendlich nicht mehr nötig, aber für jetzt noch Flaggezeichen, wenn 0 an ursprungstelle, dann alle blöcke holen, da neue anfrage.

      byte[] ctemp = BitConverter.GetBytes(time_var);
      Buffer.BlockCopy(ctemp, 0, ba, pos, ctemp.Length); pos += 4;



			ba[pos++] = In_Connection.BlockId;
      ba[pos++] = In_Connection.ValSel;
      ba[pos++] = Time_Connection.BlockId;
      ba[pos++] = Time_Connection.ValSel;

    }


      /// <summary>
      /// A changed value is sent first to Id * 200 + 0x44 when Device and its commands exist; for
      /// block 5 that is 1000 + 68 = 1068. The value is then stored and announced. An equal value
      /// does nothing.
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


    #endregion


    #region InitConnektionLists
    /// <summary>
    /// The lists give one numeric input (time), one digital input and two digital outputs, so
    /// NumericOutConnectionCount becomes 0. The internal variable list stays empty.
    /// </summary>
    public void InitConnektionLists() {
      List<umsrBlockConnection> InputConnections = new List<umsrBlockConnection>();
      List<umsrBlockConnection> OutputConnections = new List<umsrBlockConnection>();
      List<umsrInternVarDesc> internalVariables = new List<umsrInternVarDesc>();


      InputConnections.Add(In_Connection);
      InputConnections.Add(Time_Connection);

      OutputConnections.Add(Out_OutConnection);
      OutputConnections.Add(NotOut_Connection);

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
    /// Valsel 0 is bit 0 of DigiStateIn, and 1 reports whether time_var is non-zero. Other codes
    /// return false and leave val as it was.
    /// </summary>
    public override bool GetInConValue(int valsel, ref bool val) {
      switch (valsel) {
      case 0: val = (DigiStateIn & 0x1) > 0; return true;
      case 1: val = time_var != 0; return true;
      }
      return false;
    }
    public override bool GetInConValue(int valsel, ref int val) {
      switch (valsel) {
      case 0: val = (DigiStateIn & 0x1) > 0 ? 1 : 0; return true;
      case 1: val = time_var; return true;
      }
      return false;
    }
    public override bool GetInConValue(int valsel, ref float val) {
      switch (valsel) {
      case 0: val = (DigiStateIn & 0x1) > 0 ? 1 : 0; return true;
      case 1: val = time_var; return true;
      }
      return false;
    }

    /// <summary>
    /// An unknown valsel returns 0.
    /// </summary>
    public override double GetInConValue(int valsel) {
      switch (valsel) {
      case 0: return (DigiStateIn & 0x1) > 0 ? 1 : 0;
      case 1: return time_var;
      }
      return 0;
    }

    public override string GetOutLabel(int valsel) {
      switch (valsel) {
      case 0x00: return "out";
      case 0x10: return "!out";
      }
      return "";
    }
    public override string GetInLabel(int valsel) {
      switch (valsel) {
      case 0: return "in";
      case 1: return "time";
      }
      return "";
    }
    /// <summary>
    /// Clearing in uses the mask 1 ^ 0xFFFF = 0xFFFE, which drops bit 0 and keeps bits 1..15. Time
    /// goes through the setter, so true sends 1 ms and false 0 ms whenever the value changes.
    /// </summary>
    public override void SetInConValue(int valsel, bool val) {
      switch (valsel) {
			case 0: if(val) DigiStateIn |= 0x1; else DigiStateIn &= (1 ^ 0xFFFF); break;
			case 1: time_var = val ? 1 : 0; break;
      }
    }
    public override void SetInConValue(int valsel, int val) {
      switch (valsel) {
	  case 0: if (val != 0) DigiStateIn |= 0x1;else DigiStateIn &= (1 ^ 0xFFFF);break;
	  case 1: time_var = val; break;
      }
    }
    /// <summary>
    /// The cast truncates, so 499.9 becomes 499 ms.
    /// </summary>
    public override void SetInConValue(int valsel, float val) {
      switch (valsel) {
      case 0: if (val != 0) DigiStateIn |= 0x1; else DigiStateIn &= (1 ^ 0xFFFF); break;
      case 1: time_var = (int)val; break;
      }
    }


    /// <summary>
    /// Sends one input to the device while holding DataUpdateLock, and gives up silently after 1000
    /// ms without the lock. In sends DigiStateIn at DigiStateInAddrOffset, time sends its 4 bytes
    /// at time_var_memaddr, and any other valsel sends nothing. The finally block releases the
    /// lock.
    /// </summary>
    public override void WriteInValaue(int valsel) {
      if (!System.Threading.Monitor.TryEnter(DataUpdateLock, 1000))
        return; // Datenlock nicht erhalten.

      try {
        byte[] data = null;
        int addrOffset = 0;
		switch (valsel) { //Wandelt Block-ID + valsel auf in Buffer-Offset.
		case 0: data = BitConverter.GetBytes(DigiStateIn); addrOffset = DigiStateInAddrOffset; break;
        case 1: data = BitConverter.GetBytes(time_var); addrOffset = time_var_memaddr; break;
        }
        if (data != null)
          Device.commands.umsr_BlockSetBlockConfig(((uint)Id) * 200u + (uint)addrOffset, (uint)data.Length, data);
      } finally {
        System.Threading.Monitor.Exit(DataUpdateLock);
      }
    }


	#region Value connections and datatypes
	/// <summary>
	/// Code 0x10 is the inverse of bit 0 of DigiStateOut. This block has no numeric output, so only
	/// 0x00 and 0x10 succeed.
	/// </summary>
	public override bool GetConValue(int valsel, ref bool val) {
      switch (valsel) {
      case 0x00: val = (DigiStateOut & 0x1) > 0; return true;
      case 0x10: val = (DigiStateOut & 0x1) == 0; return true;
      }
      return false;
    }
    public override bool GetConValue(int valsel, ref int val) {
      switch (valsel) {
      case 0x00: val = (DigiStateOut & 0x1) > 0 ? 1 : 0; return true;
      case 0x10: val = (DigiStateOut & 0x1) > 0 ? 0 : 1; return true;
      }
      return false;
    }
    public override bool GetConValue(int valsel, ref float val) {
      switch (valsel) {
      case 0x00: val = (DigiStateOut & 0x1) > 0 ? 1 : 0; return true;
      case 0x10: val = (DigiStateOut & 0x1) > 0 ? 0 : 1; return true;
      }
      return false;
    }
    /// <summary>
    /// Any code other than 0x00 and 0x10 gives No.
    /// </summary>
    public override BlockConnectionDataTyp GetOutConnectionDataTyp(int valsel) {
      switch (valsel) {
      case 0x00: return BlockConnectionDataTyp.dig_type;
      case 0x10: return BlockConnectionDataTyp.dig_type;
      }
      return BlockConnectionDataTyp.No;
    }
    /// <summary>
    /// Input 0 (in) is digital and input 1 (time) is an integer.
    /// </summary>
    public override BlockConnectionDataTyp GetInConnectionDataTyp(int valsel) {
      // Code 0x10 is also answered as digital, beside 0 and 1, and everything else gives No.
      switch (valsel) {
      case 0x00: return BlockConnectionDataTyp.dig_type;
      case 1: return BlockConnectionDataTyp.int_type;
      case 0x10: return BlockConnectionDataTyp.dig_type;
      }
      return BlockConnectionDataTyp.No;
    }
    #endregion

  }
}
