/*
 * Models one moving-average filter block of a device, keeping its four 4-byte values (x, y, param,
 * time) and the source links of its four inputs as a local copy. Raw records are parsed by
 * InitBlockDetails, refreshed by BlockDataDetailsUpdate and rebuilt in the same byte order by
 * GetBlockDetails. Property setters and WriteInValaue push single values to the device at Id * 200
 * plus the value's offset. The GetInConValue, GetConValue and SetInConValue overloads translate
 * these values to and from bool, int and float views, chosen by valsel 0 to 3 for inputs and 33
 * for the output. Each constructor calls SetDefaults first, so metadata and connection lists exist
 * before a record or ExtCode is applied.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using valleLia.umsrSystem;

namespace valleLia.Blocks
{

  public class umsrBlock_Analogwertverarbeitung_Zeit_Filter : umsrBlock
  {
    #region Blockverbindungs- Deklarationen

    /// <summary>
    /// InIndex is the valsel used by the switch methods below: reset 0, x 1, param 2, time 3. The
    /// reset input has no field of its own and lives in bit 0 of DigiStateIn, as its BindingVar
    /// names.
    /// </summary>
    public umsrBlockConnection Reset_Connection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = "Bei steigender Flanke wird die Vergangenheit gelöscht.", RisingEdgeIn = true, BindingVar = "DigiStateIn_Bit0", BindingConnectionVar = "Reset_Connection", InIndex = 0, IsIn = true, Label = "reset" };
    public umsrBlockConnection X_Connection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.float_type, DefaultValue = "0", Desc = "Eingangswert", BindingVar = "x_var", BindingConnectionVar = "X_Connection", InIndex = 1, IsIn = true, Label = "x" };
    public umsrBlockConnection Param_Connection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.int_type, DefaultValue = "0", Desc = "Filterlänge (0 .. 500)", BindingVar = "param_var", BindingConnectionVar = "Param_Connection", InIndex = 2, IsIn = true, Label = "param" };
    public umsrBlockConnection Time_Connection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.int_type, DefaultValue = "0", Desc = "Aktualisierungsintervall in ms.", BindingVar = "time_var", BindingConnectionVar = "Time_Connection", InIndex = 3, IsIn = true, Label = "time" };
    /// <summary>
    /// The single output uses valsel 33, the only case that GetConValue, GetOutLabel and
    /// GetOutConnectionDataTyp accept.
    /// </summary>
    public umsrBlockConnection Y_OutConnection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.float_type, DefaultValue = "0", BindingConnectionVar = "Y_OutConnection", Desc = "Ausgangswert", BindingVar = "y_var", InIndex = 33, IsIn = false, Label = "y" };
    #endregion

    #region Blockinterne Variablen
    /// <summary>
    /// Each *_memaddr is the byte offset of its value inside the block's window, so x_var for Id 3
    /// sits at 3 * 200 + 68 = 668. WriteInValaue reads these fields, while the property setters
    /// repeat the same offsets as literals, so both places must change together.
    /// </summary>
    private float _x_var;
    public int x_var_memaddr = 68;
    private float _y_var;
    public int y_var_memaddr = 72;
    private int _param_var;
    public int param_var_memaddr = 76;
    private int _time_var;
    public int time_var_memaddr = 80;
    #endregion

    /// <summary>
    /// Builds a block from defaults only, without setting an Id or reading a record.
    /// </summary>
    public umsrBlock_Analogwertverarbeitung_Zeit_Filter(umsrDevice dev) : base(dev)
    {
      SetDefaults();

    }
    /// <summary>
    /// SetDefaults already runs InitByExtCode once with the default ExtCode; it runs again after
    /// the given ExtCode is stored so that code takes effect.
    /// </summary>
    public umsrBlock_Analogwertverarbeitung_Zeit_Filter(umsrDevice dev, byte id, int ExtCode = 0) : base(dev)
    {
      Id = id;
      SetDefaults();
      this.MetaInfo.ExtCode = ExtCode;
      InitByExtCode();
    }
    /// <summary>
    /// Rebuilds a block from the raw record ba: defaults first, then the base BlockInit on the
    /// record, then InitByExtCode on the resulting state.
    /// </summary>
    public umsrBlock_Analogwertverarbeitung_Zeit_Filter(umsrDevice dev, byte id, byte[] ba) : base(dev)
    {
      Id = id;
      SetDefaults();
      this.BlockInit(id, ba);
      this.InitByExtCode();
    }
    /// <summary>
    /// Resets names, metadata and inputs and rebuilds the connection lists; Format 3 makes
    /// GetBlockValueText round y to three decimals.
    /// </summary>
    public void SetDefaults()
    {
      // DataLength is the live data from record offset 60: 8 state bytes and the four 4-byte
      // values (bytes 60..83). The connection bytes follow it.
      DataLength = 24;
      //Required Fields
      BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_ANALOGWERTVERARBEITUNG;
      BlockName = "Analogwertverarbeitung";
      BlockLabel = "av";
      BlockDesc = "Funktionsgruppe zur Verarbeitung analoger Signale";

      FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ANALOGWERTVERARBEITUNG_ZEIT_FILTER;
      this.Name = "Zeit Filter";
      this.Desc = "Gleitender Mittelwert. \ny = ( x(t-1) * param +x) / (param +1)\nAktualisierungszeit in ms kann als Parameter vorgegeben werden.";
      this.Label = "tfi";
      this.SymbolFile = "block_image2/an_filter_zeitl.png";
      this.ValueVataTyp = 3;

      //default values
      this.MetaInfo.Format = 3;
      this.MetaInfo.Name = "";
      this.MetaInfo.PosX = 0;
      this.MetaInfo.PosY = 0;
      this.MetaInfo.ImgAlt = 0;
      this.MetaInfo.SizeY = 100;
      this.MetaInfo.Category = "";
      this.MetaInfo.Unit = "";
      this.MetaInfo.Setting = 0xFFFF;
      // DigiStateIn 0 clears bit 0, so the reset input starts low.
      Param = 0;
      DigiStateIn = (ushort)0;
      
      InitConnektionLists();
      InitByExtCode();      

    }

    #region Blockdaten Initialisierung
    /// <summary>
    /// Initialisierung der blockspezifischen Daten im Umsr- Block
    /// 
    /// 
    /// </summary>
    /// <param name="id"></param>
    /// <param name="ba"></param>
    /// <param name="pos"></param>
    public override void InitBlockDetails(byte id, byte[] ba, ref int pos)
    {
      // Reads the values in the fixed order x, y, param, time, each 4 bytes in BitConverter's
      // machine byte order, then the input links, so pos moves 16 bytes for values and 8 for
      // links. Values go straight to the backing fields, so nothing is sent to the device and no
      // PropertyChanged is raised.
      this._x_var = BitConverter.ToSingle(ba, pos); pos += 4;
      this._y_var = BitConverter.ToSingle(ba, pos); pos += 4;
      this._param_var = BitConverter.ToInt32(ba, pos); pos += 4;
      this._time_var = BitConverter.ToInt32(ba, pos); pos += 4;
      // Only the four inputs carry a source pair here, eight bytes in all.
      this.Reset_Connection.BlockId = ba[pos]; pos += 1;
      this.Reset_Connection.ValSel = ba[pos]; pos += 1;
      this.X_Connection.BlockId = ba[pos]; pos += 1;
      this.X_Connection.ValSel = ba[pos]; pos += 1;
      this.Param_Connection.BlockId = ba[pos]; pos += 1;
      this.Param_Connection.ValSel = ba[pos]; pos += 1;
      this.Time_Connection.BlockId = ba[pos]; pos += 1;
      this.Time_Connection.ValSel = ba[pos]; pos += 1;
    }
    /// <summary>
    /// Kreuzweise aktuallisierung der blockinternen Datenbank
    /// </summary>
    /// <param name="ba"></param>
    /// <param name="pos"></param>
    public override void BlockDataDetailsUpdate(byte[] ba, ref int pos)
    {
      // Unlike the property setters, this refresh writes the backing fields directly, so a value
      // read from the device is not echoed back through umsr_BlockSetBlockConfig. PropertyChanged
      // fires only for values that differ. Connection bytes are not read here, so pos ends only 16
      // bytes further.
      int varint;
      float varfloat;
      varfloat = BitConverter.ToSingle(ba, pos); pos += 4;
      if (this._x_var != varfloat)
      {
        this._x_var = varfloat;
        OnPropertyChanged(new PropertyChangedEventArgs("x_var"));
      }
      varfloat = BitConverter.ToSingle(ba, pos); pos += 4;
      if (this._y_var != varfloat)
      {
        this._y_var = varfloat;
        OnPropertyChanged(new PropertyChangedEventArgs("y_var"));
      }
      varint = BitConverter.ToInt32(ba, pos); pos += 4;
      if (this._param_var != varint)
      {
        this._param_var = varint;
        OnPropertyChanged(new PropertyChangedEventArgs("param_var"));
      }
      varint = BitConverter.ToInt32(ba, pos); pos += 4;
      if (this._time_var != varint)
      {
        this._time_var = varint;
        OnPropertyChanged(new PropertyChangedEventArgs("time_var"));
      }
    }
    /// <summary>
    /// Aufbau eines Byarrays aus den Blockspezifischen Einstellungen.
    /// Die Reihenfolge muss sich hierbei an dem Firmwareaufbau orientieren.
    /// </summary>
    /// <param name="id"></param>
    /// <param name="ba"></param>
    /// <param name="pos"></param>
    public override void GetBlockDetails(byte id, byte[] ba, ref int pos)
    {
      byte[] valuba;


      // Writes the exact inverse of InitBlockDetails, 24 bytes from pos; ba must hold pos + 24
      // bytes or the copy and index writes throw. Reordering any line breaks the round trip with
      // InitBlockDetails.
      valuba = BitConverter.GetBytes(this.x_var);
      Buffer.BlockCopy(valuba, 0, ba, pos, valuba.Length); pos += 4;
      valuba = BitConverter.GetBytes(this.y_var);
      Buffer.BlockCopy(valuba, 0, ba, pos, valuba.Length); pos += 4;
      valuba = BitConverter.GetBytes(this.param_var);
      Buffer.BlockCopy(valuba, 0, ba, pos, valuba.Length); pos += 4;
      valuba = BitConverter.GetBytes(this.time_var);
      Buffer.BlockCopy(valuba, 0, ba, pos, valuba.Length); pos += 4;
      ba[pos] = this.Reset_Connection.BlockId; pos += 1;
      ba[pos] = this.Reset_Connection.ValSel; pos += 1;
      ba[pos] = this.X_Connection.BlockId; pos += 1;
      ba[pos] = this.X_Connection.ValSel; pos += 1;
      ba[pos] = this.Param_Connection.BlockId; pos += 1;
      ba[pos] = this.Param_Connection.ValSel; pos += 1;
      ba[pos] = this.Time_Connection.BlockId; pos += 1;
      ba[pos] = this.Time_Connection.ValSel; pos += 1;
    }
    #endregion

    #region Blockparameter

    /// <summary>
    /// A different value is first sent as 4 bytes to offset 68 of this block's window, then stored
    /// and announced with PropertyChanged. Without a Device or commands only the local copy
    /// changes. Setting an equal value does nothing, so no device traffic and no event.
    /// </summary>
    public float x_var
    {
      get => _x_var;

      set
      {
        if (_x_var != value)
        {
          if (Device != null)
            if (Device.commands != null)
              Device.commands.umsr_BlockSetBlockConfig((uint)(this.Id * 200 + 68), 4, BitConverter.GetBytes(value));

          _x_var = value;
          OnPropertyChanged(new PropertyChangedEventArgs("x_var"));
        }
      }
    }

    /// <summary>
    /// Same pattern as x_var at offset 72. Although y is the output, this setter still writes it to
    /// the device.
    /// </summary>
    public float y_var
    {
      get => _y_var;

      set
      {
        if (_y_var != value)
        {
          if (Device != null)
            if (Device.commands != null)
              Device.commands.umsr_BlockSetBlockConfig((uint)(this.Id * 200 + 72), 4, BitConverter.GetBytes(value));

          _y_var = value;
          OnPropertyChanged(new PropertyChangedEventArgs("y_var"));
        }
      }
    }

    /// <summary>
    /// Same pattern at offset 76. Values outside the range in Param_Connection's Desc are passed on
    /// unchanged, since nothing here clamps them.
    /// </summary>
    public int param_var
    {
      get => _param_var;

      set
      {
        if (_param_var != value)
        {
          if (Device != null)
            if (Device.commands != null)
              Device.commands.umsr_BlockSetBlockConfig((uint)(this.Id * 200 + 76), 4, BitConverter.GetBytes(value));

          _param_var = value;
          OnPropertyChanged(new PropertyChangedEventArgs("param_var"));
        }
      }
    }

    /// <summary>
    /// Same pattern at offset 80 for the update interval in ms, sent without any check.
    /// </summary>
    public int time_var
    {
      get => _time_var;

      set
      {
        if (_time_var != value)
        {
          if (Device != null)
            if (Device.commands != null)
              Device.commands.umsr_BlockSetBlockConfig((uint)(this.Id * 200 + 80), 4, BitConverter.GetBytes(value));

          _time_var = value;
          OnPropertyChanged(new PropertyChangedEventArgs("time_var"));
        }
      }
    }
    #endregion

    #region Connection Implementation
    /// <summary>
    /// Initialisierung der Schnittstellenlisten.
    /// Die Inputindex und Outputindex haben nur Einfluss auf die Ergechnisse der 
    /// BlockInterface-definierten Getter und Setter-Methoden.
    /// Die Variablen selbst werden über Ihre direkte Verknüpfung gesetzt bzw abgerufen.
    /// Die Verknüpfungsliste legt jedoch fest, welche On/PropertyChanged events ausgelöst werden, wenn eine abhängigkeit besteht.
    /// </summary>
    public void InitConnektionLists()
    {
      // List order is the valsel order 0 to 3. With these declarations the counts come to 3
      // numeric and 1 digital inputs, and 1 numeric and 0 digital outputs. InternVariableList
      // stays empty.
      List<umsrBlockConnection> _InArray = new List<umsrBlockConnection>();
      List<umsrBlockConnection> _OutArray = new List<umsrBlockConnection>();
      List<umsrInternVarDesc> _LocalVarsArray = new List<umsrInternVarDesc>();
      _InArray.Add(Reset_Connection);
      _InArray.Add(X_Connection);
      _InArray.Add(Param_Connection);
      _InArray.Add(Time_Connection);


      _OutArray.Add(Y_OutConnection);
      NumericOutConnectionCount = _OutArray.Where(b => b.DataType != BlockConnectionDataTyp.dig_type).Count();
      NumericInConnectionCout = _InArray.Where(b => b.DataType != BlockConnectionDataTyp.dig_type).Count();
      DigitalOutConnectionCount = _OutArray.Where(b => b.DataType == BlockConnectionDataTyp.dig_type).Count();
      DigitalInConnectionCount = _InArray.Where(b => b.DataType == BlockConnectionDataTyp.dig_type).Count();

      // parentblock links each connection back to this block.
      foreach (umsrBlockConnection cp in _InArray) { cp.parentblock = this; }
      foreach (umsrBlockConnection cp in _OutArray) { cp.parentblock = this; }
      InConnectionList = _InArray.ToArray();
      OutConnectionList = _OutArray.ToArray();
      InternVariableList = _LocalVarsArray.ToArray();
    }
    #region Input Connection Get- Values
    //boolean Variable
    public override bool GetInConValue(int valsel, ref bool val)
    {
      // Any non-zero value reads as true, e.g. x = 0.2 gives true. An unknown valsel returns false
      // and leaves val unchanged.
      switch (valsel)
      {
        case 0:
          val = (DigiStateIn & 0x0001) != 0;
          return true;
        case 1:
          val = this.x_var == 0 ? false : true;
          return true;
        case 2:
          val = this.param_var == 0 ? false : true;
          return true;
        case 3:
          val = this.time_var == 0 ? false : true;
          return true;
        default:
          return false;
      }
    }
    //int Variable
    public override bool GetInConValue(int valsel, ref int val)
    {
      // The cast truncates x toward zero, so 2.9 gives 2 and -2.9 gives -2.
      switch (valsel)
      {
        case 0:
          val = ((DigiStateIn & 0x0001) == 0) ? 0 : 1;
          return true;
        case 1:
          val = (int)this.x_var;
          return true;
        case 2:
          val = this.param_var;
          return true;
        case 3:
          val = this.time_var;
          return true;
        default:
          return false;
      }
    }
    //float Variable
    public override bool GetInConValue(int valsel, ref float val)
    {
      switch (valsel)
      {
        case 0:
          val = ((DigiStateIn & 0x0001) == 0) ? 0.0f : 1.0f;
          return true;
        case 1:
          val = (float)this.x_var;
          return true;
        case 2:
          val = (float)this.param_var;
          return true;
        case 3:
          val = (float)this.time_var;
          return true;
        default:
          return false;
      }
    }
    //Visio Variable
    public override double GetInConValue(int valsel)
    {
      // Unlike the ref overloads, this one cannot tell an unknown valsel apart from a real 0.0.
      switch (valsel)
      {
        case 0:
          return ((DigiStateIn & 0x0001) == 0) ? 0.0 : 1.0;
        case 1:
          return (double)this.x_var;
        case 2:
          return (double)this.param_var;
        case 3:
          return (double)this.time_var;
        default:
          return 0.0;
      }
    }

    #endregion

    #region Output Connection Get- Values
    //boolean Variable
    public override bool GetConValue(int valsel, ref bool val)
    {
      // Only valsel 33 (y) is an output; any other valsel returns false with val untouched.
      switch (valsel)
      {
        case 33:
          val = this.y_var == 0 ? false : true;
          return true;
        default:
          return false;
      }
    }
    //int Variable
    public override bool GetConValue(int valsel, ref int val)
    {
      switch (valsel)
      {
        case 33:
          // Truncates toward zero, so y = -1.7 gives -1.
          val = (int)this.y_var;
          return true;
        default:
          break;
      }
      return false;
    }//float Variable
    public override bool GetConValue(int valsel, ref float val)
    {
      switch (valsel)
      {
        case 33:
          val = (float)this.y_var;
          return true;
        default:
          return false;
      }
    }
    #endregion

    #region Output Connection Connection data type
    /// <summary>
    /// These types must agree with the DataType of the declared connections.
    /// </summary>
    public override BlockConnectionDataTyp GetOutConnectionDataTyp(int valsel)
    {
      switch (valsel)
      {
        case 33:
          return BlockConnectionDataTyp.float_type;
        default:
          return BlockConnectionDataTyp.No;
      }
    }
    public override BlockConnectionDataTyp GetInConnectionDataTyp(int valsel)
    {
      switch (valsel)
      {
        case 0:
          return BlockConnectionDataTyp.dig_type;
        case 1:
          return BlockConnectionDataTyp.float_type;
        case 2:
        case 3:
          return BlockConnectionDataTyp.int_type;
        default:
          return BlockConnectionDataTyp.No;
      }
    }
    #endregion

    #region Input Connection Labeltext
    /// <summary>
    /// Ausgangsverbindung
    /// Rückgabe des Verbindungslabeltext der Ausgangsverbindung mit dem angegeben ValSel-Wert, leer wenn nicht vorhanden
    /// </summary>
    /// <param name="valsel">Ausgangs- Index-Selektor</param>
    /// <returns>gefundee Zeichenkette als string. Leerer string wenn nicht vorhanden</returns>
    public override string GetOutLabel(int valsel)
    {
      switch (valsel)
      {
        case 33:
          return "y";
        default:
          return "";
      }
    }
    /// <summary>
    /// Eingangsverbindung
    /// Rückgabe des Verbindungslabeltext der Eingangsverbindung mit dem angegeben ValSel-Wert, leer wenn nicht vorhanden
    /// </summary>
    /// <param name="valsel">Eingangs- Index-Selektor</param>
    /// <returns>gefundee Zeichenkette als string. Leerer string wenn nicht vorhanden</returns>
    public override string GetInLabel(int valsel)
    {
      switch (valsel)
      {
        case 0:
          return "reset";
        case 1:
          return "x";
        case 2:
          return "param";
        case 3:
          return "time";
        default:
          return "";
      }
    }
    #endregion

    #region Input Connection Setter- Methods
    public override void SetInConValue(int valsel, bool val)
    {
      // valsel 0 only sets or clears bit 0 of DigiStateIn locally, where the 0xFFFE mask clears
      // just that bit; it reaches the device only through WriteInValaue(0). Cases 1 to 3 go
      // through the property setters, so they are sent at once when a device is present. An
      // unknown valsel is ignored.
      switch (valsel)
      {
        case 0:
          if (val)
            DigiStateIn |= 0x0001;
          else
            DigiStateIn &= 0xFFFE;
          break;
        case 1:
          this.x_var = val ? 1 : 0;
          break;
        case 2:
          this.param_var = val ? 1 : 0;
          break;
        case 3:
          this.time_var = val ? 1 : 0;
          break;
      }
    }
    public override void SetInConValue(int valsel, int val)
    {
      switch (valsel)
      {
        // Any non-zero int sets the reset bit, e.g. 5 sets it and 0 clears it.
        case 0:
          if (val != 0)
            DigiStateIn |= 0x0001;
          else
            DigiStateIn &= 0xFFFE;
          break;
        case 1:
          this.x_var = val;
          break;
        case 2:
          this.param_var = val;
          break;
        case 3:
          this.time_var = val;
          break;
      }
    }
    public override void SetInConValue(int valsel, float val)
    {
      switch (valsel)
      {  
        case 0:
          if (val != 0)
            DigiStateIn |= 0x0001;
          else
            DigiStateIn &= 0xFFFE;
          break;
        case 1:
          this.x_var = (float)val;
          break;
        case 2:
          // The float is truncated to int, so 2.7 becomes param 2.
          this.param_var = (int)val;
          break;
        case 3:
          this.time_var = (int)val;
          break;
      }
    }

    public override void WriteInValaue(int valsel)
    {
      // Waits up to 1000 ms for DataUpdateLock; if the lock is not taken, nothing is sent and no
      // error is reported. An unknown valsel leaves valsendba null and sends nothing. DigiStateIn
      // is sent with as many bytes as BitConverter yields for its type, while x, param and time
      // take 4 bytes each.
      if (Monitor.TryEnter(DataUpdateLock, 1000))
      {
        try
        {
          byte[] valsendba = null;
          int addrOffset = 0;
          switch (valsel)
          {
            case 0:
              valsendba = BitConverter.GetBytes(DigiStateIn);
              addrOffset = this.DigiStateInAddrOffset;
              break;
            case 1:
              valsendba = BitConverter.GetBytes(this.x_var);
              addrOffset = this.x_var_memaddr;
              break;
            case 2:
              valsendba = BitConverter.GetBytes(this.param_var);
              addrOffset = this.param_var_memaddr;
              break;
            case 3:
              valsendba = BitConverter.GetBytes(this.time_var);
              addrOffset = this.time_var_memaddr;
              break;

          }

          if (valsendba != null)
          {
            // The address is Id * 200 plus the chosen offset, e.g. param for Id 2 goes to 2 * 200
            // + 76 = 476.
            Device.commands.umsr_BlockSetBlockConfig((uint)(this.Id * 200 + addrOffset), (uint)valsendba.Length, valsendba);
          }
        }
        finally { Monitor.Exit(DataUpdateLock); }
      }
    }
    #endregion
    #endregion
    public override string GetBlockValueText()
    {
      // Rounds y as a double to MetaInfo.Format decimals, e.g. 2.34567 with Format 3 gives 2.346.
      // Math.Round throws if Format is outside 0 to 15, and ToString uses the current culture's
      // decimal separator.
      return (Math.Round(this.y_var, this.MetaInfo.Format)).ToString();
    }
  }
}
