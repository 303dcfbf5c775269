/*
 * Mirrors, on the host side, an analog-processing block with a digital Set input, a float input x
 * and float outputs pre_y and y. Holding the previous value while Set is off is not computed in
 * this class. InitBlockDetails parses the three float values from a buffer, BlockDataDetailsUpdate
 * refreshes them, and GetBlockDetails writes them back in the same order. Setting a value through
 * its property first sends its four bytes to the device at Id * 200 plus the member's offset, then
 * stores the value and raises PropertyChanged. Wiring code reaches the inputs through selectors 0
 * and 1 and the outputs through 32 and 34.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using valleLia.umsrSystem;

namespace valleLia.Blocks
{
  public class umsrBlock_Analogwertverarbeitung_Einfrieren :umsrBlock
  {

   /// <summary>
   /// Byte offsets of each value inside the block's device memory, one 4-byte float each. The
   /// setters and WriteInValaue address Id * 200 + offset, so x_var of block 3 goes to 3 * 200 + 72
   /// = 672.
   /// </summary>
   public  int pre_y_var_memaddr = 68;
   public  int x_var_memaddr = 72;
   public  int y_var_memaddr = 76;
   /// <summary>
   /// Backing fields. InitBlockDetails and BlockDataDetailsUpdate write these directly, so values
   /// coming in from a buffer are not sent back to the device.
   /// </summary>
   float _pre_y_var;
   float _x_var;
   float _y_var;

    /// <summary>
    /// Applies defaults only; Id is not assigned here.
    /// </summary>
    public umsrBlock_Analogwertverarbeitung_Einfrieren(umsrDevice dev) : base(dev)
    {
      SetDefaults();
    }

    /// <summary>
    /// Id is set before SetDefaults. InitByExtCode runs a second time because the call inside
    /// SetDefaults ran before the new ExtCode was stored.
    /// </summary>
    public umsrBlock_Analogwertverarbeitung_Einfrieren(umsrDevice dev, byte id, int ExtCode = 0) : base(dev)
    {
      Id = id;
      SetDefaults();

      MetaInfo.ExtCode = ExtCode;
      InitByExtCode();
    }

    /// <summary>
    /// SetDefaults runs before BlockInit, so the defaults cannot overwrite anything BlockInit takes
    /// from ba. InitByExtCode then sees the resulting state.
    /// </summary>
    public umsrBlock_Analogwertverarbeitung_Einfrieren(umsrDevice dev, byte id, byte[] ba) : base(dev)
    {
      Id = id;
      SetDefaults();
      BlockInit(id, ba);
      InitByExtCode();
    }


    public void SetDefaults()
    {

      DataLength = 20;

      BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_ANALOGWERTVERARBEITUNG;
      BlockName = "Analogwertverarbeitung";
      BlockLabel = "av";
      BlockDesc = "Funktionsgruppe zur Verarbeitung analoger Signale";

      FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ANALOGWERTVERARBEITUNG_EINFRIEREN;
      Name = "Einfrieren";
      Desc = "Der Wert ändert sich nur bei eingeschalteten Set-Eingang, sonst wird der letzte Wert eingefroren.";
      Label = "fr";
      SymbolFile = "block_image2/an_einfrieren.png";

      ValueVataTyp = 7;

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

      // With DigiStateIn at 0, the Set input reads false until bit 0 is set.
      DigiStateIn = 0;




      // Property initializers run before any constructor body, so the connection objects already
      // exist when this collects them.
      InitConnektionLists();

      InitByExtCode();

    }

    /// <summary>
    /// Reads 16 bytes starting at pos and advances pos by 16: pre_y, x and y as 4-byte floats, then
    /// BlockId and ValSel for the Set input and for the x input. This order must match
    /// GetBlockDetails. Fields are assigned directly, so neither a device write nor PropertyChanged
    /// happens.
    /// </summary>
    public override void InitBlockDetails(byte id, byte[] ba , ref int pos)
    {
      _pre_y_var = BitConverter.ToSingle(ba, pos);
      pos += 4;
      _x_var = BitConverter.ToSingle(ba, pos);
      pos += 4;
      _y_var = BitConverter.ToSingle(ba, pos);
      pos += 4;



      Set_Connection.BlockId =  ba[pos ];
      pos += 1;
      Set_Connection.ValSel = ba[pos ];
      pos += 1;

      X_Connection.BlockId =  ba[pos ];
      pos += 1;
      X_Connection.ValSel = ba[pos ];
      pos += 1;


    }

    /// <summary>
    /// Reads only the 12 value bytes (pre_y, x, y) and advances pos by 12; connection bytes are not
    /// touched. Each value raises PropertyChanged only when it differs from the stored one. NaN is
    /// unequal to itself, so a NaN value raises the event on every update.
    /// </summary>
    public override void BlockDataDetailsUpdate(byte[] ba, ref int pos)
    {
      float n = 0.0f;

      n = BitConverter.ToSingle(ba, pos);
      pos += 4;
      if (_pre_y_var != n)
      {
        _pre_y_var = n;
        OnPropertyChanged(new PropertyChangedEventArgs("pre_y_var"));
      }

      n = BitConverter.ToSingle(ba, pos);
      pos += 4;
      if (_x_var != n)
      {
        _x_var = n;
        OnPropertyChanged(new PropertyChangedEventArgs("x_var"));
      }

      n = BitConverter.ToSingle(ba, pos);
      pos += 4;
      if (_y_var != n)
      {
        _y_var = n;
        OnPropertyChanged(new PropertyChangedEventArgs("y_var"));
      }


    }


    /// <summary>
    /// Writes the same 16-byte layout that InitBlockDetails reads, so ba needs room up to pos + 16
    /// or BlockCopy throws. BitConverter uses the machine's byte order for both directions.
    /// </summary>
    public override void GetBlockDetails(byte id, byte[] ba, ref int pos)
    {
      byte[] vb = BitConverter.GetBytes(pre_y_var);
      Buffer.BlockCopy(vb, 0, ba, pos, vb.Length);
      pos += 4;

      vb = BitConverter.GetBytes(x_var);
      Buffer.BlockCopy(vb, 0, ba, pos, vb.Length);
      pos += 4;

      vb = BitConverter.GetBytes(y_var);
      Buffer.BlockCopy(vb, 0, ba, pos, vb.Length);
      pos += 4;


      ba[pos] = Set_Connection.BlockId;
      pos += 1;
      ba[pos] = Set_Connection.ValSel;
      pos += 1;

      ba[pos] = X_Connection.BlockId;
      pos += 1;
      ba[pos] = X_Connection.ValSel;
      pos += 1;

    }




    /// <summary>
    /// The device write happens only when the value changed and a Device with commands exists.
    /// Without a device the value is still stored and PropertyChanged is raised. Address example:
    /// Id 2 gives 2 * 200 + 68 = 468.
    /// </summary>
    public float pre_y_var
    {
      get { return _pre_y_var; }
      set
      {
        if (_pre_y_var != value)
        {
          if ((Device != null) && (Device.commands != null))
          {
            byte[] bytes = BitConverter.GetBytes((Single)value);
            Device.commands.umsr_BlockSetBlockConfig((uint)(this.Id * 200 + this.pre_y_var_memaddr), (uint)bytes.Length, bytes);
          }
          _pre_y_var = value;
          OnPropertyChanged(new PropertyChangedEventArgs("pre_y_var"));
        }
      }
    }


    /// <summary>
    /// SetInConValue for selector 1 goes through this setter, so feeding the x input also writes it
    /// to the device.
    /// </summary>
    public float x_var
    {
      get { return _x_var; }
      set
      {
        if (_x_var != value)
        {
          if ((Device != null) && (Device.commands != null))
          {
            byte[] bytes = BitConverter.GetBytes((Single)value);
            Device.commands.umsr_BlockSetBlockConfig((uint)(this.Id * 200 + this.x_var_memaddr), (uint)bytes.Length, bytes);
          }
          _x_var = value;
          OnPropertyChanged(new PropertyChangedEventArgs("x_var"));
        }
      }
    }


    /// <summary>
    /// Assigning y here also writes it to the device, at Id * 200 + 76.
    /// </summary>
    public float y_var
    {
      get { return _y_var; }
      set
      {
        if (_y_var != value)
        {
          if ((Device != null) && (Device.commands != null))
          {
            byte[] bytes = BitConverter.GetBytes((Single)value);
            Device.commands.umsr_BlockSetBlockConfig((uint)(this.Id * 200 + this.y_var_memaddr), (uint)bytes.Length, bytes);
          }
          _y_var = value;
          OnPropertyChanged(new PropertyChangedEventArgs("y_var"));
        }
      }
    }



   /// <summary>
   /// InIndex 0 matches selector 0 in the Get/Set methods. BindingVar names bit 0 of DigiStateIn,
   /// which is the bit those methods test and change.
   /// </summary>
   public umsrBlockConnection Set_Connection { get; set; } = new umsrBlockConnection
    {
      DataType = BlockConnectionDataTyp.dig_type,
        DefaultValue = "0",
        Desc = "",
        BindingVar = "DigiStateIn_Bit0",
        BindingConnectionVar = "Set_Connection",
        InIndex = 0,
        IsIn = true,
    Label = "Set",
    };

   /// <summary>
   /// InIndex 1 is the selector under which the value methods read and write x.
   /// </summary>
   public umsrBlockConnection X_Connection { get; set; } = new umsrBlockConnection
    {
      DataType = BlockConnectionDataTyp.float_type,
        DefaultValue = "0",
        Desc = "Eingangswert",
        BindingVar = "x_var",
        BindingConnectionVar = "X_Connection",
        InIndex = 1,
        IsIn = true,
    Label = "x",
    };


   /// <summary>
   /// The InIndex values 32 and 34 of the output connections are the selectors that GetConValue
   /// and GetOutLabel switch on.
   /// </summary>
   public umsrBlockConnection Pre_Y_OutConnection { get; set; } = new umsrBlockConnection
    {
      DataType = BlockConnectionDataTyp.float_type,
        DefaultValue = "0",
        BindingConnectionVar = "Pre_Y_OutConnection",
        Desc = "vorhergehender Ausgangswert",
        BindingVar = "pre_y_var",
        InIndex = 32,
        IsIn = false,
    Label = "pre_y",
    };

   public umsrBlockConnection Y_OutConnection { get; set; } = new umsrBlockConnection
    {
      DataType = BlockConnectionDataTyp.float_type,
        DefaultValue = "0",
        BindingConnectionVar = "Y_OutConnection",
        Desc = "Ausgangswert",
        BindingVar = "y_var",
        InIndex = 34,
        IsIn = false,
    Label = "y",
    };





    /// <summary>
    /// For this block the counts come to one numeric input, one digital input, two numeric outputs
    /// and no digital outputs. Every connection gets this block as parentblock. InternVariableList
    /// ends up empty because nothing is added to iList. Calling this again builds new arrays from
    /// the same connection objects.
    /// </summary>
    public  void InitConnektionLists()
    {
      List<umsrBlockConnection> InCList = new List<umsrBlockConnection>();
      List<umsrBlockConnection> OutCList = new List<umsrBlockConnection>();
      List< umsrInternVarDesc> iList = new List< umsrInternVarDesc>();

      InCList.Add( Set_Connection);
      InCList.Add( X_Connection);

      OutCList.Add( Pre_Y_OutConnection);
      OutCList.Add( Y_OutConnection);



      NumericOutConnectionCount = OutCList.Where(b => b.DataType != BlockConnectionDataTyp.dig_type).Count();
      NumericInConnectionCout = InCList.Where(b => b.DataType != BlockConnectionDataTyp.dig_type).Count();

      DigitalOutConnectionCount = OutCList.Where(b => b.DataType == BlockConnectionDataTyp.dig_type).Count();
      DigitalInConnectionCount = InCList.Where(b => b.DataType == BlockConnectionDataTyp.dig_type).Count();





      foreach (umsrBlockConnection b in InCList){
        b.parentblock = this;
      }
      foreach (umsrBlockConnection b in OutCList){
        b.parentblock = this;
      }

      InConnectionList = InCList.ToArray();
      OutConnectionList = OutCList.ToArray();
      InternVariableList = iList.ToArray();
    }


    /// <summary>
    /// Selector 0 reports bit 0 of DigiStateIn. Selector 1 reports whether x is nonzero, so 0.5
    /// gives true. Any other selector returns false and leaves val unchanged.
    /// </summary>
    public override bool GetInConValue(int valsel, ref bool val)
    {


      switch (valsel)
      {


        case 0:
          {
            val = ((this.DigiStateIn & 0x1) != 0);
            return true;
          }
        case 1:
          {
            val = ((this.x_var != 0) ? true : false);
            return true;
          }
        default:
          {
            return false;
          }
      }

    }



    /// <summary>
    /// The cast truncates toward zero: an x of 2.9 yields 2 and -2.9 yields -2.
    /// </summary>
    public override bool GetInConValue(int valsel, ref int val)
    {


      switch (valsel)
      {


        case 0:
          {
            val = ((this.DigiStateIn & 0x1) != 0) ? 1 : 0;
            return true;
          }
        case 1:
          {
            val = (int)this.x_var;
            return true;
          }
        default:
          {
            return false;
          }
      }

    }


    public override bool GetInConValue(int valsel, ref float val)
    {


      switch (valsel)
      {


        case 0:
          {
            val = ((this.DigiStateIn & 0x1) != 0) ? 1.0f : 0.0f;
            return true;
          }
        case 1:
          {
            val = (float)this.x_var;
            return true;
          }
        default:
          {
            return false;
          }
      }

    }









    /// <summary>
    /// The default of 0 equals a cleared Set bit or an x of 0, so this overload cannot tell an
    /// unknown selector from a zero input.
    /// </summary>
    public override double GetInConValue(int valsel)
    {


      switch (valsel)
      {


        case 0:
          {
            return ((this.DigiStateIn & 0x1) != 0) ? 1.0f : 0.0f;
          }
        case 1:
          {
            return this.x_var;
          }
        default:
          {
            return 0.0f;
          }
      }

    }









    /// <summary>
    /// The selectors here are the InIndex values of the two output connections; any other value
    /// gives an empty label.
    /// </summary>
    public override string GetOutLabel(int valsel)
    {


      switch (valsel)
      {





        case 32:
          {
            return "pre_y";
          }
        case 34:
          {
            return "y";
          }
        default:
          {
            return "";
          }
      }

    }




    /// <summary>
    /// The label selectors are 0 and 1, the same as used by the value methods.
    /// </summary>
    public override string GetInLabel(int valsel)
    {


      switch (valsel)
      {


        case 0:
          {
            return "Set";
          }
        case 1:
          {
            return "x";
          }
        default:
          {
            return "";
          }
      }

    }





    /// <summary>
    /// Selector 0 sets or clears bit 0 of DigiStateIn; the 0xFFFE mask clears bit 0 and keeps bits
    /// 1 to 15. This case sends nothing to the device, and WriteInValaue(0) is what transmits the
    /// bit. Selector 1 maps true to 1.0 and false to 0.0 through the x_var setter.
    /// </summary>
    public override void SetInConValue(int valsel, bool val)
    {


      switch (valsel)
      {


        case 0:
          {
            if (val == true)
              this.DigiStateIn |= 0x1;
            else
              this.DigiStateIn &= 0xFFFE;
          }
          break;
        case 1:
          {
            this.x_var = (float)((val == true) ? 1 : 0);
          }
          break;
      }

    }

    /// <summary>
    /// Any nonzero int sets the Set bit, so 5 sets it and only 0 clears it.
    /// </summary>
    public override void SetInConValue(int valsel, int val)
    {


      switch (valsel)
      {


        case 0:
          {
            if (val != 0)
              this.DigiStateIn |= 0x1;
            else
              this.DigiStateIn &= 0xFFFE;
          }
          break;
        case 1:
          {
            this.x_var = (float)val;
          }
          break;
      }

    }


    /// <summary>
    /// A float such as -0.1 sets the Set bit. Both 0.0 and -0.0 equal 0 and clear it.
    /// </summary>
    public override void SetInConValue(int valsel, float val)
    {


      switch (valsel)
      {


        case 0:
          {
            if (val != 0.0f)
              this.DigiStateIn |= 0x1;
            else
              this.DigiStateIn &= 0xFFFE;
          }
          break;
        case 1:
          {
            this.x_var = (float)val;
          }
          break;
      }

    }



    /// <summary>
    /// Waits up to 1000 ms for DataUpdateLock; if the lock stays held, the method returns without
    /// writing. Selector 0 sends DigiStateIn at DigiStateInAddrOffset, and selector 1 sends x at
    /// x_var_memaddr. Any other selector leaves bytes null, so nothing is sent. The finally block
    /// releases the lock even if the device call throws.
    /// </summary>
    public override void WriteInValaue(int valsel)
    {
      if (System.Threading.Monitor.TryEnter(DataUpdateLock, 1000))
      {
        try
        {
          byte[] bytes = null;
          int memaddroffset = 0;


          switch (valsel)
          {


            case 0:
              {
                bytes = BitConverter.GetBytes(this.DigiStateIn);
                memaddroffset = DigiStateInAddrOffset;
              }
              break;


            case 1:
              {
                bytes = BitConverter.GetBytes((Single)this.x_var);
                memaddroffset = x_var_memaddr;
              }
              break;

          }



          if (bytes != null)
            Device.commands.umsr_BlockSetBlockConfig((uint)(this.Id * 200 + memaddroffset), (uint)bytes.Length, bytes);
        }
        finally
        {
          Monitor.Exit(DataUpdateLock);
        }

      }
      else
      {
        return;
      }


    }



    /// <summary>
    /// Any nonzero output reads as true. Selectors other than 32 and 34 return false and leave val
    /// unchanged.
    /// </summary>
    public override bool GetConValue(int valsel, ref bool val)
    {


      switch (valsel)
      {





        case 32:
          {
            val = ((this.pre_y_var != 0.0f) ? true : false);
            return true;
          }
        case 34:
          {
            val = ((this.y_var != 0.0f) ? true : false);
            return true;
          }
        default:
          {
            return false;
          }
      }

    }


    /// <summary>
    /// Truncates toward zero like the input overload: a y of -1.5 gives -1.
    /// </summary>
    public override bool GetConValue(int valsel, ref int val)
    {


      switch (valsel)
      {





        case 32:
          {
            val = (int)this.pre_y_var;
            return true;
          }
        case 34:
          {
            val = (int)this.y_var;
            return true;
          }
        default:
          {
            return false;
          }
      }

    }




    public override bool GetConValue(int valsel, ref float val)
    {


      switch (valsel)
      {





        case 32:
          {
            val = (float)this.pre_y_var;
            return true;
          }
        case 34:
          {
            val = (float)this.y_var;
            return true;
          }
        default:
          {
            return false;
          }
      }

    }








    /// <summary>
    /// Both outputs are float, and No marks a selector this block does not have.
    /// </summary>
    public override BlockConnectionDataTyp GetOutConnectionDataTyp (int valsel)
    {


      switch (valsel)
      {





        case 32:
          {
            return BlockConnectionDataTyp.float_type;
          }
        case 34:
          {
            return BlockConnectionDataTyp.float_type;
          }
        default:
          {
            return BlockConnectionDataTyp.No;
          }
      }

    }




    /// <summary>
    /// Only selectors 0 and 16 report digital; selector 1 reports the x input as float.
    /// </summary>
    public override BlockConnectionDataTyp GetInConnectionDataTyp(int valsel)
    {


      switch (valsel)
      {





        case 0:
          {
            return BlockConnectionDataTyp.dig_type;
          }
        case 1:
          {
            return BlockConnectionDataTyp.float_type;
          }
        case 16:
          {
            return BlockConnectionDataTyp.dig_type;
          }
        default:
          {
            return BlockConnectionDataTyp.No;
          }
      }

    }

    /// <summary>
    /// Rounds y to MetaInfo.Format digits (3 by default), so 1.23456 shows as 1.235, with the
    /// current culture's decimal separator. Math.Round throws for digit counts outside 0 to 15.
    /// </summary>
    public override string GetBlockValueText()
    {
      return Math.Round(this.y_var, MetaInfo.Format).ToString();
    }

  }
}
