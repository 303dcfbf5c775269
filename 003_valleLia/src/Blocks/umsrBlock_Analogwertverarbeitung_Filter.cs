/*
 * Mirrors, on the host side, an analog-processing block with a float input x, an int input param
 * and a float output y. The averaging formula appears only as text in Desc; here y changes only
 * through parsing, updates or its setter. InitBlockDetails parses the values from a buffer,
 * BlockDataDetailsUpdate refreshes them, and GetBlockDetails serializes them in the same x, y,
 * param order. Property setters send four bytes to the device at Id * 200 plus an offset, then
 * store the value and raise PropertyChanged. Inputs use selectors 0 and 1, and the output uses 33.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using valleLia.umsrSystem;

namespace valleLia.Blocks
{
  public class umsrBlock_Analogwertverarbeitung_Filter :umsrBlock
  {

   /// <summary>
   /// Offsets inside the block's device memory, with x at 68, y at 72 and param at 76. As an
   /// example, param of block 5 is written to 5 * 200 + 76 = 1076.
   /// </summary>
   public  int x_var_memaddr = 68;
   public  int y_var_memaddr = 72;
   public  int param_var_memaddr = 76;
   float _x_var;
   float _y_var;
   /// <summary>
   /// param is kept as int and moves as a 4-byte Int32, while x and y move as 4-byte floats.
   /// </summary>
   int _param_var;

    public umsrBlock_Analogwertverarbeitung_Filter(umsrDevice dev) : base(dev)
    {
      SetDefaults();
    }

    /// <summary>
    /// InitByExtCode runs again here because the call inside SetDefaults came before ExtCode was
    /// stored.
    /// </summary>
    public umsrBlock_Analogwertverarbeitung_Filter(umsrDevice dev, byte id, int ExtCode = 0) : base(dev)
    {
      Id = id;
      SetDefaults();

      MetaInfo.ExtCode = ExtCode;
      InitByExtCode();
    }

    /// <summary>
    /// Defaults are applied first, so they cannot replace anything BlockInit takes from ba.
    /// </summary>
    public umsrBlock_Analogwertverarbeitung_Filter(umsrDevice dev, byte id, byte[] ba) : base(dev)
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

      FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ANALOGWERTVERARBEITUNG_FILTER;
      Name = "Filter";
      Desc = "Gleitender Mittelwert. \ny = ( x(t-1) * param +x) / (param +1)\nAktualisierung bei jedem SPS - Zyklus";
      Label = "fi";
      SymbolFile = "block_image2/an_filter.png";

      ValueVataTyp = 3;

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




      // The property initializers have already created the three connections by the time this
      // runs.
      InitConnektionLists();

      InitByExtCode();

    }

    /// <summary>
    /// Reads 16 bytes and advances pos by 16: x and y as floats, param as Int32, then BlockId and
    /// ValSel for the x input and for the param input. The layout must stay in step with
    /// GetBlockDetails. Fields are set without device writes or PropertyChanged.
    /// </summary>
    public override void InitBlockDetails(byte id, byte[] ba , ref int pos)
    {
      _x_var = BitConverter.ToSingle(ba, pos);
      pos += 4;
      _y_var = BitConverter.ToSingle(ba, pos);
      pos += 4;
      _param_var = BitConverter.ToInt32(ba, pos);
      pos += 4;



      X_Connection.BlockId =  ba[pos ];
      pos += 1;
      X_Connection.ValSel = ba[pos ];
      pos += 1;

      Param_Connection.BlockId =  ba[pos ];
      pos += 1;
      Param_Connection.ValSel = ba[pos ];
      pos += 1;


    }

    /// <summary>
    /// Reads the 12 value bytes in x, y, param order and advances pos by 12. Each value raises
    /// PropertyChanged only when it differs; param is compared as an exact int.
    /// </summary>
    public override void BlockDataDetailsUpdate(byte[] ba, ref int pos)
    {
      int i;
      float n = 0.0f;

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

      i = BitConverter.ToInt32(ba, pos);
      pos += 4;
      if (_param_var != i)
      {
        _param_var = i;
        OnPropertyChanged(new PropertyChangedEventArgs("param_var"));
      }


    }


    /// <summary>
    /// Writes the same 16-byte layout that InitBlockDetails reads. param_var goes through the Int32
    /// overload of GetBytes, which gives four bytes like the floats.
    /// </summary>
    public override void GetBlockDetails(byte id, byte[] ba, ref int pos)
    {
      byte[] vb = BitConverter.GetBytes(x_var);
      Buffer.BlockCopy(vb, 0, ba, pos, vb.Length);
      pos += 4;

      vb = BitConverter.GetBytes(y_var);
      Buffer.BlockCopy(vb, 0, ba, pos, vb.Length);
      pos += 4;

      vb = BitConverter.GetBytes(param_var);
      Buffer.BlockCopy(vb, 0, ba, pos, vb.Length);
      pos += 4;


      ba[pos] = X_Connection.BlockId;
      pos += 1;
      ba[pos] = X_Connection.ValSel;
      pos += 1;

      ba[pos] = Param_Connection.BlockId;
      pos += 1;
      ba[pos] = Param_Connection.ValSel;
      pos += 1;

    }




    /// <summary>
    /// The device write is skipped when Device or its commands is null, but the value is still
    /// stored and reported.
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
    /// Stores and sends any int; values outside the 1 .. 200 named in Param_Connection.Desc pass
    /// through unchanged.
    /// </summary>
    public int param_var
    {
      get { return _param_var; }
      set
      {
        if (_param_var != value)
        {
          if ((Device != null) && (Device.commands != null))
          {
            byte[] bytes = BitConverter.GetBytes((Int32)value);
            Device.commands.umsr_BlockSetBlockConfig((uint)(this.Id * 200 + this.param_var_memaddr), (uint)bytes.Length, bytes);
          }
          _param_var = value;
          OnPropertyChanged(new PropertyChangedEventArgs("param_var"));
        }
      }
    }



   /// <summary>
   /// InIndex 0 is the selector for x in every Get/Set method of this class.
   /// </summary>
   public umsrBlockConnection X_Connection { get; set; } = new umsrBlockConnection
    {
      DataType = BlockConnectionDataTyp.float_type,
        DefaultValue = "0",
        Desc = "Eingangswert",
        BindingVar = "x_var",
        BindingConnectionVar = "X_Connection",
        InIndex = 0,
        IsIn = true,
    Label = "x",
    };

   /// <summary>
   /// A float fed to this int input goes through SetInConValue, which truncates it.
   /// </summary>
   public umsrBlockConnection Param_Connection { get; set; } = new umsrBlockConnection
    {
      DataType = BlockConnectionDataTyp.int_type,
        DefaultValue = "0",
        Desc = "Filterlänge ( 1 .. 200)",
        BindingVar = "param_var",
        BindingConnectionVar = "Param_Connection",
        InIndex = 1,
        IsIn = true,
    Label = "param",
    };


   public umsrBlockConnection Y_OutConnection { get; set; } = new umsrBlockConnection
    {
      DataType = BlockConnectionDataTyp.float_type,
        DefaultValue = "0",
        BindingConnectionVar = "Y_OutConnection",
        Desc = "Ausgangswert",
        BindingVar = "y_var",
        InIndex = 33,
        IsIn = true,
    Label = "y",
    };





    /// <summary>
    /// None of the three connections is dig_type, so the counts come to two numeric inputs, one
    /// numeric output and no digital ones. InternVariableList ends up empty.
    /// </summary>
    public  void InitConnektionLists()
    {
      List<umsrBlockConnection> InCList = new List<umsrBlockConnection>();
      List<umsrBlockConnection> OutCList = new List<umsrBlockConnection>();
      List< umsrInternVarDesc> iList = new List< umsrInternVarDesc>();

      InCList.Add( X_Connection);
      InCList.Add( Param_Connection);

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
    /// Any nonzero x or param reads as true. Unknown selectors return false and leave val
    /// untouched.
    /// </summary>
    public override bool GetInConValue(int valsel, ref bool val)
    {


      switch (valsel)
      {


        case 0:
          {
            val = ((this.x_var != 0) ? true : false);
            return true;
          }
        case 1:
          {
            val = ((this.param_var != 0) ? true : false);
            return true;
          }
        default:
          {
            return false;
          }
      }

    }



    /// <summary>
    /// x is truncated toward zero, so 7.8 gives 7; param is returned unchanged.
    /// </summary>
    public override bool GetInConValue(int valsel, ref int val)
    {


      switch (valsel)
      {


        case 0:
          {
            val = (int)this.x_var;
            return true;
          }
        case 1:
          {
            val = this.param_var;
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
            val = (float)this.x_var;
            return true;
          }
        case 1:
          {
            val = (float)this.param_var;
            return true;
          }
        default:
          {
            return false;
          }
      }

    }









    /// <summary>
    /// param widens exactly to double. An unknown selector returns 0, the same as a zero input.
    /// </summary>
    public override double GetInConValue(int valsel)
    {


      switch (valsel)
      {


        case 0:
          {
            return this.x_var;
          }
        case 1:
          {
            return this.param_var;
          }
        default:
          {
            return 0.0f;
          }
      }

    }









    /// <summary>
    /// The only output selector is 33, the InIndex of Y_OutConnection.
    /// </summary>
    public override string GetOutLabel(int valsel)
    {


      switch (valsel)
      {





        case 33:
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
    /// The labels use the same selectors as the value methods: 0 for x, 1 for param.
    /// </summary>
    public override string GetInLabel(int valsel)
    {


      switch (valsel)
      {


        case 0:
          {
            return "x";
          }
        case 1:
          {
            return "param";
          }
        default:
          {
            return "";
          }
      }

    }





    /// <summary>
    /// true becomes 1.0 for x and 1 for param, and false becomes 0 for both. Both cases go through
    /// the setters, so the new value also reaches the device.
    /// </summary>
    public override void SetInConValue(int valsel, bool val)
    {


      switch (valsel)
      {


        case 0:
          {
            this.x_var = (float)((val == true) ? 1 : 0);
          }
          break;
        case 1:
          {
            this.param_var = (int)((val == true) ? 1 : 0);
          }
          break;
      }

    }

    public override void SetInConValue(int valsel, int val)
    {


      switch (valsel)
      {


        case 0:
          {
            this.x_var = (float)val;
          }
          break;
        case 1:
          {
            this.param_var = (int)val;
          }
          break;
      }

    }


    /// <summary>
    /// A float param is truncated toward zero: 12.7 becomes 12 and -0.5 becomes 0.
    /// </summary>
    public override void SetInConValue(int valsel, float val)
    {


      switch (valsel)
      {


        case 0:
          {
            this.x_var = (float)val;
          }
          break;
        case 1:
          {
            this.param_var = (int)val;
          }
          break;
      }

    }



    /// <summary>
    /// Waits up to 1000 ms for DataUpdateLock and returns silently if it does not get it. Selector
    /// 0 sends x as a float at offset 68, and selector 1 sends param as Int32 at offset 76. y has
    /// no case, so this method never writes it. The finally block releases the lock even if the
    /// device call throws.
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
                bytes = BitConverter.GetBytes((Single)this.x_var);
                memaddroffset = x_var_memaddr;
              }
              break;


            case 1:
              {
                bytes = BitConverter.GetBytes((Int32)this.param_var);
                memaddroffset = param_var_memaddr;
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
    /// Only selector 33 yields a value, and y reads as true for any nonzero value.
    /// </summary>
    public override bool GetConValue(int valsel, ref bool val)
    {


      switch (valsel)
      {





        case 33:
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
    /// y is truncated toward zero, so 3.99 gives 3.
    /// </summary>
    public override bool GetConValue(int valsel, ref int val)
    {


      switch (valsel)
      {





        case 33:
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





        case 33:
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
    /// Selector 33 is float, and every other selector reports No.
    /// </summary>
    public override BlockConnectionDataTyp GetOutConnectionDataTyp (int valsel)
    {


      switch (valsel)
      {





        case 33:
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
    /// x (0) is float and param (1) is int; every other selector reports No.
    /// </summary>
    public override BlockConnectionDataTyp GetInConnectionDataTyp(int valsel)
    {
      if (valsel == 0) return BlockConnectionDataTyp.float_type;
      if (valsel == 1) return BlockConnectionDataTyp.int_type;



      return BlockConnectionDataTyp.No;

    }

    /// <summary>
    /// Rounds y to MetaInfo.Format digits (3 by default), so 0.33333 shows as 0.333, in the current
    /// culture's number format.
    /// </summary>
    public override string GetBlockValueText()
    {
      return Math.Round(this.y_var, MetaInfo.Format).ToString();
    }

  }
}
