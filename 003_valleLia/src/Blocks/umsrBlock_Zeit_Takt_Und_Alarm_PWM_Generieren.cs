/*
 * Models a PWM-generating function block with three inputs (enable bit, pwm value in percent,
 * period in ms) and four outputs (signal, inverted signal, on time, off time). The block's state
 * is four 4-byte values. InitBlockDetails, GetBlockDetails and BlockDataDetailsUpdate read or
 * write them in one fixed byte order, and each exported property setter sends a change to device
 * memory at Id * 200 plus that value's offset. The connection getters and setters map a numeric
 * valsel onto these values or onto bit 0 of DigiStateIn or DigiStateOut. SetDefaults builds the
 * connection arrays and runs from every constructor.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;

using valleLia.umsrSystem;

namespace valleLia.Blocks
{
  /// <summary>
  /// The valsel numbers used by the switch methods below must stay equal to the InIndex values of
  /// the connection properties: inputs 0, 1, 2 and outputs 0, 16, 34, 35.
  /// </summary>
  public class umsrBlock_Zeit_Takt_Und_Alarm_PWM_Generieren : umsrBlock
  {

    #region connektions

    /// <summary>
    /// Input valsel 0: the enable state is held only in bit 0 of DigiStateIn, not in a separate
    /// field.
    /// </summary>
    public umsrBlockConnection Enable_Connection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = "Ein- und Ausschalten des Blocks.", BindingVar = "DigiStateIn_Bit0", BindingConnectionVar = "Enable_Connection", InIndex = 0, IsIn = true, Label = "enable" };

    /// <summary>
    /// Input valsel 1, stored in _pwm_var and sent to offset 68 when it changes through the
    /// property.
    /// </summary>
    public umsrBlockConnection Pwm_Connection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.float_type, DefaultValue = "0", Desc = "PWM Wert in %", BindingVar = "pwm_var", BindingConnectionVar = "Pwm_Connection", InIndex = 1, IsIn = true, Label = "pwm" };

    public umsrBlockConnection Pwm_T_Connection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.float_type, DefaultValue = "0", Desc = "Periodendauer des PWM Signals in ms", BindingVar = "pwm_t_var", BindingConnectionVar = "Pwm_T_Connection", InIndex = 2, IsIn = true, Label = "pwm T" };




    public umsrBlockConnection Signal_OutConnection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = "Signalwert", BindingVar = "DigiStateIOut", BindingConnectionVar = "Signal_OutConnection", InIndex = 0, IsIn = false, Label = "signal" };

    /// <summary>
    /// Output valsel 16 reads the same DigiStateOut bit as the signal output, and GetConValue
    /// returns it inverted.
    /// </summary>
    public umsrBlockConnection NotSignal_Connection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = "NICHT  Signalwert", IsNot =true, BindingVar = "DigiStateIOut", BindingConnectionVar = "NotSignal_OutConnection", CanInSet = true, InIndex = 16, IsIn = false, Label = "! signal" };


    /// <summary>
    /// Output valsels 34 and 35 report the on and off times as integers from _on_time_var and
    /// _off_time_var.
    /// </summary>
    public umsrBlockConnection On_Time_OutConnection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.int_type, DefaultValue = "0", BindingConnectionVar ="On_Time_OutConnection", Desc = "PWM-Zeit für eingeschaltetes Signal", BindingVar = "on_time_var", InIndex = 34, IsIn = false, Label = "on time" };
    public umsrBlockConnection Off_Time_OutConnection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.int_type, DefaultValue = "0", BindingConnectionVar = "Off_Time_OutConnection", Desc = "PWM-Zeit für ausgeschaltetes Signal", BindingVar = "off_time_var", InIndex = 35, IsIn = false, Label = "off time" };


    #endregion



    #region block ram address

    /// <summary>
    /// Offsets are relative to the block's base address Id * 200, as four consecutive 4-byte slots.
    /// WriteInValaue reads these fields, but the property setters use the same numbers as literals,
    /// so a change here must also be made in those setters.
    /// </summary>
    public int pwm_var_memaddr = 68;
    public int pwm_t_var_memaddr = 72;

    public int on_time_var_memaddr = 76; 
    public int off_time_var_memaddr = 80;

    #endregion

    #region block internal variables

    /// <summary>
    /// Backing fields: BlockDataDetailsUpdate writes them directly, so values that come from the
    /// device are not sent back through the setters.
    /// </summary>
    float _pwm_var;
    float _pwm_t_var;

    int _on_time_var;
    int _off_time_var;

    #endregion

    #region block initialisation

    public umsrBlock_Zeit_Takt_Und_Alarm_PWM_Generieren(umsrDevice dev) : base(dev)
    {

      SetDefaults();
    }

    /// <summary>
    /// SetDefaults already calls InitByExtCode with the default ExtCode. The given ExtCode is
    /// stored afterwards and InitByExtCode runs a second time so that this code takes effect.
    /// </summary>
    public umsrBlock_Zeit_Takt_Und_Alarm_PWM_Generieren(umsrDevice dev, byte id, int ExtCode = 0) : base(dev)
    {

      Id = id;
      SetDefaults();
      MetaInfo.ExtCode = ExtCode;
      InitByExtCode();
    }


    /// <summary>
    /// Defaults come first so that BlockInit works on connection objects that already exist and are
    /// listed; InitByExtCode then runs on the loaded state.
    /// </summary>
    public umsrBlock_Zeit_Takt_Und_Alarm_PWM_Generieren(umsrDevice dev, byte id, byte[] ba) : base(dev)
    {
      Id = id;

      SetDefaults();

      BlockInit(id, ba);

      InitByExtCode();

    }


    /// <summary>
    /// Resets every descriptive and meta field, then builds the connection arrays; constructors
    /// rely on it running before any byte image is applied.
    /// </summary>
    public void SetDefaults()
    {


      //dieser block
      DataLength = 24;
      BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_ZEIT_TAKT_UND_ALARM;
      BlockName = "Zeit-, Takt- und Alarmfunktionen";
      BlockLabel = "t";
      BlockDesc = "Funktionsgruppe von Zeit-, Takt- und Alarmfunktionen.";
      FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ZEIT_TAKT_UND_ALARM_PWM_GENERIEREN;
      Name = "PWM generieren";
      Desc = "Erzeugen eines PWM-Signals mit max. Genauigkeit in ms.\n(Für höhere Genauigkeiten müssen die entsprechende Hardwareanschlüsse verwendet werden.)";
      Label = "PWM!";
      SymbolFile = "block_image2/pwm_gen.png";


      ValueVataTyp = 3u;
      MetaInfo.Format = 3;
      MetaInfo.Name = "";
      MetaInfo.PosX = 0;
      MetaInfo.PosY = 0;
      MetaInfo.ImgAlt = 0;
      MetaInfo.SizeY = 100;
      MetaInfo.Category = "";
      MetaInfo.Unit = "";
      MetaInfo.Setting = 65535;
      Param = 0;
      DigiStateIn = 0;

      // The arrays hold the connection objects as they exist now, so assigning a new object to a
      // connection property later leaves the arrays pointing at the old one.
      InitConnektionLists();

      InitByExtCode();
    }

    //block ram init
    public override void InitBlockDetails(byte id, byte[] ba, ref int pos)
    {



      // Byte layout: pwm float, period float, on time int, off time int (16 bytes), then
      // BlockId/ValSel pairs for the three inputs (6 bytes). pos ends 22 bytes past its start, and
      // BitConverter uses the machine's byte order.
      _pwm_var = BitConverter.ToSingle(ba, pos);
      pos += 4;
      _pwm_t_var = BitConverter.ToSingle(ba, pos);
      pos += 4;
      _on_time_var = BitConverter.ToInt32(ba, pos);
      pos += 4;
      _off_time_var = BitConverter.ToInt32(ba, pos);
      pos += 4;



      // Each pair names the block and the output valsel that feed this input, in the order enable,
      // pwm, period.
      Enable_Connection.BlockId = ba[pos];
      pos++;
      Enable_Connection.ValSel = ba[pos];
      pos++;

      Pwm_Connection.BlockId = ba[pos];
      pos++;
      Pwm_Connection.ValSel = ba[pos];
      pos++;

      Pwm_T_Connection.BlockId = ba[pos];
      pos++;
      Pwm_T_Connection.ValSel = ba[pos];
      pos++;


    }



    /// <summary>
    /// Reads only the 16 value bytes, not the connection pairs, and raises PropertyChanged only for
    /// values that differ. For example, a new off time of 500 after 500 raises nothing.
    /// </summary>
    public override void BlockDataDetailsUpdate(byte[] ba, ref int pos)
    {
      int vi = 0; float vf = 0;
      vf = BitConverter.ToSingle(ba, pos); pos += 4;
      if (_pwm_var != vf)
      {
        _pwm_var = vf;
        OnPropertyChanged(new PropertyChangedEventArgs("pwm_var"));
      }
      vf = BitConverter.ToSingle(ba, pos); pos += 4;
      if (_pwm_t_var != vf)
      {
        _pwm_t_var = vf;
        OnPropertyChanged(new PropertyChangedEventArgs("pwm_t_var"));
      }

      vi = BitConverter.ToInt32(ba, pos); pos += 4;
      if (_on_time_var != vi)
      {
        _on_time_var = vi;
        OnPropertyChanged(new PropertyChangedEventArgs("on_time_var"));
      }
      vi = BitConverter.ToInt32(ba, pos); pos += 4;
      if (_off_time_var != vi)
      {
        _off_time_var = vi;
        OnPropertyChanged(new PropertyChangedEventArgs("off_time_var"));
      }

    }

    /// <summary>
    /// Writes exactly the layout InitBlockDetails reads, so the two must change together; ba needs
    /// at least 22 free bytes from pos.
    /// </summary>
    public override void GetBlockDetails(byte id, byte[] ba, ref int pos)
    {
      byte[] dbytes;

      //block ram init
      dbytes = BitConverter.GetBytes(pwm_var);
      Buffer.BlockCopy(dbytes, 0, ba, pos, dbytes.Length);
      pos += 4;

      dbytes = BitConverter.GetBytes(pwm_t_var);
      Buffer.BlockCopy(dbytes, 0, ba, pos, dbytes.Length);
      pos += 4;


      dbytes = BitConverter.GetBytes(on_time_var);
      Buffer.BlockCopy(dbytes, 0, ba, pos, dbytes.Length);
      pos += 4;

      dbytes = BitConverter.GetBytes(off_time_var);
      Buffer.BlockCopy(dbytes, 0, ba, pos, dbytes.Length);
      pos += 4;


      ba[pos] = Enable_Connection.BlockId; pos++; ba[pos] = Enable_Connection.ValSel; pos++;
      ba[pos] = Pwm_Connection.BlockId; pos++; ba[pos] = Pwm_Connection.ValSel; pos++;
      ba[pos] = Pwm_T_Connection.BlockId; pos++; ba[pos] = Pwm_T_Connection.ValSel; pos++;
    }


    #endregion

    #region export variables

    /// <summary>
    /// On a change the value is sent to Id * 200 + 68; for Id 3 that is address 668. With no device
    /// or no command object the value still changes locally and listeners are notified; an equal
    /// value does nothing.
    /// </summary>
    public float pwm_var
    {
      get => _pwm_var;
      set
      {
        if (_pwm_var != value)
        {
          if (Device != null && Device.commands != null)
          {
            Device.commands.umsr_BlockSetBlockConfig((uint)(Id * 200 + 68), 4, BitConverter.GetBytes(value));
          }
          _pwm_var = value; OnPropertyChanged(new PropertyChangedEventArgs("pwm_var"));
        }
      }
    }
    /// <summary>
    /// Same pattern as pwm_var, at offset 72.
    /// </summary>
    public float pwm_t_var
    {
      get => _pwm_t_var;
      set
      {
        if (_pwm_t_var != value)
        {
          if (Device != null && Device.commands != null)
          {
            Device.commands.umsr_BlockSetBlockConfig((uint)(Id * 200 + 72), 4, BitConverter.GetBytes(value));
          }
          _pwm_t_var = value; OnPropertyChanged(new PropertyChangedEventArgs("pwm_t_var"));
        }
      }
    }
    /// <summary>
    /// Same pattern, at offset 76; setting the value here writes to the device even though it is an
    /// output.
    /// </summary>
    public int on_time_var
    {
      get => _on_time_var;
      set
      {
        if (_on_time_var != value)
        {
          if (Device != null && Device.commands != null)
          {
            Device.commands.umsr_BlockSetBlockConfig((uint)(Id * 200 + 76), 4, BitConverter.GetBytes(value));
          }
          _on_time_var = value; OnPropertyChanged(new PropertyChangedEventArgs("on_time_var"));
        }
      }
    }
    /// <summary>
    /// Same pattern, at offset 80.
    /// </summary>
    public int off_time_var
    {
      get => _off_time_var;
      set
      {
        if (_off_time_var != value)
        {
          if (Device != null && Device.commands != null)
          {
            Device.commands.umsr_BlockSetBlockConfig((uint)(Id * 200 + 80), 4, BitConverter.GetBytes(value));
          }
          _off_time_var = value; OnPropertyChanged(new PropertyChangedEventArgs("off_time_var"));
        }
      }
    }

    #endregion

    #region connection variables


    /// <summary>
    /// For this block the counts come out as 2 numeric outputs, 2 numeric inputs, 2 digital outputs
    /// and 1 digital input. Setting parentblock links every connection back to this instance. There
    /// are no internal variables, so InternVariableList becomes an empty array.
    /// </summary>
    public void InitConnektionLists()
    {
      var inlist = new List<umsrBlockConnection>();
      var outlist = new List<umsrBlockConnection>();
      var varlist = new List<umsrInternVarDesc>();

      inlist.Add(Enable_Connection);
      inlist.Add(Pwm_Connection);
      inlist.Add(Pwm_T_Connection);

      outlist.Add(Signal_OutConnection);
      outlist.Add(NotSignal_Connection);
      outlist.Add(On_Time_OutConnection);
      outlist.Add(Off_Time_OutConnection);



      NumericOutConnectionCount = (from b in outlist where b.DataType != BlockConnectionDataTyp.dig_type select b).Count();
      NumericInConnectionCout = (from b in inlist where b.DataType != BlockConnectionDataTyp.dig_type select b).Count();

      DigitalOutConnectionCount = (from b in outlist where b.DataType == BlockConnectionDataTyp.dig_type select b).Count();
      DigitalInConnectionCount = (from b in inlist where b.DataType == BlockConnectionDataTyp.dig_type select b).Count();

      foreach (var cb in inlist)
        cb.parentblock = this;

      foreach (var cb in outlist)
        cb.parentblock = this;

      InConnectionList = inlist.ToArray<umsrBlockConnection>();
      OutConnectionList = outlist.ToArray<umsrBlockConnection>();
      InternVariableList = varlist.ToArray<umsrInternVarDesc>();

    }


    /// <summary>
    /// Numeric inputs read as true when nonzero; for example, a pwm of 0.4 gives true.
    /// </summary>
    public override bool GetInConValue(int valsel, ref bool val)
    {

      switch (valsel)
      {
        case 0:
          val = ((DigiStateIn & 0x01) != 0);
          return true;
        case 1:
          val = (pwm_var != 0);
          return true;
        case 2:
          val = (pwm_t_var != 0);
          return true;

        default:
          return false;
      }

    }

    /// <summary>
    /// The float values are truncated toward zero: 37.8 gives 37 and -0.5 gives 0.
    /// </summary>
    public override bool GetInConValue(int valsel, ref int val)
    {

      switch (valsel)
      {
        case 0:
          val = (DigiStateIn & 0x01) == 0 ? 0 : 1;
          return true;
        case 1:
          val = (int)pwm_var;
          return true;
        case 2:
          val = (int)pwm_t_var;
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
          val =((DigiStateIn & 0x01) != 0) ? 1 : 0;
          return true;
        case 1:
          val = (float)pwm_var;
          return true;
        case 2:
          val = (float)pwm_t_var;
          return true;

        default:
          return false;
      }

    }

    /// <summary>
    /// An unknown valsel returns 0, which cannot be told apart from an input that really is zero.
    /// </summary>
    public override double GetInConValue(int valsel)
    {
      switch (valsel)
      {
        case 0:
        return (((DigiStateIn & 0x01) == 0) ? 0 : 1);
        case 1:
        return (double)pwm_var;
        case 2:
        return (double)pwm_t_var;
        default:
        return 0;
      }
    }


    public override string GetOutLabel(int valsel)
    {
      switch (valsel)
      {

        case 0:
          return "signal";
        case 16:
          return "!signal";
        case 34:
          return "on time";
        case 35:
          return "off time";

        default:
          return "";
      }
    }

    public override string GetInLabel(int valsel)
    {
      switch (valsel)
      {

        case 0:
          return "enable";

        case 1:
          return "pwm";
        case 2:
          return "pwm T";

        default:
          return "";
      }
    }




    /// <summary>
    /// Setting pwm or period through a bool stores 1 or 0 by way of the property, which also writes
    /// to the device. Enable changes only the local bit; WriteInValaue(0) sends it.
    /// </summary>
    public override void SetInConValue(int valsel, bool val)
    {
      switch (valsel)
      {

        // Only bit 0 holds enable; the mask 0xfffe leaves bits 1 to 15 as they were.
        case 0:
          if (val)
            DigiStateIn |= 0x01;
          else
            DigiStateIn &= 0xfffe;
          break;
        case 1:
          pwm_var = val ? 1 : 0;
          break;
        case 2:
          pwm_t_var = val ? 1 : 0;
          break;
        default:
          break;
      }
    }

    /// <summary>
    /// Any nonzero integer turns enable on; pwm and period are converted to float, so 50 becomes
    /// 50.0.
    /// </summary>
    public override void SetInConValue(int valsel, int val)
    {
      switch (valsel)
      {

        case 0:
          if (val !=0)
            DigiStateIn |= 0x01;
          else
            DigiStateIn &= 0xfffe;
          break;
        case 1:
          pwm_var = val;
          break;
        case 2:
          pwm_t_var = val;
          break;
        default:
          break;
      }
    }


    public override void SetInConValue(int valsel, float val)
    {
      switch (valsel)
      {

        case 0:
          if (val != 0)
            DigiStateIn |= 0x01;
          else
            DigiStateIn &= 0xfffe;
          break;
        case 1:
          pwm_var = (float)val;
          break;
        case 2:
          pwm_t_var = (float)val;
          break;
        default:
          break;
      }
    }

    /// <summary>
    /// Waits up to 1000 ms for the lock shared by all blocks and returns without writing if it
    /// cannot get it. An unknown valsel also writes nothing. For example, Id 2 with valsel 1 writes
    /// 4 bytes at 400 + 68 = 468.
    /// </summary>
    public override void WriteInValaue(int valsel)
    {
      byte[] dvals;
      int addr=0;
      if(System.Threading.Monitor.TryEnter(umsrBlock.DataUpdateLock, 1000))
      {
        try
        {
          dvals = null;

          switch (valsel)
          {

            case 0:
              dvals = BitConverter.GetBytes(this.DigiStateIn);
              // DigiStateIn goes to its own offset from the base class, not to one of the four
              // value slots.
              addr = DigiStateInAddrOffset;
              break;
            case 1:
              dvals = BitConverter.GetBytes(this.pwm_var);
              addr = pwm_var_memaddr;
              break;
            case 2:
              dvals = BitConverter.GetBytes(this.pwm_t_var);
              addr = pwm_t_var_memaddr;
              break;
          }
          if (dvals != null)
          {
            // The length is taken from the converted bytes, so the size of DigiStateIn follows its
            // declared type.
            Device.commands.umsr_BlockSetBlockConfig((uint)(this.Id * 200) + (uint)addr, (uint)dvals.Length, dvals);
          }
        }
        finally
        {
          System.Threading.Monitor.Exit(umsrBlock.DataUpdateLock);
        }
      }

    }


    #endregion

    #region connection values
    /// <summary>
    /// Output 0 is bit 0 of DigiStateOut and output 16 is its inverse; the time outputs read as
    /// true when nonzero.
    /// </summary>
    public override bool GetConValue(int valsel, ref bool val)
    {

      switch (valsel)
      {

        case 0:
          val = ((DigiStateOut & 0x01) != 0);
          return true;
        case 16:
          val = ((DigiStateOut & 0x01) == 0);
          return true;

        case 34:
          val = (on_time_var != 0);
          return true;
        case 35:
          val = (off_time_var != 0);
          return true;

        default:
          return false;
      }

    }

    public override bool GetConValue(int valsel, ref int val)
    {

      switch (valsel)
      {

        case 0:
          val = ((DigiStateOut & 0x01) == 0) ? 0 : 1;
          return true;
        case 16:
          // The inverted output gives 1 when bit 0 is clear.
          val = ((DigiStateOut & 0x01) == 0) ? 1 : 0;
          return true;

        case 34:
          val = (int)on_time_var;
          return true;
        case 35:
          val = (int)off_time_var;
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
          val = ((DigiStateOut & 0x01) != 0) ? 1 : 0;
          return true;
        case 16:
          val = ((DigiStateOut & 0x01) != 0) ? 0 : 1;
          return true;

        case 34:
          val = (float)on_time_var;
          return true;
        case 35:
          val = (float)off_time_var;
          return true;

        default:
          return false;
      }

    }

    /// <summary>
    /// Types for the output valsels; any other valsel reports No.
    /// </summary>
    public override BlockConnectionDataTyp GetOutConnectionDataTyp(int valsel)
    {

      switch (valsel)
      {

        case 0:
          return BlockConnectionDataTyp.dig_type;

        case 16:
          return BlockConnectionDataTyp.dig_type;

        case 34:
          return BlockConnectionDataTyp.int_type;

        case 35:
          return BlockConnectionDataTyp.int_type;

        default:
          return BlockConnectionDataTyp.No;
      }

    }

    /// <summary>
    /// Valsel 16 is also reported as digital here, even though no input carries that index.
    /// </summary>
    public override BlockConnectionDataTyp GetInConnectionDataTyp(int valsel)
    {

      switch (valsel)
      {

        case 0:
          return BlockConnectionDataTyp.dig_type;

        case 1:
          return BlockConnectionDataTyp.float_type;

        case 2:
          return BlockConnectionDataTyp.float_type;

        case 16:
          return BlockConnectionDataTyp.dig_type;
        default:
          return BlockConnectionDataTyp.No;
      }

    }


    #endregion

    /// <summary>
    /// Gives two lines of text, "pwm" and the value. ToString uses the current culture, so 12.5 may
    /// appear as "12,5".
    /// </summary>
    public override string GetBlockParamText()
    {
      return "pwm\n" + pwm_var.ToString();
    }
  }


}
