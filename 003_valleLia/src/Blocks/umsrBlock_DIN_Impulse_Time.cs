/*
 * Models one digital-input impulse timing block of a device: two digital inputs (enable, reset)
 * packed into bits 0 and 1 of DigiStateIn, one integer minimum-time input, and five measured
 * outputs (counter, t1, t2 and t delta as integers, t delta s as a float). InitBlockDetails parses
 * the block bytes, BlockDataDetailsUpdate refreshes the values from later reads, and
 * GetBlockDetails serialises them back, all following the device layout from offset 0x50. Property
 * setters push a changed value to the device at Id * 200 + offset before notifying listeners,
 * while both reading paths write the backing fields directly so device data is not echoed back.
 * The GetInConValue, SetInConValue and GetConValue overloads map enum selectors onto these fields
 * for bool, int, float and double callers.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Resources;
using System.Runtime.CompilerServices;
using System.Text;
using valleLia.Resources;
using valleLia.umsrSystem;

namespace valleLia.Blocks
{
  public class umsrBlock_DIN_Impulse_Time : umsrBlock
  {
    /// <summary>Selector values (valsel): the inputs' InIndex 0-2 (connection bytes at 0x68 + 2 * InIndex); a numeric value's ConID
    /// is 15 + its offset / 4, as in the other blocks (Min_Time at 0x64: 40, the outputs at 0x50 to 0x60: 35 to 39); status 200.</summary>
    private enum DIN_IMPULSE_TIME_Interface { ENABLE, RESET, MIN_TIME, COUNTER = 35, T1, T2, T_DELTA, T_DELTA_S, STATUS = 200 }
    /// <summary>
    /// Only OK_STAT is defined; the status output's bool form is true whenever Status differs from
    /// this zero value.
    /// </summary>
    private enum UMSRStat { OK_STAT = 0 }

    /// <summary>
    /// Applies the default settings only; Id is not assigned here.
    /// </summary>
    public umsrBlock_DIN_Impulse_Time(umsrDevice dev) : base(dev) 
    {
      SetDefaults();
    }


    public umsrBlock_DIN_Impulse_Time(umsrDevice dev, byte id, int ExtCode = 0) : base(dev)
    {
      Id = id;
      SetDefaults();
      MetaInfo.ExtCode = ExtCode;
      // SetDefaults ends with its own InitByExtCode call, made before ExtCode is set, so it runs
      // again here to apply the supplied code.
      InitByExtCode();
    }

    public umsrBlock_DIN_Impulse_Time(umsrDevice dev, byte id, byte[] ba) : base(dev) 
    {
      Id = id;
      SetDefaults();
      BlockInit( id, ba);
      // BlockInit receives the bytes read for this id; InitByExtCode runs afterwards so it sees
      // the state BlockInit produced rather than the defaults.
      InitByExtCode();
    }

    /// <summary>
    /// Resets metadata, connection definitions and values. The numeric values go through their
    /// property setters, so a later call on a block with a connected Device also writes any
    /// differing value to the device. On the first call from a constructor the backing fields
    /// already hold 0 and 100, so these assignments change nothing.
    /// </summary>
    public override void SetDefaults()
    {
      UseGPIOPin = true;
      GPIOPinDesc = "GPIO-Nr für  den Impulse-Eingang";
      UsePullConfig = true;
      DataLength = 44;
      BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_DIN;
      BlockName = API_Strings.ResourceManager.GetString("BFGroup__din__Name", API_Strings.Culture);
      BlockLabel  = "dI";
      BlockDesc = API_Strings.ResourceManager.GetString("BFGroup__din__Desc", API_Strings.Culture);

      FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_DIN_IMPULSE_TIME;
      Name = API_Strings.ResourceManager.GetString("BF_din__IMPULSE_TIME__Name", API_Strings.Culture);
      Desc = API_Strings.ResourceManager.GetString("BF_din__IMPULSE_TIME__Desc", API_Strings.Culture);
      Label = "imp t";
      SymbolFile = "block_image2/impulstime.png";
      SymbolFileOrg = "block_image2/impulstime.png";

      ValueVataTyp = 128;
      IsRealIO = true;
      MetaInfo.Format = 3;
      MetaInfo.Name = API_Strings.ResourceManager.GetString("BF_din__IMPULSE_TIME__DefaultName", API_Strings.Culture);
      MetaInfo.PosX = 0;
      MetaInfo.PosY = 0;
      MetaInfo.ImgAlt = 0;
      MetaInfo.SizeY = 100;
      MetaInfo.Unit = "";
      MetaInfo.Setting = 0xffff;
      Param = 0;
      // When ParamBitField is null the notification is skipped instead of throwing.
      ParamBitField?.AllPropertychanged();
      DigiStateIn = 0;
      DigiStateIn = 0;
      counter_var = 0;
      t1_var = 0;
      t2_var = 0;
      t_delta_var = 0;
      t_delta_s_var = 00.0f;
      // Matches both the _min_time_var initialiser and the Min_Time_Connection default text, so in
      // a fresh block this assignment is a no-op.
      min_time_var = 100;

      // Rebuilds the connection arrays and sets every input's BlockId back to 0xff, so calling
      // SetDefaults on an existing block also discards its input sources.
      InitConnektionLists();
      InitByExtCode();
    }

    /// <summary>
    /// Maps the block-specific init status codes 0x10 and 0xF0 to localised texts; any other code
    /// falls back to the base description.
    /// </summary>
    protected override string GetInitStatusDescription(byte code)
    {
      switch (code)
      {
        case 0x10:
          return API_Strings.ResourceManager.GetString("BF_din__IMPULSE_TIME__Status_FUNCTION_UNAVAILABLE", API_Strings.Culture);
        case 0xF0:
          return API_Strings.ResourceManager.GetString("BF_din__IMPULSE_TIME__Status_INPUT_GPIO_INIT_FAILED", API_Strings.Culture);
      };
      return base.GetInitStatusDescription(code);
    }

    public override bool HasEnableFunctionIn { get; set; } = true;
    /// <summary>
    /// Enable and reset share one digital-input word at var offset 0x3c as bit 0 and bit 1, so a
    /// device write for either one sends the whole word (see WriteInValaue).
    /// </summary>
    public umsrBlockConnection Enable_Connection { get; set; } = new umsrBlockConnection { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = API_Strings.ResourceManager.GetString("BF_din__IMPULSE_TIME__din__ENABLE_Desc", API_Strings.Culture), BindingVar = "DigiStateIn_Bit0", BindingConnectionVar = "Enable_Connection", InIndex = (int)DIN_IMPULSE_TIME_Interface.ENABLE, IsIn = true, Label = "enable", conection_mem_offset_addr = 0x68, var_mem_offset_addr = 0x3c, ConID = (int)DIN_IMPULSE_TIME_Interface.ENABLE };
    /// <summary>
    /// Reset is the only input in this block flagged RisingEdgeIn.
    /// </summary>
    public umsrBlockConnection Reset_Connection { get; set; } = new umsrBlockConnection { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = API_Strings.ResourceManager.GetString("BF_din__IMPULSE_TIME__din__RESET_Desc", API_Strings.Culture), RisingEdgeIn = true, BindingVar = "DigiStateIn_Bit1", BindingConnectionVar = "Reset_Connection", InIndex = (int)DIN_IMPULSE_TIME_Interface.RESET, IsIn = true, Label = "reset", conection_mem_offset_addr = 0x6a, var_mem_offset_addr = 0x3c, ConID = (int)DIN_IMPULSE_TIME_Interface.RESET };

    /// <summary>
    /// Minimum time is the only numeric input; its value sits at 0x64, directly after the five
    /// outputs, and its source pair comes after the two digital inputs' pairs.
    /// </summary>
    public umsrBlockConnection Min_Time_Connection { get; set; } = new umsrBlockConnection { DataType = BlockConnectionDataTyp.int_type, DefaultValue = "100", ShowDiagramLine = false, Desc = API_Strings.ResourceManager.GetString("BF_din__IMPULSE_TIME__nin__MIN_TIME__Desc", API_Strings.Culture), BindingVar = "min_time_var", BindingConnectionVar = "Min_Time_Connection", InIndex = (int)DIN_IMPULSE_TIME_Interface.MIN_TIME, IsIn = true, Label = "min time", conection_mem_offset_addr = 0x6c, var_mem_offset_addr = 0x64, ConID = 40};



 

    /// <summary>
    /// Each output's var_mem_offset_addr repeats the *_memaddr field beside it; the outputs sit
    /// four bytes apart from 0x50 to 0x60 and carry no source bytes.
    /// </summary>
    public int counter_var_memaddr = 0x50;
    public umsrBlockConnection Counter_OutConnection { get; set; } = new umsrBlockConnection { DataType = BlockConnectionDataTyp.int_type, DefaultValue = "0", BindingConnectionVar = "Counter_OutConnection", Desc = API_Strings.ResourceManager.GetString("BF_din__IMPULSE_TIME__nout__COUNTER__Desc", API_Strings.Culture), BindingVar = "counter_var", InIndex = (int)DIN_IMPULSE_TIME_Interface.COUNTER, IsIn = true, Label = "counter", var_mem_offset_addr = 0x50, ConID = (int)DIN_IMPULSE_TIME_Interface.COUNTER };
    public int t1_var_memaddr = 0x54;
    public umsrBlockConnection T1_OutConnection { get; set; } = new umsrBlockConnection { DataType = BlockConnectionDataTyp.int_type, DefaultValue = "0", BindingConnectionVar = "T1_OutConnection", Desc = API_Strings.ResourceManager.GetString("BF_din__IMPULSE_TIME__nout__T1__Desc", API_Strings.Culture), ShowDiagramLine = false, BindingVar = "t1_var", InIndex = (int)DIN_IMPULSE_TIME_Interface.T1, IsIn = true, Label = "t1", var_mem_offset_addr = 0x54, ConID = (int)DIN_IMPULSE_TIME_Interface.T1 };
    public int t2_var_memaddr = 0x58;
    public umsrBlockConnection T2_OutConnection { get; set; } = new umsrBlockConnection { DataType = BlockConnectionDataTyp.int_type, DefaultValue = "0", BindingConnectionVar = "T2_OutConnection", Desc = API_Strings.ResourceManager.GetString("BF_din__IMPULSE_TIME__nout__T2__Desc", API_Strings.Culture), ShowDiagramLine = false, BindingVar = "t2_var", InIndex = (int)DIN_IMPULSE_TIME_Interface.T2, IsIn = true, Label = "t2", var_mem_offset_addr = 0x58, ConID = (int)DIN_IMPULSE_TIME_Interface.T2 };
    public int t_delta_var_memaddr = 0x5c;
    public umsrBlockConnection T_Delta_OutConnection { get; set; } = new umsrBlockConnection { DataType = BlockConnectionDataTyp.int_type, DefaultValue = "0", BindingConnectionVar = "T_Delta_OutConnection", Desc = API_Strings.ResourceManager.GetString("BF_din__IMPULSE_TIME__nout__T_DELTA__Desc", API_Strings.Culture), ShowDiagramLine = false, BindingVar = "t_delta_var", InIndex = (int)DIN_IMPULSE_TIME_Interface.T_DELTA, IsIn = true, Label = "t delta", var_mem_offset_addr = 0x5c, ConID = (int)DIN_IMPULSE_TIME_Interface.T_DELTA };
    public int t_delta_s_var_memaddr = 0x60;
    public umsrBlockConnection T_Delta_S_OutConnection { get; set; } = new umsrBlockConnection { DataType = BlockConnectionDataTyp.float_type, DefaultValue = "0", BindingConnectionVar = "T_Delta_S_OutConnection", Desc = API_Strings.ResourceManager.GetString("BF_din__IMPULSE_TIME__nout__T_DELTA_S__Desc", API_Strings.Culture), ShowDiagramLine = false, BindingVar = "t_delta_s_var", InIndex = (int)DIN_IMPULSE_TIME_Interface.T_DELTA_S, IsIn = true, Label = "t delta s", var_mem_offset_addr = 0x60, ConID = (int)DIN_IMPULSE_TIME_Interface.T_DELTA_S };

    /// <summary>
    /// Backing fields. InitBlockDetails and BlockDataDetailsUpdate write them directly, which
    /// bypasses the setters and their device writes.
    /// </summary>
    private int _min_time_var = 100;
    public int min_time_var_memaddr = 0x64;

    private int _counter_var;

    private int _t1_var;

    private int _t2_var;

    private int _t_delta_var;

    private float _t_delta_s_var;

    /// <summary>
    /// Parses 30 bytes starting at pos: six 4-byte values (24 bytes) in device order 0x50 to 0x64,
    /// then three BlockId/ValSel pairs for enable, reset and min time. pos ends 30 further on, e.g.
    /// 10 becomes 40. No PropertyChanged is raised and nothing is sent to the device. If fewer than
    /// 30 bytes remain after pos, BitConverter or the array indexer throws.
    /// </summary>
    public override void InitBlockDetails(byte id, byte[] ba, ref int pos)
    {

      _counter_var = BitConverter.ToInt32(ba, pos);
      pos += 4;
      _t1_var = BitConverter.ToInt32(ba, pos);
      pos += 4;
      _t2_var = BitConverter.ToInt32(ba, pos);
      pos += 4;
      _t_delta_var = BitConverter.ToInt32(ba, pos);
      pos += 4;
      // The fifth value is read as a float, not an int; this order must stay identical to
      // GetBlockDetails and BlockDataDetailsUpdate.
      _t_delta_s_var = BitConverter.ToSingle(ba, pos);
      pos += 4;
      _min_time_var = BitConverter.ToInt32(ba, pos);
      pos += 4;

      // The source pairs follow at 0x68: BlockId then ValSel for each input, in InIndex order.
      Enable_Connection.BlockId = ba[pos];
      pos++;
      Enable_Connection.ValSel = ba[pos];
      pos++;
      Reset_Connection.BlockId = ba[pos];
      pos++;
      Reset_Connection.ValSel = ba[pos];
      pos++;
      Min_Time_Connection.BlockId = ba[pos];
      pos++;
      Min_Time_Connection.ValSel = ba[pos];
      pos++;
    }

    /// <summary>
    /// Refreshes only the six values, not the source bytes, so pos advances by 24. Each value
    /// raises PropertyChanged only when it differs, so an unchanged read produces no notifications.
    /// Fields are set directly so the new value is not written back to the device.
    /// </summary>
    public override void BlockDataDetailsUpdate(byte[] ba, ref int pos)
    {
      int a = 0;
      float f = 0;

      a = BitConverter.ToInt32(ba, pos);
      pos += 4;
      if (_counter_var != a)
      {
        _counter_var = a;
        OnPropertyChanged(new PropertyChangedEventArgs("counter_var"));
      }
      a = BitConverter.ToInt32(ba, pos);
      pos += 4;
      if (_t1_var != a)
      {
        _t1_var = a;
        OnPropertyChanged(new PropertyChangedEventArgs("t1_var"));
      }
      a = BitConverter.ToInt32(ba, pos);
      pos += 4;
      if (_t2_var != a)
      {
        _t2_var = a;
        OnPropertyChanged(new PropertyChangedEventArgs("t2_var"));
      }
      a = BitConverter.ToInt32(ba, pos);
      pos += 4;
      if (_t_delta_var != a)
      {
        _t_delta_var = a;
        OnPropertyChanged(new PropertyChangedEventArgs("t_delta_var"));
      }
      f = BitConverter.ToSingle(ba, pos);
      pos += 4;
      // Exact float comparison: any difference in value counts as a change, and a NaN read never
      // equals the stored NaN, so it notifies on each update.
      if (_t_delta_s_var != f)
      {
        _t_delta_s_var = f;
        OnPropertyChanged(new PropertyChangedEventArgs("t_delta_s_var"));
      }
      a = BitConverter.ToInt32(ba, pos);
      pos += 4;
      if (_min_time_var != a)
      {
        _min_time_var = a;
        OnPropertyChanged(new PropertyChangedEventArgs("min_time_var"));
      }


    }


    /// <summary>
    /// Inverse of InitBlockDetails: six 4-byte values, then three BlockId/ValSel pairs, 30 bytes
    /// from pos, and ba must have room for all of them. Values are read through the getters, which
    /// have no side effects.
    /// </summary>
    public override void GetBlockDetails(byte id, byte[] ba, ref int pos)
    {
      byte[] rba;
      // BitConverter.GetBytes returns 4 bytes for both int and float, so the fixed pos += 4
      // matches rba.Length.
      rba = BitConverter.GetBytes(counter_var);
      Buffer.BlockCopy(rba, 0, ba, pos, rba.Length);
      pos += 4;
      rba = BitConverter.GetBytes(t1_var);
      Buffer.BlockCopy(rba, 0, ba, pos, rba.Length);
      pos += 4;
      rba = BitConverter.GetBytes(t2_var);
      Buffer.BlockCopy(rba, 0, ba, pos, rba.Length);
      pos += 4;
      rba = BitConverter.GetBytes(t_delta_var);
      Buffer.BlockCopy(rba, 0, ba, pos, rba.Length);
      pos += 4;
      rba = BitConverter.GetBytes(t_delta_s_var);
      Buffer.BlockCopy(rba, 0, ba, pos, rba.Length);
      pos += 4;
      rba = BitConverter.GetBytes(min_time_var);
      Buffer.BlockCopy(rba, 0, ba, pos, rba.Length);
      pos += 4;


      ba[pos] = Enable_Connection.BlockId;
      pos++;
      ba[pos] = Enable_Connection.ValSel;
      pos++;
      ba[pos] = Reset_Connection.BlockId;
      pos++;
      ba[pos] = Reset_Connection.ValSel;
      pos++;
      ba[pos] = Min_Time_Connection.BlockId;
      pos++;
      ba[pos] = Min_Time_Connection.ValSel;
      pos++;
    }

    /// <summary>
    /// Bit 0 of DigiStateIn. This setter only changes the local word and notifies; WriteInValaue
    /// with ENABLE is what sends the word to the device.
    /// </summary>
    public bool digin_Enable
    {
      get { return ((DigiStateIn & (1 << 0)) != 0) ? true : false; }
      set
      {
        var x = ((DigiStateIn & (1 << 0)) != 0) ? true : false;
        if (value != x)
        {
          // Clearing uses mask 0xFFFE, which drops bit 0 and keeps bits 1 to 15, e.g. 0x0003
          // becomes 0x0002.
          if (value)
            DigiStateIn |= (1 << 0);
          else
            DigiStateIn &= 0xFFFE;
          OnPropertyChanged();
        }
      }
    }

    /// <summary>
    /// Reads bit 0 through the base DigiStateIn_Bit0. Assigning has no effect, so the value always
    /// follows DigiStateIn.
    /// </summary>
    public override bool IsEnableInSet
    {
      get
      {
        return (DigiStateIn_Bit0 != 0) ? true : false;
      }
      set
      {
      }
    }

    /// <summary>
    /// Bit 1 of DigiStateIn; mask 0xFFFD clears only that bit among the low 16, e.g. 0x0003 becomes
    /// 0x0001.
    /// </summary>
    public bool digin_Reset
    {
      get { return ((DigiStateIn & (1 << 1)) != 0) ? true : false; }
      set
      {
        var x = ((DigiStateIn & (1 << 1)) != 0) ? true : false;
        if (value != x)
        {
          if (value)
            DigiStateIn |= (1 << 1);
          else
            DigiStateIn &= 0xFFFD;
          OnPropertyChanged();
        }
      }
    }

    /// <summary>
    /// Each value setter writes 4 bytes to the device at Id * 200 + offset before it updates the
    /// field. For example, with Id 3 the counter goes to 600 + 0x50 = 680. The device write is
    /// skipped when Device or its commands are null, but the local value and notification still
    /// change.
    /// </summary>
    public int counter_var
    {
      get { return _counter_var; }
      set
      {
        if (_counter_var != value)
        {
          if ((Device != null) && (Device.commands != null))
          {
            Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 0x50, 4, BitConverter.GetBytes(value));
          }
          _counter_var = value;
          OnPropertyChanged(new PropertyChangedEventArgs("counter_var"));
        }
      }
    }

    /// <summary>
    /// Same pattern as counter_var, at offset 0x54. Setting the current value does nothing, so
    /// there is no redundant device write.
    /// </summary>
    public int t1_var
    {
      get { return _t1_var; }
      set
      {
        if (_t1_var != value)
        {
          if ((Device != null) && (Device.commands != null))
          {
            Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 0x54, 4, BitConverter.GetBytes(value));
          }
          _t1_var = value;
          OnPropertyChanged(new PropertyChangedEventArgs("t1_var"));
        }
      }
    }

    public int t2_var
    {
      get { return _t2_var; }
      set
      {
        if (_t2_var != value)
        {
          if ((Device != null) && (Device.commands != null))
          {
            Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 0x58, 4, BitConverter.GetBytes(value));
          }
          _t2_var = value;
          OnPropertyChanged(new PropertyChangedEventArgs("t2_var"));
        }
      }
    }

    public int t_delta_var
    {
      get { return _t_delta_var; }
      set
      {
        if (_t_delta_var != value)
        {
          if ((Device != null) && (Device.commands != null))
          {
            Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 0x5c, 4, BitConverter.GetBytes(value));
          }
          _t_delta_var = value;
          OnPropertyChanged(new PropertyChangedEventArgs("t_delta_var"));
        }
      }
    }

    /// <summary>
    /// Float at 0x60, sent as its 4-byte single-precision representation. Equality is exact, so
    /// values that differ only in the last bit still count as a change and trigger a write.
    /// </summary>
    public float t_delta_s_var
    {
      get { return _t_delta_s_var; }
      set
      {
        if (_t_delta_s_var != value)
        {
          if ((Device != null) && (Device.commands != null))
          {
            Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 0x60, 4, BitConverter.GetBytes(value));
          }
          _t_delta_s_var = value;
          OnPropertyChanged(new PropertyChangedEventArgs("t_delta_s_var"));
        }
      }
    }

    /// <summary>
    /// SetInConValue for MIN_TIME also goes through this setter, so an input value routed into min
    /// time is written to the device as well, at Id * 200 + 0x64; for example, Id 1 gives 300.
    /// </summary>
    public int min_time_var
    {
      get { return _min_time_var; }
      set
      {
        if (_min_time_var != value)
        {
          if ((Device != null) && (Device.commands != null))
          {
            Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 0x64, 4, BitConverter.GetBytes(value));
          }
          _min_time_var = value;
          OnPropertyChanged(new PropertyChangedEventArgs("min_time_var"));
        }
      }
    }

   
    /// <summary>
    /// Registers the three inputs and five outputs with this block, resets each input source to
    /// BlockId 0xff and ValSel 0, and derives the counts from DataType: 5 numeric outputs, 1
    /// numeric input (min time), 0 digital outputs and 2 digital inputs. No internal variables are
    /// declared, so InternVariableList is empty.
    /// </summary>
    public void InitConnektionLists()
    {
      List<umsrBlockConnection> conlist = new List<umsrBlockConnection>();
      List<umsrBlockConnection> concondlist = new List<umsrBlockConnection>();
      List<umsrInternVarDesc> varlist = new List<umsrInternVarDesc>();
      Enable_Connection.BlockId = 0xff;
      Enable_Connection.ValSel = 0;
      conlist.Add(Enable_Connection);
      Reset_Connection.BlockId = 0xff;
      Reset_Connection.ValSel = 0;
      conlist.Add(Reset_Connection);
      Min_Time_Connection.BlockId = 0xff;
      Min_Time_Connection.ValSel = 0;
      conlist.Add(Min_Time_Connection);
      concondlist.Add(Counter_OutConnection);
      concondlist.Add(T1_OutConnection);
      concondlist.Add(T2_OutConnection);
      concondlist.Add(T_Delta_OutConnection);
      concondlist.Add(T_Delta_S_OutConnection);
      NumericOutConnectionCount = concondlist.Where(b => b.DataType != BlockConnectionDataTyp.dig_type).Count();
      NumericInConnectionCout = conlist.Where(b => b.DataType != BlockConnectionDataTyp.dig_type).Count();
      DigitalOutConnectionCount = concondlist.Where(b => b.DataType == BlockConnectionDataTyp.dig_type).Count();
      DigitalInConnectionCount = conlist.Where(b => b.DataType == BlockConnectionDataTyp.dig_type).Count();

      // Each connection in both lists is tied back to this block through parentblock.
      foreach (var con in conlist)
        con.parentblock = this;
      foreach (var con in concondlist)
        con.parentblock = this;

      InConnectionList = conlist.ToArray();
      OutConnectionList = concondlist.ToArray();
      InternVariableList = varlist.ToArray();
    }

    /// <summary>
    /// Reads an input by selector 0 to 2; an unknown selector leaves val untouched and returns
    /// false. In the bool form, min time is true whenever it is non-zero.
    /// </summary>
    public override bool GetInConValue(int valsel, ref bool val)
    {
      switch (valsel)
      {
        case (int)DIN_IMPULSE_TIME_Interface.ENABLE:
          val = ((DigiStateIn & (1 << 0)) != 0) ? true : false;
          return true;
        case (int)DIN_IMPULSE_TIME_Interface.RESET:
          val = ((DigiStateIn & (1 << 1)) != 0) ? true : false;
          return true;
        case (int)DIN_IMPULSE_TIME_Interface.MIN_TIME:
          val = (min_time_var!=0);
          return true;

      }
      return false;
    }

    /// <summary>
    /// Integer form: the digital inputs give 1 or 0, and min time is returned unchanged.
    /// </summary>
    public override bool GetInConValue(int valsel, ref int val)
    {
      switch (valsel)
      {
        case (int)DIN_IMPULSE_TIME_Interface.ENABLE:
          val = ((DigiStateIn & (1 << 0)) != 0) ? 1 : 0;
          return true;
        case (int)DIN_IMPULSE_TIME_Interface.RESET:
          val = ((DigiStateIn & (1 << 1)) != 0) ? 1 : 0;
          return true;
        case (int)DIN_IMPULSE_TIME_Interface.MIN_TIME:
          val = (int)min_time_var;
          return true;

      }
      return false;

    }

    /// <summary>
    /// The float form mirrors the integer one; a min time of 100 becomes 100.0f.
    /// </summary>
    public override bool GetInConValue(int valsel, ref float val)
    {
      switch (valsel)
      {
        case (int)DIN_IMPULSE_TIME_Interface.ENABLE:
          val = ((DigiStateIn & (1 << 0)) != 0) ? 1 : 0;
          return true;
        case (int)DIN_IMPULSE_TIME_Interface.RESET:
          val = ((DigiStateIn & (1 << 1)) != 0) ? 1 : 0;
          return true;
        case (int)DIN_IMPULSE_TIME_Interface.MIN_TIME:
          val = (int)min_time_var;
          return true;

      }
      return false;

    }
    /// <summary>
    /// Returns 0 for an unknown selector, which cannot be told apart from a cleared digital input
    /// or a zero min time.
    /// </summary>
    public override double GetInConValue(int valsel)
    {
      switch (valsel)
      {
        case (int)DIN_IMPULSE_TIME_Interface.ENABLE:
          return ((DigiStateIn & (1 << 0)) != 0) ? 1 : 0;
        case (int)DIN_IMPULSE_TIME_Interface.RESET:
          return ((DigiStateIn & (1 << 1)) != 0) ? 1 : 0;
        case (int)DIN_IMPULSE_TIME_Interface.MIN_TIME:
          return (double)min_time_var;

      }
      return 0;

    }

    /// <summary>
    /// The digital inputs change only the local DigiStateIn word. Min time goes through its setter,
    /// so it also reaches the device, and a bool becomes 1 or 0, e.g. true sets a minimum of 1.
    /// </summary>
    public override void SetInConValue(int valsel, bool val)
    {
      switch (valsel)
      {
        case (int)DIN_IMPULSE_TIME_Interface.ENABLE:
          if (val)
            DigiStateIn |= (1 << 0);
          else
            DigiStateIn &= 0xFFFE;
          break;
        case (int)DIN_IMPULSE_TIME_Interface.RESET:
          if (val)
            DigiStateIn |= (1 << 1);
          else
            DigiStateIn &= 0xFFFD;
          break;
        case (int)DIN_IMPULSE_TIME_Interface.MIN_TIME:
          min_time_var = val != false ? 1 : 0;
          break;

      }
    }

    public override void SetInConValue(int valsel, int val)
    {
      switch (valsel)
      {
        case (int)DIN_IMPULSE_TIME_Interface.ENABLE:
          if (val != 0)
            DigiStateIn |= (1 << 0);
          else
            DigiStateIn &= 0xFFFE;
          break;
        case (int)DIN_IMPULSE_TIME_Interface.RESET:
          if (val != 0)
            DigiStateIn |= (1 << 1);
          else
            DigiStateIn &= 0xFFFD;
          break;
        case (int)DIN_IMPULSE_TIME_Interface.MIN_TIME:
          min_time_var =  val ;
          break;

      }
    }

    public override void SetInConValue(int valsel, float val)
    {
      switch (valsel)
      {
        case (int)DIN_IMPULSE_TIME_Interface.ENABLE:
          if (val != 0)
            DigiStateIn |= (1 << 0);
          else
            DigiStateIn &= 0xFFFE;
          break;
        case (int)DIN_IMPULSE_TIME_Interface.RESET:
          if (val != 0)
            DigiStateIn |= (1 << 1);
          else
            DigiStateIn &= 0xFFFD;
          break;
        case (int)DIN_IMPULSE_TIME_Interface.MIN_TIME:
          // The cast truncates toward zero, e.g. 99.9f gives 99 and -0.5f gives 0.
          min_time_var = (int)val;
          break;

      }

    }
    /// <summary>
    /// Pushes one input's current value to the device while holding the shared DataUpdateLock. If
    /// the lock cannot be taken within 1000 ms, the call returns without writing. Enable and reset
    /// both send the whole DigiStateIn word at DigiStateInAddrOffset, so a write for one also
    /// carries the other's current bit. Min time sends 4 bytes at 0x64. An unknown selector leaves
    /// ba null, and nothing is sent.
    /// </summary>
    public override void WriteInValaue(int valsel)
    {
      if (!System.Threading.Monitor.TryEnter(umsrBlock.DataUpdateLock, 1000))
        return;
      try
      {
        byte[] ba = null;
        int offs = 0;
        switch (valsel)
        {
          case (int)DIN_IMPULSE_TIME_Interface.ENABLE:
            ba = BitConverter.GetBytes(DigiStateIn);
            offs = DigiStateInAddrOffset;
            break;
          case (int)DIN_IMPULSE_TIME_Interface.RESET:
            ba = BitConverter.GetBytes(DigiStateIn);
            offs = DigiStateInAddrOffset;
            break;
          case (int)DIN_IMPULSE_TIME_Interface.MIN_TIME:
            ba = BitConverter.GetBytes(min_time_var);
            offs = min_time_var_memaddr;
            break;

        }
        if (ba != null)
        {
          // Uses the same Id * 200 + offset rule as the property setters; the length is the byte
          // size of whichever value was selected.
          Device.commands.umsr_BlockSetBlockConfig((uint)Id * 200 + (uint)offs, (uint)ba.Length, ba);
        }
      }
      finally
      {
        // Released in finally so that an exception from the device command does not leave the lock
        // held for other updaters.
        System.Threading.Monitor.Exit(umsrBlock.DataUpdateLock);
      }
    }

    /// <summary>
    /// Reads an output by ConID 35 to 39 or by STATUS 200. The bool form is true for any non-zero
    /// value, and for status, true means not OK.
    /// </summary>
    public override bool GetConValue(int valsel, ref bool val)
    {
      switch (valsel)
      {
        case (int)DIN_IMPULSE_TIME_Interface.COUNTER:
          val = counter_var != 0;
          return true;
        case (int)DIN_IMPULSE_TIME_Interface.T1:
          val = t1_var != 0;
          return true;
        case (int)DIN_IMPULSE_TIME_Interface.T2:
          val = t2_var != 0;
          return true;
        case (int)DIN_IMPULSE_TIME_Interface.T_DELTA:
          val = t_delta_var != 0;
          return true;
        case (int)DIN_IMPULSE_TIME_Interface.T_DELTA_S:
          val = t_delta_s_var != 0.0f;
          return true;

        case (int)DIN_IMPULSE_TIME_Interface.STATUS:
          val = Status != (int)UMSRStat.OK_STAT;
          return true;
      }
      return false;
    }

    public override bool GetConValue(int valsel, ref int val)
    {
      switch (valsel)
      {
        case (int)DIN_IMPULSE_TIME_Interface.COUNTER:
          val = counter_var;
          return true;
        case (int)DIN_IMPULSE_TIME_Interface.T1:
          val = t1_var;
          return true;
        case (int)DIN_IMPULSE_TIME_Interface.T2:
          val = t2_var;
          return true;
        case (int)DIN_IMPULSE_TIME_Interface.T_DELTA:
          val = t_delta_var;
          return true;
        case (int)DIN_IMPULSE_TIME_Interface.T_DELTA_S:
          // Truncates toward zero, e.g. a t delta s of 2.75 gives 2.
          val = (int)t_delta_s_var;
          return true;

        case (int)DIN_IMPULSE_TIME_Interface.STATUS:
          val = Status;
          return true;
      }
      return false;
    }

    public override bool GetConValue(int valsel, ref float val)
    {
      switch (valsel)
      {
        case (int)DIN_IMPULSE_TIME_Interface.COUNTER:
          val = counter_var;
          return true;
        case (int)DIN_IMPULSE_TIME_Interface.T1:
          val = t1_var;
          return true;
        case (int)DIN_IMPULSE_TIME_Interface.T2:
          val = t2_var;
          return true;
        case (int)DIN_IMPULSE_TIME_Interface.T_DELTA:
          val = t_delta_var;
          return true;
        case (int)DIN_IMPULSE_TIME_Interface.T_DELTA_S:
          val = t_delta_s_var;
          return true;

        case (int)DIN_IMPULSE_TIME_Interface.STATUS:
          val = Status;
          return true;
      }
      return false;
    }

    /// <summary>
    /// Gives the type for each output selector. STATUS is reported as int, and any other selector
    /// gives No.
    /// </summary>
    public override BlockConnectionDataTyp GetOutConnectionDataTyp(int valsel)
    {
      switch (valsel)
      {
        case (int)DIN_IMPULSE_TIME_Interface.COUNTER:
          return BlockConnectionDataTyp.int_type;
        case (int)DIN_IMPULSE_TIME_Interface.T1:
          return BlockConnectionDataTyp.int_type;
        case (int)DIN_IMPULSE_TIME_Interface.T2:
          return BlockConnectionDataTyp.int_type;
        case (int)DIN_IMPULSE_TIME_Interface.T_DELTA:
          return BlockConnectionDataTyp.int_type;
        case (int)DIN_IMPULSE_TIME_Interface.T_DELTA_S:
          return BlockConnectionDataTyp.float_type;

        case (int)DIN_IMPULSE_TIME_Interface.STATUS:
          return BlockConnectionDataTyp.int_type;
      }
      return BlockConnectionDataTyp.No;
    }

    /// <summary>
    /// Gives the type for each input selector, matching the DataType of the three input connection
    /// objects; any other selector gives No.
    /// </summary>
    public override BlockConnectionDataTyp GetInConnectionDataTyp(int valsel)
    {
      switch (valsel)
      {
        case (int)DIN_IMPULSE_TIME_Interface.ENABLE:
          return BlockConnectionDataTyp.dig_type;
        case (int)DIN_IMPULSE_TIME_Interface.RESET:
          return BlockConnectionDataTyp.dig_type;
        case (int)DIN_IMPULSE_TIME_Interface.MIN_TIME:
          return BlockConnectionDataTyp.int_type;
      }
      return BlockConnectionDataTyp.No;
    }

    public override string GetBlockValueText()
    {
        // Two lines: the counter, then t delta s rounded to MetaInfo.Format decimals (3 by
        // default), e.g. 1.23456 shows as 1.235. The unit is appended to both lines. Math.Round
        // throws if Format is outside 0 to 15.
        return (counter_var).ToString() + MetaInfo.Unit + "\n" + Math.Round(t_delta_s_var,MetaInfo.Format).ToString() + MetaInfo.Unit;
    }

    public override string ToolTipHardwareDesc
    {
      get
      {
        // Hover text showing the configured GPIO pin number and the name of its pull setting.
        return String.Format("Am Pin {0}  ( {1} )",GPIO_Config.Pinnr, GPIO_Config.Pull.ToString());
      }
    }

    }

}
